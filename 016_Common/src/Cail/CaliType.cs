/*
 * Defines the byte codes that identify calibration and precision types and their aliases. Helpers
 * map a code to the quantity the meter must read, to a step type, and to display text.
 * Main-channel codes take their values from CaliTypeAllNum, the codes used when writing KB, so one
 * byte serves both purposes. CaliTypeCommand reuses the same values for tool commands, and
 * CaliSegmParamValue carries one segment's bounds.
 */
using System.Globalization;

namespace Common.Cail
{
    /// <summary>
    /// 校准类型(byCaliType): 主通道 CV/CC/DV/DC/NCV/NDV 的值同 CaliTypeAllNum(写 KB 按它分派),
    /// 其余为精度、线序、辅助、工装与功率类的类型
    /// </summary>
    public static class CaliType
    {
        /// <summary>
        /// These six equal 17 to 22 of CaliTypeAllNum, so casting either way keeps the meaning.
        /// </summary>
        public const byte CV = (byte)CaliTypeAllNum.AIPosVoltCali;
        public const byte CC = (byte)CaliTypeAllNum.AIPosCurrCali;
        public const byte DV = (byte)CaliTypeAllNum.AIPosVoltCali_NO;
        public const byte DC = (byte)CaliTypeAllNum.AIPosCurrCali_NO;
        public const byte NCV = (byte)CaliTypeAllNum.AONegVoltCali;
        public const byte NDV = (byte)CaliTypeAllNum.AONegVoltCali_NO;
        /// <summary>
        /// AuxDV, CaliTemp and the codes from 30 up have no CaliTypeAllNum member.
        /// </summary>
        public const byte AuxDV = 23;
        public const byte CaliTemp = 81;

        /// <summary>
        /// These aliases share values with the main codes, so a switch may list only one name per
        /// value; C# rejects two case labels of equal value.
        /// </summary>
        public const byte TYPE_CV = CV;
        public const byte TYPE_CC = CC;
        public const byte TYPE_CCDC = DC;
        public const byte TYPE_PHASE_VOLTAGE = DV;
        public const byte CHARGE_VOLT = CV;
        public const byte CHARGE_CURR = CC;
        public const byte CC_CURR = CC;
        public const byte CV_CURR = 30;
        public const byte CURR = 31;
        public const byte ACCU_VOLT = 32;
        public const byte CaliVolt = 33;
        public const byte DiffVolt = 34;
        public const byte AUX_DC = 35;
        public const byte VOLT_DC_WIRE_SEQUENCE1 = 50;
        public const byte VOLT_DC_WIRE_SEQUENCE2 = 51;
        // 标准表箱(Cail_Profesional)的类型名: 幅值/偏置即 CV/DV, 交/直流电流即 CC/DC (同值, 写 KB 按 CaliTypeAllNum 分派)
        public const byte Current_DC = DC;
        public const byte Current_AC = CC;
        public const byte AMPLITUDE = CV;
        public const byte Amplitude_Non_Dur_Smp = NCV;
        public const byte IGBT_OFFSET = DV;
        public const byte IGBT_OFFSET_Non_Dur_Smp = NDV;
        public const byte epAuxDV = 60;
        public const byte epWattCV = 61;
        public const byte epWattCC = 62;
        public const byte epWattDV = 63;
        public const byte epWattDC = 64;
        public const byte epPowerDV = 65;

        /// <summary>精度点/校准步的类型</summary>
        public enum eStepType
        {
            CaliCV,
            CaliCC,
            CaliDV,
            CaliDC,
            CaliNCV,
            CaliNDV,
            CaliAuxDV,
            CaliTemper,
            CaliOther,
        }

        /// <summary>万用表要测的量</summary>
        public static CailEnum.MultType GetMultType(byte byCaliType)
        {
            // Only these current codes map to current. Everything else, including CaliTemp and
            // unknown codes, counts as voltage.
            switch (byCaliType)
            {
                case CC:
                case DC:
                case CV_CURR:
                case CURR:
                case AUX_DC:
                case epWattCC:
                case epWattDC:
                    return CailEnum.MultType.current;
                default:
                    return CailEnum.MultType.DV;
            }
        }

        public static eStepType GetType(byte byCaliType)
        {
            // Aliases map like the code they equal. Anything else returns CaliOther.
            switch (byCaliType)
            {
                case CV: return eStepType.CaliCV;
                case CC: return eStepType.CaliCC;
                case DV: return eStepType.CaliDV;
                case DC: return eStepType.CaliDC;
                case NCV: return eStepType.CaliNCV;
                case NDV: return eStepType.CaliNDV;
                case AuxDV: return eStepType.CaliAuxDV;
                case CaliTemp: return eStepType.CaliTemper;
                default: return eStepType.CaliOther;
            }
        }

        public static string Text(eStepType type)
        {
            // Strips every Cali from the enum name: CaliTemper gives Temper and CaliOther gives
            // Other.
            return type.ToString().Replace("Cali", "");
        }

        /// <summary>显示值: 基本单位(V/A/℃)即显示单位</summary>
        public static double byCaliTypeDisplayValue(byte byCaliType, double value)
        {
            return value;
        }

        /// <summary>带单位的显示文本</summary>
        public static string byCaliTypeDisplayValue_Unit(byte byCaliType, double value)
        {
            // Temperature gets ℃, current codes get A, and all others get V. For example, 3.5 with
            // CV formats as 3.5000V with a dot whatever the culture.
            string unit = byCaliType == CaliTemp ? "℃" : (GetMultType(byCaliType) == CailEnum.MultType.current ? "A" : "V");
            return byCaliTypeDisplayValue(byCaliType, value).ToString("0.0000", CultureInfo.InvariantCulture) + unit;
        }
    }

    /// <summary>写 KB 的校准类型: 采样(AI)/输出(AO), _NO 为只写第二组</summary>
    public enum CaliTypeAllNum : byte
    {
        AIPosVoltCali = 17,
        AIPosCurrCali = 18,
        AIPosVoltCali_NO = 19,
        AIPosCurrCali_NO = 20,
        AONegVoltCali = 21,
        AONegVoltCali_NO = 22,
        AOPosVoltCali = 24,
        AOPosVoltCali_NO = 25,
        AOPosVoltDASwitchCali = 26,
    }

    /// <summary>工装命令里的校准类型</summary>
    public enum CaliTypeCommand : byte
    {
        /// <summary>
        /// The first four reuse CaliType codes 17 to 20. The extra ones use 27 to 29.
        /// </summary>
        WCRL_CYDY = CaliType.CV,
        WCRL_CYDL = CaliType.CC,
        YCRL_DCDY = CaliType.DV,
        YCRL_DLDC = CaliType.DC,
        YCRL_DCDY_WAI = 27,
        YCRL_DCDY_WAIDO = 28,
        YCRL_DLDC_WAI = 29,
    }


    /// <summary>校准段参数: 段号(从1起)与段的低点/高点(基本单位)</summary>
    public class CaliSegmParamValue
    {
        /// <summary>
        /// In CaliSystemConfig.CaliSegmGather_1 the same type holds percentages of the range, which
        /// CaliPeriod.GetSegmlistCaliSegmParamValue turns into values.
        /// </summary>
        public int SegmID;
        public double Low;
        public double High;
    }
}
