/*
 * Shows door-access controllers from the sTerminal table, sends them commands, and lists their
 * replies and live events in a grid. GetTerminal fills lvTerminal, and each item's Tag carries the
 * connection settings. Command paths go through CommTrans or the menu handlers to SendTrans2013,
 * over TCP or serial, and the replies are turned into grid rows by ParseData and CreateNewRow.
 * Monitoring runs in one of two ways: TCP and UDP listener threads pass frames to ParseResult, or
 * a serial loop on the UI thread polls packet counters. SetStatus must load the lookup DataTables
 * before any frame arrives. The is0x8A and gAsk* fields carry a pending confirmation request from
 * ParseResult to timer4_Tick.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using xcSG;
using System.Runtime.InteropServices;
using System.Text;

namespace IxroTia.Terminal
{
    public class frmProfController : System.Windows.Forms.Form
    {
        #region 初始化已有

        //移动窗体

        private System.Drawing.Point mouseOffset;//鼠标偏移量

        /// <summary>
        /// Each item's Text is "TerminalNum\r\nTerminalName" and its Tag is
        /// "PortNum,ListenPortNum,tComID,BaudRate,InnerVersion". Handlers split on '\r' or '\n' for
        /// the text and on ',' for the Tag, so both formats must stay the same as GetTerminal
        /// writes them.
        /// </summary>
        private System.Windows.Forms.ListView lvTerminal;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        /// <summary>
        /// The button's Text also holds the monitoring state. "实时监控" means idle and "停止监控" means
        /// running, and the Closing, rb2, rb3 and serial polling code compare against these exact
        /// strings.
        /// </summary>
        private System.Windows.Forms.Button btnWatchIntime;
        /// <summary>
        /// Holds at most about 200 rows, because ParseResult clears it once the count goes over
        /// 200.
        /// </summary>
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Bound by StartListen, stopped by the stop branch of btnWatchIntime_Click or by Closing,
        /// and stopping it ends the chain of Listen threads.
        /// </summary>
        private System.Net.Sockets.TcpListener tlTcpListen;
        /// <summary>
        /// Holds only the most recently started Listen thread, because each Listen call replaces it
        /// with the next accepting thread.
        /// </summary>
        private System.Threading.Thread thThreadRead;
        private System.Threading.Thread thThreadUDP;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.RichTextBox rtErrorReport;
        private System.Windows.Forms.Button btnErrorReport;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Panel plControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.Panel pl78782;
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// Range 3 to 60 seconds; its ValueChanged handler writes it to sSystemPara and copies it,
        /// in milliseconds, to timer1.Interval.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupRefreshTime;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Drives the periodic door-state refresh; btnRefresh_Click turns it on and off.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.GroupBox gbSnapImagebbb;
        private System.Windows.Forms.Button btnDisConnect;
        private System.Windows.Forms.Button btnSnapImage;
        private System.Windows.Forms.Button btnConnect;
        /// <summary>
        /// Enabled from design time and disabled on its first tick, so it works as a one-shot
        /// auto-start check after the form opens.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel plConfirm;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Button btnConfirm;
        /// <summary>
        /// Its Tag holds the remaining countdown seconds for the confirmation panel; the 39 request
        /// path sets it to 30 and timer3_Tick decrements it.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.GroupBox gbSnapImage;
        private System.Windows.Forms.Panel plVideoCard2;
        private System.Windows.Forms.Button btnVideoSouce24;
        private System.Windows.Forms.Button btnVideoSouce23;
        private System.Windows.Forms.Button btnVideoSouce22;
        private System.Windows.Forms.Button btnVideoSouce21;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel plVideoCard1;
        private System.Windows.Forms.Button btnVideoSouce14;
        private System.Windows.Forms.Button btnVideoSouce13;
        private System.Windows.Forms.Button btnVideoSouce12;
        private System.Windows.Forms.Button btnVideoSouce11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip cmLvItem;
        private System.Windows.Forms.ToolStripMenuItem tmQueryModel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tmSepcialModelOpen;
        private System.Windows.Forms.ToolStripMenuItem tmSepcialModelClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.NumericUpDown nudPortNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudMachineNo;
        private System.Windows.Forms.Label label5;
        private IPAddressControlLib.IPAddressControl txtIP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudWaitSecond;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox lstResult;
        /// <summary>
        /// Started by a 0x8A confirmation request in ParseResult; its tick turns itself off and
        /// runs the wait loop.
        /// </summary>
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.CheckBox chkOperaCode;
        private System.Windows.Forms.CheckBox chkComfirm;
        private System.Windows.Forms.Panel plTopBanner;
        private System.Windows.Forms.Label lblExit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn xCardType;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DoorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperaStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn SignTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;

/// <summary>
/// Owns the timers, image lists and context menu created with it, and Dispose releases them.
/// </summary>
private System.ComponentModel.IContainer components = null;

        public frmProfController()
        {
            InitializeComponent();
          
        }

        /// <summary>
        /// Releases the designer-created components only on explicit disposal, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windwos 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProfController));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lvTerminal = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.btnWatchIntime = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.dgData = new System.Windows.Forms.DataGridView();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperaStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SignTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.plVideoCard1 = new System.Windows.Forms.Panel();
            this.btnVideoSouce14 = new System.Windows.Forms.Button();
            this.btnVideoSouce13 = new System.Windows.Forms.Button();
            this.btnVideoSouce12 = new System.Windows.Forms.Button();
            this.btnVideoSouce11 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.rtErrorReport = new System.Windows.Forms.RichTextBox();
            this.btnErrorReport = new System.Windows.Forms.Button();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.plTopBanner = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblExit = new System.Windows.Forms.Label();
            this.plControl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.pl78782 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.nupRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.gbSnapImagebbb = new System.Windows.Forms.GroupBox();
            this.btnDisConnect = new System.Windows.Forms.Button();
            this.btnSnapImage = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.plConfirm = new System.Windows.Forms.Panel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.gbSnapImage = new System.Windows.Forms.GroupBox();
            this.plVideoCard2 = new System.Windows.Forms.Panel();
            this.btnVideoSouce24 = new System.Windows.Forms.Button();
            this.btnVideoSouce23 = new System.Windows.Forms.Button();
            this.btnVideoSouce22 = new System.Windows.Forms.Button();
            this.btnVideoSouce21 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();

            this.cmLvItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmQueryModel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmSepcialModelOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tmSepcialModelClose = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudWaitSecond = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.nudPortNum = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudMachineNo = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIP = new IPAddressControlLib.IPAddressControl();
            this.label6 = new System.Windows.Forms.Label();
            this.lstResult = new System.Windows.Forms.ListBox();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.chkOperaCode = new System.Windows.Forms.CheckBox();
            this.chkComfirm = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.plControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pl78782.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupRefreshTime)).BeginInit();
            this.gbSnapImagebbb.SuspendLayout();
            this.plConfirm.SuspendLayout();
            this.plTopBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbSnapImage.SuspendLayout();
            this.plVideoCard2.SuspendLayout();
            this.plVideoCard1.SuspendLayout();
            this.cmLvItem.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMachineNo)).BeginInit();
            this.SuspendLayout();
            // 
            // lvTerminal
            // 
            this.lvTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTerminal.BackColor = System.Drawing.SystemColors.Control;
            this.lvTerminal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTerminal.LargeImageList = this.imageList1;
            this.lvTerminal.Location = new System.Drawing.Point(12, 12);
            this.lvTerminal.Name = "lvTerminal";
            this.lvTerminal.Size = new System.Drawing.Size(733, 199);
            this.lvTerminal.TabIndex = 17;
            this.lvTerminal.UseCompatibleStateImageBehavior = false;
            this.lvTerminal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvTerminal_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Terminal.gif");
            // 
            // button1
            // 
            
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "开内门";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnClick);
            // 
            // button2
            // 
            
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(81, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 19;
            this.button2.Text = "开外门";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnClick);
            // 
            // button3
            // 
            
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Location = new System.Drawing.Point(162, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 20;
            this.button3.Tag = "176";
            this.button3.Text = "紧急闭锁";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnClick);
            // 
            // button4
            // 
            
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.Location = new System.Drawing.Point(243, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 21;
            this.button4.Tag = "177";
            this.button4.Text = "紧急双开";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btnClick);
            // 
            // button5
            // 
            
            this.button5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button5.Location = new System.Drawing.Point(324, 0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(92, 23);
            this.button5.TabIndex = 22;
            this.button5.Tag = "179";
            this.button5.Text = "联动状态查询";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.btnClick);
            // 
            // button6
            // 
            
            this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6.ForeColor = System.Drawing.Color.Red;
            this.button6.Location = new System.Drawing.Point(520, 0);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(45, 23);
            this.button6.TabIndex = 23;
            this.button6.Tag = "178";
            this.button6.Text = "复位";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.btnClick);
            // 
            // btnWatchIntime
            // 
            this.btnWatchIntime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWatchIntime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWatchIntime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWatchIntime.ForeColor = System.Drawing.Color.Green;
            this.btnWatchIntime.ImageIndex = 0;
            this.btnWatchIntime.ImageList = this.imageList2;
            this.btnWatchIntime.Location = new System.Drawing.Point(751, 217);
            this.btnWatchIntime.Name = "btnWatchIntime";
            this.btnWatchIntime.Size = new System.Drawing.Size(120, 35);
            this.btnWatchIntime.TabIndex = 24;
            this.btnWatchIntime.Text = "实时监控";
            this.btnWatchIntime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWatchIntime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWatchIntime.UseVisualStyleBackColor = true;
            this.btnWatchIntime.Click += new System.EventHandler(this.btnWatchIntime_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "play.gif");
            this.imageList2.Images.SetKeyName(1, "pause.gif");
            this.imageList2.Images.SetKeyName(2, "全屏.PNG");
            this.imageList2.Images.SetKeyName(3, "半屏.PNG");
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmployeeID,
            this.CardID,
            this.xCardType,
            this.EmployeeName,
            this.DoorName,
            this.OperaStatus,
            this.SignTime,
            this.Remark});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(14, 258);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.RowHeadersWidth = 21;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(857, 315);
            this.dgData.TabIndex = 25;
            this.dgData.Tag = "0";
            // 
            // EmployeeID
            // 
            this.EmployeeID.DataPropertyName = "EmployeeID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EmployeeID.DefaultCellStyle = dataGridViewCellStyle4;
            this.EmployeeID.HeaderText = "编号";
            this.EmployeeID.Name = "EmployeeID";
            this.EmployeeID.ReadOnly = true;
            this.EmployeeID.Width = 75;
            // 
            // CardID
            // 
            this.CardID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CardID.DefaultCellStyle = dataGridViewCellStyle5;
            this.CardID.HeaderText = "卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 57;
            // 
            // xCardType
            // 
            this.xCardType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.xCardType.DataPropertyName = "xCardType";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.xCardType.DefaultCellStyle = dataGridViewCellStyle6;
            this.xCardType.HeaderText = "卡类型";
            this.xCardType.Name = "xCardType";
            this.xCardType.ReadOnly = true;
            this.xCardType.Width = 69;
            // 
            // EmployeeName
            // 
            this.EmployeeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EmployeeName.DefaultCellStyle = dataGridViewCellStyle7;
            this.EmployeeName.HeaderText = "姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 57;
            // 
            // DoorName
            // 
            this.DoorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DoorName.HeaderText = "设备/门名称";
            this.DoorName.Name = "DoorName";
            this.DoorName.ReadOnly = true;
            this.DoorName.Width = 98;
            // 
            // OperaStatus
            // 
            this.OperaStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.OperaStatus.HeaderText = "操作状态";
            this.OperaStatus.Name = "OperaStatus";
            this.OperaStatus.ReadOnly = true;
            this.OperaStatus.Width = 81;
            // 
            // SignTime
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SignTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.SignTime.HeaderText = "操作时间";
            this.SignTime.Name = "SignTime";
            this.SignTime.ReadOnly = true;
            this.SignTime.Width = 125;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 500;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 23);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 576);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(883, 22);
            this.statusStrip1.TabIndex = 26;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // plVideoCard1
            // 
            this.plVideoCard1.Controls.Add(this.btnVideoSouce14);
            this.plVideoCard1.Controls.Add(this.btnVideoSouce13);
            this.plVideoCard1.Controls.Add(this.btnVideoSouce12);
            this.plVideoCard1.Controls.Add(this.btnVideoSouce11);
            this.plVideoCard1.Controls.Add(this.label2);
            this.plVideoCard1.Location = new System.Drawing.Point(6, 20);
            this.plVideoCard1.Name = "plVideoCard1";
            this.plVideoCard1.Size = new System.Drawing.Size(243, 221);
            this.plVideoCard1.TabIndex = 49;
            this.plVideoCard1.Visible = false;
            
            // 
            // btnVideoSouce14
            // 
            this.btnVideoSouce14.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce14.Location = new System.Drawing.Point(210, 187);
            this.btnVideoSouce14.Name = "btnVideoSouce14";
            this.btnVideoSouce14.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce14.TabIndex = 49;
            this.btnVideoSouce14.Text = "4";
            this.btnVideoSouce14.UseVisualStyleBackColor = true;
            this.btnVideoSouce14.Click += new System.EventHandler(this.btnVideoSouce1_Click);
            // 
            // btnVideoSouce13
            // 
            this.btnVideoSouce13.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce13.Location = new System.Drawing.Point(179, 187);
            this.btnVideoSouce13.Name = "btnVideoSouce13";
            this.btnVideoSouce13.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce13.TabIndex = 48;
            this.btnVideoSouce13.Text = "3";
            this.btnVideoSouce13.UseVisualStyleBackColor = true;
            this.btnVideoSouce13.Click += new System.EventHandler(this.btnVideoSouce1_Click);
            // 
            // btnVideoSouce12
            // 
            this.btnVideoSouce12.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce12.Location = new System.Drawing.Point(148, 187);
            this.btnVideoSouce12.Name = "btnVideoSouce12";
            this.btnVideoSouce12.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce12.TabIndex = 47;
            this.btnVideoSouce12.Tag = "";
            this.btnVideoSouce12.Text = "2";
            this.btnVideoSouce12.UseVisualStyleBackColor = true;
            this.btnVideoSouce12.Click += new System.EventHandler(this.btnVideoSouce1_Click);
            // 
            // btnVideoSouce11
            // 
            this.btnVideoSouce11.ForeColor = System.Drawing.Color.Red;
            this.btnVideoSouce11.Location = new System.Drawing.Point(117, 187);
            this.btnVideoSouce11.Name = "btnVideoSouce11";
            this.btnVideoSouce11.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce11.TabIndex = 46;
            this.btnVideoSouce11.Tag = "";
            this.btnVideoSouce11.Text = "1";
            this.btnVideoSouce11.UseVisualStyleBackColor = true;
            this.btnVideoSouce11.Click += new System.EventHandler(this.btnVideoSouce1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Green;
            this.label2.Location = new System.Drawing.Point(-1, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 45;
            this.label2.Text = "视频监控1号卡";
            // 
            // button7
            // 
            
            this.button7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button7.Location = new System.Drawing.Point(422, 0);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(92, 23);
            this.button7.TabIndex = 28;
            this.button7.Tag = "55";
            this.button7.Text = "门磁状态查询";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.btnClick);
            // 
            // picInfo
            // 
            this.picInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInfo.BackgroundImage")));
            this.picInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picInfo.Location = new System.Drawing.Point(216, 315);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(391, 50);
            this.picInfo.TabIndex = 29;
            this.picInfo.TabStop = false;
            this.picInfo.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Location = new System.Drawing.Point(679, 224);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(66, 23);
            this.btnClear.TabIndex = 30;
            this.btnClear.Text = "清除显示";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // rtErrorReport
            // 
            this.rtErrorReport.Location = new System.Drawing.Point(14, 258);
            this.rtErrorReport.Name = "rtErrorReport";
            this.rtErrorReport.ReadOnly = true;
            this.rtErrorReport.Size = new System.Drawing.Size(857, 245);
            this.rtErrorReport.TabIndex = 31;
            this.rtErrorReport.Text = "";
            this.rtErrorReport.Visible = false;
            this.rtErrorReport.Click += new System.EventHandler(this.rtErrorReport_Click);
            // 
            // btnErrorReport
            // 
            
            this.btnErrorReport.ForeColor = System.Drawing.Color.Red;
            this.btnErrorReport.Location = new System.Drawing.Point(582, 224);
            this.btnErrorReport.Name = "btnErrorReport";
            this.btnErrorReport.Size = new System.Drawing.Size(93, 23);
            this.btnErrorReport.TabIndex = 32;
            this.btnErrorReport.Tag = "178";
            this.btnErrorReport.Text = "查看错误报告";
            this.btnErrorReport.UseVisualStyleBackColor = true;
            this.btnErrorReport.Visible = false;
            this.btnErrorReport.Click += new System.EventHandler(this.btnErrorReport_Click);
            // 
            // picPhoto
            // 
            this.picPhoto.Anchor =  ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top| System.Windows.Forms.AnchorStyles.Right)));
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Image = ((System.Drawing.Image)(resources.GetObject("picPhoto.Image")));
            this.picPhoto.InitialImage = ((System.Drawing.Image)(resources.GetObject("picPhoto.InitialImage")));
            this.picPhoto.Location = new System.Drawing.Point(751, 12);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(120, 160);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPhoto.TabIndex = 33;
            this.picPhoto.TabStop = false;
            // 
            // plTopBanner
            // 
            this.plTopBanner.BackColor = System.Drawing.Color.Beige;
            this.plTopBanner.Controls.Add(this.pictureBox1);
            this.plTopBanner.Controls.Add(this.label8);
            this.plTopBanner.Controls.Add(this.lblExit);
            this.plTopBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTopBanner.Location = new System.Drawing.Point(0, 0);
            this.plTopBanner.Name = "plTopBanner";
            this.plTopBanner.Size = new System.Drawing.Size(377, 35);
            this.plTopBanner.TabIndex = 49;
            this.plTopBanner.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plBanner_MouseMove);
            this.plTopBanner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plBanner_MouseDown);
            this.plTopBanner.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plBanner_MouseUp);
            // 
            // label8
            // 
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Font = new System.Drawing.Font("宋体", 9.75F);
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(30, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 23);
            this.label8.TabIndex = 1;
            this.label8.Text = "请求确认";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExit
            // 
            this.lblExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExit.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblExit.ForeColor = System.Drawing.Color.Gray;
            this.lblExit.Location = new System.Drawing.Point(348, 6);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(23, 23);
            this.lblExit.TabIndex = 0;
            this.lblExit.Text = "×";
            this.lblExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExit.Click += new System.EventHandler(this.lblExit_Click);
            // 
            // plControl
            // 
            this.plControl.Controls.Add(this.button1);
            this.plControl.Controls.Add(this.button2);
            this.plControl.Controls.Add(this.button3);
            this.plControl.Controls.Add(this.button4);
            this.plControl.Controls.Add(this.button5);
            this.plControl.Controls.Add(this.button6);
            this.plControl.Controls.Add(this.button7);
            this.plControl.Location = new System.Drawing.Point(12, 223);
            this.plControl.Name = "plControl";
            this.plControl.Size = new System.Drawing.Size(565, 23);
            this.plControl.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rb3);
            this.panel1.Controls.Add(this.rb2);
            this.panel1.Controls.Add(this.rb1);
            this.panel1.Location = new System.Drawing.Point(12, 223);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(565, 23);
            this.panel1.TabIndex = 35;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Checked = true;
            this.rb3.ForeColor = System.Drawing.Color.Tomato;
            this.rb3.Location = new System.Drawing.Point(255, 3);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(131, 16);
            this.rb3.TabIndex = 2;
            this.rb3.TabStop = true;
            this.rb3.Text = "只显示所有串口设备";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb3_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.ForeColor = System.Drawing.Color.LimeGreen;
            this.rb2.Location = new System.Drawing.Point(112, 3);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(131, 16);
            this.rb2.TabIndex = 1;
            this.rb2.Text = "只显示所有网络设备";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(5, 3);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(95, 16);
            this.rb1.TabIndex = 0;
            this.rb1.Text = "显示所有设备";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.Visible = false;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // pl78782
            // 
            this.pl78782.Controls.Add(this.btnRefresh);
            this.pl78782.Controls.Add(this.nupRefreshTime);

            this.pl78782.Controls.Add(this.label1);
            this.pl78782.Location = new System.Drawing.Point(12, 223);
            this.pl78782.Name = "pl78782";
            this.pl78782.Size = new System.Drawing.Size(565, 23);
            this.pl78782.TabIndex = 36;
            this.pl78782.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Location = new System.Drawing.Point(337, -1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(93, 25);
            this.btnRefresh.TabIndex = 37;
            this.btnRefresh.Text = "开启自动刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // nupRefreshTime
            // 
            this.nupRefreshTime.Location = new System.Drawing.Point(261, 1);
            this.nupRefreshTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nupRefreshTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nupRefreshTime.Name = "nupRefreshTime";
            this.nupRefreshTime.Size = new System.Drawing.Size(44, 21);
            this.nupRefreshTime.TabIndex = 36;
            this.nupRefreshTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nupRefreshTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nupRefreshTime.ValueChanged += new System.EventHandler(this.nupRefreshTime_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(162, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 35;
            this.label1.Text = "门状态刷新间隔：        秒钟";

            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "Door.gif");
            this.imageList3.Images.SetKeyName(1, "DoorBad.gif");
            this.imageList3.Images.SetKeyName(2, "DoorOpened.gif");
            this.imageList3.Images.SetKeyName(3, "DoorUnComm.GIF");
            // 
            // gbSnapImagebbb
            // 
            this.gbSnapImagebbb.Controls.Add(this.btnDisConnect);
            this.gbSnapImagebbb.Controls.Add(this.btnSnapImage);
            this.gbSnapImagebbb.Controls.Add(this.btnConnect);
            this.gbSnapImagebbb.Location = new System.Drawing.Point(505, 179);
            this.gbSnapImagebbb.Name = "gbSnapImagebbb";
            this.gbSnapImagebbb.Size = new System.Drawing.Size(181, 50);
            this.gbSnapImagebbb.TabIndex = 37;
            this.gbSnapImagebbb.TabStop = false;
            this.gbSnapImagebbb.VisibleChanged += new System.EventHandler(this.gbSnapImage_VisibleChanged);
            // 
            // btnDisConnect
            // 
            this.btnDisConnect.Location = new System.Drawing.Point(122, 20);
            this.btnDisConnect.Name = "btnDisConnect";
            this.btnDisConnect.Size = new System.Drawing.Size(50, 23);
            this.btnDisConnect.TabIndex = 3;
            this.btnDisConnect.Text = "断开";
            this.btnDisConnect.UseVisualStyleBackColor = true;
            this.btnDisConnect.Visible = false;
            this.btnDisConnect.Click += new System.EventHandler(this.btnDisConnect_Click);
            // 
            // btnSnapImage
            // 
            this.btnSnapImage.ForeColor = System.Drawing.Color.Red;
            this.btnSnapImage.Location = new System.Drawing.Point(65, 19);
            this.btnSnapImage.Name = "btnSnapImage";
            this.btnSnapImage.Size = new System.Drawing.Size(51, 23);
            this.btnSnapImage.TabIndex = 2;
            this.btnSnapImage.Text = "拍照";
            this.btnSnapImage.UseVisualStyleBackColor = true;
            this.btnSnapImage.Visible = false;
            this.btnSnapImage.Click += new System.EventHandler(this.btnSnapImage_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(10, 19);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(50, 23);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "连接";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // plConfirm
            // 
            this.plConfirm.BackColor = System.Drawing.Color.White;
            this.plConfirm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plConfirm.Controls.Add(this.plTopBanner);
            this.plConfirm.Controls.Add(this.btnConfirm);
            this.plConfirm.Controls.Add(this.lblConfirm);
            this.plConfirm.Location = new System.Drawing.Point(228, 75);
            this.plConfirm.Name = "plConfirm";
            this.plConfirm.Size = new System.Drawing.Size(379, 158);
            this.plConfirm.TabIndex = 38;
            this.plConfirm.Visible = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnConfirm.ForeColor = System.Drawing.Color.Red;
            this.btnConfirm.Location = new System.Drawing.Point(120, 108);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(137, 28);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "30秒确认通过";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblConfirm
            // 
            this.lblConfirm.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConfirm.ForeColor = System.Drawing.Color.Red;
            this.lblConfirm.Location = new System.Drawing.Point(15, 66);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(347, 23);
            this.lblConfirm.TabIndex = 0;
            this.lblConfirm.Text = "请求确认通过！";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tag = "30";
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // gbSnapImage
            // 
            this.gbSnapImage.Controls.Add(this.plVideoCard2);
            this.gbSnapImage.Controls.Add(this.plVideoCard1);
            this.gbSnapImage.Controls.Add(this.gbSnapImagebbb);
            this.gbSnapImage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbSnapImage.Location = new System.Drawing.Point(12, 5);
            this.gbSnapImage.Name = "gbSnapImage";
            this.gbSnapImage.Size = new System.Drawing.Size(501, 247);
            this.gbSnapImage.TabIndex = 39;
            this.gbSnapImage.TabStop = false;
            this.gbSnapImage.Text = "视频监控窗口";
            this.gbSnapImage.Visible = false;
            // 
            // plVideoCard2
            // 
            this.plVideoCard2.Controls.Add(this.btnVideoSouce24);
            this.plVideoCard2.Controls.Add(this.btnVideoSouce23);
            this.plVideoCard2.Controls.Add(this.btnVideoSouce22);
            this.plVideoCard2.Controls.Add(this.btnVideoSouce21);
            this.plVideoCard2.Controls.Add(this.label3);
            this.plVideoCard2.Location = new System.Drawing.Point(252, 20);
            this.plVideoCard2.Name = "plVideoCard2";
            this.plVideoCard2.Size = new System.Drawing.Size(243, 221);
            this.plVideoCard2.TabIndex = 50;
            this.plVideoCard2.Visible = false;
            // 
            // btnVideoSouce24
            // 
            this.btnVideoSouce24.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce24.Location = new System.Drawing.Point(211, 185);
            this.btnVideoSouce24.Name = "btnVideoSouce24";
            this.btnVideoSouce24.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce24.TabIndex = 54;
            this.btnVideoSouce24.Text = "4";
            this.btnVideoSouce24.UseVisualStyleBackColor = true;
            this.btnVideoSouce24.Click += new System.EventHandler(this.btnVideoSouce2_Click);
            // 
            // btnVideoSouce23
            // 
            this.btnVideoSouce23.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce23.Location = new System.Drawing.Point(180, 185);
            this.btnVideoSouce23.Name = "btnVideoSouce23";
            this.btnVideoSouce23.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce23.TabIndex = 53;
            this.btnVideoSouce23.Text = "3";
            this.btnVideoSouce23.UseVisualStyleBackColor = true;
            this.btnVideoSouce23.Click += new System.EventHandler(this.btnVideoSouce2_Click);
            // 
            // btnVideoSouce22
            // 
            this.btnVideoSouce22.ForeColor = System.Drawing.Color.Green;
            this.btnVideoSouce22.Location = new System.Drawing.Point(149, 185);
            this.btnVideoSouce22.Name = "btnVideoSouce22";
            this.btnVideoSouce22.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce22.TabIndex = 52;
            this.btnVideoSouce22.Text = "2";
            this.btnVideoSouce22.UseVisualStyleBackColor = true;
            this.btnVideoSouce22.Click += new System.EventHandler(this.btnVideoSouce2_Click);
            // 
            // btnVideoSouce21
            // 
            this.btnVideoSouce21.ForeColor = System.Drawing.Color.Red;
            this.btnVideoSouce21.Location = new System.Drawing.Point(118, 185);
            this.btnVideoSouce21.Name = "btnVideoSouce21";
            this.btnVideoSouce21.Size = new System.Drawing.Size(25, 23);
            this.btnVideoSouce21.TabIndex = 51;
            this.btnVideoSouce21.Text = "1";
            this.btnVideoSouce21.UseVisualStyleBackColor = true;
            this.btnVideoSouce21.Click += new System.EventHandler(this.btnVideoSouce2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Green;
            this.label3.Location = new System.Drawing.Point(0, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 50;
            this.label3.Text = "视频监控2号卡";

            // 
            // cmLvItem
            // 
            this.cmLvItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmQueryModel,
            this.toolStripMenuItem1,
            this.tmSepcialModelOpen,
            this.tmSepcialModelClose});
            this.cmLvItem.Name = "cmLvItem";
            this.cmLvItem.Size = new System.Drawing.Size(149, 76);
            // 
            // tmQueryModel
            // 
            this.tmQueryModel.Name = "tmQueryModel";
            this.tmQueryModel.Size = new System.Drawing.Size(148, 22);
            this.tmQueryModel.Text = "工作模式查询";
            this.tmQueryModel.Click += new System.EventHandler(this.tmQueryModel_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // tmSepcialModelOpen
            // 
            this.tmSepcialModelOpen.Name = "tmSepcialModelOpen";
            this.tmSepcialModelOpen.Size = new System.Drawing.Size(148, 22);
            this.tmSepcialModelOpen.Text = "开启特殊模式";
            this.tmSepcialModelOpen.Click += new System.EventHandler(this.tmSepcialModelOpen_Click);
            // 
            // tmSepcialModelClose
            // 
            this.tmSepcialModelClose.Name = "tmSepcialModelClose";
            this.tmSepcialModelClose.Size = new System.Drawing.Size(148, 22);
            this.tmSepcialModelClose.Text = "关闭特殊模式";
            this.tmSepcialModelClose.Click += new System.EventHandler(this.tmSepcialModelClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudWaitSecond);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnOpen);
            this.groupBox1.Controls.Add(this.nudPortNum);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.nudMachineNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtIP);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(6, 210);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 164);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // nudWaitSecond
            // 
            this.nudWaitSecond.Location = new System.Drawing.Point(94, 100);
            this.nudWaitSecond.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nudWaitSecond.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWaitSecond.Name = "nudWaitSecond";
            this.nudWaitSecond.Size = new System.Drawing.Size(85, 21);
            this.nudWaitSecond.TabIndex = 30;
            this.nudWaitSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudWaitSecond.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(203, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "确认等待时间：               秒钟";
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(158, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(52, 25);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(94, 130);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(58, 25);
            this.btnOpen.TabIndex = 25;
            this.btnOpen.Text = "打开";
            this.btnOpen.UseVisualStyleBackColor = true;
            // 
            // nudPortNum
            // 
            this.nudPortNum.Location = new System.Drawing.Point(94, 73);
            this.nudPortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortNum.Name = "nudPortNum";
            this.nudPortNum.Size = new System.Drawing.Size(116, 21);
            this.nudPortNum.TabIndex = 24;
            this.nudPortNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPortNum.Value = new decimal(new int[] {
            5005,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "指纹机端口号：";
            // 
            // nudMachineNo
            // 
            this.nudMachineNo.Location = new System.Drawing.Point(94, 19);
            this.nudMachineNo.Name = "nudMachineNo";
            this.nudMachineNo.Size = new System.Drawing.Size(116, 21);
            this.nudMachineNo.TabIndex = 22;
            this.nudMachineNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMachineNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMachineNo.ValueChanged += new System.EventHandler(this.nudMachineNo_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "指纹机编号：";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtIP.Location = new System.Drawing.Point(94, 46);
            this.txtIP.MinimumSize = new System.Drawing.Size(116, 21);
            this.txtIP.Name = "txtIP";
            this.txtIP.ReadOnly = false;
            this.txtIP.Size = new System.Drawing.Size(116, 21);
            this.txtIP.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "指纹机IP地址：";
            // 
            // lstResult
            // 
            this.lstResult.FormattingEnabled = true;
            this.lstResult.ItemHeight = 12;
            this.lstResult.Location = new System.Drawing.Point(382, 256);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(489, 244);
            this.lstResult.TabIndex = 41;
            this.lstResult.Visible = false;
            this.lstResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstResult_MouseDoubleClick);
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // chkOperaCode
            // 
            this.chkOperaCode.AutoSize = true;
            this.chkOperaCode.ForeColor = System.Drawing.Color.Gray;
            this.chkOperaCode.Location = new System.Drawing.Point(751, 178);
            this.chkOperaCode.Name = "chkOperaCode";
            this.chkOperaCode.Size = new System.Drawing.Size(120, 16);
            this.chkOperaCode.TabIndex = 42;
            this.chkOperaCode.Text = "播放刷卡提示语音";
            this.chkOperaCode.UseVisualStyleBackColor = true;
            // 
            // chkComfirm
            // 
            this.chkComfirm.AutoSize = true;
            this.chkComfirm.Checked = true;
            this.chkComfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkComfirm.ForeColor = System.Drawing.Color.Gray;
            this.chkComfirm.Location = new System.Drawing.Point(751, 195);
            this.chkComfirm.Name = "chkComfirm";
            this.chkComfirm.Size = new System.Drawing.Size(120, 16);
            this.chkComfirm.TabIndex = 43;
            this.chkComfirm.Text = "播放确认提醒语音";
            this.chkComfirm.UseVisualStyleBackColor = true;
            // 
            // frmProfController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 598);
            this.Controls.Add(this.chkComfirm);
            this.Controls.Add(this.chkOperaCode);
            this.Controls.Add(this.plConfirm);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.gbSnapImage);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.picInfo);
            this.Controls.Add(this.btnErrorReport);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnWatchIntime);
            this.Controls.Add(this.lvTerminal);
            this.Controls.Add(this.rtErrorReport);
            this.Controls.Add(this.plControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pl78782);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmProfController";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "实时监控";
            this.Load += new System.EventHandler(this.frmProfController_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmProfController_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.plControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pl78782.ResumeLayout(false);
            this.pl78782.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupRefreshTime)).EndInit();
            this.gbSnapImagebbb.ResumeLayout(false);
            this.plConfirm.ResumeLayout(false);
            this.plTopBanner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbSnapImage.ResumeLayout(false);
            this.plVideoCard2.ResumeLayout(false);
            this.plVideoCard2.PerformLayout();
            this.plVideoCard1.ResumeLayout(false);
            this.plVideoCard1.PerformLayout();
            this.cmLvItem.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMachineNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion    

        #region 系统定义
        #region 导入dll

        /// <summary>
        /// Native call into castle1.dll; gbSnapImage_VisibleChanged uses it to read the
        /// capture-card count, and its catch shows a message if the call throws.
        /// </summary>
        [DllImport("castle1.dll")]
        private static extern int VCAGetDevNum1();
        /// <summary>
        /// Win32 Sleep blocks the calling thread for the given milliseconds. CommTrans and
        /// SocketTrans call it on the UI thread, so the window stops repainting for that time.
        /// </summary>
        [DllImport("Kernel32.dll")]
        static extern void Sleep(int dwMilliseconds); 
        #endregion

        #region 全局变量

        /// <summary>
        /// Single data-access object used for every query and insert in this form.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// Capture-card count read from VCAGetDevNum1 when the snapshot group becomes visible.
        /// </summary>
        private int pCardCount = 0;
        /// <summary>
        /// Design-time position of plConfirm, captured in Load so a new confirmation request can
        /// put the panel back there after the user has dragged it.
        /// </summary>
        private int oLeft = 0;//控制confirm位置
        private int oTop = 0;

        /// <summary>
        /// Set to the highest listen port chosen when monitoring starts, and reused as the TCP port
        /// when a 0x8B answer is sent back to the requesting controller.
        /// </summary>
        private int gListenPortNum = 15000;
        /// <summary>
        /// Counts frames being handled by the listener threads. Each handler increments it before
        /// work and decrements it after, and the stop path waits up to five seconds for it to reach
        /// zero.
        /// </summary>
        private int SubTreadCount = 0;
        /// <summary>
        /// Reset when monitoring starts and incremented for every frame that matches a listed
        /// controller; the count is shown in the status bar.
        /// </summary>
        private int MonitorDataCount = 0;

        /// <summary>
        /// Port handed to the ListenUDP thread through a field, because ThreadStart takes no
        /// arguments.
        /// </summary>
        private int intPortNumUDP = 0;//UDP监听定位

        /// <summary>
        /// True while timer1_Tick runs a door-state refresh; the serial polling loop then waits
        /// instead of querying.
        /// </summary>
        private bool StopMonitor = false;

        /// <summary>
        /// Loop condition for ListenUDP; StartListenUDP sets it and the stop path clears it.
        /// </summary>
        private bool UdpFlag = true;
        private System.Net.Sockets.UdpClient udpclient = null;

        private System.Threading.Mutex MyMutex = null;

        /// <summary>
        /// Grid row of the latest confirmation request (operation code 39); btnConfirm_Click
        /// updates that row's status and colour.
        /// </summary>
        private int idxRows = 0;//当前行

        /// <summary>
        /// Table name read from sSystemPara.DatabaseName; swipe records are inserted into it when
        /// enToDatabase is set.
        /// </summary>
        private string xDataTableName = "mData";//保存的数据表名

        private bool enToDatabase = false;

        /// <summary>
        /// When enDeadline is set, dtDeadline holds the mDeadLine rows valid for today, loaded in
        /// SetStatus, and a card swipe counts as valid only inside one of its time ranges.
        /// </summary>
        private bool enDeadline = false;
        private DataTable dtDeadline = null; 

        /// <summary>
        /// Lookup tables loaded by SetStatus when monitoring starts and disposed when it stops;
        /// ParseResult and the serial ParseData read them, so they must be loaded first.
        /// </summary>
        private DataTable dtCardType = null;
        private DataTable dtEmployee = null;
        private DataTable dtDoor = null;
        private DataTable dtReader = null;

        /// <summary>
        /// Last result of GetTerminal; GetTerminalLoginInfo reads controller passwords from it.
        /// </summary>
        private DataTable dtTerminal = null;

        /// <summary>
        /// Pending 0x8A confirmation request: the flag, the three card bytes, the controller number
        /// and the sender's address. ParseResult sets them and timer4_Tick loops while the flag is
        /// set.
        /// </summary>
        private bool is0x8A = false;
        private byte[] gAskCardBuff = new byte[3];
        private int gAskTerminalNum = 0;
        private string gAskRemoteIP = "127.0.0.1";

        /// <summary>
        /// Chime played for confirmation requests when chkComfirm is checked.
        /// </summary>
        private string gSoundFileName = System.Windows.Forms.Application.StartupPath + "\\Voices\\" + "dingdong.wav";
        #endregion
        #endregion

        #region frmProfController_Load
        /// <summary>
        /// Load handler: builds the terminal list, reads system parameters and adjusts the layout
        /// by product version. The form closes if no controller is listed at the end.
        /// </summary>
        private void frmProfController_Load(object sender, System.EventArgs e)
        {
            //初始化移动坐标
            oLeft = plConfirm.Left;
            // The panel can later be dragged, so its starting point is kept here for resets.
            oTop = plConfirm.Top;

            // Image.FromFile throws if ReStart.jpg is missing from the startup folder, so the rest
            // of Load then does not run.
            picInfo.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ReStart.jpg"));

            //默认读取所有膥堪
            GetTerminal(2);
            // Serial controllers are listed first; if there are none, the list switches to network
            // controllers, and checking rb2 also fires its CheckedChanged reload.
            if (lvTerminal.Items.Count == 0) 
            { 
                rb2.Checked = true; 
                GetTerminal(1);
            }

            //初始化数据框
            InitDataGrid();

            // Reads the first sSystemPara row, so that table needs at least one row or the indexer
            // throws.
            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            decimal RefreshTime = Convert.ToDecimal(ds.Tables[0].Rows[0]["RefreshTime"]);
            enToDatabase = Convert.ToBoolean(ds.Tables[0].Rows[0]["enToDatabase"]);
            xDataTableName = ds.Tables[0].Rows[0]["DatabaseName"].ToString();
            enDeadline = Convert.ToBoolean(ds.Tables[0].Rows[0]["enDeadline"]);
            gFunction.NormalFunction fun = new gFunction.NormalFunction();
            // Only the text before the first '-' of the version string picks the layout; for
            // example "78782-x" selects case "78782".
            string xVersion = fun.GetVersion().Split('-')[0];
            switch (xVersion)
            {
                // These versions show network controllers and the command toolbar.
                case "2009":
                case "0801":
                    rb2.Checked = true;
                    GetTerminal(1);
                    plControl.Visible = true;
                    break;
                // Serial-only layout: the radio buttons are hidden, the refresh panel is shown,
                // and the list switches to imageList3, where index 0 is closed, 1 is failed and 2
                // is opened, as parseStatus and tmRefreshStatus_Click set them.
                case "78782":
                    rb1.Visible = false;
                    rb2.Visible = false;
                    rb3.Checked = true;
                    rb3.Visible = false;
                    pl78782.Visible = true;
                    nupRefreshTime.Value = RefreshTime;
                    lvTerminal.LargeImageList = imageList3;
                    break;
                case "78783":
                    this.Text = "工行ATM加钞门禁管理实时监控";
                    break;
                case "72x2":
                    //读取设定
                    while (true)
                    {
                        // Re-reads Setup.ini on every pass so that values saved by the settings
                        // dialog are picked up on the next loop.
                        RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");

                        string xRead = ini.GetString("72x2", "CommitMachineID", "0");
                        // A non-numeric INI value makes Convert.ToInt32 throw here.
                        nudMachineNo.Value = Convert.ToInt32(xRead);

                        xRead = ini.GetString("72x2", "CommitMachineIP", "127.0.0.1");
                        ((Control)txtIP).Text = xRead;

                        xRead = ini.GetString("72x2", "CommitMachinePortNum", "0");
                        nudPortNum.Value = Convert.ToInt32(xRead);

                        xRead = ini.GetString("72x2", "CommitWaitSecond", "10");
                        nudWaitSecond.Value = Convert.ToInt32(xRead);

                        if (Convert.ToInt32(nudMachineNo.Value).Equals(0) && ((Control)txtIP).Text.Equals("127.0.0.1") && Convert.ToInt32(nudPortNum.Value).Equals(0))
                        {
                            MessageBox.Show("需要设置确认指纹机参数操作才能继续！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Terminal7202.frmFingerManager dlg = new Terminal7202.frmFingerManager();
                            if (dlg.ShowDialog() != DialogResult.OK)
                            {
                                this.Close();
                                return;
                            }
                        }
                        else
                            break;
                    }

                    plControl.Visible = false;
                    break;
                default:
                    plControl.Visible = false;
                    break;
            }
            ds.Dispose();


            // The list may still be empty after the fallback and the version switch, so the form
            // cannot work and closes.
            if (lvTerminal.Items.Count == 0)
            {
                MessageBox.Show("请先添加控制器信息！", "无控制器信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// Reloads lvTerminal from sTerminal in TerminalNum order. ShowType 0 lists every row, 1
        /// only rows whose tComID is a valid IP address (network), and 2 only rows whose tComID is
        /// not (serial).
        /// </summary>
        private void GetTerminal(int ShowType)
        {
            lvTerminal.Items.Clear();
            
            DataSet ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
            dtTerminal = ds.Tables[0];
            for (int i = 0; i < dtTerminal.Rows.Count; i++)
            {
                // With ShowType 0 this branch accepts every row whatever tComID holds.
                if ((ShowType == 1 && gFunction.Match.IsValidIP(dtTerminal.Rows[i]["tComID"].ToString())) || ShowType == 0)
                {
                    // Every added item is selected, so commands and monitoring cover all listed
                    // controllers until the user changes the selection.
                    ListViewItem NewItem = lvTerminal.Items.Add(new ListViewItem(dtTerminal.Rows[i]["TerminalNum"] + "\r\n" + dtTerminal.Rows[i]["TerminalName"], 0));
                    NewItem.Tag = dtTerminal.Rows[i]["PortNum"] + "," + dtTerminal.Rows[i]["ListenPortNum"] + "," + dtTerminal.Rows[i]["tComID"] + "," + dtTerminal.Rows[i]["BaudRate"];
                    NewItem.Tag += "," + dtTerminal.Rows[i]["InnerVersion"];
                    NewItem.Selected = true;
                }
                else if (ShowType == 2 && !gFunction.Match.IsValidIP(dtTerminal.Rows[i]["tComID"].ToString()))
                {
                    ListViewItem NewItem = lvTerminal.Items.Add(new ListViewItem(dtTerminal.Rows[i]["TerminalNum"] + "\r\n" + dtTerminal.Rows[i]["TerminalName"], 0));
                    NewItem.Tag = dtTerminal.Rows[i]["PortNum"] + "," + dtTerminal.Rows[i]["ListenPortNum"] + "," + dtTerminal.Rows[i]["tComID"] + "," + dtTerminal.Rows[i]["BaudRate"];
                    NewItem.Tag += "," + dtTerminal.Rows[i]["InnerVersion"];
                    NewItem.Selected = true;
                }
            }
            ds.Dispose();
        }

        /// <summary>
        /// Clears the grid and resets its Tag counter to the integer 0.
        /// </summary>
        private void InitDataGrid()
        {
            dgData.Rows.Clear();
            dgData.Tag = 0;
        }

        #region frmProfController_Closing
        /// <summary>
        /// Closing while monitoring aborts the listener thread, stops the TCP listener and closes
        /// the UDP client. Any exception is swallowed so the form can still close.
        /// </summary>
        private void frmProfController_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (btnWatchIntime.Text.Equals("停止监控"))
                {
                    if (thThreadRead != null)
                    {
                        thThreadRead.Abort();
                        tlTcpListen.Stop();
                    }
                    // Closing the UdpClient makes the ListenUDP thread's next socket call throw,
                    // which ends that thread.
                    if (thThreadUDP != null) udpclient.Close();

                }
            }
            catch { }
        }
        #endregion

        #region 事件功能
        #region btnClick工具栏按钮事件处理
        /// <summary>
        /// Runs the toolbar command named by the clicked button's Text on each selected controller,
        /// after a Yes/No confirmation.
        /// </summary>
        private void btnClick(object sender, System.EventArgs e)
        {
            if (lvTerminal.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择控制器！", "总控台", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("确定执行【" + ((Button)sender).Text + "】操作吗？", ((Button)sender).Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No) return;

            // Controllers are handled one by one on the UI thread, so each CommTrans call blocks
            // until its reply or failure.
            for (int i = 0; i < lvTerminal.SelectedItems.Count; i++)
            {
                //获得标志
                int iTerminalNum = Convert.ToInt32(lvTerminal.SelectedItems[i].Text.Split('\r')[0]);
                // Refresh repaints the status text before the blocking call starts.
                tsInfo.Text = "> 正在处理 【" + lvTerminal.SelectedItems[i].Text.Replace("\r\n", "-") + "】，请稍候……";
                this.Refresh();

                switch (((Button)sender).Text)
                {
                    case "开内门":
                        // Remote door open uses code 0x51; the data byte picks the door: 2 for the
                        // inner door here and 0 for the outer door below.
                        CommTrans(iTerminalNum, 0x51, 2);
                        break;
                    case "开外门":
                        CommTrans(iTerminalNum, 0x51, 0);
                        break;
                    case "紧急闭锁":
                    case "紧急双开":
                    case "复位":
                    case "联动状态查询":
                    case "门磁状态查询":
                        // These buttons carry their command code in Tag as decimal text; for
                        // example "紧急闭锁" has Tag "176", which is 0xB0, the emergency-lock case in
                        // ParseData. Tags 177, 178, 179 and 55 map to 0xB1, 0xB2, 0xB3 and 0x37.
                        CommTrans(iTerminalNum, Convert.ToByte(Convert.ToInt32((((Button)sender).Tag))), 0);
                        break;
                }
            }

            tsInfo.Text = "";
        }
        #endregion

        #region CommTrans 发送控制命令
        /// <summary>
        /// Looks up the controller's settings, sends one command with SendTrans2013, and turns the
        /// reply into a grid row through ParseData. A lookup miss shows an error, and a send
        /// failure adds a "通讯失败" row.
        /// </summary>
        private void CommTrans(int TerminalNum, byte TxCode, int TxData)
        {
            Cursor.Current = Cursors.WaitCursor;

            string tComID = "";
            // Defaults are used when sTerminal has no row or an empty PortNum. A PortNum above
            // zero selects TCP, otherwise the serial path.
            int PortNum = 1001;
            string xSetting = "9600,n,8,1";
            string InnerVersion = "";
            DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                tComID = dr["tComID"].ToString();
                if (dr["PortNum"].ToString().Length > 0) PortNum = Convert.ToInt32(dr["PortNum"]);
                xSetting = dr["BaudRate"].ToString();
                InnerVersion = dr["InnerVersion"].ToString();
            }
            ds.Dispose();

            // An empty tComID means no row was found, because a stored controller always has one
            // in GetTerminal's sense.
            if (tComID.Length == 0)
            {
                MessageBox.Show("编号为“" + TerminalNum + "”的控制器不存在！", "总控台", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The device ID is the first five decimal digits of the terminal number, so 123456
            // becomes 12345. Numbers with fewer than five digits make Substring throw.
            int _xTerminalID = Convert.ToInt32(TerminalNum.ToString().Substring(0, 5));
            bool isSuccess = false;
            // The loop bound allows a single attempt; a failed attempt still waits 3000 ms on the
            // UI thread before the loop ends.
            for (int xRetry = 0; xRetry < 1; xRetry++)
            {
                byte[] RetBuff = SendTrans2013(PortNum > 0, _xTerminalID, tComID, xSetting, PortNum, TxCode, TxData);
                if (RetBuff != null)
                {
                    ParseData(TxCode, TerminalNum, true, RetBuff, tComID, xSetting);
                    isSuccess = true;
                    break;
                }
                DeviceReStart(TerminalNum);
                Sleep(3000);
            }

            if (!isSuccess)
                CreateNewRow("", "", "", "控制器编号：" + TerminalNum, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "通讯失败！", "", "");

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region ParseData 解析控制命令返回
        /// <summary>
        /// Turns the first reply bytes of a toolbar command into a readable status row; the status
        /// codes are specific to each command.
        /// </summary>
        private void ParseData(byte xTxcode, int xTerminalNum, bool IsTcp, byte[] RetBuff, string tComID, string xSetting)
        {
            switch (xTxcode)
            {
                case 0x51://远程开门
                    // Status bytes 1 to 4 each get their own message; any other value adds no row.
                    switch (RetBuff[0])
                    {
                        case 1:
                            CreateNewRow("非刷卡事件", "", "远程开门", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "成功！", "", "");
                            break;
                        case 2:
                            CreateNewRow("非刷卡事件", "", "远程开门", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "紧急闭锁中不能使用开门！", "", "");
                            break;
                        case 3:
                            CreateNewRow("非刷卡事件", "", "远程开门", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "双开中不能使用开门！", "", "");
                            break;
                        case 4:
                            CreateNewRow("非刷卡事件", "", "远程开门", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "互锁不通过！", "", "");
                            break;
                    }
                    break;
                case 0xB0://紧急闭锁
                    switch (RetBuff[0])
                    {
                        case 1:
                            CreateNewRow("非刷卡事件", "", "紧急闭锁", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "紧急闭锁成功！", "", "");
                            break;
                        case 2:
                            CreateNewRow("非刷卡事件", "", "紧急闭锁", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "双开状态中不能使用紧急闭锁！", "", "");
                            break;
                        case 3:
                            CreateNewRow("非刷卡事件", "", "紧急闭锁", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "外门未锁！", "", "");
                            break;
                        case 4:
                            CreateNewRow("非刷卡事件", "", "紧急闭锁", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "内门未锁！", "", "");
                            break;
                    }
                    break;
                case 0xB1://紧急双开
                    switch (RetBuff[0])
                    {
                        case 1:
                            CreateNewRow("非刷卡事件", "", "紧急双开", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "紧急双开成功！", "", "");
                            break;
                        case 2:
                            CreateNewRow("非刷卡事件", "", "紧急双开", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "紧急闭锁状态中不能使用双开！", "", "");
                            break;
                    }
                    break;
                case 0xB2://复位
                    // A reset reply is recognised only when byte 0 is 5; byte 1 then tells success
                    // (0x33), checksum error (0x44) or message error (0x55).
                    if (RetBuff[0] == 5 && RetBuff[1] == 0x33)
                        CreateNewRow("非刷卡事件", "", "复位", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "成功！", "", "");
                    else if (RetBuff[0] == 5 && RetBuff[1] == 0x44)
                        CreateNewRow("非刷卡事件", "", "复位", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "校验和错！", "", "");
                    else if (RetBuff[0] == 5 && RetBuff[1] == 0x55)
                        CreateNewRow("非刷卡事件", "", "复位", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "报文错！", "", "");
                    break;
                case 0xB3://联动状态查询
                    // The value's decimal digits are replaced one by one, so 0 gives "正常", 1 gives
                    // "闭锁" and 2 gives "双开".
                    string xStatus = "联动门状态：" + RetBuff[0].ToString("D").Replace("0", "正常").Replace("1", "闭锁").Replace("2", "双开");
                    CreateNewRow("非刷卡事件", "", "状态查询", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), xStatus, "", "");
                    break;
                case 0x37://门磁状态查询
                    string xMsg = "";
                    // Eight-character bit string, most significant bit first. Bit n (character
                    // 7-n) is door n+1 and bit n+4 (character 3-n) is that door's lock; for
                    // example 0x21 gives "00100001": door 1 open, lock 1 closed, door 2 closed,
                    // lock 2 open.
                    string doorStatus = Convert.ToString(RetBuff[0], 2).PadLeft(8, '0');
                    // The door count is the first digit of the terminal number; a first digit
                    // above 4 makes 3-DoorIdx negative and Substring throws.
                    for (int DoorIdx = 0; DoorIdx < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); DoorIdx++)
                    {
                        xMsg += (DoorIdx + 1) + "号门：" + doorStatus.Substring(7 - DoorIdx, 1).Replace("0", "关闭").Replace("1", "开启") + "  ";
                        xMsg += (DoorIdx + 1) + "号锁：" + doorStatus.Substring(3 - DoorIdx, 1).Replace("0", "关闭").Replace("1", "开启") + "  ";
                    }
                    CreateNewRow("非刷卡事件", "", "状态查询", xTerminalNum.ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), xMsg, "", "");
                    break;
            }
        }
        #endregion

        #region AutoGiveEnabled
        /// <summary>
        /// Sends code 0x93 with 1 or 0 to the selected controllers, or to all listed ones when none
        /// are selected. It waits getDeviceJoinType milliseconds between devices and returns false
        /// if anything throws.
        /// </summary>
        private bool AutoGiveEnabled(bool xEnabled)
        {
            try
            {
                if (lvTerminal.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < lvTerminal.SelectedItems.Count; i++)
                    {
                        CommTrans(Convert.ToInt32(lvTerminal.SelectedItems[i].Text.Split('\r')[0]), 0x93, Convert.ToInt32(xEnabled));
                        gFunction.NormalFunction fun = new gFunction.NormalFunction();
                        System.Threading.Thread.Sleep(fun.getDeviceJoinType());
                    }
                }
                else
                {
                    for (int i = 0; i < lvTerminal.Items.Count; i++)
                    {
                        CommTrans(Convert.ToInt32(lvTerminal.Items[i].Text.Split('\r')[0]), 0x93, Convert.ToInt32(xEnabled));
                        gFunction.NormalFunction fun = new gFunction.NormalFunction();
                        System.Threading.Thread.Sleep(fun.getDeviceJoinType());
                    }
                }
            }
            catch { return false; }
            return true;
        }
        #endregion

        #region btnWatchIntime_Click 监控
        /// <summary>
        /// Toggles monitoring. Starting opens TCP and UDP listeners in network mode, or runs a
        /// blocking serial polling loop in serial mode; stopping shuts the listeners and restores
        /// the idle state.
        /// </summary>
        private void btnWatchIntime_Click(object sender, System.EventArgs e)
        {
            if (lvTerminal.Items.Count == 0)
            {
                MessageBox.Show("请添加设备信息！", "没有可监控的对象", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The button is disabled while this handler works so a second click cannot start a
            // parallel run.
            btnWatchIntime.Enabled = false;
            Application.DoEvents();
            try
            {
                if (btnWatchIntime.Text.Trim().Equals("实时监控"))
                {
                    InitDataGrid();
                    btnRefresh.Enabled = true;
                    if (rb1.Checked || rb2.Checked)
                    {
                        // Chooses the largest ListenPortNum among the selected items, or among all
                        // items if none are selected, with 1 as the floor; for example ports 5000
                        // and 6000 give 6000.
                        int xListenPortNum = 1;
                        //取监听端口号
                        if (lvTerminal.SelectedItems.Count > 0)
                        {
                            for (int i = 0; i < lvTerminal.SelectedItems.Count; i++)
                                if (Convert.ToInt32(lvTerminal.SelectedItems[i].Tag.ToString().Split(',')[1]) > xListenPortNum)
                                    xListenPortNum = Convert.ToInt32(lvTerminal.SelectedItems[i].Tag.ToString().Split(',')[1]);
                        }
                        else
                        {
                            for (int i = 0; i < lvTerminal.Items.Count; i++)
                                if (Convert.ToInt32(lvTerminal.Items[i].Tag.ToString().Split(',')[1]) > xListenPortNum)
                                    xListenPortNum = Convert.ToInt32(lvTerminal.Items[i].Tag.ToString().Split(',')[1]);
                        }


                        //开启监听
                        MonitorDataCount = 0;
                        // Saved so the 0x8A answer path can connect back on the same port.
                        gListenPortNum = xListenPortNum;
                        // UDP starts on the same port only after the TCP listener has started;
                        // SetStatus then loads the lookup tables.
                        if (StartListen(xListenPortNum))
                        {
                            StartListenUDP(xListenPortNum);
                            this.SetStatus();
                        }
                        else tsInfo.Text = "监控无法开启，请重试！";
                    }
                    else
                    {
                        // Serial mode: the lookup tables are loaded first, then the loop polls
                        // each selected controller until the button text changes.
                        this.SetStatus();
                        // One last-seen packet counter per selected controller, passed by ref so
                        // ParseData can move it forward.
                        int[] PacketNum = new int[lvTerminal.SelectedItems.Count];
                        tsInfo.Text = "等待接收数据……";
                        // DoEvents lets a second click on the button run the stop branch inside
                        // this loop; that branch resets the Text, so the loop ends once control
                        // returns here.
                        while (btnWatchIntime.Text.Equals("停止监控"))
                        {

                            Application.DoEvents();
                            for (int i = 0; i < lvTerminal.SelectedItems.Count; i++)
                            {
                                if (StopMonitor)
                                {
                                    // While a door refresh runs, the same index is retried after a
                                    // wait, so polling and refreshing never talk to the port
                                    // together.
                                    i--;
                                    gFunction.NormalFunction fun1 = new gFunction.NormalFunction();
                                    System.Threading.Thread.Sleep(fun1.getDeviceJoinType());
                                    continue;
                                }
                                DateTime xStart = System.DateTime.Now;
                                //获得标志
                                int iTerminalNum = Convert.ToInt32(lvTerminal.SelectedItems[i].Text.Split('\r')[0]);
                                // In serial mode Tag field 2 (tComID) holds the COM port number.
                                int PortNum = Convert.ToInt32(lvTerminal.SelectedItems[i].Tag.ToString().Split(',')[2]);
                                string xSetting = lvTerminal.SelectedItems[i].Tag.ToString().Split(',')[3];
                                // Code 49 (0x31) asks for the controller's packet counter;
                                // ParseData fetches the newest record when the counter has moved
                                // forward.
                                byte[] RetBuff = SendTrans2013(false, iTerminalNum, PortNum.ToString(), xSetting, 0, 49, 0);
                                if (RetBuff != null) ParseData(0x31, iTerminalNum, RetBuff, PortNum, ref PacketNum[i], xSetting);

                                System.Threading.Thread.Sleep(50);
                            }
                        }
                    }
                }
                else
                {
                    // Stop branch: the UI goes back to idle first, then the listeners are shut
                    // down.
                    gbSnapImage.Visible = false;

                    btnRefresh.Enabled = false;
                    btnWatchIntime.Text = "实时监控";
                    btnWatchIntime.ForeColor = System.Drawing.Color.Green;
                    btnWatchIntime.ImageIndex = 0;

                    tsInfo.Text = "正在关闭线程，请稍候……";
                    this.Refresh();
                    // Clearing the flag and closing the client ends the ListenUDP thread's loop.
                    UdpFlag = false;
                    if (thThreadUDP != null) udpclient.Close();//停止UDP监听
                    if (thThreadRead != null)
                    {
                        //等待子线程结束
                        DateTime xCur = DateTime.Now;
                        // Waits while frame handlers are still running, keeping the UI live with
                        // DoEvents, and gives up after five seconds.
                        while (SubTreadCount > 0)
                        {
                            if (DateTime.Now.Subtract(xCur).Seconds < 5) Application.DoEvents();
                            else break;
                        }
                        // Stopping the listener makes the pending AcceptTcpClient throw, which
                        // ends the Listen chain.
                        tlTcpListen.Stop();
                    }

                    // The lookup tables are loaded again by SetStatus on the next start.
                    dtEmployee.Dispose();
                    dtDoor.Dispose();
                    dtCardType.Dispose();
                    dtReader.Dispose();

                    tsInfo.Text = "监控已停止！";

                    rb1.Enabled = true;
                    rb2.Enabled = true;
                    rb3.Enabled = true;

                    btnDisConnect_Click(sender, e);
                    System.Threading.Thread.Sleep(500);

                }
            }
            catch (Exception xErr) { string err = xErr.ToString(); }

            // Any exception above has been swallowed, so the button is always re-enabled here.
            btnWatchIntime.Enabled = true;
        }
        #endregion

        #region SetStatus
        /// <summary>
        /// Switches the UI to the running state and loads the lookup tables that frame parsing
        /// needs.
        /// </summary>
        private void SetStatus()
        {
            btnWatchIntime.Text = "停止监控";
            btnWatchIntime.ForeColor = System.Drawing.Color.Red;
            btnWatchIntime.ImageIndex = 1;
            btnWatchIntime.Refresh();

            tsInfo.Text = "监控正在进行中……";

            dtEmployee = dal.GetDataSet("Select * from sEmployee").Tables[0];
            dtDoor = dal.GetDataSet("SELECT sTerminal.TerminalNum,sTerminal.TerminalName, sDoor.DoorNum,sDoor.DoorName FROM sTerminal INNER JOIN sDoor ON sTerminal.TerminalNum = sDoor.TerminalNum").Tables[0];
            dtCardType = dal.GetDataSet("Select * from mCardType").Tables[0];
            // The date filter compares yyyy-MM-dd text, so only cards whose range includes today
            // are loaded.
            dtDeadline = dal.GetDataSet("Select * from mDeadLine Where StartDate <='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and EndDate >='" + DateTime.Now.ToString("yyyy-MM-dd") + "'").Tables[0];

            //读取读卡器音频
            string xSql = "Select * from sReader";

            if (gFunction.Reg.isNet_DataBase()) xSql = xSql.Replace("cstr", "dbo.cstr");
            dtReader = dal.GetDataSet(xSql).Tables[0];

            // Changing the filter while monitoring would reload the list, so the radio buttons
            // stay locked until stop.
            rb1.Enabled = false;
            rb2.Enabled = false;
            rb3.Enabled = false;

            System.Data.DataSet xDs = dal.GetDataSet("Select * from sSystemPara");
            if (xDs.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // A missing or non-boolean enSnapImage value makes the conversion throw, and
                    // the catch hides the snapshot group instead.
                    gbSnapImage.Visible = Convert.ToBoolean(xDs.Tables[0].Rows[0]["enSnapImage"]);
                }
                catch { gbSnapImage.Visible = false; }
            }
            xDs.Dispose();
        }
        #endregion

        #region StartListen启动监听
        /// <summary>
        /// Binds a TcpListener to the first IPv4 address in the host's DNS entry and starts the
        /// first Listen thread. It returns false when no IPv4 address exists or binding throws, for
        /// example when the port is taken.
        /// </summary>
        private bool StartListen(int PortNum)
        {
            try
            {
                string strHostName = Dns.GetHostName();
                IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());//获取本机IP
                for (int i = 0; i < ipEntry.AddressList.Length; i++)
                {
                    if (ipEntry.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {

                        tlTcpListen = new TcpListener(ipEntry.AddressList[i], PortNum);
                        tlTcpListen.Start();
                        thThreadRead = new System.Threading.Thread(new System.Threading.ThreadStart(Listen));
                        thThreadRead.Start();
                        return true;
                    }
                }
                return false;
            }
            catch { return false; }
        }
        #endregion

        #region StartListenUDP启动UDP监听器
        /// <summary>
        /// Only checks that the host has an IPv4 address before starting ListenUDP; the UDP socket
        /// is bound inside that thread, so a bind failure there does not reach this return value.
        /// </summary>
        private bool StartListenUDP(int PortNum)
        {
            try
            {
                UdpFlag = true;
                //创建监听

                //获得本机IP
                string strHostName = Dns.GetHostName();
                IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());//获取本机IP
                for (int i = 0; i < ipEntry.AddressList.Length; i++)
                {
                    if (ipEntry.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {

                        intPortNumUDP = PortNum;
                        thThreadUDP = new System.Threading.Thread(new System.Threading.ThreadStart(ListenUDP));
                        thThreadUDP.Start();
                        return true;
                    }
                }
                return false;
            }
            catch { return false; }
        }
        #endregion

        #region ListenUDP启动UDP监听器
        /// <summary>
        /// 启动UDP监听器
        /// </summary>
        private void ListenUDP()
        {
            // Runs on its own thread, receiving datagrams on intPortNumUDP from any sender until
            // UdpFlag is cleared or the client is closed.
            try
            {
                tsInfo.Text = "等待接收数据……";
                // Binds to every local address on the port; a bind exception jumps to the outer
                // catch and ends the thread.
                udpclient = new UdpClient(intPortNumUDP);
                IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, intPortNumUDP);
                while (UdpFlag)
                {
                    Application.DoEvents();
                    // Receive is only called when data is waiting, so the loop never blocks on it
                    // and sees UdpFlag changes.
                    if (udpclient.Available == 0) continue;

                    byte[] MyBytes = udpclient.Receive(ref ipEndPoint);
                    if (MyBytes.Length != 0)
                    {
                        // The counter covers the synchronous Invoke below, so the stop path can
                        // wait for the handler to finish.
                        SubTreadCount++;

                        // Parsing touches grid and form controls, so it runs on the UI thread
                        // through Control.Invoke, and this thread waits until it returns.
                        DoThreadSafe(dgData,
                            () =>
                            {
                                try
                                {
                                string remoteIP = ipEndPoint.Address.ToString();
                                // A frame starting 02 03 or 02 04 is wrapped: bytes 2 and 3 give a
                                // big-endian length that must equal the total minus four. For
                                // example 02 03 00 0A plus 10 more bytes passes (10 = 14 - 4), and
                                // GetRecvDataBuff then returns the inner data.
                                if (MyBytes[0].Equals(0x02) && MyBytes[1].Equals(0x03))
                                {
                                    if (((MyBytes[2] << 8) + MyBytes[3]) == MyBytes.Length - 4)
                                    {
                                        xcEasy.xcKey tKey = new xcEasy.xcKey();
                                        // The key argument is the two prefix bytes read as hex
                                        // text, so it matches the 02 03 frame type.
                                        xcEasy.xcKey.TransRecvData myRecvData = tKey.GetRecvDataBuff(MyBytes, MyBytes.Length, Convert.ToInt32("2503", 16));
                                        MyBytes = myRecvData.RealDataBuff;
                                    }
                                }
                                else if (MyBytes[0].Equals(0x02) && MyBytes[1].Equals(0x04))
                                {
                                    if (((MyBytes[2] << 8) + MyBytes[3]) == MyBytes.Length - 4)
                                    {
                                        xcEasy.xcKey tKey = new xcEasy.xcKey();
                                        xcEasy.xcKey.TransRecvData myRecvData = tKey.GetRecvDataBuff(MyBytes, MyBytes.Length, Convert.ToInt32("2504", 16));
                                        MyBytes = myRecvData.RealDataBuff;
                                    }//if -- Data Len
                                }//else
                                // Frames without the wrapper, or with a wrong length, reach
                                // ParseResult unchanged.
                                ParseResult(MyBytes, remoteIP, "UDP");
                                }
                                catch (Exception xParseErr) { string xpErr = xParseErr.ToString(); }
                            }); SubTreadCount--;
                    }

                    System.Threading.Thread.Sleep(1);
                }
                udpclient.Close();
            }
            catch (Exception xErr) { string xgErr = xErr.ToString(); }
        }
        #endregion

        #region Listen启动监听
        /// <summary>
        /// 启动监听器
        /// </summary>
        private void Listen()
        {
            try
            {
                tsInfo.Text = "等待接收数据……";

                // Blocks until one controller connects; once the listener is stopped this throws
                // and the outer catch ends the thread quietly.
                TcpClient tcClient = tlTcpListen.AcceptTcpClient();
                tcClient.ReceiveTimeout = 5000;
                SubTreadCount++;

                // After accepting, this thread starts the next Listen thread so another connection
                // can be accepted while this one is read; only the threads started here run in the
                // background.
                Sleep(125);//启动子线程之前等待
                thThreadRead = new System.Threading.Thread(new System.Threading.ThreadStart(Listen));
                thThreadRead.IsBackground = true;
                thThreadRead.Start();
                NetworkStream ns = tcClient.GetStream();


                byte[] endBuff = new byte[100];
                try
                {
                    // Reads once, up to 100 bytes, with the 5 s timeout set above. A reply split
                    // across reads is cut off, and a zero-length read makes DataBuff[0] throw
                    // inside the handler, which the inner catch absorbs.
                    int Len = ns.Read(endBuff, 0, endBuff.Length);
                    byte[] DataBuff = new byte[Len];
                    for (int i = 0; i < Len; i++)
                    {
                        DataBuff[i] = endBuff[i];
                    }
                    // Parsing runs on the UI thread through a synchronous Invoke, so the stream is
                    // closed only after ParseResult returns.
                    DoThreadSafe(dgData,
                            () =>
                            {
                                // The TCP remote endpoint text includes ":port"; ParseResult
                                // matches with StartsWith, and the 0x8A answer path splits on ':'.
                                string remoteIP = tcClient.Client.RemoteEndPoint.ToString();
                                if (DataBuff[0].Equals(0x02) && DataBuff[1].Equals(0x03))
                                {
                                    if (((DataBuff[2] << 8) + DataBuff[3]) == DataBuff.Length - 4)
                                    {
                                        xcEasy.xcKey tKey = new xcEasy.xcKey();
                                        xcEasy.xcKey.TransRecvData myRecvData = tKey.GetRecvDataBuff(DataBuff, DataBuff.Length, Convert.ToInt32("2503", 16));
                                        DataBuff = myRecvData.RealDataBuff;
                                    }
                                }
                                else if (DataBuff[0].Equals(0x02) && DataBuff[1].Equals(0x04))
                                {
                                    if (((DataBuff[2] << 8) + DataBuff[3]) == DataBuff.Length - 4)
                                    {
                                        xcEasy.xcKey tKey = new xcEasy.xcKey();
                                        xcEasy.xcKey.TransRecvData myRecvData = tKey.GetRecvDataBuff(DataBuff, DataBuff.Length, Convert.ToInt32("2504", 16));
                                        DataBuff = myRecvData.RealDataBuff;
                                    }//if -- Data Len
                                }//else
                                ParseResult(DataBuff, remoteIP, "TCP");
                            });
                }
                catch(Exception eXxx) {
                    string dtemp=eXxx.ToString();
                }
                ns.Close();
                tcClient.Close();

                SubTreadCount--;
            }
            catch { }
        }

        #endregion

        #region ParseResult解析接收数据
        /// <summary>
        /// 解析接收数据
        /// </summary>
        /// <param name="xDataBuff"></param>
        /// <returns></returns>
        private bool ParseResult(byte[] xDataBuff, string remoteIP, string DataType)
        {
            // The grid is cleared once it holds more than 200 rows.
            if (dgData.Rows.Count > 200) dgData.Rows.Clear();

            gFunction.Trade fTran = new gFunction.Trade();
            byte[] TcpData = null;
            string Result = fTran.Decoder(xDataBuff, ref TcpData);

            if (TcpData == null) return false;
            if (Result.StartsWith("Err:")) return false;
            // Byte 5 of the decoded frame is the command; every other command is ignored.
            if (TcpData[5] != 0x11 && TcpData[5] != 0x12 && TcpData[5] != 0x8A) return false;

            //查找对应的控制器
            int TerminalNum = (TcpData[2] << 8) + TcpData[3];
            // The device number comes from bytes 2 and 3, big-endian, so 0x30 0x39 gives 12345.
            bool isExist = false;
            string pdInnerVersion = "";
            DoThreadSafe(lvTerminal,
                () =>
                {
                    // A frame matches only a selected item whose number starts with the device
                    // number and whose Tag IP (field 2) starts the sender's address. The item's
                    // full number then replaces the five-digit device number for all lookups
                    // below.
                    for (int i = 0; i < lvTerminal.SelectedItems.Count; i++)
                    {
                        if (lvTerminal.SelectedItems[i].Text.Split('\r')[0].StartsWith(TerminalNum.ToString()))
                        {
                            if (remoteIP.StartsWith(lvTerminal.SelectedItems[i].Tag.ToString().Split(',')[2]))
                            {
                                TerminalNum = Convert.ToInt32(lvTerminal.SelectedItems[i].Text.Split('\r')[0]);
                                string[] xTags = lvTerminal.SelectedItems[i].Tag.ToString().Split(',');
                                pdInnerVersion = xTags[xTags.Length - 1];
                                isExist = true;
                                return;
                            }
                        }
                    }
                });
            // Frames from controllers that are not selected are dropped without counting.
            if (!isExist) return true;

            MonitorDataCount++;
            tsInfo.Text = "已接收到 " + MonitorDataCount + " 条数据！";

            switch (TcpData[5])
            {
                case 0x8A://请求身份确认开门
                    // The requested card number is "00" plus three hex bytes, so 12 34 56 becomes
                    // "00123456", the same form used for sEmployee.CardID.
                    string ask_CardID = "00" + TcpData[7].ToString("X2") + TcpData[8].ToString("X2") + TcpData[9].ToString("X2");

                    //储存该卡号请求
                    is0x8A = true;
                    // Kept in fields because the answer is sent later, from timer4_Tick or from a
                    // swipe record handled below.
                    gAskCardBuff[0] = TcpData[7];
                    gAskCardBuff[1] = TcpData[8];
                    gAskCardBuff[2] = TcpData[9];
                    gAskRemoteIP = remoteIP;
                    gAskTerminalNum = TerminalNum;

                    DataRow[] drAsk = dtEmployee.Select("CardID = '" + ask_CardID + "'");
                    if (drAsk.Length != 0) lblConfirm.Text = drAsk[0]["EmployeeName"] + " 请求开门确认！";
                    else lblConfirm.Text = ask_CardID + " 请求开门确认！";

                    btnConfirm.Text = nudWaitSecond.Value + "秒确认通过";
                    if (chkComfirm.Checked)
                        if (File.Exists(gSoundFileName)) PlaySound(gSoundFileName);

                    // timer4 opens the panel and waits up to nudWaitSecond seconds for the request
                    // to be cleared.
                    timer4.Enabled = true;
                    break;
                case 0x11://刷卡记录
                    #region 解析数据
                    //分析卡号等信息
                    int tOffset = 6;
                    // Byte 4 equal to 0x11 marks the long record form; the card bytes then run to
                    // offset 12 and four more bytes are skipped before the time field.
                    int tMaxOffset = (TcpData[4].Equals(0x11) ? 16 : 8);

                    string ss_CardID = "";
                    gFunction.NormalFunction fun = new gFunction.NormalFunction();
                    if (fun.GetVersion().StartsWith("7373"))
                    {
                        // For versions starting "7373" the card is bytes 6 to 16 as hex with every
                        // 'F' removed, and the time field starts at 17.
                        for (int i = 6; i <= 16; i++) ss_CardID += TcpData[i].ToString("X2");
                        ss_CardID = ss_CardID.Replace("F", "");
                        tOffset = 17;
                    }
                    else
                    {
                        while (tOffset < (tMaxOffset == 8 ? 9 : 13)) ss_CardID += TcpData[tOffset++].ToString("X2");
                        // The short form reads bytes 6 to 8 (AB CD EF gives "ABCDEF") and pads the
                        // result to 16 characters: "0000000000ABCDEF".
                        ss_CardID = ss_CardID.PadLeft(16, '0').ToString();

                        if (tMaxOffset == 16) tOffset += 4;
                    }

                    //时间操作
                    int xTemp = 0; for (int j = 0; j < 4; j++) xTemp = (xTemp << 8) + TcpData[tOffset++];
                    // The four bytes after the card form a big-endian packed value. The date text
                    // is built from bits 26-31, then 22-25, then 17-21, with 12-16, 6-11 and 0-5
                    // as the time parts, whatever the variable names say.
                    int Row = xTemp & 0x3f;
                    int Column = (xTemp >> 6) & 0x3f;
                    int Year = (xTemp >> 12) & 0x1f;
                    int Month = (xTemp >> 17) & 0x1f;
                    int Day = (xTemp >> 22) & 0x0f;
                    int Hour = (xTemp >> 26) & 0x3f;

                    // Used when the packed value does not parse as a date under the current
                    // culture.
                    string ss_SignTime = "2001-01-01 01:01:01";
                    try
                    {
                        System.DateTime xTime = Convert.ToDateTime(Hour + "-" + Day + "-" + Month + " " + Year + ":" + Column + ":" + Row);
                        ss_SignTime = xTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch { }

                    // The byte after the time holds the reader or direction number in its top two
                    // bits and the operation code in its low six bits; for example 0x87 gives
                    // OperaReturn 2 and OperaCode 7.
                    int OperaReturn = (TcpData[tOffset] >> 6) & 3;
                    int OperaCode = (TcpData[tOffset]) & 0x3f;

                    string OperaResult = fTran.ParseOperaCode(OperaCode);

                    //结束请求
                    if (OperaCode == 40) { plConfirm.Visible = false; }
                    // Code 40 always hides the panel; code 4 also ends a pending 0x8A request.
                    if (OperaCode.Equals(4) && is0x8A) { plConfirm.Visible = false; is0x8A = false; }
                    //代替提示中非刷卡内容
                    ss_CardID = ss_CardID.Replace("".PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0'), "非刷卡事件");

                    // Super-password and duress-code openings carry no meaningful card, so they
                    // are shown as non-card events.
                    if (OperaResult.EndsWith("超级密码开门") || OperaResult.EndsWith("胁迫码开门")) ss_CardID = "非刷卡事件";

                    picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
                    // The placeholder photo is loaded first so that an unknown card does not keep
                    // the previous person's photo.
                    picPhoto.Image = Image.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "NoPhoto.gif"));

                    string EmployeeName = "";
                    string EmployeeID = "";
                    string Remark = "";
                    string xCardType = "";
                    int xAccount = 0;
                    // Card numbers must match sEmployee.CardID exactly, padding included.
                    DataRow[] drs = dtEmployee.Select("CardID = '" + ss_CardID + "'");
                    if (drs.Length != 0)
                    {
                        xAccount = Convert.ToInt32(drs[0]["Account"]);
                        EmployeeName = drs[0]["EmployeeName"].ToString();
                        EmployeeID = drs[0]["EmployeeID"].ToString();
                        Remark = drs[0]["Remark"].ToString();
                        xCardType = drs[0]["CardType"].ToString();

                        if (is0x8A)
                        {
                            // While a request is pending, a swipe by a card of type 12 counts as
                            // the confirming card. Its last six hex digits follow the three
                            // requested card bytes in a 0x8B message sent back to the requesting
                            // controller.
                            if (xCardType.Equals("12"))
                            {
                                //进行刷身份卡核查
                                string xUserName = "";
                                string xUserPwd = "";
                                GetTerminalLoginInfo(gAskTerminalNum, ref xUserName, ref xUserPwd);
                                MyTrans2013.ToSocket xSocket = new MyTrans2013.ToSocket();
                                // The port is the monitoring listen port and the address is the
                                // requester's address without its ":port" part.
                                if (xSocket.csjConnectSocket(gAskRemoteIP.Split(':')[0], gListenPortNum, gAskTerminalNum, xUserName, xUserPwd))
                                {
                                    byte[] xCardData = { gAskCardBuff[0], gAskCardBuff[1], gAskCardBuff[2]
                                                   ,0,0,0
                                    };
                                    // For "0000000000ABCDEF" these three bytes are 0xAB, 0xCD and
                                    // 0xEF.
                                    xCardData[3] = Convert.ToByte(ss_CardID.Substring(ss_CardID.Length - 6, 2), 16);
                                    xCardData[4] = Convert.ToByte(ss_CardID.Substring(ss_CardID.Length - 4, 2), 16);
                                    xCardData[5] = Convert.ToByte(ss_CardID.Substring(ss_CardID.Length - 2, 2), 16);
                                    gFunction.Trade gTrade = new gFunction.Trade();
                                    byte[] RecvBuff = xSocket.csjSendTrans(gAskTerminalNum, gTrade.Encoder(gAskTerminalNum, 0x8B, 0, xCardData, ""), 3);
                                    xSocket.csjDisConnectSocket();
                                    if (RecvBuff != null)
                                    {
                                        // Any decoded reply other than "0566" ends the request and
                                        // hides the panel.
                                        if (!(fTran.Decoder(RecvBuff, ref RecvBuff).Equals("0566")))
                                        {
                                            is0x8A = false;
                                            timer3.Enabled = false;
                                            plConfirm.Visible = false;
                                        }
                                    }
                                }

                            }
                        }

                        DataRow[] dr = dtCardType.Select("CardType = '" + xCardType + "'");
                        // Replaces the card-type code with its display name when mCardType has it.
                        if (dr.Length != 0) xCardType = dr[0]["CardTypeName"].ToString();

                        if (!(drs[0]["Photo"] is System.DBNull))
                        {
                            byte[] myByte = (byte[])(drs[0]["Photo"]);
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(myByte);
                            System.Drawing.Image image = System.Drawing.Image.FromStream(stream);
                            // Photos larger than 90 by 120 are stretched to fit the box; smaller
                            // ones stay centred.
                            if (image.Height > 120 || image.Width > 90)
                                picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                            picPhoto.Image = new Bitmap(stream);
                            image.Dispose();
                            picPhoto.Refresh();
                        }
                    }

                    //显示门位置
                    string TerminalName = "";
                    // Reader number: terminals starting with 1 always use 1; those starting with 2
                    // use 1 for OperaReturn 0 or 1 and 2 for 2 or 3; all others use OperaReturn+1,
                    // so OperaReturn 3 gives 4.
                    int ReaderNum = TerminalNum.ToString().StartsWith("1") ? 1 : TerminalNum.ToString().StartsWith("2") ? (OperaReturn < 2) ? 1 : 2 : OperaReturn + 1;
                    DataRow[] d1 = dtDoor.Select("TerminalNum = " + TerminalNum + " and DoorNum = " + ReaderNum);
                    if (d1.Length != 0) TerminalName = d1[0]["TerminalName"] + "-" + d1[0]["DoorName"];

                    // Adds an in/out suffix for one-door and two-door terminals; OperaReturn 0
                    // counts as entry for type 1, and even values for type 2.
                    if (TerminalNum.ToString().StartsWith("1")) TerminalName += OperaReturn == 0 ? "（进门）" : "（出门）";
                    else if (TerminalNum.ToString().StartsWith("2")) TerminalName += OperaReturn % 2 == 0 ? "（进门）" : "（出门）";

                    gFunction.NormalFunction fun_VersionCheck = new gFunction.NormalFunction();
                    string xVersion = fun_VersionCheck.GetVersion();

                    // For version 0801, exit records (OperaReturn 1) leave the switch here, so no
                    // row, sound, database insert or snapshot follows.
                    if (xVersion.Split('-')[0].Equals("0801") && OperaReturn.Equals(1))
                    {
                        break;
                    }
                    string xVoiceFileName = "";
                    // Reader rows are keyed "R<n>-A" for even OperaReturn and "R<n>-B" for odd;
                    // terminals starting with 4 always use the A side.
                    DataRow[] dr1 = dtReader.Select("TerminalNum = " + TerminalNum + " and ReaderNum = 'R" + ReaderNum + "-" + (OperaReturn % 2 == 0 ? "A" : "B") + "'");
                    if (TerminalNum.ToString().Substring(0, 1).Equals("4")) dr1 = dtReader.Select("TerminalNum = " + TerminalNum + " and ReaderNum = 'R" + ReaderNum + "-A'");
                    // With deadlines on, the swipe is valid only if its time falls inside one of
                    // the card's TimeArea ranges on the swipe's date. TimeArea is comma-separated
                    // "start-end" pairs, so "08:00-12:00,14:00-18:00" accepts 09:15. A card with
                    // no row is invalid.
                    if (enDeadline)
                    {
                        bool enValid = false;
                        string ExamineDate = Convert.ToDateTime(ss_SignTime).Date.ToString("yyyy-MM-dd");
                        DataRow[] xDr = dtDeadline.Select("CardID = '" + ss_CardID + "'");
                        if (xDr.Length != 0)
                        {
                            string[] xArea = xDr[0]["TimeArea"].ToString().Split(',');
                            for (int i = 0; i < xArea.Length; i++)
                            {
                                if (Convert.ToDateTime(ExamineDate + " " + xArea[i].Split('-')[0]) <= Convert.ToDateTime(ss_SignTime)
                                    && Convert.ToDateTime(ss_SignTime) <= Convert.ToDateTime(ExamineDate + " " + xArea[i].Split('-')[1]))
                                { enValid = true; break; }
                            }
                        }
                        if (!enValid)
                        {
                            OperaResult = "卡无权，已过有效期";
                            xVoiceFileName = System.Windows.Forms.Application.StartupPath + "\\Voices\\无权.wav";
                        }
                        else
                        {
                            if (dr1.Length != 0)
                            {
                                // A file named after the operation code in the Voices folder takes
                                // precedence over the reader's configured VoiceFile.
                                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\Voices\\" + OperaCode + ".wav")) xVoiceFileName = System.Windows.Forms.Application.StartupPath + "\\Voices\\" + OperaCode + ".wav";
                                else if (dr1[0]["VoiceFile"].ToString().Trim().Length > 0) xVoiceFileName = dr1[0]["VoiceFile"].ToString().Trim();
                            }
                        }
                    }
                    else
                    {
                        if (dr1.Length != 0)
                        {
                            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\Voices\\" + OperaCode + ".wav")) xVoiceFileName = System.Windows.Forms.Application.StartupPath + "\\Voices\\" + OperaCode + ".wav";
                            else if (dr1[0]["VoiceFile"].ToString().Length > 0) xVoiceFileName = dr1[0]["VoiceFile"].ToString();
                        }
                    }
                    CreateNewRow(ss_CardID, EmployeeID, EmployeeName, TerminalName, ss_SignTime, OperaResult, Remark, xCardType);

                    if (chkOperaCode.Checked)
                        if (File.Exists(xVoiceFileName))
                            PlaySound(xVoiceFileName);

                    // Builds the insert by string concatenation; quotes inside the values would
                    // break the statement.
                    if (enToDatabase)
                    {
                        string SQLstr = "Insert into " + xDataTableName + "(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,ReaderNum,OperaResult,OperaCode,Account) ";
                        SQLstr += "Values('" + ss_CardID + "','" + ss_SignTime + "','" + DateTime.Now + "'," + TerminalNum + "," + ReaderNum + "," + OperaReturn;
                        SQLstr += ",'" + OperaResult + "'," + OperaCode + "," + xAccount + ")";
                        dal.ExecSQL(SQLstr);
                    }

                    //图像捕捉器
                    if (!btnConnect.Visible)
                    {
                        // A reader's SnapImage value above 10 triggers a snapshot and is passed on
                        // through AccessibleDescription.
                        if (dr1.Length != 0)
                        {
                            int SnapImage = Convert.ToInt32(dr1[0]["SnapImage"]);
                            if (SnapImage > 10)
                            {
                                btnSnapImage.AccessibleDescription = SnapImage.ToString();
                                btnSnapImage_Click(btnSnapImage, new EventArgs());
                            }
                        }
                    }

                    // Code 39 is a card asking for a manual confirmation: the panel goes back to
                    // its start position and a 30-second countdown runs in timer3.
                    if (OperaCode.Equals(39))//感应卡请求确认开门
                    {
                        timer3.Tag = 30;
                        lblConfirm.Text = "【" + EmployeeName + "】请求确认通过！";
                        btnConfirm.Text = "30秒确认通过";
                        plConfirm.Location = new Point(oLeft, oTop);
                        plConfirm.Visible = true;
                        timer3.Enabled = true;
                        // The Standard style marks the button as live; btnConfirm_Click sends
                        // nothing while it is Flat.
                        btnConfirm.FlatStyle = FlatStyle.Standard;
                        btnConfirm.BackColor = Color.Red;
                        btnConfirm.ForeColor = Color.White;
                        // "TerminalNum,OperaReturn" is read back by btnConfirm_Click to find the
                        // controller and the value to send with 0x52.
                        plConfirm.Tag = TerminalNum + "," + OperaReturn;

                        //刷新列表颜色
                        idxRows = dgData.Rows.Count - 1;
                        // The row just added by CreateNewRow is the last one, and its index is
                        // kept for the later confirmation result.
                        dgData.Rows[idxRows].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        plConfirm.Refresh();

                        if (chkComfirm.Checked)
                            if (File.Exists(gSoundFileName)) PlaySound(gSoundFileName);
                    }
                    #endregion
                    break;
                case 0x12://门状态上传
                    #region 解析数据
                    string xMsg = "";
                    // Same bit layout as the 0x37 reply in ParseData: bit n is door n+1 and bit
                    // n+4 is its lock, with door names taken from dtDoor when present.
                    string doorStatus = Convert.ToString(TcpData[6], 2).PadLeft(8, '0');
                    for (int DoorIdx = 0; DoorIdx < Convert.ToInt32(TerminalNum.ToString().Substring(0, 1)); DoorIdx++)
                    {
                        DataRow[] tempDr = dtDoor.Select("TerminalNum = " + TerminalNum + " and DoorNum = " + (DoorIdx + 1));
                        string DoorName = (DoorIdx + 1) + "号门";
                        if (tempDr.Length != 0) DoorName = tempDr[0]["DoorName"].ToString();
                        xMsg += DoorName + "：" + doorStatus.Substring(7 - DoorIdx, 1).Replace("0", "关闭").Replace("1", "开启") + "  ";
                        xMsg += DoorName + "锁：" + doorStatus.Substring(3 - DoorIdx, 1).Replace("0", "关闭").Replace("1", "开启") + "  ";
                    }

                    // The row shows the terminal name when any door is configured for it,
                    // otherwise just the terminal number.
                    DataRow[] drQ1 = dtDoor.Select("TerminalNum = " + TerminalNum);
                    if (drQ1.Length != 0)
                    {
                        string xEmployeeName = "最新门状态";
                        string xEmployeeID = "";
                        string xDepartment = "";
                        string xDoorName = drQ1[0]["TerminalName"].ToString();
                        CreateNewRow(xEmployeeName, xEmployeeID, xDepartment, xDoorName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), xMsg, "", "");
                    }
                    else
                    {
                        string xEmployeeName = "最新门状态";
                        string xEmployeeID = "";
                        string xDepartment = "";
                        string xDoorName = TerminalNum.ToString();
                        CreateNewRow(xEmployeeName, xEmployeeID, xDepartment, xDoorName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), xMsg, "", "");
                    }
                    #endregion
                    break;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Returns the controller's login password from dtTerminal, with built-in defaults for name
        /// and password when no row matches. Only the password is read from the table.
        /// </summary>
        private void GetTerminalLoginInfo(int xTerminalNum, ref string xUserName, ref string xUserPwd)
        {
            xUserName = "admin";
            xUserPwd = "admin";

            DataRow[] dr = dtTerminal.Select("TerminalNum = " + xTerminalNum);
            if (dr.Length == 0) return;

            xUserPwd = dr[0]["UserPwd"].ToString();
            try
            {
                // The stored value is decrypted in two parts, the first 16 characters and the
                // rest, and joined. If that throws, the stored text is kept as it is.
                xUserPwd = gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(0, 16)) + gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(16));
            }
            catch { }
            // Removes NUL padding and spaces left by the decryption.
            xUserPwd = xUserPwd.Trim('\0').Trim();
        }

        #region CheckSum校验数据块
        /// <summary>
        /// Adds the bytes from StartP to EndP, both inclusive, with no byte masking; bytes 1, 2, 3
        /// over 0..2 give 6.
        /// </summary>
        private int CheckSum(byte[] Buffer, int StartP, int EndP)
        {
            int xSum = 0;
            for (int i = StartP; i <= EndP; i++)
                xSum += Convert.ToInt32(Buffer[i]);
            return xSum;
        }
        #endregion  

        #region CreateNewRow
        /// <summary>
        /// Appends a row, selects it and moves the current cell there so the grid scrolls to the
        /// newest event.
        /// </summary>
        private void CreateNewRow(string CardID, string EmployeeID, string EmployeeName, string DoorName, string SignTime, string OperaStatus, string Remark, string CardType)
        {
            int newRowIndex = dgData.Rows.Add();
            DataGridViewRow NewRow = dgData.Rows[newRowIndex];

            NewRow.Cells["CardID"].Value = CardID;
            NewRow.Cells["EmployeeID"].Value = EmployeeID;
            NewRow.Cells["EmployeeName"].Value = EmployeeName;
            NewRow.Cells["DoorName"].Value = DoorName;
            NewRow.Cells["SignTime"].Value = SignTime;
            NewRow.Cells["OperaStatus"].Value = OperaStatus;
            NewRow.Cells["Remark"].Value = Remark;
            NewRow.Cells["xCardType"].Value = CardType;

            dgData.ClearSelection();
            int RowIdx = dgData.Rows.Count - 1;
            dgData.Rows[RowIdx].Selected = true;
            dgData.CurrentCell = dgData.Rows[RowIdx].Cells[0];
            // Odd row indexes get the Control background, which gives alternating row shading.
            if (RowIdx % 2 == 1) dgData.Rows[RowIdx].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;

            // Any status containing "失败" or "报警" is shown in red; all others in gray.
            if (OperaStatus.IndexOf("失败") >= 0 || OperaStatus.IndexOf("报警") >= 0)
                dgData.Rows[RowIdx].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            else dgData.Rows[RowIdx].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgData.Refresh();
        }
        #endregion

        #region PlaySound播放声音
        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="sndFileName"></param>
        /// <returns></returns>
        public bool PlaySound(string sndFileName)
        {
            if (!System.IO.File.Exists(sndFileName)) return false;
            try
            {
                MySoundPlayer.Play(sndFileName);
                return true;
            }
            catch { }

            return false;
        }
        #endregion

        #region DeviceReStart 硬件重启动
        private void DeviceReStart(int TerminalNum)
        {
        }
        #endregion

        /// <summary>
        /// Sends one UDP datagram with broadcast enabled, waits SleepTime ms, then receives into
        /// the caller's buffer with a 250 ms timeout. It returns the byte count, or 0 on any error,
        /// so the caller must size RecBuff.
        /// </summary>
        private int SocketTrans(string strIP, int PortNum, byte[] SendBuff, int SleepTime, ref byte[] RecBuff, ref string DeviceIP)
        {
            Cursor.Current = Cursors.WaitCursor;
            int RecLen = 0;
            try
            {
                Socket skClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPAddress ip = IPAddress.Parse(strIP);
                skClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 255);
                skClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);

                IPEndPoint ipep = new IPEndPoint(ip, PortNum);
                EndPoint tempRemoteEP = (EndPoint)ipep;

                skClient.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, tempRemoteEP);
                Sleep(SleepTime);
                RecLen = skClient.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref tempRemoteEP);

                skClient.Shutdown(SocketShutdown.Both);
                skClient.Close();
            }
            catch { }
            Cursor.Current = Cursors.Default;
            return RecLen;
        }

        /// <summary>
        /// Empties the grid and puts back the photo box's initial image.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            InitDataGrid();
            picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
            picPhoto.Image = picPhoto.InitialImage; ;
        }

        /// <summary>
        /// Clicking the error report hides it and brings the data grid back to the front at the
        /// same position.
        /// </summary>
        private void rtErrorReport_Click(object sender, EventArgs e)
        {
            dgData.BringToFront();
            rtErrorReport.Visible = false;
        }

        private void btnErrorReport_Click(object sender, EventArgs e)
        {
            rtErrorReport.BringToFront();
            rtErrorReport.Visible = true;
        }

        #region 类型切换
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            GetTerminal(0);
        }

        /// <summary>
        /// If monitoring runs, two calls stop it and start it again so the listener uses the new
        /// list; the list is then reloaded with network controllers only.
        /// </summary>
        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            if (btnWatchIntime.Text.Equals("停止监控"))
            {
                btnWatchIntime_Click(sender, e);
                btnWatchIntime_Click(sender, e);
            }
            GetTerminal(1);
        }

        /// <summary>
        /// Same restart as rb2, but reloads serial controllers only.
        /// </summary>
        private void rb3_CheckedChanged(object sender, EventArgs e)
        {
            if (btnWatchIntime.Text.Equals("停止监控"))
            {
                btnWatchIntime_Click(sender, e);
                btnWatchIntime_Click(sender, e);
            }
            GetTerminal(2);
        }
        #endregion
   

        #region 解析数据
        /// <summary>
        /// Serial polling handler. 0x31 compares the controller's packet counter with the last one
        /// seen and fetches the newest record; 0x32 decodes that record into a grid row and plays
        /// its voice. The return value is always an empty string.
        /// </summary>
        private string ParseData(byte xTxcode, int xTerminalNum, byte[] DataBuff, int tComID, ref int xPacketCount, string xSetting)
        {
            if (DataBuff == null) return "";
            switch (xTxcode)
            {
                case 0x31:
                    // The counter reply is two or three bytes, big-endian; 01 2C gives 300.
                    if (DataBuff.Length < 2 || DataBuff.Length > 3) break;
                    int RetValue = 0;
                    for (int i = 0; i < DataBuff.Length; i++)
                        RetValue = (RetValue << 8) + DataBuff[i];

                    // Only the newest record is fetched: if the counter jumps from 300 to 305,
                    // only record 305 is requested, and the stored counter becomes 305.
                    if (RetValue > xPacketCount)
                    {
                        byte[] Buffer = SendTrans2013(false, xTerminalNum, tComID.ToString(), xSetting, 0, 0x32, RetValue);
                        if (Buffer != null)
                            ParseData(0x32, xTerminalNum, Buffer, tComID, ref RetValue, xSetting);

                        xPacketCount = RetValue;
                    }
                    break;
                case 0x32:

                    // Record layout: bytes 0-1 device, 2-4 card, 5-8 packed time (same fields as
                    // ParseResult), 9 return and operation code.
                    if (DataBuff.Length < 10) break;
                    try
                    {
                        int OperaCode = (DataBuff[9]) & 0x3f;
                        int OperaReturn = (DataBuff[9] >> 6) & 3;
                        // Terminals whose first digit is 4 or more use OperaReturn+1; 2 or 3 use
                        // OperaReturn/2+1; others use 1. For example type 2 with OperaReturn 3
                        // gives reader 2.
                        int ReaderNum = (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 4 ? OperaReturn : (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 2 ? (OperaReturn / 2) : 0)) + 1;

                        int xTemp = 0; for (int j = 5; j <= 8; j++) xTemp = (xTemp << 8) + DataBuff[j];
                        int Row = xTemp & 0x3f;
                        int Column = (xTemp >> 6) & 0x3f;
                        int Year = (xTemp >> 12) & 0x1f;
                        int Month = (xTemp >> 17) & 0x1f;
                        int Day = (xTemp >> 22) & 0x0f;
                        int Hour = (xTemp >> 26) & 0x3f;

                        string ss_SignTime = Convert.ToDateTime(Hour + "-" + Day + "-" + Month + " " + Year + ":" + Column + ":" + Row).ToString("yyyy-MM-dd HH:mm:ss");

                        int xCommitMachineID = (DataBuff[0] << 8) + DataBuff[1];

                        #region 采集数据
                        // Three card bytes become six hex digits padded to eight, so AB CD EF
                        // gives "00ABCDEF".
                        string ss_CardID = DataBuff[2].ToString("X2") + DataBuff[3].ToString("X2") + DataBuff[4].ToString("X2");
                        ss_CardID = ss_CardID.PadLeft(8, '0');
                        int xAccount = 0;
                        // The account comes from a fresh database query, while the name and photo
                        // come from the cached dtEmployee.
                        System.Data.DataSet ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + ss_CardID + "'");
                        if (ds.Tables[0].Rows.Count > 0) xAccount = Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]);
                        ds.Dispose();

                        gFunction.Trade fTran = new gFunction.Trade();
                        string OperaResult = fTran.ParseOperaCode(OperaCode);

                        //代替提示中非刷卡内容
                        ss_CardID = ss_CardID.Replace("".PadLeft(8, '0'), "非刷卡事件");
                        //代替提示中非刷卡内容
                        if (OperaResult.EndsWith("超级密码开门") || OperaResult.EndsWith("胁迫码开门")) ss_CardID = "非刷卡事件";

                        picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
                        picPhoto.Image = Image.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "NoPhoto.gif"));

                        string EmployeeName = "";
                        string EmployeeID = "";
                        string Remark = "";
                        string xCardType = "";
                        DataRow[] dr = dtEmployee.Select("CardID = '" + ss_CardID + "'");
                        if (dr.Length != 0)
                        {
                            EmployeeName = dr[0]["EmployeeName"].ToString();
                            EmployeeID = dr[0]["EmployeeID"].ToString();
                            Remark = dr[0]["Remark"].ToString();
                            xCardType = dr[0]["CardType"].ToString();

                            DataRow[] drType = dtCardType.Select("CardType = '" + xCardType + "'");
                            if (drType.Length != 0) xCardType = drType[0]["CardTypeName"].ToString();

                            if (!(dr[0]["Photo"] is System.DBNull))
                            {
                                byte[] myByte = (byte[])(dr[0]["Photo"]);
                                System.IO.MemoryStream stream = new System.IO.MemoryStream(myByte);
                                System.Drawing.Image image = System.Drawing.Image.FromStream(stream);

                                if (image.Height > 120 || image.Width > 90)
                                    picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;

                                picPhoto.Image = new Bitmap(stream);

                                image.Dispose();
                                picPhoto.Refresh();
                            }
                        }

                        //显示门位置
                        string TerminalName = "";
                        DataRow[] dr2 = dtDoor.Select("TerminalNum = " + xTerminalNum + " and DoorNum = " + ReaderNum);
                        if (dr2.Length != 0) TerminalName = dr2[0]["TerminalName"] + "-" + dr2[0]["DoorName"];

                        if (xTerminalNum.ToString().StartsWith("1")) TerminalName += OperaReturn == 0 ? "（进门）" : "（出门）";
                        else if (xTerminalNum.ToString().StartsWith("2")) TerminalName += OperaReturn % 2 == 0 ? "（进门）" : "（出门）";

                        gFunction.NormalFunction fun = new gFunction.NormalFunction();
                        string xVersion = fun.GetVersion();
                        // Version 0801 exit records leave the switch before any row or sound.
                        if (xVersion.Split('-')[0].Equals("0801") && OperaReturn.Equals(1))
                        {
                            break;
                        }

                        //记录数据
                        CreateNewRow(ss_CardID, EmployeeID, EmployeeName, TerminalName, ss_SignTime, OperaResult, Remark, xCardType);

                        // Same reader key rule as ParseResult: "R<n>-A" or "-B" by parity, and
                        // always A for terminals starting with 4.
                        DataRow[] dr1 = dtReader.Select("TerminalNum = " + xTerminalNum + " and ReaderNum = 'R" + ReaderNum + "-" + (OperaReturn % 2 == 0 ? "A" : "B") + "'");
                        if (xTerminalNum.ToString().Substring(0, 1).Equals("4")) dr1 = dtReader.Select("TerminalNum = " + xTerminalNum + " and ReaderNum = 'R" + ReaderNum + "-A'");
                        if (dr1.Length != 0 && chkOperaCode.Checked)
                        {
                            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\Voices\\" + OperaCode + ".wav"))
                                PlaySound(System.Windows.Forms.Application.StartupPath + "\\Voices\\" + OperaCode + ".wav");
                            else if (dr1[0]["VoiceFile"].ToString().Length > 0)
                            {
                                PlaySound(dr1[0]["VoiceFile"].ToString());
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Any exception while decoding drops the record without a message.
                        string aa = ex.ToString();
                    }
                    break;
            }

            return "";
        }

        #endregion

        #region 委托功能
        #region DoThreadSafe 跨线程安全

        /// <summary>
        /// Parameterless delegate so lambdas can be passed to Control.Invoke.
        /// </summary>
        private delegate void MethodInvoker();//声明委托

        /// <summary>
        /// Runs the delegate on the control's UI thread. When called from another thread it uses
        /// Control.Invoke, which waits until the delegate finishes; on the UI thread it calls the
        /// delegate directly. A null delegate is ignored.
        /// </summary>
        private static void DoThreadSafe(Control control, MethodInvoker function)
        {
            if (function != null)
            {
                if (control.InvokeRequired)
                    control.Invoke(function);
                else
                    function();
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Persists the interval and applies it in milliseconds, so 5 gives 5000. Load's assignment
        /// in the 78782 layout also fires this and writes the loaded value back.
        /// </summary>
        private void nupRefreshTime_ValueChanged(object sender, EventArgs e)
        {
            dal.ExecSQL("Update sSystemPara Set RefreshTime = " + nupRefreshTime.Value);
            timer1.Interval = Convert.ToInt32(nupRefreshTime.Value * 1000);
        }

        /// <summary>
        /// Toggles auto-refresh. While it is on, the interval box and the monitoring button are
        /// disabled, so monitoring cannot be started or stopped during refreshes.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (btnRefresh.Text.StartsWith("开启"))
            {
                btnRefresh.Text = btnRefresh.Text.Replace("开启", "关闭");
                nupRefreshTime.Enabled = false;
                timer1.Enabled = true;
            }
            else
            {
                btnRefresh.Text = btnRefresh.Text.Replace("关闭", "开启");
                nupRefreshTime.Enabled = true;
                timer1.Enabled = false;
            }
            btnWatchIntime.Enabled = nupRefreshTime.Enabled;
        }

        /// <summary>
        /// The timer is paused during the refresh so slow serial queries cannot stack ticks, and
        /// StopMonitor holds the polling loop off meanwhile.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            tsInfo.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            StopMonitor = true;
            tmRefreshStatus_Click(sender, e);
            StopMonitor = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Queries door state (code 0x37) on each selected serial controller, retrying once. Two
        /// failures set image 1; otherwise parseStatus picks the closed or open image.
        /// </summary>
        private void tmRefreshStatus_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (lvTerminal.Items.Count == 0)
            {
                MessageBox.Show("请添加设备信息！", "没有可刷新的对象", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //获得标志
            for (int i = 0; i < lvTerminal.SelectedItems.Count; i++)
            {
                ListViewItem lt = lvTerminal.SelectedItems[i];

                int iTerminalNum = int.Parse(lt.Text.Split('\r')[0].Trim());
                int PortNum = int.Parse(lt.Tag.ToString().Split(',')[2]);
                string xSetting = lt.Tag.ToString().Split(',')[3];
                byte[] RetBuff = SendTrans2013(false, iTerminalNum, PortNum.ToString(), xSetting, 0, 0x37, 0);
                if (RetBuff == null)
                {
                    //重试一次
                    RetBuff = SendTrans2013(false, iTerminalNum, PortNum.ToString(), xSetting, 0, 0x37, 0);
                    if (RetBuff == null)
                        lt.ImageIndex = 1;
                    else
                        parseStatus(lt, RetBuff[0]);
                }
                else
                {
                    parseStatus(lt, RetBuff[0]);
                }

                System.Threading.Thread.Sleep(50);

            }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Looks only at bit 0, the first door: 0 sets image 0 (closed), 1 sets image 2 (open); for
        /// example 0x01 gives "00000001" and image 2.
        /// </summary>
        private void parseStatus(ListViewItem Lv, byte xData)
        {
            string doorStatus = Convert.ToString(xData, 2).PadLeft(8, '0');

            if (doorStatus.Substring(7, 1).Equals("0")) Lv.ImageIndex = 0;//未开
            else Lv.ImageIndex = 2; //已开
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {

        }

        private void btnDisConnect_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the snapshot path SnapImages\&lt;CardID&gt;+&lt;yyyyMMddHHmmss&gt;.jpg from the
        /// newest grid row, or from "0" and the current time when the grid is empty, creating the
        /// folder when needed.
        /// </summary>
        private void btnSnapImage_Click(object sender, EventArgs e)
        {
            //创建当前日期目录
            string strPath = System.Windows.Forms.Application.StartupPath + "\\SnapImages";
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }

            string TouchID = "0";
            string TouchTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            if (dgData.Rows.Count > 0)
            {
                TouchID = dgData.Rows[dgData.Rows.Count - 1].Cells["CardID"].Value.ToString();
                // Reads SignTime back from the grid, so a non-date value such as an empty cell
                // makes the conversion throw.
                TouchTime = Convert.ToDateTime(dgData.Rows[dgData.Rows.Count - 1].Cells["SignTime"].Value).ToString("yyyyMMddHHmmss");
            }
            string xMessage = TouchID + "+" + TouchTime + ".jpg";
            strPath = strPath + "\\" + xMessage;
            bool xSnapResult =false;

            if (xSnapResult)
            {
                gbSnapImage.Text = "视频监控窗口:" + strPath;
            }
            else
            {
                gbSnapImage.Text = "视频监控窗口:照片拍摄失败，请重试！";
            }
        }

        /// <summary>
        /// Reads the capture-card count when the snapshot group shows and calls the disconnect
        /// handler when it hides; any exception, such as a missing DLL, shows an installation
        /// message.
        /// </summary>
        private void gbSnapImage_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (gbSnapImage.Visible)
                {
                    pCardCount = VCAGetDevNum1();
                    btnConnect_Click(sender, e);
                }
                else
                {
                    btnDisConnect_Click(sender, e);
                }
            }
            catch
            {
                MessageBox.Show("请检查图像捕捉设备是否正确安装！");
            }
        }

        /// <summary>
        /// One-shot start-up check: if controllers are listed and sSystemPara.enAutoListen is true,
        /// monitoring starts as if the button had been clicked.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (lvTerminal.Items.Count > 0)
            {
                DataSet ds = dal.GetDataSet("Select * from sSystemPara");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (Convert.ToBoolean(ds.Tables[0].Rows[0]["enAutoListen"]))
                    {
                        ds.Dispose();
                        btnWatchIntime_Click(sender, e);
                        return;
                    }
                }
                ds.Dispose();
            }
        }

        /// <summary>
        /// Sends the operator's confirmation (code 0x52 over TCP) to the controller stored in
        /// plConfirm.Tag and marks the request row green on success or red on failure.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false;
            plConfirm.Visible = false;

            // A Flat button means no code-39 request is pending, so closing the panel is all that
            // happens.
            if (btnConfirm.FlatStyle == FlatStyle.Flat) return;

            for (int i = 0; i < lvTerminal.SelectedItems.Count; i++)
            {
                int TerminalNum = Convert.ToInt32(lvTerminal.SelectedItems[i].Text.Split('\r')[0]);
                if (Convert.ToInt32(plConfirm.Tag.ToString().Split(',')[0]) == TerminalNum)
                {
                    //超时回传确认
                    string PortNum = lvTerminal.SelectedItems[i].Tag.ToString().Split(',')[2].ToString();
                    // Tag field 0 is the TCP port and field 2 the controller's IP; the OperaReturn
                    // value stored with the request is sent as the data.
                    int bComID = Convert.ToInt32(lvTerminal.SelectedItems[i].Tag.ToString().Split(',')[0]);
                    //解析返回
                    byte[] Ret = SendTrans2013(true, TerminalNum, PortNum, "", bComID, 0x52, Convert.ToInt32(plConfirm.Tag.ToString().Split(',')[1]));
                    if (Ret != null)
                    {
                        tsInfo.Text = "确认开门通过！";
                        dgData.Rows[idxRows].Cells["OperaStatus"].Value = "请求已被确认！";
                        dgData.Rows[idxRows].DefaultCellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        tsInfo.Text = "确认开门失败！";
                        dgData.Rows[idxRows].Cells["OperaStatus"].Value = "请求未被通过！";
                        dgData.Rows[idxRows].DefaultCellStyle.BackColor = Color.Red;
                    }
                    break;
                }
            }
            plConfirm.Visible = false;
        }

        /// <summary>
        /// Counts Tag down once per second and updates the button text. At zero the panel is hidden
        /// and Tag is reset to nudWaitSecond's value, although the next code-39 request sets it to
        /// 30 again.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (Convert.ToInt32(timer3.Tag) > 0)
            {
                timer3.Tag = Convert.ToInt32(timer3.Tag) - 1;
                btnConfirm.Text = timer3.Tag.ToString() + "秒确认通过";
            }
            else
            {
                timer3.Enabled = false;
                plConfirm.Visible = false;
                timer3.Tag = nudWaitSecond.Value;
            }
        }

        /// <summary>
        /// Marks the clicked source of capture card 1 in red and the other three in green.
        /// </summary>
        private void btnVideoSouce1_Click(object sender, EventArgs e)
        {
            btnVideoSouce11.ForeColor = Color.Green;
            btnVideoSouce12.ForeColor = Color.Green;
            btnVideoSouce13.ForeColor = Color.Green;
            btnVideoSouce14.ForeColor = Color.Green;
            ((Button)sender).ForeColor = Color.Red;
        }

        /// <summary>
        /// Same marking for the four sources of capture card 2.
        /// </summary>
        private void btnVideoSouce2_Click(object sender, EventArgs e)
        {
            btnVideoSouce21.ForeColor = Color.Green;
            btnVideoSouce22.ForeColor = Color.Green;
            btnVideoSouce23.ForeColor = Color.Green;
            btnVideoSouce24.ForeColor = Color.Green;
            ((Button)sender).ForeColor = Color.Red;
        }

        /// <summary>
        /// Encodes one command for the five-digit device ID and sends it over TCP (xIP and
        /// xPortNum) or serial (xIP as the COM port number, baud from the first field of xSetting,
        /// so "9600,n,8,1" gives 9600). It returns the decoded reply, or null when connecting fails
        /// or nothing comes back.
        /// </summary>
        private byte[] SendTrans2013(bool isTcp, int xTerminalNum, string xIP, string xSetting, int xPortNum, byte Txcode, int TxData)
        {
            byte[] RecvBuff = null;

            gFunction.Trade gTrade = new gFunction.Trade();
            int _xTerminalID = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
            byte[] SendBuff = gTrade.Encoder(_xTerminalID, Txcode, TxData, null, "");

            string xUserName = "";
            string xUserPwd = "";
            GetTerminalLoginInfo(_xTerminalID, ref xUserName, ref xUserPwd);
            if (isTcp)
            {
                MyTrans2013.ToSocket xSocket = new MyTrans2013.ToSocket();
                if (xSocket.csjConnectSocket(xIP, xPortNum, _xTerminalID, xUserName, xUserPwd))
                {
                    RecvBuff = xSocket.csjSendTrans(_xTerminalID, SendBuff, 3);
                    xSocket.csjDisConnectSocket();
                }
            }
            else
            {
                MyTrans2013.ToCom xCom = new MyTrans2013.ToCom();
                if (xCom.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                    RecvBuff = xCom.SendMsg(SendBuff, 3);
            }

            // Decoder replaces the raw reply with its payload through the ref argument, so callers
            // index data bytes from 0.
            if (RecvBuff != null) gTrade.Decoder(RecvBuff, _xTerminalID, ref RecvBuff);
            return RecvBuff;
        }

        /// <summary>
        /// A right-click shows the context menu at the pointer, but only when at least one
        /// controller is selected.
        /// </summary>
        private void lvTerminal_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                if (lvTerminal.SelectedItems.Count > 0)
                    cmLvItem.Show((Control)sender, new Point(e.X, e.Y));
        }

        private void lstResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            lstResult.Visible = false;
        }

        /// <summary>
        /// Queries the work mode (code 0x87) of each selected controller over TCP and lists the
        /// results; a first reply byte of 01 means special mode. Controllers that cannot be
        /// connected are skipped without a line.
        /// </summary>
        private void tmQueryModel_Click(object sender, EventArgs e)
        {
            lstResult.Items.Clear();
            lstResult.Items.Add("双击关闭显示板！");
            lstResult.Items.Add("");
            MyTrans2013.ToSocket xSocket = new MyTrans2013.ToSocket();
            foreach (ListViewItem xItem in lvTerminal.SelectedItems)
            {
                int xTerminalNum = Convert.ToInt32(xItem.Text.Split('\r')[0]);
                string xUserName = "";
                string xUserPwd = "";
                GetTerminalLoginInfo(xTerminalNum, ref xUserName, ref xUserPwd);
                string[] xSetStr = xItem.Tag.ToString().Split(',');
                if (xSocket.csjConnectSocket(xSetStr[2], Convert.ToInt32(xSetStr[0]), xTerminalNum, xUserName, xUserPwd))
                {
                    gFunction.Trade gTrade = new gFunction.Trade();
                    byte[] RecvBuff = xSocket.csjSendTrans(xTerminalNum, gTrade.Encoder(xTerminalNum, 0x87, 0, null, ""), 3);
                    // The controller name is the part of the item text after '\n'.
                    if (RecvBuff == null) lstResult.Items.Add("「" + xItem.Text.Split('\n')[1] + "」 工作模式：查询无返回信息！");
                    else
                    {
                        gTrade.Decoder(RecvBuff, xTerminalNum, ref RecvBuff);

                        lstResult.Items.Add("「" + xItem.Text.Split('\n')[1] + "」 工作模式：" + (RecvBuff[0].ToString("X2").Equals("01") ? "特殊工作模式" : "普通工作模式"));
                    }

                    xSocket.csjDisConnectSocket();
                }
            }
            lstResult.Visible = true;
        }

        private void tmSepcialModelOpen_Click(object sender, EventArgs e)
        {
            SetSpecialModel(1);
        }

        /// <summary>
        /// Sends code 0x86 with 1 to turn special mode on or 0 to turn it off, and reports each
        /// controller's result in lstResult; any decoded reply counts as success.
        /// </summary>
        private void SetSpecialModel(byte OpenOrClose)
        {
            lstResult.Items.Clear();
            lstResult.Items.Add("双击关闭显示板！");
            lstResult.Items.Add("");
            MyTrans2013.ToSocket xSocket = new MyTrans2013.ToSocket();
            foreach (ListViewItem xItem in lvTerminal.SelectedItems)
            {
                int xTerminalNum = Convert.ToInt32(xItem.Text.Split('\r')[0]);
                string xUserName = "";
                string xUserPwd = "";
                GetTerminalLoginInfo(xTerminalNum, ref xUserName, ref xUserPwd);
                string[] xSetStr = xItem.Tag.ToString().Split(',');
                if (xSocket.csjConnectSocket(xSetStr[2], Convert.ToInt32(xSetStr[0]), xTerminalNum, xUserName, xUserPwd))
                {
                    gFunction.Trade gTrade = new gFunction.Trade();
                    byte[] RecvBuff = xSocket.csjSendTrans(xTerminalNum, gTrade.Encoder(xTerminalNum, 0x86, OpenOrClose, null, ""), 3);
                    if (RecvBuff == null) lstResult.Items.Add("「" + xItem.Text.Split('\n')[1] + "」 " + (OpenOrClose.Equals(1) ? "开启" : "关闭") + "特殊模式：设置无返回信息！");
                    else
                    {
                        gTrade.Decoder(RecvBuff, xTerminalNum, ref RecvBuff);
                        lstResult.Items.Add("「" + xItem.Text.Split('\n')[1] + "」 " + (OpenOrClose.Equals(1) ? "开启" : "关闭") + "特殊模式：操作成功！");
                    }

                    xSocket.csjDisConnectSocket();
                }
            }
            lstResult.Visible = true;
        }

        private void tmSepcialModelClose_Click(object sender, EventArgs e)
        {
            SetSpecialModel(0);
        }

        /// <summary>
        /// Runs once per 0x8A request: it shows the panel and loops, refreshing the countdown,
        /// until the request is cleared or nudWaitSecond seconds pass, at which point the panel
        /// hides.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            timer4.Enabled = false;

            string xIP = ((Control)txtIP).Text.Trim();
            int xPortNum = Convert.ToInt32(nudPortNum.Value);
            int xCommitMachineID = Convert.ToInt32(nudMachineNo.Value);
            int WaitSecond = Convert.ToInt32(nudWaitSecond.Value);

            System.DateTime xStartTime = System.DateTime.Now;

            plConfirm.Visible = true;

            while (is0x8A)
            {
                // Whole seconds elapsed, truncated: with a 10 s wait and 3.4 s gone, 3 is used and
                // the button reads "7秒确认通过".
                int xSusSecond = (int)System.DateTime.Now.Subtract(xStartTime).TotalSeconds;
                btnConfirm.Text = (WaitSecond - xSusSecond) + "秒确认通过";
                // DoEvents lets listener frames be parsed during the wait, so a confirming card
                // swipe in ParseResult can clear is0x8A and end this loop.
                Application.DoEvents();
                if ((WaitSecond - xSusSecond) <= 0)
                {
                    plConfirm.Visible = false;
                    return;
                }

                
                int xCardID = 0;
                int xYear = 0;
                int xMonth = 0;
                int xDay = 0;
                int xHour = 0;
                int xMinu = 0;
                int xSecond = 0;
                bool enValid = true;
                if (enValid)
                {
                    string xIDStr = xCardID.ToString().PadLeft(8, '0');
                    string xTimeArea = xYear + "-" + xMonth + "-" + xDay + " " + xHour + ":" + xMinu + ":" + xSecond;

                    System.Data.DataSet xDs = dal.GetDataSet("Select * from sEmployee Where CardID = '" + xIDStr + "' and CardType = 12");
                    if (xDs.Tables[0].Rows.Count > 0)
                    {
                        xDs.Dispose();

                        string xUserName = "";
                        string xUserPwd = "";
                        GetTerminalLoginInfo(gAskTerminalNum, ref xUserName, ref xUserPwd);
                        MyTrans2013.ToSocket xSocket = new MyTrans2013.ToSocket();
                        if (xSocket.csjConnectSocket(gAskRemoteIP.Split(':')[0], gListenPortNum, gAskTerminalNum, xUserName, xUserPwd))
                        {
                            byte[] xCardData = { gAskCardBuff[0], gAskCardBuff[1], gAskCardBuff[2]
                                       ,0,0,0
                           };
                            xCardData[3] = Convert.ToByte(xIDStr.Substring(2, 2), 16);
                            xCardData[4] = Convert.ToByte(xIDStr.Substring(4, 2), 16);
                            xCardData[5] = Convert.ToByte(xIDStr.Substring(6, 2), 16);
                            gFunction.Trade gTrade = new gFunction.Trade();
                            byte[] RecvBuff = xSocket.csjSendTrans(gAskTerminalNum, gTrade.Encoder(gAskTerminalNum, 0x8B, 0, xCardData, ""), 3);
                            xSocket.csjDisConnectSocket();
                            if (RecvBuff != null)
                            {
                                if (!(gTrade.Decoder(RecvBuff, ref RecvBuff).Equals("0566")))
                                {
                                    is0x8A = false;
                                    plConfirm.Visible = false;
                                    return;
                                }
                            }
                        }

                    }
                    xDs.Dispose();
                }

                // The loop rechecks about every 150 ms on the UI thread.
                System.Threading.Thread.Sleep(150);
            }
        }

        /// <summary>
        /// True only while the left button is held on the confirmation panel's banner.
        /// </summary>
        private bool IsMouseDown = false;
        private void plBanner_MouseUp(object sender, MouseEventArgs e)
        {
            IsMouseDown = false;
        }

        /// <summary>
        /// Stores the negated press point; the banner sits at the panel's top-left, so this point
        /// is also the offset from the panel's corner.
        /// </summary>
        private void plBanner_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                IsMouseDown = true;
            mouseOffset = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// Moves the panel so the press point stays under the pointer; for example, pressing at
        /// (50,10) with the pointer at client (300,120) puts the panel at (250,110). Positions
        /// outside the form's size are ignored.
        /// </summary>
        private void plBanner_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                Point mousePos = this.PointToClient(Control.MousePosition);
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                if (mousePos.X < 0) return;
                if (mousePos.X > this.Width) return;
                if (mousePos.Y < 0) return;
                if (mousePos.Y > this.Height) return;

                plConfirm.Location = mousePos;
            }
        }

        /// <summary>
        /// Hides the panel after a Yes answer; the timers and pending-request fields are left as
        /// they are.
        /// </summary>
        private void lblExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("真要忽略这条请求吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                plConfirm.Visible = false;
        }

        private void nudMachineNo_ValueChanged(object sender, EventArgs e)
        {

        }

    }
}
