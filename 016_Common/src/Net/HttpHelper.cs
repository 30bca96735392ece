/*
 * Wraps HttpWebRequest for GET and POST and folds every outcome into an HttpReturnPack holding the
 * status code and the body text. The framework reports error statuses such as 404 or 500 as a
 * WebException, but Get and Post read those the same way as a success, so callers still see the
 * server's code and body. A failed connection leaves retCode at 0 and puts the exception message
 * in retStatus. The static helpers call Post with a 30-second timeout and return the body or an
 * empty string. HttpRequest is the exception: it lets errors reach the caller. AddHeaders and
 * ReadBody are shared by these methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Common.Helper
{
    /// <summary>
    /// HTTP请求(MES、用户系统、TDMS等的上抛与查询)
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// GET; strQuery 为查询串(不带 ?，可为空)。retCode 为HTTP状态, retStatus为应答正文(连不上时为错误说明，retCode 为 0)
        /// </summary>
        public HttpReturnPack Get(string strUrl, string strQuery, Encoding encode, int nTimeOut, bool bKeepAlive = true)
        {
            HttpReturnPack pack = new HttpReturnPack();
            // A null encoding falls back to UTF-8, which is then used to decode the reply body.
            encode = encode ?? Encoding.UTF8;
            // A null or empty query leaves the URL unchanged; otherwise "?" is added, so strQuery
            // must not already start with one.
            string url = string.IsNullOrEmpty(strQuery) ? strUrl : strUrl + "?" + strQuery;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                // The timeout is in milliseconds and applies to GetResponse.
                request.Timeout = nTimeOut;
                request.KeepAlive = bKeepAlive;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    pack.retCode = response.StatusCode;
                    pack.retStatus = ReadBody(response, encode);
                }
            }
            catch (WebException ex)
            {
                // A WebException carries a response when the server answered with an error status;
                // its body is read so the caller can see the server's error text.
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    pack.retCode = response.StatusCode;
                    pack.retStatus = ReadBody(response, encode);
                    // This response is not in a using block, so it is closed here after its body
                    // has been read.
                    response.Close();
                }
                else
                {
                    // With no response the request never got an answer (name lookup, refused
                    // connection, timeout), and retCode keeps its default of 0.
                    pack.retStatus = ex.Message;
                }
            }
            catch (Exception ex)
            {
                // Other exceptions, such as UriFormatException from a malformed URL, also leave
                // retCode at 0.
                pack.retStatus = ex.Message;
            }
            return pack;
        }

        /// <summary>
        /// POST; bSuccess表示请求是否完成(收到任一HTTP状态), retStatus为应答正文(失败时为错误说明)
        /// </summary>
        public HttpReturnPack Post(string strUrl, string strData, Encoding encode, string strContentType, int nTimeOut,
            ref bool bSuccess, bool bKeepAlive = true, Dictionary<string, string> dicHead = null)
        {
            HttpReturnPack pack = new HttpReturnPack();
            encode = encode ?? Encoding.UTF8;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.Method = "POST";
                request.ContentType = strContentType;
                request.Timeout = nTimeOut;
                request.KeepAlive = bKeepAlive;
                // Headers go in before the request stream is opened. A restricted header such as
                // Content-Type cannot be set through Headers; it throws ArgumentException, which
                // the generic catch turns into bSuccess false.
                AddHeaders(request, dicHead);
                // Null data sends an empty body. The body is encoded with the same encoding that
                // is later used to read the reply.
                byte[] body = encode.GetBytes(strData ?? string.Empty);
                // ContentLength must be set before GetRequestStream, and the number of bytes
                // written must match it.
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    pack.retCode = response.StatusCode;
                    pack.retStatus = ReadBody(response, encode);
                }
                // bSuccess is set only after the reply body has been read, so an error while
                // reading it also counts as a failure.
                bSuccess = true;
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    pack.retCode = response.StatusCode;
                    pack.retStatus = ReadBody(response, encode);
                    response.Close();
                    // An HTTP error status still counts as success: the exchange finished, and
                    // callers must check retCode themselves.
                    bSuccess = true;
                }
                else
                {
                    pack.retStatus = ex.Message;
                    bSuccess = false;
                }
            }
            catch (Exception ex)
            {
                pack.retStatus = ex.Message;
                bSuccess = false;
            }
            return pack;
        }

        /// <summary>
        /// POST文本(默认JSON), 返回应答正文; 失败时返回空串
        /// </summary>
        public static string HttpPostToJsWeb(string strUrl, string strData, string strContentType = "application/json",
            Encoding encode = null, Dictionary<string, string> dicHead = null)
        {
            bool bSuccess = false;
            // The timeout is fixed at 30000 ms with keep-alive on, and a null encoding becomes
            // UTF-8.
            HttpReturnPack pack = new HttpHelper().Post(strUrl, strData, encode ?? Encoding.UTF8, strContentType, 30000, ref bSuccess, true, dicHead);
            // bSuccess is also true for error statuses, so a 500 reply returns its body; an empty
            // string means no reply arrived at all.
            return bSuccess ? pack.retStatus : string.Empty;
        }

        /// <summary>
        /// POST表单键值(按URL编码拼接)
        /// </summary>
        public static string HttpPostToJsWeb(string strUrl, Dictionary<string, string> dicParam, string strContentType = "application/x-www-form-urlencoded",
            Encoding encode = null, Dictionary<string, string> dicHead = null)
        {
            // Keys and values are percent-escaped and joined with "&": {a:"1 2", b:null} gives
            // "a=1%202&b=". A null dictionary sends an empty body.
            string strData = dicParam == null ? string.Empty
                : string.Join("&", dicParam.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? string.Empty)));
            return HttpPostToJsWeb(strUrl, strData, strContentType, encode, dicHead);
        }

        /// <summary>
        /// POST JSON(UTF-8), 返回应答正文; 失败时返回空串
        /// </summary>
        public static string PostJson(string strUrl, string strJson)
        {
            // encode is left null, so the body is UTF-8, which matches the charset named in the
            // content type.
            return HttpPostToJsWeb(strUrl, strJson, "application/json;charset=UTF-8");
        }

        /// <summary>
        /// GET, 返回应答正文(UTF-8); 失败时抛出
        /// </summary>
        public static string HttpRequest(string strUrl)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
            request.Method = "GET";
            // Unlike Get, this sets no timeout, so the default request timeout applies, and it has
            // no catch: an error status or network failure throws WebException to the caller.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                return ReadBody(response, Encoding.UTF8);
            }
        }

        /// <summary>
        /// Each entry overwrites any header of the same name; a null dictionary adds nothing.
        /// </summary>
        private static void AddHeaders(HttpWebRequest request, Dictionary<string, string> dicHead)
        {
            if (dicHead == null)
            {
                return;
            }
            foreach (var kv in dicHead)
            {
                request.Headers[kv.Key] = kv.Value;
            }
        }

        /// <summary>
        /// Disposing the reader also disposes the response stream; the response itself is disposed
        /// by the caller's using block or Close.
        /// </summary>
        private static string ReadBody(HttpWebResponse response, Encoding encode)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encode))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
