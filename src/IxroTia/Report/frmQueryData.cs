using System;
using System.Data;
using System.Windows.Forms;
using MyTrans2013;

namespace IxroTia.Report
{
    /// <summary>
    /// 刷卡记录查询：按刷卡时间段查询 mData；勾选“仅本次采集”时只列 ID 大于 FirstID 的记录。
    /// </summary>
    public partial class frmQueryData : Form
    {
        private int _FirstID = 0;

        public frmQueryData()
        {
            InitializeComponent();
        }

        /// <summary>采集前最后一条记录的 ID</summary>
        public int FirstID
        {
            set { _FirstID = value; }
        }

        private void frmQueryData_Load(object sender, EventArgs e)
        {
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today;
            chkThisTime.Checked = _FirstID > 0;
            btnQuery_Click(sender, e);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string xSql = "Select d.*,e.EmployeeID,e.EmployeeName,t.TerminalName from (mData d Left Join sEmployee e On d.Account = e.Account) Left Join sTerminal t On d.TerminalNum = t.TerminalNum";
            xSql += " Where d.sDateTime >= @P0 and d.sDateTime < @P1";
            DataTable dt;
            if (chkThisTime.Checked)
                dt = ParaSQL.GetTable(xSql + " and d.ID > @P2 Order by d.ID", dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1), _FirstID);
            else
                dt = ParaSQL.GetTable(xSql + " Order by d.ID", dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1));
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dt;
            tsInfo.Text = "共 " + dt.Rows.Count + " 条刷卡记录";
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "刷卡记录.csv";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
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
