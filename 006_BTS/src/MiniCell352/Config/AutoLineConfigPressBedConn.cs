/*
 * Declares the press-bed connection group by passing AutoLineConfigFieldsPage a heading, an IP and
 * port setting name for each of four press PLCs, and two timing names.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 压床连接
    /// </summary>
    public class AutoLineConfigPressBedConn : AutoLineConfigFieldsPage
    {
        public AutoLineConfigPressBedConn()
            : base("压床连接",
                "PressPLC1IP",
                "PressPLCPort1",
                "PressPLC2IP",
                "PressPLCPort2",
                "PressPLC3IP",
                "PressPLCPort3",
                "PressPLC4IP",
                "PressPLCPort4",
                "PressTimeOutSet",
                "OpenBedWaitTime")
        {
        }
    }
}
