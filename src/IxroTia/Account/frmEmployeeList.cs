/*
 * Builds a checkbox tree of departments nested by ParentID, with each department's card-holding
 * employees as leaf nodes, and hands back the checked employees as two comma-joined strings. Load
 * seeds the tree from one top-level department, then GetEmployee and FindChildNode recurse down
 * through sub-departments. A user check or uncheck is copied to every descendant node. On OK the
 * whole tree is walked in display order, so item i of EmployeeList and item i of EmployeeShowList
 * describe the same person.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 选择人员：按部门树勾选有卡人员，确定后返回“账号-卡号”与“工号-姓名”两个逗号列表（顺序一一对应）。
    /// </summary>
    public partial class frmEmployeeList : Form
    {
        /// <summary>
        /// One data-access object serves every query the form runs.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// Filled only by GetChecked and reset at the start of btnOK_Click, so callers should read
        /// both lists only after DialogResult.OK.
        /// </summary>
        private string _EmployeeList = "";
        private string _EmployeeShowList = "";

        public frmEmployeeList()
        {
            InitializeComponent();
        }

        /// <summary>账号-卡号,账号-卡号……</summary>
        public string EmployeeList
        {
            get { return _EmployeeList; }
        }

        /// <summary>工号-姓名,工号-姓名……</summary>
        public string EmployeeShowList
        {
            get { return _EmployeeShowList; }
        }

        private void frmEmployeeList_Load(object sender, EventArgs e)
        {
            tvData.Nodes.Clear();
            // Only the first matching row becomes the root, so any other department with ParentID
            // '000' is not shown.
            DataSet dsData = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
            if (dsData.Tables[0].Rows.Count > 0)
            {
                TreeNode tnRoot = tvData.Nodes.Add(dsData.Tables[0].Rows[0]["DepartmentID"] + "-" + dsData.Tables[0].Rows[0]["DepartmentName"]);
                tnRoot.Tag = dsData.Tables[0].Rows[0]["DepartmentID"];
                // Employees are added before sub-departments, so under each department its people
                // come first.
                GetEmployee(tnRoot.Tag.ToString(), tnRoot);
                FindChildNode(tnRoot, tnRoot.Tag.ToString());
                tnRoot.Expand();
            }
            dsData.Dispose();
        }

        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            DataSet dsData = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ParentID.Replace("'", "''") + "' order by iDepartmentID");
            foreach (DataRow drData in dsData.Tables[0].Rows)
            {
                TreeNode tnChild = ParentNode.Nodes.Add(drData["DepartmentID"] + "-" + drData["DepartmentName"]);
                tnChild.Tag = drData["DepartmentID"];
                GetEmployee(drData["DepartmentID"].ToString(), tnChild);
                FindChildNode(tnChild, drData["DepartmentID"].ToString());
            }
            dsData.Dispose();
        }

        private void GetEmployee(string DepartmentID, TreeNode ParentNode)
        {
            // Only employees with a CardID are loaded, and Status must differ from 'X'. A NULL
            // Status also fails the comparison in SQL, so those rows are left out too.
            DataSet dsData = dal.GetDataSet("Select * from sEmployee Where DepartmentID = '" + DepartmentID.Replace("'", "''") + "' And CardID is not null And Status <> 'X' Order by EmployeeID");
            foreach (DataRow drData in dsData.Tables[0].Rows)
            {
                // 人员节点：ImageIndex 1，Tag 为“账号-卡号”；显示文字中的“,”会破坏调用者的拆分，去掉
                TreeNode tnChild = ParentNode.Nodes.Add((drData["EmployeeID"] + "-" + drData["EmployeeName"]).Replace(",", ""));
                tnChild.Tag = drData["Account"] + "-" + drData["CardID"];
                tnChild.ImageIndex = 1;
            }
            dsData.Dispose();
        }

        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked in code raises AfterCheck again with Action Unknown. Ignoring those
            // events keeps the cascade from restarting at every child, since CheckAllChildNodes
            // already recurses by itself.
            if (e.Action == TreeViewAction.Unknown) return;
            CheckAllChildNodes(e.Node, e.Node.Checked);
        }

        /// <summary>
        /// Only pushes a state downward; a parent's box is never updated when its children change.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                CheckAllChildNodes(node, nodeChecked);
            }
        }

        private void GetChecked(TreeNodeCollection Nodes)
        {
            foreach (TreeNode tn in Nodes)
            {
                // Department nodes do not carry ImageIndex 1, so checking one adds nothing by
                // itself. Only its checked employee leaves are collected.
                if (tn.Checked && tn.ImageIndex == 1)
                {
                    _EmployeeList += tn.Tag + ",";
                    _EmployeeShowList += tn.Text + ",";
                }
                // Recurses even under unchecked nodes, so an employee checked beneath an unchecked
                // department is still returned.
                GetChecked(tn.Nodes);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first so that pressing OK again does not append to an earlier result.
            _EmployeeList = "";
            _EmployeeShowList = "";
            GetChecked(tvData.Nodes);
            if (_EmployeeList.Length == 0)
            {
                MessageBox.Show("请勾选人员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Drops the trailing comma, for example "a01-123,b02-456," becomes "a01-123,b02-456".
            _EmployeeList = _EmployeeList.Substring(0, _EmployeeList.Length - 1);
            _EmployeeShowList = _EmployeeShowList.Substring(0, _EmployeeShowList.Length - 1);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
