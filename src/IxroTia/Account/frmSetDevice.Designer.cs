namespace IxroTia.Account
{
    partial class frmSetDevice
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
            this.rbTerminal = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTerminalNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDoorNum = new System.Windows.Forms.ComboBox();
            this.rbReader = new System.Windows.Forms.RadioButton();
            this.rbD3 = new System.Windows.Forms.RadioButton();
            this.cmbWiegand = new System.Windows.Forms.ComboBox();
            this.rbBatch = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbTerminal);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTerminalNum);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbDoorNum);
            this.groupBox1.Controls.Add(this.rbReader);
            this.groupBox1.Controls.Add(this.rbD3);
            this.groupBox1.Controls.Add(this.cmbWiegand);
            this.groupBox1.Controls.Add(this.rbBatch);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Size = new System.Drawing.Size(314, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "发卡设备";
            this.groupBox1.Name = "groupBox1";
            // 
            // rbTerminal
            // 
            this.rbTerminal.AutoSize = true;
            this.rbTerminal.Location = new System.Drawing.Point(14, 22);
            this.rbTerminal.TabIndex = 0;
            this.rbTerminal.Text = "控制器（在门上刷卡）";
            this.rbTerminal.Name = "rbTerminal";
            this.rbTerminal.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 48);
            this.label1.Text = "控制器";
            this.label1.Name = "label1";
            // 
            // cmbTerminalNum
            // 
            this.cmbTerminalNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminalNum.Location = new System.Drawing.Point(80, 45);
            this.cmbTerminalNum.Size = new System.Drawing.Size(210, 20);
            this.cmbTerminalNum.TabIndex = 1;
            this.cmbTerminalNum.Name = "cmbTerminalNum";
            this.cmbTerminalNum.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalNum_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 74);
            this.label2.Text = "门";
            this.label2.Name = "label2";
            // 
            // cmbDoorNum
            // 
            this.cmbDoorNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoorNum.Location = new System.Drawing.Point(80, 71);
            this.cmbDoorNum.Size = new System.Drawing.Size(210, 20);
            this.cmbDoorNum.TabIndex = 2;
            this.cmbDoorNum.Name = "cmbDoorNum";
            // 
            // rbReader
            // 
            this.rbReader.AutoSize = true;
            this.rbReader.Location = new System.Drawing.Point(14, 100);
            this.rbReader.TabIndex = 3;
            this.rbReader.Text = "台式读卡器 / 手工输入";
            this.rbReader.Name = "rbReader";
            this.rbReader.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // rbD3
            // 
            this.rbD3.AutoSize = true;
            this.rbD3.Location = new System.Drawing.Point(14, 124);
            this.rbD3.TabIndex = 4;
            this.rbD3.Text = "D3发卡器";
            this.rbD3.Name = "rbD3";
            this.rbD3.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // cmbWiegand
            // 
            this.cmbWiegand.Items.AddRange(new object[] {
            "韦根26",
            "韦根34"});
            this.cmbWiegand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWiegand.Location = new System.Drawing.Point(120, 121);
            this.cmbWiegand.Size = new System.Drawing.Size(170, 20);
            this.cmbWiegand.TabIndex = 5;
            this.cmbWiegand.Name = "cmbWiegand";
            // 
            // rbBatch
            // 
            this.rbBatch.AutoSize = true;
            this.rbBatch.Location = new System.Drawing.Point(14, 150);
            this.rbBatch.TabIndex = 6;
            this.rbBatch.Text = "从采集的刷卡数据中选取（无主卡）";
            this.rbBatch.Name = "rbBatch";
            this.rbBatch.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(160, 216);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(247, 216);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 250);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设定发卡设备";
            this.Load += new System.EventHandler(this.frmSetDevice_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbTerminal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTerminalNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDoorNum;
        private System.Windows.Forms.RadioButton rbReader;
        private System.Windows.Forms.RadioButton rbD3;
        private System.Windows.Forms.ComboBox cmbWiegand;
        private System.Windows.Forms.RadioButton rbBatch;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
