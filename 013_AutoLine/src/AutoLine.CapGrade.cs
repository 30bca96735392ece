using System.Collections.Generic;
using Common;
using JudgType = Common.BTSJudgOKNG.BTSJudgOKNG.type;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 容量分档判定项: 档 0..9 (BTSjudg 中配置的项为 [下限, 上限, 工步序号])
        private static readonly JudgType[] CapGradeTypes =
        {
            JudgType.Cap0OK, JudgType.Cap1OK, JudgType.Cap2OK, JudgType.Cap3OK, JudgType.Cap4OK,
            JudgType.Cap5OK, JudgType.Cap6OK, JudgType.Cap7OK, JudgType.Cap8OK, JudgType.Cap9OK,
        };

        /// <summary>
        /// 容量分档: 按档号从小到大, 容量落在某档 [下限, 上限] 内即为该档 (gradeID), dcap 为该档指定工步的容量;
        /// 没有配置分档或不落在任何一档时 false (NG)
        /// </summary>
        private bool JudgeCapGradeResult(Dictionary<string, string> dicStepData, ref int gradeID, ref double dcap)
        {
            // Grade n = BTSjudg[CapnOK] (the ten Cap0OK..Cap9OK capacity-grade items), judged with the same rule as JudgeCapResult
            bool bConfigured = false;
            for (int n = 0; n < CapGradeTypes.Length; n++)
            {
                if (_config.BTSjudg == null || !_config.BTSjudg.ContainsKey(CapGradeTypes[n]))
                {
                    continue;
                }
                bConfigured = true;
                string strResult = "NG";
                double dValue = 0;
                JudgeCapResult(CapGradeTypes[n], dicStepData, ref strResult, ref dValue);
                dcap = dValue;
                if (strResult == "OK")
                {
                    gradeID = n;
                    return true;
                }
            }
            if (!bConfigured)
            {
                LogFile.LogErr("容量分档判定: 未配置分档 (Cap0OK..Cap9OK)");
            }
            return false;
        }
    }
}
