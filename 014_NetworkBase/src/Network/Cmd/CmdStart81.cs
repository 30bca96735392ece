/*
 * Starts BTS81 channels with exactly the CmdStart80 sequence, because no member is overridden.
 */
namespace Network
{
    /// <summary>
    /// 旧协议(BTS81)启动：同 CmdStart80
    /// </summary>
    public class CmdStart81 : CmdStart80
    {
        public CmdStart81(OnLineInterface netWork)
            : base(netWork)
        {
        }
    }
}
