/*
 * Reads a card holder's details from the form's AccessibleDescription and the card type from
 * AccessibleName. It then loads the holder's saved door permissions, shows them on a department
 * tree and writes them to a contactless card. On the first timer tick the form expands the 15
 * stored SecNData hex columns into a 5760-character bit string. It then builds the tree
 * recursively from sDepartment, checking each node whose ReaderID bit is 1. The write button
 * rebuilds the bit string from the tree or from one chosen reader number and saves it for user
 * cards. Finally it writes a type marker and the account to sector 0, and the permission bytes to
 * the sectors flagged in that block.
 */
#region
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ADODAL;
using MyReader;

#endregion

namespace IxroTia.SCA_6730
{
    /// <summary>
    /// 设置门禁卡
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class frmCardUser : Form
    {
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsInfo;
        private GroupBox groupBox1;
        private Label lblTerminalNumSelect;
        private TextBox txtTerminalNum;
        private Label lblTerminalNum;
        private GroupBox groupBox2;
        private Button btnSignCard;
        private ImageList imageList1;
        private Timer timer1;
        private TreeView tvData;
        private ImageList imageList2;
        private Label label3;
        private TextBox txtCardID;
        private Label label5;
        private TextBox txtXQDM;
        private Label label4;
        private TextBox txtEmployeeName;
        private Label label2;
        private TextBox txtEmployeeID;
        private Label label1;
        /// <summary>
        /// Data access object shared by the tree loading and the card write for every query and
        /// update.
        /// </summary>
        private readonly ADOFactory dal = new ADOFactory();
        /// <summary>
        /// Card serial as 8 hex digits; the click handler compares it with the serial the reader
        /// reports.
        /// </summary>
        private string xCardID = "";
        private string xXQDM = "";
        private string xAccount = "";
        /// <summary>
        /// Permission bitmap as '0'/'1' characters, 5760 long (15 sectors × 48 bytes × 8 bits);
        /// ReaderID n is stored at index n-1.
        /// </summary>
        private string xSecData = "";
        private IContainer components = null;

        /// <summary>
        /// When true, readers are chosen by checkboxes and the terminal number box is hidden. When
        /// false, one reader is picked by clicking a node, which fills txtTerminalNum.
        /// </summary>
        public bool CheckBoxesMode
        {
            set
            {
                tvData.CheckBoxes = value;
                lblTerminalNum.Visible = !value;
                txtTerminalNum.Visible = !value;
            }
        }

        public frmCardUser()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is enabled in InitializeComponent, so this runs once after the form starts
            // and then switches itself off; the load work is deferred to here rather than the
            // empty Load handler.
            timer1.Enabled = false;
            // AccessibleDescription must hold at least five comma-separated fields: card ID,
            // estate code, employee ID, employee name, account. Fewer fields throw
            // IndexOutOfRangeException.
            xCardID = AccessibleDescription.Split(',')[0];
            txtCardID.Text = AccessibleDescription.Split(',')[0];
            xXQDM = AccessibleDescription.Split(',')[1];
            txtXQDM.Text = AccessibleDescription.Split(',')[1];
            txtEmployeeID.Text = AccessibleDescription.Split(',')[2];
            txtEmployeeName.Text = AccessibleDescription.Split(',')[3];
            xAccount = AccessibleDescription.Split(',')[4];
            // AccessibleName is one of the imageList1 keys (serviceCard, systemCard, userCard), so
            // the button shows the matching card picture.
            btnSignCard.ImageKey = AccessibleName;
            Refresh();
            DataSet ds = dal.GetDataSet("Select * from mAffirmData2014 Where Account = " + xAccount);
            // With no saved row the holder starts with no reader allowed.
            xSecData = "".PadRight(5760, '0');
            if (ds.Tables[0].Rows.Count > 0)
            {
                xSecData = "";
                for (int i = 1; i <= 15; i++)
                {
                    byte[] hh = new byte[48];
                    DES.strHex2arrayByte(ds.Tables[0].Rows[0]["Sec" + i + "Data"].ToString(), ref hh);
                    // Each byte becomes 8 bits, most significant first, e.g. 0x05 gives
                    // "00000101"; 15 columns × 48 bytes rebuild the full 5760 characters.
                    for (int j = 0; j < hh.Length; j++) xSecData += Convert.ToString(hh[j], 2).PadLeft(8, '0');
                }
            }
            ds.Dispose();
            Cursor.Current = Cursors.WaitCursor;
            tsInfo.Text = "正在读取门禁机结构图，请稍候……";
            Refresh();
            GetDepartment(xSecData);
            Cursor.Current = Cursors.Default;
            tsInfo.Text = "";
        }

