/*
 * Reuses CmdStart76's chunked step encoding to reset one channel's steps: an optional DBC packet,
 * then the new Step split into PacketSendStepModify packets that share this command's Guid and
 * each carry CT_ResetStep.
 */
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 旧协议(BTS80)重置工步：[DBC/SMBUS] → 重置工步包(PacketSendStepModify，带新工步，可分多包)，回应 PacketSendStepModifyResp。
    /// 重置工步包的回应按 CT_ResetStep 匹配。
    /// </summary>
    public class CmdResetStep80 : CmdStart76
    {
        /// <summary>重置的通道</summary>
        public int ChlID { get; set; }

        public CmdResetStep80(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.CT_ResetStep;
        }

        /// <summary>
        /// Overrides the whole base build, so no barcode, channel map or start packet is queued.
        /// </summary>
        protected override void BuildCmds()
        {
            AddDbcCmd();
            List<byte[]> listBuf = GetStepBufs(Step);
            for (int i = 0; i < listBuf.Count; i++)
            {
                PacketSendStepModify packet = NewPacket<PacketSendStepModify>();
                packet.ChlID = (ushort)ChlID;
                packet.Guid = Guid;
                // Chunk position from 0: a 2500-byte encoding gives Index 0, 1 and 2 with 1024,
                // 1024 and 452 bytes.
                packet.Index = (ushort)i;
                packet.StepBuf = listBuf[i];
                AddCmd(packet, CmdType.CT_ResetStep);
            }
        }
    }
}
