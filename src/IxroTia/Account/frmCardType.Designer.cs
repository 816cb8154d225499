namespace IxroTia.Account
{
    partial class frmCardType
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbOriginal10 = new System.Windows.Forms.RadioButton();
            this.rbOriginal16 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbTarget10 = new System.Windows.Forms.RadioButton();
            this.rbTarget16 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOriginal10);
            this.groupBox1.Controls.Add(this.rbOriginal16);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Size = new System.Drawing.Size(284, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "原始卡号格式（文件中）";
            this.groupBox1.Name = "groupBox1";
            // 
            // rbOriginal10
            // 
            this.rbOriginal10.AutoSize = true;
            this.rbOriginal10.Checked = true;
            this.rbOriginal10.Location = new System.Drawing.Point(20, 22);
            this.rbOriginal10.TabIndex = 0;
            this.rbOriginal10.TabStop = true;
            this.rbOriginal10.Text = "10 进制卡号";
            this.rbOriginal10.Name = "rbOriginal10";
            // 
            // rbOriginal16
            // 
            this.rbOriginal16.AutoSize = true;
            this.rbOriginal16.Location = new System.Drawing.Point(150, 22);
            this.rbOriginal16.TabIndex = 1;
            this.rbOriginal16.Text = "16 进制卡号";
            this.rbOriginal16.Name = "rbOriginal16";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbTarget10);
            this.groupBox2.Controls.Add(this.rbTarget16);
            this.groupBox2.Location = new System.Drawing.Point(8, 62);
            this.groupBox2.Size = new System.Drawing.Size(284, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "目标格式（保存到数据库）";
            this.groupBox2.Name = "groupBox2";
            // 
            // rbTarget10
            // 
            this.rbTarget10.AutoSize = true;
            this.rbTarget10.Location = new System.Drawing.Point(20, 22);
            this.rbTarget10.TabIndex = 0;
            this.rbTarget10.Text = "10 进制卡号";
            this.rbTarget10.Name = "rbTarget10";
            // 
            // rbTarget16
            // 
            this.rbTarget16.AutoSize = true;
            this.rbTarget16.Checked = true;
            this.rbTarget16.Location = new System.Drawing.Point(150, 22);
            this.rbTarget16.TabIndex = 1;
            this.rbTarget16.TabStop = true;
            this.rbTarget16.Text = "16 进制卡号";
            this.rbTarget16.Name = "rbTarget16";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(136, 130);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 130);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCardType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCardType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "卡号格式";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbOriginal10;
        private System.Windows.Forms.RadioButton rbOriginal16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbTarget10;
        private System.Windows.Forms.RadioButton rbTarget16;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
