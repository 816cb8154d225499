namespace IxroTia.Tools
{
    partial class frmDataBaseManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataBaseManager));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnCompressDB = new System.Windows.Forms.Button();
            this.btnBackupDB = new System.Windows.Forms.Button();
            this.btnRestoreDB = new System.Windows.Forms.Button();
            this.btnSwitchDB = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.picInitDatabase = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picInitDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据库：";
            // 
            // txtFileName
            // 
            this.txtFileName.Enabled = false;
            this.txtFileName.Location = new System.Drawing.Point(63, 13);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(411, 21);
            this.txtFileName.TabIndex = 1;
            // 
            // btnCompressDB
            // 
            this.btnCompressDB.Location = new System.Drawing.Point(78, 41);
            this.btnCompressDB.Name = "btnCompressDB";
            this.btnCompressDB.Size = new System.Drawing.Size(89, 23);
            this.btnCompressDB.TabIndex = 2;
            this.btnCompressDB.Text = "压缩数据库";
            this.btnCompressDB.UseVisualStyleBackColor = true;
            this.btnCompressDB.Click += new System.EventHandler(this.btnCompressDB_Click);
            // 
            // btnBackupDB
            // 
            this.btnBackupDB.Location = new System.Drawing.Point(173, 41);
            this.btnBackupDB.Name = "btnBackupDB";
            this.btnBackupDB.Size = new System.Drawing.Size(89, 23);
            this.btnBackupDB.TabIndex = 3;
            this.btnBackupDB.Text = "备份数据库";
            this.btnBackupDB.UseVisualStyleBackColor = true;
            this.btnBackupDB.Click += new System.EventHandler(this.btnBackupDB_Click);
            // 
            // btnRestoreDB
            // 
            this.btnRestoreDB.Location = new System.Drawing.Point(268, 41);
            this.btnRestoreDB.Name = "btnRestoreDB";
            this.btnRestoreDB.Size = new System.Drawing.Size(89, 23);
            this.btnRestoreDB.TabIndex = 4;
            this.btnRestoreDB.Text = "恢复数据库";
            this.btnRestoreDB.UseVisualStyleBackColor = true;
            this.btnRestoreDB.Click += new System.EventHandler(this.btnRestoreDB_Click);
            // 
            // btnSwitchDB
            // 
            this.btnSwitchDB.Location = new System.Drawing.Point(363, 41);
            this.btnSwitchDB.Name = "btnSwitchDB";
            this.btnSwitchDB.Size = new System.Drawing.Size(111, 23);
            this.btnSwitchDB.TabIndex = 5;
            this.btnSwitchDB.Text = "使用指定数据库";
            this.btnSwitchDB.UseVisualStyleBackColor = true;
            this.btnSwitchDB.Visible = false;
            this.btnSwitchDB.Click += new System.EventHandler(this.btnSwitchDB_Click);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.textBox2.Location = new System.Drawing.Point(16, 79);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(458, 241);
            this.textBox2.TabIndex = 6;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // picInitDatabase
            // 
            this.picInitDatabase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitDatabase.BackgroundImage")));
            this.picInitDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picInitDatabase.Location = new System.Drawing.Point(445, 298);
            this.picInitDatabase.Name = "picInitDatabase";
            this.picInitDatabase.Size = new System.Drawing.Size(29, 22);
            this.picInitDatabase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInitDatabase.TabIndex = 7;
            this.picInitDatabase.TabStop = false;
            this.picInitDatabase.Tag = "需要初始化数据吗？点击，进入操作……";
            this.picInitDatabase.Click += new System.EventHandler(this.picInitDatabase_Click);
            // 
            // frmDataBaseManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 332);
            this.Controls.Add(this.picInitDatabase);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btnSwitchDB);
            this.Controls.Add(this.btnRestoreDB);
            this.Controls.Add(this.btnBackupDB);
            this.Controls.Add(this.btnCompressDB);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataBaseManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库操作";
            this.Load += new System.EventHandler(this.frmDataBaseManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picInitDatabase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnCompressDB;
        private System.Windows.Forms.Button btnBackupDB;
        private System.Windows.Forms.Button btnRestoreDB;
        private System.Windows.Forms.Button btnSwitchDB;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox picInitDatabase;
    }
}
