/*
 * Shows the time segments stored in sTimeArea, sorted by controller and then segment number, in a
 * read-only grid. The grid is loaded on Load and reloaded after frmTimeSet returns OK from either
 * the add or the edit path. OK copies the selected row's TimeNum into CurrTimeNum and closes.
 * Cancel closes and leaves it at -1. OK does not set DialogResult, so a caller should read
 * CurrTimeNum after the dialog rather than test the result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxroTia.Controller
{
    /// <summary>
    /// 时段列表：选取时段编号，新增和修改在 frmTimeSet 中完成
    /// </summary>
    public partial class frmTimeList : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// Only btnOk_Click changes this, so closing with Cancel or the window box keeps -1.
        /// </summary>
        private int _CurrTimeNum = -1;
        /// <summary>
        /// 选中的时段编号，未选取为 -1
        /// </summary>
        public int CurrTimeNum { get { return _CurrTimeNum; } }

        public frmTimeList()
        {
            InitializeComponent();
        }

        private void frmTimeList_Load(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// 获取时段列表，时区列为“起始-结束”，未用的时区为空
        /// </summary>
        private void GetData()
        {
            DataSet ds = dal.GetDataSet("Select * from sTimeArea Order by TerminalNum,TimeNum");
            DataTable dt = ds.Tables[0];
            // Adds the display columns Time1..Time7 that the designer's Time columns bind to.
            // sTime/eTime stay in the table but have no grid column, because AutoGenerateColumns
            // is off.
            for (int i = 1; i <= 7; i++) dt.Columns.Add("Time" + i);
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 1; i <= 7; i++)
                {
                    // If either end is null, that slot's Time column stays DBNull and shows empty.
                    if (dr["sTime" + i] == DBNull.Value || dr["eTime" + i] == DBNull.Value) continue;
                    string strTime = Convert.ToDateTime(dr["sTime" + i]).ToString("HH:mm") + "-" + Convert.ToDateTime(dr["eTime" + i]).ToString("HH:mm");
                    // For example, sTime1 08:00 and eTime1 12:00 give "08:00-12:00", while 00:00
                    // to 00:00 marks an unused slot and is shown blank.
                    if (!strTime.Equals("00:00-00:00")) dr["Time" + i] = strTime;
                    else dr["Time" + i] = "";
                }
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dt;
            ds.Dispose();
        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A hit on a header or on empty grid area gives index -1. There the menu still
                // opens, but editing is disabled.
                DataGridView.HitTestInfo MyHit = dgData.HitTest(e.X, e.Y);
                if (MyHit.RowIndex >= 0 && MyHit.ColumnIndex >= 0)
                {
                    // Moving CurrentCell makes CurrentRow the clicked row, so mnuEditTime_Click
                    // edits what was right-clicked.
                    dgData.CurrentCell = dgData.Rows[MyHit.RowIndex].Cells[MyHit.ColumnIndex];
                    mnuEditTime.Enabled = true;
                }
                else
                    mnuEditTime.Enabled = false;
                cmMenu.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        private void mnuNewTime_Click(object sender, EventArgs e)
        {
            frmTimeSet frmNew = new frmTimeSet();
            if (frmNew.ShowDialog() == DialogResult.OK) GetData();
        }

        private void mnuEditTime_Click(object sender, EventArgs e)
        {
            // The designer also wires the grid's DoubleClick here, which can fire with no current
            // row.
            if (dgData.CurrentRow == null) return;
            frmTimeSet frmEdit = new frmTimeSet();
            // frmTimeSet reads the segment to edit from this grid row.
            frmEdit.CurrRow = dgData.CurrentRow;
            if (frmEdit.ShowDialog() == DialogResult.OK) GetData();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择时段", "时段选择", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reads the TimeNum column by name. The designer binds that column to the TimeNum
            // field.
            _CurrTimeNum = Convert.ToInt32(dgData.CurrentRow.Cells["TimeNum"].Value);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
