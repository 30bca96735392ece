namespace AutoLine
{
    /// <summary>
    /// 一个通道的 DCR 计算结果 (由 DCR 测试数据 csv 读出并计算, 再上传 MES)
    /// </summary>
    public class DcrCalcResult
    {
        /// <summary>电池条码</summary>
        public string StrBarcode { get; set; }
        /// <summary>测试时间</summary>
        public string DcrTime { get; set; }
        /// <summary>通道号</summary>
        public int ChlNo { get; set; }
        /// <summary>工装号</summary>
        public int FixId { get; set; }
        /// <summary>取值点电压1、电压2、电流</summary>
        public string StrV1 { get; set; }
        public string StrV2 { get; set; }
        public string StrC { get; set; }
        /// <summary>温度</summary>
        public string DcrTemp { get; set; }
        /// <summary>放电容量</summary>
        public string DcrDischargeCap { get; set; }
        /// <summary>DCR 计算结果 (含温度补偿)</summary>
        public string CalcResult { get; set; }
        /// <summary>温度补偿值</summary>
        public string DcrTempCom { get; set; }
    }
}
