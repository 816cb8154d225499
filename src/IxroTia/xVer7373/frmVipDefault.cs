/*
 * Lists the employees of one of three department codes chosen in the tree, and opens the employee
 * editor to add or change them. Selecting the first node on load fires AfterSelect, which fills
 * the grid, and every editor dialog that returns OK reloads the grid the same way.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace xVer7373
{
    /// <summary>
    /// VIP客户室版的人员管理：贵宾（部门 003）、员工（004）、黑名单（002），与 frmSetWarrant7373 的分组相同。
    /// 新增、修改由 frmEmployee 完成。
    /// </summary>
    public partial class frmVipDefault : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmVipDefault()
        {
            InitializeComponent();
        }

        private void frmVipDefault_Load(object sender, EventArgs e)
        {
            tvData.SelectedNode = tvData.Nodes[0];
        }

        private void tvData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            GetEmployee();
        }

        private void GetEmployee()
        {
            // The selected node's Name is the DepartmentID filter, so only rows for 003, 004 or
            // 002 appear. The count shown matches the table, because the grid has no user add-row.
            DataSet ds = dal.GetDataSet("Select * from sEmployee Where DepartmentID = '" + tvData.SelectedNode.Name + "' Order by CardID");
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
            tsInfo.Text = tvData.SelectedNode.Text + "：共 " + dgData.Rows.Count + " 人";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            IxroTia.Account.frmEmployee frm = new IxroTia.Account.frmEmployee();
            // Account 0, together with the department of the current node, opens the editor for a
            // new person.
            frm.Account = 0;
            frm.DepartmentID = tvData.SelectedNode.Name;
            if (frm.ShowDialog() == DialogResult.OK) GetEmployee();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            IxroTia.Account.frmEmployee frm = new IxroTia.Account.frmEmployee();
            // An existing person is opened by the Account value in the current row's colAccount
            // cell.
            frm.Account = Convert.ToInt32(dgData.CurrentRow.Cells["colAccount"].Value);
            if (frm.ShowDialog() == DialogResult.OK) GetEmployee();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
