/*
 * Runs the main form's controller operations from menu items and a timer. Most handlers set shared
 * fields such as StopMonitor, ResultType, ReceiveDataFlag, WriteDB and initTerminal, then fill
 * TradeArray with a list of trade codes and call TransTxcode for the terminal selected in tvData.
 * Several handlers reset their flag after TransTxcode returns, so each flag has to be set before
 * that call. The record pass in DataWalker reads records one at a time through SendTrans over TCP
 * or serial, checks CurrData after each read, writes kept records to a text file under Data, and
 * runs the queued SQL inserts as one batch. toSyncFinger sends stored fingerprint templates to a
 * controller, and timer1_Tick starts timed collection across the listed terminals.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using System.Drawing.Drawing2D;

using IxroTia.Tools;
using MyControl;
using gFunction;
using MyTrans2013;

namespace IxroTia
{
	public partial class frmMain : XCPublic.frmBase
	{
        /// <summary>
        /// Holds one record read back from a controller. DataWalker sets CurrData to a fresh
        /// instance before each read and inspects it afterwards; since this is a struct, new
        /// mData() sets every field to its default (0, null or false).
        /// </summary>
        struct mData
		{
		    /// <summary>
		    /// DataWalker treats a value still at 0 after a read as "no record", so a record is
		    /// only written to the file or queued for insert when this is nonzero.
		    /// </summary>
		    public int TerminalNum;		//控制器编号
		    public int DoorNum;			//门号
		    public string CardID;		//卡号
		    public string sDateTime;		//刷卡时间
		    public int ReaderNum;		//刷卡器
		    public string OperaResult;		//开门结果
		    public int OperaCode;		//刷卡类型
		    public string Account;			//员工帐号
		    public bool IsAutoListen;	//自动监测
		}


        /// <summary>
        /// 同步指纹信息(可暂时缓存到Passmain数据库，然后通过一定的机制向控制器写入）
        /// </summary>
        private void toSyncFinger(ToSocket MySocket, int xTerminalNum)
        {
            // The wait cursor and progress text are set first, and DoEvents lets txtResult repaint
            // before the blocking database query and socket sends that follow.
            Cursor.Current = Cursors.WaitCursor;
            txtResult.SelectedText = "正在同步指纹信息……";
            Application.DoEvents();

			// The query joins each stored fingerprint to its enrollment number and employee. It
			// keeps only accounts that have a positive Warrant in mWarrant for this terminal, and
			// the terminal number is concatenated straight into the SQL text.
			string CommandString = "SELECT zFinger.*, sEmployee.CardID,sEmployee.EmployeeName, zEnrollNumber.Account ";
			CommandString += " FROM (zEnrollNumber INNER JOIN zFinger ON zEnrollNumber.EnrollNumber = zFinger.EnrollNumber) ";
            CommandString += " INNER JOIN sEmployee ON zEnrollNumber.Account = sEmployee.Account ";
            CommandString += " WHERE (((zEnrollNumber.Account) In (Select Distinct Account from mWarrant Where TerminalNum = " + xTerminalNum + " and Warrant >0)))";

            // The query returns one row per stored fingerprint, so an employee with several backup
            // numbers produces several rows and several sends.
            DataSet ds = dal.GetDataSet(CommandString);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string xEmployeeName = dr["EmployeeName"].ToString();
                int xEnrollNumber = Convert.ToInt32(dr["EnrollNumber"]);
                byte[] xEnrollData = (Byte[])dr["EnrollData"];
                int xDataLength = Convert.ToInt32(dr["DataLength"]);
                int xBackupNumber = Convert.ToInt32(dr["BackupNumber"]);
                // Padding to 14 characters gives exactly 7 bytes of hex pairs, so "1234" becomes
                // "00000000001234". PadLeft never shortens, so an ID that is already 16 characters
                // instead loses its first two characters on the next line.
                string xCardID = dr["CardID"].ToString().PadLeft(14, '0');
                if (xCardID.Length == 16) xCardID = xCardID.Substring(2);
                txtResult.SelectedText = "\r\n  同步 ∷" + xEmployeeName + " - " + xBackupNumber + "号指纹信息 ";
                try
                {
                    // The 524-byte buffer starts filled with 0xFF, so any byte not written below
                    // keeps that value. Bytes 0-6 hold the card ID, byte 7 the backup number,
                    // bytes 8-11 the enrollment number, and the template is copied from byte 12
                    // onward. A template longer than 512 bytes makes Array.Copy throw, and the
                    // catch below reports it as a failure for that row only.
                    byte[] xDataBuff = new byte[524];
                    for (int i = 0; i < xDataBuff.Length; i++) xDataBuff[i] = 0xff;
                    // Each pair of hex characters becomes one byte: "00000000001234" gives 00 00
                    // 00 00 00 12 34. A character that is not hex throws a FormatException, which
                    // is reported for this row.
                    for (int i = 0; i < xCardID.Length; i += 2) xDataBuff[i / 2] = Convert.ToByte(xCardID.Substring(i, 2), 16);
                    // Convert.ToByte throws an OverflowException when the backup number is outside
                    // 0 to 255.
                    xDataBuff[7] = Convert.ToByte(xBackupNumber);
                    // The loop writes the enrollment number big-endian, from the lowest byte up
                    // into bytes 11 down to 8. For 258, bytes 8-11 become 00 00 01 02. The loop
                    // also divides xEnrollNumber down, so the original value is gone once it
                    // finishes.
                    for (int i = 0; i < 4; i++)
                    {
                        xDataBuff[11 - i] = Convert.ToByte(xEnrollNumber % 256);
                        xEnrollNumber = xEnrollNumber / 256;
                    }
                    Array.Copy(xEnrollData, 0, xDataBuff, 12, xEnrollData.Length);

                    string xstr = "xDataBuff：\r\n\r\n";
                    for (int i = 0; i < xDataBuff.Length; i++) xstr += (xDataBuff[i].ToString("X2") + " ");
                    // Without a socket, the row is skipped after its buffer is built, and no
                    // success or failure mark is printed after its progress line.
                    if (MySocket == null) continue; 

                    Trade myTrade = new Trade();
                    // Trade.Encoder wraps the buffer with the terminal number, code 0xA2 and the
                    // socket's inner version. The reply from csjSendTrans is only checked for
                    // null, and a null reply is printed as a failure.
                    Byte[] xSend = myTrade.Encoder(xTerminalNum, 0xA2, 0x00, xDataBuff, MySocket.xInnerVersion);
                    Byte[] R = MySocket.csjSendTrans(xTerminalNum, xSend, 1);
                    if (R != null) txtResult.SelectedText = "√";
                    else txtResult.SelectedText = "失败，具体原因：无返回信息";
                }
                catch (Exception ex)
                {
                    // An exception only affects the current row; the loop carries on with the next
                    // fingerprint.
                    txtResult.SelectedText = "失败，具体原因：" + ex.Message + "\r\n";
                }
            }
            if (ds != null) ds.Dispose();
            txtResult.SelectedText = "\r\n> 操作已完成！\r\n";
            Thread.Sleep(100);
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// 呼叫控制器
        /// </summary>
        private void mnuCallTerminal_Click(object sender, EventArgs e)
        {
            // These fields are read while TransTxcode runs, so they are set before the trade list
            // is built. ResultType 2 is the same value that ReceiveData and the upload handler
            // use.
            ShowQueryInfo = true;
            ReceiveDataFlag = false;
            StopMonitor = true;
            ResultType = 2;

            //取得内部版本号
            string InnerVersion = "";    //内部版本号
            // The terminal number comes from the DataRow stored in the selected tree node's Tag.
            // This throws if no node is selected or if the Tag is not a DataRow with a TerminalNum
            // column.
            int xTerminalNum = Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
 
            // InnerVersion is kept as text and compared below as a string against "7900", not as a
            // number.
            InnerVersion = MySocket.getInnerVersion(xTerminalNum, Convert.ToString(xTerminalNum));

            //取得本次交易代码
            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            // When sSystemPara has no rows, a default row is inserted so that the second read
            // below finds one. The default super-open password is stored through
            // EncryptDecrypt.Encrypt.
            if (ds.Tables[0].Rows.Count == 0)
            {
                string CommandString = "Insert into sSystemPara(SuperOpenPwd,AutoReceiveTime1,AutoReceiveTime2,AutoAdjustTime,AutoExitSystem,PortNum,AutoGive,";
                CommandString += "EnFirstCard,RefreshTime,DeviceJoinType,enSnapImage,enAutoListen,ccLetMeGo,ccWaitTime,ccOpenDoorTime,enToDatabase,DatabaseName,enDeadline,enClearWarrant,enSnapImageToSD) Values(";
                CommandString += "'" + EncryptDecrypt.Encrypt("FFFFFF") + "','06:00','22:00',0,0,20001,0,0,30,500,0,0,0,60,30,0,'mDataTemp',0,0,0)";
                dal.ExecSQL(CommandString);
            }
            if (ds != null) ds.Dispose();            

            // The table is read again so the row inserted just above is visible.
            ds = dal.GetDataSet("Select * from sSystemPara");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // This cast throws if Extend_WarnFlag is DBNull, and that exception is not caught
                // in this handler.
                bool enMoreCardMoreOpen1 = (bool)ds.Tables[0].Rows[0]["Extend_WarnFlag"];
                NormalFunction xNormalFn = new NormalFunction();
                // The trade list depends on four inputs: the version prefix from GetVersion,
                // Extend_WarnFlag, HaveExpandTimeArea, and whether InnerVersion sorts below
                // "7900". Each branch assigns a complete new array rather than appending to the
                // previous one.
                if (xNormalFn.GetVersion().StartsWith("7878"))
                {
                    if (enMoreCardMoreOpen1)
                    {
						// This is a case-insensitive text comparison. "7899" and an empty string
						// sort below "7900", while "7900" and "8000" do not. A version such as
						// "10000" also sorts below "7900" because '1' comes before '7'. At or
						// above "7900", the list gains 0x88 at the end.
						if (String.Compare(InnerVersion, "7900", true) < 0)
							TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0xe3, 0xe5, 0x75, 0x3d };
						else
							TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0xe3, 0xe5, 0x75, 0x3d, 0x88 };

                        // When HaveExpandTimeArea is true, this array replaces the one just
                        // assigned. It is the same list with 0x96 inserted before 0x3d.
                        if (xNormalFn.HaveExpandTimeArea())
                        {
							if (String.Compare(InnerVersion, "7900", true) < 0)
								TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0xe3, 0xe5, 0x75, 0x96, 0x3d };
							else
								TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0xe3, 0xe5, 0x75, 0x96, 0x3d, 0x88 };
                        }
                    }
                    else
                    {
						if (String.Compare(InnerVersion, "7900", true) < 0)
							TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0x75, 0x3d };
						else
							TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0x75, 0x3d, 0x88 };

                        if (xNormalFn.HaveExpandTimeArea())
                        {
							if (String.Compare(InnerVersion, "7900", true) < 0)
								TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0x75, 0x96, 0x3d };
							else
								TradeArray = new Byte[] { 0x30, 0x31, 0x3a, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94, 0x75, 0x96, 0x3d, 0x88 };
                        }
                    }
                }
                else if (xNormalFn.GetVersion().StartsWith("1111") || xNormalFn.GetVersion().StartsWith("9999"))
                {
                    TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3e, 0x43, 0x72, 0x74, 0x40, 0x41, 0x75 };
                    if (xNormalFn.HaveExpandTimeArea())
                        TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3e, 0x43, 0x72, 0x74, 0x40, 0x41, 0x75, 0x96 };
                }
                else
                {
                    // For every other version prefix the lists follow the "7878" pattern, but
                    // without 0x3a and with 0xf2 after 0x3f.
                    if (enMoreCardMoreOpen1)
                    {
						if (String.Compare(InnerVersion, "7900", true) < 0)
							TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0xe3, 0xe5, 0x75, 0x3d };
						else
							TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0xe3, 0xe5, 0x75, 0x3d, 0x88 };
                        if (xNormalFn.HaveExpandTimeArea())
                        {
							if (String.Compare(InnerVersion, "7900", true) < 0)
								TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0xe3, 0xe5, 0x75, 0x96, 0x3d };
							else
								TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0xe3, 0xe5, 0x75, 0x96, 0x3d, 0x88 };
                        }
                    }
                    else
                    {
						if (String.Compare(InnerVersion, "7900", true) < 0)
							TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0x75, 0x3d };
						else
							TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0x75, 0x3d, 0x88 };
                        if (xNormalFn.HaveExpandTimeArea())
                        {
							if (String.Compare(InnerVersion, "7900", true) < 0)
								TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0x75, 0x96, 0x3d };
							else
								TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3c, 0x3e, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xf2, 0x94, 0x75, 0x96, 0x3d, 0x88 };
                        }
                    }
                }
            }
            if (ds != null) ds.Dispose();

            // The terminal number is read again from the selected node, so the node should not
            // change while this handler runs.
            TransTxcode(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        private void txtResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled stops typing into txtResult, while the code can
            // still write to it through SelectedText.
            e.Handled = true;
        }

        private void txtResult_MouseMove(object sender, MouseEventArgs e)
        {
            // txtResult turns light gray while the mouse is over it and goes back to the control
            // color on MouseLeave below.
            txtResult.BackColor = Color.LightGray;
        }

        private void txtResult_MouseLeave(object sender, System.EventArgs e)
        {
            txtResult.BackColor = SystemColors.Control;
        }


        private void btnCloseInfo_Click(object sender, EventArgs e)
        {
            // Closing is refused while btnStopComm is enabled. Otherwise the handler only sets
            // StopComm and shows picMark.
            if (btnStopComm.Enabled)
            {
                MessageBox.Show("请先停止通讯！");
            }
            else
            {
                this.StopComm = true;
                this.picMark.Visible = true;
            }
        }

        private void axMSComm1_OnComm(object sender, EventArgs e)
        {
        }


        private bool OpenComm(short CommPort, string Settings)
        {
            try
            {
                // The port is closed first because SerialPort throws when PortName is changed on
                // an open port.
                if (SerialPort1.IsOpen) SerialPort1.Close();
                SerialPort1.PortName = "COM" + CommPort;
                // Only the first comma-separated field of Settings is used, as the baud rate:
                // "9600,n,8,1" gives 9600. A bad port or a bad number throws, the exception is
                // discarded, and the method returns false.
                SerialPort1.BaudRate = Convert.ToInt32(Settings.Split(',')[0]);
                SerialPort1.ReadTimeout = 1000;        //设置端口读超时时间1000毫秒               
                SerialPort1.Open();       //启动端口
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool ColseComm()
        {
            try
            {
                // This returns false only when Close throws; a port that is already closed counts
                // as success.
                if (SerialPort1.IsOpen) SerialPort1.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void btnStopComm_Click(object sender, EventArgs e)
        {
            // Setting StopComm does not interrupt a trade in progress; DataWalker checks it at the
            // start of each record. The menus and progress bar are reset right away, before the
            // loop has actually stopped.
            this.StopComm = true;
            this.txtResult.SelectedText = "\r\n ···············停止通讯命令已接受，请等待当前交易完成！················\r\n";
            this.mnuBatchOperation.Enabled = true;
            this.mnuCommunication.Enabled = true;
            this.sPbNum.Value = 0;
            this.mnu1111.Enabled = true;
        }


        /// <summary>
        /// 清楚数据
        /// </summary>
        private void mnuClearData_Click(object sender, EventArgs e)
        {
            // Cancel returns before any shared field is changed.
            if (MessageBox.Show("当前交易将清空控制器内所有流水数据！\r\n\r\n确定要执行本交易吗？", "清除数据", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            this.StopMonitor = true;
            this.ResultType = 1;

            // 0x1d is the same single code that DataWalker sends after a complete collection pass.
            TradeArray = new Byte[] { 0x1d };

            TransTxcode(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        /// <summary>
        /// 查询控制器数据大小
        /// </summary>
        private void mnuQueryDataCount_Click(object sender, EventArgs e)
        {
            // This sends the same code 0x31 as ReceiveData, but with ReceiveDataFlag false and
            // ResultType 1.
            ReceiveDataFlag = false;
            this.StopMonitor = true;
            this.ResultType = 1;

            //对应的6701命令
            TradeArray = new Byte[] { 0x31 };

            TransTxcode(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        /// <summary>
        /// 采集数据
        /// </summary>
        private void mnuReceiveData_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定采集数据？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Resetting xTopNumber to 0 makes DataWalker write to the file only for doors
                // whose DataToFile is set. It also lets DataWalker send the clear code after a
                // complete pass.
                xTopNumber = 0;
                ReceiveData(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
            }
        }

        /// <summary>
        /// 采集数据
        /// </summary>
        private void ReceiveData(int TerminalNum)
        {
            // ReceiveDataFlag is true only while TransTxcode runs and is cleared once it returns.
            // StopMonitor, ResultType and OpenOrClose stay as set here.
            ReceiveDataFlag = true;
            this.StopMonitor = true;
            this.ResultType = 2;
            OpenOrClose = false;

            //对应的6701命令
            TradeArray = new Byte[] { 0x31 };

            TransTxcode(TerminalNum);
            ReceiveDataFlag = false;
        }


        /// <summary>
        /// 采集数据（按数据量和起始位置一次提交）
        /// </summary>
        private bool DataWalker(int TerminalNum, int DataCount, int StartData, string xIP, int PortNum, int xMoveLeft)
        {
            // Count and start index are packed into one integer: DataCount shifted left by
            // xMoveLeft, plus StartData. With count 100, start 1 and a shift of 16, that is
            // 6553600 + 1 = 6553601. StartData has to stay below 1 << xMoveLeft, or it carries
            // into the count bits.
            Application.DoEvents();
            return CommitTcpTrade(MySocket, 0xD0, (DataCount << xMoveLeft) + StartData, TerminalNum, null, PortNum);
        }


		/// <summary>
		/// 采集数据
		/// </summary>
        private void DataWalker(int TerminalNum, int DataCount, int StartIndex, bool IsTcp)
        {
            // Every step below is inside one try block, so any exception ends the pass and is
            // shown in a message box.
            try
            {
                // These defaults stay in place when IsTcp is false or no sTerminal row is found.
                // SendTrans does not pass the port on for serial.
                int xPort = 1001;
                string xIP = "203.0.113.78", InnerVersion = "";
                DataSet ds;

                //取得交易通道IP
                if (IsTcp)
                {
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        xPort = Convert.ToInt32(ds.Tables[0].Rows[0]["PortNum"]);
                        xIP = ds.Tables[0].Rows[0]["tComID"].ToString();
                        InnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                    }
                    ds.Dispose();
                }

                // The per-door flags are stored in DataToDatabase and DataToFile, indexed by
                // DoorNum, so every door number has to fit within those arrays. Doors with no
                // sDoor row keep whatever values the arrays already hold.
                ds = dal.GetDataSet("Select * from sDoor where TerminalNum =" + TerminalNum + " Order by DoorNum");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {
                        this.DataToDatabase[((int)dr["DoorNum"])] = (bool)dr["DataToDatabase"];
                        this.DataToFile[((int)dr["DoorNum"])] = (bool)dr["DataToFile"];
                    }
                }
                if (ds != null) ds.Dispose();


                // The Data folder is created if it is missing. Each run writes a new file named
                // with the current time to the second, and CreateText overwrites an existing file
                // with the same name.
                DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Data");
                if (!di.Exists) di.Create();
                string xPath = DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                System.IO.StreamWriter sw = System.IO.File.CreateText(Application.StartupPath + "\\Data\\" + xPath);

                // The bar starts at StartIndex - 1 so that it shows i after record i has been
                // read.
                this.sPbNum.Value = StartIndex - 1;
                this.sPbNum.Maximum = DataCount;
                DateTime ReadStartTime = DateTime.Now;

                // Slot i - 1 holds the insert for record i. Slots for empty records, and for doors
                // not stored to the database, stay null.
                string[] MyDataInfo = new string[DataCount];

                Trade MyTrade = new Trade();
                // Record indices are 1-based and run up to and including DataCount.
                for (int i = StartIndex; i <= DataCount; i++)
                {
                    // CurrData is reset before each read, so a read that fills nothing leaves
                    // TerminalNum at 0 and the record is treated as empty.
                    CurrData = new mData();
                    if (this.StopComm) return;
                    // Each record is requested with code 0x32 and its index as the data value.
                    SendTrans(IsTcp, TerminalNum, 0x32, i, null, xPort);

                    // This guard keeps Value from going above Maximum, which would make the
                    // ProgressBar throw.
                    if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                    if (CurrData.TerminalNum == 0)
                    {
                        // 该条数据为空  继续执行而不中断。 
                    }
                    else
                    {
                        // The file line is comma-separated: index, card, time, terminal, door,
                        // reader, operation text from ParseOperaCode, account. A nonzero
                        // xTopNumber writes every record, whatever the door's flag.
                        if (this.DataToFile[CurrData.DoorNum] || xTopNumber > 0)
                        {
                            sw.WriteLine(i + "," + CurrData.CardID + "," + CurrData.sDateTime + "," + CurrData.TerminalNum + "," +
                                CurrData.DoorNum + "," + CurrData.ReaderNum + "," + MyTrade.ParseOperaCode(CurrData.OperaCode) +
                                "," + CurrData.Account);
                            sw.Flush();
                        }
                        // Single quotes in the card and time strings are doubled. rDateTime is
                        // this PC's current time, and the numeric fields and Account go into the
                        // SQL unquoted.
                        if (this.DataToDatabase[CurrData.DoorNum])
                        {
                            MyDataInfo[i - 1] = "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,ReaderNum,OperaResult,OperaCode,Account) Values(";
                            MyDataInfo[i - 1] += "'" + (CurrData.CardID ?? "").Replace("'", "''") + "','" + (CurrData.sDateTime ?? "").Replace("'", "''") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                            MyDataInfo[i - 1] += "," + CurrData.TerminalNum + "," + CurrData.DoorNum + "," + CurrData.ReaderNum + ",'" + CurrData.OperaResult + "'";
                            MyDataInfo[i - 1] += "," + CurrData.OperaCode + "," + CurrData.Account + ")";
                        }
                    }//if (CurrData.TerminalNum == 0)
                }
                // All queued inserts run in one call after the loop, so nothing reaches mData
                // until every record has been read.
                int result = dal.ExecSQL(MyDataInfo);
                txtResult.SelectedText = "\r\n";

                this.ResultType = 0;

                // The clear code is sent only when the bar reached Maximum, meaning the loop ran
                // through DataCount, and only when xTopNumber is 0. With StartIndex 1 and
                // DataCount 50, the bar goes from 0 to 50 and matches.
                if (this.sPbNum.Value == this.sPbNum.Maximum)
                {
                    if (xTopNumber == 0)
                    {
                        SendTrans(IsTcp, TerminalNum, 0x1d, 0x00, null, xPort);
                        txtResult.SelectedText = "> 控制器内流水数据已被采集并清除！\r\n";
                    }
                }
                sw.Close();
                this.sPbNum.Value = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "数据采集", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }



        /// <summary>
        /// 升级版本
        /// </summary>
        private void mnuInstepTerminal_Click(object sender, EventArgs e)
        {
            // This sets the same monitor and result fields as the other trade handlers, without
            // touching ReceiveDataFlag.
            this.StopMonitor = true;
            this.ResultType = 2;

            NormalFunction fi = new NormalFunction();
            string InnerVersion = "";    //内部版本号
            int xTerminalNum = Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);

            InnerVersion = MySocket.getInnerVersion(xTerminalNum, Convert.ToString(xTerminalNum));
            // InnerVersion is compared as text, as in mnuCallTerminal_Click. At or above "7900",
            // the lists for every prefix other than "1111"/"9999" gain 0x89 at the end. The
            // "1111"/"9999" list is the same on both sides.
            if (String.Compare(InnerVersion, "7900", true) < 0)
            {
                if (fi.GetVersion().StartsWith("7878"))
                    TradeArray = new Byte[] { 0x23, 0x29, 0x2c, 0x71, 0x73, 0x1e, 0x2a, 0x22, 0x18, 0x14 };
                else if (fi.GetVersion().StartsWith("1111") || fi.GetVersion().StartsWith("9999"))
                    TradeArray = new Byte[] { 0x23, 0x2c, 0x71, 0x73, 0x22, 0x14 };
                else
                    TradeArray = new Byte[] { 0x23, 0x29, 0x2c, 0x71, 0x73, 0x1e, 0x2a, 0x22, 0x18, 0x14, 0xf1 };
            }
            else
            {
                if (fi.GetVersion().StartsWith("7878"))
                    TradeArray = new Byte[] { 0x23, 0x29, 0x2c, 0x71, 0x73, 0x1e, 0x2a, 0x22, 0x18, 0x14, 0x89 };
                else if (fi.GetVersion().StartsWith("1111") || fi.GetVersion().StartsWith("9999"))
                    TradeArray = new Byte[] { 0x23, 0x2c, 0x71, 0x73, 0x22, 0x14 };
                else
                    TradeArray = new Byte[] { 0x23, 0x29, 0x2c, 0x71, 0x73, 0x1e, 0x2a, 0x22, 0x18, 0x14, 0xf1, 0x89 };
            }

            TransTxcode(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }


        private bool SendTrans(bool IsTcp, int TerminalNum, Byte TxCode, int TxData, Byte[] DataBuff, int PortNum)
        {
            // Routes one trade either over TCP through MySocket with the port, or over serial
            // without it, and passes the bool result back.
            if (IsTcp)
                return CommitTcpTrade(MySocket, TxCode, TxData, TerminalNum, DataBuff, PortNum);
            else
                return CommitComTrade(TxCode, TxData, TerminalNum, DataBuff);
        }

        /// <summary>
        /// 上传常规信息
        /// </summary>
        private void mnuUploadTimernal_Click(object sender, EventArgs e)
        {
            // Cancel returns before any field is changed.
            if (MessageBox.Show("上传控制器信息将改写该控制器已存储在数据库中的信息！\r\n\r\n需要继续吗？", "上传控制器信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            ShowQueryInfo = true;
            this.ReceiveDataFlag = false;
            this.StopMonitor = true;
            this.ResultType = 2;
            // WriteDB stays true only while the first TransTxcode call runs and is reset right
            // after it.
            this.WriteDB = true;
            this.WriteToInnerWarrantTable = false;

            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            // When sSystemPara has no rows, TradeArray keeps whatever list the previous command
            // left in it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                bool enMoreCardMoreOpen1 = (bool)ds.Tables[0].Rows[0]["Extend_WarnFlag"];
                NormalFunction xNormalFn = new NormalFunction();
                if (xNormalFn.GetVersion().StartsWith("7878"))
                {
                    if (enMoreCardMoreOpen1)
                    {
                        TradeArray = new Byte[] { 0x3a, 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0xe3, 0xe5, 0x75 };
                        if (xNormalFn.HaveExpandTimeArea())
                            TradeArray = new Byte[] { 0x3a, 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0xe3, 0xe5, 0x75, 0x96 };
                    }
                    else
                    {
                        TradeArray = new Byte[] { 0x3a, 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0x75 };
                        if (xNormalFn.HaveExpandTimeArea())
                            TradeArray = new Byte[] { 0x3a, 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0x75, 0x96 };
                    }
                }
                else if (xNormalFn.GetVersion().StartsWith("1111") || xNormalFn.GetVersion().StartsWith("9999"))
                {
                    // This list has no 0x75 and ignores both Extend_WarnFlag and
                    // HaveExpandTimeArea.
                    TradeArray = new Byte[] { 0x30, 0x31, 0x3b, 0x3e, 0x43, 0x72, 0x74, 0x40, 0x41 };
                }
                else
                {
                    if (enMoreCardMoreOpen1)
                    {
                        TradeArray = new Byte[] { 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0xf2, 0xe3, 0xe5, 0x75 };
                        if (xNormalFn.HaveExpandTimeArea())
                            TradeArray = new Byte[] { 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0xf2, 0xe3, 0xe5, 0x75, 0x96 };
                    }
                    else
                    {
                        TradeArray = new Byte[] { 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0xf2, 0x75 };
                        if (xNormalFn.HaveExpandTimeArea())
                            TradeArray = new Byte[] { 0x3e, 0x43, 0x72, 0x74, 0x42, 0x40, 0x39, 0x41, 0x38, 0x3f, 0x3c, 0x3b, 0xf2, 0x75, 0x96 };
                    }
                }
            }
            if (ds != null) ds.Dispose();
            TransTxcode(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
            this.WriteDB = false;
            // A Yes repeats the ReceiveData steps inline. It does not reset xTopNumber, so
            // DataWalker sees whatever value it last held.
            string xstr = "其他信息已上传完毕，需要立刻进行数据采集吗？";
            if (MessageBox.Show(xstr, "上传控制器信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.ReceiveDataFlag = true;
                this.StopMonitor = true;
                this.ResultType = 2;

                TradeArray = new Byte[] { 0x31 };

                TransTxcode(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
                this.ReceiveDataFlag = false;
            }
        }


        /// <summary>
        /// 初始化控制器
        /// </summary>
        private void mnuInitTerminal_Click(object sender, EventArgs e)
        {
            // The input box masks what is typed and accepts at most six characters.
            IxroTia.Tools.frmInputBox xInput = new IxroTia.Tools.frmInputBox();
            xInput.Caption = "输入密码";
            xInput.Prompt = "请输入初始化控制器的密码(请填写：123456)";
            xInput.PasswordChar = "*";
            xInput.MaxLength = 6;
            // The loop repeats until the entered text matches the required value. Any dialog
            // result other than OK leaves the handler.
            do
            {
                xInput.DefaultText = "";
                if (xInput.ShowDialog() != DialogResult.OK)
                    return;
                else
                {
                    if (xInput.InputText.Equals("123456"))
                    {
                        break;
                    }
                    else
                    {
                        MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        continue;
                    }
                }
            } while (true);

            // Cancel here returns before initTerminal is set.
            if (MessageBox.Show("初始化控制器将清除控制器内的所有设置信息！\r\n\r\n需要继续吗？", "初始化控制器", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            this.ResultType = 2;
            this.StopMonitor = true;
            // initTerminal is true only while TransTxcode runs and is cleared once it returns.
            this.initTerminal = true;
            //取得交易代码
            NormalFunction fi = new NormalFunction();
            // Every list starts with 0x1d, the code the clear-data menu also sends, followed by
            // the rest of the initialization codes.
            if (fi.GetVersion().StartsWith("7878"))
                TradeArray = new Byte[] { 0x1d, 0x12, 0x14, 0x18, 0x1e, 0x2a, 0x01, 0x2, 0x03 };
            else if (fi.GetVersion().StartsWith("1111") || fi.GetVersion().StartsWith("9999"))
                TradeArray = new Byte[] { 0x1d, 0x12, 0x01, 0x03 };
            else
                TradeArray = new Byte[] { 0x1d, 0x12, 0x14, 0x18, 0x1e, 0x2a, 0x01, 0x02, 0x03 };

            TransTxcode(Convert.ToInt32(((System.Data.DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
            this.initTerminal = false;
        }

        /// <summary>
        /// 定时器
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped while the tick runs, so a later tick cannot start while
            // AutoReceiveData calls DoEvents. Every path out of this handler turns it back on.
            timer1.Enabled = false;
            // For an ImageIndex of 0 or 1 this gives the other value. After a collection that
            // value is assigned back and btnControl_Click is called with it.
            int xTest = Math.Abs(btnControl.ImageIndex - 1);
            rtErrorReport.Text = "【关闭本信息框，请双击本信息框的任意位置！】";

            // The time is matched as "HH:mm" text for the whole minute, and "00:00" turns this
            // slot off. The first matching slot wins, so the interval check below is skipped in a
            // minute when a fixed slot fires.
            if (!AutoReceiveTime1.Equals("00:00") && DateTime.Now.ToString("HH:mm").CompareTo(AutoReceiveTime1) == 0)
            {
                // While a trade is running, this slot is skipped with a message and is not tried
                // again later.
                if (IsCommunicationNow)
                {
                    txtResult.SelectedText = "\r\n --------（*^-^*）----------- 请注意：由于正在通讯，取消了 [" + AutoReceiveTime1 + "] 的自动采集操作！ ------------（*^-^*）-----------\r\n";
                    timer1.Enabled = true;
                    return;
                }
                AutoReceiveData();
                // With AutoExitSystem set, collection is followed by a shutdown and
                // btnControl_Click is not called.
                if (AutoExitSystem) ExitWindowsSystem();
                else
                {
                    timer1.Enabled = true;
                    btnControl.ImageIndex = xTest;
                    btnControl_Click(sender, e);
                }
            }
            else if (!AutoReceiveTime2.Equals("00:00") && DateTime.Now.ToString("HH:mm").CompareTo(AutoReceiveTime2) == 0)
            {
                if (IsCommunicationNow)
                {
                    txtResult.SelectedText = "\r\n --------（*^-^*）----------- 请注意：由于正在通讯，取消了 [" + AutoReceiveTime2 + "] 的自动采集操作！ ------------（*^-^*）-----------\r\n";
                    timer1.Enabled = true;
                    return;
                }
                AutoReceiveData();
                if (AutoExitSystem) ExitWindowsSystem();
                else
                {
                    timer1.Enabled = true;
                    btnControl.ImageIndex = xTest;
                    btnControl_Click(sender, e);
                }
            }
            else if (OffsetTime > 0 && DateTime.Now.ToString("yyyy-MM-dd HH:mm").CompareTo(this.NextReceiveTime.ToString("yyyy-MM-dd HH:mm")) == 0)
            {
                if (IsCommunicationNow)
                {
                    txtResult.SelectedText = "\r\n --------（*^-^*）----------- 请注意：由于正在通讯，取消了一次隔时自动采集操作！ ------------（*^-^*）-----------\r\n";
                    this.NextReceiveTime = DateTime.Now.AddMinutes(OffsetTime);
                    timer1.Enabled = true;
                    return;
                }
                AutoReceiveData();
                this.NextReceiveTime = DateTime.Now.AddMinutes(OffsetTime);
                timer1.Enabled = true;
                btnControl.ImageIndex = xTest;
                btnControl_Click(sender, e);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// 自动采集数据
        /// </summary>
        private void AutoReceiveData()
        {
            // ReceiveDataFlagAuto stays true across all terminals and is cleared after the loop.
            ReceiveDataFlagAuto = true;
            string xTerminalNumList = "";
            // When the root node is checked, only its checked child terminals are collected;
            // otherwise every child terminal is. Each number is added with a trailing comma.
            if (this.tvData.Nodes[0].Checked)
            {
                foreach (TreeNode xNode in tvData.Nodes[0].Nodes)
                    if (xNode.Checked) xTerminalNumList = xTerminalNumList + ((System.Data.DataRow)xNode.Tag)["TerminalNum"] + ",";
            }
            else
            {
                foreach (TreeNode xNode in tvData.Nodes[0].Nodes)
                    xTerminalNumList = xTerminalNumList + ((System.Data.DataRow)xNode.Tag)["TerminalNum"] + ",";
            }
            // The trailing comma leaves one empty element at the end of Split, hence Length - 1.
            // For "3,5," the split is "3", "5", "" and the loop runs twice.
            for (int i = 0; i < xTerminalNumList.Split(',').Length - 1; i++)
            {
                // DoEvents between terminals keeps the form responsive, so clicks such as stop
                // communication are handled during the run.
                Application.DoEvents();
                string xTerminalNum = xTerminalNumList.Split(',')[i];
                if (xTerminalNum.Length == 0) continue;

                // The same fields as ReceiveData are set again for each terminal, because
                // TransTxcode may change them.
                ReceiveDataFlag = true;
                this.StopMonitor = true;
                this.ResultType = 2;

                //对应的6701命令
                TradeArray = new Byte[] { 0x31 };

                TransTxcode(Convert.ToInt32(xTerminalNum));
                ReceiveDataFlag = false;
            }
            ReceiveDataFlagAuto = false;
        }

        /// <summary>
        /// 退出windows
        /// </summary>
        private void ExitWindowsSystem()
        {
            // cmd.exe is started hidden with its input and output redirected, and the shutdown
            // command is written to its input.
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;

            try
            {
                p.Start();
                // shutdown.exe -s -f shuts Windows down and forces running applications to close,
                // with the -c text shown as the reason.
                p.StandardInput.WriteLine("shutdown.exe -s -f -c 中毒啦？不是！这是由门禁管理程序采集完数据后产生的自动关机功能！");
                p.StandardInput.WriteLine("exit");
                // The output is read to the end before WaitForExit, so cmd cannot block on a full
                // output pipe. Any failure is swallowed.
                string strRst = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                p.Close();
            }
            catch
            { }
        }


        /// <summary>
        /// 取得新员工帐号
        /// </summary>
        private int GetNewAccount()
        {
            // The new account is the highest existing Account plus 1, or 1 when sEmployee is
            // empty: with a highest of 57, the result is 58. The (int) cast throws if the column
            // is not an int.
            int xAccount = 1;
            DataSet ds = dal.GetDataSet("Select Account from sEmployee Order by Account DESC");
            if (ds.Tables[0].Rows.Count > 0) xAccount = (int)ds.Tables[0].Rows[0]["Account"] + 1;
            if (ds != null) ds.Dispose();
            return xAccount;
        }


        /// <summary>
        /// 取得新员工工号
        /// </summary>
        private string GetNewEmployeeID()
        {
            // "E001" is returned only when no EmployeeID ends in a digit; the LIKE pattern
            // '%[0-9]' matches IDs whose last character is a digit.
            string xEmployeeID = "E001";
            DataSet ds = dal.GetDataSet("Select EmployeeID from sEmployee Where EmployeeID Like '%[0-9]' Order by EmployeeID DESC");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string xx = ds.Tables[0].Rows[0]["EmployeeID"].ToString();
                foreach (DataRow xRow in ds.Tables[0].Rows)
                {
                    string xs = xRow["EmployeeID"].ToString();
                    if (xs.Length > xx.Length) xx = xs;
                }
                int yy = 0;
                // The scan walks back from the last character and stops at the first suffix that
                // fails Match.IsNumber. For "AB12", "2" and "12" pass and "B12" fails at kk = 1,
                // so yy = 2 and the prefix is "AB".
                for (int kk = xx.Length - 1; kk >= 0; kk--)
                {
                    if (!Match.IsNumber(xx.Substring(kk)))
                    {
                        yy = kk + 1;
                        break;
                    }
                }
                xEmployeeID = xx.Substring(0, yy);
                // Takes the trailing part that passes Match.IsNumber as the counter, adds 1 and
                // keeps its width. With "E009", that gives "E" + "010". If the whole ID passes,
                // the prefix is empty. Only IDs ending in a digit are read. "E999" grows to
                // "E1000". The row picked is the longest ID, and the highest by text order among
                // IDs of that length.
                xEmployeeID += Convert.ToString(Convert.ToInt64(xx.Substring(yy)) + 1).PadLeft((xx.Length - yy), '0');
            }
            if (ds != null) ds.Dispose();

            // The result is not reserved, so two callers reading before either inserts would get
            // the same ID.
            return xEmployeeID;
        }
        
    }
}
