/*
 * Keeps one instance's worth of line settings as private fields, each reached only through a
 * public property whose getter returns the field and whose setter stores the given value with no
 * parsing, range check, copy or side effect. The settings cover discharge step limits,
 * entry/exit-mode frame IDs and resends, BIS polling, press and gun contact windows, MES upload
 * identity, double-sided boards, mix points, DCR correction, indicator colours, KEB exchange data
 * and channel maps. Each property carries one of three attribute tags: most plain strings,
 * numbers, flags, colour arrays and simple maps take the conventional tag, parameter objects and
 * maps or lists of them take the special tag, and two region URL maps take the not-processed tag.
 * No accessor here reads another member, so reads and writes may come in any order, and any
 * conversion or validation happens in the code that consumes these values.
 */
using System;
using System.Collections.Generic;
using Common;
using static Common.SysSet;
using System.Drawing;


namespace AutoLine
{
    /// <summary>
    /// 上下料系统设置
    /// </summary>
    public partial class AutoLineSysConfig
    {

        /// <summary>
        /// 放电-工步最大结束电压值,电压超过后结束
        /// </summary>
        private string _WH_LT_Auto_DBC_CellVolt_Max;
        /// <summary>
        /// 放电-工步最大结束电压值,电压超过后结束
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_DBC_CellVolt_Max
        {
            // The voltage is kept as a string and handed back verbatim, so a caller comparing it
            // against a measured voltage must parse it first, and a null or empty entry reaches
            // that caller unchanged.
            get { return _WH_LT_Auto_DBC_CellVolt_Max; }
            set { _WH_LT_Auto_DBC_CellVolt_Max = value; }
        }

        /// <summary>
        /// 放电-充电最小电流值
        /// </summary>
        private string _WH_LT_Auto_DBC_Curr;
        /// <summary>
        /// 放电-充电最小电流值
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_DBC_Curr
        {
            // Like the other discharge settings here, the setter accepts any string, including
            // null, so nothing at this level guarantees the text holds a number.
            get { return _WH_LT_Auto_DBC_Curr; }
            set { _WH_LT_Auto_DBC_Curr = value; }
        }

        /// <summary>
        /// 放电-恒流恒压电压,工步电压值大于等于该值,工步结束
        /// </summary>
        private string _WH_LT_Auto_DBC_Volt;
        /// <summary>
        /// 放电-恒流恒压电压,工步电压值大于等于该值,工步结束
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_DBC_Volt
        {
            // Stored independently of WH_LT_Auto_DBC_CellVolt_Max; nothing here keeps the two
            // voltages in any order relative to each other.
            get { return _WH_LT_Auto_DBC_Volt; }
            set { _WH_LT_Auto_DBC_Volt = value; }
        }


        /// <summary>
        /// The doc comments describe this count together with WH_LT_Auto_InOutFit_SendInterval, but
        /// the two fields are set and read separately, so a consumer may see one updated before the
        /// other.
        /// </summary>
        private string _WH_LT_Auto_InOutFit_SendCount;
        /// <summary>
        /// 在进出站模式下,当计数器发生变化时,开始计时并进行指令发送次数,如果达到次数,则认为上料站没有发送上料成功标识
        /// <para>对应字段Auto_EntryExitScheme_SetSendCount</para>
        /// 标准代码
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_InOutFit_SendCount
        {
            get { return _WH_LT_Auto_InOutFit_SendCount; }
            set { _WH_LT_Auto_InOutFit_SendCount = value; }
        }


        /// <summary>
        /// No unit is fixed by this code; the interval text is returned exactly as stored and must
        /// be parsed by whoever schedules the sends.
        /// </summary>
        private string _WH_LT_Auto_InOutFit_SendInterval;
        /// <summary>
        /// 在进出站模式下,当计数器发生变化时,开始计时并进行指令发送间隔,如果达到次数,则认为上料站没有发送上料成功标识
        /// <para>对应字段Auto_EntryExitScheme_SetSendInterval</para>
        /// 标准代码
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_InOutFit_SendInterval
        {
            get { return _WH_LT_Auto_InOutFit_SendInterval; }
            set { _WH_LT_Auto_InOutFit_SendInterval = value; }
        }




        /// <summary>
        /// Feeding-side command value held as a string, so its format is whatever the configuration
        /// supplies; nothing here normalises case, padding or length.
        /// </summary>
        private string _WH_LT_Auto_InFit_Cmd;
        /// <summary>
        /// 收到上下位机通信时的上料站帧ID(进出站模式)
        /// <para>对应字段Auto_EntryExitScheme_FeedingCmd</para>
        /// 标准代码
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_InFit_Cmd
        {
            get { return _WH_LT_Auto_InFit_Cmd; }
            set { _WH_LT_Auto_InFit_Cmd = value; }
        }


        /// <summary>
        /// Pairs with WH_LT_Auto_InFit_Cmd on the feeding side; WH_LT_Auto_OutFit_Cmd and
        /// WH_LT_Auto_OutFit_FrameID form the matching unloading pair with the same plain-string
        /// storage.
        /// </summary>
        private string _WH_LT_Auto_InFit_FrameID;
        /// <summary>
        /// 进出站模式-上料帧ID
        /// <para>对应字段Auto_EntryExitScheme_FrameId_inSt</para>
        /// 标准代码
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_InFit_FrameID
        {
            get { return _WH_LT_Auto_InFit_FrameID; }
            set { _WH_LT_Auto_InFit_FrameID = value; }
        }


        private string _WH_LT_Auto_OutFit_Cmd;
        /// <summary>
        /// 收到上下位机通信时的下料站帧ID
        /// <para>对应字段Auto_EntryExitScheme_ReceivingCmd</para>
        /// 标准代码
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_OutFit_Cmd
        {
            get { return _WH_LT_Auto_OutFit_Cmd; }
            set { _WH_LT_Auto_OutFit_Cmd = value; }
        }


        private string _WH_LT_Auto_OutFit_FrameID;
        /// <summary>
        /// 下料帧ID
        /// <para>对应字段Auto_EntryExitScheme_FrameId_out</para>
        /// 标准代码
        /// </summary>
        [IniConventionalAttributes]
        public string WH_LT_Auto_OutFit_FrameID
        {
            get { return _WH_LT_Auto_OutFit_FrameID; }
            set { _WH_LT_Auto_OutFit_FrameID = value; }
        }
        /*Auto Capacity End*/

