using System.Collections.Generic;
using System.Linq;
using Common;
using Common.BTSJudgOKNG;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 按通道保护状态得测试结果: 未启动 (无电池码) / 找不到通道或有保护码为 NG / 其余 OK
        /// </summary>
        private void chlProtectStateGetResult(FixtureStatus fix)
        {
            List<FormationResult> listResult = new List<FormationResult>();
            foreach (FixtureConfig item in _config.GetChlConfig(fix.FixtureID - 1))
            {
                FormationResult result = new FormationResult();
                result.ChlNo = item.Index + 1;
                result.ChlID = item.ChlID;
                if (!EliminationNoStartChl(fix, item))
                {
                    result.TestResult = JudgResultCode(BTSJudgOKNGResult.type.无电池码);
                    listResult.Add(result);
                    continue;
                }
                Channel chl = LookForChl(fix.FixtureID, item, false);
                if (chl != null)
                {
                    result.strBarcode = GetBarcode(chl, GetTestID(fix, item));
                }
                // A channel that ended with a protection code (PrtCode != 0) is NG, as the device-log NG rule in AutoLine.N4C2RecordsAndDALRONOShorting marks protected channels
                result.TestResult = JudgResultCode(chl == null || chl.PrtCode != 0 ? BTSJudgOKNGResult.type.NG : BTSJudgOKNGResult.type.OK);
                listResult.Add(result);
            }
            fix.ListTestResult = listResult;
            LogFile.LogHit(string.Format("夹具{0} 通道保护状态结果: {1}", fix.FixtureID, string.Join(",", listResult.Select(p => p.ChlNo + ":" + p.TestResult))));
        }

        /// <summary>
        /// 本地得测试结果: 配置了 BTS 判定项时按判定项, 否则按通道保护状态
        /// </summary>
        private void GetLocalResult(FixtureStatus fix)
        {
            // "local": judged on this PC rather than fetched from MES, by the two local rules (BTS judge items, channel protection)
            if (_config.BTSjudg != null && _config.BTSjudg.Count > 0 && GetTestResultFromBTS800(fix))
            {
                return;
            }
            chlProtectStateGetResult(fix);
        }
    }
}
