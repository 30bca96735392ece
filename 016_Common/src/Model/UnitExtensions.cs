/*
 * Extension methods that pass a value and a unit index straight to SystemUnit, so conversions read
 * as value.ToDisplayValue(index) and always return double.
 */
namespace Common
{
    /// <summary>
    /// 数值的单位换算 (写成数值上的方法): 基本单位的值 → 某单位下的值
    /// </summary>
    public static class UnitExtensions
    {
        public static double ToDisplayValue(this double value, Unit.UnitIndex index)
        {
            return SystemUnit.ToDisplayValue(value, index);
        }

        public static double ToDisplayValue(this float value, Unit.UnitIndex index)
        {
            return SystemUnit.ToDisplayValue(value, index);
        }

        /// <summary>某单位下的值 → 基本单位的值</summary>
        public static double ToBaseValue(this float value, Unit.UnitIndex index)
        {
            // Only a float overload exists here, so a double receiver does not bind to this
            // extension.
            return SystemUnit.ToBaseValue(value, index);
        }
    }
}
