/*
 * Asks the Zwj to restart or shut down remotely. The body is the single RestartType byte between
 * the PacketSendEx head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 远程重启中位机
    /// </summary>
    public class PacketRestartZwj : PacketSendEx
    {
        /// <summary>
        /// The field defaults to 0, so a newly built packet asks for a restart unless RestartType
        /// is set.
        /// </summary>
        private byte _restartType;

        /// <summary>0 = 重启，其它 = 关机</summary>
        public byte RestartType
        {
            get { return _restartType; }
            set { _restartType = value; }
        }

        public PacketRestartZwj()
        {
            CmdEx = PacketCS.CMD_RESTART_ZWJ;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _restartType);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // Decoding overwrites _restartType in place, so a reused instance keeps none of its
            // earlier value.
            index += Packet.DecodeValue(data, index, ref _restartType);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
