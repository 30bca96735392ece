/*
 * Turns a fixture's judged test results into a per-channel code list and sends it to every device
 * mapped to the fixture; it can also send a press-open command to those devices. Send first runs
 * RestResultTransition, which rebuilds fix.Result from listFormationResult, and then sends that
 * list. OpenPress does not depend on results. All three methods read ConfigVariable.Instance for
 * configuration, the client and the tip log, and return false when there is nothing to work with.
 */
using System.Collections.Generic;
using System.Linq;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;

namespace AutoLineLogistics.Process.SendResult
{
    /// <summary>
    /// 发送测试结果: 把获取到的判定结果转成夹具各通道的结果 (1 为 OK, 其他为 NG), 发给夹具所在设备的 PLC, 以及打开夹具
    /// </summary>
    public static class SendResult
    {
        /// <summary>
        /// 把 listFormationResult 转成 fix.Result (按通道配置序号 Index 存放; 判定为 OKJudgResult 的记 1, 其他按原结果码)。
        /// 没有判定结果时返回 false, 夹具停在当前工序; bPrediction 为预测流程, 只影响日志
        /// </summary>
        public static bool RestResultTransition(FixStatusPlus fix, bool bPrediction)
        {
            AutoLineConfigPlus cfg = ConfigVariable.Instance.ConfigPlus;
            // Channel configs are looked up by a 0-based fixture index, hence FixtureID - 1.
            List<FixtureConfig> listCfg = cfg.GetChlConfig(fix.FixtureID - 1);
            if (fix.listFormationResult.Count < 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, bPrediction ? "预测结果转换失败: 没有判定结果" : "结果转换失败: 没有判定结果");
                return false;
            }

            // The list is sized by the highest Index, not by the number of configs. Indices 0, 1
            // and 5 give 6 entries, and gaps and channels with no result stay 0.
            int nCount = listCfg.Count < 1 ? 0 : listCfg.Max(c => c.Index) + 1;
            List<int> result = Enumerable.Repeat(0, nCount).ToList();
            foreach (FixtureConfig item in listCfg)
            {
                // ChlID of a formation result is the config index plus one
                FormationResult r = fix.listFormationResult.FirstOrDefault(f => f.ChlID == item.Index + 1);
                if (r == null)
                {
                    continue;
                }
                // With OKJudgResult 2, a result of 2 becomes 1, a result of 1 becomes 0 so that a
                // raw 1 is never taken for OK, and a result of 5 stays 5. A repeated Index keeps
                // the value from the last config.
                result[item.Index] = r.TestResult == cfg.OKJudgResult ? 1 : (r.TestResult == 1 ? 0 : r.TestResult);
            }
            fix.Result = result;
            return true;
        }

        /// <summary>
        /// 把结果发给夹具映射到的每台设备 (设备内的夹具号为 ExtensionName); 全部 NG 时带全 NG 标志
        /// </summary>
        public static bool Send(FixStatusPlus fix)
        {
            if (!RestResultTransition(fix, false))
            {
                return false;
            }
            var client = ConfigVariable.Instance.Client;
            // fix.Result has already been updated even when sending stops here.
            if (client == null)
            {
                return false;
            }
            int[] results = fix.Result.ToArray();
            // An empty list never counts as all NG.
            bool bAllNG = results.Length > 0 && results.All(r => r != 1);
            var listMapping = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(m => m.FixID == fix.FixtureID).ToList();
            if (listMapping.Count < 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, "发送结果失败: 夹具没有设备映射");
                return false;
            }
            foreach (var map in listMapping)
            {
                // One send goes out per mapping, each with the same result array; the fixture
                // number on the device side is ExtensionName.
                client.SendFormationResult(ConfigVariable.Instance.devType, (ushort)map.DevID, (byte)map.ExtensionName,
                    (byte)ConfigVariable.Instance.ConfigPlus.devPlcType, bAllNG, results);
            }
            // The tip lists the codes in channel order, for example "1,0,1".
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.System, string.Format("发送结果: {0}", string.Join(",", results)));
            return true;
        }

        /// <summary>
        /// 打开夹具: 给夹具映射到的每台设备发压床打开
        /// </summary>
        public static bool OpenPress(FixStatusPlus fix)
        {
            var client = ConfigVariable.Instance.Client;
            if (client == null)
            {
                return false;
            }
            var listMapping = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(m => m.FixID == fix.FixtureID).ToList();
            if (listMapping.Count < 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, "打开夹具失败: 夹具没有设备映射");
                return false;
            }
            foreach (var map in listMapping)
            {
                // Sending true asks each mapped device to open; no result check is needed first.
                client.SendBedOpenClose(ConfigVariable.Instance.devType, (ushort)map.DevID, (byte)map.ExtensionName, true);
            }
            return true;
        }
    }
}
