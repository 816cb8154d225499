using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    /// <summary>
    /// 操作员管理：新增操作员、修改角色、删除操作员（sOperator）。
    /// </summary>
    public partial class frmUser : Form
    {
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmUser()
        {
            InitializeComponent();
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
            cmbOperaRole.SelectedIndex = 2;
            GetOperator();
        }

        private void GetOperator()
        {
            lvOperator.Items.Clear();
            DataSet ds = dal.GetDataSet("Select * from sOperator Order by OperaName");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // 角色编号即 cmbOperaRole 中的位置：0 系统管理员，1 只读操作员，2 普通操作员
                ListViewItem item = lvOperator.Items.Add(dr["OperaName"].ToString());
                item.SubItems.Add(cmbOperaRole.Items[Convert.ToInt32(dr["OperaRole"])].ToString());
                item.Tag = dr["OperaRole"];
            }
            ds.Dispose();
        }

        private void lvOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvOperator.SelectedItems.Count == 0) return;
            txtOperaName.Text = lvOperator.SelectedItems[0].Text;
            txtOperaPwd.Text = "";
            cmbOperaRole.SelectedIndex = Convert.ToInt32(lvOperator.SelectedItems[0].Tag);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string OperaName = txtOperaName.Text.Trim();
            if (OperaName.Length == 0)
            {
                MessageBox.Show("请输入操作员名称！", "新增操作员", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                ParaSQL.ExecSQL("Insert into sOperator(OperaName,OperaPwd,OperaRole) Values(@OperaName,@OperaPwd,@OperaRole)",
                    "@OperaName", OperaName, "@OperaPwd", txtOperaPwd.Text, "@OperaRole", cmbOperaRole.SelectedIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("新增操作员失败，请检查该操作员是否已经存在！\n\n具体原因：" + ex.Message, "新增操作员", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            GetOperator();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lvOperator.SelectedItems.Count == 0) return;
            ParaSQL.ExecSQL("Update sOperator Set OperaRole = @OperaRole Where OperaName = @OperaName",
                "@OperaRole", cmbOperaRole.SelectedIndex, "@OperaName", lvOperator.SelectedItems[0].Text);
            GetOperator();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvOperator.SelectedItems.Count == 0) return;
            string OperaName = lvOperator.SelectedItems[0].Text;
            if (OperaName.Equals(frmLogin.CurrOperaName))
            {
                MessageBox.Show("不能删除当前登录的操作员！", "删除操作员", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("确定删除操作员 " + OperaName + " 吗？", "删除操作员", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            ParaSQL.ExecSQL("Delete from sOperator Where OperaName = @OperaName", "@OperaName", OperaName);
            GetOperator();
        }
    }
}
