/*
 * Runs an electronic door map: a background image in plMap carries door markers that can be
 * dragged, saved to the mMap and mMapDot tables, reopened, and used to send commands to door
 * terminals. A marker is either a bare PictureBox or a Panel holding that icon plus two labels.
 * Its Tag holds "terminal-door" numbers, its Name holds "terminal name-door name", and
 * AccessibleDescription holds the last state code. Context-menu actions and the refresh timer go
 * through SendTrans2013 and log each outcome with ToTable. TCP and UDP listener threads receive
 * pushed frames, decode them with ParseData and hand them to the UI thread through DoThreadSafe.
 * SetMenuEnabled and MoveEnable together decide which edits are allowed in each mode.
 */
using System;
using System.Threading;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using SpeechLib;

namespace IxroTia.Terminal
{
    /// <summary>
    ///屏幕的一个门点控件集成了图片、文字在内。
    ///
    ///图片类：通过TAG保存着终端号和门序号。NAME中有门状态，"0"-关闭，"1"通讯不成功，"2"-开启。通过tag和name来确定。
    ///个面板类：通过TAG保存着终端号和门序号。NAME中有门名称，以"门名称-终点名称"表示。
    ///</summary>
    public class frmElecMap : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbOpenMap;
        private System.Windows.Forms.ToolStripButton tbNewMap;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Holds the background image and every marker. Scrolling moves this panel as a whole, so
        /// marker Left/Top stay relative to the image and can be saved as map coordinates.
        /// </summary>
        private System.Windows.Forms.Panel plMap;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// At run time Tag holds the marker that was last right-clicked; delete, open, lock and
        /// reset read their target from it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem tmLoadImage;
        private System.Windows.Forms.ToolStripMenuItem tmAddDoor;
        private System.Windows.Forms.ToolStripMenuItem tmSaveMap;
        private System.Windows.Forms.ToolStripMenuItem tmDeleteMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Tag doubles as the refresh scope: null refreshes every marker on plMap, a PictureBox
        /// refreshes only that one.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tmRefreshStatus;
        private System.Windows.Forms.ToolStripMenuItem tmOpenDoor;
        private System.Windows.Forms.ToolStripMenuItem tmDeleteDoor;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem tmEditMap;
        private System.Windows.Forms.ToolStripMenuItem tmLockMap;
        /// <summary>
        /// Assigned to tabControl1 only while the map is locked or opened. tabPage1 uses ImageIndex
        /// 4, so its icon shows only in those modes.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Never shown; it only carries the yes/no answer given in tmAddDoor_Click while the new
        /// markers are built.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNeedLabel;
        /// <summary>
        /// Large marker icons. The code uses index 0 for closed, 1 for no reply, 2 for open or
        /// success and 3 for a refused command; imageList3 uses the same index layout.
        /// </summary>
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        /// <summary>
        /// Small counterparts of imageList2. Handlers tell the two sets apart by current image
        /// width (over 10 means large).
        /// </summary>
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nupRefreshTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkVoiceFlag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtListenPort;
        private System.Windows.Forms.Button btnListen;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.ToolStripMenuItem tmLock;
        private System.Windows.Forms.ToolStripMenuItem tmReset;
        /// <summary>
        /// The four column names are looked up by string in ToTable, so renaming a column there
        /// breaks row logging.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn OperaDoor;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperaStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperaTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;

        [DllImport("user32.dll", EntryPoint = "MessageBeep")]
        public static extern int MessageBeep(uint n);

        /// <summary>
        /// Copy of sTerminal loaded at form load. Open, refresh, lock, reset, login lookup and
        /// ParseData all select rows from it by TerminalNum.
        /// </summary>
        private DataTable dtTerminal = null;
        /// <summary>
        /// Set by a left press on a marker and cleared on mouse-up. Together with MoveEnable it
        /// decides whether the release moves the marker.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// True while the map is new or being edited, false after opening, locking or saving, which
        /// freezes marker positions.
        /// </summary>
        private bool MoveEnable = false;
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// Becomes true once any marker is dragged; on close it triggers the offer to save.
        /// </summary>
        private bool SaveFlag = false;
        /// <summary>
        /// The three tables are loaded when listening starts and disposed when it stops; ParseData
        /// reads them for pushed events.
        /// </summary>
        private DataTable dtCardType = null;
        private DataTable dtEmployee = null;
        private DataTable dtDoor = null;

        public frmElecMap() { InitializeComponent(); }

