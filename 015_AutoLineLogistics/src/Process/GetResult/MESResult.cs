/*
 * Fetches formation verdicts for a fixture from a MES service instead of judging them locally. Run
 * clears the fixture's results and supports only the R7 MES type. R7MESResult reloads the
 * fixture's barcodes from a backup-source CSV. It then asks the service for results of the
 * non-blank barcodes, or in simulation mode builds a successful reply itself. Each barcode's reply
 * is mapped onto a result by list position, and barcodes without a reply get -2. The results are
 * then logged through CustomizeResult.PrintResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using BatMes.Service.Model.Fc;
using BatMes.Service.SDK.Fc;
using Common;
using Common.IoDirFile;
using static Common.Log;
using static Common.AutoLinePlusConfig;
using static Common.SystemSet;
using AutoLineLogistics.Static;
using BatMes.Service.Model;
using Common.Resource;

namespace AutoLineLogistics.Process.GetResult
{
    /// <summary>
    /// mes获取结果
    /// </summary>
    public class MESResult
    {
        /// <summary>
        /// 运行
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // Cleared first, so any failure path below leaves the fixture with no results.
                fix.listFormationResult.Clear();

                ///r7 mes
                if (ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.R7MES)
                {
                    if (!R7MESResult(fix))
                    {
                        return false;
                    }
                }
                else
                {
                    // Any other MES type is reported at user level and treated as a failure.
                    ConfigVariable.Instance.logInfo.SendTip(
                        fix.FixtureID,
                        Common.Log.Leaver.User,
                        Common.Resource.Resource.MESResultSelectedTypeNotImplement);
              
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions go to the error log file in full, and to the fixture's tip with only
                // the message text.
                LogFile.LogErr("MESResult Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    Common.Resource.Resource.GetResultFailFromMes + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// R7Mes结果
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool R7MESResult(FixStatusPlus fix)
        {
            ///通过备用源路径 取回 条码
            string strFilePath = Offer.Other.Other.GetBackupSourceBarcodePath(fix);

            List<BarcodeDefine> listLoadBarcode = new List<BarcodeDefine>();

            // Barcodes come from the path given by Other.GetBackupSourceBarcodePath, not from
            // fix.ListBarcode. A missing file fails before any MES call.
            if (File.Exists(strFilePath))
            {
                BarcodeFile.LoadCsvBarcode(
                    strFilePath,
                    (int)ConfigVariable.Instance.SysConfig.sysSet.BarcodeCountEachUnit,
                    listLoadBarcode);
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    string.Format(Common.Resource.Resource1.BarcodeBackupSourceFileNotExist, strFilePath));
                return false;
            }

            ///过站读取
            var enBt = from f in listLoadBarcode
                       where !string.IsNullOrWhiteSpace(f.Barcode)
                       select f.Barcode;

            ///Mes检测器
            IFc fc = new FcRestful();
            int ioperation = ConfigVariable.Instance.ConfigPlus.nOperationID_R7MES;
            ServiceResult<List<BatteryFcResult>> DetAttribute = new ServiceResult<List<BatteryFcResult>>();

            // Simulation mode builds a successful reply that contains every loaded barcode, blanks
            // included, without contacting the service. Each entry's Result keeps its default
            // value.
            if (ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
            {
                DetAttribute.Code = ServiceResultCode.Success;
                DetAttribute.Data = new List<BatteryFcResult>();
                foreach (BarcodeDefine singBar in listLoadBarcode)
                {
                    DetAttribute.Data.Add(new BatteryFcResult() { BatteryCode=singBar.Barcode});
                }
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Predicta, "MES模拟对接,mes结果");
            }
            else
            {
                // The blank-filtered barcode query above is deferred and is only evaluated here by
                // ToArray.
                DetAttribute = fc.Result(ioperation,
                    0,
                    enBt.ToArray()
                    );
            }

            // A non-success code aborts before any results are written.
            if (DetAttribute.Code != ServiceResultCode.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    string.Format(Common.Resource.Resource2.GetResultFailFromMes, DetAttribute.Code, DetAttribute.Message));
                return false;
            }

            ///对应的结果赋值
            for (int n = 0; n < listLoadBarcode.Count; n++)
            {
                // -2 marks barcodes that have no matching entry in the reply.
                listLoadBarcode[n].FormResult = "-2";
            }
            for (int n = 0; n < listLoadBarcode.Count; )
            {

                // Matching uses the exact barcode text. If the reply holds the same barcode twice,
                // the first entry wins.
                BatteryFcResult battery = DetAttribute.Data.Where(item => item.BatteryCode == listLoadBarcode[n].Barcode).FirstOrDefault();
                if (null != battery)
                {
                    int result = (int)battery.Result;
                    // The reply's Result is stored as integer text, so int.Parse below reads it
                    // back.
                    listLoadBarcode[n].FormResult = result.ToString();
                }
                n++;
            }

            for (int n = 0; n < listLoadBarcode.Count; n++)
            {
                FormationResult singResult = new FormationResult();
                // Channel IDs follow the position in the loaded list, starting at 1.
                singResult.ChlID = n + 1;
                singResult.strBarcode = listLoadBarcode[n].Barcode;
                singResult.TestResult = int.Parse(listLoadBarcode[n].FormResult);
                fix.listFormationResult.Add(singResult);
            }

            // Shares the log format used for locally judged results.
            CustomizeResult.PrintResult(fix);
            return true;
        }

    }
}
