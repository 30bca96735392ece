using Common;

namespace BTSDALib.Export
{
    /// <summary>
    /// 导出报表时一个任务的测试信息: 通道、条码和工步(比容量等用它的倍率类型和质量)
    /// </summary>
    public class ExportDataTestInfo
    {
        public Channel Chl { get; set; }
        public string Barcode { get; set; } = string.Empty;
        public Step Step { get; set; }

        /// <summary>通道的电流量程(决定小数位数); 没有通道时为0</summary>
        public float CurrRange
        {
            get { return Chl == null ? 0f : Chl.ChgCurrRange; }
        }
    }
}
