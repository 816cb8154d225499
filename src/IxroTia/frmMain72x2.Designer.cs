namespace IxroTia
{
    partial class frmMain72x2
    {
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tmExit;
        private System.Windows.Forms.ToolStripMenuItem tmReload;
        private System.Windows.Forms.ToolStripMenuItem tmAbout;
        private System.Windows.Forms.ToolStripMenuItem tmPwdModify;
        private System.Windows.Forms.ToolStripMenuItem tmReport;
        private System.Windows.Forms.ToolStripMenuItem tmCurrentOperator;
        private System.Windows.Forms.ToolStripMenuItem tmHome;
        private System.Windows.Forms.TreeView tvData1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView tvData2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblEmployeeA;
        private System.Windows.Forms.Label lblEmployeeB;
        private System.Windows.Forms.Label lblGetInfo;
        private System.Windows.Forms.TreeView tvRoad;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblRoad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblEmployeeBx;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblEmployeeAx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.Button btnSaveSingle;
        private System.Windows.Forms.Label lblRoadx;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ToolStripMenuItem tmGroupDevice;
        private System.Windows.Forms.ToolStripMenuItem tmNewTerminal;
        private System.Windows.Forms.ToolStripMenuItem tmOperatorManager;
        private System.Windows.Forms.Button btnImportData;
        private System.Windows.Forms.Button btnInstepAll;
        private System.Windows.Forms.ProgressBar psInfo;
        private System.Windows.Forms.Button btnOtherSetup;
        private System.Windows.Forms.Button btn0x89;
        private System.Windows.Forms.Button btnGetDataFromDevie;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTeamID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCardID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cEmployeeName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCardID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cEmployeeName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn csTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ceTime;
        private System.Windows.Forms.DataGridViewImageColumn DeleteWarrant;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuRead;
        private System.Windows.Forms.ContextMenuStrip cmDgData;
        private System.Windows.Forms.ToolStripMenuItem tmDeleteTeam;
        private System.Windows.Forms.ToolStripMenuItem tmEmpManager;
        private System.Windows.Forms.ToolStripMenuItem tmListener;
        private System.Windows.Forms.ToolStripMenuItem tmDeviceManager;
        private System.Windows.Forms.ToolStripMenuItem tmFingerManager;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain72x2));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReload = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tmOperatorManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tmPwdModify = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tmGroupDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tmEmpManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tmNewTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDeviceManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tmFingerManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tmListener = new System.Windows.Forms.ToolStripMenuItem();
            this.tmCurrentOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.tmHome = new System.Windows.Forms.ToolStripMenuItem();
            this.tvData1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tvData2 = new System.Windows.Forms.TreeView();
            this.lblEmployeeA = new System.Windows.Forms.Label();
            this.lblEmployeeB = new System.Windows.Forms.Label();
            this.lblGetInfo = new System.Windows.Forms.Label();
            this.tvRoad = new System.Windows.Forms.TreeView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRoad = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.lblRoadx = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblEmployeeBx = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblEmployeeAx = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.cTeamID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCardID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEmployeeName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCardID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEmployeeName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ceTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteWarrant = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnSaveSingle = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnImportData = new System.Windows.Forms.Button();
            this.btnInstepAll = new System.Windows.Forms.Button();
            this.psInfo = new System.Windows.Forms.ProgressBar();
            this.btnOtherSetup = new System.Windows.Forms.Button();
            this.btn0x89 = new System.Windows.Forms.Button();
            this.btnGetDataFromDevie = new System.Windows.Forms.Button();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRead = new System.Windows.Forms.ToolStripMenuItem();
            this.cmDgData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmDeleteTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.cmMenu.SuspendLayout();
            this.cmDgData.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 708);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1259, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(1244, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Silver;
            this.menuStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuStrip1.BackgroundImage")));
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmExit,
            this.tmReload,
            this.tmAbout,
            this.tmOperatorManager,
            this.tmPwdModify,
            this.tmReport,
            this.tmGroupDevice,
            this.tmEmpManager,
            this.tmNewTerminal,
            this.tmDeviceManager,
            this.tmFingerManager,
            this.tmListener,
            this.tmCurrentOperator,
            this.tmHome});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menuStrip1.Size = new System.Drawing.Size(1259, 27);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.DoubleClick += new System.EventHandler(this.menuStrip1_DoubleClick);
            this.menuStrip1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.menuStrip1_MouseDoubleClick);
            // 
            // tmExit
            // 
            this.tmExit.Image = ((System.Drawing.Image)(resources.GetObject("tmExit.Image")));
            this.tmExit.Name = "tmExit";
            this.tmExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmExit.Size = new System.Drawing.Size(84, 23);
            this.tmExit.Text = "退出管理";
            this.tmExit.Click += new System.EventHandler(this.tmExit_Click);
            // 
            // tmReload
            // 
            this.tmReload.Name = "tmReload";
            this.tmReload.Size = new System.Drawing.Size(68, 23);
            this.tmReload.Text = "重新登录";
            this.tmReload.Click += new System.EventHandler(this.tmReload_Click);
            // 
            // tmAbout
            // 
            this.tmAbout.Name = "tmAbout";
            this.tmAbout.Size = new System.Drawing.Size(44, 23);
            this.tmAbout.Text = "关于";
            this.tmAbout.Click += new System.EventHandler(this.tmAbout_Click);
            // 
            // tmOperatorManager
            // 
            this.tmOperatorManager.Name = "tmOperatorManager";
            this.tmOperatorManager.Size = new System.Drawing.Size(80, 23);
            this.tmOperatorManager.Text = "操作员管理";
            this.tmOperatorManager.Click += new System.EventHandler(this.tmOperatorManager_Click);
            // 
            // tmPwdModify
            // 
            this.tmPwdModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tmPwdModify.Name = "tmPwdModify";
            this.tmPwdModify.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmPwdModify.Size = new System.Drawing.Size(68, 23);
            this.tmPwdModify.Text = "修改密码";
            this.tmPwdModify.Click += new System.EventHandler(this.frmPwdModify_Click);
            // 
            // tmReport
            // 
            this.tmReport.Image = ((System.Drawing.Image)(resources.GetObject("tmReport.Image")));
            this.tmReport.Name = "tmReport";
            this.tmReport.Size = new System.Drawing.Size(84, 23);
            this.tmReport.Text = "系统报表";
            this.tmReport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // tmGroupDevice
            // 
            this.tmGroupDevice.Image = ((System.Drawing.Image)(resources.GetObject("tmGroupDevice.Image")));
            this.tmGroupDevice.Name = "tmGroupDevice";
            this.tmGroupDevice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmGroupDevice.Size = new System.Drawing.Size(84, 23);
            this.tmGroupDevice.Text = "网点分组";
            this.tmGroupDevice.Click += new System.EventHandler(this.tmGroupDevice_Click);
            // 
            // tmEmpManager
            // 
            this.tmEmpManager.Image = ((System.Drawing.Image)(resources.GetObject("tmEmpManager.Image")));
            this.tmEmpManager.Name = "tmEmpManager";
            this.tmEmpManager.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmEmpManager.Size = new System.Drawing.Size(84, 23);
            this.tmEmpManager.Text = "人员管理";
            this.tmEmpManager.Click += new System.EventHandler(this.tmEmpManager_Click);
            // 
            // tmNewTerminal
            // 
            this.tmNewTerminal.Name = "tmNewTerminal";
            this.tmNewTerminal.Size = new System.Drawing.Size(68, 23);
            this.tmNewTerminal.Text = "新增网点";
            this.tmNewTerminal.Click += new System.EventHandler(this.tmNewTerminal_Click);
            // 
            // tmDeviceManager
            // 
            this.tmDeviceManager.Name = "tmDeviceManager";
            this.tmDeviceManager.Size = new System.Drawing.Size(92, 23);
            this.tmDeviceManager.Text = "网络设备管理";
            this.tmDeviceManager.Click += new System.EventHandler(this.tmDeviceManager_Click);
            // 
            // tmFingerManager
            // 
            this.tmFingerManager.Name = "tmFingerManager";
            this.tmFingerManager.Size = new System.Drawing.Size(104, 23);
            this.tmFingerManager.Text = "确认指纹机配置";
            this.tmFingerManager.Click += new System.EventHandler(this.tmFingerManager_Click);
            // 
            // tmListener
            // 
            this.tmListener.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tmListener.ForeColor = System.Drawing.Color.Green;
            this.tmListener.Image = ((System.Drawing.Image)(resources.GetObject("tmListener.Image")));
            this.tmListener.Name = "tmListener";
            this.tmListener.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmListener.Size = new System.Drawing.Size(93, 23);
            this.tmListener.Text = "实时监控";
            this.tmListener.Click += new System.EventHandler(this.tmListener_Click);
            // 
            // tmCurrentOperator
            // 
            this.tmCurrentOperator.Enabled = false;
            this.tmCurrentOperator.Name = "tmCurrentOperator";
            this.tmCurrentOperator.Size = new System.Drawing.Size(80, 23);
            this.tmCurrentOperator.Text = "当前操作员";
            // 
            // tmHome
            // 
            this.tmHome.DoubleClickEnabled = true;
            this.tmHome.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.tmHome.Image = ((System.Drawing.Image)(resources.GetObject("tmHome.Image")));
            this.tmHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tmHome.Name = "tmHome";
            this.tmHome.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmHome.Size = new System.Drawing.Size(28, 23);
            this.tmHome.DoubleClick += new System.EventHandler(this.tmHome_DoubleClick);
            // 
            // tvData1
            // 
            this.tvData1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData1.BackColor = System.Drawing.SystemColors.Control;
            this.tvData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvData1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvData1.Font = new System.Drawing.Font("宋体", 10F);
            this.tvData1.HideSelection = false;
            this.tvData1.ImageIndex = 0;
            this.tvData1.ImageList = this.imageList1;
            this.tvData1.Indent = 18;
            this.tvData1.ItemHeight = 21;
            this.tvData1.Location = new System.Drawing.Point(11, 54);
            this.tvData1.Name = "tvData1";
            this.tvData1.SelectedImageIndex = 0;
            this.tvData1.Size = new System.Drawing.Size(237, 639);
            this.tvData1.TabIndex = 30;
            this.tvData1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData1_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Group");
            this.imageList1.Images.SetKeyName(1, "Department");
            this.imageList1.Images.SetKeyName(2, "Employee");
            this.imageList1.Images.SetKeyName(3, "DeviceGroup");
            this.imageList1.Images.SetKeyName(4, "Device");
            this.imageList1.Images.SetKeyName(5, "Root");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 31;
            this.label1.Text = "请选择1号队员：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "请选择2号队员：";
            // 
            // tvData2
            // 
            this.tvData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData2.BackColor = System.Drawing.SystemColors.Control;
            this.tvData2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvData2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvData2.Font = new System.Drawing.Font("宋体", 10F);
            this.tvData2.HideSelection = false;
            this.tvData2.ImageIndex = 0;
            this.tvData2.ImageList = this.imageList1;
            this.tvData2.Indent = 18;
            this.tvData2.ItemHeight = 21;
            this.tvData2.Location = new System.Drawing.Point(277, 54);
            this.tvData2.Name = "tvData2";
            this.tvData2.SelectedImageIndex = 0;
            this.tvData2.Size = new System.Drawing.Size(237, 639);
            this.tvData2.TabIndex = 32;
            this.tvData2.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData2_NodeMouseClick);
            // 
            // lblEmployeeA
            // 
            this.lblEmployeeA.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmployeeA.ForeColor = System.Drawing.Color.Green;
            this.lblEmployeeA.Location = new System.Drawing.Point(107, 35);
            this.lblEmployeeA.Name = "lblEmployeeA";
            this.lblEmployeeA.Size = new System.Drawing.Size(141, 23);
            this.lblEmployeeA.TabIndex = 35;
            // 
            // lblEmployeeB
            // 
            this.lblEmployeeB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmployeeB.ForeColor = System.Drawing.Color.Green;
            this.lblEmployeeB.Location = new System.Drawing.Point(373, 35);
            this.lblEmployeeB.Name = "lblEmployeeB";
            this.lblEmployeeB.Size = new System.Drawing.Size(141, 23);
            this.lblEmployeeB.TabIndex = 36;
            // 
            // lblGetInfo
            // 
            this.lblGetInfo.BackColor = System.Drawing.Color.Red;
            this.lblGetInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGetInfo.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.lblGetInfo.ForeColor = System.Drawing.Color.White;
            this.lblGetInfo.Location = new System.Drawing.Point(110, 255);
            this.lblGetInfo.Name = "lblGetInfo";
            this.lblGetInfo.Size = new System.Drawing.Size(325, 41);
            this.lblGetInfo.TabIndex = 37;
            this.lblGetInfo.Text = "> 正在加载人员信息，请稍候……";
            this.lblGetInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGetInfo.Visible = false;
            // 
            // tvRoad
            // 
            this.tvRoad.BackColor = System.Drawing.SystemColors.Control;
            this.tvRoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvRoad.CheckBoxes = true;
            this.tvRoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvRoad.Font = new System.Drawing.Font("宋体", 10F);
            this.tvRoad.HideSelection = false;
            this.tvRoad.ImageIndex = 3;
            this.tvRoad.ImageList = this.imageList1;
            this.tvRoad.Indent = 18;
            this.tvRoad.ItemHeight = 21;
            this.tvRoad.Location = new System.Drawing.Point(543, 54);
            this.tvRoad.Name = "tvRoad";
            this.tvRoad.SelectedImageIndex = 0;
            this.tvRoad.Size = new System.Drawing.Size(300, 334);
            this.tvRoad.TabIndex = 38;
            this.tvRoad.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvRoad_AfterCheck);
            this.tvRoad.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvRoad_NodeMouseClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(256, 193);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(541, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "请选择加钞网点：";
            // 
            // lblRoad
            // 
            this.lblRoad.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRoad.ForeColor = System.Drawing.Color.Green;
            this.lblRoad.Location = new System.Drawing.Point(637, 36);
            this.lblRoad.Name = "lblRoad";
            this.lblRoad.Size = new System.Drawing.Size(141, 23);
            this.lblRoad.TabIndex = 42;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpEndTime);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.dtpStartTime);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lblRoadx);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.lblEmployeeBx);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.lblEmployeeAx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(874, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(207, 284);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(17, 246);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(173, 21);
            this.dtpEndTime.TabIndex = 44;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 231);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 43;
            this.label13.Text = "结束时间：";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CalendarFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(17, 197);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(173, 21);
            this.dtpStartTime.TabIndex = 42;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 182);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 41;
            this.label12.Text = "起始时间：";
            // 
            // lblRoadx
            // 
            this.lblRoadx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRoadx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblRoadx.ForeColor = System.Drawing.Color.Green;
            this.lblRoadx.Location = new System.Drawing.Point(17, 145);
            this.lblRoadx.Name = "lblRoadx";
            this.lblRoadx.Size = new System.Drawing.Size(173, 23);
            this.lblRoadx.TabIndex = 40;
            this.lblRoadx.Text = "←请在左图中选择加钞网点";
            this.lblRoadx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 128);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 39;
            this.label11.Text = "加钞网点：";
            // 
            // lblEmployeeBx
            // 
            this.lblEmployeeBx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEmployeeBx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblEmployeeBx.ForeColor = System.Drawing.Color.Green;
            this.lblEmployeeBx.Location = new System.Drawing.Point(17, 93);
            this.lblEmployeeBx.Name = "lblEmployeeBx";
            this.lblEmployeeBx.Size = new System.Drawing.Size(173, 23);
            this.lblEmployeeBx.TabIndex = 38;
            this.lblEmployeeBx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 37;
            this.label9.Text = "2号队员：";
            // 
            // lblEmployeeAx
            // 
            this.lblEmployeeAx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEmployeeAx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblEmployeeAx.ForeColor = System.Drawing.Color.Green;
            this.lblEmployeeAx.Location = new System.Drawing.Point(17, 43);
            this.lblEmployeeAx.Name = "lblEmployeeAx";
            this.lblEmployeeAx.Size = new System.Drawing.Size(173, 23);
            this.lblEmployeeAx.TabIndex = 36;
            this.lblEmployeeAx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 32;
            this.label6.Text = "1号队员：";
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 21;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTeamID,
            this.cCardID1,
            this.cEmployeeName1,
            this.cTerminalNum,
            this.cCardID2,
            this.cEmployeeName2,
            this.cTerminalName,
            this.csTime,
            this.ceTime,
            this.DeleteWarrant});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(543, 418);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersWidth = 21;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(704, 275);
            this.dgData.TabIndex = 44;
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            // 
            // cTeamID
            // 
            this.cTeamID.DataPropertyName = "TeamID";
            this.cTeamID.HeaderText = "编号";
            this.cTeamID.Name = "cTeamID";
            this.cTeamID.ReadOnly = true;
            this.cTeamID.Width = 35;
            // 
            // cCardID1
            // 
            this.cCardID1.DataPropertyName = "CardID1";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCardID1.DefaultCellStyle = dataGridViewCellStyle6;
            this.cCardID1.HeaderText = "1号卡号";
            this.cCardID1.Name = "cCardID1";
            this.cCardID1.ReadOnly = true;
            this.cCardID1.Width = 75;
            // 
            // cEmployeeName1
            // 
            this.cEmployeeName1.DataPropertyName = "EmployeeName1";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cEmployeeName1.DefaultCellStyle = dataGridViewCellStyle7;
            this.cEmployeeName1.HeaderText = "1号队员";
            this.cEmployeeName1.Name = "cEmployeeName1";
            this.cEmployeeName1.ReadOnly = true;
            this.cEmployeeName1.Width = 60;
            // 
            // cTerminalNum
            // 
            this.cTerminalNum.DataPropertyName = "TerminalNum";
            this.cTerminalNum.HeaderText = "控制器编号";
            this.cTerminalNum.Name = "cTerminalNum";
            this.cTerminalNum.ReadOnly = true;
            this.cTerminalNum.Visible = false;
            // 
            // cCardID2
            // 
            this.cCardID2.DataPropertyName = "CardID2";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cCardID2.DefaultCellStyle = dataGridViewCellStyle8;
            this.cCardID2.HeaderText = "2号卡号";
            this.cCardID2.Name = "cCardID2";
            this.cCardID2.ReadOnly = true;
            this.cCardID2.Width = 75;
            // 
            // cEmployeeName2
            // 
            this.cEmployeeName2.DataPropertyName = "EmployeeName2";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cEmployeeName2.DefaultCellStyle = dataGridViewCellStyle9;
            this.cEmployeeName2.HeaderText = "2号队员";
            this.cEmployeeName2.Name = "cEmployeeName2";
            this.cEmployeeName2.ReadOnly = true;
            this.cEmployeeName2.Width = 60;
            // 
            // cTerminalName
            // 
            this.cTerminalName.DataPropertyName = "TerminalName";
            this.cTerminalName.HeaderText = "网点名称";
            this.cTerminalName.Name = "cTerminalName";
            this.cTerminalName.ReadOnly = true;
            this.cTerminalName.Width = 175;
            // 
            // csTime
            // 
            this.csTime.DataPropertyName = "sTime";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.csTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.csTime.HeaderText = "起始时间";
            this.csTime.Name = "csTime";
            this.csTime.ReadOnly = true;
            this.csTime.Width = 120;
            // 
            // ceTime
            // 
            this.ceTime.DataPropertyName = "eTime";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ceTime.DefaultCellStyle = dataGridViewCellStyle11;
            this.ceTime.HeaderText = "结束时间";
            this.ceTime.Name = "ceTime";
            this.ceTime.ReadOnly = true;
            this.ceTime.Width = 120;
            // 
            // DeleteWarrant
            // 
            this.DeleteWarrant.HeaderText = "删除";
            this.DeleteWarrant.Image = ((System.Drawing.Image)(resources.GetObject("DeleteWarrant.Image")));
            this.DeleteWarrant.Name = "DeleteWarrant";
            this.DeleteWarrant.ReadOnly = true;
            this.DeleteWarrant.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeleteWarrant.Width = 35;
            // 
            // btnSaveSingle
            // 
            this.btnSaveSingle.AccessibleDescription = "1";
            this.btnSaveSingle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSaveSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSingle.Image")));
            this.btnSaveSingle.Location = new System.Drawing.Point(891, 358);
            this.btnSaveSingle.Name = "btnSaveSingle";
            this.btnSaveSingle.Size = new System.Drawing.Size(173, 30);
            this.btnSaveSingle.TabIndex = 45;
            this.btnSaveSingle.Tag = "textBox1,dateTimePicker1,textBox2,dateTimePicker2";
            this.btnSaveSingle.Text = " 保存组队开门权限";
            this.btnSaveSingle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveSingle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveSingle.UseVisualStyleBackColor = true;
            this.btnSaveSingle.Click += new System.EventHandler(this.btnSaveSingle_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(522, 193);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(12, 12);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 47;
            this.pictureBox2.TabStop = false;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(968, 343);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 12);
            this.label14.TabIndex = 46;
            this.label14.Text = "↓";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(852, 193);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(12, 12);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 48;
            this.pictureBox3.TabStop = false;
            // 
            // btnImportData
            // 
            this.btnImportData.AccessibleDescription = "1";
            this.btnImportData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportData.ForeColor = System.Drawing.Color.Black;
            this.btnImportData.Image = ((System.Drawing.Image)(resources.GetObject("btnImportData.Image")));
            this.btnImportData.Location = new System.Drawing.Point(1087, 293);
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Size = new System.Drawing.Size(160, 38);
            this.btnImportData.TabIndex = 49;
            this.btnImportData.Tag = "textBox1,dateTimePicker1,textBox2,dateTimePicker2";
            this.btnImportData.Text = " 导入组队排班文件";
            this.btnImportData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportData.UseVisualStyleBackColor = true;
            this.btnImportData.Click += new System.EventHandler(this.btnImportData_Click);
            // 
            // btnInstepAll
            // 
            this.btnInstepAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstepAll.ForeColor = System.Drawing.Color.Red;
            this.btnInstepAll.Image = ((System.Drawing.Image)(resources.GetObject("btnInstepAll.Image")));
            this.btnInstepAll.Location = new System.Drawing.Point(1005, 358);
            this.btnInstepAll.Name = "btnInstepAll";
            this.btnInstepAll.Size = new System.Drawing.Size(242, 30);
            this.btnInstepAll.TabIndex = 50;
            this.btnInstepAll.Text = "立即将组队权限同步到网点设备";
            this.btnInstepAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInstepAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInstepAll.UseVisualStyleBackColor = true;
            this.btnInstepAll.Click += new System.EventHandler(this.btnInstepAll_Click);
            // 
            // psInfo
            // 
            this.psInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.psInfo.Location = new System.Drawing.Point(542, 394);
            this.psInfo.Name = "psInfo";
            this.psInfo.Size = new System.Drawing.Size(705, 18);
            this.psInfo.TabIndex = 51;
            // 
            // btnOtherSetup
            // 
            this.btnOtherSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherSetup.Location = new System.Drawing.Point(1137, 54);
            this.btnOtherSetup.Name = "btnOtherSetup";
            this.btnOtherSetup.Size = new System.Drawing.Size(110, 35);
            this.btnOtherSetup.TabIndex = 52;
            this.btnOtherSetup.Text = "另一种组队方法";
            this.btnOtherSetup.UseVisualStyleBackColor = true;
            this.btnOtherSetup.Visible = false;
            this.btnOtherSetup.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn0x89
            // 
            this.btn0x89.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn0x89.Image = ((System.Drawing.Image)(resources.GetObject("btn0x89.Image")));
            this.btn0x89.Location = new System.Drawing.Point(1087, 95);
            this.btn0x89.Name = "btn0x89";
            this.btn0x89.Size = new System.Drawing.Size(160, 35);
            this.btn0x89.TabIndex = 53;
            this.btn0x89.Text = " 删除网点设备组队权限";
            this.btn0x89.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn0x89.UseVisualStyleBackColor = true;
            this.btn0x89.Visible = false;
            this.btn0x89.Click += new System.EventHandler(this.btn0x89_Click);
            // 
            // btnGetDataFromDevie
            // 
            this.btnGetDataFromDevie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetDataFromDevie.ForeColor = System.Drawing.Color.Red;
            this.btnGetDataFromDevie.Image = ((System.Drawing.Image)(resources.GetObject("btnGetDataFromDevie.Image")));
            this.btnGetDataFromDevie.Location = new System.Drawing.Point(1037, 136);
            this.btnGetDataFromDevie.Name = "btnGetDataFromDevie";
            this.btnGetDataFromDevie.Size = new System.Drawing.Size(210, 35);
            this.btnGetDataFromDevie.TabIndex = 54;
            this.btnGetDataFromDevie.Text = "从网点设备中读取组队权限";
            this.btnGetDataFromDevie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGetDataFromDevie.UseVisualStyleBackColor = true;
            this.btnGetDataFromDevie.Visible = false;
            this.btnGetDataFromDevie.Click += new System.EventHandler(this.btnGetDataFromDevie_Click);
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete,
            this.toolStripMenuItem1,
            this.mnuRead});
            this.cmMenu.Name = "cmWarrant";
            this.cmMenu.Size = new System.Drawing.Size(209, 54);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(208, 22);
            this.mnuDelete.Text = "删除网点所有组队权限";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuRead
            // 
            this.mnuRead.Name = "mnuRead";
            this.mnuRead.Size = new System.Drawing.Size(208, 22);
            this.mnuRead.Text = "从网点读取所有组队权限";
            this.mnuRead.Click += new System.EventHandler(this.mnuRead_Click);
            // 
            // cmDgData
            // 
            this.cmDgData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmDeleteTeam});
            this.cmDgData.Name = "cmDgData";
            this.cmDgData.Size = new System.Drawing.Size(173, 26);
            // 
            // tmDeleteTeam
            // 
            this.tmDeleteTeam.Name = "tmDeleteTeam";
            this.tmDeleteTeam.Size = new System.Drawing.Size(172, 22);
            this.tmDeleteTeam.Text = "删除所选组队权限";
            this.tmDeleteTeam.Click += new System.EventHandler(this.tmDeleteTeam_Click);
            // 
            // frmMain72x2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1259, 730);
            this.Controls.Add(this.btnInstepAll);
            this.Controls.Add(this.psInfo);
            this.Controls.Add(this.btnGetDataFromDevie);
            this.Controls.Add(this.btn0x89);
            this.Controls.Add(this.btnOtherSetup);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnImportData);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnSaveSingle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tvRoad);
            this.Controls.Add(this.lblGetInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tvData2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tvData1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblEmployeeA);
            this.Controls.Add(this.lblEmployeeB);
            this.Controls.Add(this.lblRoad);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain72x2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMain72x2";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain72x2_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.cmMenu.ResumeLayout(false);
            this.cmDgData.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
