/*
 * Shows the login dialog first, and a cancelled login exits before any main form opens. After a
 * successful login it opens the main interface and keeps pumping messages.
 */
using System;
using System.Windows.Forms;

namespace IxroTia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：先登录，再按版本打开主界面。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (frmLogin login = new frmLogin())
            {
                // The login form is disposed when the using block ends, whatever the result.
                if (login.ShowDialog() != DialogResult.OK) return;
            }
            frmMain.ShowMainForm();
            // frmMain 以 Show 打开，切换版本时又另开新的主界面：有窗体开着就继续运行
            while (Application.OpenForms.Count > 0) Application.Run(Application.OpenForms[0]);
        }
    }
}
