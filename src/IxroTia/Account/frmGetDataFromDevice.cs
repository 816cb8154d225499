/*
 * Lists the doors of every terminal, shows the unassigned card reads stored for a chosen door, and
 * can turn those cards into new employee records. The timer fills the door list once after the
 * form opens. A single click or the collect button parses the item's "terminal-door" tag into
 * _TerminalNum and _DoorNum and calls GetData, which binds the grid. A double click stores the
 * door and the current time and closes the dialog with OK. When ShowData is set before Load,
 * GetData runs once with the values the instance already holds. The save button then inserts one
 * sEmployee row per grid row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Account
{
    public partial class frmGetDataFromDevice : Form
    {
        /// <summary>
        /// One data-access object is shared by every query and insert in the form.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private int _TerminalNum = 0;
        public int TerminalNum
        {
            get { return _TerminalNum; }
        }
        /// <summary>
        /// Together with _TerminalNum, this selects which mData rows GetData loads.
        /// </summary>
        private int _DoorNum = 0;
        // 是否自动刷新数据
        private bool _ShowData = false;
        /// <summary>
        /// This property is write-only. Load reads the flag once and then clears it.
        /// </summary>
        public bool ShowData
        {
            set { _ShowData = value; }
        }
        /// <summary>
        /// This is the lower bound on rDateTime in GetData. A double click resets it to the current
        /// time.
        /// </summary>
        private DateTime _rDateTime = DateTime.Now;

        public frmGetDataFromDevice()
        {
            InitializeComponent();
        }

        private void frmGetDataFromDevice_Load(object sender, EventArgs e)
        {
            if (_ShowData)
            {
                GetData();
                _ShowData = false;
            }
        }

        private void GetData()
        {
            dgData.DataSource = null;

            // The query adds an empty xDateTime column because the grid column binds to that name.
            // The column is filled with formatted text below.
            string sSQL = "Select *,'' as xDateTime from mData Where TerminalNum = " + _TerminalNum + " and DoorNum = " + _DoorNum + " and Account = 0 ";
            sSQL += " and rDateTime >= cdate('" + _rDateTime + "') and CardID <> '00000000' Order by sDateTime DESC";
            // When isNet_DataBase is true, the cdate call is schema-qualified as dbo.cdate.
            if (gFunction.Reg.isNet_DataBase())
                sSQL = sSQL.Replace("cdate", "dbo.cdate");
            DataSet ds = dal.GetDataSet(sSQL);
            // The loop walks backward so RemoveAt(i) never shifts rows it has not visited yet.
            // Because rows are ordered by sDateTime descending, a row is dropped when an earlier,
            // newer row has the same CardID. Example: A(10:05), B(10:03), A(10:01). At i=2, A
            // matches j=0 and is removed; at i=1, B finds no match. The result is A, B.
            for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
            {
                ds.Tables[0].Rows[i]["xDateTime"] = Convert.ToDateTime(ds.Tables[0].Rows[i]["rDateTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                for (int j = 0; j < i; j++)
                {
                    if (ds.Tables[0].Rows[i]["CardID"].ToString().Equals(ds.Tables[0].Rows[j]["CardID"].ToString()))
                    {
                        ds.Tables[0].Rows.RemoveAt(i);
                        break;
                    }
                }
            }
            // The grid's columns are defined in the designer and bind through DataPropertyName, so
            // auto-generation stays off.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();

            // The row count converts to true when it is nonzero, so Save is enabled only when some
            // rows remain.
            btnSave.Enabled = Convert.ToBoolean(ds.Tables[0].Rows.Count);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before loading, so the door list is built once.
            timer1.Enabled = false;
            GetDoors();
        }

        private void GetDoors()
        {
            lvDoor.Items.Clear();
            string sSQL = "SELECT sDoor.TerminalNum, sTerminal.TerminalName, sDoor.DoorNum, sDoor.DoorName ";
            sSQL += " FROM sDoor INNER JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum ";
            sSQL += " Order by sDoor.TerminalNum,sDoor.DoorNum";
            DataSet ds = dal.GetDataSet(sSQL);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The item text shows the terminal and door names on two lines. The tag
                // "TerminalNum-DoorNum" is what each handler splits on '-'.
                ListViewItem lvi = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);
                lvi.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                lvi.ImageIndex = 0;
            }

            ds.Dispose();
        }

        private void lvDoor_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem li = ((ListView)sender).FocusedItem;
            if (li == null)
                return;
            if (MessageBox.Show("确定采集数据？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Underscores are stripped from the terminal part before parsing. For example, tag
            // "3-2" gives terminal 3 and door 2.
            _TerminalNum = Convert.ToInt32(li.Tag.ToString().Split(new char[] { '-' })[0].Replace("_", ""));
            _DoorNum = Convert.ToInt32(li.Tag.ToString().Split(new char[] { '-' })[1]);
            _rDateTime = DateTime.Now;
            // Setting DialogResult on a modal form closes it, and the caller can then read
            // TerminalNum.
            this.DialogResult = DialogResult.OK;
        }

        private void lvDoor_Click(object sender, EventArgs e)
        {
            ListViewItem li = ((ListView)sender).FocusedItem;
            if (li == null)
                return;
            tsInfo.Text = "当前选项:" + li.Text.Replace("\r\n", " - ");

            _TerminalNum = Convert.ToInt32(li.Tag.ToString().Split(new char[] { '-' })[0].Replace("_", ""));
            _DoorNum = Convert.ToInt32(li.Tag.ToString().Split(new char[] { '-' })[1]);

            GetData();
        }

        private void dgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1, so they are ignored here.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // The card ID is padded to eight characters and uppercased. For example, "a1b2"
            // becomes "0000A1B2".
            string sCardID = dgData.Rows[e.RowIndex].Cells["CardID"].Value.ToString().PadLeft(8, '0').ToUpper();
            var frmInputEmployee = new frmEmployee();
            frmInputEmployee.xCardID = sCardID;
            frmInputEmployee.ShowDialog();

            // After the employee dialog closes, the code checks whether any employee now holds
            // this card. If one does, the row is deleted from the bound table, so it leaves the
            // grid and is not saved later.
            DataSet dsEmployee = dal.GetDataSet("Select Account from sEmployee Where CardID = '" + sCardID.Replace("'", "''") + "'");
            if (dsEmployee.Tables[0].Rows.Count > 0)
                ((DataRowView)dgData.Rows[e.RowIndex].DataBoundItem).Delete();
            dsEmployee.Dispose();
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            if (lvDoor.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一扇门！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ListViewItem li = lvDoor.SelectedItems[0];
            if (li == null)
                return;
            tsInfo.Text = "当前选项:" + li.Text.Replace("\r\n", " - ");

            _TerminalNum = Convert.ToInt32(li.Tag.ToString().Split(new char[] { '-' })[0].Replace("_", ""));
            _DoorNum = Convert.ToInt32(li.Tag.ToString().Split(new char[] { '-' })[1]);

            GetData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // 将所有卡转为新卡,仅存储卡号
            string sEmployeeID = GetMaxEmployeeID();
            // GetMaxEmployeeID returns "prefix,number". xLen keeps the width of the number so
            // leading zeros survive incrementing. For example, "E,000042" gives prefix E, xNum 42
            // and xLen 6.
            int xLen = sEmployeeID.Split(new char[] { ',' })[1].Length;
            long xNum = Convert.ToInt64(sEmployeeID.Split(new char[] { ',' })[1]);
            sEmployeeID = sEmployeeID.Split(new char[] { ',' })[0];
            // Account numbering starts at 10000001 when sEmployee is empty; otherwise it starts
            // one past the highest Account.
            int xAccount = 10000001;
            DataSet ds = dal.GetDataSet("Select top 1 Account from sEmployee order by Account DESC");
            if (ds.Tables[0].Rows.Count > 0)
                xAccount = Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]) + 1;
            ds.Dispose();

            tsProcess.Maximum = dgData.Rows.Count;
            tsProcess.Value = 0;

            for (int i = 0; i < dgData.Rows.Count; i++)
            {
                // For example, prefix E, xNum 42 and xLen 6 give the ID "E000042". Both counters
                // advance once per row.
                string sCardID = dgData.Rows[i].Cells["CardID"].Value.ToString();

                // 生成工号
                string xEmployeeID = sEmployeeID + xNum.ToString().PadLeft(xLen, '0');

                string sSQL = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,CardType) Values(";
                // EmployeeName is set to the generated ID, with department '001' and CardType 1.
                sSQL += xAccount + ",'" + xEmployeeID.Replace("'", "''") + "','" + xEmployeeID.Replace("'", "''") + "','001','" + sCardID.Replace("'", "''") + "',1)";
                dal.ExecSQL(sSQL);
                xAccount = xAccount + 1;
                xNum = xNum + 1;

                // This guard keeps Value from exceeding Maximum.
                if (tsProcess.Value < tsProcess.Maximum)
                    tsProcess.Value++;
            }
            MessageBox.Show("卡号保存完毕！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            tsProcess.Value = 0;
            // Unbinding the grid and disabling the button prevents the same cards from being
            // inserted a second time.
            dgData.DataSource = null;
            btnSave.Enabled = false;
        }

        private string GetMaxEmployeeID()
        {
            // 先从最大值开始分离序号应该长度
            string xEmployeeID = "E,000001";
            // Only IDs ending in a digit are considered. Sorting by length first ranks "E100"
            // above "E99", which plain string order would not.
            DataSet ds = dal.GetDataSet("Select Top 1 EmployeeID from sEmployee Where EmployeeID Like '%[0-9]' Order by Len(EmployeeID) DESC, EmployeeID DESC");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string xMaxID = ds.Tables[0].Rows[0]["EmployeeID"].ToString();
                int iIndex = 0;
                // The loop scans suffixes from the end and sets iIndex just after the first
                // position where IsNumber rejects the suffix. If IsNumber accepts the whole ID,
                // iIndex stays 0 and the prefix is empty.
                for (int i = xMaxID.Length - 1; i >= 0; i--)
                {
                    if (!(gFunction.Match.IsNumber(xMaxID.Substring(i))))
                    {
                        iIndex = i + 1;
                        break;
                    }
                }
                xEmployeeID = xMaxID.Substring(0, iIndex);
                // Padding keeps the original digit width. For example, "EMP0099" split at 3 gives
                // "EMP,0100". If the increment adds a digit (999 to 1000), the number simply grows
                // longer.
                xEmployeeID = xEmployeeID + "," + Convert.ToString(Convert.ToInt64(xMaxID.Substring(iIndex)) + 1).PadLeft(xMaxID.Length - iIndex, '0');
            }
            return xEmployeeID;
        }

        /// <summary>
        /// 获取可用的最小工号
        /// </summary>
        /// <returns></returns>
        private string GetNewEmployeeID()
        {
            // 先从最大值开始分离序号应该长度
            string xEmployeeID = "E000001";
            // IDs are read in ascending order. The candidate starts at the first ID plus one and
            // steps forward while the next stored ID equals it. For example, E001, E002, E004
            // yields E003. The split point from the first ID is reused for every later ID.
            DataSet ds = dal.GetDataSet("Select EmployeeID from sEmployee Order by EmployeeID");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string xMaxID = ds.Tables[0].Rows[0]["EmployeeID"].ToString();

                int iIndex = 0;
                for (int i = xMaxID.Length - 1; i >= 0; i--)
                {
                    if (!(gFunction.Match.IsNumber(xMaxID.Substring(i))))
                    {
                        iIndex = i + 1;
                        break;
                    }
                }

                xEmployeeID = xMaxID.Substring(0, iIndex);
                xEmployeeID += Convert.ToString(Convert.ToInt32(xMaxID.Substring(iIndex)) + 1).PadLeft(xMaxID.Length - iIndex, '0');
                for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                {
                    xMaxID = ds.Tables[0].Rows[i]["EmployeeID"].ToString();
                    if (xMaxID.Equals(xEmployeeID))
                    {
                        xEmployeeID = xMaxID.Substring(0, iIndex);
                        xEmployeeID += Convert.ToString(Convert.ToInt32(xMaxID.Substring(iIndex)) + 1).PadLeft(xMaxID.Length - iIndex, '0');
                    }
                    else
                        break;
                }
            }
            ds.Dispose();
            return xEmployeeID;
        }
    }
}
