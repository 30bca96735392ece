/*
 * Maps a step type to the single-digit code used in exports. It matches on the upper-cased enum
 * name, so the order of the tests decides overlapping names.
 */
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 导出 (DBF 等) 用的主工步类型代码: 0-搁置, 1-CCCV充电, 2-静置, 3-CC放电, 4-CV,
        /// 5-维护 (其余工步), 6-恒功率充电, 7-恒功率放电
        /// </summary>
        private string GetStepType(StepType.type type)
        {
            string name = type.ToString().ToUpper();
            // OCVREST is tested here so that it becomes 0 before the REST test below could make it
            // 2.
            if (name.Contains("SHELVE") || name == "OCVREST")
            {
                return "0";
            }
            if (name.Contains("REST") || name == "PAUSE")
            {
                return "2";
            }
            bool bCharge = StepType.IsCharge(type);
            bool bDisCharge = StepType.IsDisCharge(type);
            // A CP step that is neither charge nor discharge drops through to the tests below.
            if (name.Contains("CP"))
            {
                if (bCharge)
                {
                    return "6";
                }
                if (bDisCharge)
                {
                    return "7";
                }
            }
            // CCCV names are excluded here so a CCCV charge gets code 1, not 4.
            if (name.Contains("CV") && !name.Contains("CCCV"))
            {
                return "4";
            }
            if (bCharge)
            {
                return "1";
            }
            if (bDisCharge)
            {
                return "3";
            }
            // Anything left that is not charge or discharge becomes 5.
            return "5";
        }
    }
}
