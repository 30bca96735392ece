/*
 * Reads tray barcodes from PLC status values, stores them on the fixture, then writes a status
 * back to the PLC and reports success. Exceptions are logged and return false.
 */
using AutoLineLogistics.Static;
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoLineLogistics.Process.GetBarcode
{
    public class PLCBarcode
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                fix.ListBarcode = new List<BarcodeDefine>();
                // Eight fixed status slots, four per group, so the list always has eight entries
                // whatever the fixture's channel count.
                PlcStatus.type[] types = new PlcStatus.type[]
                {
                    PlcStatus.type.G1_Tray_code1,
                    PlcStatus.type.G1_Tray_code2,
                    PlcStatus.type.G1_Tray_code3,
                    PlcStatus.type.G1_Tray_code4,
                    PlcStatus.type.G2_Tray_code1,
                    PlcStatus.type.G2_Tray_code2,
                    PlcStatus.type.G2_Tray_code3,
                    PlcStatus.type.G2_Tray_code4,
                };
                foreach (PlcStatus.type type in types)
                {
                    BarcodeDefine bd = new BarcodeDefine();
                    // Each slot is read as an integer: 0 becomes an empty barcode, and any other
                    // value becomes its decimal text.
                    int ret = Offer.Other.Other.GetdicPlcStatus_Heat(0, type);
                    if (ret == 0)
                    {
                        bd.Barcode = "";
                    }
                    else
                    {
                        bd.Barcode = ret.ToString();
                    }
                    fix.ListBarcode.Add(bd);
                }

                var barcodeall = from f in fix.ListBarcode select f.Barcode;
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.main,
                    string.Format(Resource.Resource1.GetBarcodeFromPlc, string.Join(",",barcodeall)) );
                // After the collected barcodes are logged, the value 1 is written to PLC state 753
                // for this fixture.
                Offer.Plc.PlcState.plcCalriVo_WritePlcState(fix, 753, 1);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.main, Resource.Resource.GetBarcodeSuccessFromPlc);
                return true;
            }
            catch (Exception e)
            {
                // An exception may leave fix.ListBarcode partly filled.
                LogFile.LogErr("PLCBarcode Run Exception:" + e.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, Resource.Resource.GetBarcodeFailFromPlc + e.Message);
                return false;
            }
        }
    }
}
