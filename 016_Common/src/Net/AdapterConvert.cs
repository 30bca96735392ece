/*
 * Formats adapter parameters received as byte lists into text, as an IP address or as message
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外部数据转换器参数的格式转换
    /// </summary>
    public static class AdapterConvert
    {
        /// <summary>
        /// 4字节IP转"a.b.c.d"; 字节不足4个时返回空串
        /// </summary>
        public static string BytesToIp(List<byte> listData)
        {
            // Fewer than 4 bytes, or null, give an empty string.
            if (listData == null || listData.Count < 4)
            {
                return string.Empty;
            }
            return string.Join(".", listData.Take(4).Select(b => b.ToString()));
        }

        /// <summary>
        /// 报文字节转文本: ASCII 输入方式转字符, 其余转十六进制("01 0A FF", bSpace=false 时无空格)
        /// </summary>
        public static string BytesToHexStr(List<byte> listData, bool bSpace, AdapterEnum.DataContentTypes dataContentType, AdapterEnum.InputTypes inputType)
        {
            // Null or empty input gives an empty string in either format.
            if (listData == null || listData.Count == 0)
            {
                return string.Empty;
            }
            if (inputType == AdapterEnum.InputTypes.ASCII)
            {
                // Bytes are decoded as ASCII text; bytes above 127 decode to '?'.
                return System.Text.Encoding.ASCII.GetString(listData.ToArray());
            }
            // Two upper-case hex digits per byte, e.g. {0x1F, 0x20} gives "1F 20", or "1F20"
            // without spaces.
            return string.Join(bSpace ? " " : "", listData.Select(b => b.ToString("X2")));
        }
    }
}
