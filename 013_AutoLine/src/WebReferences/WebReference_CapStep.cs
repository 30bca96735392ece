// 服务引用 WebReference_CapStep: MES 取分容流程文件和工步的应答 (ctiGetProcessFilePathAndStepByTrayId).
// 写自调用者 (AutoLine.ProcessFilePathFromMes); 发出该调用的方法不在代码中.

namespace AutoLine.WebReference_CapStep
{
    /// <summary>
    /// ctiGetProcessFilePathAndStepByTrayId 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class ctiGetProcessFilePathAndStepByTrayIdResponse
    {
        public processFilePathAndStepResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功
    /// </summary>
    public class processFilePathAndStepResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        // The reply carries the process file name and the step file path (AutoLine.ProcessFilePathFromMes reads both through GetCapStepFileFromMES)
        public string processFilePath { get; set; }
        public string stepFilePath { get; set; }
    }
}
