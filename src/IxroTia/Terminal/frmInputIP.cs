using System;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 输入一个IP地址（如 192.168.1.100，广播搜索可填 255.255.255.255）。
    /// </summary>
    public partial class frmInputIP : Form
    {
        public frmInputIP()
        {
            InitializeComponent();
        }

        public string IPAddress
        {
            get { return txtIP.Text.Trim(); }
            set { txtIP.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!gFunction.Match.IsValidIP(txtIP.Text.Trim()))
            {
                MessageBox.Show("请输入正确的IP地址！", "输入IP地址", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIP.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
