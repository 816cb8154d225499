/*
 * Edits up to seven daily time windows for one terminal, stores them as a row in sTimeArea, and
 * sends them to the device over a socket or reads them back from it. The terminal number comes in
 * through AccessibleDescription, the CurrTerminalNum setter or the terminal picker. Writing it
 * into txtTerminalNum fires the TextChanged handler, which refills the time-number list. Load can
 * prefill the windows from the database, and chkChange opens window n+1 only while window n is
 * checked. Save builds both the SQL row and the device payload from the same "HH:mm-HH:mm"
 * strings, and the read button parses the device reply back into the pickers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using gFunction;
using MyTrans2013;

namespace IxroTia.Controller
{
	public class frmTimeSet78786 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbTimeNum;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnHoliday;
		private System.Windows.Forms.CheckBox chkHoliday;
		private System.Windows.Forms.CheckBox chkWeek7;
		private System.Windows.Forms.CheckBox chkWeek6;
		private System.Windows.Forms.CheckBox chkWeek5;
		private System.Windows.Forms.CheckBox chkWeek4;
		private System.Windows.Forms.CheckBox chkWeek3;
		private System.Windows.Forms.CheckBox chkWeek2;
		private System.Windows.Forms.CheckBox chkWeek1;
		private System.Windows.Forms.GroupBox gbArea;
		private System.Windows.Forms.CheckBox chkArea7;
		private System.Windows.Forms.CheckBox chkArea6;
		private System.Windows.Forms.CheckBox chkArea5;
		private System.Windows.Forms.CheckBox chkArea4;
		private System.Windows.Forms.CheckBox chkArea3;
		private System.Windows.Forms.CheckBox chkArea2;
		private System.Windows.Forms.CheckBox chkArea1;
		private System.Windows.Forms.DateTimePicker dtpArea11;
		private System.Windows.Forms.DateTimePicker dtpArea72;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DateTimePicker dtpArea71;
		private System.Windows.Forms.DateTimePicker dtpArea62;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker dtpArea61;
		private System.Windows.Forms.DateTimePicker dtpArea52;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DateTimePicker dtpArea51;
		private System.Windows.Forms.DateTimePicker dtpArea42;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dtpArea41;
		private System.Windows.Forms.DateTimePicker dtpArea32;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dtpArea31;
		private System.Windows.Forms.DateTimePicker dtpArea22;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dtpArea21;
		private System.Windows.Forms.DateTimePicker dtpArea12;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.TextBox txtTerminalNum;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnReadFromTerminal;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Database access object shared by every query and update in the form; each call passes a
        /// complete SQL string.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
		private DataGridViewRow _CurrRow = null;
		private CheckBox[] MyWeek = null;
		/// <summary>
		/// Row n holds window n+1's pickers: column 0 is the start time and column 1 the end time.
		/// chkChange indexes this array and MyTime with the same zero-based window number.
		/// </summary>
		private DateTimePicker[,] MyTimeValue = null;
		private CheckBox[] MyTime = null;

		public frmTimeSet78786()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Write-only; assigning it fires txtTerminalNum_TextChanged, so the time-number list is
        /// rebuilt for the new terminal.
        /// </summary>
        public string CurrTerminalNum
        {
            set
            {
                txtTerminalNum.Text = value;
            }
        }

        public DataGridViewRow CurrRow
		{
			set
			{
				_CurrRow = value;
			}
		}

		private void frmTimeSet78786_Load(object sender, System.EventArgs e)
		{
			MyWeek = new CheckBox[]{
                                     chkWeek1,chkWeek2,chkWeek3,chkWeek4,chkWeek5,chkWeek6,chkWeek7,chkHoliday
                                   };
			MyTime = new CheckBox[]
				{
					chkArea1,chkArea2,chkArea3,chkArea4,chkArea5,chkArea6,chkArea7
				};
			MyTimeValue = new DateTimePicker[,]{
												   {dtpArea11,dtpArea12},{dtpArea21,dtpArea22},{dtpArea31,dtpArea32},{dtpArea41,dtpArea42},
												   {dtpArea51,dtpArea52},{dtpArea61,dtpArea62},{dtpArea71,dtpArea72}
											   };

			// A caller can pass a terminal number here before showing the form; a value that is
			// not an integer makes Convert.ToInt32 throw. Only the first matching sTimeArea row is
			// read.
			if(!string.IsNullOrEmpty(this.AccessibleDescription))
			{
				int iTerminalNum = Convert.ToInt32(this.AccessibleDescription);
				txtTerminalNum.Text = iTerminalNum.ToString();
				DataSet MyDataSet = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = "+iTerminalNum);
				if(MyDataSet.Tables[0].Rows.Count > 0)
				{
					DataRow MyDataRow = MyDataSet.Tables[0].Rows[0];
					// Windows are numbered 1 to 7 to match the columns sTime1..sTime7 and
					// eTime1..eTime7 and the control names chkArea1..chkArea7.
					for(int i=1;i<8;i++)
					{
						string Start = Convert.ToDateTime(MyDataRow["sTime"+i]).ToString("HH:mm");
						string End = Convert.ToDateTime(MyDataRow["eTime"+i]).ToString("HH:mm");

						// A window counts as set unless both ends are 00:00; otherwise it
						// stays unchecked. Checking it fires chkChange, which enables the next
						// window.
						if(Start != "00:00" || End != "00:00")
						{
							(gbArea.Controls["chkArea"+i] as CheckBox).Checked = true;
							(gbArea.Controls["dtpArea"+i+"1"] as DateTimePicker).Text = Start;
							(gbArea.Controls["dtpArea"+i+"2"] as DateTimePicker).Text = End;
						}
					}
				}
			}
			// Role 1 can view and read from the device but gets no Save or Delete buttons.
			if(frmLogin.GetOperaRole() == 1)
			{
				btnSave.Visible = false;
				btnDelete.Visible = false;
			}
		}

		/// <summary>
		/// Opens the holiday list modally; nothing from that dialog is read back into this form.
		/// </summary>
		private void btnHoliday_Click(object sender, System.EventArgs e)
		{
			Terminal.frmHolidayList MyFrm = new IxroTia.Terminal.frmHolidayList();
			MyFrm.ShowDialog();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
            //检查数据
            string[] Times = new string[7];
            // A window that is unchecked becomes "00:00-00:00", the same value the validation loop
            // and Load treat as unset. Picker Text follows the designer's "HH:mm" custom format,
            // so each entry looks like "08:30-17:30".
            Times[0] = chkArea1.Checked ? dtpArea11.Text + "-" + dtpArea12.Text : "00:00-00:00";
            Times[1] = chkArea2.Checked ? dtpArea21.Text + "-" + dtpArea22.Text : "00:00-00:00";
            Times[2] = chkArea3.Checked ? dtpArea31.Text + "-" + dtpArea32.Text : "00:00-00:00";
            Times[3] = chkArea4.Checked ? dtpArea41.Text + "-" + dtpArea42.Text : "00:00-00:00";
            Times[4] = chkArea5.Checked ? dtpArea51.Text + "-" + dtpArea52.Text : "00:00-00:00";
            Times[5] = chkArea6.Checked ? dtpArea61.Text + "-" + dtpArea62.Text : "00:00-00:00";
            Times[6] = chkArea7.Checked ? dtpArea71.Text + "-" + dtpArea72.Text : "00:00-00:00";

            // The loop stops at the first window that is not "00:00-00:00" and reaches the message
            // only when i is 6 and all seven are zero. A checked window left at 00:00-00:00 still
            // counts as empty.
            for (int i = 0; i < 7; i++)
            {
                if (Times[i] != "00:00-00:00")
                {
                    break;
                }
                else if (i == 6)
                {    
                    MessageBox.Show("请至少让一个时区有效！\r\n\r\n起始时间和结束时间都为“00：00”视为无效时区！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            //处理下载数据
            string[] Allsj = new string[14];
            for (int i = 0; i < Times.Length; i++)
            {
                Allsj[i * 2] = Times[i].Split('-')[0];
                Allsj[i * 2 + 1] = Times[i].Split('-')[1];
            }

			// TimeNum is always written as 2, and each week or holiday checkbox becomes 0 or 1
			// through Convert.ToInt32(bool). Underscores are stripped from the terminal number
			// before it is spliced in.
			string strSql = 
				"Insert into sTimeArea(TerminalNum,TimeNum,Week1,Week2,Week3,Week4,Week5,Week6,Week7,Holiday";
			strSql += ",sTime1,eTime1,sTime2,eTime2,sTime3,eTime3,sTime4,eTime4,sTime5,eTime5,sTime6,eTime6,sTime7,eTime7) Values(";
			strSql += txtTerminalNum.Text.Trim().Replace("_","")+",2,"+Convert.ToInt32(chkWeek1.Checked)+","+Convert.ToInt32(chkWeek2.Checked)+","+Convert.ToInt32(chkWeek3.Checked)+","+Convert.ToInt32(chkWeek4.Checked)
				+","+Convert.ToInt32(chkWeek5.Checked)+","+Convert.ToInt32(chkWeek6.Checked)+","+Convert.ToInt32(chkWeek7.Checked)+","+Convert.ToInt32(chkHoliday.Checked)+",'"
				+ Times[0].Split('-')[0] + "','" + Times[0].Split('-')[1] + "','" + Times[1].Split('-')[0] + "','" + Times[1].Split('-')[1] + "','"
				+ Times[2].Split('-')[0] + "','" + Times[2].Split('-')[1] + "','" + Times[3].Split('-')[0] + "','" + Times[3].Split('-')[1] + "','"
				+ Times[4].Split('-')[0] + "','" + Times[4].Split('-')[1] + "','" + Times[5].Split('-')[0] + "','" + Times[5].Split('-')[1] + "','"
				+ Times[6].Split('-')[0] + "','" + Times[6].Split('-')[1] + "')";
			// Every sTimeArea row for this terminal is removed before the insert, whatever its
			// TimeNum; the delete's row count is not checked.
			dal.UpdateRecordset("Delete from sTimeArea Where TerminalNum = "+txtTerminalNum.Text.Trim().Replace("_",""));	//删除老数据
			// Success means the insert reported at least one affected row. Only then is the
			// terminal's connection data looked up and the device contacted.
			if(dal.UpdateRecordset(strSql)>0)
			{
				DataSet MyDataSet = dal.GetDataSet("Select * from sTerminal Where TerminalNum = "+txtTerminalNum.Text.Trim());
				if(MyDataSet.Tables[0].Rows.Count > 0)
				{
                    string strTComID = MyDataSet.Tables[0].Rows[0]["tComID"].ToString();
					int TPortNum = Convert.ToInt32(MyDataSet.Tables[0].Rows[0]["PortNum"]);
					string version = MyDataSet.Tables[0].Rows[0]["InnerVersion"].ToString();
					int TerminalNum = Convert.ToInt32(txtTerminalNum.Text.Trim());

					// Each window takes four bytes in order: start hour, start minute, end hour,
					// end minute. Seven windows fill bytes 0 to 27, and bytes 28 to 31 stay zero.
					byte[] bInfo = new byte[32];
                    for (int i = 0; i < bInfo.Length; i++) bInfo[i] = 0x00;
                    for (int i = 0; i < Times.Length; i++)
                    {
                        // The digits are parsed as base 16, so the decimal text is kept digit for
                        // digit: "08:30" gives 0x08, 0x30 and "23:59" gives 0x23, 0x59.
                        bInfo[i * 4 + 0] = Convert.ToByte(Times[i].Split('-')[0].Split(':')[0], 16);
                        bInfo[i * 4 + 1] = Convert.ToByte(Times[i].Split('-')[0].Split(':')[1], 16);
                        bInfo[i * 4 + 2] = Convert.ToByte(Times[i].Split('-')[1].Split(':')[0], 16);
                        bInfo[i * 4 + 3] = Convert.ToByte(Times[i].Split('-')[1].Split(':')[1], 16);
                    }

					/*********处理Socket通信***********/
					Trade MyTrade = new Trade();
					ToSocket Sockets = new ToSocket();
					// If the connection fails, nothing is shown to the user, although the database
					// row has already been replaced.
					if(Sockets.csjConnectSocket(strTComID,TPortNum,TerminalNum))
					{
						// The socket is closed before the reply is decoded, so decoding works only
						// on the returned bytes.
						byte[] bret = Sockets.csjSendTrans(TerminalNum, MyTrade.Encoder(TerminalNum, 5, 0, bInfo, version), 3);
						Sockets.csjDisConnectSocket();
						string commreceive = MyTrade.Decoder(bret, TerminalNum, ref bret);	//对返回字符进行分析
						{
							// Only the exact reply "0533" counts as success. Setting DialogResult
							// then closes the form when it was shown with ShowDialog.
							if(commreceive.Equals("0533"))
							{
								MessageBox.Show("下载完成！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								this.DialogResult = DialogResult.OK;
							}
							else
								MessageBox.Show("下载失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}
				}
				MyDataSet.Dispose();
			}
			else
				MessageBox.Show("信息保存失败！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("确定删除当前信息吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.Cancel) return;

			// Only the TimeNum 2 row is deleted, the same number that btnSave_Click inserts. The
			// form closes with OK when at least one row was removed.
			if(dal.UpdateRecordset("Delete from sTimeArea Where TimeNum = 2 and TerminalNum = "+txtTerminalNum.Text.Trim())>0)
				this.DialogResult = DialogResult.OK;
			else
				MessageBox.Show("信息删除失败！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		/// <summary>
		/// Handles CheckedChanged for all seven window checkboxes. The last character of the
		/// sender's name gives the window: chkArea3 yields index 2, which enables or disables
		/// chkArea4 and its two pickers.
		/// </summary>
		private void chkChange(object sender, System.EventArgs e)
		{
			CheckBox MyCheckBox = (CheckBox)sender;
			int TimeNum = Convert.ToInt32(MyCheckBox.Name.Substring(MyCheckBox.Name.Length-1))-1;
			// Window 7 has index 6, which is not below 6, so it affects nothing. Unchecking a
			// window only disables the next one and leaves its Checked state as it is.
			if(TimeNum < MyTime.Length-1)
			{
				MyTime[TimeNum+1].Enabled = MyCheckBox.Checked;
				MyTimeValue[TimeNum+1,0].Enabled = MyCheckBox.Checked;
				MyTimeValue[TimeNum+1,1].Enabled = MyCheckBox.Checked;
			}
		}

		/// <summary>
		/// Opens the terminal list in single-select mode. Its result has underscores stripped and
		/// goes into the read-only text box, which fires the TextChanged refresh.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
            Terminal.frmTerminalList MyFrm = new IxroTia.Terminal.frmTerminalList();
            MyFrm.ShowTerminalSingle = true;
            MyFrm.MultiSelect = false;
            MyFrm.ShowDialog();
            txtTerminalNum.Text = MyFrm.TerminalNumList.Replace("_", "");
		}

		private void txtTerminalNum_TextChanged(object sender, System.EventArgs e)
		{
			// An empty box, for example after the picker is closed without a choice, leaves the
			// list as it is.
			if(txtTerminalNum.Text.Length == 0) return;

			cmbTimeNum.Items.Clear();
			// Offers numbers from 2 up to MaxTimeNum - 1, which is 2 to 127, or 2 to 63 when the
			// version string starts with "1111" or "9999".
			int MaxTimeNum = 128;
			NormalFunction MyFunction = new NormalFunction();
			if(MyFunction.GetVersion().StartsWith("1111") || MyFunction.GetVersion().StartsWith("9999")) MaxTimeNum = 64;

			for(int i=2;i<MaxTimeNum;i++) cmbTimeNum.Items.Add(i.ToString());

			// Numbers already stored for this terminal are removed, so the list shows only free
			// numbers, and the first free one is selected.
			DataSet MyDataSet = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = "+txtTerminalNum.Text.Trim().Replace("_","")+" Order by TimeNum");
			for(int i=0;i<MyDataSet.Tables[0].Rows.Count;i++)
				cmbTimeNum.Items.Remove(MyDataSet.Tables[0].Rows[i]["TimeNum"].ToString());
			MyDataSet.Dispose();
			if(cmbTimeNum.Items.Count>0) cmbTimeNum.SelectedIndex = 0;
		}

		/// <summary>
		/// Sends command 6 with no payload and fills the windows from the reply. An empty reply
		/// shows a retry message, and a failed connection shows nothing.
		/// </summary>
		private void btnInstep_Click(object sender, System.EventArgs e)
		{
			DataSet MyDataSet = dal.GetDataSet("Select * from sTerminal Where TerminalNum = "+txtTerminalNum.Text.Trim());
			if(MyDataSet.Tables[0].Rows.Count > 0)
			{
                string strTComID = MyDataSet.Tables[0].Rows[0]["tComID"].ToString();
				int TPortNum = Convert.ToInt32(MyDataSet.Tables[0].Rows[0]["PortNum"]);
				int TerminalNum = Convert.ToInt32(txtTerminalNum.Text.Trim());

				Trade MyTrade = new Trade();
				ToSocket Sockets = new ToSocket();
				if(Sockets.csjConnectSocket(strTComID,TPortNum,TerminalNum))
				{
					byte[] bret = Sockets.csjSendTrans(TerminalNum, MyTrade.Encoder(TerminalNum, 6, 0, null,  MyDataSet.Tables[0].Rows[0]["InnerVersion"].ToString()), 3);
					Sockets.csjDisConnectSocket();
					if(bret != null)
					{
						string rec = MyTrade.Decoder(bret, TerminalNum, ref bret);
						// The decoded string holds one window per 8 characters: "08301730" checks
						// the window (8301730 > 0) and sets the pickers to "08:30" and "17:30".
						// "00000000" unchecks it, and chunks after the seventh are ignored.
						for(int i=0;i<rec.Length;i+=8)
						{
							int idx = (i/8)+1;
							if(idx < 8)
							{
								(gbArea.Controls["chkArea"+idx] as CheckBox).Checked = (Convert.ToInt32(rec.Substring(i,8)) > 0 ? true : false);
								(gbArea.Controls["dtpArea"+idx+"1"] as DateTimePicker).Text = rec.Substring(i,4).Insert(2,":");
								(gbArea.Controls["dtpArea"+idx+"2"] as DateTimePicker).Text = rec.Substring(i+4,4).Insert(2,":");
							}
						}
					}
					else
						MessageBox.Show("读取失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			MyDataSet.Dispose();
		}

		/// <summary>
		/// Disposes the designer's component container along with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.txtTerminalNum = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbTimeNum = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnHoliday = new System.Windows.Forms.Button();
			this.chkHoliday = new System.Windows.Forms.CheckBox();
			this.chkWeek7 = new System.Windows.Forms.CheckBox();
			this.chkWeek6 = new System.Windows.Forms.CheckBox();
			this.chkWeek5 = new System.Windows.Forms.CheckBox();
			this.chkWeek4 = new System.Windows.Forms.CheckBox();
			this.chkWeek3 = new System.Windows.Forms.CheckBox();
			this.chkWeek2 = new System.Windows.Forms.CheckBox();
			this.chkWeek1 = new System.Windows.Forms.CheckBox();
			this.gbArea = new System.Windows.Forms.GroupBox();
			this.dtpArea72 = new System.Windows.Forms.DateTimePicker();
			this.label8 = new System.Windows.Forms.Label();
			this.dtpArea71 = new System.Windows.Forms.DateTimePicker();
			this.dtpArea62 = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.dtpArea61 = new System.Windows.Forms.DateTimePicker();
			this.dtpArea52 = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.dtpArea51 = new System.Windows.Forms.DateTimePicker();
			this.dtpArea42 = new System.Windows.Forms.DateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.dtpArea41 = new System.Windows.Forms.DateTimePicker();
			this.dtpArea32 = new System.Windows.Forms.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.dtpArea31 = new System.Windows.Forms.DateTimePicker();
			this.dtpArea22 = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.dtpArea21 = new System.Windows.Forms.DateTimePicker();
			this.dtpArea12 = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.dtpArea11 = new System.Windows.Forms.DateTimePicker();
			this.chkArea7 = new System.Windows.Forms.CheckBox();
			this.chkArea6 = new System.Windows.Forms.CheckBox();
			this.chkArea5 = new System.Windows.Forms.CheckBox();
			this.chkArea4 = new System.Windows.Forms.CheckBox();
			this.chkArea3 = new System.Windows.Forms.CheckBox();
			this.chkArea2 = new System.Windows.Forms.CheckBox();
			this.chkArea1 = new System.Windows.Forms.CheckBox();
			this.btnReadFromTerminal = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.gbArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnSelect);
			this.groupBox1.Controls.Add(this.txtTerminalNum);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.cmbTimeNum);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(22, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(230, 84);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnSelect
			// 
			this.btnSelect.Location = new System.Drawing.Point(225, 20);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(46, 23);
			this.btnSelect.TabIndex = 15;
			this.btnSelect.Text = "选取";
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// txtTerminalNum
			// 
			this.txtTerminalNum.Location = new System.Drawing.Point(108, 21);
			this.txtTerminalNum.Name = "txtTerminalNum";
			this.txtTerminalNum.ReadOnly = true;
			this.txtTerminalNum.Size = new System.Drawing.Size(111, 21);
			this.txtTerminalNum.TabIndex = 14;
			this.txtTerminalNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTerminalNum.TextChanged += new System.EventHandler(this.txtTerminalNum_TextChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(22, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(89, 12);
			this.label9.TabIndex = 13;
			this.label9.Text = "设置的控制器：";
			// 
			// cmbTimeNum
			// 
			this.cmbTimeNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTimeNum.FormattingEnabled = true;
			this.cmbTimeNum.Location = new System.Drawing.Point(108, 48);
			this.cmbTimeNum.Name = "cmbTimeNum";
			this.cmbTimeNum.Size = new System.Drawing.Size(163, 20);
			this.cmbTimeNum.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(46, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "时段编号：";
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(197, 242);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(55, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "删除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(130, 242);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(122, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "下载时间点";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnHoliday);
			this.groupBox2.Controls.Add(this.chkHoliday);
			this.groupBox2.Controls.Add(this.chkWeek7);
			this.groupBox2.Controls.Add(this.chkWeek6);
			this.groupBox2.Controls.Add(this.chkWeek5);
			this.groupBox2.Controls.Add(this.chkWeek4);
			this.groupBox2.Controls.Add(this.chkWeek3);
			this.groupBox2.Controls.Add(this.chkWeek2);
			this.groupBox2.Controls.Add(this.chkWeek1);
			this.groupBox2.Location = new System.Drawing.Point(22, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(101, 219);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "周有效";
			// 
			// btnHoliday
			// 
			this.btnHoliday.Location = new System.Drawing.Point(34, 179);
			this.btnHoliday.Name = "btnHoliday";
			this.btnHoliday.Size = new System.Drawing.Size(53, 21);
			this.btnHoliday.TabIndex = 8;
			this.btnHoliday.Text = "节假日";
			this.btnHoliday.UseVisualStyleBackColor = true;
			this.btnHoliday.Click += new System.EventHandler(this.btnHoliday_Click);
			// 
			// chkHoliday
			// 
			this.chkHoliday.AutoSize = true;
			this.chkHoliday.Location = new System.Drawing.Point(19, 183);
			this.chkHoliday.Name = "chkHoliday";
			this.chkHoliday.Size = new System.Drawing.Size(15, 14);
			this.chkHoliday.TabIndex = 7;
			this.chkHoliday.UseVisualStyleBackColor = true;
			// 
			// chkWeek7
			// 
			this.chkWeek7.AutoSize = true;
			this.chkWeek7.Location = new System.Drawing.Point(19, 161);
			this.chkWeek7.Name = "chkWeek7";
			this.chkWeek7.Size = new System.Drawing.Size(60, 16);
			this.chkWeek7.TabIndex = 6;
			this.chkWeek7.Text = "星期天";
			this.chkWeek7.UseVisualStyleBackColor = true;
			// 
			// chkWeek6
			// 
			this.chkWeek6.AutoSize = true;
			this.chkWeek6.Location = new System.Drawing.Point(19, 139);
			this.chkWeek6.Name = "chkWeek6";
			this.chkWeek6.Size = new System.Drawing.Size(60, 16);
			this.chkWeek6.TabIndex = 5;
			this.chkWeek6.Text = "星期六";
			this.chkWeek6.UseVisualStyleBackColor = true;
			// 
			// chkWeek5
			// 
			this.chkWeek5.AutoSize = true;
			this.chkWeek5.Location = new System.Drawing.Point(19, 117);
			this.chkWeek5.Name = "chkWeek5";
			this.chkWeek5.Size = new System.Drawing.Size(60, 16);
			this.chkWeek5.TabIndex = 4;
			this.chkWeek5.Text = "星期五";
			this.chkWeek5.UseVisualStyleBackColor = true;
			// 
			// chkWeek4
			// 
			this.chkWeek4.AutoSize = true;
			this.chkWeek4.Location = new System.Drawing.Point(19, 95);
			this.chkWeek4.Name = "chkWeek4";
			this.chkWeek4.Size = new System.Drawing.Size(60, 16);
			this.chkWeek4.TabIndex = 3;
			this.chkWeek4.Text = "星期四";
			this.chkWeek4.UseVisualStyleBackColor = true;
			// 
			// chkWeek3
			// 
			this.chkWeek3.AutoSize = true;
			this.chkWeek3.Location = new System.Drawing.Point(19, 73);
			this.chkWeek3.Name = "chkWeek3";
			this.chkWeek3.Size = new System.Drawing.Size(60, 16);
			this.chkWeek3.TabIndex = 2;
			this.chkWeek3.Text = "星期三";
			this.chkWeek3.UseVisualStyleBackColor = true;
			// 
			// chkWeek2
			// 
			this.chkWeek2.AutoSize = true;
			this.chkWeek2.Location = new System.Drawing.Point(19, 51);
			this.chkWeek2.Name = "chkWeek2";
			this.chkWeek2.Size = new System.Drawing.Size(60, 16);
			this.chkWeek2.TabIndex = 1;
			this.chkWeek2.Text = "星期二";
			this.chkWeek2.UseVisualStyleBackColor = true;
			// 
			// chkWeek1
			// 
			this.chkWeek1.AutoSize = true;
			this.chkWeek1.Location = new System.Drawing.Point(19, 29);
			this.chkWeek1.Name = "chkWeek1";
			this.chkWeek1.Size = new System.Drawing.Size(60, 16);
			this.chkWeek1.TabIndex = 0;
			this.chkWeek1.Text = "星期一";
			this.chkWeek1.UseVisualStyleBackColor = true;
			// 
			// gbArea
			// 
			this.gbArea.Controls.Add(this.dtpArea72);
			this.gbArea.Controls.Add(this.label8);
			this.gbArea.Controls.Add(this.dtpArea71);
			this.gbArea.Controls.Add(this.dtpArea62);
			this.gbArea.Controls.Add(this.label7);
			this.gbArea.Controls.Add(this.dtpArea61);
			this.gbArea.Controls.Add(this.dtpArea52);
			this.gbArea.Controls.Add(this.label6);
			this.gbArea.Controls.Add(this.dtpArea51);
			this.gbArea.Controls.Add(this.dtpArea42);
			this.gbArea.Controls.Add(this.label5);
			this.gbArea.Controls.Add(this.dtpArea41);
			this.gbArea.Controls.Add(this.dtpArea32);
			this.gbArea.Controls.Add(this.label4);
			this.gbArea.Controls.Add(this.dtpArea31);
			this.gbArea.Controls.Add(this.dtpArea22);
			this.gbArea.Controls.Add(this.label3);
			this.gbArea.Controls.Add(this.dtpArea21);
			this.gbArea.Controls.Add(this.dtpArea12);
			this.gbArea.Controls.Add(this.label2);
			this.gbArea.Controls.Add(this.dtpArea11);
			this.gbArea.Controls.Add(this.chkArea7);
			this.gbArea.Controls.Add(this.chkArea6);
			this.gbArea.Controls.Add(this.chkArea5);
			this.gbArea.Controls.Add(this.chkArea4);
			this.gbArea.Controls.Add(this.chkArea3);
			this.gbArea.Controls.Add(this.chkArea2);
			this.gbArea.Controls.Add(this.chkArea1);
			this.gbArea.Location = new System.Drawing.Point(22, 12);
			this.gbArea.Name = "gbArea";
			this.gbArea.Size = new System.Drawing.Size(230, 219);
			this.gbArea.TabIndex = 2;
			this.gbArea.TabStop = false;
			this.gbArea.Text = "时间点区间";
			// 
			// dtpArea72
			// 
			this.dtpArea72.CustomFormat = "HH:mm";
			this.dtpArea72.Enabled = false;
			this.dtpArea72.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea72.Location = new System.Drawing.Point(151, 179);
			this.dtpArea72.Name = "dtpArea72";
			this.dtpArea72.ShowUpDown = true;
			this.dtpArea72.Size = new System.Drawing.Size(57, 21);
			this.dtpArea72.TabIndex = 34;
			this.dtpArea72.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(139, 183);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(11, 12);
			this.label8.TabIndex = 33;
			this.label8.Text = "-";
			// 
			// dtpArea71
			// 
			this.dtpArea71.CustomFormat = "HH:mm";
			this.dtpArea71.Enabled = false;
			this.dtpArea71.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea71.Location = new System.Drawing.Point(79, 179);
			this.dtpArea71.Name = "dtpArea71";
			this.dtpArea71.ShowUpDown = true;
			this.dtpArea71.Size = new System.Drawing.Size(57, 21);
			this.dtpArea71.TabIndex = 32;
			this.dtpArea71.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// dtpArea62
			// 
			this.dtpArea62.CustomFormat = "HH:mm";
			this.dtpArea62.Enabled = false;
			this.dtpArea62.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea62.Location = new System.Drawing.Point(151, 154);
			this.dtpArea62.Name = "dtpArea62";
			this.dtpArea62.ShowUpDown = true;
			this.dtpArea62.Size = new System.Drawing.Size(57, 21);
			this.dtpArea62.TabIndex = 31;
			this.dtpArea62.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(139, 158);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(11, 12);
			this.label7.TabIndex = 30;
			this.label7.Text = "-";
			// 
			// dtpArea61
			// 
			this.dtpArea61.CustomFormat = "HH:mm";
			this.dtpArea61.Enabled = false;
			this.dtpArea61.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea61.Location = new System.Drawing.Point(79, 154);
			this.dtpArea61.Name = "dtpArea61";
			this.dtpArea61.ShowUpDown = true;
			this.dtpArea61.Size = new System.Drawing.Size(57, 21);
			this.dtpArea61.TabIndex = 29;
			this.dtpArea61.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// dtpArea52
			// 
			this.dtpArea52.CustomFormat = "HH:mm";
			this.dtpArea52.Enabled = false;
			this.dtpArea52.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea52.Location = new System.Drawing.Point(151, 129);
			this.dtpArea52.Name = "dtpArea52";
			this.dtpArea52.ShowUpDown = true;
			this.dtpArea52.Size = new System.Drawing.Size(57, 21);
			this.dtpArea52.TabIndex = 28;
			this.dtpArea52.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(139, 133);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(11, 12);
			this.label6.TabIndex = 27;
			this.label6.Text = "-";
			// 
			// dtpArea51
			// 
			this.dtpArea51.CustomFormat = "HH:mm";
			this.dtpArea51.Enabled = false;
			this.dtpArea51.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea51.Location = new System.Drawing.Point(79, 129);
			this.dtpArea51.Name = "dtpArea51";
			this.dtpArea51.ShowUpDown = true;
			this.dtpArea51.Size = new System.Drawing.Size(57, 21);
			this.dtpArea51.TabIndex = 26;
			this.dtpArea51.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// dtpArea42
			// 
			this.dtpArea42.CustomFormat = "HH:mm";
			this.dtpArea42.Enabled = false;
			this.dtpArea42.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea42.Location = new System.Drawing.Point(151, 104);
			this.dtpArea42.Name = "dtpArea42";
			this.dtpArea42.ShowUpDown = true;
			this.dtpArea42.Size = new System.Drawing.Size(57, 21);
			this.dtpArea42.TabIndex = 25;
			this.dtpArea42.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(139, 108);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(11, 12);
			this.label5.TabIndex = 24;
			this.label5.Text = "-";
			// 
			// dtpArea41
			// 
			this.dtpArea41.CustomFormat = "HH:mm";
			this.dtpArea41.Enabled = false;
			this.dtpArea41.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea41.Location = new System.Drawing.Point(79, 104);
			this.dtpArea41.Name = "dtpArea41";
			this.dtpArea41.ShowUpDown = true;
			this.dtpArea41.Size = new System.Drawing.Size(57, 21);
			this.dtpArea41.TabIndex = 23;
			this.dtpArea41.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// dtpArea32
			// 
			this.dtpArea32.CustomFormat = "HH:mm";
			this.dtpArea32.Enabled = false;
			this.dtpArea32.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea32.Location = new System.Drawing.Point(151, 79);
			this.dtpArea32.Name = "dtpArea32";
			this.dtpArea32.ShowUpDown = true;
			this.dtpArea32.Size = new System.Drawing.Size(57, 21);
			this.dtpArea32.TabIndex = 22;
			this.dtpArea32.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(139, 83);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(11, 12);
			this.label4.TabIndex = 21;
			this.label4.Text = "-";
			// 
			// dtpArea31
			// 
			this.dtpArea31.CustomFormat = "HH:mm";
			this.dtpArea31.Enabled = false;
			this.dtpArea31.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea31.Location = new System.Drawing.Point(79, 79);
			this.dtpArea31.Name = "dtpArea31";
			this.dtpArea31.ShowUpDown = true;
			this.dtpArea31.Size = new System.Drawing.Size(57, 21);
			this.dtpArea31.TabIndex = 20;
			this.dtpArea31.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// dtpArea22
			// 
			this.dtpArea22.CustomFormat = "HH:mm";
			this.dtpArea22.Enabled = false;
			this.dtpArea22.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea22.Location = new System.Drawing.Point(151, 54);
			this.dtpArea22.Name = "dtpArea22";
			this.dtpArea22.ShowUpDown = true;
			this.dtpArea22.Size = new System.Drawing.Size(57, 21);
			this.dtpArea22.TabIndex = 19;
			this.dtpArea22.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(139, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(11, 12);
			this.label3.TabIndex = 18;
			this.label3.Text = "-";
			// 
			// dtpArea21
			// 
			this.dtpArea21.CustomFormat = "HH:mm";
			this.dtpArea21.Enabled = false;
			this.dtpArea21.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea21.Location = new System.Drawing.Point(79, 54);
			this.dtpArea21.Name = "dtpArea21";
			this.dtpArea21.ShowUpDown = true;
			this.dtpArea21.Size = new System.Drawing.Size(57, 21);
			this.dtpArea21.TabIndex = 17;
			this.dtpArea21.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// dtpArea12
			// 
			this.dtpArea12.CustomFormat = "HH:mm";
			this.dtpArea12.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea12.Location = new System.Drawing.Point(151, 29);
			this.dtpArea12.Name = "dtpArea12";
			this.dtpArea12.ShowUpDown = true;
			this.dtpArea12.Size = new System.Drawing.Size(57, 21);
			this.dtpArea12.TabIndex = 16;
			this.dtpArea12.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(139, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(11, 12);
			this.label2.TabIndex = 15;
			this.label2.Text = "-";
			// 
			// dtpArea11
			// 
			this.dtpArea11.CustomFormat = "HH:mm";
			this.dtpArea11.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpArea11.Location = new System.Drawing.Point(79, 29);
			this.dtpArea11.Name = "dtpArea11";
			this.dtpArea11.ShowUpDown = true;
			this.dtpArea11.Size = new System.Drawing.Size(57, 21);
			this.dtpArea11.TabIndex = 14;
			this.dtpArea11.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
			// 
			// chkArea7
			// 
			this.chkArea7.AutoSize = true;
			this.chkArea7.Enabled = false;
			this.chkArea7.Location = new System.Drawing.Point(18, 182);
			this.chkArea7.Name = "chkArea7";
			this.chkArea7.Size = new System.Drawing.Size(66, 16);
			this.chkArea7.TabIndex = 13;
			this.chkArea7.Text = "时区7：";
			this.chkArea7.UseVisualStyleBackColor = true;
			this.chkArea7.CheckedChanged += new System.EventHandler(this.chkChange);
			// 
			// chkArea6
			// 
			this.chkArea6.AutoSize = true;
			this.chkArea6.Enabled = false;
			this.chkArea6.Location = new System.Drawing.Point(18, 157);
			this.chkArea6.Name = "chkArea6";
			this.chkArea6.Size = new System.Drawing.Size(66, 16);
			this.chkArea6.TabIndex = 12;
			this.chkArea6.Text = "时区6：";
			this.chkArea6.UseVisualStyleBackColor = true;
			this.chkArea6.CheckedChanged += new System.EventHandler(this.chkChange);
			// 
			// chkArea5
			// 
			this.chkArea5.AutoSize = true;
			this.chkArea5.Enabled = false;
			this.chkArea5.Location = new System.Drawing.Point(18, 132);
			this.chkArea5.Name = "chkArea5";
			this.chkArea5.Size = new System.Drawing.Size(66, 16);
			this.chkArea5.TabIndex = 11;
			this.chkArea5.Text = "时区5：";
			this.chkArea5.UseVisualStyleBackColor = true;
			this.chkArea5.CheckedChanged += new System.EventHandler(this.chkChange);
			// 
			// chkArea4
			// 
			this.chkArea4.AutoSize = true;
			this.chkArea4.Enabled = false;
			this.chkArea4.Location = new System.Drawing.Point(18, 107);
			this.chkArea4.Name = "chkArea4";
			this.chkArea4.Size = new System.Drawing.Size(66, 16);
			this.chkArea4.TabIndex = 10;
			this.chkArea4.Text = "时区4：";
			this.chkArea4.UseVisualStyleBackColor = true;
			this.chkArea4.CheckedChanged += new System.EventHandler(this.chkChange);
			// 
			// chkArea3
			// 
			this.chkArea3.AutoSize = true;
			this.chkArea3.Enabled = false;
			this.chkArea3.Location = new System.Drawing.Point(18, 82);
			this.chkArea3.Name = "chkArea3";
			this.chkArea3.Size = new System.Drawing.Size(66, 16);
			this.chkArea3.TabIndex = 9;
			this.chkArea3.Text = "时区3：";
			this.chkArea3.UseVisualStyleBackColor = true;
			this.chkArea3.CheckedChanged += new System.EventHandler(this.chkChange);
			// 
			// chkArea2
			// 
			this.chkArea2.AutoSize = true;
			this.chkArea2.Enabled = false;
			this.chkArea2.Location = new System.Drawing.Point(18, 57);
			this.chkArea2.Name = "chkArea2";
			this.chkArea2.Size = new System.Drawing.Size(66, 16);
			this.chkArea2.TabIndex = 8;
			this.chkArea2.Text = "时区2：";
			this.chkArea2.UseVisualStyleBackColor = true;
			this.chkArea2.CheckedChanged += new System.EventHandler(this.chkChange);
			// 
			// chkArea1
			// 
			this.chkArea1.AutoSize = true;
			this.chkArea1.Location = new System.Drawing.Point(18, 32);
			this.chkArea1.Name = "chkArea1";
			this.chkArea1.Size = new System.Drawing.Size(66, 16);
			this.chkArea1.TabIndex = 7;
			this.chkArea1.Text = "时区1：";
			this.chkArea1.UseVisualStyleBackColor = true;
			this.chkArea1.CheckedChanged += new System.EventHandler(this.chkChange);
			// 
			// btnReadFromTerminal
			// 
			this.btnReadFromTerminal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnReadFromTerminal.Location = new System.Drawing.Point(22, 242);
			this.btnReadFromTerminal.Name = "btnReadFromTerminal";
			this.btnReadFromTerminal.Size = new System.Drawing.Size(79, 23);
			this.btnReadFromTerminal.TabIndex = 4;
			this.btnReadFromTerminal.Text = "读取时间点";
			this.btnReadFromTerminal.UseVisualStyleBackColor = true;
			this.btnReadFromTerminal.Click += new System.EventHandler(this.btnInstep_Click);
			// 
			// frmTimeSet78786
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(271, 280);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnReadFromTerminal);
			this.Controls.Add(this.gbArea);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnDelete);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTimeSet78786";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "时间点设置";
			this.Load += new System.EventHandler(this.frmTimeSet78786_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.gbArea.ResumeLayout(false);
			this.gbArea.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
