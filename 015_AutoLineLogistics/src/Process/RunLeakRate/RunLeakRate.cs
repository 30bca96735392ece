/*
 * Drives the fixture's LeakRate object by polling. Each call copies any error text into the
 * fixture and reads the object's progress. On Start it hands over the formation name, the resolved
 * channels and the client, then starts the object. It returns true only once the progress is
 * Finish.
 */
using System.Collections.Generic;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLineConfigEnum;
using static Common.AutoLinePlusConfig;
using Interface.LeakRate;

namespace AutoLineLogistics.Process.RunLeakRate
{
    /// <summary>
    /// 异步方式执行漏率工序
    /// </summary>
    public class RunLeakRate
    {
        /// <summary>
        /// 执行漏率工序
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool Run(FixStatusPlus fix)
        {
            LeakRate leakRateWnd = fix.LeakRateWnd as LeakRate;
            // A missing LeakRate object, or one of another type, returns false just as an
            // unfinished step does, so the caller keeps polling.
            if (leakRateWnd == null) return false;
            // 有错误信息则输出
            if (!string.IsNullOrWhiteSpace(leakRateWnd.errCode))
            {
                // Copied on every call while the text is non-blank, so fix.Errorr holds the step's
                // latest error.
                fix.Errorr = leakRateWnd.errCode;
            }
            // 开始检测
            if (leakRateWnd.currProgress == LeakRateProgress.Progress.Start)
            {
                AutoLineConfigPlus pCfg = ConfigVariable.Instance.ConfigPlus;
                // Channels whose lookup returns null are left out of the list without failing the
                // step.
                List<FixtureConfig> listFix = pCfg.GetChlConfig(fix.FixtureID - 1);
                List<Channel> listChl = new List<Channel>();
                foreach (FixtureConfig item in listFix)
                {
                    // 根据条码查找通道对象
                    Channel chl = GetChannel.LookForChl(fix, item);
                    if (chl != null) listChl.Add(chl);
                }
                leakRateWnd.FormationName = fix.FormationName;

                leakRateWnd.listChl = listChl;

                leakRateWnd.curClient = ConfigVariable.Instance.Client;
                leakRateWnd.Start();

                // Returns false because the step has only been launched; any later call that still
                // finds the Start state runs this branch again.
                return false;
            }
            // 完成了
            else if (leakRateWnd.currProgress == LeakRateProgress.Progress.Finish)
            {
                return true;
            }
            // 进行中
            return false;
        }
    }
}
