/*
 * Sorts the many step-type enum names into charge, discharge or neither by running
 * case-insensitive regular expressions over the enum name. A display text, a short code and a
 * reverse lookup are built on top of that. The no-power pattern is checked first and wins over
 * both others, and the discharge pattern wins over the charge pattern, so a name containing both
 * words counts as discharge. Text and TextShorthand call IsCharge and IsDisCharge before anything
 * else and use Mode to name the power mode. GetStepType reverses Text only for the types in
 * DefaultStepType.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepType
    {
        /// <summary>数据记录里循环工步的工步类型值</summary>
        public const int STEP_LOOP = (int)type.LOOP;
        /// <summary>数据记录里分档工步的工步类型值</summary>
        public const int LDCVGraded = (int)type.LDCVGraded;

        /// <summary>
        /// Matched anywhere in the name unless anchored: "_d$" and "cd$" only match at the end.
        /// CCDChg matches through "dchg" and ChgDCIR through "dcir", so both count as discharge.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex _rxDisCharge = new System.Text.RegularExpressions.Regex(@"dchg|dischar|dsc|dish|_d$|放电|dcir|dc_|cd$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Also matches discharge names that end in Chg, such as CCDChg, which is why IsCharge
        /// rules out the discharge pattern before trusting this one.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex _rxCharge = new System.Text.RegularExpressions.Regex(@"chg|charge|充电|^cc|^cv|^cp|^cr|cccv|恒流", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Checked first by both tests; any hit makes the type neither charge nor discharge. Cycle,
        /// BTS_STEP_CYCLE and Rest all match here. Because most words are not anchored, "end" also
        /// catches any name containing it, such as BTS_STEP_CYCLE_END.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex _rxNoPower = new System.Text.RegularExpressions.Regex(@"rest|静置|shelve|static|stand|pause|cycle|loop|end|结束|jump|跳转|goto|ctrl|control|ocv|record|null|none|dialog|counter|else|leave|^sub$|^fol|follow|contactor|check|probe|chktra|lay|各工步|tempctrl|restore|调压", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>充电工步</summary>
        public static bool IsCharge(type t)
        {
            string n = t.ToString();
            // CCChg has no no-power hit and no discharge hit, and "chg" matches, so the result is
            // true; CCDChg fails on the discharge check.
            return !_rxNoPower.IsMatch(n) && !_rxDisCharge.IsMatch(n) && _rxCharge.IsMatch(n);
        }

        /// <summary>放电工步</summary>
        public static bool IsDisCharge(type t)
        {
            string n = t.ToString();
            // The charge pattern is not consulted, so a name matching both, such as CCDChg, is
            // reported as discharge only.
            return !_rxNoPower.IsMatch(n) && _rxDisCharge.IsMatch(n);
        }

        private static string Mode(string n)
        {
            // Combined modes are tested before single ones because "cccv" also contains "cc" and
            // "cv": CCCVChg gives 恒流恒压, while CCDChg only reaches the "cc" test and gives 恒流.
            // Names with no known keyword, such as dsc, give an empty string.
            string l = n.ToLower();
            if (l.Contains("cccv")) return "恒流恒压";
            if (l.Contains("cpcv")) return "恒功率恒压";
            if (l.Contains("cccp")) return "恒流恒功率";
            if (l.Contains("cc") || l.Contains("恒流") || l.Contains("constcurrent")) return "恒流";
            if (l.Contains("cv") || l.Contains("constvoltage")) return "恒压";
            if (l.Contains("cp") || l.Contains("power") || l.Contains("pwr")) return "恒功率";
            if (l.Contains("cr") || l.Contains("resistance")) return "恒阻";
            if (l.Contains("pul")) return "脉冲";
            if (l.Contains("sim")) return "工况模拟";
            return "";
        }

        /// <summary>工步类型的显示名</summary>
        public static string Text(type t)
        {
            // Charge and discharge are decided first, so the keyword tests below only see names
            // that are neither. CCCVChg gives 恒流恒压充电, and dsc gives just 放电 because Mode finds
            // nothing. A name matching none of the tests is returned unchanged.
            string n = t.ToString();
            string l = n.ToLower();
            if (IsCharge(t)) return Mode(n) + "充电";
            if (IsDisCharge(t)) return Mode(n) + "放电";
            // Some words must match the whole lowercased name and others only need to appear in
            // it: "static" here and "end" below need an exact match, while "rest" or "stand" can
            // appear anywhere.
            if (l.Contains("rest") || l.Contains("shelve") || l == "static" || l.Contains("stand") || n == "静置") return "静置";
            if (l.Contains("pause")) return "暂停";
            if (l.Contains("cycle") || l.Contains("loop")) return "循环";
            if (l == "end" || l.Contains("stepend") || l.Contains("typeend") || l.Contains("step_end") || n == "正常结束") return "结束";
            if (l.Contains("sim")) return "工况模拟";
            if (l.Contains("slope") || l.Contains("ramp")) return "斜坡";
            if (l.Contains("pul")) return "脉冲";
            if (l.Contains("ctrl") || l.Contains("control")) return "控制";
            if (l.Contains("jump") || n == "跳转") return "跳转";
            if (l.Contains("ocv")) return "OCV";
            return n;
        }

        /// <summary>工步类型的简写</summary>
        public static string TextShorthand(type t)
        {
            // The Chinese mode from Mode is swapped for an ASCII code, and an empty mode stays
            // empty, so dsc becomes "_DChg". CCDChg gives CC_DChg. A type that is neither charge
            // nor discharge, such as Rest, returns its enum name.
            string m = Mode(t.ToString());
            switch (m)
            {
                case "恒流恒压": m = "CCCV"; break;
                case "恒功率恒压": m = "CPCV"; break;
                case "恒流恒功率": m = "CCCP"; break;
                case "恒流": m = "CC"; break;
                case "恒压": m = "CV"; break;
                case "恒功率": m = "CP"; break;
                case "恒阻": m = "CR"; break;
                case "脉冲": m = "Pulse"; break;
                case "工况模拟": m = "Sim"; break;
            }
            if (IsCharge(t)) return m + "_Chg";
            if (IsDisCharge(t)) return m + "_DChg";
            return t.ToString();
        }

        /// <summary>工步类型名或显示名 → 工步类型, 不认识的为 NONE</summary>
        public static type GetStepType(string text)
        {
            type t;
            // Null becomes empty, which parses as no member and matches no display text of the
            // default list, so it ends as NONE.
            text = (text ?? "").Trim();
            // Enum names are tried before display text and match ignoring case. "静置" therefore
            // returns the member 静置 rather than Rest, and a numeric string such as "5" parses as
            // the value 5.
            if (Enum.TryParse(text, true, out t)) return t;
            // Only the default list is searched by display text: "恒流充电" meets CCChg first and
            // returns it, while a display text produced only by other types is not found.
            foreach (type item in DefaultStepType)
                if (Text(item) == text) return item;
            return type.NONE;
        }

        /// <summary>工步编辑默认列出的工步类型</summary>
        public static readonly List<type> DefaultStepType = new List<type>
        {
            type.CCChg, type.CVChg, type.CCCVChg, type.CPChg, type.CPCVChg, type.CRChg,
            type.CCDChg, type.CVDChg, type.CCCVDChg, type.CPDChg, type.CRDChg,
            type.Rest, type.Pause, type.Cycle, type.Simulation, type.Slope, type.PulseChg, type.PulseDChg, type.End,
        };

        /// <summary>MiniCell352 显示的工步类型</summary>
        public static readonly List<type> DisplayStepTypeMiniCell352 = new List<type>
        {
            type.CCChg, type.CCCVChg, type.CCDChg, type.Rest, type.Cycle, type.End,
        };

        /// <summary>LG 显示的工步类型(代码里没有LG专用的列表: 与默认列表相同)</summary>
        public static readonly List<type> DisplayStepTypeLg = new List<type>(DefaultStepType);

        /// <summary>WX 显示的工步类型</summary>
        public static readonly List<type> DisplayStepTypeWX = new List<type>
        {
            type.CCChg, type.CVChg, type.CCCVChg, type.CCDChg, type.Rest, type.Cycle, type.End,
        };
        /// <summary>
        /// Values are implicit and follow declaration order from NONE = 0. STEP_LOOP and LDCVGraded
        /// take their numbers from their positions here, so inserting or reordering members changes
        /// the step-type numbers written to data records.
        /// </summary>
        public enum type
        {
            // 0: 无工步
            NONE = 0,
            shelve,
            OCVRest,
            CapDeltaV,
            Sim,
            CC_CV_Charge,
            CccvCharge,
            cst,
            vst,
            cvt,
            ocv,
            dsc,
            toct,
            ptdt,
            pot,
            pst,
            ptd,
            toc,
            ptr,
            toe,
            pause,
            pluse,
            SRSP,
            bts_cvt,
            vst_d,
            cvt_d,
            ctrl,
            OCV_NEW,
            sub,
            fol,
            ramp,
            ptrt,
            toet,
            BTS_STEP_CC_CHARGE,
            BTS_STEP_CV_CHARGE,
            BTS_STEP_CP_CHARGE,
            BTS_STEP_SCI_CHARGE,
            BTS_STEP_PWR_OFF_CHARGE,
            BTS_STEP_CHARGE_LIMIT,
            BTS_STEP_CHARGE_PUL,
            BTS_STEP_CC_DISCHARGE,
            BTS_STEP_CP_DISCHARGE,
            BTS_STEP_CYCLE,
            BTS_STEP_END,
            BTS_STEP_LIMIT,
            BTS_STEP_CYCLE_P,
            BTS_STEP_CYCLE_END,
            BTS_STEP_STANDBY,
            BTS_STEP_CUR_BASE,
            cv_dchg,
            cc_dchg,
            sim_dchg,
            cp_dchg,
            cprest,
            cpcv_dchg,
            cccv_dchg,
            cc_chg,
            sim_chg,
            cv_chg,
            crest,
            cp_chg,
            cpcv_chg,
            cccv_chg,
            rest,
            cycle,
            end,
            simStep,
            CN,
            _IV_CC_Dchg,
            _IV_CC_Dchg_DeltaV,
            _IV_CC_Dchg_Rest,
            _IV_DC_DisConStep,
            _IV_DChg,
            _IV_ACR_CC_DChg,
            _IV_ACR_Constant_Power_DChg,
            CCC,
            CCDChgCap,
            ICR,
            ICR1,
            DCIR_DChg,
            CCDChgEnergy,
            PCCDChg,
            PCCDChgEnergy,
            DIALOG,
            step,
            simulate,
            stepRest,
            StepTypeConstCurrent,
            StepTypeDish,
            StepTypeConstVoltage,
            StepTypeRest,
            StepTypeCycle,
            StepTypeEnd,
            StepTypeCCCV,
            StepTypeDischargePower,
            StepTypeChargePower,
            StepTypeDischargeResistance,
            StepTypeChargeResistance,
            StepTypePause,
            StepTypeSim,
            StepTypePCCCV,
            StepTypeDischargeCV,
            StepTypeCCCD,
            StepTypeControl,
            StepTypePulse,
            StepTypeSlope,
            StepTypeChargeConstPowerConstVoltage,
            StepTypeDischargeConstPowerDynVoltage,
            StepTypeChargeConstResistanceConstVoltage,
            StepTypeDischargeConstResistanceDynVoltage,
            StepTypeCyclic_Voltammetry,
            CCChg,
            CPChg,
            CVChg,
            CCCVChg,
            CPCVChg,
            CCDChg,
            CPDChg,
            CVDChg,
            CCCVDChg,
            Rest,
            Pause,
            Simulation,
            Slope,
            End,
            CCCPChg,
            CRChg,
            PulseChg,
            CRDChg,
            PulseDChg,
            CheckCellVolt,
            Contactor,
            CCCharge,
            CCDisCharge,
            CVCharge,
            CCCVCharge,
            CVDisCharge,
            CVBulkCharge,
            TemperatureControl,
            OCV_SHELVECAP,
            PointProbe,
            CC,
            CCCV,
            ChkTra,
            STEP_LAY,
            CC_CHG,
            CC_Dchg,
            CV_CHG,
            Cycle,
            CCCV_Chg,
            CP_Dchg,
            CP_CHG,
            CR_Dchg,
            CR_CHG,
            Pulse,
            SIM,
            PCCCV_CHG,
            CV_DCHG,
            CCCV_DChg,
            Ctrl,
            Follow,
            pulse,
            LOOP,
            CC_CHARGE,
            RECORD,
            ControlHaltAndContinue,
            DC,
            LCC,
            LCV,
            NULL,
            CTRL_STEP,
            各工步开始,
            CC_DChg,
            CC_Chg,
            Dcr,
            Cccv,
            JumpS,
            Control,
            CV_Chg,
            CV_DChg,
            CCCVChgKeithley6,
            Null,
            GotoStepCycCtrl,
            EndCycCtrl,
            JumpOnTemp,
            JumpOnTempFile,
            DchgDCIR,
            ChgDCIR,
            ConvKeithley,
            ConvKeithley6,
            CC_ChgDcir,
            CC_DchgDcir,
            CC_ChgPulse,
            CC_DchgPulse,
            CP_Chg,
            cycleEnd,
            sim,
            CV,
            PULSE,
            SLOPE,
            TYPE_JUMP_STEP,
            TYPE_MUTI_PULSE,
            TYPE_CYCLIC_VOLTAMMETRY,
            TYPE_SLOPE,
            Else,
            END,
            Leave,
            CUSTOM,
            CUSTOMDISCHARGE,
            COUNTER,
            CCCP,
            TYPE_PWR_STATIC,
            eSimpleCycle,
            eBegin,
            静置,
            调压,
            正常结束,
            跳转,
            恒流,
            TempCtrl,
            SetTempChg,
            SetTempDChg,
            chg_cc,
            chg_cccv,
            dchg_cc,
            dchg_cd,
            chg_cp,
            dchg_cp,
            dchg_cv,
            dchg_cr,
            restore,
            bmtrlization,
            engvm,
            chg_cv,
            Static,
            CC_CHG_0,
            CC_Dchg_1,
            DV_DChg,
            StepEnd,
            AuxCtrlStep,
            CCCVDischarge,
            CVDischarge,
            CPCHG,
            CP,
            CR,
            HBDischarge,
            constantResistanceDisCharge_Capacity,
            constantResistanceDisCharge_Voltage,
            hppi,
            DV,
            // 分档工步 (AutoLine 读 NDC 记录的工步类型时比较)
            LDCVGraded,
        }
    }
}
