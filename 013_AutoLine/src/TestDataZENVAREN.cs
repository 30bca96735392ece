/*
 * Plain record for one ZENVAREN test row with numeric measurements and per-cell readings in a
 * dictionary of the nested CellVT type; unlike the XNZD record, its dictionary starts empty rather
 * than null.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// ZENVAREN 测试数据表的一行: 设备、通道、条码、时间、工步类型、电压电流容量能量, 16 个单体的电压温度
    /// </summary>
    public class TestDataZENVAREN
    {
        public string formationName { get; set; }
        public int Dev { get; set; }
        public int Chl { get; set; }
        public string BarCode { get; set; }
        /// <summary>测试时间 (秒)</summary>
        public double TestTime { get; set; }
        /// <summary>绝对时间</summary>
        public string AbTime { get; set; }
        public string StepType { get; set; }
        public double Volt { get; set; }
        public double Curr { get; set; }
        public double Cap { get; set; }
        public double Eng { get; set; }
        /// <summary>单体序号 (1..16) -> 单体电压温度</summary>
        public Dictionary<int, CellVT> dicVT { get; set; } = new Dictionary<int, CellVT>();

        /// <summary>
        /// Nested type, so outside code names it TestDataZENVAREN.CellVT; each instance is one
        /// dictionary value pairing a cell's voltage and temperature.
        /// </summary>
        public class CellVT
        {
            public double cellVol { get; set; }
            public double cellTemp { get; set; }
        }
    }
}
