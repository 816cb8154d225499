/*
 * Shows the records of table sTimeAreaExpand in a read-only grid and hands the period number
 * chosen with OK back to the caller through CurrTimeNum. The Load event calls GetData, which
 * queries the table, blanks cells holding "00:00-00:00" and binds the result to the grid. The
 * right-click menu and double-clicks open frmExpandTimeSet modally to add or edit a record. Delete
 * asks for confirmation and removes the record by its hidden ID. Each of these actions reloads the
 * whole list through GetData when it succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Controller
{
    /// <summary>
    /// frmExpandTimeList 扩展时段设置列表。
    /// </summary>
    public class frmExpandTimeList : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.DataGridView dgData;
        /// <summary>
        /// Hidden column that holds the record key. Delete reads this column, while OK and the
        /// confirmation text use TimeNum.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        /// <summary>
        /// The 32 TimeXY columns bind to TimeAreaXY: X is the day (1–7 are Monday to Sunday, 8 is
        /// holidays, by their headers) and Y is one of four intervals. For example, Time32 binds to
        /// TimeArea32, Wednesday interval 2.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Time11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time32;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time34;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time41;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time42;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time43;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time44;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time51;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time52;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time53;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time54;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time61;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time62;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time63;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time64;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time71;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time72;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time73;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time74;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time81;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time82;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time83;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time84;
        /// <summary>
        /// Menu shown by dgData_MouseDown. Its edit and delete items are enabled or disabled on
        /// each right-click.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuNewTime;
        private System.Windows.Forms.ToolStripMenuItem mnuEditTime;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteTime;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Data access object used for both the list query and the delete statement.
        /// </summary>
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// Stays at -1 until OK is pressed with a current row, so the caller can tell a cancel from
        /// a choice.
        /// </summary>
        private int _CurrTimeNum = -1;
        /// <summary>
        /// 当前时段编号
        /// </summary>
        public int CurrTimeNum { get { return _CurrTimeNum; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmExpandTimeList()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Runs on every mouse-down, so a right-click outside any cell leaves no row
            // highlighted.
            dgData.ClearSelection();
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo MyHit;
                MyHit = this.dgData.HitTest(e.X, e.Y);
                // Header cells and empty grid area give an index of -1. Only a real cell selects a
                // row and enables edit and delete.
                if (MyHit.RowIndex >= 0 && MyHit.ColumnIndex >= 0)
                {
                    this.dgData.Rows[MyHit.RowIndex].Selected = true;
                    // Moving CurrentCell makes CurrentRow the clicked row, and the edit and delete
                    // handlers read CurrentRow.
                    this.dgData.CurrentCell = dgData.Rows[MyHit.RowIndex].Cells[MyHit.ColumnIndex];
                    mnuEditTime.Enabled = true;
                    mnuDeleteTime.Enabled = true;
                }
                else
                {
                    mnuEditTime.Enabled = false;
                    mnuDeleteTime.Enabled = false;
                }
                // Shown whether or not a cell was hit, so "New" is always reachable.
                cmMenu.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// 新增时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNewTime_Click(object sender, System.EventArgs e)
        {
            //当前信息增加,刷新
            frmExpandTimeSet frmNew = new frmExpandTimeSet();
            // ShowDialog blocks until the dialog closes. The list is reloaded only when it returns
            // OK.
            DialogResult dr = frmNew.ShowDialog();
            if (dr == DialogResult.OK)
                GetData();
        }

        /// <summary>
        /// 获取扩展时段列表
        /// </summary>
        private void GetData()
        {
            // Ordered by TimeNum so that rows appear by period number.
            string sqlText = "Select * from sTimeAreaExpand Order by TimeNum";
            DataSet dsList = dal.GetDataSet(sqlText);
            // Only the designer columns are shown; they match data columns through
            // DataPropertyName.
            dgData.AutoGenerateColumns = false;
            foreach (DataRow row in dsList.Tables[0].Rows)
            {
                // Builds each name from a day (1–8) and an interval (1–4), for example i=8, j=4
                // gives "TimeArea84". A cell whose value is not exactly the string "00:00-00:00",
                // such as DBNull, is left as it is.
                for (int i = 1; i <= 8; i++)
                {
                    for (int j = 1; j <= 4; j++)
                    {
                        if(row["TimeArea" + i + j].Equals("00:00-00:00"))
                            row["TimeArea" + i + j]="";
                    }
                }
            }
            // The blanked values exist only in this DataTable. Nothing here writes them back to
            // the table.
            dgData.DataSource = dsList.Tables[0];
            dsList.Dispose();
        }

        /// <summary>
        /// 编辑时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuEditTime_Click(object sender, System.EventArgs e)
        {
            //弹出修改窗口
            frmExpandTimeSet frmNew = new frmExpandTimeSet();
            // Same dialog as "New", but given the selected grid row.
            frmNew.CurrRow = dgData.CurrentRow;
            DialogResult dr = frmNew.ShowDialog();
            if (dr == DialogResult.OK)
                //刷新
                GetData();
        }

        /// <summary>
        /// 删除时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDeleteTime_Click(object sender, System.EventArgs e)
        {
            // TimeNum only labels the confirmation text. The delete itself targets the hidden ID
            // of the same row.
            string str = dgData.CurrentRow.Cells["TimeNum"].Value.ToString();
            DialogResult dr = MessageBox.Show("确定删除 " + str + " 时段吗？", "删除时段", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            //取消删除
            if (dr == DialogResult.No) return;
            //当前时段记录ID
            int TimeNum = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
            string strSql = "Delete from sTimeAreaExpand Where ID = " + TimeNum;
            //执行sql语句
            if (dal.UpdateRecordset(strSql) > 0)
            {
                //时段删除，刷新
                GetData();
            }
            else MessageBox.Show("未删除指定时段", "删除时段", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmExpandTimeList_Load(object sender, System.EventArgs e)
        {
            // Binds the grid before the form is shown.
            GetData();
            // When the role is 1, the delete entry is hidden as well as disabled, so MouseDown
            // enabling it has no visible effect.
            if (frmLogin.GetOperaRole() == 1) mnuDeleteTime.Visible = false;
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching _CurrTimeNum, so the caller still sees -1 unless OK was
            // pressed earlier.
            Close();
        }
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // There is no current row when the table is empty.
            if (dgData.CurrentRow == null) 
            {
                // The form stays open so the user can pick a row.
                MessageBox.Show("请选择时段", "时段选择", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The period number (TimeNum), not the row ID, is returned to the caller. It must be
            // set before Close, because the caller reads CurrTimeNum after the form closes.
            _CurrTimeNum = Convert.ToInt32(dgData.CurrentRow.Cells["TimeNum"].Value);
            //关闭
            Close();
        }
        /// <summary>
        /// 双击 编辑时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgData_DoubleClick(object sender, System.EventArgs e)
        {
            //弹出修改窗口
            frmExpandTimeSet frmNew = new frmExpandTimeSet();
            // With no current row, CurrRow is not set, and the dialog opens the same way as from
            // "New".
            if (dgData.CurrentRow != null) frmNew.CurrRow = dgData.CurrentRow;
            DialogResult dr = frmNew.ShowDialog();
            if (dr == DialogResult.OK)
                //刷新
                GetData();
        }
       
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not on finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Lets the Form base class release its window and the controls it contains.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time53 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time54 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time61 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time62 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time63 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time71 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time72 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time73 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time74 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time82 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time83 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time84 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewTime = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditTime = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteTime = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(403, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(322, 360);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 18;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.TerminalNum,
            this.TimeNum,
            this.Time11,
            this.Time12,
            this.Time13,
            this.Time14,
            this.Time21,
            this.Time22,
            this.Time23,
            this.Time24,
            this.Time31,
            this.Time32,
            this.Time33,
            this.Time34,
            this.Time41,
            this.Time42,
            this.Time43,
            this.Time44,
            this.Time51,
            this.Time52,
            this.Time53,
            this.Time54,
            this.Time61,
            this.Time62,
            this.Time63,
            this.Time64,
            this.Time71,
            this.Time72,
            this.Time73,
            this.Time74,
            this.Time81,
            this.Time82,
            this.Time83,
            this.Time84});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(12, 12);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersWidth = 21;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(775, 334);
            this.dgData.TabIndex = 12;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // TerminalNum
            // 
            this.TerminalNum.DataPropertyName = "TerminalNum";
            this.TerminalNum.HeaderText = "控制器编号";
            this.TerminalNum.Name = "TerminalNum";
            this.TerminalNum.ReadOnly = true;
            this.TerminalNum.Width = 75;
            // 
            // TimeNum
            // 
            this.TimeNum.DataPropertyName = "TimeNum";
            this.TimeNum.HeaderText = "时段";
            this.TimeNum.Name = "TimeNum";
            this.TimeNum.ReadOnly = true;
            this.TimeNum.Width = 35;
            // 
            // Time11
            // 
            this.Time11.DataPropertyName = "TimeArea11";
            this.Time11.HeaderText = "周一区间1";
            this.Time11.Name = "Time11";
            this.Time11.ReadOnly = true;
            // 
            // Time12
            // 
            this.Time12.DataPropertyName = "TimeArea12";
            this.Time12.HeaderText = "周一区间2";
            this.Time12.Name = "Time12";
            this.Time12.ReadOnly = true;
            // 
            // Time13
            // 
            this.Time13.DataPropertyName = "TimeArea13";
            this.Time13.HeaderText = "周一区间3";
            this.Time13.Name = "Time13";
            this.Time13.ReadOnly = true;
            // 
            // Time14
            // 
            this.Time14.DataPropertyName = "TimeArea14";
            this.Time14.HeaderText = "周一区间4";
            this.Time14.Name = "Time14";
            this.Time14.ReadOnly = true;
            // 
            // Time21
            // 
            this.Time21.DataPropertyName = "TimeArea21";
            this.Time21.HeaderText = "周二区间1";
            this.Time21.Name = "Time21";
            this.Time21.ReadOnly = true;
            // 
            // Time22
            // 
            this.Time22.DataPropertyName = "TimeArea22";
            this.Time22.HeaderText = "周二区间2";
            this.Time22.Name = "Time22";
            this.Time22.ReadOnly = true;
            // 
            // Time23
            // 
            this.Time23.DataPropertyName = "TimeArea23";
            this.Time23.HeaderText = "周二区间3";
            this.Time23.Name = "Time23";
            this.Time23.ReadOnly = true;
            // 
            // Time24
            // 
            this.Time24.DataPropertyName = "TimeArea24";
            this.Time24.HeaderText = "周二区间4";
            this.Time24.Name = "Time24";
            this.Time24.ReadOnly = true;
            // 
            // Time31
            // 
            this.Time31.DataPropertyName = "TimeArea31";
            this.Time31.HeaderText = "周三区间1";
            this.Time31.Name = "Time31";
            this.Time31.ReadOnly = true;
            // 
            // Time32
            // 
            this.Time32.DataPropertyName = "TimeArea32";
            this.Time32.HeaderText = "周三区间2";
            this.Time32.Name = "Time32";
            this.Time32.ReadOnly = true;
            // 
            // Time33
            // 
            this.Time33.DataPropertyName = "TimeArea33";
            this.Time33.HeaderText = "周三区间3";
            this.Time33.Name = "Time33";
            this.Time33.ReadOnly = true;
            // 
            // Time34
            // 
            this.Time34.DataPropertyName = "TimeArea34";
            this.Time34.HeaderText = "周三区间4";
            this.Time34.Name = "Time34";
            this.Time34.ReadOnly = true;
            // 
            // Time41
            // 
            this.Time41.DataPropertyName = "TimeArea41";
            this.Time41.HeaderText = "周四区间1";
            this.Time41.Name = "Time41";
            this.Time41.ReadOnly = true;
            // 
            // Time42
            // 
            this.Time42.DataPropertyName = "TimeArea42";
            this.Time42.HeaderText = "周四区间2";
            this.Time42.Name = "Time42";
            this.Time42.ReadOnly = true;
            // 
            // Time43
            // 
            this.Time43.DataPropertyName = "TimeArea43";
            this.Time43.HeaderText = "周四区间3";
            this.Time43.Name = "Time43";
            this.Time43.ReadOnly = true;
            // 
            // Time44
            // 
            this.Time44.DataPropertyName = "TimeArea44";
            this.Time44.HeaderText = "周四区间4";
            this.Time44.Name = "Time44";
            this.Time44.ReadOnly = true;
            // 
            // Time51
            // 
            this.Time51.DataPropertyName = "TimeArea51";
            this.Time51.HeaderText = "周五区间1";
            this.Time51.Name = "Time51";
            this.Time51.ReadOnly = true;
            // 
            // Time52
            // 
            this.Time52.DataPropertyName = "TimeArea52";
            this.Time52.HeaderText = "周五区间2";
            this.Time52.Name = "Time52";
            this.Time52.ReadOnly = true;
            // 
            // Time53
            // 
            this.Time53.DataPropertyName = "TimeArea53";
            this.Time53.HeaderText = "周五区间3";
            this.Time53.Name = "Time53";
            this.Time53.ReadOnly = true;
            // 
            // Time54
            // 
            this.Time54.DataPropertyName = "TimeArea54";
            this.Time54.HeaderText = "周五区间4";
            this.Time54.Name = "Time54";
            this.Time54.ReadOnly = true;
            // 
            // Time61
            // 
            this.Time61.DataPropertyName = "TimeArea61";
            this.Time61.HeaderText = "周六区间1";
            this.Time61.Name = "Time61";
            this.Time61.ReadOnly = true;
            // 
            // Time62
            // 
            this.Time62.DataPropertyName = "TimeArea62";
            this.Time62.HeaderText = "周六区间2";
            this.Time62.Name = "Time62";
            this.Time62.ReadOnly = true;
            // 
            // Time63
            // 
            this.Time63.DataPropertyName = "TimeArea63";
            this.Time63.HeaderText = "周六区间3";
            this.Time63.Name = "Time63";
            this.Time63.ReadOnly = true;
            // 
            // Time64
            // 
            this.Time64.DataPropertyName = "TimeArea64";
            this.Time64.HeaderText = "周六区间4";
            this.Time64.Name = "Time64";
            this.Time64.ReadOnly = true;
            // 
            // Time71
            // 
            this.Time71.DataPropertyName = "TimeArea71";
            this.Time71.HeaderText = "周天区间1";
            this.Time71.Name = "Time71";
            this.Time71.ReadOnly = true;
            // 
            // Time72
            // 
            this.Time72.DataPropertyName = "TimeArea72";
            this.Time72.HeaderText = "周天区间2";
            this.Time72.Name = "Time72";
            this.Time72.ReadOnly = true;
            // 
            // Time73
            // 
            this.Time73.DataPropertyName = "TimeArea73";
            this.Time73.HeaderText = "周天区间3";
            this.Time73.Name = "Time73";
            this.Time73.ReadOnly = true;
            // 
            // Time74
            // 
            this.Time74.DataPropertyName = "TimeArea74";
            this.Time74.HeaderText = "周天区间4";
            this.Time74.Name = "Time74";
            this.Time74.ReadOnly = true;
            // 
            // Time81
            // 
            this.Time81.DataPropertyName = "TimeArea81";
            this.Time81.HeaderText = "节假日区间1";
            this.Time81.Name = "Time81";
            this.Time81.ReadOnly = true;
            // 
            // Time82
            // 
            this.Time82.DataPropertyName = "TimeArea82";
            this.Time82.HeaderText = "节假日区间2";
            this.Time82.Name = "Time82";
            this.Time82.ReadOnly = true;
            // 
            // Time83
            // 
            this.Time83.DataPropertyName = "TimeArea83";
            this.Time83.HeaderText = "节假日区间3";
            this.Time83.Name = "Time83";
            this.Time83.ReadOnly = true;
            // 
            // Time84
            // 
            this.Time84.DataPropertyName = "TimeArea84";
            this.Time84.HeaderText = "节假日区间4";
            this.Time84.Name = "Time84";
            this.Time84.ReadOnly = true;
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewTime,
            this.mnuEditTime,
            this.mnuDeleteTime});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(119, 70);
            // 
            // mnuNewTime
            // 
            this.mnuNewTime.Name = "mnuNewTime";
            this.mnuNewTime.Size = new System.Drawing.Size(118, 22);
            this.mnuNewTime.Text = "新增时段";
            this.mnuNewTime.Click += new System.EventHandler(this.mnuNewTime_Click);
            // 
            // mnuEditTime
            // 
            this.mnuEditTime.Name = "mnuEditTime";
            this.mnuEditTime.Size = new System.Drawing.Size(118, 22);
            this.mnuEditTime.Text = "编辑时段";
            this.mnuEditTime.Click += new System.EventHandler(this.mnuEditTime_Click);
            // 
            // mnuDeleteTime
            // 
            this.mnuDeleteTime.Name = "mnuDeleteTime";
            this.mnuDeleteTime.Size = new System.Drawing.Size(118, 22);
            this.mnuDeleteTime.Text = "删除时段";
            this.mnuDeleteTime.Click += new System.EventHandler(this.mnuDeleteTime_Click);
            // 
            // frmExpandTimeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 398);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExpandTimeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "扩展时段列表";
            this.Load += new System.EventHandler(this.frmExpandTimeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
