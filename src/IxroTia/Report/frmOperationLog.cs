/*
 * Queries the operation log for a date range and an optional operator name, newest first, and
 * shows the result in a grid that can be exported as CSV. Load sets the range to the last seven
 * days and runs the query once. Each later query replaces the grid's data source.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MyTrans2013;

namespace IxroTia.Report
{
    /// <summary>
    /// 操作日志：按时间段（及操作员）查询 sHistory。
    /// </summary>
    public partial class frmOperationLog : Form
    {
        public frmOperationLog()
        {
            InitializeComponent();
        }

        private void frmOperationLog_Load(object sender, EventArgs e)
        {
            // Example: opened on day 10, the range covers day 3 through day 10, both inclusive.
            dtpStart.Value = DateTime.Today.AddDays(-7);
            dtpEnd.Value = DateTime.Today;
            btnQuery_Click(sender, e);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The upper bound is exclusive, so the day after dtpEnd is passed, which keeps the
            // whole end day. An end of day 5 matches times before midnight starting day 6.
            string xSql = "Select * from sHistory Where OperaTime >= @P0 and OperaTime < @P1";
            DataTable dt;
            // Text that is empty or only whitespace adds no name filter; otherwise the trimmed
            // name must match exactly.
            if (txtOperaName.Text.Trim().Length > 0)
                dt = ParaSQL.GetTable(xSql + " and OperaName = @P2 Order by OperaTime DESC", dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1), txtOperaName.Text.Trim());
            else
                dt = ParaSQL.GetTable(xSql + " Order by OperaTime DESC", dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1));
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dt;
            tsInfo.Text = "共 " + dt.Rows.Count + " 条操作记录";
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "操作日志.csv";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            // Exports the rows as the grid holds them. Only the boolean result decides which
            // message appears.
            if (new ToCSV().WriteCSV(saveFileDialog1.FileName, false, dgData))
                MessageBox.Show("导出成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("导出失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
