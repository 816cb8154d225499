/*
 * A WinForms dialog that edits one controller's extended settings in the sTerminal table and can
 * push some of them to the device. Load reads the row into the controls and shows or hides
 * features by terminal-number range, operator role and application version. Save writes the
 * controls back with one UPDATE. If the user agrees, it then builds a table of command/value byte
 * pairs and sends them over TCP or a serial port through SendTrans2013, reporting each result in
 * an overlay text box. The caller must set TerminalNum before the form loads.
 */
using System;
using System.Windows.Forms;
using System.Data;
using gFunction;
using MyTrans2013;

namespace IxroTia.Terminal
{
	/// <summary>
	/// frmTerminalExpand 的摘要说明。
	/// </summary>
	public class frmTerminalExpand : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkLock12;
		private System.Windows.Forms.CheckBox chkLock34;
		private System.Windows.Forms.CheckBox chkLock123;
		private System.Windows.Forms.CheckBox chkLock1234;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown mupWarnTimeMinu;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbDssMode;
		private System.Windows.Forms.ComboBox cmbRelayMode;
		private System.Windows.Forms.Label lblRelayMode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnAdvance;
		private System.Windows.Forms.GroupBox gbLock;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkDivide;
		private System.Windows.Forms.CheckBox chkSuperPwd;
		private System.Windows.Forms.TextBox txtReport;
		private System.Windows.Forms.Button btnOpenPwdSetting;
		private System.Windows.Forms.NumericUpDown mupWarnTimeSec;
		private System.Windows.Forms.CheckBox chkExpandTimeArea;
		private System.Windows.Forms.Button btnBatch;
		private System.Windows.Forms.CheckBox chkFirstCard;
        private System.Windows.Forms.NumericUpDown nudInvalidCount;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set by the caller through the write-only TerminalNum property; used by every query,
		/// every child dialog and the device send.
		/// </summary>
		private int _TerminalNum = 0;
		public int TerminalNum { set { _TerminalNum = value;} }
		private ADODAL.ADOFactory dal=new ADODAL.ADOFactory();	
		/// <summary>
		/// Holds the result of the advanced-settings dialog.
		/// </summary>
		private DialogResult _Ret = DialogResult.Cancel;


