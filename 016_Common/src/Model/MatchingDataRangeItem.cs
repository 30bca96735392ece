/*
 * Holds one criterion as plain auto-properties. Binary serialization stores their
 * compiler-generated backing fields, so renaming a property changes the stored format.
 */
using System;

namespace Common
{
    /// <summary>
    /// 配组的一个判据: 单个电池的范围(Min..Max, 含两端)，或组内的最大差值和标准差。
    /// 配组文件(*.match)是它的二进制序列化列表。
    /// </summary>
    [Serializable]
    public class MatchingDataRangeItem
    {
        public CapSort.type SortType { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        /// <summary>组内最大差值</summary>
        public double MaxDifference { get; set; }
        /// <summary>组内标准差上限</summary>
        public double StdDev { get; set; }
        /// <summary>组内判据(否则为单个电池的范围)</summary>
        public bool IsIntraGroup { get; set; }
    }
}
