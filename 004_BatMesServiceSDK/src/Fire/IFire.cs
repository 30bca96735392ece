using BatMes.Enums;
using BatMes.Service.Model;

namespace BatMes.Service.SDK.Fire
{
    /// <summary>
    /// 消防工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface IFire
    {
        /// <summary>
        /// 设备报让料(入口)
        /// </summary>
        /// <returns></returns>
        ServiceResult<bool> InReady(int cellID);

        /// <summary>
        /// 托盘消防
        /// </summary>
        /// <param name="trayCodes"></param>
        /// <param name="deviceID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<bool> TrayFire(string trayCodes, int deviceID, int userID);

        /// <summary>
        /// 设备报警
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="isDisable"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        ServiceResult<bool> Warning(int cellID, bool isDisable, CellWarningCode code, string message);
    }
}
