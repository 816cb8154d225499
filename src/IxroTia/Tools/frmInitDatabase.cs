/*
 * Asks for a second Yes, then clears the listed tables in a single ExecSQL call and adds back the
 * root department.
 */
using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    /// <summary>
    /// 初始化数据库：清除人员、部门、权限和刷卡记录，只保留根部门“总部”；
    /// 控制器、门和系统参数不动。
    /// </summary>
    public partial class frmInitDatabase : Form
    {
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmInitDatabase()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定进行数据库初始化操作？", "即将进行数据库初始化操作", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Statements run in the order listed: mWarrant, mData, sEmployee, sDepartment, and
            // last the root insert with ParentID '000', so the department tree has a top node
            // again.
            dal.ExecSQL(new string[] { "Delete from mWarrant", "Delete from mData", "Delete from sEmployee", "Delete from sDepartment",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')" });
            MessageBox.Show("数据库初始化操作已完成，请重新启动管理软件！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Closes the dialog with OK so the caller knows the clearing ran.
            this.DialogResult = DialogResult.OK;
        }
    }
}
