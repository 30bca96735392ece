namespace AutoLine
{
    /// <summary>
    /// 一个电芯的分选结果: 条码、通道、NG 代码与 NG 说明 (写不良品清单)
    /// </summary>
    public class BatteryResultList
    {
        public string BarCode { get; set; }
        public ChlInfo chlInfo { get; set; }
        public MLNgCode mlNgCode { get; set; }
        public string strNgMsg { get; set; }
    }
}
