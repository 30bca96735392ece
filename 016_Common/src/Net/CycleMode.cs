/*
 * Enumeration of cycle-counting modes with implicit sequential values, starting at Default = 0,
 * each member one greater than the one before it.
 */
namespace Common.Nda.Curve
{
    /// <summary>
    /// 循环统计方式(SysCycleMode.CycleMode): 按什么把工步归成一个循环.
    /// Default 为缺省值(0); 其余按调用处出现的顺序
    /// </summary>
    public enum CycleMode
    {
        /// <summary>
        /// Values follow declaration order, so inserting or moving a member renumbers all later
        /// members.
        /// </summary>
        Default = 0,
        CC_DC,
        DC_CC,
        Range,
        DefaultCycle,
        DChgCurr,
        CurrDChg,
        ByDefault,
        ByCharDischarg,
        ByDischargCharg,
        None,
        CycleOnly,
        Cycle,
        step,
        TakeFirst,
        charge,
        CurrMode,
        Accumulative,
        Standard,
        ICC,
        CycleMode_none,
        Unknow,
        StepID,
        CycleMode_DsaCtrlOrPerRestCFC,
        循环模式,
        Custom,
        SimpleCyc,
        CycleMode_CCDC,
        CycleMode_DCCC,
        CycleMode_UNKNOWN,
        CYCLE_MODE_WORK,
        Simple,
        否,
    }
}
