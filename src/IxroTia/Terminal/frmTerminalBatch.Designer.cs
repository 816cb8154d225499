namespace IxroTia.Terminal
{
    partial class frmTerminalBatch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkFirstCard = new System.Windows.Forms.CheckBox();
            this.cmbOpenStyle = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mnuDoorOpenTooLong = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDataToDatabase = new System.Windows.Forms.CheckBox();
            this.chkBtnOutRecord = new System.Windows.Forms.CheckBox();
            this.chkAntiBack = new System.Windows.Forms.CheckBox();
            this.mupDelay = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbForceWarnType = new System.Windows.Forms.ComboBox();
            this.txtForceWarnPwd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuDoorOpenTooLong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mupDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkFirstCard);
            this.groupBox1.Controls.Add(this.cmbOpenStyle);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.mnuDoorOpenTooLong);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkDataToDatabase);
            this.groupBox1.Controls.Add(this.chkBtnOutRecord);
            this.groupBox1.Controls.Add(this.chkAntiBack);
            this.groupBox1.Controls.Add(this.mupDelay);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbForceWarnType);
            this.groupBox1.Controls.Add(this.txtForceWarnPwd);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(25, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 216);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "门基本设置";
            // 
            // chkFirstCard
            // 
            this.chkFirstCard.AutoSize = true;
            this.chkFirstCard.Location = new System.Drawing.Point(108, 188);
            this.chkFirstCard.Name = "chkFirstCard";
            this.chkFirstCard.Size = new System.Drawing.Size(96, 16);
            this.chkFirstCard.TabIndex = 24;
            this.chkFirstCard.Text = "启用首卡开门";
            this.chkFirstCard.UseVisualStyleBackColor = true;
            // 
            // cmbOpenStyle
            // 
            this.cmbOpenStyle.FormattingEnabled = true;
            this.cmbOpenStyle.Location = new System.Drawing.Point(108, 164);
            this.cmbOpenStyle.Name = "cmbOpenStyle";
            this.cmbOpenStyle.Size = new System.Drawing.Size(137, 20);
            this.cmbOpenStyle.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "读头工作模式：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mnuDoorOpenTooLong
            // 
            this.mnuDoorOpenTooLong.Location = new System.Drawing.Point(108, 71);
            this.mnuDoorOpenTooLong.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.mnuDoorOpenTooLong.Name = "mnuDoorOpenTooLong";
            this.mnuDoorOpenTooLong.Size = new System.Drawing.Size(49, 21);
            this.mnuDoorOpenTooLong.TabIndex = 18;
            this.mnuDoorOpenTooLong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mnuDoorOpenTooLong.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.mnuDoorOpenTooLong.ValueChanged += new System.EventHandler(this.mnuDoorOpenTooLong_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "开门后：          秒门没关，报警";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDataToDatabase
            // 
            this.chkDataToDatabase.AutoSize = true;
            this.chkDataToDatabase.Checked = true;
            this.chkDataToDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDataToDatabase.Location = new System.Drawing.Point(108, 142);
            this.chkDataToDatabase.Name = "chkDataToDatabase";
            this.chkDataToDatabase.Size = new System.Drawing.Size(144, 16);
            this.chkDataToDatabase.TabIndex = 16;
            this.chkDataToDatabase.Text = "流水上收后写入数据库";
            this.chkDataToDatabase.UseVisualStyleBackColor = true;
            // 
            // chkBtnOutRecord
            // 
            this.chkBtnOutRecord.AutoSize = true;
            this.chkBtnOutRecord.Location = new System.Drawing.Point(108, 120);
            this.chkBtnOutRecord.Name = "chkBtnOutRecord";
            this.chkBtnOutRecord.Size = new System.Drawing.Size(120, 16);
            this.chkBtnOutRecord.TabIndex = 15;
            this.chkBtnOutRecord.Text = "记录出门按钮流水";
            this.chkBtnOutRecord.UseVisualStyleBackColor = true;
            // 
            // chkAntiBack
            // 
            this.chkAntiBack.AutoSize = true;
            this.chkAntiBack.Location = new System.Drawing.Point(108, 98);
            this.chkAntiBack.Name = "chkAntiBack";
            this.chkAntiBack.Size = new System.Drawing.Size(60, 16);
            this.chkAntiBack.TabIndex = 14;
            this.chkAntiBack.Text = "防反潜";
            this.chkAntiBack.UseVisualStyleBackColor = true;
            // 
            // mupDelay
            // 
            this.mupDelay.DecimalPlaces = 1;
            this.mupDelay.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.mupDelay.Location = new System.Drawing.Point(108, 48);
            this.mupDelay.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.mupDelay.Name = "mupDelay";
            this.mupDelay.Size = new System.Drawing.Size(49, 21);
            this.mupDelay.TabIndex = 12;
            this.mupDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mupDelay.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.mupDelay.ValueChanged += new System.EventHandler(this.mupDelay_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(52, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(149, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "开门后：          秒关门";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbForceWarnType
            // 
            this.cmbForceWarnType.FormattingEnabled = true;
            this.cmbForceWarnType.Items.AddRange(new object[] {
            "不启用",
            "开门并报警",
            "开门不报警"});
            this.cmbForceWarnType.Location = new System.Drawing.Point(158, 25);
            this.cmbForceWarnType.Name = "cmbForceWarnType";
            this.cmbForceWarnType.Size = new System.Drawing.Size(87, 20);
            this.cmbForceWarnType.TabIndex = 10;
            // 
            // txtForceWarnPwd
            // 
            this.txtForceWarnPwd.Location = new System.Drawing.Point(108, 24);
            this.txtForceWarnPwd.MaxLength = 6;
            this.txtForceWarnPwd.Name = "txtForceWarnPwd";
            this.txtForceWarnPwd.Size = new System.Drawing.Size(49, 21);
            this.txtForceWarnPwd.TabIndex = 9;
            this.txtForceWarnPwd.Text = "000000";
            this.txtForceWarnPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "胁迫密码：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(133, 248);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtReport
            // 
            this.txtReport.Location = new System.Drawing.Point(12, 17);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReport.Size = new System.Drawing.Size(297, 254);
            this.txtReport.TabIndex = 22;
            this.txtReport.Visible = false;
            this.txtReport.DoubleClick += new System.EventHandler(this.txtReport_DoubleClick);
            // 
            // frmTerminalBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 285);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTerminalBatch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量设置门信息";
            this.Load += new System.EventHandler(this.frmTerminalBatch_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuDoorOpenTooLong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mupDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkFirstCard;
        private System.Windows.Forms.ComboBox cmbOpenStyle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown mnuDoorOpenTooLong;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkDataToDatabase;
        private System.Windows.Forms.CheckBox chkBtnOutRecord;
        private System.Windows.Forms.CheckBox chkAntiBack;
        private System.Windows.Forms.NumericUpDown mupDelay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbForceWarnType;
        private System.Windows.Forms.TextBox txtForceWarnPwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtReport;
    }
}
