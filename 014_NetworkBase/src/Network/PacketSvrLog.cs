/*
 * One class serves as both the server-log packing request and its reply, so the time range, GUID,
 * length and CRC are written and read in both directions. The reply's GUID then drives a segmented
 * download through the GUID-file frames, and Crc32 lets the receiver check the reassembled file
 * against Crc.
 */
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 打包服务器日志(工具>下载日志): 请求带时间范围(EnableTime 为 false 时全部日志, 日期为 yyyyMMdd);
    /// 回应(RESP_ZIP_SVR_LOG, ResultEx 为0成功)带打包文件的 GUID、长度和 CRC32, 文件再按 GUID 以
    /// PacketGetZwjFileInfo / PacketGetGuidFileData 分段下载。命令码接在温箱命令(243..247)之后
    /// </summary>
    public class PacketSvrLog : PacketSendEx
    {
        /// <summary>
        /// 248 follows the temperature-box codes 243 to 247; the reply code is 0x8000 | 248 =
        /// 0x80F8.
        /// </summary>
        public const ushort CMD_ZIP_SVR_LOG = 248;
        public const ushort RESP_ZIP_SVR_LOG = (ushort)(0x8000 | CMD_ZIP_SVR_LOG);

        public bool EnableTime { get; set; }
        public int StartDate { get; set; }
        public int EndDate { get; set; }
        public byte[] GUID { get; set; } = new byte[16];
        public uint TotalLen { get; set; }
        public uint Crc { get; set; }

        public PacketSvrLog()
        {
            CmdEx = CMD_ZIP_SVR_LOG;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, EnableTime);
            Packet.EncodeValue(data, StartDate);
            Packet.EncodeValue(data, EndDate);
            Packet.EncodeValue(data, GUID);
            Packet.EncodeValue(data, TotalLen);
            Packet.EncodeValue(data, Crc);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // Auto-properties cannot be passed by ref, so each field is decoded into a local and
            // copied to its property afterwards.
            bool enable = false;
            int start = 0, end = 0;
            uint len = 0, crc = 0;
            byte[] guid = new byte[16];
            index += Packet.DecodeValue(data, index, ref enable);
            index += Packet.DecodeValue(data, index, ref start);
            index += Packet.DecodeValue(data, index, ref end);
            index += Packet.DecodeValue(data, index, ref guid);
            index += Packet.DecodeValue(data, index, ref len);
            index += Packet.DecodeValue(data, index, ref crc);
            EnableTime = enable;
            StartDate = start;
            EndDate = end;
            GUID = guid;
            TotalLen = len;
            Crc = crc;
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>CRC-32 (IEEE 802.3, 多项式 0xEDB88320)</summary>
        public static uint Crc32(byte[] data)
        {
            // Reflected CRC-32: start at 0xFFFFFFFF, fold each byte into the low bits, shift right
            // eight times applying 0xEDB88320 whenever the dropped bit is 1, and invert at the
            // end. The ASCII bytes of "123456789" give 0xCBF43926; an empty array gives 0.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
