/*
 * Event handlers for a form that manages door controllers shown as nodes in the tvData tree. Most
 * handlers read the selected node's DataRow Tag to get the terminal number. Many of them set
 * shared fields such as StopMonitor, ResultType, OpenOrClose and TradeArray, then call TransTxcode
 * with that terminal number. The permission read takes one of two paths. Controllers whose
 * InnerVersion starts with "85" are queried record by record through the CastleBZ calls. Otherwise
 * the mInnerWarrant2013 scratch table and an hourly text log are prepared before TransTxcode runs
 * with code 0x3B. Other handlers locate terminals in the tree, send LED configuration through
 * csjNetTrans, encode temperature limits into gDataBuff0x08, and copy or paste team permissions
 * between terminals using the isCopy flag.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using gFunction;
using System.Net;
using System.Net.Sockets;

namespace IxroTia
{
    public partial class frmMain : IxroTia.XCPublic.frmBase
    {
        /// <summary>
        /// Reads the permission records held by the selected controller. The terminal's sTerminal
        /// row supplies address, port, InnerVersion and credentials, and the method stops with a
        /// message if that row is missing. The version prefix then picks the direct library query
        /// or the table-and-TransTxcode path. It requires tvData.SelectedNode to be set and to
        /// carry a DataRow Tag.
        /// </summary>
        private void tmReadWarrantFromHard_Click(object sender, System.EventArgs e)
        {
            StopMonitor = true;
            // These mode flags are set before either branch. StopMonitor is set true here, so the
            // UI lock block further down always runs.
            ResultType = 2;
            OpenOrClose = false;

            string stxtInnerVersion = "";
            int xTerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            string xTxIP = "";
            string xUserName = ""; string xUserPwd = "";
            string xUserSetup = "";
            int xPortNum = 0;
            DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                xTxIP = ds.Tables[0].Rows[0]["tComID"].ToString();
                // An empty PortNum leaves xPortNum at 0 instead of failing the conversion.
                if (ds.Tables[0].Rows[0]["PortNum"].ToString().Length > 0) xPortNum = Convert.ToInt32(ds.Tables[0].Rows[0]["PortNum"]);
                stxtInnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                xUserName = ds.Tables[0].Rows[0]["UserName"].ToString(); 
                xUserPwd = ds.Tables[0].Rows[0]["UserPwd"].ToString();
                try
                {
                    // The stored password is decrypted as two parts, the first 16 characters and
                    // the remainder, and the results are concatenated. If either step throws, for
                    // example because the value is shorter than 16 characters and Substring fails,
                    // the empty catch keeps the raw stored value.
                    xUserPwd = EncryptDecryptNew.Decrypt(xUserPwd.Substring(0, 16)) + EncryptDecryptNew.Decrypt(xUserPwd.Substring(16));
                }
                catch
                {

                }
                // Strips trailing and leading NUL characters first, then ordinary whitespace.
                xUserPwd = xUserPwd.Trim((char)0).Trim();
            }
            else
            {
                // Message reads "B sync failed, information for <terminal> could not be
                // retrieved"; no connection is attempted.
                txtResult.SelectedText = "B同步已失败，" + xTerminalNum + "信息取不到\r\n";
                return;
            }

            // InnerVersion prefix "85" selects the record-by-record library read; every other
            // version goes through TransTxcode.
            if (stxtInnerVersion.StartsWith("85"))
            {
                // StopComm is reset so the loop below runs until it finishes or StopComm is set
                // while DoEvents pumps messages.
                StopComm = false;
                IsCommunicationNow = true;
                lblCurrInfo.Text = "";
                lblCurrNum.Text = "";
                lblDataCount.Text = "";

                txtResult.Enabled = false;
                picInfo.Visible = true;
                picInfo.Refresh();
                btnStopComm.Enabled = true;

                if (StopMonitor)
                {
                    mnuCommunication.Enabled = false;
                    mnuBatchOperation.Enabled = false;
                    mnu1111.Enabled = false;
                    mnuOpenDoor.Enabled = false;

                    pic3.Enabled = false;

                    if (!IsBatchOption) txtResult.Text = "";
                    // picMark is shown only when ResultType equals enuReadType.BYNODE; ResultType
                    // was set to 2 at the start of this method.
                    if (ResultType == (int)enuReadType.BYNODE) picMark.Visible = true; else picMark.Visible = false;
                    btnControl.ImageIndex = 0;
                }

                int[] aNum = new int[3];//第一位保存的是有效权限数，第二位保存的是后可供录入的数，第三位是总长度
                int xPass = xTerminalNum;
                // An 8-digit terminal number loses its last three digits for login, e.g. 12345678
                // becomes 12345; numbers of any other length are used unchanged.
                if (xTerminalNum.ToString().Length == 8) xPass = xPass / 1000;
                // Login returns a session handle, and a negative value means the controller could
                // not be reached.
                int N = gFunction.CastleBZ.Login(xPass, xTxIP, xPortNum, "admin", "admin");
                if (N < 0)
                {
                    txtResult.SelectedText = "控制器连接不上！\r\n";
                    this.ShowNormal();
                    return;
                }

                int X = 0;
                // This first session only fetches the record count and is closed at once; each
                // record below opens its own session.
                X = gFunction.CastleBZ.GetQXNum(N, ref aNum[0], ref aNum[1], ref aNum[2]);
                gFunction.CastleBZ.Logout(N);
                // Stops if the count query failed or reported no records, so the progress bar is
                // never set to a zero maximum.
                if (X < 0 || aNum[0] <= 0)
                {
                    txtResult.SelectedText = "> 控制器内无权限信息！\r\n";
                    this.ShowNormal();
                    return;
                }

                txtResult.SelectedText = "> 排序权限：" + aNum[0].ToString() + "条[DLL]！\r\n";
                sPbNum.Value = 0;
                sPbNum.Maximum = aNum[0];
                // Records are fetched by zero-based index 0 to count-1. StopComm is checked before
                // each record, so a stop request takes effect between records.
                for (int I = 0; I < aNum[0]; I++)
                {
                    if (StopComm)
                    {
                        break;
                    }

                    // Fresh 32-byte buffer per record, passed to QueryElevatorQX through a
                    // reference to its first element.
                    byte[] BTemp = new byte[32];
                    // Up to three attempts per record, each with its own Login, query and Logout.
                    // The loop waits 2 seconds after every failed attempt, including the third.
                    // The Login result is not checked inside this loop.
                    for (int i = 0; i < 3; i++)
                    {
                        N = gFunction.CastleBZ.Login(xPass, xTxIP, xPortNum, "admin", "admin");
                        X = gFunction.CastleBZ.QueryElevatorQX(N, I, ref BTemp[0]);
                        gFunction.CastleBZ.Logout(N);
                        if (X == 0) break;
                        Sleep(2000);
                    }
                    // A record still failing after three attempts aborts the whole read; records
                    // already shown stay in txtResult.
                    if (X < 0)
                    {
                        txtResult.SelectedText = "> 读取权限信息失败！\r\n";
                        this.ShowNormal();
                        return;
                    }

                    ShowElevatorQX(xTerminalNum, BTemp);

                    // Pumping messages keeps the window responsive and lets a stop request be
                    // processed before the next record.
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                    // The guard keeps Value from exceeding Maximum, which would throw on a
                    // ProgressBar.
                    if (sPbNum.Value < sPbNum.Maximum) sPbNum.Value++;
                }
                sPbNum.Value = 0;
                this.ShowNormal();
            }
            else
            {
                // Non-"85" path: the flags and the single transaction code 0x3B are set before
                // TransTxcode runs. rwText appends to Data\w<yyyyMMddHH>.txt, so all reads within
                // the same clock hour share one file.
                WriteDB = true;
                WriteTxt = true;
                TradeArray = new byte[] { 0x3B };
                WriteToInnerWarrantTable = false;
                DirectoryInfo dir = new DirectoryInfo(Application.StartupPath + "\\Data");
                if (!dir.Exists) dir.Create();
                string xTxt = System.DateTime.Now.ToString("yyyyMMddHH") + ".txt";
                rwText = new System.IO.StreamWriter(Application.StartupPath + "\\Data\\w" + xTxt, true);
                bool isCreate = true;
                try
                {
                    // Probe query: "1<>1" returns no rows but throws if the table is missing,
                    // which sends control to the catch that creates it. If the table exists, its
                    // rows are cleared and AccountStatus is altered to a 50-character type in the
                    // current database dialect.
                    ds = dal.GetDataSet("Select * from mInnerWarrant2013 Where 1<>1");
                    if (ds != null) ds.Dispose();
                    WriteToInnerWarrantTable = true;
                    dal.ExecSQL("Delete from mInnerWarrant2013");
                    if (Reg.isNet_DataBase()) dal.ExecSQL("Alter table mInnerWarrant2013 Alter column AccountStatus varchar(50)");
                    else dal.ExecSQL("Alter table mInnerWarrant2013 Alter column AccountStatus text(50)");
                }
                catch
                {
                    // Reg.isNet_DataBase picks the SQL dialect: T-SQL with identity, defaults and
                    // column descriptions, or the counter/text(n) dialect below.
                    if (Reg.isNet_DataBase())
                    {
                        string sql = "/****** Object:  Table [dbo].[mInnerWarrant2013]    Script Date: 2013-03-22 10:11:30 ******/";
                        // One batch creates the table with an identity key, adds defaults for
                        // AccountStatus, OpenPwd, ActiveDate, DoorNum, Warrant and xTxcode, and
                        // records column descriptions through sp_addextendedproperty.
                        sql += " CREATE TABLE [dbo].[mInnerWarrant2013] (";
                        sql += " \t[uID] [int] IDENTITY (1, 1) NOT NULL ,";
                        sql += " [TerminalNum] [int] NOT NULL ,";
                        sql += " [CardID] [varchar] (50) COLLATE Chinese_PRC_CI_AS NOT NULL ,";
                        sql += " [AccountStatus] [varchar] (50) COLLATE Chinese_PRC_CI_AS NULL ,";
                        sql += " [OpenPwd] [varchar] (50) COLLATE Chinese_PRC_CI_AS NULL ,";
                        sql += " [ActiveDate] [varchar] (10) COLLATE Chinese_PRC_CI_AS NULL ,";
                        sql += " [DoorNum] [int] NULL ,";
                        sql += " [Warrant] [int] NULL ,";
                        sql += " [xTxcode] [int] NULL ";
                        sql += " ) ON [PRIMARY]";
                        sql += " ALTER TABLE [dbo].[mInnerWarrant2013] WITH NOCHECK ADD ";
                        sql += " CONSTRAINT [PK_mInnerWarrant2013] PRIMARY KEY  CLUSTERED ";
                        sql += " \t(";
                        sql += " [uID]";
                        sql += " )  ON [PRIMARY] ";
                        sql += " ALTER TABLE [dbo].[mInnerWarrant2013] ADD ";
                        sql += " CONSTRAINT [DF_mInnerWarrant2013_AccountStatus] DEFAULT ('N') FOR [AccountStatus],";
                        sql += " CONSTRAINT [DF_mInnerWarrant2013_OpenPwd] DEFAULT ('FFFFFF') FOR [OpenPwd],";
                        sql += " CONSTRAINT [DF_mInnerWarrant2013_ActiveDate] DEFAULT ('2013-04-01') FOR [ActiveDate],";
                        sql += " CONSTRAINT [DF_mInnerWarrant2013_DoorNum] DEFAULT (0) FOR [DoorNum],";
                        sql += " CONSTRAINT [DF_mInnerWarrant2013_Warrant] DEFAULT (0) FOR [Warrant],";
                        sql += " CONSTRAINT [DF_mInnerWarrant2013_xTxcode] DEFAULT (0) FOR [xTxcode]";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'帐户状态', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'AccountStatus'";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'有限期限', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'ActiveDate'";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'卡号', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'CardID'";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'门号', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'DoorNum'";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'交易码', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'xTxcode'";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'门权限', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'Warrant'";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'开门密码', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'OpenPwd'";
                        sql += " exec sp_addextendedproperty N'MS_Description', N'控制器编号', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'TerminalNum'";
                        try
                        {
                            // A zero return from ExecSQL is treated as failure; otherwise the view
                            // is created next, so the view is never attempted without the table.
                            if (dal.ExecSQL(sql) == 0) isCreate = false;
                            else
                            {
                                // The view left-joins mWarrant to the scratch table on
                                // TerminalNum, DoorNum and CardID. Every stored permission that
                                // passes the inner joins to sEmployee, sDepartment and sDoor
                                // appears once per match, with xWarrant and xTxcode set to 0 where
                                // the controller returned no matching row.
                                sql = "CREATE VIEW dbo.vInnerWarrant2013";
                                sql += " AS";
                                sql += " SELECT dbo.mWarrant.*, ISNULL(dbo.mInnerWarrant2013.Warrant, 0) AS xWarrant, ";
                                sql += " ISNULL(dbo.mInnerWarrant2013.xTxcode, 0) AS xTxcode, ";
                                sql += " dbo.sEmployee.EmployeeName, dbo.sDepartment.DepartmentName, ";
                                sql += " dbo.sDoor.DoorName";
                                sql += " FROM dbo.mWarrant INNER JOIN";
                                sql += " dbo.sEmployee ON dbo.mWarrant.CardID = dbo.sEmployee.CardID INNER JOIN";
                                sql += " dbo.sDepartment ON ";
                                sql += " dbo.sEmployee.DepartmentID = dbo.sDepartment.DepartmentID INNER JOIN";
                                sql += " dbo.sDoor ON dbo.mWarrant.TerminalNum = dbo.sDoor.TerminalNum AND ";
                                sql += " dbo.mWarrant.DoorNum = dbo.sDoor.DoorNum LEFT OUTER JOIN";
                                sql += " dbo.mInnerWarrant2013 ON ";
                                sql += " dbo.mWarrant.TerminalNum = dbo.mInnerWarrant2013.TerminalNum AND ";
                                sql += " dbo.mWarrant.DoorNum = dbo.mInnerWarrant2013.DoorNum AND ";
                                sql += " dbo.mWarrant.CardID = dbo.mInnerWarrant2013.CardID";

                                if (dal.ExecSQL(sql) == 0) isCreate = false;
                                else { WriteToInnerWarrantTable = true; }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception during table or view creation is shown to the user and
                            // marks creation as failed.
                            MessageBox.Show(ex.Message);
                            isCreate = false;
                        }
                    }
                    else
                    {
                        // In this dialect only the table is created, with no view. Any exception
                        // marks creation as failed.
                        try
                        {
                            string sql = "CREATE TABLE mInnerWarrant2013(uID counter(1,1),TerminalNum int,CardID text(50),AccountStatus text(50),OpenPwd text(50),";
                            sql += " ActiveDate text(10),DoorNum int,Warrant int,xTxcode int,primary key(uID))";
                            dal.ExecSQL(sql);
                            WriteToInnerWarrantTable = true;
                        }
                        catch
                        {
                            isCreate = false;
                        }
                    }
                }

                // TransTxcode runs only when the scratch table existed or was created; otherwise
                // an error box is shown and no transaction is sent.
                if (isCreate)
                {
                    TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
                    // This branch is only reached for versions not starting with "85", so this
                    // test always passes here. The comparison form opens unless
                    // NormalFunction.GetVersion starts with "7373".
                    if (!stxtInnerVersion.StartsWith("85"))
                    {
                        NormalFunction nFun = new NormalFunction();
                        if (!nFun.GetVersion().StartsWith("7373"))
                        {
                            Report.frmCompareWarrant frm = new IxroTia.Report.frmCompareWarrant();
                            frm.xTerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
                            frm.ShowDialog();
                        }
                    }
                }
                else MessageBox.Show("权限查询临时表建立失败，请重试或联系管理员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The log writer is closed and both write flags are cleared on both outcomes of
                // isCreate.
                rwText.Close();
                WriteTxt = false;
                WriteDB = false;
            }
        }

        private void mnuImportAccount2013_Click(object sender, System.EventArgs e)
        {
            // Opens the account import dialog modally; nothing is refreshed afterwards.
            IxroTia.Account.frmImportAccount2013 A = new IxroTia.Account.frmImportAccount2013();
            A.ShowDialog();
        }

        /// <summary>
        /// Finds terminals matching the search text and highlights them in tvData. Empty input or
        /// an empty tree only shows a message.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            if (txtSearchInfo.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入查询条件，可以是控制器编号、IP地址或者名称！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (tvData.Nodes.Count == 0)
            {
                MessageBox.Show("没有可定位的人员信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Each root node is unchecked and the AfterCheck handler is invoked directly with
            // ByMouse, so its check-propagation logic runs as if the user had clicked.
            for (int i = 0; i < tvData.Nodes.Count; i++)
            {
                tvData.Nodes[i].Checked = false;
                tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
            }

            string sTxt = txtSearchInfo.Text.Trim();
            string sSearch = "";
            // The kind of input picks the column. All digits searches TerminalNum, a valid IP
            // searches tComID, and anything else is a name LIKE match with single quotes doubled.
            if (gFunction.Match.IsNumber(sTxt)) sSearch = "Select * from sTerminal Where TerminalNum = " + sTxt;
            else if (gFunction.Match.IsValidIP(sTxt)) sSearch = "Select * from sTerminal Where tComID = '" + sTxt + "'";
            else sSearch = "Select * from sTerminal Where TerminalName Like '%" + sTxt.Replace("'", "''") + "%'";


            DataSet ds = dal.GetDataSet(sSearch);
            if (!(ds.Tables[0].Rows.Count > 0))
            {
                MessageBox.Show("没有符合查询条件的信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (ds != null) ds.Dispose();
                return;
            }

            // Every matching row is searched under every root node. With several matches all are
            // checked and shown in red, and SelectedNode ends on the last one reached.
            for (int i = 0; i < tvData.Nodes.Count; i++)
            {
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    DataRow dr = ds.Tables[0].Rows[j];
                    GetDestineNode(tvData.Nodes[i], dr["TerminalNum"] + "," + dr["tComID"]);
                }

            }
            tvData.Focus();
            if (ds != null) ds.Dispose();
        }

        /// <summary>
        /// Nodes with ImageKey "Terminal" are controllers whose Tag is the terminal DataRow. All other
        /// nodes are walked recursively. The match key is "TerminalNum,tComID".
        /// </summary>
        private void GetDestineNode(TreeNode tnData, string NodeTag)
        {
            // A terminal root is compared directly. Otherwise each child is tested: terminal
            // children by key, other children only when they have subnodes, through recursion.
            if (tnData.ImageKey == "Terminal")
            {
                DataRow dr = (DataRow)tnData.Tag;
                if ((dr["TerminalNum"] + "," + dr["tComID"]).Equals(NodeTag))
                {
                    tvData.SelectedNode = tnData;
                    tnData.Checked = true;
                    tnData.ForeColor = Color.Red;
                }
            }
            else
            {
                foreach (TreeNode tn in tnData.Nodes)
                {
                    if (tn.ImageKey == "Terminal")
                    {
                        DataRow dr = (DataRow)tn.Tag;
                        if ((dr["TerminalNum"] + "," + dr["tComID"]).Equals(NodeTag))
                        {
                            tvData.SelectedNode = tn;
                            tn.Checked = true;
                            tn.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        if (tn.Nodes.Count > 0)
                        {
                            GetDestineNode(tn, NodeTag);
                        }
                    }
                }
            }
        }

        private void txtSearchInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Selecting all on mouse down lets a new search replace the previous text in one step.
            txtSearchInfo.SelectAll();
        }

        private void mnuDeviceGroup_Click(object sender, System.EventArgs e)
        {
            IxroTia.Controller.frmGroupDoor A = new IxroTia.Controller.frmGroupDoor();
            A.ShowDialog();
            // The group tree is reloaded after the dialog closes, whatever the dialog result.
            GetRootGroup();
        }

        private void tvData_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Sends the LED configuration to every terminal returned by GetSelectedTerminal(true).
        /// Nothing is sent if none is selected, the dialog is not confirmed with OK, or the
        /// LedConfig folder has no files.
        /// </summary>
        private void mnuLedBatch_Click(object sender, EventArgs e)
        {
            DataTable dt = GetSelectedTerminal(true);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("请选择需要发送条屏显示的控制器！", "批量条屏显示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Tools.frmLedControl frm = new Tools.frmLedControl();
            if (frm.ShowDialog() != DialogResult.OK) return;
            //准备下载的数据文件
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\LedConfig"))
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\LedConfig");
            DirectoryInfo dir = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + "\\LedConfig\\" );
            // The file count sizes the payload passed to csjNetTrans: new byte[fi.Length, 1] gives
            // one zeroed one-byte row per file, e.g. 3 files give a 3×1 array.
            FileInfo[] fi = dir.GetFiles();
            if (fi.Length == 0) return;

            txtResult.Text = "";
            rtErrorReport.Visible = false;
            picMark.Visible = false;
            this.Refresh();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int xTerminalNum = Convert.ToInt32(dt.Rows[i]["TerminalNum"]);
                string xTxIP = dt.Rows[i]["tComID"].ToString();
                int xPortNum = Convert.ToInt32(dt.Rows[i]["PortNum"]);
                // Rows whose tComID is not a valid IP are skipped without a message.
                if (Match.IsValidIP(xTxIP))
                {
                    // The shared endpoint fields mcastAddress, IPsender and tempRemoteEP are set
                    // per terminal before csjNetTrans, so they always describe the terminal being
                    // sent to.
                    mcastAddress = IPAddress.Parse(xTxIP);
                    IPsender = new System.Net.IPEndPoint(mcastAddress, xPortNum);
                    this.tempRemoteEP = (System.Net.EndPoint)IPsender;
                    picInfo.Visible = true;
                    picInfo.Refresh();
                    byte bProcMode = 1;//通讯自动
                    csjNetTrans(xTerminalNum, IPsender.Address.ToString(), IPsender.Port, bProcMode, new byte[fi.Length, 1], dt.Rows[i]["InnerVersion"].ToString());

                    btnStopComm.Enabled = false;
                    picInfo.Visible = false;
                    sPbNum.Value = 0;

                    // A line of 100 '^' characters separates the output of each terminal.
                    txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n";
                }
            }
        }

        /// <summary>
        /// Single-terminal form of the LED send for the selected node. The UI reset and separator
        /// after the IP check run even when tComID is not a valid IP and nothing is sent.
        /// </summary>
        private void mnuLed_Click(object sender, EventArgs e)
        {
            Tools.frmLedControl frm = new Tools.frmLedControl();
            if (frm.ShowDialog() != DialogResult.OK) return;

            txtResult.Text = "";
            rtErrorReport.Visible = false;
            picMark.Visible = false;
            this.Refresh();

            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\LedConfig"))
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\LedConfig");
            DirectoryInfo dir = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + "\\LedConfig\\");
            FileInfo[] fi = dir.GetFiles();
            if (fi.Length == 0) return;
            int xTerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]); ;
            string xTxIP = ((DataRow)tvData.SelectedNode.Tag)["tComID"].ToString();
            int xPortNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["PortNum"]);
            if (Match.IsValidIP(xTxIP))
            {
                mcastAddress = IPAddress.Parse(xTxIP);
                IPsender = new System.Net.IPEndPoint(mcastAddress, xPortNum);
                this.tempRemoteEP = (System.Net.EndPoint)IPsender;
                picInfo.Visible = true;
                picInfo.Refresh();
                byte bProcMode = 1;//通讯自动
                csjNetTrans(xTerminalNum, IPsender.Address.ToString(), IPsender.Port, bProcMode, new byte[fi.Length, 1], ((DataRow)tvData.SelectedNode.Tag)["InnerVersion"].ToString());
            }

            btnStopComm.Enabled = false;
            picInfo.Visible = false;
            sPbNum.Value = 0;

            txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n";
        }

        /// <summary>
        /// Sends one numbered record to a fixed terminal number, address and port. gCount is
        /// incremented on each call, and the number part is left-padded with '0' (char 48) to six
        /// characters and encoded as UTF-16.
        /// </summary>
        private void btnToOld_Click(object sender, EventArgs e)
        {
            string sEmpID = "15·" + (++gCount).ToString();
            byte[] bSend = Encoding.Unicode.GetBytes(sEmpID.Split('·')[1].ToString().PadLeft(6, (char)48));

            txtResult.Text = "";
            rtErrorReport.Visible = false;
            picMark.Visible = false;
            this.Refresh();

            int xTerminalNum = 10001;
            string xTxIP = "203.0.113.114";
            int xPortNum = 15000;
            if (Match.IsValidIP(xTxIP))
            {
                mcastAddress = IPAddress.Parse(xTxIP);
                IPsender = new System.Net.IPEndPoint(mcastAddress, xPortNum);
                this.tempRemoteEP = (System.Net.EndPoint)IPsender;
                picInfo.Visible = true;
                picInfo.Refresh();
                byte bProcMode = 1;//通讯自动

                // The single row holds the prefix byte 15 followed by the encoded digits. For
                // example, gCount 7 gives "000007", 12 UTF-16 bytes, and a 13-byte row.
                byte[,] sOne = new byte[1, bSend.Length + 1];
                sOne[0, 0] = Convert.ToByte(Convert.ToInt32(sEmpID.Split('·')[0]));
                for (int i = 0; i < bSend.Length; i++) sOne[0, i + 1] = bSend[i];

                // An empty InnerVersion string is passed because this send has no terminal row to
                // take it from.
                csjNetTrans(xTerminalNum, IPsender.Address.ToString(), IPsender.Port, bProcMode, sOne, "");

                btnStopComm.Enabled = false;
                picInfo.Visible = false;
                sPbNum.Value = 0;

                txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n";
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each timer tick repeats the fixed send with the next gCount value.
            btnToOld_Click(sender, e);
        }

        private void menuStrip1_DoubleClick(object sender, EventArgs e)
        {
            // The menu strip double-click asks for a masked, at most 7-character password. The
            // prompt repeats after each wrong entry and ends only on a match with the fixed value
            // in the code or on cancel; a match opens the version switch form.
            Tools.frmInputBox frm = new Tools.frmInputBox();
            frm.Caption = "本单元为开发商操作";
            frm.Prompt = "请输入密码：";
            frm.PasswordChar = "*";
            frm.MaxLength = 7;
            while (true)
            {
                frm.DefaultText = "";
                if (frm.ShowDialog() != DialogResult.OK) return;

                if (frm.InputText.Equals("XXXXXXX"))
                {
                    break;
                }
                else
                {
                    MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Tools.frmSwtichVersion frmVersion = new Tools.frmSwtichVersion();
            frmVersion.ShowDialog();
        }

        /// <summary>
        /// Raised on the serial port's worker thread. It appends all currently available bytes to
        /// ReceiveBuf at offset ReceiveBufLen and advances that length by the count read from
        /// BytesToRead.
        /// </summary>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int n = ((System.IO.Ports.SerialPort)sender).BytesToRead;
            SerialPort1.Read(ReceiveBuf, ReceiveBufLen, n);
            ReceiveBufLen += n;
        }

        /// <summary>
        /// Builds a transaction with Trade.Encoder, sends it over TCP or a serial port, and returns
        /// the decoded reply. It returns null when connecting or opening the port fails or no reply
        /// arrives.
        /// </summary>
        private byte[] SendTrans2013(bool isTcp, int xTerminalNum, string xIP, string xSetting, int xPortNum, byte Txcode, int TxData, string xInnerVersion)
        {
            byte[] ReceiveData = null;

            Trade TDecoder = new Trade();
            // Only the first five digits of the terminal number are used, e.g. 12345678 becomes
            // 12345. A number shorter than five digits makes Substring throw.
            int xnTerminalNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
            byte[] xTransData = TDecoder.Encoder(xnTerminalNum, Txcode, TxData, null, xInnerVersion);
            if (isTcp)
            {
                MyTrans2013.ToSocket xSocket = new MyTrans2013.ToSocket();
                if (xSocket.csjConnectSocket(xIP, xPortNum, xnTerminalNum))
                {
                    // The TCP socket is disconnected right after the reply, so each call uses its
                    // own connection.
                    ReceiveData = xSocket.csjSendTrans(xnTerminalNum, xTransData, 3);
                    xSocket.csjDisConnectSocket();
                }
            }
            else
            {
                MyTrans2013.ToCom myCom = new MyTrans2013.ToCom();
                // For serial use xIP must hold the numeric port number. The first comma-separated
                // field of xSetting is passed as the second ComOpen argument, with 1000 as the
                // third.
                if (myCom.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                    ReceiveData = myCom.SendMsg(xTransData, 3);
            }
            // Decoder writes its result back into ReceiveData through the ref parameter, so the
            // caller gets the decoded bytes, not the raw reply.
            if (ReceiveData != null) TDecoder.Decoder(ReceiveData, xnTerminalNum, ref ReceiveData);
            return ReceiveData;
        }

        private void tmTemperatureQuery_Click(object sender, EventArgs e)
        {
            ReceiveDataFlag = false;
            StopMonitor = true;
            ResultType = (int)enuReadType.BYNODE;
            // Temperature query uses transaction code 0x0A on the selected node; ReceiveDataFlag
            // is cleared first.
            TradeArray = new byte[] { 0x0A };

            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        private void tmTemperatureParaQuery_Click(object sender, EventArgs e)
        {
            ReceiveDataFlag = false;
            StopMonitor = true;
            ResultType = (int)enuReadType.BYNODE;
            // Temperature parameter query uses transaction code 0x09, with the same flag setup as
            // the temperature query.
            TradeArray = new byte[] { 0x09 };

            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        /// <summary>
        /// Encodes the upper limit, lower limit and correction from the dialog into gDataBuff0x08,
        /// then sends code 0x08. The dialog returns the three values as "up,down,standard" in
        /// AccessibleDescription.
        /// </summary>
        private void tmTemperatureParaSet_Click(object sender, EventArgs e)
        {
            Terminal.frmTempertureParaSet frm = new Terminal.frmTempertureParaSet();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                int up = Convert.ToInt32(frm.AccessibleDescription.Split(',')[0]);//上限值
                int down = Convert.ToInt32(frm.AccessibleDescription.Split(',')[1]);//下限值
                decimal standard = Convert.ToDecimal(frm.AccessibleDescription.Split(',')[2]);//修正值

                //0102-10℃ 030204-4.03℃ 0506070809-90.89%
                gDataBuff0x08[2] = Convert.ToByte(Convert.ToString(Math.Abs(up) % 256), 16);
                gDataBuff0x08[1] = Convert.ToByte(Convert.ToString(Math.Abs(up) / 256), 16);
                gDataBuff0x08[0] = Convert.ToByte((up < 0 ? 1 : 0));

                gDataBuff0x08[5] = Convert.ToByte(Convert.ToString(Math.Abs(down) % 256), 16);
                gDataBuff0x08[4] = Convert.ToByte(Convert.ToString(Math.Abs(down) / 256), 16);
                gDataBuff0x08[3] = Convert.ToByte((down < 0 ? 1 : 0));

                // The correction stores hundredths, whole part and sign. For -4.03: 403 % 100 = 3
                // gives 0x03, the truncated 4 gives 0x04, and byte 6 is 1.
                gDataBuff0x08[8] = Convert.ToByte(Convert.ToString(Math.Abs(Convert.ToInt32(standard * 100)) % 100), 16);
                gDataBuff0x08[7] = Convert.ToByte(Convert.ToString(Math.Abs(Convert.ToInt32(Math.Truncate(standard))) % 256), 16);
                gDataBuff0x08[6] = Convert.ToByte(standard < 0 ? 1 : 0);

                ReceiveDataFlag = false;
                StopMonitor = true;
                ResultType = (int)enuReadType.BYNODE;
                TradeArray = new byte[] { 0x08 };

                TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
            }
        }

        private void tsInstepTime_Click(object sender, System.EventArgs e)
        {
            IxroTia.Controller.frmTimeSet78786 frm = new IxroTia.Controller.frmTimeSet78786();
            // The terminal number reaches the time-set form through AccessibleDescription; nothing
            // is done after the dialog closes.
            frm.AccessibleDescription = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"].ToString();
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void tmGroup7202_Click(object sender, EventArgs e)
        {
            // CreateOpenDoorTeam2014 is called before the team form opens.
            CreateOpenDoorTeam2014();
            IxroTia.Terminal7202.frmTeamSet2 frm = new IxroTia.Terminal7202.frmTeamSet2();
            frm.ShowDialog();
        }

        private void tmTeamSet_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal7202.frmTeamSet frm = new IxroTia.Terminal7202.frmTeamSet();
            frm.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            frm.TerminalNode = tvData.SelectedNode;
            frm.ShowDialog();
        }

        private void tmTeamCopy_Click(object sender, EventArgs e)
        {
            // The first statement clears isCopy on all rows and the second marks only the selected
            // terminal's rows. This way only one terminal is ever marked as the copy source.
            string[] sql = { "Update mOpenDoorTeam2014 Set isCopy = 0", 
                           "Update mOpenDoorTeam2014 Set isCopy = 1 Where TerminalNum = " + Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]) };
            // The paste item becomes visible when ExecSQL returns a non-zero value, which
            // Convert.ToBoolean treats as true.
            tmTeamPaste.Visible = Convert.ToBoolean(dal.ExecSQL(sql));
        }

        private void tmTeamPaste_Click(object sender, EventArgs e)
        {
            int xTerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            // Copies the marked rows to the selected terminal, replacing TerminalNum and setting
            // the last two columns to 0. Rows from the same terminal are excluded, so pasting onto
            // the source inserts nothing and shows the warning below.
            string sql = "Insert into mOpenDoorTeam2014 Select TeamID," + xTerminalNum +",Account1,CardID1,Account2,CardID2,sTime,eTime,0,0 from mOpenDoorTeam2014 Where isCopy = 1 and TerminalNum <> " + xTerminalNum;
            if (dal.ExecSQL(sql) > 0)
            {
                // Marks are cleared after a successful paste. Answering No returns before
                // tmTeamPaste is hidden.
                dal.ExecSQL("Update mOpenDoorTeam2014 Set isCopy = 0");
                if (MessageBox.Show("粘贴完成，需要现在查看结果吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                IxroTia.Terminal7202.frmTeamSet frm = new IxroTia.Terminal7202.frmTeamSet();
                frm.TerminalNum = xTerminalNum;
                frm.TerminalNode = tvData.SelectedNode;
                frm.ShowDialog();
                tmTeamPaste.Visible = false;
            }
            else MessageBox.Show("没有组队权限被粘贴，请核对是否是同一控制器进行复制！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        private void tmSpecialQuery_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = (int)enuReadType.BYNODE;
            // Special query uses transaction code 0x87 on the selected node.
            TradeArray = new byte[] { 0x87 };

            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        private void tmSpecialOpen_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = (int)enuReadType.BYNODE;
            // Special open and special close both use code 0x86; OpenOrClose true here and false
            // in the close handler is the only difference.
            OpenOrClose = true;
            TradeArray = new byte[] { 0x86 };

            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        private void tmSpecialClose_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = (int)enuReadType.BYNODE;
            OpenOrClose = false;
            TradeArray = new byte[] { 0x86 };

            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }
    }
}
