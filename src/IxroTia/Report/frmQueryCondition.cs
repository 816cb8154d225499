/*
 * Builds an extra WHERE-clause fragment for an employee query from one or more condition tabs.
 * Each tab is named "tab" plus a column name and holds an operator combo named "cmb" plus that
 * column and a value control named "txt" plus that column. itemWhere creates such tabs for the
 * column picked in frmQueryItem, and GetSQL recovers the column from the tab name to find the
 * controls again. btnQuerySQL_Click writes the fragments of the selected tab, or of all tabs, into
 * txtQuerySQL, which QuerySQL exposes. The department tab has a bound drop-down that picParent and
 * picChild move up and down the sDepartment tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Report
{
    public partial class frmQueryCondition : Form
    {
        /// <summary>
        /// Shared data access object; every sDepartment query in this form goes through it.
        /// </summary>
        ADOFactory dal = new ADOFactory();
        public frmQueryCondition()
        {
            InitializeComponent();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            itemWhere();
        }

        private void itemWhere()
        {
            frmQueryItem qItem = new frmQueryItem();
            if (qItem.ShowDialog() == DialogResult.OK)
            {
                // gItem has the form "Column-Label", e.g. "EmployeeID-工号": the part before '-'
                // names the tab and its controls, and the part after is the tab caption.
                string itemName = qItem.gItem;
                // A column may have only one tab, and the designer's name tab counts, so picking
                // EmployeeName again is refused.
                foreach (TabPage tp in this.tabCondition.TabPages)
                {
                    if (tp.Name == "tab" + itemName.Split('-')[0])
                    {
                        MessageBox.Show("该查询条件已经存在！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                this.tabCondition.TabPages.Add("tab" + itemName.Split('-')[0], itemName.Split('-')[1]);
                ComboBox cmb = new ComboBox();
                cmb.Name = "cmb" + itemName.Split('-')[0];
                cmb.Size = new Size(50, 20);
                cmb.Location = new Point(6, 6);
                cmb.Items.Add("=");
                cmb.Items.Add(">");
                cmb.Items.Add("<");
                cmb.Items.Add("Like");
                // Starts on "=" so a new tab never begins with an empty operator.
                cmb.SelectedIndex = 0;
                this.tabCondition.TabPages[tabCondition.TabPages.Count - 1].Controls.Add(cmb);
                // Departments get a drop-down bound to sDepartment instead of a text box; it keeps
                // the "txt" prefix so GetSQL and the picture-box handlers find it under the same
                // name.
                if (itemName.Split('-')[0].Equals("DepartmentName"))
                {
                    ComboBox cmbDep = new ComboBox();
                    cmbDep.Name = "txt" + itemName.Split('-')[0];
                    cmbDep.Size = new Size(161, 21);
                    cmbDep.Location = new Point(62, 6);
                    cmbDep.DropDownStyle = ComboBoxStyle.DropDownList;
                    this.tabCondition.TabPages[tabCondition.TabPages.Count - 1].Controls.Add(cmbDep);
                    this.tabCondition.SelectedTab = this.tabCondition.TabPages[tabCondition.TabPages.Count - 1];
                    // Starts at the second level: the departments whose parent is the one
                    // department with ParentID '000'.
                    DataSet dsDepartment = dal.GetDataSet("Select * from sDepartment Where ParentID = (Select DepartmentID from sDepartment Where ParentID = '000') order by iDepartmentID");
                    cmbDep.DisplayMember = "DepartmentName";
                    cmbDep.ValueMember = "DepartmentID";
                    cmbDep.DataSource = dsDepartment.Tables[0];
                    dsDepartment.Dispose();
                    // Adding the form's picture boxes to the new tab moves them off the form, so
                    // the locations set next are relative to the tab page.
                    this.tabCondition.TabPages[tabCondition.TabPages.Count - 1].Controls.Add(this.picParent);
                    this.picParent.Location = new Point(248, 6);
                    this.picParent.Visible = true;
                    this.tabCondition.TabPages[tabCondition.TabPages.Count - 1].Controls.Add(this.picChild);
                    this.picChild.Location = new Point(227, 6);
                    this.picChild.Visible = true;
                }
                else
                {
                    TextBox txt = new TextBox();
                    txt.Name = "txt" + itemName.Split('-')[0];
                    txt.Size = new Size(206, 21);
                    txt.Location = new Point(62, 6);
                    this.tabCondition.TabPages[tabCondition.TabPages.Count - 1].Controls.Add(txt);
                    this.tabCondition.SelectedTab = this.tabCondition.TabPages[tabCondition.TabPages.Count - 1];
                }
            }
        }

        private void tabCondition_Click(object sender, EventArgs e)
        {
            // Clicking a tab named "tabNew" opens the column picker as if the new-condition button
            // were pressed.
            if (this.tabCondition.SelectedTab.Name == "tabNew") btnNew_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.tabCondition.SelectedTab != null)
                this.tabCondition.TabPages.Remove(this.tabCondition.SelectedTab);
            else
                MessageBox.Show("请选择待删除的查询条件！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnQuerySQL_Click(object sender, EventArgs e)
        {
            txtQuerySQL.Text = "";
            string querySQL = "";
            // Single mode uses only the selected tab; combination mode concatenates every tab,
            // e.g. " and EmployeeID = '1001' and CardID Like '%12%'". A tab that fails validation
            // adds nothing after showing its message, so the other tabs are still included.
            if (this.rbSingle.Checked)
                querySQL = this.tabCondition.SelectedTab != null ? GetSQL(this.tabCondition.SelectedTab) : "";
            else
            {
                for (int i = 0; i <this.tabCondition.TabPages.Count; i++)
                    querySQL += GetSQL(this.tabCondition.TabPages[i]);
            }
            txtQuerySQL.Text = querySQL;
        }

        private string GetSQL(TabPage tp)
        {
            // Drops the "tab" prefix, so "tabCardID" gives "CardID".
            string columnName = tp.Name.Substring(3);
            ComboBox cmbRelationship = (ComboBox)tp.Controls["cmb" + columnName];
            string columnValue = tp.Controls["txt" + columnName].Text.Trim();
            if (cmbRelationship.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入或选择查询表达式关系符！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbRelationship.Focus();
                return "";
            }
            if (columnValue.Length == 0)
            {
                MessageBox.Show("请输入查询的值域！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tp.Controls["txt" + columnName].Focus();
                return "";
            }
            // For departments the operator only has to be non-empty and is not used. If "D01" is
            // selected and has children D02 and D05, the result is " and sEmployee.DepartmentID in
            // ('D01','D02','D05')".
            if (columnName.Equals("DepartmentName"))
            {
                string xDepaermentIDList = ((ComboBox)tp.Controls["txt" + columnName]).SelectedValue.ToString();
                GetDepartmentIDList(xDepaermentIDList, ref xDepaermentIDList);
                return " and sEmployee.DepartmentID in ('" + xDepaermentIDList.Replace("'", "''").Replace(",", "','") + "')";
            }
            // The combo is editable, so typed text is accepted only if it matches one of its
            // items, ignoring case; the typed spelling is what goes into the SQL.
            if (!IsListedOperator(cmbRelationship, cmbRelationship.Text.Trim()))
            {
                MessageBox.Show("请输入或选择查询表达式关系符！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbRelationship.Focus();
                return "";
            }
            // Like wraps the value for a contains match, e.g. Li becomes '%Li%'; quotes in the
            // value are doubled before the value is enclosed in quotes.
            if (cmbRelationship.Text.Trim().ToLower().Equals("like"))
                columnValue = "%" + columnValue + "%";
            return " and " + columnName + " " + cmbRelationship.Text.Trim() + " '" + columnValue.Replace("'", "''") + "'";
        }

        private static bool IsListedOperator(ComboBox cmb, string op)
        {
            foreach (object item in cmb.Items)
            {
                if (string.Equals(item.ToString(), op, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Appends every descendant of xRootDepartmentID to the comma-separated list passed by ref,
        /// depth first, so each child is followed directly by its own subtree. GetSQL seeds the
        /// list with the root itself, so the result starts with it.
        /// </summary>
        private void GetDepartmentIDList(string xRootDepartmentID, ref string xDepartmentIDList)
        {
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + xRootDepartmentID.Replace("'", "''") + "'");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                xDepartmentIDList += "," + ds.Tables[0].Rows[i]["DepartmentID"];
                // Recurses only for children that have children of their own; leaves were already
                // appended above.
                if (dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ds.Tables[0].Rows[i]["DepartmentID"].ToString().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
                    GetDepartmentIDList(ds.Tables[0].Rows[i]["DepartmentID"].ToString(), ref xDepartmentIDList);
            }
            ds.Dispose();
        }

        /// <summary>
        /// The expression last written to txtQuerySQL, trimmed, so it starts with "and" when it is
        /// not empty.
        /// </summary>
        public string QuerySQL
        {
            get
            {
                return this.txtQuerySQL.Text.Trim();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Rebuilds the expression first, so OK always reflects the current tabs; if no tab
            // gives a fragment, the dialog stays open.
            btnQuerySQL_Click(sender, e);
            if (this.txtQuerySQL.Text.Trim().Length == 0)
                MessageBox.Show("请输入查询条件！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                this.DialogResult = DialogResult.OK;
        }

        private void btnViewValue_Click(object sender, EventArgs e)
        {

        }

        private void frmQueryCondition_Load(object sender, EventArgs e)
        {
            // The designer fills the name tab's operator list without selecting an item; this
            // starts it on "=" like the tabs added later.
            cmbEmployeeName.SelectedIndex = 0;
        }

        private void picParent_Click(object sender, EventArgs e)
        {
            // Both picture-box handlers look up the drop-down by the names itemWhere gives the
            // department tab.
            ComboBox txt = (ComboBox)tabCondition.TabPages["tabDepartmentName"].Controls["txtDepartmentName"];
            if (txt.Items.Count > 0)
            {
                // Moves the list one level up: the first item's ParentID is the parent of the
                // shown level, and the query lists the departments whose ParentID is that parent's
                // own ParentID. If the query returns nothing, the list stays as it is.
                string xDepartmentID = ((DataRowView)txt.Items[0])["ParentID"].ToString();
                string sSQL = "Select * from sDepartment Where ParentID = (Select Top 1 ParentID from sDepartment Where ParentID = (Select ParentID from sDepartment Where DepartmentID = '" + xDepartmentID.Replace("'", "''") + "'))";
                DataSet ds = dal.GetDataSet(sSQL);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txt.DataSource = ds.Tables[0];
                }
                ds.Dispose();
            }
        }

        private void picChild_Click(object sender, EventArgs e)
        {
            ComboBox txt = (ComboBox)tabCondition.TabPages["tabDepartmentName"].Controls["txtDepartmentName"];
            if (txt.Items.Count > 0)
            {
                // Moves the list one level down to the children of the selected department; a
                // department without children leaves the list unchanged.
                string xDepartmentID = txt.SelectedValue.ToString();
                string sSQL = "Select * from sDepartment Where ParentID = '" + xDepartmentID.Replace("'", "''") + "'";
                DataSet ds = dal.GetDataSet(sSQL);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txt.DataSource = ds.Tables[0];
                }
                ds.Dispose();
            }
        }
    }
}
