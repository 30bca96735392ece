// The calibration engine (022_DorveMex) against the stand-in device server, its DMM and its JY-951 temperature
// calibrator on loopback, through the engine's own classes as the calibration window creates them.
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
    /// Each test gets a new instance, so the constructor builds a fresh server, DMM and client and
    /// Dispose stops them. Tests can change _config without affecting one another. Files under the
    /// config directory do outlive a test, so each upload test records a different time and expects
    /// its own file.
    /// </summary>
    public class CaliEngineTests : IDisposable
    {
        /// <summary>
        /// Both server devices use this type, and every lookup (LookForChls, GetCailBox) passes it.
        /// Changing it changes which devices every test addresses.
        /// </summary>
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Dmm _dmm;
        readonly Client _client;
        /// <summary>
        /// The engine classes take a list of clients. A test that needs a separate session builds
        /// its own list over its own client, as the later-session test does.
        /// </summary>
        readonly List<Client> _listClient;
        readonly CaliSystemConfig _config = new CaliSystemConfig();
        /// <summary>
        /// Collects every tip the engine sends and is appended to assertion messages, so a failure
        /// shows the engine's trace.
        /// </summary>
        readonly TipLog _log = new TipLog();
        readonly CaliFunction _caliFunction;

        /// <summary>
        /// SendTip and ToString take the same lock on Lines, so adding a tip and joining the lines
        /// for a message never run at the same time.
        /// </summary>
        class TipLog : ITipLog
        {
            public readonly List<string> Lines = new List<string>();
            /// <summary>
            /// Runs after the line is stored and outside the lock, and gets only the message text
            /// without the level. A test replaces it to react to one particular tip as it arrives.
            /// </summary>
            public Action<string> OnTip = line => { };
            public void SendTip(Log.Leaver p0, string p1) { lock (Lines) Lines.Add(p0 + ": " + p1); OnTip(p1); }
            public override string ToString() { lock (Lines) return string.Join("\n", Lines); }
        }

        public CaliEngineTests()
        {
            // Port 0 lets the server take a free port. The port actually used is read back from
            // _server.Port when the client and the meter connection string are built.
            var settings = new Settings { Port = 0, RtInterval = 200 };
            // Device 1 has 8 channels and device 2 has 16. The wait loops compare against exactly
            // these counts, so they must change together.
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8 });
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 2, Channels = 16 });
            _server = new Server(settings);
            _server.Start();
            // The DMM is built on the server, and Errors compares its Read with the channel's 3.5
            // V output, so it reads what the server's channels put out.
            _dmm = new Dmm(_server);
            _dmm.Start(0);
            _client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
            _listClient = new List<Client> { _client };
            var watch = Stopwatch.StartNew();
            // Channels are reported after the client connects. This waits up to 20 s for all 8
            // channels of device 1 before any test asks for its boards or channels.
            while (_client.LookForChls(Plus, 1).Count != 8)
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "channels");
                Thread.Sleep(20);
            }
            // With the defaults off, only the voltage selection (bCV) is enabled for both adjust
            // and accuracy runs. The temperature test replaces PrecTypeSel with its own selection.
            _config.CalTypeDefault = false;
            _config.CaliTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = false, bDC = false };
            _config.PrecisDefault = false;
            _config.PrecTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = false, bDC = false };
            // Short waits keep each engine run quick.
            _config.VoltOutputWaitTime = 50;
            _config.ChlSwitchWaitTime = 10;
            _config.nCranialCount = 0;
            // This 1 mV bound is what the asserts check errors against. The first test's
            // pre-adjust check uses the same 0.001 literally, so the two must stay in step.
            _config.voltagePrecisRange = 0.001;
            // Shared by the engine objects each test builds on the shared client. A test with a
            // client of its own builds a CaliFunction over that client's list instead.
            _caliFunction = new CaliFunction(_listClient, 1);
        }

        public void Dispose()
        {
            // Stops in the reverse of the start order: client, then DMM, then server.
            _client.Dispose();
            _dmm.Stop();
            _server.Stop();
        }

        /// <summary>the device's first board as the calibration window sets it up: a standard-meter box, one 5 V range, one segment</summary>
        CailBox Board(Client client = null)
        {
            // Board 0 of device 1, taken from the given client or, by default, the shared one.
            CailBox box = (client ?? _client).GetCailBox(Plus, 1, 0);
            box.boxType = CailEnum.BoxType.Cail_Profesional;
            // The 3.5 V point in Errors lies inside this single 5 V range.
            box.CVRangeHigh[0] = 5.0;
            box.VoltPeriodNumber = 1;
            return box;
        }

        CailBox Meter()
        {
            // Only the connection string is set: loopback, the DMM's port and SOCKET, joined by
            // double colons. The engine reaches the DMM through it.
            return new CailBox { conMultIP = "127.0.0.1::" + _dmm.Port + "::SOCKET" };
        }

        /// <summary>channel outputs 3.5 V: (sample - meter, meter - 3.5 V)</summary>
        Tuple<double, double> Errors(CailBox box, int chlID)
        {
            // The steps go in this order: enter calibration, set the output, sample, read the
            // meter, shut the channel, end calibration. Each step is asserted with its own
            // message, so a failure names the step. Ending calibration before returning leaves the
            // channel as it was found.
            Assert.True(_caliFunction.ChlStartCali(box, chlID), "enter calibration\n" + _log);
            // Labelled 3.5 V, so the set value is in units of 0.1 mV: 3.5 × 10000 = 35000.
            Assert.True(_caliFunction.SetCVInstruction(box, chlID, 0, 35000), "3.5 V");
            CailMessage msg;
            Assert.True(_caliFunction.GetChlSample(box, chlID, out msg), "sample");
            double meter = _dmm.Read();
            Assert.True(_caliFunction.ChlShut(box, chlID));
            Assert.True(_caliFunction.ChlEndCali(box, chlID));
            // Example: a sample of 3.5012 and a meter reading of 3.5003 give (0.0009, 0.0003). The
            // first value is the sampling error and the second is the output error.
            return Tuple.Create(msg.VolValue - meter, meter - 3.5);
        }

        [Fact]
        public void Adjust_of_two_channels_writes_KB_that_bring_them_within_accuracy()
        {
            CailBox box = Board();
            // Indexes 0 and 1 give channels with ChlID 1 and 2. Errors and the later checks use
            // the ChlID, not the index.
            var chls = new List<CaliChannel> { _client.GetCailChannel(box, 0), _client.GetCailChannel(box, 1) };
            foreach (CaliChannel c in chls)
            {
                var before = Errors(box, c.ChlID);
                // At least one error must exceed 1 mV before the adjust. Otherwise the later
                // in-bound checks would prove nothing.
                Assert.True(Math.Abs(before.Item1) > 0.001 || Math.Abs(before.Item2) > 0.001, "the stand-in channel starts with an error of its own");
            }

            // A new multimeter object is given the same config, CaliFunction and log as the
            // adjust.
            var adjust = new EquipAdjust(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log);
            // There are no tools. Meter() supplies the DMM connection.
            adjust.StartEquipAdjust(chls, new Dictionary<string, CailBox>(), Meter());

            string points = string.Join("\n", adjust.listCaliGridDate.Select(d => d.caliChl + " " + d.loc + " set " + d.SetValue + " show " + d.ShowValue + " meter " + d.MeterValue));
            // The distinct channels among the grid rows must equal chls in order, so both channels
            // were adjusted and no other channel was.
            Assert.True(chls.Select(c => c.ToString()).SequenceEqual(adjust.listCaliGridDate.Select(d => d.caliChl.ToString()).Distinct()), "both channels adjusted\n" + _log);
            Assert.False(adjust.listCaliGridDate.Any(d => d.bError), points + "\n" + _log);
            foreach (CaliChannel c in chls)
            {
                // After the adjust, both the sampling and the output errors must be under the
                // bound.
                var after = Errors(box, c.ChlID);
                Assert.True(Math.Abs(after.Item1) < _config.voltagePrecisRange, "sampling within accuracy: " + after.Item1 + "\n" + _log);
                Assert.True(Math.Abs(after.Item2) < _config.voltagePrecisRange, "output within accuracy: " + after.Item2);
            }
        }
    
        [Fact]
        public void A_later_sessions_adjust_of_an_adjusted_channel_keeps_it_within_accuracy()
        {
            // The first session adjusts channel 0 through the shared client and writes its K/B.
            new EquipAdjust(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log)
                .StartEquipAdjust(new List<CaliChannel> { _client.GetCailChannel(Board(), 0) }, new Dictionary<string, CailBox>(), Meter());

            // a later session: a client of its own, which has neither written nor read the board's K/B
            var client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
            try
            {
                var watch = Stopwatch.StartNew();
                // The new client discovers channels on its own, so it needs the same wait as the
                // constructor.
                while (client.LookForChls(Plus, 1).Count != 8)
                {
                    Assert.True(watch.ElapsedMilliseconds < 20000, "channels");
                    Thread.Sleep(20);
                }
                var listClient = new List<Client> { client };
                // Its own CaliFunction over its own list, so nothing of the shared client's state
                // is used.
                var caliFunction = new CaliFunction(listClient, 1);
                var adjust = new EquipAdjust(listClient, _config, 1, caliFunction, new MultKeySight_34461A_New(_config, caliFunction, _log), _log);
                // Board(client) takes the board from the new client, not the shared one.
                adjust.StartEquipAdjust(new List<CaliChannel> { client.GetCailChannel(Board(client), 0) }, new Dictionary<string, CailBox>(), Meter());
                // The single channel must give exactly two grid rows, with none flagged.
                Assert.True(adjust.listCaliGridDate.Count == 2 && !adjust.listCaliGridDate.Any(d => d.bError), _log.ToString());
            }
            finally
            {
                // Disposed in finally, so a failed assert still closes the second connection.
                client.Dispose();
            }
            // Measured back on the shared client. ChlID 1 is the channel at index 0 that both
            // sessions adjusted.
            var after = Errors(Board(), 1);
            Assert.True(Math.Abs(after.Item1) < _config.voltagePrecisRange && Math.Abs(after.Item2) < _config.voltagePrecisRange, after + "\n" + _log);
        }

        [Fact]
        public void Accuracy_check_flags_the_channel_whose_KB_is_wrong()
        {
            CailBox box = Board();
            var chls = new List<CaliChannel> { _client.GetCailChannel(box, 0), _client.GetCailChannel(box, 1) };
            // Both channels are adjusted first, so both start within accuracy before channel 2 is
            // spoilt.
            new EquipAdjust(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log)
                .StartEquipAdjust(chls, new Dictionary<string, CailBox>(), Meter());

            // channel 2's sampling K/B is spoilt: K 1.002 (7 mV at 3.5 V)
            var kb = new Common.Cail.Calculate.KBValue { lAD_K = 1002000, lAD_B = 0, lDA_K = Common.Cail.Calculate.KBValue.KScale };
            string err;
            Assert.True(_caliFunction.ChlStartCali(box, 2));
            // Written inside a start/end calibration bracket, as Errors does. err becomes the
            // assertion message.
            Assert.True(_caliFunction.SetCurrRangeChlCaliData(box, 2, 0, 0, kb, (byte)CailEnum.StepADType.ChgVolAD, (byte)CailEnum.StepADType.ChgVolSet, false, out err, false), err);
            Assert.True(_caliFunction.ChlEndCali(box, 2));

            // the accuracy check as the calibration window runs it on an energy-storage board
            box.boxType = CailEnum.BoxType.Energe;
            _config.autoCaliMode = NwCaliEnum.AutoCaliMode.Normal;
            var accu = new CaliAccu(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log);
            accu.StartPrecisCali(chls, new Dictionary<string, CailBox>(), Meter());

            var points = accu.listCaliGridDate;
            string text = string.Join("\n", points.Select(d => d.caliChl + " set " + d.SetValue + " show " + d.ShowValue + " meter " + d.MeterValue + " " + d.strErr)) + "\n" + _log;
            // Channel 1 gets one row per default accuracy proportion, and none of them is flagged.
            Assert.True(points.Count(d => d.caliChl.ChlID == 1) == CaliPeriod.DefaultPrecProportions.Length, text);
            Assert.True(points.Where(d => d.caliChl.ChlID == 1).All(d => !d.bError), text);
            // The spoilt error is 0.002 × set value. It reaches 1 mV at 0.5 V, so only rows above
            // 1 V are required to be flagged, which leaves a margin.
            Assert.True(points.Where(d => d.caliChl.ChlID == 2 && d.SetValue > 1).All(d => d.bError), text);
        }
    
        [Fact]
        public void Accuracy_point_passes_when_its_retried_reading_is_within_limit()
        {
            // the first point's first reading is 0.1 V off (a sampling offset that is gone before the sampler's retry)
            CailBox box = Board();
            box.boxType = CailEnum.BoxType.Energe;
            _config.autoCaliMode = NwCaliEnum.AutoCaliMode.Normal;
            // The bound is widened to 50 mV and the retest wait set to 3 s. The 0.1 V offset fails
            // the first reading, and the retry comes after the offset is gone.
            _config.voltagePrecisRange = 0.05;
            _config.RetestWaitTimeInter = 3000;
            // This key selects the ChgVolAD entry in the channel's K/B table.
            var key = Tuple.Create((byte)CailEnum.StepADType.ChgVolAD, (byte)0, (byte)0);
            // Reacts only to the stabilization tip of point P1. It inserts the offset into the
            // table of Calibration.Probed under the server lock, and a pool thread removes it 1.5
            // s later. 1.5 s is less than the 3 s retest wait, so the retry reads without the
            // offset.
            _log.OnTip = line =>
            {
                if (!line.Contains(" P1 ") || !line.Contains("stabilization"))
                    return;
                ChlCali chl;
                lock (_server.Lock)
                    (chl = Calibration.Probed).Table[key] = new ChlCali.KB { B = 1000 };
                // chl is captured, so the removal hits the same table even if Probed changes in
                // the meantime.
                ThreadPool.QueueUserWorkItem(o => { Thread.Sleep(1500); lock (_server.Lock) chl.Table.Remove(key); });
            };
            var accu = new CaliAccu(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log);
            accu.StartPrecisCali(new List<CaliChannel> { _client.GetCailChannel(box, 0) }, new Dictionary<string, CailBox>(), Meter());
            var points = accu.listCaliGridDate;
            string text = string.Join("\n", points.Select(d => d.caliChl + " set " + d.SetValue + " show " + d.ShowValue + " meter " + d.MeterValue + " " + d.strErr)) + "\n" + _log;
            // Every default point must end with a row, and none may be flagged after its retry.
            Assert.True(points.Count == CaliPeriod.DefaultPrecProportions.Length && points.All(d => !d.bError), text);
        }

        [Fact]
        public void Line_sequence_of_two_voltage_boxes_with_the_low_range_tool_frees_every_channel()
        {
            var watch = Stopwatch.StartNew();
            // The constructor waits only for device 1, so this waits for device 2's 16 channels.
            while (_client.LookForChls(Plus, 2).Count != 16)
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "channels");
                Thread.Sleep(20);
            }
            // channels 1 and 2 of two voltage boxes; the 1.6 low-range tool's current range is below the boxes', so each test stops there
            var tool = new CailBox { RangeType = CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ };
            // The tool's current range of 1 is below the boxes' 10.
            tool.CCRangeHigh[0] = 1;
            var chls = new List<CaliChannel>();
            var tools = new Dictionary<string, CailBox>();
            foreach (ushort dev in new ushort[] { 1, 2 })
            {
                CailBox box = _client.GetCailBox(Plus, dev, 0);
                box.boxType = CailEnum.BoxType.VOLT;
                box.CCRangeHigh[0] = 10;
                foreach (int i in new[] { 0, 1 })
                {
                    CaliChannel c = _client.GetCailChannel(box, i);
                    chls.Add(c);
                    // Every channel maps to the same tool object and to tool channel 1, keyed by
                    // the channel's string.
                    tools[c.ToString()] = tool;
                    _config.dicDevChlAndToolChlMap[c.ToString()] = 1;
                }
            }
            _config.autoCaliMode = NwCaliEnum.AutoCaliMode.CaliModeXwj_8800;
            // without and with a current box whose channels pair with the voltage channels
            CailBox di = _client.GetCailBox(Plus, 2, 1);
            di.boxType = CailEnum.BoxType.CURR;
            foreach (bool aux in new[] { false, true })
            {
                List<CaliChannel> list = aux ? chls.Concat(Enumerable.Range(0, 4).Select(i => _client.GetCailChannel(di, i))).ToList() : chls;
                string err = string.Empty;
                // err comes back by ref and goes into the failure message.
                new LineSequence2(_listClient, _config, _caliFunction, _log).StartLine(list, tools, ref err);

                // the engine has released every channel it occupied
                Assert.True(list.All(c => !c.IsOccupy), aux + " " + string.Join(",", list.Where(c => c.IsOccupy)) + " " + err + "\n" + _log);
            }
        }

        [Fact]
        public void KB_upload_with_no_server_leaves_its_offline_file()
        {
            // the time of the last successful upload, which names the offline file (as the uploader records it)
            string stamp = new DateTime(2026, 1, 2, 3, 4, 5).ToString();
            // The expected file name below is this time written as digits after CaliKBData.
            CaliKBValue_Upload.WriteIni_GetCaliTaskID("KBValueTime", stamp);
            string dir = Path.Combine(Common.BTS.ConfigDir(), "CaliUpFailedKBValue");
            string file = Path.Combine(dir, "CaliKBData20260102030405.ini");

            var upload = new CaliKBValue_Upload(_log);
            var kb = new Common.Cail.Calculate.KBValue { ZwjIP = "127.0.0.1", Devid = 1, Chlid = 2, byCaliType = CaliType.CV, lAD_K = 1001000, lAD_B = -12 };
            kb.dicCaliTaskID["127.0.0.1_1"] = 77;
            upload.AddUploadKBValue(kb);
            // A background thread, so an upload loop that is still running does not keep the
            // process alive.
            var thread = new Thread(upload.RunThreadUploadKBValue) { IsBackground = true };
            thread.Start();
            try
            {
                var watch = Stopwatch.StartNew();
                // Polls up to 30 s for the file, then waits 200 ms more before reading, giving the
                // writer time to finish.
                while (!File.Exists(file))
                {
                    Assert.True(watch.ElapsedMilliseconds < 30000, "offline file " + file + "\n" + _log);
                    Thread.Sleep(100);
                }
                Thread.Sleep(200);
                List<string> queued = Serializer.DeserializeBinary<List<string>>(file, System.Text.Encoding.UTF8, "test");
                // The queued entries are JSON strings. The task ID and AD_K value set above must
                // appear in one of them.
                Assert.Contains(queued, q => q.Contains("\"task_id\":77") && q.Contains("\"AD_K_value\":1001000"));
            }
            finally
            {
                // Abort ends the upload loop once the check is done or has failed.
                thread.Abort();
            }
        }
    
        [Fact]
        public void Temperature_calibration_reads_the_calibrators_value()
        {
            var calibrator = new TempCalibrator(_server);
            // Port 0 again. The engine gets the actual port through TempCalibratorPort.
            calibrator.Start(0);
            try
            {
                CailBox box = Board();
                box.boxType = CailEnum.BoxType.Reserve;
                // Both custom points, 30 and 45.5, lie inside the range from -20 to 100.
                box.TempRangeHigh[0] = 100;
                box.TempRangeLow[0] = -20;
                _config.autoCaliMode = NwCaliEnum.AutoCaliMode.Normal;
                // Only the auxiliary temperature selection is enabled, so only the custom
                // temperature points are run.
                _config.PrecTypeSel = new CaliTypeSelect { bCV = false, bDV = false, bCC = false, bDC = false, bAuxTemp = true };
                _config.precisionSelectType = CailEnum.SelectType.Custom;
                foreach (double t in new[] { 30.0, 45.5 })
                    _config.listPrecisionPointCustom.Add(new PrecisionPoint { CaliStepType = CaliType.eStepType.CaliTemper, IsSelect = true, nRangeID = 1, dValue = t });
                _config.TempCalibratorPort = calibrator.Port;
                _config.RetestWaitTimeInter = 100;

                var accu = new CaliAccu(_listClient, _config, 1, _caliFunction, new MultKeySight_34461A_New(_config, _caliFunction, _log), _log);
                accu.IsTempcali = true;
                // Only the host is given. The port comes from the config.
                accu.Tempbox = new CailBox { conTempIP = "127.0.0.1" };
                accu.StartPrecisCali(new List<CaliChannel> { _client.GetCailChannel(box, 0) }, new Dictionary<string, CailBox>(), Meter());

                var points = accu.listCaliGridDate;
                string text = string.Join("\n", points.Select(d => d.caliChl + " set " + d.SetValue + " show " + d.ShowValue + " " + d.strErr)) + "\n" + _log;
                // One row per custom point, in the order they were listed.
                Assert.True(new[] { 30.0, 45.5 }.SequenceEqual(points.Select(d => d.SetValue)), text);
                Assert.True(points.All(d => Math.Abs(d.ShowValue - d.SetValue) < 0.01 && !d.bError), text);
                // The probe type the calibrator received must equal the command byte for Pt100.
                Assert.Equal((int)TempmeterEnumProbe(), calibrator.Probe);
            }
            finally
            {
                calibrator.Stop();
            }
        }

        static byte TempmeterEnumProbe()
        {
            // GetCmd turns the element type into the byte the calibrator is sent.
            return DorveMex.TempmeterEnum.GetCmd(DorveMex.TempmeterEnum.TempComponentTypes.ThermalResistor_Pt100);
        }

        [Fact]
        public void KB_upload_with_no_server_keeps_every_devices_values_offline()
        {
            CaliKBValue_Upload.WriteIni_GetCaliTaskID("KBValueTime", new DateTime(2026, 1, 2, 3, 4, 6).ToString());
            string file = Path.Combine(Common.BTS.ConfigDir(), "CaliUpFailedKBValue", "CaliKBData20260102030406.ini");
            // Removing an earlier run's file keeps a leftover file from passing the check.
            if (File.Exists(file)) File.Delete(file);
            var batch = new List<Common.Cail.Calculate.KBValue>();
            foreach (ushort dev in new ushort[] { 1, 2 })
            {
                var kb = new Common.Cail.Calculate.KBValue { ZwjIP = "127.0.0.1", Devid = dev, Chlid = 1, byCaliType = CaliType.CV };
                // Task IDs are keyed by the host and the device, so each device carries its own
                // ID: 81 and 82.
                kb.dicCaliTaskID["127.0.0.1_" + dev] = 80 + dev;
                batch.Add(kb);
            }
            // Called directly rather than on a thread, so the file is read right after the call.
            new CaliKBValue_Upload(_log).KBValue_Upload(batch);
            // A null result is treated as empty, so the assert reports the queued lines instead of
            // throwing.
            List<string> queued = Serializer.DeserializeBinary<List<string>>(file, System.Text.Encoding.UTF8, "test") ?? new List<string>();
            Assert.True(queued.Any(q => q.Contains("\"task_id\":81")) && queued.Any(q => q.Contains("\"task_id\":82")), string.Join("\n", queued) + "\n" + _log);
        }

        [Fact]
        public void RT_data_upload_with_no_server_keeps_every_devices_rows_offline()
        {
            CaliRTData_Upload.WriteIni_GetCaliTaskID("RTDataTime", new DateTime(2026, 1, 2, 3, 4, 7).ToString());
            string file = Path.Combine(Common.BTS.ConfigDir(), "CaliUpFailedData", "CaliRTData20260102030407.ini");
            if (File.Exists(file)) File.Delete(file);
            var batch = new List<CaliGridDate>();
            foreach (ushort dev in new ushort[] { 1, 2 })
            {
                var box = new CailBox(Plus, dev, 0, new Device());
                // Here the key is "_" plus the device number, without a host part, giving IDs 91
                // and 92.
                box.dicCaliTaskID["_" + dev] = 90 + dev;
                batch.Add(new CaliGridDate { caliChl = new CaliChannel(box, 0), byCaliType = CaliType.CV, SetValue = 3.5, dRangeVal = 5 });
            }
            // Passed by ref and starting empty.
            var dicSeqId = new Dictionary<long, short>();
            new CaliRTData_Upload(_log).RTData_Upload(batch, ref dicSeqId);
            List<string> queued = Serializer.DeserializeBinary<List<string>>(file, System.Text.Encoding.UTF8, "test") ?? new List<string>();
            Assert.True(queued.Any(q => q.Contains("\"task_id\":91")) && queued.Any(q => q.Contains("\"task_id\":92")), string.Join("\n", queued) + "\n" + _log);
        }

        [Fact]
        public void RT_data_upload_before_any_success_keeps_its_rows_offline()
        {
            // no upload has succeeded yet, so no time of the last success is recorded
            CaliRTData_Upload.WriteIni_GetCaliTaskID("RTDataTime", "");
            string file = Path.Combine(Common.BTS.ConfigDir(), "CaliUpFailedData", "CaliRTData00010101000000.ini");
            if (File.Exists(file)) File.Delete(file);
            // Device 3 is not on the server. The box is built from a new Device, so the upload has
            // only the task ID to go on.
            var box = new CailBox(Plus, 3, 0, new Device());
            box.dicCaliTaskID["_3"] = 93;
            var batch = new List<CaliGridDate> { new CaliGridDate { caliChl = new CaliChannel(box, 0), byCaliType = CaliType.CV, SetValue = 3.5, dRangeVal = 5 } };
            var dicSeqId = new Dictionary<long, short>();
            new CaliRTData_Upload(_log).RTData_Upload(batch, ref dicSeqId);
            List<string> queued = Serializer.DeserializeBinary<List<string>>(file, System.Text.Encoding.UTF8, "test") ?? new List<string>();
            Assert.True(queued.Any(q => q.Contains("\"task_id\":93")), string.Join("\n", queued) + "\n" + _log);
        }

        [Fact]
        public void Temp_calibrator_gets_the_set_value_in_hundredths()
        {
            var calibrator = new TempCalibrator(_server);
            calibrator.Start(0);
            // Connects over loopback to the calibrator's port.
            var meter = new DorveMex.TempCalibratorJY_951("127.0.0.1", calibrator.Port);
            try
            {
                Assert.True(meter.Connect());
                Assert.True(meter.SetTempValue(37.8, DorveMex.TempmeterEnum.OutputTypes.RTD, DorveMex.TempmeterEnum.TempComponentTypes.ThermalResistor_Pt100, 1, false));
                var watch = Stopwatch.StartNew();
                // Waits up to 5 s while the server's auxiliary temperature still reads 25, until
                // the set value arrives.
                while (Calibration.AuxTemperature == 25 && watch.ElapsedMilliseconds < 5000)
                    Thread.Sleep(10);
                // The value is sent in hundredths, 37.8 × 100 = 3780, and must come back as 37.8
                // to six places.
                Assert.Equal(37.8, Calibration.AuxTemperature, 6);
            }
            finally
            {
                // The meter is disconnected before the calibrator stops.
                meter.Disconnect();
                calibrator.Stop();
            }
        }
    }
}
