using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.SCA_6730
{
    /// <summary>
    /// 黑名单：被锁定（Status = 'G'）的门禁卡，与黑名单卡同一范围（前 180 张，按卡号），及接收黑名单的门禁机（ReaderID > 0 的单元）。
    /// </summary>
    public partial class frmBlackList : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmBlackList()
        {
            InitializeComponent();
        }

        private void frmBlackList_Load(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select Top 180 e.*,d.DepartmentName from sEmployee e,sDepartment d Where e.DepartmentID = d.DepartmentID and e.Status = 'G' Order by e.CardID");
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();

            ds = dal.GetDataSet("Select * from sDepartment Where ReaderID > 0 Order by ReaderID");
            foreach (DataRow dr in ds.Tables[0].Rows)
                lstDevice.Items.Add(dr["ReaderID"] + "-" + dr["DepartmentName"], true);
            ds.Dispose();
            tsInfo.Text = "黑名单 " + dgData.Rows.Count + " 张，门禁机 " + lstDevice.Items.Count + " 台";
        }

        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dr in dgData.Rows) dr.Cells["colSnr"].Value = dr.Index + 1;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
