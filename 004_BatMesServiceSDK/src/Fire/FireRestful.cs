/*
 * Wraps the fire-station calls, each building a string-keyed parameter dictionary and forwarding
 * it with HttpMethod.Get to the statically imported GetServiceResult, whose typed ServiceResult is
 * returned unchanged. No state is kept between calls.
 */
using BatMes.Enums;
using BatMes.Service.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using static BatMes.Service.SDK.Tools;

namespace BatMes.Service.SDK.Fire
{
    /// <summary>
    /// 消防工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public class FireRestful : IFire
    {
        /// <summary>
        /// 设备报让料(入口)
        /// </summary>
        /// <param name="cellID"></param>
        /// <returns></returns>
        public ServiceResult<bool> InReady(int cellID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            // Only the cell id is sent, as its decimal text.
            return GetServiceResult<bool>("fire/InReady", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 托盘消防
        /// </summary>
        /// <param name="trayCodes"></param>
        /// <param name="deviceID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public ServiceResult<bool> TrayFire(string trayCodes, int deviceID, int userID)
        {
            var parameter = new Dictionary<string, string>();
            // trayCodes is passed through as a single value; deviceID and userID are converted to
            // text.
            parameter.Add("trayCodes", trayCodes);
            parameter.Add("deviceID", deviceID.ToString());
            parameter.Add("userID", userID.ToString());
            return GetServiceResult<bool>("fire/TrayFire", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 设备报警
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="isDisable"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public ServiceResult<bool> Warning(int cellID, bool isDisable, CellWarningCode code, string message)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            parameter.Add("isDisable", isDisable.ToString());
            // The warning code is cast to int, so its numeric value is sent, and isDisable is sent
            // as "True" or "False".
            parameter.Add("code", ((int)code).ToString());
            parameter.Add("message", message);
            return GetServiceResult<bool>("fire/Warning", HttpMethod.Get, parameter, false);
        }
    }
}
