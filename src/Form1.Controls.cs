/*
 * Runs the main window of a DALI master tool. Form1_Load reads the settings, builds 16-slot arrays
 * of scene text boxes and A/R check boxes and starts daliControl on the configured port. A tree
 * click sorts the chosen node by selection code: 0–63, 64–79, 127 or anything else. That result
 * enables or disables the direct, fade, setting and scene controls. The command buttons turn the
 * selection code into an address byte and send through CmdList.CWrite_ManCmd, sometimes after a
 * 0x101 call that carries a value. Scene edits mark a slot in arUpdateFlg and turn its label red;
 * the Set button sends only the marked slots and then clears every mark.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DALI
{
    public partial class Form1 : Form
    {
        // Form1のロード
        public void Form1_Load(object sender, EventArgs e)
        {
            // The settings object has to exist first, because this method reads LogStart,
            // TestSequence and Port from it.
            setting = new CSetting();
            // The log window opens at startup only when LogStart is "Load". Otherwise logform
            // stays null until the log menu creates one.
            if (setting.GetString("LogStart") == "Load")
            {
                logform = new frmLog();
                logform.Show();
            }
            if (setting.GetString("TestSequence") == "Enable")
			{
				testToolStripMenuItem.Visible = true;
			}

            //マスターのセレクトボックス
            cmbSelectScene.Text = "0";
            // Create_Fadelist runs after the scene combo box is set to "0".
            Create_Fadelist();
            //マスター updateFlg初期化
            arUpdateFlg = new System.ValueType[16];
            for (int s = 0; s < 16; ++s) {
                arUpdateFlg[s] = null; 
            }

            //マスターシーンのテキストボックスの配列生成
            arTextBox = new TextBox[16];
            arTextBox[0] = textBoxSS0;
            arTextBox[1] = textBoxSS1;
            arTextBox[2] = textBoxSS2;
            arTextBox[3] = textBoxSS3;
            arTextBox[4] = textBoxSS4;
            arTextBox[5] = textBoxSS5;
            arTextBox[6] = textBoxSS6;
            arTextBox[7] = textBoxSS7;
            arTextBox[8] = textBoxSS8;
            arTextBox[9] = textBoxSS9;
            arTextBox[10] = textBoxSS10;
            arTextBox[11] = textBoxSS11;
            arTextBox[12] = textBoxSS12;
            arTextBox[13] = textBoxSS13;
            arTextBox[14] = textBoxSS14;
            arTextBox[15] = textBoxSS15;
            //マスターシーンのチェックボックス(A)の配列生成
            arCheckBoxA = new CheckBox[16];
            arCheckBoxA[0] = checkBoxA0;
            arCheckBoxA[1] = checkBoxA1;
            arCheckBoxA[2] = checkBoxA2;
            arCheckBoxA[3] = checkBoxA3;
            arCheckBoxA[4] = checkBoxA4;
            arCheckBoxA[5] = checkBoxA5;
            arCheckBoxA[6] = checkBoxA6;
            arCheckBoxA[7] = checkBoxA7;
            arCheckBoxA[8] = checkBoxA8;
            arCheckBoxA[9] = checkBoxA9;
            arCheckBoxA[10] = checkBoxA10;
            arCheckBoxA[11] = checkBoxA11;
            arCheckBoxA[12] = checkBoxA12;
            arCheckBoxA[13] = checkBoxA13;
            arCheckBoxA[14] = checkBoxA14;
            arCheckBoxA[15] = checkBoxA15;
            //マスターシーンのチェックボックス(R)の配列生成
            arCheckBoxR = new CheckBox[16];
            arCheckBoxR[0] = checkBoxR0;
            arCheckBoxR[1] = checkBoxR1;
            arCheckBoxR[2] = checkBoxR2;
            arCheckBoxR[3] = checkBoxR3;
            arCheckBoxR[4] = checkBoxR4;
            arCheckBoxR[5] = checkBoxR5;
            arCheckBoxR[6] = checkBoxR6;
            arCheckBoxR[7] = checkBoxR7;
            arCheckBoxR[8] = checkBoxR8;
            arCheckBoxR[9] = checkBoxR9;
            arCheckBoxR[10] = checkBoxR10;
            arCheckBoxR[11] = checkBoxR11;
            arCheckBoxR[12] = checkBoxR12;
            arCheckBoxR[13] = checkBoxR13;
            arCheckBoxR[14] = checkBoxR14;
            arCheckBoxR[15] = checkBoxR15;

            // Nodetype starts as "DALI ", so the fade combo boxes keep their Set buttons disabled
            // until a node with a different five-character prefix is clicked.
            SelectNode = "";
            Nodetype ="DALI ";

            //DALIマスターの接続
            CmdList = new CCmdList(daliControl);
            CmdList.m_logform = logform;
            daliControl.Start(setting.GetString("Port"));
            // The query view, the slave arrays and the tree are built only after daliControl.Start
            // has been given the port name.
            InitQueryView();
            CreateArrays();
            Update_TreeView();
        }

        // TreeViewのフォーカスが外れた時の処理
        private void treeView1_Leave(object sender, EventArgs e)
        {
        }

        // TreeViewのフォーカスが得た時の処理
        private void treeView1_Enter(object sender, EventArgs e)
        {

        }

        // 前回選択したノードと今回選択したノードが違う場合
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

        }

        // 前回選択したノードと今回選択したノードが違う場合
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        // 前回選択したノードと今回選択したノードが違う場合
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The node text drives everything below. Its first five characters become Nodetype,
            // and getSelectedAddress turns the text into a selection code.
            SelectNode = e.Node.Text;
            Nodetype = SelectNode.Substring(0, 5);

            int keyCode, adrValue = 0;
            
            int selectFlg = getSelectedAddress(SelectNode);
            
            // The selection code maps to keyCode: 0–63 gives 3, 64–79 gives 2, 127 gives 1, and
            // any other value gives 0. The four switches below read keyCode.
            if (selectFlg >= 0 && selectFlg <= 63)
            {
                keyCode = 3;

                // For a short address, the text from index 8 onward is parsed as the slave index
                // into arSlave. The fade switch below depends on this, so that part of the node
                // text must be numeric.
                adrValue = Convert.ToInt16(SelectNode.Substring(8));
            }
            else if (selectFlg >= 64 && selectFlg <= 79)
            {
                keyCode = 2;

                CreateQueryView();
            }
            else if (selectFlg == 127)
            {
                keyCode = 1;

                CreateQueryView();
            }
            else
            {
                keyCode = 0;
            }



            // Direct-control group: enabled for any addressable selection (keyCode 1–3) and
            // disabled for keyCode 0.
            switch (keyCode)
            {
                case 1:
                case 2:
                case 3:
                    {
                        btnMin.Enabled = true;
                        btnDown.Enabled = true;
                        btnUp.Enabled = true;
                        btnMax.Enabled = true;
                        btnOff.Enabled = true;
                        btnStepup.Enabled = true;
                        btnStepdown.Enabled = true;
                        txtDirectValue.Enabled = true;
                        // With an empty value the Direct button stays off. For values from 0 to
                        // 255 it is turned on. For 256 or more it keeps whatever state it had
                        // before.
                        if (txtDirectValue.Text == "")
                        {
                            btnDirect.Enabled = false;
                        }
                        else if (Convert.ToUInt32(txtDirectValue.Text) >= 0 && Convert.ToUInt32(txtDirectValue.Text) < 256)
                        {
                            btnDirect.Enabled = true;
                        }
                        btnGotoScene.Enabled = true;
                        cmbSelectScene.Enabled = true;
                    }
                    break;

                default:
                    {
                        btnMin.Enabled = false;
                        btnDown.Enabled = false;
                        btnUp.Enabled = false;
                        btnMax.Enabled = false;
                        btnOff.Enabled = false;
                        btnStepup.Enabled = false;
                        btnStepdown.Enabled = false;
                        btnDirect.Enabled = false;
                        txtDirectValue.Enabled = false;
                        btnGotoScene.Enabled = false;
                        cmbSelectScene.Enabled = false;
                    }
                    break;
            }

            // The fade buttons depend on stored slave data only for short addresses. There, a
            // Fadetime or Faderate of -1 in arSlave disables the matching button. Any other
            // selection clears both combo boxes and disables both buttons.
            switch (keyCode)
            {
                case 3:
                    {
                        //comboBox 短アドレス用バナー
                        if (arSlave[adrValue].Fadetime != -1)
                        {
                            btnSetFadeTime.Enabled = true;
                        }
                        else
                        {
                            btnSetFadeTime.Enabled = false;
                        }

                        if (arSlave[adrValue].Faderate != -1)
                        {
                            btnSetFadeRate.Enabled = true;
                        }
                        else
                        {
                            btnSetFadeRate.Enabled = false;
                        }
                    }
                    break;

                default:
                    {
                        cmbFadeTime.SelectedIndex = -1;
                        btnSetFadeTime.Enabled = false;

                        cmbFadeRate.SelectedIndex = -1;
                        btnSetFadeRate.Enabled = false;
                    }
                    break;
            }

            // keyCode 0 forces the Setting button off. Otherwise
            // cmbSelectSetting_SelectionChangeCommitted decides, using the current combo index and
            // selection code.
            switch (keyCode)
            {
                case 0:
                    {
                        btnSetting.Enabled = false;
                    }
                    break;
                default:
                    {
                        cmbSelectSetting_SelectionChangeCommitted(sender, e);
                    }
                    break;
            }



            // Scene editing group: the 16 track bars, text boxes, A/R check boxes and the save,
            // load and set buttons are all enabled or all disabled together.
            switch (keyCode)
            {
                case 1:
                case 2:
                case 3:
                    {
                        trackBar0.Enabled = true;
                        trackBar1.Enabled = true;
                        trackBar2.Enabled = true;
                        trackBar3.Enabled = true;
                        trackBar4.Enabled = true;
                        trackBar5.Enabled = true;
                        trackBar6.Enabled = true;
                        trackBar7.Enabled = true;
                        trackBar8.Enabled = true;
                        trackBar9.Enabled = true;
                        trackBar10.Enabled = true;
                        trackBar11.Enabled = true;
                        trackBar12.Enabled = true;
                        trackBar13.Enabled = true;
                        trackBar14.Enabled = true;
                        trackBar15.Enabled = true;
                        //マスターのテキストボックス初期化
                        for (int s = 0; s < arTextBox.Length; ++s)
                        {
                            arTextBox[s].Enabled = true;
                        }
                        //マスターのチェックボックス(A)初期化
                        for (int s = 0; s < arCheckBoxA.Length; ++s)
                        {
                            arCheckBoxA[s].Enabled = true;
                        }
                        //マスターのチェックボックス(R)初期化
                        for (int s = 0; s < arCheckBoxR.Length; ++s)
                        {
                            arCheckBoxR[s].Enabled = true;
                        }

                        btnSaveScene.Enabled = true;
                        btnLoadScene.Enabled = true;
                        btnSetScene.Enabled = true;
                    }
                    break;

                default:
                    {
                        trackBar0.Enabled = false;
                        trackBar1.Enabled = false;
                        trackBar2.Enabled = false;
                        trackBar3.Enabled = false;
                        trackBar4.Enabled = false;
                        trackBar5.Enabled = false;
                        trackBar6.Enabled = false;
                        trackBar7.Enabled = false;
                        trackBar8.Enabled = false;
                        trackBar9.Enabled = false;
                        trackBar10.Enabled = false;
                        trackBar11.Enabled = false;
                        trackBar12.Enabled = false;
                        trackBar13.Enabled = false;
                        trackBar14.Enabled = false;
                        trackBar15.Enabled = false;
                        //マスターのテキストボックス初期化
                        for (int s = 0; s < arTextBox.Length; ++s)
                        {
                            arTextBox[s].Enabled = false;
                        }
                        //マスターのチェックボックス(A)初期化
                        for (int s = 0; s < arCheckBoxA.Length; ++s)
                        {
                            arCheckBoxA[s].Enabled = false;
                        }
                        //マスターのチェックボックス(R)初期化
                        for (int s = 0; s < arCheckBoxR.Length; ++s)
                        {
                            arCheckBoxR[s].Enabled = false;
                        }

                        btnSaveScene.Enabled = false;
                        btnLoadScene.Enabled = false;
                        btnSetScene.Enabled = false;
                    }
                    break;
            }

            // For an addressable node the setting button state is checked again, and then
            // UpdateView refreshes the display for the selected node.
            switch (keyCode)
            {
                case 1:
                case 2:
                case 3:
                    {
                        cmbSelectSetting_SelectionChangeCommitted(sender, e);
                        UpdateView(SelectNode);
                    }
                    break;
            }
        }
    
        // ManualCommandメニューの処理
        public void manualCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog shares this form's command list, DALI control and log window, so its
            // commands go out through the same connection and log.
            frmManCommand ManCommand = new frmManCommand();

            ManCommand.clsCmdlist = CmdList;
            ManCommand.clsDALIControl = daliControl;
            ManCommand.logform = logform;
            // The tree is rebuilt only when CDALIControl.OpenFlg is 1. The query view is rebuilt
            // whenever the dialog closes with anything other than OK.
            if (ManCommand.ShowDialog() != DialogResult.OK) // frmManCommand表示　閉じた場合、以下が実行される                
            {
                if (CDALIControl.OpenFlg == 1)
                {
                    Update_TreeView();
                }
                CreateQueryView();

            }
        }


        // BinaryCodeメニューの処理
        private void codeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works the same way as the manual command menu, but with the binary command dialog.
            frmBinCommand BinCommand = new frmBinCommand();

            BinCommand.clsCmdlist = CmdList;
            BinCommand.clsDALIControl = daliControl;
            BinCommand.logform = logform;

            if (BinCommand.ShowDialog() != DialogResult.OK) // frmBinCommand表示　閉じた場合、以下が実行される             
            {
                if (CDALIControl.OpenFlg == 1)
                {
                    Update_TreeView();
                }
                CreateQueryView();
            }
        }
        // Random Adress Allocationメニューの処理
        private void randomAddressAllocationToolStripMenuItem_Click(object sender, EventArgs e) // frmAddressAlloc表示　閉じた場合、以下が実行される
        {
            // The shared objects are handed over before the modal dialog opens.
            frmAddressAlloc MakeAdrress = new frmAddressAlloc();

            MakeAdrress.clsCmdlist = CmdList;
            MakeAdrress.clsDALIControl = daliControl;
            MakeAdrress.logform = logform;

            MakeAdrress.ShowDialog();
            // The static frmAddressAlloc.RAFlg decides whether to refresh. If it is 1, the slave
            // arrays are rebuilt from the dialog's HitAdd before the tree and query view are
            // refreshed.
            if (frmAddressAlloc.RAFlg == 1)
            {
                CreateArrays_Limit(MakeAdrress.HitAdd);
                Update_TreeView();
                CreateQueryView();
            }
        }

        // Direct Adress Allocationメニューの処理
        private void directAddressAllocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDirectAlloc MakeAdrress = new frmDirectAlloc();
            int[] adrArray = new int[1];

            int selectFlg = getSelectedAddress("");

            MakeAdrress.clsCmdlist = CmdList;
            MakeAdrress.clsDALIControl = daliControl;
            MakeAdrress.logform = logform;

            // A single -1 entry is passed as selectedAdr here. The Change Short Address menu
            // passes the current selection code instead.
            adrArray[0] = -1;
            MakeAdrress.selectedAdr = adrArray;
            MakeAdrress.ShowDialog();
            // The refresh happens only when the dialog sets DirFlg to 1. The arrays are rebuilt
            // from HitAdd first, because the tree and query view are built after them.
            if (MakeAdrress.DirFlg == 1)
            {
                CreateArrays_Limit(MakeAdrress.HitAdd);
                Update_TreeView();
                CreateQueryView();
            }
        }
        // logメニューの処理
        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A closed log window is disposed and cannot be shown again, so a new one is created
            // when the field is null or disposed.
            if (logform == null)
            {
                logform = new frmLog();
            }
            if (logform.IsDisposed)
            {
                logform = new frmLog();
            }
            logform.Show();
            // The command list gets the window that is now current, so it writes to the one
            // actually shown.
            CmdList.m_logform = this.logform;
        }
        // closeメニューの処理
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The DALI connection is stopped before the form closes.
            daliControl.Stop();
            this.Close();
        }


        //コントロールのイベント
        //Fadetimeの場合
        private void cmbFadeTime_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cmbFadeTime.Text != "")
            {
                btnSetFadeTime.Enabled = true;
                // The Set button is enabled only when a fade value is chosen and Nodetype is not
                // "DALI ". With the initial Nodetype "DALI " it stays disabled.
                if (Nodetype == "DALI ")
                {
                    btnSetFadeTime.Enabled = false;
                }
            }
        }
        //Faderateの場合
        private void cmbFadeRate_SelectionChangeCommitted(object sender, EventArgs e) {
            if (cmbFadeRate.Text != "")
            {
                // Same rule as the fade time combo box: a chosen rate enables the button unless
                // Nodetype is "DALI ".
                btnSetFadeRate.Enabled = true;
                if (Nodetype == "DALI ")
                {
                    btnSetFadeRate.Enabled = false;
                }
            }
        }
        //btnの場合(選択したアドレスをわたす)
        private void btnSetFadeTime_Click(object sender, EventArgs e)
        {
            int selectFlg = 0;
            int adrFlag = 0;
            // The fade value is taken from the first two characters of the selected item text, so
            // each item must begin with a two-character number.
            int data = Convert.ToInt32(Convert.ToString(cmbFadeTime.SelectedItem).Substring(0, 2));

            selectFlg = getSelectedAddress("");

            // Address byte: short address a gives (a<<1)|1, e.g. 5 gives 11. Group code 64+g gives
            // 0x80|(g<<1)|1, e.g. 70 gives 141. Broadcast 127 gives 255. Any other code leaves the
            // byte at 0.
            if (0 <= selectFlg && selectFlg <= 63)
            {
                adrFlag = (selectFlg << 1) | 1;
            }
            else if (64 <= selectFlg && selectFlg <= 79)
            {
                adrFlag = (selectFlg << 1) | 128 | 1;
            }
            else if (selectFlg == 127)
            {
                adrFlag = 255;
            }

            // The fade value goes out in a 0x101 call first, and then command 46 goes to the
            // encoded address, in that order.
            CmdList.CWrite_ManCmd(0x101, 0x0, data);
            CmdList.CWrite_ManCmd(46, adrFlag, 46);
        }

        private void btnSetFadeRate_Click(object sender, EventArgs e)
        {
            int selectFlg = 0;
            int adrFlag = 0;
            // Same two-character parse as the fade time button, taken from the rate combo box.
            int data = Convert.ToInt32(Convert.ToString(cmbFadeRate.SelectedItem).Substring(0, 2));

            selectFlg = getSelectedAddress("");

            if (0 <= selectFlg && selectFlg <= 63)
            {
                adrFlag = (selectFlg << 1) | 1;
            }
            else if (64 <= selectFlg && selectFlg <= 79)
            {
                adrFlag = (selectFlg << 1) | 128 | 1;
            }
            else if (selectFlg == 127)
            {
                adrFlag = 255;
            }

            // The rate value is sent with 0x101, followed by command 47 to the address byte.
            CmdList.CWrite_ManCmd(0x101, 0x0, data);
            CmdList.CWrite_ManCmd(47, adrFlag, 47);
        }




        private void btnSetting_Click(object sender, EventArgs e)
        {
            int adrFlag = 0x00;
            int data;
            int selectFlg;
            // The first three characters of the chosen setting text pick the command: Max gives
            // 0x2A, Min 0x2B, Sys 0x2C and Pow 0x2D. Any other prefix sends nothing.
            string selectedString = null;

            selectFlg = getSelectedAddress("");
            selectedString = cmbSelectSetting.Text;

            // Same address encoding as the fade buttons.
            if (selectFlg == 127)
            {
                adrFlag = 255;
            }
            else if (64 <= selectFlg && selectFlg <= 79)
            {
                adrFlag = (selectFlg << 1) | 128 | 1;
            }
            else if (0 <= selectFlg && selectFlg <= 63)
            {
                adrFlag = (selectFlg << 1) | 1;
            }

            if (selectedString.Substring(0, 3) == "Max")
            {
                // When radioActual is checked, command 0x21 goes to the address first. Otherwise
                // the integer typed in txtSettingValue goes out in a 0x101 call. Either way, the
                // setting command follows.
                if (radioActual.Checked)
                {
                    CmdList.CWrite_ManCmd(0x21, adrFlag, 33);
                }
                else
                {
                    data = Convert.ToInt32(txtSettingValue.Text);
                    CmdList.CWrite_ManCmd(0x101, 0x0, data);
                }

                CmdList.CWrite_ManCmd(0x2A, adrFlag, 42);
            }
            else if (selectedString.Substring(0, 3) == "Min")
            {
                if (radioActual.Checked)
                {
                    CmdList.CWrite_ManCmd(0x21, adrFlag, 33);
                }
                else
                {
                    data = Convert.ToInt32(txtSettingValue.Text);
                    CmdList.CWrite_ManCmd(0x101, 0x0, data);
                }

                CmdList.CWrite_ManCmd(0x2B, adrFlag, 43);
            }
            else if (selectedString.Substring(0, 3) == "Sys")
            {
                if (radioActual.Checked)
                {
                    CmdList.CWrite_ManCmd(0x21, adrFlag, 33);
                }
                else
                {
                    data = Convert.ToInt32(txtSettingValue.Text);
                    CmdList.CWrite_ManCmd(0x101, 0x0, data);
                }

                CmdList.CWrite_ManCmd(0x2C, adrFlag, 44);
            }
            else if (selectedString.Substring(0, 3) == "Pow")
            {
                if (radioActual.Checked)
                {
                    CmdList.CWrite_ManCmd(0x21, adrFlag, 33);
                }
                else
                {
                    data = Convert.ToInt32(txtSettingValue.Text);
                    CmdList.CWrite_ManCmd(0x101, 0x0, data);
                }

                CmdList.CWrite_ManCmd(0x2D, adrFlag, 45);
            }
        }
        //SaveButton
        private void btnSaveScene_Click(object sender, EventArgs e)
        {
            //ダイアログボックスで保存場所を指定して保存
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // Only CSV files are offered. fileName is stored only after SaveCsvFile returns, so a
            // save that throws leaves the old name in place.
            saveFileDialog1.Filter = "CSV形式(*.csv)|*.csv";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveCsvFile(saveFileDialog1.FileName);
                this.fileName = saveFileDialog1.FileName;
            }
        }
        //Loadbutton
        private void btnLoadScene_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "CSV形式(*.csv)|*.csv";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // After loading, every slot is marked for update, so the next Set sends all 16
                // scenes. All labels then turn red: the reset just before is immediately
                // overwritten.
                LoadCsvFile(openFileDialog1.FileName);
                this.fileName = openFileDialog1.FileName;
                for (int s = 0; s < 16; ++s) {
                    Make_arUpdateFlg(s);
                }
                Changelabelcolor();
                labelS0.ForeColor = Color.IndianRed;
                labelS1.ForeColor = Color.IndianRed;
                labelS2.ForeColor = Color.IndianRed;
                labelS3.ForeColor = Color.IndianRed;
                labelS4.ForeColor = Color.IndianRed;
                labelS5.ForeColor = Color.IndianRed;
                labelS6.ForeColor = Color.IndianRed;
                labelS7.ForeColor = Color.IndianRed;
                labelS8.ForeColor = Color.IndianRed;
                labelS9.ForeColor = Color.IndianRed;
                labelS10.ForeColor = Color.IndianRed;
                labelS11.ForeColor = Color.IndianRed;
                labelS12.ForeColor = Color.IndianRed;
                labelS13.ForeColor = Color.IndianRed;
                labelS14.ForeColor = Color.IndianRed;
                labelS15.ForeColor = Color.IndianRed;
            }
        }

        //SetButton
        private void btnSetScene_Click(object sender, EventArgs e)
        {
            int adrFlag = 0x00;
            int command = 0;
            int data;

            int selectFlg = getSelectedAddress("");


            if (0 <= selectFlg && selectFlg <= 63)
            {
                adrFlag = (selectFlg << 1) | 1;
            }
            else if (64 <= selectFlg && selectFlg <= 79)
            {
                adrFlag = (selectFlg << 1) | 128 | 1;
            }
            else if (selectFlg == 127)
            {
                // For broadcast this gives (254|254|1) = 255, the same byte the other handlers
                // use. A code outside every range leaves adrFlag at 0.
                adrFlag = (selectFlg << 1) | 254 | 1;
            }
            for (int s = 0; s < 16; ++s) 
            {
                // Only slots marked by a track bar, a check box or a load are sent. Within a slot,
                // the enabled text box comes first, then A, then R.
                if (arUpdateFlg[s] != null)
                {
                 // The text box is enabled unless A was checked for this slot, so this branch
                 // sends a typed level. The value goes out with 0x101, then the scene command
                 // 0x40+s, e.g. slot 3 gives 0x43.
                 if (arTextBox[s].Enabled == true)
                   {
                    //データの入力処理
                    // An empty box is sent as 0 and written back, so the screen shows what was
                    // stored.
                    if (arTextBox[s].Text == "") {
                        data = 0;
                        arTextBox[s].Text = "0";
                    }
                    else { data = Convert.ToInt32(arTextBox[s].Text); }

                    command = s + 0x40;//0x40:Scene0他のConstantで

                    CmdList.CWrite_ManCmd(0x101, 0, data);
                    CmdList.CWrite_ManCmd(command, adrFlag, command);//ブロードキャスト
                   }
                else if (arCheckBoxA[s].Checked == true)
                {
                    // With A checked, command 0x21 goes to the address first, and then the same
                    // scene command 0x40+s.
                    command = s + 0x40;
                    CmdList.CWrite_ManCmd(0x21, adrFlag, 0x21);
                    CmdList.CWrite_ManCmd(command, adrFlag, command);//ブロードキャスト
                    }
                else if (arCheckBoxR[s].Checked == true) 
                {
                    // With R checked, only 0x50+s is sent, e.g. slot 3 gives 0x53. No value goes
                    // with it.
                    command = s + 0x50;//0x50:Scene0他のConstantで
                    CmdList.CWrite_ManCmd(command, adrFlag, command);
                   }
                }
            }
            // Every mark is cleared and the labels reset after one pass, even for marked slots
            // that matched none of the branches.
            for (int i = 0; i < 16; ++i)
            {
                arUpdateFlg[i] = null;
                
            }
            Changelabelcolor();

        }
       /// <summary>
       /// Stores a boxed 1 in the slot. Readers test only for null, so the stored value itself does
       /// not matter.
       /// </summary>
       private void Make_arUpdateFlg(int index) {
            this.arUpdateFlg[index] = 1;
        }

       //ラベルの色戻し
        private void Changelabelcolor(){
            //ラベルcolorの戻し
                labelS0.ForeColor = SystemColors.ControlText;
                // Resetting the colours marks that no scene edit is pending. The red colour set
                // elsewhere means a slot is marked for sending.
                labelS1.ForeColor = SystemColors.ControlText;
                labelS2.ForeColor = SystemColors.ControlText;
                labelS3.ForeColor = SystemColors.ControlText;
                labelS4.ForeColor = SystemColors.ControlText;
                labelS5.ForeColor = SystemColors.ControlText;
                labelS6.ForeColor = SystemColors.ControlText;
                labelS7.ForeColor = SystemColors.ControlText;
                labelS8.ForeColor = SystemColors.ControlText;
                labelS9.ForeColor = SystemColors.ControlText;
                labelS10.ForeColor = SystemColors.ControlText;
                labelS11.ForeColor = SystemColors.ControlText;
                labelS12.ForeColor = SystemColors.ControlText;
                labelS13.ForeColor = SystemColors.ControlText;
                labelS14.ForeColor = SystemColors.ControlText;
                labelS15.ForeColor = SystemColors.ControlText;
        }

        //トラックバーのスクロールイベント
        private void trackBar0_Scroll(object sender, EventArgs e)
        {
            // Scrolling copies the bar value into the slot's text box, which the Set button reads.
            // It also turns the label red and marks slot 0 for sending.
            textBoxSS0.Text = Convert.ToString( this.trackBar0.Value);
            labelS0.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(0);
        }
        /// <summary>
        /// The remaining bar handlers do the same for their own slot number.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            textBoxSS1.Text = Convert.ToString(trackBar1.Value);
            labelS1.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(1);
        }
        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            textBoxSS2.Text = Convert.ToString(trackBar2.Value);
            labelS2.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(2);
        }
        private void trackBar3_Scroll(object sender, EventArgs e)
        {
            textBoxSS3.Text = Convert.ToString(trackBar3.Value);
            labelS3.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(3);
        }
        private void trackBar4_Scroll(object sender, EventArgs e)
        {
            textBoxSS4.Text = Convert.ToString(trackBar4.Value);
            labelS4.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(4);
        }
        private void trackBar5_Scroll(object sender, EventArgs e)
        {
            textBoxSS5.Text = Convert.ToString(trackBar5.Value);
            labelS5.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(5);
        }
        private void trackBar6_Scroll(object sender, EventArgs e)
        {
            textBoxSS6.Text = Convert.ToString(trackBar6.Value);
            labelS6.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(6);
        }
        private void trackBar7_Scroll(object sender, EventArgs e)
        {
            textBoxSS7.Text = Convert.ToString(trackBar7.Value);
            labelS7.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(7);
        }
        private void trackBar8_Scroll(object sender, EventArgs e)
        {
            textBoxSS8.Text = Convert.ToString(trackBar8.Value);
            labelS8.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(8);
        }
        private void trackBar9_Scroll(object sender, EventArgs e)
        {
            textBoxSS9.Text = Convert.ToString(trackBar9.Value);
            labelS9.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(9);
        }
        private void trackBar10_Scroll(object sender, EventArgs e)
        {
            textBoxSS10.Text = Convert.ToString(trackBar10.Value);
            labelS10.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(10);
        }
        private void trackBar11_Scroll(object sender, EventArgs e)
        {
            textBoxSS11.Text = Convert.ToString(trackBar11.Value);
            labelS11.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(11);
        }
        private void trackBar12_Scroll(object sender, EventArgs e)
        {
            textBoxSS12.Text = Convert.ToString(trackBar12.Value);
            labelS12.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(12);
        }
        private void trackBar13_Scroll(object sender, EventArgs e)
        {
            textBoxSS13.Text = Convert.ToString(trackBar13.Value);
            labelS13.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(13);
        }
        private void trackBar14_Scroll(object sender, EventArgs e)
        {
            textBoxSS14.Text = Convert.ToString(trackBar14.Value);
            labelS14.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(14);
        }
        private void trackBar15_Scroll(object sender, EventArgs e)
        {
            textBoxSS15.Text = Convert.ToString(trackBar15.Value);
            labelS15.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(15);
        }

        //チェックボックスのクリックイベント
        //Aをクリックした時
        private void checkBoxA0_Click(object sender, EventArgs e)
        {           
            // Checking A clears R and disables the text box, which makes Set take the A branch for
            // this slot. Unchecking A enables the box again so a typed level is sent. Either way
            // the slot is marked.
            if (checkBoxA0.Checked == true) {
            checkBoxR0.Checked = false;
            textBoxSS0.Enabled = false;
            }else{
            textBoxSS0.Enabled = true;}
            labelS0.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(0);
        }
        /// <summary>
        /// Same handling as slot 0, applied to the slot number in the control names.
        /// </summary>
        private void checkBoxA1_Click(object sender, EventArgs e)
        {
            if (checkBoxA1.Checked == true)
            {
                checkBoxR1.Checked = false;
                textBoxSS1.Enabled = false;
            }
            else { textBoxSS1.Enabled = true; }
            labelS1.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(1);
        }
        private void checkBoxA2_Click(object sender, EventArgs e)
        {
            if (checkBoxA2.Checked == true)
            {
                checkBoxR2.Checked = false;
                textBoxSS2.Enabled = false;
            }
            else { textBoxSS2.Enabled = true; }
            labelS2.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(2);
        }
        private void checkBoxA3_Click(object sender, EventArgs e)
        {
            if (checkBoxA3.Checked == true)
            {
                checkBoxR3.Checked = false;
                textBoxSS3.Enabled = false;
            }
            else { textBoxSS3.Enabled = true; }
            labelS3.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(3);
        }
        private void checkBoxA4_Click(object sender, EventArgs e)
        {
            if (checkBoxA4.Checked == true)
            {
                checkBoxR4.Checked = false;
                textBoxSS4.Enabled = false;
            }
            else { textBoxSS4.Enabled = true; }
            labelS4.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(4);
        }
        private void checkBoxA5_Click(object sender, EventArgs e)
        {
            if (checkBoxA5.Checked == true)
            {
                checkBoxR5.Checked = false;
                textBoxSS5.Enabled = false;
            }
            else { textBoxSS5.Enabled = true; }
            labelS5.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(5);
        }
        private void checkBoxA6_Click(object sender, EventArgs e)
        {
            if (checkBoxA6.Checked == true)
            {
                checkBoxR6.Checked = false;
                textBoxSS6.Enabled = false;
            }
            else { textBoxSS6.Enabled = true; }
            labelS6.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(6);
        }
        private void checkBoxA7_Click(object sender, EventArgs e)
        {
            if (checkBoxA7.Checked == true)
            {
                checkBoxR7.Checked = false;
                textBoxSS7.Enabled = false;
            }
            else { textBoxSS7.Enabled = true; }
            labelS7.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(7);
        }
        private void checkBoxA8_Click(object sender, EventArgs e)
        {
            if (checkBoxA8.Checked == true)
            {
                checkBoxR8.Checked = false;
                textBoxSS8.Enabled = false;
            }
            else { textBoxSS8.Enabled = true; }
            labelS8.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(8);
        }
        private void checkBoxA9_Click(object sender, EventArgs e)
        {
            if (checkBoxA9.Checked == true)
            {
                checkBoxR9.Checked = false;
                textBoxSS9.Enabled = false;
            }
            else { textBoxSS9.Enabled = true; }
            labelS9.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(9);
        }
        private void checkBoxA10_Click(object sender, EventArgs e)
        {
            if (checkBoxA10.Checked == true)
            {
                checkBoxR10.Checked = false;
                textBoxSS10.Enabled = false;
            }
            else { textBoxSS10.Enabled = true; }
            labelS10.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(10);
        }
        private void checkBoxA11_Click(object sender, EventArgs e)
        {
            if (checkBoxA11.Checked == true)
            {
                checkBoxR11.Checked = false;
                textBoxSS11.Enabled = false;
            }
            else { textBoxSS11.Enabled = true; }
            labelS11.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(11);
        }
        private void checkBoxA12_Click(object sender, EventArgs e)
        {
            if (checkBoxA12.Checked == true)
            {
                checkBoxR12.Checked = false;
                textBoxSS12.Enabled = false;
            }
            else { textBoxSS12.Enabled = true; }
            labelS12.ForeColor = Color.IndianRed;
            Make_arUpdateFlg(12);
        }

        //選択コードからアドレスバイトを求める (短アドレス:(a<<1)|1 グループ:0x80|(g<<1)|1 ブロードキャスト:255)
        private int GetAdrFlag(int selectFlg)
        {
            // Shared by the direct, scene, group and sequence handlers. Examples: 5 gives 11, 70
            // gives 141, 127 gives 255, and any other code gives 0.
            int adrFlag = 0;

            if (0 <= selectFlg && selectFlg <= 63)
            {
                adrFlag = (selectFlg << 1) | 1;
            }
            else if (64 <= selectFlg && selectFlg <= 79)
            {
                adrFlag = (selectFlg << 1) | 128 | 1;
            }
            else if (selectFlg == 127)
            {
                adrFlag = 255;
            }
            return adrFlag;
        }

        //ダイレクト制御ボタン (Off:0 Up:1 Down:2 Step up:3 Step down:4 Max:5 Min:6)
        private void btnDirectControl_Click(object sender, EventArgs e)
        {
            // Which button raised the event decides the command. btnOff matches no branch, so it
            // sends command 0.
            int command = 0;

            if (sender == btnUp)
            {
                command = 1;
            }
            else if (sender == btnDown)
            {
                command = 2;
            }
            else if (sender == btnStepup)
            {
                command = 3;
            }
            else if (sender == btnStepdown)
            {
                command = 4;
            }
            else if (sender == btnMax)
            {
                command = 5;
            }
            else if (sender == btnMin)
            {
                command = 6;
            }

            // The command number is also passed as the third argument. The address byte comes from
            // the current selection, e.g. Max on short address 5 sends 5 to 11.
            CmdList.CWrite_ManCmd(command, GetAdrFlag(getSelectedAddress("")), command);
        }

        //Directボタン (DAPC)
        private void btnDirect_Click(object sender, EventArgs e)
        {
            int data = Convert.ToInt32(txtDirectValue.Text);

            // Command 999 carries the typed level as data. txtDirectValue_TextChanged enables this
            // button only for values 0–255.
            CmdList.CWrite_ManCmd(999, GetAdrFlag(getSelectedAddress("")), data);
        }

        //Go to sceneボタン (16 + シーン番号)
        private void btnGotoScene_Click(object sender, EventArgs e)
        {
            // The scene number from the combo box is added to 16, e.g. scene 3 gives command 19.
            int command = 16 + Convert.ToInt32(cmbSelectScene.Text);

            CmdList.CWrite_ManCmd(command, GetAdrFlag(getSelectedAddress("")), command);
        }

        //ダイレクト値の入力チェック (0～255でDirectボタン有効)
        private void txtDirectValue_TextChanged(object sender, EventArgs e)
        {
            // When Check_input rejects the text in mode 1, the button state is left as it was.
            // Otherwise an empty box disables Direct and a number enables it only below 256, e.g.
            // "300" disables it.
            if (Check_input(txtDirectValue.Text, 1) == false)
            {
                return;
            }
            if (txtDirectValue.Text == "")
            {
                btnDirect.Enabled = false;
            }
            else
            {
                btnDirect.Enabled = (Convert.ToUInt32(txtDirectValue.Text) < 256);
            }
        }

        //設定値の入力チェック
        private void txtSettingValue_TextChanged(object sender, EventArgs e)
        {
            // Only the check runs here. The setting button state is not touched.
            Check_input(txtSettingValue.Text, 2);
        }

        //Settingの場合 (設定を選び、機器・グループ・ブロードキャストを選択した時にSetボタン有効)
        private void cmbSelectSetting_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int selectFlg = getSelectedAddress("");

            // Setting is allowed only when an item is selected and the selection code is a short
            // address, a group (0–79) or broadcast (127).
            if (cmbSelectSetting.SelectedIndex >= 0 && ((0 <= selectFlg && selectFlg <= 79) || selectFlg == 127))
            {
                btnSetting.Enabled = true;
            }
            else
            {
                btnSetting.Enabled = false;
            }
        }

        //グループ番号(0～15)を入力し、command + グループ番号を選択したアドレスへ送ってツリーを更新
        private void SendGroupCommand(int command, string title)
        {
            int group;
            // A cancelled or empty box fails TryParse, so nothing is sent. Only groups 0–15 are
            // accepted, e.g. Add to Group with 5 sends 96+5 = 101.
            string answer = Microsoft.VisualBasic.Interaction.InputBox("Group (0-15)", title, "", -1, -1);

            if (int.TryParse(answer, out group) && group >= 0 && group <= 15)
            {
                CmdList.CWrite_ManCmd(command + group, GetAdrFlag(getSelectedAddress("")), command + group);
                // After sending, the refresh menu handler is called so the tree shows the new
                // group membership.
                refreshToolStripMenuItem_Click(this, EventArgs.Empty);
            }
        }

        //Add to Groupメニューの処理 (96 + グループ番号)
        private void addToGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The base value 96 is added to the group number in SendGroupCommand.
            SendGroupCommand(96, "Add to Group");
        }

        //Remove from Groupメニューの処理 (112 + グループ番号)
        private void removeFromGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The base value 112 is added to the group number, e.g. group 2 gives 114.
            SendGroupCommand(112, "Remove from Group");
        }

        //Change Short Addressメニューの処理 (選択したアドレスでfrmDirectAlloc表示)
        private void changeShortAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDirectAlloc MakeAdrress = new frmDirectAlloc();

            MakeAdrress.clsCmdlist = CmdList;
            MakeAdrress.clsDALIControl = daliControl;
            MakeAdrress.logform = logform;
            // The current selection code goes to the dialog as its only entry, unlike the direct
            // allocation menu, which passes -1.
            MakeAdrress.selectedAdr = new int[] { getSelectedAddress("") };
            MakeAdrress.ShowDialog();
            if (MakeAdrress.DirFlg == 1)
            {
                CreateArrays_Limit(MakeAdrress.HitAdd);
                Update_TreeView();
                CreateQueryView();
            }
        }

        //Serialメニューの処理 (ポートの再接続)
        private void serialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The prompt is pre-filled with the current port name. A cancelled box returns an
            // empty string, and then the connection is left as it is.
            string portName = Microsoft.VisualBasic.Interaction.InputBox("Port", "Serial", daliControl.PortName, -1, -1);

            if (portName != "")
            {
                // The old port is stopped before the new one is started, and the tree is then
                // refreshed through the refresh menu handler.
                daliControl.Stop();
                daliControl.Start(portName);
                refreshToolStripMenuItem_Click(sender, e);
            }
        }

        //TDAPC Sequenceメニューの処理 (ENABLE DAPC SEQUENCEの後にDAPC)
        private void tDAPCSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectFlg = getSelectedAddress("");

            // The menu does nothing without a non-negative selection code and a typed level.
            if (selectFlg < 0 || txtDirectValue.Text == "")
            {
                return;
            }
            // Command 9 goes first and then the 999 level command, both to the same address byte,
            // so the level follows command 9.
            CmdList.CWrite_ManCmd(9, GetAdrFlag(selectFlg), 9);
            CmdList.CWrite_ManCmd(999, GetAdrFlag(selectFlg), Convert.ToInt32(txtDirectValue.Text));
        }

    }
}
