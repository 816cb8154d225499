/*
 * Manages departments and the people and access cards under them in one dialog: a department tree
 * on the left and a people grid on the right, both read and written through dal with SQL strings.
 * Load only caches the department table and starts timer1. The first tick reads the edit switch
 * from Setup.ini, seeds card types, builds the tree from the cached gDepartment and loads the
 * root's people. A click on a tree node reloads the grid through GetEmployee, and
 * dgData_DataBindingComplete then numbers, colors and fills each row. Right-click menus on tree
 * and grid drive department and card actions, which change sEmployee.Status or CardID, update
 * mWarrant flags, then reload the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using gFunction;
using RWini;

namespace IxroTia.Account
{
    public partial class frmAccount : Form
    {
        #region 内部变量
        /// <summary>
        /// Counts department nodes added to the tree; nothing here resets it, so it keeps counting
        /// across rebuilds. FindChildNode uses it to pace UI updates, and mnuNewDepartment adds to
        /// it.
        /// </summary>
        public Int32 DepartmentNum = 0;
        /// <summary>
        /// Edit switch read from Setup.ini in timer1_Tick: any value above 0 shows the add, import
        /// and photo controls, and 0 also detaches both right-click handlers.
        /// </summary>
        private Int32 enEditAccount = 1;
        /// <summary>
        /// Cached copy of the whole sDepartment table the tree is built from. It is public, so a
        /// caller may fill it before the form loads; Load queries only while it is still null. Only
        /// mnuNewDepartment reloads it, so renames and deletes leave the cached rows as they were.
        /// </summary>
        public DataSet gDepartment = null;
        /// <summary>
        /// Data-access object shared by every query in the form; each call passes a complete SQL
        /// string.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        #endregion

        public frmAccount()
        {
            InitializeComponent();
        }

        private void frmAccount_Load(object sender, EventArgs e)
        {
            if (gDepartment == null) gDepartment = dal.GetDataSet("Select * from sDepartment order by iDepartmentID");
            // Role 1 gets a view-only form: the create, import and photo entries are disabled and
            // both MouseDown handlers are detached, so no right-click menu can open.
            if (frmLogin.GetOperaRole() == 1)
            {
                btnNewDepartment.Enabled = false;
                btnNewEmployee.Enabled = false;
                tmImportEmployee.Enabled = false;
                tmBatchRefreshPhoto.Enabled = false;
                dgData.MouseDown -= new MouseEventHandler(dgData_MouseDown);
                tvData.MouseDown -= new MouseEventHandler(tvData_MouseDown);
            }
            // The heavy loading happens in timer1_Tick, which runs from the message loop after
            // Load has returned.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the tree from gDepartment. The first row whose ParentID is '000' becomes the
        /// single root, and FindChildNode then fills the branches depth-first. Only one root is
        /// shown even if several rows have ParentID '000'.
        /// </summary>
        private void GetDepartment()
        {
            tvData.Nodes.Clear();

            DataSet xDepartment = new DataSet();
            DataView dView = new DataView(gDepartment.Tables[0]);
            dView.RowFilter = " ParentID = '000'";
            dView.RowStateFilter = DataViewRowState.OriginalRows;  //这条比较重要,加上之后就可以筛选出你要的内容   
            DataTable NewDt = dView.ToTable();                     //这条比较重要,如果不加最后筛选的出来的内容不会保存下来   
            xDepartment.Tables.Clear();
            xDepartment.Tables.Add(NewDt);
            // With no root row, a root with ID 001 is inserted; its name depends on whether the
            // version string starts with 9999. The new row is not added to gDepartment, so the
            // child lookup for "001" still reads the cached table.
            if (xDepartment.Tables[0].Rows.Count == 0)
            {
                NormalFunction SL = new NormalFunction();
                if (SL.GetVersion().StartsWith("9999"))
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','物业','000')");
                    tvData.Nodes.Add("001-物业");
                    tvData.Nodes[0].Name = "001";
                    tvData.Nodes[0].Tag = "001";
                }
                else
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                    tvData.Nodes.Add("001-总部");
                    tvData.Nodes[0].Name = "001";
                    tvData.Nodes[0].Tag = "001";
                }
            }
            else
            {
                // Node text is "ID-Name", e.g. "001-总部", while Name and Tag hold only the ID;
                // tvData_AfterLabelEdit, GetEmployee and GetDestineNode rely on this split.
                tvData.Nodes.Add(xDepartment.Tables[0].Rows[0]["DepartmentID"] + "-" + xDepartment.Tables[0].Rows[0]["DepartmentName"]);
                tvData.Nodes[0].Tag = xDepartment.Tables[0].Rows[0]["DepartmentID"];
                tvData.Nodes[0].Name = xDepartment.Tables[0].Rows[0]["DepartmentID"].ToString();
            }
            xDepartment.Dispose();
            // Image 0 (Group) marks nodes that have children; FindChildNode gives new nodes image
            // 1 (Department) and switches a parent to 0 once a child is found.
            tvData.Nodes[0].ImageIndex = 0;
            tvData.Nodes[0].SelectedImageIndex = 0;
            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString());
            tvData.Nodes[0].Expand();
        }

        /// <summary>
        /// Recursively adds every department whose ParentID equals ParentID under ParentNode,
        /// depth-first, filtering the cached table on each call. A node with no children returns at
        /// once and keeps the leaf image.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            // Pumps messages so the window stays responsive during a long build; the count is
            // checked on entry, so this fires whenever it is a multiple of 100 there, such as 0,
            // 100 or 200.
            if (DepartmentNum % 100 == 0) Application.DoEvents();
            DataSet xData = new DataSet();
            DataView dView = new DataView(gDepartment.Tables[0]);
            // Quotes in the ID are doubled so the filter expression stays valid.
            dView.RowFilter = "ParentID = '" + ParentID.Replace("'", "''") + "'";
            dView.RowStateFilter = DataViewRowState.OriginalRows;  //这条比较重要,加上之后就可以筛选出你要的内容   
            DataTable NewDt = dView.ToTable();                     //这条比较重要,如果不加最后筛选的出来的内容不会保存下来   
            xData.Tables.Clear();
            xData.Tables.Add(NewDt);

            if (xData.Tables[0].Rows.Count == 0)
            {
                xData.Dispose();
                return;
            }
            ParentNode.ImageIndex = 0;
            ParentNode.SelectedImageIndex = 0;
            foreach (DataRow dr in xData.Tables[0].Rows)
            {
                TreeNode newNode = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                newNode.Tag = dr["DepartmentID"];
                newNode.Name = dr["DepartmentID"].ToString();
                newNode.ImageIndex = 1;
                newNode.SelectedImageIndex = 1;
                ParentNode.Nodes.Add(newNode);

                this.DepartmentNum++;
                // Only when the counter reaches exactly 30 is the tree repainted with the root
                // expanded, so the first branches appear while the rest still loads. Because the
                // counter is not reset, a later rebuild skips this.
                if (this.DepartmentNum == 30)
                {
                    this.tvData.Refresh();
                    this.tvData.Nodes[0].Expand();
                    Application.DoEvents();
                }
                FindChildNode(newNode, dr["DepartmentID"].ToString());
            }

            xData.Dispose();
        }

        /// <summary>
        /// A right-click does not move the TreeView selection by itself; selecting the node under
        /// the cursor makes GetEmployee and the department menu items act on the clicked node.
        /// </summary>
        private void tvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode selectedNode = tvData.GetNodeAt(e.X, e.Y);
            tvData.SelectedNode = selectedNode;
            GetEmployee();
        }

        private void tvData_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit ends without a change, so nothing is written.
            if (e.Label == null) return;
            TreeNode newNode = e.Node;
            if (e.Label.Trim().Equals(""))
            {
                MessageBox.Show("请填写节点名称！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tvData.SelectedNode = e.Node;
                e.CancelEdit = true;
            }
            else
            {
                string xDepartmentName = e.Label.Trim();
                // Split always returns at least one part, so the saved name is the text after the
                // last '-': "001-Head" saves "Head", and "A-B" saves only "B". The tree keeps the
                // label exactly as typed.
                if (xDepartmentName.Split('-').Length != 0) xDepartmentName = xDepartmentName.Split('-')[xDepartmentName.Split('-').Length - 1];
                dal.UpdateRecordset("Update sDepartment Set DepartmentName = '" + xDepartmentName.Replace("'", "''") + "' Where DepartmentID = '" + newNode.Tag.ToString().Replace("'", "''") + "'");
            }
        }

        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            // Selecting only the current row first keeps the highlighted row in line with the row
            // ShowEmployee reads.
            if (dgData.CurrentCell != null)
            {
               dgData.ClearSelection();
                dgData.Rows[dgData.CurrentCell.RowIndex].Selected = true;
                ShowEmployee();
            }
            
        }

        private void tvData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens only over a node, at the click point relative to the tree.
                if (tvData.GetNodeAt(e.X, e.Y) != null)
                    cmDepartment.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        private void rbNone_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share a container, so one switch fires both CheckedChanged
            // handlers and the grid reloads twice.
            GetEmployee();
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            GetEmployee();
        }

        /// <summary>
        /// Loads the selected node's people into the grid. With rbNone checked, only people with no
        /// card are listed: CardID of eight or sixteen zeros, or NULL. Any error, such as no
        /// selected node, is swallowed and leaves the grid empty.
        /// </summary>
        private void GetEmployee()
        {
            dgData.DataSource = null;
            dgData.Refresh();

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Name holds the department ID. The Replace below turns a comma-separated list
                // into separate quoted items: "001,002" gives in ('001','002').
                string xDepartmentID = tvData.SelectedNode.Name;

                // The '' as xCardType column starts empty; the loop below fills it with the card
                // type's name.
                string xSql = "Select '' as xCardType,* from sEmployee Where DepartmentID in ('" + xDepartmentID.Replace("'", "''").Replace(",","','") + "') And (CardID = '00000000' or CardID ='0000000000000000'  or CardID is NULL)";
                if (rbAll.Checked) xSql = "Select '' as xCardType,* from sEmployee Where DepartmentID in ('" + xDepartmentID.Replace("'", "''").Replace(",", "','") + "')";
                xSql += " Order by EmployeeID";
                DataSet xCardType = dal.GetDataSet("Select * from mCardType");
                DataSet xData = dal.GetDataSet(xSql);
                foreach (DataRow dr in xData.Tables[0].Rows)
                {
                    // Only the sixteen-zero blank ID is cleared; an eight-zero one stays
                    // "00000000", which dgData_MouseDown checks for separately.
                    dr["CardID"] = dr["CardID"].ToString().Replace("0000000000000000", "");
                    // Looks up the type name in mCardType; with no match xCardType stays empty.
                    DataRow[] xSelect = xCardType.Tables[0].Select("CardType = '" + dr["CardType"] + "'");
                    if (xSelect.Length > 0) dr["xCardType"] = xSelect[0]["CardTypeName"].ToString();
                }
                // With AutoGenerateColumns off, only the designer columns bind, through their
                // DataPropertyName. Columns without one, Snr and 开门密码, are filled in
                // dgData_DataBindingComplete.
                dgData.AutoGenerateColumns = false;
                dgData.DataSource = xData.Tables[0];
                xData.Dispose();
                xCardType.Dispose();
                // No row is left selected after loading, so a right-click opens no menu until a
                // row is clicked: dgData_MouseDown requires exactly one selected row.
                dgData.ClearSelection();
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Appends ",ID" to strChildren for every descendant of tnParent, depth-first. Starting
        /// from "001" for a node with children 002 (which has child 003) and 004, the result is
        /// "001,002,003,004", the comma form GetEmployee's IN list accepts.
        /// </summary>
        private void GetChildrenID(ref string strChildren, TreeNode tnParent)
        {
            foreach (TreeNode tnData in tnParent.Nodes)
            {
                strChildren = strChildren + "," + tnData.Name;
                if (tnData.Nodes.Count > 0) GetChildrenID(ref strChildren, tnData);
            }
        }

        private void ShowEmployee()
        {
            // Opens the person dialog for the current row by its hidden Account value.
            // enEditAccount follows btnNewEmployee's visibility, which timer1_Tick sets from the
            // ini switch.
            Int32 xCurrentRow = dgData.CurrentCell.RowIndex;
            frmEmployee frm = new frmEmployee();
            frm.enEditAccount = btnNewEmployee.Visible;
            frm.Account = Convert.ToInt32(dgData.CurrentRow.Cells["Account"].Value);
            DialogResult iRet = frm.ShowDialog();
            if (iRet == DialogResult.OK)
            {
                GetEmployee();
                // After OK the grid reloads and the same row index is selected again if it is
                // still in range. The match is by position, so it can be another person if the
                // list changed.
                if (xCurrentRow < dgData.Rows.Count)
                {
                    dgData.ClearSelection();
                    dgData.Rows[xCurrentRow].Selected = true;
                }
            }
        }

        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dr in dgData.Rows)
            {
                // Snr is a display-only row number starting at 1, rewritten on every bind.
                dr.Cells["Snr"].Value = dr.Index + 1;
                // Mono's rows share the RowTemplate's style object: each row gets its own copy.
                dr.DefaultCellStyle = new DataGridViewCellStyle(dr.DefaultCellStyle);
                // Row colors by Status: X red, B black with white text, S green with white text;
                // any other code keeps the default style.
                switch (dr.Cells["Status"].Value.ToString())
                {
                    case "X":
                        dr.DefaultCellStyle.BackColor = Color.Red;
                        break;
                    case "B":
                        dr.DefaultCellStyle.BackColor = Color.Black;
                        dr.DefaultCellStyle.ForeColor = Color.White;
                        break;
                    case "S":
                        dr.DefaultCellStyle.BackColor = Color.Green;
                        dr.DefaultCellStyle.ForeColor = Color.White;
                        break;
                    default:
                        break;
                }
                // The stored password column is hidden; its decrypted text goes into the visible
                // 开门密码 column.
                if (dr.Cells["开门密码Data"].Value != null) 
                    dr.Cells["开门密码"].Value = EncryptDecrypt.Decrypt(dr.Cells["开门密码Data"].Value.ToString());
            }
        }

        private void btnImportData_Click(object sender, EventArgs e)
        {
            frmImportAccount frm = new frmImportAccount();
            frm.ShowDialog();
            // Reloads whatever the import dialog returned.
            GetEmployee();
        }

        private void mnuNewAccount_Click(object sender, EventArgs e)
        {
            if (tvData.SelectedNode == null)
            {
                MessageBox.Show("请选择待增加人员的部门！", "新增人员", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            frmEmployee frm = new frmEmployee();
            // Account 0, with the selected node's Tag as DepartmentID; the grid reloads only on
            // OK. btnNewEmployee routes here too.
            frm.Account = 0;
            frm.enEditAccount = btnNewEmployee.Visible;
            frm.DepartmentID = tvData.SelectedNode.Tag.ToString();
            DialogResult iRet = frm.ShowDialog();
            if (iRet == DialogResult.OK) GetEmployee();
        }

        private void mnuDeleteDepartment_Click(object sender, EventArgs e)
        {
            // A department can be deleted only when its node has no child nodes and sEmployee has
            // no rows for it. SelectedNode is the node right-clicked, set in
            // tvData_NodeMouseClick.
            if (tvData.SelectedNode.Nodes.Count > 0)
            {
                MessageBox.Show("该部门下有子部门，请先删除子部门！", "删除部门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TreeNode newNode = tvData.SelectedNode;

            // Checks the table for this department's people, whatever the grid filter shows.
            DataSet xEmployee = dal.GetDataSet("Select * from sEmployee Where DepartmentID = '" + newNode.Tag.ToString().Replace("'", "''") + "'");
            int xEmployeeCount = xEmployee.Tables[0].Rows.Count;
            xEmployee.Dispose();
            if (xEmployeeCount > 0)
            {
                MessageBox.Show("该部门下有人员，请先删除人员！", "删除部门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult iRet = MessageBox.Show("确定删除该部门吗？", "删除部门", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (iRet == DialogResult.No) return;
            string DepartmentID = tvData.SelectedNode.Tag.ToString();
            // The slots are filled out of order, but the array index fixes each position passed to
            // ExecSQL: warrant update, child departments, the department, then its people. Since
            // the check above found no people, both employee statements match no rows here.
            string[] SQL = new string[4];
            SQL[0] = "Update mWarrant Set dFlag = 0,Warrant = 0,enDelete = 1 Where Account in ( Select Account from sEmployee Where DepartmentID = '" + DepartmentID.Replace("'", "''") + "')";
            SQL[3] = "Delete from sEmployee Where DepartmentID = '" + DepartmentID.Replace("'", "''") + "'";
            SQL[1] = "Delete from sDepartment Where ParentID = '" + DepartmentID.Replace("'", "''") + "'";
            SQL[2] = "Delete from sDepartment Where DepartmentID = '" + DepartmentID.Replace("'", "''") + "'";

            try
            {
                int iResult = dal.ExecSQL(SQL);
                // Success needs ExecSQL to return above 0. The node is then removed from the tree,
                // but gDepartment keeps the row until it is reloaded.
                if (iResult > 0)
                {
                    MessageBox.Show("部门删除成功！需要重新同步控制器信息。", "删除部门", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    newNode.Remove();
                    tvData.Refresh();
                }
                else MessageBox.Show("部门删除失败！", "删除部门", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除部门过程中出错了！具体原因：" + ex.Message, "删除部门", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuNewDepartment_Click(object sender, EventArgs e)
        {
            if (tvData.SelectedNode == null)
            {
                MessageBox.Show("请选择待增加子部门的部门！", "新增部门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            frmDepartment frm = new frmDepartment();
            TreeNode newNode = tvData.SelectedNode;
            // Opens frmDepartment with the selected ID as parent. On OK the cache is reloaded, and
            // the new department, looked up by the ID the dialog returns, is appended under the
            // selected node as a leaf.
            frm.ParentID = tvData.SelectedNode.Tag.ToString();
            string SelectNode = tvData.SelectedNode.Name;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.gDepartment = dal.GetDataSet("Select * from sDepartment order by iDepartmentID");
                DataSet xData = dal.GetDataSet("Select * from sDepartment Where DepartmentID = '" + frm.DepartmentID.Replace("'", "''") + "' order by iDepartmentID");
                // If the returned ID is not found, the method returns before the reselect at the
                // end.
                if (xData.Tables[0].Rows.Count == 0)
                {
                    xData.Dispose();
                    return;
                }

                // The parent now has a child, so it takes the group image.
                newNode.ImageIndex = 0;
                newNode.SelectedImageIndex = 0;

                foreach (DataRow dr in xData.Tables[0].Rows)
                {
                    TreeNode childNode = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                    childNode.Tag = dr["DepartmentID"];
                    childNode.Name = dr["DepartmentID"].ToString();
                    childNode.ImageIndex = 1;
                    childNode.SelectedImageIndex = 1;
                    newNode.Nodes.Add(childNode);
                    this.DepartmentNum++;
                    this.tvData.Refresh();
                }
                xData.Dispose();
            }

            // The string indexer of Nodes searches only root nodes by Name. The selection is kept
            // when a root was chosen and becomes null for any deeper node.
            tvData.SelectedNode = tvData.Nodes[SelectNode];
        }

        private void mnuChangeDepartment_Click(object sender, EventArgs e)
        {
            // Moves every selected grid row to a department picked in frmDepartmentList, one
            // UPDATE per person, with tsProcess showing progress. An empty DepartmentID from the
            // picker means nothing was chosen. Any exception, such as no selected tree node, ends
            // in the message asking the user to pick a department.
            try
            {
                frmDepartmentList frm = new frmDepartmentList();
                frm.ShowDialog();
                if (frm.DepartmentID.Length > 0)
                {
                    string SourceID = tvData.SelectedNode.Tag.ToString();
                    string DestineID = frm.DepartmentID;
                    string SourceName = tvData.SelectedNode.Text;
                    string DestineName = "";
                    DataSet xData = dal.GetDataSet("Select top 1 DepartmentName from sDepartment Where DepartmentID = '" + DestineID.Replace("'", "''") + "'");
                    if (xData.Tables[0].Rows.Count == 1) DestineName = xData.Tables[0].Rows[0][0].ToString();
                    xData.Dispose();

                    // The check compares the target with the selected tree node, not with each
                    // person's own department.
                    if (DestineID.Equals(SourceID))
                    {
                        MessageBox.Show("目标部门跟源部门相同，不必进行转换！", "部门转换", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    DialogResult iRet = MessageBox.Show("确定将选定人员转移到〈" + DestineName + "〉下吗？", "部门转换", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (iRet == DialogResult.No) return;

                    tsProcess.Value = 0;
                    tsProcess.Maximum = dgData.SelectedRows.Count;
                    for (int i = 0; i < dgData.SelectedRows.Count; i++)
                    {
                        string xAccount = dgData.SelectedRows[i].Cells["Account"].Value.ToString();
                        string EmployeeName = dgData.SelectedRows[i].Cells["EmployeeName"].Value.ToString();
                        // When the update changes no rows, the user is asked whether to go on; No
                        // stops the loop, and earlier moves stay in place.
                        if (dal.UpdateRecordset("Update sEmployee Set DepartmentID = '" + DestineID.Replace("'", "''") + "' Where Account = " + xAccount) == 0)
                        {
                            if (MessageBox.Show(EmployeeName + " 部门转换失败，要继续吗？", "部门转换", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                break;
                            }
                        }

                        // The guard keeps Value within Maximum; DoEvents lets the bar repaint
                        // during the loop.
                        if (tsProcess.Value < tsProcess.Maximum) tsProcess.Value ++;
                        Application.DoEvents();
                    }

                    GetEmployee();
                    tsProcess.Value = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n请点击左边的部门列表选择正确的部门再重试！", "出错了", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only on a right-click over a cell while exactly one row is selected. It then
            // moves the selection to the clicked row, sets the employee menu from the row's CardID
            // and Status, and opens it. With zero or several selected rows it only hides the
            // account and delete items and opens no menu.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = this.dgData.HitTest(e.X, e.Y);
                if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                {
                    if (dgData.SelectedRows.Count == 1)
                    {
                        mnuAccountManager.Visible = true;
                        tsmFinger.Enabled = true;
                        dgData.ClearSelection();
                        dgData.Rows[info.RowIndex].Selected = true;
                        dgData.CurrentCell = dgData.Rows[info.RowIndex].Cells[info.ColumnIndex];
                        mnuDissmiss.Enabled = false;
                        // A card counts as issued when CardID is non-empty and not "00000000";
                        // GetEmployee has already blanked the sixteen-zero form. Issuing is then
                        // off and change and loss are on; otherwise the reverse.
                        if (dgData.Rows[info.RowIndex].Cells["CardID"].Value.ToString().Length > 0 && dgData.Rows[info.RowIndex].Cells["CardID"].Value.ToString() != "00000000")
                        {
                            mnuDisCard.Enabled = false;
                            mnuChangeCard.Enabled = true;
                            mnuLoss.Enabled = true;
                        }
                        else
                        {
                            mnuDisCard.Enabled = true;
                            mnuChangeCard.Enabled = false;
                            mnuLoss.Enabled = false;
                        }

                        string Status = dgData.Rows[info.RowIndex].Cells["Status"].Value.ToString();
                        string CardID = dgData.Rows[info.RowIndex].Cells["CardID"].Value.ToString().Trim();
                        mnuAccountManager.Enabled = true;
                        mnuConvertDepartment.Enabled = true;
                        mnuEditEmployee.Enabled = true;
                        mnuDeleteEmployee.Visible = false;
                        tsmBlack.Text = "设为黑名单"; tsmSuper.Text = "设为超级卡";
                        // Status rules override the card rules. G (lost) or B (blacklisted) allow
                        // only clearing the loss, and B switches the blacklist item to its remove
                        // text. S switches the super-card item. J (loss cleared) turns change and
                        // loss back on even without a card.
                        if (Status.Equals("G") || Status.Equals("B"))
                        {
                            mnuDisCard.Enabled = false;
                            mnuLoss.Enabled = false;
                            mnuDissmiss.Enabled = true;
                            if (Status.Equals("B")) tsmBlack.Text = "解除黑名单";
                        }
                        else if (Status.Equals("S")) tsmSuper.Text = "解除超级卡";
                        else if (Status.Equals("J"))
                        {
                            mnuChangeCard.Enabled = true;
                            mnuLoss.Enabled = true;
                        }
                        else if (Status.Equals("X"))
                        {
                            // A revoked person (X) loses every action but delete, and delete shows
                            // only when mWarrant has no row for the card.
                            mnuAccountManager.Enabled = false;
                            mnuChangeCard.Enabled = false;
                            mnuConvertDepartment.Enabled = false;
                            mnuEditEmployee.Enabled = false;
                            tsmFinger.Enabled = false;
                            DataSet xData = dal.GetDataSet("Select * from mWarrant Where CardID = '" + CardID.Replace("'", "''") + "'");
                            if (xData.Tables[0].Rows.Count == 0) mnuDeleteEmployee.Visible = true;
                            xData.Dispose();
                        }
                        
                        // Each code is one letter and the replacements contain no Latin letters,
                        // so the chain maps a single code, e.g. "G" to 挂失; an unknown code is
                        // shown as it is.
                        this.txtInfo.Text = "人员状态：" + dgData.Rows[info.RowIndex].Cells["Status"].Value.ToString()
                            .Replace("N", "正常").Replace("X", "销户").Replace("G", "挂失").Replace("J", "解挂").Replace("H", "换卡").Replace("B", "黑名单").Replace("S","超级卡");
                        this.cmEmployee.Show((Control)sender, new Point(e.X, e.Y));
                    }
                    else
                    {
                        mnuAccountManager.Visible = false;
                        mnuDeleteEmployee.Visible = false;
                    }
                }
            }
        }

        private void mnuReName_Click(object sender, EventArgs e)
        {
            // Starts in-place editing of the selected label; tvData_AfterLabelEdit saves the
            // result.
            tvData.SelectedNode.BeginEdit();
        }

        private void mnuEditEmployee_Click(object sender, EventArgs e)
        {
            ShowEmployee();
        }

        private void mnuDeleteEmployee_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除选定人员吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            // Deletes each selected person with two statements, the warrant flags first and then
            // the sEmployee row. For two rows the array is [warrant A, delete A, warrant B, delete
            // B]. The grid reloads whatever the result.
            string[] SQL = new string[dgData.SelectedRows.Count * 2];
            for (int i = 0; i < dgData.SelectedRows.Count; i++)
            {
                string xAccount = dgData.SelectedRows[i].Cells["Account"].Value.ToString();
                SQL[i * 2] = "Update mWarrant Set dFlag = 0,Warrant = 0,enDelete = 1 Where Account = " + xAccount;
                SQL[i * 2 + 1] = "Delete from sEmployee Where Account = " + xAccount;
            }
            if (dal.ExecSQL(SQL) > 0) MessageBox.Show("人员信息删除成功！", "删除人员", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GetEmployee();
        }

        /// <summary>
        /// Returns a card ID for issuing or changing, or "" when nothing usable was obtained;
        /// callers treat "" as cancel. IsCreateNew is passed only to frmReadCardID.
        /// </summary>
        private string GetCardID(bool IsCreateNew)
        {
            string xCardID = "";
            // Mode 1 reads the card through csBELTETEC. The reply is either "Err:" plus a message,
            // or comma-separated fields whose third is the card ID.
            if (frmMain.UserCardAB.Equals(1))
            {
                csBELTETEC.SYS sys = new csBELTETEC.SYS();
                string xData = sys.GetCardInfo("BELTETEC.SYS.0000001");
                if (xData.StartsWith("Err")) MessageBox.Show(xData.Replace("Err:", ""), "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    string strResult = xData.Split(',')[0];
                    string strValidate = xData.Split(',')[1];
                    string strCardID = xData.Split(',')[2];
                    string strIdentityID = xData.Split(',')[3];
                    Int32 xAccount = Convert.ToInt32(dgData.CurrentRow.Cells["Account"].Value);
                    // An all-zero ID, padded to XCDEFINE.GetCardLEN, skips the ownership check. A
                    // non-zero ID already in sEmployee stops with a message naming the holder, or
                    // saying the card is this person's, and returns "".
                    if (!strCardID.Equals("".PadLeft(XCDEFINE.GetCardLEN(), '0')))
                    {
                        DataSet xData1 = dal.GetDataSet("Select * from sEmployee Where CardID = '" + strCardID.Replace("'", "''") + "'");
                        if (xData1.Tables[0].Rows.Count > 0)
                        {
                            if (!(Convert.ToInt32(xData1.Tables[0].Rows[0]["Account"]).Equals(xAccount)))
                                MessageBox.Show("当前卡片已发放给：【" + xData1.Tables[0].Rows[0]["EmployeeName"] + "】。", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else MessageBox.Show("当前卡片系本人所有！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            xData1.Dispose();
                            return "";
                        }
                        xData1.Dispose();
                    }
                    // The ID read from the card serves only that check; the returned ID comes from
                    // getNewCardID.
                    xCardID = getNewCardID();
                }
            }
            else
            {
                // Otherwise the first sSignCardDevice row picks the reader: SignType 10 uses
                // frmGetCardID, any other value frmReadCardID with that type. With no row the
                // result is "".
                DataSet xSi = dal.GetDataSet("Select * from sSignCardDevice");
                if (xSi.Tables[0].Rows.Count > 0)
                {
                    int xDev = Convert.ToInt32(xSi.Tables[0].Rows[0]["SignType"]);
                    if (xDev == 10)
                    {
                        frmGetCardID frm = new frmGetCardID();
                        frm.ShowDialog();
                        xCardID = (frm.CardID == null) ? "" : frm.CardID;
                    }
                    else
                    {
                        frmReadCardID frm = new frmReadCardID();
                        frm.DeviceType = xDev;
                        frm.IsCreateNew = IsCreateNew;
                        DialogResult iRet = frm.ShowDialog();
                        if (iRet == DialogResult.OK) xCardID = frm.CardID;
                    }
                }
                xSi.Dispose();
            }
            return xCardID;
        }

        private void mnuLoss_Click(object sender, EventArgs e)
        {
            // Marks the current person lost (G), resets the flags on that card's warrant rows,
            // reloads, and selects the person again.
            if (MessageBox.Show("确定将当前卡挂失吗？", "挂失", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            string xAccount = dgData.CurrentRow.Cells["Account"].Value.ToString();

            if (dal.UpdateRecordset("Update sEmployee Set Status = 'G' Where Account = " + xAccount) > 0)
            {
                string xCardID = dgData.CurrentRow.Cells["CardID"].Value.ToString();
                // Only dFlag and enDelete change and Warrant stays, unlike revoke, which also
                // zeroes Warrant and sets enDelete to 1.
                string SQL = "Update mWarrant Set dFlag = 0,enDelete = 0 Where CardID = '" + xCardID.Replace("'", "''") + "'";
                dal.ExecSQL(SQL);
                MessageBox.Show("挂失成功,刷卡权限重新同步控制器权限信息后生效！", "挂失", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Int32 xCurrentCell = dgData.CurrentCell.RowIndex;
                GetEmployee();
                // Reselects the same person by Account after reloading, if the reloaded list
                // contains that person.
                foreach (DataGridViewRow xRow in dgData.Rows)
                {
                    if (Convert.ToString(xRow.Cells["Account"].Value) == xAccount)
                    {
                        dgData.CurrentCell = xRow.Cells["EmployeeID"];
                        xRow.Selected = true;
                        break;
                    }
                }
            }
            else MessageBox.Show("挂失失败！", "挂失", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void mnuDissmiss_Click(object sender, EventArgs e)
        {
            // Same flow as loss but sets J; dgData_MouseDown enables this item only for G or B
            // rows.
            if (MessageBox.Show("确定将当前卡解挂吗？", "解挂", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            string xAccount = dgData.CurrentRow.Cells["Account"].Value.ToString();

            if (dal.UpdateRecordset("Update sEmployee Set Status = 'J' Where Account = " + xAccount) > 0)
            {
                string xCardID = dgData.CurrentRow.Cells["CardID"].Value.ToString();
                string SQL = "Update mWarrant Set dFlag = 0,enDelete = 0 Where CardID = '" + xCardID.Replace("'", "''") + "'";
                dal.ExecSQL(SQL);
                MessageBox.Show("解挂成功，刷卡权限重新同步控制器权限信息后生效！", "解挂", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GetEmployee();
                // Reselects the same person by Account after reloading, if the reloaded list
                // contains that person.
                foreach (DataGridViewRow xRow in dgData.Rows)
                {
                    if (Convert.ToString(xRow.Cells["Account"].Value) == xAccount)
                    {
                        dgData.CurrentCell = xRow.Cells["EmployeeID"];
                        xRow.Selected = true;
                        break;
                    }
                }
            }
            else MessageBox.Show("解挂失败！", "解挂", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void mnuRevoke_Click(object sender, EventArgs e)
        {
            // Revoke sets X and zeroes the card's warrant rows with enDelete 1. dgData_MouseDown
            // offers deletion only once mWarrant holds no rows for that card.
            if (MessageBox.Show("确定销户吗？", "销户", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            string xAccount = dgData.CurrentRow.Cells["Account"].Value.ToString();

            if (dal.UpdateRecordset("Update sEmployee Set Status = 'X' Where Account = " + xAccount) > 0)
            {
                string xCardID = dgData.CurrentRow.Cells["CardID"].Value.ToString();
                string SQL = "Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where CardID = '" + xCardID.Replace("'", "''") + "'";
                dal.ExecSQL(SQL);
                MessageBox.Show("销户成功，刷卡权限重新同步控制器权限信息后生效并允许删除用户！", "销户", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GetEmployee();
            }
            else MessageBox.Show("销户失败！", "销户", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void mnuChangeCard_Click(object sender, EventArgs e)
        {
            // Serves both issuing and changing a card, since both menu items point here. The new
            // ID must not belong to anyone in sEmployee; in mode 1 the card is written first, and
            // a write failure stops before any database change.
            string xCardID = GetCardID(true);
            if (xCardID.Length == 0) return;
            if (MessageBox.Show("新卡号为：" + xCardID + "，确定换卡吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            DataSet xData = dal.GetDataSet("Select * from sEmployee Where CardID = '" + xCardID.Replace("'", "''") + "'");
            if (xData.Tables[0].Rows.Count > 0) MessageBox.Show("卡片已经发给 " + xData.Tables[0].Rows[0]["EmployeeName"].ToString() + " ！", "卡操作", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                string xAccount = dgData.CurrentRow.Cells["Account"].Value.ToString();
                string oldCardID = dgData.CurrentRow.Cells["CardID"].Value.ToString();

                if (frmMain.UserCardAB.Equals(1))
                {
                    if (!InfoToCard(xCardID))
                    {
                        MessageBox.Show("换卡失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        xData.Dispose();
                        return;
                    }
                }
                // The four statements copy the person's warrant rows from the old ID to the new
                // with dFlag and enDelete 0, mark the old rows Warrant 0 and enDelete 1, store the
                // new ID on the person, and move mData rows to the new ID.
                string[] SQL = new string[4];
                SQL[0] = " Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete) ";
                SQL[0] += " Select Account,'" + xCardID.Replace("'", "''") + "',TerminalNum,DoorNum,TimeNum,Warrant,0,FirstCard,0 from mWarrant Where CardID = '" + oldCardID.Replace("'", "''") + "' And Account = " + xAccount;
                SQL[1] = "Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where CardID = '" + oldCardID.Replace("'", "''") + "' And Account = " + xAccount;
                SQL[2] = "Update sEmployee Set CardID = '" + xCardID.Replace("'", "''") + "' Where Account = " + xAccount;
                // When the old ID is blank or all zeros ("" or "00000000"), Trim('0') leaves
                // nothing and " And 1 = 0" makes the mData update match no rows, so records with a
                // blank ID keep it.
                SQL[3] = "Update mData Set CardID = '" + xCardID.Replace("'", "''") + "' Where CardID = '" + oldCardID.Replace("'", "''") + "'" + (oldCardID.Trim('0').Length == 0 ? " And 1 = 0" : "");

                if (dal.ExecSQL(SQL) > 0)
                {
                    MessageBox.Show("操作成功，刷卡权限重新同步控制器权限信息后生效！", "卡操作", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Int32 xCurrentCell = dgData.CurrentCell.RowIndex;
                    // Only the grid cell is updated; the row is not reloaded or restyled.
                    dgData.CurrentRow.Cells["CardID"].Value = xCardID;
                }
                else MessageBox.Show("操作失败！", "卡操作", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            xData.Dispose();
        }

        private bool InfoToCard(string xCardID)
        {
            // Writes the person's name, the new ID and the hidden colActiveDate value to the card;
            // any reply starting with "Err" counts as failure.
            csBELTETEC.SYS sys = new csBELTETEC.SYS();
            string EmployeeName = dgData.CurrentRow.Cells["EmployeeName"].Value.ToString();
            DateTime ActiveDate = Convert.ToDateTime(dgData.CurrentRow.Cells["colActiveDate"].Value);
            string xData = sys.WriteCardInfo("BELTETEC.SYS.0000001", "1202000000000001", EmployeeName, xCardID, ActiveDate);
            return !xData.StartsWith("Err");
        }

        private string getNewCardID()
        {
            // Builds the ID from a 4-character day-based prefix plus a 4-digit hex sequence one
            // past the largest existing ID with that prefix. For 800 elapsed days: 800/360=2, %15
            // gives "002"; 800/30=26, %12 gives "2"; the prefix is "0022".
            DateTime xTime = DateTime.Now;
            TimeSpan span = xTime.Subtract(new DateTime(2014, 11, 26, 0, 0, 0));
            string xNewCardID = (span.Days / 360 % 15).ToString("X3");
            xNewCardID += (span.Days / 30 % 12).ToString("X");
            Int32 iMark = 1;
            // DESC on the text gives the highest sequence for the prefix; the prefix is only hex
            // digits, so it is put into the LIKE pattern as it is.
            DataSet xData = dal.GetDataSet("Select Top 1 * from sEmployee Where CardID Like '" + xNewCardID + "%' Order by CardID DESC");
            if (xData.Tables[0].Rows.Count == 0) iMark = 1;
            else iMark = Convert.ToInt32(xData.Tables[0].Rows[0]["CardID"].ToString().PadLeft(XCDEFINE.GetCardLEN(), '0').Substring(4), 16) + 1;
            xData.Dispose();
            // X4 pads to four digits; a sequence above FFFF would give five.
            xNewCardID += iMark.ToString("X4");
            return xNewCardID;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Mode 1 opens frmDES read-only. Otherwise the card is read, its owner and department
            // are found, that department node is selected and loaded, and the owner's row is
            // selected. If no node has that department ID, nothing visible happens.
            if (frmMain.UserCardAB.Equals(1))
            {
                frmDES frm = new frmDES();
                frm.CardReadOnly = true;
                frm.ShowDialog();
            }
            else
            {
                string strCardID = GetCardID(false);
                if (strCardID.Length == 0) return;

                for (int i = 0; i < dgData.Rows.Count;i++) dgData.Rows[i].Selected = false;

                string SQL = "Select sEmployee.*,sDepartment.DepartmentName from sEmployee,sDepartment Where sEmployee.DepartmentID = sDepartment.DepartmentID and CardID = '" + strCardID.Replace("'", "''") + "'";
                DataSet xData = dal.GetDataSet(SQL);
                if (xData.Tables[0].Rows.Count > 0)
                {
                    string DepartmentID = xData.Tables[0].Rows[0]["DepartmentID"].ToString();
                    string EmployeeID = xData.Tables[0].Rows[0]["EmployeeID"].ToString();
                    TreeNode EmployeeNode = GetDestineNode(tvData.Nodes[0], DepartmentID);

                    if (EmployeeNode != null)
                    {
                        tvData.ExpandAll();
                        tvData.SelectedNode = EmployeeNode;
                        tvData.Focus();
                        GetEmployee();

                        for (int i = 0; i < dgData.Rows.Count; i++)
                        {
                            if (dgData.Rows[i].Cells["CardID"].Value.ToString().Equals(strCardID))
                            {
                                dgData.Rows[i].Selected = true;
                                // Cells[2] is the EmployeeID column, after Snr and Account.
                                dgData.CurrentCell = dgData.Rows[i].Cells[2];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("查无此卡！", "卡信息查询", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                xData.Dispose();
            }
        }

        private TreeNode GetDestineNode(TreeNode tnData,string NodeTag)
        {
            // Depth-first search from tnData for the node whose Tag text equals NodeTag; returns
            // the first match or null.
            if (tnData.Tag.ToString().Equals(NodeTag)) return tnData;
            else
            {
                foreach (TreeNode tnNode in tnData.Nodes)
                {
                    if (tnNode.Tag.ToString().Equals(NodeTag)) return tnNode;
                    if (tnNode.Nodes.Count > 0)
                    {
                        TreeNode tnTarget = GetDestineNode(tnNode, NodeTag);
                        if (tnTarget != null) return tnTarget;
                    }
                }

                return null;
            }
        }

        private void btnNewDepartment_Click(object sender, EventArgs e)
        {
            // Same as the tree menu item, so it needs a selected tree node.
            mnuNewDepartment_Click(sender, e);
        }

        private void btnNewEmployee_Click(object sender, EventArgs e)
        {
            mnuNewAccount_Click(sender, e);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this a one-shot load. The title suffix shows while
            // loading and is stripped by the Replace at the end.
            timer1.Enabled = false;
            this.Text = this.Text + " > 正在加载信息，请稍候……";

            ClassIniFile MyIni = new ClassIniFile(Application.StartupPath + "\\Setup.ini");
            // Reads EditAccount/enAble with default 1 and writes it back, so the key exists in
            // Setup.ini after the first run.
            enEditAccount = MyIni.GetInt("EditAccount", "enAble", 1);
            MyIni.WriteInt("EditAccount", "enAble", enEditAccount);
            btnNewDepartment.Visible = enEditAccount > 0;
            btnNewEmployee.Visible = enEditAccount > 0;
            tmBatchRefreshPhoto.Visible = enEditAccount > 0;
            tmImportEmployee.Visible = enEditAccount > 0;
            if (enEditAccount == 0)
            {
                // Removing a handler that is already gone, for example by role 1 in Load, does
                // nothing, so both settings can apply together.
                dgData.MouseDown -= new MouseEventHandler(dgData_MouseDown);
                tvData.MouseDown -= new MouseEventHandler(tvData_MouseDown);
            }
            DataSet xData = dal.GetDataSet("Select * from mCardType");
            // An empty mCardType gets two default types, 1 and 12. People with NULL CardType are
            // then set to 1, so the type-name lookup in GetEmployee finds a match for them.
            if (xData.Tables[0].Rows.Count == 0)
            {
                dal.ExecSQL("Insert into mCardType(CardType,CardTypeName) Values('1','员工卡')");
                dal.ExecSQL("Insert into mCardType(CardType,CardTypeName) Values('12','管理卡')");
            }
            xData.Dispose();
            dal.ExecSQL("Update sEmployee Set CardType = 1 Where CardType is Null");
            GetDepartment();
            if (tvData.Nodes.Count > 0)
            {
                tvData.SelectedNode = tvData.Nodes[0];
                GetEmployee();
            }
            NormalFunction SL = new NormalFunction();
            // When the version string starts with 9999, the 部门/人员 wording on buttons and menus is
            // replaced with 物业/住户 text.
            if (SL.GetVersion().StartsWith("9999"))
            {
                btnNewDepartment.Text = "新增物业";
                btnNewEmployee.Text = "新增住户";
                rbAll.Text = "显示全部住户";
                rbNone.Text = "仅显示未发卡住户";
                tmImportEmployee.Text = "导入住户信息";
                tmQuery.Text = "住户信息查询";
                tmQueryEx.Text = "查找住户";
                mnuNewDepartment.Text = "新增子物业";
                mnuDeleteDepartment.Text = "删除物业";
                mnuConvertDepartment.Text = "转换物业";
            }
            this.Text = this.Text.Replace(" > 正在加载信息，请稍候……", "");
        }

        private void btnExportData_Click(object sender, EventArgs e)
        {
            // Export binds the grid to every person through GetFullEmployee because ExcelHelper
            // reads the grid, not a table. Afterwards GetEmployee restores the selected
            // department's view. Errors go only to the console.
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "人员信息表.xls";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                GetFullEmployee();
                try
                {
                    using (ExcelHelper Excel = new ExcelHelper(saveFileDialog1.FileName))
                    {
                        int count = Excel.DataTableToExcel(dgData, "Sheet1", true);
                        if (count > 0)
                        {
                            Console.WriteLine("Number of imported data is {0} ", count);
                        }
                    }
 
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception: " + ex.Message);
                }

                GetEmployee();
            }
        }

        private void GetFullEmployee()
        {
                // Same enrichment as GetEmployee, but without the department or card filters and
                // without a try/catch; the result is bound to the grid.
                string xSql = "Select '' as xCardType,* from sEmployee Order by EmployeeID";
                DataSet xCardType = dal.GetDataSet("Select * from mCardType");
                DataSet xData = dal.GetDataSet(xSql);
                foreach (DataRow dr in xData.Tables[0].Rows)
                {
                    dr["CardID"] = dr["CardID"].ToString().Replace("0000000000000000", "");
                    DataRow[] xSelect = xCardType.Tables[0].Select("CardType = '" + dr["CardType"] + "'");
                    if (xSelect.Length > 0) dr["xCardType"] = xSelect[0]["CardTypeName"].ToString();
                }
                dgData.AutoGenerateColumns = false;
                dgData.DataSource = xData.Tables[0];
                xData.Dispose();
                xCardType.Dispose();
        }

        private DataTable GetFullEmployeeDataTable()
        {
            // Same rows as GetFullEmployee, returned as a table; the grid is left untouched.
            string xSql = "Select '' as xCardType,* from sEmployee Order by EmployeeID";
            DataSet xCardType1 = dal.GetDataSet("Select * from mCardType");
            DataSet xData1 = dal.GetDataSet(xSql);
            foreach (DataRow dr in xData1.Tables[0].Rows)
            {
                dr["CardID"] = dr["CardID"].ToString().Replace("0000000000000000", "");
                DataRow[] xSelect = xCardType1.Tables[0].Select("CardType = '" + dr["CardType"] + "'");
                if (xSelect.Length > 0) dr["xCardType"] = xSelect[0]["CardTypeName"].ToString();
            }
            xCardType1.Dispose();
            return xData1.Tables[0];
        }

        private void btnQueryEx_Click(object sender, EventArgs e)
        {
            frmEmployeeList frm = new frmEmployeeList();
            Cursor.Current = Cursors.WaitCursor;
            DialogResult iRet = frm.ShowDialog();
            Cursor.Current = Cursors.WaitCursor;
            if (iRet == DialogResult.OK)
            {
                // Items from frmEmployeeList are comma-separated, with the Account before the
                // first '-': "12-A,15-B" becomes "12,15". Split always yields at least one item,
                // so the string always ends in a comma, which is cut off before GetDataByAccount.
                string[] xTattooID = frm.EmployeeList.Split(',');
                string xAccount = "";
                for (int i = 0; i < xTattooID.Length; i++) xAccount = xAccount + xTattooID[i].Split('-')[0] + ",";
                if (xAccount.Length > 0)
                {
                    xAccount = xAccount.Substring(0, xAccount.Length - 1);
                    GetDataByAccount(xAccount);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void GetDataByAccount(string xAccount)
        {
            // Shows exactly the given Account list and ignores the tree selection and the radio
            // filter. The list goes into IN (...) unquoted, so it must be comma-separated numbers.
            // Errors are swallowed and leave the grid empty.
            dgData.DataSource = null;
            dgData.Refresh();

            try
            {
                string xSql = "Select '' as xCardType,* from sEmployee Where Account in (" + xAccount + ") Order by EmployeeID";
                System.Data.DataSet xCardType = dal.GetDataSet("Select * from mCardType");
                System.Data.DataSet xData = dal.GetDataSet(xSql);
                foreach (System.Data.DataRow dr in xData.Tables[0].Rows)
                {
                    // Clears only a whole blank ID, so both the 8-digit and the 16-digit
                    // blank IDs display as empty.
                    string xShownCardID = dr["CardID"].ToString();
                    dr["CardID"] = (xShownCardID == "00000000" || xShownCardID == "0000000000000000") ? "" : xShownCardID;
                    System.Data.DataRow[] xSelect = xCardType.Tables[0].Select("CardType = '" + dr["CardType"] + "'");
                    if (xSelect.Length > 0) dr["xCardType"] = xSelect[0]["CardTypeName"].ToString();
                }
                dgData.AutoGenerateColumns = false;
                dgData.DataSource = xData.Tables[0];
                xData.Dispose();
                xCardType.Dispose();
            }
            catch
            {
            }
        }

        private void btnRefreshPhoto_Click(object sender, EventArgs e)
        {
            // Updates photos from every *.jpg in a chosen folder, matching the file name up to its
            // first '.' to EmployeeID ("1001.jpg" gives "1001"); files with no match are skipped
            // silently. Failures are listed, and the people updated are then shown through
            // GetDataByAccount.
            folderBrowserDialog1.ShowNewFolderButton = false;
            folderBrowserDialog1.SelectedPath = Application.StartupPath;
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string xPath = folderBrowserDialog1.SelectedPath;
                DirectoryInfo folder = new DirectoryInfo(xPath);
                FileInfo[] xFile = folder.GetFiles("*.jpg");
                // Confirmation is asked only when files exist; with none, the loop does nothing
                // and the success message still shows.
                if (xFile.Length > 0)
                    if (MessageBox.Show("确定现在更新照片信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                string xMessage = "";
                string xAccount = "";
                foreach (FileInfo fFile in xFile)
                {
                    string EmployeeID = fFile.Name.Split('.')[0];
                    DataSet xData = dal.GetDataSet("Select * from sEmployee Where EmployeeID = '" + EmployeeID.Replace("'", "''") + "'");
                    if (xData.Tables[0].Rows.Count > 0)
                    {
                        if (!SavePhoto(EmployeeID, fFile.FullName))
                            xMessage = xMessage + fFile.Name + "：保存失败；\r\n";
                        else xAccount += xData.Tables[0].Rows[0]["Account"].ToString() + ",";
                    }
                    xData.Dispose();
                }
                if (xMessage.Length > 0)
                    MessageBox.Show("以下照片信息保存失败：\r\n\r\n" + xMessage, "批量更新照片", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("照片信息已更新成功！", "批量更新照片", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (xAccount.Length > 0)
                {
                    xAccount = xAccount.Substring(0, xAccount.Length - 1);
                    this.GetDataByAccount(xAccount);
                }
            }
        }

        private bool SavePhoto(string _EmployeeID, string _FileName)
        {
            try
            {
                // Re-encodes the file as JPEG in memory and stores the bytes with a parameterized
                // UPDATE. SQL Server is used when Reg.isNet_DataBase is true, otherwise OleDb on
                // the Access database. Returns false on any exception; true does not depend on how
                // many rows changed.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Drawing.Image.FromFile(_FileName).Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] photo = new byte[ms.Length];

                ms.Position = 0;
                ms.Read(photo, 0, Convert.ToInt32(ms.Length));
                if (Reg.isNet_DataBase())
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                    {
                        System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand("Update sEmployee set Photo = @Photo Where EmployeeID = @EmployeeID", conn);
                        System.Data.SqlClient.SqlParameter myParameter = new System.Data.SqlClient.SqlParameter("@Photo", SqlDbType.Binary);
                        myParameter.Value = photo;
                        sqlCmd.Parameters.Add(myParameter);
                        sqlCmd.Parameters.AddWithValue("@EmployeeID", _EmployeeID);
                        conn.Open();
                        int result = sqlCmd.ExecuteNonQuery();
                        sqlCmd.Dispose();
                    }
                }
                else
                {
                    using (System.Data.OleDb.OleDbConnection AccessConn = new System.Data.OleDb.OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
                    {
                        System.Data.OleDb.OleDbCommand selectCmd = new System.Data.OleDb.OleDbCommand("Update sEmployee set Photo = @Photo Where EmployeeID = @EmployeeID", AccessConn);
                        System.Data.OleDb.OleDbParameter myParameter = new System.Data.OleDb.OleDbParameter("@Photo", System.Data.OleDb.OleDbType.Binary);

                        myParameter.Value = photo;
                        selectCmd.Parameters.Add(myParameter);
                        // OleDb binds parameters by position, so Photo must be added before
                        // EmployeeID to match their order in the statement.
                        selectCmd.Parameters.AddWithValue("@EmployeeID", _EmployeeID);
                        AccessConn.Open();
                        int result = selectCmd.ExecuteNonQuery();
                        selectCmd.Dispose();
                    }
                }
                ms.Close();
                return true;
            }
            catch (Exception e)
            {
                string result = e.ToString();
                return false;
            }
        }

        private void tsmBlack_Click(object sender, EventArgs e)
        {
            // The menu text drives the prompt, the new status and the final message. Text starting
            // "设为" sets B, any other text sets N, whatever the earlier status.
            if (MessageBox.Show("确定将当前卡" + tsmBlack.Text + "吗？", tsmBlack.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == DialogResult.Cancel) return;
            string strStatus = "N";
            if (tsmBlack.Text.StartsWith("设为")) strStatus = "B";
            string xAccount = dgData.CurrentRow.Cells["Account"].Value.ToString();

            if (dal.UpdateRecordset("Update sEmployee Set Status = '" + strStatus + "' Where Account = " + xAccount) > 0)
            {
                string xCardID = dgData.CurrentRow.Cells["CardID"].Value.ToString();
                string SQL = "Update mWarrant Set dFlag = 0,enDelete = 0 Where CardID = '" + xCardID.Replace("'", "''") + "'";
                dal.ExecSQL(SQL);
                MessageBox.Show(tsmBlack.Text + "成功,刷卡权限重新同步控制器权限信息后生效！", tsmBlack.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Int32 xCurrentCell = -1;
                GetEmployee();
                foreach (DataGridViewRow xRow in dgData.Rows)
                    if (Convert.ToString(xRow.Cells["Account"].Value) == xAccount) xCurrentCell = xRow.Index;
                // If the reloaded list no longer holds the person, for example under rbNone, the
                // method stops after the reload.
                if (xCurrentCell < 0) return;
                dgData.CurrentCell = dgData.Rows[xCurrentCell].Cells["EmployeeID"];
                dgData.Rows[xCurrentCell].Selected = true;
                // Restyles the found row and switches the menu text; dgData_MouseDown resets the
                // text from Status on the next right-click anyway.
                if (tsmBlack.Text.StartsWith("设为"))
                {
                    tsmBlack.Text = "解除黑名单";
                    dgData.Rows[xCurrentCell].DefaultCellStyle.BackColor = Color.Black;
                    dgData.Rows[xCurrentCell].DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    tsmBlack.Text = "设为黑名单";
                    dgData.Rows[xCurrentCell].DefaultCellStyle.BackColor = Color.White;
                    dgData.Rows[xCurrentCell].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
            else MessageBox.Show(tsmBlack.Text + "失败！", tsmBlack.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        private void tsmSuper_Click(object sender, EventArgs e)
        {
            // Same toggle as tsmBlack_Click for the super card: text starting "设为" sets S, any
            // other text sets N.
            if (MessageBox.Show("确定将当前卡" + tsmSuper.Text + "吗？", tsmSuper.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == DialogResult.Cancel) return;
            string strStatus = "N";
            if (tsmSuper.Text.StartsWith("设为")) strStatus = "S";
            string xAccount = dgData.CurrentRow.Cells["Account"].Value.ToString();

            if (dal.UpdateRecordset("Update sEmployee Set Status = '" + strStatus + "' Where Account = " + xAccount) > 0)
            {
                string xCardID = dgData.CurrentRow.Cells["CardID"].Value.ToString();
                string SQL = "Update mWarrant Set dFlag = 0,enDelete = 0 Where CardID = '" + xCardID.Replace("'", "''") + "'";
                dal.ExecSQL(SQL);
                MessageBox.Show(tsmSuper.Text + "成功,刷卡权限重新同步控制器权限信息后生效！", tsmSuper.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Int32 xCurrentCell = -1;
                GetEmployee();
                foreach (DataGridViewRow xRow in dgData.Rows)
                    if (Convert.ToString(xRow.Cells["Account"].Value) == xAccount) xCurrentCell = xRow.Index;
                if (xCurrentCell < 0) return;
                dgData.CurrentCell = dgData.Rows[xCurrentCell].Cells["EmployeeID"];
                dgData.Rows[xCurrentCell].Selected = true;
                if (tsmSuper.Text.StartsWith("设为"))
                {
                    tsmSuper.Text = "解除超级卡";
                    dgData.Rows[xCurrentCell].DefaultCellStyle.BackColor = Color.Green;
                    dgData.Rows[xCurrentCell].DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    tsmSuper.Text = "设为超级卡";
                    dgData.Rows[xCurrentCell].DefaultCellStyle.BackColor = Color.White;
                    dgData.Rows[xCurrentCell].DefaultCellStyle.ForeColor = Color.Green;
                }
            }
            else MessageBox.Show(tsmSuper.Text + "失败！", tsmSuper.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        private void tsmFinger_Click(object sender, EventArgs e)
        {
            int xCurrentCell = dgData.CurrentCell.RowIndex;
            int iAccount = Convert.ToInt32(dgData.CurrentRow.Cells["Account"].Value);
            MyFinger.frmFingerList frmFingerManager = new MyFinger.frmFingerList();
            // The finger list form gets the current grid row itself rather than a copied value.
            frmFingerManager.CurrRow = dgData.CurrentRow;
            if (frmFingerManager.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void dgData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Declared inside the class, so within it MethodInvoker means this delegate and not
        /// System.Windows.Forms.MethodInvoker.
        /// </summary>
        delegate void MethodInvoker();

        /// <summary>
        /// Runs function on control's thread: through Invoke when called from another thread,
        /// directly otherwise. A null function is ignored and any exception is swallowed.
        /// </summary>
        private static void DoThreadSafe(Control control, MethodInvoker function)
        {
            if (function == null) return;

            try
            {
                if (control.InvokeRequired)
                    control.Invoke(function);
                else
                    function.Invoke();
            }
            catch
            {
            }
        }
    }
}
