/*
 * Encodes and decodes the reply to the middle-unit update. Between the shared head and tail it
 * carries only the one-byte stage, typed with PacketUpdateZwj.type. On failure Decode returns the
 * negative code from the head or tail, otherwise the body offset plus the tail result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 升级中位机回应
    /// </summary>
    public class PacketUpdateZwjResp : PacketRespEx
    {
        private PacketUpdateZwj.type _updateCmdType;

        public PacketUpdateZwj.type UpdateCmdType
        {
            get { return _updateCmdType; }
            set { _updateCmdType = value; }
        }

        public PacketUpdateZwjResp()
        {
            CmdEx = PacketCS.RESP_UPDATE_ZWJ;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (byte)_updateCmdType);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            byte btUpdateCmdType = 0;
            index += Packet.DecodeValue(data, index, ref btUpdateCmdType);
            // The byte is cast without a range check, so values outside 0–2 come through as
            // unnamed enum values.
            _updateCmdType = (PacketUpdateZwj.type)btUpdateCmdType;
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
