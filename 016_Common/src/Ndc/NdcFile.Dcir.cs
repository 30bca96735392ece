/*
 * Finds the record to sample for a DCIR calculation and keeps test-wide cumulative capacity and
 * energy. SeekDCIR uses FindBeforeGreaterStep in gt mode. Otherwise FindDcirPoint splits the
 * records into runs at each change of step number, step change count or cycle, picks the target
 * run, and PickDcirPoint chooses one record inside it. A final Seek then moves to the chosen
 * sequence number. The helpers move the current record with Seek(0, seq) while they scan, so only
 * the final Seek defines the result. TotalBase caches, for each record, the sums of earlier runs'
 * final values; the cache is rebuilt when the file path or record count changes. GetLogData reads
 * every record under the log key into LogData items.
 */
using System;
using System.Collections.Generic;

namespace Common.Ndc
{
    /// <summary>
    /// DCIR 取值点的定位(SeekDCIR)与整个测试的累计充放电容量/能量
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>
        /// 定位到 DCIR 的取值点: 先找工步号为 cnd.StepID 的第一段记录(cnd.CycleID &gt; 0 时只找第 CycleID 个循环里的;
        /// cnd.PreviousStep 时取它前面的一段), 再在这段里按 cnd.T 取一条:
        /// first/FirstRecord/Start/V1 为第一条; seq/Seq/step_seq/Num/sequence 为第 N 条(N 为0时第一条, 段里不够 N 条时失败);
        /// time/Time/StepTime/timestamp 为工步时间到 N 毫秒的第一条(N 为0或一直不到时为最后一条, 即整个工步的时间);
        /// curr 为电流绝对值到 N 微安的第一条(一直不到时失败); gt 为工步号大于 StepID 的第一条记录的前一条;
        /// 其余(last/LastRecord/End/StepID...)为最后一条.
        /// 给了工步(step)时, 这一段的工步类型须与工步表里同号工步的类型相同. nAuxIndex 大于0时定位到该辅助通道(Seek(nAuxIndex, n)).
        /// 找不到时返回false, IsOK() 为false
        /// </summary>
        public bool SeekDCIR(SysSet.DcrCndParam cnd, int nAuxIndex = 0, Step step = null)
        {
            uint seq = 0;
            // A null _stream means no file is open. Short-circuiting skips the scan in that case.
            bool found = cnd != null && _stream != null
                && (cnd.T == SysSet.DcrCndParam.type.gt ? FindBeforeGreaterStep(cnd, out seq) : FindDcirPoint(cnd, step, out seq));
            if (!found)
            {
                // Clearing _record is what makes IsOK() report false after a failed search.
                _record = null;
                return false;
            }
            // Success still depends on Seek for the requested aux channel.
            return Seek(nAuxIndex, seq);
        }

        /// <summary>
        /// 在第 nStart ~ nEnd 条记录(一个工步)里按 cnd.T 定位到取值点(规则同 SeekDCIR); 找不到时返回false, IsOK() 为false
        /// </summary>
        public bool SeekDCIRPoint(SysSet.DcrCndParam cnd, uint nStart, uint nEnd)
        {
            uint seq;
            if (cnd == null || !PickDcirPoint(cnd, nStart, nEnd, out seq))
            {
                _record = null;
                return false;
            }
            return Seek(0, seq);
        }

        /// <summary>工步号大于 cnd.StepID 的第一条记录的前一条</summary>
        private bool FindBeforeGreaterStep(SysSet.DcrCndParam cnd, out uint nSeqID)
        {
            nSeqID = 0;
            uint count = DataCount();
            // Record 1 is never tested itself because the answer is seq - 1. For example, with
            // step numbers 1,1,2,2 and StepID 1, seq 3 is the first greater one, so record 2 is
            // returned.
            for (uint seq = 2; seq <= count; seq++)
            {
                if (Seek(0, seq) && StepIndex() > cnd.StepID)
                {
                    nSeqID = seq - 1;
                    return true;
                }
            }
            return false;
        }

