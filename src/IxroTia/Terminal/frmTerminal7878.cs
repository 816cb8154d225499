/*
 * Windows Forms dialog for adding or editing one controller record in the sTerminal table, testing
 * communication with the device, and reading its serial number. Before showing the form, the
 * caller sets TerminalNum and TerminalNode. Load fills the fields from the database, and
 * btnSave_Click checks them and builds one SQL batch that it runs through dal. A new record also
 * gets one sDoor row per door and one or two sReader rows per door. The selected tab decides which
 * fields are read and how the device is reached: tab 0 uses TCP with an IP and port, and tab 1
 * uses a serial port. The outcome is returned to the caller through Ret.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace IxroTia.Terminal
{
    public class frmTerminal7878 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtListenPortNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPortNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnExpand;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnTestTerminal;
        private System.Windows.Forms.TextBox txtTerminalNum;
        /// <summary>
        /// Zero means the form is adding a new controller: btnSave_Click inserts when this is 0 and
        /// updates the row with this number otherwise.
        /// </summary>
        private int _TerminalNum = 0;
        /// <summary>
        /// When this is non-null, Load treats the form as editing and fills the fields from the row
        /// for _TerminalNum; when it is null, the test and expand buttons are disabled.
        /// </summary>
        private System.Windows.Forms.TreeNode _TerminalNode = null;
        /// <summary>
        /// Shared data-access object used for every query and SQL batch in this form.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTerminalName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.GroupBox gbContent;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Starts as Cancel. It becomes OK only after a successful save, or it takes whatever
        /// result a child dialog returned.
        /// </summary>
        private System.Windows.Forms.DialogResult _Ret = System.Windows.Forms.DialogResult.Cancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbComID;
        private System.Windows.Forms.TextBox txtComListenPortNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTerminalSN;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHardVersion;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtInnerVersion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbDoorNum;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// IP entry control; its Text is what IsValidIP checks and what is stored in tComID on the
        /// network tab.
        /// </summary>
        private IPAddressControlLib.IPAddressControl txtIP;
        private System.Windows.Forms.Button btnGetSnrFromTerminal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Panel with the device login name and password; txtInnerVersion_TextChanged shows or
        /// hides it based on the firmware version text.
        /// </summary>
        private System.Windows.Forms.Panel plUser;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtUserPwd;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// 设置弹出的对话框返回值
        /// </summary>
        public System.Windows.Forms.DialogResult Ret
        {
            // Callers read this after the dialog closes to learn whether a save succeeded or what
            // a child dialog returned.
            get { return _Ret; }
            set { _Ret = value; }
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout only; TerminalNum and TerminalNode must be set after construction and
        /// before the form is shown, because Load reads them.
        /// </summary>
        public frmTerminal7878()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置、获取当前选中控制器编号
        /// </summary>
        public int TerminalNum
        {
            // Number of the controller being edited; the caller sets it before showing the form,
            // and 0 selects insert mode on save.
            get { return _TerminalNum; }
            set { _TerminalNum = value; }
        }

        /// <summary>
        /// 设置、获取当前选中节点
        /// </summary>
        public System.Windows.Forms.TreeNode TerminalNode
        {
            // Tree node of the controller being edited; Load only checks it for null to decide
            // between edit and new mode.
            get { return _TerminalNode; }
            set { _TerminalNode = value; }
        }

        /// <summary>
        /// 判断是否是IP
        /// </summary>
        /// <param name="IP"></param>
        /// <returns></returns>
        private bool IsValidIP(string IP)//判断是否是IP
        {
            string pattern = @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])";
            if (Regex.IsMatch(IP, pattern))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 转义写入SQL语句的文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the text stays one literal inside quoted SQL, e.g.
            // "a'b" becomes "a''b"; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 从数据库选取客户端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            // Opens the device search dialog modally; CurrDevice is empty when nothing was picked,
            // and otherwise holds comma-separated fields that the code below splits by position.
            MyTerminal.frmDeviceSearch frm = new MyTerminal.frmDeviceSearch();
            frm.isKanKan = true;
            frm.ShowDialog();
            if (frm.CurrDevice != "")
            {
                // Field 0 is the controller number; field 1 is the IP, 2 the controller port, 3
                // the server port, 4 the serial number and 5 the version pair.
                txtTerminalNum.Text = frm.CurrDevice.Split(new char[] { ',' })[0];
                cmbDoorNum.Enabled = false;
                if (txtTerminalNum.Text.Trim().Length > 0)
                {
                    // The first digit decides the door-type handling: 0 lets the user choose, and
                    // any other digit sets the type from the record's final ",4", ",2" or ",1"
                    // suffix, which maps to combo index 2, 1 or 0.
                    int i = Convert.ToInt32(txtTerminalNum.Text.Substring(0, 1));
                    switch (i)
                    {
                        case 0:
                            cmbDoorNum.Enabled = true;
                            break;
                        default:
                            if (frm.CurrDevice.EndsWith(",4"))
                                cmbDoorNum.SelectedIndex = 2;
                            else if (frm.CurrDevice.EndsWith(",2"))
                                cmbDoorNum.SelectedIndex = 1;
                            else if (frm.CurrDevice.EndsWith(",1"))
                                cmbDoorNum.SelectedIndex = 0;
                            break;
                    }
                }
                if (txtTerminalNum.Text.Split(new char[] { '，' }).Length > 1)
                    txtTerminalNum.Text = "";
                string ip = frm.CurrDevice.Split(new char[] { ',' })[1];
                txtPortNum.Text = frm.CurrDevice.Split(new char[] { ',' })[2];
                txtListenPortNum.Text = frm.CurrDevice.Split(new char[] { ',' })[3];
                txtIP.Text = ip;
                txtTerminalSN.Text = "";
                string SN = frm.CurrDevice.Split(new char[] { ',' })[4];
                txtTerminalSN.Text = SN;
                // Field 5 holds the firmware and hardware versions joined by '|', e.g. "A|B" gives
                // firmware "A" and hardware "B".
                txtInnerVersion.Text = frm.CurrDevice.Split(new char[] { ',' })[5].Split(new char[] { '|' })[0];
                txtHardVersion.Text = frm.CurrDevice.Split(new char[] { ',' })[5].Split(new char[] { '|' })[1];
                // A version beginning with "85" forces the fourth door-type entry and locks the
                // combo; Load and txtTerminalNum_Leave apply the same rule.
                if (txtInnerVersion.Text.StartsWith("85") || txtHardVersion.Text.StartsWith("85"))
                {
                    cmbDoorNum.SelectedIndex = 3;
                    cmbDoorNum.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 测试控制器是否有响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestTerminal_Click(object sender, System.EventArgs e)
        {
            // The test accepts a number of five or more digits, while save and serial-number
            // reading require exactly five.
            if (txtTerminalNum.Text.Trim().Length < 5 || !gFunction.Match.IsUnsign(txtTerminalNum.Text.Trim()))
            {
                MessageBox.Show("请输入正确的控制器编号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTerminalNum.Focus();
                txtTerminalNum.SelectAll();
            }
            else
            {
                DialogResult res = MessageBox.Show("要开始测试硬件喽？", "门禁管理软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    string IP = txtIP.Text;
                    bool IsTcp = false;
                    // Tab 0 is the network page, which needs a valid IP; any other tab is the
                    // serial page.
                    if (tabControl1.SelectedIndex == 0)
                    {
                        if (!IsValidIP(IP))
                        {
                            MessageBox.Show("请输入正确的IP地址！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        IsTcp = true;
                    }
                    else
                    {
                        // Strips the "COM" prefix so the port number remains, e.g. "COM3" becomes
                        // "3"; ComOpen later parses it with Convert.ToInt32.
                        IP = cmbComID.Text.Substring(3);
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    gbContent.Enabled = false;
                    tsInfo.Text = "通讯正在进行中……";
                    byte[] DataBuff = null;
                    int xTerminalNum = Convert.ToInt32(txtTerminalNum.Text.Trim());
                    if (IsTcp)
                    {
                        // 1001 is used when the database has no row for this number; a row with a
                        // non-empty PortNum replaces it.
                        int PortNum = 1001;
                        string xInnerVersion = "";
                        // The port and firmware version come from the saved database row, not from
                        // the text boxes, so edits that have not been saved are not used in the
                        // test.
                        System.Data.DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            if (ds.Tables[0].Rows[0]["PortNum"].ToString().Length > 0)
                                PortNum = Convert.ToInt32(ds.Tables[0].Rows[0]["PortNum"]);
                            xInnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                        }
                        ds.Dispose();
                        // A saved PortNum of 0 does not match a network setup, so the user is told
                        // to save first and the UI is restored before returning.
                        if (PortNum.Equals(0))
                        {
                            MessageBox.Show("配置信息与数据库不符，建议保存后再进行通讯测试！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gbContent.Enabled = true;
                            Cursor.Current = Cursors.Default;
                            tsInfo.Text = "";
                            lblCount.Text = "";
                            return;
                        }
                        MyTrans2013.ToSocket tSocket = new MyTrans2013.ToSocket();
                        // Connects and logs in with the user name and password from the login
                        // panel; on failure DataBuff stays null.
                        if (tSocket.csjConnectSocket(IP, PortNum, xTerminalNum, txtUserName.Text.Trim(), txtUserPwd.Text.Trim()))
                        {
                            gFunction.Trade fTrade = new gFunction.Trade();
                            // Sends one request built with transaction code 48 and the firmware
                            // version from the database; the raw reply goes to ParseData with the
                            // same code below.
                            DataBuff = tSocket.csjSendTrans(xTerminalNum, fTrade.Encoder(xTerminalNum, 48, 0, null, xInnerVersion), 3);    //与各个终端通讯，获取状态信息
                            // The socket is opened and closed for this single exchange; the form
                            // keeps no connection.
                            tSocket.csjDisConnectSocket();
                        }
                        else
                            MessageBox.Show("设备登录失败！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        string contxt = "9600,n,8,1";
                        string xInnerVersion = "";
                        System.Data.DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // BaudRate holds text such as "9600,n,8,1"; an empty value stops the
                            // test with the same save-first message.
                            contxt = ds.Tables[0].Rows[0]["BaudRate"].ToString();
                            xInnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                        }
                        ds.Dispose();
                        if (contxt.Trim().Length == 0)
                        {
                            MessageBox.Show("配置信息与数据库不符，建议保存后再进行通讯测试！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gbContent.Enabled = true;
                            Cursor.Current = Cursors.Default;
                            tsInfo.Text = "";
                            lblCount.Text = "";
                            return;
                        }
                        MyTrans2013.ToCom tSocket = new MyTrans2013.ToCom();
                        // Only the part of the baud text before the first comma is parsed, e.g.
                        // "28800,n,8,1" opens the port at 28800.
                        if (tSocket.ComOpen(Convert.ToInt32(IP), Convert.ToInt32(contxt.Split(new char[] { ',' })[0]), 1000))
                        {
                            gFunction.Trade fTrade = new gFunction.Trade();
                            DataBuff = tSocket.SendMsg(fTrade.Encoder(xTerminalNum, 48, 0, null, xInnerVersion), 3);    //与各个终端通讯，获取状态信息
                        }
                        else
                            MessageBox.Show("设备登录失败！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // DataBuff is still null if the connection or login failed or nothing came
                    // back.
                    if (DataBuff == null)
                        MessageBox.Show("通讯失败！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        this.ParseData(48, xTerminalNum, IsTcp, DataBuff);
                    // Clears the status text and re-enables the group box after every attempt that
                    // got past the early returns.
                    tsInfo.Text = "";
                    lblCount.Text = "";
                    gbContent.Enabled = true;
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Decodes a reply and shows the result for the given transaction code; only code 48 has a
        /// case, so other codes show nothing after decoding succeeds.
        /// </summary>
        private void ParseData(byte xTxcode, int xTerminalNum, bool IsTcp, byte[] DataBuff)
        {
            gFunction.Trade fTrade = new gFunction.Trade();
            byte[] ret = null;
            // Decoder returns the reply as text and fills ret with payload bytes; a returned text
            // starting with "Err" signals failure.
            string obje = fTrade.Decoder(DataBuff, xTerminalNum, ref ret);
            if (DataBuff == null)
            {
                MessageBox.Show("通讯失败！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (obje.StartsWith("Err"))
                {
                    // The "Err:" prefix is removed so the message shows only the reason text.
                    MessageBox.Show("通讯失败！具体原因：" + obje.Replace("Err:", ""), "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    switch (xTxcode)
                    {
                        case 48:
                            try
                            {

                                string[] week = new string[] { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };
                                // The reply is read as a two-digit year, month, day, two-digit
                                // weekday, hours, minutes and seconds; adding "20" gives a
                                // four-digit year. "YYMMDDwwhhmmss" becomes "20YY-MM-DD hh:mm:ss"
                                // plus the weekday name.
                                string terminalTime = "20" + obje;
                                string terminalDate = terminalTime.Substring(0, 8).Insert(4, "-").Insert(7, "-");
                                // Weekday 01 maps to week[0] (Monday) and 07 to week[6] (Sunday);
                                // a value outside 1–7, like a reply that is too short, throws and
                                // ends in the catch.
                                string terminalWeek = week[Convert.ToInt32(terminalTime.Substring(8, 2)) - 1];
                                string terminalOnlyTime = terminalTime.Substring(10, 6).Insert(2, ":").Insert(5, ":");

                                MessageBox.Show("通讯成功！\r\n\r\u0008当前控制器时间：" + terminalDate + " " + terminalOnlyTime + " " + terminalWeek, "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                            catch
                            {
                                // Any parsing failure shows the raw decoded text, so an unexpected
                                // reply format can be seen.
                                MessageBox.Show("返回码不正确！" + obje);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 保存控制器设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Saving requires exactly five digits; the first digit later sets how many door
                // and reader rows are inserted.
                if (txtTerminalNum.Text.Trim().Length != 5 || !gFunction.Match.IsUnsign(txtTerminalNum.Text.Trim()))
               {
                    MessageBox.Show("请输入正确的控制器编号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtTerminalNum.Focus();
                    txtTerminalNum.SelectAll();
                    return;
                }
                if (txtTerminalName.Text.Trim().Length > 0)
                {
                    // Only the ASCII comma is rejected; the full-width comma "，" passes this
                    // check.
                    if (txtTerminalName.Text.Trim().Split(new char[] { ',' }).Length > 1)
                    {
                        MessageBox.Show("控制器名称不允许含有英文模式的“,”字样！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtTerminalName.Focus();
                        txtTerminalName.SelectAll();
                        return;
                    }
                }
                gFunction.NormalFunction fun = new gFunction.NormalFunction();
                // The product version sets the rule for the second digit: a version starting with
                // "78784" requires it to be "4", and every other version rejects "4". For example,
                // "14001" passes only under "78784".
                if (fun.GetVersion().StartsWith("78784"))
                {
                    if (txtTerminalNum.Text.Trim().Substring(1, 1) != "4")
                    {
                            MessageBox.Show("当前版本只允许输入第2位为“4”的控制器编号，请输入正确的控制器编号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtTerminalNum.Focus();
                            txtTerminalNum.SelectAll();
                            return;
                    }
                }
                else
                {
                    if (txtTerminalNum.Text.Trim().Substring(1, 1).Equals("4"))
                    {
                            MessageBox.Show("控制器编号不支持第2位为“4”，请输入正确的控制器编号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtTerminalNum.Focus();
                            txtTerminalNum.SelectAll();
                            return;
                    }
                }
                // Versions starting with "1111" or "9999" also require the number to start with
                // "1".
                if (fun.GetVersion().StartsWith("1111") || fun.GetVersion().StartsWith("9999"))
                {
                    if (!txtTerminalNum.Text.Trim().StartsWith("1"))
                    {
                        MessageBox.Show("嵌入式一体机的编号以“1”开头，请输入正确的控制器编号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtTerminalNum.Focus();
                        txtTerminalNum.SelectAll();
                        return;
                    }
                }
                int xPortNum = 0;
                int xListenPortNum = 0;
                string xIP = "";
                string ComID = "";
                if (txtTerminalSN.Text.Trim().Length == 0)
                    txtTerminalSN.Text = DateTime.Now.ToString("yyyyMMddHHmmss") + 1.ToString("X2").PadRight(18, '0'); ;
                // Network tab: both port boxes must be filled and the IP must be valid. The key
                // filter allows only digits and MaxLength is 5, so the numbers fit in an int.
                if (tabControl1.SelectedIndex == 0)
                {
                    if (txtPortNum.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("请输入端口号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPortNum.Focus();
                        return;
                    }
                    if (txtListenPortNum.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("请输入服务器端口号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtListenPortNum.Focus();
                        return;
                    }

                    xPortNum = Convert.ToInt32(txtPortNum.Text.Trim());
                    xListenPortNum = Convert.ToInt32(txtListenPortNum.Text.Trim());
                    xIP = txtIP.Text;
                    if (!IsValidIP(xIP))
                    {
                        MessageBox.Show("请输入正确的IP地址！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    if (txtComListenPortNum.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("请输入服务器端口号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtComListenPortNum.Focus();
                        return;
                    }

                    xListenPortNum = Convert.ToInt32(txtComListenPortNum.Text.Trim());
                    // On the serial tab, xIP holds the COM port number without its "COM" prefix
                    // and ComID holds the baud text. They are written to the tComID and BaudRate
                    // columns, and xPortNum stays 0.
                    xIP = cmbComID.Text.Substring(3);
                    ComID = cmbBaud.Text;
                }

                string xstrtid = txtTerminalNum.Text.Trim();
                string xstrtname = txtTerminalName.Text.Trim();
                // An empty name is replaced by the controller number.
                if (xstrtname.Length == 0)
                    xstrtname = xstrtid;
                // "0" is the default firmware version and means it is unknown. It is read from the
                // device over the network fields before saving, on the network tab only. On the
                // serial tab, xPortNum is still 0 here.
                if (tabControl1.SelectedIndex == 0 && this.txtInnerVersion.Text.Trim().Equals("0"))
                {
                    MyTrans2013.ToSocket tSocket = new MyTrans2013.ToSocket();
                    // This connect call passes no login name or password, unlike the one in
                    // btnTestTerminal_Click.
                    if (tSocket.csjConnectSocket(xIP, xPortNum, Convert.ToInt32(xstrtid)))
                    {
                        string xInnerVersion = tSocket.getInnerVersion(Convert.ToInt32(xstrtid), xstrtid);
                        tSocket.csjDisConnectSocket();
                        // An empty version reply lets the user choose to keep going with firmware
                        // "0" or stop; a connect failure always stops the save.
                        if (xInnerVersion.Length == 0)
                        {
                            if (MessageBox.Show("获取固件版本号失败，忽略并继续添加设备吗？", "操作提示",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return;
                        }
                        else
                            this.txtInnerVersion.Text = xInnerVersion;
                    }
                    else
                    {
                        MessageBox.Show("获取固件版本号失败，请更改通讯参数后重试！");
                        return;
                    }
                }
                // Controllers with firmware starting with "85" are not saved here: every collected
                // value is passed to frmElevator, its result becomes Ret, and this form closes
                // only when that result is OK.
                if (txtInnerVersion.Text.StartsWith("85"))
                {
                    frmElevator frm = new frmElevator();
                    frm.terminalName = xstrtname;
                    frm.terminalNum = Convert.ToInt32(xstrtid);
                    frm.portNum = xPortNum;
                    frm.innerVersion = this.txtInnerVersion.Text.Trim();
                    frm.listenPortNum = xListenPortNum;
                    frm.terminalIP = xIP;
                    frm.userName = txtUserName.Text.Trim();
                    frm.userPwd = txtUserPwd.Text.Trim();
                    this._Ret = frm.ShowDialog();
                    if (_Ret == DialogResult.OK)
                        base.Close();
                    return;
                }

                string xUserName = txtUserName.Text.Trim();
                // The password is padded with '\0' to 16 characters and each 8-character half is
                // encrypted separately. Load reverses this by splitting the stored text at
                // character 16 and stripping the '\0' padding.
                string xUserPwd = txtUserPwd.Text.Trim().PadRight(16, '\0');
                xUserPwd = gFunction.EncryptDecryptNew.Encrypt(xUserPwd.Substring(0, 8)) + gFunction.EncryptDecryptNew.Encrypt(xUserPwd.Substring(8));
                string[] strSql = null;
                // A non-zero _TerminalNum means the form was opened for an existing controller, so
                // two updates are built instead of inserts.
                if (_TerminalNum != 0)
                {
                    #region 更新设备
                    // The first update changes the main row and its name. The second copies the
                    // connection and version fields, without the name, to numbers between
                    // _TerminalNum followed by 700 and followed by 810, e.g. 21234700–21234810 for
                    // 21234.
                    strSql = new string[] { "Update sTerminal Set TerminalName = '" + SqlText(xstrtname) + "',tComID = '" + xIP + "',BaudRate='" + ComID + "',PortNum = " + xPortNum + ",ListenPortNum = " + xListenPortNum +
                                                                                     ",ModelCode = '" + SqlText(cmbModel.Text) + "',UserName = '" + SqlText(xUserName) + "',UserPwd = '" + SqlText(xUserPwd) + "',InnerVersion = '" + SqlText(tabControl1.SelectedIndex.Equals(0) ? this.txtInnerVersion.Text : "0") +
                                                                                     "',HardVersion = '" + SqlText(txtHardVersion.Text) + "',TerminalSN = '" + SqlText(txtTerminalSN.Text) + "' Where TerminalNum = " + _TerminalNum,
                                            "Update sTerminal Set tComID = '" + xIP + "',BaudRate='" + ComID + "',PortNum = " + xPortNum + ",ListenPortNum = " + xListenPortNum +
                                                                                     ",ModelCode = '" + SqlText(cmbModel.Text) + "',UserName = '" + SqlText(xUserName) + "',UserPwd = '" + SqlText(xUserPwd) + "',InnerVersion = '" + SqlText(tabControl1.SelectedIndex.Equals(0) ? this.txtInnerVersion.Text : "0") +
                                                                                     "',HardVersion = '" + SqlText(txtHardVersion.Text) + "',TerminalSN = '" + SqlText(txtTerminalSN.Text) + "' Where TerminalNum Between " + _TerminalNum + "700 And " + _TerminalNum + "810"
                                          };
                    #endregion
                }
                else
                {
                    // Finds rows whose number, read as text, begins with the entered five digits,
                    // newest first, so a new entry can be placed under an existing one.
                    string xsql = "Select * from sTerminal Where cstr(TerminalNum) Like '" + xstrtid + "%' Order by TerminalNum DESC";
                    // On SQL Server the cstr function is called through the dbo schema; other
                    // databases use the plain name.
                    if (gFunction.Reg.isNet_DataBase())     //判断是否使用 SqlServer 数据库
                        xsql = xsql.Replace("cstr", "dbo.cstr");

                    System.Data.DataTable ntt = this.dal.GetDataSet(xsql).Tables[0];
                    if (ntt.Rows.Count > 0)
                    {
                        // A matching number with the same tComID value is treated as a duplicate
                        // and the save stops.
                        if (ntt.Select("tComID = '" + xIP + "'").Length != 0)
                        {
                            MessageBox.Show("相同编号及相同IP的设备已存在！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            btnExpand.Enabled = false;
                            return;
                        }
                        // A plain five-digit match gets a first sub-entry by adding "001" (21234
                        // becomes 21234001). A longer match is increased by one (21234001 becomes
                        // 21234002), and the name becomes "21234_002".
                        xstrtid = ntt.Rows[0]["TerminalNum"].ToString().Length == 5 ? ntt.Rows[0]["TerminalNum"].ToString() + "001" : Convert.ToString(Convert.ToInt32(ntt.Rows[0]["TerminalNum"]) + 1);
                        xstrtname = xstrtid.Substring(0, 5) + "_" + xstrtid.Substring(5);
                    }
                    ntt.Dispose();

                    // Door delay for new doors: 30 by default, 6 for product versions starting
                    // with "0801" or "2009".
                    int wait = 30;
                    string ver = fun.GetVersion();
                    if (ver.StartsWith("0801") || ver.StartsWith("2009"))
                        wait = 6;
                    // Slot 0 holds the terminal insert and each door uses three slots after it; a
                    // leading 4 fills up to slot 12. Slots that are not filled stay null.
                    strSql = new string[15];
                    strSql[0] = "Insert into sTerminal(enFirstCard,invalidCount,TerminalNum,TerminalName,tComID,BaudRate,PortNum,ListenPortNum,InterLock,ModelCode,InnerVersion,HardVersion,TerminalSN,GroupID,UserName,UserPwd) Values(0,0,"
                                + xstrtid + ",'" + SqlText(xstrtname)   + "','" + xIP + "','" + ComID + "'," + xPortNum + "," + xListenPortNum + ",0,'" + SqlText(cmbModel.Text) + "','" + SqlText(tabControl1.SelectedIndex.Equals(0) ? this.txtInnerVersion.Text : "0") + "','" + SqlText(txtHardVersion.Text) + "','"
                                + SqlText(txtTerminalSN.Text) + "',0,'" + SqlText(xUserName) + "','" + SqlText(xUserPwd) + "')";
                    // The first digit of the number is the door count, e.g. "2…" inserts doors 1
                    // and 2 with names "1号门" and "2号门".
                    for (int i = 0; i < Convert.ToInt32(xstrtid.Substring(0, 1)); i++)
                    {
                        // Each door starts with a default force password made by encrypting a
                        // fixed value.
                        strSql[i * 3 + 1] = "Insert into sDoor(TerminalNum,DoorNum,DoorName,DoorDelay,ForcePwd) Values(" + xstrtid + "," + (i + 1) + ",'" + (i + 1) + "号门'," + wait + ",'" + gFunction.EncryptDecrypt.Encrypt("FFFFFF") + "')";
                        strSql[i * 3 + 2] = "Insert into sReader(invalidCount,TerminalNum,ReaderNum,ReaderName,SnapImage,VoiceFile) Values(0," + xstrtid + ",'R" + (i + 1) + "-A','进门读头','0','')";
                        // Every door gets an entry reader "R<n>-A"; an exit reader "R<n>-B" is
                        // added only when the number does not start with "4".
                        if (!xstrtid.StartsWith("4"))
                        {
                            strSql[i * 3 + 3] = "Insert into sReader(invalidCount,TerminalNum,ReaderNum,ReaderName,SnapImage,VoiceFile) Values(0," + xstrtid + ",'R" + (i + 1) + "-B','出门读头','0','')";
                        }
                    }
                }
                // The batch counts as saved when ExecSQL reports a positive result; otherwise the
                // expand button is disabled and the form stays open.
                if (dal.ExecSQL(strSql) > 0)
                {
                    MessageBox.Show("控制器信息保存成功!");
                    // The form is closed first; Ret is still read afterwards by the caller.
                    base.Close();
                    this._Ret = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("控制器信息未保存成功！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnExpand.Enabled = false;
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show("出错了！请检查设备是否已存在 并 尝试重新保存！\r\n\r\n具体原因：" + Err.Message, "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failure, sReader and sDoor rows whose TerminalNum has no sTerminal row
                // are deleted, so door and reader inserts whose terminal insert failed do not
                // remain.
                string[] strSql = new string[] { "Delete from sReader Where TerminalNum Not in(Select TerminalNum from sTerminal)",
                                                                      "Delete from sDoor Where TerminalNum Not in(Select TerminalNum from sTerminal)" };
                dal.ExecSQL(strSql);
                btnExpand.Enabled = false;
            }
        }

        /// <summary>
        /// 进入扩展功能页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpand_Click(object sender, System.EventArgs e)
        {
            // The same "85" firmware prefix picks the elevator admin form; both dialogs get
            // _TerminalNum and their result is stored in Ret.
            if (txtInnerVersion.Text.StartsWith("85"))
            {
                frmElevatorAdmin frm = new frmElevatorAdmin();
                frm.TerminalNum = _TerminalNum;
                _Ret = frm.ShowDialog();
            }
            else
            {
                frmTerminalExpand frm = new frmTerminalExpand();
                frm.TerminalNum = _TerminalNum;
                _Ret = frm.ShowDialog();
            }
        }

        private void txtTerminalNum_Leave(object sender, EventArgs e)
        {
            // When the number is not exactly five digits, only the test button is disabled. A
            // valid number sets the door type from its first digit: 1, 2 and 4 map to indexes 0, 1
            // and 2, and other digits leave the selection unchanged.
            if (txtTerminalNum.Text.Trim().Length != 5 || !gFunction.Match.IsUnsign(txtTerminalNum.Text.Trim()))
                btnTestTerminal.Enabled = false;
            else
            {
                cmbDoorNum.Enabled = true;
                switch (txtTerminalNum.Text.Trim().Substring(0, 1))
                {
                    case "1":
                        cmbDoorNum.SelectedIndex = 0;
                        break;
                    case "2":
                        cmbDoorNum.SelectedIndex = 1;
                        break;
                    case "4":
                        cmbDoorNum.SelectedIndex = 2;
                        break;
                }
                // The "85" version rule wins over the digit rule: it sets the fourth door type and
                // locks the combo.
                if (txtInnerVersion.Text.StartsWith("85") || txtHardVersion.Text.StartsWith("85"))
                {
                    cmbDoorNum.SelectedIndex = 3;
                    cmbDoorNum.Enabled = false;
                }
            }
        }

        private void txtTerminalNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only the digits '0'–'9' (codes 48–57) and backspace (code 8); every other key
            // is swallowed.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
                e.Handled = true;
        }
        /// <summary>
        /// 窗体载入后，光标定位到txtTerminalNum
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer starts enabled with a 1000 ms interval and turns itself off on the first
            // tick, so focus moves to the number box once, about a second after the form is
            // created.
            timer1.Enabled = false;
            txtTerminalNum.Focus();
        }

        /// <summary>
        /// 控制文本框中只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-and-backspace filter, shared by the port boxes.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// 窗体载入时，初始化选项并读取控制器信息，光标定位到txtTerminalNum
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTerminal7878_Load(object sender, System.EventArgs e)
        {
            gFunction.NormalFunction fun = new gFunction.NormalFunction();
            // The model list is filled from sTxcodeModel only when HaveTxcode is true; otherwise
            // the combo starts empty.
            if (fun.HaveTxcode())
            {
                System.Data.DataSet ds = dal.GetDataSet("Select * from sTxcodeModel order by ModelCode");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    cmbModel.Items.Add(ds.Tables[0].Rows[i]["ModelCode"] + "");
                ds.Dispose();
            }
            #region 初始化串口
            // Lists the serial ports the system reports now; a port saved earlier but missing now
            // is added later from the record.
            string[] strPortName = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < strPortName.Length; i++)
            {
                string serialport = strPortName[i];
                cmbComID.Items.Add(serialport);
            }
            if (cmbComID.Items.Count > 0)
                cmbComID.SelectedIndex = 0;
            #endregion
            cmbBaud.SelectedIndex = 0;
            tabControl1.SelectedIndex = 0;
            // Versions starting with "1111" or "9999" start on the serial tab with the second baud
            // entry, "28800,n,8,1"; tabControl1_SelectedIndexChanged keeps them there.
            if (fun.GetVersion().StartsWith("1111") || fun.GetVersion().StartsWith("9999"))
            {
                tabControl1.SelectTab(1);
                cmbBaud.SelectedIndex = 1;
            }
            if (_TerminalNode != null)
            {
                // Edit mode: fields are filled only when a row with _TerminalNum exists; with no
                // row they stay at their defaults.
                System.Data.DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first five digits are shown, so a stored sub-entry such as 21234002
                    // appears as 21234.
                    txtTerminalNum.Text = _TerminalNum.ToString().Substring(0, 5);
                    txtTerminalName.Text = ds.Tables[0].Rows[0]["TerminalName"].ToString();
                    cmbModel.Text = ds.Tables[0].Rows[0]["ModelCode"] + "";
                    txtTerminalSN.Text = ds.Tables[0].Rows[0]["TerminalSN"].ToString();
                    txtInnerVersion.Text = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                    txtHardVersion.Text = ds.Tables[0].Rows[0]["HardVersion"].ToString();

                    txtUserName.Text = ds.Tables[0].Rows[0]["UserName"].ToString();
                    string UserPwd = ds.Tables[0].Rows[0]["UserPwd"].ToString();
                    try
                    {
                        // Decrypts the two halves stored by btnSave_Click; if decryption throws,
                        // the stored text is used as it is.
                        UserPwd = gFunction.EncryptDecryptNew.Decrypt(UserPwd.Substring(0, 16)) + gFunction.EncryptDecryptNew.Decrypt(UserPwd.Substring(16));
                    }
                    catch { }
                    txtUserPwd.Text = UserPwd.Trim(new char[] { '\0' }).Trim();

                    // Door type comes from the first digit, as in txtTerminalNum_Leave, and an
                    // "85" version overrides it.
                    if (_TerminalNum.ToString().Substring(0, 1).Equals("1"))
                        cmbDoorNum.SelectedIndex = 0;
                    else if (_TerminalNum.ToString().Substring(0, 1).Equals("2"))
                        cmbDoorNum.SelectedIndex = 1;
                    else if (_TerminalNum.ToString().Substring(0, 1).Equals("4"))
                        cmbDoorNum.SelectedIndex = 2;
                    if (txtInnerVersion.Text.StartsWith("85") || txtHardVersion.Text.StartsWith("85"))
                    {
                        cmbDoorNum.SelectedIndex = 3;
                        cmbDoorNum.Enabled = false;
                    }
                    // A tComID that looks like an IP selects the network tab and its port fields;
                    // anything else is read as a COM port number for the serial tab.
                    if (IsValidIP(ds.Tables[0].Rows[0]["tComID"].ToString()))
                    {
                        txtIP.Text = ds.Tables[0].Rows[0]["tComID"].ToString();
                        txtPortNum.Text = ds.Tables[0].Rows[0]["PortNum"].ToString();
                        txtListenPortNum.Text = ds.Tables[0].Rows[0]["ListenPortNum"].ToString();
                        tabControl1.SelectedIndex = 0;
                    }
                    else
                    {
                        bool has = false;
                        for (int i = 0; i < cmbComID.Items.Count; i++)
                        {
                            if (cmbComID.Items[i].ToString().Equals("COM" + ds.Tables[0].Rows[0]["tComID"]))
                            {
                                has = true;
                                break;
                            }
                        }
                        // A saved port not in the current list is added as "COM<n>" so the saved
                        // value can still be selected.
                        if (!has)
                            cmbComID.Items.Add("COM" + ds.Tables[0].Rows[0]["tComID"]);
                        cmbComID.Text = "COM" + ds.Tables[0].Rows[0]["tComID"];
                        cmbBaud.Text = ds.Tables[0].Rows[0]["BaudRate"].ToString();
                        txtComListenPortNum.Text = ds.Tables[0].Rows[0]["ListenPortNum"].ToString();
                        tabControl1.SelectedIndex = 1;
                    }
                }
                ds.Dispose();
            }
            else
            {
                // New mode: test and expand need a saved controller, so both start disabled.
                btnExpand.Enabled = false;
                btnTestTerminal.Enabled = false;
            }
            // Operator role 1 cannot save; the save button is hidden.
            if (frmLogin.GetOperaRole() == 1)
            {
                btnSave.Visible = false;
            }
            txtTerminalNum.Focus();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            gFunction.NormalFunction fun = new gFunction.NormalFunction();
            // For "1111" and "9999" versions, choosing the network tab switches straight back to
            // the serial tab.
            if (fun.GetVersion().StartsWith("1111") || fun.GetVersion().StartsWith("9999"))
                if (tabControl1.SelectedTab == tabControl1.TabPages[0])
                    tabControl1.SelectTab(1);
        }

        private void btnGetSnrFromTerminal_Click(object sender, EventArgs e)
        {
            // Serial-number reading works only on the network tab; the button itself starts
            // hidden.
            if (tabControl1.SelectedIndex > 0)
            {
                MessageBox.Show("只支持网络版的设备读取序列号！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtTerminalNum.Text.Trim().Length != 5 || !gFunction.Match.IsUnsign(txtTerminalNum.Text.Trim()))
            {
                MessageBox.Show("请输入正确的控制器编号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTerminalNum.Focus();
                txtTerminalNum.SelectAll();
                return;
            }
            string IP = txtIP.Text;
            if (!IsValidIP(IP))
            {
                MessageBox.Show("请输入正确的IP地址！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIP.Focus();
                return;
            }
            if (txtPortNum.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入正确的端口号！", "门禁管理软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPortNum.Focus();
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            gbContent.Enabled = false;
            tsInfo.Text = "通讯正在进行中……";
            byte[] DataBuff = null;
            int xTerminalNum = Convert.ToInt32(txtTerminalNum.Text.Trim());
            int PortNum = Convert.ToInt32(txtPortNum.Text.Trim());
            MyTrans2013.ToSocket tSocket = new MyTrans2013.ToSocket();
            // Uses the port and IP from the text boxes, not the database, and connects without
            // login credentials.
            if (tSocket.csjConnectSocket(IP, PortNum, xTerminalNum))
            {
                gFunction.Trade fTrade = new gFunction.Trade();
                // Request built with transaction code 129; the reply is decoded below and only its
                // payload bytes are used.
                DataBuff = tSocket.csjSendTrans(xTerminalNum, fTrade.Encoder(xTerminalNum, 129, 0, null, txtInnerVersion.ToString()), 3);
                tSocket.csjDisConnectSocket();
            }
            if (DataBuff == null)
                MessageBox.Show("通讯失败！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                gFunction.Trade fTrade = new gFunction.Trade();
                byte[] ret = null;
                string obje = fTrade.Decoder(DataBuff, xTerminalNum, ref ret);
                // The payload must be exactly 16 bytes; bytes 8–15 hold the serial number.
                if (ret.Length == 16)
                {
                    bool IsErr = false;
                    // Each of bytes 8–15 must be an ASCII digit (48–57) or uppercase letter
                    // (65–90); one other byte leaves the serial number unchanged without a
                    // message.
                    for (int i = 8; i < ret.Length; i++)
                    {
                        if ((ret[i] < 48 || ret[i] > 57) &&
                            (ret[i] < 65 || ret[i] > 90))
                        {
                            IsErr = true;
                            break;
                        }
                    }
                    if (!IsErr)
                    {
                        txtTerminalSN.Text = "";
                        // Builds the 8-character serial number from bytes 8–15, one character per
                        // byte.
                        for (int i = 8; i < ret.Length; i++)
                            txtTerminalSN.Text += Convert.ToChar(ret[i]).ToString();
                    }
                }
                else
                    MessageBox.Show("返回数据非16个字节！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            tsInfo.Text = "";
            lblCount.Text = "";
            gbContent.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void txtInnerVersion_TextChanged(object sender, EventArgs e)
        {
            // Short versions are padded with '0' so character 1 always exists: "0" becomes
            // "00000000" and hides the panel, while "85" has second character '5' and shows it.
            string InnerVersion = txtInnerVersion.Text.Trim().PadRight(8, '0');
            plUser.Visible = InnerVersion.Substring(1, 1).CompareTo("5") >= 0;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items such as timer1; they are disposed only when
            // called with disposing true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtListenPortNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPortNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExpand = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnTestTerminal = new System.Windows.Forms.Button();
            this.txtTerminalNum = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnSelect = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTerminalName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbContent = new System.Windows.Forms.GroupBox();
            this.txtTerminalSN = new System.Windows.Forms.TextBox();
            this.btnGetSnrFromTerminal = new System.Windows.Forms.Button();
            this.cmbDoorNum = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.plUser = new System.Windows.Forms.Panel();
            this.txtUserPwd = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtIP = new IPAddressControlLib.IPAddressControl();
            this.txtHardVersion = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtInnerVersion = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtComListenPortNum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbComID = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbContent.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.plUser.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtListenPortNum
            // 
            this.txtListenPortNum.Location = new System.Drawing.Point(102, 75);
            this.txtListenPortNum.MaxLength = 5;
            this.txtListenPortNum.Name = "txtListenPortNum";
            this.txtListenPortNum.Size = new System.Drawing.Size(160, 21);
            this.txtListenPortNum.TabIndex = 6;
            this.txtListenPortNum.Text = "15000";
            this.txtListenPortNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "服务器端口号：";
            // 
            // txtPortNum
            // 
            this.txtPortNum.Location = new System.Drawing.Point(102, 48);
            this.txtPortNum.MaxLength = 5;
            this.txtPortNum.Name = "txtPortNum";
            this.txtPortNum.Size = new System.Drawing.Size(160, 21);
            this.txtPortNum.TabIndex = 5;
            this.txtPortNum.Text = "15000";
            this.txtPortNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "控制器端口号：";
            // 
            // btnExpand
            // 
            this.btnExpand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExpand.FlatAppearance.BorderSize = 0;
            this.btnExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpand.Location = new System.Drawing.Point(295, 0);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(71, 25);
            this.btnExpand.TabIndex = 8;
            this.btnExpand.Text = "扩展功能";
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(224, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 25);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存设置";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTestTerminal
            // 
            this.btnTestTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestTerminal.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTestTerminal.FlatAppearance.BorderSize = 0;
            this.btnTestTerminal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestTerminal.Location = new System.Drawing.Point(0, 0);
            this.btnTestTerminal.Name = "btnTestTerminal";
            this.btnTestTerminal.Size = new System.Drawing.Size(71, 25);
            this.btnTestTerminal.TabIndex = 9;
            this.btnTestTerminal.Text = "通讯测试";
            this.btnTestTerminal.UseVisualStyleBackColor = true;
            this.btnTestTerminal.Click += new System.EventHandler(this.btnTestTerminal_Click);
            // 
            // txtTerminalNum
            // 
            this.txtTerminalNum.Location = new System.Drawing.Point(106, 22);
            this.txtTerminalNum.MaxLength = 10;
            this.txtTerminalNum.Name = "txtTerminalNum";
            this.txtTerminalNum.Size = new System.Drawing.Size(200, 21);
            this.txtTerminalNum.TabIndex = 1;
            this.txtTerminalNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTerminalNum_KeyPress);
            this.txtTerminalNum.Leave += new System.EventHandler(this.txtTerminalNum_Leave);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.Location = new System.Drawing.Point(223, 18);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(40, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "选取";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "控制器IP地址：";
            // 
            // txtTerminalName
            // 
            this.txtTerminalName.Location = new System.Drawing.Point(106, 101);
            this.txtTerminalName.MaxLength = 50;
            this.txtTerminalName.Name = "txtTerminalName";
            this.txtTerminalName.Size = new System.Drawing.Size(200, 21);
            this.txtTerminalName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "控制器编号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(23, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "安装网点名称：";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // gbContent
            // 
            this.gbContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbContent.Controls.Add(this.txtTerminalSN);
            this.gbContent.Controls.Add(this.btnGetSnrFromTerminal);
            this.gbContent.Controls.Add(this.cmbDoorNum);
            this.gbContent.Controls.Add(this.label13);
            this.gbContent.Controls.Add(this.label12);
            this.gbContent.Controls.Add(this.cmbModel);
            this.gbContent.Controls.Add(this.label9);
            this.gbContent.Controls.Add(this.tabControl1);
            this.gbContent.Controls.Add(this.txtTerminalNum);
            this.gbContent.Controls.Add(this.txtTerminalName);
            this.gbContent.Controls.Add(this.label1);
            this.gbContent.Controls.Add(this.label2);
            this.gbContent.Location = new System.Drawing.Point(18, 6);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(330, 421);
            this.gbContent.TabIndex = 22;
            this.gbContent.TabStop = false;
            // 
            // txtTerminalSN
            // 
            this.txtTerminalSN.Enabled = false;
            this.txtTerminalSN.Location = new System.Drawing.Point(106, 49);
            this.txtTerminalSN.MaxLength = 50;
            this.txtTerminalSN.Name = "txtTerminalSN";
            this.txtTerminalSN.PasswordChar = '*';
            this.txtTerminalSN.Size = new System.Drawing.Size(200, 21);
            this.txtTerminalSN.TabIndex = 19;
            // 
            // btnGetSnrFromTerminal
            // 
            this.btnGetSnrFromTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetSnrFromTerminal.Location = new System.Drawing.Point(265, 49);
            this.btnGetSnrFromTerminal.Name = "btnGetSnrFromTerminal";
            this.btnGetSnrFromTerminal.Size = new System.Drawing.Size(41, 21);
            this.btnGetSnrFromTerminal.TabIndex = 22;
            this.btnGetSnrFromTerminal.Text = "读取";
            this.btnGetSnrFromTerminal.UseVisualStyleBackColor = true;
            this.btnGetSnrFromTerminal.Visible = false;
            this.btnGetSnrFromTerminal.Click += new System.EventHandler(this.btnGetSnrFromTerminal_Click);
            // 
            // cmbDoorNum
            // 
            this.cmbDoorNum.FormattingEnabled = true;
            this.cmbDoorNum.Items.AddRange(new object[] {
            "单门控制器",
            "双门控制器",
            "四门控制器",
            "梯控控制器"});
            this.cmbDoorNum.Location = new System.Drawing.Point(106, 75);
            this.cmbDoorNum.Name = "cmbDoorNum";
            this.cmbDoorNum.Size = new System.Drawing.Size(200, 20);
            this.cmbDoorNum.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(23, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "控制器类型：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(23, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 18;
            this.label12.Text = "产品序列号：";
            // 
            // cmbModel
            // 
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.Location = new System.Drawing.Point(106, 128);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(200, 20);
            this.cmbModel.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "板卡型号：";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(25, 154);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(281, 251);
            this.tabControl1.TabIndex = 15;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.plUser);
            this.tabPage1.Controls.Add(this.txtIP);
            this.tabPage1.Controls.Add(this.txtHardVersion);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtInnerVersion);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.txtListenPortNum);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.btnSelect);
            this.tabPage1.Controls.Add(this.txtPortNum);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(273, 225);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "网络设备";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // plUser
            // 
            this.plUser.Controls.Add(this.txtUserPwd);
            this.plUser.Controls.Add(this.label15);
            this.plUser.Controls.Add(this.txtUserName);
            this.plUser.Controls.Add(this.label14);
            this.plUser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plUser.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plUser.Location = new System.Drawing.Point(3, 156);
            this.plUser.Name = "plUser";
            this.plUser.Size = new System.Drawing.Size(267, 66);
            this.plUser.TabIndex = 20;
            this.plUser.Visible = false;
            // 
            // txtUserPwd
            // 
            this.txtUserPwd.Location = new System.Drawing.Point(99, 30);
            this.txtUserPwd.MaxLength = 16;
            this.txtUserPwd.Name = "txtUserPwd";
            this.txtUserPwd.PasswordChar = '*';
            this.txtUserPwd.Size = new System.Drawing.Size(160, 23);
            this.txtUserPwd.TabIndex = 6;
            this.txtUserPwd.Text = "admin";
            this.txtUserPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(13, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 5;
            this.label15.Text = "登录密码：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(99, 3);
            this.txtUserName.MaxLength = 16;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(160, 23);
            this.txtUserName.TabIndex = 4;
            this.txtUserName.Text = "admin";
            this.txtUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(13, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 17);
            this.label14.TabIndex = 3;
            this.label14.Text = "登录用户名：";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtIP.Location = new System.Drawing.Point(102, 19);
            this.txtIP.MinimumSize = new System.Drawing.Size(116, 21);
            this.txtIP.Name = "txtIP";
            this.txtIP.ReadOnly = false;
            this.txtIP.Size = new System.Drawing.Size(116, 21);
            this.txtIP.TabIndex = 19;
            // 
            // txtHardVersion
            // 
            this.txtHardVersion.Enabled = false;
            this.txtHardVersion.Location = new System.Drawing.Point(102, 129);
            this.txtHardVersion.MaxLength = 5;
            this.txtHardVersion.Name = "txtHardVersion";
            this.txtHardVersion.Size = new System.Drawing.Size(160, 21);
            this.txtHardVersion.TabIndex = 16;
            this.txtHardVersion.Text = "0";
            this.txtHardVersion.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 133);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "硬件版本号：";
            this.label10.Visible = false;
            // 
            // txtInnerVersion
            // 
            this.txtInnerVersion.Location = new System.Drawing.Point(102, 102);
            this.txtInnerVersion.MaxLength = 5;
            this.txtInnerVersion.Name = "txtInnerVersion";
            this.txtInnerVersion.Size = new System.Drawing.Size(160, 21);
            this.txtInnerVersion.TabIndex = 15;
            this.txtInnerVersion.Text = "0";
            this.txtInnerVersion.TextChanged += new System.EventHandler(this.txtInnerVersion_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 106);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 17;
            this.label11.Text = "固件版本号：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbBaud);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.txtComListenPortNum);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cmbComID);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(273, 225);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "串口设备";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.Enabled = false;
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Items.AddRange(new object[] {
            "9600,n,8,1",
            "28800,n,8,1"});
            this.cmbBaud.Location = new System.Drawing.Point(102, 48);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(160, 20);
            this.cmbBaud.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "通讯波特率：";
            // 
            // txtComListenPortNum
            // 
            this.txtComListenPortNum.Enabled = false;
            this.txtComListenPortNum.Location = new System.Drawing.Point(102, 75);
            this.txtComListenPortNum.MaxLength = 5;
            this.txtComListenPortNum.Name = "txtComListenPortNum";
            this.txtComListenPortNum.Size = new System.Drawing.Size(160, 21);
            this.txtComListenPortNum.TabIndex = 15;
            this.txtComListenPortNum.Text = "15000";
            this.txtComListenPortNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "服务器端口号：";
            // 
            // cmbComID
            // 
            this.cmbComID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComID.FormattingEnabled = true;
            this.cmbComID.Location = new System.Drawing.Point(102, 21);
            this.cmbComID.Name = "cmbComID";
            this.cmbComID.Size = new System.Drawing.Size(160, 20);
            this.cmbComID.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "通讯串口号：";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.AutoSize = true;
            this.lblCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.ForeColor = System.Drawing.Color.Red;
            this.lblCount.Location = new System.Drawing.Point(249, 462);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 12);
            this.lblCount.TabIndex = 21;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 459);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(366, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnTestTerminal);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnExpand);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 434);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(366, 25);
            this.panel1.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 433);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(366, 1);
            this.panel2.TabIndex = 24;
            // 
            // frmTerminal7878
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 481);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbContent);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTerminal7878";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "控制器信息 - 基本信息";
            this.Load += new System.EventHandler(this.frmTerminal7878_Load);
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.plUser.ResumeLayout(false);
            this.plUser.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
