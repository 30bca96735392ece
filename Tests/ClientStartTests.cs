// The client's start path under Xvfb: the splash, MainFrame's construction and Load with a
// configuration (SysConfigParam.iconf in the config folder) that names the stand-in device server
// (stubs/DeviceServer) on loopback, or with none (a fresh install: the default server node, the port
// from Network.ini). The device tree then holds the server, its devices and their channels, the
// channel view shows a started channel's changing live value, and the channel menu stops a channel.
// On a fresh start: the list view's test columns, Tools > 校准's device tree, Add server's refusal of a second port on an IP.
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
        readonly string _netIniPath = Path.Combine(Common.BTS.ConfigDir(), "Network.ini");
        readonly string _savedNetIni;
        readonly string _logDir = Path.Combine(Path.GetTempPath(), "ClientStartTests" + Guid.NewGuid().ToString("N"));
        readonly string _oldLogFolder = LogFile.GetInstance().Folder;
        readonly string _oldLogName = LogFile.GetInstance().LogFileName;
        MainFrame _frame;

        public ClientStartTests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200, DataDir = Path.Combine(_logDir, "Data") };
            // the device's own IP, as the calibration window lists it (not 127.0.0.1)
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8, IP = "127.0.0.2" });
            _server = new Server(settings);
            _server.Start();
            _savedConfig = File.Exists(_configPath) ? File.ReadAllText(_configPath) : null;
            _savedNetIni = File.Exists(_netIniPath) ? File.ReadAllText(_netIniPath) : null;
            // a fresh install: no client configuration; the port of the device server in Network.ini
            File.Delete(_configPath);
            File.Delete(Path.Combine(Common.BTS.ConfigDir(), "Backup", "SysConfigParam.iconf"));
            File.WriteAllText(_netIniPath, "[Server]\r\nPort=" + _server.Port + "\r\n");
            LogFile.GetInstance().InitLog(_logDir, "BTSClient", true);
            ApiStartTests.UseFreeApiPorts();
        }

        /// <summary>a configuration that names the stand-in server and the middle grid view</summary>
        void SaveConfigNamingServer()
        {
            var cfg = new SysConfigParam();
            cfg.AllSvrList.Add("127.0.0.1:" + _server.Port);
            cfg.ViewType = SysConfigParam.View_Type.middle;
            cfg.ListLargeChlViewDisplay.Add(ChlViewDisplay.type.Volt);
            cfg.ListLargeChlViewDisplay.Add(ChlViewDisplay.type.Curr);
            cfg.Init();
            if (!cfg.sysSet.ListViewType.Contains(SysConfigParam.View_Type.middle))
                cfg.sysSet.ListViewType.Add(SysConfigParam.View_Type.middle);
            SysConfigParam.SaveSysConfig(cfg, _configPath);
        }

        public void Dispose()
        {
            if (_frame != null)
            {
                // closed as on exit (no question asked): the pipe listener and the connections end
                typeof(MainFrame).GetField("_closeNoTip", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_frame, true);
                _frame.Close();
                foreach (Network.Client client in _frame.DicClient.Values)
                    client.Dispose();
                _frame.Dispose();
            }
            _server.Stop();
            LogFile.GetInstance().InitLog(_oldLogFolder, _oldLogName);
            if (_savedConfig != null)
                File.WriteAllText(_configPath, _savedConfig);
            else
                File.Delete(_configPath);
            if (_savedNetIni != null)
                File.WriteAllText(_netIniPath, _savedNetIni);
            else
                File.Delete(_netIniPath);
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
            SaveConfigNamingServer();
            Steps.StartInterface.StartInterface.Show();
            // the splash paints on the thread that builds MainFrame: libgdiplus lays out text on one thread at a time
            var splash = (Form)typeof(Steps.StartInterface.StartInterface).GetField("_wnd", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(splash.Visible && !splash.InvokeRequired);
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
            StartCharge(client, chl);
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

        /// <summary>starts a charge step on the channel as the start window does</summary>
        void StartCharge(Network.Client client, Channel chl)
        {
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
        }

        /// <summary>
        /// a fresh start as a new user meets it (no configuration): the tree holds the designer's server
        /// node, its device comes online and is selected; the default view shows its channel cells
        /// </summary>
        ChlView.PanelChlView StartFresh()
        {
            _frame = new MainFrame(false, false);
            _frame.Show();
            var tree = Field<DevComponents.AdvTree.AdvTree>(_frame, "advTree1");
            NodeEx svr = tree.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Single();
            Assert.Equal("127.0.0.1", svr.SvrIP);
            Assert.Equal(_server.Port.ToString(), svr.Port);
            NodeEx dev = null;
            WaitFor(() => (dev = svr.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>()
                .FirstOrDefault(n => n.NodeType == NodeEx.type.device && n.DevID == 1)) != null
                && dev.IsOnline && dev.ListChl.Count == 8, "device 1 with its 8 channels");
            tree.SelectedNode = dev;
            ChlView.PanelChlView view = null;
            WaitFor(() => (view = Field<ChlView.PanelChlView>(_frame, "_currView")) != null && view.Cells.Count == 8, "the default view's 8 channel cells");
            return view;
        }

        [Fact]
        public void Fresh_start_leads_from_the_default_server_node_to_titled_channel_cells()
        {
            ChlView.PanelChlView view = StartFresh();
            Assert.True(view.Visible);
            // each cell is titled with its own unit and channel
            Assert.Equal(Enumerable.Range(1, 8).Select(i => "1-" + i),
                view.Cells.Select(c => c.ChlItem.UnitIDDisplay + "-" + c.ChlItem.ChlIDDisplay));
        }

        [Fact]
        public void List_view_shows_a_started_channels_start_time_and_step_name()
        {
            ChlView.PanelChlView view = StartFresh();
            Channel chl = view.Cells.Single(c => c.ChlItem.ChlID == 3).ChlItem;
            StartCharge(_frame.DicClient["127.0.0.1"], chl);
            WaitFor(() => chl.WorkTypee == WorkType.type.START, "channel 3 running");
            // the view button's choice: the list; its columns read the test from the server's DB
            typeof(MainFrame).GetMethod("OnSubBtnViewClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_frame, new object[] { SysConfigParam.View_Type.list });
            var list = Field<ViewList>(_frame, "_listViewWnd");
            FieldInfo rows = typeof(ViewList).GetField("_listChl", BindingFlags.NonPublic | BindingFlags.Instance);
            ViewList.ListChlItem item = null;
            WaitFor(() => (item = ((List<ViewList.ListChlItem>)rows.GetValue(list)).Single(i => i.Chl.ChlID == 3)).StartTime != string.Empty
                && item.StepName != string.Empty, "channel 3's start time and step name in the list");
            // 电流量程 of every channel, working or idle: the stand-in's 10 A from the live data
            var grid = (DataGridView)typeof(ViewList).GetField("dataGridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("10.000", r.Cells[ListParam.Text(ListParam.type.CURR_RANGE, _frame.SysConfig.sysSet.StartModee)].Value));
        }

        [Fact]
        public void Calibration_window_of_a_fresh_client_lists_the_servers_device()
        {
            StartFresh();
            // Tools > 校准: the server of a fresh client is in its memory only
            typeof(MainFrame).GetMethod("btnCali_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_frame, new object[] { null, EventArgs.Empty });
            var cali = Field<NwCaliUI.NwCaliUI>(_frame, "_nwCaliUIWnd");
            try
            {
                var tree = (TreeView)typeof(NwCaliUI.NwCaliUI).GetField("_tvBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cali);
                WaitFor(() => tree.Nodes.Find("127.0.0.2", false).Length == 1, "the server's device in the calibration window's tree");
            }
            finally
            {
                cali.AllowDispose = true;
                cali.Close();
                cali.Dispose();
            }
        }

        [Fact]
        public void Add_server_refuses_another_port_on_the_IP_of_a_server_in_the_list()
        {
            StartFresh();
            var shown = new List<string>();
            var closer = (Timer)typeof(ClientUseTests).GetMethod("CloseMessageBoxes", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { shown });
            // the server node's Add server: 127.0.0.1 on another port, OK, then the dialog is cancelled
            var typer = new Timer { Interval = 100 };
            typer.Tick += delegate
            {
                AddSvr dlg = Application.OpenForms.OfType<AddSvr>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                typer.Stop();
                ((TextBox)typeof(AddSvr).GetField("_txtIP", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Text = "127.0.0.1:" + (_server.Port + 1);
                typeof(AddSvr).GetMethod("OnOK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, null);
                if (dlg.DialogResult != DialogResult.OK)
                    dlg.DialogResult = DialogResult.Cancel;
            };
            typer.Start();
            typeof(MainFrame).GetMethod("OnAddSvr", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_frame, null);
            closer.Stop();
            Assert.Single(shown);
            Assert.Equal(new[] { "127.0.0.1:" + _server.Port }, _frame.SysConfig.AllSvrList);
            Assert.True(_frame.DicClient["127.0.0.1"].Connected);
        }

        [Fact]
        public void After_login_stop_through_the_channel_menu_reaches_the_server()
        {
            ChlView.PanelChlView view = StartFresh();
            Network.Client client = _frame.DicClient["127.0.0.1"];
            // the login window's OK with the first account of db/schema.sql: the stand-in checks it in its DB
            using (var login = new UserLogin(client, "admin", UserLogin.type.Login, _frame.SysConfig))
            {
                foreach (var f in new[] { "txtUseName", "txtPwd" })
                    ((Control)typeof(UserLogin).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login)).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                WaitFor(() => client.IsUserLogin, "login as admin");
            }
            ChlView.BatteryCellBase cell = view.Cells.Single(c => c.ChlItem.ChlID == 3);
            StartCharge(client, cell.ChlItem);
            WaitFor(() => cell.ChlItem.WorkTypee == WorkType.type.START, "channel 3 running");

            // right click on channel 3: selected and under the mouse; the menu that opens covers the grid
            foreach (ChlView.BatteryCellBase c in view.Cells)
                c.ChlItem.IsSelect = c == cell;
            view.SetMouseInCell(cell, true);
            var menu = Field<ContextMenuStrip>(_frame, "_contextMenuStripChlView");
            menu.Show(view, new Point(5, 5));
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { EventArgs.Empty });
            SysConfigParam.ToolStripRightMenuItem stop = menu.Items.OfType<SysConfigParam.ToolStripRightMenuItem>()
                .Single(i => i.T == SysConfigParam.RightMenuType.StopSingle);
            Assert.True(stop.Enabled, stop.ToolTipText);
            // the click on the item, as the menu raises it for a mouse click (Mono's PerformClick raises only Click)
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(stop) });
            WaitFor(() => _server.Dev((byte)Plus, 1).Chl(3).Status == WorkType.type.Stop, "the server's channel 3 stopped");
        }
    }
}
