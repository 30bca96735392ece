using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// 校准板的工装类型判断
    /// </summary>
    public static class BoxCalc
    {
        /// <summary>
        /// 多量程工装: 每个通道每个量程有自己的分流电阻(CailBox.DicChlSplitFlowList)
        /// </summary>
        public static bool IsMultRangeTool(CailBox box)
        {
            switch (box.RangeType)
            {
                case CailEnum.eToolRangeType.ToolRange10A10VMiniCali:
                case CailEnum.eToolRangeType.ToolRange10A10VMutualCali:
                case CailEnum.eToolRangeType.ToolRange10A10V_20VMutualCali:
                case CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ:
                case CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 检定工装(标准表): 校准工具盒, 每个量程一个分流电阻(CailBox.SplitFlowList)
        /// </summary>
        public static bool IsCheckTool(CailBox box)
        {
            return box.boxType == CailEnum.BoxType.CailTool && !IsMultRangeTool(box);
        }
    }
}
