/*
 * Pure data with no logic. It holds one step number, a max/min pair each for capacity (Ah), energy
 * (Wh), voltage and cell voltage (V), and three upper bounds.
 */
namespace AutoLine
{
    /// <summary>
    /// 长虹 (CTE) 分选文件的一行: 工步号与该工步各统计值的上下限 (与 StepsortInfo_CTE 的值一一对应)
    /// </summary>
    public class SortingInfo_CTE
    {
        public int StepNumbel { get; set; }
        public double CapMax_Ah { get; set; }
        public double CapMin_Ah { get; set; }
        public double EngMax_Wh { get; set; }
        public double EngMin_Wh { get; set; }
        public double VolMax_V { get; set; }
        public double VolMin_V { get; set; }
        public double CellVolMax_V { get; set; }
        public double CellVolMin_V { get; set; }
        /// <summary>
        /// Voltage range, T2 range and battery temperature have only a maximum field here; there is
        /// no matching minimum.
        /// </summary>
        public double VolRangeMax_V { get; set; }
        public double T2RangeMax { get; set; }
        public double TempBatMax { get; set; }
    }
}
