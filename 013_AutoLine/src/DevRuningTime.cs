/*
 * One summary row per device layer per day. Only Unit is numeric; the times, the durations and the
 * rate are already-formatted text.
 */
namespace AutoLine
{
    /// <summary>
    /// 设备利用率报表中一层 (设备+层号) 一天的合计行
    /// </summary>
    public class DevRuningTime
    {
        /// <summary>
        /// 资源号
        /// </summary>
        public string strReson { get; set; }
        public int Unit { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string effecttime { get; set; }
        public string alltime { get; set; }
        public string utilizationRate { get; set; }
    }
}
