/*
 * Gets the step program for a fixture from an R7 MES, which supplies a file path that
 * LocalStep.GetLocalStepToFile then loads and merges. Run dispatches on the configured MES type
 * and turns exceptions into a tip and a null result. With analog docking enabled, the MES call is
 * replaced by the single XML file of the unified local directory.
 */
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Static;
using BatMes.Service.Model;
using BatMes.Service.SDK.Fc;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;
using Common.Resource;
using System;

namespace AutoLineLogistics.Process.GetStep
{
    /// <summary>
    /// MES获取工步
    /// </summary>
    public class MESStep
    {
        /// <summary>
        /// 运行获取工步
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public Step Run(FixStatusPlus fix)
        {
            try
            {
                // Only the R7 MES type is handled; any other type gets a not-implemented tip and
                // null.
                if (ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.R7MES)
                    return R7MESGetStep(fix);

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MESSAGE, Resource.MESStepSelectedTypeNotImplement);
                return null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MESStep Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, Resource.GetStepFailFromMes + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 读取工步文件(R7)
        /// </summary>
        /// <returns></returns>
        private Step R7MESGetStep(FixStatusPlus fix)
        {
            try
            {
                IFc fc = new FcRestful();
                int TestProcessID = ConfigVariable.Instance.ConfigPlus.nOperationID_R7MES;
                // The MES receives 2 for a retest and 1 otherwise.
                int isRetest = fix.Retest ? 2 : 1;
                ServiceResult<string> mesResult = new ServiceResult<string>();
                if (ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
                {
                    mesResult.Code = ServiceResultCode.Success;
                    // GetLocalStepFilePath can return null; GetLocalStepToFile then fails its
                    // File.Exists check and throws, which the catch below reports.
                    mesResult.Data = LocalStep.GetLocalStepFilePath(fix);
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, Resource.SimMesStep);
                }
                else
                {
                    mesResult = fc.ProcessFile(TestProcessID, isRetest);
                }

                if (mesResult.Code != ServiceResultCode.Success)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource2.GetStepFailFromMes, mesResult.Code, mesResult.Message));
                    return null;
                }

                string strPath = mesResult.Data;
                // The path is stored before loading, so it is kept even if the load fails.
                fix.strStepilePath = strPath;//保存标准源文件的路径
                return LocalStep.GetLocalStepToFile(fix, strPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource1.GetStepFailFromMes, ex.Message));
                return null;
            }
        }
    }
}
