// Help > check for updates against the stand-in update server (stubs/UpdateServer) at the host and
// port of the client's own UpdateConfig.iconf: the start's enabling step (UpdateProcess.GetUpdateConfig,
// ConnectUpdateSvr), then the update window (UpdateInfoForm) asking through 019's UpdateProcess; the start's
// own check after the splash (the window fills when its await resumes).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Common;
using SoftwareVersionUpdate;
using Xunit;
using static Common.SysSet;

namespace BTS.Tests
{
    public class UpdateCheckTests : IDisposable
    {
        readonly string _configPath = Path.Combine(Common.BTS.ConfigDir(), "UpdateConfig.iconf");
        readonly string _folder = Path.Combine(Path.GetTempPath(), "UpdateCheckTests" + Guid.NewGuid().ToString("N"));
        UpdateServer.Server _server;

        public void Dispose()
        {
            _server?.Stop();
            File.Delete(_configPath);
            Directory.Delete(_folder, true);
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The update window once its query is done: its text and whether "update" is offered
        /// </summary>
        static Tuple<string, bool> ShowUpdateWindow()
        {
            using (var form = new UpdateInfoForm(new SysConfigParam()))
            {
                form.Show();
                TextBox text = form.Controls.OfType<TextBox>().Single();
                var watch = Stopwatch.StartNew();
                while (text.Text.Length == 0)
                {
                    Assert.True(watch.ElapsedMilliseconds < 30000, "timed out waiting for the update window");
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                return Tuple.Create(text.Text, form.Controls.OfType<Button>().Single().Enabled);
            }
        }

        /// <summary>
        /// first start: the defaults are written; the user then sets the server and enables updates (the inner
        /// server given: the start checks); a newer client package (the client is 2023.10.31) with its notes in the server's folder
        /// </summary>
        UpdateConfig ServeANewerClient(string innerServerIp = "")
        {
            File.Delete(_configPath);
            UpdateProcess.GetUpdateConfig();
            int port = FreePort();
            string text = System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(_configPath), "(?m)^Port=.*$", "Port=" + port)
                .Replace("IsEnabled=False", "IsEnabled=True");
            // set, not appended to: the file may be rewritten from the config an earlier test already changed
            if (innerServerIp.Length > 0)
                text = System.Text.RegularExpressions.Regex.Replace(text, "(?m)^InnerServerIp=.*$", "InnerServerIp=" + innerServerIp);
            File.WriteAllText(_configPath, text);
            UpdateConfig cfg = UpdateProcess.GetUpdateConfig();
            Assert.Equal(port.ToString(), cfg.Port);
            Assert.True(cfg.IsEnabled);

            string typeDir = Path.Combine(_folder, Environment.Is64BitProcess ? "BTS_X64" : "Bts");
            Directory.CreateDirectory(typeDir);
            File.WriteAllText(Path.Combine(typeDir, "BTSClient8.0.0_20270101.7z"), "package");
            File.WriteAllText(Path.Combine(typeDir, "BTSClient8.0.0_20270101.txt"), "【BTSClient】\n1. 新的工步类型");
            _server = UpdateServer.Server.FromConfig(_configPath, _folder);
            _server.Start();
            return cfg;
        }

        [Fact]
        public void CheckForUpdatesShowsTheNewerClientAndReportsAStoppedServer()
        {
            UpdateConfig cfg = ServeANewerClient();
            string err;
            Assert.True(UpdateProcess.ConnectUpdateSvr(cfg, out err), err);
            var shown = ShowUpdateWindow();
            Assert.Contains("BTSClient8.0.0_20270101", shown.Item1);
            Assert.Contains("1. 新的工步类型", shown.Item1);
            Assert.True(shown.Item2);

            // the server stopped: the start's check disables updates with the reason, the window reports the failure
            _server.Stop();
            _server = null;
            Assert.False(UpdateProcess.ConnectUpdateSvr(cfg, out err));
            Assert.Equal(Common.Resource.Resource.UpdateConnectErr, err);
            shown = ShowUpdateWindow();
            Assert.DoesNotContain("BTSClient8.0.0_20270101", shown.Item1);
            Assert.False(shown.Item2);
        }

        [Fact]
        public void TheStartsCheckAfterTheSplashFillsTheUpdateWindow()
        {
            ServeANewerClient("127.0.0.1");
            ApiStartTests.UseFreeApiPorts();
            // a domain of its own: the client's windows begin there afresh, as in a new process. It is not unloaded:
            // under Mono its windows made the process' X error handler their own, and after an unload that handler was
            // freed code and Mono's class data the domains shared was broken (the test host crashed in later tests)
            AppDomain domain = AppDomain.CreateDomain("BTS", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(StartClient);
            Assert.Contains("1. 新的工步类型", (string)domain.GetData("text"));
        }

        /// <summary>
        /// the client's start (Program.Main): the splash, then MainFrame;
        /// the update window that its check opens, once filled (or after 30 s)
        /// </summary>
        static void StartClient()
        {
            Steps.StartInterface.StartInterface.Show();
            var frame = new MainFrame(false, true);
            frame.Show();
            FieldInfo updateWin = typeof(MainFrame).GetField("_updateWin", BindingFlags.NonPublic | BindingFlags.Instance);
            string text = string.Empty;
            var watch = Stopwatch.StartNew();
            while (text.Length == 0 && watch.ElapsedMilliseconds < 30000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
                text = (updateWin.GetValue(frame) as Form)?.Controls.OfType<TextBox>().Single().Text ?? string.Empty;
            }
            AppDomain.CurrentDomain.SetData("text", text);
            typeof(MainFrame).GetField("_closeNoTip", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frame, true);
            frame.Close();
            foreach (Network.Client client in frame.DicClient.Values)
                client.Dispose();
            frame.Dispose();
        }

        [Fact]
        public void RecoveryCopiesBackAFileMissingFromTheInstallFolder()
        {
            string backup = Path.Combine(_folder, "backup"), dest = Path.Combine(_folder, "client");
            Directory.CreateDirectory(backup);
            Directory.CreateDirectory(dest);
            File.WriteAllText(Path.Combine(backup, "BTS.exe"), "old exe");
            File.WriteAllText(Path.Combine(backup, "Common.dll"), "old dll");
            File.WriteAllText(Path.Combine(dest, "BTS.exe"), "new exe");

            Type helper = typeof(UpdateProcess).Assembly.GetType("SoftwareVersionUpdate.Helpers.FileHelper");
            object instance = helper.GetProperty("Instance").GetValue(null);
            Assert.True((bool)helper.GetMethod("RecoverDirectory").Invoke(instance, new object[] { backup, dest }));
            Assert.Equal("old exe", File.ReadAllText(Path.Combine(dest, "BTS.exe")));
            Assert.Equal("old dll", File.ReadAllText(Path.Combine(dest, "Common.dll")));
        }
    }
}
