/*
 * Modal pick-list. The caller fills _ListBox before showing the dialog. It returns OK only once an
 * item is selected, and then copies that item's ToString text into _SelectedValue, which stays
 * empty if the user cancels.
 */
using System;
using System.Windows.Forms;

namespace MyFinger
{
    /// <summary>
    /// 从列表中选择一项（如 HID 指纹仪路径）：调用者向 _ListBox 添加项目，确定后 _SelectedValue 为所选项。
    /// </summary>
    public partial class frmItemList : Form
    {
        private string selectedValue = "";

        public frmItemList()
        {
            InitializeComponent();
        }

        public ListBox _ListBox
        {
            get { return lstItem; }
        }

        public string _SelectedValue
        {
            get { return selectedValue; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lstItem.SelectedItem == null)
            {
                MessageBox.Show("需要选择一项！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Stores the item's text rather than the object itself, so items added as other types
            // come back in their ToString form.
            selectedValue = lstItem.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void lstItem_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty list space leaves SelectedItem null, and this check keeps it
            // from raising the "select an item" message box.
            if (lstItem.SelectedItem != null) btnOk_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
