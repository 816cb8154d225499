namespace IxroTia.Controller
{
    partial class frmDeadline
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeadline));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearchInfo = new System.Windows.Forms.TextBox();
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lvDoor = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteWarrant = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpEndTime3 = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime3 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEndTime2 = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime2 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEndTime1 = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmDoor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuQueryDoorWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.cmWarrant = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteDeadline = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.cmMenu.SuspendLayout();
            this.cmDoor.SuspendLayout();
            this.cmWarrant.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(149, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 21;
            this.btnSearch.Text = "查找人员";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearchInfo
            // 
            this.txtSearchInfo.Location = new System.Drawing.Point(12, 12);
            this.txtSearchInfo.Name = "txtSearchInfo";
            this.txtSearchInfo.Size = new System.Drawing.Size(131, 21);
            this.txtSearchInfo.TabIndex = 20;
            // 
            // tvData
            // 
            this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.CheckBoxes = true;
            this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 0;
            this.tvData.ImageList = this.imageList2;
            this.tvData.ItemHeight = 18;
            this.tvData.Location = new System.Drawing.Point(12, 40);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 0;
            this.tvData.Size = new System.Drawing.Size(212, 473);
            this.tvData.TabIndex = 19;
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvData_MouseDown);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Group.gif");
            this.imageList2.Images.SetKeyName(1, "Employee.gif");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 516);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(922, 22);
            this.statusStrip1.TabIndex = 22;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lvDoor
            // 
            this.lvDoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDoor.BackColor = System.Drawing.SystemColors.Control;
            this.lvDoor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvDoor.LargeImageList = this.imageList1;
            this.lvDoor.Location = new System.Drawing.Point(230, 12);
            this.lvDoor.Name = "lvDoor";
            this.lvDoor.Size = new System.Drawing.Size(400, 171);
            this.lvDoor.TabIndex = 23;
            this.lvDoor.UseCompatibleStateImageBehavior = false;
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
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.DoorName,
            this.TimeNum,
            this.TimeArea,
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
            this.dgData.Location = new System.Drawing.Point(230, 189);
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
            this.dgData.Size = new System.Drawing.Size(680, 324);
            this.dgData.TabIndex = 24;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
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
            this.EmployeeID.Width = 35;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 60;
            // 
            // DoorName
            // 
            this.DoorName.DataPropertyName = "DoorInfo";
            this.DoorName.HeaderText = "门信息";
            this.DoorName.Name = "DoorName";
            this.DoorName.ReadOnly = true;
            this.DoorName.Width = 150;
            // 
            // TimeNum
            // 
            this.TimeNum.DataPropertyName = "DeadLine";
            this.TimeNum.HeaderText = "有效期";
            this.TimeNum.Name = "TimeNum";
            this.TimeNum.ReadOnly = true;
            this.TimeNum.Width = 150;
            // 
            // TimeArea
            // 
            this.TimeArea.DataPropertyName = "TimeArea";
            this.TimeArea.HeaderText = "通行时段";
            this.TimeArea.Name = "TimeArea";
            this.TimeArea.ReadOnly = true;
            this.TimeArea.Width = 200;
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
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtpEndTime3);
            this.groupBox1.Controls.Add(this.dtpStartTime3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtpEndTime2);
            this.groupBox1.Controls.Add(this.dtpStartTime2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpEndTime1);
            this.groupBox1.Controls.Add(this.dtpStartTime1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.dtpEndDate);
            this.groupBox1.Controls.Add(this.dtpStartDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(636, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 178);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // dtpEndTime3
            // 
            this.dtpEndTime3.CustomFormat = "HH:mm";
            this.dtpEndTime3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime3.Location = new System.Drawing.Point(165, 106);
            this.dtpEndTime3.Name = "dtpEndTime3";
            this.dtpEndTime3.ShowUpDown = true;
            this.dtpEndTime3.Size = new System.Drawing.Size(86, 21);
            this.dtpEndTime3.TabIndex = 13;
            this.dtpEndTime3.Value = new System.DateTime(2011, 7, 20, 0, 0, 0, 0);
            // 
            // dtpStartTime3
            // 
            this.dtpStartTime3.CustomFormat = "HH:mm";
            this.dtpStartTime3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime3.Location = new System.Drawing.Point(63, 106);
            this.dtpStartTime3.Name = "dtpStartTime3";
            this.dtpStartTime3.ShowUpDown = true;
            this.dtpStartTime3.Size = new System.Drawing.Size(87, 21);
            this.dtpStartTime3.TabIndex = 12;
            this.dtpStartTime3.Value = new System.DateTime(2011, 7, 20, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "时段3：               -";
            // 
            // dtpEndTime2
            // 
            this.dtpEndTime2.CustomFormat = "HH:mm";
            this.dtpEndTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime2.Location = new System.Drawing.Point(165, 79);
            this.dtpEndTime2.Name = "dtpEndTime2";
            this.dtpEndTime2.ShowUpDown = true;
            this.dtpEndTime2.Size = new System.Drawing.Size(86, 21);
            this.dtpEndTime2.TabIndex = 10;
            this.dtpEndTime2.Value = new System.DateTime(2011, 7, 20, 0, 0, 0, 0);
            // 
            // dtpStartTime2
            // 
            this.dtpStartTime2.CustomFormat = "HH:mm";
            this.dtpStartTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime2.Location = new System.Drawing.Point(63, 79);
            this.dtpStartTime2.Name = "dtpStartTime2";
            this.dtpStartTime2.ShowUpDown = true;
            this.dtpStartTime2.Size = new System.Drawing.Size(87, 21);
            this.dtpStartTime2.TabIndex = 9;
            this.dtpStartTime2.Value = new System.DateTime(2011, 7, 20, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "时段2：               -";
            // 
            // dtpEndTime1
            // 
            this.dtpEndTime1.CustomFormat = "HH:mm";
            this.dtpEndTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime1.Location = new System.Drawing.Point(165, 52);
            this.dtpEndTime1.Name = "dtpEndTime1";
            this.dtpEndTime1.ShowUpDown = true;
            this.dtpEndTime1.Size = new System.Drawing.Size(86, 21);
            this.dtpEndTime1.TabIndex = 7;
            this.dtpEndTime1.Value = new System.DateTime(2011, 7, 20, 23, 59, 0, 0);
            // 
            // dtpStartTime1
            // 
            this.dtpStartTime1.CustomFormat = "HH:mm";
            this.dtpStartTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime1.Location = new System.Drawing.Point(63, 52);
            this.dtpStartTime1.Name = "dtpStartTime1";
            this.dtpStartTime1.ShowUpDown = true;
            this.dtpStartTime1.Size = new System.Drawing.Size(87, 21);
            this.dtpStartTime1.TabIndex = 6;
            this.dtpStartTime1.Value = new System.DateTime(2011, 7, 20, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "时段1：               -";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(63, 141);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存设置 ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(165, 22);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(86, 21);
            this.dtpEndDate.TabIndex = 3;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(64, 22);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(86, 21);
            this.dtpStartDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "有效期：               -";
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuery,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(135, 92);
            // 
            // mnuQuery
            // 
            this.mnuQuery.Name = "mnuQuery";
            this.mnuQuery.Size = new System.Drawing.Size(134, 22);
            this.mnuQuery.Text = "查询有效期";
            this.mnuQuery.Click += new System.EventHandler(this.mnuQuery_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(134, 22);
            this.mnuCopy.Text = "拷贝有效期";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Enabled = false;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(134, 22);
            this.mnuPaste.Text = "粘贴有效期";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(134, 22);
            this.mnuDelete.Text = "清除有效期";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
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
            this.cmDoor.Size = new System.Drawing.Size(159, 26);
            // 
            // menuQueryDoorWarrant
            // 
            this.menuQueryDoorWarrant.Name = "menuQueryDoorWarrant";
            this.menuQueryDoorWarrant.Size = new System.Drawing.Size(158, 22);
            this.menuQueryDoorWarrant.Text = "查询人员有效期";
            this.menuQueryDoorWarrant.Click += new System.EventHandler(this.menuQueryDoorWarrant_Click);
            // 
            // cmWarrant
            // 
            this.cmWarrant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteDeadline});
            this.cmWarrant.Name = "cmWarrant";
            this.cmWarrant.Size = new System.Drawing.Size(135, 26);
            // 
            // mnuDeleteDeadline
            // 
            this.mnuDeleteDeadline.Name = "mnuDeleteDeadline";
            this.mnuDeleteDeadline.Size = new System.Drawing.Size(134, 22);
            this.mnuDeleteDeadline.Text = "删除有效期";
            this.mnuDeleteDeadline.Click += new System.EventHandler(this.mnuDeleteDeadline_Click);
            // 
            // frmDeadline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 538);
            this.Controls.Add(this.lvDoor);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearchInfo);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.tvData);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeadline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通行有效期设置";
            this.Load += new System.EventHandler(this.frmDeadline_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cmMenu.ResumeLayout(false);
            this.cmDoor.ResumeLayout(false);
            this.cmWarrant.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearchInfo;
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ListView lvDoor;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuQuery;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ContextMenuStrip cmDoor;
        private System.Windows.Forms.ToolStripMenuItem menuQueryDoorWarrant;
        private System.Windows.Forms.DateTimePicker dtpEndTime1;
        private System.Windows.Forms.DateTimePicker dtpStartTime1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndTime3;
        private System.Windows.Forms.DateTimePicker dtpStartTime3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEndTime2;
        private System.Windows.Forms.DateTimePicker dtpStartTime2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DoorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeArea;
        private System.Windows.Forms.DataGridViewImageColumn DeleteWarrant;
        private System.Windows.Forms.ContextMenuStrip cmWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteDeadline;
    }
}
