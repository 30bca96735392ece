/*
 * Builds and parses one step of the lower-level unit firmware upgrade. Each instance is a start,
 * data or end packet. The body holds, in order: the step type byte, a ushort count and the target
 * ID bytes, the packet index, the total packet count, a ushort data length and the data bytes.
 * Decode reads the same sequence back, using the length field to size the data array before
 * reading it.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 升级下位机，开始包、数据包、结束包依次发送
    /// </summary>
    public class PacketUpdateXwj : PacketSendEx
    {
        private PacketUpdateXwj.type _updateCmdType;
        /// <summary>
        /// The target IDs are plain bytes, written one after another with no per-item header.
        /// </summary>
        private List<byte> _listXwjID = new List<byte>();
        private ushort _packetIndex;
        private ushort _packetCount;
        /// <summary>
        /// Starts empty, so a packet with no data assigned encodes a length of zero and no data
        /// bytes.
        /// </summary>
        private byte[] _data = new byte[0];

        public PacketUpdateXwj.type UpdateCmdType
        {
            get { return _updateCmdType; }
            set { _updateCmdType = value; }
        }

        public List<byte> ListXwjID
        {
            get { return _listXwjID; }
            set { _listXwjID = value; }
        }

        public ushort PacketIndex
        {
            get { return _packetIndex; }
            set { _packetIndex = value; }
        }

        public ushort PacketCount
        {
            get { return _packetCount; }
            set { _packetCount = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            // The setter keeps the caller's array itself; the ushort length field it later
            // produces only covers up to 65535 bytes.
            set { _data = value; }
        }

        public PacketUpdateXwj()
        {
            CmdEx = PacketCS.CMD_UPDATE_XWJ;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (byte)_updateCmdType);
            // For example, targets 3 and 7 with a 512-byte chunk give: the type byte, count 2,
            // bytes 3 and 7, the index, the total, length 512, then 512 data bytes.
            Packet.EncodeValue(data, (ushort)_listXwjID.Count);
            foreach (byte item in _listXwjID)
                Packet.EncodeValue(data, item);
            Packet.EncodeValue(data, _packetIndex);
            Packet.EncodeValue(data, _packetCount);
            // The length goes ahead of the bytes because Decode must know how many bytes to read.
            Packet.EncodeValue(data, (ushort)_data.Length);
            Packet.EncodeValue(data, _data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            byte btUpdateCmdType = 0;
            index += Packet.DecodeValue(data, index, ref btUpdateCmdType);
            _updateCmdType = (PacketUpdateXwj.type)btUpdateCmdType;
            ushort countListXwjID = 0;
            index += Packet.DecodeValue(data, index, ref countListXwjID);
            // Clears the current ID list, which may be a list the caller assigned, before filling
            // it from the buffer.
            _listXwjID.Clear();
            for (int i = 0; i < countListXwjID; i++)
            {
                byte item = 0;
                index += Packet.DecodeValue(data, index, ref item);
                _listXwjID.Add(item);
            }
            index += Packet.DecodeValue(data, index, ref _packetIndex);
            index += Packet.DecodeValue(data, index, ref _packetCount);
            ushort lenData = 0;
            index += Packet.DecodeValue(data, index, ref lenData);
            // The array is allocated to the decoded length before the read, so this packet's data
            // size comes from the length field, not from any earlier array.
            _data = new byte[lenData];
            index += Packet.DecodeValue(data, index, ref _data);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 升级包类型
        /// </summary>
        public enum type : byte
        {
            /// <summary>
            /// These values tell the step types apart in the type byte, in the order they are sent.
            /// </summary>
            开始 = 0,
            数据 = 1,
            结束 = 2,
        }
    }
}
