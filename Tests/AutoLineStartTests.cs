// Auto-line starts behind the licence gate: the test's own BTSRegedit (MainFrame's instance) is given the
// start mode, then MainFrame's own LoadConfig and Load run as at start, against the stand-in device server.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using Common;
using DeviceServer;
using Xunit;
using Progress = Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress;

namespace BTS.Tests
{
    /// <summary>
    /// xUnit creates a new instance per test, so each test gets its own device server, log folder
    /// and saved copy of the client config, and Dispose puts them back. Tests then start MainFrame
    /// through the licence path, drive its private handlers by reflection and poll for the outcome
    /// with WaitFor.
    /// </summary>
    public class AutoLineStartTests : IDisposable
    {
        readonly Server _server;
        /// <summary>
        /// This is the client's real config folder, which is why the existing SysConfigParam.iconf
        /// is saved first and restored afterwards.
        /// </summary>
        readonly string _dir = Common.BTS.ConfigDir();
        readonly string _configPath;
        readonly string _savedConfig;
        /// <summary>
        /// A per-instance temp folder that Log reads back. Tests also put their barcode, step and
        /// export folders under it.
        /// </summary>
        readonly string _logDir = Path.Combine(Path.GetTempPath(), "AutoLineStartTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor redirects the log singleton, so Dispose can point it
        /// back.
        /// </summary>
        readonly string _oldLogFolder = LogFile.GetInstance().Folder;
        readonly string _oldLogName = LogFile.GetInstance().LogFileName;

        public AutoLineStartTests()
        {
            Directory.CreateDirectory(_dir);
            _configPath = Path.Combine(_dir, "SysConfigParam.iconf");
            // Null means no config existed; Dispose then deletes the file the test wrote instead
            // of restoring one.
            _savedConfig = File.Exists(_configPath) ? File.ReadAllText(_configPath) : null;
            // Port 0 lets the server take a free port, which Start reads from _server.Port.
            var settings = new Settings { Port = 0, RtInterval = 200 };
            // Two devices with IDs 1 and 2 and 4 channels each; the line configs map fixture 1 to
            // device 1 and fixture 2 to device 2.
            settings.Devices.Add(new DeviceSetting { DevType = (byte)DevType.type.SELNEVEXMini, DevID = 1, Channels = 4 });
            settings.Devices.Add(new DeviceSetting { DevType = (byte)DevType.type.SELNEVEXMini, DevID = 2, Channels = 4 });
            _server = new Server(settings);
            _server.Start();
            // Sends the client's log into _logDir, where Log reads it.
            LogFile.GetInstance().InitLog(_logDir, "BTSClient", true);
        }

        public void Dispose()
        {
            // The server stops first so no device traffic writes to the log after it is redirected
            // back.
            _server.Stop();
            LogFile.GetInstance().InitLog(_oldLogFolder, _oldLogName);
            if (_savedConfig != null) File.WriteAllText(_configPath, _savedConfig); else File.Delete(_configPath);
        }

        static object Field(object o, string name)
        {
            // GetField returns null for an unknown name, so a renamed field surfaces here as a
            // NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Polls for up to 30 s. DoEvents pumps the WinForms message queue, so BeginInvoke calls,
        /// timers and UI updates on this thread keep running while the test waits.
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

        /// <summary>
        /// The client's start in a mode the test's own registration allows
        /// </summary>
        MainFrame Start(SystemSet.StartMode mode)
        {
            // Writes the client config that MainFrame will read: one server entry pointing at the
            // in-process device server, plus the requested start mode.
            var cfg = new SysConfigParam();
            cfg.AllSvrList.Add("127.0.0.1:" + _server.Port);
            cfg.Init();
            cfg.sysSet.StartModee = mode;
            SysConfigParam.SaveSysConfig(cfg, _configPath);
            // Right after construction the mode is still NOT_SET_START_MODE, because the frame's
            // registration does not allow it yet.
            var frame = new MainFrame(false, false);
            Assert.Equal(SystemSet.StartMode.NOT_SET_START_MODE, frame.SysConfig.sysSet.StartModee);
            ((Regedit.BTSRegedit)Field(frame, "_btsRegedit")).StartMode.Add((int)mode);
            // Only after the mode is added to _btsRegedit does LoadConfig accept the saved mode,
            // which the next assert checks.
            typeof(MainFrame).GetMethod("LoadConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frame, null);
            Assert.Equal(mode, frame.SysConfig.sysSet.StartModee);
            // Showing the form runs its Load code, which builds the tree and connects to the
            // server.
            frame.Show();
            return frame;
        }

        /// <summary>
        /// The private FormClosed handler is invoked directly so the frame's shutdown code runs;
        /// Dispose then releases the form.
        /// </summary>
        static void Close(MainFrame frame)
        {
            typeof(MainFrame).GetMethod("MainFrame_FormClosed", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frame, new object[] { frame, new FormClosedEventArgs(CloseReason.None) });
            frame.Dispose();
        }

        static NodeEx[] Nodes(DevComponents.AdvTree.Node parent, NodeEx.type t)
        {
            // Returns only direct children that are NodeEx of the given type; plain nodes are
            // skipped by OfType.
            return parent.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Where(n => n.NodeType == t).ToArray();
        }

        string Log()
        {
            // Flush puts buffered entries on disk first. Each file is opened with
            // FileShare.ReadWrite because the logger still holds it, and is decoded as UTF-16.
            LogFile.GetInstance().Flush();
            return string.Join("\n", Directory.GetFiles(_logDir, "*.log", SearchOption.AllDirectories)
                .Select(f => { using (var s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) using (var r = new StreamReader(s, System.Text.Encoding.Unicode)) return r.ReadToEnd(); }));
        }

        [Fact]
        public void Formation_start_shows_the_line_panel_for_the_server_node_with_the_stand_ins_fixtures()
        {
            // the line: one PLC, two fixtures of one device each
            AutoLine.AutoLineSysConfig.SaveConfig(new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 2, DevCountEachFixture = 1, DevType = "SELNEVEXMini" }, "Formation");
            // The line config is saved under the name "Formation", so the file is
            // FormationAutoLineSysConfig.iconf, deleted in finally.
            MainFrame frame = Start(SystemSet.StartMode.Formation);
            try
            {
                var mini = (MiniCell352.MiniCell)Field(frame, "_miniCellWnd");
                Assert.NotNull(mini);
                var tree = (DevComponents.AdvTree.AdvTree)Field(frame, "advTree1");
                // Single requires exactly one top node, the server node.
                NodeEx svr = tree.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Single();
                // Counts only online devices, so the wait ends when both fixtures' devices are
                // connected.
                WaitFor(() => Nodes(svr, NodeEx.type.fixture).Sum(f => Nodes(f, NodeEx.type.device).Count(d => d.IsOnline)) == 2, "two fixtures with their devices");
                // Each entry is "FixtureID:DevID"; "2:2" means fixture 2 holds device 2.
                Assert.Equal(new[] { "1:1", "2:2" }, Nodes(svr, NodeEx.type.fixture).OrderBy(f => f.FixtureID)
                    .Select(f => f.FixtureID + ":" + Nodes(f, NodeEx.type.device).Single().DevID).ToArray());

                // Selecting the server node switches the right side to the line panel and hides
                // the current-data panel.
                tree.SelectedNode = svr;
                WaitFor(() => ((Control)Field(frame, "panelPief")).Visible, "the line panel");
                Assert.False(((Control)Field(frame, "panelCurrent")).Visible);
                Assert.True(mini.Visible);
                // One PLC with two fixtures each gives two fixture statuses.
                Assert.Equal(2, mini.AutoLinee.ListFixStatus.Count);
                Assert.True(((DataGridView)Field(mini, "dataGridViewFixtureStatus")).RowCount >= 2);
            }
            finally
            {
                Close(frame);
                File.Delete(Path.Combine(_dir, "FormationAutoLineSysConfig.iconf"));
            }
        }

        /// <summary>
        /// The line's settings button (line stopped) with a timer acting on the open windows
        /// </summary>
        static void OpenSettings(MiniCell352.MiniCell mini, Action<Form> act)
        {
            // The settings button shows modal windows, so the invoking call blocks. A WinForms
            // timer keeps ticking inside that modal loop and hands every open form, MainFrame
            // included, to act every 200 ms. That means act must filter by form type.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The snapshot is taken because act may close forms while the loop runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Mono's DataGridView refuses the fixture grid's new row count after saving (the grid's message box)
                    if (f.GetType().Name.Contains("MessageBox")) f.Close();
                    else act(f);
                }
            };
            timer.Start();
            try
            {
                // Returns only after every modal window it opened is closed; the timer is stopped
                // in finally even when the call throws.
                typeof(MiniCell352.MiniCell).GetMethod("btnConfigSetting_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mini, new object[] { null, EventArgs.Empty });
            }
            finally { timer.Stop(); }
        }

        [Fact]
        public void Formation_settings_page_is_saved_after_the_operators_password_and_shown_at_the_next_start()
        {
            string file = Path.Combine(_dir, "FormationAutoLineSysConfig.iconf");
            // The share path is under the per-test log folder, so it is unique to this run and
            // easy to find in the saved file.
            string share = Path.Combine(_logDir, "share");
            AutoLine.AutoLineSysConfig.SaveConfig(new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 2, DevCountEachFixture = 1, DevType = "SELNEVEXMini" }, "Formation");
            MainFrame frame = Start(SystemSet.StartMode.Formation);
            try
            {
                var mini = (MiniCell352.MiniCell)Field(frame, "_miniCellWnd");
                // Login needs the line's own server connection, so the test waits for it first.
                WaitFor(() => mini.Client != null && mini.Client.Connected, "the line's server connection");
                // Both boxes get "admin" and OnOK is invoked directly; the wait below confirms the
                // server accepted the login.
                using (var login = new UserLogin(mini.Client, "admin", UserLogin.type.Login, frame.SysConfig))
                {
                    foreach (var f in new[] { "txtUseName", "txtPwd" })
                        ((Control)Field(login, f)).Text = "admin";
                    typeof(UserLogin).GetMethod("OnOK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                    WaitFor(() => mini.Client.IsUserLogin, "login as admin");
                }
                // The line is stopped first, since the settings page is opened only on a stopped
                // line.
                typeof(MiniCell352.MiniCell).GetMethod("btnItemStop_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mini, new object[] { null, EventArgs.Empty });
                // The timer ticks many times while the window is open; this flag limits the edit
                // and the OK click to the first tick.
                bool asked = false;
                // the line page's share path is changed; OK asks for the operator's password, which is given
                OpenSettings(mini, f =>
                {
                    if (f is MiniCell352.PiefConfigWnd wnd && !asked)
                    {
                        asked = true;
                        ((Control)Field(Field(wnd, "_configParam"), "textSharePath")).Text = share;
                        // clicked after this tick, so that the timer ticks again in the password prompt
                        wnd.BeginInvoke(new Action(((Button)Field(wnd, "btnOK")).PerformClick));
                    }
                    else if (f is UserLogin pwd)
                    {
                        ((Control)Field(pwd, "txtPwd")).Text = "admin";
                        // The password prompt raised by OK gets the operator's password; OnOK
                        // closes it and the save goes on.
                        typeof(UserLogin).GetMethod("OnOK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pwd, null);
                    }
                });
                // False here would mean the settings window never opened.
                Assert.True(asked);
                Assert.Equal(share, mini.AutoLinee.Config.BackupSharePath);
                // The file is read with Encoding.Default, the encoding the assertion assumes for
                // the saved config.
                Assert.Contains(share, File.ReadAllText(file, System.Text.Encoding.Default));
            }
            finally
            {
                // The first frame is closed before the second start, so only one frame reads the
                // config.
                Close(frame);
            }

            // the next start reads the saved settings and the page shows them again
            frame = Start(SystemSet.StartMode.Formation);
            try
            {
                var mini = (MiniCell352.MiniCell)Field(frame, "_miniCellWnd");
                string shown = null;
                OpenSettings(mini, f =>
                {
                    // Only the first PiefConfigWnd is handled. The field is read and the window
                    // closed, so OpenSettings returns.
                    if (!(f is MiniCell352.PiefConfigWnd wnd) || shown != null) return;
                    shown = ((Control)Field(Field(wnd, "_configParam"), "textSharePath")).Text;
                    wnd.Close();
                });
                Assert.Equal(share, shown);
            }
            finally
            {
                Close(frame);
                File.Delete(file);
            }
        }

        [Fact]
        public void Plus_settings_give_the_scheduler_and_the_tree_the_line_fixtures()
        {
            // These three files are deleted before and after the test, so nothing from an earlier
            // run is read.
            string[] files = { "CGAutoLineSysConfig.iconf", "CGAutoLineConfigPlus.iconf", "CG.ini" };
            foreach (string f in files) File.Delete(Path.Combine(_dir, f));
            // the line: one PLC, two fixtures of one device each, devices of the stand-in's type
            AutoLine.AutoLineSysConfig.SaveConfig(new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 2, DevCountEachFixture = 1, DevType = "SELNEVEXMini" }, "CG");
            // Stores fixture 2's saved stage as GetBarcode in CG.ini; the scheduler resumes
            // fixture 2 there after the restart.
            IniFile.Write(Path.Combine(_dir, "CG.ini"), "BTS", "Progress2", ((int)AutoLinePlusConfig.LineStatusProgress.alStatusProgress.GetBarcode).ToString());
            MainFrame frame = Start(SystemSet.StartMode.CG);
            MiniCell352.MiniCell mini = null;
            try
            {
                mini = (MiniCell352.MiniCell)Field(frame, "_MiniCellPlusWnd");
                // Before the Plus settings are saved, no fixture statuses exist.
                Assert.Empty(ConfigVariable.Instance.ListFixStatusPlus);

                // the line is stopped (settings are read-only while it runs); the settings button opens the Plus settings; OK saves them
                typeof(MiniCell352.MiniCell).GetMethod("btnItemStop_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mini, new object[] { null, EventArgs.Empty });
                // The timer stops itself on finding the dialog, so it acts once. It clicks the
                // dialog's only button. If that leaves DialogResult at None, it sets Cancel, which
                // ends the modal loop so the test cannot hang.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<MiniCellPlus.Config.ConfigMainWnd>().FirstOrDefault();
                    if (dlg == null) return;
                    timer.Stop();
                    try { dlg.Controls.OfType<Button>().Single().PerformClick(); }
                    finally { if (dlg.DialogResult == DialogResult.None) dlg.DialogResult = DialogResult.Cancel; }
                };
                timer.Start();
                try
                {
                    typeof(MiniCell352.MiniCell).GetMethod("btnConfigSetting_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mini, new object[] { null, EventArgs.Empty });
                }
                catch (TargetInvocationException ex) when (ex.InnerException is ArgumentOutOfRangeException)
                {
                    // Mono's DataGridView refuses the fixture grid's new row count (the panel shows it at the next start)
                }
                // Two fixtures of one device each give the mappings fixture 1 to device 1 and
                // fixture 2 to device 2.
                Assert.Equal(new[] { "1-1", "2-2" }, ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Select(m => m.FixID + "-" + m.DevID).ToArray());
                Assert.Equal(new[] { 1, 2 }, ConfigVariable.Instance.ListFixStatusPlus.Select(f => f.FixtureID).ToArray());
                // started again, the scheduler's loop reaches fixture 2 in its restored step
                typeof(MiniCell352.MiniCell).GetMethod("btnStart_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mini, new object[] { null, EventArgs.Empty });
                // "Fixture2 【" appears in the log once the scheduler handles fixture 2 from its
                // restored stage.
                WaitFor(() => Log().Contains("Fixture2 【"), "the scheduler on fixture 2");
            }
            finally
            {
                // The scheduler thread is stopped before Close; the null check covers a failure
                // before mini was assigned.
                mini?.AutoLinePlus.StopThread();
                Close(frame);
            }

            // at the next start the server node holds the two fixtures with their devices
            frame = Start(SystemSet.StartMode.CG);
            try
            {
                var tree = (DevComponents.AdvTree.AdvTree)Field(frame, "advTree1");
                NodeEx svr = tree.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Single();
                // Devices are counted whether online or not, since only the tree's structure is
                // checked after the restart.
                WaitFor(() => Nodes(svr, NodeEx.type.fixture).Sum(f => Nodes(f, NodeEx.type.device).Length) == 2, "two fixtures with their devices");
                Assert.Equal(new[] { "1:1", "2:2" }, Nodes(svr, NodeEx.type.fixture).OrderBy(f => f.FixtureID)
                    .Select(f => f.FixtureID + ":" + Nodes(f, NodeEx.type.device).Single().DevID).ToArray());
                // The restarted client rebuilds both fixture statuses from the saved Plus
                // settings.
                Assert.Equal(2, ConfigVariable.Instance.ListFixStatusPlus.Count);
            }
            finally
            {
                ((MiniCell352.MiniCell)Field(frame, "_MiniCellPlusWnd"))?.AutoLinePlus.StopThread();
                Close(frame);
                foreach (string f in files) File.Delete(Path.Combine(_dir, f));
            }
        }

        [Fact]
        public void Plus_line_window_of_a_fresh_config_shows_its_fixture_columns_log_and_toolbar_and_the_tree_one_node_per_fixture()
        {
            string[] files = { "CGAutoLineSysConfig.iconf", "CGAutoLineConfigPlus.iconf", "CG.ini" };
            foreach (string f in files) File.Delete(Path.Combine(_dir, f));
            // two fixtures of one device each; the Plus settings' view lists are a fresh config's
            AutoLine.AutoLineSysConfig.SaveConfig(new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 2, DevCountEachFixture = 1, DevType = "SELNEVEXMini" }, "CG");
            // The Plus config is written directly, so its view lists keep a fresh config's
            // defaults.
            var plus = new AutoLinePlusConfig.AutoLineConfigPlus { DevType = "SELNEVEXMini", devPlcType = Device.PlcType._MiniCell };
            // Fixture i maps to device i with nIndex i-1; for example, fixture 2 has nIndex 1.
            for (int i = 1; i <= 2; i++)
                plus.listFixDeviceMapping.Add(new AutoLinePlusConfig.ConfigInterface.FixDeviceMapping { FixID = i, DevID = i, ExtensionName = 1, nIndex = i - 1, Type = DevType.type.SELNEVEXMini });
            AutoLinePlusConfig.AutoLineConfigPlus.SaveConfig(plus, "CG");
            // Clears the private connection held by the ConfigVariable singleton, so the line
            // takes this start's connection instead of a connection left by an earlier test.
            typeof(ConfigVariable).GetField("_client", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ConfigVariable.Instance, null);
            MainFrame frame = Start(SystemSet.StartMode.CG);
            var mini = (MiniCell352.MiniCell)Field(frame, "_MiniCellPlusWnd");
            try
            {
                var tree = (DevComponents.AdvTree.AdvTree)Field(frame, "advTree1");
                NodeEx svr = tree.Nodes.Cast<DevComponents.AdvTree.Node>().OfType<NodeEx>().Single();
                WaitFor(() => Nodes(svr, NodeEx.type.fixture).Length == 2, "the two fixtures in the tree");
                // Node texts are the resource word for fixture followed by the number, ordered by
                // FixtureID.
                Assert.Equal(new[] { "1", "2" }.Select(n => Common.Resource.Resource.fixture + n), Nodes(svr, NodeEx.type.fixture).OrderBy(f => f.FixtureID).Select(f => f.Text));
                tree.SelectedNode = svr;
                WaitFor(() => mini.Visible, "the line panel");
                // a column per fixture status, a row per fixture, each row naming its fixture and device
                var grid = (DataGridView)Field(mini, "dataGridViewFixtureStatus");
                // Only visible fixture-status columns are compared; their order must equal
                // StandardPlcStatus.
                var cols = grid.Columns.OfType<MiniCell352.MiniCell.FixDataGridViewCol>().Where(c => c.Visible).ToList();
                Assert.Equal(AutoLinePlusConfig.AutoLineConfigPlus.StandardPlcStatus, cols.Select(c => c.ColType).ToArray());
                Assert.Equal(2, grid.RowCount);
                // Row 1 is fixture 2, whose fixture-name and device-name cells both show "2".
                Assert.Equal(new object[] { "2", "2" }, new[] { PlcStatus.type.fixName, PlcStatus.type.devName }.Select(t => grid.Rows[1].Cells[cols.Single(c => c.ColType == t).Index].Value));
                // a tray's start request: the line's log reaches the output box
                var output = (RichTextBox)Field(mini, "richTextBoxOutput");
                // Setting these three points at position 0 of device 1's PLC makes the line begin
                // fixture 1's stages.
                foreach (var point in new[] { Device.PlcMiniCell.type.FJYData, Device.PlcMiniCell.type.JZEnable, Device.PlcMiniCell.type.MG_KSData })
                    _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Plc.Set(0, point, true);
                WaitFor(() => output.Text.Contains("Fixture1 【Begin "), "the line's log in the window");
                // The output bar becomes visible along with the log text.
                Assert.True(((Control)Field(mini, "barOutPut")).Visible);
                // the toolbar's stop button shows an image (the blank placeholder is transparent)
                Assert.Equal(255, ((System.Drawing.Bitmap)((DevComponents.DotNetBar.ButtonItem)Field(mini, "btnItemStop")).Image).GetPixel(0, 0).A);
            }
            finally
            {
                // The scheduler thread is stopped before the frame closes and the CG files are
                // deleted.
                mini?.AutoLinePlus.StopThread();
                Close(frame);
                foreach (string f in files) File.Delete(Path.Combine(_dir, f));
            }
        }

        /// <summary>the line's local step file: one CC charge step (10 min unless given), then the end</summary>
        internal static void SaveLineStep(string dir, string name, int ms = 600000)
        {
            // Each file gets a fresh GUID and starts at step 1.
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = name, StepFileName = name };
            // The charge step takes its current "2" and its time in milliseconds as strings; the
            // default 600000 ms is 10 minutes.
            var item = new StepItem(StepType.type.CCChg) { StepID = 1 };
            item.Limit.limitCurr = "2";
            item.Limit.limitTime = ms.ToString();
            step.ListStep.Add(item);
            step.ListStep.Add(new StepItem(StepType.type.StepEnd) { StepID = 2 });
            // Saves to dir/name.xml; the assert makes a failed save stop the test at once.
            Assert.True(XmlStep.SaveStepFile(Path.Combine(dir, name + ".xml"), step, ""));
        }

        [Fact]
        public void Plus_fixture_goes_on_the_stand_ins_plc_to_a_started_test_and_a_silent_plc_shows_disconnected()
        {
            string[] files = { "CGAutoLineSysConfig.iconf", "CGAutoLineConfigPlus.iconf", "CG.ini" };
            foreach (string f in files) File.Delete(Path.Combine(_dir, f));
            // the line's local barcodes and steps (no MES)
            string dir = Path.Combine(_logDir, "line");
            Directory.CreateDirectory(dir);
            // Two barcodes for device 1, unit 1, channels 1 and 2, the channels fixture 1 is
            // configured with below.
            File.WriteAllText(Path.Combine(dir, "Fixture1.csv"), "No,Barcode,Retest,DevID,UnitID,ChlID\r\n1,PLC0001,0,1,1,1\r\n2,PLC0002,0,1,1,2\r\n");
            // the process-type check is on: device 1's saved protection has the flow FORM, so FORM-1 is taken and OCV-1 skipped
            SaveLineStep(dir, "FORM-1");
            SaveLineStep(dir, "OCV-1");
            // The protection file's name carries the device uid from MakeDevUid. The test deletes
            // the file in finally.
            string prtPath = Path.Combine(_dir, "AdvancedProtect", "BramedorProtectFiles" + ValueValidate.MakeDevUid((byte)DevType.type.SELNEVEXMini, 1) + ".xml");
            Assert.True(new XmlProtect().SaveFile(prtPath, new StepAtlPrt { ListFlow = { "FORM" } }, new StepAtlPrt(), null, null));
            AutoLine.AutoLineSysConfig.SaveConfig(new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 2, DevCountEachFixture = 1, DevType = "SELNEVEXMini" }, "CG");
            var plus = new AutoLinePlusConfig.AutoLineConfigPlus { DevType = "SELNEVEXMini", devPlcType = Device.PlcType._MiniCell, anti_IsCheckNumberSteps = true, currChlStates = AutoLinePlusConfig.MethodOfObta.ChlStates.None, LocalbarcodePath = dir, LocalStepPath = dir };
            // The fixture runs through these five stages in this order; the log checks below look
            // for the four after WaitStart.
            plus.listalStatusProgress = new[] { Progress.WaitStart, Progress.GetBarcode, Progress.GetStep, Progress.CheckCanStart, Progress.Starting }.ToList();
            for (int i = 1; i <= 2; i++)
                plus.listFixDeviceMapping.Add(new AutoLinePlusConfig.ConfigInterface.FixDeviceMapping { FixID = i, DevID = i, ExtensionName = 1, nIndex = i - 1, Type = DevType.type.SELNEVEXMini });
            // Fixture 1's channels 1 and 2 take indexes 0 and 1.
            for (int c = 1; c <= 2; c++)
                plus.ListFixtureConfig.Add(new AutoLinePlusConfig.FixtureConfig { FixID = 1, DevID = 1, UnitID = 1, ChlID = c, Index = c - 1 });
            AutoLinePlusConfig.AutoLineConfigPlus.SaveConfig(plus, "CG");
            // fixture 2 restarts in its stage OpenPress; its PLC says nothing
            IniFile.Write(Path.Combine(_dir, "CG.ini"), "BTS", "Progress2", ((int)Progress.OpenPress).ToString());
            DeviceServer.Plc plc = _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Plc, plc2 = _server.Dev((byte)DevType.type.SELNEVEXMini, 2).Plc;
            // A silent PLC stops answering. JZEnable is set so that opening the press shows up as
            // the point turning false.
            plc2.Silent = true;
            plc2.Set(0, Device.PlcMiniCell.type.JZEnable, true);
            // the line takes the connection of this start (the singleton still holds an earlier test's)
            typeof(ConfigVariable).GetField("_client", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ConfigVariable.Instance, null);
            MainFrame frame = Start(SystemSet.StartMode.CG);
            var mini = (MiniCell352.MiniCell)Field(frame, "_MiniCellPlusWnd");
            try
            {
                string reason = null;
                // Fixture online checks take a zero-based index: 0 is fixture 1 and 1 is fixture
                // 2, whose PLC is silent.
                WaitFor(() => AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(0, ref reason), "fixture 1's PLC connected");
                Assert.False(AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(1, ref reason));
                // fixture 2 opens its press (the line's PLC command reaches the point bank) and waits for the next tray
                WaitFor(() => !plc2.Get(0, Device.PlcMiniCell.type.JZEnable), "the press of fixture 2 opened");
                // The PLC recorded a cylinder control value of 1 at control index 1.
                Assert.Equal(1u, plc2.Ctrl[1][SELNEVEX.TPlcCtrlType.ctpctCylinder]);
                // After the press opens, fixture 2 goes back to WaitStart, the same stage fixture
                // 1 already waits in.
                WaitFor(() => ConfigVariable.Instance.ListFixStatusPlus[1].Progres == Progress.WaitStart, "fixture 2 waiting");
                Assert.Equal(Progress.WaitStart, ConfigVariable.Instance.ListFixStatusPlus[0].Progres);
                // a tray arrives and the line asks for the start
                plc.Set(0, Device.PlcMiniCell.type.FJYData, true);
                plc.Set(0, Device.PlcMiniCell.type.MG_KSData, true);
                // Channel 2 in START shows the start request reached the device.
                WaitFor(() => _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Status == WorkType.type.START, "the test started on the stand-in's channels");
                string log = Log();
                foreach (Progress p in new[] { Progress.GetBarcode, Progress.GetStep, Progress.CheckCanStart, Progress.Starting })
                    Assert.Contains("Fixture1 【Begin " + p + "】", log);
                // The process-type check logs that OCV does not match the saved type FORM, which
                // is why OCV-1 is skipped.
                Assert.Contains(string.Format(Common.Resource.Resource2.ProcTypeNotExistSavedType, "OCV", "FORM"), log);
                // The test name taken from FORM-1 begins with "FORM-".
                Assert.StartsWith("FORM-", ConfigVariable.Instance.ListFixStatusPlus[0].FormationName);
            }
            finally
            {
                mini?.AutoLinePlus.StopThread();
                Close(frame);
                foreach (string f in files) File.Delete(Path.Combine(_dir, f));
                // The protection file lives in the real config folder, so it is removed as well.
                File.Delete(prtPath);
            }
        }

        [Fact]
        public void Plus_fixture_runs_a_short_test_through_its_stages_to_the_export_and_back_to_waiting_and_a_refused_start_is_told()
        {
            string[] files = { "CGAutoLineSysConfig.iconf", "CGAutoLineConfigPlus.iconf", "CG.ini" };
            foreach (string f in files) File.Delete(Path.Combine(_dir, f));
            // one fixture of one device with two channels; the line's local barcodes, a 3 s step, a CSV export (no MES)
            string dir = Path.Combine(_logDir, "line"), export = Path.Combine(_logDir, "export");
            Directory.CreateDirectory(dir);
            // These barcodes give unit 0, matching the fixture config's UnitID 0.
            File.WriteAllText(Path.Combine(dir, "Fixture1.csv"), "No,Barcode,Retest,DevID,UnitID,ChlID\r\n1,RUN0001,0,1,0,1\r\n2,RUN0002,0,1,0,2\r\n");
            // A 3000 ms step, so the test ends within seconds.
            SaveLineStep(dir, "AutoLineRun", 3000);
            AutoLine.AutoLineSysConfig.SaveConfig(new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 1, DevCountEachFixture = 1, DevType = "SELNEVEXMini" }, "CG");
            // the stage list is the fresh config's standard one
            var plus = new AutoLinePlusConfig.AutoLineConfigPlus { DevType = "SELNEVEXMini", devPlcType = Device.PlcType._MiniCell, anti_IsProcessTypeDefensive = true, anti_IsCheckNumberSteps = true,
                currChlStates = AutoLinePlusConfig.MethodOfObta.ChlStates.None, LocalbarcodePath = dir, LocalStepPath = dir, FixChlCount = 2, strExportPath = export };
            // One export definition: a CSV report with one line per cell.
            plus.listCustomExportData.Add(new AutoLinePlusConfig.CustomExportData { TypeName = AutoLinePlusConfig.ExportData.CustomReportEnum.ReportTypeName.ReportOfOneLineOfEachCell, FileType = AutoLinePlusConfig.ExportData.CustomReportEnum.ReportFileType.CSV });
            plus.listFixDeviceMapping.Add(new AutoLinePlusConfig.ConfigInterface.FixDeviceMapping { FixID = 1, DevID = 1, ExtensionName = 1, nIndex = 0, Type = DevType.type.SELNEVEXMini });
            for (int c = 1; c <= 2; c++)
                plus.ListFixtureConfig.Add(new AutoLinePlusConfig.FixtureConfig { FixID = 1, DevID = 1, UnitID = 0, ChlID = c, Index = c - 1, Remark = "1-" + c });
            AutoLinePlusConfig.AutoLineConfigPlus.SaveConfig(plus, "CG");
            // the fixture's debug mode: the barcode-finish check lets channels through whose finish log the stand-in's data has none of
            IniFile.Write(Path.Combine(_dir, "CG.ini"), "BTS", "Mode1", ((int)AutoLinePlusConfig.FixMode.Mode.Debug).ToString());
            SimDevice dev = _server.Dev((byte)DevType.type.SELNEVEXMini, 1);
            typeof(ConfigVariable).GetField("_client", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ConfigVariable.Instance, null);
            MainFrame frame = Start(SystemSet.StartMode.CG);
            var mini = (MiniCell352.MiniCell)Field(frame, "_MiniCellPlusWnd");
            try
            {
                string reason = null;
                WaitFor(() => AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(0, ref reason), "fixture 1's PLC connected");
                // a tray arrives, the press closes and the line asks for the start
                dev.Plc.Set(0, Device.PlcMiniCell.type.FJYData, true);
                // FJYData is the tray's arrival, JZEnable the closed press and MG_KSData the start
                // request.
                dev.Plc.Set(0, Device.PlcMiniCell.type.JZEnable, true);
                dev.Plc.Set(0, Device.PlcMiniCell.type.MG_KSData, true);
                // channel 2 is locked on the device after the client read it: the device refuses the start, the line says so
                WaitFor(() => ConfigVariable.Instance.ListFixStatusPlus[0].Progres == Progress.GetStep, "fixture 1 getting its step");
                // The channel is locked only after the client has read its state in GetStep, so
                // the refusal comes from the device at start time.
                dev.Chl(2).Locked = true;
                // The refusal is logged as "Fixture1 <device> 1:<failed send start>" using the
                // resource texts.
                string refused = string.Format("Fixture1 {0} 1:{1}", Common.Resource.Resource.device, Common.Resource.Resource.failedSendStart);
                WaitFor(() => Log().Contains(refused), "the refused start on the line");
                // After the refused start, the fixture stays in Starting.
                Assert.Equal(Progress.Starting, ConfigVariable.Instance.ListFixStatusPlus[0].Progres);
                // unlocked, the next start is taken; the line's PLC takes its request back
                dev.Chl(2).Locked = false;
                // Once unlocked, a later start attempt succeeds and the channel runs.
                WaitFor(() => dev.Chl(2).Running, "the test started");
                // Clearing the start request lets the fixture go on after its test instead of
                // starting again.
                dev.Plc.Set(0, Device.PlcMiniCell.type.MG_KSData, false);
                // the test ends; the fixture goes through its stages, writes its export, sends its results and opens its press
                WaitFor(() => Directory.Exists(export) && Directory.GetFiles(export, "*_1.csv").Length == 1, "the export file");
                // Export and results come before the return to WaitStart, so both waits can
                // succeed in this order.
                WaitFor(() => ConfigVariable.Instance.ListFixStatusPlus[0].Progres == Progress.WaitStart, "fixture 1 waiting for the next tray");
                // Only one export file exists at this point, so the first file is the report.
                string rows = File.ReadAllText(Directory.GetFiles(export)[0], System.Text.Encoding.Default);
                // Each configured channel appears as a comma-delimited field of the report.
                Assert.Contains(",1_0_1,", rows);
                Assert.Contains(",1_0_2,", rows);
                Assert.False(dev.Plc.Results[1].Item1);
                // The press was opened, so JZEnable is false again.
                Assert.False(dev.Plc.Get(0, Device.PlcMiniCell.type.JZEnable));
                string log = Log();
                foreach (Progress p in new[] { Progress.CheckBarcodeFinish, Progress.ExportFile, Progress.GetResults, Progress.SendResults })
                    Assert.Contains("Fixture1 【Begin " + p + "】", log);
            }
            finally
            {
                mini?.AutoLinePlus.StopThread();
                Close(frame);
                foreach (string f in files) File.Delete(Path.Combine(_dir, f));
            }
        }

