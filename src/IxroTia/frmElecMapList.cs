/*
 * Shows a modal dialog that loads every MapName from the mMap table into a multi-select list when
 * the form loads. It closes with OK once at least one map is selected, or with Cancel, after which
 * the caller reads the selection through MapName as one comma-joined string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using ADODAL;

namespace IxroTia
{
    namespace Terminal
    {
        public class frmElecMapList : Form
        {
            private ListBox lstElecMap;
            private Button btnOk;
            private Button btnCancel;
            private System.ComponentModel.IContainer components = null;

            public frmElecMapList()
            {
                InitializeComponent();
            }

            public string MapName
            {
                get
                {
                    string Names = "";

                    for (int i = 0; i < lstElecMap.SelectedItems.Count; i++)
                        Names = Names + lstElecMap.SelectedItems[i].ToString() + ",";

                    // For example, selected items "A" and "B" build "A,B,", and cutting the final
                    // character gives "A,B".
                    return Names.Substring(0, Names.Length - 1);
                }
            }

            private void btnOk_Click(object sender, EventArgs e)
            {
                // Returning without setting DialogResult keeps the dialog open until a map is
                // chosen.
                if (lstElecMap.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择要打开的地图！", "打开地图", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Setting DialogResult on a modally shown form closes it with that result.
                DialogResult = DialogResult.OK;
            }

            private void frmElecMapList_Load(object sender, EventArgs e)
            {
                ADODAL.ADOFactory objADO = new ADODAL.ADOFactory();

                DataSet objDs = objADO.GetDataSet("Select * from mMap");

                // Names are added in the order the query returns rows.
                for (int i = 0; i < objDs.Tables[0].Rows.Count; i++)
                    lstElecMap.Items.Add(objDs.Tables[0].Rows[i]["MapName"].ToString());

                objDs.Dispose();
            }

            private void lstElecMap_DoubleClick(object sender, EventArgs e)
            {
                // Both OK paths require a selection, so MapName always has a trailing comma to
                // strip.
                if (lstElecMap.SelectedItems.Count > 0)
                    DialogResult = DialogResult.OK;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                    components.Dispose();

                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                lstElecMap = new ListBox();
                btnOk = new Button();
                btnCancel = new Button();
                SuspendLayout();

                lstElecMap.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                lstElecMap.FormattingEnabled = true;
                lstElecMap.ItemHeight = 12;
                lstElecMap.Location = new Point(12, 12);
                lstElecMap.Name = "lstElecMap";
                lstElecMap.SelectionMode = SelectionMode.MultiSimple;
                lstElecMap.Size = new Size(238, 244);
                lstElecMap.TabIndex = 0;
                lstElecMap.DoubleClick += new EventHandler(lstElecMap_DoubleClick);

                btnOk.Location = new Point(66, 264);
                btnOk.Name = "btnOk";
                btnOk.Size = new Size(56, 23);
                btnOk.TabIndex = 1;
                btnOk.Text = "确定";
                btnOk.UseVisualStyleBackColor = true;
                btnOk.Click += new EventHandler(btnOk_Click);

                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(128, 264);
                btnCancel.Name = "btnCancel";
                btnCancel.Size = new Size(56, 23);
                btnCancel.TabIndex = 2;
                btnCancel.Text = "取消";
                btnCancel.UseVisualStyleBackColor = true;

                AutoScaleDimensions = new SizeF(6F, 12F);
                AutoScaleMode = AutoScaleMode.Font;
                ClientSize = new Size(262, 299);
                Controls.Add(btnCancel);
                Controls.Add(btnOk);
                Controls.Add(lstElecMap);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = "frmElecMapList";
                ShowIcon = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterScreen;
                Text = "地图列表";
                Load += new EventHandler(frmElecMapList_Load);
                ResumeLayout(false);
            }
        }
    }
}
