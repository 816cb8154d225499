using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 主动发起方式：0 UDP主动发起，1 TCP主动发起，2 UDP+TCP主动发起，3 主动发起全部关闭
    /// </summary>
    public partial class frmTransType : Form
    {
        private DataRow _CurrRow = null;
        private RadioButton[] MyType = null;

        /// <summary>
        /// 控制器记录(sTerminal)
        /// </summary>
        public DataRow CurrRow { set { _CurrRow = value; } }

        public frmTransType()
        {
            InitializeComponent();
        }

        private void frmTransType_Load(object sender, EventArgs e)
        {
            MyType = new RadioButton[] { rbUDP, rbTCP, rbUDPTCP, rbClose };
            if (_CurrRow == null)
            {
                MessageBox.Show("请选择控制器！", "传输方式", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            this.Text += "(" + _CurrRow["TerminalNum"] + ")";
        }

        /// <summary>
        /// 发送交易，返回应答数据，失败返回 null
        /// </summary>
        private byte[] SendTrans(byte Txcode, int TxData)
        {
            gFunction.Trade aTrade = new gFunction.Trade();
            int xTerminalNum = Convert.ToInt32(_CurrRow["TerminalNum"].ToString().Substring(0, 5));
            byte[] buffer = null;
            Cursor.Current = Cursors.WaitCursor;
            if (gFunction.Match.IsValidIP(_CurrRow["tComID"].ToString()))
            {
                MyTrans2013.ToSocket aSocket = new MyTrans2013.ToSocket();
                if (aSocket.csjConnectSocket(_CurrRow["tComID"].ToString(), Convert.ToInt32(_CurrRow["PortNum"]), xTerminalNum))
                {
                    buffer = aSocket.csjSendTrans(xTerminalNum, aTrade.Encoder(xTerminalNum, Txcode, TxData, null, _CurrRow["InnerVersion"].ToString()), 3);
                    aSocket.csjDisConnectSocket();
                }
            }
            else
            {
                MyTrans2013.ToCom aCom = new MyTrans2013.ToCom();
                if (aCom.ComOpen(Convert.ToInt32(_CurrRow["tComID"]), Convert.ToInt32(_CurrRow["BaudRate"].ToString().Split(',')[0]), 1000))
                    buffer = aCom.SendMsg(aTrade.Encoder(xTerminalNum, Txcode, TxData, null, _CurrRow["InnerVersion"].ToString()), 3);
            }
            Cursor.Current = Cursors.Default;
            if (buffer == null || aTrade.Decoder(buffer, xTerminalNum, ref buffer).StartsWith("Err")) return null;
            return buffer;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            byte[] DataBuff = SendTrans(0x94, 0);
            if (DataBuff == null || DataBuff.Length == 0 || DataBuff[0] > 3)
            {
                MessageBox.Show("查询失败！", "传输方式", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MyType[DataBuff[0]].Checked = true;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int Type = Array.FindIndex(MyType, rb => rb.Checked);
            if (Type < 0)
            {
                MessageBox.Show("请选择传输方式！", "传输方式", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            byte[] DataBuff = SendTrans(0x93, Type);
            if (DataBuff != null && DataBuff.Length >= 2 && DataBuff[0] == 0x05 && DataBuff[1] == 0x33)
                MessageBox.Show("设置成功！", "传输方式", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("设置失败！", "传输方式", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
