namespace IxroTia.Account
{
    partial class frmAccount
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.ContextMenuStrip cmDepartment;
        private System.Windows.Forms.ToolStripMenuItem mnuNewDepartment;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteDepartment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuNewAccount;
        private System.Windows.Forms.ContextMenuStrip cmEmployee;
        private System.Windows.Forms.ToolStripTextBox txtInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuConvertDepartment;
        private System.Windows.Forms.ToolStripMenuItem mnuAccountManager;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeCard;
        private System.Windows.Forms.ToolStripMenuItem mnuLoss;
        private System.Windows.Forms.ToolStripMenuItem mnuDissmiss;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuRevoke;
        private System.Windows.Forms.ToolStripMenuItem mnuDisCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem mnuReName;
        private System.Windows.Forms.ToolStripMenuItem mnuEditEmployee;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteEmployee;
        private System.Windows.Forms.Button btnNewDepartment;
        private System.Windows.Forms.Button btnNewEmployee;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tsProcess;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.MenuStrip msAssistant;
        private System.Windows.Forms.ToolStripMenuItem 辅助功能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tmQueryEx;
        private System.Windows.Forms.ToolStripMenuItem tmQuery;
        private System.Windows.Forms.ToolStripMenuItem tmImportEmployee;
        private System.Windows.Forms.ToolStripMenuItem tmExportEmployee;
        private System.Windows.Forms.ToolStripMenuItem tmBatchRefreshPhoto;
        private System.Windows.Forms.ToolStripMenuItem tsmBlack;
        private System.Windows.Forms.ToolStripMenuItem tsmSuper;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmFinger;
        private System.Windows.Forms.ProgressBar sPb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Account;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn 性别;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn xCardType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardType;
        private System.Windows.Forms.DataGridViewTextBoxColumn 身份证;
        private System.Windows.Forms.DataGridViewTextBoxColumn 开门密码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 开门密码Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActiveDate;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccount));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvData = new System.Windows.Forms.TreeView();
            this.cmDepartment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReName = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgData = new System.Windows.Forms.DataGridView();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.cmEmployee = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txtInfo = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountManager = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisCard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChangeCard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoss = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDissmiss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSuper = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRevoke = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConvertDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmFinger = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNewDepartment = new System.Windows.Forms.Button();
            this.btnNewEmployee = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsProcess = new System.Windows.Forms.ToolStripProgressBar();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.msAssistant = new System.Windows.Forms.MenuStrip();
            this.辅助功能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmQueryEx = new System.Windows.Forms.ToolStripMenuItem();
            this.tmQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tmImportEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.tmExportEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.tmBatchRefreshPhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.sPb = new System.Windows.Forms.ProgressBar();
            this.Snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.身份证 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.开门密码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.开门密码Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActiveDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmDepartment.SuspendLayout();
            this.cmEmployee.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.msAssistant.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvData
            // 
            this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 0;
            this.tvData.ImageList = this.imageList1;
            this.tvData.ItemHeight = 18;
            this.tvData.LabelEdit = true;
            this.tvData.Location = new System.Drawing.Point(12, 34);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 0;
            this.tvData.Size = new System.Drawing.Size(242, 537);
            this.tvData.TabIndex = 6;
            this.tvData.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvData_AfterLabelEdit);
            this.tvData.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseClick);
            this.tvData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvData_MouseDown);
            // 
            // cmDepartment
            // 
            this.cmDepartment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewDepartment,
            this.mnuDeleteDepartment,
            this.toolStripSeparator1,
            this.mnuNewAccount,
            this.mnuReName});
            this.cmDepartment.Name = "contextMenuStrip1";
            this.cmDepartment.Size = new System.Drawing.Size(137, 98);
            // 
            // mnuNewDepartment
            // 
            this.mnuNewDepartment.Name = "mnuNewDepartment";
            this.mnuNewDepartment.Size = new System.Drawing.Size(136, 22);
            this.mnuNewDepartment.Text = "新增子部门";
            this.mnuNewDepartment.Click += new System.EventHandler(this.mnuNewDepartment_Click);
            // 
            // mnuDeleteDepartment
            // 
            this.mnuDeleteDepartment.Name = "mnuDeleteDepartment";
            this.mnuDeleteDepartment.Size = new System.Drawing.Size(136, 22);
            this.mnuDeleteDepartment.Text = "删除部门";
            this.mnuDeleteDepartment.Click += new System.EventHandler(this.mnuDeleteDepartment_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuNewAccount
            // 
            this.mnuNewAccount.Name = "mnuNewAccount";
            this.mnuNewAccount.Size = new System.Drawing.Size(136, 22);
            this.mnuNewAccount.Text = "新增人员";
            this.mnuNewAccount.Click += new System.EventHandler(this.mnuNewAccount_Click);
            // 
            // mnuReName
            // 
            this.mnuReName.Name = "mnuReName";
            this.mnuReName.Size = new System.Drawing.Size(136, 22);
            this.mnuReName.Text = "重命名";
            this.mnuReName.Click += new System.EventHandler(this.mnuReName_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Group.gif");
            this.imageList1.Images.SetKeyName(1, "Department.gif");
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
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Snr,
            this.Account,
            this.EmployeeID,
            this.EmployeeName,
            this.性别,
            this.CardID,
            this.xCardType,
            this.colCardType,
            this.身份证,
            this.开门密码,
            this.开门密码Data,
            this.colMobile,
            this.Status,
            this.DepartmentID,
            this.Remark,
            this.colActiveDate});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(260, 34);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgData.RowHeadersWidth = 21;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgData.RowTemplate.Height = 21;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(708, 537);
            this.dgData.TabIndex = 7;
            this.dgData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellContentClick);
            this.dgData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbAll.Location = new System.Drawing.Point(283, 12);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(98, 21);
            this.rbAll.TabIndex = 9;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "显示全部人员";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNone.Location = new System.Drawing.Point(384, 12);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(122, 21);
            this.rbNone.TabIndex = 10;
            this.rbNone.Text = "仅显示未发卡人员";
            this.rbNone.UseVisualStyleBackColor = true;
            this.rbNone.CheckedChanged += new System.EventHandler(this.rbNone_CheckedChanged);
            // 
            // cmEmployee
            // 
            this.cmEmployee.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtInfo,
            this.toolStripSeparator6,
            this.mnuEditEmployee,
            this.mnuDeleteEmployee,
            this.mnuAccountManager,
            this.mnuConvertDepartment,
            this.toolStripMenuItem1,
            this.tsmFinger});
            this.cmEmployee.Name = "cmEmployee";
            this.cmEmployee.Size = new System.Drawing.Size(161, 151);
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.SystemColors.Window;
            this.txtInfo.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(100, 23);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuEditEmployee
            // 
            this.mnuEditEmployee.Name = "mnuEditEmployee";
            this.mnuEditEmployee.Size = new System.Drawing.Size(160, 22);
            this.mnuEditEmployee.Text = "编辑";
            this.mnuEditEmployee.Click += new System.EventHandler(this.mnuEditEmployee_Click);
            // 
            // mnuDeleteEmployee
            // 
            this.mnuDeleteEmployee.BackColor = System.Drawing.Color.White;
            this.mnuDeleteEmployee.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.mnuDeleteEmployee.ForeColor = System.Drawing.Color.Red;
            this.mnuDeleteEmployee.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteEmployee.Image")));
            this.mnuDeleteEmployee.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuDeleteEmployee.Name = "mnuDeleteEmployee";
            this.mnuDeleteEmployee.Size = new System.Drawing.Size(160, 22);
            this.mnuDeleteEmployee.Text = "删除";
            this.mnuDeleteEmployee.Click += new System.EventHandler(this.mnuDeleteEmployee_Click);
            // 
            // mnuAccountManager
            // 
            this.mnuAccountManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDisCard,
            this.toolStripSeparator2,
            this.mnuChangeCard,
            this.mnuLoss,
            this.mnuDissmiss,
            this.toolStripSeparator7,
            this.tsmBlack,
            this.tsmSuper,
            this.mnuRevoke});
            this.mnuAccountManager.Name = "mnuAccountManager";
            this.mnuAccountManager.Size = new System.Drawing.Size(160, 22);
            this.mnuAccountManager.Text = "帐户管理";
            // 
            // mnuDisCard
            // 
            this.mnuDisCard.Name = "mnuDisCard";
            this.mnuDisCard.Size = new System.Drawing.Size(136, 22);
            this.mnuDisCard.Text = "发卡";
            this.mnuDisCard.Click += new System.EventHandler(this.mnuChangeCard_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuChangeCard
            // 
            this.mnuChangeCard.Name = "mnuChangeCard";
            this.mnuChangeCard.Size = new System.Drawing.Size(136, 22);
            this.mnuChangeCard.Text = "换卡";
            this.mnuChangeCard.Click += new System.EventHandler(this.mnuChangeCard_Click);
            // 
            // mnuLoss
            // 
            this.mnuLoss.Name = "mnuLoss";
            this.mnuLoss.Size = new System.Drawing.Size(136, 22);
            this.mnuLoss.Text = "挂失";
            this.mnuLoss.Click += new System.EventHandler(this.mnuLoss_Click);
            // 
            // mnuDissmiss
            // 
            this.mnuDissmiss.Name = "mnuDissmiss";
            this.mnuDissmiss.Size = new System.Drawing.Size(136, 22);
            this.mnuDissmiss.Text = "解挂";
            this.mnuDissmiss.Click += new System.EventHandler(this.mnuDissmiss_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmBlack
            // 
            this.tsmBlack.BackColor = System.Drawing.Color.White;
            this.tsmBlack.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmBlack.ForeColor = System.Drawing.Color.Black;
            this.tsmBlack.Image = ((System.Drawing.Image)(resources.GetObject("tsmBlack.Image")));
            this.tsmBlack.Name = "tsmBlack";
            this.tsmBlack.Size = new System.Drawing.Size(136, 22);
            this.tsmBlack.Text = "设为黑名单";
            this.tsmBlack.Click += new System.EventHandler(this.tsmBlack_Click);
            // 
            // tsmSuper
            // 
            this.tsmSuper.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmSuper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.tsmSuper.Image = ((System.Drawing.Image)(resources.GetObject("tsmSuper.Image")));
            this.tsmSuper.Name = "tsmSuper";
            this.tsmSuper.Size = new System.Drawing.Size(136, 22);
            this.tsmSuper.Text = "设为超级卡";
            this.tsmSuper.Click += new System.EventHandler(this.tsmSuper_Click);
            // 
            // mnuRevoke
            // 
            this.mnuRevoke.BackColor = System.Drawing.Color.White;
            this.mnuRevoke.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.mnuRevoke.ForeColor = System.Drawing.Color.Red;
            this.mnuRevoke.Image = ((System.Drawing.Image)(resources.GetObject("mnuRevoke.Image")));
            this.mnuRevoke.Name = "mnuRevoke";
            this.mnuRevoke.Size = new System.Drawing.Size(136, 22);
            this.mnuRevoke.Text = "销户";
            this.mnuRevoke.Click += new System.EventHandler(this.mnuRevoke_Click);
            // 
            // mnuConvertDepartment
            // 
            this.mnuConvertDepartment.Name = "mnuConvertDepartment";
            this.mnuConvertDepartment.Size = new System.Drawing.Size(160, 22);
            this.mnuConvertDepartment.Text = "转换部门";
            this.mnuConvertDepartment.Click += new System.EventHandler(this.mnuChangeDepartment_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // tsmFinger
            // 
            this.tsmFinger.Image = ((System.Drawing.Image)(resources.GetObject("tsmFinger.Image")));
            this.tsmFinger.Name = "tsmFinger";
            this.tsmFinger.Size = new System.Drawing.Size(160, 22);
            this.tsmFinger.Text = "指纹管理";
            this.tsmFinger.Click += new System.EventHandler(this.tsmFinger_Click);
            // 
            // btnNewDepartment
            // 
            this.btnNewDepartment.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewDepartment.Location = new System.Drawing.Point(12, 7);
            this.btnNewDepartment.Name = "btnNewDepartment";
            this.btnNewDepartment.Size = new System.Drawing.Size(102, 25);
            this.btnNewDepartment.TabIndex = 13;
            this.btnNewDepartment.Text = "新增部门机构";
            this.btnNewDepartment.UseVisualStyleBackColor = true;
            this.btnNewDepartment.Click += new System.EventHandler(this.btnNewDepartment_Click);
            // 
            // btnNewEmployee
            // 
            this.btnNewEmployee.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btnNewEmployee.Image")));
            this.btnNewEmployee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewEmployee.Location = new System.Drawing.Point(173, 7);
            this.btnNewEmployee.Name = "btnNewEmployee";
            this.btnNewEmployee.Size = new System.Drawing.Size(81, 25);
            this.btnNewEmployee.TabIndex = 14;
            this.btnNewEmployee.Text = "新增人员";
            this.btnNewEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewEmployee.UseVisualStyleBackColor = true;
            this.btnNewEmployee.Click += new System.EventHandler(this.btnNewEmployee_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProcess});
            this.statusStrip1.Location = new System.Drawing.Point(0, 574);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(980, 22);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsProcess
            // 
            this.tsProcess.Name = "tsProcess";
            this.tsProcess.Size = new System.Drawing.Size(960, 16);
            // 
            // msAssistant
            // 
            this.msAssistant.BackColor = System.Drawing.SystemColors.Control;
            this.msAssistant.Dock = System.Windows.Forms.DockStyle.None;
            this.msAssistant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.辅助功能ToolStripMenuItem});
            this.msAssistant.Location = new System.Drawing.Point(886, 7);
            this.msAssistant.Name = "msAssistant";
            this.msAssistant.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.msAssistant.Size = new System.Drawing.Size(86, 25);
            this.msAssistant.TabIndex = 22;
            this.msAssistant.Text = "menuStrip1";
            // 
            // 辅助功能ToolStripMenuItem
            // 
            this.辅助功能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmQueryEx,
            this.tmQuery,
            this.tmImportEmployee,
            this.tmExportEmployee,
            this.tmBatchRefreshPhoto});
            this.辅助功能ToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.辅助功能ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("辅助功能ToolStripMenuItem.Image")));
            this.辅助功能ToolStripMenuItem.Name = "辅助功能ToolStripMenuItem";
            this.辅助功能ToolStripMenuItem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.辅助功能ToolStripMenuItem.Size = new System.Drawing.Size(84, 21);
            this.辅助功能ToolStripMenuItem.Text = "辅助功能";
            // 
            // tmQueryEx
            // 
            this.tmQueryEx.Image = ((System.Drawing.Image)(resources.GetObject("tmQueryEx.Image")));
            this.tmQueryEx.Name = "tmQueryEx";
            this.tmQueryEx.Size = new System.Drawing.Size(152, 22);
            this.tmQueryEx.Text = "查找人员";
            this.tmQueryEx.Click += new System.EventHandler(this.btnQueryEx_Click);
            // 
            // tmQuery
            // 
            this.tmQuery.Name = "tmQuery";
            this.tmQuery.Size = new System.Drawing.Size(152, 22);
            this.tmQuery.Text = "卡信息查询";
            this.tmQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tmImportEmployee
            // 
            this.tmImportEmployee.Name = "tmImportEmployee";
            this.tmImportEmployee.Size = new System.Drawing.Size(152, 22);
            this.tmImportEmployee.Text = "导入人员信息";
            this.tmImportEmployee.Click += new System.EventHandler(this.btnImportData_Click);
            // 
            // tmExportEmployee
            // 
            this.tmExportEmployee.Image = ((System.Drawing.Image)(resources.GetObject("tmExportEmployee.Image")));
            this.tmExportEmployee.Name = "tmExportEmployee";
            this.tmExportEmployee.Size = new System.Drawing.Size(152, 22);
            this.tmExportEmployee.Text = "导出人员信息";
            this.tmExportEmployee.Click += new System.EventHandler(this.btnExportData_Click);
            // 
            // tmBatchRefreshPhoto
            // 
            this.tmBatchRefreshPhoto.Image = ((System.Drawing.Image)(resources.GetObject("tmBatchRefreshPhoto.Image")));
            this.tmBatchRefreshPhoto.Name = "tmBatchRefreshPhoto";
            this.tmBatchRefreshPhoto.Size = new System.Drawing.Size(152, 22);
            this.tmBatchRefreshPhoto.Text = "批量更新照片";
            this.tmBatchRefreshPhoto.Click += new System.EventHandler(this.btnRefreshPhoto_Click);
            // 
            // sPb
            // 
            this.sPb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sPb.Location = new System.Drawing.Point(0, 549);
            this.sPb.Name = "sPb";
            this.sPb.Size = new System.Drawing.Size(980, 25);
            this.sPb.TabIndex = 23;
            this.sPb.Visible = false;
            // 
            // Snr
            // 
            this.Snr.Frozen = true;
            this.Snr.HeaderText = "序号";
            this.Snr.Name = "Snr";
            this.Snr.ReadOnly = true;
            this.Snr.Width = 57;
            // 
            // Account
            // 
            this.Account.DataPropertyName = "Account";
            this.Account.HeaderText = "Account";
            this.Account.Name = "Account";
            this.Account.ReadOnly = true;
            this.Account.Visible = false;
            this.Account.Width = 79;
            // 
            // EmployeeID
            // 
            this.EmployeeID.DataPropertyName = "EmployeeID";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EmployeeID.DefaultCellStyle = dataGridViewCellStyle5;
            this.EmployeeID.Frozen = true;
            this.EmployeeID.HeaderText = "编号";
            this.EmployeeID.Name = "EmployeeID";
            this.EmployeeID.ReadOnly = true;
            this.EmployeeID.Width = 57;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EmployeeName.DefaultCellStyle = dataGridViewCellStyle6;
            this.EmployeeName.Frozen = true;
            this.EmployeeName.HeaderText = "姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 57;
            // 
            // 性别
            // 
            this.性别.DataPropertyName = "Sex";
            this.性别.HeaderText = "性别";
            this.性别.Name = "性别";
            this.性别.ReadOnly = true;
            this.性别.Width = 57;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 57;
            // 
            // xCardType
            // 
            this.xCardType.DataPropertyName = "xCardType";
            this.xCardType.HeaderText = "卡类型";
            this.xCardType.Name = "xCardType";
            this.xCardType.ReadOnly = true;
            this.xCardType.Visible = false;
            this.xCardType.Width = 69;
            // 
            // colCardType
            // 
            this.colCardType.DataPropertyName = "CardType";
            this.colCardType.HeaderText = "卡类型";
            this.colCardType.Name = "colCardType";
            this.colCardType.ReadOnly = true;
            this.colCardType.Width = 69;
            // 
            // 身份证
            // 
            this.身份证.DataPropertyName = "IdentityID";
            this.身份证.HeaderText = "身份证";
            this.身份证.Name = "身份证";
            this.身份证.ReadOnly = true;
            this.身份证.Width = 69;
            // 
            // 开门密码
            // 
            this.开门密码.HeaderText = "开门密码";
            this.开门密码.Name = "开门密码";
            this.开门密码.ReadOnly = true;
            this.开门密码.Width = 81;
            // 
            // 开门密码Data
            // 
            this.开门密码Data.DataPropertyName = "OpenPwd";
            this.开门密码Data.HeaderText = "开门密码Data";
            this.开门密码Data.Name = "开门密码Data";
            this.开门密码Data.ReadOnly = true;
            this.开门密码Data.Visible = false;
            this.开门密码Data.Width = 108;
            // 
            // colMobile
            // 
            this.colMobile.DataPropertyName = "Mobile";
            this.colMobile.HeaderText = "手机号码";
            this.colMobile.Name = "colMobile";
            this.colMobile.ReadOnly = true;
            this.colMobile.Width = 81;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Visible = false;
            this.Status.Width = 68;
            // 
            // DepartmentID
            // 
            this.DepartmentID.DataPropertyName = "DepartmentID";
            this.DepartmentID.HeaderText = "部门号";
            this.DepartmentID.Name = "DepartmentID";
            this.DepartmentID.ReadOnly = true;
            this.DepartmentID.Width = 69;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 57;
            // 
            // colActiveDate
            // 
            this.colActiveDate.DataPropertyName = "ActiveDate";
            this.colActiveDate.HeaderText = "有效期限";
            this.colActiveDate.Name = "colActiveDate";
            this.colActiveDate.ReadOnly = true;
            this.colActiveDate.Visible = false;
            this.colActiveDate.Width = 81;
            // 
            // frmAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 596);
            this.Controls.Add(this.sPb);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnNewEmployee);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.msAssistant);
            this.Controls.Add(this.btnNewDepartment);
            this.Controls.Add(this.tvData);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.rbNone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.msAssistant;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门禁卡管理";
            this.Load += new System.EventHandler(this.frmAccount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmDepartment.ResumeLayout(false);
            this.cmEmployee.ResumeLayout(false);
            this.cmEmployee.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.msAssistant.ResumeLayout(false);
            this.msAssistant.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
