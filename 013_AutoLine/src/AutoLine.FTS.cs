/*
 * Checks FTS settings before they are used: the server parameters, a service name per type read
 * from the ini file, and a fixture's two locations. Each check returns false when a value is
 * missing, and reports it either in the error log or as a tip for the fixture.
 */
using Common;
using static Common.Log;
using static Common.SysSet;

namespace AutoLine
{
    /// <summary>
    /// FTS 库位接口的参数检查
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// FTS 服务器地址、应用名、主版本都已配置
        /// </summary>
        private bool CheckFTSServerParam()
        {
            // Whitespace counts as unset. All three values are logged together, so the log shows
            // which one is missing.
            if (string.IsNullOrWhiteSpace(Config.FTSServerIp) || string.IsNullOrWhiteSpace(Config.FTSAppName)
                || string.IsNullOrWhiteSpace(Config.FTSMainVersionName))
            {
                LogFile.LogErr(string.Format("FTS server param not set: ip[{0}] app[{1}] version[{2}]",
                    Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按服务类型取 FTS 服务名 (地址中 restful/v{版本}/ 之后的一段), 读配置文件 [FTS] ServiceN;
        /// 3 为托盘库位服务, 缺省 "tray"
        /// </summary>
        private bool CheckFTSServiceName(int serviceType, out string serviceName)
        {
            // The key is "Service" plus the type, for example Service2. Only type 3 has a default
            // ("tray"); any other unset type gives an empty name and fails. The result is trimmed
            // before the check.
            serviceName = ReadIniStr("FTS", "Service" + serviceType, serviceType == 3 ? "tray" : "").Trim();
            if (string.IsNullOrWhiteSpace(serviceName))
            {
                LogFile.LogErr(string.Format("FTS service name of type {0} not set", serviceType));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 工装已配置左右两个库位
        /// </summary>
        private bool CheckFTSLocatParam(int nFixID, out FTSLocationList locatList)
        {
            locatList = null;
            // Checks run in order (dictionary null, fixture key missing, entry null, either side
            // null), and the first failing one stops the chain. locatList may still hold a
            // half-filled entry when false is returned.
            if (Config.DictFTSFixLocatList == null || !Config.DictFTSFixLocatList.TryGetValue(nFixID, out locatList)
                || locatList == null || locatList.locLeft == null || locatList.locRight == null)
            {
                SendTip(nFixID, Leaver.S, string.Format("FTS location of fixture {0} not set", nFixID));
                return false;
            }
            return true;
        }
    }
}
