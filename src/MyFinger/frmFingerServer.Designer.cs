namespace MyFinger
{
    partial class frmFingerServer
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
            this.nudComID = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudInputCount = new System.Windows.Forms.NumericUpDown();
            this.rbSerial = new System.Windows.Forms.RadioButton();
            this.rbHID = new System.Windows.Forms.RadioButton();
            this.txtHID = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudComID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInputCount)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "串口号";
            this.label1.Name = "label1";
            // 
            // nudComID
            // 
            this.nudComID.Location = new System.Drawing.Point(90, 12);
            this.nudComID.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudComID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudComID.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudComID.Size = new System.Drawing.Size(80, 21);
            this.nudComID.TabIndex = 0;
            this.nudComID.Name = "nudComID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Text = "波特率";
            this.label2.Name = "label2";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Location = new System.Drawing.Point(90, 39);
            this.cmbBaudRate.Size = new System.Drawing.Size(80, 20);
            this.cmbBaudRate.TabIndex = 1;
            this.cmbBaudRate.Name = "cmbBaudRate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Text = "按压次数";
            this.label3.Name = "label3";
            // 
            // nudInputCount
            // 
            this.nudInputCount.Location = new System.Drawing.Point(90, 66);
            this.nudInputCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudInputCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInputCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudInputCount.Size = new System.Drawing.Size(80, 21);
            this.nudInputCount.TabIndex = 2;
            this.nudInputCount.Name = "nudInputCount";
            // 
            // rbSerial
            // 
            this.rbSerial.AutoSize = true;
            this.rbSerial.Checked = true;
            this.rbSerial.Location = new System.Drawing.Point(14, 98);
            this.rbSerial.TabIndex = 3;
            this.rbSerial.TabStop = true;
            this.rbSerial.Text = "串口指纹仪";
            this.rbSerial.Name = "rbSerial";
            // 
            // rbHID
            // 
            this.rbHID.AutoSize = true;
            this.rbHID.Location = new System.Drawing.Point(14, 124);
            this.rbHID.TabIndex = 4;
            this.rbHID.Text = "HID指纹仪";
            this.rbHID.Name = "rbHID";
            // 
            // txtHID
            // 
            this.txtHID.Location = new System.Drawing.Point(90, 121);
            this.txtHID.Size = new System.Drawing.Size(198, 21);
            this.txtHID.TabIndex = 5;
            this.txtHID.Name = "txtHID";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(132, 172);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(213, 172);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFingerServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 210);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtHID);
            this.Controls.Add(this.rbHID);
            this.Controls.Add(this.rbSerial);
            this.Controls.Add(this.nudInputCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudComID);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFingerServer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指纹仪参数";
            this.Load += new System.EventHandler(this.frmFingerServer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudComID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInputCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudComID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudInputCount;
        private System.Windows.Forms.RadioButton rbSerial;
        private System.Windows.Forms.RadioButton rbHID;
        private System.Windows.Forms.TextBox txtHID;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
