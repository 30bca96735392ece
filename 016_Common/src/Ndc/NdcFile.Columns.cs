/*
 * Reads the extra columns of an NDC2 file and returns their values. ReadColumns parses the column
 * list after the head and records where records start. The lookup helpers map a kind and a name,
 * or an auxiliary key, to a column index. Each record holds the fixed fields in its first
 * RECORD_LEN bytes, then one 8-byte double per column in list order. Current-position values use
 * Record and _currKey, and ReadRecord fetches any record by sequence number without moving the
 * stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common.Ndc
{
    /// <summary>
    /// NDC2 文件的附加列(见 NdcFile 的类注释): 温度、辅助通道、总线(DBC)信号、自定义变量, 每条记录每列一个 f64.
    /// NDC1 文件没有附加列
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>附加列的种类</summary>
        public enum ColumnKind : byte
        {
            /// <summary>通道温度(℃)</summary>
            Temp = 1,
            /// <summary>辅助通道的值(基本单位), 列的键为辅助键(AuxKey: 辅助通道号、辅助类型)</summary>
            Aux = 2,
            /// <summary>DBC 信号的物理值, 列名为信号名</summary>
            Dbc = 3,
            /// <summary>自定义变量的值, 列名为变量名</summary>
            CustomVar = 4,
            /// <summary>主记录的区间字段(工作状态、区间序号、记录间隔ms、电流量程A), 列名为字段名(见 NdcFile.Writer)</summary>
            Field = 5,
        }

        /// <summary>一个附加列</summary>
        public class Column
        {
            public ColumnKind Kind;
            public long Key;
            public string Name;
        }

        /// <summary>
        /// Differs from the NDC1 magic only in the fourth byte, and IsMagic and ReadColumns test
        /// just that byte.
        /// </summary>
        private static readonly byte[] MAGIC2 = Encoding.ASCII.GetBytes("NDC2");
        private List<Column> _columns = new List<Column>();
        /// <summary>第一条记录在文件中的位置</summary>
        private long _dataStart = HEAD_LEN;
        /// <summary>最近一次 Seek 的键: 0为主数据, 否则为辅助通道(辅助键或只写辅助通道号)</summary>
        private long _currKey;

        /// <summary>文件的附加列(NDC1 文件为空)</summary>
        public IList<Column> Columns { get { return _columns.AsReadOnly(); } }

        /// <summary>
        /// 读 NDC2(及日志文件 NDCL)的列表(紧接8字节文件头): 列数 u16, 每列 种类 u8、键 i64、名称(u16 字节数 + UTF-8).
        /// 记录长度容不下各列时返回false
        /// </summary>
        private bool ReadColumns(byte[] head)
        {
            // Reset first, so an NDC1 file keeps no columns from a previously opened file and its
            // data starts right after the head.
            _columns = new List<Column>();
            _dataStart = HEAD_LEN;
            // Files without the NDC2 or log magic have no column list, so the method returns true
            // with zero columns.
            if (head[3] != MAGIC2[3] && !IsLogMagic(head))
            {
                return true;
            }
            // Reads from the stream's current position, which must be just after the 8-byte head.
            // The reader is not disposed, so _stream stays open.
            BinaryReader r = new BinaryReader(_stream, Encoding.UTF8);
            int count = r.ReadUInt16();
            for (int i = 0; i < count; i++)
            {
                // Each column is a kind byte, an 8-byte key, a 2-byte length, then that many UTF-8
                // bytes. For example, the name "Volt" makes the column 1 + 8 + 2 + 4 = 15 bytes.
                Column c = new Column { Kind = (ColumnKind)r.ReadByte(), Key = r.ReadInt64() };
                c.Name = Encoding.UTF8.GetString(r.ReadBytes(r.ReadUInt16()));
                // Undefined kinds are still added and only logged, so column positions in each
                // record stay aligned with the list.
                if (LogUndefineTypeWhenLoadMain && !Enum.IsDefined(typeof(ColumnKind), c.Kind))
                {
                    LogFile.LogHit(string.Format("NdcFile: {0} 的第{1}列种类 {2} 未定义, 不读", FilePathMain, i + 1, (byte)c.Kind));
                }
                _columns.Add(c);
            }
            // Records start right after the list, so _dataStart depends on the lengths of the
            // column names.
            _dataStart = _stream.Position;
            // Each record must fit the fixed part plus 8 bytes per column. With 3 columns it needs
            // at least RECORD_LEN + 24 bytes, or the method returns false.
            return _recordLen >= RECORD_LEN + 8 * count;
        }

        /// <summary>是否主文件头(NDC1 或 NDC2)</summary>
        private static bool IsMagic(byte[] head)
        {
            return head[0] == MAGIC[0] && head[1] == MAGIC[1] && head[2] == MAGIC[2] && (head[3] == MAGIC[3] || head[3] == MAGIC2[3]);
        }

        /// <summary>第 nSeqID 条记录的原始字节, 不移动游标; 没有这条记录时为null</summary>
        private byte[] ReadRecord(uint nSeqID)
        {
            // Sequence numbers start at 1, so 0 or anything past DataCount() gives null.
            if (_stream == null || nSeqID < 1 || nSeqID > DataCount())
            {
                return null;
            }
            byte[] buf = new byte[_recordLen];
            long pos = _stream.Position;
            // Record n starts at _dataStart + (n − 1) × _recordLen. With 100-byte records, record
            // 3 starts 200 bytes after _dataStart.
            _stream.Position = _dataStart + (long)(nSeqID - 1) * _recordLen;
            int n = _stream.Read(buf, 0, _recordLen);
            // Restores the old position, so the caller's place in the stream is unchanged.
            _stream.Position = pos;
            // A short read at the end of the file gives null instead of a partial record.
            return n == _recordLen ? buf : null;
        }

        private static double ColumnValue(byte[] record, int nColumn)
        {
            // Column 2, for example, is the 8 bytes starting at RECORD_LEN + 16.
            return BitConverter.ToDouble(record, RECORD_LEN + 8 * nColumn);
        }

        private int FindColumn(ColumnKind kind, string strName)
        {
            // Exact, case-sensitive name match, and the first matching column wins.
            return _columns.FindIndex(c => c.Kind == kind && c.Name == strName);
        }

        /// <summary>
        /// 辅助通道键对应的列: 键相同的辅助列; 键没写数据种类(只有低32位: 辅助通道号与类型)时为该通道的第一列,
        /// 只写了辅助通道号时亦然. 没有时为-1
        /// </summary>
        private int AuxColumn(long nKey)
        {
            int index = _columns.FindIndex(c => c.Kind == ColumnKind.Aux && c.Key == nKey);
            // With no exact match, a key that fits in 32 bits is compared with the low 32 bits of
            // each Aux key, and the first match wins. Key 0, meaning main data, never falls back.
            if (index < 0 && nKey > 0 && nKey <= 0xFFFFFFFFL)
            {
                index = _columns.FindIndex(c => c.Kind == ColumnKind.Aux && (c.Key & 0xFFFFFFFFL) == nKey);
            }
            // As a last step, a key up to 0xFFFF is treated as a bare channel number and matched
            // by AuxKey.GetAuxID.
            if (index < 0 && nKey > 0 && nKey <= 0xFFFF)
            {
                index = _columns.FindIndex(c => c.Kind == ColumnKind.Aux && AuxKey.GetAuxID(c.Key) == nKey);
            }
            return index;
        }

        /// <summary>辅助键的物理量(温度、电压、气压), 按辅助类型(AuxDataType: 下位机类型 + 1000); 自定义数据的列(见 NdcFile.Custom)为 None</summary>
        private static Unit.type AuxUnit(long key)
        {
            // Columns whose key is not of the Aux data type map to None, so custom columns never
            // count in AuxStat or CurrAuxColumn.
            return AuxKey.GetNdcDataType(key) != NdcDefine.NDC_DATA_TYPE.NDC_DATA_TYPE_Aux ? Unit.type.None : AuxDataType.UnitType((AuxDataType.type)(AuxKey.GetAuxType(key) + 1000));
        }

        /// <summary>当前辅助通道(同一辅助通道号)里某物理量的列; 没有时为-1</summary>
        private int CurrAuxColumn(Unit.type kind)
        {
            // Requires _currKey to resolve to a column, because a result of -1 makes _columns[aux]
            // throw. The found column is used if its quantity matches; otherwise the first Aux
            // column with the same channel number and the wanted quantity.
            int aux = AuxColumn(_currKey);
            int auxID = AuxKey.GetAuxID(_columns[aux].Key);
            return AuxUnit(_columns[aux].Key) == kind ? aux
                : _columns.FindIndex(c => c.Kind == ColumnKind.Aux && AuxKey.GetAuxID(c.Key) == auxID && AuxUnit(c.Key) == kind);
        }

        /// <summary>
        /// 当前位置的温度(℃): 主数据为通道温度列, 辅助通道为该通道号的温度列; 文件没有这一列时为0
        /// </summary>
        private double TempValue()
        {
            byte[] record = Record;
            // Key 0 means positioned on main data, so the channel Temp column is used; otherwise
            // the temperature column of the current auxiliary channel.
            int index = _currKey == 0 ? _columns.FindIndex(c => c.Kind == ColumnKind.Temp) : CurrAuxColumn(Unit.type.Temp);
            // A missing column yields 0, so a file without temperature reads as 0 ℃ instead of
            // failing.
            return index < 0 ? 0 : ColumnValue(record, index);
        }

        /// <summary>当前辅助通道的电压(V): 该通道号的电压列; 这个辅助通道没有电压时抛出异常</summary>
        private double AuxVoltValue()
        {
            byte[] record = Record;
            int index = CurrAuxColumn(Unit.type.Voltage);
            if (index < 0)
            {
                throw new InvalidOperationException("NdcFile: 辅助通道" + AuxKey.GetAuxID(_currKey) + "没有电压");
            }
            return ColumnValue(record, index);
        }

        /// <summary>
        /// 当前位置的温度, 取整到 ℃ (低16位为有符号的温度, 调用处按 (short)(Temp() &amp; 0xFFFF) 取);
        /// 要小数时用 Temp(Unit.UnitIndex)
        /// </summary>
        public long Temp()
        {
            // Math.Round rounds halves to even: 25.5 becomes 26 but 24.5 becomes 24.
            return (long)Math.Round(TempValue());
        }

        /// <summary>当前位置的温度换算到 index 单位的文字</summary>
        public string TempStr(Unit.UnitIndex index)
        {
            return SystemUnit.ToDisplayValueStr(TempValue(), index);
        }

        /// <summary>当前辅助通道(Seek 到辅助键后)的值, 基本单位; 定位在主数据上时没有辅助值, 抛出异常</summary>
        public double AuxValue()
        {
            byte[] record = Record;
            // A main-data position (key 0) is rejected before any lookup. Otherwise AuxColumn's
            // fallbacks choose the column.
            int index = _currKey == 0 ? -1 : AuxColumn(_currKey);
            if (index < 0)
            {
                throw new InvalidOperationException("NdcFile: 没有定位到辅助通道");
            }
            return ColumnValue(record, index);
        }

        /// <summary>
        /// 第 nSeqID 条记录上某物理量(温度、电压、气压)各辅助通道的最高(nMode 1)、最低(-1)或平均值(0);
        /// 没有这类辅助通道或这条记录时为0
        /// </summary>
        private double AuxStat(uint nSeqID, Unit.type kind, int nMode)
        {
            byte[] record = ReadRecord(nSeqID);
            List<double> values = new List<double>();
            // Scans every Aux column whose key maps to the wanted quantity. A null record leaves
            // the list empty.
            for (int i = 0; record != null && i < _columns.Count; i++)
            {
                if (_columns[i].Kind == ColumnKind.Aux && AuxUnit(_columns[i].Key) == kind)
                {
                    values.Add(ColumnValue(record, i));
                }
            }
            if (values.Count == 0)
            {
                return 0;
            }
            // Positive nMode takes the maximum, negative the minimum, and 0 the mean. Values 20,
            // 25 and 30 give 30, 20 or 25.
            return nMode > 0 ? values.Max() : (nMode < 0 ? values.Min() : values.Average());
        }

        /// <summary>某种附加列在第 nSeqID 条记录上的值; 文件没有这一列或这条记录时为0</summary>
        private double NamedValue(ColumnKind kind, string strName, uint nSeqID)
        {
            int index = FindColumn(kind, strName);
            // The record is read only when the column exists, so a missing column causes no stream
            // access.
            byte[] record = index < 0 ? null : ReadRecord(nSeqID);
            return record == null ? 0 : ColumnValue(record, index);
        }
    }
}
