// Stand-in for the middle-machine (中位机) device server: the test-data recording. While a channel runs
// a step list, each tick appends one record to the test's data file in the layout Common.Ndc.NdcFile
// reads (header "NDC1", fixed little-endian records), and the test's rows go to the database. The
// device's logs of the test (its start, its end, a protection) go to the data file's log file
// (<file>.log, header "NDCL": the record's layout, then the log's code, five values, working state and IR).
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
        readonly BinaryWriter _writer, _log;
        /// <summary>the log codes of a test's start and normal end (a plus device's); the levels are in the DB's log_code</summary>
        public const uint StartLogCode = 100000, FinishLogCode = 100001;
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
            _log = new BinaryWriter(new FileStream(path + ".log", FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
            _log.Write(Encoding.ASCII.GetBytes("NDCL"));
            string[] fields = { Common.Ndc.NdcFile.FIELD_LOG_CODE, "Value1", "Value2", "Value3", "Value4", "Value5", Common.Ndc.NdcFile.FIELD_WORK_TYPE, Common.Ndc.NdcFile.FIELD_IR };
            _log.Write(Common.Ndc.NdcFile.RECORD_LEN + 8 * fields.Length);
            _log.Write((ushort)fields.Length);
            foreach (string name in fields)
            {
                _log.Write((byte)Common.Ndc.NdcFile.ColumnKind.Field);
                _log.Write(0L);
                _log.Write((ushort)name.Length);
                _log.Write(Encoding.ASCII.GetBytes(name));
            }
            _log.Flush();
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
            Write(_writer, ++Count, chl, stepTime);
            _writer.Flush();
            Keep(chl);
            if (Count == 1)
                Log(chl, StartLogCode, WorkType.type.START);
        }

        /// <summary>a record of the channel's state under the step the last record ran</summary>
        void Write(BinaryWriter w, uint seq, SimChannel chl, ulong stepTime)
        {
            w.Write(seq);
            w.Write(_curCycle);
            w.Write(_curStep);
            w.Write(_stepChg);
            w.Write(_curType);
            w.Write((byte)0);
            for (int i = 0; i < Common.Ndc.NdcFile.MAX_SUB_STEP; i++)
                w.Write(0u);
            w.Write(DateTimeOffset.Now.ToUnixTimeMilliseconds());
            w.Write(stepTime);
            w.Write(chl.TotalTime);
            w.Write((double)chl.Voltage);
            w.Write((double)chl.Current);
            w.Write((double)(chl.ChgCap - _baseChgCap));
            w.Write((double)(chl.DchgCap - _baseDchgCap));
            w.Write((double)(chl.ChgEng - _baseChgEng));
            w.Write((double)(chl.DchgEng - _baseDchgEng));
            w.Write((double)(chl.ChgCap + chl.DchgCap));
            w.Write((double)(chl.ChgEng + chl.DchgEng));
        }

        /// <summary>a device log: the state at the last record written (its seq), the log's code and working state</summary>
        public void Log(SimChannel chl, uint code, WorkType.type workType)
        {
            Write(_log, Count, chl, chl.StepTime);
            foreach (double field in new double[] { code, 0, 0, 0, 0, 0, (int)workType, 0 })
                _log.Write(field);
            _log.Flush();
        }

        public void Dispose()
        {
            _writer.Dispose();
            _log.Dispose();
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
            {
                // the device's log of the test's end: finished, or its protection code
                if (chl.Status == WorkType.type.Finish)
                    rec.Log(chl, TestRecord.FinishLogCode, WorkType.type.eLogFinish);
                else if (chl.Status == WorkType.type.Protect)
                    rec.Log(chl, chl.PrtCode, WorkType.type.eLogAlarm);
                End(dev, chl);
            }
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
