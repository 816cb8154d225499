/*
 * Lists serial port names reported by the system together with COM* files in the current
 * directory, without duplicates and sorted by port number.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace gFunction
{
    /// <summary>
    /// 枚举串口
    /// </summary>
    public static class EnumSerialPort
    {
        /// <summary>
        /// 本机串口列表，按编号排序（COM1、COM2……）；Mono 下串口按路径打开，当前目录中的 COMn 也列出
        /// </summary>
        public static string[] ListSerialPorts()
        {
            // A numeric sort puts COM2 before COM10, which a text sort would not. Names whose
            // suffix is not a number go last, and Distinct is case-sensitive.
            return SerialPort.GetPortNames().Concat(Directory.GetFiles(".", "COM*").Select(Path.GetFileName)).Distinct()
                .Where(p => p.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
                .OrderBy(p => { int n; return int.TryParse(p.Substring(3), out n) ? n : int.MaxValue; })
                .ToArray();
        }
    }
}
