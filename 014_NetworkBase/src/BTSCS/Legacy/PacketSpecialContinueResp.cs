/*
 * Builds and parses the reply to a special continuation. Its body has the same layout as the
 * request: a type byte taken from PacketSpecialContinue.Type, a ulong channel bitmap and a 16-byte
 * identifier. Encode and Decode keep that order, placed between the shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 特殊接续回应
    /// </summary>
    public class PacketSpecialContinueResp : PacketRespEx
    {
        /// <summary>
        /// Uses the request's enum, so both packets read and write the same type values.
        /// </summary>
        private PacketSpecialContinue.Type _continueType;
        private ulong _channel;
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
                // A new 16-byte array is allocated on each assignment, so the caller's array is
                // never held, and an input that is not 16 bytes is padded or cut.
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        public PacketSpecialContinueResp()
        {
            CmdEx = PacketCS.RESP_SPECIAL_CONTINUE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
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
            // The decoded byte is cast without a range check, so values above 7 survive as unnamed
            // type values.
            _continueType = (PacketSpecialContinue.Type)btContinueType;
            index += Packet.DecodeValue(data, index, ref _channel);
            index += Packet.DecodeValue(data, index, ref _guid);
            // When the tail fails, the fields above already hold the new values, but the error
            // code is returned.
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
