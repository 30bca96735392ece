// The HC status pushes (Manual/HC/UpChlStatus) against the stand-in device server: channel states and device
// alarms are posted to the addresses of HC.ini; a post that cannot reach its address is sent again on the next pass.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Common;
using Common.Version;
using DeviceServer;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class HcStepStatusTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        const string Url = "http://127.0.0.1:8127/POST/";
        readonly string _iniPath = Path.Combine(Common.BTS.ConfigDir(), "HC.ini");
        readonly string _savedIni;
        readonly Server _server;
        readonly Client _client;

        // Mono's own table of native names: the push's busNo comes from Windows' UuidCreateSequential, here libuuid's
        [DllImport("__Internal")]
        static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        public HcStepStatusTests()
        {
            if (Type.GetType("Mono.Runtime") != null)
                mono_dllmap_insert(IntPtr.Zero, "rpcrt4.dll", "UuidCreateSequential", "libuuid.so.1", "uuid_generate_time");
            _savedIni = File.Exists(_iniPath) ? File.ReadAllText(_iniPath) : null;
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 2 });
            _server = new Server(settings);
            _server.Start();
            _client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
        }

        public void Dispose()
        {
            _client.Dispose();
            _server.Stop();
            if (_savedIni != null) File.WriteAllText(_iniPath, _savedIni); else File.Delete(_iniPath);
        }

        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// One pass of the push, with the HC side listening or not; the body it received, else null
        /// </summary>
        static string Push(object status, string method, string path, bool listening)
        {
            MethodInfo run = status.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (!listening)
            {
                run.Invoke(status, null);
                return null;
            }
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(Url + path + "/");
                listener.Start();
                Task<string> got = listener.GetContextAsync().ContinueWith(t =>
                {
                    string body = new StreamReader(t.Result.Request.InputStream).ReadToEnd();
                    t.Result.Response.Close();
                    return body;
                });
                run.Invoke(status, null);
                return got.Wait(5000) ? got.Result : null;
            }
        }

        [Fact]
        public void Channel_states_and_device_alarms_that_could_not_be_posted_are_posted_on_the_next_pass()
        {
            IniFile.Write(_iniPath, "BTS", "ChlStatus", Url + "ChlStatus/");
            IniFile.Write(_iniPath, "BTS", "DevAlarm", Url + "DevAlarm/");
            object status = Activator.CreateInstance(typeof(MainFrame).Assembly.GetType("BTS.Manual.HC.UpChlStatus"), true);
            status.GetType().GetField("_currentClient").SetValue(status, _client);
            status.GetType().GetMethod("GetConfig").Invoke(status, null);
            WaitFor(() => _client.LookForChl(Plus, 1, 0, 2) != null && _client.LookForChl(Plus, 1, 0, 2).IsOnline, "channel 2 online");

            // the channels' first states: HC not reachable, then reachable
            Assert.Null(Push(status, "RunChlStatus", "ChlStatus", false));
            string sent = Push(status, "RunChlStatus", "ChlStatus", true);
            Assert.NotNull(sent);
            Assert.Contains("\"channelNumber\":\"0-2\"", sent);

            // the device goes offline: its alarms, HC not reachable, then reachable
            _server.Stop();
            WaitFor(() => !_client.LookForChl(Plus, 1, 0, 2).IsOnline, "channel 2 offline");
            Assert.Null(Push(status, "RunDevStatus", "DevAlarm", false));
            sent = Push(status, "RunDevStatus", "DevAlarm", true);
            Assert.NotNull(sent);
            Assert.Contains("\"channelNumber\":\"0-2\"", sent);
            Assert.Contains("\"warningType\":80", sent);
        }
    }
}
