/*
 * Submits a fixture's battery barcodes to the MES as one test result. Run chooses the handler from
 * the configured MES type. Only R7MES has a handler; any other type, or any exception, ends in a
 * tip and false. The R7 path walks the fixture's channel configuration and keeps the channels that
 * CheckBarcodeFinish.EliminationNoStartChl reports as started under the current formation name.
 * For each kept channel it resolves the Channel and test ID, reads the barcode from the BTS
 * database and keys it by channel ID. It then submits once, or fakes a success in analog docking
 * mode.
 */
using BatMes.Service.Model;
using BatMes.Service.SDK;
using BatMes.Service.SDK.Fc;
using Common;
using static Common.AutoLineConfigEnum;
using static Common.AutoLinePlusConfig;
using static Common.Log;
using Common.Resource;
using Bramedor.BTS.Service;
using System;
using System.Collections.Generic;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Static;
using static AutoLineLogistics.Process.CheckBarcodeFinish.CheckBarcodeFinish;
using AutoLineLogistics.Offer.GetDevFixID;

namespace AutoLineLogistics.Process.AnalyticThrow
{
    /// <summary>
    /// 用于建设MES解析及上抛
    /// </summary>
    public class MESAnalyticThrow
    {
        /// <summary>
        /// 解析及上抛
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.R7MES)
                {
                    if (!R7MESAnalyticThrow(fix)) return false;
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.系统, Resource.MESAnalyticThrowSelectedTypeNotImplement);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the R7 path, including the database and submit calls, end here,
                // so callers get false instead of an exception.
                LogFile.LogErr("MESAnalyticThrow Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, Resource.MesThrowArgumentFailure + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// R7MES解析及上抛
        /// </summary>
        private bool R7MESAnalyticThrow(FixStatusPlus fix)
        {
            IFc pMes = new FcRestful();
            var pCfg = ConfigVariable.Instance.ConfigPlus;
            int nOperationID = pCfg.nOperationID_R7MES;
            // Retested fixtures are submitted as test type 2 and first runs as type 1.
            int nTestType = fix.Retest ? 2 : 1;
            int nUser = pCfg.MESuserID_R7MES;

            var testResult = new TestResult//MES接收类
            {
                Ops = nOperationID.ToString(),
                ChannelResult = new Dictionary<int, ChannelResult>()
            };
            BatMes.Service.Model.ServiceResult<Dictionary<string, string>> sr = new BatMes.Service.Model.ServiceResult<Dictionary<string, string>>();

            // The configuration is looked up with FixtureID - 1, so fixture 3 reads entry 2.
            List<FixtureConfig> listFix = pCfg.GetChlConfig(fix.FixtureID - 1);
            foreach (FixtureConfig item in listFix)
            {
                // Channels with no test record for this formation name are left out of the result
                // instead of failing the submission.
                if (EliminationNoStartChl(fix, item))//剔除未开启通道
                {
                    // 根据条码查找通道对象
                    Channel chl = GetChannel.LookForChl(fix, item);
                    if (chl == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource1.Export1Send6, item.Remark));
                        // One unresolved channel or one zero test ID stops the whole submission
                        // before anything is sent, so no partial result reaches the MES.
                        return false;
                    }
                    uint testID = GetTestIDClass.GetTestID(fix, item);
                    if (testID == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource1.Export1Send7, item.Remark));
                        return false;
                    }
                    string strBatCode = Offer.OfferSql.MysqlBts.GetBarcode(chl, testID);
                    // Keyed by ChlID, so if two configs share a ChlID, only the later barcode is
                    // kept.
                    testResult.ChannelResult[item.ChlID] = new ChannelResult() { BatteryCode = strBatCode };
                }
            }
            // Analog docking still builds the full result but never calls the MES, and reports
            // success.
            if (pCfg.MESAnalogDocking)
            {
                sr.Code = ServiceResultCode.Success;
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.信息, string.Format("MES模拟对接,上抛参数"));
            }
            else
            {
                // The three path arguments are passed empty, and the test type and user ID come
                // from above.
                sr = pMes.Submit(testResult, nOperationID, nTestType, "", "", "", nUser);//R7不用路径上抛
            }
            if (sr.Code == ServiceResultCode.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.系统, Resource.ThrowParamToMesSuccess);
                return true;
            }
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.系统, Resource.ThrowParamToMesFailure);
            return false;
        }
    }
}
