// 服务引用 WebReference_GetSorting: MES 分选结果的数据类 (夹具保存的电芯分选数据: 电芯条码, 层, 托盘批次).
// 写自调用者 (FixtureStatus, AutoLine.ShortingAndUtilizationRate/AnalyticThrow, MesAnalyAndPostBase); 服务的调用不在代码中.

namespace AutoLine.WebReference_GetSorting
{
    /// <summary>
    /// 一个电芯的分选数据
    /// </summary>
    public class customSfcSortingData
    {
        public string sfc { get; set; }
        public string tier { get; set; }
        public string processLot { get; set; }
    }
}
