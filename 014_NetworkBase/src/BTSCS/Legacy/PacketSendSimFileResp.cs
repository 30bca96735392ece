/*
 * Builds and parses the SIM-file reply, whose body is a single raw byte between head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送SIM文件回应
    /// </summary>
    public class PacketSendSimFileResp : PacketRespEx
    {
        private byte _cmdTypee;

        public byte CmdTypee
        {
            get { return _cmdTypee; }
            set { _cmdTypee = value; }
        }

        public PacketSendSimFileResp()
        {
            CmdEx = PacketCS.RESP_SEND_SIM_FILE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _cmdTypee);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the total bytes consumed, or a negative head or tail code as is. The body byte
        /// is kept exactly as received, with no range check.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _cmdTypee);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
