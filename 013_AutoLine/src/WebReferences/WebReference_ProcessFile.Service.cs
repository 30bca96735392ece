// 服务引用的调用部分: MES 按托盘号取化成流程文件 (getProcessFilePathByTrayId) 与分容流程文件和工步
// (ctiGetProcessFilePathAndStepByTrayId), SOAP 1.1 经 SoapHttpClient. 请求字段取 MesRequestInfo 中 AutoLine.ProcessFilePathFromMes 记入日志的那些
// (site/user/operation/operationRevision/resource/stepMode/trayId); WSDL 不在代码中.

namespace AutoLine.WebReference
{
    public class ProcessFileServiceService : SoapHttpClient
    {
        /// <summary>
        /// false: the Java form, with bare parameter names and an empty SOAPAction.
        /// </summary>
        public ProcessFileServiceService()
            : base(false)
        {
        }

        public getProcessFilePathByTrayIdResponse getProcessFilePathByTrayId(getProcessFilePathByTrayId request)
        {
            return Read<getProcessFilePathByTrayIdResponse>(Call("getProcessFilePathByTrayId", Wrapped(request)));
        }
    }

    public class getProcessFilePathByTrayId
    {
        /// <summary>
        /// The element name comes from this property, &lt;ProcessFilePathRequest&gt; with a capital
        /// P, not from the class name.
        /// </summary>
        public processFilePathRequest ProcessFilePathRequest { get; set; }
    }

    public class processFilePathRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string resource { get; set; }
        public string stepMode { get; set; }
        /// <summary>
        /// Members are written in declaration order, so reordering them changes the element
        /// sequence sent.
        /// </summary>
        public string trayId { get; set; }
    }
}

namespace AutoLine.WebReference_CapStep
{
    public class CtiProcessFileServiceService : SoapHttpClient
    {
        public CtiProcessFileServiceService()
            : base(false)
        {
        }

        public ctiGetProcessFilePathAndStepByTrayIdResponse ctiGetProcessFilePathAndStepByTrayId(ctiGetProcessFilePathAndStepByTrayId request)
        {
            return Read<ctiGetProcessFilePathAndStepByTrayIdResponse>(Call("ctiGetProcessFilePathAndStepByTrayId", Wrapped(request)));
        }
    }

    /// <summary>
    /// 服务 CtiGetProcessFilePathAndStepByTrayIdServiceService 的代理 (MiniCell 窗体上的组件, 地址由设计器设置)
    /// </summary>
    // the same ctiGetProcessFilePathAndStepByTrayId operation as CtiProcessFileServiceService; the designer's Url names this service
    public class CtiGetProcessFilePathAndStepByTrayIdServiceService : CtiProcessFileServiceService
    {
    }

    public class ctiGetProcessFilePathAndStepByTrayId
    {
        /// <summary>
        /// This reuses WebReference's request type, so both operations send the same seven fields
        /// in the same order.
        /// </summary>
        public global::AutoLine.WebReference.processFilePathRequest ProcessFilePathRequest { get; set; }
    }
}
