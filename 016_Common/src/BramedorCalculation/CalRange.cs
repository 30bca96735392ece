namespace Common.BramedorCalculation
{
    /// <summary>
    /// 范围判断
    /// </summary>
    public static class CalRange
    {
        /// <summary>
        /// 值是否在 [min, max] 之内 (两端都算在内)
        /// </summary>
        public static bool RangeInside_LR(double value, double min, double max)
        {
            return value >= min && value <= max;
        }

        /// <summary>两个浮点值相等(差小于 1e-9)</summary>
        public static bool DoubleEquals(this double a, double b)
        {
            return System.Math.Abs(a - b) < 1e-9;
        }
    }
}
