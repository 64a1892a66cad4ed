namespace DALI
{
    /// <summary>
    /// コマンドテーブルの要素
    /// CmdKind  1:1回送信 2:2回送信(設定コマンド) 3:YES/NO問い合わせ 4:値の問い合わせ
    /// CmdRange B:ブロードキャスト G:グループ S:短アドレス D:データ Q:応答あり N:アドレスなし
    /// </summary>
    public class CCmd
    {
        public int CmdKind;
        public int CmdNumber;
        public string CmdName;
        public string CmdRange;

        public void Set_Property(int kind, int number, string name, string range)
        {
            CmdKind = kind;
            CmdNumber = number;
            CmdName = name;
            CmdRange = range;
        }
    }
}
