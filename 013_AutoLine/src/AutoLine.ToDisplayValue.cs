/*
 * Converts a base-unit value into display text, using the unit index that the system settings hold
 * for its quantity.
 */
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 基本单位的值 → 该物理量在系统设置中的显示单位下的文字 (导出用)
        /// </summary>
        private string ToDisplayValue(double value, Unit.type t)
        {
            return SystemUnit.ToDisplayValueStr(value, SysUnit.GetUnitIndex(t));
        }
    }
}
