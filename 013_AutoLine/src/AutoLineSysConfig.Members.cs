/*
 * Declares the storage of AutoLineSysConfig. It holds private fields with no initializers, public
 * collections and settings objects that start out empty, and INI-attributed properties, some of
 * them with defaults. Fields without initializers hold null, 0 or false until something assigns
 * them, so readers of the reference-type fields must allow for null. The step timeout properties
 * get their starting values of 10, 30 and 60 seconds from the initializers here. FitParamData,
 * declared at the end, is the type of DcirFitParam and holds a single flag.
 */
using Common;
using System;
using System.Collections.Generic;
using static Common.MiniCellConfig;
using static Common.SysSet;
using static AutoLine.AutoLine;

namespace AutoLine
{
    /// <summary>
    /// Members of AutoLineSysConfig that its other pieces read but that no piece declared:
    /// the backing fields of the properties in AutoLineSysConfig.*.cs, the DCR/judge/fire-alarm
    /// settings that CheckValid (AutoLineSysConfig.ValidateSaveLoad.cs) fills with defaults, and the lists
    /// behind the congig* INI wrappers of AutoLineSysConfig.FileSettings.cs.
    /// </summary>
    public partial class AutoLineSysConfig
    {
        #region 属性的存储字段
        /// <summary>
        /// Each entry pairs an int with a string. Because this is a list, the same int may appear
        /// more than once, and the list is null until assigned.
        /// </summary>
        private List<System.Tuple<int, string>> _AHLSFireAlarmTupleValveAndTupleLocationMapping;
        private string _AutoServerIp;
        private string _AutoServerIp2;
        private string _CodeScannerIP;
        /// <summary>
        /// This port is held as an int, unlike the string-typed ports elsewhere in this class.
        /// </summary>
        private int _CodeScannerPort;
        private string _CtrlDeviation;
        /// <summary>
        /// Holds one int per FORM_TYPE value; an indexer lookup for a form type with no entry
        /// throws KeyNotFoundException.
        /// </summary>
        private Dictionary<FORM_TYPE, int> _CurrRate;
        /// <summary>
        /// Keyed by int, with one value per key, so a second assignment for the same key replaces
        /// the first.
        /// </summary>
        private Dictionary<int, bool> _DicFixDisable;
        private Dictionary<int, FORM_TYPE> _DicFixFormOrCap;
        /// <summary>
        /// _DicLeakNGLock and _DicLeakNGLockFinish are separate maps with the same int-to-bool
        /// shape.
        /// </summary>
        private Dictionary<int, bool> _DicLeakNGLock;
        private Dictionary<int, bool> _DicLeakNGLockFinish;
        private string _DplDbName;
        private string _DplIP;
        /// <summary>
        /// The DPL port is text, while _nSQLDplPort below is an int.
        /// </summary>
        private string _DplPort;
        private string _DplPwd;
        private string _DplUserName;
        /// <summary>
        /// Holds a pair of strings per ELTENO value; _ELTENOFormMes below has the same shape.
        /// </summary>
        private Dictionary<MiniCellConfig.ELTENO, Tuple<string, string>> _ELTENOCapMes;
        private Dictionary<MiniCellConfig.ELTENO, Tuple<string, string>> _ELTENOFormMes;
        private string _FRSavePath;
        private string _FTPPwd;
        private string _FTPUserName;
        private string _FTPserverIP;
        /// <summary>
        /// Each entry holds five ints, while _FireAlarmTupleValveAndTupleLocationMapping below
        /// holds three per entry.
        /// </summary>
        private List<System.Tuple<int, int, int, int, int>> _FireAlarmTupleDeviceIDAndTupleLocationMapping;
        private List<System.Tuple<int, int, int>> _FireAlarmTupleValveAndTupleLocationMapping;
        /// <summary>
        /// Each entry holds an int and two strings; because this is a list, ints may repeat.
        /// </summary>
        private List<Tuple<int, string,string>> _FixDevProcessMap;
        private Dictionary<int, string> _GARDELIX_Product;
        private Dictionary<int, string> _GARDELIX_SortPath;
        /// <summary>
        /// _GARDELIX_Sortinfo and _GARDELIX_Stepinfo are both keyed by int and hold
        /// SortData_GARDELIX and StepData_GARDELIX records respectively.
        /// </summary>
        private Dictionary<int, MiniCellConfig.SortData_GARDELIX> _GARDELIX_Sortinfo;
        private Dictionary<int, MiniCellConfig.StepData_GARDELIX> _GARDELIX_Stepinfo;
        private Dictionary<int, string> _GARDELIX_dicEmployeeNum;
        private Dictionary<int, string> _GARDELIX_dicVerify;
        /// <summary>
        /// _GARRIVANValueStep and _GARRIVANValueStepEx share the GARRIVANValueType key: one maps it
        /// to a uint, the other to a DcrCndParam.
        /// </summary>
        private Dictionary<MiniCellConfig.GARRIVANValueType, uint> _GARRIVANValueStep;
        private Dictionary<MiniCellConfig.GARRIVANValueType, SysSet.DcrCndParam> _GARRIVANValueStepEx;
        /// <summary>
        /// A two-level map, keyed first by a string and then by a SOLDENEXParamName, leading to a
        /// string. Both levels must be present for a value to be read.
        /// </summary>
        private Dictionary<string, Dictionary<MiniCellConfig.SOLDENEXParamName, string>> _GD_HCDBCSignal;
        private string _HZHPCenterNo;
        private bool _HZHPenableCertValidate;
        private bool _HZHPenableMesUpload;
        private string _HZHPoperatorNo;
        private string _HZHPprocessCode;
        private bool _IsBisAlgorithm;
        private bool _IsCapMarking;
        /// <summary>
        /// This count, like _PressPrtLockCount, is held as text, so any numeric use must parse it.
        /// </summary>
        private string _IsLeakNgLockCount;
        private bool _IsMesLYH;
        private bool _IsUseCellMapFixTable;
        private Dictionary<int, MiniCellConfig.SortData_JALDELIN> _JALDELIN_SortFile;
        private string _LocalServerIp;
        private string _LocalServerIp2;
        private string _MesAddress;
        private string _OffsetFileChange;
        private string _OffsetFilePath;
        /// <summary>
        /// Int fields like this one start at 0.
        /// </summary>
        private int _OffsetMatchesNumber;
        private string _PressPrtLockCount;
        private Dictionary<int, string> _ProcessType_DALRONO_Shorting;
        private Dictionary<int, MiniCellConfig.QuabeDorUploadSet> _QuabeDor_UploadSet;
        private string _SQLDplDbName;
        private string _SQLDplIP;
        private string _SQLDplPwd;
        private string _SQLDplUserName;
        /// <summary>
        /// A one-level map keyed by GARRIVANParamName, unlike the two-level _GD_HCDBCSignal above.
        /// </summary>
        private Dictionary<MiniCellConfig.GARRIVANParamName, string> _SZ_GYDBCSignal;
        private int _ScanCount;
        private string _UseCellMapFixFileName;
        private string _WCSIP;
        private int _WCSPort;
        private string _WCSServer;
        /// <summary>
        /// Each TestType maps to a list of JudgData_WH_LT_Auto entries, so one test type may carry
        /// several judge records.
        /// </summary>
        private Dictionary<MiniCellConfig.TestType, List<MiniCellConfig.JudgData_WH_LT_Auto>> _WH_LT_Autojudg;
        private string _autoLineGUID;
        /// <summary>
        /// Holds a string array per judge type. Values are read by position, so a reader indexing
        /// past the end of an array throws IndexOutOfRangeException.
        /// </summary>
        private Dictionary<Common.BTSJudgOKNG.BTSJudgOKNG.type, string[]> _btsjudg;
        private Dictionary<ChangeStepType_ZKHN.type, string> _changeStepConfig;
        /// <summary>
        /// The control delay, timeout and wait times are stored as text, not numbers.
        /// </summary>
        private string _ctrlDelayTime;
        private string _ctrlTimeOut;
        private string _ctrlWaitTime;
        private double _dCapValue;
        private Dictionary<int, string[]> _dcrjudg;
        private Dictionary<int, string> _dicCapMarking;
        /// <summary>
        /// Holds four bools per int key, while _dicFromStep below holds three.
        /// </summary>
        private Dictionary<int, Tuple<bool, bool, bool, bool>> _dicCapStep;
        private Dictionary<DQDVJudgValue.type, int> _dicDQDVValue;
        /// <summary>
        /// Holds a pair of ints per int key.
        /// </summary>
        private Dictionary<int, Tuple<int, int>> _dicEffectAux;
        private Dictionary<int, int> _dicFixMapCell;
        /// <summary>
        /// _dicFixMapCell maps an int to an int, while _dicFixMapCellNew maps the same kind of int
        /// key to a string.
        /// </summary>
        private Dictionary<int, string> _dicFixMapCellNew;
        private Dictionary<int, Tuple<bool, bool, bool>> _dicFromStep;
        private Dictionary<Common.BTSJudgOKNG.BTSJudgOKNGResult.type, int> _dicJudgResults;
        private Dictionary<int, SetDefaultValuePrt> _dicPrt;
        /// <summary>
        /// Keyed by uint rather than int.
        /// </summary>
        private Dictionary<uint, string> _dicSendMarking;
        private Dictionary< int, StartInfo> _dicStartInfo;
        /// <summary>
        /// High and low TempPrt settings are kept in two separate maps keyed by FORM_TYPE.
        /// </summary>
        private Dictionary<FORM_TYPE, TempPrt> _dicTempPrtH;
        private Dictionary<FORM_TYPE, TempPrt> _dicTempPrtL;
        /// <summary>
        /// Holds a list of UploadParam per string key, so one key may carry several parameters.
        /// </summary>
        private Dictionary<string, List<UploadParam>> _dicUploadParam;
        private Dictionary<string, bool> _dictNcCode;
        private bool _enablePLC;
        private string _fTSAppName;
        private int _fTSHeartBeatTimeLocStatus;
        private string _fTSHouseCode;
        private int _fTSLocNoErrCycle;
        private string _fTSOperation;
        private string _fTSResource;
        private string _fTSServerIp;
        private string _fTSSystemCode;
        private string _fTSUser;
        private string _gunProtnumber;
        private string _highVacummDiff;
        private string _highVacummH;
        private string _highVacummL;
        private string _identityCode;
        /// <summary>
        /// These three counters start at 0 when the object is constructed.
        /// </summary>
        private int _lastFixZwjCountInPlc;
        private int _lastZwjFixCount;
        private int _lastZwjFixCountInPlc;
        private string _lineStatusChangeInterval;
        /// <summary>
        /// _listGear is null until assigned, unlike the public lists later in this class, which
        /// start empty.
        /// </summary>
        private List<string> _listGear;
        private int _lockChlCountSendPlcCount;
        private int _lockChlCountSendPlcTimes;
        private string _lowVacummDiff;
        private string _lowVacummH;
        private string _lowVacummL;
        private int _nCapStep;
        private int _nConnect;
        private int _nMIEnd;
        private int _nMIStart;
        private int _nManualSliderFormSize;
        private int _nSQLDplPort;
        private string _plcIP;
        private string _pressPrtCntTime;
        private string _pressPrtDelayTime;
        /// <summary>
        /// Holds string arrays per PretestJudgType, read by position like _btsjudg.
        /// </summary>
        private Dictionary<PretestJudg.PretestJudgType, string[]> _pretestjudg;
        private string _releaseDiff;
        private string _renriraPressCaliIpA;
        private string _renriraPressCaliIpB;
        private string _slightH;
        private string _slightL;
        private string _sortfiledirGARDELIX;
        private string _sortfiledirJALDELIN;
        private string _sortfilenameGARDELIX;
        private string _sortfilenameJALDELIN;
        /// <summary>
        /// Holds an int and two doubles per FORM_TYPE.
        /// </summary>
        private Dictionary<FORM_TYPE, Tuple<int, double, double>> _stepVoltCap;
        private string _stepfiledirGARDELIX;
        private string _stepfiledirJALDELIN;
        private string _stepfilenameGARDELIX;
        private string _stepfilenameJALDELIN;
        private string _strDCIRTableName;
        private string _strDevID;
        private string _strFactoryID;
        private string _strIntervalTime;
        private string _strMESCountUpper;
        private string _strMachineNum;
        private string _strMachineType;
        private string _strManualtxtLength;
        private string _strServerID;
        private string _strTableName;
        #endregion

