/*
 * Edits one employee record. Load fills the department and card-type lists, then looks up the
 * employee by account number or card ID, and either fills every field from that row or prepares a
 * new record with a generated employee ID. The read button gets a card ID in one of two ways: it
 * asks the card-writer reader for the card and generates a fresh ID, or it opens a reader dialog
 * chosen by the first sSignCardDevice row. Save validates and normalizes the fields, then runs the
 * sEmployee update or insert and the mData account reassignment as one batch, and afterwards
 * writes the card or stores the photo. _Account and the Tag values of picPhoto and txtCardID carry
 * state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Data.OleDb;
using CVR100D;

namespace IxroTia.Account
{
    /// <summary>
    /// Callers set Account, DepartmentID, xCardID and enEditAccount before the form is shown,
    /// because Load reads _Account, _DepartmentID and txtCardID once to choose between editing and
    /// creating. A successful save or delete sets DialogResult to OK, which closes the modal form
    /// and lets the caller see that something changed.
    /// </summary>
    public class frmEmployee : Form
    {
        /// <summary>
        /// Account number of the record being edited; 0 means a new employee. Load replaces it with
        /// the found row's Account. The insert branch of Save sets it to the new number, so a later
        /// Save updates that row instead of inserting again.
        /// </summary>
        int _Account = 0;
        /// <summary>
        /// Department to preselect in Load. When this is empty on a new record, Load selects the
        /// first department if the combo shows nothing.
        /// </summary>
        string _DepartmentID = "";

        /// <summary>
        /// Only a false value does anything: it hides Save and Delete so the record can only be
        /// viewed. True leaves both buttons as they are.
        /// </summary>
        public bool enEditAccount
        {
            set
            {
                if (!value)
                {
                    btnDelete.Visible = false;
                    btnSave.Visible = false;
                }
            }
        }

        public int Account
        {
            set { _Account = value; }
        }

        public string DepartmentID
        {
            set { _DepartmentID = value; }
        }

        /// <summary>
        /// Writes straight into the card box. Load also matches sEmployee rows by this card ID, so
        /// a form opened with only a card ID loads that card's holder.
        /// </summary>
        public string xCardID
        {
            set { txtCardID.Text = value; }
        }

        /// <summary>
        /// Used for every query in the form. The first table of each GetDataSet result is read, and
        /// an ExecSQL result above zero is treated as success.
        /// </summary>
        readonly ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmEmployee()
        {
            InitializeComponent();    
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, a'b becomes a''b. Convert.ToString turns a null object into an empty string,
        /// which applies to txtCardID.Tag when Load found no row.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Lets the user pick a replacement photo. Tag is cleared first and is set to the file name
        /// only on OK, so Save stores a photo only when one was actually chosen. The Image opened
        /// here is used only to measure the picture and is then disposed; the box shows a separate
        /// Bitmap loaded from the same file.
        /// </summary>
        private void picPhoto_DoubleClick(object sender, EventArgs e){
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "图片文件 (*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
            openFileDialog1.RestoreDirectory = true;
            picPhoto.Tag = null;

            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                picPhoto.Tag = openFileDialog1.FileName;
                Image mImage = Image.FromFile(openFileDialog1.FileName);
                // The picture box is 120 wide and 150 high. An image larger in either direction is
                // stretched to fit; a smaller one is centered at its own size.
                if (mImage.Height > 150 || mImage.Width > 120)
                    picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                else
                    picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;

                picPhoto.Image = new Bitmap(openFileDialog1.FileName);
                mImage.Dispose();
            }
        }

        /// <summary>
        /// Order matters: card types and departments are bound first, so the values selected from
        /// the employee row have list items to match.
        /// </summary>
        private void frmEmployee_Load(object sender, EventArgs e)
        {
            GetCardType();

            DataSet ds = dal.GetDataSet("Select * from sDepartment Order by ParentID,DepartmentID");
            cmbDepartment.ValueMember = "DepartmentID";
            cmbDepartment.DisplayMember = "DepartmentName";
            cmbDepartment.DataSource = ds.Tables[0];
            ds.Dispose();
            // A preset department is applied before the employee lookup; a found row then replaces
            // it with its own department.
            if (_DepartmentID.Length>0)
                cmbDepartment.SelectedValue=_DepartmentID;

            // Matches by account or by the card ID put in through xCardID. When _Account is 0,
            // only the card ID can match. If several rows match, only the first is used.
            ds = dal.GetDataSet("Select * from sEmployee Where Account = " + _Account +" or CardID = '" + SqlText(txtCardID.Text) + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                // Takes the row's account, so a record found by card ID is saved as an update of
                // that row and not as a new insert.
                _Account = Convert.ToInt32(r["Account"]);
                cmbDepartment.SelectedValue = r["DepartmentID"].ToString();
                txtEmployeeID.Text = r["EmployeeID"].ToString();
                txtEmployeeName.Text = r["EmployeeName"].ToString();
                if (r["Sex"].ToString().Equals("男"))
                    rbSex1.Checked = true;
                else
                    rbSex2.Checked = true;
                // Undoes the zero-padding added at save: eight leading zeros, and a blank ID. Tag
                // keeps this value so the save can release the old card in mData.
                string xCardID = r["CardID"].ToString();
                if (xCardID.StartsWith("00000000")) xCardID = xCardID.Substring(8);
                txtCardID.Text = xCardID == "00000000" ? "" : xCardID;
                txtCardID.Tag = txtCardID.Text;
                if (!(r["ActiveDate"] is DBNull)) dtpActiveDate.Value = Convert.ToDateTime(r["ActiveDate"]);
                // The password is stored encrypted. It is decrypted here for display, and Save
                // encrypts the box's text again.
                txtOpenPwd.Text = gFunction.EncryptDecrypt.Decrypt(r["OpenPwd"].ToString());
                // Each status letter is replaced by its display word. The replacements are
                // chained, so every known letter in the stored value is replaced.
                txtAccountStatus.Text = r["Status"].ToString().Replace("N", "正常").Replace("X", "销户").Replace("G", "挂失").Replace("J", "解挂").Replace("H", "换卡");
                txtRemark.Text = r["Remark"].ToString();
                txtIdentityID.Text = r["IdentityID"].ToString();
                if (r["CardType"].ToString().Length > 0)
                    cmbCardType.SelectedValue = r["CardType"].ToString();

                // If no card type ended up selected, for example because the row's type is empty,
                // the first type in the list is used.
                if (cmbCardType.SelectedValue == null) cmbCardType.SelectedIndex = 0;

                txtMobile.Text = r["Mobile"].ToString();

                // A stored photo is decoded from the row's bytes, and the same 120 by 150 rule
                // used for a picked file sets the size mode.
                if (!(r["Photo"] is DBNull))
                {
                    byte[] bPhoto = (byte[])r["Photo"];
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bPhoto);
                    Image mImage = Image.FromStream(ms);
                    if (mImage.Height > 150 || mImage.Width > 120)
                        picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                    else
                        picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
                    picPhoto.Image = new Bitmap(ms);
                    mImage.Dispose();

                }
            }
            else
            {
                // New record: a generated employee ID, a card validity date ten years from now,
                // and no Delete button.
                txtEmployeeID.Text = GetNewEmployeeID();
                dtpActiveDate.Value = DateTime.Now.AddYears(10);
                btnDelete.Visible = false;
                if(cmbDepartment.Text.Length==0) cmbDepartment.SelectedIndex = 0;
            }
            ds.Dispose();

            gFunction.NormalFunction s = new gFunction.NormalFunction();
            // A version string starting with 9999 relabels the department field as the property
            // and the window title as resident information.
            if (s.GetVersion().StartsWith("9999"))
            {
                label1.Text = "所属物业";
                this.Text = "住户信息";
            }
            // Operator role 1 can view the record but cannot save or delete it.
            if (frmLogin.GetOperaRole() == 1)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }

        }

        /// <summary>
        /// Returns one more than the largest Account in sEmployee, or 1 when the table is empty;
        /// for example, accounts 1, 2 and 7 give 8.
        /// </summary>
        private int GetNewAccount()
        {
            int _Ac = 1;
            DataSet ds = dal.GetDataSet("Select * from sEmployee Order by Account DESC");
            if (ds.Tables[0].Rows.Count > 0)
                _Ac = Convert.ToInt32(ds.Tables[0].Rows[0]["Account"])+1;
            ds.Dispose();
            return _Ac;
        }

        /// <summary>
        /// Proposes the next free employee ID from the IDs that end in a digit, sorted ascending as
        /// text. It increments the numeric suffix of the first ID, keeping its prefix and suffix
        /// width. It then walks the following rows while each equals the candidate. Example: E0007,
        /// E0008, E0010 gives E0008 from the first row; that equals the second row, so the
        /// candidate becomes E0009; E0010 differs, so E0009 is returned. With no such rows the
        /// default E0001 is returned.
        /// </summary>
        private string GetNewEmployeeID()
        {
            string _Ac = "E0001";
            DataSet ds = dal.GetDataSet("Select * from sEmployee Where EmployeeID Like '%[0-9]' Order by EmployeeID");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string eID = ds.Tables[0].Rows[0]["EmployeeID"].ToString();
                int sp = 0;
                // sp is where the longest all-digit suffix starts. When the whole ID is digits, sp
                // stays 0 and the whole ID is incremented. Only IDs ending in a digit are read, so
                // the suffix is never empty.
                for (int ss = eID.Length-1; ss >=0; ss--)
                {
                    if (!(gFunction.Match.IsNumber(eID.Substring(ss))))
                    {
                        sp = ss+1;
                        break;
                    }
                }
                _Ac = eID.Substring(0, sp);
                // PadLeft keeps the suffix width: 0099 becomes 100 and is padded back to 0100,
                // while 9999 becomes 10000, one digit longer than before.
                _Ac += Convert.ToString(Convert.ToInt64(eID.Substring(sp))+1).PadLeft(eID.Length-sp,'0');

                // The walk stops at the first row that differs from the candidate, and that
                // candidate is returned.
                for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                {
                    eID = ds.Tables[0].Rows[i]["EmployeeID"].ToString();
                    if (eID.Equals(_Ac))
                    {
                        _Ac = eID.Substring(0, sp);
                        _Ac += Convert.ToString(Convert.ToInt64(eID.Substring(sp))+1).PadLeft(eID.Length-sp,'0');
                    }
                    else
                    {
                        break;
                    }
                }
            }
            ds.Dispose();
            return _Ac;
        }

        private void btnSetDevice_Click(object sender, EventArgs e)
        {
            frmSetDevice f = new frmSetDevice();
            f.ShowDialog();
        }

        /// <summary>
        /// Gets a card ID for this employee. The stored card ID is reloaded from the database and
        /// kept in cardID while the box is cleared. The card-writer paths that stop early put
        /// cardID back into the box.
        /// </summary>
        private void btnGetCardID_Click(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select * from sEmployee Where Account = " + _Account );
            if (ds.Tables[0].Rows.Count > 0)
                txtCardID.Text = ds.Tables[0].Rows[0]["CardID"].ToString();
            ds.Dispose();

            string cardID = txtCardID.Text.Trim();
            txtCardID.Text = "";
            // Card-writer mode: read the card, reject a card already issued to someone, ask before
            // replacing an existing card, then assign a newly generated card ID rather than the
            // one read.
            if (frmMain.UserCardAB.Equals(1))
            {
                csBELTETEC.SYS f = new csBELTETEC.SYS();
                string ReBuf = f.GetCardInfo("BELTETEC.SYS.0000001");
                // The reader reports failure as a reply starting with Err; the text after the Err:
                // prefix is shown to the user.
                if (ReBuf.StartsWith("Err"))
                {
                    MessageBox.Show(ReBuf.Replace("Err:", ""), "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCardID.Text = cardID;
                    return;
                }

                // The reply is comma-separated. Only the third field, the card ID, is checked, and
                // the whole reply goes to the status bar.
                string AID = ReBuf.Split(',')[0];
                string ID = ReBuf.Split(',')[1];
                string CardID = ReBuf.Split(',')[2];
                string o1 = ReBuf.Split(',')[3];
                tsInfo.Text = ReBuf;
                // An all-zero ID of the configured length is the same value Save uses for an
                // employee without a card, so it is not looked up as an owner.
                if (!CardID.Equals("".PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0')))
                {
                    ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + SqlText(CardID) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if(!Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]).Equals(_Account))
                            MessageBox.Show("当前卡片已发放给：【" + ds.Tables[0].Rows[0]["EmployeeName"] + "】！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("此卡系本人所有！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtCardID.Text = cardID;
                        ds.Dispose();
                        return;
                    }
                    ds.Dispose();
                }

                // Only an existing employee who already has a card is asked to confirm. A new
                // employee, or one without a card, gets a new ID without being asked.
                if (_Account > 0)
                {
                    if (cardID.Length > 0)
                    {
                        if (MessageBox.Show("当前用户已发卡，确定需要换卡吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            txtCardID.Text = cardID;
                            return;
                        }
                    }
                }
                CardID = getNewCardID();
                txtCardID.Text = CardID;
                
            }
            else
            {
                // Other modes: the first sSignCardDevice row's SignType picks the dialog. Type 10
                // opens frmGetCardID and takes its CardID without checking the result. Any other
                // value opens frmReadCardID with that device type and takes its CardID only on OK.
                // With no row, nothing is read and the box stays empty.
                ds = dal.GetDataSet("Select * from sSignCardDevice");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    int st = Convert.ToInt32(ds.Tables[0].Rows[0]["SignType"]);
                    if (st == 10)
                    {
                        frmGetCardID f1 = new frmGetCardID();
                        f1.ShowDialog();
                        txtCardID.Text = f1.CardID;
                    }
                    else
                    {
                        frmReadCardID f = new frmReadCardID();
                        f.DeviceType = st;
                        f.IsCreateNew = true;
                        DialogResult Dr = f.ShowDialog();
                        if (Dr==DialogResult.OK) txtCardID.Text = f.CardID;
                    }
                }
                ds.Dispose();
                // A blank name is filled with the card ID and selected, so the user can type over
                // it at once.
                if (txtEmployeeName.Text.Trim().Length == 0)
                {
                    txtEmployeeName.Text = txtCardID.Text;
                    txtEmployeeName.Focus();
                    txtEmployeeName.SelectAll();
                }
            }

        }

        /// <summary>
        /// Builds a card ID from a four-character prefix derived from the days since a fixed start
        /// date, plus a four-digit hex sequence. The prefix is Days/360 mod 15 as three hex digits
        /// and Days/30 mod 12 as one; for example, 1000 days gives 2 and 9, so the prefix is 0029.
        /// The highest stored ID with that prefix is padded to the card length, and its text after
        /// the first four characters is parsed as hex and incremented. So 00290005 with length 8
        /// gives 00290006; with no match the sequence starts at 0001.
        /// </summary>
        private string getNewCardID()
        {
            DateTime d = DateTime.Now;
            TimeSpan ts = d.Subtract(new DateTime(2014, 11, 26, 0, 0, 0, 0));
            string dt = (ts.Days / 360 % 15).ToString("X3");
            dt += (ts.Days / 30 % 12).ToString("X");

            int maxCardID = 1;
            DataSet ds = dal.GetDataSet("Select Top 1 * from sEmployee Where CardID Like '" + dt + "%' Order by CardID DESC");
            if (ds.Tables[0].Rows.Count == 0)
                maxCardID = 1;
            else
                maxCardID = Convert.ToInt32(ds.Tables[0].Rows[0]["CardID"].ToString().PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0').Substring(4), 16) + 1;
            ds.Dispose();

            dt += maxCardID.ToString("X4");
            return dt;

        }
        /// <summary>
        /// Validates and normalizes the fields, builds up to three statements and runs them
        /// together, then writes the card or stores the photo. aa is advanced before each step and
        /// shown in the error caption. A caught exception therefore shows how far the save got,
        /// together with the statements built so far.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int aa = 221;
            string[] Sql = new string[3];
            try
            {
                string DepartmentID = cmbDepartment.SelectedValue.ToString();
                string EmployeeID = txtEmployeeID.Text.Trim();
                string EmployeeName = txtEmployeeName.Text.Trim();
                string Sex = rbSex1.Checked ? "男" : "女";
                string CardID = txtCardID.Text.Trim();
                DateTime ActiveDate = dtpActiveDate.Value.Date;
                string OpenPwd = gFunction.EncryptDecrypt.Encrypt(txtOpenPwd.Text.Trim());
                string Remark = txtRemark.Text.Trim();
                string Mobile = txtMobile.Text.Trim();
                aa = 233;
                if (EmployeeID.Length == 0)
                {
                    MessageBox.Show("请输入编号！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    return;
                }
                aa = 242;
                // The last character must be a digit. GetNewEmployeeID only reads IDs ending in a
                // digit, and the padding below looks for a numeric suffix.
                if (!gFunction.Match.IsInt(EmployeeID.Substring(EmployeeID.Length - 1)))
                {
                    MessageBox.Show("编号的最后一位必须为（0-9）中的任一位数字！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    txtEmployeeID.SelectAll();
                    return;
                }
                aa = 253;
                if (CheckChineseChar(EmployeeID))
                {
                    MessageBox.Show("编号中可含英文字母和数字，不允许含有中文！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    txtEmployeeID.SelectAll();
                    return;
                }
                aa = 264;
                int ri = 0;
                // Pads the numeric suffix to at least three digits: A7 becomes A007 and E12
                // becomes E012, while E0012 is unchanged. The duplicate check below uses the
                // padded form.
                for (int i = EmployeeID.Length - 1; i >= 0; i--)
                {
                    if (!gFunction.Match.IsNumber(EmployeeID.Substring(i)))
                    {
                        ri = i + 1;
                        break;
                    }
                }
                EmployeeID = EmployeeID.Substring(0, ri)+EmployeeID.Substring(ri).PadLeft(3, '0');
                aa = 278;
                // Another account with the same padded ID blocks the save. The current account is
                // excluded, so saving a record again does not clash with itself.
                DataSet ds = dal.GetDataSet("Select * from sEmployee Where EmployeeID = '" + SqlText(EmployeeID) + "' and Account <> " + _Account);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("该编号已经被 " + ds.Tables[0].Rows[0]["EmployeeName"].ToString() + " 使用！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeID.Focus();
                    txtEmployeeID.SelectAll();
                    ds.Dispose();
                    return;
                }
                ds.Dispose();
                aa = 292;
                if (EmployeeName.Length == 0)
                {
                    MessageBox.Show("请输入姓名！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtEmployeeName.Focus();
                    return;
                }
                aa = 301;
                if (CardID.Length == 0)
                {
                    MessageBox.Show("卡号不能为空！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Card IDs are stored left-padded with zeros to the configured length; 123 with
                // length 8 is stored as 00000123. An empty box was already rejected above.
                CardID = CardID.PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0');

                aa = 317;
                // A missing card type blocks the save only when the list has items. With an empty
                // list the type falls back to 1 below.
                if (cmbCardType.SelectedValue == null)
                {
                    if (cmbCardType.Items.Count > 0)
                    {
                        MessageBox.Show("请选择卡类型！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmbCardType.Focus();
                        return;
                    }
                }
                aa = 239;
                // A real card ID must not belong to another account. The all-zero ID stands for no
                // card, and because any other holder of it blocks the save, only one employee at a
                // time can be saved without a card.
                if (CardID != "".PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0'))
                {
                    ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + SqlText(CardID) + "' and Account <> " + _Account);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("该卡号已经发给 " + ds.Tables[0].Rows[0]["EmployeeName"].ToString() + " ！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnGetCardID.Focus();
                        ds.Dispose();
                        return;
                    }
                    ds.Dispose();
                }
                else
                {
                    ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + SqlText(CardID) + "' and Account <> " + _Account);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("最多只允许有一个人员暂不发卡，请读取卡号信息！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnGetCardID.Focus();
                        ds.Dispose();
                        return;
                    }
                    ds.Dispose();
                }
                aa = 357;

                string cType = "1";
                if (cmbCardType.SelectedValue != null)  cType = cmbCardType.SelectedValue.ToString();
                // Existing account: one update of sEmployee. Then mData rows for the card that
                // Load showed, kept in txtCardID.Tag, are released to account 0, and rows for the
                // saved card are given to this account. Release runs before assignment, so when
                // both statements hit the same rows those rows end up assigned.
                if (_Account > 0)
                {
                    Sql[0] = "Update sEmployee Set EmployeeID = '" + SqlText(EmployeeID) + "',EmployeeName = '" + SqlText(EmployeeName) + "',DepartmentID = '" + SqlText(DepartmentID) + "'";
                    Sql[0] += ",Sex = '" + Sex + "',CardID = '" + SqlText(CardID) + "',ActiveDate = '" + ActiveDate.ToString("yyyy-MM-dd") + "',OpenPwd = '" + SqlText(OpenPwd) + "',Remark = '" + SqlText(Remark) + "'";
                    Sql[0] += ",CardType = '" + SqlText(cType) + "',Mobile = '" + SqlText(Mobile) + "',IdentityID = '" + SqlText(txtIdentityID.Text.Trim()) + "' Where Account = " + _Account;
                    Sql[1] = "Update mData Set Account = 0 Where CardID = '" + SqlText(txtCardID.Tag) + "'";
                    Sql[2] = "Update mData Set Account = " + _Account + " Where CardID = '" + SqlText(CardID) + "'";
                }
                else
                {
                    // New account: the insert uses the number from GetNewAccount, status N and
                    // today as the opening date, and mData rows for the card are pointed at that
                    // number. The third statement stays null in this branch.
                    int _Ac = GetNewAccount();
                    Sql[0] = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,Sex,CardID,ActiveDate,OpenPwd,Remark,OpenDate,CardType,Mobile,Status,IdentityID) Values(";
                    Sql[0] += _Ac + ",'" + SqlText(EmployeeID) + "','" + SqlText(EmployeeName) + "','" + SqlText(DepartmentID) + "','" + Sex + "','" + SqlText(CardID) + "','";
                    Sql[0] += ActiveDate.ToString("yyyy-MM-dd") + "','" + SqlText(OpenPwd) + "','" + SqlText(Remark) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + SqlText(cType) + "','" + SqlText(Mobile) + "','N','" + SqlText(txtIdentityID.Text.Trim()) + "')";
                    Sql[1] = "Update mData Set Account = " + _Ac + " Where CardID = '" + SqlText(CardID) + "'";
                    // Set before the batch runs, so a successful save followed by another Save,
                    // for example after a failed card write, takes the update branch.
                    _Account = _Ac;
                }
                aa = 377;
                if(dal.ExecSQL(Sql)>0)
                {
                    aa = 474;
                    if (frmMain.UserCardAB.Equals(1))
                    {
                        // In card-writer mode the user is asked to place the card, and Cancel
                        // skips writing and falls through to the plain success message. When
                        // writing is attempted, the method returns either way. Success closes the
                        // form with OK. Failure leaves the form open, and since the database is
                        // already updated, pressing Save again runs as an update.
                        bool skipWrite = _Account > 0 && MessageBox.Show("请将卡片置于读卡器上进行写卡操作！\r\n\r\n可以点击“取消”跳过写卡操作！", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
                        if (!skipWrite)
                        {
                            if (InfoToCard() == true)
                            {
                                MessageBox.Show("已将用户信息写入卡片并保存至数据库！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                MessageBox.Show("卡片信息未改写成功，请检查卡片与读卡器是否放置到位，并点击“保存”重试！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return;
                        }
                    }
                    else
                    {
                        // The photo is stored only outside card-writer mode, and only when
                        // picPhoto.Tag shows it was picked or read from an identity card.
                        // SavePhoto reports its own errors, and the success message follows
                        // regardless.
                        if (picPhoto.Tag!=null)   //判断照片是否有改变
                            SavePhoto();
                    }
                    MessageBox.Show("基本信息保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show("信息未保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex) {
                // Collects every statement built before the exception so the error message shows
                // what was about to run.
                string ss = "\r\n";
                for (int i = 0; i < Sql.Length; i++)
                {
                    if (!string.IsNullOrEmpty(Sql[i]))
                        ss += Sql[i] + "；\r\n";
                }

                MessageBox.Show(ex.Message + "\\r\\n" + ss, "出错了：" + aa, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the name, the zero-padded card ID and the validity date to the card writer. A
        /// reply starting with Err counts as failure.
        /// </summary>
        private bool InfoToCard()
        {
            csBELTETEC.SYS f = new csBELTETEC.SYS();

            string EmployeeName = txtEmployeeName.Text.Trim();
            string CardID = txtCardID.Text.Trim().PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0');
            string ReBuf=f.WriteCardInfo("BELTETEC.SYS.0000001","1202000000000001", EmployeeName, CardID, dtpActiveDate.Value);
            return (!ReBuf.StartsWith("Err"));
        }

        /// <summary>
        /// Re-encodes the shown picture as JPEG and writes the bytes into this account's Photo
        /// column, through SQL Server or Access as gFunction.Reg.isNet_DataBase decides. The bytes
        /// go as a binary parameter, not inside the SQL text. _Account must already point at the
        /// saved row, which is why Save calls this only after its statements succeed. Any exception
        /// shows a message and returns false.
        /// </summary>
        private bool SavePhoto()
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                picPhoto.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] bPhoto = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(bPhoto, 0, Convert.ToInt32(ms.Length));

                //判断是SQLServer还是Access
                if (gFunction.Reg.isNet_DataBase())
                {
                    using (SqlConnection conn2 = new SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                    {
                        SqlCommand Sqlcmd = new SqlCommand("Update sEmployee set Photo = @Photo Where Account = " + _Account , conn2);
                        SqlParameter paraPhoto = new SqlParameter("@Photo", SqlDbType.Binary);
                        paraPhoto.Value = bPhoto;
                        Sqlcmd.Parameters.Add(paraPhoto);
                        conn2.Open();
                        int b = Sqlcmd.ExecuteNonQuery();
                        Sqlcmd.Dispose();
                    }
                }
                else
                {
                    using (OleDbConnection conn2 = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
                    {
                        OleDbCommand cmd2 = new OleDbCommand("Update sEmployee set Photo = @Photo Where Account = " + _Account, conn2);
                        OleDbParameter paraPhoto = new OleDbParameter("@Photo", OleDbType.Binary);
                        paraPhoto.Value = bPhoto;
                        cmd2.Parameters.Add(paraPhoto);
                        conn2.Open();
                        int b = cmd2.ExecuteNonQuery();
                        cmd2.Dispose();
                    }
                }
                ms.Close();
                return true;
            }
            catch (Exception ex) {
                MessageBox.Show("照片保存失败，请再次尝试保存！\n\n具体原因：" + ex.Message, "保存照片", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

        }

        /// <summary>
        /// The designer starts this timer enabled. The first tick switches it off and moves focus
        /// to the name box once the form is on screen.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            txtEmployeeName.Focus();
        }

        /// <summary>
        /// True when any character is above 0xFF. That covers Chinese characters, but also every
        /// other character outside Latin-1. For example, E01 passes, while an ID containing a
        /// Chinese character or a full-width digit is rejected.
        /// </summary>
        private bool CheckChineseChar(string oString)
        {
            for (int k = 0; k < oString.Length; k++)
            {
                char cc = Convert.ToChar(oString.Substring(k, 1));
                if ((cc > 0xff) || (cc < 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes only a saved account, after confirmation. The account's mWarrant rows are
        /// flagged first and the employee row is removed second, both in one ExecSQL call. As the
        /// message says, card permissions change only after the controllers are resynchronized.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_Account == 0) return;
            string EmployeeName = txtEmployeeName.Text.Trim();
            if (MessageBox.Show("确定删除 " + EmployeeName + " 吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            string[] Sql = new string[2];
            Sql[0] = "Update mWarrant Set dFlag = 0,Warrant = 0,enDelete = 1 Where Account = " + _Account;
            Sql[1] = "Delete from sEmployee Where Account = " + _Account;
            if (dal.ExecSQL(Sql) > 0)
            {
                MessageBox.Show("删除人员成功，刷卡权限重新同步控制器权限信息后生效！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show("删除人员未成功！", "删除", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Re-reads the card types after the editor closes so new or renamed types appear.
        /// GetCardType also resets the choice to the first type.
        /// </summary>
        private void btnEditCardType_Click(object sender, EventArgs e)
        {
            frmEditCardType f = new frmEditCardType();
            f.ShowDialog();

            GetCardType();
        }

        /// <summary>
        /// Card types are sorted by numeric value: cdbl for Access, rewritten to Convert(int, for
        /// SQL Server, so 10 comes after 2 rather than before it. An empty table is seeded with
        /// type 1 before the list is bound, so setting SelectedIndex to 0 has an item to select.
        /// </summary>
        private void GetCardType()
        {
            string sql = "Select * from mCardType ORDER BY cdbl(CardType)";
            if (gFunction.Reg.isNet_DataBase())
                sql = sql.Replace("cdbl(", "Convert(int,");
            DataSet dsCardType = dal.GetDataSet(sql);
            if (dsCardType.Tables[0].Rows.Count == 0)
            {
                dsCardType.Dispose();
                dal.ExecSQL("Insert into mCardType(CardType,CardTypeName) Values('1','员工卡')");
            }
            dsCardType = dal.GetDataSet(sql);
            cmbCardType.DisplayMember = "CardTypeName";
            cmbCardType.ValueMember = "CardType";
            cmbCardType.DataSource = dsCardType.Tables[0];
            dsCardType.Dispose();
            cmbCardType.SelectedIndex = 0;
        }

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character 8) are let through as typed keys; the designer
            // also limits the box to 11 characters.
            if ((e.KeyChar < '0' || e.KeyChar > '9')&&e.KeyChar!=8)
            {
                e.Handled = true;
            }

        }

        private void btnIdentityCard_Click(object sender, EventArgs e)
        {
            readIndetityCard();
        }
        /// <summary>
        /// Opens the identity-card reader on the port the SDK reports, then authenticates the card
        /// and reads its content. The fields are filled only when all three calls return 1. Init
        /// results 0, 2 and any other value each get their own message, and the port is closed
        /// afterwards on every path.
        /// </summary>
        private void readIndetityCard()
        {

            Cursor.Current = Cursors.WaitCursor;
            int st = CVR100D.CVRSDK.CVR_InitComm(CVR100D.CVRSDK.GetCVRPortNum());
            switch (st)
            {
                case 0:
                    MessageBox.Show("身份证读卡器动态库加载失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 1:
                    int state1 = CVR100D.CVRSDK.CVR_Authenticate();
                    if (state1 == 1)
                    {
                        int state2 = CVR100D.CVRSDK.CVR_Read_Content(4);
                        if (state2 == 1)
                        {
                            fillData();
                        }
                        else
                        {
                            MessageBox.Show("读身份证信息失败，\r\n\r\n请重新放置身份证！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("卡片认证失败！\r\n\r\n请重新放置身份证！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2:
                    MessageBox.Show("身份证读卡器连接端口打开失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    MessageBox.Show("身份证读卡器连打开失败！\r\n\r\n错误码：" + st, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            st = CVR100D.CVRSDK.CVR_CloseComm();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Copies what the reader returned into the form. A photo file in the startup folder is
        /// shown if present, and its path marks the photo as changed. Each SDK getter fills its own
        /// byte buffer. Only the ID number, name, address and sex are used: each is decoded as
        /// GB2312, has NUL padding removed and is trimmed, and the address goes into the remark
        /// box.
        /// </summary>
        private void fillData()
        {
            try
            {
                if (new FileInfo(Application.StartupPath + @"\zp.bmp").Exists)
                {
                    picPhoto.ImageLocation = Application.StartupPath + @"\zp.bmp";
                    picPhoto.Tag = picPhoto.ImageLocation;
                }
                byte[] name;
                int size;
                name = new byte[30];
                size = 30;
                CVR100D.CVRSDK.GetPeopleName(ref name[0], ref size);

                byte[] Code;
                Code = new byte[36];
                size = 36;
                CVR100D.CVRSDK.GetPeopleIDCode(ref Code[0], ref size);

                byte[] Nation;
                Nation = new byte[30];
                size = 3;
                CVR100D.CVRSDK.GetPeopleNation(ref Nation[0], ref size);

                byte[] StartDate;
                StartDate = new byte[30];
                size = 16;
                CVR100D.CVRSDK.GetStartDate(ref StartDate[0], ref size);

                byte[] Birthday;
                Birthday = new byte[30];
                size = 16;
                CVR100D.CVRSDK.GetPeopleBirthday(ref Birthday[0], ref size);

                byte[] Address;
                Address = new byte[70];
                size = 70;
                CVR100D.CVRSDK.GetPeopleAddress(ref Address[0], ref size);

                byte[] EndDate;
                EndDate = new byte[30];
                size = 16;
                CVR100D.CVRSDK.GetEndDate(ref EndDate[0], ref size);

                byte[] Department;
                Department = new byte[30];
                size = 30;
                CVR100D.CVRSDK.GetDepartment(ref Department[0], ref size);

                byte[] Sex;
                Sex = new byte[30];
                size = 3;
                CVR100D.CVRSDK.GetPeopleSex(ref Sex[0], ref size);

                byte[] SSAMID;
                SSAMID = new byte[32];
                CVR100D.CVRSDK.CVR_GetSAMID(ref SSAMID[0]);

                // The photo is read in its own try block, so a failure there is ignored and the
                // text fields are still filled. Tag gets a non-null value so Save will store this
                // photo.
                try
                {
                    size = 38862;
                    byte[] bFile = new byte[size];
                    int code = CVR100D.CVRSDK.GetBMPData(ref bFile[0], ref size);
                    Image mImage = Image.FromStream(new MemoryStream(bFile, 0, size));
                    picPhoto.Image = new Bitmap(mImage);
                    picPhoto.Tag = bFile.Length;
                    mImage.Dispose();

                }
                catch (Exception ex)
                {
                    string ex1 = ex.ToString();
                }
                string chart = System.Text.Encoding.GetEncoding("GB2312").GetString(Code).Replace("\0", "").Trim();
                txtIdentityID.Text = chart;

                chart = System.Text.Encoding.GetEncoding("GB2312").GetString(name).Replace("\0", "").Trim();
                txtEmployeeName.Text = chart;

                chart = System.Text.Encoding.GetEncoding("GB2312").GetString(Address).Replace("\0", "").Trim();
                txtRemark.Text = chart;

                chart = System.Text.Encoding.GetEncoding("GB2312").GetString(Sex).Replace("\0", "").Trim();
                // Any sex text other than the male character selects the second button.
                if (chart.Equals("男"))
                    rbSex1.Checked = true;
                else
                    rbSex2.Checked = true;

            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Parts the logic depends on: txtCardID is read-only, so card IDs only
        /// arrive through the read button or xCardID. btnDelete starts hidden, timer1 starts
        /// enabled, and txtOpenPwd starts with a default value and is limited to six characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployee));
            this.gbContent = new System.Windows.Forms.GroupBox();
            this.btnIdentityCard = new System.Windows.Forms.Button();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnEditCardType = new System.Windows.Forms.Button();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rbSex2 = new System.Windows.Forms.RadioButton();
            this.btnSetDevice = new System.Windows.Forms.Button();
            this.rbSex1 = new System.Windows.Forms.RadioButton();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtOpenPwd = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.btnGetCardID = new System.Windows.Forms.Button();
            this.txtAccountStatus = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.dtpActiveDate = new System.Windows.Forms.DateTimePicker();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.txtEmployeeID = new System.Windows.Forms.TextBox();
            this.cmbDepartment = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtIdentityID = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gbContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbContent
            // 
            this.gbContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbContent.Controls.Add(this.txtIdentityID);
            this.gbContent.Controls.Add(this.label11);
            this.gbContent.Controls.Add(this.btnIdentityCard);
            this.gbContent.Controls.Add(this.txtMobile);
            this.gbContent.Controls.Add(this.label10);
            this.gbContent.Controls.Add(this.btnEditCardType);
            this.gbContent.Controls.Add(this.cmbCardType);
            this.gbContent.Controls.Add(this.label9);
            this.gbContent.Controls.Add(this.picPhoto);
            this.gbContent.Controls.Add(this.label8);
            this.gbContent.Controls.Add(this.rbSex2);
            this.gbContent.Controls.Add(this.btnSetDevice);
            this.gbContent.Controls.Add(this.rbSex1);
            this.gbContent.Controls.Add(this.btnDelete);
            this.gbContent.Controls.Add(this.txtOpenPwd);
            this.gbContent.Controls.Add(this.btnSave);
            this.gbContent.Controls.Add(this.label6);
            this.gbContent.Controls.Add(this.txtCardID);
            this.gbContent.Controls.Add(this.btnGetCardID);
            this.gbContent.Controls.Add(this.txtAccountStatus);
            this.gbContent.Controls.Add(this.txtRemark);
            this.gbContent.Controls.Add(this.dtpActiveDate);
            this.gbContent.Controls.Add(this.txtEmployeeName);
            this.gbContent.Controls.Add(this.txtEmployeeID);
            this.gbContent.Controls.Add(this.cmbDepartment);
            this.gbContent.Controls.Add(this.label7);
            this.gbContent.Controls.Add(this.label5);
            this.gbContent.Controls.Add(this.label4);
            this.gbContent.Controls.Add(this.label3);
            this.gbContent.Controls.Add(this.label2);
            this.gbContent.Controls.Add(this.label1);
            this.gbContent.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.gbContent.Location = new System.Drawing.Point(12, 12);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(409, 358);
            this.gbContent.TabIndex = 0;
            this.gbContent.TabStop = false;
            this.gbContent.Text = "双击照片可重新上传";
            // 
            // btnIdentityCard
            // 
            this.btnIdentityCard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnIdentityCard.BackColor = System.Drawing.SystemColors.Control;
            this.btnIdentityCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIdentityCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIdentityCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIdentityCard.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnIdentityCard.Image = ((System.Drawing.Image)(resources.GetObject("btnIdentityCard.Image")));
            this.btnIdentityCard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIdentityCard.Location = new System.Drawing.Point(194, 318);
            this.btnIdentityCard.Name = "btnIdentityCard";
            this.btnIdentityCard.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnIdentityCard.Size = new System.Drawing.Size(96, 23);
            this.btnIdentityCard.TabIndex = 26;
            this.btnIdentityCard.Text = "读身份证";
            this.btnIdentityCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIdentityCard.UseVisualStyleBackColor = false;
            this.btnIdentityCard.Click += new System.EventHandler(this.btnIdentityCard_Click);
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMobile.Location = new System.Drawing.Point(79, 215);
            this.txtMobile.MaxLength = 11;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(311, 23);
            this.txtMobile.TabIndex = 25;
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Location = new System.Drawing.Point(16, 220);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "手机号码：";
            // 
            // btnEditCardType
            // 
            this.btnEditCardType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditCardType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditCardType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnEditCardType.Location = new System.Drawing.Point(270, 185);
            this.btnEditCardType.Name = "btnEditCardType";
            this.btnEditCardType.Size = new System.Drawing.Size(120, 23);
            this.btnEditCardType.TabIndex = 23;
            this.btnEditCardType.Text = "编辑卡类型";
            this.btnEditCardType.UseVisualStyleBackColor = true;
            this.btnEditCardType.Click += new System.EventHandler(this.btnEditCardType_Click);
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Location = new System.Drawing.Point(79, 187);
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(185, 20);
            this.cmbCardType.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(28, 191);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "卡类型：";
            // 
            // picPhoto
            // 
            this.picPhoto.BackColor = System.Drawing.Color.White;
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Image = ((System.Drawing.Image)(resources.GetObject("picPhoto.Image")));
            this.picPhoto.Location = new System.Drawing.Point(270, 30);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(120, 150);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPhoto.TabIndex = 9;
            this.picPhoto.TabStop = false;
            this.picPhoto.DoubleClick += new System.EventHandler(this.picPhoto_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(115, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(291, 12);
            this.label8.TabIndex = 20;
            this.label8.Text = "（为保证数据的一致性，请使用相同长度的编号）";
            // 
            // rbSex2
            // 
            this.rbSex2.AutoSize = true;
            this.rbSex2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbSex2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rbSex2.Location = new System.Drawing.Point(227, 84);
            this.rbSex2.Name = "rbSex2";
            this.rbSex2.Size = new System.Drawing.Size(35, 16);
            this.rbSex2.TabIndex = 19;
            this.rbSex2.Text = "女";
            this.rbSex2.UseVisualStyleBackColor = true;
            // 
            // btnSetDevice
            // 
            this.btnSetDevice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSetDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetDevice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetDevice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSetDevice.Location = new System.Drawing.Point(296, 318);
            this.btnSetDevice.Name = "btnSetDevice";
            this.btnSetDevice.Size = new System.Drawing.Size(94, 23);
            this.btnSetDevice.TabIndex = 3;
            this.btnSetDevice.Text = "设定读卡设备";
            this.btnSetDevice.UseVisualStyleBackColor = true;
            this.btnSetDevice.Click += new System.EventHandler(this.btnSetDevice_Click);
            // 
            // rbSex1
            // 
            this.rbSex1.AutoSize = true;
            this.rbSex1.Checked = true;
            this.rbSex1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbSex1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rbSex1.Location = new System.Drawing.Point(227, 60);
            this.rbSex1.Name = "rbSex1";
            this.rbSex1.Size = new System.Drawing.Size(35, 16);
            this.rbSex1.TabIndex = 18;
            this.rbSex1.TabStop = true;
            this.rbSex1.Text = "男";
            this.rbSex1.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(138, 318);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(42, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtOpenPwd
            // 
            this.txtOpenPwd.Location = new System.Drawing.Point(79, 161);
            this.txtOpenPwd.MaxLength = 6;
            this.txtOpenPwd.Name = "txtOpenPwd";
            this.txtOpenPwd.PasswordChar = '*';
            this.txtOpenPwd.Size = new System.Drawing.Size(185, 21);
            this.txtOpenPwd.TabIndex = 17;
            this.txtOpenPwd.Text = "FFFFFF";
            this.txtOpenPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(42, 87, 165);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(79, 318);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(53, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(16, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "开门密码：";
            // 
            // txtCardID
            // 
            this.txtCardID.Location = new System.Drawing.Point(79, 108);
            this.txtCardID.MaxLength = 22;
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.ReadOnly = true;
            this.txtCardID.Size = new System.Drawing.Size(133, 21);
            this.txtCardID.TabIndex = 5;
            // 
            // btnGetCardID
            // 
            this.btnGetCardID.BackColor = System.Drawing.Color.FromArgb(42, 87, 165);
            this.btnGetCardID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetCardID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetCardID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetCardID.ForeColor = System.Drawing.Color.White;
            this.btnGetCardID.Location = new System.Drawing.Point(218, 107);
            this.btnGetCardID.Name = "btnGetCardID";
            this.btnGetCardID.Size = new System.Drawing.Size(46, 23);
            this.btnGetCardID.TabIndex = 15;
            this.btnGetCardID.Text = "读卡";
            this.btnGetCardID.UseVisualStyleBackColor = false;
            this.btnGetCardID.Click += new System.EventHandler(this.btnGetCardID_Click);
            // 
            // txtAccountStatus
            // 
            this.txtAccountStatus.Location = new System.Drawing.Point(173, 134);
            this.txtAccountStatus.Name = "txtAccountStatus";
            this.txtAccountStatus.ReadOnly = true;
            this.txtAccountStatus.Size = new System.Drawing.Size(91, 21);
            this.txtAccountStatus.TabIndex = 8;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(79, 244);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(311, 21);
            this.txtRemark.TabIndex = 7;
            // 
            // dtpActiveDate
            // 
            this.dtpActiveDate.CustomFormat = " yyyy-MM-dd";
            this.dtpActiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpActiveDate.Location = new System.Drawing.Point(79, 134);
            this.dtpActiveDate.Name = "dtpActiveDate";
            this.dtpActiveDate.Size = new System.Drawing.Size(92, 21);
            this.dtpActiveDate.TabIndex = 6;
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new System.Drawing.Point(79, 82);
            this.txtEmployeeName.MaxLength = 14;
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(133, 21);
            this.txtEmployeeName.TabIndex = 4;
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.Location = new System.Drawing.Point(79, 55);
            this.txtEmployeeID.MaxLength = 14;
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Size = new System.Drawing.Size(133, 21);
            this.txtEmployeeID.TabIndex = 3;
            // 
            // cmbDepartment
            // 
            this.cmbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepartment.FormattingEnabled = true;
            this.cmbDepartment.Location = new System.Drawing.Point(79, 29);
            this.cmbDepartment.Name = "cmbDepartment";
            this.cmbDepartment.Size = new System.Drawing.Size(185, 20);
            this.cmbDepartment.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(40, 248);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "备注：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(16, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "卡有效期：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(40, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "卡号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(40, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(40, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "编号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(16, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "所属部门：";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 380);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(436, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tsInfo.ForeColor = System.Drawing.Color.Silver;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(421, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIdentityID
            // 
            this.txtIdentityID.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIdentityID.Location = new System.Drawing.Point(79, 271);
            this.txtIdentityID.MaxLength = 25;
            this.txtIdentityID.Name = "txtIdentityID";
            this.txtIdentityID.Size = new System.Drawing.Size(311, 23);
            this.txtIdentityID.TabIndex = 28;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(16, 276);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 27;
            this.label11.Text = "身份证号：";
            // 
            // frmEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 402);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmployee";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员信息";
            this.Load += new System.EventHandler(this.frmEmployee_Load);
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbContent;
        private System.Windows.Forms.ComboBox cmbDepartment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpActiveDate;
        private System.Windows.Forms.TextBox txtCardID;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.TextBox txtEmployeeID;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.TextBox txtAccountStatus;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGetCardID;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnSetDevice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOpenPwd;
        private System.Windows.Forms.RadioButton rbSex2;
        private System.Windows.Forms.RadioButton rbSex1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Button btnEditCardType;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Shows the raw reply of the last card-writer read.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Button btnIdentityCard;
        private System.Windows.Forms.TextBox txtIdentityID;
        private System.Windows.Forms.Label label11;
    }
}
