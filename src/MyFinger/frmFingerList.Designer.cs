namespace MyFinger
{
    partial class frmFingerList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFingerList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSyncFinger = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnGetFinger = new System.Windows.Forms.Button();
            this.picDispose = new System.Windows.Forms.PictureBox();
            this.picSpace = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.colEnrollNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFingerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnrollData = new System.Windows.Forms.DataGridViewImageColumn();
            this.colForceFinger = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblDepartmentName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmFinger = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toXP = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDispose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.panel2.SuspendLayout();
            this.cmFinger.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.dgData);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(534, 311);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnSyncFinger);
            this.panel3.Controls.Add(this.lblInfo);
            this.panel3.Controls.Add(this.btnGetFinger);
            this.panel3.Controls.Add(this.picDispose);
            this.panel3.Controls.Add(this.picSpace);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 283);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(534, 28);
            this.panel3.TabIndex = 127;
            // 
            // btnSyncFinger
            // 
            this.btnSyncFinger.BackColor = System.Drawing.Color.White;
            this.btnSyncFinger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSyncFinger.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSyncFinger.FlatAppearance.BorderSize = 0;
            this.btnSyncFinger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSyncFinger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSyncFinger.ForeColor = System.Drawing.Color.Purple;
            this.btnSyncFinger.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncFinger.Image")));
            this.btnSyncFinger.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyncFinger.Location = new System.Drawing.Point(281, 1);
            this.btnSyncFinger.Name = "btnSyncFinger";
            this.btnSyncFinger.Size = new System.Drawing.Size(125, 27);
            this.btnSyncFinger.TabIndex = 84;
            this.btnSyncFinger.Text = " 向设备分发指纹";
            this.btnSyncFinger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyncFinger.UseVisualStyleBackColor = false;
            this.btnSyncFinger.Click += new System.EventHandler(this.btnSyncFinger_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Location = new System.Drawing.Point(0, 1);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblInfo.Size = new System.Drawing.Size(281, 27);
            this.lblInfo.TabIndex = 82;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGetFinger
            // 
            this.btnGetFinger.BackColor = System.Drawing.Color.White;
            this.btnGetFinger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetFinger.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGetFinger.FlatAppearance.BorderSize = 0;
            this.btnGetFinger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetFinger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetFinger.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnGetFinger.Image = ((System.Drawing.Image)(resources.GetObject("btnGetFinger.Image")));
            this.btnGetFinger.Location = new System.Drawing.Point(406, 1);
            this.btnGetFinger.Name = "btnGetFinger";
            this.btnGetFinger.Size = new System.Drawing.Size(100, 27);
            this.btnGetFinger.TabIndex = 80;
            this.btnGetFinger.Text = " 获取指纹";
            this.btnGetFinger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGetFinger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGetFinger.UseVisualStyleBackColor = false;
            this.btnGetFinger.Click += new System.EventHandler(this.btnGetFinger_Click);
            // 
            // picDispose
            // 
            this.picDispose.BackColor = System.Drawing.Color.Transparent;
            this.picDispose.Dock = System.Windows.Forms.DockStyle.Right;
            this.picDispose.Image = ((System.Drawing.Image)(resources.GetObject("picDispose.Image")));
            this.picDispose.InitialImage = null;
            this.picDispose.Location = new System.Drawing.Point(506, 1);
            this.picDispose.Name = "picDispose";
            this.picDispose.Size = new System.Drawing.Size(13, 27);
            this.picDispose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDispose.TabIndex = 79;
            this.picDispose.TabStop = false;
            this.picDispose.Visible = false;
            // 
            // picSpace
            // 
            this.picSpace.BackColor = System.Drawing.Color.Transparent;
            this.picSpace.Dock = System.Windows.Forms.DockStyle.Right;
            this.picSpace.Image = ((System.Drawing.Image)(resources.GetObject("picSpace.Image")));
            this.picSpace.Location = new System.Drawing.Point(519, 1);
            this.picSpace.Name = "picSpace";
            this.picSpace.Size = new System.Drawing.Size(15, 27);
            this.picSpace.TabIndex = 78;
            this.picSpace.TabStop = false;
            this.picSpace.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(534, 1);
            this.panel4.TabIndex = 83;
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            this.dgData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 25;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEnrollNumber,
            this.colFingerName,
            this.colEnrollData,
            this.colForceFinger,
            this.colDelete});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.Color.Gainsboro;
            this.dgData.Location = new System.Drawing.Point(0, 28);
            this.dgData.Margin = new System.Windows.Forms.Padding(0);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowHeadersWidth = 21;
            this.dgData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgData.RowTemplate.Height = 23;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(534, 255);
            this.dgData.TabIndex = 125;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            this.dgData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgData_CellMouseDown);
            // 
            // colEnrollNumber
            // 
            this.colEnrollNumber.DataPropertyName = "EnrollNumber";
            this.colEnrollNumber.HeaderText = "指纹编号";
            this.colEnrollNumber.Name = "colEnrollNumber";
            this.colEnrollNumber.ReadOnly = true;
            // 
            // colFingerName
            // 
            this.colFingerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFingerName.DataPropertyName = "FingerName";
            this.colFingerName.HeaderText = "指纹名称";
            this.colFingerName.Name = "colFingerName";
            this.colFingerName.ReadOnly = true;
            // 
            // colEnrollData
            // 
            this.colEnrollData.HeaderText = "指纹数据";
            this.colEnrollData.Image = ((System.Drawing.Image)(resources.GetObject("colEnrollData.Image")));
            this.colEnrollData.Name = "colEnrollData";
            this.colEnrollData.ReadOnly = true;
            this.colEnrollData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEnrollData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colEnrollData.Width = 175;
            // 
            // colForceFinger
            // 
            this.colForceFinger.DataPropertyName = "isXP";
            this.colForceFinger.FalseValue = "0";
            this.colForceFinger.HeaderText = "胁迫指纹";
            this.colForceFinger.Name = "colForceFinger";
            this.colForceFinger.ReadOnly = true;
            this.colForceFinger.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colForceFinger.Width = 75;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "删除";
            this.colDelete.Image = ((System.Drawing.Image)(resources.GetObject("colDelete.Image")));
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDelete.Width = 42;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblDepartmentName);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblEmployeeName);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblEmployeeID);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(534, 28);
            this.panel2.TabIndex = 126;
            // 
            // lblDepartmentName
            // 
            this.lblDepartmentName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepartmentName.ForeColor = System.Drawing.Color.Black;
            this.lblDepartmentName.Location = new System.Drawing.Point(348, 0);
            this.lblDepartmentName.Name = "lblDepartmentName";
            this.lblDepartmentName.Size = new System.Drawing.Size(186, 28);
            this.lblDepartmentName.TabIndex = 5;
            this.lblDepartmentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(293, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 28);
            this.label6.TabIndex = 4;
            this.label6.Text = "部门：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEmployeeName.ForeColor = System.Drawing.Color.Black;
            this.lblEmployeeName.Location = new System.Drawing.Point(183, 0);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(110, 28);
            this.lblEmployeeName.TabIndex = 3;
            this.lblEmployeeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(128, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 28);
            this.label4.TabIndex = 2;
            this.label4.Text = "姓名：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEmployeeID.ForeColor = System.Drawing.Color.Black;
            this.lblEmployeeID.Location = new System.Drawing.Point(55, 0);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(73, 28);
            this.lblEmployeeID.TabIndex = 1;
            this.lblEmployeeID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "工号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmFinger
            // 
            this.cmFinger.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toXP});
            this.cmFinger.Name = "cmFinger";
            this.cmFinger.Size = new System.Drawing.Size(149, 26);
            // 
            // toXP
            // 
            this.toXP.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.toXP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.toXP.Image = ((System.Drawing.Image)(resources.GetObject("toXP.Image")));
            this.toXP.Name = "toXP";
            this.toXP.Size = new System.Drawing.Size(148, 22);
            this.toXP.Text = "设为胁迫指纹";
            this.toXP.Click += new System.EventHandler(this.toXP_Click);
            // 
            // frmFingerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 312);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFingerList";
            this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指纹信息表";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDispose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.panel2.ResumeLayout(false);
            this.cmFinger.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEmployeeID;
        private System.Windows.Forms.Label lblDepartmentName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnGetFinger;
        private System.Windows.Forms.PictureBox picDispose;
        private System.Windows.Forms.PictureBox picSpace;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ContextMenuStrip cmFinger;
        private System.Windows.Forms.ToolStripMenuItem toXP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnrollNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFingerName;
        private System.Windows.Forms.DataGridViewImageColumn colEnrollData;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colForceFinger;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
        private System.Windows.Forms.Button btnSyncFinger;
    }
}
