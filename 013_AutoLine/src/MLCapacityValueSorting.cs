/*
 * Per-run state for ML capacity sorting: the recipe's step count, the highest step number
 * recorded, the sorting-file rows and the measured value for each step.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// ML 分容分选: 工艺的工步数、实际记录到的最大工步号、分选文件各行与各工步实测值
    /// </summary>
    public class MLCapacityValueSorting
    {
        public int nStepCnt { get; set; }
        public int RealTimeMaxStepNumbel { get; set; }
        public List<SortingInfo> ListSorting { get; set; } = new List<SortingInfo>();
        public Dictionary<int, sotringValue> dicStepAndValue { get; set; } = new Dictionary<int, sotringValue>();
    }
}