        private bool FindDcirPoint(SysSet.DcrCndParam cnd, Step step, out uint nSeqID)
        {
            nSeqID = 0;
            // 各段记录(工步号、工步切换次数或循环号变化处分开)的首末序号
            List<Tuple<uint, uint>> runs = new List<Tuple<uint, uint>>();
            int match = -1;
            uint count = DataCount();
            uint lastStep = 0, lastChg = 0, lastCycle = 0;
            for (uint seq = 1; seq <= count && match < 0; seq++)
            {
                if (!Seek(0, seq))
                {
                    // One unreadable record aborts the whole search.
                    return false;
                }
                if (runs.Count == 0 || StepIndex() != lastStep || StepChgCount() != lastChg || CycleID() != lastCycle)
                {
                    // A run is judged only when it closes, so its end number is final. cnd.CycleID
                    // counts from 1 and CycleID() from 0: cnd.CycleID 2 matches runs whose
                    // CycleID() is 1. CycleID 0 or below matches any cycle.
                    if (runs.Count > 0 && lastStep == cnd.StepID && (cnd.CycleID <= 0 || lastCycle + 1 == cnd.CycleID))
                    {
                        match = runs.Count - 1;
                        break;
                    }
                    runs.Add(Tuple.Create(seq, seq));
                    lastStep = StepIndex();
                    lastChg = StepChgCount();
                    lastCycle = CycleID();
                }
                else
                {
                    // The record continues the current run, so the run's end is moved to it.
                    runs[runs.Count - 1] = Tuple.Create(runs[runs.Count - 1].Item1, seq);
                }
            }
            // The last run never closes inside the loop, so it gets the same test here.
            if (match < 0 && runs.Count > 0 && lastStep == cnd.StepID && (cnd.CycleID <= 0 || lastCycle + 1 == cnd.CycleID))
            {
                match = runs.Count - 1;
            }
            // The step type is checked at the first record of the matched run.
            if (match < 0 || !StepTypeMatches(step, cnd.StepID, runs[match].Item1))
            {
                return false;
            }
            // PreviousStep takes the run just before the match, which may be the same step with
            // another change count or cycle. It fails when the match is the first run.
            if (cnd.PreviousStep)
            {
                if (match == 0)
                {
                    return false;
                }
                match--;
            }
            return PickDcirPoint(cnd, runs[match].Item1, runs[match].Item2, out nSeqID);
        }

        /// <summary>工步表里有 nStepID 号工步时, 第 nSeqID 条记录的工步类型须与它相同; 没给工步表时不查</summary>
        private bool StepTypeMatches(Step step, int nStepID, uint nSeqID)
        {
            if (step == null)
            {
                return true;
            }
            StepItem item = step.ListStep.Find(s => s.StepID == nStepID);
            // The step must exist in the table, and its type is compared as an int with the
            // record's StepType().
            return item != null && Seek(0, nSeqID) && StepType() == (int)item.StepTypee;
        }

        private bool PickDcirPoint(SysSet.DcrCndParam cnd, uint nStart, uint nEnd, out uint nSeqID)
        {
            // Defaulting to nEnd gives the last record for the default types and for time searches
            // that never reach N.
            nSeqID = nEnd;
            switch (cnd.T)
            {
                case SysSet.DcrCndParam.type.first:
                case SysSet.DcrCndParam.type.FirstRecord:
                case SysSet.DcrCndParam.type.Start:
                case SysSet.DcrCndParam.type.V1:
                    nSeqID = nStart;
                    return true;
                case SysSet.DcrCndParam.type.seq:
                case SysSet.DcrCndParam.type.Seq:
                case SysSet.DcrCndParam.type.step_seq:
                case SysSet.DcrCndParam.type.Num:
                case SysSet.DcrCndParam.type.sequence:
                    // N 0 is treated as 1. Example: nStart 100 and N 3 give 102, which fails if it
                    // lies past nEnd.
                    nSeqID = nStart + Math.Max(1u, cnd.N) - 1;
                    return nSeqID <= nEnd;
                case SysSet.DcrCndParam.type.time:
                case SysSet.DcrCndParam.type.Time:
                case SysSet.DcrCndParam.type.StepTime:
                case SysSet.DcrCndParam.type.timestamp:
                    // With N 0 the loop does not run and the last record is kept.
                    for (uint seq = nStart; cnd.N > 0 && seq <= nEnd; seq++)
                    {
                        if (Seek(0, seq) && TestTime() >= cnd.N)
                        {
                            nSeqID = seq;
                            break;
                        }
                    }
                    // Time mode never fails; reaching the end falls back to nEnd.
                    return true;
                case SysSet.DcrCndParam.type.curr:
                    for (uint seq = nStart; seq <= nEnd; seq++)
                    {
                        // The absolute current is scaled by 1,000,000 before comparing with N. For
                        // example, Curr() -0.5 gives 500000, which meets N 400000.
                        if (Seek(0, seq) && Math.Abs(Curr()) * 1000000 >= cnd.N)
                        {
                            nSeqID = seq;
                            return true;
                        }
                    }
                    return false;
                default:
                    return true;
            }
        }

