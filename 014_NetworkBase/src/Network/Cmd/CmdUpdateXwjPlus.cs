/*
 * Splits a firmware image into 2048-byte blocks and sends each one as a TPacketPutFile message
 * through CmdToSvrPlusList, which may split a large message into several frames. SetBuf must run
 * before sending, and it appends to the list on every call.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议升级下位机：固件按 BlockLen 字节分块发送 TPacketPutFile(0x20E，FileType 为下位机固件)，
    /// 块数据以 Base64 放在 FilePath 中(该消息没有数据字段)，DataCount 为固件总字节数，
    /// BlockIndex 从1开始，每块收到成功回应后发下一块
    /// </summary>
    public class CmdUpdateXwjPlus : CmdToSvrPlusList
    {
        public const ushort CMD_PUT_FILE = 0x020E;
        /// <summary>下位机固件文件</summary>
        public const uint XWJ_FILE = 3;
        /// <summary>每块的字节数</summary>
        public const int BlockLen = 2048;

        /// <summary>要升级的下位机号</summary>
        public List<uint> ListXwjID { get; } = new List<uint>();
        /// <summary>升级的通道类型</summary>
        public Common.ChlType.type ChlType { get; private set; }

        public CmdUpdateXwjPlus(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.UpdateXwjEx;
        }

        /// <summary>
        /// 设置固件数据，生成各块
        /// </summary>
        public void SetBuf(byte[] buf, Common.ChlType.type chlType)
        {
            ChlType = chlType;
            buf = buf ?? new byte[0];
            // One GUID per SetBuf call ties all the blocks of this image together.
            ByteString guid = ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
            // At least one block is sent. For example, 5000 bytes give 3 blocks of 2048, 2048 and
            // 904 bytes, with indexes 1 to 3 and DataCount 5000. An empty or null buffer gives one
            // block with no data.
            int nCount = Math.Max(1, (buf.Length + BlockLen - 1) / BlockLen);
            for (int i = 0; i < nCount; i++)
            {
                int nLen = Math.Max(0, Math.Min(BlockLen, buf.Length - i * BlockLen));
                TPacketPutFile.Builder build = TPacketPutFile.CreateBuilder();
                build.Guid = guid;
                build.FileType = XWJ_FILE;
                build.BlockCount = (uint)nCount;
                build.BlockIndex = (uint)(i + 1);
                build.DataCount = (uint)buf.Length;
                build.FilePath = Convert.ToBase64String(buf, i * BlockLen, nLen);
                AddCmd(build.Build(), CMD_PUT_FILE);
            }
        }
    }
}
