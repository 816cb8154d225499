/*
 * Rebuilds the estate structure from the counts entered on the form. It clears all residents and
 * non-root departments and renames the root department. It then inserts a department per building,
 * a child department per unit, and a batch of resident rows per unit. FDepartmentID carries the
 * chain of parent IDs between loop levels. A running counter supplies each resident's Account and
 * CardID.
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
    public class frmXQInit : Form
    {
        private StatusStrip statusStrip1;
        private GroupBox groupBox1;
        private Label label1;
        private NumericUpDown nudBuilding;
        private NumericUpDown nudFloor;
        private Label label3;
        private NumericUpDown nudCell;
        private Label label2;
        private NumericUpDown nudHome;
        private NumericUpDown nudCardPerHome;
        private Label label4;
        private Button btnInit;
        private ToolStripStatusLabel tsInfo;
        private Label label5;
        private CheckBox chkNeedCastle;
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private IContainer components = null;

        public frmXQInit()
        {
            InitializeComponent();
        }

        #region === 业务逻辑 ===

        private void btnInit_Click(object sender, EventArgs e)
        {
            string sDepartmentID, sBuildingName;
            string DepartmentID, SQL;

            if (MessageBox.Show("初始化小区结构将全新产生住户和户住信息，确定立即初始化吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            btnInit.Enabled = false;

            // The form's AccessibleName must hold "id,name" for the root department; Split throws
            // when there is no comma.
            sDepartmentID = this.AccessibleName.Split(',')[0];
            sBuildingName = this.AccessibleName.Split(',')[1];

            #region - 规划部门-

            // CardN numbers the units' ReaderIDs. The root holds 1, so units get 2, 3, 4 and so on
            // in creation order.
            int CardN = 1;

            dal.ExecSQL("Delete from sEmployee");
            dal.ExecSQL("Delete from sDepartment Where ParentID <> '000'");
            dal.ExecSQL("Update sDepartment Set DepartmentID = '" + sDepartmentID.Replace("'", "''") + "',DepartmentName = '" + sBuildingName.Replace("'", "''") + "',ReaderID = 1 Where ParentID = '000'");

            string FDepartmentID = "000";//顶层部门
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                FDepartmentID = ds.Tables[0].Rows[0]["DepartmentID"].ToString();//取父号
            }
            ds.Dispose();

            int iAccount = 10000001;

            Cursor.Current = Cursors.WaitCursor;

            //逐幢建立
            for (int i = 1; i <= Convert.ToInt32(nudBuilding.Value); i++)
            {
                //楼栋
                DepartmentID = i.ToString().PadLeft(2, '0');
                SQL = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values(";
                SQL = SQL + "'" + DepartmentID + "','" + i.ToString().PadLeft(2, '0') + "幢','" + FDepartmentID.Split(',')[0] + "','0')";
                // After a building insert succeeds, the chain resets to "root,building", for
                // example "root,03". Index 1 then names the current building as parent for its
                // units.
                if (dal.ExecSQL(SQL) > 0) FDepartmentID = FDepartmentID.Split(',')[0] + "," + DepartmentID;

                //逐单元建立
                for (int k = 1; k <= Convert.ToInt32(nudCell.Value); k++)
                {
                    Application.DoEvents();
                    tsInfo.Text = "> 正在处理 " + i.ToString().PadLeft(2, '0') + "幢" + k.ToString() + "单元";

                    DepartmentID = i.ToString().PadLeft(2, '0') + k.ToString();
                    SQL = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values(";
                    SQL = SQL + "'" + DepartmentID + "','" + i.ToString().PadLeft(2, '0') + "幢" + k.ToString() + "单元','" + FDepartmentID.Split(',')[1] + "'," + (++CardN) + ")";
                    // Appending the unit ID leaves indexes 0 and 1 unchanged; the chain resets
                    // only at the next building.
                    if (dal.ExecSQL(SQL) > 0) FDepartmentID = FDepartmentID + "," + DepartmentID;

                    // One statement per card slot. The defaults of 8 floors, 3 homes and 3 cards
                    // give 72 inserts per unit, sent together in one ExecSQL call.
                    string[] sSQL = new string[Convert.ToInt32(nudFloor.Value * nudHome.Value * nudCardPerHome.Value)];
                    int index = 0;
                    //逐层建立
                    for (int j = 1; j <= Convert.ToInt32(nudFloor.Value); j++)
                    {
                        for (int l = 1; l <= Convert.ToInt32(nudHome.Value); l++)
                        {
                            for (int p = 1; p <= Convert.ToInt32(nudCardPerHome.Value); p++)
                            {
                                // Fixed-width key made of the unit ID, a two-digit floor, a
                                // two-digit home and the card digit. Building 3, unit 2, floor 5,
                                // home 1, card 2 gives "03205012". The spinner maxima keep each
                                // part within its width.
                                string sAccount = DepartmentID + j.ToString().PadLeft(2, '0') + l.ToString().PadLeft(2, '0') + p;
                                string sName = (i.ToString().PadLeft(2, ' ') + "幢" + k.ToString() + "单元" + j.ToString().PadLeft(2, ' ') + l.ToString().PadLeft(2, '0') + "住户." + p);
                                // iAccount is read for Account and then incremented inside CardID,
                                // so both columns get the same number, starting at 10000001.
                                sSQL[index] = "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID) Values(" +
                                              iAccount + ",'" + sAccount + "','" + sName + "','" + DepartmentID + "','" + iAccount++ + "')";
                                index++;
                            }
                        }
                    }
                    dal.ExecSQL(sSQL);
                }
            }

            #endregion
            MessageBox.Show("操作完成！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;

        }
        #endregion

        private void frmXQInit_Load(object sender, EventArgs e)
        {

        }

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
            this.statusStrip1 = new StatusStrip();
            this.tsInfo = new ToolStripStatusLabel();
            this.groupBox1 = new GroupBox();
            this.nudCardPerHome = new NumericUpDown();
            this.label4 = new Label();
            this.nudHome = new NumericUpDown();
            this.nudCell = new NumericUpDown();
            this.nudFloor = new NumericUpDown();
            this.label3 = new Label();
            this.label2 = new Label();
            this.nudBuilding = new NumericUpDown();
            this.label1 = new Label();
            this.label5 = new Label();
            this.btnInit = new Button();
            this.chkNeedCastle = new CheckBox();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.nudCardPerHome)).BeginInit();
            ((ISupportInitialize)(this.nudHome)).BeginInit();
            ((ISupportInitialize)(this.nudCell)).BeginInit();
            ((ISupportInitialize)(this.nudFloor)).BeginInit();
            ((ISupportInitialize)(this.nudBuilding)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tsInfo });
            this.statusStrip1.Location = new Point(0, 275);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(264, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new Size(249, 17);
            this.tsInfo.Spring = true;
            this.tsInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudCardPerHome);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.nudHome);
            this.groupBox1.Controls.Add(this.nudCell);
            this.groupBox1.Controls.Add(this.nudFloor);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nudBuilding);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new Point(22, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(221, 175);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "小区结构";
            // 
            // nudCardPerHome
            // 
            this.nudCardPerHome.Location = new Point(96, 135);
            this.nudCardPerHome.Maximum = 9;
            this.nudCardPerHome.Minimum = 1;
            this.nudCardPerHome.Name = "nudCardPerHome";
            this.nudCardPerHome.Size = new Size(49, 21);
            this.nudCardPerHome.TabIndex = 8;
            this.nudCardPerHome.TextAlign = HorizontalAlignment.Center;
            this.nudCardPerHome.Value = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(18, 137);
            this.label4.Name = "label4";
            this.label4.Size = new Size(161, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "每户默认发卡          张。";
            // 
            // nudHome
            // 
            this.nudHome.Location = new Point(96, 108);
            this.nudHome.Maximum = 9;
            this.nudHome.Minimum = 1;
            this.nudHome.Name = "nudHome";
            this.nudHome.Size = new Size(49, 21);
            this.nudHome.TabIndex = 6;
            this.nudHome.TextAlign = HorizontalAlignment.Center;
            this.nudHome.Value = 3;
            // 
            // nudCell
            // 
            this.nudCell.Location = new Point(96, 81);
            this.nudCell.Maximum = 9;
            this.nudCell.Minimum = 1;
            this.nudCell.Name = "nudCell";
            this.nudCell.Size = new Size(49, 21);
            this.nudCell.TabIndex = 3;
            this.nudCell.TextAlign = HorizontalAlignment.Center;
            this.nudCell.Value = 3;
            // 
            // nudFloor
            // 
            this.nudFloor.Location = new Point(96, 54);
            this.nudFloor.Maximum = 99;
            this.nudFloor.Minimum = 1;
            this.nudFloor.Name = "nudFloor";
            this.nudFloor.Size = new Size(49, 21);
            this.nudFloor.TabIndex = 5;
            this.nudFloor.TextAlign = HorizontalAlignment.Center;
            this.nudFloor.Value = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(18, 58);
            this.label3.Name = "label3";
            this.label3.Size = new Size(161, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "每幢楼最高为          层；";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 110);
            this.label2.Name = "label2";
            this.label2.Size = new Size(173, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "每个楼层为          户住户；";
            // 
            // nudBuilding
            // 
            this.nudBuilding.Location = new Point(96, 27);
            this.nudBuilding.Maximum = 99;
            this.nudBuilding.Minimum = 1;
            this.nudBuilding.Name = "nudBuilding";
            this.nudBuilding.Size = new Size(49, 21);
            this.nudBuilding.TabIndex = 1;
            this.nudBuilding.TextAlign = HorizontalAlignment.Center;
            this.nudBuilding.Value = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(161, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "本小区共有          幢楼；";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(18, 87);
            this.label5.Name = "label5";
            this.label5.Size = new Size(185, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "最多一幢楼为          个单元；";
            // 
            // btnInit
            // 
            this.btnInit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnInit.Font = new Font("宋体", 9F);
            this.btnInit.ForeColor = Color.Black;
            this.btnInit.Location = new Point(22, 229);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new Size(221, 33);
            this.btnInit.TabIndex = 3;
            this.btnInit.Text = "开始初始化";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new EventHandler(this.btnInit_Click);
            // 
            // chkNeedCastle
            // 
            this.chkNeedCastle.AutoSize = true;
            this.chkNeedCastle.Checked = true;
            this.chkNeedCastle.CheckState = CheckState.Checked;
            this.chkNeedCastle.Enabled = false;
            this.chkNeedCastle.ForeColor = Color.Black;
            this.chkNeedCastle.Location = new Point(54, 199);
            this.chkNeedCastle.Name = "chkNeedCastle";
            this.chkNeedCastle.Size = new Size(144, 16);
            this.chkNeedCastle.TabIndex = 4;
            this.chkNeedCastle.Text = "每单元楼默认安装门禁";
            this.chkNeedCastle.UseVisualStyleBackColor = true;
            // 
            // frmXQInit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 297);
            this.Controls.Add(this.chkNeedCastle);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmXQInit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "小区信息初始化";
            this.Load += new EventHandler(this.frmXQInit_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.nudCardPerHome)).EndInit();
            ((ISupportInitialize)(this.nudHome)).EndInit();
            ((ISupportInitialize)(this.nudCell)).EndInit();
            ((ISupportInitialize)(this.nudFloor)).EndInit();
            ((ISupportInitialize)(this.nudBuilding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
