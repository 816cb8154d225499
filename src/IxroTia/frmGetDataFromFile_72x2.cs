using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 导入组队排班文件：文本文件每行“网点编号,1号卡号,2号卡号,起始时间,结束时间”（时间如 2026-01-01 08:00），
    /// 首列不是数字的行（如标题行）跳过；队员按卡号取自 sEmployee。导入后返回 OK。
    /// </summary>
    public partial class frmGetDataFromFile_72x2 : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private DataTable dtData;

        public frmGetDataFromFile_72x2()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            txtFileName.Text = openFileDialog1.FileName;
            btnPreview_Click(sender, e);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            dtData = new DataTable();
            foreach (string x in new string[] { "TerminalNum", "Account1", "CardID1", "EmployeeName1", "Account2", "CardID2", "EmployeeName2", "sTime", "eTime", "Result" })
                dtData.Columns.Add(x);
            DataTable emp = dal.GetDataSet("Select * from sEmployee Where CardID is not null").Tables[0];
            try
            {
                foreach (string xLine in File.ReadAllLines(txtFileName.Text.Trim(), Encoding.Default))
                {
                    string[] x = xLine.Split(',');
                    if (x.Length < 5 || !gFunction.Match.IsNumber(x[0].Trim())) continue;
                    DataRow dr = dtData.NewRow();
                    dr["TerminalNum"] = x[0].Trim();
                    dr["CardID1"] = x[1].Trim();
                    dr["CardID2"] = x[2].Trim();
                    dr["sTime"] = x[3].Trim();
                    dr["eTime"] = x[4].Trim();
                    for (int i = 1; i <= 2; i++)
                    {
                        DataRow[] drE = emp.Select("CardID = '" + dr["CardID" + i].ToString().Replace("'", "''") + "'");
                        if (drE.Length > 0)
                        {
                            dr["Account" + i] = drE[0]["Account"];
                            dr["EmployeeName" + i] = drE[0]["EmployeeName"];
                        }
                        else dr["Result"] = "查无此人";
                    }
                    DateTime sTime, eTime;
                    if (!DateTime.TryParse(x[3].Trim(), out sTime) || !DateTime.TryParse(x[4].Trim(), out eTime) || sTime >= eTime) dr["Result"] = "时间有误";
                    dtData.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("文件读取失败，具体原因：" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dtData;
            tsInfo.Text = "共 " + dtData.Rows.Count + " 个组队，其中 " + dtData.Select("Result is not null").Length + " 个有误不能导入";
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (dtData == null || dtData.Rows.Count == 0)
            {
                MessageBox.Show("请先选择组队排班文件！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int iCount = 0;
            foreach (DataRow dr in dtData.Select("Result is null"))
            {
                if (Terminal7202.frmTeamSet.SaveTeam(Convert.ToInt32(dr["TerminalNum"]), dr["Account1"] + "-" + dr["CardID1"], dr["Account2"] + "-" + dr["CardID2"],
                    Convert.ToDateTime(dr["sTime"]), Convert.ToDateTime(dr["eTime"])))
                    iCount++;
            }
            MessageBox.Show("已导入 " + iCount + " 个组队！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
