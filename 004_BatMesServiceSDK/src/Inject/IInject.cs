using BatMes.Enums;
using BatMes.Service.Model;
using System.Collections.Generic;

namespace BatMes.Service.SDK.Inject
{
    /// <summary>
    /// 注液工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface IInject
    {
        /// <summary>
        /// 电芯开始
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<bool> Start(string[] batteryCode, string trayCode, int opsID);

        /// <summary>
        /// 上传注液结果
        /// </summary>
        /// <param name="batteryResult"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Submit(Dictionary<string, Dictionary<BatteryInjectResultParameter, decimal>> batteryResult, int opsID, string trayCode, int userID);

        /// <summary>
        /// 电芯完成
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Complete(string[] batteryCode, int opsID, string trayCode);
    }
}
