/*
 * Loads a text file of card-reader records into a list box, then turns each line into an INSERT
 * into mData and writes them all in one batch. Lines starting with '@' set the current terminal.
 * Other lines carry a 32-hex-digit record, from which the card ID, timestamp, reader number and
 * operation code are unpacked. sEmployee is read once up front to map card IDs to accounts. A
 * Cancel click sets a flag polled by the parse loop, which then skips the write.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ADODAL;
using gFunction;

namespace IxroTia.Tools
{
    public partial class frmImportData : Form
    {
        /// <summary>
        /// Runs every query and the final batch write.
        /// </summary>
        ADOFactory dal = new ADOFactory();
        /// <summary>
        /// Set by btnCancel_Click and read inside the parse loop; each import resets it to false.
        /// </summary>
        bool StopImport = false;

        public frmImportData()
        {
            InitializeComponent();
        }
        private void frmImportData_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing from the title bar arrives as WM_SYSCOMMAND with SC_CLOSE. Marking the result
        /// Cancel first makes a ShowDialog caller see Cancel.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
            {
                this.DialogResult = DialogResult.Cancel;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Fills the list from the chosen file and shows the Import and Cancel buttons. A cancelled
        /// dialog clears the list and hides both buttons. A read error is only written to the
        /// console, and the buttons are still shown.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "文本文件 (*.txt)|*.txt";
            openFileDialog1.InitialDirectory = Application.StartupPath + "\\Data";
            openFileDialog1.RestoreDirectory = true;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    lstData.Items.Clear();
                    txtFileName.Text = openFileDialog1.FileName;
                    using (StreamReader sr = new StreamReader(openFileDialog1.FileName))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Commas become tabs because the import splits each list item on '\t'.
                            // The list text is the only input the import reads.
                            lstData.Items.Add(line.Replace(',', '\t'));
                        }
                    }
                }
                catch (Exception excep)
                {
                    Console.WriteLine("The   file   could   not   be   read: ");
                    Console.WriteLine(excep.Message);
                }
                btnImport.Visible = true;
                btnCancel.Visible = true;
            }
            else
            {
                lstData.Items.Clear();
                txtFileName.Text = "";
                btnImport.Visible = false;
                btnCancel.Visible = false;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            btnOpenFile.Enabled = false;
            btnImport.Enabled = false;

            try
            {
                DialogResult result = MessageBox.Show("确定导入数据吗？", "数据导入", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    btnImport.Enabled = true;
                    btnOpenFile.Enabled = true;
                    Cursor.Current = Cursors.Default;
                    return;
                }

                StopImport = false;

                this.Text = "导入刷卡数据 （正在预读数据，请稍候……）";
                this.Refresh();

                // One slot per list line. Entries for '@' lines and for lines with fewer than two
                // fields stay null.
                string[] mySql = new string[lstData.Items.Count];
                string TerminalNum = "";
                // These defaults hold until the first '@' line. A data line before any such line
                // makes TerminalNum.Substring(0, 1) throw, ending the import through the outer
                // catch.
                string TerminalComID = "127.0.0.1";

                DataSet ds = dal.GetDataSet("Select * from sEmployee");

                for (int i = 0; i < lstData.Items.Count; i++)
                {
                    // DoEvents lets a Cancel click set StopImport. Breaking out of the loop skips
                    // the write step.
                    Application.DoEvents();
                    if (StopImport)
                        break;

                    string[] ss = lstData.Items[i].ToString().Split('\t');
                    // For a line "@21<tab>X", the number is "21" and the comm ID is "X". If
                    // sTerminal has a row whose tComID is X, that row's TerminalNum replaces 21.
                    if (ss[0].StartsWith("@"))//点名器编号
                    {
                        TerminalNum = ss[0].Substring(1).Trim();
                        TerminalComID = ss[1].Trim();
                        DataSet myds = dal.GetDataSet("Select * from sTerminal Where tComID = '" + TerminalComID.Replace("'", "''") + "'");
                        if (myds.Tables[0].Rows.Count > 0)
                            TerminalNum = myds.Tables[0].Rows[0]["TerminalNum"].ToString();
                        myds.Dispose();
                    }
                    else if (ss.Length >= 2)//刷卡数据
                    {
                        // Padding fills p's 16 bytes, two hex digits per byte.
                        ss[1] = ss[1].PadRight(32, '0');//不足32位的，补全至32位

                        byte[] p = new byte[16];
                        for (int j = 0; j < ss[1].Length; j += 2)
                            p[j / 2] = Convert.ToByte(ss[1].Substring(j, 2), 16);

                        string Account = "0";
                        // Hex characters 6 to 13 are bytes 3 to 6 of the record, kept as an
                        // 8-digit hex string.
                        string CardID = ss[1].Substring(6, 8);
                        string SystemNow = "2001-01-01 12:34:56";

                        int ltime;
                        ltime = 0;
                        // Bytes 11 to 14 are read big-endian and unpacked as seconds (bits 0–5),
                        // minutes (6–11), hours (12–16), day (17–21), month (22–25) and year
                        // (26–31). For example, ltime 0x1041 gives 1 second, 1 minute and 1 hour.
                        // The masks keep each field correct even when byte 11's top bit makes
                        // ltime negative.
                        for (int k = 0; k < 4; k++)
                            ltime = (ltime << 8) + p[11 + k];
                        int Second = ltime & 0x3F;
                        int Minute = (ltime >> 6) & 0x3F;
                        int Hour = (ltime >> 12) & 0x1F;
                        int Day = (ltime >> 17) & 0x1F;
                        int Month = (ltime >> 22) & 0x0F;
                        int Year = (ltime >> 26) & 0x3F;
                        try
                        {
                            // If the fields do not form a parsable date, SystemNow keeps its
                            // fallback value.
                            SystemNow = Convert.ToDateTime(Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute + ":" + Second).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch { }

                        // Byte 15 holds the reader number in its top two bits (0–3) and the
                        // operation code in its low six bits.
                        int ReaderNum = (p[15] >> 6) & 0x03;
                        int OperaCode = p[15] & 0x3F;

                        // The terminal number's first digit selects the door mapping. At 4 or
                        // above, each reader is its own door. At 2 or 3, readers pair up, so
                        // readers 0–1 give door 1 and readers 2–3 give door 2. Below 2, the door
                        // is always 1.
                        int TerminalType = Convert.ToInt32(TerminalNum.Substring(0, 1));
                        int DoorNum;
                        if (TerminalType >= 4)
                            DoorNum = ReaderNum + 1;
                        else if (TerminalType >= 2)
                            DoorNum = ReaderNum / 2 + 1;
                        else
                            DoorNum = 1;

                        // The lookup searches the sEmployee rows loaded before the loop. Account
                        // stays "0" when the card is not found.
                        DataRow[] dr = ds.Tables[0].Select("CardID = '" + CardID + "'");
                        if (dr.Length > 0)
                            Account = dr[0]["Account"].ToString();

                        Trade trade = new Trade();
                        // The text from ParseOperaCode is stored as OperaResult next to the
                        // numeric code.
                        string opName = trade.ParseOperaCode(Convert.ToInt32(OperaCode));

                        mySql[i] = "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,ReaderNum,OperaResult,OperaCode,Account) Values(";
                        mySql[i] += "'" + CardID + "'";
                        // sDateTime is the decoded record time; rDateTime is the time of import.
                        mySql[i] += ",'" + SystemNow + "'";
                        mySql[i] += ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        mySql[i] += "," + Convert.ToInt64(TerminalNum);
                        mySql[i] += "," + DoorNum;
                        mySql[i] += "," + ReaderNum;
                        mySql[i] += ",'" + opName + "'";
                        mySql[i] += "," + OperaCode;
                        mySql[i] += "," + Account;
                        mySql[i] += ")";

                        // Selecting the processed line shows progress. DoEvents at the top of the
                        // loop also repaints.
                        lstData.SetSelected(i, true);
                        lstData.Refresh();
                    }
                }
                ds.Dispose();
                // The whole array, null slots included, goes to ExecSQL only when the loop was not
                // cancelled. Its return value is reported as the number of imported rows.
                if (!StopImport)
                try
                {
                    this.Text = "导入刷卡数据 （正在写数据，请稍候……）";
                    this.Refresh();

                    int n = dal.ExecSQL(mySql);
                    MessageBox.Show("数据导入完成，共导入" + n + "条数据！", "数据导入", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception er)
                {
                    MessageBox.Show("数据导入失败！\r\n具体原因：" + er.Message, "数据操作", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message + "\r\n\r\n请检查文件格式是否正确！", "数据导入", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Restores the title and buttons on every path except the early Cancel return, which
            // restores them itself.
            this.Text = "导入刷卡数据";
            this.Refresh();
            btnOpenFile.Enabled = true;
            btnImport.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A running import sees the flag at its next DoEvents and stops before writing. Import and
        /// Cancel stay hidden until another file is opened.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            StopImport = true;
            btnCancel.Visible = false;
            btnImport.Visible = false;
            btnOpenFile.Visible = true;
        }

    }
}
