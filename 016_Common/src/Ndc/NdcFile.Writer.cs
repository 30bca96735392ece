/*
 * Collects block data in memory and writes the whole file at once. CreateFile resets all
 * collecting state, defines one column per auxiliary channel, and sets _writing. The Save* methods
 * may then run in any order: each decodes valid entries by sequence number into the sorted
 * dictionaries _wRecords, _wRuns and _wSteps. WriteCollected then walks sequence numbers from 1
 * upward while advancing through the runs and steps sorted by first sequence number, and derives
 * each record's times and capacities. Every Save* call before CreateFile throws, because
 * ForEachValid checks _writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common.Ndc
{
    /// <summary>
    /// 写数据文件(005 的导出工具 MySqlToNdc*): CreateFile 定下辅助通道的列, 各 Save* 交来按块收集的数据(NdcDefine.Blocks),
    /// CloseFile 时按本格式(见 NdcFile 的类注释)写出: 有辅助通道时为 NDC2, 另有区间的字段列(种类 Field).
    /// 块的写入位置 filePos 从 NdcDefine.FIRST_BLOCK_POS 起每块 NdcDefine.BLOCK_SIZE, 由它得出块号, 块内第 n 条的序号 = 块号 × 每块条数 + n + 1.
    /// 主数据只带电压电流; 其余字段来自所在的区间(区间第一条的状态, 其后每条按记录间隔加时间, 按电流累计容量能量)与所在的工步
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>
        /// Entries per block for each block kind; they feed the sequence-number formula in
        /// ForEachValid.
        /// </summary>
        private const int MAIN_COUNT_EACH_BLOCK = 495, RUN_COUNT_EACH_BLOCK = 84, STEP_COUNT_EACH_BLOCK = 107,
            AUX_COUNT_EACH_BLOCK = 990, LOG9_COUNT_EACH_BLOCK = 45, LOG6_COUNT_EACH_BLOCK = 123;

        /// <summary>区间字段列的名称(种类 Field)</summary>
        public const string FIELD_WORK_TYPE = "WorkType", FIELD_RUN_INDEX = "RunIndex", FIELD_TIME_INTERVAL = "TimeInterval", FIELD_CURR_RANGE = "CurrRange";
        /// <summary>
        /// The order of these names sets the order of the values in the run fields written by
        /// WriteCollected.
        /// </summary>
        private static readonly string[] RUN_FIELDS = { FIELD_WORK_TYPE, FIELD_RUN_INDEX, FIELD_TIME_INTERVAL, FIELD_CURR_RANGE };

        /// <summary>
        /// Data collected for one sequence number: main voltage and current, if present, plus one
        /// value per column. Aux has the length of _columns at creation, so only the auxiliary
        /// columns are filled.
        /// </summary>
        private class WriteRecord
        {
            public bool HasMain;
            public float Volt;
            public float Curr;
            public double[] Aux;
        }

        /// <summary>CreateFile 后为写文件状态</summary>
        private bool _writing;
        /// <summary>
        /// Stays Invalid until set through NdcVersion.
        /// </summary>
        private NdcDefine.NdcVer _writeVersion = NdcDefine.NdcVer.Invalid;
        /// <summary>
        /// Keyed by sequence number; sorted keys let WriteCollected take the largest one as the
        /// last record.
        /// </summary>
        private SortedDictionary<uint, WriteRecord> _wRecords;
        /// <summary>
        /// Keyed by run index from the blocks; WriteCollected re-sorts these by nFirstSeqID.
        /// </summary>
        private SortedDictionary<uint, NdcDefine.DFDATARunInfo> _wRuns;
        private SortedDictionary<uint, NdcDefine.StepDFDATA> _wSteps;

        /// <summary>各辅助通道(辅助通道号)一条记录的字节数</summary>
        public Dictionary<int, int> DicDataSize { get; } = new Dictionary<int, int>();

        /// <summary>各辅助通道(辅助通道号)的记录里各数据项的起始位置</summary>
        public Dictionary<int, Dictionary<NdcDefine.DfDataValueType, int>> DicAuxCustomDataType { get; } = new Dictionary<int, Dictionary<NdcDefine.DfDataValueType, int>>();

        /// <summary>辅助通道类型在辅助键里的类型号(AuxDataType 减 1000): 电压0 温度1 气压2</summary>
        private static int AuxTypeCode(ChlType.type t)
        {
            // Every unit type other than Temp and Pressure, voltage included, maps to code 0.
            switch (ChlType.UnitType(t))
            {
                case Unit.type.Temp: return AuxDataType.type.Temp - AuxDataType.type.Voltage;
                case Unit.type.Pressure: return AuxDataType.type.Press - AuxDataType.type.Voltage;
                default: return 0;
            }
        }

        /// <summary>
        /// 新建数据文件(FilePathMain): 每个辅助通道一列(键为辅助通道号、类型、类型号); 辅助通道的记录为 DF_VOLT(f32, V)、
        /// DF_TEMPATURE(i16, ℃), 6字节(每块660条, 不超过块的1024位数据标志). 文件建不了时返回false
        /// </summary>
        public bool CreateFile(List<AuxChl> listAuxChl)
        {
            // The previous state is closed first; every collection below is then rebuilt or
            // cleared, so no data carries over between files.
            CloseFile();
            _columns = new List<Column>();
            DicDataSize.Clear();
            DicAuxCustomDataType.Clear();
            // A null list gives a file with no auxiliary columns. A repeated AuxID adds a second
            // column but shares one layout entry.
            foreach (AuxChl aux in listAuxChl ?? new List<AuxChl>())
            {
                int code = AuxTypeCode(aux.ChlType);
                // The key packs the channel number, the type code and the TypeID with the
                // auxiliary data type; WriteAuxColumn later recovers the channel number from it.
                long key = AuxKey.GetKey(aux.AuxID, code, (int)aux.TypeID, NdcDefine.NDC_DATA_TYPE.NDC_DATA_TYPE_Aux);
                _columns.Add(new Column { Kind = ColumnKind.Aux, Key = key, Name = aux.ChlType.ToString() });
                // Fixed layout: voltage as a float at offset 0, temperature as an Int16 at offset
                // 4, 6 bytes per entry.
                DicAuxCustomDataType[aux.AuxID] = new Dictionary<NdcDefine.DfDataValueType, int> { { NdcDefine.DfDataValueType.DF_VOLT, 0 }, { NdcDefine.DfDataValueType.DF_TEMPATURE, 4 } };
                DicDataSize[aux.AuxID] = 6;
            }
            _wRecords = new SortedDictionary<uint, WriteRecord>();
            _wRuns = new SortedDictionary<uint, NdcDefine.DFDATARunInfo>();
            _wSteps = new SortedDictionary<uint, NdcDefine.StepDFDATA>();
            _wLogs.Clear();
            try
            {
                // Opening with FileMode.Create only checks that the path can be written, and
                // truncates any existing file; the content comes later from WriteCollected.
                using (new FileStream(FilePathMain, FileMode.Create, FileAccess.Write))
                {
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                // Only I/O, permission and bad-path errors become false; any other exception
                // propagates, and _writing stays false.
                return false;
            }
            _writing = true;
            return true;
        }

        /// <summary>写入位置 filePos 处第 nBlock 块的块号</summary>
        private static long BlockIndex(long filePos, int nBlock)
        {
            // Example: filePos = FIRST_BLOCK_POS + 2 × BLOCK_SIZE with nBlock = 1 gives block 3.
            return (filePos - NdcDefine.FIRST_BLOCK_POS) / NdcDefine.BLOCK_SIZE + nBlock;
        }

        /// <summary>对各块里有数据的每一条调用 action(序号, 块, 块内下标)</summary>
        private void ForEachValid(long filePos, int nBlockCount, int nCountEachBlock, Func<int, byte[]> map, Action<uint, int, int> action)
        {
            // Reached by every Save* method, so all of them require CreateFile first.
            if (!_writing)
            {
                throw new InvalidOperationException("NdcFile: 没有用 CreateFile 建文件");
            }
            for (int b = 0; b < nBlockCount; b++)
            {
                // A null map means the block has no data, and all of its entries are skipped.
                byte[] m = map(b);
                for (int n = 0; m != null && n < nCountEachBlock; n++)
                {
                    if (NdcDefine.IsMapValid(m, n))
                    {
                        // Sequence numbers are 1-based: in main block 3, entry 0 is 3 × 495 + 0 +
                        // 1 = 1486.
                        action((uint)(BlockIndex(filePos, b) * nCountEachBlock + n + 1), b, n);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the pending record for a sequence number, creating an empty one on first use, so
        /// main and auxiliary data for one number meet in one record.
        /// </summary>
        private WriteRecord Rec(uint nSeqID)
        {
            WriteRecord rec;
            if (!_wRecords.TryGetValue(nSeqID, out rec))
            {
                rec = new WriteRecord { Aux = new double[_columns.Count] };
                _wRecords[nSeqID] = rec;
            }
            return rec;
        }

        /// <summary>主数据块: 各条的电压电流</summary>
        public void SaveMainNdc(long filePos, int nBlockCount, NdcDefine.NdcData[] buf)
        {
            // The map counts as missing when df is null, so a block with a map but no data is
            // skipped instead of being indexed.
            ForEachValid(filePos, nBlockCount, MAIN_COUNT_EACH_BLOCK, b => buf[b].df == null ? null : buf[b].btDataMap, (seq, b, n) =>
            {
                WriteRecord rec = Rec(seq);
                // HasMain marks that the main data arrived; records without it are written with
                // only their auxiliary values.
                rec.HasMain = true;
                rec.Volt = buf[b].df[n].fVoltage;
                rec.Curr = buf[b].df[n].fCurrent;
            });
        }

        /// <summary>区间块: 按区间序号记下各区间开始时的状态</summary>
        public void SaveRunInfoNdc(long filePos, int nBlockCount, NdcDefine.NdcRunInfo[] buf)
        {
            // A later block with the same run index replaces the earlier entry.
            ForEachValid(filePos, nBlockCount, RUN_COUNT_EACH_BLOCK, b => buf[b].df == null ? null : buf[b].btDataMap, (index, b, n) => _wRuns[index] = buf[b].df[n]);
        }

        /// <summary>工步块: 按工步序号记下各工步开始时的状态</summary>
        public void SaveStepInofNdc(long filePos, int nBlockCount, NdcDefine.NdcStep[] buf)
        {
            ForEachValid(filePos, nBlockCount, STEP_COUNT_EACH_BLOCK, b => buf[b].df == null ? null : buf[b].btDataMap, (index, b, n) => _wSteps[index] = buf[b].df[n]);
        }

        /// <summary>辅助通道 nAuxID 的列; 没有时抛出异常</summary>
        private int WriteAuxColumn(int nAuxID)
        {
            // The first Aux column whose key decodes to nAuxID wins.
            int index = _columns.FindIndex(c => c.Kind == ColumnKind.Aux && AuxKey.GetAuxID(c.Key) == nAuxID);
            if (index < 0)
            {
                throw new ArgumentException("NdcFile: 建文件时没有辅助通道" + nAuxID);
            }
            return index;
        }

        /// <summary>辅助通道块(按 DicDataSize、DicAuxCustomDataType 的布局): 各条的温度(℃, 温度类的辅助通道)或电压(V)</summary>
        public void SaveAuxNdcCustom(int nAuxID, long filePos, int nBlockCount, NdcDefine.NdcData800[] buf)
        {
            int col = WriteAuxColumn(nAuxID);
            // The entries per block come from the data size, so the layout and the block capacity
            // always match.
            int size = DicDataSize[nAuxID];
            Dictionary<NdcDefine.DfDataValueType, int> pos = DicAuxCustomDataType[nAuxID];
            ForEachValid(filePos, nBlockCount, NdcDefine.BLOCK_DATA_SIZE / size, b => buf[b].btData == null ? null : buf[b].btDataMap, (seq, b, n) =>
            {
                // 列的物理量为温度时取温度, 否则取电压
                int ofs = n * size;
                // The temperature is read as a raw Int16 and stored as a double.
                Rec(seq).Aux[col] = AuxUnit(_columns[col].Key) == Unit.type.Temp
                    ? BitConverter.ToInt16(buf[b].btData, ofs + pos[NdcDefine.DfDataValueType.DF_TEMPATURE])
                    : BitConverter.ToSingle(buf[b].btData, ofs + pos[NdcDefine.DfDataValueType.DF_VOLT]);
            });
        }

        /// <summary>辅助通道块(每条一个值, 基本单位)</summary>
        public void SaveAuxNdc(AuxChl aux, long filePos, int nBlockCount, NdcDefine.NdcAuxV6[] buf)
        {
            // Channels are matched by AuxID alone; the rest of aux is not consulted.
            int col = WriteAuxColumn(aux.AuxID);
            ForEachValid(filePos, nBlockCount, AUX_COUNT_EACH_BLOCK, b => buf[b].df == null ? null : buf[b].btDataMap, (seq, b, n) => Rec(seq).Aux[col] = buf[b].df[n].fValue);
        }

        /// <summary>1970年起的秒(本地时间)加毫秒 → 本格式的Unix毫秒</summary>
        private static long LocalSecondsToUnixMs(uint nSeconds, double dMs)
        {
            // The seconds are treated as local wall-clock time; for example, in a UTC+8 zone 0 s
            // and 0 ms give -28800000.
            DateTime local = DateTime.SpecifyKind(new DateTime(1970, 1, 1).AddSeconds(nSeconds).AddMilliseconds(dMs), DateTimeKind.Local);
            return new DateTimeOffset(local).ToUnixTimeMilliseconds();
        }

        /// <summary>把收集的数据按序号写成记录(序号 1 到最大序号, 没有数据的序号写全0记录)</summary>
        private void WriteCollected()
        {
            // The column list is copied, so adding run fields here never changes _columns.
            List<Column> columns = new List<Column>(_columns);
            // Run-field values start right after the auxiliary columns.
            int runCol = columns.Count;
            // Run fields are added only when at least one run block was saved.
            if (_wRuns.Count > 0)
            {
                columns.AddRange(RUN_FIELDS.Select(name => new Column { Kind = ColumnKind.Field, Name = name }));
            }
            // Each column adds one 8-byte double after the fixed part of the record; e.g. 2
            // auxiliary columns plus 4 run fields add 48 bytes.
            int recordLen = RECORD_LEN + 8 * columns.Count;
            List<KeyValuePair<uint, NdcDefine.DFDATARunInfo>> runs = _wRuns.OrderBy(r => r.Value.nFirstSeqID).ToList();
            List<NdcDefine.StepDFDATA> steps = _wSteps.Values.OrderBy(s => s.nFirstSeqID).ToList();
            using (FileStream fs = new FileStream(FilePathMain, FileMode.Create, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                // The magic marks whether a column table follows: MAGIC2 when there are columns,
                // MAGIC otherwise.
                w.Write(columns.Count > 0 ? MAGIC2 : MAGIC);
                w.Write(recordLen);
                if (columns.Count > 0)
                {
                    // Each column entry is its kind byte, its key, the name length in bytes
                    // (ushort), then the UTF-8 name.
                    w.Write((ushort)columns.Count);
                    foreach (Column c in columns)
                    {
                        byte[] name = Encoding.UTF8.GetBytes(c.Name ?? string.Empty);
                        w.Write((byte)c.Kind);
                        w.Write(c.Key);
                        w.Write((ushort)name.Length);
                        w.Write(name);
                    }
                }
                // Sequence numbers from 1 up to the largest collected one are written, so gaps
                // become all-zero records.
                uint last = _wRecords.Count == 0 ? 0 : _wRecords.Keys.Max();
                // -1 means no run or step started yet; records before the first run use zeroed
                // defaults.
                int iRun = -1, iStep = -1;
                double cCap = 0, dCap = 0, cEng = 0, dEng = 0, baseCap = 0, baseEng = 0;
                ulong stepStartTestTime = 0;
                // Runs and steps are sorted by first sequence number and records are visited in
                // order, so iRun and iStep only move forward.
                for (uint seq = 1; seq <= last; seq++)
                {
                    byte[] record = new byte[recordLen];
                    WriteRecord rec;
                    _wRecords.TryGetValue(seq, out rec);
                    if (rec != null && rec.HasMain)
                    {
                        // Moves on to the last run starting at or before seq.
                        while (iRun + 1 < runs.Count && runs[iRun + 1].Value.nFirstSeqID <= seq) { iRun++; }
                        int oldStep = iStep;
                        while (iStep + 1 < steps.Count && steps[iStep + 1].nFirstSeqID <= seq) { iStep++; }
                        NdcDefine.DFDATARunInfo run = iRun >= 0 ? runs[iRun].Value : new NdcDefine.DFDATARunInfo();
                        NdcDefine.StepDFDATA step = iStep >= 0 ? steps[iStep] : new NdcDefine.StepDFDATA();
                        // k is the record's offset inside its run; with no run yet it is 0.
                        long k = iRun >= 0 ? seq - run.nFirstSeqID : 0;
                        // The run's start test time is the high byte shifted above the 32-bit low
                        // part, plus k intervals; e.g. start 5000 ms, interval 1000 ms, k = 3
                        // gives 8000.
                        ulong testTime = (((ulong)run.btTestTimeHigh << 32) | run.dwTestTime) + (ulong)(k * run.nTimeInterval);
                        // Runs first start the step; stepStartTestTime anchors the step's total
                        // time below.
                        if (iStep != oldStep)
                        {
                            // 新工步: 前面各工步的容量能量并入总累计
                            baseCap += cCap + dCap;
                            baseEng += cEng + dEng;
                            cCap = dCap = cEng = dEng = 0;
                            stepStartTestTime = testTime;
                        }
                        // The first record of a run takes the capacities and energies stored in
                        // the run, replacing anything accumulated before.
                        if (k == 0)
                        {
                            cCap = run.fCCap; dCap = run.fDCap; cEng = run.fCEng; dEng = run.fDEng;
                        }
                        else
                        {
                            // 区间内按记录间隔累计: 充电(电流>0)计入充电容量能量, 放电计入放电的
                            double hours = run.nTimeInterval / 3600000.0;
                            if (rec.Curr > 0) { cCap += rec.Curr * hours; cEng += rec.Volt * rec.Curr * hours; }
                            else { dCap -= rec.Curr * hours; dEng -= rec.Volt * rec.Curr * hours; }
                        }
                        BitConverter.GetBytes(seq).CopyTo(record, OFS_SEQ);
                        BitConverter.GetBytes(step.nCycleID).CopyTo(record, OFS_CYCLE);
                        // A step with no IDs writes step index 0 and no sub-steps.
                        uint[] ids = step.StepIDs ?? new uint[0];
                        BitConverter.GetBytes(ids.Length > 0 ? ids[0] : 0).CopyTo(record, OFS_STEP_INDEX);
                        BitConverter.GetBytes(run.nStepIndex).CopyTo(record, OFS_STEP_CHG);
                        BitConverter.GetBytes((int)step.btStepType).CopyTo(record, OFS_STEP_TYPE);
                        int subCount = Math.Min(MAX_SUB_STEP, ids.Length);
                        // Trailing zero IDs are dropped: {5, 7, 0, 0} gives 2 sub-steps.
                        while (subCount > 0 && ids[subCount - 1] == 0) { subCount--; }
                        record[OFS_SUB_COUNT] = (byte)subCount;
                        for (int i = 0; i < subCount; i++)
                        {
                            BitConverter.GetBytes(ids[i]).CopyTo(record, OFS_SUB_ID + 4 * i);
                        }
                        // The wall-clock time advances by k intervals from the run's start seconds
                        // and milliseconds.
                        BitConverter.GetBytes(LocalSecondsToUnixMs(run.nATime, run.wATimeMS + (double)k * run.nTimeInterval)).CopyTo(record, OFS_ATIME);
                        BitConverter.GetBytes(testTime).CopyTo(record, OFS_TEST_TIME);
                        // Total time is the step's start total plus the test time elapsed since
                        // the first record of the step.
                        BitConverter.GetBytes(step.nFirstTotalTime + (testTime - stepStartTestTime)).CopyTo(record, OFS_TOTAL_TIME);
                        BitConverter.GetBytes((double)rec.Volt).CopyTo(record, OFS_VOLT);
                        BitConverter.GetBytes((double)rec.Curr).CopyTo(record, OFS_CURR);
                        BitConverter.GetBytes(cCap).CopyTo(record, OFS_CCAP);
                        BitConverter.GetBytes(dCap).CopyTo(record, OFS_DCAP);
                        BitConverter.GetBytes(cEng).CopyTo(record, OFS_CENG);
                        BitConverter.GetBytes(dEng).CopyTo(record, OFS_DENG);
                        // The totals add this step's charge and discharge amounts to those of all
                        // earlier steps.
                        BitConverter.GetBytes(baseCap + cCap + dCap).CopyTo(record, OFS_TOTAL_CAP);
                        BitConverter.GetBytes(baseEng + cEng + dEng).CopyTo(record, OFS_TOTAL_ENG);
                        // Run fields are written only when their columns exist, at runCol and
                        // after.
                        if (columns.Count > runCol)
                        {
                            // The RunIndex field is the run's dictionary key, not its position in
                            // the sorted list.
                            double[] fields = { run.dwWorkType, iRun >= 0 ? runs[iRun].Key : 0, run.nTimeInterval, run.fCurrRange };
                            for (int i = 0; i < fields.Length; i++)
                            {
                                BitConverter.GetBytes(fields[i]).CopyTo(record, RECORD_LEN + 8 * (runCol + i));
                            }
                        }
                    }
                    // Auxiliary values are written even without main data; they fill the first
                    // columns in _columns order.
                    for (int i = 0; rec != null && i < rec.Aux.Length; i++)
                    {
                        BitConverter.GetBytes(rec.Aux[i]).CopyTo(record, RECORD_LEN + 8 * i);
                    }
                    w.Write(record);
                }
            }
        }
    }
}
