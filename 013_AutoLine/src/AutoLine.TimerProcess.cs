/*
 * Runs the per-tick work for every fixture in _listFistureStatus and answers the fixture-start
 * network events. OnTimerStatus tracks online changes and advances the calibration stages, and
 * OnTimerWarning reports new errors. OnTimerRunProcess hands each online fixture to RunFixProcess,
 * which switches on its Progres, while CheckTimeOut raises StatusTimeOut once per stay in
 * GetResult. The three dictionaries hold, per FixtureID, the previous tick's online state, the
 * last recorded error and the sent timeout, so each change is reported once. Fixture IDs start at
 * 1 and map to list index ID-1, and the event handlers find an event's fixture through
 * GetFixIDOfEvent before calling SendTip and SendStartResult.
 */
using Common;
using static Common.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoLine
{
    /// <summary>
    /// 主线程 OnTimer 的各步: 工装状态、报警、流程分派、超时、Cell 状态; 以及开始测试的网络应答
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 上一拍各工装的在线状态 (键: 工装号)
        /// </summary>
        private readonly Dictionary<int, bool> _dicFixOnlineLast = new Dictionary<int, bool>();

        /// <summary>
        /// 上一拍已提示过的工装错误 (键: 工装号)
        /// </summary>
        private readonly Dictionary<int, string> _dicFixErrorLast = new Dictionary<int, string>();

        /// <summary>
        /// 已发出过超时通知的工装 (键: 工装号, 值: 发出时所在的流程)
        /// </summary>
        private readonly Dictionary<int, FixtureStatus.Progress> _dicFixTimeOut = new Dictionary<int, FixtureStatus.Progress>();

        /// <summary>
        /// 工装状态: 在线状态变化时提示; 校准各段 (CheckProCaliing/CaliAnalyticThrow/CaliFinish) 按 PLC 条件推进流程;
        /// 有变化时通知界面刷新
        /// </summary>
        // The "status" tick follows each fixture's online state and runs the progress checks (CheckProCali*, which
        // nothing else calls) with the PLC conditions RunProWaitCali reads (GetProgressCnd(fix, 1))
        private void OnTimerStatus()
        {
            // IsFixOnLine takes the list index i, while the dictionaries and tips are keyed by
            // fix.FixtureID.
            for (int i = 0; i < _listFistureStatus.Count; i++)
            {
                FixtureStatus fix = _listFistureStatus[i];
                bool bOnline = IsFixOnLine(i);
                // The calibration checks run only for an online fixture in one of the three
                // calibration stages. Because of short-circuiting, CheckProCaliAnalyticThrow runs
                // only when CheckProCaliing returned false, and CheckProCaliFinish runs only when
                // both returned false.
                if (bOnline && (fix.Progres == FixtureStatus.Progress.Caliing || fix.Progres == FixtureStatus.Progress.CaliAnalyticThrow
                    || fix.Progres == FixtureStatus.Progress.CaliFinish))
                {
                    bool bChanged = false;
                    // cnd can be null, and then CheckProCaliing receives false for the close
                    // condition.
                    ProgressCnd cnd = GetProgressCnd(fix, 1);
                    if (!CheckProCaliing(fix, cnd != null && cnd.bClose, ref bChanged)
                        && !CheckProCaliAnalyticThrow(fix, ref bChanged))
                    {
                        CheckProCaliFinish(fix, ref bChanged);
                    }
                    // The check methods set bChanged through ref, and the view is told only when
                    // one of them changed the fixture.
                    if (bChanged && FixStatusChanged != null)
                    {
                        FixStatusChanged(fix, EventArgs.Empty);
                    }
                }
                bool bLast;
                // On the first tick for a fixture bKnown is false, so its state is only recorded
                // and no tip is sent. For example, ticks offline, online, online give a single
                // "online" tip on the second tick.
                bool bKnown = _dicFixOnlineLast.TryGetValue(fix.FixtureID, out bLast);
                // The new state is stored before the comparison result is used, so the next tick
                // compares against this one.
                _dicFixOnlineLast[fix.FixtureID] = bOnline;
                if (!bKnown || bLast == bOnline)
                {
                    continue;
                }
                SendTip(fix.FixtureID, Leaver.Process, string.Format("Fixture {0} {1}", fix.FixtureID, bOnline ? "online" : "offline"));
                if (FixStatusChanged != null)
                {
                    FixStatusChanged(fix, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 工装出现新的错误时提示一次 (同一错误不重复)
        /// </summary>
        // The "warning" tick reports each new fixture error (fix.Errorr) once, not on every tick
        private void OnTimerWarning()
        {
            foreach (FixtureStatus fix in _listFistureStatus)
            {
                // A null error counts as empty. Clearing an error therefore resets the record, so
                // if the same message comes back later it is tipped again: "A" gives a tip, "A"
                // again is skipped, null stores "" with no tip, and then "A" gives a tip again.
                string strErr = fix.Errorr ?? string.Empty;
                string strLast;
                if (_dicFixErrorLast.TryGetValue(fix.FixtureID, out strLast) && strLast == strErr)
                {
                    continue;
                }
                _dicFixErrorLast[fix.FixtureID] = strErr;
                // Blank errors are recorded but produce no tip.
                if (!string.IsNullOrWhiteSpace(strErr))
                {
                    SendTip(fix.FixtureID, Leaver.Warning, strErr);
                }
            }
        }

        /// <summary>
        /// 按各在线工装当前的流程调用该流程的处理
        /// </summary>
        // Dispatch table of the Run*/Start* handlers, one per Progress they name
        private void OnTimerRunProcess()
        {
            for (int i = 0; i < _listFistureStatus.Count; i++)
            {
                // An offline fixture's handler does not run, so its progress does not move until
                // it is back online.
                if (!IsFixOnLine(i))
                {
                    continue;
                }
                FixtureStatus fix = _listFistureStatus[i];
                // An exception from one fixture's handler is logged and does not stop the other
                // fixtures on this tick. The fixture stays in whatever progress the handler left
                // it in and runs again on the next tick.
                try
                {
                    RunFixProcess(fix);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("OnTimerRunProcess fixture {0} {1}: {2}", fix.FixtureID, fix.Progres, ex));
                }
            }
        }

        /// <summary>
        /// Runs one step of the fixture's current stage. Most cases either call the stage's handler
        /// or call SaveNextProgress once a completion flag is set, and progress values not listed
        /// here do nothing.
        /// </summary>
        private void RunFixProcess(FixtureStatus fix)
        {
            // As 015 RunFree/RunWaitStart: a tray on the PLC makes a free fixture wait for its start; the start request,
            // once RunProWaitStart has judged the pressure and temperatures, moves it on to its barcodes
            ProgressCnd cnd;
            switch (fix.Progres)
            {
                case FixtureStatus.Progress.Free:
                    // A free fixture moves to WaitStart when the PLC reports material, and a null
                    // cnd keeps it Free.
                    cnd = GetProgressCnd(fix, 1);
                    if (cnd != null && cnd.bHaveMaterial)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.WaitStart, true);
                    }
                    break;
                case FixtureStatus.Progress.WaitStart:
                    RunProWaitStart(fix);
                    // The fixture goes directly to GetBarcode, not through SaveNextProgress, and
                    // only when the request bit and all three range flags are true on the same
                    // tick.
                    cnd = GetProgressCnd(fix, 1);
                    if (cnd != null && cnd.bReq && fix.IsPressInRange && fix.IsTempInRange && fix.IsFixTempInRange)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.GetBarcode, true);
                    }
                    break;
                case FixtureStatus.Progress.GetBarcode:
                    RunProGetBarcode(fix);
                    break;
                case FixtureStatus.Progress.GetStep:
                    RunProGetStep(fix);
                    break;
                case FixtureStatus.Progress.Starting:
                    RunProStarting(fix);
                    break;
                case FixtureStatus.Progress.Running:
                    // 各已启动通道的数据都已上传完成 (导出前同一检查 CheckFinsh) 时测试结束
                    if (CheckFinsh(fix, GetlistFixtureConfig(fix.FixtureID - 1)))
                    {
                        SaveNextProgress(fix);
                    }
                    break;
                case FixtureStatus.Progress.SendBedPutTrayFinish:
                    RunProSendBedPutTrayFinish(fix);
                    break;
                case FixtureStatus.Progress.SendDplGetTray:
                    RunProSendDplGetTray(fix);
                    break;
                case FixtureStatus.Progress.Export:
                    // The export thread starts only while neither Exported nor Exporting is set.
                    // Later ticks wait until Exported becomes true and then advance the fixture.
                    if (fix.Exported)
                    {
                        SaveNextProgress(fix);
                    }
                    else if (!fix.Exporting)
                    {
                        StartExportThread(fix);
                    }
                    break;
                case FixtureStatus.Progress.PretestExport:
                    // The pretest export thread is started whenever IsPretestExporting is false.
                    if (!fix.IsPretestExporting)
                    {
                        StartPreExportThread(fix);
                    }
                    break;
                case FixtureStatus.Progress.AnalyticThrow:
                    // The throw thread starts only when no throw is in progress and the throw
                    // result has not already been fetched.
                    if (!fix.Throwing && !fix.GetAnalyticThrowFinished)
                    {
                        StartAnalyticThrowThread(fix);
                    }
                    break;
                case FixtureStatus.Progress.GetResult:
                    // GetResult is called on every tick until GetResultFinished is set, and
                    // CheckTimeOut measures how long this takes.
                    if (fix.GetResultFinished)
                    {
                        SaveNextProgress(fix);
                    }
                    else
                    {
                        GetResult(fix);
                    }
                    break;
                case FixtureStatus.Progress.SendResult:
                    // 结果写入调度数据库 (UpdateN2Result 写完置 SendResultFinished), 每次进入该流程写一次; 未启用调度数据库时没有要写的
                    if (!_config.HasMysql || fix.SendResultFinished)
                    {
                        SaveNextProgress(fix);
                    }
                    else if (fix.LastSendResultTime == DateTime.MinValue)
                    {
                        fix.LastSendResultTime = DateTime.Now;
                        UpdateN2Result(fix);
                    }
                    break;
                case FixtureStatus.Progress.TestFinish:
                    // PLC 上托盘已取走, 工装回到第一步等下一盘
                    cnd = GetProgressCnd(fix, 1);
                    if (cnd != null && !cnd.bHaveMaterial)
                    {
                        SaveNextProgress(fix);
                    }
                    break;
                case FixtureStatus.Progress.WaitCali:
                    RunProWaitCali(fix);
                    break;
                case FixtureStatus.Progress.Caliing:
                    RunProCaliRunning(fix);
                    break;
                case FixtureStatus.Progress.CaliFinish:
                    RunProCaliFinish(fix);
                    break;
                case FixtureStatus.Progress.CaliAnalyticThrow:
                    // The thread does not start when the calibration throw has finished or when
                    // _currCaliAnalyticThrowFixID already names this fixture.
                    if (!fix.GetCaliAnalyticThrowFinished && _currCaliAnalyticThrowFixID != fix.FixtureID)
                    {
                        StartCaliAnalyticThrowThread(fix);
                    }
                    break;
                case FixtureStatus.Progress.WaitNegaPressCali:
                // Both negative-pressure calibration stages share one handler.
                case FixtureStatus.Progress.NegaPressCali:
                    RunNegaPressCali(fix);
                    break;
                case FixtureStatus.Progress.ApplyDisconnPress:
                    RunApplyDisconnPress(fix);
                    break;
                case FixtureStatus.Progress.NoticeOutputTray:
                    RunNoticeOutputTray(fix);
                    break;
                case FixtureStatus.Progress.CompleteProcess:
                    RunCompleteProcess(fix);
                    break;
                case FixtureStatus.Progress.VerifyProcess:
                    RunVerifyProcess(fix);
                    break;
                case FixtureStatus.Progress.WaitPressClose:
                    RunSendPressClose(fix);
                    break;
                case FixtureStatus.Progress.WaitPressDesc:
                    RunWaitPressDesc(fix);
                    break;
                case FixtureStatus.Progress.OpenPress:
                    RunOpenPress(fix);
                    break;
                case FixtureStatus.Progress.FlowRateRunning:
                    RunFlowRateTest(fix);
                    break;
                case FixtureStatus.Progress.StopLineVacuum:
                    RunStopLineVaccum(fix);
                    break;
            }
        }

        /// <summary>
        /// 工装进入本启动模式流程次序 (GetListProgress) 中当前流程的下一步; 最后一步之后回到第一步
        /// </summary>
        private void SaveNextProgress(FixtureStatus fix)
        {
            // The step after the current one wraps around. For example, with a three-step list and
            // the fixture at the third step, (2 + 1) % 3 = 0 gives the first step. A progress that
            // is not in the list gives IndexOf -1, which also leads to the first step.
            List<FixtureStatus.Progress> listProgress = GetListProgress(StartModee);
            SaveProgress(fix, listProgress[(listProgress.IndexOf(fix.Progres) + 1) % listProgress.Count], true);
        }

        /// <summary>
        /// 取结果超时 (GetResultTimeOut) 时提示并发出 StatusTimeOut, 每次进入该流程只发一次
        /// </summary>
        // GetResultTimeOut is the per-progress time limit of the config that has a judge (JudgeGetResultTimeOut)
        private void CheckTimeOut()
        {
            foreach (FixtureStatus fix in _listFistureStatus)
            {
                FixtureStatus.Progress last;
                // bSent is read before any removal, so it reflects the record left by earlier
                // ticks.
                bool bSent = _dicFixTimeOut.TryGetValue(fix.FixtureID, out last) && last == fix.Progres;
                if (fix.Progres != FixtureStatus.Progress.GetResult)
                {
                    // Leaving GetResult clears the record, so the next stay in GetResult can raise
                    // a new timeout.
                    _dicFixTimeOut.Remove(fix.FixtureID);
                    continue;
                }
                // JudgeGetResultTimeOut is given the time the fixture began GetResult. For
                // example, if ticks 1–4 are within the limit and tick 5 is over it, the event
                // fires on tick 5 and ticks 6 onward are skipped until the progress changes.
                if (bSent || !JudgeGetResultTimeOut(fix, fix.BeginGetResultTime, true))
                {
                    continue;
                }
                _dicFixTimeOut[fix.FixtureID] = fix.Progres;
                if (StatusTimeOut != null)
                {
                    StatusTimeOut(fix, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 按设备刷新各在线工装的 Cell 状态
        /// </summary>
        private void OnTimerCellCheck()
        {
            for (int i = 0; i < _listFistureStatus.Count; i++)
            {
                if (!IsFixOnLine(i))
                {
                    continue;
                }
                FixtureStatus fix = _listFistureStatus[i];
                foreach (int devId in fix.ListDevID)
                {
                    // Each of the fixture's device IDs is cast to ushort for the lookup, and the
                    // device found is passed to SetCellStatus.
                    SetCellStatus(fix, _client.LookForDev(DeviceType, (ushort)devId));
                }
            }
        }

        /// <summary>
        /// 事件通道所在的工装号 (从 1 起); 找不到为 0
        /// </summary>
        private int GetFixIDOfEvent(Network.NetEvent e)
        {
            // The first channel config whose mapped device (GetZwjDevID for fixture i+1), unit and
            // channel all match the event wins.
            for (int i = 0; i < _listFistureStatus.Count; i++)
            {
                foreach (FixtureConfig cfg in _config.GetChlConfig(i))
                {
                    if (GetZwjDevID(i + 1, cfg.DevID) == e.DevID && cfg.UnitID == e.UnitID && cfg.ChlID == e.ChlID)
                    {
                        return i + 1;
                    }
                }
            }
            // Without a channel match, the fixture of the event's device is used, with GetFixID's
            // result taken as zero-based. For example, GetFixID(5) = 2 gives fixture 3, and a
            // DevID of 0 or less gives 0.
            return e.DevID > 0 ? _config.GetFixID(e.DevID) + 1 : 0;
        }

        /// <summary>
        /// 中位机对工装开始命令的应答: Result 为 0 成功
        /// </summary>
        // ON_SVR_Fixture_Start carries the device of the fixture and a result code, 0 = accepted
        private void OnSendResultResp(Network.NetEvent e)
        {
            int nFixID = GetFixIDOfEvent(e);
            bool bOK = e.Result == 0;
            SendTip(nFixID, Leaver.Process, string.Format("Fixture start response: {0} ({1})", bOK ? "OK" : "failed", e.Result));
            // On failure the reported error text is the numeric result code.
            SendStartResult(nFixID, bOK, bOK ? string.Empty : e.Result.ToString());
        }

        /// <summary>
        /// 设备启动成功: 启动中的工装记下该设备已启动 (DicStartFlag); 各设备都已启动时工装进入下一步 (运行),
        /// 否则再进启动流程下发下一台设备
        /// </summary>
        private void OnSendStartSuccess(Network.NetEvent e)
        {
            int nFixID = GetFixIDOfEvent(e);
            SendTip(nFixID, Leaver.Process, string.Format("{0}-{1}-{2} start success", e.DevID, e.UnitID, e.ChlID));
            // A zero or out-of-range nFixID skips the fixture update, but SendStartResult still
            // reports success with that ID.
            if (nFixID >= 1 && nFixID <= _listFistureStatus.Count)
            {
                FixtureStatus fix = _listFistureStatus[nFixID - 1];
                // The event counts only while the fixture is Starting and only for a device
                // already listed in DicStartFlag.
                if (fix.Progres == FixtureStatus.Progress.Starting && fix.DicStartFlag.ContainsKey(e.DevID))
                {
                    fix.DicStartFlag[e.DevID] = true;
                    // For example, with flags {1: true, 2: false} after device 1's success, not
                    // all flags are true, so LastStartTime is reset to MinValue for the Starting
                    // step.
                    if (fix.DicStartFlag.Values.All(b => b))
                    {
                        SaveNextProgress(fix);
                    }
                    else
                    {
                        fix.LastStartTime = DateTime.MinValue;
                    }
                }
            }
            SendStartResult(nFixID, true, string.Empty);
        }

        /// <summary>
        /// 单通道启动失败 (失败/干涉/设备满/超时/生成条码失败): 记为工装错误并通知
        /// </summary>
        private void OnSendStartFailed(Network.NetEvent e)
        {
            int nFixID = GetFixIDOfEvent(e);
            string strErr = string.Format("{0}-{1}-{2} {3}", e.DevID, e.UnitID, e.ChlID, e.MsgType);
            if (nFixID >= 1 && nFixID <= _listFistureStatus.Count)
            {
                // The error is stored in Errorr, so OnTimerWarning also tips it at Warning level
                // on its next tick unless it matches the last recorded error.
                _listFistureStatus[nFixID - 1].Errorr = strErr;
            }
            SendTip(nFixID, Leaver.E, strErr);
            SendStartResult(nFixID, false, strErr);
        }

        /// <summary>
        /// 针床/后门进出到位事件: 提示并通知界面刷新该工装
        /// </summary>
        // The press-bed/back-door events only change what the fixture view shows
        private void OnStartProcress(Network.NetEvent e)
        {
            // Unlike GetFixIDOfEvent, this looks up the fixture by device only, and a DevID of 0
            // or less gives 0.
            int nFixID = e.DevID > 0 ? _config.GetFixID(e.DevID) + 1 : 0;
            SendTip(nFixID, Leaver.Process, e.MsgType.ToString());
            if (nFixID >= 1 && nFixID <= _listFistureStatus.Count && FixStatusChanged != null)
            {
                FixStatusChanged(_listFistureStatus[nFixID - 1], EventArgs.Empty);
            }
        }
    }
}
