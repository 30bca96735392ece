/*
 * Reads single cells out of a DataView without throwing. GetValue checks the view, the row range
 * and the column, and turns DBNull into null. Each public ParseX then converts that object to its
 * own type. The numeric readers share ParseNumber, which decodes byte arrays as UTF-8, parses text
 * with the invariant culture and truncates decimals for non-floating types; any failed conversion
 * yields the type's default. Strings, dates and byte arrays have their own readers, which fall
 * back to an empty string, DateTime.MinValue or null.
 */
using System;
using System.Data;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// 从查询结果(DataView)中取值: 结果为空、行号超出、没有该列、值为NULL或无法转换时返回类型的默认值
    /// </summary>
    public static class Sql
    {
        /// <summary>
        /// 取第row行col列的值; 取不到时为null
        /// </summary>
        static object GetValue(DataView dv, int row, string col)
        {
            // These checks map a missing view, an out-of-range row (every row of an empty view) or
            // an unknown column to null, so callers never get an index or missing-column
            // exception.
            if (dv == null || row < 0 || row >= dv.Count || dv.Table == null || !dv.Table.Columns.Contains(col))
            {
                return null;
            }
            object value = dv[row][col];
            // DBNull becomes null, so SQL NULL is handled the same way as a missing cell by every
            // reader.
            return value == DBNull.Value ? null : value;
        }

        static T ParseNumber<T>(DataView dv, int row, string col) where T : struct
        {
            object value = GetValue(dv, row, col);
            if (value == null)
            {
                return default(T);
            }
            try
            {
                // Binary values are decoded as UTF-8 and then parsed as text by the branch below.
                if (value is byte[])
                {
                    value = System.Text.Encoding.UTF8.GetString((byte[])value);
                }
                if (value is string)
                {
                    string str = ((string)value).Trim();
                    if (str.Length == 0)
                    {
                        return default(T);
                    }
                    // 整数类型的文本也可能带小数
                    decimal d;
                    // For integer targets the text goes through decimal first, so "12.7" gives 12,
                    // "-3.9" gives -3 and "1e3" gives 1000 instead of failing; double and float
                    // skip this step so they keep their fraction.
                    if (typeof(T) != typeof(double) && typeof(T) != typeof(float)
                        && decimal.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    {
                        // If the truncated value does not fit the target type, Convert.ChangeType
                        // throws and the catch returns the default; e.g. "300" read as byte gives
                        // 0.
                        return (T)Convert.ChangeType(Math.Truncate(d), typeof(T), CultureInfo.InvariantCulture);
                    }
                    return (T)Convert.ChangeType(str, typeof(T), CultureInfo.InvariantCulture);
                }
                if (value is bool)
                {
                    // true is read as 1 and false as 0.
                    value = (bool)value ? 1 : 0;
                }
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Overflow, bad format and unconvertible types all end here, so a failed read is
                // indistinguishable from a stored zero.
                return default(T);
            }
        }

        public static string ParseStr(DataView dv, int row, string col)
        {
            object value = GetValue(dv, row, col);
            if (value == null)
            {
                return string.Empty;
            }
            if (value is byte[])
            {
                return System.Text.Encoding.UTF8.GetString((byte[])value);
            }
            if (value is DateTime)
            {
                // Dates use a fixed 24-hour, culture-independent pattern, so the text does not
                // change with the machine's regional settings.
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static byte ParseByte(DataView dv, int row, string col)
        {
            return ParseNumber<byte>(dv, row, col);
        }

        public static Int16 ParseInt16(DataView dv, int row, string col)
        {
            return ParseNumber<Int16>(dv, row, col);
        }

        public static UInt16 ParseUInt16(DataView dv, int row, string col)
        {
            return ParseNumber<UInt16>(dv, row, col);
        }

        public static Int32 ParseInt32(DataView dv, int row, string col)
        {
            return ParseNumber<Int32>(dv, row, col);
        }

        public static UInt32 ParseUInt32(DataView dv, int row, string col)
        {
            return ParseNumber<UInt32>(dv, row, col);
        }

        public static Int64 ParseInt64(DataView dv, int row, string col)
        {
            return ParseNumber<Int64>(dv, row, col);
        }

        public static UInt64 ParseUInt64(DataView dv, int row, string col)
        {
            return ParseNumber<UInt64>(dv, row, col);
        }

        public static double ParseDouble(DataView dv, int row, string col)
        {
            return ParseNumber<double>(dv, row, col);
        }

        /// <summary>
        /// 时间; 取不到或无法转换时为 DateTime.MinValue
        /// </summary>
        public static DateTime ParseDateTime(DataView dv, int row, string col)
        {
            object value = GetValue(dv, row, col);
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            DateTime dt;
            // Any non-DateTime value is first tried as invariant-culture text; a MySqlDateTime
            // whose text parses returns here too.
            if (value != null && DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            // MySql.Data 把 0000-00-00 等值给成 MySqlDateTime
            if (value is global::MySql.Data.Types.MySqlDateTime)
            {
                global::MySql.Data.Types.MySqlDateTime mdt = (global::MySql.Data.Types.MySqlDateTime)value;
                // Invalid MySql dates, such as an all-zero date, become DateTime.MinValue, the
                // same value used for any other unreadable cell.
                return mdt.IsValidDateTime ? mdt.GetDateTime() : DateTime.MinValue;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// 二进制列; 取不到时为null
        /// </summary>
        public static byte[] ParseBytes(DataView dv, int row, string col)
        {
            object value = GetValue(dv, row, col);
            if (value == null)
            {
                return null;
            }
            if (value is byte[])
            {
                return (byte[])value;
            }
            // Non-binary values are returned as the UTF-8 bytes of their invariant-culture text.
            return System.Text.Encoding.UTF8.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
