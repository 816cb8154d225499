// Stand-in for MyReader.csRD800, the wrapper of the Decard D8/RD800 desktop card reader (dcrf32.dll).
// The reader always opens; the card lying on it is csRD800.Card (null: no card), kept in memory:
// Mifare 1 blocks and keys, and a CPU card's files for the ISO 7816 commands frmDES sends.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace MyReader
{
    /// <summary>
    /// A card: 16 sectors of 4 blocks (block 3 of a sector holds key A, the access bits and key B),
    /// and, as a CPU card, files by application name and file id, with the key (32 hex digits)
    /// its authentication checks against.
    /// </summary>
    public class Card
    {
        public int Serial;
        public byte[][] Blocks = new byte[64][];
        public Dictionary<string, Dictionary<int, byte[]>> Files = new Dictionary<string, Dictionary<int, byte[]>>();
        public string AuthKey;

        /// <summary>A blank card: zero data, the factory key FFFFFFFFFFFF on every sector.</summary>
        public Card(int serial)
        {
            Serial = serial;
            for (int i = 0; i < 64; i++)
                Blocks[i] = i % 4 == 3 ? new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF } : new byte[16];
        }
    }

    public class csRD800
    {
        /// <summary>The card lying on the reader; null when there is none.</summary>
        public static Card Card;
        public int IcDevCpu;
        bool selected, authorized;
        string df;
        int ef = -1;
        byte[] challenge;

        public csRD800(int port, int baud) { IcDevCpu = 1; }

        public int dc_card(int mode, ref int snr)
        {
            selected = Card != null;
            if (!selected) return 1;
            snr = Card.Serial;
            return 0;
        }

        /// <summary>Authenticates the sector with key A; a wrong key leaves the card unselected, as a real card does.</summary>
        string Auth(int sector, string key)
        {
            if (Card == null || !selected) return "Err:寻卡失败";
            if (key.Equals(BitConverter.ToString(Card.Blocks[sector * 4 + 3], 0, 6).Replace("-", ""), StringComparison.OrdinalIgnoreCase)) return null;
            selected = false;
            return "Err:扇区" + sector + "密码认证失败";
        }

        public string dc_Read_Data(int sector, string key, int block, ref byte[] data)
        {
            string err = Auth(sector, key);
            if (err != null) return err;
            Array.Copy(Card.Blocks[sector * 4 + block], data, 16);
            return BitConverter.ToString(data, 0, 16).Replace("-", "");
        }

        public string dc_Write_Data(int sector, string key, int block, byte[] data)
        {
            string err = Auth(sector, key);
            if (err != null) return err;
            Array.Copy(data, Card.Blocks[sector * 4 + block], 16);
            return "OK";
        }

        /// <summary>Writes the sector trailer: key A, the access bits of blocks 0-3 (C1C2C3 each), the user byte bk, key B.</summary>
        public string dc_changeb3(int sector, string key, byte[] keyA, int b0, int b1, int b2, int b3, int bk, byte[] keyB)
        {
            string err = Auth(sector, key);
            if (err != null) return err;
            int[] b = { b0, b1, b2, b3 };
            int c1 = 0, c2 = 0, c3 = 0;
            for (int i = 0; i < 4; i++) { c1 |= (b[i] >> 2 & 1) << i; c2 |= (b[i] >> 1 & 1) << i; c3 |= (b[i] & 1) << i; }
            byte[] t = Card.Blocks[sector * 4 + 3];
            Array.Copy(keyA, t, 6);
            t[6] = (byte)((~c2 & 0xF) << 4 | (~c1 & 0xF));
            t[7] = (byte)(c1 << 4 | (~c3 & 0xF));
            t[8] = (byte)(c3 << 4 | c2);
            t[9] = (byte)bk;
            Array.Copy(keyB, 0, t, 10, 6);
            return "OK";
        }

        public int dc_beep(int ms) { return 0; }
        public int dc_halt() { selected = false; return 0; }
        public int dc_reStart() { selected = Card != null; return 0; }
        public int ReSet_RD800M() { selected = false; IcDevCpu = 0; return 0; }

        /// <summary>Activates a CPU card: rLen 0x10, the physical number in buf[8..15].</summary>
        public int dc_cardAB(ref byte rLen, ref byte[] buf, ref byte type)
        {
            selected = Card != null;
            rLen = 0;
            if (!selected) return 1;
            rLen = 0x10;
            Array.Clear(buf, 0, 16);
            for (int i = 0; i < 4; i++) buf[12 + i] = (byte)(Card.Serial >> (24 - 8 * i));
            type = (byte)'A';
            df = null;
            ef = -1;
            return 0;
        }

        public int dc_pro_commandlink(byte slen, byte[] sbuf, ref byte rlen, ref byte[] rbuf, byte tt, byte fg)
        {
            byte[] r = Apdu(sbuf);
            r.CopyTo(rbuf, 0);
            rlen = (byte)r.Length;
            return r.Length > 0 ? 0 : 1;
        }

        /// <summary>SELECT by name or id, READ BINARY, GET CHALLENGE, the authentication (0x82), UPDATE BINARY after it.</summary>
        byte[] Apdu(byte[] s)
        {
            if (Card == null || !selected) return new byte[0];
            int lc = s[4];
            Dictionary<int, byte[]> app;
            if (s[1] == 0xA4 && s[2] == 0x04)
            {
                string name = Encoding.ASCII.GetString(s, 5, lc);
                if (name != "1PAY.SYS.DDF01" && !Card.Files.ContainsKey(name)) return Sw(0x6A82);
                df = name;
                ef = -1;
                return Sw(0x9000);
            }
            if (s[1] == 0xA4)
            {
                if (df == null || !Card.Files.TryGetValue(df, out app) || !app.ContainsKey(s[5] << 8 | s[6])) return Sw(0x6A82);
                ef = s[5] << 8 | s[6];
                return Sw(0x9000);
            }
            if (s[1] == 0x84)
            {
                challenge = new byte[8];
                new Random().NextBytes(challenge);
                Array.Clear(challenge, lc, 8 - lc);
                return Sw(0x9000, challenge, lc);
            }
            if (s[1] == 0x82)
            {
                authorized = false;
                if (challenge != null && Card.AuthKey != null)
                {
                    TripleDES des = TripleDES.Create();
                    des.Mode = CipherMode.ECB;
                    des.Padding = PaddingMode.None;
                    byte[] key = new byte[16];
                    for (int i = 0; i < 16; i++) key[i] = Convert.ToByte(Card.AuthKey.Substring(i * 2, 2), 16);
                    des.Key = key;
                    byte[] c = des.CreateEncryptor().TransformFinalBlock(challenge, 0, 8);
                    authorized = BitConverter.ToString(c) == BitConverter.ToString(s, 5, 8);
                }
                challenge = null;
                return Sw(authorized ? 0x9000 : 0x6300);
            }
            if (ef < 0) return Sw(0x6986);
            byte[] file = Card.Files[df][ef];
            int off = s[2] << 8 | s[3];
            if (s[1] == 0xB0)
            {
                byte[] d = new byte[lc];
                Array.Copy(file, off, d, 0, Math.Min(lc, file.Length - off));
                return Sw(0x9000, d, lc);
            }
            if (s[1] != 0xD6) return Sw(0x6D00);
            if (!authorized) return Sw(0x6982);
            Array.Copy(s, 5, file, off, Math.Min(lc, file.Length - off));
            return Sw(0x9000);
        }

        static byte[] Sw(int sw, byte[] data = null, int n = 0)
        {
            byte[] r = new byte[n + 2];
            if (n > 0) Array.Copy(data, r, n);
            r[n] = (byte)(sw >> 8);
            r[n + 1] = (byte)sw;
            return r;
        }
    }
}
