/*
 * Encrypts text with DES under a fixed key and IV, using the provider's default CBC mode and PKCS7
 * padding. Before encrypting, the first 4 bytes of the text's MD5 hash are appended so Decrypt can
 * verify the result. The ciphertext is returned as uppercase hex. Text is converted with
 * Encoding.Default in both directions, so non-ASCII text round-trips only under the same default
 * code page.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace gFunction
{
    /// <summary>
    /// 密码加解密（DES，十六进制大写密文；明文后附 MD5 前 4 字节作校验）
    /// </summary>
    public static class EncryptDecrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("CastleW!");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("Xc#2013$");

        public static string Encrypt(string s)
        {
            // Null and empty both encrypt to "", and Decrypt maps "" back to "", so empty input
            // round-trips.
            if (string.IsNullOrEmpty(s)) return "";
            byte[] text = Encoding.Default.GetBytes(s);
            byte[] check = MD5.Create().ComputeHash(text);
            byte[] data = new byte[text.Length + 4];
            Array.Copy(text, data, text.Length);
            Array.Copy(check, 0, data, text.Length, 4);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] cipher = des.CreateEncryptor(Key, IV).TransformFinalBlock(data, 0, data.Length);
                // Padding makes the output whole 8-byte blocks. For example, "abc" is 3+4=7 bytes,
                // padded to 8, giving 16 hex characters.
                return BitConverter.ToString(cipher).Replace("-", "");
            }
        }

        /// <summary>
        /// 解密；不是本类加密的密文时抛出异常
        /// </summary>
        public static string Decrypt(string s)
        {
            if (s == null || s.Trim() == "") return "";
            s = s.Trim();
            // Every 8-byte block is 16 hex characters, so any other length cannot be ciphertext.
            // Non-hex characters make Convert.ToByte throw FormatException in the loop below.
            if (s.Length % 16 != 0) throw new FormatException("密文格式不正确！");
            byte[] cipher = new byte[s.Length / 2];
            for (int i = 0; i < cipher.Length; i++) cipher[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            byte[] data;
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                data = des.CreateDecryptor(Key, IV).TransformFinalBlock(cipher, 0, cipher.Length);
            }
            if (data.Length < 4) throw new CryptographicException("密文校验错误！");
            // Recomputes the hash over everything except the last 4 bytes and compares it with
            // them, so a wrong key or corrupted text is rejected.
            byte[] check = MD5.Create().ComputeHash(data, 0, data.Length - 4);
            for (int i = 0; i < 4; i++)
                if (check[i] != data[data.Length - 4 + i]) throw new CryptographicException("密文校验错误！");
            return Encoding.Default.GetString(data, 0, data.Length - 4);
        }
    }
}
