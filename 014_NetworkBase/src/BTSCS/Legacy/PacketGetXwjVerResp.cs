/*
 * Carries the Xwj version reply: one 30-byte version field between the shared head and tail,
 * written and read in the same place.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取下位机版本回应，UnitID为下位机号
    /// </summary>
    public class PacketGetXwjVerResp : PacketRespEx
    {
        private byte[] _ver = new byte[30];

        public byte[] Ver
        {
            get { return _ver; }
            set
            {
                // A fresh 30-byte array is filled with up to 30 bytes of the value, padding with
                // zeros. Null input throws.
                _ver = new byte[30];
                Array.Copy(value, _ver, Math.Min(value.Length, 30));
            }
        }

        public PacketGetXwjVerResp()
        {
            CmdEx = PacketCS.RESP_GET_XWJ_VER;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _ver);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the negative head or tail code, or else head end plus version plus tail result.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _ver);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
