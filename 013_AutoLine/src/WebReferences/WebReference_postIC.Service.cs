// 服务引用 WebReference_postIC 的调用部分: SAP ME machineIntegration 的 mipostICResultEx (SOAP 1.1, 经 SoapHttpClient).
// 请求的字段取 WebReference.icResultRequest (同一 MES 的 postICResult) 的字段; WSDL 不在代码中.

namespace AutoLine.WebReference_postIC
{
    public class MachineIntegrationServiceService : SoapHttpClient
    {
        /// <summary>
        /// false: unqualified parameters and an empty SOAPAction, like the other machine
        /// integration services.
        /// </summary>
        public MachineIntegrationServiceService()
            : base(false)
        {
        }

        public mipostICResultExResponse mipostICResultEx(mipostICResultEx request)
        {
            // Read binds the response's children by local name, so namespaced or bare replies both
            // fill mipostICResultExResponse.
            return Read<mipostICResultExResponse>(Call("mipostICResultEx", Wrapped(request)));
        }
    }

    public class mipostICResultEx
    {
        /// <summary>
        /// The child element is named PostICResultExRequest, after this property.
        /// </summary>
        public postICResultExRequest PostICResultExRequest { get; set; }
    }

    public class postICResultExRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string activityId { get; set; }
        public string resource { get; set; }
        public string sfc { get; set; }
        public machineIntegrationParametricData[] parametricDataArray { get; set; }
    }
}
