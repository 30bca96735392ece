namespace AutoLine
{
    /// <summary>
    /// MES 对一个 SFC 的 DCR 数据收集应答 (ResultCode 0 为成功)
    /// </summary>
    public class DcrResponseResult
    {
        public string StrBarcode { get; set; }
        public int ResultCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
