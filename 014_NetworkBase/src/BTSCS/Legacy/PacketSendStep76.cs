/*
 * Builds and parses one fragment of a step file for the 76 command. A fragment holds the channel
 * bitmap, a 16-byte Guid, the fragment index, and a 16-bit length-prefixed block of step bytes.
 * The step-78 and step-79 packets inherit this layout unchanged.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送工步文件(6_17)，工步数据分包发送
    /// </summary>
    public class PacketSendStep76 : PacketSendEx
    {
        private ulong _channelID;
        private byte[] _guid = new byte[16];
        private ushort _index;
        /// <summary>
        /// Starts as an empty array, so a fragment with no data encodes a zero length prefix and no
        /// bytes.
        /// </summary>
        private byte[] _stepBuf = new byte[0];

        /// <summary>通道位图，第i位为单元内第i+1个通道</summary>
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        /// <summary>包序号</summary>
        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>本包的工步数据</summary>
        public byte[] StepBuf
        {
            get { return _stepBuf; }
            set { _stepBuf = value; }
        }

        public PacketSendStep76()
        {
            CmdEx = PacketCS.CMD_SEND_STEP76;
        }

        /// <summary>
        /// The step data is written as a 16-bit length, then the raw bytes. A block longer than
        /// 65535 bytes does not fit that prefix.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _channelID);
            Packet.EncodeValue(data, _guid);
            Packet.EncodeValue(data, _index);
            Packet.EncodeValue(data, (ushort)_stepBuf.Length);
            Packet.EncodeValue(data, _stepBuf);
            EncodeTail(data);
        }

        /// <summary>
        /// Fields are read in Encode's order and the total bytes consumed are returned, or a
        /// negative code. A zero length yields an empty StepBuf.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _channelID);
            index += Packet.DecodeValue(data, index, ref _guid);
            index += Packet.DecodeValue(data, index, ref _index);
            ushort lenStepBuf = 0;
            index += Packet.DecodeValue(data, index, ref lenStepBuf);
            // The buffer is sized from the length prefix before the read that fills it.
            _stepBuf = new byte[lenStepBuf];
            index += Packet.DecodeValue(data, index, ref _stepBuf);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
