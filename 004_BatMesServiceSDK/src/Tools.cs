using BatMes.Service.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace BatMes.Service.SDK
{
    /// <summary>
    /// BatMes 服务 RESTful 调用的公共方法: 拼接地址, 发送请求, 把应答 JSON 转成 ServiceResult
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 服务根地址 (如 http://主机:端口/), 路由接在其后. 为空时请求不发出, 返回 ClientException
        /// </summary>
        public static string ServiceUrl { get; set; } = string.Empty;

        /// <summary>
        /// 请求超时 (毫秒)
        /// </summary>
        public static int Timeout { get; set; } = 30000;

        /// <summary>
        /// GET/POST 请求, 参数放在查询串中
        /// </summary>
        /// <param name="throwOnError">为 true 时异常向上抛出, 否则以 ClientException 结果返回</param>
        public static ServiceResult<T> GetServiceResult<T>(string route, HttpMethod method, Dictionary<string, string> parameter, bool throwOnError)
        {
            string url = route;
            if (parameter != null && parameter.Count > 0)
            {
                url += (route.Contains("?") ? "&" : "?") + DictionaryToString(parameter, "&", "=", true);
            }
            return Send<T>(url, method == HttpMethod.Get ? "GET" : "POST", null, null, throwOnError);
        }

        /// <summary>
        /// POST 请求, 请求体为 JSON
        /// </summary>
        public static ServiceResult<T> GetServiceResult<T>(string route, string json, bool throwOnError)
        {
            return Send<T>(route, "POST", "application/json", Encoding.UTF8.GetBytes(json ?? string.Empty), throwOnError);
        }

        /// <summary>
        /// POST 上传文件 (multipart/form-data), 每个文件一段
        /// </summary>
        public static ServiceResult<T> GetServiceResult<T>(string route, string[] filePaths, Dictionary<string, string> formData)
        {
            string boundary = "----BatMes" + DateTime.Now.Ticks.ToString("x");
            using (MemoryStream ms = new MemoryStream())
            {
                Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); };
                if (formData != null)
                {
                    foreach (var item in formData)
                    {
                        write(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, item.Key, item.Value));
                    }
                }
                foreach (string path in filePaths ?? new string[0])
                {
                    write(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"file\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, Path.GetFileName(path)));
                    byte[] data = File.ReadAllBytes(path);
                    ms.Write(data, 0, data.Length);
                    write("\r\n");
                }
                write(string.Format("--{0}--\r\n", boundary));
                return Send<T>(route, "POST", "multipart/form-data; boundary=" + boundary, ms.ToArray(), false);
            }
        }

        /// <summary>
        /// 对象转 JSON
        /// </summary>
        public static string ObjectToJsonString(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 字典拼成字符串, 如 ("&amp;", "=") 得到 a=1&amp;b=2
        /// </summary>
        /// <param name="urlEncode">值是否做 URL 编码</param>
        public static string DictionaryToString(Dictionary<string, string> dic, string itemSeparator, string keyValueSeparator, bool urlEncode)
        {
            if (dic == null)
            {
                return string.Empty;
            }
            return string.Join(itemSeparator, dic.Select(p => p.Key + keyValueSeparator + (urlEncode ? Uri.EscapeDataString(p.Value ?? string.Empty) : p.Value)));
        }

        private static ServiceResult<T> Send<T>(string route, string method, string contentType, byte[] body, bool throwOnError)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ServiceUrl))
                {
                    return new ServiceResult<T> { Code = ServiceResultCode.ClientException, Message = "BatMes service url is not set" };
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ServiceUrl.TrimEnd('/') + "/" + route.TrimStart('/'));
                request.Method = method;
                request.Timeout = Timeout;
                if (body != null)
                {
                    request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream s = request.GetRequestStream())
                    {
                        s.Write(body, 0, body.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    ServiceResult<T> result = JsonConvert.DeserializeObject<ServiceResult<T>>(reader.ReadToEnd());
                    return result ?? new ServiceResult<T> { Code = ServiceResultCode.UnknowError, Message = "empty response" };
                }
            }
            catch (Exception ex)
            {
                if (throwOnError)
                {
                    throw;
                }
                return new ServiceResult<T> { Code = ServiceResultCode.ClientException, Message = ex.Message };
            }
        }
    }
}
