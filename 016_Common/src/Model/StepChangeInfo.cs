/*
 * Records which protection parameters a save changed. The enums name the section and the
 * parameter, and the Text methods turn them into display strings.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 一次高级保护保存的修改记录(写入操作日志): 哪个设备或全部设备、是否复测保护, 成组保护和容量保护中改了的参数
    /// </summary>
    public class StepChangeInfo
    {
        public bool bRetestPrt;
        public bool bApplyAll;
        public string devID = string.Empty;
        public List<ChangeInfoPrt> listChangeInfoPrtForm = new List<ChangeInfoPrt>();
        public List<ChangeInfoPrt> listChangeInfoPrtCap = new List<ChangeInfoPrt>();

        /// <summary>
        /// 改了参数的保护段(StepAtlPrtItem 的段名); Null: 不属于某个工步段
        /// </summary>
        public enum StepChangeType
        {
            /// <summary>
            /// Apart from Null, the member names equal the section field names of StepAtlPrtItem.
            /// StepAtlPrt.FindDifference parses those field names with Enum.Parse, so renaming
            /// either side makes that parse throw.
            /// </summary>
            Null,
            Whole,
            Safe,
            CCChg,
            CVChg,
            Rest,
            CCDChg,
            CCCVChg,
        }

        /// <summary>
        /// 改了的保护参数(AtlPrtWhole 的参数名)
        /// </summary>
        public enum PrtChangeType
        {
            /// <summary>
            /// StepAtlPrt.FindDifference matches these names with Enum.Parse against the
            /// AtlPrtWhole parameter names. Spelling and case must stay identical.
            /// </summary>
            recordWhenStop,
            recordWhenPrt,
            recordWhenPause,
            recordWhenFinish,
            RecordIntervalWhenStop,
            RecordIntervalWhenPrt,
            RecordIntervalWhenPause,
            RecordIntervalWhenFinish,
            WholeStopAndPrt,
            prtDeviationVoltH,
            PrtDeviationVoltL,
            prtVoltL,
            prtCurrL,
            PrtDeviationCurrL,
            prtDeviationCurrH,
            prtCurrH,
            prtVoltH,
            auxPrtTempH,
            chg_time,
            prtAtlVoltH,
            prtAtlVoltL,
            prtVoltDrop,
            prtCurrRise,
            prtVoltUpperFree,
            firstRestVoltL,
            auxPrtVoltUpperFree,
            auxPrtTempUpperFree,
            pressureLeakageRate,
            prtPressureH,
            prtPressureL,
            prtPressureHSigned,
            cutoffVoltBeginStep,
            prtVoltAbs,
        }

        public static string Text(StepChangeType t)
        {
            // Returns the member name itself.
            return t.ToString();
        }

        /// <summary>
        /// 保护类型的显示文本(各启动模式同名)
        /// </summary>
        public static string Text(PrtChangeType t, SystemSet.StartMode mode)
        {
            // The mode does not change the result; the member name is returned.
            return t.ToString();
        }
    }
}
