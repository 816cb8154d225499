/*
 * Lists the super door-opening passwords stored in mDoorSuperPwd, one grid row per record, and
 * lets the user add, edit or delete them through a right-click menu or a double-click. GetData
 * loads the table, decrypts each password for display and splits the packed DoorNumCmb value into
 * four door flags that feed the check box columns. Add and edit open frmSuperOpenPwdSetting
 * modally, passing the grid's current row for edits. Every handler calls GetData again once the
 * dialog or delete finishes, so the grid reflects the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    public class frmSuperOpenPwdList : Form
    {
        private DataGridView dgData;
        private ContextMenuStrip cmMenu;
        private ToolStripMenuItem mnuNew;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuDelete;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn SuperPwd;
        private DataGridViewTextBoxColumn TerminalNum;
        private DataGridViewCheckBoxColumn Door1Enabled;
        private DataGridViewCheckBoxColumn Door2Enabled;
        private DataGridViewCheckBoxColumn Door3Enabled;
        private DataGridViewCheckBoxColumn Door4Enabled;
        private IContainer components = null;

        /// <summary>
        /// Data-access object shared by the load and delete paths of this form.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmSuperOpenPwdList()
        {
            InitializeComponent();
        }

        private void frmSuperOpenPwdList_Load(object sender, EventArgs e)
        {
            GetData();
            // Runs after GetData so the grid is filled before the menu changes; for login role 1
            // the delete item stays hidden for the form's lifetime.
            if (frmLogin.GetOperaRole() == 1) mnuDelete.Visible = false;
        }

        #region 获取界面显示数据集
        private void GetData()
        {
            // The four constant zero columns give the loop below slots to write the decoded door
            // flags into; the grid's check box columns bind to them by DataPropertyName.
            string strSQL = "Select *,0 as Door1Enabled,0 as Door2Enabled,0 as Door3Enabled,0 as Door4Enabled" +
                            " from mDoorSuperPwd Order by SuperPwd";
            DataSet tmpDs = dal.GetDataSet(strSQL);
            DataTable tmpDt = tmpDs.Tables[0];
            string strTmp;
            foreach (DataRow tmpDr in tmpDt.Rows)
            {
                // Decrypted text replaces the stored value only in this in-memory row; the setting
                // form reads this plain text from the grid and encrypts it again on save.
                tmpDr["SuperPwd"] = gFunction.EncryptDecrypt.Decrypt(tmpDr["SuperPwd"].ToString());

                // DoorNumCmb holds two binary digits per door, with door 1 in the lowest pair. For
                // 5 the string is "00000101": door 1 reads "01" at index 6 and door 2 reads "01"
                // at index 4, so both become 1, while doors 3 and 4 read "00" and become 0.
                strTmp = Convert.ToString(Convert.ToInt32(tmpDr["DoorNumCmb"]), 2).PadLeft(8, '0');
                tmpDr["Door1Enabled"] = Convert.ToInt32(strTmp.Substring(6, 2));
                tmpDr["Door2Enabled"] = Convert.ToInt32(strTmp.Substring(4, 2));
                tmpDr["Door3Enabled"] = Convert.ToInt32(strTmp.Substring(2, 2));
                tmpDr["Door4Enabled"] = Convert.ToInt32(strTmp.Substring(0, 2));
            }
            // Turned off so only the designer columns show and extra table fields such as
            // DoorNumCmb stay out of the grid.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = tmpDt;
            tmpDs.Dispose();
        }
        #endregion

        #region 双击超级开门密码设置编辑
        /// <summary>
        /// With no current row the setting form receives null and opens as a new entry.
        /// </summary>
        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            frmSuperOpenPwdSetting f = new frmSuperOpenPwdSetting();
            f.CurrRow = dgData.CurrentRow;
            f.ShowDialog();
            // Reloads whatever the dialog result, since the dialog may have saved or deleted the
            // record.
            GetData();
        }
        #endregion

        private void mnuNew_Click(object sender, EventArgs e)
        {
            frmSuperOpenPwdSetting f = new frmSuperOpenPwdSetting();
            f.ShowDialog();
            GetData();
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            frmSuperOpenPwdSetting f = new frmSuperOpenPwdSetting();
            f.CurrRow = dgData.CurrentRow;
            f.ShowDialog();
            GetData();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("确定该条超级开门密码信息吗？", "删除超级开门密码", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }
            // CurrentRow is the row picked by the right-click in dgData_MouseDown, which enables
            // this item only when a row was hit.
            int id = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);

            // UpdateRecordset returns the affected row count; zero means nothing was removed, so
            // the grid is left as is.
            if (dal.UpdateRecordset("Delete from mDoorSuperPwd Where ID = " + id) > 0)
                GetData();
            else
                MessageBox.Show("未删除指定超级开门密码信息", "删除超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared on every press so a click on empty space leaves no stale row highlighted.
            dgData.ClearSelection();
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo tmpInfo = dgData.HitTest(e.X, e.Y);
                if (tmpInfo.RowIndex >= 0 && tmpInfo.ColumnIndex >= 0)
                {
                    dgData.Rows[tmpInfo.RowIndex].Selected = true;
                    // Setting CurrentCell moves CurrentRow, which edit and delete read, to the
                    // clicked row.
                    dgData.CurrentCell = dgData.Rows[tmpInfo.RowIndex].Cells[tmpInfo.ColumnIndex];
                    mnuEdit.Enabled = true;
                    mnuDelete.Enabled = true;
                }
                else
                {
                    mnuEdit.Enabled = false;
                    mnuDelete.Enabled = false;
                }
                // The menu opens even off the rows, so New stays reachable while Edit and Delete
                // are disabled.
                cmMenu.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dgData = new DataGridView();
            ID = new DataGridViewTextBoxColumn();
            SuperPwd = new DataGridViewTextBoxColumn();
            TerminalNum = new DataGridViewTextBoxColumn();
            Door1Enabled = new DataGridViewCheckBoxColumn();
            Door2Enabled = new DataGridViewCheckBoxColumn();
            Door3Enabled = new DataGridViewCheckBoxColumn();
            Door4Enabled = new DataGridViewCheckBoxColumn();
            cmMenu = new ContextMenuStrip(components);
            mnuNew = new ToolStripMenuItem();
            mnuEdit = new ToolStripMenuItem();
            mnuDelete = new ToolStripMenuItem();
            ((ISupportInitialize)dgData).BeginInit();
            cmMenu.SuspendLayout();
            SuspendLayout();
            // 
            // dgData
            // 
            dgData.AllowUserToAddRows = false;
            dgData.AllowUserToDeleteRows = false;
            dgData.AllowUserToOrderColumns = true;
            dgData.AllowUserToResizeColumns = false;
            dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgData.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgData.ColumnHeadersHeight = 18;
            dgData.Columns.AddRange(new DataGridViewColumn[] {
                ID,
                SuperPwd,
                TerminalNum,
                Door1Enabled,
                Door2Enabled,
                Door3Enabled,
                Door4Enabled});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgData.DefaultCellStyle = dataGridViewCellStyle3;
            dgData.GridColor = SystemColors.Control;
            dgData.Location = new Point(12, 12);
            dgData.Name = "dgData";
            dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgData.RowHeadersWidth = 21;
            dgData.RowTemplate.Height = 18;
            dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgData.ShowCellToolTips = false;
            dgData.Size = new Size(494, 278);
            dgData.TabIndex = 2;
            dgData.MouseDown += new MouseEventHandler(dgData_MouseDown);
            dgData.DoubleClick += new EventHandler(dgData_DoubleClick);
            // 
            // ID
            // 
            ID.DataPropertyName = "ID";
            ID.HeaderText = "ID";
            ID.Name = "ID";
            ID.ReadOnly = true;
            ID.Visible = false;
            // 
            // SuperPwd
            // 
            SuperPwd.DataPropertyName = "SuperPwd";
            SuperPwd.HeaderText = "超级密码";
            SuperPwd.Name = "SuperPwd";
            SuperPwd.ReadOnly = true;
            SuperPwd.Width = 75;
            // 
            // TerminalNum
            // 
            TerminalNum.DataPropertyName = "TerminalNum";
            TerminalNum.HeaderText = "控制器编号";
            TerminalNum.Name = "TerminalNum";
            TerminalNum.ReadOnly = true;
            TerminalNum.Width = 75;
            // 
            // Door1Enabled
            // 
            Door1Enabled.DataPropertyName = "Door1Enabled";
            Door1Enabled.HeaderText = "1号门有效";
            Door1Enabled.Name = "Door1Enabled";
            Door1Enabled.ReadOnly = true;
            Door1Enabled.Resizable = DataGridViewTriState.True;
            Door1Enabled.SortMode = DataGridViewColumnSortMode.Automatic;
            Door1Enabled.Width = 75;
            // 
            // Door2Enabled
            // 
            Door2Enabled.DataPropertyName = "Door2Enabled";
            Door2Enabled.HeaderText = "2号门有效";
            Door2Enabled.Name = "Door2Enabled";
            Door2Enabled.ReadOnly = true;
            Door2Enabled.Resizable = DataGridViewTriState.True;
            Door2Enabled.SortMode = DataGridViewColumnSortMode.Automatic;
            Door2Enabled.Width = 75;
            // 
            // Door3Enabled
            // 
            Door3Enabled.DataPropertyName = "Door3Enabled";
            Door3Enabled.HeaderText = "3号门有效";
            Door3Enabled.Name = "Door3Enabled";
            Door3Enabled.ReadOnly = true;
            Door3Enabled.Resizable = DataGridViewTriState.True;
            Door3Enabled.SortMode = DataGridViewColumnSortMode.Automatic;
            Door3Enabled.Width = 75;
            // 
            // Door4Enabled
            // 
            Door4Enabled.DataPropertyName = "Door4Enabled";
            Door4Enabled.HeaderText = "4号门有效";
            Door4Enabled.Name = "Door4Enabled";
            Door4Enabled.ReadOnly = true;
            Door4Enabled.Resizable = DataGridViewTriState.True;
            Door4Enabled.SortMode = DataGridViewColumnSortMode.Automatic;
            Door4Enabled.Width = 75;
            // 
            // cmMenu
            // 
            cmMenu.Items.AddRange(new ToolStripItem[] {
                mnuNew,
                mnuEdit,
                mnuDelete});
            cmMenu.Name = "cmMenu";
            cmMenu.Size = new Size(101, 70);
            // 
            // mnuNew
            // 
            mnuNew.Name = "mnuNew";
            mnuNew.Size = new Size(100, 22);
            mnuNew.Text = "新增";
            mnuNew.Click += new EventHandler(mnuNew_Click);
            // 
            // mnuEdit
            // 
            mnuEdit.Name = "mnuEdit";
            mnuEdit.Size = new Size(100, 22);
            mnuEdit.Text = "编辑";
            mnuEdit.Click += new EventHandler(mnuEdit_Click);
            // 
            // mnuDelete
            // 
            mnuDelete.Name = "mnuDelete";
            mnuDelete.Size = new Size(100, 22);
            mnuDelete.Text = "删除";
            mnuDelete.Click += new EventHandler(mnuDelete_Click);
            // 
            // frmSuperOpenPwdList
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(518, 302);
            Controls.Add(dgData);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSuperOpenPwdList";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "超级密码列表(每控制器最多可存储32条超级密码)";
            Load += new EventHandler(frmSuperOpenPwdList_Load);
            ((ISupportInitialize)dgData).EndInit();
            cmMenu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
