/*
 * Declares the supercapacitor group, passing AutoLineConfigFieldsPage a heading and eight names:
 * two step names, lower and upper factors with their formula switches, a magnification and a
 * dynamic-limit switch.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 超级电容参数
    /// </summary>
    public class AutoLineConfigSupCap : AutoLineConfigFieldsPage
    {
        public AutoLineConfigSupCap()
            : base("超级电容参数",
                "CapStep",
                "NCapStep",
                "CapLowerFactor",
                "CapUpperFactor",
                "IsCapLowerFormula",
                "IsCapUpperFormula",
                "CapMagnification",
                "IsDynamicCapLimit")
        {
        }
    }
}
