/*
 * Lets the user pick duress card IDs and tick the door readers each card applies to, then saves
 * the selection to mDuressCard and sends it to the controllers. On its first tick the timer loads
 * the card list and builds a three-level tree of terminals, doors and readers. Each reader leaf's
 * Tag is a "terminal-reader" string. Clicking a card checks the leaves whose tags appear in its
 * stored MemberValue. Saving joins the checked leaf tags with commas, writes them to the table and
 * optionally downloads them reader by reader through SendTrans2013.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace IxroTia.Terminal
{
    public partial class frmDuress : Form
    {
        /// <summary>
        /// Runs every query in this form, from loading the tree to saving, deleting and looking up
        /// terminal connection settings.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmDuress()
        {
            InitializeComponent();
        }

        #region 窗体加载
        private void frmDuress_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 功能函数
        
        #region 获取控制器

        /// <summary>
        /// Rebuilds the whole tree from sTerminal, sDoor and sReader, running one door query per
        /// terminal and one reader query per door. Terminal and door nodes keep their DataRow as
        /// Tag. Only reader leaves get the string tag that GetSelect and SetSelect match on.
        /// </summary>
        private void GetTerminal()
        {
            tvData.Nodes.Clear();
            DataSet dTerminal = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");

            // The root node shows the terminal count and is the node every other method walks
            // from, so it must stay at index 0.
            tvData.Nodes.Add("已设置〈" + dTerminal.Tables[0].Rows.Count + "〉个控制器");
            TreeNode tnRoot = tvData.Nodes[0];
            tnRoot.ForeColor = System.Drawing.Color.RosyBrown;
            for (int i = 0; i < dTerminal.Tables[0].Rows.Count; i++)
            {
                //==== 设置控制器
                DataRow drTerminal = dTerminal.Tables[0].Rows[i];
                string xTerminalNum = drTerminal["TerminalNum"].ToString();
                TreeNode tTerminal = new TreeNode(xTerminalNum + "-" + drTerminal["TerminalName"]);
                tTerminal.Tag = drTerminal;
                tTerminal.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
                tTerminal.ImageIndex = 0; tTerminal.SelectedImageIndex = 0;
                tnRoot.Nodes.Add(tTerminal);

                ////==== 设置真门
                DataSet dDoor = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + xTerminalNum + " Order by DoorNum");
                foreach (DataRow drDoor in dDoor.Tables[0].Rows)
                {
                    TreeNode tDoor = new TreeNode(drDoor["DoorNum"] + "-" + drDoor["DoorName"]);
                    tDoor.Tag = drDoor;
                    tDoor.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
                    tDoor.ImageIndex = 1; tDoor.SelectedImageIndex = 1;
                    tTerminal.Nodes.Add(tDoor);

                    //==== 设置读头
                    DataSet dReader = dal.GetDataSet("Select * from sReader Where TerminalNum = " + xTerminalNum + " and Left(ReaderNum,2) = 'R" + drDoor["DoorNum"].ToString() + "' order by ReaderNum");
                    for (int iReader = 0; iReader < dReader.Tables[0].Rows.Count; iReader++)
                    {
                        // The label numbers readers from 1 within each door, while the Tag uses
                        // readerNumber below.
                        TreeNode tReader = new TreeNode(((iReader + 1) + "-" + dReader.Tables[0].Rows[iReader]["ReaderName"]));
                        // The reader number depends on the terminal number's first digit. Starting
                        // with "2": (door-1)*2 + index, so door 3's second reader (index 1) gives
                        // 5. Starting with "4": door-1, so all readers of one door share a number.
                        // Otherwise it is just the index within the door.
                        int readerNumber = iReader;
                        if (xTerminalNum.Substring(0, 1).Equals("2"))
                            readerNumber = (Int32.Parse(drDoor["DoorNum"].ToString()) - 1) * 2 + iReader;
                        else if (xTerminalNum.Substring(0, 1).Equals("4"))
                            readerNumber = Int32.Parse(drDoor["DoorNum"].ToString()) - 1;
                        // This "terminal-reader" string is the value stored in MemberValue and
                        // later split on "-" in DownloadDuressCard.
                        tReader.Tag = xTerminalNum + "-" + readerNumber;
                        tReader.ToolTipText = xTerminalNum + "-" + readerNumber;
                        tReader.ImageIndex = 2; tReader.SelectedImageIndex = 2;
                        tDoor.Nodes.Add(tReader);
                    }
                    dReader.Dispose();
                }
                dDoor.Dispose();
            }
            dTerminal.Dispose();
            tnRoot.Expand();
        }

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Only user clicks are handled. Checked changes made by code arrive with
        /// TreeViewAction.Unknown, so the cascades below do not re-enter this handler.
        /// </summary>
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = System.Drawing.SystemColors.WindowText;

                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                // Walks up one level at a time so that every ancestor reflects whether any of its
                // children is checked.
                if (e.Node.Parent != null)
                {
                    TreeNode tn = e.Node;
                    while (tn.Parent != null)
                    {
                        SetParentChecked(tn);
                        tn = tn.Parent;
                    }
                }
            }
        }

        /// <summary>
        /// A parent is checked when the given node is checked. Otherwise it stays checked only if
        /// some sibling is still checked.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {
                if (tn.Checked)
                    tn.Parent.Checked = true;
                else
                {
                    tn.Parent.Checked = false;
                    foreach (TreeNode tn1 in tn.Parent.Nodes)
                        if (tn1.Checked && tn1 != tn) 
                            tn.Parent.Checked = true;
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        #endregion

        #region 增加胁迫卡
        private void btnNew_Click(object sender, EventArgs e)
        {
            IxroTia.Tools.frmInputBox f = new IxroTia.Tools.frmInputBox();
            f.Caption = "新增胁迫卡";
            f.Prompt = "请输入新胁迫卡号：";
            f.MaxLength = 8; f.DefaultText = "";
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Zero-pads the entry to eight characters, for example "1A2B" becomes "00001A2B".
                // DownloadDuressCard reads characters 2 to 7 as three hex bytes. The card exists
                // only in the list until it is saved.
                lstDuressCard.Items.Add(f.InputText.Trim().PadLeft(8, '0'));
            }
        }
        #endregion

        #region 删除胁迫卡
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstDuressCard.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择待删除的胁迫卡号！");
                return;
            }
            if (MessageBox.Show("确定删除当前胁迫码吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No) return;
            // Removes every stored row for the card, then drops it from the list and clears all
            // tree checks.
            dal.ExecSQL("Delete from mDuressCard Where CardID = '" + SqlText(lstDuressCard.SelectedItem) + "'");
            lstDuressCard.Items.Remove(lstDuressCard.SelectedItem);
            UnSelect(tvData.Nodes[0]);
        }
        #endregion

        #region 胁迫卡选择

        /// <summary>
        /// Wired to the list's Click event. It shows the tree, clears all checks, then checks every
        /// reader whose tag appears in any stored MemberValue row for the selected card.
        /// </summary>
        private void lstDuressCard_DoubleClick(object sender, EventArgs e)
        {
            if (lstDuressCard.SelectedItem == null) return;
            tvData.Visible = true;
            UnSelect(tvData.Nodes[0]);
            DataSet dtM = dal.GetDataSet("Select * from mDuressCard Where CardID = '" + SqlText(lstDuressCard.SelectedItem) + "'");
            for (int i = 0; i < dtM.Tables[0].Rows.Count; i++)
            {
                string Members = dtM.Tables[0].Rows[i]["MemberValue"].ToString();
                for (int j = 0; j < Members.Split(new char[] { ',' }).Length; j++)
                    SetSelect(tvData.Nodes[0], Members.Split(new char[] { ',' })[j]);
            }
            dtM.Dispose();
        }

        /// <summary>
        /// Depth-first search for leaves whose Tag text equals strNode. The break stops scanning
        /// that sibling level after the first match. Non-leaf tags are DataRows, whose text never
        /// has the "terminal-reader" form.
        /// </summary>
        private void SetSelect(TreeNode xNode, string strNode)
        {
            foreach (TreeNode tn in xNode.Nodes)
            {
                if (tn.Tag.ToString().Equals(strNode))
                {
                    tn.Checked = true;
                    TreeNode tn1 = tn;
                    while (tn1.Parent != null)
                    {
                        SetParentChecked(tn1);
                        tn1 = tn1.Parent;
                    }
                    break;
                }
                if (tn.Nodes.Count > 0)
                    SetSelect(tn, strNode);
            }
        }
        /// <summary>
        /// Clears the given node and all of its descendants, the root included.
        /// </summary>
        private void UnSelect(TreeNode xNode)
        {
            xNode.Checked = false;
            foreach (TreeNode tn in xNode.Nodes)
            {
                tn.Checked = false;
                UnSelect(tn);
            }
        }
        /// <summary>
        /// Collects the tags of checked leaves, each followed by a comma, in tree order. Doors
        /// without readers are leaves with DataRow tags, and the string test skips them.
        /// </summary>
        private string GetSelect(TreeNode xNode)
        {
            string strSelect = "";
            foreach (TreeNode tn in xNode.Nodes)
            {
                if (tn.Nodes.Count == 0 && tn.Checked && tn.Tag is string)
                    strSelect += tn.Tag + ",";
                if (tn.Nodes.Count > 0)
                    strSelect += GetSelect(tn);
            }
            return strSelect;
        }

        #endregion

        #region 根控制器数据

        /// <summary>
        /// Disables itself first so the card list and tree load only once, on the first tick after
        /// the form starts.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            DataSet dtDc = dal.GetDataSet("Select * from mDuressCard Order by CardID");
            for (int i = 0; i < dtDc.Tables[0].Rows.Count; i++)
                lstDuressCard.Items.Add(dtDc.Tables[0].Rows[i]["CardID"]);
            dtDc.Dispose();
            GetTerminal();
            tvData.ExpandAll();
        }

        #endregion

        #region 保存并下载
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstDuressCard.SelectedItem == null)
            {
                MessageBox.Show("请选择待下载的胁迫码！");
                return;
            }
            // The trailing comma from GetSelect is cut off, so "20001-0,20001-1," becomes
            // "20001-0,20001-1".
            string strDcard = GetSelect(tvData.Nodes[0]);
            if (strDcard.Length > 0) strDcard = strDcard.Substring(0, strDcard.Length - 1);

            if (strDcard.Length == 0) { MessageBox.Show("请选择胁迫码适用的读头！"); return; }

            string strSQL = "Select * from mDuressCard Where CardID = '" + SqlText(lstDuressCard.SelectedItem) + "'";
            DataSet dtCard = dal.GetDataSet(strSQL);
            // An existing card is updated and its dFlag reset to 0. dFlag is set back to 1 only
            // after every download succeeds. A new card is inserted without setting dFlag.
            if (dtCard.Tables[0].Rows.Count > 0)
                strSQL = "Update mDuressCard Set MemberValue = '" + SqlText(strDcard) + "',dFlag = 0 where CardID = '"
                    + SqlText(lstDuressCard.SelectedItem) + "'";
            else
                strSQL = "Insert into mDuressCard(CardID,MemberValue) Values('" + SqlText(lstDuressCard.SelectedItem)
                    + "','" + SqlText(strDcard) + "')";

            if (dal.ExecSQL(strSQL) > 0)
            {
                if (MessageBox.Show("保存成功！需要立即下载胁迫卡设置吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No) return;
                DownloadDuressCard(lstDuressCard.SelectedItem.ToString(), strDcard);
            }
            dtCard.Dispose();
        }

        /// <summary>
        /// Sends one frame per "terminal-reader" entry, each carrying the reader number plus the
        /// card's three hex bytes. The status label shows each entry's result. The card is flagged
        /// as downloaded only when all entries succeed.
        /// </summary>
        private void DownloadDuressCard(string xCardID, string xDevice)
        {
            // The port, address and setting values below are used only when no sTerminal row is
            // found for an entry's terminal.
            int tNum = 0;
            int xPortNum = 20001;
            string xIP = "203.0.113.78";
            string xSetting = "9600,n,8,1";
            string InnerVersion = "";
            bool isTcp = false;
            // Byte 0 is overwritten with each reader number in the loop. Characters 2–7 of the
            // card ID are parsed as hex, so the ID needs at least eight characters, and non-hex
            // text makes Convert.ToByte throw.
            byte[] bytData = new byte[] { 0, Convert.ToByte(xCardID.Substring(2, 2), 16), 
                Convert.ToByte(xCardID.Substring(4, 2), 16), Convert.ToByte(xCardID.Substring(6, 2), 16) };
            bool allSuccess = true;
            for (int i = 0; i < xDevice.Split(new char[] { ',' }).Length; i++)
            {
                this.tsInfo.Text = "下载：" + xDevice.Split(new char[] { ',' })[i];
                int xTNum = int.Parse(xDevice.Split(new char[] { ',' })[i].Split(new char[] { '-' })[0]);
                int xPNum = int.Parse(xDevice.Split(new char[] { ',' })[i].Split(new char[] { '-' })[1]);
                bytData[0] = Convert.ToByte(xPNum);
                // Connection settings are fetched only when the terminal changes from the previous
                // entry. Since GetSelect walks the tree in terminal order, readers of one terminal
                // share a single lookup.
                if (xTNum != tNum)
                {
                    DataSet dtTerminal = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + xTNum);
                    if (dtTerminal.Tables[0].Rows.Count > 0)
                    {
                        xIP = dtTerminal.Tables[0].Rows[0]["tComID"].ToString();
                        // tComID holds either an IP address, which selects TCP, or a COM port
                        // number that SendTrans2013 parses as an integer.
                        isTcp = gFunction.Match.IsValidIP(xIP);
                        if (dtTerminal.Tables[0].Rows[0]["PortNum"].ToString().Length > 0)
                            xPortNum = Convert.ToInt32(dtTerminal.Tables[0].Rows[0]["PortNum"]);
                        xSetting = dtTerminal.Tables[0].Rows[0]["BaudRate"].ToString();
                        InnerVersion = dtTerminal.Tables[0].Rows[0]["InnerVersion"].ToString();
                    }
                    dtTerminal.Dispose();
                    tNum = xTNum;
                }


                // The first five digits of the terminal number are used as the device ID, so
                // terminal numbers need at least five digits.
                int xTermID = Convert.ToInt32(tNum.ToString().Substring(0, 5));
                byte[] szBuff = SendTrans2013(isTcp, xTermID, xIP, xSetting, xPortNum, 0x77, 0, bytData, InnerVersion);
                if (szBuff != null)
                {
                    // A reply counts as success only when its first two bytes are 0x05 and 0x33. A
                    // null reply means the connection failed or nothing came back.
                    if (szBuff[0] == 0x05 && szBuff[1] == 0x33)
                    {
                        this.tsInfo.Text += "：成功";
                    }
                    else
                    {
                        this.tsInfo.Text += "：失败";
                        allSuccess = false;
                    }
                    // Refreshing the status strip lets each result show while the loop continues
                    // on the UI thread.
                    statusStrip1.Refresh();
                }
                else
                {
                    this.tsInfo.Text += "：失败";
                    allSuccess = false;
                    statusStrip1.Refresh();
                }
            }
            if (allSuccess)
            {
                MessageBox.Show("下载完成！");
                this.dal.ExecSQL("Update mDuressCard Set dFlag = 1 Where CardID = '"
                    + SqlText(xCardID) + "'");
            }
            else
            {
                MessageBox.Show("有下载失败的情况发生，请重新下载！");
            }
            this.tsInfo.Text = "";
        }
        
        #endregion

        #endregion

        #region 通讯相关

        /// <summary>
        /// Encodes one command frame, sends it over TCP or a serial port, and decodes the reply in
        /// place. The result is null if the connection or port cannot be opened or no reply is
        /// received.
        /// </summary>
        private byte[] SendTrans2013(bool isTcp, int xTerminalNum, string xIP, string xSetting, int xPortNum, byte Txcode, int TxData, byte[] DataBuff, string xInnerVersion)
        {
            byte[] Rxbytes = null;
            gFunction.Trade cys = new gFunction.Trade();
            int xTNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
            byte[] SendBuf = null;
            // With no data buffer, TxData goes into the frame. Otherwise 0 is passed, and the
            // buffer carries the payload.
            if (DataBuff == null)
                SendBuf = cys.Encoder(xTNum, Txcode, TxData, null, xInnerVersion);
            else
                SendBuf = cys.Encoder(xTNum, Txcode, 0, DataBuff, xInnerVersion);
            if (isTcp)
            {
                // The socket is opened, used for one send with the argument 3, and closed again on
                // each call.
                MyTrans2013.ToSocket Trans = new MyTrans2013.ToSocket();
                if (Trans.csjConnectSocket(xIP, xPortNum, xTNum))
                {
                    Rxbytes = Trans.csjSendTrans(xTNum, SendBuf, 3);
                    Trans.csjDisConnectSocket();
                }
            }
            else
            {
                MyTrans2013.ToCom Trans = new MyTrans2013.ToCom();
                // Only the first comma-separated field of xSetting is passed to ComOpen, for
                // example 9600 from "9600,n,8,1".
                if (Trans.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(new char[] { ',' })[0]), 1000))
                    Rxbytes = Trans.SendMsg(SendBuf, 3);
            }
            if (Rxbytes != null)
                cys.Decoder(Rxbytes, xTNum, ref Rxbytes);

            return Rxbytes;
        }
        #endregion

    }
}
