/*
 * Shows one controller's stored permission rows beside the values read back from that controller,
 * so mismatches can be found. Load runs one joined query that adds employee and door names,
 * replaces missing read-back values, and keeps the result in dtData. The radio handler and the
 * cell formatter both work from dtData. xTerminalNum must be set before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxroTia.Report
{
    /// <summary>
    /// 权限比对：数据库中的权限（mWarrant.Warrant）与刚从控制器读回的权限（mInnerWarrant2013，xWarrant）对照，
    /// 控制器中没有的记 0，不一致的行标红。
    /// </summary>
    public partial class frmCompareWarrant : Form
    {
        /// <summary>
        /// Set by the caller before the form is shown; it is the query's only filter and also
        /// appears in the status text.
        /// </summary>
        public int xTerminalNum = 0;
        private DataTable dtData;

        public frmCompareWarrant()
        {
            InitializeComponent();
        }

        private void frmCompareWarrant_Load(object sender, EventArgs e)
        {
            string xSql = "Select w.*,i.Warrant as xWarrant,e.EmployeeName,o.DoorName from ((mWarrant w";
            xSql += " Left Join mInnerWarrant2013 i On (w.TerminalNum = i.TerminalNum and w.DoorNum = i.DoorNum and w.CardID = i.CardID))";
            xSql += " Left Join sEmployee e On w.Account = e.Account) Left Join sDoor o On (w.TerminalNum = o.TerminalNum and w.DoorNum = o.DoorNum)";
            dtData = ParaSQL.GetTable(xSql + " Where w.TerminalNum = @P0 Order by w.DoorNum,w.CardID", xTerminalNum);
            // Unlocked so the loop below can write 0 into rows with no controller value; writing
            // to a read-only DataColumn throws.
            dtData.Columns["xWarrant"].ReadOnly = false;
            foreach (DataRow dr in dtData.Rows)
                if (dr["xWarrant"] == DBNull.Value) dr["xWarrant"] = 0;
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dtData;
            // Called directly so the filter and status text are set once on load, before any radio
            // button is clicked.
            rbAll_CheckedChanged(sender, e);
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            dtData.DefaultView.RowFilter = rbDiff.Checked ? "Warrant <> xWarrant" : "";
            // Counts over the whole table, not the filtered view; for example, Warrant 3 with
            // xWarrant 0 counts as one mismatch.
            int iDiff = dtData.Select("Warrant <> xWarrant").Length;
            tsInfo.Text = "控制器 " + xTerminalNum + "：共 " + dtData.Rows.Count + " 条权限，其中 " + iDiff + " 条与控制器不一致";
        }

        private void dgData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRowView dr = dgData.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // Reads through the bound DataRowView, so it finds the right row even when the view is
            // filtered. Convert.ToInt32 throws if Warrant is DBNull.
            if (dr != null && Convert.ToInt32(dr["Warrant"]) != Convert.ToInt32(dr["xWarrant"])) e.CellStyle.ForeColor = Color.Red;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
