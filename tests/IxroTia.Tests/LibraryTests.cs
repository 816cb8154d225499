/*
 * Exercises the program's helper libraries directly, without opening windows: INI reading and
 * writing, two string encryptors, the database path fallback, input checks and floor-list
 * arithmetic.
 */
using System;
using System.IO;
using System.Windows.Forms;
using gFunction;
using RWini;
using Xunit;

namespace IxroTia.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void IniFile_RoundTripKeepsOtherKeysAndIgnoresCase()
        {
            string path = Path.GetTempFileName();
            // Starts with two sections so that the test can show untouched keys survive a write.
            File.WriteAllText(path, "[Default]\r\nLocalIP=10.0.0.1\r\n\r\n[TimeOut]\r\nReceivedTimeout=3000\r\n");
            ClassIniFile ini = new ClassIniFile(path);
            ini.WriteString("default", "LocalIP", "127.0.0.1\n");
            ini.WriteInt("Default", "Port", 20001);
            ini.WriteString("CompanyInfo", "CompanyName", "门禁公司");

            // A second instance reads what the first wrote to disk.
            ClassIniFile again = new ClassIniFile(path);
            Assert.Equal("127.0.0.1", again.GetString("DEFAULT", "localip", ""));
            Assert.Equal(20001, again.GetInt("Default", "Port", 0));
            Assert.Equal(3000, again.GetInt("TimeOut", "ReceivedTimeout", 0));
            Assert.Equal("门禁公司", again.GetString("CompanyInfo", "CompanyName", ""));
            // A missing section gives back the default passed in.
            Assert.Equal(99, again.GetInt("UserCardAB", "UserCardAB", 99));
            // A file that doesn't exist also yields the default.
            Assert.Equal("", new ClassIniFile(path + ".none").GetString("A", "B", ""));
        }

        [Fact]
        public void EncryptDecrypt_RoundTripsAndRefusesForeignText()
        {
            string c = EncryptDecrypt.Encrypt("FFFFFF");
            // Encryption gives the same text every time for the same input.
            Assert.Equal(c, EncryptDecrypt.Encrypt("FFFFFF"));
            Assert.Matches("^[0-9A-F]+$", c);
            Assert.Equal("FFFFFF", EncryptDecrypt.Decrypt(c));
            // Decrypt accepts the hex in lower case as well.
            Assert.Equal("FFFFFF", EncryptDecrypt.Decrypt(c.ToLower()));
            Assert.Equal("", EncryptDecrypt.Decrypt(""));
            Assert.ThrowsAny<Exception>(() => EncryptDecrypt.Decrypt("7878|9999"));
            Assert.ThrowsAny<Exception>(() => EncryptDecrypt.Decrypt("44B44E5BA8A418E457D14E3CC22D72D535DD75C5D6A154DB"));
        }

        [Fact]
        public void EncryptDecryptNew_StoresDevicePasswordInTwoBlocks()
        {
            // Padded with NULs to 16 characters and encrypted as two 8-character halves, each
            // giving 16 characters, 32 in all.
            string pwd = "admin".PadRight(16, '\0');
            string stored = EncryptDecryptNew.Encrypt(pwd.Substring(0, 8)) + EncryptDecryptNew.Encrypt(pwd.Substring(8));
            Assert.Equal(32, stored.Length);
            string back = EncryptDecryptNew.Decrypt(stored.Substring(0, 16)) + EncryptDecryptNew.Decrypt(stored.Substring(16));
            // The NUL padding is trimmed after decryption.
            Assert.Equal("admin", back.Trim('\0').Trim());
            Assert.ThrowsAny<Exception>(() => EncryptDecryptNew.Decrypt("admin"));
        }

        [Fact]
        public void Reg_FallsBackToDatabaseBesideProgram()
        {
            // Without a network database, the connection string's Data Source is CastleWin.mdb in
            // the program folder.
            Assert.False(Reg.isNet_DataBase());
            string db = Reg.getRegValue("Data Source", "ADOConnString");
            Assert.Equal(Path.Combine(Application.StartupPath, "CastleWin.mdb"), db);
        }

        [Fact]
        public void Match_ChecksWhatCallersSplitOn()
        {
            Assert.True(Match.IsValidIP("127.0.0.1"));
            Assert.False(Match.IsValidIP("3"));
            Assert.False(Match.IsValidIP("256.1.1.1"));
            Assert.True(Match.IsNumber("0012"));
            Assert.False(Match.IsNumber(""));
            Assert.False(Match.IsUnsign("12.34"));
            Assert.True(Match.IsInt("-5"));
            Assert.False(Match.IsInt(""));
            Assert.False(Match.IsNumeric("+861"));
        }

        [Fact]
        public void XCDEFINE_FloorListsCompareWholeItems()
        {
            // Items are 2 characters wide: "0110" holds "01" and "10". "11" is not an item, so
            // nothing is removed, although it appears in the middle.
            Assert.Equal("0110", XCDEFINE.ASubB("0110", "11", 2));
            Assert.Equal("10", XCDEFINE.ASubB("0110", "01", 2));
            // "1003" holds "10" and "03"; "10" is already present, so only "03" is appended,
            // giving "011003".
            Assert.Equal("011003", XCDEFINE.AAddB("0110", "1003", 2));
        }
    }
}
