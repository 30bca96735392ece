/*
 * Cuts a JSON text into 1024-byte UTF-8 chunks and queues each, in order, as a PacketSendZwjFile
 * firmware-update frame for the given device under CMDTypePlateBoot.
 */
using System.Collections.Generic;
using System.Text;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 旧协议发送所有PLC(转接板)配置Json：Json 的 UTF-8 数据按 PacketDataLen 字节分为多帧
    /// PacketSendZwjFile(CT_UPDATEFIRMWARE)，每帧收到成功回应后发下一帧
    /// </summary>
    public class CmdSendAllPlcConfigJson : CmdToSvrList
    {
        /// <summary>每帧的数据字节数</summary>
        public const int PacketDataLen = 1024;

        public CmdSendAllPlcConfigJson(OnLineInterface netWork, byte btDevType, ushort sDevID, string strJson, List<byte> listAdapterGuid)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.CMDTypePlateBoot;
            byte[] buf = Encoding.UTF8.GetBytes(strJson ?? string.Empty);
            // Ceiling division with a floor of one: 2500 bytes give (2500 + 1023) / 1024 = 3
            // frames; null or empty JSON still yields one frame.
            int nCount = System.Math.Max(1, (buf.Length + PacketDataLen - 1) / PacketDataLen);
            for (int i = 0; i < nCount; i++)
            {
                // The last chunk takes the remainder, 2500 - 2048 = 452 bytes; for empty input Max
                // keeps the length at 0, so nothing is copied.
                int nLen = System.Math.Min(PacketDataLen, buf.Length - i * PacketDataLen);
                byte[] data = new byte[System.Math.Max(0, nLen)];
                System.Array.Copy(buf, i * PacketDataLen, data, 0, data.Length);

                PacketSendZwjFile packet = new PacketSendZwjFile();
                packet.DevType = btDevType;
                packet.DevID = sDevID;
                packet.CmdTypee = PacketSendZwjFile.CmdType.CT_UPDATEFIRMWARE;
                packet.FileData = data;
                AddCmd(packet, CmdType.CMDTypePlateBoot);
            }
        }
    }
}
