/*
 * Declares the service calls for a standby station: listing stores for an RGV, starting and
 * completing a wait by tray codes or by battery codes, reporting a cell's outbound states, and
 * raising fire and warning signals. Every call returns its payload wrapped in a ServiceResult.
 */
using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Service.Model.Standby;
using System.Collections.Generic;

namespace BatMes.Service.SDK.Standby
{
    public interface IStandby
    {
        ServiceResult<List<StoreInfo>> StoreList(int rgvID);

        /// <summary>
        /// 等待入库开始进站
        /// </summary>
        ServiceResult<Duration> Start(int opsID, string trayCodes, int userID);

        /// <summary>
        /// 等待入库结束出站
        /// </summary>
        ServiceResult<string> Complete(int opsID, string trayCodes);

        /// <summary>
        /// Battery-level counterpart of Start, taking an array of battery codes in place of one
        /// tray-code string.
        /// </summary>
        ServiceResult<Duration> StartBattery(int opsID, string[] batteryCode, int userID);

        ServiceResult<string> CompleteBattery(int opsID, string[] batteryCode);

        ServiceResult<bool> OutReady(int cellID, int opsID, string trayCodes);

        ServiceResult<bool> OutEmpty(int cellID, string trayCodes);

        ServiceResult<bool> OutEmptyNoTrayCode(int cellID);

        ServiceResult<bool> OutUnload(int cellID, int opsID, string trayCodes);

        ServiceResult<DeviceFireMode> FireSmoke(int cellID);

        ServiceResult<DeviceFireMode> FireTemp(int cellID, decimal temp);

        ServiceResult<bool> Warning(int cellID, bool isDisable, CellWarningCode code, string message);
    }
}
