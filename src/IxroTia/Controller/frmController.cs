/*
 * Shows every door joined to its terminal in a list of icons, and offers a right-click menu for
 * acting on the selected doors. On load, GetDoors reads door rows through dal and stores each
 * row's terminal and door numbers in its item's Tag. The warrant menu handler gathers those tags
 * from the selection and passes them to frmWarrantList, shown modally. Of the menu items, only the
 * warrant item has a click handler wired up.
 */
using System;
using System.Collections.Generic;

namespace IxroTia.Controller
{
    public class frmController : System.Windows.Forms.Form
    {
        System.Windows.Forms.ListView lvDoor;
        System.Windows.Forms.ImageList imageList1;
        System.Windows.Forms.ContextMenuStrip cmMenu;
        System.Windows.Forms.ToolStripMenuItem mnuInstepTime;
        System.Windows.Forms.ToolStripMenuItem mnuInstepWarrant;
        System.Windows.Forms.ToolStripMenuItem mnuClearData;
        System.Windows.Forms.ToolStripMenuItem mnuReceiveData;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        System.Windows.Forms.ToolStripMenuItem mnuQueryTerminal;
        System.Windows.Forms.ToolStripMenuItem mnuInstepTerminal;
        System.Windows.Forms.ToolStripMenuItem mnuInitTerminal;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        System.Windows.Forms.ToolStripMenuItem mnuOpenDoor;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Source of the reader that GetDoors uses to query doors and terminals.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        public frmController()
        {
            InitializeComponent();
        }

        private void frmController_Load(object sender, EventArgs e)
        {
            GetDoors();
        }

        private void GetDoors()
        {
            // Removes the placeholder items "1", "2" and "3" that InitializeComponent adds, and
            // any earlier rows, before the list is refilled.
            lvDoor.Items.Clear();
            string sql = "SELECT sDoor.TerminalNum, sTerminal.TerminalName, sDoor.DoorNum, sDoor.DoorName ";
            sql += " FROM sDoor INNER JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum ";
            // Sorting groups the icons terminal by terminal, with doors in ascending number within
            // each terminal.
            sql += " Order by sDoor.TerminalNum,sDoor.DoorNum";
            System.Data.OleDb.OleDbDataReader dr = dal.GetRecordset(System.Data.CommandType.Text, sql, null);
            while (dr.Read())
            {
                System.Windows.Forms.ListViewItem item = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);
                // Terminal 3, door 2 gives the tag "3-2", which mnuInstepWarrant_Click later reads
                // back.
                item.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                item.ImageIndex = 0;
            }
            dr.Close();
        }

        private void lvDoor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The menu opens only when the click lands on an item, and is placed relative to
                // the list view.
                if (lvDoor.GetItemAt(e.X, e.Y) != null)
                    cmMenu.Show((System.Windows.Forms.Control)sender, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void mnuInstepWarrant_Click(object sender, EventArgs e)
        {
            if (lvDoor.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("请选择门信息", "同步权限", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            string terminalList = "";
            foreach (System.Windows.Forms.ListViewItem item in lvDoor.SelectedItems)
                terminalList += "'" + item.Tag + "',";
            frmWarrantList frm = new frmWarrantList();
            frm.TerminalNumList = terminalList;
            // Blocks until the warrant list window is closed.
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns imageList1 and cmMenu, so they are released along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2", 0);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("3", 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmController));
            this.lvDoor = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuInstepTime = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInstepWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClearData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReceiveData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInstepTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInitTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenDoor = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDoor
            // 
            this.lvDoor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvDoor.BackColor = System.Drawing.SystemColors.Control;
            this.lvDoor.Cursor = System.Windows.Forms.Cursors.Hand;
            listViewItem3.StateImageIndex = 0;
            this.lvDoor.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lvDoor.LargeImageList = this.imageList1;
            this.lvDoor.Location = new System.Drawing.Point(12, 12);
            this.lvDoor.Name = "lvDoor";
            this.lvDoor.Size = new System.Drawing.Size(722, 429);
            this.lvDoor.TabIndex = 0;
            this.lvDoor.UseCompatibleStateImageBehavior = false;
            this.lvDoor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvDoor_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Door.gif");
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInstepTime,
            this.mnuInstepWarrant,
            this.mnuClearData,
            this.mnuReceiveData,
            this.toolStripSeparator1,
            this.mnuQueryTerminal,
            this.mnuInstepTerminal,
            this.mnuInitTerminal,
            this.toolStripSeparator2,
            this.mnuOpenDoor});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(159, 192);
            // 
            // mnuInstepTime
            // 
            this.mnuInstepTime.Name = "mnuInstepTime";
            this.mnuInstepTime.Size = new System.Drawing.Size(158, 22);
            this.mnuInstepTime.Text = "校准时间";
            // 
            // mnuInstepWarrant
            // 
            this.mnuInstepWarrant.Name = "mnuInstepWarrant";
            this.mnuInstepWarrant.Size = new System.Drawing.Size(158, 22);
            this.mnuInstepWarrant.Text = "同步权限";
            this.mnuInstepWarrant.Click += new System.EventHandler(this.mnuInstepWarrant_Click);
            // 
            // mnuClearData
            // 
            this.mnuClearData.Name = "mnuClearData";
            this.mnuClearData.Size = new System.Drawing.Size(158, 22);
            this.mnuClearData.Text = "清除流水";
            // 
            // mnuReceiveData
            // 
            this.mnuReceiveData.Name = "mnuReceiveData";
            this.mnuReceiveData.Size = new System.Drawing.Size(158, 22);
            this.mnuReceiveData.Text = "上收流水";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // mnuQueryTerminal
            // 
            this.mnuQueryTerminal.Name = "mnuQueryTerminal";
            this.mnuQueryTerminal.Size = new System.Drawing.Size(158, 22);
            this.mnuQueryTerminal.Text = "查看控制器信息";
            // 
            // mnuInstepTerminal
            // 
            this.mnuInstepTerminal.Name = "mnuInstepTerminal";
            this.mnuInstepTerminal.Size = new System.Drawing.Size(158, 22);
            this.mnuInstepTerminal.Text = "同步控制器信息";
            // 
            // mnuInitTerminal
            // 
            this.mnuInitTerminal.Name = "mnuInitTerminal";
            this.mnuInitTerminal.Size = new System.Drawing.Size(158, 22);
            this.mnuInitTerminal.Text = "初始化控制器";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(155, 6);
            // 
            // mnuOpenDoor
            // 
            this.mnuOpenDoor.Name = "mnuOpenDoor";
            this.mnuOpenDoor.Size = new System.Drawing.Size(158, 22);
            this.mnuOpenDoor.Text = "远程开门";
            // 
            // frmController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 453);
            this.Controls.Add(this.lvDoor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmController";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门禁总控台";
            this.Load += new System.EventHandler(this.frmController_Load);
            this.cmMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
