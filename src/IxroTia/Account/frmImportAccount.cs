/*
 * Loads a staff list from an .xls workbook or a CSV file into a read-only grid, then checks each
 * row and inserts it into the sEmployee table through the shared ADODAL factory. btnOpenFile_Click
 * fills the grid through CreateDataSource and shows the Import button, and btnImport_Click reads
 * the rows back by column name. For each row it normalises the staff number and card number,
 * encrypts the door password and runs an escaped INSERT. New Account values continue upward from
 * the highest one already stored. Rejected rows are appended to a rich-text report, which the
 * error-report button shows over the grid and a double-click hides.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 卡人员资料类
    /// </summary>
    public class frmImportAccount : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.ProgressBar sPb;
        private System.Windows.Forms.Button btnErrorReport;
        private System.Windows.Forms.RichTextBox rtErrorReport;
        /// <summary>
        /// The Name of each designer column is the key btnImport_Click uses to read its cell, so
        /// renaming one breaks the import even if the header text stays the same.
        /// </summary>
        private DataGridViewTextBoxColumn 编号;
        private DataGridViewTextBoxColumn 姓名;
        private DataGridViewTextBoxColumn 性别;
        private DataGridViewTextBoxColumn 部门号;
        private DataGridViewTextBoxColumn 身份证;
        private DataGridViewTextBoxColumn 卡号;
        private DataGridViewTextBoxColumn CT;
        private DataGridViewTextBoxColumn 开门密码;
        private DataGridViewTextBoxColumn 手机号码;
        private DataGridViewTextBoxColumn 备注;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Single data-access object used both by the import loop and by GetNewAccount.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        #region 构造函数和析构
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmImportAccount()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #endregion

        //设置文件夹浏览区的属性
        private void btnOpenFile_Click(object sender, System.EventArgs e)
        {
            // The filter offers .xls and .CSV, and CreateDataSource chooses its reader by the
            // chosen file's extension.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Excel文件 (*.xls)|*.xls|CSV文件 (*.CSV)|*.CSV";
            openFileDialog1.InitialDirectory = Application.StartupPath;
            openFileDialog1.RestoreDirectory = true;
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                txtFileName.Text = openFileDialog1.FileName;
                // A null result means loading failed and a message was already shown, so the grid
                // and the Import button are left as they were.
                DataTable dtExcel = CreateDataSource(openFileDialog1.FileName);
                if (dtExcel == null) return;
                // With auto-generation off, only the designer columns appear, bound through
                // DataPropertyName, so the source headers must match those names (编号, 姓名, 卡号 and
                // so on) to fill the cells.
                dgData.AutoGenerateColumns = false;
                dgData.DataSource = dtExcel;
                dtExcel.Dispose();
                sPb.Value = 0;
                // The progress maximum equals the row count, and the import later compares the
                // inserted count with it to decide whether to close the form.
                sPb.Maximum = dtExcel.Rows.Count;
                btnImport.Visible = true;
            }
            else
            {
                txtFileName.Text = "";
                btnImport.Visible = false;
            }
        }

        /// <summary>
        /// 导入Excel表的数据到数据库
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            //先判断要加的卡片类型卡
            frmCardType f = new frmCardType();
            // frmCardType supplies OriginalType and TargetType for card-number conversion, and
            // cancelling it leaves everything unchanged.
            if (f.ShowDialog() == DialogResult.Cancel) return;

            // Both buttons stay disabled while the loop runs, because DoEvents inside it would
            // otherwise let the user click them.
            btnOpenFile.Enabled = false;
            btnImport.Enabled = false;
            int intCount = 0;

            Cursor.Current = Cursors.WaitCursor;

            DataSet ds = dal.GetDataSet("Select DepartmentID from sDepartment");
            DataSet dsEmployee = dal.GetDataSet("Select Account,EmployeeID,EmployeeName,CardID from sEmployee Order by Account DESC");
            // The query sorts Account descending, so row 0 holds the highest value, and each
            // insert pre-increments it; with values 10000005 present the first new row gets
            // 10000006, and an empty table gives 10000001.
            Int32 intNewAccount = 10000000;
            if (dsEmployee.Tables[0].Rows.Count > 0) intNewAccount = Int32.Parse(dsEmployee.Tables[0].Rows[0]["Account"].ToString());

            Cursor.Current = Cursors.WaitCursor;
            dgData.ClearSelection();

            // Replaces the previous report with the close hint, and every error after it is
            // appended at the caret through SelectedText.
            rtErrorReport.Text = "【关闭本信息框，请双击本信息框的任意位置！】";

            int intMaxRecord = 2000;

            string[] strSql = new string[((DataTable)dgData.DataSource).Rows.Count > intMaxRecord ? intMaxRecord : ((DataTable)dgData.DataSource).Rows.Count];
            DateTime dt1 = DateTime.Now;
            // Iterates grid rows rather than the DataTable, so FormattedValue applies the designer
            // NullValue defaults, such as "男" for 性别 and "1" for CT.
            foreach (DataGridViewRow dr in dgData.Rows)
            {
                Application.DoEvents();
                // Incremented before any check, so sPb.Value is the 1-based row number quoted in
                // each error message.
                sPb.Value++;

                #region 检查数据并逐条导入数据库

                try
                {
                    // A missing cell value makes ToString throw, which the outer catch reports for
                    // this row before moving on.
                    string strCardID = dr.Cells["卡号"].Value.ToString();
                    string strEmployeeID = dr.Cells["编号"].Value.ToString();
                    
                    if (strCardID.Length == 0)
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据必须输入卡号！\r\n";
                        continue;
                    }

                    if (strEmployeeID.Length == 0)
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据必须输入编号！\r\n";
                        continue;
                    }

                    // Safe to take the last character because the empty case was rejected just
                    // above.
                    if (!gFunction.Match.IsInt(strEmployeeID.Substring(strEmployeeID.Length - 1)))
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据编号的最后一位必须为（0-9）中的任一位数字！\r\n";
                        continue;
                    }

                    if (CheckChineseChar(strEmployeeID))
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据编号中可含英文字母和数字，不允许含有中文！\r\n";
                        continue;
                    }

                    //先判断截取的前缀和数字
                    int i = 0;
                    // Walks suffixes from the end and stops at the first one IsNumber rejects,
                    // leaving i where the trailing numeric part starts; for instance, if "7"
                    // passes and "B7" fails, "AB7" gives i = 2.
                    for (int j = strEmployeeID.Length - 1; j >= 0; j--)
                    {
                        if (!gFunction.Match.IsNumber(strEmployeeID.Substring(j)))
                        {
                            i = j + 1;
                            break;
                        }
                    }
                    // Pads only the numeric tail to at least three digits, so "AB7" becomes
                    // "AB007", "12" becomes "012" when i stays 0, and "1234" is unchanged.
                    strEmployeeID = strEmployeeID.Substring(0, i) + strEmployeeID.Substring(i).PadLeft(3, '0');

                    // Always true here, since an empty card number was already skipped.
                    if (strCardID.Length > 0)
                    {
                        // Converts only when the chosen types differ: a target of 16 turns a
                        // decimal string into hex ("255" to "ff"), and any other target reads the
                        // value as hex and writes it as decimal ("ff" to "255"); text that does
                        // not parse throws and is reported by the outer catch.
                        if (f.OriginalType != f.TargetType)
                        {
                            switch (f.TargetType)
                            {
                                case 16:
                                    strCardID = Convert.ToString(Convert.ToInt64(strCardID), 16);
                                    break;
                                default:
                                    strCardID = Convert.ToInt64(strCardID, 16).ToString();
                                    break;
                            }
                        }

                        // Left-pads to the configured card length and upper-cases, so the
                        // character check below accepts digits and A–F only; decimal card numbers
                        // pass because they contain only digits.
                        strCardID = strCardID.PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0').ToUpper();

                        // This catch only absorbs failures inside the character scan, while the
                        // continue still skips the row when a bad character is found.
                        try
                        {
                            Boolean b16 = true;
                            for (int j = 0; j < strCardID.Length; j++)
                            {
                                Char c1 = Convert.ToChar(strCardID.Substring(j, 1));
                                if ((c1 < 'A' || c1 > 'F') && (c1 < '0' || c1 > '9')) b16 = false;
                            }
                            if (!b16)
                            {
                                rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据卡号[" + strCardID + "]编码错误！\r\n";
                                continue;
                            }
                        }
                        catch { }
                    }

                    strCardID = strCardID.PadLeft(gFunction.XCDEFINE.GetCardLEN(), '0');

                    //新写入到数据库里的开门密码要加密
                    string strOpenPWD;
                    // An empty password cell arrives as an empty string, because NullValue only
                    // changes what the grid shows, so the "FFFFFF" default is encrypted instead.
                    if (dr.Cells["开门密码"].Value.ToString().Equals(""))
                        strOpenPWD = gFunction.EncryptDecrypt.Encrypt("FFFFFF");
                    else
                        strOpenPWD = gFunction.EncryptDecrypt.Encrypt(dr.Cells["开门密码"].Value.ToString());

                    // Built by concatenation, with every text value passed through SqlText. The
                    // Account is incremented inline before ExecSQL runs, so a failed insert still
                    // uses up its number. OpenDate is today and ActiveDate is ten years later,
                    // both as yyyy-MM-dd. The department is padded to three digits, and CT must
                    // convert to an integer or the outer catch reports the row.
                    string strSql1 = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Sex,OpenDate,ActiveDate,Remark,OpenPwd,CardType,IdentityID,Mobile) Values(";
                    strSql1 += (intNewAccount += 1) + ",'";
                    strSql1 += SqlText(strEmployeeID) + "','" + SqlText(dr.Cells["姓名"].Value) + "','" + SqlText(dr.Cells["部门号"].Value.ToString().PadLeft(3, '0'));
                    strSql1 += "','" + SqlText(strCardID) + "','" + SqlText(dr.Cells["性别"].FormattedValue) + "'";
                    strSql1 += ",'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + DateTime.Now.AddYears(10).ToString("yyyy-MM-dd") + "'";
                    strSql1 += ",'" + SqlText(dr.Cells["备注"].Value) + "','" + SqlText(strOpenPWD) + "'," + Convert.ToInt32(dr.Cells["CT"].FormattedValue) + ",'" + SqlText(dr.Cells["身份证"].Value.ToString()) + "','" + SqlText(dr.Cells["手机号码"].Value.ToString()) + "')";
                    try
                    {
                        // Adds whatever ExecSQL returns to the running count, and an insert error
                        // is reported without stopping the loop.
                        intCount += dal.ExecSQL(strSql1);
                    }
                    catch (Exception ex)
                    {
                        rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据导入时出错！\r\n具体原因：" + ex.Message + "\r\n";
                    }

                    // Shows progress in the title as processed/total.
                    this.Text = "导入员工信息 [" + sPb.Value + "/" + sPb.Maximum + "]";
                }
                catch (Exception ex)
                {
                    rtErrorReport.SelectedText = "第<" + sPb.Value + ">条数据导入时出错！\r\n具体原因：" + ex.Message + "\r\n";
                }

                #endregion
            }

            // The form closes only when the count equals the number of grid rows; otherwise the
            // error-report button is made visible.
            if (intCount == 0)
            {
                MessageBox.Show("没有数据导入到数据库！", "数据操作", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnErrorReport.Visible = true;
            }
            else
            {
                MessageBox.Show("共导入" + intCount + "条记录！", "数据操作", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (intCount == sPb.Maximum)
                    Close();
                else
                    btnErrorReport.Visible = true;
            }

            // Restores the controls so another file can be opened or the import retried.
            sPb.Value = 0;
            Cursor.Current = Cursors.Default;
            btnOpenFile.Enabled = true;
            btnImport.Enabled = true;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="oValue">要写入的值</param>
        /// <returns>转义后的字符串</returns>
        private string SqlText(object oValue)
        {
            // Doubles single quotes so a value stays inside its SQL literal, for example O'Brien
            // becomes O''Brien; null becomes an empty string.
            return oValue == null ? "" : oValue.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 导入Excel格式的文件到数据视图
        /// </summary>
        /// <returns>成功，返回数据表；失败，返回空</returns>
        private DataTable CreateDataSource(string FileName)
        {
            // CSV files are read through the ODBC text driver, which treats the folder as the
            // database and the file name as the table.
            if (FileName.ToLower().EndsWith("csv"))
            {
                // Splits on backslashes, so "C:\data\a.csv" gives the table "a.csv" and the folder
                // "C:\data\" with its trailing separator kept.
                string strFileName = FileName.Split('\\')[FileName.Split('\\').Length - 1];
                string strFilePath = FileName.Substring(0, FileName.Length - strFileName.Length);
                String strConn;
                strConn = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=";
                strConn += strFilePath;
                strConn += ";Extensions=asc,csv,tab,txt;";

                System.Data.Odbc.OdbcConnection Conn = new System.Data.Odbc.OdbcConnection(strConn);
                try
                {
                    String strExcel;
                    strExcel = "select * from " + strFileName;

                    System.Data.Odbc.OdbcDataAdapter myCommand = new System.Data.Odbc.OdbcDataAdapter(strExcel, Conn);

                    DataSet myDataSet = new DataSet();

                    myCommand.Fill(myDataSet);

                    // Returns the single table filled from the query, and any failure shows the
                    // driver message and yields null.
                    return myDataSet.Tables[0];
                }
                catch (Exception ex)
                {
                    MessageBox.Show("具体原因：" + ex.Message, "打开文件出错了");
                    return null;
                }
            }
            else
            {
                try
                {
                    // The workbook is read from the sheet named "Sheet1", and the error message
                    // asks the user to check that name when reading fails.
                    using (ExcelHelper excelHelper = new ExcelHelper(FileName))
                    {
                        DataTable dtExcel = excelHelper.ExcelToDataTable("Sheet1", true);
                        return dtExcel;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("请检查表格的名称是否为“Sheet1”！\r\n\r\n具体原因：" + ex.Message, "打开文件出错了");
                    return null;
                }
            }
        }

        /// <summary>
        /// Alternative Excel reader using the Jet OLE DB Excel 8.0 provider: it lists every sheet,
        /// then fills one DataTable per sheet through its own connection, in schema order.
        /// </summary>
        public DataSet Parse(string fileName)
        {
            string excelConnectionString = String.Format("provider=Microsoft.Jet.OLEDB.4.0; " + "data source={0};Extended Properties=Excel 8.0;", fileName);
            DataSet _excelDataSet = new DataSet();
            string[] workSheetNames = GetExcelSheetNames(excelConnectionString);

            foreach (string workSheetName in workSheetNames)
            {
                //  Connection objects are like pipes: the connection must                                              
                //  be fully defined before use and closed after data transfer                                          
                //  to make pipes available for other users.                                                            
                using (OleDbConnection oleDBConn = new OleDbConnection(excelConnectionString))
                {
                    DataTable _excelDataTable = new DataTable();
                    string SQLSelect = String.Format("SELECT * FROM [{0}]", workSheetName);
                    oleDBConn.Open();
                    OleDbDataAdapter oleDBAdptr = new OleDbDataAdapter(SQLSelect, oleDBConn);
                    oleDBAdptr.Fill(_excelDataTable);  //Now we have the entire sheet                                   
                    _excelDataSet.Tables.Add(_excelDataTable);

                }

            }
            return _excelDataSet;
        }

        /// <summary>
        /// Opens the connection, reads the OLE DB table schema and returns its TABLE_NAME column,
        /// one entry per sheet or named range, or null if no schema table comes back.
        /// </summary>
        public string[] GetExcelSheetNames(string connectionString)
        {
            OleDbConnection objConn = null;
            DataTable dt = null;

            // Create connection object by using the preferred connection string parameters.                       
            objConn = new OleDbConnection(connectionString);
            // Open connection with the database.                                                                   
            objConn.Open();

            // Get the data table containg the schema.                                                              
            dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

            if (dt == null)
            {
                return null;
            }

            String[] excelSheets = new String[dt.Rows.Count];
            int i = 0;

            foreach (DataRow row in dt.Rows)
            {
                excelSheets[i] = row["TABLE_NAME"].ToString();
                i++;
            }

            return excelSheets;
        }

        #region 是否存在


        /// <summary>
        /// 获取新的Account
        /// </summary>
        /// <returns></returns>
        private int GetNewAccount()
        {
            int iAccount = 1;
            DataSet ds0 = dal.GetDataSet("Select Account from sEmployee Order by Account DESC");
            if (ds0.Tables[0].Rows.Count > 0)
                iAccount = Convert.ToInt32(ds0.Tables[0].Rows[0]["Account"]) + 1;
            ds0.Dispose();
            return iAccount;
        }

        /// <summary>
        /// 检查里面是否包含有中文字符
        /// </summary>
        /// <param name="oString">要测试的字符串</param>
        /// <returns>有，返回真</returns>
        private bool CheckChineseChar(string oString)
        {
            // Any character above 255 counts, so accented or other non-Latin-1 letters are
            // rejected too, not only Chinese ones.
            for (int i = 0; i < oString.Length; i++)
            {
                Char c = Convert.ToChar(oString.Substring(i, 1));
                if (c > 255 || c < 0) return true;
            }
            return false;
        }

        #endregion

        private void btnErrorReport_Click(object sender, EventArgs e)
        {
            // The report box sits at the grid's position, so bringing it to the front covers the
            // grid.
            rtErrorReport.Visible = true;
            rtErrorReport.BringToFront();
        }

        private void rtErrorReport_Click(object sender, EventArgs e)
        {
            // Wired to DoubleClick in InitializeComponent, matching the hint written into the
            // report.
            rtErrorReport.Visible = false;
        }

        private void frmImportAccount_Load(object sender, EventArgs e)
        {
            gFunction.NormalFunction gf = new gFunction.NormalFunction();
            // Versions starting with "9999" relabel the title and the department header, while the
            // column Name stays 部门号, so cell lookups keep working.
            if (gf.GetVersion().StartsWith("9999"))
            {
                this.Text = "导入住户信息";
                dgData.Columns["部门号"].HeaderText = "物业编号";
            }
        }

        #region 析构函数
        /// <summary>
        /// 销毁
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            label1 = new System.Windows.Forms.Label();
            txtFileName = new System.Windows.Forms.TextBox();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            btnOpenFile = new System.Windows.Forms.Button();
            btnImport = new System.Windows.Forms.Button();
            dgData = new System.Windows.Forms.DataGridView();
            sPb = new System.Windows.Forms.ProgressBar();
            btnErrorReport = new System.Windows.Forms.Button();
            rtErrorReport = new System.Windows.Forms.RichTextBox();
            编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            部门号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            身份证 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            卡号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            开门密码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            手机号码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgData).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 0;
            label1.Text = "文件名：";
            // 
            // txtFileName
            // 
            txtFileName.Location = new System.Drawing.Point(68, 12);
            txtFileName.Name = "txtFileName";
            txtFileName.ReadOnly = true;
            txtFileName.Size = new System.Drawing.Size(320, 21);
            txtFileName.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnOpenFile
            // 
            btnOpenFile.Location = new System.Drawing.Point(394, 11);
            btnOpenFile.Name = "btnOpenFile";
            btnOpenFile.Size = new System.Drawing.Size(43, 23);
            btnOpenFile.TabIndex = 2;
            btnOpenFile.Text = "浏览";
            btnOpenFile.UseVisualStyleBackColor = true;
            btnOpenFile.Click += new System.EventHandler(btnOpenFile_Click);
            // 
            // btnImport
            // 
            btnImport.Location = new System.Drawing.Point(443, 11);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(43, 23);
            btnImport.TabIndex = 3;
            btnImport.Text = "导入";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Visible = false;
            btnImport.Click += new System.EventHandler(btnImport_Click);
            // 
            // dgData
            // 
            dgData.AllowUserToAddRows = false;
            dgData.AllowUserToDeleteRows = false;
            dgData.AllowUserToOrderColumns = true;
            dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dgData.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            编号,
            姓名,
            性别,
            部门号,
            身份证,
            卡号,
            CT,
            开门密码,
            手机号码,
            备注});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgData.DefaultCellStyle = dataGridViewCellStyle3;
            dgData.GridColor = System.Drawing.SystemColors.Control;
            dgData.Location = new System.Drawing.Point(12, 41);
            dgData.Name = "dgData";
            dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgData.RowHeadersWidth = 21;
            dgData.RowTemplate.Height = 18;
            dgData.ShowCellToolTips = false;
            dgData.Size = new System.Drawing.Size(605, 317);
            dgData.TabIndex = 4;
            // 
            // sPb
            // 
            sPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            sPb.Location = new System.Drawing.Point(12, 370);
            sPb.Name = "sPb";
            sPb.Size = new System.Drawing.Size(605, 11);
            sPb.TabIndex = 5;
            // 
            // btnErrorReport
            // 
            btnErrorReport.ForeColor = System.Drawing.Color.Red;
            btnErrorReport.Location = new System.Drawing.Point(517, 11);
            btnErrorReport.Name = "btnErrorReport";
            btnErrorReport.Size = new System.Drawing.Size(100, 23);
            btnErrorReport.TabIndex = 6;
            btnErrorReport.Text = "查看错误报告";
            btnErrorReport.UseVisualStyleBackColor = true;
            btnErrorReport.Visible = false;
            btnErrorReport.Click += new System.EventHandler(btnErrorReport_Click);
            // 
            // rtErrorReport
            // 
            rtErrorReport.Location = new System.Drawing.Point(12, 41);
            rtErrorReport.Name = "rtErrorReport";
            rtErrorReport.ReadOnly = true;
            rtErrorReport.Size = new System.Drawing.Size(605, 323);
            rtErrorReport.TabIndex = 7;
            rtErrorReport.Text = "";
            rtErrorReport.Visible = false;
            rtErrorReport.DoubleClick += new System.EventHandler(rtErrorReport_Click);
            // 
            // 编号
            // 
            编号.DataPropertyName = "编号";
            编号.HeaderText = "编号";
            编号.Name = "编号";
            编号.ReadOnly = true;
            编号.Width = 60;
            // 
            // 姓名
            // 
            姓名.DataPropertyName = "姓名";
            姓名.HeaderText = "姓名";
            姓名.Name = "姓名";
            姓名.ReadOnly = true;
            姓名.Width = 60;
            // 
            // 性别
            // 
            性别.DataPropertyName = "性别";
            dataGridViewCellStyle5.NullValue = "男";
            性别.DefaultCellStyle = dataGridViewCellStyle5;
            性别.HeaderText = "性别";
            性别.Name = "性别";
            性别.ReadOnly = true;
            性别.Width = 35;
            // 
            // 部门号
            // 
            部门号.DataPropertyName = "部门号";
            部门号.HeaderText = "部门号";
            部门号.Name = "部门号";
            部门号.ReadOnly = true;
            部门号.Width = 60;
            // 
            // 身份证
            // 
            身份证.DataPropertyName = "身份证";
            身份证.HeaderText = "身份证";
            身份证.Name = "身份证";
            身份证.ReadOnly = true;
            // 
            // 卡号
            // 
            卡号.DataPropertyName = "卡号";
            卡号.HeaderText = "卡号";
            卡号.Name = "卡号";
            卡号.ReadOnly = true;
            卡号.Width = 120;
            // 
            // CT
            // 
            CT.DataPropertyName = "CT";
            dataGridViewCellStyle6.NullValue = "1";
            CT.DefaultCellStyle = dataGridViewCellStyle6;
            CT.HeaderText = "卡类型";
            CT.Name = "CT";
            CT.ReadOnly = true;
            CT.Width = 35;
            // 
            // 开门密码
            // 
            开门密码.DataPropertyName = "开门密码";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = "ffffff";
            开门密码.DefaultCellStyle = dataGridViewCellStyle7;
            开门密码.HeaderText = "开门密码";
            开门密码.Name = "开门密码";
            开门密码.ReadOnly = true;
            开门密码.Visible = false;
            开门密码.Width = 75;
            // 
            // 手机号码
            // 
            手机号码.DataPropertyName = "手机号码";
            手机号码.HeaderText = "手机号码";
            手机号码.Name = "手机号码";
            手机号码.ReadOnly = true;
            // 
            // 备注
            // 
            备注.DataPropertyName = "备注";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            备注.DefaultCellStyle = dataGridViewCellStyle8;
            备注.HeaderText = "备注";
            备注.Name = "备注";
            备注.ReadOnly = true;
            备注.Width = 275;
            // 
            // frmImportAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 387);
            this.Controls.Add(btnErrorReport);
            this.Controls.Add(sPb);
            this.Controls.Add(btnImport);
            this.Controls.Add(btnOpenFile);
            this.Controls.Add(txtFileName);
            this.Controls.Add(label1);
            this.Controls.Add(dgData);
            this.Controls.Add(rtErrorReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportAccount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入人员信息";
            this.Load += new System.EventHandler(this.frmImportAccount_Load);
            ((System.ComponentModel.ISupportInitialize)dgData).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
