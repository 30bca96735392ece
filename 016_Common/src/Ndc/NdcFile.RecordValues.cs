/*
 * Derives values for the current record of an NdcFile from accessors kept in the other parts of
 * the class, and adapts the IBTSFile interface to a format that lacks some of its features. Volt,
 * Curr, the capacities, the energies, StepType, TestTime and ATime come from those other parts.
 * This part combines them into power and into per-step capacity and energy, and hands them to
 * SystemUnit for text, using the current range as the decimal-place hint. GetAllLogDataEx walks
 * the log records with Seek and fills the curve lists. The Clone members copy only the current
 * record's state into another NdcFile so it can be compared with later records.
 */
using System;
using System.Collections.Generic;
using Common.Nda;
using Common.Nda.Curve;

namespace Common.Ndc
{
    /// <summary>
    /// NdcFile 的其余成员: 文件版本、当前记录的派生值与文字、辅助/自定义数据、复制当前记录
    /// </summary>
    public partial class NdcFile : IBTSFile
    {
        /// <summary>打开文件; bTryCompressed 表示也试压缩文件, 本格式不压缩</summary>
        public bool OpenFile(bool bReadOnly, bool bTryCompressed)
        {
            // bTryCompressed is dropped, so both overloads behave the same.
            return OpenFile(bReadOnly);
        }

        /// <summary>文件的格式版本: 打开的文件为本格式(NDC1), 否则为写文件时设的版本(导出工具按设备类型选), 未设为 Invalid</summary>
        public NdcDefine.NdcVer NdcVersion { get { return _stream != null ? NdcDefine.NdcVer.NDC1 : _writeVersion; } set { _writeVersion = value; } }

        /// <summary>文件实际的格式版本(同 NdcVersion)</summary>
        public NdcDefine.NdcVer RealNdcVersion { get { return NdcVersion; } set { NdcVersion = value; } }

        /// <summary>写文件时的时区(小时); 本格式记的是Unix时间, 按当前时区读出, 故为当前时区</summary>
        public double TimeZonee { get { return ValueValidate.GetCurrTimeZone(); } }

        /// <summary>是否9系列设备的文件; 本格式不是</summary>
        public bool Is9s() { return false; }

        /// <summary>
        /// 移动过的通道(测试中途换过通道)的数据文件: 文件、从本文件的第几条记录起、原通道
        /// </summary>
        public List<Tuple<NdcFile, uint, Channel>> ListMoveNdcFile { get; } = new List<Tuple<NdcFile, uint, Channel>>();

        /// <summary>工步号; 本格式的工步字段即工步号</summary>
        public uint StepID() { return StepIndex(); }

        /// <summary>
        /// Decimal text of StepID, e.g. step 12 gives "12".
        /// </summary>
        public string StepIDStr() { return StepID().ToString(); }

        /// <summary>当前记录的键: 0为主数据, 否则为 Seek 时给的辅助通道键</summary>
        public long CurrAuxKey()
        {
            // A key is reported only while IsOK() is true; before a record is positioned this
            // throws instead of returning _currKey.
            if (!IsOK())
            {
                throw new InvalidOperationException("NdcFile: 没有定位到记录");
            }
            return _currKey;
        }

        /// <summary>工作状态; 本格式不记, 有记录时为运行中</summary>
        public WorkType.type WorkTypee()
        {
            // IsOK() alone decides the state: any positioned record reads as WorkTypeNormal, and
            // no record reads as Idle.
            return IsOK() ? Common.WorkType.type.WorkTypeNormal : Common.WorkType.type.Idle;
        }

        /// <summary>当前工步的电流量程(A): 区间字段 CurrRange(见 NdcFile.Writer); 文件不记量程或没有定位到记录时为0(按数值自动取小数位)</summary>
        public float CurStepRangeF() { return IsOK() ? (float)FieldValue(FIELD_CURR_RANGE) : 0f; }

        /// <summary>
        /// Each component calls ATime() again, so the six values describe one moment only while the
        /// current record does not change between calls.
        /// </summary>
        public int ATimeYear() { return ATime().Year; }
        public int ATimeMonth() { return ATime().Month; }
        public int ATimeDay() { return ATime().Day; }
        public int ATimeHour() { return ATime().Hour; }
        public int ATimeMin() { return ATime().Minute; }
        public int ATimeSec() { return ATime().Second; }

