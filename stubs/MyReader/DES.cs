// Stand-in for MyReader.DES, the reader library's Mifare key derivation (sector keys from the card
// serial and the community code). The derivation is not known here, so every key is the factory
// key FFFFFFFFFFFF that blank cards carry; strHex2arrayByte is the plain hex conversion.
using System;

namespace MyReader
{
    public static class DES
    {
        public static string GetSecKey0(string snr) { return "FFFFFFFFFFFF"; }

        public static string GetUserKey(string xqdm, string snr) { return "FFFFFFFFFFFF"; }

        public static void strHex2arrayByte(string strHex, ref byte[] OutArray)
        {
            for (int i = 0; i < strHex.Length; i += 2)
                OutArray[i / 2] = Convert.ToByte(strHex.Substring(i, 2), 16);
        }
    }
}
