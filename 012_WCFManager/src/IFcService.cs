using System.ServiceModel;

namespace BatMes.Service.Device.Fc
{
    /// <summary>
    /// 化成设备对 BatMes 提供的 WCF 服务: 上位 (BatMes) 放盘完成后通知本机.
    /// 由 MiddleNotify 与本机的 IBTSService 一起挂在同一地址上 (StartWcfService).
    /// </summary>
    [ServiceContract]
    public interface IFcService
    {
        /// <summary>
        /// 放盘完成
        /// </summary>
        /// <param name="FixID">绝对的设备号 (TESTER号)</param>
        /// <param name="trayCode">托盘码</param>
        /// <param name="opsID">工序号</param>
        /// <param name="times">测试次数</param>
        [OperationContract]
        void TrayPutOK(int FixID, string trayCode, int opsID, int times);
    }
}
