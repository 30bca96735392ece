/*
 * Leak-check page with fifteen names in one scrolling table. Each text row must convert to its
 * property's type before confirmation, and a failing row takes focus while the page title and name
 * are shown.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 检漏配置
    /// </summary>
    public class AutoLineConfigLeakRate : AutoLineConfigFieldsPage
    {
        public AutoLineConfigLeakRate()
            : base("检漏配置",
                "LeakRateValue",
                "LeakRatePressH",
                "LeakRatePressL",
                "LeakRateVacuumValue",
                "LeakRateVacuumTime",
                "LeakRateSteadyTime",
                "LeakRateMaintainTime",
                "LeakRateDelayTime",
                "NPLeakRatePressH",
                "NPLeakRatePressL",
                "NPLeakTime",
                "NPLeakValue",
                "IsLeakNgLock",
                "IsLeakNgLockCount",
                "IsLeakNoAllowOperaVacuum")
        {
        }
    }
}
