using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 登录管理软件。操作员及其密码、角色取自 sOperator；
    /// 角色：0 系统管理员，1 只读操作员，2 普通操作员。
    /// </summary>
    public partial class frmLogin : Form
    {
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>当前登录的操作员</summary>
        public static string CurrOperaName = "";
        static int CurrOperaRole = 0;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前操作员的角色：0 系统管理员，1 只读操作员，2 普通操作员
        /// </summary>
        public static int GetOperaRole()
        {
            return CurrOperaRole;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            DataTable dtOperator = dal.GetDataSet("Select * from sOperator Order by OperaName").Tables[0];
            cmbOperaName.DisplayMember = "OperaName";
            cmbOperaName.DataSource = dtOperator;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView drv = (DataRowView)cmbOperaName.SelectedItem;
            if (drv == null || !drv["OperaPwd"].ToString().Equals(txtOperaPwd.Text))
            {
                MessageBox.Show("操作员或密码错误，请重新输入！", "登录", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtOperaPwd.Text = "";
                txtOperaPwd.Focus();
                return;
            }
            CurrOperaName = drv["OperaName"].ToString();
            CurrOperaRole = Convert.ToInt32(drv["OperaRole"]);
            this.DialogResult = DialogResult.OK;
        }
    }
}
