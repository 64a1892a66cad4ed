using System.Drawing;
using System.Windows.Forms;

namespace DALI
{
    partial class Form1
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.commandToolStripMenuItem = new ToolStripMenuItem();
            this.manualCommandToolStripMenuItem = new ToolStripMenuItem();
            this.codeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.randomAddressAllocationToolStripMenuItem = new ToolStripMenuItem();
            this.directAddressAllocationToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.logToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.serialToolStripMenuItem = new ToolStripMenuItem();
            this.testToolStripMenuItem = new ToolStripMenuItem();
            this.tDAPCSequenceToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.versionToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.addToGroupToolStripMenuItem = new ToolStripMenuItem();
            this.removeFromGroupToolStripMenuItem = new ToolStripMenuItem();
            this.queryToolStripMenuItem = new ToolStripMenuItem();
            this.changeShortAddressToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.queryToolStripMenuItem1 = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.splitContainer2 = new SplitContainer();
            this.listView1 = new ListView();
            this.groupBox1 = new GroupBox();
            this.btnOff = new Button();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.btnMax = new Button();
            this.btnStepup = new Button();
            this.btnStepdown = new Button();
            this.btnMin = new Button();
            this.txtDirectValue = new TextBox();
            this.btnDirect = new Button();
            this.cmbSelectScene = new ComboBox();
            this.btnGotoScene = new Button();
            this.groupBox4 = new GroupBox();
            this.labelFt = new Label();
            this.cmbFadeTime = new ComboBox();
            this.btnSetFadeTime = new Button();
            this.labelFr = new Label();
            this.cmbFadeRate = new ComboBox();
            this.btnSetFadeRate = new Button();
            this.groupBox5 = new GroupBox();
            this.labelSt = new Label();
            this.cmbSelectSetting = new ComboBox();
            this.txtSettingValue = new TextBox();
            this.radioDirect = new RadioButton();
            this.radioActual = new RadioButton();
            this.btnSetting = new Button();
            this.groupBox2 = new GroupBox();
            this.labelAc = new Label();
            this.labelRe = new Label();
            this.labelS0 = new Label();
            this.labelS1 = new Label();
            this.labelS2 = new Label();
            this.labelS3 = new Label();
            this.labelS4 = new Label();
            this.labelS5 = new Label();
            this.labelS6 = new Label();
            this.labelS7 = new Label();
            this.labelS8 = new Label();
            this.labelS9 = new Label();
            this.labelS10 = new Label();
            this.labelS11 = new Label();
            this.labelS12 = new Label();
            this.labelS13 = new Label();
            this.labelS14 = new Label();
            this.labelS15 = new Label();
            this.textBoxSS0 = new TextBox();
            this.textBoxSS1 = new TextBox();
            this.textBoxSS2 = new TextBox();
            this.textBoxSS3 = new TextBox();
            this.textBoxSS4 = new TextBox();
            this.textBoxSS5 = new TextBox();
            this.textBoxSS6 = new TextBox();
            this.textBoxSS7 = new TextBox();
            this.textBoxSS8 = new TextBox();
            this.textBoxSS9 = new TextBox();
            this.textBoxSS10 = new TextBox();
            this.textBoxSS11 = new TextBox();
            this.textBoxSS12 = new TextBox();
            this.textBoxSS13 = new TextBox();
            this.textBoxSS14 = new TextBox();
            this.textBoxSS15 = new TextBox();
            this.trackBar0 = new TrackBar();
            this.trackBar1 = new TrackBar();
            this.trackBar2 = new TrackBar();
            this.trackBar3 = new TrackBar();
            this.trackBar4 = new TrackBar();
            this.trackBar5 = new TrackBar();
            this.trackBar6 = new TrackBar();
            this.trackBar7 = new TrackBar();
            this.trackBar8 = new TrackBar();
            this.trackBar9 = new TrackBar();
            this.trackBar10 = new TrackBar();
            this.trackBar11 = new TrackBar();
            this.trackBar12 = new TrackBar();
            this.trackBar13 = new TrackBar();
            this.trackBar14 = new TrackBar();
            this.trackBar15 = new TrackBar();
            this.checkBoxA0 = new CheckBox();
            this.checkBoxR0 = new CheckBox();
            this.checkBoxA1 = new CheckBox();
            this.checkBoxR1 = new CheckBox();
            this.checkBoxA2 = new CheckBox();
            this.checkBoxR2 = new CheckBox();
            this.checkBoxA3 = new CheckBox();
            this.checkBoxR3 = new CheckBox();
            this.checkBoxA4 = new CheckBox();
            this.checkBoxR4 = new CheckBox();
            this.checkBoxA5 = new CheckBox();
            this.checkBoxR5 = new CheckBox();
            this.checkBoxA6 = new CheckBox();
            this.checkBoxR6 = new CheckBox();
            this.checkBoxA7 = new CheckBox();
            this.checkBoxR7 = new CheckBox();
            this.checkBoxA8 = new CheckBox();
            this.checkBoxR8 = new CheckBox();
            this.checkBoxA9 = new CheckBox();
            this.checkBoxR9 = new CheckBox();
            this.checkBoxA10 = new CheckBox();
            this.checkBoxR10 = new CheckBox();
            this.checkBoxA11 = new CheckBox();
            this.checkBoxR11 = new CheckBox();
            this.checkBoxA12 = new CheckBox();
            this.checkBoxR12 = new CheckBox();
            this.checkBoxA13 = new CheckBox();
            this.checkBoxR13 = new CheckBox();
            this.checkBoxA14 = new CheckBox();
            this.checkBoxR14 = new CheckBox();
            this.checkBoxA15 = new CheckBox();
            this.checkBoxR15 = new CheckBox();
            this.btnSetScene = new Button();
            this.btnLoadScene = new Button();
            this.btnSaveScene = new Button();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar15)).BeginInit();
            this.SuspendLayout();

            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.commandToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.testToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1224, 24);
            this.menuStrip1.TabIndex = 0;

            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";

            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);

            this.commandToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.manualCommandToolStripMenuItem,
            this.codeToolStripMenuItem,
            this.toolStripSeparator1,
            this.randomAddressAllocationToolStripMenuItem,
            this.directAddressAllocationToolStripMenuItem});
            this.commandToolStripMenuItem.Name = "commandToolStripMenuItem";
            this.commandToolStripMenuItem.Text = "&Command";

            this.manualCommandToolStripMenuItem.Name = "manualCommandToolStripMenuItem";
            this.manualCommandToolStripMenuItem.Text = "&Manual Command";
            this.manualCommandToolStripMenuItem.Click += new System.EventHandler(this.manualCommandToolStripMenuItem_Click);

            this.codeToolStripMenuItem.Name = "codeToolStripMenuItem";
            this.codeToolStripMenuItem.Text = "&Binary Code";
            this.codeToolStripMenuItem.Click += new System.EventHandler(this.codeToolStripMenuItem_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";

            this.randomAddressAllocationToolStripMenuItem.Name = "randomAddressAllocationToolStripMenuItem";
            this.randomAddressAllocationToolStripMenuItem.Text = "&Random Address Allocation";
            this.randomAddressAllocationToolStripMenuItem.Click += new System.EventHandler(this.randomAddressAllocationToolStripMenuItem_Click);

            this.directAddressAllocationToolStripMenuItem.Name = "directAddressAllocationToolStripMenuItem";
            this.directAddressAllocationToolStripMenuItem.Text = "&Direct Address Allocation";
            this.directAddressAllocationToolStripMenuItem.Click += new System.EventHandler(this.directAddressAllocationToolStripMenuItem_Click);

            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.logToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";

            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Text = "&Log";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);

            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);

            this.settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.serialToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "&Settings";

            this.serialToolStripMenuItem.Name = "serialToolStripMenuItem";
            this.serialToolStripMenuItem.Text = "&Serial";
            this.serialToolStripMenuItem.Click += new System.EventHandler(this.serialToolStripMenuItem_Click);

            this.testToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.tDAPCSequenceToolStripMenuItem});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "&Test";
            this.testToolStripMenuItem.Visible = false;

            this.tDAPCSequenceToolStripMenuItem.Name = "tDAPCSequenceToolStripMenuItem";
            this.tDAPCSequenceToolStripMenuItem.Text = "&TDAPC Sequence";
            this.tDAPCSequenceToolStripMenuItem.Click += new System.EventHandler(this.tDAPCSequenceToolStripMenuItem_Click);

            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.versionToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";

            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Text = "&Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);

            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.addToGroupToolStripMenuItem,
            this.removeFromGroupToolStripMenuItem,
            this.queryToolStripMenuItem,
            this.changeShortAddressToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);

            this.addToGroupToolStripMenuItem.Name = "addToGroupToolStripMenuItem";
            this.addToGroupToolStripMenuItem.Text = "&Add to Group";
            this.addToGroupToolStripMenuItem.Click += new System.EventHandler(this.addToGroupToolStripMenuItem_Click);

            this.removeFromGroupToolStripMenuItem.Name = "removeFromGroupToolStripMenuItem";
            this.removeFromGroupToolStripMenuItem.Text = "&Remove from Group";
            this.removeFromGroupToolStripMenuItem.Click += new System.EventHandler(this.removeFromGroupToolStripMenuItem_Click);

            this.queryToolStripMenuItem.Name = "queryToolStripMenuItem";
            this.queryToolStripMenuItem.Text = "&Query";
            this.queryToolStripMenuItem.Click += new System.EventHandler(this.queryToolStripMenuItem_Click);

            this.changeShortAddressToolStripMenuItem.Name = "changeShortAddressToolStripMenuItem";
            this.changeShortAddressToolStripMenuItem.Text = "&Change Short Address";
            this.changeShortAddressToolStripMenuItem.Click += new System.EventHandler(this.changeShortAddressToolStripMenuItem_Click);

            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.queryToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);

            this.queryToolStripMenuItem1.Name = "queryToolStripMenuItem1";
            this.queryToolStripMenuItem1.Text = "&Query";
            this.queryToolStripMenuItem1.Click += new System.EventHandler(this.queryToolStripMenuItem1_Click);

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1224, 736);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 1;

            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeSelect += new TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.Enter += new System.EventHandler(this.treeView1_Enter);
            this.treeView1.Leave += new System.EventHandler(this.treeView1_Leave);

            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.listView1);
            this.splitContainer2.Size = new Size(1020, 736);
            this.splitContainer2.SplitterDistance = 400;
            this.splitContainer2.TabIndex = 0;

            this.listView1.ContextMenuStrip = this.contextMenuStrip2;
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;

            this.groupBox1.Controls.Add(this.btnOff);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.btnMax);
            this.groupBox1.Controls.Add(this.btnStepup);
            this.groupBox1.Controls.Add(this.btnStepdown);
            this.groupBox1.Controls.Add(this.btnMin);
            this.groupBox1.Controls.Add(this.txtDirectValue);
            this.groupBox1.Controls.Add(this.btnDirect);
            this.groupBox1.Controls.Add(this.cmbSelectScene);
            this.groupBox1.Controls.Add(this.btnGotoScene);
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(330, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Direct Control";

            this.btnOff.Enabled = false;
            this.btnOff.Location = new Point(10, 20);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new Size(74, 26);
            this.btnOff.TabIndex = 0;
            this.btnOff.Text = "Off";
            this.btnOff.Click += new System.EventHandler(this.btnDirectControl_Click);

            this.btnUp.Enabled = false;
            this.btnUp.Location = new Point(88, 20);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(74, 26);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "Up";
            this.btnUp.Click += new System.EventHandler(this.btnDirectControl_Click);

            this.btnDown.Enabled = false;
            this.btnDown.Location = new Point(166, 20);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(74, 26);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "Down";
            this.btnDown.Click += new System.EventHandler(this.btnDirectControl_Click);

            this.btnMax.Enabled = false;
            this.btnMax.Location = new Point(244, 20);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new Size(74, 26);
            this.btnMax.TabIndex = 3;
            this.btnMax.Text = "Max";
            this.btnMax.Click += new System.EventHandler(this.btnDirectControl_Click);

            this.btnStepup.Enabled = false;
            this.btnStepup.Location = new Point(10, 52);
            this.btnStepup.Name = "btnStepup";
            this.btnStepup.Size = new Size(74, 26);
            this.btnStepup.TabIndex = 4;
            this.btnStepup.Text = "Step up";
            this.btnStepup.Click += new System.EventHandler(this.btnDirectControl_Click);

            this.btnStepdown.Enabled = false;
            this.btnStepdown.Location = new Point(88, 52);
            this.btnStepdown.Name = "btnStepdown";
            this.btnStepdown.Size = new Size(74, 26);
            this.btnStepdown.TabIndex = 5;
            this.btnStepdown.Text = "Step down";
            this.btnStepdown.Click += new System.EventHandler(this.btnDirectControl_Click);

            this.btnMin.Enabled = false;
            this.btnMin.Location = new Point(244, 52);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(74, 26);
            this.btnMin.TabIndex = 6;
            this.btnMin.Text = "Min";
            this.btnMin.Click += new System.EventHandler(this.btnDirectControl_Click);

            this.txtDirectValue.MaxLength = 3;
            this.txtDirectValue.Enabled = false;
            this.txtDirectValue.Location = new Point(10, 88);
            this.txtDirectValue.Name = "txtDirectValue";
            this.txtDirectValue.Size = new Size(74, 23);
            this.txtDirectValue.TabIndex = 7;
            this.txtDirectValue.TextChanged += new System.EventHandler(this.txtDirectValue_TextChanged);

            this.btnDirect.Enabled = false;
            this.btnDirect.Location = new Point(88, 86);
            this.btnDirect.Name = "btnDirect";
            this.btnDirect.Size = new Size(74, 26);
            this.btnDirect.TabIndex = 8;
            this.btnDirect.Text = "Direct";
            this.btnDirect.Click += new System.EventHandler(this.btnDirect_Click);

            this.cmbSelectScene.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSelectScene.FormattingEnabled = true;
            this.cmbSelectScene.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cmbSelectScene.Enabled = false;
            this.cmbSelectScene.Location = new Point(10, 120);
            this.cmbSelectScene.Name = "cmbSelectScene";
            this.cmbSelectScene.Size = new Size(74, 23);
            this.cmbSelectScene.TabIndex = 9;

            this.btnGotoScene.Enabled = false;
            this.btnGotoScene.Location = new Point(88, 118);
            this.btnGotoScene.Name = "btnGotoScene";
            this.btnGotoScene.Size = new Size(100, 26);
            this.btnGotoScene.TabIndex = 10;
            this.btnGotoScene.Text = "Go to scene";
            this.btnGotoScene.Click += new System.EventHandler(this.btnGotoScene_Click);

            this.groupBox4.Controls.Add(this.labelFt);
            this.groupBox4.Controls.Add(this.cmbFadeTime);
            this.groupBox4.Controls.Add(this.btnSetFadeTime);
            this.groupBox4.Controls.Add(this.labelFr);
            this.groupBox4.Controls.Add(this.cmbFadeRate);
            this.groupBox4.Controls.Add(this.btnSetFadeRate);
            this.groupBox4.Location = new Point(6, 160);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(330, 88);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Fade";

            this.labelFt.Location = new Point(10, 24);
            this.labelFt.Name = "labelFt";
            this.labelFt.Size = new Size(70, 20);
            this.labelFt.TabIndex = 0;
            this.labelFt.Text = "Fade Time";

            this.cmbFadeTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFadeTime.FormattingEnabled = true;
            this.cmbFadeTime.Location = new Point(84, 20);
            this.cmbFadeTime.Name = "cmbFadeTime";
            this.cmbFadeTime.Size = new Size(150, 23);
            this.cmbFadeTime.TabIndex = 1;
            this.cmbFadeTime.SelectionChangeCommitted += new System.EventHandler(this.cmbFadeTime_SelectionChangeCommitted);

            this.btnSetFadeTime.Enabled = false;
            this.btnSetFadeTime.Location = new Point(244, 18);
            this.btnSetFadeTime.Name = "btnSetFadeTime";
            this.btnSetFadeTime.Size = new Size(74, 26);
            this.btnSetFadeTime.TabIndex = 2;
            this.btnSetFadeTime.Text = "Set";
            this.btnSetFadeTime.Click += new System.EventHandler(this.btnSetFadeTime_Click);

            this.labelFr.Location = new Point(10, 56);
            this.labelFr.Name = "labelFr";
            this.labelFr.Size = new Size(70, 20);
            this.labelFr.TabIndex = 3;
            this.labelFr.Text = "Fade Rate";

            this.cmbFadeRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFadeRate.FormattingEnabled = true;
            this.cmbFadeRate.Location = new Point(84, 52);
            this.cmbFadeRate.Name = "cmbFadeRate";
            this.cmbFadeRate.Size = new Size(150, 23);
            this.cmbFadeRate.TabIndex = 4;
            this.cmbFadeRate.SelectionChangeCommitted += new System.EventHandler(this.cmbFadeRate_SelectionChangeCommitted);

            this.btnSetFadeRate.Enabled = false;
            this.btnSetFadeRate.Location = new Point(244, 50);
            this.btnSetFadeRate.Name = "btnSetFadeRate";
            this.btnSetFadeRate.Size = new Size(74, 26);
            this.btnSetFadeRate.TabIndex = 5;
            this.btnSetFadeRate.Text = "Set";
            this.btnSetFadeRate.Click += new System.EventHandler(this.btnSetFadeRate_Click);

            this.groupBox5.Controls.Add(this.labelSt);
            this.groupBox5.Controls.Add(this.cmbSelectSetting);
            this.groupBox5.Controls.Add(this.txtSettingValue);
            this.groupBox5.Controls.Add(this.radioDirect);
            this.groupBox5.Controls.Add(this.radioActual);
            this.groupBox5.Controls.Add(this.btnSetting);
            this.groupBox5.Location = new Point(6, 252);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(330, 112);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Settings";

            this.labelSt.Location = new Point(10, 24);
            this.labelSt.Name = "labelSt";
            this.labelSt.Size = new Size(70, 20);
            this.labelSt.TabIndex = 0;
            this.labelSt.Text = "Setting";

            this.cmbSelectSetting.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSelectSetting.FormattingEnabled = true;
            this.cmbSelectSetting.Items.AddRange(new object[] {
            "Max Level",
            "Min Level",
            "System Failure Level",
            "Power On Level"});
            this.cmbSelectSetting.Location = new Point(84, 20);
            this.cmbSelectSetting.Name = "cmbSelectSetting";
            this.cmbSelectSetting.Size = new Size(150, 23);
            this.cmbSelectSetting.TabIndex = 1;
            this.cmbSelectSetting.SelectionChangeCommitted += new System.EventHandler(this.cmbSelectSetting_SelectionChangeCommitted);

            this.txtSettingValue.MaxLength = 3;
            this.txtSettingValue.Location = new Point(84, 50);
            this.txtSettingValue.Name = "txtSettingValue";
            this.txtSettingValue.Size = new Size(74, 23);
            this.txtSettingValue.TabIndex = 2;
            this.txtSettingValue.TextChanged += new System.EventHandler(this.txtSettingValue_TextChanged);

            this.radioDirect.Checked = true;
            this.radioDirect.TabStop = true;
            this.radioDirect.Location = new Point(84, 80);
            this.radioDirect.Name = "radioDirect";
            this.radioDirect.Size = new Size(70, 22);
            this.radioDirect.TabIndex = 3;
            this.radioDirect.Text = "Value";

            this.radioActual.TabStop = true;
            this.radioActual.Location = new Point(160, 80);
            this.radioActual.Name = "radioActual";
            this.radioActual.Size = new Size(70, 22);
            this.radioActual.TabIndex = 4;
            this.radioActual.Text = "Actual";

            this.btnSetting.Enabled = false;
            this.btnSetting.Location = new Point(244, 48);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new Size(74, 26);
            this.btnSetting.TabIndex = 5;
            this.btnSetting.Text = "Set";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);

            this.groupBox2.Controls.Add(this.labelAc);
            this.groupBox2.Controls.Add(this.labelRe);
            this.groupBox2.Controls.Add(this.labelS0);
            this.groupBox2.Controls.Add(this.labelS1);
            this.groupBox2.Controls.Add(this.labelS2);
            this.groupBox2.Controls.Add(this.labelS3);
            this.groupBox2.Controls.Add(this.labelS4);
            this.groupBox2.Controls.Add(this.labelS5);
            this.groupBox2.Controls.Add(this.labelS6);
            this.groupBox2.Controls.Add(this.labelS7);
            this.groupBox2.Controls.Add(this.labelS8);
            this.groupBox2.Controls.Add(this.labelS9);
            this.groupBox2.Controls.Add(this.labelS10);
            this.groupBox2.Controls.Add(this.labelS11);
            this.groupBox2.Controls.Add(this.labelS12);
            this.groupBox2.Controls.Add(this.labelS13);
            this.groupBox2.Controls.Add(this.labelS14);
            this.groupBox2.Controls.Add(this.labelS15);
            this.groupBox2.Controls.Add(this.textBoxSS0);
            this.groupBox2.Controls.Add(this.textBoxSS1);
            this.groupBox2.Controls.Add(this.textBoxSS2);
            this.groupBox2.Controls.Add(this.textBoxSS3);
            this.groupBox2.Controls.Add(this.textBoxSS4);
            this.groupBox2.Controls.Add(this.textBoxSS5);
            this.groupBox2.Controls.Add(this.textBoxSS6);
            this.groupBox2.Controls.Add(this.textBoxSS7);
            this.groupBox2.Controls.Add(this.textBoxSS8);
            this.groupBox2.Controls.Add(this.textBoxSS9);
            this.groupBox2.Controls.Add(this.textBoxSS10);
            this.groupBox2.Controls.Add(this.textBoxSS11);
            this.groupBox2.Controls.Add(this.textBoxSS12);
            this.groupBox2.Controls.Add(this.textBoxSS13);
            this.groupBox2.Controls.Add(this.textBoxSS14);
            this.groupBox2.Controls.Add(this.textBoxSS15);
            this.groupBox2.Controls.Add(this.trackBar0);
            this.groupBox2.Controls.Add(this.trackBar1);
            this.groupBox2.Controls.Add(this.trackBar2);
            this.groupBox2.Controls.Add(this.trackBar3);
            this.groupBox2.Controls.Add(this.trackBar4);
            this.groupBox2.Controls.Add(this.trackBar5);
            this.groupBox2.Controls.Add(this.trackBar6);
            this.groupBox2.Controls.Add(this.trackBar7);
            this.groupBox2.Controls.Add(this.trackBar8);
            this.groupBox2.Controls.Add(this.trackBar9);
            this.groupBox2.Controls.Add(this.trackBar10);
            this.groupBox2.Controls.Add(this.trackBar11);
            this.groupBox2.Controls.Add(this.trackBar12);
            this.groupBox2.Controls.Add(this.trackBar13);
            this.groupBox2.Controls.Add(this.trackBar14);
            this.groupBox2.Controls.Add(this.trackBar15);
            this.groupBox2.Controls.Add(this.checkBoxA0);
            this.groupBox2.Controls.Add(this.checkBoxR0);
            this.groupBox2.Controls.Add(this.checkBoxA1);
            this.groupBox2.Controls.Add(this.checkBoxR1);
            this.groupBox2.Controls.Add(this.checkBoxA2);
            this.groupBox2.Controls.Add(this.checkBoxR2);
            this.groupBox2.Controls.Add(this.checkBoxA3);
            this.groupBox2.Controls.Add(this.checkBoxR3);
            this.groupBox2.Controls.Add(this.checkBoxA4);
            this.groupBox2.Controls.Add(this.checkBoxR4);
            this.groupBox2.Controls.Add(this.checkBoxA5);
            this.groupBox2.Controls.Add(this.checkBoxR5);
            this.groupBox2.Controls.Add(this.checkBoxA6);
            this.groupBox2.Controls.Add(this.checkBoxR6);
            this.groupBox2.Controls.Add(this.checkBoxA7);
            this.groupBox2.Controls.Add(this.checkBoxR7);
            this.groupBox2.Controls.Add(this.checkBoxA8);
            this.groupBox2.Controls.Add(this.checkBoxR8);
            this.groupBox2.Controls.Add(this.checkBoxA9);
            this.groupBox2.Controls.Add(this.checkBoxR9);
            this.groupBox2.Controls.Add(this.checkBoxA10);
            this.groupBox2.Controls.Add(this.checkBoxR10);
            this.groupBox2.Controls.Add(this.checkBoxA11);
            this.groupBox2.Controls.Add(this.checkBoxR11);
            this.groupBox2.Controls.Add(this.checkBoxA12);
            this.groupBox2.Controls.Add(this.checkBoxR12);
            this.groupBox2.Controls.Add(this.checkBoxA13);
            this.groupBox2.Controls.Add(this.checkBoxR13);
            this.groupBox2.Controls.Add(this.checkBoxA14);
            this.groupBox2.Controls.Add(this.checkBoxR14);
            this.groupBox2.Controls.Add(this.checkBoxA15);
            this.groupBox2.Controls.Add(this.checkBoxR15);
            this.groupBox2.Controls.Add(this.btnSetScene);
            this.groupBox2.Controls.Add(this.btnLoadScene);
            this.groupBox2.Controls.Add(this.btnSaveScene);
            this.groupBox2.Location = new Point(342, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(660, 360);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Scene";

            this.labelAc.Location = new Point(10, 272);
            this.labelAc.Name = "labelAc";
            this.labelAc.Size = new Size(20, 20);
            this.labelAc.TabIndex = 0;
            this.labelAc.Text = "A";

            this.labelRe.Location = new Point(10, 296);
            this.labelRe.Name = "labelRe";
            this.labelRe.Size = new Size(20, 20);
            this.labelRe.TabIndex = 1;
            this.labelRe.Text = "R";

            this.labelS0.Location = new Point(38, 20);
            this.labelS0.Name = "labelS0";
            this.labelS0.Size = new Size(32, 16);
            this.labelS0.TabIndex = 2;
            this.labelS0.Text = "S0";

            this.labelS1.Location = new Point(76, 20);
            this.labelS1.Name = "labelS1";
            this.labelS1.Size = new Size(32, 16);
            this.labelS1.TabIndex = 3;
            this.labelS1.Text = "S1";

            this.labelS2.Location = new Point(114, 20);
            this.labelS2.Name = "labelS2";
            this.labelS2.Size = new Size(32, 16);
            this.labelS2.TabIndex = 4;
            this.labelS2.Text = "S2";

            this.labelS3.Location = new Point(152, 20);
            this.labelS3.Name = "labelS3";
            this.labelS3.Size = new Size(32, 16);
            this.labelS3.TabIndex = 5;
            this.labelS3.Text = "S3";

            this.labelS4.Location = new Point(190, 20);
            this.labelS4.Name = "labelS4";
            this.labelS4.Size = new Size(32, 16);
            this.labelS4.TabIndex = 6;
            this.labelS4.Text = "S4";

            this.labelS5.Location = new Point(228, 20);
            this.labelS5.Name = "labelS5";
            this.labelS5.Size = new Size(32, 16);
            this.labelS5.TabIndex = 7;
            this.labelS5.Text = "S5";

            this.labelS6.Location = new Point(266, 20);
            this.labelS6.Name = "labelS6";
            this.labelS6.Size = new Size(32, 16);
            this.labelS6.TabIndex = 8;
            this.labelS6.Text = "S6";

            this.labelS7.Location = new Point(304, 20);
            this.labelS7.Name = "labelS7";
            this.labelS7.Size = new Size(32, 16);
            this.labelS7.TabIndex = 9;
            this.labelS7.Text = "S7";

            this.labelS8.Location = new Point(342, 20);
            this.labelS8.Name = "labelS8";
            this.labelS8.Size = new Size(32, 16);
            this.labelS8.TabIndex = 10;
            this.labelS8.Text = "S8";

            this.labelS9.Location = new Point(380, 20);
            this.labelS9.Name = "labelS9";
            this.labelS9.Size = new Size(32, 16);
            this.labelS9.TabIndex = 11;
            this.labelS9.Text = "S9";

            this.labelS10.Location = new Point(418, 20);
            this.labelS10.Name = "labelS10";
            this.labelS10.Size = new Size(32, 16);
            this.labelS10.TabIndex = 12;
            this.labelS10.Text = "S10";

            this.labelS11.Location = new Point(456, 20);
            this.labelS11.Name = "labelS11";
            this.labelS11.Size = new Size(32, 16);
            this.labelS11.TabIndex = 13;
            this.labelS11.Text = "S11";

            this.labelS12.Location = new Point(494, 20);
            this.labelS12.Name = "labelS12";
            this.labelS12.Size = new Size(32, 16);
            this.labelS12.TabIndex = 14;
            this.labelS12.Text = "S12";

            this.labelS13.Location = new Point(532, 20);
            this.labelS13.Name = "labelS13";
            this.labelS13.Size = new Size(32, 16);
            this.labelS13.TabIndex = 15;
            this.labelS13.Text = "S13";

            this.labelS14.Location = new Point(570, 20);
            this.labelS14.Name = "labelS14";
            this.labelS14.Size = new Size(32, 16);
            this.labelS14.TabIndex = 16;
            this.labelS14.Text = "S14";

            this.labelS15.Location = new Point(608, 20);
            this.labelS15.Name = "labelS15";
            this.labelS15.Size = new Size(32, 16);
            this.labelS15.TabIndex = 17;
            this.labelS15.Text = "S15";

            this.textBoxSS0.MaxLength = 3;
            this.textBoxSS0.Enabled = false;
            this.textBoxSS0.Location = new Point(34, 38);
            this.textBoxSS0.Name = "textBoxSS0";
            this.textBoxSS0.Size = new Size(34, 23);
            this.textBoxSS0.TabIndex = 18;

            this.textBoxSS1.MaxLength = 3;
            this.textBoxSS1.Enabled = false;
            this.textBoxSS1.Location = new Point(72, 38);
            this.textBoxSS1.Name = "textBoxSS1";
            this.textBoxSS1.Size = new Size(34, 23);
            this.textBoxSS1.TabIndex = 19;

            this.textBoxSS2.MaxLength = 3;
            this.textBoxSS2.Enabled = false;
            this.textBoxSS2.Location = new Point(110, 38);
            this.textBoxSS2.Name = "textBoxSS2";
            this.textBoxSS2.Size = new Size(34, 23);
            this.textBoxSS2.TabIndex = 20;

            this.textBoxSS3.MaxLength = 3;
            this.textBoxSS3.Enabled = false;
            this.textBoxSS3.Location = new Point(148, 38);
            this.textBoxSS3.Name = "textBoxSS3";
            this.textBoxSS3.Size = new Size(34, 23);
            this.textBoxSS3.TabIndex = 21;

            this.textBoxSS4.MaxLength = 3;
            this.textBoxSS4.Enabled = false;
            this.textBoxSS4.Location = new Point(186, 38);
            this.textBoxSS4.Name = "textBoxSS4";
            this.textBoxSS4.Size = new Size(34, 23);
            this.textBoxSS4.TabIndex = 22;

            this.textBoxSS5.MaxLength = 3;
            this.textBoxSS5.Enabled = false;
            this.textBoxSS5.Location = new Point(224, 38);
            this.textBoxSS5.Name = "textBoxSS5";
            this.textBoxSS5.Size = new Size(34, 23);
            this.textBoxSS5.TabIndex = 23;

            this.textBoxSS6.MaxLength = 3;
            this.textBoxSS6.Enabled = false;
            this.textBoxSS6.Location = new Point(262, 38);
            this.textBoxSS6.Name = "textBoxSS6";
            this.textBoxSS6.Size = new Size(34, 23);
            this.textBoxSS6.TabIndex = 24;

            this.textBoxSS7.MaxLength = 3;
            this.textBoxSS7.Enabled = false;
            this.textBoxSS7.Location = new Point(300, 38);
            this.textBoxSS7.Name = "textBoxSS7";
            this.textBoxSS7.Size = new Size(34, 23);
            this.textBoxSS7.TabIndex = 25;

            this.textBoxSS8.MaxLength = 3;
            this.textBoxSS8.Enabled = false;
            this.textBoxSS8.Location = new Point(338, 38);
            this.textBoxSS8.Name = "textBoxSS8";
            this.textBoxSS8.Size = new Size(34, 23);
            this.textBoxSS8.TabIndex = 26;

            this.textBoxSS9.MaxLength = 3;
            this.textBoxSS9.Enabled = false;
            this.textBoxSS9.Location = new Point(376, 38);
            this.textBoxSS9.Name = "textBoxSS9";
            this.textBoxSS9.Size = new Size(34, 23);
            this.textBoxSS9.TabIndex = 27;

            this.textBoxSS10.MaxLength = 3;
            this.textBoxSS10.Enabled = false;
            this.textBoxSS10.Location = new Point(414, 38);
            this.textBoxSS10.Name = "textBoxSS10";
            this.textBoxSS10.Size = new Size(34, 23);
            this.textBoxSS10.TabIndex = 28;

            this.textBoxSS11.MaxLength = 3;
            this.textBoxSS11.Enabled = false;
            this.textBoxSS11.Location = new Point(452, 38);
            this.textBoxSS11.Name = "textBoxSS11";
            this.textBoxSS11.Size = new Size(34, 23);
            this.textBoxSS11.TabIndex = 29;

            this.textBoxSS12.MaxLength = 3;
            this.textBoxSS12.Enabled = false;
            this.textBoxSS12.Location = new Point(490, 38);
            this.textBoxSS12.Name = "textBoxSS12";
            this.textBoxSS12.Size = new Size(34, 23);
            this.textBoxSS12.TabIndex = 30;

            this.textBoxSS13.MaxLength = 3;
            this.textBoxSS13.Enabled = false;
            this.textBoxSS13.Location = new Point(528, 38);
            this.textBoxSS13.Name = "textBoxSS13";
            this.textBoxSS13.Size = new Size(34, 23);
            this.textBoxSS13.TabIndex = 31;

            this.textBoxSS14.MaxLength = 3;
            this.textBoxSS14.Enabled = false;
            this.textBoxSS14.Location = new Point(566, 38);
            this.textBoxSS14.Name = "textBoxSS14";
            this.textBoxSS14.Size = new Size(34, 23);
            this.textBoxSS14.TabIndex = 32;

            this.textBoxSS15.MaxLength = 3;
            this.textBoxSS15.Enabled = false;
            this.textBoxSS15.Location = new Point(604, 38);
            this.textBoxSS15.Name = "textBoxSS15";
            this.textBoxSS15.Size = new Size(34, 23);
            this.textBoxSS15.TabIndex = 33;

            this.trackBar0.Maximum = 254;
            this.trackBar0.Orientation = Orientation.Vertical;
            this.trackBar0.TickFrequency = 32;
            this.trackBar0.Enabled = false;
            this.trackBar0.Location = new Point(34, 64);
            this.trackBar0.Name = "trackBar0";
            this.trackBar0.Size = new Size(34, 200);
            this.trackBar0.TabIndex = 34;
            this.trackBar0.Scroll += new System.EventHandler(this.trackBar0_Scroll);

            this.trackBar1.Maximum = 254;
            this.trackBar1.Orientation = Orientation.Vertical;
            this.trackBar1.TickFrequency = 32;
            this.trackBar1.Enabled = false;
            this.trackBar1.Location = new Point(72, 64);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new Size(34, 200);
            this.trackBar1.TabIndex = 35;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);

            this.trackBar2.Maximum = 254;
            this.trackBar2.Orientation = Orientation.Vertical;
            this.trackBar2.TickFrequency = 32;
            this.trackBar2.Enabled = false;
            this.trackBar2.Location = new Point(110, 64);
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new Size(34, 200);
            this.trackBar2.TabIndex = 36;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);

            this.trackBar3.Maximum = 254;
            this.trackBar3.Orientation = Orientation.Vertical;
            this.trackBar3.TickFrequency = 32;
            this.trackBar3.Enabled = false;
            this.trackBar3.Location = new Point(148, 64);
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new Size(34, 200);
            this.trackBar3.TabIndex = 37;
            this.trackBar3.Scroll += new System.EventHandler(this.trackBar3_Scroll);

            this.trackBar4.Maximum = 254;
            this.trackBar4.Orientation = Orientation.Vertical;
            this.trackBar4.TickFrequency = 32;
            this.trackBar4.Enabled = false;
            this.trackBar4.Location = new Point(186, 64);
            this.trackBar4.Name = "trackBar4";
            this.trackBar4.Size = new Size(34, 200);
            this.trackBar4.TabIndex = 38;
            this.trackBar4.Scroll += new System.EventHandler(this.trackBar4_Scroll);

            this.trackBar5.Maximum = 254;
            this.trackBar5.Orientation = Orientation.Vertical;
            this.trackBar5.TickFrequency = 32;
            this.trackBar5.Enabled = false;
            this.trackBar5.Location = new Point(224, 64);
            this.trackBar5.Name = "trackBar5";
            this.trackBar5.Size = new Size(34, 200);
            this.trackBar5.TabIndex = 39;
            this.trackBar5.Scroll += new System.EventHandler(this.trackBar5_Scroll);

            this.trackBar6.Maximum = 254;
            this.trackBar6.Orientation = Orientation.Vertical;
            this.trackBar6.TickFrequency = 32;
            this.trackBar6.Enabled = false;
            this.trackBar6.Location = new Point(262, 64);
            this.trackBar6.Name = "trackBar6";
            this.trackBar6.Size = new Size(34, 200);
            this.trackBar6.TabIndex = 40;
            this.trackBar6.Scroll += new System.EventHandler(this.trackBar6_Scroll);

            this.trackBar7.Maximum = 254;
            this.trackBar7.Orientation = Orientation.Vertical;
            this.trackBar7.TickFrequency = 32;
            this.trackBar7.Enabled = false;
            this.trackBar7.Location = new Point(300, 64);
            this.trackBar7.Name = "trackBar7";
            this.trackBar7.Size = new Size(34, 200);
            this.trackBar7.TabIndex = 41;
            this.trackBar7.Scroll += new System.EventHandler(this.trackBar7_Scroll);

            this.trackBar8.Maximum = 254;
            this.trackBar8.Orientation = Orientation.Vertical;
            this.trackBar8.TickFrequency = 32;
            this.trackBar8.Enabled = false;
            this.trackBar8.Location = new Point(338, 64);
            this.trackBar8.Name = "trackBar8";
            this.trackBar8.Size = new Size(34, 200);
            this.trackBar8.TabIndex = 42;
            this.trackBar8.Scroll += new System.EventHandler(this.trackBar8_Scroll);

            this.trackBar9.Maximum = 254;
            this.trackBar9.Orientation = Orientation.Vertical;
            this.trackBar9.TickFrequency = 32;
            this.trackBar9.Enabled = false;
            this.trackBar9.Location = new Point(376, 64);
            this.trackBar9.Name = "trackBar9";
            this.trackBar9.Size = new Size(34, 200);
            this.trackBar9.TabIndex = 43;
            this.trackBar9.Scroll += new System.EventHandler(this.trackBar9_Scroll);

            this.trackBar10.Maximum = 254;
            this.trackBar10.Orientation = Orientation.Vertical;
            this.trackBar10.TickFrequency = 32;
            this.trackBar10.Enabled = false;
            this.trackBar10.Location = new Point(414, 64);
            this.trackBar10.Name = "trackBar10";
            this.trackBar10.Size = new Size(34, 200);
            this.trackBar10.TabIndex = 44;
            this.trackBar10.Scroll += new System.EventHandler(this.trackBar10_Scroll);

            this.trackBar11.Maximum = 254;
            this.trackBar11.Orientation = Orientation.Vertical;
            this.trackBar11.TickFrequency = 32;
            this.trackBar11.Enabled = false;
            this.trackBar11.Location = new Point(452, 64);
            this.trackBar11.Name = "trackBar11";
            this.trackBar11.Size = new Size(34, 200);
            this.trackBar11.TabIndex = 45;
            this.trackBar11.Scroll += new System.EventHandler(this.trackBar11_Scroll);

            this.trackBar12.Maximum = 254;
            this.trackBar12.Orientation = Orientation.Vertical;
            this.trackBar12.TickFrequency = 32;
            this.trackBar12.Enabled = false;
            this.trackBar12.Location = new Point(490, 64);
            this.trackBar12.Name = "trackBar12";
            this.trackBar12.Size = new Size(34, 200);
            this.trackBar12.TabIndex = 46;
            this.trackBar12.Scroll += new System.EventHandler(this.trackBar12_Scroll);

            this.trackBar13.Maximum = 254;
            this.trackBar13.Orientation = Orientation.Vertical;
            this.trackBar13.TickFrequency = 32;
            this.trackBar13.Enabled = false;
            this.trackBar13.Location = new Point(528, 64);
            this.trackBar13.Name = "trackBar13";
            this.trackBar13.Size = new Size(34, 200);
            this.trackBar13.TabIndex = 47;
            this.trackBar13.Scroll += new System.EventHandler(this.trackBar13_Scroll);

            this.trackBar14.Maximum = 254;
            this.trackBar14.Orientation = Orientation.Vertical;
            this.trackBar14.TickFrequency = 32;
            this.trackBar14.Enabled = false;
            this.trackBar14.Location = new Point(566, 64);
            this.trackBar14.Name = "trackBar14";
            this.trackBar14.Size = new Size(34, 200);
            this.trackBar14.TabIndex = 48;
            this.trackBar14.Scroll += new System.EventHandler(this.trackBar14_Scroll);

            this.trackBar15.Maximum = 254;
            this.trackBar15.Orientation = Orientation.Vertical;
            this.trackBar15.TickFrequency = 32;
            this.trackBar15.Enabled = false;
            this.trackBar15.Location = new Point(604, 64);
            this.trackBar15.Name = "trackBar15";
            this.trackBar15.Size = new Size(34, 200);
            this.trackBar15.TabIndex = 49;
            this.trackBar15.Scroll += new System.EventHandler(this.trackBar15_Scroll);

            this.checkBoxA0.Enabled = false;
            this.checkBoxA0.Location = new Point(44, 270);
            this.checkBoxA0.Name = "checkBoxA0";
            this.checkBoxA0.Size = new Size(18, 20);
            this.checkBoxA0.TabIndex = 50;
            this.checkBoxA0.Click += new System.EventHandler(this.checkBoxA0_Click);

            this.checkBoxR0.Enabled = false;
            this.checkBoxR0.Location = new Point(44, 294);
            this.checkBoxR0.Name = "checkBoxR0";
            this.checkBoxR0.Size = new Size(18, 20);
            this.checkBoxR0.TabIndex = 51;
            this.checkBoxR0.Click += new System.EventHandler(this.checkBoxR0_Click);

            this.checkBoxA1.Enabled = false;
            this.checkBoxA1.Location = new Point(82, 270);
            this.checkBoxA1.Name = "checkBoxA1";
            this.checkBoxA1.Size = new Size(18, 20);
            this.checkBoxA1.TabIndex = 52;
            this.checkBoxA1.Click += new System.EventHandler(this.checkBoxA1_Click);

            this.checkBoxR1.Enabled = false;
            this.checkBoxR1.Location = new Point(82, 294);
            this.checkBoxR1.Name = "checkBoxR1";
            this.checkBoxR1.Size = new Size(18, 20);
            this.checkBoxR1.TabIndex = 53;
            this.checkBoxR1.Click += new System.EventHandler(this.checkBoxR1_Click);

            this.checkBoxA2.Enabled = false;
            this.checkBoxA2.Location = new Point(120, 270);
            this.checkBoxA2.Name = "checkBoxA2";
            this.checkBoxA2.Size = new Size(18, 20);
            this.checkBoxA2.TabIndex = 54;
            this.checkBoxA2.Click += new System.EventHandler(this.checkBoxA2_Click);

            this.checkBoxR2.Enabled = false;
            this.checkBoxR2.Location = new Point(120, 294);
            this.checkBoxR2.Name = "checkBoxR2";
            this.checkBoxR2.Size = new Size(18, 20);
            this.checkBoxR2.TabIndex = 55;
            this.checkBoxR2.Click += new System.EventHandler(this.checkBoxR2_Click);

            this.checkBoxA3.Enabled = false;
            this.checkBoxA3.Location = new Point(158, 270);
            this.checkBoxA3.Name = "checkBoxA3";
            this.checkBoxA3.Size = new Size(18, 20);
            this.checkBoxA3.TabIndex = 56;
            this.checkBoxA3.Click += new System.EventHandler(this.checkBoxA3_Click);

            this.checkBoxR3.Enabled = false;
            this.checkBoxR3.Location = new Point(158, 294);
            this.checkBoxR3.Name = "checkBoxR3";
            this.checkBoxR3.Size = new Size(18, 20);
            this.checkBoxR3.TabIndex = 57;
            this.checkBoxR3.Click += new System.EventHandler(this.checkBoxR3_Click);

            this.checkBoxA4.Enabled = false;
            this.checkBoxA4.Location = new Point(196, 270);
            this.checkBoxA4.Name = "checkBoxA4";
            this.checkBoxA4.Size = new Size(18, 20);
            this.checkBoxA4.TabIndex = 58;
            this.checkBoxA4.Click += new System.EventHandler(this.checkBoxA4_Click);

            this.checkBoxR4.Enabled = false;
            this.checkBoxR4.Location = new Point(196, 294);
            this.checkBoxR4.Name = "checkBoxR4";
            this.checkBoxR4.Size = new Size(18, 20);
            this.checkBoxR4.TabIndex = 59;
            this.checkBoxR4.Click += new System.EventHandler(this.checkBoxR4_Click);

            this.checkBoxA5.Enabled = false;
            this.checkBoxA5.Location = new Point(234, 270);
            this.checkBoxA5.Name = "checkBoxA5";
            this.checkBoxA5.Size = new Size(18, 20);
            this.checkBoxA5.TabIndex = 60;
            this.checkBoxA5.Click += new System.EventHandler(this.checkBoxA5_Click);

            this.checkBoxR5.Enabled = false;
            this.checkBoxR5.Location = new Point(234, 294);
            this.checkBoxR5.Name = "checkBoxR5";
            this.checkBoxR5.Size = new Size(18, 20);
            this.checkBoxR5.TabIndex = 61;
            this.checkBoxR5.Click += new System.EventHandler(this.checkBoxR5_Click);

            this.checkBoxA6.Enabled = false;
            this.checkBoxA6.Location = new Point(272, 270);
            this.checkBoxA6.Name = "checkBoxA6";
            this.checkBoxA6.Size = new Size(18, 20);
            this.checkBoxA6.TabIndex = 62;
            this.checkBoxA6.Click += new System.EventHandler(this.checkBoxA6_Click);

            this.checkBoxR6.Enabled = false;
            this.checkBoxR6.Location = new Point(272, 294);
            this.checkBoxR6.Name = "checkBoxR6";
            this.checkBoxR6.Size = new Size(18, 20);
            this.checkBoxR6.TabIndex = 63;
            this.checkBoxR6.Click += new System.EventHandler(this.checkBoxR6_Click);

            this.checkBoxA7.Enabled = false;
            this.checkBoxA7.Location = new Point(310, 270);
            this.checkBoxA7.Name = "checkBoxA7";
            this.checkBoxA7.Size = new Size(18, 20);
            this.checkBoxA7.TabIndex = 64;
            this.checkBoxA7.Click += new System.EventHandler(this.checkBoxA7_Click);

            this.checkBoxR7.Enabled = false;
            this.checkBoxR7.Location = new Point(310, 294);
            this.checkBoxR7.Name = "checkBoxR7";
            this.checkBoxR7.Size = new Size(18, 20);
            this.checkBoxR7.TabIndex = 65;
            this.checkBoxR7.Click += new System.EventHandler(this.checkBoxR7_Click);

            this.checkBoxA8.Enabled = false;
            this.checkBoxA8.Location = new Point(348, 270);
            this.checkBoxA8.Name = "checkBoxA8";
            this.checkBoxA8.Size = new Size(18, 20);
            this.checkBoxA8.TabIndex = 66;
            this.checkBoxA8.Click += new System.EventHandler(this.checkBoxA8_Click);

            this.checkBoxR8.Enabled = false;
            this.checkBoxR8.Location = new Point(348, 294);
            this.checkBoxR8.Name = "checkBoxR8";
            this.checkBoxR8.Size = new Size(18, 20);
            this.checkBoxR8.TabIndex = 67;
            this.checkBoxR8.Click += new System.EventHandler(this.checkBoxR8_Click);

            this.checkBoxA9.Enabled = false;
            this.checkBoxA9.Location = new Point(386, 270);
            this.checkBoxA9.Name = "checkBoxA9";
            this.checkBoxA9.Size = new Size(18, 20);
            this.checkBoxA9.TabIndex = 68;
            this.checkBoxA9.Click += new System.EventHandler(this.checkBoxA9_Click);

            this.checkBoxR9.Enabled = false;
            this.checkBoxR9.Location = new Point(386, 294);
            this.checkBoxR9.Name = "checkBoxR9";
            this.checkBoxR9.Size = new Size(18, 20);
            this.checkBoxR9.TabIndex = 69;
            this.checkBoxR9.Click += new System.EventHandler(this.checkBoxR9_Click);

            this.checkBoxA10.Enabled = false;
            this.checkBoxA10.Location = new Point(424, 270);
            this.checkBoxA10.Name = "checkBoxA10";
            this.checkBoxA10.Size = new Size(18, 20);
            this.checkBoxA10.TabIndex = 70;
            this.checkBoxA10.Click += new System.EventHandler(this.checkBoxA10_Click);

            this.checkBoxR10.Enabled = false;
            this.checkBoxR10.Location = new Point(424, 294);
            this.checkBoxR10.Name = "checkBoxR10";
            this.checkBoxR10.Size = new Size(18, 20);
            this.checkBoxR10.TabIndex = 71;
            this.checkBoxR10.Click += new System.EventHandler(this.checkBoxR10_Click);

            this.checkBoxA11.Enabled = false;
            this.checkBoxA11.Location = new Point(462, 270);
            this.checkBoxA11.Name = "checkBoxA11";
            this.checkBoxA11.Size = new Size(18, 20);
            this.checkBoxA11.TabIndex = 72;
            this.checkBoxA11.Click += new System.EventHandler(this.checkBoxA11_Click);

            this.checkBoxR11.Enabled = false;
            this.checkBoxR11.Location = new Point(462, 294);
            this.checkBoxR11.Name = "checkBoxR11";
            this.checkBoxR11.Size = new Size(18, 20);
            this.checkBoxR11.TabIndex = 73;
            this.checkBoxR11.Click += new System.EventHandler(this.checkBoxR11_Click);

            this.checkBoxA12.Enabled = false;
            this.checkBoxA12.Location = new Point(500, 270);
            this.checkBoxA12.Name = "checkBoxA12";
            this.checkBoxA12.Size = new Size(18, 20);
            this.checkBoxA12.TabIndex = 74;
            this.checkBoxA12.Click += new System.EventHandler(this.checkBoxA12_Click);

            this.checkBoxR12.Enabled = false;
            this.checkBoxR12.Location = new Point(500, 294);
            this.checkBoxR12.Name = "checkBoxR12";
            this.checkBoxR12.Size = new Size(18, 20);
            this.checkBoxR12.TabIndex = 75;
            this.checkBoxR12.Click += new System.EventHandler(this.checkBoxR12_Click);

            this.checkBoxA13.Enabled = false;
            this.checkBoxA13.Location = new Point(538, 270);
            this.checkBoxA13.Name = "checkBoxA13";
            this.checkBoxA13.Size = new Size(18, 20);
            this.checkBoxA13.TabIndex = 76;
            this.checkBoxA13.Click += new System.EventHandler(this.checkBoxA13_Click);

            this.checkBoxR13.Enabled = false;
            this.checkBoxR13.Location = new Point(538, 294);
            this.checkBoxR13.Name = "checkBoxR13";
            this.checkBoxR13.Size = new Size(18, 20);
            this.checkBoxR13.TabIndex = 77;
            this.checkBoxR13.Click += new System.EventHandler(this.checkBoxR13_Click);

            this.checkBoxA14.Enabled = false;
            this.checkBoxA14.Location = new Point(576, 270);
            this.checkBoxA14.Name = "checkBoxA14";
            this.checkBoxA14.Size = new Size(18, 20);
            this.checkBoxA14.TabIndex = 78;
            this.checkBoxA14.Click += new System.EventHandler(this.checkBoxA14_Click);

            this.checkBoxR14.Enabled = false;
            this.checkBoxR14.Location = new Point(576, 294);
            this.checkBoxR14.Name = "checkBoxR14";
            this.checkBoxR14.Size = new Size(18, 20);
            this.checkBoxR14.TabIndex = 79;
            this.checkBoxR14.Click += new System.EventHandler(this.checkBoxR14_Click);

            this.checkBoxA15.Enabled = false;
            this.checkBoxA15.Location = new Point(614, 270);
            this.checkBoxA15.Name = "checkBoxA15";
            this.checkBoxA15.Size = new Size(18, 20);
            this.checkBoxA15.TabIndex = 80;
            this.checkBoxA15.Click += new System.EventHandler(this.checkBoxA15_Click);

            this.checkBoxR15.Enabled = false;
            this.checkBoxR15.Location = new Point(614, 294);
            this.checkBoxR15.Name = "checkBoxR15";
            this.checkBoxR15.Size = new Size(18, 20);
            this.checkBoxR15.TabIndex = 81;
            this.checkBoxR15.Click += new System.EventHandler(this.checkBoxR15_Click);

            this.btnSetScene.Enabled = false;
            this.btnSetScene.Location = new Point(34, 322);
            this.btnSetScene.Name = "btnSetScene";
            this.btnSetScene.Size = new Size(74, 26);
            this.btnSetScene.TabIndex = 82;
            this.btnSetScene.Text = "Set";
            this.btnSetScene.Click += new System.EventHandler(this.btnSetScene_Click);

            this.btnLoadScene.Enabled = false;
            this.btnLoadScene.Location = new Point(110, 322);
            this.btnLoadScene.Name = "btnLoadScene";
            this.btnLoadScene.Size = new Size(74, 26);
            this.btnLoadScene.TabIndex = 83;
            this.btnLoadScene.Text = "Load";
            this.btnLoadScene.Click += new System.EventHandler(this.btnLoadScene_Click);

            this.btnSaveScene.Enabled = false;
            this.btnSaveScene.Location = new Point(186, 322);
            this.btnSaveScene.Name = "btnSaveScene";
            this.btnSaveScene.Size = new Size(74, 26);
            this.btnSaveScene.TabIndex = 84;
            this.btnSaveScene.Text = "Save";
            this.btnSaveScene.Click += new System.EventHandler(this.btnSaveScene_Click);

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1224, 760);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "DALI";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar15)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
