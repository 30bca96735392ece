/*
 * Builds and parses the reply to one 78 step fragment. Its body holds the channel bitmap and the
 * fragment index, which tie the reply to the fragment it answers.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送工步文件回应(78)
    /// </summary>
    public class PacketSendStep78Resp : PacketRespEx
    {
        private ulong _channelID;
        private ushort _index;

        /// <summary>通道位图，第i位为单元内第i+1个通道</summary>
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        /// <summary>包序号</summary>
        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public PacketSendStep78Resp()
        {
            CmdEx = PacketCS.RESP_SEND_STEP78;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _channelID);
            Packet.EncodeValue(data, _index);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the total bytes consumed, or the negative head or tail code. If the tail fails,
        /// the bitmap and index are already overwritten.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _channelID);
            index += Packet.DecodeValue(data, index, ref _index);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
