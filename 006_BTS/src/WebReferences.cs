/*
 * Hand-written SOAP 1.1 proxies. Each service class fixes its XML namespace through the base
 * constructor and exposes one method that forwards its arguments to Invoke as name/value pairs.
 * Invoke builds the envelope, POSTs it synchronously to Url with a SOAPAction header, and returns
 * the text of the first element in the response Body, raising an exception on a Fault. Url must be
 * set before any call, and callers get plain strings that they parse themselves.
 */
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

// 客户 Web 服务的代理(生成代理的形式: 一个服务类, 被调用的方法各发一个 SOAP 1.1 请求到 Url).
// 服务的 WSDL 不在代码中: 命名空间取 Namespace 属性, 回应取 Body 中第一个元素的文本.

namespace BTS
{
    /// <summary>
    /// SOAP 1.1 调用: HttpWebRequest POST 到 Url
    /// </summary>
    public abstract class SoapServiceProxy
    {
        public string Url { get; set; } = string.Empty;

        public string Namespace { get; set; }

        /// <summary>
        /// In milliseconds and passed to HttpWebRequest.Timeout; 100000 is 100 seconds.
        /// </summary>
        public int Timeout { get; set; } = 100000;

        protected SoapServiceProxy(string ns)
        {
            Namespace = ns;
        }

        /// <summary>
        /// 调用 method, 参数按名字-值成对给出; 返回结果文本
        /// </summary>
        protected string Invoke(string method, params string[] nameValues)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            body.Append("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            // Only the namespace and the values are escaped; the method and parameter names go in
            // as given, so they must already be valid XML element names.
            body.AppendFormat("<m:{0} xmlns:m=\"{1}\">", method, SecurityElement.Escape(Namespace));
            // Arguments are read two at a time, and a trailing name without a value is ignored. A
            // null value becomes an empty element, and ("arg0", "a<b") becomes
            // <arg0>a&lt;b</arg0>.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                body.AppendFormat("<{0}>{1}</{0}>", nameValues[i], SecurityElement.Escape(nameValues[i + 1] ?? string.Empty));
            }
            body.AppendFormat("</m:{0}></soap:Body></soap:Envelope>", method);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            // The SOAPAction header is the namespace without its trailing slash, then "/", then
            // the method, all in quotes. A namespace ending in "/" with method MyStart gives the
            // namespace followed by MyStart.
            req.Headers.Add("SOAPAction", "\"" + Namespace.TrimEnd('/') + "/" + method + "\"");
            req.Timeout = Timeout;
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            // ContentLength is the UTF-8 byte count, not the string length, because non-ASCII
            // characters take several bytes.
            req.ContentLength = data.Length;
            using (Stream s = req.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            string resp;
            // GetResponse throws WebException on an HTTP error status, so a fault sent with status
            // 500 arrives as that exception rather than through the Fault check below.
            using (WebResponse wr = req.GetResponse())
            using (StreamReader sr = new StreamReader(wr.GetResponseStream(), Encoding.UTF8))
            {
                resp = sr.ReadToEnd();
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(resp);
            // The Body is found by the envelope namespace, so any prefix the server uses still
            // matches.
            XmlNodeList bodies = doc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/");
            if (bodies.Count == 0 || bodies[0].FirstChild == null)
            {
                throw new InvalidOperationException(string.Format("{0}: 回应中没有 SOAP Body", method));
            }
            XmlNode result = bodies[0].FirstChild;
            if (result.LocalName == "Fault")
            {
                throw new InvalidOperationException(string.Format("{0}: {1}", method, result.InnerText));
            }
            // For <MyStartResponse><return>7</return></MyStartResponse> the result is "7"; an
            // element with no child gives its own text.
            return result.FirstChild != null ? result.FirstChild.InnerText : result.InnerText;
        }
    }

    /// <summary>
    /// 循环数据上传服务(SendCapEng)
    /// </summary>
    public class DeviceInfoService : SoapServiceProxy
    {
        public DeviceInfoService()
            : base("http://tempuri.org/")
        {
        }

        public string GetDataDb(string dataSource, string info)
        {
            return Invoke("GetDataDb", "dataSource", dataSource, "info", info);
        }
    }
}

namespace BTS.WebReference_GetTestID
{
    /// <summary>
    /// 取 TestID 的服务(开始测试时)
    /// </summary>
    public class WbsImplService : SoapServiceProxy
    {
        public WbsImplService()
            : base("http://tempuri.org/")
        {
        }

        public string MyStart(string arg0)
        {
            return Invoke("MyStart", "arg0", arg0);
        }
    }
}

namespace BTS.WebReference_ChlStatus
{
    /// <summary>
    /// 通道状态推送服务
    /// </summary>
    public class EquiptChannelConsoleServiceImplService : SoapServiceProxy
    {
        public EquiptChannelConsoleServiceImplService()
            : base("http://tempuri.org/")
        {
        }

        public string pushRuntimeEquiptChannel(string arg0)
        {
            return Invoke("pushRuntimeEquiptChannel", "arg0", arg0);
        }
    }
}
