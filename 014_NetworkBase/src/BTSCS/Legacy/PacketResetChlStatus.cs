/*
 * Asks to clear the fault marks on the channels set in ChannelID. The body is that one 64-bit
 * bitmap, framed by the PacketSendEx head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 清空异常状态(清除标记)
    /// </summary>
    public class PacketResetChlStatus : PacketSendEx
    {
        /// <summary>
        /// Example: 0x80 sets only bit 7, so it clears the marks on channel 8 alone.
        /// </summary>
        private ulong _channelID;

        /// <summary>通道位图，第i位为单元内第i+1个通道</summary>
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public PacketResetChlStatus()
        {
            CmdEx = PacketCS.CMD_RESET_CHLSTATUS;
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
            // The body is read from the offset DecodeHead returned, so the head layout decides
            // where the bitmap starts.
            index += Packet.DecodeValue(data, index, ref _channelID);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
