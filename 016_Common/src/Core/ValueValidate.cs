/*
 * Groups stateless helpers: packing device and channel identifiers into integers and splitting
 * them again, text checks for IP addresses and numbers, array equality, detecting a file that is
 * in use, the local time-zone offset and the pixel width of text. The device UID is decimal (type
 * times 10000 plus id), while the unit/channel and MakeUintNN helpers pack bits, so the two
 * schemes are not interchangeable. The only calls between methods are MakeUnitChl using MakeUint32
 * and ArrayIsEquals using ArrayEquals.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 数值校验与组合
    /// </summary>
    public static class ValueValidate
    {
        #region 设备号

        /// <summary>
        /// 数据库中的设备唯一号: 设备类型 * 10000 + 设备号
        /// </summary>
        public static uint MakeDevUid(byte btDevType, int nDevID)
        {
            // The split functions below recover the pair only when nDevID is between 0 and 9999;
            // e.g. type 3 with id 25 gives 30025, which splits back into 3 and 25.
            return (uint)btDevType * 10000 + (uint)nDevID;
        }

        public static byte GetDevTypeFromDevUid(uint uDevUid)
        {
            // The byte cast keeps only the low 8 bits, so UIDs of 2,560,000 and above wrap.
            return (byte)(uDevUid / 10000);
        }

        public static UInt16 GetDevIDFromDevUid(uint uDevUid)
        {
            return (UInt16)(uDevUid % 10000);
        }

        /// <summary>
        /// 单元号在高16位, 通道号在低16位
        /// </summary>
        public static uint MakeUnitChl(uint nUnitID, uint nChlID)
        {
            // Unit and channel are each cut to 16 bits; e.g. unit 2 and channel 5 give 0x00020005.
            return MakeUint32((ushort)nUnitID, (ushort)nChlID);
        }

        public static uint MakeUint32(ushort high, ushort low)
        {
            return ((uint)high << 16) | low;
        }

        public static ushort MakeUint16(byte high, byte low)
        {
            // E.g. high 0x12 and low 0x34 give 0x1234.
            return (ushort)((high << 8) | low);
        }

        #endregion

        #region 校验

        public static bool IsIP(this string str)
        {
            IPAddress ip;
            // Requiring four dot-separated parts rejects shorthand that IPAddress.TryParse
            // accepts, such as "10.1" or a bare integer, and it also rejects IPv6 text.
            return !string.IsNullOrWhiteSpace(str) && str.Split('.').Length == 4 && IPAddress.TryParse(str.Trim(), out ip);
        }

        public static bool IsNumber(string str)
        {
            double d;
            // The invariant culture is used whatever the machine's locale, so "1.5" counts as a
            // number and "1,5" does not.
            return !string.IsNullOrWhiteSpace(str) && double.TryParse(str.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        public static bool IsInt(string str)
        {
            int n;
            return !string.IsNullOrWhiteSpace(str) && int.TryParse(str.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n);
        }

        public static bool IsUInt(string str)
        {
            uint n;
            // NumberStyles.None allows only digits, so signs, decimal points and inner spaces are
            // rejected; outer spaces are trimmed first.
            return !string.IsNullOrWhiteSpace(str) && uint.TryParse(str.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out n);
        }

        /// <summary>
        /// 空白文本写成空串, 其余原样
        /// </summary>
        public static string ValuesIsNullOrWhiteSpace(string str)
        {
            return string.IsNullOrWhiteSpace(str) ? string.Empty : str;
        }

        /// <summary>
        /// 两个数组长度和内容都相同; 两个都为null也算相同
        /// </summary>
        public static bool ArrayEquals<T>(T[] a, T[] b)
        {
            if (a == null || b == null)
            {
                // At least one array is null here, so they are equal only if both are null.
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                // The static object.Equals handles null elements and uses each element's own
                // Equals.
                if (!Equals(a[i], b[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool ArrayIsEquals<T>(T[] a, T[] b)
        {
            return ArrayEquals(a, b);
        }

        /// <summary>
        /// 文件是否被别的程序占用(不能独占打开); 不存在的文件不算占用
        /// </summary>
        public static bool IsFileUsed(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                // Opening for read-write with FileShare.None fails while any other handle is open,
                // so the stream is closed at once and only the exception matters. Failures that
                // are not IOException, such as access denied, propagate to the caller.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        #endregion

        #region 时区和显示

        /// <summary>
        /// 本机当前时区(小时), 例如东八区为8
        /// </summary>
        public static double GetCurrTimeZone()
        {
            // The offset is taken at the current moment, so it follows daylight saving; half-hour
            // zones give fractions such as 5.5.
            return TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalHours;
        }

        /// <summary>
        /// 本机当前时区(分钟), 例如东八区为480
        /// </summary>
        public static int GetCurrTimeZoneMin()
        {
            return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes;
        }

        /// <summary>
        /// 文本按给定字高(像素)显示时的宽度(像素)
        /// </summary>
        public static int GetLength(string str, int nHeight)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            // The size is in pixels and clamped to at least 1, because a Font needs a positive
            // size.
            using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, Math.Max(1, nHeight), GraphicsUnit.Pixel))
            {
                return TextRenderer.MeasureText(str, font).Width;
            }
        }

        #endregion
    }
}
