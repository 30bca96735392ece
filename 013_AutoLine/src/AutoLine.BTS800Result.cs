/*
 * Builds fix.ListTestResult from the BTS auto-judge, one FormationResult per configured channel. A
 * channel that was not started gets the code for 无电池码. A started channel's step data goes through
 * the configured rules in order (cutoff voltage, capacity grade, step count), and the first rule
 * that fails decides its result. JudgResultCode turns the result into the reported code. If any
 * started channel has no step data, the whole pass returns false and the previous ListTestResult
 * is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.BTSJudgOKNG;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// BTS 自动判定 (bIsBTSjudgeBar) 的测试结果: 按 BTSjudg 的判定项判每个通道, 结果码取 DicJudgResults
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 用 BTS 自动判定得到夹具各通道的测试结果 (fix.ListTestResult); 有已启动的通道取不到工步数据时 false (下一轮再取)
        /// </summary>
        private bool GetTestResultFromBTS800(FixtureStatus fix)
        {
            // "BTS800": the BTS auto-judge; the rules are the ones ExportKXResultData (AutoLine.KXAndTJSpaceExport) writes per cell (cutoff voltage, capacity grade, step count), and a failed rule reports its own DicJudgResults code
            List<FormationResult> listResult = new List<FormationResult>();
            List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);
            // No channel config for this fixture means no result at all.
            if (listFix == null)
            {
                return false;
            }
            foreach (FixtureConfig item in listFix)
            {
                FormationResult result = new FormationResult();
                // ChlNo is 1-based, taken from the 0-based Index.
                result.ChlNo = item.Index + 1;
                result.ChlID = item.ChlID;
                if (!EliminationNoStartChl(fix, item))
                {
                    result.TestResult = JudgResultCode(BTSJudgOKNGResult.type.无电池码);
                    listResult.Add(result);
                    continue;
                }
                Channel chl = LookForChl(fix.FixtureID, item, false);
                uint testID = GetTestID(fix, item);
                // If no channel is found, the barcode is left empty, but the channel is still
                // judged.
                result.strBarcode = chl == null ? string.Empty : GetBarcode(chl, testID);

                Dictionary<string, string> dicBSD;
                if (!GetBarStepData(fix, item, out dicBSD))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.ChlNoData, item.Remark);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    // The list built so far is dropped; fix.ListTestResult is only assigned after
                    // every channel has been handled.
                    return false;
                }
                if (_sysConfig.sysSet.HideCtrlStepID)
                {
                    // Control steps are removed before judging, so the step-count rule counts only
                    // the steps that remain.
                    EliminationControlStep(ref dicBSD);
                }
                result.TestResult = JudgResultCode(JudgBTSBarResult(dicBSD));
                listResult.Add(result);
            }
            fix.ListTestResult = listResult;
            LogFile.LogHit(string.Format("夹具{0} BTS判定结果: {1}", fix.FixtureID, string.Join(",", listResult.Select(p => p.ChlNo + ":" + p.TestResult))));
            return true;
        }

        // 一个通道按判定项的结果: 第一个不合格项, 全部合格为 OK
        private BTSJudgOKNGResult.type JudgBTSBarResult(Dictionary<string, string> dicBSD)
        {
            if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.截止电压判定))
            {
                // opt[0] is the minimum, opt[1] the maximum and opt[2] the step key; field 1 of
                // that step's data is the voltage. Example: limits 2800..3000 and a value of 2950
                // passes, while 3050 or an unparsable field fails.
                string[] opt = _config.BTSjudg[BTSJudgOKNG.type.截止电压判定];
                double dbv;
                if (!dicBSD.ContainsKey(opt[2]) || !double.TryParse(GetStepDataValue(dicBSD[opt[2]], 1), out dbv)
                    || dbv < Convert.ToDouble(opt[0]) || dbv > Convert.ToDouble(opt[1]))
                {
                    return BTSJudgOKNGResult.type.截止电压判定;
                }
            }
            // Runs when any capacity-grade rule is configured; the grade and capacity it returns
            // are not used here.
            if (BTSJudgOKNG.AllCapGrade.Any(t => _config.BTSjudg.ContainsKey(t)))
            {
                int gradeID = 0;
                double dcap = 0;
                if (!JudgeCapGradeResult(dicBSD, ref gradeID, ref dcap))
                {
                    return BTSJudgOKNGResult.type.截止容量判定;
                }
            }
            // The step count is compared as text: 12 steps against "12" passes.
            if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.工步总数) && dicBSD.Count.ToString() != _config.BTSjudg[BTSJudgOKNG.type.工步总数][0])
            {
                return BTSJudgOKNGResult.type.工步总数判定;
            }
            return BTSJudgOKNGResult.type.OK;
        }

        // 判定结果的上报码 (DicJudgResults); 未配置时 OK 为 1, 其余为 0
        private int JudgResultCode(BTSJudgOKNGResult.type t)
        {
            int code;
            // Example: DicJudgResults maps 截止电压判定 to 5, so that failure reports 5; without a
            // mapping it would report 0.
            if (_config.DicJudgResults != null && _config.DicJudgResults.TryGetValue(t, out code))
            {
                return code;
            }
            // Without a configured code, 1 = pass and 0 = fail, as SimulateResult marks a passed channel with 1
            return t == BTSJudgOKNGResult.type.OK ? 1 : 0;
        }
    }
}
