/*
 * Finds network devices by UDP broadcast or by a given address and shows each responder's network
 * settings in a grid, so one can be picked or opened for configuration. A search sends a one-byte
 * 'Y' request and then a 'Z' request, and the UI thread spins on DoEvents until a background
 * receiver thread reports completion. The isOK and isStop fields are the handshake between the two
 * threads: isStop asks the receiver to close its socket, and isOK tells the waiting UI loop that
 * the round has finished. Replies are decoded from fixed byte offsets into rows, skipping any
 * device whose IP and MAC pair is already listed. The chosen device comes back to the caller as a
 * comma-separated string in CurrDevice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using IxroTia.Terminal;
using System.Threading;
using gFunction;
using RWini;



namespace MyTerminal
{
    public partial class frmDeviceSearch : Form    
    {
        /// <summary>
        /// Stays empty unless the OK button or a double-click in isKanKan mode builds the result
        /// string before closing.
        /// </summary>
        public string CurrDevice { get { return _CurrDevice; } }
        /// <summary>
        /// Passes straight through to the grid's MultiSelect setting, so a caller can enable
        /// multi-row picking before showing the form.
        /// </summary>
        public bool multiSelect { get { return dgData.MultiSelect; } set { dgData.MultiSelect = value; } }
        /// <summary>
        /// Copies the grid's current selection into a new list, so later selection changes do not
        /// alter a list the caller already holds.
        /// </summary>
        public List<DataGridViewRow> selectedRows
        { get { List<DataGridViewRow> a = new List<DataGridViewRow>(); foreach (DataGridViewRow dr in dgData.SelectedRows) a.Add(dr); return a; } }

        /// <summary>
        /// When true, a double-click returns the row as the form's result and left clicks show the
        /// OK button; otherwise a double-click opens the configuration dialog.
        /// </summary>
        public bool isKanKan = false;

        private string _CurrDevice = "";
        /// <summary>
        /// Set by the UI thread to ask the receiver loop to stop; the flag is checked only at the
        /// top of each loop pass.
        /// </summary>
        private bool isStop = false;
        private Socket MySocket = null;
        /// <summary>
        /// Set to true when a receive round ends, fails to start, or the form is closing; the UI
        /// wait loops spin until it becomes true.
        /// </summary>
        private bool isOK = false;
        /// <summary>
        /// The request letter of the current round, shown only in the status text.
        /// </summary>
        private string Txcode = "";

        /// <summary>
        /// The search target: the broadcast address for a normal search, or a single address for a
        /// directed search. The receiver also compares each reply's IP with it.
        /// </summary>
        private string remoteIP = "255.255.255.255";
        private int remotePort = 65535;

        /// <summary>
        /// Parameterless callback type taken by DoThreadSafe.
        /// </summary>
        private delegate void MethodInvoker();

        #region Windows Code

        public frmDeviceSearch()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// The timer is enabled at design time, so this runs once after the form appears; disabling
        /// it first keeps later ticks from adding the addresses again and starting another search.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            IPHostEntry ips = Dns.GetHostEntry(Dns.GetHostName());
            String ip = ips.AddressList[0].ToString();
            // Lists only IPv4 addresses, because the socket is created for InterNetwork and the
            // bind needs an IPv4 address.
            for (int i = 0; i < ips.AddressList.Length; i++)
                if (ips.AddressList[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    cmbLocalIP.Items.Add(ips.AddressList[i].ToString());
            if (cmbLocalIP.Items.Count > 0) cmbLocalIP.SelectedIndex = 0;

            RWini.ClassIniFile cIni = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");
            string localDefaultIP = cIni.GetString("Default", "LocalIP", "").Trim();
            // A saved address is put first if the host lookup did not return it, so a remembered
            // adapter stays selectable.
            if (localDefaultIP.Length > 0)
            {
                if (!cmbLocalIP.Items.Contains(localDefaultIP)) cmbLocalIP.Items.Insert(0, localDefaultIP);
                cmbLocalIP.Text = localDefaultIP;
            }
            SearchTerminal("255.255.255.255");
        }
        private void form_Closing(object sender, CancelEventArgs e)
        {
            // Releases any UI wait loop still spinning on isOK, so closing the form cannot leave a
            // search button handler stuck.
            isOK = true;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count == 0 || dgData.CurrentRow == null)
                MessageBox.Show("请选择设备！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // The result format is
                // "terminalNum,IP,port,serverPort,SN,firmware|firmware,doorCount". The caller
                // reads it through CurrDevice after the form is closed.
                _CurrDevice =
                    dgData.CurrentRow.Cells[colTerminalNum.Name].Value.ToString() + "," +
                    dgData.CurrentRow.Cells[colDeviceIP.Name].Value.ToString() + "," +
                    dgData.CurrentRow.Cells[colDevicePortNum.Name].Value.ToString() + "," +
                    dgData.CurrentRow.Cells[colDestinationPortNum.Name].Value.ToString() + "," +
                    dgData.CurrentRow.Cells[colDeviceSN.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDeviceInnerVersion.Name].Value + "|" +
                    dgData.CurrentRow.Cells[colDeviceInnerVersion.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDoorCount.Name].Value;
                // Callers read CurrDevice only after this close; cancelling through the window's
                // close box leaves it empty.
                Close();
            }
        }
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }
        /// <summary>
        /// Saves the chosen local address for the next start. Then it signals any running receiver
        /// to stop and waits for it before starting a new broadcast round.
        /// </summary>
        private void btnSearchTerminal_Click(object sender, EventArgs e)
        {
            RWini.ClassIniFile cIni = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");
            cIni.WriteString("Default", "LocalIP", cmbLocalIP.Text);

            isStop = true;
            // The receiver may sleep up to three seconds after seeing isStop, so this loop keeps
            // the window responsive during that time.
            while (!isOK) { Application.DoEvents(); }
            SearchTerminal("255.255.255.255");
        }
        /// <summary>
        /// Runs two rounds in turn, 'Y' then 'Z', into one freshly cleared grid. Each round must
        /// end (isOK true) before the next starts, because both rounds share the MySocket field and
        /// the flags.
        /// </summary>
        private void SearchTerminal(string xIP)
        {
            DoThreadSafe(lblInfo, () =>
            {
                lblIndex.Text = "";
                lblIndex.Refresh();
            });

            // The ARP cache is cleared before the search, and the grid is emptied so that the
            // duplicate check starts from nothing.
            gFunction.process.clearARP();

            dgData.Rows.Clear();
            dgData.Refresh();

            Txcode = "Y"; remoteIP = xIP;
            isOK = false; isStop = false;
            searchDevice(new byte[] { Convert.ToByte('Y') });
            while (!isOK) { Application.DoEvents(); }
            // This short pause runs on the UI thread and holds the window for 150 ms between
            // rounds.
            System.Threading.Thread.Sleep(150);


            Txcode = "Z"; remoteIP = xIP;
            isOK = false; isStop = false;
            searchDevice(new byte[] { Convert.ToByte('Z') });
            while (!isOK) { Application.DoEvents(); }
            System.Threading.Thread.Sleep(150);

            DoThreadSafe(lblInfo, () =>
            {
                lblInfo.Text = "";
                lblInfo.Refresh();
            });
        }
        /// <summary>
        /// Sends one request and hands the reply collection to a background thread. If any step
        /// before the thread starts throws, isOK is set so that the caller's wait loop still ends.
        /// </summary>
        private void searchDevice(byte[] SendBuff)
        {
            DoThreadSafe(lblInfo, () =>
            {
                lblInfo.Text = "设备搜索正在进行中[" + Txcode + "]……";
                lblInfo.Refresh();
            });
            try
            {

                RWini.ClassIniFile cIni = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");
                // A missing or zero timeout is replaced by 3000 ms and written back to Setup.ini,
                // so the file holds an explicit value after the first search.
                int udpTimeOut = cIni.GetInt("TimeOut", "ReceivedTimeout", 0);
                if (udpTimeOut == 0)
                {
                    udpTimeOut = 3000;
                    cIni.WriteInt("TimeOut", "ReceivedTimeout", udpTimeOut);
                }


                MySocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPAddress remoteHost;
                IPEndPoint ep;
                EndPoint rep;
                try
                {
                    // Binds to the selected local address on port 65534 so that replies arrive
                    // through that adapter. A bad address or a busy port is ignored, and the
                    // socket then sends from an address and port the system picks.
                    IPAddress bindHost = IPAddress.Parse(cmbLocalIP.Text);
                    IPEndPoint iep = new IPEndPoint(bindHost, 65534);

                    MySocket.Bind(iep);
                }
                catch { }

                remoteHost = IPAddress.Parse(remoteIP);

                MySocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 255);
                MySocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, udpTimeOut); 

                ep = new IPEndPoint(remoteHost, remotePort);
                rep = ep;
                MySocket.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, rep);

                bool isB = false;

                Thread xdoSend = new Thread(ReceiveUdpData);
                xdoSend.IsBackground = true;
                xdoSend.Start();

            }
            catch (Exception cErr)
            {
                string tempErr = cErr.ToString();
                isOK = true;
            }
        }
        /// <summary>
        /// Reads up to 255 replies on a background thread. A round ends when isStop is seen, a
        /// packet is not a device reply, or ReceiveFrom throws on timeout or on a closed socket;
        /// every path except the isStop return reaches the final isOK assignment.
        /// </summary>
        private void ReceiveUdpData()
        {
            try
            {
                IPAddress remoteHost = IPAddress.Parse(remoteIP);
                IPEndPoint ep = new IPEndPoint(remoteHost, remotePort);
                EndPoint rep = ep;
                RWini.ClassIniFile cIni = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");

                for (Int16 i = 0; i < 255; i++)
                {
                    if (isStop)
                    {
                        DoThreadSafe(lblInfo, () =>
                        {
                            lblInfo.Text = "正在终止上一轮接收……";
                            lblInfo.Refresh();
                        });
                        // Waits three seconds before closing the socket after a stop request; the
                        // UI handler waits on isOK during this time.
                        System.Threading.Thread.Sleep(3000);
                        try
                        {
                            MySocket.Shutdown(SocketShutdown.Both);
                            MySocket.Close();
                        }
                        catch { }
                        MySocket = null;
                        isOK = true;
                        return;
                    }
                    Application.DoEvents();
                    byte[] RecvBuff = new byte[255];

                    xcEasy.xcKey.TransRecvData tempData;
                    tempData = default(xcEasy.xcKey.TransRecvData);
                    int bytes = MySocket.ReceiveFrom(RecvBuff, RecvBuff.Length, SocketFlags.None, ref rep);
                    if (RecvBuff.Length > 2)
                    {
                        // Packets starting 0x02 then 0x03 or 0x04 are wrapped; they are unwrapped
                        // with code 0x2503 or 0x2504, and the decoded payload replaces the buffer
                        // so that the offsets below apply to the inner data.
                        if (RecvBuff[0].Equals(0x02) && (RecvBuff[1].Equals(0x03) || RecvBuff[1].Equals(0x04)))
                        {
                            if (RecvBuff[1].Equals(0x03))
                                tempData = new xcEasy.xcKey().GetRecvDataBuff(RecvBuff, bytes, Convert.ToInt32("2503", 16));
                            else if (RecvBuff[1].Equals(0x04))
                                tempData = new xcEasy.xcKey().GetRecvDataBuff(RecvBuff, bytes, Convert.ToInt32("2504", 16));
                            else
                                tempData = new xcEasy.xcKey().GetRecvDataBuff(RecvBuff, bytes, 2500 + RecvBuff[1]);
                            RecvBuff = tempData.RealDataBuff;
                        }
                    }

                    // A device reply has 0x2A at index 1 and at least 30 received bytes. Anything
                    // else ends the round early through the else branch.
                    if (bytes >= 30 && RecvBuff[1].Equals(0x2A))
                    {
                        string xMac = RecvBuff[2].ToString("X2");
                        for (int j = 3; j < 8; j++) { xMac += "-" + RecvBuff[j].ToString("X2"); }

                        // Two-byte fields are big-endian; for example bytes 0x1F and 0x90 give
                        // 31*256+144 = 8080.
                        string xPort = Convert.ToString((RecvBuff[8] * 256) + RecvBuff[9]);
                        // Bytes 10–13 hold the device IP, 14–17 the gateway, 18–21 the subnet mask
                        // and 22–25 the first server IP, each written as dotted decimal.
                        string xIP = RecvBuff[10].ToString();
                        for (int j = 11; j < 14; j++) { xIP += "." + RecvBuff[j].ToString(); }

                        string xGateWay = RecvBuff[14].ToString();
                        for (int j = 15; j < 18; j++) { xGateWay += "." + RecvBuff[j].ToString(); }

                        string xSubNet = RecvBuff[18].ToString();
                        for (int j = 19; j < 22; j++) { xSubNet += "." + RecvBuff[j].ToString(); }

                        string xDestinationIP = RecvBuff[22].ToString();
                        for (int j = 23; j < 26; j++) { xDestinationIP += "." + RecvBuff[j].ToString(); }

                        string xTerminalNum = Convert.ToString((RecvBuff[26] * 256) + RecvBuff[27]);

                        string xDesPort = Convert.ToString((RecvBuff[28] * 256) + RecvBuff[29]);

                        string xDesIP2 = RecvBuff[30].ToString();
                        for (int j = 31; j < 34; j++) { xDesIP2 += "." + RecvBuff[j].ToString(); }

                        bool isFind = false;
                        // A device that answers both the 'Y' and the 'Z' request is listed once,
                        // keyed on its IP and MAC together.
                        foreach (DataGridViewRow dr in dgData.Rows)
                        {
                            if (dr.Cells[colDeviceIP.Name].Value.ToString().Equals(xIP) && dr.Cells[colDeviceMAC.Name].Value.ToString().Equals(xMac))
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            // Bytes 34–35 give the firmware as four hex digits; the product
                            // version from 36–37 is not put into the row.
                            string xInnerVersion = RecvBuff[34].ToString("X2") + RecvBuff[35].ToString("X2");
                            string xProductVersion = RecvBuff[36].ToString("X2") + RecvBuff[37].ToString("X2");

                            int xDoorCount = Convert.ToInt32(RecvBuff[38]);

                            string xTerminalSnr = "";
                            for (int j = 39; j <= 54; j++) { xTerminalSnr += RecvBuff[j].ToString("X2"); }

                            byte[] tmpA2 = new byte[16];
                            Array.Copy(RecvBuff, 39, tmpA2, 0, tmpA2.Length);
                            // The serial number is sixteen bytes from offset 39, decoded as text
                            // in the system's default code page with trailing NULs trimmed; it
                            // overwrites the hex string built just above.
                            xTerminalSnr = System.Text.Encoding.Default.GetString(RecvBuff, 39, 16).Trim((char)0x00);

                            string productDate = "";
                            if (RecvBuff.Length > 63)
                                productDate = System.Text.Encoding.Default.GetString(RecvBuff, 55, 8).Trim((char)0x00);

                            string deviceModel = "";
                            string deviceType = "";
                            // Model and type are length-prefixed: byte 63 holds the model length
                            // and the model starts at 64, then one byte holds the type length and
                            // the type text follows. For example, a model length of 5 puts the
                            // type length at byte 69 and the type at 70.
                            if (RecvBuff.Length > 64)
                            {
                                int tempLen = RecvBuff[63];
                                if (tempLen > 0) deviceModel = System.Text.Encoding.Default.GetString(RecvBuff, 64, tempLen).Trim((char)0x00);

                                if (RecvBuff.Length > (64 + tempLen + 1))
                                {
                                    tempLen = RecvBuff[64 + tempLen];
                                    if (tempLen > 0) deviceType = System.Text.Encoding.Default.GetString(RecvBuff, 64 + deviceModel.Length + 1, tempLen).Trim((char)0x00);
                                }
                            }
                            if (tempData.TerminalSnr != null) { }

                            string innerVerInf = cIni.GetString("InnerVersion", xInnerVersion, "");

                            // Grid rows are added on the UI thread through DoThreadSafe, because
                            // this code runs on the receiver thread.
                            DoThreadSafe(dgData, () =>
                            {
                                int n = dgData.Rows.Add();
                                DataGridViewRow dvrRow = dgData.Rows[n];
                                // The sequence number counts from one; the first row added gets n
                                // = 0 and shows 1.
                                dvrRow.Cells[colSnr.Name].Value = n + 1;
                                dvrRow.Cells[colDeviceIP.Name].Value = xIP;
                                dvrRow.Cells[colDeviceMAC.Name].Value = xMac;
                                dvrRow.Cells[colDevicePortNum.Name].Value = xPort;
                                dvrRow.Cells[colDeviceGateway.Name].Value = xGateWay;
                                dvrRow.Cells[colDeviceSubNet.Name].Value = xSubNet;
                                dvrRow.Cells[colDestinationIP1.Name].Value = xDestinationIP;
                                dvrRow.Cells[colDestinationPortNum.Name].Value = xDesPort;
                                dvrRow.Cells[colTerminalNum.Name].Value = xTerminalNum;
                                dvrRow.Cells[colDestinationIP2.Name].Value = xDesIP2;
                                dvrRow.Cells[colDeviceInnerVersion.Name].Value = xInnerVersion;
                                dvrRow.Cells[colDeviceSN.Name].Value = xTerminalSnr.Trim((char)0x00);
                                dvrRow.Cells[colDoorCount.Name].Value = xDoorCount;
                                dvrRow.Cells[colProductDate.Name].Value = productDate;
                                dvrRow.Cells[colDeviceModel.Name].Value = deviceModel;
                                dvrRow.Cells[colDeviceType.Name].Value = deviceType;

                                dgData.ClearSelection();
                                dgData.Refresh();
                                // In a directed search the target's own reply closes the socket,
                                // so the next ReceiveFrom throws and the round ends at once
                                // instead of waiting for the timeout.
                                if (remoteIP.Equals(xIP))
                                {
                                    try
                                    {
                                        MySocket.Shutdown(SocketShutdown.Both);
                                        MySocket.Close();
                                    }
                                    catch { }
                                    MySocket = null;
                                }
                            });
                        }
                    }
                    else
                        break;
                }
            }
            catch (Exception cErr)
            {
                string tempErr = cErr.ToString();
                try
                {
                    MySocket.Shutdown(SocketShutdown.Both);
                    MySocket.Close();
                }
                catch { }
                MySocket = null;
            }
            isOK = true;
        }
        /// <summary>
        /// Runs the callback on the control's UI thread when called from another thread and blocks
        /// until it finishes. Exceptions, including those from a disposed control, are discarded.
        /// </summary>
        private static void DoThreadSafe(Control control, MethodInvoker function)
        {
            if (function == null)
                return;
            try
            {
                if (control.InvokeRequired)
                    control.Invoke(function);
                else
                    function();
            }
            catch { }
        }
        /// <summary>
        /// Moves focus to the search button after an address is picked, so pressing Enter starts
        /// the search.
        /// </summary>
        private void cmbLocalIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSearchTerminal.Focus();
        }

        /// <summary>
        /// Asks for one target address and runs the same two-round search against it; cancelling
        /// the input dialog leaves the current results untouched.
        /// </summary>
        private void btnSearchTerminalByIP_Click(object sender, EventArgs e)
        {
            RWini.ClassIniFile cIni = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");
            cIni.WriteString("Default", "LocalIP", cmbLocalIP.Text);

            frmInputIP fm = new frmInputIP();
            if (fm.ShowDialog() == DialogResult.OK)
            {
                isStop = true;
                while (!isOK) { Application.DoEvents(); }
                SearchTerminal(fm.IPAddress);
            }
        }
        /// <summary>
        /// Double-clicks on headers (index -1) are ignored. In isKanKan mode the row is returned in
        /// the same format as the OK button; otherwise the configuration dialog opens.
        /// </summary>
        private void dgData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (dgData.CurrentRow == null) return;
            if (isKanKan)
            {
                _CurrDevice =
                    dgData.CurrentRow.Cells[colTerminalNum.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDeviceIP.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDevicePortNum.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDestinationPortNum.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDeviceSN.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDeviceInnerVersion.Name].Value + "|" +
                    dgData.CurrentRow.Cells[colDeviceInnerVersion.Name].Value + "," +
                    dgData.CurrentRow.Cells[colDoorCount.Name].Value;
                Close();
            }
            else
                btnConfig_Click(sender, e);
        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo cHit = dgData.HitTest(e.X, e.Y);
            if (cHit.RowIndex < 0 || cHit.ColumnIndex < 0) return;
            // A right-click selects the row under the pointer first, so the context menu acts on
            // that row; the menu appears only when the row has a non-empty model value.
            if (e.Button == MouseButtons.Right)
            {
                dgData.CurrentCell = dgData.Rows[cHit.RowIndex].Cells[colSnr.Name];
                dgData.Rows[cHit.RowIndex].Selected = true;
                if (dgData.Rows[cHit.RowIndex].Cells[colDeviceModel.Name].Value.ToString().Length > 0) cmsMenu.Show(sender as Control, new Point(e.X, e.Y));
            }
            else
            {
                // Left clicks show the OK button only in isKanKan mode.
                btnOk.Visible = isKanKan;
            }
        }
        private void tsmConfig_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Looks up a cell by a name without its column prefix, so "DeviceIP" reads colDeviceIP; an
        /// unknown name returns an empty string instead of throwing.
        /// </summary>
        private string getControlData(DataGridViewRow dvrRow, string cellName)
        {
            if (dgData.Columns.Contains("col" + cellName))
            {
                string columnData = dvrRow.Cells["col" + cellName].Value.ToString();
                return columnData;
            }
            else
                return "";
        }
        private void btnBaseModel_Click(object sender, EventArgs e)
        {
            NormalFunction gFunction = new NormalFunction();
            string SysVersion = gFunction.GetVersion();

            // Opens the other device list modally; this form stays open underneath.
            frmNetDeviceList7878 frmSub = new frmNetDeviceList7878();
            frmSub.ShowDialog();
        }
        private void btnConfig_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            // The dialog receives the grid row itself. A confirmed dialog starts a fresh broadcast
            // search, so the list shows the device's settings as reported after the change.
            frmNetDeviceConfig frmSub = new frmNetDeviceConfig();
            frmSub.CurrRow = dgData.CurrentRow;
            if (frmSub.ShowDialog() == DialogResult.OK)
            {
                SearchTerminal("255.255.255.255");
            }
        }

        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            // The configuration button stays hidden until a row has been clicked.
            btnConfig.Visible = true;
        }
    }
}
