namespace IxroTia.Account
{
    partial class frmReadCardID
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbContent = new System.Windows.Forms.GroupBox();
            this.rbIntact = new System.Windows.Forms.RadioButton();
            this.rb16 = new System.Windows.Forms.RadioButton();
            this.rb10 = new System.Windows.Forms.RadioButton();
            this.btnSetDevice = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblExistDataCount = new System.Windows.Forms.Label();
            this.gbContent.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "卡号：";
            // 
            // txtCardID
            // 
            this.txtCardID.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.txtCardID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCardID.Location = new System.Drawing.Point(52, 21);
            this.txtCardID.MaxLength = 19;
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new System.Drawing.Size(249, 24);
            this.txtCardID.TabIndex = 1;
            this.txtCardID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCardID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardID_KeyPress);
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(210, 20);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(43, 23);
            this.btnReadCard.TabIndex = 2;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.ForeColor = System.Drawing.Color.Red;
            this.btnOk.Location = new System.Drawing.Point(52, 86);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(45, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(116, 97);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(45, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbContent
            // 
            this.gbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbContent.Controls.Add(this.rbIntact);
            this.gbContent.Controls.Add(this.rb16);
            this.gbContent.Controls.Add(this.rb10);
            this.gbContent.Controls.Add(this.btnSetDevice);
            this.gbContent.Controls.Add(this.txtCardID);
            this.gbContent.Controls.Add(this.btnReadCard);
            this.gbContent.Controls.Add(this.label1);
            this.gbContent.Controls.Add(this.btnOk);
            this.gbContent.Location = new System.Drawing.Point(13, 12);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(314, 129);
            this.gbContent.TabIndex = 5;
            this.gbContent.TabStop = false;
            // 
            // rbIntact
            // 
            this.rbIntact.AutoSize = true;
            this.rbIntact.Location = new System.Drawing.Point(242, 49);
            this.rbIntact.Name = "rbIntact";
            this.rbIntact.Size = new System.Drawing.Size(59, 16);
            this.rbIntact.TabIndex = 6;
            this.rbIntact.Text = "全卡号";
            this.rbIntact.UseVisualStyleBackColor = true;
            // 
            // rb16
            // 
            this.rb16.AutoSize = true;
            this.rb16.Location = new System.Drawing.Point(147, 49);
            this.rb16.Name = "rb16";
            this.rb16.Size = new System.Drawing.Size(89, 16);
            this.rb16.TabIndex = 5;
            this.rb16.Text = "16 进制卡号";
            this.rb16.UseVisualStyleBackColor = true;
            this.rb16.Click += new System.EventHandler(this.rb16_Click);
            // 
            // rb10
            // 
            this.rb10.AutoSize = true;
            this.rb10.Checked = true;
            this.rb10.Location = new System.Drawing.Point(52, 49);
            this.rb10.Name = "rb10";
            this.rb10.Size = new System.Drawing.Size(89, 16);
            this.rb10.TabIndex = 4;
            this.rb10.TabStop = true;
            this.rb10.Text = "10 进制卡号";
            this.rb10.UseVisualStyleBackColor = true;
            this.rb10.Click += new System.EventHandler(this.rb10_Click);
            this.rb10.CheckedChanged += new System.EventHandler(this.rb10_CheckedChanged);
            // 
            // btnSetDevice
            // 
            this.btnSetDevice.Location = new System.Drawing.Point(204, 86);
            this.btnSetDevice.Name = "btnSetDevice";
            this.btnSetDevice.Size = new System.Drawing.Size(97, 23);
            this.btnSetDevice.TabIndex = 6;
            this.btnSetDevice.Text = "设定读卡设备";
            this.btnSetDevice.UseVisualStyleBackColor = true;
            this.btnSetDevice.Click += new System.EventHandler(this.btnSetDevice_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(32, 17);
            this.tsInfo.Text = "请在";
            // 
            // tsCount
            // 
            this.tsCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tsCount.ForeColor = System.Drawing.Color.Red;
            this.tsCount.Name = "tsCount";
            this.tsCount.Size = new System.Drawing.Size(26, 17);
            this.tsCount.Text = "30";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(88, 17);
            this.toolStripStatusLabel1.Text = "秒钟内刷卡……";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = false;
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCount.ForeColor = System.Drawing.Color.Red;
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(138, 17);
            this.lblCount.Text = "5";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCount.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsCount,
            this.toolStripStatusLabel1,
            this.lblCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 153);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(339, 22);
            this.statusStrip1.TabIndex = 23;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblExistDataCount
            // 
            this.lblExistDataCount.AutoSize = true;
            this.lblExistDataCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblExistDataCount.Location = new System.Drawing.Point(201, 3);
            this.lblExistDataCount.Name = "lblExistDataCount";
            this.lblExistDataCount.Size = new System.Drawing.Size(0, 12);
            this.lblExistDataCount.TabIndex = 26;
            // 
            // frmReadCardID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 175);
            this.Controls.Add(this.lblExistDataCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReadCardID";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "读取卡号";
            this.Load += new System.EventHandler(this.frmReadCardID_Load);
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCardID;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbContent;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSetDevice;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.ToolStripStatusLabel tsCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblCount;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.RadioButton rb10;
        private System.Windows.Forms.RadioButton rb16;
        private const int MF_BYPOSITION = 0x400;
        private const int MF_DISABLED = 0x2;
        private System.Windows.Forms.Label lblExistDataCount;
        private System.Windows.Forms.RadioButton rbIntact;
    }
}
