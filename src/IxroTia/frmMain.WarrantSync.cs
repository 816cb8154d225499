/*
 * Manages access-control terminals from the main form: it deletes a terminal's database records,
 * runs communication sessions over a network or serial link, and downloads card permissions to a
 * controller. TransTxcode reads the connection settings from sTerminal and locks the menus. It
 * then hands off to NetTrans when tComID is an IP address, or to ComTrans otherwise; ComTrans
 * walks TradeArray and sends each code to a special handler or to CommitComTrade. InstepWarrant
 * and InstepWarrantSyncElevator each gather pending card IDs, build fixed-width byte records from
 * employee and permission rows, and send them. When a download finishes, they mark the mWarrant
 * rows as sent under one batch timestamp. Shared form fields steer the flow: StopComm ends loops
 * early, StopMonitor decides whether menus are toggled, ResultType and IsBatchOption govern
 * messages, and the progress bar sPbNum doubles as the completion check.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using NPOI;
using NPOI.Util;
using NPOI.HSSF;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Model;
using AxSB100PCLib;
using System.IO.Ports;
using System.Text;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using IPAddressControlLib;
using MyControl;
using System.Linq;
using System.Text.RegularExpressions;


namespace IxroTia
{
	public partial class frmMain : IxroTia.XCPublic.frmBase
	{
		#region 删除终端设备
		/// <summary>
		/// 删除终端设备
		/// </summary>
		/// <param name="TerminalNum">终端机号码</param>
		private void DeleteTerminal(int TerminalNum)
		{
			// Up to 20 statements are passed together to dal.ExecSQL, and slots not set in a
			// branch stay null. TerminalNum is an int, so it is concatenated into the SQL text as
			// plain digits.
			string[] cmd = new string[20];
			// An eight-digit number gets only exact-match and single-value range deletes. Any
			// other length also deletes child rows whose numbers are this number followed by three
			// more digits.
			if(TerminalNum.ToString().Length==8)
			{
				cmd[0] = "Delete from mWarrant Where TerminalNum = "+TerminalNum;
				cmd[1] = "Delete from mDoorSuperPwd Where TerminalNum = "+TerminalNum;
				cmd[3] = "Delete from mDoorOftenStatus Where TerminalNum = "+TerminalNum;
				cmd[4] = "Delete from sHoliday Where TerminalNum = "+TerminalNum;
				cmd[5] = "Delete from sReader Where TerminalNum = " + TerminalNum;
				cmd[6] = "Delete from sDoor Where TerminalNum = " + TerminalNum;
				cmd[7] = "Delete from sTerminal Where TerminalNum = "+TerminalNum;
				cmd[11] = "Delete from sReader Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
				cmd[12] = "Delete from sDoor Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
				cmd[13] = "Delete from sTerminal Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
				// The LIKE pattern matches any DoorGroupMember that contains the terminal number
				// and ends in "-1". For 12345 the pattern is '%12345%-1'.
				cmd[14] = "Delete from sGroupDoor Where DoorGroupMember Like '%" + TerminalNum + "%-1'";
				cmd[15] = "Delete from sReader Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
				cmd[18] = "Delete from mwarrant Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
			}
			else
			{
				cmd[0] = "Delete from mWarrant Where TerminalNum = "+TerminalNum;
				cmd[1] = "Delete from mDoorSuperPwd Where TerminalNum = "+TerminalNum;
				cmd[3] = "Delete from mDoorOftenStatus Where TerminalNum = "+TerminalNum;
				cmd[4] = "Delete from sHoliday Where TerminalNum = "+TerminalNum;
				cmd[5] = "Delete from sReader Where TerminalNum = " + TerminalNum;
				cmd[6] = "Delete from sDoor Where TerminalNum = " + TerminalNum;
				cmd[7] = "Delete from sTerminal Where TerminalNum = "+TerminalNum;
				// For TerminalNum 12345 this range is 12345000 to 12345999, built by string
				// concatenation rather than arithmetic.
				cmd[8] = "Delete from sReader Where TerminalNum Between "+TerminalNum+"000 And "+TerminalNum+"999";
				cmd[9] = "Delete from sDoor Where TerminalNum Between "+TerminalNum+"000 And "+TerminalNum+"999";
				cmd[10] = "Delete from sTerminal Where TerminalNum Between "+TerminalNum+"000 And "+TerminalNum+"999";
				cmd[11] = "Delete from sReader Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
				cmd[12] = "Delete from sDoor Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
				cmd[13] = "Delete from sTerminal Where TerminalNum Between " + TerminalNum + " And " + TerminalNum;
				cmd[14] = "Delete from sGroupDoor Where DoorGroupMember Like '%" + TerminalNum + "%-1'";
				// This narrower range covers suffixes 700 to 810; for 12345 it is 12345700 to
				// 12345810. It is also applied to mwarrant at slot 18.
				cmd[15] = "Delete from sReader Where TerminalNum Between " + TerminalNum + "700 And " + TerminalNum + "810";
				cmd[16] = "Delete from sDoor Where TerminalNum Between " + TerminalNum + "700 And " + TerminalNum + "810";
				cmd[17] = "Delete from sTerminal Where TerminalNum Between " + TerminalNum + "700 And " + TerminalNum + "810";
				cmd[18] = "Delete from mwarrant Where TerminalNum Between " + TerminalNum + "700 And " + TerminalNum + "810";
			
			}
			// The wait cursor covers the whole batch; the number returned by ExecSQL is stored but
			// not read.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			int Cnt = dal.ExecSQL(cmd);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// 删除设备
		/// </summary>
		private void mnuDeleteAllSelectedTerminal_Click(object sender, System.EventArgs e)
		{
			// Only the root node's check state gates the action. Individual controllers are tested
			// one by one in the loop below.
			if (tvData.Nodes[0].Checked==false)
			{
				MessageBox.Show("未发现有√选的控制器，请重新选择！","删除控制器",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			else
			{
				DialogResult Rslt;
				Rslt = MessageBox.Show("确定删除所有选中（打√）的控制器吗？\r\n\r\n 删除控制器将删除关于该控制器的所有信息！","删除控制器",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
				if(Rslt==DialogResult.Cancel)return;
				// IsBatchOption stays true after this handler, and TransTxcode reads it to decide
				// whether to keep the existing text in txtResult.
				this.IsBatchOption = true;
				// Each child node's Tag must be a DataRow with a TerminalNum column. GetTerminal
				// reloads the list only after every checked node has been deleted.
				foreach(TreeNode TN in tvData.Nodes[0].Nodes)
					if(TN.Checked) this.DeleteTerminal(Convert.ToInt32(((System.Data.DataRow)TN.Tag)["TerminalNum"]));
				this.GetTerminal();
			}
		}
		#endregion

		#region 系统设置
		private void mnuSetDevice_Click(object sender, System.EventArgs e)
		{
			IxroTia.Account.frmSetDevice frm = new IxroTia.Account.frmSetDevice();
			frm.ShowDialog();
		}
		#endregion

		#region 上传时间
		private void mnuInstepTime_Click(object sender, System.EventArgs e)
		{
			// With StopMonitor true, TransTxcode disables the menus for the session. ResultType 1
			// shows picMark and lets ComTrans show a message box for unsupported codes. The single
			// code 0x1C goes to ComTrans's generic branch, GetTxData plus CommitComTrade.
			this.StopMonitor=true;
			this.ResultType=1;
			this.TradeArray=new byte[]{0x1C};
			this.TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
		}
		#endregion

		#region 完全通讯
		/// <summary>
		/// 完全通讯
		/// </summary>
		/// <param name="TerminalNum">设备号</param>
		private void TransTxcode(int TerminalNum)
		{
			try
			{
				this.IsCommunicationNow = true;
				this.lblCurrInfo.Text="";
				this.lblCurrNum.Text="";
				this.lblDataCount.Text="";
				txtResult.Enabled=false;
				picInfo.Visible = true;
				picInfo.Refresh();

				// These defaults apply when sTerminal has no row for the number: serial port "1",
				// network port 1001, 9600 baud settings, and a default user name and password.
				string tComID="1";
				int PortNum=1001;
				string BaudRate="9600,n,8,1";
				string UserName="admin";
				string UserPwd="admin";
				string InnerVersion="";
				DataSet TmpDs = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);

				if(TmpDs.Tables[0].Rows.Count>0)
				{
					tComID = TmpDs.Tables[0].Rows[0]["tComID"].ToString ();
					// An empty PortNum keeps the default 1001 instead of failing in
					// Convert.ToInt32.
					if(TmpDs.Tables[0].Rows[0]["PortNum"].ToString().Length>0)
						PortNum = Convert.ToInt32(TmpDs.Tables[0].Rows[0]["PortNum"]);
					BaudRate = TmpDs.Tables[0].Rows[0]["BaudRate"].ToString();
					InnerVersion = TmpDs.Tables[0].Rows[0]["InnerVersion"].ToString();
					UserName = TmpDs.Tables[0].Rows[0]["UserName"].ToString();
					UserPwd = TmpDs.Tables[0].Rows[0]["UserPwd"].ToString();
					try 
					{
						// The stored password is two encrypted parts: the first 16 characters and
						// the rest, each decrypted on its own. If the text is shorter than 16
						// characters or decryption throws, the stored text is kept as it is.
						UserPwd = gFunction.EncryptDecryptNew.Decrypt(UserPwd.Substring(0,16)) + gFunction.EncryptDecryptNew.Decrypt(UserPwd.Substring(16));
					}
					catch{}
					// Trailing NUL padding is removed first, then whitespace.
					UserPwd=UserPwd.Trim((char)0x00).Trim();
				}
				if(TmpDs!=null)TmpDs.Dispose ();
				// Menus are locked only for sessions started with StopMonitor set. picMark is
				// shown only when ResultType is 1.
				if (this.StopMonitor==true)
				{
					mnuCommunication.Enabled=false;
					mnuBatchOperation.Enabled=false;
					mnu1111.Enabled=false;
					mnuOpenDoor.Enabled=false;
					pic3.Enabled=false;
					if(this.IsBatchOption==false)this.txtResult.Text="";
					if(this.ResultType!=1)picMark.Visible=false;
					else picMark.Visible=true;
					btnControl.ImageIndex=0;
				}
				// StopComm must be cleared before the transfer, or the loops in ComTrans and
				// InstepWarrant would stop at their first check. ReceiveBuf is zeroed so that no
				// stale reply is decoded.
				this.StopComm=false;
				for(int i=0;i<ReceiveBufLen;i++) ReceiveBuf[i]=0;

				// A valid IP sends the session over the network with port and credentials. Any
				// other tComID must parse as a serial port number, or Convert.ToInt32 throws and
				// the catch below shows the message.
				if(gFunction.Match.IsValidIP(tComID))
				{
					this.NetTrans(TerminalNum,tComID,PortNum,UserName,UserPwd);
				}
				else
				{
					this.ComTrans(TerminalNum,Convert.ToInt32(tComID),BaudRate,InnerVersion);
				}
				// Setting StopComm back to true stops any loop that is still checking it once the
				// session is over.
				this.StopComm=true;
				if (this.StopMonitor==true)
				{
					this.mnuCommunication.Enabled=true;
					this.mnuBatchOperation.Enabled=true;
					mnu1111.Enabled=true;
					mnuOpenDoor.Enabled=true;
					pic3.Enabled=true;
				}
				picInfo.Visible = false;
			}
			catch(Exception y) 
			{
				// The failure path unlocks the same menus as the success path, so a throwing trade
				// does not leave the form locked.
				if (this.StopMonitor==true)
				{
					this.mnuCommunication.Enabled=true;
					this.mnuBatchOperation.Enabled=true;
					mnu1111.Enabled=true;
					mnuOpenDoor.Enabled=true;
					pic3.Enabled=true;
				}
				picInfo.Visible = false;
				MessageBox.Show(y.Message,"通讯中……",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			// Runs after both the success and the failure path, appending the closing banner and
			// clearing IsCommunicationNow.
			this.txtResult.SelectedText = "\r\n********************************** 通讯结束 ******************************************\r\n\r\n";
			txtResult.Enabled=true;
			this.IsCommunicationNow=false;
		}

		#endregion

		#region 串口通讯子程序
		/// <summary>
		/// Returns false only when the port fails to open. Once the port is open it returns true
		/// whatever the individual trades return.
		/// </summary>
		private bool ComTrans(int xTerminalNum,int xComID,string PortRate,string xInnerVersion)
		{
			if (this.OpenComm((short)xComID, PortRate) == true)
			{
				btnStopComm.Enabled=true;
				try
				{
				#region 循环所有交易码
				// Each code is first checked against the board with CheckTxcode. 0x22 and 0xAA run
				// the door and permission downloads over serial (IsTcp false). 0x01, 0x02, 0x89
				// and 0x03 send fixed settings under other codes, and every other code goes
				// through GetTxData.
				foreach(byte Txcode in TradeArray)
				{
					if(this.StopComm==true)
					{
						break;
					}
					gFunction.NormalFunction tgf = new gFunction.NormalFunction();
					if(tgf.CheckTxcode(xTerminalNum,Txcode)==false)
					{
						if(this.ResultType==1||this.ResultType==3)
						MessageBox.Show("该交易在板卡属性中未被支持！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					else if(Txcode.Equals((byte)0x22))
					{
						this.DownloadDoorInfo(xTerminalNum,false);
					}
					else if(Txcode.Equals((byte)0xAA))
					{
						this.InstepWarrant(xTerminalNum,false);
					}
					else if(Txcode.Equals((byte)0x01))//设置刷卡动作继电器延时时间
					{
						#region 出门延时时间
						// The door count is the terminal number's first digit, so 24001 loops
						// twice. The value packs the door index in the high byte and the setting
						// in the low byte: door 2 with 30 gives 1*256+30 = 286.
						for(int i=0;i<Convert.ToInt32(xTerminalNum.ToString().Substring(0,1));i++)
						{
							string VersionApp = tgf.GetVersion();
							if(VersionApp.StartsWith("0801") || VersionApp.StartsWith("2009"))
							{
								this.txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(0.6秒)：";
								this.CommitComTrade(0x22,i*256+6,xTerminalNum,null);
							}
							else
							{
								this.txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(3秒)：";
								this.CommitComTrade(0x22,i*256+30,xTerminalNum,null);
							}
						}
						#endregion
					}
					else if(Txcode.Equals((byte)0x02))//设置门常开时间
					{
						#region 门开超时时间
						// Uses the same door-index encoding: door 1 sends 4, and door 2 sends
						// 1*256+4 = 260.
						for(int i=0;i<Convert.ToInt32(xTerminalNum.ToString().Substring(0,1));i++)
						{
							this.txtResult.SelectedText = "> 初始化" + (i + 1) + "号门开门超时时间(4秒)：";
							this.CommitComTrade(0xE1,i*256+4,xTerminalNum,null);
						}
						#endregion
					}
					else if(Txcode.Equals((byte)0x89))//设置首卡开门及非法卡刷卡次数超限报警次数
					{
						#region 设置首卡开门及非法卡刷卡次数超限报警次数
						// Bytes 0-3 hold each reader's FirstCard value and bytes 4-7 its
						// invalidCount. Leading digit 1 or 2 maps R1-A, R1-B, R2-A, R2-B to slots
						// 0-3, and 4 maps R1-A to R4-A. Any other name or digit leaves TrueNum at
						// 0, so that row writes slot 0.
						byte[] Data = new byte[8];
						DataSet TmpDs = dal.GetDataSet("Select * from sReader Where TerminalNum = "+xTerminalNum);
						foreach(DataRow Row in TmpDs.Tables[0].Rows)
						{
							int TrueNum = 0;
							switch(xTerminalNum.ToString().PadLeft(5,'0').Substring(0,1))
							{
								case "1":
								case "2":
									if(Row["ReaderNum"].ToString().Equals("R1-A"))TrueNum=0;
									if(Row["ReaderNum"].ToString().Equals("R1-B"))TrueNum=1;
									if(Row["ReaderNum"].ToString().Equals("R2-A"))TrueNum=2;
									if(Row["ReaderNum"].ToString().Equals("R2-B"))TrueNum=3;
									break;
								case "4":
									if(Row["ReaderNum"].ToString().Equals("R1-A"))TrueNum=0;
									if(Row["ReaderNum"].ToString().Equals("R2-A"))TrueNum=1;
									if(Row["ReaderNum"].ToString().Equals("R3-A"))TrueNum=2;
									if(Row["ReaderNum"].ToString().Equals("R4-A"))TrueNum=3;
									break;
							}
							// Convert.ToByte throws for values above 255 or for a DBNull column.
							Data[TrueNum] = Convert.ToByte(Row["FirstCard"]);
							Data[TrueNum+4] = Convert.ToByte(Row["invalidCount"]);
						}
						TmpDs.Dispose();
						this.txtResult.SelectedText = "> 设置首卡开门及非法卡刷卡次数超限报警次数：";
						this.CommitComTrade(0x89,0,xTerminalNum,Data);
						#endregion
					}
					else if(Txcode.Equals((byte)0x03))//设置警报延时时间
					{
						#region 警报延时时间(10秒)
						this.txtResult.SelectedText = "> 初始化报警延时时间(10秒)：";
						this.CommitComTrade(0x23,10,xTerminalNum,null);
						#endregion
					}
					else
					{
						// Unmatched codes take their data value from GetTxData. A missing reply is
						// reported only when ResultType is 2 or higher.
						int TmpData = this.GetTxData(Txcode,xTerminalNum,0,0);
						if(this.CommitComTrade(Txcode,TmpData,xTerminalNum,null) == false)
						{
							if(this.ResultType>=2)
								this.txtResult.SelectedText="∶0x"+Convert.ToString(Txcode,16)+"交易 无返回！\r\n";
						}
					}
				}
				#endregion
				}
				finally
				{
				// The port is closed after the loop, also when a stop or an error ended it.
				btnStopComm.Enabled=false;
				this.ColseComm();
				}
				return true;			
			}
			else
			{
				MessageBox.Show("Err:串口"+xComID+" 打开失败！","串口通讯",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// 判断是否一进一出
		/// </summary>
		/// <param name="xTerminalNum"></param>
		/// <param name="xInnerVersion"></param>
		/// <returns></returns>
		private bool GetIsInOut(int xTerminalNum, string xInnerVersion)
		{
			// Returns true only when the terminal number starts with 1 or 2 and the second
			// character of xInnerVersion is '9', e.g. 24001 with "19…". A version string shorter
			// than two characters makes Substring throw.
			string STerminalNum = Convert.ToString(xTerminalNum);
			bool IsMaster = false;
			bool IsNewVersion = false;
			
			if(STerminalNum.StartsWith("1")||STerminalNum.StartsWith("2")) IsMaster = true;
			//新旧版本的区别
			if(xInnerVersion.Substring(1,1).Equals("9")) IsNewVersion = true;

			if(IsMaster&IsNewVersion) return true;
			else return false;
		}
		#endregion

		#region 上发权限 InstepWarrant
		/// <summary>
		/// 上发权限
		/// </summary>
		/// <param name="xTerminalNum"></param>
		/// <returns></returns>
		private bool InstepWarrant(int xTerminalNum,bool IsTcp)
		{
			// The fixed port 1001 and the loopback address are what this method passes to
			// SendTrans and csjNetTrans for every terminal.
			int xCom = 1001;
			string tcpIP = "127.0.0.1";
			#region 判断版本，执行不同的同步权限函数
			string xInnerVersion = "";
            xInnerVersion = MySocket.getInnerVersion(xTerminalNum, Convert.ToString(xTerminalNum));
			// Versions starting with "85" take the elevator path through ElevatorQX and report
			// success without running the steps below.
			if (xInnerVersion.StartsWith("85"))
			{
				this.ElevatorQX(xTerminalNum);
				return true;
			}
			#endregion
			#region 旧版下载权限方法
			else if(this.SendTrans(IsTcp,xTerminalNum,0x3B,0,null,xCom))
			{
				#region
				// Reached only when the first 0x3B trade succeeds; otherwise the method falls
				// through to return false.
				gFunction.Trade TradeX = new gFunction.Trade();
				this.txtResult.SelectedText="".PadLeft(25,'-') + "【同步权限：" + xTerminalNum + "】" + "".PadLeft(25,'-') + "\r\n";
				byte[] TmpData=new byte[16];
				dtEmployee = dal.GetDataSet("Select * from sEmployee").Tables[0];
				gFunction.NormalFunction gf = new gFunction.NormalFunction();
				if(gf.enFirstCard())
				{
				}
				// GetDownloadCardID supplies the pending card IDs, one per row, with the card ID
				// in column 0. An empty set returns true without sending anything.
				DataTable mWarrantInfo = this.GetDownloadCardID(xTerminalNum,0);
				int CardIDCount =  mWarrantInfo.Rows.Count;
				if(CardIDCount == 0)
				{
					this.txtResult.SelectedText = "> 没有可同步的权限信息！\r\n";
					return true;
				}
				else
				{
					// 0x3B is sent again, and its reply is copied out of the shared ReceiveBuf
					// before later trades overwrite it.
					if(!this.SendTrans(IsTcp,xTerminalNum,0x3B,0,null,xCom))return false;
					
					byte[] RcvBuf = new byte[ReceiveBufLen];
					for(int i=0;i<ReceiveBufLen;i++) RcvBuf[i]=ReceiveBuf[i];

					#region 解包：获取控制器内权限记录条数及记录容量 & 判断是否首次同步权限
					byte[] RBData=null;
					string FixCode = TradeX.Decoder(RcvBuf,xTerminalNum,ref RBData);
					int WarrantCount;
					// A 4-byte payload is read as two big-endian 16-bit counts that are added
					// together: {1,0,0,5} gives 256+5 = 261. Otherwise it is RBData[0..2] as a
					// 24-bit number plus RBData[3], RBData[4]*256 and RBData[5]: {0,1,0,0,0,2}
					// gives 258.
					if(RBData.Length==4)
						WarrantCount = (RBData[0]<<8) + RBData[1] + (RBData[2]<<8) + RBData[3];
					else 
						WarrantCount = RBData[0]*65536 + RBData[1]*256 + RBData[2] + RBData[3] + RBData[4]*256 + RBData[5] ;
					#endregion
					
					#region 初始化同步记录数 & 清除控制器内权限信息
					byte TradeOptionPack=0x10;
					// When the sixth digit onward starts with 7 or 8, the controller is never
					// cleared and records go out with 0x11. A five-digit number gives an empty
					// string here and takes the else path.
					if(xTerminalNum.ToString().Substring(5).StartsWith("7")  || xTerminalNum.ToString().Substring(5).StartsWith("8"))
						TradeOptionPack=0x11;//脱机卡同步顺序为:从第0位开始重新下载，清除需要另外到设置菜单清除
					else 
					{
						// A full reload is chosen when the pending count reaches a tenth of the
						// stored count, using integer division. With 261 stored, 30 pending gives
						// 30 >= 26 and a full reload, while 20 pending sends only the changes with
						// 0x11. A controller holding 0 always reloads, but gets no clear command.
						if(CardIDCount>=WarrantCount/10)
						{
							if(WarrantCount > 0)
							{
								this.txtResult.SelectedText = "> 清除控制器内所有权限：";
								this.SendTrans(IsTcp,xTerminalNum,0x12,0,null,xCom);
							}//清除所有权限
							// After the clear, dFlag is reset to 0 so that GetDownloadCardID
							// returns every card for this terminal again. WarrantCount drops to 0
							// because the controller is now empty.
							dal.UpdateRecordset("Update mWarrant Set dFlag = 0 Where TerminalNum = "+xTerminalNum);//清除权限操作后避免从首条权限记录开始下载
							mWarrantInfo.Clear();
							mWarrantInfo = this.GetDownloadCardID(xTerminalNum,0);//重新获取所需记录集
							CardIDCount = mWarrantInfo.Rows.Count;
							WarrantCount = 0;
						}
						else
						{
							TradeOptionPack = 0x11;
						}
					}
					this.txtResult.SelectedText = "·共有 " + CardIDCount + " 条权限设置需要同步↓\r\n";//统计目前有权限记录的总数
					sPbNum.Maximum=CardIDCount;
					sPbNum.Value=0;
					// The Tag starts at the controller's record count and is incremented for each
					// card processed.
					sPbNum.Tag=WarrantCount;
					#endregion

					this.txtResult.SelectedText = "·正在获取待同步的权限信息，请稍候……\r\n";
					Application.DoEvents ();
					// Builds a quoted, comma-separated list such as 'A1','B2' for GetData to fetch
					// the "MJ" permission rows of exactly these cards.
					string TmpCID = "";
					for(int i =0; i < mWarrantInfo.Rows.Count; i++)
					{
						TmpCID=TmpCID + "'" + mWarrantInfo.Rows[i][0].ToString() + "'";
						if( i < mWarrantInfo.Rows.Count-1 ) TmpCID += ",";
					}
					DataTable Tmp12010 = this.GetData(xTerminalNum,TmpCID,"MJ");
					DataRow[] foundRows; 
					DataRow[] IndexRows; 

					#region 开始传送数据，组合报文，写入到缓冲区中
					foundRows = Tmp12010.Select("","CardID");
					// IndexRows, sorted by CardID, fixes the order in which records are built and
					// sent.
					IndexRows = mWarrantInfo.Select("","CardID");
					DateTime dtStart=DateTime.Now;
					this.txtResult.SelectedText = "开始时间：" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
					if(IsTcp!=true||this.chkOften.Checked!=true)
						this.txtResult.SelectedText = "·开始组合并同步权限信息，请稍候……\r\n";
					else
						this.txtResult.SelectedText = "·正在组合权限信息，请稍候……\r\n";

					// Records are 16 bytes wide, or 32 when inTheHW32List accepts the version. The
					// 2-D buffer is only filled when everything is sent in one batch.
					byte[,] TmpSendBigBag=new byte[CardIDCount,16];
					if (gFunction.NormalFunction.inTheHW32List (xInnerVersion)) {
						TmpSendBigBag = new byte[CardIDCount,32];
					}
					gFunction.NormalFunction mnf=new gFunction.NormalFunction();
					TmpData=new byte[TmpSendBigBag.GetLength (1)];
					for(int i =0; i < CardIDCount; i++)
					{
						if(this.StopComm==true)
						{
							break;
						}
						string TmpCardID = IndexRows[i]["CardID"].ToString();
                        // In this layout bytes 0-10 are the card ID as two-character pairs padded
                        // with 'F' to 22 characters. Byte 11 is 0 for department "002" and 1
                        // otherwise. Bytes 12-14 are the active date (2024 gives 24), and byte 15
                        // is TimeNum<<2 plus Warrant from the lowest DoorNum row: TimeNum 3 with
                        // Warrant 1 gives 13.
                        if (mnf.GetVersion().StartsWith("7373"))
                        {
                            Array.Clear(TmpData, 0, TmpData.Length);
                            DataRow[] dr = frmMain.dtEmployee.Select("CardID = '" + TmpCardID + "'");
                            if (dr.Length > 0)
                            {
                                if (dr[0]["DepartmentID"].ToString().Equals("002")) TmpData[11] = (byte)0;
                                else TmpData[11] = (byte)1;
                                DateTime CurrDate = Convert.ToDateTime(dr[0]["ActiveDate"]);
                                TmpData[12] = TradeX.String2Byte(CurrDate.Year % 1000);
                                TmpData[13] = TradeX.String2Byte(CurrDate.Month);
                                TmpData[14] = TradeX.String2Byte(CurrDate.Day);
                                DataRow[] Row = Tmp12010.Select("CardID = '" + TmpCardID + "'", "DoorNum");
                                if (Row.Length > 0)
                                    TmpData[15] = Convert.ToByte((Convert.ToInt32(Row[0]["TimeNum"]) << 2) + Convert.ToInt32(Row[0]["Warrant"]));
                            }
                            TmpCardID = TmpCardID.PadRight(22, 'F');
                            for (int j = 0; j < TmpCardID.Length; j += 2) TmpData[j/2] = TradeX.String2Byte(TmpCardID.Substring(j,2));
                            for (int j = TmpCardID.Length / 2; j < 11; j++) TmpData[j] = (byte)0xFF;
                        }
                        else
                        {
                            #region 长卡号的处理
                            // In the 16-byte layout only card IDs starting with "00" are sent.
                            // Other cards are skipped, but the progress still advances so that
                            // sPbNum can reach Maximum.
                            if (TmpSendBigBag.GetLength(1)==16 && !TmpCardID.StartsWith("00")) { sPbNum.Value = i + 1; continue; }
                            this.SetDataBuff(ref TmpData, TmpCardID, dtEmployee, xInnerVersion);
                            #endregion

                            DataRow[] Row = Tmp12010.Select("CardID = '" + TmpCardID + "'", "DoorNum");
                            bool IsInOut = this.GetIsInOut(xTerminalNum,xInnerVersion);
                            // In in/out mode, door 1 directions 1 and 2 map to slots 1 and 2, and
                            // door 2 to slots 3 and 4; any other value falls back to slot 1. Slot
                            // n puts TimeNum at Length-6+n and Warrant at bit shift (n-1)*2 of the
                            // last byte. For door 2, direction 2, Warrant 1 in 16 bytes, TimeNum
                            // goes to byte 14 and 0x40 goes to byte 15.
                            if (IsInOut)
                            {
                                foreach (DataRow dr in Row)
                                {

                                    // In 32-byte records the FirstCard flag of each door sits at
                                    // byte 10+DoorNum.
                                    if (TmpSendBigBag.GetLength(1)==32)  TmpData[10 + Convert.ToInt32(dr["DoorNum"])] = Convert.ToBoolean(dr["FirstCard"]) ? (byte)(0x01) : (byte)(0x00);

                                    int fourDoorNum = 1;
                                    int doorNum = Convert.ToInt32(dr["DoorNum"]);
                                    int direction = Convert.ToInt32(dr["Direction"]);
                                    if (doorNum == 1)
                                    {
                                        if (direction == 1) fourDoorNum = 1;
                                        if (direction == 2) fourDoorNum = 2;
                                    }
                                    if (doorNum == 2)
                                    {
                                        if (direction == 1) fourDoorNum = 3;
                                        if (direction == 2) fourDoorNum = 4;
                                    }
                                    TmpData[TmpData.Length - 6 + fourDoorNum] = Convert.ToByte(dr["TimeNum"].ToString());
                                    TmpData[TmpData.Length - 1] = Convert.ToByte(TmpData[TmpData.Length - 1] | Convert.ToInt32(dr["Warrant"]) << (fourDoorNum - 1) * 2);
                                }
                            }
                            else
                            {
                                foreach (DataRow dr in Row)
                                {
                                    if (TmpSendBigBag.GetLength(1)==32)  TmpData[10 + Convert.ToInt32(dr["DoorNum"])] = Convert.ToBoolean(dr["FirstCard"]) ? (byte)(0x01) : (byte)(0x00);
                                    // Without the in/out mapping DoorNum picks the slot directly.
                                    // In a 16-byte record, door 3 puts TimeNum at byte 13 and
                                    // shifts Warrant by 4.
                                    TmpData[TmpData.Length - 6 + Convert.ToInt32(dr["DoorNum"])] = Convert.ToByte(dr["TimeNum"].ToString());
                                    TmpData[TmpData.Length - 1] = Convert.ToByte(TmpData[TmpData.Length - 1] | Convert.ToInt32(dr["Warrant"]) << (Convert.ToInt32(dr["DoorNum"]) - 1) * 2);
                                }
                            }
                        }

						// Serial sessions, and TCP sessions without chkOften, send each record
						// immediately. A failed send returns false right away, before any dFlag
						// update. TCP with chkOften stores the record in row i for one bulk send
						// after the loop.
						if(IsTcp!=true)
						{
							if(this.SendTrans(IsTcp,xTerminalNum,TradeOptionPack,0,TmpData,xCom)==false)
								return false;
						}
						else
						{
							//socket 同步权限
							if(this.chkOften.Checked!=true)
							{
								if(this.SendTrans(IsTcp,xTerminalNum,TradeOptionPack,0,TmpData,xCom)==false)
									return false;
							}
							else
							{
								for(int j=0;j<TmpData.Length;j++)
								{
									TmpSendBigBag[i,j]=TmpData[j];
								}
							}
						}
						sPbNum.Value = i + 1;
						if(this.chkDot.Checked==true)this.txtResult.SelectedText = ".";
						sPbNum.Tag=Convert.ToInt32(sPbNum.Tag)+1;
					}
					#region 权限一同下发
					// The bulk send uses TradeOptionPack for version "7373". Other versions use
					// 0xD1 when chkBatch is ticked during a full reload (0x10), and
					// TradeOptionPack otherwise.
					if(this.chkOften.Checked&&IsTcp)
					{
						if (mnf.GetVersion().StartsWith("7373")) { 
							this.csjNetTrans(xTerminalNum, tcpIP, xCom, TradeOptionPack, TmpSendBigBag, xInnerVersion);
						} else {
							if(this.chkBatch.Checked&&TradeOptionPack.Equals((byte)0x10)) 
								this.csjNetTrans(xTerminalNum,tcpIP,xCom,0xD1,TmpSendBigBag, xInnerVersion);
							else this.csjNetTrans(xTerminalNum,tcpIP,xCom,TradeOptionPack,TmpSendBigBag, xInnerVersion);
						}
						
					}
					#endregion
					// The bookkeeping runs only when every card was processed, not when StopComm
					// broke the loop. Rows marked enDelete are removed, and sent rows get dFlag 1
					// and the same BatchNumber as sTerminal. The final delete of sent rows with
					// Warrant 0 has no terminal filter, so it affects every terminal.
					if(sPbNum.Value==sPbNum.Maximum)
					{
						#region 删除临时权限，完成权限标记
						dal.UpdateRecordset("Delete from mWarrant Where enDelete <> 0 and TerminalNum = " + xTerminalNum);//删除权限
						string tTime = DateTime.Now.ToString("yyyyMMddHHmmss");
						//重新下载的板卡，把其下载的权限batchNumber更新,用于解决临时权限
						dal.UpdateRecordset("Update mWarrant Set dFlag = 1, BatchNumber='" + tTime + "' Where TerminalNum = " + xTerminalNum);
						dal.UpdateRecordset("Update sTerminal Set  BatchNumber='" + tTime + "' Where TerminalNum = " + xTerminalNum + "");//权限下载记录批次标记
						dal.UpdateRecordset ("Delete from mWarrant where dFlag <> 0 and Warrant = 0");
						#endregion
					}
					#endregion
					DateTime dtEnd=DateTime.Now;
					this.txtResult.SelectedText = "\r\n结束时间：" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
					// Elapsed time is rounded up, so 2.1 seconds is reported as 3.
					this.txtResult.SelectedText = "\r\n总耗时：" + Math.Ceiling(dtEnd.Subtract(dtStart).TotalSeconds) +"秒";
					sPbNum.Value=0;
					return true;
				}
				#endregion
			}
			// Reached only when the first 0x3B trade fails.
			return false;
			#endregion
		}
		#endregion

		#region 上发电梯权限 InstepWarrantSyncElevator
		/// <summary>
		/// 上发电梯权限
		/// </summary>
		/// <param name="xTerminalNum"></param>
		/// <returns></returns>
		private bool InstepWarrantSyncElevator(int xTerminalNum, bool IsTcp)
		{
			#region 设备参数处理

			// Unlike InstepWarrant, this path never clears the controller or reads its record
			// count. It always uses code 0x48 and 32-byte records.
			int xCom = 1001;

			string xInnerVersion = "";
            xInnerVersion = MySocket.getInnerVersion(xTerminalNum, Convert.ToString(xTerminalNum));
            #endregion
			#region 电梯权限下载


			gFunction.Trade TradeX = new gFunction.Trade();

			this.txtResult.SelectedText="".PadLeft(25,'-') + "【同步权限：" + xTerminalNum + "】" + "".PadLeft(25,'-') + "\r\n";
			byte[] TmpData=new byte[16];
			dtEmployee = this.dal.GetDataSet("Select * from sEmployee").Tables[0];


			DataTable mWarrantInfo = this.GetDownloadCardID(xTerminalNum,0);
			int CardIDCount =  mWarrantInfo.Rows.Count;
			if(CardIDCount == 0)
			{
				this.txtResult.SelectedText = "> 没有可同步的权限信息！\r\n";
				return true;
			}
			else
			{
                
				byte TradeOptionPack=0x48;
               
				this.txtResult.SelectedText = "·共有 " + CardIDCount + " 条权限设置需要同步↓\r\n";
                sPbNum.Maximum = CardIDCount;
                sPbNum.Value = 0;
				this.txtResult.SelectedText = "·正在获取待同步的权限信息，请稍候……\r\n";
				Application.DoEvents ();

				#region 获取需要同步权限
				string TmpCID = "";
				for(int k =0; k < mWarrantInfo.Rows.Count; k++)
				{
					TmpCID=TmpCID + "'" + mWarrantInfo.Rows[k][0].ToString() + "'";
					if( k < mWarrantInfo.Rows.Count-1 ) TmpCID += ",";
				}

				DataTable Tmp12010 = this.GetData(xTerminalNum,TmpCID,"DT");
				DataRow[] foundRows; 
				DataRow[] IndexRows; 
				#endregion

				#region 开始准备数据，写入到缓冲区中
				foundRows = Tmp12010.Select("","CardID");
				IndexRows = mWarrantInfo.Select("","CardID");
				DateTime dtStart=DateTime.Now;
				this.txtResult.SelectedText = "开始时间：" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
				if(IsTcp!=true||this.chkOften.Checked!=true)
					this.txtResult.SelectedText = "·开始组合并同步权限信息，请稍候……\r\n";
				else
					this.txtResult.SelectedText = "·正在组合权限信息，请稍候……\r\n";

				int UPElevatorNum=0;
				int DownElevatorNum=0;
				// UPElevatorNum plus DownElevatorNum is the highest floor number accepted into the
				// bitmap. With no sTerminal row the method returns false after writing its header
				// lines.
				DataSet TmpDS = dal.GetDataSet("select * from sTerminal where TerminalNum = " + xTerminalNum);
				if(TmpDS.Tables[0].Rows.Count<=0)
				{
					return false;
				}
				else
				{
					DataRow TmpRow = TmpDS.Tables[0].Rows[0];
					UPElevatorNum=Convert.ToInt32(TmpRow["UPElevatorNum"].ToString());
					DownElevatorNum=Convert.ToInt32(TmpRow["DOWNElevatorNum"].ToString());
				}
                TmpDS.Dispose();
                int datalength = 32;
               
				TmpData=new byte[datalength];
                // Each packet is a count byte followed by up to 16 records of 32 bytes, 513 bytes
                // in all.
                byte[] sendData = new byte[1 + 16 * datalength];
                int packCount = 0;
                // i is declared outside the loop so that, afterwards, it shows how many cards were
                // reached.
                int i = 0;
                for (i = 0; i < CardIDCount; i++)
                {
                    if (this.StopComm == true)
                    {
                        break;
                    }
                    string tmpCardID = IndexRows[i]["CardID"].ToString();

                    this.SetDataBuffSyncElevator(ref TmpData, tmpCardID, dtEmployee, xInnerVersion);

                    DataRow[] rows = Tmp12010.Select("CardID = '" + tmpCardID + "'", "DoorNum");

                    byte[] bitData = new byte[8];
                    for (int cc = 0; cc < 8; cc++) bitData[cc] = (byte)0;

                    int[] tmpNum = new int[64];
                    for (int cc = 0; cc < 64; cc++) tmpNum[cc] = 0;

                    foreach (DataRow dr in rows)
                    {
                        //权限开始
                        if (Convert.ToInt32(dr["Warrant"]) == 2)
                            TmpData[21] = Convert.ToByte(dr["TimeNum"].ToString());// 梯控 密码方式开门 时间组
                        else TmpData[21] = (byte)0;

                        // For Warrant 0, the floors in ElevatorFloorWarrant2 that are not in
                        // ElevatorFloorWarrant1 become the new ElevatorFloorWarrant1, and Warrant2
                        // is emptied. W1 "0103" with W2 "030507" gives W1 "0507". The change is
                        // made only in the in-memory row.
                        if (Convert.ToInt32(dr["Warrant"]) == 0)//下权限时候不能下无权限，需加以转换
                        {
                            if (dr["ElevatorFloorWarrant2"].ToString().Equals(""))
                            {
                                TmpData[7] = 0;
                            }
                            else
                            {
                                string floor2 = dr["ElevatorFloorWarrant2"].ToString();
                                string floor1 = dr["ElevatorFloorWarrant1"].ToString();
                                string floornew = "";
                                for (int x = 0; x < floor2.Length / 2; x++)
                                {
                                    string f2 = floor2.Substring(x * 2, 2);
                                    int xx = 0;
                                    for (xx = 0; xx < floor1.Length / 2; xx++)
                                    {
                                        string f1 = floor1.Substring(xx * 2, 2);
                                        if (f2.Equals(f1))//有读卡头权限的 设置为无
                                            break;
                                    }
                                    if (xx == floor1.Length / 2)
                                        floornew += f2;
                                }
                                dr["ElevatorFloorWarrant1"] = floornew;
                                dr["ElevatorFloorWarrant2"] = "";
                            }
                        }

                        //权限开始
                        string floorWarrant = dr["ElevatorFloorWarrant1"].ToString();
                        floorWarrant = floorWarrant + dr["ElevatorFloorWarrant2"].ToString();
                        // Floors are two-digit decimal pairs, and floor n sets tmpNum[n-1] when n
                        // is within UPElevatorNum plus DownElevatorNum. Rows for the same card are
                        // merged.
                        for (int x = 0; x < floorWarrant.Length / 2; x++)
                        {
                            string szCell = floorWarrant.Substring(x * 2, 2);
                            int cell = Convert.ToInt32(szCell);
                            if (cell <= UPElevatorNum + DownElevatorNum) tmpNum[cell - 1] = 1;
                        }

                    }//foreach (DataRow dr in rows)
                    //把多层权限对应到相应的bit位
                    for (int jj = 0; jj < 64; jj++)
                    {
                        if (tmpNum[jj] == 1)
                        {
                            int i1 = jj / 8;
                            int i2 = jj % 8;
                            byte b1 = (byte)0x80;
                            b1 = (Byte)(b1 >> i2);
                            bitData[i1] = (Byte)(bitData[i1] | b1);

                        }
                    }
                    //把权限数组对应到报文个字节
                    for (int kk = 22; kk < 30; kk++) TmpData[kk] = bitData[kk - 22];

                    //报文同步权限
                    for (int x = 0; x < TmpData.Length; x++)
                    {
                        // Record packCount starts at offset 1+packCount*32, so the third record in
                        // a packet starts at byte 65.
                        sendData[1 + packCount * datalength + x] = TmpData[x];
                    }
                    packCount++;
                    // A packet is sent when it holds 16 records or when the last card is reached.
                    // Its first byte gives the number of records in it.
                    if (packCount == 16 || i == CardIDCount - 1)
                    {
                        sendData[0] = Convert.ToByte(packCount);
                        if (this.SendTrans(IsTcp, xTerminalNum, TradeOptionPack, 0, sendData, xCom) == false)
                            return false;
                        packCount = 0;
                        this.txtResult.SelectedText = ".";
                    }
                }
                #endregion
                this.txtResult.SelectedText = "\r\n";
                // i equals CardIDCount only when the loop ran to the end. The bookkeeping then
                // matches InstepWarrant's, including the delete with no terminal filter.
                if (i == CardIDCount)
                {
                    this.txtResult.SelectedText = "同步已完成, 共" + i + "条权限\r\n";
                    #region 删除临时权限
                    dal.UpdateRecordset("Delete from mWarrant Where enDelete <> 0 and TerminalNum =" + xTerminalNum);
                    string tTime = DateTime.Now.ToString("yyyyMMddHHmmss");

                    //重新下载的板卡，把其下载的权限batchNumber更新,用于解决临时权限
                    dal.UpdateRecordset("Update mWarrant Set dFlag = 1, BatchNumber='" + tTime + "' Where TerminalNum=" + xTerminalNum);
                    dal.UpdateRecordset("Update sterminal Set  BatchNumber='" + tTime + "' Where TerminalNum =" + xTerminalNum);
                    dal.UpdateRecordset("Delete from mWarrant where dFlag <> 0 and Warrant = 0");
                    #endregion
                }
                else this.txtResult.SelectedText = "同步未完成，还有" + (CardIDCount - i) + "条权限没有同步\r\n";
				#region 处理同步完成的信息
				DateTime dtEnd=DateTime.Now;
				this.txtResult.SelectedText = "……\r\n";
				this.txtResult.SelectedText = "\r\n结束时间：" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
				this.txtResult.SelectedText = "\r\n总耗时：" + Math.Ceiling(dtEnd.Subtract(dtStart).TotalSeconds) +"秒";
				sPbNum.Value=0;
				#endregion
				return true;
			}
			#endregion			
		}
		#endregion
    }
}
