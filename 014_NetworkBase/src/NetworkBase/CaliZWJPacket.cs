/*
 * Frames calibration messages exchanged with the middle-level unit. A frame is a 0x5A head byte,
 * an optional version byte, a command byte, a 16-bit length, a 32-bit session ID, a body supplied
 * by subclasses, and a trailing CRC-32. Encode and Decode handle the frame and call the virtual
 * EncodeBody/DecodeBody hooks, which request subclasses fill in directly. Reply subclasses go
 * through CaliBasePacketResp, which handles the result byte and then calls EncodeData/DecodeData.
 * Several subclasses share the count-plus-entries map format in
 * CaliPacketZWJOccupy.EncodeMap/DecodeMap.
 */
using System;
using System.Collections.Generic;

namespace NetworkBase
{
    /// <summary>
    /// 中位机校准包(由 ProtocCali.CaliValue / TPacketCali.Buf 携带，回应在 ProtocCaliResp.CaliValue / TRespCali.Buf)。
    /// 格式(多字节值低字节在前):
    ///   版本0: 0 u8 0x5A  1 u8 版本(0)  2 u8 命令(CmdIDEx2)  3 u16 包长(含CRC)  5 u32 会话ID  9 ... 数据
    ///   版本1: 0 u8 0x5A  1 u8 命令     2 u16 包长          4 u32 会话ID  8 ... 数据
    ///   尾 u32 CRC32(前面所有字节)
    /// 请求都用版本0。回应的数据: 版本0先带1字节结果; 版本1不带, 结果是外层帧的结果(resultVersion_1)。
    /// </summary>
    public class CaliZWJPacket
    {
        public const byte HEAD = 0x5A;

        /// <summary>
        /// This value selects the layout on both sides: 0 writes and reads the version byte, and
        /// any other value omits it. When it starts at 0, Decode overwrites it with the version
        /// byte found in the frame.
        /// </summary>
        protected byte _protocolVersion;
        protected byte _cmdIDEx2;
        protected uint _sessionID;
        /// <summary>
        /// Only the pass-through subclasses encode this message, as their body.
        /// </summary>
        protected CaliXWJPacket _xwjMsg;

        public byte ProtocolVersion { get { return _protocolVersion; } set { _protocolVersion = value; } }
        public byte CmdIDEx2 { get { return _cmdIDEx2; } set { _cmdIDEx2 = value; } }
        public uint SessionID { get { return _sessionID; } set { _sessionID = value; } }

        /// <summary>
        /// 透传给下位机的包；只有透传包带它
        /// </summary>
        public void SetXWJMsg(CaliXWJPacket xwjMsg)
        {
            _xwjMsg = xwjMsg;
        }

        public void Encode(List<byte> data)
        {
            // nStart lets data already hold earlier bytes; the length and CRC are computed only
            // from this frame's own start.
            int nStart = data.Count;
            Network.Packet.EncodeValue(data, HEAD);
            if (_protocolVersion == 0)
            {
                Network.Packet.EncodeValue(data, _protocolVersion);
            }
            Network.Packet.EncodeValue(data, _cmdIDEx2);
            int nLenPos = data.Count;
            // This is a placeholder length, patched once the body size is known.
            Network.Packet.EncodeValue(data, (ushort)0, false);
            Network.Packet.EncodeValue(data, _sessionID, false);
            EncodeBody(data);
            // The length counts the whole frame, including the four CRC bytes not yet appended.
            // With version 0 and an empty body the header is 1+1+1+2+4 = 9 bytes, plus 4 gives 13.
            // Version 1 omits the version byte and gives 12.
            ushort nLen = (ushort)(data.Count - nStart + 4);
            // The length is patched low byte first, matching the little-endian layout of the other
            // multi-byte fields.
            data[nLenPos] = (byte)nLen;
            data[nLenPos + 1] = (byte)(nLen >> 8);
            // The CRC covers everything from the head byte through the body, including the patched
            // length, so it must be computed after the patch.
            Network.Packet.EncodeValue(data, CRC32(data, nStart, data.Count - nStart), false);
        }

        /// <summary>
        /// 返回解析的字节数，小于0为失败
        /// </summary>
        public int Decode(byte[] data)
        {
            try
            {
                // Null input, buffers under 6 bytes and a wrong head byte are rejected with -1
                // before any field is read.
                if (data == null || data.Length < 6 || data[0] != HEAD)
                {
                    return -1;
                }
                int index = 1;
                // An instance left at version 0 reads the byte after the head as the version. One
                // preset to 1 treats that byte as the command.
                if (_protocolVersion == 0)
                {
                    index += Network.Packet.DecodeValue(data, index, ref _protocolVersion);
                }
                index += Network.Packet.DecodeValue(data, index, ref _cmdIDEx2);
                ushort nLen = 0;
                index += Network.Packet.DecodeValue(data, index, ref nLen, false);
                index += Network.Packet.DecodeValue(data, index, ref _sessionID, false);
                // The declared length must fit in the buffer and leave room for the header just
                // read plus 4 CRC bytes. Bytes beyond nLen are left alone, and the returned nLen
                // tells the caller where this frame ends.
                if (nLen > data.Length || nLen < index + 4)
                {
                    return -1;
                }
                // The body ends 4 bytes before nLen, so the CRC is never handed to DecodeBody;
                // CheckCRC32 is the routine that verifies it.
                DecodeBody(data, index, nLen - 4);
                return nLen;
            }
            catch (Exception)
            {
                // Any exception while reading, such as a field running past the buffer end, is
                // reported as -1, the same as the explicit checks.
                return -1;
            }
        }