        #region BIS相关
        //压机次数
        private string _comPressTimeInterVal;
        /// <summary>
        /// 与压机通信时间间隔
        /// </summary>
        [IniConventionalAttributes]
        public string ComPressTimeInterVal
        {
            // The press interval is kept as text; callers converting it to a timer period must
            // cope with null before it is first set and with non-numeric input.
            get { return _comPressTimeInterVal; }
            set { _comPressTimeInterVal = value; }
        }

        /// <summary>
        /// First of two BIS interval settings; this field and _bisResultTimeInterVal2 share no
        /// default, so changing one never affects the other.
        /// </summary>
        private string _bisResultTimeInterVal;
        /// <summary>
        /// 请求BIS结果时间间隔
        /// </summary>
        [IniConventionalAttributes]
        public string BisResultTimeInterVal
        {
            get { return _bisResultTimeInterVal; }
            set { _bisResultTimeInterVal = value; }
        }

        private string _bisResultTimeInterVal2;
        /// <summary>
        /// 请求记录扫码时间间隔
        /// </summary>
        [IniConventionalAttributes]
        public string BisResultTimeInterVal2
        {
            get { return _bisResultTimeInterVal2; }
            set { _bisResultTimeInterVal2 = value; }
        }

        /// <summary>
        /// The maximum BIS request count is stored as text rather than int, unlike
        /// ExportFailWait10Count and the other counters further down, so parsing is the reader's
        /// job.
        /// </summary>
        private string _bisRequestMaxCnt;
        /// <summary>
        /// 请求BIS最大次数
        /// </summary>
        [IniConventionalAttributes]
        public string BisRequestMaxCnt
        {
            get { return _bisRequestMaxCnt; }
            set { _bisRequestMaxCnt = value; }
        }
        /// <summary>
        /// BIS结果详情是否区分容量和DCIR;true:区分 false:不区分
        /// </summary>
        [IniConventionalAttributes]
        public bool BisResultDispose
        {
            // BisResultDispose reads and writes _bBisResultDispose; the property and field names
            // differ, so search for the field name when tracing where the flag is set.
            get { return _bBisResultDispose; }
            set { _bBisResultDispose = value; }
        }

        /// <summary>
        /// The int field starts at 0 before any assignment, and nothing here rejects negative
        /// values.
        /// </summary>
        private int _nBisExportTableDataCount;
        /// <summary>
        /// BIS导出table数据
        /// </summary>
        [IniConventionalAttributes]
        public int BisExportTableDataCount
        {
            get { return _nBisExportTableDataCount; }
            set { _nBisExportTableDataCount = value; }
        }

        /// <summary>
        /// Thread count for export kept as a string; a value such as "4" has to be parsed before it
        /// can size anything, and a non-numeric entry is accepted here without complaint.
        /// </summary>
        private string _exportThreadCnt;
        /// <summary>
        /// 数据导出(BIS)线程数
        /// </summary>
        [IniConventionalAttributes]
        public string ExportThreadCnt
        {
            get { return _exportThreadCnt; }
            set { _exportThreadCnt = value; }
        }

        #endregion
        #region 作业控制相关

        /// <summary>
        /// ExportFailWait10Count and ExportFailWait30Count are independent ints; the setters do not
        /// require the 30-second threshold to exceed the 10-second one, so a consumer comparing a
        /// failure count against both must not assume an order.
        /// </summary>
        private int _exportFailWait10Count;
        /// <summary>
        /// 多少次导出失败后等待10s
        /// </summary>
        [IniConventionalAttributes]
        public int ExportFailWait10Count
        {
            get { return _exportFailWait10Count; }
            set { _exportFailWait10Count = value; }
        }

        private int _exportFailWait30Count;
        /// <summary>
        /// 多少次导出失败后等待30s
        /// </summary>
        [IniConventionalAttributes]
        public int ExportFailWait30Count
        {
            get { return _exportFailWait30Count; }
            set { _exportFailWait30Count = value; }
        }
        /// <summary>
        /// 存算法是否使用内容赝电流数据库
        /// </summary>
        [IniConventionalAttributes]
        public bool FormToCap
        {
            // FormToCap is backed by _formToCap, a plain bool with no setter logic.
            get { return _formToCap; }
            set { _formToCap = value; }
        }

        #endregion
        #region 压接连接相关

        /// <summary>
        /// Press and release timeout, text-valued like the IC and AG limits that follow.
        /// </summary>
        private string _pressTimeOutSet;
        /// <summary>
        /// 压紧/松开超时时间
        /// </summary>
        [IniConventionalAttributes]
        public string PressTimeOutSet
        {
            get { return _pressTimeOutSet; }
            set { _pressTimeOutSet = value; }
        }

        /// <summary>
        /// Min and max for the press IC value are separate strings; nothing here enforces
        /// PressICMin ≤ PressICMax, so a swapped pair such as min "5" and max "2" is stored as
        /// given, and a range check of the form min ≤ value ≤ max would then accept no value.
        /// </summary>
        private string _pressICMin;
        /// <summary>
        /// 压紧IC值最小值
        /// </summary>
        [IniConventionalAttributes]
        public string PressICMin
        {
            get { return _pressICMin; }
            set { _pressICMin = value; }
        }

        private string _pressICMax;
        /// <summary>
        /// 压紧IC值最大值
        /// </summary>
        [IniConventionalAttributes]
        public string PressICMax
        {
            get { return _pressICMax; }
            set { _pressICMax = value; }
        }

        /// <summary>
        /// The AG window follows the same pattern as the IC window above: two independent strings
        /// with no ordering check.
        /// </summary>
        private string _pressAGMin;
        /// <summary>
        /// 压紧AG值最小值
        /// </summary>
        [IniConventionalAttributes]
        public string PressAGMin
        {
            get { return _pressAGMin; }
            set { _pressAGMin = value; }
        }

        private string _pressAGMax;
        /// <summary>
        /// 压紧AG值最大值
        /// </summary>
        [IniConventionalAttributes]
        public string PressAGMax
        {
            get { return _pressAGMax; }
            set { _pressAGMax = value; }
        }

