/*
 * Carries the Zwj serial-number reply. The body is a fixed 32-byte SN buffer placed between the
 * PacketRespEx head and tail, and CmdEx is set to RESP_GET_ZWJ_SN.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取中位机序列号回应
    /// </summary>
    public class PacketGetZwjSnResp : PacketRespEx
    {
        private byte[] _sN = new byte[32];

        public byte[] SN
        {
            // The getter hands out the stored array itself, so writing into it changes what Encode
            // later sends.
            get { return _sN; }
            set
            {
                // The setter always replaces the buffer with a fresh 32-byte array and copies at
                // most 32 bytes. A 10-byte value fills bytes 0-9 and leaves 10-31 zero, and a
                // 40-byte value keeps only its first 32.
                _sN = new byte[32];
                Array.Copy(value, _sN, Math.Min(value.Length, 32));
            }
        }

        public PacketGetZwjSnResp()
        {
            CmdEx = PacketCS.RESP_GET_ZWJ_SN;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _sN);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _sN);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
