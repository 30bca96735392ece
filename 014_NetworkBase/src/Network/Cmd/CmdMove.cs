/*
 * Queues the old-protocol three-packet move through CmdToSvrList, with all three packets addressed
 * to the source channel's device. One Guid is shared by the move map and the continue packet. The
 * constructor reads chlMoveFrom, so it must not be null.
 */
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// 旧协议调序：停止源通道(PacketStop，回应按 typeMove 匹配) → 迁移映射(PacketSendMoveMap)
    /// → 特殊接续(PacketSpecialContinue，Move)，后两包的回应按 CT_Start 匹配。各包在第一次发送时生成。
    /// </summary>
    public class CmdMove : CmdToSvrList
    {
        public Channel MoveFromChl { get; set; }
        public Channel MoveToChl { get; set; }
        /// <summary>同时迁移辅助通道</summary>
        public bool IsMoveAux { get; set; }
        public byte[] Guid { get; set; } = new byte[16];
        public StepStartXmlInfo XmlInfo { get; set; }

        public CmdMove(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo)
            : base(netWork, (byte)chlMoveFrom.DevType, chlMoveFrom.DevID)
        {
            _currCmdType = CmdType.typeMove;
            MoveFromChl = chlMoveFrom;
            MoveToChl = chlMoveTo;
        }

        public override void SendCmd()
        {
            // The packets are added only while none exist, so a later SendCmd goes straight to the
            // base list without adding them a second time.
            if (PacketCount == 0)
            {
                PacketStop stop = new PacketStop();
                stop.DevType = DevType;
                stop.DevID = DevID;
                stop.UnitID = MoveFromChl.UnitID;
                // Channel numbers start at 1 and become one bit: ChlID 1 gives 0x1 and ChlID 3
                // gives 0x4. C# uses only the low six bits of a ulong shift count, so ChlID must
                // stay within 1–64.
                stop.ChannelID = 1UL << (MoveFromChl.ChlID - 1);
                AddCmd(stop, CmdType.typeMove);

                PacketSendMoveMap move = new PacketSendMoveMap();
                move.DevType = DevType;
                move.DevID = DevID;
                move.Guid = Guid;
                move.MoveFromChl = MoveFromChl;
                move.MoveToChl = MoveToChl;
                move.IsMoveAux = IsMoveAux;
                AddCmd(move, CmdType.CT_Start);

                PacketSpecialContinue resume = new PacketSpecialContinue();
                resume.DevType = DevType;
                resume.DevID = DevID;
                resume.UnitID = MoveToChl.UnitID;
                resume.ContinueType = PacketSpecialContinue.Type.Move;
                resume.Channel = 1UL << (MoveToChl.ChlID - 1);
                resume.Guid = Guid;
                AddCmd(resume, CmdType.CT_Start);
            }
            base.SendCmd();
        }
    }
}
