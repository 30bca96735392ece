/*
 * Settings page for the single AutoLineSysConfig property bIsDQDV, which the base page shows as
 * one row.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// DQDV
    /// </summary>
    public class AutoLineConfigDQDV : AutoLineConfigFieldsPage
    {
        public AutoLineConfigDQDV()
            : base("DQDV",
                "bIsDQDV")
        {
        }
    }
}
