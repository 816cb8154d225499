/*
 * Edits alarm settings for one or more doors and writes them to the sDoor, sTerminal and sReader
 * tables. The chosen doors are kept as a comma-separated list of terminal-door pairs. The caller
 * can set this list through TerminalNumList, TerminalNum and DoorNum before the form loads, or the
 * picker dialog behind btnSelect can set it. Load and double-click copy one door's stored values
 * into the controls, and Save writes the control values to every pair in the list and then adds a
 * history row. lvTerminal.Tag marks that a selection exists, and Save stops until Load or
 * btnSelect has set it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ADODAL;
using gFunction;
 
namespace IxroTia.Terminal
{
    /// <summary>
    /// 功能：报警设置
    /// </summary>
    public partial class frmWarnSet : Form
    {
        /// <summary>
        /// ADO helper shared by every query and update in this form.
        /// </summary>
        ADOFactory dal = new ADOFactory();

        private int _TerminalNum = 0;
        private int _DoorNum = 0;
        /// <summary>
        /// Entries look like "_3-2,5-1". Save splits each entry on '-' and strips underscores from
        /// the terminal part, so "_3-2" updates terminal 3, door 2.
        /// </summary>
        private string _TerminalNumList = "";

        public string TerminalNumList
        {
            get { return _TerminalNumList; }
            set { _TerminalNumList = value; }
        }

        /// <summary>
        /// 控制器序号
        /// </summary>
        public int TerminalNum
        {
            // When set above zero before the form is shown, Load reads this terminal's settings
            // into the controls.
            set { _TerminalNum = value; }
        }

        /// <summary>
        /// 门序号
        /// </summary>
        public int DoorNum
        {
            // Only Load uses this, to pick the sDoor row and the readers whose ReaderNum starts
            // with "R" plus this number.
            set { _DoorNum = value; }
        }

        public frmWarnSet()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Tag is set only by Load (when TerminalNum was given) or by a confirmed pick in
            // btnSelect, so null means no door was chosen.
            if (lvTerminal.Tag == null)
            {
                MessageBox.Show("请选择门信息", "报警设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Three statements per pair, at i*3 (door), i*3+1 (terminal) and i*3+2 (reader); two
            // pairs give six statements.
            string[] arrSQL = new string[_TerminalNumList.Split(',').Length * 3];
            string strData = "";

            for (int i = 0; i < _TerminalNumList.Split(',').Length; i++)
            {
                string strTerminalNum = _TerminalNumList.Split(',')[i].Split('-')[0].Replace("_", "");
                string strDoorNum = _TerminalNumList.Split(',')[i].Split('-')[1];
                strData = strTerminalNum + " " + strDoorNum;

                arrSQL[i * 3] = "Update sDoor Set DoorOpenTooLong = " + mupOpenDoorTooLong.Value + ",DoorOpenTooLongFlag = " + Convert.ToInt32(chkDoorOpenTooLong.Checked);
                arrSQL[i * 3] += ",DoorInvalidOpen = " + Convert.ToInt32(chkDoorInvalidOpen.Checked) + ",ForceWarnType = " + (chkForceWarnType.Checked ? 1 : 0) + " Where TerminalNum = " + strTerminalNum + " and DoorNum = " + strDoorNum;
                // Terminal-wide fields are written once per pair, so two doors on one terminal
                // both write the same WarnRecord and WarnTime.
                arrSQL[i * 3 + 1] = "Update sTerminal Set WarnRecord = " + Convert.ToInt32(chkWarnRecord.Checked) + ",WarnTime = " + mupWarnTime.Value + " Where TerminalNum = " + strTerminalNum;
                // Door 2's readers are matched by ReaderNum Like 'R2-%'.
                arrSQL[i * 3 + 2] = "Update sReader Set BreachWarn = " + Convert.ToInt32(chkBreachWarn.Checked) + " Where TerminalNum = " + strTerminalNum + " and ReaderNum Like 'R" + strDoorNum + "-%'";
            }

            // History is written only when ExecSQL returns more than zero. After the loop strData
            // holds just the last pair, such as "5 1".
            if (dal.ExecSQL(arrSQL) > 0)
            {
                string strOperaType = "报警设置";
                // Single quotes are doubled so the name stays inside its SQL string literal.
                string strOperaName = (frmLogin.CurrOperaName ?? "").Replace("'", "''");
                string strSql = "Insert into sHistory(OperaName,OperaTime,OperaType,remark) Values("
                    + "'" + strOperaName + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + strOperaType + "','" + strData.Replace("'", "''") + "')";
                dal.ExecSQL(strSql);

                MessageBox.Show("设置保存成功！同步控制器信息后生效！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("设置未保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void frmWarnSet_Load(object sender, EventArgs e)
        {
            this.Text += "（" + _TerminalNumList + "）";

            if (_TerminalNum > 0)
            {
                // Image index 0 is the door icon in imageList1.
                ListViewItem viewItem = lvTerminal.Items.Add("", "", 0);

                DataSet ds;
                ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    chkWarnRecord.Checked = Convert.ToBoolean(dr["WarnRecord"]);
                    // The stored WarnTime must lie in the control's 0 to 1200 range, or setting
                    // Value throws. Setting it also runs mupWarnTime_ValueChanged, which rounds it
                    // down to a multiple of 5.
                    mupWarnTime.Value = Convert.ToDecimal(dr["WarnTime"]);
                    viewItem.Text = dr["TerminalName"].ToString();
                }
                ds.Dispose();

                ds = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + _TerminalNum + " and DoorNum = " + _DoorNum);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow drDoorInfo = ds.Tables[0].Rows[0];
                    chkDoorOpenTooLong.Checked = Convert.ToBoolean(drDoorInfo["DoorOpenTooLongFlag"]);
                    chkDoorInvalidOpen.Checked = Convert.ToBoolean(drDoorInfo["DoorInvalidOpen"]);
                    chkForceWarnType.Checked = (Convert.ToInt32(drDoorInfo["ForceWarnType"]) == 1 ? true : false);
                    // The stored value must fit the control's 0 to 255 range.
                    mupOpenDoorTooLong.Value = Convert.ToInt32(drDoorInfo["DoorOpenTooLong"]);
                    viewItem.Text += "-" + drDoorInfo["DoorName"].ToString();
                }
                ds.Dispose();

                ds = dal.GetDataSet("Select * from sReader Where TerminalNum = " + _TerminalNum + " and ReaderNum Like 'R" + _DoorNum + "-%'");
                if (ds.Tables[0].Rows.Count > 0)
                    chkBreachWarn.Checked = (bool)ds.Tables[0].Rows[0]["BreachWarn"];
                ds.Dispose();

                // Setting the list Tag lets Save run. The item Tag "terminal-door" is what the
                // double-click handler splits.
                lvTerminal.Tag = _TerminalNumList;
                viewItem.Tag = _TerminalNum + "-" + _DoorNum;
            }

            // Role 1 gets a read-only view, with no save button.
            if (frmLogin.GetOperaRole() == 1)
            {
                btnSave.Visible = false;
            }

            NormalFunction normal = new NormalFunction();
            string ss = normal.GetVersion();
            // The version prefix decides whether the invalid-open option shows. Under "2009" alarm
            // recording is also forced on and locked.
            if (ss.StartsWith("0801"))
            {
                chkDoorInvalidOpen.Visible = false;
            }
            else if (ss.StartsWith("2009"))
            {
                chkDoorInvalidOpen.Visible = true;
                chkWarnRecord.Checked = true;
                chkWarnRecord.Enabled = false;
            }
            else
                chkDoorInvalidOpen.Visible = true;

           
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            frmTerminalList frm = new frmTerminalList();
            DialogResult rs = frm.ShowDialog();
            if (rs == DialogResult.OK)
            {
                lvTerminal.Items.Clear();

                // Both the Tag and the field get the new list, which Save will loop over.
                lvTerminal.Tag = frm.TerminalNumList;
                _TerminalNumList = frm.TerminalNumList;
                for (int i = 0; i < frm.TerminalNumShowList.Split(',').Length; i++)
                {
                    // The display list is split in step with TerminalNumList, so both must have
                    // the same number of entries in the same order. The dash in the shown text
                    // becomes a line break under the icon.
                    ListViewItem viewItem = lvTerminal.Items.Add(new ListViewItem(frm.TerminalNumShowList.Split(',')[i].Replace("-", "\r\n"),0));
                    viewItem.Tag = frm.TerminalNumList.Split(',')[i].Replace("_", "");
                }
            }
        }

        private void lvTerminal_DoubleClick(object sender, EventArgs e)
        {
            // Each item's Tag holds "terminal-door", set by Load or btnSelect.
            ListViewItem viewItem = lvTerminal.FocusedItem;
            string strTerminalNum = viewItem.Tag.ToString().Split('-')[0];
            string strDoorNum = viewItem.Tag.ToString().Split('-')[1];
            DataTable dt = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + strTerminalNum + " and DoorNum = " + strDoorNum).Tables[0];
            if (dt.Rows.Count > 0)
            {
                mupOpenDoorTooLong.Value = Convert.ToDecimal(dt.Rows[0]["DoorOpenTooLong"]);
                chkDoorOpenTooLong.Checked = Convert.ToBoolean(dt.Rows[0]["DoorOpenTooLongFlag"]);
                chkDoorInvalidOpen.Checked = Convert.ToBoolean(dt.Rows[0]["DoorInvalidOpen"]);
                // Any nonzero ForceWarnType counts as checked here, while Load checks the box only
                // for 1.
                chkForceWarnType.Checked = (Convert.ToInt32(dt.Rows[0]["ForceWarnType"]).Equals(0) ? false : true);
            }
            dt.Clear();

            dt = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + strTerminalNum).Tables[0];
            if (dt.Rows.Count > 0)
            {
                chkWarnRecord.Checked = Convert.ToBoolean(dt.Rows[0]["WarnRecord"]);
                mupWarnTime.Value = Convert.ToDecimal(dt.Rows[0]["WarnTime"]);
            }
            dt.Clear();

            dt = dal.GetDataSet("Select * from sReader Where TerminalNum = " + strTerminalNum + " and ReaderNum Like 'R" + strDoorNum + "-%'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                chkBreachWarn.Checked = Convert.ToBoolean(dt.Rows[0]["BreachWarn"]);
            }
            dt.Clear();
        }

        private void mupWarnTime_ValueChanged(object sender, EventArgs e)
        {
            // Rounds down to a multiple of 5: 603 % 5 is 3, giving 600. Assigning Value raises
            // this event again, which stops once the remainder is 0.
            if (mupWarnTime.Value % 5 > 0)
                mupWarnTime.Value = mupWarnTime.Value - (mupWarnTime.Value % 5);
        }

     
    }
}
