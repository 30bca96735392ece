/*
 * Holds one Version string, which starts empty rather than null.
 */
namespace SoftwareVersionUpdate.Models
{
    /// <summary>
    /// 升级服务器返回的设备(中位机/下位机)最新版本(JSON)
    /// </summary>
    public class VersionInfoModel
    {
        public string Version { get; set; } = string.Empty;
    }
}
