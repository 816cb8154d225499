/*
 * Turns controller swipe records into grid rows and runs live monitoring, and it drives the device
 * tree and its menus. CreateNewRow resolves a record's card, door and operation text. It fills the
 * grid, the status line and the CurrData snapshot, and logs records that carry the placeholder
 * time to a daily file. btnControl_Click uses StopMonitor as a shared switch: while it is false,
 * the method keeps polling each listed controller through TransTxcode and calls
 * Application.DoEvents so other clicks still run. Tree nodes carry their controller, door or
 * reader DataRow in Tag. Menu handlers read TerminalNum from that row, open a dialog or send a
 * command, and rebuild the tree with GetTerminal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

using IxroTia.XCPublic;

namespace IxroTia
{
	public partial class frmMain : XCPublic.frmBase
    {
        #region 公用部分
        /// <summary>
		/// 创建新的数据行
		/// </summary>
        private void CreateNewRow(int Snr, string CardID, int TerminalNum, int ReaderNum, string xDateTime, int OperaCode, bool ShowTable)
        {
            // These are the defaults for a card that is not found: the name becomes "-", the
            // remark stays empty and the account stays "0".
            string sEmployeeName = "";
            string sRemark = "";

            string sAccount = "0";
            // A 22-character card ID is cut to its first 19 characters before lookup. IDs of any
            // other length are used unchanged.
            if (CardID.Length == 22)
                CardID = CardID.Substring(0, 19);

            // Quotes in the card ID are doubled so the DataTable.Select filter stays a valid
            // string literal. Only the first matching employee row is used.
            DataRow[] rs = dtEmployee.Select("CardID = '" + CardID.Replace("'", "''") + "'");
            if (rs.Length > 0)
            {
                sEmployeeName = rs[0]["EmployeeName"].ToString();
                sRemark = rs[0]["Remark"].ToString();
                sAccount = rs[0]["Account"].ToString();
            }
            else
            {
                // With no match, the photo box is reset to NoPhoto.gif in the startup folder.
                // Image.FromFile throws if that file is not there.
                sEmployeeName = "-";
                //▲照片框内显示默认头像
                this.picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                this.picPhoto.Image = Image.FromFile(Path.Combine(Application.StartupPath, "NoPhoto.gif"));//从指定的文件创建Image
            }

            int doorNum = 0;//判断门和读头对应的默认值
            // The door number depends on the first digit of the controller number. A "1…"
            // controller always maps to door 1. On a "2…" controller, readers 0 and 1 map to door
            // 1 and higher readers to door 2. Any other controller uses ReaderNum + 1. Example:
            // controller 20001 with reader 3 gives door 2, and controller 30001 with reader 3
            // gives door 4.
            doorNum = (TerminalNum.ToString().StartsWith("1") ? 1 : TerminalNum.ToString().StartsWith("2") ? ReaderNum < 2 ? 1 : 2 : ReaderNum + 1);//判断门号
            
            string sDoorName = "";
            // dtDoor is the terminal/door join loaded in btnControl_Click. If no row matches,
            // sDoorName stays empty and gets only the direction suffix.
            DataRow[] rsDoor = dtDoor.Select("TerminalNum = " + TerminalNum + " and DoorNum = " + doorNum);
            if (rsDoor.Length > 0)
                sDoorName = rsDoor[0]["TerminalName"] + "-" + rsDoor[0]["DoorName"];
            // Direction suffix: on "1…" controllers only reader 0 is entry and every other reader
            // is exit. On "2…" controllers even readers are entry and odd readers are exit. Other
            // controllers get no suffix.
            if (TerminalNum.ToString().StartsWith("1"))
                sDoorName += (ReaderNum == 0) ? "（进门）" : "（出门）";
            else if (TerminalNum.ToString().StartsWith("2"))
                sDoorName += (ReaderNum % 2 == 0) ? "（进门）" : "（出门）";

            gFunction.Trade trade = new gFunction.Trade();
            // The numeric operation code becomes display text here. That text is tested below for
            // the password openings and stored in CurrData.OperaResult.
            string sOperaCode = trade.ParseOperaCode(OperaCode);
            // Any run of zeros as long as GetCardLEN() inside CardID is replaced with the
            // non-swipe label, so an all-zero ID is displayed as that label.
            CardID = CardID.Replace("".PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0'), "非刷卡事件");
            // Super-password and duress-code openings are forced to the non-swipe label whatever
            // card ID came with them.
            if (sOperaCode.Equals("超级密码开门") || sOperaCode.Equals("胁迫码开门"))
                CardID = "非刷卡事件";

            // ShowTable controls only the grid. The status line, CurrData and the error log below
            // are updated either way.
            if (ShowTable)
            {
                // Rows.Add returns the new row's index. The row is then selected and made current,
                // so the grid moves to the newest record.
                int i = this.dgData.Rows.Add();
                DataGridViewRow dr = dgData.Rows[i];
                dr.Cells["CardID"].Value = CardID;
                dr.Cells["EmployeeName"].Value = sEmployeeName;
                dr.Cells["Remark"].Value = sRemark; 
                dr.Cells["DoorName"].Value = sDoorName;
                dr.Cells["SignTime"].Value = xDateTime;
                dr.Cells["OperaStatus"].Value = sOperaCode;
                dgData.ClearSelection();
                dgData.Rows[i].Selected = true;
                dgData.CurrentCell = dgData.Rows[i].Cells[0];
                //对新增的行中设置背景色
                if (i % 2 == 1)
                    dgData.Rows[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            }
            // The status line always shows the record processed last, prefixed by its sequence
            // number Snr.
            this.lblCurrInfo.Text = "№" + Snr + "：" + CardID + "，" + sEmployeeName + "，" + sDoorName + "，" + xDateTime + "，" + sOperaCode;

            // CurrData keeps the last processed record, including the door number worked out above
            // and the card ID after the label substitution.
            CurrData.TerminalNum = (TerminalNum);
            CurrData.DoorNum = (doorNum);
            CurrData.ReaderNum = (ReaderNum);
            CurrData.Account = (sAccount);
            CurrData.CardID = (CardID);
            CurrData.sDateTime = (xDateTime);
            CurrData.OperaCode = (OperaCode);
            CurrData.OperaResult = (sOperaCode);
            
            //如果该时间为默认时间则说明，该数据重采失败，需要记录，以便查看；
            if (xDateTime.Equals("2001-01-01 01:01:01"))
            {   //如果不存在这个目录，则创建
                // Records with the placeholder time go to ErrorData\yyyyMMdd.txt under the startup
                // folder, one comma-separated line per record. The file is named after today's
                // date, not the record's time.
                DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\ErrorData");//Errordata
                if (!di.Exists)
                    di.Create();
                string fName = DateTime.Now.ToString("yyyyMMdd") + ".txt";
                // AppendText creates the file if it does not exist. The writer is flushed and
                // closed right after its single line.
                StreamWriter sw = System.IO.File.AppendText(Application.StartupPath + "\\ErrorData\\" + fName);
                sw.WriteLine(Snr + "," + CardID + "," + sEmployeeName + "," + sDoorName + "," + xDateTime + "," + sOperaCode);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// After a Yes confirmation the process is ended with Kill. That ends any running
        /// monitoring loop at once, without the form's normal closing sequence.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定退出本管理软件吗？", "退出系统", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //关闭所有线程
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// The button's ImageIndex doubles as the monitoring state. At 0 a click starts monitoring:
        /// index 1, StopMonitor false, grid cleared. Otherwise it sets StopMonitor true. A stop
        /// click still runs the rest of this method, but both loops exit on their first check; it
        /// still reloads dtEmployee and dtDoor and hides lblInfo.
        /// </summary>
        private void btnControl_Click(object sender, EventArgs e)
        {
            if (this.btnControl.ImageIndex == 0)
            {
                this.btnControl.ImageIndex = 1;
                this.StopMonitor = false;
                this.dgData.Rows.Clear();
            }
            else
            {
                this.btnControl.ImageIndex = 0;
                this.StopMonitor = true;
            }

            // xNodes becomes a comma-terminated list such as "10001,20002,". If the root is
            // checked, only checked child controllers are listed; if the root is unchecked, every
            // child is listed. Each child's Tag must be a DataRow with TerminalNum.
            string xNodes = "";
            if (this.tvData.Nodes[0].Checked)
            {
                foreach (TreeNode node in this.tvData.Nodes[0].Nodes)
                {
                    if (node.Checked)
                        xNodes += ((DataRow)node.Tag)["TerminalNum"] + ",";
                }
            }
            else
            {
                foreach (TreeNode node in this.tvData.Nodes[0].Nodes)
                {
                    xNodes += ((DataRow)node.Tag)["TerminalNum"] + ",";
                }
            }

                            //▲判断控制器是否需要自动校时
                            #region 自动校时
                            bool autoAdjustTime = true;
                            // AutoAdjustTime from the first sSystemPara row decides whether
                            // controller clocks are set before polling. With no rows the default
                            // of true is kept.
                            DataSet rs = dal.GetDataSet("Select * from sSystemPara");
                            if (rs.Tables[0].Rows.Count > 0)
                                autoAdjustTime = (bool)rs.Tables[0].Rows[0]["AutoAdjustTime"];
                            if (rs != null) rs.Dispose();

                            //▲如果需要自动校时
                            if (autoAdjustTime)
                            {   //先校时，保证自动采集的数据时间准确；
                                int i = 0;
                                // Split(',').Length - 1 counts the entries before the trailing
                                // comma. The list is split again on every pass because failed
                                // controllers are removed from the string.
                                while (i < xNodes.Split(',').Length - 1)
                                {
                                    Application.DoEvents();
                                    if (this.StopMonitor)//如果停止监控，关闭线程
                                        break;
                                    string xNode = xNodes.Split(',')[i];                                            //获取要采集的控制器
                                    // Empty entries are what earlier removals leave behind, and
                                    // they are skipped.
                                    if (xNode.Length == 0) { }
                                    else
                                    {
                                        this.lblInfo.Text = xNode + " - 通讯正在进行中…";
                                        this.lblInfo.Visible = true;
                                        this.ResultType = 0;                        //▲解析类型  解析控制器号
                                        this.TradeArray = new byte[] { 0x1C };      //▲校读卡器时间
                                        // TransTxcode reads ResultType and TradeArray from fields,
                                        // so both are set before each call. After it returns, a
                                        // reply whose first two ReceiveBuf bytes are not 0xB7
                                        // followed by 0x02 or 0x12 removes this controller from
                                        // xNodes for the rest of the session.
                                        this.TransTxcode(Convert.ToInt32(xNode));   //转换控制器号并开始通讯 
                                        //通讯失败则移除该控制器
                                        if (!(ReceiveBuf[0] == 0xb7 && (ReceiveBuf[1] == 0x02 || ReceiveBuf[1] == 0x12)))
                                            xNodes = xNodes.Replace(xNode, "");
                                    }
                                    // A removal leaves an empty slot rather than shortening the
                                    // list. For example, removing 10001 from "10001,20002," gives
                                    // ",20002,", which still has two entries, so i++ lands on the
                                    // next controller.
                                    i++;
                                }
                            }
                            #endregion

            #region ▲自动采集数据
            // MonitorStartTime is moved ten minutes back, so a start at 09:30 stores 09:20.
            this.MonitorStartTime = DateTime.Now.AddMinutes(-10);//刚开始监控时，要记录数据

            //▲开始监控
            this.ExistRecCount = new int[xNodes.Split(',').Length - 1];
            // The employee and door tables are reloaded so CreateNewRow resolves names and doors
            // against current data. ExistRecCount above gets one slot per xNodes entry, empty
            // slots included.
            dtEmployee = dal.GetDataSet("Select * from sEmployee").Tables[0];//▲该控制器上所有刷卡的人的资料
            dtDoor = dal.GetDataSet("SELECT sTerminal.TerminalNum,sTerminal.TerminalName, sDoor.DoorNum,sDoor.DoorName FROM sTerminal INNER JOIN sDoor ON sTerminal.TerminalNum = sDoor.TerminalNum").Tables[0];
            // FirstReceive is true only during the first full pass over the controllers and is
            // cleared after it.
            FirstReceive = true;
            // Polling repeats until StopMonitor turns true. Application.DoEvents lets a second
            // click on btnControl run inside this loop and set the flag.
            while (!this.StopMonitor)
            {
                Application.DoEvents();

                int i = 0;
                while (i < xNodes.Split(',').Length - 1)
                {
                    Application.DoEvents();
                    if (this.StopMonitor) break;  //如果停止监控，关闭线程
                    string xNode = xNodes.Split(',')[i];
                    if (xNode.Length == 0) { }
                    else
                    {
                        this.lblInfo.Text = xNode + " - 通讯正在进行中……";
                        this.lblInfo.Visible = true;
                        // Each poll clears ReceiveDataFlag and sends command 0x31 with ResultType
                        // 0. A bad reply drops the controller, as in the clock pass.
                        this.ReceiveDataFlag = false;                   //▲选择二维数组以存储相应通道数据
                        this.ResultType = 0;                            //▲解析类型  2001	 采集数据             
                        this.TradeArray = new byte[] { 0x31 };
                        this.TransTxcode(Convert.ToInt32(xNode));       //▲转换控制器
                        //通讯失败则移除该控制器
                        if (!(ReceiveBuf[0] == 0xb7 && (ReceiveBuf[1] == 0x02 || ReceiveBuf[1] == 0x12)))
                            xNodes = xNodes.Replace(xNode, "");
                    }
                    i++;
                }
                this.FirstReceive = false;
            }
            // This line is reached only once monitoring has stopped.
            this.lblInfo.Visible = false;
            #endregion  ▲ end 自动采集数据不包括校时
        }
        #endregion

        #region 事件定义

        //清空数据列表
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the grid is cleared. CurrData and the status line keep the last record.
            this.dgData.Rows.Clear();
        }

        /// <summary>
        /// Any click ends batch mode, clears the result box and selects the clicked node. A
        /// right-click then chooses a context menu by the node's ImageKey: Terminal, Door, Reader,
        /// or cmBlank for anything else.
        /// </summary>
        private void tvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.IsBatchOption = false;
            this.txtResult.Text = "";
            TreeNode currNode = tvData.GetNodeAt(e.X, e.Y);
            this.tvData.SelectedNode = currNode;
            if (e.Button == MouseButtons.Right)
            {
                #region 处理
                //▲根据软件版本显示控制器右键菜单
                if (currNode.ImageKey.Equals("Terminal"))
                {
                    gFunction.NormalFunction normal = new gFunction.NormalFunction();
                    tmTemperature.Visible = false;
                    // Versions not starting with "78786" get the full controller menu. Batch
                    // operation is hidden only when btnRefresh.AccessibleDescription is "1".
                    if (!normal.GetVersion().StartsWith("78786"))
                    {
                        this.cmNodeMenu.Show((Control)sender, new Point(e.X, e.Y));
                        if (this.btnRefresh.AccessibleDescription.Equals("1"))
                            mnuBatchOperation.Visible = false;
                        else
                            mnuBatchOperation.Visible = true;
                    }
                    else
                    {   //▲7878T或9999  的初版处理
                        //▲隐藏7878不支持的所有控制器右键菜单       
                        this.cmNodeMenu.Show((Control)sender, new Point(e.X, e.Y));
                        #region M1- toolStripMenuItem item不显示设置
                        try
                        {
                            // For "78786" versions every top-level item and separator is hidden
                            // first, and only the listed items are turned back on. The submenus of
                            // mnuCommunication and mnuBatchOperation are cleared the same way
                            // before their allowed entries are shown.
                            foreach (ToolStripItem item in this.cmNodeMenu.Items)
                            {
                                if (item is ToolStripMenuItem)//ToolStripMenuItem
                                    item.Visible = false;
                                else if (item is ToolStripSeparator)
                                    item.Visible = false;
                            }
                        }
                        catch { }
                        //极简 控制器界面 菜单栏处理      
                        mnuEditTerminal.Visible = true;
                        mnuDeleteSelectNodeDepartment.Visible = true; //▲删除控制器菜单项
                        mnuReNameTerminal.Visible = true;            //▲重命名菜单项
                        mnuEditDoor.Visible = false;
                        mnuEditReader.Visible = false;
                        mnuCommunication.Visible = true;             //▲单独的操作框
                        foreach (ToolStripItem item in this.mnuCommunication.DropDownItems)
                            item.Visible = false;

                        mnuReceiveDataTopN.Visible = true;
                        mnuInstepTime.Visible = true;
                        mnuQueryDataCount.Visible = true;
                        mnuClearData.Visible = true;
                        mnuReceiveData.Visible = true;
                        mnuQueryTime.Visible = true;

                        mnuLed.Visible = true;
                        mnuBatchOperation.Visible = true;
                        foreach (ToolStripItem item in this.mnuBatchOperation.DropDownItems)
                            item.Visible = false;
                        mnuInstepTimeBatch.Visible = true;
                        mnuReceiveDataBatch.Visible = true;
                        mnuLedBatch.Visible = true;
                        tmTemperature.Visible = true;
                        tsInstepTime.Visible = true;      //显示时间同步菜单栏
                        #endregion   M1- toolStripMenuItem item不显示设置
                    }

                    //▲图标设备监控只能监控7202加密卡
                    tm7202.Visible = (currNode.Tag as DataRow)["InnerVersion"].ToString().StartsWith("7202");
                    // These rules run after both branches, so for a controller whose InnerVersion
                    // starts with "85" they hide items the branch above turned on, mnuLed
                    // included. tm7202 shows only for "7202" controllers, and in that case
                    // CreateOpenDoorTeam2014 makes sure its table exists.
                    mnuInstepTerminal.Visible = !(currNode.Tag as DataRow)["InnerVersion"].ToString().StartsWith("85");
                    mnuUploadTimernal.Visible = !(currNode.Tag as DataRow)["InnerVersion"].ToString().StartsWith("85");
                    mnuLed.Visible = !(currNode.Tag as DataRow)["InnerVersion"].ToString().StartsWith("85");
                    mnuClearDuressCard.Visible = !(currNode.Tag as DataRow)["InnerVersion"].ToString().StartsWith("85");
                    tsmSyncFingerSingle.Visible = !(currNode.Tag as DataRow)["InnerVersion"].ToString().StartsWith("85");

                    //▲如果控制器设备的型号为7202加密卡，则创建可开门团队操作
                    if (tm7202.Visible)
                        CreateOpenDoorTeam2014();
                }
                else if (currNode.ImageKey.Equals("Door"))
                    this.cmDoor.Show((Control)sender, new Point(e.X, e.Y));
                else if (currNode.ImageKey.Equals("Reader"))
                    this.cmReader.Show((Control)sender, new Point(e.X, e.Y));
                else
                    this.cmBlank.Show((Control)sender, new Point(e.X, e.Y));
                #endregion  处理
            }
        }

        //▲创建可开门团队表2014
        private void CreateOpenDoorTeam2014()
        {
            // The table is probed with a query that returns no rows (1<>1). Any exception is taken
            // as a missing table, which is then created. With isNet_DataBase the DDL is bracketed
            // with a separate primary-key statement; otherwise it is a single statement with
            // text(20) columns and an inline key. Either way the key is TeamID plus TerminalNum.
            try
            {
                dal.GetDataSet("Select * from mOpenDoorTeam2014 Where 1<>1");
            }
            catch
            {
                string[] sSql = new string[3];
                if (gFunction.Reg.isNet_DataBase())
                {
                    sSql[0] = "CREATE TABLE [dbo].[mOpenDoorTeam2014] (";
                    sSql[0] += "[TeamID] [int] NOT NULL ,";
                    sSql[0] += "[TerminalNum] [int] not NULL ,";
                    sSql[0] += "[Account1] [varchar] (20) NULL ,";
                    sSql[0] += "[CardID1] [varchar] (20) NULL ,";
                    sSql[0] += "[Account2] [varchar] (20) NULL ,";
                    sSql[0] += "[CardID2] [varchar] (20) NULL ,";
                    sSql[0] += "[sTime] [varchar] (20) NULL ,";
                    sSql[0] += "[eTime] [varchar] (20) NULL ,";
                    sSql[0] += "[isCopy] [bit] NULL ,[dFlag] [bit] NULL)";
                    sSql[1] = "ALTER TABLE [dbo].[mOpenDoorTeam2014] ADD CONSTRAINT [PK_mOpenDoorTeam2014] ";
                    sSql[1] += "PRIMARY KEY  CLUSTERED ([TeamID],[TerminalNum]) ON [PRIMARY]";
                }
                else
                {
                    sSql[0] = "Create table mOpenDoorTeam2014(TeamID int,TerminalNum int,Account1 text(20),CardID1 text(20),";
                    sSql[0] += "Account2 text(20),CardID2 text(20),sTime text(20),eTime text(20),isCopy int,dFlag int";
                    sSql[0] += ",primary  key(TeamID,TerminalNum))";
                }
                dal.ExecSQL(sSql);
            }
        }

        /// <summary>
        /// A right-click on empty space shows cmBlank. On a node it only selects it, and
        /// tvData_NodeMouseClick picks the menu.
        /// </summary>
        private void tvData_MouseDown(object sender, MouseEventArgs e)
        {
            this.IsBatchOption = false;
            this.txtResult.Text = "";
            if (e.Button == MouseButtons.Right)
            {
                if (tvData.GetNodeAt(e.X, e.Y) == null)
                    this.cmBlank.Show((Control)sender, new Point(e.X, e.Y));
                else
                    this.tvData.SelectedNode = tvData.GetNodeAt(e.X, e.Y);
            }
        }

        /// <summary>
        /// Collapsing everything and then expanding the root keeps the list of controllers visible.
        /// </summary>
        private void mnuCollapseAll_Click(object sender, EventArgs e)
        {
            this.tvData.CollapseAll();
            this.tvData.Nodes[0].Expand();
        }

        private void mnuExpandAll_Click(object sender, EventArgs e)
        {
            this.tvData.ExpandAll();
        }

        /// <summary>
        /// e.Label is null when the edit ends without a change, so nothing is saved. Data-table
        /// nodes (ImageIndex 3) are skipped.
        /// </summary>
        private void tvData_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null) return;
            if (e.Node.ImageIndex == 3) return;//不能编辑数据表
            TreeNode currNode = e.Node;
            if (e.Label.Trim().Equals(""))
            {
                MessageBox.Show("请填写节点名称！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tvData.SelectedNode = e.Node;
                e.CancelEdit = true;
            }
            else
            {
                // Names containing a comma are rejected, and so are names with more than one
                // hyphen. For example "A-B" passes, but "A-B-C" splits into three parts and is
                // rejected.
                if (e.Label.Trim().Split(',').Length > 1)
                {
                    MessageBox.Show("节点名称不允许含有英文模式的“,”字样！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.tvData.SelectedNode = e.Node;
                    e.CancelEdit = true;
                }
                else if (e.Label.Trim().Split('-').Length > 2)
                {
                    MessageBox.Show("节点名称含有英文模式的“-”字样请不要超过1个！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.tvData.SelectedNode = e.Node;
                    e.CancelEdit = true;
                }
                else
                {
                    // Only the text after the last hyphen is stored, so "3-Front Door" saves
                    // "Front Door". Split always returns at least one element, so a last part is
                    // always available.
                    string xName = e.Label.Trim();
                    if (xName.Split('-').Length != 0)
                        xName = xName.Split('-')[xName.Split('-').Length - 1];
                    //显示等待光标
                    Cursor.Current = Cursors.WaitCursor;
                    // The node's ToolTipText holds an update template with a $NewName$
                    // placeholder. The name, with quotes doubled, is substituted and a WHERE on
                    // the Tag row's ID is appended.
                    dal.UpdateRecordset(currNode.ToolTipText.Replace("$NewName$", xName.Replace("'", "''")) + " Where ID = " + ((DataRow)currNode.Tag)["ID"]);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The root node and nodes with ImageIndex 3 can never be renamed.
        /// </summary>
        private void tvData_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node.Parent == null)
                e.CancelEdit = true;
            if (e.Node.ImageIndex == 3)
                e.CancelEdit = true;
        }

        /// <summary>
        /// This handler alternates light green and light blue by row index but runs only after data
        /// binding. Rows that CreateNewRow adds are coloured there instead.
        /// </summary>
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgData.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    dgData.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else
                {
                    dgData.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                }
            }

        }

        /// <summary>
        /// Both version branches open the same frmTerminal7878 dialog. The tree is rebuilt with
        /// GetTerminal whatever the dialog returns.
        /// </summary>
        private void mnuNewTerminal_Click(object sender, EventArgs e)
        {
            gFunction.NormalFunction normal = new gFunction.NormalFunction(); //▲根据软件版本打开不同的控制器界面
            string temp_sVersion = normal.GetVersion();
            if (temp_sVersion.StartsWith("0801") || temp_sVersion.StartsWith("2009"))
            {   //▲7878T 终端版本
                Terminal.frmTerminal7878 frm = new IxroTia.Terminal.frmTerminal7878();
                frm.ShowDialog();
            }
            else //▲7878 或 9999 之简洁版本
            {
                Terminal.frmTerminal7878 frm = new IxroTia.Terminal.frmTerminal7878();
                frm.ShowDialog();
            }
            GetTerminal();
        }

        //修改控制器
        private void mnuEditTerminal_Click(object sender, EventArgs e)
        {
            // Both branches do the same thing: open frmTerminal7878 for the selected node's
            // TerminalNum and rebuild the tree only when Ret is OK. The selected node must be a
            // controller whose Tag row has TerminalNum.
            gFunction.NormalFunction normal = new gFunction.NormalFunction(); //▲根据软件版本打开不同的控制器界面
            if (normal.GetVersion().StartsWith("7878") || normal.GetVersion().StartsWith("1111") || normal.GetVersion().StartsWith("9999") || normal.GetVersion().StartsWith("7373"))
            {
                Terminal.frmTerminal7878 frm = new IxroTia.Terminal.frmTerminal7878();
                frm.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
                frm.TerminalNode = tvData.SelectedNode;
                frm.ShowDialog();
                if (frm.Ret == DialogResult.OK)
                    GetTerminal();
            }
            else
            {
                Terminal.frmTerminal7878 frm = new IxroTia.Terminal.frmTerminal7878();
                frm.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
                frm.TerminalNode = tvData.SelectedNode;
                frm.ShowDialog();
                if (frm.Ret == DialogResult.OK)
                    GetTerminal();
            }
        }

        //刷新选中的节点
        private void RefreshSelectedNode()
        {
            // ImageIndex is used as the depth here. Climbing that many parents reaches the
            // controller, so a reader node with index 2 goes up twice. Nothing is done without a
            // selection.
            if (this.tvData.SelectedNode == null) return;
            //找到节点对应的控制器
            TreeNode selectNode = this.tvData.SelectedNode;
            for (int i = 0; i < selectNode.ImageIndex; i++)
                selectNode = selectNode.Parent;
            //刷新控制器
            string xTerminalNum = ((DataRow)selectNode.Tag)["TerminalNum"].ToString();
            // The controller text becomes "TerminalNum-TerminalName" and its Tag is replaced with
            // the fresh row.
            DataTable dt = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum).Tables[0];
            if (dt.Rows.Count > 0)
            {
                selectNode.Text = dt.Rows[0]["TerminalNum"] + "-" + dt.Rows[0]["TerminalName"];
                selectNode.Tag = dt.Rows[0];
            }
            dt.Clear();
            //刷新门
            dt = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + xTerminalNum + " Order by DoorNum").Tables[0];
            // Door rows, ordered by DoorNum, are written into the existing child nodes by
            // position. No nodes are added or removed, so the tree must already hold at least as
            // many door nodes as rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                selectNode.Nodes[i].Text = dt.Rows[i]["DoorNum"] + "-" + dt.Rows[i]["DoorName"];
                selectNode.Nodes[i].Tag = dt.Rows[i];
            }
            //刷新读头
            for (int i = 0; i < selectNode.Nodes.Count; i++)
            {
                dt.Clear();
                // Readers for door i+1 are fetched with ReaderNum Like "R1", "R2" and so on;
                // without a wildcard that matches the exact value. Reader nodes are numbered 1, 2
                // and onward by position.
                dt = dal.GetDataSet("Select * from sReader Where TerminalNum = " + xTerminalNum + " and ReaderNum Like 'R" + (i + 1) + "' Order by ReaderNum").Tables[0];

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    selectNode.Nodes[i].Nodes[j].Text = (j + 1) + "-" + dt.Rows[j]["ReaderName"];
                    selectNode.Nodes[i].Nodes[j].Tag = dt.Rows[j];
                }
            }
        }
        /// <summary>
        /// Hovering swaps the picture to "&lt;control name&gt;_1.png", and leaving restores
        /// "&lt;name&gt;.png". Versions starting with "78784" read from images4, all others from
        /// images. A new Bitmap is created on every event.
        /// </summary>
        private void picMouseEnter(object sender, EventArgs e)
        {
            gFunction.NormalFunction normal = new gFunction.NormalFunction(); //根据软件版本选择图片目录
            if (normal.GetVersion().StartsWith("78784"))
                ((PictureBox)sender).Image = new Bitmap(Path.Combine(Application.StartupPath, "images4", ((PictureBox)sender).Name + "_1.png"));
            else
                ((PictureBox)sender).Image = new Bitmap(Path.Combine(Application.StartupPath, "images", ((PictureBox)sender).Name + "_1.png"));
        }
        private void picMouseLeave(object sender, EventArgs e)
        {
            gFunction.NormalFunction normal = new gFunction.NormalFunction(); //根据软件版本选择图片目录
            if (normal.GetVersion().StartsWith("78784"))
                ((PictureBox)sender).Image = new Bitmap(Path.Combine(Application.StartupPath, "images4", ((PictureBox)sender).Name + ".png"));
            else
                ((PictureBox)sender).Image = new Bitmap(Path.Combine(Application.StartupPath, "images", ((PictureBox)sender).Name + ".png"));
        }

        /// <summary>
        /// Behaves exactly like the New Controller menu item.
        /// </summary>
        private void pic1_Click(object sender, EventArgs e)
        {
            this.mnuNewTerminal_Click(sender, e);
        }

        /// <summary>
        /// "78787" versions open frmWarrantSet78787 and others open frmWarrantSet. Only an OK
        /// result fills xNodes and sets the flag. On cancel xNodes stays null, and the &amp;&amp;
        /// stops before xNodes[0] is read.
        /// </summary>
        private void pic3_Click(object sender, EventArgs e)
        {
            string[] xNodes = null;
            //▲根据软件版本选择权限设置界面
            gFunction.NormalFunction normal = new gFunction.NormalFunction();
            bool IsTerminalFlag7878 = false; //7373/7878标志
            if (normal.GetVersion().StartsWith("78787"))
            {
                Controller.frmWarrantSet78787 frm = new IxroTia.Controller.frmWarrantSet78787();
                DialogResult ret = frm.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    xNodes = frm.TerminalNumList.Split(',');
                    IsTerminalFlag7878 = true;
                }
            }
            else
            {
                Controller.frmWarrantSet frm = new IxroTia.Controller.frmWarrantSet();
                DialogResult ret = frm.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    xNodes = frm.TerminalNumList.Split(',');
                    IsTerminalFlag7878 = true;
                }
            }
            //▲权限同步
            if (IsTerminalFlag7878 && xNodes[0].Length > 0)
            {
                // ResultType 2 and TradeArray {0x1C, 0xAA} are set once here and shared by every
                // TransTxcode call below.
                ResultType = 2;//权限
                TradeArray = new byte[] { 0x1C, 0xAA };
                // A first entry starting with "99999" selects a group of controllers. An
                // 8-character entry selects the five-digit controllers whose InnerVersion starts
                // with "85"; any other length selects the five-digit ones that do not.
                if (xNodes[0].Substring(0, 5).Equals("99999"))
                {
                    string xTerminalSql = "";
                    if (xNodes[0].Length == 8)
                        xTerminalSql = "Select * from sTerminal Where left(InnerVersion,2)= '85' and Len(TerminalNum)=5";
                    else
                        xTerminalSql = "Select * from sTerminal Where left(InnerVersion,2)<> '85' and Len(TerminalNum)=5";

                    DataSet rs = dal.GetDataSet(xTerminalSql);
                    if (rs.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow TerminalRow in rs.Tables[0].Rows)
                        {//将所有控制器挨个修改
                            StopMonitor = true;
                            // StopMonitor is set true before each controller, which halts any
                            // monitoring loop. Controllers whose InnerVersion starts with "85" go
                            // through ElevatorQX, and the rest through TransTxcode.
                            if (TerminalRow["InnerVersion"].ToString().StartsWith("85"))
                                ElevatorQX(Convert.ToInt32(TerminalRow["TerminalNum"]));
                            else
                                TransTxcode(Convert.ToInt32(TerminalRow["TerminalNum"]));
                        }
                    }
                }
                else
                {
                    foreach (string xNode in xNodes)
                    {
                        StopMonitor = true;
                        string TerminalVersion = "";
                        // Each listed number is looked up for its InnerVersion. An unknown
                        // controller defaults to "00" and so goes through TransTxcode.
                        TerminalVersion = "Select * from sTerminal Where TerminalNum = " + Convert.ToInt32(xNode);
                        DataSet ts = dal.GetDataSet(TerminalVersion);
                        string TerminalInnerVersion = "00";
                        if (ts.Tables[0].Rows.Count > 0)
                        {
                            TerminalInnerVersion = ts.Tables[0].Rows[0]["InnerVersion"].ToString();
                        }
                        ts.Dispose();
                        if (TerminalInnerVersion.StartsWith("85"))   
                            ElevatorQX(Convert.ToInt32(xNode));
                        else
                            TransTxcode(Convert.ToInt32(xNode));
                    }
                }
            }
        }

        private void pic2_Click(object sender, EventArgs e)
        {
            //▲根据硬件版本 执行不同的挂包操作
            gFunction.NormalFunction normal = new gFunction.NormalFunction();
            // "7373" versions open xVer7373.frmVipDefault, and every other version opens
            // Account.frmAccount.
            if (normal.GetVersion().StartsWith("7373"))
            {
                xVer7373.frmVipDefault frm = new xVer7373.frmVipDefault();
                frm.ShowDialog();
            }
            else
            {
                Account.frmAccount frm = new IxroTia.Account.frmAccount();
                frm.ShowDialog();
            }
        }

    //▲改变树型结构的父子节点状态
        #region TreeView的CheckAllChildNodes
        /// <summary>
        /// 节点属性改变时，其下属全部节点的属性也随之改变，根据nodeChecked判断是否勾选
        /// </summary>
        /// <param name="treeNode">树的节点</param>
        /// <param name="nodeChecked">是否勾选</param>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // The recursion pushes the check state down to every descendant and resets their
            // colour. Setting Checked in code raises AfterCheck with action Unknown, which
            // tvData_AfterCheck ignores, so this never re-enters it.
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                node.ForeColor = SystemColors.WindowText;//▲子节点取消勾选，颜色变为黑色
                if (node.Nodes.Count > 0)
                {
                    // 如果当前节点存在子节点，则递归设置
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }
        //被勾选的树节点变化时发生
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user-made changes are handled. Ignoring the Unknown action keeps changes made
            // in code from cascading again.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    /* 如果节点下有子节点，则其子节点全部随该节点设置*/
                    e.Node.ForeColor = SystemColors.WindowText;
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }
                if (e.Node.Parent != null)
                {   //如果当前节点的父节点不为空，则循环设置所有父节点的属性
                    // Walks up from the changed node to the root, working out each ancestor's
                    // state from its children.
                    for (TreeNode node = e.Node; node.Parent != null; node = node.Parent)
                    {
                        SetParentChecked(node);
                    }
                }
            }
        }

        /// <summary>
        /// A parent ends up checked when any of its children is checked. A checked child sets the
        /// parent directly. An unchecked child first clears the parent, then checks it again if any
        /// sibling is checked. So unchecking one of two checked doors keeps the controller checked,
        /// and unchecking the last one clears it.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {   //如果有父节点，则执行以下操作
                if (tn.Checked)
                {   //如果该节点是选中状态，则父节点也选中
                    tn.Parent.Checked = true;
                }
                else
                {   //如果该节点没有选中，则判断该父节点是应该选中还是没选中；
                    tn.Parent.Checked = false;//▲先取消父节点的选中
                    //▲遍历该父节点下所有子节点 
                    foreach (TreeNode ctn in tn.Parent.Nodes)
                    {
                        //▲如果所有子节点中有选中的 则父节点应该选中
                        if (ctn.Checked && ctn != tn)
                            tn.Parent.Checked = true;
                    }

                }
            }
        }

        #endregion

        // system menu 菜单项单击
        private void mnuUser_Click(object sender, EventArgs e)
        {
            Tools.frmUser frm = new IxroTia.Tools.frmUser();
            frm.ShowDialog();
        }

        private void mnuChangePwd_Click(object sender, EventArgs e)
        {
            Tools.frmChangePwd frm = new IxroTia.Tools.frmChangePwd();
            frm.ShowDialog();
        }

        /* ▲数据管理,备份、恢复  */
        private void mnuDataBaseManager_Click(object sender, EventArgs e)
        {
            Tools.frmDataBaseManager frm = new IxroTia.Tools.frmDataBaseManager();
            frm.ShowDialog();
        }

        /* ▲选项菜单 */
        private void mnuOptions_Click(object sender, EventArgs e)
        {
            // System parameters are read again once the options dialog closes, whatever its
            // result.
            Tools.frmOptions frm = new IxroTia.Tools.frmOptions();
            frm.ShowDialog();

            //重新读取系统参数
            this.GetSystemPara();
        }

        /* ▲外框切换 */
        private void btnSF_Click(object sender, EventArgs e)
        {
            // ImageIndex 2 means normal size. Enlarging moves the watch box to the tree's position
            // and widens it by the tree's width plus 10. Restoring uses the stored xLocation and
            // xSize.
            if (btnSF.ImageIndex == 2)
            {   //▲WATCH界面放大
                gbWatch.Location = this.tvData.Location;
                gbWatch.Size = new Size(gbWatch.Width + this.tvData.Width + 10, this.tvData.Height);
                btnSF.ImageIndex = 3;
            }
            else
            {   //▲WATCH界面还原
                gbWatch.Location = this.xLocation;
                gbWatch.Size = this.xSize;
                btnSF.ImageIndex = 2;
            }
        }

        //权限表同步
        private void mnuInstepWarrant_Click(object sender, EventArgs e)
        {
            // DataRow column lookup ignores case, so "innerVersion" finds InnerVersion.
            // Controllers whose version starts with "85" go straight to ElevatorQX. For the rest,
            // No first erases the device table with 0x12 and sets dFlag = 0 on all its mWarrant
            // rows. Both answers then download with 0xAA and ResultType 2.
            int terminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            string InnerVersion = (tvData.SelectedNode.Tag as DataRow)["innerVersion"].ToString();
            if (InnerVersion.StartsWith("85"))
            {
                btnStopComm.Enabled = true;
                this.StopMonitor = true;
                ElevatorQX(terminalNum);
            }
            else
            {
                if (MessageBox.Show("增量同步请点击“是”，全新下载请点击“否”", "同步权限", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { //擦权限表
                    this.TradeArray = new byte[] { 0x12 };
                    this.TransTxcode(terminalNum);
                    dal.ExecSQL("Update mWarrant Set dFlag = 0 Where TerminalNum = " + terminalNum);
                }
                this.StopMonitor = true;
                this.ResultType = 2;
                this.TradeArray = new byte[] { 0xAA };
                TransTxcode(terminalNum);//下载权限表
            }
        }
        //▲修改读头
        private void mnuEditReader_Click(object sender, EventArgs e)
        {
            // Opens the advanced dialog for the selected node's controller and rebuilds the tree
            // on OK. The door editor below also passes DoorNum, so it needs a door node.
            Terminal.frmTerminalAdvance frm = new IxroTia.Terminal.frmTerminalAdvance();
            DataRow tag = (DataRow)tvData.SelectedNode.Tag;
            frm.TerminalNum = Convert.ToInt32(tag["TerminalNum"]);
            frm.ShowDialog();
            if (frm.Ret == DialogResult.OK)
                GetTerminal();
        }
        //▲修改门
        private void mnuEditDoor_Click(object sender, EventArgs e)
        {
            Terminal.frmTerminalAdvance frm = new IxroTia.Terminal.frmTerminalAdvance();
            DataRow tag = (DataRow)tvData.SelectedNode.Tag;
            frm.TerminalNum = Convert.ToInt32(tag["TerminalNum"]);
            frm.DoorNum = Convert.ToInt32(tag["DoorNum"]);
            frm.ShowDialog();
            if (frm.Ret == DialogResult.OK)
                GetTerminal();
        }
        //▲重命名控制器操作
        private void mnuReNameTerminal_Click(object sender, EventArgs e)
        {
            // Starts in-place editing. tvData_BeforeLabelEdit and tvData_AfterLabelEdit then block
            // or validate the edit and save the name, as for doors and readers.
            tvData.SelectedNode.BeginEdit();
        }
        //▲重命名门操作
        private void mnuReNameDoor_Click(object sender, EventArgs e)
        {
            tvData.SelectedNode.BeginEdit();
        }
        //▲重命名读头操作
        private void mnuReNameReader_Click(object sender, EventArgs e)
        {
            tvData.SelectedNode.BeginEdit();
        }

        // 报警设置
        private void mnuWarnSetting_Click(object sender, EventArgs e)
        {
            Terminal.frmWarnSet frm = new IxroTia.Terminal.frmWarnSet();
            frm.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            frm.DoorNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["DoorNum"]);
            // TerminalNumList gets a single "TerminalNum-DoorNum" pair, such as "10001-2" for door
            // 2 of controller 10001. The selected node must be a door whose Tag row has both
            // columns.
            frm.TerminalNumList = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"] + "-" + ((DataRow)tvData.SelectedNode.Tag)["DoorNum"];
            frm.ShowDialog();
        }

        //▲删除控制器
        private void mnuDeleteSelectNodeDepartment_Click(object sender, EventArgs e)
        {
            DialogResult DialogValue = MessageBox.Show("确定删除 [" + tvData.SelectedNode.Text +
                "] 吗？" + "\r\n" + "\r\n" + " 删除控制器将删除关于该控制器的所有信息！", "删除控制器", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Only OK continues. DeleteTerminal and GetTerminal share one try block, so an
            // exception from either is shown in a message box, and a failure in DeleteTerminal
            // skips the tree rebuild.
            if (DialogValue == DialogResult.Cancel )
                return;
            //▲删除节点 删除控制器                
            try
            {
                DeleteTerminal(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
                GetTerminal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "删除控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
