/*
 * Runs automatic calibration for a group of device channels that share one tool box and one meter
 * box. EquipAdjustAllChl occupies each channel and puts it into calibration mode (and, in the aux
 * modes, the tool as well). It then picks the calibration types from the first channel's box type
 * and runs AdiustCaliType_SelfCali for each selected type and range, and finally
 * ReleaseStartedChls hands the channels back. For each segment, AdiustCaliType_SelfCali sets a low
 * and a high point on all channels through AdjustAPoint_MultiChl, switches the tool to each
 * channel in turn to sample, and passes each low/high pair to AutoAdjustOneMultMr_MultiChl to
 * compute KB. When every channel succeeds on a segment, the next segment reuses the high readings
 * kept in mapTemp as its low point and only sets and samples its high end. The shared field
 * toolBox.toolTempChlID is rewritten from dicDevChlAndToolChlMap before the per-channel tool
 * calls.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Threading;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;
using DorveMex.MeasureEquip;

namespace DorveMex.BLL
{
    public partial class EquipAdjust
    {
        #region 自动校准--整体

        /// <summary>
        /// 所有通道自动校准
        /// </summary>
        private void EquipAdjustAllChl(List<CaliChannel> listCaliChl, CailBox toolBox, CailBox multiBox)
        {
            // Every channel must be occupied and put into calibration mode before any range is
            // calibrated. The first failure ends and releases the channels already occupied in
            // this loop and returns.
            List<CaliChannel> listStartedChl = new List<CaliChannel>();
            // Channels are started strictly in list order, and each must finish occupy, tool start
            // and channel start before the next one is touched.
            foreach (var temp in listCaliChl)
            {
                // ToolChlStartCali below receives only toolBox, so the mapped tool channel of this
                // device channel has to be written into it first; the map is indexed by the
                // channel's string form and throws if the channel has no entry.
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[temp.ToString()];
                // Marks this channel in dicRepeatChl by its string key; a channel listed twice
                // just writes the same entry again.
                dicRepeatChl[temp.ToString()] = 1;
                if (!_chlQccupy.Qccupy(temp))
                {
                    _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.ChlFailedOccupyEndAdjustment, temp.ToString()));
                    ReleaseStartedChls(listStartedChl, toolBox, false);
                    return;
                }
                // The channel is added right after a successful occupy, so if the tool or channel
                // start below fails, this channel is also ended and released by
                // ReleaseStartedChls.
                listStartedChl.Add(temp);
                if (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AuxCali || _configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.MainAuxCali)
                {
                    if (!_toolOperation.ToolChlStartCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.ToolEnterAdjustFailEndAdjust, toolBox.ToString()));
                        ReleaseStartedChls(listStartedChl, toolBox, false);
                        return;
                    }
                }
                // Puts the device channel itself into calibration mode; unlike a failed shut
                // below, a failure here stops the whole run.
                if (!_caliFunction.ChlStartCali(temp.Box, temp.ChlID))
                {
                    _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.ChlFailedEnterEndAdjustment, temp.ToString()));
                    ReleaseStartedChls(listStartedChl, toolBox, false);
                    return;
                }
                // The channel is shut after entering calibration mode. A failed shut is only
                // logged and the loop goes on with the next channel.
                if (!_chlQccupy.ChlShut(temp))
                {
                    _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.ChlShutEndAdjust, temp.ToString()));
                }
            }

            // The type sequence depends only on the first channel's box, so every channel in the
            // list is assumed to be on the same kind of box. A box that is neither Watt nor Aux
            // calibrates nothing and goes straight to the write-KB end and release.
            if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Watt) //功率源
            {
                #region 电压档
                // Each type runs when CalTypeDefault is set or its own flag in CaliTypeSel is set.
                // Voltage types always use range index 0.
                if (_configCali.CalTypeDefault || true == _configCali.CaliTypeSel.bCV)
                {
                    if (!AdiustCaliType_SelfCali(listCaliChl, toolBox, multiBox, 0, (byte)CaliType.epWattCV))
                    {
                        return;
                    }
                }
                if (_configCali.CalTypeDefault || true == _configCali.CaliTypeSel.bDV)
                {
                    // When Oter.GetNoCaliDV is true, DV gets no pass of its own; the CV pass
                    // resets the DV KB points alongside the CV ones instead.
                    if (Oter.GetNoCaliDV(_configCali, toolBox))
                    {
                        _logInfo.SendTip(Leaver.Mid, string.Format(Resource1.DoNotDoDVDvCopeCV, listCaliChl[0].ToString()));
                    }
                    else if (!AdiustCaliType_SelfCali(listCaliChl, toolBox, multiBox, 0, (byte)CaliType.epWattDV))
                    {
                        return;
                    }
                }
                #endregion

                #region 电流档
                //分档校准
                foreach (var key in listCaliChl[0].Box.CCRangeHigh)
                {
                    // Current ranges are taken from the keys of the first box's CCRangeHigh.
                    // listEquipAdjustNeedCaliRange holds 1-based range numbers, so key 0 is
                    // calibrated only if the list contains 1, key 2 only if it contains 3, and so
                    // on.
                    int index = key.Key;
                    if (_configCali.listEquipAdjustNeedCaliRange.Contains(index + 1))
                    {
                        if (_configCali.CalTypeDefault || true == _configCali.CaliTypeSel.bCC)
                        {
                            if (!AdiustCaliType_SelfCali(listCaliChl, toolBox, multiBox, index, (byte)CaliType.epWattCC))
                            {
                                return;
                            }
                        }

                        if (_configCali.CalTypeDefault || true == _configCali.CaliTypeSel.bDC)
                        {
                            if (Oter.GetNoCaliDC(_configCali, toolBox))
                            {
                                _logInfo.SendTip(Leaver.Mid, string.Format(Resource1.DoNotDoDCDCIsCopemCC, listCaliChl[0].ToString()));
                            }
                            else if (!AdiustCaliType_SelfCali(listCaliChl, toolBox, multiBox, index, (byte)CaliType.epWattDC))
                            {
                                return;
                            }
                        }
                    }
                }
                #endregion

            }
            else if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Aux) //辅助源
            {
                // Aux boxes have a single calibration type, AuxDV at range 0.
                if (_configCali.CalTypeDefault || true == _configCali.CaliTypeSel.bAuxDV)//辅助源电压
                {
                    if (!AdiustCaliType_SelfCali(listCaliChl, toolBox, multiBox, 0,
                              (byte)CaliType.epAuxDV))
                    {
                        return;
                    }
                }
            }

            // Runs after all types are done and before the channels are released, while they are
            // still in calibration mode.
            EndWriteKb();

            // Releases the whole input list with shutting enabled, not the started list; on this
            // path the two lists hold the same channels.
            ReleaseStartedChls(listCaliChl, toolBox, true);
        }

        /// <summary>
        /// Per channel: shut it when asked, end calibration mode, take the tool out of calibration
        /// in the aux modes, and release it. Failures are only logged.
        /// </summary>
        private void ReleaseStartedChls(List<CaliChannel> listStartedChl, CailBox toolBox, bool bShut)
        {
            // Each step is tried for every channel, whatever earlier steps returned, so one
            // failing channel does not keep the others occupied.
            foreach (var temp in listStartedChl)
            {
                // Shutting is skipped on the early-failure paths (bShut false) and done here only
                // on the normal end of a run.
                if (bShut && !_chlQccupy.ChlShut(temp))
                {
                    _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.ChlShutEndAdjust, temp.ToString()));
                }

                // Calibration mode is ended before the tool exits calibration and before the
                // occupancy is released.
                if (!_caliFunction.ChlEndCali(temp.Box, temp.ChlID))
                {
                    _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.ChlEndCaliEndAdjus, temp.ToString()));
                }
                // ToolChlEndCali receives only toolBox, so the mapped tool channel of this device
                // channel is written into it just before that call.
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[temp.ToString()];
                if (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AuxCali || _configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.MainAuxCali)
                {
                    if (!_toolOperation.ToolChlEndCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                    }
                }
                // Release comes last, so the channel stays occupied until its calibration mode and
                // the tool's have both been ended.
                if (!_chlQccupy.Release(temp))
                {
                    _logInfo.SendTip(Leaver.Sys, string.Format(Resource1.QccupyReleaseFailedEndAdjus, temp.ToString()));
                }
            }
        }
        #endregion

        #region 按单个校准类型校准
        /// <summary>
        /// Calibrates one calibration type on one range for all listed channels, segment by
        /// segment. The first channel's box, range and tool mapping drive the segment list, tool
        /// range and meter setup for the whole group. Every return shown is true, including when no
        /// segments are found or the tool range is unsupported; problems are reported through logs
        /// and through error records passed to EndCaliDateResult.
        /// </summary>
        public bool AdiustCaliType_SelfCali(List<CaliChannel> listCaliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, byte byCaliType)
        {
            // Tool setup and the SwitchTool_MultiChlCali calls are made with listCaliChl[0], so
            // the tool channel is pointed at the first channel here. The per-channel loops move it
            // later.
            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[listCaliChl[0].ToString()];
            List<CaliSegmParamValue> listDesiredCaliSegment = new List<CaliSegmParamValue>();
            // When GetAdjustSegm reports no segments for this type and range, the type is skipped
            // and the caller carries on with the next one.
            if (!_caliPeriod.GetAdjustSegm(_configCali, listCaliChl[0].Box, nRangeIndex, byCaliType, out listDesiredCaliSegment))
            {
                return true;
            }
            //打印校准类型标题
            _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.StartAdjustmentType, CaliCallMethod.EquiCaliPrint(listCaliChl[0], byCaliType, (byte)nRangeIndex), CaliType.Text(CaliType.GetType(byCaliType))));
            //小工装分档
            int nToolRangeIndex = _toolOperation.GetToolRange(listCaliChl[0], toolBox, nRangeIndex, byCaliType);
            // A tool range of -1 means the tool cannot cover this range. The message depends on
            // the type: CC and DC report an unsupported current range, and every other type
            // reports a voltage range that is too small.
            if (nToolRangeIndex == -1)
            {
                string errorTip;
                if (byCaliType == (byte)CaliType.epWattCC || byCaliType == (byte)CaliType.epWattDC)
                {
                    errorTip = Resource.ToolCCRangeUnsupportedTheXwj;
                }
                else
                {
                    errorTip = Resource.ToolVoltRangeTooSmall;
                }
                _logInfo.SendTip(Leaver.Sys, errorTip);
                return true;
            }
            //初始化主辅源档位和功率
            _Multimeter.Config(listCaliChl[0], toolBox, multiBox, nRangeIndex, byCaliType, nToolRangeIndex);
            //工装切换状态
            string strError = string.Empty;
            // Starts true so the first segment always does the full low-then-high pass. After each
            // segment it becomes true if any channel failed and false if all succeeded, which
            // picks the pass for the next segment.
            bool bCaliLowPoint = true;
            // Passed by ref to SwitchTool_MultiChlCali, so its value after one call carries into
            // the next switch call, including across segments when the rules below leave it
            // unchanged.
            bool isSwitchTool = true;
            CaliGridDate CaliDateTemp = new CaliGridDate();
            // Keyed by the EquiAdjustPrint string of channel, type, range and segment. It carries
            // each channel's sampled high-end record forward to the following segment, where it
            // serves as the low point.
            Dictionary<string, CaliGridDate> mapTemp = new Dictionary<string, CaliGridDate>();
            // Segments are processed in the order GetAdjustSegm returned them, and within each
            // segment all channels are set before any is sampled.
            for (int nIndex = 0; nIndex < listDesiredCaliSegment.Count; nIndex++)//循环所有段
            {
                // SegmID is 1-based in the segment list, while the KB reset, the records and the
                // mapTemp keys use the 0-based segmID. For example, SegmID 1 becomes segmID 0, and
                // its high reading is stored under the key for segment 1.
                int segmID = listDesiredCaliSegment[nIndex].SegmID - 1;
                double releaseLow = listDesiredCaliSegment[nIndex].Low;
                double releaseHigh = listDesiredCaliSegment[nIndex].High;
                // The wait after setting points is read once per segment and used for both the low
                // and the high settling sleeps.
                int voltOutputWait = ToolWaitTime.GetVoltOutputWait(_configCali);
                //设备低端
                foreach (var chl in listCaliChl)
                {
                    // Each channel's KB points for this segment are reset before any point is set,
                    // using the segment's Low and High as the range limits.
                    _reSetSegKBHighLowPoint.ReSetKBPoint(chl, nRangeIndex, segmID, byCaliType, releaseLow, releaseHigh);
                    // DV and DC get no separate pass when Oter.GetNoCaliDV or GetNoCaliDC is true,
                    // so their points are reset here together with CV and CC.
                    if (Oter.GetNoCaliDV(_configCali, toolBox) && byCaliType == (byte)CaliType.epWattCV)
                    {
                        _reSetSegKBHighLowPoint.ReSetKBPoint(chl, nRangeIndex, segmID, (byte)CaliType.epWattDV, releaseLow, releaseHigh);
                    }
                    if (Oter.GetNoCaliDC(_configCali, toolBox) && byCaliType == (byte)CaliType.epWattCC)
                    {
                        _reSetSegKBHighLowPoint.ReSetKBPoint(chl, nRangeIndex, segmID, (byte)CaliType.epWattDC, releaseLow, releaseHigh);
                    }
                }
                // In the full pass, the low end is set and sampled first, then the high end, and
                // KB is computed from both. In the high-only pass, just the high end is set and
                // sampled, and the low end is taken from mapTemp.
                if (bCaliLowPoint)
                {
                    #region 校准低端
                    //switch to tool
                    Dictionary<CaliChannel, CaliGridDate> mapMeter = new Dictionary<CaliChannel, CaliGridDate>();
                    // mapSet holds each channel's low-end record from setting until the KB step.
                    // mapMeter holds the high-end record.
                    Dictionary<CaliChannel, CaliGridDate> mapSet = new Dictionary<CaliChannel, CaliGridDate>();
                    isSwitchTool = true;
                    // The tool is switched for the whole group using the first channel and the
                    // segment's low value. isSwitchTool is reset to true first, so the first
                    // switch of every full pass is asked to switch.
                    if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref isSwitchTool,
                           releaseLow))
                    {
                        strError = Resource.FailedToSwitchTooling;
                        // When the switch fails, each channel gets freshly built low and high
                        // records closed with the error, so the segment still produces a result
                        // row per channel.
                        foreach (CaliChannel chlTemp in listCaliChl)
                        {
                            CaliGridDate cgdLow = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.Low, releaseLow);
                            CaliGridDate cgdHigh = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.High, releaseHigh);
                            cgdHigh.SetValue_Low = releaseLow;
                            EndCaliDateResult(cgdLow, cgdHigh, strError, false);
                        }
                        _logInfo.SendTip(Leaver.Sys, strError);
                        // bCaliLowPoint is not changed on this path, so it stays true and the next
                        // segment also starts with the full pass.
                        continue;
                    }
                    else
                    {
                        // The low point is set on every channel before any is sampled, so all
                        // channels settle during the single voltOutputWait below.
                        foreach (var chlTemp in listCaliChl)
                        {
                            CaliGridDate cgdLow = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.Low, releaseLow);
                            cgdLow.StartTime = DateTime.Now;
                            cgdLow.Temperature = _configCali.laboratoryConfig.Temperature;
                            cgdLow.Humidity = _configCali.laboratoryConfig.Humidity;
                            // Fills in the record's step and meter mode. cmdMode, which is read
                            // when the point is set, comes from the record.
                            CaliWorkType.GetStepAndMeterMode(ref cgdLow);
                            
                            //set value
                            if (!AdjustAPoint_MultiChl(ref cgdLow))
                            {
                                strError = string.Format(Resource1.FailedToSetLowPointEndTheAdjustmentOfThisSegment,
                                 CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)segmID));
                                _logInfo.SendTip(Leaver.Sys, strError);
                                cgdLow.err_code = (short)ErrorCode.epSetPointValueWrong;
                                cgdLow.bError = true;
                                cgdLow.strErr = strError;
                            }
                            // The record is stored even when setting failed, so every channel gets
                            // an entry in mapSet and later lookups by channel do not miss.
                            mapSet[chlTemp] = cgdLow;
                        }
                        //开始测量
                        _Multimeter.StartMeasurement();
                        _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.EquiAdjustPrint(
                                      listCaliChl[0], byCaliType, (byte)nRangeIndex, (byte)segmID),
                                      voltOutputWait));
                        // Blocks this thread for the settling time once for the whole group, after
                        // measurement has started and before any channel is sampled.
                        Thread.Sleep(voltOutputWait);
                        //3切档校准
                        foreach (var chlTemp in listCaliChl)
                        {
                            // The tool is pointed at this channel's mapped tool channel before
                            // SetToolCaliModel switches to it.
                            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[chlTemp.ToString()];
                            // A failed channel switch is only logged here. The channel's low
                            // record stays in mapSet without this sample, and the high-end step
                            // below still runs for it.
                            if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, (byte)ConvertType.SwitchChl, (byte)nRangeIndex, 0, 0))//切换通道
                            {
                                strError = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                                _logInfo.SendTip(Leaver.Sys, strError);
                            }
                            else
                            {
                                _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));
                                int toolWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
                                _logInfo.SendTip(Leaver.Mid, String.Format(Resource1.ToolingSwitchingWaitingTimeMs, toolWaitTime));
                                Thread.Sleep(toolWaitTime);
                                // _lowCaliDate and _cgdTemp are shared fields set just before
                                // sampling, and each channel overwrites them in turn.
                                CaliGridDate cgdLow = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.Low, releaseLow); _lowCaliDate = cgdLow;
                                CaliGridDate cgdHigh = mapSet[chlTemp]; _cgdTemp = cgdHigh;
                                // Samples the low-end record taken from mapSet (named cgdHigh
                                // here), using the tool range found at the start of this method.
                                _sample.DlgSampleMr(ref cgdHigh, nToolRangeIndex);

                                // The wait between channels is applied after each successful
                                // sample, including after the last channel.
                                int wait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                                _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, chlTemp.ToString(), wait));
                                Thread.Sleep(wait);
                            }
                        }

                        // Choosing whether the high end switches the tool. For a multi-channel
                        // tool and a DV type, the flag is forced true when the box lacks DV
                        // support, then forced false for AuxDV with NoAdjust mode, and otherwise
                        // keeps the value left by the previous call. For example, epAuxDV on a box
                        // without DV support in NoAdjust mode ends up false. CV, CC and DC types,
                        // and single-channel tools, always give false.
                        if (toolBox.MutiChlTool)
                        {
                            if (byCaliType == (byte)CaliType.epWattDV || byCaliType == (byte)CaliType.epAuxDV
                                || byCaliType == (byte)CaliType.epPowerDV )
                            {
                                if (!BoxCalc.DVSupport(listCaliChl[0].Box))
                                {
                                    isSwitchTool = true;
                                }
                                if (byCaliType == (byte)CaliType.epAuxDV
                                    && _configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.NoAdjust)
                                {
                                    isSwitchTool = false;
                                }
                            }
                            else
                            {
                                isSwitchTool = false;
                            }
                        }
                        else
                        {
                            isSwitchTool = false;
                        }
                        // The second switch uses releaseLow as well, as the low-end switch does.
                        if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref isSwitchTool,
                                releaseLow))
                        {
                            strError = Resource.FailedToSwitchTooling;
                            foreach (CaliChannel chlTemp in listCaliChl)
                            {
                                CaliGridDate cgdLow = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.Low, releaseLow);
                                CaliGridDate cgdHigh = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.High, releaseHigh);
                                cgdHigh.SetValue_Low = releaseLow;
                                EndCaliDateResult(cgdLow, cgdHigh, strError, false);
                            }
                            _logInfo.SendTip(Leaver.Sys, strError);
                            continue;
                        }
                        else
                        {
                            // High points are set on all channels before any is sampled, in the
                            // same way as the low points.
                            foreach (var chlTemp in listCaliChl)
                            {
                                CaliGridDate cgdHigh = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.High, releaseHigh);
                                cgdHigh.StartTime = DateTime.Now;
                                cgdHigh.Temperature = _configCali.laboratoryConfig.Temperature;
                                cgdHigh.Humidity = _configCali.laboratoryConfig.Humidity;
                                CaliWorkType.GetStepAndMeterMode(ref cgdHigh);
                                //set value
                                if (!AdjustAPoint_MultiChl(ref cgdHigh))
                                {
                                    strError = string.Format(Resource1.FailedToSetHighPointEndTheAdjustmentOfThisSegment,
                                        CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)segmID));
                                    _logInfo.SendTip(Leaver.Sys, strError);
                                    cgdHigh.err_code = (short)ErrorCode.epSetHighPointValueWrong;
                                    cgdHigh.bError = true;
                                    cgdHigh.strErr = strError;
                                }
                                mapMeter[chlTemp] = cgdHigh;
                            }
                            // The write-KB worker is started only when there is no thread yet or
                            // the previous one has finished. It is marked as a background thread,
                            // so it does not keep the process alive.
                            if (this._thredWriteKb == null || !_thredWriteKb.IsAlive)
                            {
                                _thredWriteKb = new Thread(this.ThredWriteKb_MultiChl);
                                CaliCallMethod.ThreadUpdateLanguage(_thredWriteKb, _configCali);
                                _thredWriteKb.IsBackground = true;
                                _thredWriteKb.Start();
                            }
                            _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.EquiAdjustPrint(
                                         listCaliChl[0], byCaliType, (byte)nRangeIndex, (byte)segmID),
                                         voltOutputWait));
                            // This settling sleep comes after the worker starts, so the worker can
                            // run while the high outputs settle.
                            Thread.Sleep(voltOutputWait);
                            // Collects failures across channels. A failed switch or a failed KB
                            // calculation on any one channel makes the whole next segment a full
                            // pass.
                            bool bAnyFailed = false;
                            //5切档校准
                            foreach (var chlTemp in listCaliChl)
                            {
                                // The tool is switched again for each channel, because the high
                                // end has to be sampled channel by channel as well.
                                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[chlTemp.ToString()];
                                if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, (byte)ConvertType.SwitchChl, (byte)nRangeIndex, 0, 0))//切换通道
                                {
                                    strError = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                                    _logInfo.SendTip(Leaver.Sys, strError);
                                    string idStrlow = CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)(segmID + 1));
                                    // Even when the channel switch fails, the unsampled high
                                    // record is stored under the next segment's ID, and the next
                                    // segment measures both ends again.
                                    mapTemp[idStrlow] = mapMeter[chlTemp];
                                    bAnyFailed = true;
                                    continue;
                                }
                                else
                                {
                                    _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));
                                    int toolWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
                                    _logInfo.SendTip(Leaver.Mid, String.Format(Resource1.ToolingSwitchingWaitingTimeMs, toolWaitTime));
                                    Thread.Sleep(toolWaitTime);
                                    // This low record is built from the ShowValue and MeterValue
                                    // in mapSet and is only stored in _lowCaliDate. The KB step
                                    // below uses the mapSet record itself.
                                    CaliGridDate cgdLow = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.Low, releaseLow, mapSet[chlTemp].ShowValue, mapSet[chlTemp].MeterValue);
                                    _lowCaliDate = cgdLow;
                                    CaliGridDate cgdHigh = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.High, releaseHigh); _highCaliDate = cgdHigh;
                                    CaliGridDate cgdMeterHigh = mapMeter[chlTemp]; _cgdTemp = cgdMeterHigh;
                                    _sample.DlgSampleMr(ref cgdMeterHigh, nToolRangeIndex);
                                    // The sampled high record is stored under the key for segmID +
                                    // 1. The next segment's segmID equals that number, so its
                                    // high-only pass finds the record as its low point.
                                    string idStrHigh = CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)(segmID + 1));
                                    mapTemp[idStrHigh] = cgdMeterHigh;

                                    // SetValue_Low on the high record is given this segment's low
                                    // release value before KB is computed.
                                    CaliGridDate lowCaliDate = mapSet[chlTemp];
                                    CaliGridDate highCaliDate = mapMeter[chlTemp];
                                    highCaliDate.SetValue_Low = releaseLow;
                                    // The call overwrites bCaliLowPoint with this channel's KB
                                    // result (true on failure). It has no effect on the pass
                                    // already chosen, and the value is only kept through
                                    // bAnyFailed.
                                    AutoAdjustOneMultMr_MultiChl(ref lowCaliDate, ref highCaliDate, ref bCaliLowPoint, ref CaliDateTemp, out strError);
                                    bAnyFailed |= bCaliLowPoint;

                                    if (!string.IsNullOrWhiteSpace(strError))
                                    {
                                        _logInfo.SendTip(Leaver.Sys, strError);
                                    }
                                    // The pair is closed with whatever error text the KB step
                                    // produced. An empty string means the calculation succeeded.
                                    EndCaliDateResult(lowCaliDate, highCaliDate, strError, false);
                                    //切换通道等待时间
                                    int wait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                                    _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, chlTemp.ToString(), wait));
                                    Thread.Sleep(wait);
                                }
                            }
                            // For example, with three channels all succeeding this becomes false
                            // and the next segment runs high-only. If one channel's switch or KB
                            // fails, all channels run the full pass next time.
                            bCaliLowPoint = bAnyFailed;
                        }
                    }
                    #endregion
                }
                else
                {
                    // The high-only pass decides isSwitchTool first, by the same rules as the full
                    // pass. Here the flag may still carry the value from the previous segment's
                    // second switch.
                    if (toolBox.MutiChlTool)
                    {
                        if (byCaliType == (byte)CaliType.epWattDV || byCaliType == (byte)CaliType.epAuxDV
                            || byCaliType == (byte)CaliType.epPowerDV)
                        {
                            if (!BoxCalc.DVSupport(listCaliChl[0].Box))
                            {
                                isSwitchTool = true;
                            }
                            if (byCaliType == (byte)CaliType.epAuxDV
                                && _configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.NoAdjust)
                            {
                                isSwitchTool = false;
                            }
                        }
                        else
                        {
                            isSwitchTool = false;
                        }
                    }
                    else
                    {
                        isSwitchTool = false;
                    }
                    #region 校准高端
                    //switch to tool
                    if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref isSwitchTool,
                          releaseLow))
                    {
                        // A failed switch here closes every channel's pair with the error and
                        // forces the next segment back to the full pass, because no high readings
                        // were stored for it.
                        strError = Resource.FailedToSwitchTooling;
                        foreach (CaliChannel chlTemp in listCaliChl)
                        {
                            CaliGridDate cgdLow = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.Low, releaseLow);
                            CaliGridDate cgdHigh = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.High, releaseHigh);
                            cgdHigh.SetValue_Low = releaseLow;
                            EndCaliDateResult(cgdLow, cgdHigh, strError, false);
                        }
                        _logInfo.SendTip(Leaver.Sys, strError);
                        // Setting this back to true matters because mapTemp has no entries for the
                        // next segment's ID after this failure.
                        bCaliLowPoint = true;
                        continue;
                    }
                    else
                    {
                        // In this pass, mapMeter is the only per-segment map. The low end comes
                        // from mapTemp, so no mapSet is needed.
                        Dictionary<CaliChannel, CaliGridDate> mapMeter = new Dictionary<CaliChannel, CaliGridDate>();
                        foreach (var chlTemp in listCaliChl)
                        {
                            CaliGridDate cgdHigh = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.High, releaseHigh);
                            cgdHigh.StartTime = DateTime.Now;
                            cgdHigh.Temperature = _configCali.laboratoryConfig.Temperature;
                            cgdHigh.Humidity = _configCali.laboratoryConfig.Humidity;
                            CaliWorkType.GetStepAndMeterMode(ref cgdHigh);
                            //set value
                            if (!AdjustAPoint_MultiChl(ref cgdHigh))
                            {
                                strError = string.Format(Resource1.FailedToSetHighPointEndTheAdjustmentOfThisSegment,
                                     CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)segmID));
                                _logInfo.SendTip(Leaver.Sys, strError);
                                cgdHigh.err_code = (short)ErrorCode.epSetHighPointValueWrong;
                                cgdHigh.bError = true;
                                cgdHigh.strErr = strError;
                            }
                            mapMeter[chlTemp] = cgdHigh;
                        }
                        // Measurement starts only after all high points are set. This pass has no
                        // low-end step of its own.
                        _Multimeter.StartMeasurement();
                        _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.EquiAdjustPrint(
                                    listCaliChl[0], byCaliType, (byte)nRangeIndex, (byte)segmID),
                                    voltOutputWait));
                        Thread.Sleep(voltOutputWait);
                        // Same rule as in the full pass: any failed channel sends the next segment
                        // down the full pass.
                        bool bAnyFailed = false;
                        //3切档校准
                        foreach (var chlTemp in listCaliChl)
                        {
                            // The tool is pointed at this channel's mapped tool channel before the
                            // channel switch.
                            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[chlTemp.ToString()];
                            if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, (byte)ConvertType.SwitchChl, (byte)nRangeIndex, 0, 0))//切换通道
                            {
                                strError = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                                _logInfo.SendTip(Leaver.Sys, strError);
                                string idStrHigh = CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)(segmID + 1));
                                mapTemp[idStrHigh] = mapMeter[chlTemp];
                                bAnyFailed = true;
                                continue;
                            }
                            else
                            {
                                _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));
                                int toolWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
                                _logInfo.SendTip(Leaver.Mid, String.Format(Resource1.ToolingSwitchingWaitingTimeMs, toolWaitTime));
                                Thread.Sleep(toolWaitTime);
                                // The low-end key uses this segment's own segmID. For example,
                                // segment SegmID 2 (segmID 1) looks up the key for segment 1,
                                // which the segment with SegmID 1 stored. The lookup only succeeds
                                // when the previous processed segment's SegmID is exactly one
                                // less.
                                string idStrLow = CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)segmID);
                                // On a high-only pass the low reading comes from mapTemp under
                                // this segment's ID, which is the previous segment's high reading
                                // stored under segmID + 1. A segment that was skipped or failed
                                // sends the next segment down the full pass instead.
                                CaliGridDate cgdLow = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.Low, releaseLow, mapTemp[idStrLow].ShowValue, mapTemp[idStrLow].MeterValue);  _lowCaliDate = cgdLow;
                                // This record and cgdLow above are only stored in the shared
                                // fields. The KB step uses the records built further down.
                                CaliGridDate cgdHigh = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID, byCaliType, CailEnum.PointLoc.High, releaseHigh, mapMeter[chlTemp].ShowValue, mapMeter[chlTemp].MeterValue); _highCaliDate = cgdHigh;
                                CaliGridDate cgdHighMeter = mapMeter[chlTemp]; _cgdTemp = cgdHighMeter;
                                _sample.DlgSampleMr(ref cgdHighMeter, nToolRangeIndex);
                                // The newly sampled high is stored under segmID + 1 so the next
                                // segment can use it as its low point, continuing the chain.
                                string IdStrHigh = CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)(segmID + 1));
                                mapTemp[IdStrHigh] = cgdHighMeter;

                                string IdStrLow = CaliCallMethod.EquiAdjustPrint(chlTemp, byCaliType, (byte)nRangeIndex, (byte)segmID);
                                // The low record is rebuilt from the stored previous high reading
                                // instead of being set again on the channel.
                                CaliGridDate lowCaliDate = CaliCallMethod.GetInitCaliDate(chlTemp, toolBox, multiBox, nRangeIndex, segmID,
                                    byCaliType, CailEnum.PointLoc.Low, releaseLow, mapTemp[IdStrLow].ShowValue, mapTemp[IdStrLow].MeterValue);
                                // Copying StartTime keeps the time at which that point was
                                // originally set as the low point's start, since nothing is set
                                // for the low end in this pass.
                                lowCaliDate.StartTime = mapTemp[IdStrLow].StartTime;
                                CaliGridDate highCaliDate = mapMeter[chlTemp];
                                highCaliDate.SetValue_Low = releaseLow;
                                // As in the full pass, the KB result only counts through
                                // bAnyFailed for the next segment.
                                AutoAdjustOneMultMr_MultiChl(ref lowCaliDate, ref highCaliDate, ref bCaliLowPoint, ref CaliDateTemp, out strError);
                                bAnyFailed |= bCaliLowPoint;

                                if (!string.IsNullOrWhiteSpace(strError))
                                {
                                    _logInfo.SendTip(Leaver.Sys, strError);
                                }
                                EndCaliDateResult(lowCaliDate, highCaliDate, strError, false);
                                //切换通道等待时间
                                int wait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                                _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, chlTemp.ToString(), wait));
                                Thread.Sleep(wait);
                            }
                        }
                        // Decides the pass for the next segment in the same way as at the end of
                        // the full pass.
                        bCaliLowPoint = bAnyFailed;
                    }
                    #endregion
                }
                // Measurement is stopped at the end of each segment that reaches this point, so
                // the next segment starts it again after setting its points.
                _Multimeter.StopMeasurement();
            }
            // The caller's checks for false never fire from the code paths shown here.
            return true;
        }

        private void AutoAdjustOneMultMr_MultiChl(ref CaliGridDate lowCaliDate, ref CaliGridDate highCaliDate, ref bool bCaliLowPoint, ref CaliGridDate CaliDateTemp, out string strError)
        {
            // Empty means success. It is filled only when KB calculation fails, and callers test
            // it with IsNullOrWhiteSpace.
            strError = "";
            // Channel, range, segment and type are all read from the low record. The high record
            // is assumed to describe the same channel and segment.
            CaliChannel caliChl = lowCaliDate.caliChl;
            int nRangeIndex = lowCaliDate.nRangeIndex;
            int segmIndex = lowCaliDate.segIndex;
            byte byCaliType = lowCaliDate.byCaliType;
            //计算KB
            _logInfo.SendTip(Leaver.Mid, string.Format(Resource1.CalculateKBValue, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segmIndex)));
            // Computes KB from the low/high pair. On failure, both records get the calculator's
            // err_code, so each end of the segment carries the error.
            if (!_doCalculateKB.CalculateKB(lowCaliDate, highCaliDate, true))
            {
                strError = string.Format(Resource2.FailedToCalculateKBValue, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex
             , (byte)segmIndex),
                                _doCalculateKB.errStr);
                lowCaliDate.err_code = _doCalculateKB.err_code;
                highCaliDate.err_code = _doCalculateKB.err_code;
                // True signals failure to the caller, which folds it into bAnyFailed so the next
                // segment recalibrates the low end.
                bCaliLowPoint = true;
            }
            else
            {
                bCaliLowPoint = false;
            }
            // Both records are queued for upload whenever the Token entry read through
            // ReadIni_GetCaliTaskID is non-blank, whether or not KB succeeded.
            if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
            {
                _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                _caliRTData_Upload.AddUploadRTData(highCaliDate);
            }
        }

        private bool AdjustAPoint_MultiChl(ref CaliGridDate cgd)
        {
            // All inputs are taken from the record. cgd.toolBox serves as the tool box for the
            // tool calls.
            CaliChannel caliChl = cgd.caliChl;
            CailBox box = cgd.toolBox;
            int nRangeIndex = cgd.nRangeIndex;
            byte byCaliType = cgd.byCaliType;
            // SetValue goes to the tool-side voltage setup, while ActualReleaseValue is the value
            // the device channel is told to output.
            double Set_value = cgd.SetValue;
            double Desired_value = cgd.ActualReleaseValue;
            int segmIndex = cgd.segIndex;
            // Passed as false to both tool calls, so neither skips its switch step.
            bool ignoreSwitch = false;
            //工装分档
            int nToolRangeIndex = _toolOperation.GetToolRange(caliChl, box, nRangeIndex, byCaliType);
            // The tool range is looked up again per point with the same arguments as at the start
            // of AdiustCaliType_SelfCali. A -1 here fails the point, and the caller marks the
            // record with a set-point error.
            if (nToolRangeIndex == -1)
            {
                string errorTip;
                if (byCaliType == (byte)CaliType.epWattCC || byCaliType == (byte)CaliType.epWattDC)
                {
                    errorTip = Resource.ToolCCRangeUnsupportedTheXwj;
                }
                else
                {
                    errorTip = Resource.ToolVoltRangeTooSmall;
                }
                _logInfo.SendTip(Leaver.Sys, errorTip);
                return false;
            }
            //切换工装模式
            if (this._configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AuxCali
                || _configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.MainAuxCali)
            {
                // Tool mode and tool voltage are set only in the AuxCali and MainAuxCali modes, in
                // this order. Either failure fails the point before the channel is touched.
                if (!_toolOperation.SwitchToolCaliModeInCaliAuxDV(caliChl, box, byCaliType, nRangeIndex, (byte)nToolRangeIndex, Set_value, ignoreSwitch))
                {
                    return false;
                }
                if (!SetToolVoltageInCaliMainDV(caliChl, box, byCaliType, nRangeIndex, (byte)nToolRangeIndex, Set_value, ignoreSwitch))
                {
                    return false;
                }
            }
            // Aux-box channels are not given a working state. For them, the point consists only of
            // the tool steps above and succeeds once those pass.
            if (caliChl.Box.boxType != CailEnum.BoxType.Aux)
            {
                _logInfo.SendTip(Leaver.Mid, string.Format(Resource2.SetChannelWorkingStatus, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)segmIndex),
                    cgd.cmdMode.ToString()));
                // The channel is driven with the record's cmdMode at the desired release value on
                // this range. The trailing 0 is passed unchanged.
                if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex,
                          Desired_value, 0))
                {
                    _logInfo.SendTip(Leaver.Sys, String.Format(Resource2.ChlSetWork + " " + Resource.failed, caliChl.ToString(), cgd.cmdMode.ToString()));
                    return false;
                }
            }
            // True means the point was set. The caller then keeps the record free of errors and
            // goes on to sampling.
            return true;
        }
        #endregion
    }
}
