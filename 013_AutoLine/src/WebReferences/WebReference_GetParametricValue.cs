// 服务引用 WebReference_GetParametricValue: MES 的 GetParametricValueService (Java 服务), 按电芯条码取参数值 (如 ALLC).
// 写自调用者 (AutoLine.BedsAndPressPrt); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_GetParametricValue
{
    /// <summary>
    /// Unqualified like the other Java service proxies: bare element names and an empty SOAPAction.
    /// </summary>
    public class GetParametricValueServiceService : SoapHttpClient
    {
        public GetParametricValueServiceService()
            : base(false)
        {
        }

        public getParametricValueResponse getParametricValue(getParametricValue getParametricValue1)
        {
            return Read<getParametricValueResponse>(Call("getParametricValue", Wrapped(getParametricValue1)));
        }
    }

    public class getParametricValue
    {
        public GetParametricValueRequest GetParametricValueRequest { get; set; }
    }

    public class GetParametricValueRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string sfc { get; set; }
        /// <summary>
        /// Each requested name becomes a repeated parametricDataArray element holding one parameter
        /// child.
        /// </summary>
        public GetParametricValueRequestData[] parametricDataArray { get; set; }
    }

    /// <summary>
    /// 要取的一个参数名
    /// </summary>
    public class GetParametricValueRequestData
    {
        public string parameter { get; set; }
    }

    /// <summary>
    /// getParametricValue 的应答
    /// </summary>
    public class getParametricValueResponse
    {
        public GetParametricValueResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功; 取到的参数值
    /// </summary>
    public class GetParametricValueResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// ReadArray accepts either repeated elements or a single wrapping element; if the reply
        /// has none, this stays null.
        /// </summary>
        public GetParametricValueData[] parametricDataArray { get; set; }
    }

    public class GetParametricValueData
    {
        /// <summary>
        /// The class has only this member, so any other child element in a reply item is ignored.
        /// </summary>
        public string value { get; set; }
    }
}
