// Stand-in for the maker's xcEasy/jaldeTro xcKey frame library: no cipher, it wraps and unwraps
// frames in the plain layout documented at the top of stubs/device/XcKey.cs:
// 02, 03|04, length (2 B, big-endian, = frame length - 4), serial number (16 B), comm id (8 B), data.
using System;

namespace xcEasy
{
    public class xcKey
    {
        public struct TransRecvData
        {
            public byte[] RealDataBuff, TerminalSnr, CommID;
        }

        public TransRecvData GetRecvDataBuff(byte[] buf, int len, int ver)
        {
            TransRecvData r = new TransRecvData();
            r.TerminalSnr = new byte[16];
            r.CommID = new byte[8];
            r.RealDataBuff = new byte[len - 28];
            Array.Copy(buf, 4, r.TerminalSnr, 0, 16);
            Array.Copy(buf, 20, r.CommID, 0, 8);
            Array.Copy(buf, 28, r.RealDataBuff, 0, len - 28);
            return r;
        }

        public byte[] GetSendDataBuff(byte[] data, byte[] snr, ref byte[] commId, int ver)
        {
            byte[] f = new byte[28 + data.Length];
            f[0] = 0x02;
            f[1] = (byte)((ver & 0xFF) == 0x04 ? 0x04 : 0x03);
            f[2] = (byte)((f.Length - 4) >> 8);
            f[3] = (byte)(f.Length - 4);
            Array.Copy(snr, 0, f, 4, Math.Min(16, snr.Length));
            Array.Copy(commId, 0, f, 20, 8);
            Array.Copy(data, 0, f, 28, data.Length);
            return f;
        }

        public byte[] GetSendDataBuff(byte[] data)
        {
            byte[] commId = new byte[8];
            return GetSendDataBuff(data, new byte[16], ref commId, 0);
        }
    }
}

namespace jaldeTro
{
    public class xcKey : xcEasy.xcKey { }
}
