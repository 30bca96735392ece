// 服务引用 WebReference 的 getCellTestResultByTrayId 请求与电芯结果 (写自调用者 AutoLine.CompleteTest: 按托盘取各电芯的测试结果).

namespace AutoLine.WebReference
{
    public class getCellTestResultByTrayId
    {
        public cellTestResultRequest CellTestResultRequest { get; set; }
    }

    /// <summary>
    /// 请求: 站点, 用户, 工序, 工序版本, 资源, 电芯型号, 托盘号
    /// </summary>
    public class cellTestResultRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string resource { get; set; }
        public string cellMode { get; set; }
        public string trayId { get; set; }
    }

    /// <summary>
    /// 一个电芯的测试结果 (结果码为文本数字, "0" 为合格)
    /// </summary>
    public class cellTestResult
    {
        public string sfc { get; set; }
        public string result { get; set; }
    }
}
