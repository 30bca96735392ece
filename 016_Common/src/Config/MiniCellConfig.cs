/*
 * Collects the enums and small serializable settings objects used to set up automatic-line
 * interfaces, uploads and judgements. Most enums fix every member to an explicit number. Several
 * enums come with a pair of static helpers: one turns a value into its enum name with ToString,
 * and the reverse passes that same function to EnumText.Parse together with a fallback value.
 * UploadParam adds rules about which parameter types need a step and which need a unit, and it
 * builds the unit choices for a type from the Unit helpers. The remaining nested classes are
 * property bags whose string properties start as empty strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 自动线(MiniCell)各项目的接口、上传和判定设置所用的类型
    /// </summary>
    [Serializable]
    public class MiniCellConfig
    {
        /// <summary>
        /// MTW 控制命令
        /// </summary>
        public enum MTWControlType
        {
            /// <summary>
            /// Every member has an explicit number, so reordering these lines changes no value. An
            /// unnumbered member appended after ReadCaliResult would get 25.
            /// </summary>
            IOControl = 0,
            Status = 1,
            ClearBedExceptionStatus = 2,
            BurningExceptionNum = 3,
            ClearVolChangeNum = 4,
            ClearBarCodeTempNum = 5,
            ClearbartemperatureNum = 6,
            ClearpresettemperatureNum = 7,
            Vol_update = 8,
            Cmd_10_Normal1 = 9,
            Cmd_10_Normal_Port1 = 10,
            FINISH_DEBUG = 11,
            Hum = 12,
            Door = 13,
            BackDoor = 14,
            FiredoorOpen = 15,
            CleardiffVolt = 16,
            CleardiffTempBarCode = 17,
            CleardiffTempBarCodes = 18,
            CleardiffTempCh = 19,
            PressBedBackward = 20,
            PressBedForward = 21,
            FixTestFinished = 22,
            CalVolt = 23,
            ReadCaliResult = 24,
        }

        /// <summary>
        /// ELTENO 上传项
        /// </summary>
        public enum ELTENO
        {
            ELTENO_BeforVoltage = 0,
            ELTENO_Capacity = 1,
            ELTENO_BeginningTemperature = 2,
            ELTENO_EndTemperature = 3,
            ELTENO_AfterVoltage = 4,
            ELTENO_ChargeEnergy = 5,
            ELTENOCap_DividedCapacity = 6,
            ELTENOCap_Energy = 7,
            ELTENOCap_chargeRatio = 8,
            ELTENOCap_medianVoltage = 9,
            ELTENOCap_Resistance = 10,
            ELTENOCap_SeparateVoltage = 11,
            ELTENOCap_temperature = 12,
            ELTENOCap_Efficiency = 13,
        }

        /// <summary>
        /// BIS 接口方式
        /// </summary>
        public enum BISInterfaceType
        {
            /// <summary>
            /// None is 0, which is also default(BISInterfaceType), the fallback that
            /// TextBISInterfaceType hands to EnumText.Parse.
            /// </summary>
            None = 0,
            Other = 1,
            BISInterface2021 = 2,
            DD = 3,
            WebService = 4,
            BIS2024 = 5,
            Local = 6,
            Net = 7,
            DB = 8,
            DHC_DB = 9,
            NwPIEF = 10,
            BTSPIEF = 11,
            old = 12,
            database = 13,
            RUNABLE = 14,
            LEAK = 15,
            GdtOper320Name = 16,
        }

        /// <summary>
        /// LG QMS 消息ID
        /// </summary>
        public enum LGQMSMessageIDType
        {
            EAPD = 0,
            ELNK = 1,
            ELNK_R = 2,
            EIIR = 3,
            EISR = 4,
            ESER = 5,
            ECSR = 6,
            EWPD = 7,
            EERR_R = 8,
            EUMR = 9,
            ECTO = 10,
            EDNT_R = 11,
            CCMR = 12,
        }

        /// <summary>
        /// WH_LT 测试类型
        /// </summary>
        public enum TestType
        {
            /// <summary>
            /// None is 0 and is therefore the fallback of GetTestTypeFromText. WH_LT_AutoTestType
            /// filters it out, which leaves compatible as the only entry in that list.
            /// </summary>
            None = 0,
            compatible = 1,
        }

        /// <summary>
        /// 10PPM 接口
        /// </summary>
        public enum DInterfaceRemark
        {
            /// <summary>
            /// GetListFormByID is 0 and so equals default(DInterfaceRemark). Text10PPMInterfaceType
            /// passes that default as its fallback, so this member is what it returns both for its
            /// own name and for text it cannot match.
            /// </summary>
            GetListFormByID = 0,
            GetTrayInfo = 1,
            GetTrayCode = 2,
            CallBackDetailResult = 3,
        }

        /// <summary>
        /// HZHP MES 接口
        /// </summary>
        public enum HZHPMESInterface
        {
            /// <summary>
            /// This is the only member and its value is 0, so the fallback of
            /// TextHZHPMESInterfaceType is this same value.
            /// </summary>
            workCertificateValidate = 0,
        }

        /// <summary>
        /// WH_LT 自动线接口
        /// </summary>
        public enum WH_LT_AutoInterfaceRemark
        {
            SendResultData = 0,
            SendMultResultData = 1,
        }

        /// <summary>
        /// MTW SBD 控制值
        /// </summary>
        public enum MTWSBD_ControlValue
        {
            IOControl_openFrame = 0,
            IOControl_closeFrame = 1,
            IOControl_closeFireDoor = 2,
            IOControl_openFire = 3,
            IOControl_closeFire = 4,
            ClearBedExceptionStatus = 5,
            BurningExceptionNum = 6,
        }

        /// <summary>
        /// DALRONO 短路测试接口
        /// </summary>
        public enum DALRONO_ShortingDevRemark
        {
            LoginCheck = 0,
            GetTaryBarcode = 1,
            ProductionInfo_Upload = 2,
        }

        /// <summary>
        /// HZJP 设备接口
        /// </summary>
        public enum DevRemark
        {
            /// <summary>
            /// This is the only member and its value is 0, so a match and the fallback in
            /// TextHZJPInterfaceType give the same value.
            /// </summary>
            ACTBarcodesQuery = 0,
        }

        /// <summary>
        /// DZDS 接口
        /// </summary>
        public enum DZDSnterfaceRemark
        {
            QueryBatteryLst = 0,
        }

        /// <summary>
        /// CTE 接口
        /// </summary>
        public enum CTEDevRemark
        {
            CTEPreCheckAPI = 0,
            CTEUploadValue = 1,
        }

        /// <summary>
        /// JALDELIN 接口
        /// </summary>
        public enum JALDELINDevRemark
        {
            VerifyAPI = 0,
            Merry_DS_生产 = 1,
            GARDELIX = 2,
        }

        /// <summary>
        /// SOLDENEX 接口
        /// </summary>
        public enum SOLDENEXInterface
        {
            DataUpload = 0,
            CheckProcess = 1,
        }

        /// <summary>
        /// 项目模式
        /// </summary>
        public static class Mode
        {
            /// <summary>
            /// A const copy of SystemSet.StartMode.WH_LT_Auto. Because it is const, it can be used
            /// as a case label or compared directly with StartMode values.
            /// </summary>
            public const SystemSet.StartMode WH_LT_Auto = SystemSet.StartMode.WH_LT_Auto;
        }

        /// <summary>
        /// GARRIVAN 取值项
        /// </summary>
        public enum GARRIVANValueType
        {
            ChgOvervoltageStepV = 0,
            DChgOverVoltStepV = 1,
            ChgSTp = 2,
            DChgSTp = 3,
            StartStepV = 4,
            EndStepV = 5,
            ChgStartStepT = 6,
            DChgStartStepT = 7,
            DChgCapStep = 8,
            BackCharging = 9,
        }

        /// <summary>
        /// GARRIVAN 参数名
        /// </summary>
        public enum GARRIVANParamName
        {
            GARRIVAN_MaxV = 0,
            GARRIVAN_MinV = 1,
            GARRIVAN_DiffV = 2,
            GARRIVAN_T1 = 3,
            GARRIVAN_T2 = 4,
            GARRIVAN_T3 = 5,
            GARRIVAN_T4 = 6,
        }

        /// <summary>
        /// SOLDENEX 参数名
        /// </summary>
        public enum SOLDENEXParamName
        {
        }

        /// <summary>
        /// CTE DBC 数据项
        /// </summary>
        public enum DBCData
        {
        }

        /// <summary>
        /// 冷却控制
        /// </summary>
        public enum CoolControl
        {
        }

        /// <summary>
        /// WH_LT 自动线可选的测试类型
        /// </summary>
        public static readonly List<TestType> WH_LT_AutoTestType = new List<TestType>((TestType[])Enum.GetValues(typeof(TestType))).FindAll(t => t != TestType.None);

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string BISInterfaceTypeText(BISInterfaceType t)
        {
            // Every BISInterfaceType member has its own number, so the enum name returned here is
            // unambiguous.
            return t.ToString();
        }

        /// <summary>
        /// BISInterfaceTypeText 的反向; 没有对应时为默认值
        /// </summary>
        public static BISInterfaceType TextBISInterfaceType(string str)
        {
            // Passes BISInterfaceTypeText to EnumText.Parse as the value-to-text mapping and None
            // (0) as the fallback. A name this pair produces, such as "WebService", is therefore
            // the text it is compared against.
            return EnumText.Parse<BISInterfaceType>(str, BISInterfaceTypeText, default(BISInterfaceType));
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string GetTestTypeToText(TestType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// GetTestTypeToText 的反向; 没有对应时为默认值
        /// </summary>
        public static TestType GetTestTypeFromText(string str)
        {
            // The fallback default(TestType) is None, the same value WH_LT_AutoTestType excludes,
            // so None is what callers see for text that names no test type.
            return EnumText.Parse<TestType>(str, GetTestTypeToText, default(TestType));
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string LGQMSMessageIDTypeToText(LGQMSMessageIDType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string HZHPInterfaceTypeText(DevRemark t)
        {
            // This function is passed as the mapping in TextHZJPInterfaceType, so changing what it
            // returns changes which text that parser accepts.
            return t.ToString();
        }

        /// <summary>
        /// HZHPInterfaceTypeText 的反向; 没有对应时为默认值
        /// </summary>
        public static DevRemark TextHZJPInterfaceType(string str)
        {
            return EnumText.Parse<DevRemark>(str, HZHPInterfaceTypeText, default(DevRemark));
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Interface10PPMTypeText(DInterfaceRemark t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Interface10PPMTypeText 的反向; 没有对应时为默认值
        /// </summary>
        public static DInterfaceRemark Text10PPMInterfaceType(string str)
        {
            // The fallback is the member with value 0, GetListFormByID. Its result therefore
            // cannot tell "GetListFormByID" apart from unmatched text.
            return EnumText.Parse<DInterfaceRemark>(str, Interface10PPMTypeText, default(DInterfaceRemark));
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string InterfaceDZDSTypeText(DZDSnterfaceRemark t)
        {
            return t.ToString();
        }

        /// <summary>
        /// InterfaceDZDSTypeText 的反向; 没有对应时为默认值
        /// </summary>
        public static DZDSnterfaceRemark TextDZDSInterfaceType(string str)
        {
            // As above, the fallback is the first member, QueryBatteryLst (0).
            return EnumText.Parse<DZDSnterfaceRemark>(str, InterfaceDZDSTypeText, default(DZDSnterfaceRemark));
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string InterfaceWH_LT_AutoTypeText(WH_LT_AutoInterfaceRemark t)
        {
            return t.ToString();
        }

        /// <summary>
        /// InterfaceWH_LT_AutoTypeText 的反向; 没有对应时为默认值
        /// </summary>
        public static WH_LT_AutoInterfaceRemark TextWH_LT_AutoInterfaceType(string str)
        {
            // The fallback default(WH_LT_AutoInterfaceRemark) is SendResultData (0), the same
            // value the text "SendResultData" yields.
            return EnumText.Parse<WH_LT_AutoInterfaceRemark>(str, InterfaceWH_LT_AutoTypeText, default(WH_LT_AutoInterfaceRemark));
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string HZHPMESInterfaceTypeText(HZHPMESInterface t)
        {
            return t.ToString();
        }

        /// <summary>
        /// HZHPMESInterfaceTypeText 的反向; 没有对应时为默认值
        /// </summary>
        public static HZHPMESInterface TextHZHPMESInterfaceType(string str)
        {
            return EnumText.Parse<HZHPMESInterface>(str, HZHPMESInterfaceTypeText, default(HZHPMESInterface));
        }

        /// <summary>
        /// 一个上传参数: 类型、字段名、单位, 取值的工步和 DCIR 条件
        /// </summary>
        [Serializable]
        public class UploadParam
        {
            /// <summary>
            /// 上传参数类型
            /// </summary>
            public enum UploadParamType
            {
                /// <summary>
                /// None (0) is the ParamType of a new UploadParam. AllUploadParamType filters it
                /// out, so None is not among those choices, and UploadParamTypeQT_Manual refers to
                /// that same array.
                /// </summary>
                None = 0,
                DCIR = 1,
                ChargeCap = 2,
                DischargeCap = 3,
                ChargeEnergy = 4,
                DischargeEnergy = 5,
                StepCutOffCurrent = 6,
                StepMaxSingleVoltage = 7,
                StepMaxSingleVoltRange = 8,
                StepEndVolt = 9,
                EventTime = 10,
                /// <summary>
                /// EventTime (10) is the only type other than None that needs neither a step
                /// (HaveStepNum) nor a unit (UnitKind). ChargeTime (11) is the only type measured
                /// in time, which gives it three unit candidates instead of two.
                /// </summary>
                ChargeTime = 11,
            }

            public UploadParamType ParamType { get; set; }

            /// <summary>
            /// Starts empty rather than null, as Step does below.
            /// </summary>
            public string FieldName { get; set; } = string.Empty;

            /// <summary>
            /// The units offered for this property come from GetUnitIndex(ParamType); a type for
            /// which HaveUnit is false offers none.
            /// </summary>
            public Unit.UnitIndex UnitType { get; set; }

            /// <summary>
            /// The step is kept as text and starts empty; HaveStepNum(ParamType) tells whether the
            /// chosen type uses it.
            /// </summary>
            public string Step { get; set; } = string.Empty;

            /// <summary>
            /// None of the four DCIR conditions has an initializer, so each starts at its type's
            /// default value.
            /// </summary>
            public SysSet.DcrCndParam DcrParamV1 { get; set; }

            public SysSet.DcrCndParam DcrParamV2 { get; set; }

            public SysSet.DcrCndParam DcrParamI1 { get; set; }

            public SysSet.DcrCndParam DcrParamI2 { get; set; }

            /// <summary>
            /// 这种参数要指定工步
            /// </summary>
            public static bool HaveStepNum(UploadParamType t)
            {
                // Only None and EventTime give false. Every other declared type, for example DCIR
                // or ChargeTime, requires a step.
                return t != UploadParamType.None && t != UploadParamType.EventTime;
            }

            /// <summary>
            /// 可选的全部参数类型
            /// </summary>
            public static readonly UploadParamType[] AllUploadParamType = Enum.GetValues(typeof(UploadParamType)).Cast<UploadParamType>()
                .Where(t => t != UploadParamType.None).ToArray();

            /// <summary>
            /// 乾泰手动出数(QtUploadData)上传的参数类型
            /// </summary>
            public static readonly UploadParamType[] UploadParamTypeQT_Manual = AllUploadParamType;

            /// <summary>
            /// 电阻电池(内阻测试)上传的参数类型: 内阻和截止电压
            /// </summary>
            public static readonly UploadParamType[] UploadParamTypeDZDS_Manual = { UploadParamType.DCIR, UploadParamType.StepEndVolt };

            /// <summary>
            /// 参数的物理量(没有单位的为 None)
            /// </summary>
            private static Unit.type UnitKind(UploadParamType t)
            {
                // Groups the types by physical quantity: three voltage types, two capacity types,
                // two energy types, and one type each for resistance, current and time. EventTime
                // and None match no case and reach the None return below.
                switch (t)
                {
                    case UploadParamType.DCIR: return Unit.type.Resistance;
                    case UploadParamType.ChargeCap: case UploadParamType.DischargeCap: return Unit.type.Capacity;
                    case UploadParamType.ChargeEnergy: case UploadParamType.DischargeEnergy: return Unit.type.Energy;
                    case UploadParamType.StepCutOffCurrent: return Unit.type.Current;
                    case UploadParamType.StepMaxSingleVoltage: case UploadParamType.StepMaxSingleVoltRange: case UploadParamType.StepEndVolt: return Unit.type.Voltage;
                    case UploadParamType.ChargeTime: return Unit.type.Time;
                }
                return Unit.type.None;
            }

            /// <summary>
            /// 这种参数要选单位
            /// </summary>
            public static bool HaveUnit(UploadParamType t)
            {
                // Derived from UnitKind, so the two cannot disagree: HaveUnit(EventTime) is false
                // and HaveUnit(StepEndVolt) is true.
                return UnitKind(t) != Unit.type.None;
            }

            /// <summary>
            /// 参数可选的单位(与 Unit.GetIndex(单位符号) 得到的相同)
            /// </summary>
            public static List<Unit.UnitIndex> GetUnitIndex(UploadParamType t)
            {
                Unit.type kind = UnitKind(t);
                if (kind == Unit.type.None)
                {
                    // Returns an empty list rather than null for a type with no quantity, so
                    // callers can iterate or bind it directly.
                    return new List<Unit.UnitIndex>();
                }
                // Time has three radio positions and every other quantity has two. For example,
                // ChargeTime tries r = 0, 1 and 2, while StepEndVolt tries r = 0 and 1.
                int radios = kind == Unit.type.Time ? 3 : 2;
                // Each position becomes a unit through Unit.FromRadio, then a symbol through
                // Unit.GetUnit, then an index through Unit.GetIndex. Results equal to
                // Unit.UnitIndex.None are dropped and Distinct removes repeats, so the list can
                // hold fewer entries than the positions tried.
                return Enumerable.Range(0, radios).Select(r => Unit.GetIndex(Unit.GetUnit(Unit.FromRadio(kind, r))))
                    .Where(u => u != Unit.UnitIndex.None).Distinct().ToList();
            }

            /// <summary>
            /// 参数可选单位的符号
            /// </summary>
            public static List<string> GetUnitIndexStr(UploadParamType t)
            {
                // Maps each index back to its symbol with Unit.GetUnit, so the strings correspond
                // one to one with the entries of GetUnitIndex.
                return GetUnitIndex(t).Select(Unit.GetUnit).ToList();
            }

            /// <summary>
            /// 显示文本
            /// </summary>
            public static string Text(UploadParamType t)
            {
                return t.ToString();
            }

            /// <summary>
            /// Text 的反向, 不认识的为 None
            /// </summary>
            public static UploadParamType TextToType(string str)
            {
                // Unmatched text falls back to None. HaveStepNum and HaveUnit are both false for
                // None, so an unrecognised stored type asks for neither a step nor a unit.
                return EnumText.Parse<UploadParamType>(str, Text, UploadParamType.None);
            }
        }

        /// <summary>
        /// 上传参数设置窗口按启动模式选参数类型: 电阻电池(内阻测试)和其他(乾泰人工工站, 另设 DCR 条件)
        /// </summary>
        public static class setModee
        {
            /// <summary>
            /// Both are const, so they can serve as case labels in a switch over
            /// SystemSet.StartMode.
            /// </summary>
            public const SystemSet.StartMode 电阻电池 = SystemSet.StartMode.DZDS_DCIR;
            public const SystemSet.StartMode 其他 = SystemSet.StartMode.QT_人工工站;
        }

        /// <summary>
        /// GARDELIX 分选数据(-1 表示不限)
        /// </summary>
        [Serializable]
        public class SortData_GARDELIX
        {
            /// <summary>
            /// A new instance starts at -1, and EngeryMin below does the same, so 0 is a real
            /// setting distinct from the unset value.
            /// </summary>
            public int CapMin { get; set; } = -1;

            public int EngeryMin { get; set; } = -1;
        }

        /// <summary>
        /// JALDELIN 分选文件
        /// </summary>
        [Serializable]
        public class SortData_JALDELIN
        {
            /// <summary>
            /// Both the file name and the directory start empty rather than null.
            /// </summary>
            public string SortFileName { get; set; } = string.Empty;

            public string SortFileDir { get; set; } = string.Empty;
        }

        /// <summary>
        /// GARDELIX 工步文件
        /// </summary>
        [Serializable]
        public class StepData_GARDELIX
        {
            /// <summary>
            /// Both paths start empty, so string operations on a new instance do not meet null.
            /// </summary>
            public string StepFilePath { get; set; } = string.Empty;

            public string WorkStepFile { get; set; } = string.Empty;
        }

        /// <summary>
        /// QuabeDor 上传设置
        /// </summary>
        [Serializable]
        public class QuabeDorUploadSet
        {
            /// <summary>电池厂家</summary>
            public string BatteryFactory { get; set; } = string.Empty;
            /// <summary>测试温度</summary>
            public string Temperature { get; set; } = string.Empty;
            /// <summary>阶段(Build)</summary>
            public string Stage { get; set; } = string.Empty;
            /// <summary>项目</summary>
            public string Project { get; set; } = string.Empty;
            /// <summary>测试单号</summary>
            public string TestId { get; set; } = string.Empty;
        }

        /// <summary>
        /// WH_LT 自动线的一项判定
        /// </summary>
        [Serializable]
        public class JudgData_WH_LT_Auto
        {
            /// <summary>
            /// Key and JudgType share the type BTSJudgOKNG.BTSJudgOKNG.type, and each starts at
            /// that enum's default value.
            /// </summary>
            public BTSJudgOKNG.BTSJudgOKNG.type Key { get; set; }

            public BTSJudgOKNG.BTSJudgOKNG.type JudgType { get; set; }

            public string MesName { get; set; } = string.Empty;

            /// <summary>
            /// Value, Max and Min are held as strings rather than numbers, and each starts empty.
            /// </summary>
            public string Value { get; set; } = string.Empty;

            public string Step { get; set; } = string.Empty;

            /// <summary>
            /// A new judgement item starts with IsJudg false.
            /// </summary>
            public bool IsJudg { get; set; }

            public string Max { get; set; } = string.Empty;

            public string Min { get; set; } = string.Empty;
        }
    }
}
