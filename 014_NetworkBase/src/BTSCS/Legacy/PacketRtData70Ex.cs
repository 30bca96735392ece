/*
 * Same wire shape as PacketRtData70 but tagged RESP_RTDATA70_EX. The body is a 16-bit count
 * followed by records in the inherited RtData layout, framed by the PacketRespEx head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 设备上传的实时数据，UnitID为单元号(6_15工步运行状态)
    /// </summary>
    public class PacketRtData70Ex : PacketRespEx
    {
        private List<RtData> _listRtData = new List<RtData>();

        public List<RtData> ListRtData
        {
            get { return _listRtData; }
            set { _listRtData = value; }
        }

        public PacketRtData70Ex()
        {
            CmdEx = PacketCS.RESP_RTDATA70_EX;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to ushort, so Count above 65,535 wraps; each record then writes
            // itself straight after the previous one.
            Packet.EncodeValue(data, (ushort)_listRtData.Count);
            foreach (RtData item in _listRtData)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListRtData = 0;
            index += Packet.DecodeValue(data, index, ref countListRtData);
            // Cleared first so that a reused instance holds only the records from the latest
            // Decode.
            _listRtData.Clear();
            for (int i = 0; i < countListRtData; i++)
            {
                RtData item = new RtData();
                // The returned byte count moves index to the next record, as in PacketRtData70.
                index += item.Decode(data, index);
                _listRtData.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// Adds no members, so the record's Encode and Decode are those of PacketRtData70.RtData
        /// and both packets share one record layout; changing the base record changes this packet
        /// too.
        /// </summary>
        public class RtData : PacketRtData70.RtData
        {
        }
    }
}
