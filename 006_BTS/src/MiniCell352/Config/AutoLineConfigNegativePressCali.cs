/*
 * Declares the negative-pressure calibration group: its only work is passing
 * AutoLineConfigFieldsPage a heading and seven setting names for pressure limits, continuation,
 * lock and press timing.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 负压校准
    /// </summary>
    public class AutoLineConfigNegativePressCali : AutoLineConfigFieldsPage
    {
        public AutoLineConfigNegativePressCali()
            : base("负压校准",
                "NegativePressureSetMax",
                "NegativePressureSetMin",
                "bNegativePressureContinue",
                "NegativeCCLock",
                "NPPressOpenTime",
                "NPPressPressTime",
                "NPPressurePreserving")
        {
        }
    }
}
