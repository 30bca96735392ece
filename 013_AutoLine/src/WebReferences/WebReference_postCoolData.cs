// 服务引用 WebReference_postCoolData: MES 的 MachineIntegrationService (Java 服务), 冷压数据收集 dataCollectForSfcEx
// 和不良代码记录 nonConformanceForSfc. 写自调用者 (AutoLine.CoolDataAndPutTray); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_postCoolData
{
    public class MachineIntegrationServiceService : SoapHttpClient
    {
        public MachineIntegrationServiceService()
            : base(false)
        {
        }

        public dataCollectForSfcExResponse dataCollectForSfcEx(dataCollectForSfcEx dataCollectForSfcEx1)
        {
            return Read<dataCollectForSfcExResponse>(Call("dataCollectForSfcEx", Wrapped(dataCollectForSfcEx1)));
        }

        public nonConformanceForSfcResponse nonConformanceForSfc(nonConformanceForSfc nonConformanceForSfc1)
        {
            return Read<nonConformanceForSfcResponse>(Call("nonConformanceForSfc", Wrapped(nonConformanceForSfc1)));
        }
    }

    /// <summary>
    /// 上传参数的数据类型
    /// </summary>
    public enum ParameterDataType
    {
        /// <summary>
        /// Enum values are sent by member name (NUMBER, TEXT), so renaming a member changes what
        /// the service receives.
        /// </summary>
        NUMBER,
        TEXT,
    }

    /// <summary>
    /// 收集数据后 SFC 的处理方式
    /// </summary>
    public enum ModeProcessSfc
    {
        /// <summary>
        /// This is the zero value, so modeProcessSfc is sent as MODE_PASS_SFC_POST_DC even when it
        /// is never set.
        /// </summary>
        MODE_PASS_SFC_POST_DC,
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

    public class dataCollectForSfcEx
    {
        public sfcDcExRequest SfcDcExRequest { get; set; }
    }

    public class sfcDcExRequest
    {
        public string site { get; set; }
        public string sfc { get; set; }
        public string operation { get; set; }
        public string operationRevision { get; set; }
        public string user { get; set; }
        public string activityId { get; set; }
        public string resource { get; set; }
        public string dcGroup { get; set; }
        public string dcGroupRevision { get; set; }
        /// <summary>
        /// The enum is a value type and never null, so this element is always written.
        /// </summary>
        public ModeProcessSfc modeProcessSfc { get; set; }
        public bool isDispositionRequired { get; set; }
        /// <summary>
        /// This flag is never sent itself. Only while it is true is isDispositionRequired written,
        /// as true or false.
        /// </summary>
        public bool isDispositionRequiredSpecified { get; set; }
        public machineIntegrationParametricData[] parametricDataArray { get; set; }
    }

    /// <summary>
    /// dataCollectForSfcEx 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class dataCollectForSfcExResponse
    {
        public miCommonResponse @return { get; set; }
    }

    public class nonConformanceForSfc
    {
        /// <summary>
        /// The element name ncLogRequest comes from this property name.
        /// </summary>
        public machineIntegrationSfcNcLogRequest ncLogRequest { get; set; }
    }

    public class machineIntegrationSfcNcLogRequest
    {
        public string site { get; set; }
        public string sfc { get; set; }
        public string operation { get; set; }
        public string user { get; set; }
        public string activityId { get; set; }
        public string ncGroup { get; set; }
        public ncSfcParametricData[] parametricDataArray { get; set; }
    }

    /// <summary>
    /// 一个不良代码: 代码, 是否为不良
    /// </summary>
    public class ncSfcParametricData
    {
        public string ncCode { get; set; }
        /// <summary>
        /// Sent as the text true or false.
        /// </summary>
        public bool isNc { get; set; }
    }

    /// <summary>
    /// nonConformanceForSfc 的应答; @return 为空表示服务没有给出结果
    /// </summary>
    public class nonConformanceForSfcResponse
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
