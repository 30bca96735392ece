/*
 * Obtains a fixture's tray code and per-channel battery barcodes from a WCF service, or fabricates
 * them in simulated docking mode, and stores them on the fixture. The service identifies the
 * fixture by a nickname from configuration. Results are mapped to one BarcodeDefine per channel
 * config, and the tray code is both set on the fixture and written to the INI file. Only the R7WCF
 * type is handled; failures and exceptions return false with a tip.
 */
using AutoLineLogistics.Static;
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using WCFManager;
using Newtonsoft.Json;
using Bramedor.BTS.Service;

namespace AutoLineLogistics.Process.GetBarcode
{
    public class WCFBarcode
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // Other WCF types are reported as not implemented.
                if (ConfigVariable.Instance.ConfigPlus.currWCFType == MethodOfObta.WCFType.R7WCF)
                {
                    // 通过条码 获取条码绑定的电池信息
                    if (!R7WCFGetBarcode(fix))
                    {
                        return false;
                    }
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.main, Resource.Resource.WcfBarcodeSelectedTypeNotImplement);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("WCFBarcode Run Exception:" + e.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                    Resource.Resource.GetBarcodeFailFromWcf + e.Message);
                return false;
            }
        }

        private bool R7WCFGetBarcode(FixStatusPlus fix)
        {
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            // The list is replaced up front, so every failure path leaves the fixture with an
            // empty barcode list.
            fix.ListBarcode = new List<BarcodeDefine>();
            TrayInfo ti = new TrayInfo();
            // A fixture without a nickname in dicFixIDRename cannot be queried and fails before
            // any call is made.
            if (!config.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, Resource.Resource.FixLineNickNotExist);
                return false;
            }
            string nickName = config.dicFixIDRename[fix.FixtureID];
            var rrr = new WCFManager.IWCSInterface.WcfReturnResult();
            IWCSInterface hd = new IWCSInterface(config.ProvideServiceAddress_R7WCF);
            // FuncTime wraps the service call, or the simulated fill, and is disposed when the
            // block ends.
            using (FuncTime ftBatmesTrayBatteries = new FuncTime("R7WCFGetBarcode", 10.0))
            {
                // Simulated mode fakes a success code, a timestamped tray code and one barcode per
                // channel keyed by Index + 1, without contacting the service.
                if(config.WCFAnalogDocking)
                {
                    rrr.resultCode=IWCSInterface.ResultCodeType.Succeed;
                    ti.TrayCode = string.Format("VirTrayCode{0}", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    ti.Batteries=new Dictionary<int, string>();
                    foreach (FixtureConfig chlConfig in config.GetChlConfig(fix.FixtureID - 1))
                    {
                        ti.Batteries[chlConfig.Index + 1] =
                            string.Format("VirBarcode{0}{1:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"), chlConfig.Index + 1);
                  
                    }
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.info, "WCF模拟对接,生成假条码");
    
                }
                else
                {
                    // The service fills ti through the ref parameter and returns the result code.
                    rrr = hd.TrayInfoResult(nickName, ref ti, config.DispatchServiceAddress_R7WCF,
                    config.TransferMode);
                }
                
            }
            // The tray info is logged before the result code is checked, so it is printed even for
            // failed calls.
            if (config.IsPrintInterfaInfo)
            {
                string strLog = string.Format(Resource.Resource1.InterfaceCallInfo_TrayBatteriesWithBatmesResult,
                    JsonConvert.SerializeObject(ti));

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.info, strLog);
            }
          
            if (rrr.resultCode != IWCSInterface.ResultCodeType.Succeed)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                    string.Format(Resource.Resource2.ErrCodeAndMsg, rrr.resultCode, rrr.resultMessage));
                return false;
            }
          
            // A successful reply without batteries yields empty barcodes for every channel instead
            // of failing.
            if (ti.Batteries == null)
            {
                ti.Batteries = new Dictionary<int, string>();
            }
            // Entries follow channel-config order, and missing keys become empty strings.
            foreach (FixtureConfig item in config.GetChlConfig(fix.FixtureID - 1))
            {
                BarcodeDefine bd = new BarcodeDefine();
                if (ti.Batteries.ContainsKey(item.Index + 1))
                {
                    bd.Barcode = ti.Batteries[item.Index + 1];
                }
                else
                {
                    bd.Barcode = "";
                }
                fix.ListBarcode.Add(bd);
            }

            // The tray code is persisted under a per-fixture INI key, e.g. TrayCode3 for fixture
            // 3. In simulated mode this is the fabricated code.
            fix.TrayCode = ti.TrayCode;
            ConfigVariable.Instance.WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.main,
                string.Format(Resource.Resource1.TrayNum, fix.TrayCode));
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.main, Resource.Resource.GetBarcodeSuccessFromWcf);
            return true;
        }
    }
}
