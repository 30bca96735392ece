/*
 * Reports a fixture's start as a log tip and resets its channel flags. StartLog chooses between
 * two tip formats by the fixture's history flag. ClearAwayMark collects the fixture's configured
 * channels, logs how many it found, then sends that list for reset.
 */
using System.Collections.Generic;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;
using Common.Resource;
using CommonCtrlEx;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Network;

namespace AutoLineLogistics.Offer.Fix
{
    public static class WayCom
    {
        /// <summary>
        /// 开机时间日志；
        /// </summary>
        /// <param name="fix"></param>
        public static void StartLog(FixStatusPlus fix)
        {
            // History fixtures also carry their formation name in the tip; others show only the
            // begin text and progress.
            if (fix.IsHistory)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.System, string.Format(ResourceN.wayComFormatTip1, Resource.begin, LineStatusProgress.Text(fix.Progres), fix.FormationName));
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.System, string.Format(@"【{0} {1}】", Resource.begin, LineStatusProgress.Text(fix.Progres)));
            }
        }
        /// <summary>
        /// 清除放连机
        /// </summary>
        /// <param name="fix"></param>
        public static void ClearAwayMark(FixStatusPlus fix)
        {
            List<Channel> lis = new List<Channel>();
            // GetChlConfig is indexed from zero, so fixture 3 reads config entry 2.
            foreach (var item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = AutoLineLogistics.Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                // Unresolved channels are skipped, so the logged count matches the reset list.
                if (chl == null)
                    continue;
                lis.Add(chl);
            }
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.System, string.Format(Resource1.AfterReceivingTheStartRequestTheJigAutomaticallyClearTheFlagAnAmountOf, lis.Count));
            // The reset is sent even when the list is empty.
            ConfigVariable.Instance.Client.SendResetChlStatus(lis, false);
        }
    }
}
