using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.Model.Common;
using System;
using System.Collections.Generic;

namespace BatMes.Service.SDK.Common
{
    /// <summary>
    /// 公用工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface ICommon
    {
        /// <summary>
        /// 服务器欢迎信息
        /// </summary>
        /// <returns></returns>
        ServiceResult<string> Wellcome();

        /// <summary>
        /// MES服务器时间
        /// </summary>
        /// <returns></returns>
        ServiceResult<DateTime> MesTime();

        /// <summary>
        /// 电芯START
        /// </summary>
        /// <param name="batteryList"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, bool>> BatteryInit(Dictionary<string, int> batteryList, int userID);

        /// <summary>
        /// 验证电芯是否在料盘中
        /// </summary>
        /// <param name="batteryList"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<int, string>> BatteryInTray(Dictionary<int, string> batteryList);

        /// <summary>
        /// 电芯是否有效
        /// </summary>
        /// <param name="batteryCodes"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<bool> BatteryValid(string[] batteryCodes, int opsID);

        /// <summary>
        /// 托盘进站绑定电芯码
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="batteryList"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<int, bool>> TrayBatteryBind(string trayCode, Dictionary<int, string> batteryList);

        /// <summary>
        /// 托盘单个电芯出站条码解绑
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="cellsNo"></param>
        /// <returns></returns>
        ServiceResult<bool> TrayBatteryRelease(string trayCode, int[] cellsNo);

        /// <summary>
        /// 托盘出站条码解绑
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<bool> TrayRelease(string trayCode);

        /// <summary>
        /// 获取料盘的中所有的电芯信息列表
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<int, string>> TrayBatteryList(string trayCode);

        /// <summary>
        /// 托盘是否有效
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<bool> TrayValid(string trayCode, int opsID);

        /// <summary>
        /// 托盘工序状态
        /// </summary>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<OpsStatus?> TrayOpsStatus(string trayCode, int opsID);

        /// <summary>
        /// 项目列表
        /// </summary>
        /// <returns></returns>
        ServiceResult<List<ProjInfo>> ProjList();

        /// <summary>
        /// 批次列表
        /// </summary>
        /// <param name="projID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<int, string>> BatchList(int projID);

        /// <summary>
        /// 根据料盘码得到项目ID
        /// </summary>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<int> ProjIDFromTrayCode(string trayCode);

        /// <summary>
        /// 根据电芯条码得到项目ID
        /// </summary>
        /// <param name="batteryCodes"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, int>> ProjIDFromBatteryCode(string[] batteryCodes);

        /// <summary>
        /// 工序详细信息
        /// </summary>
        /// <param name="procID"></param>
        /// <returns></returns>
        ServiceResult<ProcInfo> ProcInfo(int procID);

        /// <summary>
        /// 得到下一工序必须从托盘码
        /// </summary>
        /// <param name="opsCode"></param>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<int> OpsIDFromTrayCode(string opsCode, string trayCode);

        /// <summary>
        /// 得到下一工序必须从电芯码
        /// </summary>
        /// <param name="opsCode"></param>
        /// <param name="batteryCode"></param>
        /// <returns></returns>
        ServiceResult<int> OpsIDFromBatteryCode(string opsCode, string batteryCode);

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        ServiceResult<int> Signin(string account, string password, string ip);
    }
}