        //SQL文本中的单引号转义
        private static string SqlText(string s)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null becomes an empty string.
            return s == null ? "" : s.Replace("'", "''");
        }

        #region 菜单事件及其它

        /// <summary>
        /// Shares the grid width minus 50 pixels equally among the columns. Example: width 691 with
        /// 4 columns gives (691-50)/4 = 160 pixels each, using integer division.
        /// </summary>
        private void dgData_Resize(object sender, EventArgs e)
        {
            for (int i = 0; i < dgData.Columns.Count; i++) dgData.Columns[i].Width = (dgData.Width - 50) / dgData.Columns.Count;
        }

        private void tbNewMap_Click(object sender, EventArgs e)
        {
            // A new map starts only if an image was chosen. The tab title is cleared because an
            // empty title is what marks the map as unsaved for save and delete.
            if (this.GetImage())
                {
                    plMap.Controls.Clear();
                    tabControl1.ImageList = null;
                    tabControl1.TabPages[0].Text = "";
                    MoveEnable = true;
                    SetMenuEnabled(null, "New");
                }
        }
        /// <summary>
        /// Asks for a bmp or jpg, keeps its path in plMap.Tag and shows it as the background.
        /// Returns false on cancel, leaving the map untouched.
        /// </summary>
        private bool GetImage()
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "图片文件(*.jpg,*.bmp)|*.bmp;*.jpg";
            openFileDialog1.InitialDirectory = Application.StartupPath;
            //处理路径权限问题
            openFileDialog1.RestoreDirectory = true;
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                plMap.Tag = openFileDialog1.FileName;
                Image image = Image.FromFile(openFileDialog1.FileName);
                plMap.BackgroundImage = image;
                vScrollBar1.Visible = false;
                hScrollBar1.Visible = false;
                plMap.Left = 0;
                plMap.Top = 0;
                // Scroll bars appear only when the image is wider or taller than the bar tracks.
                // The panel then grows to the image size and each bar ranges over the overflow.
                // Example: an image 1200 wide against a 782-wide bar gives Maximum 418, and
                // scrolling moves plMap left by up to that amount.
                if (image.Width > hScrollBar1.Width || image.Height > vScrollBar1.Height)
                {
                    plMap.Width = image.Width;
                    plMap.Height = image.Height;
                    // Maximum and Value are set to 0 before the real Maximum is assigned, so each
                    // new image starts at the top-left and the panel and bar agree.
                    vScrollBar1.Minimum = 0;
                    vScrollBar1.Maximum = 0;
                    vScrollBar1.Value = 0;
                    vScrollBar1.Maximum = image.Height - vScrollBar1.Height;
                    vScrollBar1.Visible = true;
                    hScrollBar1.Minimum = 0;
                    hScrollBar1.Maximum = 0;
                    hScrollBar1.Value = 0;
                    hScrollBar1.Maximum = image.Width - hScrollBar1.Width;
                    hScrollBar1.Visible = true;

                }
                return true;
            }
            else
                return false;
        }

        private void plMap_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click on empty map space matters. It clears the single-marker refresh
            // target and opens the menu in the current mode. An enabled lock item means the map is
            // in edit mode.
            if (e.Button != MouseButtons.Right) return;
            tmRefreshStatus.Tag = null;
            cmMenu.Show((Control)sender, new Point(e.X, e.Y));
            if (tmLockMap.Enabled) SetMenuEnabled(plMap, "Edit"); else SetMenuEnabled(plMap, "Lock");
        }

        private void tmLoadImage_Click(object sender, EventArgs e)
        {
            // Replaces only the background; existing markers keep their positions.
            GetImage();
        }

        /// <summary>
        /// Adds markers for the terminals picked in frmTerminalList. TerminalNumShowList (display
        /// names) and TerminalNumList (numbers) are parallel comma lists, matched by index.
        /// </summary>
        private void tmAddDoor_Click(object sender, EventArgs e)
        {
            frmTerminalList dialog = new frmTerminalList();
            Cursor.Current = Cursors.WaitCursor;
            DialogResult dr = dialog.ShowDialog();
            Cursor.Current = Cursors.Default;
            if (dr != DialogResult.OK) return;
            chkNeedLabel.Checked = false;
            if (MessageBox.Show("新增的门点需要带标签吗？", "门点显示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) chkNeedLabel.Checked = true;
            string[] strArray = dialog.TerminalNumShowList.Split(',');
            for (int i = 0; i < strArray.Length; i++)
            {
                if (chkNeedLabel.Checked)
                {
                    // Labelled markers are laid out 95 pixels apart on row 75, bare icons 25
                    // pixels apart on row 28. Example: the third pick (i = 2) goes to (285,75) or
                    // to (75,28).
                    Point p = new Point(95 * (i + 1), 75);
                    Panel pl = AddNewPanel(dialog.TerminalNumShowList.Split(',')[i], dialog.TerminalNumList.Split(',')[i], p);
                    // Markers whose tag is already on the map are skipped, so re-adding a door
                    // does not duplicate it.
                    if (!CheckExist(pl)) GetCurrPanel().Controls.Add(pl);
                }
                else
                {
                    Point p = new Point(25 * (i + 1), 28);
                    PictureBox pic = AddNewPoint(dialog.TerminalNumShowList.Split(',')[i], dialog.TerminalNumList.Split(',')[i], p);
                    if (!CheckExist(pic)) GetCurrPanel().Controls.Add(pic);
                }
            }
            // New markers can be dragged at once, even if the map had been locked.
            MoveEnable = true;
        }

        //添加一个门点(图标式)
        private PictureBox AddNewPoint(string picName, string picTag, Point p)
        {
            PictureBox pbControler = new PictureBox();
            pbControler.BackColor = Color.Transparent;
            pbControler.Name = picName;
            pbControler.Tag = picTag;
            pbControler.Image = imageList3.Images[0];
            pbControler.AccessibleDescription = "0";
            pbControler.Location = p;
            pbControler.SizeMode = PictureBoxSizeMode.AutoSize;
            pbControler.MouseUp += new MouseEventHandler(ComponentsMouseUp);
            pbControler.MouseMove += new MouseEventHandler(ComponentsMouseMove);
            pbControler.MouseDown += new MouseEventHandler(ComponentsMouseDown);
            return pbControler;
        }

        //添加一个门点（文字式）picTag表示终端编号-门序号
        private Panel AddNewPanel(string plName, string plTag, Point p)
        {
            PictureBox pbControler = new PictureBox();
            pbControler.Image = imageList2.Images[0];
            pbControler.AccessibleDescription = "0";
            pbControler.Location = new Point(33, 3);
            pbControler.Name = plName;
            pbControler.Tag = plTag;
            pbControler.Size = new Size(28, 28);
            pbControler.SizeMode = PictureBoxSizeMode.AutoSize;
            pbControler.TabIndex = 0;
            pbControler.TabStop = false;
            pbControler.MouseUp += new MouseEventHandler(ComponentsMouseUp);
            pbControler.MouseMove += new MouseEventHandler(ComponentsMouseMove);
            pbControler.MouseDown += new MouseEventHandler(ComponentsMouseDown);
            Label plDoor = new Label();
            plDoor.Location = new Point(5, 34);
            plDoor.Name = plName.Split('-')[0];
            plDoor.Text = plName.Split('-')[0];
            // Every child and the panel itself carry the same tag, so CheckExist finds a labelled
            // marker through any of its parts.
            plDoor.Tag = plTag;
            plDoor.Size = new Size(85, 21);
            plDoor.TabIndex = 1;
            plDoor.TextAlign = ContentAlignment.MiddleCenter;
            Label plName_ = new Label();
            plName_.Location = new Point(5, 55);
            plName_.Name = plName.Split('-')[1];
            plName_.Text = plName.Split('-')[1];
            plName_.Tag = plTag;
            plName_.Size = new Size(85, 21);
            plName_.TabIndex = 2;
            plName_.TextAlign = ContentAlignment.MiddleCenter;
            Panel pl = new Panel();
            pl.Controls.Add(plDoor);
            pl.Controls.Add(plName_);
            pl.Controls.Add(pbControler);
            pl.Location = p;
            pl.Name = plName;
            pl.Tag = plTag;
            pl.Size = new Size(95, 85);
            pl.TabIndex = 0;
            pl.MouseMove += new MouseEventHandler(plMouseMove);
            pl.MouseLeave += new System.EventHandler(plMouseLeave);
          
            return pl;
        }

        private void plMouseMove(object sender, MouseEventArgs e)
        {
        }
        private void plMouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the move cursor only while a left button is held in edit mode. Any such move
        /// counts as an unsaved change. The tooltip shows the marker's Name.
        /// </summary>
        private void ComponentsMouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown && MoveEnable)
            {
                Cursor.Current = Cursors.SizeAll;
                SaveFlag = true;
            }
            else
                Cursor.Current = Cursors.Hand;
            toolTip1.SetToolTip((Control)sender, ((Control)sender).Name);
        }

        private void ComponentsMouseUp(object sender, MouseEventArgs e)
        {
            // The mouse position is relative to the icon, so the offset puts the icon's centre
            // where the button was released. Example: a 24-wide icon released at X = 40 moves
            // right by 40 - 12 = 28. For an icon inside a labelled panel, the panel moves instead.
            if (isMouseDown && MoveEnable) //鼠标按钮放开、拖动结束
            {
                if (((Control)sender).Parent.Name.Equals("plMap"))
                {
                    ((Control)sender).Left += e.X - ((Control)sender).Width / 2;
                    ((Control)sender).Top += e.Y - ((Control)sender).Height / 2;
                }
                else
                {
                    ((Control)sender).Parent.Left += e.X - ((Control)sender).Width / 2;
                    ((Control)sender).Parent.Top += e.Y - ((Control)sender).Height / 2;
                }
            }
            isMouseDown = false;
        }

        /// <summary>
        /// The left button arms a drag. Any other button opens the menu for this marker and stores
        /// it as both the refresh target and the command target. Only icons carry this handler, so
        /// the PictureBox cast holds.
        /// </summary>
        private void ComponentsMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) //是否用鼠标按下
            {
                isMouseDown = true;
            }
            else
            {
                isMouseDown = false;
                tmRefreshStatus.Tag = (Control)sender;
                cmMenu.Tag = (Control)sender;
                cmMenu.Show((Control)sender, new Point(e.X, e.Y));
                if (tmLockMap.Enabled) SetMenuEnabled((PictureBox)sender, "Edit"); else SetMenuEnabled((PictureBox)sender, "Lock");
            }

        }

        /// <summary>
        /// Returns the first Panel placed directly on the selected tab, which in this layout is
        /// plMap; null when none exists.
        /// </summary>
        private Panel GetCurrPanel()
        {
            if (tabControl1.TabPages.Count == 0) return null;
            foreach (Control ctr in tabControl1.SelectedTab.Controls)
                if (ctr is Panel) return (Panel)ctr;
            return null;

        }

        /// <summary>
        /// Scans the direct children of plMap, both icons and labelled panels, for a tag that
        /// starts with the new marker's tag. Matching is by prefix, so a new "1-1" counts as
        /// present when "1-10" is on the map.
        /// </summary>
        private bool CheckExist(PictureBox Pic)
        {
            foreach (Control ctr in tabControl1.SelectedTab.Controls)       //先找Panel
                if (ctr is Panel)
                {
                    Panel pl = (Panel)ctr;
                    foreach (Control plctr in pl.Controls)
                        if (plctr.Tag.ToString().StartsWith(Pic.Tag.ToString())) return true;
                }
            return false;
        }

        /// <summary>
        /// Same scan as the PictureBox overload, keyed on the labelled panel's tag.
        /// </summary>
        private bool CheckExist(Panel pl)
        {
            foreach (Control ctr in tabControl1.SelectedTab.Controls)
                if (ctr is Panel)
                {
                    Panel Pl = (Panel)ctr;
                    foreach (Control plctr in Pl.Controls)
                        if (plctr.Tag.ToString().StartsWith(pl.Tag.ToString())) return true;
                }
            return false;
        }

        #endregion

        /// <summary>
        /// Starts in edit mode with Logo.png as a placeholder background.
        /// </summary>
        private void frmElecMap_Load(object sender, EventArgs e)
        {
            MoveEnable = true;
            Image image = Image.FromFile(Path.Combine(Application.StartupPath, "Logo.png"));
            plMap.BackgroundImage = image;

            //添加检查字段及数据处理
            try
            {
                string[] cmdText = new string[2];
                cmdText[0] = "ALTER TABLE sSystemPara ADD RefreshTime int null";
                cmdText[1] = "Update sSystemPara Set RefreshTime = 5";
                dal.ExecSQL(cmdText);
                cmdText[0] = "ALTER TABLE sSystemPara ADD VoiceFlag bit null";
                cmdText[1] = "Update sSystemPara Set VoiceFlag = 0";
                dal.ExecSQL(cmdText);
            }
            catch { }

            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Setting these controls fires their change handlers, which write the values back
                // and set timer1.Interval. A stored RefreshTime above the control's maximum of 60
                // makes this assignment throw.
                nupRefreshTime.Value = Convert.ToDecimal(ds.Tables[0].Rows[0]["RefreshTime"]);
                chkVoiceFlag.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0]["VoiceFlag"]);
            }

            gFunction.NormalFunction funN = new gFunction.NormalFunction();
            // Lock and reset stay hidden unless the version string has this prefix.
            if (funN.GetVersion().StartsWith("78786"))
            {
                tmLock.Visible = true;
                tmReset.Visible = true;
            }
            // The terminal table is read once here. Terminals added later are not seen until the
            // form is reopened.
            dtTerminal = dal.GetDataSet("Select * from sTerminal").Tables[0];
        }
        private void frmElecMap_Closed(object sender, EventArgs e)
        {
          try
            {
                // Offers to save only after a drag. The listener is stopped through
                // btnListen_Click, and its button caption is the only record that listening is on.
                if (SaveFlag)
                {
                    if (MessageBox.Show("需要保存地图吗？", "退出地图", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        tmSaveMap_Click(sender, e);
                }
                if (btnListen.Text.Equals("暂停侦听") && thThreadRead != null) //停止侦听模块
                {
                    btnListen_Click(sender, e);
                } 
            }
            catch { }
        }



        #region 地图的打开、编辑和保存

        /// <summary>
        /// Loads the chosen map by name. Dialog cancel leaves everything as it was; otherwise all
        /// markers are cleared first.
        /// </summary>
        private void tbOpenMap_Click(object sender, EventArgs e)
        {
            frmElecMapList dialog = new frmElecMapList();
            if (dialog.ShowDialog() == DialogResult.Cancel) return;
            toolStripStatusLabel1.Text = "正在加载地图信息，请稍候……";
            plMap.Controls.Clear();
            DataSet ds = dal.GetDataSet("Select * from mMap Where MapName = '" + SqlText(dialog.MapName) + "'");
            DataSet dsDot;
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                string sMapName = dr["MapName"].ToString();
                // The tab title becomes the loaded name, which save uses as the default name and
                // delete uses as the key.
                tabControl1.TabPages[0].Text = sMapName;
                if (!(dr["ImageData"] is System.DBNull))
                {
                    byte[] picbyte = (byte[])dr["ImageData"];
                    // The stream is left open because Image.FromStream needs it for as long as the
                    // image lives.
                    MemoryStream ms = new MemoryStream(picbyte);
                    Image image = Image.FromStream(ms);
                    plMap.BackgroundImage = image;
                    vScrollBar1.Visible = false;
                    hScrollBar1.Visible = false;
                    plMap.Left = 0;
                    plMap.Top = 0;
                    // Same scroll-bar setup as GetImage, applied to the stored image size.
                    if (image.Width > hScrollBar1.Width || image.Height > vScrollBar1.Height)
                    {
                        plMap.Width = image.Width;
                        plMap.Height = image.Height;
                        vScrollBar1.Maximum = 0;
                        vScrollBar1.Minimum = 0;
                        vScrollBar1.Value = 0;
                        vScrollBar1.Maximum = image.Height - vScrollBar1.Height;
                        vScrollBar1.Visible = true;
                        hScrollBar1.Maximum = 0;
                        hScrollBar1.Minimum = 0;
                        hScrollBar1.Value = 0;
                        hScrollBar1.Maximum = image.Width - hScrollBar1.Width;
                        hScrollBar1.Visible = true;
                    }
                }
                dsDot = dal.GetDataSet("Select * from mMapDot Where MapName = '" + SqlText(sMapName) + "'");
                for (int i = 0; i < dsDot.Tables[0].Rows.Count; i++)
                {
                    dr = dsDot.Tables[0].Rows[i];
                    // HaveLabel picks the marker form. The saved X and Y are restored as the
                    // marker's Left and Top inside plMap.
                    if ((bool)dr["HaveLabel"])
                    {
                        Panel pl = AddNewPanel(dr["TerminalName"] + "-" + dr["DoorName"], dr["TerminalNum"] + "-" + dr["DoorNum"], new Point((int)dr["X"], (int)dr["Y"]));
                        GetCurrPanel().Controls.Add(pl);
                    }
                    else
                    {
                        PictureBox pic = AddNewPoint(dr["TerminalName"] + "-" + dr["DoorName"], dr["TerminalNum"] + "-" + dr["DoorNum"], new Point((int)dr["X"], (int)dr["Y"]));
                        GetCurrPanel().Controls.Add(pic);
                    }
                }
                dsDot.Dispose();
            }
            ds.Dispose();

            toolStripStatusLabel1.Text = "";
            // An opened map comes up locked: no dragging, lock icon shown, menu in Open mode.
            MoveEnable = false;
            tabControl1.ImageList = imageList1;
            SetMenuEnabled(null, "Open");
        }

        /// <summary>
        /// Unlocks the map for editing and hides the lock icon.
        /// </summary>
        private void tmEditMap_Click(object sender, EventArgs e)
        {
            MoveEnable = true;
            tabControl1.ImageList = null;
            SetMenuEnabled(plMap, "Edit");
        }

        /// <summary>
        /// Freezes marker positions and shows the lock icon; remote commands stay available.
        /// </summary>
        private void tmLockMap_Click(object sender, EventArgs e)
        {
            MoveEnable = false;
            tabControl1.ImageList = imageList1;
            SetMenuEnabled(plMap, "Lock");
        }

        /// <summary>
        /// Saves the background and all markers under a name the user enters. A background is
        /// required. The default name is "新地图" plus a timestamp when the map is unsaved, otherwise
        /// its current title.
        /// </summary>
        private void tmSaveMap_Click(object sender, EventArgs e)
        {
            if (GetCurrPanel().BackgroundImage == null)
            {
                MessageBox.Show("请先加载地图底图！", "保存地图", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定保存当前地图吗？", "保存地图", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            IxroTia.Tools.frmInputBox pInput = new IxroTia.Tools.frmInputBox();
            pInput.DefaultText = tabControl1.TabPages[0].Text.Length == 0 ? "新地图" + DateTime.Now.ToString("yyyyMMddHHmmss") : tabControl1.TabPages[0].Text;
            pInput.Caption = "保存地图";
            pInput.Prompt = "地图的名称：";
            pInput.MaxLength = 25;
            if (pInput.ShowDialog() != DialogResult.OK) return;
            string strMapName = pInput.InputText.Trim();
            // The overwrite warning appears only when the entered name differs from the open map's
            // name but already exists. Re-saving under the same name replaces it silently.
            if (strMapName != tabControl1.SelectedTab.Text)
            {
                DataSet ds = dal.GetDataSet("Select * from mMap where MapName = '" + SqlText(strMapName) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                    if (MessageBox.Show(strMapName + " 已经存在，确定重新保存该地图吗？", "保存地图", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                ds.Dispose();
            }

            // The same save runs against SQL Server or Access, depending on the configured
            // database.
            if (gFunction.Reg.isNet_DataBase())
            {
                using (SqlConnection myConnection = new SqlConnection(SQLDAL.SQLHelper.GetConnectionString()))
                {
                    try
                    {
                        string sql = "Insert into mMap(MapName,ImageData) Values(@MapName,@ImageData)";
                        SqlCommand myCommand = new SqlCommand(sql, myConnection);

                        SqlParameter param = new SqlParameter("@MapName", SqlDbType.VarChar, 50);
                        param.Value = strMapName;
                        myCommand.Parameters.Add(param);
                        // The background is always re-encoded as JPEG, whatever format it was
                        // loaded from.
                        SqlParameter paramGif = new SqlParameter("@ImageData", SqlDbType.Binary);
                        MemoryStream ms = new MemoryStream();
                        GetCurrPanel().BackgroundImage.Save(ms, ImageFormat.Jpeg);
                        byte[] picByte = new byte[ms.Length];
                        ms.Position = 0;
                        ms.Read(picByte, 0, Convert.ToInt32(ms.Length));
                        paramGif.Value = picByte;
                        myCommand.Parameters.Add(paramGif);

                        myConnection.Open();
                        // Old dots, old map row and the new map row are deleted and inserted in
                        // one transaction, so a failed insert keeps the previous map.
                        SqlTransaction myTrans = myConnection.BeginTransaction();
                        myCommand.Transaction = myTrans;
                        SqlCommand delCommand = new SqlCommand("Delete from mMapDot where MapName ='" + SqlText(strMapName) + "'", myConnection, myTrans);
                        delCommand.ExecuteNonQuery();
                        delCommand.CommandText = "Delete from mMap where MapName ='" + SqlText(strMapName) + "'";
                        delCommand.ExecuteNonQuery();
                        int i = myCommand.ExecuteNonQuery();
                        myTrans.Commit();
                        myConnection.Close();
                        tabControl1.SelectedTab.Text = strMapName;
                    }
                    catch (Exception Error)
                    {
                        MessageBox.Show("地图保存失败！具体原因：" + Error.Message, "保存地图", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            else
            {
                using (OleDbConnection myConnection = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
                {
                    try
                    {
                        // OleDb binds parameters by position, not by name, so the order of the Add
                        // calls must match the placeholders in the SQL.
                        string sql = "Insert into mMap(MapName,ImageData) Values(@MapName,@ImageData)";
                        OleDbCommand myCommand = new OleDbCommand(sql, myConnection);

                        OleDbParameter param = new OleDbParameter("@MapName", OleDbType.VarChar, 50);
                        param.Value = strMapName;
                        myCommand.Parameters.Add(param);
                        OleDbParameter paramGif = new OleDbParameter("@ImageData", OleDbType.Binary);
                        MemoryStream ms = new MemoryStream();
                        GetCurrPanel().BackgroundImage.Save(ms, ImageFormat.Jpeg);
                        byte[] picByte = new byte[ms.Length];
                        ms.Position = 0;
                        ms.Read(picByte, 0, Convert.ToInt32(ms.Length));
                        paramGif.Value = picByte;
                        myCommand.Parameters.Add(paramGif);

                        myConnection.Open();
                        OleDbTransaction myTrans = myConnection.BeginTransaction();
                        myCommand.Transaction = myTrans;
                        OleDbCommand delCommand = new OleDbCommand("Delete from mMapDot where MapName ='" + SqlText(strMapName) + "'", myConnection, myTrans);
                        delCommand.ExecuteNonQuery();
                        delCommand.CommandText = "Delete from mMap where MapName ='" + SqlText(strMapName) + "'";
                        delCommand.ExecuteNonQuery();
                        int i = myCommand.ExecuteNonQuery();
                        myTrans.Commit();
                        myConnection.Close();
                        tabControl1.SelectedTab.Text = strMapName;
                    }
                    catch (Exception Error)
                    {
                        MessageBox.Show("地图保存失败！具体原因：" + Error.Message, "保存地图", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            // Marker rows are written one statement at a time after the map transaction has
            // committed. Tag parts go into the SQL unquoted, so both must be numeric once
            // underscores are removed. Example: an icon with Tag "10203-2" and Name "Hall-East" at
            // (120,45) stores 10203,'Hall',2,'East',120,45,0.
            foreach (Control ctr in GetCurrPanel().Controls)
            {
                if (ctr is PictureBox)
                {
                    string tNum = ctr.Tag.ToString().Split('-')[0].Replace("_", "");
                    string tName = ctr.Name.Split('-')[0];
                    string dNum = ctr.Tag.ToString().Split('-')[1];
                    string dName = ctr.Name.Split('-')[1];
                    string sql = "Insert into mMapDot(MapName,TerminalNum,TerminalName,DoorNum,DoorName,X,Y,HaveLabel) Values(";
                    sql += "'" + SqlText(strMapName) + "'," + tNum + ",'" + SqlText(tName) + "',";
                    sql += dNum + ",'" + SqlText(dName) + "'," + ctr.Left + "," + ctr.Top + ",0)";
                    dal.ExecSQL(sql);
                }
                else if (ctr is Panel)
                {
                    string tNum = ctr.Tag.ToString().Split('-')[0].Replace("_", "");
                    string tName = ctr.Name.Split('-')[0];
                    string dNum = ctr.Tag.ToString().Split('-')[1];
                    string dName = ctr.Name.Split('-')[1];
                    string sql = "Insert into mMapDot(MapName,TerminalNum,TerminalName,DoorNum,DoorName,X,Y,HaveLabel) Values(";
                    sql += "'" + SqlText(strMapName) + "'," + tNum + ",'" + SqlText(tName) + "',";
                    sql += dNum + ",'" + SqlText(dName) + "'," + ctr.Left + "," + ctr.Top + ",1)";
                    dal.ExecSQL(sql);
                }
            }
            MessageBox.Show("地图保存成功！", "保存地图", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // After a save the map returns to the locked Open mode.
            MoveEnable = false;
            tabControl1.ImageList = imageList1;
            SetMenuEnabled(null, "Open");
        }

        /// <summary>
        /// Removes the target marker from the screen only; the database changes at the next save.
        /// An icon inside a labelled panel takes its whole panel with it.
        /// </summary>
        private void tmDeleteDoor_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定从本地图中移除 [" + ((Control)cmMenu.Tag).Name + "] 门点吗？", "移除门点", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            if (((Control)cmMenu.Tag).Parent.Name.Equals("plMap")) ((Control)cmMenu.Tag).Parent.Controls.Remove((Control)cmMenu.Tag);
            else ((Control)cmMenu.Tag).Parent.Parent.Controls.Remove(((Control)cmMenu.Tag).Parent);
        }

        /// <summary>
        /// Sends the remote open command to the door of the right-clicked marker. The door number
        /// in the tag is made zero-based. Example: Tag "10203-2" gives terminal 10203 and index 1,
        /// which becomes 2 under the "2009" version prefix.
        /// </summary>
        private void tmOpenDoor_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            PictureBox cr = (PictureBox)cmMenu.Tag;
            int tNum = Convert.ToInt32(cr.Tag.ToString().Split('-')[0]);
            int drNum = Convert.ToInt32(cr.Tag.ToString().Split('-')[1]) - 1;
            gFunction.NormalFunction funN = new gFunction.NormalFunction();
            if (funN.GetVersion().StartsWith("2009")) drNum = drNum * 2;
            string pName = cr.Name.ToString().Split('-')[0];
            string dName = cr.Name.ToString().Split('-')[1];
            DataRow[] drs = dtTerminal.Select("TerminalNum = " + tNum);
            // A terminal missing from dtTerminal ends the command without any message.
            if (drs.Length == 0)
            {
                tmRefreshStatus.Tag = null;
                Cursor.Current = Cursors.Default;
                return;
            }
            DataRow tBase = drs[0];
            //本地
            string xtComID = tBase["tComID"].ToString();
            string xtComSetting = tBase["BaudRate"].ToString();
            string xInnerVersion = tBase["InnerVersion"].ToString(); //内部版本号（适应不同的终端产品返回码）
            //
            byte[] RecvData = SendTrans2013(gFunction.Match.IsValidIP(xtComID), tNum, xtComID, xtComSetting, Convert.ToInt32(tBase["PortNum"]), (int)0x51, drNum, xInnerVersion);
            // No reply marks the marker "1" with the no-reply icon and logs the failure.
            if (RecvData == null)
            {
                MessageBox.Show("通讯不成功！", "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (cr.Image.Width > 10) cr.Image = imageList2.Images[1];
                else cr.Image = imageList3.Images[1];
                cr.AccessibleDescription = "1";
                ToTable(pName + "-" + dName, "通讯不成功！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
            }
            else if (tNum.ToString().Substring(1, 1).Equals("7")) //特殊开门（返回码含义不同）
            {
                MessageBox.Show("远程开门：" + RecvData[0].ToString().Replace("1", "成功！").Replace("2", "紧急闭锁中不能使用开门！").Replace("3", "双开中不能使用开门！").Replace("4", "互锁不通过！"), "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (RecvData[0] == (int)1)
                {
                    if (cr.Image.Width > 10) cr.Image = imageList2.Images[2];
                    else cr.Image = imageList3.Images[2];
                    cr.AccessibleDescription = "2";
                }
                else
                {
                    if (cr.Image.Width > 10) cr.Image = imageList2.Images[3];
                    else cr.Image = imageList3.Images[3];
                    cr.AccessibleDescription = "3";
                }
                ToTable(pName + "-" + dName, RecvData[0].ToString().Replace("1", "成功！").Replace("2", "紧急闭锁中不能使用开门！").Replace("3", "双开中不能使用开门！").Replace("4", "互锁不通过！"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");

            }
            else
            {
                // For other terminals a one-byte reply is reported as success. A longer reply
                // succeeds only when it starts with 5 followed by 0x33.
                if (RecvData.Length == 1)
                {
                    string xMessage = RecvData[0].ToString().Replace("1", "成功！").Replace("4", "互锁不通过！");
                    MessageBox.Show("远程开门：" + xMessage, "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ToTable(pName + "-" + dName, "远程开门" + xMessage + "！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                    if (cr.Image.Width > 10) cr.Image = imageList2.Images[2];
                    else cr.Image = imageList3.Images[2];
                    cr.AccessibleDescription = "2";
                }
                else
                {
                    if (RecvData[0] == (int)5 && RecvData[1] == 0x33)
                    {
                        MessageBox.Show("操作成功！", "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ToTable(pName + "-" + dName, "远程开门成功！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                        if (cr.Image.Width > 10) cr.Image = imageList2.Images[2];
                        else cr.Image = imageList3.Images[2];
                        cr.AccessibleDescription = "2";
                    }
                    else
                    {
                        MessageBox.Show("操作失败！", "远程开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ToTable(pName + "-" + dName, "远程开门失败！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                        if (cr.Image.Width > 10) cr.Image = imageList2.Images[3];
                        else cr.Image = imageList3.Images[3];
                        cr.AccessibleDescription = "3";
                    }
                }
            }

            tmRefreshStatus.Tag = null;
            Cursor.Current = Cursors.Default;
        }

        //门状态列表，UDP数据转换和开门结果共用。
        private void ToTable(string OperaDoor, string OperaStatus, string OperaTime, string Remark)
        {
            DataGridViewRow tmpRow = dgData.Rows[dgData.Rows.Add()];
            tmpRow.Cells["OperaDoor"].Value = OperaDoor;
            tmpRow.Cells["OperaStatus"].Value = OperaStatus;
            tmpRow.Cells["OperaTime"].Value = OperaTime;
            tmpRow.Cells["Remark"].Value = Remark;
            dgData.ClearSelection();
            dgData.Rows[dgData.Rows.Count - 1].Selected = true;
            dgData.CurrentCell = dgData.Rows[dgData.Rows.Count - 1].Cells[0];
        }

        /// <summary>
        /// Polls door state: one marker if tmRefreshStatus.Tag holds one, otherwise every marker on
        /// plMap.
        /// </summary>
        private void tmRefreshStatus_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                PictureBox[] pic = null;
                if (tmRefreshStatus.Tag == null)
                {
                    // One slot per plMap child: the icon itself, or the first PictureBox inside a
                    // labelled panel.
                    pic = new PictureBox[plMap.Controls.Count];
                    for (int i = 0; i < plMap.Controls.Count; i++)
                    {
                        if (plMap.Controls[i] is PictureBox) pic[i] = (PictureBox)plMap.Controls[i];
                        else if (plMap.Controls[i] is Panel)
                        {
                            foreach (Control ctr in plMap.Controls[i].Controls)
                            {
                                if (ctr is PictureBox)
                                {
                                    pic[i] = (PictureBox)ctr;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    pic = new PictureBox[1];
                    pic[0] = (PictureBox)tmRefreshStatus.Tag;
                }
                for (int i = 0; i < pic.Length; i++)
                {
                    PictureBox cr = pic[i];
                    string xType = "";
                    int tNum = Convert.ToInt32(cr.Tag.ToString().Split('-')[0].Replace("_", ""));
                    int drNum = Convert.ToInt32(cr.Tag.ToString().Split('-')[1]) - 1;
                    string pName = cr.Name.ToString().Split('-')[0];
                    string dName = cr.Name.ToString().Split('-')[1];
                    DataRow[] drs = dtTerminal.Select("TerminalNum = " + tNum);
                    if (drs.Length > 0)
                    {
                        DataRow tBase = drs[0];
                        //本地
                        string xtComID = tBase["tComID"].ToString();
                        string xtComSetting = tBase["BaudRate"].ToString();
                        string xInnerVersion = tBase["InnerVersion"].ToString(); //内部版本号（适应不同的终端产品返回码）
                        //
                        byte[] RecvData = SendTrans2013(gFunction.Match.IsValidIP(xtComID), tNum, xtComID, xtComSetting, Convert.ToInt32(tBase["PortNum"]), (int)0x37, 0, xInnerVersion);
                        if (RecvData == null)
                        {
                            if (cr.Image.Width > 10) cr.Image = imageList2.Images[1];
                            else cr.Image = imageList3.Images[1];
                            xType = "1";
                            ToTable(pName + "-" + dName, "通讯不成功！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                        }
                        else
                        {
                            // Byte 0 of the reply is read as 8 bits, with bit 0 for door 1.
                            // Example: 0x05 gives "00000101", so door 1 (index 0, character 7) is
                            // open and door 2 (character 6) is closed. A door index above 7
                            // throws.
                            string binaryType = Convert.ToString(RecvData[0], 2).PadLeft(8, '0');
                            if (binaryType.Substring(7 - drNum, 1).Equals("0"))
                            {
                                if (cr.Image.Width > 10) cr.Image = imageList2.Images[0];
                                else cr.Image = imageList3.Images[0];
                                xType = "0";
                                ToTable(pName + "-" + dName, "处于关闭状态！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                            }
                            else
                            {
                                if (cr.Image.Width > 10) cr.Image = imageList2.Images[2];
                                else cr.Image = imageList3.Images[2];
                                xType = "2";
                                ToTable(pName + "-" + dName, "处于开启状态！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                            }
                        }
                    }
                    // xType stays empty when the terminal has no row, so that marker's state code
                    // is cleared.
                    if (xType != cr.AccessibleDescription) //状态有变化
                    {
                        cr.AccessibleDescription = xType;
                    }
                    // Each marker and the grid are repainted inside the loop so changes appear
                    // during a long poll. An exception ends the pass for the remaining markers.
                    cr.Refresh();
                    dgData.Refresh();
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void tmDeleteMap_Click(object sender, EventArgs e)
        {
            // An empty tab title means the map was never saved, so there is nothing to delete.
            if (tabControl1.TabPages[0].Text.Length == 0)
            {
                MessageBox.Show("地图信息尚未保存，不允许被删除！", "删除地图", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定删除 [" + tabControl1.TabPages[0].Text + "] 地图吗？", "删除地图", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            string strMapName = tabControl1.TabPages[0].Text;
            string[] strSql = new string[2];
            strSql[0] = "Delete from mMapDot where MapName ='" + SqlText(strMapName) + "'";
            strSql[1] = "Delete from mMap where MapName ='" + SqlText(strMapName) + "'";
            // Dots and then the map row are deleted. The form resets to a blank new map only when
            // the data layer reports rows affected.
            if (dal.ExecSQL(strSql) > 0)
            {
                MessageBox.Show("地图删除成功！", "删除地图", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MoveEnable = true;
                plMap.Controls.Clear();
                plMap.BackgroundImage = null;
                tabControl1.ImageList = null;
                tabControl1.TabPages[0].Text = "";
                SetMenuEnabled(null, "New");
            }
            else
            {
                MessageBox.Show("没有地图信息被删除！", "删除地图", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets context-menu items for the Open, New, Edit or Lock mode. In Edit and Lock, a
        /// PictureBox target enables door commands and a Panel target (plMap) disables them.
        /// </summary>
        private void SetMenuEnabled(Control cl, string xType)
        {
            switch (xType)
            {
                case "Open":
                    tmLoadImage.Enabled = false;
                    tmAddDoor.Enabled = false;
                    tmDeleteDoor.Enabled = false;
                    tmSaveMap.Enabled = false;
                    tmDeleteMap.Enabled = true;
                    tmLockMap.Enabled = false;
                    tmEditMap.Enabled = true;
                    tmRefreshStatus.Enabled = true;
                    tmOpenDoor.Enabled = false;
                    break;
                case "New":
                    tmLoadImage.Enabled = true;
                    tmAddDoor.Enabled = true;
                    tmDeleteMap.Enabled = false;
                    tmSaveMap.Enabled = true;
                    tmDeleteMap.Enabled = false;
                    tmLockMap.Enabled = true;
                    tmEditMap.Enabled = false;
                    tmRefreshStatus.Enabled = true;
                    tmOpenDoor.Enabled = false;
                    break;
                case "Edit":
                    tmLoadImage.Enabled = true;
                    tmAddDoor.Enabled = true;
                    tmDeleteDoor.Enabled = true;
                    tmSaveMap.Enabled = true;
                    tmDeleteMap.Enabled = false;
                    tmLockMap.Enabled = true;
                    tmEditMap.Enabled = false;
                    tmRefreshStatus.Enabled = true;
                    if (cl is PictureBox)
                    {
                        tmDeleteDoor.Enabled = true;
                        tmOpenDoor.Enabled = true;
                    }
                    else if (cl is Panel)
                    {
                        tmDeleteDoor.Enabled = false;
                        tmOpenDoor.Enabled = false;
                    }
                    break;
                case "Lock":
                    tmLoadImage.Enabled = false;
                    tmAddDoor.Enabled = false;
                    tmDeleteDoor.Enabled = false;
                    tmSaveMap.Enabled = false;
                    tmDeleteMap.Enabled = true;
                    tmLockMap.Enabled = false;
                    tmEditMap.Enabled = true;
                    tmRefreshStatus.Enabled = true;
                    if (cl is PictureBox)
                    {
                        tmOpenDoor.Enabled = true;
                    } 
                    else if (cl is Panel) tmOpenDoor.Enabled = false;
                    break;
            }
            // Applied after every mode: refresh is enabled only when plMap holds at least one
            // marker, and lock and reset follow the open-door item.
            tmRefreshStatus.Enabled = Convert.ToBoolean(plMap.Controls.Count);
            tmLock.Enabled = tmOpenDoor.Enabled;
            tmReset.Enabled = tmOpenDoor.Enabled;
        }

        #endregion

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Scroll values move plMap the opposite way, so bar value 100 places the image 100
            // pixels left.
            plMap.Left = -hScrollBar1.Value;
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            plMap.Top = -vScrollBar1.Value;
        }
        /// <summary>
        /// Stores the interval and converts seconds to milliseconds, e.g. 5 gives 5000. Zero is
        /// stored but leaves the timer interval unchanged.
        /// </summary>
        private void nupRefreshTime_ValueChanged(object sender, EventArgs e)
        {
            dal.ExecSQL("Update sSystemPara Set RefreshTime = " + nupRefreshTime.Value);
            if (nupRefreshTime.Value > 0) timer1.Interval = System.Convert.ToInt32(nupRefreshTime.Value * 1000);
        }

        /// <summary>
        /// The timer is stopped while the poll runs and restarted afterwards, so each interval
        /// counts from the end of the previous poll. The photo is reset to NoPhoto.gif on every
        /// tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            tsInfo.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
            picPhoto.Image = Image.FromFile(Path.Combine(Application.StartupPath, "NoPhoto.gif"));
            // A single-marker target chosen from the menu is set aside so the timed poll covers
            // all markers, then put back.
            object xTag = tmRefreshStatus.Tag;
            tmRefreshStatus.Tag = null;
            tmRefreshStatus_Click(sender, e);
            tmRefreshStatus.Tag = xTag;
            timer1.Enabled = true;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The caption prefix holds the on/off state. The interval cannot be edited while auto
            // refresh runs.
            if (btnRefresh.Text.StartsWith("开启"))
            {
                btnRefresh.Text = btnRefresh.Text.Replace("开启", "关闭");
                nupRefreshTime.Enabled = false;
                timer1.Enabled = true;
            }
            else
            {
                btnRefresh.Text = btnRefresh.Text.Replace("关闭", "开启");
                nupRefreshTime.Enabled = true;
                timer1.Enabled = false;
            }
        }
        private void chkVoiceFlag_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 0 or 1. ParseData reads the checkbox directly to decide whether to play
            // warning sounds.
            dal.ExecSQL("Update sSystemPara Set VoiceFlag = " + Convert.ToInt32(chkVoiceFlag.Checked));
        }

        #region UDP信息处理
        //侦听监控---------------------------------------------------------------------

        private Thread thThreadUDP = null;
        /// <summary>
        /// Port for the UDP thread; it is set before the thread starts, because ListenUDP takes no
        /// arguments.
        /// </summary>
        private int intPortNumUDP = 0;
        /// <summary>
        /// Loop condition of ListenUDP. It is set true at start; stopping relies on aborting the
        /// thread and closing udpclient.
        /// </summary>
        private bool UdpFlag = true;
        private UdpClient udpclient = null;
        /// <summary>
        /// The button caption is the listening state. Starting loads the employee, door and
        /// card-type tables, opens TCP on the entered port and, if that works, UDP on the same port
        /// number.
        /// </summary>
        private void btnListen_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnListen.Text.Equals("开始侦听"))
                {
                    dtEmployee = dal.GetDataSet("Select * from sEmployee").Tables[0];
                    dtDoor = dal.GetDataSet("SELECT sTerminal.TerminalNum,sTerminal.TerminalName, sDoor.DoorNum,sDoor.DoorName,sTerminal.tComID FROM sTerminal INNER JOIN sDoor ON sTerminal.TerminalNum = sDoor.TerminalNum").Tables[0];
                    dtCardType = dal.GetDataSet("Select * from mCardType").Tables[0];
                    if (StartListen(int.Parse(txtListenPort.Text.Trim())))
                    {
                        intPortNumUDP = Convert.ToInt32(txtListenPort.Text.Trim());
                        StartListenUDP(intPortNumUDP);// Udp程序
                        btnListen.Text = "暂停侦听";
                        btnListen.ForeColor = System.Drawing.Color.Green;
                        // The button is disabled for one second after each switch to stop rapid
                        // double clicks. The Sleep blocks the UI thread for that second.
                        Application.DoEvents();
                        btnListen.Enabled = false;
                        Thread.Sleep(1000);
                        btnListen.Enabled = true;
                    }
                }
                else
                {
                    // Stopping aborts both listener threads and closes their sockets, which also
                    // ends any blocking Accept or Receive. A failure anywhere is reported with the
                    // exception text as the title.
                    thThreadUDP.Abort();
                    thThreadRead.Abort();
                    tlTcpListen.Stop();
                    udpclient.Close();
                    tsInfo.Text = "侦听服务已关闭！你可以重新开启侦听！";
                    btnListen.Text = "开始侦听";
                    btnListen.ForeColor = System.Drawing.Color.Red;

                    dtEmployee.Dispose();
                    dtDoor.Dispose();
                    dtCardType.Dispose();

                    picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
                    picPhoto.Image = Image.FromFile(Path.Combine(Application.StartupPath, "NoPhoto.gif"));
                    Application.DoEvents();
                    btnListen.Enabled = false;
                    Thread.Sleep(1000);
                    btnListen.Enabled = true;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("侦听出了点小问题，重试看看！", ee.Message);
            }
        }


        /// <summary>
        /// Starts the UDP thread only when the host has an IPv4 address; otherwise, or on any
        /// error, returns false.
        /// </summary>
        private bool StartListenUDP(int PortNum)  //开启侦听服务
        {
            try
            {
                UdpFlag = true;
                //侦听可用的IP
                string strHostName = Dns.GetHostName();              //获取本机名
                IPHostEntry localhost = Dns.GetHostEntry(Dns.GetHostName()); //获取IP列表
                for (int i = 0; i < localhost.AddressList.Length; i++)
                {
                    if (localhost.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        intPortNumUDP = PortNum;
                        thThreadUDP = new Thread(new ThreadStart(ListenUDP));
                        thThreadUDP.Start();
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on its own thread. It binds to the host's first IPv4 address and handles one
        /// datagram per blocking Receive until an exception ends the loop; closing udpclient in
        /// btnListen_Click makes Receive throw.
        /// </summary>
        private void ListenUDP()
        {
            try
            {
                tsInfo.Text = "等待接收数据……";
                IPEndPoint ipEndPoint = null;
                IPHostEntry localhost = Dns.GetHostEntry(Dns.GetHostName()); //获取IP列表
                for (int i = 0; i < localhost.AddressList.Length; i++)
                {
                    if (localhost.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipEndPoint = new IPEndPoint(localhost.AddressList[i], intPortNumUDP);
                        break;
                    }
                }
                if (ipEndPoint == null) return;
                udpclient = new UdpClient(ipEndPoint);
                while (UdpFlag)
                {
                    Application.DoEvents();
                    byte[] MyBytes = udpclient.Receive(ref ipEndPoint);
                    if (MyBytes.Length != 0)
                    {
                        // Invoke is synchronous, so the receive loop waits until the row is added
                        // and the captured buffer and endpoint are not overwritten by the next
                        // datagram.
                        DoThreadSafe(dgData, () =>
                        {
                            string xIP = ipEndPoint.Address.ToString();
                            //解决车检网口超过900字节数据处理
                            xcEasy.xcKey easyKey;
                            xcEasy.xcKey.TransRecvData STransRData;
                            // A frame starting 0x02 0x03 or 0x02 0x04 whose big-endian length in
                            // bytes 2-3 equals the remaining byte count is unwrapped first.
                            // Example: 0x02 0x03 0x00 0x0A plus 10 more bytes gives length 10 = 14
                            // - 4. Any other datagram goes to ParseData as received.
                            if (MyBytes.Length >= 4 && MyBytes[0].Equals(0x02) && MyBytes[1].Equals(0x03))
                            {
                                if (((MyBytes[2] << 8) + MyBytes[3]) == (MyBytes.Length - 4))
                                {
                                    easyKey = new xcEasy.xcKey();
                                    STransRData = easyKey.GetRecvDataBuff(MyBytes, MyBytes.Length, Convert.ToInt32("2503", 16));
                                    MyBytes = STransRData.RealDataBuff;
                                }
                            }
                            else if (MyBytes.Length >= 4 && MyBytes[0].Equals(0x02) && MyBytes[1].Equals(0x04))
                            {
                                if (((MyBytes[2] << 8) + MyBytes[3]) == (MyBytes.Length - 4))
                                {
                                    easyKey = new xcEasy.xcKey();
                                    STransRData = easyKey.GetRecvDataBuff(MyBytes, MyBytes.Length, Convert.ToInt32("2504", 16));
                                    MyBytes = STransRData.RealDataBuff;
                                }
                            }
                            // Only results with at least four comma fields are logged, tagged
                            // "(UDP)".
                            string[] strArray = ParseData(MyBytes, xIP).Split(',');
                            if (strArray.Length >= 4) ToTable(strArray[0], strArray[1], strArray[2], strArray[3] + "(UDP)");
                        });
                    }
                }
                udpclient.Close();
            }
            catch (Exception er)
            {
                string strEr = er.ToString();
            }
        }

        /// <summary>
        /// thThreadRead always points to the newest accept thread, since each accepted client
        /// starts a successor.
        /// </summary>
        private TcpListener tlTcpListen = null;
        private Thread thThreadRead = null;
        /// <summary>
        /// 开启侦听服务
        /// </summary>
        /// <returns></returns>
        private bool StartListen(int PortNum)
        {
            try
            {
                //侦听可用的IP
                string strHostName = Dns.GetHostName();              //获取本机名
                IPHostEntry localhost = Dns.GetHostEntry(Dns.GetHostName()); //获取IP列表
                for (int i = 0; i < localhost.AddressList.Length; i++)
                {
                    if (localhost.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        tlTcpListen = new TcpListener(localhost.AddressList[i], PortNum);
                        tlTcpListen.Start();
                        thThreadRead = new Thread(new ThreadStart(GetClientData));
                        thThreadRead.IsBackground = true;
                        thThreadRead.Start();
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Nested delegate type used by DoThreadSafe; the listener lambdas convert to it.
        /// </summary>
        delegate void MethodInvoker();
        /// <summary>
        /// Runs the function on the control's UI thread, blocking the caller until it finishes, or
        /// directly when already on that thread. A null function does nothing.
        /// </summary>
        private static void DoThreadSafe(Control control, MethodInvoker function)
        {
            if (function != null)
            {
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
        /// 读取侦听服务发过来的数据
        /// </summary>
        private void GetClientData()
        {
            try
            {
                tsInfo.Text = "等待接收数据……";
                TcpClient tcClient = tlTcpListen.AcceptTcpClient();
                tcClient.ReceiveTimeout = 10000;
                Thread.Sleep(125);
                thThreadRead = new Thread(new ThreadStart(GetClientData)); //迭代侦听
                thThreadRead.IsBackground = true;
                thThreadRead.Start();
                int bNum = 0;
                byte[] DataBuff = new byte[1024]; //接收的数据
                DateTime BeginTime = DateTime.Now;
                NetworkStream streamToRead = tcClient.GetStream();
                // Reads for at most ReceiveTimeout (10 s) of wall-clock time and gathers bytes
                // into a 1024-byte buffer; bytes beyond 1024 are dropped. Read errors, including
                // read timeouts, are only logged to the console.
                while (DateTime.Now.Subtract(BeginTime).TotalMilliseconds < tcClient.ReceiveTimeout)
                {
                    try
                    {
                        Byte[] bytes = new Byte[1024];
                        int numBytesRead = streamToRead.Read(bytes, 0, bytes.Length);

                        int n = 0;
                        for (; n < numBytesRead && bNum < DataBuff.Length; n++) DataBuff[bNum++] = bytes[n];
                    }
                    catch { Console.WriteLine(DateTime.Now.Subtract(BeginTime).TotalMilliseconds.ToString()); }

                    // A message is checked only once at least 10 bytes are in. It is complete when
                    // the last byte is 0xB7, or when a 0x02 0x03 or 0x02 0x04 header's length
                    // equals the bytes after the 4-byte header. Example: 14 bytes with header 00
                    // 0A complete.
                    if (bNum >= 10)
                    {
                        if (DataBuff[bNum - 1].Equals((int)0xB7))
                        {
                            // The 0xB7 frame is copied to its exact length, so ParseData never
                            // sees unused buffer bytes.
                            byte[] newDataBuff = new byte[bNum];
                            for (int j = 0; j < bNum; j++) newDataBuff[j] = DataBuff[j];
                            DoThreadSafe(dgData, () =>
                            {
                                // The peer address comes from the socket's remote endpoint with
                                // the port cut off at ':'; ParseData uses it to find the right
                                // terminal.
                                string[] strArray = ParseData(newDataBuff, tcClient.Client.RemoteEndPoint.ToString().Split(':')[0]).Split(',');
                                if (strArray.Length >= 4) ToTable(strArray[0], strArray[1], strArray[2], strArray[3] + "(TCP)");
                            });
                            break;
                        }
                        else if (DataBuff[0].Equals(0x02) && DataBuff[1].Equals(0x03))
                        {
                            if (((DataBuff[2] << 8) + DataBuff[3]) == (bNum - 4))
                            {
                                xcEasy.xcKey easyKey = new xcEasy.xcKey();
                                xcEasy.xcKey.TransRecvData STransRData = easyKey.GetRecvDataBuff(DataBuff, DataBuff.Length, Convert.ToInt32("2503", 16));
                                DataBuff = STransRData.RealDataBuff;
                                DoThreadSafe(dgData, () =>
                                {
                                    string[] strArray = ParseData(DataBuff, tcClient.Client.RemoteEndPoint.ToString().Split(':')[0]).Split(',');
                                    if (strArray.Length >= 4) ToTable(strArray[0], strArray[1], strArray[2], strArray[3] + "(TCP)");
                                });
                                break;
                            }
                        }
                        else if (DataBuff[0].Equals(0x02) && DataBuff[1].Equals(0x04))
                        {
                            if (((DataBuff[2] << 8) + DataBuff[3]) == (bNum - 4))
                            {
                                xcEasy.xcKey easyKey = new xcEasy.xcKey();
                                xcEasy.xcKey.TransRecvData STransRData = easyKey.GetRecvDataBuff(DataBuff, DataBuff.Length, Convert.ToInt32("2504", 16));
                                DataBuff = STransRData.RealDataBuff;
                                DoThreadSafe(dgData, () =>
                                {
                                    string[] strArray = ParseData(DataBuff, tcClient.Client.RemoteEndPoint.ToString().Split(':')[0]).Split(',');
                                    if (strArray.Length >= 4) ToTable(strArray[0], strArray[1], strArray[2], strArray[3] + "(TCP)");
                                });
                                break;
                            }
                        }
                    }
                }
                // The connection is closed after one message or when the time limit runs out; the
                // thread then ends.
                streamToRead.Close();
                tcClient.Close();
            }
            catch
            {
            }
        }

        //返回一个逗号隔开的字符串，区分：门名称,控制器号-持卡人,操作时间,操作结果
        private string ParseData(byte[] DataBuff, string remoteIP)
        {
            try
            {
                gFunction.Trade funTrade = new gFunction.Trade();//转换
                byte[] RecvBuff = null; //主动上发数据处理，返回数据无法解密，如需进行数据判断需先解密。
                // The decoded copy in RecvBuff supplies the terminal number (bytes 2-3) and the
                // event type (byte 5). Card number, time, opcode and status bits are read from the
                // raw DataBuff at fixed offsets.
                string xCtrlUTC = funTrade.Decoder(DataBuff, ref RecvBuff);
                // Example: bytes 0x27 0x1B give (39 << 8) + 27 = 10011.
                int tNum = (RecvBuff[2] << 8) + RecvBuff[3]; //当前门的终端编号
                string binaryType = "";
                foreach (DataRow drRow in dtDoor.Rows)
                {
                    // The short number is widened to the full stored TerminalNum of the first door
                    // row that starts with it and whose tComID ends with the sender's IP.
                    if (drRow["TerminalNum"].ToString().StartsWith(tNum.ToString()) && drRow["tComID"].ToString().EndsWith(remoteIP))
                    {
                        tNum = Convert.ToInt32(drRow["TerminalNum"]);
                        break;
                    }
                }
                //获取该终端下的版本信息，针对主动上发任务。
                DataRow[] dr = dtTerminal.Select("TerminalNum = " + tNum);//TerminalNum也包涵门序号
                // binaryType holds the terminal's InnerVersion here; it selects the card-number
                // length below.
                if (dr.Length > 0) binaryType = dr[0]["InnerVersion"].ToString();  //内部版本号（适应不同的终端产品返回码）

                string xMessage = "";
                // Only event types 0x11 and 0x12 build a message. Any other type returns an empty
                // string, which the callers skip because it has fewer than four fields.
                switch (RecvBuff[5])
                {
                    case 0x11:  //刷卡事件上发
                        int lenCtrlNum = 8;
                        int a = 6;
                        // The card number is 3 bytes (offsets 6-8) or, for versions in the HW32
                        // list, 7 bytes (offsets 6-12), as hex digits padded to 16. Example: 0x12
                        // 0x34 0x56 gives "0000000000123456".
                        if (gFunction.NormalFunction.inTheHW32List(binaryType)) lenCtrlNum = 16;
                        string ctrlNum = "";
                        while (a < (lenCtrlNum == 8 ? 9 : 13)) ctrlNum += DataBuff[a++].ToString("X2");
                        ctrlNum = ctrlNum.PadLeft(16, '0');
                        if (lenCtrlNum == 16) a = a + 4; //7878的Txseq，把它掐除～否则后面的卡事件处理全乱了
                        int rxUTC = 0;
                        // The next four bytes form a big-endian packed time: seconds in the low 6
                        // bits, then 6 bits minutes, 5 hours, 5 day, 4 month and 6 year. Example:
                        // minutes are (value >> 6) & 0x3F. If the parts cannot be parsed as a
                        // date, the time shows "2001-01-01 01:01:01".
                        for (int i = 0; i < 4; i++) rxUTC = (rxUTC << 8) + DataBuff[a++];
                        int rxSe = ((rxUTC >> 0) & 0x3F);
                        int rxMin = ((rxUTC >> 6) & 0x3F);
                        int rxHr = ((rxUTC >> 12) & 0x1F);
                        int rxDa = ((rxUTC >> 17) & 0x1F);
                        int rxMo = ((rxUTC >> 22) & 0x0F);
                        int rxYr = ((rxUTC >> 26) & 0x3F);
                        string rxDTstr = "2001-01-01 01:01:01";
                        try
                        {
                            rxDTstr = Convert.ToDateTime(rxYr + "-" + rxMo + "-" + rxDa + " " + rxHr + ":" + rxMin + ":" + rxSe).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch { }

                        // The byte after the time packs a 2-bit flag on top and a 6-bit opcode
                        // below. Example: 0x81 gives flag 2 and opcode 1.
                        int lenTxtFlag = (DataBuff[a] >> 6) & 0x03;
                        int opCode = DataBuff[a] & 0x3F;
                        string strOpCode = funTrade.ParseOperaCode(opCode);

                        // An all-zero card number, and the two password-opening opcodes, are shown
                        // as a non-card event.
                        ctrlNum = ctrlNum.Replace("".PadLeft(16, '0'), "非刷卡事件");
                        if (strOpCode.EndsWith("超级密码开门") || strOpCode.EndsWith("胁迫码开门")) ctrlNum = "非刷卡事件";

                        picPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
                        picPhoto.Image = Image.FromFile(Path.Combine(Application.StartupPath, "NoPhoto.gif"));
                        string curName = "";
                        string curID = "";
                        string curRem = "";
                        string curCardTypeName = "";
                        int Account = 0;
                        // The padded hex card number must equal sEmployee.CardID exactly for the
                        // name, photo and card type to be found.
                        DataRow[] drEmployee = dtEmployee.Select("CardID = '" + ctrlNum + "'");
                        if (drEmployee.Length > 0)
                        {
                            Account = Convert.ToInt32(drEmployee[0]["Account"]);
                            curName = drEmployee[0]["EmployeeName"].ToString();
                            curID = drEmployee[0]["EmployeeID"].ToString();
                            curRem = drEmployee[0]["Remark"].ToString();
                            curCardTypeName = drEmployee[0]["CardType"].ToString();
                            DataRow[] drCardType = dtCardType.Select("CardType = '" + curCardTypeName + "'");
                            if (drCardType.Length > 0) curCardTypeName = drCardType[0]["CardTypeName"].ToString();
                            if (!(drEmployee[0]["Photo"] is System.DBNull))
                            {
                                byte[] picbyte = (byte[])drEmployee[0]["Photo"];
                                MemoryStream ms = new MemoryStream(picbyte);
                                Image image = Image.FromStream(ms);
                                // Photos larger than 90x120 are stretched to fit the frame;
                                // smaller ones stay centred.
                                if (image.Height > 120 || image.Width > 90) picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                                picPhoto.Image = new Bitmap(ms);
                                image.Dispose();
                                picPhoto.Refresh();
                            }
                        }
                        string tDoorName = "";
                        // Door number from the terminal's first digit: "1" means door 1; "2" means
                        // door 1 for flags 0-1 and door 2 for flags 2-3; others use flag + 1.
                        // Example: a terminal starting with 2 and flag 3 gives door 2, marked as
                        // exit since 3 is odd.
                        int tDoorNum = tNum.ToString().StartsWith("1") ? 1 : tNum.ToString().StartsWith("2") ? lenTxtFlag < 2 ? 1 : 2 : lenTxtFlag + 1;
                        DataRow[] drDoor = dtDoor.Select("TerminalNum = " + tNum + " and DoorNum = " + tDoorNum);
                        if (drDoor.Length > 0) tDoorName = drDoor[0]["TerminalName"] + "-" + drDoor[0]["DoorName"];
                        if (tNum.ToString().StartsWith("1")) tDoorName = tDoorName + ((lenTxtFlag == 0) ? "（进门）" : "（出门）");
                        else if (tNum.ToString().StartsWith("2")) tDoorName = tDoorName + ((lenTxtFlag % 2 == 0) ? "（进门）" : "（出门）");
                        // With voice on, the opcode in decimal is compared to each code in
                        // Setup.ini [WarnCode] OperaCode. The first match plays Voices\<code>.wav
                        // if that file exists.
                        if (chkVoiceFlag.Checked)
                        {
                            RWini.ClassIniFile _myIniFile = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");
                            string sOperaCode = _myIniFile.GetString("WarnCode", "OperaCode", "").Trim();
                            if (sOperaCode.Length > 0)
                            {
                                for (int i = 0; i < sOperaCode.Split(',').Length; i++)
                                {
                                    if (opCode.ToString().Equals(sOperaCode.Split(',')[i]))
                                    {
                                        string wavFileName = Application.StartupPath + @"\Voices\" + sOperaCode.Split(',')[i] + @".wav";
                                        if (File.Exists(wavFileName)) PlaySound(wavFileName);
                                        break;
                                    }
                                }
                            }
                        }
                        // The placeholder name is set only after the lookup, so an employee with
                        // an empty name also shows it.
                        if (curName.Equals("")) curName = "查无此人";  //当未录入数据库人事信息时防止Account是系统的帐户，而Name为查无此人
                        xMessage = tDoorName + "," + ctrlNum + "-" + curName + "," + rxDTstr + "," + strOpCode;
                        break;
                    case 0x12:
                        string strDoor = "";
                        // Byte 6 holds door bits in the low nibble and lock bits in the high
                        // nibble, for as many doors as the terminal number's first digit. Example:
                        // two doors and 0x21 ("00100001") give door 1 open, lock 1 closed, door 2
                        // closed, lock 2 open. A first digit above 4 throws and yields the
                        // placeholder row.
                        string sbinaryType = Convert.ToString(DataBuff[6], 2).PadLeft(8, '0');
                        for (int i = 0; i < Convert.ToInt32(tNum.ToString().Substring(0, 1)); i++)
                        {
                            strDoor = strDoor + (i + 1) + "号门：" + sbinaryType.Substring(7 - i, 1).Replace("0", "关闭").Replace("1", "开启") + "  ";
                            strDoor = strDoor + (i + 1) + "号锁：" + sbinaryType.Substring(3 - i, 1).Replace("0", "关闭").Replace("1", "开启") + "  ";
                        }
                        DataRow[] drTerminal = dtDoor.Select("TerminalNum = " + tNum);
                        if (drTerminal.Length > 0) tDoorName = drTerminal[0]["TerminalName"].ToString();
                        else tDoorName = tNum.ToString();
                        xMessage = tDoorName + "," + strDoor + "," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",主动上发的门状态";
                        break;
                }
                return xMessage;
            }
            catch
            {
                return "?,?-?,?,?";
            }
        }

        /// <summary>
        /// Plays a wav file through the SAPI voice object. A missing file or any speech error is
        /// silently ignored.
        /// </summary>
        public void PlaySound(string FileName)
        {
            try
            {
                if (!File.Exists(FileName)) return;
                SpVoiceClass spTemp = new SpVoiceClass();
                SpFileStreamClass stream = new SpFileStreamClass();
                stream.Open(FileName, SpeechStreamFileMode.SSFMOpenForRead, true);
                ISpeechBaseStream ibs = stream as ISpeechBaseStream;
                spTemp.SpeakStream(ibs, SpeechVoiceSpeakFlags.SVSFIsFilename);
                stream.Close();
            }
            catch
            {
            }
        }

        #endregion

        private void tmLock_Click(object sender, EventArgs e)
        {
            // Remote lock: sends command 0xB0 and logs the outcome under this caption.
            tmOperation(0xB0, "远程闭锁");
        }

        /// <summary>
        /// Shared by lock and reset; follows the open-door steps but without the version-based door
        /// doubling. Success needs a reply starting 5 then 0x33; no reply marks the marker "1", and
        /// any other reply marks it "3".
        /// </summary>
        private void tmOperation(byte TxCode, string strTxcode)
        {
            Cursor.Current = Cursors.WaitCursor;
            PictureBox cr = (PictureBox)cmMenu.Tag;
            // The terminal part of the tag is parsed without removing underscores, unlike the
            // refresh and save code.
            int tNum = Convert.ToInt32(cr.Tag.ToString().Split('-')[0]);
            int drNum = Convert.ToInt32(cr.Tag.ToString().Split('-')[1]) - 1;
            string pName = cr.Name.ToString().Split('-')[0];
            string dName = cr.Name.ToString().Split('-')[1];
            DataRow[] drs = dtTerminal.Select("TerminalNum = " + tNum);
            if (drs.Length == 0)
            {
                tmRefreshStatus.Tag = null;
                Cursor.Current = Cursors.Default;
                return;
            }
            DataRow tBase = drs[0];
            //本地
            string xtComID = tBase["tComID"].ToString();
            string xtComSetting = tBase["BaudRate"].ToString();
            string xInnerVersion = tBase["InnerVersion"].ToString(); //内部版本号（适应不同的终端产品返回码）
            //
            byte[] RecvData = SendTrans2013(gFunction.Match.IsValidIP(xtComID), tNum, xtComID, xtComSetting, Convert.ToInt32(tBase["PortNum"]), TxCode, drNum, xInnerVersion);
            if (RecvData == null)
            {
                MessageBox.Show("通讯不成功！", strTxcode, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (cr.Image.Width > 10) cr.Image = imageList2.Images[1];
                else cr.Image = imageList3.Images[1];
                cr.AccessibleDescription = "1";
                ToTable(pName + "-" + dName, "通讯不成功！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
            }
            else if (RecvData[0] == (int)5 && RecvData[1] == 0x33)
            {
                MessageBox.Show("操作成功！", strTxcode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ToTable(pName + "-" + dName, strTxcode + "成功！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                if (cr.Image.Width > 10) cr.Image = imageList2.Images[2];
                else cr.Image = imageList3.Images[2];
                cr.AccessibleDescription = "2";
            }
            else
            {
                MessageBox.Show("操作失败！", strTxcode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ToTable(pName + "-" + dName, strTxcode + "失败！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
                if (cr.Image.Width > 10) cr.Image = imageList2.Images[3];
                else cr.Image = imageList3.Images[3];
                cr.AccessibleDescription = "3";
            }
            tmRefreshStatus.Tag = null;
            Cursor.Current = Cursors.Default;
        }

        private void tmReset_Click(object sender, EventArgs e)
        {
            // Remote reset: sends command 0xB2 through the same path as lock.
            tmOperation(0xB2, "远程复位");
        }

        #region 通讯代码

        /// <summary>
        /// Sends one command and returns the decoded reply, or null when the connection fails or
        /// nothing comes back.
        /// </summary>
        private byte[] SendTrans2013(bool isTcp, int xTerminalNum, string xIP, string xSetting, int xPortNum, byte Txcode, int TxData, string xInnerVersion)
        {
            byte[] TransBuff = null;
            gFunction.Trade funTrade = new gFunction.Trade();
            // The frame is addressed with the first five digits of the terminal number, so numbers
            // shorter than five digits throw. Example: 100112 is addressed as 10011.
            int tNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
            byte[] TxBuff = funTrade.Encoder(tNum, Txcode, TxData, null, xInnerVersion);
            string xUserName = "";
            string xUserPwd = "";
            // Login names come from the full terminal number's dtTerminal row. The frame was
            // already encoded with the version passed in by the caller.
            xInnerVersion = GetTerminalLoginInfo(xTerminalNum, out xUserName, out xUserPwd);
            if (isTcp)
            {
                MyTrans2013.ToSocket socketClient = new MyTrans2013.ToSocket();
                if (socketClient.csjConnectSocket(xIP, xPortNum, tNum, xUserName, xUserPwd))
                {
                    TransBuff = socketClient.csjSendTrans(tNum, TxBuff, 3); //插入登入密码
                    socketClient.csjDisConnectSocket();
                }
            }
            else
            {
                MyTrans2013.ToCom comClient = new MyTrans2013.ToCom();

                // On the serial path tComID is the port number, and the first comma field of
                // BaudRate is the speed. The port is opened with a 1000 argument.
                if (comClient.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                    TransBuff = comClient.SendMsg(TxBuff, 3);
            }
            // The reply is decoded in place and replaces the buffer that is returned.
            if (TransBuff != null) funTrade.Decoder(TransBuff, tNum, ref TransBuff);
            return TransBuff;
        }

        /// <summary>
        /// Returns the terminal's trimmed InnerVersion and fills its login. Without a row the
        /// built-in default user and password remain and an empty version is returned.
        /// </summary>
        private string GetTerminalLoginInfo(int xTerminalNum, out string xUserName, out string xUserPwd)
        {
            xUserName = "admin";
            xUserPwd = "admin";
            DataRow[] dr = dtTerminal.Select("TerminalNum = " + xTerminalNum);
            if (dr.Length == 0) return "";
            xUserPwd = dr[0]["UserPwd"].ToString();
            try
            {
                // The stored password is decrypted as two parts, the first 16 characters and the
                // rest. If decryption throws, the raw stored text is used; trailing NUL characters
                // and spaces are trimmed either way.
                xUserPwd = gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(0, 16)) + gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(16));
            }
            catch { }
            xUserPwd = xUserPwd.Trim((char)0).Trim();
            return dr[0]["InnerVersion"].ToString().Trim();

        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns the image lists, timer, tooltip
        /// and context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the fixed layout. plMap sits on tabPage1 beside both scroll bars, which is why
        /// GetCurrPanel finds it as the tab's only Panel. The refresh interval is limited to 0-60
        /// seconds with 3 as default, and the timer starts at 1000 ms. The lock and reset items and
        /// chkNeedLabel start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmElecMap));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbOpenMap = new System.Windows.Forms.ToolStripButton();
            this.tbNewMap = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.plMap = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgData = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmLoadImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAddDoor = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDeleteDoor = new System.Windows.Forms.ToolStripMenuItem();
            this.tmSaveMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDeleteMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tmLockMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tmEditMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmRefreshStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tmOpenDoor = new System.Windows.Forms.ToolStripMenuItem();
            this.tmLock = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkNeedLabel = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.nupRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkVoiceFlag = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtListenPort = new System.Windows.Forms.TextBox();
            this.btnListen = new System.Windows.Forms.Button();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.OperaDoor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperaStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperaTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.cmMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupRefreshTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbOpenMap,
            this.tbNewMap});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(831, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbOpenMap
            // 
            this.tbOpenMap.Image = ((System.Drawing.Image)(resources.GetObject("tbOpenMap.Image")));
            this.tbOpenMap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOpenMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbOpenMap.Name = "tbOpenMap";
            this.tbOpenMap.Size = new System.Drawing.Size(76, 22);
            this.tbOpenMap.Text = "打开地图";
            this.tbOpenMap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbOpenMap.Click += new System.EventHandler(this.tbOpenMap_Click);
            // 
            // tbNewMap
            // 
            this.tbNewMap.Image = ((System.Drawing.Image)(resources.GetObject("tbNewMap.Image")));
            this.tbNewMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNewMap.Name = "tbNewMap";
            this.tbNewMap.Size = new System.Drawing.Size(76, 22);
            this.tbNewMap.Text = "新建地图";
            this.tbNewMap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbNewMap.Click += new System.EventHandler(this.tbNewMap_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(807, 374);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.hScrollBar1);
            this.tabPage1.Controls.Add(this.vScrollBar1);
            this.tabPage1.Controls.Add(this.plMap);
            this.tabPage1.ImageIndex = 4;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(799, 348);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar1.Location = new System.Drawing.Point(0, 332);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(782, 17);
            this.hScrollBar1.TabIndex = 1;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.Location = new System.Drawing.Point(782, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 332);
            this.vScrollBar1.TabIndex = 2;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // plMap
            // 
            this.plMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plMap.AutoScroll = true;
            this.plMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.plMap.Location = new System.Drawing.Point(0, 0);
            this.plMap.Name = "plMap";
            this.plMap.Size = new System.Drawing.Size(782, 332);
            this.plMap.TabIndex = 0;
            this.plMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plMap_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Controler.gif");
            this.imageList1.Images.SetKeyName(1, "Door.gif");
            this.imageList1.Images.SetKeyName(2, "DoorBad.gif");
            this.imageList1.Images.SetKeyName(3, "DoorOpened.gif");
            this.imageList1.Images.SetKeyName(4, "Lock.gif");
            this.imageList1.Images.SetKeyName(5, "DoorUnComm.GIF");
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OperaDoor,
            this.OperaStatus,
            this.OperaTime,
            this.Remark});
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(12, 446);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersWidth = 21;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(691, 168);
            this.dgData.TabIndex = 26;
            this.dgData.Tag = "0";
            this.dgData.Resize += new System.EventHandler(this.dgData_Resize);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 617);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(831, 22);
            this.statusStrip1.TabIndex = 27;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // tsInfo
            // 
            this.tsInfo.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmLoadImage,
            this.tmAddDoor,
            this.tmDeleteDoor,
            this.tmSaveMap,
            this.tmDeleteMap,
            this.tmLockMap,
            this.tmEditMap,
            this.toolStripSeparator1,
            this.tmRefreshStatus,
            this.tmOpenDoor,
            this.tmLock,
            this.tmReset});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(137, 252);
            // 
            // tmLoadImage
            // 
            this.tmLoadImage.Name = "tmLoadImage";
            this.tmLoadImage.Size = new System.Drawing.Size(136, 22);
            this.tmLoadImage.Text = "加载底图";
            this.tmLoadImage.Click += new System.EventHandler(this.tmLoadImage_Click);
            // 
            // tmAddDoor
            // 
            this.tmAddDoor.Name = "tmAddDoor";
            this.tmAddDoor.Size = new System.Drawing.Size(136, 22);
            this.tmAddDoor.Text = "添加门点";
            this.tmAddDoor.Click += new System.EventHandler(this.tmAddDoor_Click);
            // 
            // tmDeleteDoor
            // 
            this.tmDeleteDoor.Name = "tmDeleteDoor";
            this.tmDeleteDoor.Size = new System.Drawing.Size(136, 22);
            this.tmDeleteDoor.Text = "移除门点";
            this.tmDeleteDoor.Click += new System.EventHandler(this.tmDeleteDoor_Click);
            // 
            // tmSaveMap
            // 
            this.tmSaveMap.Name = "tmSaveMap";
            this.tmSaveMap.Size = new System.Drawing.Size(136, 22);
            this.tmSaveMap.Text = "保存地图";
            this.tmSaveMap.Click += new System.EventHandler(this.tmSaveMap_Click);
            // 
            // tmDeleteMap
            // 
            this.tmDeleteMap.Name = "tmDeleteMap";
            this.tmDeleteMap.Size = new System.Drawing.Size(136, 22);
            this.tmDeleteMap.Text = "删除地图";
            this.tmDeleteMap.Click += new System.EventHandler(this.tmDeleteMap_Click);
            // 
            // tmLockMap
            // 
            this.tmLockMap.Name = "tmLockMap";
            this.tmLockMap.Size = new System.Drawing.Size(136, 22);
            this.tmLockMap.Text = "锁定地图";
            this.tmLockMap.Click += new System.EventHandler(this.tmLockMap_Click);
            // 
            // tmEditMap
            // 
            this.tmEditMap.Name = "tmEditMap";
            this.tmEditMap.Size = new System.Drawing.Size(136, 22);
            this.tmEditMap.Text = "编辑地图";
            this.tmEditMap.Click += new System.EventHandler(this.tmEditMap_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // tmRefreshStatus
            // 
            this.tmRefreshStatus.Name = "tmRefreshStatus";
            this.tmRefreshStatus.Size = new System.Drawing.Size(136, 22);
            this.tmRefreshStatus.Text = "刷新门状态";
            this.tmRefreshStatus.Click += new System.EventHandler(this.tmRefreshStatus_Click);
            // 
            // tmOpenDoor
            // 
            this.tmOpenDoor.Name = "tmOpenDoor";
            this.tmOpenDoor.Size = new System.Drawing.Size(136, 22);
            this.tmOpenDoor.Text = "远程开门";
            this.tmOpenDoor.Click += new System.EventHandler(this.tmOpenDoor_Click);
            // 
            // tmLock
            // 
            this.tmLock.Name = "tmLock";
            this.tmLock.Size = new System.Drawing.Size(136, 22);
            this.tmLock.Text = "远程闭锁";
            this.tmLock.Visible = false;
            this.tmLock.Click += new System.EventHandler(this.tmLock_Click);
            // 
            // tmReset
            // 
            this.tmReset.Name = "tmReset";
            this.tmReset.Size = new System.Drawing.Size(136, 22);
            this.tmReset.Text = "远程复位";
            this.tmReset.Visible = false;
            this.tmReset.Click += new System.EventHandler(this.tmReset_Click);
            // 
            // chkNeedLabel
            // 
            this.chkNeedLabel.AutoSize = true;
            this.chkNeedLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.chkNeedLabel.Location = new System.Drawing.Point(72, 41);
            this.chkNeedLabel.Name = "chkNeedLabel";
            this.chkNeedLabel.Size = new System.Drawing.Size(156, 16);
            this.chkNeedLabel.TabIndex = 1;
            this.chkNeedLabel.Text = "新加载的门点需要带标签";
            this.chkNeedLabel.UseVisualStyleBackColor = true;
            this.chkNeedLabel.Visible = false;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Door.gif");
            this.imageList2.Images.SetKeyName(1, "DoorBad.gif");
            this.imageList2.Images.SetKeyName(2, "DoorOpened.gif");
            this.imageList2.Images.SetKeyName(3, "DoorUnComm.GIF");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "Door_s.gif");
            this.imageList3.Images.SetKeyName(1, "DoorBad_s.gif");
            this.imageList3.Images.SetKeyName(2, "DoorOpened_s.gif");
            this.imageList3.Images.SetKeyName(3, "DoorUnComm_s.GIF");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(392, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "门状态刷新间隔：          秒钟";
            // 
            // nupRefreshTime
            // 
            this.nupRefreshTime.Location = new System.Drawing.Point(491, 35);
            this.nupRefreshTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nupRefreshTime.Name = "nupRefreshTime";
            this.nupRefreshTime.Size = new System.Drawing.Size(51, 21);
            this.nupRefreshTime.TabIndex = 30;
            this.nupRefreshTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nupRefreshTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nupRefreshTime.ValueChanged += new System.EventHandler(this.nupRefreshTime_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(583, 33);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(93, 25);
            this.btnRefresh.TabIndex = 31;
            this.btnRefresh.Text = "开启自动刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkVoiceFlag
            // 
            this.chkVoiceFlag.AutoSize = true;
            this.chkVoiceFlag.Location = new System.Drawing.Point(270, 39);
            this.chkVoiceFlag.Name = "chkVoiceFlag";
            this.chkVoiceFlag.Size = new System.Drawing.Size(96, 16);
            this.chkVoiceFlag.TabIndex = 32;
            this.chkVoiceFlag.Text = "开启声音提醒";
            this.chkVoiceFlag.UseVisualStyleBackColor = true;
            this.chkVoiceFlag.CheckedChanged += new System.EventHandler(this.chkVoiceFlag_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(599, 423);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "侦听端口号：";
            // 
            // txtListenPort
            // 
            this.txtListenPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtListenPort.Location = new System.Drawing.Point(672, 419);
            this.txtListenPort.MaxLength = 5;
            this.txtListenPort.Name = "txtListenPort";
            this.txtListenPort.Size = new System.Drawing.Size(63, 21);
            this.txtListenPort.TabIndex = 34;
            this.txtListenPort.Text = "15000";
            this.txtListenPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnListen
            // 
            this.btnListen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnListen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListen.ForeColor = System.Drawing.Color.Red;
            this.btnListen.Location = new System.Drawing.Point(741, 418);
            this.btnListen.Name = "btnListen";
            this.btnListen.Size = new System.Drawing.Size(76, 23);
            this.btnListen.TabIndex = 35;
            this.btnListen.Text = "开始侦听";
            this.btnListen.UseVisualStyleBackColor = true;
            this.btnListen.Click += new System.EventHandler(this.btnListen_Click);
            // 
            // picPhoto
            // 
            this.picPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Image = ((System.Drawing.Image)(resources.GetObject("picPhoto.Image")));
            this.picPhoto.Location = new System.Drawing.Point(709, 446);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(110, 147);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPhoto.TabIndex = 36;
            this.picPhoto.TabStop = false;
            // 
            // OperaDoor
            // 
            this.OperaDoor.HeaderText = "门名称";
            this.OperaDoor.Name = "OperaDoor";
            this.OperaDoor.ReadOnly = true;
            this.OperaDoor.Width = 150;
            // 
            // OperaStatus
            // 
            this.OperaStatus.HeaderText = "操作信息";
            this.OperaStatus.Name = "OperaStatus";
            this.OperaStatus.ReadOnly = true;
            this.OperaStatus.Width = 200;
            // 
            // OperaTime
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OperaTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.OperaTime.HeaderText = "操作时间";
            this.OperaTime.Name = "OperaTime";
            this.OperaTime.ReadOnly = true;
            this.OperaTime.Width = 125;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "事件结果";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 150;
            // 
            // frmElecMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 639);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.btnListen);
            this.Controls.Add(this.txtListenPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkVoiceFlag);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.nupRefreshTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chkNeedLabel);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmElecMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电子地图";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmElecMap_Load);
            this.Closed += new System.EventHandler(this.frmElecMap_Closed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nupRefreshTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
