/*
 * Drives the DALI control form's views. It scans short addresses 0–63 through
 * CmdList.CWrite_ManCmd, builds the CSlave and CGroup arrays, and shows them as a tree of
 * Broadcast, Group n and Address n nodes. getSelectedAddress turns a node text back into a code,
 * and CreateQueryView, UpdateView and the query menu use that code to pick one slave, one group's
 * members or every slave. Query handlers refresh CSlave fields with QuerySlave and then rebuild
 * the list view, whose columns from InitQueryView must stay in the order AddQueryView fills them.
 * Scene check boxes keep their text boxes in step, and the sixteen scene values can be saved to or
 * loaded from a one-line Shift-JIS CSV file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DALI
{
    /// <summary>
    /// Windowsアプリケーションの概要説明です。
    /// </summary>
    ///
	public partial class Form1 : System.Windows.Forms.Form
	{
		public  static int nDTR = 0;
		/// <summary>
		/// Checking A13 clears R13 and locks the scene 13 text box, and unchecking unlocks it.
		/// Setting checkBoxR13.Checked from code raises CheckedChanged, not Click, so the R13
		/// handler does not run in turn. The IndianRed label and Make_arUpdateFlg(13) mark scene 13
		/// as changed until UpdateView clears arUpdateFlg and calls Changelabelcolor.
		/// </summary>
		private void checkBoxA13_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxA13.Checked )
			{
				this.checkBoxR13.Checked = false;
				this.textBoxSS13.Enabled = false;
			}
			else
			{
				this.textBoxSS13.Enabled = true;
			}
			this.labelS13.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(13);
		}

		/// <summary>
		/// Same pattern as the A13 handler for scene 14: A14 and R14 exclude each other, and either
		/// one being checked disables textBoxSS14.
		/// </summary>
		private void checkBoxA14_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxA14.Checked )
			{
				this.checkBoxR14.Checked = false;
				this.textBoxSS14.Enabled = false;
			}
			else
			{
				this.textBoxSS14.Enabled = true;
			}
			this.labelS14.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(14);
		}

		/// <summary>
		/// Scene 15 version of the A/R pattern; the label and flag are set whether the box was
		/// checked or unchecked.
		/// </summary>
		private void checkBoxA15_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxA15.Checked )
			{
				this.checkBoxR15.Checked = false;
				this.textBoxSS15.Enabled = false;
			}
			else
			{
				this.textBoxSS15.Enabled = true;
			}
			this.labelS15.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(15);
		}

		/// <summary>
		/// R handlers mirror the A handlers: checking R0 clears A0 and disables textBoxSS0, and
		/// either way scene 0 is flagged through Make_arUpdateFlg(0).
		/// </summary>
		private void checkBoxR0_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR0.Checked )
			{
				this.checkBoxA0.Checked = false;
				this.textBoxSS0.Enabled = false;
			}
			else
			{
				this.textBoxSS0.Enabled = true;
			}
			this.labelS0.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(0);
		}

		private void checkBoxR1_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR1.Checked )
			{
				this.checkBoxA1.Checked = false;
				this.textBoxSS1.Enabled = false;
			}
			else
			{
				this.textBoxSS1.Enabled = true;
			}
			this.labelS1.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(1);
		}

		private void checkBoxR2_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR2.Checked )
			{
				this.checkBoxA2.Checked = false;
				this.textBoxSS2.Enabled = false;
			}
			else
			{
				this.textBoxSS2.Enabled = true;
			}
			this.labelS2.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(2);
		}

		private void checkBoxR3_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR3.Checked )
			{
				this.checkBoxA3.Checked = false;
				this.textBoxSS3.Enabled = false;
			}
			else
			{
				this.textBoxSS3.Enabled = true;
			}
			this.labelS3.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(3);
		}

		private void checkBoxR4_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR4.Checked )
			{
				this.checkBoxA4.Checked = false;
				this.textBoxSS4.Enabled = false;
			}
			else
			{
				this.textBoxSS4.Enabled = true;
			}
			this.labelS4.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(4);
		}

		private void checkBoxR5_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR5.Checked )
			{
				this.checkBoxA5.Checked = false;
				this.textBoxSS5.Enabled = false;
			}
			else
			{
				this.textBoxSS5.Enabled = true;
			}
			this.labelS5.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(5);
		}

		private void checkBoxR6_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR6.Checked )
			{
				this.checkBoxA6.Checked = false;
				this.textBoxSS6.Enabled = false;
			}
			else
			{
				this.textBoxSS6.Enabled = true;
			}
			this.labelS6.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(6);
		}

		private void checkBoxR7_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR7.Checked )
			{
				this.checkBoxA7.Checked = false;
				this.textBoxSS7.Enabled = false;
			}
			else
			{
				this.textBoxSS7.Enabled = true;
			}
			this.labelS7.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(7);
		}

		private void checkBoxR8_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR8.Checked )
			{
				this.checkBoxA8.Checked = false;
				this.textBoxSS8.Enabled = false;
			}
			else
			{
				this.textBoxSS8.Enabled = true;
			}
			this.labelS8.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(8);
		}

		private void checkBoxR9_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR9.Checked )
			{
				this.checkBoxA9.Checked = false;
				this.textBoxSS9.Enabled = false;
			}
			else
			{
				this.textBoxSS9.Enabled = true;
			}
			this.labelS9.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(9);
		}

		private void checkBoxR10_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR10.Checked )
			{
				this.checkBoxA10.Checked = false;
				this.textBoxSS10.Enabled = false;
			}
			else
			{
				this.textBoxSS10.Enabled = true;
			}
			this.labelS10.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(10);
		}

		private void checkBoxR11_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR11.Checked )
			{
				this.checkBoxA11.Checked = false;
				this.textBoxSS11.Enabled = false;
			}
			else
			{
				this.textBoxSS11.Enabled = true;
			}
			this.labelS11.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(11);
		}

		private void checkBoxR12_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR12.Checked )
			{
				this.checkBoxA12.Checked = false;
				this.textBoxSS12.Enabled = false;
			}
			else
			{
				this.textBoxSS12.Enabled = true;
			}
			this.labelS12.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(12);
		}

		/// <summary>
		/// Pairs with the A13 handler above; both flag index 13, so the label and flag are set
		/// whichever of the two boxes is clicked.
		/// </summary>
		private void checkBoxR13_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR13.Checked )
			{
				this.checkBoxA13.Checked = false;
				this.textBoxSS13.Enabled = false;
			}
			else
			{
				this.textBoxSS13.Enabled = true;
			}
			this.labelS13.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(13);
		}

		private void checkBoxR14_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR14.Checked )
			{
				this.checkBoxA14.Checked = false;
				this.textBoxSS14.Enabled = false;
			}
			else
			{
				this.textBoxSS14.Enabled = true;
			}
			this.labelS14.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(14);
		}

		private void checkBoxR15_Click(object sender, System.EventArgs e)
		{
			if ( true == this.checkBoxR15.Checked )
			{
				this.checkBoxA15.Checked = false;
				this.textBoxSS15.Enabled = false;
			}
			else
			{
				this.textBoxSS15.Enabled = true;
			}
			this.labelS15.ForeColor = Color.IndianRed;
			this.Make_arUpdateFlg(15);
		}

		/// <summary>
		/// Writes one line of sixteen fields, scene 0 first, with commas only between fields. A
		/// comma typed inside a text box would shift every later field when LoadCsvFile splits the
		/// line.
		/// </summary>
		private bool SaveCsvFile(string path)
		
		{
			string data = null;
			System.IO.StreamWriter sw = null;

			// The false argument overwrites an existing file rather than appending to it.
			sw = new System.IO.StreamWriter(path, false, System.Text.Encoding.GetEncoding("shift-jis"));

			data = ( this.textBoxSS0.Text + "," );
			data = data + ( this.textBoxSS1.Text  + "," );
			data = data + ( this.textBoxSS2.Text  + "," );
			data = data + ( this.textBoxSS3.Text  + "," );
			data = data + ( this.textBoxSS4.Text  + "," );
			data = data + ( this.textBoxSS5.Text  + "," );
			data = data + ( this.textBoxSS6.Text  + "," );
			data = data + ( this.textBoxSS7.Text  + "," );
			data = data + ( this.textBoxSS8.Text  + "," );
			data = data + ( this.textBoxSS9.Text  + "," );
			data = data + ( this.textBoxSS10.Text + "," );
			data = data + ( this.textBoxSS11.Text + "," );
			data = data + ( this.textBoxSS12.Text + "," );
			data = data + ( this.textBoxSS13.Text + "," );
			data = data + ( this.textBoxSS14.Text + "," );
			data = data + ( this.textBoxSS15.Text );

			// Closing in finally releases the file even if WriteLine throws; the exception still
			// propagates, so true is returned only after a completed write.
			try
			{
				sw.WriteLine(data);
			}
			finally
			{
				sw.Close();
			}
			return true;
		}
		/// <summary>
		/// SaveCsvFileの逆: 1行16項目(Shift-JIS)をシーンのテキストボックスへ読み込む
		/// </summary>
		private bool LoadCsvFile(string path)
		{
			string data = null;
			string[] fields = null;
			System.IO.StreamReader sr = null;

			sr = new System.IO.StreamReader(path, System.Text.Encoding.GetEncoding("shift-jis"));
			// Only the first line is read; an empty file yields null, and the method returns false
			// with the text boxes unchanged.
			data = sr.ReadLine();
			sr.Close();
			if ( data == null )
				return false;

			fields = data.Split(',');
			// Copies the smaller of the two counts. A short line leaves the remaining boxes as
			// they were, and extra fields are ignored.
			for (int i = 0; (i < this.arTextBox.Length) && (i < fields.Length); i++)
			{
				this.arTextBox[i].Text = fields[i];
			}
			return true;
		}

		private void Create_Fadelist()
		{
			// The position in this list equals the fade time code 0–15, so SelectedIndex can be
			// set straight from CSlave.Fadetime.
			string[] strF = {
								" 0 (no fade)" ,
								" 1 ( 0.7sec)" ,
								" 2 ( 1.0sec)" ,
								" 3 ( 1.4sec)" ,
								" 4 ( 2.0sec)" ,
								" 5 ( 2.8sec)" ,
								" 6 ( 4.0sec)" ,
								" 7 ( 5.7sec)" ,
								" 8 ( 8.0sec)" ,
								" 9 (11.3sec)" ,
								"10 (16.0sec)" ,
								"11 (22.6sec)" ,
								"12 (32.0sec)" ,
								"13 (45.3sec)" ,
								"14 (64.0sec)" ,
								"15 (90.5sec)"
							};
			// This list starts at code 1, so an entry's index is the fade rate minus one, the
			// offset that UpdateView applies.
			string[] strR = {
								" 1 (358steps/sec)",
								" 2 (253steps/sec)",
								" 3 (179steps/sec)",
								" 4 (127steps/sec)",
								" 5 ( 89.4steps/sec)",
								" 6 ( 63.3steps/sec)",
								" 7 ( 44.7steps/sec)",
								" 8 ( 31.6steps/sec)",
								" 9 ( 22.4steps/sec)",
								"10 ( 15.8steps/sec)",
								"11 ( 11.2steps/sec)",
								"12 (  7.9steps/sec)",
								"13 (  5.6steps/sec)",
								"14 (  4.0steps/sec)",
								"15 (  2.8steps/sec)"
							};
			int i;

			// Items are appended, not replaced, so a second call would list every entry twice.
			for ( i = 0; i < strF.Length; i++ )			
			{
				this.cmbFadeTime.Items.Add(strF[i]);
			}

			for ( i = 0; i < strR.Length; i++ )			
			{
				this.cmbFadeRate.Items.Add(strR[i]);
			}
		}

		/// <summary>
		/// Fills the fade combos and scene text boxes from the CSlave whose Address matches
		/// selectNode. CreateArrays_Limit stores each slave at the index of its own address, so at
		/// most one entry matches. Group and broadcast codes match none and leave the controls as
		/// they are.
		/// </summary>
		private void UpdateView(string selectNode)
		{
			int address = 0;
			int i;
		
			address = this.getSelectedAddress(selectNode);
			for (int index = 0; index < this.arSlave.Length; ++index)
			{
				if (this.arSlave[index] != null && this.arSlave[index].Address == address)
				{
					this.cmbFadeTime.SelectedIndex = this.arSlave[index].Fadetime;
					// -1 (no answer) clears the selection. Otherwise codes 1–15 map to indices
					// 0–14, and a stored 0 also gives index -1.
					if ( -1 == this.arSlave[index].Faderate )
					{
						this.cmbFadeRate.SelectedIndex = this.arSlave[index].Faderate;
					}
					else
					{
						this.cmbFadeRate.SelectedIndex = this.arSlave[index].Faderate-1;
					}
					for (i=0;i<this.arTextBox.Length;i++)
					{
						// An unanswered scene is shown as the text "-1" here, while AddQueryView
						// leaves such cells blank.
						this.arTextBox[i].Text = Convert.ToString(this.arSlave[index].Scene[i]);
					}
					// The boxes now hold the device's values, so all sixteen update flags are
					// cleared and the labels are recoloured.
					for (i = 0; i < 16; i++)
					{
						this.arUpdateFlg[i] = null;
					}
					this.Changelabelcolor();
					this.CreateQueryView();
				}
				else
					continue;
			}
		}

		/// <summary>
		/// Builds 26 columns: Address, nine value columns, then S0–S15. AddQueryView adds sub-items
		/// by position, so any column added, removed or moved here must be matched there.
		/// </summary>
		private void InitQueryView()
		{
			this.listView1.Columns.Clear();
			this.listView1.Items.Clear();
			// 最初のタブ
			this.listView1.Columns.Add("Address", 70, HorizontalAlignment.Center);
			// 2つ目のタブ
			this.listView1.Columns.Add("Actual", 70, HorizontalAlignment.Center);
			// 3つ目のタブ
			this.listView1.Columns.Add("Ph. Min.", 70, HorizontalAlignment.Center);
			// 4つ目のタブ
			this.listView1.Columns.Add("Min. Level", 70, HorizontalAlignment.Center);
			// 5つ目のタブ
			this.listView1.Columns.Add("Max. Level", 70, HorizontalAlignment.Center);
			// 6つ目のタブ
			this.listView1.Columns.Add("P-ON Level", 70, HorizontalAlignment.Center);
			// 7つ目のタブ
			this.listView1.Columns.Add("Failure", 70, HorizontalAlignment.Center);
			// 8つ目のタブ
			this.listView1.Columns.Add("Fade Time", 70, HorizontalAlignment.Center);
			// 9つ目のタブ
			this.listView1.Columns.Add("Fade Rate", 70, HorizontalAlignment.Center);
			// 10つ目のタブ
			this.listView1.Columns.Add("DTR", 50, HorizontalAlignment.Center);
			// 11つ目のタブ
			this.listView1.Columns.Add("S0", 40, HorizontalAlignment.Center);
			// 12つ目のタブ
			this.listView1.Columns.Add("S1", 40, HorizontalAlignment.Center);
			// 13つ目のタブ
			this.listView1.Columns.Add("S2", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S3", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S4", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S5", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S6", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S7", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S8", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S9", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S10", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S11", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S12", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S13", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S14", 40, HorizontalAlignment.Center);
			this.listView1.Columns.Add("S15", 40, HorizontalAlignment.Center);
		}
		/// <summary>
		/// Rows follow the last chosen tree node. 0–63 shows that slave, 64–79 shows each member of
		/// group code&amp;0xf (e.g. 70 → group 6) in the group's sorted order, and 127 shows every
		/// scanned slave 0–63. -1 leaves the list empty.
		/// </summary>
		private void CreateQueryView()
		{
			int address;
			CGroup Group = null;

			// Clearing first stops rows from the previous selection from remaining in the list.
			this.listView1.Items.Clear();
			address = this.getSelectedAddress("");

			if ( (0 <= address) && (address <= 63) )
			{
				// Slave
				this.AddQueryView(address);
			}
			else if ( (64 <= address) && (address <= 79) )
			{
				// Group
				Group = this.arGroup[address&0xf];
				if ( (Group.arSlave != null) && (Group.arSlave.Length != 0) )
				{
					for(int i=0;i<Group.arSlave.Length;i++)
					{
						if ( Group.arSlave[i] == null )
							continue;
						this.AddQueryView(Group.arSlave[i].Address);
					}
				}
			}
			else if ( address == 127 )
			{
				// Broad Cast
				for(int i=0;i<64;i++)
				{
					//	null
					if ( this.arSlave[i] == null)
						continue;
					this.AddQueryView(i);
				}
			}

		}
		/// <summary>
		/// Appends one row for arSlave[address], and a missing slave adds nothing. Each negative
		/// value, meaning no answer, becomes an empty cell, so 0 and no answer look different.
		/// </summary>
		private void AddQueryView(int address)
		{
			string sValue = null;
			CSlave Slave = null;
			int i;
			int index;
			ListViewItem itm = null;

			Slave = this.arSlave[address];

			if ( Slave == null )
				return;

			itm = this.listView1.Items.Add(Convert.ToString(address));
			// use the listsubitem color
			itm.UseItemStyleForSubItems = false;

			// index locates the new row so that sub-items can be appended to it. The order of the
			// Add calls below must match InitQueryView's columns.
			index = itm.Index;
			// actual
			if (Slave.ActualLevel >= 0)
				sValue = Convert.ToString(Slave.ActualLevel);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);

			// Ph.
			if (Slave.PhisicalMinLevel >= 0)
				sValue = Convert.ToString(Slave.PhisicalMinLevel);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);

			// Min. Level
			if (Slave.MinLevel >= 0)
				sValue = Convert.ToString(Slave.MinLevel);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);

			// Max. Level
			if (Slave.MaxLevel >= 0)
				sValue = Convert.ToString(Slave.MaxLevel);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);
			// P-ON Level
			if (Slave.PowerOnLevel >= 0)
				sValue = Convert.ToString(Slave.PowerOnLevel);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);
			// Failure
			if (Slave.SystemFailureLevel >= 0)
				sValue = Convert.ToString(Slave.SystemFailureLevel);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);
			// Fade TIme
			if (Slave.Fadetime >= 0)
				sValue = Convert.ToString(Slave.Fadetime);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);
			// Fade Rate
			if (Slave.Faderate >= 0)
				sValue = Convert.ToString(Slave.Faderate);
			else
				sValue = "";
			// Fade rate appears as the raw code, not as the combo index used in UpdateView.
			this.listView1.Items[index].SubItems.Add(sValue);

			// DTR
			if (Slave.DTR >= 0)
				sValue = Convert.ToString(Slave.DTR);
			else
				sValue = "";
			this.listView1.Items[index].SubItems.Add(sValue);

			// Scene 0-15
			for (i = 0; i < Slave.Scene.Length; i++)
			{
				if (Slave.Scene[i] >= 0)
					sValue = Convert.ToString(Slave.Scene[i]);
				else
					sValue = "";
				this.listView1.Items[index].SubItems.Add(sValue);
			}
		}

		/// <summary>
		/// ノード名から選択コードを求める ""は前回クリックしたノード
		/// 0-63:短アドレス 64+n:グループ 127:ブロードキャスト -1:その他
		/// </summary>
		public int getSelectedAddress(string node)
		{
			if ( node == "" )
				node = this.SelectNode;

			if ( node == "Broadcast" )
				return 127;
			// Substring(6) drops "Group " and Substring(8) drops "Address ", so "Group 3" gives 64
			// + 3 = 67 and "Address 12" gives 12. These prefixes must match the texts
			// Update_TreeView writes, and a non-numeric remainder makes Convert.ToInt32 throw.
			if ( node.StartsWith("Group ") )
				return 64 + Convert.ToInt32(node.Substring(6));
			if ( node.StartsWith("Address ") )
				return Convert.ToInt32(node.Substring(8));
			return -1;
		}

		/// <summary>
		/// 全アドレス(0-63)でCreateArrays_Limit
		/// </summary>
		private void CreateArrays()
		{
			// Passing addresses in ascending order also means group members are collected already
			// in address order, so Slave_sort receives sorted input.
			int[] arAdd = new int[64];

			for (int i = 0; i < arAdd.Length; i++)
				arAdd[i] = i;
			this.CreateArrays_Limit(arAdd);
		}

		/// <summary>
		/// 指定アドレスのうちQUERY CONTROL GEARに応答する機器のCSlaveを作り、
		/// QUERY GROUPSでグループに振り分ける。グループのメンバーはアドレス順に並べる。
		/// </summary>
		private void CreateArrays_Limit(int[] addresses)
		{
			System.Collections.Generic.List<CSlave>[] arMember = new System.Collections.Generic.List<CSlave>[16];
			CSlave Slave = null;
			int adrFlag;
			int groups;
			int answer;
			int i, j;

			// Both arrays are replaced on every call, so slaves at addresses outside the list
			// disappear until the next full scan.
			this.arSlave = new CSlave[64];
			this.arGroup = new CGroup[16];
			for ( i = 0; i < 16; i++ )
				arMember[i] = new System.Collections.Generic.List<CSlave>();

			for ( i = 0; i < addresses.Length; i++ )
			{
				// The address byte holds the short address in bits 1–6 with bit 0 set; e.g.
				// address 5 gives (5<<1)|1 = 11.
				adrFlag = (addresses[i] << 1) | 1;
				// 145: QUERY CONTROL GEAR
				if ( this.CmdList.CWrite_ManCmd(145, adrFlag, 0) == -1 )
					continue;

				// Only addresses that answered reach this point. The others stay null in arSlave,
				// and every view and query loop tests for that.
				Slave = new CSlave();
				Slave.Address = addresses[i];
				this.arSlave[addresses[i]] = Slave;

				// 192: QUERY GROUPS (0- 7)  193: QUERY GROUPS (8-15)
				groups = 0;
				answer = this.CmdList.CWrite_ManCmd(192, adrFlag, 0);
				if ( answer >= 0 )
					groups = answer;
				answer = this.CmdList.CWrite_ManCmd(193, adrFlag, 0);
				if ( answer >= 0 )
					groups = groups | (answer << 8);

				for ( j = 0; j < 16; j++ )
				{
					if ( (groups & (1 << j)) == 0 )
						continue;
					arMember[j].Add(Slave);
					// Any group bit sets this flag, and Update_TreeView lists slaves without it
					// under Not Assigned.
					Slave.bGroupAssign = true;
				}
			}

			for ( i = 0; i < 16; i++ )
			{
				// Every group gets a CGroup, even an empty one, so arGroup has no null entries
				// after a scan. Update_TreeView hides empty groups with its length check.
				this.arGroup[i] = new CGroup();
				this.arGroup[i].arSlave = arMember[i].ToArray();
				// Zero or one member needs no sorting, and an empty array would make Slave_sort
				// read arAdd[0] out of range.
				if ( this.arGroup[i].arSlave.Length < 2 )
					continue;

				// arAdd holds the member addresses as sort keys, and Slave_sort swaps them and the
				// CSlave references in step.
				int[] arAdd = new int[this.arGroup[i].arSlave.Length];
				for ( j = 0; j < arAdd.Length; j++ )
					arAdd[j] = this.arGroup[i].arSlave[j].Address;
				this.Slave_sort(this.arGroup[i], arAdd, 0, arAdd.Length - 1);
			}
		}

		/// <summary>
		/// 機器の値を問い合わせてCSlaveに入れる。応答がない値は-1のまま。
		/// </summary>
		private void QuerySlave(int address)
		{
			CSlave Slave = this.arSlave[address];
			int adrFlag = (address << 1) | 1;
			int fade;

			if ( Slave == null )
				return;

			// Each field gets its own command. One unanswered command sets only that field to -1,
			// and the remaining commands are still sent.
			Slave.ActualLevel = this.QueryValue(160, adrFlag);
			Slave.PhisicalMinLevel = this.QueryValue(154, adrFlag);
			Slave.MinLevel = this.QueryValue(162, adrFlag);
			Slave.MaxLevel = this.QueryValue(161, adrFlag);
			Slave.PowerOnLevel = this.QueryValue(163, adrFlag);
			Slave.SystemFailureLevel = this.QueryValue(164, adrFlag);
			// 上位4ビット:Fade Time 下位4ビット:Fade Rate
			fade = this.QueryValue(165, adrFlag);
			if ( fade >= 0 )
			{
				// e.g. an answer of 0x47 gives fade time 4 and fade rate 7.
				Slave.Fadetime = (fade >> 4) & 0xf;
				Slave.Faderate = fade & 0xf;
			}
			else
			{
				Slave.Fadetime = -1;
				Slave.Faderate = -1;
			}
			Slave.DTR = this.QueryValue(152, adrFlag);
			for (int i = 0; i < 16; i++)
			{
				// The scene commands are consecutive, 176 for scene 0 through 191 for scene 15.
				Slave.Scene[i] = this.QueryValue(176 + i, adrFlag);
			}
		}

		// 問い合わせ (応答なし・衝突は-1)
		private int QueryValue(int command, int adrFlag)
		{
			int answer = this.CmdList.CWrite_ManCmd(command, adrFlag, 0);

			// Every negative return is folded to -1, the single no-value marker that the views
			// test for with >= 0.
			if ( answer < 0 )
				return -1;
			return answer;
		}

		private void Update_TreeView()
		{
			int i, j;
			TreeNode nRoot = null;
			TreeNode nChild = null;
			int Version=0;

			// The tree is rebuilt from scratch, so earlier expansion and selection are lost.
			treeView1.Nodes.Clear();
			Cursor.Current = Cursors.WaitCursor;
			Version = this.daliControl.GetVersion();
			// The version is split into decimal digits; e.g. 23 gives (23/10)&0xf = 2 and
			// (23%10)&0xf = 3, showing "DALI Master Ver.2.3".
			nRoot = treeView1.Nodes.Add(String.Format("DALI Master Ver.{0:d}.{1:d}",(Version/10)&0xf,(Version%10)&0xf));
			nRoot.Nodes.Add("Broadcast");
			// Before any scan only the root and Broadcast are shown.
			if ( this.arGroup == null )
				return ;
			for ( i = 0; i < this.arGroup.Length; i++ )			
			{
				//	null
				if ( this.arGroup[i] == null )
					continue;
				//	Empty
				if ( (this.arGroup[i].arSlave == null) || (this.arGroup[i].arSlave.Length == 0) )
					continue;

				// getSelectedAddress parses the "Group n" and "Address n" texts back, and
				// contextMenuStrip1_Opening matches them by prefix, so changing the format breaks
				// both.
				nChild = nRoot.Nodes.Add(String.Format("Group {0:d}", i));
				for ( j = 0; j < this.arGroup[i].arSlave.Length; j++ )			
				{
					//	null
					if ( this.arGroup[i].arSlave[j] == null )
						continue;

					nChild.Nodes.Add(String.Format("Address {0:d}", this.arGroup[i].arSlave[j].Address));

				}
				nChild.Expand();
				this.arGroup[i].Node = nChild;

			}

			nChild = nRoot.Nodes.Add("Not Assigned");
			for ( i = 0; i < this.arSlave.Length; i++ )			
			{
				//	null
				if ( this.arSlave[i] == null )
					continue;
				if ( this.arSlave[i].bGroupAssign == false )
				{
					nChild.Nodes.Add(String.Format("Address {0:d}", i ));
				}
			}
			// The Not Assigned node is dropped when every scanned slave belongs to some group.
			if (nChild.Nodes.Count == 0)
			{
				nChild.Remove();
			}

			nRoot.Expand();
			Cursor.Current = Cursors.Default;

		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			TreeViewHitTestInfo hitTest = null;
			string TreeName = null;
			
			Point pt;
			Point ptClient;

			// The node under the mouse is selected before the menu opens, so a right-click also
			// moves the tree selection.
			pt = Cursor.Position;
			ptClient = this.treeView1.PointToClient(pt);
			hitTest = this.treeView1.HitTest(ptClient.X, ptClient.Y);
			treeView1.SelectedNode = hitTest.Node;

			// Cancelling keeps a menu from opening when the click hits no node.
			if (hitTest.Node == null)
			{
				e.Cancel = true;
			}
			else
			{
				// Items are rebuilt on each opening so that they fit the kind of node clicked.
				contextMenuStrip1.Items.Clear();

				TreeName = hitTest.Node.Text;

				// Texts are matched by prefix. "Not Assigned" matches no branch and leaves the
				// menu without items, and the root matches the DALI branch, which adds nothing.
				if (TreeName.Substring(0, 5) == "Broad")
				{
					contextMenuStrip1.Items.Add("&Add to Group", null, this.addToGroupToolStripMenuItem_Click);
					contextMenuStrip1.Items.Add("&Remove from Group", null, this.removeFromGroupToolStripMenuItem_Click);
				}
				else if (TreeName.Substring(0, 5) == "Group")
				{
					contextMenuStrip1.Items.Add("&Add to Group", null, this.addToGroupToolStripMenuItem_Click);
					contextMenuStrip1.Items.Add("&Remove from Group", null, this.removeFromGroupToolStripMenuItem_Click);
				}
				else if (TreeName.Substring(0, 7) == "Address")
				{
					contextMenuStrip1.Items.Add("&Add to Group", null, this.addToGroupToolStripMenuItem_Click);
					// Address nodes get Remove in place of Remove from Group, wired to the same
					// handler, plus Query and Change Short Address.
					contextMenuStrip1.Items.Add("&Remove", null, this.removeFromGroupToolStripMenuItem_Click);
					contextMenuStrip1.Items.Add("&Query", null, this.queryToolStripMenuItem_Click);
					contextMenuStrip1.Items.Add("&Change Short Address",null,this.changeShortAddressToolStripMenuItem_Click);

				}
				else if (TreeName.Substring(0, 4) == "DALI")
				{
					;
				}


			}
		}

		private void queryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int address = 0;
			CGroup Group = null;
			
			// Targets follow the same address codes as CreateQueryView.
			address = this.getSelectedAddress("");

			if ( (0 <= address) && (address <= 63) )
			{
				// Slave
				this.QuerySlave(address&0x3f);
			}
			else if ( (64 <= address) && (address <= 79) )
			{
				// Group
				Group = this.arGroup[address&0xf];
				if ( (Group == null) || (Group.arSlave == null) )
					return;
				for(int i=0;i<Group.arSlave.Length;i++)
				{
					//	null
					if ( Group.arSlave[i] == null )
						continue;
					// Query
					this.QuerySlave(Group.arSlave[i].Address);
				}
			}
			else if ( address == 127 )
			{
				// Broad Cast
				for(int i=0;i<16;i++)
				{
 					Group = this.arGroup[i];
					//	null
					if ( Group == null)
						continue;
					
					// After CreateArrays_Limit arSlave is not null, because ToArray returns an
					// array even for an empty list.
					if ( Group.arSlave == null )
						return;
					for(int j=0;j<Group.arSlave.Length;j++)
					{
						//	null
						if ( Group.arSlave[j] == null )
							continue;
						// Query
						this.QuerySlave(Group.arSlave[j].Address);
					}
				}
			}
			else
			{
				// Code -1 ends here without refreshing the list.
				return;
			}
			this.CreateQueryView();
			
		}

		private void versionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmVersion VersionForm = new frmVersion();
			VersionForm.ShowDialog();
	
		}


		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Rescans all 64 addresses before rebuilding, since Update_TreeView only reads arGroup
			// and arSlave.
			this.CreateArrays();
			this.Update_TreeView();
		}

		private void queryToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			string selectAddress = null;
			if ( this.listView1.SelectedItems.Count == 0 )
				return;
			// Column 0 of a row holds the short address that AddQueryView wrote.
			selectAddress = this.listView1.SelectedItems[0].Text;
			if ( selectAddress == "" )
				return;

			int address = Convert.ToInt16(selectAddress);
			this.QuerySlave(address&0x3f);
			// The list is rebuilt for the tree selection, so every row is redrawn, not only the
			// queried one.
			this.CreateQueryView();
		}

		private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
		{
			bool bEnable = true;
			if(this.listView1.SelectedItems.Count == 0)
				bEnable = false;
			else if(this.listView1.SelectedItems[0].Text == "")
				bEnable = false;

			// The list menu is disabled unless a row with an address in column 0 is selected, the
			// same conditions queryToolStripMenuItem1_Click checks.
			this.contextMenuStrip2.Enabled = bEnable;

		}

		/// <summary>
		/// Quicksort on arAdd from start to end inclusive, swapping Group.arSlave in step so
		/// members end in ascending address order. Pointers do not move after a swap, so keys must
		/// be distinct, as CreateArrays supplies. Trace {9,3,5}: pivot 3 swaps to {3,9,5}, j stops
		/// at 0, then {9,5} with pivot 9 swaps to {3,5,9}.
		/// </summary>
		private void Slave_sort(CGroup Group, int[] arAdd, int start, int end)
		{
			int i;
			int j;
			int pivot;
			int buf;
			CSlave buf_2 = null;


			pivot = arAdd[(start+end)/2] ;
			i = start ;
			j = end ;
			// The loop ends through the i >= j break, or when j has reached 0.
			while (j != 0)
			{
				while (arAdd[i] < pivot)
					i++ ;
				while (arAdd[j] > pivot)
					j-- ;
				if (i >= j)
					break ;

				//	バッファにセットする
				buf = arAdd[i] ;
				buf_2 = Group.arSlave[i];

				//	入れ替えをする
				arAdd[i] = arAdd[j] ;
				Group.arSlave[i] = Group.arSlave[j];

				//	バッファに保存した値を入れ替える
				arAdd[j] = buf ;
				Group.arSlave[j] = buf_2;
			}

			// Each side is sorted only when it holds at least two entries.
			if ( start < (i-1) )
			{
				this.Slave_sort(Group, arAdd, start, (i-1)) ;
			}
			if ( ((j+1)) < end )
			{
				this.Slave_sort(Group, arAdd, (j+1), end) ;
			}
		}

		/// <summary>
		/// Checks that text holds only '0'–'9' (0x30–0x39). At the first other character it removes
		/// the last character of txtDirectValue (textbox 1) or txtSettingValue (textbox 2) and
		/// returns false; e.g. "12a" becomes "12". The last character is removed, not the offending
		/// one, so the bad character has to be the one just typed at the end. Empty text returns
		/// true.
		/// </summary>
		private bool Check_input(string text , int textbox)
		{
			for ( int i = 0 ; i < text.Length ; i ++ )
			{
				char c = text[i] ;
				// 数値でない場合
				if ( ( c <= 0x2f ) || ( c >= 0x3a ) )
				{
					// ダイレクト制御のとき
					if ( textbox == 1 )
					{
						// 入力文字列最後尾の文字列を削除する
						txtDirectValue.Text = txtDirectValue.Text.Substring(0, txtDirectValue.TextLength - 1);
					}
					// 設定値のとき
					if ( textbox == 2 )
					{
						// 入力文字列最後尾の文字列を削除する
						txtSettingValue.Text = txtSettingValue.Text.Substring(0, txtSettingValue.TextLength-1);
					}
					return false;
				}
			}
			return true;

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// finally ensures base.Dispose(true) runs even if ReleaseComponents throws. The
				// finalizer path skips ReleaseComponents and disposes only the base.
				try
				{
					this.ReleaseComponents();
				}
				finally
				{
					base.Dispose(true);	
				}
			}
			else
			{
				base.Dispose(false);	
			}
		}

	}
}
