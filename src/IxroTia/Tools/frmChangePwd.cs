/*
 * Lets the logged-in operator change their own password. The name is shown read-only on load; OK
 * checks the stored password, then the new and confirm pair, before updating sOperator and closing
 * with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    /// <summary>
    /// 修改当前登录操作员（frmLogin.CurrOperaName）的密码。
    /// </summary>
    public partial class frmChangePwd : Form
    {
        public frmChangePwd()
        {
            InitializeComponent();
        }

        private void frmChangePwd_Load(object sender, EventArgs e)
        {
            txtOperaName.Text = frmLogin.CurrOperaName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable dt = ParaSQL.GetTable("Select OperaPwd from sOperator Where OperaName = @P0", frmLogin.CurrOperaName);
            // If no operator row matches, OperaPwd stays null and the old-password check below
            // fails, so nothing is updated.
            string OperaPwd = dt.Rows.Count == 0 ? null : dt.Rows[0]["OperaPwd"].ToString();
            if (!txtOldPwd.Text.Equals(OperaPwd))
            {
                MessageBox.Show("原密码错误，请重新输入！", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtOldPwd.Focus();
                return;
            }
            if (!txtNewPwd.Text.Equals(txtConfirmPwd.Text))
            {
                MessageBox.Show("两次输入的新密码不一致，请重新输入！", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtConfirmPwd.Focus();
                return;
            }
            // Runs only after both checks pass; the same operator name selects the row for both
            // the read and the write.
            ParaSQL.ExecSQL("Update sOperator Set OperaPwd = @P0 Where OperaName = @P1", txtNewPwd.Text, frmLogin.CurrOperaName);
            MessageBox.Show("密码修改成功！", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog and tells the caller that the change
            // went through.
            this.DialogResult = DialogResult.OK;
        }
    }
}
