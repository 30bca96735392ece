// The channel map of the channel menu (ChlViewRightMenu.OnMenuMap) on the stand-in device server's plus device:
// the window opens and holds the device's channels, each at its sub-module and channel (the map packs them back into
// the device's channel id as (unit - 1) * 8 + chl).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DeviceServer;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Each test gets its own device server with one device of 8 channels. The window's files in
    /// the shared config directory are rewritten to reach that server, and logging is redirected to
    /// a per-test temp folder.
    /// </summary>
    public class ChlMapTests : IDisposable
    {
        readonly Server _server;
        readonly string _configPath = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        readonly string _netIniPath = Path.Combine(Common.BTS.ConfigDir(), "Network.ini");
        readonly string _logDir = Path.Combine(Path.GetTempPath(), "ChlMapTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The log object is a process-wide instance. Its folder and name are captured at field
        /// initialisation, before the constructor redirects logging, so Dispose can put them back.
        /// </summary>
        readonly string _oldLogFolder = LogFile.GetInstance().Folder;
        readonly string _oldLogName = LogFile.GetInstance().LogFileName;
        MainFrame _frame;

        public ChlMapTests()
        {
            // Port 0 lets the server pick a free port, which is read back as _server.Port for
            // Network.ini.
            var settings = new Settings { Port = 0, RtInterval = 200, DataDir = Path.Combine(_logDir, "Data") };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)DevType.type.SELNEVEXMini, DevID = 1, Channels = 8 });
            _server = new Server(settings);
            _server.Start();
            // Both the config file and its backup copy are deleted, so MainFrame starts without
            // settings left by an earlier run.
            File.Delete(_configPath);
            File.Delete(Path.Combine(Common.BTS.ConfigDir(), "Backup", "SysConfigParam.iconf"));
            // The Port line under [Server] in Network.ini is what points the window's client at
            // this server.
            File.WriteAllText(_netIniPath, "[Server]\r\nPort=" + _server.Port + "\r\n");
            LogFile.GetInstance().InitLog(_logDir, "BTSClient", true);
            ApiStartTests.UseFreeApiPorts();
        }

        public void Dispose()
        {
            // _frame stays null if the test ended before creating the window.
            if (_frame != null)
            {
                // Close runs with the private _closeNoTip flag set. The clients in DicClient are
                // then disposed on their own, before the form itself is disposed.
                typeof(MainFrame).GetField("_closeNoTip", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_frame, true);
                _frame.Close();
                foreach (Network.Client client in _frame.DicClient.Values)
                    client.Dispose();
                _frame.Dispose();
            }
            _server.Stop();
            LogFile.GetInstance().InitLog(_oldLogFolder, _oldLogName);
            // The generated config and Network.ini are deleted again, so no later run reads this
            // server's port.
            File.Delete(_configPath);
            File.Delete(_netIniPath);
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Pumps the message queue with Application.DoEvents between polls, because the window, its
        /// tree and the login all live on this thread and only update while their messages are
        /// processed. It times out after 30 seconds.
        /// </summary>
        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out waiting for " + what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void The_channel_map_opens_with_the_devices_channels_at_sub_module_and_channel()
        {
            _frame = new MainFrame(false, false);
            _frame.Show();
            var tree = (DevComponents.AdvTree.AdvTree)Field(_frame, "advTree1");
            // Single asserts that the tree holds exactly one server node, the one named in
            // Network.ini.
            NodeEx svr = tree.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Single();
            NodeEx dev = null;
            // The device node can appear after the server node, so it is looked up again on every
            // poll. It must be online and list all 8 channels before the map can show them.
            WaitFor(() => (dev = svr.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>()
                .FirstOrDefault(n => n.NodeType == NodeEx.type.device && n.DevID == 1)) != null && dev.IsOnline && dev.ListChl.Count == 8, "device 1");
            Network.Client client = _frame.DicClient["127.0.0.1"];
            // Fills both text boxes with admin and invokes the private OnOK, as pressing OK would.
            // The wait makes sure the client is logged in before the map is opened.
            using (var login = new UserLogin(client, "admin", UserLogin.type.Login, _frame.SysConfig))
            {
                foreach (var f in new[] { "txtUseName", "txtPwd" })
                    ((Control)Field(login, f)).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                WaitFor(() => client.IsUserLogin, "login as admin");
            }

            var mapped = new List<string>();
            // The map window is examined from a WinForms timer. Its Tick runs on this thread
            // inside the message loop while OnMenuMap is in progress, stops the timer once the
            // window is found, and closes the window after reading it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form wnd = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ChlMap.ChlMapView);
                if (wnd == null)
                    return;
                timer.Stop();
                // Each panel bound to a channel is recorded as unit-chl:RealChlID. For example,
                // unit 1, map channel 3 holding device channel 2 gives "1-3:2".
                foreach (ChlMap.PanelChl chl in (IEnumerable)Field(Field(wnd, "panelMap"), "_listChlPanel"))
                    if (chl.MainPanel.NodeChl != null)
                        mapped.Add(chl.MapUnitID + "-" + chl.MapChlID + ":" + chl.MainPanel.NodeChl.RealChlID);
                wnd.Close();
            };
            timer.Start();
            ChlViewRightMenu.OnMenuMap(_frame.SysConfig, client, dev);
            timer.Dispose();

            // The expected list runs from "1-1:0" to "1-8:7": device channel i sits at unit 1, map
            // channel i + 1, so ids 0 to 7 fill unit 1's eight places in order.
            Assert.Equal(Enumerable.Range(0, 8).Select(i => "1-" + (i + 1) + ":" + i), mapped);
        }
    }
}
