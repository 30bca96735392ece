// The client's start path under Xvfb: the splash, MainFrame's construction and Load with a
// configuration (SysConfigParam.iconf in the config folder) that names the stand-in device server
// (stubs/DeviceServer) on loopback. The device tree then holds the server, its devices and their
// channels, and the channel view shows a started channel's changing live value.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DeviceServer;
using Xunit;

namespace BTS.Tests
{
    public class ClientStartTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly string _configPath = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        readonly string _savedConfig;
        readonly string _logDir = Path.Combine(Path.GetTempPath(), "ClientStartTests" + Guid.NewGuid().ToString("N"));
        readonly string _oldLogFolder = LogFile.GetInstance().Folder;
        readonly string _oldLogName = LogFile.GetInstance().LogFileName;
        MainFrame _frame;

        public ClientStartTests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8 });
            _server = new Server(settings);
            _server.Start();
            _savedConfig = File.Exists(_configPath) ? File.ReadAllText(_configPath) : null;

            // the client's own configuration names the stand-in server
            var cfg = new SysConfigParam();
            cfg.AllSvrList.Add("127.0.0.1:" + _server.Port);
            cfg.ViewType = SysConfigParam.View_Type.middle;
            cfg.ListLargeChlViewDisplay.Add(ChlViewDisplay.type.Volt);
            cfg.ListLargeChlViewDisplay.Add(ChlViewDisplay.type.Curr);
            cfg.Init();
            if (!cfg.sysSet.ListViewType.Contains(SysConfigParam.View_Type.middle))
                cfg.sysSet.ListViewType.Add(SysConfigParam.View_Type.middle);
            SysConfigParam.SaveSysConfig(cfg, _configPath);
            LogFile.GetInstance().InitLog(_logDir, "BTSClient", true);
            ApiStartTests.UseFreeApiPorts();
        }

        public void Dispose()
        {
            if (_frame != null)
            {
                typeof(MainFrame).GetMethod("MainFrame_FormClosed", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(_frame, new object[] { _frame, new FormClosedEventArgs(CloseReason.None) });
                _frame.Dispose();
            }
            _server.Stop();
            LogFile.GetInstance().InitLog(_oldLogFolder, _oldLogName);
            if (_savedConfig != null)
                File.WriteAllText(_configPath, _savedConfig);
            else
                File.Delete(_configPath);
        }

        static T Field<T>(object o, string name) where T : class
        {
            return typeof(MainFrame).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o) as T;
        }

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
        public void Start_shows_the_servers_devices_channels_and_live_values()
        {
            Steps.StartInterface.StartInterface.Show();
            _frame = new MainFrame(false, false);
            _frame.Show();

            var tree = Field<DevComponents.AdvTree.AdvTree>(_frame, "advTree1");
            NodeEx svr = tree.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Single();
            Assert.Equal("127.0.0.1", svr.SvrIP);
            Assert.Equal(_server.Port.ToString(), svr.Port);

            // the stand-in's device comes online with its channels and is selected
            NodeEx dev = null;
            WaitFor(() => (dev = svr.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>()
                .FirstOrDefault(n => n.NodeType == NodeEx.type.device && n.DeviceType == Plus && n.DevID == 1)) != null
                && dev.IsOnline && dev.ListChl.Count == 8, "device 1 with its 8 channels");
            Assert.True(svr.IsOnline);
            tree.SelectedNode = dev;

            var view = Field<ChlView.PanelChlView>(_frame, "_currView");
            // the view button's choice: the grid of channel cells
            typeof(MainFrame).GetMethod("OnSubBtnViewClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_frame, new object[] { SysConfigParam.View_Type.middle });
            WaitFor(() => (view = Field<ChlView.PanelChlView>(_frame, "_currView")) != null && view.Cells.Count == 8, "8 channel cells");

            // a started channel's voltage changes, and the cell showing it paints
            Network.Client client = _frame.DicClient["127.0.0.1"];
            Channel chl = view.Cells.Select(c => c.ChlItem).Single(c => c.ChlID == 3);
            chl.Barcode = chl.StartRemark = chl.StartLongRemark = chl.BdmsBarcode = string.Empty;
            chl.BatteryMass = "0";
            var item = new StepItem(StepType.type.CCChg) { StepID = 1 };
            item.Limit.limitCurr = "2000";
            item.Limit.limitTime = "600000";
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = "ClientStartTests", StepFileName = "ClientStartTests",
                Remark = string.Empty, Creator = string.Empty, BatteryMass = "0" };
            step.ListStep.Add(item);
            step.XmlInfo = new StepStartXmlInfo("ClientStartTests", "<Step />", string.Empty);
            client.SendStartStep(new List<Channel> { chl }, step, _frame.SysConfig);
            WaitFor(() => chl.WorkTypee == WorkType.type.START, "channel 3 running");
            double volt = chl.Volt;
            WaitFor(() => chl.Volt > volt, "channel 3's voltage changing");
            using (var bmp = new Bitmap(view.Width, view.Height))
                view.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

            // nothing on the start path logged an error
            LogFile.GetInstance().Flush();
            string errTag = Log.WorkValueToTypeTable[Log.Leaver.Error];
            string[] errors = Directory.GetFiles(_logDir, "*.log", SearchOption.AllDirectories)
                .SelectMany(f => File.ReadAllLines(f, System.Text.Encoding.Unicode))
                .Where(l => l.Contains(errTag)).ToArray();
            Assert.True(errors.Length == 0, string.Join("\n", errors));
        }
    }
}