        [Fact]
        public void Formation_fixture_goes_on_the_stand_ins_plc_to_a_started_test_and_a_silent_plc_shows_offline()
        {
            // the 化成 line whose fixtures' PLC is a PLC_MiniCell: one PLC, two fixtures of one device and two channels each
            var mode = SystemSet.StartMode.一拖五PACK化成处理柜启动;
            // the line's own barcode and step folders (no MES)
            string dir = Path.Combine(_logDir, "line");
            // Barcodes and steps come from the line's own folders because IsBarcodeCustom and
            // IsStepCustom are set below.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Fixture1.Ini"), "[Barcode]\r\n1=FORM0001\r\n2=FORM0002\r\n");
            SaveLineStep(dir, "AutoLineForm");
            var cfg = new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 2, DevCountEachFixture = 1, DevType = "SELNEVEXMini", FloorCountEachFix = 1, FloorChlCount = 2,
                IsBarcodeCustom = true, BarcodeFolder = dir, IsStepCustom = true, StepFolder = dir };
            // Fixture 1 owns channels 1 and 2 of device 1, unit 1.
            for (int c = 1; c <= 2; c++)
                cfg.ListFixtureConfig.Add(new AutoLine.FixtureConfig { FixID = 1, DevID = 1, UnitID = 1, ChlID = c, Index = c - 1 });
            // The config is saved under the start mode's text; finally deletes that file and the
            // run file the line writes.
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, SystemSet.Text(mode));
            DeviceServer.Plc plc = _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Plc, plc2 = _server.Dev((byte)DevType.type.SELNEVEXMini, 2).Plc;
            // Both PLCs report PLC_MiniCell, except that the silent one never answers.
            plc.Type = plc2.Type = Device.PlcType.PLC_MiniCell;
            plc2.Silent = true;
            // This point on the silent PLC must have no effect; fixture 2 stays Free.
            plc2.Set(1, Device.PlcMiniCell.type.FJYData, true);
            MainFrame frame = Start(mode);
            try
            {
                var line = ((MiniCell352.MiniCell)Field(frame, "_miniCellWnd")).AutoLinee;
                string reason = null;
                // IsFixOnLine also takes a zero-based index.
                WaitFor(() => line.IsFixOnLine(0, ref reason), "fixture 1's PLC online");
                Assert.False(line.IsFixOnLine(1, ref reason));
                // The silent PLC never reported its type, so the reason names position 0 and the
                // default PlcType.
                Assert.Equal(string.Format(Common.Resource.Resource2.PLCTypeError, 0, default(Device.PlcType)), reason);
                // a tray arrives, the press closes and the line asks for the start
                plc.Set(0, Device.PlcMiniCell.type.FJYData, true);
                // FJYData alone moves fixture 1 to WaitStart; the start needs the two points set
                // next.
                WaitFor(() => line.ListFixStatus[0].Progres == AutoLine.FixtureStatus.Progress.WaitStart, "fixture 1 waiting for its start");
                plc.Set(0, Device.PlcMiniCell.type.JZEnable, true);
                plc.Set(0, Device.PlcMiniCell.type.MG_KSData, true);
                // its barcodes and step from the line's folders start the test on its device's channels
                WaitFor(() => _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Status == WorkType.type.START, "the test started on the stand-in's channels");
                // the device's start answer: the fixture runs
                WaitFor(() => line.ListFixStatus[0].Progres == AutoLine.FixtureStatus.Progress.Running, "fixture 1 running");
                // Fixture 2 never left Free because its PLC is silent.
                Assert.Equal(AutoLine.FixtureStatus.Progress.Free, line.ListFixStatus[1].Progres);
                string log = Log();
                // Each stage's log line uses the Thread1Send3 text with the stage name filled in.
                foreach (var p in new[] { AutoLine.FixtureStatus.Progress.GetBarcode, AutoLine.FixtureStatus.Progress.GetStep, AutoLine.FixtureStatus.Progress.Starting })
                    Assert.Contains(string.Format(Common.Resource.Resource1.Thread1Send3, AutoLine.FixtureStatus.Text(p)), log);
            }
            finally
            {
                Close(frame);
                File.Delete(Path.Combine(_dir, SystemSet.Text(mode) + "AutoLineSysConfig.iconf"));
                // AutoLineRun.ini is written by the line while it runs, so it is removed along
                // with the config.
                File.Delete(Path.Combine(_dir, SystemSet.Text(mode) + "AutoLineRun.ini"));
            }
        }

        /// <summary>the 化成 line of one fixture on device 1 (channels 1, 2 of unit 0, as the device server records them), barcodes and step from its own folders</summary>
        AutoLine.AutoLineSysConfig FormationLine(string dir, int stepTime = 600000)
        {
            Directory.CreateDirectory(dir);
            // Two barcodes for fixture 1's two channels.
            File.WriteAllText(Path.Combine(dir, "Fixture1.Ini"), "[Barcode]\r\n1=FORM0001\r\n2=FORM0002\r\n");
            // the step file's name carries its process type: the test is named FORM-...
            SaveLineStep(dir, "FORM-1", stepTime);
            // One fixture with one floor of two channels, on unit 0 as the device server records
            // them.
            var cfg = new AutoLine.AutoLineSysConfig { PlcCount = 1, FixCountEachPlc = 1, DevCountEachFixture = 1, DevType = "SELNEVEXMini", FloorCountEachFix = 1, FloorChlCount = 2,
                IsBarcodeCustom = true, BarcodeFolder = dir, IsStepCustom = true, StepFolder = dir };
            for (int c = 1; c <= 2; c++)
                cfg.ListFixtureConfig.Add(new AutoLine.FixtureConfig { FixID = 1, DevID = 1, UnitID = 0, ChlID = c, Index = c - 1 });
            // Device 1's PLC is switched to PLC_MiniCell. The config is returned unsaved so
            // callers can add settings before saving it.
            _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Plc.Type = Device.PlcType.PLC_MiniCell;
            return cfg;
        }

        [Fact]
        public void Formation_failed_start_is_told_on_the_line_and_the_fixture_stays()
        {
            var mode = SystemSet.StartMode.一拖五PACK化成处理柜启动;
            // the line's polarity check: a cell under 100 V is taken as reversed
            AutoLine.AutoLineSysConfig cfg = FormationLine(Path.Combine(_logDir, "line"));
            cfg.bPolaritJudgment = true;
            // With the polarity check on and 100 V as the limit, the device server's cell voltages
            // count as reversed and the start is refused.
            cfg.uEndVolt = 100;
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, SystemSet.Text(mode));
            DeviceServer.Plc plc = _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Plc;
            MainFrame frame = Start(mode);
            try
            {
                AutoLine.AutoLine line = ((MiniCell352.MiniCell)Field(frame, "_miniCellWnd")).AutoLinee;
                plc.Set(0, Device.PlcMiniCell.type.FJYData, true);
                WaitFor(() => line.ListFixStatus[0].Progres == AutoLine.FixtureStatus.Progress.WaitStart, "fixture 1 waiting for its start");
                plc.Set(0, Device.PlcMiniCell.type.JZEnable, true);
                plc.Set(0, Device.PlcMiniCell.type.MG_KSData, true);
                // the line window records the fixture's start error
                WaitFor(() => line.HashCountFixError.Contains(1), "the failed start on the line");
                Assert.Contains(Common.Resource.Resource.polarityJudge, line.ListFixStatus[0].Errorr);
                // The one-second pause shows the state holds: the fixture stays in Starting and
                // channel 1 stays Idle, since no start was sent.
                System.Threading.Thread.Sleep(1000);
                Assert.Equal(AutoLine.FixtureStatus.Progress.Starting, line.ListFixStatus[0].Progres);
                Assert.Equal(WorkType.type.Idle, _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(1).Status);
            }
            finally
            {
                Close(frame);
                File.Delete(Path.Combine(_dir, SystemSet.Text(mode) + "AutoLineSysConfig.iconf"));
                File.Delete(Path.Combine(_dir, SystemSet.Text(mode) + "AutoLineRun.ini"));
            }
        }

        [Fact]
        public void Formation_fixture_runs_its_test_to_the_export_and_results_and_is_free_for_the_next_tray_when_its_tray_leaves()
        {
            var mode = SystemSet.StartMode.一拖五PACK化成处理柜启动;
            // a 3 s charge, the export's folder; no dispatch DB (HasMysql off): nothing to send the results to
            AutoLine.AutoLineSysConfig cfg = FormationLine(Path.Combine(_logDir, "line"), 3000);
            // The exported DBF files go to this folder and are checked after the test ends.
            cfg.BackUpPath = Path.Combine(_logDir, "export");
            cfg.bIsBTSjudgeBar = true;
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, SystemSet.Text(mode));
            DeviceServer.Plc plc = _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Plc;
            MainFrame frame = Start(mode);
            try
            {
                AutoLine.FixtureStatus fix = ((MiniCell352.MiniCell)Field(frame, "_miniCellWnd")).AutoLinee.ListFixStatus[0];
                plc.Set(0, Device.PlcMiniCell.type.FJYData, true);
                WaitFor(() => fix.Progres == AutoLine.FixtureStatus.Progress.WaitStart, "fixture 1 waiting for its start");
                plc.Set(0, Device.PlcMiniCell.type.JZEnable, true);
                plc.Set(0, Device.PlcMiniCell.type.MG_KSData, true);
                WaitFor(() => fix.Progres == AutoLine.FixtureStatus.Progress.Running, "fixture 1 running");
                // a running test's data are not complete
                System.Threading.Thread.Sleep(1000);
                // Still running after a second, so the line must not treat the test as finished
                // yet.
                Assert.Equal(WorkType.type.START, _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Status);
                Assert.Equal(AutoLine.FixtureStatus.Progress.Running, fix.Progres);
                // the finished channels' data judged complete, the data exported, the BTS judge's results
                WaitFor(() => fix.Progres == AutoLine.FixtureStatus.Progress.TestFinish, "the test finished");
                // TestFinish is reached only after the channels report Finish.
                Assert.Equal(WorkType.type.Finish, _server.Dev((byte)DevType.type.SELNEVEXMini, 1).Chl(2).Status);
                Assert.True(File.Exists(Path.Combine(cfg.BackUpPath, "ScheduleTable.DBF")));
                Assert.True(File.Exists(Path.Combine(cfg.BackUpPath, "CellNameTable.DBF")));
                // both name the test and its step file as the start sent them (the test's note); TESTNAME holds 20 characters
                foreach (var t in new[] { Tuple.Create("ScheduleTable.DBF", 3, 6), Tuple.Create("CellNameTable.DBF", 7, 5) })
                {
                    // The DBFs are read with Encoding.Default, then closed before the asserts.
                    var dbf = new Common.DBF.DbfFile(System.Text.Encoding.Default);
                    dbf.Open(Path.Combine(cfg.BackUpPath, t.Item1), FileMode.Open);
                    Common.DBF.DbfRecord row = dbf.ReadNext();
                    dbf.Close();
                    // Field 3 of ScheduleTable and field 7 of CellNameTable hold the test name cut
                    // to 20 characters. For example, a 25-character name leaves its first 20.
                    Assert.Equal(fix.FormationName.Substring(0, Math.Min(20, fix.FormationName.Length)), row[t.Item2].Trim());
                    Assert.StartsWith("FORM-", row[t.Item2]);
                    // Field 6 and field 5 hold the step file name FORM-1.xml.
                    Assert.Equal("FORM-1.xml", row[t.Item3].Trim());
                }
                string log = Log();
                // The judge result lists both channels, each with a result of 1.
                Assert.Contains("BTS判定结果: 1:1,2:1", log);
                Assert.DoesNotContain("get result timeout", log);
                System.Threading.Thread.Sleep(1000);
                // While the tray stays, the fixture keeps TestFinish; only the tray leaving frees
                // it.
                Assert.Equal(AutoLine.FixtureStatus.Progress.TestFinish, fix.Progres);
                // the tray leaves
                plc.Set(0, Device.PlcMiniCell.type.FJYData, false);
                // Clearing FJYData is the tray leaving, after which the fixture returns to Free.
                WaitFor(() => fix.Progres == AutoLine.FixtureStatus.Progress.Free, "the fixture free again");
            }
            finally
            {
                Close(frame);
                File.Delete(Path.Combine(_dir, SystemSet.Text(mode) + "AutoLineSysConfig.iconf"));
                File.Delete(Path.Combine(_dir, SystemSet.Text(mode) + "AutoLineRun.ini"));
            }
        }
    }
}
