/*
 * Requests a jump to step StepID on the channels set in the ChannelID bitmap. Encode writes the
 * 64-bit bitmap and then the 16-bit step between the head and tail, and Decode reads them back in
 * that same order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 跳转到工步StepID
    /// </summary>
    public class PacketJump : PacketSendEx
    {
        /// <summary>
        /// Bitmap example: 0x5 has bits 0 and 2 set, so it selects channels 1 and 3 of the unit.
        /// </summary>
        private ulong _channelID;
        private ushort _stepID;

        /// <summary>通道位图，第i位为单元内第i+1个通道</summary>
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public ushort StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }

        public PacketJump()
        {
            CmdEx = PacketCS.CMD_JUMP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _channelID);
            Packet.EncodeValue(data, _stepID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // Reads must stay in Encode's order, since each read starts at the offset where the
            // previous one ended.
            index += Packet.DecodeValue(data, index, ref _channelID);
            index += Packet.DecodeValue(data, index, ref _stepID);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
