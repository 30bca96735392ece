/*
 * Turns Siemens S7 address text into an Address that holds the area, DB number, byte and bit
 * offset and data kind, and turns an Address back into text. Tools.AddressAnalysis upper-cases the
 * text and strips its spaces, splits off the DB number or the area letter, then reads a kind
 * letter and the offsets. Any failure returns null with the reason in message instead of throwing.
 * For the four defined areas, ToString writes text that parses back to the same values.
 */
using System;
using System.Globalization;

namespace BatMes.Device.PLC.Siemens.S7
{
    /// <summary>
    /// 西门子 S7 存储区
    /// </summary>
    public enum Area : byte
    {
        /// <summary>
        /// PlcNetBinary.Item casts this value to a byte and sends it as the area of each read or
        /// write item, so these values must not be renumbered.
        /// </summary>
        I = 0x81,
        Q = 0x82,
        M = 0x83,
        DB = 0x84,
    }

    /// <summary>
    /// 数据类型 (地址里的类型字母): X 位, B 字节, W 字, D 双字, S 字符串 (S7 string: 最大长度, 实际长度, 字符)
    /// </summary>
    public enum DataKind
    {
        Bit,
        Byte,
        Word,
        DWord,
        String,
    }

    /// <summary>
    /// 解析后的 S7 地址
    /// </summary>
    public class Address
    {
        public Area Area { get; set; }

        /// <summary>DB 块号 (非 DB 区为 0)</summary>
        public int DbNumber { get; set; }

        public int ByteOffset { get; set; }

        public int BitOffset { get; set; }

        public DataKind Kind { get; set; }

        /// <summary>
        /// Outside DB a bit address drops the X letter, so Area M, Bit, ByteOffset 10, BitOffset 1
        /// gives "M10.1", while a Word at offset 4 in DB 100 gives "DB100,W4".
        /// </summary>
        public override string ToString()
        {
            return Area == Area.DB
                ? string.Format("DB{0},{1}{2}{3}", DbNumber, KindLetter(Kind), ByteOffset, Kind == DataKind.Bit ? "." + BitOffset : "")
                : string.Format("{0}{1}{2}", Area, Kind == DataKind.Bit ? "" : KindLetter(Kind).ToString(), ByteOffset + (Kind == DataKind.Bit ? "." + BitOffset : ""));
        }

        internal static char KindLetter(DataKind k)
        {
            switch (k)
            {
                case DataKind.Bit: return 'X';
                case DataKind.Word: return 'W';
                case DataKind.DWord: return 'D';
                case DataKind.String: return 'S';
                default: return 'B';
            }
        }
    }

    /// <summary>
    /// 地址工具
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 解析地址文本: "DB100,X0.2" "DB100,W12" "DB100,B4" "DB100,D8" "DB100,S20" (DB 区, 逗号或点分隔),
        /// "M10.1" "MB10" "MW10" "MD10" 以及 I/Q 区同样写法. 无法解析时返回 null, message 为原因.
        /// </summary>
        public static Address AddressAnalysis(string text, out string message)
        {
            message = string.Empty;
            if (string.IsNullOrWhiteSpace(text))
            {
                message = "address is empty";
                return null;
            }
            // Upper-casing lets "db100,x0.2" and "mw10" parse, and spaces are removed anywhere, so
            // "DB 100, X 0.2" is accepted too.
            string s = text.Trim().ToUpperInvariant().Replace(" ", "");
            try
            {
                Address add = new Address();
                string rest;
                if (s.StartsWith("DB"))
                {
                    // The first ',' or '.' ends the DB number; in "DB1.DBX0.0" that is the dot at
                    // index 3, which leaves "DBX0.0" as the rest.
                    int sep = s.IndexOfAny(new[] { ',', '.' });
                    if (sep < 0)
                    {
                        message = "missing ',' after the DB number: " + text;
                        return null;
                    }
                    add.Area = Area.DB;
                    // An empty or non-numeric DB number, as in "DB,X0", throws FormatException
                    // here, and the catch below turns it into a null result.
                    add.DbNumber = int.Parse(s.Substring(2, sep - 2), CultureInfo.InvariantCulture);
                    rest = s.Substring(sep + 1);
                    if (rest.StartsWith("DB"))
                    {
                        rest = rest.Substring(2);   // DB1.DBX0.0 / DB1.DBW2
                    }
                }
                else
                {
                    switch (s[0])
                    {
                        case 'M': add.Area = Area.M; break;
                        case 'I': case 'E': add.Area = Area.I; break;
                        case 'Q': case 'A': add.Area = Area.Q; break;
                        default:
                            message = "unknown area: " + text;
                            return null;
                    }
                    rest = s.Substring(1);
                    // Without a kind letter the kind comes from the dot: "M10.1" becomes "X10.1"
                    // (bit) and "M10" becomes "B10" (byte).
                    if (rest.Length > 0 && char.IsDigit(rest[0]))
                    {
                        rest = (rest.Contains(".") ? "X" : "B") + rest;
                    }
                }
                // At least a kind letter and one digit are needed, so "MB" or "DB5,W" stops here.
                if (rest.Length < 2)
                {
                    message = "missing offset: " + text;
                    return null;
                }
                switch (rest[0])
                {
                    case 'X': add.Kind = DataKind.Bit; break;
                    case 'B': add.Kind = DataKind.Byte; break;
                    case 'W': add.Kind = DataKind.Word; break;
                    case 'D': add.Kind = DataKind.DWord; break;
                    case 'S': add.Kind = DataKind.String; break;
                    default:
                        message = "unknown data type: " + text;
                        return null;
                }
                // Example: rest "X12.3" splits into "12" and "3", giving ByteOffset 12 and
                // BitOffset 3; a bit address without a dot gets bit 0.
                string[] parts = rest.Substring(1).Split('.');
                add.ByteOffset = int.Parse(parts[0], CultureInfo.InvariantCulture);
                if (add.Kind == DataKind.Bit)
                {
                    add.BitOffset = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 0;
                    // A byte holds bits 0 to 7, so a bit offset of 8 or more is rejected.
                    if (add.BitOffset > 7)
                    {
                        message = "bit offset above 7: " + text;
                        return null;
                    }
                }
                else if (parts.Length > 1)
                {
                    message = "bit offset on a non-bit address: " + text;
                    return null;
                }
                return add;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                message = "bad number in address " + text + ": " + ex.Message;
                return null;
            }
        }
    }
}
