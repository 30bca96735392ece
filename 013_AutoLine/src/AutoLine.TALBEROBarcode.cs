/*
 * Gets a tray's battery barcodes and fits a fixture's barcode list to its channel count.
 * GetBarcodeByWcf either asks the dispatch service for the tray's batteries or, in debug mode,
 * makes one virtual barcode per configured channel. It then copies them into the caller's
 * dictionary, keyed by position. GetBarCodeTALBERO pads or trims a barcode list to the fixture's
 * configured channel count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bramedor.BTS.Service;
using Common;
using WCFManager;
using Newtonsoft.Json;
using Resource = Common.Resource;

namespace AutoLine
{
    /// <summary>
    /// JS_TALBERO: 按托盘码向调度 (WCF) 取电池条码
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 向调度服务取托盘 strTrayCode 的电池条码 (位置从1起 -> 条码); 调试模式生成虚拟条码
        /// </summary>
        private bool GetBarcodeByWcf(FixtureStatus fix, ref Dictionary<int, string> dicBarcode, string strTrayCode)
        {
            // The same TrayInfoResult request that GetBarcode for the dispatch WCF uses in AutoLine.KXAndTJSpaceExport, with the tray code as the key
            TrayInfo trayInfo = new TrayInfo();
            IWCSInterface.WcfReturnResult result = new IWCSInterface.WcfReturnResult();
            // Debug mode builds a success result locally and never calls the service, so the
            // result check below always passes.
            if (_config.DebugMode)
            {
                result.resultCode = IWCSInterface.ResultCodeType.Success;
                trayInfo.TrayCode = strTrayCode;
                trayInfo.Batteries = new Dictionary<int, string>();
                foreach (FixtureConfig i in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    // Keys are Index + 1, so positions start at 1. For example, index 6 gives key
                    // 7 and a barcode ending in the seconds-precise timestamp followed by "007".
                    trayInfo.Batteries[i.Index + 1] = string.Format("VirBarcode{0}{1:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"), i.Index + 1);
                }
                SendTip(fix.FixtureID, Log.Leaver.Warning, Resource.Resource.wcfSimulationBarcode);
            }
            else
            {
                IWCSInterface wcsInterface = new IWCSInterface(_config.WCFBatteryServiceAddress);
                result = wcsInterface.TrayInfoResult(strTrayCode, ref trayInfo, _config.WCFDispatchServiceAddress, _config.TransferMode);
            }
            if (_config.IsPrintInterfaInfo)
            {
                SendTip(fix.FixtureID, Log.Leaver.Warning, string.Format(Resource.Resource1.TrayBatteriesWithBatmesResult, JsonConvert.SerializeObject(trayInfo)));
            }
            // A failed result code or a null battery map returns false and leaves dicBarcode
            // untouched.
            if (!new IWCSInterface().IsResultSuccess(result.resultCode) || trayInfo.Batteries == null)
            {
                SendTip(fix.FixtureID, Log.Leaver.Error, string.Format(Resource.Resource2.errcode, result.resultCode, result.resultMessage));
                return false;
            }
            foreach (KeyValuePair<int, string> kv in trayInfo.Batteries.OrderBy(p => p.Key))
            {
                // dicBarcode is not cleared, so a position already present is overwritten and any
                // other entry is kept.
                dicBarcode[kv.Key] = kv.Value;
            }
            return true;
        }

        /// <summary>
        /// 把各托盘取到的条码整理成夹具的条码表: 不足通道数的补空条码, 多出的去掉
        /// </summary>
        private void GetBarCodeTALBERO(FixtureStatus fix, ref List<BarcodeDefine> listBarcode)
        {
            // The list from all trays is brought to one entry per configured channel, as SetFixBarcode pairs them by position
            int nChlCount = GetFixConfigCount(_config.GetChlConfig(fix.FixtureID - 1));
            // With 24 configured channels, 20 barcodes get 4 empty entries appended, and 26
            // barcodes lose the last 2.
            while (listBarcode.Count < nChlCount)
            {
                listBarcode.Add(new BarcodeDefine { Barcode = string.Empty });
            }
            if (listBarcode.Count > nChlCount)
            {
                listBarcode.RemoveRange(nChlCount, listBarcode.Count - nChlCount);
            }
        }
    }
}
