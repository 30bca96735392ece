using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.Model.Fc;
using TestResult = Bramedor.BTS.Service.TestResult;
using System.Collections.Generic;

namespace BatMes.Service.SDK.Fc
{
    /// <summary>
    /// 化成工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public interface IFc
    {
        /// <summary>
        /// 料盘条码列表
        /// </summary>
        /// <param name="rgvID"></param>
        ServiceResult<List<HostInfo>> HostList(int rgvID);

        /// <summary>
        /// 工件检定计划值
        /// </summary>
        /// <param name="opsID"></param>
        /// <param name="times"></param>
        /// <returns></returns>
        ServiceResult<string> ProcessFile(int opsID, int times);

        /// <summary>
        /// 更新指定化成柜的通道通讯状态
        /// </summary>
        /// <param name="cellMakerCode"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatus(string cellMakerCode);

        /// <summary>
        /// 更新指定化成柜的通道通讯状态
        /// </summary>
        /// <param name="cellID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatusWithCellID(int cellID);

        /// <summary>
        /// 电芯开始
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        ServiceResult<bool> Start(string[] batteryCode, string trayCode, int opsID);

        /// <summary>
        /// 上传电芯化成结果
        /// </summary>
        /// <param name="testResult"></param>
        /// <param name="opsID"></param>
        /// <param name="times"></param>
        /// <param name="trayCode"></param>
        /// <param name="cellCode"></param>
        /// <param name="devCode"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Submit(TestResult testResult, int opsID, int times, string trayCode, string cellCode, string devCode, int userID);

        /// <summary>
        /// 电芯完成
        /// </summary>
        /// <param name="batteryCode"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCode"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> Complete(string[] batteryCode, int opsID, string trayCode);

        /// <summary>
        /// 化成柜校准结果上传
        /// </summary>
        /// <param name="cellMakerCode"></param>
        /// <param name="toolingCode"></param>
        /// <param name="result"></param>
        /// <param name="resultCover"></param>
        /// <param name="resultFilePath"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<bool> CompleteCalibration(string cellMakerCode, string toolingCode, FcCellCaliResult result, bool resultCover, string[] resultFilePath, int userID);

        /// <summary>
        /// 电芯结果数据
        /// </summary>
        /// <returns></returns>
        ServiceResult<List<BatteryFcResult>> Result(int opsID, int times, string[] batteryList);

        /// <summary>
        /// 电池出站报让料
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        ServiceResult<bool> OutReady(int cellID, int opsID, string trayCodes);

        /// <summary>
        /// 电池出站报退电池
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        ServiceResult<bool> OutChange(int cellID, int opsID, string trayCodes);

        /// <summary>
        /// 电池出站取走料盘
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        ServiceResult<bool> OutUnload(int cellID, int opsID, string trayCodes);

        /// <summary>
        /// 校准治具出站报让料
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="toolingCode"></param>
        /// <returns></returns>
        ServiceResult<bool> OutTooling(int cellID, string toolingCode);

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
        /// 感烟消防
        /// </summary>
        /// <param name="cellID"></param>
        /// <returns></returns>
        ServiceResult<DeviceFireMode> FireSmoke(int cellID);

        /// <summary>
        /// 感温消防
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        ServiceResult<DeviceFireMode> FireTemp(int cellID, decimal temp);

        /// <summary>
        /// 定制的特殊报工通道(上传容量,铂金电阻和NTC电阻数据)
        /// </summary>
        /// <param name="testResult"></param>
        /// <param name="opsID"></param>
        /// <param name="times"></param>
        /// <param name="trayCode"></param>
        /// <param name="cellID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        ServiceResult<Dictionary<string, string>> SubmitWithVelteLinCap(TestResult testResult, int opsID, int times, string trayCode, int cellID, int userID);
    }
}
