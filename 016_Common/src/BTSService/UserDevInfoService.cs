/*
 * Calls the version service over HTTP. ServiceHost builds the base address from UpdateConfig, each
 * public method picks an endpoint path, and Request sends a GET or a JSON POST and parses the
 * reply into ResultModel<T>. Failures are not thrown; they come back as a ResultModel with Success
 * false.
 */
using System;
using System.Text;
using Common.Helper;
using Newtonsoft.Json;
using static Common.SysSet;

namespace Common.BTSService.Services
{
    /// <summary>
    /// 用户设备信息服务(版本服务, 与升级服务器同一地址: 配置目录 UpdateConfig.iconf 的 ServerIp:Port)
    /// </summary>
    public static class UserDevInfoService
    {
        /// <summary>版本服务地址</summary>
        internal static string ServiceHost
        {
            // The address is read from UpdateConfig on every access, so a changed ServerIp or Port
            // is used from the next request on.
            get { return string.Format("http://{0}:{1}", UpdateConfig.Instance.ServerIp, UpdateConfig.Instance.Port); }
        }

        /// <summary>
        /// 本机在版本服务看来的(公网)地址
        /// </summary>
        public static ResultModel<string> GetRemoteIP()
        {
            return Request<string>(ServiceHost + "/api/UserDevInfo/RemoteIP", null);
        }

        /// <summary>
        /// 上传本机的软硬件版本
        /// </summary>
        public static ResultModel<bool> UploadUserDevInfo(VersionInformation info)
        {
            return Request<bool>(ServiceHost + "/api/UserDevInfo/Upload", JsonConvert.SerializeObject(info));
        }

        /// <summary>
        /// GET(body 为 null)或 POST JSON, 返回解析后的响应; 连不上或响应为空时返回失败及原因
        /// </summary>
        internal static ResultModel<T> Request<T>(string url, string body)
        {
            try
            {
                HttpHelper http = new HttpHelper();
                bool bSuccess = false;
                HttpReturnPack ret = body == null
                    ? http.Get(url, "", Encoding.UTF8, 10 * 1000, false)
                    : http.Post(url, body, Encoding.UTF8, "application/json", 10 * 1000, ref bSuccess, false);
                // A non-OK status or a blank body cannot be parsed as JSON. It becomes a failed
                // result carrying the HTTP status as Code and the body text as Msg.
                if (ret.retCode != System.Net.HttpStatusCode.OK || string.IsNullOrWhiteSpace(ret.retStatus))
                {
                    return new ResultModel<T> { Code = (int)ret.retCode, Success = false, Msg = ret.retStatus };
                }
                return JsonConvert.DeserializeObject<ResultModel<T>>(ret.retStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("{0}: {1}", url, ex.Message));
                // 999 marks the exception path, for example a connection or parse error, apart
                // from the HTTP status codes returned above.
                return new ResultModel<T> { Code = 999, Success = false, Msg = ex.Message };
            }
        }
    }
}
