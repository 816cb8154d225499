/*
 * Lets the user pick one card-issuing device and stores it as the single row of sSignCardDevice.
 * Load binds the controller list, which in turn fills the door list through
 * cmbTerminalNum_SelectedIndexChanged, then defaults to the reader option before restoring the
 * stored row. The radio buttons enable only the combo boxes that their mode uses. Save deletes
 * every row and inserts the new choice.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 设定发卡设备：sSignCardDevice 只存一行，SignType 0 控制器(SignPara 为“机号-门号”)，
    /// 1 读卡器/手工输入，3 D3发卡器(SignPara 为韦根格式)，10 从采集数据中批量选取。
    /// </summary>
    public partial class frmSetDevice : Form
    {
        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmSetDevice()
        {
            InitializeComponent();
        }

        private void frmSetDevice_Load(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
            cmbTerminalNum.ValueMember = "TerminalNum";
            cmbTerminalNum.DisplayMember = "TerminalName";
            // ValueMember is set before binding so that SelectedValue yields TerminalNum. Binding
            // a non-empty table selects a row and raises SelectedIndexChanged, which loads that
            // controller's doors.
            cmbTerminalNum.DataSource = ds.Tables[0];
            ds.Dispose();
            cmbWiegand.SelectedIndex = 0;

            //读出当前设备
            rbReader.Checked = true;
            ds = dal.GetDataSet("Select * from sSignCardDevice");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string SignPara = ds.Tables[0].Rows[0]["SignPara"].ToString();
                // A SignType of 1, or any value not listed, falls through and leaves the reader
                // option checked.
                switch (Convert.ToInt32(ds.Tables[0].Rows[0]["SignType"]))
                {
                    case 0:
                        rbTerminal.Checked = true;
                        // A SignPara of "3-2" selects controller 3 and then door 2. The controller
                        // must be set first so that its doors are loaded before the door value is
                        // looked up.
                        cmbTerminalNum.SelectedValue = Convert.ToInt32(SignPara.Split('-')[0]);
                        cmbDoorNum.SelectedValue = Convert.ToInt32(SignPara.Split('-')[1]);
                        break;
                    case 3:
                        rbD3.Checked = true;
                        cmbWiegand.Text = SignPara;
                        break;
                    case 10:
                        rbBatch.Checked = true;
                        break;
                }
            }
            ds.Dispose();
        }

        private void cmbTerminalNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against moments when no controller is selected, such as while the list is
            // being bound or when the table is empty.
            if (cmbTerminalNum.SelectedValue == null) return;
            DataSet ds = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + Convert.ToInt32(cmbTerminalNum.SelectedValue) + " Order by DoorNum");
            cmbDoorNum.ValueMember = "DoorNum";
            cmbDoorNum.DisplayMember = "DoorName";
            cmbDoorNum.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void rbType_CheckedChanged(object sender, EventArgs e)
        {
            cmbTerminalNum.Enabled = rbTerminal.Checked;
            cmbDoorNum.Enabled = rbTerminal.Checked;
            cmbWiegand.Enabled = rbD3.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stays at 1 with an empty SignPara when the reader option, or no option, is selected.
            int SignType = 1;
            string SignPara = "";
            if (rbTerminal.Checked)
            {
                if (cmbTerminalNum.SelectedValue == null || cmbDoorNum.SelectedValue == null)
                {
                    MessageBox.Show("请选择发卡的控制器和门！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                SignType = 0;
                // Produces the same "controller-door" form that Load splits, for example 3 and 2
                // give "3-2".
                SignPara = cmbTerminalNum.SelectedValue + "-" + cmbDoorNum.SelectedValue;
            }
            else if (rbD3.Checked)
            {
                SignType = 3;
                SignPara = cmbWiegand.Text;
            }
            else if (rbBatch.Checked) SignType = 10;

            // The delete runs first so that the table ends up holding just the newly inserted row.
            dal.ExecSQL("Delete from sSignCardDevice");
            ParaSQL.ExecSQL("Insert into sSignCardDevice(SignType,SignPara) Values(@P0,@P1)", SignType, SignPara);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
