/*
 * Maps up to 8 bytes of text to a single DES block in ECB mode with no padding, so the ciphertext
 * is always exactly 16 hex characters. Decrypt reverses this and returns all 8 bytes of the block
 * as text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace gFunction
{
    /// <summary>
    /// 设备登录密码加解密：8 字符明文 ⇔ 16 位十六进制密文（DES 单块）
    /// </summary>
    public static class EncryptDecryptNew
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("XcLogin8");

        public static string Encrypt(string s)
        {
            byte[] data = new byte[8];
            byte[] text = Encoding.Default.GetBytes(s);
            // "abc" becomes 'a', 'b', 'c' followed by five zero bytes; any bytes past the eighth
            // are dropped.
            Array.Copy(text, data, Math.Min(text.Length, 8));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.None;
                byte[] cipher = des.CreateEncryptor(Key, null).TransformFinalBlock(data, 0, 8);
                return BitConverter.ToString(cipher).Replace("-", "");
            }
        }

        public static string Decrypt(string s)
        {
            // Only the length is checked here. Convert.ToByte accepts both upper- and lowercase
            // hex digits.
            if (s.Length != 16) throw new FormatException("密文格式不正确！");
            byte[] cipher = new byte[8];
            for (int i = 0; i < 8; i++) cipher[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.None;
                // Zero padding is not removed, so decrypting Encrypt("abc") gives "abc" followed
                // by five '\0' characters.
                return Encoding.Default.GetString(des.CreateDecryptor(Key, null).TransformFinalBlock(cipher, 0, 8));
            }
        }
    }
}
