namespace AutoLine
{
    /// <summary>
    /// 调试模式下模拟的 iFactory GetResult 数据项 (JSON)
    /// </summary>
    public class SimulationResultData_3
    {
        /// <summary>电池条码</summary>
        public string CellName { get; set; }
        /// <summary>结果 (配置文件 ResultFix{工装号})</summary>
        public string Result { get; set; }
        /// <summary>化成/分容</summary>
        public string TestType { get; set; }
    }
}
