namespace MyFinger
{
    partial class frmGetFinger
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
            this.components = new System.ComponentModel.Container();
            this.lblFinger = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblFinger
            // 
            this.lblFinger.AutoSize = true;
            this.lblFinger.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblFinger.Location = new System.Drawing.Point(12, 12);
            this.lblFinger.Text = "第 1 枚指纹";
            this.lblFinger.Name = "lblFinger";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(190, 16);
            this.lblTime.Text = "30 秒";
            this.lblTime.Name = "lblTime";
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 48);
            this.lblText.Size = new System.Drawing.Size(236, 40);
            this.lblText.Text = "请按压指纹……";
            this.lblText.Name = "lblText";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmGetFinger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 110);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblFinger);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;
            this.ControlBox = false;
            this.Name = "frmGetFinger";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "录入指纹";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFinger;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Timer timer1;
    }
}
