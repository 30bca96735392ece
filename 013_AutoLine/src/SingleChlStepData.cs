/*
 * Export row for the sorting machine, one per channel. Identifiers are kept as text and
 * measurements as doubles. Strings default to empty and listTemp to an empty list, so unset fields
 * are empty, not null.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 分选机数据: 一个通道一条记录的导出行 (listTemp 为 9 个温度探头的温度)
    /// </summary>
    public class SingleChlStepData
    {
        public string DevID { get; set; } = string.Empty;
        public string StepType { get; set; } = string.Empty;
        public string StepNum { get; set; } = string.Empty;
        public string TrayCode { get; set; } = string.Empty;
        public string BraCode { get; set; } = string.Empty;
        public int RealChlID { get; set; }
        public string StartTime { get; set; } = string.Empty;
        public string EndTime { get; set; } = string.Empty;
        public double StepTime { get; set; }
        public string StepID { get; set; } = string.Empty;
        public double Voltage { get; set; }
        public double Current { get; set; }
        public double Capacity { get; set; }
        /// <summary>
        /// The summary expects nine probe readings, but the list starts empty and nothing here
        /// checks the count.
        /// </summary>
        public List<double> listTemp { get; set; } = new List<double>();
        /// <summary>设备-单元-通道</summary>
        public string DevChl { get; set; } = string.Empty;
    }
}