        /// <summary>功率 = 电压 × 电流</summary>
        public double Pow(Unit.UnitIndex index = Unit.UnitIndex.W)
        {
            // Both factors are in base units before conversion, e.g. 3.7 V × 2 A = 7.4 W, which is
            // then converted to the requested unit index.
            return SystemUnit.ToDisplayValue(Volt() * Curr(), index);
        }

        /// <summary>当前工步的容量: 放电工步为放电容量, 其余为充电容量(基本单位)</summary>
        public double Cap()
        {
            // The raw StepType() value is cast to StepType.type; only types that IsDisCharge
            // accepts choose DCap, and every other type (rest included) reports CCap.
            return Common.StepType.IsDisCharge((Common.StepType.type)StepType()) ? DCap() : CCap();
        }

        /// <summary>当前工步的能量: 放电工步为放电能量, 其余为充电能量(基本单位)</summary>
        public double Eng()
        {
            return Common.StepType.IsDisCharge((Common.StepType.type)StepType()) ? DEng() : CEng();
        }

        /// <summary>
        /// The current range goes with the value so the displayed capacity gets the decimal places
        /// of that range; a range of 0 lets the value decide.
        /// </summary>
        public string CapStr(SystemUnit sysUnit, bool bNoUnit)
        {
            // bNoUnit is passed through to drop the unit suffix from the text.
            return sysUnit.ToDisplayValueStr(Cap(), Unit.type.Capacity, CurStepRangeF(), bNoUnit);
        }

        /// <summary>
        /// Same path as CapStr, with Eng() and the Energy unit type.
        /// </summary>
        public string EngStr(SystemUnit sysUnit, bool bNoUnit)
        {
            return sysUnit.ToDisplayValueStr(Eng(), Unit.type.Energy, CurStepRangeF(), bNoUnit);
        }

        /// <summary>工步运行时间换算到 index 单位(基本单位为毫秒)</summary>
        public double TestTime(Unit.UnitIndex index)
        {
            // Converts the parameterless TestTime() in milliseconds, so for example 90000 ms in
            // seconds gives 90.
            return SystemUnit.ToDisplayValue(TestTime(), index);
        }

        /// <summary>工步运行时间(毫秒)按系统的时间单位写成文字</summary>
        public string TestTimeStr(SystemUnit sysUnit, bool bNoUnit)
        {
            // Range 0 is passed because time has no current range, so the decimal places follow
            // the value.
            return sysUnit.ToDisplayValueStr(TestTime(), Unit.type.Time, 0, bNoUnit);
        }

        #region 辅助通道与自定义数据
        // 某主记录时各辅助通道(温度、电压、气压)的最高/最低/平均值; 没有这类辅助通道时为0
        public double MaxAuxTemp(uint nSeqID) { return AuxStat(nSeqID, Unit.type.Temp, 1); }
        /// <summary>
        /// The third argument of AuxStat picks the statistic: 1 for maximum, -1 for minimum and 0
        /// for average, as used by each wrapper here.
        /// </summary>
        public double MinAuxTemp(uint nSeqID) { return AuxStat(nSeqID, Unit.type.Temp, -1); }
        public double AvgAuxTemp(uint nSeqID) { return AuxStat(nSeqID, Unit.type.Temp, 0); }
        public double AvgAuxVolt(uint nSeqID) { return AuxStat(nSeqID, Unit.type.Voltage, 0); }
        public double MaxAuxPress(uint nSeqID) { return AuxStat(nSeqID, Unit.type.Pressure, 1); }
        public double MinAuxPress(uint nSeqID) { return AuxStat(nSeqID, Unit.type.Pressure, -1); }

        // 自定义数据 GetAllCustom/GetAllCustomD: NdcFile.Custom

        /// <summary>9系列的辅助数据参数(辅助键 → 名称); 本格式没有</summary>
        public Dictionary<long, string> GetAuxDataParam9() { return new Dictionary<long, string>(); }

        // 测试的总线信号定义(DBC、SMBUS、自定义变量组): 本格式不带, 由调用处从测试的工步(Step)设进来
        public SMBUS Smbus { get; set; } = new SMBUS();
        /// <summary>
        /// Starts empty and CusVarGroup starts null; both stay that way until a caller sets them.
        /// </summary>
        public List<DBC> ListDbc { get; set; } = new List<DBC>();
        public Grouping CusVarGroup { get; set; }

        /// <summary>SMBUS日志的文字; 本格式不带SMBUS定义, 为空</summary>
        public string SmbusStingValue(uint nLogCode, uint nRealID) { return string.Empty; }
        #endregion