        /// <summary>
        /// The gun-on/gun-off settings mirror the press settings above one for one: a timeout plus
        /// IC and AG min/max pairs, all as strings with no ordering check.
        /// </summary>
        private string _tempTimeOutSet;
        /// <summary>
        /// 上枪/拔枪超时时间
        /// </summary>
        [IniConventionalAttributes]
        public string TempTimeOutSet
        {
            get { return _tempTimeOutSet; }
            set { _tempTimeOutSet = value; }
        }

        private string _tempICMin;
        /// <summary>
        /// 上枪IC值最小值
        /// </summary>
        [IniConventionalAttributes]
        public string TempICMin
        {
            get { return _tempICMin; }
            set { _tempICMin = value; }
        }

        private string _tempICMax;
        /// <summary>
        /// 上枪IC值最大值
        /// </summary>
        [IniConventionalAttributes]
        public string TempICMax
        {
            get { return _tempICMax; }
            set { _tempICMax = value; }
        }

        private string _tempAGMin;
        /// <summary>
        /// 上枪AG值最小值
        /// </summary>
        [IniConventionalAttributes]
        public string TempAGMin
        {
            get { return _tempAGMin; }
            set { _tempAGMin = value; }
        }

        private string _tempAGMax;
        /// <summary>
        /// 上枪AG值最大值
        /// </summary>
        [IniConventionalAttributes]
        public string TempAGMax
        {
            get { return _tempAGMax; }
            set { _tempAGMax = value; }
        }
        #endregion


        #region BatLocal上传Mes相关
        /// <summary>
        /// MesUserName and MesPasswd are separate from MesUser and MesUser2 further down; changing
        /// one of these fields never updates the others.
        /// </summary>
        private string _mesUserName;
        /// <summary>
        /// Mes用户名
        /// </summary>
        [IniConventionalAttributes]
        public string MesUserName
        {
            get { return _mesUserName; }
            set { _mesUserName = value; }
        }

        private string _mesPasswd;
        /// <summary>
        /// Mes密码
        /// </summary>
        [IniConventionalAttributes]
        public string MesPasswd
        {
            get { return _mesPasswd; }
            set { _mesPasswd = value; }
        }

        private string _mesSite;
        /// <summary>
        /// Mes Site
        /// </summary>
        [IniConventionalAttributes]
        public string MesSite
        {
            get { return _mesSite; }
            set { _mesSite = value; }
        }

        /// <summary>
        /// MesOperation, MesOperation2 and MesOperation3 are three independent strings; nothing
        /// here links them or falls back from one to another.
        /// </summary>
        private string _mesOperation;
        /// <summary>
        /// Mes工序
        /// </summary>
        [IniConventionalAttributes]
        public string MesOperation
        {
            get { return _mesOperation; }
            set { _mesOperation = value; }
        }

        private string _mesOperation2;
        /// <summary>
        /// BatMes工序2
        /// </summary>
        [IniConventionalAttributes]
        public string MesOperation2
        {
            get { return _mesOperation2; }
            set { _mesOperation2 = value; }
        }
        /// <summary>
        /// Its own doc comment says an empty string turns this operation off; the accessors
        /// themselves treat empty, null and any other text alike.
        /// </summary>
        private string _mesOperation3;
        /// <summary>
        /// 测试自动退料,内化成品防呆,BatMes工序3  已转PackWorkIndex统一管理
        /// </summary>
        [IniConventionalAttributes]
        public string MesOperation3
        {
            get { return _mesOperation3; }
            set { _mesOperation3 = value; }
        }
        /// <summary>
        /// BatMes工序3开关 已删除 使用MesOperation3即可,不使用则设置为空字符串即可
        /// </summary>
        [IniConventionalAttributes]
        public bool bMesOperation3
        {
            // bMesOperation3 stores _bmesOperation3 untouched; setting it does not clear or change
            // MesOperation3.
            get { return _bmesOperation3; }
            set { _bmesOperation3 = value; }
        }
        /// <summary>
        /// 上传mes需要使用的一个参数
        /// </summary>
        [IniConventionalAttributes]
        public long MiPostParam
        {
            // MiPostParam and MiPostParam2 are 64-bit longs with no range check, so any long
            // value, negatives included, is kept.
            get { return _miPostParam; }
            set { _miPostParam = value; }
        }
        /// <summary>
        /// 上传mes需要使用的一个参数,-现未使用
        /// </summary>
        [IniConventionalAttributes]
        public long MiPostParam2
        {
            get { return _miPostParam2; }
            set { _miPostParam2 = value; }
        }

        /// <summary>
        /// Declared without an access modifier, so it is private by C# default, the same as the
        /// explicitly private fields around it.
        /// </summary>
        string _mesOperVersion;
        /// <summary>
        /// Mes工序版本号
        /// </summary>
        [IniConventionalAttributes]
        public string MesOperVersion
        {
            get { return _mesOperVersion; }
            set { _mesOperVersion = value; }
        }

        /// <summary>
        /// The machine name is passed through as stored; no format or length check is applied.
        /// </summary>
        string _mesResource;
        /// <summary>
        /// Mes机台名
        /// </summary>
        [IniConventionalAttributes]
        public string MesResource
        {
            get { return _mesResource; }
            set { _mesResource = value; }
        }

        /// <summary>
        /// The MES failure code is returned as stored; the accessors add no default when it is null
        /// or empty.
        /// </summary>
        string _mesFailedNC;
        [IniConventionalAttributes]
        /// <summary>
        /// Mes不良码
        /// </summary>
        public string MesFailedNC
        {
            get { return _mesFailedNC; }
            set { _mesFailedNC = value; }
        }
        /// <summary>
        ///  是否获取起始容量,真:使用最开始充电容量 假:使用正在结束的号电芯充电容量
        /// </summary>
        [IniConventionalAttributes]
        public bool GetStartCap
        {
            // GetStartCap only stores _bGetStartCap; choosing between the two capacity sources
            // happens in the code that reads it.
            get { return _bGetStartCap; }
            set { _bGetStartCap = value; }
        }

        /// <summary>
        /// Although the doc comment reads as a yes/no question, the value is a string, so consumers
        /// decide which texts count as on or off.
        /// </summary>
        string _mesOverStationMode;
        /// <summary>
        /// 是否连续过站（整箱）
        /// </summary>
        [IniConventionalAttributes]
        public string MesOverStationMode
        {
            get { return _mesOverStationMode; }
            set { _mesOverStationMode = value; }
        }

