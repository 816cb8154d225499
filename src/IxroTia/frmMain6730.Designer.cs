namespace IxroTia
{
    partial class frmMain6730
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain6730));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsReceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.chkSelectData = new System.Windows.Forms.CheckBox();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.colChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colToCard = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colToCard2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.colReWrite = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDispose = new System.Windows.Forms.DataGridViewImageColumn();
            this.colLock = new System.Windows.Forms.DataGridViewImageColumn();
            this.colUnLock = new System.Windows.Forms.DataGridViewImageColumn();
            this.plTerminalControl = new System.Windows.Forms.Panel();
            this.btnReportEmployee = new System.Windows.Forms.Button();
            this.btnEmployeeDelete = new System.Windows.Forms.Button();
            this.btnCellDelete = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.plTerminal = new System.Windows.Forms.Panel();
            this.chkNeedCastle = new System.Windows.Forms.CheckBox();
            this.llSaveName = new System.Windows.Forms.LinkLabel();
            this.lblDepartmentID = new System.Windows.Forms.Label();
            this.txtDepartmentName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEmployeeNew = new System.Windows.Forms.Button();
            this.btnCellNew = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picUnLock = new System.Windows.Forms.PictureBox();
            this.picBlackCard = new System.Windows.Forms.PictureBox();
            this.picLock = new System.Windows.Forms.PictureBox();
            this.picDispose = new System.Windows.Forms.PictureBox();
            this.picReWrite = new System.Windows.Forms.PictureBox();
            this.btnReadCardInfo = new System.Windows.Forms.Button();
            this.picSpace = new System.Windows.Forms.PictureBox();
            this.picServiceCard = new System.Windows.Forms.PictureBox();
            this.picSystemCard = new System.Windows.Forms.PictureBox();
            this.lblWait = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblGetInfo = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReload = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.frmPwdModify = new System.Windows.Forms.ToolStripMenuItem();
            this.tmToDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReportDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReportEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.tmCurrentOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.tmHome = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.plTerminalControl.SuspendLayout();
            this.plTerminal.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUnLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlackCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDispose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServiceCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSystemCard)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsReceived});
            this.statusStrip1.Location = new System.Drawing.Point(0, 698);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1063, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tsInfo.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(524, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsReceived
            // 
            this.tsReceived.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.tsReceived.Name = "tsReceived";
            this.tsReceived.Size = new System.Drawing.Size(524, 17);
            this.tsReceived.Spring = true;
            this.tsReceived.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 28);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1063, 667);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(4, 74);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvData);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainer1.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel2.BackgroundImage")));
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.splitContainer1.Panel2.Controls.Add(this.chkSelectData);
            this.splitContainer1.Panel2.Controls.Add(this.dgData);
            this.splitContainer1.Panel2.Controls.Add(this.plTerminalControl);
            this.splitContainer1.Size = new System.Drawing.Size(1055, 589);
            this.splitContainer1.SplitterDistance = 189;
            this.splitContainer1.TabIndex = 0;
            // 
            // tvData
            // 
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvData.Font = new System.Drawing.Font("宋体", 10F);
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 11;
            this.tvData.ImageList = this.imageList2;
            this.tvData.Indent = 18;
            this.tvData.ItemHeight = 21;
            this.tvData.Location = new System.Drawing.Point(0, 0);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 11;
            this.tvData.Size = new System.Drawing.Size(189, 589);
            this.tvData.TabIndex = 0;
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseClick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "s_Power.GIF");
            this.imageList2.Images.SetKeyName(1, "EmployeeSingle.png");
            this.imageList2.Images.SetKeyName(2, "Terminal.gif");
            this.imageList2.Images.SetKeyName(3, "Door.gif");
            this.imageList2.Images.SetKeyName(4, "Reader");
            this.imageList2.Images.SetKeyName(5, "127.png");
            this.imageList2.Images.SetKeyName(6, "02.ICO");
            this.imageList2.Images.SetKeyName(7, "App.ico");
            this.imageList2.Images.SetKeyName(8, "App2013.ico");
            this.imageList2.Images.SetKeyName(9, "play.gif");
            this.imageList2.Images.SetKeyName(10, "parse.gif");
            this.imageList2.Images.SetKeyName(11, "App2014");
            // 
            // chkSelectData
            // 
            this.chkSelectData.AutoSize = true;
            this.chkSelectData.Location = new System.Drawing.Point(27, 117);
            this.chkSelectData.Name = "chkSelectData";
            this.chkSelectData.Size = new System.Drawing.Size(15, 14);
            this.chkSelectData.TabIndex = 72;
            this.chkSelectData.UseVisualStyleBackColor = true;
            this.chkSelectData.Visible = false;
            this.chkSelectData.CheckedChanged += new System.EventHandler(this.chkSelectData_CheckedChanged);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeColumns = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChecked,
            this.colSnr,
            this.colAccount,
            this.colEmployeeID,
            this.colEmployeeName,
            this.colCardID,
            this.colStatus,
            this.colToCard,
            this.colToCard2,
            this.colEdit,
            this.colReWrite,
            this.colDispose,
            this.colLock,
            this.colUnLock});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgData.GridColor = System.Drawing.SystemColors.Window;
            this.dgData.Location = new System.Drawing.Point(0, 112);
            this.dgData.Margin = new System.Windows.Forms.Padding(0);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersWidth = 21;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgData.RowTemplate.Height = 25;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellErrors = false;
            this.dgData.ShowRowErrors = false;
            this.dgData.Size = new System.Drawing.Size(844, 477);
            this.dgData.TabIndex = 71;
            this.dgData.Tag = "0";
            this.dgData.Visible = false;
            this.dgData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellValueChanged);
            this.dgData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.cellMouseDown);
            this.dgData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            // 
            // colChecked
            // 
            this.colChecked.FillWeight = 118.1102F;
            this.colChecked.Frozen = true;
            this.colChecked.HeaderText = "";
            this.colChecked.Name = "colChecked";
            this.colChecked.Width = 25;
            // 
            // colSnr
            // 
            this.colSnr.FillWeight = 96.37795F;
            this.colSnr.Frozen = true;
            this.colSnr.HeaderText = "序号";
            this.colSnr.Name = "colSnr";
            this.colSnr.ReadOnly = true;
            this.colSnr.Width = 50;
            // 
            // colAccount
            // 
            this.colAccount.DataPropertyName = "Account";
            this.colAccount.Frozen = true;
            this.colAccount.HeaderText = "系统帐号";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.Visible = false;
            // 
            // colEmployeeID
            // 
            this.colEmployeeID.DataPropertyName = "EmployeeID";
            this.colEmployeeID.Frozen = true;
            this.colEmployeeID.HeaderText = "编号";
            this.colEmployeeID.Name = "colEmployeeID";
            this.colEmployeeID.ReadOnly = true;
            // 
            // colEmployeeName
            // 
            this.colEmployeeName.DataPropertyName = "EmployeeName";
            this.colEmployeeName.Frozen = true;
            this.colEmployeeName.HeaderText = "姓名";
            this.colEmployeeName.Name = "colEmployeeName";
            this.colEmployeeName.ReadOnly = true;
            this.colEmployeeName.Width = 175;
            // 
            // colCardID
            // 
            this.colCardID.DataPropertyName = "CardID";
            dataGridViewCellStyle6.NullValue = "点我发卡";
            this.colCardID.DefaultCellStyle = dataGridViewCellStyle6;
            this.colCardID.HeaderText = "门禁卡号";
            this.colCardID.Name = "colCardID";
            this.colCardID.ReadOnly = true;
            this.colCardID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCardID.Visible = false;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.Frozen = true;
            this.colStatus.HeaderText = "帐户状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = false;
            this.colStatus.Width = 35;
            // 
            // colToCard
            // 
            dataGridViewCellStyle7.NullValue = "点我发卡";
            this.colToCard.DefaultCellStyle = dataGridViewCellStyle7;
            this.colToCard.Frozen = true;
            this.colToCard.HeaderText = "门禁卡号";
            this.colToCard.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colToCard.LinkColor = System.Drawing.Color.Blue;
            this.colToCard.Name = "colToCard";
            this.colToCard.TrackVisitedState = false;
            this.colToCard.Width = 75;
            // 
            // colToCard2
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.NullValue = "点我换卡";
            this.colToCard2.DefaultCellStyle = dataGridViewCellStyle8;
            this.colToCard2.HeaderText = "换卡";
            this.colToCard2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colToCard2.LinkColor = System.Drawing.Color.DarkGray;
            this.colToCard2.Name = "colToCard2";
            this.colToCard2.TrackVisitedState = false;
            this.colToCard2.Width = 75;
            // 
            // colEdit
            // 
            this.colEdit.HeaderText = "改住户姓名";
            this.colEdit.Image = ((System.Drawing.Image)(resources.GetObject("colEdit.Image")));
            this.colEdit.Name = "colEdit";
            this.colEdit.Width = 75;
            // 
            // colReWrite
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colReWrite.DefaultCellStyle = dataGridViewCellStyle9;
            this.colReWrite.HeaderText = "重写卡信息";
            this.colReWrite.Name = "colReWrite";
            this.colReWrite.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReWrite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colReWrite.Width = 75;
            // 
            // colDispose
            // 
            this.colDispose.HeaderText = "卡回收";
            this.colDispose.Image = ((System.Drawing.Image)(resources.GetObject("colDispose.Image")));
            this.colDispose.Name = "colDispose";
            this.colDispose.Width = 50;
            // 
            // colLock
            // 
            this.colLock.HeaderText = "锁卡";
            this.colLock.Image = ((System.Drawing.Image)(resources.GetObject("colLock.Image")));
            this.colLock.Name = "colLock";
            this.colLock.Width = 50;
            // 
            // colUnLock
            // 
            this.colUnLock.HeaderText = "解锁";
            this.colUnLock.Image = ((System.Drawing.Image)(resources.GetObject("colUnLock.Image")));
            this.colUnLock.Name = "colUnLock";
            this.colUnLock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUnLock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colUnLock.Width = 50;
            // 
            // plTerminalControl
            // 
            this.plTerminalControl.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.plTerminalControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plTerminalControl.Controls.Add(this.btnReportEmployee);
            this.plTerminalControl.Controls.Add(this.btnEmployeeDelete);
            this.plTerminalControl.Controls.Add(this.btnCellDelete);
            this.plTerminalControl.Controls.Add(this.panel2);
            this.plTerminalControl.Controls.Add(this.plTerminal);
            this.plTerminalControl.Controls.Add(this.btnEmployeeNew);
            this.plTerminalControl.Controls.Add(this.btnCellNew);
            this.plTerminalControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTerminalControl.Location = new System.Drawing.Point(0, 0);
            this.plTerminalControl.Name = "plTerminalControl";
            this.plTerminalControl.Size = new System.Drawing.Size(862, 112);
            this.plTerminalControl.TabIndex = 6;
            this.plTerminalControl.Visible = false;
            // 
            // btnReportEmployee
            // 
            this.btnReportEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReportEmployee.AutoSize = true;
            this.btnReportEmployee.BackColor = System.Drawing.SystemColors.Control;
            this.btnReportEmployee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReportEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btnReportEmployee.Image")));
            this.btnReportEmployee.Location = new System.Drawing.Point(669, 4);
            this.btnReportEmployee.Name = "btnReportEmployee";
            this.btnReportEmployee.Size = new System.Drawing.Size(188, 32);
            this.btnReportEmployee.TabIndex = 14;
            this.btnReportEmployee.Text = " 导出当前列表中的住户信息";
            this.btnReportEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReportEmployee.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReportEmployee.UseVisualStyleBackColor = false;
            this.btnReportEmployee.Visible = false;
            this.btnReportEmployee.Click += new System.EventHandler(this.btnReportEmployee_Click);
            // 
            // btnEmployeeDelete
            // 
            this.btnEmployeeDelete.AutoSize = true;
            this.btnEmployeeDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnEmployeeDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmployeeDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnEmployeeDelete.Image")));
            this.btnEmployeeDelete.Location = new System.Drawing.Point(308, 4);
            this.btnEmployeeDelete.Name = "btnEmployeeDelete";
            this.btnEmployeeDelete.Size = new System.Drawing.Size(140, 32);
            this.btnEmployeeDelete.TabIndex = 13;
            this.btnEmployeeDelete.Text = " 删除所选住户信息";
            this.btnEmployeeDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmployeeDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEmployeeDelete.UseVisualStyleBackColor = false;
            this.btnEmployeeDelete.Click += new System.EventHandler(this.btnEmployeeDelete_Click);
            // 
            // btnCellDelete
            // 
            this.btnCellDelete.AutoSize = true;
            this.btnCellDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnCellDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCellDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnCellDelete.Image")));
            this.btnCellDelete.Location = new System.Drawing.Point(182, 4);
            this.btnCellDelete.Name = "btnCellDelete";
            this.btnCellDelete.Size = new System.Drawing.Size(121, 32);
            this.btnCellDelete.TabIndex = 12;
            this.btnCellDelete.Text = " 删除当前单元楼";
            this.btnCellDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCellDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCellDelete.UseVisualStyleBackColor = false;
            this.btnCellDelete.Click += new System.EventHandler(this.btnCellDelete_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(862, 1);
            this.panel2.TabIndex = 11;
            // 
            // plTerminal
            // 
            this.plTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plTerminal.BackColor = System.Drawing.SystemColors.Control;
            this.plTerminal.Controls.Add(this.chkNeedCastle);
            this.plTerminal.Controls.Add(this.llSaveName);
            this.plTerminal.Controls.Add(this.lblDepartmentID);
            this.plTerminal.Controls.Add(this.txtDepartmentName);
            this.plTerminal.Controls.Add(this.label4);
            this.plTerminal.Controls.Add(this.label3);
            this.plTerminal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.plTerminal.Location = new System.Drawing.Point(0, 42);
            this.plTerminal.Name = "plTerminal";
            this.plTerminal.Size = new System.Drawing.Size(862, 69);
            this.plTerminal.TabIndex = 10;
            // 
            // chkNeedCastle
            // 
            this.chkNeedCastle.AutoSize = true;
            this.chkNeedCastle.Location = new System.Drawing.Point(324, 14);
            this.chkNeedCastle.Name = "chkNeedCastle";
            this.chkNeedCastle.Size = new System.Drawing.Size(132, 16);
            this.chkNeedCastle.TabIndex = 18;
            this.chkNeedCastle.Text = "给单元安装一个门禁";
            this.chkNeedCastle.UseVisualStyleBackColor = true;
            this.chkNeedCastle.CheckedChanged += new System.EventHandler(this.chkNeedCastle_CheckedChanged);
            // 
            // llSaveName
            // 
            this.llSaveName.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.llSaveName.Image = ((System.Drawing.Image)(resources.GetObject("llSaveName.Image")));
            this.llSaveName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llSaveName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llSaveName.LinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.llSaveName.Location = new System.Drawing.Point(321, 36);
            this.llSaveName.Name = "llSaveName";
            this.llSaveName.Size = new System.Drawing.Size(109, 23);
            this.llSaveName.TabIndex = 17;
            this.llSaveName.TabStop = true;
            this.llSaveName.Text = "保存单元楼名称";
            this.llSaveName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llSaveName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSaveName_LinkClicked);
            // 
            // lblDepartmentID
            // 
            this.lblDepartmentID.Font = new System.Drawing.Font("宋体", 9F);
            this.lblDepartmentID.Location = new System.Drawing.Point(95, 14);
            this.lblDepartmentID.Name = "lblDepartmentID";
            this.lblDepartmentID.Size = new System.Drawing.Size(220, 12);
            this.lblDepartmentID.TabIndex = 5;
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtDepartmentName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDepartmentName.ForeColor = System.Drawing.Color.Red;
            this.txtDepartmentName.Location = new System.Drawing.Point(94, 33);
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.Size = new System.Drawing.Size(221, 21);
            this.txtDepartmentName.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "单元楼名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(18, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "单元楼编号：";
            // 
            // btnEmployeeNew
            // 
            this.btnEmployeeNew.AutoSize = true;
            this.btnEmployeeNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnEmployeeNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmployeeNew.Image = ((System.Drawing.Image)(resources.GetObject("btnEmployeeNew.Image")));
            this.btnEmployeeNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmployeeNew.Location = new System.Drawing.Point(100, 4);
            this.btnEmployeeNew.Name = "btnEmployeeNew";
            this.btnEmployeeNew.Size = new System.Drawing.Size(77, 32);
            this.btnEmployeeNew.TabIndex = 9;
            this.btnEmployeeNew.Text = "新增住户";
            this.btnEmployeeNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmployeeNew.UseVisualStyleBackColor = false;
            this.btnEmployeeNew.Click += new System.EventHandler(this.btnEmployeeNew_Click);
            // 
            // btnCellNew
            // 
            this.btnCellNew.AutoSize = true;
            this.btnCellNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnCellNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCellNew.Image = ((System.Drawing.Image)(resources.GetObject("btnCellNew.Image")));
            this.btnCellNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCellNew.Location = new System.Drawing.Point(4, 4);
            this.btnCellNew.Name = "btnCellNew";
            this.btnCellNew.Size = new System.Drawing.Size(91, 32);
            this.btnCellNew.TabIndex = 6;
            this.btnCellNew.Text = "新增单元楼";
            this.btnCellNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCellNew.UseVisualStyleBackColor = false;
            this.btnCellNew.Click += new System.EventHandler(this.btnCellNew_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.picUnLock);
            this.panel1.Controls.Add(this.picBlackCard);
            this.panel1.Controls.Add(this.picLock);
            this.panel1.Controls.Add(this.picDispose);
            this.panel1.Controls.Add(this.picReWrite);
            this.panel1.Controls.Add(this.btnReadCardInfo);
            this.panel1.Controls.Add(this.picSpace);
            this.panel1.Controls.Add(this.picServiceCard);
            this.panel1.Controls.Add(this.picSystemCard);
            this.panel1.Controls.Add(this.lblWait);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1055, 63);
            this.panel1.TabIndex = 1;
            // 
            // picUnLock
            // 
            this.picUnLock.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picUnLock.Image = ((System.Drawing.Image)(resources.GetObject("picUnLock.Image")));
            this.picUnLock.InitialImage = null;
            this.picUnLock.Location = new System.Drawing.Point(220, 6);
            this.picUnLock.Name = "picUnLock";
            this.picUnLock.Size = new System.Drawing.Size(23, 23);
            this.picUnLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUnLock.TabIndex = 80;
            this.picUnLock.TabStop = false;
            this.picUnLock.Visible = false;
            // 
            // picBlackCard
            // 
            this.picBlackCard.AccessibleDescription = "将用户卡写为黑名单卡，用于同步黑名单到门禁机。";
            this.picBlackCard.AccessibleName = "发行门禁黑名单卡";
            this.picBlackCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBlackCard.BackColor = System.Drawing.Color.Transparent;
            this.picBlackCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBlackCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBlackCard.Image = ((System.Drawing.Image)(resources.GetObject("picBlackCard.Image")));
            this.picBlackCard.Location = new System.Drawing.Point(845, 3);
            this.picBlackCard.Name = "picBlackCard";
            this.picBlackCard.Size = new System.Drawing.Size(65, 56);
            this.picBlackCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBlackCard.TabIndex = 79;
            this.picBlackCard.TabStop = false;
            this.picBlackCard.MouseLeave += new System.EventHandler(this.picMouseLeave);
            this.picBlackCard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMouseMove);
            this.picBlackCard.Click += new System.EventHandler(this.picBlackCard_Click);
            // 
            // picLock
            // 
            this.picLock.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picLock.Image = ((System.Drawing.Image)(resources.GetObject("picLock.Image")));
            this.picLock.InitialImage = null;
            this.picLock.Location = new System.Drawing.Point(194, 6);
            this.picLock.Name = "picLock";
            this.picLock.Size = new System.Drawing.Size(23, 23);
            this.picLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLock.TabIndex = 78;
            this.picLock.TabStop = false;
            this.picLock.Visible = false;
            // 
            // picDispose
            // 
            this.picDispose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picDispose.Image = ((System.Drawing.Image)(resources.GetObject("picDispose.Image")));
            this.picDispose.InitialImage = null;
            this.picDispose.Location = new System.Drawing.Point(175, 6);
            this.picDispose.Name = "picDispose";
            this.picDispose.Size = new System.Drawing.Size(13, 14);
            this.picDispose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDispose.TabIndex = 77;
            this.picDispose.TabStop = false;
            this.picDispose.Visible = false;
            // 
            // picReWrite
            // 
            this.picReWrite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picReWrite.Image = ((System.Drawing.Image)(resources.GetObject("picReWrite.Image")));
            this.picReWrite.InitialImage = null;
            this.picReWrite.Location = new System.Drawing.Point(131, 6);
            this.picReWrite.Name = "picReWrite";
            this.picReWrite.Size = new System.Drawing.Size(15, 16);
            this.picReWrite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picReWrite.TabIndex = 76;
            this.picReWrite.TabStop = false;
            this.picReWrite.Visible = false;
            // 
            // btnReadCardInfo
            // 
            this.btnReadCardInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadCardInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnReadCardInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReadCardInfo.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.btnReadCardInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnReadCardInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnReadCardInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnReadCardInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnReadCardInfo.Image")));
            this.btnReadCardInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReadCardInfo.Location = new System.Drawing.Point(718, 14);
            this.btnReadCardInfo.Name = "btnReadCardInfo";
            this.btnReadCardInfo.Size = new System.Drawing.Size(103, 35);
            this.btnReadCardInfo.TabIndex = 0;
            this.btnReadCardInfo.Text = "查询门禁卡";
            this.btnReadCardInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadCardInfo.UseVisualStyleBackColor = false;
            this.btnReadCardInfo.MouseLeave += new System.EventHandler(this.btnReadCardInfo_MouseLeave);
            this.btnReadCardInfo.Click += new System.EventHandler(this.btnReadCardInfo_Click);
            this.btnReadCardInfo.MouseEnter += new System.EventHandler(this.btnReadCardInfo_MouseEnter);
            // 
            // picSpace
            // 
            this.picSpace.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picSpace.Image = ((System.Drawing.Image)(resources.GetObject("picSpace.Image")));
            this.picSpace.Location = new System.Drawing.Point(153, 6);
            this.picSpace.Name = "picSpace";
            this.picSpace.Size = new System.Drawing.Size(16, 16);
            this.picSpace.TabIndex = 75;
            this.picSpace.TabStop = false;
            this.picSpace.Visible = false;
            // 
            // picServiceCard
            // 
            this.picServiceCard.AccessibleDescription = "用于测试某门禁机编号是否正确的卡片，只有指定编号的门禁机才能读卡成功！";
            this.picServiceCard.AccessibleName = "发行门禁维护卡";
            this.picServiceCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picServiceCard.BackColor = System.Drawing.Color.Transparent;
            this.picServiceCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picServiceCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picServiceCard.Image = ((System.Drawing.Image)(resources.GetObject("picServiceCard.Image")));
            this.picServiceCard.Location = new System.Drawing.Point(987, 3);
            this.picServiceCard.Name = "picServiceCard";
            this.picServiceCard.Size = new System.Drawing.Size(65, 56);
            this.picServiceCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picServiceCard.TabIndex = 13;
            this.picServiceCard.TabStop = false;
            this.picServiceCard.MouseLeave += new System.EventHandler(this.picMouseLeave);
            this.picServiceCard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMouseMove);
            this.picServiceCard.Click += new System.EventHandler(this.picServiceCard_Click);
            // 
            // picSystemCard
            // 
            this.picSystemCard.AccessibleDescription = "将用户卡写为系统卡，用于门禁机编号的修改，并验证修改结果是否成功。";
            this.picSystemCard.AccessibleName = "发行门禁系统卡";
            this.picSystemCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSystemCard.BackColor = System.Drawing.Color.Transparent;
            this.picSystemCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSystemCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSystemCard.Image = ((System.Drawing.Image)(resources.GetObject("picSystemCard.Image")));
            this.picSystemCard.Location = new System.Drawing.Point(916, 3);
            this.picSystemCard.Name = "picSystemCard";
            this.picSystemCard.Size = new System.Drawing.Size(65, 56);
            this.picSystemCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSystemCard.TabIndex = 12;
            this.picSystemCard.TabStop = false;
            this.picSystemCard.MouseLeave += new System.EventHandler(this.picMouseLeave);
            this.picSystemCard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMouseMove);
            this.picSystemCard.Click += new System.EventHandler(this.picSystemCard_Click);
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.BackColor = System.Drawing.Color.Transparent;
            this.lblWait.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWait.ForeColor = System.Drawing.Color.Red;
            this.lblWait.Location = new System.Drawing.Point(510, 45);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(202, 14);
            this.lblWait.TabIndex = 10;
            this.lblWait.Text = "通讯正在进行中，请稍候……";
            this.lblWait.Visible = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Location = new System.Drawing.Point(9, 33);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(773, 26);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "创造更先进的应用";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(9, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(109, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "专业、专注、专心";
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "16.png");
            this.imageList3.Images.SetKeyName(1, "Listen38.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "play.gif");
            this.imageList1.Images.SetKeyName(1, "pause.gif");
            this.imageList1.Images.SetKeyName(2, "全屏.PNG");
            this.imageList1.Images.SetKeyName(3, "半屏.PNG");
            this.imageList1.Images.SetKeyName(4, "play.gif");
            this.imageList1.Images.SetKeyName(5, "parse.gif");
            this.imageList1.Images.SetKeyName(6, "Door.gif");
            this.imageList1.Images.SetKeyName(7, "deleteEmployee");
            // 
            // lblGetInfo
            // 
            this.lblGetInfo.BackColor = System.Drawing.Color.Red;
            this.lblGetInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGetInfo.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.lblGetInfo.ForeColor = System.Drawing.Color.White;
            this.lblGetInfo.Location = new System.Drawing.Point(153, 273);
            this.lblGetInfo.Name = "lblGetInfo";
            this.lblGetInfo.Size = new System.Drawing.Size(325, 41);
            this.lblGetInfo.TabIndex = 25;
            this.lblGetInfo.Text = "> 正在读取住户信息，请稍候……";
            this.lblGetInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGetInfo.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuStrip1.BackgroundImage")));
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmExit,
            this.tmReload,
            this.tmAbout,
            this.frmPwdModify,
            this.tmToDevice,
            this.tmReport,
            this.tmCurrentOperator,
            this.tmHome});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menuStrip1.Size = new System.Drawing.Size(1063, 25);
            this.menuStrip1.TabIndex = 26;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tmExit
            // 
            this.tmExit.Image = ((System.Drawing.Image)(resources.GetObject("tmExit.Image")));
            this.tmExit.Name = "tmExit";
            this.tmExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmExit.Size = new System.Drawing.Size(84, 21);
            this.tmExit.Text = "退出管理";
            this.tmExit.Visible = false;
            this.tmExit.Click += new System.EventHandler(this.tmExit_Click);
            // 
            // tmReload
            // 
            this.tmReload.Name = "tmReload";
            this.tmReload.Size = new System.Drawing.Size(68, 21);
            this.tmReload.Text = "重新登录";
            this.tmReload.Visible = false;
            this.tmReload.Click += new System.EventHandler(this.tmReload_Click);
            // 
            // tmAbout
            // 
            this.tmAbout.Name = "tmAbout";
            this.tmAbout.Size = new System.Drawing.Size(44, 21);
            this.tmAbout.Text = "关于";
            this.tmAbout.Click += new System.EventHandler(this.tmAbout_Click);
            // 
            // frmPwdModify
            // 
            this.frmPwdModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.frmPwdModify.Name = "frmPwdModify";
            this.frmPwdModify.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frmPwdModify.Size = new System.Drawing.Size(68, 21);
            this.frmPwdModify.Text = "修改密码";
            this.frmPwdModify.Click += new System.EventHandler(this.frmPwdModify_Click);
            // 
            // tmToDevice
            // 
            this.tmToDevice.Image = ((System.Drawing.Image)(resources.GetObject("tmToDevice.Image")));
            this.tmToDevice.Name = "tmToDevice";
            this.tmToDevice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tmToDevice.Size = new System.Drawing.Size(120, 21);
            this.tmToDevice.Text = "直接发送黑名单";
            this.tmToDevice.Click += new System.EventHandler(this.tmToDevice_Click);
            // 
            // tmReport
            // 
            this.tmReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmReportDevice,
            this.tmReportEmployee});
            this.tmReport.Image = ((System.Drawing.Image)(resources.GetObject("tmReport.Image")));
            this.tmReport.Name = "tmReport";
            this.tmReport.Size = new System.Drawing.Size(84, 21);
            this.tmReport.Text = "系统报表";
            this.tmReport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // tmReportDevice
            // 
            this.tmReportDevice.Image = ((System.Drawing.Image)(resources.GetObject("tmReportDevice.Image")));
            this.tmReportDevice.Name = "tmReportDevice";
            this.tmReportDevice.Size = new System.Drawing.Size(160, 22);
            this.tmReportDevice.Text = "门禁设备一览表";
            this.tmReportDevice.Click += new System.EventHandler(this.tmReportDevice_Click);
            // 
            // tmReportEmployee
            // 
            this.tmReportEmployee.Image = ((System.Drawing.Image)(resources.GetObject("tmReportEmployee.Image")));
            this.tmReportEmployee.Name = "tmReportEmployee";
            this.tmReportEmployee.Size = new System.Drawing.Size(160, 22);
            this.tmReportEmployee.Text = "住户信息一览表";
            this.tmReportEmployee.Click += new System.EventHandler(this.tmReportEmployee_Click);
            // 
            // tmCurrentOperator
            // 
            this.tmCurrentOperator.Enabled = false;
            this.tmCurrentOperator.Name = "tmCurrentOperator";
            this.tmCurrentOperator.Size = new System.Drawing.Size(80, 21);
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
            this.tmHome.Size = new System.Drawing.Size(28, 21);
            this.tmHome.DoubleClick += new System.EventHandler(this.tmHome_DoubleClick);
            this.tmHome.Click += new System.EventHandler(this.tmHome_Click);
            // 
            // frmMain6730
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1063, 720);
            this.Controls.Add(this.lblGetInfo);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain6730";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMain6730";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.frmMain6730_Closed);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.plTerminalControl.ResumeLayout(false);
            this.plTerminalControl.PerformLayout();
            this.plTerminal.ResumeLayout(false);
            this.plTerminal.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUnLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlackCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDispose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServiceCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSystemCard)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel plTerminalControl;
        private System.Windows.Forms.Button btnEmployeeNew;
        private System.Windows.Forms.Label lblGetInfo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tmExit;
        private System.Windows.Forms.ToolStripMenuItem frmPwdModify;
        private System.Windows.Forms.ToolStripMenuItem tmHome;
        private System.Windows.Forms.ToolStripMenuItem tmCurrentOperator;
        private System.Windows.Forms.ToolStripMenuItem tmAbout;
        private System.Windows.Forms.ToolStripStatusLabel tsReceived;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.Button btnCellNew;
        private System.Windows.Forms.PictureBox picServiceCard;
        private System.Windows.Forms.PictureBox picSystemCard;
        private System.Windows.Forms.Panel plTerminal;
        private System.Windows.Forms.Label lblDepartmentID;
        private System.Windows.Forms.TextBox txtDepartmentName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.CheckBox chkSelectData;
        private System.Windows.Forms.LinkLabel llSaveName;
        private System.Windows.Forms.CheckBox chkNeedCastle;
        private System.Windows.Forms.PictureBox picReWrite;
        private System.Windows.Forms.PictureBox picSpace;
        private System.Windows.Forms.Button btnReadCardInfo;
        private System.Windows.Forms.PictureBox picDispose;
        private System.Windows.Forms.Button btnCellDelete;
        private System.Windows.Forms.Button btnEmployeeDelete;
        private System.Windows.Forms.ToolStripMenuItem tmReport;
        private System.Windows.Forms.ToolStripMenuItem tmReportDevice;
        private System.Windows.Forms.ToolStripMenuItem tmReportEmployee;
        private System.Windows.Forms.Button btnReportEmployee;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem tmReload;
        private System.Windows.Forms.PictureBox picLock;
        private System.Windows.Forms.PictureBox picBlackCard;
        private System.Windows.Forms.PictureBox picUnLock;
        private System.Windows.Forms.ToolStripMenuItem tmToDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewLinkColumn colToCard;
        private System.Windows.Forms.DataGridViewLinkColumn colToCard2;
        private System.Windows.Forms.DataGridViewImageColumn colEdit;
        private System.Windows.Forms.DataGridViewImageColumn colReWrite;
        private System.Windows.Forms.DataGridViewImageColumn colDispose;
        private System.Windows.Forms.DataGridViewImageColumn colLock;
        private System.Windows.Forms.DataGridViewImageColumn colUnLock;
    }
}
