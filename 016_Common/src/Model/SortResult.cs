/*
 * Groups sort output by grade. ToString turns the grade index into the name shown in the result
 * grid and pie chart.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 分选的一档: 档位、它的范围和落在其中的通道。没有范围的一档收容不在任何档里的通道。
    /// </summary>
    public class SortResult
    {
        /// <summary>档位(CapSort.GradeTable 的下标)，-1 为未分档</summary>
        public int Grade = -1;
        public List<SortRangeItem> ListSortRange = new List<SortRangeItem>();
        public List<SortData> ListSortData = new List<SortData>();

        /// <summary>
        /// 档位名(结果表格和饼图上显示)
        /// </summary>
        public override string ToString()
        {
            // Grade -1, or any index at or past GradeTable.Length, shows Resource.Resource.lose
            // instead of a grade name.
            if (Grade >= 0 && Grade < CapSort.GradeTable.Length)
            {
                return CapSort.GradeTable[Grade];
            }
            return Resource.Resource.lose;
        }
    }
}
