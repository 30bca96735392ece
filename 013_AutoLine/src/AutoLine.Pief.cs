/*
 * Gets test results for a fixture's cells from the BIS GetResult endpoint and turns the reply into
 * a barcode-to-result dictionary. The result fetch itself reuses the FTW flow. In normal mode
 * GetPIEFGetResult posts the barcode list; in debug mode GetDebugModeBisPIEFGetResult builds a
 * reply of the same shape from INI values. AnalysisPiefBaseResult parses either reply text. Both
 * request helpers return an empty string on failure, which the parser rejects as an empty reply.
 * The Pief112 pre-start check only logs and lets every mode start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Helper;
using static Common.Log;
using Com.ATL.PIEF;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AutoLine
{
    /// <summary>
    /// 从 BIS(PIEF 接口 GetResult)获取测试结果
    /// 应答: {"Code":"0","Data":[{"CellName":"条码","Result":"结果"},...]}; Code 为 "0" 才算成功
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 从 BIS(PIEF)获取测试结果: 流程同 GetTestResultNewFromBisFTW(两次取到相同结果才采用, 超过次数判NG或用上次结果);
        /// false 时 fix.BisTime 为下次获取的间隔
        /// </summary>
        private bool GetTestResultFromPIEF(FixtureStatus fix)
        {
            return GetTestResultNewFromBisFTW(fix);
        }

        /// <summary>
        /// 正常模式: 调用 BIS 接口 GetResult(Config.UrlConfig + "/BIS/PIEF/GetResult/"), 传入条码列表, 返回应答文本; 失败时为空串
        /// </summary>
        private string GetPIEFGetResult(ref ComATLPIEF BisIPIEF, FixtureStatus fix, List<string> listBarcode)
        {
            try
            {
                // A missing base URL is reported as a tip and as the fixture error before any
                // request is made.
                if (string.IsNullOrWhiteSpace(Config.UrlConfig))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export0Send31);
                    SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                    return string.Empty;
                }
                string strUrl = Config.UrlConfig + "/BIS/PIEF/GetResult/";
                // Request body example: barcodes A and B give {"BatteryBarCodes":["A","B"]}.
                string strRequest = JsonConvert.SerializeObject(new Dictionary<string, List<string>> { { "BatteryBarCodes", listBarcode } });
                string strResponse = HttpHelper.PostJson(strUrl, strRequest);
                // The URL, the request and the raw reply are all written to the log.
                LogFile.LogHit(string.Format("<==GetPIEFGetResult() 调用BIS接口GetResult URL:{0} Input:{1} Out:{2}", strUrl, strRequest, strResponse));
                return strResponse;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetPIEFGetResult() Exception:" + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 调试模式: 仿真的 BIS 应答, 每个条码的结果取 ini 的 ResultFix+夹具号(默认 "0")
        /// </summary>
        private string GetDebugModeBisPIEFGetResult(FixtureStatus fix, List<string> listBarcode)
        {
            string strResult = ReadIniStr(string.Format("ResultFix{0}", fix.FixtureID), "0");
            // Every barcode gets the same result from the fixture's INI entry. Example: barcodes A
            // and B with no entry give Code "0" and two Data items, each with Result "0".
            var data = listBarcode.Select(barcode => new Dictionary<string, string> { { "CellName", barcode }, { "Result", strResult } }).ToList();
            LogFile.LogHit(string.Format("夹具 {0} 模拟 BIS接口GetResult 返回值", fix.FixtureID));
            return JsonConvert.SerializeObject(new Dictionary<string, object> { { "Code", "0" }, { "Data", data } });
        }

        /// <summary>
        /// 解析 BIS 的 GetResult 应答, 结果按条码加入 dictResult(已有的条码不覆盖), 没有 Result 的记为 "-1"(无结果)。
        /// bGroup 原样保留。应答为空、Code 不为 "0" 或没有 Data 时返回 false
        /// </summary>
        private bool AnalysisPiefBaseResult(FixtureStatus fix, ref Dictionary<string, string> dictResult, string strResult, ref bool bGroup)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strResult))
                {
                    LogFile.LogErr(string.Format("夹具 {0} BIS接口GetResult 返回为空", fix.FixtureID));
                    return false;
                }
                JObject json = JObject.Parse(strResult);
                // Code is compared as text, so a numeric 0 and a string "0" both pass; a missing
                // Code becomes null and fails.
                string strCode = json["Code"] == null ? null : json["Code"].ToString();
                if (strCode != "0")
                {
                    LogFile.LogErr(string.Format("夹具 {0} BIS接口GetResult 失败, Code:{1} 返回:{2}", fix.FixtureID, strCode, strResult));
                    return false;
                }
                JArray data = json["Data"] as JArray;
                if (data == null)
                {
                    LogFile.LogErr(string.Format("夹具 {0} BIS接口GetResult 无法找到Data节点:{1}", fix.FixtureID, strResult));
                    return false;
                }
                string strAppend = string.Empty;
                // Items without a CellName are skipped. The first item for a barcode wins, and it
                // also loses to any value dictResult already held before the call.
                foreach (JToken item in data)
                {
                    string strBarcode = item["CellName"] == null ? string.Empty : item["CellName"].ToString();
                    if (string.IsNullOrWhiteSpace(strBarcode) || dictResult.ContainsKey(strBarcode))
                    {
                        continue;
                    }
                    // An item without a Result field is recorded as "-1" rather than dropped, so
                    // the barcode still gets an entry.
                    string strValue = item["Result"] == null ? "-1" : item["Result"].ToString();
                    dictResult.Add(strBarcode, strValue);
                    strAppend += string.Format("Key:{0} Value:{1} ", strBarcode, strValue);
                }
                LogFile.LogHit("<==AnalysisPiefBaseResult() dictResult:" + strAppend);
                return true;
            }
            catch (Exception ex)
            {
                // Malformed JSON ends up here and is treated like a failed reply.
                LogFile.LogErr("AnalysisPiefBaseResult() Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 启动前的 Pief112 检查。Pief112/Pief112Machine 是实验室模式(SystemSet 里不属自动线的模式), 自动线不以它们启动,
        /// 所以自动线的模式下没有要检查的, 照常启动
        /// </summary>
        private bool GetPief112Req2(FixtureStatus fix)
        {
            // Returns true in every mode; the two Pief112 modes only add a log line.
            if (StartModee == SystemSet.StartMode.Pief112 || StartModee == SystemSet.StartMode.Pief112Machine)
            {
                LogFile.LogHit(string.Format("夹具 {0} 模式{1}不是自动线模式, 不做Pief112检查", fix.FixtureID, StartModee));
            }
            return true;
        }
    }
}
