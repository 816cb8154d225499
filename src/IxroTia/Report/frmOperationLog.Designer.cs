namespace IxroTia.Report
{
    partial class frmOperationLog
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOperaName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.colOperaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperaTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperaType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Text = "起始日期";
            this.label1.Name = "label1";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(70, 9);
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.dtpStart.TabIndex = 0;
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Name = "dtpStart";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 13);
            this.label2.Text = "截止日期";
            this.label2.Name = "label2";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(250, 9);
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.TabIndex = 1;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Name = "dtpEnd";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(370, 13);
            this.label3.Text = "操作员";
            this.label3.Name = "label3";
            // 
            // txtOperaName
            // 
            this.txtOperaName.Location = new System.Drawing.Point(418, 9);
            this.txtOperaName.Size = new System.Drawing.Size(90, 21);
            this.txtOperaName.TabIndex = 2;
            this.txtOperaName.Name = "txtOperaName";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(520, 8);
            this.btnQuery.Size = new System.Drawing.Size(60, 23);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgData
            // 
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOperaName,
            this.colOperaTime,
            this.colOperaType,
            this.colRemark});
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.MultiSelect = false;
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Location = new System.Drawing.Point(6, 38);
            this.dgData.Size = new System.Drawing.Size(628, 360);
            this.dgData.TabIndex = 4;
            this.dgData.Name = "dgData";
            // 
            // colOperaName
            // 
            this.colOperaName.DataPropertyName = "OperaName";
            this.colOperaName.HeaderText = "操作员";
            this.colOperaName.ReadOnly = true;
            this.colOperaName.Width = 90;
            this.colOperaName.Name = "colOperaName";
            // 
            // colOperaTime
            // 
            this.colOperaTime.DataPropertyName = "OperaTime";
            this.colOperaTime.HeaderText = "操作时间";
            this.colOperaTime.ReadOnly = true;
            this.colOperaTime.Width = 140;
            this.colOperaTime.Name = "colOperaTime";
            // 
            // colOperaType
            // 
            this.colOperaType.DataPropertyName = "OperaType";
            this.colOperaType.HeaderText = "操作内容";
            this.colOperaType.ReadOnly = true;
            this.colOperaType.Width = 180;
            this.colOperaType.Name = "colOperaType";
            // 
            // colRemark
            // 
            this.colRemark.DataPropertyName = "Remark";
            this.colRemark.HeaderText = "备注";
            this.colRemark.ReadOnly = true;
            this.colRemark.Width = 190;
            this.colRemark.Name = "colRemark";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(478, 404);
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(559, 404);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV文件|*.csv";
            this.saveFileDialog1.RestoreDirectory = true;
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
            // frmOperationLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 450);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txtOperaName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOperationLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作日志";
            this.Load += new System.EventHandler(this.frmOperationLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOperaName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperaTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperaType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
    }
}
