/*
 * Models one sort range and converts between base-unit values and display text. TryParse and
 * IsValidate check what the user types into the range grid. GetDisplayValue and GetBaseValue
 * convert through SystemUnit only for criteria listed in CapSort.UnitTypeTable.
 */
using System;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// 分选的一个范围: 一档(SortGrade)中一种判据的 Min..Max(基本单位，含 Min 不含 Max)。
    /// 分选范围文件是它的二进制序列化列表。
    /// </summary>
    [Serializable]
    public class SortRangeItem
    {
        public CapSort.type SortType { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        /// <summary>档位(分选范围表格的行)</summary>
        public int SortGrade { get; set; }

        /// <summary>判据名(范围表格的列名)</summary>
        public string SortTypeStr
        {
            get { return CapSort.Text(SortType); }
        }

        /// <summary>
        /// "min-max"，按系统单位显示
        /// </summary>
        public string ToString(SystemUnit sysUnit, float range)
        {
            // Passes bNoUnit as true, so both ends are shown without unit text.
            return string.Format("{0}-{1}", GetDisplayValue(Min, SortType, sysUnit, range, true), GetDisplayValue(Max, SortType, sysUnit, range, true));
        }

        /// <summary>
        /// 基本单位的值 → 显示文字(有物理单位的按系统单位换算，否则保留两位小数)
        /// </summary>
        public static string GetDisplayValue(double value, CapSort.type t, SystemUnit sysUnit, float range, bool bNoUnit)
        {
            // Criteria without a physical unit fall through to two decimals, so 0.956 becomes
            // "0.96". The UnitTypeTableStr suffix is added only when bNoUnit is false.
            if (CapSort.UnitTypeTable.ContainsKey(t))
            {
                return sysUnit.ToDisplayValueStr(value, CapSort.UnitTypeTable[t], range, bNoUnit);
            }
            string str = value.ToString("f2");
            if (!bNoUnit && CapSort.UnitTypeTableStr.ContainsKey(t))
            {
                str += CapSort.UnitTypeTableStr[t];
            }
            return str;
        }

        /// <summary>
        /// 显示单位的值 → 基本单位的值
        /// </summary>
        public static double GetBaseValue(double value, CapSort.type t, SystemUnit sysUnit)
        {
            // Criteria missing from UnitTypeTable are already in base units, so the value comes
            // back unchanged.
            if (CapSort.UnitTypeTable.ContainsKey(t))
            {
                return sysUnit.ToBaseValue(value, CapSort.UnitTypeTable[t]);
            }
            return value;
        }

        /// <summary>
        /// 解析 "min-max"(负数可写作 "-1--0.5")，要求 min &lt; max
        /// </summary>
        public static bool TryParse(string str, ref double min, ref double max)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }
            str = str.Trim();
            // 分隔符是第一个字符以后的第一个 '-'
            int index = str.IndexOf('-', 1);
            // Rejects text with no separator, such as "-5", and text that ends with it, such as
            // "3-".
            if (index <= 0 || index >= str.Length - 1)
            {
                return false;
            }
            double a, b;
            // "5-3" and "3-3" fail the a >= b check. min and max are written only on success, so
            // on failure the caller keeps its values.
            if (!double.TryParse(str.Substring(0, index), NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                || !double.TryParse(str.Substring(index + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out b)
                || a >= b)
            {
                return false;
            }
            min = a;
            max = b;
            return true;
        }

        /// <summary>
        /// 检查范围表格中输入的文字: 空为合法；否则要是 "min-max" 且 min &lt; max。
        /// 返回错误信息，合法时为空
        /// </summary>
        public static string IsValidate(string str, SortCol col)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return string.Empty;
            }
            double min = 0, max = 0;
            if (!TryParse(str, ref min, ref max))
            {
                // The message names the column header, or nothing when col is null.
                return string.Format("{0}: {1} (min-max)", col != null ? col.HeaderText : string.Empty, str);
            }
            return string.Empty;
        }
    }
}
