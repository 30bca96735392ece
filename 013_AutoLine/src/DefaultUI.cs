/*
 * Both members are compile-time constants, so their values are fixed into callers when they are
 * built.
 */
using Common;

namespace AutoLine
{
    /// <summary>
    /// 导出时使用的默认显示单位 (界面单位)
    /// </summary>
    public static class DefaultUI
    {
        public const Unit.UnitIndex Volt = Unit.UnitIndex.UI_V;
        public const Unit.UnitIndex Current = Unit.UnitIndex.UI_A;
    }
}
