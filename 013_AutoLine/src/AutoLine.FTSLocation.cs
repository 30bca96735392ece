/*
 * Wraps the FTS actions that address a fixture by its left and right storage locations.
 * FTSLocationParam builds the shared locations and containerCodes parameters, each action adds its
 * own fields, and FTSLocationAction posts through FTSPostAction and accepts only statusCode 0. The
 * take-out notice, press release, process-finished, lock setting and per-channel result upload are
 * thin wrappers over this path. Two sweep methods walk all fixtures: one compares the trays FTS
 * reports at each location with the fixture's own codes, and the other posts the status of every
 * located fixture.
 */
using System;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json;
using static Common.Log;
using static Common.SysSet;

namespace AutoLine
{
    /// <summary>
    /// FTS 库位接口: 出料通知, 申请别压, 工序完成, 库位锁定, 通道结果上抛, 以及两个心跳
    /// </summary>
    public partial class AutoLine
    {
        // Every call goes through FTSPostAction (same REST form as getTrayInfoByLocation: http://ip/app/restful/v{ver}/{service}/{action}),
        // the action is named as the method, the location is the fixture's left/right location (CheckFTSLocatParam), and statusCode 0 is success

        // 夹具库位 (左, 右) 及托盘码组成的请求参数; 库位参数不全时 null
        private Dictionary<string, object> FTSLocationParam(FixtureStatus fix)
        {
            FTSLocationList locatList;
            // Returns null rather than a partial dictionary; callers skip their extra fields on
            // null, and FTSLocationAction then fails without sending.
            if (!CheckFTSLocatParam(fix.FixtureID, out locatList))
            {
                return null;
            }
            Dictionary<string, object> param = new Dictionary<string, object>();
            // The anonymous objects serialize as JSON objects with row, column and layer, and the
            // left location always comes first.
            param["locations"] = new[]
            {
                new { row = locatList.locLeft.row, column = locatList.locLeft.column, layer = locatList.locLeft.layer },
                new { row = locatList.locRight.row, column = locatList.locRight.column, layer = locatList.locRight.layer },
            };
            param["containerCodes"] = FTSTrayCodes(fix);
            return param;
        }

