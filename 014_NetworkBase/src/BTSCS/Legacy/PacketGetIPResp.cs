/*
 * Reply carrying a list of IP addresses, each held as one uint. The body is a ushort count
 * followed by each IpInfo's encoding, and Decode rebuilds the list in that order between the
 * shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取中位机IP回应
    /// </summary>
    public class PacketGetIPResp : PacketRespEx
    {
        private List<IpInfo> _listIP = new List<IpInfo>();

        public List<IpInfo> ListIP
        {
            get { return _listIP; }
            set { _listIP = value; }
        }

        public PacketGetIPResp()
        {
            CmdEx = PacketCS.RESP_GET_IP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (ushort)_listIP.Count);
            foreach (IpInfo item in _listIP)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListIP = 0;
            index += Packet.DecodeValue(data, index, ref countListIP);
            // Clearing first keeps a reused packet from mixing old addresses with the newly
            // decoded ones.
            _listIP.Clear();
            for (int i = 0; i < countListIP; i++)
            {
                IpInfo item = new IpInfo();
                index += item.Decode(data, index);
                _listIP.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// One address stored as a single uint, written and read with the same Packet calls as
        /// every other uint field.
        /// </summary>
        public class IpInfo
        {
            private uint _ip1;

            /// <summary>IP地址</summary>
            public uint Ip1
            {
                get { return _ip1; }
                set { _ip1 = value; }
            }

            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _ip1);
            }

            /// <summary>
            /// Returns the bytes consumed from iPos so that the outer loop can move to the next
            /// address.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _ip1);
                return index - iPos;
            }
        }
    }
}
