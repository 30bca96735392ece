/*
 * Plus-protocol step reset built on CmdStepPlus's staged sequence: it supplies the 0x020F reset
 * frame and decides which command type each stage's reply is matched by.
 */
using Google.ProtocolBuffers;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议重置工步：下发新工步后发重置命令(0x20F，TPacketStart 带本命令GUID)，再接续通道。
    /// 备注/DBC/工步阶段的回应按 sendStepSnPlus 匹配，其余阶段按 ResetStep 匹配。
    /// </summary>
    public class CmdResetStep85 : CmdStepPlus
    {
        public const ushort CMD_RESET = 0x020F;

        public CmdResetStep85(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.ResetStep;
        }

        protected override PacketPlus GetCmdFrame()
        {
            // The command Guid's bytes are copied into TPacketStart at the moment this frame is
            // built.
            return NewChlFrame(CMD_RESET, TPacketStart.CreateBuilder().SetGuid(ByteString.CopyFrom(Guid)).Build());
        }

        /// <summary>
        /// ChlInfo maps to sendStartInfo; every stage not listed here falls through to ResetStep.
        /// </summary>
        protected override CmdType GetCmdType(Progress progress)
        {
            if (progress == Progress.ChlInfo)
            {
                return CmdType.sendStartInfo;
            }
            if (progress == Progress.RemarkInfo || progress == Progress.DBC || progress == Progress.Step)
            {
                return CmdType.sendStepSnPlus;
            }
            return CmdType.ResetStep;
        }
    }
}