        protected virtual void EncodeBody(List<byte> data)
        {
        }

        /// <summary>
        /// 解析 [index, end) 之间的数据
        /// </summary>
        protected virtual void DecodeBody(byte[] data, int index, int end)
        {
        }

        public static bool CheckHeader_V0(byte[] buf)
        {
            // 9 bytes is the full version-0 header (head, version, command, length, session ID).
            // The declared length must equal the buffer length exactly, so a buffer holding more
            // than one frame fails.
            return buf.Length >= 9 && buf[0] == HEAD && buf[1] == 0 && (buf[3] | (buf[4] << 8)) == buf.Length;
        }

        public static bool CheckHeader_V1(byte[] buf)
        {
            // Version 1 has no version byte, so the length sits at offsets 2 and 3 and the minimum
            // size is 8.
            return buf.Length >= 8 && buf[0] == HEAD && (buf[2] | (buf[3] << 8)) == buf.Length;
        }

        public static bool CheckCRC32(byte[] buf)
        {
            if (buf.Length < 4)
            {
                return false;
            }
            uint crc = CRC32(buf, 0, buf.Length - 4);
            // The stored CRC is accepted if it matches either the machine-order read by
            // BitConverter or the explicit little-endian assembly. On a little-endian machine both
            // give the same number.
            return crc == BitConverter.ToUInt32(buf, buf.Length - 4) || crc == (uint)(buf[buf.Length - 4] | (buf[buf.Length - 3] << 8) | (buf[buf.Length - 2] << 16) | (buf[buf.Length - 1] << 24));
        }

