/*
 * Finds network devices by UDP broadcast to port 65535, lists them in the grid, and lets the user
 * pick one, change its IP address or open a configuration dialog. After the form opens, the first
 * timer tick fills the local-IP box and calls btnSearchNode_Click. That handler clears the grid
 * and runs four discovery passes: SearchNode with probe 'X' (each reply is queried further through
 * ToTable and SocketTrans), SearchNetNode2013 with 'W' and then 'Y', and SearchNetNode with 'Z'.
 * Every pass skips a device whose IP plus MAC is already listed, so the first pass to find a
 * device owns its row. A chosen row is packed into the comma-separated CurrDevice string, and
 * xSocketTrans keeps _CommID from one exchange to the next.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using ADODAL;
using RWini;

namespace IxroTia.Terminal
{
    public partial class frmNetDeviceList7878 : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent wires every grid and button handler and starts timer1, whose first
        /// tick runs the initial search.
        /// </summary>
        public frmNetDeviceList7878()
        {
            InitializeComponent();
        }

        #region 字段

        /// <summary>
        /// Blocking wait on the calling thread. Every call here runs on the form's thread, so the
        /// window does not repaint during the pause.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern void Sleep(int dwMilliseconds); //定义外部函数

        /// <summary>
        /// Stays empty until btnOk_Click, or a double-click while Tag is set, packs the current row
        /// as TerminalNum,IP,Port,DesPort,TerminalSnr,DeviceType,DoorNumber.
        /// </summary>
        private string _CurrDevice = "";                    //当前选中设备
        /// <summary>
        /// Used for the sTerminal lookup in ToTable and for the tComID update after an IP change.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADOFactory();
        /// <summary>
        /// Passed by ref into GetSendDataBuff and replaced by the CommID of each decoded reply in
        /// xSocketTrans, so its value carries over between exchanges for the life of the form.
        /// </summary>
        byte[] _CommID = new byte[8];

        #endregion

        #region 属性

        /// <summary>
        /// Read by the opener after the dialog closes. It is an empty string if the form closed
        /// without a selection.
        /// </summary>
        public string CurrDevice
        {
            get { return _CurrDevice; }
        }

        #endregion

        /// <summary>
        /// 搜索IDWEEK网络设备
        /// </summary>
        /// <param name="xIP"></param>
        private void SearchNode(string xIP)
        {
            // Hidden until the user clicks a row again, because dgData_MouseDown is what makes it
            // visible.
            btnConfig.Visible = false;
            // A receive timeout throws, and this is how the loop normally ends. Rows added before
            // that stay in the grid.
            try
            {
                Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPAddress broadcast = IPAddress.Parse(xIP);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 255);
                // After the last device answers, one 250 ms wait ends the pass.
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                IPEndPoint ipep = new IPEndPoint(broadcast, 65535);
                EndPoint Remote = (ipep);

                // The discovery probe is the single byte 'X'.
                byte[] BufSend = new byte[] { Convert.ToByte('X') };
                client.SendTo(BufSend, 0, BufSend.Length, SocketFlags.None, Remote);
                // Reads at most 255 replies. The index i is also passed to ToTable and ends up in
                // that row's serial.
                for (short i = 0; i < 255; i++)
                {
                    // A fresh buffer for each reply stops trailing bytes of a longer earlier reply
                    // from leaking into the ASCII text decoded below.
                    byte[] buffer = new byte[255];
                    int length = client.ReceiveFrom(buffer, buffer.Length, SocketFlags.None, ref Remote);
                    if (length > 0)
                    {
                        // The sender's address is read from the text form of the serialized
                        // endpoint instead of from an IPAddress.
                        SocketAddress sa = Remote.Serialize();
                        // For IPv4 the text after '{' lists the bytes from offset 2: two port
                        // bytes, four address bytes, then eight zeros. For example,
                        // "...{255,255,192,168,1,10,0,0,0,0,0,0,0,0}" splits into 14 parts.
                        string[] saText = sa.ToString().Split('{');
                        saText = saText[1].Split(',');
                        int ii = saText.Length;
                        string xxIP = "";
                        if (ii >= 12) { xxIP = string.Format("{0}.{1}.{2}.{3}", saText[ii - 12], saText[ii - 11], saText[ii - 10], saText[ii - 9]); }
                        else { xxIP = string.Format("{0}.{1}.{2}.{3}", saText[0], saText[1], saText[2], saText[3]); }
                        // The reply is decoded as ASCII, and trailing NULs from the 255-byte
                        // buffer are trimmed.
                        string ASCT = System.Text.Encoding.ASCII.GetString(buffer).Trim('\0');
                        saText = ASCT.Split('/');
                        // The MAC is the text before the first '/' without its first character. An
                        // empty reply text makes Substring throw, which ends the pass through the
                        // catch.
                        string xMac = saText[0].Substring(1);
                        string xDevId = xxIP;
                        // ToTable sends its follow-up queries before the next broadcast reply is
                        // read. Later replies wait in the socket's receive queue meanwhile.
                        ToTable(xDevId, xMac, i);

                    }
                    else
                    {
                        // A zero-length datagram also ends the pass.
                        break;
                    }
                }
                client.Shutdown(SocketShutdown.Both);
                client.Close();


            }
            catch (Exception err)
            {
                // The exception text is only kept in a local. Nothing is shown to the user.
                string s = err.ToString();
            }

        }

        /// <summary>
        /// 将IDWEEK网络设备添加到列表中
        /// </summary>
        /// <param name="xIP"></param>
        /// <param name="xMac"></param>
        private void ToTable(string xIP, string xMac, int j)
        {
            // If a row already has the same IP and MAC, that row is kept and no queries are sent.
            foreach (DataGridViewRow row in dgData.Rows)
            {
                if (row.Cells["xIP"].Value.ToString().Equals(xIP) && row.Cells["xMac"].Value.ToString().Equals(xMac)) return;
            }
            int rowIndex = dgData.Rows.Add();
            DataGridViewRow thisrow = dgData.Rows[rowIndex];
            thisrow.Cells["xIP"].Value = xIP;
            thisrow.Cells["xMac"].Value = xMac;
            // This fixed type string marks rows from the text-command path. btnChangeIP_Click and
            // btnConfig_Click branch on it.
            thisrow.Cells["xDeviceType"].Value = "SCE3211";

            // These defaults stay in the row for any query below that gets no reply starting with
            // 'A'.
            thisrow.Cells["xGateWay"].Value = "0.0.0.0";
            thisrow.Cells["xSubNet"].Value = "0.0.0.0";
            thisrow.Cells["xPort"].Value = "0";
            thisrow.Cells["xDesIP"].Value = "0.0.0.0";
            thisrow.Cells["xDesPort"].Value = "0";
            thisrow.Cells["xDoorNumber"].Value = "0";
            // The serial is the 14-digit timestamp plus i in two hex digits, right-padded with '0'
            // to 18 characters. For i=5 the suffix is "050000000000000000", which makes 32
            // characters in all, the length xSocketTrans parses as 16 hex bytes.
            thisrow.Cells["xTerminalSnr"].Value = DateTime.Now.ToString("yyyyMMddHHmmss") + j.ToString("X2").PadRight(18, '0');

            byte[] BufSend = null;
            // One 255-byte buffer is reused for every query. SocketTrans clears it before each
            // exchange.
            byte[] BufRead = new byte[255];

            // The device must accept the login 'L' before the G queries are sent.
            BufSend = System.Text.Encoding.ASCII.GetBytes("L");
            int recvLen = SocketTrans(xIP, 65535, BufSend, 50, ref BufRead, ref xIP);
            // With no reply, the row keeps its defaults and the terminal-number lookup below is
            // skipped, so xTerminalNum stays unset.
            if (recvLen <= 0)
            {
                return;
            }
            string currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (!currNetDeviceText.StartsWith("A"))
            {
                // The message text is the reply itself with every 'F' and every 'D' in it replaced
                // by the two error phrases.
                MessageBox.Show(currNetDeviceText.Replace("F", "网络设备内部故障！").Replace("D", "登录密码不正确！"), "获取设备参数", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region 读取网关地址
            // recvLen is not checked here. On a failed exchange the cleared buffer decodes to "",
            // which fails StartsWith("A"), so the default value stays.
            BufSend = System.Text.Encoding.ASCII.GetBytes("GGI");
            recvLen = SocketTrans(xIP, 65535, BufSend, 50, ref BufRead, ref xIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');

            // The value is the reply after its leading 'A'.
            if (currNetDeviceText.StartsWith("A")) thisrow.Cells["xGateWay"].Value = currNetDeviceText.Substring(1);
            #endregion

            #region 读取子网掩码
            BufSend = System.Text.Encoding.ASCII.GetBytes("GNM");
            recvLen = SocketTrans(xIP, 65535, BufSend, 50, ref BufRead, ref xIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (currNetDeviceText.StartsWith("A")) thisrow.Cells["xSubNet"].Value = currNetDeviceText.Substring(1);
            #endregion

            #region 读取数据端口
            BufSend = System.Text.Encoding.ASCII.GetBytes("GPN");
            recvLen = SocketTrans(xIP, 65535, BufSend, 50, ref BufRead, ref xIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (currNetDeviceText.StartsWith("A")) thisrow.Cells["xPort"].Value = currNetDeviceText.Substring(1);
            #endregion

            #region 读取目的主机IP
            BufSend = System.Text.Encoding.ASCII.GetBytes("GDI");
            recvLen = SocketTrans(xIP, 65535, BufSend, 50, ref BufRead, ref xIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (currNetDeviceText.StartsWith("A")) thisrow.Cells["xDesIP"].Value = currNetDeviceText.Substring(1);
            #endregion

            #region 读取目的主机端口
            BufSend = System.Text.Encoding.ASCII.GetBytes("GDP");
            recvLen = SocketTrans(xIP, 65535, BufSend, 50, ref BufRead, ref xIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (currNetDeviceText.StartsWith("A")) thisrow.Cells["xDesPort"].Value = currNetDeviceText.Substring(1);
            #endregion

            #region 退出参数配置模式
            // The reply to the exit command is not checked.
            BufSend = System.Text.Encoding.ASCII.GetBytes("E");
            recvLen = SocketTrans(xIP, 65535, BufSend, 50, ref BufRead, ref xIP);
            #endregion

            #region 从数据库中读取终端号
            thisrow.Cells["xTerminalNum"].Value = "";
            string TerminalNumText = "";
            // Finds the sTerminal rows whose tComID equals this device's IP, with single quotes
            // doubled inside the literal.
            DataTable tbl = dal.GetDataSet("Select * from sTerminal Where tComID = '" + xIP.Replace("'", "''") + "'").Tables[0];
            // Joins every TerminalNum with a full-width comma. For example, rows 3 and 7 give
            // "3，7，", and the Substring below trims this to "3，7". With no match the cell stays
            // "".
            for (int i = 0; i < tbl.Rows.Count; i++) TerminalNumText = TerminalNumText + tbl.Rows[i]["TerminalNum"] + "，";
            if (TerminalNumText.Length > 0) thisrow.Cells["xTerminalNum"].Value = TerminalNumText.Substring(0, TerminalNumText.Length - 1);
            tbl.Dispose();
            #endregion
            // Each added row would otherwise leave a selection behind.
            dgData.ClearSelection();
        }

        /// <summary>
        /// Empty handler. The first search is started by timer1_Tick.
        /// </summary>
        private void frmNetDeviceList7878_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends, in order: login, 'I', SPN1001, SBR3, STP1 and exit. Each step must reply with 'A'
        /// before the next is sent. It then rescans with SearchNode.
        /// </summary>
        private void btnInitDevice_Click(object sender, EventArgs e)
        {
            // Uses SelectedRows, while the other handlers use CurrentRow.
            if (dgData.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择待初始化的网络设备", "Ds Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定初始化网络设备吗？", "初始化网络设备", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            string currIP = dgData.SelectedRows[0].Cells["xIP"].Value.ToString();                     //当前网络设备IP
            // One byte is enough for 'L' and 'I'. The later commands replace the array with their
            // own ASCII bytes.
            byte[] BufSend = new byte[1];                                   //发送指令的通讯数据包缓冲
            byte[] BufRead = new byte[255];                                 //读取数据的通讯数据包缓冲
                                                                            //登录网络设备
            BufSend[0] = Convert.ToByte('L');
            int recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref currIP);
            // With no reply to the login, it returns without any message.
            if (recvLen <= 0)
            {
                return;
            }
            string currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (!currNetDeviceText.StartsWith("A"))                      //密码校验错误
            {
                MessageBox.Show(currNetDeviceText.Replace("F", "网络设备内部故障！").Replace("D", "登录密码不正确！"), "初始化网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //初始化网络设备
            BufSend[0] = Convert.ToByte('I');
            recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref currIP);
            if (recvLen <= 0)
            {
                MessageBox.Show("初始化网络设备失败！", "初始化网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (!currNetDeviceText.StartsWith("A"))                      //初始化失败
            {
                MessageBox.Show(currNetDeviceText.Replace("F", "网络设备内部故障！").Replace("D", "登录密码不正确！"), "初始化网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //设置数据端口为1001
            BufSend = System.Text.Encoding.ASCII.GetBytes("SPN1001");
            recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref currIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            // These commands check both an empty reply and a non-'A' reply before continuing.
            if (recvLen <= 0 || !currNetDeviceText.StartsWith("A"))                      //数据端口设置失败
            {
                MessageBox.Show("设置数据端口失败！", "设置网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //设置波特率
            BufSend = System.Text.Encoding.ASCII.GetBytes("SBR3");
            recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref currIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (recvLen <= 0 || !currNetDeviceText.StartsWith("A"))                      //波特率设置失败
            {
                MessageBox.Show("设设置波特率失败！", "设置网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //切换成为UDP传输
            BufSend = System.Text.Encoding.ASCII.GetBytes("STP1");
            recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref currIP);
            currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
            if (recvLen <= 0 || !currNetDeviceText.StartsWith("A"))                      //设置通讯方式失败
            {
                MessageBox.Show("设置通讯方式失败！", "设置网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region 退出参数配置模式
            BufSend = System.Text.Encoding.ASCII.GetBytes("E");
            recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref currIP);
            // Blocks the form for 5 seconds after the exit command. The success message and the
            // rescan come only afterwards.
            Sleep(5000);
            #endregion
            MessageBox.Show("初始化网络设备成功！", "初始化网络设备", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The grid is not cleared here, so a row already listed for the same IP and MAC is
            // kept as it was and its device is not queried again.
            SearchNode("255.255.255.255");
        }

        /// <summary>
        /// 采用UDP协议转发数据
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="PortNum"></param>
        /// <param name="SendBuff"></param>
        /// <param name="SleepTime"></param>
        /// <param name="RecBuff"></param>
        /// <returns></returns>
        private int SocketTrans(string strIP, int PortNum, byte[] SendBuff, int SleepTime, ref byte[] RecBuff, ref string DeviceIP)
        {
            // Sends one datagram to strIP:PortNum, waits SleepTime ms, then reads a single reply.
            // Any failure, including the 250 ms timeout, returns 0. RecBuff is cleared first, so no
            // earlier reply is read again.
            Cursor.Current = Cursors.WaitCursor;
            // The reply buffer is cleared before the exchange.
            Array.Clear(RecBuff, 0, RecBuff.Length);
            int recvLen = 0;
            try
            {
                Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // The target may be a unicast address. Broadcast is enabled either way.
                IPAddress broadcast = IPAddress.Parse(strIP);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 255);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                IPEndPoint ipep = new IPEndPoint(broadcast, PortNum);
                EndPoint Remote = (ipep);
                client.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, Remote);
                // Waits before reading. Every call in this form passes 50 ms.
                Sleep(SleepTime);
                // Reads only one datagram, and Remote is updated to its sender.
                recvLen = client.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref Remote);
                client.Shutdown(SocketShutdown.Both);
                client.Close();
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
            return recvLen;
        }

        /// <summary>
        /// Changes the current row's device IP. Rows of type "SCE3211" use text commands on port
        /// 65535. Other rows use binary frames sent through xSocketTrans to the row's own port.
        /// Afterwards sTerminal is updated and the grid rescanned.
        /// </summary>
        private void btnChangeIP_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择待修改IP的网络设备", "Ds Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The input dialog opens pre-filled with the row's current IP.
            frmInputIP frm = new frmInputIP();
            frm.IPAddress = dgData.CurrentRow.Cells["xIP"].Value.ToString();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                byte[] BufSend = null;
                byte[] BufRead = new Byte[2048];
                string newIP = frm.IPAddress;
                string currIP = dgData.CurrentRow.Cells["xIP"].Value.ToString();
                // Rows from ToTable hold the default "0" here. That value is not used by the
                // "SCE3211" branch.
                int currPort = Convert.ToInt32(dgData.CurrentRow.Cells["xPort"].Value.ToString());//网络设备端口
                string DeviceType = dgData.CurrentRow.Cells["xDeviceType"].Value.ToString();
                if (DeviceType.Equals("SCE3211"))
                {
                    //先登录
                    BufSend = System.Text.Encoding.ASCII.GetBytes("L");
                    int recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref currIP);
                    if (recvLen <= 0)
                    {
                        MessageBox.Show("登录网络设备失败！", "初始化网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    string currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
                    if (!currNetDeviceText.StartsWith("A"))                      //密码校验错误
                    {
                        MessageBox.Show(currNetDeviceText.Replace("F", "网络设备内部故障！").Replace("D", "登录密码不正确！"), "初始化网络设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string xMac = dgData.CurrentRow.Cells["xMac"].Value.ToString();
                    BufSend = System.Text.Encoding.ASCII.GetBytes("A" + xMac + "//" + newIP);
                    recvLen = SocketTrans(currIP, 65535, BufSend, 50, ref BufRead, ref newIP);
                    if (recvLen <= 0)
                    {
                        MessageBox.Show("修改IP地址失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
                    if (!currNetDeviceText.StartsWith("A"))                      //修改IP失败
                    {
                        MessageBox.Show("修改IP地址失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    BufSend = System.Text.Encoding.ASCII.GetBytes("E");
                    // The exit command goes to the new address, followed by a 3-second blocking
                    // pause.
                    recvLen = SocketTrans(newIP, 65535, BufSend, 50, ref BufRead, ref newIP);
                    Sleep(3000);
                }
                else
                {
                    int recvLen = 0;
                    string currNetDeviceText = "";

                    // The login frame is the seven ASCII bytes of "LSEASON" followed by one byte
                    // for each dotted part of the current IP.
                    string[] newDesIP = currIP.Split('.');
                    string oldText = "LSEASON";
                    BufSend = new byte[oldText.Length + newDesIP.Length];
                    for (int i = 0; i < oldText.Length; i++) BufSend[i] = Convert.ToByte(Convert.ToChar(oldText.Substring(i, 1)));
                    for (int i = 0; i < newDesIP.Length; i++) BufSend[oldText.Length + i] = Convert.ToByte(newDesIP[i]);
                    recvLen = xSocketTrans(currIP, currPort, BufSend, 50, ref BufRead, ref currIP);
                    if (recvLen <= 0)
                    {
                        MessageBox.Show("登录网络设备失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // There is no Trim here. StartsWith("A") still works on the untrimmed text.
                    currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead);
                    if (!currNetDeviceText.StartsWith("A"))                      //密码校验错误
                    {
                        MessageBox.Show("登录网络设备失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // A table of one command: the new IP is paired with order byte 5.
                    string[] IPText = new string[] { newIP };
                    byte[] OrderText = new byte[] { 5 };
                    for (int i = 0; i < OrderText.Length; i++)
                    {
                        BufSend = new byte[2 + IPText[i].Split('.').Length];
                        BufSend.Initialize();
                        BufSend[0] = Convert.ToByte('P');
                        BufSend[1] = OrderText[i];
                        for (int j = 0; j < IPText[i].Split('.').Length; j++) BufSend[j + 2] = Convert.ToByte(IPText[i].Split('.')[j]);
                        recvLen = xSocketTrans(currIP, currPort, BufSend, 50, ref BufRead, ref currIP);
                        if (recvLen <= 0)
                        {
                            // The error text begins with the numeric order byte.
                            MessageBox.Show(OrderText[i] + "，修改配置失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        currNetDeviceText = System.Text.Encoding.ASCII.GetString(BufRead).Trim('\0');
                        if (!currNetDeviceText.StartsWith("A"))                      //修改配置失败
                        {
                            MessageBox.Show(OrderText[i] + "，修改配置失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // The reply to this final command is ignored.
                    BufSend = System.Text.Encoding.ASCII.GetBytes("RSEASON");
                    recvLen = xSocketTrans(currIP, currPort, BufSend, 50, ref BufRead, ref currIP);
                }
                // CurrentRow still holds the old IP here, because the grid has not yet been
                // refreshed. That is what lets the WHERE clause match.
                dal.UpdateRecordset("Update sTerminal Set tComID = '" + newIP.Replace("'", "''") + "' Where tComID = '" + dgData.CurrentRow.Cells["xIP"].Value.ToString().Replace("'", "''") + "'");
                MessageBox.Show("修改IP地址成功！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A full rescan clears the grid and lists the device again.
                btnSearchNode_Click(sender, e);
            }
        }

        /// <summary>
        /// Sends one frame to the current row's device and returns the reply length. When the row's
        /// version needs encoding, the frame is encoded first and the reply decoded. On any
        /// exception it retries once to broadcast.
        /// </summary>
        private int xSocketTrans(string strIP, int PortNum, byte[] SendBuff, int SleepTime, ref byte[] RecBuff, ref string DeviceIP)
        {
            // SendBuff is replaced below when encoding applies, so the retry needs the unencoded
            // payload.
            byte[] PlainBuff = SendBuff;                                    //重发时重新加密未加密的数据
            Cursor.Current = Cursors.WaitCursor;
            int recvLen = 0;
            try
            {
                Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPAddress broadcast = IPAddress.Parse(strIP);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 255);
                // The receive timeout is 1000 ms, against 250 ms in the other exchanges.
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                IPEndPoint ipep = new IPEndPoint(broadcast, PortNum);
                EndPoint Remote = (ipep);
                // Requires a current row. The version is the part of xDeviceType before '|',
                // left-padded to four digits. For example, "0|0" gives "0000", and "1234|0001"
                // gives "1234".
                string version = dgData.CurrentRow.Cells["xDeviceType"].Value.ToString().Split('|')[0].PadLeft(4, '0');
                if (new gFunction.NormalFunction().GetIsEncode(version) == 1)
                {
                    // The serial is left-padded to 32 characters and read as 16 hex byte pairs.
                    // The timestamp-based serials use only digits, so they parse.
                    string TerminalSnr = dgData.CurrentRow.Cells["xTerminalSnr"].Value.ToString().PadLeft(32, '0'); //注意补位：否则会报错"xTerminalSnr"
                    byte[] TerminalSnrBuff = new byte[16];
                    for (int i = 0; i < TerminalSnr.Length; i += 2) TerminalSnrBuff[i / 2] = Convert.ToByte(TerminalSnr.Substring(i, 2), 16);
                    // The version string is read as hexadecimal for the encoder. _CommID is passed
                    // by ref and may be updated.
                    SendBuff = new xcEasy.xcKey().GetSendDataBuff(SendBuff, TerminalSnrBuff, ref _CommID, Convert.ToInt32(version, 16));
                }

                client.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, Remote);
                Sleep(SleepTime);
                // RecBuff is replaced, not cleared, so the caller's reference now points at a new
                // 2048-byte array.
                RecBuff = new Byte[2048];
                recvLen = client.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref Remote);
                // Only replies longer than 30 bytes are decoded. Shorter replies are returned as
                // received.
                if (recvLen > 30)
                {
                    if (new gFunction.NormalFunction().GetIsEncode(version) == 1)
                    {
                        xcEasy.xcKey.TransRecvData xtmpData = new xcEasy.xcKey().GetRecvDataBuff(RecBuff, recvLen, Convert.ToInt32(version, 16));
                        // The decoded payload replaces the raw bytes, recvLen becomes its length,
                        // and the new CommID is kept for the next encoded send.
                        RecBuff = xtmpData.RealDataBuff;
                        _CommID = xtmpData.CommID;
                        recvLen = RecBuff.Length;
                    }

                }
                client.Shutdown(SocketShutdown.Both);
                client.Close();

            }
            catch (Exception err)
            {
                string s = err.ToString();
                // On the first failure, including a timeout, it resends the plain payload to
                // 255.255.255.255. The ref DeviceIP is changed too, so a second failure does not
                // recurse again but returns the count reached, normally 0.
                if (DeviceIP != "255.255.255.255")
                {
                    DeviceIP = "255.255.255.255";
                    return xSocketTrans(DeviceIP, PortNum, PlainBuff, SleepTime, ref RecBuff, ref DeviceIP);
                }
            }
            Cursor.Current = Cursors.Default;
            return recvLen;
        }

        /// <summary>
        /// Same packing as the double-click picker, but triggered by the button.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择设备", "Ds Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Field order: terminal number, IP, port, destination port, serial, device type, door
            // count.
            _CurrDevice = dgData.CurrentRow.Cells["xTerminalNum"].Value.ToString() + "," + dgData.CurrentRow.Cells["xIP"].Value.ToString();
            _CurrDevice = _CurrDevice + "," + dgData.CurrentRow.Cells["xPort"].Value.ToString() + "," + dgData.CurrentRow.Cells["xDesPort"].Value.ToString();
            _CurrDevice = _CurrDevice + "," + dgData.CurrentRow.Cells["xTerminalSnr"].Value + "," + dgData.CurrentRow.Cells["xDeviceType"].Value + "," + dgData.CurrentRow.Cells["xDoorNumber"].Value;
            // Close() ends the form. CurrDevice stays readable afterwards because it is a
            // plain field.
            base.Close();
        }

        /// <summary>
        /// Order of passes: text-protocol 'X', then 'W', then 'Y', then 'Z'. Because duplicates are
        /// skipped, an earlier pass decides the row for a device that answers more than one probe.
        /// </summary>
        private void btnSearchNode_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Clearing first means every pass starts from an empty grid.
            dgData.Rows.Clear();
            SearchNode("255.255.255.255");
            SearchNetNode2013("255.255.255.255", 'W');//新通讯协议
            SearchNetNode2013("255.255.255.255", 'Y');//新通讯协议
            SearchNetNode("255.255.255.255");
            // Making the last row current gives the change-IP and config handlers a non-null
            // CurrentRow without a click.
            if (dgData.Rows.Count > 0) dgData.CurrentCell = this.dgData.Rows[dgData.Rows.Count - 1].Cells[0];
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rows whose type starts with "SCE3211" open frmNetDeviceConfig7878, and all others open
        /// frmNetDeviceConfig. OK from either dialog triggers a full rescan.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            if (dgData.CurrentRow.Cells["xDeviceType"].Value.ToString().StartsWith("SCE3211"))
            {
                frmNetDeviceConfig7878 frm = new frmNetDeviceConfig7878();
                frm.CurrRow = dgData.CurrentRow;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    btnSearchNode_Click(sender, e);
                }
            }
            else
            {
                frmNetDeviceConfig frm = new frmNetDeviceConfig();
                frm.CurrRow = dgData.CurrentRow;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    btnSearchNode_Click(sender, e);
                }
            }

        }

        /// <summary>
        /// Disabling first makes this a one-shot start-up step.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //获取本地IP列表
            timer1.Enabled = false;
            // Only IPv4 addresses of this host are offered.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            for (int i = 0; i < host.AddressList.Length; i++)
            {
                if (host.AddressList[i].AddressFamily == AddressFamily.InterNetwork) cmbLocalIP.Items.Add(host.AddressList[i].ToString());
            }
            if (cmbLocalIP.Items.Count > 0) cmbLocalIP.SelectedIndex = 0;

            // A non-empty LocalIP under [Default] in Setup.ini is inserted at the top if missing,
            // and then shown as the current text.
            ClassIniFile FileIni = new ClassIniFile(Application.StartupPath + "\\Setup.ini");
            string localip = FileIni.GetString("Default", "LocalIP", "").Trim();
            if (localip.Length > 0)
            {
                if (!cmbLocalIP.Items.Contains(localip)) cmbLocalIP.Items.Insert(0, localip);
                cmbLocalIP.Text = localip;
            }
            // Runs the initial full search once the list is filled.
            btnSearchNode_Click(sender, e);
        }

        /// <summary>
        /// A non-null Tag puts the form in picker mode: the row is packed into CurrDevice and the
        /// form closes. Otherwise the config dialog opens.
        /// </summary>
        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            if (this.Tag != null)
            {
                _CurrDevice = dgData.CurrentRow.Cells["xTerminalNum"].Value.ToString() + "," + dgData.CurrentRow.Cells["xIP"].Value.ToString();
                _CurrDevice = _CurrDevice + "," + dgData.CurrentRow.Cells["xPort"].Value.ToString() + "," + dgData.CurrentRow.Cells["xDesPort"].Value.ToString();
                _CurrDevice = _CurrDevice + "," + dgData.CurrentRow.Cells["xTerminalSnr"].Value + "," + dgData.CurrentRow.Cells["xDeviceType"].Value + "," + dgData.CurrentRow.Cells["xDoorNumber"].Value;
                base.Close();
            }
            else btnConfig_Click(sender, e);
        }

        /// <summary>
        /// Shows the config button once a row is current. SearchNode hides it again.
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            btnConfig.Visible = true;
        }

        /// <summary>
        /// 新通讯协议A
        /// </summary>
        /// <param name="xxIP"></param>
        private void SearchNetNode(string xxIP)
        {
            // Probe 'Z'. A reply counts only if it has at least 30 bytes and byte 1 equals 0x2A.
            // Any other reply, or a timeout, ends the pass.
            try
            {
                Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPAddress broadcast = IPAddress.Parse(xxIP);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 255);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                IPEndPoint ipep = new IPEndPoint(broadcast, 65535);
                EndPoint Remote = (ipep);

                byte[] BufSend = new byte[] { Convert.ToByte('Z') };
                client.SendTo(BufSend, 0, BufSend.Length, SocketFlags.None, Remote);
                for (short i = 0; i < 255; i++)
                {
                    byte[] buffer = new byte[255];
                    int length = client.ReceiveFrom(buffer, buffer.Length, SocketFlags.None, ref Remote);
                    // 42
                    if (length >= 30 && buffer[1].Equals((byte)Convert.ToInt32("2A", 16)))
                    {
                        // Bytes 2 to 7 form the MAC as dotted decimal. For example, bytes
                        // 0,1,2,3,4,5 give "0.1.2.3.4.5".
                        string xMac = buffer[2].ToString(); for (int j = 3; j < 8; j++) xMac = xMac + "." + buffer[j].ToString();
                        // Bytes 8 and 9 are big-endian. For example, 0x03 and 0xE9 give (3<<8)+233
                        // = 1001.
                        string PortNum = Convert.ToString((buffer[8] << 8) + buffer[9]);
                        // Bytes 10-13 are the device IP, 14-17 the gateway, 18-21 the subnet mask,
                        // and 22-25 the first destination IP.
                        string devIP = buffer[10].ToString(); for (int j = 11; j < 14; j++) devIP = devIP + "." + buffer[j].ToString();
                        string GateWay = buffer[14].ToString(); for (int j = 15; j < 18; j++) GateWay = GateWay + "." + buffer[j].ToString();
                        string xSubNet = buffer[18].ToString(); for (int j = 19; j < 22; j++) xSubNet = xSubNet + "." + buffer[j].ToString();
                        string xDesIP = buffer[22].ToString(); for (int j = 23; j < 26; j++) xDesIP = xDesIP + "." + buffer[j].ToString();
                        // Bytes 26 and 27 give the number placed in xTerminalNum. Bytes 28 and 29
                        // give the destination port.
                        string DesPortNum = Convert.ToString((buffer[26] << 8) + buffer[27]);
                        string xDesPortNum = Convert.ToString((buffer[28] << 8) + buffer[29]);
                        // Bytes 30 to 33 lie past the 30-byte minimum. A shorter reply leaves
                        // zeros there from the fresh buffer.
                        string xDesIP2 = buffer[30].ToString(); for (int j = 31; j < 34; j++) xDesIP2 = xDesIP2 + "." + buffer[j].ToString();
                        bool mFound = false;
                        foreach (DataGridViewRow row in this.dgData.Rows)
                        {
                            if (row.Cells["xIP"].Value.ToString().Equals(devIP) && row.Cells["xMac"].Value.ToString().Equals(xMac))
                            {
                                mFound = true;
                                break;
                            }
                        }
                        if (!mFound)
                        {
                            int rowIndex = this.dgData.Rows.Add();
                            DataGridViewRow thisrow = this.dgData.Rows[rowIndex];
                            thisrow.Cells["xIP"].Value = devIP;
                            thisrow.Cells["xMac"].Value = xMac;
                            thisrow.Cells["xPort"].Value = PortNum;
                            thisrow.Cells["xGateWay"].Value = GateWay;
                            thisrow.Cells["xSubNet"].Value = xSubNet;
                            thisrow.Cells["xDesIP"].Value = xDesIP;
                            thisrow.Cells["xDesPort"].Value = xDesPortNum;
                            thisrow.Cells["xTerminalNum"].Value = DesPortNum;
                            thisrow.Cells["xDesIP2"].Value = xDesIP2;
                            thisrow.Cells["xDeviceType"].Value = "TcpDevice";

                            // Overwrites "TcpDevice", so xSocketTrans reads version "0000" for
                            // these rows.
                            thisrow.Cells["xDeviceType"].Value = "0|0";
                            // Takes the first decimal digit of the bytes 26-27 number. For
                            // example, 4001 gives "4".
                            thisrow.Cells["xDoorNumber"].Value = DesPortNum.Substring(0, 1);
                            // The serial is built the same way as in ToTable from the loop index.
                            thisrow.Cells["xTerminalSnr"].Value = DateTime.Now.ToString("yyyyMMddHHmmss") + i.ToString("X2").PadRight(18, '0');

                            dgData.ClearSelection();
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                client.Shutdown(SocketShutdown.Both);
                client.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 新通讯协议B：采用新的协议
        /// </summary>
        /// <param name="xxIP"></param>
        private void SearchNetNode2013(string xxIP, char xTxcode)
        {
            // 'W' is sent through the encoder, and any other code as one raw byte. A reply
            // starting with bytes 2,3 or 2,4 is decoded first. The frame layout then matches
            // SearchNetNode, with device type, door count and serial added from bytes 34 to 54.
            try
            {
                Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPAddress broadcast = IPAddress.Parse(xxIP);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 255);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                IPEndPoint ipep = new IPEndPoint(broadcast, 65535);
                EndPoint Remote = (ipep);

                byte[] BufSend = new byte[] { Convert.ToByte(xTxcode) };
                if (xTxcode.Equals('W'))
                {
                    BufSend = new xcEasy.xcKey().GetSendDataBuff(new byte[] { Convert.ToByte('W') });
                }
                client.SendTo(BufSend, 0, BufSend.Length, SocketFlags.None, Remote);
                for (short i = 0; i < 255; i++)
                {
                    // Reset for each reply so that a TerminalSnr decoded from an earlier reply is
                    // not reused.
                    xcEasy.xcKey.TransRecvData xdata = default(xcEasy.xcKey.TransRecvData);

                    byte[] buffer = new byte[255];
                    int length = client.ReceiveFrom(buffer, buffer.Length, SocketFlags.None, ref Remote);
                    if (buffer.Length > 2)
                    {
                        if (buffer[0].Equals(Convert.ToByte(2)) && (buffer[1].Equals(Convert.ToByte(3)) || buffer[1].Equals(Convert.ToByte(4))))
                        {
                            // Byte 1 chooses the hex version value passed to the decoder. The
                            // decoded payload then replaces the buffer.
                            if (buffer[1].Equals(Convert.ToByte(3))) xdata = new xcEasy.xcKey().GetRecvDataBuff(buffer, length, Convert.ToInt32("2503", 16));
                            else if (buffer[1].Equals(Convert.ToByte(4))) xdata = new xcEasy.xcKey().GetRecvDataBuff(buffer, length, Convert.ToInt32("2504", 16));
                            buffer = xdata.RealDataBuff;
                        }
                    }

                    // 42
                    if (length >= 30 && buffer[1].Equals(Convert.ToByte(Convert.ToInt32("2A", 16))))
                    {
                        string xMac = buffer[2].ToString(); for (int j = 3; j < 8; j++) xMac = xMac + "." + buffer[j].ToString();
                        string PortNum = Convert.ToString((buffer[8] << 8) + buffer[9]);
                        string devIP = buffer[10].ToString(); for (int j = 11; j < 14; j++) devIP = devIP + "." + buffer[j].ToString();
                        string GateWay = buffer[14].ToString(); for (int j = 15; j < 18; j++) GateWay = GateWay + "." + buffer[j].ToString();
                        string xSubNet = buffer[18].ToString(); for (int j = 19; j < 22; j++) xSubNet = xSubNet + "." + buffer[j].ToString();
                        string xDesIP = buffer[22].ToString(); for (int j = 23; j < 26; j++) xDesIP = xDesIP + "." + buffer[j].ToString();
                        string DesPortNum = Convert.ToString((buffer[26] << 8) + buffer[27]);
                        string xDesPortNum = Convert.ToString((buffer[28] << 8) + buffer[29]);
                        string xDesIP2 = buffer[30].ToString(); for (int j = 31; j < 34; j++) xDesIP2 = xDesIP2 + "." + buffer[j].ToString();
                        bool mFound = false;
                        foreach (DataGridViewRow row in dgData.Rows)
                        {
                            if (row.Cells["xIP"].Value.ToString().Equals(devIP) && row.Cells["xMac"].Value.ToString().Equals(xMac))
                            {
                                mFound = true;
                                break;
                            }
                        }
                        if (!mFound)
                        {
                            int rowIndex = this.dgData.Rows.Add();
                            DataGridViewRow thisrow = this.dgData.Rows[rowIndex];
                            thisrow.Cells["xIP"].Value = devIP;
                            thisrow.Cells["xMac"].Value = xMac;
                            thisrow.Cells["xPort"].Value = PortNum;
                            thisrow.Cells["xGateWay"].Value = GateWay;
                            thisrow.Cells["xSubNet"].Value = xSubNet;
                            thisrow.Cells["xDesIP"].Value = xDesIP;
                            thisrow.Cells["xDesPort"].Value = xDesPortNum;
                            thisrow.Cells["xTerminalNum"].Value = DesPortNum;
                            thisrow.Cells["xDesIP2"].Value = xDesIP2;
                            thisrow.Cells["xDeviceType"].Value = "TcpDevice";

                            // Each type half is two bytes in hex. For example, 0x12,0x34 and
                            // 0x00,0x01 become "1234|0001" below.
                            string dt1 = buffer[34].ToString("X2") + buffer[35].ToString("X2");
                            string dt2 = buffer[36].ToString("X2") + buffer[37].ToString("X2");
                            Int32 doorNumber = Convert.ToInt32(buffer[38]);

                            string TerminalSnr = "";
                            // Bytes 39 to 54 give a 32-character hex serial. A decoded reply's own
                            // TerminalSnr overrides it.
                            for (int i1 = 39; i1 <= 54; i1++) TerminalSnr += buffer[i1].ToString("X2");

                            if (xdata.TerminalSnr != null)
                            {
                                TerminalSnr = "";
                                for (int i1 = 0; i1 < xdata.TerminalSnr.Length; i1++) TerminalSnr += xdata.TerminalSnr[i1].ToString("X2");
                            }
                       
                            thisrow.Cells["xDeviceType"].Value = dt1 + "|" + dt2;
                            thisrow.Cells["xDoorNumber"].Value = doorNumber.ToString();
                            thisrow.Cells["xTerminalSnr"].Value = TerminalSnr;

                            // Rows found by the encoded 'W' probe are shown in green.
                            if (xTxcode.Equals('W')) dgData.Rows[rowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                client.Shutdown(SocketShutdown.Both);
                client.Close();
            }
            catch (Exception err)
            {
                string s = err.ToString();
            }
        }

        /// <summary>
        /// Runs the same passes against an address the user types in, without clearing the grid.
        /// New devices are appended, and devices already listed are skipped.
        /// </summary>
        private void btnSearchByIP_Click(object sender, EventArgs e)
        {
            frmInputIP frm = new frmInputIP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SearchNode(frm.IPAddress);
                SearchNetNode2013(frm.IPAddress, 'Y'); //必须先搜索采用新通讯协议的网络终端
                SearchNetNode2013(frm.IPAddress, 'W'); //必须先搜索采用新通讯协议的网络终端
                SearchNetNode(frm.IPAddress);
            }
        }

    }
}
