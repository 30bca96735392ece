/*
 * Drives a fixture's negative-pressure check as a small state machine that advances with each
 * repeated call. Each entry point creates its check window once per fixture and fills it with the
 * fixture's device placement, client and configuration. RunNegaPressCaliWnd then moves the saved
 * progress from waiting to running to finished. The window object stays on the fixture between
 * calls, so its running and finished flags carry the state from one call to the next.
 */
using System;
using Common;
using Interface.LeakRate;
using AutoLine.NegativePressCali;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 负压检测

        /// <summary>
        /// N2 类启动模式的负压检测: 负压工装在 NPFrockIP
        /// </summary>
        public void RunNegaPressCaliN2(FixtureStatus fix)
        {
            try
            {
                // The window is built only on the first call and reused afterwards; a later change
                // of StartModee does not rebuild it.
                if (fix.NegaPressCaliWnd == null)
                {
                    fix.NegaPressCaliWnd = InitNegaPressCaliWnd(new NegaPressCaliN2(StartModee), fix);
                }
                RunNegaPressCaliWnd(fix, _config.NPFrockIP);
            }
            catch (System.Exception exc)
            {
                LogFile.LogErr("RunNegaPressCaliN2 " + exc.ToString());
            }
        }

        /// <summary>
        /// 3PT 项目的负压检测: 左右两个工装, 地址由 RenriraPressCaliIpA/B 给出
        /// </summary>
        public void RunNegaPressCali3PT(FixtureStatus fix)
        {
            try
            {
                if (fix.NegaPressCaliWnd == null)
                {
                    fix.NegaPressCaliWnd = InitNegaPressCaliWnd(new NegaPressCali3PT(StartModee), fix);
                }
                // the 3PT window connects to RenriraPressCaliIpA/B itself; the address passed is only kept for the record
                RunNegaPressCaliWnd(fix, _config.NPFrockIP);
            }
            catch (System.Exception exc)
            {
                LogFile.LogErr("RunNegaPressCali3PT " + exc.ToString());
            }
        }

        /// <summary>
        /// 夹具的设备号、设备内序号同 InitBlackLeak 的算法
        /// </summary>
        private NegaPressCali InitNegaPressCaliWnd(NegaPressCali wnd, FixtureStatus fix)
        {
            // Fixtures are numbered consecutively across devices. Example: FixCountEachDev 4 and
            // FixtureID 6 give (5 / 4) + 1 = 2; Math.Max keeps a zero setting from dividing by
            // zero.
            ushort devID = (ushort)(((fix.FixtureID - 1) / Math.Max(1, _config.FixCountEachDev)) + 1);
            wnd.FixID = fix.FixtureID;
            wnd.DevID = devID;
            wnd.FixIndexInDev = GetFixIndexinDev(fix.FixtureID, devID);
            wnd.DeviceType = DeviceType;
            wnd.Client = _client;
            wnd.Config = _config;
            return wnd;
        }

        /// <summary>
        /// 等待负压检测 -> 启动窗口的检测流程, 转为负压检测中; 检测中 -> 流程走完后按结果提示, 转为负压检测完成
        /// </summary>
        // TimerProcess calls RunNegaPressCali for both WaitNegaPressCali and NegaPressCali progress
        private void RunNegaPressCaliWnd(FixtureStatus fix, string strIP)
        {
            NegaPressCali wnd = fix.NegaPressCaliWnd;
            if (fix.Progres == FixtureStatus.Progress.WaitNegaPressCali)
            {
                // A window still busy from an earlier run leaves the progress at waiting until a
                // later call.
                if (wnd.IsRunning)
                    return;
                // bFlowRate is cleared before every start.
                wnd.bFlowRate = false;
                wnd.Start(strIP);
                SaveProgress(fix, FixtureStatus.Progress.NegaPressCali);
            }
            else if (fix.Progres == FixtureStatus.Progress.NegaPressCali)
            {
                // a progress restored at start-up finds a window that never ran: start it again
                if (!wnd.IsRunning && wnd.currentState == NegaPressCali.STEP_NO.None)
                {
                    wnd.bFlowRate = false;
                    wnd.Start(strIP);
                    return;
                }
                // Nothing is reported until the window has stopped and marked itself finished.
                if (wnd.IsRunning || !wnd.IsFinished)
                    return;
                if (wnd.Result == N2Define.DPL_CALI_ERR_CODE.SUCCESS)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Success, "负压检测OK");
                }
                else
                {
                    // The NG text includes the result code and is also stored on the fixture as
                    // its error.
                    fix.Errorr = string.Format("负压检测NG：{0}", wnd.Result);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                }
                // OK and NG both end in the finished progress, and this method does nothing for
                // that progress on later calls.
                SaveProgress(fix, FixtureStatus.Progress.NegaPressCaliFinish);
            }
        }

        #endregion
    }
}
