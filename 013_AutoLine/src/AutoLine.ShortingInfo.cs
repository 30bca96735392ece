/*
 * Fetches the MES sorting data for the tray on a fixture through a SOAP service and stores it on
 * the fixture. The steps run in order: build the request info, resolve the ctiGetSortingInfo URL,
 * call the service, check the returned code, then replace fix.ListSortingData. Every failure after
 * the request info is built sets fix.Errorr and sends a tip. A null request info returns false
 * here without a tip of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Common;
using static Common.Log;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 按托盘向 MES (ctiGetSortingInfo) 取电芯分选数据 (电芯条码, 层, 托盘批次), 存入 fix.ListSortingData; 失败时 false 并提示
        /// </summary>
        private bool GetShortingInfo(FixtureStatus fix)
        {
            try
            {
                MesRequestInfo request = GetRequestInfo(fix);
                if (request == null)
                {
                    return false;
                }
                string strUrl;
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.ctiGetSortingInfo, out strUrl))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                // The request carries site/user/operation of the configured MES and the fixture's tray code, the SOAP form of the other MES java services (MiDGChargeService)
                WebReference_GetSorting.SortingServiceService service = new WebReference_GetSorting.SortingServiceService();
                service.Url = strUrl;
                // int.Parse throws on a non-numeric MesTimeOut; the catch below reports that as an
                // MES error. The service timeout is in milliseconds.
                service.Timeout = int.Parse(request.MesTimeOut);
                service.Credentials = new NetworkCredential(request.MesUserName, request.MesPasswd);
                // Sends the credentials with the first request instead of waiting for an
                // authentication challenge.
                service.PreAuthenticate = true;
                WebReference_GetSorting.ctiGetSortingInfo req = new WebReference_GetSorting.ctiGetSortingInfo();
                req.SortingInfoRequest = new WebReference_GetSorting.sortingInfoRequest
                {
                    site = request.Site,
                    user = request.User,
                    operation = request.Operation,
                    trayId = fix.TrayCode,
                };
                LogMESHit(fix.FixtureID, Leaver.PC, InterfaceType.Autoline, string.Format("ctiGetSortingInfo {0} {1} {2}", strUrl, request.Site, fix.TrayCode));
                WebReference_GetSorting.ctiGetSortingInfoResponse response = service.ctiGetSortingInfo(req);
                WebReference_GetSorting.sortingInfoResponse ret = response == null ? null : response.@return;
                // A missing response, a missing return object or any nonzero code counts as
                // failure; -1 is shown when nothing came back.
                if (ret == null || ret.code != 0)
                {
                    fix.Errorr = string.Format("ctiGetSortingInfo: {0} {1}", ret == null ? -1 : ret.code, ret == null ? string.Empty : ret.message);
                    SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                // A null array becomes an empty list, so ListSortingData is never null after
                // success; GetShortingBar then assigns no barcodes.
                fix.ListSortingData = (ret.sfcSortingArray ?? new WebReference_GetSorting.customSfcSortingData[0]).ToList();
                LogMESHit(fix.FixtureID, Leaver.PC, InterfaceType.Autoline, string.Join(",", fix.ListSortingData.Select(p => p.sfc + "/" + p.tier + "/" + p.processLot)));
                return true;
            }
            catch (Exception ex)
            {
                // Covers timeouts, network errors and parse failures alike; ListSortingData keeps
                // its earlier value.
                fix.Errorr = ex.Message;
                SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                LogFile.LogErr("GetShortingInfo()" + ex.ToString());
                return false;
            }
        }
    }
}
