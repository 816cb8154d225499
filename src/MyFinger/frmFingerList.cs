/*
 * Enrolls, lists and distributes fingerprint templates for one employee row supplied by a caller.
 * A one-shot timer fills the header labels and loads the grid from the enroll-number and finger
 * tables; the get button clears the employee's stored fingers and drives a serial or USB reader
 * through a capture loop, saving each template in a transaction; grid clicks delete a finger or
 * mark one as the duress finger; the sync button pushes every stored template to each terminal the
 * account is authorised on. The caller's row held in _CurrRow is read by nearly every handler, so
 * it must be set before the timer first ticks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace MyFinger
{
    public partial class frmFingerList : Form
    {
        /// <summary>
        /// Data access object used for every query and non-transactional statement in this form;
        /// only saveFinger opens its own connections.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// Row from the caller's grid; handlers read its Account, EmployeeID, EmployeeName,
        /// DepartmentID and CardID cells, so that grid must expose columns with those names.
        /// </summary>
        private DataGridViewRow _CurrRow = null;
        /// <summary>
        /// The setter stores the caller's row, while the getter returns this form's own current
        /// grid row, so the two sides refer to different grids.
        /// </summary>
        public DataGridViewRow CurrRow
        {
            set { this._CurrRow = value; }
            get { return this.dgData.CurrentRow; }
        }
        public string _FingerHid { get; set; }
        /// <summary>
        /// Reader handle: -1 selects the serial-port functions, and the value returned by HIDOpen
        /// selects the USB overloads.
        /// </summary>
        int m_hHID = -1;

        #region "非Net产品的指纹接口"
        /// <summary>
        /// 关闭指纹采集仪对象
        /// </summary>
        /// <returns>1=成功；小于0指纹采集仪操作失败</returns>
        [DllImport("XCFinger.dll")]
        private static extern int XCClose();
        /// <summary>
        /// 连通指纹采集仪
        /// </summary>
        /// <param name="Port">指纹采集仪端口号</param>
        /// <param name="Baud">指纹采集仪通讯波特率</param>
        /// <returns>1=成功；小于0指纹采集仪操作失败(默认波特为57600)</returns>
        [DllImport("XCFinger.dll")]
        private static extern int XCOpen(int Port, int Baud);
        /// <summary>
        /// 从指纹采集仪缓冲区读取指纹图像
        /// </summary>
        /// <param name="Times">采集超时时间</param>
        /// <returns>1=成功；小于0指纹采集仪操作失败</returns>
        [DllImport("XCFinger.dll")]
        private static extern int GenImgV(int Times);
        /// <summary>
        /// 生成指纹特征数据
        /// </summary>
        /// <param name="image">指纹特征数据保存地址</param>
        /// <returns>生成的特征数据大小</returns>
        [DllImport("XCFinger.dll")]
        private static extern int UpcharV(ref byte image);
        #endregion


        #region "Net产品的指纹接口"
        /// <summary>
        /// 连通USB指纹采集仪
        /// </summary>
        /// <param name="HID">采集仪路径</param>
        /// <returns>大于0(=m_hHID)成功；小于0指纹采集仪操作失败</returns>
        [DllImport("XCFingerUSB.dll")]
        private static extern int HIDOpen(string hidPath);
        /// <summary>
        /// 关闭当前打开的USB指纹采集仪对象
        /// </summary>
        /// <param name="m_hHID">指纹采集仪的句柄</param>
        /// <returns>1=成功；小于0指纹采集仪操作失败</returns>
        [DllImport("XCFingerUSB.dll")]
        private static extern int HIDClose(int m_hHID);
        /// <summary>
        /// 从USB指纹采集仪缓冲区读取指纹图像
        /// </summary>
        /// <param name="m_hHID">指纹采集仪的句柄</param>
        /// <param name="Times">采集超时时间</param>
        /// <returns>1=成功；小于0指纹采集仪操作失败</returns>
        [DllImport("XCFingerUSB.dll")]
        private static extern int GenImgV(int m_hHID, int Times);
        /// <summary>
        /// 生成指纹特征数据
        /// </summary>
        /// <param name="m_hHID">指纹采集仪的句柄</param>
        /// <param name="image">指纹特征数据保存地址</param>
        /// <returns>生成的特征数据大小</returns>
        [DllImport("XCFingerUSB.dll")]
        private static extern int UpcharV(int m_hHID, ref byte image);

        #endregion

		/// <summary>
		/// Only builds the controls; the employee row must be assigned through CurrRow before
		/// timer1 first ticks.
		/// </summary>
		public frmFingerList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 将数值字符串规范化后用于SQL语句，非数值时返回NULL
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            // long.TryParse accepts surrounding whitespace and a sign, so " 42" becomes "42" and
            // "abc" or an empty string becomes the literal NULL. Every value spliced into this
            // form's SQL text passes through here first.
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>
        /// The designer enables this timer, so it fires once shortly after the form appears and
        /// disables itself at once; by then the caller has had the chance to set CurrRow.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (this._CurrRow != null)
            {
                string Account = this._CurrRow.Cells["Account"].Value.ToString();
                lblEmployeeID.Text = this._CurrRow.Cells["EmployeeID"].Value.ToString();
                lblEmployeeName.Text = this._CurrRow.Cells["EmployeeName"].Value.ToString();
                // The department label shows the raw DepartmentID cell value, not a looked-up
                // name.
                lblDepartmentName.Text = this._CurrRow.Cells["DepartmentID"].Value.ToString();
                GetData();
            }
        }

        /// <summary>
        /// Reloads the grid with every enroll number of the current account; the left outer join
        /// keeps enroll numbers that have no finger row, leaving their name and data empty.
        /// </summary>
        private void GetData()
        {
            string Account = ToSqlNumber(this._CurrRow.Cells["Account"].Value.ToString());
            string tSQL = "SELECT ZEnrollNumber.*, ZFinger.EnrollData, ZFinger.FingerName";
            tSQL += " FROM ZEnrollNumber LEFT OUTER JOIN ZFinger ON ZEnrollNumber.EnrollNumber = ZFinger.EnrollNumber";
            tSQL = tSQL + " Where Account = " + Account;
            DataSet ds = dal.GetDataSet(tSQL);
            // With auto-generation off, only the designer columns are bound, matched through their
            // DataPropertyName values such as EnrollNumber, FingerName and isXP.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
            dgData.Refresh();
        }

        /// <summary>
        /// Asks for confirmation only when the grid already has rows, because GetFinger deletes all
        /// of the employee's existing fingers before capturing.
        /// </summary>
        private void btnGetFinger_Click(object sender, EventArgs e)
        {
            if (dgData.Rows.Count > 0)
                if (MessageBox.Show("当前操作将清除【" + lblEmployeeName.Text + "】已有的指纹信息，\r\n确定继续吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            // A missing FingerHID key yields "xcre", which means the serial reader; a key that is
            // present but empty means a USB reader path still has to be chosen.
            string xFingerHID = ini.GetString("Server", "FingerHID", "xcre").Trim();
            if (xFingerHID.Trim().Length == 0) ini.WriteString("Server", "FingerHID", "");            
            if (xFingerHID.Length == 0) 
            {
                // If the user cancels the picker or no device is found, the path stays empty and
                // nothing is captured.
                getHid(ref xFingerHID);
                if (xFingerHID.Length == 0) return;
                ini.WriteString("Server", "FingerHID", xFingerHID);
            }
            Cursor.Current = Cursors.WaitCursor;
            lblInfo.Text = "正在提取指纹信息，请稍候……";
            lblInfo.Refresh();
            // GetFinger shows its own messages and returns early on device failure; GetData runs
            // afterwards either way so the grid reflects whatever was saved or deleted.
            GetFinger();
            GetData();
            Cursor.Current = Cursors.Default;
            lblInfo.Text = "";
        }

        /// <summary>
        /// 获取设备型号列表
        /// </summary>
        private void getHid(ref string xFingerHID)
        {
            // Collects the paths of HID devices matched by the "XCRE" filter, shows them
            // upper-cased with duplicates removed, and hands the chosen path back through the ref
            // argument.
            List<string> MyHidPaths = new List<string>();
            MyCS.Hid MyHid = new MyCS.Hid();
            MyHidPaths = MyHid.GetHidDeviceList("XCRE");
            if (MyHidPaths.Count == 0)
            {
                MessageBox.Show("并未检测到HID指纹仪，请插拔你的HID指纹仪后重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                frmItemList f = new frmItemList();
                for (int i = 0; i < MyHidPaths.Count; i++)
                {
                    if (!f._ListBox.Items.Contains(MyHidPaths[i].ToUpper()))
                        f._ListBox.Items.Add(MyHidPaths[i].ToUpper());
                }
                // Only an OK result writes the selection; any other result leaves xFingerHID
                // unchanged, which the caller sees as empty.
                if (f.ShowDialog() == DialogResult.OK)
                { 
                    xFingerHID = f._SelectedValue;
                    MessageBox.Show("请重新插拔你的HID指纹仪！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }

        /// <summary>
        /// Opens the reader, wipes the account's existing fingers, then captures up to three
        /// fingers. Each finger needs FingerInputCount successful reads before its template is
        /// extracted, saved under the next enroll serial number, and the serial is written back
        /// when the loop ends.
        /// </summary>
        private void GetFinger()
        {
            RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            // Each setting is written straight back after reading, so defaults (port 3, 57600
            // baud, 3 reads) are persisted into Setup.ini the first time this runs.
            int m_nPort = ini.GetInt("Server", "FingerComID", 3);
            ini.WriteInt("Server", "FingerComID", m_nPort);
            int m_nBaud = ini.GetInt("Server", "FingerBaudRate", 57600);
            ini.WriteInt("Server", "FingerBaudRate", m_nBaud);
            int m_nTimeOut = ini.GetInt("Server", "FingerInputCount", 3);
            ini.WriteInt("Server", "FingerInputCount", m_nTimeOut);
            string xFingerHID = ini.GetString("Server", "FingerHID", "xcre").Trim();
            //打开指纹采集仪
            m_hHID = -1;
            // The literal "xcre" selects the serial-port API; any other value is treated as a USB
            // device path for HIDOpen.
            if (xFingerHID.Equals("xcre"))
            { 
                if (XCOpen(m_nPort, m_nBaud) < 0)
                {
                    MessageBox.Show("指纹机打开失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                m_hHID = HIDOpen(xFingerHID);
                if (m_hHID<0)
                {
                    MessageBox.Show("指纹机打开失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            string Account = ToSqlNumber(this._CurrRow.Cells["Account"].Value.ToString());
            //提取并保存员工当前的编号值
            int EnrollSerial = 1;
            // zEnrollSerial holds a single running counter for enroll numbers; when empty it is
            // seeded with 1 and capture starts at 1.
            DataSet myDS = dal.GetDataSet("Select * from zEnrollSerial");//在这个表里记录当前录入的编号位置
            if (myDS.Tables[0].Rows.Count > 0)
                EnrollSerial = Convert.ToInt32(myDS.Tables[0].Rows[0]["EnrollSerial"]);
            else
                dal.ExecSQL("Insert into zEnrollSerial(EnrollSerial) Values(1)");
            myDS.Dispose();
            //为该员工录入指纹数据
            int maxFingerNum = 3;
            string[] xSQLs = new string[3];
            // numText is indexed by the number of reads already completed, so with the default 3
            // reads only indexes 1 and 2 are used.
            string[] numText = new string[] {"一","二","三","四","五"};
            // Finger rows go first because they are found through the account's enroll numbers,
            // which the next statement deletes.
            xSQLs[0] = "Delete from zFinger Where EnrollNumber in (Select EnrollNumber from zEnrollNumber Where Account = " + Account + ")";
            xSQLs[1] = "Delete from zEnrollNumber Where Account = " + Account;
            //先清除该员工 已有的指纹数据
            dal.ExecSQL(xSQLs);
            // Reloads the grid so the emptied list is shown before the first capture starts.
            GetData();
            for (int m_nFinger = 1; m_nFinger <= maxFingerNum; m_nFinger++)
            {
                // Reuses an open capture window if one exists; otherwise a new one is shown owned
                // by this form.
                frmGetFinger f = IxroTia.frmMain.FindExistForm("frmGetFinger") as frmGetFinger;
                if (f == null)
                {
                    f = new frmGetFinger();
                    f.Show(this);
                }                
                f.FingerIndex = m_nFinger;
                f.ShowText = "请按压指纹……";
                f.BringToFront();
                f.Refresh();
                int m_nCaptureNum = 1;
                bool m_bDone = false;
                // The capture window's ShowTime controls how long this loop polls; when it reaches
                // zero without enough reads, m_bDone stays false and enrollment stops.
                while (f.ShowTime > 0)
                {
                    // DoEvents lets the capture window repaint and update its countdown while the
                    // reader is polled in this loop.
                    Application.DoEvents();//当录入不成功时，重复录入指纹
                    int i = -1;
                    if (m_hHID > 0)
                        i = GenImgV(m_hHID, m_nCaptureNum);
                    else
                        i = GenImgV(m_nCaptureNum);
                    // A return value of 0 counts as a successful read here. With the default of 3
                    // reads, the first two successes prompt for another press and the third sets
                    // m_bDone.
                    if (i == 0)
                    {
                        // Pauses the capture window's countdown while the confirmation message is
                        // open.
                        f.StopTiming = true;
                        if (m_nCaptureNum < m_nTimeOut)
                        {
                            MessageBox.Show("将执行当前指纹第"+numText[m_nCaptureNum]+"次验证！","操作提示",MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_nCaptureNum++;
                            f.FingerIndex = m_nFinger;
                            f.ShowText = "请重新按压同一枚指纹……";
                            f.BringToFront();
                        }
                        else
                        {
                            m_bDone = true;
                            break;
                        }
                    }
                }
                // A timed-out finger ends the whole enrollment; the break falls through to saving
                // the serial number and closing the reader, and fingers saved earlier are kept.
                if (!m_bDone)
                {
                    MessageBox.Show("指纹录入失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    f.Dispose();
                    m_nFinger--;
                    break;
                }
                // Passing the first element by ref gives the native call the start of this
                // 2048-byte buffer; its return value is the template length, and only that many
                // bytes are copied out.
                byte[] m_MyByte = new byte[2048];
                int m_dataLen = -1;
                if (m_hHID > 0)
                    m_dataLen = UpcharV(m_hHID, ref m_MyByte[0]);
                else
                    m_dataLen = UpcharV(ref m_MyByte[0]);
                if (m_dataLen <= 0)
                {
                    MessageBox.Show("指纹录入失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    f.Dispose();
                    m_nFinger--;
                    break;
                }
                byte[] m_LenByte = new byte[m_dataLen];
                Array.Copy(m_MyByte, m_LenByte, m_dataLen);
                //-------按设备类型保存指纹信息---------------
                SqlParameter[] eSqlPara = new SqlParameter[1];
                // Both parameter sets carry the same bytes so saveFinger can use whichever matches
                // the configured database.
                eSqlPara[0] = new SqlParameter("@EnrollData", SqlDbType.Binary); eSqlPara[0].Value = m_LenByte;

                OleDbParameter[] eOlePara = new OleDbParameter[1];
                eOlePara[0] = new OleDbParameter("@EnrollData", OleDbType.Binary); eOlePara[0].Value = m_LenByte;

                // The finger number doubles as BackupNumber and as the digit in the FingerName
                // text, so for the second finger the name is "2号指纹".
                xSQLs[0] = "Insert into zEnrollNumber(Account,EnrollNumber,isXP) Values(" + Account + "," + EnrollSerial + ",0)";
                xSQLs[1] = "Insert into zFinger(EnrollNumber,DataLength,BackupNumber,FingerName) Values(" + EnrollSerial + "," + m_LenByte.Length + "," + m_nFinger + ",'" + m_nFinger + "号指纹')";
                // The template goes in through a separate update because it is the only binary
                // value; the two inserts above are plain text with the numbers spliced in.
                xSQLs[2] = "Update zFinger Set EnrollData = @EnrollData Where EnrollNumber = " + EnrollSerial;
                if (saveFinger(xSQLs,eSqlPara,eOlePara))
                {
                    // The serial advances only after a successful save. Example: starting at 10
                    // with two fingers saved, they get enroll numbers 10 and 11, and zEnrollSerial
                    // is set to 12.
                    EnrollSerial++;
                    f.Dispose();
                    if (m_nFinger < maxFingerNum)
                    {
                        //是否继续录入
                        if (MessageBox.Show("第" + m_nFinger + "枚指纹录入完成！\r\n需要继续录入第 " + (m_nFinger + 1) + " 枚指纹吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // When a save fails, the current, unused serial is persisted and the reader
                    // closed before returning, because the return skips the shared cleanup after
                    // the loop.
                    dal.ExecSQL("Update zEnrollSerial Set EnrollSerial = " + EnrollSerial);
                    f.Dispose();
                    if (m_hHID<0) XCClose(); else HIDClose(m_hHID);
                    return;
                }
            }
            dal.ExecSQL("Update zEnrollSerial Set EnrollSerial = " + EnrollSerial);
            if (m_hHID < 0) XCClose(); else HIDClose(m_hHID);
        }

        /// <summary>
        /// 保存指纹信息
        /// </summary>
        /// <param name="tSQLs">动态保存指纹的SQL语句集合，该集合需要与sqlParas或oleParas 保持对应关系</param>
        /// <param name="sqlParas">SQLServer数据库指纹参数集合</param>
        /// <param name="oleParas">Access数据库指纹参数集合</param>
        /// <returns>保存状态，正确保存返回True</returns>
        private bool saveFinger(string[] tSQLs,SqlParameter[] sqlParas,OleDbParameter[] oleParas)
        {
            // Runs every non-empty statement in one transaction on a fresh connection, so the
            // enroll-number row, finger row and template update are committed together or rolled
            // back together.
            try
            {
                // The database kind is decided outside this form; true selects SQL Server and the
                // SqlParameter set, otherwise the OleDb set is used against Access.
                if (gFunction.Reg.isNet_DataBase())//SQLServer语句
                {
                    using (SqlConnection con = new SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                    {
                        con.Open();
                        using (SqlTransaction DbTrans = con.BeginTransaction())
                        {
                            try
                            {
                                foreach (string tSQL in tSQLs)
                                {
                                    if (string.IsNullOrEmpty(tSQL)) continue;
                                    // The same parameter array is passed to every statement,
                                    // including the two that contain no @EnrollData placeholder.
                                    SQLDAL.SQLHelper.ExecuteNonQuery(DbTrans, CommandType.Text, tSQL, sqlParas);
                                }
                                DbTrans.Commit();
                                return true;
                            }
                            catch (Exception ex) { MessageBox.Show("指纹保存失败！\n\n" + "具体原因：" + ex.Message, "保存指纹", MessageBoxButtons.OK, MessageBoxIcon.Information); DbTrans.Rollback(); }
                        }
                    }
                }
                else //Access语句
                {
                    // Mirrors the SQL Server branch with OleDb types and the Access connection
                    // string.
                    using (OleDbConnection con = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
                    {
                        con.Open();
                        using (OleDbTransaction DbTrans = con.BeginTransaction())
                        {
                            try
                            {
                                foreach (string tSQL in tSQLs)
                                {
                                    if (string.IsNullOrEmpty(tSQL)) continue;
                                    ADODAL.ADOHelper.ExecuteNonQuery(DbTrans, CommandType.Text, tSQL, oleParas);
                                }
                                DbTrans.Commit();
                                return true;
                            }
                            catch (Exception ex) { MessageBox.Show("指纹保存失败！\n\n" + "具体原因：" + ex.Message, "保存指纹", MessageBoxButtons.OK, MessageBoxIcon.Information); DbTrans.Rollback(); }
                        }
                    }
                }
                // Reached only when a statement in either branch threw and its transaction was
                // rolled back.
                return false;
            }
            catch (Exception ex) { MessageBox.Show("指纹保存失败，请再次尝试保存！\n\n" + "具体原因：" + ex.Message, "保存指纹", MessageBoxButtons.OK, MessageBoxIcon.Information); return false;  }
        }

        /// <summary>
        /// Right clicks are left to dgData_MouseDown; left clicks act only on the delete and duress
        /// columns and are ignored on header rows.
        /// </summary>
        private void dgData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.Button==MouseButtons.Right) { }
            else//不是右键点击
            {
                if (e.ColumnIndex != colDelete.Index && e.ColumnIndex != colForceFinger.Index) return; 
                if (e.ColumnIndex == colDelete.Index)
                {
                    //删除指纹
                    if (MessageBox.Show("确定删除 " + dgData.Rows[e.RowIndex].Cells["colFingerName"].Value + "？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                    string Account = ToSqlNumber(this._CurrRow.Cells["Account"].Value.ToString());
                    // The row's enroll number narrows the delete to one finger, and the account
                    // filter on the second statement keeps another account's enroll number from
                    // being removed.
                    string EnrollNumber = ToSqlNumber(dgData.Rows[e.RowIndex].Cells[colEnrollNumber.Index].Value.ToString());
                    string[] xSQLs = new string[3];
                    xSQLs[0] = "Delete from zFinger Where EnrollNumber = " + EnrollNumber;
                    xSQLs[1] = "Delete from zEnrollNumber Where Account = " + Account + " And EnrollNumber = " + EnrollNumber;
                    // The grid is reloaded only when ExecSQL returns a positive value.
                    if (dal.ExecSQL(xSQLs) > 0)
                    {
                        GetData();
                    }
                }
                else
                {
                    //设置为胁迫指纹
                    if (Convert.ToBoolean(dgData.Rows[e.RowIndex].Cells["colForceFinger"].Value) == false)
                    {
                        // toXP_Click reads the grid's current row, so the clicked row must become
                        // current before calling it.
                        dgData.CurrentCell = dgData.Rows[e.RowIndex].Cells["colForceFinger"];
                        toXP_Click(dgData.Rows[e.RowIndex], new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Marks the current row's finger as the duress finger of the account. The first statement
        /// clears the flag on all of the account's enroll numbers so that at most one stays set.
        /// </summary>
        private void toXP_Click(object sender, EventArgs e)
        {
            string EnrollNumber = ToSqlNumber(dgData.CurrentRow.Cells[colEnrollNumber.Name].Value.ToString());
            string Account = ToSqlNumber(this._CurrRow.Cells["Account"].Value.ToString());
            string[] xSQLs = new string[2];
            xSQLs[0] = "Update zEnrollNumber Set isXP = 0 Where Account = " + Account;
            xSQLs[1] = "Update zEnrollNumber Set isXP = 1 Where Account = " + Account + " And EnrollNumber = " + EnrollNumber;
            if (dal.ExecSQL(xSQLs) > 0)
            {
                // Updates the check boxes in place instead of reloading, so the grid matches the
                // two updates without another query.
                foreach (DataGridViewRow r in dgData.Rows)
                    r.Cells[colForceFinger.Name].Value = false;
                dgData.CurrentRow.Cells[colForceFinger.Name].Value = true;
            }
        }

        /// <summary>
        /// Makes the right-clicked row current before opening the context menu, because the menu
        /// item acts on the current row.
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            DataGridView.HitTestInfo ht = dgData.HitTest(e.X, e.Y);
            if (ht.RowIndex < 0 || ht.ColumnIndex < 0)
                return;
            dgData.CurrentCell = dgData.Rows[ht.RowIndex].Cells[colEnrollNumber.Name];
            cmFinger.Show(sender as Control, e.X, e.Y);
        }


        /// <summary>
        /// 将账户下的所有指纹分发给终端设备
        /// </summary>
        private void btnSyncFinger_Click(object sender, EventArgs e)
        {
            // Sends the card number and then each stored template to every terminal on which the
            // account has an entry in mWarrant. Terminals that cannot be reached are reported in
            // the status label and skipped.
            string Account = ToSqlNumber(this._CurrRow.Cells["Account"].Value.ToString());
            // The card number is treated as hex digits packed two per byte, so it is left-padded
            // to 14 characters to fill 7 bytes.
            string CardID = this._CurrRow.Cells["CardID"].Value.ToString().PadLeft(14,'0');
            if (CardID.Length == 16) CardID = CardID.Substring(2);
            string tSQL = "Select Distinct TerminalNum from mWarrant Where Account = " + Account;
            tSQL = "Select * from sTerminal Where TerminalNum in (" + tSQL + ")";
            DataSet ds = dal.GetDataSet(tSQL);
            foreach (DataRow myRow in ds.Tables[0].Rows)
            {
                lblInfo.Text = "正在向<" + myRow["TerminalName"] + ">分发指纹信息";
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                int xTer = Convert.ToInt32(myRow["TerminalNum"]);
                string xIP = myRow["tComID"].ToString();
                int xPort = Convert.ToInt32(myRow["PortNum"]);
                string xUserName = myRow["UserName"].ToString();
                string xUserPwd = myRow["UserPwd"].ToString();
                // The stored password is decrypted as two parts, the first 16 characters and the
                // rest; if decryption throws, the stored text is used as it is.
                try { xUserPwd = gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(0, 16)) + gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(16)); }
                catch { }
                // Strips NUL padding left by the decryption before the surrounding whitespace.
                xUserPwd = xUserPwd.Trim(new char[] { '\0' }).Trim();
                MyTrans2013.ToSocket mySkt = new MyTrans2013.ToSocket();
                if (!mySkt.csjConnectSocket(xIP, xPort, xTer, xUserName, xUserPwd))
                {
                    lblInfo.Text += "：设备无法连接！";
                    lblInfo.Refresh();
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                byte[] pTransData = new byte[7];
                if (CardID.Length == 16) CardID = CardID.Substring(2); else CardID = CardID.PadLeft(14, '0');
                // Example: card "12345" becomes "00000000012345" and packs to the bytes 00 00 00
                // 00 01 23 45.
                for (int i = 0; i < CardID.Length; i += 2) pTransData[i / 2] = Convert.ToByte(CardID.Substring(i, 2), 16);
                byte[] sBuffer = new gFunction.Trade().Encoder(xTer, 164, 0, pTransData, mySkt.xInnerVersion);
                byte[] AA = mySkt.csjSendTrans(xTer, sBuffer, 1);
                // Without a reply to the card command, the terminal's fingers are not sent.
                if (AA == null) { continue; }
                tSQL = "Select * from zFinger Where EnrollNumber in (Select EnrollNumber from zEnrollNumber Where Account = " + Account + ")";
                DataSet zDS = dal.GetDataSet(tSQL);
                foreach (DataRow mzRow in zDS.Tables[0].Rows)
                { 
                    int xEnrollNum = Convert.ToInt32(mzRow["EnrollNumber"]);
                    byte[] xEnrollData = (byte[])mzRow["EnrollData"];
                    int xDataLength = Convert.ToInt32(mzRow["DataLength"]);
                    int xFingerID = Convert.ToInt32(mzRow["BackupNumber"]);

                    try { 
                    // Packet layout: bytes 0 to 6 the packed card number, byte 7 the finger
                    // number, bytes 8 to 11 the enroll number most significant byte first, and the
                    // template from byte 12 on; unused bytes stay 255.
                    pTransData = new byte[524];
                    for (int i = 0; i < pTransData.Length; i++) pTransData[i] = 255;
                    if (CardID.Length == 16) CardID = CardID.Substring(2); else CardID = CardID.PadLeft(14, '0');
                    for (int i = 0; i < CardID.Length; i += 2) pTransData[i / 2] = Convert.ToByte(CardID.Substring(i, 2), 16);
                    pTransData[7] = Convert.ToByte(xFingerID);
                    // Example: enroll number 300 gives byte 11 = 44 and byte 10 = 1, with bytes 8
                    // and 9 set to 0.
                    for (int i = 0; i < 4; i++ ) { 
                        pTransData[11-i] = Convert.ToByte(xEnrollNum % 256);
                        xEnrollNum /= 256;
                    }
                    // The template is copied whole from byte 12, so a template longer than 512
                    // bytes makes Array.Copy throw, which the catch below reports for that finger.
                    Array.Copy(xEnrollData, 0, pTransData, 12, xEnrollData.Length);

                    sBuffer = new gFunction.Trade().Encoder(xTer, 162, 0, pTransData, mySkt.xInnerVersion);
                    AA = mySkt.csjSendTrans(xTer, sBuffer, 1);
                    // Moves on to the next finger; a terminal that does not answer one template
                    // still receives the rest.
                    if (AA == null) { continue; }
                    } catch (Exception ex) { MessageBox.Show(ex.Message, "分发指纹信息", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                zDS.Dispose();
                mySkt.csjDisConnectSocket();
                // Short pause after disconnecting before the next terminal is contacted.
                System.Threading.Thread.Sleep(100);
                Cursor.Current = Cursors.Default;
            }
            ds.Dispose();
            lblInfo.Text = "";
        }

       

    }
}