        /// <summary>
        /// WorkProcedureID is stored whole; the seven-character prefix mentioned in its doc comment
        /// is not cut here, so a longer string keeps its full length.
        /// </summary>
        string _workProcedureID;
        /// <summary>
        /// WorkProcedure的ID，前七位（数据缓存用到的）
        /// </summary>
        [IniConventionalAttributes]
        public string WorkProcedureID
        {
            get { return _workProcedureID; }
            set { _workProcedureID = value; }
        }

        /// <summary>
        /// Maps int keys to LocationRequestInfo and is tagged special rather than conventional. The
        /// getter returns the dictionary itself, not a copy, so adding or removing entries through
        /// it changes this configuration in place, and it is null until a dictionary is assigned.
        /// </summary>
        private Dictionary<int, LocationRequestInfo> _dictFixtureLocation;
        /// <summary>
        /// worder中Info1的值: 工装位置标记和一些调用类型ID(非标)
        /// </summary>
        [IniSpecialAttributes]
        public Dictionary<int, LocationRequestInfo> DictFixtureLocation
        {
            get { return _dictFixtureLocation; }
            set { _dictFixtureLocation = value; }
        }

        /// <summary>
        /// Connection timeout held as text, like the BIS and press intervals, so callers parse it
        /// before use.
        /// </summary>
        private string _mesTimeout;
        /// <summary>
        /// Mes连接超时
        /// </summary>
        [IniConventionalAttributes]
        public string MesTimeout
        {
            get { return _mesTimeout; }
            set { _mesTimeout = value; }
        }

        /// <summary>
        /// MesDcGroupVers, MesDcGroup and MesDcGroup2 are stored separately; their doc comments
        /// describe pieces of MES DC group identifiers, but no code here joins them.
        /// </summary>
        string _mesDcGroupVers;
        /// <summary>
        ///  MES的 Equipment的DCGroupVersion(DC Group对应的物料版本,和MES最后需求一致,避免对不上号)
        /// </summary>
        [IniConventionalAttributes]
        public string MesDcGroupVers
        {
            get { return _mesDcGroupVers; }
            set { _mesDcGroupVers = value; }
        }
        /// <summary>
        /// MES的 Equipment的DCGroup-最后两位(和MES最后需求一致,避免对不上号)
        /// </summary>
        [IniConventionalAttributes]
        public string MesDcGroup
        {
            get { return _mesDcGroup; }
            set { _mesDcGroup = value; }
        }

        /// <summary>
        /// Backing field for MesDcGroup; it sits after the property it serves, which C# allows
        /// because member order within a class does not affect access.
        /// </summary>
        private string _mesDcGroup;

        private string _mesDcGroup2;
        /// <summary>
        /// MES的 WorkProcedure的DCGroup-最后最后1位(工序对应DC类型的标识)
        /// </summary>
        [IniConventionalAttributes]
        public string MesDcGroup2
        {
            get { return _mesDcGroup2; }
            set { _mesDcGroup2 = value; }
        }

        /// <summary>
        /// MesUser and MesUser2 are independent strings, kept apart from the MesUserName login
        /// value above.
        /// </summary>
        private string _mesUser;
        /// <summary>
        /// 设备Equipment的用户名
        /// </summary>
        [IniConventionalAttributes]
        public string MesUser
        {
            get { return _mesUser; }
            set { _mesUser = value; }
        }
        private string _mesUser2;
        /// <summary>
        /// 工序WorkProcedure的用户名
        /// </summary>
        [IniConventionalAttributes]
        public string MesUser2
        {
            get { return _mesUser2; }
            set { _mesUser2 = value; }
        }
        /// <summary>
        /// Mes机台ID(Equipment-AIceFinal)
        /// </summary>
        private string _mesAtivityID;
        /// <summary>
        /// Pass-through string for the machine ID with no format check; MesControlSysID below
        /// follows the same pattern.
        /// </summary>
        [IniConventionalAttributes]
        public string MesAtivityID
        {
            get { return _mesAtivityID; }
            set { _mesAtivityID = value; }
        }

        /// <summary>
        /// MesControlSysID(ControlSys-BT-BT-20190621)
        /// </summary>
        private string _mesControlSysID;
        [IniConventionalAttributes]
        public string MesControlSysID
        {
            get { return _mesControlSysID; }
            set { _mesControlSysID = value; }
        }

        /// <summary>
        /// The log path is returned as stored; the accessors neither create the folder nor check
        /// that the path exists.
        /// </summary>
        private string _mesLogPath;
        /// <summary>
        /// Mes日志保存位置
        /// </summary>
        [IniConventionalAttributes]
        public string MesLogPath
        {
            get { return _mesLogPath; }
            set { _mesLogPath = value; }
        }
        #endregion


        #region 双面走板相关
        /// <summary>
        /// The setter of IsDoubleSide is written out with braces but performs the same single
        /// assignment as the others, so setting it starts no mode switch by itself.
        /// </summary>
        private bool _IsDoubleSide;
        /// <summary>
        /// 判定是否为双面走板模式
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDoubleSide
        {
            get { return _IsDoubleSide; }
            set
            {
                _IsDoubleSide = value;
            }
        }
        /// <summary>
        /// Layer count as an int; it is 0 before assignment, and nothing here forbids negatives.
        /// </summary>
        private int _LayerProtectCount;
        /// <summary>
        /// 保护的层次数 层满不允许下载
        /// </summary>
        [IniConventionalAttributes]
        public int LayerProtectCount
        {
            get { return _LayerProtectCount; }
            set { _LayerProtectCount = value; }
        }

        /// <summary>
        /// The air pressure is a whole int, so any fractional setting has to be rounded before it
        /// is stored.
        /// </summary>
        private int _FPress;
        /// <summary>
        /// 风箱给风压力设定
        /// </summary>
        [IniConventionalAttributes]
        public int FPress
        {
            get { return _FPress; }
            set { _FPress = value; }
        }

