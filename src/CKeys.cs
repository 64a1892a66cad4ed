namespace DALI
{
    /// <summary>
    /// 更新フラグのキー
    /// </summary>
    public enum CKeys
    {
        KEY_NONE
    }
}
