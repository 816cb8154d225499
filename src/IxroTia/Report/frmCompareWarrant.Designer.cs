namespace IxroTia.Report
{
    partial class frmCompareWarrant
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
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbDiff = new System.Windows.Forms.RadioButton();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.colCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWarrant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colxWarrant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(12, 12);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "全部权限";
            this.rbAll.Name = "rbAll";
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbDiff
            // 
            this.rbDiff.AutoSize = true;
            this.rbDiff.Location = new System.Drawing.Point(110, 12);
            this.rbDiff.TabIndex = 1;
            this.rbDiff.Text = "仅不一致的权限";
            this.rbDiff.Name = "rbDiff";
            this.rbDiff.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // dgData
            // 
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCardID,
            this.colEmployeeName,
            this.colDoorName,
            this.colWarrant,
            this.colxWarrant});
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.MultiSelect = false;
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Location = new System.Drawing.Point(6, 38);
            this.dgData.Size = new System.Drawing.Size(628, 360);
            this.dgData.TabIndex = 2;
            this.dgData.Name = "dgData";
            this.dgData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgData_CellFormatting);
            // 
            // colCardID
            // 
            this.colCardID.DataPropertyName = "CardID";
            this.colCardID.HeaderText = "卡号";
            this.colCardID.ReadOnly = true;
            this.colCardID.Width = 100;
            this.colCardID.Name = "colCardID";
            // 
            // colEmployeeName
            // 
            this.colEmployeeName.DataPropertyName = "EmployeeName";
            this.colEmployeeName.HeaderText = "姓名";
            this.colEmployeeName.ReadOnly = true;
            this.colEmployeeName.Width = 120;
            this.colEmployeeName.Name = "colEmployeeName";
            // 
            // colDoorName
            // 
            this.colDoorName.DataPropertyName = "DoorName";
            this.colDoorName.HeaderText = "门";
            this.colDoorName.ReadOnly = true;
            this.colDoorName.Width = 150;
            this.colDoorName.Name = "colDoorName";
            // 
            // colWarrant
            // 
            this.colWarrant.DataPropertyName = "Warrant";
            this.colWarrant.HeaderText = "数据库权限";
            this.colWarrant.ReadOnly = true;
            this.colWarrant.Width = 110;
            this.colWarrant.Name = "colWarrant";
            // 
            // colxWarrant
            // 
            this.colxWarrant.DataPropertyName = "xWarrant";
            this.colxWarrant.HeaderText = "控制器权限";
            this.colxWarrant.ReadOnly = true;
            this.colxWarrant.Width = 110;
            this.colxWarrant.Name = "colxWarrant";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(559, 404);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsInfo.Name = "tsInfo";
            // 
            // frmCompareWarrant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 450);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.rbDiff);
            this.Controls.Add(this.rbAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompareWarrant";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限比对（数据库 / 控制器）";
            this.Load += new System.EventHandler(this.frmCompareWarrant_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbDiff;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWarrant;
        private System.Windows.Forms.DataGridViewTextBoxColumn colxWarrant;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
    }
}
