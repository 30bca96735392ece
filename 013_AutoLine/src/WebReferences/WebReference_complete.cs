// 服务引用 WebReference_complete: MES 的 CtiCompleteProcessLotForEachService (Java 服务), 整托完工过站.
// 写自调用者 (AutoLine.MesWebService/CompleteTest); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_complete
{
    public class CtiCompleteProcessLotForEachServiceService : SoapHttpClient
    {
        public CtiCompleteProcessLotForEachServiceService()
            : base(false)
        {
        }

        public ctiCompleteProcessLotForEachResponse ctiCompleteProcessLotForEach(ctiCompleteProcessLotForEach ctiCompleteProcessLotForEach1)
        {
            return Read<ctiCompleteProcessLotForEachResponse>(Call("ctiCompleteProcessLotForEach", Wrapped(ctiCompleteProcessLotForEach1)));
        }
    }

    public class ctiCompleteProcessLotForEach
    {
        public completeProcessLotForEachRequest CompleteProcessLotForEachRequest { get; set; }
    }

    /// <summary>
    /// 请求: 工厂, 工序代码与版本, 资源, 托盘(processLot)
    /// </summary>
    public class completeProcessLotForEachRequest
    {
        public string site { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string resource { get; set; }
        public string processLot { get; set; }
    }

    public class ctiCompleteProcessLotForEachResponse
    {
        public completeProcessLotForEachResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功; 每个 SFC 的过站结果
    /// </summary>
    public class completeProcessLotForEachResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        public completeSfcArrayData[] sfcArray { get; set; }
    }

    /// <summary>
    /// 一个 SFC 的过站结果: 条码, 结果代码, 工序, 不良
    /// </summary>
    public class completeSfcArrayData
    {
        public string sfc { get; set; }
        public int code { get; set; }
        public string operation { get; set; }
        public string nc { get; set; }
    }
}