        #region 整个测试的累计充放电容量/能量
        /// <summary>
        /// The path and record count the cache was built for; a change in either forces a rebuild.
        /// </summary>
        private string _totalPath;
        private uint _totalCount;
        /// <summary>每条记录之前各段(工步)的 充电容量、放电容量、充电能量、放电能量 之和, 每条4个</summary>
        private double[] _totalBase;

        /// <summary>当前记录之前各工步的累计(nIndex: 0 充电容量, 1 放电容量, 2 充电能量, 3 放电能量)</summary>
        private double TotalBase(int nIndex)
        {
            uint seqID = SeqID();
            uint count = DataCount();
            // A file that has grown since the last build has a different count, which triggers a
            // rebuild.
            if (_totalBase == null || _totalPath != FilePathMain || _totalCount != count)
            {
                double[] bases = new double[4 * count];
                double[] sum = new double[4];
                byte[] last = null;
                for (uint seq = 1; seq <= count; seq++)
                {
                    byte[] r = ReadRecord(seq);
                    // Reading stops at the first unreadable record; later slots in bases stay
                    // zero.
                    if (r == null)
                    {
                        break;
                    }
                    // At a run boundary, the previous run's last record holds that run's totals,
                    // so they are added to the sums. Example: runs ending at CCap 2.0 and 3.0 give
                    // a base of 5.0 to records in the third run.
                    if (last != null && (BitConverter.ToUInt32(r, OFS_STEP_INDEX) != BitConverter.ToUInt32(last, OFS_STEP_INDEX)
                        || BitConverter.ToUInt32(r, OFS_STEP_CHG) != BitConverter.ToUInt32(last, OFS_STEP_CHG)
                        || BitConverter.ToUInt32(r, OFS_CYCLE) != BitConverter.ToUInt32(last, OFS_CYCLE)))
                    {
                        sum[0] += BitConverter.ToDouble(last, OFS_CCAP);
                        sum[1] += BitConverter.ToDouble(last, OFS_DCAP);
                        sum[2] += BitConverter.ToDouble(last, OFS_CENG);
                        sum[3] += BitConverter.ToDouble(last, OFS_DENG);
                    }
                    // The base is stored before this record's own values, so its test total is the
                    // base plus its own CCap and the other three.
                    Array.Copy(sum, 0, bases, 4 * (seq - 1), 4);
                    last = r;
                }
                _totalBase = bases;
                _totalPath = FilePathMain;
                _totalCount = count;
            }
            // SeqID() is 1-based; record n reads its four values from index 4*(n-1).
            return _totalBase[4 * (seqID - 1) + nIndex];
        }

        // 整个测试到当前记录为止的累计(基本单位): 之前各工步的末值之和加本工步的累计
        public float TotalCCapF() { return (float)(TotalBase(0) + CCap()); }
        public float TotalDCapF() { return (float)(TotalBase(1) + DCap()); }
        public float TotalCEngF() { return (float)(TotalBase(2) + CEng()); }
        public float TotalDEngF() { return (float)(TotalBase(3) + DEng()); }
        #endregion

        /// <summary>
        /// 文件里的设备日志(日志键的记录, 见 NdcFile.Log): 日志序号、日志码、所属主记录序号、时间、五个值;
        /// 前四个值也作充放电能量与电压电流(日志说明依次填入的四个值)
        /// </summary>
        public static List<LogData> GetLogData(NdcFile ndc)
        {
            List<LogData> list = new List<LogData>();
            // Log entries are reached through the special log key; DataCount and Seek with that
            // key address log records.
            long nLogKey = AuxKey.GetLogKey();
            uint nCount = ndc.DataCount(nLogKey, 0);
            for (uint i = 1; i <= nCount; i++)
            {
                if (ndc.Seek(nLogKey, i))
                {
                    // The four typed fields reuse the first four log values, cast from float.
                    list.Add(new LogData { LogIndex = i, LogCode = ndc.LogCode(), SeqID = ndc.SeqID(true), Time = ndc.ATime(), NdcVersion = (ushort)ndc.RealNdcVersion,
                        Value1 = ndc.LogValue(0), Value2 = ndc.LogValue(1), Value3 = ndc.LogValue(2), Value4 = ndc.LogValue(3), Value5 = ndc.LogValue(4),
                        CEng = (ulong)ndc.LogValue(0), DEng = (ulong)ndc.LogValue(1), Volt = (int)ndc.LogValue(2), Curr = (int)ndc.LogValue(3) });
                }
            }
            return list;
        }
    }
}
