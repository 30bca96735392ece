/*
 * Send packet that removes a parallel channel group. Its body is a ushort count and the UnitChl
 * entries in list order, so the master-channel-first rule in the summary depends on the caller
 * filling the list in that order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 删除并联，ListParalChl第一个为主通道
    /// </summary>
    public class PacketDelParal : PacketSendEx
    {
        private List<UnitChl> _listParalChl = new List<UnitChl>();

        public List<UnitChl> ListParalChl
        {
            get { return _listParalChl; }
            set { _listParalChl = value; }
        }

        public PacketDelParal()
        {
            CmdEx = PacketCS.CMD_DEL_PARAL;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Entry order is preserved on the wire, so the first item written is the one the
            // receiver sees first.
            Packet.EncodeValue(data, (ushort)_listParalChl.Count);
            foreach (UnitChl item in _listParalChl)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListParalChl = 0;
            index += Packet.DecodeValue(data, index, ref countListParalChl);
            // The list is emptied first so that decoding into a reused instance replaces the group
            // rather than extending it.
            _listParalChl.Clear();
            for (int i = 0; i < countListParalChl; i++)
            {
                UnitChl item = new UnitChl();
                // UnitChl.Decode returns the size of the entry it read, which advances index past
                // that entry.
                index += item.Decode(data, index);
                _listParalChl.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
