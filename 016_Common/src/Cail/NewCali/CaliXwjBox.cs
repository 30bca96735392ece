/*
 * Holds calibration state for one board. The constructor copies the device type and ID and fixes
 * the 0-based index and the 1-based number; callers then fill the public fields and store segment
 * counts and per-segment CaliXwjKB objects. Segment counts go in one private dictionary and KB
 * objects in another, each keyed by a tuple whose first element tells the kind apart, so the Get
 * and Set methods for the same kind read and write the same entries.
 */
using System;
using System.Collections.Generic;

namespace Common.NewCali
{
    /// <summary>
    /// 设备里的一块下位机(校准用), 每块8个通道; 回应处理填入其信息和各通道的分段数、KB 值
    /// </summary>
    public class CaliXwjBox
    {
        /// <summary>
        /// A null dev throws here because its members are read at once; only DevType and DevID are
        /// copied, and no reference to dev is kept.
        /// </summary>
        public CaliXwjBox(Device dev, int nXwjIndex)
        {
            DevType = dev.DevType;
            DevID = dev.DevID;
            XwjIndex = nXwjIndex;
            // Example: nXwjIndex 0 gives XwjID 1, and nXwjIndex 3 gives XwjID 4.
            XwjID = nXwjIndex + 1;
        }

        public DevType.type DevType;
        public ushort DevID;

        /// <summary>下位机序号, 从0开始</summary>
        public int XwjIndex;

        /// <summary>下位机号, 从1开始</summary>
        public int XwjID;

        public CaliEnum.XwjTypes XwjType;
        /// <summary>工作中(查询工作状态回应)</summary>
        public bool IsWorking;
        public int ChlCount;
        public uint protocolVer;
        public DateTime SoftwareDateTime;
        public CaliEnum.ADTypes AD;
        public CaliEnum.DATypes DA;
        public CaliEnum.ToolOrRangeTypes ToolOrRangType;
        public CaliEnum.SampleTypes SampleType;
        public bool IsSupportDischargeVolt;
        public string VerStr = string.Empty;
        public uint SoftwareVer;
        public uint MaxSampleFrequency;
        public List<byte> ListSupportStepType = new List<byte>();
        public int VoltRangeNum;
        public int CurrRangeNum;

        /// <summary>
        /// The range and info objects below have no initializer, so they stay null until assigned.
        /// </summary>
        public CaliVoltRange VoltRange;
        public CaliCurrRange CurrRange;
        public CaliTempRange TempRange;
        public XwjFixedInfo FixedInfo;
        public XwjMultimeterInfo XwjMultimeter;
        public XwjSpecialFun SpecialFun;

        // 校准头信息
        public byte[] CaliTime = new byte[6];
        public uint CaliSoftVer;
        public uint ToolSoftVer;
        public string CaliPerson = string.Empty;
        public int ChangeCountKB;

        // 配置
        public CaliEnum.SampRateTypes SampleRate;
        public byte DvSupport;
        public int LogicStart;
        public int DesignChlNum;
        public int ToolLogicChlNum;
        public int ToolDesignChlNum;

        /// <summary>分流电阻(基本单位)</summary>
        public double SplitFlow;
        /// <summary>检定工装每个量程的分流电阻</summary>
        public Dictionary<int, double> DicSplitFlow = new Dictionary<int, double>();
        /// <summary>多量程工装每个通道每个量程的分流电阻</summary>
        public Dictionary<int, Dictionary<int, double>> DicChlSplitFlowList = new Dictionary<int, Dictionary<int, double>>();
        /// <summary>辅助温度补偿值(8个通道)</summary>
        public short[] TempOffset = new short[8];
        /// <summary>设备状态故障位</summary>
        public bool[] DevStatusErrCode = new bool[32];

        /// <summary>
        /// The key is (kind, channel, range). Kind 0 holds the current segment count and kind 1 the
        /// voltage count, so both share this dictionary without clashing.
        /// </summary>
        private readonly Dictionary<Tuple<int, int, int>, byte> _dicCurrSeg = new Dictionary<Tuple<int, int, int>, byte>();
        private readonly Dictionary<Tuple<int, int, int, int>, CaliXwjKB> _dicKB = new Dictionary<Tuple<int, int, int, int>, CaliXwjKB>();

        /// <summary>通道(从1起)量程的电流分段数</summary>
        public void SetChlCurrSeg(int nChlNo, int nRangeIndex, byte nSeg) { _dicCurrSeg[Tuple.Create(0, nChlNo, nRangeIndex)] = nSeg; }
        /// <summary>通道(从1起)量程的电压分段数</summary>
        public void SetChlVoltSeg(int nChlNo, int nRangeIndex, byte nSeg) { _dicCurrSeg[Tuple.Create(1, nChlNo, nRangeIndex)] = nSeg; }

        /// <summary>
        /// Returns the stored object for (kind, channel, range, segment), creating and storing an
        /// empty CaliXwjKB on first access. A Get therefore never returns null, and edits to the
        /// returned object persist in the box.
        /// </summary>
        private CaliXwjKB GetKB(int kind, int nChlNo, int nRangeIndex, int nSegIndex)
        {
            Tuple<int, int, int, int> key = Tuple.Create(kind, nChlNo, nRangeIndex, nSegIndex);
            CaliXwjKB kb;
            if (!_dicKB.TryGetValue(key, out kb))
            {
                kb = new CaliXwjKB();
                _dicKB[key] = kb;
            }
            return kb;
        }

        /// <summary>
        /// Kinds 0 to 3 map to CV, CC, DV and DC, and the Get and Set methods with the same name
        /// part use the same kind, so they address the same entry.
        /// </summary>
        public CaliXwjKB GetChlCVKBVal(int nChlNo, int nRangeIndex, int nSegIndex) { return GetKB(0, nChlNo, nRangeIndex, nSegIndex); }
        public CaliXwjKB GetChlCCKBVal(int nChlNo, int nRangeIndex, int nSegIndex) { return GetKB(1, nChlNo, nRangeIndex, nSegIndex); }
        public CaliXwjKB GetChlDVKBVal(int nChlNo, int nRangeIndex, int nSegIndex) { return GetKB(2, nChlNo, nRangeIndex, nSegIndex); }
        public CaliXwjKB GetChlDCKBVal(int nChlNo, int nRangeIndex, int nSegIndex) { return GetKB(3, nChlNo, nRangeIndex, nSegIndex); }
        /// <summary>
        /// A Set replaces the stored object, so an instance obtained earlier from the matching Get
        /// is no longer the one kept for that key.
        /// </summary>
        public void SetChlCVKBVal(int nChlNo, int nRangeIndex, int nSegIndex, CaliXwjKB kb) { _dicKB[Tuple.Create(0, nChlNo, nRangeIndex, nSegIndex)] = kb; }
        public void SetChlCCKBVal(int nChlNo, int nRangeIndex, int nSegIndex, CaliXwjKB kb) { _dicKB[Tuple.Create(1, nChlNo, nRangeIndex, nSegIndex)] = kb; }
        public void SetChlDVKBVal(int nChlNo, int nRangeIndex, int nSegIndex, CaliXwjKB kb) { _dicKB[Tuple.Create(2, nChlNo, nRangeIndex, nSegIndex)] = kb; }
        public void SetChlDCKBVal(int nChlNo, int nRangeIndex, int nSegIndex, CaliXwjKB kb) { _dicKB[Tuple.Create(3, nChlNo, nRangeIndex, nSegIndex)] = kb; }
    }
}
