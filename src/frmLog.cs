/*
 * Read-only scrolling log window; other forms add lines through AddLog, and each line ends with a
 * newline.
 */
using System;
using System.Windows.Forms;

namespace DALI
{
    /// <summary>
    /// 送信したフレームのログ画面
    /// </summary>
    public class frmLog : Form
    {
        private TextBox txtLog;

        public frmLog()
        {
            InitializeComponent();
        }

        // ログ1行の追加
        public void AddLog(string text)
        {
            txtLog.AppendText(text + Environment.NewLine);
        }

        private void InitializeComponent()
        {
            this.txtLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.TabIndex = 0;
            // 
            // frmLog
            // 
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.txtLog);
            this.Name = "frmLog";
            this.Text = "Log";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
