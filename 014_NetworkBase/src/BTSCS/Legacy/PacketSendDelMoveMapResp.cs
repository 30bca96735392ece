/*
 * Response to deleting a moved channel mapping, carrying a 16-byte identifier between head and
 * tail. Decode returns a negative head or tail code unchanged, and otherwise returns the total
 * bytes consumed.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 删除被迁移通道映射回应
    /// </summary>
    public class PacketSendDelMoveMapResp : PacketRespEx
    {
        private byte[] _guid = new byte[16];

        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                // The field always gets a fresh 16-byte array. Input shorter than 16 bytes leaves
                // trailing zeros, and longer input keeps only its first 16 bytes.
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        public PacketSendDelMoveMapResp()
        {
            CmdEx = PacketCS.RESP_SEND_DEL_MOVE_MAP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _guid);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _guid);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
