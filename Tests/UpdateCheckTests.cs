// Help > check for updates against the stand-in update server (stubs/UpdateServer) at the host and
// port of the client's own UpdateConfig.iconf: the start's enabling step (UpdateProcess.GetUpdateConfig,
// ConnectUpdateSvr), then the update window (UpdateInfoForm) asking through 019's UpdateProcess.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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

        [Fact]
        public void CheckForUpdatesShowsTheNewerClientAndReportsAStoppedServer()
        {
            // first start: the defaults are written; the user then sets the server and enables updates
            File.Delete(_configPath);
            UpdateProcess.GetUpdateConfig();
            int port = FreePort();
            string text = System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(_configPath), "(?m)^Port=.*$", "Port=" + port)
                .Replace("IsEnabled=False", "IsEnabled=True");
            File.WriteAllText(_configPath, text);
            UpdateConfig cfg = UpdateProcess.GetUpdateConfig();
            Assert.Equal(port.ToString(), cfg.Port);
            Assert.True(cfg.IsEnabled);

            // a newer client package (the client is 2023.10.31) with its notes in the server's folder
            string typeDir = Path.Combine(_folder, Environment.Is64BitProcess ? "BTS_X64" : "Bts");
            Directory.CreateDirectory(typeDir);
            File.WriteAllText(Path.Combine(typeDir, "BTSClient8.0.0_20270101.7z"), "package");
            File.WriteAllText(Path.Combine(typeDir, "BTSClient8.0.0_20270101.txt"), "【BTSClient】\n1. 新的工步类型");
            _server = UpdateServer.Server.FromConfig(_configPath, _folder);
            _server.Start();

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
    }
}
