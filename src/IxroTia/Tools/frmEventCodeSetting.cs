using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    /// <summary>
    /// 事件操作码名称设置（sEventCode）：只修改名称，监控中按 EventCode 显示 EventName。
    /// </summary>
    public partial class frmEventCodeSetting : Form
    {
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        DataTable dtEventCode;

        public frmEventCodeSetting()
        {
            InitializeComponent();
        }

        private void frmEventCodeSetting_Load(object sender, EventArgs e)
        {
            dtEventCode = dal.GetDataSet("Select * from sEventCode Order by EventType,EventCode").Tables[0];
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dtEventCode;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgData.EndEdit();
            this.BindingContext[dtEventCode].EndCurrentEdit();
            foreach (DataRow dr in dtEventCode.Rows)
            {
                if (dr.RowState != DataRowState.Modified) continue;
                ParaSQL.ExecSQL("Update sEventCode Set EventName = @EventName Where EventCode = @EventCode And EventType = @EventType",
                    "@EventName", dr["EventName"].ToString(), "@EventCode", Convert.ToInt32(dr["EventCode"]), "@EventType", Convert.ToInt32(dr["EventType"]));
            }
            dtEventCode.AcceptChanges();
            MessageBox.Show("事件名称保存成功！", "事件操作码设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
