/*
 * Holds the leak-rate test settings as raw strings with no parsing or checks, so any text can be
 * stored in them, including null or empty.
 */
namespace Interface.LeakRate
{
    /// <summary>
    /// 测漏参数(文本, 空表示未设置): 真空时间、高真空上下限、稳压/保压延时/保压时间、保压压力上下限、漏率判定值
    /// </summary>
    public class LeakRateConfig
    {
        public string LeakRateVacuumTime { get; set; }
        public string HighVacummH { get; set; }
        public string HighVacummL { get; set; }
        public string LeakRateSteadyTime { get; set; }
        public string LeakRateDelayTime { get; set; }
        public string LeakRateMaintainTime { get; set; }
        public string LeakRatePressH { get; set; }
        public string LeakRatePressL { get; set; }
        public string LeakRateValue { get; set; }
    }
}
