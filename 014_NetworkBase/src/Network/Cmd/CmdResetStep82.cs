/*
 * BTS82 step reset that inherits CmdResetStep80's behaviour unchanged and adds nothing.
 */
namespace Network
{
    /// <summary>
    /// 旧协议(BTS82)重置工步：同 CmdResetStep80
    /// </summary>
    public class CmdResetStep82 : CmdResetStep80
    {
        public CmdResetStep82(OnLineInterface netWork)
            : base(netWork)
        {
        }
    }
}
