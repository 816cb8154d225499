/*
 * Runs a Windows Forms screen that grants, lists, copies and removes per-door validity periods
 * (rows in mDeadline) for cardholding employees, all through SQL text sent to one
 * ADODAL.ADOFactory. A one-shot timer fills the door list from sDoor/sTerminal and a checkbox tree
 * of departments and employees; employee nodes carry an "Account-CardID" tag and door items a
 * "TerminalNum-DoorNum" tag, and every query and save splits these tags back apart. Saving pairs
 * each checked employee with each selected door, then shows only rows newer than the highest ID
 * seen before the save. That ID is kept in dgData.Tag so later deletes can refresh the same result
 * set. The context menus query, copy, paste and clear one employee's rows, or delete the grid rows
 * picked with a right click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace IxroTia.Controller
{
    public partial class frmDeadline : Form
    {

        /// <summary>
        /// Comma-separated terminal numbers that narrow GetDoors; an empty string means all doors,
        /// and a non-empty value goes verbatim inside IN (...), so it must already be a list of
        /// numbers.
        /// </summary>
        private string _TerminalNumList = "";
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// Tag of the employee node chosen with the copy menu, in "Account-CardID" form;
        /// mnuPaste_Click reads it and stays disabled until mnuCopy_Click sets it.
        /// </summary>
        private string _CopyTag = "";

        public frmDeadline()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and treats
        /// null as empty; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Accepts only an optional sign and digits after trimming, and rewrites them in invariant
        /// form; " 42 " gives "42", while "4a" throws FormatException and a value beyond long
        /// throws OverflowException, which stops the calling handler.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return long.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is enabled in the designer, so this first tick runs after the form is
            // shown; switching it off at once makes the loading happen only once.
            timer1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            this.Text = this.Text + " > 正在加载信息，请稍候……";

            GetDoors();
            GetDepartment();

            // Removes the exact suffix added above, so both strings must stay identical or the
            // title keeps the notice.
            this.Text = this.Text.Replace(" > 正在加载信息，请稍候……", "");
            Cursor.Current = Cursors.Default;
        }

        //获取门信息
        private void GetDoors()
        {
            lvDoor.Items.Clear();
            string SQLString = "SELECT sDoor.TerminalNum, sTerminal.TerminalName, sDoor.DoorNum, sDoor.DoorName ";
            SQLString += " FROM sDoor INNER JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum ";
            if (_TerminalNumList.Length > 0)
                SQLString = SQLString + " Where sDoor.TerminalNum in (" + _TerminalNumList + ")";
            SQLString += " Order by sDoor.TerminalNum,sDoor.DoorNum";

            DataSet ds = dal.GetDataSet(SQLString);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The icon index passed to Add is replaced two lines below; index 0 is the only
                // image in imageList1.
                ListViewItem item = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);
                // For example terminal 3, door 2 gives the tag "3-2"; btnSave_Click splits it on
                // '-', and menuQueryDoorWarrant_Click compares it with the same text built in SQL.
                item.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                item.ImageIndex = 0;
            }
            ds.Dispose();
        }
        //获取单位信息
        private void GetDepartment()
        {
            tvData.Nodes.Clear();
            // Only the first department whose ParentID is '000' becomes the root; any other such
            // rows are not shown.
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                // With no root department the code writes one to the table and builds a matching
                // root node, so the rest of the form can always rely on tvData.Nodes[0] existing.
                dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                tvData.Nodes.Add("001-总部");
                tvData.Nodes[0].Tag = "001";
            }
            else
            {
                tvData.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentID"] + "-" + ds.Tables[0].Rows[0]["DepartmentName"]);
                tvData.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];
            }
            tvData.Nodes[0].ImageIndex = 0;
            tvData.Nodes[0].SelectedImageIndex = 0;

            // The root's own employees are added before its sub-departments, so in every
            // department node the employees come first and the child departments after them.
            GetEmployee(tvData.Nodes[0].Tag.ToString(), tvData.Nodes[0]);

            ds.Dispose();
            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString());
            tvData.Nodes[0].Expand();
        }
        /// <summary>
        /// Builds the tree depth-first: for each child department it adds the node, then its
        /// employees, then recurses into that child, issuing two queries per department. The
        /// ParentID links must form a tree, since a cycle would recurse without end.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + SqlText(ParentID) + "' order by iDepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose();
                return;
            }

            TreeNode tn;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                tn = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                tn.Tag = dr["DepartmentID"];
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                ParentNode.Nodes.Add(tn);

                GetEmployee(dr["DepartmentID"].ToString(), tn);
                FindChildNode(tn, dr["DepartmentID"].ToString());
            }
            ds.Dispose();
        }
        //读取单位下的员工信息
        private void GetEmployee(string DepartmentID, TreeNode ParentNode)
        {
            // Employees whose CardID is null, empty or '00000000', or whose Status is 'X', get no
            // node, so they can be neither granted periods nor found by the search.
            string SQLString = "Select * from sEmployee Where DepartmentID = '" + SqlText(DepartmentID) + "' And CardID is not null and CardID <> '00000000' and CardID <> ''";
            SQLString += " And Status <> 'X' Order by EmployeeID";
            DataSet ds = dal.GetDataSet(SQLString);
            TreeNode tn;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                tn = new TreeNode(dr["EmployeeID"] + "-" + dr["EmployeeName"]);
                // Employee tags are "Account-CardID" while department tags hold only the ID; the
                // '-' and the image index 1 are what other methods use to tell the two kinds
                // apart.
                tn.Tag = dr["Account"] + "-" + dr["CardID"];
                tn.ImageIndex = 1;
                tn.SelectedImageIndex = 1;
                ParentNode.Nodes.Add(tn);
            }
            ds.Dispose();
        }
        //子节点选中状态
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                // Setting Checked from code raises AfterCheck with an Unknown action, which
                // tvData_AfterCheck ignores, so this loop alone sets the whole subtree.
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }
        //选中事件
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Skips events raised by code, which keeps the parent and child updates below from
            // cascading again; without it, marking a parent checked would check all of its
            // children.
            if (e.Action == TreeViewAction.Unknown) return;

            if (e.Node.Nodes.Count > 0)
            {
                e.Node.ForeColor = SystemColors.WindowText;
                CheckAllChildNodes(e.Node, e.Node.Checked);
            }
            if (e.Node.Parent != null)
            {
                // Walks from the clicked node to the root, so each ancestor ends up checked
                // exactly when at least one of its children is checked.
                TreeNode tn = e.Node;
                while (tn.Parent != null)
                {
                    SetParentChecked(tn);
                    tn = tn.Parent;
                }
            }
        }
        //设置当前节点的父节点的状态
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {
                // Example: a parent with children A and B, A checked; unchecking B sets the parent
                // false and then back to true because A is still checked, and only unchecking both
                // leaves it clear.
                if (tn.Checked)
                    tn.Parent.Checked = true;
                else
                {
                    tn.Parent.Checked = false;
                    foreach (TreeNode tn1 in tn.Parent.Nodes)
                        if (tn1.Checked && tn1 != tn)
                            tn.Parent.Checked = true;
                }
            }
        }
        private void tvData_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tn = tvData.GetNodeAt(e.X, e.Y);
            // Selecting on any button press lets the menu handlers read the node under the pointer
            // from SelectedNode.
            tvData.SelectedNode = tn;
            if (e.Button == MouseButtons.Right)
            {
                // All three items start disabled and are enabled only for an employee node,
                // recognised by a '-' in its tag; empty space and department nodes leave them off.
                // Paste is governed only by mnuCopy_Click.
                mnuCopy.Enabled = false;
                mnuDelete.Enabled = false;
                mnuQuery.Enabled = false;
                cmMenu.Show((Control)sender, new Point(e.X, e.Y));

                if (tn == null)
                    return;

                if (tn.Tag.ToString().Split('-').Length > 1)
                {
                    mnuCopy.Enabled = true;
                    mnuDelete.Enabled = true;
                    mnuQuery.Enabled = true;
                }
            }
        }

        private void lvDoor_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem item = lvDoor.GetItemAt(e.X, e.Y);
            // Leaves only when nothing is selected and the pointer is over no item; a right click
            // anywhere else opens the door menu, which works on the selected items.
            if (lvDoor.SelectedItems.Count <= 0 && item == null) return;

            if (e.Button == MouseButtons.Right)
            {
                cmDoor.Show((Control)sender, new Point(e.X, e.Y));
            }
        }
        //查找
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearchInfo.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入查询条件，可以是编号、卡号或者姓名！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (tvData.Nodes.Count == 0)
            {
                MessageBox.Show("没有可定位的人员信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string SQLString = txtSearchInfo.Text.Trim().Replace("'", "''");
            // Matches the text against name, card number or employee number, and uses only the
            // first row returned; for two people with the same name, the first row is the one
            // located.
            DataSet ds = dal.GetDataSet("Select * from sEmployee Where EmployeeName = '" + SQLString + "' OR CardID = '" + SQLString + "' OR EmployeeID = '" + SQLString + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string NodeTag = ds.Tables[0].Rows[0]["Account"] + "-" + ds.Tables[0].Rows[0]["CardID"];
                // The node is found by its "Account-CardID" tag; an employee filtered out by
                // GetEmployee exists in the table but has no node, and gets the not-found message.
                TreeNode tn = GetDestineNode(tvData.Nodes[0], NodeTag);
                if (tn != null)
                {
                    tvData.ExpandAll();
                    tvData.SelectedNode = tn;
                    tvData.Focus();
                }
                else
                    MessageBox.Show("没有符合查询条件的信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MessageBox.Show("没有符合查询条件的信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ds.Dispose();
        }
        /// <summary>
        /// Depth-first search that tests the node itself, then each child, before descending into
        /// that child, so with duplicate tags the first in tree order is returned, and null means
        /// no match.
        /// </summary>
        private TreeNode GetDestineNode(TreeNode tnData, string NodeTag)
        {
            if (tnData.Tag.ToString().Equals(NodeTag))
                return tnData;

            TreeNode tn = null;
            foreach (TreeNode node in tnData.Nodes)
            {
                if (node.Tag.ToString().Equals(NodeTag))
                    return node;

                if (node.Nodes.Count > 0)
                {
                    tn = GetDestineNode(node, NodeTag);
                    if (tn != null) return tn;
                }
            }
            return null;
        }

        private void frmDeadline_Load(object sender, EventArgs e)
        {
            // The default period runs from tomorrow to one week from now.
            dtpStartDate.Value = DateTime.Now.AddDays(1);
            dtpEndDate.Value = DateTime.Now.AddDays(7);
        }
        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            string EmployeeList = "";
            // Collects the checked employee tags below the root as "tag," pieces; the trailing
            // comma is cut off below, giving for example "12-0001,15-0002".
            GetEmployeeList(ref EmployeeList, tvData.Nodes[0]);
            if (EmployeeList.Length > 0)
                EmployeeList = EmployeeList.Substring(0, EmployeeList.Length - 1);
            else
            {
                MessageBox.Show("请选择待设置权限的人员或组信息！", "有效期设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (lvDoor.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择门信息！", "有效期设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The first time slot is required: 00:00–00:00 counts as unset, and a start not before
            // its end is refused.
            if (dtpStartTime1.Value.ToString("HH:mm").Equals("00:00") && dtpEndTime1.Value.ToString("HH:mm").Equals("00:00"))
            {
                MessageBox.Show("请设置通行时间段信息！", "有效期设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // These comparisons use the whole DateTime, so they act as time comparisons only while
            // the pickers keep the same date part, as the designer gives them.
            if (dtpStartTime1.Value >= dtpEndTime1.Value)
            {
                MessageBox.Show("请设置有效的通行时间段！", "有效期设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpStartTime1.Focus();
                return;
            }
            string TimeArea = dtpStartTime1.Value.ToString("HH:mm") + "-" + dtpEndTime1.Value.ToString("HH:mm");
            // Slots 2 and 3 are added only when their start is not 00:00, falls before their end
            // and comes after the previous slot's end; slot 3 is checked against slot 2's end even
            // when slot 2 was skipped. Example: 08:00-12:00 and 13:00-17:00 with slot 3 unset give
            // "08:00-12:00,13:00-17:00".
            if (dtpStartTime2.Value.ToString("HH:mm") != "00:00" && dtpStartTime2.Value < dtpEndTime2.Value && dtpStartTime2.Value > dtpEndTime1.Value)
                TimeArea = TimeArea + "," + dtpStartTime2.Value.ToString("HH:mm") + "-" + dtpEndTime2.Value.ToString("HH:mm");
            if (dtpStartTime3.Value.ToString("HH:mm") != "00:00" && dtpStartTime3.Value < dtpEndTime3.Value && dtpStartTime3.Value > dtpEndTime2.Value)
                TimeArea = TimeArea + "," + dtpStartTime3.Value.ToString("HH:mm") + "-" + dtpEndTime3.Value.ToString("HH:mm");

            Cursor.Current = Cursors.WaitCursor;
            // Each door and employee pair needs a delete and an insert; 2 doors and 3 employees
            // give 6 pairs and 12 statements.
            int num = lvDoor.SelectedItems.Count * EmployeeList.Split(',').Length;
            string[] sql = new string[num * 2];
            //得到有效期开始ID
            int LastID = 0;
            // The highest existing ID, read before inserting, separates old rows from new ones;
            // GetData shows only rows above it, and dgData.Tag keeps it for refreshes after
            // deletes.
            DataSet ds = dal.GetDataSet("Select Top 1 * from mDeadline Order by ID desc");
            if (ds.Tables[0].Rows.Count > 0) LastID = Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
            ds.Dispose();
            dgData.Tag = LastID;

            num = 0;
            foreach (ListViewItem item in lvDoor.SelectedItems)
            {
                string term = SqlNumber(item.Tag.ToString().Split('-')[0]);
                string door = SqlNumber(item.Tag.ToString().Split('-')[1]);
                for (int i = 0; i < EmployeeList.Split(',').Length; i++)
                {
                    // Keeps the window responsive while the statement list is built, as this
                    // handler runs on the UI thread.
                    Application.DoEvents();
                    // Account goes into SQL unquoted, so SqlNumber makes a non-numeric account
                    // throw here before anything is executed.
                    string account = SqlNumber(EmployeeList.Split(',')[i].Split('-')[0]);
                    string cardid = SqlText(EmployeeList.Split(',')[i].Split('-')[1]);
                    // Removing the row with the same card, door and start date first means saving
                    // again replaces that period instead of adding a second row for it.
                    sql[num++] = "Delete from mDeadline Where CardID = '" + cardid + "' and TerminalNum = " + term + " and DoorNum = " + door + " and StartDate = '" + dtpStartDate.Value.ToString("yyyy-MM-dd") + "'";
                    sql[num++] = "Insert into mDeadline(Account,CardID,TerminalNum,DoorNum,StartDate,EndDate,TimeArea) Values(" + account + ",'" + cardid + "'," + term + "," + door + ",'" + dtpStartDate.Value.ToString("yyyy-MM-dd") + "','" + dtpEndDate.Value.ToString("yyyy-MM-dd") + "','" + TimeArea + "')";
                }
            }
            // The grid is refreshed only when ExecSQL returns a positive count.
            if (dal.ExecSQL(sql) > 0)
                GetData(LastID);
            Cursor.Current = Cursors.Default;
        }

        private void GetEmployeeList(ref string EmployeeList, TreeNode ParentNode)
        {
            foreach (TreeNode tn in ParentNode.Nodes)
            {
                // Only nodes with image index 1 are employees, so a checked department adds
                // nothing itself; its employees count only if they are checked too.
                if (tn.Checked && tn.ImageIndex == 1)
                    EmployeeList += tn.Tag + ",";
                if (tn.Nodes.Count > 0) GetEmployeeList(ref EmployeeList, tn);
            }
        }
        /// <summary>
        /// Loads every period whose ID is above the given one, joined with employee, door and
        /// terminal names.
        /// </summary>
        private void GetData(int ID)
        {
            string SQLString = "SELECT mDeadLine.ID, mDeadline.CardID, sEmployee.EmployeeID,sEmployee.EmployeeName, mDeadline.TerminalNum, ";
            SQLString += "sTerminal.TerminalName, mDeadline.DoorNum, sDoor.DoorName, mDeadline.StartDate, ";
            SQLString += "mDeadline.EndDate, mDeadline.TimeArea FROM mDeadline,sEmployee,sTerminal,sDoor";
            SQLString += " Where mDeadline.Account = sEmployee.Account and mDeadline.TerminalNum = sDoor.TerminalNum and mDeadline.DoorNum = sDoor.DoorNum ";
            SQLString += " and mDeadline.TerminalNum = sTerminal.TerminalNum and mDeadline.ID > " + ID + " Order by sEmployee.EmployeeID";
            DataSet ds = dal.GetDataSet(SQLString);
            // The two added columns match the DataPropertyName of the designer's door and period
            // columns; with AutoGenerateColumns off, only the designer columns appear.
            ds.Tables[0].Columns.Add("DoorInfo", typeof(string));
            ds.Tables[0].Columns.Add("DeadLine", typeof(string));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // For example terminal name "T1" and door name "Front" display as "T1-Front".
                dr["DoorInfo"] = dr["TerminalName"] + "-" + dr["DoorName"];
                dr["DeadLine"] = dr["StartDate"] + " → " + dr["EndDate"] ?? "";
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentCell == null) return;
            // The last column holds the delete image, so clicking any cell in it asks to remove
            // that row's period.
            if (dgData.CurrentCell.ColumnIndex == dgData.ColumnCount - 1)
            {
                // Operators whose role value is 1 may view periods but not delete them, and the
                // same check guards copy, clear and the grid's delete menu.
                if (frmLogin.GetOperaRole() == 1)
                {
                    MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                DialogResult res = MessageBox.Show("确定删除此条有效期信息吗？", "删除有效期", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No) return;
                int ID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
                int num = dal.UpdateRecordset("Delete from mDeadLine Where ID = " + ID);
                // Before any save dgData.Tag is null and Convert.ToInt32 gives 0, so this refresh
                // lists every row with a positive ID.
                GetData(Convert.ToInt32(dgData.Tag));
            }
        }
        //菜单
        private void menuQueryDoorWarrant_Click(object sender, EventArgs e)
        {
            string DoorList = "";
            for (int i = 0; i < lvDoor.SelectedItems.Count; i++)
                DoorList = DoorList + "'" + SqlText(Convert.ToString(lvDoor.SelectedItems[i].Tag)) + "',";
            if (DoorList.Length > 0)
                DoorList = DoorList.Substring(0, DoorList.Length - 1);
            if (DoorList.Length == 0) return;

            string SQLString = "SELECT mDeadLine.ID, mDeadline.CardID, sEmployee.EmployeeID,sEmployee.EmployeeName, mDeadline.TerminalNum, ";
            SQLString += "sTerminal.TerminalName, mDeadline.DoorNum, sDoor.DoorName, mDeadline.StartDate, ";
            SQLString += "mDeadline.EndDate, mDeadline.TimeArea FROM mDeadline INNER JOIN sEmployee ON mDeadline.Account = sEmployee.Account INNER JOIN ";
            SQLString += " sDoor ON mDeadline.TerminalNum = sDoor.TerminalNum AND mDeadline.DoorNum = sDoor.DoorNum INNER JOIN ";
            SQLString += " sTerminal ON mDeadline.TerminalNum = sTerminal.TerminalNum ";
            // Rebuilds "TerminalNum-DoorNum" from each row with cstr so it can be matched against
            // the door tags.
            SQLString = SQLString + " Where (cstr(mDeadline.TerminalNum) + '-' + cstr(mDeadline.DoorNum)) in (" + DoorList + ") Order by EmployeeID";
            // When gFunction.Reg.isNet_DataBase() is true, every cstr call is qualified as
            // dbo.cstr.
            if (gFunction.Reg.isNet_DataBase()) SQLString = SQLString.Replace("cstr", "dbo.cstr");
            DataSet ds = dal.GetDataSet(SQLString);
            ds.Tables[0].Columns.Add("DoorInfo", typeof(string));
            ds.Tables[0].Columns.Add("DeadLine", typeof(string));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dr["DoorInfo"] = dr["TerminalName"] + "-" + dr["DoorName"];
                dr["DeadLine"] = dr["StartDate"] + " → " + dr["EndDate"] ?? "";
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void mnuQuery_Click(object sender, EventArgs e)
        {
            // Relies on the selected node being an employee; the menu enables this item only for
            // such nodes. Paste and clear call this handler to refresh the grid.
            string Account = tvData.SelectedNode.Tag.ToString().Split('-')[0];
            string CardID = tvData.SelectedNode.Tag.ToString().Split('-')[1];

            //有效期
            string SQLString = "SELECT mDeadLine.ID, mDeadline.CardID, sEmployee.EmployeeID,sEmployee.EmployeeName, mDeadline.TerminalNum, ";
            SQLString += "sTerminal.TerminalName, mDeadline.DoorNum, sDoor.DoorName, mDeadline.StartDate, ";
            SQLString += "mDeadline.EndDate, mDeadline.TimeArea FROM mDeadline,sEmployee,sDoor,sTerminal ";
            SQLString += " Where mDeadline.Account = sEmployee.Account and  mDeadline.TerminalNum = sDoor.TerminalNum and mDeadline.DoorNum = sDoor.DoorNum ";
            SQLString += " and mDeadline.TerminalNum = sTerminal.TerminalNum ";
            SQLString = SQLString + " and mDeadLine.Account = " + SqlNumber(Account) + " and mDeadLine.CardID = '" + SqlText(CardID) + "' Order by mDeadLine.CardID";
            DataSet ds = dal.GetDataSet(SQLString);
            ds.Tables[0].Columns.Add("DoorInfo", typeof(string));
            ds.Tables[0].Columns.Add("DeadLine", typeof(string));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dr["DoorInfo"] = dr["TerminalName"] + "-" + dr["DoorName"];
                dr["DeadLine"] = dr["StartDate"] + " → " + dr["EndDate"] ?? "";
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }
        //复制权限
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (frmLogin.GetOperaRole() == 1)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Stores the source employee and enables paste; nothing is read from the database
            // until paste runs.
            _CopyTag = tvData.SelectedNode.Tag.ToString();
            mnuPaste.Enabled = true;
        }
        //粘贴权限
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            //先清空当前权限
            if (tvData.SelectedNode == null || tvData.SelectedNode.Tag.ToString().Split('-').Length < 2) return;
            // Pasting onto the source employee would delete the very rows it is about to copy, so
            // that case returns before any statement runs.
            if (tvData.SelectedNode.Tag.ToString() == _CopyTag) return;
            string CurrAccount = SqlNumber(tvData.SelectedNode.Tag.ToString().Split('-')[0]);
            string CurrCardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
            string[] SQLString = new string[2];
            // The target's periods are deleted first, then the source's rows are inserted with the
            // target's account and card, so the target ends up holding an exact copy.
            SQLString[0] = "Delete from mDeadline Where Account = " + CurrAccount + " and CardID = '" + CurrCardID + "'";
            //开始复制权限
            SQLString[1] = " Select " + CurrAccount + ",'" + CurrCardID + "',TerminalNum,DoorNum,StartDate,EndDate,TimeArea from mDeadline Where Account = " + SqlNumber(_CopyTag.Split('-')[0]) + " and CardID = '" + SqlText(_CopyTag.Split('-')[1]) + "'";
            SQLString[1] = "Insert into mDeadline(Account,CardID,TerminalNum,DoorNum,StartDate,EndDate,TimeArea) " + SQLString[1];

            int num = dal.ExecSQL(SQLString);
            if (num > 0)
            {
                MessageBox.Show("有效期复制成功！", "粘贴有效期", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mnuQuery_Click(sender, e);
            }
            else
                MessageBox.Show("没有有效期信息被复制！", "粘贴有效期", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        //清除权限
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (frmLogin.GetOperaRole() == 1)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("确定清除当前人员的有效期设置吗？", "清除有效期", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            string Account = tvData.SelectedNode.Tag.ToString().Split('-')[0];
            string CardID = tvData.SelectedNode.Tag.ToString().Split('-')[1];

            //有效期
            int num = dal.UpdateRecordset("Delete from mDeadline Where Account = " + SqlNumber(Account) + " and CardID = '" + SqlText(CardID) + "'");
            // The count is whatever UpdateRecordset returns for the delete, and the grid is then
            // refreshed for this employee.
            MessageBox.Show("共清除 " + num + " 条有效期信息！", "清除有效期", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mnuQuery_Click(sender, e);
        }
        //菜单
        private void mnuDeleteDeadline_Click(object sender, EventArgs e)
        {
            if (frmLogin.GetOperaRole() == 1)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DialogResult res = MessageBox.Show("确定删除选定有效期信息吗？", "删除有效期", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Cancel) return;
            // One delete statement per selected grid row, keyed by the hidden ID column, all sent
            // in one ExecSQL call.
            string[] SQLString = new string[dgData.SelectedRows.Count];
            for (int i = 0; i < dgData.SelectedRows.Count; i++)
            {
                int ID = Convert.ToInt32(dgData.SelectedRows[i].Cells["ID"].Value);
                SQLString[i] = "Delete from mDeadline Where ID = " + ID;
            }
            dal.ExecSQL(SQLString);
            GetData(Convert.ToInt32(dgData.Tag));
        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo myHitTest = dgData.HitTest(e.X, e.Y);
                if (myHitTest.RowIndex < 0)
                    return;

                // Right-clicking marks the row under the pointer as selected, adding it to any
                // rows already selected, so the delete menu acts on it; clicks on headers or empty
                // space show no menu.
                dgData.Rows[myHitTest.RowIndex].Selected = true;
                cmWarrant.Show((Control)sender, new Point(e.X, e.Y));
            }
        }
    }
}
