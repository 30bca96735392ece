/*
 * Reuses the CmdStart76 start sequence for BTS78 and replaces only the step stage, queuing one
 * PacketSendStep78 per buffer that GetStepBufs returns for Step.
 */
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 旧协议(BTS78)启动：同 CmdStart76，工步包为 PacketSendStep78
    /// </summary>
    public class CmdStart78 : CmdStart76
    {
        public CmdStart78(OnLineInterface netWork)
            : base(netWork)
        {
        }

        protected override void AddStepCmds()
        {
            List<byte[]> listBuf = GetStepBufs(Step);
            for (int i = 0; i < listBuf.Count; i++)
            {
                PacketSendStep78 packet = NewPacket<PacketSendStep78>();
                packet.ChannelID = ChannelID;
                packet.Guid = Guid;
                // Buffers are numbered 0, 1, 2 in list order, and each one's response is matched
                // as STEP_76.
                packet.Index = (ushort)i;
                packet.StepBuf = listBuf[i];
                AddCmd(packet, CmdType.STEP_76);
            }
        }
    }
}
