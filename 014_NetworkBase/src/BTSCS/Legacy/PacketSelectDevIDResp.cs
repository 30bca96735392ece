/*
 * Response to sub-device selection, carrying one device byte between head and tail. Encode and
 * Decode handle the fields in the same order: head, DeviceID, tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 选择子设备回应
    /// </summary>
    public class PacketSelectDevIDResp : PacketRespEx
    {
        private byte _deviceID;

        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public PacketSelectDevIDResp()
        {
            CmdEx = PacketCS.RESP_SELECT_DEV_ID;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _deviceID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            // A negative value from DecodeHead is an error code and is returned before the device
            // byte is read.
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _deviceID);
            // The tail is read right after the single device byte. A negative code is passed back,
            // and otherwise the head, body and tail lengths are added together.
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
