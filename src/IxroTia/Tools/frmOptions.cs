/*
 * A settings dialog that edits the single row of the sSystemPara table, a single/batch flag kept
 * in Setup.ini, and a list of 32-bit hardware versions stored through gFunction.NormalFunction. On
 * load it reads the row, or inserts a default row if the table is empty, and fills the controls
 * from it. Save builds an UPDATE, or an INSERT if the table is empty at that moment, by
 * concatenating control values into SQL text, writes the ini flags, then runs the statement
 * through dal. Changes to the hardware list are written at once on add or delete, apart from Save.
 * If GetOperaRole() returns 1, the Save button is hidden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Tools
{
	public class frmOptions : System.Windows.Forms.Form
	{		
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtOpenPwd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dtpTime1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.DateTimePicker dtpTime2;
		private System.Windows.Forms.CheckBox chkAutoAdjustTime;
		private System.Windows.Forms.CheckBox chkAutoExitSystem;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown mupOffsetTime;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkExtend_WarnFlag;
		private System.Windows.Forms.TextBox txtPortNum;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chkAutoGive;
		private System.Windows.Forms.CheckBox chkFirstCard;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbDeviceJoinType;
		private System.Windows.Forms.CheckBox chkSnapImage;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox chkAutoListen;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.NumericUpDown nupWaitTime;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox chkLetMeGo;
		private System.Windows.Forms.NumericUpDown nupOpenDoorTime;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox chkToDatabase;
		private System.Windows.Forms.ComboBox cmbTableName;
		private System.Windows.Forms.CheckBox chkDeadline;
		private System.Windows.Forms.CheckBox chkClearWarrant;
		private System.Windows.Forms.Button btnInitPwd;
		private System.Windows.Forms.CheckBox chkSnapImageToSD;
        private StatusStrip statusStrip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        /// <summary>
        /// Data-access object shared by load and save: load reads through it and may insert, and
        /// save reads and writes through it.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private TabPage tabPage5;
        private Label label8;
        private RadioButton rbBatch;
        private RadioButton rbSingle;
        private TabPage tabPage6;
        private Label label9;
        private Button btnDelete;
        private Button btnNew;
        private ListBox lstHW32;

		public frmOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens the terminal list modally; the designer sets btnApply invisible, so users cannot
		/// click it as the form is built.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmTerminalList f = new IxroTia.Terminal.frmTerminalList();
			f.ShowDialog();
		}
		/// <summary>
		/// The trimmed length check is the only validation here; the digit-only rule comes from
		/// txtOpenPwd_KeyPress while typing.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (txtOpenPwd.Text.Trim().Length != 6)
			{
				MessageBox.Show("请输入6位数字型的密码！","保存",MessageBoxButtons.OK,MessageBoxIcon.Error);
				txtOpenPwd.Focus();
				txtOpenPwd.SelectAll();
				return;
			}
			
			// An unchecked picker is stored as "00:00", the same value frmOptions_Load reads back
			// as unchecked; for example, dtpTime1 unchecked gives AutoReceiveTime1 = '00:00'.
			string time1 = dtpTime1.Checked ? dtpTime1.Value.ToString("HH:mm"):"00:00";
            string time2 = dtpTime2.Checked ? dtpTime2.Value.ToString("HH:mm"):"00:00";
            int offsetTime = Convert.ToInt32(mupOffsetTime.Value);
            int port;
			string str = "Update sSystemPara Set SuperOpenPwd = ";

			// Single quotes in the encrypted password are doubled so the text stays a valid SQL
			// string literal.
			str += "'"+gFunction.EncryptDecrypt.Encrypt(txtOpenPwd.Text.Trim()).Replace("'", "''")+"'";
			str += ",AutoReceiveTime1 = '"+time1+"',AutoReceiveTime2 = '"+time2+"',AutoReceiveOffsetTime = "+offsetTime;
			str += ",AutoAdjustTime = "+Convert.ToInt32(chkAutoAdjustTime.Checked) + ",AutoExitSystem = "+Convert.ToInt32(chkAutoExitSystem.Checked);
			// A port that does not parse as an integer, such as "abc", is written as 34500; the
			// INSERT branch below uses 20001 as its fallback.
			str += ",Extend_WarnFlag = "+ Convert.ToInt32(chkExtend_WarnFlag.Checked) +",PortNum = "+(int.TryParse(txtPortNum.Text.Trim(), out port) ? port.ToString() : "34500");
			str += ",AutoGive = "+Convert.ToInt32(chkAutoGive.Checked)+",EnFirstCard = "+Convert.ToInt32(chkFirstCard.Checked);
			str += ",DeviceJoinType = "+cmbDeviceJoinType.Text+",enSnapImage = "+Convert.ToInt32(chkSnapImage.Checked);
			str += ",enAutoListen = "+Convert.ToInt32(chkAutoListen.Checked)+",ccLetMeGo = "+Convert.ToInt32(chkLetMeGo.Checked);
			str += ",ccWaitTime = "+Convert.ToInt32(nupWaitTime.Value)+",ccOpenDoorTime = "+Convert.ToInt32(nupOpenDoorTime.Value);			
            // Index 0 (临时表) maps to "mDataTemp" and any other index maps to "mData";
            // frmOptions_Load applies the reverse mapping.
            str += ",enToDatabase = " + Convert.ToInt32(chkToDatabase.Checked) + ",DatabaseName = '"+(cmbTableName.SelectedIndex.Equals(0)?"mDataTemp":"mData")+"'";
            str += ",enDeadline = " + Convert.ToInt32(chkDeadline.Checked) + ",enClearWarrant = " + Convert.ToInt32(chkClearWarrant.Checked);
            str += ",enSnapImageToSD = " + Convert.ToInt32(chkSnapImageToSD.Checked);

 			// The table is read again at save time. If it has no rows, the UPDATE text is replaced
 			// by an INSERT of the same values, so the affected-row check below means a row was
 			// written in either case.
 			DataSet ds = dal.GetDataSet("Select * from sSystemPara");
			if (ds.Tables[0].Rows.Count == 0)
			{
				str = "Insert into sSystemPara(SuperOpenPwd,AutoReceiveTime1,AutoReceiveTime2,AutoAdjustTime,AutoExitSystem";
				str +=",AutoReceiveOffsetTime,Extend_WarnFlag,PortNum,AutoGive,EnFirstCard,DeviceJoinType,enSnapImage,enAutoListen";
				str +=",ccLetMeGo,ccWaitTime,ccOpenDoorTime,enToDatabase,DatabaseName,enDeadline,enClearWarrant,enSnapImageToSD) Values(";
				str += "'"+gFunction.EncryptDecrypt.Encrypt(txtOpenPwd.Text.Trim()).Replace("'", "''")+"'";
				
                str += ",'"+time1+"','"+time2+"'";
				str += ","+Convert.ToInt32(chkAutoAdjustTime.Checked)+","+Convert.ToInt32(chkAutoExitSystem.Checked);
				str += ","+mupOffsetTime.Value+","+Convert.ToInt32(chkExtend_WarnFlag.Checked);
				str += ","+(int.TryParse(txtPortNum.Text.Trim(), out port) ? port.ToString() : "20001")+","+Convert.ToInt32(chkAutoGive.Checked);
				str += ","+Convert.ToInt32(chkFirstCard.Checked)+","+cmbDeviceJoinType.Text+","+Convert.ToInt32(chkSnapImage.Checked)+","+Convert.ToInt32(chkAutoListen.Checked);
				str += ","+Convert.ToInt32(chkLetMeGo.Checked)+","+Convert.ToInt32(nupWaitTime.Value)+","+Convert.ToInt32(nupOpenDoorTime.Value)+","+Convert.ToInt32(chkToDatabase.Checked);
                str += ",'"+(cmbTableName.SelectedIndex.Equals(0) ? "mDataTemp":"mData")+"',"+Convert.ToInt32(chkDeadline.Checked)+","+Convert.ToInt32(chkClearWarrant.Checked);
                str += "," + Convert.ToInt32(chkSnapImageToSD.Checked);
			    str += ")";
			}
			ds.Dispose();
			try
			{
				// The single/batch choice is stored in Setup.ini beside the executable, not in the
				// database: both keys get 0 for single and 1 for batch. Any exception from the ini
				// helper is swallowed, so the database save still runs.
				RWini.ClassIniFile rfile = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
				if (rbSingle.Checked)
				{
					rfile.WriteInt("InstepWarrant", "OftenSocket", 0);
					rfile.WriteInt("InstepWarrant", "IsBatch", 0);
				}
				else
				{
					rfile.WriteInt("InstepWarrant", "OftenSocket", 1);
					rfile.WriteInt("InstepWarrant", "IsBatch", 1);
				}
			}
			catch
			{ }
			// Success means UpdateRecordset reported more than zero affected rows; the form then
			// closes, otherwise it stays open with the entered values.
			if (dal.UpdateRecordset(str) > 0)
			{
				MessageBox.Show("参数保存成功！","保存",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Close();
			}
			else
				MessageBox.Show("参数保存失败！","保存",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}

		private void frmOptions_Load(object sender, System.EventArgs e)
		{
			// Fills the list with the 20 values 250, 500, …, 5000 (a*250 for a = 1..20); a stored
			// DeviceJoinType of 750 matches the entry for a = 3.
			for (int a=1;a<=20;a++)
				cmbDeviceJoinType.Items.Add(a*250);
            // Selects the temp table before any row is read, so a first-run save maps to
            // "mDataTemp".
            cmbTableName.SelectedIndex = 0;    
			DataSet ds = dal.GetDataSet("Select * from sSystemPara");
			if (ds.Tables[0].Rows.Count == 0)
			{
				// On first run a default row is inserted. It uses the textbox password (designer
				// default "ffffff"), times 06:00/22:00, wait 60 s, open-door 30 s and the temp
				// table. The form's controls keep their designer values, except the interval list,
				// which is set to the inserted value.
				string str = "Insert into sSystemPara(SuperOpenPwd,AutoReceiveTime1,AutoReceiveTime2,AutoAdjustTime,AutoExitSystem,PortNum,AutoGive,";
				str+="EnFirstCard,RefreshTime,DeviceJoinType,enSnapImage,enAutoListen,ccLetMeGo,ccWaitTime,ccOpenDoorTime,enToDatabase,DatabaseName,enDeadline,enClearWarrant,enSnapImageToSD) Values(";
				str += "'"+gFunction.EncryptDecrypt.Encrypt(txtOpenPwd.Text.Trim()).Replace("'", "''")+"'";
				
				// Values are positional: 20001 is PortNum, 30 RefreshTime, 500 DeviceJoinType.
				// AutoReceiveOffsetTime and Extend_WarnFlag are not in this column list. The
				// insert's result is not checked.
				str +=",'06:00','22:00',0,0,20001,0,0,30,500,0,0,0,60,30,0,'mDataTemp',0,0,0)";
				dal.UpdateRecordset(str);
				cmbDeviceJoinType.Text = "500";
			}
			else
			{
				DataRow dr = ds.Tables[0].Rows[0];
				txtOpenPwd.Text=gFunction.EncryptDecrypt.Decrypt(dr["SuperOpenPwd"].ToString());
				
				// The text is assigned before the comparison; "00:00" is the save handler's marker
				// for an unused time, so it unchecks the picker.
				dtpTime1.Text = dr["AutoReceiveTime1"].ToString();
                if(dtpTime1.Text.Equals("00:00"))
                    dtpTime1.Checked = false;

                dtpTime2.Text = dr["AutoReceiveTime2"].ToString();
                if(dtpTime2.Text.Equals("00:00"))
                    dtpTime2.Checked = false;

				// Direct casts require the column to arrive as exactly bool or int; DBNull or
				// another type throws InvalidCastException. The later fields use Convert instead.
				chkAutoAdjustTime.Checked=(bool)dr["AutoAdjustTime"];
				chkAutoExitSystem.Checked = (bool)dr["AutoExitSystem"];
				// Setting this value fires mupOffsetTime_ValueChanged after the pickers were
				// loaded, so a stored offset above 0 unchecks both times. A value outside 0..60
				// throws ArgumentOutOfRangeException, as a value outside 1..120 does for the two
				// door-timer controls below.
				mupOffsetTime.Value = (int)dr["AutoReceiveOffsetTime"];
				chkExtend_WarnFlag.Checked = (bool)dr["Extend_WarnFlag"];
				txtPortNum.Text = dr["PortNum"].ToString();
				chkAutoGive.Checked = (bool)dr["AutoGive"];
				chkFirstCard.Checked = Convert.ToBoolean(dr["EnFirstCard"]);
				cmbDeviceJoinType.Text = Convert.ToString(dr["DeviceJoinType"]);
				chkSnapImage.Checked = Convert.ToBoolean(dr["enSnapImage"]);
				chkAutoListen.Checked = Convert.ToBoolean(dr["enAutoListen"]);
				chkLetMeGo.Checked = Convert.ToBoolean(dr["ccLetMeGo"]);
				nupWaitTime.Value = (int)dr["ccWaitTime"];
				nupOpenDoorTime.Value = (int)dr["ccOpenDoorTime"];				
                chkToDatabase.Checked = Convert.ToBoolean(dr["enToDatabase"]);
                // Only the exact string "mDataTemp" selects index 0; any other stored name selects
                // index 1.
                cmbTableName.SelectedIndex = dr["DatabaseName"].ToString().Equals("mDataTemp") ? 0 : 1;
                chkDeadline.Checked = Convert.ToBoolean(dr["enDeadline"]);
                chkClearWarrant.Checked = Convert.ToBoolean(dr["enClearWarrant"]);
                chkSnapImageToSD.Checked = Convert.ToBoolean(dr["enSnapImageToSD"]);
            }
			ds.Dispose();
			try
			{
				RWini.ClassIniFile rfile = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
				// Only OftenSocket is read; IsBatch is written on save but not read back. The
				// third argument 0 is passed as the default, and if the ini read throws, the
				// designer default (rbSingle checked) remains.
				rbBatch.Checked = Convert.ToBoolean(rfile.GetInt("InstepWarrant", "OftenSocket", 0));
				rbSingle.Checked = !rbBatch.Checked;
			}
			catch
			{ }
            // The list arrives as one comma-separated string and each piece becomes one item, so
            // an empty string yields a single empty item.
            string list = gFunction.NormalFunction.GetHW32List();
            for (int a = 0; a < list.Split(',').Length; a++)
                lstHW32.Items.Add(list.Split(',')[a]);

			//只读取
			if(IxroTia.frmLogin.GetOperaRole()==1)
				btnSave.Visible=false;
		}
		/// <summary>
		/// Interval collection and fixed times exclude each other. Any positive interval disables
		/// and unchecks both pickers and the auto-shutdown box, so Save writes "00:00" twice and
		/// AutoExitSystem = 0. Returning to 0 re-enables them but does not re-check them.
		/// </summary>
		private void mupOffsetTime_ValueChanged(object sender, System.EventArgs e)
		{
			if(mupOffsetTime.Value>0)
			{
				dtpTime1.Enabled=false;
				dtpTime1.Checked=false;
                dtpTime2.Enabled = false;
                dtpTime2.Checked = false;
				chkAutoExitSystem.Enabled=false;
				chkAutoExitSystem.Checked=false;
			}
			else
			{
				dtpTime1.Enabled=true;
                dtpTime2.Enabled = true;
				chkAutoExitSystem.Enabled=true;
			}
		}

		/// <summary>
		/// Accepts only digits and backspace (char 8); setting Handled drops any other key.
		/// btnInitPwd_Click assigns "ffffff" directly, and that text passes Save's six-character
		/// check.
		/// </summary>
		private void txtOpenPwd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if((e.KeyChar<'0' || e.KeyChar>'9') && e.KeyChar!=8)
				e.Handled=true;
		}

		private void btnInitPwd_Click(object sender, System.EventArgs e)
		{
			txtOpenPwd.Text="ffffff";
		}

        /// <summary>
        /// The input box limits entry to 4 characters. The trimmed text is added only if an
        /// identical item is not already present, and the list is persisted at once through
        /// WriteHW32 even when nothing was added. An empty entry becomes an empty item if none
        /// exists yet.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmInputBox f = new frmInputBox();
            f.Caption = "新32位硬件版本号";
            f.Prompt = "请输入新32位硬件版本号：";
            f.MaxLength = 4;
            if (f.ShowDialog() != DialogResult.OK)
                return;
            string newHW = f.InputText.Trim();

            if (lstHW32.Items.IndexOf(newHW) < 0)
                lstHW32.Items.Add(newHW);
            WriteHW32();
        }

        /// <summary>
        /// Any mouse press on the list enables Delete, even on empty space, which is why
        /// btnDelete_Click checks SelectedIndex itself.
        /// </summary>
        private void lstHW32_MouseDown(object sender, MouseEventArgs e)
        {
            btnDelete.Enabled = true;
        }

        /// <summary>
        /// After confirmation, removes the selected item, persists the list, and disables Delete
        /// until the next mouse press on the list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstHW32.SelectedIndex < 0)
                return;

            if (MessageBox.Show("确定删除当前32位硬件版本号吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            lstHW32.Items.Remove(lstHW32.SelectedItem);
            WriteHW32();

            btnDelete.Enabled = false;
        }

        /// <summary>
        /// Builds ",A1,B2" from items A1 and B2, then drops the leading comma to store "A1,B2"; an
        /// empty list stores "".
        /// </summary>
        private void WriteHW32()
        {
            string str = "";
            for (int a = 0; a < lstHW32.Items.Count; a++)
                str += "," + lstHW32.Items[a];
            gFunction.NormalFunction.SetHW32List(str.Length > 0 ? str.Substring(1) : str);
        }

        #region 代码erer生成区域

#pragma warning disable 1591

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#pragma warning restore 1591

        #region Windows 窗体设计器支持所必需的方法

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtOpenPwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTime1 = new System.Windows.Forms.DateTimePicker();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkDeadline = new System.Windows.Forms.CheckBox();
            this.nupOpenDoorTime = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nupWaitTime = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.chkLetMeGo = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkSnapImageToSD = new System.Windows.Forms.CheckBox();
            this.cmbTableName = new System.Windows.Forms.ComboBox();
            this.chkToDatabase = new System.Windows.Forms.CheckBox();
            this.chkAutoListen = new System.Windows.Forms.CheckBox();
            this.chkSnapImage = new System.Windows.Forms.CheckBox();
            this.chkClearWarrant = new System.Windows.Forms.CheckBox();
            this.chkFirstCard = new System.Windows.Forms.CheckBox();
            this.cmbDeviceJoinType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mupOffsetTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnInitPwd = new System.Windows.Forms.Button();
            this.chkAutoAdjustTime = new System.Windows.Forms.CheckBox();
            this.chkAutoGive = new System.Windows.Forms.CheckBox();
            this.txtPortNum = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.chkExtend_WarnFlag = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtpTime2 = new System.Windows.Forms.DateTimePicker();
            this.chkAutoExitSystem = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.rbBatch = new System.Windows.Forms.RadioButton();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.lstHW32 = new System.Windows.Forms.ListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupOpenDoorTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupWaitTime)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mupOffsetTime)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开门超级密码：";
            // 
            // txtOpenPwd
            // 
            this.txtOpenPwd.Location = new System.Drawing.Point(111, 19);
            this.txtOpenPwd.MaxLength = 192;
            this.txtOpenPwd.Name = "txtOpenPwd";
            this.txtOpenPwd.PasswordChar = '*';
            this.txtOpenPwd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOpenPwd.Size = new System.Drawing.Size(64, 21);
            this.txtOpenPwd.TabIndex = 1;
            this.txtOpenPwd.Text = "ffffff";
            this.txtOpenPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOpenPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpenPwd_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "自动数据采集时间：";
            // 
            // dtpTime1
            // 
            this.dtpTime1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtpTime1.CustomFormat = "HH:mm";
            this.dtpTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime1.Location = new System.Drawing.Point(14, 32);
            this.dtpTime1.Name = "dtpTime1";
            this.dtpTime1.ShowCheckBox = true;
            this.dtpTime1.ShowUpDown = true;
            this.dtpTime1.Size = new System.Drawing.Size(86, 21);
            this.dtpTime1.TabIndex = 3;
            this.dtpTime1.Value = new System.DateTime(2008, 7, 11, 6, 0, 0, 0);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkDeadline);
            this.groupBox6.Controls.Add(this.nupOpenDoorTime);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.nupWaitTime);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.chkLetMeGo);
            this.groupBox6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox6.Location = new System.Drawing.Point(68, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(240, 127);
            this.groupBox6.TabIndex = 20;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "外挂刷卡确认程序参数设置";
            // 
            // chkDeadline
            // 
            this.chkDeadline.AutoSize = true;
            this.chkDeadline.Location = new System.Drawing.Point(15, 23);
            this.chkDeadline.Name = "chkDeadline";
            this.chkDeadline.Size = new System.Drawing.Size(108, 16);
            this.chkDeadline.TabIndex = 25;
            this.chkDeadline.Text = "启用有效期设置";
            this.chkDeadline.UseVisualStyleBackColor = true;
            // 
            // nupOpenDoorTime
            // 
            this.nupOpenDoorTime.Location = new System.Drawing.Point(159, 93);
            this.nupOpenDoorTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nupOpenDoorTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupOpenDoorTime.Name = "nupOpenDoorTime";
            this.nupOpenDoorTime.Size = new System.Drawing.Size(43, 21);
            this.nupOpenDoorTime.TabIndex = 24;
            this.nupOpenDoorTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nupOpenDoorTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(209, 12);
            this.label7.TabIndex = 23;
            this.label7.Text = "确认放行的时效：                秒";
            // 
            // nupWaitTime
            // 
            this.nupWaitTime.Location = new System.Drawing.Point(159, 67);
            this.nupWaitTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nupWaitTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupWaitTime.Name = "nupWaitTime";
            this.nupWaitTime.Size = new System.Drawing.Size(43, 21);
            this.nupWaitTime.TabIndex = 22;
            this.nupWaitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nupWaitTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(209, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "双卡开门刷卡的间隔时间：        秒";
            // 
            // chkLetMeGo
            // 
            this.chkLetMeGo.AutoSize = true;
            this.chkLetMeGo.Location = new System.Drawing.Point(15, 45);
            this.chkLetMeGo.Name = "chkLetMeGo";
            this.chkLetMeGo.Size = new System.Drawing.Size(180, 16);
            this.chkLetMeGo.TabIndex = 20;
            this.chkLetMeGo.Text = "允许给不在有效期的人员开门";
            this.chkLetMeGo.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkSnapImageToSD);
            this.groupBox5.Controls.Add(this.cmbTableName);
            this.groupBox5.Controls.Add(this.chkToDatabase);
            this.groupBox5.Controls.Add(this.chkAutoListen);
            this.groupBox5.Controls.Add(this.chkSnapImage);
            this.groupBox5.Location = new System.Drawing.Point(12, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(353, 183);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            // 
            // chkSnapImageToSD
            // 
            this.chkSnapImageToSD.AutoSize = true;
            this.chkSnapImageToSD.ForeColor = System.Drawing.Color.Red;
            this.chkSnapImageToSD.Location = new System.Drawing.Point(15, 88);
            this.chkSnapImageToSD.Name = "chkSnapImageToSD";
            this.chkSnapImageToSD.Size = new System.Drawing.Size(276, 16);
            this.chkSnapImageToSD.TabIndex = 23;
            this.chkSnapImageToSD.Text = "启用刷卡拍照功能(适用自带视频模块的控制器)";
            this.chkSnapImageToSD.UseVisualStyleBackColor = true;
            // 
            // cmbTableName
            // 
            this.cmbTableName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTableName.FormattingEnabled = true;
            this.cmbTableName.Items.AddRange(new object[] {
            "临时表",
            "数据表"});
            this.cmbTableName.Location = new System.Drawing.Point(192, 62);
            this.cmbTableName.Name = "cmbTableName";
            this.cmbTableName.Size = new System.Drawing.Size(63, 20);
            this.cmbTableName.TabIndex = 21;
            // 
            // chkToDatabase
            // 
            this.chkToDatabase.AutoSize = true;
            this.chkToDatabase.Location = new System.Drawing.Point(15, 64);
            this.chkToDatabase.Name = "chkToDatabase";
            this.chkToDatabase.Size = new System.Drawing.Size(180, 16);
            this.chkToDatabase.TabIndex = 20;
            this.chkToDatabase.Text = "实时监控时将数据写入数据库";
            this.chkToDatabase.UseVisualStyleBackColor = true;
            // 
            // chkAutoListen
            // 
            this.chkAutoListen.AutoSize = true;
            this.chkAutoListen.Location = new System.Drawing.Point(15, 42);
            this.chkAutoListen.Name = "chkAutoListen";
            this.chkAutoListen.Size = new System.Drawing.Size(168, 16);
            this.chkAutoListen.TabIndex = 19;
            this.chkAutoListen.Text = "进入监控界面自动开启侦听";
            this.chkAutoListen.UseVisualStyleBackColor = true;
            // 
            // chkSnapImage
            // 
            this.chkSnapImage.AutoSize = true;
            this.chkSnapImage.ForeColor = System.Drawing.Color.Red;
            this.chkSnapImage.Location = new System.Drawing.Point(15, 20);
            this.chkSnapImage.Name = "chkSnapImage";
            this.chkSnapImage.Size = new System.Drawing.Size(336, 16);
            this.chkSnapImage.TabIndex = 18;
            this.chkSnapImage.Text = "实时监控功能开启图像捕捉(适用管理主机插卡式视频模块)";
            this.chkSnapImage.UseVisualStyleBackColor = true;
            // 
            // chkClearWarrant
            // 
            this.chkClearWarrant.AutoSize = true;
            this.chkClearWarrant.Location = new System.Drawing.Point(27, 128);
            this.chkClearWarrant.Name = "chkClearWarrant";
            this.chkClearWarrant.Size = new System.Drawing.Size(228, 16);
            this.chkClearWarrant.TabIndex = 22;
            this.chkClearWarrant.Text = "重新设置权限前清除已设置的所有权限";
            this.chkClearWarrant.UseVisualStyleBackColor = true;
            // 
            // chkFirstCard
            // 
            this.chkFirstCard.AutoSize = true;
            this.chkFirstCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkFirstCard.Font = new System.Drawing.Font("宋体", 9F);
            this.chkFirstCard.ForeColor = System.Drawing.Color.SteelBlue;
            this.chkFirstCard.Location = new System.Drawing.Point(27, 78);
            this.chkFirstCard.Name = "chkFirstCard";
            this.chkFirstCard.Size = new System.Drawing.Size(240, 16);
            this.chkFirstCard.TabIndex = 15;
            this.chkFirstCard.Text = "开启首卡开门功能(关联读头的首卡设置)";
            this.chkFirstCard.UseVisualStyleBackColor = true;
            this.chkFirstCard.Visible = false;
            // 
            // cmbDeviceJoinType
            // 
            this.cmbDeviceJoinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceJoinType.FormattingEnabled = true;
            this.cmbDeviceJoinType.Location = new System.Drawing.Point(111, 102);
            this.cmbDeviceJoinType.Name = "cmbDeviceJoinType";
            this.cmbDeviceJoinType.Size = new System.Drawing.Size(92, 20);
            this.cmbDeviceJoinType.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(209, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "通讯间隔时间：                毫秒";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mupOffsetTime);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(69, 102);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(239, 49);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "启用采集时间，需将间隔设为0";
            // 
            // mupOffsetTime
            // 
            this.mupOffsetTime.Location = new System.Drawing.Point(42, 19);
            this.mupOffsetTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.mupOffsetTime.Name = "mupOffsetTime";
            this.mupOffsetTime.Size = new System.Drawing.Size(43, 21);
            this.mupOffsetTime.TabIndex = 4;
            this.mupOffsetTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mupOffsetTime.ValueChanged += new System.EventHandler(this.mupOffsetTime_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(179, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "每隔         分钟采集一次数据";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnInitPwd);
            this.groupBox4.Controls.Add(this.chkClearWarrant);
            this.groupBox4.Controls.Add(this.chkAutoAdjustTime);
            this.groupBox4.Controls.Add(this.chkAutoGive);
            this.groupBox4.Controls.Add(this.txtOpenPwd);
            this.groupBox4.Controls.Add(this.txtPortNum);
            this.groupBox4.Controls.Add(this.chkFirstCard);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.btnApply);
            this.groupBox4.Controls.Add(this.cmbDeviceJoinType);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.chkExtend_WarnFlag);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(12, 1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(431, 155);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            // 
            // btnInitPwd
            // 
            this.btnInitPwd.Location = new System.Drawing.Point(178, 18);
            this.btnInitPwd.Name = "btnInitPwd";
            this.btnInitPwd.Size = new System.Drawing.Size(78, 23);
            this.btnInitPwd.TabIndex = 15;
            this.btnInitPwd.Text = "恢复初始值";
            this.btnInitPwd.UseVisualStyleBackColor = true;
            this.btnInitPwd.Click += new System.EventHandler(this.btnInitPwd_Click);
            // 
            // chkAutoAdjustTime
            // 
            this.chkAutoAdjustTime.AutoSize = true;
            this.chkAutoAdjustTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAutoAdjustTime.Location = new System.Drawing.Point(27, 53);
            this.chkAutoAdjustTime.Name = "chkAutoAdjustTime";
            this.chkAutoAdjustTime.Size = new System.Drawing.Size(156, 16);
            this.chkAutoAdjustTime.TabIndex = 6;
            this.chkAutoAdjustTime.Text = "实时监控前自动校准时间";
            this.chkAutoAdjustTime.UseVisualStyleBackColor = true;
            this.chkAutoAdjustTime.Visible = false;
            // 
            // chkAutoGive
            // 
            this.chkAutoGive.AutoSize = true;
            this.chkAutoGive.Location = new System.Drawing.Point(27, 53);
            this.chkAutoGive.Name = "chkAutoGive";
            this.chkAutoGive.Size = new System.Drawing.Size(120, 16);
            this.chkAutoGive.TabIndex = 14;
            this.chkAutoGive.Text = "开启主动上传功能";
            this.chkAutoGive.UseVisualStyleBackColor = true;
            this.chkAutoGive.Visible = false;
            // 
            // txtPortNum
            // 
            this.txtPortNum.Location = new System.Drawing.Point(111, 51);
            this.txtPortNum.MaxLength = 5;
            this.txtPortNum.Name = "txtPortNum";
            this.txtPortNum.Size = new System.Drawing.Size(80, 21);
            this.txtPortNum.TabIndex = 13;
            this.txtPortNum.Text = "34500";
            this.txtPortNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPortNum.Visible = false;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(158, 18);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(18, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "启用";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Visible = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chkExtend_WarnFlag
            // 
            this.chkExtend_WarnFlag.AutoSize = true;
            this.chkExtend_WarnFlag.Checked = true;
            this.chkExtend_WarnFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtend_WarnFlag.Enabled = false;
            this.chkExtend_WarnFlag.Location = new System.Drawing.Point(27, 55);
            this.chkExtend_WarnFlag.Name = "chkExtend_WarnFlag";
            this.chkExtend_WarnFlag.Size = new System.Drawing.Size(204, 16);
            this.chkExtend_WarnFlag.TabIndex = 0;
            this.chkExtend_WarnFlag.Text = "查询/同步时，查询/同步报警设置";
            this.chkExtend_WarnFlag.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "主动接收端口号：";
            this.label4.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtpTime2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dtpTime1);
            this.groupBox2.Controls.Add(this.chkAutoExitSystem);
            this.groupBox2.Location = new System.Drawing.Point(69, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 83);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // dtpTime2
            // 
            this.dtpTime2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtpTime2.CustomFormat = "HH:mm";
            this.dtpTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime2.Location = new System.Drawing.Point(105, 32);
            this.dtpTime2.Name = "dtpTime2";
            this.dtpTime2.ShowCheckBox = true;
            this.dtpTime2.ShowUpDown = true;
            this.dtpTime2.Size = new System.Drawing.Size(86, 21);
            this.dtpTime2.TabIndex = 5;
            this.dtpTime2.Value = new System.DateTime(2008, 7, 11, 22, 0, 0, 0);
            // 
            // chkAutoExitSystem
            // 
            this.chkAutoExitSystem.AutoSize = true;
            this.chkAutoExitSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAutoExitSystem.Location = new System.Drawing.Point(14, 59);
            this.chkAutoExitSystem.Name = "chkAutoExitSystem";
            this.chkAutoExitSystem.Size = new System.Drawing.Size(132, 16);
            this.chkAutoExitSystem.TabIndex = 7;
            this.chkAutoExitSystem.Text = "数据采集后自动关机";
            this.chkAutoExitSystem.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(199, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 270);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(471, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabControl1.ItemSize = new System.Drawing.Size(48, 23);
            this.tabControl1.Location = new System.Drawing.Point(5, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(462, 220);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(454, 189);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常规";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(454, 189);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "实时监控配置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(454, 189);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "流水自动采集";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox6);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(454, 189);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "外挂刷卡确认";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.rbBatch);
            this.tabPage5.Controls.Add(this.rbSingle);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Location = new System.Drawing.Point(4, 27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(454, 189);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "同步权限";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // rbBatch
            // 
            this.rbBatch.AutoSize = true;
            this.rbBatch.Location = new System.Drawing.Point(113, 73);
            this.rbBatch.Name = "rbBatch";
            this.rbBatch.Size = new System.Drawing.Size(95, 16);
            this.rbBatch.TabIndex = 32;
            this.rbBatch.Text = "批量打包下载";
            this.rbBatch.UseVisualStyleBackColor = true;
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Checked = true;
            this.rbSingle.Location = new System.Drawing.Point(113, 50);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(71, 16);
            this.rbSingle.TabIndex = 31;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "单条下载";
            this.rbSingle.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(-275, 88);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label8.Size = new System.Drawing.Size(149, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "同步权限时的增强版功能：";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.btnDelete);
            this.tabPage6.Controls.Add(this.btnNew);
            this.tabPage6.Controls.Add(this.lstHW32);
            this.tabPage6.Controls.Add(this.label9);
            this.tabPage6.Location = new System.Drawing.Point(4, 27);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(454, 189);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "32位硬件配置";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(281, 148);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(281, 119);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "新增";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lstHW32
            // 
            this.lstHW32.FormattingEnabled = true;
            this.lstHW32.ItemHeight = 12;
            this.lstHW32.Location = new System.Drawing.Point(47, 47);
            this.lstHW32.Name = "lstHW32";
            this.lstHW32.Size = new System.Drawing.Size(218, 124);
            this.lstHW32.TabIndex = 1;
            this.lstHW32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstHW32_MouseDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(45, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "32位硬件版本配置：";
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 292);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统参数";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupOpenDoorTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupWaitTime)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mupOffsetTime)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
	}
}
