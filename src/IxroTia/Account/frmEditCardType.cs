/*
 * Lists mCardType rows in a read-only grid and adds, updates or deletes them using the two text
 * boxes. Selecting a row copies its type number and name into the text boxes. Every change is
 * written to the database first, and GetData then rebinds the grid from a fresh query.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 编辑卡类型（mCardType）：类型编号须为不重复的数字（frmEmployee 按 cdbl(CardType) 排序）。
    /// </summary>
    public partial class frmEditCardType : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmEditCardType()
        {
            InitializeComponent();
        }

        private void frmEditCardType_Load(object sender, EventArgs e)
        {
            GetData();
        }

        private void GetData()
        {
            // With column generation off, only the three designer columns appear, bound by their
            // DataPropertyName to ID, CardType and CardTypeName.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dal.GetDataSet("Select * from mCardType Order by ID").Tables[0];
        }

        private void dgData_SelectionChanged(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            txtCardType.Text = dgData.CurrentRow.Cells["colCardType"].Value.ToString();
            txtCardTypeName.Text = dgData.CurrentRow.Cells["colCardTypeName"].Value.ToString();
        }

        /// <summary>
        /// xID is the row being edited and is excluded from the duplicate check, so an update may
        /// keep its own number; btnAdd_Click passes 0, which compares against every row whose ID is
        /// not 0.
        /// </summary>
        private bool CheckInput(object xID)
        {
            if (!gFunction.Match.IsNumber(txtCardType.Text.Trim()) || txtCardTypeName.Text.Trim().Length == 0)
            {
                MessageBox.Show("卡类型编号必须是数字，名称不能为空！", "编辑卡类型", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (ParaSQL.GetTable("Select * from mCardType Where CardType = @P0 and ID <> @P1", txtCardType.Text.Trim(), xID).Rows.Count > 0)
            {
                MessageBox.Show("卡类型编号【" + txtCardType.Text.Trim() + "】已经存在！", "编辑卡类型", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckInput(0)) return;
            ParaSQL.ExecSQL("Insert into mCardType(CardType,CardTypeName) Values(@P0,@P1)", txtCardType.Text.Trim(), txtCardTypeName.Text.Trim());
            GetData();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            // The key is read from the current row, so the update targets the row selected when
            // the button is pressed, whatever text was typed into the boxes.
            object xID = dgData.CurrentRow.Cells["colID"].Value;
            if (!CheckInput(xID)) return;
            ParaSQL.ExecSQL("Update mCardType Set CardType = @P0,CardTypeName = @P1 Where ID = @P2", txtCardType.Text.Trim(), txtCardTypeName.Text.Trim(), xID);
            GetData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null) return;
            // Only the Yes answer reaches the delete; the row's ID is read again from the
            // still-current row.
            if (MessageBox.Show("确定删除卡类型【" + dgData.CurrentRow.Cells["colCardTypeName"].Value + "】吗？", "编辑卡类型", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            ParaSQL.ExecSQL("Delete from mCardType Where ID = @P0", dgData.CurrentRow.Cells["colID"].Value);
            GetData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
