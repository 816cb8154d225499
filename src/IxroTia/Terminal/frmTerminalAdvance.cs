/*
 * Edits one door of an access controller and its two readers. On load it reads the system snapshot
 * switch and the version string to decide which controls are shown. Choosing a door number fills
 * the form from sDoor and sReader rows. Saving writes three UPDATE statements (door, reader A,
 * reader B) in one ExecSQL call. If that reports rows changed and the user agrees, it fills a
 * table of command codes with packed parameters and hands it to SendTrans2013, which sends them
 * over a socket or a serial port and appends one result line per command to txtReport. TerminalNum
 * and DoorNum must be set before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IxroTia.Terminal
{
	public partial class frmTerminalAdvance : Form
	{
        /// <summary>
        /// Native call returning the number of video capture cards. Load calls it only when the
        /// video button is enabled, and adds the numbers 1..count to both card lists.
        /// </summary>
        [DllImport("castle1.dll")]
        private static extern int VCAGetDevNum1();

		#region "    声明变量    "

		/// <summary>
		/// 控制器编号
		/// </summary>
        private int _TerminalNum = 0;
        /// <summary>
        /// Write-only. Load takes its decimal digits with Substring(0, 5) and Substring(0, 1), so
        /// the value must have at least five digits or Load throws. The first five digits decide
        /// whether reader B is shown, and the first digit sets how many doors are listed.
        /// </summary>
        public int TerminalNum
        {
            set { _TerminalNum = value; }
        }
		/// <summary>
		/// 门编号
		/// </summary>
        private int _DoorNum = 0;
        /// <summary>
        /// Door to preselect when the form opens. Zero selects the first entry of the door list.
        /// </summary>
        public int DoorNum
        {
            set { _DoorNum = value; }
        }
        /// <summary>
        /// 视频卡数量
        /// </summary>
        private int pCardCount = 0;
		// 数据库对象
		ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
		/// <summary>
		/// Stays Cancel until a save reports at least one changed row. Closed copies it into
		/// DialogResult so the caller can tell whether anything was stored.
		/// </summary>
		private System.Windows.Forms.DialogResult _Ret = System.Windows.Forms.DialogResult.Cancel;
		/// <summary>
		/// 设置修改动作结果
		/// </summary>
		public System.Windows.Forms.DialogResult Ret
		{
			get { return _Ret; }
			set { _Ret = value; }
        }

		#endregion

		#region "    界面初始化及消亡    "

		/// <summary>
		/// 开始界面初始化
		/// </summary>
		public frmTerminalAdvance()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 界面开始装载，检索本控制器的信息
		/// </summary>
		private void frmTerminalAdvance_Load(object sender, EventArgs e)
		{
            /* 读取系统视频抓拍开关 */
            System.Data.DataTable par = dal.GetDataSet("Select * from sSystemPara").Tables[0];
            // Only the first sSystemPara row is read. With no rows the designer state stays:
            // snapshot checkboxes disabled, but the video button enabled, so the card count is
            // still queried below.
            if (par.Rows.Count > 0)
            {
                // A null or non-boolean enSnapImage value lands in the catch, which turns every
                // snapshot and video control off.
                try
                {
                    chkSnapImage1.Enabled = Convert.ToBoolean(par.Rows[0]["enSnapImage"]);
                    chkSnapImage2.Enabled = Convert.ToBoolean(par.Rows[0]["enSnapImage"]);
                    btnVideoCard.Enabled = Convert.ToBoolean(par.Rows[0]["enSnapImage"]);
                    // The card and channel pickers follow the video button, so they are usable
                    // only when snapshots are on.
                    gbVideo1.Enabled = btnVideoCard.Enabled;
                    gbVideo2.Enabled = btnVideoCard.Enabled;
                }
                catch
                {
                    chkSnapImage1.Enabled = false;
                    chkSnapImage2.Enabled = false;
                    btnVideoCard.Enabled = false;
                    gbVideo1.Enabled = false;
                    gbVideo2.Enabled = false;
                }
            }
            par.Dispose();
            // Hardware is queried only when video is enabled. Otherwise the card lists stay empty
            // and no card or channel is preselected.
            if (btnVideoCard.Enabled)
            {
                pCardCount = VCAGetDevNum1();
                for (int i = 0; i < pCardCount; i++)
                {
                    cmbCardNum1.Items.Add(i + 1);
                    cmbCardNum2.Items.Add(i + 1);
                }
                // The channel lists always hold 1 to 4 from the designer, but they get a selection
                // only when at least one card was found.
                if (pCardCount > 0)
                {
                    cmbCardNum1.SelectedIndex = 0;
                    cmbCardNum2.SelectedIndex = 0;
                    cmbPipe1.SelectedIndex = 0;
                    cmbPipe2.SelectedIndex = 0;
                }
            }
            // The position of each entry is the DoorOpenStyle value stored in sReader and sent
            // with command 0x26, so the order of these items must not change.
            cmbOpenStyle1.Items.Add("单卡开门");
			cmbOpenStyle1.Items.Add("卡+密码");
			cmbOpenStyle1.Items.Add("双卡开门");
            cmbOpenStyle2.Items.Add("单卡开门");
            cmbOpenStyle2.Items.Add("卡+密码");
            cmbOpenStyle2.Items.Add("双卡开门");
            gFunction.NormalFunction myFunction = new gFunction.NormalFunction();
            // Three more modes (indexes 3 to 5) are offered unless the version string starts with
            // "2009".
            if (!myFunction.GetVersion().StartsWith("2009"))
            {
                cmbOpenStyle1.Items.Add("三卡开门");
                cmbOpenStyle1.Items.Add("四卡开门");
                cmbOpenStyle1.Items.Add("五卡开门");
                cmbOpenStyle2.Items.Add("三卡开门");
                cmbOpenStyle2.Items.Add("四卡开门");
                cmbOpenStyle2.Items.Add("五卡开门");
            }
            // For example, terminal 40012 and door 2 append "(40012-2)" to the caption.
            this.Text = this.Text + "(" + _TerminalNum + "-" + _DoorNum + ")";
			// These defaults are set before a door is selected, so they remain when the door's
			// rows are missing or fail to load.
			cmbForceWarnType.SelectedIndex = 0;
            cmbOpenStyle1.SelectedIndex = 0;
            cmbOpenStyle2.SelectedIndex = 0;
			// Terminal 40012 gives 40012 > 39999, so the reader B panel is hidden; terminal 20011
			// keeps it. For "0801" terminals the door handler later overrides this.
			if (Convert.ToInt32(_TerminalNum.ToString().Substring(0, 5)) > 39999)
                plReader2.Visible = false;
			// The first digit is the door count: 40012 lists doors 1 to 4, and 20011 lists 1 to 2.
			// The count of items decides how reader indexes are packed at save time.
			for (int i = 0; i < Convert.ToInt32(_TerminalNum.ToString().Substring(0, 1)); i++)
				cmbDoorNum.Items.Add(i + 1);
            // Setting the selection fires cmbDoorNum_SelectedIndexChanged, which loads the
            // records. So this must come after the door list and the open-style items are filled.
            if (_DoorNum != 0) cmbDoorNum.Text = _DoorNum.ToString();
            else cmbDoorNum.SelectedIndex = 0;
            // Role 1 gets a view-only form with no save button.
            if (frmLogin.GetOperaRole() == 1)
			{
				btnSave.Visible = false;
            }
            // The frequent open and close dialog is offered only when the version starts with
            // "7878".
            if (!myFunction.GetVersion().StartsWith("7878"))
            {
                btnSetOftenTime.Visible = false;
            }
            // btnSave_Click checks the Visible and Enabled state of these controls to pick which
            // commands to send. Hiding or disabling them here therefore also drops the duress and
            // mode commands.
            if (myFunction.GetVersion().StartsWith("1111") || myFunction.GetVersion().StartsWith("9999"))
            {
                label4.Visible = false;
                txtForceWarnPwd.Visible = false;
                cmbForceWarnType.Visible = false;
                chkAntiBack.Visible = false;
                cmbOpenStyle1.Enabled = false;
                cmbOpenStyle2.Enabled = false;
            }
            /* 为语音控件设置Tag属性 */
            chkVoice1.Tag = "";
            chkVoice2.Tag = "";
		}
		/// <summary>
		/// 界面消亡
		/// </summary>
		private void frmTerminalAdvance_Closed(object sender, EventArgs e)
		{
			// Any exception from setting DialogResult during close is swallowed.
			try
			{
				DialogResult = _Ret;
			}
			catch { }
		}
		#endregion    

		#region "    界面事件    "

		/// <summary>
		/// cmbControl控件选项变化处理
		/// </summary>
		private void cmbDoorControl_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// 打开门或读头状态设置界面
		/// </summary>
		private void btnSetOftenTime_Click(object sender, EventArgs e)
		{
			// Opens the frequent-time list modally for this terminal and the selected door. It
			// passes the hidden cmbDoorControl index, which is loaded from sDoor.
			frmOftenList myDialog = new frmOftenList();
			myDialog.TerminalNum = _TerminalNum;
			myDialog.DoorNum = Convert.ToInt32(cmbDoorNum.Text);
            myDialog.DoorControl = cmbDoorControl.SelectedIndex;
			System.Windows.Forms.DialogResult Ret = myDialog.ShowDialog();
		}
		/// <summary>
		/// DoorNum控件选项变化处理
		/// </summary>
		private void cmbDoorNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The door number comes from the combo text, which holds 1..n.
			int DoorNum = Convert.ToInt32(cmbDoorNum.Text);
			// 获取当前门的信息
			DataSet myDs = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + _TerminalNum + " and DoorNum = " + DoorNum);
			// When no sDoor row matches, the controls keep the values of the previously shown
			// door.
			if(myDs.Tables[0].Rows.Count > 0)
			{
				DataRow myRow = myDs.Tables[0].Rows[0];
				// A conversion failure stops filling at that field. Earlier fields show the new
				// door and later fields keep their old values.
				try
				{
					txtDoorName.Text = myRow["DoorName"].ToString();
					cmbDoorControl.SelectedIndex = Convert.ToInt32(myRow["DoorControl"]);
					txtForceWarnPwd.Text = gFunction.EncryptDecrypt.Decrypt(myRow["ForcePwd"].ToString());
					cmbForceWarnType.SelectedIndex = Convert.ToInt32(myRow["ForceWarnType"]);
					// DoorDelay is stored in tenths of a second: 35 shows as 3.5. Setting it fires
					// mupDelay_ValueChanged, and then the next line fires the reverse handler.
					// With a stored delay of 50 and a too-long value of 3, the delay ends up as 2.
					mupDelay.Value = Convert.ToDecimal(myRow["DoorDelay"]) / 10;
                    mnuDoorOpenTooLong.Value = Convert.ToDecimal(myRow["DoorOpenTooLong"]);
                    chkAntiBack.Checked = Convert.ToBoolean(myRow["AntiBack"]);
                    chkBtnOutRecord.Checked = Convert.ToBoolean(myRow["BtnOutRecord"]);
					chkDataToDatabase.Checked = Convert.ToBoolean(myRow["DataToDatabase"]);
                    chkDataToFile.Checked = Convert.ToBoolean(myRow["DataToFile"]);
				}
				catch{}
			}
			myDs.Dispose();
			// 获取当前门读头的信息
			// 0801系列由于是集中式验证所以也就没有读头的信息存在了
            myDs = dal.GetDataSet("Select * from sReader Where TerminalNum = " + _TerminalNum + " and ReaderNum Like '%R" + DoorNum + "-%'");
            if (myDs.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in myDs.Tables[0].Rows)
                {
                    if (dr["ReaderNum"].ToString().EndsWith("A"))
                    {
                        txtReaderName1.Text = dr["ReaderName"].ToString();
                        cmbOpenStyle1.SelectedIndex = Convert.ToInt32(dr["DoorOpenStyle"]);
                        chkFirstCard1.Checked = Convert.ToBoolean(dr["FirstCard"]);
                        // Any nonzero SnapImage checks the box.
                        chkSnapImage1.Checked = Convert.ToBoolean(dr["SnapImage"]);
                        // SnapImage packs card*10 + channel: 23 selects card "2" and channel "3".
                        // A value of 0 asks for "0" in both lists.
                        int iSnapImage1 = Convert.ToInt32(dr["SnapImage"]);
                        cmbCardNum1.Text = Convert.ToString(iSnapImage1 / 10);
                        cmbPipe1.Text = Convert.ToString(iSnapImage1 % 10);
                        /* 读取刷卡语音文件 */
                        lblVoiceFile1.Text = dr["VoiceFile"].ToString();
                        // A non-empty voice path checks the box; an empty one unchecks it.
                        chkVoice1.Checked = Convert.ToBoolean(dr["VoiceFile"].ToString().Length); ;
                        /* 读取非法卡刷卡次数超限报警 */
                        chkInvalidCountA.Checked = Convert.ToBoolean(dr["invalidCount"]);
                        // invalidCount is both the switch and the threshold. 0 means off; 5 means
                        // on with limit 5. Setting Checked first fires
                        // chkInvalidCountA_CheckedChanged, which enables the box or zeroes it. The
                        // box's maximum is 10.
                        nudInvalidCountA.Value = Convert.ToInt32(dr["invalidCount"]);
                    }
                    else
                    {
                        txtReaderName2.Text = dr["ReaderName"].ToString();
                        cmbOpenStyle2.SelectedIndex = Convert.ToInt32(dr["DoorOpenStyle"]);
                        chkFirstCard2.Checked = Convert.ToBoolean(dr["FirstCard"]);
                        chkSnapImage2.Checked = Convert.ToBoolean(dr["SnapImage"]);
                        int iSnapImage2 = Convert.ToInt32(dr["SnapImage"]);
                        cmbCardNum2.Text = Convert.ToString(iSnapImage2 / 10);
                        cmbPipe2.Text = Convert.ToString(iSnapImage2 % 10);
                        /* 读取刷卡语音文件 */
                        lblVoiceFile2.Text = dr["VoiceFile"].ToString();
                        chkVoice2.Checked = Convert.ToBoolean(dr["VoiceFile"].ToString().Length);
                        /* 读取非法卡刷卡次数超限报警 */
                        chkInvalidCountB.Checked = Convert.ToBoolean(dr["invalidCount"]);
                        nudInvalidCountB.Value = Convert.ToInt32(dr["invalidCount"]);
                    }
                }
            }
			myDs.Dispose();
			// 如果是二道闸类型，则读头B不起作用
            gFunction.NormalFunction myFunction = new gFunction.NormalFunction();
			// The terminal type is the version text before the first '-'. Only "0801" is handled:
			// it hides reader B for door 2 and shows it for other doors. Other types leave the
			// panel as Load set it.
			string terminalType = myFunction.GetVersion().Split(new char[]{'-'})[0];
			switch (terminalType)
			{
                case "0801":
                    if (DoorNum.Equals(2)) { plReader2.Visible = false; }
                    else plReader2.Visible = true;
                    break;
			}
		}
		/// <summary>
		/// 保存门及读头信息
		/// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The three statements go to ExecSQL together. A result above zero is treated as a
            // successful save.
            string[] strSQL = new string[3];
            // SQL更新语句
            strSQL[0] = "Update sDoor Set DoorName = '" + txtDoorName.Text.Trim().Replace("'", "''") + "',DoorControl = " + cmbDoorControl.SelectedIndex;
            // Converts back to tenths: 3.5 seconds is written as 35.0.
            strSQL[0] += ",DoorDelay = " + mupDelay.Value * 10 + ",AntiBack = " + Convert.ToInt32(chkAntiBack.Checked) + ",";
            // The password is stored encrypted; the door handler decrypts it on load.
            strSQL[0] += "ForcePwd = '" + gFunction.EncryptDecrypt.Encrypt(txtForceWarnPwd.Text.Trim()) + "',";
            strSQL[0] += "ForceWarnType = " + cmbForceWarnType.SelectedIndex + ",DoorOpenTooLong = " + mnuDoorOpenTooLong.Value + ",";
            strSQL[0] += "BtnOutRecord = " + Convert.ToInt32(chkBtnOutRecord.Checked) + ",";
            strSQL[0] += "DataToDatabase = " + Convert.ToInt32(chkDataToDatabase.Checked) + ",DataToFile = " + Convert.ToInt32(chkDataToFile.Checked);
            strSQL[0] += " Where TerminalNum = " + _TerminalNum + " and DoorNum = " + (cmbDoorNum.SelectedIndex + 1);
            // 更新视频抓拍内容 Modified on 2013-06-30
            int vSnapImage = Convert.ToInt32(chkSnapImage1.Checked);
            if (vSnapImage != 0)
            {
                vSnapImage = Convert.ToInt32(cmbCardNum1.Text.Trim().Length > 0 ? cmbCardNum1.Text : "0") * 10;
                vSnapImage += Convert.ToInt32(cmbPipe1.Text.Trim().Length > 0 ? cmbPipe1.Text : "0");
            }
            strSQL[1] = "Update sReader Set ReaderName = '" + txtReaderName1.Text.Trim().Replace("'", "''") + "',DoorOpenStyle = " + cmbOpenStyle1.SelectedIndex;
            strSQL[1] += ",FirstCard = " + Convert.ToInt32(chkFirstCard1.Checked) + ",SnapImage = " + vSnapImage;
            /*将语音文件保存到数据库 */
            strSQL[1] += ",VoiceFile = '" + ((this.chkVoice1.Checked) ? this.lblVoiceFile1.Text.Trim().Replace("'", "''") : "") + "'";
            /* 将非法卡刷卡次数超限报警启止次数保存到数据库 */
            strSQL[1] += ",invalidCount = " + ((this.chkInvalidCountA.Checked) ? this.nudInvalidCountA.Value : 0);
            // Reader rows are addressed as R{door}-A and R{door}-B, the same names the door
            // handler's LIKE query finds.
            strSQL[1] += " Where TerminalNum = " + _TerminalNum + " and ReaderNum = 'R" + (cmbDoorNum.SelectedIndex + 1) + "-A'";
            vSnapImage = Convert.ToInt32(chkSnapImage2.Checked);
            if (vSnapImage != 0)
            {
                vSnapImage = Convert.ToInt32(cmbCardNum2.Text.Trim().Length > 0 ? cmbCardNum2.Text : "0") * 10;
                vSnapImage += Convert.ToInt32(cmbPipe2.Text.Trim().Length > 0 ? cmbPipe2.Text : "0");
            }
            strSQL[2] = "Update sReader Set ReaderName = '" + txtReaderName2.Text.Trim().Replace("'", "''") + "',DoorOpenStyle = " + cmbOpenStyle2.SelectedIndex;
            strSQL[2] += ",FirstCard = " + Convert.ToInt32(chkFirstCard2.Checked) + ",SnapImage = " + vSnapImage;
            /*将语音文件保存到数据库 */
            strSQL[2] += ",VoiceFile = '" + ((this.chkVoice2.Checked) ? this.lblVoiceFile2.Text.Trim().Replace("'", "''") : "") + "'";
            /* 将非法卡刷卡次数超限报警启止次数保存到数据库 */
            strSQL[2] += ",invalidCount = " + ((this.chkInvalidCountB.Checked) ? this.nudInvalidCountB.Value : 0);
            strSQL[2] += " Where TerminalNum = " + _TerminalNum + " and ReaderNum = 'R" + (cmbDoorNum.SelectedIndex + 1) + "-B'";
            // This is the only place _Ret becomes OK.
            if (dal.ExecSQL(strSQL) > 0)
            {
                _Ret = DialogResult.OK;
                if (MessageBox.Show("设置保存成功！需要立即同步控制器信息吗？", "保存", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // txtReport overlays the form and collects one line per command through
                    // SelectedText. It is disabled while sending and re-enabled at the end of the
                    // method. Double-clicking it hides it.
                    txtReport.Text = "\r\n【关闭本信息框，请双击本信息框的任意位置！】";
                    txtReport.Visible = true;
                    txtReport.BringToFront();
                    txtReport.Enabled = false;
                    // 如果是全部卡非首卡类，则使用下面的初始化值
                    int ipPortNum = 20001;
                    string strIP = "203.0.113.78";
                    string strSetting = "9600,n,8,1";
                    bool isTcp = false;
                    string innerVersion = "";
                    DataSet myDs = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);
                    if (myDs.Tables[0].Rows.Count > 0)
                    {
                        DataRow myRow = myDs.Tables[0].Rows[0];
                        strIP = myRow["tComID"].ToString();
                        // tComID holds either an IP address or a serial port number. A valid IP
                        // selects the socket path; anything else is parsed as a COM port number by
                        // SendTrans2013.
                        isTcp = gFunction.Match.IsValidIP(strIP);
                        // An empty PortNum keeps the default port.
                        if (myRow["PortNum"].ToString().Length > 0) ipPortNum = Convert.ToInt32(myRow["PortNum"]);
                        strSetting = myRow["BaudRate"].ToString();
                        innerVersion = myRow["InnerVersion"].ToString();
                    }
                    myDs.Dispose();
                    // 下面开始传输必须的参数
                    int idsCtrl = 0;
                    int ipCtrl = 0;
                    // 传输指令集，最多25个指令
                    string[] strCommands = new string[25];
                    // Column 0 holds the command code and column 1 the packed parameter.
                    // SendTrans2013 skips rows whose code is 0, and i counts the filled rows. At
                    // most 11 are filled, so 25 rows is enough.
                    int[,] SomeTxcodeNeedToDo = new int[25, 2];
                    SomeTxcodeNeedToDo.Initialize();
                    int i = 0;
                    // 按顺序添加指令
                    // 010125：胁迫码
                    if (this.txtForceWarnPwd.Visible)
                    {
                        // Pads to six characters so the three two-character Substring calls
                        // succeed: "123" becomes "000123".
                        txtForceWarnPwd.Text = txtForceWarnPwd.Text.PadLeft(6, '0');
                        // With at most two doors, each door has two readers at indexes door*2 and
                        // door*2+1; the second door uses 2 and 3. With more than two doors the
                        // reader index equals the door index, and only the reader 1 command is
                        // sent.
                        idsCtrl = cmbDoorNum.SelectedIndex * 2;
                        if (cmbDoorNum.Items.Count > 2) idsCtrl = cmbDoorNum.SelectedIndex;
                        // The reader index goes in the top byte, followed by three password pairs
                        // read as hex. Reader 2 with password "123456" gives 0x02123456.
                        ipCtrl = (idsCtrl << 8) + Convert2BCD(txtForceWarnPwd.Text.Substring(0, 2));
                        ipCtrl = (ipCtrl << 8) + Convert2BCD(txtForceWarnPwd.Text.Substring(2, 2));
                        ipCtrl = (ipCtrl << 8) + Convert2BCD(txtForceWarnPwd.Text.Substring(4, 2));
                        strCommands[i] = "设置" + txtDoorName.Text + "读头1胁迫码";
                        SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("25", 16);
                        SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                        if (cmbDoorNum.Items.Count <= 2)
                        {
                            idsCtrl = cmbDoorNum.SelectedIndex * 2 + 1;
                            ipCtrl = (idsCtrl << 8) + Convert2BCD(txtForceWarnPwd.Text.Substring(0, 2));
                            ipCtrl = (ipCtrl << 8) + Convert2BCD(txtForceWarnPwd.Text.Substring(2, 2));
                            ipCtrl = (ipCtrl << 8) + Convert2BCD(txtForceWarnPwd.Text.Substring(4, 2));
                            strCommands[i] = "设置" + txtDoorName.Text + "读头2胁迫码";
                            SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("25", 16);
                            SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                        }
                        idsCtrl = cmbDoorNum.SelectedIndex * 2;
                        if (cmbDoorNum.Items.Count > 2) idsCtrl = cmbDoorNum.SelectedIndex;
                        // The duress mode parameter is the reader index shifted left by 8, plus
                        // the mode index: reader 1 with mode 1 gives 0x101.
                        ipCtrl = (idsCtrl << 8) + cmbForceWarnType.SelectedIndex;
                        strCommands[i] = "设置" + txtDoorName.Text + "读头1胁迫码工作模式";
                        SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("2E", 16);
                        SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                        if (cmbDoorNum.Items.Count <= 2)
                        {
                            idsCtrl = cmbDoorNum.SelectedIndex * 2 + 1;
                            ipCtrl = (idsCtrl << 8) + cmbForceWarnType.SelectedIndex;
                            strCommands[i] = "设置" + txtDoorName.Text + "读头2胁迫码工作模式";
                            SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("2E", 16);
                            SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                        }
                    }
                    // 010126：读头工作模式
                    if (cmbOpenStyle1.Enabled)
                    {
                        idsCtrl = cmbDoorNum.SelectedIndex * 2;
                        if (cmbDoorNum.Items.Count > 2) idsCtrl = cmbDoorNum.SelectedIndex;
                        ipCtrl = (idsCtrl << 8) + cmbOpenStyle1.SelectedIndex;
                        strCommands[i] = "设置" + txtDoorName.Text + "读头1工作模式";
                        SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("26", 16);
                        SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                    }
					if (cmbOpenStyle2.Enabled)
					{
						if (cmbDoorNum.Items.Count <= 2)
						{
							idsCtrl = cmbDoorNum.SelectedIndex * 2 + 1;
							ipCtrl = (idsCtrl << 8) + cmbOpenStyle2.SelectedIndex;
                            strCommands[i] = "设置" + txtDoorName.Text + "读头2工作模式";
                            SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("26", 16);
                            SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
						}
					}
                    // 010122：出门延时
					idsCtrl = cmbDoorNum.SelectedIndex;
                    // The door index goes in the high byte and the delay in tenths in the low
                    // byte. Door index 1 with 3.0 seconds gives (1<<8) + 30 = 286.
                    ipCtrl = (idsCtrl << 8) + Convert.ToInt32(mupDelay.Value * 10);
                    strCommands[i] = "设置" + txtDoorName.Text + "出门延时";
                    SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("22", 16);
                    SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                    // 0100E1：开门超时时间
                    idsCtrl = cmbDoorNum.SelectedIndex;
                    // The open-too-long range is 1 to 255 seconds, so it fits the low byte.
                    ipCtrl = (idsCtrl << 8) + Convert.ToInt32(mnuDoorOpenTooLong.Value);
                    strCommands[i] = "设置" + txtDoorName.Text + "开门超时时间";
                    SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("E1", 16);
                    SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                    // 010128：防反潜开关
					if (chkAntiBack.Visible)
					{
						idsCtrl = cmbDoorNum.SelectedIndex;
						ipCtrl = (idsCtrl << 8) + Convert.ToInt32(chkAntiBack.Checked);
						strCommands[i] = "设置" + txtDoorName.Text + "防反潜开关";
						SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("28", 16);
						SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
					}
                    // 01012B：出门按钮流水记录开关
					idsCtrl = cmbDoorNum.SelectedIndex;
					ipCtrl = (idsCtrl << 8) + Convert.ToInt32(chkBtnOutRecord.Checked);
                    strCommands[i] = "设置" + txtDoorName.Text + "出门按钮流水记录开关";
                    SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("2B", 16);
                    SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                    /* 设置门出门按钮，非法卡刷卡报鉴，首卡报警等 */
                    ipCtrl = 0;
                    strCommands[i] = "设置" + txtDoorName.Text + "首卡开门及非法卡刷卡次数超限报警次数";
                    SomeTxcodeNeedToDo[i, 0] = Convert.ToInt32("89", 16);
                    SomeTxcodeNeedToDo[i++, 1] = ipCtrl;
                    // 传输并执行指令
                    SendTrans2013(isTcp, _TerminalNum, strIP, strSetting, ipPortNum, SomeTxcodeNeedToDo, strCommands, innerVersion);
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
            }
            else
                MessageBox.Show("设置未保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Runs on every path, including a failed save or a declined sync.
			txtReport.Enabled = true;
        }

		/// <summary>
		/// 检测设置的门名称是否符合规范
		/// </summary>
		private void txtDoorName_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
		/// <summary>
		/// 将字符转换为十六进制
		/// </summary>
		private Byte Convert2BCD(String Str)
		{
			// Reads the string as hex digits. Letters A and up add 10 or more, and other
			// characters add their offset from '0'. "12" gives 0x12 and "FF" gives 255. A result
			// above 255 makes Convert.ToByte throw.
			string myString = Str.ToString().ToUpper();
			int iRet = 0;
			for (int i = 0; i < myString.Length; i++)
			{
				if (Convert.ToChar(myString.Substring(i, 1)) >= Convert.ToChar("A"))
					iRet = (iRet << 4) + Convert.ToChar(myString.Substring(i, 1)) - Convert.ToChar("A") + 10;
				else
					iRet = (iRet << 4) + Convert.ToChar(myString.Substring(i, 1)) - Convert.ToChar("0");
			}
			return Convert.ToByte(iRet);
		}

		private void txtForceWarnPwd_Leave(object sender, EventArgs e)
		{
			// Zero-pads on leaving the field: "1234" becomes "001234".
			txtForceWarnPwd.Text = txtForceWarnPwd.Text.PadLeft(6, '0');
		}

		private void txtReport_Click(object sender, EventArgs e)
		{
			// Wired to DoubleClick; hides the report overlay.
			txtReport.Visible = false;
		}
        #endregion

        #region "    自定义功能    "
        /// <summary>
        /// 读取声音文件
        /// </summary>
        private void btnGetVoiceFile1_Click(object sender, EventArgs e)
        {
            // A cancelled dialog returns "", which clears the path and unchecks the voice box.
            lblVoiceFile1.Text = GetFileName();
            chkVoice1.Checked = Convert.ToBoolean(lblVoiceFile1.Text.Length);
        }
        /// <summary>
        /// 获取声音文件名
        /// </summary>
        private string GetFileName()
        {
            // Clearing FileName stops the previous choice from appearing as the default.
            // RestoreDirectory puts the working directory back after the dialog closes.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "声音文件 (*.mp3;*.wav;*.avi)|*.mp3;*.wav;*.avi";
            openFileDialog1.RestoreDirectory = true;
            DialogResult dlgRes = openFileDialog1.ShowDialog();
            if (dlgRes == DialogResult.OK)
                return openFileDialog1.FileName;
            else
                return "";
        }
        /// <summary>
        /// 读取声音文件
        /// </summary>
        private void btnGetVoiceFile2_Click(object sender, EventArgs e)
        {
            lblVoiceFile2.Text = GetFileName();
            chkVoice2.Checked = Convert.ToBoolean(lblVoiceFile2.Text.Length);
        }
        /// <summary>
        /// 视频控制预览
        /// </summary>
        private void btnVideoCard_Click(object sender, EventArgs e)
        {
            // Toggles on the button's own caption, so the caption must match the designer text
            // exactly. Save and preview are disabled, and Refresh paints the status text before
            // the work runs.
            btnVideoCard.Enabled = false;
            btnSave.Enabled = false;
            tsInfo.Text = "正在操作视频预览，请稍候……";
            this.Refresh();
            if (((Button)sender).Text.Equals("视频预览"))
            {
                this.tcVideoCard.Visible = true;
                ((Button)sender).Text = "关闭预览";
            }
            else
            {
                this.tcVideoCard.Visible = false;
                ((Button)sender).Text = "视频预览";
            }
            tsInfo.Text = "";
            btnSave.Enabled = true;
            btnVideoCard.Enabled = true;
        }
        /// <summary>
        /// 选择1号卡的视频输入
        /// </summary>
        private void btnVideoSouce1_Click(object sender, EventArgs e)
        {
            // Resets all four source buttons to green, then marks the clicked one red.
            this.btnVideoSouce11.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce12.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce13.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce14.ForeColor = System.Drawing.Color.Green;
            ((Button)sender).ForeColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// 选择2号卡的视频输入
        /// </summary>
        private void btnVideoSouce2_Click(object sender, EventArgs e)
        {
            this.btnVideoSouce21.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce22.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce23.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce24.ForeColor = System.Drawing.Color.Green;
            ((Button)sender).ForeColor = System.Drawing.Color.Red;
        }
		/// <summary>
		/// 通信提交
		/// </summary>
		/// <param name="isTcp">是否是TCP/IP通信方式，如不是，则是232或485通信方式</param>
		/// <param name="xIP">IP或串口号1,2,3,4……(端口号以1位ASC字符方式存于）</param>
		/// <param name="xSetting">串口设置，如果是ip通信此处为空或NULL，串口传输如：9600,n,8,1</param>
		/// <param name="xPortNum">端口号，串口设置此值为0</param>
		/// <param name="SomeTxcodeNeedToDo">传输指令集</param>
		/// <param name="xInnerVersion">传输指令集的传输历史记录</param>
        private void SendTrans2013(bool isTcp, int xTerminalNum, string xIP, string xSetting, int xPortNum, int[,] SomeTxcodeNeedToDo, string[] TxcodeName, string xInnerVersion)
		{
			// Takes the first five digits after right-padding to eight: 4001 becomes "40010000",
			// giving 40010; 40012 gives 40012.
			int xMark = Convert.ToInt32(xTerminalNum.ToString().PadRight(8, '0').Substring(0, 5));
			if (isTcp)
			{
				gFunction.Trade myTrade = new gFunction.Trade();
				MyTrans2013.ToSocket myClient = new MyTrans2013.ToSocket();
				// One connection carries every command and is closed afterwards. If the connection
				// fails, a single line naming xMark is written.
				if (myClient.csjConnectSocket(xIP, xPortNum, xMark))
				{
					for (int i = 0; i < SomeTxcodeNeedToDo.GetLength(0); i++)
					{
						if (SomeTxcodeNeedToDo[i, 0] == 0)
							continue;
						byte[] TradeCode = null;
						// For code 0x89 the payload is 8 bytes: FirstCard flags in bytes 0 to 3
						// and invalidCount in bytes 4 to 7. It covers every reader of the
						// terminal, not only this door.
						if (SomeTxcodeNeedToDo[i, 0].Equals(Convert.ToInt32("89", 16)))
						{
							TradeCode = new byte[8];
							DataSet dr = dal.GetDataSet("Select * from sReader Where TerminalNum = " + xTerminalNum);
							foreach (DataRow drrr in dr.Tables[0].Rows)
							{
								int p = 0;
								// Slot mapping: first digit "1" or "2" maps R1-A, R1-B, R2-A, R2-B
								// to 0 to 3. First digit "4" maps R1-A through R4-A to 0 to 3. Any
								// other reader or digit falls to slot 0.
								switch (xTerminalNum.ToString().PadLeft(5, '0').Substring(0, 1))
								{
									case "1":
                                    case "2": 
                                        if (drrr["ReaderNum"].ToString().Equals("R1-A")) p = 0;
										if (drrr["ReaderNum"].ToString().Equals("R1-B")) p = 1;
										if (drrr["ReaderNum"].ToString().Equals("R2-A")) p = 2;
                                        if (drrr["ReaderNum"].ToString().Equals("R2-B")) p = 3; 
                                        break;
									case "4":
										if (drrr["ReaderNum"].ToString().Equals("R1-A")) p = 0;
										if (drrr["ReaderNum"].ToString().Equals("R2-A")) p = 1;
										if (drrr["ReaderNum"].ToString().Equals("R3-A")) p = 2;
										if (drrr["ReaderNum"].ToString().Equals("R4-A")) p = 3; 
                                        break;
								}

								// Convert.ToByte throws for values above 255.
								TradeCode[p] = Convert.ToByte(drrr["FirstCard"]);
                                TradeCode[p + 4] = Convert.ToByte(drrr["invalidCount"]);
							}
							dr.Dispose();
						}
						// The encoder receives xMark, the command code as a byte, the parameter,
						// the payload (null except for 0x89) and the inner version.
						byte[] responseMsg = myClient.csjSendTrans(xMark, myTrade.Encoder(xMark, Convert.ToByte(SomeTxcodeNeedToDo[i, 0]), SomeTxcodeNeedToDo[i, 1], TradeCode, xInnerVersion), 3);
						if (responseMsg == null)
						{
							txtReport.SelectedText = TxcodeName[i] + "：通讯失败！\r\n";
						}
						else
						{
							string str = myTrade.Decoder(responseMsg, xMark, ref responseMsg);
							// Only a decoded reply starting with "0533" is reported as success;
							// any other reply is a failure.
							if (str.StartsWith("0533"))
								txtReport.SelectedText = TxcodeName[i] + "：成功！\r\n";
							else
								txtReport.SelectedText = TxcodeName[i] + "：失败！\r\n";
						}
					}
					myClient.csjDisConnectSocket();
				}
				else
				{
					txtReport.SelectedText = xMark + "：设备无法联接！\r\n";
				}
			}
			else
			{
				// The serial path opens the port once per command. The port number comes from xIP
				// and the baud rate from the first field of xSetting: "9600,n,8,1" gives 9600. It
				// passes a null payload for every code, including 0x89. A failed open writes no
				// line for that command.
				gFunction.Trade myTrade = new gFunction.Trade();
				MyTrans2013.ToCom myCom = new MyTrans2013.ToCom();
                gFunction.NormalFunction myFunction = new gFunction.NormalFunction();
				for (int i = 0; i < SomeTxcodeNeedToDo.GetLength(0); i++)
				{
					if (SomeTxcodeNeedToDo[i, 0] == 0)
						continue;
					if (myCom.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(new char[] { ',' })[0]), 1000))
					{
						byte[] responseMsg = myCom.SendMsg(myTrade.Encoder(xMark, Convert.ToByte(SomeTxcodeNeedToDo[i, 0]), SomeTxcodeNeedToDo[i, 1], null, xInnerVersion), 3);
						if (responseMsg == null)
							txtReport.SelectedText = TxcodeName[i] + "：通讯失败！\r\n";
						else
						{
							string str = myTrade.Decoder(responseMsg, xMark, ref responseMsg);
							if (str.StartsWith("0533"))
								txtReport.SelectedText = TxcodeName[i] + "：成功！\r\n";
							else
								txtReport.SelectedText = TxcodeName[i] + "：失败！\r\n";
						}
					}
					// Pauses between commands for getDeviceJoinType milliseconds, even after a
					// failed open.
					System.Threading.Thread.Sleep(myFunction.getDeviceJoinType());
				}
			}
		}

		#endregion
        /// <summary>
        /// Keeps the open-too-long alarm above the close delay: a delay of 3.0 with an alarm of 3
        /// raises the alarm to 4.
        /// </summary>
        private void mupDelay_ValueChanged(object sender, EventArgs e)
        {
            if (mnuDoorOpenTooLong.Value <= mupDelay.Value)
                mnuDoorOpenTooLong.Value = mupDelay.Value + 1;
        }

        /// <summary>
        /// Lowers the delay to one below the alarm: an alarm of 5 with a delay of 6.0 gives 4. The
        /// alarm's minimum is 1, so the &gt; 0 test always holds. After one handler adjusts the
        /// other control, the other handler's condition no longer holds, so they do not loop.
        /// </summary>
        private void mnuDoorOpenTooLong_ValueChanged(object sender, EventArgs e)
        {
            if (mnuDoorOpenTooLong.Value <= mupDelay.Value && mnuDoorOpenTooLong.Value > 0)
                mupDelay.Value = mnuDoorOpenTooLong.Value - 1; 
        }

        /// <summary>
        /// Unchecking zeroes and disables the threshold. Checking only enables it and leaves the
        /// value at 0 until the user changes it.
        /// </summary>
        private void chkInvalidCountA_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkInvalidCountA.Checked)
                nudInvalidCountA.Value = 0;
            nudInvalidCountA.Enabled = chkInvalidCountA.Checked;
        }

        private void chkInvalidCountB_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkInvalidCountB.Checked)
                nudInvalidCountB.Value = 0;
            nudInvalidCountB.Enabled = chkInvalidCountB.Checked;
        }

        /// <summary>
        /// Runs once: it stops itself on the first tick, then sets anti-passback visibility from
        /// the "2009" prefix alone, replacing whatever Load set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            gFunction.NormalFunction myFunction = new gFunction.NormalFunction();
            string terminalType = myFunction.GetVersion();
            chkAntiBack.Visible = (!terminalType.StartsWith("2009"));
        }
    }
}
