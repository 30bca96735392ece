/*
 * Carries the reply to the sub-device list request: a 16-bit count followed by that many one-byte
 * entries, all wrapped in the shared head and tail. Encode writes the list as it stands, and
 * Decode rebuilds it in the same order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取子设备(单元)列表回应
    /// </summary>
    public class PacketGetSubDevListResp : PacketRespEx
    {
        private List<byte> _listSubDevs = new List<byte>();

        /// <summary>
        /// The setter keeps the caller's list itself rather than a copy, so later changes to that
        /// list show up in the next Encode.
        /// </summary>
        public List<byte> ListSubDevs
        {
            get { return _listSubDevs; }
            set { _listSubDevs = value; }
        }

        public PacketGetSubDevListResp()
        {
            CmdEx = PacketCS.RESP_GET_SUB_DEV_LIST;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (ushort)_listSubDevs.Count);
            foreach (byte item in _listSubDevs)
                Packet.EncodeValue(data, item);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListSubDevs = 0;
            index += Packet.DecodeValue(data, index, ref countListSubDevs);
            // The list is cleared first so that a reused packet doesn't keep entries from an
            // earlier decode. A count of 0 leaves it empty.
            _listSubDevs.Clear();
            for (int i = 0; i < countListSubDevs; i++)
            {
                byte item = 0;
                index += Packet.DecodeValue(data, index, ref item);
                _listSubDevs.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
