// 服务引用 WebReference_RenriraInterfaceForForm: 化成接口 RenriraInterfaceForForm (.NET asmx 服务), 按库位号取托盘码和资源.
// 写自调用者 (AutoLine.JHAndClientEvents); 请求经 SoapHttpClient 发出.

namespace AutoLine.WebReference_RenriraInterfaceForForm
{
    public class RenriraInterfaceForForm : SoapHttpClient
    {
        public RenriraInterfaceForForm()
            : base(true)
        {
        }

        public FormDataRsp GetListFormByID(int id)
        {
            return Result<FormDataRsp>(Call("GetListFormByID", Args("id", id)));
        }
    }

    /// <summary>
    /// 应答: result 为 true 表示成功, msg 为失败原因
    /// </summary>
    public class FormDataRsp
    {
        public bool result { get; set; }
        public string msg { get; set; }
        public FormFloor data { get; set; }
    }

    /// <summary>
    /// 库位上的托盘码与 MES 资源
    /// </summary>
    public class FormFloor
    {
        public string tray_code { get; set; }
        public string resource { get; set; }
    }
}
