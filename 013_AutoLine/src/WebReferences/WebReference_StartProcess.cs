// 服务引用 WebReference_StartProcess: MES 的 MachineIntegrationService (Java 服务), 硬短接的托盘开始 processLotStart.
// 写自调用者 (AutoLine.ShortingAndUtilizationRate); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_StartProcess
{
    public class MachineIntegrationServiceService : SoapHttpClient
    {
        /// <summary>
        /// false: parameter elements are unqualified and SOAPAction is "".
        /// </summary>
        public MachineIntegrationServiceService()
            : base(false)
        {
        }

        public processLotStartResponse processLotStart(processLotStart processLotStart1)
        {
            return Read<processLotStartResponse>(Call("processLotStart", Wrapped(processLotStart1)));
        }
    }

    public class processLotStart
    {
        public startProcessLotRequest StartProcessLotRequest { get; set; }
    }

    public class startProcessLotRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string resource { get; set; }
        /// <summary>
        /// Each tray id becomes its own &lt;processLotArray&gt; element. An empty or null array
        /// sends none.
        /// </summary>
        public string[] processLotArray { get; set; }
    }

    public class processLotStartResponse
    {
        public startProcessLotResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功
    /// </summary>
    public class startProcessLotResponse
    {
        public int code { get; set; }
        public string message { get; set; }
    }
}
