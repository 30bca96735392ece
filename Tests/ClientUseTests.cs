// The client's jobs after the start, the user's way from a fresh install (no SysConfigParam.iconf):
// login as the first account of db/schema.sql, then (1) the channel menu's start on two selected
// channels opens StepEdit, whose Start sends the step list to the stand-in device server (stubs/DeviceServer);
// the running channel's steps read back for jump/reset; a step above the channel's 10 A range is refused there; (2) 用户管理 adds a user through the device server, which keeps it in its DB (userinfo).
// (3) the channel menu's unlock reaches the device server, and the channel then runs a step whose time was typed as hh:mm:ss to that time.
// (4) the MB multi-channel start window takes a step file whose name carries its process type (FORM-1.xml) and refuses one without.
// (5) the MB scan start's fixture code window refuses a fixture code whose part after the last '-' is not a channel number.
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
    public class ClientUseTests : IDisposable
    {
        readonly Server _server;
        readonly string _configPath = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        readonly string _savedConfig;
        readonly string _netIniPath = Path.Combine(Common.BTS.ConfigDir(), "Network.ini");
        readonly string _savedNetIni;
        readonly string _logDir = Path.Combine(Path.GetTempPath(), "ClientUseTests" + Guid.NewGuid().ToString("N"));
        readonly string _oldLogFolder = LogFile.GetInstance().Folder;
        readonly string _oldLogName = LogFile.GetInstance().LogFileName;
        MainFrame _frame;

        public ClientUseTests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200, DataDir = Path.Combine(_logDir, "Data") };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)DevType.type.SELNEVEXMini, DevID = 1, Channels = 8 });
            _server = new Server(settings);
            _server.Start();
            _savedConfig = File.Exists(_configPath) ? File.ReadAllText(_configPath) : null;
            _savedNetIni = File.Exists(_netIniPath) ? File.ReadAllText(_netIniPath) : null;
            File.Delete(_configPath);
            File.Delete(Path.Combine(Common.BTS.ConfigDir(), "Backup", "SysConfigParam.iconf"));
            File.WriteAllText(_netIniPath, "[Server]\r\nPort=" + _server.Port + "\r\n");
            LogFile.GetInstance().InitLog(_logDir, "BTSClient", true);
            ApiStartTests.UseFreeApiPorts();
        }

        public void Dispose()
        {
            if (_frame != null)
            {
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

        /// <summary>closes the message boxes the client shows (Mono's are forms), keeping their texts (Mono keeps the message in msgbox_text)</summary>
        static Timer CloseMessageBoxes(List<string> texts)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                {
                    texts.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + " " + f.Text + " " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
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

        /// <summary>fresh start, device 1's channel cells shown, logged in as admin</summary>
        ChlView.PanelChlView StartAndLogin(out Network.Client client)
        {
            _frame = new MainFrame(false, false);
            _frame.Show();
            var tree = (DevComponents.AdvTree.AdvTree)Field(_frame, "advTree1");
            NodeEx svr = tree.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Single();
            NodeEx dev = null;
            WaitFor(() => (dev = svr.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>()
                .FirstOrDefault(n => n.NodeType == NodeEx.type.device && n.DevID == 1)) != null && dev.IsOnline && dev.ListChl.Count == 8, "device 1");
            tree.SelectedNode = dev;
            ChlView.PanelChlView view = null;
            WaitFor(() => (view = Field(_frame, "_currView") as ChlView.PanelChlView) != null && view.Cells.Count == 8, "8 channel cells");
            Network.Client c = client = _frame.DicClient["127.0.0.1"];
            using (var login = new UserLogin(c, "admin", UserLogin.type.Login, _frame.SysConfig))
            {
                foreach (var f in new[] { "txtUseName", "txtPwd" })
                    ((Control)Field(login, f)).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                WaitFor(() => c.IsUserLogin, "login as admin");
            }
            return view;
        }

        /// <summary>the channel menu's start on the selected channels, in its StepEdit a charge step of the given current (A), then Start; true when the window's checks let it start</summary>
        bool StartSingle(ChlView.PanelChlView view, int[] chlIDs, string curr, List<string> shown)
        {
            ChlView.BatteryCellBase[] cells = view.Cells.Where(c => chlIDs.Contains(c.ChlItem.ChlID)).ToArray();
            foreach (ChlView.BatteryCellBase c in view.Cells)
                c.ChlItem.IsSelect = cells.Contains(c);
            view.SetMouseInCell(cells[0], true);
            var menu = (ContextMenuStrip)Field(_frame, "_contextMenuStripChlView");
            menu.Show(view, new Point(5, 5));
            SysConfigParam.ToolStripRightMenuItem start = menu.Items.OfType<SysConfigParam.ToolStripRightMenuItem>()
                .Single(i => i.T == SysConfigParam.RightMenuType.StartSingle);
            Assert.True(start.Enabled, start.ToolTipText);

            // in the start window (modal): a step list of a charge step, then Start
            bool started = false;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Steps.StepEdit wnd = Application.OpenForms.OfType<Steps.StepEdit>().FirstOrDefault();
                if (wnd == null || !wnd.Visible)
                    return;
                timer.Stop();
                var item = new StepItem(StepType.type.CCChg) { StepID = 1 };
                item.Limit.limitCurr = curr;
                item.Limit.limitTime = "600000";
                var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = "ClientUseTests", StepFileName = "ClientUseTests" };
                step.ListStep.Add(item);
                step.ListStep.Add(new StepItem(StepType.type.StepEnd) { StepID = 2 });
                wnd.SetStep(step);
                typeof(Steps.StepEdit).GetMethod("btnStart_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { null, EventArgs.Empty });
                started = wnd.DialogResult == DialogResult.OK;
                if (!started)
                    wnd.Close();
            };
            timer.Start();
            Timer closer = CloseMessageBoxes(shown);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(start) });
            LogFile.GetInstance().Flush();
            closer.Stop();
            return started;
        }

        [Fact]
        public void Start_through_StepEdit_on_two_channels_reaches_the_server()
        {
            Network.Client client;
            ChlView.PanelChlView view = StartAndLogin(out client);
            var shown = new List<string>();
            bool started = StartSingle(view, new[] { 2, 5 }, "2", shown);
            Assert.True(started, "StepEdit's start went through its checks; shown: " + string.Join("\n", shown) + "; log: " + string.Join("\n",
                Directory.GetFiles(_logDir, "*.log", SearchOption.AllDirectories).SelectMany(f => File.ReadAllLines(f, System.Text.Encoding.Unicode))));
            WaitFor(() => _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Status == WorkType.type.START
                && _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(5).Status == WorkType.type.START, "the server's channels 2 and 5 started");
            // the running channel's steps read back as the jump/reset windows read them (saved with the start)
            Channel chl5 = view.Cells.Single(c => c.ChlItem.ChlID == 5).ChlItem;
            Step saved = null;
            WaitFor(() => (saved = BTSDALib.StepHelper.GetStep(chl5, "127.0.0.1", false)).ListStep.Count == 2, "the started steps saved");
            Assert.Equal(StepType.type.CCChg, saved.ListStep[0].StepTypee);
        }

        [Fact]
        public void A_step_above_the_channels_current_range_is_refused_by_the_start_window()
        {
            Network.Client client;
            ChlView.PanelChlView view = StartAndLogin(out client);
            var shown = new List<string>();
            // the stand-in's channels report a 10 A charge range at online
            Assert.False(StartSingle(view, new[] { 4 }, "12", shown));
            Assert.Contains(shown, t => t.Contains(Common.Resource.Resource.currRange + ": 10A"));
            Assert.Equal(WorkType.type.Idle, _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(4).Status);
        }

        [Fact]
        public void Unlocked_channel_starts_and_its_time_typed_as_hh_mm_ss_ends_the_step()
        {
            Network.Client client;
            ChlView.PanelChlView view = StartAndLogin(out client);
            Channel chl = view.Cells.Single(c => c.ChlItem.ChlID == 3).ChlItem;
            SimChannel sim = _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(3);
            // channel 3 locked on the device and in the client, as the lock menu leaves it
            sim.Locked = true;
            chl.LockInfo = new ChlLockParam { Locked = true, LockReason = "ClientUseTests" };

            // the channel menu's unlock, after the password prompt
            var pwd = new Timer { Interval = 100 };
            pwd.Tick += delegate
            {
                UserLogin f = Application.OpenForms.OfType<UserLogin>().FirstOrDefault(w => w.Visible);
                if (f == null)
                    return;
                ((Control)Field(f, "txtPwd")).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            };
            pwd.Start();
            ChlViewRightMenu.OnMenuUnLocK(_frame.SysConfig, client, chl, new List<Channel> { chl });
            pwd.Stop();
            WaitFor(() => !sim.Locked, "the server's channel 3 unlocked");

            // a charge step whose time is typed into the step list as 00:00:02
            var steps = new List<StepItem> { new StepItem(StepType.type.CCChg) { StepID = 1 }, new StepItem(StepType.type.StepEnd) { StepID = 2 } };
            steps[0].Limit.limitCurr = "1";
            var panel = new Steps.StepListPanel();
            panel.SysConfig(_frame.SysConfig);
            panel.SetStepLimit(steps, false, false);
            var grid = (DataGridView)Field(panel, "_grid");
            grid.Rows[0].Cells[4].Value = "00:00:02";
            typeof(Steps.StepListPanel).GetMethod("Grid_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { grid, new DataGridViewCellEventArgs(4, 0) });
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = "ClientUseTests", StepFileName = "ClientUseTests", Remark = "", Creator = "", BatteryMass = "0" };
            step.ListStep.AddRange(panel.GetStepLimit());
            step.XmlInfo = new StepStartXmlInfo("ClientUseTests", "<Step />", string.Empty);
            client.SendStartStep(new List<Channel> { chl }, step, _frame.SysConfig);
            WaitFor(() => sim.Status == WorkType.type.Finish, "channel 3 started and its step ended");
            Assert.InRange(sim.TotalTime, 2000UL, 3000UL);
        }

        [Fact]
        public void User_management_adds_a_user_in_the_servers_db()
        {
            Network.Client client;
            StartAndLogin(out client);
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (var wnd = new UserManagerWnd { Client = client })
            {
                wnd.Show();
                var shown = new List<string>();
                Timer closer = CloseMessageBoxes(shown);
                var groups = (ComboBox)Field(wnd, "_cbGroup");
                WaitFor(() => groups.Items.Contains("admin"), "the server's groups listed");
                ((TextBox)Field(wnd, "_txtUser")).Text = name;
                ((TextBox)Field(wnd, "_txtPwd")).Text = "pw1";
                groups.SelectedItem = "admin";
                typeof(UserManagerWnd).GetMethod("SetUser", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { BTSCS.PacketSetPopedom.UserInfo.type.addUser });
                var users = (ListView)Field(wnd, "_listUser");
                try
                {
                    WaitFor(() => users.Items.Cast<ListViewItem>().Any(i => i.Text == name), "the new user listed again");
                    Db.User added = _server.Db.Users(name).Single();
                    Assert.Equal("pw1", added.Pwd);
                    Assert.Equal("admin", added.Group);
                }
                finally
                {
                    closer.Stop();
                    _server.Db.DelUser(name);
                }
            }
        }

        [Fact]
        public void Multi_channel_start_window_takes_a_step_file_whose_name_carries_its_type()
        {
            // the window that the channel menu's MB start opens in mode 万润使用MB启动保证前一步简单工步 (which the licence
            // refuses to an unregistered client), given the auto-line settings it reads: grading, barcode and backup folders
            Network.Client client;
            StartAndLogin(out client);
            string dir = Path.Combine(_logDir, "mb");
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, Remark = "", Creator = "", BatteryMass = "0" };
            step.ListStep.Add(new StepItem(StepType.type.StepEnd) { StepID = 1 });
            XmlStep.SaveStepFile(Path.Combine(dir, "FORM1.xml"), step, "t");
            XmlStep.SaveStepFile(Path.Combine(dir, "FORM-1.xml"), step, "t");
            File.WriteAllText(Path.Combine(dir, "Fixture1.csv"), "chl,barcode,x\r\n1,B001,\r\n");
            var cfg = new AutoLine.AutoLineSysConfig { BarcodeFolder = dir, BackUpPath = dir, BarcodeCntDetect = true, FloorCountEachFix = 8 };
            cfg.CheckValid();
            foreach (Common.BTSJudgOKNG.BTSJudgOKNG.type t in Enum.GetValues(typeof(Common.BTSJudgOKNG.BTSJudgOKNG.type)))
                cfg.BTSjudg[t] = new[] { "0", "9" };
            _frame.SysConfig.sysSet.DefaultFormPath = dir + "/";
            var shown = new List<string>();
            Timer closer = CloseMessageBoxes(shown);
            foreach (string name in new[] { "FORM1.xml", "FORM-1.xml" })
                using (var wnd = new RigthMenuView.StepEditAndView.MBMultiChannelStartupWnd { AutolineConfig = cfg, Node = (NodeEx)((DevComponents.AdvTree.AdvTree)Field(_frame, "advTree1")).SelectedNode, SysConfig = _frame.SysConfig, Client = client })
                {
                    wnd.Show();
                    ((Control)Field(wnd, "ltbStepFileDir")).Text = Path.Combine(dir, name);
                    typeof(RigthMenuView.StepEditAndView.MBMultiChannelStartupWnd).GetMethod("btnStartTest_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { null, EventArgs.Empty });
                }
            closer.Stop();
            // FORM1.xml carries no type: refused; FORM-1.xml (type FORM) goes on to the start, which saves the step under the test's name
            Assert.Contains(Common.Resource.Resource.typeStepIsEmpty, Assert.Single(shown));
            Assert.Single(Directory.GetFiles(dir, "FORM-1.xml", SearchOption.AllDirectories).Where(f => Path.GetDirectoryName(f) != dir));
        }

        [Fact]
        public void Fixture_code_window_refuses_a_code_without_a_channel_number()
        {
            // the window that the channel menu's MB start opens first in mode MB_ScanBarcodeStart_HW_DS: fixture code and battery barcode per channel
            var cfg = new AutoLine.AutoLineSysConfig { FixCountEachDev = 8, ListChlCodeConfig = new List<AutoLine.ChlCodeConfig> { new AutoLine.ChlCodeConfig { ChlCode = "FX-A", DevID = 1, ChlID = 1 } } };
            var shown = new List<string>();
            Timer closer = CloseMessageBoxes(shown);
            using (var wnd = new RigthMenuView.StepEditAndView.ScanFixCodeWnd { config = cfg, listChl = new List<Channel> { new Channel { DevID = 1, ChlID = 1 } } })
            {
                wnd.Show();
                var grid = (DataGridView)Field(wnd, "dataGridViewChlCodeMapping");
                grid.Rows[0].Cells["colChlCode"].Value = "FX-A";
                grid.Rows[0].Cells["colBarcode"].Value = "B001";
                typeof(RigthMenuView.StepEditAndView.ScanFixCodeWnd).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { null, EventArgs.Empty });
                closer.Stop();
                // the operator is told, and the start does not go on
                Assert.Contains("FX-A", Assert.Single(shown));
                Assert.False(wnd.IsTrueBarcode);
            }
        }
    }
}
