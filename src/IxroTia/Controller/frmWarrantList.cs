/*
 * Shows the access permissions of the controllers the user picks and lets the user remove them or
 * force a full resync. btnSelectTerminal_Click fills lvTerminal and _TerminalNumList, and
 * btnQuery_Click calls GetData. GetData builds one filter from the door/elevator radio buttons,
 * the sync-state combo and that list, loads direct rows from vWarrant, and expands each row of
 * vGroupWarrant into one row per group member. dgData_DataBindingComplete then writes a readable
 * permission text into each bound row. Deletions only flag rows in mWarrant and then reload
 * through GetData; both sync buttons end by closing the dialog with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

using ADODAL;

namespace IxroTia.Controller
{
    public partial class frmWarrantList : Form
    {
        /// <summary>
        /// The single data-access object behind every query and update on this form.
        /// </summary>
        private ADOFactory dal = new ADOFactory();

        /// <summary>
        /// Comma-separated "terminal-door" pairs, with underscores removed, set by
        /// btnSelectTerminal_Click. Empty means GetData adds no terminal filter. btnInstepAll_Click
        /// overwrites it with terminal numbers only.
        /// </summary>
        private string _TerminalNumList = "";
        public string TerminalNumList
        {
            get { return _TerminalNumList; }
            set { _TerminalNumList = value; }
        }

        public frmWarrantList()
        {
            InitializeComponent();
        }

        private void frmWarrantList_Load(object sender, EventArgs e)
        {
            // Index 1 makes the unsynced filter the default. The SelectedIndexChanged handler is
            // empty, so nothing is loaded until Query is clicked. Operator role 1 loses the
            // incremental sync button.
            cmbWarrantType.SelectedIndex = 1;
            if (frmLogin.GetOperaRole() == 1)
                btnInstep.Visible = false;
        }

        private void GetData()
        {
            if (lvTerminal.Items.Count == 0)
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // "1=1" lets every later filter be appended as " and ...". The length of the terminal
            // number separates door controllers (5 digits) from elevator controllers (8 digits).
            string strSql = "Select * from vWarrant Where 1=1";
            if (MJ.Checked)
                strSql += " and len(TerminalNum)=5";
            else
                strSql += " and len(TerminalNum)=8";

            // Index 1 gives Convert.ToBoolean(0) = false, so the filter is "dFlag = 0". Index 2
            // gives true, so it is "dFlag = 1". Index 0 (all) adds no filter.
            if (cmbWarrantType.SelectedIndex > 0)
                strSql += " and dFlag = " + Convert.ToInt32(Convert.ToBoolean(cmbWarrantType.SelectedIndex - 1));

            // For example, "10001-1,10002-3" becomes in ('10001-1','10002-3') and is matched
            // against cstr(TerminalNum)+'-'+cstr(DoorNum). Any single quotes are doubled first.
            if (_TerminalNumList.Length > 0)
                strSql += " and  cstr(TerminalNum) + '-' + cstr(DoorNum) in ('"
                    + _TerminalNumList.Replace("'", "''").Replace(",", "','") + "')";
            // When isNet_DataBase() is true, every cstr call is qualified with the dbo schema.
            if (gFunction.Reg.isNet_DataBase())
                strSql = strSql.Replace("cstr", "dbo.cstr");
            // The direct rows are copied so that ds can be reused for the group query while dsCopy
            // collects the merged result.
            DataSet ds = dal.GetDataSet(strSql + "  Order by CardID");
            DataSet dsCopy = ds.Copy();
            ds.Dispose();

            // The same filters run against vGroupWarrant. In these rows CardID holds the group ID
            // that is looked up in sGroup.
            ds = dal.GetDataSet(strSql.Replace("vWarrant", "vGroupWarrant") + "  Order by CardID");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                OleDbDataReader dr2 = dal.GetRecordset(CommandType.Text, "Select * from sGroup Where GroupID = " +
                    dr["CardID"]);
                // GroupMember is pasted into the IN list unchanged, so it has to be a
                // comma-separated list of Account values. An empty or blank list skips the group.
                if (dr2.Read() && dr2["GroupMember"].ToString().Trim().Length > 0)
                {
                    string sEmpList = dr2["GroupMember"].ToString();
                    OleDbDataReader dr3 = dal.GetRecordset(CommandType.Text, "Select * from sEmployee Where Account in (" +
                        sEmpList + ")");
                    while (dr3.Read())
                    {
                        // Each member row takes the employee fields from sEmployee and the
                        // permission fields from the group row. ID is never assigned, and both
                        // delete paths treat a DBNull ID as a group permission and refuse it.
                        DataRow dr4 = dsCopy.Tables[0].NewRow();
                        dr4["Account"] = dr3["Account"];
                        dr4["CardID"] = dr3["CardID"];
                        dr4["EmployeeID"] = dr3["EmployeeID"];
                        dr4["EmployeeName"] = dr3["EmployeeName"];
                        dr4["DepartmentID"] = dr3["DepartmentID"];
                        dr4["DepartmentName"] = "";

                        dr4["TerminalNum"] = dr["TerminalNum"];
                        dr4["TerminalName"] = dr["TerminalName"];
                        dr4["DoorNum"] = dr["DoorNum"];
                        dr4["DoorName"] = dr["DoorName"];
                        dr4["TimeNum"] = dr["TimeNum"];
                        dr4["Warrant"] = dr["Warrant"];
                        dr4["dFlag"] = dr["dFlag"];
                        dr4["Direction"] = dr["Direction"];
                        // 判断是否已经存在了。

                        Boolean bflag = true;
                        // Linear scan: a member row is added only if no row yet has the same
                        // Account, TerminalNum and DoorNum. Direct rows were loaded first, so they
                        // win over group rows. A member in several groups appears once, from the
                        // first group read.
                        foreach (DataRow dr5 in dsCopy.Tables[0].Rows)
                        {
                            if (dr5["Account"].Equals(dr4["Account"]) &&
                                dr5["TerminalNum"].Equals(dr4["TerminalNum"]) &&
                                dr5["DoorNum"].Equals(dr4["DoorNum"]))
                            {
                                bflag = false;
                                break;
                            }
                        }
                        if (bflag)
                            dsCopy.Tables[0].Rows.Add(dr4);
                    }
                    dr3.Close();
                }

                dr2.Close();
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dsCopy.Tables[0];

            ds.Dispose();
        }

        /// <summary>
        /// Any click selects the whole current row. A click in the last column, the delete image,
        /// acts as a delete button for that row.
        /// </summary>
        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentCell == null)
                return;
            dgData.ClearSelection();
            dgData.CurrentRow.Selected = true;

            if (dgData.CurrentCell.ColumnIndex == dgData.ColumnCount - 1)
            {
                // Rows added from groups carry no mWarrant ID.
                if (dgData.CurrentRow.Cells["ID"].Value is DBNull)
                {
                    MessageBox.Show("这是一条组权限，不允许删除！", "删除权限", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DialogResult dr = MessageBox.Show("确定删除此条权限信息吗？", "删除权限", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                    return;
                //删除记录
                int ID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
                DelRecord(ID);
            }
        }

        /// <summary>
        /// The row is not removed. Warrant and dFlag are set to 0 and enDelete to 1, then the grid
        /// is reloaded so it shows the new state.
        /// </summary>
        private void DelRecord(int ID)
        {
            //删除记录
            int iResult = dal.UpdateRecordset("Update mWarrant Set Warrant = 0," +
                "dFlag = 0,enDelete = 1 Where ID = " + ID);
            GetData();
        }

        private void cmbWarrantType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column 7 is ElevatorFloorWarrant1, hidden in door mode. It is found by position, so
        /// adding or moving columns in the designer changes which column gets hidden.
        /// </summary>
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (MJ.Checked)
                dgData.Columns[7].Visible = false;
            // Direction "1" gets the (进) suffix and anything else gets (出). Warrant "0" means
            // forbidden and "1" means free passage. Any other value is shown as a time segment:
            // Warrant 2 with TimeNum 3 gives "按时段3通行(进)".
            for (int ii = 0; ii < dgData.RowCount; ii++)
            {
                if (dgData.Rows[ii].Cells["Warrant"].Value == null)
                    continue;

                if (dgData.Rows[ii].Cells["Direction"].Value.ToString().Equals("1"))
                {
                    if (dgData.Rows[ii].Cells["Warrant"].Value.ToString().Equals("0"))
                        dgData.Rows[ii].Cells["权限"].Value = "禁止通行(进)";
                    else if (dgData.Rows[ii].Cells["Warrant"].Value.ToString().Equals("1"))
                        dgData.Rows[ii].Cells["权限"].Value = "自由通行(进)";
                    else
                        dgData.Rows[ii].Cells["权限"].Value = "按时段" + dgData.Rows[ii].Cells["TimeNum"].Value + "通行(进)";
                }
                else
                {
                    if (dgData.Rows[ii].Cells["Warrant"].Value.ToString().Equals("0"))
                        dgData.Rows[ii].Cells["权限"].Value = "禁止通行(出)";
                    else if (dgData.Rows[ii].Cells["Warrant"].Value.ToString().Equals("1"))
                        dgData.Rows[ii].Cells["权限"].Value = "自由通行(出)";
                    else
                        dgData.Rows[ii].Cells["权限"].Value = "按时段" + dgData.Rows[ii].Cells["TimeNum"].Value + "通行(出)";
                }

                // Substring(0, 5) expects at least five characters. A terminal number starting
                // with 99999 replaces the text with "select all": elevator if it has 8 characters,
                // door otherwise.
                string sT = dgData.Rows[ii].Cells["TerminalNum"].Value.ToString();
                if (sT.Substring(0, 5).ToString().Equals("99999"))
                {
                    if (sT.Length == 8)
                        dgData.Rows[ii].Cells["权限"].Value = "电梯全选";
                    else
                        dgData.Rows[ii].Cells["权限"].Value = "门禁全选";

                }
            }
        }

        /// <summary>
        /// A right click selects the row under the pointer without clearing other selections, then
        /// opens the menu. Header hits (RowIndex -1) are ignored.
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hTest = dgData.HitTest(e.X, e.Y);
                if (hTest.RowIndex < 0)
                    return;
                dgData.Rows[hTest.RowIndex].Selected = true;
                this.cmWarrant.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Every selected row with a real ID is flagged like in DelRecord. Group rows are skipped
        /// without a message, and the grid is reloaded once after the loop.
        /// </summary>
        private void mnuDeleteWarrant_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("确定删除选定权限信息吗？\r\n（由组继承来的权限将不被删除！）", "删除权限",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
                return;

            for (int ii = 0; ii < dgData.SelectedRows.Count; ii++)
            {
                if (!(dgData.SelectedRows[ii].Cells["ID"].Value is DBNull))
                {
                    int ID = Convert.ToInt32(dgData.SelectedRows[ii].Cells["ID"].Value);
                    int iResult = dal.UpdateRecordset("Update mWarrant Set Warrant =0,dFlag = 0," +
                        "enDelete = 1 Where ID = " + ID);
                }
            }
            GetData();
        }

        /// <summary>
        /// Nothing is sent here. The button only sets DialogResult to OK, which closes the modal
        /// form, and TerminalNumList stays readable through the property.
        /// </summary>
        private void btnInstep_Click(object sender, EventArgs e)
        {
            if (lvTerminal.Items.Count == 0)
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps the first occurrence of each terminal part before '-' and drops the door part. For
        /// example, "10001-1,10001-2,10002-1" becomes "10001,10002". Splitting the growing temp
        /// always yields an empty last element, so an empty entry in Source matches it and is
        /// dropped.
        /// </summary>
        private string GetUniqueTerminal(string Source)
        {
            string temp = "";

            string terArray = Source;
            string[] a = terArray.Split(',');
            for (int jj = 0; jj < a.Length; jj++)
            {
                string[] b = temp.Split(',');
                int false_flag = 0;
                for (int kk = 0; kk < b.Length; kk++)
                {
                    string preTer = a[jj].Split('-')[0];
                    string befTer = b[kk].Split('-')[0];
                    if (preTer.Equals(befTer))
                    {
                        false_flag = 1;
                        break;
                    }
                }
                if (false_flag == 0)
                {
                    temp += a[jj].Split('-')[0];
                    temp += ",";
                }
            }
            if (temp.EndsWith(","))
                temp = temp.TrimEnd(',');

            return temp;
        }

        private void btnInstepAll_Click(object sender, EventArgs e)
        {
            if (lvTerminal.Items.Count == 0) {
                System.Windows.Forms.MessageBox.Show("请选择控制器信息！", "权限设置", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
             }
            // After this the list holds unique terminal numbers, so each controller is reset once
            // even if several of its doors were chosen.
            _TerminalNumList = GetUniqueTerminal(_TerminalNumList);
            for (int ii = 0; ii < _TerminalNumList.Split(',').Length; ii++)
            {
                int dTerminalNum = Convert.ToInt32(
                    _TerminalNumList.Split(',')[ii].Split('-')[0].Replace("_", ""));
                // 将所有的选定权限全部置为不同步标志(0)

                dal.UpdateRecordset("Update mWarrant Set dFlag = 0 Where TerminalNum in (" +
                    dTerminalNum + ")");
                // The batch number is reset to all zeros along with the sync flags.
                dal.UpdateRecordset("Update sTerminal Set BatchNumber = '00000000000000' Where TerminalNum in (" +
                    dTerminalNum + ")");

                // 将所有的权限清0
                ClearInnerWarrant2013(dTerminalNum);
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Does nothing if the terminal has no sTerminal row. The device address is the first five
        /// digits, so 12345678 is sent as 12345. A tComID that is a valid IP uses a socket on
        /// PortNum. Otherwise tComID is a serial port number, opened at the first comma-separated
        /// value of BaudRate.
        /// </summary>
        private void ClearInnerWarrant2013(int pTerminalNum)
        {
            byte[] buffer = null;
            gFunction.Trade aTrade = new gFunction.Trade();

            DataSet dstmp = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " +
                pTerminalNum);
            if (dstmp.Tables[0].Rows.Count > 0)
            {
                DataRow drdev = dstmp.Tables[0].Rows[0];
                pTerminalNum = Convert.ToInt32(pTerminalNum.ToString().Substring(0, 5));
                if (gFunction.Match.IsValidIP(drdev["tComID"].ToString()))
                {
                    MyTrans2013.ToSocket aSocket = new MyTrans2013.ToSocket();
                    if (aSocket.csjConnectSocket(drdev["tComID"].ToString(), Convert.ToInt32(drdev["PortNum"]),
                        pTerminalNum))
                    {
                        //发送
                        buffer = aSocket.csjSendTrans(pTerminalNum,
                            aTrade.Encoder(pTerminalNum, 0x12, 0, null, drdev["InnerVersion"].ToString()), 3);
                        aSocket.csjDisConnectSocket();
                    }
                }
                else
                {
                    MyTrans2013.ToCom aCom = new MyTrans2013.ToCom();
                    if (aCom.ComOpen(Convert.ToInt32(drdev["tComID"]), Convert.ToInt32(
                        drdev["BaudRate"].ToString().Split(',')[0]), 1000))
                    {
                        buffer = aCom.SendMsg(aTrade.Encoder(pTerminalNum, 0x12, 0, null,
                            drdev["InnerVersion"].ToString()), 3);
                    }
                }
            }
            dstmp.Dispose();
        }

        /// <summary>
        /// The picker is opened for the same controller type as the radio buttons. On OK the list
        /// view is rebuilt with one door-icon item per display entry, with '-' turned into a line
        /// break. The Tag and _TerminalNumList get the pair list without underscores.
        /// </summary>
        private void btnSelectTerminal_Click(object sender, EventArgs e)
        {
            Terminal.frmTerminalList frm = new Terminal.frmTerminalList();
            if (MJ.Checked)
                frm.TerminalType = "MJ";
            else
                frm.TerminalType = "DT";
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                lvTerminal.Items.Clear();
                lvTerminal.Tag = frm.TerminalNumList.Replace("_", "");

                _TerminalNumList = frm.TerminalNumList.Replace("_", "");
                for (int ii = 0; ii < frm.TerminalNumShowList.Split(',').Length; ii++)
                    lvTerminal.Items.Add(new ListViewItem(frm.TerminalNumShowList.Split(',')[ii].Replace("-","\r\n"), 0));

            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            GetData();
        }
    }
}
