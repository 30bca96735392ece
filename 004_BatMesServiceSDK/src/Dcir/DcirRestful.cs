/*
 * Wraps the internal-resistance station calls, each method forwarding to the statically imported
 * GetServiceResult and returning its typed ServiceResult. ProcessFile sends its id as a GET
 * parameter, while Start, Submit, Complete and Result put scalar ids into the route's query text
 * and serialize their battery data with ObjectToJsonString as the payload. The class keeps no
 * state between calls.
 */
using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.Model.Dcir;
using Newtonsoft.Json;
using System.Collections.Generic;
using static BatMes.Service.SDK.Tools;

namespace BatMes.Service.SDK.Dcir
{
    /// <summary>
    /// 内阻工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public class DcirRestful : IDcir
    {
        /// <summary>
        /// 工件检定计划值
        /// </summary>
        /// <param name="opsID"></param>
        /// <returns></returns>
        public ServiceResult<string> ProcessFile(int opsID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("opsID", opsID.ToString());
            // opsID is the only input and is sent as text; the reply is typed as a plain string.
            return GetServiceResult<string>("dcir/processFile", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 电芯开始
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        public ServiceResult<bool> Start(string[] batteryCode, string trayCode, int opsID)
        {
            // With trayCode "T01" and opsID 4 the route is dcir/Start?trayCode=T01&opsID=4 and the
            // codes array is the payload.
            return GetServiceResult<bool>(string.Format("dcir/Start?trayCode={0}&opsID={1}", trayCode, opsID), ObjectToJsonString(batteryCode), false);
        }

        /// <summary>
        /// 上传电芯内阻结果
        /// </summary>
        /// <param name="batteryResult"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <param name="cellID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<string, string>> Submit(Dictionary<string, Dictionary<BatteryDcirResultParameter, decimal>> batteryResult, int opsID, string trayCode, int cellID, int userID)
        {
            // The nested dictionary, keyed by battery code and then by result parameter, is
            // serialized whole; four scalars fill the route in fixed order, e.g.
            // dcir/Submit?opsID=5&trayCode=T01&cellID=2&userID=7.
            return GetServiceResult<Dictionary<string, string>>(string.Format("dcir/Submit?opsID={0}&trayCode={1}&cellID={2}&userID={3}", opsID, trayCode, cellID, userID), ObjectToJsonString(batteryResult), false);
        }

        /// <summary>
        /// 电芯完成
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<string, string>> Complete(string[] batteryCode, int opsID, string trayCode)
        {
            // Same shape as Start but with opsID first in the route.
            return GetServiceResult<Dictionary<string, string>>(string.Format("dcir/Complete?opsID={0}&trayCode={1}", opsID, trayCode), ObjectToJsonString(batteryCode), false);
        }

        /// <summary>
        /// 电芯结果
        /// </summary>
        /// <param name="opsID"></param>
        /// <param name="batteryList"></param>
        /// <returns></returns>
        public ServiceResult<List<BatteryDcirResult>> Result(int opsID, string[] batteryList)
        {
            // Only opsID is in the route; the list of battery codes to look up is the payload.
            return GetServiceResult<List<BatteryDcirResult>>(string.Format("dcir/Result?opsID={0}", opsID), ObjectToJsonString(batteryList), false);
        }
    }
}
