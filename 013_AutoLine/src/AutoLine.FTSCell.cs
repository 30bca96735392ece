/*
 * Talks to the FTS tray-location service over HTTP. Each request method builds a JSON parameter
 * dictionary and hands it to FTSPostAction, which adds the system and house codes, posts the
 * request and returns the raw reply; the caller then parses statusCode from that reply.
 * FTSTrayCodes supplies the tray codes the requests carry. Three endless loops run the tray-info
 * heartbeat, the location-status heartbeat and the periodic unlock of idle, error-free fixtures.
 * Each loop catches and logs its own exceptions, so one failed cycle does not stop it, and each
 * pauses at least one second between cycles.
 */
using Common;
using static Common.Log;
using static Common.SysSet;
using Common.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;

namespace AutoLine
{
    /// <summary>
    /// FTS 库位接口: 工时、工艺文件、电芯开始化成、通道锁定, 以及心跳线程
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 向 FTS 服务 (类型 3, 托盘库位服务) 的 action 发 JSON 请求, 返回应答正文
        /// </summary>
        // The other FTS calls (getTrayInfoByRow) POST JSON to http://{ip}/{app}/restful/v{ver}/{service}/{action}; these use the same form
        private bool FTSPostAction(FixtureStatus fix, string action, Dictionary<string, object> param, ref string strResponse)
        {
            string serviceName;
            // Both checks must pass before any URL is built, so a missing server setting or
            // service name makes the call fail without sending a request.
            if (!CheckFTSServerParam() || !CheckFTSServiceName(3, out serviceName))
            {
                return false;
            }
            string url = string.Format("http://{0}/{1}/restful/v{2}/{3}/{4}", Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName, action);
            // These two keys are written into the caller's dictionary, so they stay in it after
            // the call and replace any same-named entries the caller set.
            param["systemCode"] = Config.FTSSystemCode;
            param["houseCode"] = Config.FTSHouseCode;
            string strParam = JsonConvert.SerializeObject(param);
            LogDplHit(fix.FixtureID, Leaver.I, string.Format("FTS {0}: {1}", url, strParam));
            try
            {
                HttpCtrl http = new HttpCtrl();
                http.DestIPAddr = url;
                // A configured timeout of zero or less falls back to 50000.
                http.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                // When the post fails, the reply text is logged and false is returned, so callers
                // never parse strResponse in that case.
                if (!http.PostToFTS(strParam, ref strResponse))
                {
                    LogDplHit(fix.FixtureID, Leaver.S, string.Format("FTS {0} failed: {1}", action, strResponse));
                    return false;
                }
                LogDplHit(fix.FixtureID, Leaver.I, string.Format("FTS {0} response: {1}", action, strResponse));
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the HTTP layer are logged against the fixture and reported as a
                // failure instead of being propagated.
                LogDplHit(fix.FixtureID, Leaver.S, string.Format("FTS {0} error: {1}", action, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 托盘码: 左右托盘码列表, 没有时取 TrayCode
        /// </summary>
        private List<string> FTSTrayCodes(FixtureStatus fix)
        {
            List<string> trays = new List<string>();
            if (fix.listTrayCode != null)
            {
                // Blank entries are dropped and list order is kept; FTSGetLockedChannelByLocation
                // pairs index 0 and 1 with the left and right locations.
                trays.AddRange(fix.listTrayCode.FindAll(t => !string.IsNullOrWhiteSpace(t)));
            }
            // TrayCode is used only when the list gave nothing, so the result can still be empty
            // and callers must handle a count of zero.
            if (trays.Count == 0 && !string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                trays.Add(fix.TrayCode);
            }
            return trays;
        }

        /// <summary>
        /// 按托盘取各工步工时 (小时), 应答 statusCode 为 0 成功
        /// </summary>
        // Action "getSfcTimeInfoByTrays"; the caller reads sfcArray (hours per step)
        public bool FTSGetTraysSfcTimeInfo(FixtureStatus fix, ref FTSSFCRet sfcRet)
        {
            string strResponse = "";
            // All tray codes are sent together in a single request.
            Dictionary<string, object> param = new Dictionary<string, object> { { "containerCodes", FTSTrayCodes(fix) } };
            if (!FTSPostAction(fix, "getSfcTimeInfoByTrays", param, ref strResponse))
            {
                return false;
            }
            try
            {
                FTSSFCRet ret = JsonConvert.DeserializeObject<FTSSFCRet>(strResponse);
                // A reply that cannot be parsed throws into the catch below; a null reply or a
                // non-zero statusCode leaves sfcRet unchanged.
                if (ret == null || ret.statusCode != 0)
                {
                    return false;
                }
                sfcRet = ret;
                // A missing sfcArray becomes an empty list, so callers can iterate it without a
                // null check.
                if (sfcRet.sfcArray == null)
                {
                    sfcRet.sfcArray = new List<SFCTimeInfo>();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.S, ex.Message + " " + strResponse);
                return false;
            }
        }

        /// <summary>
        /// 按托盘码取工艺文件路径和工序
        /// </summary>
        // Action "getProcessFilePathByTrayNo"; reply fields processFilePath/processStep, as the caller stores them
        public bool FTSGetProcessFilePathByTrayNo(FixtureStatus fix, ref string processStepFilePath, ref string processStep)
        {
            string strResponse = "";
            // Only the first tray code is sent; when there is no tray, an empty trayNo is posted
            // and FTS decides the outcome.
            Dictionary<string, object> param = new Dictionary<string, object> { { "trayNo", FTSTrayCodes(fix).Count > 0 ? FTSTrayCodes(fix)[0] : "" } };
            if (!FTSPostAction(fix, "getProcessFilePathByTrayNo", param, ref strResponse))
            {
                return false;
            }
            try
            {
                Dictionary<string, object> ret = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResponse);
                object code, path, step;
                // Success needs statusCode present and equal to 0 and a non-blank processFilePath.
                // A non-numeric statusCode makes Convert.ToInt32 throw, and the catch turns that
                // into false.
                if (ret == null || !ret.TryGetValue("statusCode", out code) || Convert.ToInt32(code) != 0
                    || !ret.TryGetValue("processFilePath", out path) || string.IsNullOrWhiteSpace(Convert.ToString(path)))
                {
                    return false;
                }
                processStepFilePath = Convert.ToString(path);
                // processStep is optional and becomes an empty string when absent; both ref
                // outputs are written only on success.
                processStep = ret.TryGetValue("processStep", out step) ? Convert.ToString(step) : "";
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.S, ex.Message + " " + strResponse);
                return false;
            }
        }

        /// <summary>
        /// 按电芯通知 FTS 开始化成; result 为 FTS 是否允许该电芯开始
        /// </summary>
        // Action "startFormationByCell", cellCmpType true = left tray (the caller's odd unit IDs are left-tray cells)
        public bool FTSStartFormationByCell(FixtureStatus fix, string barcode, bool cellCmpType, ref bool result)
        {
            // result starts as false, so every failure path leaves the cell not allowed to start.
            result = false;
            string strResponse = "";
            Dictionary<string, object> param = new Dictionary<string, object>
            {
                { "skuCode", barcode },
                { "location", cellCmpType ? "left" : "right" }
            };
            if (!FTSPostAction(fix, "startFormationByCell", param, ref strResponse))
            {
                return false;
            }
            try
            {
                Dictionary<string, object> ret = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResponse);
                object code;
                // The return value only says the exchange worked: a parsed reply with a missing or
                // non-zero statusCode returns true with result false.
                result = ret != null && ret.TryGetValue("statusCode", out code) && Convert.ToInt32(code) == 0;
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.S, ex.Message + " " + strResponse);
                return false;
            }
        }