		public frmTerminalExpand()
		{
			InitializeComponent();
		}
		private void frmTerminalExpand_Load(object sender, System.EventArgs e)
		{
			this.Text += "("+_TerminalNum+")";
            cmbDssMode.SelectedIndex = 0;
            cmbRelayMode.SelectedIndex = 0;
            // Requires the terminal number to have at least five digits, or Substring throws. The
            // first five digits choose which interlock options exist: below 20000 none, below
            // 30000 only the 1/2 pair (chkLock12 stays enabled).
            if (System.Convert.ToInt32(_TerminalNum.ToString().Substring(0,5))<20000)
			{
				this.chkLock12.Enabled=false;
				this.chkLock123.Enabled=false;
				this.chkLock1234.Enabled=false;
				this.chkLock34.Enabled=false;
			}
			else if (System.Convert.ToInt32(_TerminalNum.ToString().Substring(0,5))<30000)
			{
				this.chkLock123.Enabled=false;
				this.chkLock1234.Enabled=false;
				this.chkLock34.Enabled=false;
			}
			// If no row matches, the controls keep their defaults: first combo items, and the
			// designer values of 1 minute and 3 invalid swipes.
			DataSet oDS=dal.GetDataSet("Select * from sTerminal Where TerminalNum = "+this._TerminalNum);
			if(oDS.Tables[0].Rows.Count>0)
			{
				DataRow oRow=oDS.Tables[0].Rows[0];
				// Stored interlock code: 1 = doors 1/2, 2 = both 1/2 and 3/4, 3 = doors 1/2/3, 4 =
				// all four. Checking chkLock123 or chkLock1234 here fires their handlers, which
				// clear and disable the other boxes.
				Int32 tLock=Convert.ToInt32(oRow["InterLock"]);
				if(tLock==1)
					chkLock12.Checked=true;
				if(tLock==2)
				{
					chkLock12.Checked=true;
					chkLock34.Checked=true;
				}
				if(tLock==3)
					chkLock123.Checked=true;
				if(tLock==4)
					chkLock1234.Checked=true;

				// WarnTime is stored in seconds and split for the two spinners, e.g. 135 gives 2
				// minutes 15 seconds. The minute spinner allows at most 10, so stored values must
				// stay within 0 to 659 seconds.
				this.mupWarnTimeMinu.Value=Convert.ToInt32(oRow["WarnTime"])/60;
				this.mupWarnTimeSec.Value=Convert.ToInt32(oRow["WarnTime"])%60;

				// The stored codes are used directly as combo indexes, so they must be 0 or 1.
				this.cmbDssMode.SelectedIndex = Convert.ToInt32(oRow["DssMode"]);
                this.cmbRelayMode.SelectedIndex = Convert.ToInt32(oRow["RelayMode"]);
                this.chkDivide.Checked = Convert.ToBoolean(oRow["DoorLockDivide"]);
				this.chkSuperPwd.Checked=Convert.ToBoolean(oRow["SuperPwdEnabled"]);

                this.chkFirstCard.Checked = Convert.ToInt32(oRow["enFirstCard"]).Equals(1);
                this.nudInvalidCount.Value = Convert.ToInt32(oRow["invalidCount"]);
               
			}
			oDS.Dispose();
			// Role 1 can view the settings but cannot save them.
			if (frmLogin.GetOperaRole()==1)
			{
				this.btnSave.Visible=false;
			}

            // The version prefix picks the feature set. Only the "7878" branch enables the
            // interlock group and shows the relay mode and password button. The chkDivide
            // visibility set here later decides whether the door/lock split command is sent.
            NormalFunction nf = new NormalFunction();
            if (nf.GetVersion().StartsWith("7878"))
            {
                this.btnOpenPwdSetting.Visible = true;
                this.lblRelayMode.Visible = true;
                this.cmbRelayMode.Visible = true;
                this.gbLock.Enabled = true;
                this.chkDivide.Visible = false;
            }
            else
                if (nf.GetVersion().StartsWith("1111") || nf.GetVersion().StartsWith("9999"))
                {
                    this.btnOpenPwdSetting.Visible = false;
                    this.gbLock.Enabled = false;
                    this.chkDivide.Visible = false;
                    this.chkSuperPwd.Visible = false;
                }
                else
                {
                    this.btnOpenPwdSetting.Visible = false;
                    this.gbLock.Enabled = false;
                }
		}

