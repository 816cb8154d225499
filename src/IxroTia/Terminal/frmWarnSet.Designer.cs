namespace IxroTia.Terminal
{
    partial class frmWarnSet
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

        private System.Windows.Forms.CheckBox chkDoorInvalidOpen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkBreachWarn;
        private System.Windows.Forms.CheckBox chkDoorOpenTooLong;
        private System.Windows.Forms.CheckBox chkForceWarnType;
        private System.Windows.Forms.CheckBox chkWarnRecord;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.NumericUpDown mupWarnTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvTerminal;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.NumericUpDown mupOpenDoorTooLong;
        private System.Windows.Forms.Label label2;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWarnSet));
            this.chkDoorInvalidOpen = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mupOpenDoorTooLong = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.mupWarnTime = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chkWarnRecord = new System.Windows.Forms.CheckBox();
            this.chkForceWarnType = new System.Windows.Forms.CheckBox();
            this.chkBreachWarn = new System.Windows.Forms.CheckBox();
            this.chkDoorOpenTooLong = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lvTerminal = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mupOpenDoorTooLong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTime)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDoorInvalidOpen
            // 
            this.chkDoorInvalidOpen.AutoSize = true;
            this.chkDoorInvalidOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkDoorInvalidOpen.Location = new System.Drawing.Point(27, 47);
            this.chkDoorInvalidOpen.Name = "chkDoorInvalidOpen";
            this.chkDoorInvalidOpen.Size = new System.Drawing.Size(96, 16);
            this.chkDoorInvalidOpen.TabIndex = 0;
            this.chkDoorInvalidOpen.Text = "非法开门报警";
            this.chkDoorInvalidOpen.UseVisualStyleBackColor = true;
            this.chkDoorInvalidOpen.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.mupOpenDoorTooLong);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.mupWarnTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkWarnRecord);
            this.groupBox1.Controls.Add(this.chkForceWarnType);
            this.groupBox1.Controls.Add(this.chkBreachWarn);
            this.groupBox1.Controls.Add(this.chkDoorOpenTooLong);
            this.groupBox1.Controls.Add(this.chkDoorInvalidOpen);
            this.groupBox1.Location = new System.Drawing.Point(245, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 205);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "双击门图标可获取当前报警设置";
            // 
            // mupOpenDoorTooLong
            // 
            this.mupOpenDoorTooLong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mupOpenDoorTooLong.Location = new System.Drawing.Point(101, 168);
            this.mupOpenDoorTooLong.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.mupOpenDoorTooLong.Name = "mupOpenDoorTooLong";
            this.mupOpenDoorTooLong.Size = new System.Drawing.Size(51, 21);
            this.mupOpenDoorTooLong.TabIndex = 9;
            this.mupOpenDoorTooLong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mupOpenDoorTooLong.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "开门超时时间：          秒钟";
            // 
            // mupWarnTime
            // 
            this.mupWarnTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mupWarnTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mupWarnTime.Location = new System.Drawing.Point(101, 143);
            this.mupWarnTime.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.mupWarnTime.Name = "mupWarnTime";
            this.mupWarnTime.Size = new System.Drawing.Size(51, 21);
            this.mupWarnTime.TabIndex = 7;
            this.mupWarnTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mupWarnTime.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.mupWarnTime.ValueChanged += new System.EventHandler(this.mupWarnTime_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "报警持续时间：          秒钟";
            // 
            // chkWarnRecord
            // 
            this.chkWarnRecord.AutoSize = true;
            this.chkWarnRecord.Checked = true;
            this.chkWarnRecord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWarnRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkWarnRecord.Location = new System.Drawing.Point(27, 113);
            this.chkWarnRecord.Name = "chkWarnRecord";
            this.chkWarnRecord.Size = new System.Drawing.Size(96, 16);
            this.chkWarnRecord.TabIndex = 4;
            this.chkWarnRecord.Text = "记录报警数据";
            this.chkWarnRecord.UseVisualStyleBackColor = true;
            // 
            // chkForceWarnType
            // 
            this.chkForceWarnType.AutoSize = true;
            this.chkForceWarnType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkForceWarnType.Location = new System.Drawing.Point(27, 91);
            this.chkForceWarnType.Name = "chkForceWarnType";
            this.chkForceWarnType.Size = new System.Drawing.Size(108, 16);
            this.chkForceWarnType.TabIndex = 3;
            this.chkForceWarnType.Text = "胁迫码开门报警";
            this.chkForceWarnType.UseVisualStyleBackColor = true;
            // 
            // chkBreachWarn
            // 
            this.chkBreachWarn.AutoSize = true;
            this.chkBreachWarn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBreachWarn.Location = new System.Drawing.Point(27, 69);
            this.chkBreachWarn.Name = "chkBreachWarn";
            this.chkBreachWarn.Size = new System.Drawing.Size(96, 16);
            this.chkBreachWarn.TabIndex = 2;
            this.chkBreachWarn.Text = "读头被拆报警";
            this.chkBreachWarn.UseVisualStyleBackColor = true;
            // 
            // chkDoorOpenTooLong
            // 
            this.chkDoorOpenTooLong.AutoSize = true;
            this.chkDoorOpenTooLong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkDoorOpenTooLong.Location = new System.Drawing.Point(27, 25);
            this.chkDoorOpenTooLong.Name = "chkDoorOpenTooLong";
            this.chkDoorOpenTooLong.Size = new System.Drawing.Size(96, 16);
            this.chkDoorOpenTooLong.TabIndex = 1;
            this.chkDoorOpenTooLong.Text = "开门超时报警";
            this.chkDoorOpenTooLong.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(385, 230);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(58, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvTerminal
            // 
            this.lvTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvTerminal.BackColor = System.Drawing.SystemColors.Control;
            this.lvTerminal.LargeImageList = this.imageList1;
            this.lvTerminal.Location = new System.Drawing.Point(17, 17);
            this.lvTerminal.Name = "lvTerminal";
            this.lvTerminal.Size = new System.Drawing.Size(219, 236);
            this.lvTerminal.TabIndex = 18;
            this.lvTerminal.UseCompatibleStateImageBehavior = false;
            this.lvTerminal.DoubleClick += new System.EventHandler(this.lvTerminal_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Door.gif");
            this.imageList1.Images.SetKeyName(1, "Employee.gif");
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.Location = new System.Drawing.Point(245, 230);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(84, 23);
            this.btnSelect.TabIndex = 19;
            this.btnSelect.Text = "选择门信息";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // frmWarnSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 271);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lvTerminal);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarnSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报警设置";
            this.Load += new System.EventHandler(this.frmWarnSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mupOpenDoorTooLong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mupWarnTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
