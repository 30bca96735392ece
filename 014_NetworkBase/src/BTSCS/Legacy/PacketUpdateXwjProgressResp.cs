/*
 * Carries upgrade progress that the server pushes. The body is three bytes, in order: the number
 * of lower-level units, the index of the current one, and the percentage. They are placed between
 * the shared head and tail. Decode reads them back in that order directly into the fields.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 服务端推送下位机固件更新进度
    /// </summary>
    public class PacketUpdateXwjProgressResp : PacketRespEx
    {
        private byte _xwjCount;
        private byte _currXwjIndex;
        /// <summary>
        /// Only one byte is sent, so the value can reach 255; the code does not keep it at 100 or
        /// below.
        /// </summary>
        private byte _progress;

        public byte XwjCount
        {
            get { return _xwjCount; }
            set { _xwjCount = value; }
        }

        public byte CurrXwjIndex
        {
            get { return _currXwjIndex; }
            set { _currXwjIndex = value; }
        }

        /// <summary>百分比</summary>
        public byte Progress
        {
            get { return _progress; }
            set { _progress = value; }
        }

        public PacketUpdateXwjProgressResp()
        {
            CmdEx = PacketCS.RESP_UPDATE_XWJ_PROGRESS;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Writing the count, then the index, then the percentage fixes the byte order that
            // Decode expects.
            Packet.EncodeValue(data, _xwjCount);
            Packet.EncodeValue(data, _currXwjIndex);
            Packet.EncodeValue(data, _progress);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _xwjCount);
            index += Packet.DecodeValue(data, index, ref _currXwjIndex);
            index += Packet.DecodeValue(data, index, ref _progress);
            // The tail comes right after the three single bytes.
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
