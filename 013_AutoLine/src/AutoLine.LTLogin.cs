/*
 * Logs into the LT MES by posting the credentials as JSON. When the reply is OK and carries a
 * token, it stores that token as a Bearer Authorization header pair in JWTToken for later
 * requests; every failure path returns false with errorMsg filled instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 登录 LT MES, 成功时把应答中的 JWT 记入 JWTToken (后续请求带的头); 失败时 errorMsg 为原因
        /// </summary>
        private bool LTLogin(string strUserName, string strPasswd, out string errorMsg)
        {
            // errorMsg is set first so that the success path returns an empty message.
            errorMsg = string.Empty;
            try
            {
                if (string.IsNullOrWhiteSpace(_config.MesURL))
                {
                    errorMsg = "MesURL is empty";
                    return false;
                }
                // The login route is "<MesURL>/login" with a JSON body {username, password}; the reply carries the token as "token" or "data.token"
                string url = LTMesUrlCombine(_config.MesURL, "login");
                string body = JsonConvert.SerializeObject(new { username = strUserName, password = strPasswd });
                HttpStatusCode statusCode;
                string strRecv = HttpPostRequest(url, body, out statusCode);
                // A non-OK status or an empty body counts as failure, and errorMsg then holds the
                // status and the raw reply.
                if (statusCode != HttpStatusCode.OK || string.IsNullOrWhiteSpace(strRecv))
                {
                    errorMsg = string.Format("{0} {1}", statusCode, strRecv);
                    return false;
                }
                JObject obj = JObject.Parse(strRecv);
                // data.token is read only when the reply has no top-level token key.
                string token = (string)(obj.SelectToken("token") ?? obj.SelectToken("data.token"));
                if (string.IsNullOrWhiteSpace(token))
                {
                    errorMsg = strRecv;
                    return false;
                }
                // JWTToken is replaced only here, so a failed login leaves any earlier token in
                // place.
                JWTToken = new KeyValuePair<string, string>("Authorization", "Bearer " + token);
                return true;
            }
            catch (Exception ex)
            {
                // A reply that is not JSON also ends here through JObject.Parse; the full
                // exception is logged.
                errorMsg = ex.Message;
                LogFile.LogErr("LTLogin()" + ex.ToString());
                return false;
            }
        }
    }
}
