/*
 * Holds what is known about one calibration board during calibration. This covers its place in the
 * device tree and the fields taken from connect, basic-info and limit-info replies. It also covers
 * range and split-flow tables, KB, zero-point and segment tables, and peripheral connections. Most
 * fields are public and set from outside. The class itself only derives xwjID, offers two alias
 * properties, and reads and writes the language bit in FuncSet.
 */
using System;
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// 校准板(下位机)信息: 由连接回应、基本信息回应等填入; KB 表由 Calculate.BoxKBCalc 存取
    /// </summary>
    public class CailBox
    {
        /// <summary>
        /// The parameterless form leaves the identity fields at their defaults: XwjIndex 0 and Dev
        /// null. The second form fills all four identity fields.
        /// </summary>
        public CailBox()
        {
        }

        public CailBox(DevType.type devType, ushort sDevID, int nXwjIndex, Common.Device dev)
        {
            DevType = devType;
            DevID = sDevID;
            XwjIndex = nXwjIndex;
            Dev = dev;
        }

        public DevType.type DevType;
        public ushort DevID;
        /// <summary>下位机序号, 从0开始</summary>
        public int XwjIndex;
        /// <summary>下位机号, 从1开始</summary>
        public int xwjID { get { return XwjIndex + 1; } }
        public Common.Device Dev;

        /// <summary>
        /// CailEnum.BoardBoxType maps a reported board-type byte to a value for this field. The
        /// _boxType property reads and writes this same field.
        /// </summary>
        public CailEnum.BoxType boxType;
        /// <summary>子盒工作状态(查询工作状态回应)</summary>
        public bool haveDevWork;

        // 基本信息
        public byte BoardType;
        public byte BoardNo;
        public int LogicChannelNum;
        public byte btLogicChlNum;
        public uint SoftVer;
        /// <summary>
        /// Byte arrays start empty rather than null, so length checks work before any reply has
        /// filled them. EfectiveDate, BindTime, BorrowTime and CaliTime start at 6 bytes and
        /// FuncSet at 4.
        /// </summary>
        public byte[] MaxSampleRate = new byte[0];
        public byte[] SupportStepType = new byte[0];
        public byte[] BoardGUID = new byte[0];
        public byte VoltRangeNum;
        public byte CurrRangeNum;

        /// <summary>版本文本: 连接回应写入, 基本信息回应在前面加"M/A+版本号_"</summary>
        public string strVerStr = string.Empty;

        // 连接信息
        public uint protocolVer;
        public byte clientType;
        public DateTime caliDateTime;
        public CailEnum.eADtype ADtype;
        public CailEnum.eDAtype DAtype;
        public CailEnum.eToolRangeType RangeType;
        public CailEnum.eSampleType SampleType;
        public CailEnum.eIsAupportVolDischarge VolDischarge;

        // 特殊功能
        public bool HighPrecVer;
        public bool HighPrecision_24;
        public bool HighPrecision_24_Compatibility;
        public bool MutiChlTool;
        public bool ToolSupportSpecPower;
        public bool DVCopyCV;
        public bool DCCopyCC;
        public bool ReducedXwjDateContent;
        public bool SupportReverseCalibration;
        public bool ReverseCalibrationStatus;
        public byte EEStatus;
        public bool SupportEECheck;
        public bool SupportZeroPointCali;
        public bool SupportNegVoltCali;
        public bool SupportNewZeroPointCali;

        // 限制信息
        public byte[] UniqueGUID = new byte[0];
        public byte[] GUIDDate = new byte[0];
        public byte[] PSN = new byte[0];
        public byte[] PSNDate = new byte[0];
        public byte[] EfectiveDate = new byte[6];
        public byte Never;
        /// <summary>
        /// Bit 0 of byte 0 holds the language, which DeviceLanguageIsChinese and SetDeviceLanguage
        /// read and write.
        /// </summary>
        public byte[] FuncSet = new byte[4];
        public byte[] CPN = new byte[0];
        public byte[] CPNDate = new byte[0];
        public byte[] FirstCaliTime = new byte[0];
        public byte[] BindMutiMeterSn = new byte[0];
        public byte[] BindTime = new byte[6];
        public string BorrowPerson = string.Empty;
        public byte[] BorrowTime = new byte[6];

        // 配置
        public CailEnum.eSampRType SampleRate;
        public byte ByteDVSupport;
        public int LogicStart;
        public byte DesignChlNum;
        public int ToolLogicChlNum;
        public int ToolDesignChlNum;
        public byte MeterVoltRange;
        public byte MeterVoltPrecision;
        public byte MeterCurrRange;
        public byte MeterCurrPrecision;
        public byte MeterSampleType;
        /// <summary>分流电阻(基本单位)</summary>
        public double SplitFlow;
        /// <summary>检定工装每个量程的分流电阻</summary>
        public Dictionary<int, double> SplitFlowList = new Dictionary<int, double>();
        /// <summary>多量程工装每个通道(板内地址)每个量程的分流电阻</summary>
        public Dictionary<int, Dictionary<int, double>> DicChlSplitFlowList = new Dictionary<int, Dictionary<int, double>>();

        // 校准头信息
        public byte[] CaliTime = new byte[6];
        public uint CaliSoftVer;
        public uint ToolSoftVer;
        public string CaliPerson = string.Empty;
        public int KBChangeTime;

        // 量程(基本单位, 按量程序号)
        public Dictionary<int, double> CVRangeHigh = new Dictionary<int, double>();
        public Dictionary<int, double> CVRangeLow = new Dictionary<int, double>();
        public Dictionary<int, double> CVPrecision = new Dictionary<int, double>();
        public Dictionary<int, double> CCRangeHigh = new Dictionary<int, double>();
        public Dictionary<int, double> CCRangeLow = new Dictionary<int, double>();
        public Dictionary<int, double> CCPrecision = new Dictionary<int, double>();
        public Dictionary<int, double> DCRangeHigh = new Dictionary<int, double>();
        public Dictionary<int, double> DCRangeLow = new Dictionary<int, double>();
        public Dictionary<int, double> DCPrecision = new Dictionary<int, double>();
        public Dictionary<int, double> TempRangeHigh = new Dictionary<int, double>();
        public Dictionary<int, double> TempRangeLow = new Dictionary<int, double>();
        public Dictionary<int, double> TempPrecision = new Dictionary<int, double>();
        public CailEnum.AuxTempType TempType;
        /// <summary>辅助温度补偿值(8个通道)</summary>
        public short[] ArrayTempOffet = new short[8];

        /// <summary>设备状态故障位(查询设备状态回应)</summary>
        public byte[] DevStatusErrCode = new byte[32];

        /// <summary>
        /// 通道的 KB 值: key = (类型, 通道号从1起, 量程序号, 段序号)，由 Calculate.BoxKBCalc 存取
        /// </summary>
        public Dictionary<Tuple<int, int, int, int>, Calculate.KBValue> KBTable = new Dictionary<Tuple<int, int, int, int>, Calculate.KBValue>();
        /// <summary>零位修正值: key = (类型, 通道号, 量程序号)，由 Calculate.BoxKBCalc 存取</summary>
        public Dictionary<Tuple<int, int, int>, Calculate.ZeroPointValue> ZeroPointTable = new Dictionary<Tuple<int, int, int>, Calculate.ZeroPointValue>();
        /// <summary>分段数: key = (0 电流 / 1 电压, 通道号, 量程序号)</summary>
        public Dictionary<Tuple<int, int, int>, int> SegTable = new Dictionary<Tuple<int, int, int>, int>();

        /// <summary>同 Dev</summary>
        public Common.Device dev { get { return Dev; } }
        /// <summary>同 boxType</summary>
        public CailEnum.BoxType _boxType { get { return boxType; } set { boxType = value; } }

        /// <summary>电压/电流的校准段数</summary>
        public int VoltPeriodNumber = 1;
        /// <summary>
        /// Both period counts start at 1, meaning a single segment, until something sets them.
        /// </summary>
        public int CurrPeriodNumber = 1;

        // 外设(万用表、温度校验仪、工装)
        /// <summary>万用表的IP</summary>
        public string conMultIP = string.Empty;
        /// <summary>温度校验仪的IP</summary>
        public string conTempIP = string.Empty;
        /// <summary>Modbus TCP 工装(IGBT)</summary>
        public Modbus.Device.ModbusIpMaster ModbusMaster;
        /// <summary>工装当前接到的通道号</summary>
        public int toolTempChlID;
        /// <summary>工装当前切到的校准类型</summary>
        public byte SwitchTool_caliType;

        // 序列号检查(CaliOnline)
        public string SerialNumber = string.Empty;
        /// <summary>
        /// Starts true, with AbnormalString empty, before any serial-number check has run.
        /// </summary>
        public bool NormalFlag = true;
        public string AbnormalString = string.Empty;

        /// <summary>校准任务号: key = IP_设备[_通道]</summary>
        public Dictionary<string, long> dicCaliTaskID = new Dictionary<string, long>();

        /// <summary>下位机语言(FuncSet 第0字节的第0位: 1 中文)</summary>
        public string DeviceLanguageIsChinese()
        {
            // Tests bit 0 of FuncSet[0]. For example, 0x05 has bit 0 set and gives "中文", while
            // 0x04 gives "English". An empty FuncSet also gives "English" instead of throwing on
            // the index.
            return (FuncSet.Length > 0 && (FuncSet[0] & 0x01) != 0) ? "中文" : "English";
        }

        public void SetDeviceLanguage(bool isChinese)
        {
            if (FuncSet.Length == 0)
            {
                // Puts back a 4-byte array if FuncSet was replaced by an empty one, so index 0
                // exists before the bit is changed.
                FuncSet = new byte[4];
            }
            // Only bit 0 changes and the other function bits are kept. For example, 0x06 with
            // isChinese true becomes 0x07, and 0x07 with false becomes 0x06. The int result of |
            // or & ~ fits in 0–255 and is cast back to byte.
            FuncSet[0] = (byte)(isChinese ? (FuncSet[0] | 0x01) : (FuncSet[0] & ~0x01));
        }
    }
}
