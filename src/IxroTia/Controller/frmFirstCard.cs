/*
 * Runs a dialog for managing first-card door access: the operator picks a door from a tree of
 * controllers and doors, views that door's first-card holders, adds employees and saves them, or
 * revokes selected holders. A one-shot timer fills the tree once the form is up, and clicking a
 * door loads its holders into the list. Saving and revoking each build a batch of SQL strings for
 * dal.ExecSQL and store the door's controller number in pTerminalNum. Either path can close the
 * dialog with OK so the caller can synchronise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace IxroTia.Controller
{
	public class frmFirstCard : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.TreeView tvData;
		private System.Windows.Forms.Button btnAddEmployee;
		private System.Windows.Forms.ListView lvEmployee;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button btnFirstCard;
		/// <summary>
		/// Shared by every query and batch update on the form.
		/// </summary>
		private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
		private System.Windows.Forms.ContextMenuStrip cmMenu;
		private System.Windows.Forms.ToolStripMenuItem tmCancelFirstCard;

		// 设置或撤销首卡时所选门的控制器，窗体关闭后仍可读取
		public int pTerminalNum;
	
		private System.ComponentModel.IContainer components = null;

		public frmFirstCard()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reads EmployeeShowList and EmployeeList from the picker as parallel comma-separated
		/// lists, pairing element i of each as the item text and its Tag. An entry is skipped when
		/// its Tag already exists in the list. For example, "A,B" paired with "x,y" while x is
		/// already listed adds only B.
		/// </summary>
		private void btnAddEmployee_Click(object sender, System.EventArgs e)
		{
			Account.frmEmployeeList frm = new Account.frmEmployeeList();
			Cursor.Current = Cursors.WaitCursor;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				// The count comes from EmployeeShowList, so EmployeeList needs at least as many
				// elements, or the index at [i] fails.
				for (int i=0; i<frm.EmployeeShowList.Split(',').Length; i++)
				{
					bool bInListView = false;
					for (int ii=0; ii<lvEmployee.Items.Count; ii++)
					{
						if (lvEmployee.Items[ii].Tag.ToString().Equals(frm.EmployeeList.Split(',')[i]))
						{
							bInListView = true;
							break;
						}
					}

					if (!bInListView)
					{
						ListViewItem li;
						li = lvEmployee.Items.Add(new ListViewItem(frm.EmployeeShowList.Split(',')[i], 1));
						li.Tag = frm.EmployeeList.Split(',')[i];
					}
				}

				// The save button stays hidden until at least one picker dialog has returned OK.
				btnFirstCard.Visible = true;
			}
			Cursor.Current = Cursors.Default;
		}

		private void frmFirstCard_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Builds a three-level tree: a root showing the controller count, one node per sTerminal
		/// row, and that terminal's sDoor rows beneath it. Each node's Tag holds its DataRow, which
		/// the click, save and revoke handlers read back. Door nodes use image index 1, which
		/// btnFirstCard_Click checks to confirm a door is selected.
		/// </summary>
		private void GetTerminal()
		{
			tvData.Nodes.Clear();
			gFunction.NormalFunction func = new gFunction.NormalFunction();
			string strVersion = func.GetVersion().Split('-')[0];

			DataSet ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
			
			tvData.Nodes.Add("已设置〈" + ds.Tables[0].Rows.Count.ToString() + "〉个控制器");
			TreeNode tn0 = tvData.Nodes[0];
			tn0.ForeColor = Color.RosyBrown;
			for (int i=0; i<ds.Tables[0].Rows.Count; i++)
			{
				DataRow row = ds.Tables[0].Rows[i];
				string TerminalNum = row["TerminalNum"].ToString();
				TreeNode tn;

				tn = new TreeNode(TerminalNum + "-" + row["TerminalName"]);
				tn.Tag = row;
				tn.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
				tn.ImageIndex = 0;
				tn.SelectedImageIndex = 0;
				tn0.Nodes.Add(tn);

				// Underscores are removed from TerminalNum because the value is spliced into the
				// SQL unquoted, as a number.
				DataSet ds1 = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + TerminalNum.Replace("_","") + " Order by DoorNum");
				foreach(DataRow row1 in ds1.Tables[0].Rows)
				{
					TreeNode tn1 = new TreeNode(row1["DoorNum"] + "-" + row1["DoorName"]);
					tn1.Tag = row1;
					tn1.ForeColor = Color.Red;
					tn1.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
					tn1.ImageIndex = 1;
					tn1.SelectedImageIndex = 1;
					tn.Nodes.Add(tn1);
				}
				ds1.Dispose();
			}
			ds.Dispose();
			tn0.ExpandAll();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is disabled before loading, so the tree is built only once.
			timer1.Enabled = false;
			this.GetTerminal();
		}

		/// <summary>
		/// Selecting the node and clearing the list happen on every click, before any early return.
		/// Only leaf nodes whose parent carries a Tag, meaning doors under a controller, load
		/// holders. A controller without doors is also a leaf, but its parent is the untagged root,
		/// so it returns.
		/// </summary>
		private void tvData_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			tvData.SelectedNode = e.Node;
			lvEmployee.Items.Clear();
			if (e.Node.Nodes.Count > 0) return;
			if (e.Node.Parent == null || e.Node.Parent.Tag == null) return;

			string strSQL = "Select sEmployee.* from mWarrant,sEmployee Where mWarrant.CardID = sEmployee.CardID "
						  + "and mWarrant.FirstCard = true ";
			strSQL += " and TerminalNum = " + ((DataRow)e.Node.Parent.Tag)["TerminalNum"].ToString().Replace("_","")
				   +  " and DoorNum = " + ((DataRow)e.Node.Tag)["DoorNum"];
			DataSet ds = dal.GetDataSet(strSQL);
			foreach(DataRow row in ds.Tables[0].Rows)
			{
				ListViewItem li = lvEmployee.Items.Add(row["EmployeeID"] + "-" + row["EmployeeName"], 1);
				// The Tag is "Account-CardID", which the save and revoke handlers split on '-'.
				li.Tag = row["Account"] + "-" + row["CardID"];
			}
			
			ds.Dispose();
		}

		/// <summary>
		/// Assumes the selected tree node is a door, because its Tag must contain DoorNum. Builds
		/// one UPDATE per selected holder that clears FirstCard and dFlag and sets enDelete, with
		/// single quotes in CardID doubled.
		/// </summary>
		private void tmCancelFirstCard_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = MessageBox.Show("确定撤销此人的首卡开门权限吗？", "撤销首卡开门", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr == DialogResult.No) return;

			string TerminalNum = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"].ToString().Replace("_","");
			string DoorNum = ((DataRow)tvData.SelectedNode.Tag)["DoorNum"].ToString();
			string[] strSQL = new string[lvEmployee.SelectedItems.Count];
			pTerminalNum = Convert.ToInt32(TerminalNum);
			int iSave;

			for (int i=0; i<lvEmployee.SelectedItems.Count; i++)
			{
				string CardID = lvEmployee.SelectedItems[i].Tag.ToString().Split('-')[1].Replace("'", "''");
				strSQL[i] = "Update mWarrant set FirstCard = 0,dFlag = 0,enDelete = 1 ";
				strSQL[i] += " Where TerminalNum = " + TerminalNum + " and DoorNum = " + DoorNum + " and CardID = '" + CardID + "'";
			}
			iSave = dal.ExecSQL(strSQL);

			// Removes items from the last selected to the first so that the remaining selected
			// indices stay valid. This happens whatever iSave returned.
			for (int i=lvEmployee.SelectedItems.Count-1; i>=0; i--)
				lvEmployee.SelectedItems[i].Remove();

			if (MessageBox.Show("撤销成功，需同步之后生效！\r\n\r\n需要立即同步首卡信息吗？",
				"设置首卡开门", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				this.DialogResult = DialogResult.OK;
		}

		private void lvEmployee_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The menu only opens on a right-click when at least one item is already selected.
			if (lvEmployee.SelectedItems.Count == 0) return;

			if (e.Button == MouseButtons.Right)
			{
				cmMenu.Show((Control)sender, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Checks in order for a non-empty list, a selected node and a door node before writing
		/// anything.
		/// </summary>
		private void btnFirstCard_Click(object sender, System.EventArgs e)
		{
			if (lvEmployee.Items.Count == 0)
			{
				MessageBox.Show("请添加当前门的首卡开门的人员名单！", "设置首卡开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				btnAddEmployee.Focus();
			}
			else if (tvData.SelectedNode == null)
			{
				MessageBox.Show("请选择门信息！", "设置首卡开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else if (tvData.SelectedNode.ImageIndex != 1)
			{
				MessageBox.Show("请选择以红色文字标识的门信息！", "设置首卡开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else 
			{
				Cursor.Current = Cursors.WaitCursor;
				// Each employee gets three statements at i*3 to i*3+2. The first deletes the
				// card's existing warrant on this door, the second inserts a first-card warrant,
				// and the third resets dFlag on every door of this controller for that card. For
				// example, two employees give six statements at indices 0–5.
				string[] strSQL = new string[lvEmployee.Items.Count*3];
				string TerminalNum = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"].ToString().Replace("_","");
				string DoorNum = ((DataRow)tvData.SelectedNode.Tag)["DoorNum"].ToString();
				int iSave;
				pTerminalNum = Convert.ToInt32(TerminalNum);

				for (int i=0; i<lvEmployee.Items.Count; i++)
				{
					// Every Tag must hold Account and CardID joined by '-'. Account is inserted
					// unquoted.
					string Account = lvEmployee.Items[i].Tag.ToString().Split('-')[0];
					string CardID = lvEmployee.Items[i].Tag.ToString().Split('-')[1].Replace("'", "''");

					strSQL[i*3] = "Delete from mWarrant Where CardID = '" + CardID + "' and TerminalNum = " + TerminalNum 
								+ " and DoorNum = " + DoorNum;
					strSQL[i*3+1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete) Values(";
					strSQL[i*3+1] += Account + ",'" + CardID + "'," + TerminalNum + "," + DoorNum + ",1,1,0,1,0)";
					strSQL[i*3+2] = "Update mWarrant Set dFlag = 0 Where CardID = '" + CardID + "' and TerminalNum = " + TerminalNum;
				}

				iSave = dal.ExecSQL(strSQL);

				if (iSave > 0)
				{
					// Answering No keeps the form open and hides the save button again, so it
					// reappears only after more employees are added.
					if (MessageBox.Show("当前门的首卡开门信息更新成功！\r\n\r\n需要立即同步权限信息吗？", 
						"设置首卡开门", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						btnFirstCard.Visible = false;
					else
						this.DialogResult = DialogResult.OK;
				}
				else
					MessageBox.Show("当前门没有首卡开门信息被更新！", "设置首卡开门", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Cursor.Current = Cursors.Default;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Starts the timer enabled and the save button hidden. The tree's image list places the
		/// terminal image at index 0 and the door image at index 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirstCard));
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.tvData = new System.Windows.Forms.TreeView();
			this.btnAddEmployee = new System.Windows.Forms.Button();
			this.lvEmployee = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnFirstCard = new System.Windows.Forms.Button();
			this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tmCancelFirstCard = new System.Windows.Forms.ToolStripMenuItem();
			this.cmMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "Terminal.gif");
			this.imageList2.Images.SetKeyName(1, "Door.gif");
			this.imageList2.Images.SetKeyName(2, "Reader.gif");
			// 
			// tvData
			// 
			this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.tvData.BackColor = System.Drawing.SystemColors.Control;
			this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tvData.HideSelection = false;
			this.tvData.ImageIndex = 0;
			this.tvData.ImageList = this.imageList2;
			this.tvData.ItemHeight = 18;
			this.tvData.LabelEdit = true;
			this.tvData.Location = new System.Drawing.Point(12, 12);
			this.tvData.Name = "tvData";
			this.tvData.SelectedImageIndex = 0;
			this.tvData.Size = new System.Drawing.Size(197, 355);
			this.tvData.TabIndex = 6;
			this.tvData.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseClick);
			// 
			// btnAddEmployee
			// 
			this.btnAddEmployee.Location = new System.Drawing.Point(215, 344);
			this.btnAddEmployee.Name = "btnAddEmployee";
			this.btnAddEmployee.Size = new System.Drawing.Size(75, 23);
			this.btnAddEmployee.TabIndex = 9;
			this.btnAddEmployee.Text = "增加人员";
			this.btnAddEmployee.UseVisualStyleBackColor = true;
			this.btnAddEmployee.Click += new System.EventHandler(this.btnAddEmployee_Click);
			// 
			// lvEmployee
			// 
			this.lvEmployee.BackColor = System.Drawing.SystemColors.Control;
			this.lvEmployee.LargeImageList = this.imageList1;
			this.lvEmployee.Location = new System.Drawing.Point(215, 12);
			this.lvEmployee.Name = "lvEmployee";
			this.lvEmployee.Size = new System.Drawing.Size(421, 326);
			this.lvEmployee.SmallImageList = this.imageList1;
			this.lvEmployee.TabIndex = 18;
			this.lvEmployee.UseCompatibleStateImageBehavior = false;
			this.lvEmployee.View = System.Windows.Forms.View.List;
			this.lvEmployee.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvEmployee_MouseDown);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Door.gif");
			this.imageList1.Images.SetKeyName(1, "Employee.gif");
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btnFirstCard
			// 
			this.btnFirstCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFirstCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnFirstCard.ForeColor = System.Drawing.Color.Crimson;
			this.btnFirstCard.Location = new System.Drawing.Point(391, 344);
			this.btnFirstCard.Name = "btnFirstCard";
			this.btnFirstCard.Size = new System.Drawing.Size(151, 23);
			this.btnFirstCard.TabIndex = 19;
			this.btnFirstCard.Text = "保存当前门的首卡信息";
			this.btnFirstCard.UseVisualStyleBackColor = true;
			this.btnFirstCard.Visible = false;
			this.btnFirstCard.Click += new System.EventHandler(this.btnFirstCard_Click);
			// 
			// cmMenu
			// 
			this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmCancelFirstCard});
			this.cmMenu.Name = "cmMenu";
			this.cmMenu.Size = new System.Drawing.Size(147, 26);
			// 
			// tmCancelFirstCard
			// 
			this.tmCancelFirstCard.Name = "tmCancelFirstCard";
			this.tmCancelFirstCard.Size = new System.Drawing.Size(146, 22);
			this.tmCancelFirstCard.Text = "撤销首卡开门";
			this.tmCancelFirstCard.Click += new System.EventHandler(this.tmCancelFirstCard_Click);
			// 
			// frmFirstCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(648, 379);
			this.Controls.Add(this.btnFirstCard);
			this.Controls.Add(this.lvEmployee);
			this.Controls.Add(this.btnAddEmployee);
			this.Controls.Add(this.tvData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFirstCard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "首卡开门（每控制器最多允许100张首卡！）";
			this.Load += new System.EventHandler(this.frmFirstCard_Load);
			this.cmMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
