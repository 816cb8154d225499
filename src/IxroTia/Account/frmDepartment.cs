/*
 * Validates a typed department ID and name, rejects an ID already present in sDepartment, then
 * inserts the department under the parent given through ParentID. It closes with OK and exposes
 * the new ID through DepartmentID.
 */
using System;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 新增子部门：调用者给出 ParentID，保存成功后 DepartmentID 为新部门编号。
    /// </summary>
    public partial class frmDepartment : Form
    {
        /// <summary>
        /// If the caller never sets ParentID, the parent stays "000", the ParentID value that
        /// frmDepartmentList loads as the top level.
        /// </summary>
        private string _ParentID = "000";
        private string _DepartmentID = "";

        public frmDepartment()
        {
            InitializeComponent();
        }

        public string ParentID
        {
            set { _ParentID = value; }
        }

        public string DepartmentID
        {
            get { return _DepartmentID; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string xDepartmentID = txtDepartmentID.Text.Trim();
            string xDepartmentName = txtDepartmentName.Text.Trim();
            // 编号须为数字；名称不能含“-”，树节点按“编号-名称”拆分。iDepartmentID 为自动编号
            if (!gFunction.Match.IsNumber(xDepartmentID))
            {
                // Each failed check shows a message and returns without closing the dialog, so the
                // user can correct the input and save again.
                MessageBox.Show("部门编号必须是数字！", "新增部门", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (xDepartmentName.Length == 0 || xDepartmentName.Contains("-"))
            {
                MessageBox.Show("部门名称不能为空，也不能含有“-”！", "新增部门", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ParaSQL.GetTable("Select * from sDepartment Where DepartmentID = @P0", xDepartmentID).Rows.Count > 0)
            {
                MessageBox.Show("部门编号【" + xDepartmentID + "】已经存在！", "新增部门", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ParaSQL.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values(@P0,@P1,@P2,@P3)",
                xDepartmentID, xDepartmentName, _ParentID, txtNote.Text.Trim());
            // DepartmentID is set only after the insert, so a caller that reads it after Cancel
            // gets the empty string.
            _DepartmentID = xDepartmentID;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
