using System;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 温度参数设置：确定后以 AccessibleDescription 返回“上限,下限,修正值”
    /// </summary>
    public partial class frmTempertureParaSet : Form
    {
        public frmTempertureParaSet()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.AccessibleDescription = nudUp.Value + "," + nudDown.Value + "," + nudStandard.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
