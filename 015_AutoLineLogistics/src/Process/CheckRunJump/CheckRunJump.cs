/*
 * Decides whether a fixture running a test has finished and may switch to its next state.
 * RuningIsJump waits 10 s after DevStartOnlineTime, then classifies each configured channel. It
 * refuses while any channel is running, or while a device in listRuningDev is still unseen within
 * 30 s of TestBenginTime. It then applies the all-culled check and the configured limit checks.
 * RunErrorOnlyOnceAgain makes each refusal tip log once, until a running channel or a successful
 * pass sets it again.
 */
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoLineLogistics.Process.CheckRunJump
{
    public static class CheckRunJump
    {
        public static bool RuningIsJump(FixStatusPlus fix)
        {
            if ((DateTime.Now - fix.DevStartOnlineTime).TotalSeconds < 10)
            {
                // The hint is logged whenever the whole seconds are a multiple of 3 (0, 3, 6, 9),
                // possibly several times within the same second.
                if ((int)(DateTime.Now - fix.DevStartOnlineTime).TotalSeconds % 3 == 0)
                {
                    LogFile.LogHit(string.Format("夹具{0}，离设备刚上线间隔时间{1}秒，因不足10秒，暂不进行切换到下一状态判断", fix.FixtureID, (int)(DateTime.Now - fix.DevStartOnlineTime).TotalSeconds));
                }
                return false;
            }

            var ConfigPlus = ConfigVariable.Instance.ConfigPlus;
            int noStartChlCounter = 0;//启动前，未启动通道计数
            int protectChlCounter = 0;//保护通道状态计数
            int stopChlCounter = 0;//停止并已测试完成通道计数
            int hsChlCounter = 0;

            List<FixtureConfig> listCh = ConfigPlus.GetChlConfig(fix.FixtureID - 1);
            // Null or offline channels count as noStart, running channels as hs, Protect or Stop
            // as protectChlCounter, and Free as stopChlCounter. Any other work type is counted
            // nowhere.
            foreach (var item in listCh)
            {
                var ch = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, true);
                if (ch == null) { noStartChlCounter++; continue; }
                if (!ch.IsOnline) { noStartChlCounter++; continue; }
                if (ch.IsRunning)//运行计数
                {
                    hsChlCounter++;
                    // HsDevIsRuned gathers the device IDs seen running or finished; the
                    // listRuningDev check below reads it.
                    fix.HsDevIsRuned.Add(ch.DevID);
                    continue;
                }

                if (ch.WorkTypee == WorkType.type.Protect || ch.WorkTypee == WorkType.type.Stop)//停止状态计数
                {
                    fix.HsDevIsRuned.Add(ch.DevID);//已测完的设备记录在内存
                    protectChlCounter++; continue;
                }
                if (ch.WorkTypee == WorkType.type.Free) //Free状态.
                {
                    fix.HsDevIsRuned.Add(ch.DevID);//已测完的设备记录在内存
                    stopChlCounter++; continue;
                }
            }

            if (hsChlCounter != 0)
            {
                // Re-arming here lets the next refusal tip be logged once again.
                fix.RunErrorOnlyOnceAgain = true;
                return false;
            } //如果有设备还在运行则返回

            foreach (var item in fix.listRuningDev)//已经测完的设备，如果是保护的也要加进去
            {
                // A device never seen is given 30 s from TestBenginTime to report. After that it
                // no longer blocks the switch.
                if (!fix.HsDevIsRuned.Contains(item))
                {
                    if ((DateTime.Now - fix.TestBenginTime).TotalSeconds < 30)
                    {
                        return false;
                    }
                }
            }//设备刚从待机启动运行，由于通迅问题，可能没有反应

            // Every configured channel was culled before the start, so nothing ran.
            if (listCh.Count == fix.listNoStartingChlindex.Count) //所有位置都应禁启
            {
                if (fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, Common.Resource.Resource.NotNeedStartChl);
                }
                return false;
            }

            // Culled channels can also appear in the noStart, protect or stop counts, so the sum
            // may reach FixChlCount even with some channels counted twice.
            if (protectChlCounter + stopChlCounter + noStartChlCounter + fix.listNoStartingChlindex.Count >= ConfigPlus.FixChlCount)
            {
                if (fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, Common.Resource.Resource.Thread0Send42);
                }
                return false;
            } //当前不存在运行状态的通道(运行状态指离线、保护、停止处于非异常状态的通道)

            int protectAllCount = protectChlCounter + stopChlCounter;
            // Each limit check applies only when its Is flag is on, and it triggers at a count
            // equal to the limit.
            if (protectAllCount >= ConfigPlus.MaxProtectChlCount && ConfigPlus.IsMaxProtectChlCount)
            {
                if (fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.ResourceN.ClipHasAChannelProtectionStatusPassageIntoStoppedTotalNumberOfStatesExceedsAPresetValueDoesNotSwitchToTheNextState, protectChlCounter, stopChlCounter, (protectChlCounter + stopChlCounter), ConfigPlus.MaxProtectChlCount));
                }
                return false;
            }

            if (protectChlCounter >= ConfigPlus.protectionChlCount && ConfigPlus.IsProtectionChlCount)
            {
                if (fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.Resource2.FixChlPrtOverLimit, protectChlCounter, ConfigPlus.protectionChlCount));
                }
                return false;
            }

            if (stopChlCounter >= ConfigPlus.stopChlCount && ConfigPlus.IsStopChlCount)
            {
                if (fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.Resource2.FixChlStopOverLimit, stopChlCounter, ConfigPlus.stopChlCount));
                }
                return false;
            }

            // Every check passed, so the tip gate is re-armed and the fixture may switch.
            fix.RunErrorOnlyOnceAgain = true;
            return true;
        }
    }
}
