using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 分容前按化成结果剔除 NG 通道 (JudgeLocalModelResultIsNG), 与 JudgeFtwICResultIsNg 同一套结果与判定

        /// <summary>
        /// 化成结果: 键为夹具内通道序号 (从1起), 值为结果字符串; 取不到时提示并返回 false
        /// </summary>
        // The results come from the same source as JudgeFtwICResultIsNg (_iFactory.GetFormResultLYH, one per
        // channel in order).
        private bool GetFormationResult(FixtureStatus fix, out Dictionary<int, string> dictResult)
        {
            dictResult = new Dictionary<int, string>();
            List<string> formResult = new List<string>();
            if (!_iFactory.GetFormResultLYH(fix, ref formResult) || formResult.Count == 0)
            {
                fix.Errorr = Common.Resource.Resource.GetFromResultFailed;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            for (int i = 0; i < formResult.Count; i++)
            {
                dictResult[i + 1] = formResult[i];
            }
            return true;
        }

        /// <summary>
        /// 化成合格的结果值 (与之不同的通道判 NG); 规则同 JudgeFtwICResultIsNg 的 stdResult
        /// </summary>
        private int GetNgValue()
        {
            if (StartModee == SystemSet.StartMode.Qhqsdxb)
            {
                return _config.IsMesLYH ? 1 : 0;
            }
            if (_config.IsMesReform || StartModee == SystemSet.StartMode.Jtxb || StartModee == SystemSet.StartMode.YangMingXb)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 化成 NG 的通道标记为 NG (同 JudgeFtwICResultIsNg)
        /// </summary>
        private void SetChannelNG(FixtureStatus fix, FixtureConfig config)
        {
            Channel chl = LookForChl(fix.FixtureID, config, false);
            if (chl != null)
            {
                chl.chlNG = true;
            }
        }
    }
}
