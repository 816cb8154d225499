using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 电梯控制器扩展设置：楼层分布
    /// </summary>
    public partial class frmElevatorAdmin : Form
    {
        private int _TerminalNum = 0;
        private DataRow drTerminal = null;

        public int TerminalNum { set { _TerminalNum = value; } }

        public frmElevatorAdmin()
        {
            InitializeComponent();
        }

        private void frmElevatorAdmin_Load(object sender, EventArgs e)
        {
            this.Text += "(" + _TerminalNum + ")";
            DataSet ds = ParaSQL.GetDataSet("Select * from sTerminal Where TerminalNum = @P0", _TerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                drTerminal = ds.Tables[0].Rows[0];
                nudUp.Value = Convert.ToDecimal(drTerminal["UPElevatorNum"]);
                nudDown.Value = Convert.ToDecimal(drTerminal["DOWNElevatorNum"]);
            }
            else
                btnSave.Enabled = false;
            ds.Dispose();
            if (frmLogin.GetOperaRole() == 1) btnSave.Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int UPElevatorNum = Convert.ToInt32(nudUp.Value);
            int DOWNElevatorNum = Convert.ToInt32(nudDown.Value);
            ParaSQL.ExecSQL("Update sTerminal Set UPElevatorNum = @P0,DOWNElevatorNum = @P1 Where TerminalNum = @P2", UPElevatorNum, DOWNElevatorNum, _TerminalNum);
            frmElevator.SaveFloors(_TerminalNum, UPElevatorNum, DOWNElevatorNum);

            string xUserPwd = drTerminal["UserPwd"].ToString();
            xUserPwd = gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(0, 16)) + gFunction.EncryptDecryptNew.Decrypt(xUserPwd.Substring(16));
            frmElevator.SendFloors(_TerminalNum, drTerminal["tComID"].ToString(), Convert.ToInt32(drTerminal["PortNum"]),
                drTerminal["UserName"].ToString().Trim(), xUserPwd.Trim((char)0x00).Trim(), UPElevatorNum, DOWNElevatorNum);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
