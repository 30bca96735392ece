using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// PLC 请求电压自检时, 处于这些流程 (启动测试之前) 的夹具做测试前检查 (含主辅电压差)
        /// </summary>
        private readonly List<FixtureStatus.Progress> _voltCheckBeforeProgress = new List<FixtureStatus.Progress>
        {
            FixtureStatus.Progress.Free,
            FixtureStatus.Progress.WaitStart,
            FixtureStatus.Progress.GetBarcode,
            FixtureStatus.Progress.GetStep,
            FixtureStatus.Progress.CheckCanStart,
        };

        /// <summary>
        /// PLC 请求电压自检时, 处于这些流程 (测试结束之后) 的夹具做测试后检查
        /// </summary>
        private readonly List<FixtureStatus.Progress> _voltCheckAfterProgress = new List<FixtureStatus.Progress>
        {
            FixtureStatus.Progress.TestFinish,
            FixtureStatus.Progress.Export,
            FixtureStatus.Progress.GetResult,
            FixtureStatus.Progress.SendResult,
            FixtureStatus.Progress.CompleteProcess,
            FixtureStatus.Progress.NoticeOutputTray,
            FixtureStatus.Progress.WaitPressDesc,
        };
    }
}
