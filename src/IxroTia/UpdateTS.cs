/*
 * A topmost notice window with no control box that repaints itself the moment it is shown.
 */
using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 升级数据库时的提示窗口（无按钮）。调用者 Show() 之后随即阻塞界面线程，所以显示时立即重绘。
    /// </summary>
    public partial class UpdateTS : Form
    {
        public UpdateTS()
        {
            InitializeComponent();
        }

        private void UpdateTS_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding also raises VisibleChanged; only showing repaints.
            if (this.Visible) this.Refresh();
        }
    }
}
