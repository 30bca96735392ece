using BatMes.Enums;
using BatMes.Service.Model;

namespace BatMes.Service.SDK.Loader
{
    /// <summary>
    /// 上下料工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface ILoader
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
        /// 设备报空托盘
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        ServiceResult<bool> OutEmpty(int cellID, string trayCodes);

        /// <summary>
        /// 设备报空载具(针对一些不上料盘的设备)
        /// </summary>
        /// <param name="cellID"></param>
        /// <returns></returns>
        ServiceResult<bool> OutEmptyNoTrayCode(int cellID);

        /// <summary>
        /// 设备报托盘不存在
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        ServiceResult<bool> OutUnload(int cellID, string trayCodes);

        /// <summary>
        /// 设备报让料(指定下一工站条码)
        /// </summary>
        /// <returns></returns>
        ServiceResult<bool> OutTarget(int cellID, string trayCodes, int targetOpsID);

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
