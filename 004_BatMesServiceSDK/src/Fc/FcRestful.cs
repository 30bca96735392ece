/*
 * Wraps the formation-station calls, each forwarding to the statically imported GetServiceResult
 * and returning its typed ServiceResult. Most methods send scalars, converted to text, in a
 * string-keyed dictionary with HttpMethod.Get, while Start, Submit, Complete, Result and
 * SubmitWithVelteLinCap format scalars into the route and serialize arrays or the aliased
 * TestResult with ObjectToJsonString as the payload. CompleteCalibration is the one method that
 * chooses between two routes at run time, depending on whether result file paths were given. No
 * fields are held, so nothing is shared between calls.
 */
using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.Model.Fc;
using TestResult = Bramedor.BTS.Service.TestResult;
using Newtonsoft.Json;
using System.Collections.Generic;
using static BatMes.Service.SDK.Tools;

namespace BatMes.Service.SDK.Fc
{
    /// <summary>
    /// 化成工站相关webservcie RESTful服务调用接口定义
    /// </summary>
    public class FcRestful : IFc
    {
        /// <summary>
        /// 料盘条码列表
        /// </summary>
        /// <param name="rgvID"></param>
        /// <returns></returns>
        public ServiceResult<List<HostInfo>> HostList(int rgvID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("rgvID", rgvID.ToString());
            // rgvID is the only parameter and is sent as its decimal text.
            return GetServiceResult<List<HostInfo>>("fc/HostList", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 工件检定计划值
        /// </summary>
        /// <param name="opsID"></param>
        /// <param name="times"></param>
        /// <returns></returns>
        public ServiceResult<string> ProcessFile(int opsID, int times)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("opsID", opsID.ToString());
            parameter.Add("times", times.ToString());
            // times accompanies opsID; opsID 4 and times 2 are sent as "4" and "2".
            return GetServiceResult<string>("fc/processFile", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 更新指定化成柜的通道通讯状态
        /// </summary>
        /// <param name="cellMakerCode"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatus(string cellMakerCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellMakerCode", cellMakerCode);
            // Selects the device by a code string; ChannelStatusWithCellID returns the same
            // dictionary type but selects by numeric id on a different route.
            return GetServiceResult<Dictionary<int, ChannelStatus>>("fc/channelStatus", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 更新指定化成柜的通道通讯状态
        /// </summary>
        /// <param name="cellID"></param>
        /// <returns></returns>
        public ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatusWithCellID(int cellID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            return GetServiceResult<Dictionary<int, ChannelStatus>>("fc/ChannelStatusWithCellID", HttpMethod.Get, parameter, false);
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
            // With trayCode "T01" and opsID 4 the route is fc/Start?trayCode=T01&opsID=4, with the
            // codes array as the payload.
            return GetServiceResult<bool>(string.Format("fc/Start?trayCode={0}&opsID={1}", trayCode, opsID), ObjectToJsonString(batteryCode), false);
        }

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
        public ServiceResult<Dictionary<string, string>> Submit(TestResult testResult, int opsID, int times, string trayCode, string cellCode, string devCode, int userID)
        {
            // Six scalars fill the route in fixed order (opsID, times, trayCode, cellCode,
            // devCode, userID) and the whole test result is serialized as the payload.
            return GetServiceResult<Dictionary<string, string>>(string.Format("fc/Submit?opsID={0}&times={1}&trayCode={2}&cellCode={3}&devCode={4}&userID={5}", opsID, times, trayCode, cellCode, devCode, userID), ObjectToJsonString(testResult), false);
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
            // Same route layout as the Dcir Complete call, under fc.
            return GetServiceResult<Dictionary<string, string>>(string.Format("fc/Complete?opsID={0}&trayCode={1}", opsID, trayCode), ObjectToJsonString(batteryCode), false);
        }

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
        public ServiceResult<bool> CompleteCalibration(string cellMakerCode, string toolingCode, FcCellCaliResult result, bool resultCover, string[] resultFilePath, int userID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellMakerCode", cellMakerCode);
            parameter.Add("toolingCode", toolingCode);
            // The enum is cast to int, so its numeric value is sent rather than its name.
            parameter.Add("result", ((int)result).ToString());
            // bool.ToString yields "True" or "False", which is the text the server receives.
            parameter.Add("resultCover", resultCover.ToString());
            parameter.Add("userID", userID.ToString());

            // Null and empty arrays both take the GET branch; new string[0] goes to
            // fc/CompleteCalibration, while one or more paths go to fc/CompleteCalibrationFile.
            if (resultFilePath != null && resultFilePath.Length > 0)
            {
                // The same five parameters are moved into the route through DictionaryToString,
                // called with "&" and "=" as its separator arguments and true as its last one, and
                // the path array is handed to a third overload with null as its final argument.
                return GetServiceResult<bool>("fc/CompleteCalibrationFile?" + DictionaryToString(parameter, "&", "=", true), resultFilePath, null);
            }
            else
            {
                // Without files the parameters travel as an ordinary GET dictionary, as in the
                // other methods.
                return GetServiceResult<bool>("fc/CompleteCalibration", HttpMethod.Get, parameter, false);
            }
        }

        /// <summary>
        /// 电芯结果数据
        /// </summary>
        /// <returns></returns>
        public ServiceResult<List<BatteryFcResult>> Result(int opsID, int times, string[] batteryList)
        {
            // opsID and times go into the route and the battery codes into the payload; opsID 4
            // and times 2 give fc/Result?opsID=4&times=2.
            return GetServiceResult<List<BatteryFcResult>>(string.Format("fc/Result?opsID={0}&times={1}", opsID, times), ObjectToJsonString(batteryList), false);
        }

        /// <summary>
        /// 电池出站报让料
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        public ServiceResult<bool> OutReady(int cellID, int opsID, string trayCodes)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            parameter.Add("opsID", opsID.ToString());
            parameter.Add("trayCodes", trayCodes);
            // trayCodes is sent unchanged as one value; OutChange and OutUnload build this same
            // three-key request and differ only in route.
            return GetServiceResult<bool>("fc/OutReady", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 电池出站报退电池
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        public ServiceResult<bool> OutChange(int cellID, int opsID, string trayCodes)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            parameter.Add("opsID", opsID.ToString());
            parameter.Add("trayCodes", trayCodes);
            // Same parameters as OutReady, sent to the fc/OutChange route.
            return GetServiceResult<bool>("fc/OutChange", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 电池出站取走料盘
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="opsID"></param>
        /// <param name="trayCodes"></param>
        /// <returns></returns>
        public ServiceResult<bool> OutUnload(int cellID, int opsID, string trayCodes)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            parameter.Add("opsID", opsID.ToString());
            parameter.Add("trayCodes", trayCodes);
            // Same parameters as OutReady, sent to the fc/OutUnload route.
            return GetServiceResult<bool>("fc/OutUnload", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 校准治具出站报让料
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="toolingCode"></param>
        /// <returns></returns>
        public ServiceResult<bool> OutTooling(int cellID, string toolingCode)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            parameter.Add("toolingCode", toolingCode);
            // Carries a tooling code instead of an operation id and tray codes.
            return GetServiceResult<bool>("fc/OutTooling", HttpMethod.Get, parameter, false);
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
            // isDisable is sent as "True" or "False" and the warning code as its integer value;
            // message is added as given.
            parameter.Add("code", ((int)code).ToString());
            parameter.Add("message", message);
            return GetServiceResult<bool>("fc/Warning", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 感烟消防
        /// </summary>
        /// <param name="cellID"></param>
        /// <returns></returns>
        public ServiceResult<DeviceFireMode> FireSmoke(int cellID)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            // Only the cell id is sent; the reply is typed as a DeviceFireMode value.
            return GetServiceResult<DeviceFireMode>("fc/FireSmoke", HttpMethod.Get, parameter, false);
        }

        /// <summary>
        /// 感温消防
        /// </summary>
        /// <param name="cellID"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public ServiceResult<DeviceFireMode> FireTemp(int cellID, decimal temp)
        {
            var parameter = new Dictionary<string, string>();
            parameter.Add("cellID", cellID.ToString());
            // The invariant culture is used, so 36.5 is always sent as "36.5" whatever the
            // machine's decimal separator.
            parameter.Add("temp", temp.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Same route shape and reply type as FireSmoke, with the temperature as an extra
            // parameter.
            return GetServiceResult<DeviceFireMode>("fc/FireTemp", HttpMethod.Get, parameter, false);
        }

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
        public ServiceResult<Dictionary<string, string>> SubmitWithVelteLinCap(TestResult testResult, int opsID, int times, string trayCode, int cellID, int userID)
        {
            // Unlike Submit, the cell is identified by the numeric cellID and there is no cellCode
            // or devCode, so five scalars fill the route.
            return GetServiceResult<Dictionary<string, string>>(string.Format("fc/SubmitWithVelteLinCap?opsID={0}&times={1}&trayCode={2}&cellID={3}&userID={4}", opsID, times, trayCode, cellID, userID), ObjectToJsonString(testResult), false);
        }
    }
}
