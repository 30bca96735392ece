namespace AutoLine
{
    /// <summary>
    /// 点检 (AutoCheck) 一个通道的导出行: 通道, 结果 (OK/NG), V1/V2/V3 主辅电压 (mV), I2 电流 (mA), NG 原因
    /// </summary>
    public class ExportDataCheck
    {
        public string chlId { get; set; } = string.Empty;
        public string result { get; set; } = string.Empty;
        public string V1Main { get; set; } = string.Empty;
        public string V1Aux { get; set; } = string.Empty;
        public string Curr2 { get; set; } = string.Empty;
        public string V2Main { get; set; } = string.Empty;
        public string V2Aux { get; set; } = string.Empty;
        public string V3Main { get; set; } = string.Empty;
        public string V3Aux { get; set; } = string.Empty;
        public string NGReason { get; set; } = string.Empty;
    }
}
