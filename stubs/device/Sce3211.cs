// Stand-in for one SCE3211 network module (the family frmNetDeviceList7878 finds with its 'X'
// probe), answering on UDP 65535 beside the controllers. Its dialogue is ASCII, one command per
// datagram, each answered with text starting "A":
//   X               "A" + MAC + "//" + IP (the list reads the text before the first '/', less its
//                   first character, as the MAC; the IP it takes from the sender's address)
//   L, E            "A" (log in, leave)
//   GGI GNM GPN     "A" + gateway, netmask, data port
//   GDI GDP         "A" + destination host IP, port
//   SPN<port>       stores the data port, "A"
//   A<mac>//<ip>    stores the IP of the module with that MAC, "A" (another MAC: no answer)
// Each reply is NUL-padded to 64 bytes: the list reads one session's replies into one buffer it
// never clears, and trims the NULs.
using System;
using System.Collections.Generic;
using System.Text;

namespace Device
{
    static class Sce3211
    {
        const string Mac = "00-1E-32-11-00-01";
        static string Ip = "127.0.0.1";
        static readonly Dictionary<string, string> Get = new Dictionary<string, string> {
            { "GGI", "127.0.0.1" }, { "GNM", "255.0.0.0" }, { "GPN", "1001" }, { "GDI", "127.0.0.1" }, { "GDP", "1002" } };

        // The reply to one datagram, or null when it is not for the module.
        public static byte[] Answer(byte[] d)
        {
            string s = Encoding.ASCII.GetString(d), a = null;
            if (s == "X") a = "A" + Mac + "//" + Ip;
            else if (s == "L" || s == "E") a = "A";
            else if (Get.ContainsKey(s)) a = "A" + Get[s];
            else if (s.StartsWith("SPN")) { Get["GPN"] = s.Substring(3); a = "A"; }
            else if (s.StartsWith("A" + Mac + "//")) { Ip = s.Substring(Mac.Length + 3); a = "A"; }
            if (a == null) return null;
            Console.WriteLine("sce3211: {0} -> {1}", s, a);
            byte[] r = new byte[64];
            Encoding.ASCII.GetBytes(a).CopyTo(r, 0);
            return r;
        }
    }
}