        #region DCR 测量转换计算参数 (CheckValid 给默认值)
        /// <summary>
        /// The four step strings pair by name with the four radion bools below; all of them start
        /// as null or false.
        /// </summary>
        private string _dcrStepV1;
        private string _dcrStepV2;
        private string _dcrStepCurrent;
        private string _dcrStepCurrent2;
        private bool _radionLastV1;
        private bool _radionLastV2;
        private bool _radionLastCurrent;
        private bool _radionLastCurrent2;
        #endregion

        #region 颜色与判定结果 (条码判定代码)
        /// <summary>
        /// All of these judge-code strings start as null.
        /// </summary>
        private string _strBarNoData;
        private string _strBarOK;
        private string _strBarEndVolNG;
        private string _strBarEndCapNG;
        private string _strBarEndStepNG;
        private string _strBarEndEngNG;
        private string _strBarEndCapcityNG;
        #endregion

        #region 气密检漏 (congig* 包装的列表)
        /// <summary>
        /// These public collections start empty, not null, when the object is constructed. The
        /// lists may repeat values, while the dictionaries hold one value per int key.
        /// </summary>
        public List<int> BisReslut = new List<int>();
        public List<int> JudgeNumber = new List<int>();
        public Dictionary<int, int> dicBisReslut = new Dictionary<int, int>();
        public Dictionary<int, int> dicJudgeNumber = new Dictionary<int, int>();
        #endregion

