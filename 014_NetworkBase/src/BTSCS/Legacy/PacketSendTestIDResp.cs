/*
 * Builds and parses a reply that pairs channel numbers with test IDs. The body is a 16-byte Guid
 * followed by a 16-bit count and that many entries. Each entry is a one-byte channel number and a
 * 32-bit test ID. The nested entry type encodes and decodes itself, and the packet advances its
 * index by the size each entry reports.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 启动后服务器分配的测试ID
    /// </summary>
    public class PacketSendTestIDResp : PacketRespEx
    {
        private byte[] _guid = new byte[16];
        private List<ChlTestID> _listTestID = new List<ChlTestID>();

        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        public List<ChlTestID> ListTestID
        {
            get { return _listTestID; }
            set { _listTestID = value; }
        }

        public PacketSendTestIDResp()
        {
            CmdEx = PacketCS.RESP_START_TESTID;
        }

        /// <summary>
        /// The layout is Guid, then count, then entries. Lists of more than 65535 entries cannot be
        /// described by the 16-bit count.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _guid);
            Packet.EncodeValue(data, (ushort)_listTestID.Count);
            foreach (ChlTestID item in _listTestID)
                item.Encode(data);
            EncodeTail(data);
        }

        /// <summary>
        /// The existing list is emptied and refilled in place. With three entries of five bytes
        /// each, the body after the count advances index by 15. The result is the total bytes
        /// consumed, or a negative code.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _guid);
            ushort countListTestID = 0;
            index += Packet.DecodeValue(data, index, ref countListTestID);
            _listTestID.Clear();
            for (int i = 0; i < countListTestID; i++)
            {
                ChlTestID item = new ChlTestID();
                index += item.Decode(data, index);
                _listTestID.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// The channel number here is a single byte, unlike the 16-bit channel number in the
        /// move-map layout.
        /// </summary>
        public class ChlTestID
        {
            private byte _chlID;
            private uint _testID;

            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            public uint TestID
            {
                get { return _testID; }
                set { _testID = value; }
            }

            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _chlID);
                Packet.EncodeValue(data, _testID);
            }

            /// <summary>
            /// Returns the bytes consumed from iPos so the caller can move past this entry.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _chlID);
                index += Packet.DecodeValue(data, index, ref _testID);
                return index - iPos;
            }
        }
    }
}
