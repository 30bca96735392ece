// 服务引用 WebReference_wuliu_New: 新线大物流的 HCService, 接口与 WebReference_wuliu 相同 (数据类沿用其成员);
// 地址可由配置 UrlAutoConfig 改写. 写自调用者 (AutoLine.WaitStart/CoolDataAndPutTray/WmsLocation); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_wuliu_New
{
    /// <summary>
    /// 新线大物流服务
    /// </summary>
    public class HCService : WebReference_wuliu.HCServiceBase<LocationInfo, LocationPutTrayInfo, Status>
    {
    }

    public class Status : WebReference_wuliu.Status
    {
    }

    public class LocationInfo : WebReference_wuliu.LocationInfo
    {
    }

    public class EachLocationInfo : WebReference_wuliu.EachLocationInfo
    {
    }

    public class LocationPutTrayInfo : WebReference_wuliu.LocationPutTrayInfo
    {
    }

    public class TrayInfo : WebReference_wuliu.TrayInfo
    {
    }
}
