using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 常开常闭时段：控制器的 mDoorOftenStatus 记录，每条记录一个时间段、周有效（含节假日）和各门状态
    /// </summary>
    public partial class frmOftenList : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        private int _TerminalNum = 0;
        private int _DoorNum = 1;
        private int _DoorControl = 0;
        private CheckBox[] MyWeek = null;

        public int TerminalNum { set { _TerminalNum = value; } }
        /// <summary>
        /// 门号(1-4)
        /// </summary>
        public int DoorNum { set { _DoorNum = value; } }
        /// <summary>
        /// 门控制方式：0不启用，1常开，2常闭，3在线
        /// </summary>
        public int DoorControl { set { _DoorControl = value; } }

        public frmOftenList()
        {
            InitializeComponent();
        }

        private void frmOftenList_Load(object sender, EventArgs e)
        {
            // 周有效位从低到高：星期一至星期天、节假日
            MyWeek = new CheckBox[] { chkWeek1, chkWeek2, chkWeek3, chkWeek4, chkWeek5, chkWeek6, chkWeek7, chkHoliday };
            this.Text += "(" + _TerminalNum + "-" + _DoorNum + ")";
            cmbStatus.SelectedIndex = (_DoorControl == 2) ? 1 : 0;
            GetData();
            if (frmLogin.GetOperaRole() == 1)
            {
                btnAdd.Visible = false;
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
        }

        private void GetData()
        {
            DataSet ds = ParaSQL.GetDataSet("Select * from mDoorOftenStatus Where TerminalNum = @P0 Order by ID", _TerminalNum);
            DataTable dt = ds.Tables[0];
            dt.Columns.Add("TimeText");
            dt.Columns.Add("WeekText");
            dt.Columns.Add("DoorText");
            foreach (DataRow dr in dt.Rows)
            {
                // OftenTime 为起止时刻 HHmm 拼成的整数，如 8001800 即 08:00-18:00
                int OftenTime = Convert.ToInt32(dr["OftenTime"]);
                dr["TimeText"] = (OftenTime / 1000000).ToString("00") + ":" + (OftenTime / 10000 % 100).ToString("00") + "-" + (OftenTime % 10000 / 100).ToString("00") + ":" + (OftenTime % 100).ToString("00");
                string WeekText = "";
                for (int i = 0; i < 8; i++)
                    if ((Convert.ToInt32(dr["WeekHoliday"]) >> i & 1) == 1) WeekText += MyWeek[i].Text + " ";
                dr["WeekText"] = WeekText;
                // DoorNumCmb 每门两位，1号门在最低两位：01常开，10常闭
                int Status = Convert.ToInt32(dr["DoorNumCmb"]) >> ((_DoorNum - 1) * 2) & 3;
                dr["DoorText"] = Status == 1 ? "常开" : (Status == 2 ? "常闭" : "—");
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dt;
            ds.Dispose();
        }

        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            DataRowView dr = (DataRowView)dgData.CurrentRow.DataBoundItem;
            int OftenTime = Convert.ToInt32(dr["OftenTime"]);
            dtpStart.Value = DateTime.Today.AddHours(OftenTime / 1000000).AddMinutes(OftenTime / 10000 % 100);
            dtpEnd.Value = DateTime.Today.AddHours(OftenTime % 10000 / 100).AddMinutes(OftenTime % 100);
            for (int i = 0; i < 8; i++) MyWeek[i].Checked = (Convert.ToInt32(dr["WeekHoliday"]) >> i & 1) == 1;
            int Status = Convert.ToInt32(dr["DoorNumCmb"]) >> ((_DoorNum - 1) * 2) & 3;
            if (Status == 1 || Status == 2) cmbStatus.SelectedIndex = Status - 1;
        }

        private int GetOftenTime()
        {
            return Convert.ToInt32(dtpStart.Value.ToString("HHmm")) * 10000 + Convert.ToInt32(dtpEnd.Value.ToString("HHmm"));
        }

        private int GetWeekHoliday()
        {
            int WeekHoliday = 0;
            for (int i = 0; i < 8; i++) if (MyWeek[i].Checked) WeekHoliday |= 1 << i;
            return WeekHoliday;
        }

        private bool CheckInput()
        {
            if (dtpStart.Value.ToString("HHmm").CompareTo(dtpEnd.Value.ToString("HHmm")) >= 0)
            {
                MessageBox.Show("结束时间必须大于起始时间！", "常开常闭设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (GetWeekHoliday() == 0)
            {
                MessageBox.Show("请至少选择一条周有效信息！", "常开常闭设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckInput()) return;
            int DoorNumCmb = (cmbStatus.SelectedIndex + 1) << ((_DoorNum - 1) * 2);
            ParaSQL.ExecSQL("Insert into mDoorOftenStatus(TerminalNum,OftenTime,WeekHoliday,DoorNumCmb,dFlag) Values(@P0,@P1,@P2,@P3,0)",
                _TerminalNum, GetOftenTime(), GetWeekHoliday(), DoorNumCmb);
            GetData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择要修改的时段！", "常开常闭设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CheckInput()) return;
            DataRowView dr = (DataRowView)dgData.CurrentRow.DataBoundItem;
            // 只改本门的两位，其他门不变
            int Shift = (_DoorNum - 1) * 2;
            int DoorNumCmb = Convert.ToInt32(dr["DoorNumCmb"]) & ~(3 << Shift) | (cmbStatus.SelectedIndex + 1) << Shift;
            ParaSQL.ExecSQL("Update mDoorOftenStatus Set OftenTime = @P0,WeekHoliday = @P1,DoorNumCmb = @P2,dFlag = 0 Where ID = @P3",
                GetOftenTime(), GetWeekHoliday(), DoorNumCmb, Convert.ToInt32(dr["ID"]));
            GetData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            if (MessageBox.Show("确定删除当前常开常闭时段吗？", "常开常闭设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            ParaSQL.ExecSQL("Delete from mDoorOftenStatus Where ID = @P0", Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value));
            GetData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
