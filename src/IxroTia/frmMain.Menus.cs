/*
 * Menu handlers for the main form, most of which open a dialog modally and wait for it to close.
 * Commands to a controller share one pattern: the handler sets StopMonitor, ResultType and
 * TradeArray (a one-byte command code), then calls TransTxcode with a terminal number. These
 * fields are set before each call so they hold this command's values when TransTxcode runs. Single
 * commands take the terminal from the selected tree node. Batch commands go through
 * TransTxcodeBatch, which walks the ticked controllers under the first root node and sends the
 * command to each in turn.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain : XCPublic.frmBase
    {
        /// <summary>
        /// 用户卡类型（Setup.ini [UserCardAB]，99 为未设置）
        /// </summary>
        public static int UserCardAB = 99;

        /// <summary>
        /// 事件代码表（sEventCode）
        /// </summary>
        public static DataTable dtOperaResult = new DataTable();

        /// <summary>
        /// 查找已打开的窗体
        /// </summary>
        public static Form FindExistForm(string formName)
        {
            // Returns the first open form whose Name equals formName exactly (case-sensitive).
            // Returns null when no open form matches.
            foreach (Form f in Application.OpenForms)
                if (f.Name == formName) return f;
            return null;
        }

        // 接收缓冲区：CommitTcpTrade 把应答数组赋给它，csjSendTrans 向它复制 1024 字节，故至少保留 1024 字节
        private byte[] receiveBuf = new byte[1024];
        /// <summary>
        /// The setter keeps the array at 1024 bytes or more. Example: assigning a 40-byte array
        /// makes Array.Resize build a new 1024-byte array with those 40 bytes copied and the rest
        /// zero, so the field no longer refers to the caller's array. An array of 1024 bytes or
        /// more is kept as it is.
        /// </summary>
        private byte[] ReceiveBuf { get { return receiveBuf; } set { receiveBuf = value; Array.Resize(ref receiveBuf, Math.Max(value.Length, 1024)); } }
        private int ReceiveBufLen = 0;
        enum enuReadType { BYNODE = 1 }

        private void mnuProfController_Click(object sender, EventArgs e)
        {
            Terminal.frmProfController frm = new IxroTia.Terminal.frmProfController();
            frm.ShowDialog();
        }

        private void mnuDeviceSetting_Click(object sender, EventArgs e)
        {
            gFunction.NormalFunction normal = new gFunction.NormalFunction();
            // The device-list dialog is chosen by the version string. A version starting with
            // "7878" opens frmNetDeviceList7878; any other version opens frmNetDeviceList.
            if (normal.GetVersion().StartsWith("7878"))
            {
                Terminal.frmNetDeviceList7878 frm = new IxroTia.Terminal.frmNetDeviceList7878();
                frm.ShowDialog();
            }
            else
            {
                Terminal.frmNetDeviceList frm = new IxroTia.Terminal.frmNetDeviceList();
                frm.ShowDialog();
            }
        }

        private void mnuElecMap_Click(object sender, EventArgs e)
        {
            Terminal.frmElecMap frm = new IxroTia.Terminal.frmElecMap();
            frm.ShowDialog();
        }

        private void mnuWarnSetting2_Click(object sender, EventArgs e)
        {
            Terminal.frmWarnSet frm = new IxroTia.Terminal.frmWarnSet();
            frm.ShowDialog();
        }

        private void mnuSuperOpenPwdSetting_Click(object sender, EventArgs e)
        {
            Terminal.frmSuperOpenPwdList frm = new IxroTia.Terminal.frmSuperOpenPwdList();
            frm.ShowDialog();
        }

        private void mnuOftenSetting_Click(object sender, EventArgs e)
        {
            // 作用于树中选中的门，同门的右键菜单项
            if (tvData.SelectedNode == null || !tvData.SelectedNode.ImageKey.Equals("Door"))
            {
                MessageBox.Show("请先在控制器列表中选择门！", "常开常闭设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Terminal.frmOftenList frm = new IxroTia.Terminal.frmOftenList();
            // The Tag of a Door node is a DataRow, and its TerminalNum and DoorNum columns are
            // passed to the dialog as ints.
            frm.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            frm.DoorNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["DoorNum"]);
            frm.ShowDialog();
        }

        private void mnuHoliday_Click(object sender, EventArgs e)
        {
            Terminal.frmHolidayList frm = new IxroTia.Terminal.frmHolidayList();
            frm.ShowDialog();
        }

        private void mnuDuress_Click(object sender, EventArgs e)
        {
            Terminal.frmDuress frm = new IxroTia.Terminal.frmDuress();
            frm.ShowDialog();
        }

        //首卡开门，确定后同步该控制器的权限
        private void mnuFirstCard_Click(object sender, EventArgs e)
        {
            Controller.frmFirstCard frm = new IxroTia.Controller.frmFirstCard();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Sync runs only when the first-card dialog returns OK. It targets the terminal
                // number that the dialog itself exposes, not the tree selection.
                StopMonitor = true;
                ResultType = 2;
                TradeArray = new byte[] { 0xAA };
                TransTxcode(frm.pTerminalNum);
            }
        }

        private void mnuImportAccount_Click(object sender, EventArgs e)
        {
            Account.frmImportAccount frm = new IxroTia.Account.frmImportAccount();
            frm.ShowDialog();
        }

        private void mnuBatchEmployee_Click(object sender, EventArgs e)
        {
            Account.frmGetDataFromDevice frm = new IxroTia.Account.frmGetDataFromDevice();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //采集双击之门的控制器，再列出新采集的卡号以供登记
                xTopNumber = 0;
                ReceiveData(frm.TerminalNum);
                // The same dialog instance is shown again. A modal form closed through its
                // DialogResult is hidden, not disposed, so it can be reshown; ShowData is set
                // first so the second showing lists the data just received.
                frm.ShowData = true;
                frm.ShowDialog();
            }
        }

        private void mnuCardType_Click(object sender, EventArgs e)
        {
            Account.frmEditCardType frm = new IxroTia.Account.frmEditCardType();
            frm.ShowDialog();
        }

        private void mnuTimeSetting_Click(object sender, EventArgs e)
        {
            Controller.frmTimeList frm = new IxroTia.Controller.frmTimeList();
            frm.ShowDialog();
        }

        private void mnuExpandTimeSetting_Click(object sender, EventArgs e)
        {
            Controller.frmExpandTimeList frm = new IxroTia.Controller.frmExpandTimeList();
            frm.ShowDialog();
        }

        private void mnuPersonGroup_Click(object sender, EventArgs e)
        {
            Controller.frmGroup frm = new IxroTia.Controller.frmGroup();
            frm.ShowDialog();
        }

        //权限列表，增量同步时返回OK，同步所选的控制器
        private void mnuWarrantInstep_Click(object sender, EventArgs e)
        {
            Controller.frmWarrantList frm = new IxroTia.Controller.frmWarrantList();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ResultType = 2;
                TradeArray = new byte[] { 0xAA };
                // Each comma-separated item must hold a number before its first '-', with
                // underscores removed. Example: "_12-1,_15-2" gives terminals 12 and 15.
                foreach (string xNode in frm.TerminalNumList.Split(','))
                {
                    // StopMonitor is reassigned before every terminal, while ResultType and
                    // TradeArray are set once before the loop and reused for all terminals.
                    StopMonitor = true;
                    TransTxcode(Convert.ToInt32(xNode.Split('-')[0].Replace("_", "")));
                }
            }
        }

        private void mnuImportData_Click(object sender, EventArgs e)
        {
            Tools.frmImportData frm = new IxroTia.Tools.frmImportData();
            frm.ShowDialog();
        }

        private void mnuQueryData_Click(object sender, EventArgs e)
        {
            Report.frmQueryData frm = new Report.frmQueryData();
            frm.ShowDialog();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog();
        }

        //远程开门
        private void mnuOpenDoor_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            TradeArray = new byte[] { 0x51 };
            // The selected node's Tag must be a DataRow with a TerminalNum column. With no
            // selected node, SelectedNode is null and the cast throws.
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        //查询时间
        private void mnuQueryTime_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            TradeArray = new byte[] { 0x30 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        //取消胁迫卡
        private void mnuClearDuressCard_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            TradeArray = new byte[] { 0x76 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        //查询脱机卡数
        private void mnuQueryOfflineCardCount_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            // Both offline handlers send the same byte 0xC2. The card-count query uses ResultType
            // 1 with ReceiveOfflineWarrant false, and the warrant read uses ResultType 2 with it
            // true.
            ReceiveOfflineWarrant = false;
            TradeArray = new byte[] { 0xC2 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        //读取脱机权限
        private void mnuQueryOfflineWarrant_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 2;
            ReceiveOfflineWarrant = true;
            TradeArray = new byte[] { 0xC2 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        //批量上收流水（√选的控制器，未√选时全部）
        private void mnuReceiveDataBatch_Click(object sender, EventArgs e)
        {
            AutoReceiveData();
        }

        private void mnuInstepWarrantBatch_Click(object sender, EventArgs e)
        {
            // The last two arguments matter only when the code is 0x93, so other batch commands
            // pass false and 0.
            TransTxcodeBatch("批量同步权限", 0xAA, false, 0);
        }

        private void mnuInstepTimeBatch_Click(object sender, EventArgs e)
        {
            TransTxcodeBatch("批量校准时间", 0x1C, false, 0);
        }

        private void mnuEnabledAutoGiveBatchUDP_Click(object sender, EventArgs e)
        {
            TransTxcodeBatch("批量开启主动发起", 0x93, true, 0);
        }

        private void mnuUnabledAutoGiveBatch_Click(object sender, EventArgs e)
        {
            // Enabling and disabling both send 0x93. Enabling passes true with type 0, and
            // disabling passes false with type 3.
            TransTxcodeBatch("批量关闭主动发起", 0x93, false, 3);
        }

        /// <summary>
        /// 向√选的控制器逐个发送指令（同 mnuEnabledAutoGiveBatchTCP_Click）
        /// </summary>
        private void TransTxcodeBatch(string caption, byte txcode, bool openOrClose, int type0x93)
        {
            // Only the first root node's Checked flag gates the batch, so at least one root node
            // must exist; its child nodes are scanned afterwards.
            if (!tvData.Nodes[0].Checked)
            {
                MessageBox.Show("未发现有√选的控制器，请重新选择！", caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string TerminalList = "";
            foreach (TreeNode TN in tvData.Nodes[0].Nodes)
            {
                if (TN.Checked)
                {
                    // Each ticked child adds its TerminalNum plus a trailing comma. Example:
                    // ticked terminals 3 and 7 give "3,7,".
                    TerminalList += ((DataRow)TN.Tag)["TerminalNum"] + ",";
                }
            }
            // IsBatchOption is set to true before the loop and is not reset in this method.
            IsBatchOption = true;
            // Splitting "3,7," yields "3", "7" and "". The bound Length - 1 = 2 stops before the
            // trailing empty item, and the empty check below skips any empty items in between.
            for (int iCount = 0; iCount < TerminalList.Split(',').Length - 1; iCount++)
            {
                // A pause and a DoEvents call come before every send, which keeps the window
                // repainting through long batches. DoEvents also lets other UI events run while
                // the loop is still going.
                Sleep(250);
                System.Windows.Forms.Application.DoEvents();
                string TID = TerminalList.Split(',')[iCount];
                if (TID.Length == 0) continue;

                StopMonitor = true;
                ResultType = 2;
                // OpenOrClose and Type0x93 change only for code 0x93; for any other code they keep
                // whatever values they last held.
                if (txcode == 0x93)
                {
                    OpenOrClose = openOrClose;
                    Type0x93 = type0x93;
                }
                TradeArray = new byte[] { txcode };
                TransTxcode(Convert.ToInt32(TID));
            }
        }
    }
}
