// 服务引用 WebReference_start: MES 的 SfcStartServiceWS (Java 服务), 在工序上开始一个 SFC.
// 写自调用者 (AutoLine.MesWebService); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_start
{
    public class SfcStartServiceWSService : SoapHttpClient
    {
        public SfcStartServiceWSService()
            : base(false)
        {
        }

        /// <summary>
        /// 回应中的每个 return 元素为一个 SFC 的结果
        /// </summary>
        public StartSfcResponse[] start(start start1)
        {
            return Result<StartSfcResponse[]>(Call("start", Wrapped(start1)));
        }
    }

    public class start
    {
        public StartSfcRequest[] Request { get; set; }
        public string Site { get; set; }
    }

    /// <summary>
    /// 请求: 引用取 "类型:键,键" 的形式, 如 "SFCBO:站点,条码"
    /// </summary>
    public class StartSfcRequest
    {
        public string sfcRef { get; set; }
        public string operationRef { get; set; }
        public string resourceRef { get; set; }
    }

    public class StartSfcResponse
    {
        public string sfcRef { get; set; }
        public string itemRef { get; set; }
        public string routerRef { get; set; }
        public string stepId { get; set; }
    }
}
