/*
 * Keeps named employee groups in the sGroup table, where GroupName identifies a group and
 * GroupMember holds a comma-separated list of employee accounts. Loading is deferred to
 * timer1_Tick, which fills the group combo. btnView_Click shows a chosen group's members in the
 * checkbox tree. btnGetEmployee_Click adds picked employees under a summary root. btnSave_Click
 * walks the tree and collects the account part of each checked employee node's Tag, then inserts
 * or updates the row for the combo's text. The tree is the shared working state between these
 * handlers, and the check handlers keep parent and child checkboxes consistent.
 */
using System;
using System.Windows.Forms;
using gFunction;
using ADODAL;
using System.Drawing;
using System.Data;
using System.Collections.Generic;

namespace IxroTia.Controller
{
	public partial class frmGroup : Form
	{
		/// <summary>
		/// Write-only. GetGroup selects this name in the combo after reloading, so it must be set
		/// before the timer tick runs to take effect.
		/// </summary>
		public string CurrGroupName { set { _GroupName = value; } }
		// Constructor:
		public frmGroup()
		{
			InitializeComponent();
		}

		#region Class_Member

		/// <summary>
		/// One data-access object serves every query issued by this form.
		/// </summary>
		private ADOFactory dal = new ADOFactory();
		private string _GroupName = "";		// 业主告警要调用分组窗体的属性

		#endregion

		/// <summary>
		/// Left empty; the initial load happens in timer1_Tick, which the designer creates enabled.
		/// </summary>
		private void frmGroup_Load(object sender, EventArgs e)
		{
		}

		private void SetEmployeeFlag( )
		{
		}

		/// <summary>
		/// 获取组信息
		/// </summary>
		private void GetGroup( )
		{
			// Dropping the old binding first lets ValueMember and DisplayMember be reassigned
			// before the new table is attached.
			cmbGroup.DataSource = null;

			DataSet dsData = dal.GetDataSet( "Select * from sGroup Order by GroupName" );

			// With GroupMember as the value member, SelectedValue is the stored account list that
			// btnView_Click reads.
			cmbGroup.ValueMember = "GroupMember";
			cmbGroup.DisplayMember = "GroupName";
			cmbGroup.DataSource = dsData.Tables[0];

			dsData.Dispose( );

			// Setting Text picks the matching entry when there is one; otherwise index -1 leaves
			// no group selected.
			if( _GroupName.Length > 0 )  cmbGroup.Text = _GroupName;
			else  { cmbGroup.SelectedIndex = -1; }
		}

		/// <summary>
		/// 获取部门信息
		/// </summary>
		private void GetDepartment( )
		{
			tvData.Nodes.Clear( );

			DataSet dsData = dal.GetDataSet( "Select * from sDepartment Where ParentID = '000' order by iDepartmentID" );

			// With no top-level department (ParentID '000'), one is inserted as '001'. Its name
			// depends on the version prefix, and the root node mirrors that row.
			if( dsData.Tables[0].Rows.Count == 0 )
			{
                NormalFunction gf = new NormalFunction();
                
                if (gf.GetVersion().StartsWith("9999"))
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','物业','000')");
                    tvData.Nodes.Add("001-物业");
                    tvData.Nodes[0].Tag = "001";
                }
                else
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                    tvData.Nodes.Add("001-总部");
                    tvData.Nodes[0].Tag = "001";
                }
			}
			else
			{
				tvData.Nodes.Add(dsData.Tables[0].Rows[0]["DepartmentID"] + "-" + dsData.Tables[0].Rows[0]["DepartmentName"]);
				tvData.Nodes[0].Tag = dsData.Tables[0].Rows[0]["DepartmentID"];
			}
		
			// Image 0 is the group icon and image 1 the employee icon; GetGroupMember relies on
			// index 1 to recognise employees.
			tvData.Nodes[0].ImageIndex = 0;
			tvData.Nodes[0].SelectedImageIndex = 0;

