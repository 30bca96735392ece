/*
 * Response that carries auxiliary-channel range data in one frame of a multi-frame sequence.
 * Encode and Decode handle only this frame's index, end flag and length-prefixed byte segment.
 * Nothing in this class orders frames or checks EndFlag, so the code receiving the frames must
 * collect the segments. DecodeAuxChl then parses the joined bytes into AuxChlInfo records, each
 * holding device, unit, channel and aux channel numbers plus the voltage, temperature and IR
 * ranges.
 */
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 服务器上传辅助通道信息(量程)，数据按帧分段发送：FrameIndex 从1开始，EndFlag 为2的帧是最后一帧，
    /// 各帧的 ListBuf 按序拼接后由 DecodeAuxChl 解析(个数 u16 + 各 AuxChlInfo)
    /// </summary>
    public class PacketGetAuxChlInfoResp : PacketRespEx
    {
        private ushort _frameIndex;
        private byte _endFlag;
        /// <summary>
        /// Holds only this frame's raw segment, not the parsed records. Parsing waits until all
        /// frames are joined.
        /// </summary>
        private List<byte> _listBuf = new List<byte>();

        /// <summary>帧序号，从1开始</summary>
        public ushort FrameIndex
        {
            get { return _frameIndex; }
            set { _frameIndex = value; }
        }

        /// <summary>2 = 最后一帧</summary>
        public byte EndFlag
        {
            get { return _endFlag; }
            set { _endFlag = value; }
        }

        /// <summary>本帧的数据段</summary>
        public List<byte> ListBuf
        {
            get { return _listBuf; }
            set { _listBuf = value; }
        }

        public PacketGetAuxChlInfoResp()
        {
            CmdEx = PacketCS.RESP_GET_AUX_CHL_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _frameIndex);
            Packet.EncodeValue(data, _endFlag);
            // The segment is length-prefixed with a ushort, so one frame can carry at most 65535
            // data bytes, and a larger payload has to span more frames.
            Packet.EncodeValue(data, (ushort)_listBuf.Count);
            data.AddRange(_listBuf);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _frameIndex);
            index += Packet.DecodeValue(data, index, ref _endFlag);
            // The length read here sizes the array that DecodeValue fills, so exactly len segment
            // bytes are taken before the tail. A len of 0 yields an empty ListBuf.
            ushort len = 0;
            index += Packet.DecodeValue(data, index, ref len);
            byte[] buf = new byte[len];
            index += Packet.DecodeValue(data, index, ref buf);
            // ListBuf is replaced with a new list rather than cleared, so a reference taken before
            // Decode still holds the previous frame's bytes.
            _listBuf = new List<byte>(buf);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 解析拼接后的全部数据段
        /// </summary>
        public List<AuxChlInfo> DecodeAuxChl(byte[] buf)
        {
            // Parsing starts at offset 0, so buf must be the full joined data beginning with the
            // count. For example, frames carrying bytes A,B and C,D must be passed as A,B,C,D.
            List<AuxChlInfo> list = new List<AuxChlInfo>();
            int index = 0;
            ushort count = 0;
            index += Packet.DecodeValue(buf, index, ref count);
            // The result has exactly count entries, each read at the running offset. Bytes left
            // after the last record are ignored.
            for (int i = 0; i < count; i++)
            {
                AuxChlInfo item = new AuxChlInfo();
                index += item.Decode(buf, index);
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 辅助通道的量程
        /// </summary>
        public class AuxChlInfo
        {
            /// <summary>
            /// Field order below is the record layout: DevType, a ushort DevID, unit, channel, aux
            /// channel, then the uint voltage, temperature and IR ranges. Encode and Decode must
            /// stay in step with it.
            /// </summary>
            private byte _devType;
            private ushort _devID;
            private byte _subDevID;
            private byte _chlID;
            private byte _auxChlID;
            private uint _voltRange;
            private uint _tempRange;
            private uint _irRange;

            public byte DevType
            {
                get { return _devType; }
                set { _devType = value; }
            }

            public ushort DevID
            {
                get { return _devID; }
                set { _devID = value; }
            }

            /// <summary>单元号</summary>
            public byte SubDevID
            {
                get { return _subDevID; }
                set { _subDevID = value; }
            }

            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            public byte AuxChlID
            {
                get { return _auxChlID; }
                set { _auxChlID = value; }
            }

            public uint VoltRange
            {
                get { return _voltRange; }
                set { _voltRange = value; }
            }

            public uint TempRange
            {
                get { return _tempRange; }
                set { _tempRange = value; }
            }

            public uint IrRange
            {
                get { return _irRange; }
                set { _irRange = value; }
            }

            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _devType);
                Packet.EncodeValue(data, _devID);
                Packet.EncodeValue(data, _subDevID);
                Packet.EncodeValue(data, _chlID);
                Packet.EncodeValue(data, _auxChlID);
                Packet.EncodeValue(data, _voltRange);
                Packet.EncodeValue(data, _tempRange);
                Packet.EncodeValue(data, _irRange);
            }

            /// <summary>
            /// Returns the bytes consumed from iPos, which DecodeAuxChl adds to its offset to reach
            /// the next record.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _devType);
                index += Packet.DecodeValue(data, index, ref _devID);
                index += Packet.DecodeValue(data, index, ref _subDevID);
                index += Packet.DecodeValue(data, index, ref _chlID);
                index += Packet.DecodeValue(data, index, ref _auxChlID);
                index += Packet.DecodeValue(data, index, ref _voltRange);
                index += Packet.DecodeValue(data, index, ref _tempRange);
                index += Packet.DecodeValue(data, index, ref _irRange);
                return index - iPos;
            }
        }
    }
}
