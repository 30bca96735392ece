// 服务引用 WebReference_GetSorting 的服务类: MES 的 ctiGetSortingInfo (Java 服务, 与 MiDGChargeService 同样的形式), 按托盘取电芯分选数据.
// 写自调用者 (AutoLine.GetShortingInfo); 方法名取自 MesUrlType.ctiGetSortingInfo, 请求/应答的字段取自调用者用到的值.

namespace AutoLine.WebReference_GetSorting
{
    public class SortingServiceService : SoapHttpClient
    {
        public SortingServiceService()
            : base(false)
        {
        }

        public ctiGetSortingInfoResponse ctiGetSortingInfo(ctiGetSortingInfo ctiGetSortingInfo1)
        {
            return Read<ctiGetSortingInfoResponse>(Call("ctiGetSortingInfo", Wrapped(ctiGetSortingInfo1)));
        }
    }

    public class ctiGetSortingInfo
    {
        public sortingInfoRequest SortingInfoRequest { get; set; }
    }

    /// <summary>
    /// 请求: 站点, 用户, 工序, 托盘号
    /// </summary>
    public class sortingInfoRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string operation { get; set; }
        public string trayId { get; set; }
    }

    public class ctiGetSortingInfoResponse
    {
        public sortingInfoResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功; 托盘上各电芯的分选数据
    /// </summary>
    public class sortingInfoResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        public customSfcSortingData[] sfcSortingArray { get; set; }
    }
}
