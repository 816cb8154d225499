// Stand-in for the door controller hardware: its memory per terminal and one handler per Txcode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Device
{
    class Record
    {
        public string Card; public DateTime Time; public byte Rb;

        // Non-HW32: card 3 B, time 4 B, rb. HW32: card 7 B, 4 B zero, time 4 B, rb.
        public byte[] Bytes(bool hw32)
        {
            byte[] card = Hex.Parse(Card.PadLeft(16, '0').Substring(16 - (hw32 ? 14 : 6)));
            uint t = (uint)(Time.Second | Time.Minute << 6 | Time.Hour << 12 | Time.Day << 17 | Time.Month << 22 | (Time.Year - 2000) << 26);
            return card.Concat(new byte[hw32 ? 4 : 0]).Concat(Hex.BE(t, 4)).Concat(new[] { Rb }).ToArray();
        }
    }

    class Term
    {
        public int Num;                              // the 5-digit address
        public byte[] Version = { 0x22, 0x01 };
        public string Sn = "SN0000000001", User, Pwd;
        public byte[] Mac, Ip = { 127, 0, 0, 1 };
        public int Port = 20001, PushPort;
        public TimeSpan ClockOffset;
        public byte DoorState, Linkage;
        public List<Record> Records = new List<Record>();
        public Dictionary<string, byte[]> V = new Dictionary<string, byte[]>();           // values by name
        public Dictionary<string, List<byte[]>> L = new Dictionary<string, List<byte[]>>(); // lists by name

        public Term(int num)
        {
            Num = num;
            Mac = new byte[] { 0x00, 0x1C, 0x7E, 0x00, (byte)(num >> 8), (byte)num };
            V["93"] = new byte[] { 3 };                                  // push mode off
            V["temp"] = new byte[] { 0x00, 0x00, 0x02, 0x05, 0x00, 0x00 }; // 25.00 degrees
        }

        public List<byte[]> List(string name)
        {
            if (!L.ContainsKey(name)) L[name] = new List<byte[]>();
            return L[name];
        }

        public byte[] Get(string key, byte[] def) { return V.ContainsKey(key) ? V[key] : def; }
        public DateTime Now { get { return DateTime.Now + ClockOffset; } }
        public int Doors { get { return Num.ToString()[0] - '0'; } }
    }

    static class Hex
    {
        public static byte[] Parse(string s)
        {
            s = s.Replace(" ", "");
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return b;
        }
        public static string Of(byte[] b) { return BitConverter.ToString(b).Replace("-", ""); }
        public static byte[] BE(long v, int n)
        {
            byte[] b = new byte[n];
            for (int i = n - 1; i >= 0; i--, v >>= 8) b[i] = (byte)v;
            return b;
        }
        public static int Int(byte[] b, int at, int n)
        {
            int v = 0;
            for (int i = at; i < at + n; i++) v = (v << 8) + b[i];
            return v;
        }
        public static byte Bcd(int v) { return (byte)(v / 10 * 16 + v % 10); }
        public static int Dec(byte b) { return b / 16 * 10 + b % 16; }
    }

    // One request as it arrived: type byte (0x11 for HW32 codes), Txcode, payload.
    class Req
    {
        public byte Type, Code; public byte[] P;
        public bool Hw32 { get { return Type == 0x11; } }
        public int Idx { get { return Hex.Int(P, 0, P.Length); } }  // a 1..3 byte big-endian index
    }

    static class Txcodes
    {
        public static readonly byte[] Ack = { 0x05, 0x33 };
        static byte[] B(params int[] v) { return v.Select(x => (byte)x).ToArray(); }
        static byte[] Cat(params byte[][] parts) { return parts.SelectMany(p => p).ToArray(); }

        // Door and reader parameters: write [index, value] and read [index] -> [index, value].
        static readonly byte[,] Params = {
            { 0x22, 0x40 }, { 0x2B, 0x41 }, { 0x2E, 0x42 }, { 0x28, 0x39 }, { 0x27, 0x3F },
            { 0x26, 0x38 }, { 0xE0, 0xE3 }, { 0xE1, 0xE4 }, { 0xE2, 0xE5 } };
        // Terminal-wide values: write [value] and read -> [value].
        static readonly byte[,] Scalars = {
            { 0x23, 0x3E }, { 0x29, 0x3A }, { 0x2C, 0x43 }, { 0x71, 0x72 }, { 0x73, 0x74 },
            { 0xF1, 0xF2 }, { 0x93, 0x94 }, { 0x86, 0x87 } };
        // Lists: clear, append, count -> [n], read i -> entry or [FF].
        static readonly object[,] Lists = {
            { 0x18, 0x19, 0x3C, 0x35, "holiday" }, { 0x1E, 0x1F, 0x3D, 0x36, "often" },
            { 0x60, 0x61, 0x62, 0x63, "pin" }, { 0x2A, 0x24, -1, -1, "superpwd" } };

        public static readonly Dictionary<byte, Func<Term, Req, byte[]>> H = new Dictionary<byte, Func<Term, Req, byte[]>>
        {
            // session, clock, records
            { 0xF0, (t, r) => t.Version },
            { 0xFF, (t, r) => t.User == null || Text(r.P, 0, 16) == t.User && Text(r.P, 16, 16) == t.Pwd ? Ack : B(0x05, 0x55) },
            { 0x00, (t, r) => Ack },
            { 0x1C, (t, r) => { t.ClockOffset = new DateTime(2000 + Hex.Dec(r.P[0]), Hex.Dec(r.P[1]), Hex.Dec(r.P[2]), Hex.Dec(r.P[4]), Hex.Dec(r.P[5]), Hex.Dec(r.P[6])) - DateTime.Now; return Ack; } },
            { 0x30, (t, r) => { DateTime n = t.Now; return B(Hex.Bcd(n.Year % 100), Hex.Bcd(n.Month), Hex.Bcd(n.Day), n.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)n.DayOfWeek, Hex.Bcd(n.Hour), Hex.Bcd(n.Minute), Hex.Bcd(n.Second)); } },
            { 0x31, (t, r) => Hex.BE(t.Records.Count, r.Hw32 ? 3 : 2) },
            { 0x32, (t, r) => r.Idx >= 1 && r.Idx <= t.Records.Count ? Cat(r.P, t.Records[r.Idx - 1].Bytes(r.P.Length == 3)) : r.P },
            { 0xD0, (t, r) => { int start = Hex.Int(r.P, 1, r.P.Length - 1); bool hw = r.P.Length == 4;
                return Cat(Hex.BE(start, hw ? 3 : 2)).Concat(t.Records.Skip(Math.Max(start - 1, 0)).Take(r.P[0]).SelectMany(x => x.Bytes(hw))).ToArray(); } },
            { 0x1D, (t, r) => { t.Records.Clear(); return Ack; } },

            // warrants: A sorted by card (0x10, 0xD1), B in arrival order (0x11)
            { 0x3B, (t, r) => Cat(Hex.BE(t.List("A").Count, 2), Hex.BE(t.List("B").Count, 2)) },
            { 0x12, (t, r) => { t.List("A").Clear(); t.List("B").Clear(); return Ack; } },
            { 0x10, (t, r) => { PutWarrant(t, r.P); return Ack; } },
            { 0x11, (t, r) => { t.List("B").Add(r.P); return Ack; } },
            { 0xD1, (t, r) => { int size = (r.P.Length - 1) / r.P[0]; for (int i = 0; i < r.P[0]; i++) PutWarrant(t, XcKey.Slice(r.P, 1 + i * size, size)); return Ack; } },
            { 0xC0, (t, r) => r.Idx < t.List("A").Count ? t.List("A")[r.Idx] : r.P },
            { 0xC1, (t, r) => r.Idx < t.List("B").Count ? t.List("B")[r.Idx] : r.P },
            { 0xC2, (t, r) => Hex.BE(t.List("A").Count, 2) },                       // offline cards: the sorted warrants
            { 0xC3, (t, r) => r.Idx < t.List("A").Count ? t.List("A")[r.Idx] : r.P },

            // time zones: standard (0x15, 32 B) and extended (0x95, 129 B), keyed by TimeNum
            { 0x14, (t, r) => { t.V.Keys.Where(k => k.StartsWith("zone")).ToList().ForEach(k => t.V.Remove(k)); return Ack; } },
            { 0x15, (t, r) => { t.V["zone" + r.P[0]] = r.P; return Ack; } },
            { 0x95, (t, r) => { t.V["zonex" + (r.P[0] & 0x7F)] = r.P; return Ack; } },
            { 0x75, (t, r) => Bitmap(t, "zone", 16) },
            { 0x96, (t, r) => Bitmap(t, "zonex", 16) },
            { 0x34, (t, r) => { byte n = r.P[0]; byte[] z = n < 128 ? t.Get("zone" + n, null) : t.Get("zonex" + (n - 128), null);
                return z == null ? B(n, 0xFF) : n < 128 ? Cat(B(n, 0, z[1], z[2], z[3]), XcKey.Slice(z, 4, 28)) : z; } },
            { 0x05, (t, r) => { t.V["windows"] = r.P; return Ack; } },
            { 0x06, (t, r) => XcKey.Slice(t.Get("windows", new byte[32]), 0, 28) },

            // first-card flags (0x89 with 8 B; without payload it clears the team table)
            { 0x89, (t, r) => { if (r.P.Length == 0) t.List("team").Clear(); else t.V["firstcard"] = r.P; return Ack; } },
            { 0x88, (t, r) => t.Get("firstcard", new byte[8]) },
            { 0x08, (t, r) => { t.V["templimits"] = r.P; return Ack; } },
            { 0x09, (t, r) => t.Get("templimits", new byte[9]) },
            { 0x0A, (t, r) => t.V["temp"] },
            { 0x81, (t, r) => Encoding.ASCII.GetBytes(t.Sn.PadLeft(16, '0').Substring(0, 16)) },
            { 0x25, (t, r) => { t.V["duresspin" + r.P[0]] = r.P; return Ack; } },
            { 0x77, (t, r) => { t.List("duresscard").Add(r.P); return Ack; } },
            { 0x76, (t, r) => { t.List("duresscard").Clear(); return Ack; } },

            // door control
            { 0x51, (t, r) => { t.DoorState |= (byte)(1 << r.P[0]); return t.Num.ToString()[1] == '7' ? B(1) : Ack; } },
            { 0x52, (t, r) => Ack },
            { 0x37, (t, r) => B(t.DoorState) },
            { 0xB0, (t, r) => { t.Linkage = 1; return Ack; } },
            { 0xB1, (t, r) => { t.Linkage = 2; return Ack; } },
            { 0xB2, (t, r) => { t.Linkage = 0; t.DoorState = 0; return Ack; } },
            { 0xB3, (t, r) => B(t.Linkage) },
            { 0x8B, (t, r) => Ack },

            // teams (72x2): at most 64
            { 0x83, (t, r) => { if (t.List("team").Count >= 64) return B(0x05, 0x77); t.List("team").Add(r.P); return Ack; } },
            { 0x85, (t, r) => { byte[] m = new byte[8]; for (int i = 0; i < t.List("team").Count; i++) m[i / 8] |= (byte)(1 << (i % 8)); return m; } },
            { 0x84, (t, r) => r.P[0] < t.List("team").Count ? t.List("team")[r.P[0]] : Cat(r.P, new byte[16]) },

            // fingerprints, door names, persons, LED text
            { 0xA1, (t, r) => { t.List("finger").Clear(); return Ack; } },
            { 0xA2, (t, r) => { t.List("finger").Add(r.P); return Ack; } },
            { 0xA4, (t, r) => { t.V["fingercard"] = r.P; return Ack; } },
            { 0xD5, (t, r) => { t.V["doorname" + r.P[0]] = XcKey.Slice(r.P, 1, r.P.Length - 1); return Ack; } },
            { 0xD6, (t, r) => Cat(r.P, t.Get("doorname" + r.P[0], new byte[0])) },
            { 0xD7, (t, r) => { t.List("person").Clear(); return Ack; } },
            { 0xD8, (t, r) => { t.List("person").Add(r.P); return Ack; } },
            { 0xDA, (t, r) => Hex.BE(t.List("person").Count, 3) },
            { 0xDB, (t, r) => r.Idx < t.List("person").Count ? Cat(r.P, t.List("person")[r.Idx]) : r.P },
            { 0x01, (t, r) => { t.V["led"] = r.P; return Ack; } },
        };

        static Txcodes()
        {
            for (int i = 0; i < Params.GetLength(0); i++)
            {
                string w = Params[i, 0].ToString("X2");
                H[Params[i, 0]] = (t, r) => { t.V[w + ":" + r.P[0]] = r.P; return Ack; };
                H[Params[i, 1]] = (t, r) => t.Get(w + ":" + r.P[0], B(r.P[0], 0));
            }
            for (int i = 0; i < Scalars.GetLength(0); i++)
            {
                string w = Scalars[i, 0].ToString("X2");
                H[Scalars[i, 0]] = (t, r) => { t.V[w] = r.P; return Ack; };
                H[Scalars[i, 1]] = (t, r) => t.Get(w, B(0));
            }
            for (int i = 0; i < Lists.GetLength(0); i++)
            {
                string name = (string)Lists[i, 4];
                H[(byte)(int)Lists[i, 0]] = (t, r) => { t.List(name).Clear(); return Ack; };
                H[(byte)(int)Lists[i, 1]] = (t, r) => { t.List(name).Add(r.P); return Ack; };
                if ((int)Lists[i, 2] < 0) continue;
                H[(byte)(int)Lists[i, 2]] = (t, r) => B(t.List(name).Count);
                H[(byte)(int)Lists[i, 3]] = (t, r) => r.P[0] < t.List(name).Count ? t.List(name)[r.P[0]] : B(0xFF);
            }
        }

        static string Text(byte[] b, int at, int n) { return Encoding.Default.GetString(b, at, n).TrimEnd('\0'); }

        // Sorted warrants keep one entry per card (3 B, or 7 B in a 32-byte record).
        static void PutWarrant(Term t, byte[] w)
        {
            int n = w.Length >= 32 ? 7 : 3;
            string card = Hex.Of(XcKey.Slice(w, 0, n));
            List<byte[]> a = t.List("A");
            a.RemoveAll(x => Hex.Of(XcKey.Slice(x, 0, n)) == card);
            a.Add(w);
            a.Sort((x, y) => string.CompareOrdinal(Hex.Of(XcKey.Slice(x, 0, n)), Hex.Of(XcKey.Slice(y, 0, n))));
        }

        // Bit k of byte i is set when "<prefix><8i+k>" is stored.
        static byte[] Bitmap(Term t, string prefix, int size)
        {
            byte[] m = new byte[size];
            for (int n = 0; n < size * 8; n++) if (t.V.ContainsKey(prefix + n)) m[n / 8] |= (byte)(1 << (n % 8));
            return m;
        }

        // Unknown codes get ACK, which is what the program's default reply handling expects.
        public static byte[] Handle(Term t, Req r)
        {
            return H.ContainsKey(r.Code) ? H[r.Code](t, r) : Ack;
        }
    }
}
