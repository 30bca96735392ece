// The client's external XML API starts with the client: a request over TCP (port from
// BramedorBtsTCP.ini in the config folder) is answered from the client's own state.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common;
using DeviceServer;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Each test that needs a running client goes through WithClient, which starts a device server
    /// and a MainFrame on it, points the API at free ports and restores the config file afterwards;
    /// the pipe test and the last inquire test build their objects directly and start no client.
    /// </summary>
    public class ApiStartTests
    {
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // LocalEndpoint carries the port the system picked only after Start; the listener is
            // stopped again at once so the caller can bind that port.
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Points the client's API (TCP port, WCF addresses in the config folder) at free ports, so that a
        /// client started by a test binds nothing another program holds; returns the TCP port.
        /// </summary>
        internal static int UseFreeApiPorts()
        {
            // The config folder may not exist yet; CreateDirectory does nothing when it already
            // does.
            string dir = Common.BTS.ConfigDir();
            Directory.CreateDirectory(dir);
            int apiPort = FreePort();
            // Each FreePort call can return a different port, so the TCP API, the HTTP base
            // address and the net.tcp address get separate ports; only the TCP port is returned,
            // because the tests talk to that one alone.
            IniFile.Write(Path.Combine(dir, "BramedorBtsTCP.ini"), "BramedorBtsTCP", "Port", apiPort.ToString());
            IniFile.Write(Path.Combine(dir, "BramedorBtsWCF.ini"), "BTS", "BaseAddress", "http://localhost:" + FreePort() + "/BTSService");
            IniFile.Write(Path.Combine(dir, "BramedorBtsWCF.ini"), "BTS", "ServiceAddress", "net.tcp://localhost:" + FreePort() + "/BTSService");
            return apiPort;
        }

        /// <summary>
        /// Starts the stand-in device server with one plus device of four channels and the client on it, waits
        /// for its channels and hands the job the client, the server and the TCP API (request XML, answer).
        /// </summary>
        static void WithClient(Action<MainFrame, Server, Func<string, string>> job)
        {
            // The current SysConfigParam.iconf text is kept in saved (null when the file is
            // absent), so the finally block can either write it back or delete the file this
            // method writes.
            string dir = Common.BTS.ConfigDir();
            Directory.CreateDirectory(dir);
            string configPath = Path.Combine(dir, "SysConfigParam.iconf");
            string saved = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
            // Port 0 lets the server choose its own port; the client's server list below reads
            // server.Port after Start, so it names the port actually bound.
            var settings = new Settings { Port = 0 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)DevType.type.SELNEVEXMini, DevID = 1, Channels = 4 });
            var server = new Server(settings);
            server.Start();
            // The ini files are written before the MainFrame is created, so a client that reads
            // them on start-up sees the free ports.
            int apiPort = UseFreeApiPorts();
            var cfg = new SysConfigParam();
            cfg.AllSvrList.Add("127.0.0.1:" + server.Port);
            cfg.Init();
            SysConfigParam.SaveSysConfig(cfg, configPath);
            MainFrame frame = new MainFrame(false, false);
            try
            {
                frame.Show();
                // The four channels counted here are the four configured on the one device above;
                // if 30 s pass first, WaitFor returns without failing and the later assertions
                // fail instead.
                WaitFor(() => frame.DicClient["127.0.0.1"].LookForAllChls(DevType.type.none).Count() >= 4);
                // a request from another thread, as an API client's: the client's window goes on handling its messages
                Func<string, string> api = xml =>
                {
                    // The exchange runs on a pool thread while this thread pumps messages in
                    // WaitFor; blocking on Result right away would stop that pumping.
                    var call = System.Threading.Tasks.Task.Run(() =>
                    {
                        string reply = string.Empty;
                        using (var tcp = new TcpClient("127.0.0.1", apiPort))
                        {
                            tcp.ReceiveTimeout = 10000;
                            // A request is wrapped in the XML declaration and a bts root element
                            // and ended with '#\r\n', the same frame end the read loop waits for;
                            // for example '<cmd>getdevinfo</cmd>' goes out as the declaration
                            // followed by <bts version="1.0"><cmd>getdevinfo</cmd></bts>#\r\n.
                            byte[] req = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><bts version=\"1.0\">" + xml + "</bts>#\r\n");
                            tcp.GetStream().Write(req, 0, req.Length);
                            var buf = new byte[65536];
                            int n = 1;
                            // Reading stops once the text gathered so far ends with the frame end
                            // or the peer closes (Read returns 0); with ReceiveTimeout set, a read
                            // that waits more than 10 s throws instead.
                            while (!reply.EndsWith("#\r\n") && (n = tcp.GetStream().Read(buf, 0, buf.Length)) > 0)
                                reply += Encoding.UTF8.GetString(buf, 0, n);
                        }
                        return reply;
                    });
                    // WaitFor gives up after 30 s even if the call is still running; call.Result
                    // then blocks until the call ends and rethrows any exception it raised.
                    WaitFor(() => call.IsCompleted);
                    return call.Result;
                };
                job(frame, server, api);
            }
            finally
            {
                // The private close handler is run by reflection because the form is disposed
                // without being closed; it gets the frame as sender and CloseReason.None.
                typeof(MainFrame).GetMethod("MainFrame_FormClosed", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frame, new object[] { frame, new FormClosedEventArgs(CloseReason.None) });
                frame.Dispose();
                // The server is stopped after the frame is gone, and then the config file is put
                // back: its old text is written again, or the file this method created is deleted.
                server.Stop();
                if (saved != null) File.WriteAllText(configPath, saved); else File.Delete(configPath);
            }
        }

        /// <summary>waits, pumping the client's messages, until the condition holds (at most 30 s)</summary>
        static void WaitFor(Func<bool> done)
        {
            // Application.DoEvents lets the form handle its queued messages on this thread between
            // checks, and the 50 ms sleep keeps the loop from spinning; running out of time is not
            // reported.
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 30000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>A pipe request written in two parts, cut inside a character, is read as one request.</summary>
        [Fact]
        public void Pipe_request_split_across_reads_is_read_whole()
        {
            // A fresh GUID in the pipe name keeps this pipe from meeting any other pipe of the
            // same name.
            string name = "BtsApiTest" + Guid.NewGuid().ToString("N");
            // The character in the user element takes three bytes in UTF-8, so cutting after its
            // first byte leaves the first write ending in an incomplete character.
            string req = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><bts version=\"1.0\"><cmd>connect</cmd><user>\u4e2d</user></bts>";
            byte[] bytes = Encoding.UTF8.GetBytes(req);
            int cut = Array.IndexOf(bytes, (byte)0xE4) + 1;   // after the first byte of the character
            using (var server = new System.IO.Pipes.NamedPipeServerStream(name, System.IO.Pipes.PipeDirection.InOut, 1))
            using (var client = new System.IO.Pipes.NamedPipeClientStream(".", name, System.IO.Pipes.PipeDirection.InOut))
            {
                // The client connects within 5 s; WaitForConnection on the server side then
                // returns because a client is already connected.
                client.Connect(5000);
                server.WaitForConnection();
                client.Write(bytes, 0, cut);
                client.Flush();
                // The rest of the bytes are written 300 ms later from another thread, so
                // ReadString on this thread has to combine both writes to return the whole text;
                // rest.Wait rethrows any failure of that write.
                var rest = System.Threading.Tasks.Task.Run(() => { System.Threading.Thread.Sleep(300); client.Write(bytes, cut, bytes.Length - cut); });
                Assert.Equal(req, new PipeAPI.PipeApiManager.StreamString(server).ReadString());
                rest.Wait();
            }
        }

        [Fact]
        public void A_getdevinfo_and_getchlstatus_over_tcp_are_answered_from_the_servers_devices_and_channels()
        {
            WithClient((frame, server, api) =>
            {
                string devInfo = api("<cmd>getdevinfo</cmd>");
                Assert.Contains("<cmd>getdevinfo_resp</cmd>", devInfo);
                Assert.Contains("<server ip=\"127.0.0.1\"", devInfo);
                Assert.Contains("<middle count=\"4\">", devInfo);

                // a channel as getdevinfo lists it (sub-module 1, channel 2), running on the stand-in
                server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Start(new List<SELNEVEX.TStepInfo> { SELNEVEX.TStepInfo.CreateBuilder().SetStepID(1).Build() }, 1, 7);
                // This is the client's view of the channel just started; the getchlstatus request
                // below names it with subdevid 1 and chlid 2.
                Channel chl2 = frame.DicClient["127.0.0.1"].LookForChl(DevType.type.SELNEVEXMini, 1, 0, 2);
                // The status is only asked for once the client reports the channel running, so
                // working in the reply follows the device's run; reservepause is expected to be 0
                // because no pause was set.
                WaitFor(() => chl2.IsRunning);
                Assert.Contains("chlid=\"2\" reservepause=\"0\">working</status>", api("<cmd>getchlstatus</cmd><list><status ip=\"127.0.0.1\" devtype=\"154\" devid=\"1\" subdevid=\"1\" chlid=\"2\">true</status></list>"));
            });
        }

        [Fact]
        public void Start_on_two_channels_and_reset_over_tcp_answer_ok_once_the_device_did_them()
        {
            // The step file is written by AutoLineStartTests.SaveLineStep into a unique temp
            // folder under the name cc; the full path of cc.xml goes into each start and reset
            // element.
            string stepDir = Path.Combine(Path.GetTempPath(), "ApiStart" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(stepDir);
            AutoLineStartTests.SaveLineStep(stepDir, "cc");
            string file = Path.Combine(stepDir, "cc.xml");
            WithClient((frame, server, api) =>
            {
                // {0} takes the channel id; the barcode attribute is left empty.
                string chl = "<start ip=\"127.0.0.1\" devtype=\"154\" devid=\"1\" subdevid=\"1\" chlid=\"{0}\" barcode=\"\">" + file + "</start>";
                // One start request covers channels 1 and 3, and the reply must hold a separate ok
                // element for each.
                string reply = api("<cmd>start</cmd><list count=\"2\">" + string.Format(chl, 1) + string.Format(chl, 3) + "</list>");
                Assert.Contains("chlid=\"1\">ok</start>", reply);
                Assert.Contains("chlid=\"3\">ok</start>", reply);
                // The device's own channel 3 is checked as well, so the ok is backed by a run on
                // the server and not only by the client's answer.
                var chl3 = server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(3);
                Assert.True(chl3.Running);

                // the reset step of the stopped channel 3: its answer comes per channel (NetEventResetStep)
                chl3.Stop();
                // The reset is sent only after the client shows channel 3 as stopped, since it
                // follows the stop just made on the device.
                WaitFor(() => frame.DicClient["127.0.0.1"].LookForChl(DevType.type.SELNEVEXMini, 1, 0, 3).WorkTypee == WorkType.type.Stop);
                Assert.Contains("chlid=\"3\">ok</reset>", api("<cmd>reset</cmd><reset ip=\"127.0.0.1\" devtype=\"154\" devid=\"1\" subdevid=\"1\" chlid=\"3\">" + file + "</reset>"));
            });
            // The temp folder and the step file in it are removed once WithClient has returned.
            Directory.Delete(stepDir, true);
        }

        [Fact]
        public void A_reserve_pause_set_through_the_client_is_listed_by_getpause_and_getchlstatus_until_cancelpause()
        {
            WithClient((frame, server, api) =>
            {
                // The run gets two steps so that the pause point, step 2, lies within the
                // channel's step list.
                var steps = new List<SELNEVEX.TStepInfo> { SELNEVEX.TStepInfo.CreateBuilder().SetStepID(1).Build(), SELNEVEX.TStepInfo.CreateBuilder().SetStepID(2).Build() };
                server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Start(steps, 1, 7);
                Channel chl2 = frame.DicClient["127.0.0.1"].LookForChl(DevType.type.SELNEVEXMini, 1, 0, 2);
                WaitFor(() => chl2.IsRunning);
                string chl = " ip=\"127.0.0.1\" devtype=\"154\" devid=\"1\" subdevid=\"1\" chlid=\"{0}\"";
                // point adds cycleid -1 and stepid 2 to channel 2's attributes; the same point
                // text is used to set the pause and to cancel it.
                string point = string.Format(chl, 2) + " cycleid=\"-1\" stepid=\"2\"";
                Assert.Contains(">ok</setpause>", api("<cmd>setpause</cmd><list count=\"1\"><setpause" + point + " timeout=\"\">true</setpause></list>"));
                // the device reports the point in the channel's live data until the run reaches it
                WaitFor(() => chl2.HaveReservePause);
                // Asking for channels 1 and 2 in one request shows the flag for each channel: 0
                // for channel 1, which was never touched, and 1 for channel 2.
                string status = api("<cmd>getchlstatus</cmd><list><status" + string.Format(chl, 1) + ">true</status><status" + string.Format(chl, 2) + ">true</status></list>");
                Assert.Contains("chlid=\"1\" reservepause=\"0\"", status);
                Assert.Contains("chlid=\"2\" reservepause=\"1\"", status);
                // getpause must give back the cycle and step of the point as it was set.
                Assert.Contains("cycleid=\"-1\" stepid=\"2\"", api("<cmd>getpause</cmd><list count=\"1\"><getpause" + string.Format(chl, 2) + ">true</getpause></list>"));
                Assert.Contains(">ok</cancelpause>", api("<cmd>cancelpause</cmd><list count=\"1\"><cancelpause" + point + ">true</cancelpause></list>"));
                WaitFor(() => !chl2.HaveReservePause);
                // WaitFor does not fail on a timeout, so this assertion is what proves the flag
                // has cleared after cancelpause.
                Assert.False(chl2.HaveReservePause);
            });
        }

        [Fact]
        public void Inquire_on_a_running_cc_step_gives_its_step_number_and_cc()
        {
            WithClient((frame, server, api) =>
            {
                // The step type is the client's CCChg value cast to the device's step type; the
                // inquire reply must name it cc with step_id 1.
                var cc = SELNEVEX.TStepInfo.CreateBuilder().SetStepID(1).SetStepType((SELNEVEX.TStepType)StepType.type.CCChg).Build();
                server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Start(new List<SELNEVEX.TStepInfo> { cc }, 1, 7);
                Channel chl2 = frame.DicClient["127.0.0.1"].LookForChl(DevType.type.SELNEVEXMini, 1, 0, 2);
                WaitFor(() => chl2.IsRunning);
                string reply = api("<cmd>inquire</cmd><list count=\"1\"><inquire ip=\"127.0.0.1\" devtype=\"154\" devid=\"1\" subdevid=\"1\" chlid=\"2\" auxid=\"0\" barcode=\"0\">true</inquire></list>");
                Assert.Contains("step_id=\"1\" step_type=\"cc\"", reply);
                // the voltage with the list view's 4 decimals, whatever the channel's current range (10 A)
                Assert.Matches("voltage=\"-?\\d+\\.\\d{4}\"", reply);
            });
        }

        [Fact]
        public void Inquire_reports_a_signed_custom_short_of_minus_one_as_minus_one()
        {
            // Built in memory without a server or a client: one BTS82 channel with one aux channel
            // that holds a single custom value of type CUSTOM_SHORT, -1.
            var chl = new Channel { SvrIP = "127.0.0.1", DevType = DevType.type.BTS82, DevID = 1, ChlID = 1 };
            var aux = new AuxChl { AuxID = 1, ChlType = ChlType.type.NDC_KEY_INDEX };
            aux.ListCustomDataType.Add((int)DataFlag.Custom.CUSTOM_SHORT);
            aux.ListCustomData.Add(-1);
            chl.ListAuxChl.Add(aux);
            var resp = new BTS.PipeAPI.PacketInquireResp();
            resp.ListChl.Add(new Tuple<Channel, int, string>(chl, 1, ""));
            // Encode must write the value signed, as -1, under the CUSTOM_SHORT1_1 attribute,
            // rather than as its unsigned 16-bit form 65535.
            Assert.Contains("CUSTOM_SHORT1_1=\"-1\"", resp.Encode());
        }
    }
}
