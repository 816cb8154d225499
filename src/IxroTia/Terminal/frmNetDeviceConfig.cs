using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 网络设备通讯配置：登录(LSEASON)、修改IP(P 05)、重启(RSEASON)
    /// </summary>
    public partial class frmNetDeviceConfig : Form
    {
        private DataGridViewRow _CurrRow = null;

        /// <summary>
        /// 设备搜索列表中的设备行
        /// </summary>
        public DataGridViewRow CurrRow { set { _CurrRow = value; } }

        public frmNetDeviceConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设备列表的列名为 x*（frmNetDeviceList）或 col*（frmDeviceSearch）
        /// </summary>
        private string GetCell(string xName, string colName)
        {
            return Convert.ToString(_CurrRow.DataGridView.Columns.Contains(xName) ? _CurrRow.Cells[xName].Value : _CurrRow.Cells[colName].Value);
        }

        private void frmNetDeviceConfig_Load(object sender, EventArgs e)
        {
            txtTerminalNum.Text = GetCell("xTerminalNum", "colTerminalNum");
            txtMac.Text = GetCell("xMac", "colDeviceMAC");
            txtIP.Text = GetCell("xIP", "colDeviceIP");
            txtPort.Text = GetCell("xPort", "colDevicePortNum");
            txtGateWay.Text = GetCell("xGateWay", "colDeviceGateway");
            txtSubNet.Text = GetCell("xSubNet", "colDeviceSubNet");
            txtDesIP.Text = GetCell("xDesIP", "colDestinationIP1");
            txtDesIP2.Text = GetCell("xDesIP2", "colDestinationIP2");
            txtDesPort.Text = GetCell("xDesPort", "colDestinationPortNum");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string currIP = GetCell("xIP", "colDeviceIP");
            int currPort = Convert.ToInt32(GetCell("xPort", "colDevicePortNum"));
            string newIP = txtIP.Text.Trim();
            if (!gFunction.Match.IsValidIP(newIP))
            {
                MessageBox.Show("请输入正确的IP地址！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIP.Focus();
                return;
            }
            byte[] BufRead = new byte[255];

            // 登录：“LSEASON”加当前IP的4个字节
            byte[] BufSend = new byte[11];
            System.Text.Encoding.ASCII.GetBytes("LSEASON").CopyTo(BufSend, 0);
            for (int i = 0; i < 4; i++) BufSend[7 + i] = Convert.ToByte(currIP.Split('.')[i]);
            int recvLen = SocketTrans(currIP, currPort, BufSend, ref BufRead);
            if (recvLen <= 0 || !System.Text.Encoding.ASCII.GetString(BufRead, 0, recvLen).StartsWith("A"))
            {
                MessageBox.Show("登录网络设备失败！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            BufSend = new byte[6];
            BufSend[0] = Convert.ToByte('P');
            BufSend[1] = 0x05;
            for (int i = 0; i < 4; i++) BufSend[2 + i] = Convert.ToByte(newIP.Split('.')[i]);
            recvLen = SocketTrans(currIP, currPort, BufSend, ref BufRead);
            if (recvLen <= 0 || !System.Text.Encoding.ASCII.GetString(BufRead, 0, recvLen).StartsWith("A"))
            {
                MessageBox.Show("修改配置失败！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SocketTrans(currIP, currPort, System.Text.Encoding.ASCII.GetBytes("RSEASON"), ref BufRead);

            ParaSQL.ExecSQL("Update sTerminal Set tComID = @P0 Where tComID = @P1", newIP, currIP);
            MessageBox.Show("修改通讯配置成功，设备正在重启！", "修改通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 发送一个UDP数据包并读取应答，超时返回0
        /// </summary>
        private int SocketTrans(string strIP, int PortNum, byte[] SendBuff, ref byte[] RecBuff)
        {
            int recvLen = 0;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                EndPoint Remote = new IPEndPoint(IPAddress.Parse(strIP), PortNum);
                client.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, Remote);
                System.Threading.Thread.Sleep(50);
                recvLen = client.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref Remote);
                client.Close();
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
            return recvLen;
        }
    }
}