			// A department's employees are added before its sub-departments, so employee leaves
			// come first under each department node.
			GetEmployee( tvData.Nodes[0].Tag.ToString(), tvData.Nodes[0] );	
		
			dsData.Dispose( );

			FindChildNode( tvData.Nodes[0], tvData.Nodes[0].Tag.ToString( ) );

			tvData.Nodes[0].Expand( );
		}

		/// <summary>
		/// 查找子节点
		/// </summary>
		/// <param name="ParentNode">父节点</param>
		private void FindChildNode( TreeNode ParentNode, string ParentID )
		{
			// Single quotes are doubled before being embedded in the SQL literal, e.g. O'Neil
			// becomes O''Neil.
			DataSet dsData = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ParentID.Replace( "'", "''" ) + "' order by iDepartmentID");

			if( dsData.Tables[0].Rows.Count == 0 )
			{
				dsData.Dispose( );
                return;
			}
			else
			{
				// Depth-first: each child department receives its employees, then its own
				// children; recursion stops at departments that have none.
				foreach ( DataRow drData in dsData.Tables[0].Rows )
				{
					TreeNode tnChild = new TreeNode(drData["DepartmentID"] + "-" + drData["DepartmentName"]);

					tnChild.Tag = drData["DepartmentID"];
					tnChild.ImageIndex = 0;
					tnChild.SelectedImageIndex = 0;

					ParentNode.Nodes.Add(tnChild);

					GetEmployee( drData["DepartmentID"].ToString(), tnChild );					

					FindChildNode(tnChild, drData["DepartmentID"].ToString());
				}

				dsData.Dispose( );
			}
		}

		/// <summary>
		/// 获取部门下的员工信息
		/// </summary>
		/// <param name="DepartmentID">DepartmentID</param>
		/// <param name="ParentNode">父节点</param>
		private void GetEmployee( string DepartmentID, TreeNode ParentNode )
		{
			// Only employees that have a CardID and whose Status is not 'X' are listed.
			string SQLString = "Select * from sEmployee Where DepartmentID = '" + DepartmentID.Replace( "'", "''" ) + "' And CardID is not null";
            
			SQLString += " And Status <> 'X' Order by EmployeeID";
            
            DataSet dsData = dal.GetDataSet( SQLString );
			
			foreach (DataRow drData in dsData.Tables[0].Rows)
			{
				TreeNode tnChild = new TreeNode(drData["EmployeeID"] + "-" + drData["EmployeeName"]);
				
				// The Tag has the form "Account-CardID"; readers split at '-' and use part [0], so
				// "1024-88" yields account "1024".
				tnChild.Tag = drData["Account"] + "-" + drData["CardID"];
				tnChild.ImageIndex = 1;
				tnChild.SelectedImageIndex = 1;

				ParentNode.Nodes.Add( tnChild );
			}

			dsData.Dispose( );
		}

		private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 遍历节点
		/// </summary>
		/// <param name="RootNode">根节点</param>
		/// <param name="GroupMember">组成员</param>
		private void ForeachNode( TreeNode RootNode, string[] GroupMember )
		{
			// GetNodeCount(true) counts all descendants; a node with none has nothing to mark.
			if( RootNode.GetNodeCount( true ) == 0 )  return;
			
			foreach( TreeNode tn in RootNode.Nodes )
			{
				// Every node is cleared first. Leaves whose account part is in GroupMember are
				// re-checked, and inner nodes are handled by recursion.
				tn.Checked = false;

				if( tn.Nodes.Count == 0 )
				{
					foreach( string strMember in GroupMember )

						if( tn.Tag.ToString( ).Split( '-' )[0].Equals( strMember ) )
						{
							tn.Checked = true;							

							// Copies the leaf's checked state to every ancestor, up to and
							// including the root.
							SetParentNode( tn );

							break;
						}
				}
				else
				{
					ForeachNode( tn, GroupMember );
				}
			}
		}

		/// <summary>
		/// Programmatic Checked changes raise AfterCheck with Action Unknown, which
		/// tvData_AfterCheck ignores, so this walk does not cascade.
		/// </summary>
		private void SetParentNode( TreeNode node )
		{
			node.Parent.Checked = node.Checked;

			if( node.Parent.Parent != null )  SetParentNode( node.Parent );
		}

        /// <summary>
        /// CheckBox选中变化
        /// </summary>
		private void tvData_AfterCheck( object sender, TreeViewEventArgs e )
		{
			// 增加子节点与父节点的选择处理

			if( e.Action == TreeViewAction.Unknown )  return;

			// That early return also covers the Checked sets made below, so they do not re-enter
			// this handler. A node with children pushes its new state to the whole subtree.
			if (e.Node.Nodes.Count > 0 && e.Node.Nodes != null)
			{
				e.Node.ForeColor = System.Drawing.SystemColors.WindowText;
				CheckAllChildNodes (e.Node, e.Node.Checked);
			}

			if ( e.Node.Parent != null )
			{
				// Updates every ancestor in turn. With two checked employees, unchecking one
				// leaves the department checked; unchecking the second clears it.
				for (TreeNode tn = e.Node; tn.Parent != null; tn = tn.Parent)
				{
					SetParentChecked( tn );
				}
			}
		}

		private void SetParentChecked (TreeNode tn)
		{
			if (tn.Parent != null)
			{
				if (tn.Checked == true)
					tn.Parent.Checked = true;
				else 
				{
					tn.Parent.Checked = false;
					// The parent is cleared, then re-checked if any other child is still checked.
					foreach (TreeNode ctn in tn.Parent.Nodes)
						if (ctn.Checked == true && ctn != tn) tn.Parent.Checked = true;
				}
			}
		}
		
		private void CheckAllChildNodes (TreeNode treeNode, bool nodeChecked) 
		{
			foreach (TreeNode tn in treeNode.Nodes) 
			{
				tn.Checked = nodeChecked;

				if (tn.Nodes.Count > 0) CheckAllChildNodes(tn, nodeChecked);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// A group name is required, because both delete statements match on it.
			if ( cmbGroup.Text.Trim( ).Length == 0 )
			{
				MessageBox.Show("请选择删除的组信息！", "删除人员组", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			DialogResult drResult = MessageBox.Show("删除组信息不删除人员信息，\r\n\r\n确定删除 【" + cmbGroup.Text + "】 组信息吗？", "删除帐户组", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if( drResult == DialogResult.No )  return;
			
			// Removes mWarrant rows with Account 0 whose CardID equals the group name, then the
			// sGroup row. A return above zero counts as success.
			string[] SQLString = new string[2];
			SQLString[0] = "Delete from mWarrant Where Account = 0 and CardID = '" + cmbGroup.Text.Trim( ).Replace( "'", "''" ) + "'";
            SQLString[1] = "Delete from sGroup Where GroupName = '" + cmbGroup.Text.Trim( ).Replace( "'", "''" ) + "'";

			if( dal.ExecSQL( SQLString ) > 0 )
			{
				MessageBox.Show("删除组信息成功！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Information);
				GetGroup( );
			}
			else  MessageBox.Show("删除组信息失败！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if( tvData.Nodes.Count == 0 )
			{
				MessageBox.Show("请选取小组成员！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Stop);				
				return;
			}
			
			string strGroupMember = "";
			
			// Collects "account," for each checked employee; checked 1024 and 2048 give
			// "1024,2048,", trimmed to "1024,2048" below.
			GetGroupMember( tvData.Nodes[0], ref strGroupMember );
			
			if( strGroupMember.Length == 0 )
			{
				MessageBox.Show("请选择小组成员！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			string GroupName = cmbGroup.Text.Trim( );

			if( GroupName.Length == 0 )
			{
				MessageBox.Show("请填写组名！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Delete last ','
			strGroupMember = strGroupMember.Substring( 0, strGroupMember.Length - 1 );

			// Whether the name already appears in the combo decides between an update of that row
			// and an insert of a new one.
			int GroupPos = cmbGroup.FindStringExact(GroupName);

			string strSQL = "Insert into sGroup(GroupName,GroupMember) Values('" + GroupName.Replace( "'", "''" ) + "','" + strGroupMember.Replace( "'", "''" ) + "')";
			if( !(GroupPos < 0) )
				strSQL = "Update sGroup Set GroupMember = '" + strGroupMember.Replace( "'", "''" ) + "' Where GroupName = '" + cmbGroup.Text.Trim( ).Replace( "'", "''" ) + "'";

			if( dal.UpdateRecordset( strSQL ) > 0 )
			{
                // The tree is cleared after a successful save, so members must be chosen again
                // before the next save.
                tvData.Nodes.Clear();

				MessageBox.Show("保存组信息成功！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Information);

				GetGroup( );
			}
			else
				MessageBox.Show("保存组信息失败！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		private void GetGroupMember( TreeNode RootNode, ref string GroupMember )
		{
			foreach( TreeNode tn in RootNode.Nodes )
			{
				if( tn.Nodes.Count == 0 )
				{
					// Only checked leaves showing the employee image count, so empty department
					// leaves and summary roots are never added.
					if( tn.Checked && tn.ImageIndex == 1 )
						 GroupMember = GroupMember + tn.Tag.ToString( ).Split( '-' )[0] + ",";
				}
				else
				{
					GetGroupMember( tn, ref GroupMember );
				}
			}
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			// Clears the name so a new one can be typed; saving inserts unless the typed name
			// matches an existing entry.
			cmbGroup.Text = "";
			cmbGroup.Focus( );
		}

		/// <summary>
		/// Depth-first search that returns the first node whose Tag text equals NodeTag, or null
		/// when none matches.
		/// </summary>
		private TreeNode GetDestineNode( TreeNode tnData, string NodeTag )
		{
			if (tnData.Tag.ToString().Equals(NodeTag))  return tnData;
			else
			{
				foreach (TreeNode tn in tnData.Nodes)
				{
					if (tn.Tag.ToString( ).Equals(NodeTag))  return tn;
					else
						if (tn.Nodes.Count > 0)
						{
							TreeNode tnSelected = GetDestineNode(tn,NodeTag);

							if (tnSelected != null)  return tnSelected;
						}
				}
			}

			return null;
		}

		private void btnClearNodes_Click(object sender, EventArgs e)
		{
			if( MessageBox.Show("确定清除列表中的人员信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No )  return;
			
			tvData.Nodes.Clear( );
		}

		private void btnGetEmployee_Click( object sender, EventArgs e )
		{
			// EmployeeList and EmployeeShowList are comma-separated and paired by index: entry i
			// is an account and its display text.
			Account.frmEmployeeList frmEmployee = new Account.frmEmployeeList( );

			Cursor.Current = Cursors.WaitCursor;

			DialogResult drResult = frmEmployee.ShowDialog( );

			Cursor.Current = Cursors.Default;

			if( drResult == DialogResult.OK )
			{
				string[] EmployeeList = frmEmployee.EmployeeList.Split( ',' );
				string[] EmployeeShowList = frmEmployee.EmployeeShowList.Split( ',' );

				// The first pick creates a checked summary root. Later picks rename it with the
				// combined count, e.g. 3 existing plus 2 new shows [5].
				if( tvData.Nodes.Count == 0 )
				{
					tvData.Nodes.Add( "共选取了 [" + EmployeeList.Length + "] 名人员信息" );
					tvData.Nodes[0].ImageIndex = 0;
					tvData.Nodes[0].SelectedImageIndex = 0;
					tvData.Nodes[0].Checked = true;
				}
				else 	tvData.Nodes[0].Text = "共选取了 [" + ( EmployeeList.Length + tvData.Nodes[0].Nodes.Count ) + "] 名人员信息";
			
				for( int i=0; i < EmployeeList.Length; i++ )
				{
					// The employee image (1) lets GetGroupMember include these nodes; the Tag
					// holds the picker's raw entry.
					TreeNode tn1 = new TreeNode( EmployeeShowList[i], 1, 1 );
					
					tn1.Tag = EmployeeList[i];
					tn1.Checked = true;

					tvData.Nodes[0].Nodes.Add( tn1 );
				}

				tvData.Nodes[0].ExpandAll( );
			}
		}

		private void timer1_Tick( object sender, EventArgs e )
		{
			// Disabling the timer first makes this setup run once.
			timer1.Enabled = false;

			// Operators with role 1 cannot create, save or delete groups.
			if (frmLogin.GetOperaRole() == 1)
			{
				this.btnSave.Visible = false;
				this.btnDelete.Visible = false;
				this.btnNew.Visible = false;
			}

            NormalFunction gf = new NormalFunction();

            if (gf.GetVersion().StartsWith("9999"))
            {
                this.Text = "住户分组";
            }

            GetGroup();

            // On a network database GroupMember is altered to type text; any exception is
            // swallowed so loading continues.
            if (Reg.isNet_DataBase())
            {
                try
                {
                    dal.ExecSQL("alter TABLE sGroup ALTER COLUMN GroupMember text");
                }

                catch
                {
                }
            }
		}

		private void btnView_Click(object sender, EventArgs e)
		{
			if (cmbGroup.SelectedValue == null)
				return;

			Cursor.Current = Cursors.WaitCursor;

			string[] GroupMember = cmbGroup.SelectedValue.ToString().Split(',');

            tvData.Nodes.Clear();

            // The IN list comes from ToAccountList. The join with sDepartment keeps only employees
            // whose department row exists, ordered by department, then employee.
            DataSet dsData = dal.GetDataSet("Select sEmployee.*,sDepartment.DepartmentName from sEmployee,sDepartment" +
                " Where sEmployee.DepartmentID = sDepartment.DepartmentID and sEmployee.Account in (" + ToAccountList(cmbGroup.SelectedValue.ToString()) + ")" + " Order by sEmployee.DepartmentID,EmployeeID");

            // The caption count is the number of rows returned, not the number of stored entries.
            tvData.Nodes.Add("【" + cmbGroup.Text + "】小组下有组员【" + dsData.Tables[0].Rows.Count + "】名：");
            tvData.Nodes[0].Tag = "";
            tvData.Nodes[0].Checked = true;
            tvData.Nodes[0].ImageIndex = 0;
            tvData.Nodes[0].SelectedImageIndex = 0;

            foreach (DataRow drData in dsData.Tables[0].Rows)
            {
                // Members sit flat under the root, checked and with the employee image, so saving
                // straight away writes the same accounts back.
                TreeNode tnValue = tvData.Nodes[0];

                TreeNode tn1 = new TreeNode(drData["EmployeeID"] + "-" + drData["EmployeeName"]);
                tn1.Tag = drData["Account"] + "-" + drData["CardID"];
                tn1.ImageIndex = 1;
                tn1.SelectedImageIndex = 1;
                tn1.Checked = true;

                tnValue.Nodes.Add(tn1);
            }

            dsData.Dispose();

            tvData.Nodes[0].Expand();

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Keeps entries that parse as long and re-formats them, so " 12, x,007" becomes "12,7";
		/// text that is not a number never reaches the SQL.
		/// </summary>
		private static string ToAccountList(string members)
		{
			List<string> accounts = new List<string>();

			foreach (string member in members.Split(','))
			{
				long account;
				if (long.TryParse(member.Trim(), out account))
					accounts.Add(account.ToString());
			}

			return string.Join(",", accounts);
		}
	}
}
