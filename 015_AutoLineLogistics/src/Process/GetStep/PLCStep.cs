/*
 * Loads the step program from an XML file in the unified local directory, named by the value
 * Other.GetdicPlcStatus_Heat returns. The path is stored on the fixture before
 * LocalStep.GetLocalStepToFile merges it. Any exception becomes an error tip and a null result.
 */
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;
using Common.Resource;
using System;

namespace AutoLineLogistics.Process.GetStep
{
    /// <summary>
    /// PLC获取工步
    /// </summary>
    public class PLCStep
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
                string strDir;
                // A missing or empty directory ends here with null, its tip already sent by
                // GetStepDir.
                if (!LocalStep.GetStepDir(fix, MethodOfObta.GetStepTheWay.统一目录, out strDir))
                    return null;

                string BatPath = string.Format(@"{0}\{1}.xml", strDir, Other.GetdicPlcStatus_Heat(0, Common.PlcStatus.type.热电池));
                fix.strStepilePath = BatPath;
                return LocalStep.GetLocalStepToFile(fix, BatPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PLCStep Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, Resource.GetAnExceptionProcessStep + ":" + ex.Message);
                return null;
            }
        }
    }
}
