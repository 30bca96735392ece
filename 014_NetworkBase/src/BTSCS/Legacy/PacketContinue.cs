/*
 * Send packet for the continue command. It carries one 64-bit channel bitmap for a unit, placed
 * between the shared head and tail. Decode returns the total bytes consumed or a negative head or
 * tail code.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 接续
    /// </summary>
    public class PacketContinue : PacketSendEx
    {
        /// <summary>
        /// Example: 0x5 sets bits 0 and 2, which selects channels 1 and 3. A ulong can address at
        /// most 64 channels in one unit.
        /// </summary>
        private ulong _channelID;

        /// <summary>通道位图，第i位为单元内第i+1个通道</summary>
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketContinue()
        {
            CmdEx = PacketCS.CMD_CONTINUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _channelID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _channelID);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
