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
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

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
            string OperaPwd = null;
            DataSet ds = dal.GetDataSet("Select * from sOperator");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["OperaName"].ToString().Equals(frmLogin.CurrOperaName)) OperaPwd = dr["OperaPwd"].ToString();
            }
            ds.Dispose();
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
            ParaSQL.ExecSQL("Update sOperator Set OperaPwd = @OperaPwd Where OperaName = @OperaName",
                "@OperaPwd", txtNewPwd.Text, "@OperaName", frmLogin.CurrOperaName);
            MessageBox.Show("密码修改成功！", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }
    }
}
