// A channel protection through the client: a step list whose voltage protection the stand-in device server's
// channel crosses stops that channel protected, and the client's live-data handling reports the channel with
// its code (NetEvent PrtStateChange, which MainFrame lists in the messages window); the protection's device log
// ends the test's data as MySql.CheckFinish judges them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Common;
using Common.Version;
using DeviceServer;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets its
    /// own server, client and _reported list.
    /// </summary>
    public class ProtectionAlarmTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Client _client;
        /// <summary>
        /// The live-message handler adds to this list while the test thread reads it, so every
        /// access is taken under lock(_reported).
        /// </summary>
        readonly List<Channel> _reported = new List<Channel>();

        public ProtectionAlarmTests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200 };
            // There is one device of type Plus with DevID 1 and 8 channels. The tests use its
            // channels 2 and 3.
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8 });
            _server = new Server(settings);
            _server.Start();
            MySqlHelper.DbName = "bts63";
            // Port 0 is asked of the settings, and the client connects to the port the server
            // reports afterwards through _server.Port.
            _client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
            _client.OnLineMsg += e =>
            {
                // Only PrtStateChange events are kept. Msg1 is cast to List<Channel>, so any other
                // payload for this event type would throw inside the handler.
                if (e.MsgType == NetEvent.type.PrtStateChange)
                    lock (_reported) _reported.AddRange((List<Channel>)e.Msg1);
            };
        }

        public void Dispose()
        {
            // The client is disposed before the server is stopped.
            _client.Dispose();
            _server.Stop();
        }

        /// <summary>
        /// Polls done every 50 ms and returns as soon as it is true. If it is still false after 20
        /// s, the Assert fails the test with the description, so a hang becomes a named failure.
        /// </summary>
        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void Voltage_over_the_step_protection_stops_the_channel_and_is_reported_with_its_code_and_ends_its_data()
        {
            // LookForChl returns null until the client knows channel 2. It is then looked up once
            // more, because the lambda does not keep its result.
            WaitFor(() => _client.LookForChl(Plus, 1, 0, 2) != null, "channel 2");
            Channel chl = _client.LookForChl(Plus, 1, 0, 2);
            chl.Barcode = chl.StartRemark = chl.StartLongRemark = chl.BdmsBarcode = string.Empty;
            chl.BatteryMass = "0";
            // a charge that would run 10 minutes; the list's voltage protection (StepEdit's Volt h) 0.02 V above the start voltage
            var item = new StepItem(StepType.type.CCChg) { StepID = 1 };
            item.Limit.limitCurr = "2000";
            item.Limit.limitTime = "600000";
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = "ProtectionAlarmTests", StepFileName = "ProtectionAlarmTests",
                Remark = string.Empty, Creator = string.Empty, BatteryMass = "0" };
            step.ListStep.Add(item);
            // The protection is set on the list as a whole (WholePrt), not on the step item.
            step.WholePrt = new StepPrtItem { prtVoltH = "3.02" };
            step.XmlInfo = new StepStartXmlInfo("ProtectionAlarmTests", "<Step />", string.Empty);

            // The start is sent for this one channel with a default SysConfigParam.
            _client.SendStartStep(new List<Channel> { chl }, step, new SysConfigParam());
            WaitFor(() => chl.WorkTypee == WorkType.type.Protect, "channel 2 protected");
            // The work-type change and the PrtStateChange report arrive separately, so each is
            // waited for on its own.
            WaitFor(() => { lock (_reported) return _reported.Contains(chl); }, "the protection reported");
            // The client's channel must carry the code the server side uses for a voltage
            // protection.
            Assert.Equal(SimChannel.VoltPrtCode, chl.PrtCode);
            Assert.Equal(0, chl.Curr);
            // The event may list the channel more than once, so Distinct is applied. Only channel
            // 2 may ever appear.
            lock (_reported) Assert.Equal(new[] { 2 }, _reported.Select(c => c.ChlID).Distinct());
            // the protection's log (its level from the server's log_code) ends the test's data
            string err = null, path = null;
            bool finished = false;
            // The TestID is read from the server's channel 2. CheckFinish is called again until it
            // returns true, and err, path and finished are not checked.
            WaitFor(() => Common.MySql.CheckFinish(chl, _server.Dev((byte)Plus, 1).Chl(2).TestID, "", "", ref err, ref path, ref finished), "the protected test's data judged complete");
        }

        [Fact]
        public void Line_channel_alarm_for_a_protected_channel_carries_the_configured_district_and_device_type()
        {
            // The channel is built directly rather than taken from the server, already stopped
            // with a protection code.
            var chl = new Channel { DevType = Plus, DevID = 1, ChlID = 2, WorkTypee = WorkType.type.CASCADESTOP, PrtCode = 0x7001 };
            // A log entry is registered for the code so GetChlAlarm finds a description. The
            // finally block removes it again, so other tests do not see it.
            DevLog.GetInstance().DicLogs[chl.PrtCode] = new DevLogItem(chl.PrtCode) { PrtCh = "过压" };
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var frame = new MainFrame(false, false);
            try
            {
                // the line window as MainFrame makes it; its Tom HTTP page's district and device type
                typeof(MainFrame).GetMethod("MiniCellWndInit", flags).Invoke(frame, null);
                var mini = (MiniCell352.MiniCell)typeof(MainFrame).GetField("_miniCellWnd", flags).GetValue(frame);
                mini.AutoLineConfig.TomHttpDistrict = "W2";
                mini.AutoLineConfig.TomHttpDevType = "FM";
                // Reflection's Invoke writes ref and out arguments back into this array, so the
                // filled alarm is read from args[2] afterwards.
                var args = new object[] { 1UL, chl, new AutoLine.CellAlarmHttp(), string.Empty };
                typeof(MainFrame).GetMethod("GetChlAlarm", flags).Invoke(frame, args);
                var alarm = (AutoLine.CellAlarmHttp)args[2];
                Assert.Equal("过压", alarm.alarm_description);
                Assert.Equal("W2", alarm.district);
                Assert.Equal("FM", alarm.equipment_type);
                mini.Dispose();
            }
            finally
            {
                DevLog.GetInstance().DicLogs.Remove(chl.PrtCode);
                frame.Dispose();
            }
        }

        [Fact]
        public void NF_report_opens_the_current_test_s_file_when_the_selected_channel_carries_an_old_test_id()
        {
            SimDevice dev = _server.Dev((byte)Plus, 1);
            SimChannel sim = dev.Chl(3);
            // The server's channel 3 gets a fresh test id, which differs from the id 1 that the
            // client-side Channel below carries.
            sim.TestID = _server.NewTestID();
            // Recording is begun so the current test has a data file for the report to open.
            _server.Recorder.Begin(dev, sim, Guid.NewGuid(), new TestInfo());
            var old = new Channel { SvrIP = "127.0.0.1", DevType = Plus, DevID = 1, UnitID = 0, ChlID = 3, TestID = 1 };
            using (var report = new BTS.CurrentView.NFReport(new SysConfigParam()) { ListChl = new List<Channel> { old } })
            {
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // GetAllNdcFile fills the private _dicChl2Ndc dictionary from ListChl.
                typeof(BTS.CurrentView.NFReport).GetMethod("GetAllNdcFile", flags).Invoke(report, null);
                var files = (Dictionary<Channel, Common.Nda.IBTSFile>)typeof(BTS.CurrentView.NFReport).GetField("_dicChl2Ndc", flags).GetValue(report);
                // There must be a single entry, and its key carries the server's current TestID
                // rather than 1.
                Assert.Equal(sim.TestID, Assert.Single(files.Keys).TestID);
                foreach (var f in files.Values) ((Common.Ndc.NdcFile)f).CloseFile();
            }
        }
    }
}
