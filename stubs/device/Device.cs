// Stand-in for the door controller hardware: one process that answers for every terminal number.
//
//   mono Device.exe [port] [--seed file] [--com dir/COMn]
//
// TCP 127.0.0.1:<port> (default 20001) and 127.0.0.1:1001 carry the B7 frames (or xcKey frames,
// see XcKey.cs); UDP 65535 answers the 'Y', 'Z' and 'W' search probes, and 'X' and the ASCII
// dialogue of one SCE3211 network module (Sce3211.cs); UDP <port> answers the
// LSEASON / 'P' 05 / RSEASON address change; --com opens a pty and links it as COMn (Serial.cs).
// Seed file, one line each ('#' starts a comment), terminal = its number or its first 5 digits:
//   <terminal> version 2201 | sn SN0000000001 | login admin admin | ip 127.0.0.1 | port 20001
//   <terminal> record <card hex> <yyyy-MM-dd> <HH:mm:ss> <door 0-3> <event code>
//   <terminal> <Txcode hex> [<payload hex>]   applied as if the program had sent that write,
//       e.g. "20001 1C 25061507134530" sets the clock, "20001 10 <16 bytes>" stores a warrant.
//   <terminal> push <port>   where swipes are pushed to 127.0.0.1:<port>: by UDP if push mode 0x93 is 0 or 2, by TCP if 1 or 2
// Lines typed on standard input while it runs are applied the same way; a "record" line then
// is a swipe happening now, and it is pushed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Device
{
    static class Program
    {
        static readonly Dictionary<int, Term> Terms = new Dictionary<int, Term>();
        static readonly object Lock = new object();
        static int Port = 20001;

        static void Main(string[] args)
        {
            string seed = null, com = null;
            for (int i = 0; i < args.Length; i++)
                if (args[i] == "--seed") seed = args[++i];
                else if (args[i] == "--com") com = args[++i];
                else Port = int.Parse(args[i]);
            if (seed != null) Seed(seed);
            if (Terms.Count == 0) Get(20001);
            foreach (int p in new[] { Port, 1001 }.Distinct())
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, p);
                l.Start();
                Run(() => { while (true) { Socket s = l.AcceptSocket(); Run(() => Serve(s)); } });
            }
            Udp(65535, Search);
            Udp(Port, ChangeIp);
            if (com != null) Serial.Open(com, Reply);
            Console.WriteLine("device: TCP 127.0.0.1:{0} and :1001, UDP 65535 and {0}, terminals {1}", Port, string.Join(",", Terms.Keys));
            string line;
            while ((line = Console.ReadLine()) != null)
                lock (Lock)
                    try { Apply(line, true); }
                    catch (Exception e) { Console.WriteLine("? {0}: {1}", line, e.Message); }
            Thread.Sleep(Timeout.Infinite);
        }

        static void Run(ThreadStart f) { new Thread(f) { IsBackground = true }.Start(); }

        // The address the program sends: the terminal number's first five digits.
        static int Addr(string num) { return int.Parse(num.PadRight(10, '0').Substring(0, 5)); }

        static Term Get(int addr)
        {
            if (!Terms.ContainsKey(addr)) Terms[addr] = new Term(addr) { Port = Port };
            return Terms[addr];
        }

        static void Seed(string file)
        {
            foreach (string line in File.ReadAllLines(file)) Apply(line, false);
        }

        static void Apply(string line, bool live)
        {
            string[] w = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length < 2) return;
            Term t = Get(Addr(w[0]));
            switch (w[1])
            {
                case "version": t.Version = Hex.Parse(w[2]); break;
                case "sn": t.Sn = w[2]; break;
                case "login": t.User = w[2]; t.Pwd = w.Length > 3 ? w[3] : ""; break;
                case "ip": t.Ip = IPAddress.Parse(w[2]).GetAddressBytes(); break;
                case "port": t.Port = int.Parse(w[2]); break;
                case "push": t.PushPort = int.Parse(w[2]); break;
                case "record":
                    Record r = new Record { Card = w[2], Time = DateTime.Parse(w[3] + " " + w[4]), Rb = (byte)(int.Parse(w[5]) << 6 | int.Parse(w[6])) };
                    t.Records.Add(r);
                    int mode = t.Get("93", null)[0];
                    if (live && t.PushPort > 0 && mode < 3)
                    {
                        // The swipe as the real-time monitor reads it: code 0x11, card, time, reader/event.
                        byte[] f = Frame(0x01, (byte)(t.Num >> 8), (byte)t.Num, new byte[] { 0x11 }.Concat(r.Bytes(false)).ToArray());
                        if (mode != 1) using (UdpClient u = new UdpClient()) u.Send(f, f.Length, new IPEndPoint(IPAddress.Loopback, t.PushPort));
                        if (mode != 0) using (TcpClient c = new TcpClient("127.0.0.1", t.PushPort)) c.GetStream().Write(f, 0, f.Length);
                        Console.WriteLine("[{0}] push 11 -> {1} {2}", t.Num, mode == 0 ? "udp" : mode == 1 ? "tcp" : "udp+tcp", t.PushPort);
                    }
                    break;
                default:
                    Txcodes.Handle(t, new Req { Type = 1, Code = Convert.ToByte(w[1], 16), P = Hex.Parse(w.Length > 2 ? w[2] : "") });
                    break;
            }
        }

        // Takes the next whole frame off the front of buf: a B7 frame ends at the next B7 (inner
        // B7s are escaped), an xcKey frame ends where its length says. Stray bytes are dropped.
        public static byte[] Next(List<byte> buf)
        {
            while (true)
            {
                while (buf.Count > 0 && buf[0] != 0xB7 && buf[0] != 0x02) buf.RemoveAt(0);
                if (buf.Count < 4) return null;
                int n;
                if (buf[0] == 0xB7) n = buf.IndexOf((byte)0xB7, 1) + 1;
                else if (buf[1] == 0x03 || buf[1] == 0x04) n = buf.Count >= 4 + (buf[2] << 8 | buf[3]) ? 4 + (buf[2] << 8 | buf[3]) : 0;
                else { buf.RemoveAt(0); continue; }
                if (n == 0) return null;
                if (n == 2) { buf.RemoveAt(0); continue; }
                byte[] f = buf.GetRange(0, n).ToArray();
                buf.RemoveRange(0, n);
                return f;
            }
        }

        // The reply to one frame, wrapped again when the request came wrapped.
        public static byte[] Reply(byte[] f)
        {
            if (f[0] == 0xB7) { Term t; return Answer(f, out t); }
            Term term;
            byte[] a = Answer(XcKey.Data(f, f.Length), out term);
            return a == null ? null : XcKey.Wrap(f[1], Encoding.ASCII.GetBytes(term.Sn), XcKey.CommId(f), a);
        }

        // B7 type addr_hi addr_lo len Txcode payload ck_hi ck_lo B7, stuffed. len is not used.
        static byte[] Answer(byte[] raw, out Term t)
        {
            t = null;
            byte[] f = Unstuff(raw);
            if (f.Length < 9 || f[f.Length - 1] != 0xB7) return null;
            Req r = new Req { Type = f[1], Code = f[5], P = XcKey.Slice(f, 6, f.Length - 9) };
            byte[] data;
            string err = "";
            lock (Lock)
            {
                t = Get(f[2] << 8 | f[3]);
                if (Sum(f, 1, f.Length - 4) != (f[f.Length - 3] << 8 | f[f.Length - 2])) { data = new byte[] { 0x05, 0x44 }; err = " (checksum error)"; }
                else
                {
                    try { data = Txcodes.Handle(t, r); }
                    catch (Exception e) { data = new byte[] { 0x05, 0x55 }; err = " (" + e.Message + ")"; }
                }
            }
            Console.WriteLine("[{0}] {1:X2} {2} -> {3}{4}", t.Num, r.Code, Hex.Of(r.P), Hex.Of(data), err);
            return Frame((byte)(f[1] + 1), f[2], f[3], data);
        }

        static int Sum(byte[] b, int from, int to)
        {
            int s = 0;
            for (int i = from; i <= to; i++) s += b[i];
            return s % 65535;
        }

        static byte[] Unstuff(byte[] s)
        {
            List<byte> o = new List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                bool esc = s[i] == 0xBE && i > 0 && i + 1 < s.Length - 1;
                if (esc && s[i + 1] == 0xBF) { o.Add(0xB7); i++; }
                else if (esc && s[i + 1] == 0xBD) { o.Add(0xBE); i++; }
                else o.Add(s[i]);
            }
            return o.ToArray();
        }

        static byte[] Frame(byte type, byte hi, byte lo, byte[] data)
        {
            List<byte> f = new List<byte> { type, hi, lo, (byte)data.Length };
            f.AddRange(data);
            int s = f.Sum(b => b) % 65535;
            f.Add((byte)(s >> 8));
            f.Add((byte)s);
            List<byte> o = new List<byte> { 0xB7 };
            foreach (byte b in f)
                if (b == 0xB7) o.AddRange(new byte[] { 0xBE, 0xBF });
                else if (b == 0xBE) o.AddRange(new byte[] { 0xBE, 0xBD });
                else o.Add(b);
            o.Add(0xB7);
            return o.ToArray();
        }

        // One TCP connection: frames in, one reply each, sent with one Send.
        static void Serve(Socket s)
        {
            List<byte> buf = new List<byte>();
            byte[] b = new byte[4096];
            try
            {
                int n;
                while ((n = s.Receive(b)) > 0)
                {
                    buf.AddRange(b.Take(n));
                    byte[] f, a;
                    while ((f = Next(buf)) != null)
                        if ((a = Reply(f)) != null) s.Send(a);
                }
            }
            catch (SocketException) { }
            s.Close();
        }

        static void Udp(int port, Func<byte[], int, List<byte[]>> answer)
        {
            UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Any, port));
            Run(() =>
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] d = u.Receive(ref from);
                    try { foreach (byte[] r in answer(d, port)) u.Send(r, r.Length, from); }
                    catch (Exception e) { Console.WriteLine("udp {0}: {1}", port, e.Message); }
                }
            });
        }

        // 'Y' and 'Z' (and 'W' inside an xcKey frame): one reply per terminal, laid out as
        // frmDeviceSearch reads it. 'X' and the SCE3211 module's commands go to Sce3211.
        static List<byte[]> Search(byte[] d, int port)
        {
            bool wrapped = XcKey.IsWrapped(d, d.Length);
            byte[] sce = wrapped ? null : Sce3211.Answer(d);
            if (sce != null) return new List<byte[]> { sce };
            byte[] probe = wrapped ? XcKey.Data(d, d.Length) : d;
            List<byte[]> replies = new List<byte[]>();
            if (probe.Length != 1 || "YZW".IndexOf((char)probe[0]) < 0) return replies;
            lock (Lock)
                foreach (Term t in Terms.Values)
                {
                    byte[] model = Encoding.ASCII.GetBytes("DC" + t.Doors + "00"), type = Encoding.ASCII.GetBytes("TCP");
                    byte[] r = new byte[64 + model.Length + 1 + type.Length];
                    r[0] = probe[0];
                    r[1] = 0x2A;
                    t.Mac.CopyTo(r, 2);
                    Hex.BE(t.Port, 2).CopyTo(r, 8);
                    t.Ip.CopyTo(r, 10);
                    new byte[] { t.Ip[0], 0, 0, 1, 255, 0, 0, 0, 127, 0, 0, 1 }.CopyTo(r, 14); // gateway, mask, host
                    Hex.BE(t.Num, 2).CopyTo(r, 26);
                    t.Version.CopyTo(r, 34);
                    r[37] = 1;
                    r[38] = (byte)t.Doors;
                    Encoding.ASCII.GetBytes(t.Sn).Take(16).ToArray().CopyTo(r, 39);
                    Encoding.ASCII.GetBytes("20250101").CopyTo(r, 55);
                    r[63] = (byte)model.Length;
                    model.CopyTo(r, 64);
                    r[64 + model.Length] = (byte)type.Length;
                    type.CopyTo(r, 65 + model.Length);
                    replies.Add(wrapped ? XcKey.Wrap(d[1], Encoding.ASCII.GetBytes(t.Sn), XcKey.CommId(d), r) : r);
                    Console.WriteLine("[{0}] search '{1}' -> {2}:{3}", t.Num, (char)probe[0], new IPAddress(t.Ip), t.Port);
                }
            return replies;
        }

        // Address change on the data port: "LSEASON"+ip, 'P' 05 ip0..ip3, "RSEASON", each answered "A".
        static List<byte[]> ChangeIp(byte[] d, int port)
        {
            if (XcKey.IsWrapped(d, d.Length)) d = XcKey.Data(d, d.Length);
            string s = Encoding.ASCII.GetString(d);
            if (d.Length >= 6 && d[0] == 'P' && d[1] == 0x05)
                lock (Lock)
                    foreach (Term t in Terms.Values.Where(x => x.Port == port)) t.Ip = XcKey.Slice(d, 2, 4);
            else if (!s.StartsWith("LSEASON") && !s.StartsWith("RSEASON")) return new List<byte[]>();
            Console.WriteLine("udp {0}: {1} -> A", port, s.StartsWith("P") ? "set IP " + new IPAddress(XcKey.Slice(d, 2, 4)) : s.Substring(0, 7));
            return new List<byte[]> { new[] { (byte)'A' } };
        }
    }
}
