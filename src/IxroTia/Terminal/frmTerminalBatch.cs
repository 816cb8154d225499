/*
 * Edits the door and reader settings shared by every door of one terminal, then can push them to
 * the controller. The caller sets TerminalNum before showing the form. Load fills the controls
 * from the first sDoor and sReader rows for that terminal, and Save writes the values back to all
 * matching rows in both tables. After a successful save the user may sync: btnSave_Click builds
 * commands per reader and per door, and InstepInfo sends each one over TCP or a serial port,
 * appending the outcome to the txtReport overlay. The two numeric handlers keep the open-too-long
 * alarm time above the closing delay.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;


namespace IxroTia.Terminal
{
    public partial class frmTerminalBatch : Form
    {
        /// <summary>
        /// Used in every query; its leading decimal digit also sets how many doors are synced, and
        /// its first five digits form the device address.
        /// </summary>
        private int _TerminalNum = 0;

        private int _DoorNum = 0;

        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmTerminalBatch()
        {
            InitializeComponent();
        }


        private DialogResult _Ret = DialogResult.Cancel;
        public DialogResult Ret
        {
            get
            {
                return _Ret;
            }
            set
            {
                _Ret = value;
            }
        }

        /// <summary>
        /// Write-only; must be set before the form loads, since Load reads it for the title and
        /// both queries.
        /// </summary>
        public int TerminalNum
        {
            set
            {
                _TerminalNum = value;
            }
        }

    #region 窗体事件

        private void frmTerminalBatch_Load(object sender, EventArgs e)
        {
            // Each entry's position is the value stored in DoorOpenStyle and sent to the readers,
            // so the order must not change.
            cmbOpenStyle.Items.Add("单卡开门");
            cmbOpenStyle.Items.Add("卡+密码");
            cmbOpenStyle.Items.Add("双卡开门");

            gFunction.NormalFunction o = new gFunction.NormalFunction();
            // Versions starting with "2009" get only the first three modes.
            if (!o.GetVersion().StartsWith("2009"))
            {
                cmbOpenStyle.Items.Add("三卡开门");
                cmbOpenStyle.Items.Add("四卡开门");
                cmbOpenStyle.Items.Add("五卡开门");
            }

            this.Text += "(" + _TerminalNum + ")";

            cmbForceWarnType.SelectedIndex = 0;

            cmbOpenStyle.SelectedIndex = 0;

            // Operator role 1 can view the settings but has no Save button.
            if (frmLogin.GetOperaRole() == 1)
                btnSave.Visible = false;


            chkFirstCard.Visible = o.enFirstCard();//首卡开门按钮在门基本信息界面显示

            // These versions hide the duress and anti-passback controls; hiding chkAntiBack also
            // drops its command from the sync loop.
            if (o.GetVersion().StartsWith("1111") || o.GetVersion().StartsWith("9999"))
            {
                label4.Visible = false;
                txtForceWarnPwd.Visible = false;
                cmbForceWarnType.Visible = false;
                chkAntiBack.Visible = false;

                cmbOpenStyle.Enabled = false;
            }

            // Default when no row is stored: 3 seconds, or 0.6 for versions starting with "0801"
            // or "2009".
            mupDelay.Value = 3;
            string xSoftVersion = o.GetVersion();
            if (xSoftVersion.StartsWith("0801") || xSoftVersion.StartsWith("2009"))
                mupDelay.Value = Convert.ToDecimal(0.6);

            // Only the first row is read, so one door's values stand as the template for the whole
            // terminal.
            DataSet ds = dal.GetDataSet("Select Top 1 * from sDoor Where TerminalNum = " + _TerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];

                // DoorDelay is stored in tenths of a second, so 6 becomes 0.6, and the result must
                // fit the control's 0–10 range or the assignment throws. Setting it fires
                // mupDelay_ValueChanged, which may raise the alarm time before the stored one is
                // applied below.
                mupDelay.Value = (Convert.ToDecimal(dr["DoorDelay"])) / 10;
                chkAntiBack.Checked = Convert.ToBoolean(dr["AntiBack"]);

                txtForceWarnPwd.Text = gFunction.EncryptDecrypt.Decrypt(dr["ForcePwd"].ToString());
                cmbForceWarnType.SelectedIndex = Convert.ToInt32(dr["ForceWarnType"]);
                // Applied after the delay so the stored value wins; its handler may in turn lower
                // the delay if this time is not larger.
                mnuDoorOpenTooLong.Value = Convert.ToDecimal(dr["DoorOpenTooLong"]);
                chkBtnOutRecord.Checked = Convert.ToBoolean(dr["BtnOutRecord"]);
                chkDataToDatabase.Checked = Convert.ToBoolean(dr["DataToDatabase"]);
            }
            ds.Dispose();

            ds = dal.GetDataSet("Select Top 1 * from sReader Where TerminalNum = " + _TerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                // The stored index must exist in the list built above, so a "2009" version needs a
                // value of 0–2.
                cmbOpenStyle.SelectedIndex = Convert.ToInt32(dr["DoorOpenStyle"]);
                chkFirstCard.Checked = Convert.ToBoolean(dr["FirstCard"]);//在确认界面显示首卡开门状态
            }
            ds.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both updates go to ExecSQL together, and any positive count is taken as saved.
            string[] StepSql = new string[2];
            // The delay goes back in tenths, so 0.6 becomes 6; checkboxes become 0 or 1.
            StepSql[0] = "Update sDoor Set DoorDelay = " + mupDelay.Value * 10 +
                ",AntiBack = " + Convert.ToInt32(chkAntiBack.Checked) + ",";
            // Single quotes in the encrypted text are doubled so they stay inside the SQL string
            // literal.
            StepSql[0] += "ForcePwd = '" + gFunction.EncryptDecrypt.Encrypt(txtForceWarnPwd.Text.Trim()).Replace("'", "''") + "',";
            StepSql[0] += "ForceWarnType = " + cmbForceWarnType.SelectedIndex +
                ",DoorOpenTooLong = " + mnuDoorOpenTooLong.Value + ",";
            StepSql[0] += "BtnOutRecord = " + Convert.ToInt32(chkBtnOutRecord.Checked) +
                ",DataToDatabase = " + Convert.ToInt32(chkDataToDatabase.Checked);
            // No door number is given, so every door row of the terminal receives the same values.
            StepSql[0] += " Where TerminalNum = " + _TerminalNum;

            StepSql[1] = "Update sReader Set DoorOpenStyle = " + cmbOpenStyle.SelectedIndex +
                ",FirstCard = " + Convert.ToInt32(chkFirstCard.Checked);
            StepSql[1] += " Where TerminalNum = " + _TerminalNum;

            if (dal.ExecSQL(StepSql) > 0)
            {
                // Answering No leaves the database saved but the controller unchanged.
                if (MessageBox.Show("设置保存成功！需要立即同步控制器信息吗？", "保存", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)
                     == DialogResult.No) return;

                Cursor.Current = Cursors.WaitCursor;

                txtReport.Text = "\r\n【关闭本信息框，请双击本信息框的任意位置！】";
                txtReport.Visible = true;
                txtReport.BringToFront();
                // Disabled so a double-click cannot hide the report while the sync is still
                // writing to it.
                txtReport.Enabled = false;

                // Fallback connection values, kept only when the terminal has no sTerminal row.
                int xPortNum = 20001;
                string xIP = "203.0.113.78", xSetting = "9600,n,8,1", xInnerVersion = "";
                bool xIsTcp = false;
                DataSet td = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);
                if (td.Tables[0].Rows.Count > 0)
                {
                    DataRow tdr = td.Tables[0].Rows[0];
                    xIP = tdr["tComID"].ToString();
                    // A valid IP selects TCP; otherwise InstepInfo reads tComID as a serial port
                    // number.
                    xIsTcp = gFunction.Match.IsValidIP(xIP);
                    if (tdr["PortNum"].ToString().Length > 0)
                        xPortNum = Convert.ToInt32(tdr["PortNum"]);
                    xSetting = tdr["BaudRate"].ToString();
                    xInnerVersion = tdr["InnerVersion"].ToString();
                }
                td.Dispose();

                // First-card and database-write options are saved only; no command below sends
                // them.
                int xData = 0;
                // The leading digit is the door count. With a leading 2, each door has two
                // readers: t = 0,1 for door 0 and 2,3 for door 1. With a leading digit above 2, t
                // equals j and the break below ends the inner loop after k = 0.
                for (int j = 0; j < Convert.ToInt32(_TerminalNum.ToString().Substring(0, 1)); j++)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        int t = j * 2 + k;
                        if (Convert.ToInt32(_TerminalNum.ToString().Substring(0, 1)) > 2)
                            t = j;

                        // The reader index goes in the high byte and the six password digits in
                        // three BCD bytes, so reader 1 with "123456" gives 0x01123456. A
                        // shorter password is padded with leading zeros.
                        xData = (t << 8) + Convert2BCD(txtForceWarnPwd.Text.PadLeft(6, '0').Substring(0, 2));
                        xData = (xData << 8) + Convert2BCD(txtForceWarnPwd.Text.PadLeft(6, '0').Substring(2, 2));
                        xData = (xData << 8) + Convert2BCD(txtForceWarnPwd.Text.PadLeft(6, '0').Substring(4, 2));

                        // Each reader gets three commands: its duress password, the duress mode
                        // index and the reader mode index, each with the reader number in the high
                        // byte.
                        InstepInfo(xIsTcp, _TerminalNum, xIP, 0x25, xSetting, xData, null, xPortNum, 3, "读头" + (t + 1) + "胁迫码", xInnerVersion);
                        xData = (t << 8) + cmbForceWarnType.SelectedIndex;   //读头胁迫码工作模式
                        InstepInfo(xIsTcp, _TerminalNum, xIP, 0x2e, xSetting, xData, null, xPortNum, 3, "读头" + (t + 1) + "胁迫码工作模式", xInnerVersion);
                        xData = (t << 8) + cmbOpenStyle.SelectedIndex;    //读头工作模式
                        InstepInfo(xIsTcp, _TerminalNum, xIP, 0x26, xSetting, xData, null, xPortNum, 3, "读头" + (t + 1) + "工作模式", xInnerVersion);
                        if (Convert.ToInt32(_TerminalNum.ToString().Substring(0, 1)) > 2)
                            break;
                    }

                    // Door index in the high byte, delay in tenths in the low byte, so the second
                    // door (j = 1) at 0.6 seconds gives 0x0106.
                    xData = (j << 8) + Convert.ToInt32(mupDelay.Value * 10);    //开锁及门磁时间
                    InstepInfo(xIsTcp, _TerminalNum, xIP, 0x22, xSetting, xData, null, xPortNum, 3, (j + 1) + "号门出门延时", xInnerVersion);

                    xData = (j << 8) + Convert.ToInt32(mnuDoorOpenTooLong.Value);    // 开门超时时间
                    // The alarm time is sent as whole seconds, up to 255.
                    InstepInfo(xIsTcp, _TerminalNum, xIP, 0xe1, xSetting, xData, null, xPortNum, 3, (j + 1) + "号门开门超时时间", xInnerVersion);

                    if (chkAntiBack.Visible)
                    {
                        xData = (j << 8) + Convert.ToInt32(chkAntiBack.Checked);    // 防潜启用或不启用
                        InstepInfo(xIsTcp, _TerminalNum, xIP, 0x28, xSetting, xData, null, xPortNum, 3, (j + 1) + "号门防潜入功能", xInnerVersion);
                    }

                    xData = (j << 8) + Convert.ToInt32(chkBtnOutRecord.Checked);    // 出门按钮是否记录流水开关
                    InstepInfo(xIsTcp, _TerminalNum, xIP, 0x2b, xSetting, xData, null, xPortNum, 3, (j + 1) + "号门出门按钮流水记录开关", xInnerVersion);
                }

                // Shown whatever the single results were; those are only listed in txtReport.
                MessageBox.Show("控制器信息同步完成！", "同步控制器信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                txtReport.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            else
                MessageBox.Show("没有信息被保存", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sends one command and appends one line about it to txtReport. Each call opens and closes
        /// its own connection, so the loops above reconnect for every setting.
        /// </summary>
        private void InstepInfo(bool IsTcp, int xTerminalNum, string xIP,
            byte xTxcode, string xSetting, int xTxData, byte[] xDataBuff,
            int xPortNum, int xTimeOut, string ErrInfo, string xInnerVersion)
        {
            //增加延时
            gFunction.NormalFunction ln = new gFunction.NormalFunction();
            // Waits the number of milliseconds returned by getDeviceJoinType before every command.
            Thread.Sleep(ln.getDeviceJoinType());

            byte[] TTemp = null;
            gFunction.Trade tf = new gFunction.Trade();

            // Only the first five decimal digits are used as the device address, so 1234567
            // becomes 12345.
            xTerminalNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));

            if (IsTcp)
            {
                MyTrans2013.ToSocket ts = new MyTrans2013.ToSocket();
                if (ts.csjConnectSocket(xIP, xPortNum, xTerminalNum))
                {
                    TTemp = ts.csjSendTrans(xTerminalNum, tf.Encoder(xTerminalNum, xTxcode, xTxData, xDataBuff, xInnerVersion), 3); 
                    ts.csjDisConnectSocket();
                }
            }
            else
            {
                MyTrans2013.ToCom toCom = new MyTrans2013.ToCom();
                // For serial, xIP holds the port number and the baud rate is the first field of
                // xSetting, so "9600,n,8,1" gives 9600.
                if (toCom.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                    TTemp = toCom.SendMsg(tf.Encoder(xTerminalNum, xTxcode, xTxData, xDataBuff, xInnerVersion), 3);
            }

            // Null means the connection failed or nothing came back.
            if (TTemp == null)
            {
                txtReport.SelectedText = "设置" + ErrInfo + "：通讯失败！\r\n";
                return;
            }

            // Decoder replaces TTemp with the decoded payload that the checks below read.
            string ret = tf.Decoder(TTemp, xTerminalNum, ref TTemp);

            if (TTemp.Length == 2)
            {
                // Only the payload 0x05 0x33 counts as success; any other two bytes is a failure
                // and any other length a malformed reply.
                if (TTemp[0] == 0x05 && TTemp[1] == 0x33)
                    txtReport.SelectedText = "设置" + ErrInfo + "：成功！\r\n";
                else
                    txtReport.SelectedText = "设置" + ErrInfo + "：失败！\r\n";
            }
            else
                txtReport.SelectedText = "设置" + ErrInfo + "：返回信息有误！\r\n";
        }

        /// <summary>
        /// 转换成主机可以识别的BCD码
        /// </summary>
        /// <param name="Str"></param>
        /// <returns></returns>
        private byte Convert2BCD(string Str)
        {
            // Each character becomes one nibble, '0'–'9' as 0–9 and 'A' upward as 10 upward, so
            // "12" gives 0x12 and "A5" gives 0xA5; two digits up to 'F' fit in a byte.
            string numStr = Str.ToString();
            int temp = 0;
            for (int i = 0; i < numStr.Length; i++)
                if (Convert.ToChar(numStr.Substring(i, 1)) >= Convert.ToChar("A"))
                    temp = (temp << 4) + Convert.ToChar(numStr.Substring(i, 1)) - Convert.ToChar("A") + 10;
                else
                    temp = (temp << 4) + Convert.ToChar(numStr.Substring(i, 1)) - Convert.ToChar("0");
            return Convert.ToByte(temp);
        }
    #endregion

        private void txtReport_DoubleClick(object sender, EventArgs e)
        {
            // Works only once txtReport is enabled again after the sync.
            txtReport.Visible = false;
        }

        private void mupDelay_ValueChanged(object sender, EventArgs e)
        {
            // Raising the delay to 10 while the alarm is 10 moves the alarm to 11. That change
            // fires the other handler, whose condition is then false, so the two do not loop.
            if (mnuDoorOpenTooLong.Value <= mupDelay.Value)
                mnuDoorOpenTooLong.Value = mupDelay.Value + 1;
        }

        private void mnuDoorOpenTooLong_ValueChanged(object sender, EventArgs e)
        {
            // An alarm of 3 with a delay of 3 lowers the delay to 2; an alarm of 0 leaves the
            // delay unchanged.
            if (mnuDoorOpenTooLong.Value <= mupDelay.Value && mnuDoorOpenTooLong.Value > 0)
                mupDelay.Value = mnuDoorOpenTooLong.Value - 1;
        }


    }
}
