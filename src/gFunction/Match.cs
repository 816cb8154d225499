/*
 * Regex checks on strings, each returning false for null instead of throwing. IsNumeric and
 * IsUnsign apply the same test as IsNumber.
 */
using System.Text.RegularExpressions;

namespace gFunction
{
    /// <summary>
    /// 字符串格式校验
    /// </summary>
    public static class Match
    {
        /// <summary>
        /// 是否为 IPv4 地址
        /// </summary>
        public static bool IsValidIP(string s)
        {
            return s != null && Regex.IsMatch(s, @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }

        /// <summary>
        /// 是否全为数字
        /// </summary>
        public static bool IsNumber(string s)
        {
            // Only ASCII digits count, with no sign, decimal point or spaces. "" fails because at
            // least one digit is required.
            return s != null && Regex.IsMatch(s, @"^[0-9]+$");
        }

        /// <summary>
        /// 是否为数字串（手机号等）
        /// </summary>
        public static bool IsNumeric(string s)
        {
            return IsNumber(s);
        }

        /// <summary>
        /// 是否为整数
        /// </summary>
        public static bool IsInt(string s)
        {
            // Allows one leading minus but no plus. There is no range check, so digit strings
            // beyond int's range still pass.
            return s != null && Regex.IsMatch(s, @"^-?[0-9]+$");
        }

        /// <summary>
        /// 是否为无符号整数
        /// </summary>
        public static bool IsUnsign(string s)
        {
            return IsNumber(s);
        }
    }
}
