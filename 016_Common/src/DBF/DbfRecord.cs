/*
 * Holds one fixed-width record as raw bytes laid out from a header's columns, and converts field
 * values to and from text in the header's encoding. The constructor fixes each field's byte
 * offset. The indexer formats numbers through FormatNumber, cuts text to the field's byte width
 * through Fit, and pads with spaces. DbfFile writes this buffer as it is and fills it when
 * reading.
 */
using System;
using System.Globalization;
using System.Text;

namespace Common.DBF
{
    /// <summary>
    /// 一条记录: 删除标志 + 各字段定宽文本. 按字段序号读写字符串;
    /// 文本左对齐补空格, 超宽截断; 数字右对齐, 按字段小数位格式化.
    /// 写入文件后记录内容保持不变, 复用时未重新赋值的字段仍是上一条的值
    /// </summary>
    public class DbfRecord
    {
        readonly DbfHeader _header;
        readonly Encoding _encoding;
        readonly byte[] _data;
        readonly int[] _offsets;

        /// <summary>
        /// 数字的小数位多于字段小数位时截去多余小数, 否则抛异常
        /// </summary>
        public bool AllowDecimalTruncate { get; set; }

        /// <summary>
        /// 数字宽于字段时截成字段宽度, 否则抛异常
        /// </summary>
        public bool AllowIntegerTruncate { get; set; }

        public DbfRecord(DbfHeader header)
        {
            if (header == null)
                throw new ArgumentNullException("header");
            if (header.ColumnCount == 0)
                throw new InvalidOperationException("DBF文件头没有字段");
            _header = header;
            _encoding = header.Encoding;
            _data = new byte[header.RecordLength];
            // The offsets and buffer size are fixed here, so columns added to the header later are
            // not covered by this record.
            _offsets = new int[header.ColumnCount];
            int off = 1;
            for (int i = 0; i < _offsets.Length; i++)
            {
                // Offsets start after the delete flag: widths 10 and 8 give offsets 1 and 11.
                _offsets[i] = off;
                off += header.Columns[i].Length;
            }
            // All spaces means the record is not deleted and every field stays blank until it is
            // set.
            for (int i = 0; i < _data.Length; i++)
                _data[i] = (byte)' ';
        }

        internal DbfHeader Header { get { return _header; } }

        internal byte[] Data { get { return _data; } }

        internal bool IsDeleted { get { return _data[0] == (byte)'*'; } }

        /// <summary>
        /// 字段的原始文本(含补齐的空格)
        /// </summary>
        public string this[int index]
        {
            get
            {
                DbfColumn c = _header.Columns[index];
                return _encoding.GetString(_data, _offsets[index], c.Length);
            }
            set
            {
                DbfColumn c = _header.Columns[index];
                string text = c.ColumnType == DbfColumn.DbfColumnType.Number ? FormatNumber(c, value) : value ?? string.Empty;
                byte[] bytes = Fit(text, c.Length);
                int off = _offsets[index];
                bool right = c.ColumnType == DbfColumn.DbfColumnType.Number;
                int pad = c.Length - bytes.Length;
                // The whole field is cleared first, so a shorter value leaves no trace of the
                // previous one.
                for (int i = 0; i < c.Length; i++)
                    _data[off + i] = (byte)' ';
                // Example: width 8 with 2 decimals turns "12.5" into "12.50", whose 5 bytes are
                // placed after 3 spaces. Text is placed at the left instead.
                Buffer.BlockCopy(bytes, 0, _data, off + (right ? pad : 0), bytes.Length);
            }
        }

        /// <summary>
        /// 文本编码后不超过 width 字节; 超出时按字符截断, 不切开多字节字符
        /// </summary>
        byte[] Fit(string text, int width)
        {
            byte[] bytes = _encoding.GetBytes(text);
            int n = Math.Min(text.Length, width);
            if (n < text.Length)
                bytes = _encoding.GetBytes(text.Substring(0, n));
            // Drops characters from the end until the bytes fit. Example: in an encoding with two
            // bytes per Chinese character, three such characters in width 5 take 6 bytes, so one
            // is dropped, leaving 4.
            while (bytes.Length > width)
            {
                n--;
                // Steps back once more when the cut would split a surrogate pair.
                if (n > 0 && char.IsLowSurrogate(text[n]))
                    n--;
                bytes = _encoding.GetBytes(text.Substring(0, n));
            }
            return bytes;
        }

        /// <summary>
        /// 数字按字段小数位写成文本; 空串/null 写空白
        /// </summary>
        string FormatNumber(DbfColumn c, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return string.Empty;
            decimal d;
            // Uses the invariant culture with Float style: '.' is the decimal point, a sign and an
            // exponent are allowed, and group separators are not.
            if (!decimal.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw new FormatException(string.Format("DBF字段{0}不是数字: {1}", c.Name, value));
            decimal scale = 1;
            for (int i = 0; i < c.DecimalCount; i++)
                scale *= 10;
            // Example with 2 decimals: "3.14159" gives 314.159, truncated toward zero to 314, so
            // 3.14. That differs from the input, so this throws unless AllowDecimalTruncate is
            // set.
            decimal cut = decimal.Truncate(d * scale) / scale;
            if (cut != d && !AllowDecimalTruncate)
                throw new ArgumentOutOfRangeException(c.Name, value, string.Format("DBF字段{0}只有{1}位小数", c.Name, c.DecimalCount));
            string text = cut.ToString("F" + c.DecimalCount, CultureInfo.InvariantCulture);
            if (text.Length > c.Length)
            {
                if (!AllowIntegerTruncate)
                    throw new ArgumentOutOfRangeException(c.Name, value, string.Format("DBF字段{0}宽度{1}放不下", c.Name, c.Length));
                // Keeps the leading characters, so the value itself changes. Example: width 4 with
                // "123.45" and 2 decimals gives "123.", then "123".
                text = text.Substring(0, c.Length).TrimEnd('.');
            }
            return text;
        }
    }
}
