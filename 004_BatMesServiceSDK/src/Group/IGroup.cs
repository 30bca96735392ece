using BatMes.Service.Model;
using BatMes.Service.Model.Group;

using System.Collections.Generic;

namespace BatMes.Service.SDK.Group
{
    /// <summary>
    /// 组盘工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface IGroup
    {
        /// <summary>
        /// 电芯组盘
        /// </summary>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Grade(int groupID, string[] batteryList, int userID);

        /// <summary>
        /// 电芯组盘(单个)
        /// </summary>
        /// <param name="groupID">工站ID</param>
        /// <param name="batteryCode"></param>
        /// <param name="isUpdate"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<GradeResult> GradeSingle(int groupID, string batteryCode, bool isUpdate, int userID);

        /// <summary>
        /// 根据托盘条码获取托盘制作工站号
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<int> GroupIDFromTrayCode(string trayCode);

        /// <summary>
        /// 根据电芯条码获取托盘制作工站号
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <returns></returns>
        ServiceResult<int> GroupIDFromBattery(string[] batteryCode);
    }
}
