namespace MyTerminal
{
    partial class frmDeviceSearch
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceSearch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbLocalIP = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearchTerminal = new System.Windows.Forms.Button();
            this.btnSearchTerminalByIP = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblInfo = new System.Windows.Forms.Label();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.lblIndex = new System.Windows.Forms.Label();
            this.btnBaseModel = new System.Windows.Forms.Button();
            this.colSnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceInnerVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevicePortNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceMAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceGateway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceSubNet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDestinationIP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDestinationPortNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDestinationIP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dgData);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 527);
            this.panel1.TabIndex = 0;
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            this.dgData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 28;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSnr,
            this.colTerminalNum,
            this.colDeviceSN,
            this.colDeviceInnerVersion,
            this.colDoorCount,
            this.colDeviceModel,
            this.colDeviceType,
            this.colDeviceIP,
            this.colDevicePortNum,
            this.colDeviceMAC,
            this.colDeviceGateway,
            this.colDeviceSubNet,
            this.colDestinationIP1,
            this.colDestinationPortNum,
            this.colDestinationIP2,
            this.colProductDate});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.Color.LightGray;
            this.dgData.Location = new System.Drawing.Point(0, 1);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowHeadersWidth = 21;
            this.dgData.RowTemplate.Height = 23;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(1024, 488);
            this.dgData.TabIndex = 128;
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
            this.dgData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgData_CellMouseDoubleClick);
            this.dgData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.btnSearchTerminal);
            this.flowLayoutPanel1.Controls.Add(this.btnSearchTerminalByIP);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.btnConfig);
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 489);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1024, 38);
            this.flowLayoutPanel1.TabIndex = 130;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbLocalIP);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(187, 32);
            this.panel3.TabIndex = 6;
            // 
            // cmbLocalIP
            // 
            this.cmbLocalIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbLocalIP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLocalIP.FormattingEnabled = true;
            this.cmbLocalIP.Location = new System.Drawing.Point(65, 3);
            this.cmbLocalIP.Name = "cmbLocalIP";
            this.cmbLocalIP.Size = new System.Drawing.Size(119, 25);
            this.cmbLocalIP.TabIndex = 1;
            this.cmbLocalIP.SelectedIndexChanged += new System.EventHandler(this.cmbLocalIP_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "本机IP";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSearchTerminal
            // 
            this.btnSearchTerminal.BackColor = System.Drawing.Color.White;
            this.btnSearchTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchTerminal.FlatAppearance.BorderSize = 0;
            this.btnSearchTerminal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnSearchTerminal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchTerminal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchTerminal.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnSearchTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchTerminal.Image")));
            this.btnSearchTerminal.Location = new System.Drawing.Point(196, 3);
            this.btnSearchTerminal.Name = "btnSearchTerminal";
            this.btnSearchTerminal.Size = new System.Drawing.Size(93, 32);
            this.btnSearchTerminal.TabIndex = 3;
            this.btnSearchTerminal.Text = " 搜索设备";
            this.btnSearchTerminal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchTerminal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearchTerminal.UseVisualStyleBackColor = false;
            this.btnSearchTerminal.Click += new System.EventHandler(this.btnSearchTerminal_Click);
            // 
            // btnSearchTerminalByIP
            // 
            this.btnSearchTerminalByIP.BackColor = System.Drawing.Color.White;
            this.btnSearchTerminalByIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchTerminalByIP.FlatAppearance.BorderSize = 0;
            this.btnSearchTerminalByIP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnSearchTerminalByIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchTerminalByIP.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchTerminalByIP.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnSearchTerminalByIP.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchTerminalByIP.Image")));
            this.btnSearchTerminalByIP.Location = new System.Drawing.Point(295, 3);
            this.btnSearchTerminalByIP.Name = "btnSearchTerminalByIP";
            this.btnSearchTerminalByIP.Size = new System.Drawing.Size(153, 32);
            this.btnSearchTerminalByIP.TabIndex = 4;
            this.btnSearchTerminalByIP.Text = " 指定IP地址搜索设备";
            this.btnSearchTerminalByIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchTerminalByIP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearchTerminalByIP.UseVisualStyleBackColor = false;
            this.btnSearchTerminalByIP.Click += new System.EventHandler(this.btnSearchTerminalByIP_Click);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(454, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(51, 32);
            this.panel4.TabIndex = 7;
            // 
            // btnConfig
            // 
            this.btnConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfig.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConfig.FlatAppearance.BorderSize = 0;
            this.btnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfig.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfig.ForeColor = System.Drawing.Color.White;
            this.btnConfig.Location = new System.Drawing.Point(511, 3);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(104, 32);
            this.btnConfig.TabIndex = 13;
            this.btnConfig.Text = "修改通讯配置";
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Visible = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(621, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnOk.Size = new System.Drawing.Size(113, 32);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定设备选择";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 1);
            this.panel2.TabIndex = 129;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.Crimson;
            this.lblInfo.Location = new System.Drawing.Point(0, 1);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblInfo.Size = new System.Drawing.Size(1024, 23);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmConfig});
            this.cmsMenu.Name = "cmsAccount";
            this.cmsMenu.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmConfig
            // 
            this.tsmConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsmConfig.Image")));
            this.tsmConfig.Name = "tsmConfig";
            this.tsmConfig.Size = new System.Drawing.Size(124, 22);
            this.tsmConfig.Text = "参数配置";
            this.tsmConfig.Click += new System.EventHandler(this.tsmConfig_Click);
            // 
            // lblIndex
            // 
            this.lblIndex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIndex.Location = new System.Drawing.Point(234, 1);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(55, 23);
            this.lblIndex.TabIndex = 2;
            this.lblIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBaseModel
            // 
            this.btnBaseModel.FlatAppearance.BorderSize = 0;
            this.btnBaseModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBaseModel.Location = new System.Drawing.Point(891, 1);
            this.btnBaseModel.Name = "btnBaseModel";
            this.btnBaseModel.Size = new System.Drawing.Size(130, 23);
            this.btnBaseModel.TabIndex = 3;
            this.btnBaseModel.Text = "切换到老版模式";
            this.btnBaseModel.UseVisualStyleBackColor = true;
            this.btnBaseModel.Click += new System.EventHandler(this.btnBaseModel_Click);
            // 
            // colSnr
            // 
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Gray;
            this.colSnr.DefaultCellStyle = dataGridViewCellStyle5;
            this.colSnr.HeaderText = "序号";
            this.colSnr.Name = "colSnr";
            this.colSnr.ReadOnly = true;
            this.colSnr.Width = 45;
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.HeaderText = "设备编号";
            this.colTerminalNum.Name = "colTerminalNum";
            this.colTerminalNum.ReadOnly = true;
            this.colTerminalNum.Width = 75;
            // 
            // colDeviceSN
            // 
            this.colDeviceSN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.colDeviceSN.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDeviceSN.HeaderText = "产品序列号";
            this.colDeviceSN.Name = "colDeviceSN";
            this.colDeviceSN.ReadOnly = true;
            this.colDeviceSN.Width = 92;
            // 
            // colDeviceInnerVersion
            // 
            this.colDeviceInnerVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.colDeviceInnerVersion.DefaultCellStyle = dataGridViewCellStyle7;
            this.colDeviceInnerVersion.HeaderText = "固件号";
            this.colDeviceInnerVersion.Name = "colDeviceInnerVersion";
            this.colDeviceInnerVersion.ReadOnly = true;
            this.colDeviceInnerVersion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDeviceInnerVersion.Width = 49;
            // 
            // colDoorCount
            // 
            this.colDoorCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDoorCount.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDoorCount.HeaderText = "门数";
            this.colDoorCount.Name = "colDoorCount";
            this.colDoorCount.ReadOnly = true;
            this.colDoorCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDoorCount.Width = 37;
            // 
            // colDeviceModel
            // 
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.colDeviceModel.DefaultCellStyle = dataGridViewCellStyle9;
            this.colDeviceModel.HeaderText = "产品型号";
            this.colDeviceModel.Name = "colDeviceModel";
            this.colDeviceModel.ReadOnly = true;
            // 
            // colDeviceType
            // 
            this.colDeviceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDeviceType.DefaultCellStyle = dataGridViewCellStyle10;
            this.colDeviceType.HeaderText = "产品类型";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.ReadOnly = true;
            this.colDeviceType.Width = 80;
            // 
            // colDeviceIP
            // 
            this.colDeviceIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.colDeviceIP.DefaultCellStyle = dataGridViewCellStyle11;
            this.colDeviceIP.HeaderText = "设备IP地址";
            this.colDeviceIP.Name = "colDeviceIP";
            this.colDeviceIP.ReadOnly = true;
            this.colDeviceIP.Width = 91;
            // 
            // colDevicePortNum
            // 
            this.colDevicePortNum.HeaderText = "设备端口号";
            this.colDevicePortNum.Name = "colDevicePortNum";
            this.colDevicePortNum.ReadOnly = true;
            this.colDevicePortNum.Width = 75;
            // 
            // colDeviceMAC
            // 
            this.colDeviceMAC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.colDeviceMAC.DefaultCellStyle = dataGridViewCellStyle12;
            this.colDeviceMAC.HeaderText = "设备MAC地址";
            this.colDeviceMAC.Name = "colDeviceMAC";
            this.colDeviceMAC.ReadOnly = true;
            this.colDeviceMAC.Width = 108;
            // 
            // colDeviceGateway
            // 
            this.colDeviceGateway.HeaderText = "设备网关";
            this.colDeviceGateway.Name = "colDeviceGateway";
            this.colDeviceGateway.ReadOnly = true;
            // 
            // colDeviceSubNet
            // 
            this.colDeviceSubNet.HeaderText = "设备子网掩码";
            this.colDeviceSubNet.Name = "colDeviceSubNet";
            this.colDeviceSubNet.ReadOnly = true;
            this.colDeviceSubNet.Width = 115;
            // 
            // colDestinationIP1
            // 
            this.colDestinationIP1.HeaderText = "1号服务器IP地址";
            this.colDestinationIP1.Name = "colDestinationIP1";
            this.colDestinationIP1.ReadOnly = true;
            this.colDestinationIP1.Width = 120;
            // 
            // colDestinationPortNum
            // 
            this.colDestinationPortNum.HeaderText = "服务器端口号";
            this.colDestinationPortNum.Name = "colDestinationPortNum";
            this.colDestinationPortNum.ReadOnly = true;
            // 
            // colDestinationIP2
            // 
            this.colDestinationIP2.HeaderText = "2号服务器IP地址";
            this.colDestinationIP2.Name = "colDestinationIP2";
            this.colDestinationIP2.ReadOnly = true;
            this.colDestinationIP2.Width = 120;
            // 
            // colProductDate
            // 
            this.colProductDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colProductDate.DefaultCellStyle = dataGridViewCellStyle13;
            this.colProductDate.HeaderText = "生产日期";
            this.colProductDate.Name = "colProductDate";
            this.colProductDate.ReadOnly = true;
            this.colProductDate.Width = 80;
            // 
            // frmDeviceSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 583);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnBaseModel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "frmDeviceSearch";
            this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 32);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网络设备管理";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.form_Closing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSearchTerminal;
        private System.Windows.Forms.Button btnSearchTerminalByIP;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLocalIP;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmConfig;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Button btnBaseModel;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceInnerVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevicePortNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceMAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceGateway;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceSubNet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDestinationIP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDestinationPortNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDestinationIP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductDate;
    }
}
