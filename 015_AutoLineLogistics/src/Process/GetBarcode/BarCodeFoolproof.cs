/*
 * Checks a fixture's loaded barcode list before processing continues. The check runs only when the
 * line configuration enables it: the list length must equal the number of channels configured for
 * the fixture, and no entry may be blank. Each failure is reported through the shared tip logger
 * under the fixture ID and returns false. An exception is caught, logged and also returns false.
 * When the check is disabled, true is returned without looking at the list.
 */
using System;
using System.Linq;
using BatMes.Service.Model.Fc;
using BatMes.Service.SDK.Fc;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.SystemSet;
using AutoLineLogistics.Static;
using Common.IoDirFile;

namespace AutoLineLogistics.Process.GetBarcode
{
    /// <summary>
    /// 集中检测条码
    /// </summary>
    public class BarCodeFoolproof
    {
        /// <summary>
        /// 条码数量检测
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool BarcodeCntDetect(FixStatusPlus fix)
        {
            try
            {
                AutoLineConfigPlus config=ConfigVariable.Instance.ConfigPlus;
                if (config.BarcodeCntDetect)
                {
                    ///通道数量
                    int iChlCot = config.GetChlConfig(fix.FixtureID-1).Count;
                    // Fixture IDs are 1-based here, so fixture 1 reads the channel configuration
                    // at index 0. A fixture with 8 configured channels needs exactly 8 barcode
                    // entries, and a list of 7 or 9 is rejected before any entry is inspected.
                    if (fix.ListBarcode.Count != iChlCot)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                            string.Format(
                                Common.Resource.Resource2.FoolproofBarcodeAcquiringTheBarcodeDataFileIsValidTheNumberOfBarCodeChannelConfigurationInformationOfTheJigIs,
                                fix.ListBarcode.Count, iChlCot
                                ));
                        return false;
                    }
                    ///检查条码为空的情况 
                    string strEmpty = "";
                    // Collects the 1-based positions of blank barcodes for the message. Blanks at
                    // indexes 1 and 4 produce "2,5,", with a trailing comma.
                    for (int n = 0; n < fix.ListBarcode.Count; n++)
                    {
                        if (string.IsNullOrWhiteSpace(fix.ListBarcode[n].Barcode))
                        {
                            strEmpty += string.Format("{0},", n + 1);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(strEmpty))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                                   string.Format(Common.Resource.Resource1.BarcodeFoolproofThereIsAnEmptyBarCodeChannel,
                                   strEmpty));
                        return false;
                    }
                }
                // Reached both when every check passes and when the count check is switched off in
                // the configuration.
                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    string.Format("BarcodeCntDetect Exception:{0}", ex.ToString()));
                return false;
            }
        }
    }
}
