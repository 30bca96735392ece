/*
 * Holds one checksum setting for device messages and compares two settings by value.
 */
using System;

namespace Common
{
    /// <summary>
    /// 外部设备报文的校验设置: 是否校验、校验类型、校验范围(起始位置, 结束位置或长度)、结果的写入方式/位置/字节序
    /// </summary>
    public class AdapterCheck
    {
        public bool IsCheck;
        public AdapterEnum.CheckTypes CheckType;
        public AdapterEnum.CheckPosTypes StartPosType;
        public string Start = string.Empty;
        /// <summary>true: 用结束位置定范围; false: 用长度</summary>
        public bool EndEnabled;
        public AdapterEnum.CheckPosTypes EndPosType;
        public string End = string.Empty;
        /// <summary>
        /// Used for the range only when EndEnabled is false.
        /// </summary>
        public string Len = string.Empty;
        public AdapterEnum.WriteTypes WriteType;
        public AdapterEnum.CheckPosTypes ResultInsertPosType;
        public string ResultInsertPos = string.Empty;
        public AdapterEnum.EndianTypes EndianType;

        public override bool Equals(object obj)
        {
            AdapterCheck o = obj as AdapterCheck;
            // Strings compare by content, and all twelve fields must match.
            return o != null && IsCheck == o.IsCheck && CheckType == o.CheckType && StartPosType == o.StartPosType
                && Start == o.Start && EndEnabled == o.EndEnabled && EndPosType == o.EndPosType && End == o.End && Len == o.Len
                && WriteType == o.WriteType && ResultInsertPosType == o.ResultInsertPosType
                && ResultInsertPos == o.ResultInsertPos && EndianType == o.EndianType;
        }

        public override int GetHashCode()
        {
            // Uses only three fields, all of which Equals compares, so equal settings hash alike.
            // Example: CRC16_MODBUS (6), FromHead (1) and IsCheck true give 6 ^ 256 ^ 65536 =
            // 65798.
            return (int)CheckType ^ ((int)StartPosType << 8) ^ (IsCheck ? 1 << 16 : 0);
        }
    }
}
