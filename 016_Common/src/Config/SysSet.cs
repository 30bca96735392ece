/*
 * Groups settings as nested serializable types: DCIR and supercapacitor value conditions, MES
 * upload parameters, FTS storage locations, regional MES addresses, capacity and resistance
 * results, NF report settings and software-update server settings. INI-backed properties carry
 * IniConventionalAttributes. NFReportConfig instead reads and writes itself as indented JSON in
 * the config directory through Newtonsoft.Json. UpdateConfig exposes a static Instance that starts
 * as a default object and can be replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// 各类设置的参数类(DCIR取值条件、NF报表、升级服务器等)
    /// </summary>
    [Serializable]
    public class SysSet
    {
        /// <summary>
        /// DCIR 取值条件: 第几个工步/循环, 按哪种方式取值
        /// </summary>
        [Serializable]
        public class DcrCndParam
        {
            /// <summary>
            /// 取值方式
            /// </summary>
            public enum type
            {
                /// <summary>
                /// Explicit values 0 to 29 fix each member's integer, so a stored number keeps
                /// mapping to the same member even if declarations are reordered.
                /// </summary>
                Up = 0,
                Dn = 1,
                Volt1 = 2,
                Volt5 = 3,
                V = 4,
                I = 5,
                DCR = 6,
                OCV = 7,
                StepEndTime = 8,
                StepEndDCV = 9,
                first = 10,
                seq = 11,
                time = 12,
                curr = 13,
                last = 14,
                step_seq = 15,
                LastRecord = 16,
                Seq = 17,
                Time = 18,
                FirstRecord = 19,
                sequence = 20,
                timestamp = 21,
                Addr = 22,
                StepTime = 23,
                V1 = 24,
                Start = 25,
                End = 26,
                StepID = 27,
                Num = 28,
                gt = 29,
            }

            /// <summary>
            /// With no initializer, T defaults to 0, which is Up.
            /// </summary>
            [IniConventionalAttributes]
            public type T { get; set; }

            [IniConventionalAttributes]
            public int StepID { get; set; }

            [IniConventionalAttributes]
            public uint N { get; set; }

            /// <summary>
            /// CycleID, StepID and N have no initializers, so all three start at 0. N is unsigned
            /// and can never be negative.
            /// </summary>
            [IniConventionalAttributes]
            public int CycleID { get; set; }

            /// <summary>按输入取值时的起始/结束电压(mV)</summary>
            [IniConventionalAttributes]
            public int DcrIntputStartV { get; set; }

            /// <summary>
            /// This is the end voltage, in the same mV unit as DcrIntputStartV.
            /// </summary>
            [IniConventionalAttributes]
            public int DcrIntputEndV { get; set; }

            /// <summary>取值点在上一个工步(而不是本工步)上</summary>
            [IniConventionalAttributes]
            public bool PreviousStep { get; set; }

            public override string ToString()
            {
                // Joins the fields in cycle, step, mode, count order, and the enum prints by its
                // name. For example, CycleID 2, StepID 5, T Dn and N 3 give "2,5,Dn,3". The two
                // input voltages and PreviousStep are left out.
                return string.Format("{0},{1},{2},{3}", CycleID, StepID, T, N);
            }
        }

        /// <summary>
        /// 超级电容取值条件
        /// </summary>
        [Serializable]
        public class SupCapCndParam
        {
            /// <summary>
            /// 同时测内阻(DCR): 结果按容量和内阻两项着色, 配置页显示 DCR 页
            /// </summary>
            public bool DcrSelecUseing { get; set; }
        }

        /// <summary>
        /// MES 上传参数
        /// </summary>
        [Serializable]
        public class MesPostStru
        {
            /// <summary>MES 工位(操作), 上传时作为 Operation</summary>
            [IniConventionalAttributes]
            public string mesOperator { get; set; }

            /// <summary>需要上传的参数位掩码 (0: 未设置)</summary>
            [IniConventionalAttributes]
            public long needParam { get; set; }
        }

        /// <summary>
        /// FTS 库位
        /// </summary>
        [Serializable]
        public class FTSLocationList
        {
            /// <summary>左(A)侧库位; 没有时为 null</summary>
            public FTSLocationInfo locLeft { get; set; }

            /// <summary>右(B)侧库位; 没有时为 null</summary>
            public FTSLocationInfo locRight { get; set; }
        }

        /// <summary>
        /// 一个 FTS 库位: 排、列、层
        /// </summary>
        [Serializable]
        public class FTSLocationInfo
        {
            /// <summary>
            /// The row is text, while column and layer are integers; they default to null, 0 and 0.
            /// </summary>
            public string row { get; set; }

            public int column { get; set; }

            public int layer { get; set; }
        }

        /// <summary>
        /// 区域 MES 地址: 前缀, 或按接口的完整地址
        /// </summary>
        [Serializable]
        public class RegionalMes
        {
            /// <summary>
            /// Both the prefix and the per-interface dictionary start as empty, non-null values, so
            /// a newly constructed object can be read without null checks.
            /// </summary>
            public string UrlPrefix { get; set; } = string.Empty;

            public Dictionary<string, string> UrlDetailed { get; set; } = new Dictionary<string, string>();
        }

        /// <summary>
        /// 容量/内阻测试结果
        /// </summary>
        [Serializable]
        public class UploadData
        {
            /// <summary>
            /// 1: 有容量结果
            /// </summary>
            public int captype { get; set; }

            /// <summary>
            /// 1: 有内阻结果
            /// </summary>
            public int restype { get; set; }

            /// <summary>
            /// Each number is meaningful only when its matching captype or restype flag is 1, as
            /// those flags' summaries state.
            /// </summary>
            public double capacitance { get; set; }

            public double resistance { get; set; }

            /// <summary>结果所属的通道: 设备类型、设备号、单元号、通道号</summary>
            public DevType.type _devType { get; set; }

            /// <summary>
            /// The device number is a ushort (0–65535), the unit a byte (0–255) and the channel an
            /// int.
            /// </summary>
            public ushort _devID { get; set; }

            public byte _unitID { get; set; }

            public int _chlID { get; set; }
        }

        /// <summary>
        /// NF 报表的一组配置
        /// </summary>
        [Serializable]
        public class NFReportConfigUnit
        {
            /// <summary>
            /// 曲线类型
            /// </summary>
            public enum CurveTypes
            {
                /// <summary>
                /// Newtonsoft writes enums as numbers unless it is configured otherwise, so these
                /// explicit values are what the JSON file holds.
                /// </summary>
                timeVolt = 0,
                capVolt = 1,
                circleVolt = 2,
            }

            /// <summary>
            /// 统计方法
            /// </summary>
            public enum StatisticalMethods
            {
                defaultStep = 0,
                ChgAndDChg = 1,
                DChgAndChg = 2,
            }

            public string Name { get; set; } = string.Empty;

            public string PathName { get; set; } = string.Empty;

            public CurveTypes CurveType { get; set; }

            public StatisticalMethods StatisticalMethod { get; set; }

            /// <summary>
            /// The voltage list starts empty rather than null.
            /// </summary>
            public List<double> ListVolt { get; set; } = new List<double>();

            /// <summary>
            /// The capacity unit defaults to mAh. NfUnitTime has no initializer, so it takes the
            /// enum's zero value.
            /// </summary>
            public Unit.UnitIndex NfUnitCap { get; set; } = Unit.UnitIndex.mAh;

            public Unit.UnitIndex NfUnitTime { get; set; }

            public bool CombineCurve { get; set; }

            public string BatteryName { get; set; } = string.Empty;

            public string BatteryModel { get; set; } = string.Empty;

            public string VoltType { get; set; } = string.Empty;

            public bool OpenWhenFinished { get; set; }
        }

        /// <summary>
        /// NF 报表配置, 存为配置目录下的 NFReportConfig.json
        /// </summary>
        [Serializable]
        public class NFReportConfig
        {
            /// <summary>
            /// The list starts empty. Load replaces it with the file's list, or with a new empty
            /// list when the file's list is null.
            /// </summary>
            public List<NFReportConfigUnit> ListNFConfigUnit { get; set; } = new List<NFReportConfigUnit>();

            public int CurIndex { get; set; }

            static string FilePath()
            {
                // The file name is fixed; only the directory returned by BTS.ConfigDir varies.
                return Path.Combine(BTS.ConfigDir(), "NFReportConfig.json");
            }

            public void Load()
            {
                string file = FilePath();
                // A missing file leaves this object's current values as they are; they are not
                // reset to defaults.
                if (!File.Exists(file))
                {
                    return;
                }
                // Deserializes into a separate object and then copies the two fields, so Load
                // fills this instance in place. A file that holds just null yields null and
                // changes nothing, and malformed JSON throws from JsonConvert.
                NFReportConfig cfg = JsonConvert.DeserializeObject<NFReportConfig>(File.ReadAllText(file));
                if (cfg != null)
                {
                    ListNFConfigUnit = cfg.ListNFConfigUnit ?? new List<NFReportConfigUnit>();
                    CurIndex = cfg.CurIndex;
                }
            }

            public void Save()
            {
                // Overwrites the whole file with this object's public properties, indented.
                // File.WriteAllText creates a missing file but not a missing directory.
                File.WriteAllText(FilePath(), JsonConvert.SerializeObject(this, Formatting.Indented));
            }
        }

        /// <summary>
        /// 软件升级服务器设置(UpdateConfig.iconf)
        /// </summary>
        [Serializable]
        public class UpdateConfig
        {
            /// <summary>
            /// 当前设置
            /// </summary>
            public static UpdateConfig Instance { get; set; } = new UpdateConfig();

            /// <summary>
            /// 文件格式版本: UpdateProcess.GetUpdateConfig 只加载 Ver=2 的文件, 其他的按默认重写
            /// </summary>
            [IniConventionalAttributes]
            public int Ver { get; set; } = 2;

            [IniConventionalAttributes]
            public string ServerIp { get; set; } = "127.0.0.1";

            [IniConventionalAttributes]
            public string Port { get; set; } = string.Empty;

            /// <summary>
            /// IsEnabled, IsDevEnabled and AllowInner are bools without initializers, so each
            /// defaults to false.
            /// </summary>
            [IniConventionalAttributes]
            public bool IsEnabled { get; set; }

            [IniConventionalAttributes]
            public bool IsDevEnabled { get; set; }

            [IniConventionalAttributes]
            public bool AllowInner { get; set; }

            /// <summary>
            /// The inner server address and port are kept as text, like ServerIp and Port.
            /// </summary>
            [IniConventionalAttributes]
            public string InnerServerIp { get; set; } = string.Empty;

            [IniConventionalAttributes]
            public string InnerPort { get; set; } = string.Empty;

            /// <summary>
            /// UploadVersionInfo defaults to false, like the other switches.
            /// </summary>
            [IniConventionalAttributes]
            public bool UploadVersionInfo { get; set; }
        }
    }
}
