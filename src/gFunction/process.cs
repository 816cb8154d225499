/*
 * Empties the ARP cache by running "arp -d *" without a window, only on Win32NT platforms, and
 * ignores any error.
 */
using System;
using System.Diagnostics;

namespace gFunction
{
    /// <summary>
    /// 系统进程操作
    /// </summary>
    public static class process
    {
        /// <summary>
        /// 清除 ARP 缓存（搜索设备前），仅 Windows 下执行
        /// </summary>
        public static void clearARP()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("arp", "-d *");
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                // Waits at most 3000 ms. A slower arp keeps running while the method returns.
                Process.Start(psi).WaitForExit(3000);
            }
            catch { }
        }
    }
}
