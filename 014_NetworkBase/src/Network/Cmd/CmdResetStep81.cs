/*
 * BTS81 step reset that inherits CmdResetStep80's behaviour unchanged and adds nothing.
 */
namespace Network
{
    /// <summary>
    /// 旧协议(BTS81)重置工步：同 CmdResetStep80
    /// </summary>
    public class CmdResetStep81 : CmdResetStep80
    {
        public CmdResetStep81(OnLineInterface netWork)
            : base(netWork)
        {
        }
    }
}