        public static uint CRC32(IList<byte> data, int start, int count)
        {
            // This is the common reflected CRC-32 (polynomial 0xEDB88320, all-ones start, final
            // inversion), the variant zlib uses. An empty range yields 0. Taking IList lets it run
            // over the List being built in Encode and over the byte arrays in CheckCRC32.
            uint crc = 0xFFFFFFFF;
            for (int i = start; i < start + count; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }

    /// <summary>
    /// 透传下位机消息
    /// </summary>
    public class CaliPacketZWJMsgTransmit : CaliZWJPacket
    {
        protected byte[] _xwjBuffer = new byte[0];

        /// <summary>收到的下位机包</summary>
        public byte[] GetXwjMsgBuffer()
        {
            return _xwjBuffer;
        }

        protected override void EncodeBody(List<byte> data)
        {
            // Without a message set by SetXWJMsg the body is empty, and the frame carries only its
            // header and CRC.
            if (null != _xwjMsg)
            {
                _xwjMsg.Encode(data);
            }
        }

        protected override void DecodeBody(byte[] data, int index, int end)
        {
            // The body bytes are kept raw for the caller to parse as a lower-level packet. An
            // empty body gives an empty array, not null.
            _xwjBuffer = new byte[Math.Max(0, end - index)];
            Array.Copy(data, index, _xwjBuffer, 0, _xwjBuffer.Length);
        }
    }

    /// <summary>
    /// 查询设备(子盒)工作状态
    /// </summary>
    public class CaliPacketZWJCheckWork : CaliZWJPacket
    {
    }

    /// <summary>
    /// 查询被占用的下位机通道
    /// </summary>
    public class CaliPacketZWJCheckOccupy : CaliZWJPacket
    {
    }

    /// <summary>
    /// 占用(1)或释放(0)下位机通道: SubDevChlID 每项 = (8个通道一组的组号, 通道位)
    /// </summary>
    public class CaliPacketZWJOccupy : CaliZWJPacket
    {
        public byte Occupy;
        public Dictionary<int, byte> SubDevChlID = new Dictionary<int, byte>();

        protected override void EncodeBody(List<byte> data)
        {
            Network.Packet.EncodeValue(data, Occupy);
            EncodeMap(data, SubDevChlID);
        }

        protected override void DecodeBody(byte[] data, int index, int end)
        {
            index += Network.Packet.DecodeValue(data, index, ref Occupy);
            SubDevChlID = DecodeMap(data, index, end);
        }

        /// <summary>
        /// Shared wire format: a 16-bit entry count, then for each entry a 16-bit key and a
        /// one-byte value. For example, {0: 0x0F, 1: 0x01} becomes 02 00, 00 00 0F, 01 00 01. A
        /// null map writes only a count of 0.
        /// </summary>
        internal static void EncodeMap(List<byte> data, Dictionary<int, byte> map)
        {
            Network.Packet.EncodeValue(data, (ushort)(map == null ? 0 : map.Count), false);
            if (map == null)
            {
                return;
            }
            foreach (KeyValuePair<int, byte> kv in map)
            {
                // Keys are cast to ushort, so only keys from 0 to 65535 keep their value.
                Network.Packet.EncodeValue(data, (ushort)kv.Key, false);
                Network.Packet.EncodeValue(data, kv.Value);
            }
        }

        internal static Dictionary<int, byte> DecodeMap(byte[] data, int index, int end)
        {
            Dictionary<int, byte> map = new Dictionary<int, byte>();
            // With fewer than 2 bytes left there is no count field, and an empty map is returned
            // instead of failing.
            if (index + 2 > end)
            {
                return map;
            }
            ushort nCount = 0;
            index += Network.Packet.DecodeValue(data, index, ref nCount, false);
            // Reading stops once fewer than 3 bytes remain, so a count larger than the data yields
            // only the complete entries. A repeated key keeps its last value.
            for (int i = 0; i < nCount && index + 3 <= end; i++)
            {
                ushort key = 0;
                byte value = 0;
                index += Network.Packet.DecodeValue(data, index, ref key, false);
                index += Network.Packet.DecodeValue(data, index, ref value);
                map[key] = value;
            }
            return map;
        }
    }

    /// <summary>
    /// 中位机校准回应基类: 版本0数据前带1字节结果，版本1的结果是外层帧的结果
    /// </summary>
    public class CaliBasePacketResp : CaliZWJPacket
    {
        protected byte _result;
        /// <summary>外层帧的结果(版本1)</summary>
        public uint resultVersion_1;

        /// <summary>0 = 成功</summary>
        public int Result
        {
            // Version 1 reports the outer frame's result; version 0 reports the byte read from the
            // body.
            get { return _protocolVersion == 1 ? (int)resultVersion_1 : _result; }
            // Both stores are written so the value reads back the same under either version.
            // _result keeps only the low byte, so 300 becomes 44.
            set { _result = (byte)value; resultVersion_1 = (uint)value; }
        }

        protected override void EncodeBody(List<byte> data)
        {
            // Only version 0 puts the result byte ahead of the data.
            if (_protocolVersion == 0)
            {
                Network.Packet.EncodeValue(data, _result);
            }
            EncodeData(data);
        }

        protected override void DecodeBody(byte[] data, int index, int end)
        {
            // An empty version-0 body leaves _result unchanged instead of reading past the end.
            if (_protocolVersion == 0 && index < end)
            {
                index += Network.Packet.DecodeValue(data, index, ref _result);
            }
            DecodeData(data, index, end);
        }

        protected virtual void EncodeData(List<byte> data)
        {
        }

        protected virtual void DecodeData(byte[] data, int index, int end)
        {
        }
    }

    /// <summary>
    /// 透传下位机消息回应: 数据是下位机的回应包
    /// </summary>
    public class CaliPacketZWJMsgTransmitResp : CaliBasePacketResp
    {
        protected byte[] _xwjBuffer = new byte[0];

        public byte[] GetXwjMsgBuffer()
        {
            return _xwjBuffer;
        }

        protected override void EncodeData(List<byte> data)
        {
            if (null != _xwjMsg)
            {
                _xwjMsg.Encode(data);
            }
        }

        protected override void DecodeData(byte[] data, int index, int end)
        {
            _xwjBuffer = new byte[Math.Max(0, end - index)];
            Array.Copy(data, index, _xwjBuffer, 0, _xwjBuffer.Length);
        }
    }

    /// <summary>
    /// 查询工作状态回应: DevWorkStatusList 每项 = (子盒序号从0起, 工作状态 非0=工作中)
    /// </summary>
    public class CaliPacketZWJCheckWorkResp : CaliBasePacketResp
    {
        public Dictionary<int, byte> DevWorkStatusList = new Dictionary<int, byte>();

        protected override void EncodeData(List<byte> data)
        {
            // The work-status list reuses the occupy map format: a count, then (box index, status)
            // entries.
            CaliPacketZWJOccupy.EncodeMap(data, DevWorkStatusList);
        }

        protected override void DecodeData(byte[] data, int index, int end)
        {
            DevWorkStatusList = CaliPacketZWJOccupy.DecodeMap(data, index, end);
        }
    }

    /// <summary>
    /// 占用/释放回应
    /// </summary>
    public class CaliPacketZWJOccupyResp : CaliBasePacketResp
    {
    }

    /// <summary>
    /// 查询占用回应: SubDevChlID 每项 = (8个通道一组的组号, 占用位)
    /// </summary>
    public class CaliPacketZWJCheckOccupyResp : CaliBasePacketResp
    {
        public Dictionary<int, byte> SubDevChlID = new Dictionary<int, byte>();

        protected override void EncodeData(List<byte> data)
        {
            CaliPacketZWJOccupy.EncodeMap(data, SubDevChlID);
        }

        protected override void DecodeData(byte[] data, int index, int end)
        {
            SubDevChlID = CaliPacketZWJOccupy.DecodeMap(data, index, end);
        }
    }
}
