/*
 * Converts between strings, bytes and encodings. It covers hex dumps and hex parsing,
 * zero-terminated byte buffers in the system default encoding, and recovery of text whose UTF-8 or
 * GBK bytes were read back one character per byte. A shared ISO-8859-1 encoding maps chars 0–255
 * to bytes of the same value, which lets UnicodeToUtf8Str and Decode carry raw bytes through a
 * string. It also normalises barcode input (cut at the first zero char, full-width to half-width)
 * and packs IPv4 addresses into a uint with the first octet in the low byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Net;
using System.Text;

namespace Common
{
    /// <summary>
    /// 字符串、字节和编码的转换
    /// 老的服务器把文本按UTF-8(或GBK)字节存在latin1的列里: 读出来的字符串每个字符是一个字节,
    /// Utf8ToUnicode / GbkToUnicode 把它还原, UnicodeToUtf8Str 做相反的转换
    /// </summary>
    public static class StrChg
    {
        /// <summary>
        /// Code page 28591 maps each char 0–255 to the byte of the same value and back, so a string
        /// of such chars carries raw bytes without loss.
        /// </summary>
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        #region 十六进制

        /// <summary>
        /// 字节写成十六进制文本, bSpace时字节之间加空格: "0A 1B" / "0A1B"
        /// </summary>
        public static string BufToStr16(byte[] buf, bool bSpace = true)
        {
            if (buf == null)
            {
                return string.Empty;
            }
            // Three characters per byte covers two hex digits plus a separator.
            StringBuilder sb = new StringBuilder(buf.Length * 3);
            for (int i = 0; i < buf.Length; i++)
            {
                if (bSpace && i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(buf[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 前nMaxLen个字节写成带空格的十六进制文本(日志用, 超长部分不写)
        /// </summary>
        public static string BufToStr16(List<byte> buf, int nMaxLen)
        {
            if (buf == null)
            {
                return string.Empty;
            }
            // A negative nMaxLen is clamped to zero and gives an empty string; e.g. 10 bytes with
            // nMaxLen 4 print only the first four bytes.
            return BufToStr16(buf.Take(Math.Max(0, nMaxLen)).ToArray(), true);
        }

        /// <summary>
        /// 十六进制文本转字节, 空格、'-'和换行被忽略; 末尾不成对的一位丢弃
        /// </summary>
        public static List<byte> Str16ToBuf(string str)
        {
            List<byte> list = new List<byte>();
            if (string.IsNullOrEmpty(str))
            {
                return list;
            }
            StringBuilder hex = new StringBuilder();
            foreach (char c in str)
            {
                // Only hex digits are kept, so every other character is dropped silently, not just
                // spaces, dashes and newlines; e.g. "0A-1B 2" keeps "0A1B2".
                if (Uri.IsHexDigit(c))
                {
                    hex.Append(c);
                }
            }
            // Stepping in pairs while i+1 is in range means an odd leftover digit is never parsed;
            // e.g. "0A1B2" yields 0x0A, 0x1B.
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                list.Add(byte.Parse(hex.ToString(i, 2), NumberStyles.HexNumber));
            }
            return list;
        }

        /// <summary>
        /// GUID文本转16字节; 文本不是GUID时为16个0
        /// </summary>
        public static byte[] StrToGuid(string str)
        {
            Guid guid;
            // ToByteArray uses the Guid's own byte order, with the first three groups
            // little-endian, not the order of the hex text.
            return Guid.TryParse(str, out guid) ? guid.ToByteArray() : new byte[16];
        }

        #endregion

        #region 字节与字符串 (系统默认编码)

        /// <summary>
        /// 字节转字符串; bTrimZero时到第一个0字节为止(C字符串)
        /// </summary>
        public static string ByteToStr(byte[] buf, bool bTrimZero = true)
        {
            if (buf == null)
            {
                return string.Empty;
            }
            if (bTrimZero)
            {
                // Truncation happens before decoding, so anything after the first zero byte is
                // ignored even if it holds text.
                buf = TrimByte(buf);
            }
            // Encoding.Default depends on the platform and the machine's settings, so the same
            // bytes can decode differently on another system.
            return Encoding.Default.GetString(buf);
        }

        public static byte[] StrToByte(string str)
        {
            return Encoding.Default.GetBytes(str ?? string.Empty);
        }

        /// <summary>
        /// 字符串写成定长字节(不足补0, 过长截断)
        /// </summary>
        public static byte[] CharTobyte(char[] chars, int nLength)
        {
            return CharTobyte(new string(chars), nLength);
        }

        public static byte[] CharTobyte(string str, int nLength)
        {
            // A negative length gives an empty array, and the copy stops at the shorter of source
            // and target; e.g. "abc" into 5 bytes gives a,b,c,0,0 and into 2 bytes gives a,b. A
            // multi-byte character can be cut at the limit.
            byte[] buf = new byte[Math.Max(0, nLength)];
            byte[] src = StrToByte(str);
            Array.Copy(src, buf, Math.Min(src.Length, buf.Length));
            return buf;
        }

        /// <summary>
        /// 去掉第一个0字节及其后的内容
        /// </summary>
        public static byte[] TrimByte(byte[] buf)
        {
            if (buf == null)
            {
                return new byte[0];
            }
            // A buffer with no zero is returned as the same array, not a copy; otherwise a new
            // array holds the bytes before the first zero.
            int n = Array.IndexOf(buf, (byte)0);
            if (n < 0)
            {
                return buf;
            }
            byte[] result = new byte[n];
            Array.Copy(buf, result, n);
            return result;
        }

        /// <summary>
        /// 去掉路径里的0字符和两端空白
        /// </summary>
        public static string TrimPath(string str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            int n = str.IndexOf('\0');
            return (n >= 0 ? str.Substring(0, n) : str).Trim();
        }

        #endregion

        #region 编码

        public static byte[] UnicodeToUtf8(string str)
        {
            return Encoding.UTF8.GetBytes(str ?? string.Empty);
        }

        /// <summary>
        /// 文本的UTF-8字节, 每字节一个字符(存进latin1的列)
        /// </summary>
        public static string UnicodeToUtf8Str(string str)
        {
            // E.g. "中" becomes three chars with the values E4, B8 and AD.
            return Latin1.GetString(UnicodeToUtf8(str));
        }

        /// <summary>
        /// UnicodeToUtf8Str的反向; 文本不是这样的字节串(含有大于255的字符或不是有效UTF-8)时原样返回
        /// </summary>
        public static string Utf8ToUnicode(string str)
        {
            // The strict decoder throws on invalid bytes instead of inserting replacement
            // characters, and Decode uses that to detect text that was never UTF-8.
            return Decode(str, new UTF8Encoding(false, true));
        }

        /// <summary>
        /// 每字符一个GBK字节的文本还原; 不是这样的字节串时原样返回
        /// </summary>
        public static string GbkToUnicode(string str)
        {
            Encoding gbk;
            try
            {
                // Code page 936 may be unavailable, for example on .NET Core without a registered
                // encoding provider; the text is then returned unchanged.
                gbk = Encoding.GetEncoding(936, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            }
            catch (Exception)
            {
                return str;
            }
            return Decode(str, gbk);
        }

        static string Decode(string str, Encoding enc)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str ?? string.Empty;
            }
            // A char above 0xFF cannot come from a byte-per-char string, so the text is treated as
            // already decoded.
            foreach (char c in str)
            {
                if (c > 0xFF)
                {
                    return str;
                }
            }
            try
            {
                // Latin1 turns each char back into its byte before the real decode; plain ASCII
                // comes out unchanged because it is valid in both encodings.
                return enc.GetString(Latin1.GetBytes(str));
            }
            catch (DecoderFallbackException)
            {
                return str;
            }
        }

        /// <summary>
        /// 条码整理: 去掉0字符及其后的内容和两端空白
        /// </summary>
        public static string ChangeBarcode(string str)
        {
            return TrimPath(str);
        }

        /// <summary>
        /// 全角符号换成半角(全角空格换成空格), 使输入的条码与库中的一致
        /// </summary>
        public static string ChgSymbol(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str ?? string.Empty;
            }
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                if (c == '\u3000')
                {
                    sb.Append(' ');
                }
                else if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    // Full-width U+FF01..U+FF5E lies exactly 0xFEE0 above ASCII 0x21..0x7E; e.g.
                    // U+FF21 (full-width A) minus 0xFEE0 gives 0x41 'A'.
                    sb.Append((char)(c - 0xFEE0));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        #endregion

        #region IP

        /// <summary>
        /// 整数IP转文本, 低字节为第一段: 0x0100A8C0 为 "192.168.0.1"
        /// </summary>
        public static string GetIpFromUint32(uint ip)
        {
            // BitConverter uses the machine's byte order; on little-endian hardware the low byte
            // becomes the first octet, as in the example above.
            return new IPAddress(BitConverter.GetBytes(ip)).ToString();
        }

        /// <summary>
        /// GetIpFromUint32的反向; 不是IP时为0
        /// </summary>
        public static uint GetIpFromStr(string str)
        {
            IPAddress ip;
            if (string.IsNullOrWhiteSpace(str) || !IPAddress.TryParse(str.Trim(), out ip) || ip.GetAddressBytes().Length != 4)
            {
                return 0;
            }
            return BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
        }

        #endregion
    }
}