        /// <summary>
        /// DCIR 拟合参数 (congfigDcirFitParam 保存)
        /// </summary>
        public FitParamData DcirFitParam = new FitParamData();

        /// <summary>
        /// 托盘扫码界面数据 (configTrayCodeWnd 保存)
        /// </summary>
        public TrayCodeWndData TrayCodeWnd = new TrayCodeWndData();

        #region 配置启动 各流程超时 (秒)
        /// <summary>
        /// Defaults from the initializers are 10 s to get barcodes, 10 s to get steps, 30 s to
        /// check whether a start is possible, 60 s for starting, and 10 s each for export and for
        /// getting results.
        /// </summary>
        [IniConventionalAttributes]
        public int GetBarcodeTimeInterval { get; set; } = 10;
        [IniConventionalAttributes]
        public int GetStepTimeInterval { get; set; } = 10;
        [IniConventionalAttributes]
        public int CheckCanStartInterval { get; set; } = 30;
        /// <summary>
        /// Starting has the longest default of these timeouts, 60 seconds.
        /// </summary>
        [IniConventionalAttributes]
        public int StartingTimeInterval { get; set; } = 60;
        [IniConventionalAttributes]
        public int ExportTimeInterval { get; set; } = 10;
        [IniConventionalAttributes]
        public int GetResultTimeInterval { get; set; } = 10;
        #endregion

