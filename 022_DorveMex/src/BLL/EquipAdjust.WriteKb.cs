/*
 * Runs the calibration stage that corrects faulty segments and writes the resulting K/B values to
 * the channels. StartEquipAdjustErrSegm groups the failed grid rows by channel and prepares each
 * channel. For every segment that has both a 0-point and a 1-point row, it runs a one-segment
 * routine. Write requests wait in the shared _listThredWriteKbClass queue, guarded by a lock on
 * that list. A background loop drains the queue once a second, and EndWriteKb drains whatever is
 * left when a channel finishes. Each successful write records a time in _dicCaliInfoTime, and
 * EndWriteCaliInfo pushes those times to the boxes after all channels are done.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using static Common.Log;
using Common.Resource;
using Network;
using RestSharp.Serialization.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DorveMex.BLL
{
    public partial class EquipAdjust
    {
    #region 异步写入KB
        /// <summary>
        /// Background worker that loops until the thread is aborted: each pass moves queued
        /// requests into a local list, writes each one, logs any error, marks the matching grid
        /// rows, raises UpdateEvent and then sleeps one second. ThreadAbortException ends it
        /// without logging; any other exception is logged and stops the loop for good.
        /// </summary>
        private void ThredWriteKb_MultiChl()
        {
            #region 语言包
            // Called once when the worker starts, before this thread formats any Resource1 text.
            BTS.RefreshLanguage(_configCali.Language);
            #endregion

            // The queue list itself is the lock object, the same one EndWriteKb locks, so both
            // drains exclude each other and the producers.
            var lockObj = _listThredWriteKbClass;
            try
            {
                List<ThredWriteKbClass> listWriteKb = new List<ThredWriteKbClass>();
                while (true)
                {
                    // Quick check before taking the lock; an item added just after this check is
                    // picked up on the next pass, at most about one second later.
                    if (_listThredWriteKbClass.Count > 0)
                    {
                        lock (lockObj)
                        {
                            // The items are copied out and the shared list is cleared inside the
                            // lock, so the slow device writes below run without holding it.
                            listWriteKb.AddRange(_listThredWriteKbClass);
                            _listThredWriteKbClass.Clear();
                        }
                    }

                    if (listWriteKb.Count > 0)
                    {
                        foreach (ThredWriteKbClass threadParams in listWriteKb)
                        {
                            CaliChannel chl = threadParams.caliChl;
                            byte byCaliType = threadParams.byCaliType;
                            int nRangeIndex = threadParams.nRangeIndex;
                            int segIndex = threadParams.segIndex;
                            string strError = threadParams.strError;
                            CailBox toolBox = threadParams.toolBox;
                            bool IsWriteKbToAllSeg = threadParams.IsWriteKbToAllSeg;

                            // The int indices are narrowed to byte in an unchecked context, so
                            // values must stay within 0 to 255; for example, 256 would become 0.
                            // strError comes in holding any error from an earlier stage, and it
                            // leaves holding the write error, if there was one.
                            DealWithWriteKb(chl, toolBox, byCaliType, (byte)nRangeIndex, (byte)segIndex, ref strError, IsWriteKbToAllSeg);

                            if (!string.IsNullOrWhiteSpace(strError))
                            {
                                _logInfo.SendTip(Leaver.Error, strError);
                            }

                            // Runs even when the write failed, so grid rows are cleared on success
                            // and flagged on failure.
                            UpdateCaliGridDateResult(chl, byCaliType, (byte)nRangeIndex, (byte)segIndex, strError);
                        }
                        // The batch is cleared only after every item has been handled; an
                        // exception in the middle ends the worker through the outer catch.
                        listWriteKb.Clear();
                        if (UpdateEvent != null)
                            UpdateEvent.BeginInvoke(null, null);
                    }
                    // A one-second poll interval sets the upper bound on how long a queued write
                    // waits on this thread.
                    Thread.Sleep(1000);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                LogNC.LogErr("ThredWriteKb_MultiChl Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Finds grid rows whose ToString() equals a key built from channel, range, type and
        /// segment, in that order, then sets their error flag and text. For example, a channel
        /// printing as C with range 2, type 19 and segment 3 matches rows that print "C_2_19_3".
        /// </summary>
        private void UpdateCaliGridDateResult(CaliChannel caliChl, byte byCaliType, byte nRangeIndex, byte segIndex, string strError)
        {
            string strCurr = String.Format("{0}_{1}_{2}_{3}", caliChl.ToString(), nRangeIndex, byCaliType, segIndex);

            // The copy is taken so the search does not run directly over _listCaliGridDate.
            // CaliGridDate is a reference type, so setting fields on the copied entries changes
            // the rows held in the original list.
            List<CaliGridDate> listCaliGridDateClone = new List<CaliGridDate>();
            listCaliGridDateClone.AddRange(_listCaliGridDate);

            var listWhere = listCaliGridDateClone.Where(f => f.ToString() == strCurr).ToList();
            foreach (CaliGridDate caliDate in listWhere)
            {
                // A null or whitespace strError clears the flag, so a successful rewrite resets a
                // row that failed earlier.
                caliDate.bError = !string.IsNullOrWhiteSpace(strError);
                caliDate.strErr = strError;
            }
        }

        /// <summary>
        /// Writes one segment's K/B through _doWriteKb and reports failure only through the ref
        /// strError; there is no return value. If strError is already set when called, nothing is
        /// written and the error is passed through unchanged.
        /// </summary>
        private void DealWithWriteKb(CaliChannel caliChl, CailBox toolBox, byte byCaliType, byte nRangeIndex, byte segIndex, ref string strError, bool IsWriteKbToAllSeg)
        {
            if (!string.IsNullOrWhiteSpace(strError))
            {
                return;
            }
            // This log line is emitted before the write, so it appears for failed writes as well.
            _logInfo.SendTip(Leaver.Log, string.Format(Resource1.WriteKBValue, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, nRangeIndex, segIndex)));

            if (!_doWriteKb.Write(caliChl, toolBox, byCaliType, nRangeIndex, segIndex, IsWriteKbToAllSeg))
            {
                // On failure the box details are not updated and no time is recorded, so
                // EndWriteCaliInfo skips that box unless another write to it succeeded.
                strError = string.Format(Resource1.FailedToWriteKbValue, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, nRangeIndex, segIndex));
                return;
            }
            else
            {
                //仅成功时记录标定人员到固件（若写入失败无法确定是否校准）
                //工装软件版本
                caliChl.Box.ToolSoftVer = toolBox.SoftVer;
                //标定软件版本
                caliChl.Box.CaliSoftVer = uint.Parse("2020.09.30".Replace(".", ""));
                //标定人员
                caliChl.Box.CaliPerson = _configCali.laboratoryConfig.CalibrationEngineer;
                // Keyed by box, so several successful writes to channels of the same box leave one
                // entry holding the latest time. The dictionary is cleared at the start of each
                // StartEquipAdjustErrSegm run.
                _dicCaliInfoTime[caliChl.Box] = DateTime.Now;//CaliBoxInfo
            }
        }

        /// <summary>
        /// Synchronous drain on the caller's thread, using the same steps as the worker loop. It
        /// empties the queue under the shared lock, so it and the worker never handle the same
        /// item. UpdateEvent fires even when the queue was empty.
        /// </summary>
        private void EndWriteKb()
        {
            List<ThredWriteKbClass> listWriteKb = new List<ThredWriteKbClass>();
            lock (_listThredWriteKbClass)
            {
                listWriteKb.AddRange(_listThredWriteKbClass);
                _listThredWriteKbClass.Clear();
            }
            foreach (ThredWriteKbClass threadParams in listWriteKb)
            {
                CaliChannel chl = threadParams.caliChl;
                byte byCaliType = threadParams.byCaliType;
                int nRangeIndex = threadParams.nRangeIndex;
                int segIndex = threadParams.segIndex;
                string strError = threadParams.strError;
                CailBox toolBox = threadParams.toolBox;
                bool IsWriteKbToAllSeg = threadParams.IsWriteKbToAllSeg;

                DealWithWriteKb(chl, toolBox, byCaliType, (byte)nRangeIndex, (byte)segIndex, ref strError, IsWriteKbToAllSeg);

                if (!string.IsNullOrWhiteSpace(strError))
                {
                    _logInfo.SendTip(Leaver.Error, strError);
                }

                UpdateCaliGridDateResult(chl, byCaliType, (byte)nRangeIndex, (byte)segIndex, strError);
            }

            if (UpdateEvent != null)
                UpdateEvent.BeginInvoke(null, null);
        }

        /// <summary>
        /// For each box that had a successful write, sends its recorded time with SetCaliInfo, then
        /// reads the info back with GetCaliInfo only if the set succeeded. Failures are logged, and
        /// the loop goes on to the next box.
        /// </summary>
        private void EndWriteCaliInfo()
        {
            foreach (var item in _dicCaliInfoTime)
            {
                _logInfo.SendTip(Leaver.Log, string.Format(Resource1.ChannelSetTrimTime, item.Key.ToString()));
               
                if (!_caliFunction.SetCaliInfo(item.Key, item.Value))
                {
                    _logInfo.SendTip(Leaver.Error,string.Format( Resource1.ChannelFailedToSetTheTrimTime, item.Key.ToString()));
                }
                else
                {
                    _logInfo.SendTip(Leaver.Log, string.Format( Resource1.ChannelGetAdjustmentInformation, item.Key.ToString()));
                    if (!_caliFunction.GetCaliInfo(item.Key))
                    {
                        _logInfo.SendTip(Leaver.Error, string.Format( Resource1.ChannelFailedToObtainAdjustmentInformation, item.Key.ToString()));
                    }
                }
            }
        }
    #endregion

    #region 写工装
        /// <summary>
        /// Drives the tool output voltage only for calibration types 19 and 50; every other type
        /// returns true with no action. It returns false only when a SetToolOutputVolt call fails.
        /// </summary>
        private bool SetToolVoltageInCaliMainDV(CaliChannel caliChl, CailBox toolBox, byte byCaliType, int nRangeIndex, byte nToolRangeIndex, double setValue, bool bIsFirstCall)
        {
            // For types 19 and 50, nothing is sent when the tool is multi-channel. For a box
            // without DV support, setValue is sent with mode 0. For a box with DV support, it is
            // sent with mode 1, but only if the tool supports the special power; otherwise the
            // method returns true without sending.
            switch (byCaliType)
            {
                case 19:
                case 50:
                    //2022-11-25 多通道工装固定某组电压，包括电压广域和监控电源，手动标定界面或BTS配置结构体控制是否发送工装
                    if (!toolBox.MutiChlTool)
                    {
                        if (!BoxCalc.DVSupport(caliChl.Box))
                        {
                            if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 0))
                            {
                                return false;//"工装开启输出失败"
                            }
                        }
                        else
                        {
                            //广域输出补偿电流
                            if (toolBox.ToolSupportSpecPower)
                            {
                                if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 1))
                                {
                                    return false;//"工装开启输出失败"
                                }
                            }
                        }
                    }
                    return true;
                default:
                    return true;
            }
        }
    #endregion

    #region 开始校准
        /// <summary>
        /// Recalibrates the failed grid rows in one run. It processes one channel at a time:
        /// occupy, enter calibration, run each segment that has both points, drain the K/B writes,
        /// then tear down in finally. After all channels, it writes calibration info and stops the
        /// instruments.
        /// </summary>
        public void StartEquipAdjustErrSegm(List<CaliGridDate> listCaliDateError)
        {
            // The upload store is handed to the calculator first, so K/B values computed during
            // this run land in it.
            _doCalculateKB._caliKBValue_Upload = _caliKBValue_Upload;
            #region 语言包
                BTS.RefreshLanguage(_configCali.Language);
            #endregion
            #region 设备调参
                // An empty list returns before the info map is cleared or any instrument is
                // touched.
                if (listCaliDateError.Count < 1)
                {
                    return;
                }

                CailBox multiBox = null;
                _dicCaliInfoTime.Clear();

                // Rows are grouped by the channel's string form, so rows whose channels print the
                // same text are calibrated together as one channel.
                var groupChl = listCaliDateError.GroupBy(f => { return f.caliChl.ToString(); });
                #region 检查2306监控电流表通连状态  2023-11-21：监控电流表过滤监控电流联机（GN 与 LD调整）
                // The monitoring ammeter is connected only in online and Linux standalone modes,
                // and only when the default type or the CC or DC type is selected. A failed
                // connect ends the run before any channel is occupied.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.联机版本 
                    || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Linux单机版)
                {
                    if (_configCali.CalTypeDefault
                            || _configCali.CaliTypeSel.bCC
                            || _configCali.CaliTypeSel.bDC)    //校准总项无监控电流时也不判断2306监控电流表
                    {
                        #region 监控电流表之TCP版
                        if(_configCali.IsTCPConnect_DLB)
                        {
                            // A new TCP helper is created on every run and then handed to the
                            // sampler.
                            _Ammeter_TCP = new AmperMeterTCPHelper(_configCali);
                            if(!_Ammeter_TCP.Connect())
                            {
                                string strTip_conn_DLB_Err = string.Format(Resource1.AmmeterConnectFailed, _configCali.IPAddr_DLB);
                                _logInfo.SendTip(Leaver.Error, strTip_conn_DLB_Err);
                                return;
                            }

                            _sample._Ammeter_TCP = _Ammeter_TCP;
                        }
                        #endregion
                        #region 监控电流表之串口版
                        else
                        {
                            // Serial variant, used when the TCP flag is off; on success the
                            // sampler gets this connection instead.
                            _Ammeter = new AmperemeterConnect(_configCali, "", "");
                            if (!_Ammeter.Connect())
                            {
                                string strTip_setDLB = Resource.AmeterSerialConnectFailed;
                                _logInfo.SendTip(Leaver.Error, strTip_setDLB);
                                return;
                            }

                            _sample._Ammeter = _Ammeter;
                        }
                        #endregion
                    }
                }
                #endregion

                foreach (var vcChl in groupChl)
                {
                    CaliChannel caliChl; //校准通道

                    List<CaliGridDate> listVoc = vcChl.ToList();
                    if (listVoc.Count < 1)
                    {
                        continue;
                    }

                    #region 通道调校计数 2023-04-07 每个通道段累加计数
                    // This method never clears dicRepeatChl, so each run that includes a channel
                    // raises its count: 1 on the first run, 2 on the next, and so on. The count is
                    // later copied into the rows as cali_count.
                    if (!dicRepeatChl.ContainsKey(listVoc[0].caliChl.ToString()))
                    {
                        dicRepeatChl[listVoc[0].caliChl.ToString()] = 1;
                    }
                    else
                    {
                        dicRepeatChl[listVoc[0].caliChl.ToString()]++;
                    }
                    #endregion

                    caliChl = listVoc[0].caliChl;
                    CailBox toolBox = null;
                    // In standalone and Windows real-time modes the tool comes from the grid row.
                    // In the other modes a new CailBox is built here with fixed arguments.
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.单机版本 || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.windows实时运算)
                    {
                        toolBox = listVoc[0].toolBox;
                    }
                    else
                    {
                        toolBox = new CailBox(Common.DevType.type.voc21, 1, 1, new Device());
                    }

                    #region 通道对采（即选取调校源通道，实现计算源功率与采样值是否完全一致）
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.联机版本)
                    {
                        // Online pairing by parity: an even channel, such as 4, takes source
                        // channel 1, and an odd channel, such as 3, takes source channel 2. If no
                        // source is found, the return here ends the whole run, skipping the
                        // remaining channels, EndWriteCaliInfo and the instrument stops.
                        List<Common.Cail.CaliChannel> listMutual = _currListMutualCaliChl.Where(f => f.ChlID == 1 && caliChl.ChlID % 2 == 0 || f.ChlID == 2 && caliChl.ChlID % 2 == 1).ToList();
                        if (listMutual.Count > 0)
                        {
                            _currMutualCaliChl = listMutual[0];
                        }
                        else
                        {
                            _logInfo.SendTip(Leaver.Error, Resource.NotFoundPullCaliSourceChl);
                            return;
                        }
                    }
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Linux单机版)
                    {
                        // Linux pairing: channel 1 takes source channel 2, and every other channel
                        // takes source channel 1. A missing source also returns from the whole
                        // method.
                        List<Common.Cail.CaliChannel> listMutual = _currListMutualCaliChl.Where(f => f.ChlID == 1 && caliChl.ChlID != 1 || f.ChlID == 2 && caliChl.ChlID == 1).ToList();
                        if (listMutual.Count > 0)
                        {
                            _currMutualCaliChl = listMutual[0];
                        }
                        else
                        {
                            _logInfo.SendTip(Leaver.Error, Resource.NotFoundPullCaliSourceChl);
                            return;
                        }
                    }
                    #endregion

                    try
                    {
                        // A continue inside the try still passes through finally, so shutting,
                        // ending calibration and releasing are still attempted for a channel that
                        // failed to occupy or to start.
                        if (!_chlQccupy.Qccupy(caliChl))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment,caliChl.ToString()));
                            continue;
                        }
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.单机版本 || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.windows实时运算)
                        {
                            if (!_toolOperation.ToolChlStartCali(toolBox))
                            {
                                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ToolEnterAdjustFailEndAdjust,toolBox.ToString()));
                                continue;
                            }
                        }

                        if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedEnterEndAdjustment,listVoc[0].caliChl.ToString()));
                            continue;
                        }

                        #region 互采板卡(v1.0.0.30)
                        // For an EXObox tool on a main box, the partner channel on the same box
                        // also enters calibration: channel 2 pairs with channel 1, and any other
                        // channel pairs with 2. Partner failures are logged but do not skip the
                        // channel.
                        if (toolBox.RangeType == CailEnum.eToolRangeType.EXObox
                            && caliChl.Box.boxType == CailEnum.BoxType.Mian)
                        {
                            if (caliChl.ChlID == 2)
                            {
                                if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 0x01))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment, CailEnum.ChlID_1));
                                }
                                if (!_caliFunction.ChlStartCali(caliChl.Box, CailEnum.ChlID_1))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedEnterEndAdjustment, CailEnum.ChlID_1));
                                }
                            }
                            else
                            {
                                if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 0x02))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment, CailEnum.ChlID_2));
                                }
                                if (!_caliFunction.ChlStartCali(caliChl.Box, CailEnum.ChlID_2))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedEnterEndAdjustment, CailEnum.ChlID_2));
                                }
                            }
                        }
                        #endregion
                        #region 互采板卡工装 0x46（联机：调校源通道进行标定模式）
                        // With the EXOboxToolB tool, the mutual list entry with the same ChlID is
                        // occupied and put into calibration; its failures are only logged.
                        if (toolBox.RangeType == CailEnum.eToolRangeType.EXOboxToolB
                            && caliChl.Box.boxType == CailEnum.BoxType.Mian
                            && _currListMutualCaliChl != null)
                        {
                            var listMutual = _currListMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                            if (listMutual.Count > 0)
                            {
                                if (!_chlQccupy.Qccupy(listMutual[0]))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment, listMutual[0].ToString()));
                                }
                                if (!_caliFunction.ChlStartCali(listMutual[0].Box, listMutual[0].ChlID))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedEnterEndAdjustment, listMutual[0].ToString()));
                                }
                            }
                        }
                        #endregion

                        #region 联机模式启用互采标定
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.联机版本)
                        {
                            // _listCaliChl is replaced under _lockMutualCaliChl so that it holds
                            // only the chosen source channel before InitTimer is called; finally
                            // stops the timer when it is not null.
                            lock (_lockMutualCaliChl)
                            {
                                _listCaliChl.Clear();
                                _listCaliChl.Add(_currMutualCaliChl);
                            }
                            InitTimer();

                            // The mutual occupy argument matches the source picked by parity: 1
                            // for even channels and 2 for odd ones.
                            if (caliChl.ChlID % 2 == 0)
                            {
                                if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                                }
                            }
                            else
                            {
                                if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                                }
                            }
                        }
                        #endregion
                        #region linux单机模式启用互采标定
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Linux单机版)
                        {
                            lock (_lockMutualCaliChl)
                            {
                                _listCaliChl.Clear();
                                _listCaliChl.Add(_currMutualCaliChl);
                            }
                            InitTimer();

                            // Linux mode follows the earlier rule: channel 1 occupies with 2, and
                            // every other channel occupies with 1.
                            if (caliChl.ChlID == 1)
                            {
                                if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                                }
                            }
                            else
                            {
                                if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                                }
                            }
                        }
                        #endregion

                        // Rows are grouped by EquipAdjustToString, so each group should hold the
                        // 0-point and 1-point rows of one segment.
                        var groupPoint = listVoc.GroupBy(p => { return p.EquipAdjustToString(); });
                        foreach (var vcPoint in groupPoint)
                        {
                            CaliGridDate caliDATES0 = null;
                            CaliGridDate caliDATES1 = null;
                            // The do/while(true) body always runs once, because the unconditional
                            // break exits it on the first pass.
                            do
                            {
                                // If a group holds several rows at the same point, the last one
                                // seen wins.
                                foreach (CaliGridDate caliDATES in vcPoint)
                                {
                                    if (caliDATES.loc == CailEnum.PointLoc._0点)
                                    {
                                        caliDATES0 = caliDATES;
                                    }
                                    else if (caliDATES.loc == CailEnum.PointLoc._1点)
                                    {
                                        caliDATES1 = caliDATES;
                                    }
                                }

                                // A segment missing either point is skipped without a log entry.
                                if (caliDATES0 != null && caliDATES1 != null)
                                {
                                    multiBox = caliDATES0.multiBox;
                                    // A failed multimeter connect returns from the whole method:
                                    // finally still tears down this channel, but later segments
                                    // and channels, EndWriteKb, EndWriteCaliInfo and the
                                    // multimeter stop are all skipped.
                                    if (!_Multimeter.Connect(multiBox))
                                    {
                                        _logInfo.SendTip(Leaver.Error, string.Format(Resource1.IPTcpCantConnect, multiBox.conMultIP));
                                        return;
                                    }

                                    //KB值下发工装
                                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.单机版本 || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.windows实时运算)
                                    {
                                        #region 互采板卡
                                        if (toolBox.RangeType == CailEnum.eToolRangeType.EXObox
                                            && caliChl.Box.boxType == CailEnum.BoxType.Mian)
                                        {
                                            // In standalone modes the EXObox partner is picked
                                            // from _currListCaliChl: channel 2 pairs with 1, and
                                            // any other channel pairs with 2.
                                            var listMutual = _currListCaliChl.Where(f => f.ChlID == 1 && caliChl.ChlID == 2 || f.ChlID == 2 && caliChl.ChlID != 2).ToList();
                                            if (listMutual.Count > 0)
                                            {
                                                _currMutualCaliChl = listMutual[0];
                                            }
                                        }
                                        #endregion
                                    }
                                    //对采板卡通道切换
                                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.联机版本
                                         || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Linux单机版)
                                    {
                                        // Same parity rule as the online selection above. In Linux
                                        // standalone mode the earlier Linux pairing rule is kept
                                        // for the measurement.
                                        var listMutual = _currListMutualCaliChl.Where(f => _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Linux单机版
                                            ? (f.ChlID == 1 && caliChl.ChlID != 1 || f.ChlID == 2 && caliChl.ChlID == 1)
                                            : (f.ChlID == 1 && caliChl.ChlID % 2 == 0 || f.ChlID == 2 && caliChl.ChlID % 2 == 1)).ToList();
                                        // The source is picked again for every segment with the
                                        // same rule used at the start; if none is found, the whole
                                        // method returns, after finally tears down the channel.
                                        if (listMutual.Count > 0)
                                        {
                                            _currMutualCaliChl = listMutual[0];
                                        }
                                        else
                                        {
                                            _logInfo.SendTip(Leaver.Error, Resource.NotFoundPullCaliSourceChl);
                                            return;
                                        }
                                    }

                                    _currCaliChl = caliChl;
                                    _currToolBox = toolBox;

                                    // The run count is cast to byte, so a count of 256 would be
                                    // stored as 0.
                                    caliDATES0.cali_count = (byte)dicRepeatChl[caliChl.ToString()];
                                    caliDATES1.cali_count = (byte)dicRepeatChl[caliChl.ToString()];
                                    // A tool with a ModbusMaster takes the IGBT segment routine;
                                    // all other tools take the standard one.
                                    if (toolBox.ModbusMaster != null)
                                    {
                                        EquipAdjustErrSegmOne_IGBT(caliDATES0, caliDATES1, caliChl, toolBox, multiBox);
                                    }
                                    else
                                    {
                                        EquipAdjustErrSegmOne(caliDATES0, caliDATES1, caliChl, toolBox, multiBox);
                                    }

                                    //增强校准信号采集稳定性
                                    int nChlSwitchWaitingTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                                    _logInfo.SendTip(Leaver.Log, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), nChlSwitchWaitingTime));
                                    // The wait comes after each completed segment, before the next
                                    // segment group is handled.
                                    Thread.Sleep(nChlSwitchWaitingTime);
                                }
                                //取出循环
                                break;
                            } while (true);
                        }

                        // Pending K/B writes are drained inside the try, before finally, so they
                        // finish while this channel is still in calibration mode and still
                        // occupied.
                        EndWriteKb();
                    }
                    catch (Exception ex)
                    {
                        // A caught exception is logged and stops only the current channel; finally
                        // still runs, and the loop moves on to the next channel.
                        _logInfo.SendTip(Leaver.Error, "StartEquipAdjustErrSegm Exception:" + ex.ToString());
                    }
                    finally
                    {
                        //释放相关通道占用
                        if (!_chlQccupy.ChlShut(caliChl))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlShutEndAdjust,caliChl.ToString()));
                        }
                        // Teardown order is shut, end calibration, then release occupancy. Each
                        // failure is only logged, so the later steps still run.
                        if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlEndCaliEndAdjus,caliChl.ToString()));
                        }
                        if (!_chlQccupy.Release(caliChl))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.QccupyReleaseFailedEndAdjus,caliChl.ToString()));
                        }

                        #region 互采板卡(v1.0.0.30)
                        // Mirrors the EXObox setup: the same partner channel (1 when the channel
                        // is 2, otherwise 2) is shut, taken out of calibration and released.
                        if (toolBox.RangeType == CailEnum.eToolRangeType.EXObox
                            && caliChl.Box.boxType == CailEnum.BoxType.Mian)
                        {
                            if (caliChl.ChlID == 2)
                            {
                                if (!_chlQccupy.MutualChlShut(caliChl, 0x01))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlShutEndAdjust, CailEnum.ChlID_1));
                                }
                                if (!_caliFunction.ChlEndCali(caliChl.Box, CailEnum.ChlID_1))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlEndCaliEndAdjus, CailEnum.ChlID_1));
                                }
                                if (!_chlQccupy.Release_caliMutualChl(caliChl, 0x01))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.QccupyReleaseFailedEndAdjus, CailEnum.ChlID_1));
                                }
                            }
                            else
                            {
                                if (!_chlQccupy.MutualChlShut(caliChl, 0x02))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlShutEndAdjust, CailEnum.ChlID_2));
                                }
                                if (!_caliFunction.ChlEndCali(caliChl.Box, CailEnum.ChlID_2))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlEndCaliEndAdjus, CailEnum.ChlID_2));
                                }
                                if (!_chlQccupy.Release_caliMutualChl(caliChl, 0x02))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.QccupyReleaseFailedEndAdjus, CailEnum.ChlID_2));
                                }

                                #region 未知问题，暂时增加1s
                                // Reached only in the branch for channels other than 2, so this
                                // extra 1000 ms wait happens only when the channel is 1.
                                if (caliChl.ChlID == 1)
                                {
                                    //增强校准信号采集稳定性
                                    int nTimeWaitMs = 1000;
                                    _logInfo.SendTip(Leaver.Log, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), nTimeWaitMs));
                                    Thread.Sleep(nTimeWaitMs);
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region 互采板卡工装 0x46
                        // Teardown for the EXOboxToolB mutual channel. Only the end-calibration
                        // result is checked and logged; the shut and release results are not
                        // checked.
                        if (toolBox.RangeType == CailEnum.eToolRangeType.EXOboxToolB
                            && caliChl.Box.boxType == CailEnum.BoxType.Mian
                            && _currListMutualCaliChl != null)
                        {
                            var listMutual = _currListMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                            if (listMutual.Count > 0)
                            {
                                _chlQccupy.ChlShut(listMutual[0]);
                                if (!_caliFunction.ChlEndCali(listMutual[0].Box, listMutual[0].ChlID))
                                {
                                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlEndCaliEndAdjus, listMutual[0].ToString()));
                                }
                                _chlQccupy.Release(listMutual[0]);
                            }
                        }
                        #endregion

                        #region 释放互采占用与关闭互采通道
                        // In online and Linux modes the timer is stopped before the shared source
                        // channel is shut and released. This happens after every channel, so the
                        // next channel selects and occupies a source again.
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.联机版本
                            || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Linux单机版)
                        {
                            if (timer != null)
                            {
                                timer.Stop();
                            }

                            if (!_chlQccupy.ChlShut(_currMutualCaliChl))
                            {
                                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ChlShutEndAdjust,_currMutualCaliChl.ToString()));
                            }
                            if (!_chlQccupy.Release(_currMutualCaliChl))
                            {
                                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.QccupyReleaseFailedEndAdjus,_currMutualCaliChl.ToString()));
                            }
                        }
                        #endregion

                        // The tool leaves calibration mode only in the modes where it was told to
                        // enter it.
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.单机版本 || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.windows实时运算)
                        {
                            if (!_toolOperation.ToolChlEndCali(toolBox))
                            {
                                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ToolExitAdjusFailEndAdjust,toolBox.ToString()));
                            }
                        }
                    }
                }

                // Runs once after all channels, using only boxes with a successful write in this
                // run, because the map was cleared at the start.
                EndWriteCaliInfo();
            #endregion

            // The multimeter is stopped, and in online and Linux modes the ammeter type chosen by
            // the same flag is stopped too; the null-conditional calls allow for the ammeter
            // connection never having been made.
            _Multimeter.Stop();
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.联机版本
                 || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Linux单机版)
            {
                #region 监控电流表之TCP版
                if (_configCali.IsTCPConnect_DLB)
                {
                    _Ammeter_TCP?.Stop();
                }
                #endregion
                #region 监控电流表之串口版
                else
                {
                    _Ammeter?.Stop();
                }
                #endregion
            }
            
            // The completion message is logged whenever the method reaches its end, even if some
            // channels failed.
            _logInfo.SendTip(Leaver.Log, string.Format(Resource.rightMenuFunction + ":" + Resource.AdjustFinish));
        }
    #endregion
    }
}
