// Stand-in for the door controller hardware: its serial line, a pty linked as COMn.
// Mono's SerialPort opens the relative path "COMn", so the link goes into the program's working
// directory. Mono also asks a pty for its modem lines (TIOCMGET/TIOCMBIS/TIOCMBIC), which a pty
// refuses: start the program with LD_PRELOAD=<dir>/libttyshim.so (ttyshim.c).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Device
{
    static class Serial
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern int read(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int write(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int symlink(string target, string link);

        const int O_RDWR = 2, O_NOCTTY = 0x100;

        public static void Open(string link, Func<byte[], byte[]> reply)
        {
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            grantpt(master);
            unlockpt(master);
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            // Holding the slave open keeps the master readable while the program has the port closed.
            int hold = open(slave, O_RDWR | O_NOCTTY);
            byte[] tio = new byte[256];
            tcgetattr(hold, tio);
            cfmakeraw(tio);
            tcsetattr(hold, 0, tio);
            File.Delete(link);
            symlink(slave, link);
            Console.WriteLine("device: serial {0} -> {1}", link, slave);
            new Thread(() =>
            {
                List<byte> buf = new List<byte>();
                byte[] b = new byte[4096];
                int n;
                while ((n = read(master, b, (IntPtr)b.Length)) >= 0)
                {
                    buf.AddRange(b.Take(n));
                    byte[] f, a;
                    while ((f = Program.Next(buf)) != null)
                        if ((a = reply(f)) != null) write(master, a, (IntPtr)a.Length);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
