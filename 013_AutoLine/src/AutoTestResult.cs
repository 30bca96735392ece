namespace AutoLine
{
    /// <summary>
    /// MES 上传测试结果后的应答 (JSON): code 为结果码, msg 为服务器信息
    /// </summary>
    public class AutoTestResult
    {
        public int code { get; set; }
        public string msg { get; set; }
    }
}
