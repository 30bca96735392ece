/*
 * Declares the WCF settings group: a heading, two on/off switch names and three service address
 * names go to AutoLineConfigFieldsPage.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// Wcf参数配置
    /// </summary>
    public class AutoLineConfigWcf : AutoLineConfigFieldsPage
    {
        public AutoLineConfigWcf()
            : base("Wcf参数配置",
                "IsStartWCF",
                "IsStepWCF",
                "WCFDispatchServiceAddress",
                "WCFBatteryServiceAddress",
                "WCFBatteryBaseAddress")
        {
        }
    }
}
