/*
 * Wraps one TripleDES instance for two separate conversions. `EncryptString` parses hex text for
 * both key and data and returns raw cipher bytes. `DecryptString` takes Base64 key, IV and data
 * and returns UTF-8 text. Both reconfigure the shared `mCSP` (ECB, PKCS7) on each call before
 * creating a transform, so calls on one object must not overlap. Errors are swallowed: encryption
 * returns null and decryption returns a message string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace MyDES
{
    public class DES3
    {
        //PKCS7
        private SymmetricAlgorithm mCSP = new TripleDESCryptoServiceProvider();
        public byte[] EncryptString(string Value, string sKey)
        {
            try
            {
                byte[] sKeyBytes = new byte[16];
                // `sKey` is hex, two characters per byte, at most 32 characters for 16 bytes.
                // Longer or odd-length input throws and yields null. A 16-byte key is the two-key
                // TripleDES form.
                for (int i = 0; i < sKey.Length; i += 2) sKeyBytes[i / 2] = Convert.ToByte(sKey.Substring(i, 2), 16);
                byte[] ValueBytes = new byte[8];
                // `Value` is hex of at most 16 characters; shorter input leaves trailing zero
                // bytes, so 8 bytes are encrypted. For example, "0011" becomes 00 11 00 00 00 00
                // 00 00.
                for (int i = 0; i < Value.Length; i += 2) ValueBytes[i / 2] = Convert.ToByte(Value.Substring(i, 2), 16);

                //取得加密器
                mCSP.Key = sKeyBytes;
                // ECB ignores the IV; zeros are assigned only so a value is set.
                mCSP.IV = new byte[8];
                mCSP.Mode = CipherMode.ECB;
                mCSP.Padding = PaddingMode.PKCS7;
                ICryptoTransform mTransform = mCSP.CreateEncryptor(mCSP.Key, mCSP.IV);

                //3DES加密         
                MemoryStream MyStream = new MemoryStream();
                CryptoStream MyCryptoStream = new CryptoStream(MyStream, mTransform, CryptoStreamMode.Write);
                MyCryptoStream.Write(ValueBytes, 0, ValueBytes.Length);
                // With PKCS7, a full 8-byte block gains a whole padding block, so the output is 16
                // bytes.
                MyCryptoStream.FlushFinalBlock();
                MyCryptoStream.Close();

                return MyStream.ToArray();
            }
            catch (Exception ex)
            {
                string ss = ex.ToString();
                return null;
            }
        }

        public string DecryptString(string Value, string sKey, string sIV)
        {
            try
            {
                mCSP.Key = Convert.FromBase64String(sKey);
                mCSP.IV = Convert.FromBase64String(sIV);

                // In ECB mode `sIV` has no effect on the result, but it must still decode from
                // Base64 to 8 bytes or the call fails.
                mCSP.Mode = CipherMode.ECB;
                mCSP.Padding = PaddingMode.PKCS7;

                ICryptoTransform mTransform = mCSP.CreateDecryptor(mCSP.Key, mCSP.IV);

                //資料處理
                byte[] ValueBytes = System.Convert.FromBase64String(Value);
                MemoryStream mStream = new MemoryStream();
                CryptoStream mCryptoStream = new CryptoStream(mStream, mTransform, CryptoStreamMode.Write);
                mCryptoStream.Write(ValueBytes, 0, ValueBytes.Length);
                mCryptoStream.FlushFinalBlock();
                mCryptoStream.Close();

                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception ex)
            {
                // The error text is returned in place of plaintext, so callers can tell failure
                // only by inspecting the string.
                return "Error in Decrypting " + ex.Message;
            }
        }
    }

}
