// 服务引用 WebReference_RenriraInterfaceForTray: 托盘接口 RenriraInterfaceForTray (.NET asmx 服务), 取托盘信息、回传明细结果.
// 写自调用者 (AutoLine.JHAndClientEvents); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_RenriraInterfaceForTray
{
    public class RenriraInterfaceForTray : SoapHttpClient
    {
        public RenriraInterfaceForTray()
            : base(true)
        {
        }

        public TrayDataRsp GetTrayInfo(string trayCode)
        {
            return Result<TrayDataRsp>(Call("GetTrayInfo", Args("trayCode", trayCode)));
        }

        public MsgRsp UpdateDetailResult(string trayCode, string field, string value)
        {
            return Result<MsgRsp>(Call("UpdateDetailResult", Args("trayCode", trayCode, "field", field, "value", value)));
        }
    }

    /// <summary>
    /// 应答: result 为 true 表示成功, msg 为失败原因
    /// </summary>
    public class MsgRsp
    {
        public bool result { get; set; }
        public string msg { get; set; }
    }

    public class TrayDataRsp : MsgRsp
    {
        public TrayInfo data { get; set; }
    }

    /// <summary>
    /// 托盘信息: 电芯条码(逗号分隔), 测试类型(1 为首测)
    /// </summary>
    public class TrayInfo
    {
        public string battcodes { get; set; }
        public int test_type { get; set; }
    }
}
