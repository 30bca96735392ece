/*
 * Maps leak-rate steps to text and back: Text gives the enum member name and TextToProgress parses
 * it, so a value written with Text reads back as the same step.
 */
using System;

namespace Interface.LeakRate
{
    /// <summary>
    /// 测漏(及测堵)流程的步骤. Text 的结果写进 LeakRateData.csv 和步骤列表, TextToProgress 由它读回
    /// </summary>
    public static class LeakRateProgress
    {
        public enum Progress
        {
            UnDefine,
            Idle,
            Start,
            CloseBed,
            Vacuum,
            SteadyPressure,
            CloseHighVacuum,
            PressureMaintainingDelay,
            PressureMaintaining,
            Finish,
        }

        public static string Text(Progress p)
        {
            return p.ToString();
        }

        /// <summary>
        /// Text 的反向; 认不出的文本为 UnDefine
        /// </summary>
        public static Progress TextToProgress(string text)
        {
            Progress p;
            // Parsing trims spaces and is case-sensitive, and IsDefined rejects bare numbers: "
            // Vacuum " gives Vacuum, while "vacuum" or "99" gives UnDefine.
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out p) && Enum.IsDefined(typeof(Progress), p))
                return p;
            return Progress.UnDefine;
        }
    }
}
