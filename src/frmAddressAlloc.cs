/*
 * Dialog that gives short addresses to devices found by random-address search. Start ends any
 * earlier search, initializes all devices, and has them randomise. It then repeatedly
 * binary-searches for the lowest random address that still answers, programs the next free short
 * address into that device, and withdraws it. Each successful verify adds the address to the list
 * box and to HitAdd. RAFlg is set afterwards for other code to read. Every command goes through
 * clsCmdlist.CWrite_ManCmd, where a result of -1 means no answer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DALI
{
    /// <summary>
    /// Random Address Allocation画面 ランダムアドレスの検索で短アドレスを0から順に割り当てる
    /// </summary>
    public class frmAddressAlloc : Form
    {
        public CCmdList clsCmdlist;
        public CDALIControl clsDALIControl;
        public frmLog logform;

        // 割り当てたアドレス
        public int[] HitAdd = new int[0];
        // 1: 1台以上割り当てた
        public static int RAFlg = 0;

        private Label lblAddress;
        private ListBox lstAddress;
        private Button btnStart;
        private Button btnClose;

        public frmAddressAlloc()
        {
            InitializeComponent();
        }

        // 開始ボタン
        private void btnStart_Click(object sender, EventArgs e)
        {
            List<int> given = new List<int>();
            RAFlg = 0;
            lstAddress.Items.Clear();
            Cursor = Cursors.WaitCursor;

            clsCmdlist.CWrite_ManCmd(256, 0, 0);        // TERMINATE
            clsCmdlist.CWrite_ManCmd(258, 0, 0x00);     // INITIALIZE (全台)
            clsCmdlist.CWrite_ManCmd(259, 0, 0);        // RANDOMISE

            int next = 0;
            // At most 64 rounds, one for each short address 0-63; next never exceeds the round
            // count, so it stays in that range.
            for (int loop = 0; loop < 64; loop++)
            {
                // 未割り当ての機器がなければ終了
                if (!Compare(0xFFFFFF))
                {
                    break;
                }
                // 二分探索で最小のランダムアドレスを探す
                int low = 0;
                int high = 0xFFFFFF;
                // Finds the smallest value at which Compare answers. For a single device at random
                // address 5, every mid of 5 or more answers and pulls high down, every smaller mid
                // pushes low up, and the loop ends with low = 5.
                while (low < high)
                {
                    int mid = (low + high) / 2;
                    if (Compare(mid))
                    {
                        high = mid;
                    }
                    else
                    {
                        low = mid + 1;
                    }
                }
                // Loads the found value again because the last Compare may have left a different
                // search address. The address byte is sent as (n << 1) | 1, so short address 3
                // goes out as 7.
                SetSearch(low);
                clsCmdlist.CWrite_ManCmd(267, 0, (next << 1) | 1);     // PROGRAM SHORT ADDRESS
                if (clsCmdlist.CWrite_ManCmd(268, 0, (next << 1) | 1) != -1)   // VERIFY SHORT ADDRESS
                {
                    given.Add(next);
                    lstAddress.Items.Add("Address " + next);
                    lstAddress.Refresh();
                    next++;
                }
                // The device is withdrawn even if verify gets no answer, so the next round finds
                // another device; next only advances after an answer.
                clsCmdlist.CWrite_ManCmd(261, 0, 0);    // WITHDRAW
            }
            clsCmdlist.CWrite_ManCmd(256, 0, 0);        // TERMINATE

            // Stays empty when nothing answered, and RAFlg then stays 0.
            HitAdd = given.ToArray();
            if (HitAdd.Length > 0)
            {
                RAFlg = 1;
            }
            Cursor = Cursors.Default;
        }

        // サーチアドレスの設定
        private void SetSearch(int search)
        {
            // Splits the 24-bit search value into three bytes, e.g. 0x123456 becomes 0x12, 0x34
            // and 0x56.
            clsCmdlist.CWrite_ManCmd(264, 0, (search >> 16) & 0xFF);   // SEARCHADDRH
            clsCmdlist.CWrite_ManCmd(265, 0, (search >> 8) & 0xFF);    // SEARCHADDRM
            clsCmdlist.CWrite_ManCmd(266, 0, search & 0xFF);           // SEARCHADDRL
        }

        // ランダムアドレスがsearch以下の機器があるか (衝突も応答ありとする)
        private bool Compare(int search)
        {
            // Each call sends four commands: three search bytes, then the compare.
            SetSearch(search);
            return clsCmdlist.CWrite_ManCmd(260, 0, 0) != -1;          // COMPARE
        }

        // 閉じるボタン
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblAddress = new System.Windows.Forms.Label();
            this.lstAddress = new System.Windows.Forms.ListBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 12);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Allocated short addresses";
            // 
            // lstAddress
            // 
            this.lstAddress.IntegralHeight = false;
            this.lstAddress.Location = new System.Drawing.Point(12, 32);
            this.lstAddress.Name = "lstAddress";
            this.lstAddress.Size = new System.Drawing.Size(180, 220);
            this.lstAddress.TabIndex = 2;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(205, 32);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 26);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(205, 226);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAddressAlloc
            // 
            this.ClientSize = new System.Drawing.Size(292, 264);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lstAddress);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddressAlloc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Random Address Allocation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
