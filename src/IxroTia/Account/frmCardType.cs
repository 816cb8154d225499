/*
 * Dialog in which the user picks the base, 10 or 16, of the card numbers in the import file and
 * the base to store them in; the caller reads both from the properties after OK.
 */
using System;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 导入人员时选择卡号进制：文件中卡号的原始进制与保存的目标进制（10 或 16）。
    /// </summary>
    public partial class frmCardType : Form
    {
        public frmCardType()
        {
            InitializeComponent();
        }

        public int OriginalType
        {
            get { return rbOriginal16.Checked ? 16 : 10; }
        }

        public int TargetType
        {
            get { return rbTarget16.Checked ? 16 : 10; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
