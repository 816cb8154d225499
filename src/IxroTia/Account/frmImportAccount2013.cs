/*
 * Rebuilds the sEmployee and sDepartment tables from an Excel roster in three steps. Opening a
 * file loads Sheet1 into the grid. Parsing departments wipes both tables, turns each row's
 * backslash-separated department path into a chain of sDepartment rows, and writes the chosen ID
 * back into the row's 部门号 cell. Importing then checks each row and inserts it into sEmployee with
 * that ID. The buttons keep this order: parsing shows the import button, and opening a file hides
 * it again; all database work goes through dal, and per-row errors are appended to rtErrorReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
namespace IxroTia.Account
{
	public class frmImportAccount2013 : Form
	{
		/// <summary>
		/// One data-access object serves every query and insert in the form.
		/// </summary>
		private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
		private StatusStrip statusStrip1;
		private TreeView tvDepartment;
		private DataGridView dgData;
		private Button btnErrorReport;
		private Button btnImport;
		private Button btnOpenFile;
		private TextBox txtFileName;
		private Label label1;
		private ToolStripProgressBar sPb;
		private OpenFileDialog openFileDialog1;
		private RichTextBox rtErrorReport;
		private Button btnParseDepartment;
		private IContainer components = null;
		/// <summary>
		/// Each grid column's Name and DataPropertyName equal its header text, so cells are looked
		/// up by these names and bound to sheet columns with the same headers.
		/// </summary>
		private DataGridViewTextBoxColumn 编号;
		private DataGridViewTextBoxColumn 姓名;
		private DataGridViewTextBoxColumn 部门号;
		private DataGridViewTextBoxColumn 部门;
		private DataGridViewTextBoxColumn 卡号;
		private DataGridViewTextBoxColumn 性别;
		private DataGridViewTextBoxColumn 开门密码;
		private DataGridViewTextBoxColumn 备注;
		private ImageList imageList1;
		public frmImportAccount2013()
		{
			this.InitializeComponent();
		}
		private void btnOpenFile_Click(object sender, EventArgs e)
		{
			this.openFileDialog1.FileName = "";
			this.openFileDialog1.Filter = "Excel文件 (*.xls;*.xlsx;*.xlsm;*.xlsb)|*.xls;*.xlsx;*.xlsm;*.xlsb";
			this.openFileDialog1.InitialDirectory = Application.StartupPath;
			this.openFileDialog1.RestoreDirectory = true;
			DialogResult dialogResult = this.openFileDialog1.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;
				this.txtFileName.Text = this.openFileDialog1.FileName;
				// A null table means CreateDataSource has already shown an error message, so the
				// handler stops here.
				DataTable dtExcel = this.CreateDataSource(this.openFileDialog1.FileName);
				if (dtExcel == null)
				{
					return;
				}
				// With column generation off, only the eight designer columns appear, each filled
				// from the sheet column whose header matches its DataPropertyName.
				this.dgData.AutoGenerateColumns = false;
				this.dgData.DataSource = dtExcel;
				dtExcel.Dispose();
				this.sPb.Value = 0;
				// The maximum is the row count; btnImport_Click steps the bar once per row and
				// compares the number of inserts with this maximum to decide whether to close the
				// form.
				this.sPb.Maximum = dtExcel.Rows.Count;
				this.btnImport.Visible = false;
				this.btnParseDepartment.Visible = true;
				Cursor.Current = Cursors.Default;
			}
			else
			{
				this.txtFileName.Text = "";
				this.btnImport.Visible = false;
				this.btnParseDepartment.Visible = false;
			}
		}
		/// <summary>
		/// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
		/// O'Neil becomes O''Neil; null becomes an empty string.
		/// </summary>
		private string SqlText(object value)
		{
			return value == null ? "" : value.ToString().Replace("'", "''");
		}
		private void btnImport_Click(object sender, EventArgs e)
		{
			// OriginalType and TargetType from this dialog decide below whether card numbers are
			// converted between decimal and hex.
			frmCardType cardTypeForm = new frmCardType();
			if (cardTypeForm.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			this.btnOpenFile.Enabled = false;
			this.btnImport.Enabled = false;
			int intCount = 0;
			Cursor.Current = Cursors.WaitCursor;
			DataTable dtDepartment = this.dal.GetDataSet("Select DepartmentID from sDepartment").Tables[0];
			DataTable dtEmployee = this.dal.GetDataSet("Select Account,EmployeeID,EmployeeName,CardID from sEmployee Order by Account DESC").Tables[0];
			// New accounts continue from the highest existing Account, or from 10000000 when
			// sEmployee is empty; each insert pre-increments, so on an empty table the first
			// account is 10000001.
			int intNewAccount = 10000000;
			if (dtEmployee.Rows.Count > 0)
			{
				intNewAccount = int.Parse(dtEmployee.Rows[0]["Account"].ToString());
			}
			Cursor.Current = Cursors.WaitCursor;
			this.dgData.ClearSelection();
			this.rtErrorReport.Text = "【关闭本信息框，请双击本信息框的任意位置！】";
			string strTitle = base.Text;
			// Rows are handled in grid order, which after a parse is 部门 descending; sPb.Value
			// serves as the 1-based row number in every error message.
			for (int i = 0; i < this.dgData.Rows.Count; i++)
			{
				DataGridViewRow dr = this.dgData.Rows[i];
				Application.DoEvents();
				this.sPb.Value++;
				base.Text = 
					strTitle + " " + this.sPb.Value + "\\" + this.sPb.Maximum;
				try
				{
					// A DBNull cell becomes an empty string and fails the length check below; an
					// exception anywhere in the row falls to the outer catch and is reported.
					string strCardID = dr.Cells["卡号"].Value.ToString();
					string strEmployeeID = dr.Cells["编号"].Value.ToString();
					if (strCardID.Length == 0)
					{
						this.rtErrorReport.SelectedText = 
							"第<" + this.sPb.Value + ">条数据必须输入卡号！\r\n";
					}
					else
					{
						if (strEmployeeID.Length == 0)
						{
							this.rtErrorReport.SelectedText = 
								"第<" + this.sPb.Value + ">条数据必须输入编号！\r\n";
						}
						else
						{
							// Checks stop at the first failure, in this order: card number
							// present, employee number present, last character accepted by IsInt,
							// no character above U+00FF.
							if (!gFunction.Match.IsInt(strEmployeeID.Substring(strEmployeeID.Length 
								- 1)))
							{
								this.rtErrorReport.SelectedText = 
									"第<" + this.sPb.Value + 
									">条数据编号的最后一位必须为（0-9）中的任一位数字！\r\n";
							}
							else
							{
								if (this.CheckChineseChar(strEmployeeID))
								{
									this.rtErrorReport.SelectedText = 
										"第<" + this.sPb.Value + 
										">条数据编号中可含英文字母和数字，不允许含有中文！\r\n";
								}
								else
								{
									int intSuffixStart = 0;
									for (int j = strEmployeeID.Length - 1; j >= 0; j--)
									{
										if (!gFunction.Match.IsNumber(
											strEmployeeID.Substring(j)))
										{
											intSuffixStart = j + 1;
											break;
										}
									}
									// Zero-pads the trailing run of characters that IsNumber
									// accepts to at least three. intSuffixStart is the index just past the
									// last suffix IsNumber rejects, or 0 if every suffix passes.
									// If IsNumber takes "7" but not "A7", then "A7" becomes
									// "A007". Longer runs are never cut, so "1234" stays as it is.
									strEmployeeID = strEmployeeID.Substring(0, intSuffixStart) 
										+ strEmployeeID.Substring(intSuffixStart).PadLeft(3, '0');
									if (strCardID.Length > 0)
									{
										// Conversion runs only when the two types differ. For
										// target 16 the text is read as decimal and written as
										// hex, 255 to ff; otherwise it is read as hex and written
										// as decimal, ff to 255. Text that does not parse throws
										// into the outer catch.
										if (!cardTypeForm.OriginalType.Equals(
											cardTypeForm.TargetType))
										{
											if (cardTypeForm.TargetType.Equals(16))
											{
												strCardID = Convert.ToString(
													Convert.ToInt64(strCardID), 16);
											}
											else
											{
												strCardID = Convert.ToInt64(
													strCardID, 16).ToString();
											}
										}
										// Padding to eight and upper-casing turn ff into 000000FF.
										strCardID = strCardID.PadLeft(8, '0').ToUpper();
										try
										{
											bool b16 = true;
											// Every character must be 0-9 or A-F; otherwise the
											// row is reported and continue moves to the next row
											// with no insert. A decimal result also passes, since
											// digits are hex characters.
											for (int k = 0; k < strCardID.Length; k++)
											{
												char c = Convert.ToChar(strCardID.Substring(
													k, 1));
												if ((c < 'A' || c > 'F') && (c 
													< '0' || c > '9'))
												{
													b16 = false;
												}
											}
											if (!b16)
											{
												this.rtErrorReport.SelectedText 
													= "第<" + this.sPb.Value + 
													">条数据卡号[" + strCardID + 
													"]编码错误！\r\n";
												continue;
											}
										}
										catch
										{
										}
									}
									strCardID = strCardID.PadLeft(8, '0');
									string strOpenPWD = 
										gFunction.EncryptDecrypt.Encrypt("FFFFFF");
									// DepartmentID comes from the 部门号 cell filled by
									// btnParseDepartment_Click. OpenDate is today and ActiveDate
									// ten years later, both as yyyy-MM-dd; CardType is 1 and
									// OpenPwd holds the same encrypted value for every row.
									string strSql = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Sex,OpenDate,ActiveDate,Remark,OpenPwd,CardType) Values(";
									// ++intNewAccount runs while the string is built, so a row
									// whose insert then fails still uses up its account number.
									strSql = strSql + ++intNewAccount + ",'" + this.SqlText(strEmployeeID) 
										+ "','" + this.SqlText(dr.Cells["姓名"].Value) 
										+ "','" + this.SqlText(dr.Cells["部门号"].Value) 
										+ "','" + strCardID + "','" + 
										this.SqlText(dr.Cells["性别"].Value) + "'";
									strSql = strSql + ",'" + DateTime.Now.ToString("yyyy-MM-dd") 
										+ "','" + DateTime.Now.AddYears(10).ToString("yyyy-MM-dd") 
										+ "','" + this.SqlText(dr.Cells["备注"].Value) 
										+ "','" + strOpenPWD + "',1)";
									// A failed insert is reported and not counted; intCount adds only
									// what ExecSQL returns.
									try
									{
										intCount += this.dal.ExecSQL(strSql);
									}
									catch (Exception ex)
									{
										this.rtErrorReport.SelectedText = 
											"第<" + this.sPb.Value + 
											">条数据导入时出错！\r\n具体原因：" + ex.Message + "\r\n";
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					this.rtErrorReport.SelectedText = "第<" + this.sPb.Value + 
						">条数据导入时出错！\r\n具体原因：" + ex.Message + "\r\n";
				}
			}
			// The form closes only when every grid row was inserted; otherwise the error-report
			// button appears.
			if (intCount == 0)
			{
				MessageBox.Show("没有数据导入到数据库！", "数据操作", MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation);
				this.btnErrorReport.Visible = true;
			}
			else
			{
				MessageBox.Show("共导入" + intCount + "条记录！", "数据操作", MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
				if (intCount == this.sPb.Maximum)
				{
					base.Close();
				}
				else
				{
					this.btnErrorReport.Visible = true;
				}
			}
			try
			{
				base.Text = strTitle;
				this.sPb.Value = 0;
				this.btnOpenFile.Enabled = true;
				this.btnImport.Enabled = true;
				Cursor.Current = Cursors.Default;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Reads the sheet named Sheet1 into a DataTable, with the sheet's first row as column
		/// names. On any failure it shows a message about the sheet name and returns null.
		/// </summary>
		private DataTable CreateDataSource(string FileName)
		{
			DataTable result;
			try
			{
				string strConn = 
					"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + 
					FileName + "; Extended Properties=Excel 8.0;";
				// Jet 4.0 reads only .xls; the newer formats that the file filter offers need ACE 12.0.
				if (!FileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
					strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + "; Extended Properties=Excel 12.0;";
				OleDbConnection conn = new OleDbConnection(strConn);
				OleDbDataAdapter adapter = 
					new OleDbDataAdapter("SELECT * FROM [Sheet1$]", strConn);
				DataSet dsExcel = new DataSet();
				adapter.Fill(dsExcel);
				result = dsExcel.Tables[0];
			}
			catch (Exception ex)
			{
				MessageBox.Show("请检查表格的名称是否为“Sheet1”！\r\n\r\n具体原因：" 
					+ ex.Message, "打开文件出错了");
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Returns the highest Account in sEmployee plus one, or 1 when the table is empty.
		/// </summary>
		private int GetNewAccount()
		{
			int iAccount = 1;
			DataSet dsAccount = this.dal.GetDataSet("Select Account from sEmployee Order by Account DESC");
			if (dsAccount.Tables[0].Rows.Count > 0)
			{
				iAccount 
					= Convert.ToInt32(dsAccount.Tables[0].Rows[0]["Account"]) + 
					1;
			}
			dsAccount.Dispose();
			return iAccount;
		}
		/// <summary>
		/// Returns true at the first character above U+00FF, so any character outside Latin-1
		/// counts, not only Chinese ones; an empty string returns false.
		/// </summary>
		private bool CheckChineseChar(string oString)
		{
			for (int i = 0; i < oString.Length; i++)
			{
				char c = Convert.ToChar(oString.Substring(i, 1));
				if (c > 'ÿ' || c < '\0')
				{
					return true;
				}
			}
			return false;
		}
		private void btnErrorReport_Click(object sender, EventArgs e)
		{
			this.dgData.Visible = false;
		}
		/// <summary>
		/// Only the header text changes; the column keeps its Name, so lookups by 部门号 still work.
		/// </summary>
		private void frmImportAccount2013_Load(object sender, EventArgs e)
		{
			gFunction.NormalFunction nf = new gFunction.NormalFunction();
			if (nf.GetVersion().StartsWith("9999"))
			{
				this.Text = "导入住户信息";
				this.dgData.Columns["部门号"].HeaderText = "物业编号";
			}
		}
		private void btnParseDepartment_Click(object sender, EventArgs e)
		{
			// Parsing deletes every employee and department, so it first asks for the password
			// shown in the prompt and asks again after a wrong entry; Cancel leaves the database
			// untouched.
			IxroTia.Tools.frmInputBox frmInputBox = new IxroTia.Tools.frmInputBox();
			frmInputBox.Caption = "输入密码";
			frmInputBox.Prompt = "请输入操作密码(请填写：123456)";
			frmInputBox.PasswordChar = "*";
			frmInputBox.MaxLength = 6;
			do
			{
				frmInputBox.DefaultText = "";
				if (frmInputBox.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				if (frmInputBox.InputText.Equals("123456"))
				{
					break;
				}
				MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, 
					MessageBoxIcon.Hand);
			}
			while (true);
			// A descending sort puts rows with equal paths next to each other. The strLastPath
			// comparison then skips a path already handled by the row before.
			this.dgData.Sort(this.dgData.Columns["部门"], 
				System.ComponentModel.ListSortDirection.Descending);
			string strDepartmentID = "";
			string strLastPath = "";
			// Both tables are emptied before any row is read, so IDs below start from an empty
			// sDepartment and every employee has to be imported again.
			this.dal.ExecSQL(new string[]
			{
				"Delete from sEmployee", 
				"Delete from sDepartment"
			});
			DataSet dsDepartment = this.dal.GetDataSet("Select * from sDepartment Order by iDepartmentID");
			string strTitle = this.Text;
			Cursor.Current = Cursors.WaitCursor;
			for (int i = 0; i < this.dgData.Rows.Count; i++)
			{
				this.Text = 
					strTitle + " " + (i + 1) + "/" + this.dgData.Rows.Count;
				Application.DoEvents();
				string strPath = this.dgData.Rows[i].Cells["部门"].Value.ToString();
				string[] arrDepartment = strPath.Split(new char[]
				{
					'\\'
				});
				// beginDepartmentID is the parent of the next level and restarts at the root 00001
				// for each row.
				string beginDepartmentID = "00001";
				if (!strPath.Equals(strLastPath)) strDepartmentID = beginDepartmentID;//只有根部门的路径取根部门号
				// The first row creates the root and one level per path part, with IDs made from
				// the depth padded right to five digits. HQ\Sales\East gives HQ 00001, Sales 10000
				// under 00001 with tNote HQ, and East 20000 under 10000 with tNote HQ\Sales.
				if (i.Equals(0))
				{
					this.dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values('00001','" + this.SqlText(arrDepartment[0]) + "','000','')");
					for (int j = 1; j < arrDepartment.Length; j++)
					{
						string oldDepartment = arrDepartment[0];
						for (int l = 1; l < j; l++)
						{
							oldDepartment = oldDepartment + "\\" + arrDepartment[l];
						}
						strDepartmentID = j.ToString().PadRight(5, '0');
						this.dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values('" + strDepartmentID + "','" + this.SqlText(arrDepartment[j]) + "','" + beginDepartmentID + "','" + this.SqlText(oldDepartment) + "')");
						beginDepartmentID = strDepartmentID;
					}
				}
				else
				{
					// Later rows never insert arrDepartment[0]; the first row's root is reused. A level
					// matches an existing row on name, ID prefix m and ancestor path in tNote. A
					// new level takes the highest ID with prefix m plus one, for example 10000
					// then 10001, or m followed by 0001 when there is none.
					if (!strPath.Equals(strLastPath))
					{
						for (int m = 1; m < arrDepartment.Length; m++)
						{
							string oldDepartment = arrDepartment[0];
							for (int n = 1; n < m; n++)
							{
								oldDepartment = oldDepartment + "\\" + arrDepartment[n];
							}
							DataSet dsLevel = this.dal.GetDataSet(
								"Select * from sDepartment Where DepartmentName = '" + 
								this.SqlText(arrDepartment[m]) + "' and DepartmentID Like '" + m + 
								"%' and tNote = '" + this.SqlText(oldDepartment) + "'");
							if (dsLevel.Tables[0].Rows.Count == 0)
							{
								dsLevel.Dispose();
								dsLevel = this.dal.GetDataSet(
									"Select Top 1 * from sDepartment Where DepartmentID Like '" + m + 
										"%' Order by iDepartmentID DESC");
								strDepartmentID = m + "0001";
								if (dsLevel.Tables[0].Rows.Count > 0)
								{
									strDepartmentID = (Convert.ToInt32(
										dsLevel.Tables[0].Rows[0][
											"DepartmentID"]) + 
										1).ToString();
								}
								this.dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,tNote) Values('" + strDepartmentID + "','" + this.SqlText(arrDepartment[m]) + "','" + beginDepartmentID + "','" + this.SqlText(oldDepartment) + "')");
								beginDepartmentID = strDepartmentID;
							}
							else
							{
								strDepartmentID = beginDepartmentID = 
									dsLevel.Tables[0].Rows[0]["DepartmentID"].ToString();
							}
							dsLevel.Dispose();
						}
					}
				}
				// strDepartmentID carries over between rows. A row whose path equals the previous row's
				// computes nothing and receives the previous row's value.
				this.dgData.Rows[i].Cells["部门号"].Value = strDepartmentID;
				strLastPath = strPath;
			}
			dsDepartment.Dispose();
			this.Text = strTitle;
			// The tree is rebuilt from the new table before the import button appears, so an
			// import always follows a parse of the current grid.
			this.GetDepartment();
			MessageBox.Show("部门结构解析完毕！");
			Cursor.Current = Cursors.Default;
			this.btnImport.Visible = true;
		}
		/// <summary>
		/// Shows the first row whose ParentID is 000 as the tree root. When none exists it inserts
		/// a default root 001, named by version, so node 0 always exists to expand. FindChildNode
		/// then adds the levels below it.
		/// </summary>
		private void GetDepartment()
		{
			this.tvDepartment.Nodes.Clear();
			DataSet dsRoot = this.dal.GetDataSet(
				"Select * from sDepartment Where ParentID = '000' order by iDepartmentID");
			if (dsRoot.Tables[0].Rows.Count == 0)
			{
				gFunction.NormalFunction normalFunction = new gFunction.NormalFunction();
				if (normalFunction.GetVersion().StartsWith("9999"))
				{
					this.dal.UpdateRecordset(
						"Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','物业','000')");
					this.tvDepartment.Nodes.Add("001-物业");
					this.tvDepartment.Nodes[0].Tag = "001";
				}
				else
				{
					this.dal.UpdateRecordset(
						"Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
					this.tvDepartment.Nodes.Add("001-总部");
					this.tvDepartment.Nodes[0].Tag = "001";
				}
			}
			else
			{
				this.tvDepartment.Nodes.Add(dsRoot.Tables[0].Rows[0]["DepartmentID"] 
					+ "-" + 
					dsRoot.Tables[0].Rows[0]["DepartmentName"]);
				this.tvDepartment.Nodes[0].Tag = 
					dsRoot.Tables[0].Rows[0]["DepartmentID"];
			}
			dsRoot.Dispose();
			this.tvDepartment.Nodes[0].ImageIndex = 0;
			this.tvDepartment.Nodes[0].SelectedImageIndex = 0;
			this.FindChildNode(this.tvDepartment.Nodes[0], 
				this.tvDepartment.Nodes[0].Tag.ToString());
			this.tvDepartment.Nodes[0].Expand();
		}
		/// <summary>
		/// Adds each department whose ParentID matches as a child, in iDepartmentID order, and
		/// recurses into it depth first. A node found to have children switches to image 0, so
		/// leaves keep image 1.
		/// </summary>
		private void FindChildNode(TreeNode ParentNode, string ParentID)
		{
			DataSet dsChild = this.dal.GetDataSet("Select * from sDepartment Where ParentID = '" + ParentID + "' order by iDepartmentID");
			if (dsChild.Tables[0].Rows.Count == 0)
			{
				dsChild.Dispose();
			}
			else
			{
				ParentNode.ImageIndex = 0;
				ParentNode.SelectedImageIndex = 0;
				foreach (DataRow dr in dsChild.Tables[0].Rows)
				{
					TreeNode treeNode = new TreeNode(dr["DepartmentID"] 
						+ "-" + dr["DepartmentName"]);
					treeNode.Tag = dr["DepartmentID"];
					treeNode.ImageIndex = 1;
					treeNode.SelectedImageIndex = 1;
					ParentNode.Nodes.Add(treeNode);
					this.FindChildNode(treeNode, dr["DepartmentID"].ToString());
				}
				dsChild.Dispose();
			}
		}
		/// <summary>
		/// Hides the report and shows the grid again; btnErrorReport_Click does the reverse by
		/// hiding the grid that covers the report.
		/// </summary>
		private void rtErrorReport_DoubleClick(object sender, EventArgs e)
		{
			this.rtErrorReport.Visible = false;
			this.dgData.Visible = true;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Controls added earlier sit higher in z-order, so dgData covers the overlapping
		/// rtErrorReport until the grid is hidden. The import and parse buttons start hidden and
		/// are revealed in turn by the file and parse handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = 
				new System.ComponentModel.ComponentResourceManager(
					typeof(frmImportAccount2013));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			this.statusStrip1 = new StatusStrip();
			this.sPb = new ToolStripProgressBar();
			this.tvDepartment = new TreeView();
			this.imageList1 = new ImageList(this.components);
			this.dgData = new DataGridView();
			this.btnErrorReport = new Button();
			this.btnImport = new Button();
			this.btnOpenFile = new Button();
			this.txtFileName = new TextBox();
			this.label1 = new Label();
			this.openFileDialog1 = new OpenFileDialog();
			this.rtErrorReport = new RichTextBox();
			this.btnParseDepartment = new Button();
			this.编号 = new DataGridViewTextBoxColumn();
			this.姓名 = new DataGridViewTextBoxColumn();
			this.部门号 = new DataGridViewTextBoxColumn();
			this.部门 = new DataGridViewTextBoxColumn();
			this.卡号 = new DataGridViewTextBoxColumn();
			this.性别 = new DataGridViewTextBoxColumn();
			this.开门密码 = new DataGridViewTextBoxColumn();
			this.备注 = new DataGridViewTextBoxColumn();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgData).BeginInit();
			base.SuspendLayout();
			this.statusStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.sPb
			});
			this.statusStrip1.Location = new System.Drawing.Point(0, 541);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(996, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			this.sPb.Name = "sPb";
			this.sPb.Size = new System.Drawing.Size(940, 16);
			this.sPb.Style = ProgressBarStyle.Continuous;
			this.tvDepartment.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | 
				AnchorStyles.Left);
			this.tvDepartment.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tvDepartment.Font = new System.Drawing.Font("宋体", 9f, 
				System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, 134);
			this.tvDepartment.HideSelection = false;
			this.tvDepartment.ImageIndex = 0;
			this.tvDepartment.ImageList = this.imageList1;
			this.tvDepartment.ItemHeight = 18;
			this.tvDepartment.LabelEdit = true;
			this.tvDepartment.Location = new System.Drawing.Point(7, 7);
			this.tvDepartment.Name = "tvDepartment";
			this.tvDepartment.SelectedImageIndex = 0;
			this.tvDepartment.Size = new System.Drawing.Size(270, 526);
			this.tvDepartment.TabIndex = 7;
			this.imageList1.ImageStream = 
				(System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(
					"imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Group.gif");
			this.imageList1.Images.SetKeyName(1, "Department.gif");
			this.dgData.AllowUserToAddRows = false;
			this.dgData.AllowUserToDeleteRows = false;
			this.dgData.AllowUserToOrderColumns = true;
			this.dgData.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.dgData.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | 
				AnchorStyles.Left);
			this.dgData.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.Alignment = 
				DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.SteelBlue;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9f, 
				System.Drawing.FontStyle.Bold, 
				System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = 
				System.Drawing.Color.LightSteelBlue;
			dataGridViewCellStyle2.SelectionForeColor = 
				System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgData.ColumnHeadersHeight = 28;
			this.dgData.Columns.AddRange(new DataGridViewColumn[]
			{
				this.编号, 
				this.姓名, 
				this.部门号, 
				this.部门, 
				this.卡号, 
				this.性别, 
				this.开门密码, 
				this.备注
			});
			dataGridViewCellStyle3.Alignment = 
				DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9f, 
				System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle3.ForeColor = 
				System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = 
				System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = 
				System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgData.EnableHeadersVisualStyles = false;
			this.dgData.GridColor = System.Drawing.SystemColors.Control;
			this.dgData.Location = new System.Drawing.Point(283, 71);
			this.dgData.Name = "dgData";
			this.dgData.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = 
				DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9f, 
				System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = 
				System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = 
				System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgData.RowHeadersWidth = 21;
			this.dgData.RowTemplate.Height = 18;
			this.dgData.ShowCellToolTips = false;
			this.dgData.Size = new System.Drawing.Size(706, 462);
			this.dgData.TabIndex = 8;
			this.btnErrorReport.ForeColor = System.Drawing.Color.Red;
			this.btnErrorReport.Location = new System.Drawing.Point(889, 13);
			this.btnErrorReport.Name = "btnErrorReport";
			this.btnErrorReport.Size = new System.Drawing.Size(100, 23);
			this.btnErrorReport.TabIndex = 13;
			this.btnErrorReport.Text = "查看错误报告";
			this.btnErrorReport.UseVisualStyleBackColor = true;
			this.btnErrorReport.Visible = false;
			this.btnErrorReport.Click += 
				new EventHandler(this.btnErrorReport_Click);
			this.btnImport.Location = new System.Drawing.Point(825, 13);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(58, 23);
			this.btnImport.TabIndex = 12;
			this.btnImport.Text = "导入";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Visible = false;
			this.btnImport.Click += new EventHandler(this.btnImport_Click);
			this.btnOpenFile.Location = new System.Drawing.Point(657, 13);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(58, 23);
			this.btnOpenFile.TabIndex = 11;
			this.btnOpenFile.Text = "浏览…";
			this.btnOpenFile.UseVisualStyleBackColor = true;
			this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
			this.txtFileName.BackColor = System.Drawing.SystemColors.Control;
			this.txtFileName.Location = new System.Drawing.Point(331, 14);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.ReadOnly = true;
			this.txtFileName.Size = new System.Drawing.Size(320, 21);
			this.txtFileName.TabIndex = 10;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(283, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 9;
			this.label1.Text = "文件名：";
			this.openFileDialog1.FileName = "openFileDialog1";
			this.rtErrorReport.Location = new System.Drawing.Point(283, 45);
			this.rtErrorReport.Name = "rtErrorReport";
			this.rtErrorReport.ReadOnly = true;
			this.rtErrorReport.Size = new System.Drawing.Size(706, 488);
			this.rtErrorReport.TabIndex = 14;
			this.rtErrorReport.Text = "";
			this.rtErrorReport.DoubleClick += 
				new EventHandler(this.rtErrorReport_DoubleClick);
			this.btnParseDepartment.Location = new System.Drawing.Point(721, 13);
			this.btnParseDepartment.Name = "btnParseDepartment";
			this.btnParseDepartment.Size = new System.Drawing.Size(98, 23);
			this.btnParseDepartment.TabIndex = 15;
			this.btnParseDepartment.Text = "解析部门结构";
			this.btnParseDepartment.UseVisualStyleBackColor = true;
			this.btnParseDepartment.Visible = false;
			this.btnParseDepartment.Click += 
				new EventHandler(this.btnParseDepartment_Click);
			this.编号.DataPropertyName = "编号";
			this.编号.HeaderText = "编号";
			this.编号.Name = "编号";
			this.编号.ReadOnly = true;
			this.编号.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.编号.Width = 60;
			this.姓名.DataPropertyName = "姓名";
			this.姓名.HeaderText = "姓名";
			this.姓名.Name = "姓名";
			this.姓名.ReadOnly = true;
			this.姓名.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.姓名.Width = 60;
			this.部门号.DataPropertyName = "部门号";
			this.部门号.HeaderText = "部门号";
			this.部门号.Name = "部门号";
			this.部门号.ReadOnly = true;
			this.部门号.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.部门号.Width = 60;
			this.部门.DataPropertyName = "部门";
			this.部门.HeaderText = "部门";
			this.部门.Name = "部门";
			this.部门.ReadOnly = true;
			this.部门.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.部门.Width = 250;
			this.卡号.DataPropertyName = "卡号";
			this.卡号.HeaderText = "卡号";
			this.卡号.Name = "卡号";
			this.卡号.ReadOnly = true;
			this.卡号.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.性别.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.性别.DataPropertyName = "性别";
			this.性别.HeaderText = "性别";
			this.性别.Name = "性别";
			this.性别.ReadOnly = true;
			this.性别.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.性别.Width = 38;
			this.开门密码.DataPropertyName = "开门密码";
			dataGridViewCellStyle5.Alignment = 
				DataGridViewContentAlignment.MiddleCenter;
			this.开门密码.DefaultCellStyle = dataGridViewCellStyle5;
			this.开门密码.HeaderText = "开门密码";
			this.开门密码.Name = "开门密码";
			this.开门密码.ReadOnly = true;
			this.开门密码.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.开门密码.Width = 75;
			this.备注.DataPropertyName = "备注";
			dataGridViewCellStyle6.Alignment = 
				DataGridViewContentAlignment.MiddleLeft;
			this.备注.DefaultCellStyle = dataGridViewCellStyle6;
			this.备注.HeaderText = "备注";
			this.备注.Name = "备注";
			this.备注.ReadOnly = true;
			this.备注.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.备注.Width = 275;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(996, 563);
			base.Controls.Add(this.btnParseDepartment);
			base.Controls.Add(this.btnErrorReport);
			base.Controls.Add(this.btnImport);
			base.Controls.Add(this.btnOpenFile);
			base.Controls.Add(this.txtFileName);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.tvDepartment);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.dgData);
			base.Controls.Add(this.rtErrorReport);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmImportAccount2013";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "全新导入花名册（该功能将清除数据库中已设置的部门和人员信息，根据花名册重新组建部门信息）";
			base.Load += new EventHandler(this.frmImportAccount2013_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.dgData).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
