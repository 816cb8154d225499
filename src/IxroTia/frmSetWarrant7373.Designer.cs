namespace IxroTia
{
    partial class frmSetWarrant7373
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetWarrant7373));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("示例大厦A座", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("示例大厦B座", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("示例设备有限公司1", "Terminal");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("示例设备有限公司10", "Terminal");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("示例设备有限公司2", "Terminal");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("示例设备有限公司9", "Terminal");
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("贵宾卡类");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("贵宾用户");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("贵宾", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("黑名单");
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Warrant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.权限 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DeleteWarrant = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbOK = new System.Windows.Forms.RadioButton();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.btnSelectR = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lvTerminal = new System.Windows.Forms.ListView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tvData = new System.Windows.Forms.TreeView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tsProcess = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsProcess});
            this.statusStrip1.Location = new System.Drawing.Point(0, 549);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(994, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsInfo.ForeColor = System.Drawing.Color.Red;
            this.tsInfo.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(341, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "EmployeeGroup");
            this.imageList1.Images.SetKeyName(1, "VIP");
            this.imageList1.Images.SetKeyName(2, "EmployeeGroupBlack");
            this.imageList1.Images.SetKeyName(3, "EmployeeBlack");
            this.imageList1.Images.SetKeyName(4, "Employee");
            this.imageList1.Images.SetKeyName(5, "VipGroup");
            this.imageList1.Images.SetKeyName(6, "Group");
            this.imageList1.Images.SetKeyName(7, "49476.gif");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgData);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lvTerminal);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tvData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(994, 549);
            this.panel1.TabIndex = 96;
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 21;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.EmployeeID,
            this.EmployeeName,
            this.CardID,
            this.TerminalName,
            this.TimeNum,
            this.Warrant,
            this.权限,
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
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(284, 333);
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
            this.dgData.Size = new System.Drawing.Size(705, 211);
            this.dgData.TabIndex = 100;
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
            // panel3
            // 
            this.panel3.Controls.Add(this.rbOK);
            this.panel3.Controls.Add(this.rbNo);
            this.panel3.Controls.Add(this.btnSelectR);
            this.panel3.Controls.Add(this.btnSelectAll);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(284, 305);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(705, 28);
            this.panel3.TabIndex = 99;
            // 
            // rbOK
            // 
            this.rbOK.AutoSize = true;
            this.rbOK.Checked = true;
            this.rbOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbOK.ForeColor = System.Drawing.Color.Green;
            this.rbOK.Location = new System.Drawing.Point(476, 0);
            this.rbOK.Name = "rbOK";
            this.rbOK.Size = new System.Drawing.Size(74, 28);
            this.rbOK.TabIndex = 20;
            this.rbOK.TabStop = true;
            this.rbOK.Text = "自由通行";
            this.rbOK.UseVisualStyleBackColor = true;
            // 
            // rbNo
            // 
            this.rbNo.AutoSize = true;
            this.rbNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbNo.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNo.ForeColor = System.Drawing.Color.Red;
            this.rbNo.Location = new System.Drawing.Point(550, 0);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(74, 28);
            this.rbNo.TabIndex = 19;
            this.rbNo.Text = "禁止通行";
            this.rbNo.UseVisualStyleBackColor = true;
            // 
            // btnSelectR
            // 
            this.btnSelectR.BackColor = System.Drawing.Color.White;
            this.btnSelectR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectR.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSelectR.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSelectR.FlatAppearance.BorderSize = 0;
            this.btnSelectR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectR.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSelectR.Location = new System.Drawing.Point(50, 0);
            this.btnSelectR.Name = "btnSelectR";
            this.btnSelectR.Size = new System.Drawing.Size(50, 28);
            this.btnSelectR.TabIndex = 18;
            this.btnSelectR.Text = "反选";
            this.btnSelectR.UseVisualStyleBackColor = false;
            this.btnSelectR.Click += new System.EventHandler(this.btnSelectR_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Location = new System.Drawing.Point(0, 0);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(50, 28);
            this.btnSelectAll.TabIndex = 17;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(624, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(81, 28);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "保存权限";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvTerminal
            // 
            this.lvTerminal.BackColor = System.Drawing.Color.White;
            this.lvTerminal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvTerminal.CheckBoxes = true;
            this.lvTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvTerminal.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvTerminal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTerminal.ForeColor = System.Drawing.Color.Gray;
            listViewGroup1.Header = "示例大厦A座";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "示例大厦B座";
            listViewGroup2.Name = "listViewGroup2";
            this.lvTerminal.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            listViewItem1.Group = listViewGroup1;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.Group = listViewGroup1;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            this.lvTerminal.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.lvTerminal.LargeImageList = this.imageList2;
            this.lvTerminal.Location = new System.Drawing.Point(284, 5);
            this.lvTerminal.Name = "lvTerminal";
            this.lvTerminal.Size = new System.Drawing.Size(705, 300);
            this.lvTerminal.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvTerminal.TabIndex = 97;
            this.lvTerminal.UseCompatibleStateImageBehavior = false;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "XCRE.ico");
            this.imageList2.Images.SetKeyName(1, "iconfont-shebeiguanli.png");
            this.imageList2.Images.SetKeyName(2, "Terminal");
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(279, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 539);
            this.panel2.TabIndex = 98;
            // 
            // tvData
            // 
            this.tvData.AllowDrop = true;
            this.tvData.BackColor = System.Drawing.Color.White;
            this.tvData.CheckBoxes = true;
            this.tvData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvData.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvData.Font = new System.Drawing.Font("宋体", 9F);
            this.tvData.FullRowSelect = true;
            this.tvData.ImageIndex = 0;
            this.tvData.ImageList = this.imageList1;
            this.tvData.Indent = 21;
            this.tvData.ItemHeight = 25;
            this.tvData.LabelEdit = true;
            this.tvData.Location = new System.Drawing.Point(5, 5);
            this.tvData.Name = "tvData";
            treeNode1.ImageKey = "VipGroup";
            treeNode1.Name = "X003";
            treeNode1.SelectedImageKey = "VipGroup";
            treeNode1.Text = "贵宾卡类";
            treeNode2.ImageKey = "EmployeeGroup";
            treeNode2.Name = "X004";
            treeNode2.SelectedImageKey = "EmployeeGroup";
            treeNode2.Text = "贵宾用户";
            treeNode3.ForeColor = System.Drawing.Color.Black;
            treeNode3.ImageKey = "Group";
            treeNode3.Name = "X001";
            treeNode3.NodeFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode3.SelectedImageKey = "Group";
            treeNode3.Text = "贵宾";
            treeNode4.ImageKey = "Group";
            treeNode4.Name = "X002";
            treeNode4.SelectedImageKey = "Group";
            treeNode4.Text = "黑名单";
            this.tvData.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            this.tvData.SelectedImageIndex = 0;
            this.tvData.Size = new System.Drawing.Size(274, 539);
            this.tvData.TabIndex = 96;
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tsProcess
            // 
            this.tsProcess.Name = "tsProcess";
            this.tsProcess.Size = new System.Drawing.Size(600, 16);
            // 
            // frmSetWarrant7373
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 571);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetWarrant7373";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限设置";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView lvTerminal;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Warrant;
        private System.Windows.Forms.DataGridViewTextBoxColumn 权限;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dFlag;
        private System.Windows.Forms.DataGridViewImageColumn DeleteWarrant;
        private System.Windows.Forms.Button btnSelectR;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.RadioButton rbOK;
        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ToolStripProgressBar tsProcess;
    }
}
