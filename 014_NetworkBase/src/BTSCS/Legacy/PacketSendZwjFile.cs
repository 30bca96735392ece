/*
 * Builds and parses a file transfer to the mid-level controller: a one-byte file type followed by
 * a 16-bit length-prefixed block of file bytes. The nested file-type enum is also used by the
 * matching reply.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 向中位机发送文件
    /// </summary>
    public class PacketSendZwjFile : PacketSendEx
    {
        private PacketSendZwjFile.CmdType _cmdTypee;
        private byte[] _fileData = new byte[0];

        public PacketSendZwjFile.CmdType CmdTypee
        {
            get { return _cmdTypee; }
            set { _cmdTypee = value; }
        }

        public byte[] FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }

        public PacketSendZwjFile()
        {
            CmdEx = PacketCS.CMD_SEND_ZWJ_FILE;
        }

        /// <summary>
        /// The file type is written as one byte and the length as 16 bits, so a file of more than
        /// 65535 bytes cannot be described in one packet.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (byte)_cmdTypee);
            Packet.EncodeValue(data, (ushort)_fileData.Length);
            Packet.EncodeValue(data, _fileData);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the total bytes consumed, or a negative head or tail code. The file buffer is
        /// sized from the length prefix before it is filled.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            byte btCmdTypee = 0;
            index += Packet.DecodeValue(data, index, ref btCmdTypee);
            // The cast accepts any byte, so a value other than the two defined types is kept as an
            // undefined enum value.
            _cmdTypee = (PacketSendZwjFile.CmdType)btCmdTypee;
            ushort lenFileData = 0;
            index += Packet.DecodeValue(data, index, ref lenFileData);
            _fileData = new byte[lenFileData];
            index += Packet.DecodeValue(data, index, ref _fileData);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        public enum CmdType : byte
        {
            /// <summary>固件(转接板配置)更新文件</summary>
            CT_UPDATEFIRMWARE = 1,
            /// <summary>历史数据接续文件(ES文件)</summary>
            CT_ESFILE = 2,
        }
    }
}