        /// <summary>
        /// 按库位取 MES 锁定的通道
        /// </summary>
        // Action "getLockedChannelByLocation", sent per left/right location like getTrayInfoByLocation; tray codes only when bIsNeedTrayCode
        public bool FTSGetLockedChannelByLocation(FixtureStatus fix, ref FTSMesLockRet locRet, bool bIsNeedTrayCode)
        {
            FTSLocationList locatList;
            // Nothing is sent unless both the left and right locations are configured.
            if (!CheckFTSLocatParam(fix.FixtureID, out locatList))
            {
                return false;
            }
            List<string> trays = FTSTrayCodes(fix);
            // When tray codes are required and none exist, a tip is shown and no location is
            // queried.
            if (bIsNeedTrayCode && trays.Count == 0)
            {
                SendTip(fix.FixtureID, Leaver.S, Resource.getTrayCodeFailed);
                return false;
            }
            // The channel list is reset first, so a failure part way through leaves only the
            // channels gathered from locations that already answered.
            locRet.channelStatus = new List<ChannelLockStatus>();
            FTSLocationInfo[] locs = { locatList.locLeft, locatList.locRight };
            // There are two requests, left then right; for example, trays [A] send A with the left
            // location and an empty containerCode with the right.
            for (int i = 0; i < locs.Length; i++)
            {
                string strResponse = "";
                Dictionary<string, object> param = new Dictionary<string, object>
                {
                    { "row", locs[i].row }, { "column", locs[i].column }, { "layer", locs[i].layer }
                };
                if (bIsNeedTrayCode)
                {
                    param["containerCode"] = i < trays.Count ? trays[i] : "";
                }
                if (!FTSPostAction(fix, "getLockedChannelByLocation", param, ref strResponse))
                {
                    // A failed request or a non-zero statusCode ends the loop with false and skips
                    // the remaining location.
                    return false;
                }
                try
                {
                    FTSMesLockRet ret = JsonConvert.DeserializeObject<FTSMesLockRet>(strResponse);
                    if (ret == null || ret.statusCode != 0)
                    {
                        return false;
                    }
                    // statusCode and statusMessage are overwritten for each location, so after
                    // success they hold the right location's reply.
                    locRet.statusCode = ret.statusCode;
                    locRet.statusMessage = ret.statusMessage;
                    if (ret.channelStatus != null)
                    {
                        locRet.channelStatus.AddRange(ret.channelStatus);
                    }
                }
                catch (Exception ex)
                {
                    LogDplHit(fix.FixtureID, Leaver.S, ex.Message + " " + strResponse);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// FTS 托盘信息心跳线程, 间隔 FTSHeartBeatTime 秒
        /// </summary>
        private void RunFTSHeartBeatThread()
        {
            while (true)
            {
                try
                {
                    RunTrayInfoHeartbeat();
                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop carries on with the next cycle.
                    LogFile.LogErr(ex.ToString());
                }
                // Math.Max keeps the pause at one second or more even when FTSHeartBeatTime is
                // zero or negative; for example, a setting of 5 sleeps 5000 ms.
                Thread.Sleep(Math.Max(1, Config.FTSHeartBeatTime) * 1000);
            }
        }

        /// <summary>
        /// FTS 库位状态心跳线程, 间隔 FTSHeartBeatTimeLocStatus 秒
        /// </summary>
        private void RunFTSHeartBeatLocStatusThread()
        {
            while (true)
            {
                try
                {
                    RunLocStatusHeartbeat();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                // The same one-second floor applies to FTSHeartBeatTimeLocStatus.
                Thread.Sleep(Math.Max(1, Config.FTSHeartBeatTimeLocStatus) * 1000);
            }
        }

        /// <summary>
        /// 空闲且无异常的夹具, 每 FTSLocNoErrCycle 秒通知 FTS 库位无异常 (解除锁定)
        /// </summary>
        // "notice FTS location no error": clear the location lock of free fixtures without an error, through RunSetLocationLock
        private void RunProFreeNoticeFTSLocNoErrThread()
        {
            while (true)
            {
                try
                {
                    // The whole sweep shares one try block, so an exception on one fixture skips
                    // the remaining fixtures until the next cycle.
                    for (int i = 0; i < _listFistureStatus.Count; i++)
                    {
                        FixtureStatus fix = _listFistureStatus[i];
                        // Only online, free, error-free fixtures whose storage is recorded as
                        // locked are passed on; their lock is set to None with an empty reason.
                        if (IsFixOnLine(i) && fix.Progres == FixtureStatus.Progress.Free && string.IsNullOrEmpty(fix.Errorr)
                            && fix.StorageLockStatus == eLockStatus.inLock)
                        {
                            RunSetLocationLock(fix, eLockStatus.None, "");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                Thread.Sleep(Math.Max(1, Config.FTSLocNoErrCycle) * 1000);
            }
        }
    }
}
