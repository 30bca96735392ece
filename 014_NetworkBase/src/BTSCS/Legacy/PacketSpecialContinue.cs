/*
 * Builds and parses the special continuation request. The body is a type byte, a ulong channel
 * bitmap and a 16-byte identifier, placed between the shared head and tail. The nested Type enum
 * is also used by the response packet, so the two share the same type values. Decode reads the
 * fields back in the order Encode writes them.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 特殊接续
    /// </summary>
    public class PacketSpecialContinue : PacketSendEx
    {
        /// <summary>
        /// Stored as this enum but sent as one byte; Decode turns any byte back into the enum
        /// without checking its range.
        /// </summary>
        private PacketSpecialContinue.Type _continueType;
        private ulong _channel;
        /// <summary>
        /// Always 16 bytes, so this field takes a fixed amount of space in the body.
        /// </summary>
        private byte[] _guid = new byte[16];

        public PacketSpecialContinue.Type ContinueType
        {
            get { return _continueType; }
            set { _continueType = value; }
        }

        /// <summary>通道位图</summary>
        public ulong Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                // Copies at most 16 bytes into a new zero-filled array, padding a shorter value
                // and cutting a longer one. A null value fails on the Length read.
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        public PacketSpecialContinue()
        {
            CmdEx = PacketCS.CMD_SPECIAL_CONTINUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The type is sent first so the receiver knows the kind of continuation before it
            // reads the channels.
            Packet.EncodeValue(data, (byte)_continueType);
            Packet.EncodeValue(data, _channel);
            Packet.EncodeValue(data, _guid);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            byte btContinueType = 0;
            index += Packet.DecodeValue(data, index, ref btContinueType);
            _continueType = (PacketSpecialContinue.Type)btContinueType;
            index += Packet.DecodeValue(data, index, ref _channel);
            // The identifier is read into the 16-byte array already held by the packet.
            index += Packet.DecodeValue(data, index, ref _guid);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 接续类型
        /// </summary>
        public enum Type : byte
        {
            /// <summary>
            /// Values 0 to 7 are the byte values sent; changing a number changes the meaning of
            /// packets already in use.
            /// </summary>
            Start = 0,
            Continue = 1,
            Move = 2,
            Supplementary = 3,
            UpgradeContinue = 4,
            /// <summary>恢复测试接续</summary>
            SpecialContinue_IgnoreChannelMode = 5,
            /// <summary>接续后通道恢复原来的工作状态</summary>
            SpecialContinue_ChannelResumeWork = 6,
            /// <summary>接续后通道状态恢复停止</summary>
            SpecialContinue_ChannelStop = 7,
        }
    }
}
