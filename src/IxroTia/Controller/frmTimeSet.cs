/*
 * A dialog for adding, editing or deleting one time-slot record in the sTimeArea table, keyed by
 * terminal number and slot number. The caller sets CurrRow before the form loads to edit an
 * existing row, or leaves it null to add a new one. Load groups the designer controls into arrays
 * and fills them from that row. chkChange makes each daily interval usable only after the one
 * before it is ticked. btnSave checks the input and then runs an Insert or an Update through dal,
 * setting DialogResult to OK when a row is affected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Controller
{
    public partial class frmTimeSet : Form
    {
        public frmTimeSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs every query in this form: the slot lookup in txtTerminalNum_TextChanged, and the
        /// writes in btnSave_Click and btnDelete_Click.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// Set through CurrRow; when it is not null the form is in edit mode, and Load,
        /// btnSave_Click and the Delete button's visibility all depend on it.
        /// </summary>
        private DataGridViewRow _CurrRow = null;
        /// <summary>
        /// Eight entries: the seven weekday boxes in order, then chkHoliday at index 7.
        /// </summary>
        private CheckBox[] MyWeek = null;
        /// <summary>
        /// Row k holds the start picker (column 0) and end picker (column 1) of interval k+1,
        /// matching MyTime[k].
        /// </summary>
        private DateTimePicker[,] MyTimeValue = null;
        private CheckBox[] MyTime = null;

        /// <summary>
        /// The arrays must be built first, because ticking MyTime entries below raises chkChange,
        /// which indexes MyTime and MyTimeValue.
        /// </summary>
        private void frmTimeSet_Load(object sender, EventArgs e)
        {
            MyWeek = new CheckBox[8];
            MyWeek[0] = this.chkWeek1;
            MyWeek[1] = this.chkWeek2;
            MyWeek[2] = this.chkWeek3;
            MyWeek[3] = this.chkWeek4;
            MyWeek[4] = this.chkWeek5;
            MyWeek[5] = this.chkWeek6;
            MyWeek[6] = this.chkWeek7;
            MyWeek[7] = this.chkHoliday;

            MyTime = new CheckBox[7];
            MyTime[0] = this.chkArea1;
            MyTime[1] = this.chkArea2;
            MyTime[2] = this.chkArea3;
            MyTime[3] = this.chkArea4;
            MyTime[4] = this.chkArea5;
            MyTime[5] = this.chkArea6;
            MyTime[6] = this.chkArea7;

            MyTimeValue = new DateTimePicker[7, 2];
            MyTimeValue[0, 0] = this.dtpArea11;
            MyTimeValue[0, 1] = this.dtpArea12;
            MyTimeValue[1, 0] = this.dtpArea21;
            MyTimeValue[1, 1] = this.dtpArea22;
            MyTimeValue[2, 0] = this.dtpArea31;
            MyTimeValue[2, 1] = this.dtpArea32;
            MyTimeValue[3, 0] = this.dtpArea41;
            MyTimeValue[3, 1] = this.dtpArea42;
            MyTimeValue[4, 0] = this.dtpArea51;
            MyTimeValue[4, 1] = this.dtpArea52;
            MyTimeValue[5, 0] = this.dtpArea61;
            MyTimeValue[5, 1] = this.dtpArea62;
            MyTimeValue[6, 0] = this.dtpArea71;
            MyTimeValue[6, 1] = this.dtpArea72;


            if (_CurrRow != null)
            {
                // Detaches the handler before setting the terminal text, so the combo isn't
                // rebuilt and stripped of the slot numbers this terminal already uses, including
                // the one being edited.
                txtTerminalNum.TextChanged -= new EventHandler(txtTerminalNum_TextChanged);

                // Slot numbers run from 2 to MaxTimeNum - 1, which gives 126 entries, or 62 when
                // the version string starts with "1111" or "9999".
                int MaxTimeNum = 128;
                gFunction.NormalFunction fc = new gFunction.NormalFunction();
                if (fc.GetVersion().StartsWith("1111") || fc.GetVersion().StartsWith("9999")) MaxTimeNum = 64;
                for (int i = 2; i < MaxTimeNum; i++) cmbTimeNum.Items.Add(i.ToString());

                btnSelect.Enabled = false;
                txtTerminalNum.Text = _CurrRow.Cells["TerminalNum"].Value.ToString();
                cmbTimeNum.Text = _CurrRow.Cells["TimeNum"].Value.ToString();
                cmbTimeNum.Enabled = false;

                // The row's columns are read by position. Cells 3 to 9 are the weekday flags for
                // MyWeek[0..6], and cells 11 to 17 are "start-end" strings for the seven
                // intervals. For example, i = 3 reads cell 3 and cell 11 "08:00-12:00", ticks
                // chkArea1, and sets the pickers to 08:00 and 12:00.
                for (int i = 3; i < 10; i++)
                {
                    MyWeek[i - 3].Checked = Convert.ToBoolean(_CurrRow.Cells[i].Value);
                    if (_CurrRow.Cells[i + 8].Value.ToString().Length > 0)
                    {
                        MyTime[i - 3].Checked = true;
                        MyTimeValue[i - 3, 0].Text = _CurrRow.Cells[i + 8].Value.ToString().Split('-')[0];
                        MyTimeValue[i - 3, 1].Text = _CurrRow.Cells[i + 8].Value.ToString().Split('-')[1];
                    }
                }
                // Cell 10 holds the holiday flag.
                MyWeek[7].Checked = Convert.ToBoolean(_CurrRow.Cells[10].Value);
            }
            else
            {
                btnDelete.Visible = false;
            }

            // Role 1 is read-only, so both write buttons are hidden whatever the mode.
            if (frmLogin.GetOperaRole() == 1) //只读
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
        }

        private void btnHoliday_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal.frmHolidayList frm = new IxroTia.Terminal.frmHolidayList();
            frm.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            long TerminalNum;
            // Underscores are removed before parsing, matching the stripping that btnSelect_Click
            // does.
            if (txtTerminalNum.Text.Length == 0 || !long.TryParse(txtTerminalNum.Text.Trim().Replace("_", ""), out TerminalNum))
            {
                MessageBox.Show("请选取待设置的控制器！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSelect.Focus();
                return;
            }

            if (cmbTimeNum.SelectedItem == null)
            {
                MessageBox.Show("请选择时段编号", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbTimeNum.Focus();
                return;
            }

            // An unticked interval is stored as "00:00-00:00", which the checks below treat as
            // unused.
            string[] TimeValue = new string[7];
            TimeValue[0] = chkArea1.Checked ? dtpArea11.Text + "-" + dtpArea12.Text : "00:00-00:00";
            TimeValue[1] = chkArea2.Checked ? dtpArea21.Text + "-" + dtpArea22.Text : "00:00-00:00";
            TimeValue[2] = chkArea3.Checked ? dtpArea31.Text + "-" + dtpArea32.Text : "00:00-00:00";
            TimeValue[3] = chkArea4.Checked ? dtpArea41.Text + "-" + dtpArea42.Text : "00:00-00:00";
            TimeValue[4] = chkArea5.Checked ? dtpArea51.Text + "-" + dtpArea52.Text : "00:00-00:00";
            TimeValue[5] = chkArea6.Checked ? dtpArea61.Text + "-" + dtpArea62.Text : "00:00-00:00";
            TimeValue[6] = chkArea7.Checked ? dtpArea71.Text + "-" + dtpArea72.Text : "00:00-00:00";

            // The loop stops at the first interval that isn't all zero. It reaches the message
            // only when index 6 is also "00:00-00:00", that is, when every interval is unused.
            for (int i = 0; i < 7; i++)
            {
                if (TimeValue[i] != "00:00-00:00") break;
                if (i == 6) { MessageBox.Show("请至少让一个时区有效！\r\n\r\n起始时间和结束时间都为“00：00”视为无效时区！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            }

            for (int i = 0; i < 7; i++)
            {
                // Plain string comparison works here because the pickers' "HH:mm" format is
                // zero-padded and fixed width; "08:00" compared with "12:00" sorts correctly.
                // Equal start and end pass this check.
                if (TimeValue[i].Split('-')[0].CompareTo(TimeValue[i].Split('-')[1]) > 0)
                {
                    MessageBox.Show("时区" + (i + 1).ToString() + "内的结束时间必须大于起始时间！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Flattens the intervals into start1, end1, start2, end2 and so on, so that ordering
            // across intervals can be checked pairwise.
            string[] AscOrder = new string[14];
            for (int i = 0; i < TimeValue.Length; i++)
            {
                AscOrder[i * 2] = TimeValue[i].Split('-')[0];
                AscOrder[i * 2 + 1] = TimeValue[i].Split('-')[1];
            }



            // Each time must not be later than the next one. A next value of "00:00" is skipped,
            // so a used interval followed by unused ones passes; for example "12:00" followed by
            // "00:00" is not reported.
            for (int i = 0; i < AscOrder.Length - 1; i++)
            {
                if (AscOrder[i].CompareTo(AscOrder[i + 1]) > 0 && AscOrder[i + 1] != "00:00")
                {
                    MessageBox.Show("时段设置的时间应按升序排列！\r\n\r\n出错处：" + AscOrder[i] + ">" + AscOrder[i + 1], "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (!chkWeek1.Checked && !chkWeek2.Checked && !chkWeek3.Checked && !chkWeek4.Checked && !chkWeek5.Checked && !chkWeek6.Checked && !chkWeek7.Checked && !chkHoliday.Checked)
            {
                MessageBox.Show("请至少选择一条周有效信息！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The Insert is built by default and is replaced by an Update when editing. The Update
            // keeps TerminalNum and TimeNum as the key and rewrites every other column.
            string SQL = "Insert into sTimeArea(TerminalNum,TimeNum,Week1,Week2,Week3,Week4,Week5,Week6,Week7,Holiday";
            SQL += ",sTime1,eTime1,sTime2,eTime2,sTime3,eTime3,sTime4,eTime4,sTime5,eTime5,sTime6,eTime6,sTime7,eTime7) Values(";
            SQL += TerminalNum + "," + cmbTimeNum.Text + "," + Convert.ToInt32(chkWeek1.Checked) + "," + Convert.ToInt32(chkWeek2.Checked) + "," + Convert.ToInt32(chkWeek3.Checked) + "," + Convert.ToInt32(chkWeek4.Checked) + "," + Convert.ToInt32(chkWeek5.Checked) + "," + Convert.ToInt32(chkWeek6.Checked) + "," + Convert.ToInt32(chkWeek7.Checked) + "," + Convert.ToInt32(chkHoliday.Checked)
                + ",'" + TimeValue[0].Split('-')[0] + "','" + TimeValue[0].Split('-')[1] + "','" + TimeValue[1].Split('-')[0] + "','" + TimeValue[1].Split('-')[1] + "','" + TimeValue[2].Split('-')[0] + "','" + TimeValue[2].Split('-')[1] + "','" + TimeValue[3].Split('-')[0] + "','" + TimeValue[3].Split('-')[1] + "','" + TimeValue[4].Split('-')[0] + "','" + TimeValue[4].Split('-')[1] + "','" + TimeValue[5].Split('-')[0] + "','" + TimeValue[5].Split('-')[1] + "','" + TimeValue[6].Split('-')[0] + "','" + TimeValue[6].Split('-')[1] + "')";

            if (_CurrRow != null)
            {
                SQL = "Update sTimeArea Set Week1 = " + Convert.ToInt32(chkWeek1.Checked) + ",Week2 = " + Convert.ToInt32(chkWeek2.Checked) + ",Week3 = " + Convert.ToInt32(chkWeek3.Checked) + ",Week4 = " + Convert.ToInt32(chkWeek4.Checked) + ",Week5 = " + Convert.ToInt32(chkWeek5.Checked) + ",Week6 = " + Convert.ToInt32(chkWeek6.Checked) + ",Week7 = " + Convert.ToInt32(chkWeek7.Checked) + ",Holiday = " + Convert.ToInt32(chkHoliday.Checked)
                    + ",sTime1 = '" + TimeValue[0].Split('-')[0] + "',eTime1 = '" + TimeValue[0].Split('-')[1] + "',sTime2 = '" + TimeValue[1].Split('-')[0] + "',eTime2 = '" + TimeValue[1].Split('-')[1] + "',sTime3 = '" + TimeValue[2].Split('-')[0] + "',eTime3 = '" + TimeValue[2].Split('-')[1] + "',sTime4 = '" + TimeValue[3].Split('-')[0] + "',eTime4 = '" + TimeValue[3].Split('-')[1] + "',sTime5 = '" + TimeValue[4].Split('-')[0] + "',eTime5 = '" + TimeValue[4].Split('-')[1] + "',sTime6 = '" + TimeValue[5].Split('-')[0] + "',eTime6 = '" + TimeValue[5].Split('-')[1] + "',sTime7 = '" + TimeValue[6].Split('-')[0] + "',eTime7 = '" + TimeValue[6].Split('-')[1] + "'";
                SQL += " Where TimeNum = " + cmbTimeNum.Text + " and TerminalNum = " + TerminalNum;
            }

            int Result = dal.UpdateRecordset(SQL);
            // Setting DialogResult closes the modal form and tells the caller that a row was
            // written.
            if (Result > 0) this.DialogResult = DialogResult.OK;
            else MessageBox.Show("信息保存失败！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除当前信息吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            long TerminalNum;
            // Unlike btnSave_Click, underscores are not removed here before parsing.
            if (!long.TryParse(txtTerminalNum.Text.Trim(), out TerminalNum))
            {
                MessageBox.Show("信息删除失败！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Deletes by the combo's selected slot. The Delete button is visible only in edit
            // mode, where Load fixed the combo to the row's TimeNum.
            int Result = dal.UpdateRecordset("Delete from sTimeArea Where TimeNum = " + cmbTimeNum.SelectedItem + " and TerminalNum = " + TerminalNum);
            if (Result > 0) this.DialogResult = DialogResult.OK;
            else MessageBox.Show("信息删除失败！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 设置时区复选状态
        /// </summary>
        private void chkChange(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // The interval index comes from the last character of the control's name: chkArea2
            // gives idx 1, which enables or disables chkArea3 and its two pickers. chkArea7 gives
            // idx 6 and has no next interval. Only Enabled is changed; the next box keeps its
            // Checked state.
            int idx = Convert.ToInt32(chk.Name.Substring(chk.Name.Length - 1)) - 1;
            if (idx < MyTime.Length - 1)
            {
                MyTime[idx + 1].Enabled = chk.Checked;
                MyTimeValue[idx + 1, 0].Enabled = chk.Checked;
                MyTimeValue[idx + 1, 1].Enabled = chk.Checked;
            }
        }

        /// <summary>
        /// Setting this raises txtTerminalNum_TextChanged, because the handler is attached in
        /// InitializeComponent, so the list of free slots is rebuilt right away.
        /// </summary>
        public string CurrTerminalNum
        {
            set { txtTerminalNum.Text = value; }
        }

        /// <summary>
        /// Must be set before the form loads, since only frmTimeSet_Load reads it.
        /// </summary>
        public DataGridViewRow CurrRow
        {
            set { _CurrRow = value; }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal.frmTerminalList frm = new IxroTia.Terminal.frmTerminalList();
            frm.ShowTerminalSingle = true;
            frm.MultiSelect = false;
            frm.ShowDialog();

            // Assigning the text raises txtTerminalNum_TextChanged, which rebuilds the combo for
            // the chosen terminal.
            this.txtTerminalNum.Text = frm.TerminalNumList.Replace("_", "");
        }

        /// <summary>
        /// Fills the combo with the slot numbers this terminal does not yet use: the full range,
        /// minus each TimeNum already in sTimeArea for it. When every number is taken, nothing is
        /// selected, and btnSave_Click then rejects the save.
        /// </summary>
        private void txtTerminalNum_TextChanged(object sender, EventArgs e)
        {
            long TerminalNum;
            if (txtTerminalNum.Text.Length == 0 || !long.TryParse(txtTerminalNum.Text.Trim().Replace("_", ""), out TerminalNum)) return;

            cmbTimeNum.Items.Clear();
            int MaxTimeNum = 128;
            gFunction.NormalFunction fc = new gFunction.NormalFunction();
            if (fc.GetVersion().StartsWith("1111") || fc.GetVersion().StartsWith("9999")) MaxTimeNum = 64;
            for (int i = 2; i < MaxTimeNum; i++) cmbTimeNum.Items.Add(i.ToString());
            DataSet ds = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = " + TerminalNum + " Order by TimeNum");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++) cmbTimeNum.Items.Remove(ds.Tables[0].Rows[i]["TimeNum"].ToString());
            ds.Dispose();

            if (cmbTimeNum.Items.Count > 0) cmbTimeNum.SelectedIndex = 0;
        }
    }
}
