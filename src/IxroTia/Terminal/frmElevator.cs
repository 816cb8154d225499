/*
 * Edits an elevator controller's floor counts. Load reads the stored counts for terminalNum. Save
 * updates or inserts the controller's sTerminal row, rebuilds its sDoor rows as one door per
 * floor, then logs in to the controller to download the floor layout. The public fields must be
 * set before the form loads, since Load and Save read them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 电梯控制器：保存控制器及楼层（每层一个门），并把楼层分布下载到控制器
    /// </summary>
    public partial class frmElevator : Form
    {
        public string terminalName;
        public int terminalNum;
        public int portNum;
        public string innerVersion;
        public int listenPortNum;
        public string terminalIP;
        public string userName;
        public string userPwd;

        public frmElevator()
        {
            InitializeComponent();
        }

        private void frmElevator_Load(object sender, EventArgs e)
        {
            this.Text += "(" + terminalNum + ")";
            DataTable dt = ParaSQL.GetTable("Select * from sTerminal Where TerminalNum = @P0", terminalNum);
            if (dt.Rows.Count > 0)
            {
                nudUp.Value = Convert.ToDecimal(dt.Rows[0]["UPElevatorNum"]);
                nudDown.Value = Convert.ToDecimal(dt.Rows[0]["DOWNElevatorNum"]);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int UPElevatorNum = Convert.ToInt32(nudUp.Value);
            int DOWNElevatorNum = Convert.ToInt32(nudDown.Value);
            // 密码补足16位后分两段加密
            string xUserPwd = userPwd.PadRight(16, '\0');
            // A 5-character password becomes those 5 characters plus 11 NUL characters. The first
            // 8 characters and the rest are encrypted separately and joined. For a password longer
            // than 16, everything from index 8 goes into the second half.
            xUserPwd = gFunction.EncryptDecryptNew.Encrypt(xUserPwd.Substring(0, 8)) + gFunction.EncryptDecryptNew.Encrypt(xUserPwd.Substring(8));

            // A zero result from the update is taken to mean no row exists for this terminal
            // number yet, so a new row is inserted. In that row, InnerVersion and HardVersion both
            // receive innerVersion.
            if (ParaSQL.ExecSQL("Update sTerminal Set TerminalName = @P0,tComID = @P1,PortNum = @P2,ListenPortNum = @P3,InnerVersion = @P4,UserName = @P5,UserPwd = @P6,UPElevatorNum = @P7,DOWNElevatorNum = @P8 Where TerminalNum = @P9",
                terminalName, terminalIP, portNum, listenPortNum, innerVersion, userName, xUserPwd, UPElevatorNum, DOWNElevatorNum, terminalNum) == 0)
                ParaSQL.ExecSQL("Insert into sTerminal(enFirstCard,invalidCount,TerminalNum,TerminalName,tComID,BaudRate,PortNum,ListenPortNum,InterLock,ModelCode,InnerVersion,HardVersion,TerminalSN,GroupID,UserName,UserPwd,UPElevatorNum,DOWNElevatorNum) Values(0,0,@P0,@P1,@P2,'',@P3,@P4,0,'',@P5,@P5,'',0,@P6,@P7,@P8,@P9)",
                    terminalNum, terminalName, terminalIP, portNum, listenPortNum, innerVersion, userName, xUserPwd, UPElevatorNum, DOWNElevatorNum);
            // Floors are stored before the download. The success message and the OK result follow
            // even if SendFloors reports a failure. The download uses the plain password, not the
            // encrypted one.
            SaveFloors(terminalNum, UPElevatorNum, DOWNElevatorNum);
            SendFloors(terminalNum, terminalIP, portNum, userName, userPwd, UPElevatorNum, DOWNElevatorNum);
            MessageBox.Show("控制器信息保存成功!");
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 重建楼层：1至地下层数为“地下n层”，其后为“n层”；胁迫码同新增控制器的门（无）
        /// </summary>
        internal static void SaveFloors(int TerminalNum, int UPElevatorNum, int DOWNElevatorNum)
        {
            ParaSQL.ExecSQL("Delete from sDoor Where TerminalNum = @P0", TerminalNum);
            // Door numbers start at 1. With 2 floors below and 3 above, doors 1–2 are 地下1层 and
            // 地下2层, and doors 3–5 are 1层 to 3层. With both counts at 0, the terminal is left with
            // no doors.
            for (int i = 1; i <= UPElevatorNum + DOWNElevatorNum; i++)
                ParaSQL.ExecSQL("Insert into sDoor(TerminalNum,DoorNum,DoorName,DoorDelay,ForcePwd) Values(@P0,@P1,@P2,30,@P3)",
                    TerminalNum, i, i <= DOWNElevatorNum ? "地下" + i + "层" : (i - DOWNElevatorNum) + "层", gFunction.EncryptDecrypt.Encrypt("FFFFFF"));
        }

        /// <summary>
        /// 下载电梯的楼层分布参数
        /// </summary>
        internal static void SendFloors(int TerminalNum, string IP, int Port, string UserName, string UserPwd, int UPElevatorNum, int DOWNElevatorNum)
        {
            int N = gFunction.CastleBZ.Login(TerminalNum, IP, Port, UserName, UserPwd);
            // A negative handle from Login means the connection failed, so nothing is sent.
            if (N < 0)
            {
                MessageBox.Show("控制器连接不上，楼层分布参数未下载！", "电梯控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (gFunction.CastleBZ.SetElevatorParam(N, UPElevatorNum, DOWNElevatorNum) < 0)
                MessageBox.Show("楼层分布参数下载失败！", "电梯控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Logout runs whether or not the parameter download succeeded.
            gFunction.CastleBZ.Logout(N);
        }
    }
}
