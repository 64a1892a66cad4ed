// ダイアログ (Manual Command, Binary Code, Version, Random/Direct Address Allocation) のテスト
// バスの代役 (stubs/with-bus) の機器 0, 1, 5 と短アドレスなし1台を使う
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALI.Tests
{
    /// <summary>
    /// Tests the dialogs modally against the simulated bus; the constructor's broadcast RESET keeps
    /// short addresses, so any test that moves an address puts it back in a finally block.
    /// </summary>
    public class DialogTests : IDisposable
    {
        readonly CDALIControl dali = new CDALIControl();
        readonly CCmdList cmd;

        public DialogTests()
        {
            dali.Start("/tmp/ttyDALI");
            cmd = new CCmdList(dali);
            // A failed Start leaves OpenFlg at 0, as BusTests shows, so this stops a test early
            // instead of letting it fail later on missing answers.
            Assert.Equal(1, CDALIControl.OpenFlg);
            // RESET restores levels to 254 and clears scenes, groups and stored limits, but short
            // addresses survive it.
            cmd.CWrite_ManCmd(32, 0xFF, 32);    // RESET (全台)
        }

        public void Dispose()
        {
            dali.Stop();
        }

        // ダイアログをShowDialogで開き、actで操作してから閉じる (act内の例外はUi.Runが投げ直す)
        static DialogResult Drive(Form form, Action<Form> act)
        {
            // The handler is registered first because ShowDialog does not return until the form is
            // closed.
            Ui.OnDialog(f =>
            {
                act(f);
                // act may already have closed the form, for example through OK, so Close is called
                // only while it is still visible.
                if (f.Visible)
                    f.Close();
            });
            DialogResult result = form.ShowDialog();
            // A modal form is hidden, not disposed, when it closes, so it is disposed here after
            // the result is taken.
            form.Dispose();
            return result;
        }

        // actの間に開くメッセージを閉じ、開いたかどうかを返す
        static bool ExpectMessage(Action act)
        {
            bool shown = false;
            // Forms already open are recorded so the timer closes only a window that act itself
            // opened.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks on the UI thread, so it still fires while act waits inside a
            // modal window; it polls every 100 ms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Visible and Modal leave out hidden or modeless windows such as the log form.
                Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.Modal);
                if (m != null) { shown = true; m.Close(); }
            };
            timer.Start();
            act();
            timer.Dispose();    // 開かなかった場合も後のテストに残さない
            return shown;
        }

        // ログ画面はUIスレッドで作る
        static frmLog NewLog()
        {
            // The captured variable carries the form made inside Ui.Run back to the caller.
            frmLog log = null;
            Ui.Run(() => log = new frmLog());
            return log;
        }

        static string LogText(frmLog log)
        {
            string text = null;
            // The text box is read on the UI thread too, reached by its field name.
            Ui.Run(() => text = Ui.Field<TextBox>(log, "txtLog").Text);
            return text;
        }

        static Button Button(Form f, string text)
        {
            // First throws if no button has exactly this caption, so a renamed button fails the
            // test at once.
            return Ui.Find<Button>(f).First(b => b.Text == text);
        }

        // アドレスaのQUERY CONTROL GEARに応答があるか
        bool Present(int a)
        {
            // 145 asks whether gear is present; (a << 1) | 1 is the command-form address byte, for
            // example a = 5 gives 0x0B, and -1 means no gear answered.
            return cmd.CWrite_ManCmd(145, (a << 1) | 1, 0) != -1;
        }

        // コマンド名の末尾で選ぶ
        static void Choose(Form f, string command, string address)
        {
            var cmb = Ui.Field<ComboBox>(f, "cmbCommand");
            // Items end with ": " and the name, so a suffix match skips the number prefix; First
            // throws when nothing matches.
            cmb.SelectedItem = cmb.Items.Cast<string>().First(s => s.EndsWith(": " + command));
            // null leaves the address box untouched, for commands where it is disabled.
            if (address != null)
                Ui.Field<ComboBox>(f, "cmbAddress").SelectedItem = address;
        }

        [Fact]
        public void ManualCommand_SendsCommandsQueriesAndSpecials()
        {
            cmd.CWrite_ManCmd(0, 0x01, 0);      // OFF アドレス0
            // The dialog sends through the command list and control given here.
            Ui.Run(() => Drive(new frmManCommand { clsCmdlist = cmd, clsDALIControl = dali }, f =>
            {
                var address = Ui.Field<ComboBox>(f, "cmbAddress");
                var data = Ui.Field<TextBox>(f, "txtData");
                var answer = Ui.Field<TextBox>(f, "txtAnswer");
                var send = Button(f, "Send");
                // Only table entries with a name appear in the combo, so empty slots are skipped.
                Assert.Equal(CCmdList.clsCmdlist.Count(c => !string.IsNullOrEmpty(c.CmdName)), Ui.Field<ComboBox>(f, "cmbCommand").Items.Count);

                Choose(f, "RECALL MAX LEVEL", "Address 0");
                // Broadcast, 16 groups and 64 short addresses; Broadcast at index 0 followed by
                // Groups 0..15 puts Group 15 at index 16.
                Assert.Equal(1 + 16 + 64, address.Items.Count);
                Assert.Equal("Group 15", address.Items[16]);
                Assert.False(data.Enabled);
                send.PerformClick();
                Assert.Equal("no answer", answer.Text);

                Choose(f, "QUERY ACTUAL LEVEL", "Address 0");
                send.PerformClick();
                // Address 0 was switched off before the dialog, so 254 shows the recall took
                // effect; answers print as decimal, then eight binary digits.
                Assert.Equal("254 (11111110)", answer.Text);

                Choose(f, "DATA TRANSFER REGISTER(DTR)", null);
                Assert.False(address.Enabled);
                Assert.True(data.Enabled);
                data.Text = "42";
                // DTR goes to every gear, which is why the address box is disabled, so address 5
                // must read back 42.
                send.PerformClick();
                Choose(f, "QUERY CONTENT DTR", "Address 5");
                Assert.False(data.Enabled);
                send.PerformClick();
                Assert.Equal("42 (00101010)", answer.Text);

                Choose(f, "INITIALIZE", null);      // 特殊コマンド B S W
                // Broadcast first, Address 63 at index 64 and one item after it, with no groups.
                Assert.Equal(1 + 64 + 1, address.Items.Count);
                Assert.Equal("Broadcast", address.Items[0]);
                Assert.Equal("Address 63", address.Items[64]);
                Choose(f, "DIRECT ARC POWER CONTROL", null);
                Assert.Equal(81, address.Items.Count);
                Assert.True(data.Enabled);
            }));
            // Address 0 still answers 254 after the dialog closes, so the recall really reached
            // the bus.
            Assert.Equal(254, cmd.CWrite_ManCmd(160, 0x01, 0));
        }

        [Fact]
        public void BinaryCode_SendsFrameAndRefusesBadBox()
        {
            // The log is built on the UI thread and handed to the dialog, so the sends land in it.
            var log = NewLog();
            Ui.Run(() => Drive(new frmBinCommand { clsCmdlist = cmd, clsDALIControl = dali, logform = log }, f =>
            {
                var adr = Ui.Field<TextBox>(f, "txtAddress");
                var data = Ui.Field<TextBox>(f, "txtData");
                adr.Text = "00000011";     // アドレス1
                data.Text = "00000000";    // OFF
                Button(f, "Send").PerformClick();
                Assert.Equal("no answer", Ui.Field<TextBox>(f, "txtAnswer").Text);
                data.Text = "10100000";    // QUERY ACTUAL LEVEL
                Button(f, "Send").PerformClick();
                // Address 1 was just switched off, so its level reads 0.
                Assert.Equal("0 (00000000)", Ui.Field<TextBox>(f, "txtAnswer").Text);
            }));
            string text = LogText(log);
            // The log line for each send carries both frames in binary and the same answer text as
            // the dialog.
            Assert.Contains("00000011  00000000  no answer", text);
            Assert.Contains("00000011  10100000  0 (00000000)", text);
            Assert.Equal(0, cmd.CWrite_ManCmd(160, 0x03, 0));

            // 8桁でない箱は送信しない (7桁のOFF)
            cmd.CWrite_ManCmd(5, 0x03, 0);
            var log2 = NewLog();
            bool shown = false;
            Ui.Run(() => Drive(new frmBinCommand { clsCmdlist = cmd, clsDALIControl = dali, logform = log2 }, f =>
            {
                Ui.Field<TextBox>(f, "txtAddress").Text = "00000011";
                Ui.Field<TextBox>(f, "txtData").Text = "0000000";
                shown = ExpectMessage(() => Button(f, "Send").PerformClick());
            }));
            // The seven-digit box must raise a message and leave the log empty.
            Assert.True(shown);
            Assert.Equal("", LogText(log2));
            // Address 1 was recalled to max just before, so 254 shows the seven-digit OFF was
            // never sent.
            Assert.Equal(254, cmd.CWrite_ManCmd(160, 0x03, 0));
        }

        [Fact]
        public void Version_ShowsNameAndVersion()
        {
            string[] labels = null;
            DialogResult result = DialogResult.None;
            Ui.Run(() => result = Drive(new frmVersion(), f =>
            {
                // Labels are read inside the handler because Drive disposes the form once
                // ShowDialog returns.
                labels = Ui.Find<Label>(f).Select(l => l.Text).ToArray();
                Button(f, "OK").PerformClick();
            }));
            Assert.Equal(DialogResult.OK, result);
            Assert.Contains("DALI", labels);
            // Same formatting as the dialog: major.minor.build of the assembly that defines
            // frmVersion.
            Assert.Contains("Version " + typeof(frmVersion).Assembly.GetName().Version.ToString(3), labels);
        }

        [Fact]
        public void RandomAddressAllocation_GivesEveryGearAnAddressFromZero()
        {
            // The main form is closed in the finally block even if an assertion fails.
            Form1 form = Ui.OpenForm1();
            frmAddressAlloc dialog = null;
            string[] items = null;
            try
            {
                Ui.Run(() =>
                {
                    // Runs when the menu item opens the allocation dialog; the list is read after
                    // Start returns.
                    Ui.OnDialog(f =>
                    {
                        dialog = (frmAddressAlloc)f;
                        Button(f, "Start").PerformClick();
                        items = Ui.Field<ListBox>(f, "lstAddress").Items.Cast<string>().ToArray();
                        f.Close();
                    });
                    Ui.Field<ToolStripMenuItem>(form, "randomAddressAllocationToolStripMenuItem").PerformClick();
                    // The main form's tree then lists the four new addresses under "Not Assigned".
                    Assert.Equal("Address 0,Address 1,Address 2,Address 3", Ui.Children(form, "Not Assigned"));
                });
                Assert.Equal(1, frmAddressAlloc.RAFlg);
                // HitAdd holds the assigned short addresses in order, from 0 upward, covering all
                // four gear including the one that had none.
                Assert.Equal(new[] { 0, 1, 2, 3 }, dialog.HitAdd);
                Assert.Equal(new[] { "Address 0", "Address 1", "Address 2", "Address 3" }, items);
                Assert.Equal(-1, cmd.CWrite_ManCmd(150, 0xFF, 0));   // 短アドレスなしの機器はない
            }
            finally
            {
                Ui.CloseForm1(form);
                // 0, 1, 5, なしに戻す
                cmd.CWrite_ManCmd(32, 0xFF, 32);
                // RESET keeps short addresses, so each is set by DTR then STORE DTR AS SHORT
                // ADDRESS (128): 0x0B moves the gear at 2 to 5, and 0xFF removes the address of
                // the gear at 3.
                cmd.CWrite_ManCmd(257, 0, (5 << 1) | 1);
                cmd.CWrite_ManCmd(128, (2 << 1) | 1, 0);
                cmd.CWrite_ManCmd(257, 0, 0xFF);
                cmd.CWrite_ManCmd(128, (3 << 1) | 1, 0);
            }
            // The layout 0, 1 and 5 is back, with 2 and 3 free.
            Assert.True(Present(0) && Present(1) && Present(5) && !Present(2) && !Present(3));
            // One gear again lacks a short address and answers 0xFF.
            Assert.Equal(0xFF, cmd.CWrite_ManCmd(150, 0xFF, 0));
        }

        [Fact]
        public void DirectAddressAllocation_MovesChosenGearAndRefusesBadAddress()
        {
            Form1 form = Ui.OpenForm1();
            var log = NewLog();
            frmDirectAlloc dialog = null;
            string[] before = null, after = null;
            int linesBefore = 0, linesAfter = 0;
            bool shown = false;
            try
            {
                Ui.Run(() =>
                {
                    Ui.OnDialog(f =>
                    {
                        dialog = (frmDirectAlloc)f;
                        // The log is attached to the main form's command list, so the line count
                        // shows whether Set sent anything.
                        form.CmdList.m_logform = log;
                        var list = Ui.Field<ListBox>(f, "lstAddress");
                        var box = Ui.Field<TextBox>(f, "txtNewAddress");
                        before = list.Items.Cast<string>().ToArray();
                        // No address is preselected when the dialog opens.
                        Assert.Equal(-1, list.SelectedIndex);
                        list.SelectedItem = "Address 5";
                        box.Text = "7";
                        Button(f, "Set").PerformClick();
                        after = list.Items.Cast<string>().ToArray();

                        // 64 is outside 0..63, so Set must show a message and send nothing,
                        // leaving the log line count unchanged.
                        box.Text = "64";
                        linesBefore = Ui.Field<TextBox>(log, "txtLog").Lines.Length;
                        shown = ExpectMessage(() => Button(f, "Set").PerformClick());
                        linesAfter = Ui.Field<TextBox>(log, "txtLog").Lines.Length;
                        f.Close();
                    });
                    Ui.Field<ToolStripMenuItem>(form, "directAddressAllocationToolStripMenuItem").PerformClick();
                    // The main form's tree shows the moved address once the dialog closes.
                    Assert.Equal("Address 0,Address 1,Address 7", Ui.Children(form, "Not Assigned"));
                });
                // The gear without a short address is not listed.
                Assert.Equal(new[] { "Address 0", "Address 1", "Address 5" }, before);
                Assert.Equal(new[] { "Address 0", "Address 1", "Address 7" }, after);
                Assert.Equal(1, dialog.DirFlg);
                Assert.Equal(new[] { 0, 1, 7 }, dialog.HitAdd);
                Assert.True(shown);
                Assert.Equal(linesBefore, linesAfter);
            }
            finally
            {
                Ui.CloseForm1(form);
                // 7 → 5 に戻す
                if (Present(7))
                {
                    // DTR 0x0B, then STORE DTR AS SHORT ADDRESS sent to address 7, gives that gear
                    // short address 5.
                    cmd.CWrite_ManCmd(257, 0, (5 << 1) | 1);
                    cmd.CWrite_ManCmd(128, (7 << 1) | 1, 0);
                }
            }
            Assert.True(Present(5) && !Present(7));
        }
    }
}
