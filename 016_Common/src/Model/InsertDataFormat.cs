/*
 * Describes how a value is laid out when it is written into a message, and checks the settings
 * against each other. The constructor fixes the content type. The other settings start as
 * big-endian, default parsing and normal writing, with empty length strings. Equals and
 * GetHashCode compare two formats by value.
 */
using System;

namespace Common
{
    /// <summary>
    /// 插入报文的数据格式: 字节序、数据类型、指定解析方式、写入方式; 固定数值(FIXNUMBER)还有整数/小数位数
    /// </summary>
    public class InsertDataFormat
    {
        public AdapterEnum.DataContentTypes DataContentType;
        public AdapterEnum.EndianTypes EndianType = AdapterEnum.EndianTypes.BigEndian;
        public AdapterEnum.DataTypes DataType;
        public AdapterEnum.SpecialEndianTypes SpecifyParseType = AdapterEnum.SpecialEndianTypes.DEFAULT;
        public AdapterEnum.WriteTypes WriteType = AdapterEnum.WriteTypes.NORMAL;
        public bool IsContainNegativeSign;
        public string IntegerLen = string.Empty;
        public string DecimalLen = string.Empty;

        public InsertDataFormat(AdapterEnum.DataContentTypes contentType)
        {
            DataContentType = contentType;
        }

        /// <summary>
        /// 指定解析方式按字交换, 只能用于4字节及以上的数据类型; 负号只属于有符号类型
        /// </summary>
        public bool CheckDataType(out string strErr)
        {
            strErr = string.Empty;
            // The checks run in order and the first failure is reported. For example, a special
            // parse type on a 2-byte type fails here, before the sign check runs.
            if (SpecifyParseType != AdapterEnum.SpecialEndianTypes.DEFAULT && AdapterEnum.GetByteCount(DataType) < 4)
            {
                strErr = string.Format("{0}: {1} / {2}", Resource.Resource.SpecifyParseType, AdapterEnum.Text(SpecifyParseType), AdapterEnum.Text(DataType));
                return false;
            }
            if (IsContainNegativeSign && !AdapterEnum.IsSigned(DataType))
            {
                strErr = string.Format("{0}: {1}", Resource.Resource.ContainNegativeSign, AdapterEnum.Text(DataType));
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            InsertDataFormat o = obj as InsertDataFormat;
            // Every setting is compared, and the length strings are compared as exact text, so "2"
            // and "02" differ.
            return o != null && DataContentType == o.DataContentType && EndianType == o.EndianType && DataType == o.DataType
                && SpecifyParseType == o.SpecifyParseType && WriteType == o.WriteType
                && IsContainNegativeSign == o.IsContainNegativeSign && IntegerLen == o.IntegerLen && DecimalLen == o.DecimalLen;
        }

        public override int GetHashCode()
        {
            // Only data type, write type and endianness feed the hash. Formats that are equal
            // under Equals therefore always hash the same, while the other fields can change
            // without changing the hash.
            return (int)DataType ^ ((int)WriteType << 8) ^ ((int)EndianType << 16);
        }
    }
}
