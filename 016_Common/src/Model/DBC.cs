/*
 * Describes one bus source of signals and converts signal values. A DBC owns its messages, each
 * holding signals, and its sendType and CanID build the prefix of signal full names. GetRawValue
 * either pulls a little-endian bit field out of frame bytes or turns a physical value back into a
 * masked raw integer. GetValue scales a raw value into a physical one, applying two's complement
 * first for signed signals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DBC
    {
        /// <summary>全部报文的信号个数</summary>
        public int GetAllCount()
        {
            // Expects every message and its vSignals to be non-null; messages with 3 and 5 signals
            // give 8.
            return messages.Sum(m => m.vSignals.Count);
        }
        public List<DBCMessage> messages = new List<DBCMessage>();
        public enum ReadWrite
        {
            WRITE,
            W,
            all,
            readOnly,
        }
        public enum CtrlSignalType
        {
            Save,
            CAN_CTRL,
            M,
            ParentCtrl,
            ChildCtrl,
        }
        /// <summary>
        /// 从数据中取原始值: 自 nStartBit 位起 nLength 位(Intel 字节序, 低位在前), 最多32位; 数据不够时缺的位为0
        /// </summary>
        public static int GetRawValue(List<byte> data, int nStartBit, int nLength)
        {
            // Bit i of the result comes from bit nStartBit + i of the data, bit 0 being the lowest
            // bit of byte 0, and at most 32 bits are taken. For example, data {0x34, 0x12} with
            // start 4 and length 8 takes the nibbles 3 and 2, giving 0x23.
            uint raw = 0;
            for (int i = 0; i < nLength && i < 32; i++)
            {
                int bit = nStartBit + i;
                // Null data, a negative position or a position past the last byte reads as 0.
                if (data != null && bit >= 0 && bit / 8 < data.Count && (data[bit / 8] & (1 << (bit % 8))) != 0)
                {
                    raw |= 1u << i;
                }
            }
            // There is no sign extension here: only a 32-bit field with its top bit set comes back
            // negative, and GetValue applies the sign.
            return (int)raw;
        }

        /// <summary>
        /// 物理值 → 原始值: (值 - 偏移) / 系数, 取 nLength 位
        /// </summary>
        public static int GetRawValue(double dValue, double dFactor, double dOffset, int nLength)
        {
            // A zero factor counts as 1. Math.Round rounds halves to even: value 12.5, offset 10
            // and factor 1 give 2.5, which rounds to 2.
            long raw = (long)Math.Round((dValue - dOffset) / (dFactor == 0 ? 1 : dFactor));
            // Masking keeps the low nLength bits, so raw -1 with nLength 8 gives 255, and nLength
            // 0 gives 0.
            return nLength >= 32 ? (int)raw : (int)(raw & ((1L << nLength) - 1));
        }

        /// <summary>
        /// 原始值 → 物理值: 原始值 × 系数 + 偏移; 有符号时按 nLength 位的补码. strValue 为显示文字
        /// </summary>
        public static double GetValue(double nRawValue, double dFactor, double dOffset, bool bSigned, int nLength, ref string strValue, byte dataType = 0, byte dataFormat = 0)
        {
            double value = GetValue(nRawValue, dFactor, dOffset, bSigned, nLength, dataType, dataFormat);
            strValue = value.ToString();
            return value;
        }

        public static double GetValue(double nRawValue, double dFactor, double dOffset, bool bSigned, int nLength, byte dataType, byte dataFormat)
        {
            double raw = nRawValue;
            if (bSigned && nLength > 0 && nLength <= 32)
            {
                // The double is truncated to int, read as unsigned and masked to nLength bits;
                // only lengths 1 to 32 get this treatment.
                long r = (long)(uint)(int)nRawValue & (nLength == 32 ? 0xFFFFFFFFL : ((1L << nLength) - 1));
                // A set top bit means the value is negative: raw 200 with nLength 8 becomes 200 -
                // 256 = -56, and factor 0.1 with offset 0 then gives -5.6.
                if ((r & (1L << (nLength - 1))) != 0)
                {
                    r -= 1L << nLength;
                }
                raw = r;
            }
            return raw * dFactor + dOffset;
        }

        /// <summary>
        /// SMBUS 寄存器位: 原始值 × 系数 + 偏移
        /// </summary>
        public static double GetValue(int nRawValue, int nFormat, int nLength, double dFactor, double dOffset)
        {
            return nRawValue * dFactor + dOffset;
        }
        /// <summary>
        /// GetPrefix folds the RS485 spellings and SMBUS into their bus names and treats every
        /// other member as CAN.
        /// </summary>
        public enum Type
        {
            can,
            collineMCU,
            rs485,
            RS485,
            CAN,
            CANBin,
            RS485Bin,
            Ext,
            Std,
            Rs485,
            SMBUS,
        }
        public enum Net
        {
            DBCEncodePlus,
            EncodeCustomVar,
        }
        public string DBCFilePath;
        public uint CanID;
        public string CommBaud;
        public bool IsAuxChl;
        public DBC.Type sendType;
        public uint AdjacentInterval;
        public byte CanFD;
        public sbyte MsgChl;
        public byte CommBoxType;
        /// <summary>DBC 文件里未指定接收节点时的默认节点名</summary>
        public static string DefVector = "Vector__XXX";
        /// <summary>
        /// 信号来源: 总线名+接口号, 如 CAN1、RS48516(信号全名、自定义变量组名的前缀)
        /// </summary>
        public string GetPrefix()
        {
            string strBus;
            // RS485Bin with CanID 3 gives RS4853, SMBUS with 2 gives SMBUS2, and Std or any other
            // member gives CAN followed by the number.
            switch (sendType)
            {
                case Type.rs485:
                case Type.RS485:
                case Type.Rs485:
                case Type.RS485Bin:
                    strBus = "RS485";
                    break;
                case Type.SMBUS:
                    strBus = "SMBUS";
                    break;
                default:
                    strBus = "CAN";
                    break;
            }
            return string.Format("{0}{1}", strBus, CanID);
        }
        public uint Interval;
        public uint SendNum;
        public DBC.CycleType CycleMode;
        public enum CycleType
        {
            Pack,
            Frame,
        }
        public DBC.SendMode PackSend;
        public enum SendMode
        {
            Cycle,
        }
        public string Remark;
        /// <summary>转义字符列表(EscapeCharacterWnd 逐行显示: 转义写法、ASCII 值、说明)</summary>
        public static List<DBC.EscapeCharType> DefaultEscapeChar = ((DBC.EscapeCharType[])Enum.GetValues(typeof(DBC.EscapeCharType))).ToList();
        /// <summary>转义字符, 值为其 ASCII 码(窗口以 (byte) 取值显示)</summary>
        public enum EscapeCharType : byte
        {
            NUL = 0x00,
            BEL = 0x07,
            BS = 0x08,
            HT = 0x09,
            LF = 0x0A,
            VT = 0x0B,
            FF = 0x0C,
            CR = 0x0D,
            Backslash = 0x5C,
        }
        /// <summary>转义写法, 如 LF 为 \n</summary>
        public static string EscapeCharStr(DBC.EscapeCharType escapeChar)
        {
            switch (escapeChar)
            {
                case EscapeCharType.NUL: return "\\0";
                case EscapeCharType.BEL: return "\\a";
                case EscapeCharType.BS: return "\\b";
                case EscapeCharType.HT: return "\\t";
                case EscapeCharType.LF: return "\\n";
                case EscapeCharType.VT: return "\\v";
                case EscapeCharType.FF: return "\\f";
                case EscapeCharType.CR: return "\\r";
                case EscapeCharType.Backslash: return "\\\\";
            }
            return string.Empty;
        }
        /// <summary>转义字符的说明</summary>
        public static string EscapeCharCommentStr(DBC.EscapeCharType escapeChar)
        {
            switch (escapeChar)
            {
                case EscapeCharType.NUL: return "空字符(NUL)";
                case EscapeCharType.BEL: return "响铃(BEL)";
                case EscapeCharType.BS: return "退格(BS)";
                case EscapeCharType.HT: return "水平制表(HT)";
                case EscapeCharType.LF: return "换行(LF)";
                case EscapeCharType.VT: return "垂直制表(VT)";
                case EscapeCharType.FF: return "换页(FF)";
                case EscapeCharType.CR: return "回车(CR)";
                case EscapeCharType.Backslash: return "反斜杠";
            }
            return string.Empty;
        }
        /// <summary>要读的信号个数(读写方式不是只写 WRITE/W 的)</summary>
        public int GetReadCount()
        {
            // Nulls at any level are skipped, and only WRITE and W are excluded, so signals WRITE,
            // all, readOnly and W count 2.
            return (messages ?? new List<DBCMessage>()).Where(m => m != null && m.vSignals != null).SelectMany(m => m.vSignals)
                .Count(s => s != null && s.ReadWrite != ReadWrite.WRITE && s.ReadWrite != ReadWrite.W);
        }
    }
}
