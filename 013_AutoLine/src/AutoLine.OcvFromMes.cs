/*
 * Fetches each cell's OCV from the MES parametric-value SOAP service, one request per barcode in
 * the fixture's order, and stores the parsed values in the caller's dictionary keyed by barcode.
 */
using Common;
using System;
using System.Collections.Generic;
using GPV = AutoLine.WebReference_GetParametricValue;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 从 MES 取各电芯的 OCV (getParametricValue, 每个条码一次); 任一条码失败则整夹具失败
        /// </summary>
        // Same service and request as the ALLC lookup in AutoLine.BedsAndPressPrt, with the parameter name "OCV"; the caller keys the values by barcode
        private bool GetOcvFromMes(FixtureStatus fix, MesRequestInfo mesRequestInfo, ref Dictionary<string, decimal> dicOcv)
        {
            try
            {
                foreach (BarcodeDefine b in fix.ListBarcode)
                {
                    if (string.IsNullOrWhiteSpace(b.Barcode))
                    {
                        // Blank barcodes are skipped, so empty positions get no entry.
                        continue;
                    }
                    // A new service proxy is built and configured for every barcode.
                    GPV.GetParametricValueServiceService service = new GPV.GetParametricValueServiceService();
                    SetSoapClient(service, mesRequestInfo);
                    GPV.getParametricValue request = new GPV.getParametricValue();
                    request.GetParametricValueRequest = new GPV.GetParametricValueRequest
                    {
                        site = mesRequestInfo.Site,
                        user = _config.MesUserName,
                        sfc = b.Barcode,
                        parametricDataArray = new[] { new GPV.GetParametricValueRequestData { parameter = "OCV" } },
                    };
                    GPV.getParametricValueResponse response = service.getParametricValue(request);
                    // A missing response, a nonzero return code or an empty data array stops the
                    // loop; values already stored for earlier barcodes remain in dicOcv.
                    if (response == null || response.@return == null || response.@return.code != 0
                        || response.@return.parametricDataArray == null || response.@return.parametricDataArray.Length == 0)
                    {
                        string strMsg = response != null && response.@return != null ? response.@return.message : string.Empty;
                        LogMESHit(fix.FixtureID, Log.Leaver.Error, SystemSet.InterfaceType.GetOCV, string.Format("{0} OCV: {1}", b.Barcode, strMsg));
                        return false;
                    }
                    decimal dOcv;
                    // Only the first returned parameter value is read. It is parsed with the
                    // current culture's number format, and text that does not parse is logged as
                    // received.
                    if (!decimal.TryParse(response.@return.parametricDataArray[0].value, out dOcv))
                    {
                        LogMESHit(fix.FixtureID, Log.Leaver.Error, SystemSet.InterfaceType.GetOCV, string.Format("{0} OCV: {1}", b.Barcode, response.@return.parametricDataArray[0].value));
                        return false;
                    }
                    // The indexer overwrites the value of a repeated barcode instead of throwing.
                    dicOcv[b.Barcode] = dOcv;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and also count as failure.
                LogFile.LogErr("GetOcvFromMes()" + ex.ToString());
                return false;
            }
        }
    }
}
