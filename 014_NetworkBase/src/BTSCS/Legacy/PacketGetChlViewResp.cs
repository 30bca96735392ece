/*
 * Reply carrying the channel view as a byte array, with its length sent as a ushort prefix ahead
 * of the raw bytes, inside the shared head and tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取通道视图回应，下标为实际通道号，值为通道类型(ChlType)
    /// </summary>
    public class PacketGetChlViewResp : PacketRespEx
    {
        private byte[] _chlView = new byte[0];

        public byte[] ChlView
        {
            get { return _chlView; }
            set { _chlView = value; }
        }

        public PacketGetChlViewResp()
        {
            CmdEx = PacketCS.RESP_GET_CHLVIEW;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The length prefix lets Decode size the array before reading its bytes.
            Packet.EncodeValue(data, (ushort)_chlView.Length);
            Packet.EncodeValue(data, _chlView);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort lenChlView = 0;
            index += Packet.DecodeValue(data, index, ref lenChlView);
            // The array is allocated from the prefix before the byte-array decode fills it; a
            // prefix of 0 gives an empty view.
            _chlView = new byte[lenChlView];
            index += Packet.DecodeValue(data, index, ref _chlView);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
