/*
 * Turns channel statuses into alarm entries and reports them to WCS over WCF. GetAlarmChannel
 * appends one Params entry for each non-zero status to a list the caller owns.
 * SendDeviceStatusToWCS later walks that list and sends each entry through fnGetAlarm, so the list
 * must be filled before it is sent. Failures are logged per entry, and an exception ends the whole
 * send.
 */
using System;
using System.Collections.Generic;
using Common;
using WCFManager;

namespace AutoLine
{
    /// <summary>
    /// 出货机上报给 WCS 的一条通道状态: 库位(设备-单元-通道)、状态码、说明
    /// </summary>
    public class Params
    {
        public string Cell;
        public string Code;
        public string Message;
    }

    public partial class AutoLine
    {
        /// <summary>
        /// 通道状态不是正常完成(0)时, 加入一条报警参数; 100 为状态未定, 也上报
        /// </summary>
        // GetChannelStatus gives 0 for a normal finish (finish_status 106); anything else is what WCS must hear about.
        private void GetAlarmChannel(Channel chl, int iStatus, ref List<Params> listParams)
        {
            if (iStatus == 0)
            {
                return;
            }
            // Cell and the message both use the channel's devUnitChl_ID_ToString text, and Code is
            // the decimal text of the status, so status 100 gives Code "100".
            listParams.Add(new Params
            {
                Cell = chl.devUnitChl_ID_ToString(),
                Code = iStatus.ToString(),
                Message = string.Format("通道{0}状态{1}", chl.devUnitChl_ID_ToString(), iStatus),
            });
        }

        /// <summary>
        /// 将收集的通道报警逐条发给 WCS (CellAlarm), 同 SendAlertToActScan 的 fnGetAlarm 调用
        /// </summary>
        private void SendDeviceStatusToWCS(List<Params> listParams)
        {
            // Returns before any WCF client is built, so null or empty input does no work at all.
            if (listParams == null || listParams.Count == 0)
            {
                return;
            }
            try
            {
                IWCSInterface wcs = new IWCSInterface(_config.WCFBatteryServiceAddress);
                foreach (Params p in listParams)
                {
                    // In debug mode every entry is only logged and the call is skipped, so WCS
                    // receives nothing.
                    if (_config.DebugMode)
                    {
                        LogFile.LogHit(string.Format("模拟上报WCS: {0} {1} {2}", p.Cell, p.Code, p.Message));
                        continue;
                    }
                    IWCSInterface.WcfReturnResult ret = wcs.fnGetAlarm(p.Cell, p.Code, p.Message, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    // A failed result is logged, and the loop goes on to the next entry.
                    if (!wcs.IsResultSuccess(ret.resultCode))
                    {
                        LogFile.LogErr(string.Format("SendDeviceStatusToWCS: {0} 上报失败 {1}", p.Cell, ret.resultMessage));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop: entries after the failing one are not sent, and
                // nothing is rethrown to the caller.
                LogFile.LogErr(string.Format("SendDeviceStatusToWCS: {0}", ex.ToString()));
            }
        }
    }
}
