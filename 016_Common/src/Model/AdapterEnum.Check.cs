/*
 * Defines the enumerations for checksums, positions, byte order and data types used in device
 * messages. It also keeps a table of CRC parameters for each CRC kind, default option lists, and
 * lookups between enum values and display text. Display text comes from the resource file by enum
 * name, and the Get* methods reverse that by scanning all values. The CRC getters read the one
 * table and hold only for the types IsCrc accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外部设备报文的校验(CRC/和校验)、位置、字节序、数据类型与写入方式
    /// </summary>
    public static partial class AdapterEnum
    {
        /// <summary>
        /// 校验类型. CRC 的参数(宽度、多项式、初始值、结果异或值、输入/输出反转)见 CrcParams
        /// </summary>
        public enum CheckTypes
        {
            /// <summary>
            /// SUM8, SUM16 and XOR8 have no CRC entry, so IsCrc returns false for them.
            /// </summary>
            SUM8,
            SUM16,
            XOR8,
            CRC8,
            CRC8_MAXIM,
            CRC16_IBM,
            CRC16_MODBUS,
            CRC16_CCITT,
            CRC16_CCITT_FALSE,
            CRC16_XMODEM,
            CRC32,
            CRC32_MPEG2,
        }

        /// <summary>
        /// 校验范围与校验结果在报文里的位置. 起始不能在结束之后(按声明顺序比较)
        /// </summary>
        public enum CheckPosTypes
        {
            /// <summary>整个指令数据</summary>
            AllCmdData,
            /// <summary>从头数第N个字节(要输入N)</summary>
            FromHead,
            /// <summary>从尾数第N个字节(要输入N)</summary>
            FromTail,
        }

        public enum WriteTypes
        {
            None,
            /// <summary>按原始字节写入</summary>
            NORMAL,
            /// <summary>按十六进制文字(ASCII)写入</summary>
            ASCII,
        }

        public enum EndianTypes
        {
            BigEndian,
            LittleEndian,
        }

        public enum DataTypes
        {
            INT8,
            UINT8,
            INT16,
            UINT16,
            INT32,
            UINT32,
            INT64,
            UINT64,
            FLOAT,
            DOUBLE,
        }

        /// <summary>
        /// 指定解析方式: DEFAULT 按字节序解析; 其余按字(2字节)交换顺序, 只用于4字节及以上的类型
        /// </summary>
        public enum SpecialEndianTypes
        {
            DEFAULT,
            /// <summary>字交换: CDAB</summary>
            WORD_SWAP,
            /// <summary>字内字节交换: BADC</summary>
            BYTE_SWAP,
        }

        /// <summary>CRC 参数: 宽度, 多项式, 初始值, 结果异或值, 输入反转, 输出反转</summary>
        private static readonly Dictionary<CheckTypes, Tuple<int, ulong, ulong, ulong, bool, bool>> CrcParams = new Dictionary<CheckTypes, Tuple<int, ulong, ulong, ulong, bool, bool>>
        {
            { CheckTypes.CRC8, Tuple.Create(8, 0x07UL, 0x00UL, 0x00UL, false, false) },
            { CheckTypes.CRC8_MAXIM, Tuple.Create(8, 0x31UL, 0x00UL, 0x00UL, true, true) },
            { CheckTypes.CRC16_IBM, Tuple.Create(16, 0x8005UL, 0x0000UL, 0x0000UL, true, true) },
            { CheckTypes.CRC16_MODBUS, Tuple.Create(16, 0x8005UL, 0xFFFFUL, 0x0000UL, true, true) },
            { CheckTypes.CRC16_CCITT, Tuple.Create(16, 0x1021UL, 0x0000UL, 0x0000UL, true, true) },
            { CheckTypes.CRC16_CCITT_FALSE, Tuple.Create(16, 0x1021UL, 0xFFFFUL, 0x0000UL, false, false) },
            { CheckTypes.CRC16_XMODEM, Tuple.Create(16, 0x1021UL, 0x0000UL, 0x0000UL, false, false) },
            { CheckTypes.CRC32, Tuple.Create(32, 0x04C11DB7UL, 0xFFFFFFFFUL, 0xFFFFFFFFUL, true, true) },
            { CheckTypes.CRC32_MPEG2, Tuple.Create(32, 0x04C11DB7UL, 0xFFFFFFFFUL, 0x00000000UL, false, false) },
        };

        /// <summary>
        /// Each list is built once when the type initializes, from all values in declaration order.
        /// They are public mutable fields, so an edit to one list affects every user of it.
        /// </summary>
        public static List<CheckTypes> DefaultCheckTypes = Enum.GetValues(typeof(CheckTypes)).Cast<CheckTypes>().ToList();
        public static List<CheckPosTypes> DefaultCheckPosTypes = Enum.GetValues(typeof(CheckPosTypes)).Cast<CheckPosTypes>().ToList();
        /// <summary>
        /// A separate list with the same content as DefaultCheckPosTypes, so one can change without
        /// the other.
        /// </summary>
        public static List<CheckPosTypes> DefaultCheckResultPosTypes = Enum.GetValues(typeof(CheckPosTypes)).Cast<CheckPosTypes>().ToList();
        /// <summary>
        /// Leaves out None.
        /// </summary>
        public static List<WriteTypes> DefaultWriteTypes = new List<WriteTypes> { WriteTypes.NORMAL, WriteTypes.ASCII };
        public static List<EndianTypes> DefaultEndianTypes = Enum.GetValues(typeof(EndianTypes)).Cast<EndianTypes>().ToList();
        public static List<DataTypes> DefaultDataTypes = Enum.GetValues(typeof(DataTypes)).Cast<DataTypes>().ToList();
        /// <summary>
        /// Lists all three modes, with DEFAULT first.
        /// </summary>
        public static List<SpecialEndianTypes> DefaultSpecialEndianTypes64 = Enum.GetValues(typeof(SpecialEndianTypes)).Cast<SpecialEndianTypes>().ToList();

        /// <summary>
        /// 显示文字: 资源里有同名文字时用它, 否则用枚举名. Get* 按这个文字找回枚举值
        /// </summary>
        public static string Text(Enum t)
        {
            // The resource key is the enum name and the lookup uses the resource culture. A
            // missing or empty entry falls back to the name.
            string s = Resource.Resource.ResourceManager.GetString(t.ToString(), Resource.Resource.Culture);
            return string.IsNullOrEmpty(s) ? t.ToString() : s;
        }

        private static T FromText<T>(string strText)
        {
            // Matches the display text exactly and case-sensitively. If two texts are equal, the
            // first value in declaration order wins. No match throws ArgumentException naming the
            // enum.
            foreach (T t in Enum.GetValues(typeof(T)))
            {
                if (Text((Enum)(object)t) == strText)
                {
                    return t;
                }
            }
            throw new ArgumentException(string.Format("{0}: {1}", typeof(T).Name, strText));
        }

        /// <summary>
        /// Accepts any CheckTypes text, sum types included.
        /// </summary>
        public static CheckTypes GetCrcTypes(string strText) { return FromText<CheckTypes>(strText); }
        public static CheckPosTypes GetCheckPosTypes(string strText) { return FromText<CheckPosTypes>(strText); }
        public static WriteTypes GetWriteTypes(string strText) { return FromText<WriteTypes>(strText); }
        public static EndianTypes GetEndianTypes(string strText) { return FromText<EndianTypes>(strText); }
        public static DataTypes GetDataTypes(string strText) { return FromText<DataTypes>(strText); }
        public static SpecialEndianTypes GetSpecialEndianTypes(string strText) { return FromText<SpecialEndianTypes>(strText); }

        /// <summary>从头/从尾数的位置要输入字节序号</summary>
        public static bool IsNeedInputCheckPosTypes(CheckPosTypes t)
        {
            // AllCmdData needs no position input.
            return t == CheckPosTypes.FromHead || t == CheckPosTypes.FromTail;
        }

        public static bool IsCrc(CheckTypes t) { return CrcParams.ContainsKey(t); }
        /// <summary>
        /// These getters index the table directly, so for SUM8, SUM16 or XOR8 they throw
        /// KeyNotFoundException; check IsCrc first.
        /// </summary>
        public static int GetWidth(CheckTypes t) { return CrcParams[t].Item1; }
        public static ulong GetPoly(CheckTypes t) { return CrcParams[t].Item2; }
        public static ulong GetInit(CheckTypes t) { return CrcParams[t].Item3; }
        public static ulong GetXorOut(CheckTypes t) { return CrcParams[t].Item4; }
        public static bool GetRefin(CheckTypes t) { return CrcParams[t].Item5; }
        public static bool GetRefout(CheckTypes t) { return CrcParams[t].Item6; }
        /// <summary>标准 CRC 的参数固定, 不能改</summary>
        public static bool GetAllowEdit(CheckTypes t) { return false; }

        /// <summary>
        /// 多项式公式, 如宽度16多项式0x8005: x16+x15+x2+1
        /// </summary>
        public static string GetPolyText(int width, ulong poly)
        {
            // The leading term stands for the width's top bit, which the polynomial value leaves
            // out.
            List<string> items = new List<string> { "x" + width };
            for (int i = width - 1; i >= 0; i--)
            {
                // Example: width 8 with poly 0x07 sets bits 2, 1 and 0, giving "x8+x2+x+1".
                if (((poly >> i) & 1) != 0)
                {
                    items.Add(i == 0 ? "1" : (i == 1 ? "x" : "x" + i));
                }
            }
            return string.Join("+", items);
        }

        public static bool IsSigned(DataTypes t)
        {
            // FLOAT and DOUBLE count as signed.
            return t == DataTypes.INT8 || t == DataTypes.INT16 || t == DataTypes.INT32 || t == DataTypes.INT64 || IsFloat(t);
        }

        public static bool IsFloat(DataTypes t)
        {
            return t == DataTypes.FLOAT || t == DataTypes.DOUBLE;
        }

        public static bool IsInteger(DataTypes t)
        {
            // Every type except FLOAT and DOUBLE counts as an integer, the unsigned ones included.
            return !IsFloat(t);
        }

        /// <summary>数据类型的字节数</summary>
        public static int GetByteCount(DataTypes t)
        {
            switch (t)
            {
                case DataTypes.INT8:
                case DataTypes.UINT8:
                    return 1;
                case DataTypes.INT16:
                case DataTypes.UINT16:
                    return 2;
                case DataTypes.INT32:
                case DataTypes.UINT32:
                case DataTypes.FLOAT:
                    return 4;
                // INT64, UINT64 and DOUBLE take 8 bytes, and any value outside the listed cases
                // also gets 8.
                default:
                    return 8;
            }
        }
    }
}
