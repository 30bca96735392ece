/*
 * Defines the numbered kinds of step limit item and the lists of kinds shown by default. The enum
 * mixes three groups: charge and barcode options, results of a step check (STEP_OK, the
 * STEP_CONFLICT_PRT_POPUP_* entries, ERR_AdapterNotSupport, AdapterNotInFirmwareSupport) and rate
 * mode switches. DefaultShowLimitType is built first, and the four product lists are copied from
 * it during type initialization. Static field initializers run in textual order, so each copy
 * starts with the same 19 entries. Each copy is still a separate list that can be changed without
 * touching the others.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 工步限制项(SystemSet.ListSysStepLimit, ListMustSetSingleStep)
    /// </summary>
    [Serializable]
    public class SysStepLimit
    {
        /// <summary>
        /// Every member has an explicit number, 0 through 43 without gaps, so reordering the
        /// declarations does not change the number a member stands for.
        /// </summary>
        public enum type
        {
            初充电 = 0,
            预充电 = 1,
            普通充电 = 2,
            PassiveParameterCtrl = 3,
            StateChange = 4,
            ExternalSampleControl = 5,
            BarcodeNewUniqueness = 6,
            BarcodeOldTakeOut = 7,
            MOcode = 8,
            BROWSE_BARCODE_LIST = 9,
            BROWSE_STEP_LIST = 10,
            SCAN_BARCODE = 11,
            eValue_OCV = 12,
            eValue_IMP = 13,
            eValue_MultiLay = 14,
            PackCode = 15,
            CellCode = 16,
            BoxCode = 17,
            AdapterNotInFirmwareSupport = 18,
            ERR_AdapterNotSupport = 19,
            StepHasRateChargeContinue = 20,
            StepHasRateDischargeContinue = 21,
            RateMode = 22,
            Magnification = 23,
            Time = 24,
            /// <summary>
            /// The members from here to STEP_CONFLICT_PRT_POPUP_CIRCLE_CCAP are step-check outcomes
            /// rather than options, and none of them is in DefaultShowLimitType.
            /// </summary>
            STEP_OK = 25,
            STEP_CONFLICT_PRT_POPUP_CAP = 26,
            STEP_CONFLICT_PRT_POPUP_VOLT_ABS = 27,
            STEP_CONFLICT_PRT_POPUP_VOLT_L = 28,
            STEP_CONFLICT_PRT_POPUP_CURR_H = 29,
            STEP_CONFLICT_PRT_POPUP_CHG_DCHG_TIME = 30,
            STEP_CONFLICT_PRT_POPUP_CHG_DCHG_TIME_MAYBE = 31,
            STEP_CONFLICT_PRT_POPUP_STEP_BEGIN_VOLT_RATE = 32,
            STEP_CONFLICT_PRT_POPUP_VOLT_RISE_VALUE = 33,
            STEP_CONFLICT_PRT_POPUP_VOLT_DROP_VALUE = 34,
            STEP_CONFLICT_PRT_POPUP_CIRCLE_ACAP = 35,
            STEP_CONFLICT_PRT_POPUP_CIRCLE_DCAP = 36,
            STEP_CONFLICT_PRT_POPUP_TEMPEND = 37,
            STEP_CONFLICT_PRT_POPUP_TEMPEND_L = 38,
            STEP_CONFLICT_PRT_POPUP_AUXTEMPEND = 39,
            STEP_CONFLICT_PRT_POPUP_CIRCLE_CCAP = 40,
            P_CR比模式 = 41,
            P_CP比模式 = 42,
            RateModeYJ = 43,
        }

        /// <summary>
        /// 默认显示的限制项: 除工步检查结果(STEP_*, ERR_*, Adapter*)和定制功能外的全部; 倍率/比容量模式
        /// (StepHasRate*Continue, RateMode, RateModeYJ, Magnification, P_CR比模式, P_CP比模式) 在列表中即打开 StepEdit 的倍率模式
        /// </summary>
        public static readonly List<type> DefaultShowLimitType = new List<type>
        {
            type.初充电, type.预充电, type.普通充电, type.PassiveParameterCtrl, type.StateChange,
            type.ExternalSampleControl, type.BarcodeNewUniqueness, type.BarcodeOldTakeOut, type.MOcode, type.BROWSE_BARCODE_LIST,
            type.BROWSE_STEP_LIST, type.SCAN_BARCODE, type.eValue_OCV, type.eValue_IMP, type.eValue_MultiLay,
            type.PackCode, type.CellCode, type.BoxCode, type.Time,
        };

        /// <summary>
        /// MiniCell352 自动线的默认显示
        /// </summary>
        public static readonly List<type> DefaultShowLimitTypeMiniCell352 = new List<type>(DefaultShowLimitType);

        /// <summary>
        /// N2 的默认显示
        /// </summary>
        public static readonly List<type> DefaultShowLimitTypeN2 = new List<type>(DefaultShowLimitType);

        /// <summary>
        /// WX 的默认显示
        /// </summary>
        public static readonly List<type> DefaultShowLimitTypeWX = new List<type>(DefaultShowLimitType);

        /// <summary>
        /// Quavilor 的默认显示
        /// </summary>
        public static readonly List<type> DefaultQuaviLorShowLimitType = new List<type>(DefaultShowLimitType);

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(type t)
        {
            // Returns the enum name unchanged, so the display text is the identifier itself:
            // type.MOcode gives "MOcode" and type.初充电 gives "初充电". A number outside the enum, such
            // as (type)99, gives "99".
            return t.ToString();
        }
    }
}
