/*
 * Moves a test between channels on BTS83 by reusing the CmdStart76 sequence with the BTS80 step
 * stage. The start stage is replaced with two packets: a move map from MoveFromChl to MoveToChl,
 * then an upgrade continue on the target channel. Both packets carry the command's Guid.
 */
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// 旧协议(BTS83)升级迁移：条码 → 映射 → [DBC/SMBUS] → 工步(PacketSendStep80) → 迁移映射(PacketSendMoveMap)
    /// → 特殊接续(PacketSpecialContinue，UpgradeContinue)。工步以外各包的回应按 CT_StartUpgradeMove83 匹配。
    /// </summary>
    public class CmdUpgradeMove83 : CmdStart76
    {
        public Channel MoveFromChl { get; set; }
        public Channel MoveToChl { get; set; }
        /// <summary>调用方的通道序号，失败事件中带回</summary>
        public int ChlIndex { get; set; }

        public CmdUpgradeMove83(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo)
            : base(netWork)
        {
            _currCmdType = CmdType.CT_StartUpgradeMove83;
            MoveFromChl = chlMoveFrom;
            MoveToChl = chlMoveTo;
        }

        protected override void AddStepCmds()
        {
            AddStep80Cmds();
        }

        protected override void AddStartCmds()
        {
            PacketSendMoveMap move = NewPacket<PacketSendMoveMap>();
            move.Guid = Guid;
            move.MoveFromChl = MoveFromChl;
            move.MoveToChl = MoveToChl;
            AddCmd(move, CmdType.CT_StartUpgradeMove83);

            PacketSpecialContinue resume = NewPacket<PacketSpecialContinue>();
            resume.ContinueType = PacketSpecialContinue.Type.UpgradeContinue;
            // Channel is a bit mask with channel n at bit n-1, so channel 3 gives 0x4. C# takes
            // the shift count modulo 64, so only channels 1 to 64 get distinct bits.
            resume.Channel = 1UL << (MoveToChl.ChlID - 1);
            resume.Guid = Guid;
            AddCmd(resume, CmdType.CT_StartUpgradeMove83);
        }
    }
}
