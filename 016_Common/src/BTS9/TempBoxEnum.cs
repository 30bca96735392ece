/*
 * Defines the enums of the chamber protocol configuration and their text helpers. Text returns an
 * enum value's name, and each TextTo method maps a name back through the generic Parse. Parse
 * compares exact, case-sensitive names and falls back to the first value of All<T> when nothing
 * matches. All<T> lists each distinct value once, which matters for the alias in
 * TempBoxConnectMode. TempBoxRunState and TempBoxErrorType have Text but no TextTo method.
 */
using System;
using System.Linq;

namespace BTS9
{
    /// <summary>
    /// 9系列温箱协议配置用到的枚举, 及它们的显示文本(Text)和反向(TextTo..., 不认识的文本为第一个值)
    /// </summary>
    public static class TempBoxEnum
    {
        /// <summary>消息的用途</summary>
        public enum TempBoxMsgMode
        {
            /// <summary>读采样值(温度/湿度)</summary>
            TempBoxMsgRead,
            /// <summary>写设定值(温度/湿度)</summary>
            TempBoxMsgSet,
            /// <summary>读运行状态</summary>
            TempBoxMsgState,
            /// <summary>运行/停止控制</summary>
            TempBoxMsgCtrl,
        }

        /// <summary>变量种类: 常量(默认值), 数值(按 K、B 换算), 变长(长度由 LenType 定), 校验(CRC)</summary>
        public enum TempBoxVarType
        {
            /// <summary>
            /// TempBoxConfig.CheckError allows a VarLen of 0 only for varint, and it checks the Bgn
            /// and End range only for crc segments.
            /// </summary>
            constant,
            value,
            varint,
            crc,
        }

        /// <summary>变长变量的长度来源: 固定长度, 由另一个变量(长度变量)给出</summary>
        public enum TempBoxVarLenType
        {
            Fixed,
            LenVar,
        }

        /// <summary>变量关联的温箱数据</summary>
        public enum TempBoxVarBindType
        {
            None,
            SetTemperature,
            SetHumidity,
            SampTemperature,
            SampHumidity,
            RunState,
            RunCtrl,
        }

        /// <summary>数值的编码: 二进制整数(按字节序), ASCII 文本</summary>
        public enum TempBoxValueType
        {
            Binary,
            Ascii,
        }

        /// <summary>消息只发, 只收, 或发后收应答</summary>
        public enum TempBoxSendReceiveType
        {
            /// <summary>
            /// CheckError checks only the send segments for SendOnly and only the receive segments
            /// for ReceiveOnly.
            /// </summary>
            SendOnly,
            ReceiveOnly,
            SendAndReceive,
        }

        public enum TempBoxEndianType
        {
            /// <summary>
            /// Used for both DataEndian and CrcEndian; Big is the default for a new
            /// TempBoxComConfig.
            /// </summary>
            Big,
            Little,
        }

        /// <summary>温箱的连接方式: 网口, 串口</summary>
        public enum TempBoxConnectMode
        {
            Net,
            Serial,
            /// <summary>
            /// This alias shares Net's value, so Enum.GetValues returns that value twice and
            /// All&lt;T&gt; drops the duplicate. TextToTempBoxConnectMode yields Net for either
            /// spelling, because Net is also the fallback.
            /// </summary>
            net = Net,
        }

        /// <summary>串口数据位</summary>
        public enum TempBoxSerialLenType
        {
            /// <summary>
            /// Bits8 is the default data width of a new TempBoxComConfig.
            /// </summary>
            Bits8,
            Bits7,
        }

        /// <summary>串口校验位</summary>
        public enum TempBoxSerialCheckType
        {
            None,
            Odd,
            Even,
        }

        /// <summary>消息的校验算法</summary>
        public enum TempBoxCheckAlgorithmType
        {
            None,
            Sum8,
            Crc16Modbus,
        }

        /// <summary>温区运行状态</summary>
        public enum TempBoxRunState
        {
            /// <summary>
            /// Offline is the default state of a new TempBoxArea.
            /// </summary>
            Offline,
            Stop,
            Run,
            Alarm,
        }

        /// <summary>配置检查出的错误种类</summary>
        public enum TempBoxErrorType
        {
            /// <summary>
            /// Here ErrMsg carries the VarID; for VarNameRepeat and VarLenErr it carries the
            /// variable name.
            /// </summary>
            VarNameEmpty,
            VarNameRepeat,
            VarLenErr,
            /// <summary>
            /// MsgNameEmpty has an empty ErrMsg, and MsgNoSegment carries the message name.
            /// SegmentNoVar and CrcRangeErr carry the message name with the 1-based segment
            /// position.
            /// </summary>
            MsgNameEmpty,
            MsgNoSegment,
            SegmentNoVar,
            CrcRangeErr,
            /// <summary>
            /// ErrMsg is the ConfigName.
            /// </summary>
            ComConfigErr,
        }

