/*
 * Plain data record for one sampled row of a channel. It holds cycle and step numbers, step type
 * and time, absolute time text, voltage, current, capacity, temperature and a flag string. Its
 * string fields start empty rather than null.
 */
namespace AutoLine
{
    /// <summary>
    /// 通道一条采集记录; caveat 为记录标志 ("254" 表示测试结束记录)
    /// </summary>
    public class oneInformation
    {
        public int cycleID { get; set; }
        public int stepID { get; set; }
        public byte steptype { get; set; }
        /// <summary>工步时间</summary>
        public double steptime { get; set; }
        /// <summary>绝对时间文本</summary>
        public string AbsTime { get; set; } = string.Empty;
        public double Voltage { get; set; }
        public double Current { get; set; }
        public double capacity { get; set; }
        public double Temperature { get; set; }
        public string caveat { get; set; } = string.Empty;
    }
}