        private int _OpenBedWaitTime;
        /// <summary>
        /// 开盖令作业完成后等待上层开盖完成的时间
        /// </summary>
        [IniConventionalAttributes]
        public int OpenBedWaitTime
        {
            get { return _OpenBedWaitTime; }
            set { _OpenBedWaitTime = value; }
        }
        /// <summary>
        /// 验证步号的连续性
        /// </summary>
        [IniConventionalAttributes]
        public bool anti_IsCheckNumberSteps
        {
            // anti_IsCheckNumberSteps reads and writes _checkNumberSteps; the names differ, so
            // trace the flag through the field.
            get { return _checkNumberSteps; }
            set { _checkNumberSteps = value; }
        }

        #endregion
        #region 时序混合

        /// <summary>
        /// MixStart and MixEnd are separate ints; nothing keeps MixStart ≤ MixEnd, so a start of 10
        /// and an end of 5 are stored as given, and a loop counting up from MixStart to MixEnd
        /// would then run zero times.
        /// </summary>
        private int _nMixStart;
        /// <summary>
        /// 混合开始点
        /// </summary>
        [IniConventionalAttributes]
        public int MixStart
        {
            get { return _nMixStart; }
            set { _nMixStart = value; }
        }

        private int _nMixEnd;
        /// <summary>
        /// 混合结束点
        /// </summary>
        [IniConventionalAttributes]
        public int MixEnd
        {
            get { return _nMixEnd; }
            set { _nMixEnd = value; }
        }
        #endregion


        #region 循环工步相关
        /// <summary>
        /// Int count with no lower bound here; 0 or a negative value is accepted, and its meaning
        /// is left to the export code.
        /// </summary>
        private int _nFirstExportTime;
        /// <summary>
        /// 导出后，隔几次导出原始数据
        /// </summary>
        [IniConventionalAttributes]
        public int nFirstExportTime
        {
            get { return _nFirstExportTime; }
            set { _nFirstExportTime = value; }
        }

        private bool _IsStepFileNameStay;
        /// <summary>
        /// 步数保持不变进行stp文件名保留
        /// </summary>
        [IniConventionalAttributes]
        public bool IsStepFileNameStay
        {
            get { return _IsStepFileNameStay; }
            set { _IsStepFileNameStay = value; }
        }
        #endregion


        #region DCR相关
        /// <summary>
        /// CellMode is a free-form string; the set of allowed cell types is not enforced here.
        /// </summary>
        private string _cellMode;
        /// <summary>
        /// DCR校正电芯选型
        /// </summary>
        [IniConventionalAttributes]
        public string CellMode
        {
            get { return _cellMode; }
            set { _cellMode = value; }
        }

        /// <summary>
        /// DcrUseTempCompen and bOffsetTemp further down are two separate temperature flags;
        /// setting one does not change the other.
        /// </summary>
        private bool _dcrUseTempCompen;
        /// <summary>
        /// 判断是否使用温度计算
        /// </summary>
        [IniConventionalAttributes]
        public bool DcrUseTempCompen
        {
            get { return _dcrUseTempCompen; }
            set { _dcrUseTempCompen = value; }
        }
        #region 电池1 DCR通用参数
        /// <summary>
        /// The A, B, C and K correction values are four independent strings; any formula combining
        /// them, and the parsing into numbers, lives outside these accessors.
        /// </summary>
        private string _dcrAValue;
        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrAValue
        {
            get { return _dcrAValue; }
            set { _dcrAValue = value; }
        }
        private string _dcrBValue;
        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrBValue
        {
            get { return _dcrBValue; }
            set { _dcrBValue = value; }
        }

        private string _dcrCValue;
        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrCValue
        {
            get { return _dcrCValue; }
            set { _dcrCValue = value; }
        }
        private string _dcrKValue;

        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrKValue
        {
            get { return _dcrKValue; }
            set { _dcrKValue = value; }
        }

        /// <summary>
        /// DcrKValueHX4 is a separate K value from DcrKValue; turning on IsDcrUseHX4 does not copy
        /// one into the other.
        /// </summary>
        private string _dcrKValueHX4;
        /// <summary>
        /// DCR校正,HX4
        /// </summary>
        [IniConventionalAttributes]
        public string DcrKValueHX4
        {
            get { return _dcrKValueHX4; }
            set { _dcrKValueHX4 = value; }
        }
        #endregion

        #region 电池2 DCR K系数
        /// <summary>
        /// The battery-2 parameters (indoor temperature, K1, K2 and the H/L temperature bounds) are
        /// all strings stored independently of one another.
        /// </summary>
        private string _dcrIndoorTemp;

        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrIndoorTemp
        {
            get { return _dcrIndoorTemp; }
            set { _dcrIndoorTemp = value; }
        }

        private string _dcrValueK1;
        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrValueK1
        {
            get { return _dcrValueK1; }
            set { _dcrValueK1 = value; }
        }

        private string _dcrValueK2;
        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrValueK2
        {
            get { return _dcrValueK2; }
            set { _dcrValueK2 = value; }
        }

        /// <summary>
        /// DcrIndoorTempH and DcrIndoorTempL are not checked against each other, so a high bound
        /// below the low bound is kept as given.
        /// </summary>
        private string _dcrIndoorTempH;
        /// <summary>
        /// DCR环境温度
        /// </summary>
        [IniConventionalAttributes]
        public string DcrIndoorTempH
        {
            get { return _dcrIndoorTempH; }
            set { _dcrIndoorTempH = value; }
        }
        private string _dcrIndoorTempL;

        /// <summary>
        /// DCR校正
        /// </summary>
        [IniConventionalAttributes]
        public string DcrIndoorTempL
        {
            get { return _dcrIndoorTempL; }
            set { _dcrIndoorTempL = value; }
        }
        /// <summary>
        /// 需要对温度进行补偿
        /// </summary>
        [IniConventionalAttributes]
        public bool bOffsetTemp
        {
            get { return _bOffsetTemp; }
            set { _bOffsetTemp = value; }
        }
        #endregion
        #region 内阻计算参数 GEN3、TC650
        /// <summary>
        /// IsDcrUseGen3, IsDcrUseSan01 and IsDcrUseHX4 map to _isDcrUseCalc1, _isDcrUseCalc2 and
        /// _isDcrUseCalc3 in that order. The three flags are independent, so nothing here keeps
        /// more than one from being true at once, and all three are false before assignment.
        /// </summary>
        private bool _isDcrUseCalc1;
        /// <summary>
        /// 用于内阻计算的方式 GEN3内阻计算使用V1-V2区间内的电压除以电流
        /// 部分版本已废除
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDcrUseGen3
        {
            get { return _isDcrUseCalc1; }
            set { _isDcrUseCalc1 = value; }
        }
        private bool _isDcrUseCalc2;
        /// <summary>
        /// 用于内阻计算的方式 SAN01获取的内阻采用OCV外插(推) 的方式对十个数据电压取平均
        /// 部分版本已废除
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDcrUseSan01
        {
            get { return _isDcrUseCalc2; }
            set { _isDcrUseCalc2 = value; }
        }
        private bool _isDcrUseCalc3;

