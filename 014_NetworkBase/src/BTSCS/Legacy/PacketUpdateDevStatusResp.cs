/*
 * Carries the device status that the server pushes. The body is a ushort version followed by a
 * status byte, placed between the shared head and tail. Decode reads the two values in that order
 * directly into the backing fields, then checks the tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 服务端主动上传设备状态
    /// </summary>
    public class PacketUpdateDevStatusResp : PacketRespEx
    {
        private ushort _version;
        /// <summary>
        /// Its doc comment gives only the value 1; the code does not limit the byte to any range.
        /// </summary>
        private byte _status;

        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>1 = 在线</summary>
        public byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public PacketUpdateDevStatusResp()
        {
            CmdEx = PacketCS.RESP_UPDATE_DEV_STATUS;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Version is written before status, and Decode depends on that order.
            Packet.EncodeValue(data, _version);
            Packet.EncodeValue(data, _status);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _version);
            index += Packet.DecodeValue(data, index, ref _status);
            // The tail check runs after both fields are already overwritten, so a failed tail
            // still leaves the new values in the object.
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