        /// <summary>
        /// Node text is "Name[ReaderID]"; later code parses the reader number back out of that
        /// text, so the format must be kept.
        /// </summary>
        private void GetDepartment(string xSecData)
        {
            tvData.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                // When no top-level department exists, a default root with ReaderID 1 is inserted;
                // its checkbox is not read from xSecData.
                dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('001','总部','000',1)");
                tvData.Nodes.Add("总部[1]");
                tvData.Nodes[0].Tag = "001";
            }
            else
            {
                tvData.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentName"] + "[" + ds.Tables[0].Rows[0]["ReaderID"] + "]");
                tvData.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];
                int i = Convert.ToInt32(ds.Tables[0].Rows[0]["ReaderID"]);
                // ReaderID 0 means the department has no reader, so no bit is read; e.g. ReaderID
                // 9 reads index 8, the top bit of the second byte.
                if (i > 0) tvData.Nodes[0].Checked = (xSecData.Substring(i - 1, 1).Equals("1"));
            }
            ds.Dispose();
            // A root whose text ends "[0]" has no reader and keeps the default tree image.
            if (!tvData.Nodes[0].Text.Split('[')[1].Equals("0]"))
            {
                tvData.Nodes[0].ImageKey = "Reader";
                tvData.Nodes[0].SelectedImageKey = "Reader";
            }
            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString(), xSecData);
            tvData.Nodes[0].Expand();
        }

        /// <summary>
        /// Depth-first: each child is added and checked before its own children are loaded through
        /// the recursive call.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode, string ParentID, string xSecData)
        {
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ParentID.Replace("'", "''") + "' order by iDepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose();
            }
            else
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    TreeNode tn = new TreeNode(dr["DepartmentName"] + "[" + dr["ReaderID"] + "]");
                    tn.Tag = dr["DepartmentID"];
                    ParentNode.Nodes.Add(tn);
                    int i = Convert.ToInt32(dr["ReaderID"]);
                    if (i > 0)
                    {
                        tn.ImageKey = "Reader";
                        tn.SelectedImageKey = "Reader";
                        // Setting Checked here raises AfterCheck with action Unknown, which the
                        // handler ignores, so propagation is triggered by the explicit call below.
                        tn.Checked = (xSecData.Substring(i - 1, 1).Equals("1"));
                        // The fake keyboard action makes the handler run; tn has no children yet,
                        // so in effect only its ancestors are checked.
                        if (tn.Checked) tvData_AfterCheck(tn, new TreeViewEventArgs(tn, TreeViewAction.ByKeyboard));
                    }
                    FindChildNode(tn, dr["DepartmentID"].ToString(), xSecData);
                }
                ds.Dispose();
            }
        }

        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Programmatic Checked changes arrive as Unknown and are skipped. This is what stops
            // the child and parent updates below from re-entering this handler endlessly.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = SystemColors.WindowText;
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
                if (e.Node.Parent != null)
                {
                    TreeNode tn = e.Node;
                    // Walks to the root so every ancestor reflects whether any node below it is
                    // still checked.
                    while (tn.Parent != null)
                    {
                        SetParentChecked(tn);
                        tn = tn.Parent;
                    }
                }
            }
        }

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                tn.Checked = nodeChecked;
                tn.ForeColor = SystemColors.WindowText;
                if (tn.Nodes.Count > 0)
                {
                    CheckAllChildNodes(tn, nodeChecked);
                }
            }
        }

        /// <summary>
        /// A parent is checked if this node is checked; when this node is cleared, the parent stays
        /// checked only while some other child remains checked.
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
                        if (tn1.Checked && tn1 != tn) tn.Parent.Checked = true;
                }
            }
        }

        private void frmCardUser_Load(object sender, EventArgs e)
        {
        }

        private void btnSignCard_Click(object sender, EventArgs e)
        {
            if (AccessibleName.Equals("systemCard"))
            {
                // "0" is the initial value of txtTerminalNum, meaning no reader node has been
                // clicked yet.
                if (txtTerminalNum.Text.Trim().Equals("0"))
                {
                    MessageBox.Show("请至小区门禁结构图中选择待设置的门禁机！", "操作提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                // For system cards the account written to the card is the reader number padded to
                // 8 digits, e.g. "12" becomes "00000012".
                xAccount = txtTerminalNum.Text.Trim().PadLeft(8, '0');
            }
            btnSignCard.Enabled = false;
            tsInfo.Text = "> 即将进行卡片信息写入，请将卡片放置于发卡设备上，2次蜂鸣声后再拿开！";
            statusStrip1.Refresh();
            xSecData = "".PadRight(5760, '0');
            if (tvData.CheckBoxes) GetCheckedData(tvData.Nodes[0], ref xSecData);
            else
            {
                int i = Convert.ToInt32(txtTerminalNum.Text);
                // Single-reader mode sets only the bit for the chosen reader; reader number 1 sets
                // index 0.
                xSecData = xSecData.Substring(0, i - 1) + "1" + xSecData.Substring(i);
            }
            string xPowerData = "";
            // Each 8 bits become two hex digits, so the 5760 bits give 1440 hex characters (720
            // bytes).
            for (int i = 0; i < xSecData.Length; i += 8)
                xPowerData += Convert.ToInt32(xSecData.Substring(i, 8), 2).ToString("X2");
            // j stays 1 for service and system cards, so they go straight to the card write
            // without a database save.
            int j = 1;
            if (AccessibleName.Equals("userCard"))
            {
                string[] SqlArray = new string[2];
                SqlArray[0] = "Delete from mAffirmData2014 Where Account = " + xAccount;
                SqlArray[1] = "Insert into mAffirmData2014(Account,CardID";
                for (int i = 1; i <= 15; i++) SqlArray[1] += ",Sec" + i + "Data";
                SqlArray[1] += ") Values(" + xAccount + ",'" + xCardID.Replace("'", "''") + "'";
                // 1440 hex characters split into 15 chunks of 96, one per SecNData column,
                // matching how the timer tick decodes them.
                for (int i = 0; i < xPowerData.Length; i += 96) SqlArray[1] += ",'" + xPowerData.Substring(i, 96) + "'";
                SqlArray[1] += ")";
                j = dal.ExecSQL(SqlArray);
            }
            if (j > 0)
            {
                tsInfo.Text = "> 正在进行卡信息写入，请保持卡片在发卡器上，2次蜂鸣声后再拿开！";
                statusStrip1.Refresh();
                bool success = false;
                csRD800 _readcard = new csRD800(100, 115200);
                if (_readcard.IcDevCpu > 0)
                {
                    int snr = 0;
                    int intValue = _readcard.dc_card(0, ref snr);
                    // A serial of 0 is treated as no card found.
                    if (snr.Equals(0))
                    {
                        MessageBox.Show("寻卡失败 ，请重新操作！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (snr.ToString("X8") != txtCardID.Text.Trim())
                    {
                        MessageBox.Show("新放置的卡片与刚才读取的卡片不是同一张，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        string snrKey = DES.GetSecKey0(snr.ToString("X8"));
                        var stringBack = new byte[16];
                        // Reads block 2 of sector 0 with a key derived from the serial; a reply
                        // starting with "Err" is taken as a card not issued by this system.
                        string intAnswer = _readcard.dc_Read_Data(0, snrKey, 2, ref stringBack);
                        if (intAnswer.StartsWith("Err"))
                        {
                            MessageBox.Show("此卡非本系统卡！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Byte 0 marks the card type: 'U' user (the default), 'W' service, 'I'
                            // system.
                            byte b = Convert.ToByte('U');
                            if (AccessibleName.Equals("serviceCard")) b = Convert.ToByte('W');
                            if (AccessibleName.Equals("systemCard")) b = Convert.ToByte('I');
                            var buffer2 = new byte[16];
                            buffer2[0] = b;
                            // Bytes 1 and 2 are kept from the card; they hold the sector flags
                            // used below.
                            for (int i = 1; i < 3; i++) buffer2[i] = stringBack[i];
                            // Bytes 3 to 10 are the 8 account digits as ASCII; xAccount must be at
                            // least 8 digit characters or Convert throws.
                            for (int i = 3; i < 11; i++) buffer2[i] = Convert.ToByte(Convert.ToInt32(xAccount.Substring(i - 3, 1)) + 48);
                            intAnswer = _readcard.dc_Write_Data(0, snrKey, 2, buffer2);
                            if (intAnswer.StartsWith("Err"))
                            {
                                MessageBox.Show("写用户卡失败，具体原因：" + intAnswer, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                string xKey = DES.GetUserKey(xXQDM, xCardID);
                                // Sixteen flag bits, one per sector, taken from bytes 1 and 2; bit
                                // 0 (sector 0) is skipped by the loop.
                                var strData = Convert.ToString(buffer2[1], 2).PadLeft(8, '0') + Convert.ToString(buffer2[2], 2).PadLeft(8, '0');
                                int n = 0;
                                bool writeFailed = false;
                                // Each flagged sector gets blocks 0 to 2, and n advances only for
                                // flagged sectors, so permission data is packed into them in
                                // order. E.g. flags 0x60 0x00 write sectors 1 and 2 from hex 0–95
                                // and 96–191.
                                for (int i = 1; i < strData.Length && !writeFailed; i++)
                                {
                                    if (strData.Substring(i, 1).Equals("1"))
                                    {
                                        for (int j1 = 0; j1 < 3; j1++)
                                        {
                                            // 32 hex characters fill the 16-byte block; buffer2 is
                                            // reused as the block buffer here.
                                            DES.strHex2arrayByte(xPowerData.Substring(n, 32), ref buffer2);
                                            intAnswer = _readcard.dc_Write_Data(i, xKey, j1, buffer2);
                                            if (intAnswer.StartsWith("Err"))
                                            {
                                                MessageBox.Show(i + "写门禁权限失败，具体原因：" + intAnswer, "操作提示", MessageBoxButtons.OK,MessageBoxIcon.Error);
                                                writeFailed = true;
                                                // Leaves the block loop; writeFailed also ends the
                                                // sector loop and prevents success.
                                                break;
                                            }
                                            n += 32;
                                        }
                                    }
                                }
                                if (!writeFailed)
                                {
                                    if (AccessibleName.Equals("userCard"))
                                    {
                                        // Success for user cards also needs the employee row to
                                        // accept the new card ID; zero rows updated leaves the
                                        // dialog open so the user can retry.
                                        if (dal.ExecSQL("Update sEmployee Set CardID = '" + xCardID.Replace("'", "''") + "' Where Account = " + xAccount) > 0)
                                        {
                                            _readcard.dc_beep(50);
                                            success = true;
                                            MessageBox.Show("操作已完成，请取走卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else MessageBox.Show("卡号信息写数据库不成功，请重新点击【写门禁卡权限】按钮进行尝试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        _readcard.dc_beep(50);
                                        success = true;
                                    }
                                }
                            }
                        }
                    }
                    tsInfo.Text = "";
                    // Runs after every attempt once the reader is open, so the card is halted and
                    // the reader reset on both success and failure.
                    _readcard.dc_halt();
                    _readcard.ReSet_RD800M();
                    // Setting DialogResult closes a modal form and returns OK to the caller.
                    if (success) DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                btnSignCard.Enabled = true;
            }
        }

        /// <summary>
        /// Writes each reader node's checked state into its bit, depth-first; a node with children
        /// is written in the loop and again as CurrNode, with the same value.
        /// </summary>
        private void GetCheckedData(TreeNode CurrNode, ref string xSecData)
        {
            int i = Convert.ToInt32(CurrNode.Text.Split('[')[1].Split(']')[0]);
            if (i > 0) xSecData = xSecData.Substring(0, i - 1) + (CurrNode.Checked ? "1" : "0") + xSecData.Substring(i);
            foreach (TreeNode tn in CurrNode.Nodes)
            {
                i = Convert.ToInt32(tn.Text.Split('[')[1].Split(']')[0]);
                if (i > 0) xSecData = xSecData.Substring(0, i - 1) + (tn.Checked ? "1" : "0") + xSecData.Substring(i);
                if (tn.Nodes.Count > 0) GetCheckedData(tn, ref xSecData);
            }
        }

        private void tvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!tvData.CheckBoxes)
            {
                TreeNode selectnode = tvData.GetNodeAt(e.X, e.Y);
                tvData.SelectedNode = selectnode;
                // Takes the ReaderID between the brackets; "[0]" leaves "0", which the write
                // button rejects for system cards.
                txtTerminalNum.Text = tvData.SelectedNode.Text.Split('[')[1].Split(']')[0];
            }
        }

        private void txtTerminalNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows all typing so the terminal number can only come from clicking the tree.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer starts enabled here, which triggers the load in timer1_Tick; imageList1 keys
        /// match the AccessibleName card types, and imageList2 supplies the "Reader" node image.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCardUser));
            statusStrip1 = new StatusStrip();
            tsInfo = new ToolStripStatusLabel();
            groupBox1 = new GroupBox();
            lblTerminalNumSelect = new Label();
            txtTerminalNum = new TextBox();
            lblTerminalNum = new Label();
            groupBox2 = new GroupBox();
            btnSignCard = new Button();
            imageList1 = new ImageList(components);
            tvData = new TreeView();
            imageList2 = new ImageList(components);
            label3 = new Label();
            txtCardID = new TextBox();
            label5 = new Label();
            txtXQDM = new TextBox();
            label4 = new Label();
            txtEmployeeName = new TextBox();
            label2 = new Label();
            txtEmployeeID = new TextBox();
            label1 = new Label();
            timer1 = new Timer(components);
            statusStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // statusStrip1
            statusStrip1.Items.AddRange(new ToolStripItem[] { tsInfo });
            statusStrip1.Location = new Point(0, 334);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(489, 22);
            statusStrip1.TabIndex = 0;
            statusStrip1.Text = "statusStrip1";
            // tsInfo
            tsInfo.ForeColor = Color.Red;
            tsInfo.Name = "tsInfo";
            tsInfo.Size = new Size(474, 17);
            tsInfo.Spring = true;
            tsInfo.TextAlign = ContentAlignment.MiddleLeft;
            // groupBox1
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox1.Controls.Add(lblTerminalNumSelect);
            groupBox1.Controls.Add(txtTerminalNum);
            groupBox1.Controls.Add(lblTerminalNum);
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(btnSignCard);
            groupBox1.Controls.Add(tvData);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(txtCardID);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(txtXQDM);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txtEmployeeName);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtEmployeeID);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new Point(12, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(464, 313);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // lblTerminalNumSelect
            lblTerminalNumSelect.AutoSize = true;
            lblTerminalNumSelect.ForeColor = Color.Red;
            lblTerminalNumSelect.Location = new Point(166, 175);
            lblTerminalNumSelect.Name = "lblTerminalNumSelect";
            lblTerminalNumSelect.Size = new Size(59, 12);
            lblTerminalNumSelect.TabIndex = 16;
            lblTerminalNumSelect.Text = "请选择 →";
            // txtTerminalNum
            txtTerminalNum.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            txtTerminalNum.ForeColor = Color.Red;
            txtTerminalNum.Location = new Point(87, 170);
            txtTerminalNum.MaxLength = 10;
            txtTerminalNum.Name = "txtTerminalNum";
            txtTerminalNum.Size = new Size(60, 23);
            txtTerminalNum.TabIndex = 15;
            txtTerminalNum.Text = "0";
            txtTerminalNum.TextAlign = HorizontalAlignment.Center;
            txtTerminalNum.Visible = false;
            txtTerminalNum.KeyPress += txtTerminalNum_KeyPress;
            // lblTerminalNum
            lblTerminalNum.AutoSize = true;
            lblTerminalNum.Location = new Point(14, 175);
            lblTerminalNum.Name = "lblTerminalNum";
            lblTerminalNum.Size = new Size(77, 12);
            lblTerminalNum.TabIndex = 14;
            lblTerminalNum.Text = "门禁机编号：";
            lblTerminalNum.Visible = false;
            // groupBox2
            groupBox2.Location = new Point(12, 204);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(220, 1);
            groupBox2.TabIndex = 13;
            groupBox2.TabStop = false;
            // btnSignCard
            btnSignCard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSignCard.ImageAlign = ContentAlignment.TopCenter;
            btnSignCard.ImageIndex = 2;
            btnSignCard.ImageList = imageList1;
            btnSignCard.Location = new Point(82, 226);
            btnSignCard.Name = "btnSignCard";
            btnSignCard.Size = new Size(142, 70);
            btnSignCard.TabIndex = 3;
            btnSignCard.Text = "写门禁卡权限";
            btnSignCard.TextAlign = ContentAlignment.BottomCenter;
            btnSignCard.UseVisualStyleBackColor = true;
            btnSignCard.Click += btnSignCard_Click;
            // imageList1
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "serviceCard");
            imageList1.Images.SetKeyName(1, "systemCard");
            imageList1.Images.SetKeyName(2, "userCard");
            // tvData
            tvData.BackColor = SystemColors.Control;
            tvData.BorderStyle = BorderStyle.FixedSingle;
            tvData.CheckBoxes = true;
            tvData.Cursor = Cursors.Hand;
            tvData.Font = new Font("宋体", 10f);
            tvData.HideSelection = false;
            tvData.ImageIndex = 11;
            tvData.ImageList = imageList2;
            tvData.Indent = 18;
            tvData.ItemHeight = 21;
            tvData.Location = new Point(238, 36);
            tvData.Name = "tvData";
            tvData.SelectedImageIndex = 11;
            tvData.Size = new Size(207, 259);
            tvData.TabIndex = 8;
            tvData.AfterCheck += tvData_AfterCheck;
            tvData.NodeMouseClick += tvData_NodeMouseClick;
            // imageList2
            imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            imageList2.TransparentColor = Color.Transparent;
            imageList2.Images.SetKeyName(0, "s_Power.GIF");
            imageList2.Images.SetKeyName(1, "EmployeeSingle.png");
            imageList2.Images.SetKeyName(2, "Terminal.gif");
            imageList2.Images.SetKeyName(3, "Door.gif");
            imageList2.Images.SetKeyName(4, "Reader");
            imageList2.Images.SetKeyName(5, "127.png");
            imageList2.Images.SetKeyName(6, "02.ICO");
            imageList2.Images.SetKeyName(7, "App.ico");
            imageList2.Images.SetKeyName(8, "App2013.ico");
            imageList2.Images.SetKeyName(9, "play.gif");
            imageList2.Images.SetKeyName(10, "parse.gif");
            imageList2.Images.SetKeyName(11, "App2014");
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(236, 21);
            label3.Name = "label3";
            label3.Size = new Size(101, 12);
            label3.TabIndex = 4;
            label3.Text = "小区门禁结构图：";
            // txtCardID
            txtCardID.Location = new Point(87, 86);
            txtCardID.MaxLength = 8;
            txtCardID.Name = "txtCardID";
            txtCardID.ReadOnly = true;
            txtCardID.Size = new Size(138, 21);
            txtCardID.TabIndex = 12;
            txtCardID.TextAlign = HorizontalAlignment.Center;
            // label5
            label5.AutoSize = true;
            label5.Location = new Point(26, 89);
            label5.Name = "label5";
            label5.Size = new Size(65, 12);
            label5.TabIndex = 11;
            label5.Text = "门禁卡号：";
            // txtXQDM
            txtXQDM.Location = new Point(87, 59);
            txtXQDM.MaxLength = 8;
            txtXQDM.Name = "txtXQDM";
            txtXQDM.PasswordChar = '*';
            txtXQDM.ReadOnly = true;
            txtXQDM.Size = new Size(138, 21);
            txtXQDM.TabIndex = 10;
            txtXQDM.TextAlign = HorizontalAlignment.Center;
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(26, 62);
            label4.Name = "label4";
            label4.Size = new Size(65, 12);
            label4.TabIndex = 9;
            label4.Text = "小区代码：";
            // txtEmployeeName
            txtEmployeeName.Location = new Point(87, 143);
            txtEmployeeName.MaxLength = 10;
            txtEmployeeName.Name = "txtEmployeeName";
            txtEmployeeName.ReadOnly = true;
            txtEmployeeName.Size = new Size(138, 21);
            txtEmployeeName.TabIndex = 3;
            txtEmployeeName.TextAlign = HorizontalAlignment.Center;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(26, 146);
            label2.Name = "label2";
            label2.Size = new Size(65, 12);
            label2.TabIndex = 2;
            label2.Text = "用户姓名：";
            // txtEmployeeID
            txtEmployeeID.Location = new Point(87, 116);
            txtEmployeeID.MaxLength = 8;
            txtEmployeeID.Name = "txtEmployeeID";
            txtEmployeeID.ReadOnly = true;
            txtEmployeeID.Size = new Size(138, 21);
            txtEmployeeID.TabIndex = 1;
            txtEmployeeID.TextAlign = HorizontalAlignment.Center;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(26, 119);
            label1.Name = "label1";
            label1.Size = new Size(65, 12);
            label1.TabIndex = 0;
            label1.Text = "用户编号：";
            // timer1
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick;
            // frmCardUser
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(489, 356);
            Controls.Add(groupBox1);
            Controls.Add(statusStrip1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCardUser";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "发卡&写卡权限";
            Load += frmCardUser_Load;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
