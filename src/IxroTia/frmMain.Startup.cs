/*
 * Prepares the database and the window before the main form can be used. The load handler first
 * makes sure sSystemPara has a PCVersion column and a row. If that version differs from the
 * running assembly version, it shows the version dialogs and runs UpgradeDatabase. It then seeds
 * and caches sEventCode, reads Setup.ini, and shows, hides or disables menus by operator role and
 * by prefixes of NormalFunction.GetVersion. GetTerminal draws the left tree either as a flat
 * terminal list or as nested door groups, and records the mode in btnRefresh.AccessibleDescription
 * so the parameterless overload can redraw the same way. Terminal, door and reader nodes carry
 * their DataRow in Tag and an UPDATE template with a $NewName$ placeholder in ToolTipText.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IxroTia.XCPublic;
using System.Net.Sockets;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using RWini;
using System.Media;
using gFunction;
using System.Drawing;

using System.Runtime.Serialization.Json; //Josn序列化的类json.cs需要

using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace IxroTia
{
    public partial class frmMain : frmBase
    {
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Takes the second space-separated word of the assembly name. This line sits outside
            // the try, so the assembly name must contain a space.
            string BaseVersion = Assembly.GetExecutingAssembly().GetName().Name.Split(' ')[1];
            // Icon loading throws if the .ico file is missing from the working folder. The empty
            // catch lets startup go on with the default icon.
            try
            {
                
                switch(BaseVersion)
                {
                    case "2009":
                        BaseVersion = BaseVersion + "-";
                        this.Icon = new System.Drawing.Icon("Ca.ico");
                        break;
                    case "7878":
                        this.Icon = new System.Drawing.Icon("Tr.ico");
                        break;
                }
            }
            catch (Exception) { }
            try
            {
                int ColorRowHeight = (new NormalFunction()).GetIsEncode("");
                NormalFunction xf = new NormalFunction();
                switch (xf.GetVersion().Split('-')[0])
                {
                    case "7373":
                        break;
                    case "7878":
                        break;
                    case "2009":
                        break;
                }
                DataSet xds;
                // Version_Client keeps this default when the PCVersion column has to be created,
                // because no stored version can be read then. That value is what UpgradeDatabase
                // receives.
                const string V5_01 = "00000000";  //需要处理从15版本之前的数据库升级的情况
                string Version_Client = V5_01;
                bool isNeedUpdatePara = false;
                DataSet dsTemp00 = null;
                bool bNeed0830 = false;
                // The select works as a probe. If it throws, the column is taken to be missing: it
                // is added, the read-back block below is skipped, and isNeedUpdatePara forces the
                // upgrade path.
                try
                {
                    dsTemp00 = dal.GetDataSet("Select PCVersion from sSystemPara");    //检测PCVersion 是否存在，从V5版本开始，已经不再使用
                }
                catch
                {
                    bNeed0830 = true;
                    isNeedUpdatePara = true;
                    dal.ExecSQL(new string[] { "ALTER table sSystemPara add PCVersion  varchar(50) null", null });  //8月20日为PC软件的数据库，添加一个当前兼容的PC 版本的功能,在银行系统也适应
                }
                // Runs only when the probe succeeded. The query is repeated so that dsTemp00
                // reflects the current table.
                if (!bNeed0830)
                {
                    dsTemp00 = dal.GetDataSet("Select PCVersion from sSystemPara");    //检测PCVersion 是否存在，从V5版本开始，已经不再使用
                    // An empty sSystemPara means a new database. A default row is inserted, with
                    // the encrypted super password and the current assembly version, and the table
                    // is re-read so Rows[0] exists below.
                    if (dsTemp00.Tables[0].Rows.Count == 0)
                    {
                        string strPara = "Insert into sSystemPara(SuperOpenPwd,AutoReceiveTime1,AutoReceiveTime2,AutoAdjustTime,AutoExitSystem,PortNum,AutoGive,";
                        strPara += "EnFirstCard,RefreshTime,DeviceJoinType,enSnapImage,enAutoListen,ccLetMeGo,ccWaitTime,ccOpenDoorTime,enToDatabase,DatabaseName,";
                        strPara += "enDeadline,enClearWarrant,enSnapImageToSD,PCVersion) Values(";
                        strPara += "'" + gFunction.EncryptDecrypt.Encrypt("FFFFFF") + "','06:00','22:00',0,0,20001,0,0,30,500,0,0,0,60,30,0,'mDataTemp',0,0,0,'" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "')";
                        dal.ExecSQL(strPara);
                        dsTemp00 = dal.GetDataSet("Select PCVersion from sSystemPara");    //检测PCVersion 是否存在，从V5版本开始，已经不再使用
                    }
                    // Captures the stored version before it is overwritten. It is later handed to
                    // UpgradeDatabase so the upgrade can start from it.
                    Version_Client = dsTemp00.Tables[0].Rows[0]["PCVersion"].ToString();
                    if (!dsTemp00.Tables[0].Rows[0]["PCVersion"].Equals(Assembly.GetExecutingAssembly().GetName().Version.ToString()))
                    {
                        isNeedUpdatePara = true;
                        dal.ExecSQL(new string[] { "Update sSystemPara Set PCVersion = '" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "'" });
                    }
                }
                if (dsTemp00 != null) dsTemp00.Dispose();
                // Upgrade sequence: UpdateTS is shown modeless while frmVersionShow runs modally,
                // with its errors ignored. UpgradeDatabase then gets the old version, and
                // PCVersion is written again. The modeless form is hidden and disposed last.
                if (isNeedUpdatePara)
                {
                    frmVersionShow frmVersion = new frmVersionShow();
                    UpdateTS frmYz = new UpdateTS();
                    frmYz.Show();
                    try
                    {
                        frmVersion.ShowDialog();
                    }
                    catch { }
                    UpgradeDatabase(Version_Client);         //自动处理独立的单独版本之间的数据库升级问题
                    dal.ExecSQL(new string[] { "Update sSystemPara Set PCVersion = '" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "'", null });   //强制更新本次使用软件的版本
                    frmYz.Visible = false;
                    frmYz.Dispose();
                }
                // Seeds the event-code lookup only when the table is empty, so existing rows are
                // never duplicated. The seeded codes are not contiguous: 19–23, 25 and 28–31 are
                // absent.
                xds = dal.GetDataSet("Select * from sEventCode");
                if (xds.Tables[0].Rows.Count == 0)
                {
                    dal.ExecSQL(new string[] { 
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(0,'正常通过',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(1,'超级密码开门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(2,'远程开门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(3,'组合卡①',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(4,'组合卡②',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(5,'胁迫码开门报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(6,'卡过期',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(7,'读头被拆报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(8,'互锁错',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(9,'无此卡',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(10,'防反潜，无法开门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(11,'卡无权',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(12,'门常闭',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(13,'密码错',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(14,'开门超时报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(15,'非法开门报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(16,'另一扇门未关',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(17,'另一扇门未锁',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(18,'出门按钮开门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(24,'出门按钮互锁错',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(26,'出门按钮防反潜错',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(27,'等待确认',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(32,'紧急闭锁事件发生',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(33,'双开发生',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(34,'复位按钮发生',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(35,'紧急闭锁状态下刷卡',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(36,'双开状态下刷卡',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(37,'当前锁处于闭锁状态',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(38,'常开状态',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(39,'等待确认',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(40,'确认通过',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(41,'正常进门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(42,'正常出门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(43,'胁迫卡报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(44,'组合卡④',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(45,'组合卡⑤',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(46,'紧急闭锁无法开门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(47,'组合卡③',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(48,'互锁错',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(49,'胁迫报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(50,'确认模式打开',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(51,'确认模式关闭',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(52,'双开模式打开',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(53,'双开模式关闭',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(54,'请求刷卡确认',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(55,'火警报警，门已全开',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(56,'请求动态密钥',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(57,'首卡开门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(58,'非法卡刷卡次数超限报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(59,'黑名单卡刷卡报警',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(60,'超级卡开门',0)",
                            "Insert into sEventCode(EventCode,EventName,EventType) Values(61,'控制器被打开或遭破坏报警',0)"
                        });
                    // Re-reads the table so the cached table below holds the rows just inserted.
                    xds = dal.GetDataSet("Select * from sEventCode");
                }
                // Keeps the DataTable in dtOperaResult, then disposes the containing DataSet.
                dtOperaResult = xds.Tables[0];
                xds.Dispose();

                // Setup.ini values are stored as integers. Convert.ToBoolean turns any nonzero
                // value into true and 0 (also the default) into false.
                ClassIniFile m_SetupIni = new ClassIniFile(Application.StartupPath + "\\Setup.ini");
                chkOften.Checked = Convert.ToBoolean(m_SetupIni.GetInt("InstepWarrant", "OftenSocket", 0));
                chkBatch.Checked = Convert.ToBoolean(m_SetupIni.GetInt("InstepWarrant", "IsBatch", 0));
                // Batch mode depends on the often-socket option, so it is forced off whenever that
                // option is off.
                if (!chkOften.Checked) chkBatch.Checked = false;
                // 99 is the default used when the key is absent, and it triggers the card-type
                // dialog. Cancelling that dialog ends the process after a warning.
                UserCardAB = m_SetupIni.GetInt("UserCardAB", "UserCardAB", 99);
                if (UserCardAB.Equals(99))
                {
                    Tools.frmSelectCardType dr = new Tools.frmSelectCardType();
                    if (dr.ShowDialog() != DialogResult.OK)
                    {
                        MessageBox.Show("你没有选择系统使用的卡类信息，被强制退出，需要重新登录！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Kill ends the process immediately, without closing forms or running
                        // further handlers.
                        Process.GetCurrentProcess().Kill();
                    }
                }
                // Builds the logo file name from the part of the version before '-'. For example,
                // a version "7373-X" gives "b7373.gif" in the startup folder. The image is set
                // only if the file exists.
                string bmString = xf.GetVersion().Split('-')[0];
                string picFileName = Path.Combine(Application.StartupPath, "b" + bmString + ".gif");
                if (File.Exists(picFileName)) picMark.Image = Image.FromFile(picFileName); //设置右侧LOGO
                if (File.Exists(Application.StartupPath + "\\ReStart.jpg")) picInfo.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ReStart.jpg"));
                FileInfo logoFile = new FileInfo(Application.StartupPath + "\\Logo.png");
                // Records gbWatch's position and size as they are at load time.
                xLocation = gbWatch.Location;
                xSize = gbWatch.Size;
                // Any nonzero role loses database management and user management. Role 1 then
                // loses most device and configuration menus, and role 2 loses only a few more.
                // Role 0 keeps everything.
                if (frmLogin.GetOperaRole() > 0)
                {
                    mnuDataBaseManager.Enabled = false;
                    mnuUser.Enabled = false;
                }
                // Appends the operator name in full-width brackets. CheckReg later replaces the
                // whole title.
                this.Text = this.Text + "（" + frmLogin.CurrOperaName + "）";
                if (frmLogin.GetOperaRole() == 1)
                {
                    mnuCommunication.Visible = false;
                    mnuBatchOperation.Visible = false;
                    mnu1111.Enabled = false;
                    mnuReplaceTerminal.Visible = false;
                    mnuDeleteSelectNodeDepartment.Visible = false;
                    mnuReNameTerminal.Visible = false;
                    mnuReNameDoor.Visible = false;
                    mnuReNameReader.Visible = false;
                    tvData.LabelEdit = false;
                    mnuOptions.Enabled = false;
                    mnuDeviceSetting.Enabled = false;
                    mnuSetDevice.Enabled = false;
                    mnuImportData.Enabled = false;
                    mnuHistory.Enabled = false;
                    mnuOpenDoor.Visible = false;
                    mnuOpenDoor.Enabled = false;
                    mnuImportAccount.Enabled = false;
                    mnuConvertDepartment.Enabled = false;
                    tmController.Enabled = false;

                }
                else if (frmLogin.GetOperaRole() == 2)
                {
                    mnuUser.Enabled = false;
                    mnuDataBaseManager.Enabled = false;
                    mnuImportData.Enabled = false;
                    mnuOptions.Enabled = false;
                }
                // CheckReg rewrites the title and sets several menu visibilities. Settings that
                // must win are therefore applied after it, for example mnuFirstCard on the next
                // lines.
                mnuExpandTimeSetting.Visible = xf.HaveExpandTimeArea();
                CheckReg();   //屏蔽菜单项目
                mnuFirstCard.Visible = xf.enFirstCard();
                mnuExpandTimeSetting.Visible = xf.HaveExpandTimeArea();
                mnuDuress.Visible = xf.HaveDuressCard();
                mnuClearDuressCard.Visible = xf.HaveDuressCard();
                // Database management is hidden whenever Reg.isNet_DataBase reports true.
                mnuDataBaseManager.Visible = !Reg.isNet_DataBase();
                // The "78784" prefix takes its three pictures from the images4 folder and hides
                // two menus. For every version, a missing picture file throws and reaches the
                // outer catch, which ends the process.
                if (xf.GetVersion().StartsWith("78784"))
                {
                    pic1.Image = (Image)new Bitmap(Path.Combine(Application.StartupPath, "images4", "pic1.png"));
                    pic2.Image = (Image)new Bitmap(Path.Combine(Application.StartupPath, "images4", "pic2.png"));
                    pic3.Image = (Image)new Bitmap(Path.Combine(Application.StartupPath, "images4", "pic3.png"));
                    mnuFirstCard.Visible = false;    //不显示 锁的首卡开门的时间延长
                    mnuMemoryManager.Visible = false; //不显示锁的数据存储管理的菜单项
                }
                else
                {
                    pic1.Image = (Image)new Bitmap(Path.Combine(Application.StartupPath, "images", "pic1.png"));
                    pic2.Image = (Image)new Bitmap(Path.Combine(Application.StartupPath, "images", "pic2.png"));
                    pic3.Image = (Image)new Bitmap(Path.Combine(Application.StartupPath, "images", "pic3.png"));
                }
                // Paints the form before the tree is loaded, since loading queries the database.
                this.Refresh();
                // Startup always shows the flat terminal list (mode 0). System parameters are read
                // only afterwards.
                GetTerminal(0);
                GetSystemPara();
                // With the "78785" prefix, the controller settings action runs straight away, as
                // if its menu item had been clicked.
                if (xf.GetVersion().StartsWith("78785"))
                {
                    mnuProfController_Click(sender, e);
                }
                // The "78786" prefix hides most menus and pictures. Where a member is assigned
                // twice, the last assignment wins: tmTemperature ends hidden and mnuDeviceGroup
                // ends visible.
                if (xf.GetVersion().StartsWith("78786")) 
                {
                    mnuSuperOpenPwdSetting.Visible = false;    //超级密码开门密码设置
                    mnuHoliday.Visible = false;                //假日时间段设置
                    mnuDuress.Visible = false;                //胁迫卡管理
                    tmAccountManager.Visible = false;
                    tmController.Visible = false;
                    mnuTools.Visible = false;
                    mnuQueryWarrant.Visible = false;
                    pic1.Visible = false;
                    pic2.Visible = false;
                    pic3.Visible = false;
                    pictureBox1.Visible = false;
                    mnuLock.Visible = true;
                    mnuReset.Visible = true;
                    mnuInstepWarrant.Visible = false;
                    mnuInstepWarrantBatch.Visible = false;
                    mnuClearDuressCard.Visible = false;  //取消胁迫卡
                    tmSetTimeArea.Visible = false;
                    tmCopyTimeArea.Visible = false;
                    tmParseTimeArea.Visible = false;
                    tmDeviceJoin.Visible = false;
                    tmVideoCard.Visible = false;
                    mnuWarnSetting2.Visible = false;
                    mnuOftenSetting.Visible = false;
                    mnuProfController.Visible = false;      //这两项显示是为了设置网络参数，即连接服务器，这次去掉了连接服务器的设置，定才是本地通信的端口号
                    mnuWarnSetting.Visible = false;         //取消报警设置
                    tmTemperature.Visible = true;           //表示温度报警设置
                    mnuElecMap.Visible = false;             //电子地图取消
                    mnuDeviceGroup.Visible = false;         //单刷将的权限相同
                    tmTemperature.Visible = false;
                    tmReport.Visible = false;
                    tmHelp.Visible = false;

                    mnuDeviceGroup.Visible = true;

                }
                // Company info is '#'-separated. Its first field is appended to the title only
                // when it is not blank.
                string xCompanyInfo = xf.GetCompanyInfo();
                if (xCompanyInfo.Split('#')[0].Trim().Length > 0) this.Text = this.Text + " (" + xCompanyInfo.Split('#')[0] + ")";
                // PIN code menus appear only for versions starting with "7373".
                tmPinCode.Visible = xf.GetVersion().StartsWith("7373");
                tmPinCodeBatch.Visible = xf.GetVersion().StartsWith("7373");
                tmReadPinCode.Visible = xf.GetVersion().StartsWith("7373");
            }
            catch (Exception xe)
            {
                // Any failure in the load sequence shows the startup path, message, source and
                // stack trace, with the current time as the caption, and then ends the process.
                MessageBox.Show(Application.StartupPath + "；" + xe.Message + "；" + xe.Source + "；" + xe.StackTrace, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Process.GetCurrentProcess().Kill();
            }
        }
        /// <summary>
        /// 检测当前注册信息，暂时已经为取代
        /// </summary>
        private void CheckReg()
        {
            NormalFunction xf = new NormalFunction();
            string xInfo0 = "";
            string xInfo1 = "";
            string xInfo2 = "";
            string xInfo3 = "";
            string xInfo4 = "";
            // GetAppReg fills the five ref strings and returns a comma-separated list. Only xInfo0
            // is used below.
            string FuncList = Reg.GetAppReg(ref xInfo0, ref xInfo1, ref xInfo2, ref xInfo3, ref xInfo4);
            string TA_Ver = FuncList.Split(',')[0].PadRight(5, '0');
            
            this.Text = this.Text.Split('-')[0] + " - " + xInfo0;
            mnu1111.Visible = false;
            string xVer = xf.GetVersion();
            // Replaces the whole title with the part of the version after the first '-' plus the
            // operator name. For example, "7878-Name" gives "Name - operator", so GetVersion must
            // contain a '-'.
            this.Text = xVer.Split('-')[1] + " - " + frmLogin.CurrOperaName;
            mnuFirstCard.Visible = false;
            mnuSuperOpenPwdSetting.Visible = true;
            // Menu visibility by version prefix: "7878" shows first-card and often-open settings,
            // and "78786" then hides often-open and super-password. "1111" and "9999" hide a set
            // of items and show mnu1111. Every other prefix shows often-open settings.
            if (xVer.StartsWith("7878"))
            {
                mnuFirstCard.Visible = true;
                mnuOftenSetting.Visible = true;
                if (xVer.StartsWith("78786"))
                {
                    mnuOftenSetting.Visible = false;
                    mnuSuperOpenPwdSetting.Visible = false;
                }
            }
            else if (xVer.StartsWith("1111") || xVer.StartsWith("9999"))
            {
                mnuHoliday.Visible = false;
                mnuOftenSetting.Visible = false;
                mnuSuperOpenPwdSetting.Visible = false;
                mnuWarnSetting2.Visible = false;
                mnuFirstCard.Visible = false;
                mnuEnabledAutoGiveBatchUDP.Visible = false;
                mnuUnabledAutoGiveBatch.Visible = false;
                mnu1111.Visible = true;
            }
            else
            {
                mnuOftenSetting.Visible = true;
            }
            // For "9999" only, three menu captions are replaced with resident-oriented wording.
            if (xVer.StartsWith("9999"))
            {
                mnuLocateEmployee.Text = "住户定位";
                mnuImportAccount.Text = "导入住户信息";
                mnuConvertDepartment.Text = "住户物业转换";
            }
        }
        /// <summary>
        /// 读取系统参数
        /// </summary>
        private void GetSystemPara()
        {
            // Only the first row of sSystemPara is read. A table with no rows leaves these fields
            // untouched.
            DataSet xds = dal.GetDataSet("Select * from sSystemPara");
            if (xds.Tables[0].Rows.Count > 0)
            {
                AutoReceiveTime1 = xds.Tables[0].Rows[0]["AutoReceiveTime1"].ToString();
                AutoReceiveTime2 = xds.Tables[0].Rows[0]["AutoReceiveTime2"].ToString();
                // Direct casts need a bit column for AutoExitSystem and an int column for
                // AutoReceiveOffsetTime. A DBNull throws InvalidCastException, which this method
                // does not catch.
                AutoExitSystem = (bool)xds.Tables[0].Rows[0]["AutoExitSystem"];
                OffsetTime = (int)xds.Tables[0].Rows[0]["AutoReceiveOffsetTime"];
                // A positive offset schedules the next receive from now, for example 15 minutes
                // later for an offset of 15. Zero or a negative offset leaves NextReceiveTime
                // unchanged.
                if (OffsetTime > 0) NextReceiveTime = DateTime.Now.AddMinutes(OffsetTime);
                enDeadline = Convert.ToBoolean(xds.Tables[0].Rows[0]["enDeadline"]);
                mnuDeadline.Visible = enDeadline;
                tmVideoCard.Visible = Convert.ToBoolean(xds.Tables[0].Rows[0]["enSnapImageToSD"]);
            }
            if (xds != null) xds.Dispose();
            // Reloads the two ini check boxes, ignoring any read error.
            try
            {
                ClassIniFile m_SetupIni = new ClassIniFile(Application.StartupPath + "\\Setup.ini");
                chkOften.Checked = Convert.ToBoolean(m_SetupIni.GetInt("InstepWarrant", "OftenSocket", 0));
                chkBatch.Checked = Convert.ToBoolean(m_SetupIni.GetInt("InstepWarrant", "IsBatch", 0));
            }
            catch { }
        }
        /// <summary>
        /// 读取所有的楼门、门禁机将之显示在左侧TreeView中
        /// </summary>
        private void GetTerminal()
        {
            // Redraws in the mode last stored by GetTerminal(int): "0" for flat and "1" for
            // grouped. The conversion throws if the description holds anything non-numeric.
            GetTerminal(Convert.ToInt32(btnRefresh.AccessibleDescription));
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xShowType">0表示不按组显示，1表示按组显示</param>
        private void GetTerminal(int xShowType)
        {
            // Shows the wait cursor and the loading label, and Refresh paints them before the
            // blocking database work begins.
            Cursor.Current = Cursors.WaitCursor;
            lblGetTerminal.Visible = true;
            
            this.Refresh();
            tvData.Nodes.Clear();
            // 0 selects the flat list. Any other value selects the grouped view, and the button
            // then offers the opposite mode.
            if (xShowType.Equals(0))
            {
                GetTerminal_NoGroup();
                btnRefresh.AccessibleDescription = "0";
                btnRefresh.Text = "按分组显示";
            }
            else
            {
                // Reads sGroupDoor only to inspect its columns. If ParentGroupID is missing, it is
                // added and set to 0 for every row, which turns every existing group into a root
                // group.
                DataSet xt = dal.GetDataSet("Select * from sGroupDoor");    //判断GroupDoor数据项是否存在，增加后面的字段
                bool isAdded = true;
                foreach (DataColumn xc in xt.Tables[0].Columns)
                {
                    if (xc.ColumnName.ToLower().Equals("parentgroupid"))
                    {
                        isAdded = false;
                        break;
                    }
                }
                if (isAdded)
                {
                    dal.ExecSQL(new string[] { "ALTER table sGroupDoor add ParentGroupID int null", "Update sGroupDoor Set ParentGroupID = 0" });
                }
                if (xt != null) xt.Dispose();
                GetRootGroup(); 
                btnRefresh.AccessibleDescription = "1";
                btnRefresh.Text = "不按分组显示";
            }
            lblGetTerminal.Visible = false;
        }
        /// <summary>
        /// 显示出所有的根分组，根分组的父分组编号=0，没有设置的用户添加进来以后都是0
        /// </summary>
        private void GetRootGroup()
        {
            tvData.Nodes.Clear();
            // Root groups are those with ParentGroupID = 0, in DoorGroupID order. Each node's key
            // (Name) is the group ID, which FindChildNode uses in its query.
            DataSet xds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = 0 order by DoorGroupID");
            for (int i = 0; i < xds.Tables[0].Rows.Count; i++)
            {
                // DoEvents lets the window handle clicks and paints during a long load. Those
                // events can run while the tree is only half built.
                Application.DoEvents();    //20161127 修改法，保证树形菜单，即右侧菜单的时候，能够处理其他的事件
                DataRow xRow = xds.Tables[0].Rows[i];
                TreeNode newNode = tvData.Nodes.Add(xRow["DoorGroupID"].ToString(), xRow["DoorGroupName"].ToString());
                newNode.Tag = xRow["DoorGroupMember"].ToString();
                newNode.ImageIndex = 3;
                newNode.SelectedImageIndex = 3;
                // Expands the first root node after each addition, so the top of the tree stays
                // open while loading continues.
                tvData.Nodes[0].Expand();
                tvData.Refresh();
                // Devices are attached before child groups. Because of this order, GetGroupDevice
                // only ever sees terminal nodes under the new group node.
                GetGroupDevice(newNode, xRow["DoorGroupMember"].ToString());
                FindChildNode(newNode);
            }
            if (xds != null) xds.Dispose();
            // Expands every root group once all groups are loaded.
            for (int i = 0; i < tvData.Nodes.Count; i++) tvData.Nodes[i].Expand();
        }
        /// <summary>
        /// 查找和添加子分组
        /// </summary>
        /// <param name="ParentNode">树型菜单的根分组节点对应的数据库的分组记录</param>
        /// <remarks>1、Name对应的是分组ID，2、Tag则用于存储的是数据集DateSet记录中的一行</remarks>
        private void FindChildNode(TreeNode ParentNode)
        {
            // Looks up the direct children of the group whose ID is in ParentNode.Name, then
            // recurses into each one. Recursion depth equals the nesting depth of the groups.
            DataSet xds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = " + ParentNode.Name + " order by DoorGroupID");
            foreach (DataRow xRow in xds.Tables[0].Rows)
            {
                TreeNode newNode = ParentNode.Nodes.Add(xRow["DoorGroupID"].ToString(), xRow["DoorGroupName"].ToString());
                // Unlike root nodes, child group nodes keep the raw cell value in Tag, not a
                // string.
                newNode.Tag = xRow["DoorGroupMember"];
                newNode.ImageIndex = 3;
                newNode.SelectedImageIndex = 3;
                GetGroupDevice(newNode, xRow["DoorGroupMember"].ToString());
                FindChildNode(newNode);
            }
            if (xds != null) xds.Dispose();
        }
        /// <summary>
        /// 将最后的门节点添加到数据库的最底层，除了门之外，还有门的添加读卡器，这些都是树形菜单的树节点，后面的三层菜单结构只能如此《添加树节点》
        /// </summary>
        /// <param name="rNode">最底层的分组节点</param>
        /// <param name="xGroupMember">当前分组的成员信息</param>
        private void GetGroupDevice(TreeNode rNode, string xGroupMember)
        {
            // A group with a blank member list gets no device nodes.
            if (xGroupMember.Trim().Length == 0) return;
            NormalFunction xf = new NormalFunction();
            string xVer = xf.GetVersion();
            string xSql = "Select sDoor.TerminalNum as xTerminalNum,sTerminal.*,DoorNum,DoorName from sTerminal,sDoor Where sTerminal.TerminalNum = sDoor.TerminalNum";//门禁机加门信息
            // Members are stored as "terminal-door" pairs. Replacing '-' with '.' makes numeric
            // literals that match TerminalNum + DoorNum/10.0. For example, "10001-2,10001-3"
            // becomes "10001.2,10001.3", and door 2 of terminal 10001 gives 10001 + 0.2 = 10001.2.
            xSql = xSql + " and (sDoor.TerminalNum + (sDoor.DoorNum/10.0)) in (" + xGroupMember.Replace("-", ".") + ")";
            DataSet xds = dal.GetDataSet(xSql);
            for (int i = 0; i < xds.Tables[0].Rows.Count; i++)  //Part2 - 遍历循环门这一层的数据，Part1-门禁机这一层的数据加载之前已经完成
            {
                Application.DoEvents();    //20161127 修改法，保证树形菜单，即右侧菜单的时候，能够处理其他的事件
                string xTerminalNum = xds.Tables[0].Rows[i]["xTerminalNum"].ToString();
                TreeNode cNode = null;
                // Several doors of the same terminal must share one terminal node, so an existing
                // child whose DataRow has the same xTerminalNum is reused. The cast relies on
                // every child of rNode carrying a DataRow.
                foreach (TreeNode xNode in rNode.Nodes)
                {
                    if (((DataRow)xNode.Tag)["xTerminalNum"].ToString().Equals(xTerminalNum))  //先搜索当前的门禁机节点是否存在，存在则表示不需要加载
                    {
                        cNode = xNode;
                        break;
                    }
                }
                if (cNode == null)   //不存在的时候，开始增加门禁机节点
                {
                    // Characters after the fifth select the label. If they start with 7 or 8, only
                    // the terminal name is shown. Otherwise "10001" becomes "10001-Name" and
                    // "1000112" becomes "10001_12-Name".
                    if (xTerminalNum.Substring(5).StartsWith("7") || xTerminalNum.Substring(5).StartsWith("8"))  // 酒店门禁终端的显示处理 20160314
                        cNode = new TreeNode(xds.Tables[0].Rows[i]["TerminalName"].ToString());
                    else //门禁终端，非酒店的情况
                        cNode = new TreeNode(xTerminalNum.Substring(0, 5) + (xTerminalNum.Substring(5).Length > 0 ? "_" + xTerminalNum.Substring(5) : "") + "-" + xds.Tables[0].Rows[i]["TerminalName"]);
                    cNode.Tag = xds.Tables[0].Rows[i];
                    // The renaming code fills the $NewName$ placeholder in this UPDATE template.
                    cNode.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
                    // The chained assignment gives the selected and unselected states the same
                    // image key.
                    cNode.SelectedImageKey = cNode.ImageKey = "Terminal";     //注意表达式的连续赋值，和后面的for循环存在不同之处
                    rNode.Nodes.Add(cNode);                                   
                }
                string sVer = "";
                sVer = xds.Tables[0].Rows[i]["InnerVersion"].ToString();
                // Terminals whose InnerVersion starts with "85" get no door or reader nodes.
                if (sVer.StartsWith("85"))
                {
                }
                else
                {
                    TreeNode dNode = new TreeNode(xds.Tables[0].Rows[i]["DoorNum"] + "-" + xds.Tables[0].Rows[i]["DoorName"]);
                    dNode.Tag = xds.Tables[0].Rows[i];
                    dNode.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
                    dNode.SelectedImageKey = dNode.ImageKey = "Door";
                    cNode.Nodes.Add(dNode); 
                    // Selects readers whose first two characters are 'R' plus the door number.
                    // Door 1, for example, matches "R1-A" and "R1-B", in ReaderNum order.
                    DataSet cds = dal.GetDataSet("Select * from sReader Where TerminalNum = " + xTerminalNum + " and Left(ReaderNum,2) = 'R" + xds.Tables[0].Rows[i]["DoorNum"] + "' order by ReaderNum");
                    for (int j = 0; j < cds.Tables[0].Rows.Count; j++)
                    {
                        // Reader "R2-B" is skipped only when the full version string is exactly
                        // "0801". Every other reader is always added.
                        if (!xVer.Equals("0801") || !cds.Tables[0].Rows[j]["ReaderNum"].Equals("R2-B"))
                        {
                            // Readers are numbered from 1 in query order, so a skipped reader
                            // leaves a gap.
                            TreeNode xNode = new TreeNode((j + 1) + "-" + cds.Tables[0].Rows[j]["ReaderName"]);
                            xNode.Tag = cds.Tables[0].Rows[j];
                            xNode.ToolTipText = "Update sReader Set ReaderName = '$NewName$'";
                            xNode.SelectedImageKey = xNode.ImageKey = "Reader";
                            dNode.Nodes.Add(xNode);
                        }
                    }
                    cds.Dispose();
                    tvData.Nodes[0].Expand();
                    tvData.Refresh();
                }
            }
            xds.Dispose();
        }
        /// <summary>
        /// 不显示组时，刷新是：显示harware中所有类型，在左菜单显示的。显示出具有分组的边框的情况，harware显示到菜单的匹数（需要左右展开）
        /// </summary>
        private void GetTerminal_NoGroup()
        {
            tvData.Nodes.Clear();               //清空菜单下的所有的子菜单选项（最里层到最外层）
            string xSql = "Select * from sTerminal ";
            NormalFunction xFun = new NormalFunction();
            // Restricts terminals by the version prefix: "1111", "9999" and "7373" use
            // 10000–19999, and "2009" uses eight-digit numbers 27000000–27999999. "7878" takes
            // five-character numbers, and any other prefix uses 27000–27999.
            string BaseVersion = xFun.GetVersion().Split('-')[0];
            if (BaseVersion.StartsWith("1111") || BaseVersion.StartsWith("9999") || BaseVersion.StartsWith("7373"))
                xSql += " Where TerminalNum Between 10000 And 19999 ";
            else if (BaseVersion.StartsWith("2009"))
                xSql += " Where TerminalNum Between 27000000 And 27999999 ";    //默认都是2700这个前缀的 2727*** 与众不同的编码 2016-05-05
            else if (BaseVersion.StartsWith("7878"))
                xSql += " Where len(TerminalNum)=5";
            else if (!BaseVersion.StartsWith("7878")) 
                xSql += " Where TerminalNum Between 27000 And 27999  ";          //默认都是2700这个前缀的 2727*** 与众不同的编码
            xSql += " Order by TerminalNum";
            DataSet cds = dal.GetDataSet(xSql);                                       //全部的门禁机的数据

            // A single root node shows the terminal count, and every terminal is placed under it.
            tvData.Nodes.Add("已设置〈" + cds.Tables[0].Rows.Count + "〉个控制器");
            tvData.Nodes[0].ForeColor = Color.RosyBrown;
            TreeNode mNode = tvData.Nodes[0];
            mNode.SelectedImageKey = mNode.ImageKey = "XCRE";
            string xDoor = "Select * from sDoor";
            // The "78786" prefix shows only door 1 of each terminal.
            if (BaseVersion.StartsWith("78786"))
                xDoor = xDoor + " Where DoorNum = 1";
            // Doors and readers are loaded once and filtered in memory with DataTable.Select,
            // instead of one query per terminal.
            DataSet dDoor = dal.GetDataSet(xDoor);
            DataSet dReader = dal.GetDataSet("Select * from sReader");
            for (int i = 0; i < cds.Tables[0].Rows.Count; i++)                  //遍历循环所有的门禁机
            {
                DataRow xRow = cds.Tables[0].Rows[i];                           //每一次只游标到其中的某个一个门禁机对象
                string xTerminalNum = xRow["TerminalNum"].ToString();           //注意前面不需要处理楼层+两个0，直接显示所有的门禁机
                TreeNode newNode = null;
                // Eight-digit numbers are shown without their last three digits. For example,
                // 27000123 / 1000 = 27000, giving "27000-Name". Other lengths are shown unchanged.
                if (xTerminalNum.Length == 8)
                    newNode = new TreeNode((Convert.ToInt32(xTerminalNum) / 1000) + "-" + xRow["TerminalName"]);  //需要处理分割的表达式
                else
                    newNode = new TreeNode(xTerminalNum + "-" + xRow["TerminalName"]);
                newNode.Tag = xRow;
                newNode.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
                newNode.SelectedImageKey = newNode.ImageKey = "Terminal";//左侧菜单节目显示边框
                mNode.Nodes.Add(newNode);
                string sVer = "";
                sVer = xRow["InnerVersion"].ToString();
                if (sVer.StartsWith("85"))
                {
                }
                else
                {
                    // Doors of this terminal, sorted by DoorNum.
                    DataRow[] xRows = dDoor.Tables[0].Select("TerminalNum=" + xTerminalNum, "DoorNum");
                    for (int j = 0; j < xRows.Length; j++)                               //游标遍历循环门对象的信息，上面已经完成了门禁机的添加
                    {
                        DataRow xDoorRow = xRows[j];
                        TreeNode xNode = new TreeNode(xDoorRow["DoorNum"] + "-" + xDoorRow["DoorName"]);
                        xNode.Tag = xDoorRow;
                        xNode.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
                        xNode.SelectedImageKey = xNode.ImageKey = "Door";//左侧菜单节目显示边框
                        newNode.Nodes.Add(xNode);                            //门数据的添加
                        // Fetches all readers of the terminal for each door, then keeps only those
                        // whose two-character prefix matches "R" plus the door number. ReaderNum
                        // must have at least two characters for Substring.
                        DataRow[] cRows = dReader.Tables[0].Select("TerminalNum = " + xTerminalNum, "ReaderNum");   //遍历循环读卡器的信息
                        for (int k = 0; k < cRows.Length; k++)
                        {
                            string sTemp = cRows[k]["ReaderNum"].ToString().Substring(0, 2); //前两位字符串
                            if (!sTemp.Equals("R" + xDoorRow["DoorNum"]))                    //“R”+门的编号

                                continue;
                            // Here the comparison uses only the version part before '-', against
                            // "0801".
                            if (!BaseVersion.Equals("0801") || !cRows[k]["ReaderNum"].Equals("R2-B"))  //双刷不显示的读卡器
                            {
                                // k counts over all readers of the terminal, not just this door's
                                // readers. If the sorted list is "R1-A", "R1-B", "R2-A", door 2's
                                // reader is labelled "3-".
                                TreeNode mmNode = new TreeNode((k + 1) + "-" + cRows[k]["ReaderName"]);  //从1开始的读卡器
                                mmNode.Tag = cRows[k];
                                mmNode.ToolTipText = "Update sReader Set ReaderName = '$NewName$'";
                                mmNode.SelectedImageKey = mmNode.ImageKey = "Reader";  //左侧菜单节目显示边框
                                xNode.Nodes.Add(mmNode);
                            }
                        }
                    }
                }
            }
            dReader.Dispose();
            dDoor.Dispose();
            if (cds != null) cds.Dispose();
            mNode.Expand();
        }
        /// <summary>
        /// 添加一个新的行
        /// </summary>
        private void CreateNewRow()
        {
            // Builds a sample row: today's date as the card ID, the abbreviated day name as the
            // employee name, and fixed door, status and remark texts.
            string xCardID = DateTime.Now.ToString("yyyyMMdd");
            string xEmployeeName = DateTime.Now.ToString("ddd");
            string xDoorName = "进出口大门";
            string xSignTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string xOperaStatus = "正常通过";
            string xRemark = "本人无备注";
            int i = dgData.Rows.Add();
            DataGridViewRow dr = dgData.Rows[i];
            dr.Cells["CardID"].Value = xCardID;
            dr.Cells["EmployeeName"].Value = xEmployeeName;
            dr.Cells["DoorName"].Value = xDoorName;
            dr.Cells["SignTime"].Value = xSignTime;
            dr.Cells["OperaStatus"].Value = xOperaStatus;
            dr.Cells["Remark"].Value = xRemark;
            // The new row becomes the only selected row and the current cell, which brings it into
            // view.
            dgData.ClearSelection();
            dgData.Rows[i].Selected = true;
            dgData.CurrentCell = dgData.Rows[i].Cells[0];
            // Rows at odd indexes get the system Control colour, so row 1 is shaded and rows 0 and
            // 2 keep the default background.
            if ((i % 2) == 1)//奇数行常规显示
                dgData.Rows[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
        }

    }
}
