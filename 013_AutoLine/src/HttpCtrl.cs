/*
 * Sends HTTP requests for MES (form POST) and FTS (GET or JSON POST). All three entry points
 * funnel into one Send routine that writes a UTF-8 body, reads the reply as UTF-8 text and reports
 * success as a boolean.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace AutoLine
{
    /// <summary>
    /// MES/FTS 的 HTTP 访问: DestIPAddr 为完整地址, TimeOut 为毫秒.
    /// 成功时 strResponse 为应答正文; 失败(网络错误/非 2xx)返回 false 并记录日志.
    /// </summary>
    public class HttpCtrl
    {
        public string DestIPAddr { get; set; }

        /// <summary>
        /// The 50000 ms (50 s) default applies both to connecting/getting the response and to
        /// stream reads and writes.
        /// </summary>
        public int TimeOut { get; set; } = 50000;

        /// <summary>
        /// MES: 以表单方式 (application/x-www-form-urlencoded) POST 正文, 例如 "jsonData={...}"
        /// </summary>
        public bool GetFromMES(string strData, ref string strResponse)
        {
            return Send("POST", DestIPAddr, strData, "application/x-www-form-urlencoded", ref strResponse);
        }

        /// <summary>
        /// FTS: GET, 参数 "a=1&amp;b=2&amp;" 接在地址后
        /// </summary>
        public bool GetFromFTS(string strParam, ref string strResponse)
        {
            string url = DestIPAddr;
            if (!string.IsNullOrEmpty(strParam))
            {
                url += (url.Contains("?") ? "&" : "?") + strParam;
            }
            return Send("GET", url, null, null, ref strResponse);
        }

        /// <summary>
        /// FTS: POST JSON 正文
        /// </summary>
        public bool PostToFTS(string strJson, ref string strResponse)
        {
            return Send("POST", DestIPAddr, strJson, "application/json", ref strResponse);
        }

        private bool Send(string method, string url, string body, string contentType, ref string strResponse)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.Timeout = TimeOut;
                request.ReadWriteTimeout = TimeOut;
                // GET passes a null body, so no content type or stream is set.
                if (body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    request.ContentType = contentType + "; charset=utf-8";
                    request.ContentLength = data.Length;
                    using (Stream s = request.GetRequestStream())
                    {
                        s.Write(data, 0, data.Length);
                    }
                }
                // GetResponse throws on error statuses, so those end in the catch block with
                // strResponse left untouched.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    strResponse = reader.ReadToEnd();
                    return (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, together with the method and full URL, so the query
                // parameters appear in the log.
                Common.LogFile.LogErr(string.Format("HttpCtrl {0} {1}: {2}", method, url, ex.Message));
                return false;
            }
        }
    }
}
