/*
 * FTS location page listing sixteen AutoLineSysConfig names, shown in this order. A text row is
 * written back only when its converted value differs from the current config, while check-box rows
 * are written every time.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// FTS定位配置
    /// </summary>
    public class AutoLineConfigFTSLocatCfg : AutoLineConfigFieldsPage
    {
        public AutoLineConfigFTSLocatCfg()
            : base("FTS定位配置",
                "FTSServerIp",
                "FTSAppName",
                "FTSHouseCode",
                "FTSSystemCode",
                "FTSUser",
                "FTSOperation",
                "FTSResource",
                "FTSTimeOut",
                "UseFTSHeartBeat",
                "FTSHeartBeatTime",
                "UseFTSHeartBeatLocStatus",
                "FTSHeartBeatTimeLocStatus",
                "FTSLocNoErrCycle",
                "CheckLocateDelay",
                "UseLocationUtilization",
                "LocationUtilization")
        {
        }
    }
}
