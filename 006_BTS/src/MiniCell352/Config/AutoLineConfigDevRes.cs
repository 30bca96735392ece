/*
 * Device-resource page. MesResource also appears on the MES page and FTSResource on the FTS
 * location page, and each pair of rows edits the same shared config value.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 设备资源配置
    /// </summary>
    public class AutoLineConfigDevRes : AutoLineConfigFieldsPage
    {
        public AutoLineConfigDevRes()
            : base("设备资源配置",
                "Resource1",
                "Resource2",
                "Resource3",
                "MesResource",
                "FTSResource")
        {
        }
    }
}