        // 发请求并判应答 statusCode == 0
        private bool FTSLocationAction(FixtureStatus fix, string action, Dictionary<string, object> param)
        {
            if (param == null)
            {
                return false;
            }
            string strResponse = string.Empty;
            if (!FTSPostAction(fix, action, param, ref strResponse))
            {
                return false;
            }
            try
            {
                FTSLocatRet ret = JsonConvert.DeserializeObject<FTSLocatRet>(strResponse);
                // A non-zero statusCode logs the statusMessage from FTS; a null parse logs the raw
                // reply instead.
                if (ret == null || ret.statusCode != 0)
                {
                    LogDplHit(fix.FixtureID, Leaver.S, string.Format("FTS {0}: {1}", action, ret == null ? strResponse : ret.statusMessage));
                    return false;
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
        /// 通知 FTS 取走库位上的托盘 (正常或异常出料)
        /// </summary>
        private bool FTSNoticeTakeOut(FixtureStatus fix, eMoveType moveType)
        {
            Dictionary<string, object> param = FTSLocationParam(fix);
            if (param != null)
            {
                // The move type is sent by its enum name, while FTSSetLocationLock sends
                // lockStatus as its integer value.
                param["moveType"] = moveType.ToString();
            }
            return FTSLocationAction(fix, "noticeTakeOutByLocation", param);
        }

        /// <summary>
        /// 向 FTS 申请别压 (松开压床) 
        /// </summary>
        private bool FTSApplyDisconnectPress(FixtureStatus fix)
        {
            return FTSLocationAction(fix, "applyDisconnectPressByLocation", FTSLocationParam(fix));
        }

        /// <summary>
        /// 通知 FTS 库位工序完成; 失败时 rslt 置 false
        /// </summary>
        private void FTSCatlProcessFinishedByLocation(FixtureStatus fix, ref bool rslt)
        {
            Dictionary<string, object> param = FTSLocationParam(fix);
            if (param != null)
            {
                param["processCode"] = fix.ProcessType;
            }
            // rslt is overwritten in both outcomes: true on success as well as false on failure.
            rslt = FTSLocationAction(fix, "processFinishedByLocation", param);
        }

        /// <summary>
        /// 设置库位锁定状态 (None 为解锁), 原因为夹具当前的异常
        /// </summary>
        private bool FTSSetLocationLock(FixtureStatus fix, eLockStatus lockStatus)
        {
            Dictionary<string, object> param = FTSLocationParam(fix);
            if (param != null)
            {
                param["lockStatus"] = (int)lockStatus;
                // A null Errorr is sent as an empty reason.
                param["lockReason"] = fix.Errorr ?? string.Empty;
            }
            return FTSLocationAction(fix, "setLocationLockByLocation", param);
        }

        /// <summary>
        /// 上抛一个通道 (电芯) 的化成结果参数
        /// </summary>
        private bool FTSCatlPostIcResultBychl<T>(FixtureStatus fix, MesRequestInfo mesInfo, List<T> parametricDataArray)
        {
            Dictionary<string, object> param = FTSLocationParam(fix);
            if (param != null)
            {
                param["containerCode"] = mesInfo.TrayCode;
                param["channelId"] = mesInfo.ChannelID;
                param["sfc"] = mesInfo.StrBarcode;
                // The list is serialized as Json.NET renders T, so its JSON field names come from
                // T's members.
                param["parametricDataArray"] = parametricDataArray;
            }
            return FTSLocationAction(fix, "postIcResultByChl", param);
        }

        /// <summary>
        /// 托盘信息心跳: 各在线夹具按库位取 FTS 的托盘, 与夹具记下的托盘码不一致时提示
        /// </summary>
        private void RunLocationTrayInfoCheck()
        {
            for (int i = 0; i < _listFistureStatus.Count; i++)
            {
                FixtureStatus fix = _listFistureStatus[i];
                // Fixtures with a blank TrayCode are skipped even when listTrayCode has entries.
                if (!IsFixOnLine(i) || string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    continue;
                }
                FTSLocatRet trayInfo = new FTSLocatRet();
                // A failed query or an absent containers list skips the fixture without a tip.
                if (!FTSGetTraysByLocation(fix, ref trayInfo) || trayInfo.containers == null)
                {
                    continue;
                }
                List<string> trays = FTSTrayCodes(fix);
                foreach (AssembleInfo c in trayInfo.containers)
                {
                    // Empty FTS positions and blank codes are ignored. Every other container code
                    // missing from the fixture's trays raises its own warning; for example, FTS
                    // reporting B while the fixture holds A gives "FTS B != A".
                    if (!c.isEmpty && !string.IsNullOrWhiteSpace(c.containerCode) && !trays.Contains(c.containerCode))
                    {
                        SendTip(fix.FixtureID, Leaver.Warning, string.Format("FTS {0} != {1}", c.containerCode, string.Join(",", trays)));
                    }
                }
            }
        }

        /// <summary>
        /// 库位状态心跳: 上抛每个夹具库位的状态 (工序, 锁定, 异常)
        /// </summary>
        private void FTSPostDeviceStatusByLocation()
        {
            for (int i = 0; i < _listFistureStatus.Count; i++)
            {
                FixtureStatus fix = _listFistureStatus[i];
                // Fixtures without complete locations are skipped, but offline fixtures are still
                // posted with online set to false.
                Dictionary<string, object> param = FTSLocationParam(fix);
                if (param == null)
                {
                    continue;
                }
                param["online"] = IsFixOnLine(i);
                param["progress"] = fix.Progres.ToString();
                param["lockStatus"] = (int)fix.StorageLockStatus;
                param["errorMessage"] = fix.Errorr ?? string.Empty;
                // The result is ignored, so a failure for one fixture does not stop the sweep.
                FTSLocationAction(fix, "postDeviceStatusByLocation", param);
            }
        }
    }
}