        // 日志的五个值(Value1..5)所对应的曲线轴; 四个值的轴
        private static readonly AxisType[] LogValueAxes = { AxisType.Cap1, AxisType.Cap2, AxisType.Cap3, AxisType.Curr, AxisType.Volt };
        /// <summary>
        /// Entries here share value indexes 0–3 with the first four of LogValueAxes, so CEng reads
        /// the same LogValue(0) as Cap1.
        /// </summary>
        private static readonly AxisType[] LogValueAxes4 = { AxisType.CEng, AxisType.DEng, AxisType.VVV, AxisType.CCC };

        /// <summary>
        /// 各日志记录(见 NdcFile.Log)按曲线的数据轴取值加到各曲线的 ListData: 日志码(LogCode、BatCode)、所属主记录序号(LogIndex、SeqID)、
        /// 时间(ATime、Time: 1970年起的秒)、日志的五个值(Cap1、Cap2、Cap3、Curr、Volt; 四个值的轴 CEng、DEng、VVV、CCC 为前四个); 其余轴为0
        /// </summary>
        public void GetAllLogDataEx(List<CurveDatas> listCurveData)
        {
            // The log records live under their own key, so the count and every Seek use that key
            // instead of the main-data key 0.
            long nLogKey = AuxKey.GetLogKey();
            uint nCount = DataCount(nLogKey, 0);
            // Log records are numbered from 1 up to DataCount inclusive.
            for (uint i = 1; i <= nCount; i++)
            {
                if (!Seek(nLogKey, i))
                {
                    // A failed Seek skips the record for every curve at once, so all curves keep
                    // the same number of points.
                    continue;
                }
                foreach (CurveDatas line in listCurveData)
                {
                    // Each curve's axis decides which value of the current log record it receives.
                    AxisType t = line.LineParam.AxisType;
                    // For example, Curr is at index 3 of LogValueAxes and is read as LogValue(3);
                    // an axis found in neither array leaves nValue at -1.
                    int nValue = Array.IndexOf(LogValueAxes, t);
                    if (nValue < 0)
                    {
                        nValue = Array.IndexOf(LogValueAxes4, t);
                    }
                    // The checks run in order: code, record number, time, then log value, and 0
                    // for any other axis. ATime is converted through DateTimeOffset, which treats
                    // a local or unspecified DateTime as local time, so the point is in UTC
                    // seconds since 1970.
                    line.ListData.Add(t == AxisType.LogCode || t == AxisType.BatCode ? LogCode()
                        : t == AxisType.LogIndex || t == AxisType.SeqID ? SeqID(true)
                        : t == AxisType.ATime || t == AxisType.Time ? new DateTimeOffset(ATime()).ToUnixTimeSeconds()
                        : nValue >= 0 ? (double)LogValue(nValue) : 0);
                }
            }
        }

        #region 复制当前记录
        /// <summary>只带当前记录的副本(不占文件), 用来与后面的记录比较</summary>
        public NdcFile CloneCurrData()
        {
            // Only the fields needed to read the current record are carried over; no stream or
            // writer state is copied.
            NdcFile copy = new NdcFile();
            copy.FilePathMain = FilePathMain;
            copy._recordLen = _recordLen;
            // The byte array is cloned, so reading further records on the source leaves the copy's
            // values unchanged; a null record stays null.
            copy._record = _record == null ? null : (byte[])_record.Clone();
            copy._currSeqID = _currSeqID;
            // The column list is shared by reference, not copied, so the copy and the source see
            // the same columns.
            copy._columns = _columns;
            copy._currKey = _currKey;
            return copy;
        }

        /// <summary>同 CloneCurrData</summary>
        public NdcFile Clone() { return CloneCurrData(); }

        /// <summary>把当前记录复制进另一个(由 Clone 得到的)副本</summary>
        public void Clone(IBTSFile target)
        {
            // Only another NdcFile can receive the record, because the private fields below are
            // set directly.
            NdcFile dest = target as NdcFile;
            if (dest == null)
            {
                throw new ArgumentException("NdcFile: 只能复制到 NdcFile", nameof(target));
            }
            // Unlike CloneCurrData, FilePathMain of the target is left as it was.
            dest._recordLen = _recordLen;
            // The target gets its own clone of the bytes, so the source and the target stay
            // independent.
            dest._record = _record == null ? null : (byte[])_record.Clone();
            dest._currSeqID = _currSeqID;
            dest._columns = _columns;
            dest._currKey = _currKey;
        }
        #endregion
    }
}
