// 服务引用 WebReference_HX4DCR: HX4 则定架的 DCRService (.NET asmx 服务), 取托盘当前工序.
// 写自调用者 (AutoLine.HX4DCR); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_HX4DCR
{
    public class DCRService : SoapHttpClient
    {
        public DCRService()
            : base(true)
        {
        }

        /// <summary>
        /// 按工位(资源号)、托盘码和 PLC 请求状态取托盘信息
        /// </summary>
        public TrayInfoResponse DCRGetCurrentTrayInfo(string WorkStationID, string TrayCode, int ReqStatus, bool IsCheck)
        {
            return Result<TrayInfoResponse>(Call("DCRGetCurrentTrayInfo", Args("WorkStationID", WorkStationID, "TrayCode", TrayCode,
                "ReqStatus", ReqStatus, "IsCheck", IsCheck)));
        }
    }

    public class TrayInfoResponse
    {
        public Status Status { get; set; }
        public TrayInfoResult TrayInfoResult { get; set; }
    }

    /// <summary>
    /// 调用结果: Code 为 0 表示成功
    /// </summary>
    public class Status
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// 托盘当前的工序
    /// </summary>
    public class TrayInfoResult
    {
        public string Operation { get; set; }
    }
}
