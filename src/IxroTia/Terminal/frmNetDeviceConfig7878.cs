using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// SCE3211 网络设备通讯配置：在 65535 端口以文本指令登录(L)、设置数据端口(SPN)、修改IP(A)、退出(E)
    /// </summary>
    public partial class frmNetDeviceConfig7878 : Form
    {
        private DataGridViewRow _CurrRow = null;

        public DataGridViewRow CurrRow { set { _CurrRow = value; } }

        public frmNetDeviceConfig7878()
        {
            InitializeComponent();
        }

        private void frmNetDeviceConfig7878_Load(object sender, EventArgs e)
        {
            txtMac.Text = Convert.ToString(_CurrRow.Cells["xMac"].Value);
            txtIP.Text = Convert.ToString(_CurrRow.Cells["xIP"].Value);
            txtPort.Text = Convert.ToString(_CurrRow.Cells["xPort"].Value);
            txtGateWay.Text = Convert.ToString(_CurrRow.Cells["xGateWay"].Value);
            txtSubNet.Text = Convert.ToString(_CurrRow.Cells["xSubNet"].Value);
            txtDesIP.Text = Convert.ToString(_CurrRow.Cells["xDesIP"].Value);
            txtDesPort.Text = Convert.ToString(_CurrRow.Cells["xDesPort"].Value);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string currIP = Convert.ToString(_CurrRow.Cells["xIP"].Value);
            string newIP = txtIP.Text.Trim();
            if (!gFunction.Match.IsValidIP(newIP))
            {
                MessageBox.Show("请输入正确的IP地址！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIP.Focus();
                return;
            }

            //登录网络设备
            string currNetDeviceText = SocketTrans(currIP, "L");
            if (!currNetDeviceText.StartsWith("A"))
            {
                MessageBox.Show(currNetDeviceText.Length == 0 ? "登录网络设备失败！" : currNetDeviceText.Replace("F", "网络设备内部故障！").Replace("D", "登录密码不正确！"), "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //设置数据端口
            if (!txtPort.Text.Trim().Equals(Convert.ToString(_CurrRow.Cells["xPort"].Value)) && !SocketTrans(currIP, "SPN" + txtPort.Text.Trim()).StartsWith("A"))
            {
                MessageBox.Show("设置数据端口失败！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //修改IP地址
            if (!newIP.Equals(currIP))
            {
                if (!SocketTrans(currIP, "A" + _CurrRow.Cells["xMac"].Value + "//" + newIP).StartsWith("A"))
                {
                    MessageBox.Show("修改IP地址失败！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ParaSQL.ExecSQL("Update sTerminal Set tComID = @P0 Where tComID = @P1", newIP, currIP);
            }

            //退出参数配置模式
            SocketTrans(newIP, "E");
            MessageBox.Show("修改通讯配置成功！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 向设备的 65535 端口发送一条文本指令，返回应答文本，超时返回空串
        /// </summary>
        private string SocketTrans(string strIP, string Order)
        {
            byte[] RecBuff = new byte[255];
            int recvLen = 0;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                EndPoint Remote = new IPEndPoint(IPAddress.Parse(strIP), 65535);
                byte[] SendBuff = System.Text.Encoding.ASCII.GetBytes(Order);
                client.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, Remote);
                System.Threading.Thread.Sleep(50);
                recvLen = client.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref Remote);
                client.Close();
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
            return System.Text.Encoding.ASCII.GetString(RecBuff, 0, recvLen);
        }
    }
}
