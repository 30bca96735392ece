/*
 * Looks up a location for an IP through the version service.
 */
using Common.BTSService.Services;

namespace Common.BTSService
{
    /// <summary>
    /// 版本服务的工具方法
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 由版本服务按 IP 查所在地及经纬度; 查不到时返回空
        /// </summary>
        public static string GetRealAddrsByWeb(string ip, out string lng, out string lat)
        {
            lng = string.Empty;
            lat = string.Empty;
            var res = UserDevInfoService.Request<string[]>(UserDevInfoService.ServiceHost + "/api/UserDevInfo/Location?ip=" + System.Uri.EscapeDataString(ip ?? ""), null);
            // The reply array is read as location, longitude, latitude. A failed call, or a reply
            // with fewer than three items, returns empty text and leaves lng and lat empty.
            if (res == null || !res.Success || res.Response == null || res.Response.Length < 3)
            {
                return string.Empty;
            }
            lng = res.Response[1];
            lat = res.Response[2];
            return res.Response[0];
        }
    }
}
