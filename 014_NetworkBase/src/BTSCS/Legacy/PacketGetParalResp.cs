/*
 * Reply listing the members of parallel groups, each as a unit byte, a channel byte and a uint
 * InsetTime. The body is a ushort count followed by each ParalUnitChl's encoding, between the
 * shared head and tail. Decode rebuilds the list in wire order, which the grouping rule in the
 * class summary relies on.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取并联条件回应，InsetTime相同的通道为一组，组内第一个为主通道
    /// </summary>
    public class PacketGetParalResp : PacketRespEx
    {
        private List<ParalUnitChl> _listParalChl = new List<ParalUnitChl>();

        public List<ParalUnitChl> ListParalChl
        {
            get { return _listParalChl; }
            set { _listParalChl = value; }
        }

        public PacketGetParalResp()
        {
            CmdEx = PacketCS.RESP_GET_PARAL;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The ushort count limits the list to 65535 members.
            Packet.EncodeValue(data, (ushort)_listParalChl.Count);
            foreach (ParalUnitChl item in _listParalChl)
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
            // Cleared first so that a reused packet does not mix in members from an earlier
            // buffer.
            _listParalChl.Clear();
            for (int i = 0; i < countListParalChl; i++)
            {
                ParalUnitChl item = new ParalUnitChl();
                index += item.Decode(data, index);
                _listParalChl.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// One channel of a group; its three fields are written and read in the same fixed order.
        /// </summary>
        public class ParalUnitChl
        {
            private byte _unitID;
            private byte _chlID;
            private uint _insetTime;

            public byte UnitID
            {
                get { return _unitID; }
                set { _unitID = value; }
            }

            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            /// <summary>并联组的建立时间</summary>
            public uint InsetTime
            {
                get { return _insetTime; }
                set { _insetTime = value; }
            }

            /// <summary>
            /// The write order must stay identical to Decode.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _unitID);
                Packet.EncodeValue(data, _chlID);
                Packet.EncodeValue(data, _insetTime);
            }

            /// <summary>
            /// Returns the bytes consumed from iPos so that the outer loop lands on the next
            /// member.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _unitID);
                index += Packet.DecodeValue(data, index, ref _chlID);
                index += Packet.DecodeValue(data, index, ref _insetTime);
                return index - iPos;
            }
        }
    }
}
