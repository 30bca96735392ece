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
        // the channel as the previous tick left it: the step it runs on, and its sums and times
        uint _curStep, _curCycle;
        int _curType;
        float _prevChgCap, _prevDchgCap, _prevChgEng, _prevDchgEng;
        ulong _prevStepTime, _prevTotal;

        public TestRecord(string path, uint testID, Guid testGuid, SimChannel chl)
        {
            Path = path;
            TestID = testID;
            TestGuid = testGuid;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            _writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
            _writer.Write(Encoding.ASCII.GetBytes("NDC1"));
            _writer.Write(Common.Ndc.NdcFile.RECORD_LEN);
            _writer.Flush();
            Keep(chl);
        }

        void Keep(SimChannel chl)
        {
            _curStep = chl.StepID;
            _curCycle = chl.Cycle;
            _curType = (int)chl.CurStepType;
            _prevChgCap = chl.ChgCap; _prevDchgCap = chl.DchgCap; _prevChgEng = chl.ChgEng; _prevDchgEng = chl.DchgEng;
            _prevStepTime = chl.StepTime;
            _prevTotal = chl.TotalTime;
        }

        /// <summary>
        /// one record of the tick's values, under the step the tick ran (a tick that finishes a step leaves the
        /// channel on the next step with step time 0); no record when no time passed (a loop or the end step).
        /// The step sums start again at a new step or cycle.
        /// </summary>
        public void Append(SimChannel chl)
        {
            if (chl.TotalTime <= _prevTotal)
            {
                Keep(chl);
                return;
            }
            // step time 0 after time passed: the tick finished the step the previous tick left the channel on
            bool finished = chl.StepTime == 0;
            ulong stepTime = finished ? _prevStepTime + (chl.TotalTime - _prevTotal) : chl.StepTime;
            if (!finished)
            {
                _curStep = chl.StepID;
                _curCycle = chl.Cycle;
                _curType = (int)chl.CurStepType;
            }
            if (Count > 0 && (_curStep != _lastStep || _curCycle != _lastCycle))
            {
                _stepChg++;
                _baseChgCap = _prevChgCap; _baseDchgCap = _prevDchgCap; _baseChgEng = _prevChgEng; _baseDchgEng = _prevDchgEng;
            }
            _lastStep = _curStep;
            _lastCycle = _curCycle;
            _writer.Write(++Count);
            _writer.Write(_curCycle);
            _writer.Write(_curStep);
            _writer.Write(_stepChg);
            _writer.Write(_curType);
            _writer.Write((byte)0);
            for (int i = 0; i < Common.Ndc.NdcFile.MAX_SUB_STEP; i++)
                _writer.Write(0u);
            _writer.Write(DateTimeOffset.Now.ToUnixTimeMilliseconds());
            _writer.Write(stepTime);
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
            Keep(chl);
        }

        public void Dispose()
        {
            _writer.Dispose();
        }
    }

    /// <summary>what the client's start remark (0x207) tells of a test, as the History tab shows it</summary>
    public class TestInfo
    {
        public string TestName = string.Empty, StepName = string.Empty, BatchNo = string.Empty, Creator = string.Empty, Remark = string.Empty;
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
        public void Begin(SimDevice dev, SimChannel chl, Guid testGuid, TestInfo info)
        {
            End(dev, chl);
            string path = System.IO.Path.Combine(_settings.DataDir, string.Format("{0}-{1}-{2}-{3}-{4}.ndc", dev.DevType, dev.DevID, 0, chl.ChlID, chl.TestID));
            var rec = new TestRecord(path, chl.TestID, testGuid, chl);
            lock (_records)
            {
                _records[chl] = rec;
                _files[testGuid] = path;
            }
            Try(() => _db.TestStarted(ValueValidate.MakeDevUid(dev.DevType, dev.DevID), 0, chl.ChlID, chl.TestID, info, chl.Barcode, chl.StepID, testGuid.ToString(), path));
        }

        /// <summary>the step list a test started with on the channel (once for the channels that share it)</summary>
        public void Steps(SimDevice dev, SimChannel chl, uint testID, byte[] stepData)
        {
            Try(() => _db.TestSteps(ValueValidate.MakeDevUid(dev.DevType, dev.DevID), chl.ChlID, testID, stepData));
        }

        /// <summary>after each tick: a record for each channel whose time ran; a channel that stopped or finished ends its test</summary>
        public void Tick(SimDevice dev, SimChannel chl)
        {
            TestRecord rec;
            lock (_records)
                _records.TryGetValue(chl, out rec);
            if (rec == null)
                return;
            rec.Append(chl);
            if (!chl.Running && chl.Status != WorkType.type.Pause)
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
