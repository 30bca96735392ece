/*
 * Builds and parses the 80 start command: a 16-bit count, that many unit-and-bitmap entries, and a
 * 16-byte Guid. The entries reuse the nested entry type of the step-80 packet, so both packets
 * share one entry layout.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送启动指令(80)：按单元及通道位图启动
    /// </summary>
    public class PacketSendStart80 : PacketSendEx
    {
        private List<PacketSendStep80.StartChl> _listStartChl = new List<PacketSendStep80.StartChl>();
        private byte[] _guid = new byte[16];

        public List<PacketSendStep80.StartChl> ListStartChl
        {
            get { return _listStartChl; }
            set { _listStartChl = value; }
        }

        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        public PacketSendStart80()
        {
            CmdEx = PacketCS.CMD_SEND_START80;
        }

        /// <summary>
        /// The count is written as 16 bits, so a list of more than 65535 entries cannot be
        /// described by it. Each entry writes itself after the count.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (ushort)_listStartChl.Count);
            foreach (PacketSendStep80.StartChl item in _listStartChl)
                item.Encode(data);
            Packet.EncodeValue(data, _guid);
            EncodeTail(data);
        }

        /// <summary>
        /// The existing list is cleared and refilled rather than replaced, so any holder of that
        /// list reference sees the new entries. Each entry's Decode returns its own size, which is
        /// added to index. The Guid comes after all entries. The result is the total bytes
        /// consumed, or a negative code.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListStartChl = 0;
            index += Packet.DecodeValue(data, index, ref countListStartChl);
            _listStartChl.Clear();
            for (int i = 0; i < countListStartChl; i++)
            {
                PacketSendStep80.StartChl item = new PacketSendStep80.StartChl();
                index += item.Decode(data, index);
                _listStartChl.Add(item);
            }
            index += Packet.DecodeValue(data, index, ref _guid);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
