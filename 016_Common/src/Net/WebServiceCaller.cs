/*
 * Calls one method of a SOAP web service, with arguments given by position. It downloads the
 * service's WSDL, takes the target namespace and the method's parameter names from it, builds a
 * SOAP 1.1 envelope with the arguments in that order and posts it. The text of the MethodResult
 * element is returned. A SOAP fault, a missing result or an exception becomes an NG| string.
 * HttpText performs both the WSDL GET and the POST.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// 调用 SOAP Web 服务的方法(参数按位置给出)：先读服务的 WSDL 得到方法的参数名和命名空间，
    /// 再以 SOAP 1.1 调用，返回结果文本。失败时返回 "NG|原因"，超时为 "NG|访问超时"
    /// </summary>
    public static class WebServiceCaller
    {
        /// <summary>超时(毫秒)</summary>
        public const int Timeout = 10000;

        /// <summary>
        /// The XML Schema namespace, used to find element declarations in the WSDL; SoapNs is the
        /// SOAP 1.1 envelope namespace.
        /// </summary>
        static readonly XNamespace XsdNs = "http://www.w3.org/2001/XMLSchema";
        static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        public static string WebServiceDS(string strUrl, string strMethod, string[] args)
        {
            try
            {
                string url = (strUrl ?? string.Empty).Trim();
                // Any query string is dropped so that ?WSDL can be appended; for example,
                // Svc.asmx?op=Add becomes Svc.asmx.
                int pos = url.IndexOf('?');
                if (pos >= 0)
                {
                    url = url.Substring(0, pos);
                }
                XDocument wsdl = XDocument.Parse(HttpText(url + "?WSDL", null, null));
                // Without a targetNamespace attribute, the usual ASP.NET default namespace is
                // used.
                string tns = (string)wsdl.Root.Attribute("targetNamespace") ?? "http://tempuri.org/";
                // 方法的请求元素: <s:element name="方法名"><s:complexType><s:sequence><s:element name="参数"/>...
                XElement method = wsdl.Descendants(XsdNs + "element").FirstOrDefault(e => (string)e.Attribute("name") == strMethod);
                // The first schema element named after the method is taken as its request wrapper.
                // Its nested element names, in document order, are the parameter names. An unknown
                // method gives an empty list.
                List<string> names = method == null ? new List<string>()
                    : method.Descendants(XsdNs + "element").Select(e => (string)e.Attribute("name")).ToList();
                // More arguments than parameters is an error. Fewer is allowed, and the remaining
                // parameters are left out. Null args sends the call with no parameters.
                if (args != null && names.Count < args.Length)
                {
                    return "NG|" + strMethod + " 参数个数不符";
                }

                XNamespace ns = tns;
                XElement call = new XElement(ns + strMethod);
                for (int i = 0; args != null && i < args.Length; i++)
                {
                    call.Add(new XElement(ns + names[i], args[i]));
                }
                XDocument envelope = new XDocument(new XElement(SoapNs + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", SoapNs.NamespaceName),
                    new XElement(SoapNs + "Body", call)));
                // Example: namespace urn:svc and method Add give the SOAPAction urn:svc/Add; a
                // namespace ending in a slash gets no extra slash.
                string action = tns.EndsWith("/") ? tns + strMethod : tns + "/" + strMethod;
                XDocument resp = XDocument.Parse(HttpText(url, envelope.ToString(SaveOptions.DisableFormatting), action));
                // The answer is the text of MethodResult in the target namespace; Value joins all
                // nested text.
                XElement result = resp.Descendants(ns + (strMethod + "Result")).FirstOrDefault();
                if (result == null)
                {
                    // faultstring is matched without a namespace, as SOAP 1.1 places it.
                    XElement fault = resp.Descendants("faultstring").FirstOrDefault();
                    return "NG|" + (fault != null ? fault.Value : strMethod + " 无返回值");
                }
                return result.Value;
            }
            catch (WebException ex)
            {
                // Timeouts get a fixed message and are not logged.
                if (ex.Status == WebExceptionStatus.Timeout)
                {
                    return "NG|访问超时";
                }
                LogFile.LogErr(string.Format("调用{0}失败:{1}", strMethod, ex.Message));
                return "NG|" + ex.Message;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("调用{0}失败:{1}", strMethod, ex.Message));
                return "NG|" + ex.Message;
            }
        }

        /// <summary>
        /// body 为 null 时 GET，否则以 SOAPAction 为 action 的 POST
        /// </summary>
        static string HttpText(string url, string body, string action)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            // Timeout covers getting the request stream and the response; ReadWriteTimeout covers
            // reading and writing the streams.
            req.Timeout = Timeout;
            req.ReadWriteTimeout = Timeout;
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                req.Method = "POST";
                req.ContentType = "text/xml; charset=utf-8";
                req.Headers.Add("SOAPAction", "\"" + action + "\"");
                // ContentLength must be set before the request stream is opened.
                req.ContentLength = data.Length;
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(data, 0, data.Length);
                }
            }
            try
            {
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // SOAP 故障以 HTTP 500 返回，正文里有 faultstring
                if (ex.Response != null && body != null)
                {
                    using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        return sr.ReadToEnd();
                    }
                }
                // GET errors, and errors with no response, are rethrown for WebServiceDS to turn
                // into NG text.
                throw;
            }
        }
    }
}
