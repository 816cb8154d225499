// Stand-in for the door controller hardware: the xcKey frame layout it speaks (no cipher).
//
// xcKey frame layout, used by firmware whose InnerVersion has a 2nd hex digit >= '5' and by the
// 'W' search probe; stubs/xcEasy/xcKey.cs wraps and unwraps the same layout in the program:
//   byte 0       0x02
//   byte 1       0x04 when the low byte of the version is 0x04 (0x2504), otherwise 0x03
//   bytes 2-3    length of everything after byte 3, big-endian (frame length - 4)
//   bytes 4-19   terminal serial number, 16 bytes (ASCII, NUL-padded)
//   bytes 20-27  comm id, 8 bytes, carried unchanged (the device echoes the request's)
//   bytes 28-    the data as it is: a B7 frame, or a search probe or reply
using System;

namespace Device
{
    static class XcKey
    {
        public static bool IsWrapped(byte[] b, int len)
        {
            return len >= 28 && b[0] == 0x02 && (b[1] == 0x03 || b[1] == 0x04);
        }

        public static byte[] Wrap(byte type, byte[] snr, byte[] commId, byte[] data)
        {
            byte[] f = new byte[28 + data.Length];
            f[0] = 0x02; f[1] = type;
            f[2] = (byte)((f.Length - 4) >> 8); f[3] = (byte)(f.Length - 4);
            Array.Copy(snr, 0, f, 4, Math.Min(16, snr.Length));
            Array.Copy(commId, 0, f, 20, 8);
            Array.Copy(data, 0, f, 28, data.Length);
            return f;
        }

        public static byte[] Data(byte[] f, int len) { return Slice(f, 28, len - 28); }
        public static byte[] CommId(byte[] f) { return Slice(f, 20, 8); }

        public static byte[] Slice(byte[] b, int at, int n)
        {
            byte[] r = new byte[n];
            Array.Copy(b, at, r, 0, n);
            return r;
        }
    }
}
