namespace IxroTia.Controller
{
    partial class frmTimeList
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Week1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Week2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Week3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Week4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Week5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Week6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Week7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Holiday = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Time1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewTime = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditTime = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgData.ColumnHeadersHeight = 18;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.TerminalNum,
            this.TimeNum,
            this.Week1,
            this.Week2,
            this.Week3,
            this.Week4,
            this.Week5,
            this.Week6,
            this.Week7,
            this.Holiday,
            this.Time1,
            this.Time2,
            this.Time3,
            this.Time4,
            this.Time5,
            this.Time6,
            this.Time7});
            this.dgData.Location = new System.Drawing.Point(12, 12);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowTemplate.Height = 23;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(660, 330);
            this.dgData.TabIndex = 0;
            this.dgData.DoubleClick += new System.EventHandler(this.mnuEditTime_Click);
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // TerminalNum
            // 
            this.TerminalNum.DataPropertyName = "TerminalNum";
            this.TerminalNum.HeaderText = "控制器";
            this.TerminalNum.Name = "TerminalNum";
            this.TerminalNum.ReadOnly = true;
            this.TerminalNum.Width = 60;
            // 
            // TimeNum
            // 
            this.TimeNum.DataPropertyName = "TimeNum";
            this.TimeNum.HeaderText = "时段编号";
            this.TimeNum.Name = "TimeNum";
            this.TimeNum.ReadOnly = true;
            this.TimeNum.Width = 60;
            // 
            // Week1
            // 
            this.Week1.DataPropertyName = "Week1";
            this.Week1.HeaderText = "星期一";
            this.Week1.Name = "Week1";
            this.Week1.ReadOnly = true;
            this.Week1.Width = 50;
            // 
            // Week2
            // 
            this.Week2.DataPropertyName = "Week2";
            this.Week2.HeaderText = "星期二";
            this.Week2.Name = "Week2";
            this.Week2.ReadOnly = true;
            this.Week2.Width = 50;
            // 
            // Week3
            // 
            this.Week3.DataPropertyName = "Week3";
            this.Week3.HeaderText = "星期三";
            this.Week3.Name = "Week3";
            this.Week3.ReadOnly = true;
            this.Week3.Width = 50;
            // 
            // Week4
            // 
            this.Week4.DataPropertyName = "Week4";
            this.Week4.HeaderText = "星期四";
            this.Week4.Name = "Week4";
            this.Week4.ReadOnly = true;
            this.Week4.Width = 50;
            // 
            // Week5
            // 
            this.Week5.DataPropertyName = "Week5";
            this.Week5.HeaderText = "星期五";
            this.Week5.Name = "Week5";
            this.Week5.ReadOnly = true;
            this.Week5.Width = 50;
            // 
            // Week6
            // 
            this.Week6.DataPropertyName = "Week6";
            this.Week6.HeaderText = "星期六";
            this.Week6.Name = "Week6";
            this.Week6.ReadOnly = true;
            this.Week6.Width = 50;
            // 
            // Week7
            // 
            this.Week7.DataPropertyName = "Week7";
            this.Week7.HeaderText = "星期天";
            this.Week7.Name = "Week7";
            this.Week7.ReadOnly = true;
            this.Week7.Width = 50;
            // 
            // Holiday
            // 
            this.Holiday.DataPropertyName = "Holiday";
            this.Holiday.HeaderText = "节假日";
            this.Holiday.Name = "Holiday";
            this.Holiday.ReadOnly = true;
            this.Holiday.Width = 50;
            // 
            // Time1
            // 
            this.Time1.DataPropertyName = "Time1";
            this.Time1.HeaderText = "时区1";
            this.Time1.Name = "Time1";
            this.Time1.ReadOnly = true;
            this.Time1.Width = 80;
            // 
            // Time2
            // 
            this.Time2.DataPropertyName = "Time2";
            this.Time2.HeaderText = "时区2";
            this.Time2.Name = "Time2";
            this.Time2.ReadOnly = true;
            this.Time2.Width = 80;
            // 
            // Time3
            // 
            this.Time3.DataPropertyName = "Time3";
            this.Time3.HeaderText = "时区3";
            this.Time3.Name = "Time3";
            this.Time3.ReadOnly = true;
            this.Time3.Width = 80;
            // 
            // Time4
            // 
            this.Time4.DataPropertyName = "Time4";
            this.Time4.HeaderText = "时区4";
            this.Time4.Name = "Time4";
            this.Time4.ReadOnly = true;
            this.Time4.Width = 80;
            // 
            // Time5
            // 
            this.Time5.DataPropertyName = "Time5";
            this.Time5.HeaderText = "时区5";
            this.Time5.Name = "Time5";
            this.Time5.ReadOnly = true;
            this.Time5.Width = 80;
            // 
            // Time6
            // 
            this.Time6.DataPropertyName = "Time6";
            this.Time6.HeaderText = "时区6";
            this.Time6.Name = "Time6";
            this.Time6.ReadOnly = true;
            this.Time6.Width = 80;
            // 
            // Time7
            // 
            this.Time7.DataPropertyName = "Time7";
            this.Time7.HeaderText = "时区7";
            this.Time7.Name = "Time7";
            this.Time7.ReadOnly = true;
            this.Time7.Width = 80;
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewTime,
            this.mnuEditTime});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(125, 48);
            // 
            // mnuNewTime
            // 
            this.mnuNewTime.Name = "mnuNewTime";
            this.mnuNewTime.Size = new System.Drawing.Size(124, 22);
            this.mnuNewTime.Text = "新增时段";
            this.mnuNewTime.Click += new System.EventHandler(this.mnuNewTime_Click);
            // 
            // mnuEditTime
            // 
            this.mnuEditTime.Name = "mnuEditTime";
            this.mnuEditTime.Size = new System.Drawing.Size(124, 22);
            this.mnuEditTime.Text = "修改时段";
            this.mnuEditTime.Click += new System.EventHandler(this.mnuEditTime_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(516, 354);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(597, 354);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTimeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 389);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgData);
            this.MinimizeBox = false;
            this.Name = "frmTimeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "时段列表";
            this.Load += new System.EventHandler(this.frmTimeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Week1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Week2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Week3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Week4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Week5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Week6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Week7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Holiday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time7;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuNewTime;
        private System.Windows.Forms.ToolStripMenuItem mnuEditTime;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
