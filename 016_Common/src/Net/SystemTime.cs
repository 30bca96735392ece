/*
 * Converts the 16-byte Win32 SYSTEMTIME layout to and from date-time text. ToString formats a
 * filled structure and returns empty text for an unset one. FromString parses text and leaves
 * every field zero when it cannot.
 */
using System;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// Win32 SYSTEMTIME(8个16位字段)及其文本形式; 下位机/中位机的GUID时间、出厂时间用它传
    /// </summary>
    public static class SystemTime
    {
        /// <summary>
        /// Sequential layout keeps the eight ushort fields in declared order, 16 bytes in all, for
        /// marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm:ss"; 全0(未设置)时为空串
        /// </summary>
        public static string ToString(SYSTEMTIME st)
        {
            // Only year, month and day decide whether the value is unset; the time fields are
            // ignored here.
            if (st.wYear == 0 && st.wMonth == 0 && st.wDay == 0)
            {
                return string.Empty;
            }
            // Fields are zero-padded, so month 3 becomes 03; milliseconds and day of week are
            // dropped.
            return string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond);
        }

        /// <summary>
        /// 按"yyyy-MM-dd HH:mm:ss"等日期文本解析; 解析不了时全0
        /// </summary>
        public static SYSTEMTIME FromString(string str)
        {
            SYSTEMTIME st = new SYSTEMTIME();
            DateTime dt;
            // NUL and space padding is trimmed first; TryParse follows the current culture's date
            // rules.
            if (!string.IsNullOrWhiteSpace(str) && DateTime.TryParse(str.Trim('\0', ' '), out dt))
            {
                st.wYear = (ushort)dt.Year;
                st.wMonth = (ushort)dt.Month;
                // DayOfWeek counts Sunday as 0, which matches SYSTEMTIME.
                st.wDayOfWeek = (ushort)dt.DayOfWeek;
                st.wDay = (ushort)dt.Day;
                st.wHour = (ushort)dt.Hour;
                st.wMinute = (ushort)dt.Minute;
                st.wSecond = (ushort)dt.Second;
                st.wMilliseconds = (ushort)dt.Millisecond;
            }
            return st;
        }
    }
}
