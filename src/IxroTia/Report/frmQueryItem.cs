/*
 * Lists the queryable columns as "Column-Label" entries and returns the chosen one through gItem
 * when the dialog closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Report
{
    public partial class frmQueryItem : Form
    {
        public frmQueryItem()
        {
            InitializeComponent();
        }

        public string gItem
        {
            get
            {
                // Meant to be read after OK; the OK button and a double-click set OK only when an
                // item is selected.
                return lstItem.SelectedItem.ToString();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lstItem.SelectedItem == null)
                MessageBox.Show("需要选择一个查询字段！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                this.DialogResult = DialogResult.OK;
        }

        private void lstItem_DoubleClick(object sender, EventArgs e)
        {
            if(lstItem.SelectedItem!=null)
                this.DialogResult = DialogResult.OK;
        }

        private void frmQueryItem_Load(object sender, EventArgs e)
        {
            string sSQL = "Select Account,EmployeeID,EmployeeName,CardID,DepartmentName from sEmployee,sDepartment ";
            // The 1 <> 1 filter returns no rows, so only the column schema of the join is used to
            // fill the list.
            sSQL += " Where sEmployee.DepartmentID = sDepartment.DepartmentID and 1 <> 1";
            ADOFactory dal = new ADOFactory();
            DataSet ds = dal.GetDataSet(sSQL);
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                string columnName = ds.Tables[0].Columns[i].ColumnName;
                // Each entry is the column name, '-', then the name with English words swapped for
                // Chinese labels, e.g. "CardID-卡号"; frmQueryCondition splits entries at '-'.
                lstItem.Items.Add(columnName + "-" + columnName.Replace("Account","帐号").Replace("EmployeeName","姓名").Replace("EmployeeID","工号").Replace("CardID","卡号").Replace("DepartmentName","部门"));
            }
        }
    }
}
