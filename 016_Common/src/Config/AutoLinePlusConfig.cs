/*
 * Types for the AutoLinePlus line. Enums cover how barcodes, steps and results are obtained,
 * process progress, fixture mode and result checks; data classes cover export and result
 * parameters; AutoLineConfigPlus is the persisted configuration and FixStatusPlus the runtime
 * state per fixture, several of them declared partial. SaveConfig writes AutoLineConfigPlus to one
 * .iconf file whose name ends with ConfigApp, and LoadConfig reads it back. LoadConfig always
 * starts from a new default instance, so its list properties begin with the standard progress and
 * status tables.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 自动线Plus(AutoLineLogistics)的配置和夹具状态类型
    /// </summary>
    [Serializable]
    public partial class AutoLinePlusConfig
    {
        /// <summary>
        /// 流程向界面报告提示和日志(由自动线窗口实现)
        /// </summary>
        public interface ILogInfo
        {
            /// <summary>
            /// Both methods take the fixture ID, a Log.Leaver level and the message; what is done
            /// with them is up to the implementing class.
            /// </summary>
            void SendTip(int fixtureID, Log.Leaver leaver, string msg);

            void SendDpl(int fixtureID, Log.Leaver leaver, string msg);
        }

        /// <summary>
        /// 夹具里一个通道的配置(存为一节)
        /// </summary>
        [Serializable]
        public class FixtureConfig
        {
            /// <summary>
            /// DevID is a ushort and UnitID a byte here, while FixDeviceMapping stores its DevID as
            /// an int, so converting between the two needs a cast.
            /// </summary>
            [IniConventionalAttributes]
            public ushort DevID { get; set; }

            [IniConventionalAttributes]
            public byte UnitID { get; set; }

            [IniConventionalAttributes]
            public int ChlID { get; set; }

            [IniConventionalAttributes]
            public string Remark { get; set; } = string.Empty;

            [IniConventionalAttributes]
            public int Index { get; set; }

            /// <summary>
            /// GetChlConfig matches FixID against fixIndex + 1, so FixID is read as 1-based:
            /// fixture index 0 selects the entries with FixID 1.
            /// </summary>
            [IniConventionalAttributes]
            public int FixID { get; set; }
        }

        /// <summary>
        /// 获取方式
        /// </summary>
        [Serializable]
        public class MethodOfObta
        {
            /// <summary>
            /// MESType
            /// </summary>
            public enum MESType
            {
                /// <summary>
                /// LinkSmart is 0; R7MES (1) and r7MES (2) differ only in case but are separate
                /// values.
                /// </summary>
                LinkSmart = 0,
                R7MES = 1,
                r7MES = 2,
            }

            /// <summary>
            /// GetBarcodeTheWay
            /// </summary>
            public enum GetBarcodeTheWay
            {
                /// <summary>
                /// The Chinese-named members 从本地 and 从本地XML reuse the values 0 and 1, so
                /// Enum.ToString may return either name for those values. No member has the value 2
                /// or 3, and such a value cast to this type prints as its number.
                /// </summary>
                TheSameLineConfigurationSame = 0,
                SameLineConfigurationGranularity = 1,
                // 本地取条码 (015 RunGetBarcode) 即同一目录 / 每夹具目录 (localBarcode.GetBarcodeDir)
                从本地 = TheSameLineConfigurationSame,
                从本地XML = SameLineConfigurationGranularity,
                所有条码从MES服务器获取 = 4,
                所有条码从PLC上传进来 = 5,
                WCF调用 = 6,
            }

            /// <summary>
            /// GetStepTheWay
            /// </summary>
            public enum GetStepTheWay
            {
                /// <summary>
                /// Same layout as GetBarcodeTheWay: 从本地 and 从本地XML alias 0 and 1, the values 4 to 6
                /// are set explicitly, and 2 and 3 have no name.
                /// </summary>
                统一目录 = 0,
                每工位目录 = 1,
                // 本地取工步 (015 RunGetStep) 即统一目录 / 每工位目录 (LocalStep.GetStepDir)
                从本地 = 统一目录,
                从本地XML = 每工位目录,
                从MES服务器获取 = 4,
                从PLC上传进来 = 5,
                WCF调用 = 6,
            }

            /// <summary>
            /// eCustomCodes
            /// </summary>
            public enum eCustomCodes
            {
                DALRONO = 0,
                江苏万林 = 1,
            }

            /// <summary>
            /// ThrowUpType
            /// </summary>
            public enum ThrowUpType
            {
                通过MES抛出数据解析 = 0,
                通过SQL上传进来解析 = 1,
                WCF调用解析 = 2,
            }

            /// <summary>
            /// GetResult
            /// </summary>
            public enum GetResult
            {
                本地 = 0,
                从MES服务器获取 = 1,
            }

            /// <summary>
            /// WCFType
            /// </summary>
            public enum WCFType
            {
                /// <summary>
                /// R7WCF is the only member, so a default WCFType is R7WCF.
                /// </summary>
                R7WCF = 0,
            }

            /// <summary>
            /// ChlStates
            /// </summary>
            public enum ChlStates
            {
                /// <summary>
                /// MES is 0, so a default ChlStates is MES rather than None (2).
                /// </summary>
                MES = 0,
                WMS = 1,
                // 不查询通道状态 (015 CheckCanStart.GetFixChannelStatus 的其余情况)
                None = 2,
            }

            /// <summary>
            /// DatabaseType
            /// </summary>
            public enum DatabaseType
            {
                /// <summary>
                /// Local is the only member, and it is also the default.
                /// </summary>
                Local = 0,
            }
        }

        /// <summary>
        /// 流程进度
        /// </summary>
        [Serializable]
        public class LineStatusProgress
        {
            /// <summary>
            /// 流程进度
            /// </summary>
            public enum alStatusProgress
            {
                /// <summary>
                /// The numbers 0 to 16 are explicit and do not follow process order: WaitStart is 6
                /// yet comes first in StandardProgress, and the default value 0 is LeakRateWnd.
                /// </summary>
                LeakRateWnd = 0,
                BlockUp = 1,
                SendResults = 2,
                GetResults = 3,
                UpData = 4,
                ExportFile = 5,
                WaitStart = 6,
                stopAll = 7,
                MesEnd = 8,
                PredictionGetBarcode = 9,
                GetBarcode = 10,
                GetStep = 11,
                CheckCanStart = 12,
                Starting = 13,
                OpenPress = 14,
                CheckRuning = 15,
                /// <summary>
                /// StandardProgress below uses 11 of these 17 values; LeakRateWnd, BlockUp, UpData,
                /// stopAll, MesEnd and PredictionGetBarcode are not in it.
                /// </summary>
                CheckBarcodeFinish = 16,
            }

            /// <summary>
            /// 标准流程(StandardProcessApproach 的各处理)的顺序: 新配置的流程表
            /// </summary>
            public static readonly alStatusProgress[] StandardProgress =
            {
                alStatusProgress.WaitStart,
                alStatusProgress.GetBarcode,
                alStatusProgress.GetStep,
                alStatusProgress.CheckCanStart,
                alStatusProgress.Starting,
                alStatusProgress.CheckRuning,
                alStatusProgress.CheckBarcodeFinish,
                alStatusProgress.ExportFile,
                alStatusProgress.GetResults,
                alStatusProgress.SendResults,
                alStatusProgress.OpenPress,
            };

            /// <summary>
            /// 显示文本
            /// </summary>
            public static string Text(alStatusProgress t)
            {
                // Returns the member name, so the display text is the identifier itself and
                // renaming a member changes what is shown; a value with no member gives its
                // number.
                return t.ToString();
            }
        }

        /// <summary>
        /// 夹具模式
        /// </summary>
        [Serializable]
        public class FixMode
        {
            /// <summary>
            /// 夹具模式
            /// </summary>
            public enum Mode
            {
                /// <summary>
                /// Production is 0, so it is the default Mode and the starting Modee of a new
                /// FixStatusPlus.
                /// </summary>
                Production = 0,
                BURN = 1,
                Engineering = 2,
                Normal = 3,
                Debug = 4,
                Single = 5,
            }

            /// <summary>
            /// 显示文本
            /// </summary>
            public static string Text(Mode t)
            {
                // As in LineStatusProgress.Text, the text is just the member name.
                return t.ToString();
            }
        }

        /// <summary>
        /// DCR 取值属性
        /// </summary>
        public enum DCRAttributes
        {
            /// <summary>
            /// Explicit values 0 to 7; they are the keys of DCRValues.dcrAttributesValues.
            /// </summary>
            DCHGStart = 0,
            DCHGEnd = 1,
            CHGStart = 2,
            CHGEnd = 3,
            Voltage_1 = 4,
            Voltage_2 = 5,
            Current_1 = 6,
            Current_2 = 7,
        }

        /// <summary>
        /// DCR 取值方式
        /// </summary>
        public enum DCRAttributesValuesType
        {
            /// <summary>
            /// Explicit values 0 to 3; StartingLine is the default for a new
            /// GetResultAttributesValues.
            /// </summary>
            StartingLine = 0,
            EndLine = 1,
            Benchmarks = 2,
            NumberReference = 3,
        }

        /// <summary>
        /// 从工步数据取一个值的方式: 第几个工步, 取起始/结束/第几条记录/按时间
        /// </summary>
        [Serializable]
        public class GetResultAttributesValues
        {
            /// <summary>
            /// All four properties default to 0, so an untouched instance means step 0 and
            /// StartingLine, with 0 for articleRecords and msRecord.
            /// </summary>
            public int stepsNumber { get; set; }

            public DCRAttributesValuesType dcrValuesType { get; set; }

            public int articleRecords { get; set; }

            public int msRecord { get; set; }
        }

        /// <summary>
        /// 电压判定: 取值方式和上下限(IsOutofRange: 超出范围为合格)
        /// </summary>
        [Serializable]
        public class VoltageValues
        {
            /// <summary>
            /// attributesValues starts as a new object, so it is never null on a fresh instance;
            /// MinValue and MaxValue both start at 0, and this class enforces no ordering between
            /// them.
            /// </summary>
            public GetResultAttributesValues attributesValues { get; set; } = new GetResultAttributesValues();

            public bool IsOutofRange { get; set; }

            public double MinValue { get; set; }

            public double MaxValue { get; set; }
        }

        /// <summary>
        /// 容量判定; IsGrandTotalCap: 用累计容量
        /// </summary>
        [Serializable]
        public class CapValues : VoltageValues
        {
            /// <summary>
            /// CapValues inherits the selector, the limits and IsOutofRange from VoltageValues and
            /// adds only IsGrandTotalCap.
            /// </summary>
            public bool IsGrandTotalCap { get; set; }
        }

        /// <summary>
        /// 工步数判定: 最后工步号应为 StepNum
        /// </summary>
        [Serializable]
        public class StepNumValues
        {
            public int StepNum { get; set; }
        }

        /// <summary>
        /// DCR 判定: 各取值点的取值方式和上下限
        /// </summary>
        [Serializable]
        public class DCRValues
        {
            /// <summary>
            /// Starts empty. Each DCRAttributes key holds one GetResultAttributesValues, and
            /// assigning an existing key replaces it.
            /// </summary>
            public Dictionary<DCRAttributes, GetResultAttributesValues> dcrAttributesValues { get; set; } = new Dictionary<DCRAttributes, GetResultAttributesValues>();

            public int DCIRExportID { get; set; }

            public bool IsOutofRange { get; set; }

            public double MinValue { get; set; }

            public double MaxValue { get; set; }
        }

        /// <summary>
        /// 自定义取结果
        /// </summary>
        [Serializable]
        public class CustomGetResults
        {
            /// <summary>
            /// 预测/主流程的组合
            /// </summary>
            public enum DiffeProcessTypes
            {
                /// <summary>
                /// Explicit values 0 to 2; NoPredictNoCheck is the default DistProcessType.
                /// </summary>
                NoPredictNoCheck = 0,
                Predict_Main = 1,
                Main_Predict = 2,
            }

            /// <summary>
            /// 检查项
            /// </summary>
            public enum CheckTypeName
            {
                /// <summary>
                /// Explicit values 0 to 4; DCIRExport is the default checkTypeName.
                /// </summary>
                DCIRExport = 0,
                Voltage = 1,
                Cap = 2,
                NGStepSetting = 3,
                DCR = 4,
            }
        }

        /// <summary>
        /// 自定义取结果的一项参数
        /// </summary>
        [Serializable]
        public class CustomGetResultsParameter
        {
            public CustomGetResults.CheckTypeName checkTypeName { get; set; }

            public CustomGetResults.DiffeProcessTypes DistProcessType { get; set; }

            /// <summary>
            /// NgjudgmentResult is a plain int code starting at 0.
            /// </summary>
            public int NgjudgmentResult { get; set; }

            /// <summary>
            /// All four value groups are created up front, so none is null on a new instance,
            /// whatever checkTypeName is set to.
            /// </summary>
            public VoltageValues voltageValues { get; set; } = new VoltageValues();

            public CapValues capValues { get; set; } = new CapValues();

            public DCRValues dcrValues { get; set; } = new DCRValues();

            public StepNumValues stepNumValues { get; set; } = new StepNumValues();
        }

        /// <summary>
        /// 接口配置
        /// </summary>
        [Serializable]
        public class ConfigInterface
        {
            /// <summary>
            /// 夹具和设备的对应
            /// </summary>
            [Serializable]
            public class FixDeviceMapping
            {
                /// <summary>
                /// Mapping entries are flat rows. GetChlConfig does not use this list; it filters
                /// ListFixtureConfig instead.
                /// </summary>
                [IniConventionalAttributes]
                public int DevID { get; set; }

                [IniConventionalAttributes]
                public int FixID { get; set; }

                [IniConventionalAttributes]
                public int ExtensionName { get; set; }

                [IniConventionalAttributes]
                public int nIndex { get; set; }

                /// <summary>设备类型</summary>
                [IniConventionalAttributes]
                public DevType.type Type { get; set; }
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        [Serializable]
        public class ExportData
        {
            /// <summary>
            /// 自定义报表
            /// </summary>
            [Serializable]
            public class CustomReportEnum
            {
                /// <summary>
                /// 报表文件类型
                /// </summary>
                public enum ReportFileType
                {
                    /// <summary>
                    /// Excel is 0, so it is the default ReportFileType and the fallback of
                    /// ReportFileTypeToText.
                    /// </summary>
                    Excel,
                    CSV,
                }

                /// <summary>
                /// 报表类型
                /// </summary>
                public enum ReportTypeName
                {
                    /// <summary>
                    /// ReportOfEachChannel is 0 and is the fallback of ReportTypeNameToText.
                    /// </summary>
                    ReportOfEachChannel,
                    ReportOfOneLineOfEachCell,
                    /// <summary>自定义(非系统)</summary>
                    UserDefine1,
                }

                /// <summary>
                /// 显示文本
                /// </summary>
                public static string ReportFileTypeText(ReportFileType t)
                {
                    // Returns the member name; the *ToText methods below rely on this to map text
                    // back to a value.
                    return t.ToString();
                }

                /// <summary>
                /// 显示文本
                /// </summary>
                public static string ReportTypeNameText(ReportTypeName t)
                {
                    return t.ToString();
                }

                /// <summary>
                /// 由显示文本取报表文件类型，认不出时为第一个
                /// </summary>
                public static ReportFileType ReportFileTypeToText(string text)
                {
                    // Scans every value and compares with ==, which is an exact, case-sensitive
                    // match. "CSV" returns CSV, while "csv", null or any unknown text falls
                    // through to default(ReportFileType), which is Excel.
                    foreach (ReportFileType t in Enum.GetValues(typeof(ReportFileType)))
                    {
                        if (ReportFileTypeText(t) == text)
                            return t;
                    }
                    return default(ReportFileType);
                }

                /// <summary>
                /// 由显示文本取报表类型，认不出时为第一个
                /// </summary>
                public static ReportTypeName ReportTypeNameToText(string text)
                {
                    // Same scan for report types: "UserDefine1" returns UserDefine1, and unmatched
                    // text returns ReportOfEachChannel.
                    foreach (ReportTypeName t in Enum.GetValues(typeof(ReportTypeName)))
                    {
                        if (ReportTypeNameText(t) == text)
                            return t;
                    }
                    return default(ReportTypeName);
                }
            }

            /// <summary>
            /// CT 报表设置
            /// </summary>
            [Serializable]
            public class CtReportConfig
            {
                /// <summary>
                /// Defaults to Excel, and the two cycle flags both start false.
                /// </summary>
                public CustomReportEnum.ReportFileType reportFileType { get; set; }

                /// <summary>
                /// 循环按 充电-放电 统计
                /// </summary>
                public bool CycStyleCC_DC { get; set; }

                /// <summary>
                /// 循环按 放电-充电 统计
                /// </summary>
                public bool CycStyleDC_CC { get; set; }
            }
        }

        /// <summary>
        /// 一项自定义导出
        /// </summary>
        [Serializable]
        public class CustomExportData
        {
            /// <summary>
            /// TypeName defaults to ReportOfEachChannel and FileType to Excel, the 0 members of
            /// their enums.
            /// </summary>
            public ExportData.CustomReportEnum.ReportTypeName TypeName { get; set; }

            public ExportData.CustomReportEnum.ReportFileType FileType { get; set; }

            public string strDirName { get; set; } = string.Empty;

            public string strFileName { get; set; } = string.Empty;

            /// <summary>
            /// ctReportConfig has no initializer and is null on a new CustomExportData, unlike the
            /// two name strings, which start empty.
            /// </summary>
            public ExportData.CtReportConfig ctReportConfig { get; set; }
        }

        /// <summary>
        /// 分组配置(using static 引入)
        /// </summary>
        public class ConfigGroup
        {
        }

        /// <summary>
        /// 设备(using static 引入)
        /// </summary>
        public class Devices
        {
        }

        /// <summary>
        /// 日志(using static 引入)
        /// </summary>
        public class ELog
        {
        }

        /// <summary>
        /// 自动线Plus的配置(&lt;名称&gt;AutoLineConfigPlus.iconf)
        /// </summary>
        [Serializable]
        public partial class AutoLineConfigPlus
        {
            /// <summary>
            /// ConfigApp is both the file name suffix and the INI section name. Example:
            /// strFileName "A" gives ConfigDir\AAutoLineConfigPlus.iconf with section
            /// AutoLineConfigPlus.
            /// </summary>
            const string ConfigApp = "AutoLineConfigPlus";

            /// <summary>
            /// 夹具状态表的标准列(Plus 夹具表自己填的夹具名、设备名、PLC连接、模式、流程): 新配置的状态列和显示列
            /// </summary>
            public static readonly PlcStatus.type[] StandardPlcStatus =
            {
                PlcStatus.type.fixName,
                PlcStatus.type.devName,
                PlcStatus.type.plcConnectStatus,
                PlcStatus.type.lineMode,
                PlcStatus.type.lineStatus,
            };

            /// <summary>
            /// 保存到 配置目录\&lt;strFileName&gt;AutoLineConfigPlus.iconf (节 AutoLineConfigPlus); 失败只记日志
            /// </summary>
            public static void SaveConfig(AutoLineConfigPlus config, string strFileName)
            {
                // A null config returns at once, with nothing written and nothing logged.
                if (config == null)
                {
                    return;
                }
                try
                {
                    // strFileName is concatenated as given, so an empty name yields
                    // AutoLineConfigPlus.iconf, and any path characters in it become part of the
                    // path.
                    string path = BTS.ConfigDir() + "\\" + strFileName + ConfigApp + ".iconf";
                    // The null-conditional skips Clear when dicPathAndContent is null. The clear
                    // runs before SaveIniConfig, and SaveIni then receives the same path.
                    ComSaveIni.dicPathAndContent?.Clear();
                    IniAttribute.SaveIniConfig<AutoLineConfigPlus>(config, path, ConfigApp);
                    ComSaveIni.SaveIni(path);
                }
                catch (Exception ex)
                {
                    // Exceptions are logged with their full text and swallowed, so the caller gets
                    // no sign that saving failed.
                    LogFile.LogErr("AutoLineConfigPlus.SaveConfig " + ex.ToString());
                }
            }

            /// <summary>
            /// 从 SaveConfig 的文件读取; 文件不存在或读取出错时为缺省配置
            /// </summary>
            public static AutoLineConfigPlus LoadConfig(string strFileName)
            {
                // A default instance is built first, so a missing file or an exception still
                // returns a usable configuration.
                AutoLineConfigPlus config = new AutoLineConfigPlus();
                try
                {
                    string path = BTS.ConfigDir() + "\\" + strFileName + ConfigApp + ".iconf";
                    // A missing file is not an error: nothing is logged and the defaults are
                    // returned.
                    if (System.IO.File.Exists(path))
                    {
                        // LoadAllConfigParams is called on the path before LoadIniConfig reads the
                        // section.
                        IniAttribute.LoadAllConfigParams(path);
                        // The default instance is passed in, and a null result is replaced by
                        // another new default, so config is never null.
                        config = IniAttribute.LoadIniConfig<AutoLineConfigPlus>(config, path, ConfigApp) ?? new AutoLineConfigPlus();
                    }
                }
                catch (Exception ex)
                {
                    // If either call throws, config still refers to the instance created at the
                    // start, and the error is only logged.
                    LogFile.LogErr("AutoLineConfigPlus.LoadConfig " + ex.ToString());
                }
                return config;
            }

            [IniConventionalAttributes]
            public bool OneZwjSomeFix { get; set; }

            [IniConventionalAttributes]
            public int OneFixfloorCount { get; set; }

            [IniConventionalAttributes]
            public int CoolFixCount { get; set; }

            [IniConventionalAttributes]
            public int FanFixCount { get; set; }

            [IniConventionalAttributes]
            public int FloorChlCount { get; set; }

            [IniConventionalAttributes]
            public int TotalMaxDev { get; set; }

            /// <summary>
            /// DevType here is a string that defaults to empty; it is not a DevType.type value.
            /// </summary>
            [IniConventionalAttributes]
            public string DevType { get; set; } = "";

            [IniConventionalAttributes]
            public Device.PlcType devPlcType { get; set; }

            [IniConventionalAttributes]
            public string plcTcpClientIp { get; set; } = "127.0.0.1";

            [IniConventionalAttributes]
            public int plcTcpClientProt { get; set; }

            [IniConventionalAttributes]
            public string strExportPath { get; set; } = "";

            [IniConventionalAttributes]
            public int ExportInterval { get; set; }

            [IniConventionalAttributes]
            public bool IsHistoryExport { get; set; }

            /// <summary>
            /// The enum selectors below start at their 0 members: LinkSmart, 通过MES抛出数据解析, R7WCF,
            /// MES and Local, and 0 for the barcode, step and result ways.
            /// </summary>
            [IniConventionalAttributes]
            public MethodOfObta.MESType currMesType { get; set; }

            [IniConventionalAttributes]
            public MethodOfObta.ThrowUpType currThrowUpType { get; set; }

            [IniConventionalAttributes]
            public MethodOfObta.WCFType currWCFType { get; set; }

            [IniConventionalAttributes]
            public MethodOfObta.ChlStates currChlStates { get; set; }

            [IniConventionalAttributes]
            public MethodOfObta.DatabaseType currDatabaseType { get; set; }

            [IniConventionalAttributes]
            public MethodOfObta.GetBarcodeTheWay GetBarcodeMethodOfObta { get; set; }

            [IniConventionalAttributes]
            public MethodOfObta.GetStepTheWay GetStepMethodOfObta { get; set; }

            [IniConventionalAttributes]
            public MethodOfObta.GetResult GetResultMethodOfObta { get; set; }

            /// <summary>
            /// These option lists start empty.
            /// </summary>
            [IniConventionalAttributes]
            public List<MethodOfObta.MESType> listMESType { get; set; } = new List<MethodOfObta.MESType>();

            [IniConventionalAttributes]
            public List<MethodOfObta.WCFType> listWCFType { get; set; } = new List<MethodOfObta.WCFType>();

            [IniConventionalAttributes]
            public List<MethodOfObta.DatabaseType> listDatabaseType { get; set; } = new List<MethodOfObta.DatabaseType>();

            [IniConventionalAttributes]
            public List<MethodOfObta.eCustomCodes> listeCustomCodes { get; set; } = new List<MethodOfObta.eCustomCodes>();

            /// <summary>
            /// A copy of StandardProgress, so a new config holds those 11 steps, and editing this
            /// list leaves the static array unchanged.
            /// </summary>
            [IniConventionalAttributes]
            public List<LineStatusProgress.alStatusProgress> listalStatusProgress { get; set; } = new List<LineStatusProgress.alStatusProgress>(LineStatusProgress.StandardProgress);

            /// <summary>
            /// Each of the two lists gets its own copy of the five StandardPlcStatus entries, so
            /// changing one affects neither the other list nor the static array.
            /// </summary>
            [IniConventionalAttributes]
            public List<PlcStatus.type> listPlcStatustype { get; set; } = new List<PlcStatus.type>(StandardPlcStatus);

            [IniConventionalAttributes]
            public List<PlcStatus.type> listPlcStatusDisplay { get; set; } = new List<PlcStatus.type>(StandardPlcStatus);

            [IniConventionalAttributes]
            public List<ConfigInterface.FixDeviceMapping> listFixDeviceMapping { get; set; } = new List<ConfigInterface.FixDeviceMapping>();

            [IniConventionalAttributes]
            public List<CustomExportData> listCustomExportData { get; set; } = new List<CustomExportData>();

            [IniConventionalAttributes]
            public List<CustomGetResultsParameter> listcustomGetResultsParameters { get; set; } = new List<CustomGetResultsParameter>();

            [IniConventionalAttributes]
            public List<FixtureConfig> ListFixtureConfig { get; set; } = new List<FixtureConfig>();

            /// <summary>
            /// These dictionaries are keyed by int and start empty; assigning an existing key
            /// replaces its text.
            /// </summary>
            [IniConventionalAttributes]
            public Dictionary<int, string> dicFixIDRename { get; set; } = new Dictionary<int, string>();

            [IniConventionalAttributes]
            public Dictionary<int, string> dicDevIDRename { get; set; } = new Dictionary<int, string>();

            [IniConventionalAttributes]
            public Dictionary<int, string> dicFixbarcodePath { get; set; } = new Dictionary<int, string>();

            [IniConventionalAttributes]
            public Dictionary<int, string> dicFixStepPath { get; set; } = new Dictionary<int, string>();

            /// <summary>
            /// Path and address strings default to empty rather than null.
            /// </summary>
            [IniConventionalAttributes]
            public string LocalbarcodePath { get; set; } = "";

            [IniConventionalAttributes]
            public string LocalStepPath { get; set; } = "";

            [IniConventionalAttributes]
            public string strPredictionStepPath { get; set; } = "";

            [IniConventionalAttributes]
            public string ProvideServiceAddress_R7WCF { get; set; } = "";

            [IniConventionalAttributes]
            public string DispatchServiceAddress_R7WCF { get; set; } = "";

            [IniConventionalAttributes]
            public string LocalBaseStation_R7WCF { get; set; } = "";

            [IniConventionalAttributes]
            public int TransferMode { get; set; }

            [IniConventionalAttributes]
            public int nOperationID_R7MES { get; set; }

            [IniConventionalAttributes]
            public bool WCFAnalogDocking { get; set; }

            [IniConventionalAttributes]
            public bool MESAnalogDocking { get; set; }

            [IniConventionalAttributes]
            public bool IsPrintInterfaInfo { get; set; }

            [IniConventionalAttributes]
            public bool IsPrediction { get; set; }

            [IniConventionalAttributes]
            public bool IsPredictionNgFoolproof { get; set; }

            [IniConventionalAttributes]
            public int PredictionNgChlSet { get; set; }

            [IniConventionalAttributes]
            public bool IsRetestUseRetestPrt { get; set; }

            [IniConventionalAttributes]
            public bool IsPresChgeFormation { get; set; }

            [IniConventionalAttributes]
            public bool anti_IsProcessTypeDefensive { get; set; }

            [IniConventionalAttributes]
            public bool anti_IsCheckNumberSteps { get; set; }

            [IniConventionalAttributes]
            public bool IsAutoControl { get; set; }

            [IniConventionalAttributes]
            public bool IsSynchronousWaitDelay { get; set; }

            /// <summary>
            /// SynchronizationWaitTime starts at 0 whether or not IsSynchronousWaitDelay is set.
            /// </summary>
            [IniConventionalAttributes]
            public int SynchronizationWaitTime { get; set; }

            [IniConventionalAttributes]
            public bool IsPressureDeviationSet { get; set; }

            [IniConventionalAttributes]
            public double PressureDeviation { get; set; }

            [IniConventionalAttributes]
            public int PressPrtDelayTime { get; set; }

            [IniConventionalAttributes]
            public bool BarcodeCntDetect { get; set; }

            [IniConventionalAttributes]
            public bool IsCheckBarcode { get; set; }

            [IniConventionalAttributes]
            public int CheckBarcodeFixChlNumbelUnit { get; set; }

            [IniConventionalAttributes]
            public int CheckBarcodeFixChlNumbelChlID { get; set; }

            [IniConventionalAttributes]
            public bool InterceptBarcode { get; set; }

            [IniConventionalAttributes]
            public bool CutStepFile { get; set; }

            [IniConventionalAttributes]
            public bool IsCheckStep { get; set; }

            /// <summary>
            /// DecisionResultNotStarted and OKJudgResult both start at 0, so they hold the same
            /// code until one of them is configured.
            /// </summary>
            [IniConventionalAttributes]
            public int DecisionResultNotStarted { get; set; }

            [IniConventionalAttributes]
            public int OKJudgResult { get; set; }

            [IniConventionalAttributes]
            public int OutTime { get; set; }

            [IniConventionalAttributes]
            public int CheckStabilityTime { get; set; }

            /// <summary>
            /// TempCheckH and TempCheckL both start at 0.0, so the upper and lower values are equal
            /// until set.
            /// </summary>
            [IniConventionalAttributes]
            public double TempCheckH { get; set; }

            [IniConventionalAttributes]
            public double TempCheckL { get; set; }

            [IniConventionalAttributes]
            public string strOperator { get; set; } = "";

            [IniConventionalAttributes]
            public bool IsEnterTheTrayNumber { get; set; }

            [IniConventionalAttributes]
            public bool IsEnterManually { get; set; }

            [IniConventionalAttributes]
            public bool IsOpreator { get; set; }

            [IniConventionalAttributes]
            public string Database_IP { get; set; } = "127.0.0.1";

            [IniConventionalAttributes]
            public int Database_port { get; set; }

            /// <summary>
            /// 夹具(从0开始)的通道配置
            /// </summary>
            public List<FixtureConfig> GetChlConfig(int fixIndex)
            {
                // FindAll returns a new list in ListFixtureConfig order, empty when nothing
                // matches; fixIndex 2 selects the entries with FixID 3.
                return ListFixtureConfig.FindAll(f => f.FixID == fixIndex + 1);
            }
        }

        /// <summary>
        /// 一个夹具的运行状态
        /// </summary>
        [Serializable]
        public partial class FixStatusPlus
        {
            public int FixtureID { get; set; }

            /// <summary>
            /// Defaults to 0, which is LeakRateWnd and not WaitStart, the first step of
            /// StandardProgress.
            /// </summary>
            public LineStatusProgress.alStatusProgress Progres { get; set; }

            public FixMode.Mode Modee { get; set; }

            public bool PLCOnline { get; set; }

            public string TrayCode { get; set; } = "";

            public string TrayCodeRight { get; set; } = "";

            public string Ops { get; set; } = "";

            public string FormationName { get; set; } = "";

            public string FormOrCapTypeName { get; set; } = "";

            public bool IsExperiment { get; set; }

            public bool Retest { get; set; }

            public bool IsCoerceRetest { get; set; }

            public bool IsHistory { get; set; }

            public string Errorr { get; set; } = "";

            public string strStepilePath { get; set; } = "";

            public string strBarcodeFilePath { get; set; } = "";

            /// <summary>
            /// Step has no initializer and is null until assigned, while the collections below
            /// start empty.
            /// </summary>
            public Step Step { get; set; }

            public List<BarcodeDefine> ListBarcode { get; set; } = new List<BarcodeDefine>();

            public Dictionary<ushort, List<BarcodeDefine>> DicBarcode { get; set; } = new Dictionary<ushort, List<BarcodeDefine>>();

            public List<int> ListDevID { get; set; } = new List<int>();

            public List<ushort> listRuningDev { get; set; } = new List<ushort>();

            public List<ushort> ListStartFailDevID { get; set; } = new List<ushort>();

            public HashSet<ushort> HsDevIsRuned { get; set; } = new HashSet<ushort>();

            /// <summary>
            /// DicStartFlag is keyed by ushort like HsDevIsRuned; the HashSet ignores a device that
            /// is added twice.
            /// </summary>
            public Dictionary<ushort, bool> DicStartFlag { get; set; } = new Dictionary<ushort, bool>();

            /// <summary>
            /// DicPlcStatus holds one int per PlcStatus.type and DicHCPlcStatus one int array per
            /// type; both start empty.
            /// </summary>
            public Dictionary<PlcStatus.type, int> DicPlcStatus { get; set; } = new Dictionary<PlcStatus.type, int>();

            public Dictionary<PlcStatus.type, int[]> DicHCPlcStatus { get; set; } = new Dictionary<PlcStatus.type, int[]>();

            public Dictionary<int, int> DicPlcValue { get; set; } = new Dictionary<int, int>();

            public Dictionary<int, bool> DicOutPut { get; set; } = new Dictionary<int, bool>();

            /// <summary>
            /// PlcStatePoint starts as an empty array rather than null, and PlcStateAllPoint as an
            /// empty string.
            /// </summary>
            public string[] PlcStatePoint { get; set; } = new string[0];

            public string PlcStateAllPoint { get; set; } = "";

            public List<int> listNoStartingChlindex { get; set; } = new List<int>();

            public List<int> PredictionNgChlindex { get; set; } = new List<int>();

            public List<int> ListMaintainChl { get; set; } = new List<int>();

            public List<int> ListUploadChl { get; set; } = new List<int>();

            public List<int> Result { get; set; } = new List<int>();

            /// <summary>
            /// Each entry is a three-part tuple with a StepType.type in the middle, and the list
            /// starts empty.
            /// </summary>
            public List<Tuple<int, StepType.type, int>> ListStepInfo { get; set; } = new List<Tuple<int, StepType.type, int>>();

            public Dictionary<string, uint> Temp_ComparedChlTestID { get; set; } = new Dictionary<string, uint>();

            public bool Temp_ComparedChlTestID_IsVariety { get; set; }

            public string Temp_ComparedFormationName { get; set; } = "";

            public Dictionary<int, AutoLineConfigEnum.ChannelStatus_ThirdParty> dicChlIDandChannelStatusThirdParty { get; set; } = new Dictionary<int, AutoLineConfigEnum.ChannelStatus_ThirdParty>();

            public bool RunErrorOnlyOnceAgain { get; set; }

            public bool bCheckStep { get; set; }

            /// <summary>
            /// bCloseCheckStep is the only flag here that starts true; every other bool property
            /// starts false.
            /// </summary>
            public bool bCloseCheckStep { get; set; } = true;

            public bool IsPredictionState { get; set; }

            public bool IsNegaPressCali { get; set; }

            public bool IsTrayCodeWndCheck { get; set; }

            public bool ProcessRequest { get; set; }

            public bool Exporting { get; set; }

            public bool tempCheck_PrintingAbnormal { get; set; }

            public DateTime tempCheck_StableRecordPoint { get; set; }

            public DateTime tempCheck_TimeoutRecordPoint { get; set; }

            public DateTime LastStartDate { get; set; }

            public int LastStartIndex { get; set; }

            public DateTime LastFlushTime { get; set; }

            /// <summary>
            /// The explicit DateTime.MinValue equals the default that the other DateTime properties
            /// get, so all of them start at MinValue.
            /// </summary>
            public DateTime TrayBeginTime { get; set; } = DateTime.MinValue;

            public DateTime TestBenginTime { get; set; }

            public DateTime DevStartOnlineTime { get; set; }

            public string StorageLockReason { get; set; } = "";

            public string GetPutTip { get; set; } = "";

            /// <summary>
            /// The three window references start null.
            /// </summary>
            public System.Windows.Forms.Form UpgradeWnd { get; set; }

            public System.Windows.Forms.Form LeakRateWnd { get; set; }

            public System.Windows.Forms.Form BlockUpWnd { get; set; }

            /// <summary>
            /// 用于 lock
            /// </summary>
            [NonSerialized]
            public readonly object m_locker = new object();
        }

        /// <summary>
        /// 冷却夹具的状态
        /// </summary>
        [Serializable]
        public partial class CoolFixStatusPlus
        {
            public int FixtureID { get; set; }
        }
    }
}
