/*
 * Lists the units that have a reader number, one access-control device each, numbers the rows, and
 * exports the grid to CSV. Loading runs on the first timer tick, not in a Load handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MyTrans2013;

namespace IxroTia.SCA_6730
{
    /// <summary>
    /// 门禁设备一览表：每个分配了门禁机编号（ReaderID > 0）的单元楼一台门禁机。
    /// </summary>
    public partial class frmReportDevice : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmReportDevice()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer before querying makes the load run only once per form.
            timer1.Enabled = false;
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ReaderID > 0 Order by ReaderID");
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
            tsInfo.Text = "共 " + dgData.Rows.Count + " 台门禁机";
        }

        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // colSnr has no DataPropertyName, so row numbers starting at 1 are written in after
            // each binding.
            foreach (DataGridViewRow dr in dgData.Rows) dr.Cells["colSnr"].Value = dr.Index + 1;
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "门禁设备一览表.csv";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            if (new ToCSV().WriteCSV(saveFileDialog1.FileName, false, dgData))
                MessageBox.Show("导出成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("导出失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
