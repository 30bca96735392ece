// 服务引用 WebReference_ChannelState: MES 的 ResourceChannelStateService (Java 服务), 上报通道锁定状态.
// 写自调用者 (AutoLine.StopLineVaccumAndPlatform); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_ChannelState
{
    /// <summary>
    /// Passing false selects unqualified argument elements and an empty SOAPAction for this
    /// service.
    /// </summary>
    public class ResourceChannelStateServiceService : SoapHttpClient
    {
        public ResourceChannelStateServiceService()
            : base(false)
        {
        }

        /// <summary>
        /// Sends the wrapper's members as children of the call element and reads the whole reply
        /// into the response wrapper; a SOAP fault surfaces as SoapException.
        /// </summary>
        public resourceChannelStateServiceResponse resourceChannelStateService(resourceChannelStateService resourceChannelStateService1)
        {
            return Read<resourceChannelStateServiceResponse>(Call("resourceChannelStateService", Wrapped(resourceChannelStateService1)));
        }
    }

    public class resourceChannelStateService
    {
        /// <summary>
        /// Written as an element named Request; if it is null, the call element is sent with no
        /// children.
        /// </summary>
        public resourceChannelStateRequest Request { get; set; }
    }

    public class resourceChannelStateRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string resource { get; set; }
        /// <summary>
        /// Each entry becomes its own repeated channelArray element with no enclosing wrapper,
        /// since Write emits arrays that way.
        /// </summary>
        public resourceChannelStateChannelArrayData[] channelArray { get; set; }
    }

    /// <summary>
    /// 一个通道的状态: 层, 通道, 状态, 原因代码, 说明
    /// </summary>
    public class resourceChannelStateChannelArrayData
    {
        public string tier { get; set; }
        public string channel { get; set; }
        public string status { get; set; }
        public string causeCode { get; set; }
        public string description { get; set; }
    }

    public class resourceChannelStateServiceResponse
    {
        /// <summary>
        /// Null when the reply has no return child, because ReadValue leaves unmatched members at
        /// their defaults.
        /// </summary>
        public resourceChannelStateResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功
    /// </summary>
    public class resourceChannelStateResponse
    {
        public int code { get; set; }
        public string message { get; set; }
    }
}