		/// <summary>
		/// The returned DialogResult is kept in _Ret; nothing else happens after the child closes.
		/// </summary>
		private void btnAdvance_Click(object sender, System.EventArgs e)
		{
			frmTerminalAdvance oForm=new frmTerminalAdvance();
			oForm.TerminalNum=this._TerminalNum;
			_Ret = oForm.ShowDialog();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			//锁方式：0=无互锁 1=2门互锁 2=4门互锁 3=3门互锁 4=4门互锁
			//报警时间单位：秒
			//门磁信号：0=闭合关门 1=断开关门
			//继电器输出模式：0=灯灭开门 1=灯亮开门
			//门/锁状态是否分开：0=合用一组状态变量 1=门/锁状态分开
			//超级密码模式：0=关闭 1=开启
			Int32 tLock=0;
			// Builds the interlock code as the reverse of the Load mapping. Only 1/2 checked gives
			// 1, and 3/4 added gives 2. Only 3/4 checked also gives 1. The three- and four-door
			// boxes override with 3 or 4.
			if(chkLock12.Checked) tLock=1;
			if(chkLock34.Checked) tLock++;
			if(chkLock123.Checked) tLock=3;
			if(chkLock1234.Checked) tLock=4;

			// The code is also kept on the group box so the sync step below can read it back as
			// its interlock command value.
			gbLock.Tag=tLock;//供发送ＴＣＰ信息的时候用
			string tSQL="Update sTerminal Set ";
			tSQL+="InterLock = "+tLock+",";
			// The spinners are decimal, so minutes*60 + seconds is written as a whole number of
			// seconds, e.g. 2 and 15 give 135.
			tSQL+="WarnTime = "+((mupWarnTimeMinu.Value*60)+mupWarnTimeSec.Value)+",";
            tSQL += "DssMode = " + cmbDssMode.SelectedIndex + ",RelayMode = " + cmbRelayMode.SelectedIndex + ",DoorLockDivide = " + Convert.ToInt32(chkDivide.Checked);
            tSQL += ",SuperPwdEnabled = " + Convert.ToInt32(chkSuperPwd.Checked) + ",enFirstCard = " + (chkFirstCard.Checked ? 1 : 0) + ",invalidCount = " + nudInvalidCount.Value;
            tSQL += " Where TerminalNum = " + this._TerminalNum;
			// Sync is offered only when the UPDATE reports at least one affected row.
			if(dal.UpdateRecordset(tSQL)>0)
			{
                if (MessageBox.Show("设置保存成功！需要立即同步控制器信息吗？", "保存", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The read-only overlay covers the form while commands run. Each result line
                    // is inserted at its caret, and a double-click hides it again.
                    txtReport.Text = "\r\n【关闭本信息框，请双击本信息框的任意位置！】";
                    txtReport.Visible = true;
                    txtReport.BringToFront();
                    txtReport.Enabled = false;
                    // These defaults apply only if the terminal row has vanished since the save.
                    Int32 nPortNum = 20001;
                    string tIP = "200.96.96.78";
                    string tSetting = "9600,n,8,1";
                    Boolean isTCP = false;
                    string tInnerVersion = "";
                    DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + this._TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow r = ds.Tables[0].Rows[0];
                        tIP = r["tComID"].ToString();
                        // A tComID that parses as an IP selects TCP. Otherwise it is treated as a
                        // serial port number, and BaudRate's first comma field is used as the baud
                        // rate.
                        isTCP = Match.IsValidIP(tIP);
                        if (r["PortNum"].ToString().Length > 0)
                            nPortNum = System.Convert.ToInt32(r["PortNum"]);
                        tSetting = r["BaudRate"].ToString();
                        tInnerVersion = r["InnerVersion"].ToString();
                    }
                    ds.Dispose();
                    // Each row is a command byte and one value byte. Unused rows stay zero and are
                    // skipped by SendTrans2013, so their position does not matter.
                    string[] sTXName = new string[7];
                    byte[,] sTXCode = new byte[7, 2];
                    sTXCode.Initialize();
                    int n = 0;
                    sTXName[n] = "设置报警延时";
                    sTXCode[n, 0] = 0x23;
                    // Only the low byte of the seconds total is sent, e.g. 300 seconds becomes 44.
                    sTXCode[n++, 1] = Convert.ToByte(Convert.ToInt32((mupWarnTimeMinu.Value * 60 + mupWarnTimeSec.Value)) % 256);

                    // Uses the Enabled state of the four lock boxes as set by Load and the lock
                    // handlers.
                    if (chkLock12.Enabled || chkLock123.Enabled || chkLock1234.Enabled || chkLock34.Enabled)
                    {
                        sTXName[n] = "设置互锁模式";
                        sTXCode[n, 0] = 0x29;
                        sTXCode[n++, 1] = Convert.ToByte(Convert.ToInt32((gbLock.Tag)));
                    }
                    sTXName[n] = "设置门磁输出模式";
                    sTXCode[n, 0] = 0x71;
                    sTXCode[n++, 1] = Convert.ToByte(cmbDssMode.SelectedIndex);

                    sTXName[n] = "设置继电器输出模式";
                    sTXCode[n, 0] = 0x73;
                    sTXCode[n++, 1] = Convert.ToByte(cmbRelayMode.SelectedIndex);

                    // This row is written without advancing n, which is fine only because it is
                    // the last one added.
                    if (chkDivide.Visible == true)
                    {
                        sTXName[n] = "设置门/锁状态是否分开";
                        sTXCode[n, 0] = 0xf1;
                        sTXCode[n, 1] = Convert.ToByte(Convert.ToInt32(chkDivide.Checked));
                    }
                    // The device is addressed by the first five digits of the terminal number, the
                    // same prefix Load checks.
                    this.SendTrans2013(isTCP, Convert.ToInt32(_TerminalNum.ToString().Substring(0, 5)), tIP, tSetting, nPortNum, sTXCode, sTXName, tInnerVersion);
                    MessageBox.Show("控制器信息同步完成！", "同步控制器信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Cursor.Current = Cursors.Default;
                }
			}
			else MessageBox.Show("设置未保存成功！","保存",MessageBoxButtons.OK,MessageBoxIcon.Stop);
            // Runs on every path, including a failed save or a declined sync, so the overlay is
            // enabled again.
            txtReport.Enabled=true;
		}

		/// <summary>
		/// Sends every nonzero row of the command table and appends one line per row to txtReport.
		/// TCP opens one connection for all rows; if it cannot connect, nothing is sent or
		/// reported. Serial opens the port once per row.
		/// </summary>
		private void SendTrans2013(bool isTcp, int xTerminalNum, string xIP,string xSetting,int xPortNum, byte[,] SomeTxcodeNeedToDo,string[] TxcodeName, string xInnerVersion)
		{
            if (isTcp)
            {
                Trade te2013 = new Trade();
                ToSocket cToSocket = new ToSocket();
                if (cToSocket.csjConnectSocket(xIP, xPortNum, xTerminalNum))
                {
                    for (int i = 0; i < SomeTxcodeNeedToDo.GetLength(0); i++)
                    {
                        // A zero command byte marks an unused row of the table.
                        if (SomeTxcodeNeedToDo[i, 0] == 0)
                            continue;
                        // A null reply is reported as a communication failure. Otherwise the
                        // decoded message must start with "0533" to count as success.
                        byte[] tRec = cToSocket.csjSendTrans(xTerminalNum, te2013.Encoder(xTerminalNum, SomeTxcodeNeedToDo[i, 0], SomeTxcodeNeedToDo[i, 1], null, xInnerVersion), 3);
                        if (tRec == null)
                        {
                            this.txtReport.SelectedText = TxcodeName[i] + "：通讯失败！\r\n";
                        }
                        else
                        {
                            string tMsg = te2013.Decoder(tRec, xTerminalNum, ref tRec);
                            if (tMsg.StartsWith("0533"))
                                this.txtReport.SelectedText = TxcodeName[i] + "：成功！\r\n";
                            else
                                this.txtReport.SelectedText = TxcodeName[i] + "：失败！\r\n";
                        }
                    }
                    // Disconnects only after the whole loop, so every command shares one session.
                    cToSocket.csjDisConnectSocket();
                }
            }
            else
            {
                Trade mTrade2013 = new Trade();
                ToCom cToCom = new ToCom();
                NormalFunction mNF = new NormalFunction();
                for (int i = 0; i < SomeTxcodeNeedToDo.GetLength(0); i++)
                {
                    if (SomeTxcodeNeedToDo[i, 0] == 0)
                        continue;
                    // xIP holds the COM port number on this path. If the port cannot be opened,
                    // the row is skipped without a report line.
                    if (cToCom.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                    {
                        byte[] tRec = cToCom.SendMsg(mTrade2013.Encoder(xTerminalNum, SomeTxcodeNeedToDo[i, 0], SomeTxcodeNeedToDo[i, 1], null, xInnerVersion), 3);
                        if (tRec == null)
                        {
                            this.txtReport.SelectedText = TxcodeName[i] + "：通讯失败！\r\n";
                        }
                        else
                        {
                            string tMsg = mTrade2013.Decoder(tRec, xTerminalNum, ref tRec);
                            if (tMsg.StartsWith("0533"))
                                this.txtReport.SelectedText = TxcodeName[i] + "：成功！\r\n";
                            else
                                this.txtReport.SelectedText = TxcodeName[i] + "：失败！\r\n";
                        }
                    }
                    // Pauses between rows for the delay returned by getDeviceJoinType, whether or
                    // not the port opened.
                    System.Threading.Thread.Sleep(mNF.getDeviceJoinType());
                }
            }
		}

		/// <summary>
		/// Wired to DoubleClick, matching the hint placed in the overlay text.
		/// </summary>
		private void txtReport_Click(object sender, System.EventArgs e)
		{
			txtReport.Visible=false;
		}

		private void btnOpenPwdSetting_Click(object sender, System.EventArgs e)
		{
			frmSuperOpenPwdSetting oForm=new frmSuperOpenPwdSetting();
			oForm.xTerminalNum=this._TerminalNum;
			oForm.ShowDialog();
		}

		/// <summary>
		/// Makes 1/2/3 exclusive: checking it clears and locks the other three boxes, and
		/// unchecking re-enables all three.
		/// </summary>
		private void chkLock123_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkLock123.Checked==true)
			{
				this.chkLock12.Checked=false;
				this.chkLock12.Enabled=false;
				this.chkLock34.Checked=false;
				this.chkLock34.Enabled=false;
				this.chkLock1234.Checked=false;
				this.chkLock1234.Enabled=false;
			}
			else
			{
				this.chkLock12.Enabled=true;
				this.chkLock34.Enabled=true;
				this.chkLock1234.Enabled=true;
			}
		}

