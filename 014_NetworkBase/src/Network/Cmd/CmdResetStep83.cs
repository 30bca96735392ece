/*
 * BTS83 step reset that inherits CmdResetStep80's behaviour unchanged and adds nothing.
 */
namespace Network
{
    /// <summary>
    /// 旧协议(BTS83)重置工步：同 CmdResetStep80
    /// </summary>
    public class CmdResetStep83 : CmdResetStep80
    {
        public CmdResetStep83(OnLineInterface netWork)
            : base(netWork)
        {
        }
    }
}
