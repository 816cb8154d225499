namespace IxroTia.Terminal
{
    partial class frmNetDeviceList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnChangeIP = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnSearchNode = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.xTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xGateWay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xSubNet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDesIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDesIP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDesPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnConfig = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnSearchByIP = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChangeIP
            // 
            this.btnChangeIP.Location = new System.Drawing.Point(358, 340);
            this.btnChangeIP.Name = "btnChangeIP";
            this.btnChangeIP.Size = new System.Drawing.Size(124, 23);
            this.btnChangeIP.TabIndex = 1;
            this.btnChangeIP.Text = "修改控制器IP地址";
            this.btnChangeIP.UseVisualStyleBackColor = true;
            this.btnChangeIP.Visible = false;
            this.btnChangeIP.Click += new System.EventHandler(this.btnChangeIP_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(670, 340);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定选择";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSearchNode
            // 
            this.btnSearchNode.Location = new System.Drawing.Point(108, 340);
            this.btnSearchNode.Name = "btnSearchNode";
            this.btnSearchNode.Size = new System.Drawing.Size(88, 23);
            this.btnSearchNode.TabIndex = 4;
            this.btnSearchNode.Text = "搜索控制器";
            this.btnSearchNode.UseVisualStyleBackColor = true;
            this.btnSearchNode.Click += new System.EventHandler(this.btnSearchNode_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "IP地址           Mac地址";
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xTerminalNum,
            this.xIP,
            this.xMac,
            this.xPort,
            this.xGateWay,
            this.xSubNet,
            this.xDesIP,
            this.xDesIP2,
            this.xDesPort});
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(12, 12);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersWidth = 21;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(939, 316);
            this.dgData.TabIndex = 6;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            // 
            // xTerminalNum
            // 
            this.xTerminalNum.DataPropertyName = "xTerminalNum";
            this.xTerminalNum.HeaderText = "控制器编号";
            this.xTerminalNum.Name = "xTerminalNum";
            this.xTerminalNum.ReadOnly = true;
            this.xTerminalNum.Width = 90;
            // 
            // xIP
            // 
            this.xIP.DataPropertyName = "xIP";
            this.xIP.HeaderText = "控制器IP地址";
            this.xIP.Name = "xIP";
            this.xIP.ReadOnly = true;
            // 
            // xMac
            // 
            this.xMac.DataPropertyName = "xMac";
            this.xMac.HeaderText = "控制器MAC地址";
            this.xMac.Name = "xMac";
            this.xMac.ReadOnly = true;
            this.xMac.Width = 125;
            // 
            // xPort
            // 
            this.xPort.DataPropertyName = "xPort";
            this.xPort.HeaderText = "控制器端口号";
            this.xPort.Name = "xPort";
            this.xPort.ReadOnly = true;
            // 
            // xGateWay
            // 
            this.xGateWay.DataPropertyName = "xGateWay";
            this.xGateWay.HeaderText = "控制器网关";
            this.xGateWay.Name = "xGateWay";
            this.xGateWay.ReadOnly = true;
            // 
            // xSubNet
            // 
            this.xSubNet.DataPropertyName = "xSubNet";
            this.xSubNet.HeaderText = "控制器子网掩码";
            this.xSubNet.Name = "xSubNet";
            this.xSubNet.ReadOnly = true;
            this.xSubNet.Width = 115;
            // 
            // xDesIP
            // 
            this.xDesIP.DataPropertyName = "xDesIP";
            this.xDesIP.HeaderText = "1号服务器IP地址";
            this.xDesIP.Name = "xDesIP";
            this.xDesIP.ReadOnly = true;
            this.xDesIP.Width = 120;
            // 
            // xDesIP2
            // 
            this.xDesIP2.DataPropertyName = "xDesIP2";
            this.xDesIP2.HeaderText = "2号服务器IP地址";
            this.xDesIP2.Name = "xDesIP2";
            this.xDesIP2.ReadOnly = true;
            this.xDesIP2.Width = 120;
            // 
            // xDesPort
            // 
            this.xDesPort.DataPropertyName = "xDesPort";
            this.xDesPort.HeaderText = "服务器端口号";
            this.xDesPort.Name = "xDesPort";
            this.xDesPort.ReadOnly = true;
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(488, 340);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(106, 23);
            this.btnConfig.TabIndex = 7;
            this.btnConfig.Text = "修改通讯配置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Visible = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 373);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(963, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // btnSearchByIP
            // 
            this.btnSearchByIP.Location = new System.Drawing.Point(202, 340);
            this.btnSearchByIP.Name = "btnSearchByIP";
            this.btnSearchByIP.Size = new System.Drawing.Size(86, 23);
            this.btnSearchByIP.TabIndex = 9;
            this.btnSearchByIP.Text = "指定IP搜索";
            this.btnSearchByIP.UseVisualStyleBackColor = true;
            this.btnSearchByIP.Click += new System.EventHandler(this.btnSearchByIP_Click);
            // 
            // frmNetDeviceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 395);
            this.Controls.Add(this.btnSearchByIP);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSearchNode);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnChangeIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNetDeviceList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查找控制器";
            this.Load += new System.EventHandler(this.frmNetDeviceList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnChangeIP;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnSearchNode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.Button btnSearchByIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn xTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn xIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn xMac;
        private System.Windows.Forms.DataGridViewTextBoxColumn xPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn xGateWay;
        private System.Windows.Forms.DataGridViewTextBoxColumn xSubNet;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDesIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDesIP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDesPort;

    }
}
