/*
 * Edits one super door-opening password record, made of a controller number, a six-digit password
 * and a flag for each of up to four doors. When CurrRow is set before showing, Load fills the
 * fields from that grid row and the form acts as an editor with a Delete button; otherwise it adds
 * new records. btnSave_Click tells the two modes apart by whether btnDelete is visible. The
 * controller number comes from frmTerminalList, and every change to it runs SetEnabled, which
 * limits the door boxes to the doors that controller type offers. Save encrypts the password,
 * packs the door flags into one number and writes an insert or update.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    public class frmSuperOpenPwdSetting : Form
    {
        private GroupBox groupBox1;
        private TextBox txtSuperOpenPwd;
        private Label label1;
        private TextBox txtTerminalNum;
        private Label label2;
        private CheckBox chkDoor1Enabled;
        private CheckBox chkDoor4Enabled;
        private CheckBox chkDoor2Enabled;
        private CheckBox chkDoor3Enabled;
        private Button btnSave;
        private Button btnDelete;
        private Button btnSelect;

        /// <summary>
        /// Write-only; must be assigned before ShowDialog because Load reads it once to choose edit
        /// or add mode.
        /// </summary>
        public DataGridViewRow CurrRow
        {
            set
            {
                _CurrRow = value;
            }
        }

        private IContainer components = null;
        private int _TerminalNum = 0;
        private DataGridViewRow _CurrRow = null;
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmSuperOpenPwdSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigning the text fires txtTerminalNum_TextChanged, so the door boxes are adjusted at
        /// once.
        /// </summary>
        public int xTerminalNum
        {
            set
            {
                _TerminalNum = value;
                txtTerminalNum.Text = value.ToString();
            }
        }

        private void frmSuperOpenPwdSetting_Load(object sender, EventArgs e)
        {
            if (_CurrRow != null)
            {
                //获取信息
                txtTerminalNum.Text = _CurrRow.Cells["TerminalNum"].Value.ToString();
                // The edit keeps the row's controller.
                btnSelect.Enabled = false;
                txtSuperOpenPwd.Text = _CurrRow.Cells["SuperPwd"].Value.ToString();
                // The grid cells hold 0 or 1 from the list form's decoding, which
                // Convert.ToBoolean maps to false or true.
                chkDoor1Enabled.Checked = Convert.ToBoolean(_CurrRow.Cells["Door1Enabled"].Value);
                chkDoor2Enabled.Checked = Convert.ToBoolean(_CurrRow.Cells["Door2Enabled"].Value);
                chkDoor3Enabled.Checked = Convert.ToBoolean(_CurrRow.Cells["Door3Enabled"].Value);
                chkDoor4Enabled.Checked = Convert.ToBoolean(_CurrRow.Cells["Door4Enabled"].Value);
            }
            else
                btnDelete.Visible = false;
            // Runs after the door boxes are filled, so doors the controller lacks are cleared even
            // if the stored value had them set.
            SetEnabled();

            if (frmLogin.GetOperaRole() == 1)
            {
                // Hiding btnDelete here also makes btnSave_Click read the form as add mode, but
                // btnSave is hidden as well, so no save can start.
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
        }

        private void SetEnabled()
        {
            // An empty number leaves the boxes untouched. Each call first shows all boxes again,
            // so switching to a controller with more doors restores them.
            if (txtTerminalNum.Text.Trim().Length > 0)
            {
                chkDoor2Enabled.Visible = true;
                chkDoor3Enabled.Visible = true;
                chkDoor4Enabled.Visible = true;
                // Only the first digit decides: "1" leaves door 1 only, "2" leaves doors 1 and 2,
                // and any other digit keeps all four. Boxes are unchecked before hiding because
                // save encodes every box's state, visible or not.
                switch (txtTerminalNum.Text.Substring(0, 1))
                {
                    case "1":
                        chkDoor2Enabled.Checked = false;
                        chkDoor2Enabled.Visible = false;
                        chkDoor3Enabled.Checked = false;
                        chkDoor3Enabled.Visible = false;
                        chkDoor4Enabled.Checked = false;
                        chkDoor4Enabled.Visible = false;
                        break;
                    case "2":
                        chkDoor3Enabled.Checked = false;
                        chkDoor3Enabled.Visible = false;
                        chkDoor4Enabled.Checked = false;
                        chkDoor4Enabled.Visible = false;
                        break;
                }
            }
        }

        private void txtSuperOpenPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only '0' to '9' and backspace (code 8); together with MaxLength 6 this keeps
            // typed input to six digits.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
                e.Handled = true;
        }

        #region 点击"保存"按钮,数据保存至数据库
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtTerminalNum.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择控制器信息！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSelect.Focus();
                return;
            }
            // Leading and trailing spaces are trimmed, so they do not count toward the six
            // characters.
            if (txtSuperOpenPwd.Text.Trim().Length != 6)
            {
                MessageBox.Show("请输入6位数字的密码！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSuperOpenPwd.Focus();
                txtSuperOpenPwd.SelectAll();
                return;
            }
            string SuperPwd = gFunction.EncryptDecrypt.Encrypt(txtSuperOpenPwd.Text.Trim());
            // Single quotes in the encrypted text are doubled so the value stays one SQL string
            // literal.
            string sqlSuperPwd = SuperPwd.Replace("'", "''");
            //判断超级密码是否重复存在,同一个控制器，超级密码不能重复
            if (!btnDelete.Visible)
            {
                // Runs only in add mode and only against the same controller; an edit skips this
                // check.
                DataSet tmpDs = dal.GetDataSet("Select * " +
                            "from mDoorSuperPwd Where SuperPwd = '" + sqlSuperPwd + "' and TerminalNum = " +
                            txtTerminalNum.Text.Trim());
                if (tmpDs.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("该密码信息已经存在！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSuperOpenPwd.Focus();
                    txtSuperOpenPwd.SelectAll();
                    tmpDs.Dispose();
                    return;
                }
                tmpDs.Dispose();
            }

            string strTmp;
            // Each door becomes "00" or "01" (X2 of 0 or 1), door 4 first, so the string is eight
            // binary digits. With doors 1 and 2 checked it is "00000101", which
            // Convert.ToInt32(..., 2) reads as 5, the value the list form splits back into door
            // flags.
            strTmp = Convert.ToInt32(chkDoor4Enabled.Checked).ToString("X2") +
                    Convert.ToInt32(chkDoor3Enabled.Checked).ToString("X2");
            strTmp += Convert.ToInt32(chkDoor2Enabled.Checked).ToString("X2") +
                      Convert.ToInt32(chkDoor1Enabled.Checked).ToString("X2");

            // dFlag is written as 0 both here and in the update below.
            string strSQL = "Insert into mDoorSuperPwd(SuperPwd,TerminalNum,DoorNumCmb,dFlag) Values(";
            strSQL += "'" + sqlSuperPwd + "'," + txtTerminalNum.Text.Trim() + "," +
                      Convert.ToInt32(strTmp, 2) + ",0)";

            //编辑，替换SQL
            if (btnDelete.Visible)
            {
                // The update leaves TerminalNum unchanged and finds the record by the ID from the
                // passed grid row.
                strSQL = "Update mDoorSuperPwd Set SuperPwd = '" + sqlSuperPwd + "'," +
                         "DoorNumCmb = " + Convert.ToInt32(strTmp, 2) + ",dFlag = 0";
                strSQL += " Where ID = " + _CurrRow.Cells["ID"].Value;
            }

            // The return value is taken as an affected row count; zero shows the failure message
            // and keeps the dialog open.
            if (dal.ExecSQL(strSQL) > 0)
            {
                // Setting DialogResult closes the modal dialog and hands control back to the list,
                // which reloads.
                if (btnDelete.Visible)
                    DialogResult = DialogResult.OK;
                else
                {
                    if (MessageBox.Show("密码添加成功，需要继续添加吗？", "保存", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The controller and door choices stay set, so the next password for the
                        // same controller needs only new digits.
                        txtSuperOpenPwd.Text = "";
                        txtSuperOpenPwd.Focus();
                    }
                    else
                        DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show("密码添加失败，请重试！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 点击"选取"按钮,弹出芯卡箱列表, 选择某个芯卡箱数据后,自动在芯卡箱编号文本框中显示被选取的芯卡箱编号
        private void btnSelect_Click(object sender, EventArgs e)
        {
            frmTerminalList f = new frmTerminalList();
            f.ShowTerminalSingle = true;
            f.MultiSelect = false;
            f.ShowDialog();
            // Underscores are stripped from the returned text before display, and the assignment
            // fires txtTerminalNum_TextChanged.
            txtTerminalNum.Text = f.TerminalNumList.Replace("_", "");
        }
        #endregion

        private void txtTerminalNum_TextChanged(object sender, EventArgs e)
        {
            SetEnabled();
            // Moves the cursor to the password so it can be typed right after a controller is
            // picked.
            txtSuperOpenPwd.Focus();
            txtSuperOpenPwd.SelectAll();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("确定该条超级开门密码信息吗？", "删除超级开门密码", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if (dr == DialogResult.No)
                return;

            // Uses the ID of the row passed in CurrRow; this button is shown only in edit mode.
            int id = Convert.ToInt32(_CurrRow.Cells["ID"].Value);
            if (dal.UpdateRecordset("Delete from mDoorSuperPwd Where ID = " + id) > 0)
            {
                MessageBox.Show("超级开门密码信息删除成功！", "删除超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing the dialog lets the list reload.
                Close();
            }
            else
                MessageBox.Show("未删除指定超级开门密码信息", "删除超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            btnSelect = new Button();
            chkDoor1Enabled = new CheckBox();
            chkDoor4Enabled = new CheckBox();
            chkDoor2Enabled = new CheckBox();
            chkDoor3Enabled = new CheckBox();
            txtTerminalNum = new TextBox();
            label2 = new Label();
            txtSuperOpenPwd = new TextBox();
            label1 = new Label();
            btnSave = new Button();
            btnDelete = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnSelect);
            groupBox1.Controls.Add(chkDoor1Enabled);
            groupBox1.Controls.Add(chkDoor4Enabled);
            groupBox1.Controls.Add(chkDoor2Enabled);
            groupBox1.Controls.Add(chkDoor3Enabled);
            groupBox1.Controls.Add(txtTerminalNum);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtSuperOpenPwd);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new Point(23, 14);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(303, 143);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // btnSelect
            // 
            btnSelect.Location = new Point(229, 29);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(46, 23);
            btnSelect.TabIndex = 12;
            btnSelect.Text = "选取";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += new EventHandler(btnSelect_Click);
            // 
            // chkDoor1Enabled
            // 
            chkDoor1Enabled.AutoSize = true;
            chkDoor1Enabled.Location = new Point(112, 90);
            chkDoor1Enabled.Name = "chkDoor1Enabled";
            chkDoor1Enabled.Size = new Size(78, 16);
            chkDoor1Enabled.TabIndex = 8;
            chkDoor1Enabled.Text = "1号门有效";
            chkDoor1Enabled.UseVisualStyleBackColor = true;
            // 
            // chkDoor4Enabled
            // 
            chkDoor4Enabled.AutoSize = true;
            chkDoor4Enabled.Location = new Point(197, 112);
            chkDoor4Enabled.Name = "chkDoor4Enabled";
            chkDoor4Enabled.Size = new Size(78, 16);
            chkDoor4Enabled.TabIndex = 11;
            chkDoor4Enabled.Text = "4号门有效";
            chkDoor4Enabled.UseVisualStyleBackColor = true;
            // 
            // chkDoor2Enabled
            // 
            chkDoor2Enabled.AutoSize = true;
            chkDoor2Enabled.Location = new Point(197, 90);
            chkDoor2Enabled.Name = "chkDoor2Enabled";
            chkDoor2Enabled.Size = new Size(78, 16);
            chkDoor2Enabled.TabIndex = 9;
            chkDoor2Enabled.Text = "2号门有效";
            chkDoor2Enabled.UseVisualStyleBackColor = true;
            // 
            // chkDoor3Enabled
            // 
            chkDoor3Enabled.AutoSize = true;
            chkDoor3Enabled.Location = new Point(112, 112);
            chkDoor3Enabled.Name = "chkDoor3Enabled";
            chkDoor3Enabled.Size = new Size(78, 16);
            chkDoor3Enabled.TabIndex = 10;
            chkDoor3Enabled.Text = "3号门有效";
            chkDoor3Enabled.UseVisualStyleBackColor = true;
            // 
            // txtTerminalNum
            // 
            txtTerminalNum.Location = new Point(112, 30);
            txtTerminalNum.Name = "txtTerminalNum";
            txtTerminalNum.ReadOnly = true;
            txtTerminalNum.Size = new Size(111, 21);
            txtTerminalNum.TabIndex = 3;
            txtTerminalNum.TextAlign = HorizontalAlignment.Center;
            txtTerminalNum.TextChanged += new EventHandler(txtTerminalNum_TextChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(26, 34);
            label2.Name = "label2";
            label2.Size = new Size(89, 12);
            label2.TabIndex = 2;
            label2.Text = "设置的控制器：";
            // 
            // txtSuperOpenPwd
            // 
            txtSuperOpenPwd.Location = new Point(112, 57);
            txtSuperOpenPwd.MaxLength = 6;
            txtSuperOpenPwd.Name = "txtSuperOpenPwd";
            txtSuperOpenPwd.Size = new Size(163, 21);
            txtSuperOpenPwd.TabIndex = 1;
            txtSuperOpenPwd.TextAlign = HorizontalAlignment.Center;
            txtSuperOpenPwd.KeyPress += new KeyPressEventHandler(txtSuperOpenPwd_KeyPress);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(26, 61);
            label1.Name = "label1";
            label1.Size = new Size(89, 12);
            label1.TabIndex = 0;
            label1.Text = "超级开门密码：";
            // 
            // btnSave
            // 
            btnSave.Location = new Point(135, 176);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(64, 23);
            btnSave.TabIndex = 1;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnDelete
            // 
            btnDelete.Location = new Point(205, 176);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(64, 23);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "删除";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // frmSuperOpenPwdSetting
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 220);
            Controls.Add(btnDelete);
            Controls.Add(btnSave);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSuperOpenPwdSetting";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "超级开门密码设置";
            Load += new EventHandler(frmSuperOpenPwdSetting_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
