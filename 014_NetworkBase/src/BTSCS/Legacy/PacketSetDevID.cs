/*
 * Builds and parses the request that changes a device number. The body is a single byte holding
 * the new number, placed between the shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 修改设备号
    /// </summary>
    public class PacketSetDevID : PacketSendEx
    {
        private byte _newDevID;

        public byte NewDevID
        {
            get { return _newDevID; }
            set { _newDevID = value; }
        }

        public PacketSetDevID()
        {
            CmdEx = PacketCS.CMD_SET_DEV_ID;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _newDevID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // The byte is read straight into the backing field. If the tail check fails
            // afterwards, NewDevID has already been overwritten, even though an error is returned.
            index += Packet.DecodeValue(data, index, ref _newDevID);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
