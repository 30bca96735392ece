/*
 * Wraps the tray-grouping calls, forwarding each to the statically imported GetServiceResult and
 * returning its typed ServiceResult. Batch calls serialize a code array with ObjectToJsonString as
 * the payload; single-value calls send text parameters with HttpMethod.Get. No state is shared
 * between calls.
 */
using BatMes.Service.Model;
using BatMes.Service.Model.Group;
using Newtonsoft.Json;
using System.Collections.Generic;
using static BatMes.Service.SDK.Tools;

namespace BatMes.Service.SDK.Group
{
    /// <summary>
    /// 组盘工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public class GroupRestful : IGroup
    {
        /// <summary>
        /// 电芯组盘
        /// </summary>
        /// <returns></returns>
        public ServiceResult<Dictionary<string, string>> Grade(int groupID, string[] batteryList, int userID)
        {
            // groupID and userID fill the route, e.g. group/Grade?groupID=2&userID=7, and the
            // battery list is the payload.
            return GetServiceResult<Dictionary<string, string>>(string.Format("group/Grade?groupID={0}&userID={1}", groupID, userID), ObjectToJsonString(batteryList), false);
        }

        /// <summary>
        /// 电芯组盘(单个)
        /// </summary>
        /// <param name="groupID">工站ID</param>
        /// <param name="batteryCode"></param>
        /// <param name="isUpdate"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public ServiceResult<GradeResult> GradeSingle(int groupID, string batteryCode, bool isUpdate, int userID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("groupID", groupID.ToString());
            parameter.Add("batteryCode", batteryCode);
            // isUpdate is sent as "True" or "False" alongside the single battery code.
            parameter.Add("isUpdate", isUpdate.ToString());
            parameter.Add("userID", userID.ToString());
            return GetServiceResult<GradeResult>("group/GradeSingle", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 根据托盘条码获取托盘制作工站号
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        public ServiceResult<int> GroupIDFromTrayCode(string trayCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("trayCode", trayCode);
            return GetServiceResult<int>("group/GroupIDFromTrayCode", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 根据电芯条码获取托盘制作工站号
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <returns></returns>
        public ServiceResult<int> GroupIDFromBattery(string[] batteryCode)
        {
            // The codes array is the only input, so the route carries no query text; the reply is
            // a single integer.
            return GetServiceResult<int>("group/GroupIDFromBattery", ObjectToJsonString(batteryCode), false);
        }
    }
}