		/// <summary>
		/// Mirror of the 1/2/3 handler for the four-door option.
		/// </summary>
		private void chkLock1234_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkLock1234.Checked==true)
			{
				this.chkLock12.Checked=false;
				this.chkLock12.Enabled=false;
				this.chkLock34.Checked=false;
				this.chkLock34.Enabled=false;
				this.chkLock123.Checked=false;
				this.chkLock123.Enabled=false;
			}
			else
			{
				this.chkLock12.Enabled=true;
				this.chkLock34.Enabled=true;
				this.chkLock123.Enabled=true;
			}
		}

		/// <summary>
		/// Opens the batch dialog with this terminal number and ignores its result.
		/// </summary>
		private void btnBatch_Click(object sender, System.EventArgs e)
		{
			frmTerminalBatch oForm=new frmTerminalBatch();
			oForm.TerminalNum=this._TerminalNum;
			oForm.ShowDialog();
		}

		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, then lets the
            // base form release its controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码
        /// 编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkLock12 = new System.Windows.Forms.CheckBox();
            this.chkLock34 = new System.Windows.Forms.CheckBox();
            this.chkLock123 = new System.Windows.Forms.CheckBox();
            this.chkLock1234 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mupWarnTimeMinu = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDssMode = new System.Windows.Forms.ComboBox();
            this.cmbRelayMode = new System.Windows.Forms.ComboBox();
            this.lblRelayMode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAdvance = new System.Windows.Forms.Button();
            this.gbLock = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudInvalidCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.chkFirstCard = new System.Windows.Forms.CheckBox();
            this.chkExpandTimeArea = new System.Windows.Forms.CheckBox();
            this.mupWarnTimeSec = new System.Windows.Forms.NumericUpDown();
            this.btnOpenPwdSetting = new System.Windows.Forms.Button();
            this.chkSuperPwd = new System.Windows.Forms.CheckBox();
            this.chkDivide = new System.Windows.Forms.CheckBox();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.btnBatch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeMinu)).BeginInit();
            this.gbLock.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvalidCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeSec)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLock12
            // 
            this.chkLock12.AutoSize = true;
            this.chkLock12.Location = new System.Drawing.Point(15, 23);
            this.chkLock12.Name = "chkLock12";
            this.chkLock12.Size = new System.Drawing.Size(78, 16);
            this.chkLock12.TabIndex = 0;
            this.chkLock12.Text = "1/2门互锁";
            this.chkLock12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock12.UseVisualStyleBackColor = true;
            // 
            // chkLock34
            // 
            this.chkLock34.AutoSize = true;
            this.chkLock34.Location = new System.Drawing.Point(120, 23);
            this.chkLock34.Name = "chkLock34";
            this.chkLock34.Size = new System.Drawing.Size(78, 16);
            this.chkLock34.TabIndex = 1;
            this.chkLock34.Text = "3/4门互锁";
            this.chkLock34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock34.UseVisualStyleBackColor = true;
            // 
            // chkLock123
            // 
            this.chkLock123.AutoSize = true;
            this.chkLock123.Location = new System.Drawing.Point(15, 45);
            this.chkLock123.Name = "chkLock123";
            this.chkLock123.Size = new System.Drawing.Size(90, 16);
            this.chkLock123.TabIndex = 2;
            this.chkLock123.Text = "1/2/3门互锁";
            this.chkLock123.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock123.UseVisualStyleBackColor = true;
            this.chkLock123.CheckedChanged += new System.EventHandler(this.chkLock123_CheckedChanged);
            // 
            // chkLock1234
            // 
            this.chkLock1234.AutoSize = true;
            this.chkLock1234.Location = new System.Drawing.Point(120, 45);
            this.chkLock1234.Name = "chkLock1234";
            this.chkLock1234.Size = new System.Drawing.Size(102, 16);
            this.chkLock1234.TabIndex = 3;
            this.chkLock1234.Text = "1/2/3/4门互锁";
            this.chkLock1234.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock1234.UseVisualStyleBackColor = true;
            this.chkLock1234.CheckedChanged += new System.EventHandler(this.chkLock1234_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "报警持续时间：        分        秒";
            // 
            // mupWarnTimeMinu
            // 
            this.mupWarnTimeMinu.Location = new System.Drawing.Point(111, 21);
            this.mupWarnTimeMinu.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.mupWarnTimeMinu.Name = "mupWarnTimeMinu";
            this.mupWarnTimeMinu.Size = new System.Drawing.Size(38, 21);
            this.mupWarnTimeMinu.TabIndex = 5;
            this.mupWarnTimeMinu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mupWarnTimeMinu.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "门磁输出模式：";
            // 
            // cmbDssMode
            // 
            this.cmbDssMode.FormattingEnabled = true;
            this.cmbDssMode.Items.AddRange(new object[] {
            "闭合为关门",
            "断开为关门"});
            this.cmbDssMode.Location = new System.Drawing.Point(111, 44);
            this.cmbDssMode.Name = "cmbDssMode";
            this.cmbDssMode.Size = new System.Drawing.Size(143, 20);
            this.cmbDssMode.TabIndex = 7;
            // 
            // cmbRelayMode
            // 
            this.cmbRelayMode.FormattingEnabled = true;
            this.cmbRelayMode.Items.AddRange(new object[] {
            "灯灭开门",
            "灯亮开门"});
            this.cmbRelayMode.Location = new System.Drawing.Point(111, 66);
            this.cmbRelayMode.Name = "cmbRelayMode";
            this.cmbRelayMode.Size = new System.Drawing.Size(143, 20);
            this.cmbRelayMode.TabIndex = 9;
            this.cmbRelayMode.Visible = false;
            // 
            // lblRelayMode
            // 
            this.lblRelayMode.AutoSize = true;
            this.lblRelayMode.Location = new System.Drawing.Point(31, 70);
            this.lblRelayMode.Name = "lblRelayMode";
            this.lblRelayMode.Size = new System.Drawing.Size(77, 12);
            this.lblRelayMode.TabIndex = 8;
            this.lblRelayMode.Text = "继电器模式：";
            this.lblRelayMode.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(16, 321);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(297, 2);
            this.label4.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(38, 331);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存设置";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdvance
            // 
            this.btnAdvance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdvance.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdvance.Location = new System.Drawing.Point(224, 331);
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.Size = new System.Drawing.Size(69, 23);
            this.btnAdvance.TabIndex = 15;
            this.btnAdvance.Text = "高级设置";
            this.btnAdvance.UseVisualStyleBackColor = true;
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // gbLock
            // 
            this.gbLock.Controls.Add(this.chkLock1234);
            this.gbLock.Controls.Add(this.chkLock12);
            this.gbLock.Controls.Add(this.chkLock34);
            this.gbLock.Controls.Add(this.chkLock123);
            this.gbLock.Location = new System.Drawing.Point(23, 13);
            this.gbLock.Name = "gbLock";
            this.gbLock.Size = new System.Drawing.Size(279, 66);
            this.gbLock.TabIndex = 16;
            this.gbLock.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudInvalidCount);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.chkFirstCard);
            this.groupBox2.Controls.Add(this.chkExpandTimeArea);
            this.groupBox2.Controls.Add(this.mupWarnTimeSec);
            this.groupBox2.Controls.Add(this.btnOpenPwdSetting);
            this.groupBox2.Controls.Add(this.chkSuperPwd);
            this.groupBox2.Controls.Add(this.chkDivide);
            this.groupBox2.Controls.Add(this.cmbRelayMode);
            this.groupBox2.Controls.Add(this.mupWarnTimeMinu);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbDssMode);
            this.groupBox2.Controls.Add(this.lblRelayMode);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(23, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 227);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            // 
            // nudInvalidCount
            // 
            this.nudInvalidCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudInvalidCount.Location = new System.Drawing.Point(140, 195);
            this.nudInvalidCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudInvalidCount.Name = "nudInvalidCount";
            this.nudInvalidCount.Size = new System.Drawing.Size(43, 23);
            this.nudInvalidCount.TabIndex = 16;
            this.nudInvalidCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudInvalidCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudInvalidCount.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(19, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(212, 17);
            this.label3.TabIndex = 15;
            this.label3.Text = "非法卡刷卡次数超过：            次报警";
            this.label3.Visible = false;
            // 
            // chkFirstCard
            // 
            this.chkFirstCard.AutoSize = true;
            this.chkFirstCard.Location = new System.Drawing.Point(111, 175);
            this.chkFirstCard.Name = "chkFirstCard";
            this.chkFirstCard.Size = new System.Drawing.Size(96, 16);
            this.chkFirstCard.TabIndex = 11;
            this.chkFirstCard.Text = "启用首卡功能";
            this.chkFirstCard.UseVisualStyleBackColor = true;
            this.chkFirstCard.Visible = false;
            // 
            // chkExpandTimeArea
            // 
            this.chkExpandTimeArea.AutoSize = true;
            this.chkExpandTimeArea.Location = new System.Drawing.Point(111, 139);
            this.chkExpandTimeArea.Name = "chkExpandTimeArea";
            this.chkExpandTimeArea.Size = new System.Drawing.Size(96, 16);
            this.chkExpandTimeArea.TabIndex = 14;
            this.chkExpandTimeArea.Text = "启用扩展时段";
            this.chkExpandTimeArea.UseVisualStyleBackColor = true;
            this.chkExpandTimeArea.Visible = false;
            // 
            // mupWarnTimeSec
            // 
            this.mupWarnTimeSec.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mupWarnTimeSec.Location = new System.Drawing.Point(169, 21);
            this.mupWarnTimeSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.mupWarnTimeSec.Name = "mupWarnTimeSec";
            this.mupWarnTimeSec.Size = new System.Drawing.Size(38, 21);
            this.mupWarnTimeSec.TabIndex = 13;
            this.mupWarnTimeSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnOpenPwdSetting
            // 
            this.btnOpenPwdSetting.Location = new System.Drawing.Point(204, 114);
            this.btnOpenPwdSetting.Name = "btnOpenPwdSetting";
            this.btnOpenPwdSetting.Size = new System.Drawing.Size(50, 21);
            this.btnOpenPwdSetting.TabIndex = 12;
            this.btnOpenPwdSetting.Text = "设置";
            this.btnOpenPwdSetting.UseVisualStyleBackColor = true;
            this.btnOpenPwdSetting.Click += new System.EventHandler(this.btnOpenPwdSetting_Click);
            // 
            // chkSuperPwd
            // 
            this.chkSuperPwd.AutoSize = true;
            this.chkSuperPwd.Location = new System.Drawing.Point(111, 117);
            this.chkSuperPwd.Name = "chkSuperPwd";
            this.chkSuperPwd.Size = new System.Drawing.Size(96, 16);
            this.chkSuperPwd.TabIndex = 11;
            this.chkSuperPwd.Text = "启用超级密码";
            this.chkSuperPwd.UseVisualStyleBackColor = true;
            // 
            // chkDivide
            // 
            this.chkDivide.AutoSize = true;
            this.chkDivide.Location = new System.Drawing.Point(111, 95);
            this.chkDivide.Name = "chkDivide";
            this.chkDivide.Size = new System.Drawing.Size(96, 16);
            this.chkDivide.TabIndex = 10;
            this.chkDivide.Text = "门锁状态分开";
            this.chkDivide.UseVisualStyleBackColor = true;
            // 
            // txtReport
            // 
            this.txtReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReport.Location = new System.Drawing.Point(12, 13);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.Size = new System.Drawing.Size(305, 350);
            this.txtReport.TabIndex = 19;
            this.txtReport.Visible = false;
            this.txtReport.DoubleClick += new System.EventHandler(this.txtReport_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBatch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBatch.Location = new System.Drawing.Point(130, 331);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(91, 23);
            this.btnBatch.TabIndex = 23;
            this.btnBatch.Text = "批量高级设置";
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // frmTerminalExpand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 375);
            this.Controls.Add(this.btnBatch);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnAdvance);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gbLock);
            this.Controls.Add(this.txtReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTerminalExpand";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "控制器信息 - 扩展功能";
            this.Load += new System.EventHandler(this.frmTerminalExpand_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeMinu)).EndInit();
            this.gbLock.ResumeLayout(false);
            this.gbLock.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvalidCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTimeSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
