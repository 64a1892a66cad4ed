/*
 * Dialog that lists the short addresses that answer and writes a new short address to a chosen
 * device, or to all devices. On load, and after each successful set, RefreshList queries addresses
 * 0-63 and fills both the list box and HitAdd in the same order. Set sends the new value and a
 * store command, then queries the new address to confirm it. DirFlg records that a confirmed
 * change happened. selectedAdr lets the caller preselect an entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DALI
{
    /// <summary>
    /// Direct Address Allocation画面 選んだ機器に短アドレスを直接設定する
    /// </summary>
    public class frmDirectAlloc : Form
    {
        public CCmdList clsCmdlist;
        public CDALIControl clsDALIControl;
        public frmLog logform;

        // [0]: 最初に選択する短アドレス (-1:なし)
        public int[] selectedAdr = new int[] { -1 };
        // 1: アドレスを設定した
        public int DirFlg = 0;
        // 応答した短アドレス
        public int[] HitAdd = new int[0];

        private Label lblAddress;
        private ListBox lstAddress;
        private Label lblNewAddress;
        private TextBox txtNewAddress;
        private Button btnSet;
        private Button btnClose;

        public frmDirectAlloc()
        {
            InitializeComponent();
        }

        // 応答する短アドレスの一覧表示
        private void frmDirectAlloc_Load(object sender, EventArgs e)
        {
            RefreshList();
            // Selection only works if the text matches the list format "Address n" exactly;
            // otherwise nothing is selected.
            if (selectedAdr[0] >= 0)
            {
                lstAddress.SelectedItem = "Address " + selectedAdr[0];
            }
        }

        // QUERY CONTROL GEARに応答する短アドレスを探す (衝突も応答ありとする)
        private void RefreshList()
        {
            List<int> found = new List<int>();
            Cursor = Cursors.WaitCursor;
            lstAddress.Items.Clear();
            // Sends command 145 to each encoded address, e.g. 10 as 21. HitAdd index i matches
            // list row i, and btnSet_Click relies on that.
            for (int a = 0; a < 64; a++)
            {
                if (clsCmdlist.CWrite_ManCmd(145, (a << 1) | 1, 0) != -1)
                {
                    found.Add(a);
                    lstAddress.Items.Add("Address " + a);
                }
            }
            HitAdd = found.ToArray();
            Cursor = Cursors.Default;
        }

        // 設定ボタン
        private void btnSet_Click(object sender, EventArgs e)
        {
            int newAdr;
            // Rejects text that is not a whole number from 0 to 63, so nothing is sent for "64" or
            // "x".
            if (!int.TryParse(txtNewAddress.Text.Trim(), out newAdr) || newAdr < 0 || newAdr > 63)
            {
                MessageBox.Show("New address: 0 - 63", "Direct Address Allocation");
                return;
            }
            // 選択なしはブロードキャスト
            int adrByte = 0xFF;
            if (lstAddress.SelectedIndex >= 0)
            {
                // Maps the selected row back to its short address through HitAdd, then encodes it,
                // e.g. row for address 4 gives 9.
                adrByte = (HitAdd[lstAddress.SelectedIndex] << 1) | 1;
            }
            // The new value is loaded with command 257 before command 128 stores it, so the order
            // of these two calls matters.
            clsCmdlist.CWrite_ManCmd(257, 0, (newAdr << 1) | 1);      // DTR
            clsCmdlist.CWrite_ManCmd(128, adrByte, 0);                // STORE DTR AS SHORT ADDRESS

            // 新しいアドレスの確認
            if (clsCmdlist.CWrite_ManCmd(145, (newAdr << 1) | 1, 0) != -1)
            {
                DirFlg = 1;
                RefreshList();
                lstAddress.SelectedItem = "Address " + newAdr;
            }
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
            this.lblNewAddress = new System.Windows.Forms.Label();
            this.txtNewAddress = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 12);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Short address";
            // 
            // lstAddress
            // 
            this.lstAddress.IntegralHeight = false;
            this.lstAddress.Location = new System.Drawing.Point(12, 32);
            this.lstAddress.Name = "lstAddress";
            this.lstAddress.Size = new System.Drawing.Size(150, 220);
            this.lstAddress.TabIndex = 0;
            // 
            // lblNewAddress
            // 
            this.lblNewAddress.AutoSize = true;
            this.lblNewAddress.Location = new System.Drawing.Point(180, 12);
            this.lblNewAddress.Name = "lblNewAddress";
            this.lblNewAddress.Text = "New address (0-63)";
            // 
            // txtNewAddress
            // 
            this.txtNewAddress.Location = new System.Drawing.Point(180, 32);
            this.txtNewAddress.MaxLength = 2;
            this.txtNewAddress.Name = "txtNewAddress";
            this.txtNewAddress.Size = new System.Drawing.Size(60, 20);
            this.txtNewAddress.TabIndex = 1;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(180, 62);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 26);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(210, 226);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDirectAlloc
            // 
            this.ClientSize = new System.Drawing.Size(297, 264);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lstAddress);
            this.Controls.Add(this.lblNewAddress);
            this.Controls.Add(this.txtNewAddress);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDirectAlloc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Direct Address Allocation";
            this.Load += new System.EventHandler(this.frmDirectAlloc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
