/*
 * Shows the department hierarchy from sDepartment as a tree and lets the user pick one department,
 * either with OK or by double-clicking a node.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 选择部门：确定或双击后 DepartmentID 为所选部门编号，取消则为空串。
    /// </summary>
    public partial class frmDepartmentList : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private string _DepartmentID = "";

        public frmDepartmentList()
        {
            InitializeComponent();
        }

        public string DepartmentID
        {
            get { return _DepartmentID; }
        }

        private void frmDepartmentList_Load(object sender, EventArgs e)
        {
            // Only the first top-level department, the one with the lowest iDepartmentID among
            // rows with ParentID '000', becomes the root; any other top-level rows are not shown.
            DataSet dsData = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
            if (dsData.Tables[0].Rows.Count > 0)
            {
                TreeNode tnRoot = tvData.Nodes.Add(dsData.Tables[0].Rows[0]["DepartmentID"] + "-" + dsData.Tables[0].Rows[0]["DepartmentName"]);
                // Each node's Tag holds the bare DepartmentID, which btnOK_Click returns, while
                // its Text shows "ID-Name".
                tnRoot.Tag = dsData.Tables[0].Rows[0]["DepartmentID"];
                FindChildNode(tnRoot, tnRoot.Tag.ToString());
                tnRoot.Expand();
            }
            dsData.Dispose();
        }

        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            // Runs one query per node, depth first, with children ordered by iDepartmentID; the
            // recursion ends only at departments without children, so ParentID links must not form
            // a loop.
            DataSet dsData = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ParentID.Replace("'", "''") + "' order by iDepartmentID");
            foreach (DataRow drData in dsData.Tables[0].Rows)
            {
                TreeNode tnChild = ParentNode.Nodes.Add(drData["DepartmentID"] + "-" + drData["DepartmentName"]);
                tnChild.Tag = drData["DepartmentID"];
                FindChildNode(tnChild, drData["DepartmentID"].ToString());
            }
            dsData.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selected node the dialog stays open and DepartmentID keeps its previous
            // value.
            if (tvData.SelectedNode == null)
            {
                MessageBox.Show("请选择目标部门！", "部门转换", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _DepartmentID = tvData.SelectedNode.Tag.ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void tvData_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the same OK path, so both set DepartmentID the same way.
            if (tvData.SelectedNode != null) btnOK_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
