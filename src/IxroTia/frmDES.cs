/*
 * Reads and rewrites a fixed-layout record file on a CPU card through MyReader.csRD800, works out
 * the card's key, and checks the card against the employee tables. btnReadCard_Click finds the
 * card and takes its physical number from the answer. It selects the application and file by APDU
 * through SendAPDU, then splits the record into name, card ID and expiry date. It then calls
 * btnCompute_Click, which derives the key with GetRootKey from txtKey and the physical number and
 * looks the card ID up in the database. If no active row matches, the restore button appears; its
 * handler re-reads the file, authenticates with the key left in txtResult, and writes placeholder
 * values back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace IxroTia
{
	/// <summary>
	/// frmDES 的摘要说明。
	/// </summary>
	public class frmDES : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in the constructor; btnCompute_Click and getNewCardID run their SQL through it.
		/// </summary>
		private ADODAL.ADOFactory dal;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// The setters below store into these fields, but the getters for name, date and card ID
        /// read the controls, and no method in this class copies the fields into the controls.
        /// </summary>
        private string _EmplooyeeName;
        private string _ActiveDate;
        private string _LogicCardID;
        private int _Account;
        /// <summary>
        /// Read only by frmDES_Load, so a caller must set CardReadOnly before the form is shown for
        /// it to hide the write buttons.
        /// </summary>
        private bool _CardReadOnly;
        private int _OperationType;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.Button btnCompute;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLogicCardID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button btnUpdateBinary;
        private System.Windows.Forms.Button btnInitCard;
        private System.Windows.Forms.DateTimePicker dtpActiveDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkTest;
        private System.Windows.Forms.Label lblNotExist;

        public string EmployeeName
        {
            get { return txtEmployeeName.Text.Trim(); }
            set { _EmplooyeeName = value; }
        }

        public string ActiveDate
        {
            get { return dtpActiveDate.Value.ToString("yyyy-MM-dd"); }
            set { _ActiveDate = value; }
        }

        public string LogicCardID
        {
            get { return txtLogicCardID.Text.Trim(); }
            set { _LogicCardID = value; }
        }

        public int Account
        {
            set { _Account = value; }
        }

        public bool CardReadOnly
        {
            get { return _CardReadOnly; }
            set { _CardReadOnly = value; }
        }

        public int OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }

		/// <summary>
		/// Defaults match what btnNewEmployeeInfo_Click puts on screen: empty name and ID, expiry
		/// 15 years ahead; dal exists before InitializeComponent wires any handler that could use
		/// it.
		/// </summary>
		public frmDES()
		{
            _EmplooyeeName = "";
            DateTime xDate = DateTime.Now;
            xDate = xDate.AddYears(15);     //取得当前年+15时间
            _ActiveDate = xDate.ToString("yyyy-MM-dd"); ;
            _LogicCardID = "";
            _Account = 0;
            _CardReadOnly = false;
            _OperationType = 0;

			dal = new ADODAL.ADOFactory();
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        private void btnCompute_Click(object sender, EventArgs e)
        {
            // Each derivation round consumes one entry of the two-entry factor array; the designer
            // enables and checks only rb2, so two rounds run unless the checked state is changed
            // in code.
            int xComputeCount = 1;
            if (rb2.Checked) xComputeCount = 2;
            if (rb3.Checked) xComputeCount = 3;
            //获取密钥
            string[] xFactor = new string[2] { txtKey.Text.Trim(), txtData.Text.Trim() };
            // GetRootKey overwrites the array entries with their complemented form, so the array
            // is not reused after this call.
            string xResult = GetRootKey(xComputeCount, xFactor);
            txtResult.Text = xResult;

            //检测注册20091109
            string sql = "Select E.*,D.DepartmentName from sEmployee E,sDepartment D Where E.DepartmentID = D.DepartmentID ";
            // Single quotes in the card ID are doubled so it stays inside the SQL string literal;
            // rows with status 'X' are left out.
            sql += " and CardID = '" + txtLogicCardID.Text.Trim().Replace("'", "''") + "' and E.Status <> 'X'";
            DataSet objds = dal.GetDataSet(sql);
            // A match shows department and name from the first row; no match is the only case in
            // this class that makes the restore button visible.
            if (objds.Tables[0].Rows.Count > 0)
            {
                lblNotExist.Text = "数据库内信息：" + objds.Tables[0].Rows[0]["DepartmentName"] + " - " + objds.Tables[0].Rows[0]["EmployeeName"];
            }
            else
            {
                btnUpdateBinary.Visible = true;
                lblNotExist.Text = "卡片信息在数据库不存在或已销户！";
            }
            objds.Dispose();
        }


        /// <summary>
        /// Complements each hex digit to 15 minus its value, one character at a time: "1A3F" gives
        /// "E5C0" (1→E, A→5, 3→C, F→0); an empty string returns empty.
        /// </summary>
        private string ReverseData(string xSourceData)
        {
            string xResult ="";
            for (int i = 0; i < xSourceData.Length; i++)
            {
                // Convert.ToInt32 with base 16 throws FormatException if a character is not a hex
                // digit.
                xResult += (15 - Convert.ToInt32(xSourceData.Substring(i, 1), 16)).ToString("X");
            }
            return xResult;
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            // Clears results from any earlier card first; Refresh repaints now because the reader
            // calls below block the UI thread.
            btnCompute.Visible = false;
            btnUpdateBinary.Visible = false;
            btnInitCard.Visible = false;
            txtData.Text = "";
            txtResult.Text = "";
            txtEmployeeName.Text = "";
            txtLogicCardID.Text = "";
            lblNotExist.Text = "";
            dtpActiveDate.Value = DateTime.Now.AddYears(15);
            this.Refresh();

            // IcDevCpu above zero means the reader opened; otherwise only the message in the else
            // branch is shown.
            MyReader.csRD800 D8 = new MyReader.csRD800(100, 115200);
            if (D8.IcDevCpu > 0)
            {
                byte rSta = 0;
                byte[] rBuff = new byte[256];
                byte nLen = 0;
                int iRet = D8.dc_cardAB(ref rSta, ref rBuff, ref nLen);
                // rSta comes back as the length of the card's answer, and only an answer of
                // exactly 16 bytes is accepted.
                if (rSta != 0x10)
                {
                    D8.ReSet_RD800M();
                    MessageBox.Show("寻卡失败 ，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txtData.Text = "";
                // Bytes 8 to 15 of that 16-byte answer form the physical number as 16 hex
                // characters, which becomes the second derivation factor.
                for (int i = 8; i < rSta; i++) txtData.Text += rBuff[i].ToString("X2"); //物理卡号

                byte[] sBuff;
                string[] xArray;
                //1.选择根目录文件
                sBuff = new byte[19] {0x00, 0xA4, 0x04, 0x00, 0x0E,             //命令
                                                    0x31, 0x50, 0x41, 0x59,     //数据，1PAY.SYS.DDF01
                                                    0x2E, 0x53, 0x59, 0x53, 0x2E, 
                                                    0x44, 0x44, 0x46, 0x30, 0x31};
                // Each step needs status 90 00; on failure the reader is reset and the method
                // returns, leaving whatever fields were already filled.
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("选择根目录失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                //2.选择应用
                byte[] bDir = System.Text.Encoding.Default.GetBytes("HZXC.SYS.0000001");
                // SELECT by name with Lc fixed at 16, matching the 16 characters of the name when
                // the encoding gives one byte per character.
                sBuff = new byte[5 + bDir.Length];
                sBuff[0] = 0x00;
                sBuff[1] = 0xA4;
                sBuff[2] = 0x04;
                sBuff[3] = 0x00;
                sBuff[4] = 16;
                for (int i = 0; i < bDir.Length; i++)
                    sBuff[5 + i] = bDir[i];
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("选择应用失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                //3.选择普通文件
                sBuff = new byte[7] {0x00, 0xA4, 0x00, 0x00, 0x02,              //命令
                                                    0x00, 0x16                  //数据
                                                    };
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("选择文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                //4.读文件
                sBuff = new byte[5] {0x00, 0xB0, 0x00, 0x00, 0x42};       //40+2
                // READ BINARY of 0x42 (66) bytes from offset 0; rSta then holds the received
                // count, status word included.
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("读文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                string xResult;
                xResult = System.Text.Encoding.Default.GetString(rBuff);
                xArray = new string[3];
                // Fixed layout: bytes 0–14 name, 15–22 card ID, 23–32 date; NULs are removed and
                // the result trimmed, so the space padding written by btnUpdateBinary_Click
                // disappears.
                xArray[0] = System.Text.Encoding.Default.GetString(rBuff, 0, 15).Replace("\0", "").Trim();
                xArray[1] = System.Text.Encoding.Default.GetString(rBuff, 15, 8).Replace("\0", "").Trim();
                xArray[2] = System.Text.Encoding.Default.GetString(rBuff, 23, 10).Replace("\0", "").Trim();
                txtEmployeeName.Text = xArray[0];
                txtLogicCardID.Text = xArray[1];
                // Turns eight digits into the picker's format: "YYYYMMDD" → "YYYY-MMDD" →
                // "YYYY-MM-DD".
                dtpActiveDate.Text = xArray[2].Insert(4, "-").Insert(7, "-");
                // Runs after the fields are filled because btnCompute_Click reads txtData and
                // txtLogicCardID.
                btnCompute_Click(btnCompute, new EventArgs());
                D8.ReSet_RD800M();
            }
            else
                 MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// 通过3DES加密计算PIN
        /// </summary>
        private string get3DES(string xKey, string xFactor)
        {
            // Encrypts the factor under the key and keeps only the first half of the returned
            // bytes, as uppercase hex, two characters per byte.
            MyDES.DES3 D3 = new MyDES.DES3();
            string xResult = "";
            byte[] xBuff = D3.EncryptString(xFactor, xKey);
            for (int i = 0; i < xBuff.Length / 2; i++) xResult += xBuff[i].ToString("X2");
            return xResult;
        }


        /// <summary>
        /// 分散计算卡密钥。－－20080322
        /// </summary>
        private string GetRootKey(int xComputeCount, string[] xFactor)
        {
            // Starting key for round one; each round replaces it with the key it builds.
            string xResult = "00112233445566778899AABBCCDDEEFF";
            MyDES.DES3 D3 = new MyDES.DES3();
            // Per round: encrypt the factor, then its digit complement, both under the current
            // key; the hex of the first half of each result is concatenated into the next key, so
            // round two uses round one's output as its key.
            for (int i = 0; i < xComputeCount; i++)
            {
                string sKey = "";
                byte[] xBuff = D3.EncryptString(xFactor[i], xResult);
                for (int j = 0; j < xBuff.Length / 2; j++) sKey += xBuff[j].ToString("X2");
                // Writes the complement back into the caller's array.
                xFactor[i] = ReverseData(xFactor[i]);
                xBuff = D3.EncryptString(xFactor[i], xResult);
                for (int j = 0; j < xBuff.Length / 2; j++) sKey += xBuff[j].ToString("X2");
                xResult = sKey;
            }
            return xResult;
        }

        /// <summary>
        /// 发送APDU指令。－－20080302
        /// </summary>
        private bool SendAPDU(MyReader.csRD800 D8, byte[] sBuff, ref byte rLen, ref byte[] rBuff)
        {
            // rLen is in and out: it arrives holding the previous length and comes back as this
            // answer's length, which is why callers keep passing rSta.
            bool xResult = false;
            byte sLen = Convert.ToByte(sBuff.Length);
            int iRet = D8.dc_pro_commandlink(sLen, sBuff, ref rLen, ref rBuff, 0x07, 0x28);
            if (rLen >= 2)
            {
                // Success means the last two bytes are 90 00, the ISO 7816 normal completion; an
                // answer shorter than two bytes counts as failure.
                if (rBuff[rLen - 2].Equals(0x90) && rBuff[rLen - 1].Equals(0x00)) xResult = true; else xResult = false;
            }
            return xResult;
        }

        private void btnUpdateBinary_Click(object sender, EventArgs e)
        {
            // Only No cancels; any other answer goes on.
            if (MessageBox.Show("确定还原卡片初始化信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Resets the name, card ID and date boxes to placeholders; these are the values
            // written to the card below.
            btnNewEmployeeInfo_Click(btnInitCard, e);       //重新生成信息
            DialogResult xResult = DialogResult.No;
            MyReader.csRD800 D8 = new MyReader.csRD800(100, 115200);
            if (D8.IcDevCpu > 0)
            {
                byte rSta = 0;
                byte[] rBuff = new byte[256];
                byte nLen = 0;
                int iRet = D8.dc_cardAB(ref rSta, ref rBuff, ref nLen);
                if (rSta != 0x10)
                {
                    D8.ReSet_RD800M();
                    MessageBox.Show("寻卡失败 ，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txtData.Text = "";
                for (int i = 8; i < rSta; i++) txtData.Text += rBuff[i].ToString("X2"); //物理卡号

                byte[] sBuff;
                //1.选择根目录文件
                sBuff = new byte[19] {0x00, 0xA4, 0x04, 0x00, 0x0E,             //命令
                                                    0x31, 0x50, 0x41, 0x59,     //数据，1PAY.SYS.DDF01
                                                    0x2E, 0x53, 0x59, 0x53, 0x2E, 
                                                    0x44, 0x44, 0x46, 0x30, 0x31};
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("选择根目录失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                //2.选择应用
                byte[] bDir = System.Text.Encoding.Default.GetBytes("HZXC.SYS.0000001");
                sBuff = new byte[5 + bDir.Length];
                sBuff[0] = 0x00;
                sBuff[1] = 0xA4;
                sBuff[2] = 0x04;
                sBuff[3] = 0x00;
                sBuff[4] = 16;
                for (int i = 0; i < bDir.Length; i++)
                    sBuff[5 + i] = bDir[i];
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("选择应用失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                //3.选择普通文件
                sBuff = new byte[7] {0x00, 0xA4, 0x00, 0x00, 0x02,              //命令
                                                    0x00, 0x16                  //数据
                                                    };
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("选择文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                //4.读文件
                sBuff = new byte[5] {0x00, 0xB0, 0x00, 0x00, 0x42};       //40+2
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("读文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                // Keeps the whole read answer, status word included, to supply the bytes that
                // follow the text fields in the write.
                byte[] bSource = new byte[rSta];
                for (int i = 0; i < rSta; i++) bSource[i] = rBuff[i];

                //5.获取随机数
                sBuff = new byte[5] {0x00, 0x84, 0x00, 0x00, 0x04};
                // GET CHALLENGE for 4 random bytes from the card.
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("取随机数失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                string xFactor = "";
                for (int i = 0; i < rSta - 2; i++) xFactor += rBuff[i].ToString("X2");
                // Four bytes give 8 hex characters, padded to a 16-character block: 12 34 56 78 →
                // "1234567800000000".
                xFactor = xFactor.PadRight(16, '0');
                // The key comes from txtResult, which btnCompute_Click filled during the last
                // read; the button is only visible after that run.
                string xRootKey = txtResult.Text.Trim();
                string xResult3DES = get3DES(xRootKey, xFactor);
                //6.内部认证
                sBuff = new byte[5 + 8] {0x00, 0x82, 0x00, 0x02, 0x08,              //命令
                                                        0x00, 0x00, 0x00, 0x00,     //余-8bytes
                                                        0x00, 0x00, 0x00, 0x00
                                                        };
                // Converts hex pairs into the 8 data bytes after the header, so the 3DES result
                // must be 16 hex characters to fill them exactly.
                for (int i = 0; i < xResult3DES.Length; i += 2)
                    sBuff[5 + i / 2] = Convert.ToByte(xResult3DES.Substring(i, 2), 16);
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("内部认证失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); D8.ReSet_RD800M(); return; }
                //7.写普通文件
                sBuff = new byte[5 + (bSource.Length - 2)];
                sBuff[0] = 0x00;
                sBuff[1] = 0xD6;
                sBuff[2] = 0x00;
                sBuff[3] = 0x00;
                sBuff[4] = Convert.ToByte(bSource.Length - 2);
                // The first 33 data bytes become spaces; the name then goes at file offset 0, the
                // card ID at 15 and the 8-digit date at 23, leaving the last two bytes of the date
                // field as spaces.
                for (int i = 0; i < 15 + 8 + 10; i++) sBuff[5 + i] = 0x20;
                byte[] bBuff = System.Text.Encoding.Default.GetBytes(txtEmployeeName.Text.Trim());
                for (int i = 0; i < bBuff.Length; i++) sBuff[5 + i] = bBuff[i];
                bBuff = System.Text.Encoding.Default.GetBytes(txtLogicCardID.Text.Trim());
                for (int i = 0; i < bBuff.Length; i++) sBuff[20 + i] = bBuff[i];
                bBuff = System.Text.Encoding.Default.GetBytes(dtpActiveDate.Value.ToString("yyyyMMdd"));
                for (int i = 0; i < bBuff.Length; i++) sBuff[28 + i] = bBuff[i];
                this.Refresh();
                // From position 38 onward the command is filled from bSource at the same index.
                for (int i = 5 + 15 + 8 + 10; i < bSource.Length; i++) sBuff[i] = bSource[i];
                // The card's status word is added to the message only when at least two bytes came
                // back.
                if (!SendAPDU(D8, sBuff, ref rSta, ref rBuff)) { MessageBox.Show("写文件失败！错误码：" + (rSta >= 2 ? rBuff[rSta - 2].ToString("X2") + " " + rBuff[rSta - 1].ToString("X2") : ""), "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else
                    xResult = DialogResult.OK;
                D8.ReSet_RD800M();
                // After a successful write the button is hidden until another lookup shows it
                // again.
                if (xResult == DialogResult.OK)
                {
                    MessageBox.Show("卡片信息初始化成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnUpdateBinary.Visible = false;
                }
            }
            else
                MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Placeholder record: name "未知姓名", card ID of eight zeros, expiry 15 years from today.
        /// </summary>
        private void btnNewEmployeeInfo_Click(object sender, EventArgs e)
        {
            txtEmployeeName.Text = "未知姓名";
            txtLogicCardID.Text = "".PadLeft(8, '0');
            dtpActiveDate.Value = DateTime.Now.AddYears(15);
        }

        /// <summary>
        /// 生成新的卡编码
        /// </summary>
        private string getNewCardID()
        {
            //计算年月编码
            DateTime xToday = DateTime.Now;
            // Prefix from days since a fixed base: days/360 mod 15 as three hex digits, then
            // days/30 mod 12 as one; 400 days gives "001" and 13 mod 12 = 1, so "0011".
            TimeSpan ts = xToday.Subtract(new DateTime(2014, 11, 26, 0, 0, 0));
            string xNewID = (ts.Days / 360 % 15).ToString("X3");
            xNewID += (ts.Days / 30 % 12).ToString("X");
            //从数据库内获取码
            int xIndex = 1;
            DataSet xds = dal.GetDataSet("Select Top 1 * from sEmployee Where CardID Like '" + xNewID + "%' Order by CardID DESC");
            // With no card ID under this prefix the sequence starts at 1; otherwise the last four
            // hex digits of the highest ID are parsed and incremented, so "0011000A" gives 11.
            if (xds.Tables[0].Rows.Count == 0)          //一个也不存在，新开一个月份
                xIndex = 1;
            else
                xIndex = Convert.ToInt32(xds.Tables[0].Rows[0]["CardID"].ToString().PadLeft(8, '0').Substring(4), 16) + 1;
            xds.Dispose();
            // Appended as four hex digits, "0011000B" in the example; an index above FFFF gives
            // five digits.
            xNewID += xIndex.ToString("X4");
            return xNewID;
        }

        private void frmDES_Load(object sender, System.EventArgs e)
        {
            // Read-only mode hides both write buttons before the form is first shown.
            if (_CardReadOnly)      //卡片资料只读
            {
                btnUpdateBinary.Visible = false;
                btnInitCard.Visible = false;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.btnCompute = new System.Windows.Forms.Button();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLogicCardID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnUpdateBinary = new System.Windows.Forms.Button();
            this.btnInitCard = new System.Windows.Forms.Button();
            this.dtpActiveDate = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkTest = new System.Windows.Forms.CheckBox();
            this.lblNotExist = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 210);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(392, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(377, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "企业代码：";
            // 
            // txtKey
            // 
            this.txtKey.Enabled = false;
            this.txtKey.Location = new System.Drawing.Point(72, 54);
            this.txtKey.MaxLength = 16;
            this.txtKey.Name = "txtKey";
            this.txtKey.PasswordChar = '*';
            this.txtKey.Size = new System.Drawing.Size(279, 21);
            this.txtKey.TabIndex = 2;
            this.txtKey.Text = "1202000000000001";
            // 
            // txtData
            // 
            this.txtData.Enabled = false;
            this.txtData.Location = new System.Drawing.Point(72, 81);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(279, 21);
            this.txtData.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "物理卡号：";
            // 
            // txtResult
            // 
            this.txtResult.Enabled = false;
            this.txtResult.Location = new System.Drawing.Point(72, 108);
            this.txtResult.Name = "txtResult";
            this.txtResult.PasswordChar = '*';
            this.txtResult.Size = new System.Drawing.Size(160, 21);
            this.txtResult.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "加密结果：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "分散次数：";
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Enabled = false;
            this.rb1.Location = new System.Drawing.Point(72, 31);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(47, 16);
            this.rb1.TabIndex = 8;
            this.rb1.Text = "一次";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Checked = true;
            this.rb2.Location = new System.Drawing.Point(130, 32);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(47, 16);
            this.rb2.TabIndex = 9;
            this.rb2.TabStop = true;
            this.rb2.Text = "二次";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Enabled = false;
            this.rb3.Location = new System.Drawing.Point(185, 32);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(47, 16);
            this.rb3.TabIndex = 10;
            this.rb3.Text = "三次";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // btnCompute
            // 
            this.btnCompute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCompute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompute.ForeColor = System.Drawing.Color.White;
            this.btnCompute.Location = new System.Drawing.Point(238, 107);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(113, 23);
            this.btnCompute.TabIndex = 11;
            this.btnCompute.Text = "求卡密钥";
            this.btnCompute.UseVisualStyleBackColor = false;
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(165)))));
            this.btnReadCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadCard.ForeColor = System.Drawing.Color.White;
            this.btnReadCard.Location = new System.Drawing.Point(250, 152);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(114, 32);
            this.btnReadCard.TabIndex = 14;
            this.btnReadCard.Text = "读 卡";
            this.btnReadCard.UseVisualStyleBackColor = false;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new System.Drawing.Point(72, 32);
            this.txtEmployeeName.MaxLength = 15;
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(280, 21);
            this.txtEmployeeName.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "姓名：";
            // 
            // txtLogicCardID
            // 
            this.txtLogicCardID.Location = new System.Drawing.Point(72, 59);
            this.txtLogicCardID.MaxLength = 8;
            this.txtLogicCardID.Name = "txtLogicCardID";
            this.txtLogicCardID.ReadOnly = true;
            this.txtLogicCardID.Size = new System.Drawing.Size(160, 21);
            this.txtLogicCardID.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "卡号：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 20;
            this.label8.Text = "有效期：";
            // 
            // btnUpdateBinary
            // 
            this.btnUpdateBinary.BackColor = System.Drawing.Color.Red;
            this.btnUpdateBinary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateBinary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateBinary.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateBinary.ForeColor = System.Drawing.Color.White;
            this.btnUpdateBinary.Location = new System.Drawing.Point(84, 152);
            this.btnUpdateBinary.Name = "btnUpdateBinary";
            this.btnUpdateBinary.Size = new System.Drawing.Size(160, 32);
            this.btnUpdateBinary.TabIndex = 25;
            this.btnUpdateBinary.Text = "卡片信息初始化";
            this.btnUpdateBinary.UseVisualStyleBackColor = false;
            this.btnUpdateBinary.Visible = false;
            this.btnUpdateBinary.Click += new System.EventHandler(this.btnUpdateBinary_Click);
            // 
            // btnInitCard
            // 
            this.btnInitCard.BackColor = System.Drawing.Color.Red;
            this.btnInitCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInitCard.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnInitCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInitCard.ForeColor = System.Drawing.Color.White;
            this.btnInitCard.Location = new System.Drawing.Point(238, 58);
            this.btnInitCard.Name = "btnInitCard";
            this.btnInitCard.Size = new System.Drawing.Size(114, 23);
            this.btnInitCard.TabIndex = 26;
            this.btnInitCard.Text = "还原初始信息";
            this.btnInitCard.UseVisualStyleBackColor = false;
            this.btnInitCard.Visible = false;
            this.btnInitCard.Click += new System.EventHandler(this.btnNewEmployeeInfo_Click);
            // 
            // dtpActiveDate
            // 
            this.dtpActiveDate.CustomFormat = "yyyy-MM-dd";
            this.dtpActiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpActiveDate.Location = new System.Drawing.Point(72, 86);
            this.dtpActiveDate.Name = "dtpActiveDate";
            this.dtpActiveDate.Size = new System.Drawing.Size(279, 21);
            this.dtpActiveDate.TabIndex = 27;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtKey);
            this.panel1.Controls.Add(this.txtData);
            this.panel1.Controls.Add(this.txtResult);
            this.panel1.Controls.Add(this.rb1);
            this.panel1.Controls.Add(this.rb2);
            this.panel1.Controls.Add(this.rb3);
            this.panel1.Controls.Add(this.btnCompute);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(12, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 133);
            this.panel1.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblNotExist);
            this.panel2.Controls.Add(this.txtEmployeeName);
            this.panel2.Controls.Add(this.dtpActiveDate);
            this.panel2.Controls.Add(this.btnInitCard);
            this.panel2.Controls.Add(this.txtLogicCardID);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(12, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(368, 120);
            this.panel2.TabIndex = 29;
            // 
            // chkTest
            // 
            this.chkTest.AutoSize = true;
            this.chkTest.Location = new System.Drawing.Point(12, 168);
            this.chkTest.Name = "chkTest";
            this.chkTest.Size = new System.Drawing.Size(60, 16);
            this.chkTest.TabIndex = 30;
            this.chkTest.Text = "测试卡";
            this.chkTest.UseVisualStyleBackColor = true;
            this.chkTest.Visible = false;
            // 
            // lblNotExist
            // 
            this.lblNotExist.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lblNotExist.ForeColor = System.Drawing.Color.Red;
            this.lblNotExist.Location = new System.Drawing.Point(72, 12);
            this.lblNotExist.Name = "lblNotExist";
            this.lblNotExist.Size = new System.Drawing.Size(280, 14);
            this.lblNotExist.TabIndex = 28;
            // 
            // frmDES
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 232);
            this.Controls.Add(this.chkTest);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnUpdateBinary);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDES";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "读CPU卡";
            this.Load += new System.EventHandler(this.frmDES_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

	}
}
