// The 9-series client (Network.Client9) against the stand-in device server, and the Common helpers that
// the channel right-click menu uses (RightSendDbcConfig, ComputerName, EmailParameterSet, WebServiceCaller).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using DeviceServer;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Each test starts its own device server with one device of 8 channels and a Client9 connected
    /// to it. Every event the client raises is queued in _events, and the tests search that queue
    /// after waiting.
    /// </summary>
    public class Client9Tests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Client9 _client;
        /// <summary>
        /// A concurrent queue accepts events from whatever thread raises OnLineMsg while the test
        /// thread enumerates it.
        /// </summary>
        readonly ConcurrentQueue<NetEvent> _events = new ConcurrentQueue<NetEvent>();

        public Client9Tests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8 });
            _server = new Server(settings);
            _server.Start();
            // DbName is static, so the value set here applies to every client in the process, not
            // only this one.
            MySqlHelper.DbName = "bts63";
            _client = new Client9("127.0.0.1:" + _server.Port, null, false);
            _client.OnLineMsg += e => _events.Enqueue(e);
            // Start is called after the handler is attached, so events raised right after
            // connecting still reach the queue.
            _client.Start();
        }

        public void Dispose()
        {
            _client.Dispose();
            _server.Stop();
        }

        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void Events_take_the_9_series_types_and_channels_get_their_module()
        {
            // The channel list reply is the event awaited; by the time it arrives, the
            // server-online event must already be in the queue.
            WaitFor(() => _events.Any(e => e.MsgType == NetEvent.type.RespGetChlList), "channel list");
            Assert.Contains(_events, e => e.MsgType == NetEvent.type.OnSvrOnline);
            Assert.DoesNotContain(_events, e => e.MsgType == NetEvent.type.SvrOnline || e.MsgType == NetEvent.type.UpdateChlMap);
            NetEvent list = _events.First(e => e.MsgType == NetEvent.type.RespGetChlList);
            Device dev = Assert.IsType<Device>(list.Msg1);
            // MakeDevUid packs device type and ID into one id. The event's Nuid, its MidType and
            // the single entry in ListZwj must all match type Plus, ID 1.
            uint nuid = ValueValidate.MakeDevUid((byte)Plus, 1);
            Assert.Equal(nuid, list.Nuid);
            Assert.Equal((byte)Plus, list.MidType);
            Assert.Equal(nuid, Assert.Single(dev.ListZwj).Nuid);

            // Looking up by (nuid, 0, 3) and by (type, ID, 0, 3) must return the same Channel
            // object, tied to that device's single entry. An unknown nuid gives null rather than
            // an exception.
            Channel chl = _client.LookForChl(nuid, 0, 3);
            Assert.NotNull(chl);
            Assert.Same(_client.LookForChl(Plus, 1, 0, 3), chl);
            Assert.Equal(nuid, chl.ZwjNuid);
            Assert.Same(dev.ListZwj[0], chl.Zwj);
            Assert.Null(_client.LookForChl(nuid + 1, 0, 3));
        }

        [Fact]
        public void StartTest_starts_the_channels_with_the_9_series_step()
        {
            // Channel 2 exists only once the channel list has arrived, hence the wait.
            WaitFor(() => _client.LookForChl(Plus, 1, 0, 2) != null, "channel 2");
            Channel chl = _client.LookForChl(Plus, 1, 0, 2);
            chl.Barcode = chl.StartRemark = chl.StartLongRemark = chl.BdmsBarcode = string.Empty;
            chl.BatteryMass = "0";
            var item = new StepItem(StepType.type.CCChg) { StepID = 1 };
            item.Limit.limitCurr = "2000";
            item.Limit.limitTime = "600000";
            var step9 = new Step9 { StartStepID = 1, TestName = "Client9Tests", StepName = "Client9Tests", SN = string.Empty, Creator = string.Empty, BatteryMass = "0" };
            step9.ListStep.Add(item);

            _client.StartTest(step9, new List<Channel> { chl });
            // The wait needs both START and a positive CCap, so it passes only after real-time
            // data has shown capacity accumulating.
            WaitFor(() => chl.WorkTypee == WorkType.type.START && chl.CCap > 0, "channel 2 running");
            Assert.Contains(_events, e => e.MsgType == NetEvent.type.RespStart);
            // Channel 4 was not in the start list and must stay idle.
            Assert.Equal(WorkType.type.Idle, _client.LookForChl(Plus, 1, 0, 4).WorkTypee);
        }

        [Fact]
        public void Filter9sSvrIP_strips_the_9_series_tag()
        {
            // Filter9sSvrIP removes the EndTag9s suffix and leaves an address without the suffix
            // unchanged.
            Assert.Equal("192.168.1.5", Client9.Filter9sSvrIP("192.168.1.5" + Client9.EndTag9s));
            Assert.Equal("192.168.1.5", Client9.Filter9sSvrIP("192.168.1.5"));
        }

        [Fact]
        public void AsyncCheckChlUploadDF_is_false_when_no_channel_uploads()
        {
            // Result blocks until the task finishes. With no channel uploading, the answer is
            // false.
            Assert.False(_client.AsyncCheckChlUploadDF().Result);
        }
    }

    public class RightMenuCommonTests
    {
        [Fact]
        public void RightSendDbcConfig_sizes_the_edited_lists_and_keeps_the_others()
        {
            // LoadConfig(3, 2, 1) sizes the CAN list to 3 and RS485 to 2, and SaveConfig stores
            // them. LoadConfig(1, 0, 0) then resizes CAN to 1, while RS485, given a count of 0,
            // keeps its 2 saved entries.
            var config = RightSendDbcConfig.LoadConfig(3, 2, 1);
            Assert.Equal(3, config.ListCanBin.Count);
            Assert.Equal(2, config.ListRs485Bin.Count);
            Assert.NotNull(config.BinSmbus);
            config.SaveConfig();

            // only the CAN list is edited: one entry, the saved RS485 entries stay
            var canOnly = RightSendDbcConfig.LoadConfig(1, 0, 0);
            Assert.Single(canOnly.ListCanBin);
            Assert.Equal(2, canOnly.ListRs485Bin.Count);
        }

        [Fact]
        public void GetAtlName_drops_dashes_unless_kept_and_takes_the_custom_name()
        {
            // With the first argument false, dashes are dropped, so "A-1-U07-0016" becomes
            // "A1U070016"; true keeps the name as given. A blank custom name falls back to the
            // machine name, also without dashes.
            Assert.Equal("A1U070016", ComputerName.GetAtlName(false, true, "A-1-U07-0016"));
            Assert.Equal("A-1-U07-0016", ComputerName.GetAtlName(true, true, "A-1-U07-0016"));
            Assert.Equal(Environment.MachineName.Replace("-", ""), ComputerName.GetAtlName(false, true, " "));
        }

        [Fact]
        public void MailSend_without_settings_returns_false()
        {
            // The constructor splits a pipe-separated string, and the second field becomes Port
            // 25. With empty arguments, MailSend returns false rather than throwing.
            var mail = new EmailParameterSet("smtp.example.com|25|bts@example.com|pwd|");
            Assert.Equal(25, mail.Port);
            mail.SendContent = "test";
            Assert.False(mail.MailSend("", "", ""));
        }

        [Fact]
        public void WebServiceDS_calls_the_method_with_the_wsdl_parameter_names()
        {
            int port = FreePort();
            string url = string.Format("http://127.0.0.1:{0}/Svc.asmx", port);
            string body = null;
            // The listener answers two requests on a background thread: a GET for the service
            // description, then the call itself.
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
                listener.Start();
                var thread = new Thread(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        string reply;
                        if (ctx.Request.HttpMethod == "GET")
                        {
                            // The description declares GetState with parameters PCName and DevID.
                            // The positional values "PC1" and "3" are expected to go out under
                            // these names, in this order.
                            reply = "<definitions xmlns=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:s=\"http://www.w3.org/2001/XMLSchema\" targetNamespace=\"http://tempuri.org/\">"
                                + "<types><s:schema><s:element name=\"GetState\"><s:complexType><s:sequence>"
                                + "<s:element name=\"PCName\" type=\"s:string\"/><s:element name=\"DevID\" type=\"s:string\"/>"
                                + "</s:sequence></s:complexType></s:element></s:schema></types></definitions>";
                        }
                        else
                        {
                            // The posted body is kept so the assertions below can check the
                            // parameter elements.
                            body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                            reply = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                                + "<GetStateResponse xmlns=\"http://tempuri.org/\"><GetStateResult>[0|idle</GetStateResult></GetStateResponse></soap:Body></soap:Envelope>";
                        }
                        byte[] data = Encoding.UTF8.GetBytes(reply);
                        ctx.Response.OutputStream.Write(data, 0, data.Length);
                        ctx.Response.Close();
                    }
                });
                // As a background thread, a listener still blocked in GetContext does not keep the
                // process alive.
                thread.IsBackground = true;
                thread.Start();

                // The result is the text inside GetStateResult.
                Assert.Equal("[0|idle", WebServiceCaller.WebServiceDS(url, "GetState", new[] { "PC1", "3" }));
                Assert.Contains("<PCName>PC1</PCName>", body);
                Assert.Contains("<DevID>3</DevID>", body);
            }
            // Outside the using block the listener is closed, so the same call fails and returns a
            // string starting with "NG|" instead of throwing.
            Assert.StartsWith("NG|", WebServiceCaller.WebServiceDS(url, "GetState", new[] { "PC1", "3" }));
        }

        static int FreePort()
        {
            // Binding to port 0 makes the system pick a free loopback port. The port is read back,
            // then released for HttpListener to use.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
