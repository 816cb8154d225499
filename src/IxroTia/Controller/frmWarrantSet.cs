/*
 * Windows Forms dialog that assigns door and elevator-floor access rights to people and stores
 * them as rows of the mWarrant table. The left tree lists people by department or by group. The
 * middle tree lists controllers and device groups, and clicking one fills the door list. For
 * floor-based controllers that click also caches the controller's existing rights in Oldds. Every
 * save goes through InsertData, which walks the checked person nodes and has SaveWarrantS or
 * SaveWarrantSyncElevator delete and reinsert rows per controller and door with dFlag cleared. The
 * hidden Related label and _TerminalNumList carry extra target controllers into those writers and
 * into the sync buttons, which end the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ADODAL;
using gFunction;
using IxroTia.Terminal;
using IxroTia.Report;



namespace IxroTia.Controller
{
    /// <summary>
    /// Handlers share state through fields rather than parameters, so the order of clicks matters.
    /// A floor controller must be clicked in tvGroupDoor before its rights are saved, so that Oldds
    /// is loaded. "复制到" must run before a save or sync for its targets to be included.
    /// </summary>
    public class frmWarrantSet : Form
    {
        /// <summary>
        /// Rights of the controller node last clicked, loaded by GetCurrItems.
        /// SaveWarrantSyncElevator reads them as the main controller's previous state, so the field
        /// stays null until such a node has been clicked, and rows written later in the same save
        /// are not in it.
        /// </summary>
        private System.Data.DataSet Oldds = null;                                    // 未修改前的权限值
        /// <summary>
        /// These four tables are loaded once in frmWarrantSet_Load. The trees and lookups filter
        /// them in memory instead of querying per node, so changes made after loading are not seen
        /// by those filters.
        /// </summary>
        public DataSet gDepartment = null;
        public DataSet gEmployee = null;
        public DataSet gTerminal = null;
        /// <summary>
        /// Used by the "复制到" summary to look up door names for the selected items.
        /// </summary>
        public DataSet gDoor = null;                                              // 门信息
        /// <summary>
        /// Counts nodes added while building the department tree. At exactly 30 the tree is
        /// repainted once so the first nodes show early, and whenever the count is a multiple of
        /// 100 on entry to a builder, pending messages are processed. Nothing in this form resets
        /// it, so a second build continues from the old count.
        /// </summary>
        public int CurrentEmployeeNum = 0;                                        // 当前结点数量.
        public bool IsPage = false;
        /// <summary>
        /// Every query and update in the form goes through this one ADOFactory; SQL is built by
        /// concatenation, with text values passed through SqlText and group member lists through
        /// SqlNumberList.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// Comma-separated controller numbers. GetDoors clears it; SaveWarrantS, button1_Click_1,
        /// btnInstep_Click and button3_Click rebuild it. It is exposed through TerminalNumList.
        /// </summary>
        private string _TerminalNumList = "";                                              // 控制器编号
        /// <summary>
        /// Tag of the node copied with mnuCopy, expected in the "Account-CardID" form that mnuPaste
        /// splits on '-'.
        /// </summary>
        private string _CopyTag = "";                                              // 拷贝的权限标识
        /// <summary>
        /// Read from NormalFunction in Load. When true, each person being saved first has all rows
        /// soft-deleted (Warrant 0, enDelete 1), and btnInstep_Click adds every controller holding
        /// soft-deleted rows to the sync list.
        /// </summary>
        private bool enClearWarrant = false;                                                        // 下传权限时，是否清除当前人员的所有权限
        public string TerminalNumList { get => _TerminalNumList; set => _TerminalNumList = value; }

       /// <summary>
       /// 权限设置窗口，需要先设置设备和设备组
       /// </summary>

        public frmWarrantSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load only caches the lookup tables and sets button visibility from NormalFunction flags.
        /// The slow tree building is left to timer1_Tick, which the enabled timer fires after Load
        /// has returned. DoorIn, DoorOut and Related start hidden; GetDoors shows the direction
        /// boxes only for controllers with in/out support.
        /// </summary>
        private void frmWarrantSet_Load(object sender, EventArgs e)
        {
          
            gDepartment = dal.GetDataSet("Select * from sDepartment  order by iDepartmentID");
            gEmployee = dal.GetDataSet("Select * from sEmployee Order by EmployeeName");
            gTerminal = dal.GetDataSet("Select * from sTerminal");
            gDoor = dal.GetDataSet("Select * from sDoor");
            NormalFunction nm = new NormalFunction();
            btnExpandTime.Visible = nm.HaveExpandTimeArea();
            btnFirstCard.Visible = nm.enFirstCard();                                                                                // 2012-01-30 增加“首卡开门”设置的功能
            enClearWarrant = nm.enClearWarrant();
            timer1.Enabled = true;
            Related.Visible = false;
            DoorIn.Visible = false;
            DoorOut.Visible = false;
        }

        /// <summary>
        /// Fills lvDoor for one controller and clears txtResult and _TerminalNumList. A controller
        /// whose InnerVersion starts with "85" gets one item per floor rather than per door:
        /// basement floors first, then upper floors, each tagged "TerminalNum-NN" with a two-digit
        /// code. For example, 2 basements and 3 upper floors give codes 01 and 02 for 地下1层 and
        /// 地下2层, then 03, 04 and 05 for floors 1 to 3.
        /// </summary>
        private void GetDoors(string sTerminalNum)
        {
            lvDoor.Items.Clear();
            txtResult.Text = "";
            _TerminalNumList = "";
            string strSql = "";
            DataSet dsT = dal.GetDataSet("select * from sTerminal where TerminalNum = " + sTerminalNum);
            if (dsT.Tables[0].Rows.Count > 0)
            {
                string xInnerVersion = dsT.Tables[0].Rows[0]["InnerVersion"].ToString();
                // With in/out support, both direction boxes are shown and checked. Otherwise only
                // DoorIn stays checked, and both are hidden and disabled, so the writers, which
                // only emit rows for checked boxes, produce entry rows only.
                bool HaveIO = GetIsInOut(Convert.ToInt32(sTerminalNum), xInnerVersion);
                if (HaveIO)
                {
                    DoorIn.Enabled = true;
                    DoorIn.Checked = true;
                    DoorOut.Enabled = true;
                    DoorOut.Checked = true;
                    DoorIn.Visible = true;
                    DoorOut.Visible = true;
                }
                else
                {
                    DoorIn.Enabled = false;
                    DoorIn.Checked = true;
                    DoorOut.Enabled = false;
                    DoorOut.Checked = false;
                    DoorIn.Visible = false;
                    DoorOut.Visible = false;
                }
                if (xInnerVersion.StartsWith("85"))
                {
                    int UPElevatorNum = 0, DOWNElevatorNum = 0;
                    DataRow dr = dsT.Tables[0].Rows[0];
                    // Floor counts come from the sTerminal row; Convert.ToInt32 throws on an empty
                    // or non-numeric value.
                    UPElevatorNum = Convert.ToInt32(dr["UPElevatorNum"].ToString());
                    DOWNElevatorNum = Convert.ToInt32(dr["DOWNElevatorNum"].ToString());
                    for (int xI = 0; xI < Convert.ToInt32(DOWNElevatorNum); xI++)
                    {
                        ListViewItem xLV = lvDoor.Items.Add(dr["TerminalName"] + "\r\n地下" + (xI + 1).ToString() + "层", 1);
                        xLV.Tag = dr["TerminalNum"].ToString()+"-"+ (xI + 1).ToString().PadLeft(2,'0');
                        xLV.ImageIndex = 0;
                    }
                    for (int xI = 0; xI < Convert.ToInt32(UPElevatorNum); xI++)
                    {
                        ListViewItem xLV = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + (xI + 1).ToString() + "层", 1);
                        // Upper floor codes continue after the basement count, so every floor of
                        // one controller gets a distinct code. Padding to two digits matches the
                        // two-character slices that GetData and the delete handlers work with.
                        xLV.Tag = dr["TerminalNum"].ToString() + "-" + (xI + 1+ DOWNElevatorNum).ToString().PadLeft(2, '0');
                        xLV.ImageIndex = 0;
                    }
                    dsT.Dispose();
                }
                else
                {
                    dsT.Dispose();
                    // Door controllers: joined door rows filtered to the given number when it is
                    // not empty, each item tagged "TerminalNum-DoorNum" without padding; rows of
                    // "85" controllers are skipped in the loop below.
                    strSql += "SELECT sDoor.TerminalNum, sTerminal.InnerVersion,sTerminal.TerminalName, sDoor.DoorNum, sDoor.DoorName ";
                    strSql += " FROM sDoor INNER JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum ";
                    if (_TerminalNumList.Length > 0)
                    {
                        strSql = strSql + " Where sDoor.TerminalNum in (" + _TerminalNumList + ")";
                        if (!sTerminalNum.Equals("")) strSql = strSql + " and sDoor.TerminalNum = " + sTerminalNum;
                    }
                    else
                    {
                        if (!sTerminalNum.Equals("")) strSql = strSql + " where sDoor.TerminalNum = " + sTerminalNum;
                    }
                    strSql += " Order by sDoor.TerminalNum,sDoor.DoorNum";
                    DataSet ds = dal.GetDataSet(strSql);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (dr["InnerVersion"].ToString().StartsWith("85"))
                        {
                        }
                        else
                        {
                            ListViewItem lbItem = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);   // 构造Item对象
                            lbItem.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                            lbItem.ImageIndex = 0;
                        }
                    }
                    ds.Dispose();
                }
            }
        }

        /// <summary>
        /// Rebuilds tvData as a department tree. The root is the first department whose ParentID is
        /// '000'. If none exists, a '001' 总部 row is inserted into sDepartment and used as the root,
        /// while the cached gDepartment stays as loaded. Root employees are added before the
        /// recursive walk, so they sit directly under the root.
        /// </summary>
        private void GetDepartment()
        {
            tvData.Nodes.Clear();
            DataSet ds = new DataSet();
            DataView dv = new DataView(gDepartment.Tables[0]);
            dv.RowFilter = "ParentID = '000'";
            // OriginalRows makes the view ignore rows added or edited in the cached table since it
            // was loaded.
            dv.RowStateFilter = DataViewRowState.OriginalRows;
            DataTable tb = dv.ToTable();
            ds.Tables.Clear();
            ds.Tables.Add(tb);
            if (ds.Tables[0].Rows.Count == 0)
            {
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
            GetEmployee(tvData.Nodes[0].Tag.ToString(), tvData.Nodes[0]);
            ds.Dispose();
            tvData.Refresh();
            // The root is expanded and messages are processed before the recursive walk so
            // something shows while the rest loads; the tree is refreshed and expanded again
            // afterwards.
            tvData.Nodes[0].Expand();
            Application.DoEvents();
            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString());
            tvData.Refresh();
            tvData.Nodes[0].Expand();
        }

        /// <summary>
        /// Depth-first walk. For each child department of ParentID it adds a node tagged with the
        /// DepartmentID, then that department's employees, then that department's own children.
        /// Quotes in the ID are doubled before going into RowFilter, which uses the same quoting as
        /// SQL. A department without children returns early.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            if (CurrentEmployeeNum % 100 == 0)
            {
                Application.DoEvents();
            }
            DataSet ds = new DataSet();
            DataView dv = new DataView(gDepartment.Tables[0]);
            dv.RowFilter = "ParentID = '" + SqlText(ParentID) + "'";
            dv.RowStateFilter = DataViewRowState.OriginalRows;
            DataTable tb = dv.ToTable();
            ds.Tables.Clear();
            ds.Tables.Add(tb);
            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose();
                return;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                tn.Tag = dr["DepartmentID"];
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                ParentNode.Nodes.Add(tn);
                CurrentEmployeeNum++;
                if (CurrentEmployeeNum == 30)
                {
                    tvData.Refresh();
                    tvData.Nodes[0].Expand();
                    Application.DoEvents();
                }
                GetEmployee(dr["DepartmentID"].ToString(), tn);
                FindChildNode(tn, dr["DepartmentID"].ToString());
            }
            ds.Dispose();
            return;
        }

        /// <summary>
        /// Adds employee nodes (image 1) for one department, skipping rows whose CardID is null,
        /// empty or '00000000', and rows whose Status is 'X'.
        /// </summary>
        private void GetEmployee(string DepartmentID, TreeNode ParentNode)
        {
            if (CurrentEmployeeNum % 100 == 0)
            {
                Application.DoEvents();
            }
            string strFind = "";
            strFind = " DepartmentID = '" + SqlText(DepartmentID) + "' And CardID is not null and CardID <> '00000000' and CardID <> ''";
            strFind += " And Status <> 'X' ";
            DataSet ds = new DataSet();
            DataView dv = new DataView(gEmployee.Tables[0]);
            dv.RowFilter = strFind;
            dv.RowStateFilter = DataViewRowState.OriginalRows;
            DataTable tb = dv.ToTable();
            ds.Tables.Clear();
            ds.Tables.Add(tb);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = new TreeNode(dr["EmployeeID"] + "-" + dr["EmployeeName"]);
                // The "Account-CardID" tag is what the save, copy, paste, query and search code
                // split on '-'. The Name set just below is what button2_Click searches for.
                tn.Tag = dr["Account"] + "-" + dr["CardID"];
                tn.ImageIndex = 1;
                tn.SelectedImageIndex = 1;
                tn.Name = dr["EmployeeName"].ToString();
                ParentNode.Nodes.Add(tn);
                CurrentEmployeeNum++;
                if (CurrentEmployeeNum == 30)
                {
                    tvData.Refresh();
                    tvData.Nodes[0].Expand();
                    Application.DoEvents();
                }
            }
            ds.Dispose();
        }

        /// <summary>
        /// Runs the delegate directly when already on the control's thread, or through
        /// Control.Invoke otherwise. A null delegate is ignored and any exception from the call is
        /// swallowed.
        /// </summary>
        private static void DoThreadSafe(Control control, MethodInvoker function)
        {
            if (function == null) return;
            try
            {
                if (control.InvokeRequired)
                    control.Invoke(function);
                else
                    function();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets every descendant to the same checked state. These code-made changes raise
        /// AfterCheck with Action Unknown, which tvData_AfterCheck ignores, so this recursion is
        /// the only downward propagation.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                tn.Checked = nodeChecked;
                if (tn.Nodes.Count > 0)
                {
                    //If the current node has child nodes, call the CheckAllChildNodes method recursively.
                    this.CheckAllChildNodes(tn, nodeChecked);
                }
            }
        }

        #region 节点操作

        /// <summary>
        /// Only checks made by the user are handled. Code-made Checked changes arrive with
        /// TreeViewAction.Unknown, and handling them would re-enter for every node changed below.
        /// After pushing the state down, the loop climbs from the node and calls SetParentChecked
        /// at each level, so a checked person marks every ancestor up to the root. InsertData
        /// relies on this because it counts people only under checked roots.
        /// </summary>
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = SystemColors.WindowText;
                    //选中选中的父节点下的所有节点。
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }
                if (e.Node.Parent != null)
                {
                    TreeNode tnP = e.Node;
                    while (tnP.Parent != null)
                    {
                        SetParentChecked(tnP);
                        tnP = tnP.Parent;
                    }
                }
            }
        }

        //根据子节点来判断是否选中父节点。
        private void SetParentChecked(TreeNode tn)
        {
            // The parent ends up checked if this node or any sibling is checked, and unchecked
            // only when all its children are. For example, with two people checked in a
            // department, unchecking one leaves the department checked.
            if (tn.Parent != null)
            {
                //如果是选中子节点，选中父节点；否则，判断其他子节点是否有选中的，有则选中父节点。
                if (tn.Checked)
                    tn.Parent.Checked = true;
                else
                {
                    tn.Parent.Checked = false;
                    //循环遍历所有子节点。
                    foreach (TreeNode tnNext in tn.Parent.Nodes)
                        if (tnNext.Checked && (tnNext != tn))
                            //如果发现子节点有选中的，则选中父节点。
                            tn.Parent.Checked = true;
                }
            }
        }

        #endregion

        #region 按钮

        /// <summary>
        /// 进门权限设置
        /// </summary>

        private void btnAllow_Click(object sender, EventArgs e)
        {
            // At least one direction must be checked because the writers only emit rows for
            // checked directions. Warrant 1 also becomes the TimeNum in InsertData.
            if (!DoorIn.Checked && !DoorOut.Checked)
            {
                MessageBox.Show("请选择进门或出门！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                InsertData(1,false);
        }

        /// <summary>
        /// Appends "Account-CardID," for each checked person node (image 1) at any depth below
        /// ParentNode; the result keeps a trailing comma.
        /// </summary>
        private void GetEmployeeList(ref string EmployeeList, TreeNode ParentNode)
        {
            foreach (TreeNode tn in ParentNode.Nodes)
            {
                if (tn.Checked && tn.ImageIndex == 1)
                    EmployeeList = EmployeeList + tn.Tag + ",";
                if (tn.Nodes.Count > 0)
                    GetEmployeeList(ref EmployeeList, tn);
            }
        }


        /// <summary>
        /// Depth-first walk that calls SaveWarrantS for each checked person node; department and
        /// group nodes (image 0) are only descended into. A person listed under two checked groups
        /// is written once per node. DoEvents after each level keeps the window painting during
        /// long saves.
        /// </summary>
        private void SaveWarrant(TreeNode ParentNode, int xWarrant,bool FirstCard,int TimeNum)
        {
            foreach (TreeNode tn in ParentNode.Nodes)
            {
                if (tn.Checked && tn.ImageIndex == 1)
                    SaveWarrantS(tn, xWarrant,FirstCard,TimeNum);
                if (tn.Nodes.Count > 0)
                    SaveWarrant(tn, xWarrant,FirstCard,TimeNum);
            }
            Application.DoEvents();
        }


        /// <summary>
        /// Counts checked person nodes at any depth below ParentNode, not ParentNode itself. For
        /// example, a department with 3 checked people and a checked sub-department holding 2 more
        /// gives 5. InsertData uses the count for its empty-selection check and the progress
        /// maximum.
        /// </summary>
        private int GetSelectedNodeCount(TreeNode ParentNode) //统计开始节点下所有的子节点
        {

            int xNum = 0;
            foreach (TreeNode tn in ParentNode.Nodes)
            {
                if (tn.Checked && tn.ImageIndex == 1)
                {
                    xNum++;
                }
                if (tn.Nodes.Count > 0)
                {
                    xNum = xNum + GetSelectedNodeCount(tn); ;
                }
            }
            return xNum;
        }


        /// <summary>
        /// Warrant is 0, 1 or 2, which dgData labels 禁止通行, 自由通行 and 按时段 (by time period). The
        /// FirstCard argument is replaced by chkFirstCard, so callers' values do not reach the
        /// rows. The steps run in order: confirm, count people, require a selected door, record the
        /// highest ID, write every checked person, log to sHistory, then list only the rows this
        /// save wrote.
        /// </summary>
        private void InsertData(int Warrant,bool FirstCard)
        {
            if (MessageBox.Show("确定保存当前权限设置？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            FirstCard = chkFirstCard.Checked;
            int xCheckedNode = 0;

            // Only roots that are themselves checked are counted; tvData_AfterCheck keeps a root
            // checked whenever any descendant is.
            if (tvData.CheckBoxes)
            {
                foreach (TreeNode tnB in tvData.Nodes)
                    if (tnB.Checked)
                        xCheckedNode = xCheckedNode + GetSelectedNodeCount(tnB);
            }
            else
            {
                if (tvData.SelectedNode != null)
                    xCheckedNode++;
            }
            if (xCheckedNode == 0)
            {
                MessageBox.Show("请选择待设置权限的人员或组信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (lvDoor.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择门信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            int xID = 0;
            // The highest existing ID is taken before writing, kept in dgData.Tag and passed to
            // GetData, which lists rows with a larger ID, meaning this save's rows. An empty table
            // gives 0, so every row shows.
            DataSet ds = dal.GetDataSet("Select Top 1 * from mWarrant Order by ID desc");
            if (ds.Tables[0].Rows.Count > 0)
                xID = Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
            ds.Dispose();
            dgData.Tag = xID;
            // For Warrant 2, TimeNum is the period number that the pickers put in txtTimeArea;
            // otherwise it is the Warrant value itself, so free rows get TimeNum 1 and denied rows
            // get 0. btnTime and btnExpandTime only pass 2 after txtTimeArea has a value.
            int xTimeNum = Warrant == 2 ? Convert.ToInt32(txtTimeArea.Text) : Warrant;

            // One step per selected item per person; for example, 4 doors and 300 people give
            // 1200. The hint shows Maximum / 10000 + 1 minutes, so up to 9999 steps reads 1 and
            // 12000 reads 2.
            tsProcess.Maximum = lvDoor.SelectedItems.Count*xCheckedNode;
            tsProcess.Value = 0;
            DateTime dt = DateTime.Now;
            tsInfo.Text = ("正在保存权限……如果假死，给它[" + (tsProcess.Maximum / 10000 + 1) + "]分钟活过来的时间。");
            statusStrip1.Refresh();
            foreach (TreeNode tn in tvData.Nodes)
            {
                SaveWarrant(tn, Warrant, FirstCard, xTimeNum);
            }
            string[] xSql = new string[1];
            // One history row per save, with the operator name quote-escaped and a yyyy-MM-dd
            // HH:mm:ss timestamp.
            xSql[0] = "Insert into sHistory(OperaName,OperaTime,OperaType,Remark) Values(";
            xSql[0] += "'" + SqlText(Convert.ToString(frmLogin.CurrOperaName)) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + "设置权限',' ')";
            dal.DAOExecSQL(xSql);

            this.Text = "权限设置";
            tsInfo.Text = "正在获取保存的权限信息，请稍候……";
            

            GetData(xID);

            // If accepted, btnInstep_Click runs at once. With a controller selected it sets
            // DialogResult and ends the dialog, while the lines below still run first.
            if (MessageBox.Show("权限保存完毕！需要立即同步权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                btnInstep_Click(new object(), new EventArgs());
            btnInstep.Visible = true;
            tsInfo.Text = "";
            tsProcess.Value = 0;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 判断控制器是否有进出功能
        /// </summary>
        /// <param name="xTerminalNum">控制器编号</param>
        /// <param name="xInnerVersion">控制器内部版本号</param>
        /// <returns>True-操 作有进出功能  False-操作没有进出功能</returns>
        private bool GetIsInOut(int xTerminalNum, string xInnerVersion)
        {
            // In/out support requires both conditions: the controller number starts with 1 or 2,
            // and InnerVersion is longer than two characters with '9' as its second character. For
            // example, 20001 with "1901" gives true, 30001 gives false for any version, and a
            // version such as "85xx" fails on its second character.
            string sTerminal = Convert.ToString(xTerminalNum);
            bool IsDoorPower = false;
            bool IsGenvion9 = false;
            if (sTerminal.StartsWith("1") || sTerminal.StartsWith("2"))
                IsDoorPower = true;
            if (xInnerVersion.Length > 2)    // 2013-04-30 修改逻辑
            {
                if (xInnerVersion.Substring(1, 1).Equals("9"))
                    IsGenvion9 = true;
            }
            if (IsDoorPower & IsGenvion9)
                return true;
            return false;
        }

        /// <summary>
        ///  保存梯控设备的权限信息——同步电梯楼层
        /// </summary>
        private void SaveWarrantSyncElevator(TreeNode tnNode, int xWarrant, bool FirstCard, int TimeNum)
        {
            // Writes one elevator row (DoorNum 1) per target controller for one person: the
            // controller of the selected floor items, then each Related controller. The selected
            // codes are joined into one string; items "30001-01" and "30001-03" give "0103". That
            // string is merged with the person's existing string on the controller through
            // XCDEFINE.AAddB or ASubB at width 2. An exception, including a null Oldds, is shown
            // in a message box, and SaveWarrant goes on to the next person.
            try
            {
                string xAccount = "", xCardID = "";
                xAccount = tnNode.Tag.ToString().Split(new char[] { '-' })[0];
                xCardID = tnNode.Tag.ToString().Split(new char[] { '-' })[1];

                xCardID = SqlText(xCardID);
                // With enClearWarrant on, all of the person's rows on every controller are
                // soft-deleted before the new ones are written.
                if (enClearWarrant)
                    dal.DAOExecSQL("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 where Account = " + xAccount + " and CardID = '" + xCardID + "'");

                string xTN = "00000", xDN = "0", ElevatorFloorWarrant1 = "";
                // If items from several controllers are selected, the last item's controller
                // becomes xTN while all codes are concatenated. xDN stays "0" only when nothing is
                // selected, which InsertData already refuses.
                foreach (ListViewItem lvItem in lvDoor.SelectedItems)
                {
                    xTN = lvItem.Tag.ToString().Split(new char[] { '-' })[0];
                    ElevatorFloorWarrant1 += lvItem.Tag.ToString().Split(new char[] { '-' })[1];
                    xDN = "1";
                }
                int Direction = 1;
                string TerminalList = xTN;
                if (!Related.Text.Equals(""))
                {
                    TerminalList = TerminalList + "," + Related.Text;
                }
                // GetUniqueTerminal keeps the first occurrence of each number, so TlAll[0] is the
                // main controller and the Related loop below starts at index 1.
                TerminalList = GetUniqueTerminal(TerminalList);
                string[] TlAll = TerminalList.Split(',');
                string OldElevatorFloorWarrant1 = "";
                int Warrant = 0, TimeNumber = 0, xWarrantSet = xWarrant, TimeNumSet = TimeNum;
                // The previous row is matched by card and door within Oldds, which holds only the
                // clicked controller's rows, including soft-deleted ones.
                DataRow[] drOld = Oldds.Tables[0].Select("CardID = '" + xCardID + "' and DoorNum = " + xDN);
                if (drOld.Length != 0)
                {
                    OldElevatorFloorWarrant1 = drOld[0]["ElevatorFloorWarrant1"].ToString();
                    Warrant = Convert.ToInt32(drOld[0]["Warrant"].ToString());
                    TimeNumber = Convert.ToInt32(drOld[0]["TimeNum"].ToString());
                }
              
                // Merge rules, by the old Warrant and the requested xWarrant. With no old right, a
                // grant stores ASubB(new, old) and a deny stores an empty floor string. With an
                // old right, a grant stores AAddB(new, old). A deny stores ASubB(old, new), and
                // when floors remain it keeps the old Warrant and TimeNum so those floors keep
                // their previous right.
                if (Warrant == 0)
                {
                    if (xWarrant > 0)
                    {
                        ElevatorFloorWarrant1 = XCDEFINE.ASubB(ElevatorFloorWarrant1, OldElevatorFloorWarrant1, 2);
                    }
                    else
                        ElevatorFloorWarrant1 = "";
                }
                if (Warrant > 0)
                {
                    if (xWarrant > 0)
                        ElevatorFloorWarrant1 = XCDEFINE.AAddB(ElevatorFloorWarrant1, OldElevatorFloorWarrant1, 2);
                    else
                    {
                        ElevatorFloorWarrant1 = XCDEFINE.ASubB(OldElevatorFloorWarrant1, ElevatorFloorWarrant1, 2);
                        if (ElevatorFloorWarrant1.Length > 0)
                        {
                            xWarrant = Warrant;
                            TimeNum = TimeNumber;
                        }
                    }
                }

                // The row is written only when DoorIn is checked; GetDoors leaves it checked for
                // floor controllers because GetIsInOut fails for them. Statement order: delete the
                // person's row for this controller and door, insert the new one with dFlag 0,
                // enDelete 0 and a yyyyMMddHHmmss BatchNumber, then clear dFlag on all of the
                // person's rows on that controller.
                string[] xSql = new string[3];

                if (DoorIn.Checked)       // 进门
                {
                    Direction = 1;
                    xSql[0] = "Delete from mWarrant Where  CardID = '" + xCardID + "' and TerminalNum = " + xTN + " and DoorNum = " + xDN;
                    var BatchNumber = DateTime.Now.ToString("yyyyMMddHHmmss");
                    xSql[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete,Direction,ElevatorFloorWarrant1,BatchNumber) Values(";
                    xSql[1] += xAccount + ",'" + xCardID + "'," + xTN + "," + xDN + "," + TimeNum + "," + xWarrant + "," + "0,";
                    xSql[1] += Convert.ToInt32(FirstCard) + "," + 0 + "," + Direction + ",'" + ElevatorFloorWarrant1+"','"+ BatchNumber+"')";
                    xSql[2] = "Update mWarrant Set dFlag = 0 Where CardID = '" + xCardID + "' and TerminalNum = " + xTN;
                    dal.DAOExecSQL(xSql);
                }

                // Floor codes are translated for each Related controller by basement counts. A
                // code within the source's basements is kept only if the target has that many
                // basements, and an upper code is shifted by the difference. For example, with a
                // source of 2 basements and a target of 1: 01 stays 01, 02 is dropped, and 03
                // (source floor 1) becomes 3 − 2 + 1 = 2, written "02".
                int Floor = 0;
                DataRow[] drTnOld = gTerminal.Tables[0].Select("TerminalNum=" + xTN);
                Floor = Convert.ToInt32(drTnOld[0]["DOWNElevatorNum"].ToString());
                for (int xI = 1; xI < TlAll.Length; xI++)
                {
                    xTN=TlAll[xI];
                    DataRow[] drTN = gTerminal.Tables[0].Select("TerminalNum=" + xTN);
                    int xFloor = Convert.ToInt32(drTN[0]["DOWNElevatorNum"].ToString());
                     ElevatorFloorWarrant1 = "";
                    foreach (ListViewItem lvItem in lvDoor.SelectedItems)
                    {
                        int tNowElev = 0;
                        int tFloorFor = Convert.ToInt32(lvItem.Tag.ToString().Split(new char[] { '-' })[1]);
                        if (tFloorFor <= Floor)
                        {
                            if (tFloorFor <= xFloor)
                                tNowElev = tFloorFor;
                            else
                                continue;
                        }
                        if (tFloorFor > Floor)
                        {
                            tNowElev = tFloorFor - Floor + xFloor;
                        }
                        if (tNowElev > 0)
                            ElevatorFloorWarrant1 += tNowElev.ToString().PadLeft(2, '0');
                        xDN = "1";
                    }
                     // State is reset from the requested values for each target, because the merge
                     // above may have replaced xWarrant and TimeNum with the previous controller's
                     // old ones.
                     OldElevatorFloorWarrant1 = "";
                     Warrant = 0;
                     TimeNumber = 0;
                    xWarrant = xWarrantSet;
                    TimeNum = TimeNumSet;
                    // A target's previous row is read straight from mWarrant and limited to live
                    // rows (enDelete 0), not from the Oldds cache.
                    DataRow[] drTnOldO = dal.GetDataSet("select * from mWarrant Where enDelete = 0 and TerminalNum = " + xTN).Tables[0].Select("CardID = '" + xCardID + "' and DoorNum = " + xDN);
                    if (drTnOldO.Length != 0)
                    {
                        OldElevatorFloorWarrant1 = drTnOldO[0]["ElevatorFloorWarrant1"].ToString();
                        Warrant = Convert.ToInt32(drTnOldO[0]["Warrant"].ToString());
                        TimeNumber = Convert.ToInt32(drTnOldO[0]["TimeNum"].ToString());
                    }

                    if (Warrant == 0)
                    {
                        if (xWarrant > 0)
                        {
                            ElevatorFloorWarrant1 = XCDEFINE.ASubB(ElevatorFloorWarrant1, OldElevatorFloorWarrant1, 2);
                        }
                        else
                            ElevatorFloorWarrant1 = "";
                    }
                    if (Warrant > 0)
                    {
                        if (xWarrant > 0)
                            ElevatorFloorWarrant1 = XCDEFINE.AAddB(ElevatorFloorWarrant1, OldElevatorFloorWarrant1, 2);
                        else
                        {
                            ElevatorFloorWarrant1 = XCDEFINE.ASubB(OldElevatorFloorWarrant1, ElevatorFloorWarrant1, 2);
                            if (ElevatorFloorWarrant1.Length > 0)
                            {
                                xWarrant = Warrant;
                                TimeNum = TimeNumber;
                            }
                        }
                    }

                    xSql = new string[3];

                    if (DoorIn.Checked)       // 进门
                    {
                        Direction = 1;
                        xSql[0] = "Delete from mWarrant Where  CardID = '" + xCardID + "' and TerminalNum = " + xTN + " and DoorNum = " + xDN;
                        var BatchNumber = DateTime.Now.ToString("yyyyMMddHHmmss");
                        xSql[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete,Direction,ElevatorFloorWarrant1,BatchNumber) Values(";
                        xSql[1] += xAccount + ",'" + xCardID + "'," + xTN + "," + xDN + "," + TimeNum + "," + xWarrant + "," + "0,";
                        xSql[1] += Convert.ToInt32(FirstCard) + "," + 0 + "," + Direction + ",'" + ElevatorFloorWarrant1 + "','" + BatchNumber + "')";
                        xSql[2] = "Update mWarrant Set dFlag = 0 Where CardID = '" + xCardID + "' and TerminalNum = " + xTN;
                        dal.DAOExecSQL(xSql);
                    }  
                }
                // Progress moves one step per person on this path however many floors are
                // selected, and it is capped at Maximum.
                if (tsProcess.Value < tsProcess.Maximum)
                    tsProcess.Value = tsProcess.Value + 1;
                this.Text = "权限设置 [" + tsProcess.Value + "/" + tsProcess.Maximum + "]";

            }
            catch (Exception xp)
            {
                MessageBox.Show(xp.Message + "\r\n\r\n建议清除数据库内当前控制器权限再重试！", "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Saves one person on door items. A tvGroupDoor selection whose node is named "DT"
        /// is handed to the elevator routine instead.
        /// </summary>
        private void SaveWarrantS(TreeNode tnNode, int xWarrant,bool FirstCard,int TimeNum)
        {
            // On the door path, rows are rewritten for each target controller (the distinct
            // controllers of the selected items, plus Related) and each selected item's door
            // number, once per checked direction. An item's own controller is not compared with
            // the target, so every selected door number is applied to every target controller. An
            // exception is shown in a message box, and SaveWarrant goes on to the next person.
            int DoorGroupType = 0;
            if (!tvGroupDoor.SelectedNode.Name.Equals("DT"))
                DoorGroupType = 1;
            if (DoorGroupType == 0 || DoorGroupType == 3)    // 同步梯控楼层
            {
                SaveWarrantSyncElevator(tnNode, xWarrant, FirstCard, TimeNum); 
                return;
            }
           
            try
            {
                string xAccount = "", xCardID = "";
                xAccount = tnNode.Tag.ToString().Split(new char[] { '-' })[0];
                xCardID = tnNode.Tag.ToString().Split(new char[] { '-' })[1];
              
                xCardID = SqlText(xCardID);
                if (enClearWarrant) dal.DAOExecSQL("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 where Account = " + xAccount + " and CardID = '" + xCardID + "'");

                // The list starts from the first selected item's controller; later controllers are
                // appended unless IndexOf already finds their text in it.
                _TerminalNumList = lvDoor.SelectedItems[0].Tag.ToString().Split(new char[] { '-' })[0];
                for (int xI = 1; xI < lvDoor.SelectedItems.Count; xI++)
                {
                    string xTN = lvDoor.SelectedItems[xI].Tag.ToString().Split(new char[] { '-' })[0];
                    if (_TerminalNumList.IndexOf(xTN) < 0) _TerminalNumList = _TerminalNumList + "," + xTN;
                }
                string TerminalList = _TerminalNumList;
                if (!Related.Text.Equals(""))
                {
                    TerminalList = TerminalList + "," + Related.Text;
                }
                TerminalList = GetUniqueTerminal(TerminalList);
                string[] TlAll = TerminalList.Split(',');
                for (int j = 0; j < TlAll.Length; j++)
                {
                    var xTN = TlAll[j];
                    foreach (ListViewItem lvItem in lvDoor.SelectedItems)
                    {
                        string xDN = lvItem.Tag.ToString().Split(new char[] { '-' })[1];
                        // The door number is compared with TerminalNum / 10000 in integer
                        // arithmetic. 20001 allows doors 1–2, 40001 allows 1–4, and an eight-digit
                        // number such as 27001234 allows up to 2700.
                        if (Convert.ToInt64(xDN) > Convert.ToInt64(xTN) / 10000)
                        {
                            // 无此门
                        }
                        else
                        {
                            tsInfo.Text = "正在处理 <" + lvItem.Text.Replace("\r\n", "-") + "> 的权限信息……";
                            int Direction = 0;
                            // Each direction deletes only its own Direction before inserting, so
                            // entry and exit rows for one door coexist. Both share the BatchNumber
                            // taken once per door, and each pass moves the progress bar one step.
                            string[] xSql = new string[5];
                            string BatchNumber = DateTime.Now.ToString("yyyyMMddHHmmss");
                            if (DoorIn.Checked)       // 进门
                            {
                                Direction = 1;
                                xSql[0] = "Delete from mWarrant Where  CardID = '" + xCardID + "' and TerminalNum = " + xTN + " and DoorNum = " + xDN +" and Direction="+Direction;
                                xSql[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete,Direction,BatchNumber) Values(";
                                xSql[1] += xAccount + ",'" + xCardID + "'," + xTN + "," + xDN + "," + TimeNum + "," + xWarrant + "," + "0,";
                                xSql[1] += Convert.ToInt32(FirstCard) + "," + 0 + "," + Direction + ",'" + BatchNumber + "')";
                                xSql[2] = "Update mWarrant Set dFlag = 0 Where CardID = '" + xCardID + "' and TerminalNum = " + xTN;
                                dal.DAOExecSQL(xSql);
                            }
                            if (DoorOut.Checked)   // 出门
                            {
                                Direction = 2;
                                xSql[0] = "Delete from mWarrant Where  CardID = '" + xCardID + "' and TerminalNum = " + xTN + " and DoorNum = " + xDN +" and Direction="+Direction;
                                xSql[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete,Direction,BatchNumber) Values(";
                                xSql[1] += xAccount + ",'" + xCardID + "'," + xTN + "," + xDN + "," + TimeNum + "," + xWarrant + "," + "0,";
                                xSql[1] += Convert.ToInt32(FirstCard) + "," + 0 + "," + Direction + ",'" + BatchNumber + "')";
                                xSql[2] = "Update mWarrant Set dFlag = 0 Where CardID = '" + xCardID + "' and TerminalNum = " + xTN;
                                dal.DAOExecSQL(xSql);
                            }
                            if (tsProcess.Value < tsProcess.Maximum)
                                tsProcess.Value = tsProcess.Value + 1;
                            this.Text = "权限设置 [" + tsProcess.Value + "/" + tsProcess.Maximum + "]";
                        }
                    }
                }
            }
            catch (Exception xp)
            {
                MessageBox.Show(xp.Message + "\r\n\r\n建议清除数据库内当前控制器权限再重试！", "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Fills dgData with rights whose ID is above the given one. It reads vWarrant (person rows
        /// only, Account &gt; 0), or vGroupWarrant when mnuPerGroup carries the highlight color. An
        /// empty result leaves the grid untouched.
        /// </summary>
        private void GetData(int ID)
        {
            DataSet dsDoor = dal.GetDataSet("select * from sDoor ");
            string sSql = "Select * from vWarrant Where ID > " + ID+ " and Account >0 Order by ID";
            if (mnuPerGroup.ForeColor == SystemColors.GradientActiveCaption)
                sSql = "Select * from vGroupWarrant Where ID > " + ID +"  Order by ID";

            DataSet ds = dal.GetDataSet(sSql);
            if (ds.Tables[0].Rows.Count <= 0)
            {
                ds.Dispose();
                return;
            }

            // The layout is chosen from the first row's controller: for an "85" controller each
            // row is split into one grid row per two-character floor code.
            DataSet dsTmp = dal.GetDataSet("select * from sTerminal where TerminalNum = " + ds.Tables[0].Rows[0]["TerminalNum"].ToString());
            string xInnerVersion = dsTmp.Tables[0].Rows[0]["InnerVersion"].ToString();
            dsTmp.Dispose();
            // Queried only to get an empty table with vWarrant's columns to collect the split
            // rows.
            DataSet dso = dal.GetDataSet("Select * from vWarrant Where ID <0");

            if (xInnerVersion.StartsWith("85"))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // For example, "0103" becomes two rows with DoorNum "01" and "03", both
                    // carrying the original ID. An empty floor string yields no rows.
                    for (int xI = 0; xI < dr["ElevatorFloorWarrant1"].ToString().Length / 2; xI++)
                    {
                        var xf = dr["ElevatorFloorWarrant1"].ToString().Substring(xI * 2, 2);
                        DataRow drNew = dso.Tables[0].NewRow();
                        drNew["ID"] = dr["ID"];
                        drNew["Account"] = dr["Account"];
                        drNew["CardID"] = dr["CardID"];
                        drNew["EmployeeID"] = dr["EmployeeID"];
                        drNew["EmployeeName"] = dr["EmployeeName"];
                        drNew["DepartmentID"] = dr["DepartmentID"];
                        drNew["DepartmentName"] = dr["DepartmentName"];
                        drNew["TerminalNum"] = dr["TerminalNum"];
                        drNew["TerminalName"] = dr["TerminalName"];
                        drNew["DoorNum"] = xf;
                        DataRow[] drD = dsDoor.Tables[0].Select("TerminalNum=" + dr["TerminalNum"] + " and DoorNum=" + xf);
                        if (drD.Length != 0)
                            drNew["DoorName"] = drD[0]["DoorName"];
                        drNew["TimeNum"] = dr["TimeNum"];
                        drNew["Warrant"] = dr["Warrant"];
                        drNew["dFlag"] = dr["dFlag"];
                        drNew["ElevatorFloorWarrant1"] = dr["ElevatorFloorWarrant1"];
                        dso.Tables[0].Rows.Add(drNew);
                    }
                }
                ds = dso;
            }
            dsDoor.Dispose();
            // Columns come from the designer, whose DataPropertyName values must match the view's
            // column names.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        /// <summary>
        /// 禁止通行设置
        /// </summary>

        private void btnDisable_Click(object sender, EventArgs e)
        {
            // Warrant 0; InsertData gives these rows TimeNum 0 as well.
            if (!DoorIn.Checked && !DoorOut.Checked)
            {
                MessageBox.Show("请选择进门或出门！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                InsertData(0,false);
        }

        /// <summary>
        /// 按时段通行设置
        /// </summary>

        private void btnTime_Click(object sender, EventArgs e)
        {
            if (!DoorIn.Checked && !DoorOut.Checked)
            {
                MessageBox.Show("请选择进门或出门！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // 如果已有选择的时段，那么就按这个时段设置权限，如果没有选择时段，那么就打开时段选择窗口
            if (txtTimeArea.Text.Length > 0)
            {
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InsertData(2,false);
                    return;
                }
            }
            frmTimeList frmTime = new frmTimeList();
            frmTime.ShowDialog();
            // CurrTimeNum above 0 means a period was picked. Closing the picker without one leaves
            // txtTimeArea as it was and saves nothing.
            if (frmTime.CurrTimeNum > 0)
            {
                txtTimeArea.Text = frmTime.CurrTimeNum.ToString();
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    InsertData(2,false);
            }
        }

        /// <summary>
        /// The node under the pointer is selected for any button, so context-menu actions and
        /// renames act on the clicked node.
        /// </summary>
        private void tvData_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tnCurrent = tvData.GetNodeAt(e.X, e.Y);
            tvData.SelectedNode = tnCurrent;
            if (e.Button == MouseButtons.Right)
            {

            }
        }


        #endregion

        #region “按部门列表” "按分组列表" 纯显示功能

        /// <summary>
        /// The two menu items' ForeColor marks the active view; GetData reads mnuPerGroup's color
        /// to choose between the person and group tables.
        /// </summary>
        private void mnuPerDepartment_Click(object sender, EventArgs e)
        {
            mnuPerDepartment.ForeColor = SystemColors.GradientActiveCaption;
            mnuPerGroup.ForeColor = SystemColors.ControlText;
            tvData.CheckBoxes = true;
            GetDepartment();
        }

        private void mnuPerGroup_Click(object sender, EventArgs e)
        {
            mnuPerDepartment.ForeColor = SystemColors.ControlText;
            mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            GetGroup();
        }

        /// <summary>
        /// Flat list of all sGroupDoor rows, tagged with DoorGroupID; node Name is not set here.
        /// </summary>
        private void GetDoorGroup()
        {
            tvGroupDoor.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Order by DoorGroupName");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                TreeNode tn = new TreeNode(ds.Tables[0].Rows[i]["DoorGroupName"].ToString());
                tn.Tag = ds.Tables[0].Rows[i]["DoorGroupID"].ToString();
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                tvGroupDoor.Nodes.Add(tn);
            }
            ds.Dispose();
        }

        /// <summary>
        /// One root per sGroup row, tagged "0-GroupID", with the people whose Account appears in
        /// GroupMember under it. SqlNumberList keeps only numeric entries for the IN list, and an
        /// empty list leaves the group without children. CardID is not filtered here, and node Name
        /// is not set, so button2_Click's name search does not find these nodes.
        /// </summary>
        private void GetGroup()
        {
            tvData.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroup Order by GroupName");
            if (ds.Tables[0].Rows.Count <= 0)
            {
                return;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                #region 组

                string GroupName = dr["GroupName"].ToString();
                string GroupMember = SqlNumberList(dr["GroupMember"].ToString());
                TreeNode tnGroup = new TreeNode(GroupName);
                tnGroup.Tag = "0-" + dr["GroupID"];
                tnGroup.ImageIndex = 0;
                tnGroup.SelectedImageIndex = 0;
                tvData.Nodes.Add(tnGroup);
                if (GroupMember.Length > 0)
                {
                    DataSet dsE = dal.GetDataSet("Select Account,CardID,EmployeeID,EmployeeName from sEmployee Where Account in (" + GroupMember + ") order by EmployeeID"); ;
                    foreach (DataRow drE in dsE.Tables[0].Rows)
                    {
                        TreeNode tnE = new TreeNode(drE["EmployeeID"] + "-" + drE["EmployeeName"]);
                        tnE.Tag = drE["Account"] + "-" + drE["CardID"];
                        tnE.ImageIndex = 1;
                        tnE.SelectedImageIndex = 1;
                        tnGroup.Nodes.Add(tnE);
                    }
                    dsE.Dispose();
                }

                #endregion

            }
            ds.Dispose();
        }



        #endregion

        #region "分组"

        /// <summary>
        /// In group view, the selected group's name, taken from the root text or from a person's
        /// parent, preselects that group in frmGroup. Afterwards the tree is reloaded in group view
        /// whatever the dialog returned.
        /// </summary>
        private void mnuGroup_Click(object sender, EventArgs e)
        {
            frmGroup frmG = new frmGroup();
            if (tvData.SelectedNode != null)
                if (mnuPerGroup.ForeColor == SystemColors.GradientActiveCaption)
                    if (tvData.SelectedNode.Parent == null)
                        frmG.CurrGroupName = tvData.SelectedNode.Text;
                    else
                        frmG.CurrGroupName = tvData.SelectedNode.Parent.Text;
            frmG.ShowDialog();
            mnuPerDepartment.ForeColor = SystemColors.ControlText;
            mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            GetGroup();
        }

        #endregion

        #region 重命名

        /// <summary>
        /// A null Label means the edit ended without a change.
        /// </summary>
        private void tvData_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null)
                return;
            TreeNode tn = e.Node;
            if (e.Label.Trim().Equals(""))
            {
                MessageBox.Show("请填写节点名称！", "重命名", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tvData.SelectedNode = e.Node;
                e.CancelEdit = true;
            }
            else
            {
                string xName = e.Label.Trim();

                // Only the text after the last '-' is stored, so "E001-Name" stores "Name". Split
                // never returns an empty array, so this always runs.
                if (xName.Split(new char[] { '-' }).Length != 0)
                    xName = xName.Split(new char[] { '-' })[xName.Split(new char[] { '-' }).Length - 1];
                xName = xName.Replace("'", "''");

                // The shape of the Tag picks the table. A single part means a department, updated
                // by DepartmentID. A first part of "0" means a group, updated by GroupID. Anything
                // else is a person, updated by Account.
                if (tn.Tag.ToString().Split(new char[] { '-' }).Length == 1)
                    dal.UpdateRecordset("Update sDepartment Set DepartmentName = '" + xName + "' Where DepartmentID = '" + tn.Tag + "'");
                else if (tn.Tag.ToString().Split(new char[] { '-' })[0].Equals("0"))
                    dal.UpdateRecordset("Update sGroup Set GroupName = '" + xName + "' Where GroupID = " + tn.Tag.ToString().Split(new char[] { '-' })[1]);
                else
                    dal.UpdateRecordset("Update sEmployee Set EmployeeName = '" + xName + "' Where Account = " + tn.Tag.ToString().Split(new char[] { '-' })[0]);
            }
        }

        #endregion

        #region 文本框

        private void txtTimeArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is discarded, so the box only takes values from the period pickers.
            e.Handled = true;
        }
        private void txtTimeArea_DoubleClick(object sender, EventArgs e)
        {
            frmTimeList frmTime = new frmTimeList();
            frmTime.ShowDialog();
            if (frmTime.CurrTimeNum > 0)
                txtTimeArea.Text = frmTime.CurrTimeNum.ToString();
        }
        #endregion

        /// <summary>
        /// Numbers the rows and fills the 权限 text from Warrant and Direction. Warrant "0" turns the
        /// row pink, and Warrant "1" turns it green when the FirstCard cell reads "1". Any other
        /// Warrant is labelled with its TimeNum. Direction "1" reads as 进, and any other value as
        /// 出.
        /// </summary>
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgData.RowCount; i++)
            {
                dgData.Rows[i].Cells["colSnr"].Value = (i + 1).ToString();
                if (dgData.Rows[i].Cells["Warrant"].Value.ToString().Equals("0"))
                {
                    if (dgData.Rows[i].Cells["Direction"].Value.ToString().Equals("1"))
                        dgData.Rows[i].Cells["权限"].Value = "禁止通行(进)";
                    else
                        dgData.Rows[i].Cells["权限"].Value = "禁止通行(出)";
                    dgData.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                }
                else if (dgData.Rows[i].Cells["Warrant"].Value.ToString().Equals("1"))
                {
                    if (dgData.Rows[i].Cells["Direction"].Value.ToString().Equals("1"))
                        dgData.Rows[i].Cells["权限"].Value = "自由通行(进)";
                    else
                        dgData.Rows[i].Cells["权限"].Value = "自由通行(出)";
                    if (dgData.Rows[i].Cells["FirstCard"].Value.ToString().Equals("1"))
                    {
                        dgData.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                    }
                }
                else
                {
                    if (dgData.Rows[i].Cells["Direction"].Value.ToString().Equals("1"))
                        dgData.Rows[i].Cells["权限"].Value = "按时段" + dgData.Rows[i].Cells["TimeNum"].Value + "通行(进)";
                    else
                        dgData.Rows[i].Cells["权限"].Value = "按时段" + dgData.Rows[i].Cells["TimeNum"].Value + "通行(出)";
                }
            }
        }

        #region 重命名

        private void mnuReName_Click(object sender, EventArgs e)
        {
            tvData.SelectedNode.BeginEdit();
        }

        #endregion

        /// <summary>
        /// Clicking the 撤消 column withdraws one right; operators with role 1 are refused.
        /// </summary>
        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentCell == null)
                return;
            if (dgData.CurrentCell.ColumnIndex == DeleteWarrant.Index)   // 删除操作
            {
                if (frmLogin.GetOperaRole() == 1)
                {
                    MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DialogResult dr = MessageBox.Show("确定删除此条权限信息吗？", "删除权限", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                    return;
                int xID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
                string ElevatorFloorWarrant1 = dgData.CurrentRow.Cells["ElevatorFloorWarrant1"].Value.ToString();
                int iRecordsAffected;
                // A door row is soft-deleted (Warrant 0, enDelete 1).
                if (ElevatorFloorWarrant1.Equals(""))
                    iRecordsAffected = dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where ID = " + xID);
                else
                {
                    // A floor row removes only its own code, padded to two digits, from the stored
                    // string; Warrant drops to 0 only when no floors remain, and the row stays
                    // live. dFlag (the 已同步 column) is cleared in both branches, and the grid cell
                    // is relabelled without reloading.
                    var xd = dgData.CurrentRow.Cells["DoorNum"].Value.ToString().PadLeft(2, '0');
                    ElevatorFloorWarrant1 = XCDEFINE.ASubB(ElevatorFloorWarrant1, xd, 2);
                    iRecordsAffected = dal.UpdateRecordset("Update mWarrant Set " + (ElevatorFloorWarrant1.Length == 0 ? "Warrant = 0," : "") + "dFlag = 0,ElevatorFloorWarrant1='"+ ElevatorFloorWarrant1 + "' Where ID = "+ xID);
                }
                dgData.CurrentRow.Cells["权限"].Value = "禁止通行";
            }
        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click on a row selects it and opens cmWarrant; headers and empty space
            // (RowIndex < 0) are ignored.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo myHitTest = this.dgData.HitTest(e.X, e.Y);
                if (myHitTest.RowIndex < 0)
                    return;
                this.dgData.Rows[myHitTest.RowIndex].Selected = true;
                cmWarrant.Show((Control)sender, new Point(e.X, e.Y));
            }
        }



        #region ContextMenu - cmWarrant

        /// <summary>
        /// Builds one statement per selected row and runs them together in one DAOExecSQL call.
        /// This handler has no role check of its own; timer1_Tick disables the menu item for role
        /// 1.
        /// </summary>
        private void mnuDeleteWarrant_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("确定删除选定权限信息吗？", "删除权限", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
                return;
            string[] xSql = new string[dgData.SelectedRows.Count];
            Dictionary<int, string> xFloors = new Dictionary<int, string>();
            for (int i = 0; i < dgData.SelectedRows.Count; i++)
            {
                int xID = Convert.ToInt32(dgData.SelectedRows[i].Cells["ID"].Value);
                string ElevatorFloorWarrant1 = dgData.SelectedRows[i].Cells["ElevatorFloorWarrant1"].Value.ToString();
                if (ElevatorFloorWarrant1.Equals(""))
                    xSql[i] = "Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where ID = " + xID;
                else
                {
                    var xd = dgData.SelectedRows[i].Cells["DoorNum"].Value.ToString().PadLeft(2, '0');
                    // Grid rows split from one floor row share an ID. xFloors carries the string
                    // left after each removal, so for ID 7 holding "0103" with rows 01 and 03 both
                    // selected, the second statement starts from the string left after removing 01
                    // and so holds both removals.
                    if (xFloors.ContainsKey(xID))
                        ElevatorFloorWarrant1 = xFloors[xID];
                    ElevatorFloorWarrant1 = XCDEFINE.ASubB(ElevatorFloorWarrant1, xd, 2);
                    xFloors[xID] = ElevatorFloorWarrant1;
                    xSql[i] = "Update mWarrant Set " + (ElevatorFloorWarrant1.Length == 0 ? "Warrant = 0," : "") + "dFlag = 0,ElevatorFloorWarrant1='" + ElevatorFloorWarrant1 + "' Where ID = " + xID;
                }
                dgData.SelectedRows[i].Cells["权限"].Value = "禁止通行";
            }
            dal.DAOExecSQL(xSql);
        }

        /// <summary>
        /// Remembers the selected node's Tag for mnuPaste and enables it; role 1 is refused.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (frmLogin.GetOperaRole() == 1)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _CopyTag = tvData.SelectedNode.Tag.ToString();
            mnuPaste.Enabled = true;
        }

        /// <summary>
        /// Pastes the copied person's rights onto the selected person, whose Tag must have the
        /// "Account-CardID" form.
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            string xEmployeeAccount = tvData.SelectedNode.Tag.ToString().Split(new char[] { '-' })[0];
            string xEmployeeCardID = SqlText(tvData.SelectedNode.Tag.ToString().Split(new char[] { '-' })[1]);
            string xCopyCardID = SqlText(_CopyTag.Split(new char[] { '-' })[1]);

            string[] xSQL = new string[3];
            // Statement order: soft-delete all of the target's rows; hard-delete the target's rows
            // on every controller where the source has rows; then insert copies of the source's
            // live rows with the target's Account and CardID, dFlag 0 and enDelete 0. BatchNumber
            // is not copied.
            xSQL[0] = "Update mWarrant Set Warrant = 0,enDelete = 1,dFlag = 0 Where Account = " + xEmployeeAccount + " and CardID = '" + xEmployeeCardID + "'";
            xSQL[1] = "Delete from mWarrant Where  CardID = '" + xEmployeeCardID + "' and TerminalNum in ";
            xSQL[1] += "( Select TerminalNum from mWarrant Where Account = " + _CopyTag.Split(new char[] { '-' })[0] + " and CardID = '" + xCopyCardID + "')";
            xSQL[2] = " Select " + xEmployeeAccount + ",'" + xEmployeeCardID + "',TerminalNum,DoorNum,TimeNum,Warrant,0,0,Direction,FirstCard,ElevatorFloorWarrant1 from mWarrant ";
            xSQL[2] += "Where Account = " + _CopyTag.Split(new char[] { '-' })[0] + " and CardID = '" + xCopyCardID + "' and enDelete = 0";
            xSQL[2] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,enDelete,Direction,FirstCard,ElevatorFloorWarrant1) " + xSQL[2];
            // A positive result from DAOExecSQL is treated as success and reloads the target's
            // rights into the grid.
            if (dal.DAOExecSQL(xSQL) > 0)
            {
                MessageBox.Show("权限复制成功！", "粘贴权限", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mnuQuery_Click(sender, e);
            }
            else
                MessageBox.Show("没有权限信息被复制！", "粘贴权限", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion

        #region ContextMenu - cmMenu

        /// <summary>
        /// Soft-deletes every row of the selected person, reports the count returned by
        /// UpdateRecordset, then reloads the grid; role 1 is refused.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (frmLogin.GetOperaRole() == 1)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定清除当前人员的权限设置吗？", "清除权限", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            string xAccount = tvData.SelectedNode.Tag.ToString().Split(new char[] { '-' })[0];
            string xCardID = SqlText(tvData.SelectedNode.Tag.ToString().Split(new char[] { '-' })[1]);
            int xCount = dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where Account = " + xAccount + " and CardID = '" + xCardID + "'");
            MessageBox.Show("共清除 " + xCount + " 条权限信息！清除权限需要重新同步控制器权限。", "清除权限", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mnuQuery_Click(sender, e);
        }

        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only unbinds the grid; nothing in the database changes.
            dgData.DataSource = null;
        }

        private void mnuQuery_Click(object sender, EventArgs e)
        {
            // Expects a person node; its "Account-CardID" tag selects that person's rights from
            // vWarrant.
            string xAccount = tvData.SelectedNode.Tag.ToString().Split(new char[] { '-' })[0];
            string xCardID = SqlText(tvData.SelectedNode.Tag.ToString().Split(new char[] { '-' })[1]);
            string sSql = "Select * from vWarrant Where Account = " + xAccount + " and CardID = '" + xCardID + "' and Account >0 Order by Account,CardID";
            DataSet ds = dal.GetDataSet(sSql);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }


        /// <summary>
        /// 增量同步
        /// </summary>

        private void btnInstep_Click(object sender, EventArgs e)
        {
            // Requires a controller node; the two root nodes are rejected by their text.
            if (tvGroupDoor.SelectedNode == null)
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (tvGroupDoor.SelectedNode.Text.Equals("门禁") || tvGroupDoor.SelectedNode.Text.Equals("电梯和设备组"))
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The controller number is read back from the node: an elevator node holds it in Tag,
            // and a door node's text looks like "20001-Name" or, in "2009" versions,
            // "27001_234-Name", which yields "27001234".
            string sid = tvGroupDoor.SelectedNode.Name.Equals("DT") ? tvGroupDoor.SelectedNode.Tag.ToString() : tvGroupDoor.SelectedNode.Text.Split('-')[0].Replace("_", "");

            // Convert.ToInt32 throws if the derived text is not a number.
            int xTerminalNum = Convert.ToInt32(sid);
            _TerminalNumList = sid;
            // Related targets are appended and repeats removed, keeping the selected controller
            // first.
            if (!Related.Text.Equals(""))
            {
                _TerminalNumList = _TerminalNumList + "," + Related.Text;
                _TerminalNumList = GetUniqueTerminal(_TerminalNumList);
            }
            // Controllers holding soft-deleted rows are appended after the deduplication, so a
            // number may appear twice.
            if (enClearWarrant)
            {
                DataSet dsTerminal = dal.GetDataSet("Select Distinct(TerminalNum) as TerminalNum from mWarrant Where enDelete <> 0");
                for (int i = 0; i < dsTerminal.Tables[0].Rows.Count; i++)
                    _TerminalNumList = _TerminalNumList + "," + dsTerminal.Tables[0].Rows[i]["TerminalNum"];
                dsTerminal.Dispose();
            }
            // Nothing is sent from this form; setting DialogResult ends the dialog, and the list
            // stays readable through TerminalNumList.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 清除控制器的权限信息--2013式控制器
        /// </summary>
        /// <param name="pTerminalNum"></param>

        private void ClearInnerWarrant2013(int pTerminalNum)
        {
            // 先构建发送数据包
            byte[] recData = null;
            // Sends one command to the controller and sets DialogResult from the reply: OK when
            // the decoded result equals "0533", and Cancel otherwise. With no reply (an unknown
            // controller, or a failed connection or port) DialogResult is left as it was.
            Trade MyTrade = new Trade();
            DataSet dsT = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + pTerminalNum);
            if (dsT.Tables[0].Rows.Count > 0)
            {
                DataRow drT = dsT.Tables[0].Rows[0];
                // The number is cut to its first five digits for addressing, so 27001234 becomes
                // 27001.
                pTerminalNum = Convert.ToInt32(pTerminalNum.ToString().Substring(0, 5));
                // A tComID that holds an IP address selects the socket path with PortNum.
                // Otherwise tComID is a COM port number and the first comma-separated part of
                // BaudRate is the baud rate.
                if (Match.IsValidIP(drT["tComID"].ToString()))
                {
                    MyTrans2013.ToSocket ts = new MyTrans2013.ToSocket();
                    if (ts.csjConnectSocket(drT["tComID"].ToString(), Convert.ToInt32(drT["PortNum"]), pTerminalNum))
                    {
                        recData = ts.csjSendTrans(pTerminalNum, MyTrade.Encoder(pTerminalNum, 18, 0, null, drT["InnerVersion"].ToString()), 3);
                        ts.csjDisConnectSocket();
                    }
                }
                else
                {
                    MyTrans2013.ToCom cc = new MyTrans2013.ToCom();
                    if (cc.ComOpen(Convert.ToInt32(drT["tComID"]), Convert.ToInt32(drT["BaudRate"].ToString().Split(new char[] { ',' })[0]), 1000))
                    {
                        recData = cc.SendMsg(MyTrade.Encoder(pTerminalNum, 18, 0, null, drT["InnerVersion"].ToString()), 3);
                    }
                }

            }
            dsT.Dispose();
            if (recData != null)
            {
                string OpResult = MyTrade.Decoder(recData, pTerminalNum, ref recData);
                if (OpResult.Equals("0533"))
                    DialogResult = DialogResult.OK;
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// 首卡开门
        /// </summary>

        private void btnFirstCard_Click(object sender, EventArgs e)
        {
            // Passes Warrant 1 without the direction check the other save buttons make; InsertData
            // takes the first-card flag from chkFirstCard, not from this argument.
            InsertData(1, true);
        }

        /// <summary>
        /// Looks a person up by exact name, card number or employee number, with quotes doubled,
        /// and selects the matching node in tvData.
        /// </summary>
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
            string sKey = txtSearchInfo.Text.Trim().Replace("'", "''");
            DataSet ds = dal.GetDataSet("Select Account,CardID from sEmployee Where EmployeeName = '" + sKey + "' OR CardID = '" + sKey + "' OR EmployeeID = '" + sKey + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first match is used. Its "Account-CardID" tag is searched under
                // tvData's first root only, so in group view other groups are not searched.
                string sFind = ds.Tables[0].Rows[0]["Account"] + "-" + ds.Tables[0].Rows[0]["CardID"];
                TreeNode tn = GetDestineNode(tvData.Nodes[0], sFind);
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
        /// Depth-first search that checks the node itself, then each child before that child's
        /// subtree, and returns the first node whose Tag equals NodeTag, or null.
        /// </summary>
        private TreeNode GetDestineNode(TreeNode tnData, string NodeTag)
        {
            if (tnData.Tag.ToString().Equals(NodeTag))
                return tnData;

            foreach (TreeNode tnTmp in tnData.Nodes)
            {
                if (tnTmp.Tag.ToString().Equals(NodeTag))
                    return tnTmp;

                if (tnTmp.Nodes.Count > 0)
                {
                    TreeNode tn = GetDestineNode(tnTmp, NodeTag);
                    if (tn != null) return tn;
                }
            }
            return null;
        }

        /// <summary>
        /// One-shot loader: the timer is disabled first so this runs once after the form is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Text = this.Text + " > 正在加载信息，请稍候……";
            DataSet ds = dal.GetDataSet("Select Count(*) from sEmployee");
            // More than 500 employees sets IsPage.
            if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 500)
            {
                IsPage = true;
            }
            ds.Dispose();
            // Operators with role 1 get a read-only form: save, sync, copy, paste, delete and
            // rename controls are hidden or disabled.
            if (frmLogin.GetOperaRole() == 1)
            {
                btnTime.Visible = false;
                btnAllow.Visible = false;
                btnDisable.Visible = false;
                btnFirstCard.Visible = false;           // 2012-01-30 增加“首卡开门”设置的功能
                btnInstep.Visible = false;               // 2012-01-31 增加“增量同步”设置的功能
                mnuCopy.Visible = false;
                mnuDelete.Visible = false;
                mnuPaste.Visible = false;
                mnuDeleteWarrant.Enabled = false;
                tvData.LabelEdit = false;
                mnuReName.Visible = false;
            }
            NormalFunction nm = new NormalFunction();
            // Two version prefixes relabel the department and group menus; nothing else changes.
            if (nm.GetVersion().StartsWith("1111") || nm.GetVersion().StartsWith("9999"))
            {
                mnuPerDepartment.Text = "按物业列表";
                mnuGroup.Text = "住户分组";
            }
            //2011-10-27 树型图
            GetGroup();
            // Without the group-door feature the device tree stays disabled, and doors can only
            // come from GetDoors("") below.
            if (nm.HaveGroupDoor())
            {
                GetRootGroup();
                tvGroupDoor.Refresh();
            }
            else
                tvGroupDoor.Enabled = false;

            if (tvGroupDoor.Nodes.Count == 1)
            {
                GetDoors("");
                lvDoor.Refresh();
            }
            if (tvData.Nodes.Count == 0)
            {
                GetDepartment();
            }
            else
            {
                mnuPerDepartment.ForeColor = SystemColors.ControlText;
                mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            }
            this.Text = this.Text.Replace(" > 正在加载信息，请稍候……", "");
        }


        #region 查询权限记录

        /// <summary>
        /// Lists rights for the selected door items by matching each item's Tag against
        /// TerminalNum-DoorNum built in SQL. For example, two items give IN ('20001-1','20001-2').
        /// With nothing selected it returns without querying.
        /// </summary>
        private void menuQueryDoorWarrant_Click(object sender, EventArgs e)
        {
            string sFind = "";
            for (int i = 0; i < lvDoor.SelectedItems.Count; i++)
                sFind = sFind + "'" + lvDoor.SelectedItems[i].Tag + "',";
            if (sFind.Length > 0)
                sFind = sFind.Substring(0, sFind.Length - 1);
            if (sFind.Length == 0) return;
            string sSql = "Select * from vWarrant Where (cstr(TerminalNum) + '-' + cstr(DoorNum)) in (" + sFind + ") and Account>0 Order by Account,CardID";
            // When Reg.isNet_DataBase() is true, cstr is called with the dbo schema, as the
            // database requires for a user-defined scalar function.
            if (Reg.isNet_DataBase())
                sSql = sSql.Replace("cstr", "dbo.cstr");
            DataSet ds = dal.GetDataSet(sSql);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        #endregion

        #region 右击LV显示菜单项


        private void lvDoor_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem xLv = lvDoor.GetItemAt(e.X, e.Y);
            // The menu opens only when an item is selected or one lies under the pointer.
            if (lvDoor.SelectedItems.Count <= 0 && xLv == null)
                return;

            if (e.Button == MouseButtons.Right)
            {
                cmDoor.Show((Control)sender, new Point(e.X, e.Y));
            }
        }



        #endregion

        /// <summary>
        /// Same flow as btnTime_Click but with the extended-period picker and without the direction
        /// check.
        /// </summary>
        private void btnExpandTime_Click(object sender, EventArgs e)
        {
            // 如果已有选择的时段，那么就按这个时段设置权限，如果没有选择时段，那么就打开时段选择窗口
            if (txtTimeArea.Text.Length > 0)
            {
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InsertData(2, false);
                    return;
                }
            }
            frmExpandTimeList frmTime = new frmExpandTimeList();
            frmTime.ShowDialog();
            if (frmTime.CurrTimeNum > 0)
            {
                txtTimeArea.Text = frmTime.CurrTimeNum.ToString();
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    InsertData(2, false);
            }
        }



        /// <summary>
        /// A right click opens the group menu without changing the selection. A left click selects
        /// the node under the pointer and loads its items, keyed by the node's Name.
        /// </summary>
        private void tvGroupDoor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                cmDoorGroup.Show((Control)sender, new Point(e.X, e.Y));
            else
            {
                TreeNode tnCurrent = tvGroupDoor.GetNodeAt(e.X, e.Y);
                tvGroupDoor.SelectedNode = tnCurrent;
                if (tnCurrent != null)
                    GetCurrItems(tvGroupDoor.SelectedNode, tvGroupDoor.SelectedNode.Name);
            }
        }

        /// <summary>
        /// Dispatches on the node Name passed as DoorGroupID. The two root keys and "99999980" only
        /// clear the list; the roots also expand. The two select-all keys fill fixed, preselected
        /// items. "DT" loads a floor controller, an "MJ" tag loads a door controller, and any other
        /// key is treated as a door-group ID.
        /// </summary>
        private void GetCurrItems(TreeNode xNodeDT, string DoorGroupID)
        {
            NormalFunction xnm = new NormalFunction();
            string xVersion = xnm.GetVersion();
            if (DoorGroupID.Equals("99999980"))     // 房间组
            {
                lvDoor.Items.Clear();
            }
            else if (DoorGroupID.Equals("99999999"))   // 门禁分组
            {
                lvDoor.Items.Clear();
                xNodeDT.ExpandAll();
            }
            else if (DoorGroupID.Equals("99999990"))     // 设备编号
            {
                lvDoor.Items.Clear();
                xNodeDT.ExpandAll();
            }
            else
            {
                string sSql;
                if (DoorGroupID.Equals("99999997"))    // 门禁全选
                {
                    lvDoor.Items.Clear();
                    // Four preselected door items tagged "99999-1" to "99999-4".
                    for (int xI = 1; xI <= 4; xI++)
                    {
                        ListViewItem xLV = lvDoor.Items.Add("门禁全选\r\n" + xI.ToString() + "号门", 1);
                        xLV.Tag = "99999-" + xI.ToString();
                        xLV.ImageIndex = 0;
                        xLV.Selected = true;
                    }
                }
                else if (DoorGroupID.Equals("99999998"))    // 电梯全选
                {
                    lvDoor.Items.Clear();
                    // 56 upper and 8 basement preselected floor items, tagged like "99999701-1"
                    // and "99999801-1", with the floor number built into the controller part.
                    for (int xI = 1; xI <= 56; xI++)
                    {
                        ListViewItem xLV = lvDoor.Items.Add("电梯全选\r\n" + xI.ToString() + "层", 1);
                        xLV.Tag = "999997" + xI.ToString().PadLeft(2, '0') + "-1";
                        xLV.ImageIndex = 0;
                        xLV.Selected = true;
                    }
                    for (int xI = 1; xI <= 8; xI++)
                    {
                        ListViewItem xLV = lvDoor.Items.Add("电梯全选\r\nB" + xI.ToString() + "层", 1);
                        xLV.Tag = "999998" + xI.ToString().PadLeft(2, '0') + "-1";
                        xLV.ImageIndex = 0;
                        xLV.Selected = true;
                    }
                }
                else if (DoorGroupID.Equals("DT"))  // 控制器
                {
                    // Loads the controller's floors and caches its mWarrant rows in Oldds, which
                    // SaveWarrantSyncElevator needs as the previous state.
                    lvDoor.Items.Clear();
                    txtResult.Clear();
                    txtResult.Text += xNodeDT.Text + "\r\n";
                    GetDoors(xNodeDT.Tag.ToString().Split(new char[] { '-' })[0]);
                    string strsqlold = "select * from mwarrant Where TerminalNum = " + xNodeDT.Tag.ToString().Split(new char[] { '-' })[0];
                    Oldds= dal.GetDataSet(strsqlold );
                }
                else if (xNodeDT.Tag.Equals("MJ"))
                {
                    lvDoor.Items.Clear();
                    txtResult.Clear();
                    txtResult.Text += xNodeDT.Text + "\r\n";
                    // Node text "27001_234-Name" gives "27001" + "234" = "27001234". The Oldds
                    // query below uses the first five characters only.
                    if (xVersion.StartsWith("2009"))
                        GetDoors(xNodeDT.Text.Substring(0, 5) + xNodeDT.Text.Substring(6, 3));
                    else
                        GetDoors(xNodeDT.Text.Substring(0, 5));
                    lvDoor.Refresh();
                    string strsqlold = "select * from mwarrant Where TerminalNum = " + xNodeDT.Text.Substring(0, 5);
                    Oldds = dal.GetDataSet(strsqlold);
                }
                else   // 组
                {
                    lvDoor.Items.Clear();
                    // The group's DoorGroupMember list holds "Terminal-Door" pairs; quotes are
                    // doubled and commas become "','", so "20001-1,20001-2" becomes IN
                    // ('20001-1','20001-2'). Matching doors are listed and preselected.
                    sSql = "Select * from sGroupDoor Where DoorGroupID = " + DoorGroupID;
                    DataSet ds = dal.GetDataSet(sSql);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string xDoorGroupMember = ds.Tables[0].Rows[0]["DoorGroupMember"].ToString();
                        ds.Dispose();
                        sSql = "Select sTerminal.InnerVersion, sTerminal.TerminalNum,sTerminal.TerminalName,sDoor.DoorNum,sDoor.DoorName from sTerminal,sDoor ";
                        sSql += " Where sTerminal.TerminalNum = sDoor.TerminalNum ";
                        sSql += " and (cstr(sDoor.TerminalNum) + '-' + cstr(sDoor.DoorNum)) in ('" + SqlText(xDoorGroupMember).Replace(",", "','") + "')";
                        sSql += " Order by sTerminal.TerminalNum,sDoor.DoorNum";
                        if (Reg.isNet_DataBase())
                            sSql = sSql.Replace("cstr", "dbo.cstr");
                        ds = dal.GetDataSet(sSql);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            string xTName = dr["TerminalName"].ToString();
                            ListViewItem lbItem = lvDoor.Items.Add(xTName + "\r\n" + dr["DoorName"], 1);   // 构造Item对象
                            lbItem.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                            lbItem.ImageIndex = 0;
                            lbItem.Selected = true;
                        }
                    }
                    ds.Dispose();
                }
            }            
        }



        private void tsNewGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor frmGD = new frmGroupDoor();
            frmGD.SetGroupName = ",";
            if (frmGD.ShowDialog() == DialogResult.OK)
            {
                lvDoor.Items.Clear();
                GetDoorGroup();
                tvGroupDoor.Refresh();
            }
        }

        /// <summary>
        /// Opens the group editor, then rebuilds the whole device tree.
        /// </summary>
        private void tsEditGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor frmGD = new frmGroupDoor();
            frmGD.ShowDialog();
            GetRootGroup();
        }

        private void tsDeleteGroup_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除组信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            if (dal.DAOExecSQL("Delete from sGroupDoor where DoorGroupID = " + tvGroupDoor.SelectedNode.Tag) > 0)
            {
                MessageBox.Show("组删除成功！");
                lvDoor.Items.Clear();
                GetDoorGroup();
                tvGroupDoor.Refresh();
            }
        }

        /// <summary>
        /// Builds the device tree from scratch. The two root keys, 99999999 and 99999990, are node
        /// Names, so GetCurrItems recognizes them and FindChildNode(TreeNode) loads groups whose
        /// ParentGroupID equals them. Door controllers (InnerVersion not starting "85") go under 门禁
        /// with Tag and Name "MJ". Floor controllers go under 电梯和设备组 with Name "DT" and their full
        /// number as Tag. Top-level door groups follow under the same root.
        /// </summary>
        private void GetRootGroup()
        {
            tvGroupDoor.Nodes.Clear();
            TreeNode tnRoot = tvGroupDoor.Nodes.Add("99999999", "门禁");
            tnRoot.Tag = "99999999";
            tnRoot.ImageIndex = 0;
            FindChildNode(tnRoot);
            string sSql = "";
            NormalFunction xnm = new NormalFunction();
            string xVersion = xnm.GetVersion().Split(new char[] { '-' })[0];
            // With a "2009" version only eight-digit numbers from 27000000 to 27999999 are listed;
            // otherwise only five-character numbers are.
            if (xVersion.StartsWith("2009"))
            {
                sSql = "Select * from sTerminal  where left(InnerVersion,2) <>'85'   and  TerminalNum Between 27000000 And 27999999";
            }
            else
                sSql = "Select * from sTerminal  where left(InnerVersion,2) <>'85'  and  len(TerminalNum) =5";
            sSql += " Order by TerminalNum";
            DataSet ds = dal.GetDataSet(sSql);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                string sid = dr["TerminalNum"].ToString();
                 // "27001234" shows as "27001_234-Name", while "20001" shows as "20001-Name"
                 // because Substring(5) is empty; btnInstep_Click and button3_Click undo this by
                 // removing '_'.
                 TreeNode tnName = new TreeNode(sid.Substring(0,5) +(sid.Substring(5).Length>0?"_"+sid.Substring(5):"")+ "-" + dr["TerminalName"]);
                tnName.Tag = "MJ";
                tnName.Name = "MJ";
                tnRoot.Nodes.Add(tnName);
            }
            if (ds != null) ds.Dispose();

            TreeNode tnXTName=tvGroupDoor.Nodes.Add("99999990", "电梯和设备组");
            tnXTName.Tag="99999990";
            tnXTName.ImageIndex = 0;
            FindChildNode(tnXTName);
            sSql = "Select * from sTerminal  where left(InnerVersion,2) ='85'" ;
            sSql += " Order by TerminalNum";
            ds = dal.GetDataSet(sSql);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                string sid = dr["TerminalNum"].ToString();
                TreeNode tnName = new TreeNode(Convert.ToInt64(sid) + "-" + dr["TerminalName"]);
                tnName.Tag = sid.ToString();
                tnName.Name = "DT";
                tnXTName.Nodes.Add(tnName);
            }
            if (ds != null) ds.Dispose();

            // Top-level door groups are keyed by DoorGroupID and tagged with their member list,
            // then FindChildNode adds their subgroups.
            DataSet dsGroup = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = 0 order by DoorGroupID");
            for (int i = 0; i < dsGroup.Tables[0].Rows.Count; i++)
            {
                DataRow dr = dsGroup.Tables[0].Rows[i];
                TreeNode tnName = tnXTName.Nodes.Add(dr["DoorGroupID"].ToString(), dr["DoorGroupName"].ToString());
                tnName.Tag = dr["DoorGroupMember"].ToString();
                tnName.ImageIndex = 0;
                FindChildNode(tnName);
            }
            dsGroup.Dispose();

            
        }

        /// <summary>
        /// Recursively adds groups whose ParentGroupID equals the node's key (its Name), each keyed
        /// by DoorGroupID with DoorGroupMember as Tag.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode)
        {
            DataSet dsGroup = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = " + ParentNode.Name + " order by DoorGroupID");
            foreach (DataRow dr in dsGroup.Tables[0].Rows)
            {
                TreeNode tnName = ParentNode.Nodes.Add(dr["DoorGroupID"].ToString(), dr["DoorGroupName"].ToString());
                tnName.Tag = dr["DoorGroupMember"];
                tnName.ImageIndex = 0;
                FindChildNode(tnName);
            }
            dsGroup.Dispose();
        }



        /// <summary>
        /// Same as tsEditGroup_Click: opens the group editor, then rebuilds the device tree.
        /// </summary>
        private void btnDeviceGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor frmGD = new frmGroupDoor();
            frmGD.ShowDialog();
            GetRootGroup();
        }

        private void tvData_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // This uncheck is made in code, so tvData_AfterCheck does not propagate it to children
            // or parents.
            e.Node.Checked = false;
            e.Node.Expand();
        }


        private void btnGetEmployee_Click(object sender, EventArgs e)
        {
        }


        private void btnClearNodes_Click(object sender, EventArgs e)
        {
        }

        private void tvData_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Shows the selected node's text above the tree.
            lblGroupName.Text = tvData.SelectedNode.Text;

        }

        private void dgData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void chkFirstCard_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            DAO.DBEngine d;
            DAO.Database db;
            string sPathToDb = @"e:\CastleWin.mdb";

            d = new DAO.DBEngine();
            db = d.OpenDatabase(sPathToDb, false, false, ";PWD=your_password");
            db.Execute("DELETE FROM ABC", System.Type.Missing);
  


            for (int x = 0; x < 5000 ; x++)
            {
                db.Execute("insert into ABC(ABC) values("+x+")", System.Type.Missing);
            }

            db.Close();

            MessageBox.Show("aa");
        }

        /// <summary>
        /// Returns the distinct numbers in first-seen order, using only the part before any '-'.
        /// For example, "20001,20002-3,20001" gives "20001,20002". An empty entry always matches
        /// the empty tail left by Result's trailing comma, so empty entries are dropped and ""
        /// returns "".
        /// </summary>
        private string GetUniqueTerminal(string Source)
        {
            string Result = "";
            string Ts = Source;
            string[] AllTs = Ts.Split(',');
            for (int i = 0; i < AllTs.Length; i++)
            {
                string[] tmp = Result.Split(',');
                int tagIs = 0;
                for (int j = 0; j < tmp.Length; j++)                  
                {
                    string tTr = AllTs[i].Split('-')[0];
                    string Ttmp = tmp[j].Split('-')[0];
                    if (tTr.Equals(Ttmp))
                    {
                        tagIs = 1;
                        break;
                    }
                }
                if (tagIs == 0)
                {
                    Result += AllTs[i].Split('-')[0];
                    Result += ",";
                }
            }
            if (Result.EndsWith(","))
                Result = Result.TrimEnd(',');
            return Result;
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal; null becomes "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only entries that parse as long integers, in their normalized form, so " 12,
        /// x,007" gives "12,7" and an empty list gives "".
        /// </summary>
        private static string SqlNumberList(string list)
        {
            List<string> items = new List<string>();
            foreach (string item in list.Split(','))
            {
                long n;
                if (long.TryParse(item.Trim(), out n))
                    items.Add(n.ToString());
            }
            return string.Join(",", items.ToArray());
        }

        /// <summary>
        /// The "复制到" button picks extra controllers that later saves and syncs also write to.
        /// Related.Text is cleared first, so pressing it without a selection drops earlier targets.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (tvGroupDoor.SelectedNode == null)
            {
                MessageBox.Show("请选择设备");
                return;
            }
            Related.Text = "";
            if (lvDoor.SelectedItems.Count == 0)
            {
                MessageBox.Show("没有选择门或楼层");
                return;
            }

            // The picker gets the controller type from the selected node's Name and the first
            // selected item's controller as the source.
            frmTerminalList fu = new frmTerminalList();
            if (tvGroupDoor.SelectedNode.Name.Equals("MJ"))
                fu.TerminalType = "MJ";
            else
                fu.TerminalType = "DT";
            fu.SubTerminalNum = lvDoor.SelectedItems[0].Tag.ToString().Split(new char[] { '-' })[0];
            Cursor.Current = Cursors.WaitCursor;
            DialogResult xLog= fu.ShowDialog();
            Cursor.Current = Cursors.Default;
            // _TerminalNumList is rebuilt from the selected items whatever the dialog returned.
            _TerminalNumList = lvDoor.SelectedItems[0].Tag.ToString().Split(new char[] { '-' })[0];
            for (int xI = 1; xI < lvDoor.SelectedItems.Count; xI++)
            {
                string xTN = lvDoor.SelectedItems[xI].Tag.ToString().Split(new char[] { '-' })[0];
                if (_TerminalNumList.IndexOf(xTN) < 0) _TerminalNumList = _TerminalNumList + "," + xTN;
            }
            if (xLog == DialogResult.OK)             
            {
                txtResult.Clear();
                // The summary names the source controller, the selected doors found in gDoor, and
                // each target with its name from gTerminal.
                txtResult.SelectedText = "当前控制器:" + _TerminalNumList.ToString() + "," + gTerminal.Tables[0].Select("TerminalNum=" + _TerminalNumList.ToString())[0]["TerminalName"] + "\r\n";
                txtResult.SelectedText = "门或楼层:\r\n";
                foreach (ListViewItem lvItem in lvDoor.SelectedItems)
                {
                    var xd= lvItem.Tag.ToString().Split(new char[] { '-' })[1];
                    DataRow[] dr = gDoor.Tables[0].Select("TerminalNum=" + _TerminalNumList + " and DoorNum="+xd);
                    if(dr.Length!=0)
                    {
                        txtResult.SelectedText = "  ->" + dr[0]["DoorName"] + "\r\n";
                    }
                }
                txtResult.SelectedText = "复制到控制器:\r\n";
                // The deduplicated target list is kept in the hidden Related label, where both
                // writers and btnInstep_Click read it.
                Related.Text = GetUniqueTerminal(fu.TerminalNumList);
                string[] TlAll = Related.Text.Split(',');
                for(int xi=0;xi< TlAll.Length; xi++)
                {
                    txtResult.SelectedText = "  ->" + TlAll[xi]+ "," +gTerminal.Tables[0].Select("TerminalNum=" + TlAll[xi])[0]["TerminalName"].ToString() + "\r\n";
                }
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void txtTimeArea_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Full sync. Clears dFlag on all rows of the controller so the grid shows every right as
        /// not yet synced. Then resets the controller's BatchNumber and sends the clear command
        /// before ending the dialog, with Cancel when the controller refuses the clear.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)      // 全量下传
        {
            if (tvGroupDoor.SelectedNode == null)
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (tvGroupDoor.SelectedNode.Text.Equals("门禁") || tvGroupDoor.SelectedNode.Text.Equals("电梯和设备组"))
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // An elevator node holds its full number in Tag; a door node's text reads "20001-Name"
            // or "27001_234-Name".
            _TerminalNumList = tvGroupDoor.SelectedNode.Name.Equals("DT") ? tvGroupDoor.SelectedNode.Tag.ToString() : tvGroupDoor.SelectedNode.Text.Split('-')[0].Replace("_", "");
            // Convert.ToInt32 throws if the derived text is not a number.
            int xTerminalNum = Convert.ToInt32(_TerminalNumList);
            // 先把下传标志和批次号清零
            dal.UpdateRecordset("Update mWarrant Set dFlag = 0 Where TerminalNum in (" + xTerminalNum + ")");
            dal.UpdateRecordset("Update sTerminal Set BatchNumber = '00000000000000' Where TerminalNum in (" + xTerminalNum + ")");
            ClearInnerWarrant2013(xTerminalNum);
            if (DialogResult != DialogResult.Cancel) DialogResult = DialogResult.OK;   //清除失败时不同步

        }

        private void button4_Click(object sender, EventArgs e)      // 查询权限
        {
            // Opens the rights query window modally.
            frmWarrantList fq = new frmWarrantList();
            fq.ShowDialog();
        }

        /// <summary>  查找用户信息
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Finds a person by exact node Name. Only GetEmployee sets Name, so this finds people
            // in the department tree only.
            if (txtFindText.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入人员名称！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFindText.Focus();
                return;
            }
            txtFindText.SelectAll();
            TreeNode[] tN = tvData.Nodes.Find(txtFindText.Text.Trim(), true);
            if (tN.Length == 0)
            {
                MessageBox.Show("无此人员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The first match is selected and checked; the check is made in code, so
            // tvData_AfterCheck does not mark its ancestors.
            tvData.SelectedNode = tN[0];
            tvData.SelectedNode.Checked = true;
        }

        /// <summary>
        /// Nested delegate that hides the WinForms MethodInvoker inside this class; DoThreadSafe
        /// takes this type.
        /// </summary>
        private delegate void MethodInvoker();

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container holding the timer, image lists and context menus, released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Grid columns bind by DataPropertyName with AutoGenerateColumns off, and
        /// the handlers read cells by these column names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWarrantSet));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lvDoor = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Warrant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.权限 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstCard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DeleteWarrant = new System.Windows.Forms.DataGridViewImageColumn();
            this.Direction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elevatorFloorWarrant1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSp = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPerDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPerGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReName = new System.Windows.Forms.ToolStripMenuItem();
            this.txtTimeArea = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmWarrant = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnInstep = new System.Windows.Forms.Button();
            this.btnFirstCard = new System.Windows.Forms.Button();
            this.txtSearchInfo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProcess = new System.Windows.Forms.ToolStripProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmDoor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuQueryDoorWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExpandTime = new System.Windows.Forms.Button();
            this.tvGroupDoor = new System.Windows.Forms.TreeView();
            this.cmDoorGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.lblProcess = new System.Windows.Forms.Label();
            this.btnDeviceGroup = new System.Windows.Forms.Button();
            this.btnGetEmployee = new System.Windows.Forms.Button();
            this.btnClearNodes = new System.Windows.Forms.Button();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.chkFirstCard = new System.Windows.Forms.CheckBox();
            this.DoorIn = new System.Windows.Forms.CheckBox();
            this.DoorOut = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.Related = new System.Windows.Forms.Label();
            this.plResult = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnDisable = new System.Windows.Forms.Button();
            this.btnAllow = new System.Windows.Forms.Button();
            this.btnTime = new System.Windows.Forms.Button();
            this.txtFindText = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.txtResult = new MyControl.csjTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmMenu.SuspendLayout();
            this.cmWarrant.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmDoor.SuspendLayout();
            this.cmDoorGroup.SuspendLayout();
            this.plResult.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvData
            // 
            this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.CheckBoxes = true;
            this.tvData.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 0;
            this.tvData.ImageList = this.imageList2;
            this.tvData.ItemHeight = 18;
            this.tvData.Location = new System.Drawing.Point(12, 32);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 0;
            this.tvData.Size = new System.Drawing.Size(247, 465);
            this.tvData.TabIndex = 6;
            this.tvData.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvData_AfterLabelEdit);
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterSelect);
            this.tvData.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseDoubleClick);
            this.tvData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvData_MouseDown);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Group.gif");
            this.imageList2.Images.SetKeyName(1, "Employee.gif");
            // 
            // lvDoor
            // 
            this.lvDoor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDoor.BackColor = System.Drawing.SystemColors.Control;
            this.lvDoor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvDoor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvDoor.LargeImageList = this.imageList1;
            this.lvDoor.Location = new System.Drawing.Point(464, 11);
            this.lvDoor.Name = "lvDoor";
            this.lvDoor.Size = new System.Drawing.Size(334, 177);
            this.lvDoor.TabIndex = 7;
            this.lvDoor.UseCompatibleStateImageBehavior = false;
            this.lvDoor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvDoor_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Door.gif");
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.colSnr,
            this.EmployeeID,
            this.EmployeeName,
            this.CardID,
            this.TerminalName,
            this.DoorName,
            this.TimeNum,
            this.Warrant,
            this.权限,
            this.FirstCard,
            this.dFlag,
            this.DeleteWarrant,
            this.Direction,
            this.elevatorFloorWarrant1,
            this.DoorNum});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(261, 246);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersWidth = 21;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(819, 251);
            this.dgData.TabIndex = 11;
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
            this.dgData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellContentClick);
            this.dgData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // colSnr
            // 
            this.colSnr.HeaderText = "序号";
            this.colSnr.Name = "colSnr";
            this.colSnr.ReadOnly = true;
            this.colSnr.Width = 50;
            // 
            // EmployeeID
            // 
            this.EmployeeID.DataPropertyName = "EmployeeID";
            this.EmployeeID.HeaderText = "编号";
            this.EmployeeID.Name = "EmployeeID";
            this.EmployeeID.ReadOnly = true;
            this.EmployeeID.Width = 80;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 75;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            // 
            // TerminalName
            // 
            this.TerminalName.DataPropertyName = "TerminalName";
            this.TerminalName.HeaderText = "控制器名称";
            this.TerminalName.Name = "TerminalName";
            this.TerminalName.ReadOnly = true;
            this.TerminalName.Width = 150;
            // 
            // DoorName
            // 
            this.DoorName.DataPropertyName = "DoorName";
            this.DoorName.HeaderText = "门名称";
            this.DoorName.Name = "DoorName";
            this.DoorName.ReadOnly = true;
            // 
            // TimeNum
            // 
            this.TimeNum.DataPropertyName = "TimeNum";
            this.TimeNum.HeaderText = "时段";
            this.TimeNum.Name = "TimeNum";
            this.TimeNum.ReadOnly = true;
            this.TimeNum.Visible = false;
            this.TimeNum.Width = 50;
            // 
            // Warrant
            // 
            this.Warrant.DataPropertyName = "Warrant";
            this.Warrant.HeaderText = "权限";
            this.Warrant.Name = "Warrant";
            this.Warrant.ReadOnly = true;
            this.Warrant.Visible = false;
            this.Warrant.Width = 60;
            // 
            // 权限
            // 
            this.权限.HeaderText = "权限";
            this.权限.Name = "权限";
            this.权限.ReadOnly = true;
            // 
            // FirstCard
            // 
            this.FirstCard.DataPropertyName = "FirstCard";
            this.FirstCard.HeaderText = "首卡";
            this.FirstCard.Name = "FirstCard";
            this.FirstCard.ReadOnly = true;
            this.FirstCard.Width = 50;
            // 
            // dFlag
            // 
            this.dFlag.DataPropertyName = "dFlag";
            this.dFlag.HeaderText = "已同步";
            this.dFlag.Name = "dFlag";
            this.dFlag.ReadOnly = true;
            this.dFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dFlag.Width = 50;
            // 
            // DeleteWarrant
            // 
            this.DeleteWarrant.HeaderText = "撤消";
            this.DeleteWarrant.Image = ((System.Drawing.Image)(resources.GetObject("DeleteWarrant.Image")));
            this.DeleteWarrant.Name = "DeleteWarrant";
            this.DeleteWarrant.ReadOnly = true;
            this.DeleteWarrant.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeleteWarrant.Width = 35;
            // 
            // Direction
            // 
            this.Direction.DataPropertyName = "Direction";
            this.Direction.HeaderText = "Direction";
            this.Direction.Name = "Direction";
            this.Direction.ReadOnly = true;
            this.Direction.Visible = false;
            // 
            // elevatorFloorWarrant1
            // 
            this.elevatorFloorWarrant1.DataPropertyName = "elevatorFloorWarrant1";
            this.elevatorFloorWarrant1.HeaderText = "电梯";
            this.elevatorFloorWarrant1.Name = "elevatorFloorWarrant1";
            this.elevatorFloorWarrant1.ReadOnly = true;
            // 
            // DoorNum
            // 
            this.DoorNum.DataPropertyName = "DoorNum";
            this.DoorNum.HeaderText = "DoorNum";
            this.DoorNum.Name = "DoorNum";
            this.DoorNum.ReadOnly = true;
            this.DoorNum.Visible = false;
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuery,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete,
            this.mnuSp,
            this.mnuPerDepartment,
            this.mnuPerGroup,
            this.toolStripSeparator2,
            this.mnuGroup,
            this.mnuReName});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(137, 192);
            // 
            // mnuQuery
            // 
            this.mnuQuery.Name = "mnuQuery";
            this.mnuQuery.Size = new System.Drawing.Size(136, 22);
            this.mnuQuery.Text = "查询权限";
            this.mnuQuery.Click += new System.EventHandler(this.mnuQuery_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(136, 22);
            this.mnuCopy.Text = "拷贝权限";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Enabled = false;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(136, 22);
            this.mnuPaste.Text = "粘贴权限";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(136, 22);
            this.mnuDelete.Text = "清除权限";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuSp
            // 
            this.mnuSp.Name = "mnuSp";
            this.mnuSp.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuPerDepartment
            // 
            this.mnuPerDepartment.BackColor = System.Drawing.SystemColors.Control;
            this.mnuPerDepartment.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mnuPerDepartment.Name = "mnuPerDepartment";
            this.mnuPerDepartment.Size = new System.Drawing.Size(136, 22);
            this.mnuPerDepartment.Text = "按部门列表";
            this.mnuPerDepartment.Click += new System.EventHandler(this.mnuPerDepartment_Click);
            // 
            // mnuPerGroup
            // 
            this.mnuPerGroup.Name = "mnuPerGroup";
            this.mnuPerGroup.Size = new System.Drawing.Size(136, 22);
            this.mnuPerGroup.Text = "按分组列表";
            this.mnuPerGroup.Click += new System.EventHandler(this.mnuPerGroup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuGroup
            // 
            this.mnuGroup.Name = "mnuGroup";
            this.mnuGroup.Size = new System.Drawing.Size(136, 22);
            this.mnuGroup.Text = "人员分组";
            this.mnuGroup.Click += new System.EventHandler(this.mnuGroup_Click);
            // 
            // mnuReName
            // 
            this.mnuReName.Name = "mnuReName";
            this.mnuReName.Size = new System.Drawing.Size(136, 22);
            this.mnuReName.Text = "重命名";
            this.mnuReName.Visible = false;
            this.mnuReName.Click += new System.EventHandler(this.mnuReName_Click);
            // 
            // txtTimeArea
            // 
            this.txtTimeArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTimeArea.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTimeArea.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtTimeArea.Location = new System.Drawing.Point(527, 195);
            this.txtTimeArea.Name = "txtTimeArea";
            this.txtTimeArea.Size = new System.Drawing.Size(33, 23);
            this.txtTimeArea.TabIndex = 12;
            this.txtTimeArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeArea.TextChanged += new System.EventHandler(this.txtTimeArea_TextChanged);
            this.txtTimeArea.DoubleClick += new System.EventHandler(this.txtTimeArea_DoubleClick);
            this.txtTimeArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeArea_KeyPress);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(466, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "通行时段：";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // cmWarrant
            // 
            this.cmWarrant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteWarrant});
            this.cmWarrant.Name = "cmWarrant";
            this.cmWarrant.Size = new System.Drawing.Size(125, 26);
            // 
            // mnuDeleteWarrant
            // 
            this.mnuDeleteWarrant.Name = "mnuDeleteWarrant";
            this.mnuDeleteWarrant.Size = new System.Drawing.Size(124, 22);
            this.mnuDeleteWarrant.Text = "删除权限";
            this.mnuDeleteWarrant.Click += new System.EventHandler(this.mnuDeleteWarrant_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(717, 218);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(71, 25);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "清空列表";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnInstep
            // 
            this.btnInstep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInstep.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstep.ForeColor = System.Drawing.Color.DarkRed;
            this.btnInstep.Location = new System.Drawing.Point(7, 11);
            this.btnInstep.Name = "btnInstep";
            this.btnInstep.Size = new System.Drawing.Size(76, 25);
            this.btnInstep.TabIndex = 15;
            this.btnInstep.Text = "增量同步";
            this.btnInstep.UseVisualStyleBackColor = true;
            this.btnInstep.Click += new System.EventHandler(this.btnInstep_Click);
            // 
            // btnFirstCard
            // 
            this.btnFirstCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFirstCard.BackColor = System.Drawing.Color.SkyBlue;
            this.btnFirstCard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnFirstCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirstCard.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFirstCard.ForeColor = System.Drawing.Color.Black;
            this.btnFirstCard.Location = new System.Drawing.Point(727, 197);
            this.btnFirstCard.Name = "btnFirstCard";
            this.btnFirstCard.Size = new System.Drawing.Size(71, 25);
            this.btnFirstCard.TabIndex = 16;
            this.btnFirstCard.Text = "首卡开门";
            this.btnFirstCard.UseVisualStyleBackColor = false;
            this.btnFirstCard.Visible = false;
            this.btnFirstCard.Click += new System.EventHandler(this.btnFirstCard_Click);
            // 
            // txtSearchInfo
            // 
            this.txtSearchInfo.Location = new System.Drawing.Point(12, 41);
            this.txtSearchInfo.Name = "txtSearchInfo";
            this.txtSearchInfo.Size = new System.Drawing.Size(166, 21);
            this.txtSearchInfo.TabIndex = 17;
            this.txtSearchInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(184, 40);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 18;
            this.btnSearch.Text = "查找人员";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsProcess});
            this.statusStrip1.Location = new System.Drawing.Point(0, 519);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1096, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.AutoSize = false;
            this.tsInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tsInfo.ForeColor = System.Drawing.Color.Red;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(350, 17);
            this.tsInfo.Text = ">";
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProcess
            // 
            this.tsProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsProcess.Name = "tsProcess";
            this.tsProcess.Size = new System.Drawing.Size(600, 16);
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmDoor
            // 
            this.cmDoor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuQueryDoorWarrant});
            this.cmDoor.Name = "cmMenu";
            this.cmDoor.Size = new System.Drawing.Size(125, 26);
            // 
            // menuQueryDoorWarrant
            // 
            this.menuQueryDoorWarrant.Name = "menuQueryDoorWarrant";
            this.menuQueryDoorWarrant.Size = new System.Drawing.Size(124, 22);
            this.menuQueryDoorWarrant.Text = "查询权限";
            this.menuQueryDoorWarrant.Click += new System.EventHandler(this.menuQueryDoorWarrant_Click);
            // 
            // btnExpandTime
            // 
            this.btnExpandTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExpandTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExpandTime.Location = new System.Drawing.Point(553, 192);
            this.btnExpandTime.Name = "btnExpandTime";
            this.btnExpandTime.Size = new System.Drawing.Size(104, 25);
            this.btnExpandTime.TabIndex = 20;
            this.btnExpandTime.Text = "按扩展时段通行";
            this.btnExpandTime.UseVisualStyleBackColor = true;
            this.btnExpandTime.Click += new System.EventHandler(this.btnExpandTime_Click);
            // 
            // tvGroupDoor
            // 
            this.tvGroupDoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvGroupDoor.BackColor = System.Drawing.SystemColors.Control;
            this.tvGroupDoor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvGroupDoor.HideSelection = false;
            this.tvGroupDoor.ImageIndex = 0;
            this.tvGroupDoor.ImageList = this.imageList2;
            this.tvGroupDoor.ItemHeight = 18;
            this.tvGroupDoor.Location = new System.Drawing.Point(263, 10);
            this.tvGroupDoor.Name = "tvGroupDoor";
            this.tvGroupDoor.SelectedImageIndex = 0;
            this.tvGroupDoor.ShowRootLines = false;
            this.tvGroupDoor.Size = new System.Drawing.Size(199, 205);
            this.tvGroupDoor.TabIndex = 21;
            this.tvGroupDoor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvGroupDoor_MouseDown);
            // 
            // cmDoorGroup
            // 
            this.cmDoorGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNewGroup,
            this.tsDeleteGroup,
            this.tsEditGroup});
            this.cmDoorGroup.Name = "cmDoorGroup";
            this.cmDoorGroup.Size = new System.Drawing.Size(113, 70);
            // 
            // tsNewGroup
            // 
            this.tsNewGroup.Enabled = false;
            this.tsNewGroup.Name = "tsNewGroup";
            this.tsNewGroup.Size = new System.Drawing.Size(112, 22);
            this.tsNewGroup.Text = "新建组";
            this.tsNewGroup.Visible = false;
            this.tsNewGroup.Click += new System.EventHandler(this.tsNewGroup_Click);
            // 
            // tsDeleteGroup
            // 
            this.tsDeleteGroup.Enabled = false;
            this.tsDeleteGroup.Name = "tsDeleteGroup";
            this.tsDeleteGroup.Size = new System.Drawing.Size(112, 22);
            this.tsDeleteGroup.Text = "删除组";
            this.tsDeleteGroup.Visible = false;
            this.tsDeleteGroup.Click += new System.EventHandler(this.tsDeleteGroup_Click);
            // 
            // tsEditGroup
            // 
            this.tsEditGroup.Name = "tsEditGroup";
            this.tsEditGroup.Size = new System.Drawing.Size(112, 22);
            this.tsEditGroup.Text = "编辑组";
            this.tsEditGroup.Click += new System.EventHandler(this.tsEditGroup_Click);
            // 
            // lblProcess
            // 
            this.lblProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProcess.AutoSize = true;
            this.lblProcess.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProcess.ForeColor = System.Drawing.Color.Red;
            this.lblProcess.Location = new System.Drawing.Point(647, 211);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(0, 17);
            this.lblProcess.TabIndex = 22;
            // 
            // btnDeviceGroup
            // 
            this.btnDeviceGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeviceGroup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDeviceGroup.Location = new System.Drawing.Point(266, 218);
            this.btnDeviceGroup.Name = "btnDeviceGroup";
            this.btnDeviceGroup.Size = new System.Drawing.Size(84, 25);
            this.btnDeviceGroup.TabIndex = 23;
            this.btnDeviceGroup.Text = "设备分组";
            this.btnDeviceGroup.UseVisualStyleBackColor = true;
            this.btnDeviceGroup.Click += new System.EventHandler(this.btnDeviceGroup_Click);
            // 
            // btnGetEmployee
            // 
            this.btnGetEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGetEmployee.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnGetEmployee.ForeColor = System.Drawing.Color.Black;
            this.btnGetEmployee.Location = new System.Drawing.Point(147, 499);
            this.btnGetEmployee.Name = "btnGetEmployee";
            this.btnGetEmployee.Size = new System.Drawing.Size(102, 35);
            this.btnGetEmployee.TabIndex = 24;
            this.btnGetEmployee.Text = "下一页";
            this.btnGetEmployee.UseVisualStyleBackColor = true;
            this.btnGetEmployee.Visible = false;
            this.btnGetEmployee.Click += new System.EventHandler(this.btnGetEmployee_Click);
            // 
            // btnClearNodes
            // 
            this.btnClearNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearNodes.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearNodes.Location = new System.Drawing.Point(27, 499);
            this.btnClearNodes.Name = "btnClearNodes";
            this.btnClearNodes.Size = new System.Drawing.Size(102, 35);
            this.btnClearNodes.TabIndex = 25;
            this.btnClearNodes.Text = "上一页";
            this.btnClearNodes.UseVisualStyleBackColor = true;
            this.btnClearNodes.Visible = false;
            this.btnClearNodes.Click += new System.EventHandler(this.btnClearNodes_Click);
            // 
            // lblGroupName
            // 
            this.lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGroupName.ForeColor = System.Drawing.Color.Salmon;
            this.lblGroupName.Location = new System.Drawing.Point(12, 13);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(244, 25);
            this.lblGroupName.TabIndex = 27;
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkFirstCard
            // 
            this.chkFirstCard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkFirstCard.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFirstCard.Location = new System.Drawing.Point(717, 194);
            this.chkFirstCard.Name = "chkFirstCard";
            this.chkFirstCard.Size = new System.Drawing.Size(75, 26);
            this.chkFirstCard.TabIndex = 28;
            this.chkFirstCard.Text = "首卡开门";
            this.chkFirstCard.UseVisualStyleBackColor = true;
            this.chkFirstCard.CheckedChanged += new System.EventHandler(this.chkFirstCard_CheckedChanged);
            // 
            // DoorIn
            // 
            this.DoorIn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DoorIn.Location = new System.Drawing.Point(592, 195);
            this.DoorIn.Name = "DoorIn";
            this.DoorIn.Size = new System.Drawing.Size(88, 26);
            this.DoorIn.TabIndex = 29;
            this.DoorIn.Text = "进门";
            this.DoorIn.UseVisualStyleBackColor = true;
            // 
            // DoorOut
            // 
            this.DoorOut.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DoorOut.Location = new System.Drawing.Point(649, 195);
            this.DoorOut.Name = "DoorOut";
            this.DoorOut.Size = new System.Drawing.Size(54, 26);
            this.DoorOut.TabIndex = 30;
            this.DoorOut.Text = "出门";
            this.DoorOut.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(6, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 25);
            this.button1.TabIndex = 31;
            this.button1.Text = "复制到";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // Related
            // 
            this.Related.AutoSize = true;
            this.Related.Location = new System.Drawing.Point(573, 475);
            this.Related.Name = "Related";
            this.Related.Size = new System.Drawing.Size(0, 12);
            this.Related.TabIndex = 32;
            // 
            // plResult
            // 
            this.plResult.Controls.Add(this.txtResult);
            this.plResult.Location = new System.Drawing.Point(798, 85);
            this.plResult.Name = "plResult";
            this.plResult.Size = new System.Drawing.Size(400, 150);
            this.plResult.TabIndex = 34;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btnInstep);
            this.groupBox1.Location = new System.Drawing.Point(802, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 73);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "命令区";
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.ForeColor = System.Drawing.Color.DarkRed;
            this.button4.Location = new System.Drawing.Point(163, 44);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(77, 25);
            this.button4.TabIndex = 34;
            this.button4.Text = "查询权限";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = System.Drawing.Color.DarkRed;
            this.button3.Location = new System.Drawing.Point(165, 11);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 25);
            this.button3.TabIndex = 33;
            this.button3.Text = "全量同步";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisable.BackColor = System.Drawing.Color.Red;
            this.btnDisable.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisable.ForeColor = System.Drawing.Color.White;
            this.btnDisable.Location = new System.Drawing.Point(643, 218);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(71, 25);
            this.btnDisable.TabIndex = 10;
            this.btnDisable.Text = "禁止通行";
            this.btnDisable.UseVisualStyleBackColor = false;
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // btnAllow
            // 
            this.btnAllow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllow.BackColor = System.Drawing.Color.Green;
            this.btnAllow.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAllow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllow.ForeColor = System.Drawing.Color.White;
            this.btnAllow.Location = new System.Drawing.Point(556, 218);
            this.btnAllow.Name = "btnAllow";
            this.btnAllow.Size = new System.Drawing.Size(77, 25);
            this.btnAllow.TabIndex = 9;
            this.btnAllow.Text = "自由通行";
            this.btnAllow.UseVisualStyleBackColor = false;
            this.btnAllow.Click += new System.EventHandler(this.btnAllow_Click);
            // 
            // btnTime
            // 
            this.btnTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTime.Location = new System.Drawing.Point(469, 218);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(82, 25);
            this.btnTime.TabIndex = 8;
            this.btnTime.Text = "按时段通行";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
            // 
            // txtFindText
            // 
            this.txtFindText.Location = new System.Drawing.Point(12, 10);
            this.txtFindText.Name = "txtFindText";
            this.txtFindText.Size = new System.Drawing.Size(102, 21);
            this.txtFindText.TabIndex = 36;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(120, 9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 37;
            this.button2.Text = "查询人员";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtResult
            // 
            this.txtResult.BackColor = System.Drawing.SystemColors.Control;
            this.txtResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResult.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtResult.Location = new System.Drawing.Point(0, 0);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(400, 150);
            this.txtResult.TabIndex = 13;
            // 
            // frmWarrantSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 541);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txtFindText);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDisable);
            this.Controls.Add(this.btnTime);
            this.Controls.Add(this.plResult);
            this.Controls.Add(this.btnAllow);
            this.Controls.Add(this.Related);
            this.Controls.Add(this.DoorOut);
            this.Controls.Add(this.DoorIn);
            this.Controls.Add(this.chkFirstCard);
            this.Controls.Add(this.btnClearNodes);
            this.Controls.Add(this.btnGetEmployee);
            this.Controls.Add(this.tvData);
            this.Controls.Add(this.tvGroupDoor);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.btnFirstCard);
            this.Controls.Add(this.btnDeviceGroup);
            this.Controls.Add(this.txtSearchInfo);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnExpandTime);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtTimeArea);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvDoor);
            this.Controls.Add(this.lblGroupName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarrantSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限设置";
            this.Load += new System.EventHandler(this.frmWarrantSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmMenu.ResumeLayout(false);
            this.cmWarrant.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmDoor.ResumeLayout(false);
            this.cmDoorGroup.ResumeLayout(false);
            this.plResult.ResumeLayout(false);
            this.plResult.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.ListView lvDoor;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator mnuSp;
        private System.Windows.Forms.ToolStripMenuItem mnuPerDepartment;
        private System.Windows.Forms.ToolStripMenuItem mnuPerGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuGroup;
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Holds the chosen period number, filled only by the pickers.
        /// </summary>
        private System.Windows.Forms.TextBox txtTimeArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem mnuReName;
        private System.Windows.Forms.ContextMenuStrip cmWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuQuery;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnInstep;
        private System.Windows.Forms.Button btnFirstCard;
        private System.Windows.Forms.TextBox txtSearchInfo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.ToolStripProgressBar tsProcess;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip cmDoor;
        private System.Windows.Forms.ToolStripMenuItem menuQueryDoorWarrant;
        private System.Windows.Forms.Button btnExpandTime;
        private System.Windows.Forms.TreeView tvGroupDoor;
        private System.Windows.Forms.ContextMenuStrip cmDoorGroup;
        private System.Windows.Forms.ToolStripMenuItem tsDeleteGroup;
        private System.Windows.Forms.ToolStripMenuItem tsNewGroup;
        private System.Windows.Forms.ToolStripMenuItem tsEditGroup;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.Button btnDeviceGroup;
        private System.Windows.Forms.Button btnGetEmployee;
        private System.Windows.Forms.Button btnClearNodes;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.CheckBox chkFirstCard;
        /// <summary>
        /// Checked state decides which directions the writers emit: entry rows for DoorIn, exit
        /// rows for DoorOut.
        /// </summary>
        private System.Windows.Forms.CheckBox DoorIn;
        private System.Windows.Forms.CheckBox DoorOut;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Invisible label used as storage for the comma-separated target controllers chosen with
        /// "复制到".
        /// </summary>
        private System.Windows.Forms.Label Related;
        private MyControl.csjTextBox txtResult;
        private System.Windows.Forms.Panel plResult;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnTime;
        private System.Windows.Forms.Button btnAllow;
        private System.Windows.Forms.Button btnDisable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DoorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Warrant;
        private System.Windows.Forms.DataGridViewTextBoxColumn 权限;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FirstCard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dFlag;
        private System.Windows.Forms.DataGridViewImageColumn DeleteWarrant;
        private System.Windows.Forms.DataGridViewTextBoxColumn Direction;
        private System.Windows.Forms.DataGridViewTextBoxColumn elevatorFloorWarrant1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DoorNum;
        private System.Windows.Forms.TextBox txtFindText;
        private System.Windows.Forms.Button button2;

        #endregion
    }
}
