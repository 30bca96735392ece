/*
 * Send packet that deletes existing channel mappings. Its body is a ushort count followed by each
 * ChlMap's own encoding, wrapped in the shared head and tail. The nested ChlMap adds nothing to
 * PacketSendChlMap70.ChlMap, so both packets share one entry layout.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 删除原有映射
    /// </summary>
    public class PacketDelChlMap : PacketSendEx
    {
        private List<ChlMap> _listChlMap = new List<ChlMap>();

        public List<ChlMap> ListChlMap
        {
            get { return _listChlMap; }
            set { _listChlMap = value; }
        }

        public PacketDelChlMap()
        {
            CmdEx = PacketCS.CMD_DEL_CHLMAP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to ushort, so a list of 65536 entries would be announced as 0
            // while all of its entries are still written.
            Packet.EncodeValue(data, (ushort)_listChlMap.Count);
            foreach (ChlMap item in _listChlMap)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListChlMap = 0;
            index += Packet.DecodeValue(data, index, ref countListChlMap);
            // Clearing first keeps a reused instance from accumulating entries when Decode is
            // called on it again.
            _listChlMap.Clear();
            for (int i = 0; i < countListChlMap; i++)
            {
                ChlMap item = new ChlMap();
                // Each entry's Decode returns the bytes it consumed, which moves index to the
                // start of the next entry.
                index += item.Decode(data, index);
                _listChlMap.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        public class ChlMap : PacketSendChlMap70.ChlMap
        {
        }
    }
}
