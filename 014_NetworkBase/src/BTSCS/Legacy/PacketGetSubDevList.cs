/*
 * Builds the request that asks for a device's sub-device list: the constructor fixes the command
 * code, and the body is one byte placed between the shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取子设备(单元)列表，DeviceID为设备号的低8位
    /// </summary>
    public class PacketGetSubDevList : PacketSendEx
    {
        private byte _deviceID;

        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public PacketGetSubDevList()
        {
            CmdEx = PacketCS.CMD_GET_SUB_DEV_LIST;
        }

        /// <summary>
        /// The body is only the device byte, so the head and tail bracket a single value.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _deviceID);
            EncodeTail(data);
        }

        /// <summary>
        /// A negative head or tail result is returned unchanged. Otherwise the result is the index
        /// after the body plus the tail's result, which is the total bytes used.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _deviceID);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
