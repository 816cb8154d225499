namespace IxroTia.Report
{
    partial class frmQueryCondition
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueryCondition));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabCondition = new System.Windows.Forms.TabControl();
            this.tabEmployeeName = new System.Windows.Forms.TabPage();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.cmbEmployeeName = new System.Windows.Forms.ComboBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnViewValue = new System.Windows.Forms.Button();
            this.btnQuerySQL = new System.Windows.Forms.Button();
            this.txtQuerySQL = new System.Windows.Forms.TextBox();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.rbCombination = new System.Windows.Forms.RadioButton();
            this.picChild = new System.Windows.Forms.PictureBox();
            this.picParent = new System.Windows.Forms.PictureBox();
            this.tabCondition.SuspendLayout();
            this.tabEmployeeName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picParent)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 222);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(398, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(8, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(89, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabCondition
            // 
            this.tabCondition.Controls.Add(this.tabEmployeeName);
            this.tabCondition.Location = new System.Drawing.Point(8, 8);
            this.tabCondition.Name = "tabCondition";
            this.tabCondition.SelectedIndex = 0;
            this.tabCondition.Size = new System.Drawing.Size(282, 101);
            this.tabCondition.TabIndex = 4;
            this.tabCondition.Click += new System.EventHandler(this.tabCondition_Click);
            // 
            // tabEmployeeName
            // 
            this.tabEmployeeName.Controls.Add(this.txtEmployeeName);
            this.tabEmployeeName.Controls.Add(this.cmbEmployeeName);
            this.tabEmployeeName.Location = new System.Drawing.Point(4, 21);
            this.tabEmployeeName.Name = "tabEmployeeName";
            this.tabEmployeeName.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmployeeName.Size = new System.Drawing.Size(274, 76);
            this.tabEmployeeName.TabIndex = 0;
            this.tabEmployeeName.Text = "姓名";
            this.tabEmployeeName.UseVisualStyleBackColor = true;
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new System.Drawing.Point(62, 6);
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(206, 21);
            this.txtEmployeeName.TabIndex = 1;
            // 
            // cmbEmployeeName
            // 
            this.cmbEmployeeName.FormattingEnabled = true;
            this.cmbEmployeeName.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "Like"});
            this.cmbEmployeeName.Location = new System.Drawing.Point(6, 6);
            this.cmbEmployeeName.Name = "cmbEmployeeName";
            this.cmbEmployeeName.Size = new System.Drawing.Size(50, 20);
            this.cmbEmployeeName.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(296, 29);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(92, 23);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "新条件";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(296, 55);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "删除条件";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnViewValue
            // 
            this.btnViewValue.Location = new System.Drawing.Point(296, 55);
            this.btnViewValue.Name = "btnViewValue";
            this.btnViewValue.Size = new System.Drawing.Size(92, 23);
            this.btnViewValue.TabIndex = 7;
            this.btnViewValue.Text = "查看值域";
            this.btnViewValue.UseVisualStyleBackColor = true;
            this.btnViewValue.Visible = false;
            this.btnViewValue.Click += new System.EventHandler(this.btnViewValue_Click);
            // 
            // btnQuerySQL
            // 
            this.btnQuerySQL.Location = new System.Drawing.Point(255, 130);
            this.btnQuerySQL.Name = "btnQuerySQL";
            this.btnQuerySQL.Size = new System.Drawing.Size(133, 23);
            this.btnQuerySQL.TabIndex = 8;
            this.btnQuerySQL.Text = "查看表达式";
            this.btnQuerySQL.UseVisualStyleBackColor = true;
            this.btnQuerySQL.Click += new System.EventHandler(this.btnQuerySQL_Click);
            // 
            // txtQuerySQL
            // 
            this.txtQuerySQL.Enabled = false;
            this.txtQuerySQL.Location = new System.Drawing.Point(8, 159);
            this.txtQuerySQL.Multiline = true;
            this.txtQuerySQL.Name = "txtQuerySQL";
            this.txtQuerySQL.Size = new System.Drawing.Size(380, 55);
            this.txtQuerySQL.TabIndex = 9;
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Checked = true;
            this.rbSingle.Location = new System.Drawing.Point(296, 85);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(95, 16);
            this.rbSingle.TabIndex = 10;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "单个条件查询";
            this.rbSingle.UseVisualStyleBackColor = true;
            // 
            // rbCombination
            // 
            this.rbCombination.AutoSize = true;
            this.rbCombination.Location = new System.Drawing.Point(296, 107);
            this.rbCombination.Name = "rbCombination";
            this.rbCombination.Size = new System.Drawing.Size(95, 16);
            this.rbCombination.TabIndex = 11;
            this.rbCombination.TabStop = true;
            this.rbCombination.Text = "组合条件查询";
            this.rbCombination.UseVisualStyleBackColor = true;
            // 
            // picChild
            // 
            this.picChild.BackColor = System.Drawing.Color.Transparent;
            this.picChild.Image = ((System.Drawing.Image)(resources.GetObject("picChild.Image")));
            this.picChild.Location = new System.Drawing.Point(207, 130);
            this.picChild.Name = "picChild";
            this.picChild.Size = new System.Drawing.Size(23, 23);
            this.picChild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picChild.TabIndex = 12;
            this.picChild.TabStop = false;
            this.picChild.Visible = false;
            this.picChild.Click += new System.EventHandler(this.picChild_Click);
            // 
            // picParent
            // 
            this.picParent.BackColor = System.Drawing.Color.Transparent;
            this.picParent.Image = ((System.Drawing.Image)(resources.GetObject("picParent.Image")));
            this.picParent.Location = new System.Drawing.Point(231, 130);
            this.picParent.Name = "picParent";
            this.picParent.Size = new System.Drawing.Size(23, 23);
            this.picParent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picParent.TabIndex = 13;
            this.picParent.TabStop = false;
            this.picParent.Visible = false;
            this.picParent.Click += new System.EventHandler(this.picParent_Click);
            // 
            // frmQueryCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 244);
            this.Controls.Add(this.picParent);
            this.Controls.Add(this.picChild);
            this.Controls.Add(this.rbCombination);
            this.Controls.Add(this.rbSingle);
            this.Controls.Add(this.txtQuerySQL);
            this.Controls.Add(this.btnQuerySQL);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.tabCondition);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnViewValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQueryCondition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询条件选择";
            this.Load += new System.EventHandler(this.frmQueryCondition_Load);
            this.tabCondition.ResumeLayout(false);
            this.tabEmployeeName.ResumeLayout(false);
            this.tabEmployeeName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picParent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabCondition;
        private System.Windows.Forms.TabPage tabEmployeeName;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnViewValue;
        private System.Windows.Forms.Button btnQuerySQL;
        private System.Windows.Forms.TextBox txtQuerySQL;
        private System.Windows.Forms.ComboBox cmbEmployeeName;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.RadioButton rbSingle;
        private System.Windows.Forms.RadioButton rbCombination;
        private System.Windows.Forms.PictureBox picChild;
        private System.Windows.Forms.PictureBox picParent;
    }
}
