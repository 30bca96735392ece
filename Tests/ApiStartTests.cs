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
    public class ApiStartTests
    {
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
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
            string dir = Common.BTS.ConfigDir();
            Directory.CreateDirectory(dir);
            int apiPort = FreePort();
            IniFile.Write(Path.Combine(dir, "BramedorBtsTCP.ini"), "BramedorBtsTCP", "Port", apiPort.ToString());
            IniFile.Write(Path.Combine(dir, "BramedorBtsWCF.ini"), "BTS", "BaseAddress", "http://localhost:" + FreePort() + "/BTSService");
            IniFile.Write(Path.Combine(dir, "BramedorBtsWCF.ini"), "BTS", "ServiceAddress", "net.tcp://localhost:" + FreePort() + "/BTSService");
            return apiPort;
        }

        [Fact]
        public void A_getdevinfo_and_getchlstatus_over_tcp_are_answered_from_the_servers_devices_and_channels()
        {
            string dir = Common.BTS.ConfigDir();
            Directory.CreateDirectory(dir);
            string configPath = Path.Combine(dir, "SysConfigParam.iconf");
            string saved = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
            var settings = new Settings { Port = 0 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)DevType.type.SELNEVEXMini, DevID = 1, Channels = 4 });
            var server = new Server(settings);
            server.Start();
            int apiPort = UseFreeApiPorts();
            var cfg = new SysConfigParam();
            cfg.AllSvrList.Add("127.0.0.1:" + server.Port);
            cfg.Init();
            SysConfigParam.SaveSysConfig(cfg, configPath);
            MainFrame frame = new MainFrame(false, false);
            try
            {
                frame.Show();
                var watch = Stopwatch.StartNew();
                while (frame.DicClient["127.0.0.1"].LookForAllChls(DevType.type.none).Count() < 4 && watch.ElapsedMilliseconds < 30000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Func<string, string> api = xml =>
                {
                    string reply = string.Empty;
                    using (var tcp = new TcpClient("127.0.0.1", apiPort))
                    {
                        tcp.ReceiveTimeout = 10000;
                        byte[] req = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><bts version=\"1.0\">" + xml + "</bts>#\r\n");
                        tcp.GetStream().Write(req, 0, req.Length);
                        var buf = new byte[65536];
                        while (!reply.EndsWith("#\r\n"))
                            reply += Encoding.UTF8.GetString(buf, 0, tcp.GetStream().Read(buf, 0, buf.Length));
                    }
                    return reply;
                };
                string devInfo = api("<cmd>getdevinfo</cmd>");
                Assert.Contains("<cmd>getdevinfo_resp</cmd>", devInfo);
                Assert.Contains("<server ip=\"127.0.0.1\"", devInfo);
                Assert.Contains("<middle count=\"4\">", devInfo);

                // a channel as getdevinfo lists it (sub-module 1, channel 2), running on the stand-in
                server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Start(new List<SELNEVEX.TStepInfo> { SELNEVEX.TStepInfo.CreateBuilder().SetStepID(1).Build() }, 1, 7);
                Channel chl2 = frame.DicClient["127.0.0.1"].LookForChl(DevType.type.SELNEVEXMini, 1, 0, 2);
                while (!chl2.IsRunning && watch.ElapsedMilliseconds < 40000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Contains("chlid=\"2\" reservepause=\"1\">working</status>", api("<cmd>getchlstatus</cmd><list><status ip=\"127.0.0.1\" devtype=\"154\" devid=\"1\" subdevid=\"1\" chlid=\"2\">true</status></list>"));
            }
            finally
            {
                typeof(MainFrame).GetMethod("MainFrame_FormClosed", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frame, new object[] { frame, new FormClosedEventArgs(CloseReason.None) });
                frame.Dispose();
                server.Stop();
                if (saved != null) File.WriteAllText(configPath, saved); else File.Delete(configPath);
            }
        }
    }
}
