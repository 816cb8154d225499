/*
 * Shows a read-only grid of residents joined to their department names, and can export that grid
 * to a CSV file. A timer tick loads the data after the form is built. Binding fills the hidden
 * Account and CardID columns, and the DataBindingComplete handler then works out the serial number
 * and the visible card column from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyTrans2013;

namespace IxroTia.SCA_6730
{
    public class frmReportEmployee : Form
    {
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsInfo;
        private Timer timer1;
        private Button btnExportToExcel;
        private DataGridView dgData;
        private SaveFileDialog saveFileDialog1;
        private DataGridViewTextBoxColumn colSnr;
        private DataGridViewTextBoxColumn colAccount;
        private DataGridViewTextBoxColumn colDepartmentName;
        private DataGridViewTextBoxColumn colEmployeeName;
        private DataGridViewTextBoxColumn colCardID;
        private DataGridViewTextBoxColumn colCardIDx;
        private CheckBox chkCardExist;
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private IContainer components = null;

        public frmReportEmployee()
        {
            InitializeComponent();
        }


        #region === 业务逻辑 ===
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes this tick run only once, so the query and binding
            // happen a single time per form.
            timer1.Enabled = false;

            DataSet ds = dal.GetDataSet("Select e.*,d.DepartmentName from sEmployee e,sDepartment d Where e.DepartmentID = d.DepartmentID Order by e.DepartmentID,Account");
            // With auto-generation off, only the designer columns appear, each matched to a result
            // column through its DataPropertyName.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();

        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "住户信息一览表.csv";
            saveFileDialog1.InitialDirectory = Application.StartupPath;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string[] headerTxt = new string[dgData.Columns.Count];
                for (int i = 0; i < dgData.Columns.Count; i++) headerTxt[i] = dgData.Columns[i].HeaderText;

                ToCSV trans = new ToCSV();
                // The grid itself is passed in, so the CSV follows the grid's current rows and
                // columns.
                bool isOk = trans.WriteCSV(saveFileDialog1.FileName, false, dgData);

                if (isOk)
                {
                    MessageBox.Show("导出成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // On success the saved file opens in the shell's default program for its
                    // extension.
                    System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                }
                else
                    MessageBox.Show("导出失败，请重试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dr in dgData.Rows)
            {
                // Serial numbers are one-based row positions, so the third row shows 3.
                dr.Cells["colSnr"].Value = dr.Index + 1;
                // The visible card column shows CardID only when it differs from Account. Rows
                // made by the initialisation form have equal values, so their card column stays
                // blank: Account 10000005 with CardID 10000005 shows nothing.
                if (dr.Cells["colCardID"].Value.ToString() != dr.Cells["colAccount"].Value.ToString())
                    dr.Cells["colCardIDx"].Value = dr.Cells["colCardID"].Value;
                else
                    dr.Cells["colCardIDx"].Value = "";
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReportEmployee));
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.statusStrip1 = new StatusStrip();
            this.tsInfo = new ToolStripStatusLabel();
            this.timer1 = new Timer(this.components);
            this.btnExportToExcel = new Button();
            this.dgData = new DataGridView();
            this.colSnr = new DataGridViewTextBoxColumn();
            this.colAccount = new DataGridViewTextBoxColumn();
            this.colDepartmentName = new DataGridViewTextBoxColumn();
            this.colEmployeeName = new DataGridViewTextBoxColumn();
            this.colCardID = new DataGridViewTextBoxColumn();
            this.colCardIDx = new DataGridViewTextBoxColumn();
            this.saveFileDialog1 = new SaveFileDialog();
            this.chkCardExist = new CheckBox();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tsInfo });
            this.statusStrip1.Location = new Point(0, 398);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(607, 22);
            this.statusStrip1.TabIndex = 24;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new Size(592, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExportToExcel.Image = (Image)resources.GetObject("btnExportToExcel.Image");
            this.btnExportToExcel.Location = new Point(405, 361);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new Size(195, 32);
            this.btnExportToExcel.TabIndex = 37;
            this.btnExportToExcel.Text = " 导出到CSV文件";
            this.btnExportToExcel.TextAlign = ContentAlignment.MiddleRight;
            this.btnExportToExcel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new EventHandler(this.btnExportToExcel_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgData.BackgroundColor = SystemColors.Control;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgData.ColumnHeadersHeight = 21;
            this.dgData.Columns.AddRange(new DataGridViewColumn[] {
                this.colSnr,
                this.colAccount,
                this.colDepartmentName,
                this.colEmployeeName,
                this.colCardID,
                this.colCardIDx});
            this.dgData.Cursor = Cursors.Arrow;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = defaultStyle;
            this.dgData.GridColor = SystemColors.Control;
            this.dgData.Location = new Point(7, 10);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgData.RowHeadersWidth = 21;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = rowsStyle;
            this.dgData.RowTemplate.Height = 18;
            this.dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new Size(593, 346);
            this.dgData.TabIndex = 38;
            this.dgData.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            // 
            // colSnr
            // 
            this.colSnr.HeaderText = "序号";
            this.colSnr.Name = "colSnr";
            this.colSnr.ReadOnly = true;
            this.colSnr.Width = 50;
            // 
            // colAccount
            // 
            this.colAccount.DataPropertyName = "Account";
            this.colAccount.HeaderText = "帐号";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.Visible = false;
            // 
            // colDepartmentName
            // 
            this.colDepartmentName.DataPropertyName = "DepartmentName";
            this.colDepartmentName.HeaderText = "单元楼名称";
            this.colDepartmentName.Name = "colDepartmentName";
            this.colDepartmentName.ReadOnly = true;
            this.colDepartmentName.Width = 200;
            // 
            // colEmployeeName
            // 
            this.colEmployeeName.DataPropertyName = "EmployeeName";
            this.colEmployeeName.HeaderText = "住户姓名";
            this.colEmployeeName.Name = "colEmployeeName";
            this.colEmployeeName.ReadOnly = true;
            this.colEmployeeName.Width = 200;
            // 
            // colCardID
            // 
            this.colCardID.DataPropertyName = "CardID";
            this.colCardID.HeaderText = "门禁卡号";
            this.colCardID.Name = "colCardID";
            this.colCardID.ReadOnly = true;
            this.colCardID.Visible = false;
            // 
            // colCardIDx
            // 
            this.colCardIDx.HeaderText = "门禁卡号";
            this.colCardIDx.Name = "colCardIDx";
            this.colCardIDx.ReadOnly = true;
            // 
            // chkCardExist
            // 
            this.chkCardExist.AutoSize = true;
            this.chkCardExist.Location = new Point(7, 370);
            this.chkCardExist.Name = "chkCardExist";
            this.chkCardExist.Size = new Size(132, 16);
            this.chkCardExist.TabIndex = 39;
            this.chkCardExist.Text = "只看已发过卡的住户";
            this.chkCardExist.UseVisualStyleBackColor = true;
            this.chkCardExist.Visible = false;
            // 
            // frmReportEmployee
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(607, 420);
            this.Controls.Add(this.chkCardExist);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportEmployee";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "住户信息一览表";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
