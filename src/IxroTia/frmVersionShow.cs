/*
 * On load, shows the string from NormalFunction.GetVersion; its only button closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 软件更新后首次运行时的提示：当前的软件版本；确定后开始升级数据库。
    /// </summary>
    public partial class frmVersionShow : Form
    {
        public frmVersionShow()
        {
            InitializeComponent();
        }

        private void frmVersionShow_Load(object sender, EventArgs e)
        {
            lblVersion.Text = new gFunction.NormalFunction().GetVersion();
        }
    }
}
