/*
 * Declares the block layout used when exporting data files: the size constants, the NdcFlag block
 * kinds and the auxiliary item enum. For each record kind there is a record struct plus a block
 * struct pairing a presence bitmap, a count and a record array. IsMapValid and SetMap read and
 * write that bitmap, where bit n%8 of byte n/8 marks entry n.
 */
using System;

namespace Common.Ndc
{
    /// <summary>
    /// 导出工具(005 MySqlToNdc*)按块收集的数据: 每块 4096 字节的数据区里最多放 3960 字节的记录
    /// (主数据 495 条、区间 84 条、工步 107 条、日志 45/123 条、辅助 990 条或按辅助通道的记录长度),
    /// btDataMap 的第 n 位表示块内第 n 条有数据, wDataCount 为有数据的条数.
    /// 块内第 n 条对应的序号 = 块号 × 每块条数 + n + 1; 块号由写入位置算出(见 NdcFile.Writer).
    /// 这些块由 NdcFile 的 Save* 写成本代码库的记录格式(见 NdcFile 的类注释)
    /// </summary>
    public static partial class NdcDefine
    {
        /// <summary>一块数据在文件中的长度, 也是写入位置的步长单位</summary>
        public const int BLOCK_SIZE = 4096;
        /// <summary>一块里记录数据的长度</summary>
        public const int BLOCK_DATA_SIZE = 3960;
        /// <summary>写入位置的起点(文件头之后)</summary>
        public const int FIRST_BLOCK_POS = 4096;

        /// <summary>数据块的种类(GetNdcFlag / MainFileDataFlag)</summary>
        public enum NdcFlag : ushort
        {
            NONE = 0,
            /// <summary>计算好的主数据</summary>
            CALC = 1,
            /// <summary>工步层数据</summary>
            CALC_MAIN_OR_AUX = 2,
            /// <summary>单个辅助通道的数据文件</summary>
            AUX_32 = 3,
            /// <summary>日志</summary>
            LOG = 4,
            /// <summary>区间数据</summary>
            RUN_INFO = 5,
        }

        /// <summary>辅助通道记录里的数据项(NdcFile.DicAuxCustomDataType 给出各项在记录里的位置)</summary>
        public enum DfDataValueType
        {
            TestID,
            DF_DATA_FLAG,
            Cycle,
            DF_STEP_ID,
            StepType,
            StepChgCount,
            DF_WORK_TYPE,
            DF_TEST_TIME,
            DF_VOLT,
            DF_CURR,
            DF_INTER_RES,
            DF_TEMPATURE,
            DF_C_CAP,
            DF_DC_CAP,
            DF_C_ENG,
            DF_DC_ENG,
            CurStepRange,
            DF_A_TIME,
        }

        /// <summary>块内第 nIndex 条是否有数据</summary>
        public static bool IsMapValid(byte[] map, int nIndex)
        {
            // Entry 10 is bit 2 of map[1]. A null map counts as no data, and an index past the
            // map's length throws IndexOutOfRangeException.
            return map != null && (map[nIndex / 8] & (1 << (nIndex % 8))) != 0;
        }

        /// <summary>设置块内第 nIndex 条有无数据</summary>
        public static void SetMap(byte[] map, int nIndex, bool bValid)
        {
            // Here a null map throws, so the map must be allocated and sized for every entry in
            // the block. Only bit n changes, and wDataCount is not updated.
            if (bValid)
            {
                map[nIndex / 8] |= (byte)(1 << (nIndex % 8));
            }
            else
            {
                map[nIndex / 8] &= (byte)~(1 << (nIndex % 8));
            }
        }

        /// <summary>主数据: 电压(V)、电流(A)</summary>
        public struct DFDATA
        {
            /// <summary>
            /// Two 4-byte floats make 8 bytes per record, and 3960 / 8 = 495 main-data records per
            /// block.
            /// </summary>
            public float fVoltage;
            public float fCurrent;
        }

        /// <summary>
        /// Entry n of block b has sequence b × 495 + n + 1 for main data. For example, entry 0 of
        /// block 2 is 2 × 495 + 1 = 991.
        /// </summary>
        public struct NdcData
        {
            /// <summary>
            /// A default struct leaves btDataMap and df null, so whoever fills a block must
            /// allocate both, and the map needs one bit per possible entry.
            /// </summary>
            public byte[] btDataMap;
            public ushort wDataCount;
            public DFDATA[] df;
        }

