/*
 * Checks what Form1 shows right after loading and how its tree and query table respond. It covers
 * the fade lists and disabled panels, the tree built from the gear on the bus, group nodes after
 * Refresh, and which controls a node selection enables. It also covers how Query fills a row and
 * how node text maps to a bus address. Tests change the gear by writing commands through CmdList,
 * then refresh or query and compare tree children or row text.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DALI.Tests
{
    // 起動: Form1_Load、ツリーの構築、ノードの選択、Query
    public class StartTests : IDisposable
    {
        Form1 form;

        public StartTests()
        {
            Ui.ResetBus();
            form = Ui.OpenForm1();
        }

        public void Dispose()
        {
            Ui.CloseForm1(form);
        }

        [Fact]
        public void LoadFillsFadeListsAndDisablesThePanels()
        {
            Ui.Run(() =>
            {
                // Fade time lists 16 entries and fade rate 15.
                Assert.Equal(16, Ui.Field<ComboBox>(form, "cmbFadeTime").Items.Count);
                Assert.Equal(15, Ui.Field<ComboBox>(form, "cmbFadeRate").Items.Count);
                // A sample control from each panel must start disabled, before any node is chosen.
                foreach (string name in new[] { "btnOff", "btnDirect", "txtDirectValue", "btnGotoScene", "btnSetFadeTime",
                    "btnSetFadeRate", "btnSetting", "trackBar0", "textBoxSS15", "checkBoxA0", "checkBoxR15", "btnSetScene" })
                    Assert.False(Ui.Field<Control>(form, name).Enabled, name);
                Assert.False(Ui.Field<ToolStripMenuItem>(form, "testToolStripMenuItem").Visible);
                Assert.True(Ui.Field<ToolStripMenuItem>(form, "helpToolStripMenuItem").Visible);
            });
        }

        [Fact]
        public void TreeShowsTheMasterAndTheGear()
        {
            Ui.Run(() =>
            {
                // With no groups on the bus, the master node's only children are Broadcast and Not
                // Assigned.
                Assert.Equal("DALI Master Ver.1.0", form.treeView1.Nodes[0].Text);
                Assert.Equal("Broadcast,Not Assigned", Ui.Children(form, "DALI Master Ver.1.0"));
                Assert.Equal("Address 0,Address 1,Address 5", Ui.Children(form, "Not Assigned"));
            });
        }

        [Fact]
        public void RefreshShowsGroupsInAddressOrder()
        {
            Ui.Run(() =>
            {
                // The test expects these writes to put addresses 0 and 5 in group 3 and address 5
                // in group 12, leaving address 1 ungrouped.
                form.CmdList.CWrite_ManCmd(99, 0x0B, 99);
                form.CmdList.CWrite_ManCmd(99, 0x01, 99);
                form.CmdList.CWrite_ManCmd(108, 0x0B, 108);
                Ui.Field<ToolStripMenuItem>(form, "refreshToolStripMenuItem").PerformClick();
                // Group nodes sit between Broadcast and Not Assigned in ascending group number, 3
                // before 12.
                Assert.Equal("Broadcast,Group 3,Group 12,Not Assigned", Ui.Children(form, "DALI Master Ver.1.0"));
                Assert.Equal("Address 0,Address 5", Ui.Children(form, "Group 3"));
                Assert.Equal("Address 5", Ui.Children(form, "Group 12"));
                Assert.Equal("Address 1", Ui.Children(form, "Not Assigned"));
                // グループのメンバーはアドレス順
                Ui.Call(form, "CreateArrays_Limit", new[] { 5, 1, 0 });
                Ui.Call(form, "Update_TreeView");
                Assert.Equal("Address 0,Address 5", Ui.Children(form, "Group 3"));
            });
        }

        [Fact]
        public void SelectingANodeEnablesControlsAndShowsRows()
        {
            Ui.Run(() =>
            {
                ListView list = Ui.Field<ListView>(form, "listView1");
                form.CmdList.CWrite_ManCmd(96, 0x03, 96);
                // After Refresh the test expects Group 0 to hold only address 1.
                Ui.Field<ToolStripMenuItem>(form, "refreshToolStripMenuItem").PerformClick();
                Ui.Click(form, "Address 5");
                Assert.True(Ui.Field<Button>(form, "btnOff").Enabled);
                Assert.True(Ui.Field<TrackBar>(form, "trackBar7").Enabled);
                // A single address shows one row, a group shows its members, and Broadcast shows
                // all three.
                Assert.Single(list.Items);
                Assert.NotNull(Ui.Row(form, 5));
                Ui.Click(form, "Group 0");
                Assert.Single(list.Items);
                Assert.NotNull(Ui.Row(form, 1));
                Ui.Click(form, "Broadcast");
                Assert.Equal(3, list.Items.Count);
                Ui.Click(form, "Not Assigned");
                // Selecting Not Assigned or the master node disables the panels again.
                Assert.False(Ui.Field<Button>(form, "btnOff").Enabled);
                Assert.False(Ui.Field<Button>(form, "btnSetScene").Enabled);
                Ui.Click(form, "DALI Master Ver.1.0");
                Assert.False(Ui.Field<TextBox>(form, "txtDirectValue").Enabled);
            });
        }

        [Fact]
        public void QueryFillsTheRowFromTheBus()
        {
            Ui.Run(() =>
            {
                form.CmdList.CWrite_ManCmd(257, 0, 30);
                form.CmdList.CWrite_ManCmd(66, 0x03, 66);
                form.CmdList.CWrite_ManCmd(999, 0x02, 140);
                string[] row = Ui.Query(form, 1);
                // Only columns 0 to 13 are compared; actual level 140 is in column 1, and 30
                // appears as the value in column 9 and as S2 in column 12.
                Assert.Equal("1,140,1,1,254,254,254,0,7,30,255,255,30,255", string.Join(",", row, 0, 14));
                // 応答のない値は空欄
                form.daliControl.Stop();
                row = Ui.Query(form, 1);
                Assert.Equal(26, row.Length);
                Assert.All(row, x => Assert.True(x == "" || x == "1"));
            });
        }

        [Fact]
        public void QueryFromTheTableMenu()
        {
            Ui.Run(() =>
            {
                ListView list = Ui.Field<ListView>(form, "listView1");
                ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(form, "contextMenuStrip2");
                Ui.Click(form, "Broadcast");
                // The handler is called directly; with no row selected it disables the menu.
                Ui.Call(form, "contextMenuStrip2_Opening", menu, new System.ComponentModel.CancelEventArgs());
                Assert.False(menu.Enabled);
                // Under Broadcast the rows are addresses 0, 1 and 5, so item 2 is address 5.
                list.Items[2].Selected = true;
                Ui.Call(form, "contextMenuStrip2_Opening", menu, new System.ComponentModel.CancelEventArgs());
                Assert.True(menu.Enabled);
                form.CmdList.CWrite_ManCmd(999, 0x0A, 66);
                Ui.Field<ToolStripMenuItem>(form, "queryToolStripMenuItem1").PerformClick();
                // Only the selected row is queried: address 5 gets 66, while address 0's actual
                // column stays empty.
                Assert.Equal("66", Ui.Row(form, 5)[1]);
                Assert.Equal("", Ui.Row(form, 0)[1]);
            });
        }

        [Fact]
        public void GetSelectedAddressRule()
        {
            Ui.Run(() =>
            {
                // Broadcast maps to 127, Group n to 64 + n, Address n to n, and any other text to
                // -1.
                Assert.Equal(127, form.getSelectedAddress("Broadcast"));
                Assert.Equal(64 + 12, form.getSelectedAddress("Group 12"));
                Assert.Equal(63, form.getSelectedAddress("Address 63"));
                Assert.Equal(-1, form.getSelectedAddress("Not Assigned"));
                Assert.Equal(-1, form.getSelectedAddress("DALI Master Ver.1.0"));
                // Empty text gives -1 with no selection but 5 once Address 5 is selected, so an
                // empty argument falls back to the selected node.
                Assert.Equal(-1, form.getSelectedAddress(""));
                Ui.Click(form, "Address 5");
                Assert.Equal(5, form.getSelectedAddress(""));
            });
        }
    }
}
