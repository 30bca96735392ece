/*
 * Builds and parses the request that names one device and one of its sub-devices. The body is just
 * the two ID bytes between the shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取子设备的通道信息(量程)
    /// </summary>
    public class PacketGetChlInfo70 : PacketSendEx
    {
        private byte _deviceID;
        private byte _subDevID;

        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public byte SubDevID
        {
            get { return _subDevID; }
            set { _subDevID = value; }
        }

        public PacketGetChlInfo70()
        {
            CmdEx = PacketCS.CMD_GET_CHL_INFO70;
        }

        public override void Encode(List<byte> data)
        {
            // The field order here must match Decode: device ID first, then sub-device ID.
            EncodeHead(data);
            Packet.EncodeValue(data, _deviceID);
            Packet.EncodeValue(data, _subDevID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            // A negative value from DecodeHead is an error code and is returned as is, without
            // reading the body.
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _deviceID);
            index += Packet.DecodeValue(data, index, ref _subDevID);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            // Returns the body end plus DecodeTail's result; for example, a body ending at 14 with
            // a tail result of 3 gives 17.
            return index + result;
        }
    }
}
