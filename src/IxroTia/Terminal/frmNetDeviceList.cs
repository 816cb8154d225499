/*
 * Finds network controllers over UDP, lists them in dgData, and lets the user change a
 * controller's IP address, open its configuration, or pick one to return to the caller. SearchNode
 * broadcasts a one-byte probe to port 65535, and SearchByIP sends the same probe to one address.
 * Both parse each reply of at least 30 bytes into a grid row. Three buttons stay hidden until
 * dgData_MouseDown finds a current row, and every search hides them again, so actions that read
 * CurrentRow only run after a row has been clicked. After an IP change or a confirmed
 * configuration, the list is rebuilt by searching until a controller answers or the user cancels.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    public partial class frmNetDeviceList : Form
    {
        private string _CurrDevice = "";
        /// <summary>
        /// Used only by btnChangeIP_Click, to write the new IP into the sTerminal table.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// Blocks the calling thread, here the UI thread. SocketTrans uses it between send and
        /// receive, and btnChangeIP_Click uses it while the device restarts.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "Sleep")]
        private extern static void Sleep(int dwMilliseconds);

        /// <summary>
        /// Read-only to callers; it keeps its empty value if the form closes without a selection.
        /// </summary>
        public string CurrDevice
        {
            get { return _CurrDevice; }
        }

        public frmNetDeviceList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid is cleared first, so only controllers that answer this probe remain listed.
        /// </summary>
        private void SearchNode()
        {
            dgData.Rows.Clear();
            System.Net.Sockets.Socket S = null;

            try
            {
                //创建Socket
                S = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);

                //构造广播地址
                System.Net.IPAddress BroadAddress = System.Net.IPAddress.Parse("255.255.255.255");

                //允许广播
                S.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.Broadcast, true);
                // Each ReceiveFrom waits at most 250 ms. When no reply arrives in that time, a
                // SocketException ends the receive loop through the empty catch, and rows already
                // added stay in the grid.
                S.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 250);

                // Replies come back to this same socket, so the reply loop below reads from the
                // socket that sent the probe.
                System.Net.IPEndPoint EndPoint = new System.Net.IPEndPoint(BroadAddress, 65535); //设置端口,降低广播信息对网络其它UDP通讯的影响
                System.Net.EndPoint HostEndPoint = EndPoint; //构造EndPoint实体供通讯用
                byte[] sendData = new byte[1];
                // The whole probe is a single byte.
                sendData[0] = Convert.ToByte('Z');
                S.SendTo(sendData, 0, sendData.Length, System.Net.Sockets.SocketFlags.None, HostEndPoint);//发送广播

                // At most 255 replies are read. The loop also stops at the first reply that fails
                // the length-and-marker check, even if more replies are queued.
                for (short i = 0; i < 255; i++)
                {
                    byte[] rePack = new byte[255];

                    int rePackLen = S.ReceiveFrom(rePack, rePack.Length, System.Net.Sockets.SocketFlags.None, ref HostEndPoint); //包
                    // A reply is accepted only if it is at least 30 bytes long and byte 1 equals
                    // 42. Bytes 30–33 are also read; for a 30-byte reply they come from the
                    // zero-filled tail of the 255-byte buffer.
                    if (rePackLen >= 30 && rePack[1].Equals(42))
                    {
                        // Bytes 2–7 are joined as decimal numbers with dots, not as hex. For
                        // example, bytes 0,17,34,51,68,85 give "0.17.34.51.68.85".
                        string strmac = rePack[2].ToString();
                        for (int i2 = 3; i2 < 8; i2++)
                            strmac = strmac + "." + rePack[i2].ToString();

                        // Bytes 8–9 form a big-endian port. For example, 0x1F,0x90 gives
                        // (31<<8)+144 = 8080.
                        string strport = Convert.ToString((rePack[8] << 8) + rePack[9]);

                        string strip = rePack[10].ToString();
                        for (int i2 = 11; i2 < 14; i2++)
                            strip = strip + "." + rePack[i2].ToString();

                        string strgate = rePack[14].ToString();
                        for (int i2 = 15; i2 < 18; i2++)
                            strgate = strgate + "." + rePack[i2].ToString();

                        string strsubnet = rePack[18].ToString();
                        for (int i2 = 19; i2 < 22; i2++)
                            strsubnet = strsubnet + "." + rePack[i2].ToString();

                        string strdesip = rePack[22].ToString();
                        for (int i2 = 23; i2 < 26; i2++)
                            strdesip = strdesip + "." + rePack[i2].ToString();

                        // Bytes 26–27 and 28–29 are two big-endian 16-bit values. The first fills
                        // the terminal-number column and the second fills the server-port column.
                        string strdesport = Convert.ToString((rePack[26] << 8) + rePack[27]);
                        string strdesport2 = Convert.ToString((rePack[28] << 8) + rePack[29]);

                        string strdesip2 = rePack[30].ToString();
                        for (int i2 = 31; i2 < 34; i2++)
                            strdesip2 = strdesip2 + "." + rePack[i2].ToString();

                        bool bo = false;

                        // A reply is skipped when a row with the same IP and MAC strings already
                        // exists, so repeated answers from one controller add one row.
                        foreach (DataGridViewRow dr in dgData.Rows)
                        {
                            if (dr.Cells["xIP"].Value.ToString().Equals(strip) && dr.Cells["xMac"].Value.ToString().Equals(strmac))
                            {
                                bo = true;
                                break;
                            }
                        }

                        if (!bo)
                        {
                            int rIndex = dgData.Rows.Add();
                            DataGridViewRow row = dgData.Rows[rIndex];
                            row.Cells["xIP"].Value = strip;
                            row.Cells["xMac"].Value = strmac;
                            row.Cells["xPort"].Value = strport;
                            row.Cells["xGateWay"].Value = strgate;
                            row.Cells["xSubNet"].Value = strsubnet;
                            row.Cells["xDesIP"].Value = strdesip;
                            row.Cells["xDesPort"].Value = strdesport2;
                            // The terminal-number column takes the value from bytes 26–27, not
                            // from any other field.
                            row.Cells["xTerminalNum"].Value = strdesport;
                            row.Cells["xDesIP2"].Value = strdesip2;

                            dgData.ClearSelection();
                            // Rows with odd indexes get the Control background, giving alternate
                            // striping.
                            if (rIndex % 2 == 1)//设置斑马线
                                dgData.Rows[rIndex].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // These lines are reached only when the loop ends through break; a receive timeout
                // skips them and leaves the closing to finally.
                S.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                S.Close();
            }
            catch
            { }
            finally
            {
                if (S != null)
                    S.Close();
            }

            // Hiding these buttons forces a new row click before the IP, config, or OK actions can
            // run against the rebuilt grid.
            btnOk.Visible = false;
            btnChangeIP.Visible = false;
            btnConfig.Visible = false;
        }

        private void frmNetDeviceList_Load(object sender, EventArgs e)
        {
            SearchNode();
        }

        /// <summary>
        /// 发送和接收数据包，注意是UDP
        /// </summary>
        /// <param name="strIP">发送IP地址</param>
        /// <param name="PortNum">发送端口</param>
        /// <param name="SendBuff">发送的数据报</param>
        /// <param name="SleepTime">发送完成后等待时间</param>
        /// <param name="RecBuff">接收数据报</param>
        /// <param name="DeviceIP">设备返回IP</param>
        /// <returns>返回收到的数据报长度</returns>
        private int SocketTrans(string strIP, int PortNum, byte[] SendBuff, int SleepTime, ref byte[] RecBuff, ref string DeviceIP)
        {
            // Sends SendBuff to strIP:PortNum, waits SleepTime ms, then reads one reply into
            // RecBuff and returns its length. On any exception it shows the error and returns 0,
            // which callers treat as no answer.
            Cursor.Current = Cursors.WaitCursor;
            int iRet = 0;

            try
            {
                //创建Socket
                System.Net.Sockets.Socket S = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);

                //构造广播地址
                System.Net.IPAddress BroadAddress = System.Net.IPAddress.Parse(strIP);

                //允许广播
                S.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.Broadcast, true);
                S.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 250);

                System.Net.IPEndPoint EndPoint = new System.Net.IPEndPoint(BroadAddress, PortNum); //设置端口,降低广播信息对网络其它UDP通讯的影响
                System.Net.EndPoint HostEndPoint = EndPoint; //构造EndPoint实体供通讯用
                S.SendTo(SendBuff, 0, SendBuff.Length, System.Net.Sockets.SocketFlags.None, HostEndPoint);//发送广播

                // The wait gives the device time to answer before the single 250 ms receive.
                Sleep(SleepTime);
                // HostEndPoint is overwritten with the sender's address, and RecBuff is filled in
                // place.
                iRet = S.ReceiveFrom(RecBuff, RecBuff.Length, System.Net.Sockets.SocketFlags.None, ref HostEndPoint); //包

                S.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                S.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ds Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;

            return iRet;
        }

        private void btnChangeIP_Click(object sender, EventArgs e)
        {
            // The row used below is the grid's current row; this button is only visible after
            // dgData_MouseDown saw one.
            frmInputIP IP = new frmInputIP();
            if (IP.ShowDialog() == DialogResult.OK)
            {
                byte[] sendData = null;
                byte[] reData = new byte[255];
                int rePackLen;
                string strip = IP.IPAddress;
                string strSendIP = dgData.CurrentRow.Cells["xIP"].Value.ToString();
                int strport = Convert.ToInt32(dgData.CurrentRow.Cells["xPort"].Value);
                string[] arrip = strSendIP.Split('.');

                string strsource = "LSEASON";
                sendData = new byte[11];
                for (int i = 0; i < strsource.Length; i++)
                    sendData[i] = Convert.ToByte(Convert.ToChar(strsource.Substring(i, 1)));

                for (int i = 0; i < arrip.Length; i++)
                    sendData[strsource.Length + i] = Convert.ToByte(arrip[i]);

                rePackLen = SocketTrans(strSendIP, strport, sendData, 50, ref reData, ref strSendIP);
                if (rePackLen > 0)
                {
                    string sRe = System.Text.Encoding.ASCII.GetString(reData, 0, rePackLen);
                    // Only a reply whose first character is "A" counts as a successful login; any
                    // other reply, or none, stops the change.
                    if (!sRe.StartsWith("A"))
                    {
                        MessageBox.Show("登录网络设备失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        sendData.Initialize();
                        // This packet carries 'P' and 0x05 at indexes 0–1, and the new IP's octets
                        // at indexes 2–5.
                        sendData[0] = Convert.ToByte('P');
                        sendData[1] = 0x05;
                        for (int i = 0; i < 4; i++)
                            sendData[i + 2] = Convert.ToByte(strip.Split('.')[i]);

                        // The replies to this packet and the next one are not checked; the code
                        // goes on regardless of what comes back.
                        rePackLen = SocketTrans(strSendIP, strport, sendData, 50, ref reData, ref strSendIP);

                        sendData = System.Text.Encoding.ASCII.GetBytes("RSEASON");
                        rePackLen = SocketTrans(strSendIP, strport, sendData, 50, ref reData, ref strSendIP);

                        // The stored IP is updated for the row's terminal number. Single quotes in
                        // the address are doubled so they stay inside the SQL string literal.
                        dal.UpdateRecordset("Update sTerminal Set tComID = '" + strip.Replace("'", "''") + "' Where TerminalNum = " + Convert.ToInt32(dgData.CurrentRow.Cells["xTerminalNum"].Value));

                        tsInfo.Text = "设备正在重启中，请稍候……";
                        // Refresh paints the status text before the blocking five-second Sleep
                        // freezes the window.
                        this.Refresh();
                        Sleep(5000);

                        tsInfo.Text = "";

                        // After the restart wait, the device may answer at its new address.
                        dgData.Rows.Clear();
                        // Searches again until at least one controller answers or the user
                        // chooses not to retry.
                        while (dgData.Rows.Count == 0)
                        {
                            SearchNode();
                            if (dgData.Rows.Count == 0 && MessageBox.Show("未找到设备，是否重试？", "DS Manager", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question) != DialogResult.Retry)
                                break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("登录网络设备失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择设备", "Ds Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The same comma-separated format is built in dgData_DoubleClick; callers split
                // CurrDevice on commas in this order.
                _CurrDevice = dgData.CurrentRow.Cells["xTerminalNum"].Value + "," + dgData.CurrentRow.Cells["xIP"].Value;
                _CurrDevice += "," + dgData.CurrentRow.Cells["xPort"].Value + "," + dgData.CurrentRow.Cells["xDesPort"].Value;
                // Close() ends the dialog; the chosen controller is left in CurrDevice.
                this.Close();
            }
        }

        private void btnSearchNode_Click(object sender, EventArgs e)
        {
            SearchNode();
        }

        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
                return;
            // A non-null Tag makes a double-click pick the row and close, like btnOk. Otherwise
            // the double-click opens the configuration dialog for the row.
            if (this.Tag != null)
            {
                _CurrDevice = dgData.CurrentRow.Cells["xTerminalNum"].Value + "," + dgData.CurrentRow.Cells["xIP"].Value;
                _CurrDevice += "," + dgData.CurrentRow.Cells["xPort"].Value + "," + dgData.CurrentRow.Cells["xDesPort"].Value;
                this.Close();
            }
            else
                //修改控制器参数
                btnConfig_Click(sender, e);

        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgData.CurrentRow == null)
                return;

            // MouseDown enables the row actions only when the grid already has a current row.
            btnChangeIP.Visible = true;
            btnConfig.Visible = true;
            btnOk.Visible = true;
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            frmNetDeviceConfig frm = new frmNetDeviceConfig();
            // The dialog gets the grid row itself rather than a copy of its values.
            frm.CurrRow = dgData.CurrentRow;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                tsInfo.Text = "正在查找设备，请稍候……";
                this.Refresh();
                dgData.Rows.Clear();
                // The grid was just cleared, so the loop runs at least once. It repeats until a
                // search adds a row or the user answers anything but Retry.
                while (dgData.Rows.Count == 0)
                {
                    SearchNode();
                    if (dgData.Rows.Count == 0 && MessageBox.Show("未找到设备，是否重试？", "DS Manager", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question) != DialogResult.Retry)
                        break;
                }

                tsInfo.Text = "";
            }
        }

        private void btnSearchByIP_Click(object sender, EventArgs e)
        {
            frmInputIP IP = new frmInputIP();
            if (IP.ShowDialog() == DialogResult.OK)
                SearchByIP(IP.IPAddress);
        }

        /// <summary>
        /// The probe and reply parsing match SearchNode, but the probe goes to one given address.
        /// Unlike SearchNode, every accepted reply adds a row, even a repeat.
        /// </summary>
        private void SearchByIP(string IP)
        {
            dgData.Rows.Clear();

            try
            {
                //创建Socket
                System.Net.Sockets.Socket S = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);

                //构造广播地址
                System.Net.IPAddress BroadAddress = System.Net.IPAddress.Parse(IP);

                //允许广播
                S.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.Broadcast, true);
                S.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 250);

                // IPAddress.Parse throws on a malformed address; the empty catch then leaves the
                // grid empty.
                System.Net.IPEndPoint EndPoint = new System.Net.IPEndPoint(BroadAddress, 65535); //设置端口,降低广播信息对网络其它UDP通讯的影响
                System.Net.EndPoint HostEndPoint = EndPoint; //构造EndPoint实体供通讯用
                byte[] sendData = new byte[1];
                sendData[0] = Convert.ToByte('Z');
                S.SendTo(sendData, 0, sendData.Length, System.Net.Sockets.SocketFlags.None, HostEndPoint);//发送广播

                for (short i = 0; i < 255; i++)
                {
                    byte[] rePack = new byte[255];

                    int rePackLen = S.ReceiveFrom(rePack, rePack.Length, System.Net.Sockets.SocketFlags.None, ref HostEndPoint); //包

                    if (rePackLen >= 30 && rePack[1].Equals(42))
                    {
                        string strmac = rePack[2].ToString();
                        for (int i2 = 3; i2 < 8; i2++)
                            strmac = strmac + "." + rePack[i2].ToString();

                        string strport = Convert.ToString((rePack[8] << 8) + rePack[9]);

                        string strip = rePack[10].ToString();
                        for (int i2 = 11; i2 < 14; i2++)
                            strip = strip + "." + rePack[i2].ToString();

                        string strgate = rePack[14].ToString();
                        for (int i2 = 15; i2 < 18; i2++)
                            strgate = strgate + "." + rePack[i2].ToString();

                        string strsubnet = rePack[18].ToString();
                        for (int i2 = 19; i2 < 22; i2++)
                            strsubnet = strsubnet + "." + rePack[i2].ToString();

                        string strdesip = rePack[22].ToString();
                        for (int i2 = 23; i2 < 26; i2++)
                            strdesip = strdesip + "." + rePack[i2].ToString();

                        string strdesport = Convert.ToString((rePack[26] << 8) + rePack[27]);
                        string strdesport2 = Convert.ToString((rePack[28] << 8) + rePack[29]);

                        string strdesip2 = rePack[30].ToString();
                        for (int i2 = 31; i2 < 34; i2++)
                            strdesip2 = strdesip2 + "." + rePack[i2].ToString();

                        // This uses the same column mapping and striping as SearchNode.
                        int rIndex = dgData.Rows.Add();
                        DataGridViewRow row = dgData.Rows[rIndex];
                        row.Cells["xIP"].Value = strip;
                        row.Cells["xMac"].Value = strmac;
                        row.Cells["xPort"].Value = strport;
                        row.Cells["xGateWay"].Value = strgate;
                        row.Cells["xSubNet"].Value = strsubnet;
                        row.Cells["xDesIP"].Value = strdesip;
                        row.Cells["xDesPort"].Value = strdesport2;
                        row.Cells["xTerminalNum"].Value = strdesport;
                        row.Cells["xDesIP2"].Value = strdesip2;

                        dgData.ClearSelection();
                        if (rIndex % 2 == 1)//设置斑马线
                            dgData.Rows[rIndex].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else
                    {
                        break;
                    }
                }
                S.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                S.Close();
            }
            catch
            { }

            // Like SearchNode, a new row click is required before the row actions reappear.
            btnOk.Visible = false;
            btnChangeIP.Visible = false;
            btnConfig.Visible = false;
        }

    }
}
