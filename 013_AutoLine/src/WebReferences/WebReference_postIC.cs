// 服务引用 WebReference_postIC: MES 的 mipostICResultEx 上抛 (SAP ME machineIntegration) 的数据类: 调用方拼出的参数列表
// 和读取的应答. 写自调用者 (AutoLine.FTS3PTCapAndTray/CapTestDataPost/FormSocTestDataPost/MiPostData/MiPostData3PTAndQH, MesAnalyAndPostBase, MiPostCAPACData); 发出该调用的方法不在代码中.

namespace AutoLine.WebReference_postIC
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
    /// 一个上传参数: 名称, 值, 数据类型 (类型的文本, 见 MiPostParam.Text)
    /// </summary>
    public class machineIntegrationParametricData
    {
        public string name { get; set; }
        public string value { get; set; }
        public string dataType { get; set; }
    }

    /// <summary>
    /// mipostICResultEx 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class mipostICResultExResponse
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
