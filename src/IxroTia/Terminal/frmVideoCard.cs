/*
 * Manages video modules attached to access controllers. A tree lists controllers and their modules
 * from the database, an edit panel inserts, updates or deletes mVideoCard rows, and a lower group
 * talks to the selected module over a framed serial protocol. Each request frame built here starts
 * with 0x55, carries the module ID and a function code, and ends with 0x23. CommitComTrade waits
 * for a reply through WaitComm and ToBeContinue, then decodes it into controls according to the
 * request's function code. The receive buffer, image buffer and wait time are static fields shared
 * by these steps, and complete JPEG replies are shown and stored by SaveToFile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using NPOI.SS.Util;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using SQLDAL;
using IxroTia;
using System.ComponentModel;

namespace IxroTia.Terminal

{
	public class frmVideoCard : System.Windows.Forms.Form
	{
		/// <summary>
		/// The single data-access object used for every query and statement the form runs against
		/// mVideoCard and sTerminal.
		/// </summary>
		SQLFactory dal = new SQLFactory();
        #region 窗口控件
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TreeView tvDevice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbComm;
        private System.Windows.Forms.TextBox txtDeviceTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.CheckBox chkDateTime;
        private System.Windows.Forms.Button btnInstepSetup;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.ComboBox cmbComID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPipeName4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPipeName3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPipeName2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPipeName1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Panel plEdit;
        private System.Windows.Forms.Button btnGetSetup;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripStatusLabel txtResult;
        private System.Windows.Forms.ToolStripProgressBar sPb;
        private System.Windows.Forms.Button btnPhoto;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.ComboBox cmbReader1;
        private System.Windows.Forms.ComboBox cmbReader4;
        private System.Windows.Forms.ComboBox cmbReader3;
        private System.Windows.Forms.ComboBox cmbReader2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFileQuantity;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnReadFile;
        private System.Windows.Forms.Button btnFormatSD;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbSize3;
        private System.Windows.Forms.RadioButton rbSize2;
        private System.Windows.Forms.RadioButton rbSize1;
        private System.Windows.Forms.Panel plPackage;
        private System.Windows.Forms.RadioButton rbCodeSize1;
        private System.Windows.Forms.RadioButton rbCodeSize4;
        private System.Windows.Forms.RadioButton rbCodeSize3;
        private System.Windows.Forms.RadioButton rbCodeSize2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbNoPackage;
        private System.Windows.Forms.RadioButton rbPackage;
        private System.Windows.Forms.Label label17;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 全局变量
        /// <summary>
        /// Receive buffer shared by all form instances (307,220 bytes). CommitComTrade resets
        /// ReceiveBufLen before each request, and WaitComm and ToBeContinue inspect only the first
        /// ReceiveBufLen bytes.
        /// </summary>
        static byte[] ReceiveBuf = new byte[1024 * 300 + 20];
		/// <summary>
		/// Count of valid bytes in ReceiveBuf. A value of zero after the wait means no reply, and
		/// CommitComTrade then returns false.
		/// </summary>
		static int ReceiveBufLen = 0;

        //图片临时缓存
        static byte[] xPicDataBuff = null;
        /// <summary>
        /// Write position inside xPicDataBuff. The 0x45 case appends each packet's payload here, so
        /// it is reset to zero whenever a new image buffer is allocated.
        /// </summary>
        static int xPicBuffLen = 0;
        //接收数据等待时间
        static int xWaitTime = 3;
        /// <summary>
        /// Parameterless delegate consumed by DoThreadSafe.
        /// </summary>
        private delegate void MethodInvoker();
        #endregion

        public frmVideoCard()
        {
            InitializeComponent();
        }

        #region 控件事件
        /// <summary>
        /// Reads the module's state in three exchanges: clock, photo configuration and stored file
        /// count. Each reply is decoded into the lower group's controls by CommitComTrade.
        /// </summary>
        private void btnComm_Click(object sender, System.EventArgs e)
        {
            // gbComm starts hidden in the designer. Showing and refreshing it first lets the
            // decoded values appear as they arrive.
            gbComm.Visible = true;
            gbComm.Refresh();
            // Substring(3) drops the three-letter port prefix, so "COM4" yields 4. The module ID
            // in the text box must fit in one byte for the frames below.
            if (OpenComm((short)Convert.ToInt32(cmbComID.Text.Substring(3)), cmbBaud.Text))
            {
                //读取设备时间（功能码:JJ）
                byte[] m = new byte[4];
                m[0] = 0x55;
                m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                m[2] = 0x4A;
                m[3] = 0x23;
                // Only a reply to the clock request leads on to the configuration and file-count
                // requests.
                if (CommitComTrade(m))
                {
                    //读取拍照配置（功能码:CQ）
                    m = new byte[4];
                    m[0] = 0x55;
                    m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                    m[2] = 0x51;
                    m[3] = 0x23;
                    CommitComTrade(m);

                    //读取已存图片文件的数量
                    m = new byte[5];
                    m[0] = 0x55;
                    m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));

                    m[2] = 0x56;
                    m[3] = 0x01;
                    m[4] = 0x23;
                    CommitComTrade(m);

                }
                ColseComm();
            }
            else
            {
                MessageBox.Show("Err:" + cmbComID.Text + " 打开失败！", "串口通讯",
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void frmVideoCard_Load(object sender, System.EventArgs e)
        {
            string[] sPorts = gFunction.EnumSerialPort.ListSerialPorts();
            for (int i = 0; i < sPorts.Length; i++)
                cmbComID.Items.Add(sPorts[i]);
            // The first listed serial port is selected. With none, nothing is selected.
            if (cmbComID.Items.Count > 0) cmbComID.SelectedIndex = 0;
            // Selects the first baud rate, which is 115200 in the designer list, before the device
            // tree is loaded.
            cmbBaud.SelectedIndex = 0;

            GetTerminal();
        }
        /// <summary>
        /// Rebuilds the tree from the database: a root node "*" showing the controller count, one
        /// child per sTerminal row named "T"+TerminalNum, and under each child one node per
        /// mVideoCard row named "V"+DeviceID. Each node's Tag holds its DataRow. The click, save
        /// and delete handlers rely on these name prefixes and tags.
        /// </summary>
        private void GetTerminal()
        {
            tvDevice.Nodes.Clear();

            DataTable tbDev = dal.GetDataSet("Select * from mVideoCard Order by TerminalNum,DeviceID").Tables[0];
            DataSet dsTer = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");

            tvDevice.Nodes.Add("*", "共有<" + dsTer.Tables[0].Rows.Count + ">个控制器");
            for (int i = 0; i < dsTer.Tables[0].Rows.Count; i++)
            {
                TreeNode node = new TreeNode(dsTer.Tables[0].Rows[i]["TerminalName"].ToString(), 0, 0);
                tvDevice.Nodes[0].Nodes.Add(node);
                node.Name = "T" + dsTer.Tables[0].Rows[i]["TerminalNum"].ToString();
                node.Tag = dsTer.Tables[0].Rows[i];

                // Filters the module table in memory for each controller, so the two queries above
                // are the only database reads. TerminalNum is concatenated unquoted, so the filter
                // expression compares it as a number.
                DataRow[] rows = tbDev.Select("TerminalNum = " + dsTer.Tables[0].Rows[i]["TerminalNum"]);
                for (int j = 0; j < rows.Length; j++)
                {
                    TreeNode child = new TreeNode(rows[j]["DeviceName"].ToString(), 2, 2);
                    node.Nodes.Add(child);
                    child.Name = "V" + rows[j]["DeviceID"].ToString();
                    child.Tag = rows[j];
                }
            }
            dsTer.Dispose();
            tbDev.Dispose();
            tvDevice.ExpandAll();
        }
        /// <summary>
        /// Pushes the PC clock to the module (0x4E, which expects a 4-byte acknowledgement). Only
        /// if that succeeds does it write the photo control byte (0x5A).
        /// </summary>
        private void btnInstepSetup_Click(object sender, System.EventArgs e)
        {
            if (OpenComm((short)Convert.ToInt32(cmbComID.Text.Substring(3)), cmbBaud.Text))
            {
                //设置时间（功能码:JN）
                byte[] m = new byte[11];
                m[0] = 0x55;
                m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                m[2] = 0x4E;
                // The year is split into a high byte and then a low byte. Case 0x4A reads it back
                // the same way, as ReceiveBuf[2]*256+ReceiveBuf[3].
                m[3] = Convert.ToByte(DateTime.Now.Year / 256); //年
                m[4] = Convert.ToByte(DateTime.Now.Year % 256);
                m[5] = Convert.ToByte(DateTime.Now.Month);  //月
                m[6] = Convert.ToByte(DateTime.Now.Day);    //日
                m[7] = Convert.ToByte(DateTime.Now.Hour);   //时
                m[8] = Convert.ToByte(DateTime.Now.Minute); //分
                m[9] = Convert.ToByte(DateTime.Now.Second); //秒
                m[10] = 0x23;
                if (CommitComTrade(m))
                {
                    //拍照控制：
                    byte xx = 0;
                    // The bit layout matches what case 0x51 decodes: 0x20 enables capture, 0x10
                    // overlays the date and time, and 0x04 or 0x02 select size value 2 or 1. With
                    // neither size bit set, the value is 0, which maps to rbSize1. Example:
                    // capture enabled with rbSize2 gives 0x22.
                    xx = Convert.ToByte(xx | (this.chkDateTime.Checked ? 0x10 : 0));    //叠加时间
                    xx = Convert.ToByte(xx | (this.chkEnable.Checked ? 0x20 : 0));    //拍照使能
                    xx = Convert.ToByte(xx | (this.rbSize3.Checked ? 0x04 : 0));   //拍照分辨率
                    xx = Convert.ToByte(xx | (this.rbSize2.Checked ? 0x02 : 0));  //拍照分辨率
                    //传送拍照控制（功能码:CQ）
                    m = new byte[6];
                    m[0] = 0x55;
                    m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                    m[2] = 0x5A;
                    m[3] = xx;
                    m[4] = 0;
                    m[5] = 0x23;
                    if (CommitComTrade(m))
                        MessageBox.Show("配置同步完成！");
                    else
                        MessageBox.Show("配置同步失败！");
                }
                ColseComm();
            }
            else
            {
                MessageBox.Show("Err:" + cmbComID.Text + " 打开失败！", "串口通讯",
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }
        /// <summary>
        /// Prepares the editor for a new module under the selected controller. The suggested ID is
        /// the number of children the selected node has, so a controller with modules 0 and 1
        /// proposes 2. Hiding btnDelete puts btnSave into insert mode.
        /// </summary>
        private void btnAddNew_Click(object sender, System.EventArgs e)
        {
            this.txtDeviceName.Text = tvDevice.SelectedNode.Text;
            this.txtPipeName1.Text = "通道1";
            this.txtPipeName2.Text = "通道2";
            this.txtPipeName3.Text = "通道3";
            this.txtPipeName4.Text = "通道4";
            this.txtDeviceID.Text = tvDevice.SelectedNode.Nodes.Count.ToString();
            // Node names carry a one-letter prefix before the number. For a module node ("V..."),
            // the controller number is taken from the parent's name instead.
            int nTerminalNum = Convert.ToInt32(tvDevice.SelectedNode.Name.Substring(1));
            if (tvDevice.SelectedNode.Name.StartsWith("V")) nTerminalNum = Convert.ToInt32(tvDevice.SelectedNode.Parent.Name.Substring(1));
            // Controllers whose number begins with the digit 1 get only two reader choices, and
            // the third and fourth reader boxes are hidden. All other controllers get four
            // choices.
            if (nTerminalNum.ToString().StartsWith("1"))
            {
                this.cmbReader3.Visible = false;
                this.cmbReader4.Visible = false;
                this.cmbReader1.Items.Clear();
                this.cmbReader1.Items.Add("1号读头");
                this.cmbReader1.Items.Add("2号读头");
                this.cmbReader2.Items.Clear();
                this.cmbReader2.Items.Add("1号读头");
                this.cmbReader2.Items.Add("2号读头");
            }
            else
            {
                this.cmbReader1.Items.Clear();
                this.cmbReader1.Items.Add("1号读头");
                this.cmbReader1.Items.Add("2号读头");
                this.cmbReader1.Items.Add("3号读头");
                this.cmbReader1.Items.Add("4号读头");
                this.cmbReader2.Items.Clear();
                this.cmbReader2.Items.Add("1号读头");
                this.cmbReader2.Items.Add("2号读头");
                this.cmbReader2.Items.Add("3号读头");
                this.cmbReader2.Items.Add("4号读头");
            }
            // cmbReader3 and cmbReader4 keep their four designer items, so indices 2 and 3 are
            // valid for them in both branches.
            this.cmbReader1.SelectedIndex = 0;
            this.cmbReader2.SelectedIndex = 1;
            this.cmbReader3.SelectedIndex = 2;
            this.cmbReader4.SelectedIndex = 3;
            this.btnAddNew.Visible = false;
            this.plEdit.Visible = true;
            this.btnDelete.Visible = false;
            this.btnGetSetup.Visible = false;
        }
        /// <summary>
        /// Shared Click handler for the ID, name and channel text boxes. It selects the whole text
        /// so that typing replaces it.
        /// </summary>
        private void txtPipeName_Click(object sender, System.EventArgs e)
        {
            TextBox DD = (TextBox)sender;

            DD.Focus();
            DD.SelectAll();
        }

        /// <summary>
        /// Clicking a controller node opens add mode. Clicking a module node loads its stored row
        /// into the editor and shows Delete, which switches btnSave to update mode. A click on the
        /// root or on empty space only clears the editor, because "*" and a null node match neither
        /// prefix.
        /// </summary>
        private void tvDevice_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ClearSpot();

            // Selects the node under the pointer explicitly, which also covers right clicks that
            // do not change the TreeView selection on their own.
            tvDevice.SelectedNode = tvDevice.HitTest(e.X, e.Y).Node;

            if (tvDevice.SelectedNode != null)
            {
                if (tvDevice.SelectedNode.Name.StartsWith("T"))
                {
                    btnAddNew_Click(sender, new System.EventArgs());
                }
                else if (tvDevice.SelectedNode.Name.StartsWith("V"))
                {
                    txtDeviceID.Text = ((DataRow)tvDevice.SelectedNode.Tag)["DeviceID"].ToString();
                    txtDeviceName.Text = ((DataRow)tvDevice.SelectedNode.Tag)["DeviceName"].ToString();
                    txtPipeName1.Text = ((DataRow)tvDevice.SelectedNode.Tag)["PipeName1"].ToString();
                    txtPipeName2.Text = ((DataRow)tvDevice.SelectedNode.Tag)["PipeName2"].ToString();
                    txtPipeName3.Text = ((DataRow)tvDevice.SelectedNode.Tag)["PipeName3"].ToString();
                    txtPipeName4.Text = ((DataRow)tvDevice.SelectedNode.Tag)["PipeName4"].ToString();
                    // The stored ComID is a bare number. Prefixing "COM" restores the form that
                    // the later Substring(3) calls expect.
                    cmbComID.Text = "COM" + ((DataRow)tvDevice.SelectedNode.Tag)["ComID"].ToString();
                    cmbBaud.Text = ((DataRow)tvDevice.SelectedNode.Tag)["Baud"].ToString();
                    plEdit.Visible = true;
                    btnDelete.Visible = true;
                    btnGetSetup.Visible = true;
                }
            }
        }
        /// <summary>
        /// Resets the editor: hides the edit panel and the add button, blanks every TextBox
        /// directly inside gbInfo, and restores the default reader mapping 1-2-3-4.
        /// </summary>
        private void ClearSpot()
        {
            plEdit.Visible = false;
            btnAddNew.Visible = false;
            foreach (Control c in gbInfo.Controls)
                if (c is TextBox) c.Text = "";
            cmbReader1.SelectedIndex = 0;
            cmbReader2.SelectedIndex = 1;
            cmbReader3.SelectedIndex = 2;
            cmbReader4.SelectedIndex = 3;
        }

        //SQL字符串转义
        private static string SqlText(string sValue)
        {
            // Doubling single quotes keeps a quote inside a name from ending the SQL literal, so
            // Gate's becomes Gate''s.
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Chooses between UPDATE and INSERT by whether btnDelete is visible, which is true only
        /// after a module node was clicked. Text fields pass through SqlText, while the port
        /// number, baud rate and IDs are concatenated as bare numbers.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string xSql = "";
            int nTerminalNum = Convert.ToInt32(tvDevice.SelectedNode.Name.Substring(1));
            if (tvDevice.SelectedNode.Name.StartsWith("V")) nTerminalNum = Convert.ToInt32(tvDevice.SelectedNode.Parent.Name.Substring(1));
            int nDeviceID = Convert.ToInt32(txtDeviceID.Text.Trim());
            // The same fixed value is written to DevicePara for both new and updated rows.
            int j = Convert.ToInt32(8704);
            if (btnDelete.Visible)
            {
                xSql = "Update mVideoCard Set DeviceName = '" + SqlText(txtDeviceName.Text.Trim()) + "',PipeName1 = '" + SqlText(txtPipeName1.Text.Trim()) + "'";
                xSql = xSql + ",PipeName2 = '" + SqlText(txtPipeName2.Text.Trim()) + "',PipeName3 = '" + SqlText(txtPipeName3.Text.Trim()) + "',PipeName4 = '" + SqlText(txtPipeName4.Text.Trim()) + "'";
                xSql = xSql + ",ComID = " + cmbComID.Text.Substring(3) + ",Baud = " + cmbBaud.Text + ",DevicePara = " + j.ToString();
                xSql = xSql + " Where TerminalNum = " + nTerminalNum + " and DeviceID = " + nDeviceID;
            }
            else
            {
                xSql = "Insert into mVideoCard(TerminalNum,DeviceID,DeviceName,PipeName1,PipeName2,PipeName3,PipeName4,ComID,Baud,DevicePara) Values(";
                xSql = xSql + nTerminalNum + "," + nDeviceID + ",'" + SqlText(txtDeviceName.Text.Trim()) + "','" + SqlText(txtPipeName1.Text.Trim()) + "','" + SqlText(txtPipeName2.Text.Trim()) + "'";
                xSql = xSql + ",'" + SqlText(txtPipeName3.Text.Trim()) + "','" + SqlText(txtPipeName4.Text.Trim()) + "'," + cmbComID.Text.Substring(3) + "," + cmbBaud.Text;
                xSql = xSql + "," + j + ")";
            }
            // After the statement runs, the editor is cleared and the tree reloaded. The new or
            // renamed module then appears, and its node's Tag holds the fresh row.
            dal.ExecSQL(xSql);
            MessageBox.Show("操作完成！");
            this.ClearSpot();

            GetTerminal();
        }

        /// <summary>
        /// Deletes the row keyed by the controller number and the ID in the text box. A result
        /// above zero counts as a removed row, and only then is the tree reloaded.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("确定删除该视频模块吗？", "操作提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                 == DialogResult.No) return;

            int nTerminalNum = Convert.ToInt32(tvDevice.SelectedNode.Name.Substring(1));
            if (tvDevice.SelectedNode.Name.StartsWith("V")) nTerminalNum = Convert.ToInt32(tvDevice.SelectedNode.Parent.Name.Substring(1));
            int nDeviceID = Convert.ToInt32(txtDeviceID.Text.Trim());
            if (dal.ExecSQL("Delete from mVideoCard Where TerminalNum = " + nTerminalNum + " and DeviceID = " + nDeviceID) > 0)
            {
                MessageBox.Show("操作完成！");
                GetTerminal();
            }
            else
                MessageBox.Show("视频模块删除失败！");
        }

        /// <summary>
        /// Clears the reply length, waits up to xWaitTime seconds for a complete frame, then
        /// decodes the reply according to the request's function code DataBuff[2]. Returns false
        /// when no bytes arrived, when a fixed-length acknowledgement has the wrong size, or when
        /// an image frame is shorter than its declared length. Most other paths return true,
        /// including 0x4A, 0x51 and 0x56 replies too short to decode.
        /// </summary>
        private bool CommitComTrade(byte[] DataBuff)
        {
            //清空缓冲区
            ReceiveBuf.Initialize();
            ReceiveBufLen = 0;
            // The loop body runs once, so there is a single wait of at most xWaitTime seconds.
            // DoEvents first lets pending UI messages through.
            for (int n = 0; n < 1; n++)
            {
                Application.DoEvents();      //等待响应数据
                if (WaitComm(xWaitTime))                //等待超时3秒
                {
                    break;
                }
            }
            sPb.Value = 0;
            if (ReceiveBufLen == 0)
            {
                return false;
            }    //没有响应设备

            // The switch keys on the request's code, not on a reply byte, so each request type
            // assumes its own fixed reply layout.
            switch (DataBuff[2])
            {
                //读取视频模块时间
                case 0x4A:
                    // A clock reply is exactly 10 bytes. The year's high and low bytes sit at
                    // positions 2 and 3, then month, day, hour, minute and second at 4 to 8, each
                    // shown with two digits.
                    if (ReceiveBufLen == 4 + 4 + 2)
                    {
                        txtDeviceTime.Text = Convert.ToString((int)ReceiveBuf[2] * 256 + ReceiveBuf[3]) + "-" +
                            ReceiveBuf[4].ToString("D2") + "-" + ReceiveBuf[5].ToString("D2") + " "; //年月日
                        txtDeviceTime.Text += ReceiveBuf[6].ToString("D2") + ":" +
                            ReceiveBuf[7].ToString("D2") + ":" + ReceiveBuf[8].ToString("D2"); //时分秒
                    }
                    else txtDeviceTime.Text = "模块时间读取失败！";
                    break;

                //读取视频模块拍照配置
                case 0x51:
                    // Byte 3 is read as eight binary digits, most significant first. Character 2
                    // is bit 0x20, character 3 is bit 0x10, and characters 5 and 6 are bits 0x04
                    // and 0x02. Example: 0x32 gives "00110010", so capture and date overlay are
                    // checked and the size bits "01" select rbSize2.
                    if (ReceiveBufLen >= 4 + 2)
                    {
                        string sbin = Convert.ToString(ReceiveBuf[3], 2).PadLeft(8, '0');
                        int nValue = Convert.ToInt32(sbin.Substring(2, 1));
                        this.chkEnable.Checked = Convert.ToBoolean(nValue);
                        nValue = Convert.ToInt32(sbin.Substring(3, 1));
                        this.chkDateTime.Checked = Convert.ToBoolean(nValue);

                        nValue = Convert.ToInt32(sbin.Substring(5, 2), 2);
                        this.rbSize1.Checked = nValue.Equals(0) ? true : false;
                        this.rbSize2.Checked = nValue.Equals(1) ? true : false;
                        this.rbSize3.Checked = nValue.Equals(2) ? true : false;
                    }
                    break;

                //读取已存图片文件的数量
                case 0x56:
                    // The file count is four bytes, least significant first, at positions 3 to 6.
                    // Example: 05 01 00 00 gives 5 + 1*256 = 261. A count of zero disables both
                    // reading and clearing.
                    if (ReceiveBufLen >= 4 + 4)
                    {
                        int nValue = ((ReceiveBuf[6] * 256 + ReceiveBuf[5]) * 256 + ReceiveBuf[4]) * 256 + ReceiveBuf[3];
                        this.txtFileQuantity.Text = nValue.ToString();
                        this.btnReadFile.Enabled = Convert.ToBoolean(nValue);
                        btnFormatSD.Enabled = btnReadFile.Enabled;
                    }
                    break;
                //设置设备的日期与时间
                //写拍照配置
                //格式化SD卡
                case 0x4E:
                // These three codes expect only a bare 4-byte acknowledgement. Any other length
                // counts as failure.
                case 0x5A:
                case 0x62:
                    if (ReceiveBufLen == 4) return true;
                    return false;

                //读取图片文件（读取Flash中的文件）
                case 0x58:
                    // The length is a 32-bit little-endian value at positions 3 to 6, and the
                    // image bytes start at 8. The image is saved only when it begins FF D8 and
                    // ends FF D9, the JPEG start and end markers. A complete frame with other
                    // content still returns true.
                    if (ReceiveBufLen >= 4 + 4)
                    {
                        int nLen = ReceiveBuf[6]; nLen = nLen * 256 + ReceiveBuf[5]; nLen = nLen * 256 + ReceiveBuf[4]; nLen = nLen * 256 + ReceiveBuf[3];
                        if (ReceiveBufLen >= 4 + 4 + nLen)
                        {
                            xPicDataBuff = new byte[nLen];
                            xPicBuffLen = 0;
                            for (int k = 0; k < nLen; k++)
                                xPicDataBuff[xPicBuffLen++] = ReceiveBuf[8 + k];
                            if (xPicDataBuff[0].Equals((byte)0xff)
                                && xPicDataBuff[1].Equals((byte)0xd8)
                                && xPicDataBuff[xPicDataBuff.Length-2].Equals((byte)0xff)
                                && xPicDataBuff[xPicDataBuff.Length - 1].Equals((byte)0xd9))
                            {
                                SaveToFile(xPicDataBuff);
                                return true;
                            }
                        }
                        else return false;
                        return true;
                    }
                    return false;
                //拍摄图片并接收图片数据不分包
                case 0x47:
                    // For a single-frame photo, the length sits at bytes 7 to 10, least
                    // significant first, and the image starts at byte 12. Example: 00 30 00 00
                    // gives 0x3000 = 12288 bytes, so the frame must hold at least 12300 bytes.
                    if (ReceiveBufLen >= 12)
                    {
                        int nLen = ReceiveBuf[10]; nLen = nLen * 256 + ReceiveBuf[9]; nLen = nLen * 256 + ReceiveBuf[8]; nLen = nLen * 256 + ReceiveBuf[7];
                        txtResult.Text = "拍照成功！图片长度为：" + nLen;
                        if (ReceiveBufLen >= 12 + nLen)
                        {
                            xPicDataBuff = new byte[nLen];
                            xPicBuffLen = 0;
                            for (int k = 0; k < nLen; k++)
                                xPicDataBuff[xPicBuffLen++] = ReceiveBuf[12 + k];
                            if (xPicDataBuff[0].Equals((byte)0xff)
                                && xPicDataBuff[1].Equals((byte)0xd8)
                                && xPicDataBuff[xPicDataBuff.Length - 2].Equals((byte)0xff)
                                && xPicDataBuff[xPicDataBuff.Length - 1].Equals((byte)0xd9))
                            {
                                txtResult.Text = SaveToFile(xPicDataBuff);
                                // Raises the displayed stored-file count by one locally rather
                                // than asking the module again.
                                txtFileQuantity.Text = (Convert.ToInt32(txtFileQuantity.Text) + 1).ToString();
                                this.btnReadFile.Enabled = true;
                                this.btnFormatSD.Enabled = true;
                                return true;
                            }
                        }
                        else return false;
                        return true;
                    }
                    return false;
                //拍摄图片并接收图片数据分包
                case 0x48:
                    // The packet-mode reply announces the total length (bytes 7 to 10) and the
                    // packet count (bytes 11 and 12, low byte first). The buffer is sized to the
                    // total, then each packet is fetched with its own 0x45 request through a
                    // recursive CommitComTrade call, which resets ReceiveBufLen before waiting.
                    if (ReceiveBufLen >= 14)
                    {
                        int nLen = ReceiveBuf[10]; nLen = nLen * 256 + ReceiveBuf[9]; nLen = nLen * 256 + ReceiveBuf[8]; nLen = nLen * 256 + ReceiveBuf[7];
                        int nPackageQuantity = ReceiveBuf[12]; nPackageQuantity = nPackageQuantity * 256 + ReceiveBuf[11];
                        txtResult.Text = "拍照成功！正在读取图片，图片长度为：" + nLen + "，分包数量为：" + nPackageQuantity;
                        xPicDataBuff = new byte[nLen];
                        xPicBuffLen = 0;
                        byte[] m = new byte[6];
                        m[0] = 0x55;
                        m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                        m[2] = 0x45;
                        m[5] = 0x23;
                        // Packets are numbered from 1, and the number goes low byte first into
                        // m[3] and m[4], so packet 300 is sent as 0x2C, 0x01. The first failed
                        // packet aborts the whole image.
                        for (int i = 1; i <= nPackageQuantity; i++)
                        {
                            // Keeps the text before the first slash and appends the current packet
                            // number, so the status reads "... / 3" instead of growing.
                            txtResult.Text = txtResult.Text.Split('/')[0].Trim() + " / " + i;
                            m[3] = Convert.ToByte(i % 256);
                            m[4] = Convert.ToByte(i / 256);
                            if (!CommitComTrade(m))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    return false;
                //传送分包图片数据
                case 0x45:
                    // Each packet's payload length is two bytes at positions 9 and 10, low byte
                    // first, and the payload starts at 11. Payloads are appended at xPicBuffLen,
                    // so packets must arrive in order and their sizes must sum to the total
                    // announced by 0x48.
                    int nPackageBufLen = ReceiveBuf[10]; nPackageBufLen = nPackageBufLen * 256 + ReceiveBuf[9];
                    for (int k = 0; k < nPackageBufLen; k++)
                        xPicDataBuff[xPicBuffLen++] = ReceiveBuf[11 + k];
                    // The markers are tested at the start and at the very end of the preallocated
                    // buffer. The end marker is therefore seen only once the final packet fills
                    // the last two bytes, and earlier packets fall through to return true.
                    if (xPicDataBuff[0].Equals((byte)0xff)
                        && xPicDataBuff[1].Equals((byte)0xd8)
                        && xPicDataBuff[xPicDataBuff.Length - 2].Equals((byte)0xff)
                        && xPicDataBuff[xPicDataBuff.Length - 1].Equals((byte)0xd9))
                    {
                        txtResult.Text = SaveToFile(xPicDataBuff);
                        txtFileQuantity.Text = (Convert.ToInt32(txtFileQuantity.Text) + 1).ToString();
                        this.btnReadFile.Enabled = true;
                        this.btnFormatSD.Enabled = true;
                        return true;
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// Decodes the bytes into picPhoto and writes them as a JPEG to
        /// SnapImages\yyyyMMdd\yyyyMMddHHmmss.jpg under the program folder, creating the day folder
        /// when needed. Any exception is swallowed. The return value is always an empty string,
        /// which clears txtResult where callers assign it.
        /// </summary>
        private string SaveToFile(byte[] xDataBuff)
        {
            try
            {
                MemoryStream ms = new MemoryStream(xDataBuff);
                

                //保存到文件
                picPhoto.Image = Image.FromStream(ms);//返回图片
                // The first eight characters of the timestamp are the date, which gives one folder
                // per day.
                string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string sPath = Application.StartupPath + "\\SnapImages\\" + timestamp.Substring(0, 8);
                if (!Directory.Exists(sPath))
                    Directory.CreateDirectory(sPath);
                this.picPhoto.Image.Save(sPath + "\\" + timestamp + ".jpg", ImageFormat.Jpeg);
                ms.Close();
                // File names resolve only to the second, so the one-second pause keeps the next
                // save from reusing the same name.
                Thread.Sleep(1000);

            }
            catch { }
            
            return "";
        }
        /// <summary>
        /// Polls until ToBeContinue reports a complete frame (returns true) or the elapsed whole
        /// seconds exceed WaitSeconds (returns false with a timeout message). With WaitSeconds at
        /// 3, a frame is awaited until at least 4 seconds have passed. DoEvents keeps the UI
        /// responsive, and any exception also yields false.
        /// </summary>
        private bool WaitComm(int WaitSeconds)
        {
            try
            {
                DateTime TimeS;
                TimeSpan TimeD;
                TimeS = DateTime.Now;
                this.sPb.Value = 0;
                this.sPb.Maximum = WaitSeconds;
                do
                {
                    Application.DoEvents();
                    TimeD = (DateTime.Now).Subtract(TimeS);
                    if ((int)TimeD.TotalSeconds > WaitSeconds)
                    {
                        this.txtResult.Text = "通讯超时，请重试！";
                        this.sPb.Value = 0;
                        return false; //通讯超时，接收缓冲区清0
                    }
                    else
                    {
                        // TimeD.Seconds stays within the bar's Maximum here because the timeout
                        // check above has already passed.
                        this.sPb.Value = TimeD.Seconds;
                    }
                }
                while (ToBeContinue());
                return true; //通讯成功，返回
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns true to keep waiting and false once the buffer holds a complete frame. A
        /// complete frame has at least 4 bytes and a first byte of 0x55, plus an end condition
        /// chosen by the function code in byte 2.
        /// </summary>
        private bool ToBeContinue()
        {
            if (ReceiveBufLen >= 4)
            {
                if (ReceiveBuf[0] == 0x55)
                {
                    //区分功能码
                    switch (ReceiveBuf[2])
                    {
                        //'图片传输
                        case (0x45):
                            // Packet frames end with a 16-bit checksum: the sum of bytes from
                            // position 4 up to the third from last, modulo 65536, stored low byte
                            // then high byte in the last two positions. Example: bytes summing to
                            // 700 (0x02BC) end with 0xBC, 0x02.
                            int nTotal = 0;
                            for (int i = 4; i < ReceiveBufLen - 2; i++)
                                nTotal = nTotal + Convert.ToInt32(ReceiveBuf[i]);
                            nTotal = nTotal % 65536;
                            if (nTotal / 256 == ReceiveBuf[ReceiveBufLen - 1]
                                && nTotal % 256 == ReceiveBuf[ReceiveBufLen - 2]) return false;
                            break;
                        //拍照//读Flash图片
                        case (0x47):
                        case (0x50):
                            //取得最后二字节来检查结束符FF D9
                            if (ReceiveBuf[ReceiveBufLen - 2].Equals(0xff)
                                && ReceiveBuf[ReceiveBufLen - 1].Equals(0xd9)) return false;
                            break;
                        //其他
                        default:
                            // Other frames are complete when the last received byte is 0x23, the
                            // same terminator that each request frame here ends with.
                            if (ReceiveBuf[ReceiveBufLen - 1] == 0x23) return false;
                            break;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Reports success by returning true from its try block. Callers show the open-error
        /// message only when it returns false.
        /// </summary>
        private bool OpenComm(short CommPort, string Settings)
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true. Each caller invokes it after its exchanges and ignores the result.
        /// </summary>
        private bool ColseComm()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void axMSComm1_OnComm(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Takes a photo. It disables the buttons so that no second exchange starts during the
        /// DoEvents-driven wait, then clears the old image. It sends either a single-frame request
        /// (0x47) or a packet-mode request (0x48), depending on rbNoPackage. The buttons are
        /// re-enabled on every path.
        /// </summary>
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            btnPhoto.Enabled = false;
            btnInstepSetup.Enabled = false;
            btnGetSetup.Enabled = false;
            this.picPhoto.Image = null;
            if (OpenComm((short)Convert.ToInt32(cmbComID.Text.Substring(3)), cmbBaud.Text))
            {
                this.txtResult.Text = "正在获取图片，请稍候……";
            

                if (rbNoPackage.Checked)
                {
                    //拍照（功能码:G）
                    byte[] m = new byte[6];
                    m[0] = 0x55;
                    m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                    m[2] = 0x47;
                    m[3] = 0x31;
                    m[4] = Convert.ToByte(rbSize1.Checked ? 0x31 : (rbSize2.Checked ? 0x32 : 0x33));    //1-160*120;2-320*240;3-640*480
                    m[5] = 0x23;
                    CommitComTrade(m);
                }
                else
                {
                    //拍照（功能码:H，参数:P）
                    byte[] m = new byte[8];
                    m[0] = 0x55;
                    m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                    m[2] = 0x48;
                    m[3] = 0x31;
                    m[4] = Convert.ToByte(rbSize1.Checked ? 0x31 : (rbSize2.Checked ? 0x32 : 0x33));    //1-160*120;2-320*240;3-640*480
                    m[5] = 0x00;
                    // The packet-size code 1 to 4 follows the radio buttons labelled 256, 512, 768
                    // and 1024. Code 4 is the fallback when none of the first three is checked.
                    m[6] = Convert.ToByte(rbCodeSize1.Checked ? 0x01 : (rbCodeSize2.Checked ? 0x02 : (rbCodeSize3.Checked ?0x03 : 0x04)));    //图片分包大小
                    m[7] = 0x23;
                    CommitComTrade(m);
                }
                ColseComm();
            }
            else
            {
                MessageBox.Show("Err:" + cmbComID.Text + " 打开失败！", "串口通讯",
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.txtResult.Text = "";
            }
            btnPhoto.Enabled = true;
            btnGetSetup.Enabled = true;
            btnInstepSetup.Enabled = true;
        }

        //格式化SD卡
        private void btnFormatSD_Click(object sender, EventArgs e)
        {
            // After confirmation, the shared wait time is raised to 59 seconds for this one
            // exchange and set back to 3 afterward. Because xWaitTime is static, every later wait
            // reads whatever value is left there.
            if (MessageBox.Show("确定格式化SD卡？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No) return;
            if (OpenComm((short)Convert.ToInt32(cmbComID.Text.Substring(3)), cmbBaud.Text))
            {
                byte[] m = new byte[4];
                m[0] = 0x55;
                m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                m[2] = 0x62;
                m[3] = 0x23;
                xWaitTime = 59;
                txtResult.Text = "正在格式化SD卡，请稍候……";
                btnGetSetup.Enabled = false;
                gbComm.Enabled = false;
                if (CommitComTrade(m))
                {
                    MessageBox.Show("格式化SD卡完成！");
                }
                xWaitTime = 3;
                txtResult.Text = "";
                // The count is shown as 0 whether or not the acknowledgement arrived.
                this.txtFileQuantity.Text = "0";
                gbComm.Enabled = true;
                btnGetSetup.Enabled = true;
                ColseComm();
            }
            else
            {
                MessageBox.Show("Err:" + cmbComID.Text + " 打开失败！", "串口通讯",
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Downloads stored images one by one with 0x58 requests numbered from 1 up to the
        /// displayed count. Each reply holding a JPEG is shown and saved by CommitComTrade. The
        /// loop bound is re-read from txtFileQuantity on every iteration.
        /// </summary>
        private void btnReadFile_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定读取SD卡内图片文件？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
               == DialogResult.No) return;
            if (OpenComm((short)Convert.ToInt32(cmbComID.Text.Substring(3)), cmbBaud.Text))
            {
                txtResult.Text = "正在读取SD卡存储的文件，请稍候…… " + txtFileQuantity.Text;
                btnGetSetup.Enabled = false;
                gbComm.Enabled = false;
                byte[] m = new byte[6];
                m[0] = 0x55;
                m[1] = Convert.ToByte(Convert.ToInt32(txtDeviceID.Text));
                m[2] = 0x58;
                m[5] = 0x23;
                for (int i = 1; i <= Convert.ToInt32(txtFileQuantity.Text); i++)
                {
                    Application.DoEvents();
                    txtResult.Text = txtResult.Text.Split('/')[0].Trim() + " / " + i;
                    // The file number is sent low byte first, so file 260 goes out as 0x04, 0x01.
                    m[3] = Convert.ToByte(i % 256);
                    m[4] = Convert.ToByte(i / 256);
                    CommitComTrade(m);
                }
                txtResult.Text = "";
                gbComm.Enabled = true;
                btnGetSetup.Enabled = true;
                ColseComm();
            }
            else
            {
                MessageBox.Show("Err:" + cmbComID.Text + " 打开失败！", "串口通讯",
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Enables the packet-size choices while packet transfer is selected.
        /// </summary>
        private void rbPackage_CheckedChanged(object sender, EventArgs e)
        {
            plPackage.Enabled = true;
        }

        /// <summary>
        /// Disables the packet-size choices, which are read only for packet-mode photos.
        /// </summary>
        private void rbNoPackage_CheckedChanged(object sender, EventArgs e)
        {
            plPackage.Enabled = false;
        }

        #endregion
        /// <summary>
        /// Runs the delegate directly on the UI thread, or marshals it there with Invoke when
        /// called from another thread. A null delegate does nothing.
        /// </summary>
        static void DoThreadSafe(Control control, MethodInvoker function)
        {
            if (function != null)
            {
                //检查调用此代码的线程是否是非阻塞线程
                if (control.InvokeRequired)
                {
                    control.Invoke(function);
                }
                else
                {
                    function();
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components such as imageList1 are released only on explicit disposal. The
			// base form then releases its controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVideoCard));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtResult = new System.Windows.Forms.ToolStripStatusLabel();
            this.sPb = new System.Windows.Forms.ToolStripProgressBar();
            this.tvDevice = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbComm = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbNoPackage = new System.Windows.Forms.RadioButton();
            this.rbPackage = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbSize3 = new System.Windows.Forms.RadioButton();
            this.rbSize2 = new System.Windows.Forms.RadioButton();
            this.rbSize1 = new System.Windows.Forms.RadioButton();
            this.plPackage = new System.Windows.Forms.Panel();
            this.rbCodeSize1 = new System.Windows.Forms.RadioButton();
            this.rbCodeSize4 = new System.Windows.Forms.RadioButton();
            this.rbCodeSize3 = new System.Windows.Forms.RadioButton();
            this.rbCodeSize2 = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.btnFormatSD = new System.Windows.Forms.Button();
            this.btnReadFile = new System.Windows.Forms.Button();
            this.txtFileQuantity = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.btnInstepSetup = new System.Windows.Forms.Button();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.chkDateTime = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDeviceTime = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbReader4 = new System.Windows.Forms.ComboBox();
            this.cmbReader3 = new System.Windows.Forms.ComboBox();
            this.cmbReader2 = new System.Windows.Forms.ComboBox();
            this.cmbReader1 = new System.Windows.Forms.ComboBox();
            this.cmbComID = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPipeName4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPipeName3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPipeName2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPipeName1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.plEdit = new System.Windows.Forms.Panel();
            this.btnGetSetup = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            this.gbComm.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.plPackage.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.plEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtResult,
            this.sPb});
            this.statusStrip1.Location = new System.Drawing.Point(0, 534);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(888, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtResult
            // 
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(556, 17);
            this.txtResult.Spring = true;
            this.txtResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sPb
            // 
            this.sPb.Name = "sPb";
            this.sPb.Size = new System.Drawing.Size(315, 16);
            // 
            // tvDevice
            // 
            this.tvDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvDevice.BackColor = System.Drawing.SystemColors.Control;
            this.tvDevice.ImageIndex = 0;
            this.tvDevice.ImageList = this.imageList1;
            this.tvDevice.Location = new System.Drawing.Point(8, 8);
            this.tvDevice.Name = "tvDevice";
            this.tvDevice.SelectedImageIndex = 0;
            this.tvDevice.Size = new System.Drawing.Size(191, 519);
            this.tvDevice.TabIndex = 1;
            this.tvDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvDevice_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Terminal.gif");
            this.imageList1.Images.SetKeyName(1, "Door.gif");
            this.imageList1.Images.SetKeyName(2, "Reader.gif");
            this.imageList1.Images.SetKeyName(3, "App.ico");
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(209, 252);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 2);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // gbComm
            // 
            this.gbComm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbComm.Controls.Add(this.panel3);
            this.gbComm.Controls.Add(this.label17);
            this.gbComm.Controls.Add(this.panel2);
            this.gbComm.Controls.Add(this.plPackage);
            this.gbComm.Controls.Add(this.label16);
            this.gbComm.Controls.Add(this.btnFormatSD);
            this.gbComm.Controls.Add(this.btnReadFile);
            this.gbComm.Controls.Add(this.txtFileQuantity);
            this.gbComm.Controls.Add(this.label15);
            this.gbComm.Controls.Add(this.btnPhoto);
            this.gbComm.Controls.Add(this.btnInstepSetup);
            this.gbComm.Controls.Add(this.chkEnable);
            this.gbComm.Controls.Add(this.chkDateTime);
            this.gbComm.Controls.Add(this.label9);
            this.gbComm.Controls.Add(this.txtDeviceTime);
            this.gbComm.Controls.Add(this.label8);
            this.gbComm.Location = new System.Drawing.Point(209, 302);
            this.gbComm.Name = "gbComm";
            this.gbComm.Size = new System.Drawing.Size(341, 225);
            this.gbComm.TabIndex = 18;
            this.gbComm.TabStop = false;
            this.gbComm.Text = "视频模块配置参数";
            this.gbComm.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbNoPackage);
            this.panel3.Controls.Add(this.rbPackage);
            this.panel3.Location = new System.Drawing.Point(115, 132);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(220, 23);
            this.panel3.TabIndex = 37;
            this.panel3.Visible = false;
            // 
            // rbNoPackage
            // 
            this.rbNoPackage.AutoSize = true;
            this.rbNoPackage.Checked = true;
            this.rbNoPackage.Location = new System.Drawing.Point(0, 4);
            this.rbNoPackage.Name = "rbNoPackage";
            this.rbNoPackage.Size = new System.Drawing.Size(83, 16);
            this.rbNoPackage.TabIndex = 37;
            this.rbNoPackage.TabStop = true;
            this.rbNoPackage.Text = "不分包传输";
            this.rbNoPackage.UseVisualStyleBackColor = true;
            this.rbNoPackage.CheckedChanged += new System.EventHandler(this.rbNoPackage_CheckedChanged);
            // 
            // rbPackage
            // 
            this.rbPackage.AutoSize = true;
            this.rbPackage.Location = new System.Drawing.Point(89, 4);
            this.rbPackage.Name = "rbPackage";
            this.rbPackage.Size = new System.Drawing.Size(71, 16);
            this.rbPackage.TabIndex = 34;
            this.rbPackage.Text = "分包传输";
            this.rbPackage.UseVisualStyleBackColor = true;
            this.rbPackage.CheckedChanged += new System.EventHandler(this.rbPackage_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(53, 138);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 36;
            this.label17.Text = "图片分包：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbSize3);
            this.panel2.Controls.Add(this.rbSize2);
            this.panel2.Controls.Add(this.rbSize1);
            this.panel2.Location = new System.Drawing.Point(115, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 23);
            this.panel2.TabIndex = 35;
            // 
            // rbSize3
            // 
            this.rbSize3.AutoSize = true;
            this.rbSize3.Location = new System.Drawing.Point(132, 3);
            this.rbSize3.Name = "rbSize3";
            this.rbSize3.Size = new System.Drawing.Size(65, 16);
            this.rbSize3.TabIndex = 23;
            this.rbSize3.Text = "640*480";
            this.rbSize3.UseVisualStyleBackColor = true;
            // 
            // rbSize2
            // 
            this.rbSize2.AutoSize = true;
            this.rbSize2.Checked = true;
            this.rbSize2.Location = new System.Drawing.Point(66, 3);
            this.rbSize2.Name = "rbSize2";
            this.rbSize2.Size = new System.Drawing.Size(65, 16);
            this.rbSize2.TabIndex = 22;
            this.rbSize2.TabStop = true;
            this.rbSize2.Text = "320*240";
            this.rbSize2.UseVisualStyleBackColor = true;
            // 
            // rbSize1
            // 
            this.rbSize1.AutoSize = true;
            this.rbSize1.Location = new System.Drawing.Point(0, 3);
            this.rbSize1.Name = "rbSize1";
            this.rbSize1.Size = new System.Drawing.Size(65, 16);
            this.rbSize1.TabIndex = 21;
            this.rbSize1.Text = "160*120";
            this.rbSize1.UseVisualStyleBackColor = true;
            // 
            // plPackage
            // 
            this.plPackage.Controls.Add(this.rbCodeSize1);
            this.plPackage.Controls.Add(this.rbCodeSize4);
            this.plPackage.Controls.Add(this.rbCodeSize3);
            this.plPackage.Controls.Add(this.rbCodeSize2);
            this.plPackage.Enabled = false;
            this.plPackage.Location = new System.Drawing.Point(115, 160);
            this.plPackage.Name = "plPackage";
            this.plPackage.Size = new System.Drawing.Size(220, 23);
            this.plPackage.TabIndex = 35;
            this.plPackage.Visible = false;
            // 
            // rbCodeSize1
            // 
            this.rbCodeSize1.AutoSize = true;
            this.rbCodeSize1.Location = new System.Drawing.Point(0, 4);
            this.rbCodeSize1.Name = "rbCodeSize1";
            this.rbCodeSize1.Size = new System.Drawing.Size(41, 16);
            this.rbCodeSize1.TabIndex = 37;
            this.rbCodeSize1.Text = "256";
            this.rbCodeSize1.UseVisualStyleBackColor = true;
            // 
            // rbCodeSize4
            // 
            this.rbCodeSize4.AutoSize = true;
            this.rbCodeSize4.Location = new System.Drawing.Point(150, 4);
            this.rbCodeSize4.Name = "rbCodeSize4";
            this.rbCodeSize4.Size = new System.Drawing.Size(47, 16);
            this.rbCodeSize4.TabIndex = 36;
            this.rbCodeSize4.Text = "1024";
            this.rbCodeSize4.UseVisualStyleBackColor = true;
            // 
            // rbCodeSize3
            // 
            this.rbCodeSize3.AutoSize = true;
            this.rbCodeSize3.Location = new System.Drawing.Point(100, 4);
            this.rbCodeSize3.Name = "rbCodeSize3";
            this.rbCodeSize3.Size = new System.Drawing.Size(41, 16);
            this.rbCodeSize3.TabIndex = 35;
            this.rbCodeSize3.Text = "768";
            this.rbCodeSize3.UseVisualStyleBackColor = true;
            // 
            // rbCodeSize2
            // 
            this.rbCodeSize2.AutoSize = true;
            this.rbCodeSize2.Checked = true;
            this.rbCodeSize2.Location = new System.Drawing.Point(50, 4);
            this.rbCodeSize2.Name = "rbCodeSize2";
            this.rbCodeSize2.Size = new System.Drawing.Size(41, 16);
            this.rbCodeSize2.TabIndex = 34;
            this.rbCodeSize2.TabStop = true;
            this.rbCodeSize2.Text = "512";
            this.rbCodeSize2.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(41, 166);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "图片包大小：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.Visible = false;
            // 
            // btnFormatSD
            // 
            this.btnFormatSD.Enabled = false;
            this.btnFormatSD.Location = new System.Drawing.Point(265, 103);
            this.btnFormatSD.Name = "btnFormatSD";
            this.btnFormatSD.Size = new System.Drawing.Size(47, 23);
            this.btnFormatSD.TabIndex = 28;
            this.btnFormatSD.Text = "清除";
            this.btnFormatSD.UseVisualStyleBackColor = true;
            this.btnFormatSD.Click += new System.EventHandler(this.btnFormatSD_Click);
            // 
            // btnReadFile
            // 
            this.btnReadFile.Enabled = false;
            this.btnReadFile.Location = new System.Drawing.Point(215, 103);
            this.btnReadFile.Name = "btnReadFile";
            this.btnReadFile.Size = new System.Drawing.Size(44, 23);
            this.btnReadFile.TabIndex = 27;
            this.btnReadFile.Text = "读取";
            this.btnReadFile.UseVisualStyleBackColor = true;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // txtFileQuantity
            // 
            this.txtFileQuantity.BackColor = System.Drawing.SystemColors.Window;
            this.txtFileQuantity.Enabled = false;
            this.txtFileQuantity.Location = new System.Drawing.Point(115, 104);
            this.txtFileQuantity.Name = "txtFileQuantity";
            this.txtFileQuantity.Size = new System.Drawing.Size(91, 21);
            this.txtFileQuantity.TabIndex = 26;
            this.txtFileQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(29, 108);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 25;
            this.label15.Text = "已存图片数量：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPhoto
            // 
            this.btnPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPhoto.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPhoto.ForeColor = System.Drawing.Color.Red;
            this.btnPhoto.Location = new System.Drawing.Point(260, 189);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(52, 23);
            this.btnPhoto.TabIndex = 24;
            this.btnPhoto.Text = "拍照";
            this.btnPhoto.UseVisualStyleBackColor = true;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // btnInstepSetup
            // 
            this.btnInstepSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInstepSetup.Location = new System.Drawing.Point(115, 189);
            this.btnInstepSetup.Name = "btnInstepSetup";
            this.btnInstepSetup.Size = new System.Drawing.Size(141, 23);
            this.btnInstepSetup.TabIndex = 23;
            this.btnInstepSetup.Text = "重新下载视频配置";
            this.btnInstepSetup.UseVisualStyleBackColor = true;
            this.btnInstepSetup.Click += new System.EventHandler(this.btnInstepSetup_Click);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point(228, 78);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(84, 16);
            this.chkEnable.TabIndex = 22;
            this.chkEnable.Text = "触发后拍照";
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // chkDateTime
            // 
            this.chkDateTime.AutoSize = true;
            this.chkDateTime.Location = new System.Drawing.Point(115, 80);
            this.chkDateTime.Name = "chkDateTime";
            this.chkDateTime.Size = new System.Drawing.Size(96, 16);
            this.chkDateTime.TabIndex = 21;
            this.chkDateTime.Text = "叠加日期时间";
            this.chkDateTime.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(53, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "图像大小：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeviceTime
            // 
            this.txtDeviceTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeviceTime.Enabled = false;
            this.txtDeviceTime.Location = new System.Drawing.Point(115, 28);
            this.txtDeviceTime.Name = "txtDeviceTime";
            this.txtDeviceTime.Size = new System.Drawing.Size(197, 21);
            this.txtDeviceTime.TabIndex = 16;
            this.txtDeviceTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "设备当前时间：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.label14);
            this.gbInfo.Controls.Add(this.label13);
            this.gbInfo.Controls.Add(this.label12);
            this.gbInfo.Controls.Add(this.label11);
            this.gbInfo.Controls.Add(this.cmbReader4);
            this.gbInfo.Controls.Add(this.cmbReader3);
            this.gbInfo.Controls.Add(this.cmbReader2);
            this.gbInfo.Controls.Add(this.cmbReader1);
            this.gbInfo.Controls.Add(this.cmbComID);
            this.gbInfo.Controls.Add(this.label10);
            this.gbInfo.Controls.Add(this.cmbBaud);
            this.gbInfo.Controls.Add(this.label7);
            this.gbInfo.Controls.Add(this.txtDeviceName);
            this.gbInfo.Controls.Add(this.label6);
            this.gbInfo.Controls.Add(this.txtPipeName4);
            this.gbInfo.Controls.Add(this.label5);
            this.gbInfo.Controls.Add(this.txtPipeName3);
            this.gbInfo.Controls.Add(this.label4);
            this.gbInfo.Controls.Add(this.txtPipeName2);
            this.gbInfo.Controls.Add(this.label3);
            this.gbInfo.Controls.Add(this.txtPipeName1);
            this.gbInfo.Controls.Add(this.label2);
            this.gbInfo.Controls.Add(this.txtDeviceID);
            this.gbInfo.Controls.Add(this.label1);
            this.gbInfo.Location = new System.Drawing.Point(209, 4);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(341, 235);
            this.gbInfo.TabIndex = 30;
            this.gbInfo.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label14.Location = new System.Drawing.Point(205, 159);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 52;
            this.label14.Text = "→";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label13.Location = new System.Drawing.Point(205, 131);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 51;
            this.label13.Text = "→";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label12.Location = new System.Drawing.Point(205, 105);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 50;
            this.label12.Text = "→";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label11.Location = new System.Drawing.Point(205, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 49;
            this.label11.Text = "→";
            // 
            // cmbReader4
            // 
            this.cmbReader4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReader4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbReader4.FormattingEnabled = true;
            this.cmbReader4.Items.AddRange(new object[] {
            "1号读头",
            "2号读头",
            "3号读头",
            "4号读头"});
            this.cmbReader4.Location = new System.Drawing.Point(228, 155);
            this.cmbReader4.Name = "cmbReader4";
            this.cmbReader4.Size = new System.Drawing.Size(84, 20);
            this.cmbReader4.TabIndex = 48;
            // 
            // cmbReader3
            // 
            this.cmbReader3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReader3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbReader3.FormattingEnabled = true;
            this.cmbReader3.Items.AddRange(new object[] {
            "1号读头",
            "2号读头",
            "3号读头",
            "4号读头"});
            this.cmbReader3.Location = new System.Drawing.Point(228, 128);
            this.cmbReader3.Name = "cmbReader3";
            this.cmbReader3.Size = new System.Drawing.Size(84, 20);
            this.cmbReader3.TabIndex = 47;
            // 
            // cmbReader2
            // 
            this.cmbReader2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReader2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbReader2.FormattingEnabled = true;
            this.cmbReader2.Items.AddRange(new object[] {
            "1号读头",
            "2号读头",
            "3号读头",
            "4号读头"});
            this.cmbReader2.Location = new System.Drawing.Point(228, 102);
            this.cmbReader2.Name = "cmbReader2";
            this.cmbReader2.Size = new System.Drawing.Size(84, 20);
            this.cmbReader2.TabIndex = 46;
            // 
            // cmbReader1
            // 
            this.cmbReader1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReader1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbReader1.FormattingEnabled = true;
            this.cmbReader1.Items.AddRange(new object[] {
            "1号读头",
            "2号读头",
            "3号读头",
            "4号读头"});
            this.cmbReader1.Location = new System.Drawing.Point(228, 74);
            this.cmbReader1.Name = "cmbReader1";
            this.cmbReader1.Size = new System.Drawing.Size(84, 20);
            this.cmbReader1.TabIndex = 35;
            // 
            // cmbComID
            // 
            this.cmbComID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComID.FormattingEnabled = true;
            this.cmbComID.Location = new System.Drawing.Point(115, 182);
            this.cmbComID.Name = "cmbComID";
            this.cmbComID.Size = new System.Drawing.Size(197, 20);
            this.cmbComID.TabIndex = 45;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(65, 185);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 44;
            this.label10.Text = "端口号：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600"});
            this.cmbBaud.Location = new System.Drawing.Point(115, 208);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(197, 20);
            this.cmbBaud.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(65, 211);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 42;
            this.label7.Text = "波特率：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeviceName.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtDeviceName.Location = new System.Drawing.Point(115, 47);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(197, 21);
            this.txtDeviceName.TabIndex = 41;
            this.txtDeviceName.Click += new System.EventHandler(this.txtPipeName_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 40;
            this.label6.Text = "视频模块名称：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPipeName4
            // 
            this.txtPipeName4.BackColor = System.Drawing.SystemColors.Window;
            this.txtPipeName4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtPipeName4.Location = new System.Drawing.Point(115, 155);
            this.txtPipeName4.Name = "txtPipeName4";
            this.txtPipeName4.Size = new System.Drawing.Size(82, 21);
            this.txtPipeName4.TabIndex = 39;
            this.txtPipeName4.Click += new System.EventHandler(this.txtPipeName_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(47, 159);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 38;
            this.label5.Text = "通道4名称：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPipeName3
            // 
            this.txtPipeName3.BackColor = System.Drawing.SystemColors.Window;
            this.txtPipeName3.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtPipeName3.Location = new System.Drawing.Point(115, 128);
            this.txtPipeName3.Name = "txtPipeName3";
            this.txtPipeName3.Size = new System.Drawing.Size(82, 21);
            this.txtPipeName3.TabIndex = 37;
            this.txtPipeName3.Click += new System.EventHandler(this.txtPipeName_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 36;
            this.label4.Text = "通道3名称：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPipeName2
            // 
            this.txtPipeName2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPipeName2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtPipeName2.Location = new System.Drawing.Point(115, 101);
            this.txtPipeName2.Name = "txtPipeName2";
            this.txtPipeName2.Size = new System.Drawing.Size(82, 21);
            this.txtPipeName2.TabIndex = 35;
            this.txtPipeName2.Click += new System.EventHandler(this.txtPipeName_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 34;
            this.label3.Text = "通道2名称：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPipeName1
            // 
            this.txtPipeName1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPipeName1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtPipeName1.Location = new System.Drawing.Point(115, 74);
            this.txtPipeName1.Name = "txtPipeName1";
            this.txtPipeName1.Size = new System.Drawing.Size(82, 21);
            this.txtPipeName1.TabIndex = 33;
            this.txtPipeName1.Click += new System.EventHandler(this.txtPipeName_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "通道1名称：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeviceID.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtDeviceID.Location = new System.Drawing.Point(115, 20);
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(197, 21);
            this.txtDeviceID.TabIndex = 31;
            this.txtDeviceID.Click += new System.EventHandler(this.txtPipeName_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "视频模块ID号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(225, 266);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(93, 23);
            this.btnAddNew.TabIndex = 31;
            this.btnAddNew.Text = "新增视频模块";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Visible = false;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // plEdit
            // 
            this.plEdit.Controls.Add(this.btnGetSetup);
            this.plEdit.Controls.Add(this.btnDelete);
            this.plEdit.Controls.Add(this.btnSave);
            this.plEdit.Location = new System.Drawing.Point(322, 265);
            this.plEdit.Name = "plEdit";
            this.plEdit.Size = new System.Drawing.Size(200, 24);
            this.plEdit.TabIndex = 32;
            this.plEdit.Visible = false;
            // 
            // btnGetSetup
            // 
            this.btnGetSetup.Location = new System.Drawing.Point(102, 1);
            this.btnGetSetup.Name = "btnGetSetup";
            this.btnGetSetup.Size = new System.Drawing.Size(99, 23);
            this.btnGetSetup.TabIndex = 20;
            this.btnGetSetup.Text = "视频模块配置";
            this.btnGetSetup.UseVisualStyleBackColor = true;
            this.btnGetSetup.Click += new System.EventHandler(this.btnComm_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(51, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(45, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(2, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(45, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // picPhoto
            // 
            this.picPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Location = new System.Drawing.Point(559, 286);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(320, 240);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPhoto.TabIndex = 34;
            this.picPhoto.TabStop = false;
            // 
            // frmVideoCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 556);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.plEdit);
            this.Controls.Add(this.btnAddNew);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gbComm);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tvDevice);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVideoCard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视频卡设置";
            this.Load += new System.EventHandler(this.frmVideoCard_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbComm.ResumeLayout(false);
            this.gbComm.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.plPackage.ResumeLayout(false);
            this.plPackage.PerformLayout();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.plEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
