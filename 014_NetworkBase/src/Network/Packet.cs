/*
 * Defines one frame layout shared by both ends, with the primitives to write and read it. Encode
 * writes the 18-byte header, and EncodeTail back-fills the length and appends a 16-bit checksum,
 * so anything written between EncodeHead and EncodeTail becomes the frame's data. Decode mirrors
 * this with DecodeHead and DecodeTail. The static EncodeValue and DecodeValue overloads convert
 * numbers, big-endian by default. CheckPacket validates a frame at the start of a buffer without
 * creating an object. EncodeHead and EncodeTail must be called in that order on the same object
 * and list.
 */
using System;
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 网络帧基类，终端机(客户端)与中位机两端共用，帧格式只在此处定义。
    /// 帧格式(多字节值默认高字节在前):
    ///   0  u16 MsgLen   整帧字节数(含帧头、帧尾)
    ///   2  u8  Head     HEAD_CMD(0xA5) = 1字节命令帧，HEAD_CMD_EX(0xA6) = 2字节命令帧
    ///   3  u16 CmdEx    命令；2字节命令的回应 = 命令 | 0x8000，1字节命令的回应 = 命令 | 0x80(登录回应 0x80)
    ///   5  u8  DevType
    ///   6  u16 DevID
    ///   8  u8  UnitID
    ///   9  u16 ChlID
    ///   11 u32 Result   回应结果，0 = 成功
    ///   15 u16 SubIndex 分包序号，从0开始
    ///   17 u8  SubFlag  0 = 完整帧或最后一帧，1 = 后面还有分包
    ///   18 ...          数据
    ///   尾 u16 校验和    前面所有字节之和
    /// </summary>
    public class Packet
    {
        public const byte HEAD_CMD = 0xA5;
        public const byte HEAD_CMD_EX = 0xA6;
        /// <summary>帧头长度</summary>
        public const int HeadLen = 18;
        /// <summary>帧尾长度(校验和)</summary>
        public const int TailLen = 2;

        /// <summary>
        /// Stays HEAD_CMD unless DecodeHead or a subclass changes it, because Head has no setter.
        /// </summary>
        protected byte _head = HEAD_CMD;
        protected ushort _msgLen;
        protected ushort _cmdEx;
        protected byte _devType;
        protected ushort _devID;
        protected byte _unitID;
        protected ushort _chlID;
        protected uint _result;
        protected ushort _subIndex;
        protected byte _subFlag;

        /// <summary>EncodeHead 在 data 中的起始位置，EncodeTail 据此回填长度和校验</summary>
        private int _encodePos;

        public ushort MsgLen { get { return _msgLen; } set { _msgLen = value; } }
        /// <summary>帧头类型：HEAD_CMD 或 HEAD_CMD_EX</summary>
        public byte Head { get { return _head; } }
        public ushort CmdEx { get { return _cmdEx; } set { _cmdEx = value; } }
        public byte DevType { get { return _devType; } set { _devType = value; } }
        public ushort DevID { get { return _devID; } set { _devID = value; } }
        /// <summary>设备UID = DevType*10000 + DevID (Common.ValueValidate.MakeDevUid)</summary>
        public uint DevUid
        {
            get { return Common.ValueValidate.MakeDevUid(_devType, _devID); }
            set { _devType = Common.ValueValidate.GetDevTypeFromDevUid(value); _devID = Common.ValueValidate.GetDevIDFromDevUid(value); }
        }
        public byte UnitID { get { return _unitID; } set { _unitID = value; } }
        public ushort ChlID { get { return _chlID; } set { _chlID = value; } }
        public uint ResultEx { get { return _result; } set { _result = value; } }
        /// <summary>
        /// Result reads the same 32 bits as an int, so codes of 0x80000000 and above come out
        /// negative.
        /// </summary>
        public int Result { get { return (int)_result; } set { _result = (uint)value; } }
        public string ResultStr
        {
            // Zero reads as success, and any other code is shown in hex, so 31 appears as
            // 失败(0x1F).
            get { return _result == 0 ? "成功" : string.Format("失败(0x{0:X})", _result); }
        }

        public virtual void Encode(List<byte> data)
        {
            // The base frame has no data, so it encodes as 20 bytes (header then checksum) with
            // MsgLen 0x0014.
            EncodeHead(data);
            EncodeTail(data);
        }

        /// <summary>
        /// 返回解析的字节数，小于0为失败
        /// </summary>
        public virtual int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            // DecodeTail returns _msgLen - index, so on success this sum is always _msgLen, and
            // the caller can drop exactly one frame even if some payload bytes were not parsed.
            return index + result;
        }

        public void EncodeHead(List<byte> data)
        {
            // Remembering the start lets a frame be appended after other bytes already in the
            // list, and EncodeTail measures and sums from this position.
            _encodePos = data.Count;
            EncodeValue(data, (ushort)0);   //长度在EncodeTail中回填
            EncodeValue(data, _head);
            EncodeValue(data, _cmdEx);
            EncodeValue(data, _devType);
            EncodeValue(data, _devID);
            EncodeValue(data, _unitID);
            EncodeValue(data, _chlID);
            EncodeValue(data, _result);
            EncodeValue(data, _subIndex);
            EncodeValue(data, _subFlag);
        }

        public void EncodeTail(List<byte> data)
        {
            // The length counts from the frame start through the checksum still to be written, so
            // 18 header bytes plus 10 data bytes plus 2 gives 30. The length is stored before
            // summing because the checksum covers the length bytes.
            int nLen = data.Count - _encodePos + TailLen;
            if (nLen > ushort.MaxValue)
                throw new ArgumentException(string.Format("帧长度{0}超出范围", nLen));
            _msgLen = (ushort)nLen;
            data[_encodePos] = (byte)(_msgLen >> 8);
            data[_encodePos + 1] = (byte)_msgLen;
            // The ushort sum wraps modulo 65536 and is appended big-endian as the last two bytes.
            ushort sum = 0;
            for (int i = _encodePos; i < data.Count; i++)
                sum += data[i];
            EncodeValue(data, sum);
        }

        /// <summary>
        /// 返回帧头长度，小于0为失败：-1 数据不足，-2 帧头错误，-3 长度错误
        /// </summary>
        public int DecodeHead(byte[] data)
        {
            // A frame is at least 20 bytes (header plus checksum), so shorter input is rejected
            // before any read.
            if (data == null || data.Length < HeadLen + TailLen)
                return -1;
            int index = 0;
            index += DecodeValue(data, index, ref _msgLen);
            // The head byte is checked in place before it is read, so a stray byte at offset 2
            // fails at once with -2.
            if (data[index] != HEAD_CMD && data[index] != HEAD_CMD_EX)
                return -2;
            index += DecodeValue(data, index, ref _head);
            // _msgLen has already been read and keeps its value even on failure, like any field
            // read before an error.
            if (_msgLen < HeadLen + TailLen)
                return -3;
            index += DecodeValue(data, index, ref _cmdEx);
            index += DecodeValue(data, index, ref _devType);
            index += DecodeValue(data, index, ref _devID);
            index += DecodeValue(data, index, ref _unitID);
            index += DecodeValue(data, index, ref _chlID);
            index += DecodeValue(data, index, ref _result);
            index += DecodeValue(data, index, ref _subIndex);
            index += DecodeValue(data, index, ref _subFlag);
            // Always 18 here, equal to HeadLen.
            return index;
        }

        /// <summary>
        /// 校验帧尾，返回从 index 到帧结束的字节数(未解析的数据一并跳过)，小于0为失败：
        /// -3 数据不足一帧，-4 数据越过帧尾，-5 校验错误
        /// </summary>
        public int DecodeTail(byte[] data, int index)
        {
            // Here -3 means the buffer is shorter than the frame length, which differs from the -3
            // of DecodeHead and from the -4 that CheckPacket returns for the same condition.
            if (data.Length < _msgLen)
                return -3;
            int nTailPos = _msgLen - TailLen;
            // If payload decoding moved index past the checksum position, the result is -4.
            if (index > nTailPos)
                return -4;
            ushort sum = 0;
            // The sum starts at data[0], so data must begin at the frame start, and bytes past
            // _msgLen are ignored.
            for (int i = 0; i < nTailPos; i++)
                sum += data[i];
            ushort sumRec = 0;
            DecodeValue(data, nTailPos, ref sumRec);
            if (sum != sumRec)
                return -5;
            return _msgLen - index;
        }

        #region 帧数据的静态方法
        /// <summary>
        /// 取帧长度，数据不足2字节返回0
        /// </summary>
        public static ushort GetMsgLenFromData(List<byte> data)
        {
            if (data == null || data.Count < 2)
                return 0;
            // The length is big-endian in bytes 0 and 1, so 00 14 gives 20.
            return (ushort)((data[0] << 8) | data[1]);
        }

        /// <summary>
        /// 取帧头类型 HEAD_CMD / HEAD_CMD_EX，数据不足返回0
        /// </summary>
        public static byte GetHeadFromData(List<byte> data)
        {
            if (data == null || data.Count < 3)
                return 0;
            return data[2];
        }

        public static ushort GetCmdExFromData(byte[] data)
        {
            // There is no length check, so fewer than 5 bytes throws an index exception.
            return (ushort)((data[3] << 8) | data[4]);
        }

        public static ushort GetCmdExFromData(List<byte> data)
        {
            return (ushort)((data[3] << 8) | data[4]);
        }

        /// <summary>
        /// 检查 data 开头是否是一个完整正确的帧：0 正确，-1 数据不足帧头，-2 帧头错误，-3 长度错误，
        /// -4 数据不足一帧，-5 校验错误
        /// </summary>
        public static int CheckPacket(List<byte> data)
        {
            // Runs the same checks as DecodeHead and DecodeTail on a list without changing any
            // object. Bytes after the frame are allowed, so a buffer holding several frames passes
            // for its first frame.
            if (data == null || data.Count < HeadLen + TailLen)
                return -1;
            if (data[2] != HEAD_CMD && data[2] != HEAD_CMD_EX)
                return -2;
            int nLen = GetMsgLenFromData(data);
            if (nLen < HeadLen + TailLen)
                return -3;
            if (nLen > data.Count)
                return -4;
            ushort sum = 0;
            for (int i = 0; i < nLen - TailLen; i++)
                sum += data[i];
            // The stored checksum is read big-endian from the last two bytes of the frame, not of
            // the list.
            ushort sumRec = (ushort)((data[nLen - 2] << 8) | data[nLen - 1]);
            return sum == sumRec ? 0 : -5;
        }

        private static void Put(List<byte> data, byte[] buf, bool bBigEndian)
        {
            // BitConverter uses the machine's byte order, so the bytes are reversed when that
            // differs from the wanted order. On a little-endian machine, 0x1234 written big-endian
            // becomes 12 34, and written little-endian it stays 34 12.
            if (bBigEndian == BitConverter.IsLittleEndian)
                Array.Reverse(buf);
            data.AddRange(buf);
        }

        private static byte[] Take(byte[] data, int index, int nLen, bool bBigEndian)
        {
            byte[] buf = new byte[nLen];
            Array.Copy(data, index, buf, 0, nLen);
            if (bBigEndian == BitConverter.IsLittleEndian)
                Array.Reverse(buf);
            return buf;
        }

        /// <summary>
        /// The single-byte overloads ignore bBigEndian because one byte has no order.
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
        /// <summary>字节数组原样写入</summary>
        public static void EncodeValue(List<byte> data, byte[] v, bool bBigEndian = true) { if (v != null) data.AddRange(v); }

        /// <summary>
        /// Each DecodeValue returns the number of bytes it consumed so the caller can advance
        /// index. None checks bounds, so reading past the array throws.
        /// </summary>
        public static int DecodeValue(byte[] data, int index, ref byte v, bool bBigEndian = true) { v = data[index]; return 1; }
        public static int DecodeValue(byte[] data, int index, ref sbyte v, bool bBigEndian = true) { v = (sbyte)data[index]; return 1; }
        public static int DecodeValue(byte[] data, int index, ref bool v, bool bBigEndian = true) { v = data[index] != 0; return 1; }
        public static int DecodeValue(byte[] data, int index, ref short v, bool bBigEndian = true) { v = BitConverter.ToInt16(Take(data, index, 2, bBigEndian), 0); return 2; }
        public static int DecodeValue(byte[] data, int index, ref ushort v, bool bBigEndian = true) { v = BitConverter.ToUInt16(Take(data, index, 2, bBigEndian), 0); return 2; }
        public static int DecodeValue(byte[] data, int index, ref int v, bool bBigEndian = true) { v = BitConverter.ToInt32(Take(data, index, 4, bBigEndian), 0); return 4; }
        public static int DecodeValue(byte[] data, int index, ref uint v, bool bBigEndian = true) { v = BitConverter.ToUInt32(Take(data, index, 4, bBigEndian), 0); return 4; }
        public static int DecodeValue(byte[] data, int index, ref long v, bool bBigEndian = true) { v = BitConverter.ToInt64(Take(data, index, 8, bBigEndian), 0); return 8; }
        public static int DecodeValue(byte[] data, int index, ref ulong v, bool bBigEndian = true) { v = BitConverter.ToUInt64(Take(data, index, 8, bBigEndian), 0); return 8; }
        public static int DecodeValue(byte[] data, int index, ref float v, bool bBigEndian = true) { v = BitConverter.ToSingle(Take(data, index, 4, bBigEndian), 0); return 4; }
        public static int DecodeValue(byte[] data, int index, ref double v, bool bBigEndian = true) { v = BitConverter.ToDouble(Take(data, index, 8, bBigEndian), 0); return 8; }
        /// <summary>按 v 的长度原样读出</summary>
        public static int DecodeValue(byte[] data, int index, ref byte[] v, bool bBigEndian = true) { Array.Copy(data, index, v, 0, v.Length); return v.Length; }
        #endregion
    }
}
