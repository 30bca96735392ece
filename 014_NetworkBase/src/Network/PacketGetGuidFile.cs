/*
 * Defines the frames for fetching a file by its 16-byte GUID and for fetching a simulation step
 * file, each request paired with its response. A request (PacketGetZwjFileInfo or
 * PacketGetSimInfo) is a PacketSendEx; its answer is a PacketRespEx whose command is the request
 * code with 0x8000 set. File bytes arrive in one or more PacketGetGuidFileData segments, each
 * carrying the total length and its own offset, so a receiver appends segments until IsLast is
 * true. Every Decode reads the head, then the body fields in the order Encode wrote them, then the
 * tail, and returns the total byte count or the first negative code met.
 */
using System;
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 从中位机下载工步引用的GUID文件(条件.cnd、设置条件.step)：请求帧带文件GUID。
    /// 中位机以一个或多个 PacketGetGuidFileData 回应文件内容，ResultEx 不为0表示没有该文件。
    /// (命令码取在 BTSCS.PacketCS 已用的最大码 240 之后)
    /// </summary>
    public class PacketGetZwjFileInfo : PacketSendEx
    {
        /// <summary>
        /// 241 continues the command numbering; the codes after it here are 242 for simulation
        /// info, 243 to 247 for the temperature box and 248 for the server log, so a new command
        /// must take a code not yet used.
        /// </summary>
        public const ushort CMD_GET_ZWJ_FILE_INFO = (ushort)241;
        /// <summary>
        /// The response code is the request code with the top bit set: 0x8000 | 241 = 0x80F1.
        /// PacketGetGuidFileData is built with this code, so every file segment arrives under it.
        /// </summary>
        public const ushort RESP_GET_ZWJ_FILE_INFO = (ushort)(0x8000 | CMD_GET_ZWJ_FILE_INFO);

        /// <summary>
        /// Starts as 16 zero bytes; the GUID setter accepts any array, and Encode writes whichever
        /// array is held at that moment.
        /// </summary>
        private byte[] _guid = new byte[16];

        /// <summary>文件GUID(16字节)</summary>
        public byte[] GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public PacketGetZwjFileInfo()
        {
            CmdEx = CMD_GET_ZWJ_FILE_INFO;
        }

        /// <summary>
        /// Layout is head, 16 GUID bytes, tail; Decode must read the same fields in the same order
        /// or every later offset shifts.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _guid);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            // A negative head result is an error code and is returned unchanged before any body
            // byte is read.
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // A new array is filled, so an array a caller obtained earlier through GUID is not
            // overwritten by this decode.
            _guid = new byte[16];
            index += Packet.DecodeValue(data, index, ref _guid);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            // index already counts head and body, so adding the tail's count gives the full number
            // of bytes the frame used.
            return index + result;
        }
    }

    /// <summary>
    /// GUID文件内容回应(一段)：GUID、文件总长度、本段偏移和本段数据。
    /// 最后一段满足 Offset + 本段长度 >= TotalLen；模拟工步文件的数据也以此帧下发(在 PacketGetSimInfoResp 之后)
    /// </summary>
    public class PacketGetGuidFileData : PacketRespEx
    {
        /// <summary>一帧最多携带的文件字节数(帧长度为16位)</summary>
        public const int MaxBlockLen = 4000;

        private byte[] _guid = new byte[16];
        /// <summary>
        /// _totalLen is the size of the whole file and _offset is where this segment's bytes start
        /// within it; both are 32-bit unsigned.
        /// </summary>
        private uint _totalLen;
        private uint _offset;
        /// <summary>
        /// Segment payload; its count goes out as a 16-bit length prefix, which is why a segment is
        /// kept at or below MaxBlockLen.
        /// </summary>
        private List<byte> _listData = new List<byte>();

        public byte[] GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public uint TotalLen
        {
            get { return _totalLen; }
            set { _totalLen = value; }
        }

        public uint Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public List<byte> ListData
        {
            get { return _listData; }
            set { _listData = value; }
        }

        /// <summary>本段是文件的最后一段</summary>
        public bool IsLast
        {
            // Example: a 9000-byte file sent in 4000-byte blocks has segments at offsets 0, 4000
            // and 8000; the last holds 1000 bytes and 8000 + 1000 >= 9000 makes it true. With
            // TotalLen 0 an empty segment at offset 0 is also last.
            get { return _offset + (uint)_listData.Count >= _totalLen; }
        }

        public PacketGetGuidFileData()
        {
            // Uses the response code of PacketGetZwjFileInfo, so segments of a GUID file and of
            // simulation data share one command and are told apart by the GUID they carry.
            CmdEx = PacketGetZwjFileInfo.RESP_GET_ZWJ_FILE_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _guid);
            Packet.EncodeValue(data, _totalLen);
            Packet.EncodeValue(data, _offset);
            // The prefix is Count cast to ushort, so it matches the bytes that follow only while
            // Count is at most 65535.
            Packet.EncodeValue(data, (ushort)_listData.Count);
            data.AddRange(_listData);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // Only a zero ResultEx carries a body; for a nonzero result (no such file) decoding
            // goes straight to the tail and GUID, TotalLen, Offset and ListData keep their
            // previous values.
            if (ResultEx == 0)
            {
                _guid = new byte[16];
                index += Packet.DecodeValue(data, index, ref _guid);
                index += Packet.DecodeValue(data, index, ref _totalLen);
                index += Packet.DecodeValue(data, index, ref _offset);
                ushort sLen = 0;
                index += Packet.DecodeValue(data, index, ref sLen);
                // A declared length that runs past the end of the buffer is rejected with -3
                // before copying, so the loop below never indexes beyond data.
                if (index + sLen > data.Length)
                    return -3;
                // A new list replaces the previous one, so a list obtained earlier through
                // ListData keeps the earlier segment's bytes.
                _listData = new List<byte>(sLen);
                for (int i = 0; i < sLen; i++)
                    _listData.Add(data[index + i]);
                index += sLen;
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }

    /// <summary>
    /// 获取模拟工步文件：帧头为通道(设备类型、设备号、单元号、通道号)，带测试ID、工步号和模拟文件GUID。
    /// 中位机先回应 PacketGetSimInfoResp(文件头)，再以 PacketGetGuidFileData 下发数据
    /// </summary>
    public class PacketGetSimInfo : PacketSendEx
    {
        /// <summary>
        /// Next code after 241; its response 0x8000 | 242 = 0x80F2 is the code PacketGetSimInfoResp
        /// is built with.
        /// </summary>
        public const ushort CMD_GET_SIM_INFO = (ushort)242;
        public const ushort RESP_GET_SIM_INFO = (ushort)(0x8000 | CMD_GET_SIM_INFO);

        private uint _testID;
        private byte _stepID;
        private byte[] _guid = new byte[16];

        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        public byte StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }

        public byte[] GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public PacketGetSimInfo()
        {
            CmdEx = CMD_GET_SIM_INFO;
        }

        /// <summary>
        /// Body order is test ID, step ID, then the 16-byte GUID; the channel address is not in the
        /// body.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _testID);
            Packet.EncodeValue(data, _stepID);
            Packet.EncodeValue(data, _guid);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // No ResultEx check here: a request always carries its full body.
            index += Packet.DecodeValue(data, index, ref _testID);
            index += Packet.DecodeValue(data, index, ref _stepID);
            _guid = new byte[16];
            index += Packet.DecodeValue(data, index, ref _guid);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }

    /// <summary>
    /// 模拟工步文件头回应：每条记录的序号、时间、数值字段的字节数，时间/数值单位
    /// (TimeUnit 0=h 1=min 2=s；ValueUnit 0=mA 1=A 2=uA)，实际单位(RealTimeUnit/RealValueUnit，
    /// 从1起，0 表示未设)，时间类型，以及原模拟文件路径
    /// </summary>
    public class PacketGetSimInfoResp : PacketRespEx
    {
        private byte[] _guid = new byte[16];
        /// <summary>
        /// _indexLen, _timeLen and _valueLen give the byte width of the index, time and value
        /// fields of one simulation record; the records themselves follow later in
        /// PacketGetGuidFileData segments.
        /// </summary>
        private byte _indexLen;
        private byte _timeLen;
        private byte _timeUnit;
        private byte _valueLen;
        private byte _valueUnit;
        private byte _realTimeUnit;
        private byte _realValueUnit;
        private byte _timeType;
        /// <summary>
        /// The path is kept as the raw bytes received, behind a 16-bit length prefix; no text
        /// encoding is applied in this class.
        /// </summary>
        private List<byte> _listSimPath = new List<byte>();

        public byte[] GUID { get { return _guid; } set { _guid = value; } }
        public byte IndexLen { get { return _indexLen; } set { _indexLen = value; } }
        public byte TimeLen { get { return _timeLen; } set { _timeLen = value; } }
        public byte TimeUnit { get { return _timeUnit; } set { _timeUnit = value; } }
        public byte ValueLen { get { return _valueLen; } set { _valueLen = value; } }
        public byte ValueUnit { get { return _valueUnit; } set { _valueUnit = value; } }
        public byte RealTimeUnit { get { return _realTimeUnit; } set { _realTimeUnit = value; } }
        public byte RealValueUnit { get { return _realValueUnit; } set { _realValueUnit = value; } }
        public byte TimeType { get { return _timeType; } set { _timeType = value; } }
        public List<byte> ListSimPath { get { return _listSimPath; } set { _listSimPath = value; } }

        public PacketGetSimInfoResp()
        {
            CmdEx = PacketGetSimInfo.RESP_GET_SIM_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _guid);
            Packet.EncodeValue(data, _indexLen);
            Packet.EncodeValue(data, _timeLen);
            Packet.EncodeValue(data, _timeUnit);
            Packet.EncodeValue(data, _valueLen);
            Packet.EncodeValue(data, _valueUnit);
            Packet.EncodeValue(data, _realTimeUnit);
            Packet.EncodeValue(data, _realValueUnit);
            Packet.EncodeValue(data, _timeType);
            // The prefix is Count cast to ushort, so the path must stay within 65535 bytes for the
            // prefix to match.
            Packet.EncodeValue(data, (ushort)_listSimPath.Count);
            data.AddRange(_listSimPath);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // As with file segments, a nonzero ResultEx means no body follows and only the tail is
            // read; the header fields keep their previous values.
            if (ResultEx == 0)
            {
                _guid = new byte[16];
                index += Packet.DecodeValue(data, index, ref _guid);
                index += Packet.DecodeValue(data, index, ref _indexLen);
                index += Packet.DecodeValue(data, index, ref _timeLen);
                index += Packet.DecodeValue(data, index, ref _timeUnit);
                index += Packet.DecodeValue(data, index, ref _valueLen);
                index += Packet.DecodeValue(data, index, ref _valueUnit);
                index += Packet.DecodeValue(data, index, ref _realTimeUnit);
                index += Packet.DecodeValue(data, index, ref _realValueUnit);
                index += Packet.DecodeValue(data, index, ref _timeType);
                ushort sLen = 0;
                index += Packet.DecodeValue(data, index, ref sLen);
                // -3 marks a path length longer than the bytes left in the frame; nothing after
                // the length field is stored in that case.
                if (index + sLen > data.Length)
                    return -3;
                _listSimPath = new List<byte>(sLen);
                for (int i = 0; i < sLen; i++)
                    _listSimPath.Add(data[index + i]);
                index += sLen;
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
