/*
 * Main window for pairing two card holders into a team that may open doors at chosen terminals
 * inside a time window, and for pushing those teams to the terminals over a socket. On the first
 * timer tick it fills two employee trees from the department tables and a terminal tree from door
 * groups, then empties mOpenDoorTeam2014. That table works as a staging list: saving, importing or
 * reading from a device adds rows, GetData rebinds the grid from it, and a sync that completes
 * empties it again. Tree node Tags carry what later handlers read: "Account-CardID" strings on
 * employee nodes and DataRow objects on device nodes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Data;

namespace IxroTia
{
    public partial class frmMain72x2 : Form
    {
        /// <summary>
        /// Single data-access object shared by every query and update in this form.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();    
        public frmMain72x2()
        { InitializeComponent(); }

        /// <summary>
        /// Runs the start-up load once after the form is shown; the timer is enabled in the
        /// designer and turns itself off first, so later ticks never happen.
        /// </summary>
        private void timer1_Tick (object sender, EventArgs e)
        {
            timer1.Enabled = false;
            gFunction.NormalFunction gF = new gFunction.NormalFunction();
            string strCompanyInfo = gF.GetCompanyInfo();
            // Takes the second '-'-separated part of the version string as the title, so
            // GetVersion must return at least one '-' or indexing [1] throws.
            this.Text = gF.GetVersion().Split(new char[] { '-' })[1];
            // Only the first '#'-separated field of the company info is appended, and only when it
            // is not blank.
            if (strCompanyInfo.Split(new char[] { '#' })[0].Trim().Length > 0) this.Text += string.Format(" ({0})", strCompanyInfo.Split(new char[] { '#' })[0]);
            tsInfo.Text = "就绪";
            tmCurrentOperator.Text = frmLogin.CurrOperaName;
            //如果是非管理员，则屏蔽职能
            if (frmLogin.GetOperaRole() > 0)
            {
                // Every top-level menu entry is a ToolStripMenuItem in the designer, so the cast
                // in foreach holds; matching is by display text, so renaming a menu caption
                // changes what restricted operators see.
                foreach (ToolStripMenuItem items in menuStrip1.Items)
                {
                    items.Visible = false;
                    if ("关于".Equals(items.Text)) items.Visible = true;
                    if ("退出管理".Equals(items.Text)) items.Visible = true;
                    if ("重新登录".Equals(items.Text)) items.Visible = true;
                    if ("修改密码".Equals(items.Text)) items.Visible = true;
                }
            }
            //取出选取权限的部门清单
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            lblGetInfo.Visible = true;
            // The "> ..." suffix is a temporary status that is cut off again at the first '>' once
            // loading ends.
            this.Text = this.Text + " > 正在加载人员信息，请稍候……";
            this.Refresh();
            GetDepartment();
            GetRootGroup();
            // Starting with an empty staging table means the grid only ever shows teams created or
            // read during this session.
            dal.ExecSQL("Delete from mOpenDoorTeam2014");
            // Nodes[0] exists because GetDepartment always adds a root, inserting a default
            // department when none is found.
            tvData1.Nodes[0].Expand();
            tvData2.Nodes[0].Expand();
            lblGetInfo.Visible = false;
            dtpStartTime.Value = System.DateTime.Now;
            // Defaults the window to now through two hours later; saving rejects any end that is
            // not after the start.
            dtpEndTime.Value = System.DateTime.Now.AddHours(2);
            this.Text = this.Text.Split(new char[] { '>' })[0].Trim();
            Cursor.Current = System.Windows.Forms.Cursors.Default;            
        }

        /// <summary>
        /// Rebuilds tvRoad as root, then top-level door groups (ParentGroupID = 0), each filled
        /// with its devices before its subgroups are added by the one-argument FindChildNode.
        /// </summary>
        private void GetRootGroup()
        {
            tvRoad.Nodes.Clear();
            tvRoad.Nodes.Add("Root", "所有分组");
            tvRoad.Nodes[0].ImageKey = "Root";
            tvRoad.Nodes[0].SelectedImageKey = "Root";
            TreeNode rNode = tvRoad.Nodes[0];
            System.Data.DataSet ds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = 0 order by DoorGroupID");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                Application.DoEvents();
                DataRow dr = ds.Tables[0].Rows[i];
                TreeNode tn = rNode.Nodes.Add(dr["DoorGroupID"].ToString(),dr["DoorGroupName"].ToString());
                // Group nodes keep the raw member list as a string Tag; only device nodes carry a
                // DataRow Tag.
                tn.Tag = dr["DoorGroupMember"].ToString();
                tn.ImageKey = "DeviceGroup";
                tn.SelectedImageKey = "DeviceGroup";
                rNode.Expand();
                tvRoad.Refresh();
                // Devices must be added before FindChildNode appends subgroups, because
                // GetGroupDevice casts every existing child Tag to DataRow and a group node's
                // string Tag would fail that cast.
                GetGroupDevice(tn, dr["DoorGroupMember"].ToString());
                FindChildNode(tn);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Recurses over door groups, using the parent node's Name (the DoorGroupID set at node
        /// creation) as the ParentGroupID filter.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode)
        {
            //递归取下级分组
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = " + ParentNode.Name + " order by DoorGroupID");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = ParentNode.Nodes.Add(dr["DoorGroupID"].ToString(),dr["DoorGroupName"].ToString());
                // Here the Tag is the raw column value, not its ToString as at the top level.
                tn.Tag = dr["DoorGroupMember"];
                tn.ImageKey = "DeviceGroup";
                tn.SelectedImageKey = "DeviceGroup";
                GetGroupDevice(tn, dr["DoorGroupMember"].ToString());
                FindChildNode(tn);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Adds one device node per terminal listed in a group's member string and does nothing for
        /// a blank list.
        /// </summary>
        private void GetGroupDevice(TreeNode rNode, string xGroupMember)
        {
            if (xGroupMember.Trim().Length == 0) return;
            gFunction.NormalFunction gF = new gFunction.NormalFunction();
            string strInnerVersion = gF.GetVersion();
            string sqlString = "Select sDoor.TerminalNum as xTerminalNum,sTerminal.*,DoorNum,DoorName from sTerminal,sDoor Where sTerminal.TerminalNum = sDoor.TerminalNum";
            // Members look like "terminal-door"; replacing '-' with '.' turns "10001-1" into
            // 10001.1, which matches TerminalNum + DoorNum/10.0 for terminal 10001 door 1, so the
            // IN list selects those doors.
            sqlString += " and (sDoor.TerminalNum + (sDoor.DoorNum/10.0)) in (" + xGroupMember.Replace("-", ".") + ")";
            DataSet dsDoor = dal.GetDataSet(sqlString);
            for (int i = 0; i < dsDoor.Tables[0].Rows.Count; i++)
            {
                Application.DoEvents();
                string iTerminalNum = dsDoor.Tables[0].Rows[i]["xTerminalNum"].ToString();
                TreeNode getNode = null;
                foreach (TreeNode tn in rNode.Nodes)
                {
                    // Several doors of one terminal come back as separate rows; this search by
                    // xTerminalNum merges them into a single node.
                    if (((DataRow)tn.Tag)["xTerminalNum"].ToString().Equals(iTerminalNum))
                    {
                        getNode = tn;
                        break;
                    }
                }
                if (getNode == null)
                {
                    // Label is the first five digits, then "_" and the rest if longer, then "-"
                    // and the name: "1000123" gives "10001_23-Name", "10001" gives "10001-Name".
                    // Substring(0,5) requires at least five characters.
                    getNode = new TreeNode(iTerminalNum.Substring(0,5) + (iTerminalNum.Substring(5).Length>0?"_"+iTerminalNum.Substring(5):"") + "-" + dsDoor.Tables[0].Rows[i]["TerminalName"]);
                    // The whole DataRow is kept so GetRoadList and the device commands can read
                    // TerminalNum, tComID, PortNum and InnerVersion later.
                    getNode.Tag = dsDoor.Tables[0].Rows[i];
                    getNode.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
                    getNode.ImageKey = "Device";
                    getNode.SelectedImageKey = "Device";
                    rNode.Nodes.Add(getNode);
                }
                tvRoad.Nodes[0].Expand();
                tvRoad.Refresh();
            }
            dsDoor.Dispose();
        }
        
        /// <summary>
        /// Builds the same department/employee hierarchy into both trees; only the first root
        /// department (ParentID '000') is used.
        /// </summary>
        private void GetDepartment()
        {
            tvData1.Nodes.Clear();
            tvData2.Nodes.Clear();
            System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
            // With no root department, a default '001' root is inserted so the trees always have a
            // Nodes[0].
            if (ds.Tables[0].Rows.Count == 0)                
            {
                //新增记录
                dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                tvData1.Nodes.Add("001-总部");
                tvData1.Nodes[0].Tag = "001"; 
                tvData2.Nodes.Add("001-总部");
                tvData2.Nodes[0].Tag = "001";
            }        
            else
            {
                tvData1.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentID"] + "-" + ds.Tables[0].Rows[0]["DepartmentName"]);
                tvData1.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];
                tvData2.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentID"] + "-" + ds.Tables[0].Rows[0]["DepartmentName"]);
                tvData2.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];               
            }
            tvData1.Nodes[0].ImageKey = "Department";
            tvData1.Nodes[0].SelectedImageKey = "Department";
            tvData2.Nodes[0].ImageKey = "Department";
            tvData2.Nodes[0].SelectedImageKey = "Department";
            GetEmployee(tvData1.Nodes[0].Tag.ToString(),tvData1.Nodes[0]);
            GetEmployee(tvData2.Nodes[0].Tag.ToString(),tvData2.Nodes[0]);
            ds.Dispose();
            tvData1.Nodes[0].Expand();
            tvData2.Nodes[0].Expand();
            // Subdepartments are added after the root's own employees, so each department lists
            // its employees before its child departments.
            FindChildNode(tvData1.Nodes[0],tvData1.Nodes[0].Tag.ToString());
            FindChildNode(tvData2.Nodes[0],tvData2.Nodes[0].Tag.ToString());
        }

        /// <summary>
        /// Recursive department walk; each child department gets its employees first, then its own
        /// children.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode,string ParentID)
        {
            //递归取下级部门
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ParentID.Replace("'", "''") + "' order by iDepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                tvData1.Refresh();
                tvData2.Refresh();
                ds.Dispose();
            }
            else
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    TreeNode tn = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                    tn.Tag = dr["DepartmentID"];
                    tn.ImageKey = "Department";
                    tn.StateImageKey = "Department";
                    ParentNode.Nodes.Add(tn);
                    GetEmployee(dr["DepartmentID"].ToString(),tn);
                    FindChildNode(tn,dr["DepartmentID"].ToString());
                }
                ds.Dispose();
            }
        }

        /// <summary>
        /// Only employees with a card and a Status other than 'X' are listed, ordered by
        /// EmployeeID.
        /// </summary>
        private void GetEmployee(string DepartmentID,TreeNode ParentNode)
        {
            //返回 队员编号 - 队员姓名
            string sqlString = "Select * from sEmployee Where DepartmentID = '" + DepartmentID.Replace("'", "''") + "' And CardID is not null";
            sqlString += " And Status <> 'X' Order by EmployeeID";
            System.Data.DataSet ds = dal.GetDataSet(sqlString);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = new TreeNode(dr["EmployeeID"] + "-" + dr["EmployeeName"]);
                //Tag 格式：账号-卡号
                tn.Tag = dr["Account"] + "-" + dr["CardID"];
                tn.ImageKey = "Employee";
                tn.SelectedImageKey = "Employee";
                ParentNode.Nodes.Add(tn);
            }
            ds.Dispose();
        }

        
        private void tmExit_Click(object sender, EventArgs e)
        { Application.Exit(); }

        /// <summary>
        /// Restarting the process returns to the login screen and resets everything loaded here.
        /// </summary>
        private void tmReload_Click(object sender, EventArgs e)
        { Application.Restart(); }

        private void tmAbout_Click(object sender, EventArgs e)
        {
            frmAbout fA = new frmAbout();
            fA.ShowDialog();
        }

        private void frmPwdModify_Click(object sender, EventArgs e)
        {
            Tools.frmChangePwd frm = new Tools.frmChangePwd();
            frm.ShowDialog();
        }

        //开发商后门
        private void tmHome_DoubleClick(object sender, EventArgs e)
        {
            Tools.frmInputBox iB = new Tools.frmInputBox();
            iB.Caption = "本单元为开发商操作";
            iB.Prompt = "请输入密码：";
            iB.PasswordChar = "*";
            iB.MaxLength = 7;
            while (true)
            {
                iB.DefaultText = "";
                if (iB.ShowDialog() != DialogResult.OK) return;
                if (iB.InputText.Equals("0000000"))
                {
                    break;
                }
                MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // After confirmation, the batch clears mAffirmData2014, sEmployee and sDepartment and
            // inserts a fresh root department '001'; the restart only happens when ExecSQL reports
            // a positive count.
            if (MessageBox.Show("确定进行数据库初始化操作？", "即将进行数据库初始化操作", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (dal.ExecSQL(new string[]{"Delete from mAffirmData2014","Delete from sEmployee","Delete from sDepartment",
                                  "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote,ReaderID) Values('001','Fernhill','000','',0)"}) > 0)
                {
                    MessageBox.Show("数据库初始化操作已完成，现在需要需要重启管理软件！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Application.Restart();
                }
            }
        }

        private void frmMain72x2_Load(object sender, EventArgs e)
        {
            // frmMain.dtOperaResult is reached through the type name, so this table is filled once
            // here and shared with forms opened later.
            frmMain.dtOperaResult = dal.GetDataSet("Select * from sEventCode").Tables[0];//实时监控按事件代码表解析刷卡结果
        }

        /// <summary>
        /// The node under the mouse is selected first so the labels below read the clicked node
        /// even when it differs from the previous selection.
        /// </summary>
        private void tvData1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = tvData1.GetNodeAt(e.X, e.Y);
            tvData1.SelectedNode = tn;
            // Only employee nodes are copied; clicking a department leaves the current choice
            // unchanged. Both the top label and the group-box label get the same text and the
            // "Account-CardID" Tag.
            if (tn.ImageKey.Equals("Employee"))
            {
                lblEmployeeA.Text = tvData1.SelectedNode.Text;
                lblEmployeeA.Tag = tvData1.SelectedNode.Tag;
                lblEmployeeAx.Text = tvData1.SelectedNode.Text;
                lblEmployeeAx.Tag = tvData1.SelectedNode.Tag;
            }
        }

        private void tvData2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = tvData2.GetNodeAt(e.X, e.Y);
            tvData2.SelectedNode = tn;
            if (tn.ImageKey.Equals("Employee"))
            {
                lblEmployeeB.Text = tvData2.SelectedNode.Text;
                lblEmployeeB.Tag = tvData2.SelectedNode.Tag;
                lblEmployeeBx.Text = tvData2.SelectedNode.Text;
                lblEmployeeBx.Tag = tvData2.SelectedNode.Tag;
            }
        }

        //开发商后门
        private void menuStrip1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Tools.frmInputBox iB = new Tools.frmInputBox();
            iB.Caption = "本单元为开发商操作";
            iB.Prompt = "请输入密码：";
            iB.PasswordChar = "*";
            iB.MaxLength = 7;
            while (true)
            {
                iB.DefaultText = "";
                if (iB.ShowDialog() != DialogResult.OK) return;
                if (iB.InputText.Equals("0000000"))
                {
                    break;
                }
                MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Tools.frmSwtichVersion fV = new Tools.frmSwtichVersion();
            fV.ShowDialog();
        }

        private void tmGroupDevice_Click(object sender, EventArgs e)
        {
            Terminal7202.frmGroupDevice fG = new Terminal7202.frmGroupDevice();
            fG.ShowDialog();
            // tvRoad is rebuilt after the dialog closes so group edits appear at once; any check
            // marks are lost.
            GetRootGroup();
        }

        /// <summary>
        /// Checked is set from code inside CheckAllChildNodes and SetParentChecked, which raises
        /// AfterCheck again with Action Unknown; skipping those keeps the cascade from running
        /// recursively.
        /// </summary>
        private void tvRoad_AfterCheck(object sender, TreeViewEventArgs e)
        {            
            if (e.Action != TreeViewAction.Unknown)
            {
                //e.Node是当前选定节点
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = SystemColors.WindowText;
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
                if (e.Node.Parent != null)
                {
                    // Walks from the clicked node up to the root, so each ancestor ends up checked
                    // when any node below it is checked.
                    for (TreeNode tn = e.Node; tn.Parent != null; tn = tn.Parent)
                    {
                        SetParentChecked(tn);
                    }
                }
                // Because ancestors mirror their descendants, a checked root means at least one
                // node in the tree is checked.
                if (tvRoad.Nodes[0].Checked) lblRoadx.Text = "线路已在左图中选择！"; else lblRoadx.Text = "←请在左图中选择加钞网点";
            }
        }

        /// <summary>
        /// Sets every descendant to the same state, depth first.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                tn.Checked = nodeChecked;
                tn.ForeColor = SystemColors.WindowText;
                if (tn.Nodes.Count > 0)
                    this.CheckAllChildNodes(tn, nodeChecked);
            }
        }
        /// <summary>
        /// Checks the parent when this node is checked; when unchecked, the parent stays checked
        /// only if any sibling is still checked.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {
                if (tn.Checked) tn.Parent.Checked = true;
                else
                {
                    //判定，其父节点下有无其他节点为选择状态
                    tn.Parent.Checked = false;
                    // Example: siblings A (checked) and B; unchecking B clears the parent, then
                    // finding A checked sets it again.
                    foreach (TreeNode ptn in tn.Parent.Nodes) if (ptn.Checked && ptn != tn) tn.Parent.Checked = true;
                }
            }
        }

        private void tmNewTerminal_Click(object sender, EventArgs e)
        {
            Terminal.frmTerminal7878 fT = new IxroTia.Terminal.frmTerminal7878();
            fT.ShowDialog();
        }

        private void tmOperatorManager_Click(object sender, EventArgs e)
        {
            Tools.frmUser fU = new IxroTia.Tools.frmUser();
            fU.ShowDialog();
        }

        /// <summary>
        /// Validates both members, distinct people, at least one checked node and start &lt; end,
        /// then writes one team row per checked terminal.
        /// </summary>
        private void btnSaveSingle_Click(object sender, EventArgs e)
        {
            if (lblEmployeeAx.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择1号队员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            if (lblEmployeeBx.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择2号队员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Compares the "EmployeeID-Name" display texts, so the same employee picked in both
            // trees is rejected.
            if (lblEmployeeAx.Text.Trim().Equals(lblEmployeeBx.Text.Trim()))
            {
                MessageBox.Show("自己不能跟自己组成队伍，请重新选择！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!tvRoad.Nodes[0].Checked)
            {
                MessageBox.Show("请选择分组网点！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (dtpStartTime.Value >= dtpEndTime.Value) 
            { MessageBox.Show("结束时间必须 > 起始时间！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            //取得账号及卡号
            DataRow dr = lblEmployeeAx.Tag as DataRow;
            // The Tag is "Account-CardID"; element [0] is the account and [1] the card number,
            // with quotes doubled for the SQL literal.
            string Account1 = lblEmployeeAx.Tag.ToString().Split(new char[] { '-' })[0].Replace("'", "''");
            string CardID1 = lblEmployeeAx.Tag.ToString().Split(new char[] { '-' })[1].Replace("'", "''");
            dr = lblEmployeeBx.Tag as DataRow;
            string Account2 = lblEmployeeBx.Tag.ToString().Split(new char[] { '-' })[0].Replace("'", "''");
            string CardID2 = lblEmployeeBx.Tag.ToString().Split(new char[] { '-' })[1].Replace("'", "''");

            //循环取出每台终端，写入表mOpenDoorTeam2014
            string strRoadList = "";
            GetRoadList(ref strRoadList, tvRoad.Nodes[0]);
            // Drops the trailing comma GetRoadList leaves: "10001,10002," becomes "10001,10002".
            if (strRoadList.Length > 0) strRoadList = strRoadList.Substring(0,strRoadList.Length-1);
            string[] sList = strRoadList.Split(new char[] { ',' });

            // Two statements per terminal: a Delete that frees the chosen slot, then the Insert
            // into it.
            string[] saveString = new string[sList.Length*2];
            for (int i = 0; i < sList.Length; i++)
            {
                // The next TeamID is one above the highest active (dFlag = 1) ID for that
                // terminal, or 0 when there is none.
                int newTeamID = 0;
                // All IDs are computed before any Insert runs, so a terminal that appears in two
                // checked groups gets the same ID twice, and the second Delete/Insert pair
                // replaces the first.
                DataSet ds = dal.GetDataSet("Select Top 1 * from mOpenDoorTeam2014 Where TerminalNum = " + sList[i] + " and dFlag = 1 Order by TeamID DESC");
                if (ds.Tables[0].Rows.Count > 0) newTeamID = Convert.ToInt32(ds.Tables[0].Rows[0]["TeamID"]) + 1;
                ds.Dispose();
                // Slots run 0–63. When the last active ID was 63, numbering wraps to 0 and all
                // existing rows of the terminal are marked inactive, so later numbering counts up
                // from 0 again while the Delete above overwrites the reused slot.
                if (newTeamID > 63) 
                {
                    newTeamID = 0;
                    dal.ExecSQL("Update mOpenDoorTeam2014 Set dFlag = 0 Where TerminalNum = " + sList[i]);                    
                }
                saveString[i * 2] = "Delete from mOpenDoorTeam2014 Where TerminalNum = " + sList[i] + " and TeamID = " + newTeamID;
                saveString[i * 2 + 1] = "Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime,isCopy,dFlag) Values(";
                saveString[i * 2 + 1] += newTeamID + "," + sList[i] + ",'" + Account1 +"','" + CardID1 + "','" + Account2 + "','" + CardID2 +"','";
                // Times are stored as "yyyy-MM-dd HH:mm" text with isCopy = 0 and dFlag = 1; the
                // sync reads them back with Convert.ToDateTime.
                saveString[i * 2 + 1] += dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm") + "','" + dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm") + "',0,1)";
            }
            // A positive return is taken as success; only then are the selections cleared and the
            // grid reloaded. The label Tags keep their old values, but validation looks only at
            // the Text.
            if (dal.ExecSQL(saveString) > 0)
            {
                MessageBox.Show("信息保存完成！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lblEmployeeA.Text = ""; lblEmployeeAx.Text = "";
                lblEmployeeB.Text = ""; lblEmployeeBx.Text = "";
                lblRoadx.Text = "←请在左图中选择加钞网点";
                GetData();
            }
        }

        /// <summary>
        /// Depth-first collection of TerminalNum from checked device nodes, each followed by a
        /// comma; group nodes only guide the descent.
        /// </summary>
        private void GetRoadList(ref string RoadList,TreeNode tnNode)
        {
            foreach (TreeNode tn in tnNode.Nodes)
            {
                if (tn.Checked && tn.ImageKey.Equals("Device")) RoadList += (tn.Tag as DataRow)["TerminalNum"] + ",";
                if (tn.Nodes.Count > 0) GetRoadList(ref RoadList, tn);
            }
        }

        private void btnImportData_Click(object sender, EventArgs e)
        {
            frmGetDataFromFile_72x2 fG = new IxroTia.frmGetDataFromFile_72x2();
            // The sync button is shown only when the imported staging list has rows.
            if (fG.ShowDialog() == DialogResult.OK) { GetData(); btnInstepAll.Visible = dgData.Rows.Count > 0; }
        }

        /// <summary>
        /// Rebinds the grid from the whole staging table, filling the three placeholder columns the
        /// query selects as constants with looked-up names.
        /// </summary>
        private void GetData()
        {
            //取得组队权限清单
            DataTable term = dal.GetDataSet("Select * from sTerminal").Tables[0];
            DataTable emp = dal.GetDataSet("Select * from sEmployee").Tables[0];
            DataSet ds = dal.GetDataSet("Select mOpenDoorTeam2014.*,'1号姓名' as EmployeeName1,'2号姓名' as EmployeeName2,'网点名称' as TerminalName from mOpenDoorTeam2014 Order by TerminalNum,TeamID");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int iTerminalNum = Convert.ToInt32(dr["TerminalNum"]);
                // Terminal and employee tables are loaded once and searched in memory with
                // DataTable.Select rather than one query per row.
                DataRow[] drT = term.Select("TerminalNum = " + iTerminalNum);
                if (drT.Length > 0) dr["TerminalName"] = iTerminalNum + "-" + drT[0]["TerminalName"]; else dr["TerminalName"] = iTerminalNum + "-该网点未被设置！";
                string Account1 = dr["Account1"].ToString(), CardID1 = dr["CardID1"].ToString();
                // Names are found by CardID, not by Account, so rows read back from a device with
                // empty accounts still resolve; a missing card shows "查无此人".
                drT = emp.Select("CardID = '" + CardID1.Replace("'", "''") + "'");
                if (drT.Length > 0) dr["EmployeeName1"] = drT[0]["EmployeeName"].ToString(); else dr["EmployeeName1"] = "查无此人";
                Account1 = dr["Account2"].ToString(); CardID1 = dr["CardID2"].ToString();
                drT = emp.Select("CardID = '" + CardID1.Replace("'", "''") + "'");
                if (drT.Length > 0) dr["EmployeeName2"] = drT[0]["EmployeeName"].ToString(); else dr["EmployeeName2"] = "查无此人";
            }
            // Turning off auto-generation keeps only the designer columns, bound by their
            // DataPropertyName.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        /// <summary>
        /// Pushes every staged team to each terminal whose InnerVersion matches '72%2', one command
        /// per team row.
        /// </summary>
        private void btnInstepAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定同步组队开门信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            int iCount = 0;
            bool getDeviceNow = false;
            bool stopSync = false;
            // Buttons are disabled while syncing because Application.DoEvents below lets clicks
            // through during the loop.
            btnSaveSingle.Enabled = false;
            btnInstepAll.Enabled = false;
            btnImportData.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            DataSet dsTerminal = dal.GetDataSet("Select * from sTerminal Where InnerVersion Like '72%2'");
            if (dsTerminal.Tables[0].Rows.Count > 0)
            {
                MyTrans2013.ToSocket cSocket = new MyTrans2013.ToSocket();
                foreach (DataRow dr in dsTerminal.Tables[0].Rows)
                {
                    tsInfo.Text = "> 正在处理 " + Convert.ToInt32(dr["TerminalNum"]);
                    if (cSocket.csjConnectSocket(dr["tComID"].ToString(), Convert.ToInt32(dr["PortNum"]), Convert.ToInt32(dr["TerminalNum"])))
                    {
                        gFunction.Trade gT = new gFunction.Trade();
                        System.Data.DataSet ds = dal.GetDataSet("Select * from mOpenDoorTeam2014 Where TerminalNum = " + Convert.ToInt32(dr["TerminalNum"]) + " Order by TeamID");
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            tsInfo.Text += " > 该控制器未设置组队权限！";
                        }
                        else
                        {
                            tsInfo.Text += " > 共有" + ds.Tables[0].Rows.Count + "条组队权限正在下载……";
                            psInfo.Value = 0; psInfo.Maximum = ds.Tables[0].Rows.Count;
                            foreach (DataRow dr2 in ds.Tables[0].Rows)
                            {
                                Application.DoEvents();
                                byte[] hexBytes = new byte[17];
                                // TeamID goes as a plain binary byte (0–63 from the save path).
                                hexBytes[0] = Convert.ToByte(dr2["TeamID"].ToString(), 10);
                                // Card numbers are left-padded to 16 hex digits and only the last
                                // six are sent as three bytes: "1A2B3C" becomes
                                // "00000000001A2B3C", giving 0x1A, 0x2B, 0x3C.
                                hexBytes[1] = Convert.ToByte(dr2["CardID1"].ToString().PadLeft(16,'0').Substring(10, 2), 16);
                                hexBytes[2] = Convert.ToByte(dr2["CardID1"].ToString().PadLeft(16,'0').Substring(12, 2), 16);
                                hexBytes[3] = Convert.ToByte(dr2["CardID1"].ToString().PadLeft(16,'0').Substring(14, 2), 16);
                                hexBytes[4] = Convert.ToByte(dr2["CardID2"].ToString().PadLeft(16,'0').Substring(10, 2), 16);
                                hexBytes[5] = Convert.ToByte(dr2["CardID2"].ToString().PadLeft(16,'0').Substring(12, 2), 16);
                                hexBytes[6] = Convert.ToByte(dr2["CardID2"].ToString().PadLeft(16,'0').Substring(14, 2), 16);
                                // Date parts are sent BCD-style: the decimal digits are parsed as
                                // hex, so year 2024 gives 24, which becomes 0x24, and minute 59
                                // becomes 0x59. Only years 2000–2099 fit in one byte this way.
                                hexBytes[7] = Convert.ToByte((Convert.ToDateTime(dr2["sTime"]).Year % 2000).ToString(), 16);
                                hexBytes[8] = Convert.ToByte((Convert.ToDateTime(dr2["sTime"]).Month).ToString(), 16);
                                hexBytes[9] = Convert.ToByte(Convert.ToDateTime(dr2["sTime"]).Day.ToString(), 16);
                                hexBytes[10] = Convert.ToByte(Convert.ToDateTime(dr2["sTime"]).Hour.ToString(), 16);
                                hexBytes[11] = Convert.ToByte(Convert.ToDateTime(dr2["sTime"]).Minute.ToString(), 16);
                                hexBytes[12] = Convert.ToByte((Convert.ToDateTime(dr2["eTime"]).Year % 2000).ToString(), 16);
                                hexBytes[13] = Convert.ToByte((Convert.ToDateTime(dr2["eTime"]).Month).ToString(), 16);
                                hexBytes[14] = Convert.ToByte(Convert.ToDateTime(dr2["eTime"]).Day.ToString(), 16);
                                hexBytes[15] = Convert.ToByte(Convert.ToDateTime(dr2["eTime"]).Hour.ToString(), 16);
                                hexBytes[16] = Convert.ToByte(Convert.ToDateTime(dr2["eTime"]).Minute.ToString(), 16);
                                byte[] bRec;
                                while (true)
                                {
                                    //向控制器写入组队权限
                                    bRec = cSocket.csjSendTrans(Convert.ToInt32(dr["TerminalNum"]), gT.Encoder(Convert.ToInt32(dr["TerminalNum"]), 0x83, 0x0, hexBytes,dr["InnerVersion"].ToString()), 3);
                                    if (bRec != null) break;
                                    else if (MessageBox.Show("通讯异常，需要重试吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        break;
                                    }
                                }
                                string ret = gT.Decoder(bRec, Convert.ToInt32(dr["TerminalNum"]), ref bRec);
                                // "0533" counts as a stored team and advances the progress bar.
                                if (ret.Equals("0533"))
                                {
                                    psInfo.Value++;
                                    iCount++;
                                }
                                else if (ret.Equals("0577"))
                                {
                                    cSocket.csjDisConnectSocket();
                                    if (MessageBox.Show("「" + dr["TerminalName"] + "」存储的组队权限已到达最大值「64」条！\r\n\r\n停止同步按「是」，查看已存储的组队权限按「否」。", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) getDeviceNow = true;
                                    stopSync = true;
                                    break;
                                }
                            }
                            // Leaves the terminal loop too, so later terminals are not processed
                            // after a full store.
                            if (stopSync) break;
                            ds.Dispose();
                        }
                    }
                    cSocket.csjDisConnectSocket();
                }
                if (!stopSync)
                {
                    // Only when no terminal filled up and at least one team was stored is the
                    // staging table emptied and the grid unbound.
                    if (iCount > 0)
                    {
                        MessageBox.Show("同步操作已完成！", "操作结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        dal.ExecSQL("Delete from mOpenDoorTeam2014");
                        dgData.DataSource = null;
                    }
                    else MessageBox.Show("已同步0条组队权限！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            psInfo.Value = 0;
            tsInfo.Text = "";
            Cursor.Current = Cursors.Default;
            dsTerminal.Dispose();
            btnSaveSingle.Enabled = true;
            btnInstepAll.Enabled = true;
            btnImportData.Enabled = true;
            // Runs after the buttons are re-enabled; the read uses whichever tvRoad node is
            // currently selected.
            if (getDeviceNow) btnGetDataFromDevie_Click(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal7202.frmTeamSet2 frm = new IxroTia.Terminal7202.frmTeamSet2();
            frm.ShowDialog();
        }

        /// <summary>
        /// Sends command 0x89 with no payload to the terminal of the selected tvRoad node, which
        /// must be a device node because its Tag is read as a DataRow.
        /// </summary>
        private void btn0x89_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除网点组队权限吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            DataRow dr = tvRoad.SelectedNode.Tag as DataRow;
            int _TerminalNum = Convert.ToInt32(dr["TerminalNum"]);
            string _RemoteIP = dr["tComID"].ToString();
            int _PortNum = Convert.ToInt32(dr["PortNum"]);
            MyTrans2013.ToSocket cSocket = new MyTrans2013.ToSocket();
            if (cSocket.csjConnectSocket(_RemoteIP, _PortNum, _TerminalNum))
            {
                gFunction.Trade gT = new gFunction.Trade();
                byte[] bRec = cSocket.csjSendTrans(_TerminalNum, gT.Encoder(_TerminalNum, 0x89, 0x0, null,dr["InnerVersion"].ToString()), 3);
                cSocket.csjDisConnectSocket();
                MessageBox.Show("清除成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region 从网点读取组队信息
        /// <summary>
        /// Reads the team list stored on the selected device into the staging table and grid.
        /// </summary>
        private void btnGetDataFromDevie_Click(object sender, EventArgs e)
        {
            if (tvRoad.SelectedNode == null) 
            {
                MessageBox.Show("请选择待读取组队信息的网点！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tvRoad.Visible = false;
                return;
            }
            if (MessageBox.Show("这就去读取组队权限哦！","操作提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) return;
            DataRow d = tvRoad.SelectedNode.Tag as DataRow;
            GetDataFormTerminal(Convert.ToInt32(d["TerminalNum"]), d["tComID"].ToString(), Convert.ToInt32(d["PortNum"]));
        }

        /// <summary>
        /// Asks the controller for its slot bitmap (0x85), fetches each occupied slot (0x84), then
        /// replaces the staging table with what it read.
        /// </summary>
        private void GetDataFormTerminal(int _TerminalNum, string _RemoteIP, int _PortNum)
        {
            dgData.DataSource = null;
            //清表
            dal.ExecSQL("Delete from mOpenDoorTeam2014");
            string[] sqlStr = new string[64];
            Cursor.Current = Cursors.WaitCursor;
            MyTrans2013.ToSocket cSocket = new MyTrans2013.ToSocket();
            if (cSocket.csjConnectSocket(_RemoteIP, _PortNum, _TerminalNum))
            {
                gFunction.Trade gT = new gFunction.Trade();
                //命令：0x85
                byte[] bRec = cSocket.csjSendTrans(_TerminalNum, gT.Encoder(_TerminalNum, 0x85, 0x00, null,""), 3);
                if (bRec == null)
                {
                    MessageBox.Show("控制器无返回信息，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string ret = gT.Decoder(bRec, _TerminalNum, ref bRec);
                // The bitmap must be exactly 8 bytes, one bit for each of 64 slots.
                if (bRec.Length != 8)
                {
                    MessageBox.Show("返回码与预期不符，请重试！返回：" + ret, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                int iCount = 0;
                for (int i = 0; i < bRec.Length; i++)
                {
                    // Each byte becomes a bit string whose last character is the lowest bit; the
                    // bits are also appended to the status bar.
                    string bString = Convert.ToString(bRec[i], 2).PadLeft(8, '0');
                    tsInfo.Text += bString + ",";
                    for (int j = 7; j >= 0; j--)
                    {
                        if (bString.Substring(j, 1).Equals("1"))
                        {
                            // Slot index is i*8 + (7-j), so the lowest bit of byte i is slot i*8.
                            // Example: byte 0 = 0x05 gives "00000101", so slots 0 and 2 are
                            // fetched.
                            byte[] bOut = cSocket.csjSendTrans(_TerminalNum, gT.Encoder(_TerminalNum, 0x84, (i * 8 + (7 - j)), null, ""), 3);
                            // Slots with no reply or an all-zero record are skipped.
                            if (bOut == null) continue;
                            ret = gT.Decoder(bOut, _TerminalNum, ref bOut);
                            if (ret.Substring(2).Equals("".PadRight(32, '0'))) continue;
                            // Reverses the sync encoding: each byte printed as two hex digits
                            // gives the decimal part back, so 0x24 becomes "2024" and 0x59 becomes
                            // minute 59.
                            string sTime = "20" + bOut[7].ToString("X2") + "-" + bOut[8].ToString("X2") + "-" + bOut[9].ToString("X2") + " " + bOut[10].ToString("X2") + ":" + bOut[11].ToString("X2");
                            string eTime = "20" + bOut[12].ToString("X2") + "-" + bOut[13].ToString("X2") + "-" + bOut[14].ToString("X2") + " " + bOut[15].ToString("X2") + ":" + bOut[16].ToString("X2");
                            // Ten zeros plus six hex digits rebuild the 16-character card form
                            // that GetData matches against sEmployee.CardID; accounts stay empty.
                            string CardID1 = "0000000000" + bOut[1].ToString("X2") + bOut[2].ToString("X2") + bOut[3].ToString("X2");
                            string CardID2 = "0000000000" + bOut[4].ToString("X2") + bOut[5].ToString("X2") + bOut[6].ToString("X2");
                            sqlStr[iCount] = "Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime,isCopy,dFlag) Values(";
                            sqlStr[iCount++] += bOut[0] + "," + _TerminalNum + ",''," + "'" + CardID1 + "','','" + CardID2 + "','" + sTime + "','" + eTime + "',0,1)";
                        }
                    }
                    dgData.Refresh();
                }
                cSocket.csjDisConnectSocket();
                dal.ExecSQL(sqlStr);
                GetData();
            }            
            else
            {
                MessageBox.Show("与控制器通讯失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }            
            Cursor.Current = Cursors.Default;
        }
        #endregion 从网点读取组队信息

        /// <summary>
        /// Selecting on any click lets the context-menu handlers act on the node that was
        /// right-clicked; the menu appears only for device nodes.
        /// </summary>
        private void tvRoad_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //右键菜单
            TreeNode tn = tvRoad.GetNodeAt(e.X, e.Y);
            tvRoad.SelectedNode = tn;
            if (e.Button == MouseButtons.Right)
            {
                if (tn.ImageKey.Equals("Device")) cmMenu.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            // Context-menu delete reuses the button handler and its confirmation.
            btn0x89_Click(sender, e);
        }

        private void mnuRead_Click(object sender, EventArgs e)
        {
            btnGetDataFromDevie_Click(sender, e);
        }

        /// <summary>
        /// The row context menu is offered only when the grid has a current cell.
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgData.CurrentCell == null) return;
            
            if (e.Button == MouseButtons.Right) cmDgData.Show((Control)sender, new Point(e.X, e.Y));
        }

        /// <summary>
        /// Deletes every selected grid row, keyed by TeamID plus the hidden cTerminalNum column.
        /// </summary>
        private void tmDeleteTeam_Click(object sender, EventArgs e)
        {
            DialogResult dR = MessageBox.Show("确定删除选定组队权限吗？", "批量删除组队权限", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dR == DialogResult.Cancel) return;
            string[] sqlString = new string[dgData.SelectedRows.Count];
            // The bound row views are collected before any deletion, because deleting from the
            // view would change SelectedRows while looping.
            DataRowView[] drvTeam = new DataRowView[dgData.SelectedRows.Count];
            for (int i = 0; i < dgData.SelectedRows.Count; i++)
            {
                drvTeam[i] = (DataRowView)dgData.SelectedRows[i].DataBoundItem;
                int iTeamID = Convert.ToInt32(dgData.SelectedRows[i].Cells["cTeamID"].Value);
                int iTerminalNum = Convert.ToInt32(dgData.SelectedRows[i].Cells["cTerminalNum"].Value);
                sqlString[i] = "Delete from mOpenDoorTeam2014 Where TeamID = " + iTeamID + " and TerminalNum = " + iTerminalNum;
            }
            // Rows are removed from the grid only when the returned count equals the number of
            // statements.
            if (dal.ExecSQL(sqlString) == sqlString.Length)
            {
                foreach (DataRowView drv in drvTeam) drv.Delete();
            }
        }

        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentCell == null) return;

            //点击删除列，删除该条组队信息
            if (dgData.CurrentCell.ColumnIndex == dgData.ColumnCount - 1)
            {
                DialogResult dR = MessageBox.Show("确定删除此条组队信息吗？", "删除组队信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dR == DialogResult.No) return;
                int iTeamID = Convert.ToInt32(dgData.CurrentRow.Cells["cTeamID"].Value);
                int iTerminalNum = Convert.ToInt32(dgData.CurrentRow.Cells["cTerminalNum"].Value);
                int iCount = dal.UpdateRecordset("Delete from mOpenDoorTeam2014 Where TeamID = " + iTeamID + " and TerminalNum = " + iTerminalNum);
                ((DataRowView)dgData.CurrentRow.DataBoundItem).Delete();
            }
        }

        private void tmEmpManager_Click(object sender, EventArgs e)
        {
            Account.frmAccount frm = new Account.frmAccount();
            frm.ShowDialog();
        }

        private void tmListener_Click(object sender, EventArgs e)
        {
            Terminal.frmProfController fT = new Terminal.frmProfController();
            fT.ShowDialog();
        }

        private void tmDeviceManager_Click(object sender, EventArgs e)
        {
            Terminal.frmNetDeviceList7878 frm = new IxroTia.Terminal.frmNetDeviceList7878();
            frm.ShowDialog();
        }

        private void tmFingerManager_Click(object sender, EventArgs e)
        {
            Terminal7202.frmFingerManager frm = new IxroTia.Terminal7202.frmFingerManager();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens frmMain as a dialog on a double-click of the menu strip.
        /// </summary>
        private void menuStrip1_DoubleClick(object sender, EventArgs e)
        {
            frmMain fM = new frmMain();
            fM.ShowDialog();
        }

      }
}
