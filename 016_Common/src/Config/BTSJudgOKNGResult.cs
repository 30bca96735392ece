using System;

namespace Common.BTSJudgOKNG
{
    /// <summary>
    /// 自动线判定结果
    /// </summary>
    [Serializable]
    public class BTSJudgOKNGResult
    {
        /// <summary>
        /// 判定结果(AutoLineSysConfig.DicJudgResults 的键, 值为上报给产线的结果码)
        /// </summary>
        public enum type
        {
            None = 0,
            PassStorage = 1,
            NgStorage = 2,
            NG = 3,
            OK = 4,
            无效 = 5,
            eOK = 6,
            eOKOne = 7,
            eReTestOk = 8,
            Nuknow = 9,
            Fail = 10,
            UNkonwn = 11,
            Small = 12,
            Big = 13,
            RESULT0 = 14,
            RESULT1 = 15,
            RESULT2 = 16,
            RESULT3 = 17,
            Ok = 18,
            CapError = 19,
            Aidding = 20,
            OcvError = 21,
            ImpedanceError = 22,
            卡框 = 23,
            K2 = 24,
            K4 = 25,
            K5 = 26,
            ok = 27,
            ng = 28,
            截止电压判定 = 29,
            截止容量判定 = 30,
            工步总数判定 = 31,
            无电池码 = 32,
            测试成功 = 33,
            良品 = 34,
            Check = 35,
            Normal = 36,
            Datanotnormal = 37,
            Ng_Hi = 38,
            EndVoltage = 39,
            Capacity = 40,
            StepCount = 41,
            NoData = 42,
            VoltageNG = 43,
            CapacityNG = 44,
            StepNG = 45,
            EisNG = 46,
            ChargeCapacityNG = 47,
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向; 没有对应时为 None
        /// </summary>
        public static type TextToType(string str)
        {
            return EnumText.Parse<type>(str, Text, type.None);
        }

        /// <summary>
        /// 全部判定项(除 None)
        /// </summary>
        static type[] All()
        {
            return Array.FindAll((type[])Enum.GetValues(typeof(type)), t => t != type.None);
        }

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] AhlsType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] CTEDefaultType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] DFD112Type = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] DFDLW112Type = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] DFDdcrType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] DcrType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] DefaultType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] JQdcrType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] KbCapDcrType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] WH_LT_AutoType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] XjtnSortingType = All();

        /// <summary>
        /// 项目的结果: 可选的全部判定项
        /// </summary>
        public static readonly type[] XjtnType = All();
    }
}
