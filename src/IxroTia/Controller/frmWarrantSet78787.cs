/*
 * Lets an operator grant or withdraw door access: people are chosen in tvData (by department or by
 * group), doors in lvDoor (all doors, or one door group), and the matching mWarrant rows are shown
 * in dgData. Data is loaded once in timer1_Tick; clicking a person or group loads their stored
 * rows, and RefreshLvMark turns them into door check marks, keeping each stored Warrant value in
 * the item's ToolTipText. InsertData compares each door's check state with that stored value,
 * writes only the changes and marks the terminals it touches as unsynced (dFlag = 0). The active
 * view is kept in the ForeColor of mnuPerDepartment and mnuPerGroup and in tvData.CheckBoxes, and
 * dgData.Tag holds the filter used to reload the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace IxroTia.Controller
{
    /// <summary>
    /// 权限设置窗体
    /// </summary>
    public partial class frmWarrantSet78787 : Form
    {
        /// <summary>
        /// Builds the controls and wires every event handler through InitializeComponent; no data
        /// is read until timer1 first ticks.
        /// </summary>
        public frmWarrantSet78787()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the same terminal collection as the sync button whenever the form closes, so
        /// TerminalNumList always holds the terminals with unsynced rows, however the form was
        /// closed.
        /// </summary>
        private void frmWarrantSet78787_Closed(object sender, EventArgs e)
        {
            btnInstep_Click(sender, e);
        }

        /// <summary>
        /// Reads only the clear-before-save switch used by InsertData; trees, door list and grid
        /// are filled later by timer1_Tick.
        /// </summary>
        private void frmWarrantSetNew_Load(object sender, EventArgs e)
        {
            gFunction.NormalFunction fun = new gFunction.NormalFunction();
            enClearWarrant = fun.enClearWarrant();
        }
        #region 通用功能

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote, so
        /// O'Brien becomes O''Brien; the caller still adds the surrounding quotes.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Accepts only a whole number that fits in a long, trimmed and rendered with invariant
        /// digits, so " 42 " becomes "42". Any other text throws FormatException, which stops the
        /// SQL statement from being built.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return long.Parse(Convert.ToString(value).Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs every comma-separated item through SqlNumber and joins them again, dropping empty
        /// items: "3,,7," becomes "3,7". Empty or comma-only input gives an empty string, and any
        /// non-numeric item throws.
        /// </summary>
        private static string SqlNumberList(string list)
        {
            string[] items = list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < items.Length; i++)
                items[i] = SqlNumber(items[i]);
            return string.Join(",", items);
        }

        /// <summary>
        /// 获取全部登记的门信息
        /// </summary>
        private void GetDoors()
        {
            // Rebuilds lvDoor from every registered door, or only from the terminals in
            // _TerminalNumList when that list is not empty.
            lvDoor.Items.Clear();

            string strSQL = "SELECT sDoor.TerminalNum, sTerminal.TerminalName, sDoor.DoorNum, sDoor.DoorName ";
                  strSQL += " FROM sDoor INNER JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum ";
            if (_TerminalNumList.Length > 0)
                  strSQL += " Where sDoor.TerminalNum in (" + SqlNumberList(_TerminalNumList) + ")";
                  strSQL += " Order by sDoor.TerminalNum,sDoor.DoorNum";

            DataSet dsDoor = dal.GetDataSet(strSQL);

            foreach (DataRow dr in dsDoor.Tables[0].Rows)
            {
                // The item text puts terminal and door on two lines, and the Tag
                // "TerminalNum-DoorNum" (for example "3-1") is the key that RefreshLvMark,
                // InsertData and the door-group queries all match on.
                ListViewItem lvItem = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);
                lvItem.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                // An empty ToolTipText means no stored permission is known for this door;
                // RefreshLvMark fills it and InsertData reads it as the starting state.
                lvItem.ToolTipText = "";
                lvItem.ImageIndex = 0;
            }

            dsDoor.Dispose();
        }

        /// <summary>
        /// 加载全部登记的部门信息
        /// </summary>
        private void GetDepartment()
        {
            // Builds the department view: one root department, its employees, then its
            // sub-departments, each with their own employees, found by recursion.
            tvData.Nodes.Clear();
            // Root departments are those whose ParentID is '000'; only the first one, by
            // iDepartmentID, becomes the single root node.
            DataSet dsDepart = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
            if (dsDepart.Tables[0].Rows.Count == 0)
            {
                // With no root department, one named 001 is inserted into the database and shown,
                // so tvData.Nodes[0] always exists for the code below.
                dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                tvData.Nodes.Add("001-总部");
                tvData.Nodes[0].Tag = "001";
            }
            else
            {
                tvData.Nodes.Add(dsDepart.Tables[0].Rows[0]["DepartmentID"] + "-" + dsDepart.Tables[0].Rows[0]["DepartmentName"]);
                tvData.Nodes[0].Tag = dsDepart.Tables[0].Rows[0]["DepartmentID"];
            }

            tvData.Nodes[0].ImageIndex = 0;
            tvData.Nodes[0].SelectedImageIndex = 0;

            // Department nodes keep only DepartmentID in Tag (no dash), while employee nodes hold
            // "Account-CardID"; other handlers tell the two kinds apart by this dash.
            GetEmployee(tvData.Nodes[0].Tag.ToString(), tvData.Nodes[0]);

            dsDepart.Dispose();
            this.FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString());
            tvData.Nodes[0].Expand();
        }

        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="ParentNode"></param>
        /// <param name="ParentID"></param>
        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            // Depth-first: for each child department of ParentID, its employees are added under
            // its node before its own sub-departments, so a department's people come before its
            // child departments.
            DataSet dsDepart = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + SqlText(ParentID) + "' order by iDepartmentID");
            if (dsDepart.Tables[0].Rows.Count == 0)
            {
                dsDepart.Dispose();
            }
            else
            {
                foreach (DataRow dr in dsDepart.Tables[0].Rows)
                {
                    TreeNode NewNode = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                    NewNode.Tag = dr["DepartmentID"];
                    NewNode.ImageIndex = 0;
                    NewNode.SelectedImageIndex = 0;
                    ParentNode.Nodes.Add(NewNode);

                    this.GetEmployee(dr["DepartmentID"].ToString(), NewNode);
                    this.FindChildNode(NewNode, dr["DepartmentID"].ToString());
                }

                dsDepart.Dispose();
            }
        }

        /// <summary>
        /// 查询部门下的人员信息
        /// </summary>
        /// <param name="DepartmentID">部门编号</param>
        /// <param name="ParentNode"></param>
        private void GetEmployee(string DepartmentID, TreeNode ParentNode)
        {
            // Only employees with a usable card are listed: CardID must be non-null, non-empty and
            // not '00000000', and Status must not be 'X'.
            string strSQL = "Select * from sEmployee Where DepartmentID = '" + SqlText(DepartmentID) + "' And CardID is not null and CardID <> '00000000' and CardID <> ''";
                   strSQL += " And Status <> 'X' Order by EmployeeID";
            DataSet dsEmployee = dal.GetDataSet(strSQL);
            foreach (DataRow dr in dsEmployee.Tables[0].Rows)
            {
                TreeNode Node = new TreeNode(dr["EmployeeID"] + "-" + dr["EmployeeName"]);
                // Tag "Account-CardID" (for example "12-A001") is what InsertData, queries and
                // paste split on '-' to build their SQL; ImageIndex 1 marks the node as a person.
                Node.Tag = dr["Account"] + "-" + dr["CardID"];
                Node.ImageIndex = 1;
                Node.SelectedImageIndex = 1;
                ParentNode.Nodes.Add(Node);
            }
            dsEmployee.Dispose();
        }

        /// <summary>
        /// 下级随上级修改状态
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="nodeChecked"></param>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // Sets Checked on every descendant; the AfterCheck events this raises carry
            // TreeViewAction.Unknown, so tvData_AfterCheck does not cascade again for them.
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                    this.CheckAllChildNodes(node, nodeChecked);
            }
        }
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only checks made by the user (mouse or keyboard) are propagated; changes made by
            // code arrive with TreeViewAction.Unknown and are ignored, which keeps the cascade
            // below from running again for each node.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = System.Drawing.SystemColors.WindowText;
                    // Checking a department or group checks or clears everything below it.
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                if (e.Node.Parent != null)
                {
                    // Walks from the changed node to the root so each ancestor is re-evaluated
                    // from its own children, one level at a time.
                    for (TreeNode tn = e.Node; tn.Parent != null; tn = tn.Parent)
                    {
                        this.SetParentChecked(tn);
                    }
                }
            }
        }

        /// <summary>
        /// 按下级的选中状态设置上级的选中状态
        /// </summary>
        /// <param name="tn"></param>
        private void SetParentChecked(TreeNode tn)
        {
            // A parent ends up checked when at least one child is checked: checking a child checks
            // the parent at once, clearing one leaves the parent checked only if a sibling is
            // still checked.
            if (tn.Parent != null)
            {
                if (tn.Checked)
                    tn.Parent.Checked = true;
                else
                {
                    tn.Parent.Checked = false;
                    foreach (TreeNode node in tn.Parent.Nodes)
                        if (node.Checked && !node.Equals(tn))
                            tn.Parent.Checked = true;
                }
            }
        }
        /// <summary>
        /// 获取选中的人员列表
        /// </summary>
        /// <param name="EmployeeList">账号列表</param>
        /// <param name="ParentNode"></param>
        private void GetEmployeeList(ref string EmployeeList, TreeNode ParentNode)
        {
            // Appends "Account-CardID," for every checked person node (ImageIndex 1) below
            // ParentNode, at any depth, giving for example "12-A001,15-B002,"; department nodes
            // add nothing themselves.
            foreach (TreeNode node in ParentNode.Nodes)
            {
                //选中并且是卡片节点（人员）
                if (node.Checked && node.ImageIndex == 1)
                    EmployeeList += node.Tag + ",";
                if (node.Nodes.Count > 0)
                    GetEmployeeList(ref EmployeeList,node);
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void InsertData(int Warrant, bool FirstCard)
        {
            // In department view (checkboxes on) every checked person under the first root node is
            // used; in group view only the selected node is used, whose tag may be a person's
            // "Account-CardID" or a group's "0-GroupID", where Account 0 means a group row.
            string EmployeeList = "";
            if (tvData.CheckBoxes)
                GetEmployeeList(ref EmployeeList, tvData.Nodes[0]);
            else if (tvData.SelectedNode != null)
                EmployeeList = tvData.SelectedNode.Tag + ",";
            if (EmployeeList.Length == 0)
            {
                MessageBox.Show("请选择待设置权限的人员或组信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //去掉最后一个逗号
            EmployeeList = EmployeeList.Substring(0, EmployeeList.Length - 1);

            // The newest mWarrant ID is read before any write, and dgData.Tag becomes "ID >" that
            // value, so the reload after saving shows only rows added by this save.
            int ID = 0;
            DataSet dsData = dal.GetDataSet("Select Top 1 * from mWarrant Order by ID desc");
            if (dsData.Tables[0].Rows.Count > 0)
                ID = Convert.ToInt32(dsData.Tables[0].Rows[0]["ID"]);
            dsData.Dispose();
            dgData.Tag = "ID >" + ID;

            // Progress counts one step per person and door pair, but is advanced only for doors
            // that are actually written; 2 people and 5 doors give a maximum of 10.
            tsProcess.Maximum = lvDoor.Items.Count * EmployeeList.Split(',').Length;
            tsProcess.Value = 0;

            // Each changed door needs three statements (delete, insert, flag update), so the array
            // is sized for the worst case: 2 people and 5 doors give 30 slots. Slots for skipped
            // doors stay null.
            string[] SQLStr = new string[tsProcess.Maximum * 3];	//每个处理需要3个SQL
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // With clearing on, one extra statement per person is reserved: 2 people and 5 doors
            // give 32 slots.
            if (enClearWarrant)
                SQLStr = new string[tsProcess.Maximum * 3 + EmployeeList.Split(',').Length];

            int i = 0;
            for (int m = 0; m < EmployeeList.Split(',').Length; m++)
            {
                // Lets the window repaint and the progress bar move between people while the
                // statements are built.
                System.Windows.Forms.Application.DoEvents();
                // Each list item is split into Account and CardID; Account must be numeric and
                // CardID is quote-escaped before either enters SQL.
                string Account = SqlNumber(EmployeeList.Split(',')[m].Split('-')[0]);
                string CardID = SqlText(EmployeeList.Split(',')[m].Split('-')[1]);

                // With clearing on, every existing row of this person is zeroed and marked
                // enDelete = 1 first, so any door left unchecked loses its permission even if it
                // was not touched below.
                if (enClearWarrant)
                    SQLStr[i++] = "Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 where Account = " + Account + " and CardID = '" + CardID + "'";

                foreach (ListViewItem lvItem in lvDoor.Items)
                {
                    //权限
                    int xWarrant = Convert.ToInt32(lvItem.Checked);
                    // Both Warrant and TimeNum are taken from the check state: 1 when checked, 0
                    // when not.
                    int xTimeNum = xWarrant;
                    string TerminalNum, DoorNum;

                    //原来无权限，现在也无权限（不变），提高处理速度
                    if (lvItem.ToolTipText.Length.Equals(0) && !lvItem.Checked)
                    {
                        // No stored permission and still unchecked: nothing to write.
                        continue;
                    }
                    else
                    {
                        //原来的权限与现在相同（不变），提高处理速度
                        if (lvItem.ToolTipText.Length > 0)
                        {
                            // The stored Warrant from ToolTipText is compared with the check state
                            // as 0 or 1 and equal values are skipped: stored "1" and checked is
                            // skipped, stored "2" and checked is rewritten as 1. With clearing on,
                            // checked doors are never skipped, because the clearing statement
                            // above has already zeroed them.
                            if (!(enClearWarrant && lvItem.Checked) && Convert.ToInt32(lvItem.ToolTipText).Equals(Convert.ToInt32(lvItem.Checked)))
                            {
                                continue;
                            }
                        }

                        // The door key "TerminalNum-DoorNum" is split back into numbers, each
                        // checked by SqlNumber.
                        TerminalNum = SqlNumber(lvItem.Tag.ToString().Split('-')[0]);
                        DoorNum = SqlNumber(lvItem.Tag.ToString().Split('-')[1]);

                        tsInfo.Text = "正在处理 <" + lvItem.Text.Replace("\r\n", "-") + "> 的权限信息……";

                        // Any existing row for this person and door is deleted before the insert,
                        // so each person holds at most one row per door from this path.
                        SQLStr[i++] = "Delete from mWarrant Where Account = " + Account + " and CardID = '" + CardID + "' and TerminalNum = " + TerminalNum + " and DoorNum = " + DoorNum;

                        // The new row is written with dFlag = 0 (not yet synced) and enDelete = 0.
                        SQLStr[i] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete) Values(";
                        SQLStr[i++] += Account + ",'" + CardID + "'," + TerminalNum + "," + DoorNum + "," + xTimeNum + "," + xWarrant + ",0," + Convert.ToInt32(FirstCard) + ",0)";

                        //每个改变的待同步卡号都要更新标志
                        SQLStr[i++] = "Update mWarrant Set dFlag = 0 Where CardID = '" + CardID + "' and TerminalNum = " + TerminalNum;

                        if (tsProcess.Value < tsProcess.Maximum)
                            tsProcess.Value++;
                    }
                }
            }

            tsInfo.Text = "正在写库，请稍候……";
            // A positive result from ExecSQL is taken as success and reloads the grid with the
            // filter stored in dgData.Tag; zero means no statement changed anything, reported as
            // no doors chosen.
            if (dal.ExecSQL(SQLStr) > 0)
            {
                tsInfo.Text = "正在获取保存的权限信息，请稍候……";
                MessageBox.Show("权限保存完毕！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GetData(dgData.Tag.ToString());
            }
            else
                MessageBox.Show("请选择门信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            tsInfo.Text = "";
            tsProcess.Value = 0;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads rows newer than ID from vWarrant, keeping only person rows (Account &gt; 0), or
        /// from vGroupWarrant when the group view is active; columns are bound by DataPropertyName,
        /// not generated.
        /// </summary>
        private void GetData(int ID)
        {
            string strSQL = "Select * from vWarrant Where ID > " + ID + " and Account>0 Order by ID";
            if (mnuPerGroup.ForeColor.Equals(SystemColors.GradientActiveCaption))
                strSQL = "Select * from vGroupWarrant Where ID > " + ID + "  Order by ID";
            DataSet dsData = dal.GetDataSet(strSQL);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dsData.Tables[0];
            dsData.Dispose();
        }

        /// <summary>
        /// Reloads the grid with a ready-made WHERE condition taken from dgData.Tag, such as "ID
        /// &gt;120" or "Account = 12 and CardID = 'A001'". Person rows are tried first and group
        /// rows only when none match.
        /// </summary>
        private void GetData(string xCondition)
        {
            string strSQL = "Select * from vWarrant Where " + xCondition + " and Account >0 Order by ID";
            DataSet dsData = dal.GetDataSet(strSQL);
            if (dsData.Tables[0].Rows.Count == 0)
            {
                strSQL = "Select * from vGroupWarrant Where " + xCondition + "  Order by ID";
                dsData = dal.GetDataSet(strSQL);
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dsData.Tables[0];
            dsData.Dispose();
        }
        #endregion

        #region 员工信息管理

        /// <summary>
        /// Any mouse button selects the node under the cursor, or clears the selection on empty
        /// space, so later menu handlers act on the clicked node.
        /// </summary>
        private void tvData_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode dsNode = tvData.GetNodeAt(e.X, e.Y);
            tvData.SelectedNode = dsNode;
            if (e.Button.ToString().Equals("Right"))
            {
                // The copy, clear and query items start disabled and are enabled below only for a
                // node of the kind the current view allows.
                mnuCopy.Enabled = false;
                mnuDelete.Enabled = false;
                mnuQuery.Enabled = false;
                cmMenu.Show((Control)sender, new Point(e.X, e.Y));
                if (dsNode == null)
                    mnuReName.Enabled = false;
                else //允许重命名
                {
                    mnuReName.Enabled = true;
                    // In department view they are enabled for nodes whose tag contains a dash
                    // (person nodes); in group view, for nodes whose tag has no dash.
                    if ((dsNode.Tag.ToString().Split('-').Length > 1 && mnuPerDepartment.ForeColor.Equals(SystemColors.GradientActiveCaption))
                        || (dsNode.Tag.ToString().Split('-').Length == 1 && mnuPerGroup.ForeColor.Equals(SystemColors.GradientActiveCaption)))
                    {
                        mnuCopy.Enabled = true;
                        mnuDelete.Enabled = true;
                        mnuQuery.Enabled = true;
                    }

                }
            }
        }

        /// <summary>
        /// Switches to the department view: the highlighted menu colour is the mode flag other
        /// handlers test, and checkboxes let several people be chosen at once for InsertData.
        /// </summary>
        private void mnuPerDepartment_Click(object sender, EventArgs e)
        {
            this.mnuPerDepartment.ForeColor = SystemColors.GradientActiveCaption;
            this.mnuPerGroup.ForeColor = SystemColors.ControlText;
            tvData.CheckBoxes = true;
            this.GetDepartment();
        }

        /// <summary>
        /// Switches to the group view; checkboxes are turned off, so InsertData uses only the
        /// selected node.
        /// </summary>
        private void mnuPerGroup_Click(object sender, EventArgs e)
        {
            this.mnuPerDepartment.ForeColor = SystemColors.ControlText;
            this.mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            tvData.CheckBoxes = false;
            this.GetGroup();
        }

        #region 门分组管理
        /// <summary>
        /// Lists every door group by name, each node's Tag holding DoorGroupID for GetCurrItems and
        /// the edit and delete items.
        /// </summary>
        private void GetDoorGroup()
        {
            tvGroupDoor.Nodes.Clear();
            DataSet dsGroup = dal.GetDataSet("Select * from sGroupDoor Order by DoorGroupName");
            for (int i = 0; i < dsGroup.Tables[0].Rows.Count; i++)
            {
                TreeNode tnData = new TreeNode(dsGroup.Tables[0].Rows[i]["DoorGroupName"].ToString());
                tnData.Tag = dsGroup.Tables[0].Rows[i]["DoorGroupID"].ToString();
                tnData.ImageIndex = 0;
                tnData.SelectedImageIndex = 0;
                tvGroupDoor.Nodes.Add(tnData);
            }
            dsGroup.Dispose();
        }
        #endregion

        #region 人员分组管理
        /// <summary>
        /// 获取全部登记的分组信息
        /// </summary>
        private void GetGroup()
        {
            // Builds the group view: one root node per group, tagged "0-GroupID", with the group's
            // people under it, tagged "Account-CardID" like in the department view.
            tvData.Nodes.Clear();
            DataSet dsGroup = dal.GetDataSet("Select * from sGroup Order by GroupName");
            if (dsGroup.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsGroup.Tables[0].Rows)
                {
                    string GroupName = dr["GroupName"].ToString();
                    string GroupMember = dr["GroupMember"].ToString();

                    TreeNode tnData = new TreeNode(GroupName);
                    tnData.Tag = "0-" + dr["GroupID"];
                    tnData.ImageIndex = 0;
                    tnData.SelectedImageIndex = 0;
                    tvData.Nodes.Add(tnData);

                    //显示下级人员
                    if (GroupMember.Length > 0)
                    {
                        // GroupMember is a comma-separated list of Accounts; it is validated as
                        // numbers and used in an IN clause, so members appear ordered by
                        // EmployeeID rather than in stored order.
                        DataSet dsEmployee = dal.GetDataSet("Select * from sEmployee Where Account in (" + SqlNumberList(GroupMember) + ") order by EmployeeID");
                        foreach (DataRow drEmployee in dsEmployee.Tables[0].Rows)
                        {
                            TreeNode itNode = new TreeNode(drEmployee["EmployeeID"] + "-" + drEmployee["EmployeeName"]);
                            itNode.Tag = drEmployee["Account"] + "-" + drEmployee["CardID"];
                            itNode.ImageIndex = 1;
                            itNode.SelectedImageIndex = 1;
                            tnData.Nodes.Add(itNode);
                        }
                        dsEmployee.Dispose();
                    }

                }
                dsGroup.Dispose();

                // All groups are expanded so every member is visible.
                for (int i = 0; i < tvData.Nodes.Count; i++)
                    tvData.Nodes[i].ExpandAll();
            }
        }

        private void mnuGroup_Click(object sender, EventArgs e)
        {
            // In group view the dialog receives the current group's name: the selected node itself
            // for a group, or its parent for a person.
            frmGroup frmGroup = new frmGroup();
            if (tvData.SelectedNode != null)
                if (mnuPerGroup.ForeColor.Equals(SystemColors.GradientActiveCaption))
                    if (tvData.SelectedNode.Parent == null)
                        frmGroup.CurrGroupName = tvData.SelectedNode.Text;
                    else
                        frmGroup.CurrGroupName = tvData.SelectedNode.Parent.Text;

            // After the dialog closes the view always switches to groups and reloads, so changes
            // made in the dialog are shown.
            frmGroup.ShowDialog();

            //关掉窗口时强制更新人员列表
            this.mnuPerDepartment.ForeColor = SystemColors.ControlText;
            this.mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            tvData.CheckBoxes = false;
            this.GetGroup();
        }
        #endregion
        #endregion

        #region 菜单项处理
        /// <summary>
        /// 修改部门信息
        /// </summary>
        private void tvData_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit was cancelled or left unchanged; nothing is saved then.
            if (e.Label == null)
                return;
            TreeNode tnData = e.Node;
            if (e.Label.Trim().Equals(""))
            {
                MessageBox.Show("请填写节点名称！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                tvData.SelectedNode = e.Node;
                e.CancelEdit = true;
                return;
            }

            // Only the text after the last dash is stored, so "001-Sales" saves "Sales" and
            // "A-B-C" saves "C"; the ID prefix shown in the node is not written back.
            string Info = e.Label.Trim();
            if (Info.Split('-').Length != 0)
                Info = Info.Split('-')[Info.Split('-').Length - 1];
            Info = Info.Replace("'", "''");

            //修改
            if (tnData.Tag.ToString().Split('-').Length == 1)
                dal.UpdateRecordset("Update sDepartment Set DepartmentName = '" + Info + "' Where DepartmentID = '" + SqlText(tnData.Tag) + "'");
            else if (tnData.Tag.ToString().Split('-')[0].Equals("0"))
                dal.UpdateRecordset("Update sGroup Set GroupName = '" + Info + "' Where GroupID = " + SqlNumber(tnData.Tag.ToString().Split('-')[1]));
            else
                dal.UpdateRecordset("Update sEmployee Set EmployeeName = '" + Info + "' Where Account = " + SqlNumber(tnData.Tag.ToString().Split('-')[0]));
        }

        /// <summary>
        /// 控制器编号文本框
        /// </summary>
        private void txtTimeArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key as handled, so the box accepts no typed characters.
            e.Handled = true;
        }

        /// <summary>
        /// Fills the unbound 权限 column from the hidden Warrant column after each binding: "0" is no
        /// passage, "1" is free passage, and any other value is shown as passage by time slot,
        /// using TimeNum.
        /// </summary>
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgData.RowCount; i++)
            {
                if (dgData.Rows[i].Cells["Warrant"].Value.ToString().Equals("0"))
                    dgData.Rows[i].Cells["权限"].Value = "禁止通行";
                else if (dgData.Rows[i].Cells["Warrant"].Value.ToString().Equals("1"))
                    dgData.Rows[i].Cells["权限"].Value = "自由通行";
                else
                    dgData.Rows[i].Cells["权限"].Value = "按时段" + dgData.Rows[i].Cells["TimeNum"].Value + "通行";

            }
        }

        private void mnuReName_Click(object sender, EventArgs e)
        {
            tvData.SelectedNode.BeginEdit();
        }

        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CellClick also fires for header clicks; without a current cell there is nothing to
            // act on.
            if (dgData.CurrentCell == null)
                return;

            //撤消权限
            if (dgData.CurrentCell.ColumnIndex == dgData.ColumnCount - 1)
            {
                // Operators with role 1 may view but not change permissions.
                if (frmLogin.GetOperaRole() == 1)
                {
                    MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DialogResult dr = MessageBox.Show("确定删除此条权限信息吗？", "删除权限", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                    return;

                // Rows not yet synced (dFlag false) are deleted at once and the grid is reloaded;
                // synced rows stay in place.
                int ID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
                if (!Convert.ToBoolean(dgData.CurrentRow.Cells["dFlag"].Value))
                {
                    int Len = dal.UpdateRecordset("Delete from mWarrant Where ID = " + ID);
                    GetData(dgData.Tag.ToString());
                }
                else
                {
                    // A synced row is zeroed and marked enDelete = 1 with dFlag = 0, so its
                    // terminal is listed again for sync; only the row's text is changed in the
                    // grid, without a reload.
                    int Len = dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where ID = " + ID);
                    dgData.CurrentRow.Cells["权限"].Value = "禁止通行";
                }
            }
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking a data row selects it and opens the revoke menu; clicks on headers or
            // empty space (RowIndex < 0) are ignored.
            if (e.Button.Equals(MouseButtons.Right))
            {
                DataGridView.HitTestInfo htf = dgData.HitTest(e.X, e.Y);
                if (htf.RowIndex < 0)
                    return;

                dgData.Rows[htf.RowIndex].Selected = true;
                cmWarrant.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        private void mnuDeleteWarrant_Click(object sender, EventArgs e)
        {
            // Applies the same rule as the revoke column to every selected row: unsynced rows are
            // deleted, synced rows are zeroed and marked for deletion.
            DialogResult dr = MessageBox.Show("确定删除选定权限信息吗？", "删除权限", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
                return;

            string[] SQLStr = new string[dgData.SelectedRows.Count];
            for (int i = 0; i < dgData.SelectedRows.Count; i++)
            {
                int ID = Convert.ToInt32(dgData.SelectedRows[i].Cells["ID"].Value);
                if (!Convert.ToBoolean(dgData.SelectedRows[i].Cells["dFlag"].Value))
                {
                    int Len = dal.UpdateRecordset("Delete from mWarrant Where ID = " + ID);
                }
                else
                {
                    int Len = dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where ID = " + ID);
                    dgData.SelectedRows[i].Cells["权限"].Value = "禁止通行";
                }

            }
            dal.ExecSQL(SQLStr);
            // The grid is reloaded with the filter in dgData.Tag, so the rows shown afterwards
            // come from the database.
            this.GetData(dgData.Tag.ToString());
        }

        /// <summary>
        /// 复制权限
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Role 1 cannot copy; otherwise the selected node's tag is kept as the source for the
            // next paste.
            if (frmLogin.GetOperaRole() == 1)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            _CopyTag = tvData.SelectedNode.Tag.ToString();
            mnuPaste.Enabled = true;
        }

        /// <summary>
        /// 粘贴权限
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            // A paste needs a dashed target tag different from the copied one; pasting onto the
            // source itself would soft-delete its own rows.
            if (tvData.SelectedNode == null || tvData.SelectedNode.Tag.ToString().Split('-').Length < 2)
                return;
            if (tvData.SelectedNode.Tag.ToString() == _CopyTag) return;
            string Account = SqlNumber(tvData.SelectedNode.Tag.ToString().Split('-')[0]);
            string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
            string CopyAccount = SqlNumber(_CopyTag.Split('-')[0]);
            string CopyCardID = SqlText(_CopyTag.Split('-')[1]);

            // Three steps run in order: every row of the target is zeroed and marked enDelete;
            // target rows on any terminal where the source has rows are deleted; the source's live
            // rows (enDelete = 0) are copied to the target with dFlag = 0. Target rows on other
            // terminals stay zeroed and marked for deletion.
            string[] SQLStr = new string[3];
            SQLStr[0] = "Update mWarrant Set Warrant = 0,enDelete = 1,dFlag = 0 Where Account = " + Account + " and CardID = '" + CardID + "'";
            SQLStr[1] = "Delete from mWarrant Where Account = " + Account + " and CardID = '" + CardID + "' and TerminalNum in ";
            SQLStr[1] += "( Select TerminalNum from mWarrant Where Account = " + CopyAccount + " and CardID = '" + CopyCardID + "')";	//清空原有信息
            // The SELECT returns the target's Account and CardID as constants, then the source's
            // terminal, door, time slot and Warrant, then 0 and 0 for dFlag and enDelete, in the
            // column order of the INSERT built on the next line.
            SQLStr[2] = " Select " + Account + ",'" + CardID + "',TerminalNum,DoorNum,TimeNum,Warrant,0,0 from mWarrant Where Account = " + CopyAccount + " and CardID = '" + CopyCardID + "' and enDelete = 0";
            SQLStr[2] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,enDelete) " + SQLStr[2];
            if (dal.ExecSQL(SQLStr) > 0)
            {
                MessageBox.Show("权限复制成功！", "粘贴权限", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grid and door marks are refreshed for the target node after a paste.
                mnuQuery_Click(sender, e);
            }
            else
                MessageBox.Show("没有权限信息被复制！", "粘贴权限", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        /// <summary>
        /// 删除权限
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            // Role 1 cannot clear permissions; others must confirm first.
            if (frmLogin.GetOperaRole() == 1)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogResult dr = MessageBox.Show("确定清除当前人员的权限设置吗？", "清除权限", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
                return;

            string Account = SqlNumber(tvData.SelectedNode.Tag.ToString().Split('-')[0]);
            string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);

            // Every row of the selected person is zeroed and marked enDelete = 1 rather than
            // deleted, and the count of changed rows is reported.
            int Len = dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where Account = " + Account + " and CardID = '" + CardID + "'");
            MessageBox.Show("共清除 " + Len + " 条权限信息！清除权限需要重新同步控制器权限。", "清除权限", MessageBoxButtons.OK, MessageBoxIcon.Information);
            mnuQuery_Click(sender, e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only unbinds the grid; nothing in the database changes.
            dgData.DataSource = null;
        }

        /// <summary>
        /// 查询人员权限信息
        /// </summary>
        private void mnuQuery_Click(object sender, EventArgs e)
        {
            // Uses the selected node's "Account-CardID" tag; in group view a group tag "0-5"
            // queries vGroupWarrant with Account 0 and CardID "5".
            string Account = SqlNumber(tvData.SelectedNode.Tag.ToString().Split('-')[0]);
            string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
            string strSQL = "Select * from vWarrant Where Account = " + Account + " and CardID = '" + CardID + "' Order by Account,CardID";
            if (mnuPerGroup.ForeColor.Equals(SystemColors.GradientActiveCaption))
                strSQL = "Select * from vGroupWarrant Where Account = " + Account + " and CardID = '" + CardID + "' Order by Account,CardID";
            DataSet dsData = dal.GetDataSet(strSQL);

            // A person with no rows of their own in the department view falls back to the first
            // group whose member list contains their Account.
            if (dsData.Tables[0].Rows.Count == 0 && mnuPerDepartment.ForeColor.Equals(SystemColors.GradientActiveCaption))
            {
                // Commas are added around GroupMember so Account 12 matches ",3,12,40," but not
                // ",3,112,".
                DataSet dsGroup = dal.GetDataSet("Select * from sGroup Where (',' + GroupMember + ',') Like '%," + Account + ",%'");
                if (dsGroup.Tables[0].Rows.Count > 0)
                {
                    strSQL = "Select * from vGroupWarrant Where Account = 0 and CardID = '" + SqlText(dsGroup.Tables[0].Rows[0]["GroupID"]) + "' Order by Account,CardID";
                    dsData = dal.GetDataSet(strSQL);
                }
                dsGroup.Dispose();
            }

            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dsData.Tables[0];
            // ShowType 1 stores each door's Warrant as the baseline InsertData compares against,
            // and shows the save button.
            this.RefreshLvMark(dsData.Tables[0], 1);
            dsData.Dispose();
        }

        private void btnInstep_Click(object sender, EventArgs e)
        {
            //获取当前需要同步的设备的控制器信息
            _TerminalNumList = "";
            // Collects each terminal that still has an unsynced row (dFlag = 0) into a comma list
            // for the caller, for example rows for terminals 3 and 7 give ",3,7" and then "3,7".
            DataSet dsSync = dal.GetDataSet("Select Distinct(TerminalNum) as TerminalNum from mWarrant Where dFlag = 0");
            for (int i = 0; i < dsSync.Tables[0].Rows.Count; i++)
                _TerminalNumList += "," + dsSync.Tables[0].Rows[i]["TerminalNum"];
            dsSync.Dispose();
            if (_TerminalNumList.Length > 0)
                _TerminalNumList = _TerminalNumList.Substring(1);

            // Setting DialogResult closes a modal form with OK; the list is then available through
            // TerminalNumList.
            DialogResult = DialogResult.OK;
        }

        #region 搜索查询
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search needs text and a loaded tree.
            if (txtSearchInfo.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入查询条件，可以是编号、卡号或者姓名！", "查询信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            if (tvData.Nodes.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有可定位的人员信息！", "查询信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // The text is matched exactly against name, card number or employee number; only the
            // first matching employee is located.
            string NodeInfo = txtSearchInfo.Text.Trim().Replace("'", "''");
            DataSet dsData = dal.GetDataSet("Select * from sEmployee Where EmployeeName = '" + NodeInfo + "' OR CardID = '" + NodeInfo + "' OR EmployeeID = '" + NodeInfo + "'");
            if (dsData.Tables[0].Rows.Count > 0)
            {
                string NodeTag = dsData.Tables[0].Rows[0]["Account"] + "-" + dsData.Tables[0].Rows[0]["CardID"];
                // Only the subtree under the first root node is searched, and the employee must be
                // shown there with the same "Account-CardID" tag.
                TreeNode tn = GetDestineNode(this.tvData.Nodes[0], NodeTag);
                if (tn != null)
                {
                    tvData.ExpandAll();
                    tvData.SelectedNode = tn;
                    tvData.Focus();
                }
                else
                    System.Windows.Forms.MessageBox.Show("没有符合查询条件的信息！", "查询信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
                System.Windows.Forms.MessageBox.Show("没有符合查询条件的信息！", "查询信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            dsData.Dispose();
        }
        /// <summary>
        /// 获取指定标记的节点
        /// </summary>
        /// <param name="tnData"></param>
        /// <param name="NodeTag"></param>
        /// <returns></returns>
        private TreeNode GetDestineNode(TreeNode tnData, string NodeTag)
        {
            // Depth-first search returning the first node, tnData itself included, whose tag
            // equals NodeTag, or null when none does.
            if (tnData.Tag.ToString().Equals(NodeTag))
                return tnData;
            else
            {
                foreach (TreeNode tn in tnData.Nodes)
                {
                    if (tn.Tag.ToString().Equals(NodeTag))
                        return tn;
                    else if (tn.Nodes.Count > 0)
                    {
                        TreeNode NData = GetDestineNode(tn, NodeTag);
                        if (NData != null)
                            return NData;
                    }
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 自动加载数据
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 starts enabled by the designer and is turned off at once, so this loading
            // runs only on the first tick after the form starts.
            timer1.Enabled = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Text += " > 正在加载信息，请稍候……";

            // Role 1 gets a read-only form: sync, copy, clear and paste are hidden, delete from
            // the grid menu is disabled and renaming is turned off.
            if (frmLogin.GetOperaRole() == 1)
            {
                this.btnInstep.Visible = false;
                this.mnuCopy.Visible = false;
                this.mnuDelete.Visible = false;
                this.mnuPaste.Visible = false;
                this.mnuDeleteWarrant.Enabled = false;
                tvData.LabelEdit = false;
                mnuReName.Visible = false;
            }

            gFunction.NormalFunction Fun = new gFunction.NormalFunction();
            // When the version string starts with either of these two prefixes only the menu
            // captions change; the data and the logic stay the same.
            if (Fun.GetVersion().StartsWith("1111") || Fun.GetVersion().StartsWith("9999"))
            {
                this.mnuPerDepartment.Text = "按物业列表";
                this.mnuGroup.Text = "住户分组";
            }

            //需要门组信息
            if (Fun.HaveGroupDoor())
            {
                this.GetDoorGroup();
                tvGroupDoor.Refresh();
            }
            else
                tvGroupDoor.Enabled = false;

            //加载门列表
            if (tvGroupDoor.Nodes.Count == 0)
            {
                this.GetDoors();
                lvDoor.Refresh();
            }

            // The group view is tried first; if no groups exist the tree is empty and the
            // department view is built instead, so the colours and checkboxes are set to match
            // whichever view was loaded.
            this.mnuPerGroup_Click(sender, new EventArgs());
            if (tvData.Nodes.Count == 0)
            {
                this.GetDepartment();
                tvData.CheckBoxes = true;
                this.mnuPerDepartment.ForeColor = SystemColors.GradientActiveCaption;
                this.mnuPerGroup.ForeColor = SystemColors.ControlText;
            }
            else
            {
                this.mnuPerDepartment.ForeColor = SystemColors.ControlText;
                this.mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
                tvData.CheckBoxes = false;
            }

            this.Text = this.Text.Replace(" > 正在加载信息，请稍候……", "");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void menuQueryDoorWarrant_Click(object sender, EventArgs e)
        {
            // Builds a quoted list of the selected door keys, such as "'3-1','3-2'"; with nothing
            // selected nothing happens.
            string DoorList = "";
            for (int i = 0; i < lvDoor.SelectedItems.Count; i++)
                DoorList += "'" + SqlText(lvDoor.SelectedItems[i].Tag) + "',";
            if (DoorList.Length > 0)
                DoorList = DoorList.Substring(0, DoorList.Length - 1);
            if (DoorList.Length == 0)
                return;

            // Each row's terminal and door are joined as text to match the "TerminalNum-DoorNum"
            // keys; when isNet_DataBase is true the function is called as dbo.cstr.
            string strSQL = "Select * from vWarrant Where (cstr(TerminalNum) + '-' + cstr(DoorNum)) in (" + DoorList + ") and Account>0 Order by Account,CardID";
            if (gFunction.Reg.isNet_DataBase())
                strSQL = strSQL.Replace("cstr", "dbo.cstr");
            DataSet dsData = dal.GetDataSet(strSQL);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dsData.Tables[0];

            // ShowType 0 marks the doors that have permissions but stores no baseline and hides
            // the save button, so this door view cannot be saved.
            this.RefreshLvMark(dsData.Tables[0], 0);
            dsData.Dispose();
        }
        #endregion

        #region 门列表区

        private void lvDoor_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu opens only when an item is under the cursor or some item is already
            // selected, and only for the right button.
            ListViewItem lvItem = lvDoor.GetItemAt(e.X, e.Y);
            if (lvDoor.SelectedItems.Count <= 0 && lvItem == null)
                return;

            if (e.Button.ToString().Equals("Right"))
            {
                cmDoor.Show((Control)sender, new Point(e.X, e.Y));
            }
        }
        #endregion

        #region 门组管理
        private void tvGroupDoor_MouseDown(object sender, MouseEventArgs e)
        {
            // Any click selects the node under the cursor or clears the selection; a right click
            // opens the menu with edit and delete enabled only when a node was hit.
            TreeNode dsNode = tvGroupDoor.GetNodeAt(e.X, e.Y);
            tvGroupDoor.SelectedNode = dsNode;
            if (e.Button.ToString().Equals("Right"))
            {
                cmDoorGroup.Show((Control)sender, new Point(e.X, e.Y));
                if (dsNode == null)
                {
                    tsNewGroup.Enabled = true;
                    tsEditGroup.Enabled = false;
                    tsDeleteGroup.Enabled = false;
                }
                else
                {
                    tsDeleteGroup.Enabled = true;
                    tsNewGroup.Enabled = true;
                    tsEditGroup.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 获取组中门的信息
        /// </summary>
        private void GetCurrItems(string DoorGroupID)
        {
            // Shows only the doors of one door group, read from its DoorGroupMember list of
            // "TerminalNum-DoorNum" keys.
            lvDoor.Items.Clear();

            string strSQL = "Select * from sGroupDoor Where DoorGroupID = " + SqlNumber(DoorGroupID);
            DataSet dsGroup = dal.GetDataSet(strSQL);
            if (dsGroup.Tables[0].Rows.Count > 0)
            {
                string DoorList = dsGroup.Tables[0].Rows[0]["DoorGroupMember"].ToString();
                dsGroup.Dispose();

                strSQL = "Select sTerminal.TerminalNum,sTerminal.TerminalName,sDoor.DoorNum,sDoor.DoorName from sTerminal,sDoor ";
                strSQL += " Where sTerminal.TerminalNum = sDoor.TerminalNum ";
                // The member list "3-1,3-2" is escaped and becomes "'3-1','3-2'" for the IN
                // clause, matched against each door's key built as text.
                strSQL += " and (cstr(sDoor.TerminalNum) + '-' + cstr(sDoor.DoorNum)) in ('" + SqlText(DoorList).Replace(",", "','") + "')";
                strSQL += " Order by sTerminal.TerminalNum,sDoor.DoorNum";
                if (gFunction.Reg.isNet_DataBase())
                    strSQL = strSQL.Replace("cstr", "dbo.cstr");
                dsGroup = dal.GetDataSet(strSQL);
                foreach (DataRow dr in dsGroup.Tables[0].Rows)
                {
                    ListViewItem lvItem = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);
                    lvItem.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                    lvItem.ImageIndex = 0;
                }
            }

            dsGroup.Dispose();

            // Every listed door starts selected.
            for (int i = 0; i < lvDoor.Items.Count; i++)
                lvDoor.Items[i].Selected = true;	//默认为选中
        }

        /// <summary>
        /// 新建组
        /// </summary>
        private void tsNewGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor Group = new frmGroupDoor();
            // A new group passes "," while editing passes "DoorGroupID,Name"; after OK the door
            // list is cleared and the groups are reloaded.
            Group.SetGroupName = ",";

            if (Group.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lvDoor.Items.Clear();
                this.GetDoorGroup();
                tvGroupDoor.Refresh();
            }
        }

        /// <summary>
        /// 编辑组
        /// </summary>
        private void tsEditGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor Group = new frmGroupDoor();
            // After a successful edit the door list is rebuilt for the edited group.
            Group.SetGroupName = tvGroupDoor.SelectedNode.Tag + "," + tvGroupDoor.SelectedNode.Text;
            if (Group.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.GetCurrItems(tvGroupDoor.SelectedNode.Tag.ToString());
            }
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        private void tsDeleteGroup_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除组信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;
            // The door list and group tree are rebuilt only when a row was actually deleted.
            if (dal.ExecSQL("Delete from sGroupDoor where DoorGroupID = " + SqlNumber(tvGroupDoor.SelectedNode.Tag)) > 0)
            {
                MessageBox.Show("组删除成功！");
                lvDoor.Items.Clear();
                this.GetDoorGroup();
                tvGroupDoor.Refresh();
            }
        }

        private void tvGroupDoor_Click(object sender, EventArgs e)
        {
            // Clicking empty space leaves the door list unchanged.
            if (tvGroupDoor.SelectedNode == null)
                return;
            this.GetCurrItems(tvGroupDoor.SelectedNode.Tag.ToString());
        }
        #endregion

        private void RefreshLvMark(DataTable dtData, int ShowType)
        {
            // All marks are cleared first, so doors without a matching row end up unchecked with
            // no stored Warrant.
            foreach (ListViewItem lvItem in lvDoor.Items)
            {
                lvItem.Checked = false;
                lvItem.Selected = false;
                lvItem.ForeColor = SystemColors.WindowText;
                lvItem.ToolTipText = "";
            }

            foreach (DataRow dr in dtData.Rows)
            {
                // Each row is matched to the door item with the same "TerminalNum-DoorNum" key;
                // rows for doors not in the list are ignored, and every row scans the door list
                // from the start.
                foreach (ListViewItem lvItem in lvDoor.Items)
                {
                    if (lvItem.Tag.ToString().Equals(dr["TerminalNum"] + "-" + dr["DoorNum"]))
                    {
                        // The raw Warrant text is kept in ToolTipText only when a save may follow
                        // (ShowType > 0), and InsertData reads it back as the previous state.
                        if (ShowType > 0)
                            lvItem.ToolTipText = dr["Warrant"].ToString();

                        // Any Warrant above 0 counts as granted and checks the door in red;
                        // setting Checked also raises lvDoor_ItemChecked.
                        if (Convert.ToInt32(dr["Warrant"]) > 0)
                        {
                            lvItem.Checked = true;
                            lvItem.ForeColor = Color.Red;
                        }

                        break;
                    }
                }
            }

            if (ShowType == 1)
                btnSaveWarrant.Visible = true;
            else
                btnSaveWarrant.Visible = false;
        }

        private void lvDoor_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Keeps the colour in line with the check state: red for checked, normal text for
            // unchecked, whether the change came from the user or from code.
            if (e.Item.Checked)
                e.Item.ForeColor = Color.Red;
            else
            {
                e.Item.ForeColor = SystemColors.WindowText;
            }
        }

        private void lvDoor_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse flips the check of every selected item, so a click on a door
            // toggles it and the selected doors toggle together.
            foreach (ListViewItem lvItem in lvDoor.SelectedItems)
            {
                lvItem.Checked = !lvItem.Checked;
                if (lvItem.Checked)
                    lvItem.ForeColor = Color.Red;
                else
                {
                    lvItem.ForeColor = SystemColors.WindowText;
                }
            }
        }

        private void btnSaveWarrant_Click(object sender, EventArgs e)
        {
            // Saves the current door checks for the chosen people or group; the FirstCard flag is
            // written as 0.
            this.InsertData(999, false);
        }

        private void tvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any click on a node first clears the grid, the door marks and their stored Warrant
            // values, and disables saving until a node with something to save is loaded below.
            dgData.DataSource = null;
            foreach (ListViewItem lvItem in lvDoor.Items)
            {
                lvItem.Checked = false;
                lvItem.Selected = false;
                lvItem.ForeColor = SystemColors.WindowText;
                lvItem.ToolTipText = "";
            }

            btnSaveWarrant.Enabled = false;
            // ImageIndex 0 is a department or group node; in the department view (checkboxes on)
            // such a node loads nothing and saving stays disabled.
            if (tvData.SelectedNode.ImageIndex.Equals(0))
            {
                if (!tvData.CheckBoxes)
                {
                    // A group tag "0-GroupID" gives Account 0 and CardID GroupID, the key under
                    // which group rows are queried in vGroupWarrant.
                    string Account = SqlNumber(tvData.SelectedNode.Tag.ToString().Split('-')[0]);
                    string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
                    string strSQL = "Select * from vGroupWarrant Where Account = " + Account + " and CardID = '" + CardID + "'";
                    DataSet dsData = dal.GetDataSet(strSQL);
                    dgData.AutoGenerateColumns = false;
                    dgData.DataSource = dsData.Tables[0];
                    this.RefreshLvMark(dsData.Tables[0], 1);
                    // The grid filter is set to this group so later reloads through
                    // GetData(string) show its rows.
                    dgData.Tag = "Account = " + Account + " and CardID = '" + CardID + "'";
                    btnSaveWarrant.Enabled = true;
                }
            }
            else
            {
                string Account = SqlNumber(tvData.SelectedNode.Tag.ToString().Split('-')[0]);
                string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
                string strSQL = "Select * from vWarrant Where Account = " + Account + " and CardID = '" + CardID + "'";

                DataSet dsData = dal.GetDataSet(strSQL);
                // A person with no rows of their own shows the rows of the first group whose
                // member list contains their Account, matched the same comma-wrapped way as in
                // mnuQuery_Click.
                if (dsData.Tables[0].Rows.Count == 0)
                {
                    DataSet dsGroup = dal.GetDataSet("Select * from sGroup Where (',' + GroupMember + ',') Like '%," + Account + ",%'");
                    if (dsGroup.Tables[0].Rows.Count > 0)
                    {
                        strSQL = "Select * from vGroupWarrant Where CardID = '" + SqlText(dsGroup.Tables[0].Rows[0]["GroupID"]) + "'";
                        dsData = dal.GetDataSet(strSQL);
                    }
                    dsGroup.Dispose();
                }

                dgData.AutoGenerateColumns = false;
                dgData.DataSource = dsData.Tables[0];
                this.RefreshLvMark(dsData.Tables[0], 1);
                dsData.Dispose();
                // The filter is set to the person even when a group's rows were shown, so a reload
                // after deleting shows the person's own rows.
                dgData.Tag = "Account = " + Account + " and CardID = '" + CardID + "'";
                btnSaveWarrant.Enabled = true;
            }
        }

        /// <summary>
        /// Checks every door; each change raises lvDoor_ItemChecked, which colours it.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDoor.Items.Count; i++)
                lvDoor.Items[i].Checked = true;
        }

        /// <summary>
        /// Clears every door check, recoloured through lvDoor_ItemChecked.
        /// </summary>
        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDoor.Items.Count; i++)
                lvDoor.Items[i].Checked = false;
        }

        /// <summary>
        /// Inverts each door's check state one by one.
        /// </summary>
        private void btnSelectReverse_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDoor.Items.Count; i++)
                lvDoor.Items[i].Checked = !lvDoor.Items[i].Checked;
        }


    }
}
