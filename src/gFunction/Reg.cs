/*
 * Reads configuration values from one subkey under HKEY_CURRENT_USER, where any read error or
 * missing key or value yields "". getRegValue returns either a whole stored connection string or
 * one "name=value" part of it, with a file-based fallback for ADOConnString. isNet_DataBase caches
 * whether an SQL connection string exists. GetAppReg fills five registration values and returns
 * the function list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using RWini;

namespace gFunction
{
    /// <summary>
    /// 注册表中的配置：数据库连接、注册信息
    /// </summary>
    public static class Reg
    {
        private const string RegPath = @"Software\IxroTia";
        private static bool? isNet = null;

        /// <summary>
        /// 是否使用网络数据库（SQL Server），否则为 Access 数据库
        /// </summary>
        public static bool isNet_DataBase()
        {
            // Cached after the first call, so a connection string stored later in the same run
            // does not change the answer.
            if (isNet == null) isNet = getRegValue("", "SQLConnString") != "";
            return isNet.Value;
        }

        /// <summary>
        /// 取注册表中连接串 valueName 的 item 项（item 为空时取整个连接串）
        /// 未存 Access 连接串时：切换数据库写入的 Setup.ini [Database] DatabaseName，否则程序目录下的 CastleWin.mdb
        /// </summary>
        public static string getRegValue(string item, string valueName)
        {
            string value = ReadValue(valueName);
            if (item == "") return value;
            // Parts are matched by name, ignoring case and surrounding spaces. For item "Data
            // Source", the string "Data Source = srv; ..." yields "srv".
            foreach (string part in value.Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0 && part.Substring(0, i).Trim().Equals(item, StringComparison.OrdinalIgnoreCase))
                    return part.Substring(i + 1).Trim();
            }
            // Only ADOConnString gets a fallback; a missing item in any other value is returned as
            // "".
            if (valueName != "ADOConnString") return "";
            try
            {
                string db = new ClassIniFile(Application.StartupPath + "\\Setup.ini").GetString("Database", "DatabaseName", "");
                if (db != "") return db;
            }
            catch { }
            // Used when the ini file has no DatabaseName or cannot be read.
            return Path.Combine(Application.StartupPath, "CastleWin.mdb");
        }

        /// <summary>
        /// 读取注册信息（注册名称等），返回功能列表
        /// </summary>
        public static string GetAppReg(ref string xInfo0, ref string xInfo1, ref string xInfo2, ref string xInfo3, ref string xInfo4)
        {
            xInfo0 = ReadValue("RegInfo0");
            xInfo1 = ReadValue("RegInfo1");
            xInfo2 = ReadValue("RegInfo2");
            xInfo3 = ReadValue("RegInfo3");
            xInfo4 = ReadValue("RegInfo4");
            return ReadValue("FuncList");
        }

        private static string ReadValue(string valueName)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath))
                {
                    // OpenSubKey returns null when the subkey does not exist, which is handled the
                    // same way as a missing value.
                    object value = key == null ? null : key.GetValue(valueName);
                    return value == null ? "" : value.ToString();
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
