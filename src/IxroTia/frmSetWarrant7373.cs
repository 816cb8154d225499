/*
 * Lets a user pick people in a checkbox tree and controllers in a checkbox list, then writes one
 * mWarrant permission row per checked VIP person and controller. A one-shot timer tick fills the
 * tree with employees under fixed category nodes and fills the list with controllers from
 * sTerminal, grouped by sGroup. Saving counts the selection, records the highest existing mWarrant
 * ID and writes the rows, then shows only rows above that ID. Syncing builds a comma-separated
 * controller list, exposed through TerminalNumList. It then either closes with OK for an
 * incremental sync, or resets sync flags and sends a command to each controller over TCP or a
 * serial port.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using ADODAL;
using gFunction;

namespace IxroTia
{
    public partial class frmSetWarrant7373 : Form
    {
        /// <summary>
        /// One data-access object shared by every query and update on this form.
        /// </summary>
        private ADOFactory dal = new ADOFactory();
        /// <summary>
        /// Read once in the first timer tick; when true, saving first marks a person's existing
        /// rows for deletion and syncing adds every controller with such rows.
        /// </summary>
        private bool enClearWarrant = false;
        /// <summary>
        /// Filled by btnInstep_Click with controller numbers joined by commas, e.g. "101,205"; the
        /// public property lets the opener read it after the dialog closes.
        /// </summary>
        private string _TerminalNumList = "";
        public string TerminalNumList
        {
            get { return _TerminalNumList; }
            set { _TerminalNumList = value; }
        }
        
        public frmSetWarrant7373()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the loading below run only once, after the form is
            // shown rather than inside the constructor.
            timer1.Enabled = false;

            NormalFunction xFunction = new NormalFunction();
            enClearWarrant = xFunction.enClearWarrant();

            tsInfo.Text = "正在获取贵宾列表信息，请稍候……";
            tvData.Enabled = false;
            // The fixed designer nodes are addressed by position: the first two children of "贵宾"
            // take departments 003 and 004, and "黑名单" takes 002; reordering the designer nodes
            // changes where each department lands.
            GetEmployee("003", tvData.Nodes[0].Nodes[0], "VIP");
            GetEmployee("004", tvData.Nodes[0].Nodes[1], "Employee");
            GetEmployee("002", tvData.Nodes[1], "EmployeeBlack");
            tvData.Nodes[0].Expand();
            tvData.Nodes[1].Expand();
            tvData.Enabled = true;
            
            tsInfo.Text = "正在获取设备信息，请稍候……";
            GetTerminal();

            tsInfo.Text = "";
        }

        private void GetTerminal()
        {
            // Only items are cleared, so groups added here are appended to those already on the
            // list view.
            lvTerminal.Items.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroup");
            // An in-memory "未分组" row with GroupID 0 gives terminals without a group somewhere to
            // go; it is added to the DataTable only, not to the database.
            DataRow dr = ds.Tables[0].NewRow();
            dr["GroupID"] = 0;
            dr["GroupName"] = "未分组";
            ds.Tables[0].Rows.Add(dr);
            foreach (DataRow RowItem in ds.Tables[0].Rows)
            {
                ListViewGroup lpGroup = new ListViewGroup(RowItem["GroupName"].ToString());
                // Naming each group by its GroupID lets terminals find their group below through
                // the Groups string indexer.
                lpGroup.Name = RowItem["GroupID"].ToString();
                lvTerminal.Groups.Add(lpGroup);
            }
            ds.Dispose();

            // Turning null GroupIDs into 0 in the database makes every terminal's GroupID match
            // the in-memory group 0 or a real group name.
            dal.ExecSQL("Update sTerminal Set GroupID = 0 Where GroupID is Null");

            ds = dal.GetDataSet("Select * from sTerminal");
            foreach (DataRow RowItem in ds.Tables[0].Rows)
            {
                ListViewItem lpItem = new ListViewItem(RowItem["TerminalName"].ToString(), "Terminal", lvTerminal.Groups[RowItem["GroupID"].ToString()]);
                // The tag has the form "TerminalNum-DoorNum", with the door number always 1;
                // saving and syncing split it on '-'.
                lpItem.Tag = RowItem["TerminalNum"] + "-" + "1";
                lvTerminal.Items.Add(lpItem);                
            }
            ds.Dispose();
        }

        private void GetEmployee(string xDepartmentID, TreeNode tnParentNode,string imageIndex)
        {
            DataSet ds = dal.GetDataSet("" +
                "Select * from sEmployee " + 
                "Where DepartmentID = '" + xDepartmentID.Replace("'", "''") + "' " +     
                "Order by CardID");
            foreach (DataRow RowItem in ds.Tables[0].Rows)
            {
                TreeNode tnNode = tnParentNode.Nodes.Add(RowItem["EmployeeName"].ToString());
                // The node name is the account, while fixed category nodes use names starting with
                // "X"; GetSelectedNodeCount relies on that prefix to tell them apart. The whole
                // DataRow goes into Tag for SaveWarrantS.
                tnNode.Name = RowItem["Account"].ToString();
                tnNode.ImageKey = imageIndex;
                tnNode.SelectedImageKey = tnNode.ImageKey;
                tnNode.Tag = RowItem;
            }
            ds.Dispose();
        }

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                    this.CheckAllChildNodes(node, nodeChecked);
            }
        }

        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Programmatic Checked changes, including the ones made below, raise AfterCheck with
            // TreeViewAction.Unknown, so only user clicks cascade and the handler does not recurse
            // into itself.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = SystemColors.WindowText;
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                if (e.Node.Parent != null)
                {
                    // Walks from the clicked node up to the root, recomputing each ancestor's
                    // check state from its children.
                    for (TreeNode aNode = e.Node; aNode.Parent != null; aNode = aNode.Parent)
                    {
                        SetParentChecked(aNode);
                    }
                }
            }
        }

        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {
                // A checked child always checks its parent. An unchecked child clears the parent,
                // which is checked again if any sibling is still checked: unchecking "贵宾卡类" while
                // "贵宾用户" stays checked leaves "贵宾" checked.
                if (tn.Checked)
                    tn.Parent.Checked = true;
                else
                {
                    tn.Parent.Checked = false;
                    foreach (TreeNode EveryNode in tn.Parent.Nodes)
                        if (EveryNode.Checked && (EveryNode != tn))
                            tn.Parent.Checked = true;
                }
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lpItem in lvTerminal.Items)
                lpItem.Checked = true;
        }

        private void btnSelectR_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lpItem in lvTerminal.Items)
                lpItem.Checked = !lpItem.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // "自由通行" saves Warrant 1 and "禁止通行" saves Warrant 0.
            InsertData(rbOK.Checked ? 1 : 0, false);
        }

        private int GetSelectedNodeCount(TreeNode ParentNode)
        {
            int nodecheckedTotal = 0;
            foreach (TreeNode Nodes in ParentNode.Nodes)
            {
                // Counts checked people at any depth, skipping the fixed "X…" category nodes.
                // People of every image key are counted, not only VIP ones.
                if (Nodes.Checked && !Nodes.Name.StartsWith("X")) nodecheckedTotal++;
                if (Nodes.Nodes.Count > 0)
                    nodecheckedTotal += GetSelectedNodeCount(Nodes);
            }
            return nodecheckedTotal;
        }

        private void InsertData(int Warrant, bool FirstCard)
        {
            int nodecheckedTotal = 0;
            if (tvData.CheckBoxes)
            {
                // Only checked root nodes are searched, which works because checking any person
                // also checks its root through SetParentChecked.
                foreach (TreeNode Nodes in tvData.Nodes)
                    if (Nodes.Checked)
                        nodecheckedTotal += GetSelectedNodeCount(Nodes);
            }
            else
            {
                if (tvData.SelectedNode != null) nodecheckedTotal++;
            }
            if (nodecheckedTotal == 0)
            {
                MessageBox.Show("请选择待设置权限的人员或组信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (lvTerminal.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择门信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            int lMaxID = 0;
            // The current highest mWarrant ID (0 for an empty table) is the watermark: GetData
            // later shows only rows inserted above it.
            DataSet ds = dal.GetDataSet("Select Top 1 * from mWarrant Order by ID desc");
            if (ds.Tables[0].Rows.Count > 0)
                lMaxID = Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
            ds.Dispose();

            dgData.Tag = lMaxID;

            // lWarrant always equals Warrant, and it is passed as the TimeNum argument, so the
            // saved TimeNum column gets the same 1 or 0.
            int lWarrant = Warrant == 2 ? 2 : Warrant;

            // One progress step per person and controller pair: 4 controllers and 250 people give
            // Maximum 1000.
            tsProcess.Maximum = (lvTerminal.CheckedItems.Count * nodecheckedTotal);
            tsProcess.Value = 0;

            DateTime lTime = System.DateTime.Now;
            // The minute hint is Maximum / 10000 + 1, so 15000 pairs show 2 minutes. Refresh
            // paints the status strip before the blocking save loop starts.
            tsInfo.Text = "正在保存权限……如果假死，给它[" + (tsProcess.Maximum / 10000 + 1) + "]分钟活过来的时间。";
            statusStrip1.Refresh();

            foreach (TreeNode Nodes in tvData.Nodes)
            {
                SaveWarrant(Nodes, Warrant, FirstCard, lWarrant);
            }
            Text = "权限设置";
            tsInfo.Text = "正在获取保存的权限信息，请稍候……";
            GetData(lMaxID);
            if (MessageBox.Show("权限保存完毕！需要立即同步权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                btnInstep_Click(new object(), new EventArgs());
            tsInfo.Text = "";
            tsProcess.Value = 0;
            Cursor.Current = Cursors.Default;
        }

        private void btnInstep_Click(object sender, EventArgs e)
        {
            if (lvTerminal.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择门信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The first checked controller's number starts the list. Later numbers are appended
            // only when their text does not already occur anywhere in the list.
            _TerminalNumList = lvTerminal.CheckedItems[0].Tag.ToString().Split(new char[] { '-' })[0];
            for (Int32 tmpVal = 1; tmpVal < lvTerminal.CheckedItems.Count; tmpVal++)
            {
                String tmp = lvTerminal.CheckedItems[tmpVal].Tag.ToString().Split(new char[] { '-' })[0];
                if (_TerminalNumList.IndexOf(tmp) < 0) _TerminalNumList = _TerminalNumList + "," + tmp;
            }

            if (enClearWarrant)
            {
                DataSet ds = dal.GetDataSet("" +
                    "Select Distinct(TerminalNum) as TerminalNum from mWarrant " +
                    "Where enDelete <> 0");
                // Controllers that still hold rows marked enDelete are appended without the
                // duplicate check, so their old permissions are synced too.
                for (int tmpVal = 0; tmpVal < ds.Tables[0].Rows.Count; tmpVal++)
                    _TerminalNumList = _TerminalNumList + "," + ds.Tables[0].Rows[tmpVal]["TerminalNum"];
                ds.Dispose();
            }

            if (MessageBox.Show("增量同步权限请点击“是”\r\n重新同步全部权限请点击“否”\r\n请选择！", "同步权限选择",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Choosing "否" means a full resync: all rows for the listed controllers get dFlag
                // 0, then each controller is contacted. Choosing "是" just closes the dialog with
                // OK.
                dal.UpdateRecordset("Update mWarrant Set dFlag = 0 Where TerminalNum in (" + _TerminalNumList + ")");
                for (int i = 0; i < _TerminalNumList.Split(new char[] { ',' }).Length; i++)
                {
                    ClearInnerWarrant2013(Convert.ToInt32(_TerminalNumList.Split(new char[] { ',' })[i]));
                }
            }
            else DialogResult = DialogResult.OK;
        }

        private void ClearInnerWarrant2013(int pTerminalNum)
        {
            byte[] b2013 = null;
            Trade clTrade = new Trade();
            DataSet ds;

            ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + pTerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow TerminalRow = ds.Tables[0].Rows[0];
                // The database lookup uses the full number, but the device is addressed with only
                // its first five digits, e.g. 123456 becomes 12345. A number with fewer than five
                // digits makes Substring throw.
                pTerminalNum = Convert.ToInt32(pTerminalNum.ToString().Substring(0, 5));

                // A tComID that parses as an IP address means a TCP connection on PortNum;
                // otherwise tComID is taken as a serial port number and the first comma-separated
                // part of BaudRate as the speed.
                if (Match.IsValidIP(TerminalRow["tComID"].ToString()))
                {
                    MyTrans2013.ToSocket clTcp = new MyTrans2013.ToSocket();
                    if (clTcp.csjConnectSocket(TerminalRow["tComID"].ToString(), Convert.ToInt32(TerminalRow["PortNum"]), pTerminalNum))
                    {
                        b2013 = clTcp.csjSendTrans(pTerminalNum, clTrade.Encoder(pTerminalNum, 18, 0, null,TerminalRow["InnerVersion"].ToString()), 3);
                        clTcp.csjDisConnectSocket();
                    }
                }
                else
                {
                    MyTrans2013.ToCom TransCom = new MyTrans2013.ToCom();
                    if (TransCom.ComOpen(Convert.ToInt32(TerminalRow["tComID"]), Convert.ToInt32(TerminalRow["BaudRate"].ToString().Split(new char[] { ',' })[0]),1000))
                    {
                        b2013 = TransCom.SendMsg(clTrade.Encoder(pTerminalNum, 18, 0, null, TerminalRow["InnerVersion"].ToString()), 3);
                    }
                }
            }
            ds.Dispose();

            // With no reply, the form's DialogResult is left unchanged. Otherwise a reply decoding
            // to "0533" sets OK and any other reply sets Cancel; over several controllers, the
            // last reply decides what the opener sees.
            if (b2013 != null)
            {
                string cFn = clTrade.Decoder(b2013, pTerminalNum, ref b2013);
                if (cFn.Equals("0533"))
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
        }

        private void GetData(int ID)
        {
            // Account > 0 limits the grid to rows with an account, and ID > watermark limits it to
            // rows added by the save just done.
            string lStrSql = "Select * from vWarrant Where ID > " + ID + " and Account >0 Order by ID";
            DataSet ds = dal.GetDataSet(lStrSql);
            // With AutoGenerateColumns off, only designer columns bound by DataPropertyName show
            // data; the "权限" column has no binding.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void SaveWarrant(TreeNode ParentNode, int xWarrant, bool FirstCard, int TimeNum)
        {
            foreach (TreeNode Node in ParentNode.Nodes)
            {
                // Only nodes loaded with the "VIP" image key are saved.
                if (Node.Checked && Node.ImageKey == "VIP") SaveWarrantS(Node, xWarrant, FirstCard, TimeNum);                
                // Recursion reaches people at any depth, such as those under "贵宾卡类" two levels
                // below the root.
                if (Node.Nodes.Count > 0) SaveWarrant(Node, xWarrant, FirstCard, TimeNum);
            }
        }

        //基本问题是，按一个人一个门为基础，生成数据明细
        private void SaveWarrantS(TreeNode tnNode, int xWarrant, bool FirstCard, int TimeNum)
        {
            try
            {
                // The tag is normally the DataRow set by GetEmployee; otherwise it is read as a
                // string "Account-CardID".
                DataRow xRow = tnNode.Tag as DataRow;
                string xAccount = xRow != null ? xRow["Account"].ToString() : tnNode.Tag.ToString().Split(new char[] { '-' })[0];
                string xCardID = xRow != null ? xRow["CardID"].ToString() : tnNode.Tag.ToString().Split(new char[] { '-' })[1];
                xCardID = xCardID.Replace("'", "''");

                // Zeroing and flagging every existing row for this person first means controllers
                // not checked now keep enDelete = 1, while the checked ones are rewritten with
                // enDelete 0 below.
                if (enClearWarrant) //选择清除未选项的权限
                    dal.ExecSQL("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 where Account = " + xAccount + " and CardID = '" + xCardID + "'");

                foreach (ListViewItem lvItem in lvTerminal.CheckedItems)
                {
                    string xTerminalNum = lvItem.Tag.ToString().Split(new char[] { '-' })[0];
                    string xDoorNum = lvItem.Tag.ToString().Split(new char[] { '-' })[1];
                    tsInfo.Text = "正在处理 <" + lvItem.Text.Replace("\r\n", "-") + "> 的权限信息……";

                    string[] sqlTRU = new string[3];
                    // The three statements replace the person's row for this controller and door,
                    // then reset dFlag for every row with this card on the controller, so the
                    // whole controller is due for resync.
                    sqlTRU[0] = "Delete from mWarrant Where Account = " + xAccount + " and CardID = '" + xCardID + "' and TerminalNum = " + xTerminalNum + " and DoorNum = " + xDoorNum;
                    sqlTRU[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete) Values(" + xAccount + ",'" + xCardID + "'," + xTerminalNum + "," + xDoorNum + "," + TimeNum + ","+xWarrant+",0," + Convert.ToInt32(FirstCard) + ",0)";
                    sqlTRU[2] = "Update mWarrant Set dFlag = 0 Where CardID = '" + xCardID + "' and TerminalNum = " + xTerminalNum;

                    dal.ExecSQL(sqlTRU);

                    // Because the progress maximum counts non-VIP people too, the bound check
                    // keeps Value within Maximum.
                    if (tsProcess.Value < tsProcess.Maximum)
                        tsProcess.Value++;
                    Text = "权限设置 [" + tsProcess.Value + "/" + tsProcess.Maximum + "]";
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining controllers for this person only; SaveWarrant
                // goes on to the next person.
                MessageBox.Show(ex.Message + "\r\n\r\n建议清除数据库内当前控制器权限再重试！", "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
     }
}
