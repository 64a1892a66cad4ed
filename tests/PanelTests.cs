/*
 * Drives the right-hand panels of Form1 through the Ui helpers. Each test resets the bus, opens a
 * fresh form, clicks a tree node to pick a target, and presses panel buttons or calls their
 * handlers directly. It then reads the result back by querying a single address. The query helper
 * clicks the address it reads, so every read also changes the selected target: later presses act
 * on the address read last unless a node is clicked again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALI.Tests
{
    // 右側のパネル: ダイレクト制御、フェード、設定、シーン、グループ、短アドレス、Serial、Test
    public class PanelTests : IDisposable
    {
        Form1 form;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a reset bus and its own
        /// Form1, disposed again in Dispose.
        /// </summary>
        public PanelTests()
        {
            Ui.ResetBus();
            form = Ui.OpenForm1();
        }

        public void Dispose()
        {
            Ui.CloseForm1(form);
        }

        /// <summary>
        /// Runs the named Button's Click handler synchronously; it must be called inside Ui.Run, on
        /// the UI thread.
        /// </summary>
        void Press(string button)
        {
            Ui.Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Returns column 1, the actual level, of the query row; as a side effect "Address n"
        /// becomes the selected node and the target of the next press.
        /// </summary>
        string Actual(int address)
        {
            return Ui.Query(form, address)[1];
        }

        [Fact]
        public void DirectControlOnAnAddress()
        {
            Ui.Run(() =>
            {
                // The test expects these two pairs of writes to leave scene 2 of address 1 at 80
                // and its btnMin level at 20, as the later checks show.
                form.CmdList.CWrite_ManCmd(257, 0, 80);
                form.CmdList.CWrite_ManCmd(66, 0x03, 66);
                form.CmdList.CWrite_ManCmd(257, 0, 20);
                form.CmdList.CWrite_ManCmd(43, 0x03, 43);
                Ui.Click(form, "Address 1");
                Press("btnOff");
                // Actual(1) re-selects address 1, so the following presses keep targeting it.
                Assert.Equal("0", Actual(1));
                Press("btnMax");
                Assert.Equal("254", Actual(1));
                Press("btnMin");
                Assert.Equal("20", Actual(1));
                Press("btnStepup");
                Assert.Equal("21", Actual(1));
                Press("btnStepdown");
                Assert.Equal("20", Actual(1));
                Ui.Field<TextBox>(form, "txtDirectValue").Text = "100";
                Press("btnDirect");
                Assert.Equal("100", Actual(1));
                Press("btnUp");
                // Only the direction is checked: one Up press must raise the level above 100, and
                // two Down presses must bring it below 100.
                Assert.True(int.Parse(Actual(1)) > 100);
                Press("btnDown");
                Press("btnDown");
                Assert.True(int.Parse(Actual(1)) < 100);
                Ui.Field<ComboBox>(form, "cmbSelectScene").Text = "2";
                Press("btnGotoScene");
                // Address 0 was never targeted and must still read 254, so the panel commands
                // reached address 1 alone.
                Assert.Equal("80", Actual(1));
                Assert.Equal("254", Actual(0));
            });
        }

        [Fact]
        public void DirectControlOnAGroupAndBroadcast()
        {
            Ui.Run(() =>
            {
                form.CmdList.CWrite_ManCmd(100, 0x0B, 100);
                form.CmdList.CWrite_ManCmd(100, 0x03, 100);
                // Refresh rebuilds the tree so a Group 4 node exists; the check below expects
                // addresses 1 and 5 in that group and address 0 outside it.
                Ui.Field<ToolStripMenuItem>(form, "refreshToolStripMenuItem").PerformClick();
                Ui.Click(form, "Group 4");
                Ui.Field<TextBox>(form, "txtDirectValue").Text = "90";
                Press("btnDirect");
                // The Actual calls leave Address 5 selected, which is why Broadcast is clicked
                // explicitly next.
                Assert.Equal("90,254,90", Actual(1) + "," + Actual(0) + "," + Actual(5));
                Ui.Click(form, "Broadcast");
                Press("btnOff");
                // Broadcast Off brings all three addresses to 0.
                Assert.Equal("0,0,0", Actual(1) + "," + Actual(0) + "," + Actual(5));
            });
        }

        [Fact]
        public void ValueBoxesTakeDigitsOnly()
        {
            Ui.Run(() =>
            {
                TextBox direct = Ui.Field<TextBox>(form, "txtDirectValue");
                TextBox setting = Ui.Field<TextBox>(form, "txtSettingValue");
                Ui.Click(form, "Address 0");
                direct.Text = "12";
                Assert.True(Ui.Field<Button>(form, "btnDirect").Enabled);
                // A typed letter is dropped from the box rather than disabling the button: "12a"
                // reads back as "12".
                direct.Text = "12a";
                Assert.Equal("12", direct.Text);
                // "300" is all digits yet disables btnDirect, and an empty box disables it as
                // well.
                direct.Text = "300";
                Assert.False(Ui.Field<Button>(form, "btnDirect").Enabled);
                direct.Text = "";
                Assert.False(Ui.Field<Button>(form, "btnDirect").Enabled);
                // The setting box filters letters the same way.
                setting.Text = "7x";
                Assert.Equal("7", setting.Text);
            });
        }

        [Fact]
        public void FadeTimeAndRateSet()
        {
            Ui.Run(() =>
            {
                Ui.Click(form, "Address 5");
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // handler is called by hand before Set is pressed.
                Ui.Field<ComboBox>(form, "cmbFadeTime").SelectedIndex = 9;
                Ui.Call(form, "cmbFadeTime_SelectionChangeCommitted", null, EventArgs.Empty);
                Press("btnSetFadeTime");
                Ui.Field<ComboBox>(form, "cmbFadeRate").SelectedIndex = 3;
                Ui.Call(form, "cmbFadeRate_SelectionChangeCommitted", null, EventArgs.Empty);
                Press("btnSetFadeRate");
                string[] row = Ui.Query(form, 5);
                // Columns 7 and 8 hold the stored values: fade time index 9 reads back as 9, fade
                // rate index 3 as 4.
                Assert.Equal("9,4", row[7] + "," + row[8]);
            });
        }

        [Fact]
        public void SettingsSetLevels()
        {
            Ui.Run(() =>
            {
                ComboBox select = Ui.Field<ComboBox>(form, "cmbSelectSetting");
                // With the master node selected, btnSetting stays disabled even after a setting is
                // chosen; selecting Address 0 enables it.
                Ui.Click(form, "DALI Master Ver.1.0");
                select.SelectedIndex = 0;
                Ui.Call(form, "cmbSelectSetting_SelectionChangeCommitted", null, EventArgs.Empty);
                Assert.False(Ui.Field<Button>(form, "btnSetting").Enabled);
                Ui.Click(form, "Address 0");
                Assert.True(Ui.Field<Button>(form, "btnSetting").Enabled);
                Ui.Field<TextBox>(form, "txtSettingValue").Text = "200";
                Press("btnSetting");
                // Column 4 of address 0's row shows the 200 written with setting index 0.
                Assert.Equal("200", Ui.Query(form, 0)[4]);
                Ui.Field<TextBox>(form, "txtDirectValue").Text = "150";
                Press("btnDirect");
                // Setting index 3 with radioActual stores the current level, 150 from btnDirect,
                // instead of the box value 200; it is read back in column 5.
                select.SelectedIndex = 3;
                Ui.Field<RadioButton>(form, "radioActual").Checked = true;
                Press("btnSetting");
                Assert.Equal("150", Ui.Query(form, 0)[5]);
            });
        }

        [Fact]
        public void ScenesSetByBoxActualAndRemove()
        {
            Ui.Run(() =>
            {
                Ui.Click(form, "Address 1");
                TrackBar bar = Ui.Field<TrackBar>(form, "trackBar3");
                // Setting Value does not raise Scroll, so OnScroll is invoked to copy 120 into
                // textBoxSS3.
                bar.Value = 120;
                Ui.Call(bar, "OnScroll", EventArgs.Empty);
                Assert.Equal("120", Ui.Field<TextBox>(form, "textBoxSS3").Text);
                Ui.Field<TextBox>(form, "txtDirectValue").Text = "77";
                Press("btnDirect");
                // OnClick ticks checkBoxA4 as a user click would; scene 4 is expected to take the
                // actual level 77 while scene 3 takes the box value 120 (columns 13 and 14 are S3
                // and S4).
                Ui.Call(Ui.Field<CheckBox>(form, "checkBoxA4"), "OnClick", EventArgs.Empty);
                Press("btnSetScene");
                string[] row = Ui.Query(form, 1);
                Assert.Equal("120,77", row[13] + "," + row[14]);
                // After ticking checkBoxR3 and setting again, S3 is expected to read 255.
                Ui.Call(Ui.Field<CheckBox>(form, "checkBoxR3"), "OnClick", EventArgs.Empty);
                Press("btnSetScene");
                Assert.Equal("255", Ui.Query(form, 1)[13]);
            });
        }

        [Fact]
        public void ScenesSaveAndLoad()
        {
            string path = Path.Combine(Path.GetTempPath(), "dali-scenes.csv");
            Ui.Run(() =>
            {
                Ui.Click(form, "Address 0");
                for (int s = 0; s < 16; s++)
                    Ui.Field<TextBox>(form, "textBoxSS" + s).Text = (s * 10).ToString();
                // The answer is queued before the press because the save dialog blocks inside the
                // click handler.
                Ui.AnswerFileDialog(path);
                Press("btnSaveScene");
                for (int s = 0; s < 16; s++)
                    Ui.Field<TextBox>(form, "textBoxSS" + s).Text = "";
                Ui.AnswerFileDialog(path);
                Press("btnLoadScene");
                Assert.Equal("150", Ui.Field<TextBox>(form, "textBoxSS15").Text);
                Press("btnSetScene");
                // Columns 10, 11 and 25 are S0, S1 and S15 of address 0, expected to be 0, 10 and
                // 150.
                Assert.Equal("0,10,150", string.Join(",", new[] { 10, 11, 25 }.Select(i => Ui.Query(form, 0)[i])));
            });
            File.Delete(path);
        }

        [Fact]
        public void AddToGroupAndRemove()
        {
            Ui.Run(() =>
            {
                // A fresh log form is attached to the command list so that the commands sent can
                // be checked as text.
                var log = new frmLog();
                form.CmdList.m_logform = log;
                Ui.Click(form, "Address 5");
                Ui.AnswerInputBox("2");
                Ui.Call(form, "addToGroupToolStripMenuItem_Click", null, EventArgs.Empty);
                // After the input box answers "2", a Group 2 node appears holding Address 5.
                Assert.Equal("Address 5", Ui.Children(form, "Group 2"));
                Ui.Click(form, "Address 5");
                Ui.AnswerInputBox("2");
                Ui.Call(form, "removeFromGroupToolStripMenuItem_Click", null, EventArgs.Empty);
                // Removing its only member removes the Group 2 node altogether.
                Assert.Null(Ui.FindNode(form.treeView1.Nodes, "Group 2"));
                // 空欄・キャンセルは何も送らない
                Ui.Click(form, "Address 5");
                TextBox text = Ui.Field<TextBox>(log, "txtLog");
                // The log is cleared so that only the next two actions could write to it.
                text.Clear();
                Ui.AnswerInputBox("");
                Ui.Call(form, "addToGroupToolStripMenuItem_Click", null, EventArgs.Empty);
                Ui.AnswerInputBox(null);
                Ui.Call(form, "removeFromGroupToolStripMenuItem_Click", null, EventArgs.Empty);
                // An empty answer to add and a cancelled remove both leave the log empty.
                Assert.Equal("", text.Text);
                log.Dispose();
            });
        }

        [Fact]
        public void ChangeShortAddress()
        {
            Ui.Run(() =>
            {
                Ui.Click(form, "Address 5");
                // Registered before the menu call, which opens the dialog modally and blocks until
                // the queued action closes it.
                Ui.OnDialog(dialog =>
                {
                    Ui.Find<TextBox>(dialog).First().Text = "7";
                    Ui.Find<Button>(dialog).First(b => b.Text == "Set").PerformClick();
                    dialog.Close();
                });
                Ui.Call(form, "changeShortAddressToolStripMenuItem_Click", null, EventArgs.Empty);
                // Address 5 now appears as Address 7 under Not Assigned.
                Assert.Equal("Address 0,Address 1,Address 7", Ui.Children(form, "Not Assigned"));
                form.CmdList.CWrite_ManCmd(257, 0, 11);
                form.CmdList.CWrite_ManCmd(128, 0x0F, 128);
            });
        }

        [Fact]
        public void SerialReconnectsAndTestSequenceSendsDapc()
        {
            Ui.Run(() =>
            {
                // A port that cannot be opened leaves OpenFlg at 0 and the tree without a Not
                // Assigned node.
                Ui.AnswerInputBox("/tmp/noSuchPort");
                Ui.Field<ToolStripMenuItem>(form, "serialToolStripMenuItem").PerformClick();
                Assert.Equal(0, CDALIControl.OpenFlg);
                Assert.Null(Ui.Children(form, "Not Assigned"));
                // Reconnecting to the working port rebuilds the tree with the three addresses.
                Ui.AnswerInputBox("/tmp/ttyDALI");
                Ui.Field<ToolStripMenuItem>(form, "serialToolStripMenuItem").PerformClick();
                Assert.Equal("Address 0,Address 1,Address 5", Ui.Children(form, "Not Assigned"));
                var log = new frmLog();
                form.CmdList.m_logform = log;
                Ui.Click(form, "Address 1");
                Ui.Field<TextBox>(form, "txtDirectValue").Text = "90";
                // The Test menu handler acts on the selected Address 1 with the direct box value
                // 90; the first log line and Actual(1) confirm both.
                Ui.Call(form, "tDAPCSequenceToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.StartsWith("9: ENABLE DAPC SEQUENCE", Ui.Field<TextBox>(log, "txtLog").Lines[0]);
                Assert.Equal("90", Actual(1));
                log.Dispose();
            });
        }
    }
}
