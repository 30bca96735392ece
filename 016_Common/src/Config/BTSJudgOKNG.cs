/*
 * Defines the result-judgment items for the auto line as an enum, along with helpers that convert
 * an item to and from its display text and pick out the capacity-grade items. Text uses the enum
 * member name. TextToType maps a string back through EnumText.Parse, passing Text as the naming
 * function and None as the fallback. All() builds the list of every item except None, and each
 * per-project array field calls it separately during type initialization, so all of those arrays
 * start with identical contents. IsCapgrade checks membership in the hand-maintained AllCapGrade
 * array.
 */
using System;

namespace Common.BTSJudgOKNG
{
    /// <summary>
    /// 自动线结果判定项(AutoLineSysConfig.BTSjudg 的键)
    /// </summary>
    [Serializable]
    public class BTSJudgOKNG
    {
        /// <summary>
        /// 判定项
        /// </summary>
        public enum type
        {
            /// <summary>
            /// None is the enum's default value (0), so an uninitialized field holds it. TextToType
            /// returns it as its fallback, and All() drops it, so it never appears in any project
            /// item list.
            /// </summary>
            None = 0,
            内阻 = 1,
            /// <summary>
            /// OCV here and ocv (68) are separate members whose names differ only in letter case,
            /// and Text returns each exactly as spelled.
            /// </summary>
            OCV = 2,
            Vchg_Cha1 = 3,
            Vchg_Cha2 = 4,
            Vchg_Cha3 = 5,
            Vchg_Cha4 = 6,
            Vchg_Cha5 = 7,
            Vchg_Cha6 = 8,
            Vchg_Cha7 = 9,
            Vchg_Cha8 = 10,
            Vchg_Cha9 = 11,
            Vchg_Cha10 = 12,
            Vchg_Chg = 13,
            Vchg_Dsg = 14,
            Cap_Chg = 15,
            Cap_Dsg = 16,
            Time_Chg_CcCV = 17,
            Time_Dsg = 18,
            Time_Chg_ConstPwr = 19,
            ACIR1 = 20,
            ACIR2 = 21,
            ACIR3 = 22,
            ACIR4 = 23,
            DCIR1 = 24,
            DCIR2 = 25,
            DCIR3 = 26,
            FreqDCIR = 27,
            LockCCISC = 28,
            OverSpec_Chg_Current = 29,
            ISC = 30,
            Precooling = 31,
            ForepoleIR1 = 32,
            ForepoleIR2 = 33,
            ForepoleIR3 = 34,
            ForepoleIR4 = 35,
            ForepoleIR5 = 36,
            BackelectrodeIR2 = 37,
            BackelectrodeIR3 = 38,
            BackelectrodeIR4 = 39,
            BackelectrodeIR5 = 40,
            TabIR = 41,
            CapConsistency = 42,
            Backelectrode_Cap = 43,
            Forepole_Cap = 44,
            TabCap_Dsg = 45,
            TabCap_Chg = 46,
            Backelectrode_Cap_Dsg = 47,
            CapConsistency_CM = 48,
            Forepole_Cap_CM = 49,
            TabCap_CM = 50,
            Cap_Chg_CM = 51,
            TempDelta = 52,
            /// <summary>
            /// Members with Chinese names are ordinary identifiers. Text returns the Chinese name
            /// itself, so that name is both the displayed text and the string TextToType must
            /// receive.
            /// </summary>
            设置电压 = 53,
            MOSFET工作范围最大值 = 54,
            MOSFET工作范围最小值 = 55,
            温度 = 56,
            上升缓慢度阀值1 = 57,
            上升缓慢度阀值2 = 58,
            负极电压 = 59,
            正极电压 = 60,
            电压差 = 61,
            容量差 = 62,
            电阻差 = 63,
            稳压电压变化量 = 64,
            minOcv = 65,
            ocv180S = 66,
            OCV350s = 67,
            ocv = 68,
            capacity = 69,
            minCapacity = 70,
            gbCapacity = 71,
            capacitySignal = 72,
            DCR = 73,
            Znor = 74,
            Z1k = 75,
            Z500hz = 76,
            ZRelative = 77,
            dcrPostchg = 78,
            voltPostchg = 79,
            Volt350 = 80,
            dcrYOrY1 = 81,
            dcrComputeX = 82,
            dcrComputeY = 83,
            dcrComputeY1 = 84,
            minComputeX = 85,
            gbLow = 86,
            gbHigh = 87,
            voltage = 88,
            cur = 89,
            SOH = 90,
            PosCap = 91,
            SOHch = 92,
            SOHch2 = 93,
            Time = 94,
            Ah = 95,
            Ahc = 96,
            SOHch3 = 97,
            DiscahgeCapacity = 98,
            DatFileExists = 99,
            DataLost = 100,
            VList = 101,
            StepTime = 102,
            RateCurrent = 103,
            StepCycle = 104,
            StepTime_Less = 105,
            StepTime_Less_New = 106,
            Idle_New = 107,
            Idle_VRel = 108,
            SOH2 = 109,
            SOH3 = 110,
            SOH4 = 111,
            SOH5 = 112,
            SOH4_2 = 113,
            SOH5_2 = 114,
            SOHch4_2 = 115,
            SOHch5_2 = 116,
            SOH4_Rel = 117,
            SOH5_Rel = 118,
            SOHch4_Rel = 119,
            SOHch5_Rel = 120,
            InitVolOK = 121,
            ESROK = 122,
            Cap0OK = 123,
            Cap1OK = 124,
            Cap2OK = 125,
            Cap3OK = 126,
            Cap4OK = 127,
            Cap5OK = 128,
            Cap6OK = 129,
            Cap7OK = 130,
            Cap8OK = 131,
            Cap9OK = 132,
            /// <summary>
            /// v (133) is a full member like any other; as the enum gets longer, short names like
            /// this one and the case pairs such as OCV and ocv are easy to confuse when an item is
            /// added or looked up by text.
            /// </summary>
            v = 133,
            dcir = 134,
            uDiff = 135,
            dcirDiff = 136,
            dcirDiscreteValue = 137,
            m_Cap = 138,
            截止电压判定 = 139,
            工步总数 = 140,
            MgcDcirDataVerify = 141,
            CustomVar_CellDiffVoltage = 142,
            CustomVar_CellMaxVolt = 143,
            CustomVar_SOC = 144,
            CustomVar_SOCQ = 145,
            GetSJCH1 = 146,
            GetJZEndVoltage = 147,
            加载DCIR = 148,
            CustomVar_Curr = 149,
            GetSJFDJRL = 150,
            DCR_CP = 151,
            EndVoltage = 152,
            ChargeCap = 153,
            DischargeCap = 154,
            /// <summary>
            /// A member added after this one is picked up by All(), and so by every project array,
            /// without further changes. It counts as a capacity-grade item only if it is also
            /// written into AllCapGrade.
            /// </summary>
            StepCount = 155,
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(type t)
        {
            // The result is the member name, so type.Cap_Chg gives "Cap_Chg". A numeric value with
            // no named member comes back as its digits, so (type)200 gives "200". Renaming a
            // member therefore also changes the text that TextToType accepts for it.
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向; 没有对应时为 None
        /// </summary>
        public static type TextToType(string str)
        {
            // Text is passed as the function that turns each member into its string, so the
            // reverse lookup stays consistent with whatever Text produces. type.None is passed as
            // the value to use when no member matches the input string.
            return EnumText.Parse<type>(str, Text, type.None);
        }

        /// <summary>
        /// 全部判定项(除 None)
        /// </summary>
        static type[] All()
        {
            // Enum.GetValues returns the members ordered by value, so the result runs from 内阻 (1)
            // to StepCount (155), 155 entries in all. Array.FindAll creates a new array on every
            // call, so each field initialized from it gets its own copy. The fields are readonly
            // only as references: changing an element in one project list leaves the other lists
            // untouched.
            return Array.FindAll((type[])Enum.GetValues(typeof(type)), t => t != type.None);
        }

        /// <summary>
        /// 容量分档的判定项(名字含 Cap/容量)
        /// </summary>
        public static readonly type[] AllCapGrade = new type[]
        {
            type.Cap_Chg, type.Cap_Dsg, type.CapConsistency, type.Backelectrode_Cap, type.Forepole_Cap,
            type.TabCap_Dsg, type.TabCap_Chg, type.Backelectrode_Cap_Dsg, type.CapConsistency_CM, type.Forepole_Cap_CM,
            type.TabCap_CM, type.Cap_Chg_CM, type.容量差, type.capacity, type.minCapacity,
            type.gbCapacity, type.capacitySignal, type.PosCap, type.DiscahgeCapacity, type.Cap0OK,
            type.Cap1OK, type.Cap2OK, type.Cap3OK, type.Cap4OK, type.Cap5OK,
            type.Cap6OK, type.Cap7OK, type.Cap8OK, type.Cap9OK, type.m_Cap,
            type.ChargeCap, type.DischargeCap,
        };

        /// <summary>
        /// 容量分档判定项
        /// </summary>
        public static bool IsCapgrade(type t)
        {
            // Linear search over the 32 entries of AllCapGrade. The match is on the enum value,
            // not on the name, so only items listed there count, whatever their names contain; for
            // example, LockCCISC is not a capacity-grade item.
            return Array.IndexOf(AllCapGrade, t) >= 0;
        }

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] DFDdcrType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] DcrType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] WH_LT_AutoType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] KbCapDcrType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] XJTNCapDcrType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] XJTNSortingType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] Default112Type = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] DefaultLW112Type = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] JMYW_DefaultType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] AHLS_DefaultType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] DGSJ_dcrType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] JQDcrType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] CTEType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] XNZD_DCIRType = All();

        /// <summary>
        /// 项目的判定项: 可选的全部判定项
        /// </summary>
        public static readonly type[] DefaultType = All();
    }
}
