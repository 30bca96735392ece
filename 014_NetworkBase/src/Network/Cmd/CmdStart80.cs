/*
 * Reuses the CmdStart76 sequence for BTS80 but swaps in the BTS80 step stage (AddStep80Cmds) and
 * the BTS80 start stage (AddStart80Cmd). Every other stage is inherited unchanged.
 */
namespace Network
{
    /// <summary>
    /// 旧协议(BTS80)启动：条码 → 映射 → 工步(PacketSendStep80，各单元启动通道) → 启动(PacketSendStart80)
    /// </summary>
    public class CmdStart80 : CmdStart76
    {
        public CmdStart80(OnLineInterface netWork)
            : base(netWork)
        {
        }

        protected override void AddStepCmds()
        {
            AddStep80Cmds();
        }

        protected override void AddStartCmds()
        {
            AddStart80Cmd();
        }
    }
}
