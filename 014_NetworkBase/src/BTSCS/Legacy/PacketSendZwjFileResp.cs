/*
 * Builds and parses the reply to a file transfer. Its body is the one-byte file type, which tells
 * which transfer is being answered.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送中位机文件回应
    /// </summary>
    public class PacketSendZwjFileResp : PacketRespEx
    {
        private PacketSendZwjFile.CmdType _cmdTypee;

        public PacketSendZwjFile.CmdType CmdTypee
        {
            get { return _cmdTypee; }
            set { _cmdTypee = value; }
        }

        public PacketSendZwjFileResp()
        {
            CmdEx = PacketCS.RESP_SEND_ZWJ_FILE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (byte)_cmdTypee);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the total bytes consumed, or the negative code from head or tail. The type byte
        /// is cast to the enum without a range check, so undefined values pass through.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            byte btCmdTypee = 0;
            index += Packet.DecodeValue(data, index, ref btCmdTypee);
            _cmdTypee = (PacketSendZwjFile.CmdType)btCmdTypee;
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
