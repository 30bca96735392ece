using log4net;
using System;
using System.IO;
using System.Net;
using System.Reflection;

namespace Updater.Helpers
{
    internal class HttpHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static string HttpRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            StreamReader streamReader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
            var s = streamReader.ReadToEnd();
            streamReader.Close();
            return s;
        }


        

        /// <summary>
        /// POST请求与获取结果
        /// </summary>
        public static string PostJson(string url, string jsonData)
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    client.Headers.Add("Content-Type", "application/json;charset=UTF-8");

                    var result= client.UploadString(url, jsonData);
                    return result;
                }
                catch (Exception ex)
                {
                    return "";
                }
            }
        }
    }
}
