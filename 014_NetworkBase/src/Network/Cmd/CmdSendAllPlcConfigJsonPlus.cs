/*
 * Cuts the JSON text into 3000-character blocks and queues each as a 0x020E TPacketPutFile of file
 * type 2; every block carries the same freshly generated Guid and the total block count.
 */
using Google.ProtocolBuffers;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议发送所有PLC(转接板)配置Json：TPacketPutFile(0x20E，FileType 为转接板文件)，
    /// Json 文本按 BlockLen 个字符分块放在 FilePath 中(该消息没有数据字段)，DataCount 为文本总长，
    /// BlockIndex 从1开始，每块收到成功回应后发下一块
    /// </summary>
    public class CmdSendAllPlcConfigJsonPlus : CmdToSvrPlusList
    {
        public const ushort CMD_PUT_FILE = 0x020E;
        /// <summary>转接板配置文件</summary>
        public const uint ADAPTER_FILE = 2;
        /// <summary>每块的字符数</summary>
        public const int BlockLen = 3000;

        public CmdSendAllPlcConfigJsonPlus(OnLineInterface netWork, byte btDevType, ushort sDevID, string strJson)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.PutAdapterJson;
            string strText = strJson ?? string.Empty;
            ByteString guid = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray());
            // Counts characters, not bytes: 7000 characters give (7000 + 2999) / 3000 = 3 blocks
            // of 3000, 3000 and 1000; empty text still gives one block with an empty FilePath.
            int nCount = System.Math.Max(1, (strText.Length + BlockLen - 1) / BlockLen);
            for (int i = 0; i < nCount; i++)
            {
                int nLen = System.Math.Max(0, System.Math.Min(BlockLen, strText.Length - i * BlockLen));
                TPacketPutFile.Builder build = TPacketPutFile.CreateBuilder();
                build.Guid = guid;
                build.FileType = ADAPTER_FILE;
                build.BlockCount = (uint)nCount;
                // BlockIndex is 1-based, while the Substring offset uses the 0-based i.
                build.BlockIndex = (uint)(i + 1);
                build.DataCount = (uint)strText.Length;
                build.FilePath = strText.Substring(i * BlockLen, nLen);
                AddCmd(build.Build(), CMD_PUT_FILE);
            }
        }
    }
}
