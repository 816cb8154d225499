/*
 * Declares the main window of an access-control management program as a partial WinForms class
 * built on XCPublic.frmBase. It holds the menus, context menus, tree view, data grid and status
 * controls for the window, together with the state that communication, monitoring and automatic
 * receiving work from: socket and serial-port handles, stop flags, record counters and per-type
 * routing arrays. The constructor builds the controls. When the user confirms the closing prompt,
 * the window ends the whole process at once rather than letting the form close normally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Data.Common;
using System.IO.Ports;
using System.IO;
using System.Runtime.InteropServices;

namespace IxroTia
{
    public partial class frmMain : XCPublic.frmBase
    {
        #region 其他定义
        /// <summary>
        /// The data-access factory is created in the field initializer, so it exists before the
        /// constructor body and InitializeComponent run.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// The communication helper is also created when the form is built, so every part of this
        /// class shares one instance for the lifetime of the window.
        /// </summary>
        MyTrans2013.ToSocket MySocket = new MyTrans2013.ToSocket();
        private int RecLastID = 0;
        private string MyUserName = "admin", MyUserPwd = "admin";
        /// <summary>
        /// Static, so one employee table is shared by every instance of this form and can be
        /// reached from other classes without a form reference; it stays null until something
        /// assigns it.
        /// </summary>
        public static DataTable dtEmployee;
        /// <summary>
        /// Win32 ShellExecute from shell32; by the Win32 convention, a return value greater than 32
        /// means success and 32 or less is an error code. Strings go in as StringBuilder, which
        /// marshals them as native character buffers.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern int ShellExecute(
            IntPtr hwnd,
            System.Text.StringBuilder lpszOp,
            System.Text.StringBuilder lpszFile,
            System.Text.StringBuilder lpszParams,
            System.Text.StringBuilder lpszDir,
            int FsShowCmd);
        /// <summary>
        /// Win32 Sleep blocks the calling thread for the given number of milliseconds; on the UI
        /// thread the window stops repainting and responding for that time.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void Sleep(int dwMilliseconds);
        #endregion
        #region 变量定义
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tmNewTerminal;
        private ToolStripMenuItem tmAccountManager;
        private ToolStripMenuItem tmController;
        private ToolStripMenuItem mnuTools;
        private ToolStripMenuItem tmReport;
        private ToolStripMenuItem tmHelp;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuUser;
        private ToolStripMenuItem mnuChangePwd;
        private ToolStripMenuItem mnuDataBaseManager;
        /// <summary>
        /// Designer component container; it starts null and is filled only if the designer code
        /// creates it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// Default routing for received data: written to the database, not to a file.
        /// </summary>
        private bool pDataToDB = true, pDataToFile = false;
        private int _CopyTerminalNum = 0;
        private int Type0x93 = 0;
        private ToolStripMenuItem mnuOptions;
        private GroupBox gbWatch;
        private DataGridView dgData;
        private PictureBox picPhoto;
        private TreeView tvData;
        private Button btnControl;
        private ImageList imageList1;
        private Button btnClear;
        private ContextMenuStrip cmBlank;
        private ToolStripMenuItem mnuNewTerminal;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuCollapseAll;
        private ToolStripMenuItem mnuExpandAll;
        private ContextMenuStrip cmNodeMenu;
        private ToolStripMenuItem mnuNewTerminal2;
        private ToolStripMenuItem mnuEditTerminal;
        private ToolStripMenuItem mnuDeleteSelectNodeDepartment;
        private ToolStripMenuItem mnuReplaceTerminal;
        private ImageList imageList2;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnuCollapseAll2;
        private ToolStripMenuItem mnuExpandAll2;
        private ToolStripSeparator toolStripSeparator2;
        private DataGridViewTextBoxColumn CardID;
        private DataGridViewTextBoxColumn EmployeeName;
        private DataGridViewTextBoxColumn DoorName;
        private DataGridViewTextBoxColumn SignTime;
        private DataGridViewTextBoxColumn OperaStatus;
        private DataGridViewTextBoxColumn Remark;
        private PictureBox pictureBox1;
        private PictureBox pic1;
        private PictureBox pic2;
        private PictureBox pic3;
        private Button btnSF;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuQueryTerminal;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuQueryTerminal2;
        private ToolStripMenuItem mnuReNameTerminal;
        private ContextMenuStrip cmDoor;
        private ToolStripMenuItem mnuOpenDoor;
        private ToolStripMenuItem mnuEditDoor;
        private ContextMenuStrip cmReader;
        private ToolStripMenuItem mnuEditReader;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuWarnSetting;
        private ToolStripMenuItem mnuReNameDoor;
        private ToolStripMenuItem mnuReNameReader;
        private ToolStripMenuItem mnuCommunication;
        private ToolStripMenuItem mnuInstepTime;
        private ToolStripMenuItem mnuInstepWarrant;
        private ToolStripMenuItem mnuClearData;
        private ToolStripMenuItem mnuReceiveData;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuCallTerminal;
        private ToolStripMenuItem mnuInstepTerminal;
        private ToolStripMenuItem mnuInitTerminal;
        private MyControl.csjTextBox txtResult;
        private Button btnCloseInfo;
        private Panel plResult;
        private ProgressBar sPb, sPbNum;
        private Button btnStopComm;
        private ToolStripMenuItem mnuQueryDataCount;
        private ToolStripMenuItem mnuUploadTimernal;
        private Label lblInfo;
        private TextBox textBox1;
        /// <summary>
        /// Fully qualified because both System.Threading and System.Windows.Forms are imported and
        /// each defines a Timer. This timer raises Tick on the UI thread, so its handlers may touch
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuImportData;
        private ToolStripMenuItem mnuBatchOperation;
        private ToolStripMenuItem mnuDeleteAllSelectedTerminal;
        private ToolStripMenuItem mnuInstepTimeBatch;
        private ToolStripMenuItem mnuInstepWarrantBatch;
        private ToolStripMenuItem mnuReceiveDataBatch;
        private ToolStripMenuItem mnuQueryData;
        private ToolStripMenuItem mnuQueryWarrant;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuAbout;
        private ToolStripMenuItem mnuNewT;
        private ToolStripMenuItem mnuOftenSetting;
        private ToolStripMenuItem mnuHoliday;
        private ToolStripMenuItem mnuWarnSetting2;
        private ToolStripMenuItem mnuDeviceSetting;
        private ToolStripMenuItem mnuAccount;
        private ToolStripMenuItem mnuQueryCardInfo;
        private ToolStripMenuItem mnuImportAccount;
        private ToolStripMenuItem mnuSetDevice;
        private ToolStripMenuItem mnuConvertDepartment;
        private ToolStripMenuItem mnuWarrantSetting;
        private ToolStripMenuItem mnuTimeSetting;
        private ToolStripMenuItem mnuWarrantInstep;
        private ToolStripMenuItem mnuPersonGroup;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuProfController;
        private ToolStripMenuItem mnuBatchEmployee;
        private ContextMenuStrip cmMonitorMenu;
        private ToolStripMenuItem mnuMonitor;
        private ToolStripMenuItem mnuClearMonitor;
        private ToolStripMenuItem mnuQueryTime;
        private PictureBox picInfo;
        private PictureBox picMark;
        private ToolStripMenuItem mnuCardType;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Raw socket handle, null until communication is set up; code that uses it must check for
        /// null or run only after setup.
        /// </summary>
        private System.Net.Sockets.Socket xSocket = null;
        private System.Net.IPAddress mcastAddress = null;
        private System.Net.IPEndPoint IPsender = null;
        /// <summary>
        /// Declared as the base EndPoint type because Socket.ReceiveFrom takes its remote endpoint
        /// by ref as an EndPoint and fills in the sender address there.
        /// </summary>
        private System.Net.EndPoint tempRemoteEP = null;
        private ToolStripMenuItem mnuLocateEmployee;
        private ToolStripMenuItem mnuSuperOpenPwdSetting;
        private ToolStripMenuItem mnuElecMap;
        private ToolStripMenuItem mnuHistory;
        /// <summary>
        /// Door table cache, null until loaded; readers must allow for the unloaded state.
        /// </summary>
        private DataTable dtDoor = null;
        private ToolStripMenuItem mnuFirstCard;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem tmCopyTimeArea;
        private ToolStripMenuItem tmParseTimeArea;
        private ToolStripMenuItem tmSetTimeArea;
        private ToolStripMenuItem mnu1111;
        private ToolStripMenuItem mnuQueryOfflineCardCount;
        private ToolStripMenuItem mnuQueryOfflineWarrant;
        private ToolStripMenuItem mnuExpandTimeSetting;
        private ToolStripMenuItem mnuDuress;
        private ToolStripMenuItem mnuClearDuressCard;
        private ToolStripMenuItem mnuMemoryManager;
        private ToolStripMenuItem mnuTxcode;
        private ToolStripMenuItem mnuMemory;
        private ToolStripMenuItem mnuMessage;
        private ToolStripMenuItem mnuLock;
        private ToolStripMenuItem mnuReset;
        private ToolStripMenuItem mnuDeadline;
        private ToolStripMenuItem tmDeviceJoin;
        private Button btnRefresh;
        private ToolStripMenuItem tmVideoCard;
        private Button btnInstepWarrant;
        private Button button1;
        private GroupBox groupBox1;
        private CheckBox chkDot;
        private CheckBox chkOften;
        private CheckBox chkBatch;
        private Label label1;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem bmClearWarrantInDB;
        private ToolStripMenuItem tmClearWarrantInHard;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem tmReadWarrantFromHard;
        private Label lblGetTerminal;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mnuImportAccount2013;
        private Button btnSearch;
        private TextBox txtSearchInfo;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem mnuDeviceGroup;
        private SplitContainer splitContainer1;
        private RichTextBox rtErrorReport;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem mnuLedBatch;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem mnuLed;
        private Button btnToOld;
        /// <summary>
        /// Also a Windows Forms timer, fully qualified for the same reason as timer1, so its Tick
        /// also runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Serial port from System.IO.Ports; its DataReceived event is raised on a thread-pool
        /// thread, so handlers must marshal back before touching controls.
        /// </summary>
        private SerialPort SerialPort1;
        private ToolStripMenuItem tmTemperature;
        private ToolStripMenuItem tmTemperatureParaSet;
        private ToolStripMenuItem tmTemperatureParaQuery;
        private ToolStripMenuItem tmTemperatureQuery;
        private ToolStripMenuItem tsInstepTime;
        private ToolStripMenuItem tmTimeSet78786;
        private ToolStripMenuItem tmGroup7202;
        private ToolStripMenuItem tm7202;
        private ToolStripMenuItem tmTeamSet;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem tmSpecialQuery;
        private ToolStripMenuItem tmSpecialOpen;
        private ToolStripMenuItem tmSpecialClose;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem tmTeamCopy;
        private ToolStripMenuItem tmTeamPaste;
        private ToolStripMenuItem tmPinCode;
        private ToolStripMenuItem tmPinCodeBatch;
        private ToolStripMenuItem tmReadPinCode;
        private ToolStripMenuItem mnuReceiveDataTopN;
        private ToolStripMenuItem tsmTransTypeSetting;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem mnuEnabledAutoGiveBatchUDP;
        private ToolStripMenuItem mnuEnabledAutoGiveBatchTCP;
        private ToolStripMenuItem mnuEnabledAutoGiveBatchUDPTCP;
        private ToolStripMenuItem mnuUnabledAutoGiveBatch;
        private ToolStripMenuItem tsmLogo;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Label lblDataCount;
        private Label label3;
        private Label lblCurrNum;
        private LinkLabel lblQueryData;
        private Label lblCurrInfo;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem tsmOperationLog;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem tsmSyncFinger;
        private ToolStripMenuItem tsmSyncFingerSingle;
        private ToolStripMenuItem tsmFingerParas;
        private ToolStripMenuItem tsmDeviceCloud;
        private ToolStripMenuItem tsmGetInfoFromDevice;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem tsmSetInfoToDevice;
        private ToolStripMenuItem tsEventCodeSetting;
        private System.Windows.Forms.Button button3;
        #endregion
        /// <summary>
        /// Starts at 0, so any limit on the number of records taken from the top has no value until
        /// it is assigned.
        /// </summary>
        int xTopNumber = 0;
        #region 定义离线数据类，5个对象
        int RecStartIndex = 0;//第一条记录的位置，从0开始
        /// <summary>
        /// Record count paired with RecStartIndex; for example, a start of 0 and a length of 10
        /// cover records 0 through 9.
        /// </summary>
        int RecLength = 0;
        #endregion
        private string ServerIP = "";
        private bool _RefreshTerminalShow = false;
        private bool OpenOrClose = false;//打开营业门还是关闭营业门
        private bool ReceiveOfflineWarrant = false;
        #region 属性定义
        /// <summary>
        /// Write-only: other forms can raise or clear the refresh request, but only this class
        /// reads the backing flag.
        /// </summary>
        public bool RefreshTerminalShow
        {
            set { _RefreshTerminalShow = value; }
        }
        #endregion
        #region 变量定义
        private Point xLocation = new Point(0, 0);
        private Size xSize = new Size(0, 0);
        /// <summary>
        /// Selects between acting on a single terminal and acting on the whole selected batch; it
        /// defaults to single.
        /// </summary>
        private bool IsBatchOption = false;//是否进行批操作
        #endregion
        #region 其他定义
        /// <summary>
        /// Byte buffer for trade data, null until allocated, so readers must check it before
        /// indexing.
        /// </summary>
        private byte[] TradeArray = null;
        private bool StopComm = false;
        private bool StopMonitor = false;
        private bool initTerminal = false;
        private bool WriteDB = false;//用于更新人员时判断是否写入库
        /// <summary>
        /// Set when the form instance is created, because field initializers run at construction,
        /// not when monitoring is actually started.
        /// </summary>
        private DateTime MonitorStartTime = DateTime.Now;
        private bool IsCommunicationNow = false;//是否正在通讯
        /// <summary>
        /// Starts true so the first reception can be handled differently from later ones; code that
        /// uses it is expected to clear it afterwards.
        /// </summary>
        private bool FirstReceive = true;
        #endregion
        #region 自动接收的定义
        private bool ReceiveDataFlag = false;//用于标识是否开启了提取数据的自动函数
        private bool ReceiveDataFlagAuto = false;//自动接收在专用线程池，此变量表示是否正在接收状态
        private bool DownloadWarrantFlag = false;
        /// <summary>
        /// Five per-type switches, one per offline data class in the region above, read together
        /// with DataToFile at the same index. Both arrays start all false, so a type stores nowhere
        /// until its entry is set.
        /// </summary>
        private bool[] DataToDatabase = new bool[5];
        private bool[] DataToFile = new bool[5];
        /// <summary>
        /// Existing record counts, null until allocated; indexing it before then throws
        /// NullReferenceException.
        /// </summary>
        private int[] ExistRecCount = null;
        private int ResultType = 0;//0接收合计数据，1单个机具状态读取，2参数设定
        /// <summary>
        /// Two daily receive times held as "HH:mm" strings; both start at midnight, so they must be
        /// parsed before being compared with clock times.
        /// </summary>
        private string AutoReceiveTime1 = "00:00", AutoReceiveTime2 = "00:00";
        private bool AutoExitSystem = false;
        private int OffsetTime = 0;
        /// <summary>
        /// Starts at construction time, so any comparison against the current time finds it already
        /// due until a later time is assigned.
        /// </summary>
        private DateTime NextReceiveTime = DateTime.Now;
        private bool WriteTxt = false;
        /// <summary>
        /// Text writer for data output, paired with the WriteTxt flag; it stays null until a file
        /// is opened.
        /// </summary>
        private StreamWriter rwText = null;
        #endregion
        private bool enDeadline = false;
        private bool ShowQueryInfo = true;
        /// <summary>
        /// mData is a struct, so assigning CurrData copies it by value.
        /// </summary>
        private mData CurrData;
        /// <summary>
        /// Field initializers, including the factory and socket helper, have already run when this
        /// body executes; InitializeComponent then creates and lays out the declared controls and
        /// menus.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }
        private bool WriteToInnerWarrantTable = false;
        private long gCount = 0L;
        private byte[] gDataBuff0x08 = new byte[9];

        /// <summary>
        /// Closing handler that takes CancelEventArgs, so setting Cancel is the only way to keep
        /// the window open.
        /// </summary>
        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Answering No cancels the close and leaves the window and all its state untouched;
            // any other answer falls through to ending the process.
            if (MessageBox.Show("确定退出本管理软件吗？", "退出系统", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                e.Cancel = true;
            else
            {
                // Kill ends the current process immediately, so normal form teardown, Dispose
                // calls, finally blocks and any later closing handlers do not run. Background
                // threads, open sockets, the serial port and any open writer all end with the
                // process instead of being closed by this code.
                System.Diagnostics.Process.GetCurrentProcess().Kill();

            }
        }
    }
}
