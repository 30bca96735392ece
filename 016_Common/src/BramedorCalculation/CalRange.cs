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
    }
}
