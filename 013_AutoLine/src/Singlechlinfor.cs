namespace AutoLine
{
    /// <summary>
    /// MELVOFEN DCR 一个通道的结果 (上传 MES 用): 托盘, 卡位, 两段电压电流, 交流内阻, DCR, 温度
    /// </summary>
    public class Singlechlinfor
    {
        public string TrayCode { get; set; } = string.Empty;
        /// <summary>电芯条码</summary>
        public string BraCode { get; set; } = string.Empty;
        /// <summary>卡位号 (从 1 开始)</summary>
        public int RealChlID { get; set; }
        public double VOLTAGE1 { get; set; }
        public double CURRENT1 { get; set; }
        public double VOLTAGE2 { get; set; }
        public double CURRENT2 { get; set; }
        /// <summary>交流内阻</summary>
        public double Interres { get; set; }
        public string AbsTime { get; set; } = string.Empty;
        public double Dcr { get; set; }
        public double Temperature { get; set; }
    }
}
