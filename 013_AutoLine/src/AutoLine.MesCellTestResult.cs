/*
 * Asks MES, per tray, for each cell's test result and turns the answer into a list of
 * barcode/result pairs. In debug mode the service is skipped and every barcoded cell gets result
 * "0". Otherwise a SOAP client is built from reqInfo and the tray request is sent, and the list is
 * filled only when the reply code is 0. Any exception is written to the MES hit log and the error
 * log and is reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Common;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 按托盘向 MES (CellTestIntegration 的 getCellTestResultByTrayId) 取各电芯的测试结果; 应答 code 为 0 时成功
        /// </summary>
        private bool GetCellTestResultFromMES(FixtureStatus fix, MesRequestInfo reqInfo, ref WebReference.getCellTestResultByTrayIdResponse retMesInfo, ref List<MesCellTestResult> mesTestResult)
        {
            try
            {
                if (_config.DebugMode)
                {
                    // Debug mode answers every barcoded cell with "0" (pass) without calling MES, as the other MES calls skip the service in debug mode
                    retMesInfo.@return = new WebReference.cellTestResultResponse { code = 0, message = "debug" };
                    mesTestResult = fix.ListBarcode.Where(b => b != null && !string.IsNullOrWhiteSpace(b.Barcode))
                        .Select(b => new MesCellTestResult { StrBarcodeNo = b.Barcode, StrResult = "0" }).ToList();
                    return true;
                }
                WebReference.CellTestIntegrationServiceService service = new WebReference.CellTestIntegrationServiceService();
                service.Url = reqInfo.URL;
                // A blank timeout falls back to 50000; a non-numeric value makes int.Parse throw,
                // which the catch turns into false.
                service.Timeout = int.Parse(string.IsNullOrWhiteSpace(reqInfo.MesTimeOut) ? "50000" : reqInfo.MesTimeOut);
                service.Credentials = new NetworkCredential(reqInfo.MesUserName, reqInfo.MesPasswd);
                service.PreAuthenticate = true;
                WebReference.getCellTestResultByTrayId req = new WebReference.getCellTestResultByTrayId();
                req.CellTestResultRequest = new WebReference.cellTestResultRequest
                {
                    site = reqInfo.Site,
                    user = reqInfo.MesUserName,
                    operation = reqInfo.Operation,
                    operationRevision = reqInfo.OperatRevision,
                    resource = reqInfo.Resource,
                    cellMode = reqInfo.CellMode,
                    trayId = reqInfo.TrayCode,
                };
                // A null reply is swapped for an empty response so the caller's ref still gets an
                // object; its null @return then fails the check below.
                retMesInfo = service.getCellTestResultByTrayId(req) ?? new WebReference.getCellTestResultByTrayIdResponse();
                if (retMesInfo.@return == null || retMesInfo.@return.code != 0)
                {
                    return false;
                }
                // A success reply with no list yields an empty result list and still returns true;
                // each entry's sfc fills the barcode field.
                mesTestResult = (retMesInfo.@return.cellTestResultList ?? new WebReference.cellTestResult[0])
                    .Select(r => new MesCellTestResult { StrBarcodeNo = r.sfc, StrResult = r.result }).ToList();
                return true;
            }
            catch (Exception ex)
            {
                LogMESHit(fix.FixtureID, Common.Log.Leaver.ERR, InterfaceType.AllProjectGetTestResult, ex.Message);
                LogFile.LogErr("GetCellTestResultFromMES()" + ex.ToString());
                return false;
            }
        }
    }
}
