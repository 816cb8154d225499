namespace IxroTia
{
    partial class frmGetDataFromFile_72x2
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
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coleTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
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
            this.label1.Text = "排班文件";
            this.label1.Name = "label1";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(70, 9);
            this.txtFileName.Size = new System.Drawing.Size(400, 21);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.Name = "txtFileName";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(476, 8);
            this.btnBrowse.Size = new System.Drawing.Size(60, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "浏览…";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(542, 8);
            this.btnPreview.Size = new System.Drawing.Size(60, 23);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // dgData
            // 
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalNum,
            this.colEmployeeName1,
            this.colCardID1,
            this.colEmployeeName2,
            this.colCardID2,
            this.colsTime,
            this.coleTime,
            this.colResult});
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.MultiSelect = false;
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Location = new System.Drawing.Point(6, 38);
            this.dgData.Size = new System.Drawing.Size(688, 340);
            this.dgData.TabIndex = 3;
            this.dgData.Name = "dgData";
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.DataPropertyName = "TerminalNum";
            this.colTerminalNum.HeaderText = "网点编号";
            this.colTerminalNum.ReadOnly = true;
            this.colTerminalNum.Width = 70;
            this.colTerminalNum.Name = "colTerminalNum";
            // 
            // colEmployeeName1
            // 
            this.colEmployeeName1.DataPropertyName = "EmployeeName1";
            this.colEmployeeName1.HeaderText = "1号队员";
            this.colEmployeeName1.ReadOnly = true;
            this.colEmployeeName1.Width = 80;
            this.colEmployeeName1.Name = "colEmployeeName1";
            // 
            // colCardID1
            // 
            this.colCardID1.DataPropertyName = "CardID1";
            this.colCardID1.HeaderText = "1号卡号";
            this.colCardID1.ReadOnly = true;
            this.colCardID1.Width = 80;
            this.colCardID1.Name = "colCardID1";
            // 
            // colEmployeeName2
            // 
            this.colEmployeeName2.DataPropertyName = "EmployeeName2";
            this.colEmployeeName2.HeaderText = "2号队员";
            this.colEmployeeName2.ReadOnly = true;
            this.colEmployeeName2.Width = 80;
            this.colEmployeeName2.Name = "colEmployeeName2";
            // 
            // colCardID2
            // 
            this.colCardID2.DataPropertyName = "CardID2";
            this.colCardID2.HeaderText = "2号卡号";
            this.colCardID2.ReadOnly = true;
            this.colCardID2.Width = 80;
            this.colCardID2.Name = "colCardID2";
            // 
            // colsTime
            // 
            this.colsTime.DataPropertyName = "sTime";
            this.colsTime.HeaderText = "起始时间";
            this.colsTime.ReadOnly = true;
            this.colsTime.Width = 110;
            this.colsTime.Name = "colsTime";
            // 
            // coleTime
            // 
            this.coleTime.DataPropertyName = "eTime";
            this.coleTime.HeaderText = "结束时间";
            this.coleTime.ReadOnly = true;
            this.coleTime.Width = 110;
            this.coleTime.Name = "coleTime";
            // 
            // colResult
            // 
            this.colResult.DataPropertyName = "Result";
            this.colResult.HeaderText = "说明";
            this.colResult.ReadOnly = true;
            this.colResult.Width = 70;
            this.colResult.Name = "colResult";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(538, 386);
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(619, 386);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "组队排班文件|*.txt;*.csv|所有文件|*.*";
            this.openFileDialog1.RestoreDirectory = true;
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
            // frmGetDataFromFile_72x2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 440);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetDataFromFile_72x2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入组队排班文件";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn coleTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
    }
}
