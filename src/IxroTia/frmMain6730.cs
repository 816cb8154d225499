/*
 * Runs the main window of a card-based access-control manager. On the first timer tick it checks
 * the database schema, then builds a tree of departments from sDepartment by following ParentID
 * links. Clicking a node binds the matching sEmployee rows to dgData, and clicks on grid cells
 * drive card issue, rewrite, recycle, lock and unlock. Those card actions go through the
 * frmReadCard and frmCardUser dialogs, or write to the card directly through csRD800 in
 * CardContentInit and picBlackCard_Click. Many handlers read shared state: each node's Text has
 * the form "Name[ReaderID]", its Name and Tag hold the DepartmentID, and grid cells hold icon
 * images that act as state flags.
 */
using System;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain6730 : Form
    {
        ADODAL.ADOFactory MyDal = new ADODAL.ADOFactory();
        /// <summary>
        /// True once the controls of splitContainer1.Panel2 have been revealed by a node click;
        /// picHome_Click hides them again and resets this to false.
        /// </summary>
        bool isVisible = false;
        /// <summary>
        /// Running count of rows ticked in colChecked. dgData_CellValueChanged raises or lowers it,
        /// each node click resets it, and btnEmployeeDelete_Click refuses to run while it is zero.
        /// </summary>
        int cntDataChecked = 0;

        public frmMain6730()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing the main window ends the whole application, not only this form.
        /// </summary>
        private void frmMain6730_Closed(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so the start-up work below runs only once.
            timer1.Enabled = false;
            gFunction.NormalFunction gn = new gFunction.NormalFunction();
            string CompanyInfo = gn.GetCompanyInfo();
            // The window title is the second '-' separated part of the version string, so "a-b-c"
            // gives "b"; the version must contain at least one '-'.
            this.Text = gn.GetVersion().Split('-')[1];
            // Only the first '#' field of the company info is used, and it is added in parentheses
            // only when it is not blank.
            if (CompanyInfo.Split('#')[0].Trim().Length > 0)
                this.Text += " (" + CompanyInfo.Split('#')[0] + ")";
            tsInfo.Text = "就绪";
            tmCurrentOperator.Text = frmLogin.CurrOperaName;

            // CheckDB must run before GetDepartment, because GetDepartment reads and updates the
            // ReaderID column that CheckDB adds when it is missing.
            CheckDB();
            GetDepartment();
        }

        /// <summary>
        /// Shared data-access object behind every query and update in this form.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// Adds ReaderID to sDepartment when it is missing, and creates mAffirmData2014 when a
        /// probe query on it fails.
        /// </summary>
        void CheckDB()
        {
            bool needAdd = true;
            // The full select is only used to inspect the column list. The name is compared in
            // lower case, so ReaderID counts in any casing.
            System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment");
            foreach (System.Data.DataColumn dc in ds.Tables[0].Columns)
            {
                if (dc.ColumnName.ToLower().Equals("readerid"))
                {
                    needAdd = false;
                    break;
                }
            }
            if (needAdd)
            {
                // The column is added and then set to 0 in one batch, so rows that already exist
                // get a value and not null.
                string[] sql = new string[2];
                sql[0] = "ALTER table sDepartment add ReaderID int null";
                sql[1] = "Update sDepartment Set ReaderID = 0";
                dal.ExecSQL(sql);
            }
            ds.Dispose();

            #region ---检查必要数据表和字段――涉及时用到了mAffirmData2014 请注意
            try
            {
                // "Where 1<>1" returns no rows, so this only tests whether the table can be
                // queried. Any exception, not only a missing table, leads to the create statements
                // below.
                dal.GetDataSet("Select * from mAffirmData2014 Where 1<>1");
            }
            catch
            {
                string[] sql = new string[3];
                // Picks T-SQL syntax (dbo schema, IDENTITY, varchar) for one kind of database and
                // Jet/Access syntax (counter, text) for the other.
                if (gFunction.Reg.isNet_DataBase())
                {
                    // Fifteen sector columns of 96 characters each. 96 is three times the 32 hex
                    // characters that CardContentInit writes per block.
                    sql[0] = "Create table [dbo].[mAffirmData2014]([ID] [int] IDENTITY (1, 1) NOT NULL ,[Account] [int] NOT NULL ,[CardID] [varchar] (8) NOT NULL ,";
                    sql[0] += "[Sec1Data] [varchar](96) NOT NULL ,[Sec2Data] [varchar](96) NOT NULL ,[Sec3Data] [varchar](96) NOT NULL ,[Sec4Data] [varchar](96) NOT NULL ,[Sec5Data] [varchar](96) NOT NULL ,";
                    sql[0] += "[Sec6Data] [varchar](96) NOT NULL ,[Sec7Data] [varchar](96) NOT NULL ,[Sec8Data] [varchar](96) NOT NULL ,[Sec9Data] [varchar](96) NOT NULL ,[Sec10Data] [varchar](96) NOT NULL ,";
                    sql[0] += "[Sec11Data] [varchar](96) NOT NULL ,[Sec12Data] [varchar](96) NOT NULL ,[Sec13Data] [varchar](96) NOT NULL ,[Sec14Data] [varchar](96) NOT NULL ,[Sec15Data] [varchar](96) NOT NULL ";
                    sql[0] += ") ON [PRIMARY]";

                    // In the T-SQL branch the primary key on Account is added as a second
                    // statement. The Access branch declares it inside the CREATE TABLE.
                    sql[1] = "ALTER TABLE [dbo].[mAffirmData2014] ADD CONSTRAINT [PK_mAffirmData2014] PRIMARY KEY  CLUSTERED ([Account]) ON [PRIMARY]";
                }
                else
                {
                    sql[0] = "Create table mAffirmData2014(ID counter (1, 1),Account int,CardID text(8),";
                    sql[0] += "Sec1Data text(96),Sec2Data text(96),Sec3Data text(96),Sec4Data text(96),Sec5Data text(96),";
                    sql[0] += "Sec6Data text(96),Sec7Data text(96),Sec8Data text(96),Sec9Data text(96),Sec10Data text(96),";
                    sql[0] += "Sec11Data text(96),Sec12Data text(96),Sec13Data text(96),Sec14Data text(96),Sec15Data text(96)";
                    sql[0] += ",primary  key(Account))";
                }
                dal.ExecSQL(sql);
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds tvData from scratch: first the root department, then all of its descendants
        /// through FindChildNode.
        /// </summary>
        void GetDepartment()
        {
            // Null ReaderIDs are set to 0 first. Convert.ToInt32 in FindChildNode and the "0]"
            // text test below both expect a number, and Convert.ToInt32 throws on DBNull.
            dal.ExecSQL("Update sDepartment Set ReaderID = 0 Where ReaderID is null");
            lblGetInfo.Visible = true;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Refresh paints the wait label and cursor before the blocking queries start.
            this.Refresh();
            tvData.Nodes.Clear();
            // The root is the row whose ParentID is '000'. If several rows match, only the first
            // one is used.
            System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                // With no root row, a default root '001' is inserted with ReaderID 1, and the node
                // text "[1]" mirrors that value.
                dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('001','总部','000',1)");
                tvData.Nodes.Add("001", "总部[1]");
                tvData.Nodes[0].Tag = "001";
            }
            else
            {
                // The node key is the DepartmentID and the text is "Name[ReaderID]", for example
                // "Tower[3]".
                tvData.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentID"].ToString(), ds.Tables[0].Rows[0]["DepartmentName"] + "[" + ds.Tables[0].Rows[0]["ReaderID"] + "]");
                tvData.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];
            }
            ds.Dispose();
            // For "Tower[3]", Split('[')[1] is "3]". Any value other than "0]" means a reader
            // number is assigned, so the node gets the Reader icon.
            if (!tvData.Nodes[0].Text.Split('[')[1].Equals("0]"))
            {
                tvData.Nodes[0].ImageKey = "Reader";
                tvData.Nodes[0].SelectedImageKey = "Reader";
            }
            // Starts the depth-first load with the root's DepartmentID as the parent key.
            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString());
            tvData.Nodes[0].Expand();
            lblGetInfo.Visible = false;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Recursively adds each child of ParentID under ParentNode in iDepartmentID order, with
        /// one query per node. The recursion stops at nodes whose query returns no rows.
        /// </summary>
        void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ParentID + "' order by iDepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose();
                return;
            }
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode node = new TreeNode(dr["DepartmentName"] + "[" + dr["ReaderID"] + "]");
                node.Name = dr["DepartmentID"].ToString();
                node.Tag = dr["DepartmentID"];
                // Same rule as for the root: a ReaderID above zero marks the department as having
                // a reader and gives it the Reader icon.
                if (Convert.ToInt32(dr["ReaderID"]) > 0)
                {
                    node.ImageKey = "Reader";
                    node.SelectedImageKey = "Reader";
                }
                ParentNode.Nodes.Add(node);
                // Recurses before the next sibling, so the tree is filled depth-first.
                FindChildNode(node, dr["DepartmentID"].ToString());
            }
            ds.Dispose();
        }

        /// <summary>
        /// Also called directly by other handlers with made-up arguments built from a node's
        /// Bounds.X and Bounds.Y. Those coordinates fall inside the node's bounds, so the checks
        /// below pass.
        /// </summary>
        private void tvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Ignores clicks outside the node's label area, such as clicks on the expand glyph or
            // the check box.
            if (!e.Node.Bounds.Contains(e.Location))
                return;
            // The grid is rebound below, so the tick count starts again at zero.
            cntDataChecked = 0;
            TreeNode selectedNode = tvData.GetNodeAt(e.X, e.Y);
            if (selectedNode == null)
                return;
            tvData.SelectedNode = selectedNode;
            // The first selection reveals the data panel, which starts hidden or was hidden by
            // picHome_Click.
            if (!isVisible)
            {
                //先打开数据列表
                foreach (System.Windows.Forms.Control ctrl in splitContainer1.Panel2.Controls)
                    ctrl.Visible = true;
                isVisible = true;
            }
            string departmentID = selectedNode.Tag.ToString();

            lblDepartmentID.Text = departmentID;
            // The name is the text before '[', without the reader suffix.
            txtDepartmentName.Text = selectedNode.Text.Split('[')[0];

            // The handler is detached while Checked is set from code. Otherwise
            // chkNeedCastle_CheckedChanged would assign or release a reader number just because a
            // node was selected.
            chkNeedCastle.CheckedChanged -= chkNeedCastle_CheckedChanged;
            chkNeedCastle.Checked = !selectedNode.Text.Split('[')[1].Equals("0]");
            chkNeedCastle.CheckedChanged += chkNeedCastle_CheckedChanged;

            System.Data.DataSet ds = null;
            // The root lists every resident. Other nodes match by DepartmentID prefix, so building
            // "01" also lists residents in units "011", "012" and so on.
            if (tvData.SelectedNode.Parent == null)
                ds = dal.GetDataSet("Select * from sEmployee Order by EmployeeID");
            else
                ds = dal.GetDataSet("Select * from sEmployee Where DepartmentID Like '" + departmentID + "%' Order by EmployeeID");
            // Only the columns defined in the designer are shown; the DataTable columns are not
            // added on their own.
            dgData.AutoGenerateColumns = false;
            
            // Binding raises dgData_DataBindingComplete, which fills the row numbers and action
            // icons.
            dgData.DataSource = ds.Tables[0];
            lblDepartmentID.Text += "    有住户信息： " + ds.Tables[0].Rows.Count + "条";

            // A department can be deleted only when no residents are listed under it.
            if (ds.Tables[0].Rows.Count == 0)
                btnCellDelete.Enabled = true;
            else
                btnCellDelete.Enabled = false;

            ds.Dispose();
        }

        #region ---***各种画面***---
        /// <summary>
        /// Hides everything in the data panel and marks it hidden, so the next node click reveals
        /// it again.
        /// </summary>
        private void picHome_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.Control ctrl in splitContainer1.Panel2.Controls)
                ctrl.Visible = false;
            isVisible = false;
        }

        /// <summary>
        /// Shared hover handler for the picture buttons. It shows the hovered control's
        /// AccessibleName and AccessibleDescription as caption and description.
        /// </summary>
        private void picMouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
            lblName.Text = ctrl.AccessibleName;
            lblDescription.Text = ctrl.AccessibleDescription;
        }

        /// <summary>
        /// Puts the fixed default caption and description back when the pointer leaves.
        /// </summary>
        private void picMouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
            lblName.Text = "专业、专注、专心";
            lblDescription.Text = "创造更先进的应用";
        }

        private void picAccount_Click(object sender, EventArgs e)
        {
            Account.frmAccount fd = new Account.frmAccount();
            fd.ShowDialog();
        }

        private void tcDoorInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the first space-separated token of lblDepartmentID.Text as a number. For
            // example, "011    ..." gives 11.
            int terminalNum = Convert.ToInt32(lblDepartmentID.Text.Trim().Split(' ')[0]);
            int doorNum = 1;
            // The door number is fixed at 1, so only the "_1" set of controls is filled.
            string sql = "Select * from sDoor,sReader Where sDoor.TerminalNum = sReader.TerminalNum and sReader.ReaderNum Like 'R" + doorNum + "%'";
            sql += " and sDoor.TerminalNum = " + terminalNum + " and sDoor.DoorNum = " + doorNum + " Order by ReaderNum";
            System.Data.DataSet ds = dal.GetDataSet(sql);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                System.Data.DataRow dr = ds.Tables[0].Rows[i];
                // Controls are found by names built from the door number, such as "txtDoorName_1".
                this.Controls["txtDoorName_" + doorNum].Text = dr["DoorName"].ToString();

                // The fourth character of ReaderNum picks the combo box, with 'A' mapped to 1 and
                // 'B' to 2. A ReaderNum whose fourth character is 'B' selects "cmbOpenStyle12".
                System.Windows.Forms.Control.ControlCollection cc = this.Controls["gbContent_" + doorNum].Controls;
                ((System.Windows.Forms.ComboBox)cc["cmbOpenStyle" + doorNum + dr["ReaderNum"].ToString().Substring(3, 1).Replace("A", "1").Replace("B", "2")]).SelectedIndex = Convert.ToInt32(dr["DoorOpenStyle"]);
                ((System.Windows.Forms.NumericUpDown)cc["mnuDelay_" + doorNum]).Value = Convert.ToInt32(dr["DoorDelay"]);
                ((System.Windows.Forms.CheckBox)cc["chkDoorOpenTooLong_" + doorNum]).Checked = Convert.ToBoolean(dr["DoorOpenTooLongFlag"]);
                ((System.Windows.Forms.CheckBox)cc["chkBtnOutRecord_" + doorNum]).Checked = Convert.ToBoolean(dr["BtnOutRecord"]);
            }
            ds.Dispose();
        }
        #endregion

        private void tmExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tmAbout_Click(object sender, EventArgs e)
        {
            frmAbout f = new frmAbout();
            f.ShowDialog();
        }

        /// <summary>
        /// Cascades check marks down and up only for user actions. Checked values set from code
        /// raise this event with TreeViewAction.Unknown, which stops CheckAllChildNodes and
        /// SetParentChecked from re-entering the cascade.
        /// </summary>
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = System.Drawing.SystemColors.WindowText;
                    // Pushes the new state onto every descendant.
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
                if (e.Node.Parent != null)
                {
                    TreeNode tn = e.Node;
                    // Walks up to the root, updating each ancestor in turn.
                    while (tn.Parent != null)
                    {
                        SetParentChecked(tn);
                        tn = tn.Parent;
                    }
                }
            }
            // The terminal panel, grid and select-all box are shown after any check change,
            // whether made by the user or by code.
            plTerminalControl.Visible = true;

            dgData.Visible = true;
            chkSelectData.Visible = true;
        }

        /// <summary>
        /// A parent stays checked while at least one child is checked. Example: children A and B
        /// are both checked and A is unchecked, so the parent stays checked because of B. If B was
        /// not checked, the parent ends unchecked.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {
                if (tn.Checked)
                    tn.Parent.Checked = true;
                else
                {
                    tn.Parent.Checked = false;
                    foreach (TreeNode tnn in tn.Parent.Nodes)
                        if (tnn.Checked && tnn != tn)
                            tn.Parent.Checked = true;
                }
            }
        }

        /// <summary>
        /// Recursively gives every descendant the same check state and resets its text colour.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                node.ForeColor = System.Drawing.SystemColors.WindowText;
                if (node.Nodes.Count > 0)
                    this.CheckAllChildNodes(node, nodeChecked);
            }
        }

        private delegate void MethodInvoker();

        private static void DoThreadSafe(System.Windows.Forms.Control control, MethodInvoker function)
        {
            if (function != null)
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(function);
                }
                else
                {
                    function();
                }
            }
        }

        private void tmDeviceManager_Click(object sender, EventArgs e)
        {
            gFunction.NormalFunction gn = new gFunction.NormalFunction();
            string Version = gn.GetVersion();
            // Versions starting with this prefix open a different device list form.
            if (Version.StartsWith("7878"))
            {
                Terminal.frmNetDeviceList7878 f = new Terminal.frmNetDeviceList7878();
                f.ShowDialog();
            }
            else
            {
                Terminal.frmNetDeviceList f = new Terminal.frmNetDeviceList();
                f.ShowDialog();
            }
        }



        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            tvData.Nodes[0].Checked = true;
            // Setting Checked from code alone reports TreeViewAction.Unknown and would not
            // cascade. Calling the handler with ByMouse forces the whole tree to be checked.
            tvData_AfterCheck(tvData, new TreeViewEventArgs(tvData.Nodes[0], TreeViewAction.ByMouse));
        }

        private void btnSelectReverse_Click(object sender, EventArgs e)
        {
            int cntchecked = 0;
            // cntchecked counts the nodes toggled to checked. The root is re-checked if any node
            // ended up checked.
            SelectReverse(tvData.Nodes[0], ref cntchecked);
            if (cntchecked > 0)
                tvData.Nodes[0].Checked = true;

            MessageBox.Show(cntchecked.ToString());
        }

        /// <summary>
        /// Unchecks xNode, then flips each child and re-checks xNode whenever a child becomes
        /// checked. The recursive call clears a child that has its own children, so that child's
        /// final state follows whether any of its children end up checked.
        /// </summary>
        private void SelectReverse(TreeNode xNode, ref int cntChecked)
        {
            xNode.Checked = false;
            foreach (TreeNode xxNode in xNode.Nodes)
            {
                xxNode.Checked = !xxNode.Checked;
                if (xxNode.Checked)
                {
                    cntChecked++;
                    xxNode.Parent.Checked = true;
                }
                if (xxNode.Nodes.Count > 0)
                    SelectReverse(xxNode, ref cntChecked);
            }
        }

        /// <summary>
        /// Issues a system card. Reads the card, checks that its community code matches the root
        /// DepartmentID, checks that no resident holds it, then hands it to frmCardUser in
        /// "systemCard" mode.
        /// </summary>
        private void picSystemCard_Click(object sender, EventArgs e)
        {
            PublicCase.frmReadCard fr = new PublicCase.frmReadCard();
            if (fr.ShowDialog() == DialogResult.OK)
            {
                #region ---制作系统卡---
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                tsInfo.Text = "> 正在进行写系统卡操作，请勿取走卡片……";
                lblWait.Visible = true;
                this.Refresh();

                // frmReadCard returns the physical card number in AccessibleDescription, and
                // "code,name,type" in AccessibleName as comma-separated fields.
                string physicalno = fr.AccessibleDescription.Trim();
                string xqdm = fr.AccessibleName.Trim().Split(',')[0];
                string xqmc = fr.AccessibleName.Trim().Split(',')[1];
                string cardtype = fr.AccessibleName.Trim().Split(',')[2];

                System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000'");
                string departmentID = ds.Tables[0].Rows[0]["DepartmentID"].ToString();
                ds.Dispose();
                // The root DepartmentID is the code of this community. A card carrying any other
                // code is rejected.
                if (!departmentID.Equals(xqdm))
                {
                    MessageBox.Show("非本小区卡，卡内小区名称为：" + xqmc + "，不支持使用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // Single quotes are doubled so the card number fits inside the SQL string literal.
                ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + physicalno.Replace("'", "''") + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("本卡已发放给【" + ds.Tables[0].Rows[0]["EmployeeName"] + "】，不允许作为系统卡使用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ds.Dispose();
                    return;
                }
                ds.Dispose();

                SCA_6730.frmCardUser fcu = new SCA_6730.frmCardUser();
                fcu.AccessibleName = "systemCard";
                fcu.CheckBoxesMode = false;
                // Five comma fields in the same order as a user card (card number, community code,
                // employee ID, name, account), with fixed values in the resident positions.
                fcu.AccessibleDescription = physicalno + "," + xqdm + ",00000000,系统卡,00000000";
                if (fcu.ShowDialog() == DialogResult.OK)
                    MessageBox.Show("写系统卡成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                tsInfo.Text = "";
                lblWait.Visible = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                #endregion
            }
        }

        /// <summary>
        /// Same flow as picSystemCard_Click, except that it uses "serviceCard" mode and a different
        /// label in the last-but-one field.
        /// </summary>
        private void picServiceCard_Click(object sender, EventArgs e)
        {
            PublicCase.frmReadCard fr = new PublicCase.frmReadCard();
            if (fr.ShowDialog() == DialogResult.OK)
            {
                #region ---制作维护卡---
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                tsInfo.Text = "> 正在进行写维护卡操作，请勿取走卡片……";
                lblWait.Visible = true;
                this.Refresh();

                string physicalno = fr.AccessibleDescription.Trim();
                string xqdm = fr.AccessibleName.Trim().Split(',')[0];
                string xqmc = fr.AccessibleName.Trim().Split(',')[1];
                string cardtype = fr.AccessibleName.Trim().Split(',')[2];

                System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000'");
                string departmentID = ds.Tables[0].Rows[0]["DepartmentID"].ToString();
                ds.Dispose();
                if (!departmentID.Equals(xqdm))
                {
                    MessageBox.Show("非本小区卡，卡内小区名称为：" + xqmc + "，不支持使用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + physicalno.Replace("'", "''") + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("本卡已发放给【" + ds.Tables[0].Rows[0]["EmployeeName"] + "】，不允许作为维护卡使用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ds.Dispose();
                    return;
                }
                ds.Dispose();

                SCA_6730.frmCardUser fcu = new SCA_6730.frmCardUser();
                fcu.AccessibleName = "serviceCard";
                fcu.AccessibleDescription = physicalno + "," + xqdm + ",00000000,维护卡,00000000";
                if (fcu.ShowDialog() == DialogResult.OK)
                    MessageBox.Show("写维护卡成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                tsInfo.Text = "";
                lblWait.Visible = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                #endregion
            }
        }

        /// <summary>
        /// Derives each row's card state after binding. A row whose Account equals its CardID has
        /// no card issued. New residents start that way, and recycling a card resets CardID to the
        /// account.
        /// </summary>
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dgr in dgData.Rows)
                {
                    //序号
                    dgr.Cells["colSnr"].Value = dgr.Index + 1;
                    if (!dgr.Cells["colAccount"].Value.ToString().Equals(dgr.Cells["colCardID"].Value.ToString()))
                    {
                        // For a row with a card, the card number is shown as a non-underlined
                        // link, with rewrite and recycle icons. The lock icon appears for Status
                        // "N" and the unlock icon for Status "G".
                        dgr.Cells["colToCard"].Value = dgr.Cells["colCardID"].Value;
                        (dgr.Cells["colToCard"] as DataGridViewLinkCell).LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                        dgr.Cells["colToCard2"].Value = null;
                        dgr.Cells["colReWrite"].Value = picReWrite.Image;
                        dgr.Cells["colDispose"].Value = picDispose.Image;
                        if (dgr.Cells["colStatus"].Value.ToString().Equals("N"))
                            dgr.Cells["colLock"].Value = picLock.Image;
                        else
                            dgr.Cells["colLock"].Value = picSpace.Image;
                        if (dgr.Cells["colStatus"].Value.ToString().Equals("G"))
                            dgr.Cells["colUnLock"].Value = picUnLock.Image;
                        else
                            dgr.Cells["colUnLock"].Value = picSpace.Image;
                    }
                    else
                    {
                        // A null colToCard marks the row as having no card. cellMouseDown and
                        // chkSelectData_CheckedChanged test for this value, and the blank picSpace
                        // icons disable the other actions.
                        dgr.Cells["colToCard"].Value = null;
                        dgr.Cells["colToCard2"].Value = "";
                        dgr.Cells["colReWrite"].Value = picSpace.Image;
                        dgr.Cells["colDispose"].Value = picSpace.Image;
                        dgr.Cells["colLock"].Value = picSpace.Image;
                        dgr.Cells["colUnLock"].Value = picSpace.Image;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling a row, such as a null cell value, stops the remaining
                // rows and shows the exception text.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Select-all only ticks rows without an issued card, which are the rows whose colToCard is
        /// null.
        /// </summary>
        private void chkSelectData_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgData.Rows.Count; i++)
            {
                if (dgData.Rows[i].Cells["colToCard"].Value == null)
                    (dgData.Rows[i].Cells["colChecked"] as DataGridViewCheckBoxCell).Value = chkSelectData.Checked;
            }
        }

        /// <summary>
        /// Sends a click to an action based on the column name prefix and on the image the cell
        /// holds at that moment. Image references are compared, so a cell holding picSpace.Image
        /// does nothing.
        /// </summary>
        private void cellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridView currDgv = (DataGridView)sender;
            currDgv.Rows[e.RowIndex].Selected = true;
            string colHeaderName = currDgv.Columns[e.ColumnIndex].Name;
            DataGridViewCell Cell = currDgv.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // These three values are read up front; any action below can need them.
            string employeeID = currDgv.Rows[e.RowIndex].Cells["colEmployeeID"].Value.ToString();
            string employeeName = currDgv.Rows[e.RowIndex].Cells["colEmployeeName"].Value.ToString();
            string account = currDgv.Rows[e.RowIndex].Cells["colAccount"].Value.ToString();

            if (colHeaderName.StartsWith("colEdit"))
            {
                Tools.frmInputBox finput = new Tools.frmInputBox();
                finput.Caption = "修改住户姓名";
                finput.Prompt = "请输入姓名：";
                finput.MaxLength = 20;
                finput.DefaultText = currDgv.Rows[e.RowIndex].Cells["colEmployeeName"].Value.ToString();
                if (finput.ShowDialog() != DialogResult.OK)
                    return;
                // The grid is only updated when the database update reports an affected row.
                if (dal.ExecSQL("Update sEmployee Set EmployeeName = '" + finput.InputText.Trim().Replace("'", "''") + "' Where EmployeeID = '" + employeeID + "'") > 0)
                    currDgv.Rows[e.RowIndex].Cells["colEmployeeName"].Value = finput.InputText.Trim();
            }
            else if ((colHeaderName.StartsWith("colToCard") && Cell.Value == null) ||
                (colHeaderName.StartsWith("colReWrite") && Cell.Value == picReWrite.Image) ||
                (colHeaderName.StartsWith("colDispose") && Cell.Value == picDispose.Image))
            {
                #region ---卡片确认环节---
                // Issue, rewrite and recycle all start by reading the card that is placed on the
                // reader.
                PublicCase.frmReadCard fr = new PublicCase.frmReadCard();
                if (fr.ShowDialog() == DialogResult.OK)
                {
                    string physicalno = fr.AccessibleDescription.Trim();
                    string xqdm = fr.AccessibleName.Trim().Split(',')[0];
                    string xqmc = fr.AccessibleName.Trim().Split(',')[1];
                    if (colHeaderName.StartsWith("colToCard"))
                    {
                        System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000'");
                        string departmentID2 = ds.Tables[0].Rows[0]["DepartmentID"].ToString();
                        ds.Dispose();
                        if (!departmentID2.Equals(xqdm))
                        {
                            MessageBox.Show("非本小区卡，卡内小区名称为：" + xqmc + "，不支持使用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // The ownership check leaves out this resident's own account, so a card is
                        // not rejected for already belonging to the row being served.
                        ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + physicalno.Replace("'", "''") + "' and Account <> " + account);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            MessageBox.Show("本卡已发放给【" + ds.Tables[0].Rows[0]["EmployeeName"] + "】！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            ds.Dispose();
                            return;
                        }
                        ds.Dispose();
                        SCA_6730.frmCardUser fcu = new SCA_6730.frmCardUser();
                        fcu.AccessibleName = "userCard";
                        // Card number, community code, employee ID, name and account are passed to
                        // frmCardUser as one comma-separated string.
                        fcu.AccessibleDescription = physicalno + "," + xqdm + "," + employeeID + "," + employeeName + "," + account;
                        if (fcu.ShowDialog() == DialogResult.OK)
                        {
                            // After a successful write the row switches to the issued state: the
                            // card number goes into both card columns and the lock icon is shown.
                            // Status is not changed in the database here.
                            currDgv.Rows[e.RowIndex].Cells["colToCard"].Value = physicalno;
                            currDgv.Rows[e.RowIndex].Cells["colCardID"].Value = physicalno;
                            (currDgv.Rows[e.RowIndex].Cells["colToCard"] as DataGridViewLinkCell).LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                            currDgv.Rows[e.RowIndex].Cells["colToCard2"].Value = null;
                            currDgv.Rows[e.RowIndex].Cells["colReWrite"].Value = picReWrite.Image;
                            currDgv.Rows[e.RowIndex].Cells["colDispose"].Value = picDispose.Image;
                            currDgv.Rows[e.RowIndex].Cells["colLock"].Value = picLock.Image;
                            currDgv.Rows[e.RowIndex].Cells["colUnLock"].Value = picSpace.Image;
                        }
                    }
                    else
                    {
                        //需要对比操作
                        if (currDgv.Rows[e.RowIndex].Cells["colCardID"].Value.ToString().Equals(physicalno))
                        {
                            // Rewrite and recycle only go ahead when the placed card is the one
                            // recorded for this row.
                            if (colHeaderName.StartsWith("colReWrite"))
                            {
                                SCA_6730.frmCardUser fcu = new SCA_6730.frmCardUser();
                                fcu.AccessibleName = "userCard";
                                fcu.AccessibleDescription = physicalno + "," + xqdm + "," + employeeID + "," + employeeName + "," + account;
                                fcu.ShowDialog();
                            }
                            else
                            {
                                if (MessageBox.Show("确定回收此卡片吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    //重整初始化一下
                                    if (CardContentInit(xqdm, physicalno, "".PadRight(96, '0'), "U"))//cardtype
                                    {
                                        #region ---卡片初始化指令成功后进一步处理---
                                        // After the card is wiped, CardID is set back to the
                                        // account number. dgData_DataBindingComplete reads that as
                                        // no card issued.
                                        if (dal.ExecSQL("Update sEmployee Set CardID = '" + account + "' Where Account = " + account) > 0)
                                        {
                                            MessageBox.Show("卡片初始化成功，可以回收了！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            currDgv.Rows[e.RowIndex].Cells["colToCard"].Value = null;
                                            currDgv.Rows[e.RowIndex].Cells["colToCard2"].Value = "";
                                            currDgv.Rows[e.RowIndex].Cells["colReWrite"].Value = picSpace.Image;
                                            currDgv.Rows[e.RowIndex].Cells["colDispose"].Value = picSpace.Image;
                                            currDgv.Rows[e.RowIndex].Cells["colLock"].Value = picSpace.Image;
                                            currDgv.Rows[e.RowIndex].Cells["colUnLock"].Value = picSpace.Image;
                                            // Rows without a card can be ticked for deletion
                                            // again.
                                            currDgv.Rows[e.RowIndex].Cells["colChecked"].ReadOnly = false;
                                        }
                                        #endregion
                                    }
                                    else
                                        MessageBox.Show("卡回收失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("此卡不属于本住户，请放置正确的卡片；\r\n如果要换卡，请点击【点我换卡】！\r\n需要查询卡片的真正主人，请点击【查询门禁卡】！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                #endregion
            }
            else if (colHeaderName.StartsWith("colLock") && Cell.Value == picLock.Image)
            {
                if (MessageBox.Show("确定锁住当前用户门禁卡吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // Status "G" marks the card as locked. picBlackCard_Click collects rows with this
                // status.
                if (dal.ExecSQL("Update sEmployee Set Status = 'G' Where Account = " + account) > 0)
                {
                    currDgv.Rows[e.RowIndex].Cells["colLock"].Value = picSpace.Image;
                    currDgv.Rows[e.RowIndex].Cells["colUnLock"].Value = picUnLock.Image;
                    MessageBox.Show("操作完成！\r\n\r\n需要制作【黑名单卡】将锁卡信息同步到门禁机才有效！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (colHeaderName.StartsWith("colUnLock") && Cell.Value == picUnLock.Image)
            {
                if (MessageBox.Show("确定给当前用户的门禁卡解锁吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // Status "N" is the state in which dgData_DataBindingComplete shows the lock icon
                // again.
                if (dal.ExecSQL("Update sEmployee Set Status = 'N' Where Account = " + account) > 0)
                {
                    currDgv.Rows[e.RowIndex].Cells["colLock"].Value = picLock.Image;
                    currDgv.Rows[e.RowIndex].Cells["colUnLock"].Value = picSpace.Image;
                    MessageBox.Show("操作完成！\r\n\r\n需要制作【黑名单卡】将解锁信息同步到门禁机才有效！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Wipes a user card on the reader. The placed card must have the serial pCardID. The
        /// header block in sector 0 keeps only its first three bytes, and pHexData is written into
        /// every sector that the header's bitmap marks. Returns true only when every write
        /// succeeds.
        /// </summary>
        bool CardContentInit(string pXQDM, string pCardID, string pHexData, string pCardType)
        {
            bool Result = false;
            // Built with the same arguments as in picBlackCard_Click. A positive IcDevCpu is taken
            // to mean the device opened.
            MyReader.csRD800 rd = new MyReader.csRD800(100, 115200);
            if (rd.IcDevCpu > 0)
            {
                int _CardCharDec = 0;
                // dc_card fills _CardCharDec with the card serial. A value of zero is treated as
                // no card found.
                int result = rd.dc_card(0, ref _CardCharDec);
                if (_CardCharDec.Equals(0))
                {
                    MessageBox.Show("寻卡失败 ，请重新操作！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (_CardCharDec.ToString("X8") != pCardID)
                {
                    MessageBox.Show("新放置的卡片与刚才读取的卡片不是同一张，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The sector 0 key is derived from the serial, and block 2 of sector 0 is
                    // read. A result starting with "Err" marks a failure here and for every reader
                    // call below.
                    string StrSectmp = MyReader.DES.GetSecKey0(_CardCharDec.ToString("X8"));
                    byte[] ReadInBuff = new byte[16];
                    string strT = rd.dc_Read_Data(0, StrSectmp, 2, ref ReadInBuff);
                    if (strT.StartsWith("Err"))
                    {
                        MessageBox.Show("此卡非本系统卡！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        byte[] temp = new byte[16];
                        // Only bytes 0 to 2 of the header are kept, and bytes 3 to 15 are written
                        // back as zero.
                        for (int x = 0; x < 3; x++)
                            temp[x] = ReadInBuff[x];
                        strT = rd.dc_Write_Data(0, StrSectmp, 2, temp);
                        if (strT.StartsWith("Err"))
                        {
                            MessageBox.Show("写用户卡失败，具体原因：" + strT, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            StrSectmp = MyReader.DES.GetUserKey(pXQDM, _CardCharDec.ToString("X8"));
                            // Bytes 1 and 2 form a 16-character bit string, high bit first. 0x80
                            // and 0x01 give "1000000000000001".
                            string SectorWR = Convert.ToString(temp[1], 2).PadLeft(8, '0');
                            SectorWR += Convert.ToString(temp[2], 2).PadLeft(8, '0');
                            int xLocate = 0;
                            bool writeOK = true;
                            // Position i stands for sector i. The loop starts at 1, so the first
                            // bit is never used, and in the example above only sector 15 is
                            // written. Putting writeOK in the loop condition stops the outer loop
                            // after an inner break.
                            for (int i = 1; i < SectorWR.Length && writeOK; i++)
                            {
                                if (SectorWR.Substring(i, 1).Equals("1"))
                                {
                                    for (int j = 0; j < 3; j++)
                                    {
                                        // Each block takes the next 32 hex characters (16 bytes),
                                        // wrapping with the modulo. pHexData must be a positive
                                        // multiple of 32 characters long. With 96 characters,
                                        // blocks 0, 1 and 2 of every sector get characters 0-31,
                                        // 32-63 and 64-95.
                                        MyReader.DES.strHex2arrayByte(pHexData.Substring(xLocate % pHexData.Length, 32), ref temp);
                                        strT = rd.dc_Write_Data(i, StrSectmp, j, temp);
                                        if (strT.StartsWith("Err"))
                                        {
                                            MessageBox.Show("写权限信息，具体原因：" + strT, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            writeOK = false;
                                            break;
                                        }
                                        xLocate += 32;
                                    }
                                }
                            }
                            if (writeOK)
                            {
                                // The reader beeps only after every marked sector has been
                                // written.
                                rd.dc_beep(50);
                                Result = true;
                            }
                        }
                    }
                }
                // Once the device has opened, the halt and reset run whatever the outcome.
                rd.dc_halt();
                rd.ReSet_RD800M();
            }
            else
            {
                MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return Result;
        }

        private void cellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private DialogResult ShowForm(string formKey, string formText, object formTag)
        {
            try
            {
                string AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                Form f = System.Reflection.Assembly.Load(AsmName).CreateInstance(formKey) as Form;
                f.Text = formText;
                f.Tag = formTag;
                return f.ShowDialog();
            }
            catch
            {
                MessageBox.Show("窗体打开出错！\r\n\r\n请检查窗体【" + formKey + "】是否存在！", "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Saves the edited department name and rebuilds the node text around the name.
        /// </summary>
        private void llSaveName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!tvData.SelectedNode.Text.Equals(txtDepartmentName.Text.Trim()))
                {
                    dal.ExecSQL("Update sDepartment Set DepartmentName = '" + txtDepartmentName.Text.Trim().Replace("'", "''") + "' Where DepartmentID = '" + tvData.SelectedNode.Tag + "'");
                    // Keeps the reader suffix: for "Tower[3]", Split('[')[1] is "3]", and "[" is
                    // added back in front of it.
                    tvData.SelectedNode.Text = txtDepartmentName.Text.Trim() + "[" + tvData.SelectedNode.Text.Split('[')[1];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("名称保存失败了，具体原因：" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Checking the box gives the selected department the lowest free reader number from 1 to
        /// 384. Unchecking it, after confirmation, sets the number back to 0 and restores the plain
        /// icon.
        /// </summary>
        private void chkNeedCastle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkNeedCastle.Checked)
                {
                    // Reader numbers already in use are loaded once, and each candidate is then
                    // tested in memory with DataTable.Select.
                    System.Data.DataSet ds = dal.GetDataSet("Select * from sDepartment Where ReaderID > 0 Order by ReaderID");
                    for (int i = 1; i <= 384; i++)
                    {
                        // With numbers 1, 2 and 4 in use, the first free value is 3. If all 384
                        // are taken, nothing is assigned.
                        if (ds.Tables[0].Select("ReaderID = " + i).Length == 0)
                        {
                            dal.ExecSQL("Update sDepartment Set ReaderID = " + i + " Where DepartmentID = '" + tvData.SelectedNode.Tag + "'");
                            tvData.SelectedNode.Text = txtDepartmentName.Text.Trim() + "[" + i + "]";
                            tvData.SelectedNode.ImageKey = "Reader";
                            tvData.SelectedNode.SelectedImageKey = "Reader";
                            MessageBox.Show("已分配门禁机编号为：" + i.ToString(), "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    }
                    ds.Dispose();
                }
                else
                {
                    if (MessageBox.Show("撤销该门禁下次再安装的时候门禁机编号有可能会改变，确定撤销吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    dal.ExecSQL("Update sDepartment Set ReaderID = 0 Where DepartmentID = '" + tvData.SelectedNode.Tag + "'");
                    tvData.SelectedNode.Text = txtDepartmentName.Text.Trim() + "[0]";
                    tvData.SelectedNode.ImageKey = "App2014";
                    tvData.SelectedNode.SelectedImageKey = "App2014";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("门禁操作失败，具体原因：" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Reads a card and reports its number, community and, when issued, its owner. It then
        /// jumps to the owner's unit in the tree and selects the owner's grid row.
        /// </summary>
        private void btnReadCardInfo_Click(object sender, EventArgs e)
        {            
            string result ="";
            PublicCase.frmReadCard fr = new PublicCase.frmReadCard();
            if (fr.ShowDialog() == DialogResult.OK)
            {
                string physicalno = fr.AccessibleDescription.Trim();
                string xqdm = fr.AccessibleName.Trim().Split(',')[0];
                string xqmc = fr.AccessibleName.Trim().Split(',')[1];
                result = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]：\r\n";
                result += "\r\n物理卡号：" + physicalno;
                result += "\r\n小区名称：" + xqmc;
                //退入住户谁
                System.Data.DataSet ds = dal.GetDataSet("Select e.*,d.DepartmentName from sEmployee e,sDepartment d Where e.DepartmentID = d.DepartmentID and CardID = '" + physicalno.Replace("'", "''") + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    result += "\r\n卡片主人：" + ds.Tables[0].Rows[0]["EmployeeName"];
                    result += "\r\n所属单元：" + ds.Tables[0].Rows[0]["DepartmentName"];

                    #region ---自动跳转到单元被复核的卡片状态---
                    bool flagvalue = false;
                    string depdm = ds.Tables[0].Rows[0]["DepartmentID"].ToString();
                    // Assumes unit IDs start with their building's two-character ID, the same
                    // pattern btnCellNew_Click builds. So "011" is looked for under building "01",
                    // and only residents attached at that third level are found.
                    foreach (TreeNode tnx in tvData.Nodes[0].Nodes)
                    {
                        if (tnx.Name.Equals(depdm.Substring(0, 2)))
                        {
                            foreach (TreeNode tny in tnx.Nodes)
                            {
                                if (tny.Name.Equals(depdm))
                                {
                                    tvData.Nodes[0].Expand();
                                    tnx.Expand();
                                    // Calling the click handler directly loads the unit's
                                    // residents into dgData before the row search below.
                                    tvData_NodeMouseClick(tny, new TreeNodeMouseClickEventArgs(tny, MouseButtons.Left, 1, tny.Bounds.X, tny.Bounds.Y));
                                    //定位住户所在的那行，他的卡要检验的
                                    for (int i = 0; i < dgData.RowCount; i++)
                                    {
                                        // The grid row whose CardID equals the card just read is
                                        // selected, so the operator sees that resident.
                                        if (dgData.Rows[i].Cells["colCardID"].Value.ToString().Equals(physicalno))
                                        {
                                            dgData.Rows[i].Selected = true;
                                            break;
                                        }
                                    }
                                    flagvalue = true;
                                    break;
                                }
                            }
                            if (flagvalue)
                            {
                                break;
                            }
                        }
                    }
                    #endregion
                }
                else//本卡未发放
                {
                    result += "\r\n本卡未发放！";
                }
                ds.Dispose();
                MessageBox.Show(result, "读卡结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnReadCardInfo_MouseEnter(object sender, EventArgs e)
        {
            // The flat button shows a border only while the pointer is over it.
            btnReadCardInfo.FlatAppearance.BorderSize = 1;
        }

        private void btnReadCardInfo_MouseLeave(object sender, EventArgs e)
        {
            btnReadCardInfo.FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Deletes every ticked resident from sEmployee and from the bound grid, then refreshes the
        /// count label and the state of the delete-unit button.
        /// </summary>
        private void btnEmployeeDelete_Click(object sender, EventArgs e)
        {
            if (cntDataChecked.Equals(0))
            {
                MessageBox.Show("请选择待删除的住户信息！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("当前选取了" + cntDataChecked + "条住户信息，确定删除吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Runs from the last row down, because removing a bound row shifts the indexes of the
            // rows after it.
            for (int i = dgData.Rows.Count - 1; i >= 0; i--)
            {
                if (Convert.ToBoolean(dgData.Rows[i].Cells["colChecked"].Value))
                {
                    // The grid row is removed only after the database reports a deleted row.
                    if (dal.ExecSQL("Delete from sEmployee Where Account = " + dgData.Rows[i].Cells["colAccount"].Value) > 0)
                    {
                        ((System.Data.DataRowView)dgData.Rows[i].DataBoundItem).Delete();
                        cntDataChecked--;
                    }
                }
            }
            //重置
            cntDataChecked = 0;
            chkSelectData.Checked = false;
            if (dgData.Rows.Count == 0)
                btnCellDelete.Enabled = true;
            else
                btnCellDelete.Enabled = false;
            // The label is rebuilt in the same "ID    ..." form that
            // tcDoorInfo_SelectedIndexChanged parses.
            lblDepartmentID.Text = tvData.SelectedNode.Name + "    有住户信息：" + dgData.Rows.Count + "条！";
        }

        /// <summary>
        /// Keeps cntDataChecked in step with the tick column, and locks that tick box on rows that
        /// have a card.
        /// </summary>
        private void dgData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //统计一下选取的住户资料情况
            if (e.ColumnIndex == 0)
            {
                #region ---计算勾选数量---
                if (Convert.ToBoolean(dgData.Rows[e.RowIndex].Cells["colChecked"].Value))
                    cntDataChecked++;
                else
                    cntDataChecked--;
                #endregion
            }
            else
            {
                // A change in any other column re-evaluates the row: the tick box becomes
                // read-only while colToCard holds a card number.
                if (e.RowIndex >= 0)
                    dgData.Rows[e.RowIndex].Cells["colChecked"].ReadOnly = dgData.Rows[e.RowIndex].Cells["colToCard"].Value != null;
            }
        }

        /// <summary>
        /// Deletes the selected non-root department, removes its node, and shows the parent's
        /// residents.
        /// </summary>
        private void btnCellDelete_Click(object sender, EventArgs e)
        {
            if (tvData.SelectedNode == null || tvData.SelectedNode.Parent == null)
                return;
            if (MessageBox.Show("确定删除当前单元楼？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // The LIKE prefix removes the department together with every department whose ID
            // starts with its ID, so deleting "01" also deletes "011".
            if (dal.ExecSQL("Delete from sDepartment Where DepartmentID Like '" + tvData.SelectedNode.Name + "%'") > 0)
            {
                MessageBox.Show("删除单元楼完成！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //这边处理树结构
                TreeNode selected = tvData.SelectedNode.Parent;
                tvData.SelectedNode.Remove();
                tvData_NodeMouseClick(selected, new TreeNodeMouseClickEventArgs(selected, MouseButtons.Left, 1, selected.Bounds.X, selected.Bounds.Y));
            }
            else
                MessageBox.Show("该单元楼未被删除，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Adds a child department under the selected node, with an ID made by incrementing the
        /// last sibling ID.
        /// </summary>
        private void btnCellNew_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("新增的单元楼将在结构上从属于【" + txtDepartmentName.Text + "】，确定新增吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            Tools.frmInputBox finput = new Tools.frmInputBox();
            finput.Caption = "新增单元楼";
            finput.Prompt = "请输入单元楼名称：";
            finput.MaxLength = 20;
            finput.DefaultText = "";
            if (finput.ShowDialog() != DialogResult.OK)
                return;
            string cellName = finput.InputText.Trim();
            string HeadDepartmentID = tvData.SelectedNode.Name;
            string DepartmentID = "";

            #region ---取额外的单元楼ID---
            // Default IDs: "01" under the root, and the parent ID plus "1" under a building, such
            // as "011" under "01".
            if (tvData.SelectedNode.Parent == null)
                DepartmentID = "01";
            else
                DepartmentID = HeadDepartmentID + "1";
            System.Data.DataSet ds = dal.GetDataSet("Select Top 1 * from sDepartment Where ParentID = '" + HeadDepartmentID + "' order by iDepartmentID DESC");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DepartmentID = ds.Tables[0].Rows[0]["DepartmentID"].ToString();
                // Keeps the same width with leading zeros: "03" becomes "04", and "019" becomes
                // "020".
                DepartmentID = (Convert.ToInt32(DepartmentID) + 1).ToString("D" + DepartmentID.Length);
            }
            ds.Dispose();
            //单元号只有一位：第10个单元会进位到下一幢楼的编号中
            if (tvData.SelectedNode.Parent != null && !DepartmentID.StartsWith(HeadDepartmentID))
            {
                MessageBox.Show("本幢楼的单元已满，不能再新增单元楼！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            #endregion

            try
            {
                string sql = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values(";
                sql += "'" + DepartmentID + "','" + cellName.Replace("'", "''") + "','" + HeadDepartmentID + "'," + "0)";
                if (dal.ExecSQL(sql) > 0)
                {
                    // The new node starts with reader number 0, matching the inserted row, and is
                    // then shown through the click handler.
                    TreeNode node = new TreeNode(cellName + "[0]");
                    node.Name = DepartmentID;
                    node.Tag = DepartmentID;
                    tvData.SelectedNode.Nodes.Add(node);
                    tvData_NodeMouseClick(node, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X, node.Bounds.Y));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抱歉啊，计算失误了！具体原因：" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Adds a resident to the selected department and reloads the grid.
        /// </summary>
        private void btnEmployeeNew_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("新增的住户将在结构上从属于【" + txtDepartmentName.Text + "】，确定新增吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            Tools.frmInputBox finput = new Tools.frmInputBox();
            finput.Caption = "新增住户";
            finput.Prompt = "请输入住户姓名：";
            finput.MaxLength = 20;
            finput.DefaultText = txtDepartmentName.Text + "新住户";
            if (finput.ShowDialog() != DialogResult.OK)
                return;
            string employeeName = finput.InputText.Trim();
            string departmentID = tvData.SelectedNode.Name;
            string employeeID = "10000001";

            #region ---取额外的住户ID---
            // The new ID is the highest Account plus one, written as 8 digits: 10000041 gives
            // "10000042". When the table is empty, the default value is used.
            System.Data.DataSet ds = dal.GetDataSet("Select Top 1 * from sEmployee Order by Account DESC");
            if (ds.Tables[0].Rows.Count > 0)
                employeeID = (Convert.ToInt64(ds.Tables[0].Rows[0]["Account"]) + 1).ToString("D" + 8);
            ds.Dispose();
            #endregion

            try
            {
                string sql = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID) Values(";
                // The same value goes into Account, EmployeeID and CardID. CardID equal to Account
                // is the "no card" state read by dgData_DataBindingComplete.
                sql += employeeID + ",'" + employeeID + "','" + employeeName.Replace("'", "''") + "','" + departmentID + "','" + employeeID + "')";
                if (dal.ExecSQL(sql) > 0)
                {
                    TreeNode node = tvData.SelectedNode;
                    // Calling the click handler on the current node rebinds the grid so the new
                    // resident appears.
                    tvData_NodeMouseClick(node, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X, node.Bounds.Y));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抱歉啊，计算失误了！具体原因：" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// After a password prompt, clears the card data, resident and department tables, inserts a
        /// default root, and restarts so the tree is rebuilt.
        /// </summary>
        private void tmHome_DoubleClick(object sender, EventArgs e)
        {
            #region ---权限验证---
            Tools.frmInputBox fx = new Tools.frmInputBox();
            fx.Caption = "本单元为开发商操作";
            fx.Prompt = "请输入密码：";
            fx.PasswordChar = "*";
            fx.MaxLength = 7;
            // The prompt repeats until the entry matches or the dialog is cancelled; the field is
            // cleared before each try.
            while (true)
            {
                fx.DefaultText = "";
                if (fx.ShowDialog() != DialogResult.OK)
                    return;
                if (fx.InputText.Equals("0000000"))
                    break;
                else
                    MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            #endregion
            if (MessageBox.Show("确定进行数据库初始化操作？", "即将进行数据库初始化操作", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                #region ---操作执行部分---
                // Dependent data is deleted before departments. The new root uses ParentID '000',
                // which is the value GetDepartment looks for.
                string[] sql = new string[4];
                sql[0] = "Delete from mAffirmData2014";
                sql[1] = "Delete from sEmployee";
                sql[2] = "Delete from sDepartment";
                sql[3] = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote,ReaderID) Values('001','示范小区','000','',0)";
                if (dal.ExecSQL(sql) > 0)
                {
                    MessageBox.Show("数据库初始化操作已完成，现在需要需要重启管理软件！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The restart runs only when the batch reports a positive count.
                    System.Windows.Forms.Application.Restart();
                }
                #endregion
            }
        }

        private void tmHome_Click(object sender, EventArgs e)
        {
            
        }

        #region ---系统报表---
        private void tmReportDevice_Click(object sender, EventArgs e)
        {
            SCA_6730.frmReportDevice f = new SCA_6730.frmReportDevice();
            f.ShowDialog();
        }

        private void tmReportEmployee_Click(object sender, EventArgs e)
        {
            SCA_6730.frmReportEmployee f = new SCA_6730.frmReportEmployee();
            f.ShowDialog();
        }

        private void btnReportEmployee_Click(object sender, EventArgs e)
        {
            #region ---导出住户资料---
            // The file name starts out as the selected department's name, and the dialog opens in
            // the application folder.
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "[" + txtDepartmentName.Text + "] 住户信息一览表.csv";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //数据填写
                MyTrans2013.ToCSV toCSV = new MyTrans2013.ToCSV();
                // Writes the grid as it is shown to CSV, then opens the file with the program
                // registered for that file type.
                if (toCSV.WriteCSV(saveFileDialog1.FileName, false, dgData))
                {
                    MessageBox.Show("导出成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                }
                else
                    MessageBox.Show("导出失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            #endregion
        }
        #endregion

        private void frmPwdModify_Click(object sender, EventArgs e)
        {
            Tools.frmChangePwd f = new Tools.frmChangePwd();
            f.ShowDialog();
        }

        private void tmReload_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }

        /// <summary>
        /// Builds a blacklist card from locked residents (Status "G"): all of them under the root,
        /// or those under the selected department's ID prefix. The header goes in sector 0 and four
        /// card numbers go in each data block.
        /// </summary>
        private void picBlackCard_Click(object sender, EventArgs e)
        {
            if (tvData.SelectedNode == null)
            {
                MessageBox.Show("黑名单卡是与门禁机绑定的，请在左侧小区结构列表中选择门禁机所在的单元楼！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定制作黑名单卡吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            string departmentID = tvData.SelectedNode.Tag.ToString();
            System.Data.DataSet ds = null;
            if (tvData.SelectedNode.Parent == null)
                ds = dal.GetDataSet("Select Top 180 * from sEmployee Where Status = 'G' Order by CardID");
            else
                ds = dal.GetDataSet("Select Top 180 * from sEmployee Where Status = 'G' and DepartmentID Like '" + departmentID + "%' Order by CardID");

            if (ds.Tables[0].Rows.Count == 0)//如果发现数据为空制作一张空白黑名单卡，用于清除门禁上现有的黑名单卡
            {
                string msg = "当前不存在黑名单资料，不需要制作黑名单卡！\r\n\r\n";
                msg += "如需制作一张空白黑名单卡用于清除门禁机上的黑名单信息，请点击“是”，取消操作请点击“否”！";
                if (MessageBox.Show(msg, "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    ds.Dispose();
                    return;
                }
            }

            PublicCase.frmReadCard fr = new PublicCase.frmReadCard();
            if (fr.ShowDialog() == DialogResult.OK)
            {
                #region ---制作黑名单卡---
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                tsInfo.Text = "> 正在进行写黑名单卡操作，请勿取走卡片……";
                lblWait.Visible = true;
                this.Refresh();

                string physicalno = fr.AccessibleDescription.Trim();
                string xqdm = fr.AccessibleName.Trim().Split(',')[0];
                string xqmc = fr.AccessibleName.Trim().Split(',')[1];
                string cardtype = fr.AccessibleName.Trim().Split(',')[2];

                System.Data.DataSet ds2 = dal.GetDataSet("Select * from sDepartment Where ParentID = '000'");
                departmentID = ds2.Tables[0].Rows[0]["DepartmentID"].ToString();
                ds2.Dispose();
                if (!departmentID.Equals(xqdm))
                {
                    MessageBox.Show("非本小区卡，卡内小区名称为：" + xqmc + "，不支持使用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                ds2 = dal.GetDataSet("Select * from sEmployee Where CardID = '" + physicalno.Replace("'", "''") + "'");
                if (ds2.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("本卡已发放给【" + ds2.Tables[0].Rows[0]["EmployeeName"] + "】，不允许作为维护卡使用！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ds2.Dispose();
                    return;
                }
                ds2.Dispose();

                #region ---开始生成数据---
                MyReader.csRD800 rd = new MyReader.csRD800(100, 115200);
                if (rd.IcDevCpu > 0)
                {
                    int _CardCharDec = 0;
                    int result = rd.dc_card(0, ref _CardCharDec);
                    string StrSectmp = MyReader.DES.GetSecKey0(_CardCharDec.ToString("X8"));
                    byte[] ReadInBuff = new byte[16];
                    string strT = rd.dc_Read_Data(0, StrSectmp, 2, ref ReadInBuff);
                    //写头数据
                    ReadInBuff[0] = Convert.ToByte('H');
                    for (int i = 3; i < 15; i++)
                        ReadInBuff[i] = 0;
                    ReadInBuff[15] = Convert.ToByte(ds.Tables[0].Rows.Count);
                    strT = rd.dc_Write_Data(0, StrSectmp, 2, ReadInBuff);
                    if (strT.StartsWith("Err"))
                    {
                        MessageBox.Show("写黑名单卡失败，具体原因：" + strT, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        StrSectmp = MyReader.DES.GetUserKey(xqdm, _CardCharDec.ToString("X8"));
                        int cntSector = 1;
                        int cntBlock = 0;
                        int cntByteArray = 0;
                        bool writeOK = true;
                        // With no rows the loop is skipped, so only a header with count 0 is
                        // written.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            string cardid = ds.Tables[0].Rows[i]["CardID"].ToString();
                            // Each 8-hex-digit card ID becomes 4 bytes, so "0A1B2C3D" gives 0x0A,
                            // 0x1B, 0x2C, 0x3D. That makes four IDs per 16-byte block.
                            for (int j = 0; j < 8; j += 2)
                                ReadInBuff[cntByteArray++] = Convert.ToByte(cardid.Substring(j, 2), 16);
                            // A block is written when it is full or when the last row has been
                            // added.
                            if (cntByteArray == 16 || i.Equals(ds.Tables[0].Rows.Count - 1))
                            {
                                byte[] B3Tmp = new byte[6];
                                // The derived key string becomes 6 bytes, which the fallback path
                                // below passes on.
                                strHex2arrayByte(StrSectmp, ref B3Tmp); //密钥A串转成Byte数组 

                                strT = rd.dc_Write_Data(cntSector, StrSectmp, cntBlock, ReadInBuff);
                                if (strT.StartsWith("Err"))
                                {
                                    // If the write with the derived key fails, the reader is
                                    // restarted and the block is written with a fixed key.
                                    // dc_changeb3 is then called on that sector with the derived
                                    // key bytes. A failure in either step stops the whole card.
                                    rd.dc_reStart();
                                    B3Tmp = new byte[6];
                                    string UniformKey = "FFFFFFFFFFFF";
                                    strT = rd.dc_Write_Data(cntSector, UniformKey, cntBlock, ReadInBuff);
                                    if (strT.StartsWith("Err"))
                                    {
                                        MessageBox.Show("写黑名单卡失败[" + cntSector + "]，具体原因：" + strT, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        writeOK = false;
                                        break;
                                    }
                                    strHex2arrayByte(StrSectmp, ref B3Tmp); //密钥A串转成Byte数组 
                                    strT = rd.dc_changeb3(cntSector, UniformKey, B3Tmp, 0, 0, 0, 1, 0, B3Tmp);
                                    if (strT.StartsWith("Err"))
                                    {
                                        MessageBox.Show("写黑名单卡失败[" + cntSector + "]，具体原因：" + strT, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        writeOK = false;
                                        break;
                                    }
                                } 

                                cntByteArray = 0;
                                // Three data blocks per sector, as in CardContentInit. So 180
                                // entries fill 45 blocks, which is sectors 1 to 15.
                                cntBlock++;
                                if (cntBlock == 3)
                                {
                                    cntBlock = 0;
                                    cntSector++;
                                } 
                            }
                        }
                        if (writeOK)
                        {
                            rd.dc_beep(50);
                            MessageBox.Show("写黑名单卡完成！黑名单卡数量：" + ds.Tables[0].Rows.Count, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    // Once the device has opened, the halt and reset run after success or failure.
                    rd.dc_halt();
                    rd.ReSet_RD800M();
                }
                #endregion
                tsInfo.Text = "";
                lblWait.Visible = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                #endregion
            }
            // The resident list is disposed here, which also covers the case where the card dialog
            // was cancelled.
            ds.Dispose();
        }

        /// <summary>
        /// Turns each pair of hex digits into one byte: "A0FF" gives 0xA0, 0xFF. OutArray needs at
        /// least half as many bytes as strHex has characters.
        /// </summary>
        void strHex2arrayByte(string strHex, ref byte[] OutArray)
        {
            for (int i = 0; i < strHex.Length; i += 2)
                OutArray[i / 2] = Convert.ToByte(strHex.Substring(i, 2), 16);
        }

        private void menuStrip1_DoubleClick(object sender, EventArgs e)
        {
            Tools.frmSwtichVersion f = new Tools.frmSwtichVersion();
            f.ShowDialog();
        }

        private void tmToDevice_Click(object sender, EventArgs e)
        {
            SCA_6730.frmBlackList f = new SCA_6730.frmBlackList();
            f.ShowDialog();
        }

        #region ---系统全局控件---
        /// <summary>
        /// Writes an exit entry to sHistory before releasing components, then ends the application.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (MessageBox.Show("确定退出本管理系统吗？", "退出系统", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Logging errors are swallowed so that a failed insert does not stop shutdown.
            try
            {
                string sql = "Insert into sHistory(OperaName,OperaTime,OperaType) Values(";
                sql += "'" + frmLogin.CurrOperaName + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','退出管理软件')";
                dal.ExecSQL(sql);
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            System.Windows.Forms.Application.Exit();
        }
        #endregion
    }
}