        /// <summary>
        /// 区间(按固定间隔记录的一段)开始时的状态: 工步时间(ms, 低32位与高8位)、容量(Ah)、能量(Wh)、
        /// 电流量程、工作状态、记录间隔(ms)、绝对时间(1970起的秒, 本地时间)与毫秒、工步序号、区间的第一条主数据序号
        /// </summary>
        public struct DFDATARunInfo
        {
            /// <summary>
            /// Work time spans 40 bits in milliseconds: dwTestTime + btTestTimeHigh × 2^32. A high
            /// byte of 1 therefore adds 4294967296 ms.
            /// </summary>
            public uint dwTestTime;
            public byte btTestTimeHigh;
            public float fCCap;
            public float fDCap;
            public float fCEng;
            public float fDEng;
            public float fCurrRange;
            public uint dwWorkType;
            public uint nTimeInterval;
            public uint nATime;
            public uint nStepIndex;
            public uint nFirstSeqID;
            /// <summary>
            /// Counted field by field, this record takes 47 bytes, and 3960 / 47 rounds down to 84
            /// per block.
            /// </summary>
            public ushort wATimeMS;
        }

        public struct NdcRunInfo
        {
            public byte[] btDataMap;
            public ushort wDataCount;
            public DFDATARunInfo[] df;
        }

        /// <summary>工步开始时的状态: 循环号、工步号(含子工步, 5个)、工步类型、开始时的总时间(ms)、工步的第一条主数据序号</summary>
        public struct StepDFDATA
        {
            public uint nCycleID;
            public uint[] StepIDs;
            public byte btStepType;
            public ulong nFirstTotalTime;
            /// <summary>
            /// With five StepIDs the fields take 37 bytes, and 3960 / 37 rounds down to 107 per
            /// block.
            /// </summary>
            public uint nFirstSeqID;
        }

        public struct NdcStep
        {
            public byte[] btDataMap;
            public ushort wDataCount;
            public StepDFDATA[] df;
        }

        /// <summary>按辅助通道的记录布局(NdcFile.DicDataSize、DicAuxCustomDataType)排列的原始字节</summary>
        public struct NdcData800
        {
            public byte[] btDataMap;
            public ushort wDataCount;
            /// <summary>
            /// Record length depends on each auxiliary channel's layout, so records are kept as raw
            /// bytes instead of a typed array.
            /// </summary>
            public byte[] btData;
        }

        /// <summary>日历时间</summary>
        public struct ATime_t
        {
            /// <summary>
            /// A 2-byte year plus five single-byte parts make 7 bytes.
            /// </summary>
            public ushort nYear;
            public byte btMonth;
            public byte btDay;
            public byte btHour;
            public byte btMinute;
            public byte btSecond;
        }

        /// <summary>
        /// 一条完整的记录(日志用): 主数据序号 dwTestSn, 循环、工步、工作状态、时间(ms)、电压电流、内阻、温度(0.1℃)、
        /// 容量能量(按数据库的原值)、绝对时间、电流量程、总时间
        /// </summary>
        public struct DFDATA_V9
        {
            public byte btDataFlag;
            public uint dwTestSn;
            public uint dwCycle;
            public ushort wStepID;
            public byte btStepType;
            public byte btStepChgCount;
            public uint dwWorkType;
            public ulong nTestTime;
            public float fVolt;
            public float fCurr;
            public short wInterRes;
            /// <summary>
            /// Temperature is in tenths of a degree, so 253 means 25.3 ℃.
            /// </summary>
            public short sTempature;
            public long nCCap;
            public long nDCCap;
            public long nCEng;
            public long nDCEng;
            public ATime_t aTime;
            public float fCurStepRange;
            /// <summary>
            /// Counted field by field, this record takes 88 bytes, and 3960 / 88 = 45 per block.
            /// </summary>
            public ulong nTotalTime;
        }

        public struct NdcLogV9
        {
            public byte[] btDataMap;
            public ushort wDataCount;
            public DFDATA_V9[] df;
        }

        /// <summary>辅助通道的值(基本单位)</summary>
        public struct AuxDFDATA_V6
        {
            /// <summary>
            /// One 4-byte float, so 3960 / 4 = 990 auxiliary values per block.
            /// </summary>
            public float fValue;
        }

        public struct NdcAuxV6
        {
            public byte[] btDataMap;
            public ushort wDataCount;
            public AuxDFDATA_V6[] df;
        }

        /// <summary>日志: 所属主数据序号、日志码、五个值、绝对时间(1970起的秒, 本地时间)</summary>
        public struct LogDFDATA_V6
        {
            public uint dwMainSeqID;
            public uint dwLogCode;
            public float[] LogValue;
            /// <summary>
            /// With five LogValue entries the fields take 32 bytes, and 3960 / 32 rounds down to
            /// 123 per block.
            /// </summary>
            public uint dwATime;
        }

        public struct NdcLogV6
        {
            public byte[] btDataMap;
            public ushort wDataCount;
            public LogDFDATA_V6[] df;
        }
    }
}
