/*
 * Talks to a networked terminal over TCP. The full `csjConnectSocket` overload opens the socket
 * and reads the terminal's inner version. When that version's second hex character is "5" or
 * above, it logs in; `csjDisConnectSocket` logs out under the same rule and closes the socket.
 * Requests are built and parsed by `gFunction.Trade` and sent through `csjSendTrans`, which
 * retries and gathers received bytes until a complete frame is recognised. For login-level
 * versions, `jaldeTro.xcKey` wraps outgoing data with `_TerminalSnr` and `_CommID` and unwraps
 * 0x02-framed replies, updating both fields. The inner version is also kept in the sTerminal table
 * as a fallback.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MyTrans2013
{
    public class ToSocket
    {
        /// <summary>
        /// Sends up to `xRepeatCount` times and returns the first recognised frame, or null. An
        /// exception, such as a receive timeout, ends an attempt, with a one-second pause before
        /// the next attempt but none after the last. An attempt whose time runs out without an
        /// exception moves to the next attempt at once.
        /// </summary>
        public byte[] csjSendTrans(int csjTerminalNum,byte[] xDataBuff,int xRepeatCount)
        {
            // Pads the version to 16 characters and compares its second character with "5". "0510"
            // yields "5", so the data is wrapped and 0x0510 (1296) is passed; "0410" yields "4",
            // so the data goes unwrapped.
            if (xInnerVersion.PadRight(16,'0').Substring(1,1).CompareTo("5")>=0) 
                xDataBuff = new jaldeTro.xcKey().GetSendDataBuff(xDataBuff, _TerminalSnr, ref _CommID, Convert.ToInt32(xInnerVersion, 16));
           
            for (int i = 1; i <= xRepeatCount; i++)
            {
                ReceiveBuf.Initialize();
                ReceiveBufLen = 0;
                try
                {
                    int SendByte = xSocket.SendTo(xDataBuff,                            // 要送出的資料
                                                    0,                                    // 欲傳送的起始位置
                                                    xDataBuff.Length,                   // 欲傳送的資料長度
                                                    SocketFlags.None,                   // 不使用旗標
                                                    tempRemoteEP);                        // 要送出的目的端点

                    // The second digit of the terminal number decides the pause; 17000 gives '7'
                    // and skips it. A one-digit number throws here, which counts as a failed
                    // attempt.
                    if (csjTerminalNum.ToString().Substring(1,1)!="7")  //讀星空卡 指令時 不需延遲時間
                        System.Threading.Thread.Sleep(125);

                    DateTime dtbegin = DateTime.Now;
                    byte[] tempBuf = new byte[2048];
                    int tempLen = 0;

                    // Bounded by the socket's `ReceiveTimeout` in milliseconds, set by
                    // `csjConnectSocket` to 1000 or 2000. Each receive overwrites `ReceiveBuf`,
                    // and its bytes are appended to `tempBuf`, so a frame split across receives is
                    // joined before the checks below.
                    while (System.DateTime.Now.Subtract(dtbegin).TotalMilliseconds < xSocket.ReceiveTimeout)
                    {
                        ReceiveBufLen = xSocket.ReceiveFrom(ReceiveBuf,             // 儲存欲接收資料的緩衝區
                                                        ReceiveBuf.Length,             // 欲接收資料的長度
                                                        SocketFlags.None,            // 不使用旗標
                                                        ref tempRemoteEP);              // 傳送資料的遠端终端設备

                        // A zero count just loops again until the time runs out.
                        if (ReceiveBufLen <= 0) continue;

                        for (int j = 0;  j<ReceiveBufLen;j++)
                            tempBuf[tempLen++] = ReceiveBuf[j];

                        //如果是8位卡指令回送數據 符號位是 b7!!
                        if (tempBuf[0].Equals(0xb7) && tempBuf[tempLen - 1].Equals(0xb7))
                        {
                            byte[] result8 = new byte[tempLen];
                            for (int j = 0; j < tempLen; j++)
                                result8[j] = tempBuf[j];

                            return result8;
                        }

                         //十六位卡指令回送數據 符號位是 0x02 0x03!!
                        if (tempBuf[0].Equals(0x02) && tempBuf[1].Equals(0x03))
                        {
                            // Bytes 2 and 3 give a big-endian length of everything after the
                            // 4-byte header. For example, 00 0A matches when 14 bytes have been
                            // gathered (10 == 14 - 4). Until the lengths match, receiving
                            // continues and more data is appended.
                            if (((tempBuf[2] << 8) + tempBuf[3]) == tempLen-4)
                            { 
                                byte[] tmp25h = new byte[tempLen];
                                System.Array.Copy(tempBuf, 0, tmp25h, 0, tmp25h.Length);

                                // `xcKey` unwraps the frame with the integer parsed from hex
                                // "2503". The `CommID` and `TerminalSnr` it reports replace the
                                // stored ones and are used to wrap the next request.
                                jaldeTro.xcKey.TransRecvData tmp25h2 =
                                new jaldeTro.xcKey().GetRecvDataBuff(tmp25h, tmp25h.Length, Convert.ToInt32("2503", 16));
                                _CommID = tmp25h2.CommID;
                                _TerminalSnr = tmp25h2.TerminalSnr;
                                tmp25h = tmp25h2.RealDataBuff;
                                return tmp25h;
                            }
                        }
                        else if (tempBuf[0].Equals(0x02) && tempBuf[1].Equals(0x04))
                        {
                            if (((tempBuf[2] << 8) + tempBuf[3]) == tempLen-4)
                            {
                                byte[] tmp25h = new byte[tempLen]; 
                                System.Array.Copy(tempBuf, 0, tmp25h, 0, tmp25h.Length);

                                jaldeTro.xcKey.TransRecvData tmp25h2 =
                                new jaldeTro.xcKey().GetRecvDataBuff(tmp25h, tmp25h.Length, Convert.ToInt32("2504", 16));
                                _CommID = tmp25h2.CommID;
                                _TerminalSnr = tmp25h2.TerminalSnr;
                                tmp25h = tmp25h2.RealDataBuff;
                                return tmp25h;
                            }
                        }

                    }

                }
                catch (Exception)
                {
                    if (i != xRepeatCount)
                        System.Threading.Thread.Sleep(1000);
                }
            }
            return null;
        }
        public int csjSendTrans(byte[] xDataBuff)
        {
            // Sends once and returns the byte count; no reply is awaited or parsed.
            int SendByte = xSocket.SendTo(xDataBuff,                            // 要送出的資料
                                0,                                                // 欲傳送的起始位置
                                xDataBuff.Length,                                 // 欲傳送的資料長度
                                SocketFlags.None,                               // 不使用旗標
                                tempRemoteEP);
            return SendByte;
        }
        public string getInnerVersion(Int32 xTerminalNum, string xTerminalNum_Database)
        {
            string InnerVersion = "";

            gFunction.Trade sdTrade = new gFunction.Trade();

            // Builds command 0xF0 with no data. During connect `xInnerVersion` is still empty, so
            // `csjSendTrans` sends this request unwrapped.
            byte[] getData = sdTrade.Encoder(xTerminalNum, 0xF0, 0, null, "");
            byte[] rData = this.csjSendTrans(xTerminalNum, getData, 3);
            if (rData != null)
            {
                //返回正确
                sdTrade.Decoder(rData, xTerminalNum, ref rData);
                // `Decoder` has replaced `rData` through ref with the payload. Each byte becomes
                // two uppercase hex digits, so 05 10 gives "0510".
                for (int i = 0; i < rData.Length; i++)
                    InnerVersion += rData[i].ToString("X2");
            }

            if (InnerVersion.Equals(""))
            {
                // With no reply, the stored version is read from sTerminal; with no matching row
                // the result stays "".
                DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum_Database );
                if (ds.Tables[0].Rows.Count > 0)
                    InnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                ds.Dispose();
            }
            else
            {
                string[] SQLString = new string[1];
                // A fresh reply overwrites the stored version so later fallbacks use it.
                SQLString[0] = "Update sTerminal Set InnerVersion = '" + InnerVersion + "' where TerminalNum = " + xTerminalNum_Database;
                dal.ExecSQL(SQLString);
            }
              
            
            return InnerVersion;          
        }

        //设备登陆
        public bool DeviceLogin(Int32 xTerminalNum, string UserName, string UserPwd)
        {
            byte[] tmp_UserName = Encoding.Default.GetBytes(UserName);
            byte[] tmp_Pwd = Encoding.Default.GetBytes(UserPwd);

            // A 32-byte zero-filled block holds the name at bytes 0–15 and the password at 16–31.
            // A password over 16 bytes or a name over 32 bytes in the default encoding throws. A
            // name of 17–32 bytes is partly overwritten by the password.
            byte[] tmp = new byte[32];
            System.Array.Copy(tmp_UserName, 0, tmp, 0, tmp_UserName.Length);
            System.Array.Copy(tmp_Pwd, 0, tmp, 16, tmp_Pwd.Length);

            gFunction.Trade sdTrade = new gFunction.Trade();
            byte[] getData = sdTrade.Encoder(xTerminalNum, 0xFF, 0, tmp, "");
            byte[] rData = this.csjSendTrans(xTerminalNum, getData, 3);
            if (rData != null)
            {
                //返回正确
                string temp = sdTrade.Decoder(rData, xTerminalNum, ref rData);
                // The login counts as successful only when `Decoder` returns "0533".
                if (temp.Equals("0533")) return true;
            }

            return false;
        }

        //执行登出
        public bool DeviceLogOut(Int32 xTerminalNum)
        {
            gFunction.Trade sdTrade = new gFunction.Trade();

            // The logout command is 0 with no data, and it uses the same "0533" success test as
            // the login.
            byte[] getData = sdTrade.Encoder(xTerminalNum, 0, 0, null, "");
            byte[] rData = this.csjSendTrans(xTerminalNum, getData, 3);
            if (rData != null)
            {
                //返回正确
                string temp = sdTrade.Decoder(rData, xTerminalNum, ref rData);
                if (temp.Equals("0533")) return true;
                else return false;
            }
            else return false;
        }

        //解析数据包
        private bool ParseReceivedData(Int32 xTerminalNum)
        {
            byte[] temp = new byte[ReceiveBufLen];
            for (int i = 0; i < ReceiveBufLen; i++)
                temp[i] = ReceiveBuf[i];

            gFunction.Trade sdTrade = new gFunction.Trade();
            byte[] tempData = null;
            string RtnStr = sdTrade.Decoder(temp, xTerminalNum, ref tempData);
            if (tempData == null)
            {
                return false;
            }
            else if (RtnStr.Equals("0533")) return true;
            else return false;
        }

        /// <summary>
        /// Connects with a 1-second receive timeout and does no version check or login.
        /// </summary>
        public bool csjConnectSocket(string xIP, int xPortNum)
        {                  
            //Ip地址开始建立socket
            mcastAddress = IPAddress.Parse(xIP);
            IPsender = new IPEndPoint(mcastAddress, xPortNum);
            tempRemoteEP = IPsender;

            //建立tcp 连接           
            xSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);           
           
            //代表有1秒设置接受timeout
            xSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
            //设置Socket为非阻塞
            xSocket.Blocking = false;
            try
            {
                // The socket is non-blocking, so `Connect` throws instead of waiting. Only native
                // error 10035 is tolerated. `Poll` then waits up to 1,000,000 microseconds (1 s)
                // for the socket to become writable and, if it does, switches to blocking so later
                // receives wait up to `ReceiveTimeout`. Any other error returns false.
                xSocket.Connect(tempRemoteEP);
            }
            catch (SocketException socketException)
            {
                if (socketException.NativeErrorCode.Equals(10035))
                {
                    if (xSocket.Poll(1000000, SelectMode.SelectWrite)) xSocket.Blocking = true;
                    else return false;
                }
                else return false;
            }

            return true;
        }

        public bool csjConnectSocket(string xIP, int xPortNum, Int32 xTerminalNum,string xUserName, string xUserPwd)
        {
         
            //Ip地址开始建立socket
            mcastAddress = IPAddress.Parse(xIP);
            IPsender = new IPEndPoint(mcastAddress, xPortNum);
            tempRemoteEP = IPsender;
            // Keeps the first five digits after padding with '0' to 10 characters: 123 becomes
            // 12300 and 1234567 becomes 12345. The unchanged number is still used for the database
            // lookup.
            _TerminalNum = Convert.ToInt32(xTerminalNum.ToString().PadRight(10, '0').Substring(0, 5));
            _IP = xIP;
            _PortNum = xPortNum;
            _UserName = xUserName;
            _UserPwd = xUserPwd;
            xInnerVersion = "";

            //建立tcp 连接           
            xSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            //代表有2秒设置接受timeout
            xSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 2000);
            //设置Socket为非阻塞
            xSocket.Blocking = false;
            try
            {
                xSocket.Connect(tempRemoteEP);
            }
            catch (SocketException socketException)
            {
                if (socketException.NativeErrorCode.Equals(10035))
                {
                    if (xSocket.Poll(1000000, SelectMode.SelectWrite)) xSocket.Blocking = true;
                    else return false;
                }
                else return false;
            }

            // `PadRight(4)` makes `Substring(1, 1)` valid even when no version was found. ""
            // becomes "0000", so the login is skipped and true is returned.
            xInnerVersion = this.getInnerVersion(_TerminalNum, Convert.ToString(xTerminalNum)).PadRight(4, '0');

            //2.0 版本以上需要 设备终端 登陆 
            if (xInnerVersion.Substring(1, 1).CompareTo("5") >= 0)
                return this.DeviceLogin(_TerminalNum, xUserName, xUserPwd);
            else
                return true; //2.0 版本以下登陆设备成功  
        }

        //从数据库读取登陆参数后连接
        public bool csjConnectSocket(string xIP, int xPortNum, Int32 xTerminalNum)
        {
            // These defaults are used when no sTerminal row matches; with several matching rows,
            // the last one wins.
            string xUserName = "admin", xUserPwd = "admin";
            ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
            DataSet rs = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
            foreach (DataRow dr in rs.Tables[0].Rows)
            {
                xUserName = dr["UserName"].ToString().Trim();
                xUserPwd = dr["UserPwd"].ToString();
                try
                {
                    // The stored value is decrypted as the first 16 characters and the remainder
                    // separately, then joined. If that throws, for example because the value is
                    // shorter than 16 characters, the stored value is used as is.
                    xUserPwd = gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(0, 16)) + 
                        gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(16));
                }
                catch
                {
 
                }

                // Strips NUL padding first and then surrounding whitespace.
                xUserPwd = xUserPwd.Trim((char)0x00).Trim();
            }
            rs.Dispose();
            return csjConnectSocket(xIP, xPortNum, xTerminalNum, xUserName, xUserPwd);
        }

        //断开Socket连接
        public void csjDisConnectSocket()
        {
            // The logout follows the same version rule as the login. Any error, including a socket
            // that was never opened, is swallowed.
            try
            {
                //2.0 版本以上需要 设备终端 登出 
                if (xInnerVersion.PadRight(16, '0').Substring(1, 1).CompareTo("5") >= 0)
                    this.DeviceLogOut(_TerminalNum);

                //当信息一次全部发完后禁止Socket接受任何指令并闭关Socket
                xSocket.Shutdown(SocketShutdown.Both);
                xSocket.Close();
            }
            catch { }
        }

        private Socket xSocket = null;
        private IPAddress mcastAddress = null;
        private IPEndPoint IPsender = null;
        private EndPoint tempRemoteEP = null;

        /// <summary>
        /// Used by `getInnerVersion` for the sTerminal read and update.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        //接收byte数组
        private Byte[] ReceiveBuf = new Byte[2 * 1024];
        //接收数据长度
        private Int32 ReceiveBufLen = 0;

        //等待时间，以毫秒为单位
        public int recTimeOut = 1000;

        /// <summary>
        /// Empty until `csjConnectSocket` fills it; `csjSendTrans` and `csjDisConnectSocket` test
        /// its second character.
        /// </summary>
        public string xInnerVersion = "";

        //设备登陆参数
        public int _TerminalNum = 0;
        public string _IP = "127.0.0.1";
        public int _PortNum = 15000;
        public string _UserName = "admin";
        public string _UserPwd = "admin";
        /// <summary>
        /// Values taken from the last unwrapped reply and fed to `xcKey` when the next request is
        /// wrapped.
        /// </summary>
        public byte[] _CommID = new byte[8];
        public byte[] _TerminalSnr = new byte[16];
 
    }
}
