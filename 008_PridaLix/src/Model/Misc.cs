/*
 * Converts between the text the step grid shows and the numbers a step stores, and gives display
 * names for the editor's enums and built-in variables. ChangeToValue parses grid text by unit: a
 * colon time becomes microseconds, and other units are divided by UnitScale. ChangeToString
 * reverses it, and CheckTimeStyle chains the two to normalize a time cell. The number checks are
 * regex tests on trimmed text that reject null and empty. The parse helpers read with the
 * invariant culture, so a comma decimal separator never parses. All members are static, and the
 * only stored data is the BTS_vcUnit table.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PridaLix
{
    /// <summary>
    /// 公共函数: names and units of the editor's enums, number checks and the unit conversion
    /// between what the grid shows and what a step stores (time in microseconds, the other
    /// quantities in their base unit).
    /// </summary>
    public static class Misc
    {
        /// <summary>display unit of the step-parameter kinds, by index (3: time)</summary>
        public static EnumUnitType[] BTS_vcUnit = new EnumUnitType[]
        {
            EnumUnitType.eUnit_Volt, EnumUnitType.eUnit_Curr, EnumUnitType.eUnit_Power, EnumUnitType.eUnit_Time,
            EnumUnitType.eUnit_Cap, EnumUnitType.eUnit_Eng, EnumUnitType.eUnit_IR, EnumUnitType.eUnit_Tempture,
        };

        #region 数字检查
        /// <summary>
        /// Accepts only unsigned decimals with digits on both sides of any point. "12" and "1.5"
        /// pass; ".5", "5.", "-1" and "1e3" fail. Spaces around the text are trimmed away first.
        /// </summary>
        public static bool IsNumber(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            return Regex.IsMatch(str.Trim(), @"^\d+(\.\d+)?$");
        }

        /// <summary>a number that may carry a sign: "-1.5", "+2", "3"</summary>
        public static bool IsMinusNumber(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            // Same shape as IsNumber with one optional sign. A space between the sign and the
            // digits fails.
            return Regex.IsMatch(str.Trim(), @"^[-+]?\d+(\.\d+)?$");
        }

        public static bool IsIntegerNum(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            // Digits only, so "-3" and "3.0" fail. The pattern has no length limit, so a string
            // that passes can still be too large for an int when parsed.
            return Regex.IsMatch(str.Trim(), @"^\d+$");
        }

        /// <summary>hex digits of any length, with or without 0x</summary>
        public static bool IsHexNumNonLen(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            string s = str.Trim();
            // Only one leading 0x or 0X is removed, after trimming. "0x" on its own leaves empty
            // text, which the + in the pattern rejects.
            if (s.StartsWith("0x") || s.StartsWith("0X")) s = s.Substring(2);
            return Regex.IsMatch(s, "^[0-9a-fA-F]+$");
        }

        /// <summary>hex bytes: an even number of hex digits</summary>
        public static bool IsHexNum2Len(string str)
        {
            // The length test removes every "0x" and "0X", but IsHexNumNonLen has already rejected
            // any x after the prefix, so only the prefix can be removed. "0x1A2" has three digits
            // and fails; "0xA1B2" has four and passes.
            return IsHexNumNonLen(str) && (str.Trim().Replace("0x", "").Replace("0X", "").Length % 2 == 0);
        }
        #endregion

        #region 浮点字符串
        /// <summary>"1.500" gives "1.5", "2.000" gives "2"</summary>
        public static string TrimFloatStr(ref string str)
        {
            // Trimming runs only on text with a point and no exponent, so "100" keeps its zeros
            // and "1.0E+10" is left untouched. The method both rewrites the ref argument and
            // returns it.
            if (str != null && str.Contains(".") && !str.Contains("E") && !str.Contains("e"))
            {
                str = str.TrimEnd('0');
                if (str.EndsWith(".")) str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

        /// <summary>keeps nDigits decimals: (2, "1.23456") gives "1.23"</summary>
        public static void TrimFloatStrToSignificant(int nDigits, ref string str)
        {
            double d;
            // Text that does not parse (null, empty, a comma decimal) is left as it was. The
            // rounding is to nDigits places after the point, whatever the size of the number: (2,
            // "1234.5678") gives "1234.57". Math.Round rounds halves to even, so (1, "0.25") gives
            // "0.2". nDigits must lie in 0..15, or Math.Round throws.
            if (double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                str = Math.Round(d, nDigits).ToString("F" + nDigits, CultureInfo.InvariantCulture);
                TrimFloatStr(ref str);
            }
        }
        #endregion

        #region 单位换算
        private static bool IsTimeUnit(EnumUnitType eUnit)
        {
            // These three are the only units that ChangeToValue and ChangeToString treat as time.
            // eUnit_PassTimeSec and eUnit_PassTimeMsec are not among them, so they go through
            // UnitScale as plain numbers.
            return eUnit == EnumUnitType.eUnit_Time || eUnit == EnumUnitType.eUnit_Time_HMSMillS
                || eUnit == EnumUnitType.eUnit_Time_MicrS;
        }

        /// <summary>
        /// text of the grid to the stored value: a time ("h:m:s.ms", "m:s" or seconds) becomes
        /// microseconds, capacity and energy (mAh, mWh) are stored times 3600 as the editor shows
        /// them divided by 3600, mV becomes V, the rest is the number itself
        /// </summary>
        public static double ChangeToValue(string strValue, EnumUnitType eUnit)
        {
            // Null text stores 0, and so does any part that ParseDouble cannot read.
            if (strValue == null) return 0;
            string str = strValue.Trim();
            if (IsTimeUnit(eUnit))
            {
                // Microsecond units take the number as typed: no colons are split and no rounding
                // is done.
                if (eUnit == EnumUnitType.eUnit_Time_MicrS)
                    return ParseDouble(str);
                string[] parts = str.Split(':');
                double dSec = 0;
                // Each further colon part multiplies the total by 60, so the last part is seconds
                // and the ones before it are minutes and hours. "1:02:03.5" gives (1*60 + 2)*60 +
                // 3.5 = 3723.5 s, which is stored as 3723500000. A plain "90" is 90 s. An
                // unreadable part counts as 0, so "1:ab" gives 60 s.
                foreach (string p in parts)
                    dSec = dSec * 60 + ParseDouble(p);
                // Rounded to a whole microsecond, so the stored time is always an integral count.
                return Math.Round(dSec * 1000000.0);
            }
            // Worked through UnitScale: for eUnit_Cap_mAh, "1500" stores 1.5. For eUnit_Cap, "1"
            // stores 3600, that is 1 divided by 1/3600. Any unit UnitScale does not list stores
            // the number unchanged.
            return ParseDouble(str) / UnitScale(eUnit);
        }

        /// <summary>the stored value as the grid shows it; inverse of ChangeToValue</summary>
        public static string ChangeToString(double dValue, EnumUnitType eUnit)
        {
            // Integer division splits the microsecond count. 3723500000 gives lSec 3723 and lMs
            // 500, shown as "01:02:03.500". Anything below a millisecond is cut, not rounded.
            // Hours do not wrap at 24, so 90000 s shows as "25:00:00.000".
            if (IsTimeUnit(eUnit))
            {
                // Microseconds are shown as the raw number in the invariant culture, with no colon
                // form and no scale.
                if (eUnit == EnumUnitType.eUnit_Time_MicrS)
                    return dValue.ToString(CultureInfo.InvariantCulture);
                long lMicro = (long)Math.Round(dValue);
                long lMs = (lMicro / 1000) % 1000;
                long lSec = lMicro / 1000000;
                return string.Format("{0:d2}:{1:d2}:{2:d2}.{3:d3}", lSec / 3600, (lSec / 60) % 60, lSec % 60, lMs);
            }
            // Other units are multiplied back by UnitScale and shown with at most six decimals.
            // 1.5 for eUnit_Cap_mAh shows as "1500", and 3600 for eUnit_Cap shows as "1".
            string str = (dValue * UnitScale(eUnit)).ToString("0.######", CultureInfo.InvariantCulture);
            return TrimFloatStr(ref str);
        }

        /// <summary>
        /// The factor between grid text and stored value is stored = shown / factor. mAh and mV are
        /// divided by 1000. Ah and Wh are divided by 1/3600, so they are stored times 3600. Every
        /// other unit uses 1.
        /// </summary>
        private static double UnitScale(EnumUnitType eUnit)
        {
            switch (eUnit)
            {
                case EnumUnitType.eUnit_Cap_mAh:
                case EnumUnitType.eUnit_VoltC:
                    return 1000.0;
                case EnumUnitType.eUnit_Cap:
                case EnumUnitType.eUnit_Eng:
                    return 1 / 3600.0;
                default:
                    return 1.0;
            }
        }

        private static double ParseDouble(string str)
        {
            double d;
            // NumberStyles.Float allows a sign, an exponent and surrounding spaces, but no
            // thousands separator. With the invariant culture, "1.5" reads the same on every
            // system locale. Unreadable text yields 0 rather than an error.
            if (double.TryParse(str.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        /// <summary>makes "1:2:3" into "01:02:03.000"; a plain number of seconds stays seconds</summary>
        public static void CheckTimeStyle(ref string strValue)
        {
            // A round trip through microseconds. "1:2:3" becomes 3723000000 and then
            // "01:02:03.000". "90" becomes "00:01:30.000". Null or unreadable text becomes
            // "00:00:00.000".
            double dMicro = ChangeToValue(strValue, EnumUnitType.eUnit_Time_HMSMillS);
            strValue = ChangeToString(dMicro, EnumUnitType.eUnit_Time_HMSMillS);
        }

        public static string EnumUnitTypeToUnitStr(EnumUnitType eUnit)
        {
            // Several kinds share one symbol, for example eUnit_Volt and eUnit_CellVolt both give
            // "V". Any kind not listed gives empty text, which UnitStrWithTag turns into no
            // brackets at all.
            switch (eUnit)
            {
                case EnumUnitType.eUnit_Volt: case EnumUnitType.eUnit_CellVolt: return "V";
                case EnumUnitType.eUnit_VoltC: return "mV";
                case EnumUnitType.eUnit_Curr: case EnumUnitType.eUnit_Ampere: return "A";
                case EnumUnitType.eUnit_Power: return "W";
                case EnumUnitType.eUnit_Cap: case EnumUnitType.eUnit_AH: case EnumUnitType.eUnit_Ampere_Hour: return "Ah";
                case EnumUnitType.eUnit_Cap_mAh: return "mAh";
                case EnumUnitType.eUnit_Eng: case EnumUnitType.eUnit_WH: return "Wh";
                case EnumUnitType.eUnit_IR: case EnumUnitType.eUnit_Resistance: return "mΩ";
                case EnumUnitType.eUnit_Tempture: case EnumUnitType.eUnit_TemperatureC: return "℃";
                case EnumUnitType.eUnit_Time: case EnumUnitType.eUnit_PassTimeSec: return "s";
                case EnumUnitType.eUnit_PassTimeMsec: return "ms";
                case EnumUnitType.eUnit_Time_MicrS: return "us";
                case EnumUnitType.eUnit_Time_HMSMillS: return "hh:mm:ss.ms";
                case EnumUnitType.eUnit_RateStatic: case EnumUnitType.eUnit_RateDynamic: return "C";
                case EnumUnitType.eUnit_RSOC: case EnumUnitType.eUnit_ASOC: case EnumUnitType.eUnit_Fading: return "%";
                default: return "";
            }
        }

        /// <summary>the unit in brackets: "(V)"; empty for none</summary>
        public static string UnitStrWithTag(EnumUnitType eUnit)
        {
            string str = EnumUnitTypeToUnitStr(eUnit);
            return str == "" ? "" : "(" + str + ")";
        }

        public static string EnumUnitTypeToStr(EnumUnitType eUnit)
        {
            // Unlisted kinds fall back to the member name without "eUnit_", so eUnit_Cap_mAh gives
            // "Cap_mAh". A number that names no member comes out as its digits.
            switch (eUnit)
            {
                case EnumUnitType.eUnit_Volt: return "Voltage";
                case EnumUnitType.eUnit_Curr: return "Current";
                case EnumUnitType.eUnit_Power: return "Power";
                case EnumUnitType.eUnit_Cap: return "Capacity";
                case EnumUnitType.eUnit_Eng: return "Energy";
                case EnumUnitType.eUnit_IR: return "Resistance";
                case EnumUnitType.eUnit_Tempture: return "Temperature";
                case EnumUnitType.eUnit_Time: return "Time";
                case EnumUnitType.eUnit_RateStatic: return "Rate";
                case EnumUnitType.eUnit_RateDynamic: return "DynamicRate";
                case EnumUnitType.eUnit_CycleID: return "CycleStart";
                case EnumUnitType.eUnit_CycleEnd: return "CycleCount";
                case EnumUnitType.eUnit_Fading: return "Fading";
                case EnumUnitType.eUnit_OtherVar: return "Variable";
                case EnumUnitType.eUnit_None: return "None";
                default: return eUnit.ToString().Replace("eUnit_", "");
            }
        }
        #endregion

        #region 枚举名称
        public static string EnumStepTypeToStr(EnumStepType eStep)
        {
            // Several display names differ from the member names: stConstom shows as "Custom",
            // stMeasureRes as "DCR", stStop as "End", and stCondition and stConditionAdd as "If"
            // and "IfAnd".
            switch (eStep)
            {
                case EnumStepType.stRest: return "Rest";
                case EnumStepType.stChgCurr: return "CC_Chg";
                case EnumStepType.stDChgCurr: return "CC_DChg";
                case EnumStepType.stChgVolt: return "CV_Chg";
                case EnumStepType.stDChgVolt: return "CV_DChg";
                case EnumStepType.stChgCurrVolt: return "CCCV_Chg";
                case EnumStepType.stDChgCurrVolt: return "CCCV_DChg";
                case EnumStepType.stChgPower: return "CP_Chg";
                case EnumStepType.stDChgPower: return "CP_DChg";
                case EnumStepType.stChgPowerVolt: return "CPCV_Chg";
                case EnumStepType.stDChgPowerVolt: return "CPCV_DChg";
                case EnumStepType.stChgRes: return "CR_Chg";
                case EnumStepType.stDChgRes: return "CR_DChg";
                case EnumStepType.stPulse: return "Pulse";
                case EnumStepType.stSim: return "Simulation";
                case EnumStepType.stCycle: return "Cycle";
                case EnumStepType.stCondition: return "If";
                case EnumStepType.stConditionAdd: return "IfAnd";
                case EnumStepType.stConstom: return "Custom";
                case EnumStepType.stMeasureRes: return "DCR";
                case EnumStepType.stPause: return "Pause";
                case EnumStepType.stStop: return "End";
                case EnumStepType.stPCCCV: return "PCCCV";
                case EnumStepType.stLCCV: return "LCCV";
                case EnumStepType.stLCCCCV: return "LCCCCV";
                default: return "Undefined";
            }
        }

        public static bool IsChgStep(EnumStepType eStep)
        {
            return eStep == EnumStepType.stChgCurr || eStep == EnumStepType.stChgVolt || eStep == EnumStepType.stChgCurrVolt
                || eStep == EnumStepType.stChgPower || eStep == EnumStepType.stChgPowerVolt || eStep == EnumStepType.stChgRes
                || eStep == EnumStepType.stPCCCV || eStep == EnumStepType.stLCCV || eStep == EnumStepType.stLCCCCV;
        }

        public static bool IsDChgStep(EnumStepType eStep)
        {
            // Together the two tests do not cover every kind. Rest, pulse, simulation, cycle,
            // condition, custom, DCR, pause, stop and undefined steps give false from both.
            return eStep == EnumStepType.stDChgCurr || eStep == EnumStepType.stDChgVolt || eStep == EnumStepType.stDChgCurrVolt
                || eStep == EnumStepType.stDChgPower || eStep == EnumStepType.stDChgPowerVolt || eStep == EnumStepType.stDChgRes;
        }

        public static string EnumCndStepOpToStr(EnumCndStep_Operator eOp)
        {
            switch (eOp)
            {
                case EnumCndStep_Operator.CMP_LARGE: return ">";
                case EnumCndStep_Operator.CMP_LARGE_EQUEL: return ">=";
                case EnumCndStep_Operator.CMP_LESS: return "<";
                case EnumCndStep_Operator.CMP_LESS_EQUEL: return "<=";
                case EnumCndStep_Operator.CMP_EQUEL: return "==";
                default: return "";
            }
        }

        public static string EnumCndStepJumpTypeToStr(TagCondActType eAct)
        {
            switch (eAct)
            {
                case TagCondActType.ENUM_COND_ACT_NEXT_STEP: return "Next";
                case TagCondActType.ENUM_COND_ACT_JUMP: return "Jump";
                case TagCondActType.ENUM_COND_ACT_STOP: return "Stop";
                case TagCondActType.ENUM_COND_ACT_SUSPEND: return "Pause";
                case TagCondActType.ENUM_COND_ACT_PROTECT: return "Protect";
                case TagCondActType.ENUM_COND_ACT_COMPLETE: return "Complete";
                case TagCondActType.ENUM_COND_ACT_GET_CAP: return "GetCap";
                case TagCondActType.ENUM_COND_ACT_AND: return "And";
                default: return "";
            }
        }

        public static string EnumBarcodeToStr(EnumBarcode eBarcode)
        {
            // Any value other than eBarcode_Tray shows as "Barcode", an undefined one included.
            return eBarcode == EnumBarcode.eBarcode_Tray ? "TrayBarcode" : "Barcode";
        }

        public static string EnumChlStateToStr(EnumChlState eState)
        {
            // The text comes from the member name, so renaming an EnumChlState member changes what
            // is shown. A number that names no member shows as its digits.
            return eState.ToString().Replace("eChlState_", "");
        }

        public static string EnumVarValueTypeToStr(TagValueType eType)
        {
            // Each listed case returns the same text the default's prefix stripping would give, so
            // only unlisted types depend on the default.
            switch (eType)
            {
                case TagValueType.eValue_u8: return "u8";
                case TagValueType.eValue_u16: return "u16";
                case TagValueType.eValue_s16: return "s16";
                case TagValueType.eValue_u32: return "u32";
                case TagValueType.eValue_s32: return "s32";
                case TagValueType.eValue_u64: return "u64";
                case TagValueType.eValue_double: return "double";
                case TagValueType.eValue_float: return "float";
                case TagValueType.eValue_u32u32: return "u32u32";
                default: return eType.ToString().Replace("eValue_", "");
            }
        }

        /// <summary>byte size of a value of the type (a record field)</summary>
        public static int gGetVarSizeByValueType(TagValueType eType)
        {
            // Any type not named here counts as four bytes, a new or undefined one included.
            switch (eType)
            {
                case TagValueType.eValue_u8: return 1;
                case TagValueType.eValue_u16: case TagValueType.eValue_s16: return 2;
                case TagValueType.eValue_u64: case TagValueType.eValue_double: case TagValueType.eValue_u32u32: case TagValueType.eValue_D: return 8;
                case TagValueType.eValue_sz16: return 16;
                case TagValueType.eValue_sz32: return 32;
                case TagValueType.eValue_sz64: return 64;
                default: return 4;
            }
        }

        public static string EnumInterMediateVarTypeToEStr(EnumeInterMediateVarType eType)
        {
            // The number is padded to at least two digits: 3 gives "InterMediateVar03" and 12
            // gives "InterMediateVar12".
            return "InterMediateVar" + ((int)eType).ToString("d2");
        }
        #endregion

        #region 自定义函数
        /// <summary>"Abs" gives eFun_Abs; an unknown name gives eFun_Invld</summary>
        public static EnumConstomFun StrToEnumConstomFun(string strFun)
        {
            // Everything from the first "(" on is cut, so "max(a,b)" looks up "max". The compare
            // ignores case, so it matches eFun_Max. Null counts as empty text.
            string str = (strFun ?? "").Trim();
            int nPos = str.IndexOf('(');
            if (nPos >= 0) str = str.Substring(0, nPos);
            foreach (EnumConstomFun e in Enum.GetValues(typeof(EnumConstomFun)))
            {
                if (string.Compare(e.ToString().Replace("eFun_", ""), str, true) == 0)
                    return e;
            }
            return EnumConstomFun.eFun_Invld;
        }

        /// <summary>the call pattern inserted into an expression: "Abs(x)", "Max(x,y)"</summary>
        public static string EnumConstomFunToModeStr(EnumConstomFun eFun)
        {
            string strName = eFun.ToString().Replace("eFun_", "");
            // The pattern carries the argument count. Random takes none, the six functions listed
            // next take two, Max, Min and Avg take a list, and every other function takes one.
            // eFun_Invld gives empty text, so nothing is inserted.
            switch (eFun)
            {
                case EnumConstomFun.eFun_Invld: return "";
                case EnumConstomFun.eFun_Random: return strName + "()";
                case EnumConstomFun.eFun_Pow: case EnumConstomFun.eFun_Intpow: case EnumConstomFun.eFun_Logn:
                case EnumConstomFun.eFun_Mod: case EnumConstomFun.eFun_Andbw: case EnumConstomFun.eFun_Orbw:
                    return strName + "(x,y)";
                case EnumConstomFun.eFun_Max: case EnumConstomFun.eFun_Min: case EnumConstomFun.eFun_Avg:
                    return strName + "(x,y,...)";
                default: return strName + "(x)";
            }
        }
        #endregion

        #region 内置变量
        /// <summary>"fVoltage" for eID_Certain_fVoltage</summary>
        public static string CertainVarNameToEStr(TagID_Certain eID)
        {
            // An ID that is not a defined TagID_Certain member is treated as an aux-channel ID and
            // named by AuxVarNameToStr.
            if (!Enum.IsDefined(typeof(TagID_Certain), eID))
                return AuxVarNameToStr((uint)eID);
            // Cuts the fixed "eID_Certain_" prefix; StripTypePrefix then removes the type letters.
            string str = eID.ToString().Substring("eID_Certain_".Length);
            string strName = StripTypePrefix(str);
            // fRunTimer/sRunTimer and fFlowTimer/sFlowTimer: the float copy keeps its prefix
            if (str.StartsWith("f") && Enum.IsDefined(typeof(TagID_Certain), "eID_Certain_s" + strName))
                return str;
            return strName;
        }

        /// <summary>the name without its type letters: "fVoltage" gives "Voltage", "anCycleStack2" "CycleStack2"</summary>
        private static string StripTypePrefix(string str)
        {
            // "an" or "as" is removed only when a capital follows, so "asAuxVolt1" gives
            // "AuxVolt1", while a word merely starting with those letters stays whole.
            if ((str.StartsWith("an") || str.StartsWith("as")) && str.Length > 2 && char.IsUpper(str[2]))
                return str.Substring(2);
            // A single f, n or s goes by the same capital test, so "sRunTimer" gives "RunTimer".
            // Names with no such prefix pass through unchanged.
            if (str.Length > 1 && char.IsUpper(str[1]) && "fns".IndexOf(str[0]) >= 0)
                return str.Substring(1);
            return str;
        }

        public static string CertainVarCommentToEStr(TagID_Certain eID)
        {
            if (!Enum.IsDefined(typeof(TagID_Certain), eID))
                return AuxVarNameToStr((uint)eID);
            string str = StripTypePrefix(eID.ToString().Substring("eID_Certain_".Length));
            // Puts a space before each capital that follows a lower-case letter or a digit.
            // "RunTimer" gives "Run Timer" and "CycleStack2" gives "Cycle Stack2", while a run of
            // capitals such as "IR" stays together.
            return Regex.Replace(str, "(?<=[a-z0-9])(?=[A-Z])", " ");
        }

        public static TagValueType CertainVarGetValueType(TagID_Certain eID)
        {
            // The value type sits in bits 20..23 of the ID, so an ID of 0x01300000 gives type 3.
            // Every ID yields a number here, whether or not it names a TagValueType member.
            return (TagValueType)(((uint)eID & 0x00F00000) >> 20);
        }

        public static uint CertainVarGetUnit(TagID_Certain eID)
        {
            // The unit comes from the display name, and the first matching substring wins, so the
            // order of the tests matters. "Energy" is tested before "Cap". A name holding both
            // "Volt" and "Time" counts as voltage. The tests are case sensitive. Aux names take
            // part too: "AuxTemp_1" matches "Temp", and "AuxOther_1" gives eUnit_None.
            string str = CertainVarNameToEStr(eID);
            if (str.Contains("Volt")) return (uint)EnumUnitType.eUnit_Volt;
            if (str.Contains("Curr")) return (uint)EnumUnitType.eUnit_Curr;
            if (str.Contains("Power")) return (uint)EnumUnitType.eUnit_Power;
            if (str.Contains("Energy")) return (uint)EnumUnitType.eUnit_Eng;
            if (str.Contains("Cap")) return (uint)EnumUnitType.eUnit_Cap;
            if (str.Contains("Temp")) return (uint)EnumUnitType.eUnit_Tempture;
            if (str.Contains("IR") || str.Contains("Res")) return (uint)EnumUnitType.eUnit_IR;
            if (str.Contains("Timer") || str.Contains("Time")) return (uint)EnumUnitType.eUnit_Time;
            return (uint)EnumUnitType.eUnit_None;
        }

        /// <summary>
        /// name of an aux-channel variable: the IDs run in threes from 0x1700048 (volt, temp,
        /// third value), so 0x1700048 is "AuxVolt_1", 0x1700049 "AuxTemp_1", 0x170004B "AuxVolt_2"
        /// </summary>
        public static string AuxVarNameToStr(uint dwVarID)
        {
            uint dwBase = (uint)AuxVoltID.eID_Certain_asAuxVolt1;
            // An ID below the first aux voltage ID is not treated as aux. It shows as "Aux_"
            // followed by eight hex digits.
            if (dwVarID < dwBase) return "Aux_" + dwVarID.ToString("X8");
            uint n = dwVarID - dwBase;
            // The channel index counts groups of eAuxParamNum IDs, starting from 1. Slot 0 of a
            // group is voltage, slot 1 is temperature, and every further slot is "AuxOther".
            uint nIndex = n / (uint)AuxParamNum.eAuxParamNum + 1;
            switch (n % (uint)AuxParamNum.eAuxParamNum)
            {
                case 0: return "AuxVolt_" + nIndex;
                case 1: return "AuxTemp_" + nIndex;
                default: return "AuxOther_" + nIndex;
            }
        }
        #endregion

        #region 时间
        private static DateTime MicroToDate(ulong u64Micro)
        {
            // The count is microseconds since the Unix epoch, and multiplying by 10 gives .NET
            // ticks of 100 ns. The base DateTime has Kind Unspecified, so ToLocalTime treats it as
            // UTC and shifts it into the machine's zone.
            return new DateTime(1970, 1, 1).AddTicks((long)(u64Micro * 10)).ToLocalTime();
        }

        public static string UInt64MicroSecondsToStrTimeNoMS(ulong u64Micro)
        {
            return MicroToDate(u64Micro).ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string UInt64MicroSecondsToStrMacorDate(ulong u64Micro)
        {
            // Eight digits with no separators: year, month, day, taken in local time.
            return MicroToDate(u64Micro).ToString("yyyyMMdd");
        }

        public static string UInt64MicroSecondsToStrMacorTime(ulong u64Micro)
        {
            // Six digits with no separators on a 24-hour clock, so 14:05:09 gives "140509".
            return MicroToDate(u64Micro).ToString("HHmmss");
        }
        #endregion
    }
}
