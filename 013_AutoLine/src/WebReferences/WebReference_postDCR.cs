// 服务引用 WebReference_postDCR: MES 的 MiDataCollectForProcessLotForEachService (Java 服务), 按托盘上抛各 SFC 的 DCR 数据.
// 写自调用者 (AutoLine.MesWebService, Program); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_postDCR
{
    public class MiDataCollectForProcessLotForEachServiceService : SoapHttpClient
    {
        public MiDataCollectForProcessLotForEachServiceService()
            : base(false)
        {
        }

        public miDataCollectForProcessLotForEachResponse miDataCollectForProcessLotForEach(miDataCollectForProcessLotForEach miDataCollectForProcessLotForEach1)
        {
            return Read<miDataCollectForProcessLotForEachResponse>(Call("miDataCollectForProcessLotForEach", Wrapped(miDataCollectForProcessLotForEach1)));
        }
    }

    /// <summary>
    /// 上传参数的数据类型
    /// </summary>
    public enum ParameterDataType
    {
        NUMBER,
        TEXT,
    }

    /// <summary>
    /// 收集数据后 SFC 的处理方式
    /// </summary>
    public enum ModeProcessSfc
    {
        MODE_COMPLETE_SFC_POST_DC,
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

    public class miDataCollectForProcessLotForEach
    {
        public dataCollectForProcessLotForEachRequest DataCollectForProcessLotForEachRequest { get; set; }
    }

    public class dataCollectForProcessLotForEachRequest
    {
        public string site { get; set; }
        public string user { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string activityID { get; set; }
        public string resource { get; set; }
        public string processLot { get; set; }
        public ModeProcessSfc modeProcessSfc { get; set; }
        public dataCollectSfcParametricData[] sfcArray { get; set; }
    }

    /// <summary>
    /// 一个 SFC 的收集数据: 条码, 数据收集计划组及版本, 参数
    /// </summary>
    public class dataCollectSfcParametricData
    {
        public string sfc { get; set; }
        public string dcGroup { get; set; }
        public string dcGroupRevision { get; set; }
        public machineIntegrationParametricData[] parametricDataArray { get; set; }
    }

    /// <summary>
    /// miDataCollectForProcessLotForEach 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class miDataCollectForProcessLotForEachResponse
    {
        public dataCollectForProcessLotForEachResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code, message; 每个 SFC 的结果
    /// </summary>
    public class dataCollectForProcessLotForEachResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        public dataCollectResultArrayData[] resultArray { get; set; }
    }

    /// <summary>
    /// 一个 SFC 的结果: resultCode 为 0 表示成功
    /// </summary>
    public class dataCollectResultArrayData
    {
        public string sfc { get; set; }
        public int resultCode { get; set; }
        public string errorMessage { get; set; }
    }
}
