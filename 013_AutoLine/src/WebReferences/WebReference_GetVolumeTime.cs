// 服务引用 WebReference_GetVolumeTime: MES 的 MiDGChargeService (Java 服务), 按电芯 OCV 取补电时间(小时).
// 写自调用者 (AutoLine.ProcessFilePathFromMes); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_GetVolumeTime
{
    public class MiDGChargeServiceService : SoapHttpClient
    {
        public MiDGChargeServiceService()
            : base(false)
        {
        }

        public miDGChargeMethodResponse miDGChargeMethod(miDGChargeMethod miDGChargeMethod1)
        {
            return Read<miDGChargeMethodResponse>(Call("miDGChargeMethod", Wrapped(miDGChargeMethod1)));
        }
    }

    public class miDGChargeMethod
    {
        public miDGChargeRequest MiDGChargeRequest { get; set; }
    }

    /// <summary>
    /// 请求: 站点, 电芯条码, OCV, 设备电流 (devicecurrentSpecified 为 false 时不发送)
    /// </summary>
    public class miDGChargeRequest
    {
        public string site { get; set; }
        public string sfc { get; set; }
        public decimal ocv { get; set; }
        public decimal devicecurrent { get; set; }
        public bool devicecurrentSpecified { get; set; }
    }

    public class miDGChargeMethodResponse
    {
        public miDGChargeResponse @return { get; set; }
    }

    /// <summary>
    /// 服务结果: code 为 0 表示成功; 电芯条码与补电时间(小时)
    /// </summary>
    public class miDGChargeResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        public string sfc { get; set; }
        public string time { get; set; }
    }
}
