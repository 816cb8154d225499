/*
 * Lists team records for every terminal the Load query selects and lets the user add or delete
 * them one at a time. Load fills the terminal picker and the two employee pickers, sets the
 * default validity dates, then calls GetData. Add checks its inputs and saves through
 * frmTeamSet.SaveTeam, while Delete removes the selected row through ParaSQL. Both handlers then
 * call GetData again, so the grid and the count show the rows as stored.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal7202
{
    /// <summary>
    /// 另一种组队方法：不按网点树，逐条在 72x2 控制器（InnerVersion Like '72%2'）上编组，清单跨所有控制器。
    /// 同步仍在 frmTeamSet / frmMain72x2 中进行。
    /// </summary>
    public partial class frmTeamSet2 : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmTeamSet2()
        {
            InitializeComponent();
        }

        private void frmTeamSet2_Load(object sender, EventArgs e)
        {
            DataTable dt = dal.GetDataSet("Select * from sTerminal Where InnerVersion Like '72%2' Order by TerminalNum").Tables[0];
            // Expression column worked out for each row, so terminal 12 named Gate shows as
            // "12-Gate"; the number is turned into text first so that + joins the two parts.
            dt.Columns.Add("xShow", typeof(string), "Convert(TerminalNum, 'System.String') + '-' + TerminalName");
            cmbTerminal.DisplayMember = "xShow";
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DataSource = dt;
            frmTeamSet.GetEmployee(cmbEmployee1);
            frmTeamSet.GetEmployee(cmbEmployee2);
            // Default validity window runs from today to the same date one year later.
            dtpStartTime.Value = DateTime.Today;
            dtpEndTime.Value = DateTime.Today.AddYears(1);
            GetData();
        }

        private void GetData()
        {
            // Only the columns built in the designer are shown; otherwise the grid would add a
            // column for every field returned.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = frmTeamSet.GetTeams("");
            // The status line counts the grid rows as bound just now.
            tsInfo.Text = "共 " + dgData.Rows.Count + " 个组队";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when a list is empty or nothing is chosen.
            if (cmbTerminal.SelectedValue == null || cmbEmployee1.SelectedValue == null || cmbEmployee2.SelectedValue == null)
            {
                MessageBox.Show("请选择网点及1号、2号队员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (cmbEmployee1.SelectedValue.Equals(cmbEmployee2.SelectedValue))
            {
                MessageBox.Show("自己不能跟自己组成队伍，请重新选择！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Equal times are rejected too, so the window must have a positive length.
            if (dtpStartTime.Value >= dtpEndTime.Value)
            {
                MessageBox.Show("结束时间必须 > 起始时间！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            frmTeamSet.SaveTeam(Convert.ToInt32(cmbTerminal.SelectedValue), cmbEmployee1.SelectedValue.ToString(), cmbEmployee2.SelectedValue.ToString(), dtpStartTime.Value, dtpEndTime.Value);
            // Reload so the new team and the updated count appear.
            GetData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            if (MessageBox.Show("确定删除选定的组队吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // A team row is found by terminal number and TeamID together, both read from the
            // current grid row.
            ParaSQL.ExecSQL("Delete from mOpenDoorTeam2014 Where TerminalNum = @P0 and TeamID = @P1",
                Convert.ToInt32(dgData.CurrentRow.Cells["colTerminalNum"].Value), Convert.ToInt32(dgData.CurrentRow.Cells["colTeamID"].Value));
            GetData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