        /// <summary>
        /// 夹具异常不循环的次数
        /// </summary>
        [IniConventionalAttributes]
        public int nFixErrorNoLoopCount { get; set; } = 1;

        #region 火警监控
        /// <summary>
        /// The fire-alarm address and port are both stored as text.
        /// </summary>
        [IniConventionalAttributes]
        public string FireAlarmIP { get; set; }
        [IniConventionalAttributes]
        public string FireAlarmPort { get; set; }
        [IniConventionalAttributes]
        public string FireAlarmAutoLineRemark { get; set; }
        /// <summary>
        /// These fire-alarm ints have no initializer and start at 0.
        /// </summary>
        [IniConventionalAttributes]
        public int FireAlarmHeartBeatCycle { get; set; }
        [IniConventionalAttributes]
        public int FireAlarmIntervalTime { get; set; }
        /// <summary>
        /// ConnectCycle also starts at 0 unless it is assigned.
        /// </summary>
        [IniConventionalAttributes]
        public int ConnectCycle { get; set; }
        #endregion

        /// <summary>
        /// Kafka 主题 (每项一个 INI 节)
        /// </summary>
        [IniSpecialAttributes]
        public List<TopicConfig> ListTopic { get; set; } = new List<TopicConfig>();

        /// <summary>
        /// TOM HTTP 地址 (每项一个 INI 节)
        /// </summary>
        [IniSpecialAttributes]
        public List<TomHttpConfig> ListTomHttp { get; set; } = new List<TomHttpConfig>();