        /// <summary>
        /// 用于内阻计算的方式 HX4计算的方式 需要判断单电芯重量 是否大于120g
        /// 部分版本已废除
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDcrUseHX4
        {
            get { return _isDcrUseCalc3; }
            set { _isDcrUseCalc3 = value; }
        }
        #endregion
        #region DCR交互参数 放电 V1 V2 I1 I2 input 5个
        //DCR信息
        private DcrCndParam _dcrV1;
        /// <summary>
        /// DCR测试参数V1
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrV1
        {
            // The discharge V1, V2, I1, I2 and Input parameters are DcrCndParam values tagged
            // special. Each getter returns the stored value itself, and any reference field is
            // null until assigned.
            get { return _dcrV1; }
            set { _dcrV1 = value; }
        }
        //DCR信息
        private DcrCndParam _dcrV2;
        /// <summary>
        /// DCR测试参数V2
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrV2
        {
            get { return _dcrV2; }
            set { _dcrV2 = value; }
        }

        //DCR信息
        private DcrCndParam _dcrI1;
        /// <summary>
        /// DCR测试参数I1
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrI1
        {
            get { return _dcrI1; }
            set { _dcrI1 = value; }
        }
        //DCR信息
        private DcrCndParam _dcrI2;
        /// <summary>
        /// DCR测试参数I2
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrI2
        {
            get { return _dcrI2; }
            set { _dcrI2 = value; }
        }
        //DCR信息
        private DcrCndParam _dcrinput;
        /// <summary>
        /// DCR测试参数Input
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrInput
        {
            get { return _dcrinput; }
            set { _dcrinput = value; }
        }
        #endregion

        #region BDCR交互参数 V1 V2 I1 I2 input 5个+内阻电阻参数
        //DCR信息
        private DcrCndParam _ChgdcrV1;
        /// <summary>
        /// BDCR测试参数V1
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam ChgDcrV1
        {
            // The ChgDcr set mirrors the discharge DCR set above through five fields of its own,
            // so assigning ChgDcrV1 does not change DcrV1.
            get { return _ChgdcrV1; }
            set { _ChgdcrV1 = value; }
        }

        //DCR信息
        private DcrCndParam _ChgdcrV2;
        /// <summary>
        /// BDCR测试参数V2
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam ChgDcrV2
        {
            get { return _ChgdcrV2; }
            set { _ChgdcrV2 = value; }
        }

        //DCR信息
        private DcrCndParam _ChgdcrI1;
        /// <summary>
        /// BDCR测试参数I1
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam ChgDcrI1
        {
            get { return _ChgdcrI1; }
            set { _ChgdcrI1 = value; }
        }

        //DCR信息
        private DcrCndParam _ChgdcrI2;
        /// <summary>
        /// BDCR测试参数I2
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam ChgDcrI2
        {
            get { return _ChgdcrI2; }
            set { _ChgdcrI2 = value; }
        }

        //DCR信息
        private DcrCndParam _Chgdcrinput;
        /// <summary>
        /// BDCR测试参数Input
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam Chgdcrinput
        {
            get { return _Chgdcrinput; }
            set { _Chgdcrinput = value; }
        }
        #endregion

        #region DCR交互参数 放电 V1 V2 I1 I2 3个,POD独有
        //POD
        private DcrCndParam _dcrV3;
        /// <summary>
        /// （POD能力转移通用）DCR测试参数V3
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrV3
        {
            // V3, V4, I3 and I4 extend the discharge set with four more DcrCndParam fields
            // following the same accessor pattern.
            get { return _dcrV3; }
            set { _dcrV3 = value; }
        }

        //POD
        private DcrCndParam _dcrV4;
        /// <summary>
        /// （POD能力转移通用）DCR测试参数V4
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrV4
        {
            get { return _dcrV4; }
            set { _dcrV4 = value; }
        }

        //POD
        private DcrCndParam _dcrI3;
        /// <summary>
        /// （POD能力转移通用）DCR测试参数I3
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrI3
        {
            get { return _dcrI3; }
            set { _dcrI3 = value; }
        }

        //POD
        private DcrCndParam _dcrI4;
        /// <summary>
        /// （POD能力转移通用）DCR测试参数I4
        /// 部分版本已废除
        /// </summary>
        [IniSpecialAttributes]
        public DcrCndParam DcrI4
        {
            get { return _dcrI4; }
            set { _dcrI4 = value; }
        }
        #endregion

        private string _DcrCCap;
        /// <summary>
        /// DCR获取额定容量值
        /// </summary>
        [IniConventionalAttributes]
        public string DcrCCap
        {
            // Rated capacity for DCR held as text and returned unparsed.
            get { return _DcrCCap; }
            set { _DcrCCap = value; }
        }

        private string _DcrLowerLimit; //公共的参数，不需要定义在结构体中

        /// <summary>
        /// DCR下限值
        /// </summary>
        [IniConventionalAttributes]
        public string DcrLowerLimit
        {
            get { return _DcrLowerLimit; }
            set { _DcrLowerLimit = value; }
        }

        private string _DCRBarCode;
        /// <summary>
        /// DCRbarCode
        /// </summary>
        [IniConventionalAttributes]
        public string DCRBarCode
        {
            // The DCR barcode is a plain string with no length or character check.
            get { return _DCRBarCode; }
            set { _DCRBarCode = value; }
        }

