/*
 * Fetches per-channel battery barcodes for a fixture from a MES service, or fabricates them in
 * simulated docking mode, and stores them as one BarcodeDefine per channel config in
 * fix.ListBarcode. Only the r7MES type is handled, and any failure or exception returns false with
 * a tip.
 */
using AutoLineLogistics.Static;
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Process.GetBarcode
{
    public class MESBarcode
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // Any other configured MES type is reported as not implemented and fails.
                if (ConfigVariable.Instance.ConfigPlus.currMesType==MethodOfObta.MESType.r7MES)
                {
                      // 通过条码 获取条码绑定的电池信息
                    if (!R7MESGetBarcode(fix))
                    {
                        return false;
                    }
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.main,
                        Resource.Resource.MesBarcodeSelectedTypeNotImplement);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("MESBarcode Run Exception:" + e.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                    Resource.Resource.GetBarcodeFailFromMes + e.Message);
                return false;
            }
        }

     private bool R7MESGetBarcode(FixStatusPlus fix)
     {
         // The list is replaced before the call, so on failure the fixture is left with no
         // barcodes.
         fix.ListBarcode = new List<BarcodeDefine>();
         var service = new BatMes.Service.SDK.Common.CommonRestful();
         var sr = new BatMes.Service.Model.ServiceResult<Dictionary<int, string>>();
         // Simulated docking fills the same result shape the service returns, keyed by channel
         // Index + 1. Example: Index 4 becomes key 5, with a barcode ending in the timestamp
         // followed by 005.
         if (ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
         {
           
             sr.Code = BatMes.Service.Model.ServiceResultCode.Success;
             sr.Data=new Dictionary<int, string>();
             foreach (FixtureConfig chlConfig in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
             {
                 sr.Data[chlConfig.Index + 1] = string.Format("VirBarcode{0}{1:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"),chlConfig.Index + 1);
  
             }
             ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.info, "MES模拟对接,生成假条码");
    
         }
         else
         {
             // Queries the batteries by the fixture's current tray code.
             sr = service.TrayBatteryList(fix.TrayCode); 
         }
            
            
            if (sr.Code != BatMes.Service.Model.ServiceResultCode.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                    string.Format(Resource.Resource2.GetBarcodeFailFromMes, sr.Code, sr.Message));
                return false;
            }
            // Barcodes are added in channel-config order, and channels missing from the result get
            // an empty string, so the list length equals the config count.
            foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                BarcodeDefine bd = new BarcodeDefine();
                if (sr.Data.ContainsKey(item.Index + 1))
                {
                    bd.Barcode = sr.Data[item.Index + 1];
                }
                else
                {
                    bd.Barcode = "";
                }
                fix.ListBarcode.Add(bd);
            }
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.main, Resource.Resource.GetBarcodeSuccessFromMes);
            return true;
        }
    }
}
