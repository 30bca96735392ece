/*
 * Parses and builds the reply to an upgrade step. The body is one byte echoing the step type from
 * PacketUpdateXwj.type, placed between the shared head and tail, so the caller can tell which step
 * was answered.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 升级下位机回应
    /// </summary>
    public class PacketUpdateXwjResp : PacketRespEx
    {
        /// <summary>
        /// Reuses the request's enum, so a reply can be matched to the start, data or end step.
        /// </summary>
        private PacketUpdateXwj.type _updateCmdType;

        public PacketUpdateXwj.type UpdateCmdType
        {
            get { return _updateCmdType; }
            set { _updateCmdType = value; }
        }

        public PacketUpdateXwjResp()
        {
            CmdEx = PacketCS.RESP_UPDATE_XWJ;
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
            // The cast does not check the byte, so a value above 2 gives an unnamed step type.
            _updateCmdType = (PacketUpdateXwj.type)btUpdateCmdType;
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