        private string _Temp;
        /// <summary>
        /// DCR温度
        /// </summary>
        [IniConventionalAttributes]
        public string Temp
        {
            // Temp and TempCompensat are stored side by side, and no code here applies the
            // compensation to the temperature.
            get { return _Temp; }
            set { _Temp = value; }
        }

        private string _TempCompensat;
        /// <summary>
        /// DCR温度补偿
        /// </summary>
        [IniConventionalAttributes]
        public string TempCompensat
        {
            get { return _TempCompensat; }
            set { _TempCompensat = value; }
        }
        #endregion


        #region 补电中保留时间uptimer增长值
        private bool _IsFixAfter;
        /// <summary>
        /// 补电中保留时间uptimer增长值，其他厂家使用20190730进行更新，
        /// 20190806为保证换车的稳定性，必须进行工步的增加
        /// </summary>
        [IniConventionalAttributes]
        public bool IsFixAfter
        {
            // IsFixAfter is a plain flag; the accessors do not add or alter any step themselves.
            get { return _IsFixAfter; }
            set { _IsFixAfter = value; }
        }
        #endregion


        #region 超级电容相关
        /// <summary>
        /// SupCapInput holds one SupCapCndParam value, tagged special like the DCR parameter
        /// objects.
        /// </summary>
        private SupCapCndParam _supcapinput;
        /// <summary>
        /// 超级电容设定参数
        /// </summary>
        [IniSpecialAttributes]
        public SupCapCndParam SupCapInput
        {
            get { return _supcapinput; }
            set { _supcapinput = value; }
        }
        #endregion


        #region 指示灯颜色相关
        /// <summary>
        /// SetStartColor and SetBeginColor hold Color arrays. The getter returns the array itself,
        /// so writing an element through it changes the stored colours, and nothing here fixes the
        /// array length or forbids null.
        /// </summary>
        Color[] _setstartcolor;
        /// <summary>
        /// 设定任务下发后，机台指示灯
        /// </summary>
        [IniConventionalAttributes]
        public Color[] SetStartColor
        {
            get { return _setstartcolor; }
            set { _setstartcolor = value; }
        }

        Color[] _setbegincolor;
        /// <summary>
        /// 任务开始运行后，机台指示灯
        /// </summary>
        [IniConventionalAttributes]
        public Color[] SetBeginColor
        {
            get { return _setbegincolor; }
            set { _setbegincolor = value; }
        }
        #endregion


        #region KEL交互属性
        /// <summary>
        /// KbTestReslut returns the list itself, so appending results through the getter grows this
        /// configuration's list directly; it is null until a list is assigned, and the accessors
        /// add no locking.
        /// </summary>
        private List<UploadData> _kbtestreslut;
        /// <summary>
        /// KEB上传的测试结果
        /// </summary>
        [IniSpecialAttributes]
        public List<UploadData> KbTestReslut
        {
            get { return _kbtestreslut; }
            set { _kbtestreslut = value; }
        }
        /// <summary>
        /// KEB测试完成标志
        /// </summary>
        [IniConventionalAttributes]
        public bool KbTeststart
        {
            // KbTeststart is a stored flag only; setting it notifies nothing.
            get { return _kbTeststart; }
            set { _kbTeststart = value; }
        }

        private string _trayID;
        /// <summary>
        /// KEB的上下载使用的TrayID
        /// </summary>
        [IniConventionalAttributes]
        public string TrayID
        {
            get { return _trayID; }
            set { _trayID = value; }
        }

        /// <summary>
        /// MatchStartPos and MatchEndPos (backed by _MatchEndtPos) are independent ints; for an
        /// 8-character step name, a start of 2 and an end of 20 are both accepted, as nothing here
        /// checks them against each other or any name length.
        /// </summary>
        private int _MatchStartPos;
        /// <summary>
        /// 步骤名需要匹配的起始位置
        /// </summary>
        [IniConventionalAttributes]
        public int MatchStartPos
        {
            get { return _MatchStartPos; }
            set { _MatchStartPos = value; }
        }

        private int _MatchEndtPos;
        /// <summary>
        /// 步骤名需要匹配的结束位置
        /// </summary>
        [IniConventionalAttributes]
        public int MatchEndPos
        {
            get { return _MatchEndtPos; }
            set { _MatchEndtPos = value; }
        }

        private bool _IsL49;
        /// <summary>
        /// 49循环工步使用，同导出数据位置
        /// </summary>
        [IniConventionalAttributes]
        public bool IsL49
        {
            get { return _IsL49; }
            set { _IsL49 = value; }
        }

        /// <summary>
        /// The delay and timeout for the barcode check are strings and must be parsed before use.
        /// </summary>
        private string _checkLocateDelay;
        /// <summary>
        /// 检测条码时延时处理
        /// </summary>
        [IniConventionalAttributes]
        public string CheckLocateDelay
        {
            get { return _checkLocateDelay; }
            set { _checkLocateDelay = value; }
        }

        private string _checkMaxTimeOut;
        /// <summary>
        /// 检测等待超时时间
        /// </summary>
        [IniConventionalAttributes]
        public string CheckMaxTimeOut
        {
            get { return _checkMaxTimeOut; }
            set { _checkMaxTimeOut = value; }
        }
        /// <summary>
        /// 判断首段工步是否正确,筛选PulseDischarge-PulseCharg工步组合
        /// </summary>
        [IniConventionalAttributes]
        public bool IsStartWithMultiStepWcs
        {
            get { return _isStartWithMultiStepWcs; }
            set { _isStartWithMultiStepWcs = value; }
        }
        /// <summary>
        /// 判断是否要进行容量上传开始的标识
        /// </summary>
        [IniConventionalAttributes]
        public bool IsjudgeCapStart
        {
            // IsStartWithMultiStepWcs, IsjudgeCapStart and IsUrlAutoConfig are three separate bool
            // flags, each stored without side effects.
            get { return _isjudgeCapStart; }
            set { _isjudgeCapStart = value; }
        }
        /// <summary>
        /// 子系统没有启动时是否自动启动
        /// </summary>
        [IniConventionalAttributes]
        public bool IsUrlAutoConfig
        {
            get { return _isUrlAutoConfig; }
            set { _isUrlAutoConfig = value; }
        }

