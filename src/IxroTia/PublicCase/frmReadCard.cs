/*
 * Reads a card through the RD800 reader when the user clicks Read. It finds the card serial,
 * derives a key from it, and reads blocks 1 and 2 of sector 0. Valid results go back through the
 * form's Accessible properties with OK.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PublicCase
{
    /// <summary>
    /// 读卡（RD800 发卡器）：读出后 AccessibleDescription 为物理卡号（8位16进制），
    /// AccessibleName 为“小区代码,小区名称,卡类别”。
    /// 卡片第0扇区：块1 存“小区代码,小区名称”（GB2312，不足补0）；块2 第0字节为卡类别（U 用户卡、W 维护卡、I 系统卡）。
    /// </summary>
    public partial class frmReadCard : Form
    {
        public frmReadCard()
        {
            InitializeComponent();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            MyReader.csRD800 rd = new MyReader.csRD800(100, 115200);
            // A value of zero or less means the device did not open, so no halt or reset is sent.
            if (rd.IcDevCpu <= 0)
            {
                MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int snr = 0;
            rd.dc_card(0, ref snr);
            // A serial left at 0 means no card was found.
            if (snr.Equals(0))
            {
                MessageBox.Show("寻卡失败 ，请重新操作！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The key comes from the serial as 8 uppercase hex digits, for example 0x1A2B3C4D
                // gives "1A2B3C4D".
                string snrKey = MyReader.DES.GetSecKey0(snr.ToString("X8"));
                byte[] block1 = new byte[16], block2 = new byte[16];
                string strT = rd.dc_Read_Data(0, snrKey, 1, ref block1);
                // Block 2 is read only if block 1 succeeded, so strT holds the first error either
                // way.
                if (!strT.StartsWith("Err")) strT = rd.dc_Read_Data(0, snrKey, 2, ref block2);
                string xq = Encoding.GetEncoding("GB2312").GetString(block1).Replace("\0", "").Trim();
                // Block 1 text must contain exactly one comma, so "A01,Name" passes and "A01"
                // fails.
                if (strT.StartsWith("Err") || xq.Split(',').Length != 2)
                {
                    MessageBox.Show("此卡非本系统卡！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    rd.dc_beep(10);
                    this.AccessibleDescription = snr.ToString("X8");
                    // A zero first byte yields an empty category, leaving a trailing comma.
                    this.AccessibleName = xq + "," + Convert.ToChar(block2[0]).ToString().Replace("\0", "");
                    // Setting DialogResult closes the modal dialog.
                    this.DialogResult = DialogResult.OK;
                }
            }
            // Halt and reset run after every opened-device attempt, including failed reads.
            rd.dc_halt();
            rd.ReSet_RD800M();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
