/*
 * Appends primitive values to a byte list, and reads them back from an index that each decode
 * advances. Multi-byte values go through BitConverter, which uses the machine's byte order; they
 * are reversed when the requested order differs from it. Big-endian is the default on both sides.
 * Every read goes through Take, which checks bounds before copying, so a failed decode throws and
 * leaves idx unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 二进制报文的编解码: 数值按bBigEndian选择大端(网络字节序)或小端, 解码时idx前移
    /// </summary>
    public class EncodeDecodeBase
    {
        #region 编码
        /// <summary>
        /// Single-byte overloads ignore bBigEndian; a bool is written as 1 or 0.
        /// </summary>
        public static void EncodeValue(List<byte> data, byte v, bool bBigEndian = true) { data.Add(v); }
        public static void EncodeValue(List<byte> data, sbyte v, bool bBigEndian = true) { data.Add((byte)v); }
        public static void EncodeValue(List<byte> data, bool v, bool bBigEndian = true) { data.Add((byte)(v ? 1 : 0)); }
        public static void EncodeValue(List<byte> data, short v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }
        public static void EncodeValue(List<byte> data, ushort v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }
        public static void EncodeValue(List<byte> data, int v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }
        public static void EncodeValue(List<byte> data, uint v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }
        public static void EncodeValue(List<byte> data, long v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }
        public static void EncodeValue(List<byte> data, ulong v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }
        public static void EncodeValue(List<byte> data, float v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }
        public static void EncodeValue(List<byte> data, double v, bool bBigEndian = true) { Put(data, BitConverter.GetBytes(v), bBigEndian); }

        /// <summary>
        /// 写入字节块; nLen大于0时写定长(不足补0, 多余截掉), 否则整块写入
        /// </summary>
        public static void EncodeValue(List<byte> data, byte[] buf, int nLen)
        {
            // Null is treated as an empty block, so a fixed length then writes all zeros. Example:
            // nLen 4 with {1,2} writes 1,2,0,0; with six bytes, only the first four are written.
            buf = buf ?? new byte[0];
            if (nLen <= 0)
            {
                data.AddRange(buf);
                return;
            }
            for (int i = 0; i < nLen; i++)
            {
                data.Add(i < buf.Length ? buf[i] : (byte)0);
            }
        }

        private static void Put(List<byte> data, byte[] buf, bool bBigEndian)
        {
            // Reverses when the target order is not the machine's. On a little-endian machine,
            // ushort 0x1234 is written as 0x12,0x34 big-endian and 0x34,0x12 little-endian.
            if (bBigEndian == BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            data.AddRange(buf);
        }
        #endregion

        #region 解码
        private static byte[] Take(IList<byte> data, ref int idx, int nLen, bool bBigEndian)
        {
            // A negative idx or length, or a range past the end, throws
            // ArgumentOutOfRangeException.
            if (idx < 0 || nLen < 0 || idx + nLen > data.Count)
            {
                throw new ArgumentOutOfRangeException("idx", string.Format("解码越界:{0}+{1}>{2}", idx, nLen, data.Count));
            }
            byte[] buf = new byte[nLen];
            for (int i = 0; i < nLen; i++)
            {
                buf[i] = data[idx + i];
            }
            idx += nLen;
            // Reversing after the copy turns wire order into machine order for BitConverter,
            // mirroring Put.
            if (bBigEndian == BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        /// <summary>
        /// Order is irrelevant for one byte, so false is passed.
        /// </summary>
        public static byte DecodeByte(IList<byte> data, ref int idx) { return Take(data, ref idx, 1, false)[0]; }
        public static short DecodeInt16(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToInt16(Take(data, ref idx, 2, bBigEndian), 0); }
        public static ushort DecodeUInt16(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToUInt16(Take(data, ref idx, 2, bBigEndian), 0); }
        public static int DecodeInt32(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToInt32(Take(data, ref idx, 4, bBigEndian), 0); }
        public static uint DecodeUInt32(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToUInt32(Take(data, ref idx, 4, bBigEndian), 0); }
        public static long DecodeInt64(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToInt64(Take(data, ref idx, 8, bBigEndian), 0); }
        public static ulong DecodeUInt64(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToUInt64(Take(data, ref idx, 8, bBigEndian), 0); }
        public static float DecodeFloat(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToSingle(Take(data, ref idx, 4, bBigEndian), 0); }
        public static double DecodeDouble(IList<byte> data, ref int idx, bool bBigEndian = true) { return BitConverter.ToDouble(Take(data, ref idx, 8, bBigEndian), 0); }

        /// <summary>
        /// 取nLen个字节(原顺序)
        /// </summary>
        public static byte[] DecodeBuf(IList<byte> data, ref int idx, int nLen)
        {
            // Passing the machine's own order makes Take's reverse condition false, so the bytes
            // keep wire order.
            return Take(data, ref idx, nLen, !BitConverter.IsLittleEndian);
        }

        /// <summary>
        /// 取nLen个字节(原顺序), 不足时取到末尾
        /// </summary>
        public static byte[] DecodeBuff(IList<byte> data, ref int idx, int nLen)
        {
            // Clamps the length to what remains: with 10 bytes, idx 8 and nLen 5, two bytes are
            // taken. An idx past the end still clamps to 0, and Take then throws.
            return DecodeBuf(data, ref idx, Math.Max(0, Math.Min(nLen, data.Count - idx)));
        }

        /// <summary>
        /// 从nIndex处解出一个字节, 返回用掉的字节数
        /// </summary>
        public static int DecodeValue(IList<byte> data, int nIndex, ref byte v)
        {
            // nIndex is a copy, so the caller's index doesn't move; the caller adds the returned
            // count itself.
            v = DecodeByte(data, ref nIndex);
            return 1;
        }

        /// <summary>
        /// 从nIndex处填满v(按v的长度), 返回用掉的字节数
        /// </summary>
        public static int DecodeValue(IList<byte> data, int nIndex, ref byte[] v)
        {
            // v must already be allocated: its length sets how many bytes are read, and it is
            // replaced by a new array rather than filled in place.
            v = DecodeBuf(data, ref nIndex, v.Length);
            return v.Length;
        }
        #endregion
    }
}
