/*
 * Wraps each common-station MES call in one method that turns its arguments into a request and
 * hands it to the statically imported GetServiceResult helper, returning that helper's typed
 * ServiceResult unchanged. Two request shapes are used. Scalar arguments go into a string-keyed
 * parameter dictionary sent with HttpMethod.Get. Arrays and dictionaries are serialized with
 * ObjectToJsonString and passed as one string to an overload without an HttpMethod, with any
 * scalar ids written into the route's query text. The class holds no fields, so calls share no
 * state here and nothing in it enforces an order between them; every call passes false as the last
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BatMes.Service.Model;
using BatMes.Service.Model.Common;
using Newtonsoft.Json;
using static BatMes.Service.SDK.Tools;
using BatMes.Enums;

namespace BatMes.Service.SDK.Common
{
    /// <summary>
    /// 公用工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public class CommonRestful : ICommon
    {
        /// <summary>
        /// 服务器欢迎信息
        /// </summary>
        /// <returns></returns>
        public ServiceResult<string> Wellcome()
        {
            // There are no arguments to send, so null stands in for the parameter dictionary.
            return GetServiceResult<string>("common/Welcome", HttpMethod.Get, null, false);
        }

        /// <summary>
        /// MES服务器时间
        /// </summary>
        /// <returns></returns>
        public ServiceResult<DateTime> MesTime()
        {
            return GetServiceResult<DateTime>("common/MesTime", HttpMethod.Get, null, false);
        }

        /// <summary>
        /// 电芯START
        /// </summary>
        /// <param name="batteryList"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<string, bool>> BatteryInit(Dictionary<string, int> batteryList, int userID)
        {
            // userID goes into the route while the battery dictionary becomes the serialized
            // payload; with userID 3 the route is common/BatteryInit?userID=3.
            return GetServiceResult<Dictionary<string, bool>>(string.Format("common/BatteryInit?userID={0}", userID), ObjectToJsonString(batteryList), false);
        }

        /// <summary>
        /// 验证电芯是否在料盘中
        /// </summary>
        /// <param name="batteryList"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<int, string>> BatteryInTray(Dictionary<int, string> batteryList)
        {
            // Dictionary.Add throws on a repeated key; every method here adds distinct literal
            // keys, so that never happens with the code as written.
            var parameter = new Dictionary<string, string>();
            // Unlike BatteryInit, the dictionary is serialized to JSON and sent as the value of a
            // single GET parameter named batteryList, not through the payload overload.
            parameter.Add("batteryList", ObjectToJsonString(batteryList));
            return GetServiceResult<Dictionary<int, string>>("common/BatteryInTray", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 电芯是否有效
        /// </summary>
        /// <param name="batteryCodes"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        public ServiceResult<bool> BatteryValid(string[] batteryCodes, int opsID)
        {
            // opsID is formatted into the route and the codes are serialized as a JSON array;
            // opsID 12 gives common/BatteryValid?opsID=12.
            return GetServiceResult<bool>(string.Format("common/BatteryValid?opsID={0}", opsID), ObjectToJsonString(batteryCodes), false);
        }

        /// <summary>
        /// 托盘进站绑定电芯码
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="batteryList"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<int, bool>> TrayBatteryBind(string trayCode, Dictionary<int, string> batteryList)
        {
            // trayCode is concatenated straight onto the route, so "T01" gives
            // common/TrayBatteryBind?trayCode=T01, while the slot-to-code dictionary travels as
            // the payload.
            return GetServiceResult<Dictionary<int, bool>>("common/TrayBatteryBind?trayCode=" + trayCode, ObjectToJsonString(batteryList), false);
        }

        /// <summary>
        /// 托盘单个电芯出站条码解绑
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="cellsNo"></param>
        /// <returns></returns>
        public ServiceResult<bool> TrayBatteryRelease(string trayCode, int[] cellsNo)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("trayCode", trayCode);
            // The cell numbers are flattened to one comma-separated value: {1, 2, 5} becomes
            // "1,2,5", an empty array becomes an empty string, and a null array makes string.Join
            // throw ArgumentNullException before any request is built.
            parameter.Add("cellsNo", string.Join(",", cellsNo));
            return GetServiceResult<bool>("common/TrayBatteryRelease", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 托盘出站条码解绑
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        public ServiceResult<bool> TrayRelease(string trayCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("trayCode", trayCode);
            // Only the tray code is sent, with no cell list, in contrast to TrayBatteryRelease.
            return GetServiceResult<bool>("common/TrayRelease", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 获取料盘的中所有的电芯信息列表
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<int, string>> TrayBatteryList(string trayCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("trayCode", trayCode);
            return GetServiceResult<Dictionary<int, string>>("common/TrayBatteryList", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 托盘是否有效
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        public ServiceResult<bool> TrayValid(string trayCode, int opsID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("trayCode", trayCode);
            // opsID is converted with ToString because the parameter dictionary holds only
            // strings.
            parameter.Add("opsID", opsID.ToString());
            return GetServiceResult<bool>("common/TrayValid", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 托盘工序状态
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        public ServiceResult<OpsStatus?> TrayOpsStatus(string trayCode, int opsID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("trayCode", trayCode);
            parameter.Add("opsID", opsID.ToString());
            // The result type is a nullable OpsStatus, so a reply without a status can be
            // represented as null rather than forced to a default enum value.
            return GetServiceResult<OpsStatus?>("common/TrayOpsStatus", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 项目列表
        /// </summary>
        /// <returns></returns>
        public ServiceResult<List<ProjInfo>> ProjList()
        {
            // No arguments, so null is passed for the parameters, as in Wellcome.
            return GetServiceResult<List<ProjInfo>>("common/ProjList", HttpMethod.Get, null, false);
        }

        /// <summary>
        /// 批次列表
        /// </summary>
        /// <param name="projID"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<int, string>> BatchList(int projID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("projID", projID.ToString());
            // projID 7 is sent as the text "7" under the key projID.
            return GetServiceResult<Dictionary<int, string>>("common/BatchList", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 根据料盘码得到项目ID
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        public ServiceResult<int> ProjIDFromTrayCode(string trayCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("trayCode", trayCode);
            return GetServiceResult<int>("common/ProjIDFromTrayCode", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 根据电芯条码得到项目ID
        /// </summary>
        /// <param name="batteryCodes"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<string, int>> ProjIDFromBatteryCode(string[] batteryCodes)
        {
            // There are no scalar arguments, so the route has no query text and only the
            // serialized code array is sent.
            return GetServiceResult<Dictionary<string, int>>("common/ProjIDFromBatteryCode", ObjectToJsonString(batteryCodes), false);
        }

        /// <summary>
        /// 工序详细信息
        /// </summary>
        /// <param name="procID"></param>
        /// <returns></returns>
        public ServiceResult<ProcInfo> ProcInfo(int procID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("procID", procID.ToString());
            return GetServiceResult<ProcInfo>("common/ProcInfo", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 得到下一工序必须从托盘码
        /// </summary>
        /// <param name="opsCode"></param>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        public ServiceResult<int> OpsIDFromTrayCode(string opsCode, string trayCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("opsCode", opsCode);
            parameter.Add("trayCode", trayCode);
            // This method and OpsIDFromBatteryCode build the same two-key request and differ only
            // in the second key and route.
            return GetServiceResult<int>("common/OpsIDFromTrayCode", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 得到下一工序必须从电芯码
        /// </summary>
        /// <param name="opsCode"></param>
        /// <param name="batteryCode"></param>
        /// <returns></returns>
        public ServiceResult<int> OpsIDFromBatteryCode(string opsCode, string batteryCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("opsCode", opsCode);
            parameter.Add("batteryCode", batteryCode);
            return GetServiceResult<int>("common/OpsIDFromBatteryCode", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        public ServiceResult<int> Signin(string account, string password, string ip)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("account", account);
            parameter.Add("password", password);
            parameter.Add("ip", ip);
            // All three values go out as GET parameters in the same dictionary shape as the other
            // lookups.
            return GetServiceResult<int>("common/Signin", HttpMethod.Get, parameter, false);
        }
    }
}
