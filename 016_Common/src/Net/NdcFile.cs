/*
 * Works as a read cursor over a test data file. FilePathMain is set first; Open checks the header
 * and record length, Seek loads one record into a buffer, and the value methods decode fields from
 * that buffer at fixed offsets. Seeking with the log key on a main file opens the companion .log
 * file on demand and borrows its current record, so the same getters read log entries. CloseFile
 * resets the cursor, disposes the log reader, writes out any data collected for a file being
 * created, and releases the stream; Dispose just calls it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common.Ndc
{
    /// <summary>
    /// 测试数据文件(主数据)的读游标: 打开后Seek到某条记录, 再用各取值方法读该记录.
    /// 原格式不在代码里, 这里用一种简单的定长格式(小端):
    ///   文件头: "NDC1"(4字节) 记录长度(uint32)
    ///   记录:   SeqID u32, CycleID u32, StepIndex u32, StepChgCount u32, StepType i32,
    ///           SubStepCount u8, SubStepID u32[8], ATime i64(Unix毫秒),
    ///           TestTime u64(ms), TotalTime u64(ms),
    ///           Volt(V) Curr(A) CCap DCap(Ah) CEng DEng(Wh) TotalCap(Ah) TotalEng(Wh) 各f64
    /// 数值按基本单位保存, 取值时可给单位(Unit.UnitIndex)换算. CCap DCap CEng DEng 为本工步内的累计,
    /// TotalCap TotalEng 为整个测试的累计; 工步切换(工步号、StepChgCount 或循环号变化)时工步内的累计从0起.
    /// 带温度、辅助通道、总线信号或自定义变量的文件用 "NDC2" 头: 记录长度之后是列表
    ///   列数 u16, 每列: 种类 u8(1温度 2辅助通道 3DBC信号 4自定义变量 5区间字段: 工作状态、区间序号、记录间隔、电流量程, 见 NdcFile.Writer), 键 i64(辅助通道为 AuxKey 的键, 其余为0),
    ///           名称(u16 字节数 + UTF-8; DBC信号、自定义变量为其名称)
    /// 每条记录在上面的主字段(RECORD_LEN 字节)之后按列的顺序各带一个 f64(基本单位, 温度为℃); NDC1 文件没有列.
    /// 辅助通道的值就在主记录里: Seek(辅助键, n) 定位到第n条记录的该辅助通道, 这时 Volt() Temp() AuxValue() 读该通道的列,
    /// 其余取值仍是主记录的.
    /// </summary>
    public partial class NdcFile : IDisposable
    {
        public const int MAX_SUB_STEP = 8;
        /// <summary>
        /// Used to build a substitute header when Open is called with bForce.
        /// </summary>
        private static readonly byte[] MAGIC = Encoding.ASCII.GetBytes("NDC1");
        /// <summary>
        /// Eight bytes: the 4-byte signature followed by the int32 record length. RECORD_LEN works
        /// out to 16+4+1+32+8+8+8+64 = 141.
        /// </summary>
        private const int HEAD_LEN = 8;
        /// <summary>本格式的记录长度</summary>
        public const int RECORD_LEN = 4 * 4 + 4 + 1 + 4 * MAX_SUB_STEP + 8 + 8 + 8 + 8 * 8;

        /// <summary>
        /// Null whenever no file is open; DataCount and Seek check it first.
        /// </summary>
        private FileStream _stream;
        /// <summary>
        /// Read from the header and at least RECORD_LEN; any bytes past RECORD_LEN hold the
        /// per-column f64 values.
        /// </summary>
        private int _recordLen;
        /// <summary>
        /// Bytes of the current record, or null when the last Seek failed or the file was closed.
        /// </summary>
        private byte[] _record;
        /// <summary>
        /// The 1-based position reached by the last successful Seek.
        /// </summary>
        private uint _currSeqID;
        /// <summary>主数据文件的日志文件(FullFilePathLog, 见 NdcFile.Log), 读日志时打开; 没有时为null</summary>
        private NdcFile _log;
        /// <summary>当前记录是 _log 里的日志记录</summary>
        private bool _onLog;

        /// <summary>主数据文件路径</summary>
        public string FilePathMain { get; set; } = string.Empty;

        /// <summary>
        /// 打开主数据文件; 文件不存在或格式不对时返回false
        /// </summary>
        public bool OpenFile(bool bReadOnly = true)
        {
            return Open(bReadOnly, false, false);
        }

        /// <summary>
        /// 打开 FilePathMain: bLog 时为日志文件(头 NDCL, 见 NdcFile.Log), 否则为主数据文件(NDC1/NDC2);
        /// bForce 时文件头不对也按 NDC1 的记录长度打开. 失败时 ErrCode 为原因
        /// </summary>
        private bool Open(bool bReadOnly, bool bLog, bool bForce)
        {
            // Whatever file was open before is closed first, which also writes out pending data
            // for a file that was being created.
            CloseFile();
            try
            {
                if (!File.Exists(FilePathMain))
                {
                    ErrCode = NdcErr.FileNotFound;
                    return false;
                }
                // FileShare.ReadWrite lets other handles keep reading and writing the file while
                // this one is open.
                _stream = new FileStream(FilePathMain, FileMode.Open, bReadOnly ? FileAccess.Read : FileAccess.ReadWrite, FileShare.ReadWrite);
                byte[] head = new byte[HEAD_LEN];
                // A file shorter than 8 bytes, or one with the wrong signature, fails here; bLog
                // selects which signature is expected.
                bool bHead = _stream.Read(head, 0, HEAD_LEN) == HEAD_LEN && (bLog ? IsLogMagic(head) : IsMagic(head));
                // With bForce, a bad header is replaced in memory by an NDC1 signature and
                // RECORD_LEN, and the records are then read with that length; a file shorter than
                // HEAD_LEN still fails.
                if (!bHead && bForce && _stream.Length >= HEAD_LEN)
                {
                    MAGIC.CopyTo(head, 0);
                    BitConverter.GetBytes(RECORD_LEN).CopyTo(head, 4);
                    bHead = true;
                }
                _recordLen = BitConverter.ToInt32(head, 4);
                // A record length below 141 or a column list that ReadColumns rejects fails the
                // open, and the stream is closed again so that nothing is left open.
                if (!bHead || _recordLen < RECORD_LEN || !ReadColumns(head))
                {
                    CloseFile();
                    ErrCode = NdcErr.BadHead;
                    return false;
                }
                // CloseFile cleared _isLog, so it is set again only once the open has succeeded.
                _isLog = bLog;
                ErrCode = NdcErr.OK;
                return true;
            }
            catch (IOException)
            {
                // Only IOException is mapped to NdcErr.IOError; other exception types reach the
                // caller.
                CloseFile();
                ErrCode = NdcErr.IOError;
                return false;
            }
        }

        /// <summary>主数据记录数; 未打开时为0</summary>
        public uint DataCount()
        {
            if (_stream == null)
            {
                return 0;
            }
            // Integer division drops a partly written last record: 1418 data bytes with a record
            // length of 141 give 10 records, and the trailing 8 bytes are ignored.
            return (uint)((_stream.Length - _dataStart) / _recordLen);
        }

        /// <summary>
        /// 定位到第nSeqID条(从1开始)记录; nKey为0(主数据), 或辅助通道(辅助键或辅助通道号, 见 NdcFile.Columns). 超出范围时返回false
        /// </summary>
        public bool Seek(int nKey, uint nSeqID)
        {
            // Widens the key to long so both overloads share one path.
            return Seek((long)nKey, nSeqID);
        }

        /// <summary>定位到某类数据(主数据或辅助通道)的第nSeqID条记录</summary>
        public bool Seek(long nKey, uint nSeqID)
        {
            // Clearing these first means a failed Seek leaves IsOK false and makes the getters
            // throw, instead of letting them read the previous record.
            _record = null;
            _onLog = false;
            // In a file opened as a log, the log key addresses the file's own records, which use
            // the main layout, so it is handled as key 0.
            if (_isLog && nKey == AuxKey.GetLogKey())
            {
                // 日志文件的记录即主记录的布局
                nKey = 0;
            }
            else if (nKey == AuxKey.GetLogKey())
            {
                // 主数据文件: 其日志文件的第 nSeqID 条日志
                if (LogOfMain() == null || !_log.Seek(nKey, nSeqID))
                {
                    // Fails when there is no log file, it cannot be opened, or nSeqID is outside
                    // its range.
                    return false;
                }
                // The log reader's array is shared, not copied. Its next Seek reads into a fresh
                // buffer, so this reference stays valid.
                _record = _log._record;
                _currSeqID = nSeqID;
                // Key 0 makes Volt read the log record's main voltage field, and _onLog lets
                // LogCode work on a main file.
                _currKey = 0;
                _onLog = true;
                return true;
            }
            // The key must be 0 or a known aux column, and sequence numbers are 1-based, so 0 and
            // anything past DataCount are rejected.
            if (_stream == null || (nKey != 0 && AuxColumn(nKey) < 0) || nSeqID < 1 || nSeqID > DataCount())
            {
                return false;
            }
            // Each Seek reads into a new buffer, so a record already shared with another reader is
            // never overwritten.
            byte[] buf = new byte[_recordLen];
            // With a record length of 141, nSeqID 3 starts reading at _dataStart + 282.
            _stream.Position = _dataStart + (long)(nSeqID - 1) * _recordLen;
            // A short read, such as from a file truncated by another handle, returns false with
            // _record still null.
            if (_stream.Read(buf, 0, _recordLen) != _recordLen)
            {
                return false;
            }
            _record = buf;
            _currSeqID = nSeqID;
            // An aux seek keeps the whole main record but remembers the key, so Volt reads that
            // aux channel's column.
            _currKey = nKey;
            return true;
        }

        /// <summary>打开的主数据文件的日志文件(有时打开一次); 没有时为null</summary>
        private NdcFile LogOfMain()
        {
            // The log file is opened at most once per open main file. If opening fails, _log stays
            // null and the open is tried again on the next call.
            if (_log == null && _stream != null && File.Exists(FullFilePathLog))
            {
                NdcFile log = new NdcFile { FilePathMain = FullFilePathLog };
                if (log.OpenLogFile())
                {
                    _log = log;
                }
            }
            return _log;
        }

        /// <summary>主数据文件的完整路径</summary>
        public string FullFilePathMain { get { return Path.GetFullPath(FilePathMain); } }

        /// <summary>日志文件的完整路径(主文件名加 .log, 见 NdcFile.Log); 删除测试时一并删掉</summary>
        public string FullFilePathLog { get { return FullFilePathMain + ".log"; } }

        /// <summary>辅助通道索引文件的完整路径(主文件名加 .aux); 本格式不写辅助通道文件</summary>
        public string FullFilePathAuxIndex { get { return FullFilePathMain + ".aux"; } }

        /// <summary>各辅助通道数据文件(辅助通道号 → 完整路径); 本格式没有, 为空</summary>
        public Dictionary<int, string> DicFullPathAux { get; } = new Dictionary<int, string>();

        /// <summary>本格式不压缩, 打开失败总是别的原因</summary>
        public bool IsCompressed { get { return false; } }

        /// <summary>本格式不记下位机类型(Plus与否)</summary>
        public bool IsPlus() { return false; }

        /// <summary>
        /// 某类数据(nKey: 0为主数据, 辅助通道, AuxKey.GetLogKey()为日志...)的记录数; 辅助通道的值在主记录里, 记录数同主数据;
        /// 日志在单独的日志文件里(OpenLogFile 打开时为其记录数, 主数据文件打开时为其日志文件的记录数), 其余为0
        /// </summary>
        public uint DataCount(long nKey, long nSubKey)
        {
            if (!_isLog && nKey == AuxKey.GetLogKey())
            {
                // On a main file, the log key counts the records of the companion log file, or 0
                // when there is none.
                return LogOfMain() == null ? 0 : _log.DataCount();
            }
            // On a log file the log key counts its own records. Main and aux keys share the main
            // count, any other key gives 0, and nSubKey has no effect.
            return nKey == 0 || AuxColumn(nKey) >= 0 || (_isLog && nKey == AuxKey.GetLogKey()) ? DataCount() : 0;
        }

        /// <summary>某类数据的记录数, 同 DataCount(nKey, 0)</summary>
        public uint DataCount(long nKey)
        {
            return DataCount(nKey, 0);
        }

        /// <summary>最近一次Seek是否定位到了记录</summary>
        public bool IsOK() { return _record != null; }

        /// <summary>当前日志记录(OpenLogFile 打开的日志文件, 或主数据文件 Seek 到的日志)的日志码</summary>
        public uint LogCode()
        {
            // Throws unless the file was opened as a log or the last Seek on a main file was to
            // the log key.
            if (!_isLog && !_onLog)
            {
                throw new InvalidOperationException("NdcFile: 没有日志记录");
            }
            return (uint)FieldValue(FIELD_LOG_CODE);
        }

        /// <summary>关闭文件; 用 CreateFile 建的文件这时写出(见 NdcFile.Writer)</summary>
        public void CloseFile()
        {
            // The cursor state is reset first, so the getters throw after CloseFile even if a
            // later step fails.
            _record = null;
            _isLog = false;
            _onLog = false;
            if (_log != null)
            {
                // The log reader is disposed together with the main file, so it never outlives it.
                _log.Dispose();
                _log = null;
            }
            if (_writing)
            {
                // The flag is cleared before writing, so the collected data is not written a
                // second time if CloseFile runs again.
                _writing = false;
                // The collected data and the collected log are both written before _stream is
                // released.
                WriteCollected();
                WriteCollectedLog();
            }
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }
        }

        public void Dispose()
        {
            CloseFile();
        }

        #region 当前记录的值
        /// <summary>
        /// Offsets follow the main record order: four u32 at 0–15, StepType at 16, the sub-step
        /// count byte at 20, and eight u32 sub-step IDs at 21–52. ATime is at 53 and the two run
        /// times at 61 and 69. Eight f64 run from Volt at 77 to TotalEng at 133, ending at 141 =
        /// RECORD_LEN.
        /// </summary>
        private const int OFS_SEQ = 0, OFS_CYCLE = 4, OFS_STEP_INDEX = 8, OFS_STEP_CHG = 12, OFS_STEP_TYPE = 16,
            OFS_SUB_COUNT = 20, OFS_SUB_ID = 21, OFS_ATIME = OFS_SUB_ID + 4 * MAX_SUB_STEP, OFS_TEST_TIME = OFS_ATIME + 8,
            OFS_TOTAL_TIME = OFS_TEST_TIME + 8, OFS_VOLT = OFS_TOTAL_TIME + 8, OFS_CURR = OFS_VOLT + 8, OFS_CCAP = OFS_CURR + 8,
            OFS_DCAP = OFS_CCAP + 8, OFS_CENG = OFS_DCAP + 8, OFS_DENG = OFS_CENG + 8, OFS_TOTAL_CAP = OFS_DENG + 8,
            OFS_TOTAL_ENG = OFS_TOTAL_CAP + 8;

        /// <summary>
        /// Every getter reads through this property, so reading without a successful Seek throws
        /// InvalidOperationException instead of returning stale or zero values.
        /// </summary>
        private byte[] Record
        {
            get
            {
                if (_record == null)
                {
                    throw new InvalidOperationException("NdcFile: 没有定位到记录");
                }
                return _record;
            }
        }

        private double Value(int ofs, Unit.UnitIndex index)
        {
            // The stored f64 is in base units, and SystemUnit.ToDisplayValue converts it to the
            // requested unit.
            return SystemUnit.ToDisplayValue(BitConverter.ToDouble(Record, ofs), index);
        }

        /// <summary>
        /// 序号: bFromRecord时为记录里保存的序号, 否则为当前定位到的记录位置(从1开始)
        /// </summary>
        public uint SeqID(bool bFromRecord = false)
        {
            // Record is read even when bFromRecord is false, so calling SeqID without a current
            // record throws in both modes.
            byte[] record = Record;
            return bFromRecord ? BitConverter.ToUInt32(record, OFS_SEQ) : _currSeqID;
        }
        public uint CycleID() { return BitConverter.ToUInt32(Record, OFS_CYCLE); }
        public uint StepIndex() { return BitConverter.ToUInt32(Record, OFS_STEP_INDEX); }
        public uint StepChgCount() { return BitConverter.ToUInt32(Record, OFS_STEP_CHG); }
        public int StepType() { return BitConverter.ToInt32(Record, OFS_STEP_TYPE); }

        /// <summary>
        /// The count byte is capped at MAX_SUB_STEP, so a stored 200 reads as 8 and SubStepID never
        /// reads past the eight slots.
        /// </summary>
        public int SubStepCount() { return Math.Min((int)Record[OFS_SUB_COUNT], MAX_SUB_STEP); }

        /// <summary>第nIndex个子工步号(从0开始), 超出个数时为0</summary>
        public uint SubStepID(int nIndex)
        {
            // A negative index, or one at or beyond the count, returns 0 without touching the
            // record.
            if (nIndex < 0 || nIndex >= SubStepCount())
            {
                return 0;
            }
            return BitConverter.ToUInt32(Record, OFS_SUB_ID + 4 * nIndex);
        }

        /// <summary>记录的绝对时间(本地时间)</summary>
        public DateTime ATime()
        {
            // The stored value is Unix-epoch milliseconds in UTC, which is converted to the local
            // time zone.
            return DateTimeOffset.FromUnixTimeMilliseconds(BitConverter.ToInt64(Record, OFS_ATIME)).LocalDateTime;
        }

        /// <summary>工步运行时间, ms</summary>
        public ulong TestTime() { return BitConverter.ToUInt64(Record, OFS_TEST_TIME); }

        /// <summary>总运行时间, ms</summary>
        public ulong TotalTime() { return BitConverter.ToUInt64(Record, OFS_TOTAL_TIME); }

        /// <summary>电压; 定位在辅助通道上时为该辅助通道的电压(见 NdcFile.Columns)</summary>
        public double Volt(Unit.UnitIndex index = Unit.UnitIndex.Volt) { return _currKey == 0 ? Value(OFS_VOLT, index) : SystemUnit.ToDisplayValue(AuxVoltValue(), index); }
        /// <summary>
        /// Unlike Volt, these getters always read the main record's fields, even after a Seek to an
        /// aux channel.
        /// </summary>
        public double Curr(Unit.UnitIndex index = Unit.UnitIndex.Curr) { return Value(OFS_CURR, index); }
        public double CCap(Unit.UnitIndex index = Unit.UnitIndex.Cap) { return Value(OFS_CCAP, index); }
        public double DCap(Unit.UnitIndex index = Unit.UnitIndex.Cap) { return Value(OFS_DCAP, index); }
        public double CEng(Unit.UnitIndex index = Unit.UnitIndex.Eng) { return Value(OFS_CENG, index); }
        public double DEng(Unit.UnitIndex index = Unit.UnitIndex.Eng) { return Value(OFS_DENG, index); }
        public double TotalCap(Unit.UnitIndex index = Unit.UnitIndex.Cap) { return Value(OFS_TOTAL_CAP, index); }
        public double TotalEng(Unit.UnitIndex index = Unit.UnitIndex.Eng) { return Value(OFS_TOTAL_ENG, index); }
        #endregion
    }
}
