namespace IxroTia.Terminal
{
    partial class frmNetDeviceList7878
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNetDeviceList7878));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSearchNode = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnChangeIP = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.xTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xGateWay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xSubNet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDesIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDesIP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDesPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDoorNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xTerminalSnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnSearchByIP = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbLocalIP = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearchNode
            // 
            this.btnSearchNode.BackColor = System.Drawing.Color.FromArgb(42, 87, 165);
            this.btnSearchNode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchNode.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearchNode.FlatAppearance.BorderSize = 0;
            this.btnSearchNode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchNode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchNode.ForeColor = System.Drawing.Color.White;
            this.btnSearchNode.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchNode.Image")));
            this.btnSearchNode.Location = new System.Drawing.Point(200, 3);
            this.btnSearchNode.Name = "btnSearchNode";
            this.btnSearchNode.Size = new System.Drawing.Size(142, 29);
            this.btnSearchNode.TabIndex = 10;
            this.btnSearchNode.Text = " 搜索设备";
            this.btnSearchNode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchNode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearchNode.UseVisualStyleBackColor = false;
            this.btnSearchNode.Click += new System.EventHandler(this.btnSearchNode_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(42, 87, 165);
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(867, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(119, 29);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "确定选择";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnChangeIP
            // 
            this.btnChangeIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnChangeIP.FlatAppearance.BorderSize = 0;
            this.btnChangeIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeIP.Location = new System.Drawing.Point(461, 3);
            this.btnChangeIP.Name = "btnChangeIP";
            this.btnChangeIP.Size = new System.Drawing.Size(88, 29);
            this.btnChangeIP.TabIndex = 7;
            this.btnChangeIP.Text = "修改IP地址";
            this.btnChangeIP.UseVisualStyleBackColor = true;
            this.btnChangeIP.Visible = false;
            this.btnChangeIP.Click += new System.EventHandler(this.btnChangeIP_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfig.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConfig.FlatAppearance.BorderSize = 0;
            this.btnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfig.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfig.ForeColor = System.Drawing.Color.White;
            this.btnConfig.Location = new System.Drawing.Point(549, 3);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(104, 29);
            this.btnConfig.TabIndex = 12;
            this.btnConfig.Text = "修改通讯配置";
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Visible = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            this.dgData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(42, 87, 165);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 28;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xTerminalNum,
            this.xIP,
            this.xMac,
            this.xPort,
            this.xGateWay,
            this.xSubNet,
            this.xDeviceType,
            this.xDesIP,
            this.xDesIP2,
            this.xDesPort,
            this.xDoorNumber,
            this.xTerminalSnr});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 8.35F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(0, 0);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowHeadersWidth = 21;
            this.dgData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgData.RowTemplate.Height = 21;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(986, 529);
            this.dgData.TabIndex = 13;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            // 
            // xTerminalNum
            // 
            this.xTerminalNum.DataPropertyName = "xTerminalNum";
            this.xTerminalNum.HeaderText = "控制器编号";
            this.xTerminalNum.Name = "xTerminalNum";
            this.xTerminalNum.ReadOnly = true;
            this.xTerminalNum.Width = 85;
            // 
            // xIP
            // 
            this.xIP.DataPropertyName = "xIP";
            this.xIP.HeaderText = "设备IP地址";
            this.xIP.Name = "xIP";
            this.xIP.ReadOnly = true;
            // 
            // xMac
            // 
            this.xMac.DataPropertyName = "xMac";
            this.xMac.HeaderText = "设备MAC地址";
            this.xMac.Name = "xMac";
            this.xMac.ReadOnly = true;
            this.xMac.Width = 125;
            // 
            // xPort
            // 
            this.xPort.DataPropertyName = "xPort";
            this.xPort.HeaderText = "设备端口号";
            this.xPort.Name = "xPort";
            this.xPort.ReadOnly = true;
            this.xPort.Width = 85;
            // 
            // xGateWay
            // 
            this.xGateWay.DataPropertyName = "xGateWay";
            this.xGateWay.HeaderText = "设备网关";
            this.xGateWay.Name = "xGateWay";
            this.xGateWay.ReadOnly = true;
            // 
            // xSubNet
            // 
            this.xSubNet.DataPropertyName = "xSubNet";
            this.xSubNet.HeaderText = "设备子网掩码";
            this.xSubNet.Name = "xSubNet";
            this.xSubNet.ReadOnly = true;
            this.xSubNet.Width = 110;
            // 
            // xDeviceType
            // 
            this.xDeviceType.HeaderText = "设备类型";
            this.xDeviceType.Name = "xDeviceType";
            this.xDeviceType.ReadOnly = true;
            this.xDeviceType.Width = 80;
            // 
            // xDesIP
            // 
            this.xDesIP.DataPropertyName = "xDesIP";
            this.xDesIP.HeaderText = "1号服务器IP";
            this.xDesIP.Name = "xDesIP";
            this.xDesIP.ReadOnly = true;
            this.xDesIP.Width = 125;
            // 
            // xDesIP2
            // 
            this.xDesIP2.DataPropertyName = "xDesIP2";
            this.xDesIP2.HeaderText = "2号服务器IP";
            this.xDesIP2.Name = "xDesIP2";
            this.xDesIP2.ReadOnly = true;
            // 
            // xDesPort
            // 
            this.xDesPort.DataPropertyName = "xDesPort";
            this.xDesPort.HeaderText = "服务器端口号";
            this.xDesPort.Name = "xDesPort";
            this.xDesPort.ReadOnly = true;
            // 
            // xDoorNumber
            // 
            this.xDoorNumber.HeaderText = "门数";
            this.xDoorNumber.Name = "xDoorNumber";
            this.xDoorNumber.ReadOnly = true;
            this.xDoorNumber.Visible = false;
            this.xDoorNumber.Width = 35;
            // 
            // xTerminalSnr
            // 
            this.xTerminalSnr.HeaderText = "产品序列号";
            this.xTerminalSnr.Name = "xTerminalSnr";
            this.xTerminalSnr.ReadOnly = true;
            this.xTerminalSnr.Visible = false;
            this.xTerminalSnr.Width = 250;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnSearchByIP
            // 
            this.btnSearchByIP.BackColor = System.Drawing.Color.White;
            this.btnSearchByIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchByIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearchByIP.FlatAppearance.BorderSize = 0;
            this.btnSearchByIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchByIP.ForeColor = System.Drawing.Color.FromArgb(42, 87, 165);
            this.btnSearchByIP.Location = new System.Drawing.Point(342, 3);
            this.btnSearchByIP.Name = "btnSearchByIP";
            this.btnSearchByIP.Size = new System.Drawing.Size(119, 29);
            this.btnSearchByIP.TabIndex = 14;
            this.btnSearchByIP.Text = "指定IP搜索";
            this.btnSearchByIP.UseVisualStyleBackColor = false;
            this.btnSearchByIP.Click += new System.EventHandler(this.btnSearchByIP_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 562);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(986, 22);
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnConfig);
            this.panel1.Controls.Add(this.btnChangeIP);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnSearchByIP);
            this.panel1.Controls.Add(this.btnSearchNode);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(0, 530);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel1.Size = new System.Drawing.Size(986, 32);
            this.panel1.TabIndex = 16;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbLocalIP);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 3);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel3.Size = new System.Drawing.Size(200, 29);
            this.panel3.TabIndex = 15;
            this.panel3.Visible = false;
            // 
            // cmbLocalIP
            // 
            this.cmbLocalIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbLocalIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbLocalIP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLocalIP.FormattingEnabled = true;
            this.cmbLocalIP.Location = new System.Drawing.Point(59, 2);
            this.cmbLocalIP.Name = "cmbLocalIP";
            this.cmbLocalIP.Size = new System.Drawing.Size(119, 25);
            this.cmbLocalIP.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(0, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "本机IP";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 529);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(986, 1);
            this.panel2.TabIndex = 17;
            // 
            // frmNetDeviceList7878
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(986, 584);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNetDeviceList7878";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设备列表（双击选择该设备）";
            this.Load += new System.EventHandler(this.frmNetDeviceList7878_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSearchNode;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnChangeIP;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSearchByIP;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn xTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn xIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn xMac;
        private System.Windows.Forms.DataGridViewTextBoxColumn xPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn xGateWay;
        private System.Windows.Forms.DataGridViewTextBoxColumn xSubNet;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDesIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDesIP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDesPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDoorNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn xTerminalSnr;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cmbLocalIP;
        private System.Windows.Forms.Label label1;
    }
}
