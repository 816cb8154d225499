/*
 * Turns each decoded controller reply into on-screen output, message boxes, database writes and
 * follow-up requests, all inside one method of the main form. ProcessData copies the shared
 * receive buffer, lets gFunction.Trade.Decoder split it into display text and a payload, and then
 * switches on the operation code that was sent. Many branches read a count or index from the
 * payload and call SendTrans once per item, so one reply can drive a whole read or sync sequence.
 * Others ask for the next door or reader until a limit taken from the first digit of the terminal
 * number is reached. Form state such as ResultType, WriteDB, WriteTxt, initTerminal, StopComm and
 * the sPbNum progress bar decides how each result is shown and stored.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace IxroTia
{
    public partial class frmMain : XCPublic.frmBase
    {
        /// <summary>
        /// 发送指令
        /// </summary>
        /// <param name="MySocket">TCP通讯</param>
        /// <param name="xTxcode">操作码</param>
        /// <param name="xTerminalNum">控制器编号</param>
        /// <param name="IsTcp">是否是Tcp连接</param>
        private string ProcessData(MyTrans2013.ToSocket MySocket,byte xTxcode, int xTerminalNum, bool IsTcp, int PortNum)
        {
            try
            {
                // Only the first ReceiveBufLen bytes of the shared ReceiveBuf are copied, so the
                // decoder sees just the valid part of the reply. Because Buf is a separate array,
                // later changes to ReceiveBuf during follow-up sends do not affect it.
                byte[] Buf = new byte[ReceiveBufLen];

                for (int i = 0; i < ReceiveBufLen; i++) Buf[i] = ReceiveBuf[i];

                gFunction.Trade trade = new gFunction.Trade();

                byte[] mPdata = null;

                // Decoder returns display text and hands back the payload through the ref
                // argument. mPdata starts as null, so it is still null if the decoder gives no
                // payload, and the next check depends on that.
                string Result = trade.Decoder(Buf, xTerminalNum, ref mPdata);

                // With no payload the decoder's text is written as a result line and processing
                // stops. Because of this early return, no case below ever sees a null mPdata.
                if (mPdata == null)
                {
                    txtResult.SelectedText = Result + "\r\n";
                    return "";
                }
                // The inner version string is read once here. The inTheHW32List checks below use
                // it to switch between the shorter record layouts and the wider ones with 3-byte
                // indexes and 7-byte card numbers.
                string xInnerVersion = MySocket.xInnerVersion;
                gFunction.NormalFunction fu = new gFunction.NormalFunction();
                // Many cases index mPdata[0] and mPdata[1] without a length check, so a payload
                // that is too short raises an exception, which the outer catch turns into an empty
                // return. Throughout, the byte pair 0x05, 0x33 at the start of mPdata is treated
                // as success, and 0x05, 0x44 and 0x05, 0x55 are reported as checksum and message
                // errors where a case tells them apart.
                switch (xTxcode)
                {
                    #region 30、32、76(81、83、51)远程开门-回答
                    case 81: //
                        {
                            // The history remark comes from the door row on the tree's currently
                            // selected node, not from the reply. It therefore names whichever door
                            // is selected when the reply is processed.
                            string recdata = xTerminalNum.ToString() + "_" + ((DataRow)tvData.SelectedNode.Tag)["DoorNum"].ToString();
                            string OperaType = "";
                            // When the second digit of the terminal number is 7, the reply holds a
                            // single result code from 1 to 4. Its decimal text is passed through
                            // chained Replace calls, so a code of 3 becomes the third message.
                            // Other terminals send either a one-byte code, of which only 1 and 4
                            // get text, or the two-byte success pair.
                            if (xTerminalNum.ToString().Substring(1, 1).Equals("7"))
                            {
                                OperaType = "远程开门" + mPdata[0].ToString().Replace("1", "成功！").Replace("2", "紧急闭锁中不能使用开门！")
                                    .Replace("3", "双开中不能使用开门！").Replace("4", "互锁不通过！");
                                MessageBox.Show("远程开门：" + mPdata[0].ToString().Replace("1", "成功！").Replace("2", "紧急闭锁中不能使用开门！")
                                        .Replace("3", "双开中不能使用开门！").Replace("4", "互锁不通过！"), "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // A one-byte reply is read as a result code. A longer reply is
                                // judged only by whether its first two bytes are the success pair.
                                if (mPdata.Length == 1)
                                {
                                    OperaType = "远程开门" + mPdata[0].ToString().Replace("1", "成功！").Replace("4", "互锁不通过！");
                                    MessageBox.Show("远程开门：" + mPdata[0].ToString().Replace("1", "成功！").Replace("4", "互锁不通过！")
                                        , "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    if (mPdata[0] == 0x05 && mPdata[1] == 0x33)
                                    {
                                        OperaType = "远程开门成功";
                                        MessageBox.Show("操作成功！", "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        OperaType = "远程开门失败";
                                        MessageBox.Show("操作失败！", "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            // One history row is written for every reply to this code, whether it
                            // succeeded or failed. The operator name has its single quotes doubled
                            // so it stays one SQL literal, and the time is written in a fixed
                            // yyyy-MM-dd HH:mm:ss layout.
                            string upHistory = "Insert into sHistory(OperaName,OperaTime,OperaType,remark) Values(";
                            upHistory += "'" + Convert.ToString(frmLogin.CurrOperaName).Replace("'", "''") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + OperaType + "','" + recdata + "')";
                            dal.ExecSQL(upHistory);
                            break;
                        }
                    #endregion
                    #region 14时段功能 15扩展时段功能
                    case 20: // 17号 读回来时段数据 
                        // Any reply other than the success pair falls through to the break without
                        // output or sync.
                        if (mPdata[0] == 0X05 && mPdata[1] == 0x33)//回复数据正确
                        {
                            txtResult.SelectedText = "√\r\n";//("正确!");
                            #region 在初始化控制器的时候，不能发送存储器的数据
                            // A break here leaves the whole switch. During controller
                            // initialisation the check mark is shown, but no stored time-area rows
                            // are pushed back.
                            if (initTerminal) break;
                            #endregion
                            #region 在设置时段功能后同步时段信息
                            // Rows are sent in TimeNum order, each identified by its database ID
                            // with code 21. The count printed first equals the number of SendTrans
                            // calls made in the loop.
                            DataSet ds1 = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = " + xTerminalNum + " Order by TimeNum");
                            txtResult.SelectedText = "·需同步" + ds1.Tables[0].Rows.Count + "条时段信息↓\r\n";
                            for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                            {
                                DataRow dr = ds1.Tables[0].Rows[i];
                                txtResult.SelectedText = "> 同步第" + Convert.ToString(i + 1).PadLeft(2, ' ') + "条时段信息：";
                                this.SendTrans(IsTcp, xTerminalNum, (byte)21, Convert.ToInt32(dr["ID"]), null, PortNum);
                            }
                            if (ds1 != null) ds1.Dispose();
                            #endregion
                            #region 时段功能同步后如果有扩展时段，则也同步扩展时段
                            gFunction.NormalFunction bm = new gFunction.NormalFunction();
                            // Extended time areas are synced only after the standard ones, and
                            // only when HaveExpandTimeArea reports them. Each row goes by its ID
                            // with code 0x95.
                            if (bm.HaveExpandTimeArea())
                            {
                                ds1 = dal.GetDataSet("Select * from sTimeAreaExpand Where TerminalNum = " + xTerminalNum + " Order by TimeNum");
                                txtResult.SelectedText = "·需同步" + ds1.Tables[0].Rows.Count + "条扩展时段信息↓\r\n";
                                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                                {
                                    DataRow dr = ds1.Tables[0].Rows[i];
                                    txtResult.SelectedText = "> 同步第" + Convert.ToString(i + 1).PadLeft(2, ' ') + "条扩展时段信息：";
                                    SendTrans(IsTcp, xTerminalNum, 0x95, Convert.ToInt32(dr["ID"]), null, PortNum);
                                }
                                if (ds1 != null) ds1.Dispose();
                            }
                            #endregion
                        }
                        break;
                    #endregion
                    #region 24节假日功能
                    case 24: // 18号 读回来节假日数据 
                        if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                        {
                            txtResult.SelectedText = "√\r\n";//("正确!");
                            #region 在初始化控制器的时候，不能发送存储器的数据
                            if (initTerminal) break;
                            #endregion
                            #region 在设置节假日功能后同步节假日信息
                            // The holiday query has no terminal filter, so every stored holiday is
                            // pushed to this terminal, each by its ID with code 25 and in
                            // StartDate order.
                            DataSet ds1 = dal.GetDataSet("Select * from sHoliday Order by StartDate");
                            txtResult.SelectedText = "·需同步" + ds1.Tables[0].Rows.Count + "条节假日信息↓\r\n";
                            for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                            {
                                DataRow dr = ds1.Tables[0].Rows[i];
                                txtResult.SelectedText = "> 同步第" + Convert.ToString(i + 1).PadLeft(2, ' ') + "条节假日信息：";
                                this.SendTrans(IsTcp, xTerminalNum, (byte)25, Convert.ToInt32(dr["ID"]), null, PortNum);
                            }
                            if (ds1 != null) ds1.Dispose();
                            #endregion
                        }
                        break;
                    #endregion
                    #region 拼号功能(10)
                    case 96: //(92号指令)改为了96号发送拼号信息的长度
                        {
                            if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                            {
                                string status = "";
                                // SpecMark values from every mCCSet row are joined with single
                                // spaces and then trimmed, so Split(' ') gives one entry per row.
                                // With no rows the string is empty, Split returns one empty entry,
                                // and a single all-0xFF block is still sent.
                                DataSet ds = dal.GetDataSet("Select * from mCCSet");
                                foreach (DataRow item in ds.Tables[0].Rows)
                                    status += item["SpecMark"] + " ";
                                status = status.Trim();
                                if (ds != null) ds.Dispose();

                                txtResult.SelectedText = "·需同步【" + status.Split(' ').Length + "】条拼号表信息↓\r\n";
                                for (int i = 0; i < status.Split(' ').Length; i++)
                                {
                                    txtResult.SelectedText = "> 同步第" + Convert.ToString(i + 1).PadLeft(2, ' ') + "条拼号表信息：";

                                    // Each entry is read as hex text, padded on the right with F
                                    // to 32 characters and packed two characters per byte into 16
                                    // bytes. For example, 1234 becomes 0x12, 0x34 followed by
                                    // fourteen 0xFF bytes, which is sent with code 97.
                                    byte[] mbuf = new byte[16];
                                    string tmp = status.Split(' ')[i].Trim().PadRight(32, 'F');
                                    for (int b = 0; b < tmp.Length; b += 2)
                                        mbuf[b / 2] = Convert.ToByte(tmp.Substring(b, 2), 16);
                                    SendTrans(IsTcp, xTerminalNum, 97, 0, mbuf, PortNum);
                                }
                            }
                            break;
                        }
                    #endregion
                    #region 读拼号表返回数据
                    case 98:
                        // mPdata[0] is the number of stored entries. Each entry is requested by
                        // its zero-based index with code 99, and the reply to that is handled by
                        // the next case.
                        if (mPdata[0] > 0)
                        {
                            sPbNum.Value = 0;
                            sPbNum.Maximum = mPdata[0];//计数器对控制器所有卡进行计量
                            txtResult.SelectedText = "·共有【" + mPdata[0] + "】条拼号信息可以读取↓\r\n";
                            for (int i = 0; i < mPdata[0]; i++)
                            {
                                txtResult.SelectedText = "> 正在读取第" + (i + 1).ToString().PadLeft(2, ' ') + "条拼号信息：\t"; //分页

                                SendTrans(IsTcp, xTerminalNum, 99, i, null, PortNum);

                                // Value is increased only while it is below Maximum, because
                                // setting a ProgressBar's Value above its Maximum throws. The bar
                                // is reset to zero after the loop.
                                if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                            }
                            sPbNum.Value = 0;
                        }
                        break;
                    case 99:// 像读取权限一样读取数据
                        // Only 16-byte replies are shown, and only the first 11 bytes are printed
                        // and examined.
                        if (mPdata.Length == 16)
                        {
                            for (int j = 0; j < 11; j++)
                                txtResult.SelectedText = mPdata[j].ToString("X2") + " ";
                            txtResult.SelectedText = "\t有效位：";
                            // Each byte covers two numbers: a zero high nibble lists (j+1)*2-1 and
                            // a zero low nibble lists (j+1)*2. For example, if byte 1 is 0x0F, its
                            // high nibble is 0 so 3 is listed, and its low nibble F lists nothing.
                            for (int j = 0; j < 11; j++)
                            {
                                string result = mPdata[j].ToString("X2");
                                if (result.Substring(0, 1).Equals("0"))
                                    txtResult.SelectedText = ((j + 1) * 2 - 1) + "".PadRight(5, ' '); //门1和门3
                                if (result.Substring(1, 1).Equals("0"))
                                    txtResult.SelectedText = ((j + 1) * 2) + "".PadRight(5, ' '); //门2和门4
                            }
                            txtResult.SelectedText = "\r\n";
                        }
                        break;
                    #endregion
                    #region 权限回复(21+4)、脱机权限回复数据(23+4)、工作模式回复数据(55+8)
                    case 216:
                        {
                            // A successful reply only advances the progress bar. Nothing is
                            // printed, so whoever started the batch reports the totals.
                            if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                            {
                                if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                            }
                            break;
                        }
                    #endregion
                    #region 读取主控制器工作状态
                    case 213:
                        {
                            if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                                txtResult.SelectedText = "√";
                            else
                                txtResult.SelectedText = "×";
                            break;
                        }
                    #endregion
                    #region 门名称回复(115+8)
                    case 215:
                    case 217://下载或读取门/读头名称
                        {
                            // ResultType 1 or 3 reports through a message box and ResultType 2 or
                            // more reports through the text box, so a value of 3 does both. In the
                            // text-box path a reply that is neither the success pair nor the
                            // checksum pair prints nothing.
                            if (ResultType == 1 || ResultType == 3)
                            {
                                if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                                    MessageBox.Show("操作成功！", "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else if (mPdata[0] == 0X05 && mPdata[1] == 0x44)
                                    MessageBox.Show("校验和错！", "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (mPdata[0] == 0X05 && mPdata[1] == 0x55)
                                    MessageBox.Show("报文错！", "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show("接收到返回数据：\r\n\r\n" + Encoding.ASCII.GetString(mPdata), "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (ResultType >= 2)
                            {
                                if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                                    txtResult.SelectedText = "√\r\n";
                                else if (mPdata[0] == 0X05 && mPdata[1] == 0x44)
                                    txtResult.SelectedText = "×\r\n";
                            }
                            break;
                        }
                    #endregion
                    #region 读取门/读头名称参数(214)
                    case 214:
                        {
                            // Byte 0 is the door number. The remaining bytes are decoded with the
                            // system default encoding as the name, and NUL padding is trimmed from
                            // both ends.
                            string temp = mPdata[0] + "号门名称 {" + Encoding.Default.GetString(mPdata, 1, mPdata.Length - 1).Trim('\0') + "}\t";
                            txtResult.SelectedText = "\r\n" + temp;
                            break;
                        }
                    #endregion
                    #region 读取参数总数
                    case 218:
                        {
                            // At least three bytes are required. All bytes are then folded
                            // big-endian into count, so 00 01 2C gives 300.
                            if (mPdata.Length < 3)
                            {
                                txtResult.SelectedText = "·返回数据无法解析！\r\n";
                                break;
                            }

                            int count = 0;
                            for (int i = 0; i < mPdata.Length; i++)
                                count = (count << 8) + mPdata[i];

                            if (count.Equals(0))//没有人员卡记录
                            {
                                txtResult.SelectedText = "·控制器内无人员信息！\r\n";
                                break;
                            }
                            sPbNum.Value = 0;
                            sPbNum.Maximum = count;

                            txtResult.SelectedText = "·共有【" + count + "】条人员信息需要读取↓\r\n";
                            // StopComm is cleared before the loop so that a stop from an earlier
                            // run does not end this one. DoEvents lets the message loop run
                            // between requests, so if a handler sets StopComm the loop ends after
                            // the current request.
                            StopComm = false;
                            for (int i = 0; i < count; i++)
                            {
                                // The zero-based index is split into three big-endian bytes. For
                                // example, 70000 gives 70000/65536 = 1, (70000/256)%256 = 17 and
                                // 70000%256 = 112, which is bytes 01 11 70.
                                byte[] mbuf = new byte[3];
                                mbuf[0] = Convert.ToByte((i / 256 / 256) % 256);
                                mbuf[1] = Convert.ToByte((i / 256) % 256);
                                mbuf[2] = Convert.ToByte(i % 256);
                                SendTrans(IsTcp, xTerminalNum, (byte)219, 0, mbuf, PortNum);

                                if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                                Application.DoEvents();
                                if (StopComm) break;
                            }
                            sPbNum.Value = 0;
                            break;
                        }
                    #endregion
                    #region 读取人员卡信息
                    case 219:
                        {
                            // A reply shorter than 131 bytes is rejected. The first three bytes
                            // hold the zero-based index, and one is added to it for display. The
                            // card number comes from bytes 6 to 9, the name from bytes 10 to 25,
                            // the card type from bytes 26 to 49 and the mobile number from bytes
                            // 50 to 73, with NUL padding trimmed.
                            if (mPdata.Length < 131)
                            {
                                txtResult.SelectedText = "·返回数据无法解析！\r\n";
                                break;
                            }
                            int indexNum = ((((mPdata[0] << 8) + mPdata[1]) << 8) + mPdata[2]) + 1;
                            string cardid = "";
                            for (int i = 6; i < 10; i++) cardid += mPdata[i].ToString("X2");
                            string EmployeeName = Encoding.Default.GetString(mPdata, 10, 16).Trim('\0');
                            string CardType = Encoding.Default.GetString(mPdata, 26, 24).Trim('\0');
                            string Mobile = Encoding.Default.GetString(mPdata, 50, 24).Trim('\0');

                            txtResult.SelectedText = indexNum + "> 卡号：" + cardid + "  姓名：" + EmployeeName
                                + "  证件号码：" + CardType + "  手机号码：" + Mobile + "\r\n"; //分页
                            break;
                        }
                    #endregion
                    #region 操作结果回复
                    case 28:
                    case 29:
                    case 118:
                    case 176:
                    case 178:
                        {
                            // For these operation results the data grid is cleared only in
                            // message-box mode. Text mode prints a check mark or a cross and
                            // leaves the grid as it is.
                            if (ResultType == 1 || ResultType == 3)
                            {
                                if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                                    MessageBox.Show("操作成功！", "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else if (mPdata[0] == 0X05 && mPdata[1] == 0x44)
                                    MessageBox.Show("校验和错！", "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else if (mPdata[0] == 0X05 && mPdata[1] == 0x55)
                                    MessageBox.Show("报文错！", "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show("接收到返回数据：\r\n\r\n" + Encoding.ASCII.GetString(mPdata), "通讯……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                dgData.Rows.Clear();
                            }
                            if (ResultType >= 2)
                            {
                                if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                                    txtResult.SelectedText = "√\r\n";
                                else if (mPdata[0] == 0X05 && mPdata[1] == 0x44)
                                    txtResult.SelectedText = "×\r\n";
                            }
                            break;
                        }
                    #endregion
                    #region 常开常闭功能
                    case 30:
                        {
                            // After a successful reply the stored normally-open and
                            // normally-closed rows for this terminal are pushed one by one with
                            // code 31, unless a controller initialisation is running.
                            if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                            {
                                txtResult.SelectedText = "√\r\n";
                                if (initTerminal) break;

                                DataSet ds1 = dal.GetDataSet("Select * from mDoorOftenStatus Where TerminalNum = " + xTerminalNum);
                                txtResult.SelectedText = "·需同步" + ds1.Tables[0].Rows.Count + "条常开常闭信息↓\r\n";
                                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                                {
                                    DataRow dr = ds1.Tables[0].Rows[i];
                                    txtResult.SelectedText = "> 同步第" + Convert.ToString(i + 1).PadLeft(2, ' ') + "条常开常闭信息：";
                                    SendTrans(IsTcp, xTerminalNum, (byte)31, Convert.ToInt32(dr["ID"]), null, PortNum);
                                }
                                if (ds1 != null) ds1.Dispose();
                                // Once all rows have been sent, every row for this terminal is
                                // marked with dFlag = 1, whether or not each individual send
                                // succeeded.
                                dal.UpdateRecordset("Update mDoorOftenStatus Set dFlag = 1 Where TerminalNum = " + xTerminalNum);
                            }
                            break;
                        }
                    #endregion
                    #region 超级开门密码功能
                    case 42:
                        {
                            if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                            {
                                txtResult.SelectedText = "√\r\n";
                                if (initTerminal) break;

                                // Passwords are pushed only when the terminal row exists and its
                                // SuperPwdEnabled column is true. Per-door rows in mDoorSuperPwd
                                // take priority, and the system-wide password from sSystemPara is
                                // used only when this terminal has none.
                                DataSet dsTerminal = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
                                if (dsTerminal.Tables[0].Rows.Count > 0)
                                {
                                    if (Convert.ToBoolean(dsTerminal.Tables[0].Rows[0]["SuperPwdEnabled"]))
                                    {
                                        DataTable dtSuperPwd = dal.GetDataSet("Select * from mDoorSuperPwd Where TerminalNum = " + xTerminalNum).Tables[0];
                                        if (dtSuperPwd.Rows.Count > 0)
                                        {
                                            txtResult.SelectedText = "> 有 " + dtSuperPwd.Rows.Count + " 条超级开门密码需要同步↓\r\n";
                                            for (int i = 0; i < dtSuperPwd.Rows.Count; i++)
                                            {
                                                // The stored password is decrypted and left-padded
                                                // with zeros to six characters, so the three
                                                // two-character slices always exist. SuperPara
                                                // starts as the door combination, and each slice
                                                // converted by trade.String2Byte is shifted in on
                                                // the right. A combination c with bytes b1, b2 and
                                                // b3 gives c<<24 | b1<<16 | b2<<8 | b3.
                                                string SuperPwd = gFunction.EncryptDecrypt.Decrypt(dtSuperPwd.Rows[i]["SuperPwd"].ToString()).PadLeft(6, '0');
                                                int SuperPara = Convert.ToInt32(dtSuperPwd.Rows[i]["DoorNumCmb"]);
                                                for (int k = 0; k < 3; k++)
                                                    SuperPara = (SuperPara << 8) + trade.String2Byte(SuperPwd.Substring(k * 2, 2));
                                                txtResult.SelectedText = "> 同步超级开门密码" + (i + 1) + "：";
                                                SendTrans(IsTcp, xTerminalNum, (byte)36, SuperPara, null, PortNum);
                                            }
                                        }
                                        else
                                        {
                                            txtResult.SelectedText = "> 有 1 条超级开门密码需要同步↓\r\n";
                                            DataSet dsPara = dal.GetDataSet("Select * from sSystemPara");
                                            if (dsPara.Tables[0].Rows.Count > 0)
                                            {
                                                string SuperPwd = gFunction.EncryptDecrypt.Decrypt(dsPara.Tables[0].Rows[0]["SuperOpenPwd"].ToString()).PadLeft(6, '0');
                                                // The fallback door combination is binary 01010101,
                                                // which is 85 or 0x55. It then becomes the top byte
                                                // of the value in the same way as above.
                                                int SuperPara = Convert.ToInt32("01010101", 2);
                                                for (int k = 0; k < 3; k++)
                                                    SuperPara = (SuperPara << 8) + trade.String2Byte(SuperPwd.Substring(k * 2, 2));
                                                txtResult.SelectedText = "> 同步系统默认超级开门密码：";
                                                SendTrans(IsTcp, xTerminalNum, (byte)36, SuperPara, null, PortNum);
                                            }
                                            if (dsPara != null) dsPara.Dispose();
                                        }
                                    }
                                }
                                dsTerminal.Dispose();
                            }
                            break;
                        }
                    #endregion
                    #region 逻辑、主控型、创新系列时间回复
                    case 48:
                        {
                            string[] a = new string[] { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };

                            // The decoder's text is expected to hold yyMMdd, a two-digit weekday
                            // from 01 to 07 and HHmmss. Prefixing 20 gives a four-digit year, and
                            // the Insert calls add the dashes and colons.
                            string dt = "20" + Result;
                            string day = dt.Substring(0, 8).Insert(4, "-").Insert(7, "-");
                            // The weekday is one-based, so 01 selects the first array entry. A
                            // weekday outside 01 to 07 throws, and the outer catch turns that into
                            // an empty return.
                            string week = a[Convert.ToInt32(dt.Substring(8, 2)) - 1];
                            string time = dt.Substring(10, 6).Insert(2, ":").Insert(5, ":");
                            // Unlike most cases, only ResultType 1 uses a message box here. A
                            // value of 3 writes to the text box instead.
                            if (ResultType == 1)
                            {
                                MessageBox.Show("控制器时间：\r\n\r\n" + day + " " + time + " " + week, "查看时间", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                txtResult.SelectedText = "> 控制器时间：" + day + " " + time + " " + week + "\r\n";
                            }
                            break;
                        }
                    #endregion
                    #region 查询当前的温度
                    case 10:
                        {
                            // Only 6-byte replies are shown. Byte 0 is the sign, any non-zero
                            // value adding a minus, bytes 1 to 3 form the whole part and bytes 4
                            // to 5 the fraction.
                            if (mPdata.Length == 6)
                            {
                                string temtemp = "";
                                // Each byte is written as unpadded hex and the joined text is
                                // parsed as decimal, which reads the digits back unchanged. For
                                // example, 0x00, 0x00, 0x25 gives "0025", which becomes 25.
                                // Fraction bytes 0x50 and 0x00 then add ".500", giving 25.500.
                                for (int i = 1; i < 4; i++)//显示数据的整数部分
                                {
                                    temtemp += Convert.ToString(mPdata[i], 16);
                                }
                                temtemp = Convert.ToInt32(temtemp) + "."; //将整数部分从16进制转为10进制
                                for (int i = 4; i < mPdata.Length; i++)
                                {
                                    temtemp += Convert.ToString(mPdata[i], 16);
                                }
                                temtemp = (mPdata[0] == 0 ? "" : "-") + temtemp;
                                MessageBox.Show("当前温度： " + temtemp + " 度！", "查询温度", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    #endregion
                    #region 查询、清空温度参数
                    case 9:
                        {
                            // A 9-byte reply holds three readings of one sign byte and two value
                            // bytes each: the maximum, the minimum and the correction. For the
                            // first two, bytes 0x01 and 0x20 give "1"+"20", which is 120. For the
                            // correction, 0x02 and 0x05 give "2.05", because the second byte is
                            // padded to two digits.
                            if (mPdata.Length == 9)
                            {
                                string tempstr = "";
                                string temtemp = Convert.ToString(mPdata[1], 16);//显示整数部分数据
                                temtemp += Convert.ToString(mPdata[2], 16);//显示整数部分数据
                                temtemp = (mPdata[0] == 0 ? "" : "-") + Convert.ToInt32(temtemp); //将整数部分从16进制转为10进制
                                tempstr = "最高温度：" + temtemp + " 度\r\n";

                                temtemp = Convert.ToString(mPdata[4], 16);//显示整数部分数据
                                temtemp += Convert.ToString(mPdata[5], 16);//显示整数部分数据
                                temtemp = (mPdata[3] == 0 ? "" : "-") + Convert.ToInt32(temtemp); //将整数部分从16进制转为10进制
                                tempstr += "最低温度：" + temtemp + " 度\r\n";

                                temtemp = Convert.ToString(mPdata[7], 16) + ".";//显示整数部分数据
                                temtemp += mPdata[8].ToString("X2");
                                temtemp = (mPdata[6] == 0 ? "" : "-") + temtemp;
                                tempstr += "温度修正值：" + temtemp + " 度\r\n";

                                MessageBox.Show("当前温度参数为：\r\n\r\n" + tempstr, "查询温度参数", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    #endregion
                    #region 设置门首卡功能
                    case 136:
                        {
                            // Bytes 0 to 3 are the first-card flags for readers 1 to 4, where only
                            // 0x01 counts as on. Bytes 4 to 7 are the illegal-card swipe counts
                            // for the same readers, where 0 means the alarm is not used.
                            if (mPdata.Length >= 8)
                            {
                                for (int i = 0; i < 4; i++)
                                    txtResult.SelectedText = "> 读头" + (i + 1) + "首卡功能：" +
                                        (mPdata[i].Equals((byte)0x01) ? "开启" : "未开启") + "\r\n";

                                for (int i = 0; i < 4; i++)
                                    txtResult.SelectedText = "> 读头" + (i + 1) + "非法卡启动报警刷卡次数：" +
                                        (mPdata[i + 4].Equals((byte)0x00) ? "不启用" : mPdata[i + 4] + "次") + "\r\n";
                            }
                            break;
                        }
                    #endregion
                    #region 属性参数回复
                    case 49://
                        // This reply is acted on only when code 49 is present in TradeArray.
                        // Otherwise the break ends the case without output, and OpenOrClose is
                        // left unchanged.
                        bool IsRecordCount = false;
                        for (int i = 0; i < TradeArray.Length; i++)
                        {
                            if (TradeArray[i].Equals((byte)49))
                            {
                                IsRecordCount = true;
                                break;
                            }
                        }
                        if (!IsRecordCount) break;

                        // The payload is folded big-endian into the record count, so 00 00 01 F4
                        // gives 500.
                        int Count = 0;
                        for (int i = 0; i < mPdata.Length; i++)
                        {
                            Count <<= 8;
                            Count += mPdata[i];
                        }
                        if (Count > 0)
                        {
                            sPbNum.Value = 0;
                            sPbNum.Maximum = Count;//计数器对控制器所有数据进行计量//29为存储数据的总字节数

                            // ReceiveDataFlag selects between collecting the records and
                            // monitoring for new ones. The separator line and the collection block
                            // below appear only when collecting.
                            if (ReceiveDataFlag) txtResult.SelectedText
                                    = ("".PadLeft(25, '-') + "【采集数据：" + xTerminalNum + "】" + "".PadLeft(25, '-') + "\r\n");
                            if (ResultType >= 2) txtResult.SelectedText = "> 流水数据：" + Count + "条！\r\n";
                            if (ResultType == 1 || ResultType == 3)
                            {
                                MessageBox.Show("控制器内有 " + Count + " 条数据！", "查询记录数", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                dgData.Rows.Clear();
                            }

                            if (ReceiveDataFlag)
                            {
                                #region 采集记录
                                try
                                {
                                    dgData.Rows.Clear();
                                    txtResult.SelectedText = "正在获取人员及控制器门信息中，请稍候……\r\n";
                                    // The employee table and the terminal-door join are loaded
                                    // into form fields before any record is read, and they are
                                    // disposed once collection finishes.
                                    dtEmployee = dal.GetDataSet("Select * from sEmployee").Tables[0];
                                    dtDoor = dal.GetDataSet(
                                        "SELECT sTerminal.TerminalNum,sTerminal.TerminalName, "
                                        + "sDoor.DoorNum,sDoor.DoorName FROM sTerminal INNER JOIN sDoor "
                                        + "ON sTerminal.TerminalNum = sDoor.TerminalNum").Tables[0];

                                    DataSet ds = dal.GetDataSet(
                                        "Select * from sDoor where TerminalNum =" + xTerminalNum + " Order by DoorNum");
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        // For each door, pDataToDB and pDataToFile are taken from
                                        // the row. A null column gets a default written back
                                        // (DataToDatabase 1, DataToFile 0) without changing the
                                        // field. After the loop, each field holds the value from
                                        // the last door row where that column was not null.
                                        foreach (DataRow dr in ds.Tables[0].Rows)
                                        {
                                            if (!(dr["DataToDatabase"] is System.DBNull))
                                                pDataToDB = (bool)dr["DataToDatabase"];
                                            else
                                                dal.ExecSQL("Update sDoor Set DataToDatabase = 1 Where TerminalNum = "
                                                    + xTerminalNum + " and DoorNum = " + dr["DoorNum"]);

                                            if (!(dr["DataToFile"] is System.DBNull))
                                                pDataToFile = (bool)dr["DataToFile"];
                                            else
                                            {
                                                dal.ExecSQL(
                                                    "Update sDoor Set DataToFile = 0 Where TerminalNum = "
                                                    + xTerminalNum + " and DoorNum = " + dr["DoorNum"]);
                                            }
                                        }
                                    }
                                    if (ds != null) ds.Dispose();

                                    // RecLastID is set to the highest ID already in mData before
                                    // collecting starts, or 0 when the table is empty.
                                    RecLastID = 0;
                                    DataSet dsLast = dal.GetDataSet("Select Top 1 * from mData Order by ID desc");
                                    if (dsLast.Tables[0].Rows.Count > 0)
                                        RecLastID = Convert.ToInt32(dsLast.Tables[0].Rows[0]["ID"]);

                                    dsLast.Dispose();

                                    lblQueryData.Visible = false;
                                    DateTime begintime = DateTime.Now;
                                    txtResult.SelectedText = begintime.ToString("yyyy-MM-dd HH:mm:ss") + " 开始采集数据，请稍候……\r\n";

                                    //在这种情况下不需要显示提示框内容，直接采集数据
                                    bool uDirect = false;
                                    // Each check can set uDirect, and the last one wins. Either a
                                    // 7 as the second digit of the terminal number or support for
                                    // code 0xD0 turns on the batch path, but a version string
                                    // starting with 7373 turns it off again.
                                    if (xTerminalNum.ToString().Substring(1, 1).Equals("7")) uDirect = true;
                                    if (fu.CheckTxcode(xTerminalNum, 0xD0)) uDirect = true;
                                    if (fu.GetVersion().StartsWith("7373")) uDirect = false;

                                    int count2 = 1; //总计
                                    // With xTopNumber set, only a window of records is read when
                                    // the controller holds enough of them. For example, Count 500,
                                    // RecStartIndex 101 and RecLength 50 give count2 = 101 and
                                    // Count = 150, so 50 is shown. Otherwise the range is 1 to
                                    // Count.
                                    if (xTopNumber > 0)
                                    {
                                        if (Count >= RecStartIndex + RecLength - 1)
                                        {
                                            count2 = RecStartIndex; //总计
                                            Count = RecStartIndex + RecLength - 1;
                                        }
                                    }
                                    lblDataCount.Text = (Count - count2 + 1).ToString();//总记录数
                                    if (!uDirect)
                                    {
                                        // The path that is not the batch path hands the whole
                                        // range to the four-argument DataWalker.
                                        this.DataWalker(xTerminalNum, Count, count2, IsTcp);
                                    }
                                    else
                                    {
                                        sPbNum.Value = (count2 - 1);
                                        sPbNum.Maximum = Count;
                                        //门禁新版数据格式
                                        int RecDataLength = 16;
                                        if (gFunction.NormalFunction.inTheHW32List(xInnerVersion))
                                            RecDataLength = 24;
                                        // Records are requested in batches of 0x19, which is 25,
                                        // each starting at i. A batch holds 25 records, or Count -
                                        // i + 1 for the last one. For example, Count 60 from 1
                                        // gives batches at 1, 26 and 51 of 25, 25 and 10 records.
                                        for (int i = count2; i <= Count; i += 0x19)
                                        {
                                            if (StopComm) break;
                                            if (IsTcp)
                                            {
                                                // Over TCP a false return from DataWalker ends the
                                                // batch loop. StopComm ends it on either link.
                                                if (!(DataWalker(
                                                    xTerminalNum, (Count - i) > 0x19 ? 0x19 : (Count - i) + 1, i, ServerIP, PortNum, RecDataLength)))
                                                    break;
                                            }
                                            else
                                                CommitComTrade((byte)0xD0, ((((Count - i) > 0x19 ? 0x19 : ((Count - i) + 1)) << RecDataLength) + i), xTerminalNum, null);

                                            lblCurrNum.Text = (sPbNum.Value - count2 + 1).ToString();
                                        }
                                        ResultType = 0;//
                                        // sPbNum reaches its maximum only if record handling, such
                                        // as case 208 here, has advanced it once per record. The
                                        // clear code 0x1D, which is 29 and handled as an operation
                                        // result above, is sent only for a full read and never
                                        // when an xTopNumber window was used.
                                        if (sPbNum.Value == sPbNum.Maximum)
                                        {
                                            if (xTopNumber == 0)
                                            {
                                                this.SendTrans(IsTcp, xTerminalNum, 0x1d, 0, null, PortNum);
                                                txtResult.SelectedText = "流水已被采集并清除\r\n";
                                            }
                                        }
                                    }

                                    #region 采集完毕

                                    dtEmployee.Dispose();
                                    dtDoor.Dispose();

                                    txtResult.SelectedText = "开始时间：" + begintime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                                    txtResult.SelectedText = "结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                                    txtResult.SelectedText = "通讯时间：" + DateTime.Now.Subtract(begintime).Minutes + "分钟 ";
                                    txtResult.SelectedText = DateTime.Now.Subtract(begintime).Seconds + "." +
                                        DateTime.Now.Subtract(begintime).Milliseconds + "秒！\r\n";
                                    // The number of collected records is the progress value
                                    // counted from count2, so a window read starting at 101 that
                                    // reaches 150 reports 50.
                                    txtResult.SelectedText = "采集记录 " + (sPbNum.Value - count2 + 1) + " 条";

                                    lblQueryData.Visible = true;
                                    sPb.Value = 0;
                                    sPbNum.Value = 0;

                                    #endregion
                                }
                                catch (Exception err)
                                {
                                    MessageBox.Show("采集数据出错了，具体原因：\r\n" + err.Message);
                                }
                                #endregion
                            }
                            else//监测
                            {
                                #region 监测
                                // Monitoring first finds this terminal's slot in ExistRecCount. If
                                // the root node is checked, the slot is the number of checked
                                // children before the matching one. Otherwise it is the child's
                                // own position. For example, with the root checked and children A
                                // checked, B unchecked and C checked and matching, the slot is 1.
                                if (!StopMonitor)
                                {
                                    int count = 0;
                                    for (int i = 0; i < tvData.Nodes[0].Nodes.Count; i++)
                                    {
                                        if (tvData.Nodes[0].Checked)
                                        {
                                            if (tvData.Nodes[0].Nodes[i].Checked)
                                            {
                                                if (xTerminalNum == Convert.ToInt32(((DataRow)tvData.Nodes[0].Nodes[i].Tag)["TerminalNum"])) break;
                                                count++;
                                            }
                                        }
                                        else
                                        {
                                            if (xTerminalNum == Convert.ToInt32(((DataRow)tvData.Nodes[0].Nodes[i].Tag)["TerminalNum"]))
                                            {
                                                count = i;
                                                break;
                                            }
                                        }
                                    }

                                    // The first reply only records the current count as a
                                    // baseline. Later replies request each newer record with code
                                    // 0x32, which is 50 and handled by case 50 below. The stored
                                    // count is updated per request, so a stop resumes after the
                                    // last one requested.
                                    if (FirstReceive) ExistRecCount[count] = Count;
                                    else
                                        for (int i = (int)ExistRecCount[count] + 1; i <= Count; i++)
                                        {
                                            if (StopMonitor) break;
                                            SendTrans(IsTcp, xTerminalNum, 0x32, i, null, PortNum);
                                            ExistRecCount[count] = i;
                                        }
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            if (ResultType >= 2) txtResult.SelectedText = "> 流水数据：无！\r\n";
                            if (ResultType == 1 || ResultType == 3)
                            {
                                MessageBox.Show("控制器内无数据！", "查询记录数", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                dgData.Rows.Clear();
                            }
                        }
                        // OpenOrClose is set once the count has been checked, both when records
                        // exist and when there are none.
                        OpenOrClose = true;
                        break;
                    #endregion
                    #region 读取门禁事件(正在尝试写入数据库) 78、80 门禁事件（ReceiveDataFlag为true,才会产生记录入库）
                    case 208:
                        {
                            StreamWriter sw = null;
                            // Records are written to a text file when file output is on or a
                            // window read is active. The file is named after the current hour
                            // (yyyyMMddHH) in a Data folder under the start-up path, and it is
                            // opened for appending.
                            if (pDataToFile || xTopNumber > 0)
                            {
                                #region 打开文件存储数据
                                DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Data");
                                if (!di.Exists) di.Create();
                                string fileName = DateTime.Now.ToString("yyyyMMddHH") + ".txt";
                                sw = new StreamWriter(Application.StartupPath + "\\Data\\" + fileName, true);
                                #endregion
                            }
                            // The header index is two bytes with 8-byte records, or three bytes
                            // with 16-byte records for versions in the HW32 list. Records start
                            // right after the header, at byte 2 or 3.
                            int index = (mPdata[0] << 8) + mPdata[1];
                            int threeOrFour = 8;

                            if (gFunction.NormalFunction.inTheHW32List(xInnerVersion))
                            {
                                index = (((mPdata[0] << 8) + mPdata[1]) << 8) + mPdata[2];
                                threeOrFour = 16;
                            }
                            // There is one SQL slot per whole record. A slot stays null when
                            // database output is off or its record failed. The record number is
                            // index + X / size: for 8-byte records X = 2, 10, 18 gives 0, 1, 2 to
                            // add to the header index.
                            string[] InsertSQLArray = new string[mPdata.Length / threeOrFour];
                            int X = threeOrFour == 8 ? 2 : 3;
                            while (X < mPdata.Length)
                            {
                                try
                                {
                                    int id = index + (X / threeOrFour); //index
                                    string cardid = "";
                                    int j = X;
                                    // An 8-byte record holds a 3-byte card number, 4 time bytes
                                    // and a door/reader byte. A 16-byte record holds a 7-byte card
                                    // number, 4 bytes that are skipped, 4 time bytes and the
                                    // door/reader byte. The card number is left-padded with zeros
                                    // to 16 hex digits.
                                    for (; j < X + (threeOrFour == 8 ? 3 : 7); j++)
                                        cardid += mPdata[j].ToString("X2");
                                    cardid = cardid.PadLeft(16, '0');

                                    if (threeOrFour == 16) j += 4;
                                    int k32 = 0;
                                    for (int b = 0; b < 4; b++)
                                    {
                                        k32 <<= 8;
                                        k32 += mPdata[j++];
                                    }

                                    // The packed time holds the second in bits 0 to 5, the minute
                                    // in 6 to 11, the hour in 12 to 16, the day in 17 to 21, the
                                    // month in 22 to 25 and the year in 26 to 31. For example, low
                                    // bits 30<<6 | 15 = 1935 give minute 30 and second 15. The
                                    // masks keep each field correct even when a top byte above
                                    // 0x7F makes k32 negative.
                                    int second = k32 & 0x3F;// « 00 ¦ 000000 秒
                                    int minute = k32 >> 6 & 0x3F; //分
                                    int hour = k32 >> 12 & 0x1F;//时
                                    int day = k32 >> 17 & 0x1F;//日
                                    int month = k32 >> 22 & 0x0F;//月
                                    int year = k32 >> 26 & 0x03F;  //年
                                    // If the fields do not form a valid date, Convert.ToDateTime
                                    // throws, the empty catch swallows it, and the record keeps
                                    // this fixed default time.
                                    String rdt = "2001-01-01 01:01:01";
                                    try
                                    {
                                        rdt = Convert.ToDateTime(year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second)
                                            .ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch { }

                                    // The top two bits of the byte after the time give the door
                                    // and the low six bits give the reader. For example, 0x85
                                    // gives door 2 and reader 5.
                                    int DoorNum = mPdata[j] >> 6 & 0x03; //门号记录
                                    int ReaderNum = mPdata[j] & 0x3F;
                                    // The file and SQL lines below read CurrData right after this
                                    // call, so they use whatever CreateNewRow stored for this
                                    // record.
                                    CreateNewRow(id, cardid, xTerminalNum, DoorNum, rdt, ReaderNum, false);

                                    if (pDataToFile || xTopNumber > 0)
                                    {
                                        sw.WriteLine(id + "," + CurrData.CardID + "," + CurrData.sDateTime + "," + CurrData.TerminalNum
                                        + "," + CurrData.DoorNum + "," + CurrData.ReaderNum + "," + trade.ParseOperaCode(CurrData.OperaCode)
                                        + "," + CurrData.Account);
                                        sw.Flush();
                                    }
                                    if (pDataToDB)
                                    {
                                        InsertSQLArray[X / threeOrFour] = "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,ReaderNum,OperaResult,OperaCode,Account) Values(";
                                        InsertSQLArray[X / threeOrFour] += "'" + CurrData.CardID + "','" + CurrData.sDateTime + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                                        InsertSQLArray[X / threeOrFour] += ("," + CurrData.TerminalNum + "," + CurrData.DoorNum + "," + CurrData.ReaderNum + ",'" + CurrData.OperaResult + "'");
                                        InsertSQLArray[X / threeOrFour] += ("," + CurrData.OperaCode + "," + CurrData.Account + ")");
                                    }

                                    if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                                }
                                catch (Exception ex)
                                {
                                    // Choosing OK sets StopComm and leaves the loop. Choosing
                                    // Cancel skips only the failing record and continues with the
                                    // next one.
                                    if (MessageBox.Show(
                                        "采集的记录中包含错误信息！\r\n" +
                                        "具体内容：" + ex.Message + "\r\n\r\n放弃该条记录继续采集，请点击“取消”，" +
                                        "退出数据采集，请点击“确定”？",
                                        "采集第 " + (index + (X / threeOrFour)) + " 条数据出错了",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                    {
                                        StopComm = true;
                                        break;
                                    }
                                }
                                X += threeOrFour;
                            }
                            // All collected inserts run in one call after the loop, including
                            // after an abort, so records read before the error are still stored.
                            int EffectRow = dal.ExecSQL(InsertSQLArray);
                            if (sw != null) sw.Close();
                            sPb.Value = 0;
                        }
                        break;

                    case 50:
                        {
                            try
                            {
                                // Handles a single record requested by the monitoring loop. For a
                                // version starting with 7373 the card number is bytes 2 to 12 and
                                // the time starts at byte 13. Otherwise the layout matches one
                                // record of case 208, with a 2- or 3-byte index, a 3- or 7-byte
                                // card number and 4 bytes skipped in the wide form.
                                int ix = 2;
                                int index = 0;
                                string cardid = "";

                                if (fu.GetVersion().StartsWith("7373"))
                                {
                                    index = (mPdata[0] << 8) + mPdata[1];
                                    for (int j = 2; j <= 12; j++)
                                        cardid += mPdata[j].ToString("X2");
                                    ix = 13;
                                }
                                else
                                {
                                    index = (mPdata[0] << 8) + mPdata[1];
                                    int threeOrFour = 8;
                                    if (gFunction.NormalFunction.inTheHW32List(xInnerVersion))
                                    {
                                        index = (((mPdata[0] << 8) + mPdata[1]) << 8) + mPdata[2];
                                        threeOrFour = 16;
                                        ix = 3;
                                    }

                                    cardid = "";
                                    for (; ix <= (threeOrFour == 8 ? 4 : 9); ix++)
                                        cardid += mPdata[ix].ToString("X2");
                                    cardid = cardid.PadLeft(16, '0');
                                    if (threeOrFour == 16) ix += 4;
                                }

                                // The time and the door/reader byte are unpacked exactly as in
                                // case 208. Any exception in this case is caught and ignored, so a
                                // bad record adds no row and gives no message.
                                int k32 = 0;
                                for (int j = 0; j < 4; j++)
                                {
                                    k32 <<= 8;
                                    k32 += mPdata[ix++];
                                }
                                int second = k32 & 0x3F;
                                int minute = k32 >> 6 & 0x3F;
                                int hour = k32 >> 12 & 0x1F;
                                int day = k32 >> 17 & 0x1F;
                                int month = k32 >> 22 & 0x0F;
                                int year = k32 >> 26 & 0x03F;

                                String rdt = "2001-01-01 01:01:01";
                                try
                                {
                                    rdt = Convert.ToDateTime(
                                        year + "-" +
                                        month + "-" +
                                        day + " " +
                                        hour + ":" +
                                        minute + ":" +
                                        second
                                        ).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                catch { }

                                int DoorNum = mPdata[ix] >> 6 & 0x03;
                                int ReaderNum = mPdata[ix] & 0x3F;
                                CreateNewRow(index, cardid, xTerminalNum, DoorNum, rdt, ReaderNum, false);
                            }
                            catch (Exception ex)
                            {
                                string a = ex.ToString();
                            }
                            break;
                        }
                    #endregion
                    #region 读时段
                    case 117://查询时段信息
                        // The 16 bitmap bytes cover 128 time areas. In byte i, the character at
                        // string position j stands for area i*8 + (7 - j), so the least
                        // significant bit is the lowest area. For example, if byte 0 is 0x05
                        // (00000101), areas 0 and 2 are requested with code 52.
                        sPbNum.Maximum = 128;
                        string NoArea = "控制器内无时段信息！";
                        for (int i = 0; i < 16; i++)
                        {
                            string temp = Convert.ToString(mPdata[i], 2).PadLeft(8, '0');
                            for (int j = 7; j >= 0; j--)
                            {
                                if (temp.Substring(j, 1).Equals("1"))
                                {
                                    // The no-data message is cleared as soon as any bit is set, so
                                    // it is printed only for an all-zero bitmap. The progress bar
                                    // steps once per bit, 128 times in all.
                                    SendTrans(IsTcp, xTerminalNum, (byte)52, (i * 8 + (7 - j)), null, PortNum);
                                    NoArea = "";//只要发现一条时段信息，就可继续采集查询
                                }
                                if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                                sPbNum.Refresh();
                            }
                        }
                        txtResult.SelectedText = NoArea + "\r\n";
                        sPbNum.Value = 0;
                        break;
                    #endregion
                    #region 读扩展时段
                    case 150://查询时段信息
                        sPbNum.Maximum = 128;
                        string NoAreaEx = "控制器内无扩展时段信息！";
                        for (int i = 0; i < 16; i++)
                        {
                            string temp = Convert.ToString(mPdata[i], 2).PadLeft(8, '0');
                            for (int j = 7; j >= 0; j--)
                            {
                                if (temp.Substring(j, 1).Equals("1"))
                                {
                                    // Extended areas use the same bitmap walk, but the requested
                                    // number is offset by 128, so bit 0 of byte 0 asks for area
                                    // 128.
                                    SendTrans(IsTcp, xTerminalNum, 52, (128 + i * 8 + (7 - j)), null, PortNum);
                                    NoAreaEx = "";//只要发现一条时段信息，就可继续采集查询
                                }
                                if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                                sPbNum.Refresh();
                            }
                        }
                        txtResult.SelectedText = NoAreaEx + "\r\n";
                        sPbNum.Value = 0;//归0计数器
                        break;
                    case 52: //22号 客户机收到查询到的时段信息
                        // A second byte of 0xFF marks an empty area, which prints only " =".
                        // Otherwise a 33-byte reply is a standard area and a 129-byte reply is an
                        // extended one.
                        if (!mPdata[1].Equals((byte)0XFF))
                        {
                            int len = mPdata.Length;//回复数据长度
                            if (len.Equals(33))//读取标准时段
                            {
                                // Byte 0 is the area number and byte 2 holds the day flags. Each
                                // label is inserted so that exactly one binary digit follows it,
                                // giving the holiday flag for the top bit, Sunday for the next,
                                // and so on down to Monday for the lowest bit. The 0 and 1 digits
                                // are then replaced with marks, and the labels contain no digits
                                // that the replacement could change.
                                string status = "> 时段" + mPdata[0].ToString().PadLeft(3, ' ') + "：";
                                string temp1 = Convert.ToString(mPdata[2], 2).PadLeft(8, '0');
                                temp1 = temp1.Insert(0, "节假日:").Insert(5, " 周日:")
                                    .Insert(10, " 周六:").Insert(15, " 周五:")
                                    .Insert(20, " 周四:").Insert(25, " 周三:")
                                    .Insert(30, " 周二:").Insert(35, " 周一:").Insert(40, " | ");
                                temp1 = temp1.Replace("0", "．").Replace("1", "√");//节假日为flag1

                                status += temp1;
                                // Ranges start at byte 5, four bytes each (start hour, start
                                // minute, end hour, end minute), printed as two-digit hex. The
                                // first all-zero range ends the list, so at most seven ranges are
                                // shown. Bytes 3 and 4 are not used.
                                for (int i = 5; i < 33; i += 4)
                                {
                                    if (mPdata[i].Equals((byte)0x00) && mPdata[i + 1].Equals((byte)0x00)
                                        && mPdata[i + 2].Equals((byte)0x00) && mPdata[i + 3].Equals((byte)0x00))
                                        break;
                                    status += mPdata[i].ToString("X2") + ":" + mPdata[i + 1].ToString("X2")
                                        + " - " + mPdata[i + 2].ToString("X2") + ":" + mPdata[i + 3].ToString("X2") + "\t";
                                }
                                txtResult.SelectedText = "\r\n" + status;

                                #region 向数据库表添加时段信息
                                if (WriteDB)
                                {
                                    // Ranges are read back from the display text after '|', split
                                    // on tabs, and each one is split on '-'. The last tab leaves
                                    // an empty entry, and that empty entry ends the loops. Week1
                                    // takes the lowest bit of byte 2, Week7 the second-highest,
                                    // and Holiday the highest. For example, 0x81 sets Holiday and
                                    // Week1 only.
                                    int TimeArea = mPdata[0];
                                    string[] TimeInfo = status.Split('|')[1].Split('\t');
                                    string SQLStr = "";
                                    DataSet ds = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = "
                                        + xTerminalNum + " and TimeNum = " + TimeArea);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        for (int i = 1; i <= 7; i++)
                                            SQLStr += " Week" + i + " = " +
                                                Convert.ToString(mPdata[2], 2).PadLeft(8, '0').Substring(8 - i, 1) + ",";
                                        SQLStr += " Holiday = " +
                                            Convert.ToString(mPdata[2], 2).PadLeft(8, '0').Substring(0, 1) + ",";

                                        for (int i = 1; i <= TimeInfo.Length; i++)
                                        {
                                            if (TimeInfo[i - 1].Trim().Length == 0) break;
                                            SQLStr += "sTime" + i + " = '" + TimeInfo[i - 1].Split('-')[0].Trim() + "'," +
                                                "eTime" + i + "= '" + TimeInfo[i - 1].Split('-')[1].Trim() + "',";
                                        }
                                        SQLStr = "Update sTimeArea Set " +
                                            SQLStr.Substring(0, SQLStr.Length - 1) + " Where TerminalNum = " + xTerminalNum + " and " +
                                            "TimeNum = " + TimeArea;
                                    }
                                    else
                                    {
                                        SQLStr = "Insert into sTimeArea(TerminalNum,TimeNum,Holiday,Week1,Week2,Week3,Week4,Week5,Week6,Week7,sTime1,eTime1,";
                                        SQLStr += "sTime2,eTime2,sTime3,eTime3,sTime4,eTime4,sTime5,eTime5,sTime6,eTime6,sTime7,eTime7) Values(";
                                        SQLStr += xTerminalNum + "," + TimeArea + ","
                                            + Convert.ToString(mPdata[2], 2).PadLeft(8, '0').Substring(0, 1) + ",";
                                        for (int i = 1; i <= 7; i++)
                                            SQLStr += Convert.ToString(mPdata[2], 2).PadLeft(8, '0').Substring(8 - i, 1) + ",";

                                        for (int i = 1; i <= TimeInfo.Length; i++)
                                        {
                                            if (TimeInfo[i - 1].Trim().Length == 0)
                                            {
                                                for (int j = i; j <= 7; j++)
                                                {
                                                    SQLStr += "'" + "00:00:00" + "','" + "00:00:00" + "',";
                                                }
                                                break;
                                            }
                                            SQLStr += "'" + TimeInfo[i - 1].Split('-')[0].Trim() + "'," + "'" + TimeInfo[i - 1].Split('-')[1].Trim() + "',";
                                        }
                                        SQLStr = SQLStr.Substring(0, SQLStr.Length - 1) + ")";
                                    }
                                    if (ds != null) ds.Dispose();
                                    dal.ExecSQL(new string[] { SQLStr });
                                }
                                #endregion
                            }
                            else if (len.Equals(129))//读取扩展时段
                            {
                                // An extended area is byte 0 followed by eight 16-byte groups, for
                                // Monday to Sunday and then holidays. Each group holds four ranges
                                // of four bytes, and an all-zero range is shown as an x.
                                string[] TimeAreaArray = new string[] { "  周一：", "  周二：", "  周三：", "  周四：", "  周五：", "  周六：", "  周天：", "节假日：" };
                                txtResult.SelectedText = "\r\n> 时段" + mPdata[0] + "：";
                                for (int i = 1; i < mPdata.Length; i += 16)
                                {
                                    txtResult.SelectedText = "\r\n" + TimeAreaArray[(i / 16)];
                                    for (int j = 0; j < 16; j += 4)
                                    {
                                        string TimeInfo = mPdata[i + j].ToString("X2") + ":" + mPdata[i + j + 1].ToString("X2")
                                            + "-" + mPdata[i + j + 2].ToString("X2") + ":" + mPdata[i + j + 3].ToString("X2");
                                        if (TimeInfo.Equals("00:00-00:00"))
                                            txtResult.SelectedText = "x".PadLeft(6, ' ').PadRight(11, ' ') + "\t";
                                        else
                                            txtResult.SelectedText = TimeInfo + "\t";
                                    }
                                }
                                #region 扩展时段存储(暂时不存储扩展时段数据)
                                if (WriteDB)
                                {
                                    string SQLStr = "";
                                    int TimeArea = (mPdata[0] << 8) + mPdata[1];
                                    DataSet ds = dal.GetDataSet("Select * from sTimeAreaExpand Where TerminalNum = "
                                        + xTerminalNum + " and TimeNum = " + TimeArea);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        SQLStr = "Update sTimeAreaExpand Set ";
                                        for (int i = 1; i < mPdata.Length; i += 16)
                                            for (int j = 0; j < 16; j += 4)
                                            {
                                                SQLStr += "TimeArea" + (i / 16) + (j + 1) + " = " + mPdata[i + j].ToString("X2") + ":" + mPdata[i + j + 1].ToString("X2")
                                                    + "-" + mPdata[i + j + 2].ToString("X2") + ":" + mPdata[i + j + 3].ToString("X2") + ",";
                                            }
                                        SQLStr = SQLStr.Substring(0, SQLStr.Length - 1);
                                        SQLStr += " Where TerminalNum = " + xTerminalNum + " and TimeNum = " + TimeArea;
                                    }
                                    else
                                    {
                                        SQLStr = "Insert into sTimeAreaExpand(TerminalNum,TimeNum,TimeArea11,TimeArea12,TimeArea13,TimeArea14";
                                        SQLStr += ",TimeArea21,TimeArea22,TimeArea23,TimeArea24,TimeArea31,TimeArea32,TimeArea33,TimeArea34";
                                        SQLStr += ",TimeArea41,TimeArea42,TimeArea43,TimeArea44,TimeArea51,TimeArea52,TimeArea53,TimeArea54";
                                        SQLStr += ",TimeArea61,TimeArea62,TimeArea63,TimeArea64,TimeArea71,TimeArea72,TimeArea73,TimeArea74";
                                        SQLStr += ",TimeArea81,TimeArea82,TimeArea83,TimeArea84";
                                        SQLStr += ") Values(" + xTerminalNum + "," + TimeArea + ",";
                                        for (int i = 1; i < mPdata.Length; i += 16)
                                            for (int j = 0; j < 16; j += 4)
                                            {
                                                SQLStr += "'" + mPdata[i + j].ToString("X2") + ":" + mPdata[i + j + 1].ToString("X2")
                                                    + "-" + mPdata[i + j + 2].ToString("X2") + ":" + mPdata[i + j + 3].ToString("X2") + "',";
                                            }
                                        SQLStr = SQLStr.Substring(0, SQLStr.Length - 1) + ")";
                                    }
                                }
                                #endregion
                            }
                        }
                        else { txtResult.SelectedText = " ="; }
                        break;
                    #endregion

                    #region 读节假日
                    case 53: //21号 客户机收到查询到的节假日信息
                        #region 节假日记录
                        // A first byte of 0xFF marks an empty slot, which prints nothing.
                        // Otherwise bytes 0 to 3 are the start month and day and the end month and
                        // day, printed as two-digit hex.
                        if (mPdata[0].Equals((byte)0XFF)) break;

                        string HolidayMemo = mPdata[0].ToString("X2") + "月" + mPdata[1].ToString("X2") + "日 - ";
                        HolidayMemo += mPdata[2].ToString("X2") + "月" + mPdata[3].ToString("X2") + "日";
                        txtResult.SelectedText = HolidayMemo + "\r\n";

                        #region 向数据库表添加节假日信息
                        if (WriteDB)
                        {
                            // Start and end are stored as MM-dd text. A new holiday row is
                            // inserted only when no row with the same start and end exists.
                            string StartTime = mPdata[0].ToString("X2") + "-" + mPdata[1].ToString("X2");
                            string EndTime = mPdata[2].ToString("X2") + "-" + mPdata[3].ToString("X2");

                            String sq = "Select * from sHoliday Where StartDate = '" + StartTime + "' and EndDate = '" + EndTime + "'";
                            DataSet ds = dal.GetDataSet(sq);
                            if (ds.Tables[0].Rows.Count == 0)
                                sq = "Insert into sHoliday(StartDate,EndDate) Values('" +
                                    StartTime + "','" + EndTime + "')";
                            if (ds != null) ds.Dispose();

                            dal.ExecSQL(new string[] { sq });
                        }
                        #endregion
                        #endregion
                        break;
                    #endregion
                    #region 读取常开/常闭时段
                    case 54://23号 客户机收到查询到的时段信息
                        // A first byte of 0xFF marks an empty entry. Otherwise byte 0 holds two
                        // bits per door, bytes 1 to 4 hold the open and close times, and byte 5
                        // holds the day flags.
                        if (mPdata[0].Equals((byte)0XFF)) break;
                        string DoorInfo = (Convert.ToString(mPdata[0], 2).PadLeft(8, '0'));
                        // The separators split the eight bits into four pairs before the Replace
                        // calls, so 00, 01 and 10 are matched only within a pair and never across
                        // two doors. The leftmost pair comes from the top bits, matching the
                        // door-4-first header printed by case 61.
                        DoorInfo = DoorInfo.Insert(2, "│").Insert(5, "│").Insert(8, "│");
                        DoorInfo = DoorInfo.Replace("00", " — ").Replace("01", "常开").Replace("10", "常闭");
                        string week1 = Convert.ToString(mPdata[5], 2).PadLeft(8, '0');
                        // The day flags are printed from the top bit down, holiday first and
                        // Monday last, in the same column order as the header.
                        week1 = week1.Insert(0, "│ ").Insert(3, " │").Insert(6, "│").Insert(8, "│").Insert(10, "│")
                            .Insert(12, "│").Insert(14, "│").Insert(16, "│").Insert(18, "│");
                        week1 = week1.Replace("0", " ． ").Replace("1", " √ "); //前面一位为节假日

                        string OftenOpenTime = mPdata[1].ToString("X2") + ":" + mPdata[2].ToString("X2");
                        string OftenCloseTime = mPdata[3].ToString("X2") + ":" + mPdata[4].ToString("X2");

                        txtResult.SelectedText = OftenOpenTime + "-" + OftenCloseTime + " │"
                            + DoorInfo + week1 + "\r\n";

                        #region 常开常闭数据入库
                        if (WriteDB)
                        {
                            // The four time bytes are written as two-digit hex and joined, and the
                            // result is parsed as decimal. For example, 08 30 17 45 gives 8301745.
                            // That number and the door byte identify a row, and a row is inserted
                            // only if none matches.
                            int OftenTime = Convert.ToInt32(
                                mPdata[1].ToString("X2") + mPdata[2].ToString("X2") +
                                mPdata[3].ToString("X2") + mPdata[4].ToString("X2"));

                            string SQLStr = "Select * from mDoorOftenStatus Where TerminalNum = " + xTerminalNum;
                            SQLStr += " and OftenTime = " + OftenTime + " and DoorNumCmb = " + mPdata[0];
                            DataSet ds = dal.GetDataSet(SQLStr);
                            if (ds.Tables[0].Rows.Count == 0)
                            {
                                SQLStr = "Insert into mDoorOftenStatus(TerminalNum,OftenTime,WeekHoliday,DoorNumCmb) Values(";
                                SQLStr += xTerminalNum + "," + OftenTime + "," + mPdata[5] + "," + mPdata[0] + ")";
                            }
                            if (ds != null) ds.Dispose();
                            dal.ExecSQL(new string[] { SQLStr });
                        }
                        #endregion
                        break;
                    #endregion
                    #region 读取互锁方式
                    case 58:
                        // The code is formatted as two digits before replacing, so 0 to 4 match
                        // whole strings. Any other value is shown as its number.
                        string interlock = mPdata[0].ToString("D2");
                        interlock = interlock.Replace("00", "无互锁");
                        interlock = interlock.Replace("01", "12门互锁");
                        interlock = interlock.Replace("02", "12门、34门互锁");
                        interlock = interlock.Replace("03", "123门互锁");
                        interlock = interlock.Replace("04", "1234门互锁");
                        txtResult.SelectedText = "> 互锁方式：" + interlock + "！\r\n";

                        #region 互锁方式数据入库
                        if (WriteDB)
                        {
                            dal.UpdateRecordset("Update sTerminal Set InterLock = " + mPdata[0] +
                                " Where TerminalNum = " + xTerminalNum);
                        }
                        #endregion
                        break;
                    #endregion
                    #region 读查询权限
                    case 59: //61号 客户机收到查询到的门禁卡权限信息
                        if (!ShowQueryInfo) break;

                        // The first half of the payload is the sorted-permission count and the
                        // second half the unsorted one, both big-endian. For example, 00 03 00 02
                        // gives 3 and 2. The whole case is skipped unless ShowQueryInfo is set.
                        int ADOCount = 0, SOSCount = 0;
                        int Len = (mPdata.Length / 2);
                        for (int i = 0; i < Len; i++)
                            ADOCount = (ADOCount << 8) + mPdata[i];
                        for (int i = Len; i < mPdata.Length; i++)
                            SOSCount = (SOSCount << 8) + mPdata[i];

                        if (ADOCount > 0 || SOSCount > 0)
                        {
                            txtResult.SelectedText = "> 排序权限：" + ADOCount.ToString() + "条！\r\n";
                            if (WriteTxt)
                            {
                                rwText.WriteLine("> 排序权限：" + ADOCount.ToString() + "条！" + "".PadLeft(25, '*'));
                                rwText.Flush();
                            }

                            if (WriteDB)
                            {
                                sPbNum.Value = 0;
                                sPbNum.Maximum = ADOCount;
                                // With database output on, each sorted entry is requested by index
                                // with code 192 and each unsorted entry with code 193. StopComm
                                // ends either loop early.
                                for (int j = 0; j < ADOCount; j++)
                                {
                                    if (StopComm) break;
                                    SendTrans(IsTcp, xTerminalNum, 192, j, null, PortNum);
                                    if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                                }
                                sPbNum.Value = 0;
                            }

                            txtResult.SelectedText = "> 非排序权限：" + SOSCount.ToString() + "条！\r\n";
                            if (WriteTxt)
                            {
                                rwText.WriteLine("\r\n> 非排序权限：" + SOSCount.ToString() + "条！" + "".PadLeft(25, '*'));
                                rwText.Flush();
                            }

                            if (WriteDB)//非排序权限
                            {
                                sPbNum.Value = 0;
                                sPbNum.Maximum = SOSCount;
                                for (int j = 0; j < SOSCount; j++)
                                {
                                    if (StopComm) break;
                                    SendTrans(IsTcp, xTerminalNum, 193, j, null, PortNum);
                                    if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                                }
                                sPbNum.Value = 0;
                            }
                        }
                        else
                            txtResult.SelectedText = "> 控制器内无权限信息！\r\n";
                        break;
                    #endregion
                    #region 读取脱机首卡
                    case 231:
                        {
                            txtResult.SelectedText = "> 首卡区权限：" + mPdata[0] + "条！\r\n";
                            // mPdata[0] is the number of first-card entries. They are requested by
                            // index with code 235 only when database output is on.
                            if (mPdata[0] > 0 && WriteDB)
                            {
                                sPbNum.Value = 0;
                                sPbNum.Maximum = mPdata[0];
                                for (int j = 0; j < mPdata[0]; j++)
                                {
                                    //21+2+4 客户机发送查询某首卡权限的指令
                                    SendTrans(IsTcp, xTerminalNum, 235, j, null, PortNum);
                                    if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                                }
                                sPbNum.Value = 0;
                            }
                            break;
                        }
                    #endregion
                    #region 读取权限，包括脱机首卡，采集权限，采集脱机权限

                    case 192:
                    case 193:
                    case 0xC3://21+2+4 客户机发送查询某首卡权限的指令
                    case 235://客户机收到查询到的门禁卡权限信息
                        {
                            try
                            {
                                string cardid = "";
                                int xi = 3;
                                string account = "";
                                string passwod = "FFFFFF";
                                string mobile = "";
                                string activeDate = "";
                                string Warrant = "";
                                int Account = 0;

                                // The floor branch applies only to code 192 with an inner version
                                // starting with 85. It reads a 3-byte card number, or 7 bytes for
                                // the HW32 list, then the account byte, three password bytes, a
                                // status byte where 1 and 2 override the account text, six mobile
                                // bytes, three date bytes, a time-area byte and eight floor-bitmap
                                // bytes.
                                if (xInnerVersion.StartsWith("85") && xTxcode == 192)//楼层
                                {
                                    if (gFunction.NormalFunction.inTheHW32List(xInnerVersion)) xi = 7;

                                    for (int j = 0; j < xi; j++)
                                        cardid += mPdata[j].ToString("X2");
                                    cardid = cardid.PadLeft(16, '0');
                                    account = mPdata[xi++].ToString();
                                    passwod = mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2");
                                    if (mPdata[xi].Equals((byte)1)) account = "黑名单卡";
                                    if (mPdata[xi].Equals((byte)2)) account = "超级卡";
                                    xi++;
                                    // Six mobile bytes give twelve hex digits. The first digit is
                                    // dropped, which leaves eleven.
                                    for (int j = 5; j < 11; j++)
                                        mobile += mPdata[xi++].ToString("X2");
                                    mobile = mobile.Substring(1);
                                    if (passwod.Equals("FFFFFF")) passwod = "无";

                                    if (fu.GetVersion().StartsWith("7373"))
                                    {
                                        if (account.Equals("0")) account = "黑名单";
                                        else account = "贵宾帐户【" + account + "】";
                                    }
                                    else
                                    {
                                        if (account.Equals("0")) account = "已删除";
                                        else account = "有效【" + account + "】";
                                    }

                                    // Three date bytes as two-digit hex form yyMMdd. The 20 prefix
                                    // and the inserted dashes turn this into yyyy-MM-dd.
                                    activeDate = "20" + mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2");
                                    activeDate = activeDate.Insert(4, "-").Insert(7, "-");

                                    txtResult.SelectedText = (sPbNum.Value + 1).ToString().PadLeft(5, ' ') + ">"
                                        + " ·卡号：" + cardid + " 帐户状态：" + account
                                        + " 手机号码：" + mobile + " 开门密码：" + passwod + " 有效期限：" + activeDate + "\r\n";

                                    Account = 0;
                                    int WarrantTotal = mPdata[xi++];

                                    byte[] wbuf = new byte[8];
                                    #region 复制权限位
                                    for (int i = 0; i < 8; i++)
                                        wbuf[i] = mPdata[xi++];
                                    #endregion

                                    int TermSN_UP = 0;
                                    int TermSN_DOWN = 0;
                                    DataSet tdata = dal.GetDataSet("select * from sTerminal where TerminalNum = " + xTerminalNum);
                                    // Without a terminal row the floor counts cannot be read, so
                                    // the method returns an empty string before anything is
                                    // printed for the floors.
                                    if (!(tdata.Tables[0].Rows.Count > 0)) return "";
                                    DataRow tr = tdata.Tables[0].Rows[0];

                                    TermSN_UP = Convert.ToInt32(tr["UPElevatorNum"].ToString());//上端楼层数量
                                    TermSN_DOWN = Convert.ToInt32(tr["DOWNElevatorNum"].ToString());//下端楼层数量
                                    tdata.Dispose();

                                    int[] CountWarrant = new int[64];//计数1型楼层卡权限显示区域
                                    for (int i = 0; i < 64; i++) CountWarrant[i] = 0;

                                    // The eight bytes become 64 floor flags, read top bit first,
                                    // so bit 7 of byte 0 is flag 0.
                                    for (int i = 0; i < 8; i++)
                                    {
                                        for (int j = 0; j < 8; j++)
                                        {
                                            byte s_8 = wbuf[i];
                                            CountWarrant[i * 8 + j] = (s_8 >> (8 - j - 1)) & 0x1;
                                        }
                                    }
                                    // Flags below the DOWNElevatorNum count are shown as basement
                                    // floors B1, B2 and so on, and the rest are numbered from 01.
                                    // For example, with two basement floors, flag 2 is floor 01. A
                                    // time-area byte of 0 means free passage. Every second printed
                                    // floor ends its line.
                                    int kk = 0;
                                    for (int i = 0; i < 64; i++)
                                    {
                                        if (CountWarrant[i] == 0) continue;
                                        string tstr = "";
                                        if (WarrantTotal == 0)
                                        {
                                            if (i < TermSN_DOWN)
                                                tstr += (" \t→楼层B" + (i + 1) + "：控制器编号：" + xTerminalNum + " 自由通行" + ((kk % 2 == 1) ? "\r\n" : ""));
                                            else
                                                tstr += (" \t→楼层" + (i - TermSN_DOWN + 1).ToString().PadLeft(2, '0') + "：控制器编号：" + xTerminalNum + " 自由通行" + ((kk % 2 == 1) ? "\r\n" : ""));
                                        }
                                        else
                                        {
                                            if (i < TermSN_DOWN)
                                                tstr += (" \t→楼层B" + (i + 1) + "：控制器编号：" + xTerminalNum + " 时段:" + WarrantTotal + ((kk % 2 == 1) ? "\r\n" : ""));
                                            else
                                                tstr += (" \t→楼层" + (i - TermSN_DOWN + 1).ToString().PadLeft(2, '0') + "：控制器编号：" + xTerminalNum + " 时段:" + WarrantTotal + ((kk % 2 == 1) ? "\r\n" : ""));
                                        }
                                        txtResult.SelectedText = tstr;
                                        kk++;
                                    }
                                    txtResult.SelectedText = "\r\n";
                                    // This break leaves the switch, so floor permissions never
                                    // reach the door-permission code below.
                                    break;
                                }
                                // For a version starting with 7373, the card number is the first
                                // 11 bytes with each F shown as *, and the account byte sits at
                                // 11.
                                if (fu.GetVersion().StartsWith("7373"))
                                {
                                    for (int j = 0; j < 11; j++)
                                        cardid += mPdata[j].ToString("X2");
                                    account = mPdata[11].ToString();
                                    xi = 12;
                                    cardid = cardid.Replace("F", "*");
                                }
                                else
                                {
                                    // The card number is 3 bytes, or 7 for the HW32 list, followed
                                    // by the account byte and three password bytes. A 32-byte
                                    // reply also carries a status byte at xi+4 and mobile bytes at
                                    // xi+5 to xi+10, and the date follows 13 bytes later. Shorter
                                    // replies have the date after one more byte.
                                    if (gFunction.NormalFunction.inTheHW32List(xInnerVersion)) xi = 7;

                                    for (int j = 0; j < xi; j++)//0、1、2
                                        cardid += mPdata[j].ToString("X2");
                                    cardid = cardid.PadLeft(16, '0');
                                    account = mPdata[xi++].ToString();
                                    passwod = mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2");

                                    if (mPdata.Length == 32)//这点并不十分肯定
                                    {
                                        if (mPdata[xi + 4].Equals((byte)1)) account = "黑名单卡";
                                        if (mPdata[xi + 4].Equals((byte)2)) account = "超级卡";

                                        for (int j = 5; j < 11; j++)
                                            mobile += mPdata[xi + j].ToString("X2");
                                        //只忽略第一个，在2014年4月28号前，如果碰到010555,手机号码变成10555，在14年04月29号后未发现这种状况
                                        mobile = mobile.Substring(1);
                                        xi += 13;
                                    }
                                    else xi++;
                                }

                                if (passwod.Equals("FFFFFF")) passwod = "无";

                                if (fu.GetVersion().StartsWith("7373"))
                                {
                                    if (account.Equals("0")) account = "黑名单";
                                    else account = "贵宾帐户【" + account + "】";
                                }
                                else
                                {
                                    if (account.Equals("0")) account = "已删除";
                                    else account = "有效【" + account + "】";//10、11
                                }

                                activeDate = "20" + mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2") + mPdata[xi++].ToString("X2");
                                activeDate = activeDate.Insert(4, "-").Insert(7, "-");

                                txtResult.SelectedText = (sPbNum.Value + 1).ToString().PadLeft(5, ' ') + ">"
                                    + " ·卡号：" + cardid + " 帐户状态：" + account
                                    + " 手机号码：" + mobile + " 开门密码：" + passwod
                                    + " 有效期限：" + activeDate + "\r\n";

                                #region 权限值转换并存储
                                Account = 0;
                                // With WriteToInnerWarrantTable set, a raw copy goes to
                                // mInnerWarrant2013, one row for each door in the terminal
                                // number's first digit. Each door's warrant is the matching two
                                // bits of the last payload byte: a last byte of 0x09 gives door 1
                                // the value 1 and door 2 the value 2.
                                if (WriteToInnerWarrantTable)
                                {
                                    if (fu.GetVersion().StartsWith("7373"))
                                    {
                                        try
                                        {
                                            string sql = "Insert into mInnerWarrant2013(TerminalNum,CardID,AccountStatus,OpenPwd,ActiveDate,xTxcode,DoorNum,Warrant) Values(";
                                            sql += xTerminalNum + ",'" + cardid + "','" + account + "','" + passwod + "','" + activeDate + "',"
                                                + xTxcode + ",";
                                            sql += "1," + (mPdata[xi] & 0x03) + ")";
                                            dal.ExecSQL(sql);
                                        }
                                        catch
                                        { }
                                    }
                                    else
                                    {
                                        string sql = "Insert into mInnerWarrant2013(TerminalNum,CardID,AccountStatus,OpenPwd,ActiveDate,xTxcode,DoorNum,Warrant) Values(";
                                        sql += xTerminalNum + ",'" + cardid + "','" + account + "','" + passwod + "','" + activeDate + "'," + xTxcode + ",";
                                        for (int k = 0; k < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); k++)
                                        {
                                            string sqlex = sql + (k + 1) + "," + (mPdata[mPdata.Length - 1] >> k * 2 & 3) + ")";
                                            dal.ExecSQL(sqlex);
                                        }
                                    }
                                }
                                else
                                {
                                    if (WriteTxt)
                                    {
                                        rwText.WriteLine(" ·卡号：" + cardid + " 帐户状态：" + account
                                            + " 手机号码：" + mobile + " 开门密码：" + passwod + " 有效期限：" + activeDate);
                                        rwText.Flush();
                                    }
                                    else
                                    {
                                        // The password is encrypted in its stored form, where
                                        // FFFFFF means none. A card of eight zero digits ends
                                        // processing with an empty return.
                                        passwod = gFunction.EncryptDecrypt.Encrypt(passwod.Replace("无", "FFFFFF"));
                                        if (cardid.Equals("00000000")) return "";

                                        DataSet ds = dal.GetDataSet("Select Account from sEmployee Where CardID = '" + cardid + "'");
                                        if (ds.Tables[0].Rows.Count > 0)
                                            Account = (int)ds.Tables[0].Rows[0]["Account"];
                                        if (ds != null) ds.Dispose();

                                        // An unknown card gets a new employee with a new account.
                                        // The account text is turned into a single status letter:
                                        // B, S, X, or N for everything else. Offline cards read
                                        // with code 0xC3 are named with a fixed label, and other
                                        // cards are named with their card number.
                                        if (Account == 0)
                                        {
                                            Account = this.GetNewAccount();
                                            account = account.Contains("黑名单") ? "B" : account.Contains("超级卡") ? "S" : account.Equals("已删除") ? "X" : "N";//按人员管理的帐户状态存入
                                            string sql2 = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,OpenPwd,ActiveDate,Status,CardType,Mobile) Values(";
                                            if (xTxcode.Equals((byte)0xC3))
                                            {
                                                sql2 += (Account + ",'" + GetNewEmployeeID() + "','脱机卡'" + ",'001','" + cardid + "','" + passwod + "','" + activeDate + "','" + account + "',1,'" + mobile + "')");
                                            }
                                            else
                                            {
                                                sql2 += (Account + ",'" + GetNewEmployeeID() + "','" + cardid + "'" + ",'001','" + cardid + "','" + passwod + "','" + activeDate + "','" + account + "',1,'" + mobile + "')");
                                            }
                                            // If the insert affects no rows, the break leaves the
                                            // switch, so no door permissions are written for that
                                            // card.
                                            if (dal.ExecSQL(new string[] { sql2 }) == 0) break;
                                        }
                                    }
                                }

                                #region 提取门信息
                                // The in/out flag for this terminal decides whether each door has
                                // one permission or separate entry and exit permissions.
                                String inout = MySocket.getInnerVersion(xTerminalNum, Convert.ToString(xTerminalNum));
                                bool lift = GetIsInOut(xTerminalNum, inout);
                                if (!lift)
                                {
                                    for (int i = 1; i <= Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                                    {
                                        // For door i, the time area is the byte at Length - 6 + i,
                                        // and the mode is the two bits of the last byte at string
                                        // position 8 - 2i. For example, a last byte of 0x1B
                                        // (00011011) gives door 1 mode 3, door 2 mode 2, door 3
                                        // mode 1 and door 4 mode 0. A mode of 0 denies passage, 1
                                        // allows it freely, and anything else follows the time
                                        // area.
                                        int TimeNum = mPdata[(mPdata.Length - 6) + i];
                                        int Way = Convert.ToInt32(Convert.ToString(mPdata[(mPdata.Length - 1)], 2).PadLeft(8, '0').Substring(8 - i * 2, 2), 2);

                                        if (fu.GetVersion().StartsWith("7373"))
                                        {
                                            // For a version starting with 7373, byte 15 holds both
                                            // values for every door: its top six bits are the time
                                            // area and its low two bits are the mode.
                                            TimeNum = mPdata[15] >> 2;
                                            Way = mPdata[15] & 0x3;
                                        }

                                        string fc = "";
                                        if (mPdata.Length == 32)
                                            if (mPdata[10 + i].Equals((byte)0x1)) fc = " 首卡 ";

                                        string wm = "";
                                        if (Way == 0x00) wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：禁止通行" + fc + "\r\n";
                                        else if (Way == 0x01) wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：自由通行" + fc + "\r\n";
                                        else wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：按时段" + TimeNum + "通行" + fc + "\r\n";
                                        txtResult.SelectedText = wm;

                                        if (WriteTxt)
                                        {
                                            rwText.WriteLine(wm.Replace("\r\n", ""));
                                            rwText.Flush();
                                        }
                                        else
                                        {
                                            // The existing row for this card and door is deleted
                                            // before the new one is inserted, so a re-read
                                            // replaces rather than duplicates. Replies to code
                                            // 0xEB, which is 235, mark the row as a first card.
                                            String[] insertM = new string[2];
                                            insertM[0] = "Delete from mWarrant Where CardID = '" +
                                                cardid + "'and TerminalNum = "
                                                + xTerminalNum + " and DoorNum = " + i;
                                            if (xTxcode.Equals((byte)0xEB))
                                            {
                                                insertM[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,FirstCard,enDelete) Values(";
                                                insertM[1] += (Account + ",'" + cardid + "'," + xTerminalNum + "," + i + "," + TimeNum + "," + Way + ",1,0)");
                                            }
                                            else
                                            {
                                                insertM[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,enDelete) Values(";
                                                insertM[1] += (Account + ",'" + cardid + "'," + xTerminalNum + "," + i + "," + TimeNum + "," + Way + ",0)");
                                            }
                                            dal.ExecSQL(insertM);
                                        }
                                    }
                                }
                                else
                                {
                                    // With in/out doors, each door has two slots: door 1 uses slot
                                    // 1 for entry and slot 2 for exit, and door 2 uses slots 3 and
                                    // 4. Each slot has its own time-area byte and mode bits, read
                                    // as above, and is stored with Direction 1 for entry or 2 for
                                    // exit.
                                    for (int i = 1; i <= Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                                    {
                                        int ti = 0;
                                        if (i == 1) ti = 1;
                                        if (i == 2) ti = 3;
                                        int TimeNum = mPdata[(mPdata.Length - 6) + ti];
                                        String jk = Convert.ToString(mPdata[(mPdata.Length - 1)], 2).PadLeft(8, '0');

                                        int Way = Convert.ToInt32(Convert.ToString(mPdata[(mPdata.Length - 1)], 2).PadLeft(8, '0').Substring(8 - ti * 2, 2), 2);
                                        if (fu.GetVersion().StartsWith("7373"))
                                        {
                                            TimeNum = mPdata[15] >> 2;
                                            Way = mPdata[15] & 0x3;
                                        }

                                        string fc = "";
                                        if (mPdata.Length == 32)
                                            if (mPdata[10 + i].Equals((byte)0x1)) fc = " 首卡 ";

                                        string wm = "";
                                        if (Way == 0x00) wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：禁止通行(进)" + fc + "\r\n";
                                        else if (Way == 0x01) wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：自由通行(进)" + fc + "\r\n";
                                        else wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：按时段" + TimeNum + "通行(进)" + fc + "\r\n";
                                        txtResult.SelectedText = wm;
                                        if (WriteTxt)
                                        {
                                            rwText.WriteLine(wm.Replace("\r\n", ""));
                                            rwText.Flush();
                                        }
                                        else
                                        {
                                            String[] insertM = new string[2];
                                            insertM[0] = "Delete from mWarrant Where CardID = '" +
                                                cardid + "'and TerminalNum = "
                                                + xTerminalNum + " and DoorNum = " + i + " and Direction=1";
                                            if (xTxcode.Equals((byte)0xEB))
                                            {
                                                insertM[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,FirstCard,enDelete,Direction) Values(";
                                                insertM[1] += (Account + ",'" + cardid + "'," + xTerminalNum + "," + i + "," + TimeNum + "," + Way + ",1,0,1)");
                                            }
                                            else
                                            {
                                                insertM[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,enDelete,Direction) Values(";
                                                insertM[1] += (Account + ",'" + cardid + "'," + xTerminalNum + "," + i + "," + TimeNum + "," + Way + ",0,1)");
                                            }
                                            dal.ExecSQL(insertM);
                                        }
                                        ti += 1;
                                        TimeNum = mPdata[(mPdata.Length - 6) + ti];
                                        Way = Convert.ToInt32(Convert.ToString(mPdata[(mPdata.Length - 1)], 2).PadLeft(8, '0').Substring(8 - ti * 2, 2), 2);
                                        if (fu.GetVersion().StartsWith("7373"))
                                        {
                                            TimeNum = mPdata[15] >> 2;
                                            Way = mPdata[15] & 0x3;
                                        }
                                        if (mPdata.Length == 32)
                                            if (mPdata[10 + i].Equals((byte)0x1)) fc = " 首卡 ";

                                        if (Way == 0x00) wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：禁止通行(出)" + fc + "\r\n";
                                        else if (Way == 0x01) wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：自由通行(出)" + fc + "\r\n";
                                        else wm = " \t→权限" + i + "：控制器编号：" + xTerminalNum + " 门号：" + i + " 权限：按时段" + TimeNum + "通行(出)" + fc + "\r\n";
                                        txtResult.SelectedText = wm;
                                        if (WriteTxt)
                                        {
                                            rwText.WriteLine(wm.Replace("\r\n", ""));
                                            rwText.Flush();
                                        }
                                        else
                                        {
                                            String[] insertM = new string[2];
                                            insertM[0] = "Delete from mWarrant Where CardID = '" +
                                                cardid + "'and TerminalNum = "
                                                + xTerminalNum + " and DoorNum = " + i + " and Direction=2";
                                            if (xTxcode.Equals((byte)0xEB))
                                            {
                                                insertM[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,FirstCard,enDelete,Direction) Values(";
                                                insertM[1] += (Account + ",'" + cardid + "'," + xTerminalNum + "," + i + "," + TimeNum + "," + Way + ",1,0,2)");
                                            }
                                            else
                                            {
                                                insertM[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,enDelete,Direction) Values(";
                                                insertM[1] += (Account + ",'" + cardid + "'," + xTerminalNum + "," + i + "," + TimeNum + "," + Way + ",0,2)");
                                            }
                                            dal.ExecSQL(insertM);
                                        }
                                    }
                                }

                                #endregion
                                #endregion
                            }
                            catch (Exception err)
                            {
                                MessageBox.Show("上传权限出错，具体原因：\r\n"
                                    + err.Message + "," + err.Source, "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        }
                    #endregion
                    #region 读取脱机卡总数
                    case 0xC2:
                        {
                            // The offline-card count is the first two bytes, big-endian. Each card
                            // is requested by index with code 0xC3 only when ReceiveOfflineWarrant
                            // is set.
                            int count = (mPdata[0] << 8) + mPdata[1];
                            if (ResultType >= 2) txtResult.SelectedText = "> 脱机卡总数：" + count + "张！\r\n";
                            if (ResultType == 1 || ResultType == 3)
                                MessageBox.Show("控制器内有 " + count + " 张脱机卡！", "查询脱机卡总数", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            if (count > 0 && ReceiveOfflineWarrant)
                            {
                                for (int i = 0; i < count; i++)
                                    SendTrans(IsTcp, xTerminalNum, 0xC3, i, null, PortNum);
                            }
                            break;
                        }
                    #endregion
                    #region 读取节假日数量
                    case 60:
                        {
                            // mPdata[0] is the number of holidays. Each one is requested by index
                            // with code 53 after its row number is printed, so case 53 finishes
                            // that line.
                            txtResult.SelectedText = "> 节假日表：" + mPdata[0] + "条！\r\n";
                            sPbNum.Value = 0;
                            sPbNum.Maximum = mPdata[0];
                            for (int i = 0; i < mPdata[0]; i++)
                            {
                                txtResult.SelectedText = (Convert.ToString(i + 1).PadLeft(4, ' ') + ":");
                                SendTrans(IsTcp, xTerminalNum, 53, i, null, PortNum);

                                if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                            }
                            sPbNum.Value = 0;
                            break;
                        }
                    #endregion
                    #region 读取常开常闭状态
                    case 61://999921 客户机收到查询到的门禁常开/常闭时段信息总条数
                        {
                            txtResult.SelectedText = "> 常状态：" + mPdata[0] + "条！\r\n";

                            int resultrow = txtResult.Lines.Length;
                            if (mPdata[0] > 0)
                            {
                                // The header is printed only when there are entries. Each row
                                // prints its number and then requests the entry with code 54,
                                // whose handler fills in the rest of the row. The last row gets a
                                // closing border.
                                txtResult.SelectedText = "┏──┬──────┬──┬──┬──┬──┬───┬──┬──┬──┬──┬──┬──┬──┓\r\n";
                                txtResult.SelectedText = "│编号│    时区    │门4 │门3 │门2 │门1 │节假日│周日│周六│周五│周四│周三│周二│周一│\r\n";
                                txtResult.SelectedText = "├──┼──────┼──┼──┼──┼──┼───┼──┼──┼──┼──┼──┼──┼──│\r\n";
                            }
                            //分页
                            sPbNum.Value = 0;
                            sPbNum.Maximum = mPdata[0];//门禁事件进度
                            for (int j = 0; j < mPdata[0]; j++)
                            {
                                txtResult.SelectedText = "│" + Convert.ToString(j + 1).PadLeft(4, ' ') + "│";
                                SendTrans(IsTcp, xTerminalNum, 54, j, null, PortNum);
                                if (j == mPdata[0] - 1)
                                    txtResult.SelectedText = "┡──┿──────┿──┿──┿──┿──┿───┿──┿──┿──┿──┿──┿──┿──╃\r\n";
                                else
                                    txtResult.SelectedText = "├──┼──────┼──┼──┼──┼──┼───┼──┼──┼──┼──┼──┼──┼──│\r\n";
                                if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                            }
                            sPbNum.Value = 0;
                            break;
                        }
                    #endregion
                    #region 读取报警持续时间
                    case 62:
                        {
                            // The duration is given in steps of 5 seconds. For example, 30 is 150
                            // seconds, shown as 2 minutes 30 seconds and stored as 150.
                            txtResult.SelectedText = "> 报警持续时间：" + (mPdata[0] * 5 / 60) + "分" + (mPdata[0] * 5 % 60) + "秒！\r\n";

                            #region 报警持续时间数据入库
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sTerminal Set WarnTime = " + (mPdata[0] * 5) +
                                    " Where TerminalNum = " + xTerminalNum);
                            }
                            #endregion
                            break;
                        }
                    #endregion
                    #region 防拆开关
                    case 63:
                        {
                            // mPdata[0] is the zero-based reader index. The database row is
                            // matched by the reader name prefix R followed by index/2 + 1.
                            txtResult.SelectedText = "> 防拆开关→读头" + (mPdata[0] + 1) + "：" + (mPdata[1] == 1 ? "有效" : "无效") + "\r\n";
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sReader Set BreachWarn = " + mPdata[1]
                                    + " Where TerminalNum = " + xTerminalNum + " and ReaderNum Like 'R"
                                    + ((mPdata[0] / 2) + 1) + "-%'");
                            }
                            // The next reader is requested only while index + 1 is below both
                            // twice the first digit of the terminal number and 4. For example, a
                            // terminal whose first digit is 1 stops after reader index 1.
                            if (((mPdata[0] + 1) >= (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) * 2)) || ((mPdata[0] + 1) >= 4))
                                break;
                            SendTrans(IsTcp, xTerminalNum, 63, mPdata[0] + 1, null, PortNum);
                            break;
                        }
                    #endregion
                    #region 读头工作方式
                    case 56:
                        {
                            txtResult.SelectedText = "> 工作模式→读头" + (mPdata[0] + 1) + "：" + ((int)mPdata[1]).ToString("D").Replace("0", "单卡开门")
                                .Replace("1", "卡+密码开门").Replace("2", "双卡开门").Replace("3", "三卡开门").Replace("4", "四卡开门")
                                .Replace("5", "五卡开门") + "\r\n";
                            if (WriteDB)
                            {
                                // Even reader indexes update the -A reader of a door and odd ones
                                // the -B reader. For example, index 3 updates R2-B.
                                if ((int)mPdata[0] == 0x00 || (int)mPdata[0] == 0x02)
                                {
                                    dal.UpdateRecordset("Update sReader Set DoorOpenStyle = " + (int)mPdata[1]
                                        + " Where TerminalNum = " + xTerminalNum + " and ReaderNum Like 'R"
                                        + ((mPdata[0] / 2) + 1) + "-A'");
                                }
                                else
                                {
                                    dal.UpdateRecordset("Update sReader Set DoorOpenStyle = " + (int)mPdata[1]
                                        + " Where TerminalNum = " + xTerminalNum + " and ReaderNum Like 'R"
                                        + ((mPdata[0] / 2) + 1) + "-B'");
                                }
                            }
                            if (((mPdata[0] + 1) >= (Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) * 2))
                                || ((mPdata[0] + 1) >= 4))
                                break;
                            SendTrans(IsTcp, xTerminalNum, 56, mPdata[0] + 1, null, PortNum);
                            break;
                        }
                    #endregion
                    #region 防反潜功能
                    case 57:
                        {
                            txtResult.SelectedText = "> 防反潜→门" + (mPdata[0] + 1) + "：" + ((int)mPdata[1]).ToString("D")
                                .Replace("0", "关闭").Replace("1", "开启") + "\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sDoor Set AntiBack = " + (int)mPdata[1]
                                    + " Where TerminalNum = " + xTerminalNum + " and DoorNum = " + (mPdata[0] + 1));
                            }
                            #endregion

                            // Per-door settings chain the same way: the reply for door index k
                            // requests k + 1 until index + 1 reaches the door count taken from the
                            // first digit of the terminal number.
                            if ((mPdata[0] + 1) >= Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1))) break;
                            SendTrans(IsTcp, xTerminalNum, 57, mPdata[0] + 1, null, PortNum);
                            break;
                        }
                    #endregion
                    #region 设置开门延时
                    case 64://开门延时参数回复
                        {
                            // The raw delay is in fifths of a second and is stored doubled. For
                            // example, 25 is shown as 5.0 seconds and stored as 50.
                            txtResult.SelectedText = "> 开门延时→门" + (mPdata[0] + 1) + "：" + Decimal.Round(Convert.ToDecimal(mPdata[1]) / (decimal)5.0, 1) + "秒钟\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sDoor Set DoorDelay = " + (int)mPdata[1] * 2
                                    + " Where TerminalNum = " + xTerminalNum + " and DoorNum = " + (mPdata[0] + 1));
                            }
                            #endregion

                            if ((mPdata[0] + 1) >= Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1))) break;
                            SendTrans(IsTcp, xTerminalNum, 64, mPdata[0] + 1, null, PortNum);
                            break;
                        }
                    #endregion
                    #region 出门按钮是否记录
                    case 65:
                        {
                            txtResult.SelectedText = "> 出门按钮流水→门" + (mPdata[0] + 1) + "：" +
                                ((int)mPdata[1]).ToString("D").Replace("0", "不记录").Replace("1", "记录") + "\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sDoor Set BtnOutRecord = " + (int)mPdata[1]
                                    + " Where TerminalNum = " + xTerminalNum + " and DoorNum = " + (mPdata[0] + 1));
                            }
                            #endregion

                            if ((mPdata[0] + 1) >= Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1))) break;
                            // Unlike the other chained settings, this one sends the next request
                            // directly with CommitTcpTrade or CommitComTrade instead of SendTrans.
                            if (IsTcp)
                                this.CommitTcpTrade(MySocket, 65, mPdata[0] + 1, xTerminalNum, null, PortNum);
                            else
                                CommitComTrade(65, mPdata[0] + 1, xTerminalNum, null);
                            break;
                        }
                    #endregion
                    #region 胁迫码工作方式
                    case 66:
                        {
                            txtResult.SelectedText = "> 胁迫码工作方式→门" + (mPdata[0] + 1) + "：" + ((int)mPdata[1]).ToString("D")
                                .Replace("0", "不启用").Replace("1", "开门并报警").Replace("2", "开门不报警") + "\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sDoor Set ForceWarnType = " + (int)mPdata[1]
                                    + " Where TerminalNum = " + xTerminalNum + " and DoorNum = " + (mPdata[0] + 1));
                            }
                            #endregion

                            if ((mPdata[0] + 1) >= Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1))) break;
                            SendTrans(IsTcp, xTerminalNum, 66, mPdata[0] + 1, null, PortNum);
                            break;
                        }
                    #endregion
                    #region 报警流水是否记录
                    case 67:
                        {
                            txtResult.SelectedText = "> 报警流水：" + (mPdata[0] == 0x01 ? "记录" : "不记录") + "\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sTerminal Set WarnRecord = " + mPdata[0]
                                + " Where TerminalNum = " + xTerminalNum);
                            }
                            #endregion

                            break;
                        }
                    #endregion
                    #region 开门超时报警
                    case 227:
                        {
                            txtResult.SelectedText = "> 开门超时报警→门" + (mPdata[0] + 1) + "："
                                + (mPdata[1] == 0x01 ? "启用" : "不启用") + "\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sDoor Set DoorOpenTooLongFlag = " + mPdata[1]
                                    + " Where TerminalNum = " + xTerminalNum + " and DoorNum = " + (mPdata[0] + 1));
                            }
                            #endregion
                            // When the alarm is enabled, the timeout for the same door is
                            // requested next with code 228, so both settings are read together.
                            if (mPdata[1].Equals((byte)0x01))
                                SendTrans(IsTcp, xTerminalNum, 228, mPdata[0], null, PortNum);
                            break;
                        }
                    #endregion
                    #region 开门超时报警时间
                    case 228:
                        {
                            txtResult.SelectedText = "> 开门超时报警时间→门" + (mPdata[0] + 1) + "：" + mPdata[1] + "秒\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sDoor Set DoorOpenTooLong = " + mPdata[1] +
                                " Where TerminalNum = " + xTerminalNum + " and DoorNum = " + (mPdata[0] + 1));
                            }
                            #endregion
                            break;
                        }
                    #endregion
                    #region 非法开门报警
                    case 229:
                        {
                            txtResult.SelectedText = "> 非法开门报警：" + (mPdata[1] == 0x01 ? "启用" : "不启用") + "\r\n";

                            #region
                            if (WriteDB)
                            {
                                dal.UpdateRecordset("Update sDoor Set DoorInvalidOpen = " + mPdata[1]
                                + " Where TerminalNum = " + xTerminalNum + " and DoorNum = " + (mPdata[0] + 1));
                            }
                            #endregion
                            break;
                        }
                    #endregion
                    #region 未编程
                    case 230:
                        {
                            break;
                        }
                    #endregion
                    #region 读取门磁状态
                    case 114:
                        txtResult.SelectedText = "> 门磁模式：" + ((int)mPdata[0]).ToString("D").Replace("0", "闭合为关门")
                            .Replace("1", "断开为关门") + "！\r\n";

                        #region 门磁状态数据入库
                        if (WriteDB)
                        {
                            dal.UpdateRecordset("Update sTerminal Set DssMode = " + (int)mPdata[0] +
                                " Where TerminalNum = " + xTerminalNum);
                        }
                        #endregion
                        break;
                    #endregion
                    #region 读取继电器模式
                    case 116:
                        txtResult.SelectedText = "> 继电器模式：" + ((int)mPdata[0]).ToString("D").Replace("0", "灯灭开门")
                            .Replace("1", "灯亮开门") + "！\r\n";

                        #region 继电器状态数据入库
                        if (WriteDB)
                        {
                            dal.UpdateRecordset("Update sTerminal Set RelayMode = " + (int)mPdata[0] +
                                " Where TerminalNum = " + xTerminalNum);
                        }
                        #endregion
                        break;
                    #endregion
                    #region 读取门锁分开状态
                    case 242:
                        txtResult.SelectedText = ((int)mPdata[0]).ToString("D").Replace("0", "不分开").Replace("1", "分开")
                            + "！\r\n";
                        if (WriteDB)
                        {
                            dal.UpdateRecordset("Update sTerminal Set DoorLockDivide = " + (int)mPdata[0] +
                                " Where TerminalNum = " + xTerminalNum);
                        }
                        break;
                    #endregion
                    #region 读取主控制器开放的通讯方式(该指令不建议使用，因为27通道以下可能取不到)
                    case 148:
                        txtResult.SelectedText = ((int)mPdata[0]).ToString("D").Replace("0", "UDP主动发起")
                            .Replace("1", "TCP主动发起").Replace("2", "UDP+TCP主动发起").Replace("3", "主动发起全部关闭") + "！\r\n";
                        break;
                    #endregion
                    #region 查询特殊模式
                    case 135:
                        {
                            string mode = mPdata[0] == 0x01 ? "特殊工作模式" : "普通工作模式";
                            if (ResultType >= 2) txtResult.SelectedText = "> 工作模式：" + mode + "！\r\n";
                            if (ResultType == 1 || ResultType == 3)
                                MessageBox.Show("控制器当前为" + mode + "！", "查询特殊模式", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    #endregion
                    #region 恢复出厂设置指令
                    case 72:
                        // Nothing is written in pure text mode. Only ResultType 1 or 3 prints the
                        // check mark.
                        if (ResultType == 1 || ResultType == 3)
                            txtResult.SelectedText = "√\r\n";
                        break;
                    #endregion
                    default:
                        #region Others
                        // Any other code is treated as a plain acknowledgement, judged only by the
                        // success pair. After a successful code 0xA1, fingerprint sync is started
                        // for this terminal.
                        if (mPdata[0] == 0X05 && mPdata[1] == 0x33)
                        {
                            if (ResultType == 1 || ResultType == 3)
                                MessageBox.Show("操作成功！", "设备通讯[" + xTxcode.ToString("X2") + "]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtResult.SelectedText = "√\r\n";
                            Application.DoEvents();
                            if (xTxcode.Equals((byte)0xA1))
                                toSyncFinger(MySocket, xTerminalNum);
                        }
                        else
                        {
                            if (ResultType == 1 || ResultType == 3)
                                MessageBox.Show("操作失败！", "设备通讯[" + xTxcode.ToString("X2") + "]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtResult.SelectedText = "×\r\n";
                        }
                        break;
                        #endregion
                }

                // This line is reached only after a case breaks normally. Returns inside a case
                // and caught exceptions give the empty string instead.
                return Result;
            }
            catch (Exception ex)
            {
                // Any exception is caught here and not shown, and the method returns an empty
                // string.
                string errstr = ex.ToString();
            }
            return "";
        }
    }
}
