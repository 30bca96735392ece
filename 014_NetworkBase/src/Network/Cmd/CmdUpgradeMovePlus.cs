/*
 * Specialises CmdStepPlus for a move with new steps. The stages run against the target channel,
 * the continue data point at the source channel and its test ID, and the frame sent at the Start
 * stage is the 0x210 move carrying this command's Guid.
 */
using Common;
using Google.ProtocolBuffers;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议升级调序：把 MoveFromChl 的测试以新工步迁到 MoveToChl。备注中的续测通道为源通道，
    /// 下发工步后发调序命令(0x210，TPacketStart 带本命令GUID)，再接续目标通道。
    /// 备注/DBC/工步/全局保护/接续的回应按 UpgradeMove 匹配，SIM 和调序按 MoveEx 匹配。
    /// </summary>
    public class CmdUpgradeMovePlus : CmdStepPlus
    {
        public const ushort CMD_MOVE = 0x0210;

        /// <summary>源通道</summary>
        public Channel MoveFromChl { get; set; }
        /// <summary>目标通道</summary>
        public Channel MoveToChl { get; set; }
        /// <summary>同时迁移辅助通道</summary>
        public bool IsMoveAux { get; set; }
        /// <summary>调用方的通道序号，失败事件中带回</summary>
        public int ChlIndex { get; set; }

        public CmdUpgradeMovePlus(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.UpgradeMove;
            MoveFromChl = chlMoveFrom;
            MoveToChl = chlMoveTo;
            // The target channel becomes ChlID, so the channel entry, the clear frame and the
            // resume frame all name MoveToChl.
            ChlID = chlMoveTo.ChlID;
            HisContinueChl = chlMoveFrom;
            HisContinueTestID = chlMoveFrom.TestID;
        }

        protected override PacketPlus GetCmdFrame()
        {
            return NewChlFrame(CMD_MOVE, TPacketStart.CreateBuilder().SetGuid(ByteString.CopyFrom(Guid)).Build());
        }

        protected override CmdType GetCmdType(Progress progress)
        {
            // sendStartInfo shares its value with Start and MoveEx shares its value with Move. As
            // a result, channel info, SIM plus move, and the remaining stages each match a
            // different response type.
            if (progress == Progress.ChlInfo)
            {
                return CmdType.sendStartInfo;
            }
            if (progress == Progress.SimFile || progress == Progress.Start)
            {
                return CmdType.MoveEx;
            }
            return CmdType.UpgradeMove;
        }
    }
}
