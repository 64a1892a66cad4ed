/*
 * Dialog that sends any named command from the shared command table. Load fills the command list
 * by name. Choosing a command reads its range string and builds the address list, keeping each
 * entry's byte value in adrValues. It also turns the data box on or off. Send looks up the command
 * number again by name, checks the data, and places the chosen address value into either the
 * address or the data argument of CWrite_ManCmd. It then shows the decoded answer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DALI
{
    /// <summary>
    /// Manual Command画面 コマンド表から選んだコマンドを送信する
    /// </summary>
    public class frmManCommand : Form
    {
        public CCmdList clsCmdlist;
        public CDALIControl clsDALIControl;
        public frmLog logform;

        // アドレス一覧の各項目の値 (255以下はアドレスバイト、特殊コマンドはデータバイト)
        private List<int> adrValues = new List<int>();

        private Label lblCommand;
        private ComboBox cmbCommand;
        private Label lblAddress;
        private ComboBox cmbAddress;
        private Label lblData;
        private TextBox txtData;
        private Button btnSend;
        private Label lblAnswer;
        private TextBox txtAnswer;
        private Button btnClose;

        public frmManCommand()
        {
            InitializeComponent();
        }

        // コマンド一覧の作成
        private void frmManCommand_Load(object sender, EventArgs e)
        {
            // Entries with no name are skipped, so combo positions can differ from table
            // positions; commands are always looked up by name.
            foreach (CCmd cmd in CCmdList.clsCmdlist)
            {
                if (!string.IsNullOrEmpty(cmd.CmdName))
                {
                    cmbCommand.Items.Add(cmd.CmdName);
                }
            }
        }

        // コマンド選択 範囲の文字からアドレス一覧を作り、Dならデータ入力を有効にする
        private void cmbCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            int number = clsCmdlist.CGet_CmdNumber(cmbCommand.Text);
            string range = clsCmdlist.CGet_CmdRange(number);
            // For numbers from 256 up, except 999, the address choice travels in the data byte.
            // Broadcast then becomes 0x00 instead of 0xFF, groups are left out, and 'W' adds a
            // 0xFF entry.
            bool special = number >= 256 && number != 999;

            cmbAddress.Items.Clear();
            adrValues.Clear();
            // Each letter adds entries in order of appearance. For example, "BS" on a normal
            // command gives Broadcast 0xFF, then addresses 0-63 as 1, 3, … 127. Group g is 0x80 |
            // (g << 1) | 1, so group 2 is 0x85.
            foreach (char c in range)
            {
                if (c == 'B')
                {
                    AddAddress("Broadcast", special ? 0x00 : 0xFF);
                }
                else if (c == 'G' && !special)
                {
                    for (int g = 0; g < 16; g++)
                    {
                        AddAddress("Group " + g, 0x80 | (g << 1) | 1);
                    }
                }
                else if (c == 'S')
                {
                    for (int a = 0; a < 64; a++)
                    {
                        AddAddress("Address " + a, (a << 1) | 1);
                    }
                }
                else if (c == 'W' && special)
                {
                    AddAddress("No Short Address", 0xFF);
                }
            }
            cmbAddress.Enabled = cmbAddress.Items.Count > 0;
            if (cmbAddress.Enabled)
            {
                cmbAddress.SelectedIndex = 0;
            }
            txtData.Enabled = range.Contains("D");
            // Send starts disabled and is enabled once any command has been chosen.
            btnSend.Enabled = true;
            txtAnswer.Text = "";
        }

        // アドレス一覧に1項目追加
        private void AddAddress(string text, int value)
        {
            cmbAddress.Items.Add(text);
            adrValues.Add(value);
        }

        // 送信ボタン
        private void btnSend_Click(object sender, EventArgs e)
        {
            int number = clsCmdlist.CGet_CmdNumber(cmbCommand.Text);
            int address = 0;
            int data = 0;

            // Data is checked only when the range contains 'D'; otherwise 0 is sent.
            if (txtData.Enabled)
            {
                if (!int.TryParse(txtData.Text, out data) || data < 0 || data > 255)
                {
                    MessageBox.Show("Data: 0 - 255", "Manual Command");
                    return;
                }
            }
            if (cmbAddress.Enabled && cmbAddress.SelectedIndex >= 0)
            {
                // For these commands the selected address value replaces any typed data.
                if (number >= 256 && number != 999)
                {
                    // 特殊コマンドはアドレスをデータバイトで送る
                    data = adrValues[cmbAddress.SelectedIndex];
                }
                else
                {
                    address = adrValues[cmbAddress.SelectedIndex];
                }
            }
            // If the address list is disabled, address and data stay 0 unless data was entered.
            int answer = clsCmdlist.CWrite_ManCmd(number, address, data);
            txtAnswer.Text = clsCmdlist.CAnswerToString(answer);
        }

        // 閉じるボタン
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblCommand = new System.Windows.Forms.Label();
            this.cmbCommand = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cmbAddress = new System.Windows.Forms.ComboBox();
            this.lblData = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.txtAnswer = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(12, 15);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Text = "Command";
            // 
            // cmbCommand
            // 
            this.cmbCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommand.Location = new System.Drawing.Point(90, 12);
            this.cmbCommand.MaxDropDownItems = 20;
            this.cmbCommand.Name = "cmbCommand";
            this.cmbCommand.Size = new System.Drawing.Size(330, 21);
            this.cmbCommand.TabIndex = 0;
            this.cmbCommand.SelectedIndexChanged += new System.EventHandler(this.cmbCommand_SelectedIndexChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 48);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            // 
            // cmbAddress
            // 
            this.cmbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddress.Enabled = false;
            this.cmbAddress.Location = new System.Drawing.Point(90, 45);
            this.cmbAddress.MaxDropDownItems = 20;
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(160, 21);
            this.cmbAddress.TabIndex = 1;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 81);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data";
            // 
            // txtData
            // 
            this.txtData.Enabled = false;
            this.txtData.Location = new System.Drawing.Point(90, 78);
            this.txtData.MaxLength = 3;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(60, 20);
            this.txtData.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Enabled = false;
            this.btnSend.Location = new System.Drawing.Point(345, 76);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 26);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Location = new System.Drawing.Point(12, 117);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Text = "Answer";
            // 
            // txtAnswer
            // 
            this.txtAnswer.Location = new System.Drawing.Point(90, 114);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.ReadOnly = true;
            this.txtAnswer.Size = new System.Drawing.Size(160, 20);
            this.txtAnswer.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(345, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmManCommand
            // 
            this.ClientSize = new System.Drawing.Size(434, 188);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.cmbCommand);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cmbAddress);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblAnswer);
            this.Controls.Add(this.txtAnswer);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManCommand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manual Command";
            this.Load += new System.EventHandler(this.frmManCommand_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
