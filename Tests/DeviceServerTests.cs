// The network client (Network.Client) against the stand-in device server (stubs/DeviceServer) on
// loopback: login, device list and channels, a started step list, stop. The start also writes the
// step list into the server's MariaDB (db/schema.sql, started by .ci/run) with the pushed account.
using System;
using System.Collections.Generic;
using System.Data;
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
    /// The constructor starts a fresh server and client for every test, and Dispose tears them
    /// down, so channel states do not carry over from one test to the next.
    /// </summary>
    public class DeviceServerTests : IDisposable
    {
        /// <summary>
        /// Every device and lookup in these tests uses this one device type.
        /// </summary>
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Client _client;

        public DeviceServerTests()
        {
            // Port 0 makes the server take a free port, which the client then reads from
            // _server.Port; device 1 has 8 channels and device 2 has 16.
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8 });
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 2, Channels = 16 });
            _server = new Server(settings);
            _server.Start();
            // The static database name is set before the client is built; the start and reset
            // tests later read the steps back through it.
            MySqlHelper.DbName = "bts63";
            _client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
        }

        public void Dispose()
        {
            // The client is disposed before the server is stopped.
            _client.Dispose();
            _server.Stop();
        }

        /// <summary>
        /// Network updates arrive asynchronously, so every check on live state polls here, every 50
        /// ms, and fails the test after 20 seconds.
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
        public void Client_logs_in_and_gets_device_list_and_channels()
        {
            WaitFor(() => _client.LookForChls(Plus, 1).Count == 8 && _client.LookForChls(Plus, 2).Count == 16, "channels of both devices");
            Assert.Equal(2049, (int)_client.SvrVersion);
            // one lower board per 8 channels: ChlID = (XwjNo - 1) * 8 + i + 1
            Assert.Equal(Enumerable.Range(1, 16), _client.LookForChls(Plus, 2).Select(c => c.ChlID).OrderBy(i => i));
        }

        /// <summary>one CC charge step (current in A, time in ms) as the start window makes it</summary>
        static Step OneStep(string curr, string time)
        {
            // StepID 1 matches the StartStepID of 1 below, so the run begins at this step.
            var item = new StepItem(StepType.type.CCChg) { StepID = 1 };
            item.Limit.limitCurr = curr;
            item.Limit.limitTime = time;
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = "DeviceServerTests", StepFileName = "DeviceServerTests",
                Remark = string.Empty, Creator = string.Empty, BatteryMass = "0" };
            step.ListStep.Add(item);
            step.XmlInfo = new StepStartXmlInfo("DeviceServerTests", "<Step />", string.Empty);
            return step;
        }

        Channel Start(int ch, Step step)
        {
            // A channel exists only once the device list and channels have arrived, so the lookup
            // is polled before it is used.
            WaitFor(() => _client.LookForChl(Plus, 1, 0, ch) != null, "channel " + ch);
            Channel chl = _client.LookForChl(Plus, 1, 0, ch);
            // what the start window fills in before a start
            chl.Barcode = chl.StartRemark = chl.StartLongRemark = chl.BdmsBarcode = string.Empty;
            chl.BatteryMass = "0";
            _client.SendStartStep(new List<Channel> { chl }, step, new SysConfigParam());
            // A start counts as done only once the work type is START and the current is above
            // zero.
            WaitFor(() => chl.WorkTypee == WorkType.type.START && chl.Curr > 0, "channel " + ch + " running");
            return chl;
        }

        [Fact]
        public void Started_step_list_changes_live_values_and_stop_ends_it()
        {
            Channel chl = Start(3, OneStep("2000", "600000"));
            WaitFor(() => chl.CCap > 0, "channel 3 charging");
            double volt = chl.Volt, cap = chl.CCap;
            WaitFor(() => chl.Volt > volt && chl.CCap > cap && chl.TestTime > 0, "live values changing");
            // Channel 4 of the same device stays idle, so the start reached only channel 3.
            Assert.Equal(WorkType.type.Idle, _client.LookForChl(Plus, 1, 0, 4).WorkTypee);

            _client.SendStop(new List<Channel> { chl }, true);
            WaitFor(() => chl.WorkTypee == WorkType.type.Stop && chl.Curr == 0, "channel 3 stopped");
            volt = chl.Volt;
            // 600 ms is three RtInterval periods of 200; a stopped channel's voltage must not
            // change in that time.
            Thread.Sleep(600);
            Assert.Equal(volt, chl.Volt);

            // the start confirm wrote the step list into the server's database
            string table = string.Format("Step_Start_Xml{0:yyyyMM}", DateTime.Now);
            // The test ID is taken from the server's own channel 3, so the query finds this
            // start's row.
            uint testID = _server.Dev((byte)Plus, 1).Chl(3).TestID;
            string sql = "select step_name from " + table + " where chl_id = 3 and test_id = " + testID;
            WaitFor(() => Sql.ParseStr(MySqlHelper.Execute("127.0.0.1", sql, false), 0, "step_name") == "DeviceServerTests", "the start written into the database");
        }

        [Fact]
        public void Clear_flag_makes_a_finished_channel_idle_and_it_starts_again()
        {
            Channel chl = Start(5, OneStep("1", "1000"));
            // A 1000 ms step ends on its own, giving the Finish state that the clear flag acts on.
            WaitFor(() => chl.WorkTypee == WorkType.type.Finish, "channel 5 finished");
            _client.SendResetChlStatus(new List<Channel> { chl });
            WaitFor(() => chl.WorkTypee == WorkType.type.Idle, "channel 5 idle after the clear flag");
            // Start succeeding again shows the cleared channel accepts a new start; Start itself
            // waits until it runs.
            Start(5, OneStep("1", "600000"));
        }

        [Fact]
        public void Reset_step_runs_the_stopped_channel_on_with_the_new_current_and_time_and_saves_its_steps()
        {
            Channel chl = Start(6, OneStep("2", "600000"));
            // The current is recorded while the step of 2 runs, to compare with the reset's
            // current.
            double curr = chl.Curr;
            _client.SendStop(new List<Channel> { chl }, true);
            WaitFor(() => chl.WorkTypee == WorkType.type.Stop, "channel 6 stopped");
            // steps made in StepEdit: no step file's XML
            Step reset = OneStep("0.5", "5000");
            // A null XmlInfo marks steps that come without a step file.
            reset.XmlInfo = null;
            _client.SendResetStep(chl, reset, new SysConfigParam());
            WaitFor(() => chl.WorkTypee == WorkType.type.START && chl.Curr > 0, "channel 6 running on after the reset");
            // The reset's limit of 0.5 is a quarter of the 2 used at start, hence curr / 4.
            Assert.Equal(curr / 4, chl.Curr, 1e-6);
            // saved with the test, as jump reads a running channel's steps back
            WaitFor(() => BTSDALib.StepHelper.GetStep(chl, "127.0.0.1", false).ListStep.Count == 1, "the reset's steps saved with the test");
            // The reset's 5000 ms time limit ends the step, so the channel reaches Finish.
            WaitFor(() => chl.WorkTypee == WorkType.type.Finish, "channel 6 finished by the new 5 s");
        }

        [Fact]
        public void Formation_results_reach_the_lines_plc_whole()
        {
            WaitFor(() => _client.LookForChls(Plus, 1).Count == 8, "channels of device 1");
            // fixture 2's results of three channels: OK, NG, OK
            _client.SendFormationResult(Plus, 1, 2, (byte)Device.PlcType.N112, false, new[] { 1, 0, 1 });
            Plc plc = _server.Dev((byte)Plus, 1).Plc;
            // The ContainsKey check is made while holding the lock on plc.
            WaitFor(() => { lock (plc) return plc.Results.ContainsKey(2); }, "the results on the PLC");
            byte[] bytes = plc.Results[2].Item2;
            // Each result arrives as a 4-byte int, so the 12 bytes split into three values that
            // must match the 1, 0, 1 sent.
            Assert.Equal(new[] { 1, 0, 1 }, Enumerable.Range(0, bytes.Length / 4).Select(i => BitConverter.ToInt32(bytes, i * 4)));
        }
    }
}
