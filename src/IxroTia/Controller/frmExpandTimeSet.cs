/*
 * Edits one record of the sTimeAreaExpand table, which holds a controller's terminal number, a
 * time number from 128 to 255 and 32 time-range columns. Those columns are eight day groups
 * (Monday to Sunday, then holidays), each with four start-end ranges. The caller may set CurrRow
 * before the dialog loads to get edit mode: fields are filled from that grid row, the terminal and
 * number are locked, and Save runs an UPDATE. Without CurrRow the form is in add mode: picking a
 * terminal offers only unused numbers, and Save runs an INSERT. Save and Delete close the dialog
 * with DialogResult.OK only when the statement affects at least one row.
 */
namespace IxroTia.Controller
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmExpandTimeSet : Form
    {
        private Button btnDelete;
        private Button btnSave;
        private Button btnSelect;
        private ComboBox cmbTimeNum;
        private IContainer components = null;
        /// <summary>
        /// Data access object through which every query and update on this form is run.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker10;
        private DateTimePicker dateTimePicker11;
        private DateTimePicker dateTimePicker12;
        private DateTimePicker dateTimePicker13;
        private DateTimePicker dateTimePicker14;
        private DateTimePicker dateTimePicker15;
        private DateTimePicker dateTimePicker16;
        private DateTimePicker dateTimePicker17;
        private DateTimePicker dateTimePicker18;
        private DateTimePicker dateTimePicker19;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker20;
        private DateTimePicker dateTimePicker21;
        private DateTimePicker dateTimePicker22;
        private DateTimePicker dateTimePicker23;
        private DateTimePicker dateTimePicker24;
        private DateTimePicker dateTimePicker25;
        private DateTimePicker dateTimePicker26;
        private DateTimePicker dateTimePicker27;
        private DateTimePicker dateTimePicker28;
        private DateTimePicker dateTimePicker29;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker30;
        private DateTimePicker dateTimePicker31;
        private DateTimePicker dateTimePicker32;
        private DateTimePicker dateTimePicker33;
        private DateTimePicker dateTimePicker34;
        private DateTimePicker dateTimePicker35;
        private DateTimePicker dateTimePicker36;
        private DateTimePicker dateTimePicker37;
        private DateTimePicker dateTimePicker38;
        private DateTimePicker dateTimePicker39;
        private DateTimePicker dateTimePicker4;
        private DateTimePicker dateTimePicker40;
        private DateTimePicker dateTimePicker41;
        private DateTimePicker dateTimePicker42;
        private DateTimePicker dateTimePicker43;
        private DateTimePicker dateTimePicker44;
        private DateTimePicker dateTimePicker45;
        private DateTimePicker dateTimePicker46;
        private DateTimePicker dateTimePicker47;
        private DateTimePicker dateTimePicker48;
        private DateTimePicker dateTimePicker49;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker50;
        private DateTimePicker dateTimePicker51;
        private DateTimePicker dateTimePicker52;
        private DateTimePicker dateTimePicker53;
        private DateTimePicker dateTimePicker54;
        private DateTimePicker dateTimePicker55;
        private DateTimePicker dateTimePicker56;
        private DateTimePicker dateTimePicker6;
        private DateTimePicker dateTimePicker7;
        private DateTimePicker dateTimePicker8;
        private DateTimePicker dateTimePicker9;
        /// <summary>
        /// Grid row being edited; null means add mode, and both Load and Save branch on it.
        /// </summary>
        private DataGridViewRow _CurrRow = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private GroupBox groupBox9;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label3;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox txtTerminalNum;
        private DateTimePicker dtpArea11;
        private DateTimePicker dtpArea12;
        private DateTimePicker dtpArea21;
        private DateTimePicker dtpArea22;
        private DateTimePicker dtpArea31;
        private DateTimePicker dtpArea32;
        private DateTimePicker dtpArea41;
        private DateTimePicker dtpArea42;
        /// <summary>
        /// An 8x8 grid of pickers built in Load, so it is null before the form loads. Each row is
        /// one day group in column order TimeArea1x..TimeArea8x. Each pair of columns is the start
        /// and end of one range, with the ranges running top to bottom.
        /// </summary>
        private DateTimePicker[,] TimeArea;

        public frmExpandTimeSet()
        {
            this.InitializeComponent();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Any answer other than Cancel goes ahead with the delete.
            if (MessageBox.Show("确定删除当前信息吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.Cancel)
            {
                // Deletes by terminal and time number. Text that is not all digits becomes NULL
                // through SqlNumber, so the comparison matches no rows and the failure message is
                // shown.
                if (this.dal.UpdateRecordset("Delete from sTimeAreaExpand Where TimeNum = " + SqlNumber(this.cmbTimeNum.Text) + " and TerminalNum = " + SqlNumber(this.txtTerminalNum.Text.Trim())) > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("信息删除失败！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The terminal must be chosen first; the number check relies on the combo having been
            // filled once a terminal is set.
            if (this.txtTerminalNum.Text.Length == 0)
            {
                MessageBox.Show("请选取待设置的控制器！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.btnSelect.Focus();
            }
            else if (this.cmbTimeNum.SelectedItem == null)
            {
                MessageBox.Show("请选择时段编号", "保存", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.cmbTimeNum.Focus();
            }
            else
            {
                // Starts the INSERT column list: terminal, number, then TimeArea11..TimeArea84,
                // with the first digit giving the day row and the second the range.
                string str = "Insert into sTimeAreaExpand(TerminalNum,TimeNum,TimeArea11,TimeArea12,TimeArea13,TimeArea14";
                str = ((((str + ",TimeArea21,TimeArea22,TimeArea23,TimeArea24,TimeArea31,TimeArea32,TimeArea33,TimeArea34") + ",TimeArea41,TimeArea42,TimeArea43,TimeArea44,TimeArea51,TimeArea52,TimeArea53,TimeArea54") + ",TimeArea61,TimeArea62,TimeArea63,TimeArea64,TimeArea71,TimeArea72,TimeArea73,TimeArea74") + ",TimeArea81,TimeArea82,TimeArea83,TimeArea84") + ") Values(" + SqlNumber(this.txtTerminalNum.Text.Trim()) + "," + SqlNumber(this.cmbTimeNum.Text) + ",";
                for (int i = 0; i < this.TimeArea.GetLength(0); i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // Each value is start and end text joined by a dash, such as
                        // '08:00-12:00', because the pickers use the HH:mm format. Column j*2 is
                        // the start and j*2+1 the end.
                        str = str + "'" + this.TimeArea[i, j * 2].Text + "-" + this.TimeArea[i, (j * 2) + 1].Text + "',";
                    }
                }
                // Drops the trailing comma left by the loop and closes the VALUES list.
                str = str.Substring(0, str.Length - 1) + ")";
                // In edit mode the INSERT text is thrown away and rebuilt as an UPDATE of the same
                // 32 columns.
                if (this._CurrRow != null)
                {
                    str = "Update sTimeAreaExpand Set ";
                    for (int k = 0; k < this.TimeArea.GetLength(0); k++)
                    {
                        for (int m = 0; m < 4; m++)
                        {
                            // Builds the column name from one-based indexes, so k=2, m=0 gives
                            // TimeArea31 with the third day row's first range.
                            str = str + "TimeArea" + ((k + 1)) + ((m + 1)) + " = '" + this.TimeArea[k, m * 2].Text + "-" + this.TimeArea[k, (m * 2) + 1].Text + "',";
                        }
                    }
                    // Removes the trailing comma before the WHERE clause is added.
                    str = str.Substring(0, str.Length - 1);
                    str = str + " Where TerminalNum = " + SqlNumber(this.txtTerminalNum.Text.Trim()) + " and TimeNum = " + SqlNumber(this.cmbTimeNum.Text.Trim());
                }
                // One or more affected rows counts as success; zero rows, for example an UPDATE
                // whose keys became NULL, shows the failure message.
                if (this.dal.UpdateRecordset(str) > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("信息保存失败！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Opens the terminal list in single-selection mode.
            Terminal.frmTerminalList list = new Terminal.frmTerminalList {
                ShowTerminalSingle = true,
                MultiSelect = false
            };
            list.ShowDialog();
            // Setting the text fires txtTerminalNum_TextChanged, which rebuilds the time-number
            // list for the new terminal.
            this.txtTerminalNum.Text = list.TerminalNumList.Replace("_", "");
        }

        private void txtTerminalNum_TextChanged(object sender, EventArgs e)
        {
            // An empty terminal leaves the combo unchanged.
            if (this.txtTerminalNum.Text.Length != 0)
            {
                this.cmbTimeNum.Items.Clear();
                // Offers all 128 numbers from 128 to 255 as decimal strings.
                for (int i = 0x80; i < 0x100; i++)
                {
                    this.cmbTimeNum.Items.Add(i.ToString());
                }
                DataSet set = this.dal.GetDataSet("Select * from sTimeAreaExpand Where TerminalNum = " + SqlNumber(this.txtTerminalNum.Text.Trim()) + " Order by TimeNum");
                for (int j = 0; j < set.Tables[0].Rows.Count; j++)
                {
                    // Removes numbers already stored for this terminal by matching their string
                    // form. If rows 128 and 130 exist, the list starts at 129.
                    this.cmbTimeNum.Items.Remove(set.Tables[0].Rows[j]["TimeNum"].ToString());
                }
                set.Dispose();
                // When all 128 numbers are in use nothing is selected, so Save stops at the
                // time-number check.
                if (this.cmbTimeNum.Items.Count > 0)
                {
                    this.cmbTimeNum.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns the text unchanged only if every character is an ASCII digit, otherwise "NULL".
        /// For example "42" gives 42, while "", "-1", "4.2" and "12a" all give NULL. Its result is
        /// concatenated directly into SQL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "NULL";
            }
            foreach (char c in value)
            {
                if ((c < '0') || (c > '9'))
                {
                    return "NULL";
                }
            }
            return value;
        }

        /// <summary>
        /// Write-only; assigning it fires the TextChanged handler unless Load has already detached
        /// it.
        /// </summary>
        public string CurrTerminalNum
        {
            set
            {
                this.txtTerminalNum.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must be set before the form loads for edit mode to take effect.
        /// </summary>
        public DataGridViewRow CurrRow
        {
            set
            {
                this._CurrRow = value;
            }
        }

        private void frmExpandTimeSet_Load(object sender, EventArgs e)
        {
            // Rows follow the day order of the table columns, not the layout order of the group
            // boxes. Row 4 is the Friday box (dateTimePicker56..49), which sits at the lower left.
            // Within each row the pickers go start, end, start, end from top to bottom.
            this.TimeArea = new DateTimePicker[,] { 
                { this.dtpArea11, this.dtpArea12, this.dtpArea21, this.dtpArea22, this.dtpArea31, this.dtpArea32, this.dtpArea41, this.dtpArea42 }, 
                { this.dateTimePicker8, this.dateTimePicker7, this.dateTimePicker6, this.dateTimePicker5, this.dateTimePicker4, this.dateTimePicker3, this.dateTimePicker2, this.dateTimePicker1 }, 
                { this.dateTimePicker16, this.dateTimePicker15, this.dateTimePicker14, this.dateTimePicker13, this.dateTimePicker12, this.dateTimePicker11, this.dateTimePicker10, this.dateTimePicker9 }, 
                { this.dateTimePicker24, this.dateTimePicker23, this.dateTimePicker22, this.dateTimePicker21, this.dateTimePicker20, this.dateTimePicker19, this.dateTimePicker18, this.dateTimePicker17 }, 
                { this.dateTimePicker56, this.dateTimePicker55, this.dateTimePicker54, this.dateTimePicker53, this.dateTimePicker52, this.dateTimePicker51, this.dateTimePicker50, this.dateTimePicker49 }, 
                { this.dateTimePicker48, this.dateTimePicker47, this.dateTimePicker46, this.dateTimePicker45, this.dateTimePicker44, this.dateTimePicker43, this.dateTimePicker42, this.dateTimePicker41 }, 
                { this.dateTimePicker40, this.dateTimePicker39, this.dateTimePicker38, this.dateTimePicker37, this.dateTimePicker36, this.dateTimePicker35, this.dateTimePicker34, this.dateTimePicker33 }, 
                { this.dateTimePicker32, this.dateTimePicker31, this.dateTimePicker30, this.dateTimePicker29, this.dateTimePicker28, this.dateTimePicker27, this.dateTimePicker26, this.dateTimePicker25 }
             };
            if (this._CurrRow != null)
            {
                // Detached so that loading the terminal does not rebuild the combo. A rebuild
                // would filter out this row's own number, which already exists in the table, and
                // the DropDownList combo could then not select it.
                this.txtTerminalNum.TextChanged -= new EventHandler(this.txtTerminalNum_TextChanged);
                // Fills the full unfiltered range so the stored number can be selected.
                for (int i = 0x80; i < 0x100; i++)
                {
                    this.cmbTimeNum.Items.Add(i.ToString());
                }
                this.btnSelect.Enabled = false;
                this.txtTerminalNum.Text = this._CurrRow.Cells["TerminalNum"].Value.ToString();
                this.cmbTimeNum.Text = this._CurrRow.Cells["TimeNum"].Value.ToString();
                this.cmbTimeNum.Enabled = false;
                for (int j = 1; j <= 8; j++)
                {
                    for (int k = 1; k <= 4; k++)
                    {
                        // Grid cells are named Time plus the two one-based digits, for example
                        // Time23. An empty cell means an unset range.
                        if (this._CurrRow.Cells["Time" + j + k].Value.ToString().Length > 0)
                        {
                            // Splits on the dash, so "08:00-12:00" sets the start picker to 08:00
                            // and the end picker to 12:00.
                            this.TimeArea[j - 1, (k - 1) * 2].Text = this._CurrRow.Cells["Time" + j + k].Value.ToString().Split(new char[] { '-' })[0];
                            this.TimeArea[j - 1, ((k - 1) * 2) + 1].Text = this._CurrRow.Cells["Time" + j + k].Value.ToString().Split(new char[] { '-' })[1];
                        }
                        else
                        {
                            // Unset ranges show as 00:00-00:00 and are saved back in that form.
                            this.TimeArea[j - 1, (k - 1) * 2].Text = "00:00";
                            this.TimeArea[j - 1, ((k - 1) * 2) + 1].Text = "00:00";
                        }
                    }
                }
            }
            else
            {
                // Delete is only offered for an existing record.
                this.btnDelete.Visible = false;
            }
            // Operators whose role is 1 get a view-only form with no Save or Delete.
            if (frmLogin.GetOperaRole() == 1)
            {
                this.btnSave.Visible = false;
                this.btnDelete.Visible = false;
            }
        }

        /// <summary>
        /// Lays out the nine group boxes and their pickers. Every picker shows HH:mm with up-down
        /// arrows and starts at midnight, so only the time part is used. The Load handler that
        /// builds TimeArea is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new GroupBox();
            this.dtpArea42 = new DateTimePicker();
            this.label5 = new Label();
            this.dtpArea41 = new DateTimePicker();
            this.dtpArea32 = new DateTimePicker();
            this.label4 = new Label();
            this.dtpArea31 = new DateTimePicker();
            this.dtpArea22 = new DateTimePicker();
            this.label3 = new Label();
            this.dtpArea21 = new DateTimePicker();
            this.dtpArea12 = new DateTimePicker();
            this.label2 = new Label();
            this.dtpArea11 = new DateTimePicker();
            this.groupBox1 = new GroupBox();
            this.btnSelect = new Button();
            this.txtTerminalNum = new TextBox();
            this.label9 = new Label();
            this.cmbTimeNum = new ComboBox();
            this.label1 = new Label();
            this.btnDelete = new Button();
            this.btnSave = new Button();
            this.groupBox2 = new GroupBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.label6 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker3 = new DateTimePicker();
            this.label7 = new Label();
            this.dateTimePicker4 = new DateTimePicker();
            this.dateTimePicker5 = new DateTimePicker();
            this.label8 = new Label();
            this.dateTimePicker6 = new DateTimePicker();
            this.dateTimePicker7 = new DateTimePicker();
            this.label10 = new Label();
            this.dateTimePicker8 = new DateTimePicker();
            this.groupBox4 = new GroupBox();
            this.dateTimePicker9 = new DateTimePicker();
            this.label11 = new Label();
            this.dateTimePicker10 = new DateTimePicker();
            this.dateTimePicker11 = new DateTimePicker();
            this.label12 = new Label();
            this.dateTimePicker12 = new DateTimePicker();
            this.dateTimePicker13 = new DateTimePicker();
            this.label13 = new Label();
            this.dateTimePicker14 = new DateTimePicker();
            this.dateTimePicker15 = new DateTimePicker();
            this.label14 = new Label();
            this.dateTimePicker16 = new DateTimePicker();
            this.groupBox5 = new GroupBox();
            this.dateTimePicker17 = new DateTimePicker();
            this.label15 = new Label();
            this.dateTimePicker18 = new DateTimePicker();
            this.dateTimePicker19 = new DateTimePicker();
            this.label16 = new Label();
            this.dateTimePicker20 = new DateTimePicker();
            this.dateTimePicker21 = new DateTimePicker();
            this.label17 = new Label();
            this.dateTimePicker22 = new DateTimePicker();
            this.dateTimePicker23 = new DateTimePicker();
            this.label18 = new Label();
            this.dateTimePicker24 = new DateTimePicker();
            this.groupBox6 = new GroupBox();
            this.dateTimePicker25 = new DateTimePicker();
            this.label19 = new Label();
            this.dateTimePicker26 = new DateTimePicker();
            this.dateTimePicker27 = new DateTimePicker();
            this.label20 = new Label();
            this.dateTimePicker28 = new DateTimePicker();
            this.dateTimePicker29 = new DateTimePicker();
            this.label21 = new Label();
            this.dateTimePicker30 = new DateTimePicker();
            this.dateTimePicker31 = new DateTimePicker();
            this.label22 = new Label();
            this.dateTimePicker32 = new DateTimePicker();
            this.groupBox7 = new GroupBox();
            this.dateTimePicker33 = new DateTimePicker();
            this.label23 = new Label();
            this.dateTimePicker34 = new DateTimePicker();
            this.dateTimePicker35 = new DateTimePicker();
            this.label24 = new Label();
            this.dateTimePicker36 = new DateTimePicker();
            this.dateTimePicker37 = new DateTimePicker();
            this.label25 = new Label();
            this.dateTimePicker38 = new DateTimePicker();
            this.dateTimePicker39 = new DateTimePicker();
            this.label26 = new Label();
            this.dateTimePicker40 = new DateTimePicker();
            this.groupBox8 = new GroupBox();
            this.dateTimePicker41 = new DateTimePicker();
            this.label27 = new Label();
            this.dateTimePicker42 = new DateTimePicker();
            this.dateTimePicker43 = new DateTimePicker();
            this.label28 = new Label();
            this.dateTimePicker44 = new DateTimePicker();
            this.dateTimePicker45 = new DateTimePicker();
            this.label29 = new Label();
            this.dateTimePicker46 = new DateTimePicker();
            this.dateTimePicker47 = new DateTimePicker();
            this.label30 = new Label();
            this.dateTimePicker48 = new DateTimePicker();
            this.groupBox9 = new GroupBox();
            this.dateTimePicker49 = new DateTimePicker();
            this.label31 = new Label();
            this.dateTimePicker50 = new DateTimePicker();
            this.dateTimePicker51 = new DateTimePicker();
            this.label32 = new Label();
            this.dateTimePicker52 = new DateTimePicker();
            this.dateTimePicker53 = new DateTimePicker();
            this.label33 = new Label();
            this.dateTimePicker54 = new DateTimePicker();
            this.dateTimePicker55 = new DateTimePicker();
            this.label34 = new Label();
            this.dateTimePicker56 = new DateTimePicker();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            base.SuspendLayout();
            this.groupBox3.Controls.Add(this.dtpArea42);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.dtpArea41);
            this.groupBox3.Controls.Add(this.dtpArea32);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.dtpArea31);
            this.groupBox3.Controls.Add(this.dtpArea22);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.dtpArea21);
            this.groupBox3.Controls.Add(this.dtpArea12);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.dtpArea11);
            this.groupBox3.Location = new Point(12, 0x4d);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0xa3, 0x8a);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "周一有效刷卡区间";
            this.dtpArea42.CustomFormat = "HH:mm";
            this.dtpArea42.Format = DateTimePickerFormat.Custom;
            this.dtpArea42.Location = new Point(0x59, 0x68);
            this.dtpArea42.Name = "dtpArea42";
            this.dtpArea42.ShowUpDown = true;
            this.dtpArea42.Size = new Size(0x39, 0x15);
            this.dtpArea42.TabIndex = 0x19;
            this.dtpArea42.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x4d, 0x6c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 0x18;
            this.label5.Text = "-";
            this.dtpArea41.CustomFormat = "HH:mm";
            this.dtpArea41.Format = DateTimePickerFormat.Custom;
            this.dtpArea41.Location = new Point(0x11, 0x68);
            this.dtpArea41.Name = "dtpArea41";
            this.dtpArea41.ShowUpDown = true;
            this.dtpArea41.Size = new Size(0x39, 0x15);
            this.dtpArea41.TabIndex = 0x17;
            this.dtpArea41.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dtpArea32.CustomFormat = "HH:mm";
            this.dtpArea32.Format = DateTimePickerFormat.Custom;
            this.dtpArea32.Location = new Point(0x59, 0x4f);
            this.dtpArea32.Name = "dtpArea32";
            this.dtpArea32.ShowUpDown = true;
            this.dtpArea32.Size = new Size(0x39, 0x15);
            this.dtpArea32.TabIndex = 0x16;
            this.dtpArea32.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x4d, 0x53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(11, 12);
            this.label4.TabIndex = 0x15;
            this.label4.Text = "-";
            this.dtpArea31.CustomFormat = "HH:mm";
            this.dtpArea31.Format = DateTimePickerFormat.Custom;
            this.dtpArea31.Location = new Point(0x11, 0x4f);
            this.dtpArea31.Name = "dtpArea31";
            this.dtpArea31.ShowUpDown = true;
            this.dtpArea31.Size = new Size(0x39, 0x15);
            this.dtpArea31.TabIndex = 20;
            this.dtpArea31.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dtpArea22.CustomFormat = "HH:mm";
            this.dtpArea22.Format = DateTimePickerFormat.Custom;
            this.dtpArea22.Location = new Point(0x59, 0x36);
            this.dtpArea22.Name = "dtpArea22";
            this.dtpArea22.ShowUpDown = true;
            this.dtpArea22.Size = new Size(0x39, 0x15);
            this.dtpArea22.TabIndex = 0x13;
            this.dtpArea22.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x4d, 0x3a);
            this.label3.Name = "label3";
            this.label3.Size = new Size(11, 12);
            this.label3.TabIndex = 0x12;
            this.label3.Text = "-";
            this.dtpArea21.CustomFormat = "HH:mm";
            this.dtpArea21.Format = DateTimePickerFormat.Custom;
            this.dtpArea21.Location = new Point(0x11, 0x36);
            this.dtpArea21.Name = "dtpArea21";
            this.dtpArea21.ShowUpDown = true;
            this.dtpArea21.Size = new Size(0x39, 0x15);
            this.dtpArea21.TabIndex = 0x11;
            this.dtpArea21.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dtpArea12.CustomFormat = "HH:mm";
            this.dtpArea12.Format = DateTimePickerFormat.Custom;
            this.dtpArea12.Location = new Point(0x59, 0x1d);
            this.dtpArea12.Name = "dtpArea12";
            this.dtpArea12.ShowUpDown = true;
            this.dtpArea12.Size = new Size(0x39, 0x15);
            this.dtpArea12.TabIndex = 0x10;
            this.dtpArea12.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x4d, 0x21);
            this.label2.Name = "label2";
            this.label2.Size = new Size(11, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "-";
            this.dtpArea11.CustomFormat = "HH:mm";
            this.dtpArea11.Format = DateTimePickerFormat.Custom;
            this.dtpArea11.Location = new Point(0x11, 0x1d);
            this.dtpArea11.Name = "dtpArea11";
            this.dtpArea11.ShowUpDown = true;
            this.dtpArea11.Size = new Size(0x39, 0x15);
            this.dtpArea11.TabIndex = 14;
            this.dtpArea11.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.txtTerminalNum);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmbTimeNum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1ca, 0x3b);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.btnSelect.Location = new Point(0xe1, 20);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(0x2e, 0x17);
            this.btnSelect.TabIndex = 15;
            this.btnSelect.Text = "选取";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.txtTerminalNum.Location = new Point(0x6c, 0x15);
            this.txtTerminalNum.Name = "txtTerminalNum";
            this.txtTerminalNum.ReadOnly = true;
            this.txtTerminalNum.Size = new Size(0x6f, 0x15);
            this.txtTerminalNum.TabIndex = 14;
            this.txtTerminalNum.TextAlign = HorizontalAlignment.Center;
            this.txtTerminalNum.TextChanged += new EventHandler(this.txtTerminalNum_TextChanged);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x16, 0x19);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x59, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "设置的控制器：";
            this.cmbTimeNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTimeNum.FormattingEnabled = true;
            this.cmbTimeNum.Location = new Point(0x163, 0x16);
            this.cmbTimeNum.Name = "cmbTimeNum";
            this.cmbTimeNum.Size = new Size(0x55, 20);
            this.cmbTimeNum.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x125, 0x1a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "时段编号：";
            this.btnDelete.Location = new Point(0x10f, 0x179);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x39, 0x17);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSave.Location = new Point(0xc7, 0x179);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x39, 0x17);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.dateTimePicker2);
            this.groupBox2.Controls.Add(this.dateTimePicker3);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.dateTimePicker4);
            this.groupBox2.Controls.Add(this.dateTimePicker5);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.dateTimePicker6);
            this.groupBox2.Controls.Add(this.dateTimePicker7);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.dateTimePicker8);
            this.groupBox2.Location = new Point(0xb5, 0x4d);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0xa3, 0x8a);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "周二有效刷卡区间";
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(90, 0x68);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new Size(0x39, 0x15);
            this.dateTimePicker1.TabIndex = 0x19;
            this.dateTimePicker1.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x4e, 0x6c);
            this.label6.Name = "label6";
            this.label6.Size = new Size(11, 12);
            this.label6.TabIndex = 0x18;
            this.label6.Text = "-";
            this.dateTimePicker2.CustomFormat = "HH:mm";
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(0x12, 0x68);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new Size(0x39, 0x15);
            this.dateTimePicker2.TabIndex = 0x17;
            this.dateTimePicker2.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker3.CustomFormat = "HH:mm";
            this.dateTimePicker3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new Point(90, 0x4f);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.ShowUpDown = true;
            this.dateTimePicker3.Size = new Size(0x39, 0x15);
            this.dateTimePicker3.TabIndex = 0x16;
            this.dateTimePicker3.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x4e, 0x53);
            this.label7.Name = "label7";
            this.label7.Size = new Size(11, 12);
            this.label7.TabIndex = 0x15;
            this.label7.Text = "-";
            this.dateTimePicker4.CustomFormat = "HH:mm";
            this.dateTimePicker4.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker4.Location = new Point(0x12, 0x4f);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.ShowUpDown = true;
            this.dateTimePicker4.Size = new Size(0x39, 0x15);
            this.dateTimePicker4.TabIndex = 20;
            this.dateTimePicker4.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker5.CustomFormat = "HH:mm";
            this.dateTimePicker5.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker5.Location = new Point(90, 0x36);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.ShowUpDown = true;
            this.dateTimePicker5.Size = new Size(0x39, 0x15);
            this.dateTimePicker5.TabIndex = 0x13;
            this.dateTimePicker5.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x4e, 0x3a);
            this.label8.Name = "label8";
            this.label8.Size = new Size(11, 12);
            this.label8.TabIndex = 0x12;
            this.label8.Text = "-";
            this.dateTimePicker6.CustomFormat = "HH:mm";
            this.dateTimePicker6.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker6.Location = new Point(0x12, 0x36);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.ShowUpDown = true;
            this.dateTimePicker6.Size = new Size(0x39, 0x15);
            this.dateTimePicker6.TabIndex = 0x11;
            this.dateTimePicker6.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker7.CustomFormat = "HH:mm";
            this.dateTimePicker7.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker7.Location = new Point(90, 0x1d);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.ShowUpDown = true;
            this.dateTimePicker7.Size = new Size(0x39, 0x15);
            this.dateTimePicker7.TabIndex = 0x10;
            this.dateTimePicker7.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x4e, 0x21);
            this.label10.Name = "label10";
            this.label10.Size = new Size(11, 12);
            this.label10.TabIndex = 15;
            this.label10.Text = "-";
            this.dateTimePicker8.CustomFormat = "HH:mm";
            this.dateTimePicker8.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker8.Location = new Point(0x12, 0x1d);
            this.dateTimePicker8.Name = "dateTimePicker8";
            this.dateTimePicker8.ShowUpDown = true;
            this.dateTimePicker8.Size = new Size(0x39, 0x15);
            this.dateTimePicker8.TabIndex = 14;
            this.dateTimePicker8.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.groupBox4.Controls.Add(this.dateTimePicker9);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.dateTimePicker10);
            this.groupBox4.Controls.Add(this.dateTimePicker11);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.dateTimePicker12);
            this.groupBox4.Controls.Add(this.dateTimePicker13);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.dateTimePicker14);
            this.groupBox4.Controls.Add(this.dateTimePicker15);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.dateTimePicker16);
            this.groupBox4.Location = new Point(0x15e, 0x4d);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0xa3, 0x8a);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "周三有效刷卡区间";
            this.dateTimePicker9.CustomFormat = "HH:mm";
            this.dateTimePicker9.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker9.Location = new Point(90, 0x68);
            this.dateTimePicker9.Name = "dateTimePicker9";
            this.dateTimePicker9.ShowUpDown = true;
            this.dateTimePicker9.Size = new Size(0x39, 0x15);
            this.dateTimePicker9.TabIndex = 0x19;
            this.dateTimePicker9.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x4e, 0x6c);
            this.label11.Name = "label11";
            this.label11.Size = new Size(11, 12);
            this.label11.TabIndex = 0x18;
            this.label11.Text = "-";
            this.dateTimePicker10.CustomFormat = "HH:mm";
            this.dateTimePicker10.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker10.Location = new Point(0x12, 0x68);
            this.dateTimePicker10.Name = "dateTimePicker10";
            this.dateTimePicker10.ShowUpDown = true;
            this.dateTimePicker10.Size = new Size(0x39, 0x15);
            this.dateTimePicker10.TabIndex = 0x17;
            this.dateTimePicker10.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker11.CustomFormat = "HH:mm";
            this.dateTimePicker11.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker11.Location = new Point(90, 0x4f);
            this.dateTimePicker11.Name = "dateTimePicker11";
            this.dateTimePicker11.ShowUpDown = true;
            this.dateTimePicker11.Size = new Size(0x39, 0x15);
            this.dateTimePicker11.TabIndex = 0x16;
            this.dateTimePicker11.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x4e, 0x53);
            this.label12.Name = "label12";
            this.label12.Size = new Size(11, 12);
            this.label12.TabIndex = 0x15;
            this.label12.Text = "-";
            this.dateTimePicker12.CustomFormat = "HH:mm";
            this.dateTimePicker12.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker12.Location = new Point(0x12, 0x4f);
            this.dateTimePicker12.Name = "dateTimePicker12";
            this.dateTimePicker12.ShowUpDown = true;
            this.dateTimePicker12.Size = new Size(0x39, 0x15);
            this.dateTimePicker12.TabIndex = 20;
            this.dateTimePicker12.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker13.CustomFormat = "HH:mm";
            this.dateTimePicker13.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker13.Location = new Point(90, 0x36);
            this.dateTimePicker13.Name = "dateTimePicker13";
            this.dateTimePicker13.ShowUpDown = true;
            this.dateTimePicker13.Size = new Size(0x39, 0x15);
            this.dateTimePicker13.TabIndex = 0x13;
            this.dateTimePicker13.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x4e, 0x3a);
            this.label13.Name = "label13";
            this.label13.Size = new Size(11, 12);
            this.label13.TabIndex = 0x12;
            this.label13.Text = "-";
            this.dateTimePicker14.CustomFormat = "HH:mm";
            this.dateTimePicker14.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker14.Location = new Point(0x12, 0x36);
            this.dateTimePicker14.Name = "dateTimePicker14";
            this.dateTimePicker14.ShowUpDown = true;
            this.dateTimePicker14.Size = new Size(0x39, 0x15);
            this.dateTimePicker14.TabIndex = 0x11;
            this.dateTimePicker14.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker15.CustomFormat = "HH:mm";
            this.dateTimePicker15.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker15.Location = new Point(90, 0x1d);
            this.dateTimePicker15.Name = "dateTimePicker15";
            this.dateTimePicker15.ShowUpDown = true;
            this.dateTimePicker15.Size = new Size(0x39, 0x15);
            this.dateTimePicker15.TabIndex = 0x10;
            this.dateTimePicker15.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x4e, 0x21);
            this.label14.Name = "label14";
            this.label14.Size = new Size(11, 12);
            this.label14.TabIndex = 15;
            this.label14.Text = "-";
            this.dateTimePicker16.CustomFormat = "HH:mm";
            this.dateTimePicker16.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker16.Location = new Point(0x12, 0x1d);
            this.dateTimePicker16.Name = "dateTimePicker16";
            this.dateTimePicker16.ShowUpDown = true;
            this.dateTimePicker16.Size = new Size(0x39, 0x15);
            this.dateTimePicker16.TabIndex = 14;
            this.dateTimePicker16.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.groupBox5.Controls.Add(this.dateTimePicker17);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.dateTimePicker18);
            this.groupBox5.Controls.Add(this.dateTimePicker19);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.dateTimePicker20);
            this.groupBox5.Controls.Add(this.dateTimePicker21);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.dateTimePicker22);
            this.groupBox5.Controls.Add(this.dateTimePicker23);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.dateTimePicker24);
            this.groupBox5.Location = new Point(0x207, 0x4d);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0xa5, 0x8a);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "周四有效刷卡区间";
            this.dateTimePicker17.CustomFormat = "HH:mm";
            this.dateTimePicker17.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker17.Location = new Point(0x55, 0x68);
            this.dateTimePicker17.Name = "dateTimePicker17";
            this.dateTimePicker17.ShowUpDown = true;
            this.dateTimePicker17.Size = new Size(0x39, 0x15);
            this.dateTimePicker17.TabIndex = 0x19;
            this.dateTimePicker17.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0x49, 0x6c);
            this.label15.Name = "label15";
            this.label15.Size = new Size(11, 12);
            this.label15.TabIndex = 0x18;
            this.label15.Text = "-";
            this.dateTimePicker18.CustomFormat = "HH:mm";
            this.dateTimePicker18.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker18.Location = new Point(13, 0x68);
            this.dateTimePicker18.Name = "dateTimePicker18";
            this.dateTimePicker18.ShowUpDown = true;
            this.dateTimePicker18.Size = new Size(0x39, 0x15);
            this.dateTimePicker18.TabIndex = 0x17;
            this.dateTimePicker18.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker19.CustomFormat = "HH:mm";
            this.dateTimePicker19.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker19.Location = new Point(0x55, 0x4f);
            this.dateTimePicker19.Name = "dateTimePicker19";
            this.dateTimePicker19.ShowUpDown = true;
            this.dateTimePicker19.Size = new Size(0x39, 0x15);
            this.dateTimePicker19.TabIndex = 0x16;
            this.dateTimePicker19.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label16.AutoSize = true;
            this.label16.Location = new Point(0x49, 0x53);
            this.label16.Name = "label16";
            this.label16.Size = new Size(11, 12);
            this.label16.TabIndex = 0x15;
            this.label16.Text = "-";
            this.dateTimePicker20.CustomFormat = "HH:mm";
            this.dateTimePicker20.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker20.Location = new Point(13, 0x4f);
            this.dateTimePicker20.Name = "dateTimePicker20";
            this.dateTimePicker20.ShowUpDown = true;
            this.dateTimePicker20.Size = new Size(0x39, 0x15);
            this.dateTimePicker20.TabIndex = 20;
            this.dateTimePicker20.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker21.CustomFormat = "HH:mm";
            this.dateTimePicker21.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker21.Location = new Point(0x55, 0x36);
            this.dateTimePicker21.Name = "dateTimePicker21";
            this.dateTimePicker21.ShowUpDown = true;
            this.dateTimePicker21.Size = new Size(0x39, 0x15);
            this.dateTimePicker21.TabIndex = 0x13;
            this.dateTimePicker21.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label17.AutoSize = true;
            this.label17.Location = new Point(0x49, 0x3a);
            this.label17.Name = "label17";
            this.label17.Size = new Size(11, 12);
            this.label17.TabIndex = 0x12;
            this.label17.Text = "-";
            this.dateTimePicker22.CustomFormat = "HH:mm";
            this.dateTimePicker22.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker22.Location = new Point(13, 0x36);
            this.dateTimePicker22.Name = "dateTimePicker22";
            this.dateTimePicker22.ShowUpDown = true;
            this.dateTimePicker22.Size = new Size(0x39, 0x15);
            this.dateTimePicker22.TabIndex = 0x11;
            this.dateTimePicker22.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker23.CustomFormat = "HH:mm";
            this.dateTimePicker23.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker23.Location = new Point(0x55, 0x1d);
            this.dateTimePicker23.Name = "dateTimePicker23";
            this.dateTimePicker23.ShowUpDown = true;
            this.dateTimePicker23.Size = new Size(0x39, 0x15);
            this.dateTimePicker23.TabIndex = 0x10;
            this.dateTimePicker23.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label18.AutoSize = true;
            this.label18.Location = new Point(0x49, 0x21);
            this.label18.Name = "label18";
            this.label18.Size = new Size(11, 12);
            this.label18.TabIndex = 15;
            this.label18.Text = "-";
            this.dateTimePicker24.CustomFormat = "HH:mm";
            this.dateTimePicker24.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker24.Location = new Point(13, 0x1d);
            this.dateTimePicker24.Name = "dateTimePicker24";
            this.dateTimePicker24.ShowUpDown = true;
            this.dateTimePicker24.Size = new Size(0x39, 0x15);
            this.dateTimePicker24.TabIndex = 14;
            this.dateTimePicker24.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.groupBox6.Controls.Add(this.dateTimePicker25);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.dateTimePicker26);
            this.groupBox6.Controls.Add(this.dateTimePicker27);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.dateTimePicker28);
            this.groupBox6.Controls.Add(this.dateTimePicker29);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.dateTimePicker30);
            this.groupBox6.Controls.Add(this.dateTimePicker31);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.dateTimePicker32);
            this.groupBox6.Location = new Point(0x207, 0xdd);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(0xa5, 0x8a);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "节假日有效刷卡区间";
            this.dateTimePicker25.CustomFormat = "HH:mm";
            this.dateTimePicker25.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker25.Location = new Point(0x55, 0x68);
            this.dateTimePicker25.Name = "dateTimePicker25";
            this.dateTimePicker25.ShowUpDown = true;
            this.dateTimePicker25.Size = new Size(0x39, 0x15);
            this.dateTimePicker25.TabIndex = 0x19;
            this.dateTimePicker25.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label19.AutoSize = true;
            this.label19.Location = new Point(0x49, 0x6c);
            this.label19.Name = "label19";
            this.label19.Size = new Size(11, 12);
            this.label19.TabIndex = 0x18;
            this.label19.Text = "-";
            this.dateTimePicker26.CustomFormat = "HH:mm";
            this.dateTimePicker26.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker26.Location = new Point(13, 0x68);
            this.dateTimePicker26.Name = "dateTimePicker26";
            this.dateTimePicker26.ShowUpDown = true;
            this.dateTimePicker26.Size = new Size(0x39, 0x15);
            this.dateTimePicker26.TabIndex = 0x17;
            this.dateTimePicker26.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker27.CustomFormat = "HH:mm";
            this.dateTimePicker27.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker27.Location = new Point(0x55, 0x4f);
            this.dateTimePicker27.Name = "dateTimePicker27";
            this.dateTimePicker27.ShowUpDown = true;
            this.dateTimePicker27.Size = new Size(0x39, 0x15);
            this.dateTimePicker27.TabIndex = 0x16;
            this.dateTimePicker27.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label20.AutoSize = true;
            this.label20.Location = new Point(0x49, 0x53);
            this.label20.Name = "label20";
            this.label20.Size = new Size(11, 12);
            this.label20.TabIndex = 0x15;
            this.label20.Text = "-";
            this.dateTimePicker28.CustomFormat = "HH:mm";
            this.dateTimePicker28.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker28.Location = new Point(13, 0x4f);
            this.dateTimePicker28.Name = "dateTimePicker28";
            this.dateTimePicker28.ShowUpDown = true;
            this.dateTimePicker28.Size = new Size(0x39, 0x15);
            this.dateTimePicker28.TabIndex = 20;
            this.dateTimePicker28.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker29.CustomFormat = "HH:mm";
            this.dateTimePicker29.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker29.Location = new Point(0x55, 0x36);
            this.dateTimePicker29.Name = "dateTimePicker29";
            this.dateTimePicker29.ShowUpDown = true;
            this.dateTimePicker29.Size = new Size(0x39, 0x15);
            this.dateTimePicker29.TabIndex = 0x13;
            this.dateTimePicker29.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label21.AutoSize = true;
            this.label21.Location = new Point(0x49, 0x3a);
            this.label21.Name = "label21";
            this.label21.Size = new Size(11, 12);
            this.label21.TabIndex = 0x12;
            this.label21.Text = "-";
            this.dateTimePicker30.CustomFormat = "HH:mm";
            this.dateTimePicker30.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker30.Location = new Point(13, 0x36);
            this.dateTimePicker30.Name = "dateTimePicker30";
            this.dateTimePicker30.ShowUpDown = true;
            this.dateTimePicker30.Size = new Size(0x39, 0x15);
            this.dateTimePicker30.TabIndex = 0x11;
            this.dateTimePicker30.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker31.CustomFormat = "HH:mm";
            this.dateTimePicker31.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker31.Location = new Point(0x55, 0x1d);
            this.dateTimePicker31.Name = "dateTimePicker31";
            this.dateTimePicker31.ShowUpDown = true;
            this.dateTimePicker31.Size = new Size(0x39, 0x15);
            this.dateTimePicker31.TabIndex = 0x10;
            this.dateTimePicker31.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label22.AutoSize = true;
            this.label22.Location = new Point(0x49, 0x21);
            this.label22.Name = "label22";
            this.label22.Size = new Size(11, 12);
            this.label22.TabIndex = 15;
            this.label22.Text = "-";
            this.dateTimePicker32.CustomFormat = "HH:mm";
            this.dateTimePicker32.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker32.Location = new Point(13, 0x1d);
            this.dateTimePicker32.Name = "dateTimePicker32";
            this.dateTimePicker32.ShowUpDown = true;
            this.dateTimePicker32.Size = new Size(0x39, 0x15);
            this.dateTimePicker32.TabIndex = 14;
            this.dateTimePicker32.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.groupBox7.Controls.Add(this.dateTimePicker33);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.dateTimePicker34);
            this.groupBox7.Controls.Add(this.dateTimePicker35);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.dateTimePicker36);
            this.groupBox7.Controls.Add(this.dateTimePicker37);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.dateTimePicker38);
            this.groupBox7.Controls.Add(this.dateTimePicker39);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Controls.Add(this.dateTimePicker40);
            this.groupBox7.Location = new Point(0x15e, 0xdd);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(0xa3, 0x8a);
            this.groupBox7.TabIndex = 13;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "周天有效刷卡区间";
            this.dateTimePicker33.CustomFormat = "HH:mm";
            this.dateTimePicker33.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker33.Location = new Point(0x59, 0x68);
            this.dateTimePicker33.Name = "dateTimePicker33";
            this.dateTimePicker33.ShowUpDown = true;
            this.dateTimePicker33.Size = new Size(0x39, 0x15);
            this.dateTimePicker33.TabIndex = 0x19;
            this.dateTimePicker33.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label23.AutoSize = true;
            this.label23.Location = new Point(0x4d, 0x6c);
            this.label23.Name = "label23";
            this.label23.Size = new Size(11, 12);
            this.label23.TabIndex = 0x18;
            this.label23.Text = "-";
            this.dateTimePicker34.CustomFormat = "HH:mm";
            this.dateTimePicker34.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker34.Location = new Point(0x11, 0x68);
            this.dateTimePicker34.Name = "dateTimePicker34";
            this.dateTimePicker34.ShowUpDown = true;
            this.dateTimePicker34.Size = new Size(0x39, 0x15);
            this.dateTimePicker34.TabIndex = 0x17;
            this.dateTimePicker34.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker35.CustomFormat = "HH:mm";
            this.dateTimePicker35.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker35.Location = new Point(0x59, 0x4f);
            this.dateTimePicker35.Name = "dateTimePicker35";
            this.dateTimePicker35.ShowUpDown = true;
            this.dateTimePicker35.Size = new Size(0x39, 0x15);
            this.dateTimePicker35.TabIndex = 0x16;
            this.dateTimePicker35.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label24.AutoSize = true;
            this.label24.Location = new Point(0x4d, 0x53);
            this.label24.Name = "label24";
            this.label24.Size = new Size(11, 12);
            this.label24.TabIndex = 0x15;
            this.label24.Text = "-";
            this.dateTimePicker36.CustomFormat = "HH:mm";
            this.dateTimePicker36.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker36.Location = new Point(0x11, 0x4f);
            this.dateTimePicker36.Name = "dateTimePicker36";
            this.dateTimePicker36.ShowUpDown = true;
            this.dateTimePicker36.Size = new Size(0x39, 0x15);
            this.dateTimePicker36.TabIndex = 20;
            this.dateTimePicker36.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker37.CustomFormat = "HH:mm";
            this.dateTimePicker37.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker37.Location = new Point(0x59, 0x36);
            this.dateTimePicker37.Name = "dateTimePicker37";
            this.dateTimePicker37.ShowUpDown = true;
            this.dateTimePicker37.Size = new Size(0x39, 0x15);
            this.dateTimePicker37.TabIndex = 0x13;
            this.dateTimePicker37.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label25.AutoSize = true;
            this.label25.Location = new Point(0x4d, 0x3a);
            this.label25.Name = "label25";
            this.label25.Size = new Size(11, 12);
            this.label25.TabIndex = 0x12;
            this.label25.Text = "-";
            this.dateTimePicker38.CustomFormat = "HH:mm";
            this.dateTimePicker38.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker38.Location = new Point(0x11, 0x36);
            this.dateTimePicker38.Name = "dateTimePicker38";
            this.dateTimePicker38.ShowUpDown = true;
            this.dateTimePicker38.Size = new Size(0x39, 0x15);
            this.dateTimePicker38.TabIndex = 0x11;
            this.dateTimePicker38.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker39.CustomFormat = "HH:mm";
            this.dateTimePicker39.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker39.Location = new Point(0x59, 0x1d);
            this.dateTimePicker39.Name = "dateTimePicker39";
            this.dateTimePicker39.ShowUpDown = true;
            this.dateTimePicker39.Size = new Size(0x39, 0x15);
            this.dateTimePicker39.TabIndex = 0x10;
            this.dateTimePicker39.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label26.AutoSize = true;
            this.label26.Location = new Point(0x4d, 0x21);
            this.label26.Name = "label26";
            this.label26.Size = new Size(11, 12);
            this.label26.TabIndex = 15;
            this.label26.Text = "-";
            this.dateTimePicker40.CustomFormat = "HH:mm";
            this.dateTimePicker40.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker40.Location = new Point(0x11, 0x1d);
            this.dateTimePicker40.Name = "dateTimePicker40";
            this.dateTimePicker40.ShowUpDown = true;
            this.dateTimePicker40.Size = new Size(0x39, 0x15);
            this.dateTimePicker40.TabIndex = 14;
            this.dateTimePicker40.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.groupBox8.Controls.Add(this.dateTimePicker41);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Controls.Add(this.dateTimePicker42);
            this.groupBox8.Controls.Add(this.dateTimePicker43);
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.dateTimePicker44);
            this.groupBox8.Controls.Add(this.dateTimePicker45);
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Controls.Add(this.dateTimePicker46);
            this.groupBox8.Controls.Add(this.dateTimePicker47);
            this.groupBox8.Controls.Add(this.label30);
            this.groupBox8.Controls.Add(this.dateTimePicker48);
            this.groupBox8.Location = new Point(0xb5, 0xdd);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(0xa3, 0x8a);
            this.groupBox8.TabIndex = 12;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "周六有效刷卡区间";
            this.dateTimePicker41.CustomFormat = "HH:mm";
            this.dateTimePicker41.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker41.Location = new Point(90, 0x68);
            this.dateTimePicker41.Name = "dateTimePicker41";
            this.dateTimePicker41.ShowUpDown = true;
            this.dateTimePicker41.Size = new Size(0x39, 0x15);
            this.dateTimePicker41.TabIndex = 0x19;
            this.dateTimePicker41.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label27.AutoSize = true;
            this.label27.Location = new Point(0x4e, 0x6c);
            this.label27.Name = "label27";
            this.label27.Size = new Size(11, 12);
            this.label27.TabIndex = 0x18;
            this.label27.Text = "-";
            this.dateTimePicker42.CustomFormat = "HH:mm";
            this.dateTimePicker42.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker42.Location = new Point(0x12, 0x68);
            this.dateTimePicker42.Name = "dateTimePicker42";
            this.dateTimePicker42.ShowUpDown = true;
            this.dateTimePicker42.Size = new Size(0x39, 0x15);
            this.dateTimePicker42.TabIndex = 0x17;
            this.dateTimePicker42.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker43.CustomFormat = "HH:mm";
            this.dateTimePicker43.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker43.Location = new Point(90, 0x4f);
            this.dateTimePicker43.Name = "dateTimePicker43";
            this.dateTimePicker43.ShowUpDown = true;
            this.dateTimePicker43.Size = new Size(0x39, 0x15);
            this.dateTimePicker43.TabIndex = 0x16;
            this.dateTimePicker43.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label28.AutoSize = true;
            this.label28.Location = new Point(0x4e, 0x53);
            this.label28.Name = "label28";
            this.label28.Size = new Size(11, 12);
            this.label28.TabIndex = 0x15;
            this.label28.Text = "-";
            this.dateTimePicker44.CustomFormat = "HH:mm";
            this.dateTimePicker44.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker44.Location = new Point(0x12, 0x4f);
            this.dateTimePicker44.Name = "dateTimePicker44";
            this.dateTimePicker44.ShowUpDown = true;
            this.dateTimePicker44.Size = new Size(0x39, 0x15);
            this.dateTimePicker44.TabIndex = 20;
            this.dateTimePicker44.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker45.CustomFormat = "HH:mm";
            this.dateTimePicker45.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker45.Location = new Point(90, 0x36);
            this.dateTimePicker45.Name = "dateTimePicker45";
            this.dateTimePicker45.ShowUpDown = true;
            this.dateTimePicker45.Size = new Size(0x39, 0x15);
            this.dateTimePicker45.TabIndex = 0x13;
            this.dateTimePicker45.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label29.AutoSize = true;
            this.label29.Location = new Point(0x4e, 0x3a);
            this.label29.Name = "label29";
            this.label29.Size = new Size(11, 12);
            this.label29.TabIndex = 0x12;
            this.label29.Text = "-";
            this.dateTimePicker46.CustomFormat = "HH:mm";
            this.dateTimePicker46.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker46.Location = new Point(0x12, 0x36);
            this.dateTimePicker46.Name = "dateTimePicker46";
            this.dateTimePicker46.ShowUpDown = true;
            this.dateTimePicker46.Size = new Size(0x39, 0x15);
            this.dateTimePicker46.TabIndex = 0x11;
            this.dateTimePicker46.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker47.CustomFormat = "HH:mm";
            this.dateTimePicker47.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker47.Location = new Point(90, 0x1d);
            this.dateTimePicker47.Name = "dateTimePicker47";
            this.dateTimePicker47.ShowUpDown = true;
            this.dateTimePicker47.Size = new Size(0x39, 0x15);
            this.dateTimePicker47.TabIndex = 0x10;
            this.dateTimePicker47.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label30.AutoSize = true;
            this.label30.Location = new Point(0x4e, 0x21);
            this.label30.Name = "label30";
            this.label30.Size = new Size(11, 12);
            this.label30.TabIndex = 15;
            this.label30.Text = "-";
            this.dateTimePicker48.CustomFormat = "HH:mm";
            this.dateTimePicker48.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker48.Location = new Point(0x12, 0x1d);
            this.dateTimePicker48.Name = "dateTimePicker48";
            this.dateTimePicker48.ShowUpDown = true;
            this.dateTimePicker48.Size = new Size(0x39, 0x15);
            this.dateTimePicker48.TabIndex = 14;
            this.dateTimePicker48.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.groupBox9.Controls.Add(this.dateTimePicker49);
            this.groupBox9.Controls.Add(this.label31);
            this.groupBox9.Controls.Add(this.dateTimePicker50);
            this.groupBox9.Controls.Add(this.dateTimePicker51);
            this.groupBox9.Controls.Add(this.label32);
            this.groupBox9.Controls.Add(this.dateTimePicker52);
            this.groupBox9.Controls.Add(this.dateTimePicker53);
            this.groupBox9.Controls.Add(this.label33);
            this.groupBox9.Controls.Add(this.dateTimePicker54);
            this.groupBox9.Controls.Add(this.dateTimePicker55);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Controls.Add(this.dateTimePicker56);
            this.groupBox9.Location = new Point(12, 0xdd);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(0xa3, 0x8a);
            this.groupBox9.TabIndex = 11;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "周五有效刷卡区间";
            this.dateTimePicker49.CustomFormat = "HH:mm";
            this.dateTimePicker49.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker49.Location = new Point(0x59, 0x68);
            this.dateTimePicker49.Name = "dateTimePicker49";
            this.dateTimePicker49.ShowUpDown = true;
            this.dateTimePicker49.Size = new Size(0x39, 0x15);
            this.dateTimePicker49.TabIndex = 0x19;
            this.dateTimePicker49.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label31.AutoSize = true;
            this.label31.Location = new Point(0x4d, 0x6c);
            this.label31.Name = "label31";
            this.label31.Size = new Size(11, 12);
            this.label31.TabIndex = 0x18;
            this.label31.Text = "-";
            this.dateTimePicker50.CustomFormat = "HH:mm";
            this.dateTimePicker50.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker50.Location = new Point(0x11, 0x68);
            this.dateTimePicker50.Name = "dateTimePicker50";
            this.dateTimePicker50.ShowUpDown = true;
            this.dateTimePicker50.Size = new Size(0x39, 0x15);
            this.dateTimePicker50.TabIndex = 0x17;
            this.dateTimePicker50.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker51.CustomFormat = "HH:mm";
            this.dateTimePicker51.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker51.Location = new Point(0x59, 0x4f);
            this.dateTimePicker51.Name = "dateTimePicker51";
            this.dateTimePicker51.ShowUpDown = true;
            this.dateTimePicker51.Size = new Size(0x39, 0x15);
            this.dateTimePicker51.TabIndex = 0x16;
            this.dateTimePicker51.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label32.AutoSize = true;
            this.label32.Location = new Point(0x4d, 0x53);
            this.label32.Name = "label32";
            this.label32.Size = new Size(11, 12);
            this.label32.TabIndex = 0x15;
            this.label32.Text = "-";
            this.dateTimePicker52.CustomFormat = "HH:mm";
            this.dateTimePicker52.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker52.Location = new Point(0x11, 0x4f);
            this.dateTimePicker52.Name = "dateTimePicker52";
            this.dateTimePicker52.ShowUpDown = true;
            this.dateTimePicker52.Size = new Size(0x39, 0x15);
            this.dateTimePicker52.TabIndex = 20;
            this.dateTimePicker52.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker53.CustomFormat = "HH:mm";
            this.dateTimePicker53.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker53.Location = new Point(0x59, 0x36);
            this.dateTimePicker53.Name = "dateTimePicker53";
            this.dateTimePicker53.ShowUpDown = true;
            this.dateTimePicker53.Size = new Size(0x39, 0x15);
            this.dateTimePicker53.TabIndex = 0x13;
            this.dateTimePicker53.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label33.AutoSize = true;
            this.label33.Location = new Point(0x4d, 0x3a);
            this.label33.Name = "label33";
            this.label33.Size = new Size(11, 12);
            this.label33.TabIndex = 0x12;
            this.label33.Text = "-";
            this.dateTimePicker54.CustomFormat = "HH:mm";
            this.dateTimePicker54.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker54.Location = new Point(0x11, 0x36);
            this.dateTimePicker54.Name = "dateTimePicker54";
            this.dateTimePicker54.ShowUpDown = true;
            this.dateTimePicker54.Size = new Size(0x39, 0x15);
            this.dateTimePicker54.TabIndex = 0x11;
            this.dateTimePicker54.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.dateTimePicker55.CustomFormat = "HH:mm";
            this.dateTimePicker55.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker55.Location = new Point(0x59, 0x1d);
            this.dateTimePicker55.Name = "dateTimePicker55";
            this.dateTimePicker55.ShowUpDown = true;
            this.dateTimePicker55.Size = new Size(0x39, 0x15);
            this.dateTimePicker55.TabIndex = 0x10;
            this.dateTimePicker55.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            this.label34.AutoSize = true;
            this.label34.Location = new Point(0x4d, 0x21);
            this.label34.Name = "label34";
            this.label34.Size = new Size(11, 12);
            this.label34.TabIndex = 15;
            this.label34.Text = "-";
            this.dateTimePicker56.CustomFormat = "HH:mm";
            this.dateTimePicker56.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker56.Location = new Point(0x11, 0x1d);
            this.dateTimePicker56.Name = "dateTimePicker56";
            this.dateTimePicker56.ShowUpDown = true;
            this.dateTimePicker56.Size = new Size(0x39, 0x15);
            this.dateTimePicker56.TabIndex = 14;
            this.dateTimePicker56.Value = new DateTime(0x7d8, 7, 8, 0, 0, 0, 0);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x2bb, 0x1a6);
            base.Controls.Add(this.groupBox6);
            base.Controls.Add(this.groupBox7);
            base.Controls.Add(this.groupBox8);
            base.Controls.Add(this.groupBox9);
            base.Controls.Add(this.groupBox5);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnSave);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmExpandTimeSet";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "扩展时段设置";
            base.Load += new EventHandler(this.frmExpandTimeSet_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
