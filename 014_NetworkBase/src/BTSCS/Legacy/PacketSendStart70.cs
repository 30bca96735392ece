/*
 * Builds and parses the 70 start command: a 64-bit channel bitmap followed by a 16-byte Guid,
 * framed by the shared head and tail. Decode reads the two fields in the order Encode writes them.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送启动指令(6_15)：启动已下发工步的通道
    /// </summary>
    public class PacketSendStart70 : PacketSendEx
    {
        private ulong _channelID;
        private byte[] _guid = new byte[16];

        /// <summary>通道位图，第i位为单元内第i+1个通道</summary>
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        /// <summary>
        /// A copy of up to 16 bytes goes into a new zero-filled array. Longer input is cut off at
        /// 16 bytes.
        /// </summary>
        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        public PacketSendStart70()
        {
            CmdEx = PacketCS.CMD_SEND_START70;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _channelID);
            Packet.EncodeValue(data, _guid);
            EncodeTail(data);
        }

        /// <summary>
        /// The result is the bytes consumed through the tail, or the first negative code met.
        /// Fields decoded before a tail failure stay changed.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _channelID);
            index += Packet.DecodeValue(data, index, ref _guid);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
