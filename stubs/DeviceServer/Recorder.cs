// Stand-in for the middle-machine (中位机) device server: the test-data recording. While a channel runs
// a step list, each tick appends one record to the test's data file in the layout Common.Ndc.NdcFile
// reads (header "NDC1", fixed little-endian records), and the test's rows go to the database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;

namespace DeviceServer
{
    public class TestRecord : IDisposable
    {
        public readonly uint TestID;
        public readonly Guid TestGuid;
        public readonly string Path;
        public uint Count { get; private set; }
        readonly BinaryWriter _writer;
        uint _lastStep, _lastCycle, _stepChg;
        float _baseChgCap, _baseDchgCap, _baseChgEng, _baseDchgEng;

        public TestRecord(string path, uint testID, Guid testGuid)
        {
            Path = path;
            TestID = testID;
            TestGuid = testGuid;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            _writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
            _writer.Write(Encoding.ASCII.GetBytes("NDC1"));
            _writer.Write(Common.Ndc.NdcFile.RECORD_LEN);
            _writer.Flush();
        }

        /// <summary>one record of the channel's present values; the step sums start again at a new step or cycle</summary>
        public void Append(SimChannel chl)
        {
            if (Count > 0 && (chl.StepID != _lastStep || chl.Cycle != _lastCycle))
            {
                _stepChg++;
                _baseChgCap = chl.ChgCap; _baseDchgCap = chl.DchgCap; _baseChgEng = chl.ChgEng; _baseDchgEng = chl.DchgEng;
            }
            _lastStep = chl.StepID;
            _lastCycle = chl.Cycle;
            _writer.Write(++Count);
            _writer.Write(chl.Cycle);
            _writer.Write(chl.StepID);
            _writer.Write(_stepChg);
            _writer.Write((int)chl.CurStepType);
            _writer.Write((byte)0);
            for (int i = 0; i < Common.Ndc.NdcFile.MAX_SUB_STEP; i++)
                _writer.Write(0u);
            _writer.Write(DateTimeOffset.Now.ToUnixTimeMilliseconds());
            _writer.Write(chl.StepTime);
            _writer.Write(chl.TotalTime);
            _writer.Write((double)chl.Voltage);
            _writer.Write((double)chl.Current);
            _writer.Write((double)(chl.ChgCap - _baseChgCap));
            _writer.Write((double)(chl.DchgCap - _baseDchgCap));
            _writer.Write((double)(chl.ChgEng - _baseChgEng));
            _writer.Write((double)(chl.DchgEng - _baseDchgEng));
            _writer.Write((double)(chl.ChgCap + chl.DchgCap));
            _writer.Write((double)(chl.ChgEng + chl.DchgEng));
            _writer.Flush();
        }

        public void Dispose()
        {
            _writer.Dispose();
        }
    }

    /// <summary>the running tests of a server: their data files (under the data folder of the settings) and DB rows</summary>
    public class Recorder
    {
        readonly Settings _settings;
        readonly Db _db;
        readonly Dictionary<SimChannel, TestRecord> _records = new Dictionary<SimChannel, TestRecord>();
        /// <summary>data files of started tests by the test's GUID (for the GUID file download)</summary>
        readonly Dictionary<Guid, string> _files = new Dictionary<Guid, string>();

        public Recorder(Settings settings, Db db)
        {
            _settings = settings;
            _db = db;
        }

        /// <summary>a test started on the channel: a new data file and its row in test</summary>
        public void Begin(SimDevice dev, SimChannel chl, Guid testGuid, string testName, string stepName)
        {
            End(dev, chl);
            string path = System.IO.Path.Combine(_settings.DataDir, string.Format("{0}-{1}-{2}-{3}-{4}.ndc", dev.DevType, dev.DevID, 0, chl.ChlID, chl.TestID));
            var rec = new TestRecord(path, chl.TestID, testGuid);
            lock (_records)
            {
                _records[chl] = rec;
                _files[testGuid] = path;
            }
            Try(() => _db.TestStarted(ValueValidate.MakeDevUid(dev.DevType, dev.DevID), 0, chl.ChlID, chl.TestID, testName, stepName, chl.StepID, testGuid.ToString(), path));
        }

        /// <summary>after each tick: a record for each running channel; a channel that stopped or finished ends its test</summary>
        public void Tick(SimDevice dev, SimChannel chl)
        {
            TestRecord rec;
            lock (_records)
                _records.TryGetValue(chl, out rec);
            if (rec == null)
                return;
            if (chl.Running)
                rec.Append(chl);
            else if (chl.Status != WorkType.type.Pause)
                End(dev, chl);
        }

        void End(SimDevice dev, SimChannel chl)
        {
            TestRecord rec;
            lock (_records)
            {
                if (!_records.TryGetValue(chl, out rec))
                    return;
                _records.Remove(chl);
            }
            rec.Dispose();
            Try(() => _db.TestEnded(ValueValidate.MakeDevUid(dev.DevType, dev.DevID), 0, chl.ChlID, rec.TestID, rec.Count));
            Console.WriteLine("device {0}-{1} channel {2}: test {3} ended, {4} records in {5}", dev.DevType, dev.DevID, chl.ChlID, rec.TestID, rec.Count, rec.Path);
        }

        /// <summary>the data file of the test with this GUID, or null</summary>
        public string FileOf(Guid testGuid)
        {
            string path;
            lock (_records)
                return _files.TryGetValue(testGuid, out path) ? path : null;
        }

        static void Try(Action act)
        {
            try { act(); }
            catch (Exception ex) { Console.WriteLine("database: {0}", ex.Message); }
        }
    }
}
