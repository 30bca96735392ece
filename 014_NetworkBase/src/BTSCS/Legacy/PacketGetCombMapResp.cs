/*
 * Reply holding a list of CombMap records, sent as a ushort count followed by each record's own
 * encoding, between the shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取超级映射回应，DevID为超级设备号
    /// </summary>
    public class PacketGetCombMapResp : PacketRespEx
    {
        private List<CombMap> _listCombMap = new List<CombMap>();

        public List<CombMap> ListCombMap
        {
            get { return _listCombMap; }
            set { _listCombMap = value; }
        }

        public PacketGetCombMapResp()
        {
            CmdEx = PacketCS.RESP_GET_COMBMAP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (ushort)_listCombMap.Count);
            // Each record writes its own fields; their layout belongs to CombMap and must mirror
            // its Decode.
            foreach (CombMap item in _listCombMap)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListCombMap = 0;
            index += Packet.DecodeValue(data, index, ref countListCombMap);
            _listCombMap.Clear();
            for (int i = 0; i < countListCombMap; i++)
            {
                CombMap item = new CombMap();
                // The record returns how many bytes it consumed, which moves index to the next
                // record; a zero count goes straight to the tail.
                index += item.Decode(data, index);
                _listCombMap.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
