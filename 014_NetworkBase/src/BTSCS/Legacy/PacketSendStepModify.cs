/*
 * Builds and parses one fragment of replacement step data: a 16-byte Guid, the fragment index, and
 * a 16-bit length-prefixed block of step bytes. Unlike the 76 layout, there is no channel bitmap
 * in the body.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 重置工步：UnitID/ChlID为重置的通道，新工步数据分包发送，回应 PacketSendStepModifyResp
    /// </summary>
    public class PacketSendStepModify : PacketSendEx
    {
        private byte[] _guid = new byte[16];
        private ushort _index;
        private byte[] _stepBuf = new byte[0];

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

        public PacketSendStepModify()
        {
            CmdEx = PacketCS.CMD_STEP_MODIFY;
        }

        /// <summary>
        /// The length prefix is written just before the data and is 16 bits, so one fragment holds
        /// at most 65535 bytes.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _guid);
            Packet.EncodeValue(data, _index);
            Packet.EncodeValue(data, (ushort)_stepBuf.Length);
            Packet.EncodeValue(data, _stepBuf);
            EncodeTail(data);
        }

        /// <summary>
        /// Reads the Guid, the index, the length, then exactly that many data bytes. Returns the
        /// total bytes consumed, or a negative head or tail code.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _guid);
            index += Packet.DecodeValue(data, index, ref _index);
            ushort lenStepBuf = 0;
            index += Packet.DecodeValue(data, index, ref lenStepBuf);
            // Allocating from the prefix first means a zero length produces an empty StepBuf.
            _stepBuf = new byte[lenStepBuf];
            index += Packet.DecodeValue(data, index, ref _stepBuf);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
