using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.Model.Ocv;
using System.Collections.Generic;

namespace BatMes.Service.SDK.Ocv
{
    /// <summary>
    /// OCV工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface IOcv
    {
        /// <summary>
        /// 设备报让料(入口)
        /// </summary>
        /// <returns></returns>
        ServiceResult<bool> InReady(int cellID);

        /// <summary>
        /// 设备报让料(指定工序)
        /// </summary>
        /// <returns></returns>
        ServiceResult<bool> OutReady(int cellID, int opsID, string trayCodes);

        /// <summary>
        /// 设备报警
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="isDisable"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        ServiceResult<bool> Warning(int cellID, bool isDisable, CellWarningCode code, string message);

        /// <summary>
        /// 电芯开始
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<bool> Start(string[] batteryCode, string trayCode, int opsID);

        /// <summary>
        /// 上传OCV结果
        /// </summary>
        /// <param name="batteryResult"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <param name="cellID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Submit(Dictionary<string, Dictionary<BatteryOcvResultParameter, decimal>> batteryResult, int opsID, string trayCode, int cellID, int userID);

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
        ServiceResult<List<BatteryOcvResult>> Result(int opsID, string[] batteryList);

        /// <summary>
        /// 取得manual ocv的k值
        /// </summary>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<int> OcvKfromByOpsID(int opsID);
    }
}
