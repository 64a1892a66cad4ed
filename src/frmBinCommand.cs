/*
 * Dialog that sends one raw frame typed as two 8-digit binary strings, an address byte and a data
 * byte. Send validates and converts both values, passes them to clsDALIControl.Send, and shows the
 * decoded answer. It also logs the frame when a log window is open.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DALI
{
    /// <summary>
    /// Binary Code画面 アドレスバイトとデータバイトを2進数で入力して送信する
    /// </summary>
    public class frmBinCommand : Form
    {
        public CCmdList clsCmdlist;
        public CDALIControl clsDALIControl;
        public frmLog logform;

        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblData;
        private TextBox txtData;
        private Button btnSend;
        private Label lblAnswer;
        private TextBox txtAnswer;
        private Button btnClose;

        public frmBinCommand()
        {
            InitializeComponent();
        }

        // 送信ボタン (2進数8桁以外は送信しない)
        private void btnSend_Click(object sender, EventArgs e)
        {
            // The anchored pattern accepts exactly eight 0/1 characters, so "1010" or "0000000a"
            // is refused and nothing is sent.
            if (!Regex.IsMatch(txtAddress.Text, @"\A[01]{8}\z") || !Regex.IsMatch(txtData.Text, @"\A[01]{8}\z"))
            {
                MessageBox.Show("Enter 8 binary digits (0/1) in both boxes.", "Binary Code");
                return;
            }
            // Base-2 parse; "00000101" gives 5.
            int address = Convert.ToInt32(txtAddress.Text, 2);
            int data = Convert.ToInt32(txtData.Text, 2);

            // The frame goes straight to CDALIControl.Send, not through the command table in
            // CWrite_ManCmd.
            int answer = clsDALIControl.Send(address, data);
            txtAnswer.Text = clsCmdlist.CAnswerToString(answer);
            // ログ出力
            if (logform != null && !logform.IsDisposed)
            {
                logform.AddLog(clsCmdlist.CmdToStringBased2(address, data) + "  " + txtAnswer.Text);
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
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.txtAnswer = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 15);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address byte";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(110, 12);
            this.txtAddress.MaxLength = 8;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(90, 20);
            this.txtAddress.TabIndex = 0;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 48);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data byte";
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(110, 45);
            this.txtData.MaxLength = 8;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(90, 20);
            this.txtData.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(225, 42);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 26);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Location = new System.Drawing.Point(12, 84);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Text = "Answer";
            // 
            // txtAnswer
            // 
            this.txtAnswer.Location = new System.Drawing.Point(110, 81);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.ReadOnly = true;
            this.txtAnswer.Size = new System.Drawing.Size(150, 20);
            this.txtAnswer.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(225, 116);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBinCommand
            // 
            this.ClientSize = new System.Drawing.Size(314, 154);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblAnswer);
            this.Controls.Add(this.txtAnswer);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBinCommand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Binary Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
