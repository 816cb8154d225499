/*
 * Lets an operator set up and test one networked fingerprint terminal through the invisible
 * ActiveX control Fk528KM1. Load fills the machine number, IP, port and wait seconds from the
 * "72x2" section of Setup.ini. Open hands the address to the control and opens the device, which
 * unlocks the gbControl buttons. Reading or emptying the log first locks user operation on the
 * device, does the work, then unlocks it. Saving writes the same INI keys and records the result
 * the form returns when it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RWini;

namespace IxroTia.Terminal7202
{
    public class frmFingerManager : Form
    {
        #region 变量声明

        private StatusStrip statusStrip1;
        private GroupBox groupBox1;
        private Label label1;
        private IPAddressControlLib.IPAddressControl txtIP;
        private Label label3;
        private NumericUpDown nudMachineNo;
        private Label label2;
        private NumericUpDown nudPortNum;
        private Button btnClose;
        private Button btnOpen;
        private DataGridView dgData;
        private GroupBox gbControl;
        private Button btnEmptyGLog;
        private AxSB100PCLib.AxSB100PC Fk528KM1;
        private ToolStripStatusLabel tsInfo;
        private DataGridViewTextBoxColumn cSnr;
        private DataGridViewTextBoxColumn colEnrollID;
        private DataGridViewTextBoxColumn colDateTime;
        private Button btnToSet;
        private Button btnReadAllGlogData;
        private NumericUpDown nudWaitSecond;
        private Label label4;
        /// <summary>
        /// Stays No until btnToSet_Click saves; frmFingerManager_Closed copies it into
        /// DialogResult, so the caller learns that settings were saved even if the user chose not
        /// to exit then.
        /// </summary>
        private DialogResult xThisDialogResult = DialogResult.No;
        private System.ComponentModel.IContainer components = null;

        #endregion

        public frmFingerManager()
        {
            InitializeComponent();
        }

        private void frmFingerManager_Closed(object sender, EventArgs e)
        {
            // Any exception from closing the port is swallowed, so the dialog result below is
            // still set.
            try
            {
                Fk528KM1.CloseCommPort();
            }
            catch { }
            //设置返回值
            this.DialogResult = xThisDialogResult;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string xIP = txtIP.Text.Trim();
            int xSocketPort = System.Convert.ToInt32(nudPortNum.Value);
            int xDeviceId = System.Convert.ToInt32(nudMachineNo.Value);
            // The address and port go to the control first; OpenCommPort then takes the machine
            // number. On failure the buttons and status text keep their state.
            Fk528KM1.SetIPAddress(ref xIP, xSocketPort, 0);
            if (Fk528KM1.OpenCommPort(xDeviceId))
            {
                // Only one of Open and Close is usable at a time, and the device commands in
                // gbControl become available only after a successful open.
                btnOpen.Enabled = false;
                btnClose.Enabled = true;
                gbControl.Enabled = true;
                tsInfo.Text = "> 指纹机准备就绪……";
            }
            else
            {
                MessageBox.Show("指纹机打开失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                //关闭指纹机
                Fk528KM1.CloseCommPort();
                tsInfo.Text = "> 指纹机已断开联接！";
                btnOpen.Enabled = true;
                btnClose.Enabled = false;
                gbControl.Enabled = false;
            }
            catch { }
        }

        private void frmFingerManager_Load(object sender, EventArgs e)
        {
            // Each key falls back to its default when absent. A non-numeric value makes
            // Convert.ToInt32 throw, and a value outside a control's range throws when assigned,
            // e.g. port 80 is below nudPortNum's minimum of 1000.
            ClassIniFile xIni = new ClassIniFile(Application.StartupPath + @"\Setup.ini");
            //指纹机编号
            string xString = xIni.GetString("72x2", "CommitMachineID", "1");
            nudMachineNo.Value = System.Convert.ToInt32(xString);
            //IP地址
            xString = xIni.GetString("72x2", "CommitMachineIP", "203.0.113.6");
            txtIP.Text = xString;
            //端口号
            xString = xIni.GetString("72x2", "CommitMachinePortNum", "5005");
            nudPortNum.Value = System.Convert.ToInt32(xString);
            //等待确认时间
            xString = xIni.GetString("72x2", "CommitWaitSecond", "10");
            nudWaitSecond.Value = System.Convert.ToInt32(xString);
        }

        private void btnReadAllGlogData_Click(object sender, EventArgs e)
        {
            int xDeviceId = System.Convert.ToInt32(nudMachineNo.Value);
            int xAdata1 = 0, xAdata2 = 0, xAdata3 = 0, xAdata4 = 0, xAdata5 = 0, xAdata6 = 0, xAdata7 = 0, xAdata8 = 0, xAdata9 = 0, xAdata10 = 0;
            // The grid is emptied before the device is contacted, so a failed read leaves it
            // blank.
            dgData.Rows.Clear();

            if (Fk528KM1.EnableDevice(xDeviceId, 0))  //入参:连接号,使能(0:禁止用户操作 1:允许用户操作)
            {
                // The try/finally guarantees the device is unlocked again even if building a row
                // throws.
                try
                {
                if (!Fk528KM1.ReadAllGLogData(xDeviceId))  //读取全部考勤记录 入参:连接号
                {
                    int xError = 0;
                    Fk528KM1.GetLastError(ref xError);	//获取通讯状态			
                    tsInfo.Text = ErrorPrint(xError);
                }
                int xSnr = 0;
                // Each GetAllGLogData call yields one record until it returns false. DoEvents
                // keeps the window responsive, so other clicks can be handled mid-read.
                while (true)
                {
                    Application.DoEvents();
                   if (!Fk528KM1.GetAllGLogData(xDeviceId, ref xAdata1, ref xAdata2, ref xAdata3, ref xAdata4,
                        ref xAdata5, ref xAdata6, ref xAdata7, ref xAdata8, ref xAdata9, ref xAdata10))
                    {
                        break;
                    }
                    DataGridViewRow VAdd = dgData.Rows[dgData.Rows.Add()];
                    // Row numbers start at 1. xAdata2 fills the enroll-ID column, and xAdata5 to
                    // xAdata10 are joined as year-month-day hour:minute:second.
                    VAdd.Cells["cSnr"].Value = ++xSnr;
                    VAdd.Cells["colEnrollID"].Value = xAdata2;
                    // The parts are not zero-padded, so hour 8 and minute 3 give "8:3".
                    // Convert.ToDateTime parses that under the current culture, and the output
                    // format turns it into "08:03"; an impossible value throws FormatException.
                    string aTime = xAdata5 + "-" + xAdata6 + "-" + xAdata7 + " " + xAdata8 + ":" + xAdata9 + ":" + xAdata10;
                    VAdd.Cells["colDateTime"].Value = Convert.ToDateTime(aTime).ToString("yyyy-MM-dd HH:mm:ss");
                }
                }
                finally
                {
                Fk528KM1.EnableDevice(xDeviceId, 1); //入参:连接号,使能(0:禁止用户操作 1:允许用户操作)
                }
            }
            else
            {
                MessageBox.Show("提取流水失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        	//错误代码
		private string ErrorPrint(int aErrorCode)
		{
			// Codes 0 to 8 get their names; any other code gives "Error_Null". The result is shown
			// only in the status bar.
			switch(aErrorCode)
			{
				case 0: //SB_OK:
					return "SUCCESS";
				case 1: //ERR_COMPORT_ERROR:
					return "ERR_COMPORT_ERROR";
				case 2: //ERR_WRITE_FAIL:
                    return "ERR_WRITE_FAIL";
				case 3: //ERR_READ_FAIL:
					return "ERR_READ_FAIL";
				case 4: //INVALID_PARAMS:
					return "ERR_INVALID_PARAM";
				case 5://SB_NON_CARRYOUT:
					return "ERR_NON_CARRYOUT";
				case 6://ERR_LOG_END:
					return "ERR_LOG_END";
				case 7:// ERR_MEMORY:
					return "ERR_MEMORY";
				case 8://ERR_MULTIUSER
					return "ERR_MULTIUSER";
				default:
					return "Error_Null";
			}
		}

        private void btnToSet_Click(object sender, EventArgs e)
        {
            //保存信息
            ClassIniFile XIni = new ClassIniFile(Application.StartupPath + "\\Setup.ini");
            // These are the keys frmFingerManager_Load reads, so the next load shows the saved
            // values.
            XIni.WriteInt("72x2", "CommitMachineID", System.Convert.ToInt32(nudMachineNo.Value));
            XIni.WriteInt("72x2", "CommitMachinePortNum", System.Convert.ToInt32(nudPortNum.Value));
            XIni.WriteInt("72x2", "CommitWaitSecond", System.Convert.ToInt32(nudWaitSecond.Value));
            XIni.WriteString("72x2", "CommitMachineIP", txtIP.Text.Trim() + "\n");
            xThisDialogResult = DialogResult.OK;
            // The result is marked OK before the question. Answering Yes sets DialogResult, which
            // closes the modal form.
            if (MessageBox.Show("保存完成，需要退出吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) this.DialogResult = DialogResult.OK;
        }

        private void btnEmptyGLog_Click(object sender, EventArgs e)
        {
            // With Yes/No buttons, only Yes lets the deletion go ahead.
            if (MessageBox.Show("确定删除指纹记录数据吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            int xDeviceId = System.Convert.ToInt32(nudMachineNo.Value);
            // The device is locked for the deletion and unlocked afterwards. A failed deletion
            // shows its error code in the status bar rather than a message box.
            if (Fk528KM1.EnableDevice(xDeviceId, 0))  //入参:连接号,使能(0:禁止用户操作 1:允许用户操作)
            {
                if (Fk528KM1.EmptyGeneralLogData(xDeviceId)) //清空记录	 入参:连接号
                {
                    MessageBox.Show("清除指纹记录数据成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    int xError = 0;
                    Fk528KM1.GetLastError(ref xError);	//获取通讯状态			
                    tsInfo.Text = ErrorPrint(xError);
                }
                Fk528KM1.EnableDevice(xDeviceId, 1); //入参:连接号,使能(0:禁止用户操作 1:允许用户操作)
            }
            else
            {
                MessageBox.Show("指纹机联接失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Input ranges: port 1000–65535, wait seconds 1–120, machine number from 1. Close and
        /// gbControl start disabled until a port is opened. Fk528KM1 is hidden, and its state comes
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dateTimeColumnStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFingerManager));
            this.statusStrip1 = new StatusStrip();
            this.tsInfo = new ToolStripStatusLabel();
            this.groupBox1 = new GroupBox();
            this.nudWaitSecond = new NumericUpDown();
            this.label4 = new Label();
            this.btnClose = new Button();
            this.btnOpen = new Button();
            this.nudPortNum = new NumericUpDown();
            this.label3 = new Label();
            this.nudMachineNo = new NumericUpDown();
            this.label2 = new Label();
            this.txtIP = new IPAddressControlLib.IPAddressControl();
            this.label1 = new Label();
            this.btnToSet = new Button();
            this.dgData = new DataGridView();
            this.cSnr = new DataGridViewTextBoxColumn();
            this.colEnrollID = new DataGridViewTextBoxColumn();
            this.colDateTime = new DataGridViewTextBoxColumn();
            this.gbControl = new GroupBox();
            this.btnReadAllGlogData = new Button();
            this.Fk528KM1 = new AxSB100PCLib.AxSB100PC();
            this.btnEmptyGLog = new Button();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMachineNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.gbControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Fk528KM1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tsInfo });
            this.statusStrip1.Location = new Point(0, 399);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(479, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.ForeColor = Color.Gray;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new Size(464, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudWaitSecond);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnOpen);
            this.groupBox1.Controls.Add(this.nudPortNum);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nudMachineNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtIP);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(243, 184);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // nudWaitSecond
            // 
            this.nudWaitSecond.Location = new Point(102, 114);
            this.nudWaitSecond.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.nudWaitSecond.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWaitSecond.Name = "nudWaitSecond";
            this.nudWaitSecond.Size = new Size(85, 21);
            this.nudWaitSecond.TabIndex = 28;
            this.nudWaitSecond.TextAlign = HorizontalAlignment.Center;
            this.nudWaitSecond.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(19, 118);
            this.label4.Name = "label4";
            this.label4.Size = new Size(203, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "确认等待时间：               秒钟";
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new Point(166, 146);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(52, 25);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(102, 146);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(58, 25);
            this.btnOpen.TabIndex = 25;
            this.btnOpen.Text = "打开";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // nudPortNum
            // 
            this.nudPortNum.Location = new Point(102, 85);
            this.nudPortNum.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPortNum.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudPortNum.Name = "nudPortNum";
            this.nudPortNum.Size = new Size(116, 21);
            this.nudPortNum.TabIndex = 24;
            this.nudPortNum.TextAlign = HorizontalAlignment.Center;
            this.nudPortNum.Value = new decimal(new int[] { 5005, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(19, 89);
            this.label3.Name = "label3";
            this.label3.Size = new Size(89, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "指纹机端口号：";
            // 
            // nudMachineNo
            // 
            this.nudMachineNo.Location = new Point(102, 31);
            this.nudMachineNo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMachineNo.Name = "nudMachineNo";
            this.nudMachineNo.Size = new Size(116, 21);
            this.nudMachineNo.TabIndex = 22;
            this.nudMachineNo.TextAlign = HorizontalAlignment.Center;
            this.nudMachineNo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(31, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "指纹机编号：";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = SystemColors.Window;
            this.txtIP.Location = new Point(102, 58);
            this.txtIP.MinimumSize = new Size(116, 21);
            this.txtIP.Name = "txtIP";
            this.txtIP.ReadOnly = false;
            this.txtIP.Size = new Size(116, 21);
            this.txtIP.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "指纹机IP地址：";
            // 
            // btnToSet
            // 
            this.btnToSet.Location = new Point(20, 78);
            this.btnToSet.Name = "btnToSet";
            this.btnToSet.Size = new Size(166, 25);
            this.btnToSet.TabIndex = 27;
            this.btnToSet.Text = "设为开门确认指纹机";
            this.btnToSet.UseVisualStyleBackColor = true;
            this.btnToSet.Click += new EventHandler(this.btnToSet_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgData.BackgroundColor = Color.White;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = Color.White;
            columnHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgData.ColumnHeadersHeight = 21;
            this.dgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Columns.AddRange(new DataGridViewColumn[] { this.cSnr, this.colEnrollID, this.colDateTime });
            this.dgData.Cursor = Cursors.Hand;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = defaultCellStyle;
            this.dgData.GridColor = SystemColors.Control;
            this.dgData.Location = new Point(12, 202);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgData.RowHeadersWidth = 21;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = rowsStyle;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new Size(455, 186);
            this.dgData.TabIndex = 45;
            // 
            // cSnr
            // 
            this.cSnr.HeaderText = "编号";
            this.cSnr.Name = "cSnr";
            this.cSnr.ReadOnly = true;
            this.cSnr.Width = 35;
            // 
            // colEnrollID
            // 
            this.colEnrollID.HeaderText = "指纹登记号";
            this.colEnrollID.Name = "colEnrollID";
            this.colEnrollID.ReadOnly = true;
            // 
            // colDateTime
            // 
            dateTimeColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colDateTime.DefaultCellStyle = dateTimeColumnStyle;
            this.colDateTime.HeaderText = "记录时间";
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.ReadOnly = true;
            this.colDateTime.Width = 250;
            // 
            // gbControl
            // 
            this.gbControl.Controls.Add(this.btnToSet);
            this.gbControl.Controls.Add(this.btnReadAllGlogData);
            this.gbControl.Controls.Add(this.Fk528KM1);
            this.gbControl.Controls.Add(this.btnEmptyGLog);
            this.gbControl.Enabled = false;
            this.gbControl.Location = new Point(262, 13);
            this.gbControl.Name = "gbControl";
            this.gbControl.Size = new Size(205, 183);
            this.gbControl.TabIndex = 46;
            this.gbControl.TabStop = false;
            // 
            // btnReadAllGlogData
            // 
            this.btnReadAllGlogData.Location = new Point(20, 140);
            this.btnReadAllGlogData.Name = "btnReadAllGlogData";
            this.btnReadAllGlogData.Size = new Size(166, 25);
            this.btnReadAllGlogData.TabIndex = 48;
            this.btnReadAllGlogData.Text = "读取指纹流水记录";
            this.btnReadAllGlogData.UseVisualStyleBackColor = true;
            this.btnReadAllGlogData.Click += new EventHandler(this.btnReadAllGlogData_Click);
            // 
            // Fk528KM1
            // 
            this.Fk528KM1.Enabled = true;
            this.Fk528KM1.Location = new Point(52, 42);
            this.Fk528KM1.Name = "Fk528KM1";
            this.Fk528KM1.OcxState = ((AxHost.State)(resources.GetObject("Fk528KM1.OcxState")));
            this.Fk528KM1.Size = new Size(93, 27);
            this.Fk528KM1.TabIndex = 47;
            this.Fk528KM1.Visible = false;
            // 
            // btnEmptyGLog
            // 
            this.btnEmptyGLog.ForeColor = Color.Red;
            this.btnEmptyGLog.Location = new Point(20, 109);
            this.btnEmptyGLog.Name = "btnEmptyGLog";
            this.btnEmptyGLog.Size = new Size(166, 25);
            this.btnEmptyGLog.TabIndex = 0;
            this.btnEmptyGLog.Text = "清除指纹流水记录";
            this.btnEmptyGLog.UseVisualStyleBackColor = true;
            this.btnEmptyGLog.Click += new EventHandler(this.btnEmptyGLog_Click);
            // 
            // frmFingerManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(479, 421);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFingerManager";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "> 确认指纹机设置";
            this.Load += new EventHandler(this.frmFingerManager_Load);
            this.Closed += new EventHandler(this.frmFingerManager_Closed);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMachineNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.gbControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Fk528KM1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
