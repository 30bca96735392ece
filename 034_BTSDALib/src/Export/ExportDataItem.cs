/*
 * Pairs one task's per-cycle statistics with its test information for building a report.
 */
using System.Collections.Generic;
using Common.Nda.Curve;

namespace BTSDALib.Export
{
    /// <summary>
    /// 导出报表时一个任务的循环统计结果和测试信息
    /// </summary>
    public class ExportDataItem
    {
        public List<CycleParam> ListCycle { get; set; } = new List<CycleParam>();
        public ExportDataTestInfo TestInfo { get; set; }
    }
}
