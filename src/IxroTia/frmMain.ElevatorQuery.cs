/*
 * Runs the main form's menu actions that send commands to terminals, picks which main form to open
 * for the installed version, and syncs card elevator-floor permissions. Most handlers take a
 * terminal number from the DataRow in a tree node's Tag. They set the shared fields StopMonitor,
 * ResultType and TradeArray (and sometimes OpenOrClose, Type0x93, IsBatchOption), then call
 * TransTxcode. Batch handlers first join the checked child nodes of the first root node into a
 * comma-separated list. ElevatorQX logs in to the device, packs 32-byte card records sixteen at a
 * time, sends them, and updates mWarrant and sTerminal when every record is sent. ShowElevatorQX
 * decodes one returned record into text, and ShowNormal restores the UI after communication.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using gFunction;
using ADODAL;

namespace IxroTia
{
    public partial class frmMain : XCPublic.frmBase
    {
        /// <summary>
        /// Opens the version switch dialog. On OK this form is disposed, which writes the exit row
        /// in the Dispose override below, and ShowMainForm then opens the form for the version now
        /// reported by GetVersion.
        /// </summary>
        private void tmSwitchVersion_Click(object sender, EventArgs e)
        {
            Tools.frmSwtichVersion frm = new Tools.frmSwtichVersion();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The parameterless Dispose calls the Dispose(bool) override at the end of this
                // file, so an exit row is logged in sHistory before the new main form opens.
                base.Dispose();
                ShowMainForm();
            }
        }

        /// <summary>
        /// 按版本打开主界面（启动时和切换版本后）
        /// </summary>
        public static void ShowMainForm()
        {
            {
                ADOFactory dal = new ADOFactory();
                NormalFunction fun = new NormalFunction();
                string v = fun.GetVersion();               
                // Only the text before the first '-' chooses the form; a version with no '-' is
                // compared whole. Versions that match no case, including "7373", go to the default
                // branch.
                switch (v.Split('-')[0])
                {
                    case "8080":
                        frmMain fr = new frmMain();
                        fr.ShowDialog();
                        break;
                    case "72x2":
                        frmMain72x2 fm = new frmMain72x2();
                        fm.ShowDialog();
                        break;
                    case "SCA6730":
                        // A first-run setup runs only when sDepartment has at most one row and
                        // sEmployee is empty. In every other case frmMain6730 opens directly.
                        if (dal.GetDataSet("Select * from sDepartment").Tables[0].Rows.Count <= 1)
                        {
                            if (dal.GetDataSet("Select * from sEmployee").Tables[0].Rows.Count == 0)
                            {
                                PublicCase.frmReadCard frmU = new PublicCase.frmReadCard();
                                if (frmU.ShowDialog() == DialogResult.OK)
                                {
                                    // The card-read dialog returns its results through
                                    // AccessibleDescription and AccessibleName. AccessibleName
                                    // must hold at least one comma, as in "SN,price", because
                                    // index 1 of its split is read.
                                    string uCardID = frmU.AccessibleDescription.Trim();
                                    string SN = frmU.AccessibleName.Trim().Split(',')[0];
                                    string price = frmU.AccessibleName.Trim().Split(',')[1].Trim();
                                    IxroTia.SCA_6730.frmXQInit fXQ = new IxroTia.SCA_6730.frmXQInit();
                                    // Serial number and price go to the init dialog the same way,
                                    // as a comma-joined AccessibleName.
                                    fXQ.AccessibleName = SN + "," + price;
                                    if (fXQ.ShowDialog() == DialogResult.OK)
                                    {
                                        frmMain6730 f6730 = new frmMain6730();                                       
                                        f6730.ShowDialog();
                                    }
                                    else { Application.Exit(); }
                                }
                                else
                                {
                                    // Cancelling the card read ends the application, so no main
                                    // form opens without that first card.
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                frmMain6730 f6730 = new frmMain6730();
                                f6730.ShowDialog();
                            }
                        }
                        else
                        {
                            frmMain6730 f6730 = new frmMain6730();
                            f6730.ShowDialog();
                        }
                        break;
                    default:
                        // For "7373" the four base departments 001 to 004 are seeded before the
                        // main form opens. 001 is the root with parent '000', and the others hang
                        // under 001.
                        if (v.Split('-')[0].Equals("7373"))
                        {
                            string szSQl = "";
                            DataTable dtDep = dal.GetDataSet("Select * from sDepartment order by iDepartmentID").Tables[0];
                            // Each check runs against the dtDep snapshot read once above, so rows
                            // inserted by this block are not seen by the later checks. Each ID is
                            // still checked only once.
                            if (dtDep.Select("DepartmentID = '001'").Length == 0)
                            {
                                szSQl = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('001','001','000',1,1)";
                                dal.ExecSQL(szSQl);
                            }

                            if (dtDep.Select("DepartmentID = '002'").Length == 0)
                            {
                                szSQl = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('002','黑名单','001',1,1)";
                                dal.ExecSQL(szSQl);
                            }

                            if (dtDep.Select("DepartmentID = '003'").Length == 0)
                            {
                                szSQl = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('003','贵宾卡类','001',1,1)";
                                dal.ExecSQL(szSQl);
                            }

                            if (dtDep.Select("DepartmentID = '004'").Length == 0)
                            {
                                szSQl = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('004','贵宾用户','001',1,1)";
                                dal.ExecSQL(szSQl);
                            }
                            dtDep.Dispose();
                        }
                        frmMain fmMain = new frmMain();
                        // This branch shows the form modelessly with Show, while the other cases
                        // use the modal ShowDialog.
                        fmMain.Show();
                        break;
                }
            }            
        }

        /// <summary>
        /// Sends command byte 0x60 to the selected node's terminal. The selected node's Tag must be
        /// a DataRow with a TerminalNum column, or the cast or conversion throws.
        /// </summary>
        private void tmPinCode_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 2;
            TradeArray = new byte[] { 0x60 };
            int XTNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            TransTxcode(XTNum);
        }

        /// <summary>
        /// Sends 0x60 to each checked child of the first root node. The shared fields are set again
        /// before every TransTxcode call.
        /// </summary>
        private void tmPinCodeBatch_Click(object sender, EventArgs e)
        {
            foreach (TreeNode TN in tvData.Nodes[0].Nodes)
            {
                if (!TN.Checked) continue;
                StopMonitor = true;
                ResultType = 2;
                TradeArray = new byte[] { 0x60 };
                int XTNum = Convert.ToInt32(((DataRow)TN.Tag)["TerminalNum"]);
                TransTxcode(XTNum);
            }
        }

        /// <summary>
        /// The same as the single PIN command but with command byte 0x62.
        /// </summary>
        private void tmReadPinCode_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 2;
            TradeArray = new byte[] { 0x62 };
            int XTNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            TransTxcode(XTNum);
        }


        /// <summary>
        /// The start index and length from the dialog are stored in RecStartIndex and RecLength.
        /// xTopNumber is set to the length only for this ReceiveData call and is reset to 0
        /// afterwards.
        /// </summary>
        private void mnuReceiveDataTopN_Click(object sender, EventArgs e)
        {
            frmStartIndexLength frm = new frmStartIndexLength();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                xTopNumber = frm.rLength;
                RecStartIndex = frm.rStartIndex;
                RecLength = frm.rLength;
                ReceiveData(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
                xTopNumber = 0;
            }
        }

        private void tsmVersion_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Type0x93 is 1 here and 2 in the UDP variant below; these two handlers differ only in
        /// that field.
        /// </summary>
        private void mnuEnabledAutoGiveTCP_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            OpenOrClose = true;
            Type0x93 = 1;
            TradeArray = new byte[] { 0x93 };
            int XTNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            TransTxcode(XTNum);
        }

        private void mnuEnabledAutoGiveUDPTCP_Click(object sender, EventArgs e) 
        {
            StopMonitor = true;
            ResultType = 1;
            OpenOrClose = true;
            Type0x93 = 2;
            TradeArray = new byte[] { 0x93 };
            int XTNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            TransTxcode(XTNum);
        }
        
        /// <summary>
        /// Checking the root node is required before any child is sent. The list built below ends
        /// in a comma, so for "3,7," Split yields ["3","7",""], Length 3, and the loop runs iCount
        /// 0 and 1, dropping the empty tail.
        /// </summary>
        private void mnuEnabledAutoGiveBatchTCP_Click(object sender, EventArgs e)
        {
            if (!tvData.Nodes[0].Checked)
            {
                MessageBox.Show("未发现有√选的控制器，请重新选择！", "批量开启主动发起", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string TerminalList = "";
            foreach (TreeNode TN in tvData.Nodes[0].Nodes)
            {
                if (TN.Checked)
                {
                    TerminalList += ((DataRow)TN.Tag)["TerminalNum"] + ",";
                }
            }
            // IsBatchOption is set once before the loop and is not cleared in this handler.
            IsBatchOption = true;
            for (int iCount = 0; iCount < TerminalList.Split(',').Length - 1; iCount++)
            {                
                // Sleep(250) spaces the terminals apart, and DoEvents keeps the window responsive
                // between sends.
                Sleep(250);
                System.Windows.Forms.Application.DoEvents();
                string TID = TerminalList.Split(',')[iCount];
                if (TID.Length == 0) continue;
                
                StopMonitor = true;
                // Batch sends use ResultType 2, while the single-terminal handler above uses 1.
                ResultType = 2;
                OpenOrClose = true;
                Type0x93 = 1;
                TradeArray = new byte[] { 0x93 };
                int XTNum = Convert.ToInt32(TID);
                TransTxcode(XTNum);
            }
        }

        /// <summary>
        /// The same as the TCP batch handler except that Type0x93 is 2.
        /// </summary>
        private void mnuEnabledAutoGiveBatchUDPTCP_Click(object sender, EventArgs e)
        {
            if (!tvData.Nodes[0].Checked)
            {
                MessageBox.Show("未发现有√选的控制器，请重新选择！", "批量开启主动发起", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string TerminalList = "";
            foreach (TreeNode TN in tvData.Nodes[0].Nodes)
            {
                if (TN.Checked)
                {
                    TerminalList += ((DataRow)TN.Tag)["TerminalNum"] + ",";
                }
            }
            IsBatchOption = true;
            for (int iCount = 0; iCount < TerminalList.Split(',').Length - 1; iCount++)
            {                
                Sleep(250);
                System.Windows.Forms.Application.DoEvents();
                string TID = TerminalList.Split(',')[iCount];
                if (TID.Length == 0) continue;

                StopMonitor = true;
                ResultType = 2;
                OpenOrClose = true;
                Type0x93 = 2;
                TradeArray = new byte[] { 0x93 };
                int XTNum = Convert.ToInt32(TID);
                TransTxcode(XTNum);
            }
        }

        /// <summary>
        /// Passes the selected node's row to the transfer-type dialog. The as-cast yields null when
        /// the Tag is not a DataRow.
        /// </summary>
        private void tsmTransTypeSetting_Click(object sender, EventArgs e)
        {
            Terminal.frmTransType frm = new Terminal.frmTransType();
            frm.CurrRow = tvData.SelectedNode.Tag as DataRow;
            frm.ShowDialog();
        }

        /// <summary>
        /// The query dialog starts from RecLastID, the last record ID held by this form.
        /// </summary>
        private void lblQueryData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Report.frmQueryData frm = new Report.frmQueryData();
            frm.FirstID = RecLastID;
            frm.ShowDialog();
        }

        private void lblCurrInfo_DoubleClick(object sender, EventArgs e)
        {
            // Adds a line break and the status label text at the caret or selection of txtResult.
            txtResult.SelectedText = txtResult.SelectedText + "\r\n" + lblCurrInfo.Text;
        }

        private void tsmOperationLog_Click(object sender, EventArgs e)
        {
            Report.frmOperationLog frm = new Report.frmOperationLog();
            frm.ShowDialog();
        }

        /// <summary>
        /// Needs the root node checked and a Yes confirmation, then sends 0xa1 to each checked
        /// terminal, pausing 100 ms on the UI thread after each one.
        /// </summary>
        private void tsmSyncFinger_Click(object sender, EventArgs e)
        {
            if (!tvData.Nodes[0].Checked)
            {
                MessageBox.Show("未发现有√选的控制器，请重新选择！", "批量同步指纹信息", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }

            if (MessageBox.Show("立即同步指纹信息？", "同步指纹", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            foreach (TreeNode TN in tvData.Nodes[0].Nodes)
            {
                if (!TN.Checked) continue;
                System.Windows.Forms.Application.DoEvents();
                int XTNum = Convert.ToInt32(((DataRow)TN.Tag)["TerminalNum"]);
                StopMonitor = true;
                ResultType = 2;
                TradeArray = new byte[] { 0xa1 };                       
                TransTxcode(XTNum);
                Thread.Sleep(100);
            }
        }

        private void tsmSyncFingerSingle_Click(object sender, EventArgs e)
        {
            // Both columns are read before the confirmation, so a missing Tag or column throws
            // even if the user would answer No.
            int XTNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            string version = (tvData.SelectedNode.Tag as DataRow)["innerVersion"].ToString();
            if (MessageBox.Show("立即同步指纹信息？", "同步权限", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            StopMonitor = true;
            ResultType = 2;
            TradeArray = new byte[] { 0xa1 };
            TransTxcode(XTNum);
        }

        private void tsmFingerParas_Click(object sender, EventArgs e)
        {
            MyFinger.frmFingerServer frm = new MyFinger.frmFingerServer();
            frm.ShowDialog();
        }

        /// <summary>
        /// Targets the checked children when the root node is checked, and otherwise only the
        /// selected node. Each terminal gets the two command bytes 0xd6, 0xda in one TradeArray.
        /// </summary>
        private void tsmGetInfoFromDevice_Click(object sender, EventArgs e)
        {
            string TerminalList = "";
            if (tvData.Nodes[0].Checked)
            {
                IsBatchOption = true;
                foreach (TreeNode TN in tvData.Nodes[0].Nodes)
                {
                    if (TN.Checked) TerminalList += ((DataRow)TN.Tag)["TerminalNum"] + ",";
                }
            }
            else
            {
                TerminalList = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"] + ",";
            }

            for (int iCount = 0; iCount < TerminalList.Split(',').Length - 1; iCount++)
            {                
                Sleep(250);
                System.Windows.Forms.Application.DoEvents();
                string TID = TerminalList.Split(',')[iCount];
                if (TID.Length == 0) continue;

                StopMonitor = true;
                ResultType = 2;
                TradeArray = new byte[] { 0xd6, 0xda };             
                    
                TransTxcode(Convert.ToInt32(TID));
            }
        }

        private void tsmSetInfoToDevice_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定同步云设备信息？", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.No) return;
            string TerminalList = "";
            if (tvData.Nodes[0].Checked)
            {
                IsBatchOption = true;
                foreach (TreeNode TN in tvData.Nodes[0].Nodes)
                {
                    if (TN.Checked) TerminalList += ((DataRow)TN.Tag)["TerminalNum"] + ",";
                }
            }
            else
            {
                TerminalList = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"] + ",";
            }

            for (int iCount = 0; iCount < TerminalList.Split(',').Length - 1; iCount++)
            {                
                Sleep(250);
                System.Windows.Forms.Application.DoEvents();
                string TID = TerminalList.Split(',')[iCount];
                if (TID.Length == 0) continue;
                StopMonitor = true;
                ResultType = 2;
                // Three command bytes go to each terminal in one TradeArray.
                TradeArray = new byte[] { 0xd5, 0xd7, 0xd8 };
                TransTxcode(Convert.ToInt32(TID));
            }
        }
        /// <summary>
        /// Repeats the password prompt until the input equals the fixed string or the dialog is
        /// cancelled. Cancelling returns without opening the event-code editor, and MaxLength caps
        /// the input at 23 characters.
        /// </summary>
        private void tsEventCodeSetting_Click(object sender, EventArgs e)
        {
            Tools.frmInputBox frm = new Tools.frmInputBox();
            frm.Caption = "本单元为开发商操作";
            frm.Prompt = "请输入密码：";
            frm.PasswordChar = "*";
            frm.MaxLength = 23;
            while (true)
            {
                frm.DefaultText = "";
                if (frm.ShowDialog() != DialogResult.OK) return;

                if (frm.InputText.Equals("DEVELOPER_PASSWORD"))
                {
                    break;
                }
                else
                {
                    MessageBox.Show("请输入正确的功能启用密码！", "验证启用密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            IxroTia.Tools.frmEventCodeSetting frmE = new IxroTia.Tools.frmEventCodeSetting();
            frmE.ShowDialog();
            // Reloads dtOperaResult after the editor closes so later lookups see the edited event
            // codes.
            dtOperaResult = dal.GetDataSet("Select * from sEventCode").Tables[0];
        }

        private void picMark_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets StopComm so loops that test it stop. The menus are re-enabled only under
        /// StopMonitor, matching the disabling in ElevatorQX, and the communication flags and stop
        /// button are reset.
        /// </summary>
        private void ShowNormal(){
            StopComm = true;
            
            if (StopMonitor)
            {
                mnuCommunication.Enabled = true;
                mnuBatchOperation.Enabled = true;
                mnu1111.Enabled = true;                
                mnuOpenDoor.Enabled = true;
                pic3.Enabled = true;
            }
            picInfo.Visible = false;
            txtResult.SelectedText = "\r\n********************************** 通讯结束 ******************************************\r\n\r\n";
            txtResult.Enabled = true;
  
            IsCommunicationNow = false;
            btnStopComm.Enabled = false;
        }

        /// <summary>
        /// Decodes one card record. Bytes 0-6 hold the card number as hex, byte 7 the status count,
        /// bytes 8-10 the door PIN, and bytes 12-17 the phone number. Bytes 18-20 hold the expiry
        /// as YYMMDD, byte 21 the time zone, and bytes 22-29 a 64-bit floor mask.
        /// </summary>
        private void ShowElevatorQX(int xTerminalNum, byte[] DataBuff)
        {//（电梯、每时段 ）
            int AbsIndex = 0;
            int AbsLength = 3;      

            string sBuff = "";
            int Timezone = 3;
            string szMessage1 = "";
            string szMessage2 = "FFFFFF";
            string iTel = "";
            int i = 0;
            string IYMD = "";
            
            int UPNum = 0, DOWNNum = 0;

            int[] TimeQX = new int[64];
            byte[] ByteArray = new byte[8];

            AbsLength = 7;
            for (i = 0; i < AbsLength; i++)
                sBuff += DataBuff[AbsIndex + i].ToString("X2");
            // Seven bytes give 14 hex digits, padded to 16 with leading zeros.
            sBuff = sBuff.PadLeft(16, '0');
            AbsIndex = AbsIndex + AbsLength;

            szMessage1 = DataBuff[AbsIndex++].ToString();
            // Three bytes give six hex digits. FFFFFF is shown below as having no PIN.
            szMessage2 = DataBuff[AbsIndex++].ToString("X2") + DataBuff[AbsIndex++].ToString("X2") + DataBuff[AbsIndex++].ToString("X2");
            if (DataBuff[AbsIndex].Equals(1)) szMessage1 = "黑名单卡";
            if (DataBuff[AbsIndex].Equals(2)) szMessage1 = "超级卡";
            AbsIndex++;

            // Six bytes give 12 hex digits, and the first digit is dropped at the Substring below,
            // leaving 11.
            for (i = 5; i < 11; i++)
                iTel = iTel + DataBuff[AbsIndex++].ToString("X2");

            iTel = iTel.Substring(1);

            if (szMessage2.Equals("FFFFFF")) szMessage2 = "无";

            // A status byte of 0 is shown as deleted; any other value is shown as valid with its
            // number.
            if (szMessage1.Equals("0"))
                szMessage1 = "已删除";
            else
                szMessage1 = "有效【" + szMessage1 + "】";

            IYMD = "20" + DataBuff[AbsIndex++].ToString("X2") + DataBuff[AbsIndex++].ToString("X2") +
                DataBuff[AbsIndex++].ToString("X2");
            // "20" plus six digits gives eight characters. Inserting '-' at 4 and then at 7 (the
            // first insert shifts the text) gives the yyyy-MM-dd layout.
            IYMD = IYMD.Insert(4, "-").Insert(7, "-");

            // The line is prefixed with the progress bar's next position, right-aligned to five
            // characters.
            txtResult.SelectedText = (sPbNum.Value + 1).ToString().PadLeft(5, ' ') + ">";
            txtResult.SelectedText = " ·卡号：" + sBuff + " 帐户状态：" + szMessage1 + " 手机号码：" + iTel + " 开门密码：" + szMessage2 + " 有效期限：" + IYMD + "\r\n";

            Timezone = DataBuff[AbsIndex++];
            for (i = 0; i < 8; i++)
            {
                ByteArray[i] = DataBuff[AbsIndex++];
            }

            UPNum = 0; DOWNNum = 0;
            // Floor counts come from the terminal row. With no row the method returns after
            // printing only the card line.
            DataSet ds = dal.GetDataSet("select * from sTerminal where TerminalNum = " + xTerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                UPNum = Convert.ToInt32(dr["UPElevatorNum"].ToString());
                DOWNNum = Convert.ToInt32(dr["DOWNElevatorNum"].ToString());
            }
            else
                return;
            ds.Dispose();

            for (int iT = 0; iT < 64; iT++) TimeQX[iT] = 0;

            //最小字节（byte）
            for (int re = 0; re < 8; re++)
            {
                for (i = 0; i < 8; i++)
                {
                    byte bin = ByteArray[re];
                    TimeQX[re * 8 + i] = (bin >> (8 - i - 1)) & 0x1;
                }
            }
            int iCount = 0;
            for (i = 0; i < 64; i++)
            {
                if (TimeQX[i] == 0) continue;
                string sFloor = "";
                // A time zone of 0 means free passage on every listed floor; otherwise the zone
                // number is shown.
                if (Timezone == 0)
                {
                    // The first DOWNNum indexes are basement floors. With DOWNNum 2, index 0 is
                    // B1, index 1 is B2 and index 2 is floor 01.
                    if (i < DOWNNum)
                    {
                        // A line break follows every second floor printed, since iCount is odd on
                        // the 2nd, 4th and later entries.
                        sFloor += " \t→楼层B" + (i + 1).ToString() + "：控制器编号：" + xTerminalNum + " 自由通行" + (iCount % 2 == 1 ? "\r\n" : "");
                    }
                    else
                        sFloor += " \t→楼层" + (i - DOWNNum + 1).ToString().PadLeft(2, '0') + "：控制器编号：" + xTerminalNum + " 自由通行" + (iCount % 2 == 1 ? "\r\n" : "");
                }
                else
                {
                    if (i < DOWNNum)
                    {
                        sFloor += " \t→楼层B" + (i + 1).ToString() + "：控制器编号：" + xTerminalNum + " 时段:" + Timezone + (iCount % 2 == 1 ? "\r\n" : "");
                    }
                    else
                        sFloor += " \t→楼层" + (i - DOWNNum + 1).ToString().PadLeft(2, '0') + "：控制器编号：" + xTerminalNum + " 时段:" + Timezone + (iCount % 2 == 1 ? "\r\n" : "");
                }
                txtResult.SelectedText = sFloor;
                iCount++;
                // A stop request ends the floor list early.
                if (StopComm) break;
            }
            txtResult.SelectedText = "\r\n";
        }

        /// <summary>
        /// Copies count bytes from src at srcIndex to dst at dstIndex. It copies four bytes at a
        /// time through pinned pointers, then the remaining bytes. For count 10 that is two int
        /// copies and two single bytes.
        /// </summary>
        private static void Copy(byte[] src, int srcIndex, byte[] dst, int dstIndex, int count)
        {
            // Null arrays and negative indexes or counts are rejected before any pointer is
            // formed.
            if (src == null || srcIndex < 0 || dst == null || dstIndex < 0 || count < 0)
            {
                throw new System.ArgumentException();
            }
            int srcLen = src.Length;
            int dstLen = dst.Length;
            // Both arrays must have count bytes available from their start index, so the pointer
            // loops cannot run past either array.
            if (srcLen - srcIndex < count || dstLen - dstIndex < count)
            {
                throw new System.ArgumentException();
            }
            unsafe
            {
                // fixed pins both arrays so the garbage collector cannot move them while the raw
                // pointers are used; the project must allow unsafe code.
                fixed (byte* pSrc = src, pDst = dst)
                {
                    byte* ps = pSrc;
                    byte* pd = pDst;
                    // Loop over the count in blocks of 4 bytes, copying an integer (4 bytes) at a time:
                    for (int i = 0; i < count / 4; i++)
                    {
                        *((int*)pd) = *((int*)ps);
                        pd += 4;
                        ps += 4;
                    }

                    // Complete the copy by moving any bytes that weren't moved in blocks of 4:
                    for (int i = 0; i < count % 4; i++)
                    {
                        *pd = *ps;
                        pd++;
                        ps++;
                    }
                }
            }
        }

        /// <summary>
        /// Syncs every pending card permission of one terminal to the device. It returns -1 when
        /// the terminal row is missing, nothing is pending or the device cannot be opened. It
        /// returns 0 after a run that ends, even one stopped early, in which case the remaining
        /// count is printed.
        /// </summary>
        public int ElevatorQX(int xTerminalNum)
        {
            int Port = 1001;
            IsCommunicationNow = true;
            lblCurrInfo.Text = "";
            lblCurrNum.Text = "";
            lblDataCount.Text = "";
            txtResult.Enabled = false;
            picInfo.Visible = true;
            picInfo.Refresh();
            btnStopComm.Enabled = true;
           
            // Under StopMonitor the menus are locked for the run. txtResult is cleared only when
            // not in a batch, so batch output builds up across terminals.
            if (StopMonitor)
            {
                mnuCommunication.Enabled = false;
                mnuBatchOperation.Enabled = false;
                mnu1111.Enabled = false;                   
                mnuOpenDoor.Enabled = false;
                pic3.Enabled = false;
                if (!IsBatchOption) txtResult.Text = "";
                if (ResultType != 1) picMark.Visible = false; else picMark.Visible = true;
                btnControl.ImageIndex = 0;                
            }
            StopComm = false;

            string Version = "";
            string IP = "";
            string UserName = "", UserPWD = "";
            DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                IP = ds.Tables[0].Rows[0]["tComID"].ToString();
                // Port stays 1001 when PortNum is empty.
                if (ds.Tables[0].Rows[0]["PortNum"].ToString().Length > 0) Port = Convert.ToInt32(ds.Tables[0].Rows[0]["PortNum"]);
                Version = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                UserName = ds.Tables[0].Rows[0]["UserName"].ToString();
                UserPWD = ds.Tables[0].Rows[0]["UserPwd"].ToString();
            }
            else
            {
                txtResult.SelectedText = "B同步已失败，" + xTerminalNum + "信息取不到\r\n";
                ShowNormal();
                return -1;
            }


            int DLong = 0;
            int[] iCardnum = new int[3];
            // This first session uses the fixed "admin" credentials and is closed right after the
            // count query. Later logins use the row's UserName and UserPwd.
            int iret = gFunction.CastleBZ.Login(xTerminalNum, IP, Port, "admin", "admin");
            
            DLong = gFunction.CastleBZ.GetQXNum(iret, ref iCardnum[0], ref iCardnum[1], ref iCardnum[2]);
            gFunction.CastleBZ.Logout(iret);
            Trade AccTrade = new Trade();
            txtResult.SelectedText = "".PadLeft(25, '-') + "【同步权限：" + xTerminalNum + "】" + "".PadLeft(25, '-') + "\r\n";
            dtEmployee = dal.GetDataSet("Select  * from sEmployee").Tables[0];
            DataTable dtGetID = GetDownloadCardID(xTerminalNum, 0);
            int AllWarrantCount = dtGetID.Rows.Count;
            if (AllWarrantCount == 0)
            {
                txtResult.SelectedText = "> 没有可同步的权限信息！\r\n";
                ShowNormal();    
                return -1;
            }
            txtResult.SelectedText = "·共有 " + AllWarrantCount + " 条权限设置需要同步[DLL]↓\r\n";
            sPbNum.Maximum = AllWarrantCount;
            sPbNum.Value = 0;
            txtResult.SelectedText = "·正在获取待同步的权限信息，请稍候……\r\n";
            System.Windows.Forms.Application.DoEvents();

            string CardStr = "";
            // Builds a quoted list for GetData; cards A and B give 'A','B' with no trailing comma.
            for (int i = 0; i < dtGetID.Rows.Count; i++)
            {
                CardStr = CardStr + "'" + dtGetID.Rows[i][0].ToString() + "'";
                if (i < dtGetID.Rows.Count - 1) CardStr = CardStr + ",";                
            }
            DataTable dtAllWarrant = GetData(xTerminalNum, CardStr, "DT");
                      
            DataRow[] rr = dtAllWarrant.Select("", "CardID");
            // Cards are sent in CardID order by indexing this sorted array with j.
            DataRow[] rrGetID = dtGetID.Select("", "CardID");
            

            DateTime StartTime = DateTime.Now;
            txtResult.SelectedText = "开始时间：" + StartTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            if (!chkOften.Checked)
                txtResult.SelectedText = "·开始组合并同步权限信息，请稍候……\r\n";
            else
                txtResult.SelectedText = "·正在组合权限信息，请稍候……\r\n";
            int UPNum = 0, DOWNNum = 0;
            ds = dal.GetDataSet("select * from sTerminal where TerminalNum = " + xTerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                UPNum = Convert.ToInt32(dr["UPElevatorNum"].ToString());
                DOWNNum = Convert.ToInt32(dr["DOWNElevatorNum"].ToString());
            }
            else
                return -1;
            ds.Dispose();

            NormalFunction fun = new NormalFunction();

            int k = 0, j = 0;
            int XTime = 0;
            // Tries the login up to three times and stops at the first positive session handle.
            for (int iTime = 0; iTime < 3; iTime++)//重登三次
            {
                XTime = gFunction.CastleBZ.Login(xTerminalNum, IP, Port, UserName, UserPWD);
                if (XTime > 0)
                {
                    break;
                }
            }
            if (XTime < 0)
            {
                txtResult.SelectedText = "设备打开失败\r\n";
                ShowNormal();
                System.Windows.Forms.Application.DoEvents();
                return -1;
            }

            // 512 bytes hold 16 records of 32 bytes, which is why a batch is sent when k reaches
            // 16.
            byte[] DataBuff = new byte[512];//未考虑设备支持长度
            txtResult.SelectedText = "·正在通讯…………\r\n";
            j = 0;
            while (j < AllWarrantCount)//同步数据          
            {
                byte[] DataBuffer = new byte[32];
                if (StopComm) break;
                string CardID = rrGetID[j]["CardID"].ToString();

                SetDataBuffSyncElevator(ref DataBuffer, CardID, dtEmployee, Version);
                // All permission rows of this card on this terminal, sorted by DoorNum, are merged
                // into one record.
                DataRow[] drs = dtAllWarrant.Select("CardID = '" + CardID + "'", "DoorNum");
                byte[] doorWarrant = new byte[8];
                int[] dNum = new int[64];
                foreach (DataRow dr in drs)
                {
                    // Byte 21 holds the time number for Warrant 2 and 0 otherwise. With several
                    // rows, the last row in DoorNum order sets it.
                    if (Convert.ToInt32(dr["Warrant"]) == 2)
                    {
                        DataBuffer[21] = Convert.ToByte(dr["TimeNum"].ToString());
                    }
                    else
                    {
                        DataBuffer[21] = 0;
                    }

                    // For Warrant 0 with a second floor list, ASubB combines the two lists into
                    // ElevatorFloorWarrant1 on the in-memory row, so the parse below reads the
                    // combined value.
                    if (Convert.ToInt32(dr["Warrant"]) == 0)
                    {
                        if (dr["ElevatorFloorWarrant2"].ToString().Equals(""))
                            DataBuffer[7] = 0;
                        else
                        {
                            string szE2 = dr["ElevatorFloorWarrant2"].ToString();
                            string szE1 = dr["ElevatorFloorWarrant1"].ToString();
                            string szE = "";

                            szE = XCDEFINE.ASubB(szE2, szE1, 2);
                            dr["ElevatorFloorWarrant1"] = szE;
                            dr["ElevatorFloorWarrant2"] = "";
                        }
                    }

                    // The floor list is read as two-digit decimal numbers. "010305" marks floors
                    // 1, 3 and 5 as dNum[0], dNum[2] and dNum[4]. Numbers above UPNum+DOWNNum are
                    // skipped, and an odd last character is ignored because of Length/2.
                    string szS1 = dr["ElevatorFloorWarrant1"].ToString();
                    for (int iNum = 0; iNum < szS1.Length / 2; iNum++)
                    {
                        string szStr_2 = szS1.Substring(iNum * 2, 2);
                        int iValue = Convert.ToInt32(szStr_2);
                        
                        if (iValue > UPNum + DOWNNum)
                        {
                            continue;
                        }
                        
                        dNum[iValue - 1] = 1;
                    }
                }

                // Packs floors most significant bit first. Index 10 goes to byte 1 as 0x80>>2 =
                // 0x20, which is the order ShowElevatorQX decodes.
                for (int imm = 0; imm < UPNum + DOWNNum; imm++)
                {
                    if(dNum[imm]==1)
                    {
                        int iDig = imm / 8;
                        int iBit = imm % 8;
                        byte b = 0x80;
                        b = Convert.ToByte(b >> iBit);
                        doorWarrant[iDig] = Convert.ToByte(doorWarrant[iDig] | b);
                    }
                }
                for (int i1 = 0; i1 < 8; i1++) DataBuffer[22 + i1] = doorWarrant[i1];

                // The record is placed in slot k of the batch buffer.
                DataBuffer.CopyTo(DataBuff, k * 32);

                k++;
                System.Windows.Forms.Application.DoEvents();
                // A batch is sent when 16 records are buffered or the last card is reached.
                if (k == 16 || j == AllWarrantCount - 1)
                {
                    iret = -1;
                    iret = gFunction.CastleBZ.SetElevatorQX(XTime, k, ref DataBuff[0]);
                    // A failed send leads to up to three new logins with the row's credentials.
                    if (iret < 0)
                    {
                        for (int iTime = 0; iTime < 3; iTime++)//重登三次
                        {
                            XTime = gFunction.CastleBZ.Login(xTerminalNum, IP, Port, UserName, UserPWD);
                            if (XTime > 0)
                            {
                                break;
                            }
                        }
                    }
                    if (XTime < 0)//重登未连上
                    {
                        // j-k+1 counts the cards sent before this batch. For j 20 and k 5 that is
                        // 16.
                        txtResult.SelectedText = "设备打开失败，完成" + (j - k + 1) + "条权限\r\n";
                        ShowNormal();
                        System.Windows.Forms.Application.DoEvents();
                        return -1; 
                    }
                    // After a successful relogin, j and k step back one so that the j++ below
                    // rebuilds the same last card into the same slot and the whole batch is sent
                    // again. This repeats while sends fail and relogins succeed, until StopComm is
                    // set.
                    if (iret < 0 && XTime > 0)//重登成功
                    {
                        j--;//回退一次发送数据、点
                        k--;
                    }
                    else
                    {
                        k = 0;
                        txtResult.SelectedText = ".";
                    }
                }
                j++;
            }           
            gFunction.CastleBZ.Logout(XTime);
            txtResult.SelectedText = "\r\n";
            // Database updates run only when every card was sent. Deleted-marked rows of this
            // terminal are removed, and the remaining rows and the terminal are stamped with one
            // batch number.
            if (j == AllWarrantCount)
            {
                txtResult.SelectedText = "同步已完成, 共" + j + "条权限\r\n";
                dal.UpdateRecordset("Delete from mWarrant Where enDelete <> 0 and TerminalNum = " + xTerminalNum);
                string BatchNumber1 = DateTime.Now.ToString("yyyyMMddHHmmss");
                dal.UpdateRecordset("Update mWarrant Set dFlag = 1, BatchNumber='" + BatchNumber1 + "' Where TerminalNum =" + xTerminalNum);
                dal.UpdateRecordset("Update sterminal Set  BatchNumber='" + BatchNumber1 + "' Where TerminalNum =" + xTerminalNum);
                // This delete has no TerminalNum filter, so it acts on flagged Warrant 0 rows of
                // all terminals.
                dal.UpdateRecordset("Delete from mWarrant where dFlag <> 0 and Warrant = 0");
            }
            else
                txtResult.SelectedText = "同步未完成，还有" + (AllWarrantCount - j) + "条权限没有同步\r\n";

            // Repeats most of ShowNormal's restore steps, adds the timing output and resets the
            // progress bar.
            StopComm = true;
            if (StopMonitor)
            {
                mnuCommunication.Enabled = true;
                mnuBatchOperation.Enabled = true;
                mnu1111.Enabled = true;                
                mnuOpenDoor.Enabled = true;
                pic3.Enabled = true;
            }

            DateTime EndTime = DateTime.Now;
            txtResult.SelectedText = "……\r\n";
            txtResult.SelectedText = "\r\n结束时间：" + EndTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            txtResult.SelectedText = "\r\n总耗时：" + Math.Ceiling(EndTime.Subtract(StartTime).TotalSeconds) + "秒";
            sPbNum.Value = 0;
            picInfo.Visible = false;
            txtResult.SelectedText = "\r\n********************************** 通讯结束 ******************************************\r\n\r\n";
            txtResult.Enabled = true;
            IsCommunicationNow = false; 
            return 0;
        }
        

        /// <summary>
        /// Unlike the other batch handlers, this one takes every child of the root node whether
        /// checked or not and sends 0x1c to each.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string TerminalList = "";
            foreach (TreeNode TN in tvData.Nodes[0].Nodes)
                TerminalList += ((DataRow)TN.Tag)["TerminalNum"] + ",";

            IsBatchOption = true;
            for (int iCount = 0; iCount < TerminalList.Split(',').Length - 1; iCount++)
            {                
                Sleep(250);
                System.Windows.Forms.Application.DoEvents();
                string TID = TerminalList.Split(',')[iCount];
                if (TID.Length == 0) continue;
                
                StopMonitor = true;
                ResultType = 2;
                TradeArray = new byte[] { 0x1c };
                TransTxcode(Convert.ToInt32(TID));
            }
        }
        /// <summary>
        /// Logs the exit with the current operator name, using an empty name when it is null and
        /// doubling single quotes for the SQL literal. The row is written on every Dispose call,
        /// whatever disposing is, before components and the base form are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //退出记录到操作历史。
            string szSQL = "Insert into sHistory(OperaName,OperaTime,OperaType) Values(";
            szSQL += "'" + (frmLogin.CurrOperaName ?? "").Replace("'", "''") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','退出管理软件')";
            dal.ExecSQL(szSQL);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
