/*
 * Builds and parses the reply to one 80 step fragment: the fragment index and a counted list of
 * unit-and-bitmap entries. These echo the fragment it acknowledges.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送工步文件回应(80)
    /// </summary>
    public class PacketSendStep80Resp : PacketRespEx
    {
        private ushort _index;
        private List<PacketSendStep80.StartChl> _listStartChl = new List<PacketSendStep80.StartChl>();

        /// <summary>包序号</summary>
        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public List<PacketSendStep80.StartChl> ListStartChl
        {
            get { return _listStartChl; }
            set { _listStartChl = value; }
        }

        public PacketSendStep80Resp()
        {
            CmdEx = PacketCS.RESP_SEND_STEP80;
        }

        /// <summary>
        /// The entry count is written as 16 bits ahead of the entries.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _index);
            Packet.EncodeValue(data, (ushort)_listStartChl.Count);
            foreach (PacketSendStep80.StartChl item in _listStartChl)
                item.Encode(data);
            EncodeTail(data);
        }

        /// <summary>
        /// The list instance is cleared and refilled rather than replaced. Each entry's size is
        /// added to index, and the result is the total bytes consumed or a negative code.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _index);
            ushort countListStartChl = 0;
            index += Packet.DecodeValue(data, index, ref countListStartChl);
            _listStartChl.Clear();
            for (int i = 0; i < countListStartChl; i++)
            {
                PacketSendStep80.StartChl item = new PacketSendStep80.StartChl();
                index += item.Decode(data, index);
                _listStartChl.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
