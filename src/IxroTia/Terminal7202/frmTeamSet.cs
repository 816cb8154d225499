using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal7202
{
    /// <summary>
    /// 组队开门：一台控制器的组队（两人同时刷卡才开门）清单 mOpenDoorTeam2014，
    /// 可新增、删除、同步到控制器（0x83）及清除控制器中的组队（0x89）。每台控制器最多 64 队（TeamID 0-63）。
    /// </summary>
    public partial class frmTeamSet : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private int _TerminalNum = 0;
        private TreeNode _TerminalNode;

        public frmTeamSet()
        {
            InitializeComponent();
        }

        public int TerminalNum
        {
            set { _TerminalNum = value; }
        }

        /// <summary>控制器节点，Tag 为 sTerminal 的 DataRow</summary>
        public TreeNode TerminalNode
        {
            set { _TerminalNode = value; }
        }

        private void frmTeamSet_Load(object sender, EventArgs e)
        {
            this.Text += "【" + _TerminalNum + "】";
            GetEmployee(cmbEmployee1);
            GetEmployee(cmbEmployee2);
            dtpStartTime.Value = DateTime.Today;
            dtpEndTime.Value = DateTime.Today.AddYears(1);
            GetData();
        }

        /// <summary>有卡人员，值为“账号-卡号”</summary>
        internal static void GetEmployee(ComboBox cmb)
        {
            DataTable dt = new ADODAL.ADOFactory().GetDataSet("Select * from sEmployee Where CardID is not null And Status <> 'X' Order by EmployeeID").Tables[0];
            dt.Columns.Add("xShow", typeof(string), "Convert(EmployeeID, 'System.String') + '-' + EmployeeName");
            dt.Columns.Add("xTag", typeof(string), "Convert(Account, 'System.String') + '-' + CardID");
            cmb.DisplayMember = "xShow";
            cmb.ValueMember = "xTag";
            cmb.DataSource = dt;
        }

        /// <summary>
        /// 保存一个组队：TeamID 取该控制器本轮组队（dFlag = 1）的最大值 + 1，没有时取其全部组队（如粘贴来的 dFlag = 0）的最大值 + 1，超过 63 时从 0 重新开始并将原有组队置为 dFlag = 0。
        /// </summary>
        internal static bool SaveTeam(int xTerminalNum, string Member1, string Member2, DateTime sTime, DateTime eTime)
        {
            int newTeamID = 0;
            DataTable dt = ParaSQL.GetTable("Select Top 1 TeamID from mOpenDoorTeam2014 Where TerminalNum = @P0 Order by dFlag desc,TeamID desc", xTerminalNum);
            if (dt.Rows.Count > 0) newTeamID = Convert.ToInt32(dt.Rows[0][0]) + 1;
            if (newTeamID > 63)
            {
                newTeamID = 0;
                ParaSQL.ExecSQL("Update mOpenDoorTeam2014 Set dFlag = 0 Where TerminalNum = @P0", xTerminalNum);
            }
            ParaSQL.ExecSQL("Delete from mOpenDoorTeam2014 Where TerminalNum = @P0 and TeamID = @P1", xTerminalNum, newTeamID);
            return ParaSQL.ExecSQL("Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime,isCopy,dFlag) Values(@P0,@P1,@P2,@P3,@P4,@P5,@P6,@P7,0,1)",
                newTeamID, xTerminalNum, Member1.Split('-')[0], Member1.Split('-')[1], Member2.Split('-')[0], Member2.Split('-')[1],
                sTime.ToString("yyyy-MM-dd HH:mm"), eTime.ToString("yyyy-MM-dd HH:mm")) > 0;
        }

        /// <summary>组队清单，姓名按卡号取自 sEmployee</summary>
        internal static DataTable GetTeams(string xWhere, params object[] values)
        {
            string xSql = "Select m.*,e1.EmployeeName as EmployeeName1,e2.EmployeeName as EmployeeName2,t.TerminalName from ((mOpenDoorTeam2014 m";
            xSql += " Left Join sEmployee e1 On m.CardID1 = e1.CardID) Left Join sEmployee e2 On m.CardID2 = e2.CardID) Left Join sTerminal t On m.TerminalNum = t.TerminalNum";
            return ParaSQL.GetTable(xSql + xWhere + " Order by m.TerminalNum,m.TeamID", values);
        }

        private void GetData()
        {
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = GetTeams(" Where m.TerminalNum = @P0", _TerminalNum);
            tsInfo.Text = "共 " + dgData.Rows.Count + " 个组队";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbEmployee1.SelectedValue == null || cmbEmployee2.SelectedValue == null)
            {
                MessageBox.Show("请选择1号和2号队员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (cmbEmployee1.SelectedValue.Equals(cmbEmployee2.SelectedValue))
            {
                MessageBox.Show("自己不能跟自己组成队伍，请重新选择！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (dtpStartTime.Value >= dtpEndTime.Value)
            {
                MessageBox.Show("结束时间必须 > 起始时间！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SaveTeam(_TerminalNum, cmbEmployee1.SelectedValue.ToString(), cmbEmployee2.SelectedValue.ToString(), dtpStartTime.Value, dtpEndTime.Value);
            GetData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            if (MessageBox.Show("确定删除选定的组队吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            ParaSQL.ExecSQL("Delete from mOpenDoorTeam2014 Where TerminalNum = @P0 and TeamID = @P1", _TerminalNum, Convert.ToInt32(dgData.CurrentRow.Cells["colTeamID"].Value));
            GetData();
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            DataRow dr = (DataRow)_TerminalNode.Tag;
            int iCount = 0;
            Cursor.Current = Cursors.WaitCursor;
            MyTrans2013.ToSocket cSocket = new MyTrans2013.ToSocket();
            if (cSocket.csjConnectSocket(dr["tComID"].ToString(), Convert.ToInt32(dr["PortNum"]), _TerminalNum))
            {
                gFunction.Trade gT = new gFunction.Trade();
                foreach (DataRowView dr2 in ((DataTable)dgData.DataSource).DefaultView)
                {
                    //队号、两张卡号的后3字节、起止时间（BCD：年月日时分）
                    byte[] hexBytes = new byte[17];
                    hexBytes[0] = Convert.ToByte(dr2["TeamID"].ToString(), 10);
                    for (int i = 0; i < 3; i++)
                    {
                        hexBytes[1 + i] = Convert.ToByte(dr2["CardID1"].ToString().PadLeft(16, '0').Substring(10 + i * 2, 2), 16);
                        hexBytes[4 + i] = Convert.ToByte(dr2["CardID2"].ToString().PadLeft(16, '0').Substring(10 + i * 2, 2), 16);
                    }
                    string[] xTime = { Convert.ToDateTime(dr2["sTime"]).ToString("yyMMddHHmm"), Convert.ToDateTime(dr2["eTime"]).ToString("yyMMddHHmm") };
                    for (int i = 0; i < 10; i++) hexBytes[7 + i] = Convert.ToByte(xTime[i / 5].Substring(i % 5 * 2, 2), 16);
                    byte[] bRec = cSocket.csjSendTrans(_TerminalNum, gT.Encoder(_TerminalNum, 0x83, 0x0, hexBytes, dr["InnerVersion"].ToString()), 3);
                    if (bRec == null) break;
                    string ret = gT.Decoder(bRec, _TerminalNum, ref bRec);
                    if (ret.Equals("0533")) iCount++;
                    else if (ret.Equals("0577"))
                    {
                        MessageBox.Show("「" + dr["TerminalName"] + "」存储的组队权限已到达最大值「64」条！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
                }
                cSocket.csjDisConnectSocket();
            }
            Cursor.Current = Cursors.Default;
            tsInfo.Text = "已同步 " + iCount + " 个组队";
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定清除控制器中的组队权限吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            DataRow dr = (DataRow)_TerminalNode.Tag;
            MyTrans2013.ToSocket cSocket = new MyTrans2013.ToSocket();
            if (cSocket.csjConnectSocket(dr["tComID"].ToString(), Convert.ToInt32(dr["PortNum"]), _TerminalNum))
            {
                gFunction.Trade gT = new gFunction.Trade();
                byte[] bRec = cSocket.csjSendTrans(_TerminalNum, gT.Encoder(_TerminalNum, 0x89, 0x0, null, dr["InnerVersion"].ToString()), 3);
                cSocket.csjDisConnectSocket();
                tsInfo.Text = bRec == null ? "通讯异常，清除失败！" : "清除成功！";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
