// The calibration engine's adjust (022_DorveMex EquipAdjust) on the stand-in device server and its DMM: a current
// adjust converges with every K/B written, a discharge current adjust passes its accuracy check, a refused K/B marks
// its rows failed and they are adjusted again in the retest round, the adjust export holds the adjusted points, and a
// board's base info gives its box type.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Cail;
using Common.Version;
using DeviceServer;
using DorveMex.BLL;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Each test gets its own device server hosting one Plus device with ID 1 and 8 channels, a DMM
    /// reading from that server, and one client. Dispose stops them client first and server last.
    /// </summary>
    public class CaliAdjustRestTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Dmm _dmm;
        readonly Client _client;
        readonly List<Client> _listClient;
        readonly CaliSystemConfig _config = new CaliSystemConfig();
        readonly TipLog _log = new TipLog();
        /// <summary>
        /// The adjust and accuracy runs and CurrErrors all share this one calibration function to
        /// drive the device.
        /// </summary>
        readonly CaliFunction _caliFunction;

        /// <summary>
        /// Records tips as level and text. The lock keeps the ToString snapshot consistent while
        /// lines are being added, and that text goes into assertion messages.
        /// </summary>
        class TipLog : ITipLog
        {
            public readonly List<string> Lines = new List<string>();
            public void SendTip(Log.Leaver p0, string p1) { lock (Lines) Lines.Add(p0 + ": " + p1); }
            public override string ToString() { lock (Lines) return string.Join("\n", Lines); }
        }

        public CaliAdjustRestTests()
        {
            // Port 0 lets the server pick its own port, which is read back through _server.Port.
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8 });
            _server = new Server(settings);
            _server.Start();
            _dmm = new Dmm(_server);
            _dmm.Start(0);
            _client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
            _listClient = new List<Client> { _client };
            var watch = Stopwatch.StartNew();
            // Polls every 20 ms until the client reports all 8 channels and fails after 20 s, so
            // no test starts before the device is visible.
            while (_client.LookForChls(Plus, 1).Count != 8)
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "channels");
                Thread.Sleep(20);
            }
            _config.CalTypeDefault = false;
            _config.PrecisDefault = false;
            _config.VoltOutputWaitTime = 50;
            _config.ChlSwitchWaitTime = 10;
            // nCranialCount stays 0 here; the refused K/B test raises it to 1 and then expects a
            // cali_count of 2 on its rows.
            _config.nCranialCount = 0;
            _config.voltagePrecisRange = 0.001;
            // The current test also checks its final errors against currentPrecisRange, 0.0005.
            _config.currentPrecisRange = 0.0005;
            _caliFunction = new CaliFunction(_listClient, 1);
        }

        public void Dispose()
        {
            _client.Dispose();
            _dmm.Stop();
            _server.Stop();
        }

        /// <summary>
        /// Fixes the board to box type Cail_Profesional with one voltage period and one current
        /// period, and sets the first range's upper bounds to 5.0 and 1.0.
        /// </summary>
        CailBox Board()
        {
            CailBox box = _client.GetCailBox(Plus, 1, 0);
            box.boxType = CailEnum.BoxType.Cail_Profesional;
            box.CVRangeHigh[0] = 5.0;
            box.CCRangeHigh[0] = 1.0;
            box.VoltPeriodNumber = 1;
            box.CurrPeriodNumber = 1;
            return box;
        }

        /// <summary>
        /// Runs the whole adjust on the given channels, reaching the meter over a socket at the
        /// DMM's port; the tests read its rows right after it returns.
        /// </summary>
        EquipAdjust Adjust(List<CaliChannel> chls)
        {
            var adjust = new EquipAdjust(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log);
            adjust.StartEquipAdjust(chls, new Dictionary<string, CailBox>(), new CailBox { conMultIP = "127.0.0.1::" + _dmm.Port + "::SOCKET" });
            return adjust;
        }

        /// <summary>channel charges at 0.5 A (100 nA codes): (sample - real, real - 0.5 A)</summary>
        Tuple<double, double> CurrErrors(CailBox box, int chlID)
        {
            Assert.True(_caliFunction.ChlStartCali(box, chlID), "enter calibration\n" + _log);
            Assert.True(_caliFunction.SetCCInstruction(box, chlID, 0, 5000000), "0.5 A");
            CailMessage msg;
            Assert.True(_caliFunction.GetChlSample(box, chlID, out msg), "sample");
            double real, v;
            // The server's lock is held while the probed actual values are read. The current is
            // then scaled by CurrLsb into amperes so it can be compared with 0.5.
            lock (_server.Lock)
            {
                Calibration.Probed.Actual(out v, out real);
                real *= ChlCali.CurrLsb;
            }
            // Shutting the channel and ending calibration leave it idle for the next step, which
            // enters calibration again.
            Assert.True(_caliFunction.ChlShut(box, chlID));
            Assert.True(_caliFunction.ChlEndCali(box, chlID));
            return Tuple.Create(msg.CurrValue - real, real - 0.5);
        }

        [Fact]
        public void Current_adjust_converges_with_every_KB_written()
        {
            _config.CaliTypeSel = new CaliTypeSelect { bCV = false, bDV = false, bCC = true, bDC = false };
            _config.listEquipAdjustNeedCaliRange.Add(1);
            CailBox box = Board();
            var chl = _client.GetCailChannel(box, 0);
            var before = CurrErrors(box, chl.ChlID);
            // Without a starting error beyond 0.0005, the later accuracy checks would say nothing
            // about the adjust.
            Assert.True(Math.Abs(before.Item1) > 0.0005 || Math.Abs(before.Item2) > 0.0005, "the stand-in channel starts with an error of its own");

            var adjust = Adjust(new List<CaliChannel> { chl });

            string text = string.Join("\n", adjust.listCaliGridDate.Select(d => d.caliChl + " " + d.loc + " set " + d.SetValue + " show " + d.ShowValue + " meter " + d.MeterValue)) + "\n" + _log;
            // Exactly two rows are expected and none may be flagged as an error; the joined rows
            // and the log form the failure message.
            Assert.True(adjust.listCaliGridDate.Count == 2 && !adjust.listCaliGridDate.Any(d => d.bError), text);
            // No tip may mention the kb value, which is how this test checks that every K/B was
            // written.
            Assert.DoesNotContain(_log.Lines, l => l.Contains("kb value"));
            var after = CurrErrors(box, chl.ChlID);
            // The sampling error and the output error must both now be under currentPrecisRange.
            Assert.True(Math.Abs(after.Item1) < _config.currentPrecisRange, "sampling within accuracy: " + after.Item1 + "\n" + text);
            Assert.True(Math.Abs(after.Item2) < _config.currentPrecisRange, "output within accuracy: " + after.Item2 + "\n" + text);
        }

        [Fact]
        public void Discharge_current_adjust_passes_its_accuracy_check()
        {
            // Only discharge current is selected, for both the adjust and the accuracy check, and
            // range 1 is listed for each.
            _config.CaliTypeSel = new CaliTypeSelect { bCV = false, bDV = false, bCC = false, bDC = true };
            _config.PrecTypeSel = new CaliTypeSelect { bCV = false, bDV = false, bCC = false, bDC = true };
            _config.listEquipAdjustNeedCaliRange.Add(1);
            _config.listCaliAccuNeedCaliRange.Add(1);
            CailBox box = Board();
            var chl = _client.GetCailChannel(box, 0);
            var adjust = Adjust(new List<CaliChannel> { chl });
            string text = string.Join("\n", adjust.listCaliGridDate.Select(d => d.loc + " set " + d.SetValue + " show " + d.ShowValue + " meter " + d.MeterValue + " " + d.err_code)) + "\n" + _log;
            Assert.True(adjust.listCaliGridDate.Count == 2 && !adjust.listCaliGridDate.Any(d => d.bError || d.err_code != 0), text);

            // the accuracy check as the calibration window runs it on an energy-storage board
            box.boxType = CailEnum.BoxType.Energe;
            // With an energy-storage box type and Normal auto mode, CaliAccu runs its precision
            // check on the adjusted channel through the same DMM.
            _config.autoCaliMode = NwCaliEnum.AutoCaliMode.Normal;
            var accu = new CaliAccu(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log);
            accu.StartPrecisCali(new List<CaliChannel> { chl }, new Dictionary<string, CailBox>(), new CailBox { conMultIP = "127.0.0.1::" + _dmm.Port + "::SOCKET" });
            var points = accu.listCaliGridDate;
            text = string.Join("\n", points.Select(d => d.byCaliType + " set " + d.SetValue + " show " + d.ShowValue + " meter " + d.MeterValue + " " + d.strErr)) + "\n" + text;
            // At least one point must be measured, and every point must be of type DC with no
            // error.
            Assert.True(points.Count > 0 && points.All(d => d.byCaliType == CaliType.DC && !d.bError), text);
        }

        [Fact]
        public void A_refused_KB_marks_its_rows_failed_and_is_retested()
        {
            // CV's one segment has its low and high point at 50 %: CalculateKB refuses the K/B, in the retest round too
            _config.CaliTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = false, bDC = false };
            _config.CaliSegmGather_1.Add(new CaliSegmParamValue { SegmID = 1, Low = 50, High = 50 });
            // One retest round is allowed, so each row ends with a cali_count of 2 while still
            // failed.
            _config.nCranialCount = 1;
            var adjust = Adjust(new List<CaliChannel> { _client.GetCailChannel(Board(), 0) });
            string text = string.Join("\n", adjust.listCaliGridDate.Select(d => d.loc + " " + d.bError + " " + d.cali_count + " " + d.strErr)) + "\n" + _log;
            Assert.True(adjust.listCaliGridDate.Count == 2 && adjust.listCaliGridDate.All(d => d.bError && d.cali_count == 2), text);
        }

        [Fact]
        public void Board_base_info_gives_the_box_type()
        {
            // Setting Reserve first means the Main asserted below can only come from
            // GetBoxBaseInfo.
            CailBox box = _client.GetCailBox(Plus, 1, 0);
            box.boxType = CailEnum.BoxType.Reserve;
            Assert.True(_caliFunction.GetBoxBaseInfo(box), "base info");
            Assert.Equal(CailEnum.BoxType.Main, box.boxType);
        }

        [Fact]
        public void Adjust_export_holds_the_adjusted_segments()
        {
            _config.CaliTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = false, bDC = false };
            CailBox box = Board();
            // Channels 0 and 1 are both adjusted, so the export must hold a line for each.
            var adjust = Adjust(new List<CaliChannel> { _client.GetCailChannel(box, 0), _client.GetCailChannel(box, 1) });

            // A GUID in the name keeps runs apart, and the finally block deletes the file even if
            // an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "caliadjust_" + Guid.NewGuid().ToString("N") + ".csv");
            string err;
            try
            {
                // err carries the reason for a failed export and is shown together with the log if
                // the export returns false.
                Assert.True(adjust.ExportCaliDate(path, CailEnum.eExportType.DevCoefficient, out err), err + "\n" + _log);
                string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
                // Each of the two identifiers must appear on exactly one line, so no channel is
                // missing or written twice.
                Assert.True(lines.Count(l => l.Contains("127.0.0.1-1-1")) == 1 && lines.Count(l => l.Contains("127.0.0.1-1-2")) == 1, string.Join("\n", lines));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
