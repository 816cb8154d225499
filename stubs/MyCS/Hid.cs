// Stand-in for MyCS.Hid, the HID device enumeration (setupapi/hid.dll) of the fingerprint form: the
// attached HID devices are the paths in Hid.Devices (none unless a test adds some).
using System;
using System.Collections.Generic;

namespace MyCS
{
    public class Hid
    {
        public static List<string> Devices = new List<string>();

        public List<string> GetHidDeviceList(string filter)
        {
            return Devices.FindAll(p => p.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
