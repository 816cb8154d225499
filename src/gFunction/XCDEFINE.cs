/*
 * Treats a string as a row of fixed-width items and gives set difference (ASubB) and union (AAddB)
 * over them, matching items only at multiples of width, plus a fixed card-number length of 16.
 */
using System.Text;

namespace gFunction
{
    /// <summary>
    /// 公共定义
    /// </summary>
    public static class XCDEFINE
    {
        /// <summary>
        /// 卡号长度（8位卡号前面补零变成16位）
        /// </summary>
        public static int GetCardLEN()
        {
            return 16;
        }

        /// <summary>
        /// a 中去掉 b 中也有的项（每项 width 位，如楼层 "0103" 为 1、3 层）
        /// </summary>
        public static string ASubB(string a, string b, int width)
        {
            StringBuilder sb = new StringBuilder();
            // Only whole items are read, so a tail shorter than width is dropped: a = "01030" with
            // width 2 gives items "01" and "03".
            for (int i = 0; i + width <= a.Length; i += width)
            {
                string item = a.Substring(i, width);
                // Repeats within a are kept. Example: a = "010305", b = "03", width 2 gives
                // "0105".
                if (IndexOfItem(b, item, width) < 0) sb.Append(item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// a 加上 b 中 a 没有的项（每项 width 位）
        /// </summary>
        public static string AAddB(string a, string b, int width)
        {
            StringBuilder sb = new StringBuilder(a);
            for (int i = 0; i + width <= b.Length; i += width)
            {
                string item = b.Substring(i, width);
                // The search runs against the growing result, so an item repeated in b is added
                // once: a = "01", b = "0303" gives "0103".
                if (IndexOfItem(sb.ToString(), item, width) < 0) sb.Append(item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the item's character offset, or -1. "0103" does not match "10" at offset 1.
        /// </summary>
        private static int IndexOfItem(string s, string item, int width)
        {
            for (int i = 0; i + width <= s.Length; i += width)
                if (s.Substring(i, width) == item) return i;
            return -1;
        }
    }
}
