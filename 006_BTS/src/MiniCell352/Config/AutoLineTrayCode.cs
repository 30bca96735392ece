/*
 * Declares the tray-code group: a heading and the check switch, foolproof length, tray ID and
 * retest path names for AutoLineConfigFieldsPage.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 托盘码
    /// </summary>
    public class AutoLineTrayCode : AutoLineConfigFieldsPage
    {
        public AutoLineTrayCode()
            : base("托盘码",
                "IsTraycodeCheck",
                "TrayCodeFoolproofLength",
                "TrayID",
                "TrayIDAndRetestPath")
        {
        }
    }
}
