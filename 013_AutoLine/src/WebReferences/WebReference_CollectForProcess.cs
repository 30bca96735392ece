// 服务引用 WebReference_CollectForProcess: MES 的 miDataCollectForProcessLotForEach 上抛 (短接测试数据) 的数据类.
// 写自调用者 (MesAnalyAndPostBase, MiPostCAPACData); 发出该调用的方法不在代码中.

namespace AutoLine.WebReference_CollectForProcess
{
    /// <summary>
    /// 上传参数的数据类型
    /// </summary>
    public enum ParameterDataType
    {
        NUMBER,
        TEXT,
        FORMULA,
        BOOLEAN,
    }

    /// <summary>
    /// miDataCollectForProcessLotForEach 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class miDataCollectForProcessLotForEachResponse
    {
        public miCommonResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功, message 为说明
    /// </summary>
    public class miCommonResponse
    {
        public int code { get; set; }
        public string message { get; set; }
    }
}
