/*
 * Keeps a fixture's per-barcode test results fetched from an outside result source and decides
 * when fetching can stop. InitFormationResult builds one entry per barcode slot, MergeTestResult
 * and DisposeTestResult copy parsed codes in by barcode, and the AllNg and AllChlNG methods force
 * NG. The Judge methods and the comparison helper decide whether results are complete, stable or
 * timed out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// 从 BIS / iFactory / 调度取回的测试结果: 字典为 电池条码 -> 结果码文本.
    /// fix.ListTestResult 每个条码一项, 结果码 1 OK, 0 NG, -1 无结果.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>无结果</summary>
        private const string NoResultText = "-1";

        /// <summary>
        /// 按工装条码重建结果表, 每个通道的结果码为 nResult
        /// </summary>
        private void InitFormationResult(FixtureStatus fix, int nResult)
        {
            // The list is replaced rather than cleared, so earlier results are discarded. Empty
            // barcode slots still get an entry so that ChlNo keeps the slot position; the third
            // slot, for example, is ChlNo 3.
            fix.ListTestResult = new List<FormationResult>();
            for (int i = 0; i < fix.ListBarcode.Count; i++)
            {
                FormationResult result = new FormationResult();
                result.ChlNo = i + 1;
                result.ChlID = fix.ListBarcode[i].ChlID;
                result.strBarcode = fix.ListBarcode[i].Barcode;
                result.TestResult = nResult;
                fix.ListTestResult.Add(result);
            }
        }

        /// <summary>
        /// 全部通道判 NG (结果码 0); bOnlyNoResult 为 true 时只改仍无结果 (-1) 的通道
        /// </summary>
        private void AllNgTestResult(FixtureStatus fix, bool bOnlyNoResult)
        {
            // When the list is empty, entries are built first with -1 so the loop below has
            // channels to mark.
            if (fix.ListTestResult.Count == 0)
            {
                InitFormationResult(fix, -1);
            }
            foreach (FormationResult item in fix.ListTestResult)
            {
                // With bOnlyNoResult set, a channel already at 1 or 0 keeps its code; otherwise
                // every channel becomes 0.
                if (!bOnlyNoResult || item.TestResult == -1)
                {
                    item.TestResult = 0;
                }
            }
        }

        /// <summary>
        /// 取结果次数用完且从未取到结果: 所有通道 NG
        /// </summary>
        private void AllChlNG(FixtureStatus fix)
        {
            // Rebuilding with 0 discards any codes already held, unlike AllNgTestResult.
            InitFormationResult(fix, 0);
        }

        /// <summary>
        /// 整个工装判 NG: 没有结果, 或工装的条码一个都不在结果中;
        /// bEveryBarcode 为 true 时缺任一条码即判 NG
        /// </summary>
        private bool JudgeResultNG(FixtureStatus fix, Dictionary<string, string> dictResult, bool bEveryBarcode)
        {
            if (dictResult == null || dictResult.Count == 0)
            {
                return true;
            }
            List<string> listBarcode = GetResultBarcode(fix);
            // Barcodes are matched exactly as dictionary keys, and empty slots are excluded by
            // GetResultBarcode.
            int found = listBarcode.Count(b => dictResult.ContainsKey(b));
            if (bEveryBarcode)
            {
                // For example, four barcodes with three found counts as NG here but not in the
                // other mode.
                return found < listBarcode.Count;
            }
            // In this mode, a fixture with no barcodes is never NG once the results are non-empty.
            return listBarcode.Count > 0 && found == 0;
        }

        /// <summary>
        /// 结果全部为 "-1" (都还没有数据)
        /// </summary>
        private bool CheckNoDataResult(FixtureStatus fix, Dictionary<string, string> dictResult)
        {
            // A null or empty dictionary returns false here.
            return dictResult != null && dictResult.Count > 0 && dictResult.Values.All(v => v == NoResultText);
        }

        /// <summary>
        /// 把结果码写入各通道 (不在结果中的通道不变; 非数字的结果记为 -1)
        /// </summary>
        private void DisposeTestResult(FixtureStatus fix, Dictionary<string, string> dictResult)
        {
            foreach (FormationResult item in fix.ListTestResult)
            {
                string strValue;
                if (string.IsNullOrWhiteSpace(item.strBarcode) || !dictResult.TryGetValue(item.strBarcode, out strValue))
                {
                    continue;
                }
                int nResult;
                // A code such as "OK" fails to parse and becomes -1, while numeric codes outside
                // 1, 0 and -1 are stored as given.
                item.TestResult = int.TryParse(strValue, out nResult) ? nResult : -1;
            }
        }

        /// <summary>
        /// 结果表为空时先按条码建立 (-1), 再写入结果码
        /// </summary>
        private void MergeTestResult(FixtureStatus fix, Dictionary<string, string> dictResult)
        {
            if (fix.ListTestResult == null || fix.ListTestResult.Count == 0)
            {
                InitFormationResult(fix, -1);
            }
            // Entries are built only on first use, so later merges update the existing entries and
            // leave barcodes missing from dictResult at their earlier codes.
            DisposeTestResult(fix, dictResult);
        }

        /// <summary>
        /// 记录并提示各通道结果: "通道: 条码_结果"
        /// </summary>
        private void PrintTestResult(FixtureStatus fix)
        {
            string strLog = string.Empty;
            string strResult = string.Empty;
            foreach (FormationResult item in fix.ListTestResult)
            {
                if (string.IsNullOrWhiteSpace(item.strBarcode))
                {
                    continue;
                }
                // Empty-barcode slots are left out of both the log and the tip, and each entry
                // ends with a comma, as in "1: ABC_1,2: ABD_0,".
                strLog += string.Format("{0}: {1}_{2},", item.ChlNo, item.strBarcode, item.TestResult);
                strResult += item.TestResult + ",";
            }
            LogFile.LogHit(string.Format("夹具 {0} 测试结果为：{1}", fix.FixtureID, strLog));
            // The tip carries only the codes, in slot order.
            SendTip(fix.FixtureID, Leaver.Info, strResult);
        }

        /// <summary>
        /// 取结果次数已到上限 (BisRequestMaxCnt, 未设时 3 次): 此后不再等两次结果一致
        /// </summary>
        private bool JudgeGetResultCount(FixtureStatus fix)
        {
            int nMax;
            // A missing, non-numeric, zero or negative setting falls back to 3.
            if (!int.TryParse(_config.BisRequestMaxCnt, out nMax) || nMax <= 0)
            {
                nMax = 3;
            }
            return fix.GetBisTestResultCount >= nMax;
        }

        /// <summary>
        /// 这次取结果用时超过 GetResultTimeOut (毫秒, 0 或无效时不限)
        /// </summary>
        private bool JudgeGetResultTimeOut(FixtureStatus fix, DateTime start, bool bTip)
        {
            int nTimeOut;
            if (!int.TryParse(_config.GetResultTimeOut, out nTimeOut) || nTimeOut <= 0)
            {
                return false;
            }
            // The span is measured in local wall-clock time, and an elapsed time exactly at the
            // limit is not a timeout.
            double elapsed = (DateTime.Now - start).TotalMilliseconds;
            if (elapsed <= nTimeOut)
            {
                return false;
            }
            if (bTip)
            {
                SendTip(fix.FixtureID, Leaver.Warning, string.Format("get result timeout: {0:F0} ms > {1} ms", elapsed, nTimeOut));
            }
            return true;
        }

        /// <summary>
        /// 两次取到的结果相同 (同样的条码, 同样的结果码)
        /// </summary>
        private bool EqualsBisTestResultContrast(Dictionary<string, string> dictLast, Dictionary<string, string> dictNow)
        {
            // Equal counts plus every current key present with the same text prove the two sets
            // identical, since dictionary keys are unique.
            if (dictLast == null || dictNow == null || dictLast.Count != dictNow.Count)
            {
                return false;
            }
            foreach (KeyValuePair<string, string> kv in dictNow)
            {
                string strLast;
                if (!dictLast.TryGetValue(kv.Key, out strLast) || strLast != kv.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 下次取结果的间隔: 还都没有数据时 60 s, 否则 15 s
        /// </summary>
        private FixtureStatus.BisTimeInterval GetWaitTime(bool bNoData)
        {
            return bNoData ? FixtureStatus.BisTimeInterval.Bis60s : FixtureStatus.BisTimeInterval.Bis15s;
        }

        /// <summary>
        /// 工装本地条码 (去掉空条码)
        /// </summary>
        private List<string> GetResultBarcode(FixtureStatus fix)
        {
            return fix.ListBarcode.Where(b => !string.IsNullOrWhiteSpace(b.Barcode)).Select(b => b.Barcode).ToList();
        }
    }
}
