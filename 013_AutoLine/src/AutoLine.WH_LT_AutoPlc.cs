/*
 * Drives a Siemens S7 PLC link for a set of fixtures. It builds a per-cell address table, polls
 * each fixture's emergency stop, request, testing and finish bits, and writes back testing,
 * finish, result and device-offline flags. Three background loops share one siemensS7Plc
 * connection. The signal loop reconnects while PlcHeartStop is set or the last open failed, the
 * heartbeat loop sets and clears PlcHeartStop under _heartLocker, and the device-status loop
 * reports each fixture's device state. Polled values pass through a shared dictionary into each
 * fixture's DicPlcStatus, and PLC barcode and UID strings become the fixture's ListBarcode.
 */
using System;
using System.Collections.Generic;
using Common;
using static Common.Log;
using Network;
using System.Text.RegularExpressions;
using System.Threading;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Fills FixWH_LT_AutoAddrDic with one address array per signal, 22 entries each, where
        /// index n holds cell n's address. Each cell's block starts at cellNo *
        /// FTSOutputTraySuccess in the same data block, and each signal adds a fixed byte offset
        /// inside that block. For example, cell 3's Testing bit is bit 0 of byte 180 + 3 *
        /// FTSOutputTraySuccess. Calling the method again replaces the arrays rather than appending
        /// to them.
        /// </summary>
        void WH_LT_AutoInitAddress()
        {
            // Data block number shared by every address below; changing it moves all signals at
            // once.
            int dbStart = 1641;

            //院内双20相机标识1
            List<string> Addrs1 = new List<string>();
            //院内双20相机标识2
            List<string> Addrs2 = new List<string>();
            //院内单20相机标识1
            List<string> sigAddrs1 = new List<string>();
            //院内单20相机标识2
            List<string> sigAddrs2 = new List<string>();
            //内部追溯码
            List<string> ADDRs1 = new List<string>();
            //内部追溯码2
            List<string> ADDRs2 = new List<string>();
            //急停地址;
            List<string> _WH_Addrs3 = new List<string>();
            //请求
            List<string> _WH_Addrs4 = new List<string>();
            //心跳
            List<string> _WH_Addrs5 = new List<string>();
            //正在测试
            List<string> _WH_Addrs6 = new List<string>();
            //正在完成
            List<string> _WH_Addrs7 = new List<string>();
            //测试结果1
            List<string> _WH_Addrs8 = new List<string>();
            //测试结果2
            List<string> _WH_Addrs9 = new List<string>();
            //异常脱机
            List<string> _WH_Addrs10 = new List<string>();

            // Cells 0 to 21 give 22 entries per array; a cell index above 21 has no entry in any
            // of them.
            for (int cellNo = 0; cellNo < 22; cellNo++)
            {
                //院内双20相机标识1
                Addrs1.Add(string.Format("DB{0}.STRING{1}.32", dbStart, cellNo * FTSOutputTraySuccess));
                //院内双20相机标识2
                Addrs2.Add(string.Format("DB{0}.STRING{1}.32", dbStart, 34 + cellNo * FTSOutputTraySuccess));

                //院内单20相机标识1
                sigAddrs1.Add(string.Format("DB{0}.STRING{1}.19", dbStart, 68 + cellNo * FTSOutputTraySuccess));
                //院内单20相机标识2
                sigAddrs2.Add(string.Format("DB{0}.STRING{1}.19", dbStart, 90 + cellNo * FTSOutputTraySuccess));

                //内部追溯码
                ADDRs1.Add(string.Format("DB{0}.STRING{1}.24", dbStart, 112 + cellNo * FTSOutputTraySuccess));
                //内部追溯码2
                ADDRs2.Add(string.Format("DB{0}.STRING{1}.24", dbStart, 138 + cellNo * FTSOutputTraySuccess));

                //急停地址;
                _WH_Addrs3.Add(string.Format("DB{0}.DBX{1}.0", dbStart, 164 + cellNo * FTSOutputTraySuccess));
                //请求
                _WH_Addrs4.Add(string.Format("DB{0}.DBX{1}.1", dbStart, 164 + cellNo * FTSOutputTraySuccess));
                //心跳
                _WH_Addrs5.Add(string.Format("DB{0}.DBX{1}.2", dbStart, 164 + cellNo * FTSOutputTraySuccess));
                //正在测试
                _WH_Addrs6.Add(string.Format("DB{0}.DBX{1}.0", dbStart, 180 + cellNo * FTSOutputTraySuccess));
                //正在完成
                _WH_Addrs7.Add(string.Format("DB{0}.DBX{1}.1", dbStart, 180 + cellNo * FTSOutputTraySuccess));
                //测试结果1
                _WH_Addrs8.Add(string.Format("DB{0}.B{1}", dbStart, 182 + cellNo * FTSOutputTraySuccess));
                //测试结果2
                _WH_Addrs9.Add(string.Format("DB{0}.B{1}", dbStart, 183 + cellNo * FTSOutputTraySuccess));
                // DevOffline sits at bit 0 of byte 184, right after the two result bytes at 182
                // and 183 in the same cell block.
                _WH_Addrs10.Add(string.Format("DB{0}.DBX{1}.0", dbStart, 184 + cellNo * FTSOutputTraySuccess));
            }

            // Keys are assigned through the indexer rather than added, so existing entries for
            // these signals are overwritten instead of throwing.
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Uid1] = Addrs1.ToArray();
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Uid2] = Addrs2.ToArray();

            // SN addresses end in .19, unlike the .32 of the UID strings and the .24 of the pack
            // codes; WH_LT_Auto_GetSnFromPlc reads these.
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.SN1] = sigAddrs1.ToArray();
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.SN2] = sigAddrs2.ToArray();

            // Read by WH_LT_Auto_GetPackCodeFromPlc as the two pack codes of a fixture.
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.PackCode1] = ADDRs1.ToArray();
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.PackCode2] = ADDRs2.ToArray();

            // The next five keys are the ones the signal loop polls. Estop, Req and PlcHeartBeat
            // are bits 0 to 2 of byte 164, and Testing and Finish are bits 0 and 1 of byte 180.
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Estop] = _WH_Addrs3.ToArray();
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Req] = _WH_Addrs4.ToArray();
            // The heartbeat loop writes this bit true and reads it back for every fixture's
            // handshake.
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.PlcHeartBeat] = _WH_Addrs5.ToArray();
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Testing] = _WH_Addrs6.ToArray();
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Finish] = _WH_Addrs7.ToArray();
            // Result1 and Result2 are whole bytes written by WH_LT_AutoSetTestReult.
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Result1] = _WH_Addrs8.ToArray();
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.Result2] = _WH_Addrs9.ToArray();
            // Written, never polled, by the device-status loop through WH_LT_AutoSetDevOffline.
            FixWH_LT_AutoAddrDic[WH_LT_AutoSignalName.DevOffline] = _WH_Addrs10.ToArray();
        }

        // 开启西门子PLC连接
        public void InitWH_LT_AutoSiemensS7PLCThread()
        {
            try
            {
                // Creates the connection only once; later reconnects happen inside the signal
                // loop, which replaces this instance.
                if (siemensS7Plc == null)
                {
                    siemensS7Plc = new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.PDU);
                    // The open result is ignored here; the loop's first pass reconnects anyway,
                    // because its result variable starts null.
                    siemensS7Plc.Open();
                }

                // Starts a new polling thread only when none is running, so repeated calls don't
                // create a second loop.
                if (_threadSiemensS7PLC == null || _threadSiemensS7PLC.IsAlive == false)
                {
                    //Start 西门子PLC通讯Thread 
                    this._threadSiemensS7PLC = new Thread(this.RunWH_LT_AutoSiemensS7PLCThread);
                    // A background thread doesn't keep the process alive, so the endless loop ends
                    // with the application.
                    _threadSiemensS7PLC.IsBackground = true;
                    _threadSiemensS7PLC.Start();
                }
            }
            catch (Exception er)
            {
                // An exception while creating or opening the connection skips the thread start; it
                // is only logged and nothing is retried.
                LogFile.LogErr(string.Format("InitWH_LT_AutoSiemensS7PLCThread: {0}", er.ToString()));
            }
        }

        //西门子PLC通讯处理方法
        private void RunWH_LT_AutoSiemensS7PLCThread()
        {
            //更新语言
            BTS.RefreshLanguage(_sysConfig.Language);
            LogFile.LogHit("Start PLC thread.");

            //PLC InOut数据列表
            Dictionary<WH_LT_AutoSignalName, short> dicInOutOutputs = new Dictionary<WH_LT_AutoSignalName, short>();

            //连接异常，重连
            BatMes.Device.OperateResult<bool> result = null;
            // Local copy of PlcHeartStop taken under _heartLocker, so the reconnect test of one
            // pass uses a single value.
            bool plcHeartStop = false;
            //判断是否需要提醒客户
            DateTime plcOffLineLastSendTipTime = DateTime.MinValue;
            // Starting gap for the offline tip: the first tip comes after 4 seconds offline, and
            // the gap doubles after each tip.
            TimeSpan tryOpenTimeout = new TimeSpan(0, 0, 4);
            TimeSpan waitTimeout = tryOpenTimeout;

            //请求结束分析
            WH_LT_AutoSignalName[] checkFinishAddr = new WH_LT_AutoSignalName[]
            {
                WH_LT_AutoSignalName.Estop,
                WH_LT_AutoSignalName.Req,
                WH_LT_AutoSignalName.Finish,
                WH_LT_AutoSignalName.Testing,
                WH_LT_AutoSignalName.PlcHeartBeat,
                
            };


            //重新连接超时管理
            this.PlcHeartStop = true;
            // PlcHeartStop is forced true just before the loop, so every pass takes the reconnect
            // path until the heartbeat loop sees a valid handshake and clears it.
            while (true)
            {
                // Fixture ID used only in the exception tip; it stays 0 when the failure happens
                // before the fixture loop.
                int tmpFixID = 0;
                try
                {
                    bool back = true;
                    // With the PLC disabled, the else branch reports every fixture as online with
                    // all five signals at 0.
                    if (_config.EnablePLC)
                    {
                        lock (_heartLocker)
                        {
                            plcHeartStop = this.PlcHeartStop;
                        }

                        // Any of four conditions sends the pass into the reconnect path: heartbeat
                        // stopped, no open attempted yet, connection closed, or the last open
                        // returned ERROR. Because result starts null, the very first pass always
                        // reconnects.
                        back = plcHeartStop || result == null || siemensS7Plc.IsOpen == false || result?.Code == BatMes.Device.ResultCode.ERROR;
                        if (back)
                        {
                            // Marks every fixture offline. OfflineFlag becomes 1 only when the
                            // cause is a stopped heartbeat, and 0 for a pure connection fault.
                            foreach (var fix1 in _listFistureStatus)
                            {
                                fix1.PLCOnline = false;
                                fix1.DicPlcStatus[PlcStatus.type.OfflineFlag] = (short)(plcHeartStop ? 1 : 0);
                            }
                        }

                        if (back)
                        {
                            //当前时间和上次提醒时间差为超时时间, 就发送提醒, 并加倍超时时间
                            if (plcOffLineLastSendTipTime == DateTime.MinValue)
                            {
                                // The first failed pass of an outage only records the time; no tip
                                // is sent yet.
                                plcOffLineLastSendTipTime = DateTime.Now;
                            }
                            else if (DateTime.Now - plcOffLineLastSendTipTime >= waitTimeout)
                            {
                                plcOffLineLastSendTipTime = DateTime.Now;
                                // Doubling spreads the tips out. With the 4-second start and about
                                // one pass per second, tips come roughly 4, 12 and 28 seconds into
                                // the outage, and so on.
                                waitTimeout = new TimeSpan(waitTimeout.Ticks * 2);

                                SendTip(0, Leaver.BOTH, string.Format(Common.Resource.Resource.PLCConnectionFailed));
                                LogFile.LogErr($"{Common.Resource.Resource.PLCConnectionFailed} :" +
                                $"[PlcHeartStop={plcHeartStop}], " +
                                $"[code={result?.Code}], " +
                                $"[msg={result?.Message}], " +
                                $"[plcOpen = {siemensS7Plc.IsOpen}]");
                            }

                            // On every failed pass the old connection is closed and a new instance
                            // is created. The 1-second sleep before continue therefore sets the
                            // retry rate, and continue skips the sleep at the loop's end.
                            siemensS7Plc?.Close();
                            siemensS7Plc = new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.PDU);
                            // This open result feeds the reconnect test of the next pass.
                            result = siemensS7Plc.Open();
                            Thread.Sleep(1000);
                            continue;
                        }
                        else
                        {
                            // A healthy pass resets the backoff, so the next outage starts again
                            // at 4 seconds.
                            waitTimeout = tryOpenTimeout;
                            plcOffLineLastSendTipTime = DateTime.MinValue;
                        }
                        //处理PLC信号

                        foreach (FixtureStatus fix in _listFistureStatus)
                        {
                            tmpFixID = fix.FixtureID;
                            // dicInOutOutputs is shared by all fixtures. A failed read leaves the
                            // previous entry in place, which may have come from the fixture
                            // handled before.
                            foreach (WH_LT_AutoSignalName inOutInput in checkFinishAddr)
                            {
                                string inOutInputAddr = AddressText(inOutInput, fix.FixtureID);
                                // 读取PLC的InOut数据值
                                bool inOutValue = false;
                                // The heartbeat is not read here; its value comes from
                                // this.PlcHeartStop, read directly rather than from the local
                                // copy. 0 means the handshake is running, and this is the only
                                // place in the loop that sets PLCOnline back to true.
                                if (inOutInput == WH_LT_AutoSignalName.PlcHeartBeat)
                                {
                                    if (PlcHeartStop == false)
                                    {
                                        dicInOutOutputs[inOutInput] = 0;
                                        fix.PLCOnline = true;
                                    }
                                    else
                                    {
                                        dicInOutOutputs[inOutInput] = 1;
                                    }
                                }
                                else
                                {
                                    // Only a successful read updates the dictionary entry.
                                    if (ReadBoolFromPlcSiemensS7(inOutInputAddr, ref inOutValue, 0))
                                    {
                                        dicInOutOutputs[inOutInput] = (short)(inOutValue ? 1 : 0);
                                    }

                                    // Emergency stop acts on the rising edge. Channels are stopped
                                    // and Testing is cleared only when this fixture was not
                                    // already in alarm, so a held stop doesn't resend commands
                                    // every second.
                                    if (inOutInput == WH_LT_AutoSignalName.Estop)
                                    {
                                        // A fixture seen for the first time starts as not in
                                        // alarm.
                                        if (!WH_LT_Auto_CellBeforeAlarm.ContainsKey(fix.FixtureID))
                                        {
                                            WH_LT_Auto_CellBeforeAlarm[fix.FixtureID] = false;
                                        }

                                        // 添加上次的急停状态
                                        bool cellbeforeAlarm = WH_LT_Auto_CellBeforeAlarm[fix.FixtureID];

                                        // ContainsKey covers a first read that failed and left no
                                        // Estop entry.
                                        if (dicInOutOutputs.ContainsKey(WH_LT_AutoSignalName.Estop) && dicInOutOutputs[WH_LT_AutoSignalName.Estop] == 1)
                                        {
                                            if (!cellbeforeAlarm)
                                            {
                                                WH_LT_Auto_SetAllStop(fix);
                                                WH_LT_AutoSetTesting(fix.FixtureID, false);
                                            }
                                            // WH_LT_Auto_IsEmergency is one flag for all fixtures,
                                            // so after the loop it holds the state of the last
                                            // fixture checked.
                                            WH_LT_Auto_IsEmergency = true;
                                        }
                                        else
                                        {
                                            WH_LT_Auto_IsEmergency = false;
                                        }

                                        // 保存上次的急停状态
                                        WH_LT_Auto_CellBeforeAlarm[fix.FixtureID] = WH_LT_Auto_IsEmergency;
                                    }
                                }
                            }

                            // Fixtures not marked online keep their previous DicPlcStatus.
                            if (fix.PLCOnline)
                            {
                                //处理InOut的信号
                                if (!JudgeWH_LT_AutoFixStatusChanged(fix, dicInOutOutputs))
                                {
                                    // JudgeWH_LT_AutoFixStatusChanged returns true when nothing
                                    // differs. The status text is therefore sent only on a change,
                                    // or when the fixture has no stored status yet.
                                    OutPutWH_LT_AutoPlcStatus(dicInOutOutputs, fix.FixtureID);
                                }
                                // Stored after the comparison, so the next pass compares against
                                // these values.
                                UpdateWH_LT_AutoPLCStatus(fix, dicInOutOutputs);
                            }
                        }
                    }
                    else
                    {
                        // With the PLC disabled, the heartbeat is treated as running.
                        this.PlcHeartStop = false;
                        foreach (FixtureStatus fix in _listFistureStatus)
                        {
                            fix.PLCOnline = true;
                            // The dictionary is refilled with zeros for each fixture, overwriting
                            // any values left from polling.
                            dicInOutOutputs[WH_LT_AutoSignalName.Estop] = 0;
                            dicInOutOutputs[WH_LT_AutoSignalName.Req] = 0;
                            dicInOutOutputs[WH_LT_AutoSignalName.Testing] = 0;
                            dicInOutOutputs[WH_LT_AutoSignalName.Finish] = 0;
                            dicInOutOutputs[WH_LT_AutoSignalName.PlcHeartBeat] = 0;
                            UpdateWH_LT_AutoPLCStatus(fix, dicInOutOutputs);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in a pass is reported, and the loop continues after the usual
                    // 1-second sleep.
                    SendTip(tmpFixID, Leaver.BOTH, Common.Resource.Resource.fixture + tmpFixID.ToString() + Common.Resource.Resource.errorMsg + ":" + ex.Message);
                    LogFile.LogErr("RunWH_LT_AutoSiemensS7PLCThread" + ex.ToString());
                }
                Thread.Sleep(1000);
            }
        }

        // 开启心跳
        public void InitWH_LT_AutoHeartThread()
        {
            try
            {

                // Same lazy creation as in InitWH_LT_AutoSiemensS7PLCThread; whichever init runs
                // first creates the shared connection.
                if (siemensS7Plc == null)
                {
                    siemensS7Plc = new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.PDU);
                    siemensS7Plc.Open();
                }

                //心跳线程
                if (_threadHeartBeatThread == null || _threadHeartBeatThread.IsAlive == false)
                {
                    //Start 心跳Thread 
                    this._threadHeartBeatThread = new Thread(this.RunWH_LT_AutoHeartThread);
                    _threadHeartBeatThread.IsBackground = true;
                    _threadHeartBeatThread.Start();
                }


                //在线函数
                if (_threadOnlineSignalThread == null || _threadOnlineSignalThread.IsAlive == false)
                {
                    //Start 在线信号线程
                    this._threadOnlineSignalThread = new Thread(this.RunWH_LT_AutoDevStatusThread);
                    // The device-status loop starts here and not in the signal-thread init, so it
                    // runs only after this method is called.
                    _threadOnlineSignalThread.IsBackground = true;
                    _threadOnlineSignalThread.Start();
                }
            }
            catch (Exception er)
            {
                // An exception stops any thread not yet started in this call.
                LogFile.LogErr($"InitWH_LT_AutoHeartThread : " + er.ToString());
            }

        }

        // 心跳循环;
        private void RunWH_LT_AutoHeartThread()
        {
            //更新语言
            BTS.RefreshLanguage(_sysConfig.Language);
            LogFile.LogHit("Start Heart thread.");
            // One second between heartbeat checks; the sleep runs first, so the first check comes
            // a second after start.
            TimeSpan siemenprocessTs = new TimeSpan(0, 0, 1);

            // Count of consecutive failed checks; every good handshake resets it to 0.
            int offTimes = 0;
            while (true)
            {
                try
                {
                    Thread.Sleep(siemenprocessTs);
                    // Nothing is read or written while the PLC is disabled.
                    if (_config.EnablePLC)
                    {
                        bool plcHeartbeatFinish = false;
                        WH_LT_AutoSignalName inOutInput = WH_LT_AutoSignalName.PlcHeartBeat;
                        // Only cell 1's heartbeat bit is checked, and the result applies to every
                        // fixture.
                        string inOutInputAddr = AddressText(inOutInput, 1);
                        // Handshake: this loop writes the bit true at the end of each pass, so
                        // reading false means it was cleared after the last write. A failed read
                        // counts as a miss, the same as a bit still true.
                        if (ReadBoolFromPlcSiemensS7(inOutInputAddr, ref plcHeartbeatFinish, 0) && plcHeartbeatFinish == false)
                        {
                            // The success tip is sent only on the change from stopped to running.
                            if (this.PlcHeartStop == true)
                            {
                                SendTip(0, Leaver.LOG, string.Format($"{Common.Resource.Resource.PLCHeartBeat}{Common.Resource.Resource.success}"));
                                LogFile.LogHit($"{Common.Resource.Resource.PLCHeartBeat}{Common.Resource.Resource.success}");
                            }
                            lock (_heartLocker)
                            {
                                this.PlcHeartStop = false;
                            }
                            offTimes = 0;
                        }
                        else
                        {
                            // Five misses in a row leave the state as it is. The sixth (offTimes
                            // 6) sets PlcHeartStop, which is about six seconds without a
                            // handshake.
                            offTimes++;
                            if (offTimes > 5)
                            {
                                // The failure tip is sent only on the change from running to
                                // stopped.
                                if (this.PlcHeartStop == false)
                                {
                                    SendTip(0, Leaver.BOTH, string.Format($"{Common.Resource.Resource.PLCHeartBeat}{Common.Resource.Resource.failed}"));
                                    LogFile.LogErr($"{Common.Resource.Resource.PLCHeartBeat}{Common.Resource.Resource.failed}");
                                }

                                lock (_heartLocker)
                                {
                                    this.PlcHeartStop = true;
                                }

                                // Setting offTimes back to 6 once it reaches int.MaxValue keeps
                                // the next increment from wrapping negative and dropping below the
                                // threshold.
                                if (offTimes >= int.MaxValue)
                                {
                                    offTimes = 6;
                                }
                            }
                        }

                        // Every fixture's OfflineFlag follows the heartbeat state each second,
                        // apart from the signal loop.
                        foreach (var fix3 in _listFistureStatus)
                        {
                            fix3.DicPlcStatus[PlcStatus.type.OfflineFlag] = (short)(this.PlcHeartStop ? 1 : 0);
                        }

                        // The bit is written true on every pass, even after a miss, so there is
                        // always a value to be cleared.
                        WriteBoolToPlcSiemensS7(AddressText(WH_LT_AutoSignalName.PlcHeartBeat, 1), true, 0, false);
                    }

                }
                catch (Exception ex)
                {
                    LogFile.LogErr("RunWH_LT_AutoHeartThread" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Every 5 seconds, writes each fixture's DevOffline bit from the online state of the
        /// device found for that fixture. A missing client or device counts as offline, and the
        /// bits are written every cycle, not only on change.
        /// </summary>
        private void RunWH_LT_AutoDevStatusThread()
        {
            BTS.RefreshLanguage(_sysConfig.Language);
            LogFile.LogHit("Start DevStatus thread.");

            var timeout = new TimeSpan(0, 0, 5);

            while (true)
            {
                Thread.Sleep(timeout);
                try
                {
                    if (_config.EnablePLC)
                    {
                        foreach (FixtureStatus fix in _listFistureStatus)
                        {
                            // The device ID is derived from the fixture ID and the first fixture
                            // config's DevID.
                            ushort zwjID = this.GetZwjDevID(fix.FixtureID, _config.ListFixtureConfig[0].DevID);
                            Device dev = _client?.LookForDev(DeviceType, zwjID);
                            if (dev != null && dev.IsOnline)
                            {
                                this.WH_LT_AutoSetDevOffline(fix.FixtureID, false);
                            }
                            else
                            {
                                this.WH_LT_AutoSetDevOffline(fix.FixtureID, true);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("RunHZSXOmronPLCThread" + ex.ToString());
                }
            }
        }

        // 判断当前状态是否与旧状态相同
        bool JudgeWH_LT_AutoFixStatusChanged(FixtureStatus fix, Dictionary<WH_LT_AutoSignalName, short> data)
        {
            // Returns true only when every status key that also appears in data has the same
            // value; an empty DicPlcStatus returns false, so a fresh fixture counts as changed.
            // Keys are paired by casting PlcStatus.type to WH_LT_AutoSignalName, so entries match
            // by numeric enum value. Status keys missing from data are ignored.
            if (fix.DicPlcStatus != null && fix.DicPlcStatus.Count == 0)
            {
                return false;
            }

            foreach (KeyValuePair<PlcStatus.type, short> item in fix.DicPlcStatus)
            {
                if (data.ContainsKey((WH_LT_AutoSignalName)item.Key))
                {
                    if (item.Value != data[(WH_LT_AutoSignalName)item.Key])
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        // 通过十进制的InOut数据输出其对应的内容
        void OutPutWH_LT_AutoPlcStatus(Dictionary<WH_LT_AutoSignalName, short> data, int fixId = 1)
        {
            // Builds one line with a word for each known signal, each followed by a space;
            // PlcHeartBeat and any other key add only the space. For example, Estop 0 and Req 1
            // give the noStop text, then the HaveRequest text. The line is sent as an MCU tip for
            // fixId.
            string s = string.Empty;

            foreach (KeyValuePair<WH_LT_AutoSignalName, short> item in data)
            {
                switch (item.Key)
                {
                    case WH_LT_AutoSignalName.Req: s += $"{(item.Value == 1 ? Common.Resource.Resource.HaveRequest : Common.Resource.Resource.NoRequest)}"; break;
                    case WH_LT_AutoSignalName.Estop: s += $"{(item.Value == 1 ? Common.Resource.Resource.haveStop : Common.Resource.Resource.noStop)}"; break;
                    case WH_LT_AutoSignalName.Testing: s += $"{(item.Value == 1 ? Common.Resource.Resource.Testing : Common.Resource.Resource.NotTest)}"; break;
                    case WH_LT_AutoSignalName.Finish: s += $"{(item.Value == 1 ? Common.Resource.Resource.finishedd : Common.Resource.Resource.Unfinished)}"; break;
                }

                s += " ";
            }

            SendTip(fixId, Leaver.MCU, s);
        }

        /// <summary>
        /// Copies each signal into DicPlcStatus under the PlcStatus.type with the same numeric
        /// value, adding keys that are missing. An exception is logged with the fixture ID, and any
        /// keys already written stay written.
        /// </summary>
        void UpdateWH_LT_AutoPLCStatus(FixtureStatus fix, Dictionary<WH_LT_AutoSignalName, short> data)
        {
            try
            {
                foreach (var item in data)
                {
                    fix.DicPlcStatus[(PlcStatus.type)item.Key] = item.Value;
                }
            }
            catch (Exception er)
            {
                LogFile.LogErr($"Fix:{fix.FixtureID} UpdateWH_LT_AutoPLCStatus:{er}");
            }
        }

        //通知PLC Testing地址状态
        public void WH_LT_AutoSetTesting(int cellNo, bool flag)
        {
            // These setters do nothing while the PLC is disabled, so callers need no check of
            // their own.
            if (!_config.EnablePLC)
                return;

            WriteBoolToPlcSiemensS7(AddressText(WH_LT_AutoSignalName.Testing, cellNo), flag, cellNo);
        }

        //通知PLC测试完成地址状态
        public void WH_LT_AutoSetTestingFinish(int cellNo, bool flag)
        {
            if (!_config.EnablePLC)
                return;

            WriteBoolToPlcSiemensS7(AddressText(WH_LT_AutoSignalName.Finish, cellNo), flag, cellNo);
        }

        //设置测试结果
        private bool WH_LT_AutoSetTestReult(int cellNo, int result1 = (int)BTSDefine.ResultCode.NgIgnore, int result2 = (int)BTSDefine.ResultCode.NgIgnore)
        {
            // With the PLC disabled, success is reported after a log tip, so a caller's result
            // check passes.
            if (!_config.EnablePLC)
            {
                SendTip(cellNo, Leaver.LOG, string.Format(Common.Resource.Resource1.notEnable, Common.Resource.Resource.plcSetting));
                return true;
            }
            SendTip(cellNo, Leaver.MCU, string.Format(Common.Resource.Resource2.SendPlcResult, result1, result2));
            // In an unchecked context the cast keeps only the low 8 bits, so a code above 255 is
            // written modulo 256.
            byte b1 = (byte)result1;
            byte b2 = (byte)result2;
            // Both writes run before their results are combined, so a failed Result1 write doesn't
            // skip Result2.
            bool backdata = WriteByteToPlcSiemensS7(AddressText(WH_LT_AutoSignalName.Result1, cellNo), b1, cellNo);
            bool backdata2 = WriteByteToPlcSiemensS7(AddressText(WH_LT_AutoSignalName.Result2, cellNo), b2, cellNo);
            // True only if both bytes were written.
            return (backdata && backdata2);
        }

        //通知PLC离线地址状态
        public void WH_LT_AutoSetDevOffline(int cellNo, bool flag)
        {
            if (!_config.EnablePLC)
                return;

            // flag is passed both as the value and as the last argument of the write.
            WriteBoolToPlcSiemensS7(AddressText(WH_LT_AutoSignalName.DevOffline, cellNo), flag, cellNo, flag);
        }

        //急停设置
        private void WH_LT_Auto_SetAllStop(FixtureStatus fix)
        {
            try
            {
                // Stops every channel of the fixture, passing AllowStopWhenPause from the system
                // settings through to SendStop.
                List<Channel> listchl = this.GetFixChl(fix);

                _client.SendStop(listchl, _sysConfig.sysSet.AllowStopWhenPause);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WH_LT_Auto_SetAllStop" + ex.ToString());
            }
        }

        //自动接续处理 - 是否从转运柜放出夹具
        private void WH_LT_Auto_SetAllContinue(FixtureStatus fix, bool checkFormCabinetStatus = true)
        {
            try
            {
                // Does nothing without a client, or when the caller turns the cabinet check off.
                if (_client == null || !checkFormCabinetStatus)
                {
                    return;
                }

                DevType.type devType = this.DeviceType;
                // The device ID comes from the fixture ID and the first fixture config's DevID, as
                // in the device-status loop.
                byte devID = this.GetZwjDevID(fix.FixtureID, this._config.ListFixtureConfig[0].DevID);
                List<Channel> allConChlList = _client.LookForChls(devType, devID);

                //找出可以接续的通道
                List<Channel> matchCon = new List<Channel>();
                foreach (Channel chl in allConChlList)
                {
                    // A channel qualifies only if its work type allows continue and it is
                    // unlocked, online and has a non-empty barcode.
                    if (chl.WorkTypee.AllowContinue() && chl.Locked == false
                        && chl.IsOnline == true && !string.IsNullOrEmpty(chl.Barcode))
                    {
                        matchCon.Add(chl);
                    }
                }

                // With no matching channel, the method logs and sends nothing.
                if (matchCon.Count <= 0)
                {
                    LogFile.LogHit($"设备{devType}-{devID}无可接续的通道");
                    return;
                }

                _client.SendContinue(matchCon);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WH_LT_Auto_SetAllContinue" + ex.ToString());
            }
        }
        //获取条码
        public void GetBarCodeWH_LT_Auto(FixtureStatus fix)
        {
            try
            {
                // With the PLC disabled, the operator is pointed to the MBBarcodeStartUp option
                // and nothing is read.
                if (!_config.EnablePLC)
                {
                    SendTip(fix.FixtureID, Leaver.BOTH, string.Format(Common.Resource.Resource1.pleaseUse, Common.Resource.Resource.MBBarcodeStartUp));
                    return;
                }
                // Both helpers return two-slot arrays; a slot can be empty, or null if an
                // exception cut the read short.
                string[] uids = WH_LT_Auto_GetUidFromPlc(fix, siemensS7Plc);
                string[] barcodes = WH_LT_Auto_GetPackCodeFromPlc(fix, siemensS7Plc);
                SendTip(fix.FixtureID, Leaver.MCU, string.Format(Common.Resource.ResourceN.GetPackCode, fix.FixtureID, barcodes[0], barcodes[1]));
                if (_config.WH_LT_Auto_Enable_InOutFit)
                {
                    SendTip(fix.FixtureID, Leaver.MCU, string.Format(Common.Resource.ResourceN.getUid, fix.FixtureID, uids[0], uids[1]));
                }

                // The fixture stops here only when both pack codes are blank; a single blank slot
                // continues.
                if (string.IsNullOrWhiteSpace(barcodes[0]) && string.IsNullOrWhiteSpace(barcodes[1]))
                {
                    SendTip(fix.FixtureID, Leaver.BOTH, Common.Resource.Resource.GetPackCodeNull);
                    return;
                }

                //和出入库扫码枪交互
                if (_config.WH_LT_Auto_Enable_InOutFit)
                {
                    //UID
                    if ((!string.IsNullOrWhiteSpace(barcodes[0]) && string.IsNullOrWhiteSpace(uids[0])) || (!string.IsNullOrWhiteSpace(barcodes[1]) && string.IsNullOrWhiteSpace(uids[1])))
                    {
                        // With InOutFit on, every non-blank pack code needs a UID in the same
                        // slot; one missing UID aborts the whole fixture.
                        SendTip(fix.FixtureID, Leaver.BOTH, Common.Resource.Resource.uidEmptyWhenEnableInOutFit);
                        return;
                    }

                    if (!string.IsNullOrWhiteSpace(uids[0]))
                    {
                        // Spaces are removed before the hex check, so " 0A 1b " becomes "0A1b" and
                        // passes, while "0G" fails and aborts the fixture.
                        var uidStr = uids[0].Trim().Replace(" ", "");

                        if (Regex.IsMatch(uidStr, "^[0-9A-Fa-f]+$") == false)
                        {
                            SendTip(fix.FixtureID, Leaver.BOTH, string.Format($"{Common.Resource.Resource1.notValidHexString}", uids[0]));
                            return;
                        }

                        // The cleaned string goes back into the same slot after Tools.InsertFormat
                        // with 2 and a space.
                        uids[0] = BatMes.Device.Tools.InsertFormat(uidStr, 2, " ");
                    }

                    if (!string.IsNullOrWhiteSpace(uids[1]))
                    {
                        var uidStr = uids[1].Trim().Replace(" ", "");
                        if (Regex.IsMatch(uidStr, "^[0-9A-Fa-f]+$") == false)
                        {
                            SendTip(fix.FixtureID, Leaver.BOTH, string.Format($"{Common.Resource.Resource1.notValidHexString}", uids[1]));
                            return;
                        }

                        uids[1] = BatMes.Device.Tools.InsertFormat(uidStr, 2, " ");
                    }
                }

                var listBarcode = new List<BarcodeDefine>();
                // One BarcodeDefine per fixture config entry, where entry i takes slot i of the
                // barcode and UID arrays. Since both arrays have two slots, entries past the
                // second get no barcode or UID.
                for (int i = 0; i < _config.ListFixtureConfig.Count; i++)
                {
                    var fixconfig = _config.ListFixtureConfig[i];
                    ushort tmpID = this.GetZwjDevID(fix.FixtureID, fixconfig.DevID);
                    // An empty list is created for the device ID when none exists yet.
                    if (!fix.DicBarcode.ContainsKey(tmpID))
                    {
                        fix.DicBarcode[tmpID] = new List<BarcodeDefine>();
                    }

                    BarcodeDefine bcd = new BarcodeDefine();
                    // UnitID and ChlID come from the first config entry for every BarcodeDefine,
                    // not from fixconfig.
                    bcd.UnitID = this._config.ListFixtureConfig[0].UnitID;
                    bcd.ChlID = this._config.ListFixtureConfig[0].ChlID;
                    if (barcodes.Length > i)
                    {
                        bcd.Barcode = barcodes[i];
                    }

                    if (uids.Length > i)
                    {
                        bcd.Uid = uids[i];
                    }
                    listBarcode.Add(bcd);
                }

                // SetFixBarcode runs before ListBarcode is assigned, and GetBarcodeFinished is set
                // last, once the list is in place.
                SetFixBarcode(fix, listBarcode, false);

                fix.ListBarcode = listBarcode;

                fix.GetBarcodeFinished = true;

                SendTip(fix.FixtureID, Leaver.MCU, Common.Resource.Resource.M2AU0Send6);
            }
            catch (Exception ex)
            {
                // An exception leaves GetBarcodeFinished as it was.
                LogFile.LogErr("GetBarCodeWH_LT_Auto" + ex.ToString());
            }
        }
        //获取Uid
        string[] WH_LT_Auto_GetUidFromPlc(FixtureStatus fix, BatMes.Device.PLC.IPlc plc)
        {
            // Two slots; an exception returns whatever was filled, leaving unread slots null.
            string[] rets = new string[2];

            try
            {
                //UID
                var readStr = string.Empty;

                // readStr starts empty, so a read that doesn't assign it leaves an empty string in
                // the slot.
                ReadPlcStringSiemensS7(AddressText(WH_LT_AutoSignalName.Uid1, fix.FixtureID), ref readStr, fix.FixtureID);
                rets[0] = readStr;

                var readStr2 = string.Empty;

                ReadPlcStringSiemensS7(AddressText(WH_LT_AutoSignalName.Uid2, fix.FixtureID), ref readStr2, fix.FixtureID);
                rets[1] = readStr2;

                return rets;
            }
            catch (Exception er)
            {
                LogFile.LogErr("WH_LT_Auto_GetUidFromPlc" + er.ToString());
                return rets;
            }
        }
        //获取Sn
        string[] WH_LT_Auto_GetSnFromPlc(FixtureStatus fix, BatMes.Device.PLC.IPlc plc)
        {
            // Same two-slot pattern as the UID read, for the SN1 and SN2 addresses.
            string[] rets = new string[2];

            try
            {
                //SN
                var readStr = string.Empty;

                ReadPlcStringSiemensS7(AddressText(WH_LT_AutoSignalName.SN1, fix.FixtureID), ref readStr, fix.FixtureID);
                rets[0] = readStr;

                var readStr2 = string.Empty;

                ReadPlcStringSiemensS7(AddressText(WH_LT_AutoSignalName.SN2, fix.FixtureID), ref readStr2, fix.FixtureID);
                rets[1] = readStr2;

                return rets;
            }
            catch (Exception er)
            {
                LogFile.LogErr("WH_LT_Auto_GetSnFromPlc" + er.ToString());
                return rets;
            }
        }
        //获取条码
        string[] WH_LT_Auto_GetPackCodeFromPlc(FixtureStatus fix, BatMes.Device.PLC.IPlc plc)
        {
            // Same two-slot pattern, for PackCode1 and PackCode2; GetBarCodeWH_LT_Auto treats a
            // blank slot as no pack code.
            string[] rets = new string[2];

            try
            {
                //条码
                var readStr = string.Empty;

                ReadPlcStringSiemensS7(AddressText(WH_LT_AutoSignalName.PackCode1, fix.FixtureID), ref readStr, fix.FixtureID);
                rets[0] = readStr;

                var readStr2 = string.Empty;

                ReadPlcStringSiemensS7(AddressText(WH_LT_AutoSignalName.PackCode2, fix.FixtureID), ref readStr2, fix.FixtureID);
                rets[1] = readStr2;

                return rets;
            }
            catch (Exception er)
            {
                LogFile.LogErr("WH_LT_Auto_GetPackCodeFromPlc" + er.ToString());
                return rets;
            }
        }

        //上传数据线程try处理
        private void ExportWH_LT_AutoData(FixtureStatus fix)
        {

            try
            {

                // The config list index is the fixture ID minus 1, so fixture 1 maps to index 0.
                List<FixtureConfig> listFix = this.GetlistFixtureConfig(fix.FixtureID - 1);
                // CheckFinsh gates the export; when it fails, nothing is sent and Exported stays
                // as it was.
                if (!CheckFinsh(fix, listFix))
                {
                    return;
                }
                
                Dictionary<int, string> dicStep = new Dictionary<int, string>();
                // Base data is exported before the upload, so this runs even when the upload then
                // fails.
                ExportN2BaseData(fix, ref dicStep);

                // A failed upload leaves ExportErrCnt and Exported untouched.
                if (!WH_LT_AutoUploadData(fix))
                {
                    SendTip(fix.FixtureID, Leaver.BOTH, Common.Resource.Resource.dataUploadFailed);
                    return;
                }

                // Progress is checked only after the upload, so data can be uploaded yet not
                // marked exported if the fixture is no longer in the Export stage.
                if (fix.Progres != FixtureStatus.Progress.Export)
                {
                    SendTip(fix.FixtureID, Leaver.BOTH, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                    return;
                }

                SendTip(fix.FixtureID, Leaver.MCU, Common.Resource.Resource.Export0Send2);
                // Only a full success resets the error count and marks the fixture exported.
                fix.ExportErrCnt = 0;
                fix.Exported = true;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; no tip is sent and Exported is not set.
                LogFile.LogErr("ExportWH_LT_AutoData()" + ex.ToString());


            }
        }

    }
}
