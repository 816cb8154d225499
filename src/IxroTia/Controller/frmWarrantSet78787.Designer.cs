namespace IxroTia.Controller
{
    partial class frmWarrantSet78787
    {
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.ListView lvDoor;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator mnuSp;
        private System.Windows.Forms.ToolStripMenuItem mnuPerDepartment;
        private System.Windows.Forms.ToolStripMenuItem mnuPerGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuGroup;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripMenuItem mnuReName;
        private System.Windows.Forms.ContextMenuStrip cmWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuQuery;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnInstep;
        private System.Windows.Forms.TextBox txtSearchInfo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.ToolStripProgressBar tsProcess;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip cmDoor;
        private System.Windows.Forms.ToolStripMenuItem menuQueryDoorWarrant;
        private System.Windows.Forms.TreeView tvGroupDoor;
        private System.Windows.Forms.ContextMenuStrip cmDoorGroup;
        private System.Windows.Forms.ToolStripMenuItem tsDeleteGroup;
        private System.Windows.Forms.ToolStripMenuItem tsNewGroup;
        private System.Windows.Forms.ToolStripMenuItem tsEditGroup;
        private System.Windows.Forms.Button btnSaveWarrant;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWarrantSet78787));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lvDoor = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Warrant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.权限 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstCard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DeleteWarrant = new System.Windows.Forms.DataGridViewImageColumn();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSp = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPerDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPerGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReName = new System.Windows.Forms.ToolStripMenuItem();
            this.cmWarrant = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnInstep = new System.Windows.Forms.Button();
            this.txtSearchInfo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProcess = new System.Windows.Forms.ToolStripProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmDoor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuQueryDoorWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.tvGroupDoor = new System.Windows.Forms.TreeView();
            this.cmDoorGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveWarrant = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnSelectReverse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmMenu.SuspendLayout();
            this.cmWarrant.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmDoor.SuspendLayout();
            this.cmDoorGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvData
            // 
            this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.CheckBoxes = true;
            this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 0;
            this.tvData.ImageList = this.imageList2;
            this.tvData.ItemHeight = 18;
            this.tvData.Location = new System.Drawing.Point(12, 39);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 0;
            this.tvData.Size = new System.Drawing.Size(212, 539);
            this.tvData.TabIndex = 6;
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvData_AfterLabelEdit);
            this.tvData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvData_MouseDown);
            this.tvData.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseClick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Group.gif");
            this.imageList2.Images.SetKeyName(1, "Employee.gif");
            // 
            // lvDoor
            // 
            this.lvDoor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDoor.BackColor = System.Drawing.SystemColors.Control;
            this.lvDoor.CheckBoxes = true;
            this.lvDoor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvDoor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvDoor.HideSelection = false;
            this.lvDoor.LargeImageList = this.imageList1;
            this.lvDoor.Location = new System.Drawing.Point(439, 12);
            this.lvDoor.Name = "lvDoor";
            this.lvDoor.Size = new System.Drawing.Size(598, 318);
            this.lvDoor.TabIndex = 7;
            this.lvDoor.UseCompatibleStateImageBehavior = false;
            this.lvDoor.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDoor_ItemChecked);
            this.lvDoor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvDoor_MouseUp);
            this.lvDoor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvDoor_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Door.gif");
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 18;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.EmployeeID,
            this.EmployeeName,
            this.CardID,
            this.TerminalName,
            this.DoorName,
            this.TimeNum,
            this.Warrant,
            this.权限,
            this.FirstCard,
            this.dFlag,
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
            this.dgData.Location = new System.Drawing.Point(230, 364);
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
            this.dgData.Size = new System.Drawing.Size(807, 214);
            this.dgData.TabIndex = 11;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
            this.dgData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // EmployeeID
            // 
            this.EmployeeID.DataPropertyName = "EmployeeID";
            this.EmployeeID.HeaderText = "编号";
            this.EmployeeID.Name = "EmployeeID";
            this.EmployeeID.ReadOnly = true;
            this.EmployeeID.Width = 75;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 60;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 75;
            // 
            // TerminalName
            // 
            this.TerminalName.DataPropertyName = "TerminalName";
            this.TerminalName.HeaderText = "控制器名称";
            this.TerminalName.Name = "TerminalName";
            this.TerminalName.ReadOnly = true;
            // 
            // DoorName
            // 
            this.DoorName.DataPropertyName = "DoorName";
            this.DoorName.HeaderText = "门名称";
            this.DoorName.Name = "DoorName";
            this.DoorName.ReadOnly = true;
            // 
            // TimeNum
            // 
            this.TimeNum.DataPropertyName = "TimeNum";
            this.TimeNum.HeaderText = "时段";
            this.TimeNum.Name = "TimeNum";
            this.TimeNum.ReadOnly = true;
            this.TimeNum.Visible = false;
            this.TimeNum.Width = 50;
            // 
            // Warrant
            // 
            this.Warrant.DataPropertyName = "Warrant";
            this.Warrant.HeaderText = "权限";
            this.Warrant.Name = "Warrant";
            this.Warrant.ReadOnly = true;
            this.Warrant.Visible = false;
            this.Warrant.Width = 60;
            // 
            // 权限
            // 
            this.权限.HeaderText = "权限";
            this.权限.Name = "权限";
            this.权限.ReadOnly = true;
            // 
            // FirstCard
            // 
            this.FirstCard.DataPropertyName = "FirstCard";
            this.FirstCard.HeaderText = "首卡";
            this.FirstCard.Name = "FirstCard";
            this.FirstCard.ReadOnly = true;
            this.FirstCard.Width = 50;
            // 
            // dFlag
            // 
            this.dFlag.DataPropertyName = "dFlag";
            this.dFlag.HeaderText = "已同步";
            this.dFlag.Name = "dFlag";
            this.dFlag.ReadOnly = true;
            this.dFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dFlag.Width = 50;
            // 
            // DeleteWarrant
            // 
            this.DeleteWarrant.HeaderText = "撤消";
            this.DeleteWarrant.Image = ((System.Drawing.Image)(resources.GetObject("DeleteWarrant.Image")));
            this.DeleteWarrant.Name = "DeleteWarrant";
            this.DeleteWarrant.ReadOnly = true;
            this.DeleteWarrant.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeleteWarrant.Width = 35;
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuery,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete,
            this.mnuSp,
            this.mnuPerDepartment,
            this.mnuPerGroup,
            this.toolStripSeparator2,
            this.mnuGroup,
            this.mnuReName});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(131, 192);
            // 
            // mnuQuery
            // 
            this.mnuQuery.Name = "mnuQuery";
            this.mnuQuery.Size = new System.Drawing.Size(130, 22);
            this.mnuQuery.Text = "查询权限";
            this.mnuQuery.Click += new System.EventHandler(this.mnuQuery_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(130, 22);
            this.mnuCopy.Text = "拷贝权限";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Enabled = false;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(130, 22);
            this.mnuPaste.Text = "粘贴权限";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(130, 22);
            this.mnuDelete.Text = "清除权限";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuSp
            // 
            this.mnuSp.Name = "mnuSp";
            this.mnuSp.Size = new System.Drawing.Size(127, 6);
            // 
            // mnuPerDepartment
            // 
            this.mnuPerDepartment.BackColor = System.Drawing.SystemColors.Control;
            this.mnuPerDepartment.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mnuPerDepartment.Name = "mnuPerDepartment";
            this.mnuPerDepartment.Size = new System.Drawing.Size(130, 22);
            this.mnuPerDepartment.Text = "按部门列表";
            this.mnuPerDepartment.Click += new System.EventHandler(this.mnuPerDepartment_Click);
            // 
            // mnuPerGroup
            // 
            this.mnuPerGroup.Name = "mnuPerGroup";
            this.mnuPerGroup.Size = new System.Drawing.Size(130, 22);
            this.mnuPerGroup.Text = "按分组列表";
            this.mnuPerGroup.Click += new System.EventHandler(this.mnuPerGroup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(127, 6);
            // 
            // mnuGroup
            // 
            this.mnuGroup.Name = "mnuGroup";
            this.mnuGroup.Size = new System.Drawing.Size(130, 22);
            this.mnuGroup.Text = "人员分组";
            this.mnuGroup.Click += new System.EventHandler(this.mnuGroup_Click);
            // 
            // mnuReName
            // 
            this.mnuReName.Name = "mnuReName";
            this.mnuReName.Size = new System.Drawing.Size(130, 22);
            this.mnuReName.Text = "重命名";
            this.mnuReName.Visible = false;
            this.mnuReName.Click += new System.EventHandler(this.mnuReName_Click);
            // 
            // cmWarrant
            // 
            this.cmWarrant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteWarrant});
            this.cmWarrant.Name = "cmWarrant";
            this.cmWarrant.Size = new System.Drawing.Size(119, 26);
            // 
            // mnuDeleteWarrant
            // 
            this.mnuDeleteWarrant.Name = "mnuDeleteWarrant";
            this.mnuDeleteWarrant.Size = new System.Drawing.Size(118, 22);
            this.mnuDeleteWarrant.Text = "删除权限";
            this.mnuDeleteWarrant.Click += new System.EventHandler(this.mnuDeleteWarrant_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(895, 336);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(71, 23);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "清空列表";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnInstep
            // 
            this.btnInstep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstep.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstep.ForeColor = System.Drawing.Color.DarkRed;
            this.btnInstep.Location = new System.Drawing.Point(966, 336);
            this.btnInstep.Name = "btnInstep";
            this.btnInstep.Size = new System.Drawing.Size(71, 23);
            this.btnInstep.TabIndex = 15;
            this.btnInstep.Text = "立即同步";
            this.btnInstep.UseVisualStyleBackColor = true;
            this.btnInstep.Click += new System.EventHandler(this.btnInstep_Click);
            // 
            // txtSearchInfo
            // 
            this.txtSearchInfo.Location = new System.Drawing.Point(12, 12);
            this.txtSearchInfo.Name = "txtSearchInfo";
            this.txtSearchInfo.Size = new System.Drawing.Size(131, 21);
            this.txtSearchInfo.TabIndex = 17;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(149, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 18;
            this.btnSearch.Text = "查找人员";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsProcess});
            this.statusStrip1.Location = new System.Drawing.Point(0, 581);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1049, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.AutoSize = false;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(300, 17);
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProcess
            // 
            this.tsProcess.Name = "tsProcess";
            this.tsProcess.Size = new System.Drawing.Size(600, 16);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmDoor
            // 
            this.cmDoor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuQueryDoorWarrant});
            this.cmDoor.Name = "cmMenu";
            this.cmDoor.Size = new System.Drawing.Size(119, 26);
            // 
            // menuQueryDoorWarrant
            // 
            this.menuQueryDoorWarrant.Name = "menuQueryDoorWarrant";
            this.menuQueryDoorWarrant.Size = new System.Drawing.Size(118, 22);
            this.menuQueryDoorWarrant.Text = "查询权限";
            this.menuQueryDoorWarrant.Click += new System.EventHandler(this.menuQueryDoorWarrant_Click);
            // 
            // tvGroupDoor
            // 
            this.tvGroupDoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tvGroupDoor.BackColor = System.Drawing.SystemColors.Control;
            this.tvGroupDoor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvGroupDoor.HideSelection = false;
            this.tvGroupDoor.ImageIndex = 0;
            this.tvGroupDoor.ImageList = this.imageList2;
            this.tvGroupDoor.ItemHeight = 18;
            this.tvGroupDoor.Location = new System.Drawing.Point(230, 12);
            this.tvGroupDoor.Name = "tvGroupDoor";
            this.tvGroupDoor.SelectedImageIndex = 0;
            this.tvGroupDoor.ShowRootLines = false;
            this.tvGroupDoor.Size = new System.Drawing.Size(203, 346);
            this.tvGroupDoor.TabIndex = 21;
            this.tvGroupDoor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvGroupDoor_MouseDown);
            this.tvGroupDoor.Click += new System.EventHandler(this.tvGroupDoor_Click);
            // 
            // cmDoorGroup
            // 
            this.cmDoorGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNewGroup,
            this.tsDeleteGroup,
            this.tsEditGroup});
            this.cmDoorGroup.Name = "cmDoorGroup";
            this.cmDoorGroup.Size = new System.Drawing.Size(107, 70);
            // 
            // tsNewGroup
            // 
            this.tsNewGroup.Name = "tsNewGroup";
            this.tsNewGroup.Size = new System.Drawing.Size(106, 22);
            this.tsNewGroup.Text = "新建组";
            this.tsNewGroup.Click += new System.EventHandler(this.tsNewGroup_Click);
            // 
            // tsDeleteGroup
            // 
            this.tsDeleteGroup.Name = "tsDeleteGroup";
            this.tsDeleteGroup.Size = new System.Drawing.Size(106, 22);
            this.tsDeleteGroup.Text = "删除组";
            this.tsDeleteGroup.Click += new System.EventHandler(this.tsDeleteGroup_Click);
            // 
            // tsEditGroup
            // 
            this.tsEditGroup.Name = "tsEditGroup";
            this.tsEditGroup.Size = new System.Drawing.Size(106, 22);
            this.tsEditGroup.Text = "编辑组";
            this.tsEditGroup.Click += new System.EventHandler(this.tsEditGroup_Click);
            // 
            // btnSaveWarrant
            // 
            this.btnSaveWarrant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveWarrant.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveWarrant.ForeColor = System.Drawing.Color.Green;
            this.btnSaveWarrant.Location = new System.Drawing.Point(439, 336);
            this.btnSaveWarrant.Name = "btnSaveWarrant";
            this.btnSaveWarrant.Size = new System.Drawing.Size(83, 23);
            this.btnSaveWarrant.TabIndex = 22;
            this.btnSaveWarrant.Text = "保存权限";
            this.btnSaveWarrant.UseVisualStyleBackColor = true;
            this.btnSaveWarrant.Click += new System.EventHandler(this.btnSaveWarrant_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(550, 335);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(46, 23);
            this.btnSelectAll.TabIndex = 23;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Location = new System.Drawing.Point(602, 335);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(59, 23);
            this.btnSelectNone.TabIndex = 24;
            this.btnSelectNone.Text = "全不选";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnSelectReverse
            // 
            this.btnSelectReverse.Location = new System.Drawing.Point(667, 335);
            this.btnSelectReverse.Name = "btnSelectReverse";
            this.btnSelectReverse.Size = new System.Drawing.Size(46, 23);
            this.btnSelectReverse.TabIndex = 25;
            this.btnSelectReverse.Text = "反选";
            this.btnSelectReverse.UseVisualStyleBackColor = true;
            this.btnSelectReverse.Click += new System.EventHandler(this.btnSelectReverse_Click);
            // 
            // frmWarrantSet78787
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 603);
            this.Controls.Add(this.btnSelectReverse);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.tvGroupDoor);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearchInfo);
            this.Controls.Add(this.btnInstep);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lvDoor);
            this.Controls.Add(this.btnSaveWarrant);
            this.Controls.Add(this.tvData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarrantSet78787";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限设置.beldenia7";
            this.Load += new System.EventHandler(this.frmWarrantSetNew_Load);
            this.Closed += new System.EventHandler(this.frmWarrantSet78787_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmMenu.ResumeLayout(false);
            this.cmWarrant.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmDoor.ResumeLayout(false);
            this.cmDoorGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private string _TerminalNumList = "";
        /// <summary>
        /// 待设置的控制器列表（为空表示设置全部）,供调用
        /// </summary>
        public string TerminalNumList
        {
            get { return _TerminalNumList; }
            set { _TerminalNumList = value; }
        }
        private string _CopyTag = "";
        private bool enClearWarrant = false;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DoorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Warrant;
        private System.Windows.Forms.DataGridViewTextBoxColumn 权限;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FirstCard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dFlag;
        private System.Windows.Forms.DataGridViewImageColumn DeleteWarrant;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnSelectReverse;
    }
}
