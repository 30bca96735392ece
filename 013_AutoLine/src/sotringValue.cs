namespace AutoLine
{
    /// <summary>
    /// 一个工步的实测值: 电压 (mV), 容量, 时间 (s)
    /// </summary>
    public class sotringValue
    {
        public double volValue { get; set; }
        public double capValue { get; set; }
        public double TimeValue { get; set; }
    }
}
