// 服务引用 WebReference_wuliu_L48: L48 线大物流的 HCService, 接口与 WebReference_wuliu 相同 (数据类沿用其成员).
// 写自调用者 (AutoLine.WaitStart/CoolDataAndPutTray/WmsLocation); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_wuliu_L48
{
    /// <summary>
    /// L48 大物流服务
    /// </summary>
    public class HCService : WebReference_wuliu.HCServiceSeal<LocationInfo, LocationPutTrayInfo, Status, DummyCellListForSealChannel, CellListForTray>
    {
    }

    /// <summary>
    /// These are empty subclasses. The L48 service is typed over them, and each inherits every
    /// member of its WebReference_wuliu counterpart unchanged, so any data change belongs in the
    /// base classes.
    /// </summary>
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

    public class DummyCellListForSealChannel : WebReference_wuliu.DummyCellListForSealChannel
    {
    }

    public class CellListForTray : WebReference_wuliu.CellListForTray
    {
    }

    public class CellList : WebReference_wuliu.CellList
    {
    }
}
