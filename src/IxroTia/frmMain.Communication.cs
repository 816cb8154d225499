/*
 * Sends trade codes to door and attendance controllers and collects their replies over a serial
 * port, a MyTrans2013.ToSocket connection or a raw TCP socket. Every path builds its frame with
 * gFunction.Trade.Encoder, leaves the reply in the shared ReceiveBuf and ReceiveBufLen, and passes
 * it to ProcessData. The serial and raw-socket paths wait for a reply whose last byte is 183.
 * NetTrans and NetTransX connect, then walk TradeArray in order, taking each int argument from
 * GetTxData, database rows or form state and logging labels to txtResult. StopComm ends waits and
 * batches, and CommitTcpTradeX rebuilds its socket from the ServerIP and xSocket fields that
 * NetTransX sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using MyTrans2013;
using gFunction;

namespace IxroTia
{
    /// <summary>
    /// 城堡考勤软件主体框架
    /// </summary>
    public partial class frmMain : XCPublic.frmBase
    {
        #region 交易代码方法

        #region 获取不同交易传送的数据量
        /// <summary>
        /// 获取不同交易需要传送的值
        /// </summary>
        /// <param name="Txcode">交易代码</param>
        /// <param name="TerminalNum">终端编号</param>
        private int GetTxData(byte Txcode, int TerminalNum, int DoorNum, int ReaderNum)
        {
            // TxData stays 0 for every code that only writes a log label, and for unknown codes.
            // Each label is written without a line break, so the next text written to txtResult
            // continues on the same line.
            int TxData = 0;
            // The DataSet is created up front so the single Dispose after the switch covers both
            // the branches that query sTerminal and those that do not; a query branch replaces
            // this instance with the one dal returns.
            DataSet ds = new DataSet();
            switch (Txcode)
            {
                case 0xF1:  //设置锁开门是否分开
                    // Reads the terminal's row from sTerminal and sends its DoorLockDivide value;
                    // with no matching row TxData stays 0. The 0x23, 0x29, 0x2C, 0x71 and 0x73
                    // cases follow the same pattern with other columns.
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0) TxData = Convert.ToInt32(ds.Tables[0].Rows[0]["DoorLockDivide"]);
                    txtResult.SelectedText = "> 设置门锁状态是否分开：";
                    break;
                case 0xF2:  //查询锁开门是否分开
                    txtResult.SelectedText = "> 查询门锁状态是否分开：";
                    break;
                case 0x93:
                    // Type0x93 is form state set before the call, and its raw value is what gets
                    // sent. Values below 3 are logged as enabling the active-initiation feature,
                    // and 3 or more as disabling it. For example, Type0x93 = 1 logs enable and
                    // sends 1.
                    TxData = Type0x93;
                    txtResult.SelectedText = "> 「" + TerminalNum + "」" + ((Type0x93 < 3) ? "开启" : "关闭") + "主动发起功能：";
                    break;
                case 0x94: //查询是否开启主动发起功能
                    txtResult.SelectedText = "> 查询主动发起功能是否开启：";
                    break;
                case 0x86:
                    // Sends the OpenOrClose flag as 1 for true and 0 for false; no label is
                    // written for this code.
                    TxData = ((OpenOrClose) ? 1 : 0);
                    break;
                case 0x12:
                    txtResult.SelectedText = "> 清除权限：";
                    break;
                case 0x14:
                    txtResult.SelectedText = "> 清除时段表：";
                    break;
                case 0x89:
                    txtResult.SelectedText = "> 设置首卡开门及非法卡刷卡次数超限报警次数：";
                    break;
                case 0x18:
                    txtResult.SelectedText = "> 清除节假日表：";
                    break;
                case 0x1C:
                    txtResult.SelectedText = TerminalNum + "> 校准时间：";
                    break;
                case 0xA1:
                    txtResult.SelectedText = TerminalNum + "> 清空指纹库：";
                    break;
                case 0xD6:
                    txtResult.SelectedText = "> 查询云设备门信息：";
                    break;
                case 0xDA:
                    txtResult.SelectedText = "> 查询云设备人员信息表：";
                    break;
                case 0xD5:
                    txtResult.SelectedText = "> 下载云设备门信息：";
                    break;
                case 0xD7:
                    txtResult.SelectedText = "> 清空云设备人员信息表：";
                    break;
                case 0xD8:
                    txtResult.SelectedText = "> 下载一条人员信息：";
                    break;
                case 0x76:
                    txtResult.SelectedText = TerminalNum + "> 清除胁迫卡：";
                    break;
                case 0x1D:
                    txtResult.SelectedText = "> 清除流水：";
                    break;
                case 0x23:
                    // 0x23 also opens a banner line built from two runs of 25 dashes around the
                    // heading, marking the start of a controller-sync section in the log before
                    // the alarm-duration label.
                    txtResult.SelectedText = "".PadLeft(25, '-') + "【同步控制器信息】"+"".PadLeft(25, '-')+"\r\n";
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0) TxData = Convert.ToInt32(ds.Tables[0].Rows[0]["WarnTime"]);
                    txtResult.SelectedText = "> 同步报警持续时间：";
                    break;
                case 0x29:
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0) TxData = Convert.ToInt32(ds.Tables[0].Rows[0]["InterLock"]);
                    txtResult.SelectedText = "> 同步门互锁方式：";
                    break;
                case 0x2C:
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0) TxData = Convert.ToInt32(ds.Tables[0].Rows[0]["WarnRecord"]);
                    txtResult.SelectedText = "> 同步报警流水使能标志：";
                    break;
                case 0x71:
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0) TxData = Convert.ToInt32(ds.Tables[0].Rows[0]["DssMode"]);
                    txtResult.SelectedText = "> 同步门磁模式：";
                    break;
                case 0x73:
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0) TxData = Convert.ToInt32(ds.Tables[0].Rows[0]["RelayMode"]);
                    txtResult.SelectedText = "> 同步继电器模式：";
                    break;
                case 0x1E:
                    txtResult.SelectedText = "> 清空常开常闭信息：";
                    break;
                case 0xE9:
                    txtResult.SelectedText = "> 清除首卡区权限：";
                    break;
                case 0x2A:
                    txtResult.SelectedText = "> 清空超级开门密码：";
                    break;
                case 0x2f:
                    txtResult.SelectedText = "> 防潜入进出门数清零：";
                    break;
                case 0x51:  //设置继电器为吸合状态（20090312之前在该次交易中使用乘2的关系）
                    gFunction.NormalFunction gnf = new gFunction.NormalFunction();
                    // The door number comes from the DataRow in the selected tree node's Tag, so a
                    // node must be selected and carry such a row. The number is made zero-based
                    // and, when the version string starts with "2009", doubled: DoorNum 3 gives 4
                    // on such versions and 2 otherwise.
                    if (gnf.GetVersion().StartsWith("2009")) TxData = (Convert.ToInt32(((DataRow)(tvData.SelectedNode.Tag))["DoorNum"]) - 1) * 2;
                    else TxData = Convert.ToInt32(((DataRow)(tvData.SelectedNode.Tag))["DoorNum"]) - 1;
                    break;
                case 0x75: //查询用户信息表
                    txtResult.SelectedText = "> 查询时段↓";
                    break;
                case 0x96: //扩展查询用户信息表
                    txtResult.SelectedText = "> 查询扩展时段↓";
                    break;
                default:
                    TxData = 0;
                    break;
            }
            // ds is never null at this point, so this always disposes whichever DataSet the switch
            // last held.
            if (ds != null) ds.Dispose();
            return TxData;
        }
        #endregion

        #region 根据参数交易操作
        /// <summary>
        /// 根据参数交易操作
        /// </summary>
        private bool CommitComTrade(byte xTxcode, int xTxData, int xTerminalNum, byte[] DataBuff)
        {
            // SendComTrans clears ReceiveBufLen before writing, so the wait below only sees bytes
            // that belong to this exchange.
            SendComTrans(xTerminalNum, xTxcode, xTxData, DataBuff);
            Sleep(100);
            // The loop body runs once. It pumps pending UI messages, honours StopComm, and then
            // waits up to five seconds for a complete reply.
            for (int i = 0; i < 1; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                if (StopComm) break;
                if (WaitComm(5)) break; //等待通讯返回
            }
            // Success here depends only on ReceiveBufLen being non-zero, not on what WaitComm
            // returned, so a stopped or timed-out wait that still gathered bytes passes them on.
            sPb.Value = 0;
            if (ReceiveBufLen == 0) return false;//没有接收到任何数据，认为无卡;
            // The serial path passes no socket, false and port 0, where the TCP paths pass true
            // and their port. ProcessData reads the reply from ReceiveBuf and ReceiveBufLen.
            ProcessData(null,xTxcode, xTerminalNum, false, 0); //按软件模式对返回数据进行分类处理。
            return true;
        }
        /// <summary>
        /// 等待串口通讯返回
        /// </summary>
        /// <param name="WaitSeconds">等待时间(单位：秒)</param>
        private bool WaitComm(int WaitSeconds)
        {
            try
            {
                // Elapsed time drives both the timeout and the progress bar, whose maximum is the
                // wait in seconds. Each time the elapsed seconds pass the bar's value, "…… " is
                // appended to the log, so a five-second wait prints about one group per second.
                System.DateTime BeginTime = System.DateTime.Now;
                sPb.Value = 0;
                sPb.Maximum = WaitSeconds;
                do
                {
                    // A stop request leaves the loop and the method then returns true, so callers
                    // must look at StopComm or the received length themselves.
                    if (StopComm) break;
                    System.Windows.Forms.Application.DoEvents();
                    System.TimeSpan ElapsedTime = System.DateTime.Now.Subtract(BeginTime);
                    // The timeout is reported once the seconds count exceeds WaitSeconds; with
                    // WaitSeconds 5 this happens when the count reaches 6, after which the bar is
                    // reset and false returned.
                    if (ElapsedTime.Seconds > WaitSeconds)
                    {
                        txtResult.SelectedText = "通讯超时！\r\n";
                        sPb.Value = 0;
                        return false;
                    }
                    if (ElapsedTime.Seconds > sPb.Value) txtResult.SelectedText += "…… ";
                    sPb.Value = ElapsedTime.Seconds;
                }
                while (ReceiveBufLen <= 0 || ReceiveBuf[ReceiveBufLen - 1] != 183);
                return true;
            }
            catch
            {
                // Any exception is reported as a failed wait, without the timeout message.
                return false;
            }
        }
        /// <summary>
        /// 通用发送函数
        /// </summary>
        private void SendComTrans(int TerminalNum, byte Txcode, int TxcodeData, byte[] DataBuff)
        {
            // Resetting ReceiveBufLen to 0 is what marks the buffer empty for WaitComm and
            // CommitComTrade.
            ReceiveBuf.Initialize();
            ReceiveBufLen = 0;
            gFunction.Trade objTrade = new gFunction.Trade();
            // Trade.Encoder builds the whole outgoing frame from the terminal number, trade code,
            // int argument and optional data block. The serial path passes an empty inner version,
            // while CommitTcpTrade passes the socket's xInnerVersion.
            byte[] dt = objTrade.Encoder(TerminalNum, Txcode, TxcodeData, DataBuff,"");
            // The full encoded frame is written here; the reply is collected afterwards by the
            // caller's wait, not in this method.
            SerialPort1.Write(dt, 0, dt.Length);        
        }
        #endregion

        #region 网络交易(Socket)
        /// <summary>
        /// 网络交易处理(Socket)
        /// </summary>
        private bool NetTrans(int xTerminalNum, string xIP, int PortNum, string xUserName, string xUserPwd)
        {
            // ServerIP is saved on the form as shared state, and MyUserName and MyUserPwd are
            // refreshed on every attempt before the library connect.
            this.ServerIP = xIP;
            // HaveTxcode counts connection attempts from 0. After the fourth failed attempt (count
            // 3), the method reports the failure and returns false, with no pause between
            // attempts.
            int HaveTxcode = -1;
            do
            {
                txtResult.SelectedText = xTerminalNum + "> 正在连接设备……\r\n";
                HaveTxcode++;
                this.MyUserName = xUserName;
                this.MyUserPwd = xUserPwd;
                // On a successful connect, every trade code in TradeArray is run in order over
                // this one connection. The socket is then closed and the loop exits with true.
                if (MySocket.csjConnectSocket(xIP, PortNum, xTerminalNum, this.MyUserName, this.MyUserPwd))
                {
                    btnStopComm.Enabled = true;
                    foreach (byte b in TradeArray)
                    {
                        // StopComm is checked before each code, so a stop request ends the batch
                        // between trades rather than during one.
                        if (StopComm) break;
                        NormalFunction nf = new NormalFunction();
                        // Codes that CheckTxcode rejects for this terminal are skipped, with a
                        // message box only when ResultType is 1 or 3. Codes 0x22 and 0xAA go to
                        // DownloadDoorInfo and InstepWarrant. The remaining codes pick one of the
                        // branches below, which may send a different trade code than the one
                        // listed.
                        if (!nf.CheckTxcode(xTerminalNum, b))
                        {
                            if (ResultType == 1 || ResultType == 3) System.Windows.Forms.MessageBox.Show("该交易在板卡属性中未被支持！", "操作提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                            if (b.Equals(0x22))
                                DownloadDoorInfo(xTerminalNum,true);
                            else
                                if (b.Equals(0xAA))
                                    InstepWarrant(xTerminalNum,true);
                                else
                                    if (b.Equals(0x01))
                                    {
                                        // The first digit of the terminal number bounds the door
                                        // loop, so terminal 40012 runs i from 0 to 3. Each trade
                                        // 0x22 packs the zero-based door index into the high byte
                                        // and the delay into the low byte. For example, i = 2 with
                                        // delay 6 sends 0x0206 (518); the log labels 6 as 0.6 s
                                        // and 30 as 3 s.
                                        for (int i = 0; i < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                                        {
                                            string xxx = nf.GetVersion();
                                            // The value sent depends on the version string from
                                            // GetVersion: prefixes "0801" and "2009" get 6, and
                                            // any other version gets 30.
                                            if (xxx.StartsWith("0801") || xxx.StartsWith("2009"))
                                            {
                                                txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(0.6秒)：";
                                                CommitTcpTrade(MySocket, 0x22, ((i) << 8) + 6, xTerminalNum, null, PortNum);
                                            }
                                            else
                                            {
                                                txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(3秒)：";
                                                CommitTcpTrade(MySocket, 0x22, ((i) << 8) + 30, xTerminalNum, null, PortNum);
                                            }
                                        }
                                    }
                                    else
                                        if (b.Equals(0x02))
                                        {
                                            // Code 0x02 is carried out as trade 0xE1 per door,
                                            // again with the door index in the high byte and 4 in
                                            // the low byte. Door 1 (i = 0) sends 4, and door 2
                                            // sends 260.
                                            for (int i = 0; i < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                                            {
                                                txtResult.SelectedText = "> 初始化" + (i + 1) + "号门开门超时时间(4秒)：";
                                                CommitTcpTrade(MySocket, 0xe1, ((i) << 8) + 4, xTerminalNum, null, PortNum);
                                            }
                                        }
                                        else
                                            if (b.Equals(0x1a))
                                            {
                                                // The two-byte block holds the up and down elevator
                                                // counts from the terminal's sTerminal row, each
                                                // converted to a byte, so a count above 255 makes
                                                // Convert.ToByte throw. A terminal with no row ends
                                                // the whole batch with false right here.
                                                byte[] DataBuff = new byte[2];
                                                DataSet ds = dal.GetDataSet("select * from sTerminal where TerminalNum = " + xTerminalNum);
                                                if (ds.Tables[0].Rows.Count <= 0) return false;
                                                DataRow drt = ds.Tables[0].Rows[0];
                                                int UPElevatorNum = Convert.ToInt32(drt["UPElevatorNum"].ToString());
                                                int DOWNElevatorNum = Convert.ToInt32(drt["DOWNElevatorNum"].ToString());
                                                ds.Dispose();
 
                                                DataBuff[0] = Convert.ToByte(UPElevatorNum);
                                                DataBuff[1] = Convert.ToByte(DOWNElevatorNum);
                                                txtResult.SelectedText = "> 下载电梯的楼层分布参数：";
                                                CommitTcpTrade(MySocket, 0x1a, 0, xTerminalNum, DataBuff, PortNum);
                                            }
                                            else
                                                if (b.Equals(0x03))
                                                {
                                                    // Code 0x03 is sent as trade 0x23 with 0x0A (10),
                                                    // matching the 10-second label.
                                                    txtResult.SelectedText = "> 初始化报警延时时间(10秒)：";
                                                    CommitTcpTrade(MySocket, 0x23, 0x0a, xTerminalNum, null, PortNum);
                                                }
                                                else
                                                    if (b.Equals(0x89))
                                                    {
                                                        // For each reader slot 0 to 3, the 8-byte block
                                                        // holds FirstCard at byte slot and invalidCount at
                                                        // byte slot + 4. Slots with no sReader row stay 0.
                                                        byte[] DataBuff = new byte[8];
                                                        DataSet ds = dal.GetDataSet("Select * from sReader Where TerminalNum = " + xTerminalNum);
                                                        foreach (DataRow dr in ds.Tables[0].Rows)
                                                        {
                                                            int ReaderSequence = 0;
                                                            // The slot depends on the reader name and the first
                                                            // digit of the terminal number padded to five
                                                            // digits. For digit 1 or 2, R1-A, R1-B, R2-A and
                                                            // R2-B map to 0 to 3. For digit 4, R1-A to R4-A map
                                                            // to 0 to 3. Any other name or digit leaves slot 0.
                                                            // For example, R2-A on terminal 20001 writes
                                                            // FirstCard to byte 2 and invalidCount to byte 6.
                                                            switch (xTerminalNum.ToString().PadLeft(5, '0').Substring(0, 1))
                                                            {
                                                                case "1":
                                                                case "2":
                                                                    if (dr["ReaderNum"].ToString().Equals("R1-A")) ReaderSequence = 0;
                                                                    if (dr["ReaderNum"].ToString().Equals("R1-B")) ReaderSequence = 1;
                                                                    if (dr["ReaderNum"].ToString().Equals("R2-A")) ReaderSequence = 2;
                                                                    if (dr["ReaderNum"].ToString().Equals("R2-B")) ReaderSequence = 3;
                                                                    break;
                                                                case "4":
                                                                    if (dr["ReaderNum"].ToString().Equals("R1-A")) ReaderSequence = 0;
                                                                    if (dr["ReaderNum"].ToString().Equals("R2-A")) ReaderSequence = 1;
                                                                    if (dr["ReaderNum"].ToString().Equals("R3-A")) ReaderSequence = 2;
                                                                    if (dr["ReaderNum"].ToString().Equals("R4-A")) ReaderSequence = 3;
                                                                    break;
                                                            }
                                                            DataBuff[ReaderSequence] = Convert.ToByte(dr["FirstCard"]);
                                                            DataBuff[ReaderSequence + 4] = Convert.ToByte(dr["invalidCount"]);
                                                        }
                                                        ds.Dispose();
                                                        txtResult.SelectedText = "> 设置首卡开门及非法卡刷卡次数超限报警次数：";
                                                        CommitTcpTrade(MySocket, 0x89, 0, xTerminalNum, DataBuff, PortNum);
                                                    }
                                                    else
                                                        if (b.Equals(0x08))
                                                        {
                                                            // Code 0x08 sends whatever the form's gDataBuff0x08
                                                            // holds at this point, with argument 0.
                                                            CommitTcpTrade(MySocket, b, 0x00, xTerminalNum, gDataBuff0x08, PortNum);
                                                        }
                                                        else
                                                            if (b.Equals(0xE3))
                                                            {
                                                                // Trade 0xE3 is sent once per door with the
                                                                // zero-based door index as its argument. A missing
                                                                // reply is only logged when ResultType is 2 or more,
                                                                // and the loop then moves on to the next door.
                                                                for (int i = 0; i < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                                                                {
                                                                    if (!CommitTcpTrade(MySocket, b, i, xTerminalNum, null, PortNum))
                                                                    {
                                                                        if (ResultType >= 2) txtResult.SelectedText = "∶0x" + Convert.ToString(b, 16) + "交易 无返回！\r\n";
                                                                    }
                                                                }
                                                            }
                                                            else
                                                                if (b.Equals(0xd5)) //设置门名称
                                                                {
                                                                    // GetTxData is called here for its log label; for
                                                                    // 0xD5 it returns 0.
                                                                    int TxData = GetTxData(b, xTerminalNum, 0, 0);
                                                                    DataSet ds = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + xTerminalNum);
                                                                    foreach (DataRow dr in ds.Tables[0].Rows)
                                                                    {
                                                                        // Each door is one trade with a 33-byte block. Byte
                                                                        // 0 is the door number, and the name follows from
                                                                        // byte 1 in the system default encoding, cut to 32
                                                                        // bytes; unused trailing bytes stay 0.
                                                                        byte[] foo = new byte[33]; //门号为1个字节，门名10个汉字字符串为20个字节，补齐13个字节(此处不做补齐处理，目的为控制器误码时提供判断根据 2009-7-25)
                                                                        foo[0] = Convert.ToByte(dr["DoorNum"]);
                                                                        byte[] Temp1 = System.Text.Encoding.Default.GetBytes(dr["DoorName"].ToString());
                                                                        Array.Copy(Temp1, 0, foo, 1, Temp1.Length > foo.Length - 1 ? foo.Length - 1 : Temp1.Length);
                                                                        CommitTcpTrade(MySocket, b, TxData, xTerminalNum, foo, PortNum);
                                                                    }
                                                                    ds.Dispose();
                                                                    txtResult.SelectedText = "\r\n";
                                                                }
                                                                else
                                                                    if (b.Equals(0xd6))
                                                                    {
                                                                        int TxData = GetTxData(b, xTerminalNum, 0, 0);
                                                                        // One 0xD6 query is sent per door, numbered from 1
                                                                        // up to the terminal number's first digit. Each
                                                                        // carries a one-byte block holding the door number,
                                                                        // so terminal 20001 sends blocks {1} and {2}.
                                                                        for (int i = 1; i <= Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++) CommitTcpTrade(MySocket, b, TxData, xTerminalNum, new byte[] { Convert.ToByte(i) }, PortNum);
                                                                        txtResult.SelectedText = "\r\n";
                                                                    }
                                                                    else
                                                                        if (b.Equals(0xd8))
                                                                        {
                                                                            // All rows of sEmployee are sent to each terminal
                                                                            // handled this way, with no filter by terminal.
                                                                            DataSet ds = dal.GetDataSet("Select * from sEmployee");
                                                                            if (ds.Tables[0].Rows.Count == 0)
                                                                            {
                                                                                txtResult.SelectedText = ">下载人员信息表：查无人员信息需要下载！\r\n";
                                                                                ds.Dispose();
                                                                                // An empty employee table only skips this trade
                                                                                // code; the batch goes on with the next code in
                                                                                // TradeArray.
                                                                                continue;
                                                                            }
                                                                            this.sPbNum.Value = 0;
                                                                            this.sPbNum.Maximum = ds.Tables[0].Rows.Count;
                                                                            // StopComm is cleared before the per-employee loop,
                                                                            // so a stop requested earlier does not cut this
                                                                            // download short. A stop requested during the
                                                                            // download breaks after the current record.
                                                                            StopComm = false;
                                                                            txtResult.SelectedText = ">共有" + this.sPbNum.Maximum + "条人员信息需要同步，正在向控制器同步人员信息表，请稍候……";
                                                                            foreach (DataRow dr in ds.Tables[0].Rows)
                                                                            {
                                                                                // Each record is a 128-byte block: bytes 0-6 hold
                                                                                // the card number, 7-22 the name, 23-46 the identity
                                                                                // number and 47-70 the mobile number; the rest stay
                                                                                // 0. Text fields use the system default encoding and
                                                                                // are cut to their field size.
                                                                                byte[] FooBuff = new byte[128];
                                                                                // The card ID is left-padded with '0' to 16
                                                                                // characters, characters 2-15 are kept, and these
                                                                                // are read as seven hex byte pairs. For example,
                                                                                // "12AB" becomes "000000000012AB", giving bytes 00
                                                                                // 00 00 00 00 12 AB. A non-hex card ID makes
                                                                                // Convert.ToByte throw.
                                                                                string CardNum = dr["CardID"].ToString().PadLeft(16, '0').Substring(2, 14);
                                                                                for (int k = 0; k < 7; k++) FooBuff[k] = Convert.ToByte(CardNum.Substring(k * 2, 2), 16);
                                                                                // PadLeft(1, ' ') only turns an empty name into one
                                                                                // space, so the name field always gets at least one
                                                                                // byte; PadRight does the same for the identity and
                                                                                // mobile values.
                                                                                byte[] Temp = System.Text.Encoding.Default.GetBytes(dr["EmployeeName"].ToString().PadLeft(1, ' '));
                                                                                Array.Copy(Temp, 0, FooBuff, 7, Temp.Length > 16 ? 16 : Temp.Length);
                                                                                Temp = System.Text.Encoding.Default.GetBytes(dr["IdentityID"].ToString().PadRight(1, ' '));
                                                                                Array.Copy(Temp, 0, FooBuff, 23, Temp.Length > 24 ? 24 : Temp.Length);
                                                                                Temp = System.Text.Encoding.Default.GetBytes(dr["Mobile"].ToString().PadRight(1, ' '));
                                                                                Array.Copy(Temp, 0, FooBuff, 47, Temp.Length > 24 ? 24 : Temp.Length);

                                                                                // Each record is its own 0xD8 trade with argument 0.
                                                                                // The per-record result is not checked, and UI
                                                                                // messages are pumped after every send.
                                                                                CommitTcpTrade(MySocket, b, 0x00, xTerminalNum, FooBuff, PortNum);
                                                                                System.Windows.Forms.Application.DoEvents();
                                                                                if (StopComm) break;
                                                                            }
                                                                            // The check mark is written whether the loop ran to
                                                                            // the end or stopped on StopComm.
                                                                            txtResult.SelectedText = "√\r\n";
                                                                            this.sPbNum.Value = 0;
                                                                            ds.Dispose();
                                                                        }
                                                                        else  //其它交易
                                                                        {
                                                                            // All other codes send the single int from GetTxData
                                                                            // with no data block.
                                                                            int TxData = GetTxData(b, xTerminalNum, 0, 0);
                                                                            if (!CommitTcpTrade(MySocket, b, TxData, xTerminalNum, null, PortNum))
                                                                            {
                                                                                if (ResultType >= 2) txtResult.SelectedText = "∶0x" + Convert.ToString(b, 16) + "交易 无返回！\r\n";
                                                                            }
                                                                        }
                    }
                    // After the batch, the stop button is disabled and the library socket is
                    // disconnected before the loop exits with true.
                    btnStopComm.Enabled = false;
                    MySocket.csjDisConnectSocket();
                    break;
                }
                // This point is reached only when the connect failed. On the fourth failure, a
                // batch or auto-collect run writes the error to the log, while an interactive run
                // shows a message box.
                if (HaveTxcode > 2)
                {
                    if (this.IsBatchOption || this.ReceiveDataFlagAuto) txtResult.SelectedText = xTerminalNum + "> TCP通讯故障，暂时无法连接！\r\n";
                    else System.Windows.Forms.MessageBox.Show(xTerminalNum + "> TCP通讯故障，暂时无法连接！", "TCP通讯故障", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return false;
                }
            }
            while (true);
            return true;
        }
        /// <summary>
        /// 根据参数交易操作(Socket)
        /// </summary>
        private bool CommitTcpTrade(MyTrans2013.ToSocket MySocket, byte xTxcode, int xTxData, int xTerminalNum, byte[] DataBuff, int PortNum)
        {
            //发送数据并接收数据
            gFunction.Trade objTrade = new gFunction.Trade();
            // The frame is built once with the socket's inner version and resent unchanged on each
            // of up to three attempts.
            byte[] TcpSendBuff = objTrade.Encoder(xTerminalNum, xTxcode, xTxData, DataBuff, MySocket.xInnerVersion);
            byte[] TcpReceiveBuff = new byte[1024];
            int TotalTime = 3;
            for (int i = 1; i <= TotalTime; i++)
            {

                #region 需要接收加锁设备ID
                // 如果是加锁交易，则先接收加锁控制器的设备ID，以确认用户信息是否下载完整。
                if (xTxcode.Equals(0x10) || xTxcode.Equals(0x11))
                {
                    // For 0x10 and 0x11, each attempt first sends the frame and reads one reply. A
                    // null reply reconnects and retries, and fewer than 4 bytes gives false. Four
                    // or more bytes are summed as (b0 << 8) + b1 + (b2 << 8) + b3. A sum above the
                    // number in sPbNum.Tag returns true without ProcessData; otherwise the frame
                    // is sent again below.
                    TcpReceiveBuff = MySocket.csjSendTrans(xTerminalNum, TcpSendBuff, 3);
                    if (TcpReceiveBuff == null)
                    {
                        // A null reply drops the connection, waits 100 ms and reconnects using the
                        // address, port, terminal and credentials stored on the socket object,
                        // then starts the next attempt.
                        MySocket.csjDisConnectSocket();
                        System.Threading.Thread.Sleep(100);
                        MySocket.csjConnectSocket(MySocket._IP, MySocket._PortNum, MySocket._TerminalNum, MySocket._UserName, MySocket._UserPwd);
                        continue;
                    }
                    else
                        if (TcpReceiveBuff.Length >= 4)
                    {
                        // For example, reply bytes 00 05 00 03 give 5 + 3 = 8, so with sPbNum.Tag
                        // holding 7 the trade ends here with true.
                        int LockDevices = (TcpReceiveBuff[0] << 8) + TcpReceiveBuff[1] + (TcpReceiveBuff[2] << 8) + TcpReceiveBuff[3];
                        if (LockDevices > Convert.ToInt32(this.sPbNum.Tag)) return true;
                    }
                    else
                        return false;
                }
                #endregion
                // A non-null reply ends the attempts; after three null replies the method returns
                // false.
                TcpReceiveBuff = MySocket.csjSendTrans(xTerminalNum, TcpSendBuff, 3);
                if (TcpReceiveBuff == null)
                {
                    MySocket.csjDisConnectSocket();
                    System.Threading.Thread.Sleep(100);
                    MySocket.csjConnectSocket(MySocket._IP, MySocket._PortNum, MySocket._TerminalNum, MySocket._UserName, MySocket._UserPwd);
                }
                else break;
            }
            if (TcpReceiveBuff == null) return false;
            // The reply goes into ReceiveBuf (kept at 1024 bytes or more) and its length into
            // ReceiveBufLen. ProcessData reads the reply from these two fields.
            ReceiveBuf = TcpReceiveBuff;
            ReceiveBufLen = TcpReceiveBuff.Length;
            // ProcessData receives the socket, true and the socket's own port; its returned text
            // is not used here.
            string DisplayString=ProcessData(MySocket,xTxcode, xTerminalNum, true, MySocket._PortNum);
            return true;
        }
        #endregion

        #region TCP网络通讯处理[xSocket版]
        /// <summary>
        /// TCP网络通讯处理[xSocket版]
        /// </summary>
        private bool NetTransX(int xTerminalNum, string xIP, int PortNum)
        {
            // ServerIP, mcastAddress, IPsender, tempRemoteEP and xSocket are form fields.
            // CommitTcpTradeX reuses them and rebuilds the socket from ServerIP, so this method
            // has to connect before any trade is committed.
            this.ServerIP = xIP;
            int HaveTxcode = -1;
            do
            {
                txtResult.SelectedText = xTerminalNum + "> 正在连接设备……\r\n";
                HaveTxcode++;
                // The counter is checked before connecting, so at most three connection attempts
                // (counts 0 to 2) are made before the failure is reported.
                if (HaveTxcode > 2)
                {
                    if (this.IsBatchOption || this.ReceiveDataFlagAuto) txtResult.SelectedText = xTerminalNum + "> TCP通讯故障，暂时无法连接！\r\n";
                    else System.Windows.Forms.MessageBox.Show(xTerminalNum + "> TCP通讯故障，暂时无法连接！", "TCP通讯故障", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return false;
                }
                xSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                // The 3000 ms receive timeout also bounds the manual receive loop in
                // CommitTcpTradeX, which reads xSocket.ReceiveTimeout.
                xSocket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 3000);
                mcastAddress = System.Net.IPAddress.Parse(xIP);
                IPsender = new System.Net.IPEndPoint(mcastAddress, PortNum);
                tempRemoteEP = IPsender;
                // Connecting in non-blocking mode caps the wait. A connect that is still pending
                // throws native error 10035, after which Poll waits up to 1,000,000 microseconds
                // (one second) for the socket to become writable. If it does, the socket is
                // switched back to blocking.
                xSocket.Blocking = false;
                try
                {
                    xSocket.Connect(tempRemoteEP);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    if (ex.NativeErrorCode.Equals(10035))
                    {
                        if (xSocket.Poll(1000000, System.Net.Sockets.SelectMode.SelectWrite))
                            xSocket.Blocking = true;
                        else
                        {
                            // During automatic collection, a failed connect writes a timestamped
                            // line to rtErrorReport, shows it and gives up at once. Otherwise the
                            // method waits 3 seconds and tries again.
                            if (this.ReceiveDataFlagAuto)
                            {
                                rtErrorReport.SelectedText = xTerminalNum + "：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + " 自动采集数据时，TCP通讯失败！\r\n";
                                rtErrorReport.Visible = true;
                                return false;
                            }
                            else
                            {
                                Sleep(3000);
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // Any other socket error is handled the same way as a connect that did not
                        // finish within the one-second poll.
                        if (this.ReceiveDataFlagAuto)
                        {
                            rtErrorReport.SelectedText = xTerminalNum + "：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + " 自动采集数据时，TCP通讯失败！\r\n";
                            rtErrorReport.Visible = true;
                            return false;
                        }
                        else
                        {
                            Sleep(3000);
                            continue;
                        }
                    }
                }
                // Reached when Connect returned normally or the poll found the socket writable.
                break;
            }
            while (true);
            btnStopComm.Enabled = true;
            // This batch loop handles fewer codes than NetTrans: 0x01, 0x02, 0x03, 0x08 and the
            // 0x22 and 0xAA helpers. All other codes take their argument from GetTxData.
            foreach (byte b in TradeArray)
            {
                if (StopComm) break;
                gFunction.NormalFunction nf = new gFunction.NormalFunction();
                if (!nf.CheckTxcode(xTerminalNum, b))
                {
                    if (ResultType == 1 || ResultType == 3) System.Windows.Forms.MessageBox.Show("该交易在板卡属性中未被支持！", "操作提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                    if (b.Equals(0x22))
                        DownloadDoorInfo(xTerminalNum,true);
                    else
                        if (b.Equals(0xAA))
                            InstepWarrant(xTerminalNum, true);
                        else
                            if (b.Equals(0x01))
                            {
                                for (int i = 0; i < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                                {
                                    string xxx = nf.GetVersion();
                                    if (xxx.StartsWith("0801") || xxx.StartsWith("2009"))
                                    {
                                        txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(0.6秒)：";
                                        // This uses the same door-delay packing as NetTrans: the
                                        // zero-based door index in the high byte, and 6 or 30 in
                                        // the low byte depending on the version prefix.
                                        CommitTcpTradeX(0x22, ((i) << 8) + 6, xTerminalNum, null, PortNum, "");
                                    }
                                    else
                                    {
                                        txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(3秒)：";
                                        CommitTcpTradeX(0x22, ((i) << 8) + 30, xTerminalNum, null, PortNum, "");
                                    }
                                }
                            }
                            else
                                if (b.Equals(0x02))
                                {
                                    for (int i = 0; i < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                                    {
                                        txtResult.SelectedText = "> 初始化" + (i + 1) + "号门开门超时时间(4秒)：";
                                        CommitTcpTradeX(0xe1, ((i) << 8) + 4, xTerminalNum, null, PortNum, "");
                                    }
                                }
                                else
                                    if (b.Equals(0x03))
                                    {
                                        txtResult.SelectedText = "> 初始化报警延时时间(10秒)：";
                                        CommitTcpTradeX(0x23, 0x0a, xTerminalNum, null, PortNum, "");
                                    }
                                    else
                                        if (b.Equals(0x08))
                                        {
                                            CommitTcpTradeX(b, 0x00, xTerminalNum, gDataBuff0x08, PortNum, "");
                                        }
                                        else //其它交易
                                        {
                                            int TxData = GetTxData(b, xTerminalNum, 0, 0);
                                            if (!CommitTcpTradeX(b, TxData, xTerminalNum, null, PortNum,""))
                                            {
                                                if (ResultType >= 2) txtResult.SelectedText = "∶0x" + Convert.ToString(b, 16) + "交易 无返回！\r\n";
                                            }
                                        }
            }
            btnStopComm.Enabled = false;
            // Shutdown and Close errors are swallowed, so a dropped connection still lets the
            // method return true after the batch.
            try
            {
                xSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                xSocket.Close();
            }
            catch { }
            return true;
        }
        #endregion

        #region 根据参数交易操作（TCPX版）
        /// <summary>
        /// 根据参数交易操作（TCPX版）
        /// </summary>
        private bool CommitTcpTradeX(byte xTxcode, int xTxData, int xTerminalNum, byte[] DataBuff, int PortNum, string xInnerVersion)
        {
            // SocketBreak marks the connection as unusable; the next pass of the outer loop
            // rebuilds it before sending.
            bool SocketBreak = false; //因网络或其它原因导致socket失效
            // RetryNum counts rebuilds. The fourth request to rebuild returns false, so at most
            // three new connections are tried per trade.
            int RetryNum = 0; //网络重传计次器
            while (true)
            {
                #region Modify Socket
                if (SocketBreak)
                {
                    #region 需要接收加锁设备ID
                    // 如果是加锁交易，则先接收加锁控制器的设备ID，以确认用户信息是否下载完整。
                    if (xTxcode.Equals(0x10) || xTxcode.Equals(0x11))
                    {
                        // For 0x10 and 0x11, a broken connection first sends query 0x3B through
                        // SendTrans with ShowQueryInfo off, so the query adds nothing to the
                        // displayed result. The flag is restored on both outcomes.
                        this.ShowQueryInfo = false;
                        if (!SendTrans(true, xTerminalNum, 0x3B, 0x00, null, PortNum))
                        {
                            this.ShowQueryInfo = true;
                            return false;
                        }
                        else
                        {
                            this.ShowQueryInfo = true;
                            // The reply is copied out of ReceiveBuf and decoded by Trade.Decoder
                            // into ClearBuff. Its first four bytes are summed the same way as in
                            // CommitTcpTrade, and a sum above sPbNum.Tag ends the trade with true
                            // without resending.
                            byte[] ClearIDBuff = new byte[ReceiveBufLen];
                            for (int i = 0; i < ReceiveBufLen; i++) ClearIDBuff[i] = ReceiveBuf[i];
                            byte[] ClearBuff = null;
                            gFunction.Trade objTrade = new gFunction.Trade();
                            string resultCode = objTrade.Decoder(ClearIDBuff, xTerminalNum, ref ClearBuff);
                            if (ClearBuff.Length >= 4)
                            {
                                int LockDevices = (ClearBuff[0] << 8) + ClearBuff[1] + (ClearBuff[2] << 8) + ClearBuff[3];
                                if (LockDevices > Convert.ToInt32(this.sPbNum.Tag)) return true;
                            }
                            else
                                return false;
                        }
                    }
                    #endregion
                    SocketBreak = false;
                    RetryNum++;
                    if (RetryNum > 3) return false;
                    else
                        try
                        {
                            // The old socket is shut down and closed. After 125 ms, a new one is
                            // made with the same settings as in NetTransX and pointed at ServerIP
                            // and PortNum.
                            xSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                            xSocket.Close();
                            Sleep(125);
                            xSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                            xSocket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 3000);
                            mcastAddress = System.Net.IPAddress.Parse(ServerIP);
                            IPsender = new System.Net.IPEndPoint(mcastAddress, PortNum);
                            tempRemoteEP = IPsender;

                            xSocket.Blocking = false;
                            try
                            {
                                xSocket.Connect(tempRemoteEP);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                int ErrNum = ex.NativeErrorCode;
                                // A failed rebuild waits 3 seconds and sets SocketBreak again, so
                                // the next pass counts another retry.
                                if (ErrNum.Equals(10035))
                                {
                                    if (xSocket.Poll(1000000, System.Net.Sockets.SelectMode.SelectWrite))
                                        xSocket.Blocking = true;
                                    else
                                    {
                                        Sleep(3000);
                                        SocketBreak = true;
                                        continue;
                                    }
                                }
                                else
                                {
                                    Sleep(3000);
                                    SocketBreak = true;
                                    continue;
                                }
                            }
                        }
                        catch
                        {
                            // Errors from Shutdown, Close or building the socket are treated like
                            // a failed connect.
                            Sleep(3000);
                            SocketBreak = true;
                            continue;
                        }
                }
                #endregion
                // Once a send or receive has failed, SocketException ends the send attempts at the
                // top of the next pass.
                bool SocketException = false;
                this.sPb.Value = 0;
                this.sPb.Maximum = 3;
                // Up to three send attempts are made per connection; the ReceiveDataFlag check
                // keeps the same count of 3.
                int TotalTime = 3;
                if (this.ReceiveDataFlag) TotalTime = 3;
                for (int i = 0; i < TotalTime; i++)
                {
                    if (SocketException) break;
                    SocketException = false;
                    ReceiveBuf.Initialize();
                    ReceiveBufLen = 0;
                    gFunction.Trade objTrade = new gFunction.Trade();
                    // The frame is rebuilt on each attempt with an empty inner version string.
                    byte[] TxBuff = objTrade.Encoder(xTerminalNum, xTxcode, xTxData, DataBuff, "");
                    try
                    {
                        xSocket.SendTo(TxBuff, 0, TxBuff.Length, System.Net.Sockets.SocketFlags.None, tempRemoteEP);
                    }
                    catch
                    {
                        SocketException = true;
                        SocketBreak = true;
                        continue;
                    }
                    // A 125 ms pause follows each send unless the second digit of the terminal
                    // number is 7; for terminal 27001 the pause is skipped.
                    if (xTerminalNum.ToString().Substring(1, 1) != "7") Sleep(125);
                    try
                    {
                        byte[] tempReceiveBuff = new byte[1024];
                        int ReceiveBufLessIndex = 0;
                        System.DateTime BeginTime = System.DateTime.Now;
                        // Chunks are read until one of these happens: the socket's 3000 ms receive
                        // timeout has passed since the send, StopComm is set, a read returns
                        // nothing, the data would overflow, or a chunk ends with byte 183.
                        while (System.DateTime.Now.Subtract(BeginTime).TotalMilliseconds < xSocket.ReceiveTimeout)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (StopComm) break;
                            try
                            {
                                ReceiveBufLen = xSocket.ReceiveFrom(ReceiveBuf, ReceiveBuf.Length, System.Net.Sockets.SocketFlags.None, ref tempRemoteEP);
                            }
                            catch
                            {
                                Console.WriteLine("Socket Receive Error!");
                            }
                            if (ReceiveBufLen <= 0) break;
                            // This is the overflow guard. If the collected length plus this chunk
                            // would pass the smaller of the two buffers (1024 for
                            // tempReceiveBuff), the reply is dropped by setting ReceiveBufLen to
                            // 0, which leads to a rebuild below.
                            if (ReceiveBufLessIndex + ReceiveBufLen > Math.Min(tempReceiveBuff.Length, ReceiveBuf.Length))
                            {
                                ReceiveBufLen = 0;
                                break;
                            }
                            // Each chunk is appended to tempReceiveBuff, because ReceiveFrom
                            // writes every chunk to the start of ReceiveBuf.
                            for (int j = 0; j < ReceiveBufLen; j++) tempReceiveBuff[ReceiveBufLessIndex++] = ReceiveBuf[j];
                            // When a chunk of more than one byte ends in 183, the gathered bytes
                            // are copied back to the start of ReceiveBuf and ReceiveBufLen becomes
                            // their total. For example, chunks of 20 and 12 bytes leave a 32-byte
                            // reply.
                            if (ReceiveBufLen > 1 && ReceiveBuf[ReceiveBufLen - 1] == 183)
                            {
                                Array.Copy(tempReceiveBuff, 0, ReceiveBuf, 0, ReceiveBufLessIndex);
                                ReceiveBufLen = ReceiveBufLessIndex;
                                break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any other receive failure waits 3 seconds, marks the connection broken
                        // and advances the progress bar; the next pass then leaves the attempt
                        // loop.
                        string Error = e.ToString();
                        Sleep(3000);
                        SocketBreak = true;
                        SocketException = true;
                        sPb.Value++;
                        continue;
                    }
                    // Reaching this point means one receive round finished, so no further attempt
                    // is made on this connection.
                    break;
                }
                this.sPb.Value = 0;
                // A failed send or receive waits another 3 seconds and goes back to the top to
                // rebuild the connection.
                if (SocketException)
                {
                    if (SocketBreak) Sleep(3000);
                    else return false;
                    continue;
                }
                this.sPb.Value = 0;
                // An empty reply is also treated as a broken connection and leads to a rebuild,
                // until RetryNum runs out.
                if (ReceiveBufLen == 0)
                {
                    SocketBreak = true;
                    continue;
                }
                break;
            }
            // Only a non-empty reply reaches ProcessData, which reads it from ReceiveBuf and
            // ReceiveBufLen with no socket object and the given port.
            ProcessData(null, xTxcode, xTerminalNum, true, PortNum);
            return true;
        }
        #endregion 

        #endregion
    }
}
