/*
 * Each test starts an HttpListener on a random loopback port, points the static Tools.ServiceUrl
 * at it, and makes one FcRestful call. Meanwhile a task answers that single request with a JSON
 * body and records the path and query it saw. Because ServiceUrl is shared static state, every
 * test sets it just before its call.
 */
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BatMes.Service.Model;
using Tools = BatMes.Service.SDK.Tools;
using BatMes.Service.SDK.Fc;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// BatMes 服务 SDK (004): RESTful 调用经 Tools 发到服务地址, 应答 JSON 转成 ServiceResult.
    /// </summary>
    public class BatMesSdkTests
    {
        [Fact]
        public void FcCallSendsRouteAndQueryAndReadsTheResult()
        {
            using (var listener = new HttpListener())
            {
                // The upper bound of Next is exclusive, so ports run from 20000 to 39999.
                int port = new System.Random().Next(20000, 40000);
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string seenUrl = null;
                Task server = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    seenUrl = ctx.Request.Url.PathAndQuery;
                    // The C# literal yields the JSON text "D:\\proc.xml", which must unescape to
                    // the single-backslash path asserted below.
                    byte[] body = Encoding.UTF8.GetBytes("{\"Code\":0,\"Message\":\"ok\",\"Data\":\"D:\\\\proc.xml\"}");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                });
                Tools.ServiceUrl = "http://127.0.0.1:" + port + "/";

                ServiceResult<string> result = new FcRestful().ProcessFile(12, 3);

                // Waiting for the task makes sure seenUrl is set before it is asserted.
                server.Wait(5000);
                Assert.Equal("/fc/processFile?opsID=12&times=3", seenUrl);
                Assert.Equal(ServiceResultCode.Success, result.Code);
                Assert.Equal("D:\\proc.xml", result.Data);
            }
        }

        [Fact]
        public void FireTempSendsAPointDecimalUnderACommaCulture()
        {
            // CurrentCulture is saved so the finally block can restore it for later code on this
            // thread.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            using (var listener = new HttpListener())
            {
                int port = new System.Random().Next(20000, 40000);
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string seenUrl = null;
                Task server = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    seenUrl = ctx.Request.Url.PathAndQuery;
                    byte[] body = Encoding.UTF8.GetBytes("{\"Code\":0,\"Message\":\"ok\",\"Data\":0}");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                });
                Tools.ServiceUrl = "http://127.0.0.1:" + port + "/";
                try
                {
                    // a client machine whose decimal separator is a comma
                    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    // Under de-DE, 36.5m would format as 36,5, so the query asserted below shows
                    // the SDK formats the decimal independently of the current culture.
                    new FcRestful().FireTemp(5, 36.5m);
                }
                finally
                {
                    System.Globalization.CultureInfo.CurrentCulture = culture;
                }

                server.Wait(5000);
                Assert.Equal("/fc/FireTemp?cellID=5&temp=36.5", seenUrl);
            }
        }

        [Fact]
        public void UnreachableServiceGivesClientException()
        {
            // Nothing listens on loopback port 1, so the connection fails.
            Tools.ServiceUrl = "http://127.0.0.1:1/";

            ServiceResult<string> result = new FcRestful().ProcessFile(1, 1);

            // A failed connection comes back as a ClientException code in the result rather than
            // as a thrown exception.
            Assert.Equal(ServiceResultCode.ClientException, result.Code);
        }
    }
}