        /// <summary>
        /// Each array holds every distinct value of its enum in ascending value order.
        /// </summary>
        public static readonly TempBoxMsgMode[] DefaultTempBoxMsgModes = All<TempBoxMsgMode>();
        public static readonly TempBoxVarType[] DefaultTempBoxVarTypes = All<TempBoxVarType>();
        public static readonly TempBoxVarLenType[] DefaultTempBoxVarLenTypes = All<TempBoxVarLenType>();
        public static readonly TempBoxVarBindType[] DefaultTempBoxVarBindTypes = All<TempBoxVarBindType>();
        public static readonly TempBoxValueType[] DefaultTempBoxValueTypes = All<TempBoxValueType>();
        public static readonly TempBoxSendReceiveType[] DefaultTempBoxSendReceiveTypes = All<TempBoxSendReceiveType>();
        public static readonly TempBoxEndianType[] DefaultTempBoxEndianTypes = All<TempBoxEndianType>();
        /// <summary>
        /// Listed by hand, but equal to what All&lt;T&gt; gives, since the alias adds no new value.
        /// </summary>
        public static readonly TempBoxConnectMode[] DefaultTempBoxConnectModes = { TempBoxConnectMode.Net, TempBoxConnectMode.Serial };
        public static readonly TempBoxSerialLenType[] DefaultTempBoxSerialLenTypes = All<TempBoxSerialLenType>();
        public static readonly TempBoxSerialCheckType[] DefaultTempBoxSerialCheckTypes = All<TempBoxSerialCheckType>();
        public static readonly TempBoxCheckAlgorithmType[] DefaultTempBoxCheckAlgorithmTypes = All<TempBoxCheckAlgorithmType>();

        private static T[] All<T>()
        {
            // Distinct keeps one copy of a value that has several names. Enum.GetValues sorts by
            // value, so [0] is the lowest value, which for these enums is the first declared
            // member.
            return Enum.GetValues(typeof(T)).Cast<T>().Distinct().ToArray();
        }

        private static T Parse<T>(string text) where T : struct
        {
            foreach (T t in All<T>())
            {
                // ToString gives the member name, so the match is exact and case-sensitive:
                // "Serial" gives Serial, while "serial" falls back to Net.
                if (t.ToString() == text)
                {
                    return t;
                }
            }
            // Unknown, empty or null text returns the first value instead of throwing.
            return All<T>()[0];
        }

        /// <summary>
        /// Same as ToString, so Text and the matching TextTo method round-trip every value.
        /// </summary>
        public static string Text(TempBoxMsgMode t) { return t.ToString(); }
        public static string Text(TempBoxVarType t) { return t.ToString(); }
        public static string Text(TempBoxVarLenType t) { return t.ToString(); }
        public static string Text(TempBoxVarBindType t) { return t.ToString(); }
        public static string Text(TempBoxValueType t) { return t.ToString(); }
        public static string Text(TempBoxSendReceiveType t) { return t.ToString(); }
        public static string Text(TempBoxEndianType t) { return t.ToString(); }
        public static string Text(TempBoxConnectMode t) { return t.ToString(); }
        public static string Text(TempBoxSerialLenType t) { return t.ToString(); }
        public static string Text(TempBoxSerialCheckType t) { return t.ToString(); }
        public static string Text(TempBoxCheckAlgorithmType t) { return t.ToString(); }
        public static string Text(TempBoxRunState t) { return t.ToString(); }
        public static string Text(TempBoxErrorType t) { return t.ToString(); }

        public static TempBoxMsgMode TextToTempBoxMsgMode(string s) { return Parse<TempBoxMsgMode>(s); }
        public static TempBoxVarType TextToTempBoxVarType(string s) { return Parse<TempBoxVarType>(s); }
        public static TempBoxVarLenType TextToTempBoxVarLenType(string s) { return Parse<TempBoxVarLenType>(s); }
        public static TempBoxVarBindType TextToTempBoxVarBindType(string s) { return Parse<TempBoxVarBindType>(s); }
        public static TempBoxValueType TextToTempBoxValueType(string s) { return Parse<TempBoxValueType>(s); }
        public static TempBoxSendReceiveType TextToTempBoxSendReceiveType(string s) { return Parse<TempBoxSendReceiveType>(s); }
        public static TempBoxEndianType TextToTempBoxEndianType(string s) { return Parse<TempBoxEndianType>(s); }
        public static TempBoxConnectMode TextToTempBoxConnectMode(string s) { return Parse<TempBoxConnectMode>(s); }
        public static TempBoxSerialLenType TextToTempBoxSerialLenType(string s) { return Parse<TempBoxSerialLenType>(s); }
        public static TempBoxSerialCheckType TextToTempBoxSerialCheckType(string s) { return Parse<TempBoxSerialCheckType>(s); }
        public static TempBoxCheckAlgorithmType TextToTempBoxCheckAlgorithmType(string s) { return Parse<TempBoxCheckAlgorithmType>(s); }
    }
}
