/*
 * Reuses the CmdStart76 start sequence for BTS79 and replaces only the step stage, queuing one
 * PacketSendStep79 per buffer that GetStepBufs returns for Step.
 */
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 旧协议(BTS79)启动：同 CmdStart76，工步包为 PacketSendStep79
    /// </summary>
    public class CmdStart79 : CmdStart76
    {
        public CmdStart79(OnLineInterface netWork)
            : base(netWork)
        {
        }

        protected override void AddStepCmds()
        {
            List<byte[]> listBuf = GetStepBufs(Step);
            for (int i = 0; i < listBuf.Count; i++)
            {
                PacketSendStep79 packet = NewPacket<PacketSendStep79>();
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
