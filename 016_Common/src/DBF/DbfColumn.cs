/*
 * Describes one field of a dBASE III table and checks its name, width and decimals when it is
 * built. Any column that reaches a header therefore already fits the one-byte width and decimal
 * slots written there. It also maps its type to and from the file's type byte.
 */
using System;

namespace Common.DBF
{
    /// <summary>
    /// dBASE III 字段描述: 名称(最多10个字符)、类型、宽度(字节)、小数位数
    /// </summary>
    public class DbfColumn
    {
        /// <summary>
        /// 字段类型. 文件里只有 C(文本) 和 N(数字):
        /// Char 与 Character 相同; dBASE III 没有日期时间类型, DateTime 按给定宽度存为文本(C)
        /// </summary>
        public enum DbfColumnType
        {
            Character,
            Char = Character,
            Number,
            DateTime,
        }

        public string Name { get; private set; }
        public DbfColumnType ColumnType { get; private set; }
        public int Length { get; private set; }
        public int DecimalCount { get; private set; }

        public DbfColumn(string name, DbfColumnType type, int length, int decimalCount = 0)
        {
            if (string.IsNullOrEmpty(name) || name.Length > 10)
                throw new ArgumentException("DBF字段名须为1到10个字符: " + name, "name");
            if (length < 1 || length > 254)
                throw new ArgumentOutOfRangeException("length", length, "DBF字段宽度须为1到254");
            // Decimals are checked only for numbers with at least one decimal place. They must
            // leave room for one digit and the point, so width 5 allows at most 3, as in "0.123".
            if (decimalCount < 0 || (type == DbfColumnType.Number && decimalCount > 0 && decimalCount > length - 2))
                throw new ArgumentOutOfRangeException("decimalCount", decimalCount, "DBF小数位数不合宽度");
            Name = name;
            ColumnType = type;
            Length = length;
            // Text and date columns always keep 0 decimals, whatever was passed in.
            DecimalCount = type == DbfColumnType.Number ? decimalCount : 0;
        }

        /// <summary>
        /// 文件里的类型字节
        /// </summary>
        internal byte TypeCode
        {
            // DateTime and text both become 'C', so a date column that is read back comes in as
            // Character.
            get { return ColumnType == DbfColumnType.Number ? (byte)'N' : (byte)'C'; }
        }

        /// <summary>
        /// 由文件里的类型字节得到字段类型: N/F 为数字, 其余按文本读
        /// </summary>
        internal static DbfColumnType TypeOf(byte code)
        {
            // Any other type byte, such as a date or logical code, is read as text of its width.
            return (code == 'N' || code == 'F') ? DbfColumnType.Number : DbfColumnType.Character;
        }
    }
}
