/*
 * Gets a card number from the user and returns it through CardID with DialogResult.OK. The number
 * can be typed or read by a desktop reader and confirmed with the OK button, or, when DeviceType
 * is 0, picked up by polling the controller set as the card-issuing device. In that polling mode,
 * timer1_Tick loads the connection settings once, and SendTrans sends a record-count request.
 * ParseData compares each count with the first one seen; when the count grows, it reads the new
 * record and, if the card passes the checks, closes the dialog. timer2 repeats the poll about once
 * a second and cancels the dialog when the tsCount countdown reaches zero.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using gFunction;
using MyTrans2013;
using System.Runtime.InteropServices;
using System.Threading;
using MyReader;

namespace IxroTia.Account
{
    public partial class frmReadCardID : Form
    {
        /// <summary>
        /// Keeps the part of the version string before the first '-'; ParseData compares it with a
        /// literal to pick the record layout.
        /// </summary>
        private string MyVersion = new NormalFunction().GetVersion().Split(new char[] { '-' })[0];

        /// <summary>
        /// Only the value 0 turns on controller polling in timer1_Tick; any other value leaves
        /// manual entry only and hides the countdown.
        /// </summary>
        private int _DeviceType = 1;
        /// <summary>
        /// When true, cards already given to an employee or already valid in the controller are
        /// rejected; when false, the employee-type match and the duplicate checks in ParseData are
        /// skipped.
        /// </summary>
        private bool _IsCreateNew = true;
        /// <summary>
        /// The result read by callers; an empty string means no card was accepted, and ParseData
        /// tests its length to decide whether to close.
        /// </summary>
        private string _CardID = "";
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// The first count reply only records a baseline in _ExistDataCount; later replies are
        /// compared against that baseline to detect a new swipe.
        /// </summary>
        private bool _FirstDetection = true;
        private int _ExistDataCount = 0;
        /// <summary>
        /// Win32 imports used by DisableX to remove the Close item from the system menu.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(
           IntPtr wHandle,
           int bReset);

        [DllImport("User32.dll", EntryPoint = "RemoveMenu")]
        private static extern IntPtr RemoveMenu(
           IntPtr wHandle,
           int nPosition,
           int wFlags);

        [DllImport("User32.dll", EntryPoint = "DrawMenuBar")]
        private static extern IntPtr DrawMenuBar(
           IntPtr wHandle);

        [DllImport("User32.dll", EntryPoint = "GetMenuItemCount")]
        private static extern IntPtr GetMenuItemCount(
           IntPtr wHandle);

        /// <summary>
        /// Used by timer2_Tick for a short pause between countdown ticks.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "Sleep")]
        private static extern void Sleep(int dwMilliseconds);

        /// <summary>
        /// Must be set before the form is shown, because timer1_Tick reads it on its first tick.
        /// </summary>
        public int DeviceType { set { _DeviceType = value; } }
        public string CardID { get { return _CardID; } }
        public bool IsCreateNew { set { _IsCreateNew = value; } }

        /// <summary>
        /// Connection settings for the controller; timer1_Tick overwrites them from the sTerminal
        /// row. tComID holds either an IP address or a serial port number.
        /// </summary>
        string tComID = "";
        int PortNum = 1001;
        string xSetting = "9600,n,8,1";
        int TerminalNum = 0;
        int DoorNum = 0;
        string xInnerVersion = "";
        string xUserName = "admin";
        string xUserPwd = "admin";

        public frmReadCardID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the last number format from Setup.ini: "10" selects decimal, "16" selects hex,
        /// and any other value selects full-card mode. "10" is passed as the fallback value.
        /// </summary>
        private void frmReadCardID_Load(object sender, EventArgs e)
        {
            RWini.ClassIniFile jm = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            string strt = jm.GetString("CardType", "CardType", "10");
            if (strt.Equals("10")) rb10.Checked = true;
            else if (strt.Equals("16")) rb16.Checked = true;
            else rbIntact.Checked = true;
        }

        #region ParseData
        /// <summary>
        /// Handles a controller reply. Trade.Decoder produces the payload in RetBuff2, and a null
        /// payload ends processing. Code 0x31 is a record count and code 0x32 is one record. The
        /// 0x31 branch calls this method again with 0x32 on the same transport.
        /// </summary>
        private void ParseData(byte xTxcode, int xTerminalNum, bool IsTcp, byte[] RetBuff, string tComID, int PortNum, string xSetting)
        {
            Trade myTrade = new Trade();
            byte[] RetBuff2 = null;
            string RetStr = myTrade.Decoder(RetBuff, xTerminalNum, ref RetBuff2);

            if (RetBuff2 == null)
                return;

            switch (xTxcode)
            {
                // Folds the payload big-endian into one count; for example, bytes {0x01, 0x2C}
                // give 0x012C = 300.
                case 0x31: //统计记录条数
                    int j = 0;
                    for (int i = 0; i < RetBuff2.Length; i++)
                        j = (j << 8) + RetBuff2[i];
                    lblExistDataCount.Text = j.ToString();

                    // Above 36000 records the reply is refused with an error and the baseline is
                    // not touched, so every later poll raises the same error until the controller
                    // is cleared.
                    if (j > 36000)
                    {
                        MessageBox.Show("被设定为发卡设备的控制器，记录已超负荷！\r\n\r\n请采集或清除后再刷卡！", "读卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    if (_FirstDetection)
                    {
                        _ExistDataCount = j;
                        _FirstDetection = false;
                    }
                    else
                    {
                        // Only growth past the baseline counts as a swipe; an equal or smaller
                        // count does nothing.
                        if (j > _ExistDataCount) //如果有新数据
                        {
                            //Delay One Time
                            NormalFunction myNormalFunction = new NormalFunction();
                            // Waits for the number of milliseconds returned by getDeviceJoinType
                            // before sending the read request.
                            System.Threading.Thread.Sleep(myNormalFunction.getDeviceJoinType());

                            // Uses the first five digits of the terminal number as the connection
                            // id; a terminal number with fewer than five digits makes Substring
                            // throw.
                            int xxxt = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
                            byte[] myTrades = new byte[RetBuff2.Length];
                            for (int e = 0; e < myTrades.Length; e++)
                                myTrades[e] = Convert.ToByte((j >> (myTrades.Length - 1 - e) * 8) % 256);
                            myTrade = new Trade();
                            // Encodes a 0x32 read request that carries the current count j.
                            myTrades = myTrade.Encoder(xTerminalNum, 0x32, j, null, xInnerVersion);
                            // Uses the same transport that SendTrans chose for the count request.
                            if (IsTcp)
                            {
                                try
                                {
                                    ToSocket xSocket = new ToSocket();
                                    if (xSocket.csjConnectSocket(tComID, PortNum, xxxt))
                                    {
                                        myTrades = xSocket.csjSendTrans(xxxt, myTrades, 3);
                                        xSocket.csjDisConnectSocket();
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("请检查通讯间隔时间是否不恰当！\r\n在“系统工具>选项…”中修改参数！");
                                }
                            }
                            else
                            {
                                // tComID is taken as the serial port number, and the baud rate is
                                // the first field of xSetting; for example, "9600,n,8,1" gives
                                // 9600.
                                ToCom xToCom = new ToCom();
                                if (xToCom.ComOpen(Convert.ToInt32(tComID), Convert.ToInt32(xSetting.Split(new char[] { ',' })[0]), 1000))
                                {
                                    myTrades = xToCom.SendMsg(myTrades, 3);
                                }
                            }
                            if (myTrades != null)
                                ParseData(0x32, xTerminalNum, IsTcp, myTrades, tComID, PortNum, xSetting);
                            // A card accepted by the 0x32 branch stops the countdown and closes
                            // the dialog. Otherwise the baseline moves up to j, so the same record
                            // is not handled again on the next poll.
                            if (_CardID.Length > 0)
                            {
                                timer2.Enabled = false;
                                this.tsCount.Text = "0";
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                                _ExistDataCount = j;
                        }
                    }
                    break;
                case 0x32: //读取记录
                    // Any exception while decoding or checking a record is swallowed, which leaves
                    // _CardID empty so polling continues.
                    try
                    {
                        string CardID = "";
                        string ATime = "2001-01-01 01:01:01";
                        int ValidFlag = 0;
                        int EmployeeType = 0;
                        if (MyVersion.Equals("7373"))
                        {
                            // In this layout the card number is bytes 2 to 12, written as 22 hex
                            // characters.
                            for (int i = 2; i <= 12; i++)
                                CardID += RetBuff2[i].ToString("X2");
                            int xTime = 0;
                            for (int i = 13; i <= 16; i++)
                                xTime = (xTime << 8) + RetBuff2[i];
                            int SecondValue = xTime & 0x3f;
                            int MinuteValue = (xTime >> 6) & 0x3f;
                            int HourValue = (xTime >> 12) & 0x1f;
                            int DayValue = (xTime >> 17) & 0x1f;
                            int MonthValue = (xTime >> 22) & 0x0f;
                            int YearValue = (xTime >> 26) & 0x3f;
                            ATime = "2001-01-01 01:01:01";
                            try
                            {
                                ATime = Convert.ToDateTime(
                                    YearValue + "-" +
                                    MonthValue + "-" +
                                    DayValue + " " +
                                    HourValue + ":" +
                                    MinuteValue + ":" +
                                    SecondValue)
                                    .ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            catch
                            {
                            }
                            // The flag byte's top two bits give xFlag and its low six bits give
                            // ValidFlag. EmployeeType depends on the first digit of the terminal
                            // number: for 4 or more it is xFlag, for 2 or 3 it is xFlag/2, and
                            // otherwise it is 0, plus 1 in every case. For example, terminal 45001
                            // with flag byte 0x80 gives xFlag 2, ValidFlag 0 and EmployeeType 3.
                            int xFlag = (RetBuff2[17] >> 6) & 0x3;
                            ValidFlag = RetBuff2[17] & 0x3f;
                            EmployeeType = (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 4)
                                ? xFlag : ((Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 2)
                                ? xFlag / 2 : 0);
                            EmployeeType += 1;
                        }
                        else
                        {
                            int EmployeeID = (RetBuff2[0] << 8) + RetBuff2[1];
                            // By default the card number is bytes 2 to 4 (6 hex characters), the
                            // four time bytes are 5 to 8, and the flag is byte 9. For versions in
                            // the HW32 list, the card number is bytes 3 to 9 (14 hex characters),
                            // four bytes are skipped, the time bytes are 14 to 17, and the flag is
                            // byte 18.
                            int xBeginIndex = 8;
                            int xSetIndex = 2;
                            if (NormalFunction.inTheHW32List(xInnerVersion))
                            {
                                EmployeeID = (EmployeeID << 8) + RetBuff2[2];
                                xBeginIndex = 16;
                                xSetIndex = 3;
                            }
                            CardID = "";
                            while (xSetIndex <= (xBeginIndex == 8 ? 4 : 9))
                                CardID += RetBuff2[xSetIndex++].ToString("X2");
                            // Left-pads with zeros to the configured card length, so the value
                            // matches the CardID format used in sEmployee.
                            CardID = CardID.PadLeft(XCDEFINE.GetCardLEN(), '0');
                            if (xBeginIndex == 16)
                                xSetIndex += 4;
                            int xTime = 0;
                            for (int i = 0; i < 4; i++)
                                xTime = (xTime << 8) + RetBuff2[xSetIndex++];
                            int SecondValue = xTime & 0x3f;
                            int MinuteValue = (xTime >> 6) & 0x3f;
                            int HourValue = (xTime >> 12) & 0x1f;
                            int DayValue = (xTime >> 17) & 0x1f;
                            int MonthValue = (xTime >> 22) & 0x0f;
                            int YearValue = (xTime >> 26) & 0x3f;
                            ATime = "2001-01-01 01:01:01";
                            try
                            {
                                ATime = Convert.ToDateTime(
                                    YearValue + "-" +
                                    MonthValue + "-" +
                                    DayValue + " " +
                                    HourValue + ":" +
                                    MinuteValue + ":" +
                                    SecondValue)
                                    .ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            catch
                            {
                            }
                            // xSetIndex now points just past the four time bytes, at the flag
                            // byte.
                            int xFlag = (RetBuff2[xSetIndex] >> 6) & 0x3;
                            ValidFlag = RetBuff2[xSetIndex] & 0x3f;
                            EmployeeType = (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 4)
                                ? xFlag : ((Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 2)
                                ? xFlag / 2 : 0);
                            EmployeeType += 1;
                        }
                        // Field 2 of gbContent.Tag is the door number stored by timer1_Tick. A
                        // record is accepted only when its EmployeeType equals that number, unless
                        // IsCreateNew is false. If Tag is unset, the exception is swallowed by the
                        // catch above.
                        if (gbContent.Tag.ToString().Split(new char[] { ',' })[2].Equals(EmployeeType.ToString()) || !_IsCreateNew)
                        {
                            string EmployeeName = GetEmployeeName(CardID);
                            if (EmployeeName.Length > 0 && _IsCreateNew)
                            {
                                MessageBox.Show("该卡已经发给【" + EmployeeName + "】！", "发卡", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                            else
                            {
                                // When issuing a new card, only a ValidFlag of 9 lets the card
                                // through.
                                if (ValidFlag != 9 && _IsCreateNew)
                                {
                                    MessageBox.Show("该卡号信息已经存在于控制器中！", "发卡", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                                // Setting _CardID is the signal that the caller in the 0x31 branch
                                // checks in order to close the form.
                                _CardID = CardID;
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Returns the name of the first employee whose CardID matches the zero-padded number, or
        /// an empty string when none matches. Single quotes are doubled before the value goes into
        /// the SQL text.
        /// </summary>
        private string GetEmployeeName(string CardID)
        {
            CardID = CardID.PadLeft(XCDEFINE.GetCardLEN(), '0');
            string EmployeeName = "";
            DataSet ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + CardID.Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count > 0)
                EmployeeName = ds.Tables[0].Rows[0]["EmployeeName"].ToString();
            ds.Dispose();
            return EmployeeName;
        }

        #region timer1_Tick
        /// <summary>
        /// One-shot: the designer enables timer1 with the default 100 ms interval, and it disables
        /// itself here, so the setup runs once after the form starts. In polling mode, manual entry
        /// and the Close item are disabled while the controller is being watched.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            txtCardID.Focus();
            if (_DeviceType.Equals(0))
            {
                gbContent.Enabled = false;
                DisableX(this);
                DataSet ds = dal.GetDataSet("Select * from sSignCardDevice");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A SignType of "3" means the desktop reader used by btnOk_Click, so no
                    // controller polling starts.
                    if (ds.Tables[0].Rows[0]["SignType"].ToString().Equals("3"))
                    {
                        ds.Dispose();
                        return;
                    }
                    var sgp = ds.Tables[0].Rows[0]["SignPara"].ToString();
                    // SignPara is read as "terminal-door"; for example, "45001-2" gives
                    // TerminalNum 45001 and DoorNum 2. Empty parts default to 0 and 1, and a value
                    // with no '-' makes the index [1] throw.
                    TerminalNum = Convert.ToInt32(sgp.Split(new char[] { '-' })[0].Length > 0 ? sgp.Split(new char[] { '-' })[0] : "0");
                    DoorNum = Convert.ToInt32(sgp.Split(new char[] { '-' })[1].Length > 0 ? sgp.Split(new char[] { '-' })[1] : "1");
                    // Stored as "time,terminal,door"; ParseData reads field 2 of this string.
                    this.gbContent.Tag = DateTime.Now + "," + TerminalNum + "," + DoorNum;
                    ds.Dispose();
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        tComID = ds.Tables[0].Rows[0]["tComID"].ToString();
                        if (ds.Tables[0].Rows[0]["PortNum"].ToString().Length > 0)
                            PortNum = Convert.ToInt32(ds.Tables[0].Rows[0]["PortNum"]);
                        xSetting = ds.Tables[0].Rows[0]["BaudRate"].ToString();
                        xInnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                        xUserName = ds.Tables[0].Rows[0]["UserName"].ToString();
                        var cPass1 = ds.Tables[0].Rows[0]["UserPwd"].ToString();
                        try
                        {
                            cPass1 = EncryptDecryptNew.Decrypt(cPass1.Substring(0, 16)) + EncryptDecryptNew.Decrypt(cPass1.Substring(16));
                        }
                        catch
                        {
                        }
                        cPass1 = cPass1.Trim(new char[] { (char)0x00 }).Trim();
                    }
                    ds.Dispose();
                    // tComID stays empty when no sTerminal row matches, so polling never starts.
                    if (tComID.Length == 0)
                    {
                        MessageBox.Show("编号为“" + TerminalNum + "”的控制器不存在！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // This first poll only sets the baseline count; timer2 then polls once a
                    // second to catch new swipes.
                    SendTrans();
                    Console.WriteLine(_ExistDataCount.ToString());
                    timer2.Enabled = true;
                }
                ds.Dispose();
            }
            else
            {
                // Without a polling device the countdown has no meaning, so timer2 stays off and
                // the status strip is hidden.
                timer2.Enabled = false;
                statusStrip1.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Validates the typed or reader-read card number, converts it to the stored hex form,
        /// rejects it if it is already issued, and then closes the dialog with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string signtype = "";
            string signpara = "";
            DataSet ds = dal.GetDataSet("Select * from sSignCardDevice");
            if (ds.Tables[0].Rows.Count > 0)
            {
                signtype = ds.Tables[0].Rows[0]["SignType"].ToString();
                signpara = ds.Tables[0].Rows[0]["SignPara"].ToString();
            }
            ds.Dispose();

            if (signtype.Equals("3"))
            {
                // With SignType "3" the card is read from the desktop reader into txtCardID.
                // IcDevCpu must be positive for the reader to count as present.
                csRD800 d = new csRD800(100, 115200);

                if (d.IcDevCpu > 0)
                {
                    //返回卡号 
                    int SN = 0;
                    int st = d.dc_card(0, ref SN);
                    // A serial number of 0 means no card was found; the reader is reset and the
                    // user is asked to place the card again.
                    if (SN.Equals(0))
                    {
                        MessageBox.Show("寻卡失败 ，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        d.ReSet_RD800M();
                        return;
                    }
                    d.dc_beep(5);//设置蜂鸣
                    // Shows the serial number as 8 hex digits; for example, 0x12A1B2C3 becomes
                    // "12A1B2C3".
                    this.txtCardID.Text = SN.ToString("X8");
                    this.txtCardID.Refresh();
                    //关闭设备 
                    d.ReSet_RD800M();

                }
                else
                {
                    MessageBox.Show("D3发卡器不存在！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (signpara.Equals("韦根26"))
                {
                    // For the Wiegand-26 setting, only characters 2 to 7 are kept, then padded to
                    // 8; for example, "12A1B2C3" becomes "00A1B2C3".
                    this.txtCardID.Text = this.txtCardID.Text.Substring(2, 6).PadLeft(8, '0');
                }
            }

            if (txtCardID.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入卡号！", "读卡", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCardID.Focus();
            }
            else
            {
                int CardIDLength = XCDEFINE.GetCardLEN();
                try
                {
                    // In decimal mode the padded text is converted to uppercase hex and padded
                    // again. For example, with a card length of 8, "12345678" becomes BC614E and
                    // then "00BC614E". Letters typed in decimal mode make Convert throw, and the
                    // catch below reports it.
                    string cardID = txtCardID.Text.Trim().PadLeft(CardIDLength, '0');
                    if (rb10.Checked)
                        cardID = Convert.ToString(Convert.ToInt64(cardID), 16).PadLeft(CardIDLength, '0').ToUpper();
                    // Full-card mode skips the length check; the other modes refuse a hex result
                    // longer than the configured card length.
                    if (!rbIntact.Checked)
                    {
                        if (cardID.Length > CardIDLength)
                        {
                            MessageBox.Show("请检查卡号长度是否正确！", "卡号出错了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtCardID.Focus();
                            txtCardID.SelectAll();
                            return;
                        }
                    }
                    // The duplicate check runs only when a new card is being issued.
                    if (_IsCreateNew)
                    {
                        ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + cardID.Replace("'", "''") + "'");
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            MessageBox.Show("该卡已经发给 " + ds.Tables[0].Rows[0]["EmployeeName"].ToString() + " ！", "读卡", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtCardID.Focus();
                            txtCardID.SelectAll();
                            ds.Dispose();
                            return;
                        }
                        ds.Dispose();
                    }
                    this._CardID = cardID.ToUpper();
                    lblCount.Text = "0";
                    timer2.Enabled = false;
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "卡号出错了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCardID.Focus();
                    txtCardID.SelectAll();
                }
            }
        }

        /// <summary>
        /// Clears the result and stops the countdown so that the caller receives Cancel with an
        /// empty CardID.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            this._CardID = "";
            tsCount.Text = "0";
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stops polling, opens the device setup dialog, then reads the new device setting and
        /// opens the matching card dialog. That dialog's card number is copied into _CardID and
        /// DialogResult is set to OK, so the caller gets the result through this form.
        /// </summary>
        private void btnSetDevice_Click(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            tsCount.Text = "0";

            frmSetDevice f = new frmSetDevice();
            f.ShowDialog();
            Close();
            //重置发卡设备
            DataSet ds = dal.GetDataSet("Select * from sSignCardDevice");
            if (ds.Tables[0].Rows.Count > 0)
            {
                int signtype = Convert.ToInt32(ds.Tables[0].Rows[0]["SignType"]);
                // SignType 10 uses frmGetCardID; any other type opens a new frmReadCardID with
                // DeviceType set to that SignType, which decides in its timer1_Tick whether to
                // poll.
                if (signtype == 10)
                {
                    frmGetCardID f1 = new frmGetCardID();
                    f1.ShowDialog();
                    _CardID = f1.CardID;
                    if (!string.IsNullOrEmpty(_CardID)) DialogResult = DialogResult.OK;
                }
                else
                {
                    frmReadCardID f1 = new frmReadCardID();
                    f1.DeviceType = signtype;
                    if (f1.ShowDialog() == DialogResult.OK)
                    {
                        _CardID = f1.CardID;
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            ds.Dispose();
        }

        /// <summary>
        /// timer2 is disabled while the tick runs, so the blocking poll cannot overlap the next
        /// tick. The countdown starts at the designer value "30" and drops by one each tick; at
        /// zero the dialog is cancelled.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            tsCount.Text = Convert.ToString(Convert.ToInt32(tsCount.Text) - 1);
            if (Convert.ToInt32(tsCount.Text) <= 0)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                Sleep(150);
                SendTrans();
            }
            timer2.Enabled = true;
        }

        #region SendTrans
        /// <summary>
        /// Sends the record-count request (code 0x31) and passes the reply to ParseData. An IP
        /// address in tComID selects TCP, and anything else is taken as a serial port number. A
        /// failed connection or a null reply ends the poll silently.
        /// </summary>
        private void SendTrans()
        {
            byte[] RetBuff = null;
            bool IsTcp = false;
            int xxxt = Convert.ToInt32(TerminalNum.ToString().Substring(0, 5));
            Trade myTrade = new Trade();
            if (Match.IsValidIP(tComID))
            {
                IsTcp = true;
                ToSocket xSocket = new ToSocket();
                if (xSocket.csjConnectSocket(tComID, PortNum, xxxt))
                {
                    RetBuff = xSocket.csjSendTrans(xxxt, myTrade.Encoder(TerminalNum, 0x31, 0, null, xInnerVersion), 3);
                    xSocket.csjDisConnectSocket();
                }
            }
            else
            {
                ToCom xToCom = new ToCom();
                // The serial link here waits 5000 (passed to ComOpen), where the follow-up read in
                // ParseData waits 1000.
                if (xToCom.ComOpen(Convert.ToInt32(tComID), Convert.ToInt32(xSetting.Split(new char[] { ',' })[0]), 5000))
                {
                    RetBuff = xToCom.SendMsg(myTrade.Encoder(TerminalNum, 0x31, 0, null, xInnerVersion), 3);
                }
            }
            if (RetBuff != null)
                ParseData(0x31, TerminalNum, IsTcp, RetBuff, tComID, PortNum, xSetting);
        }
        #endregion

        #region txtCardID_KeyPress
        /// <summary>
        /// Enter acts as the OK button. Every other key except hex digits and backspace is
        /// swallowed, so decimal mode still accepts a to f, and btnOk_Click later rejects them.
        /// </summary>
        private void txtCardID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnOk_Click(sender, e);
            }
            else
            {
                if (!(e.KeyChar >= '0'
                    && e.KeyChar <= '9'
                    || e.KeyChar >= 'a'
                    && e.KeyChar <= 'f'
                    || e.KeyChar >= 'A'
                    && e.KeyChar <= 'F'
                    || e.KeyChar == '\b'))
                    e.Handled = true;
            }
        }
        #endregion

        #region DisableX
        /// <summary>
        /// Removes the last item of the window's system menu by position; on a standard system menu
        /// that item is Close, so the title-bar X is disabled. MF_BYPOSITION and MF_DISABLED are
        /// declared in the designer half of the class.
        /// </summary>
        private void DisableX(Form Wnd)
        {
            IntPtr hMenu = GetSystemMenu(Wnd.Handle, 0);
            IntPtr nCnt = GetMenuItemCount(hMenu);
            if (nCnt.ToInt32() > 0)
            {
                RemoveMenu(hMenu, nCnt.ToInt32() - 1, MF_BYPOSITION | MF_DISABLED);
                DrawMenuBar(Wnd.Handle);
            }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112 && (int)m.WParam == 0xF060) // Handle messages...
            {
            }
            base.WndProc(ref m); // Default message handling
        }

        /// <summary>
        /// Only the decimal and hex choices are written to Setup.ini; Load selects full-card mode
        /// for any stored value other than 10 or 16.
        /// </summary>
        private void rb10_Click(object sender, EventArgs e)
        {
            txtCardID.Focus();
            RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            ini.WriteString("CardType", "CardType", "10");
        }

        private void rb16_Click(object sender, EventArgs e)
        {
            txtCardID.Focus();
            RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            ini.WriteString("CardType", "CardType", "16");
        }

        private void rb10_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
