/*
 * Handles the main form's device menu actions and pushes access-permission records to controllers
 * over TCP. Single-byte commands such as lock, unlock and clear go through TransTxcode after
 * StopMonitor, ResultType and TradeArray are set. The download path is csjInstepWarrant, then
 * GetSelectedTerminal, then csjNetTrans, which loops csjConnectSocket, csjSendTrans (which hands
 * each reply to ParseReceivedData) and csjDisConnectSocket. These methods share the form fields
 * tempRemoteEP, xSocket, ReceiveBuf, ReceiveBufLen and StopComm, so the endpoint must be set
 * before connecting and the socket connected before sending. Setting StopComm to true makes every
 * polling loop here return false at its next check.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using ADODAL;
using AxSB100PCLib;
using RWini;
using System.Threading;
using IxroTia.Controller;
using IxroTia.Tools;

namespace IxroTia
{
    public partial class frmMain : XCPublic.frmBase
    {
        #region 消息处理模块
        /// <summary>
        /// Hides the main form while the separate messaging program runs, then shows it again
        /// whether or not the program started.
        /// </summary>
        private void mnuMessage_Click(object sender, System.EventArgs e)
        {
            this.Hide();
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = "MessagesSet.exe";
                Process myprocess = Process.Start(psi);
                // Blocks the UI thread until the child process has settled and then exited, so the
                // form stays hidden for the program's whole run.
                myprocess.WaitForInputIdle();
                myprocess.WaitForExit();
            }
            catch
            {
                // Any failure to start or wait on the process lands here, and the form is still
                // shown again below.
                MessageBox.Show("短信模块无法启用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Show();
        }
        #endregion
        #region 设备控制模块
        /// <summary>
        ///按钮功能实现：发送《锁定交易》
        /// </summary>
        private void mnuLock_Click(object sender, System.EventArgs e)
        {
            // The three shared fields are assigned before TransTxcode is called with the terminal
            // number taken from the DataRow in the selected tree node's Tag.
            StopMonitor = true;
            ResultType = 1;
            TradeArray = new byte[]{0xb0};
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }
        /// <summary>
        ///按钮功能实现：发送《解除锁定交易》
        /// </summary>
        private void mnuReset_Click(object sender, System.EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            // Same sequence as the lock command; only the single command byte in TradeArray
            // differs.
            TradeArray = new byte[]{0xb2};
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }
        /// <summary>
        ///按钮功能实现：发送《开放时间期限设置交易》
        /// </summary>
        private void mnuDeadline_Click(object sender, System.EventArgs e)
        {
            frmDeadline xfrmDeadline = new frmDeadline();
            xfrmDeadline.ShowDialog();
        }
        #endregion
        #region 终端添加交易
        private void tmDeviceJoin_Click(object sender, EventArgs e)
        {
            MyTerminal.frmDeviceSearch xfrm = new MyTerminal.frmDeviceSearch();
            xfrm.ShowDialog();
        }
        #endregion
        #region 刷新设备交易
        /// <summary>
        /// 刷新设备表 窗口
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // AccessibleDescription is used as a 0/1 toggle: "0" becomes "1" and "1" becomes "0",
            // and the new value is passed to GetTerminal, so each click flips the refresh mode.
            btnRefresh.AccessibleDescription = Convert.ToString(1 - Convert.ToInt32(btnRefresh.AccessibleDescription));
            GetTerminal(Convert.ToInt32(btnRefresh.AccessibleDescription));
        }
        #endregion

        #region 视频权限处理交易
        private void tmVideoCard_Click(object sender, EventArgs e)
        {
            Terminal.frmVideoCard xfrm = new Terminal.frmVideoCard();
            xfrm.ShowDialog();
        }
        #endregion
        #region 即时下载权限
        /// <summary>
        /// Downloads permissions to the selected terminals one by one. isBatch chooses between the
        /// checked tree nodes and the single selected node, and isTestData makes csjNetTrans send
        /// generated rows instead of requiring database rows.
        /// </summary>
        private void csjInstepWarrant(bool isBatch,bool isTestData)
        {
            DataTable dt = GetSelectedTerminal(isBatch);
            // An empty table means nothing was selected, so the method stops before clearing the
            // output panes.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("请选择需要同步权限的控制器！", "批量同步权限", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtResult.Text = "";
            rtErrorReport.Visible = false;
            picMark.Visible = false;
            this.Refresh();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int csjTerminalNum = Convert.ToInt32(dt.Rows[i]["TerminalNum"]);
                string csjIP = dt.Rows[i]["tComID"].ToString();
                int csjPortNum = Convert.ToInt32(dt.Rows[i]["PortNum"]);
                string xInnerVersion = dt.Rows[i]["InnerVersion"].ToString();
                // Terminals whose tComID holds a valid IP address take the TCP path. Any other
                // value falls back to the single-byte TransTxcode route in the else branch.
                if (gFunction.Match.IsValidIP(csjIP))
                {
                    //取对方IP
                    mcastAddress = IPAddress.Parse(csjIP);
                    //将IP、端口服值给对象
                    IPsender = new IPEndPoint(mcastAddress, csjPortNum);
                    // tempRemoteEP is the shared endpoint that csjConnectSocket connects to and
                    // csjSendTrans sends and receives on, so it must be assigned before
                    // csjNetTrans runs.
                    tempRemoteEP = (EndPoint)IPsender;
                    picInfo.Visible = true;
                    picInfo.Refresh();
                    // The transaction code follows the chkBatch checkbox, not the isBatch
                    // parameter: 0xD1 sends rows in groups, 0x11 sends them one per packet.
                    byte gTxcode = Convert.ToByte(chkBatch.Checked ? 0xD1 : 0x11);
                    csjNetTrans(csjTerminalNum, IPsender.Address.ToString(), IPsender.Port, gTxcode, isTestData, xInnerVersion);
                    btnStopComm.Enabled = false;
                    picInfo.Visible = false;
                    sPbNum.Value = 0;
                    // A 100-character line of '^' separates one terminal's log from the next.
                    txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n";
                }
                else
                {
                    // ResultType 2 and the 0xAA byte are handed to TransTxcode for terminals
                    // without an IP address.
                    StopMonitor = true;//关闭状态监视
                    ResultType = 2;//更新数据库――IP类型
                    TradeArray = new byte[] { 0xAA };
                    TransTxcode(csjTerminalNum);
                }
            }
        }
        /// <summary>
        /// 筛选需要批量处理的终端
        /// </summary>
        /// <param name="isBatch">该区域需要下载权限</param>
        private DataTable GetSelectedTerminal(bool isBatch)
        {
            // Builds an SQL IN list that starts with "0" so it is never empty. For example,
            // checked terminals 101 and 102 give "0,101,102". If the selected node has no Tag, the
            // query only matches TerminalNum 0.
            string filter = "0";
            if (isBatch)
            {
                // Only children of checked top-level nodes are collected; a checked child under an
                // unchecked parent is ignored.
                foreach (TreeNode xtn in tvData.Nodes)
                {
                    if (xtn.Checked)
                    {
                        for (int j = 0; j < xtn.Nodes.Count; j++)
                        {
                            if (xtn.Nodes[j].Checked)
                            {
                                DataRow dw = (DataRow)xtn.Nodes[j].Tag;
                                filter += "," + dw["TerminalNum"];
                            }
                        }
                    }
                }
            }
            else
            {
                // In single mode the filter is replaced outright by the selected terminal's
                // number.
                if (tvData.SelectedNode.Tag != null)
                {
                    DataRow dw = (DataRow)tvData.SelectedNode.Tag;
                    filter = dw["TerminalNum"].ToString();
                }
            }
            //一次发送
            DataTable dt = dal.GetDataSet("Select * from sTerminal Where TerminalNum in (" + filter + ")").Tables[0];
            return dt;
        }
        /// <summary>
        /// 发生网络交易时，进行通讯的是
        /// </summary>
        /// <param name="csjTerminalNum">终端号</param>
        private bool csjNetTrans(int csjTerminalNum, string csjIP, int csjPortNum, byte gTxcode, bool isTestData, string xInnerVersion)
        {
            // Test-data download. It checks for pending rows, probes the controller for its
            // permission counts, builds 1000 rows of 16 bytes, then sends them over TCP. It makes
            // up to three connection attempts and resumes from the last row sent after a send
            // failure. It returns true only when every row in the chosen mode has been
            // acknowledged.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            StopComm = false;//开启通讯
            // dFlag = 0 selects the rows still waiting for download for this terminal.
            DataSet dsc = dal.GetDataSet("Select * from vWarrant Where TerminalNum = " + csjTerminalNum + " and dFlag = 0");
            // With test data the row count is not checked, so the probe and download go ahead even
            // if the view has no pending rows.
            if (!isTestData)
                if (dsc.Tables[0].Rows.Count == 0)
                {
                    txtResult.SelectedText = "> [" + csjTerminalNum + "] 没有权限信息需要下载！\r\n";
                    dsc.Dispose();
                    return false;
                }

            int i = 0;
            byte[] WarrantNum = null;
            // Up to three probes using code 0x3b. A four-byte reply ends the loop early; otherwise
            // each failed try writes a failure note.
            while (i++ < 3)
            {
                txtResult.SelectedText = "> 尝试与[" + csjTerminalNum + "] 通讯……";
                WarrantNum = SendTrans2013(true, csjTerminalNum, csjIP, "", csjPortNum, 0x3b, 0, xInnerVersion);
                if ((WarrantNum != null) && (WarrantNum.Length == 4))
                    break;
                txtResult.SelectedText = " 连接失败！\r\n";
            }
            // A null reply after three tries means no usable reply was received. A reply shorter
            // than four bytes is reported as a bad return code.
            if (WarrantNum == null)
            {
                dsc.Dispose();
                return false;
            }
            else if (WarrantNum.Length < 4)
            {
                txtResult.SelectedText = " 返回码有误，连接失败！\r\n";
                dsc.Dispose();
                return false;
            }
            else
            {
                // Each pair of bytes is a big-endian 16-bit count. For example, reply bytes
                // 0x01,0x02,0x00,0x05 give path1 = 258 and path2 = 5, a total of 263.
                int path1 = WarrantNum[0] * 256 + WarrantNum[1];
                int path2 = WarrantNum[2] * 256 + WarrantNum[3];
                txtResult.SelectedText = " 连接成功！\r\n";
                txtResult.SelectedText = "控制器内权限数：" + (path1 + path2) + "条，其中排序区权限数：" + path1 + "条，非排序区权限数：" + path2 + "条。\r\n";
                //组合权限信息交易码
                #region 即时权限下载
                txtResult.SelectedText = "> 正在预组合下载到[" + csjTerminalNum + "]的权限信息……\r\n";
                // Every row is a fixed 16 bytes. The batch code below depends on that width when
                // it packs 32 rows per packet.
                int nRow = 1000;
                byte[,] buff = new byte[nRow, 16];   //材料单发卡权限区
                DateTime dtS = DateTime.Now;
                int dSeq;
                // Test rows only: the loop polls StopComm and pumps messages on every row, so the
                // Stop button can interrupt it.
                if (isTestData)
                {
                    #region 测试数据
                    for (int x2 = 0; x2 < nRow; x2++)
                    {
                        Application.DoEvents();
                        if (StopComm)
                            return false;
                        // Bytes 0 to 2 hold the row index as a 24-bit big-endian number; for
                        // example, row 999 gives 0x00, 0x03, 0xE7.
                        buff[x2, 0] = Convert.ToByte((Convert.ToInt32(x2)) >> 16);
                        buff[x2, 1] = Convert.ToByte(((Convert.ToInt32(x2)) >> 8) % 256);
                        buff[x2, 2] = Convert.ToByte((Convert.ToInt32(x2)) % 256);
                        buff[x2, 3] = 0x01;
                        buff[x2, 4] = 0x12;
                        buff[x2, 5] = 0x34;
                        buff[x2, 6] = 0x56;
                        buff[x2, 7] = 0x00;
                        buff[x2, 8] = 0x22;
                        buff[x2, 9] = 0x11;
                        buff[x2, 10] = 0x12;
                        buff[x2, 11] = 0x01;
                        buff[x2, 12] = 0x00;
                        buff[x2, 13] = 0x00;
                        buff[x2, 14] = 0x00;
                        buff[x2, 15] = 0x01;

                        txtResult.SelectedText = ".";
                    }
                    #endregion
                }
                dsc.Dispose();
                txtResult.SelectedText = "\r\n> 组合完毕";
                #endregion
                // i is reused as the connection-attempt limit (3), and dSeq counts rows already
                // acknowledged, so a reconnect resumes from there.
                i = 3;
                dSeq = 0;
                #region 联网交易
                dtS = DateTime.Now;
                // k is the attempt counter. A send failure sets k to 0, so the loop's k++ restarts
                // the count at 1 and a broken transfer gets three fresh attempts.
                for (int k = 1; k <= i; k++)
                {
                    Application.DoEvents();
                    if (StopComm)
                        return false;
                    txtResult.SelectedText = "\r\n> 正在连接设备[" + csjTerminalNum + "]……";
                    {
                        // csjConnectSocket opens a new socket to tempRemoteEP each attempt. If it
                        // fails, control goes to the retry wait below with k unchanged.
                        if (csjConnectSocket())
                        {
                            txtResult.SelectedText = "√\r\n> 连接完成，交易正在进行……";
                            sPbNum.Maximum = nRow;
                            sPbNum.Value = dSeq;
                            bool oResult = true;
                            gFunction.Trade xTrade = new gFunction.Trade();
                            txtResult.SelectedText = "\r\n> 有 " + (nRow - dSeq) + " 条权限信息需要下载！正在下载，请稍候……";
                            // Only 0x11 and 0xD1 are handled; any other code leaves oResult true,
                            // so the socket is closed and true is returned without sending
                            // anything.
                            switch (gTxcode)
                            {
                                #region 权限下载
                                case 0x11:
                                    // Starting at dSeq instead of 0 skips rows acknowledged in an
                                    // earlier attempt.
                                    for (int r = dSeq; r < nRow; r++)
                                    {
                                        byte[] datas = new byte[buff.GetLength(1)];
                                        for (int i2 = 0; i2 < buff.GetLength(1); i2++)
                                            datas[i2] = buff[r, i2];
                                        datas = xTrade.Encoder(csjTerminalNum, gTxcode, 0, datas, xInnerVersion);

                                        bool xResult = csjSendTrans(csjTerminalNum, datas);
                                        if (!xResult)
                                        {
                                            oResult = false;
                                            // The break leaves the row loop, and the reset k takes
                                            // effect when the outer for loop increments it.
                                            k = 0;
                                            break;
                                        }
                                        if (sPbNum.Value < sPbNum.Maximum)
                                            sPbNum.Value++;
                                        dSeq++;
                                    }
                                    // The summary always reports nRow rows; the extra "all
                                    // complete" text appears only when dSeq has reached nRow.
                                    if (oResult)
                                    {
                                        txtResult.SelectedText = "\r\n> 已下载 [" + nRow + "] 条权限信息！";
                                        if (dSeq == nRow)
                                            txtResult.SelectedText = "交易全部完成！";
                                        txtResult.SelectedText = "\r\n";
                                    }
                                    else
                                    {
                                        txtResult.SelectedText = "\r\n> 交易被中断，已下载 [" + sPbNum.Value + "] 条权限信息，正在尝试断点续传……";
                                    }
                                    break;
                                #endregion
                                #region 批量下传
                                // Packs up to 32 rows per packet, with the row count in the first
                                // byte. For example, 1000 rows go out as 31 packets of 32 and a
                                // last packet of 8.
                                case 0xD1:
                                    int _batch = dSeq;
                                    while (_batch < nRow)
                                    {
                                        // maxBatch is the smaller of 32 and the rows left; with 8
                                        // rows left it is 8.
                                        int maxBatch = (nRow - _batch >= 32 ? 32 : (nRow - _batch));
                                        // The payload is 16 bytes per row plus the count byte, so
                                        // a full packet is 16 × 32 + 1 = 513 bytes.
                                        byte[] xbuf = new byte[buff.GetLength(1) * maxBatch + 1];
                                        xbuf[0] = Convert.ToByte(maxBatch);
                                        int _xbuf = 1;
                                        // _xbuf starts at 1 because of the count byte. After
                                        // copying m rows it equals 16m + 1, and integer division
                                        // by 16 gives m, so the loop stops after exactly maxBatch
                                        // rows.
                                        while (_xbuf / buff.GetLength(1) < maxBatch)
                                        {
                                            for (int i2 = 0; i2 < buff.GetLength(1); i2++)
                                                xbuf[_xbuf++] = buff[_batch, i2];
                                            _batch++;
                                        }
                                        xbuf = xTrade.Encoder(csjTerminalNum, gTxcode, 0, xbuf, xInnerVersion);

                                        bool xResult = csjSendTrans(csjTerminalNum, xbuf);
                                        if (!xResult)
                                        {
                                            oResult = false;
                                            k = 0;
                                            break;
                                        }
                                        // Progress and dSeq move by a whole group only after the
                                        // controller acknowledges that packet.
                                        sPbNum.Value += maxBatch;
                                        dSeq += maxBatch;
                                    }
                                    if (oResult)
                                    {
                                        txtResult.SelectedText = "\r\n> 已下载 [" + nRow + "] 条权限信息！";
                                        if (dSeq == nRow)
                                            txtResult.SelectedText = "交易全部完成，";
                                        txtResult.SelectedText = "\r\n";
                                    }
                                    else
                                    {
                                        txtResult.SelectedText = "\r\n> 交易被中断，已下载 [" + sPbNum.Value + "] 条权限信息，正在尝试断点续传……";
                                    }
                                    break;
                                #endregion
                            }
                            if (oResult)
                            {
                                csjDisConnectSocket(csjTerminalNum);
                                return oResult;
                            }
                        }
                    }
                    // Reaching the limit without success shows the failure box; the loop then ends
                    // and the method returns false.
                    if (k == i)
                    {
                        txtResult.SelectedText = "交易失败！";
                        MessageBox.Show("> TCP通讯故障，暂时无法与设备[" + csjTerminalNum + "]通讯，请稍后重试！");
                    }
                    else
                    {
                        // Between attempts the method waits three seconds in a loop that keeps the
                        // UI responsive and drives the sPb bar. A stop request skips the wait.
                        if (!StopComm)
                        {
                            DateTime dtD = DateTime.Now;
                            sPb.Maximum = 3;
                            sPb.Value = 0;
                            txtResult.SelectedText = "\r\n\r\n> " + sPb.Maximum + " 秒后尝试重新连接……";
                            while (System.DateTime.Now.Subtract(dtD).Seconds < sPb.Maximum)
                            {
                                Application.DoEvents();
                                sPb.Value = System.DateTime.Now.Subtract(dtD).Seconds;
                            }
                            sPb.Value = 0;
                        }
                    }
                }
                #endregion
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            return false;
        }
        /// <summary>
        /// 即时下载模式
        /// </summary>
        private bool csjNetTrans(int csjTerminalNum, string csjIP, int csjPortNum, byte gTxcode,byte[,] xWarrantBuff,string xInnerVersion)
        {
            // Download mode for caller-supplied rows. It sets the shared endpoint from csjIP and
            // csjPortNum, then sends xWarrantBuff under one of several codes. It uses the same
            // three-attempt reconnect and dSeq resume scheme as the overload above. The form title
            // shows live progress and is restored afterwards.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            StopComm = false;//开启通讯
            //取对方IP
            mcastAddress = IPAddress.Parse(csjIP);
            //将IP、端口服值给对象
            IPsender = new IPEndPoint(mcastAddress, csjPortNum);
            tempRemoteEP = (EndPoint)IPsender;
            #region 联网交易准备
            int i = 3;
            int dSeq = 0;
            // The number of rows is the first dimension of xWarrantBuff, and the row width is its
            // second dimension.
            int nRow = xWarrantBuff.GetLength(0);
            DateTime dtS = DateTime.Now;
            for (int k = 1; k <= i; k++)
            {
                Application.DoEvents();
                if (StopComm)
                    return false;
                txtResult.SelectedText = "\r\n> 正在与 [" + csjTerminalNum + "] 建立常连接 ……";
                {
                    if (csjConnectSocket())
                    {
                        txtResult.SelectedText = "√\r\n· 连接完成，交易正在进行……";
                        sPbNum.Maximum = nRow;
                        sPbNum.Value = dSeq;
                        bool oResult = true;
                        // The original title is saved so progress text such as " [12/40]" can be
                        // appended and later removed.
                        string _rlt = this.Text;
                        gFunction.Trade xTrade = new gFunction.Trade();

                        switch (gTxcode)
                        {
                            #region 权限下载
                            // Codes 0x10 and 0x11 both send one row per packet.
                            case 0x10:
                            case 0x11:
                                //权限下传
                                txtResult.SelectedText = "\r\n· 有 " + (nRow - dSeq) + " 条权限信息需要下载！正在下载，请稍候……";
                                for (int k1 = dSeq; k1 < nRow; k1++)
                                {
                                    byte[] datas = new byte[xWarrantBuff.GetLength(1)];
                                    for (int i2 = 0; i2 < xWarrantBuff.GetLength(1); i2++)
                                        datas[i2] = xWarrantBuff[k1, i2];
                                    // A row made only of zero bytes is skipped. It is not sent and
                                    // does not advance dSeq or the progress bar.
                                    bool isZero = true;
                                    for (int k2 = 0; k2 < datas.Length; k2++)
                                    {
                                        if (datas[k2] != 0)
                                        {
                                            isZero = false;
                                            break;
                                        }
                                    }
                                    if (isZero)
                                        continue;
                                    datas = xTrade.Encoder(csjTerminalNum, gTxcode, 0, datas, xInnerVersion);

                                    bool xResult = csjSendTrans(csjTerminalNum, datas);
                                    if (!xResult)
                                    {
                                        oResult = false;
                                        // Resetting k gives the reconnect a fresh set of three
                                        // attempts, and resuming starts from the current dSeq.
                                        k = 0;
                                        break;
                                    }
                                    if (sPbNum.Value < sPbNum.Maximum)
                                        sPbNum.Value++;
                                    dSeq++;
                                    this.Text = _rlt + " [" + sPbNum.Value + "/" + sPbNum.Maximum + "]";
                                }
                                if (oResult)
                                {
                                    txtResult.SelectedText = "\r\n· 已下载 [" + nRow + "] 条权限信息！";
                                    if (dSeq == nRow)
                                        txtResult.SelectedText = "交易全部完成！";
                                    txtResult.SelectedText = "\r\n";
                                }
                                else
                                {
                                    txtResult.SelectedText = "\r\n· 交易被中断，已下载 [" + sPbNum.Value + "] 条权限信息，正在尝试断点续传……";
                                }
                                break;
                            #endregion
                            #region 批量下传
                            case 0xD1:
                                txtResult.SelectedText = "\r\n· 有 " + (nRow - dSeq) + " 条权限信息需要下载！正在下载，请稍候……";
                                int n = xWarrantBuff.GetLength(1);
                                // The group size depends on the row width: 32 rows when rows are
                                // 16 bytes wide, otherwise 16. So with 20-byte rows each full
                                // packet carries 16 × 20 + 1 = 321 bytes.
                                int batch = (n.Equals(16) ? 32 : 16);
                                int _batch = dSeq;
                                while (_batch < nRow)
                                {
                                    // The last group is shorter when fewer rows remain; for
                                    // example, 40 rows of width 16 go as groups of 32 and 8.
                                    int maxBatch = (nRow - _batch >= batch ? batch : (nRow - _batch));
                                    byte[] xbuf = new byte[xWarrantBuff.GetLength(1) * maxBatch + 1];
                                    xbuf[0] = Convert.ToByte(maxBatch);
                                    int _xbuf = 1;
                                    // Stops after maxBatch rows as long as the row width is at
                                    // least 2. With width 16 and two rows, _xbuf goes 1, 17, 33,
                                    // and 33 / 16 = 2 ends the loop.
                                    while (_xbuf / xWarrantBuff.GetLength(1) < maxBatch)
                                    {
                                        for (int i2 = 0; i2 < xWarrantBuff.GetLength(1); i2++)
                                            xbuf[_xbuf++] = xWarrantBuff[_batch, i2];
                                        _batch++;
                                    }
                                    xbuf = xTrade.Encoder(csjTerminalNum, gTxcode, 0, xbuf, xInnerVersion);

                                    bool xResult = csjSendTrans(csjTerminalNum, xbuf);
                                    if (!xResult)
                                    {
                                        oResult = false;
                                        k = 0;
                                        break;
                                    }
                                    sPbNum.Value += maxBatch;
                                    dSeq += maxBatch;
                                    this.Text = _rlt + " [" + sPbNum.Value + "/" + sPbNum.Maximum + "]";
                                }
                                if (oResult)
                                {
                                    txtResult.SelectedText = "\r\n· 已下载 [" + nRow + "] 条权限信息！";
                                    if (dSeq == nRow)
                                        txtResult.SelectedText = "交易全部完成！";
                                    txtResult.SelectedText = "\r\n";
                                }
                                else
                                {
                                    txtResult.SelectedText = "\r\n· 交易被中断，已下载 [" + sPbNum.Value + "] 条权限信息，正在尝试断点续传……";
                                }
                                break;
                            #endregion
                            #region 大型点阵屏
                            // Sends each RecConfig*.ini file in the LedConfig folder as text for
                            // one display. Every send result is only logged, so this case always
                            // ends with oResult true.
                            case 0x01:
                                DirectoryInfo dir = new DirectoryInfo(Application.StartupPath + "\\LedConfig\\");
                                FileInfo[] files = dir.GetFiles();
                                // An ordinal name sort makes the order independent of culture, so
                                // RecConfig10.ini sorts before RecConfig2.ini.
                                Array.Sort(files, (a, b) => string.CompareOrdinal(a.Name, b.Name));
                                Byte rNum = 0;
                                txtResult.SelectedText = "\r\n";
                                foreach (FileInfo reTurn in files)
                                {
                                    if (reTurn.Name.EndsWith(".ini") && reTurn.Name.StartsWith("RecConfig"))
                                    {
                                        ClassIniFile iniFile = new ClassIniFile(reTurn.FullName);
                                        string rec = iniFile.GetString("RecConfig", "RecContent", "");
                                        int speed = iniFile.GetInt("RecConfig", "RecSpeed", 10);
                                        // The text is converted with the system default ANSI
                                        // encoding, so the byte count can differ from the
                                        // character count.
                                        byte[] buffer = System.Text.Encoding.Default.GetBytes(rec);
                                        byte[] barray = new byte[buffer.Length + 4];
                                        // Header: a two-byte big-endian length, then speed, then
                                        // screen number. For example, 300 text bytes give 0x01,
                                        // 0x2C. Convert.ToByte throws if the speed exceeds 255 or
                                        // the text reaches 65536 bytes.
                                        barray[0] = Convert.ToByte(buffer.Length / 256);
                                        barray[1] = Convert.ToByte(buffer.Length % 256);
                                        barray[2] = Convert.ToByte(speed); //反显数速
                                        barray[3] = Convert.ToByte(rNum);  //屏的编号
                                        for (int j = 0; j < buffer.Length; j++) barray[j + 4] = buffer[j];
                                        barray = xTrade.Encoder(csjTerminalNum, gTxcode, 0, barray, xInnerVersion);
                                        if (csjSendTrans(csjTerminalNum, barray))
                                            txtResult.SelectedText = "屏显" + (rNum + 1) + "发送成功！\r\n";
                                        else
                                            txtResult.SelectedText = "屏显" + (rNum + 1) + "发送失败！\r\n";

                                    }
                                    // rNum goes up for every file in the folder, matching or not,
                                    // so a screen's number is its file's position in name order.
                                    rNum++;
                                }
                                break;
                            #endregion
                            default:
                                break;
                        }
                        // The title is restored before the result check, so it is restored whether
                        // the sends succeeded or not.
                        this.Text = _rlt;
                        if (oResult)
                        {
                            csjDisConnectSocket(csjTerminalNum);
                            return oResult;
                        }
                    }
                }
                if (k == i)
                {
                    txtResult.SelectedText = "交易失败！";
                    MessageBox.Show("> TCP通讯故障，暂时无法与设备[" + csjTerminalNum + "]通讯，请稍后重试！");
                }
                else
                {
                    if (!StopComm)
                    {
                        DateTime dtD = DateTime.Now;
                        sPb.Maximum = 3;
                        sPb.Value = 0;
                        txtResult.SelectedText = "\r\n\r\n> " + sPb.Maximum + " 秒后尝试重新连接……";
                        try
                        {
                            while (System.DateTime.Now.Subtract(dtD).Seconds < sPb.Maximum)
                            {
                                Application.DoEvents();
                                sPb.Value = System.DateTime.Now.Subtract(dtD).Seconds;
                            }
                        }
                        catch
                        { }
                        sPb.Value = 0;
                    }
                }
            }
            #endregion
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return false;
        }
        /// <summary>
        /// 套接字发送包信号（发出）
        /// </summary>
        /// <returns>返回包是否有效。</returns>
        private bool csjSendTrans(int csjTerminalNum, byte[] xDataBuff)
        {
            // With i fixed at 1 this makes a single send attempt, and the catch block goes to the
            // empty branch without sleeping. It returns true only when a complete reply is
            // received and ParseReceivedData accepts it.
            int i = 1;
            for (int j = 1; j <= i; j++)
            {
                Application.DoEvents();
                if (StopComm)
                    return false;
                ReceiveBuf.Initialize();
                ReceiveBufLen = 0;
                try
                {
                    // After sending, the method pauses 125 ms unless the second digit of the
                    // terminal number is 7 (for example 17001). The reply is then collected until
                    // ReceiveTimeout runs out; csjConnectSocket sets that to 3000 ms.
                    int xLen = xSocket.SendTo(xDataBuff, 0, xDataBuff.Length, System.Net.Sockets.SocketFlags.None, tempRemoteEP);
                    //等待数据包返回时间差
                    if(!string.Equals(csjTerminalNum.ToString().Substring(1,1),"7"))
                        Thread.Sleep(125);
                    DateTime dtStart = DateTime.Now;
                    byte[] TotalBuff = new byte[1024];
                    int bufLen = 0;
                    // Chunks are appended to TotalBuff until the last received byte is 0xB7, which
                    // the code treats as the end of the reply.
                    while (DateTime.Now.Subtract(dtStart).TotalMilliseconds < xSocket.ReceiveTimeout)
                    {
                        Application.DoEvents();
                        if (StopComm)
                            return false;
                        // Any exception here, including a socket error, is caught below, and the
                        // method then returns false.
                        ReceiveBufLen = xSocket.ReceiveFrom(ReceiveBuf, ReceiveBuf.Length, System.Net.Sockets.SocketFlags.None, ref tempRemoteEP);//接收SERVER端响应
                        if (ReceiveBufLen <= 0)
                            continue;
                        //临时替换ReceiveBuf为TotalBuff;
                        for (int k = 0; k < ReceiveBufLen; k++)
                        {
                            TotalBuff[bufLen++] = ReceiveBuf[k];
                        }
                        //包尾识别，则认为返回的包已结束了
                        if (TotalBuff[bufLen - 1] == 0xB7)
                        {
                            // The whole reply is copied back into ReceiveBuf with its full length,
                            // because ParseReceivedData reads only those two fields.
                            TotalBuff.CopyTo(ReceiveBuf, 0);
                            ReceiveBufLen = bufLen;
                            return ParseReceivedData(csjTerminalNum);
                        }
                    }
                }
                catch (System.Exception xError)
                {
                    string xErrorCode = xError.ToString();
                    if (j == i)
                    { }
                    else
                        Thread.Sleep(1000);
                }
            }
            return false;
        }
        /// <summary>
        /// 解包操作
        /// </summary>
        /// <param name="xTerminalNum">终端号</param>
        private bool ParseReceivedData(int xTerminalNum)
        {
            // Copies exactly ReceiveBufLen bytes so that Decoder sees only the current reply.
            byte[] p301 = new byte[ReceiveBufLen];
            for (int i = 0; i < ReceiveBufLen; i++) p301[i] = ReceiveBuf[i];
            gFunction.Trade reTrade = new gFunction.Trade();
            #region 再进行加密码转变
            //获取交易码
            byte[] reBodyBuff = null;
            // Decoder returns a result string and fills reBodyBuff through the ref argument. A
            // null body means decoding failed, and the string is logged.
            string xRlt = reTrade.Decoder(p301, xTerminalNum, ref reBodyBuff);
            if (reBodyBuff == null)
            {
                txtResult.SelectedText = xRlt + "\r\n";
                return false;
            }
            // Only the result "0533" counts as an accepted reply; every other decoded result
            // returns false.
            if (xRlt.Equals("0533"))
                return true;
            #endregion
            return false;
        }

        private bool csjConnectSocket()
        {
            // A new TCP socket replaces xSocket on each connection attempt, with a 3000 ms receive
            // timeout that csjSendTrans also uses as its wait limit.
            xSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            //设定接收数据出时限
            xSocket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 3000);
            //设定为异步通讯
            xSocket.Blocking = false;
            try
            {
                // A non-blocking Connect usually throws right away with Winsock's would-block code
                // (10035) while the handshake continues.
                xSocket.Connect(tempRemoteEP);
            }
            catch (SocketException Error)
            {
                #region 异步连接校验

                //如错误返回码等于10035，则可能等待足够长的时间连接可能建立，返回true
                if (Error.NativeErrorCode.Equals(10035))
                {
                    // Polls for up to 1,000,000 µs (one second) for the socket to become writable,
                    // which means the connection is up; the socket is then switched back to
                    // blocking.
                    if (xSocket.Poll(1000000, SelectMode.SelectWrite))
                        xSocket.Blocking = true;
                    else
                        return false;
                }
                else
                    return false;
                #endregion
            }
            return true;
        }

        private void csjDisConnectSocket(int csjTerminalNum)
        {
            // Shutdown and Close errors are swallowed, so disconnecting never stops the caller
            // from returning its result.
            try
            {
                txtResult.SelectedText = "> 断开与 [" + csjTerminalNum + "] 的常连接！";
                xSocket.Shutdown(SocketShutdown.Both);
                xSocket.Close();
            }
            catch
            { }
        }
        private void btnInstepWarrant_Click(object sender, EventArgs e)
        {
            // Single selected terminal, using generated test rows.
            csjInstepWarrant(false, true);
        }

        private void tmInstepWarrantOften_Click(object sender, EventArgs e)
        {
            // Single selected terminal, using the database rows still pending.
            csjInstepWarrant(false, false);
        }

        /// <summary>
        /// 批量下载
        /// </summary>
        private void tmInstepWarrantBatchOften_Click(object sender, EventArgs e)
        {
            // All checked terminals, using the database rows still pending.
            csjInstepWarrant(true, false);
        }

        #endregion
        private void button1_Click(object sender, EventArgs e)
        {
            // Forwards the button to the menu handler so both controls do the same thing.
            mnuInstepWarrant_Click(sender, e);
        }

        private void chkOften_CheckedChanged(object sender, EventArgs e)
        {
            // Together with chkBatch_CheckedChanged this keeps the rule that batch mode implies
            // chkOften is checked. Unchecking chkOften also unchecks chkBatch.
            if (!chkOften.Checked)
                chkBatch.Checked = false;
        }

        private void chkBatch_CheckedChanged(object sender, EventArgs e)
        {
            // Checking batch mode forces chkOften on. The two handlers do not loop, because each
            // one only changes the other box in the direction that box's handler ignores.
            if (chkBatch.Checked)
                chkOften.Checked = true;
        }
        #region 数据库权限信息下载（测试用）
        private void bmClearWarrantInDB_Click(object sender, EventArgs e)
        {
            // The input box is reused on every pass. Its default text is cleared each time so a
            // wrong entry is not shown again.
            frmInputBox xfrmInput = new frmInputBox();
            xfrmInput.Caption = "输入密码";
            xfrmInput.Prompt = "请输入操作密码(请填写：123456)";
            xfrmInput.PasswordChar = "*";
            xfrmInput.MaxLength = 6;
            // The loop repeats until the entry matches the fixed text shown in the prompt, or the
            // dialog is closed without OK, which cancels the whole action.
            while (true)
            {
                xfrmInput.DefaultText = "";
                if (xfrmInput.ShowDialog() != DialogResult.OK)
                    return;
                if (xfrmInput.InputText.Equals("123456"))
                {
                    break;
                }
                else
                {
                    MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The terminal comes from the selected tree node's DataRow, and the user must confirm
            // again before anything is deleted.
            int xTerm = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            if (MessageBox.Show("确定清除数据库内关于 [" + xTerm + "] 的权限信息？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Any return value of zero or more counts as success, including zero rows deleted.
            if (dal.ExecSQL("Delete from mWarrant Where TerminalNum = " + xTerm) >= 0)
            {
                MessageBox.Show("操作完成！", "操作提示");
            }
            else
                MessageBox.Show("权限操作未完成，请重试！", "操作提示");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 清除设备内的权限信息
        /// </summary>
        private void tmClearWarrantInHard_Click(object sender, EventArgs e)
        {
            // Same password loop as the database clear, but here the controller's own stored
            // permissions are cleared.
            frmInputBox xfrmInput = new frmInputBox();
            xfrmInput.Caption = "输入密码";
            xfrmInput.Prompt = "请输入操作密码(请填写：123456)";
            xfrmInput.PasswordChar = "*";
            xfrmInput.MaxLength = 6;
            while (true)
            {
                xfrmInput.DefaultText = "";
                if (xfrmInput.ShowDialog() != DialogResult.OK)
                    return;
                if (xfrmInput.InputText.Equals("123456"))
                {
                    break;
                }
                else
                {
                    MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            int xTerm = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            if (MessageBox.Show("确定清除控制器 [" + xTerm + "] 内的权限信息？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Monitoring is stopped and the clear command byte is placed in TradeArray before
            // TransTxcode sends it to the selected terminal.
            StopMonitor = true;//关闭状态监视
            ResultType = 1;
            TradeArray = new byte[] { 0x12 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }
        #endregion
    }
}
