using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 节假日列表：节假日对所有控制器有效，按“月-日”保存，同步由主界面完成
    /// </summary>
    public partial class frmHolidayList : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmHolidayList()
        {
            InitializeComponent();
        }

        private void frmHolidayList_Load(object sender, EventArgs e)
        {
            GetData();
            if (frmLogin.GetOperaRole() == 1)
            {
                btnAdd.Visible = false;
                btnDelete.Visible = false;
            }
        }

        private void GetData()
        {
            DataSet ds = dal.GetDataSet("Select * from sHoliday Order by StartDate");
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ParaSQL.ExecSQL("Insert into sHoliday(StartDate,EndDate) Values(@P0,@P1)", dtpStart.Value.ToString("MM-dd"), dtpEnd.Value.ToString("MM-dd"));
            GetData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            if (MessageBox.Show("确定删除当前节假日吗？", "删除节假日", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            ParaSQL.ExecSQL("Delete from sHoliday Where ID = @P0", Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value));
            GetData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
