// A short test on the stand-in device server (stubs/DeviceServer): the server records the channel's
// data file and its rows in the device server's MariaDB (db/schema.sql), and the client's own download
// task (BTSDALib.Download.DownloadTaskItem, as the download window runs it) fetches the file, which
// Common.Ndc.NdcFile reads back.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Common;
using Common.Ndc;
using Common.Version;
using DeviceServer;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class TestDataDownloadTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "TestDataDownloadTests" + Guid.NewGuid().ToString("N"));
        readonly Server _server;
        readonly Client _client;

        public TestDataDownloadTests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200, DataDir = Path.Combine(_dir, "server") };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8 });
            _server = new Server(settings);
            _server.Start();
            MySqlHelper.DbName = "bts63";
            _client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
        }

        public void Dispose()
        {
            _client.Dispose();
            _server.Stop();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        static StepItem Item(StepType.type type, int id)
        {
            var item = new StepItem(type) { StepID = id };
            item.Limit.limitCurr = "2000";
            item.Limit.limitTime = "2000";
            return item;
        }

        [Fact]
        public void A_short_tests_data_file_downloads_and_reads_back_its_records()
        {
            WaitFor(() => _client.LookForChl(Plus, 1, 0, 3) != null, "channel 3");
            Channel chl = _client.LookForChl(Plus, 1, 0, 3);
            chl.Barcode = chl.StartRemark = chl.StartLongRemark = chl.BdmsBarcode = string.Empty;
            chl.BatteryMass = "0";
            var step = new Step { GUID = Guid.NewGuid(), StartStepID = 1, TestName = "TestDataDownloadTests", StepFileName = "TestDataDownloadTests",
                Remark = string.Empty, Creator = string.Empty, BatteryMass = "0" };
            step.ListStep.Add(Item(StepType.type.CCChg, 1));
            step.ListStep.Add(Item(StepType.type.CCDChg, 2));
            step.XmlInfo = new StepStartXmlInfo("TestDataDownloadTests", "<Step />", string.Empty);
            _client.SendStartStep(new List<Channel> { chl }, step, new SysConfigParam());
            SimChannel simChl = _server.Dev((byte)Plus, 1).Chl(3);
            WaitFor(() => simChl.Status == WorkType.type.Finish, "the two steps run to their end");
            uint testID = simChl.TestID;
            // the server ends the test at its next tick
            WaitFor(() => Common.MySql.GetCurrTestID("127.0.0.1", (byte)Plus, 1, 0, 3) == testID, "the test's row");

            var task = new BTSDALib.Download.DownloadTaskItem
            {
                SvrIP = "127.0.0.1", DeviceType = Plus, DevID = 1, UnitID = 0, ChlID = 3, TestID = testID,
                FileDirectory = Path.Combine(_dir, "client"),
            };
            task.Download();
            Assert.True(task.Status == BTSDALib.Download.DownloadStatus.type.radFinished, task.ErrCodeStr);

            using (var ndc = new NdcFile { FilePathMain = task.NdaPath })
            {
                Assert.True(ndc.OpenFile(true));
                Assert.True(ndc.DataCount() > 4);
                ulong lastTime = 0, chgStepTime = 0;
                double chgCap = 0, chgOfTotal = -1;
                var voltOfStep = new Dictionary<uint, List<double>>();
                for (uint i = 1; i <= ndc.DataCount(); i++)
                {
                    Assert.True(ndc.Seek(0, i));
                    Assert.True(ndc.TotalTime() > lastTime, "time increases");
                    lastTime = ndc.TotalTime();
                    // each record under the step that ran it: of that step's type, the charge's last one at its
                    // cut-off time with all of its capacity (the discharge's totals start from it)
                    Assert.Equal((int)(ndc.StepIndex() == 1 ? StepType.type.CCChg : StepType.type.CCDChg), ndc.StepType());
                    if (ndc.StepIndex() == 1)
                    {
                        chgStepTime = ndc.TestTime();
                        chgCap = ndc.CCap();
                    }
                    else if (chgOfTotal < 0)
                        chgOfTotal = ndc.TotalCap() - ndc.DCap();
                    if (!voltOfStep.ContainsKey(ndc.StepIndex()))
                        voltOfStep[ndc.StepIndex()] = new List<double>();
                    voltOfStep[ndc.StepIndex()].Add(ndc.Volt());
                }
                // the charge raises the voltage, the discharge lowers it
                List<double> chg = voltOfStep[1], dchg = voltOfStep[2];
                Assert.True(chg[chg.Count - 1] > chg[0] && dchg[dchg.Count - 1] < dchg[0]);
                Assert.True(chgStepTime >= 2000, "the charge's last record at its 2 s cut-off: " + chgStepTime);
                Assert.Equal(chgOfTotal, chgCap, 1e-6); // the device keeps capacities as float: equal within its precision, a record adds ~0.1
            }
        }
    }
}
