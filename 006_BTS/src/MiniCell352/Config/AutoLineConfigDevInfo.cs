/*
 * Device-information page. The base page turns each listed AutoLineSysConfig property into a row,
 * in the listed order, and skips any name it cannot both read and write.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 设备信息
    /// </summary>
    public class AutoLineConfigDevInfo : AutoLineConfigFieldsPage
    {
        public AutoLineConfigDevInfo()
            : base("设备信息",
                "TotalDevCount",
                "PlcCount",
                "FixCountEachPlc",
                "DevCountEachPlc",
                "StartDevID",
                "DevType",
                "DevCountEachFixture",
                "FixCountEachDev",
                "DevCountEachLibrary",
                "StrDevID")
        {
        }
    }
}
