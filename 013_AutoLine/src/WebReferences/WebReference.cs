// 服务引用 WebReference: MES 的 CellTestIntegrationService (Java 服务): 通道结果上抛 postICResult, 取通道状态
// getChannelStatus; 以及取流程文件、取测试结果的应答. 写自调用者 (AutoLine.MesWebService/ProcessFilePathFromMes/CompleteTest/StartBackupAndChlChecks, MesAnalyAndPostBase,
// MiPostCAPACData); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference
{
    public class CellTestIntegrationServiceService : SoapHttpClient
    {
        public CellTestIntegrationServiceService()
            : base(false)
        {
        }

        public postICResultResponse postICResult(postICResult postICResult1)
        {
            return Read<postICResultResponse>(Call("postICResult", Wrapped(postICResult1)));
        }

        public getChannelStatusResponse getChannelStatus(getChannelStatus getChannelStatus1)
        {
            return Read<getChannelStatusResponse>(Call("getChannelStatus", Wrapped(getChannelStatus1)));
        }

        public getCellTestResultByTrayIdResponse getCellTestResultByTrayId(getCellTestResultByTrayId getCellTestResultByTrayId1)
        {
            return Read<getCellTestResultByTrayIdResponse>(Call("getCellTestResultByTrayId", Wrapped(getCellTestResultByTrayId1)));
        }
    }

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
    /// 一个上传参数: 名称, 值, 数据类型
    /// </summary>
    public class machineIntegrationParametricData
    {
        public string name { get; set; }
        public string value { get; set; }
        public ParameterDataType dataType { get; set; }
    }

    /// <summary>
    /// postICResult 请求
    /// </summary>
    public class postICResult
    {
        public icResultRequest ICResultRequest { get; set; }
    }

    public class icResultRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string activityID { get; set; }
        public string resource { get; set; }
        public string controlSystemID { get; set; }
        public string channelID { get; set; }
        public string sfc { get; set; }
        public machineIntegrationParametricData[] parametricDataArray { get; set; }
    }

    /// <summary>
    /// postICResult 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class postICResultResponse
    {
        public icResultResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功, message 为说明
    /// </summary>
    public class icResultResponse
    {
        public int code { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// getChannelStatus 请求
    /// </summary>
    public class getChannelStatus
    {
        public channelStatusRequest ChannelStatusRequest { get; set; }
    }

    /// <summary>
    /// 请求: 工厂, 资源, 层(夹具号两位)
    /// </summary>
    public class channelStatusRequest
    {
        public string site { get; set; }
        public string resource { get; set; }
        public string tier { get; set; }
    }

    public class getChannelStatusResponse
    {
        public channelStatusResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: returnCode 为 0 表示成功; 各通道状态
    /// </summary>
    public class channelStatusResponse
    {
        public int returnCode { get; set; }
        public string message { get; set; }
        public channelStatus[] channelStatusList { get; set; }
    }

    /// <summary>
    /// 一个通道的状态: "Open" 为可用, 其他为锁定
    /// </summary>
    public class channelStatus
    {
        public string channel { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// getProcessFilePathByTrayId 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class getProcessFilePathByTrayIdResponse
    {
        public processFilePathResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功; 流程文件路径
    /// </summary>
    public class processFilePathResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        public string processFilePath { get; set; }
    }

    /// <summary>
    /// getCellTestResultByTrayId 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class getCellTestResultByTrayIdResponse
    {
        public cellTestResultResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功
    /// </summary>
    public class cellTestResultResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        // The per-cell results (sfc, result) that AutoLine.CompleteTest reads into MesCellTestResult
        public cellTestResult[] cellTestResultList { get; set; }
    }
}
