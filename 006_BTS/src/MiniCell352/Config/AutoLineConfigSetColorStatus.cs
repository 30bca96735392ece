/*
 * Declares the color-status group: AutoLineConfigFieldsPage receives a heading, two on/off switch
 * names and the line status change interval name.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 设置颜色状态
    /// </summary>
    public class AutoLineConfigSetColorStatus : AutoLineConfigFieldsPage
    {
        public AutoLineConfigSetColorStatus()
            : base("设置颜色状态",
                "IsSetColor",
                "IsChannelStatus",
                "LineStatusChangeInterval")
        {
        }
    }
}