        /// <summary>
        /// MES 地址的配置方式 (AutoLine.GetMesUrl 按此取地址)
        /// </summary>
        [IniConventionalAttributes]
        public AutoLine.MesUrlConfigType selectMesUrlConfigType { get; set; }

        #region 客户端配置界面的设置
        /// <summary>
        /// 坏通道数上限
        /// </summary>
        [IniConventionalAttributes]
        public string BadChlCountUpper { get; set; }

        /// <summary>
        /// 启动前采样: 新建文件间隔
        /// </summary>
        [IniConventionalAttributes]
        public int BeforeStartSampleCreateFileInterval { get; set; }

        /// <summary>
        /// 启动前采样: 保存目录
        /// </summary>
        [IniConventionalAttributes]
        public string BeforeStartSampleDir { get; set; }

        /// <summary>
        /// 启动前采样: 采样频率
        /// </summary>
        [IniConventionalAttributes]
        public int BeforeStartSampleFrequency { get; set; }

        /// <summary>
        /// 客户端编号
        /// </summary>
        [IniConventionalAttributes]
        public string ClientNum { get; set; }

        /// <summary>
        /// 关闭时间
        /// </summary>
        [IniConventionalAttributes]
        public string CloseTime { get; set; }

        /// <summary>
        /// 气缸压力异常下限
        /// </summary>
        [IniConventionalAttributes]
        public int CylinderAbnormalityLower { get; set; }

        /// <summary>
        /// 气缸压力异常上限
        /// </summary>
        [IniConventionalAttributes]
        public int CylinderAbnormalityUpper { get; set; }

        /// <summary>
        /// 脱开采样: 新建文件间隔
        /// </summary>
        [IniConventionalAttributes]
        public int DisengageSampleCreateFileInterval { get; set; }

        /// <summary>
        /// 脱开采样: 保存目录
        /// </summary>
        [IniConventionalAttributes]
        public string DisengageSampleDir { get; set; }

        /// <summary>
        /// 脱开采样: 采样频率
        /// </summary>
        [IniConventionalAttributes]
        public int DisengageSampleFrequency { get; set; }

        /// <summary>
        /// 启用 ALDETOR 工步
        /// </summary>
        [IniConventionalAttributes]
        public bool EnableAldetorStep { get; set; }

        /// <summary>
        /// 火警上位机编号
        /// </summary>
        [IniConventionalAttributes]
        public int FireAlarmPCNo { get; set; }

        /// <summary>
        /// 消防 PLC 地址
        /// </summary>
        [IniConventionalAttributes]
        public string FirePLCIP { get; set; }

        /// <summary>
        /// 消防 PLC 端口
        /// </summary>
        [IniConventionalAttributes]
        public string FirePLCPort { get; set; }

        /// <summary>
        /// 高真空上限
        /// </summary>
        [IniConventionalAttributes]
        public string HighVacuumH { get; set; }

        /// <summary>
        /// 高真空下限
        /// </summary>
        [IniConventionalAttributes]
        public string HighVacuumL { get; set; }

        /// <summary>
        /// Kafka PLC 地址
        /// </summary>
        [IniConventionalAttributes]
        public string KafkaPlcAdress { get; set; }

        /// <summary>
        /// Kafka 站点
        /// </summary>
        [IniConventionalAttributes]
        public string KafkaSite { get; set; }

        /// <summary>
        /// Kafka 地址
        /// </summary>
        [IniConventionalAttributes]
        public string KafkaUrl { get; set; }

        /// <summary>
        /// 微信报警的错误码
        /// </summary>
        [IniConventionalAttributes]
        public List<string> ListAlarmWxErrorCode { get; set; } = new List<string>();

        /// <summary>
        /// 坏通道数检测时间
        /// </summary>
        [IniConventionalAttributes]
        public List<string> ListBadChlCountTestTime { get; set; } = new List<string>();

        /// <summary>
        /// 开路电流检测时间
        /// </summary>
        [IniConventionalAttributes]
        public List<string> ListOpenCurrTestTime { get; set; } = new List<string>();

        /// <summary>
        /// 低真空上限
        /// </summary>
        [IniConventionalAttributes]
        public string LowVacuumH { get; set; }

        /// <summary>
        /// 低真空下限
        /// </summary>
        [IniConventionalAttributes]
        public string LowVacuumL { get; set; }

