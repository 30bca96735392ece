/*
 * Plain record for one XNZD export row; the measured values are kept as text, so callers must
 * parse Volt, Curr, Cap and Eng themselves.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// XNZD 导出的一条记录: 主通道测值与各辅助通道的电压温度 (键从0起)
    /// </summary>
    public class TestDataXNZD
    {
        public int Dev { get; set; }
        public int Chl { get; set; }
        public string BarCode { get; set; }
        public string formationName { get; set; }
        public string Volt { get; set; }
        public string Curr { get; set; }
        public string Cap { get; set; }
        public string Eng { get; set; }
        public string TestTime { get; set; }
        public string AbTime { get; set; }
        public string StepType { get; set; }
        /// <summary>
        /// No initializer, so this stays null until a dictionary is assigned.
        /// </summary>
        public Dictionary<int, AuxVoltTemp> dicVT { get; set; }
    }
}
