/*
 * Drives the scheduled vacuum cycle for fixtures that stay idle, and links the fixtures to the
 * Drarira mass platform, to MES and to MQTT. A polling loop reads per-fixture start and
 * last-vacuum times from the INI file, works out whole days or minutes elapsed, and moves a due
 * fixture into the StopLineVacuum progress with its bStopLineVacuum flag cleared. StopLineVaccum
 * then runs on its own thread for one fixture: it opens high vacuum on the PLC layer, waits,
 * closes it, and logs the cycle to MySQL. Its finally block sets the flag and stores a new
 * last-vacuum time, which lets CheckStopLineVacuum return the fixture to Free. The platform part
 * subscribes to platform trigger events, queues channel stops for a background sender, and runs
 * separate loops that push live channel data and MQTT fixture status.
 */
using Common;
using static Common.SysSet;
using Drarira.Mass.Platform;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 抽真空操作
        //自动抽真空线程入口
        private void RunStopLineAutoVaccum()
        {
            // Runs for the life of the process. Each pass checks every fixture once and then waits
            // through ThreadSleepStopLineAutoVaccum: one hour in day mode, one second in minute
            // mode.
            while (true)
            {
                try
                {
                    if (!_config.bStopLineVaccum)
                    {
                        Thread.Sleep(1000); // 如果没有打开自动抽真空则一直阻塞
                        continue;
                    }
                    // An exception thrown for one fixture leaves the foreach, so the fixtures
                    // after it are not checked until the next pass.
                    foreach (FixtureStatus fix in this._listFistureStatus)
                    {
                        // Only idle fixtures in production mode are scheduled. A fixture already
                        // in StopLineVacuum or Running is skipped until it becomes Free again.
                        if (fix.Progres == FixtureStatus.Progress.Free && fix.Modee == FixtureStatus.Mode.production)
                        {
                            // 获取最后一次自动抽真空的时间  如果当前表示当天第一次启动设备或者换了电脑那么则要重新获取最后一次自动抽真空的时间
                            string strLastTime = ReadIniStr(string.Format("StopLineVaccumTime{0}", fix.FixtureID), "0001.01.01 00:00:00");
                            // The start time is read back from the INI file on every pass, so the
                            // stored value always replaces the in-memory one. The check below
                            // treats a parsed DateTime.MinValue as meaning no start was ever
                            // recorded.
                            fix.StopLineVacuumTime = DateTime.Parse(strLastTime);
                            // int.Parse throws on a non-numeric setting. The catch below then logs
                            // it, and that pass is skipped for every fixture.
                            int stopLineVaccumTime = int.Parse(_config.StopLineVaccumTime);
                            // A zero or negative interval is raised to 1, so a fixture is never
                            // vacuumed on every pass.
                            if (stopLineVaccumTime <= 0)
                            {
                                stopLineVaccumTime = 1;
                            }
                            bool bToVacuum = false; // 默认不用抽真空
                            #region 如果是第一次抽 初始化抽真空时间相关变量
                            // With no recorded start, the current time is written to the INI file
                            // and used as the start. The interval then counts from this first
                            // sighting, so nothing is due on the first pass.
                            if (fix.StopLineVacuumTime == DateTime.MinValue && fix.Progres == FixtureStatus.Progress.Free && fix.Modee == FixtureStatus.Mode.production)
                            {
                                // 如果没有记录上次时间则从此处开始记录时间
                                WriteIni("BTS", string.Format("StopLineVaccumTime{0}", fix.FixtureID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); // 记录启动时间
                                fix.StopLineVacuumTime = DateTime.Now;
                            }
                            // The last-vacuum time is loaded from the INI file only while memory
                            // still holds MinValue. After that, the finally block of
                            // StopLineVaccum keeps it current both in memory and in the file.
                            if (fix.LastStopLineVacuumTime == DateTime.MinValue)
                            {
                                strLastTime = ReadIniStr(string.Format("StopLineLastVaccumTime{0}", fix.FixtureID), "0001.01.01 00:00:00");
                                fix.LastStopLineVacuumTime = DateTime.Parse(strLastTime);
                            }
                            #endregion
                            // Both values are floored whole units. For example, 2 days 23 hours
                            // gives 2, so a 3-day interval is not yet reached.
                            double runVacuumTime = (Math.Floor((DateTime.Now - fix.StopLineVacuumTime).TotalDays)); // 从定时抽真空启动到现在的总时间 以天为计数单位
                            double stopVacuumTime = (Math.Floor((DateTime.Now - fix.LastStopLineVacuumTime).TotalDays)); // 距离上次抽真空的时间 以天为计数单位
                            if (_config.StopLineVaccumTimeIsMinute)
                            {
                                runVacuumTime = (Math.Floor((DateTime.Now - fix.StopLineVacuumTime).TotalMinutes));
                                stopVacuumTime = (Math.Floor((DateTime.Now - fix.LastStopLineVacuumTime).TotalMinutes)); // 为true表示单位为分钟
                            }
                            // The combined test is min(run, stop) >= interval. With an interval of
                            // 3 and a start 5 days ago, a last vacuum 2 days ago gives stop=2, so
                            // nothing runs, while one 4 days ago gives 4 and the fixture is due.
                            // When there was never a vacuum, stop is huge and larger than run, so
                            // run alone decides.
                            if (runVacuumTime >= stopLineVaccumTime)
                            {
                                // 上次抽真空时间和运行至今的时间以较少的时间为准
                                if (stopVacuumTime <= runVacuumTime)
                                {
                                    if (stopVacuumTime >= stopLineVaccumTime)
                                    {
                                        bToVacuum = true;
                                    }
                                }
                                else
                                {
                                    bToVacuum = true;
                                }
                            }
                            if (bToVacuum)
                            {
                                // Cleared before the progress switch, so CheckStopLineVacuum
                                // cannot return the fixture to Free until StopLineVaccum sets the
                                // flag again at the end of a cycle.
                                fix.bStopLineVacuum = false;
                                // Progress is checked again just before the switch. SaveProgress
                                // is then given the new StopLineVacuum state for this fixture.
                                if (fix.Progres == FixtureStatus.Progress.Free && fix.Modee == FixtureStatus.Mode.production)
                                {
                                    SaveProgress(fix, FixtureStatus.Progress.StopLineVacuum, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop carries on, so a bad setting or INI value
                    // does not end the thread.
                    LogFile.LogErr(ex.ToString());
                }
                ThreadSleepStopLineAutoVaccum();
            }
        }
        
        /// <summary>
        /// Waits out the gap between scheduling passes. In day mode it makes 3600 one-second
        /// sleeps, one hour in total. In minute mode it makes a single one-second sleep, and remain
        /// is 0 in both cases.
        /// </summary>
        private void ThreadSleepStopLineAutoVaccum()
        {
            try
            {
                int sleepSec = 3600000; // 1个小时单位为毫秒
                if (_config.StopLineVaccumTimeIsMinute) // 单位为分钟有需要则这样转换
                {
                    sleepSec = 1000; // 1秒钟
                }
                int iSum = 0;
                int oneSec = 1000;
                // For example, 3600000 ms gives count 3600 and remain 0. The waiting happens in
                // one-second slices rather than one long sleep.
                int count = sleepSec / oneSec;
                int remain = sleepSec % oneSec;

                for (int i = 0; i < count; i++)
                {
                    Thread.Sleep(oneSec);
                    iSum += oneSec;
                    int compareTime = 3600000; // 1个小时单位为毫秒
                    if (_config.StopLineVaccumTimeIsMinute) // 单位为分钟有需要则这样转换
                    {
                        compareTime = 1000; // 1秒钟                  
                    }
                    if (iSum > compareTime)
                    {
                        return;
                    }
                }
                if (remain != 0) //余下
                {
                    Thread.Sleep(remain);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("自动抽真空--线程停顿时间异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 线程等待 时间单位为s
        /// </summary>
        /// <param name="sleepSec"></param>
        public static void ThreadSleep(int sleepSec, ref bool bBreak)
        {
            try
            {
                // millisecond is always a multiple of 1000, so remain comes out 0 and the wait is
                // made of whole one-second slices. A sleepSec of zero or less skips the loop and
                // returns at once.
                int millisecond = sleepSec * 1000;
                int iSum = 0;
                int oneSec = 1000;
                int count = millisecond / oneSec;
                int remain = millisecond % oneSec;

                for (int i = 0; i < count; i++)
                {
                    Thread.Sleep(oneSec);
                    iSum += oneSec;
                    // bBreak is read after each slice, so a true value ends the wait within about
                    // one second. With the value left false, the wait runs its full length.
                    if (bBreak || iSum > millisecond)
                    {
                        return;
                    }
                }
                if (remain != 0) //余下
                {
                    Thread.Sleep(remain);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("线程停顿时间异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 自动抽真空主函数
        /// </summary>
        /// <param name="fix"></param>
        private void RunStopLineVaccum(FixtureStatus fix)
        {
            try
            {
                // Refuses to start a second cycle while one is still marked as running for this
                // fixture, and refuses fixtures that are not in production mode.
                if (fix.bStopLineVacuuming || fix.Modee != FixtureStatus.Mode.production)
                {
                    return;
                }
                // Each accepted call gets its own background thread. The cycle blocks for the
                // whole vacuum wait, so it cannot run on the caller's thread.
                Thread thread = new Thread(StopLineVaccum);
                thread.IsBackground = true;
                thread.Start(fix);
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 夹具停顿挤压抽真空
        /// </summary>
        /// <param name="obj"></param>
        private void StopLineVaccum(object obj)
        {
            // The thread start argument is the FixtureStatus passed in by RunStopLineVaccum.
            FixtureStatus fixtureStatus = obj as FixtureStatus;
            // 获取任务触发时间
            DateTime triggerTime = DateTime.Now;
            try
            {
                fixtureStatus.bStopLineVacuuming = true;
                // Fixtures are numbered from 1 and grouped FixCountEachDev per device. With 8 per
                // device, fixture 10 gives device (9/8)+1 = 2 and layer index 9%8 = 1.
                int devId = (fixtureStatus.FixtureID - 1) / Config.FixCountEachDev + 1;
                Device device = this._client.LookForDev(this.DeviceType, (ushort)(byte)devId);
                // Only ICT PLC devices get the vacuum sequence. The finally block still runs on
                // this return: it clears the busy flag and records a new last-vacuum time.
                // It also sets bStopLineVacuum, so the fixture returns to Free.
                if (device == null || device.PlcTypee != Common.Device.PlcType.ICTPlc)
                {
                    return;
                }

                // A non-numeric setting throws here. The catch logs it, and finally still marks
                // the cycle done and stamps a new last-vacuum time.
                int stopLineAutoVaccumTime = int.Parse(this._config.StopLineAutoVaccumTime);

                #region PLC项目启动抽真空任务
                // Zero-based layer within the device. It indexes Plc3PT.ListStatus directly and is
                // sent to the PLC as nLayerID + 1.
                int nLayerID = (fixtureStatus.FixtureID - 1) % Config.FixCountEachDev;
                // 如果此时不在抽真空状态则发送抽真空命令
                if (!device.Plc3PT.ListStatus[nLayerID].Enable(Common.Device.PlcLY3PTItem.type.highVacuum))
                {
                    // The open command is sent only when the layer does not already report high
                    // vacuum. Otherwise only a tip is shown.
                    _client.SendBedCtrl(this.DeviceType, (ushort)(byte)devId, (byte)(nLayerID + 1), Common.PlcStatus.CtrlType.HighVacuum, true);
                    SendTip(fixtureStatus.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.autoVacuumScheduledTask, Common.Resource.Resource.openHighVacuum));
                }
                else
                {
                    SendTip(fixtureStatus.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.autoVacuumScheduledTask, Common.Resource.Resource.highVacuumAlreadyOpen));
                }

                #endregion
                // 时间单位与时间比较   用统一的时间先记下来时间点
                var openHighTime = DateTime.Now;

                SendTip(fixtureStatus.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.autoVacuumScheduledTask, string.Format(Common.Resource.Resource2.waitTime, stopLineAutoVaccumTime, "min")));
                // Nothing changes this flag, so ThreadSleep below always waits its full length.
                bool bItemp = false;

                // The configured value, taken as minutes, goes through SystemUnit to the Second
                // unit to give the seconds count that ThreadSleep expects.
                ThreadSleep((int)Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue((float)stopLineAutoVaccumTime, Unit.UnitIndex.Minute), Unit.UnitIndex.Second), ref bItemp);
                SendTip(fixtureStatus.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.autoVacuumScheduledTask, string.Format(Common.Resource.Resource2.waitTimeFinish, stopLineAutoVaccumTime, "min")));
                #region PLC项目停止抽真空
                 // 此时如果正处于抽真空状态则发送命令让其退出抽真空状态,如果不在抽真空状态则不要做什么
                if (device.Plc3PT.ListStatus[nLayerID].Enable(Common.Device.PlcLY3PTItem.type.highVacuum))
                {
                    // The close command is sent only if the layer still reports high vacuum after
                    // the wait, using the same device and 1-based layer as the open.
                    _client.SendBedCtrl(this.DeviceType, (ushort)(byte)devId, (byte)(nLayerID + 1), Common.PlcStatus.CtrlType.HighVacuum, false);
                    SendTip(fixtureStatus.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.autoVacuumScheduledTask, Common.Resource.Resource.closeHighVacuum));
                }
                else
                {
                    SendTip(fixtureStatus.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.autoVacuumScheduledTask, Common.Resource.Resource.highVacuumAlreadyClose));
                }
                #endregion
                // The trigger, open and close times go into the log row, giving the time between
                // the request and the actual PLC commands.
                var closeHighTime = DateTime.Now;
                // Set on a completed open-wait-close sequence, and again by the finally block in
                // every case. CheckStopLineVacuum uses it to return the fixture to Free.
                fixtureStatus.bStopLineVacuum = true;

                // Combines the device type and device number into the dev_uid value stored in
                // log_onekey_vacuum.
                uint devuid = Common.ValueValidate.MakeDevUid((byte)this.DeviceType, devId);
                // Logged as automatic (bAuto true), which LogOneKeyVacuum stores as trigger_mode
                // 0.
                LogOneKeyVacuum(this._client, devuid, nLayerID + 1, triggerTime, openHighTime, closeHighTime, stopLineAutoVaccumTime, true);

                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
            finally
            {
                // Runs on success, on the early return and after an exception. The busy flag is
                // always cleared, and the fixture is always treated as vacuumed now, so a failed
                // cycle also waits a full interval before the next one.
                fixtureStatus.bStopLineVacuuming = false;
                fixtureStatus.bStopLineVacuum = true;
                fixtureStatus.LastStopLineVacuumTime = DateTime.Now;
                // Persists the time so that after a restart the scheduler reloads it while memory
                // still holds MinValue.
                WriteIni("BTS", string.Format("StopLineLastVaccumTime{0}", fixtureStatus.FixtureID), fixtureStatus.LastStopLineVacuumTime.ToString("yyyy-MM-dd HH:mm:ss")); // 记录定时抽真空时的时间让其可以判断出来下次抽真空时的时间
            }
        }

        /// <summary>
        /// 检查自动抽真空是否完成
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="cnd"></param>
        /// <param name="bChanged"></param>
        /// <returns></returns>
        private bool CheckStopLineVacuum(FixtureStatus fix, ProgressCnd cnd, ref bool bChanged)
        {
            // Succeeds only when the fixture is in StopLineVacuum and the cycle has set
            // bStopLineVacuum. It saves Free and reports the change through bChanged.
            if (fix.Progres == FixtureStatus.Progress.StopLineVacuum && fix.bStopLineVacuum)
            {
                SaveProgress(fix,
                               FixtureStatus.Progress.Free,
                               true);
                bChanged = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 一键抽真空日志
        /// </summary>
        /// <param name="client"></param>
        /// <param name="devuid"></param>
        /// <param name="layerID"></param>
        /// <param name="triggerTime"></param>
        /// <param name="openHighTime"></param>
        /// <param name="closeHighTime"></param>
        /// <param name="delayTime"></param>
        /// <param name="bAuto">true 表示自动 false 表示手动</param>
        public static void LogOneKeyVacuum(Network.Client client, uint devuid, int layerID, DateTime triggerTime, DateTime openHighTime, DateTime closeHighTime, int delayTime, bool bAuto)
        {
            try
            {
                // Without a client there is no server address to write to, so the log entry is
                // dropped quietly.
                if (client == null)
                {
                    return;
                }
                // The table is created on demand with CREATE TABLE IF NOT EXISTS before every
                // insert. If that statement fails, nothing is inserted.
                if (!CreateOneKeyVaccumLogTable(client))
                {
                    return;
                }

                // Only 0 or 1 is produced here. Mode 2 is written by LogOneKeyVacuumParam.
                int trigger_mode = (!bAuto ? 1 : 0); // 0:自动 1：手动 2：参数修改
                // user_name is NOT NULL in the table, so a missing user becomes an empty string
                // rather than NULL.
                string user_name = EscapeSqlValue(client != null ? client.CurrUserName : string.Empty);
                string strTriggerTime = triggerTime.ToString("yyyy-MM-dd HH:mm:ss");
                string strOpenHighTime = openHighTime.ToString("yyyy-MM-dd HH:mm:ss");
                string strCloseHighTime = closeHighTime.ToString("yyyy-MM-dd HH:mm:ss");

                // Numeric values go into the statement unquoted. The text and time values are
                // quoted and, for the user name, escaped by EscapeSqlValue.
                string strSql = string.Format(@"INSERT INTO `log_onekey_vacuum` (dev_uid,layer_id,trigger_time,trigger_mode,user_name,open_high_time,close_high_time,delay_time) values 
                        ({0},{1},'{2}',{3},'{4}','{5}','{6}',{7})",
                        devuid, layerID, strTriggerTime, trigger_mode, user_name, strOpenHighTime, strCloseHighTime, delayTime);
                MySqlHelper.ExecuteNonQuery(client.SvrIP, strSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public static void LogOneKeyVacuumParam(Network.Client client, DateTime triggerTime, string paramName, string oldValue, string newValue)
        {
            try
            {
                if (client == null)
                {
                    return;
                }
                // Uses the same table as the vacuum cycles. The dev_uid, layer and time columns
                // are left out here, so they stay NULL for parameter rows.
                if (!CreateOneKeyVaccumLogTable(client))
                {
                    return;
                }
                string user_name = EscapeSqlValue(client != null ? client.CurrUserName : string.Empty);
                string strTriggerTime = triggerTime.ToString("yyyy-MM-dd HH:mm:ss");
                int trigger_mode = 2;//0:自动 1：手动 2：参数修改

                // Parameter name and both values are escaped individually, because they are free
                // text supplied by the caller.
                string strSql = string.Format(@"INSERT INTO `log_onekey_vacuum` (trigger_time,trigger_mode,user_name,param_name,param_old_value,param_new_value) values 
                        ('{0}',{1},'{2}','{3}','{4}','{5}')",
                        strTriggerTime, trigger_mode, user_name, EscapeSqlValue(paramName), EscapeSqlValue(oldValue), EscapeSqlValue(newValue));
                MySqlHelper.ExecuteNonQuery(client.SvrIP, strSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string, so the quoted column gets '' instead of the text null.
            if (value == null)
            {
                return string.Empty;
            }
            // Backslashes are doubled first, then single quotes. For example, a\'b becomes a\\''b,
            // so each quote is written as a doubled quote inside the quoted literal.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private static bool CreateOneKeyVaccumLogTable(Network.Client client)
        {
            try
            {
                // Holds both kinds of row. Vacuum cycles fill the device, layer and time columns,
                // and parameter changes fill the param_* columns. Both kinds share trigger_time,
                // trigger_mode and user_name.
                string strSql1 = (@"CREATE TABLE IF NOT EXISTS `log_onekey_vacuum` (
                          `dev_uid` int(10) COMMENT '设备号',
                          `layer_id` int COMMENT '层号',
                          `trigger_time` datetime NOT NULL COMMENT '触发时间',
                          `trigger_mode` tinyint(3) NOT NULL COMMENT '触发方式  0:自动 1：手动 2：参数修改',
                          `user_name` varchar(255) NOT NULL COMMENT '用户名',
                          `open_high_time` datetime  COMMENT '打开高真空时间',
                          `close_high_time` datetime  COMMENT '关闭高真空时间',
                          `delay_time` int COMMENT '延时时间s',
                          `param_name` varchar(255) COMMENT '参数名',
                          `param_old_value` varchar(255) COMMENT '参数原始值',
                          `param_new_value` varchar(255) COMMENT '参数修改值',
                          INDEX `layer_id`(`layer_id`),
                          INDEX `trigger_time`(`trigger_time`)
                        )"
                        );
                // The charset suffix depends on the server version reported by the client: utf8 at
                // or above 2048, latin1 below.
                if ((int)client.SvrVersion >= 2048)
                {
                    strSql1 = strSql1 + " ENGINE=InnoDB DEFAULT CHARSET=utf8";
                }
                else
                {
                    strSql1 = strSql1 + " ENGINE=InnoDB DEFAULT CHARSET=latin1";
                }
                // Only a -1 result is treated as failure. An exception is caught below and also
                // returns false.
                if (MySqlHelper.ExecuteNonQuery(client.SvrIP, strSql1) == -1)
                {
                    LogFile.LogErr("创建表log_onekey_vacuum失败");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion


        #region 平台相关
        /// <summary>
        /// 1.初始化
        /// </summary>
        public void InitDrariraMassPlatform()
        {
            // Runs only for LY3Pt projects with the platform option enabled. Otherwise nothing is
            // set up and PlatformEvent is never subscribed.
            try
            {
                // 如果不是组件项目或者是采集通讯向上位机直接发送，则不用平台相关的东西
                if (!SystemSet.IsLY3PtProj(StartModee) || !_config.bPlatForm)
                {
                    return;
                }
                DrariraLog fcslog = new DrariraLog(this);
                string ex = string.Empty;
                this.SendTip(1, Common.Log.Leaver.PC, Common.Resource.Resource.CatlCellCheckTip1);
                // The code treats ex equal to "0" as success. Any other text counts as failure,
                // and only the tip shown differs.
                DrariraMassPlatform.Init(fcslog, out ex); // 平台初始化 ex 初始化不成功时返回错误信息
                if (ex != "0")
                {
                    this.SendTip(1, Common.Log.Leaver.CabinetPCMes, Common.Resource.Resource.CatlCellCheckTip2);
                }
                else
                {
                    this.SendTip(1, Common.Log.Leaver.CabinetPCMes, Common.Resource.Resource.CatlCellCheckTip3);
                }
                // Start is attempted even if Init reported a failure. Its result only decides
                // which tip is shown.
                DrariraMassPlatform.Start(out ex);//建立连接
                if (ex != "0")
                {
                    this.SendTip(1, Common.Log.Leaver.CabinetPCMes, Common.Resource.Resource.CatlCellCheckTip4);
                }
                else
                {
                    this.SendTip(1, Common.Log.Leaver.CabinetPCMes, Common.Resource.Resource.CatlCellCheckTip5);
                }
                // The handler is attached after Init and Start whatever their results. Platform
                // triggers reach PlatformEvent only after this line.
                DrariraMassPlatform.OnMassTriggerEvent += PlatformEvent;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitDrariraMassPlatform()" + ex.ToString());
            }
        }
        /// <summary>
        /// MES系统命令触发事件处理入口函数
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="mass"></param>
        
        public void PlatformEvent(object obj, MassTriggerEvent mass)
        {
            try
            {
                // When interface printing is on, the full incoming event is logged as JSON before
                // it is handled.
                if (_config.IsPrintInterfaInfo)
                {
                    string strInfo = JsonConvert.SerializeObject(mass);
                    LogFile.LogHit("回调函数收到数据:" + strInfo);
                }

                System.Int32 nFixID = 0;
                bool bFisthOne = false;
                ushort chlID = 0;
                AssembleInfo assembleinfo = new AssembleInfo();
                // The event's row, column and tier are copied into an AssembleInfo so the fixture
                // can be found by its FTS location.
                assembleinfo.row = mass.Row.ToString();
                assembleinfo.column = mass.Col;
                assembleinfo.layer = mass.Tier;
                chlID = mass.Channel;
                #region 解析夹具
                this.FindFixByFTSLocation(assembleinfo, out nFixID, out bFisthOne);
                List<FixtureConfig> _chlconfig = _config.GetChlConfig(nFixID - 1);
                // No channel configuration for the resolved fixture means the location is not
                // mapped here, so the whole event is ignored.
                if (_chlconfig == null || _chlconfig.Count < 1)
                {
                    return;
                }
                // nFixID is 1-based, hence the minus one for list indexes.
                FixtureStatus _fixtureStatus = _listFistureStatus[nFixID - 1];
                ushort sendDevId = this.GetZwjDevID(nFixID, _chlconfig[0].DevID);
                Device dev = this._client.LookForDev(this.DeviceType, sendDevId);
                if (dev == null)
                {
                    return;
                }
                // The platform channel number is 1-based, while LookForChannel takes a 0-based
                // index.
                Channel chl = LookForChannel(_fixtureStatus.FixtureID, chlID - 1);
                #endregion

                // Each code in the event is handled in order, so one event can, for example, both
                // stop a channel and lock it in MES. Codes not listed in the switch are ignored.
                foreach (int commandID in mass.EventCodes)
                {
                    switch ((EventCode)commandID)
                    {
                        // Pause and Stop are handled the same way: the channel is queued for the
                        // stop thread and is not stopped on this call.
                        case EventCode.Pause:
                        case EventCode.Stop:
                            #region 阻塞
                            {
                                this.StopChl(chl);
                            }
                            #endregion
                            break;
                        // Fixture-level pause or stop switches the fixture's cell status to
                        // Maintain rather than sending channel commands.
                        case EventCode.FixPause:
                        case EventCode.FixStop:
                            #region 设备切换到维护模式
                            {
                                RefreshCellStatus(_fixtureStatus, FixtureStatus.CellStatus.Maintain);
                            }
                            #endregion
                            break;
                        case EventCode.OpenBeb:
                            #region 开仓
                            {
                                OpenBed(_fixtureStatus, dev);
                            }
                            #endregion
                            break;
                        case EventCode.MesLockChl:
                            #region mes系统锁定通道
                            {
                                this.SendMesLock(_fixtureStatus, chl, mass);
                            }
                            #endregion
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PlatformEvent()" + ex.ToString());
            }
        }
        /// <summary>
        /// 4.通道阻塞(暂停)
        /// </summary>
        /// <param name="chl"></param>
        private void StopChl(Channel chl)
        {
            // Adding under _lockStopChl lets this call run alongside RunStopChl, which drains the
            // list under the same lock.
            lock (_lockStopChl)
            {
                listStopChl.Add(chl);
            }
            // One consumer thread serves the queue. It is created on first use and again only if
            // the earlier one is no longer alive.
            if (threadStopChl == null || !threadStopChl.IsAlive)
            {
                threadStopChl = new System.Threading.Thread(RunStopChl);
                threadStopChl.IsBackground = true;
                threadStopChl.Start();
            }
        }

        /// <summary>
        /// 阻塞线程
        /// </summary>
        private void RunStopChl()
        {
            // Channels are moved into this local list so the shared list is held under the lock
            // only for the copy and clear.
            List<Channel> listChltemp = new List<Channel>();
            while (true)
            {
                if (listStopChl != null && listStopChl.Count > 0)
                {
                    lock (_lockStopChl)
                    {
                        listChltemp.AddRange(listStopChl);
                        listStopChl.Clear();
                    }
                }
                if (listChltemp != null && listChltemp.Count > 0)
                {
                    // All channels queued within about one second go out in one SendStop call, and
                    // the action log records the same list.
                    _client.SendStop(listChltemp, this._sysConfig.sysSet.AllowStopWhenPause);
                    LogAction.WriteLine(LogAction.LogType.LogAction_BtsService_MesStop, _client.UserInfo.UserStr, " ", listChltemp);
                    listChltemp.Clear();
                }
                // Polls once per second. The loop has no exit, so the thread lives as long as the
                // process.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 开启数据上传平台线程
        /// </summary>
        private void RunSendDataToPlatForm()
        {
            if (!_config.bPlatForm)
            {
                return;
            }
            // Starts at most one publishing thread. A new one is created only if none exists or
            // the earlier one has ended.
            if (threadSendDataChl == null || !threadSendDataChl.IsAlive)
            {
                threadSendDataChl = new System.Threading.Thread(SendDataToPlatform);
                threadSendDataChl.IsBackground = true;
                threadSendDataChl.Start();
            }
        }

        //组件实时数据推送线程          
        private void SendDataToPlatform()
        {
            // The try wraps the whole loop, so any exception logs once and ends the thread. A
            // later call to RunSendDataToPlatForm can then start a new one.
            try
            {
                // The push interval is read once, in seconds. A changed setting takes effect only
                // when a new thread starts.
                int nTime = int.Parse(_config.StrUpdataTime);//读取设置的组件数据推送时间
                while (true)
                {
                    List<DrariraRealTimeData> listDrariraReal = new List<DrariraRealTimeData>();
                    // Each pass rebuilds the whole list. A fixture must be online, not just come
                    // online, in the Running state, and have both tray locations configured.
                    for (int i = 0; i < _config.TotalFixCount; i++)
                    {
                        if (this.IsFixOnLine(i))
                        {
                            FixtureStatus fix = _listFistureStatus[i];
                            if (CheckJustOnline(fix, true))
                            {
                                continue;
                            }
                            if (fix.Progres != FixtureStatus.Progress.Running)
                            {
                                continue;
                            }
                            FTSLocationList locatList = new FTSLocationList();
                            if (_config.DictFTSFixLocatList.ContainsKey(fix.FixtureID))
                            {
                                locatList = Config.DictFTSFixLocatList[fix.FixtureID];
                                if (locatList == null || locatList.locLeft == null || locatList.locRight == null)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                            List<Channel> listchltemp = GetFixChl(fix);
                            foreach (Channel chl in listchltemp)
                            {
                                // Channels with zero test time are skipped, except during a
                                // CheckCellVolt step.
                                if (chl.TestTime==0 && chl.StepType != StepType.type.CheckCellVolt)
                                {
                                    continue;
                                }
                                DrariraRealTimeData real = new DrariraRealTimeData();
                                FTSLocationInfo location = new FTSLocationInfo();
                                // Channel indexes 0 to 15 report under the left tray location and
                                // the rest under the right. Example: index 17 uses locRight.
                                if (chl.Index < 16)
                                {
                                    location = locatList.locLeft;//左托盘
                                }
                                else
                                {
                                    location = locatList.locRight;//右托盘
                                }
                                // The raw current is divided by the scale for the channel's
                                // present range before unit conversion, so the value does not
                                // depend on the range in use.
                                double scale = Common.Unit.GetCurrScale(this.GetCurrRange(chl), ((Common.ChlBase)chl).DevType);

                                double current = Common.SystemUnit.ToDisplayValue((double)chl.Curr / scale, Unit.UnitIndex.UI_A);

                                // The row is stored as text in the location and parsed here. A
                                // non-numeric row throws and ends the thread through the outer
                                // catch.
                                real.Row = ushort.Parse(location.row);
                                real.Col = (ushort)location.column;
                                real.Tier = (ushort)location.layer;
                                // The platform numbers channels from 1, so index 0 is sent as
                                // channel 1. This mirrors the minus one in PlatformEvent.
                                real.Channel = (ushort)(chl.Index + 1);
                                real.StepNo = (ushort)(chl.StepID);
                                real.BatteryVolt = (int)Common.SystemUnit.ToDisplayValue(chl.Volt, Unit.UnitIndex.UI_V);
                                real.Current = (int)Common.SystemUnit.ToDisplayValue((double)chl.Curr / scale, Unit.UnitIndex.UI_A);
                                real.Capacity = (int)Common.SystemUnit.ToDisplayValue(chl.Cap, Unit.UnitIndex.UI_Ah);
                                real.StepTime = (int)Common.SystemUnit.ToDisplayValue((float)chl.TestTime, Unit.UnitIndex.Second);
                                real.Energy = (int)Common.SystemUnit.ToDisplayValue(chl.Eng, Unit.UnitIndex.UI_Wh);
                                real.Power = (int)Common.SystemUnit.ToDisplayValue(chl.Pow, Unit.UnitIndex.UI_W);

                                // Port voltage and temperature come from the first auxiliary
                                // channel only, so every channel sent needs at least one entry in
                                // ListAuxChl.
                                real.PortVolt = (int)Common.SystemUnit.ToDisplayValue(chl.ListAuxChl[0].VoltF, Unit.UnitIndex.UI_V);//开路电压
                                real.Temperature = (int)Common.SystemUnit.ToDisplayValue((float)chl.ListAuxChl[0].Temp, Unit.UnitIndex.UI_Temp);                                 
                                // Each record is stamped with the send time in ticks, not the time
                                // the channel was sampled.
                                real.Tick = DateTime.Now.Ticks;
                                real.Status = GetStepTypeC(chl.StepType);
                                listDrariraReal.Add(real);
                            }
                        }
                    }
                    if (listDrariraReal != null && listDrariraReal.Count > 0)
                    {
                        if (_config.IsPrintInterfaInfo)
                        {
                            string strInfo = JsonConvert.SerializeObject(listDrariraReal);
                            LogFile.LogHit("上抛参数为:" + strInfo);
                        }
                        // In debug mode the data is still built and can be logged, but it is not
                        // published.
                        if (!_config.DebugMode)
                        {
                            DrariraMassPlatform.Publish(listDrariraReal);
                        }
                    }
                    // Sleeps nTime seconds between passes. For example, a setting of 5 gives a
                    // 5000 ms pause.
                    Thread.Sleep(nTime * 1000);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendDataToPlatform()" + ex.ToString());
            }
        }
        /// <summary>
        /// 阶段类型转换
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private ushort GetStepTypeC(StepType.type t)
        {
            // Step types not listed below keep undefine. The enum value is returned as a ushort
            // for the platform's Status field.
            StepTypeCatl cT = StepTypeCatl.undefine;
            switch (t)
            {
                case StepType.type.Contactor:
                    {
                        cT = StepTypeCatl.rest;
                    }
                    break;
                case StepType.type.CCCharge:
                    {
                        cT = StepTypeCatl.cc_chg;
                    }
                    break;
                case StepType.type.CCDisCharge:
                    {
                        cT = StepTypeCatl.cc_dchg;
                    }
                    break;
                case StepType.type.CVCharge:
                    {
                        cT = StepTypeCatl.cv_chg;
                    }
                    break;
                case StepType.type.CCCVCharge:
                    {
                        cT = StepTypeCatl.cccv_chg;
                    }
                    break;
                case StepType.type.CVDisCharge:
                    {
                        cT = StepTypeCatl.cv_dchg;
                    }
                    break;
                // CVBulkCharge and TemperatureControl share one platform code.
                case StepType.type.CVBulkCharge:
                case StepType.type.TemperatureControl:
                    {
                        cT = StepTypeCatl.cccv_dchg;
                    }
                    break;
                case StepType.type.CheckCellVolt:
                    {
                        cT = StepTypeCatl.end;
                    }
                    break;
            }
            return (ushort)cT;
        }
      
        /// <summary>
        /// FCS从当前设备所属区域的Mes系统获取此设备的相关参数
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strChlNo"></param>
        /// <param name="fixtureConfig"></param>
        private void GetDataFromPlatForm(FixtureStatus fix, string strChlNo, FixtureConfig fixtureConfig)
        {
            try
            {
                // Does nothing when the platform option is off, so fix.DictPlatForm is left
                // unchanged.
                if (!_config.bPlatForm)
                {
                    return;
                }
                string strEx = string.Empty;
                FTSLocationList locatList = new FTSLocationList();
                FTSLocationInfo location = new FTSLocationInfo();
                // Without a location entry, locatList keeps its new default trays; fixtureConfig.Index
                // chooses the tray the same way as for live data: below 16 left, otherwise right.
                if (_config.DictFTSFixLocatList.ContainsKey(fix.FixtureID))
                {
                    locatList = Config.DictFTSFixLocatList[fix.FixtureID];
                    if (locatList == null || locatList.locLeft == null || locatList.locRight == null)
                    {
                        return;
                    }
                }
                if (fixtureConfig.Index < 16)
                {
                    location = locatList.locLeft;//左托盘
                }
                else
                {
                    location = locatList.locRight;//右托盘
                }
                // Row and channel are parsed from text. A parse failure throws and is reported as
                // a tip by the catch below.
                ushort row = ushort.Parse(location.row);
                ushort col = (ushort)location.column;
                ushort tier = (ushort)location.layer;
                ushort channel = ushort.Parse(strChlNo);
                List<MassParametricData> listMassData = new List<MassParametricData>();

                // Debug mode skips the platform call: it stores one fixed key/value entry and sets
                // strEx to "0" so the success branch runs.
                if (_config.DebugMode)
                {
                    MassParametricData massData = new MassParametricData();
                    massData.Key = "key";
                    massData.Value = "TestValue";
                    listMassData.Add(massData);
                    strEx = "0";
                }
                else
                {
                    listMassData = (List<MassParametricData>)DrariraMassPlatform.GetMassDatas(row, col, tier, channel, out strEx);//动态参数信息
                }

                // Only strEx equal to "0" counts as success. Otherwise the returned text is shown
                // as the tip, and earlier data for the channel is kept.
                if (strEx != "0")
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.CabinetPCMes, strEx);//调用平台接口动态获取参数失败
                }
                else
                {
                    // Replaces whatever was stored for this channel number with the latest
                    // parameter list.
                    fix.DictPlatForm[strChlNo] = listMassData;
                }
            }
            catch (Exception ex)
            {
                this.SendTip(fix.FixtureID, Common.Log.Leaver.CabinetPCMes, "GetDataFromPlatForm()" + ex.ToString());
            }
        }

        /// <summary>
        /// MES系统强制锁定通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="mass"></param>
        private void SendMesLock(FixtureStatus fix, Channel chl, MassTriggerEvent mass)
        {
            try
            {
                string strResourceId = string.Empty;
                int nDev = 0;
                // Each lookup below must succeed before the request is built. A failure stores the
                // message in fix.Errorr, shows it as a tip, and sends nothing.
                if (!this.GetResource_ToFixID(fix.FixtureID, ref strResourceId, ref nDev))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.leakrateResourceEmpty, nDev);
                    SendTip(fix.FixtureID, Common.Log.Leaver.CabinetPCMes, fix.Errorr);
                    return;
                }
                string strsite = "";
                string strUrl = "";
                if (!GetSite(fix, _config, out strsite))
                {
                    fix.Errorr = Common.Resource.Resource.mesConfigFailed;
                    SendTip(fix.FixtureID, Common.Log.Leaver.CabinetPCMes, fix.Errorr);
                    return;
                }
                //查询Url
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.resourceChannelState, out strUrl))
                {
                    // Reached when no URL is configured for the resourceChannelState interface.
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Common.Log.Leaver.CabinetPCMes, fix.Errorr);
                    return;
                }

                WebReference_ChannelState.ResourceChannelStateServiceService loader = new WebReference_ChannelState.ResourceChannelStateServiceService();
                WebReference_ChannelState.resourceChannelStateService mes = new WebReference_ChannelState.resourceChannelStateService();
                WebReference_ChannelState.resourceChannelStateRequest reques = new WebReference_ChannelState.resourceChannelStateRequest();
                WebReference_ChannelState.resourceChannelStateServiceResponse resurst = new WebReference_ChannelState.resourceChannelStateServiceResponse();

                List<WebReference_ChannelState.resourceChannelStateChannelArrayData> listChannelState = new List<WebReference_ChannelState.resourceChannelStateChannelArrayData>();
                WebReference_ChannelState.resourceChannelStateChannelArrayData channelArrayData = new WebReference_ChannelState.resourceChannelStateChannelArrayData();

                // The SOAP client uses the looked-up URL, a timeout parsed from the MES settings,
                // and the MES user name and password, sent with pre-authentication.
                loader.Url = strUrl;
                loader.Timeout = int.Parse(_config.MesTimeout);
                loader.Credentials = new System.Net.NetworkCredential(_config.MesUserName, _config.MesPasswd);
                loader.PreAuthenticate = true;

                // One entry is sent per call, always with tier "1". The channel is the 0-based
                // index zero-padded to two digits, for example 5 gives "05".
                channelArrayData.tier = "1";
                channelArrayData.channel = chl.Index.ToString("00");
                channelArrayData.status = _config.StrMesChlLockStatus;
                channelArrayData.causeCode = _config.StrMesChlLockCode;
                channelArrayData.description = string.Format("组件功能锁定通道:{0}", mass.ExpressionName);
                listChannelState.Add(channelArrayData);

                string strTemp = string.Format("tier:{0},channel:{1},status:{2},causeCode:{3},description{4}", channelArrayData.tier, channelArrayData.channel, channelArrayData.status, channelArrayData.causeCode, channelArrayData.description);
                // The request is logged before sending, with the password passed through
                // MesPasswdEncryptedString rather than written as is.
                string strSendInfo = string.Format(Common.Resource.ResourceN.catlCellCheckInterfaceCallTip1, strsite, _config.MesUserName, MesPasswdEncryptedString(_config.MesPasswd), strResourceId, _config.MesOperation, _config.MesOperVersion, strTemp, strUrl);
                this.LogMESHit(fix.FixtureID, Common.Log.Leaver.PC, SystemSet.InterfaceType.catlCellCheck, strSendInfo);
                if (reques != null)
                {
                    reques.user = _config.MesUserName;
                    reques.site = strsite;
                    reques.resource = strResourceId;
                    reques.channelArray = listChannelState.ToArray();
                }
                mes.Request = reques;//网络请求
                // In debug mode no network call is made, and an empty response object stands in
                // for the service reply.
                if (_config.DebugMode)
                {
                    resurst.@return = new WebReference_ChannelState.resourceChannelStateResponse();
                }
                else
                {
                    resurst = loader.resourceChannelStateService(mes);//网络响应
                }
                // Code 0 is logged at PC level. Any other code is logged with the service message
                // at CabinetPCMes level.
                if (resurst.@return.code == 0)
                {
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.PC, SystemSet.InterfaceType.catlCellCheck, string.Format(string.Format(Common.Resource.Resource1.catlCellCheckInterfaceCallTip2, resurst.@return.code)));
                }
                else
                {
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.CabinetPCMes, SystemSet.InterfaceType.catlCellCheck, string.Format(string.Format(Common.Resource.Resource2.catlCellCheckInterfaceCallTip2, resurst.@return.code, resurst.@return.message)));
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.CabinetPCMes, "SendMesLock" + ex.ToString());
            }
        }

        private void MqttUploadThread()
        {
            // The MQTT helper is rebuilt on every call, while the upload thread below is started
            // only if none is alive.
            ReCreateMqttHelper();
            if (_theadUploadMqtt == null || !_theadUploadMqtt.IsAlive)
            {
                _theadUploadMqtt = new System.Threading.Thread(RunTheadMqttUploadStatus);
                _theadUploadMqtt.IsBackground = true;
                _theadUploadMqtt.Start();
            }
        }

        private void RunTheadMqttUploadStatus()
        {
            try
            {
                while (true)
                {
                    // The IsMqtt switch is checked on every pass, so turning it off pauses uploads
                    // without ending the thread.
                    if (_config.IsMqtt)
                    {
                        List<MqttUploadFixStatus> mqttListall = new List<MqttUploadFixStatus>();
                        // The loop stops at whichever is smaller: the configured fixture count or
                        // the number of fixture status entries.
                        for (int i = 0; i < _config.TotalFixCount; i++)
                        {
                            if (i >= _listFistureStatus.Count)
                            {
                                break;
                            }
                            FixtureStatus _fixtureStatus = _listFistureStatus[i];
                            List<MqttFixStatus> fixtureStatuslist;
                            string resourceID;
                            GetMqttFixStatus(_fixtureStatus, out fixtureStatuslist, out resourceID);
                            // Fixtures that report the same resource ID are merged into one upload
                            // entry. For example, fixtures 1 and 2 on resource R1 give one
                            // device_code R1 with both status lists.
                            MqttUploadFixStatus mqttUploadFixStatus = mqttListall.FirstOrDefault(p => p.device_code == resourceID);
                            if (mqttUploadFixStatus == null)
                            {
                                mqttUploadFixStatus = new MqttUploadFixStatus();
                                mqttUploadFixStatus.device_code = resourceID;
                            }
                            if (mqttUploadFixStatus.device_status_data == null)
                            {
                                mqttUploadFixStatus.device_status_data = new List<MqttFixStatus>();
                            }
                            mqttUploadFixStatus.device_status_data.AddRange(fixtureStatuslist);
                            // A found entry is already in the list, so only newly created entries
                            // are added. This keeps one entry per device code.
                            if (!mqttListall.Contains(mqttUploadFixStatus))
                            {
                                mqttListall.Add(mqttUploadFixStatus);
                            }
                        }
                        // The whole grouped snapshot is sent in one call each pass.
                        MqttUploadStatus(mqttListall);
                    }
                    // Builds and uploads a snapshot every two seconds.
                    Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                // The try wraps the whole loop, so an exception is logged once and ends the
                // thread. MqttUploadThread can then start a new one.
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
    }
}
