// 替身：代替厂家的短信程序 MessagesSet.exe。此处没有短信猫，也没有那个程序：只显示一个窗口，关闭即退出，
// 主窗口在它退出之前保持隐藏（frmMain.mnuMessage_Click 等待本进程结束）。
using System;
using System.Windows.Forms;

namespace MessagesSet
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form frm = new Form();
            frm.Text = "短信模块";
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ClientSize = new System.Drawing.Size(320, 80);
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbl.Text = "短信模块（替身）：本机没有短信设备。\r\n关闭本窗口即返回门禁管理软件。";
            frm.Controls.Add(lbl);
            Application.Run(frm);
        }
    }
}
