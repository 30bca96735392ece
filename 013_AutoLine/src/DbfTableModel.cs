/*
 * Flat record of one step row with no logic. Values must already be in the units noted on each
 * property when they are assigned, because nothing here converts them.
 */
namespace AutoLine
{
    /// <summary>
    /// 一条工步记录 (导出 DBF / PIEF 用): 电芯号、状态、循环、工步、电流电压、容量能量、时间、温压
    /// </summary>
    public class DbfTableModel
    {
        public string CELLNO { get; set; }
        /// <summary>工步类型文本</summary>
        public string STATUS { get; set; }
        public int CYCLICTIME { get; set; }
        public int STEP { get; set; }
        /// <summary>mA</summary>
        public double CURRENT { get; set; }
        /// <summary>V</summary>
        public double VOLTAGE { get; set; }
        /// <summary>
        /// Capacity and energy carry no unit note, unlike current and voltage.
        /// </summary>
        public double CAPACITY { get; set; }
        public double ENERGY { get; set; }
        /// <summary>记录的绝对时间</summary>
        public string STIME { get; set; }
        /// <summary>距通道第一条导出记录的秒数</summary>
        public double DTIME { get; set; }
        /// <summary>
        /// Temperature and pressure are plain doubles with no range check.
        /// </summary>
        public double TEMP { get; set; }
        public double PRESSURE { get; set; }
    }
}
