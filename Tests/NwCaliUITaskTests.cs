// The calibration window's auto-line task API (CreateFixTask, StartFixTask, actAutoLineEnd, GetCaliInfo, ReleaseFixTask)
// as AutoLine calls it, running a real task (adjust, then accuracy check) on the stand-in device server and its DMM; the
// window's own adjust (联机, checked channels, 设备调整) and its summary; its device tree gets the devices the server
// reports after the window's first online pass.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.Version;
using DeviceServer;
using Network;
using Xunit;

namespace Tests
{
    public class NwCaliUITaskTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Dmm _dmm;
        readonly string _configPath = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        readonly string _savedConfig;

        public NwCaliUITaskTests()
        {
            // Port 0 lets the server take a free port, read back through _server.Port.
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8, IP = "127.0.0.2" });
            _server = new Server(settings);
            _server.Start();
            _dmm = new Dmm(_server);
            _dmm.Start(0);
            // The config file lives in the shared config directory, so its old text is kept for
            // Dispose to restore.
            _savedConfig = File.Exists(_configPath) ? File.ReadAllText(_configPath) : null;
            var cfg = new SysConfigParam();
            // The only server listed is this test's loopback port, so each window built in these
            // tests connects to it.
            cfg.AllSvrList.Add("127.0.0.1:" + _server.Port);
            SysConfigParam.SaveSysConfig(cfg, _configPath);
        }

        public void Dispose()
        {
            // The meter is stopped before the server it is attached to.
            _dmm.Stop();
            _server.Stop();
            if (_savedConfig != null)
                File.WriteAllText(_configPath, _savedConfig);
            else
                File.Delete(_configPath);
        }

        [Fact]
        public void TheWindowShowsTheDevicesTheServerReportsAfterItsFirstOnlinePass()
        {
            // the device server comes up only after the window's first 联机 (at its showing) found no device
            int port = _server.Port;
            // The server is stopped before the window exists, so the window's first online pass
            // finds no device. The port is kept so the restart matches the address in the config.
            _server.Stop();
            using (var wnd = new NwCaliUI.NwCaliUI("cali", SysConfigParam.Language_Tpye.Chinese))
            {
                // Private fields are read by name through reflection; renaming _tvBox, _txtLog,
                // _txtMultIP or _listClient breaks these tests.
                Func<string, object> field = name => typeof(NwCaliUI.NwCaliUI).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                var tree = (TreeView)field("_tvBox");
                var log = (TextBox)field("_txtLog");
                wnd.Show();
                var watch = Stopwatch.StartNew();
                // The window runs on the test thread, so Pump drives its message loop while
                // waiting for the first pass's log line.
                while (!log.Text.Contains(Common.Resource.Resource.CheckAllDevicesOnline))
                    Assert.True(watch.ElapsedMilliseconds < 20000 && Pump(), "first online pass");
                _server.Settings.Port = port;
                _server.Start();
                // Counts tree nodes three levels down (device, its children, their children) and
                // needs 8, one per channel of the device.
                while (tree.Nodes.OfType<DorveMex.UserInterface.上位机校准平台.UI.DevNode>().SelectMany(d => d.Nodes.Cast<TreeNode>())
                    .SelectMany(b => b.Nodes.Cast<TreeNode>()).Count() < 8)
                    Assert.True(watch.ElapsedMilliseconds < 40000 && Pump(), "the device's channels in the tree\n" + log.Text);
            }

            bool Pump()
            {
                // Returning true lets the call sit inside Assert.True next to the timeout check.
                Application.DoEvents();
                Thread.Sleep(20);
                return true;
            }
        }

        [Fact]
        public void ARefusedKBCountsAsAFailedAdjustInTheWindowsSummary()
        {
            // The global LogFile is redirected to a fresh folder so the summary line can be found,
            // and is reset in the finally block.
            string logDir = Path.Combine(Path.GetTempPath(), "NwCaliUITaskTests" + Guid.NewGuid().ToString("N"));
            string oldFolder = LogFile.GetInstance().Folder, oldName = LogFile.GetInstance().LogFileName;
            LogFile.GetInstance().InitLog(logDir, "BTSCali", true);
            try
            {
            using (var wnd = new NwCaliUI.NwCaliUI("cali", SysConfigParam.Language_Tpye.Chinese))
            {
                // the meter's address typed in, 联机 once the window's client has the device, two channels checked
                Func<string, object> field = name => typeof(NwCaliUI.NwCaliUI).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                ((TextBox)field("_txtMultIP")).Text = "127.0.0.1::" + _dmm.Port + "::SOCKET";
                // Single() requires exactly one client, matching the one server in the config.
                var client = ((List<Client>)field("_listClient")).Single();
                var tools = wnd.Controls.OfType<ToolStrip>().First();
                var tree = (TreeView)field("_tvBox");
                Func<List<TreeNode>> chlNodes = () => tree.Nodes.Cast<TreeNode>().SelectMany(d => d.Nodes.Cast<TreeNode>())
                    .SelectMany(b => b.Nodes.Cast<TreeNode>()).Where(n => n is DorveMex.UserInterface.上位机校准平台.UI.CaliChlNode).ToList();
                var watch = Stopwatch.StartNew();
                while (client.LookForDev(Plus, 1) == null || !client.LookForDev(Plus, 1).IsOnline || client.LookForDev(Plus, 1).IP != "127.0.0.2")
                    Assert.True(watch.ElapsedMilliseconds < 20000 && Sleep(), "device online");
                tools.Items["btnOnline"].PerformClick();
                while (chlNodes().Count < 2)
                    Assert.True(watch.ElapsedMilliseconds < 40000 && Sleep(), "channel nodes");
                // Only the first two channel nodes are checked, so only those are adjusted.
                chlNodes()[0].Checked = chlNodes()[1].Checked = true;

                // CV in Normal mode; its one segment has its low and high point at 50 %, so CalculateKB refuses the K/B
                var cfg = wnd._configCali;
                cfg.autoCaliMode = NwCaliEnum.AutoCaliMode.Normal;
                cfg.CalTypeDefault = false;
                cfg.CaliTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = false, bDC = false };
                cfg.VoltOutputWaitTime = 50;
                cfg.ChlSwitchWaitTime = 10;
                cfg.nCranialCount = 0;
                cfg.CaliSegmGather_1.Add(new CaliSegmParamValue { SegmID = 1, Low = 50, High = 50 });
                tools.Items["btnAdjust"].PerformClick();

                string summary;
                watch.Restart();
                // Polls the log for the first line holding the adjust summary, up to 60 s.
                while ((summary = Log().Split('\n').FirstOrDefault(l => l.Contains("设备调整:"))) == null)
                    Assert.True(watch.ElapsedMilliseconds < 60000 && Sleep(), "summary\n" + Log());
                // The refused K/B makes every measured point count as out of tolerance, and the
                // summary ends in FAIL.
                Assert.EndsWith("4 点, 4 超差, FAIL", summary.Trim());
            }
            }
            finally
            {
                LogFile.GetInstance().InitLog(oldFolder, oldName);
            }

            bool Sleep()
            {
                Thread.Sleep(50);
                return true;
            }
            string Log()
            {
                // Flush pushes buffered lines to disk first. The files are opened with ReadWrite
                // sharing because the logger still holds them, and are read as UTF-16.
                LogFile.GetInstance().Flush();
                return string.Join("\n", Directory.GetFiles(logDir, "*.log").Select(f =>
                {
                    using (var r = new StreamReader(new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), System.Text.Encoding.Unicode))
                        return r.ReadToEnd();
                }));
            }
        }

        [Fact]
        public void AutoLineTaskOnTheStandInsEndsWithSuccessAndItsExport()
        {
            // A separate client lets the test see the server's channels without going through the
            // window.
            var client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
            try
            {
            using (var wnd = new NwCaliUI.NwCaliUI("cali", SysConfigParam.Language_Tpye.Chinese))
            {
                var watch = Stopwatch.StartNew();
                // Waits until all 8 channels of device 1 are known before picking two.
                while (client.LookForChls(Plus, 1).Count != 8)
                {
                    Assert.True(watch.ElapsedMilliseconds < 20000, "channels");
                    Thread.Sleep(20);
                }
                // the calibration settings AutoLine leaves to the window: the meter straight on the channels, CV and CC (the window
                // takes the current ranges the board reports), short waits
                var cfg = wnd._configCali;
                cfg.CalTypeDefault = false;
                cfg.CaliTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = true, bDC = false };
                cfg.PrecisDefault = false;
                cfg.PrecTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = true, bDC = false };
                cfg.VoltOutputWaitTime = 50;
                cfg.ChlSwitchWaitTime = 10;
                cfg.nCranialCount = 0;
                cfg.autoCaliMode = NwCaliEnum.AutoCaliMode.Normal;
                cfg.MultiToolMode = true;

                var ended = new List<int>();
                // The end event may fire off the test thread, so the list is locked on every
                // access.
                wnd.actAutoLineEnd += id => { lock (ended) ended.Add(id); };
                var info = new AutoLineInfo { FixID = 120001, strDevIP = "127.0.0.2", multimIP = "127.0.0.1::" + _dmm.Port + "::SOCKET", LayerID = 1 };
                info.listChannel.AddRange(client.LookForChls(Plus, 1).OrderBy(c => c.RealChlID).Take(2));
                wnd.CreateFixTask(info);
                Assert.True(wnd.QueryExistenceTask(120001));
                Assert.True(wnd.GetCaliInfo(120001).MultiToolMode);
                wnd.StartFixTask(120001);
                // The repeat must not start a second run; the single entry in ended below confirms
                // it.
                wnd.StartFixTask(120001); // a running task is not started again

                watch.Restart();
                while (true)
                {
                    lock (ended) if (ended.Count > 0) break;
                    Assert.True(watch.ElapsedMilliseconds < 120000, "task end");
                    Thread.Sleep(50);
                }
                // The extra 200 ms gives a second end event time to arrive before the check for
                // exactly one.
                Thread.Sleep(200);
                lock (ended) Assert.Equal(new List<int> { 120001 }, ended);
                var page = wnd.GetCaliInfo(120001);
                Assert.Equal(string.Empty, page.ErrorMsg);
                Assert.Equal(CailEnum.autolineCaliCode.Success, page.AutoWnd.caliCode);
                string path = page.AutoWnd.autoCaliAccu.CaliAccuExportPath;
                Assert.True(File.Exists(path), path);
                string text = File.ReadAllText(path);
                // The accuracy export names both channels ("-1-1", "-1-2") and holds a CC row. The
                // adjust export file must exist as well.
                Assert.Contains("-1-1", text);
                Assert.Contains("-1-2", text);
                Assert.Contains(",CC,", text);
                Assert.True(File.Exists(page.AutoWnd.EquipAdjustExportPath));

                // After release the task is gone and GetCaliInfo returns null.
                wnd.ReleaseFixTask(120001);
                Assert.False(wnd.QueryExistenceTask(120001));
                Assert.Null(wnd.GetCaliInfo(120001));
            }
            }
            finally
            {
                // Disposed in finally, so the client's connection closes even when an assert
                // fails.
                client.Dispose();
            }
        }
    }
}