        /// <summary>
        /// UrlAutoConfig is independent of the IsUrlAutoConfig flag; clearing the flag does not
        /// clear this value.
        /// </summary>
        private string _UrlAutoConfig;
        /// <summary>
        /// 工装开启的位置
        /// </summary>
        [IniConventionalAttributes]
        public string UrlAutoConfig
        {
            get { return _UrlAutoConfig; }
            set { _UrlAutoConfig = value; }
        }
        /// <summary>
        /// 检测通道电压值是否在Start工序中对应的上限
        /// </summary>
        private string _strOcvValue;
        /// <summary>
        /// StrOcvValue, StrOcvValueJudg and StrOcvTime are all strings; the limits they hold are
        /// not parsed or compared here.
        /// </summary>
        [IniConventionalAttributes]
        public string StrOcvValue
        {
            get { return _strOcvValue; }
            set { _strOcvValue = value; }
        }
        /// <summary>
        /// 检测通道重量是否在Start工序中对应的上限
        /// </summary>
        private string _strOcvValueJudg;
        [IniConventionalAttributes]
        public string StrOcvValueJudg
        {
            get { return _strOcvValueJudg; }
            set { _strOcvValueJudg = value; }
        }
        /// <summary>
        /// 通道检测开始OCV时，若通道搁置，电压重新回升，需要搁置一定时间
        /// </summary>
        private string _strOcvTime;
        [IniConventionalAttributes]
        public string StrOcvTime
        {
            get { return _strOcvTime; }
            set { _strOcvTime = value; }
        }
        /// <summary>
        /// 循环工步模板存放地址
        /// </summary>
        [IniConventionalAttributes]
        public string MultiStepTempletPath
        {
            // The template path is returned as stored, with no existence check.
            get { return _multiStepTempletPath; }
            set { _multiStepTempletPath = value; }
        }
        /// <summary>
        /// 抽调过程生成循环工步使用PulseCharg_循环工步PulseDischarge_循环工步
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMultiStepCustom
        {
            get { return _isMultiStepCustom; }
            set { _isMultiStepCustom = value; }
        }

        /// <summary>
        /// Resource1 to Resource3 are three separate strings with no indexed access, so code
        /// selecting one by number needs its own mapping.
        /// </summary>
        private string _resource1;
        /// <summary>
        /// 软气缸自动化，1号软机台编号	
        /// </summary>
        [IniConventionalAttributes]
        public string Resource1
        {
            get { return _resource1; }
            set { _resource1 = value; }
        }
        private string _resource2;
        /// <summary>
        /// 软气缸自动化，2号软机台编号	
        /// </summary>
        [IniConventionalAttributes]
        public string Resource2
        {
            get { return _resource2; }
            set { _resource2 = value; }
        }
        private string _resource3;
        /// <summary>
        /// 软气缸自动化，3号软机台编号	
        /// </summary>
        [IniConventionalAttributes]
        public string Resource3
        {
            get { return _resource3; }
            set { _resource3 = value; }
        }

        /// <summary>
        /// DicTrayCode maps int keys to string codes and is returned by reference. Its doc comment
        /// describes a fallback when the map is empty, but these accessors return null or the empty
        /// map exactly as stored.
        /// </summary>
        private Dictionary<int, string> _dicTrayCode;
        /// <summary>
        /// 自动分配通道号给工装号,如果该字典为空,则默认从100编号，编号长度默认为3
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DicTrayCode
        {
            get { return _dicTrayCode; }
            set { _dicTrayCode = value; }
        }

        private string _caliPath;
        /// <summary>
        /// 通道校正文件保存位置
        /// </summary>
        [IniConventionalAttributes]
        public string CaliPath
        {
            get { return _caliPath; }
            set { _caliPath = value; }
        }

        private string _mesURL;
        /// <summary>
        /// 父路径地址
        /// </summary>
        [IniConventionalAttributes]
        public string MesURL
        {
            // MesURL is stored apart from the region URL dictionaries below; no code here joins it
            // with them.
            get { return _mesURL; }
            set { _mesURL = value; }
        }

        /// <summary>
        /// 极耳测试mes规则
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<String, String> DirSelectMesUrl { get; set; }

        /// <summary>
        /// DirRegionMesUrlregionUrlPrefix and DirRegionMesUrlregionUrlDetailed are raw string maps
        /// tagged not-processed, while their Now counterparts hold RegionalMes values tagged
        /// special. These are auto-properties with no initializer, so each is null until assigned,
        /// and nothing here keeps the four in step.
        /// </summary>
        [IniNotProcessedAttributes]
        public Dictionary<String, String> DirRegionMesUrlregionUrlPrefix { get; set; }
        [IniSpecialAttributes]
        public Dictionary<String, RegionalMes> DirRegionMesUrlregionUrlPrefixNow { get; set; }
        [IniNotProcessedAttributes]
        public Dictionary<String, Dictionary<String, String>> DirRegionMesUrlregionUrlDetailed { get; set; }
        [IniSpecialAttributes]
        public Dictionary<String, RegionalMes> DirRegionMesUrlregionUrlDetailedNow { get; set; }
        #endregion


        #region 通道映射扩展
        /// <summary>
        /// 条码和实际通道映射 KEY:扫描获取到的IO条码OutPut.Key-Value:映射到实际的IO界面Key
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, int> DicBarcodeMap { get; set; }
        /// <summary>
        /// 存放各机型层编码对应的通道号 KEY:电源通道号 VALUE:层编码
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, int> DicRealChlMap { get; set; }

        #endregion
        #region 10寸屏--系统设置增多参数适配
        /// <summary>
        /// 当前密码是否加密显示
        /// </summary>
        [IniConventionalAttributes]
        public bool bPasswordEncryptedDisplay
        {
            // bPasswordEncryptedDisplay only stores the flag; no masking of the password is done
            // by this property.
            get { return _bPasswordEncryptedDisplay; }
            set { _bPasswordEncryptedDisplay = value; }
        }
        /// <summary>
        /// NG计数>=此值时弹窗告警指示人工点击确认才继续计数,=0:无NG个数限制
        /// </summary>
        [IniConventionalAttributes]
        public int NgTotalCount
        {
            // NgTotalCount is an int that is 0 before assignment; the setter also accepts
            // negatives, and what a negative limit means is left to the counting code.
            get { return _ngTotalCount; }
            set { _ngTotalCount = value; }
        }
        #endregion
    }
}
