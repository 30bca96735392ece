/*
 * Reads and writes the log file, which has the main record layout plus eight Field columns. On the
 * read side, OpenLogFile opens FilePathMain in log mode, and LogValue and FieldValue read Field
 * columns of the current record, delegating to _log when _onLog is set. On the write side,
 * SaveLogNdc9 and SaveLogNdc6 turn device log blocks into records through NewLogRecord, which
 * stores each one in _wLogs by log index. WriteCollectedLog then writes the header, the field
 * definitions and records 1 up to the highest index, and clears the collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common.Ndc
{
    /// <summary>
    /// 日志文件(FullFilePathLog, 主文件名加 .log): 同主数据文件的格式, 头为 "NDCL", 每条日志一条主记录布局的记录
    /// (SeqID 为日志所属的主数据序号, 其余为日志时的状态), 加区间字段列(种类 Field): 日志码 LogCode、五个值 Value1~Value5、
    /// 工作状态 WorkType、内阻 IR. OpenLogFile 打开后, 或主数据文件 OpenFile 打开后, Seek(AuxKey.GetLogKey(), n) 定位到第 n 条日志.
    /// 导出工具写的日志: SaveLogNdc9(一条完整记录, 日志码为0)、SaveLogNdc6(日志码与五个值)
    /// </summary>
    public partial class NdcFile
    {
        private static readonly byte[] MAGIC_LOG = Encoding.ASCII.GetBytes("NDCL");
        public const string FIELD_LOG_CODE = "LogCode", FIELD_IR = "IR";
        /// <summary>
        /// This order fixes each field's position. LogValue reads entries 1 to 5, and NewLogRecord
        /// writes fields[i] at RECORD_LEN + 8*i, so every fields array must follow this order.
        /// </summary>
        private static readonly string[] LOG_FIELDS = { FIELD_LOG_CODE, "Value1", "Value2", "Value3", "Value4", "Value5", FIELD_WORK_TYPE, FIELD_IR };

        /// <summary>打开的是日志文件</summary>
        private bool _isLog;
        /// <summary>导出时收集的日志记录(日志序号 → 记录)</summary>
        private SortedDictionary<uint, byte[]> _wLogs = new SortedDictionary<uint, byte[]>();

        private static bool IsLogMagic(byte[] head)
        {
            // Only the first four bytes are compared.
            return head[0] == MAGIC_LOG[0] && head[1] == MAGIC_LOG[1] && head[2] == MAGIC_LOG[2] && head[3] == MAGIC_LOG[3];
        }

        /// <summary>把 FilePathMain 作为日志文件打开</summary>
        public bool OpenLogFile()
        {
            return Open(true, true, false);
        }

        /// <summary>当前日志记录的第 nIndex 个值(0~4)</summary>
        public float LogValue(int nIndex)
        {
            if (nIndex < 0 || nIndex > 4)
            {
                throw new ArgumentOutOfRangeException(nameof(nIndex));
            }
            // Entry 0 is LogCode, so nIndex 0 reads "Value1".
            return (float)FieldValue(LOG_FIELDS[1 + nIndex]);
        }

        /// <summary>当前记录的区间字段(种类 Field, 名为 strName 的列); 文件没有这一列时为0</summary>
        private double FieldValue(string strName)
        {
            if (_onLog)
            {
                return _log.FieldValue(strName);
            }
            byte[] record = Record;
            // A missing column reads as 0, which cannot be told apart from a stored zero.
            int index = FindColumn(ColumnKind.Field, strName);
            return index < 0 ? 0 : ColumnValue(record, index);
        }

        /// <summary>日志序号 nLogIndex 的记录: 主数据序号、时间(Unix毫秒)与各字段</summary>
        private byte[] NewLogRecord(uint nLogIndex, uint nMainSeqID, long lUnixMs, double[] fields)
        {
            // Each record is the main layout plus one 8-byte double per field; with eight fields
            // that is RECORD_LEN + 64 bytes.
            byte[] record = new byte[RECORD_LEN + 8 * LOG_FIELDS.Length];
            BitConverter.GetBytes(nMainSeqID).CopyTo(record, OFS_SEQ);
            BitConverter.GetBytes(lUnixMs).CopyTo(record, OFS_ATIME);
            for (int i = 0; i < LOG_FIELDS.Length; i++)
            {
                BitConverter.GetBytes(fields[i]).CopyTo(record, RECORD_LEN + 8 * i);
            }
            // A repeated log index replaces the earlier record.
            _wLogs[nLogIndex] = record;
            return record;
        }

        /// <summary>完整记录的日志块(每块45条)</summary>
        public void SaveLogNdc9(long filePos, int nBlockCount, NdcDefine.NdcLogV9[] buf)
        {
            // Blocks whose df is null yield a null map.
            ForEachValid(filePos, nBlockCount, LOG9_COUNT_EACH_BLOCK, b => buf[b].df == null ? null : buf[b].btDataMap, (index, b, n) =>
            {
                NdcDefine.DFDATA_V9 d = buf[b].df[n];
                // The device's clock fields are read as local time, and DateTimeOffset applies the
                // local offset when converting to Unix milliseconds.
                DateTime local = new DateTime(d.aTime.nYear, d.aTime.btMonth, d.aTime.btDay, d.aTime.btHour, d.aTime.btMinute, d.aTime.btSecond, DateTimeKind.Local);
                byte[] record = NewLogRecord(index, d.dwTestSn, new DateTimeOffset(local).ToUnixTimeMilliseconds(),
                    new double[] { 0, 0, 0, 0, 0, 0, d.dwWorkType, d.wInterRes });
                // The array stored in _wLogs is the same one changed here, so these main-layout
                // values reach the written file.
                BitConverter.GetBytes(d.dwCycle).CopyTo(record, OFS_CYCLE);
                BitConverter.GetBytes((uint)d.wStepID).CopyTo(record, OFS_STEP_INDEX);
                BitConverter.GetBytes((uint)d.btStepChgCount).CopyTo(record, OFS_STEP_CHG);
                BitConverter.GetBytes((int)d.btStepType).CopyTo(record, OFS_STEP_TYPE);
                BitConverter.GetBytes(d.nTestTime).CopyTo(record, OFS_TEST_TIME);
                BitConverter.GetBytes(d.nTotalTime).CopyTo(record, OFS_TOTAL_TIME);
                BitConverter.GetBytes((double)d.fVolt).CopyTo(record, OFS_VOLT);
                BitConverter.GetBytes((double)d.fCurr).CopyTo(record, OFS_CURR);
                BitConverter.GetBytes((double)d.nCCap).CopyTo(record, OFS_CCAP);
                BitConverter.GetBytes((double)d.nDCCap).CopyTo(record, OFS_DCAP);
                BitConverter.GetBytes((double)d.nCEng).CopyTo(record, OFS_CENG);
                BitConverter.GetBytes((double)d.nDCEng).CopyTo(record, OFS_DENG);
            });
        }

        /// <summary>日志码与五个值的日志块(每块123条)</summary>
        public void SaveLogNdc6(long filePos, int nBlockCount, NdcDefine.NdcLogV6[] buf)
        {
            ForEachValid(filePos, nBlockCount, LOG6_COUNT_EACH_BLOCK, b => buf[b].df == null ? null : buf[b].btDataMap, (index, b, n) =>
            {
                NdcDefine.LogDFDATA_V6 d = buf[b].df[n];
                // A null LogValue array is replaced by five zeros.
                float[] v = d.LogValue ?? new float[5];
                NewLogRecord(index, d.dwMainSeqID, LocalSecondsToUnixMs(d.dwATime, 0),
                    new double[] { d.dwLogCode, v[0], v[1], v[2], v[3], v[4], 0, 0 });
            });
        }

        /// <summary>收集的日志写成日志文件(日志序号 1 到最大序号)</summary>
        private void WriteCollectedLog()
        {
            // With nothing collected, no file is created, so an existing log file is left as it
            // is.
            if (_wLogs.Count == 0)
            {
                return;
            }
            // FileMode.Create overwrites any existing log file.
            using (FileStream fs = new FileStream(FullFilePathLog, FileMode.Create, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                // The header is the magic, the record length as an int, the field count as a
                // ushort, then for each field a kind byte, a zero key, the name length and the
                // UTF-8 name.
                w.Write(MAGIC_LOG);
                w.Write(RECORD_LEN + 8 * LOG_FIELDS.Length);
                w.Write((ushort)LOG_FIELDS.Length);
                foreach (string name in LOG_FIELDS)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(name);
                    w.Write((byte)ColumnKind.Field);
                    w.Write(0L);
                    w.Write((ushort)bytes.Length);
                    w.Write(bytes);
                }
                uint last = 0;
                // SortedDictionary enumerates keys in ascending order, so last ends up as the
                // highest index.
                foreach (uint index in _wLogs.Keys)
                {
                    last = index;
                }
                for (uint i = 1; i <= last; i++)
                {
                    byte[] record;
                    // Missing indices are written as zero-filled records, so record i in the file
                    // is log index i.
                    w.Write(_wLogs.TryGetValue(i, out record) ? record : new byte[RECORD_LEN + 8 * LOG_FIELDS.Length]);
                }
            }
            // Clearing afterwards keeps the next export from writing these logs again.
            _wLogs.Clear();
        }
    }
}
