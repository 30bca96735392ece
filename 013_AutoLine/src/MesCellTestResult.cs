namespace AutoLine
{
    /// <summary>
    /// MES 给出的一个电芯的测试结果: 条码与结果码 (文本数字, "0" 为合格)
    /// </summary>
    public class MesCellTestResult
    {
        public string StrBarcodeNo { get; set; }
        public string StrResult { get; set; }
    }
}
