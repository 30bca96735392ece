/*
 * Builds the version-information request: the constructor fixes the command code, and the body is
 * a single 32-bit test ID between the shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取版本信息，TestID为0时为设备信息
    /// </summary>
    public class PacketGetVersionInfo : PacketSendEx
    {
        private uint _testID;

        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        public PacketGetVersionInfo()
        {
            CmdEx = PacketCS.CMD_GET_VERSION_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _testID);
            EncodeTail(data);
        }

        /// <summary>
        /// A negative head or tail result is passed straight back. Otherwise the return is the
        /// index after the body plus the tail's result.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _testID);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
