/*
 * Sends a middle-level device (中位机) firmware image through the CmdToSvrList queue as a start
 * packet, data packets of up to 1024 bytes, and an end packet. ListData must be filled before the
 * first SendCmd, which builds the packets once.
 */
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 升级中位机：开始包、数据包(每包 PacketDataLen 字节)、结束包，每包收到成功回应后发下一包
    /// </summary>
    public class CmdUpdateZwj : CmdToSvrList
    {
        /// <summary>每个数据包的字节数</summary>
        public const int PacketDataLen = 1024;

        /// <summary>升级文件数据</summary>
        public List<byte> ListData { get; } = new List<byte>();

        public CmdUpdateZwj(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.升级中位机;
        }

        /// <summary>
        /// 第一次发送时按 ListData 生成各包
        /// </summary>
        public override void SendCmd()
        {
            // Once built, the packets are not rebuilt, so later changes to ListData are ignored.
            if (PacketCount == 0)
            {
                SetCmds();
            }
            base.SendCmd();
        }

        private void SetCmds()
        {
            byte[] buf = ListData.ToArray();
            // The data packet count uses ceiling division, and the total adds the start and end
            // packets. For example, 3000 bytes give 3 data packets of 1024, 1024 and 952 bytes,
            // indexes 0 to 4 and a count of 5. Empty data gives only the start packet (0) and the
            // end packet (1).
            int nDataCount = (buf.Length + PacketDataLen - 1) / PacketDataLen;
            ushort nCount = (ushort)(nDataCount + 2);
            AddCmd(NewPacket(PacketUpdateZwj.type.开始, 0, nCount, new byte[0]), CmdType.升级中位机);
            for (int i = 0; i < nDataCount; i++)
            {
                int nLen = System.Math.Min(PacketDataLen, buf.Length - i * PacketDataLen);
                byte[] data = new byte[nLen];
                System.Array.Copy(buf, i * PacketDataLen, data, 0, nLen);
                AddCmd(NewPacket(PacketUpdateZwj.type.数据, (ushort)(i + 1), nCount, data), CmdType.升级中位机);
            }
            AddCmd(NewPacket(PacketUpdateZwj.type.结束, (ushort)(nCount - 1), nCount, new byte[0]), CmdType.升级中位机);
        }

        private PacketUpdateZwj NewPacket(PacketUpdateZwj.type t, ushort nIndex, ushort nCount, byte[] data)
        {
            PacketUpdateZwj packet = new PacketUpdateZwj();
            packet.DevType = DevType;
            packet.DevID = DevID;
            packet.UpdateCmdType = t;
            packet.PacketIndex = nIndex;
            packet.PacketCount = nCount;
            packet.Data = data;
            return packet;
        }
    }
}
