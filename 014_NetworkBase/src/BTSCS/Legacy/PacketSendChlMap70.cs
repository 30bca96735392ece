/*
 * Sends a list of channel mappings that pair a displayed unit, channel and auxiliary channel with
 * a real channel number. Encode writes head, a 16-bit entry count, each entry and tail. Decode
 * reads the same sequence and lets each ChlMap report the bytes it used, adding that to one
 * running index. Decode clears the existing list before filling it, so a reused packet holds only
 * the latest entries.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送启动通道的映射(进度视图)
    /// </summary>
    public class PacketSendChlMap70 : PacketSendEx
    {
        /// <summary>
        /// Entries go on the wire in list order, and Decode rebuilds them in that same order.
        /// </summary>
        private List<ChlMap> _listChlMap = new List<ChlMap>();

        public List<ChlMap> ListChlMap
        {
            get { return _listChlMap; }
            set { _listChlMap = value; }
        }

        public PacketSendChlMap70()
        {
            CmdEx = PacketCS.CMD_SEND_CHLMAP70;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to 16 bits to match the ushort that Decode reads before its loop.
            Packet.EncodeValue(data, (ushort)_listChlMap.Count);
            foreach (ChlMap item in _listChlMap)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            // A negative head result is returned before the list is touched, so a failed decode
            // leaves any earlier entries in place.
            if (index < 0)
                return index;
            ushort countListChlMap = 0;
            index += Packet.DecodeValue(data, index, ref countListChlMap);
            _listChlMap.Clear();
            for (int i = 0; i < countListChlMap; i++)
            {
                ChlMap item = new ChlMap();
                // Each entry's returned length moves the index to the start of the next entry.
                index += item.Decode(data, index);
                _listChlMap.Add(item);
            }
            // A negative tail code aborts; otherwise the head, body and tail lengths are summed.
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 通道映射：显示的单元-通道-辅助通道对应的实际通道
        /// </summary>
        public class ChlMap
        {
            /// <summary>
            /// All four fields are single bytes, so each is limited to 0-255, and an entry spans
            /// four bytes if each byte is written as is.
            /// </summary>
            private byte _unitIDMap;
            private byte _chlIDMap;
            private byte _auxChlIDMap;
            private byte _realChlID;

            public byte UnitIDMap
            {
                get { return _unitIDMap; }
                set { _unitIDMap = value; }
            }

            public byte ChlIDMap
            {
                get { return _chlIDMap; }
                set { _chlIDMap = value; }
            }

            /// <summary>0 = 主通道</summary>
            public byte AuxChlIDMap
            {
                get { return _auxChlIDMap; }
                set { _auxChlIDMap = value; }
            }

            /// <summary>实际通道号</summary>
            public byte RealChlID
            {
                get { return _realChlID; }
                set { _realChlID = value; }
            }

            /// <summary>
            /// The order here must match Decode exactly: display unit, display channel, display
            /// auxiliary channel, then real channel.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _unitIDMap);
                Packet.EncodeValue(data, _chlIDMap);
                Packet.EncodeValue(data, _auxChlIDMap);
                Packet.EncodeValue(data, _realChlID);
            }

            /// <summary>
            /// Returns the bytes read from iPos rather than the end position. For example, an entry
            /// starting at offset 12 returns 4 if each field takes one byte, and the next entry
            /// starts at 16.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _unitIDMap);
                index += Packet.DecodeValue(data, index, ref _chlIDMap);
                index += Packet.DecodeValue(data, index, ref _auxChlIDMap);
                index += Packet.DecodeValue(data, index, ref _realChlID);
                return index - iPos;
            }
        }
    }
}
