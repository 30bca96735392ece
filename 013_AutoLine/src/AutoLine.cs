/*
 * Declares part of the AutoLine class: fields for worker threads, PLC signal address tables,
 * default MES process-parameter constants, export and MQTT settings, native imports for a Modbus
 * library and Windows APIs, and queries to the FTS storage-location service. Per fixture, the FTS
 * lookup first checks the fixture's left/right location configuration, then runs the
 * single-location query for the left slot and then the right slot. Each query sends an HTTP GET,
 * or in debug mode builds a fake reply, and parses the JSON. The first parsed reply replaces the
 * caller's TrayInfo and the second only appends containers, so the left-then-right order matters.
 * The row query gathers the rows of online fixtures into one JSON POST. Both queries read the
 * shared Config/_config objects and the fixture status list.
 */
using Common;
using static Common.Log;
using Kel.IFactory.Mqtt.Client;
using Com.ATL.PIEF;
using Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using NPOI.HSSF.Util;
using NPOI.SS.Formula.Functions;
using Bramedor.BTS.Service;
using NPOI.HSSF.UserModel;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.XSSF.UserModel;
using NwCaliUI;
using System.Runtime.InteropServices;

using BTSDALib;
using BTSDALib.Export;
using static Common.SqlServer;
using static Common.SysSet;
using NetworkBase;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {       

        #region 定义

        /// <summary>
        /// Reference field, so it stays null until a thread object is assigned to it elsewhere in
        /// the partial class.
        /// </summary>
        private System.Threading.Thread _threadDevOfflineAlarm;

        #endregion 定义

        #region 成员变量
      
        /// <summary>
        /// Plain bool with no initializer, so it reads false until some code sets it.
        /// </summary>
        private bool _bIsStart;

        /// <summary>
        /// Defaults to false, like every uninitialized bool field here.
        /// </summary>
        private bool _bDebugLog;

        /// <summary>
        /// The CSV writer and the StreamWriter below are both explicitly null until opened, so code
        /// using them must check for null first.
        /// </summary>
        private CsvStreamWriter _csvPriralor8Ch = null;
        private System.IO.StreamWriter _swPriralor8Ch = null;

        #endregion 成员变量

        #region MES使用

        /// <summary>
        /// Static and shared by every AutoLine instance. Each PlcStatus.type maps to an array
        /// holding exactly one address string; six types are covered. Exposing it as
        /// IReadOnlyDictionary means callers cannot add or replace entries through this field. A
        /// lookup of a type not listed throws KeyNotFoundException with the indexer, so use
        /// TryGetValue for other types.
        /// </summary>
        private static readonly IReadOnlyDictionary<PlcStatus.type, string[]> AWLTSimPlcAddr =
            new Dictionary<PlcStatus.type, string[]>
            {
                {PlcStatus.type.FreeOfAnyError, new string[] {"D10401"}},
                {PlcStatus.type.Interrupt, new string[] {"M10404"}},
                {PlcStatus.type.Reset, new string[] {"M10401"}},
                {PlcStatus.type.Start, new string[] {"M10400"}},
                {PlcStatus.type.Stop, new string[] {"M10402"}},
                {PlcStatus.type.Heartbeat, new string[] {"M10403"}}
            };
        /// <summary>
        /// Status value 0 is the same value the FTS methods below test statusCode against to decide
        /// success.
        /// </summary>
        public const int FTSRetSuccess = 0;
        /// <summary>
        /// Separate success code for the output-tray call; it is not the same value as
        /// FTSRetSuccess, so the two results must not be compared with one constant.
        /// </summary>
        public const int FTSOutputTraySuccess = 200;

        //MES上传的参数个数
        public const int maxParamCount = 63;
        //容量3段默认工序值
        public const long DefaultCAPAC3Param = 0x7FFFF;
        //容量4段默认工序值
        public const long DefaultCAPAC4Param = 0xFF;
        //容量5段默认工序值
        public const long DefaultCAPAC5Param = 0x1FFFF;
        //化成工序参数默认值
        public const long DefaultFORMParam = 65471;
        //单容量SOC分选默认值
        public const long DefaultSOCParam = 0x7F;
        //N2默认值
        public const long DefaultN2Param = 0x03FFFF;
        ///三拼电芯默认工序值
        public const long DefaultFORMParam_3PT = 0x3FFF;
        /// <summary>
        /// The three-in-one cell defaults; the C4 variant has the same value as the plain AG
        /// constant, while the C5 variant has a different value, so pick the constant that matches
        /// the capacity stage.
        /// </summary>
        public const long DefaultAGParam_3PT = 0x3FF;
        public const long DefaultAGParam_3PT_C4 = 0x3FF;
        public const long DefaultAGParam_3PT_C5 = 0x7FF;
        /// <summary>
        /// Default for the CAPAC4 DG stage of three-in-one cells; like every default here it is a
        /// long compile-time constant, so uses are fixed into the compiled code.
        /// </summary>
        public const long DefaultCAPAC4DGParam_3PT = 0x7F;
        //(快充)化成工序参数默认值
        public const long DefaultQH_FORMParam = 65535;
        //(快充)容量分容默认值
        public const long DefaultQH_AGParam = 0xFFF;
        //(快充)DCIR分选默认值
        public const long DefaultQH_DGParam = 2047;
        //短路分选默认值
        public const long DefaultShorting_ICParam = 32767;
        /// <summary>
        /// Shorting defaults for the AG, BG, CG and DG stages; the BG and CG values are equal, and
        /// AG differs by one from DefaultL52_AGParam below.
        /// </summary>
        public const long DefaultShorting_AGParam = 1875456;
        public const long DefaultShorting_BGParam = 1048575;
        public const long DefaultShorting_CGParam = 1048575;
        public const long DefaultShorting_DGParam = 0x1D7001;

        /// <summary>
        /// L52 defaults, one per stage (IC, AG, BG, CG, DG), written partly in decimal and partly
        /// in hex.
        /// </summary>
        public const long DefaultL52_ICParam = 131004;
        public const long DefaultL52_AGParam = 1875457;
        public const long DefaultL52_BGParam = 2097151;
        public const long DefaultL52_CGParam = 2097151;
        public const long DefaultL52_DGParam = 0x72E201;
        /// <summary>
        /// The C2 set currently holds the same AG, BG, CG and DG values as the L52 set, but as
        /// separate constants, so changing one set leaves the other unchanged.
        /// </summary>
        public const long DefaultC2_AGParam = 1875457;
        public const long DefaultC2_BGParam = 2097151;
        public const long DefaultC2_CGParam = 2097151;
        public const long DefaultC2_DGParam = 0x72E201;

        //这个产品类型就是指N2
        public static MesUrlType[] N2MesUrlType;
        /// <summary>
        /// These static arrays are shared across all instances and are null until something assigns
        /// them, so readers must handle null before indexing.
        /// </summary>
        public static MesUrlType[] QHMesUrlType;
        public static MesUrlType[] XWDMesUrlType;
        public static MesUrlType[] SortingMMesUrlType;
        public static MesUrlType[] SortingCapMMesUrlType;
        public static MesUrlType[] HX4_DCRUrlType;
        public static MesUrlType[] UrlType_3pt;
        /// <summary>
        /// Static config arrays, null until filled elsewhere; shared by every instance like the URL
        /// type arrays above.
        /// </summary>
        public static MesUrlConfigType[] AllUrlConfigType;
        public static MesUrlConfigType[] CommonMesUrlConfigType;
        #endregion MES使用

        #region "防漏液"

        #endregion "防漏液"

        #region lipress_lovol
        /// <summary>
        /// Null until a thread is created and assigned to it.
        /// </summary>
        private Thread threadLeakLock;//防漏液锁位置线程
        #endregion

        #region LiPress


        /// <summary>
        /// Null until assigned; not created by any initializer here.
        /// </summary>
        private Thread ThreadPressPrt;
        #endregion

        #region 抽真空变量

        /// <summary>
        /// Thread reference, null until started elsewhere in the class.
        /// </summary>
        private Thread _thradAutoVacuum;
        #endregion

        #region omronPLC变量

        /// <summary>
        /// The stop-channel and send-data threads are both null until assigned.
        /// </summary>
        private Thread threadStopChl;
        private Thread threadSendDataChl;

        /// <summary>
        /// Null until the MQTT upload thread is created.
        /// </summary>
        private Thread _theadUploadMqtt;

        /// <summary>
        /// Null until assigned, like the other thread fields.
        /// </summary>
        private Thread _threadAtuoVoltCheck;
        #endregion omronPLC变量

        #region PLC（omron 1230）相关
        /// <summary>
        /// Thread handle for PLC work; null until created.
        /// </summary>
        private Thread _threadOmronPLC; // 操作PLC线程
        /// <summary>
        /// Null until the status-update thread is assigned.
        /// </summary>
        private Thread _threadZDSUpDevStaus;
        /// <summary>
        /// PLC client object from the BatMes library; null until created.
        /// </summary>
        private BatMes.Device.PLC.Omron.Fins.PlcNetBinary2 omronPlc;
        #endregion PLC（omron 1230）相关


        #region plc设备信号地址
        /// <summary>
        /// Static address table shared by all instances. Each signal name maps to a single-element
        /// array. The "For" signals sit at M7400–M7406 and the matching "In" signals at
        /// M7120–M7125. The field is readonly, but the Dictionary itself is still mutable, so code
        /// holding this reference can change entries for every instance.
        /// </summary>
        private static readonly Dictionary<SinalName, string[]> DZDSFixAddrDic = new Dictionary<SinalName, string[]>
        {
            { SinalName.PlcForStop,new string[]{ "M7400" } },//0
            { SinalName.PlcForStart,new string[]{ "M7401" } },
            { SinalName.PlcForReset,new string[]{ "M7402" } },//2
            { SinalName.PlcForULock,new string[]{ "M7403" } },
            { SinalName.PlcForStopHeartbeat,new string[]{ "M7405" } },
            { SinalName.PlcForHeartBeat,new string[]{ "M7406" } },
            { SinalName.PlcInStop,new string[]{ "M7120" } },
            { SinalName.PlcInStart,new string[]{ "M7121" } },
            { SinalName.PlcInReset,new string[]{ "M7122" } },
            { SinalName.PlcInULock,new string[]{ "M7123" } },//10
            { SinalName.PlcInStopHeartbeat,new string[]{ "M7124" } },
            { SinalName.PlcInHeartBeat,new string[]{ "M7125" } },
            { SinalName.StStatus,new string[]{ "D7600" } },
            { SinalName.ErrorCode,new string[]{ "D7602" } },
            { SinalName.RejectStatus1,new string[]{ "D7604" } },
            { SinalName.RejectStatus2,new string[]{ "D7606" } },
            { SinalName.PortOneStatus,new string[]{ "D7608" } },
            { SinalName.PortTwoStatus,new string[]{ "D7610" } },
            { SinalName.CoordinateStatus,new string[]{ "D7612" } },
            { SinalName.PltStatus,new string[]{ "D7616" } },//20
            { SinalName.DiaphragmCoordinateLeft,new string[]{ "D7624" } },
            { SinalName.DiaphragmCoordinateRight,new string[]{ "D7625" } },
            { SinalName.DiaphragmStatus,new string[]{ "D7626" } },
            { SinalName.PressCoordinateLeft,new string[]{ "D7628" } },
            { SinalName.PressCoordinateRight,new string[]{ "D7629" } },
            { SinalName.PressStatus,new string[]{ "D7630" } },
            { SinalName.PasteCoordinateLeft,new string[]{ "D7632" } },
            { SinalName.PasteCoordinateRight,new string[]{ "D7633" } },
            { SinalName.PasteStatus,new string[]{ "D7634" } },
            { SinalName.RejectCoordinateLeft,new string[]{ "D7636" } },//30
            { SinalName.RejectCoordinateRight,new string[]{ "D7637" } },
            { SinalName.RejectTrayStatus,new string[]{ "D7638" } },
            { SinalName.PutSocketReqStatus,new string[]{ "M7606" } },
            { SinalName.PutSocketFishedStatus,new string[]{ "M7607" } },
            { SinalName.PutEmptyTrayAck,new string[]{ "M7608" } },
            { SinalName.PutEmptyTrayDone,new string[]{ "M7609" } },
            { SinalName.TesterCanAccessStatus_Tester1,new string[]{ "M7200" } },
            { SinalName.PressPLCCanAccess_Tester1,new string[]{ "M7201" } },

        };

        /// <summary>
        /// Siemens S7 addresses, all inside data block DB100. X entries name a bit as byte.bit (for
        /// example "DB100,X10.3" is bit 3 of byte 10), and W entries name a word by byte offset
        /// (for example "DB100,W40"). The four unit result words sit at offsets 40, 42, 44 and 46,
        /// two bytes apart. Unlike the tables above, each key maps to one string, not an array.
        /// </summary>
        private static readonly Dictionary<DZDS_DCIR_S7_SignalName, string> DZDS_DCIR_S7AddrDic = new Dictionary<DZDS_DCIR_S7_SignalName, string>
        {
            { DZDS_DCIR_S7_SignalName.LineonAddr, "DB100,X0.0"}, // 上线
            { DZDS_DCIR_S7_SignalName.InHeartBeatAddr, "DB100,X0.2"}, // 心跳
            { DZDS_DCIR_S7_SignalName.InStopHeartAddr, "DB100,X0.3"}, // 停止心跳
            { DZDS_DCIR_S7_SignalName.ProAbnormalAddr, "DB100,X0.4"}, // 流程异常
            { DZDS_DCIR_S7_SignalName.ToolAbnormalAddr, "DB100,X0.5"}, // 治具异常

            { DZDS_DCIR_S7_SignalName.OutHeartBeatAddr, "DB100,X1.2"},// 心跳
            { DZDS_DCIR_S7_SignalName.OutStopHeartAddr, "DB100,X1.3"},// 停止心跳
            { DZDS_DCIR_S7_SignalName.ProAbnormalFlagSignalAddr, "DB100,X1.4"},// 流程异常标志位

            { DZDS_DCIR_S7_SignalName.DPLErrorAddr,"DB100,W2"}, // 上抛错误码

            { DZDS_DCIR_S7_SignalName.OriginCellReqAddr,"DB100,X10.0"}, // 取电芯板请求信号
            { DZDS_DCIR_S7_SignalName.OriginCellAddr,"DB100,X10.1"}, // 取电芯板信号

            { DZDS_DCIR_S7_SignalName.NgCellReqAddr,"DB100,X10.2"}, // 取NG电芯板请求信号
            { DZDS_DCIR_S7_SignalName.NgCellAddr,"DB100,X10.3" }, // 取NG电芯板信号

            { DZDS_DCIR_S7_SignalName.OkCellReqAddr,"DB100,X10.4"}, // OK电芯板请求信号
            { DZDS_DCIR_S7_SignalName.OkCellAddr,"DB100,X10.5"}, // OK电芯板信号

            { DZDS_DCIR_S7_SignalName.ShortCellReqAddr,"DB100,X10.6" }, // 短路NG电芯板请求信号
            { DZDS_DCIR_S7_SignalName.ShortCellAddr,"DB100,X10.7"}, // 短路NG电芯板信号

            { DZDS_DCIR_S7_SignalName.EmptyCellbinCapacityAddr,"DB100,W12"}, // 空电芯仓容量

            { DZDS_DCIR_S7_SignalName.HeartBeatAddr,"DB100,X32.0"}, // PC心跳
            { DZDS_DCIR_S7_SignalName.YesOnLineAddr,"DB100,X32.1"}, // PC告诉 可以测试-通知可以上线

            { DZDS_DCIR_S7_SignalName.AbnormalAddr,"DB100,X36.0"}, // 异常
            { DZDS_DCIR_S7_SignalName.LineDownAddr,"DB100,X36.1"}, // 下线

            { DZDS_DCIR_S7_SignalName.LineonIntegretyAddr,"DB100,X36.2"}, // 上线允许数据完整性
            { DZDS_DCIR_S7_SignalName.LineonTestStatusAddr,"DB100,X36.3"}, // 机台可以接收治具

            { DZDS_DCIR_S7_SignalName.Uint1TestResultAddr,"DB100,W40"}, // 单元1测试结果
            { DZDS_DCIR_S7_SignalName.Uint2TestResultAddr,"DB100,W42"}, // 单元2测试结果
            { DZDS_DCIR_S7_SignalName.Uint3TestResultAddr,"DB100,W44"}, // 单元3测试结果
            { DZDS_DCIR_S7_SignalName.Uint4TestResultAddr,"DB100,W46"}, // 单元4测试结果

            { DZDS_DCIR_S7_SignalName.DataIntegretyAddr,"DB100,X48.2"}, // 数据完整性
            { DZDS_DCIR_S7_SignalName.MesErrorAddr,"DB100,X48.3"}, // Mes错误
            { DZDS_DCIR_S7_SignalName.PlcErrorAddr,"DB100,X48.4"}, // plc错误
            { DZDS_DCIR_S7_SignalName.StartOrMtselSignalAddr,"DB100,X48.5"}, // 接收信号

            { DZDS_DCIR_S7_SignalName.ChangeResultAddr,"DB100,X48.6"}, // 换料信号

            { DZDS_DCIR_S7_SignalName.ChangFinshAddr,"DB100,W50"}, // 换料完成信号

        };


        #endregion plc设备信号地址

        #region 局部变量 constant number

        /// <summary>
        /// Compile-time constant, so every use gets the value 8 fixed into the compiled code.
        /// </summary>
        private const int nZgdzxnySheetSumFile_StepCount = 8;
        #endregion

        #region Excel 导出设置
        /// <summary>
        /// Style handles for Excel export; as UInt32 fields they start at 0 until the styles are
        /// created and stored here.
        /// </summary>
        private UInt32 _DateTimeStyle;
        private UInt32 _DoubleStyle1;
        private UInt32 _DoubleStyle2;
        /// <summary>
        /// Header style handles, 0 until assigned, like the other style fields in this region.
        /// </summary>
        private UInt32 _headStyle;
        private UInt32 _headStyleno;
        /// <summary>
        /// Default and right-side style handles, also 0 until set.
        /// </summary>
        private UInt32 _default;
        private UInt32 _rightside;
        #endregion

        #region 数据库实体

        /// <summary>
        /// Export entity objects; null until loaded or created.
        /// </summary>
        private ExportInformationndc NDCDATA;
        private ExportInformation Information;
        /// <summary>
        /// Holds the current N4C2 Excel data; null until assigned.
        /// </summary>
        private N4C2ExcelData _currN4C2ExcelData;

        /// <summary>
        /// Static readonly table built once when the type is initialized. The resource strings are
        /// read at that moment, so a later culture change does not update the stored text. Five
        /// item codes are covered; looking up any other code with the indexer throws.
        /// </summary>
        public static readonly Dictionary<TestData_ItemCode, string> ProductionInfo_Descript = new Dictionary<TestData_ItemCode, string>()
        {
            //测试数据信息
            {TestData_ItemCode.Voltage,Common.Resource.Resource2.TestData_Voltage},  //开路电压
            {TestData_ItemCode.ACIR,Common.Resource.Resource2.TestData_ACIR}, //交流内阻
            {TestData_ItemCode.Current,Common.Resource.Resource2.TestData_Current}, //电流进行换算后得的放电量
            {TestData_ItemCode.Wh,Common.Resource.Resource2.TestData_Wh}, //电量 毫瓦时
            {TestData_ItemCode.Cap_Ah,Common.Resource.Resource2.TestData_Cap_Ah}, //容量 毫安时

        };

        //短路工序测试后数据
        public Dictionary<TestData_ItemCode, string> TestData_Value;

        //保存TestData_DALRONO_Shorting 的数据--不用
        public List<TestData_DALRONO_Shorting> ListTestData_DALRONO_Shorting;

        //短路工序使用
        public List<StepData_DALRONO_Shorting> ListStepData_DALRONO_Shorting;

        //环境条件
        public List<EnvironmentData_DALRONO_Shorting> ListEnvData_DALRONO_Shorting;

        #endregion

        #region WCF接口

        /// <summary>
        /// Static WCF interface handles shared across instances; both start null, so callers must
        /// check before use.
        /// </summary>
        private static WCFManager.IWCSInterface m_HLNYInterfaceCall = null;
        private static WCFManager.IWCSInterface m_HNSSInterfaceCall = null;

        #endregion

        #region 快充按键

        /// <summary>
        /// Explicitly null until the Keyence PLC thread is created.
        /// </summary>
        private Thread KeyenceNetPlcThread = null;
        /// <summary>
        /// TCP helper for the Keyence PLC; null until created.
        /// </summary>
        private SockeTcpKeyencePlcHelper _SocketTcpPlc;

        private bool PlcHeartStop = false;  //recordLog线程通知启动线程不要再接着往下走了
        #endregion

        #region PLC条码与信号地址

        /// <summary>
        /// Tray and barcode address strings keep a "register,number" text layout. The second
        /// barcode block starts at D38150, exactly 50 registers after D38100, which is the same
        /// number that follows each comma.
        /// </summary>
        private static readonly string PlcTrayAddr = "D37771,8";
        private static readonly string[] PlcBarcodeAddr = { "D38100,50", "D38150,50" };

        // 常用变量地址定义
        private static readonly Dictionary<HZSXSignalName, string[]> FixHZSXAddrDic = new Dictionary<HZSXSignalName, string[]>
        {
            { HZSXSignalName.UpdataDevStatus,new string[]{ "M31748" } },                        //更新设备状态
            { HZSXSignalName.StopHeartBeat,new string[]{ "M31749" } },                          //停止HeartBeat
            { HZSXSignalName.Alarm,new string[]{ "M31800" } },                                  //异常状态
            { HZSXSignalName.JubgeOnLine,new string[]{ "M31801" } },                            //判断上下线

            { HZSXSignalName.StartSendBarcode,new string[]{ "M34400" } },
            { HZSXSignalName.CompleteSendingBarcode,new string[]{ "M34401" } },
            { HZSXSignalName.FailSendingBarcode,new string[]{ "M34402" } },

            { HZSXSignalName.Reset,new string[]{ "M34404" } },
            { HZSXSignalName.HeartBeat,new string[]{ "M34405" } },
            { HZSXSignalName.StopHeart,new string[]{ "M34406" } },

            { HZSXSignalName.Trig1Err,new string[]{ "M34764" } },                               //trigger 1异常
            { HZSXSignalName.Trig2Err,new string[]{ "M34765" } },                               //trigger 2异常
            { HZSXSignalName.Trig1,new string[]{ "M34768" } },                                  //给出第一次触发信号
            { HZSXSignalName.Trig2,new string[]{ "M34769" } },                                  //给出第二次触发信号
        };

        /// <summary>
        /// Only one barcode address entry exists for this variant, unlike the two entries in
        /// PlcBarcodeAddr.
        /// </summary>
        private static readonly string[] PlcBarcodeAddrHZSX80 = { "D39400,48" };

        // 常用变量地址定义
        private static readonly Dictionary<HZSXSignalName, string[]> FixHZSX80AddrDic = new Dictionary<HZSXSignalName, string[]>
        {
            { HZSXSignalName.UpdataDevStatus,new string[]{ "M34748" } },                //更新设备状态
            { HZSXSignalName.StopHeartBeat,new string[]{ "M34749" } },                  //停止HeartBeat
            { HZSXSignalName.Alarm,new string[]{ "M34800" } },                          //异常状态
            { HZSXSignalName.JubgeOnLine,new string[]{ "M34801" } },                    //判断上下线

            { HZSXSignalName.StartSendBarcode,new string[]{ "M37600" } },
            { HZSXSignalName.CompleteSendingBarcode,new string[]{ "M37601" } },
            { HZSXSignalName.FailSendingBarcode,new string[]{ "M37602" } },

            { HZSXSignalName.Reset,new string[]{ "M37604" } },
            { HZSXSignalName.HeartBeat,new string[]{ "M37605" } },
            { HZSXSignalName.StopHeart,new string[]{ "M37606" } },

            { HZSXSignalName.Trig1Err,new string[]{ "M37904" } },                       //trigger 1异常
            { HZSXSignalName.Trig2Err,new string[]{ "M37905" } },                       //trigger 2异常
            { HZSXSignalName.Trig1,new string[]{ "D37906" } },                          //给出第一次触发信号
            { HZSXSignalName.Trig2,new string[]{ "D37907" } },                          //给出第二次触发信号
        };

        //步序信息
        private UInt32 StepID;
        //总步数
        private UInt32 test_stepcount = 0;
        //步数信息字典 key：步序ID，value：步序信息
        public Dictionary<UInt32, StepInfo_GARDELIX> dicStepInfo = new Dictionary<uint, StepInfo_GARDELIX>();
        //机台信息文件待写入数据记录集
        private List<JNUploadData> jnUploadData = new List<JNUploadData>();
        //记录测试数据数量
        public int testcout = 0;
        //记录启动时间
        private List<DateTime> _setupTime = new List<DateTime>();
        /// <summary>
        /// Int field starting at 0 until a scan status is written.
        /// </summary>
        private int ScanCodeStatus;
        #endregion

        #region 打印报警数目

        /// <summary>
        /// Static, so one counter object with constructor argument 3 is shared by every AutoLine
        /// instance.
        /// </summary>
        private static CPrintLogCount printLog = new CPrintLogCount(3);

        #endregion

        #region JMYW接口

        /// <summary>
        /// Static WCF handle, null until assigned, shared across instances.
        /// </summary>
        private static WCFManager.IWCSInterface m_JMYWInterfaceCall = null;

        #region MES逻辑使用返回参数



        /// <summary>
        /// The three result codes are strings, not numbers, so callers must compare them as text
        /// ("0", "1", "2").
        /// </summary>
        public const string IsOK = "0";

        public const string IsNotData = "1";

        public const string IsNG = "2";

        #endregion

        #endregion

        /// <summary>
        /// Alarm threads keyed by an int; null until the dictionary is created.
        /// </summary>
        private Dictionary<int, Thread> _dicChlAlarmThread;

        #region 登录线程

        /// <summary>
        /// Null until the login thread is started.
        /// </summary>
        private Thread threadLogin;

        #endregion 登录线程

        #region 记录多线程

        /// <summary>
        /// Both recording threads are null until created.
        /// </summary>
        private Thread _threadSaveStepVol;
        private Thread _threadPrtStatistics;

        #endregion

        #region DBF表文件

        // 电芯条码对应工步名称表
        private const string CellNameTableFileName = "CellNameTable.DBF";
        // 电芯条码对应工步名称表
        private const string ScheduleTableFileName = "ScheduleTable.DBF";
        // 电芯工装记录表
        private const int SaveFixtureTableReserveCount = 50;

        /// <summary>
        /// String field, null until set.
        /// </summary>
        private string _queryFormationName;

        #endregion

        #region Mass

        #endregion

        #region Kb

        /// <summary>
        /// KbObject is explicitly null; strIPkb is null and Commandkb is 0 until configured.
        /// </summary>
        private KbClient KbObject = null;
        private string strIPkb;
        private int Commandkb;

        #endregion Kb

        /// <summary>
        /// Lower and upper limits start at 0.0 until loaded, so a range check run before loading
        /// sees an empty 0–0 window.
        /// </summary>
        private double SupCapLlimit;
        private double SupCapHlimit;
        /// <summary>
        /// WCF ServiceHost object from System.ServiceModel; null until a host is created.
        /// </summary>
        private System.ServiceModel.ServiceHost host;
        /// <summary>
        /// Thread field, null until assigned.
        /// </summary>
        private Thread _threadXNZDData;

        #region 校正管道（与DorveMex通信）

        /// <summary>
        /// Explicitly null until the pipe listener starts.
        /// </summary>
        private Thread _threadPipeListenPipe = null;                           //读取管道信息线程
        /// <summary>
        /// Public field, so other classes can read or replace the pipe object; null until created.
        /// </summary>
        public global::AutoLine.PowerCalibration.CalibrationPipe caliPipe = null;                                         //实例化管道

        #endregion

        #region UDP
        /// <summary>
        /// UDP endpoints are null until created; the threads in this region are also null until
        /// assigned.
        /// </summary>
        private Udp NegaPressCaliUdp;
        private Thread _threadPostParam;
        private Udp SuctionNozzleUdp;
        Thread _threadSaveDevUtilizationRate;

        #endregion
        #region Bts Excel导出使用

        /// <summary>
        /// Both export helpers are null until a template is loaded.
        /// </summary>
        private BtsExcel _btsExcel;
        private XSSFWorkbook _workbook; //工作簿（需要使用的Excel模板）
        #endregion

        #region MQTT使用变量

        /// <summary>
        /// String constants for MQTT handling; as const they are fixed into the compiled code at
        /// every use.
        /// </summary>
        private const string MqttSuccessText = "0";
        private const string MqttSuccessFieldText = "code";
        private const string FileDataFieldsContent = "FileDataFieldsContent";

        #endregion

        #region 快充2.0数据库使用

        /// <summary>
        /// Lower-case table names used for the fast-charge database; static readonly, so they
        /// cannot be reassigned after type initialization.
        /// </summary>
        private static readonly string _chlStatusTableNameGALDADOR = "chlstatus";
        private static readonly string _cycleTableNameGALDADOR = "cycle";
        private static readonly string _stepTableNameGALDADOR = "step";
        private static readonly string _recordTableNameGALDADOR = "record";
        private static readonly string _logTableNameGALDADOR = "log";
        private static readonly string _stepsetTableNameGALDADOR = "stepset";
        /// <summary>
        /// Field and primary-key arrays are static and null until filled, and are shared by every
        /// instance.
        /// </summary>
        private static ExportFieldTypeGALDADOR[] _exportChlStatusFieldGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportCycleFieldGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportStepFieldGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportRecordFieldGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportLogFieldGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportStepSetFieldGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportSpecialFieldGALDADOR;
        /// <summary>
        /// Primary-key field arrays, one per table named above, null until assigned.
        /// </summary>
        private static ExportFieldTypeGALDADOR[] _exportChlStatusPrimaryKeyGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportCyclePrimaryKeyGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportStepPrimaryKeyGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportRecordPrimaryKeyGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportLogPrimaryKeyGALDADOR;
        private static ExportFieldTypeGALDADOR[] _exportStepSetPrimaryKeyGALDADOR;

        #endregion

        #region 发送数据

        /// <summary>
        /// Null until the send-file thread is created.
        /// </summary>
        private Thread _thSendFileData;

        #endregion

        #region 定位工装位置

        /// <summary>
        /// Null until the location thread is started.
        /// </summary>
        private Thread _threadGetDPLLocation;
        #endregion

        #region 取VIPack使用

        /// <summary>
        /// Compile-time timeout value; its unit depends on the code that uses it.
        /// </summary>
        private const int SendSingleStartCmdTimeOut = 20;

        #endregion

        #region 二维码阻塞处理

        /// <summary>
        /// WCF interface handle, null until assigned.
        /// </summary>
        private WCFManager.IWCSInterface scanner;

        #endregion

        #region MES使用（Batmes.Service.SDK）

        /// <summary>
        /// MES helper instance, null until created.
        /// </summary>
        private WCFManager.BatMesHelper _batMesHelperIns;

        #endregion

        #region 多盘测 JSON文件保存数据

        //校正对象
        private static readonly object objCali;

        /// <summary>
        /// 该对象内部使用列表保存极性数据
        /// </summary>
        public List<Informationone> ALLChndcdata;

        #endregion

        #region Wx接口

        /// <summary>
        /// Static WCF handle, shared and null until assigned.
        /// </summary>
        private static WCFManager.IWCSInterface _WxInterfaceCall = null;
        /// <summary>
        /// Static lock object shared by all instances, so any lock on it serializes across
        /// instances too, not just within one object.
        /// </summary>
        private static readonly object balanceLock = new object();
        #endregion Wx接口

        #region 导出工序数据到Excel
        /// <summary>
        /// 验收报告，导出数据到文件(temp1.xml/temp2.xml)
        /// </summary>
        public Thread _threadExport;
        
        /// <summary>
        /// String keys; const, so they are fixed into the compiled code at each use.
        /// </summary>
        private const string strPreReverseVolNG = "PreReverseVolNG";
        private const string strPreResultVolNG = "PreResultVolNG";
        private const string strProcessNG = "ProcessNG";

        /// <summary>
        /// Public flag, false until set.
        /// </summary>
        public bool bExportByTime = false;
        /// <summary>
        /// Dictionary and sheet title array are null until created.
        /// </summary>
        private Dictionary<int, DFDdcrExport> AllDFDdcrExport;
        private static SheetTitleType[] _dfdSheetTitle;

        #endregion

        #region 定制
        /// <summary>
        /// Collections are null until created, except iStepDataChlNum, which starts at 0.
        /// </summary>
        private List<Singlechlinfor> Allchlinfor;
        private Dictionary<int, List<SingleChlStepData>> AllChlStepData;
        private int iStepDataChlNum = 0;

        /// <summary>
        /// The 112-channel list is null until created, while dicStepAndValue is created empty right
        /// here.
        /// </summary>
        private List<Chlinfor> List112chlinfor;
        public Dictionary<uint, StepsortInfo_CTE> dicStepAndValue = new Dictionary<uint, StepsortInfo_CTE>();

        /// <summary>
        /// Counter starting at 0.
        /// </summary>
        private int nCountTimes;
        #endregion

        #region 要求上传mqtt
        /// <summary>
        /// Null until the status thread starts.
        /// </summary>
        private Thread _threadDALRONODevStatus;
        #endregion

        #region SBD新定义
        /// <summary>
        /// SBD设备状态
        /// </summary>
        public static readonly Dictionary<DALRONODevStatus, string> DALRONODevAutoStatusDescript = new Dictionary<DALRONODevStatus, string>
        {
            { DALRONODevStatus.Standby, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Standby },
            { DALRONODevStatus.Waiting, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Waiting },
            { DALRONODevStatus.Work, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Work },
            { DALRONODevStatus.Alarm, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Alarm },
            { DALRONODevStatus.Adjusting, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Adjusting },
            { DALRONODevStatus.Offline, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Offline },
        };

        /// <summary>
        /// Same six DALRONODevStatus keys as the auto table, but the texts come from the resource
        /// entries ending in "3"; the two tables must be kept in step when a status is added.
        /// </summary>
        public static readonly Dictionary<DALRONODevStatus, string> DALRONODevManualStatusDescript = new Dictionary<DALRONODevStatus, string>
        {
            { DALRONODevStatus.Standby, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Standby3 },
            { DALRONODevStatus.Waiting, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Waiting3 },
            { DALRONODevStatus.Work, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Work3 },
            { DALRONODevStatus.Alarm, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Alarm3 },
            { DALRONODevStatus.Adjusting, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Adjusting3 },
            { DALRONODevStatus.Offline, Common.Resource.Enum_Resource.Enum_DALRONODevStatus_Offline3 },
        };

        #endregion
        #region OXML逆况压力
        /// <summary>
        /// Public fire-alarm TCP objects, null until assigned.
        /// </summary>
        public FireAlarmBase _FactoryFireAlarmTcp = null;
        public GetFirePress _FactoryFireAlarmPressTcp = null;
        #endregion
        #region 界面表格创建类
        /// <summary>
        /// Delegates are null until subscribers are attached; invoking one while it is null throws.
        /// </summary>
        public Delegate_autoLine_PopupTip MainThread;
        public SelectFileWnd SelectFileWnddelegate;
        public Action<object> ShowTestData;    //测试完成显示触发
        #endregion

        /// <summary>
        /// 通讯类实例化
        /// </summary>
        private Network.Client _client = null;

        #region 三拼逻辑服务中使用

        /// <summary>
        /// Connection flags start false until the matching connection succeeds.
        /// </summary>
        private bool _isBtsConnected;
        private bool _isDplConnected;
        private bool _isSqlSverConnected;
        /// <summary>
        /// Factory DB handle, null until created.
        /// </summary>
        private IFactory.IFactoryDb _iFactory;

        /// <summary>
        /// Kafka helper, public and null until assigned.
        /// </summary>
        public Common.KafkaHelper m_Kafka;

        /// <summary>
        /// MQTT helper, public and null until assigned.
        /// </summary>
        public Common.MQTTHelper _mqttHelper;
        #endregion
        #region 校正动态库使用

        /// <summary>
        /// Calibration window object, null until created; ShowCaliUIWnd is null until a handler is
        /// attached.
        /// </summary>
        private NwCaliUI.NwCaliUI _nwCaliUIWnd; // 校正显示
        public System.Action ShowCaliUIWnd; // 显示校正窗口
        #endregion

        /// <summary>
        /// Thread field with default private access, null until assigned.
        /// </summary>
        Thread _threadSaveOutPut;
        /// <summary>
        /// Compile-time constant 254, fixed into the compiled code at each use.
        /// </summary>
        private const int BIS_NO_TRANST = 254;

        /// <summary>
        /// 手动导出线程
        /// </summary>
        private Thread _threadManualExoport;

        /// <summary>
        /// 文件压缩线程
        /// </summary>
        private Thread _threadCompress;
        #region g_bMinicell 增加超大、超小判断，比较logicSN,比较subBoardCode
        // 单个测试托盘的返回结果，如果里面只要有一个MINICELLErrorCode的isOK为false,那么g_bMinicellFloorResultNG为true
        private bool g_bMinicellFloorResultNG = false;
        #endregion
        #region 短板条码相关变量
        /// <summary>
        /// Query thread and the current fixture IDs, which start at 0.
        /// </summary>
        private Thread _threadQuery;
        private int _currResultFixID;
        private int _currAnalyticThrowFixID;
        private int _currCaliAnalyticThrowFixID;

        /// <summary>
        /// All four threads are null until created.
        /// </summary>
        private Thread _threadResult;
        private Thread _threadAnalyticThrow;
        private Thread _threadSendStartStep;
        private Thread _threadCaliAnalyticThrow;
        #endregion

        #region ，掉线无响应发送空盘数据
        /// <summary>
        /// Fixture ID starts at 0; the thread is null until created.
        /// </summary>
        private int _currOutPutTrayFixID;
        private Thread _threadSendOutPutTray;

        /// <summary>
        /// Int index starting at 0.
        /// </summary>
        private int _threadRunIndex;

        #region "回退主机钢字段"

        /// <summary>
        /// Thread field, null until assigned.
        /// </summary>
        private Thread _thread;
        #endregion
        #endregion
        #region 真空压力计数据
        /// <summary>
        /// Null until the temperature/pressure thread starts.
        /// </summary>
        private Thread _threadTempPress;
        #endregion
        #region 治具丢失进行报警
        /// <summary>
        /// Three separate thread references, each null until created.
        /// </summary>
        private Thread _threadLY3PTHeartBeat;
        private Thread _threadLY3PTHeartBeatLocStatus;
        private Thread _threadLY3PTProFreeLocNoErr;
        #endregion
        #region 治具状态
        /// <summary>
        /// Null until the status thread starts.
        /// </summary>
        private Thread _threadPIEFChannlStatus;
        #endregion
        #region 消防报警盒监控
        /// <summary>
        /// 消防报警盒监控
        /// </summary>
        private Thread _threadFireAlarm;
        #endregion
        #region 单元 **deviceId_**unit_放电机单元放电完成**unit1**(unit1/unit2/unit3/unit4) **unit3**
        /// <summary>
        /// Alarm threads keyed by a string; null until the dictionary is created.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Threading.Thread> _dicUnitAlarmThread;
        #endregion

        #region 极性导出
        /// <summary>
        /// Null until the DBF read thread starts.
        /// </summary>
        private Thread _thReadDBF;
        #endregion

        /// <summary>
        /// TCP, MQTT and PIEF objects, null until created.
        /// </summary>
        private TcpNega _tcp1230;
        private MqttIFactory mqttIFactory;
        private ComATLPIEF m_BisIPIEF;
        #region 设备是否上线的标志
        /// <summary>
        /// Public flag starting false.
        /// </summary>
        public bool IsStartUpLine = false;
        #endregion

        /// <summary>
        /// 是否设置了完毕校正能量事件
        /// </summary>
        bool bSetCaliEvent = false;
        #region 封装欧姆龙PLC的读写方法
        private static readonly object syncLockPLC;
        /// <summary>
        /// Explicitly null until the Omron client is created.
        /// </summary>
        private OmronFinsTCP.Net.EtherNetPLC _plcClient = null;
        /// <summary>
        /// Thread references for PLC polling, null until assigned.
        /// </summary>
        private Thread _threadPLC;
        private Thread _threadLocInfoQuery;
        private Thread _threadNoticePutTray;
        private Thread _threadNoticePutTrayFinish;
        private Thread _threadTriggerScanCode;

        /// <summary>
        /// Heartbeat, online and press-PLC threads, all null until created.
        /// </summary>
        private Thread _threadHeartBeatThread;
        private Thread _threadOnlineSignalThread;
        private Thread _threadPressPLC1Thread;
        private Thread _threadPressPLC2Thread;
        private Thread _threadPressPLC3Thread;
        private Thread _threadPressPLC4Thread;
        private Thread _threadFirePLCThread;
        /// <summary>
        /// Starts at DeviceStatus.None, so no device status has been recorded yet.
        /// </summary>
        private DeviceStatus MsgDeviceStatus = DeviceStatus.None;
        #endregion

        /// <summary>
        /// Five PLC interface references, null until created.
        /// </summary>
        private BatMes.Device.PLC.IPlc plc1;
        private BatMes.Device.PLC.IPlc plc2;
        private BatMes.Device.PLC.IPlc plc3;
        private BatMes.Device.PLC.IPlc plc4;
        private BatMes.Device.PLC.IPlc plc5;
        /// <summary>
        /// Bool, false until set.
        /// </summary>
        private bool IsLastData;
        /// <summary>
        /// Siemens S7 thread and client, null until assigned.
        /// </summary>
        private Thread _threadSiemensS7PLC;
        private BatMes.Device.PLC.Siemens.S7.PlcNetBinary siemensS7Plc;


        #region PLC（Siemens S7）相关

        #endregion PLC（Siemens S7）相关

        #region 丝印机板通信协议

        // 常用变量地址定义
        private static readonly Dictionary<WH_LT_AutoSignalName, string[]> FixWH_LT_AutoAddrDic = new Dictionary<WH_LT_AutoSignalName, string[]>
        {
            { WH_LT_AutoSignalName.PLCRepeatTir,new string[]{ "M100" } },//0
            { WH_LT_AutoSignalName.PLCWrintPower,new string[]{ "M101" } },
            { WH_LT_AutoSignalName.PLCWirteStart,new string[]{ "M102" } },//2
            { WH_LT_AutoSignalName.PLCWirteARandom,new string[]{ "M103" } },
            { WH_LT_AutoSignalName.PLCWirteBRandom,new string[]{ "M104" } },
            { WH_LT_AutoSignalName.PlcToolExsit,new string[]{ "M105" } },
            { WH_LT_AutoSignalName.PlcHeart,new string[]{ "M106" } },
            { WH_LT_AutoSignalName.PLCOnlineStatus,new string[]{ "M107" } },
        };
        #endregion

        #region PLC接口(StandardModbusApi)

        /// <summary>
        /// Native imports from StandardModbusApi.dll with the cdecl calling convention. nNetId
        /// picks the connection and defaults to 0. Port 502 is the standard Modbus TCP port.
        /// </summary>
        [DllImport("StandardModbusApi.dll", EntryPoint = "Init_ETH_String", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Init_ETH_String(string sIpAddr, int nNetId = 0, int IpPort = 502);

        /// <summary>
        /// Closes the connection for the given net ID; with no argument it closes ID 0.
        /// </summary>
        [DllImport("StandardModbusApi.dll", EntryPoint = "Exit_ETH", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Exit_ETH(int nNetId = 0);

        /// <summary>
        /// Read and write calls take a caller-owned buffer plus a start address and count; the
        /// caller must size pValue to hold nCount elements of the element type.
        /// </summary>
        [DllImport("StandardModbusApi.dll", EntryPoint = "H5u_Write_Soft_Elem", CallingConvention = CallingConvention.Cdecl)]
        public static extern int H5u_Write_Soft_Elem(SoftElemType eType, int nStartAddr, int nCount, byte[] pValue, int nNetId = 0);

        [DllImport("StandardModbusApi.dll", EntryPoint = "H5u_Read_Soft_Elem", CallingConvention = CallingConvention.Cdecl)]
        public static extern int H5u_Read_Soft_Elem(SoftElemType eType, int nStartAddr, int nCount, byte[] pValue, int nNetId = 0);

        /// <summary>
        /// Block read and write calls have the same signature as the soft-element calls above, with
        /// an int return value.
        /// </summary>
        [DllImport("StandardModbusApi.dll", EntryPoint = "H5u_Read_Device_Block", CallingConvention = CallingConvention.Cdecl)]
        public static extern int H5u_Read_Device_Block(SoftElemType eType, int nStartAddr, int nCount, byte[] pValue, int nNetId = 0);

        [DllImport("StandardModbusApi.dll", EntryPoint = "H5u_Write_Device_Block", CallingConvention = CallingConvention.Cdecl)]
        public static extern int H5u_Write_Device_Block(SoftElemType eType, int nStartAddr, int nCount, byte[] pValue, int nNetId = 0);

        /// <summary>
        /// Int16 variants move short[] values instead of raw bytes.
        /// </summary>
        [DllImport("StandardModbusApi.dll", EntryPoint = "H5u_Read_Soft_Elem_Int16", CallingConvention = CallingConvention.Cdecl)]
        public static extern int H5u_Read_Soft_Elem_Int16(SoftElemType eType, int nStartAddr, int nCount, short[] pValue, int nNetId = 0);

        [DllImport("StandardModbusApi.dll", EntryPoint = "H5u_Write_Soft_Elem_Int16", CallingConvention = CallingConvention.Cdecl)]
        public static extern int H5u_Write_Soft_Elem_Int16(SoftElemType eType, int nStartAddr, int nCount, short[] pValue, int nNetId = 0);

        /// <summary>
        /// The Int32 variant is declared with a long[] buffer parameter.
        /// </summary>
        [DllImport("StandardModbusApi.dll", EntryPoint = "H5u_Write_Soft_Elem_Int32", CallingConvention = CallingConvention.Cdecl)]
        public static extern int H5u_Write_Soft_Elem_Int32(SoftElemType eType, int nStartAddr, int nCount, long[] pValue, int nNetId = 0);

        #endregion

        #region 系统接口

        /// <summary>
        /// Win32 SetSystemTime takes UTC time and returns false on failure, for example when the
        /// process lacks the system-time privilege.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "SetSystemTime")]
        public static extern bool SetSystemTime(ref Common.SystemTime.SYSTEMTIME sysTime);

        /// <summary>
        /// Win32 GetSystemTime fills the structure with the current UTC time.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GetSystemTime")]
        public static extern void GetSystemTime(ref Common.SystemTime.SYSTEMTIME sysTime);

        /// <summary>
        /// Win32 ShellExecute returns an IntPtr; values of 32 or less mean failure.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        private static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);

        #endregion

        #region FTS库位接口

        /// <summary>
        /// 按工装左右两个库位获取托盘信息
        /// </summary>
        public bool FTSGetTraysByLocation(FixtureStatus fix, ref FTSLocatRet TrayInfo)
        {
            // CheckFTSLocatParam fills the left/right location pair; if it fails, no HTTP call is
            // made and the method returns false.
            FTSLocationList locatList;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatList))
            {
                return false;
            }

            // Both sides are always queried, even when the left one fails; bRet ends false if
            // either side fails. The left call runs first, so its reply replaces TrayInfo, and the
            // right call appends to it. Example: one container from each side leaves TrayInfo with
            // two containers.
            bool bRet = true;
            if (!FTSGetTraysByLocation(fix, locatList.locLeft, ref TrayInfo))
            {
                bRet = false;
            }
            if (!FTSGetTraysByLocation(fix, locatList.locRight, ref TrayInfo))
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 按单个库位获取托盘信息
        /// </summary>
        public bool FTSGetTraysByLocation(FixtureStatus fix, FTSLocationInfo locatInfo, ref FTSLocatRet TrayInfo)
        {
            // Fixed tier value, always sent as tier=1.
            int tier = 1;
            // A missing server configuration returns false before any URL is built.
            if (!CheckFTSServerParam())
            {
                return false;
            }

            // Service type 3 is the key passed to CheckFTSServiceName to get the service path
            // segment.
            int serviceType = 3;
            string serviceName = "";
            if (!CheckFTSServiceName(serviceType, out serviceName))
            {
                return false;
            }

            string url = string.Format("http://{0}/{1}/restful/v{2}/{3}/getTrayInfoByLocation", Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            LogDplHit(fix.FixtureID, Leaver.I, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT1, Config.FTSSystemCode, Config.FTSHouseCode, locatInfo.row, locatInfo.column, locatInfo.layer, tier, url));
            // Incremented on every attempt before the request, whatever the outcome; only a later
            // statusCode of 0 sets GetMesBarcodeAbnormalIsOK.
            fix.GetMesBarcodeAbnormalCount++;

            // Declared outside the try so the catch block can log both values.
            string strParam = "";
            string strResponse = "";
            try
            {
                // Each pair ends with '&', including the last, giving for example
                // "systemCode=S&houseCode=H&row=1&column=2&layer=3&tier=1&".
                strParam += string.Format("systemCode={0}&", Config.FTSSystemCode);
                strParam += string.Format("houseCode={0}&", Config.FTSHouseCode);
                strParam += string.Format("row={0}&", locatInfo.row);
                strParam += string.Format("column={0}&", locatInfo.column);
                strParam += string.Format("layer={0}&", locatInfo.layer);
                strParam += string.Format("tier={0}&", tier);

                HttpCtrl http = new HttpCtrl();
                http.DestIPAddr = url;
                // A timeout of 0 or less in the config falls back to 50000.
                http.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                bool bSuccess = false;
                // Debug mode skips the network entirely and builds a fake reply with status 0.
                if (_config.DebugMode)
                {
                    string processType = string.Empty;
                    // Needs at least one process-type key; with none, or with a blank first key,
                    // it tips and returns false.
                    if (Config.DictFtsPostParamList.Count < 1)
                    {
                        SendTip(fix.FixtureID, Leaver.S, Common.Resource.Resource.haventSetProcessType);
                        return false;
                    }
                    processType = Config.DictFtsPostParamList.Keys.First();
                    if (string.IsNullOrWhiteSpace(processType))
                    {
                        SendTip(fix.FixtureID, Leaver.S, Common.Resource.Resource.haventSetProcessType);
                        return false;
                    }

                    // An empty TrayInfo means this is the first (left) call, giving index 0; once
                    // the left containers are present, the right call gets index 1.
                    int trayIndex;
                    if (TrayInfo.containers == null || TrayInfo.containers.Count < 1)
                    {
                        trayIndex = 0;
                    }
                    else
                    {
                        trayIndex = 1;
                    }

                    SendTip(fix.FixtureID, Leaver.W, Common.Resource.Resource.FTSLocat0Send22);
                    FTSLocatRet virtualRet = new FTSLocatRet();
                    virtualRet.containers = new List<AssembleInfo>();
                    AssembleInfo assemble = new AssembleInfo();
                    assemble.containerType = ReadIniStr("BTS", "containerType", "3PT-153Ah");
                    // Example: fixture 7 gets "TRAYTEMP0007" on the left and "TRAYTEMP1007" on the
                    // right. The {0:00} format only sets a minimum width, so IDs of 100 or more
                    // give three digits.
                    assemble.containerCode = "TRAYTEMP" + trayIndex.ToString() + "0" + string.Format("{0:00}", fix.FixtureID);
                    assemble.materials = new List<TrayCellInfo>();
                    // Integer division gives each side half the fixture's channels; for example 24
                    // gives 12 cells with channels 1–12. An odd total drops the remainder.
                    for (int i = 0; i < Config.TotalChlCountEachFix / 2; i++)
                    {
                        TrayCellInfo cellInfo = new TrayCellInfo();
                        cellInfo.channel = i + 1;
                        // The timestamp is read for each cell, so cells can differ if the loop
                        // crosses a second. Tray digit and 3-digit channel follow, for example
                        // Vir…1005.
                        cellInfo.skuCode = string.Format("Vir{0}{1}{2:D3}", DateTime.Now.ToString("yyMMddHHmmss"), trayIndex + 1, i + 1);
                        assemble.materials.Add(cellInfo);
                        assemble.processCode = processType;
                    }
                    virtualRet.containers.Add(assemble);
                    virtualRet.statusCode = 0;
                    // Serializing the fake reply lets it pass through the same parse step as a
                    // real server reply.
                    strResponse = JsonConvert.SerializeObject(virtualRet);
                    bSuccess = true;
                }
                else
                {
                    // Sends the query string as a GET; strResponse is only filled on this path or
                    // the debug path above.
                    bSuccess = http.GetFromFTS(strParam, ref strResponse);
                }

                // A transport failure returns false and leaves TrayInfo unchanged.
                if (!bSuccess)
                {
                    LogDplHit(fix.FixtureID, Leaver.S, string.Format(Common.Resource.Resource.PtInterface0LogDPT1));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.S, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT2, ex.Message, strParam, strResponse));
                return false;
            }

            try
            {
                FTSLocatRet ret = JsonConvert.DeserializeObject<FTSLocatRet>(strResponse);
                // The first reply replaces TrayInfo wholesale, including statusCode and
                // statusMessage. Later replies only add containers, so TrayInfo's status stays the
                // first one's. A reply whose containers are null makes AddRange throw, which the
                // catch turns into false.
                if (TrayInfo.containers == null || TrayInfo.containers.Count < 1)
                {
                    TrayInfo = ret;
                }
                else
                {
                    TrayInfo.containers.AddRange(ret.containers);
                }

                // Containers are merged before this check, so a nonzero status still leaves its
                // containers in TrayInfo while the method returns false.
                bool bOK = ret.statusCode == 0;
                SendTip(fix.FixtureID, Leaver.I, string.Format(Common.Resource.Resource2.FTSLocat2Send1, bOK ? Common.Resource.Resource.success : Common.Resource.Resource.failed, ret.statusCode, ret.statusMessage));
                if (bOK)
                {
                    fix.GetMesBarcodeAbnormalIsOK = true;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.S, string.Format(Common.Resource.Resource2.PtInterface2LogDPT1, ex.Message, strResponse));
                return false;
            }
        }

        /// <summary>
        /// 按排获取所有在线工装的托盘信息
        /// </summary>
        private bool FTSGetTrayInfoByRow(ref FTSRowTrayInfoRet TrayInfo)
        {
            // Same server and service-name checks as the single-location query, each returning
            // false early.
            if (!CheckFTSServerParam())
            {
                return false;
            }

            int serviceType = 3;
            string serviceName = "";
            if (!CheckFTSServiceName(serviceType, out serviceName))
            {
                return false;
            }

            string strParam = "";
            // Example: with the same settings as above, the path ends in /svc/getTrayInfoByRow.
            string url = string.Format("http://{0}/{1}/restful/v{2}/{3}/getTrayInfoByRow", Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            // The HashSet drops duplicates, so two fixtures in the same row send that row only
            // once.
            HashSet<string> rows = new HashSet<string>();
            string strRows = string.Empty;
            // Only online fixtures count, but any online fixture without complete location config
            // aborts the whole query with false.
            for (int i = 0; i < _config.TotalFixCount; i++)
            {
                if (IsFixOnLine(i))
                {
                    FixtureStatus fix = _listFistureStatus[i];
                    FTSLocationList locatList;
                    if (!CheckFTSLocatParam(fix.FixtureID, out locatList))
                    {
                        return false;
                    }
                    rows.Add(locatList.locLeft.row);
                    rows.Add(locatList.locRight.row);
                }
            }
            // Used only for the log line; it keeps a trailing comma, for example "1,2,".
            foreach (string row in rows)
            {
                strRows = strRows + row + ",";
            }

            bool bSuccess = false;
            string strResponse = "";
            try
            {
                LogDplHit(0, Leaver.I, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT3, Config.FTSSystemCode, Config.FTSHouseCode, strRows, url));
                // Newtonsoft writes the HashSet as a JSON array, giving a body such as
                // {"systemCode":"S","houseCode":"H","rows":["1","2"]}.
                strParam = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { "systemCode", Config.FTSSystemCode },
                    { "houseCode", Config.FTSHouseCode },
                    { "rows", rows }
                });

                HttpCtrl http = new HttpCtrl();
                http.DestIPAddr = url;
                http.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                // The debug reply walks every fixture, not just online ones. It adds a left and
                // right entry only when progress exists and both locations are configured. Both
                // entries share the same isEmpty flag and ProcessType.
                if (_config.DebugMode)
                {
                    SendTip(0, Leaver.W, Common.Resource.Resource.FTSLocat0Send1);
                    FTSRowTrayInfoRet virtualRet = new FTSRowTrayInfoRet();
                    virtualRet.containers = new List<AssembleInfo>();
                    for (int i = 0; i < _config.TotalFixCount; i++)
                    {
                        FixtureStatus fix = _listFistureStatus[i];
                        // chlConfig[0] assumes the fixture has at least one channel; an empty list
                        // throws and is caught below as a failure.
                        List<FixtureConfig> chlConfig = _config.GetChlConfig(fix.FixtureID - 1);
                        ProgressCnd progress = GetProgressCnd(fix, chlConfig[0].DevID);
                        if (progress != null)
                        {
                            FTSLocationList locatList = new FTSLocationList();
                            if (Config.DictFTSFixLocatList.ContainsKey(fix.FixtureID))
                            {
                                locatList = Config.DictFTSFixLocatList[fix.FixtureID];
                                if (locatList != null && locatList.locLeft != null && locatList.locRight != null)
                                {
                                    AssembleInfo assemble = new AssembleInfo();
                                    assemble.containerCode = fix.TrayCode;
                                    assemble.isEmpty = !progress.bHaveMaterial;
                                    assemble.row = locatList.locLeft.row;
                                    assemble.column = locatList.locLeft.column;
                                    assemble.layer = locatList.locLeft.layer;
                                    assemble.processCode = fix.ProcessType;
                                    virtualRet.containers.Add(assemble);

                                    assemble = new AssembleInfo();
                                    assemble.containerCode = fix.TrayCodeRight;
                                    assemble.isEmpty = !progress.bHaveMaterial;
                                    assemble.row = locatList.locRight.row;
                                    assemble.column = locatList.locRight.column;
                                    assemble.layer = locatList.locRight.layer;
                                    assemble.processCode = fix.ProcessType;
                                    virtualRet.containers.Add(assemble);
                                }
                            }
                        }
                    }
                    virtualRet.statusCode = 0;
                    strResponse = JsonConvert.SerializeObject(virtualRet);
                    bSuccess = true;
                }
                else
                {
                    // The JSON body goes out as a POST, unlike the GET used per location.
                    bSuccess = http.PostToFTS(strParam, ref strResponse);
                }

                if (!bSuccess)
                {
                    LogDplHit(0, Leaver.S, string.Format(Common.Resource.Resource.PtInterface0LogDPT2));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogDplHit(0, Leaver.S, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT4, ex.Message, strParam, strResponse));
                return false;
            }

            try
            {
                // TrayInfo is replaced even when statusCode is nonzero; it is only left untouched
                // when the request or parsing fails.
                TrayInfo = JsonConvert.DeserializeObject<FTSRowTrayInfoRet>(strResponse);
                bool bOK = TrayInfo.statusCode == 0;
                SendTip(0, Leaver.I, string.Format(Common.Resource.ResourceN.FTSLocatNSend1, bOK ? Common.Resource.Resource.success : Common.Resource.Resource.failed, TrayInfo.statusCode, TrayInfo.statusMessage));
                if (bOK)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogDplHit(0, Leaver.S, string.Format(Common.Resource.Resource2.PtInterface2LogDPT2, ex.Message, strResponse));
                return false;
            }
        }

        /// <summary>
        /// 定位设备状态文本
        /// </summary>
        public string eLocatInsText(eLocatInstruStatus eLoc)
        {
            // Any enum value without a case returns the empty string.
            string strText = string.Empty;
            switch (eLoc)
            {
                case eLocatInstruStatus.eOffline:
                    strText = "脱机";
                    break;
                case eLocatInstruStatus.eNormal:
                    strText = "正常待机";
                    break;
                case eLocatInstruStatus.eWorking:
                    strText = "设备工作中";
                    break;
                case eLocatInstruStatus.eError:
                    strText = "设备故障";
                    break;
                case eLocatInstruStatus.eFixing:
                    strText = "维修中";
                    break;
            }
            return strText;
        }

        #endregion
    }
}
