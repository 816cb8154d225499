// Stand-in for CVR100D.CVRSDK, the 2nd-generation ID-card reader SDK (termb.dll). The reader is on
// USB port 1001; the ID card on it is the static fields below (Name null: no card), set by a test
// or read, when a card is asked for, from CVR100D.txt ("Field=value" lines, UTF-8) and the photo
// CVR100D.bmp in the program's folder. Text goes out GB2312 like the real reader's.
using System;
using System.IO;
using System.Text;

namespace CVR100D
{
    public static class CVRSDK
    {
        public static string Name, IDCode, Nation, StartDate, Birthday, Address, EndDate, Department, Sex, SAMID = "";
        public static byte[] Photo = new byte[0];
        static bool open;

        public static int GetCVRPortNum() { return 1001; }

        public static int CVR_InitComm(int port)
        {
            open = port > 0;
            return open ? 1 : 2;
        }

        public static int CVR_CloseComm() { open = false; return 1; }

        public static int CVR_Authenticate()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CVR100D.txt");
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    if (line.Contains("=")) typeof(CVRSDK).GetField(line.Substring(0, line.IndexOf('=')).Trim()).SetValue(null, line.Substring(line.IndexOf('=') + 1));
            if (File.Exists(Path.ChangeExtension(file, ".bmp"))) Photo = File.ReadAllBytes(Path.ChangeExtension(file, ".bmp"));
            return open && Name != null ? 1 : 2;
        }

        public static int CVR_Read_Content(int active) { return open && Name != null ? 1 : 0; }

        public static int GetPeopleName(ref byte buf, ref int len) { return Put(Name, ref buf, ref len); }
        public static int GetPeopleIDCode(ref byte buf, ref int len) { return Put(IDCode, ref buf, ref len); }
        public static int GetPeopleNation(ref byte buf, ref int len) { return Put(Nation, ref buf, ref len); }
        public static int GetStartDate(ref byte buf, ref int len) { return Put(StartDate, ref buf, ref len); }
        public static int GetPeopleBirthday(ref byte buf, ref int len) { return Put(Birthday, ref buf, ref len); }
        public static int GetPeopleAddress(ref byte buf, ref int len) { return Put(Address, ref buf, ref len); }
        public static int GetEndDate(ref byte buf, ref int len) { return Put(EndDate, ref buf, ref len); }
        public static int GetDepartment(ref byte buf, ref int len) { return Put(Department, ref buf, ref len); }
        public static int GetPeopleSex(ref byte buf, ref int len) { return Put(Sex, ref buf, ref len); }
        public static int GetBMPData(ref byte buf, ref int len) { return Put(Photo, ref buf, ref len); }

        public static int CVR_GetSAMID(ref byte buf)
        {
            int len = 32;
            return Put(SAMID, ref buf, ref len);
        }

        static int Put(string text, ref byte buf, ref int len)
        {
            return Put(Encoding.GetEncoding("GB2312").GetBytes(text ?? ""), ref buf, ref len);
        }

        /// <summary>Copies into the caller's buffer, which starts at buf and holds len bytes; len becomes the count copied.</summary>
        static unsafe int Put(byte[] data, ref byte buf, ref int len)
        {
            if (!open || Name == null) return 0;
            len = Math.Min(len, data.Length);
            fixed (byte* p = &buf)
                for (int i = 0; i < len; i++) p[i] = data[i];
            return 1;
        }
    }
}
