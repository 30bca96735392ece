/*
 * Holds the line's settings as public properties: message timing, the FTS server, pressure
 * calibration, WCF and TCP endpoints, the PLC and code scanner links, the HTTP and MQTT message
 * queues, test judgement tables and the smoke and fire alarm system. Every setter stores its value
 * as given, with no validation or conversion, except IsM2DPL, whose setter discards what is
 * assigned and leaves _bIsM2DPL unchanged. Each property carries an attribute whose name marks it
 * as conventional, not processed, special or JSON-serialized, and that tag is the only
 * per-property hint a loader gets. No method here reads these values, so the order in which they
 * are set does not matter.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.BTSJudgOKNG;
using static Common.MiniCellConfig;
using static AutoLine.AutoLine;
namespace AutoLine
{
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// 传送时间间隔
        /// </summary>
        [IniConventionalAttributes]
        public string strIntervalTime
        {
            // The interval is kept as text, so assigning it checks neither that it parses as a
            // number nor that it is positive. Any reader has to parse it and handle empty or
            // malformed strings itself.
            get { return _strIntervalTime; }
            set { _strIntervalTime = value; }
        }
        /// <summary>
        /// mes接受数量
        /// </summary>
        [IniConventionalAttributes]
        public string strMESCountUpper
        {
            // Kept as a string like strIntervalTime, so a count such as "50" and a non-numeric
            // value are stored alike. A consumer parsing it must handle text that is not a number.
            get { return _strMESCountUpper; }
            set { _strMESCountUpper = value; }
        }

        /// <summary>
        /// Maps each NC code string to a flag, and each code can appear only once as a key. The
        /// setter swaps the whole dictionary reference rather than merging entries, so code that
        /// kept the old dictionary still sees the old contents.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, bool> DictNcCode
        {
            get { return _dictNcCode; }
            set { _dictNcCode = value; }
        }

        /// <summary>
        /// FTS服务器ip.
        /// </summary>
        [IniConventionalAttributes]
        public string FTSServerIp
        {
            // Stored as free text with no address parsing, so a dotted IPv4 address, a host name
            // or an empty string are all accepted here.
            get { return _fTSServerIp; }
            set { _fTSServerIp = value; }
        }

        /// <summary>
        /// FTS.AppName.
        /// </summary>
        [IniConventionalAttributes]
        public string FTSAppName
        {
            // AppName, SystemCode, HouseCode, Operation, User and Resource are separate strings
            // that this class never cross-checks. Changing one does not change the others.
            get { return _fTSAppName; }
            set { _fTSAppName = value; }
        }

        /// <summary>
        /// FTS.SystemCode.
        /// </summary>
        [IniConventionalAttributes]
        public string FTSSystemCode
        {
            get { return _fTSSystemCode; }
            set { _fTSSystemCode = value; }
        }

        /// <summary>
        /// FTS.HouseCode.
        /// </summary>
        [IniConventionalAttributes]
        public string FTSHouseCode
        {
            get { return _fTSHouseCode; }
            set { _fTSHouseCode = value; }
        }
        /// <summary>
        /// An auto-property whose only storage is the field the compiler generates, unlike the
        /// explicitly backed properties around it. Its int keys map to service name strings.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DictServiceName { get; set; }
       

        /// <summary>
        /// FTS.Operation.
        /// </summary>
        [IniConventionalAttributes]
        public string FTSOperation
        {
            get { return _fTSOperation; }
            set { _fTSOperation = value; }
        }

        /// <summary>
        /// FTS.User.
        /// </summary>
        [IniConventionalAttributes]
        public string FTSUser
        {
            get { return _fTSUser; }
            set { _fTSUser = value; }
        }

        /// <summary>
        /// FTS.Resource.
        /// </summary>
        [IniConventionalAttributes]
        public string FTSResource
        {
            get { return _fTSResource; }
            set { _fTSResource = value; }
        }

        /// <summary>
        /// FTSHeartBeatTimeLocStatus.
        /// </summary>
        [IniConventionalAttributes]
        public int FTSHeartBeatTimeLocStatus
        {
            // Any int is accepted, including zero or a negative value, because the setter applies
            // no bound and this property states no unit.
            get { return _fTSHeartBeatTimeLocStatus; }
            set { _fTSHeartBeatTimeLocStatus = value; }
        }

        /// <summary>
        /// FTSLocNoErrCycle.
        /// </summary>
        [IniConventionalAttributes]
        public int FTSLocNoErrCycle
        {
            // Stored unchecked like FTSHeartBeatTimeLocStatus, so a zero or negative cycle count
            // reaches whatever reads it.
            get { return _fTSLocNoErrCycle; }
            set { _fTSLocNoErrCycle = value; }
        }

        /// <summary>
        /// RenriraPressCaliUsed.
        /// </summary>
        [IniConventionalAttributes]
        public bool RenriraPressCaliUsed
        {
            // Only a flag. This class does not tie it to RenriraPressCaliIpA or
            // RenriraPressCaliIpB, so those addresses can stay set while this is false.
            get { return _renriraPressCaliUsed; }
            set { _renriraPressCaliUsed = value; }
        }

        /// <summary>
        /// Jsh接袋校准IP.
        /// </summary>
        [IniConventionalAttributes]
        public string RenriraPressCaliIpA
        {
            // Its summary names it as the bag-receiving calibration address, and IpB as the
            // negative-pressure leak-test one. Both are plain strings with no format check.
            get { return _renriraPressCaliIpA; }
            set { _renriraPressCaliIpA = value; }
        }

        /// <summary>
        /// Jsh负压测漏校准IP.
        /// </summary>
        [IniConventionalAttributes]
        public string RenriraPressCaliIpB
        {
            get { return _renriraPressCaliIpB; }
            set { _renriraPressCaliIpB = value; }
        }

        /// <summary>
        /// DevOfflineAlarmUsed.
        /// </summary>
        [IniConventionalAttributes]
        public bool DevOfflineAlarmUsed
        {
            // Only a switch. Nothing here ties it to an address list or a timeout.
            get { return _devOfflineAlarmUsed; }
            set { _devOfflineAlarmUsed = value; }
        }

        /// <summary>
        /// The three WCF address strings are stored without URI parsing, so a malformed address is
        /// accepted on assignment. Any failure shows up only where the address is used.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// WCFBatteryBaseAddress.
        /// </summary>
        public string WCFBatteryBaseAddress { get; set; }

        [IniConventionalAttributes]
        /// <summary>
        /// WCFBatteryServiceAddress.
        /// </summary>
        public string WCFBatteryServiceAddress { get; set; }

        [IniConventionalAttributes]
        /// <summary>
        /// WCFDispatchServiceAddress.
        /// </summary>
        public string WCFDispatchServiceAddress { get; set; }

        /// <summary>
        /// Its value is independent of the three WCF address properties. Setting it true does not
        /// require those addresses to be filled in.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否要启动WCF服务
        /// </summary>
        public bool IsStartWCF
        {
            get { return _isStartWCF; }
            set { _isStartWCF = value; }
        }

        /// <summary>
        /// Int keys map to alarm address strings. Keys are unique, so assigning a dictionary built
        /// with a duplicate key fails when that dictionary is built, not here.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DictAlarmAddress { get; set; }

        [IniConventionalAttributes]
        public bool IsMESFinish { get; set; }

        /// <summary>
        /// Another count held as a string, so "0", "" and non-numeric text are all accepted without
        /// a check.
        /// </summary>
        [IniConventionalAttributes]
        public string strChlOkNumbel { get; set; }

        [IniConventionalAttributes]
        public bool IsFixErrorNoLoop { get; set; }

        [IniConventionalAttributes]
        public bool JudgeOperatPress { get; set; }

        /// <summary>
        /// Like the flags just above, it is a plain auto-property that defaults to false until
        /// something assigns it.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsManualLockNoStart { get; set; }


        /// <summary>
        /// 是否是M2D平台
        /// </summary>
        [IniNotProcessedAttributes]
        public bool IsM2DPL { get { return _bIsM2DPL; } set { ; } }


        /// <summary>
        /// 工装号和Cell设备号的对应关系
        /// </summary>
        [IniNotProcessedAttributes]
        public Dictionary<int, int> DicFixMapCell
        {
            // Fixture number to cell device number. Unlike DicFixMapCellNew it is tagged as not
            // processed and holds int values rather than strings.
            get { return _dicFixMapCell; }
            set { _dicFixMapCell = value; }
        }
        /// <summary>
        /// 新工序版本的工装号和Cell设备号的对应关系
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DicFixMapCellNew
        {
            // Holds the same fixture-to-cell mapping idea for the new process version, but with
            // string values. It can therefore carry cell identifiers that are not plain integers.
            get { return _dicFixMapCellNew; }
            set { _dicFixMapCellNew = value; }
        }

        /// <summary>
        /// 工装工序（固定工序，由工程在配置表录入，工装上线时匹配）
        /// </summary>
        [IniSpecialAttributes]
        public List<Tuple<int, string,string>> FixDevProcessMap
        {
            // A list rather than a dictionary, so the same int can appear in more than one tuple,
            // and a search returns whichever entry comes first in list order. Tuple items are
            // read-only, so changing an entry means replacing the whole tuple.
            get { return _FixDevProcessMap; }
            set { _FixDevProcessMap = value; }
        }

        /// <summary>
        /// Per its summary, decides whether to alarm when the device system and the alarm system
        /// report the same error code. The property itself only stores the flag.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 设备系统和报警系统上报的错误码相同时是否需要报警
        /// </summary>
        public bool IsAlarmWxErrorCode { get; set; }

        /// <summary>
        /// 梯度测试：净化工序换气成功后上位机给负压发指令的标志与地址
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DicCapMarking
        {
            // Int keys map to flag and address strings, which per the summary are used after a
            // successful gas exchange in purification.
            get { return _dicCapMarking; }
            set { _dicCapMarking = value; }
        }

        /// <summary>
        /// 梯度测试：静置上位机给门式线体发指令的标志与地址
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<uint, string> DicSendMarking
        {
            // Keys are uint, unlike the int keys of DicCapMarking. A lookup with an int must be
            // converted first, and a negative number can never be a key.
            get { return _dicSendMarking; }
            set { _dicSendMarking = value; }
        }

        /// <summary>
        /// 梯度测试：是否使用到净化、注液线
        /// </summary>
        [IniConventionalAttributes]
        public bool IsCapMarking
        {
            // Stored independently of DicCapMarking and DicSendMarking, so those maps can stay
            // populated while this flag is false.
            get { return _IsCapMarking; }
            set { _IsCapMarking = value; }
        }

        [IniConventionalAttributes]
        public bool IsMesLYH
        {
            get { return _IsMesLYH; }
            set { _IsMesLYH = value; }
        }
        /// <summary>
        /// 使用BIS的算法
        /// </summary>
        [IniConventionalAttributes]
        public bool IsBisAlgorithm
        {
            // Only selects the algorithm through a boolean. Nothing here says which algorithm runs
            // when it is false.
            get { return _IsBisAlgorithm; }
            set { _IsBisAlgorithm = value; }
        }
        
        /// <summary>
        /// 电阻机-注液机联机过账过站模式
        /// </summary>
        [IniConventionalAttributes]
        public int nConnect
        {
            // Any int is accepted. Nothing here maps values to the connection modes named in the
            // summary, so an unknown number is stored like a valid one.
            get { return _nConnect; }
            set { _nConnect = value; }
        }
     

    

        /// <summary>
        /// 托盘条码防呆用0不防，5批量，6
        /// </summary>
        [IniConventionalAttributes]
        public int TrayCodeFoolproofLength { get; set; }    

        /// <summary>
        /// 要求cell编码根据扎点的机台工位和cell位置做个首字母区分
        /// </summary>
        [IniConventionalAttributes]
        public bool IsUsecellMapFixTable
        {
            // The public name and its backing field differ in letter case (Usecell versus
            // UseCell), so a search for one spelling may miss the other.
            get { return _IsUseCellMapFixTable; }
            set { _IsUseCellMapFixTable = value; }
        }
        [IniConventionalAttributes]
        public string UseCellMapFixFileName
        {
            // Only a file name string. Setting it does not check that the file exists, and it does
            // not depend on IsUsecellMapFixTable being true.
            get { return _UseCellMapFixFileName; }
            set { _UseCellMapFixFileName = value; }
        }
       
        [IniConventionalAttributes]
        public int nResultOk
        {
            // Stored as a raw int with no range, so the value that counts as OK is whatever the
            // configuration supplies.
            get { return _nResultOk; }
            set { _nResultOk = value; }
        }
        [IniConventionalAttributes]
        public string GunProtnumber
        {
            // Held as a string even though its name suggests a port number, so no numeric range
            // check applies.
            get { return _gunProtnumber; }
            set { _gunProtnumber = value; }
        }

        /// <summary>
        /// 火警系统启动模式。
        /// 选项：自动启动、手动启动、启动软件提示、不启动软件提示。
        /// </summary>
        [IniConventionalAttributes]
        public Common.AlarmDefine.AlarmStartMode AlarmMode { get; set; }

        /// <summary>是否自动启动烟感报警监听服务</summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsAutoStart { get; set; }
        /// <summary>
        /// 是否正式启动烟感报警系统
        /// </summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsStart_TJ { get; set; } 
        /// <summary>是否开启烟感报警系统详细数据日志</summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsDetailsLog { get; set; }
        /// <summary>是否自动启动烟感系统</summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsAutoSpray { get; set; }
        /// <summary>烟感modbus地址</summary>
        [IniConventionalAttributes]
        public byte FireAlarmModbusAddr { get; set; }
        /// <summary>烟感报警系统所使用的线体号</summary>
        [IniConventionalAttributes]
        public int FireAlarmLineNo { get; set; }
        /// <summary>是否启动烟感系统心跳</summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsUseHeartBeat { get; set; } 

        /// <summary>烟感火警系统中 设备ID与库位和工位的映射</summary>
        [IniSpecialAttributes]
        public List<System.Tuple<int, int, int, int, int>> FireAlarmTupleDeviceIDAndTupleLocationMapping
        {
            // Each entry packs five ints with no field names, so their meaning comes only from
            // position, Item1 through Item5. Per the summary, they map a device ID to a location
            // and a station. Duplicate device IDs are not prevented, because this is a list.
            get { return _FireAlarmTupleDeviceIDAndTupleLocationMapping; }
            set { _FireAlarmTupleDeviceIDAndTupleLocationMapping = value; }
        }
        /// <summary>烟感火警系统库位和阀门映射</summary>
        [IniSpecialAttributes]
        public List<System.Tuple<int, int, int>> FireAlarmTupleValveAndTupleLocationMapping
        {
            // Three unnamed ints per entry that map a storage location to a valve by position. As
            // with the five-int list, nothing prevents duplicates.
            get { return _FireAlarmTupleValveAndTupleLocationMapping; }
            set { _FireAlarmTupleValveAndTupleLocationMapping = value; }
        }
        /// <summary>
        /// 可升级烟雾报警系统，库位和阀门映射；增加类型，方便调用shellCMD. int-阀门工作位置；string阀门类型to ShellCmd
        /// </summary>
        [IniSpecialAttributes]
        public List<System.Tuple<int, string>> AHLSFireAlarmTupleValveAndTupleLocationMapping
        {
            // Per the summary, Item1 is the valve working position and Item2 is the valve type
            // string that is handed on as a shell command argument. The string is stored exactly
            // as given.
            get { return _AHLSFireAlarmTupleValveAndTupleLocationMapping; }
            set { _AHLSFireAlarmTupleValveAndTupleLocationMapping = value; }
        }

        /// <summary>
        /// As an enum-typed property it can hold any integer cast to the enum type, not only the
        /// named members. A reader should handle values it does not recognise.
        /// </summary>
        [IniConventionalAttributes]
        public AutoLineConfigEnum.HeartbeatFunctionSelection configHeartbeatFunctionSelection { get; set; } 

        /// <summary>
        /// Per the summary, mode one only reports the error and keeps running the task, while mode
        /// two raises an alarm and pauses the program. The property only stores the chosen mode.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// L52库工装：
        /// 模式一——仅报错，继续执行任务；
        /// 模式二——报警即告警，程序切暂停
        /// </summary>
        public AutoLineConfigEnum.L52SelectMode configL52SelectMode { get; set; }

        [IniConventionalAttributes]
        public bool MachineSpray { get; set; }

        [IniConventionalAttributes]
        public bool IsNo1230Communication { get; set; }

        /// <summary>
        /// Stored separately from FireAlarmIsAutoSpray, so the two auto-spray flags can disagree
        /// and each reader decides which one applies.
        /// </summary>
        [IniConventionalAttributes]
        public bool LSFireAlarmIsAutoSpray { get; set; } 

        /// <summary>
        /// A plain flag. Setting it does not switch any interface by itself; code that reads it
        /// must choose the path.
        /// </summary>
        [IniConventionalAttributes]
        public bool bUseNewFireInterface { get; set; } //是否开启新火警接口
        [IniConventionalAttributes]
        public bool bFirePressJudge { get; set; } //是否开启烟感结果判断

        /// <summary>
        /// 当工装是双板子模式时，工装号所对应的板子
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, FORM_TYPE> DicFixFormOrCap
        {
            // Per the summary, in dual-board fixture mode each fixture number maps to the
            // FORM_TYPE of its board. A fixture with no key has no entry, so a direct index on it
            // throws.
            get { return _DicFixFormOrCap; }
            set { _DicFixFormOrCap = value; }
        }

        [IniConventionalAttributes]
        public Dictionary<ChangeStepType_ZKHN.type, string> changeStepConfig
        {
            // Keyed by the step-change enum, so each step type has at most one config string.
            get { return _changeStepConfig; }
            set { _changeStepConfig = value; }
        }

        /// <summary>
        /// 是否执行前测
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDoPretest
        {
            // A flag kept separately from the PretestJudg table, so the table can stay filled
            // while pretesting is off.
            get { return _bIsDoPretest; }
            set { _bIsDoPretest = value; }
        }

        /// <summary>
        /// 前测
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<PretestJudg.PretestJudgType, string[]> PretestJudg
        {
            // Each pretest judgement type maps to a string array. The arrays can be any length or
            // null, so a reader must check them before indexing.
            get { return _pretestjudg; }
            set { _pretestjudg = value; }
        }

        /// <summary>
        /// 数值DQCV
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<DQDVJudgValue.type, int> DicDQDVValue
        {
            // Int thresholds keyed by the DQDV judgement enum type. A type missing from the
            // dictionary simply has no value.
            get { return _dicDQDVValue; }
            set { _dicDQDVValue = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 使用DQCV数值
        /// </summary>
        public bool bIsDQDV
        {
            // Kept apart from DicDQDVValue, so turning it on does not ensure the value dictionary
            // has entries.
            get { return _bIsDQDV; }
            set { _bIsDQDV = value; }
        }

        /// <summary>
        /// 保存线体的唯一标识，在并不是所有工装用一个程序时，线体GUID不能取唯一值
        /// </summary>
        [IniConventionalAttributes]
        public string AutoLineGUID
        {
            // Per the summary, it uniquely identifies the line when fixtures are split across
            // programs. It is a free string with no GUID format check, so any text is accepted.
            get { return _autoLineGUID; }
            set { _autoLineGUID = value; }
        }

        [IniConventionalAttributes]
        public bool IsStepNameBarJudge { get; set; }

        #region PLC
        [IniConventionalAttributes]
        public bool EnablePLC
        {
            // The PLC address and port below are stored whether this is true or false.
            get { return _enablePLC; }
            set { _enablePLC = value; }
        }

        [IniConventionalAttributes]
        public string PLCIP
        {
            get { return _plcIP; }
            set { _plcIP = value; }
        }
        [IniConventionalAttributes]
        public int PLCPort
        {
            // Stored as an int without limits, so a value outside the TCP range of 0 to 65535 is
            // accepted here and only fails where a connection is opened.
            get { return _plcPort; }
            set { _plcPort = value; }
        }
        #endregion

        #region CodeScanner

        [IniConventionalAttributes]
        public string CodeScannerIP
        {
            get { return _CodeScannerIP; }
            set { _CodeScannerIP = value; }
        }
        [IniConventionalAttributes]
        public int CodeScannerPort
        {
            // Like PLCPort, no range is enforced on assignment.
            get { return _CodeScannerPort; }
            set { _CodeScannerPort = value; }
        }

        /// <summary>
        /// 扫描器数量 
        /// </summary>
        [IniConventionalAttributes]
        public int ScanCount
        {
            // Any int is stored, including zero or a negative number. A consumer that loops over
            // scanners gets no iterations for such values.
            get { return _ScanCount; }
            set { _ScanCount = value; }
        }
        #endregion
        #region WCS TCP

        [IniConventionalAttributes]
        public string WCSIP
        {
            // Held separately from WCSServer, which the summary names as the host's TCP server IP,
            // so the two can hold different addresses.
            get { return _WCSIP; }
            set { _WCSIP = value; }
        }

        /// <summary>
        /// 上位机TCP Server IP
        /// </summary>
        [IniConventionalAttributes]
        public string WCSServer
        {
            get { return _WCSServer; }
            set { _WCSServer = value; }
        }

        [IniConventionalAttributes]
        public int WCSPort
        {
            // Unbounded int, as with the other port properties.
            get { return _WCSPort; }
            set { _WCSPort = value; }
        }

        #endregion

        /// <summary>
        /// 新校准
        /// </summary>
        [IniConventionalAttributes]
        public bool bNewCali
        {
            get; set;
        }

        /// <summary>
        /// 上限电压打印
        /// </summary>
        [IniConventionalAttributes]
        public bool IsOpenVolPrt
        {
            get; set;
        }
        /// <summary>
        /// 上限电流打印
        /// </summary>
        [IniConventionalAttributes]
        public bool IsOpenCurrPrt
        {
            get; set;
        }
        /// <summary>
        /// 质量诊断中异常通道打印
        /// </summary>
        [IniConventionalAttributes]
        public bool IsBadChlPrt
        {
            get; set;
        }
        /// <summary>
        /// 解析版本途径
        /// </summary>
        [IniConventionalAttributes]
        public bool IsAnalysisVerPath
        {
            get; set;
        }

        /// <summary>
        /// 自动增加后缀：2,2_0~2_9,2_a~2_z
        /// </summary>
        [IniConventionalAttributes]
        public bool AutoAddContor
        {
            // Only the flag. The suffix sequence in the summary (2, then 2_0 to 2_9, then 2_a to
            // 2_z) is produced by whatever reads this flag.
            get; set;
        }

        /// <summary>
        /// 负压继续判
        /// </summary>
        [IniConventionalAttributes]
        public bool bNegativePressureContinue { get; set; }

        /// <summary>
        /// 添加最大最小温差大于等于0.1时,给电芯线发制冷指令
        /// </summary>
        [IniConventionalAttributes]
        public bool bDiffTempValue { get; set; }

        /// <summary>
        /// 点针工序卡控要求
        /// </summary>
        [IniConventionalAttributes]
        public bool bStopLineNeedle { get; set; }

        /// <summary>
        /// 平台定制
        /// </summary>
        [IniConventionalAttributes]
        public bool bPlatForm { get; set; }

        /// <summary>
        /// 负压失败卡控
        /// </summary>
        [IniConventionalAttributes]
        public bool bStopLineVaccum { get; set; }

        /// <summary>
        /// Kafka
        /// </summary>
        [IniConventionalAttributes]
        public bool IsKafka { get; set; }

        #region THML1_0

        /// <summary>
        /// 是否启用THML1_0
        /// </summary>
        [IniConventionalAttributes]
        public bool IsTomHttp { get; set; }

        /// <summary>
        /// 消息队列Host
        /// </summary>
        [IniConventionalAttributes]
        public string TomHttpBase { get; set; }

        /// <summary>
        /// 消息队列线别
        /// </summary>
        [IniConventionalAttributes]
        public string TomHttpLine { get; set; }

        /// <summary>
        /// 消息队列工厂Code
        /// </summary>
        [IniConventionalAttributes]
        public string TomHttpFactory { get; set; }

        /// <summary>
        /// 消息队列行政区
        /// </summary>
        [IniConventionalAttributes]
        public string TomHttpDistrict { get; set; }

        /// <summary>
        /// 消息队列设备类型
        /// </summary>
        [IniConventionalAttributes]
        public string TomHttpDevType { get; set; }
        #endregion

        /// <summary>
        /// loap_type, tool_type and sort are free strings with no fixed set of allowed values.
        /// </summary>
        [IniConventionalAttributes]
        public string loap_type { get; set; }
        [IniConventionalAttributes]
        public string tool_type { get; set; }
        [IniConventionalAttributes]
        public string sort { get; set; }



        #region MQTTHML1_0

        /// <summary>
        /// 是否启用MQTTHML1_0
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMqtt { get; set; }

        /// <summary>
        /// MqttClientID
        /// </summary>
        [IniConventionalAttributes]
        public string MqttClientID { get; set; }

        /// <summary>
        /// MqttUserName
        /// </summary>
        [IniConventionalAttributes]
        public string MqttUserName { get; set; }
        

        /// <summary>
        /// Completes the MQTT settings with MqttClientID and MqttUserName. Like them, it is a plain
        /// string stored as assigned.
        /// </summary>
        [IniConventionalAttributes]
        public string MqttPassword { get; set; }
        #endregion

        /// <summary>
        /// 请求工序，测量数据映射字典
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<string, List<UploadParam>> DicUploadParam
        {
            // The only property tagged for JSON serialization, since its value nests a list of
            // UploadParam under each string key. An empty list and a missing key are different
            // cases for a reader.
            get { return _dicUploadParam; }
            set { _dicUploadParam = value; }
        }

        #region
        /// <summary>
        /// 真空获取后次数释放
        /// </summary>
        [IniConventionalAttributes]
        public bool IsCoolClean { get; set; }

        /// <summary>
        /// 电池气密
        /// </summary>
        [IniConventionalAttributes]
        public double AirTightValue { get; set; }
        /// <summary>
        /// 出站次数
        /// </summary>
        [IniConventionalAttributes]
        public double WorkCount { get; set; }
        /// <summary>
        /// 湿度
        /// </summary>
        [IniConventionalAttributes]
        public double Humidity { get; set; }
        /// <summary>
        /// 自然冷却时间
        /// </summary>
        [IniConventionalAttributes]
        public double CleanTime { get; set; }
        /// <summary>
        /// Typed double like the neighbouring timing and measurement values, so fractional values
        /// are kept and no unit or range is applied.
        /// </summary>
        [IniConventionalAttributes]
        public double DECValue { get; set; }
        /// <summary>
        /// 点火+干燥时间
        /// </summary>
        [IniConventionalAttributes]
        public double DryingTime { get; set; }
        /// <summary>
        /// 流量
        /// </summary>
        [IniConventionalAttributes]
        public double FlowValue { get; set; }
        /// <summary>
        /// 冷却时间
        /// </summary>
        [IniConventionalAttributes]
        public double CoolWaitTime { get; set; }

        /// <summary>
        /// 剩余时间
        /// </summary>
        [IniConventionalAttributes]
        public double ResidueTime { get; set; }

        /// <summary>
        /// 剩余时间2
        /// </summary>
        [IniConventionalAttributes]
        public double ResidueTime2 { get; set; }

        /// <summary>
        /// 剩余时间3
        /// </summary>
        [IniConventionalAttributes]
        public double ResidueTime3 { get; set; }

        /// <summary>
        /// 后吹时间
        /// </summary>
        [IniConventionalAttributes]
        public double ClearBack { get; set; }

        /// <summary>
        /// 是否卡控高温柜正在预热
        /// </summary>
        [IniConventionalAttributes]
        public bool IsEnableChlTempRangeCtrlBeforeStart { get; set; }

        /// <summary>
        /// 是否卡控下载电压小于下线电压
        /// </summary>
        [IniConventionalAttributes]
        public bool IsEnableChlVoltRangeCtrlBeforeStart { get; set; }
        #endregion

    }


}
