namespace IxroTia.Terminal
{
	partial class frmTerminalAdvance
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTerminalAdvance));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkDataToFile = new System.Windows.Forms.CheckBox();
			this.mnuDoorOpenTooLong = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.chkDataToDatabase = new System.Windows.Forms.CheckBox();
			this.chkBtnOutRecord = new System.Windows.Forms.CheckBox();
			this.chkAntiBack = new System.Windows.Forms.CheckBox();
			this.btnSetOftenTime = new System.Windows.Forms.Button();
			this.mupDelay = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbForceWarnType = new System.Windows.Forms.ComboBox();
			this.txtForceWarnPwd = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbDoorControl = new System.Windows.Forms.ComboBox();
			this.txtDoorName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbDoorNum = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.plReader2 = new System.Windows.Forms.Panel();
			this.chkInvalidCountB = new System.Windows.Forms.CheckBox();
			this.nudInvalidCountB = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.gbVideo2 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbPipe2 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbCardNum2 = new System.Windows.Forms.ComboBox();
			this.lblVoiceFile2 = new System.Windows.Forms.Label();
			this.btnGetVoiceFile2 = new System.Windows.Forms.Button();
			this.chkVoice2 = new System.Windows.Forms.CheckBox();
			this.chkSnapImage2 = new System.Windows.Forms.CheckBox();
			this.chkFirstCard2 = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtReaderName2 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbOpenStyle2 = new System.Windows.Forms.ComboBox();
			this.plReader1 = new System.Windows.Forms.Panel();
			this.chkInvalidCountA = new System.Windows.Forms.CheckBox();
			this.nudInvalidCountA = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.gbVideo1 = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbPipe1 = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbCardNum1 = new System.Windows.Forms.ComboBox();
			this.lblVoiceFile1 = new System.Windows.Forms.Label();
			this.btnGetVoiceFile1 = new System.Windows.Forms.Button();
			this.chkVoice1 = new System.Windows.Forms.CheckBox();
			this.chkSnapImage1 = new System.Windows.Forms.CheckBox();
			this.chkFirstCard1 = new System.Windows.Forms.CheckBox();
			this.cmbOpenStyle1 = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtReaderName1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.txtReport = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tcVideoCard = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.plVideoCard1 = new System.Windows.Forms.Panel();
			this.btnVideoSouce14 = new System.Windows.Forms.Button();
			this.btnVideoSouce13 = new System.Windows.Forms.Button();
			this.btnVideoSouce12 = new System.Windows.Forms.Button();
			this.btnVideoSouce11 = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.plVideoCard2 = new System.Windows.Forms.Panel();
			this.btnVideoSouce24 = new System.Windows.Forms.Button();
			this.btnVideoSouce23 = new System.Windows.Forms.Button();
			this.btnVideoSouce22 = new System.Windows.Forms.Button();
			this.btnVideoSouce21 = new System.Windows.Forms.Button();
			this.btnVideoCard = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.label14 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mnuDoorOpenTooLong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mupDelay)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.plReader2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudInvalidCountB)).BeginInit();
			this.gbVideo2.SuspendLayout();
			this.plReader1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudInvalidCountA)).BeginInit();
			this.gbVideo1.SuspendLayout();
			this.tcVideoCard.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.plVideoCard1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.plVideoCard2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.chkDataToFile);
			this.groupBox1.Controls.Add(this.mnuDoorOpenTooLong);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.chkDataToDatabase);
			this.groupBox1.Controls.Add(this.chkBtnOutRecord);
			this.groupBox1.Controls.Add(this.chkAntiBack);
			this.groupBox1.Controls.Add(this.btnSetOftenTime);
			this.groupBox1.Controls.Add(this.mupDelay);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmbForceWarnType);
			this.groupBox1.Controls.Add(this.txtForceWarnPwd);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cmbDoorControl);
			this.groupBox1.Controls.Add(this.txtDoorName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cmbDoorNum);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(13, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(267, 241);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "门基本设置";
			// 
			// chkDataToFile
			// 
			this.chkDataToFile.AutoSize = true;
			this.chkDataToFile.Checked = true;
			this.chkDataToFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDataToFile.Location = new System.Drawing.Point(79, 208);
			this.chkDataToFile.Name = "chkDataToFile";
			this.chkDataToFile.Size = new System.Drawing.Size(144, 16);
			this.chkDataToFile.TabIndex = 19;
			this.chkDataToFile.Text = "流水上收后写文本文件";
			this.chkDataToFile.UseVisualStyleBackColor = true;
			// 
			// mnuDoorOpenTooLong
			// 
			this.mnuDoorOpenTooLong.Location = new System.Drawing.Point(79, 117);
			this.mnuDoorOpenTooLong.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.mnuDoorOpenTooLong.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.mnuDoorOpenTooLong.Name = "mnuDoorOpenTooLong";
			this.mnuDoorOpenTooLong.Size = new System.Drawing.Size(49, 21);
			this.mnuDoorOpenTooLong.TabIndex = 18;
			this.mnuDoorOpenTooLong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mnuDoorOpenTooLong.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.mnuDoorOpenTooLong.ValueChanged += new System.EventHandler(this.mnuDoorOpenTooLong_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(23, 121);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(197, 12);
			this.label3.TabIndex = 17;
			this.label3.Text = "开门后：          秒门没关，报警";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkDataToDatabase
			// 
			this.chkDataToDatabase.AutoSize = true;
			this.chkDataToDatabase.Checked = true;
			this.chkDataToDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDataToDatabase.Location = new System.Drawing.Point(79, 188);
			this.chkDataToDatabase.Name = "chkDataToDatabase";
			this.chkDataToDatabase.Size = new System.Drawing.Size(144, 16);
			this.chkDataToDatabase.TabIndex = 16;
			this.chkDataToDatabase.Text = "流水上收后写入数据库";
			this.chkDataToDatabase.UseVisualStyleBackColor = true;
			// 
			// chkBtnOutRecord
			// 
			this.chkBtnOutRecord.AutoSize = true;
			this.chkBtnOutRecord.Location = new System.Drawing.Point(79, 166);
			this.chkBtnOutRecord.Name = "chkBtnOutRecord";
			this.chkBtnOutRecord.Size = new System.Drawing.Size(120, 16);
			this.chkBtnOutRecord.TabIndex = 15;
			this.chkBtnOutRecord.Text = "记录出门按钮流水";
			this.chkBtnOutRecord.UseVisualStyleBackColor = true;
			// 
			// chkAntiBack
			// 
			this.chkAntiBack.AutoSize = true;
			this.chkAntiBack.Location = new System.Drawing.Point(79, 144);
			this.chkAntiBack.Name = "chkAntiBack";
			this.chkAntiBack.Size = new System.Drawing.Size(60, 16);
			this.chkAntiBack.TabIndex = 14;
			this.chkAntiBack.Text = "防反潜";
			this.chkAntiBack.UseVisualStyleBackColor = true;
			// 
			// btnSetOftenTime
			// 
			this.btnSetOftenTime.Location = new System.Drawing.Point(129, 25);
			this.btnSetOftenTime.Name = "btnSetOftenTime";
			this.btnSetOftenTime.Size = new System.Drawing.Size(87, 23);
			this.btnSetOftenTime.TabIndex = 7;
			this.btnSetOftenTime.Text = "常开常闭设置";
			this.btnSetOftenTime.UseVisualStyleBackColor = true;
			this.btnSetOftenTime.Click += new System.EventHandler(this.btnSetOftenTime_Click);
			// 
			// mupDelay
			// 
			this.mupDelay.DecimalPlaces = 1;
			this.mupDelay.Location = new System.Drawing.Point(79, 94);
			this.mupDelay.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.mupDelay.Name = "mupDelay";
			this.mupDelay.Size = new System.Drawing.Size(49, 21);
			this.mupDelay.TabIndex = 12;
			this.mupDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mupDelay.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.mupDelay.ValueChanged += new System.EventHandler(this.mupDelay_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(23, 98);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(149, 12);
			this.label5.TabIndex = 11;
			this.label5.Text = "开门后：          秒关门";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbForceWarnType
			// 
			this.cmbForceWarnType.FormattingEnabled = true;
			this.cmbForceWarnType.Items.AddRange(new object[] {
            "不启用",
            "开门并报警"});
			this.cmbForceWarnType.Location = new System.Drawing.Point(129, 71);
			this.cmbForceWarnType.Name = "cmbForceWarnType";
			this.cmbForceWarnType.Size = new System.Drawing.Size(87, 20);
			this.cmbForceWarnType.TabIndex = 10;
			// 
			// txtForceWarnPwd
			// 
			this.txtForceWarnPwd.Location = new System.Drawing.Point(79, 71);
			this.txtForceWarnPwd.MaxLength = 6;
			this.txtForceWarnPwd.Name = "txtForceWarnPwd";
			this.txtForceWarnPwd.PasswordChar = '*';
			this.txtForceWarnPwd.Size = new System.Drawing.Size(49, 21);
			this.txtForceWarnPwd.TabIndex = 9;
			this.txtForceWarnPwd.Text = "ffffff";
			this.txtForceWarnPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtForceWarnPwd.Leave += new System.EventHandler(this.txtForceWarnPwd_Leave);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "胁迫密码：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbDoorControl
			// 
			this.cmbDoorControl.FormattingEnabled = true;
			this.cmbDoorControl.Items.AddRange(new object[] {
            "不启用",
            "常开",
            "常闭",
            "在线"});
			this.cmbDoorControl.Location = new System.Drawing.Point(79, 71);
			this.cmbDoorControl.Name = "cmbDoorControl";
			this.cmbDoorControl.Size = new System.Drawing.Size(49, 20);
			this.cmbDoorControl.TabIndex = 6;
			this.cmbDoorControl.Visible = false;
			this.cmbDoorControl.SelectedIndexChanged += new System.EventHandler(this.cmbDoorControl_SelectedIndexChanged);
			// 
			// txtDoorName
			// 
			this.txtDoorName.Location = new System.Drawing.Point(79, 48);
			this.txtDoorName.Name = "txtDoorName";
			this.txtDoorName.Size = new System.Drawing.Size(137, 21);
			this.txtDoorName.TabIndex = 4;
			this.txtDoorName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDoorName_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "门名称：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbDoorNum
			// 
			this.cmbDoorNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDoorNum.FormattingEnabled = true;
			this.cmbDoorNum.Location = new System.Drawing.Point(79, 26);
			this.cmbDoorNum.Name = "cmbDoorNum";
			this.cmbDoorNum.Size = new System.Drawing.Size(49, 20);
			this.cmbDoorNum.TabIndex = 1;
			this.cmbDoorNum.SelectedIndexChanged += new System.EventHandler(this.cmbDoorNum_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "门编号：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.plReader2);
			this.groupBox2.Controls.Add(this.plReader1);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Location = new System.Drawing.Point(286, 13);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(267, 458);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "读头基本信息";
			// 
			// plReader2
			// 
			this.plReader2.Controls.Add(this.chkInvalidCountB);
			this.plReader2.Controls.Add(this.nudInvalidCountB);
			this.plReader2.Controls.Add(this.label16);
			this.plReader2.Controls.Add(this.gbVideo2);
			this.plReader2.Controls.Add(this.lblVoiceFile2);
			this.plReader2.Controls.Add(this.btnGetVoiceFile2);
			this.plReader2.Controls.Add(this.chkVoice2);
			this.plReader2.Controls.Add(this.chkSnapImage2);
			this.plReader2.Controls.Add(this.chkFirstCard2);
			this.plReader2.Controls.Add(this.label9);
			this.plReader2.Controls.Add(this.txtReaderName2);
			this.plReader2.Controls.Add(this.label8);
			this.plReader2.Controls.Add(this.cmbOpenStyle2);
			this.plReader2.Location = new System.Drawing.Point(12, 238);
			this.plReader2.Name = "plReader2";
			this.plReader2.Size = new System.Drawing.Size(247, 214);
			this.plReader2.TabIndex = 29;
			// 
			// chkInvalidCountB
			// 
			this.chkInvalidCountB.AutoSize = true;
			this.chkInvalidCountB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.chkInvalidCountB.ForeColor = System.Drawing.Color.Red;
			this.chkInvalidCountB.Location = new System.Drawing.Point(78, 154);
			this.chkInvalidCountB.Name = "chkInvalidCountB";
			this.chkInvalidCountB.Size = new System.Drawing.Size(159, 21);
			this.chkInvalidCountB.TabIndex = 40;
			this.chkInvalidCountB.Text = "非法卡刷卡次数超限报警";
			this.chkInvalidCountB.UseVisualStyleBackColor = true;
			this.chkInvalidCountB.CheckedChanged += new System.EventHandler(this.chkInvalidCountB_CheckedChanged);
			// 
			// nudInvalidCountB
			// 
			this.nudInvalidCountB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.nudInvalidCountB.Location = new System.Drawing.Point(180, 177);
			this.nudInvalidCountB.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudInvalidCountB.Name = "nudInvalidCountB";
			this.nudInvalidCountB.Size = new System.Drawing.Size(43, 23);
			this.nudInvalidCountB.TabIndex = 39;
			this.nudInvalidCountB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudInvalidCountB.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(93, 179);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(92, 17);
			this.label16.TabIndex = 38;
			this.label16.Text = "启动报警次数：";
			// 
			// gbVideo2
			// 
			this.gbVideo2.Controls.Add(this.label11);
			this.gbVideo2.Controls.Add(this.cmbPipe2);
			this.gbVideo2.Controls.Add(this.label10);
			this.gbVideo2.Controls.Add(this.cmbCardNum2);
			this.gbVideo2.Location = new System.Drawing.Point(78, 97);
			this.gbVideo2.Name = "gbVideo2";
			this.gbVideo2.Size = new System.Drawing.Size(154, 21);
			this.gbVideo2.TabIndex = 34;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(115, 4);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 12);
			this.label11.TabIndex = 39;
			this.label11.Text = "路";
			// 
			// cmbPipe2
			// 
			this.cmbPipe2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPipe2.FormattingEnabled = true;
			this.cmbPipe2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
			this.cmbPipe2.Location = new System.Drawing.Point(78, 0);
			this.cmbPipe2.Name = "cmbPipe2";
			this.cmbPipe2.Size = new System.Drawing.Size(35, 20);
			this.cmbPipe2.TabIndex = 38;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(37, 4);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 12);
			this.label10.TabIndex = 37;
			this.label10.Text = "号卡第";
			// 
			// cmbCardNum2
			// 
			this.cmbCardNum2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCardNum2.FormattingEnabled = true;
			this.cmbCardNum2.Location = new System.Drawing.Point(0, 0);
			this.cmbCardNum2.Name = "cmbCardNum2";
			this.cmbCardNum2.Size = new System.Drawing.Size(35, 20);
			this.cmbCardNum2.TabIndex = 36;
			// 
			// lblVoiceFile2
			// 
			this.lblVoiceFile2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblVoiceFile2.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.lblVoiceFile2.Location = new System.Drawing.Point(0, 171);
			this.lblVoiceFile2.Name = "lblVoiceFile2";
			this.lblVoiceFile2.Size = new System.Drawing.Size(212, 31);
			this.lblVoiceFile2.TabIndex = 32;
			this.lblVoiceFile2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnGetVoiceFile2
			// 
			this.btnGetVoiceFile2.Location = new System.Drawing.Point(172, 124);
			this.btnGetVoiceFile2.Name = "btnGetVoiceFile2";
			this.btnGetVoiceFile2.Size = new System.Drawing.Size(23, 19);
			this.btnGetVoiceFile2.TabIndex = 31;
			this.btnGetVoiceFile2.Text = "…";
			this.btnGetVoiceFile2.UseVisualStyleBackColor = true;
			this.btnGetVoiceFile2.Click += new System.EventHandler(this.btnGetVoiceFile2_Click);
			// 
			// chkVoice2
			// 
			this.chkVoice2.AutoSize = true;
			this.chkVoice2.ForeColor = System.Drawing.Color.Red;
			this.chkVoice2.Location = new System.Drawing.Point(78, 125);
			this.chkVoice2.Name = "chkVoice2";
			this.chkVoice2.Size = new System.Drawing.Size(96, 16);
			this.chkVoice2.TabIndex = 30;
			this.chkVoice2.Text = "启用刷卡语音";
			this.chkVoice2.UseVisualStyleBackColor = true;
			// 
			// chkSnapImage2
			// 
			this.chkSnapImage2.AutoSize = true;
			this.chkSnapImage2.Enabled = false;
			this.chkSnapImage2.ForeColor = System.Drawing.Color.Red;
			this.chkSnapImage2.Location = new System.Drawing.Point(78, 75);
			this.chkSnapImage2.Name = "chkSnapImage2";
			this.chkSnapImage2.Size = new System.Drawing.Size(96, 16);
			this.chkSnapImage2.TabIndex = 27;
			this.chkSnapImage2.Text = "启用视频抓拍";
			this.chkSnapImage2.UseVisualStyleBackColor = true;
			// 
			// chkFirstCard2
			// 
			this.chkFirstCard2.AutoSize = true;
			this.chkFirstCard2.Location = new System.Drawing.Point(78, 56);
			this.chkFirstCard2.Name = "chkFirstCard2";
			this.chkFirstCard2.Size = new System.Drawing.Size(96, 16);
			this.chkFirstCard2.TabIndex = 26;
			this.chkFirstCard2.Text = "启用首卡开门";
			this.chkFirstCard2.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(4, 6);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 12);
			this.label9.TabIndex = 22;
			this.label9.Text = "读头2名称：";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtReaderName2
			// 
			this.txtReaderName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtReaderName2.Location = new System.Drawing.Point(78, 3);
			this.txtReaderName2.Name = "txtReaderName2";
			this.txtReaderName2.Size = new System.Drawing.Size(166, 21);
			this.txtReaderName2.TabIndex = 23;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 29);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 12);
			this.label8.TabIndex = 24;
			this.label8.Text = "工作模式：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbOpenStyle2
			// 
			this.cmbOpenStyle2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbOpenStyle2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmbOpenStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cmbOpenStyle2.FormattingEnabled = true;
			this.cmbOpenStyle2.Location = new System.Drawing.Point(78, 26);
			this.cmbOpenStyle2.Name = "cmbOpenStyle2";
			this.cmbOpenStyle2.Size = new System.Drawing.Size(166, 25);
			this.cmbOpenStyle2.TabIndex = 25;
			// 
			// plReader1
			// 
			this.plReader1.Controls.Add(this.chkInvalidCountA);
			this.plReader1.Controls.Add(this.nudInvalidCountA);
			this.plReader1.Controls.Add(this.label15);
			this.plReader1.Controls.Add(this.gbVideo1);
			this.plReader1.Controls.Add(this.lblVoiceFile1);
			this.plReader1.Controls.Add(this.btnGetVoiceFile1);
			this.plReader1.Controls.Add(this.chkVoice1);
			this.plReader1.Controls.Add(this.chkSnapImage1);
			this.plReader1.Controls.Add(this.chkFirstCard1);
			this.plReader1.Controls.Add(this.cmbOpenStyle1);
			this.plReader1.Controls.Add(this.label7);
			this.plReader1.Controls.Add(this.txtReaderName1);
			this.plReader1.Controls.Add(this.label6);
			this.plReader1.Location = new System.Drawing.Point(13, 20);
			this.plReader1.Name = "plReader1";
			this.plReader1.Size = new System.Drawing.Size(246, 204);
			this.plReader1.TabIndex = 28;
			// 
			// chkInvalidCountA
			// 
			this.chkInvalidCountA.AutoSize = true;
			this.chkInvalidCountA.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.chkInvalidCountA.ForeColor = System.Drawing.Color.Red;
			this.chkInvalidCountA.Location = new System.Drawing.Point(77, 152);
			this.chkInvalidCountA.Name = "chkInvalidCountA";
			this.chkInvalidCountA.Size = new System.Drawing.Size(159, 21);
			this.chkInvalidCountA.TabIndex = 37;
			this.chkInvalidCountA.Text = "非法卡刷卡次数超限报警";
			this.chkInvalidCountA.UseVisualStyleBackColor = true;
			this.chkInvalidCountA.CheckedChanged += new System.EventHandler(this.chkInvalidCountA_CheckedChanged);
			// 
			// nudInvalidCountA
			// 
			this.nudInvalidCountA.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.nudInvalidCountA.Location = new System.Drawing.Point(179, 175);
			this.nudInvalidCountA.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudInvalidCountA.Name = "nudInvalidCountA";
			this.nudInvalidCountA.Size = new System.Drawing.Size(43, 23);
			this.nudInvalidCountA.TabIndex = 36;
			this.nudInvalidCountA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudInvalidCountA.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label15.ForeColor = System.Drawing.Color.Red;
			this.label15.Location = new System.Drawing.Point(93, 177);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(92, 17);
			this.label15.TabIndex = 35;
			this.label15.Text = "启动报警次数：";
			// 
			// gbVideo1
			// 
			this.gbVideo1.Controls.Add(this.label12);
			this.gbVideo1.Controls.Add(this.cmbPipe1);
			this.gbVideo1.Controls.Add(this.label13);
			this.gbVideo1.Controls.Add(this.cmbCardNum1);
			this.gbVideo1.Location = new System.Drawing.Point(77, 98);
			this.gbVideo1.Name = "gbVideo1";
			this.gbVideo1.Size = new System.Drawing.Size(154, 21);
			this.gbVideo1.TabIndex = 34;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(115, 4);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(17, 12);
			this.label12.TabIndex = 39;
			this.label12.Text = "路";
			// 
			// cmbPipe1
			// 
			this.cmbPipe1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPipe1.FormattingEnabled = true;
			this.cmbPipe1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
			this.cmbPipe1.Location = new System.Drawing.Point(78, 0);
			this.cmbPipe1.Name = "cmbPipe1";
			this.cmbPipe1.Size = new System.Drawing.Size(35, 20);
			this.cmbPipe1.TabIndex = 38;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(37, 4);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(41, 12);
			this.label13.TabIndex = 37;
			this.label13.Text = "号卡第";
			// 
			// cmbCardNum1
			// 
			this.cmbCardNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCardNum1.FormattingEnabled = true;
			this.cmbCardNum1.Location = new System.Drawing.Point(0, 0);
			this.cmbCardNum1.Name = "cmbCardNum1";
			this.cmbCardNum1.Size = new System.Drawing.Size(35, 20);
			this.cmbCardNum1.TabIndex = 36;
			// 
			// lblVoiceFile1
			// 
			this.lblVoiceFile1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblVoiceFile1.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.lblVoiceFile1.Location = new System.Drawing.Point(0, 171);
			this.lblVoiceFile1.Name = "lblVoiceFile1";
			this.lblVoiceFile1.Size = new System.Drawing.Size(211, 25);
			this.lblVoiceFile1.TabIndex = 31;
			this.lblVoiceFile1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnGetVoiceFile1
			// 
			this.btnGetVoiceFile1.Location = new System.Drawing.Point(171, 125);
			this.btnGetVoiceFile1.Name = "btnGetVoiceFile1";
			this.btnGetVoiceFile1.Size = new System.Drawing.Size(23, 19);
			this.btnGetVoiceFile1.TabIndex = 30;
			this.btnGetVoiceFile1.Text = "…";
			this.btnGetVoiceFile1.UseVisualStyleBackColor = true;
			this.btnGetVoiceFile1.Click += new System.EventHandler(this.btnGetVoiceFile1_Click);
			// 
			// chkVoice1
			// 
			this.chkVoice1.AutoSize = true;
			this.chkVoice1.ForeColor = System.Drawing.Color.Red;
			this.chkVoice1.Location = new System.Drawing.Point(77, 126);
			this.chkVoice1.Name = "chkVoice1";
			this.chkVoice1.Size = new System.Drawing.Size(96, 16);
			this.chkVoice1.TabIndex = 29;
			this.chkVoice1.Text = "启用刷卡语音";
			this.chkVoice1.UseVisualStyleBackColor = true;
			// 
			// chkSnapImage1
			// 
			this.chkSnapImage1.AutoSize = true;
			this.chkSnapImage1.Enabled = false;
			this.chkSnapImage1.ForeColor = System.Drawing.Color.Red;
			this.chkSnapImage1.Location = new System.Drawing.Point(77, 78);
			this.chkSnapImage1.Name = "chkSnapImage1";
			this.chkSnapImage1.Size = new System.Drawing.Size(96, 16);
			this.chkSnapImage1.TabIndex = 28;
			this.chkSnapImage1.Text = "启用视频抓拍";
			this.chkSnapImage1.UseVisualStyleBackColor = true;
			// 
			// chkFirstCard1
			// 
			this.chkFirstCard1.AutoSize = true;
			this.chkFirstCard1.Location = new System.Drawing.Point(77, 59);
			this.chkFirstCard1.Name = "chkFirstCard1";
			this.chkFirstCard1.Size = new System.Drawing.Size(96, 16);
			this.chkFirstCard1.TabIndex = 21;
			this.chkFirstCard1.Text = "启用首卡开门";
			this.chkFirstCard1.UseVisualStyleBackColor = true;
			// 
			// cmbOpenStyle1
			// 
			this.cmbOpenStyle1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbOpenStyle1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmbOpenStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cmbOpenStyle1.FormattingEnabled = true;
			this.cmbOpenStyle1.Location = new System.Drawing.Point(77, 29);
			this.cmbOpenStyle1.Name = "cmbOpenStyle1";
			this.cmbOpenStyle1.Size = new System.Drawing.Size(166, 25);
			this.cmbOpenStyle1.TabIndex = 20;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(3, 10);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(71, 12);
			this.label7.TabIndex = 17;
			this.label7.Text = "读头1名称：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtReaderName1
			// 
			this.txtReaderName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtReaderName1.Location = new System.Drawing.Point(77, 6);
			this.txtReaderName1.Name = "txtReaderName1";
			this.txtReaderName1.Size = new System.Drawing.Size(166, 21);
			this.txtReaderName1.TabIndex = 18;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 33);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 19;
			this.label6.Text = "工作模式：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Location = new System.Drawing.Point(15, 229);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(244, 1);
			this.groupBox3.TabIndex = 27;
			this.groupBox3.TabStop = false;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Location = new System.Drawing.Point(442, 477);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(103, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "保存设置";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtReport
			// 
			this.txtReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtReport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtReport.ForeColor = System.Drawing.Color.Gray;
			this.txtReport.Location = new System.Drawing.Point(13, 12);
			this.txtReport.Multiline = true;
			this.txtReport.Name = "txtReport";
			this.txtReport.ReadOnly = true;
			this.txtReport.Size = new System.Drawing.Size(552, 510);
			this.txtReport.TabIndex = 20;
			this.txtReport.Visible = false;
			this.txtReport.DoubleClick += new System.EventHandler(this.txtReport_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// tcVideoCard
			// 
			this.tcVideoCard.Controls.Add(this.tabPage1);
			this.tcVideoCard.Controls.Add(this.tabPage2);
			this.tcVideoCard.Location = new System.Drawing.Point(13, 260);
			this.tcVideoCard.Name = "tcVideoCard";
			this.tcVideoCard.SelectedIndex = 0;
			this.tcVideoCard.Size = new System.Drawing.Size(268, 262);
			this.tcVideoCard.TabIndex = 41;
			this.tcVideoCard.Visible = false;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.plVideoCard1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(260, 236);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "1号视频卡";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// plVideoCard1
			// 
			this.plVideoCard1.Controls.Add(this.btnVideoSouce14);
			this.plVideoCard1.Controls.Add(this.btnVideoSouce13);
			this.plVideoCard1.Controls.Add(this.btnVideoSouce12);
			this.plVideoCard1.Controls.Add(this.btnVideoSouce11);
			this.plVideoCard1.Location = new System.Drawing.Point(9, 8);
			this.plVideoCard1.Name = "plVideoCard1";
			this.plVideoCard1.Size = new System.Drawing.Size(243, 221);
			this.plVideoCard1.TabIndex = 50;
			// 
			// btnVideoSouce14
			// 
			this.btnVideoSouce14.ForeColor = System.Drawing.Color.Green;
			this.btnVideoSouce14.Location = new System.Drawing.Point(210, 187);
			this.btnVideoSouce14.Name = "btnVideoSouce14";
			this.btnVideoSouce14.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce14.TabIndex = 49;
			this.btnVideoSouce14.Text = "4";
			this.btnVideoSouce14.UseVisualStyleBackColor = true;
			this.btnVideoSouce14.Click += new System.EventHandler(this.btnVideoSouce1_Click);
			// 
			// btnVideoSouce13
			// 
			this.btnVideoSouce13.ForeColor = System.Drawing.Color.Red;
			this.btnVideoSouce13.Location = new System.Drawing.Point(179, 187);
			this.btnVideoSouce13.Name = "btnVideoSouce13";
			this.btnVideoSouce13.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce13.TabIndex = 48;
			this.btnVideoSouce13.Text = "3";
			this.btnVideoSouce13.UseVisualStyleBackColor = true;
			this.btnVideoSouce13.Click += new System.EventHandler(this.btnVideoSouce1_Click);
			// 
			// btnVideoSouce12
			// 
			this.btnVideoSouce12.ForeColor = System.Drawing.Color.Green;
			this.btnVideoSouce12.Location = new System.Drawing.Point(148, 187);
			this.btnVideoSouce12.Name = "btnVideoSouce12";
			this.btnVideoSouce12.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce12.TabIndex = 47;
			this.btnVideoSouce12.Tag = "";
			this.btnVideoSouce12.Text = "2";
			this.btnVideoSouce12.UseVisualStyleBackColor = true;
			this.btnVideoSouce12.Click += new System.EventHandler(this.btnVideoSouce1_Click);
			// 
			// btnVideoSouce11
			// 
			this.btnVideoSouce11.ForeColor = System.Drawing.Color.Green;
			this.btnVideoSouce11.Location = new System.Drawing.Point(117, 187);
			this.btnVideoSouce11.Name = "btnVideoSouce11";
			this.btnVideoSouce11.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce11.TabIndex = 46;
			this.btnVideoSouce11.Tag = "";
			this.btnVideoSouce11.Text = "1";
			this.btnVideoSouce11.UseVisualStyleBackColor = true;
			this.btnVideoSouce11.Click += new System.EventHandler(this.btnVideoSouce1_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.plVideoCard2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(260, 236);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "2号视频卡";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// plVideoCard2
			// 
			this.plVideoCard2.Controls.Add(this.btnVideoSouce24);
			this.plVideoCard2.Controls.Add(this.btnVideoSouce23);
			this.plVideoCard2.Controls.Add(this.btnVideoSouce22);
			this.plVideoCard2.Controls.Add(this.btnVideoSouce21);
			this.plVideoCard2.Location = new System.Drawing.Point(9, 8);
			this.plVideoCard2.Name = "plVideoCard2";
			this.plVideoCard2.Size = new System.Drawing.Size(243, 221);
			this.plVideoCard2.TabIndex = 51;
			// 
			// btnVideoSouce24
			// 
			this.btnVideoSouce24.ForeColor = System.Drawing.Color.Green;
			this.btnVideoSouce24.Location = new System.Drawing.Point(210, 187);
			this.btnVideoSouce24.Name = "btnVideoSouce24";
			this.btnVideoSouce24.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce24.TabIndex = 54;
			this.btnVideoSouce24.Text = "4";
			this.btnVideoSouce24.UseVisualStyleBackColor = true;
			this.btnVideoSouce24.Click += new System.EventHandler(this.btnVideoSouce2_Click);
			// 
			// btnVideoSouce23
			// 
			this.btnVideoSouce23.ForeColor = System.Drawing.Color.Green;
			this.btnVideoSouce23.Location = new System.Drawing.Point(179, 187);
			this.btnVideoSouce23.Name = "btnVideoSouce23";
			this.btnVideoSouce23.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce23.TabIndex = 53;
			this.btnVideoSouce23.Text = "3";
			this.btnVideoSouce23.UseVisualStyleBackColor = true;
			this.btnVideoSouce23.Click += new System.EventHandler(this.btnVideoSouce2_Click);
			// 
			// btnVideoSouce22
			// 
			this.btnVideoSouce22.ForeColor = System.Drawing.Color.Green;
			this.btnVideoSouce22.Location = new System.Drawing.Point(148, 187);
			this.btnVideoSouce22.Name = "btnVideoSouce22";
			this.btnVideoSouce22.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce22.TabIndex = 52;
			this.btnVideoSouce22.Text = "2";
			this.btnVideoSouce22.UseVisualStyleBackColor = true;
			this.btnVideoSouce22.Click += new System.EventHandler(this.btnVideoSouce2_Click);
			// 
			// btnVideoSouce21
			// 
			this.btnVideoSouce21.ForeColor = System.Drawing.Color.Red;
			this.btnVideoSouce21.Location = new System.Drawing.Point(117, 187);
			this.btnVideoSouce21.Name = "btnVideoSouce21";
			this.btnVideoSouce21.Size = new System.Drawing.Size(25, 23);
			this.btnVideoSouce21.TabIndex = 51;
			this.btnVideoSouce21.Text = "1";
			this.btnVideoSouce21.UseVisualStyleBackColor = true;
			this.btnVideoSouce21.Click += new System.EventHandler(this.btnVideoSouce2_Click);
			// 
			// btnVideoCard
			// 
			this.btnVideoCard.Location = new System.Drawing.Point(301, 477);
			this.btnVideoCard.Name = "btnVideoCard";
			this.btnVideoCard.Size = new System.Drawing.Size(72, 25);
			this.btnVideoCard.TabIndex = 42;
			this.btnVideoCard.Text = "视频预览";
			this.btnVideoCard.UseVisualStyleBackColor = true;
			this.btnVideoCard.Click += new System.EventHandler(this.btnVideoCard_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
			this.statusStrip1.Location = new System.Drawing.Point(0, 532);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(577, 22);
			this.statusStrip1.TabIndex = 43;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsInfo
			// 
			this.tsInfo.ForeColor = System.Drawing.Color.Red;
			this.tsInfo.Name = "tsInfo";
			this.tsInfo.Size = new System.Drawing.Size(562, 17);
			this.tsInfo.Spring = true;
			// 
			// label14
			// 
			this.label14.ForeColor = System.Drawing.Color.Silver;
			this.label14.Location = new System.Drawing.Point(287, 508);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(278, 10);
			this.label14.TabIndex = 44;
			this.label14.Text = "请注意：sReader中的SnapImage字段为int,缺省值为0。";
			this.label14.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(14, 260);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(266, 262);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 45;
			this.pictureBox1.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// frmTerminalAdvance
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(577, 554);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.tcVideoCard);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnVideoCard);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtReport);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTerminalAdvance";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "控制器信息 - 高级设置";
			this.Load += new System.EventHandler(this.frmTerminalAdvance_Load);
			this.Closed += new System.EventHandler(this.frmTerminalAdvance_Closed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mnuDoorOpenTooLong)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mupDelay)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.plReader2.ResumeLayout(false);
			this.plReader2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudInvalidCountB)).EndInit();
			this.gbVideo2.ResumeLayout(false);
			this.gbVideo2.PerformLayout();
			this.plReader1.ResumeLayout(false);
			this.plReader1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudInvalidCountA)).EndInit();
			this.gbVideo1.ResumeLayout(false);
			this.gbVideo1.PerformLayout();
			this.tcVideoCard.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.plVideoCard1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.plVideoCard2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtDoorName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbDoorNum;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnSetOftenTime;
		private System.Windows.Forms.ComboBox cmbDoorControl;
		private System.Windows.Forms.TextBox txtForceWarnPwd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbForceWarnType;
		private System.Windows.Forms.NumericUpDown mupDelay;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkDataToDatabase;
		private System.Windows.Forms.CheckBox chkBtnOutRecord;
		private System.Windows.Forms.CheckBox chkAntiBack;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmbOpenStyle1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtReaderName1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ComboBox cmbOpenStyle2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtReaderName2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel plReader2;
		private System.Windows.Forms.Panel plReader1;
		private System.Windows.Forms.NumericUpDown mnuDoorOpenTooLong;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtReport;
		private System.Windows.Forms.CheckBox chkFirstCard2;
		private System.Windows.Forms.CheckBox chkFirstCard1;
		private System.Windows.Forms.CheckBox chkSnapImage2;
		private System.Windows.Forms.CheckBox chkSnapImage1;
		private System.Windows.Forms.CheckBox chkVoice1;
		private System.Windows.Forms.CheckBox chkVoice2;
		private System.Windows.Forms.Button btnGetVoiceFile1;
		private System.Windows.Forms.Button btnGetVoiceFile2;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label lblVoiceFile1;
		private System.Windows.Forms.Label lblVoiceFile2;
		private System.Windows.Forms.CheckBox chkDataToFile;
		private System.Windows.Forms.TabControl tcVideoCard;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Panel plVideoCard1;
		private System.Windows.Forms.Button btnVideoSouce14;
		private System.Windows.Forms.Button btnVideoSouce13;
		private System.Windows.Forms.Button btnVideoSouce12;
		private System.Windows.Forms.Button btnVideoSouce11;
		private System.Windows.Forms.Panel plVideoCard2;
		private System.Windows.Forms.Button btnVideoSouce24;
		private System.Windows.Forms.Button btnVideoSouce23;
		private System.Windows.Forms.Button btnVideoSouce22;
		private System.Windows.Forms.Button btnVideoSouce21;
		private System.Windows.Forms.Button btnVideoCard;
		private System.Windows.Forms.Panel gbVideo1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cmbPipe1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cmbCardNum1;
		private System.Windows.Forms.Panel gbVideo2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cmbPipe2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cmbCardNum2;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel tsInfo;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.NumericUpDown nudInvalidCountA;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox chkInvalidCountA;
		private System.Windows.Forms.CheckBox chkInvalidCountB;
		private System.Windows.Forms.NumericUpDown nudInvalidCountB;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Timer timer1;
	}
}
