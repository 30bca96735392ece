using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.Model.Dcir;
using System.Collections.Generic;

namespace BatMes.Service.SDK.Dcir
{
    /// <summary>
    /// 内阻工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface IDcir
    {
        /// <summary>
        /// 工件检定计划值
        /// </summary>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<string> ProcessFile(int opsID);

        /// <summary>
        /// 电芯开始
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<bool> Start(string[] batteryCode, string trayCode, int opsID);

        /// <summary>
        /// 上传电芯内阻结果
        /// </summary>
        /// <param name="batteryResult"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <param name="cellID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Submit(Dictionary<string, Dictionary<BatteryDcirResultParameter, decimal>> batteryResult, int opsID, string trayCode, int cellID, int userID);

        /// <summary>
        /// 电芯完成
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Complete(string[] batteryCode, int opsID, string trayCode);

        /// <summary>
        /// 电芯结果
        /// </summary>
        /// <param name="opsID"></param>
        /// <param name="batteryList"></param>
        /// <returns></returns>
        ServiceResult<List<BatteryDcirResult>> Result(int opsID, string[] batteryList);
    }
}