        /// <summary>
        /// MQTT 服务器地址
        /// </summary>
        [IniConventionalAttributes]
        public string MqttIP { get; set; }

        /// <summary>
        /// MQTT 服务器端口
        /// </summary>
        [IniConventionalAttributes]
        public int MqttPort { get; set; }

        /// <summary>
        /// 负压工装地址
        /// </summary>
        [IniConventionalAttributes]
        public string NPFrockIP { get; set; }

        /// <summary>
        /// 负压范围设定值 (Pa) 最大
        /// </summary>
        [IniConventionalAttributes]
        public double NegativePressureSetMax { get; set; }

        /// <summary>
        /// 开路电流差
        /// </summary>
        [IniConventionalAttributes]
        public string OpenCurrDiffCurr { get; set; }

        /// <summary>
        /// 开路电流工步目录
        /// </summary>
        [IniConventionalAttributes]
        public string OpenCurrStepDir { get; set; }

        /// <summary>
        /// 打开时间
        /// </summary>
        [IniConventionalAttributes]
        public string OpenTime { get; set; }

        /// <summary>
        /// 开路电压上限
        /// </summary>
        [IniConventionalAttributes]
        public string OpenVoltH { get; set; }

        /// <summary>
        /// 开路电压下限
        /// </summary>
        [IniConventionalAttributes]
        public string OpenVoltL { get; set; }

        /// <summary>
        /// 压力 PLC1 地址
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLC1IP { get; set; }

        /// <summary>
        /// 压力 PLC2 地址
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLC2IP { get; set; }

        /// <summary>
        /// 压力 PLC3 地址
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLC3IP { get; set; }

        /// <summary>
        /// 压力 PLC4 地址
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLC4IP { get; set; }

        /// <summary>
        /// 压力 PLC1 端口
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLCPort1 { get; set; }

        /// <summary>
        /// 压力 PLC2 端口
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLCPort2 { get; set; }

        /// <summary>
        /// 压力 PLC3 端口
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLCPort3 { get; set; }

        /// <summary>
        /// 压力 PLC4 端口
        /// </summary>
        [IniConventionalAttributes]
        public string PressPLCPort4 { get; set; }

        /// <summary>
        /// 工装清洗备份路径
        /// </summary>
        [IniConventionalAttributes]
        public string ToolCleanBackPath { get; set; }

        /// <summary>
        /// UDP 端口
        /// </summary>
        [IniConventionalAttributes]
        public int UdpPort { get; set; }

        /// <summary>
        /// 抽真空方式: 一步
        /// </summary>
        [IniConventionalAttributes]
        public bool VacuumStylee { get; set; }

        /// <summary>
        /// 泄真空上限
        /// </summary>
        [IniConventionalAttributes]
        public string VentVacuumH { get; set; }

        /// <summary>
        /// 泄真空下限
        /// </summary>
        [IniConventionalAttributes]
        public string VentVacuumL { get; set; }

        /// <summary>
        /// WELNOTRO 中心编号
        /// </summary>
        [IniConventionalAttributes]
        public string WELNOTROCenterNo { get; set; }

        /// <summary>
        /// 锁定压合通道数据采样: 文件间隔天数
        /// </summary>
        [IniConventionalAttributes]
        public int lecds_FileIntervalDays { get; set; }

        /// <summary>
        /// 锁定压合通道数据采样: 采样频率
        /// </summary>
        [IniConventionalAttributes]
        public int lecds_SamplingFrequency { get; set; }

        /// <summary>
        /// 锁定压合通道数据采样: 保存目录
        /// </summary>
        [IniConventionalAttributes]
        public string lecds_StoreDirectory { get; set; }

        /// <summary>
        /// 温差值
        /// </summary>
        [IniConventionalAttributes]
        public List<string> listDiffTempValue { get; set; } = new List<string>();

        #endregion
    }

    /// <summary>
    /// DCIR 拟合参数
    /// </summary>
    [Serializable]
    public class FitParamData
    {
        /// <summary>
        /// 是否拟合 DCIR 容量 (导出时多一列 C_DCIR)
        /// </summary>
        [IniConventionalAttributes]
        public bool IsFitDcirCap { get; set; }
    }
}
