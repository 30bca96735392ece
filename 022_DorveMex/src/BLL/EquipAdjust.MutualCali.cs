/*
 * Adjusts one range of the calibrated channels, segment by segment, against tooling and a
 * multimeter. For types 18 and 20 a second group of channels is first put into a test working
 * state. For each segment it sets the low and high points on every channel and samples them
 * through _sample. AutoAdjustOneMultMr_MultiChl then turns each low/high pair into a result, and
 * EndCaliDateResult updates the grid list and queues the segment for a background KB writer. A
 * sampled high record is stored under the next segment's key, so a later segment can reuse it as
 * its low reading and switch the tooling only once. _cgdTemp, _lowCaliDate and _highCaliDate are
 * set just before each sampling call and read by the sample handlers below, while
 * _listThredWriteKbClass is shared under lock with the writer thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common.Cail;
using Common.Resource;
using System.Windows.Forms;
using Common.Cail.Calculate;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;

namespace DorveMex.BLL
{
    public partial class EquipAdjust
    {
        #region 自动调整-一个变量手动指示，另一个变量自动调整 主要是交直流自动调整的实例

        /// <summary>
        /// Adjusts every configured segment of range nRangeIndex for type byCaliType. It returns
        /// true on every path, including the early exits when no segment list is obtained, a mutual
        /// channel refuses its state or no tool range fits, so results are reported only through
        /// _logInfo and the grid records.
        /// </summary>
        public Boolean AdiustCaliType_MutualCali(List<CaliChannel> listCaliChl, List<CaliChannel> listMutualCaliChl, CailBox toolBox, CailBox multiBox, Int32 nRangeIndex, Byte byCaliType)
        {
            // Points the tooling at the tool channel mapped to the first calibrated channel. The
            // indexer throws KeyNotFoundException for an unmapped channel, and listCaliChl must
            // hold at least one channel.
            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[listCaliChl[0].ToString()];
            //获得当前量程 , 现状：只调整指定的量程
            List<CaliSegmParamValue> AdjustSegmParam = new List<CaliSegmParamValue>();
            // Segments come from the calibration period settings for this box, range and type; if
            // none are returned the whole adjustment is skipped.
            if (!_caliPeriod.GetAdjustSegm(_configCali, listCaliChl[0].Box, nRangeIndex, byCaliType, out AdjustSegmParam)) { return true; }
            _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.StartAdjustmentType, CaliCallMethod.EquiCaliPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex),  CaliType.Text(CaliType.GetType(byCaliType))));
            #region 主被校通道设定工作状态

            String stTemp = string.Empty;
            // Only types 18 and 20 prepare the mutual channels; any other type leaves
            // listMutualCaliChl untouched.
            if (byCaliType == 18)   // 交直流调整 
            {
                foreach (CaliChannel item in listMutualCaliChl)
                {
                    // The setpoint is half the largest CVRangeHigh value of the mutual channel's
                    // box: a maximum of 10 gives 5. Max throws InvalidOperationException when
                    // CVRangeHigh is empty.
                    Double dSetValue = item.Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                    _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.SetChannelWorkingStatus, item.ToString(), CaliWorkType.WorkProcessType.CTest.ToString()));
                    if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CTest, item.Box, item.ChlID, 0, dSetValue))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Prompt, String.Format(Resource2.ChlSetWork + " " + Resource.failed, item.ChlID, CaliWorkType.WorkProcessType.CTest.ToString()));
                        // Stops at the first mutual channel that refuses its working state;
                        // channels already set stay in that state.
                        return true;
                    }
                    Thread.Sleep(50);
                }
            }
            else if (byCaliType == 20) //直流电流电流误差调整
            {
                foreach (CaliChannel item in listMutualCaliChl)
                {
                    // Uses the same half-of-maximum setpoint rule as the type 18 branch, with the
                    // DC test working state.
                    Double dSetValue = item.Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                    _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.SetChannelWorkingStatus, item.ToString(), CaliWorkType.WorkProcessType.DCTest.ToString()));
                    if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.DCTest, item.Box, item.ChlID, 0, dSetValue))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Prompt, String.Format(Resource2.ChlSetWork + " " + Resource.failed, item.ChlID, CaliWorkType.WorkProcessType.DCTest.ToString()));
                        return true;
                    }
                    Thread.Sleep(50);
                }
            }
            #endregion
            // bIsTip is passed by ref to every tool switch and keeps its value across segments;
            // the branches below only force it for some cases.
            Boolean bReSetTool = true, bIsTip = true;
            // A single cgdEnd is passed by ref to every AutoAdjustOneMultMr_MultiChl call, across
            // all channels and segments.
            CaliGridDate cgdEnd = new CaliGridDate();
            // Keys are EquiAdjustPrint strings for channel, type, range and segment index. Each
            // value is a segment's high record stored under its index plus one. Example: SegmID 1
            // (index 0) stores its high sample under index 1, and the segment with SegmID 2 reads
            // that key back as its low reading.
            Dictionary<String, CaliGridDate> dic_DealCaliDate = new Dictionary<String, CaliGridDate>();
            Int32 nMeterType = _toolOperation.GetToolRange(listCaliChl[0], toolBox, nRangeIndex, byCaliType);
            // -1 means no tool range fits. The prompt is the current-range message for types 18
            // and 20 and the voltage-range message for every other type.
            if (nMeterType == -1)
            {
                string str = (byCaliType == 18 || byCaliType == 20) ? Resource.ToolCCRangeUnsupportedTheXwj : Resource.ToolVoltRangeTooSmall;
                _logInfo.SendTip(Common.Log.Leaver.Prompt, str);
                return true;
            }
            // The multimeter is configured once for the range; measurement is started inside each
            // segment and stopped at the end of the loop body.
            _Multimeter.Config(listCaliChl[0], toolBox, multiBox, nRangeIndex, byCaliType, nMeterType);
            for (int nSegIndex = 0; nSegIndex < AdjustSegmParam.Count; nSegIndex++)
            {
                // The settling wait is read again for each segment and is applied once after the
                // low points are set and once after the high points are set.
                int iWait = ToolWaitTime.GetVoltOutputWait(_configCali);
                //获得当前段的索引及低高值 , 注意：ini文件中从1开始 , 所以要减一
                Int32 nCurSegmIndex = AdjustSegmParam[nSegIndex].SegmID - 1;
                // Low and High are this segment's two setpoints; both are passed to every point
                // record and to the KB reset below.
                Double Low = AdjustSegmParam[nSegIndex].Low, High = AdjustSegmParam[nSegIndex].High;
                foreach (CaliChannel caliChl in listCaliChl)
                {
                         // Clears the segment's KB high and low points on each channel before any
                         // point is set.
                         _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, nCurSegmIndex, byCaliType, Low, High);
                         // Type 17 also resets type 19's points when Oter.GetNoCaliDV is true, and
                         // type 18 resets type 20's when Oter.GetNoCaliDC is true.
                         if (Oter.GetNoCaliDV(_configCali, toolBox) && byCaliType == 17)
                         {
                             _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, nCurSegmIndex, 19, Low, High);
                         }
                         if (Oter.GetNoCaliDC(_configCali, toolBox) && byCaliType == 18)
                         {
                             _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, nCurSegmIndex, 20, Low, High);
                         }
                }

                // bReSetTool starts true, which selects the full path: switch tool, set low,
                // sample every channel, switch again, set high, sample.
                // It is cleared when every channel of a segment computed its KB. Later segments
                // then take the shorter path, which reuses low readings already stored in
                // dic_DealCaliDate.
                if (bReSetTool)
                {
                    // The first switch passes Low. On failure every channel gets error records for
                    // both points, and the segment is skipped with bReSetTool still true, so the
                    // next segment also takes this path.
                    if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref bIsTip, Low))
                    {
                        stTemp = Resource.FailedToSwitchTooling;
                        foreach (CaliChannel caliChl in listCaliChl)
                        {
                            CaliGridDate TempDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low);
                            CaliGridDate TempDate2 = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.High, High);
                            TempDate2.SetValue_Low = Low;
                            EndCaliDateResult(TempDate, TempDate2, stTemp);
                        }
                        _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                        continue;
                    }

                    // dicCaliDateHigh keeps each channel's high record until it is sampled and
                    // paired with that channel's low record.
                    Dictionary<CaliChannel, CaliGridDate> dicCaliDateHigh = new Dictionary<CaliChannel, CaliGridDate>();
                    {
                        //用以记录低点时的值，MR400以解决高低值延时之间相互干扰的问题
                        Dictionary<CaliChannel, CaliGridDate> dicCaliDateLowTemp = new Dictionary<CaliChannel, CaliGridDate>();
                        // All low points are set before any is sampled, so one settling wait
                        // serves every channel. A channel whose low point fails keeps its record,
                        // marked with Flag_6, and is still sampled and paired later.
                        foreach (CaliChannel caliChl in listCaliChl)
                        {
                            //低点点设置
                            CaliGridDate LowDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low);
                            LowDate.StartTime = DateTime.Now;
                            LowDate.Temperature = _configCali.laboratoryConfig.Temperature;
                            LowDate.Humidity = _configCali.laboratoryConfig.Humidity;
                            CaliWorkType.GetStepAndMeterMode(ref LowDate);
                            if (!AdjustAPoint_MultiChl(ref LowDate))
                            {
                                stTemp = String.Format(Resource1.FailedToSetLowPointEndTheAdjustmentOfThisSegment, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)nCurSegmIndex));
                                _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                                LowDate.err_code = (short)CailEnum.CaliErrorCode.Flag_6;
                                LowDate.bError = true;
                                LowDate.strErr = stTemp;
                            }
                            dicCaliDateLowTemp[caliChl] = LowDate;
                        }


                        // Measurement starts only after every channel has its low point set.
                        _Multimeter.StartMeasurement();
                        //调整通道时完成后才把数据写进表格，这样可让用户查看发送调整命令后表格的结果为空
                        _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.VoltageStabilizationTimeMs,
                            CaliCallMethod.EquiAdjustPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex, (byte)nCurSegmIndex), iWait));
                        //等待振稳时间
                        Thread.Sleep(iWait);
                        foreach (CaliChannel caliChl in listCaliChl)
                        {

                            // Each channel is sampled through its own mapped tool channel, which
                            // first needs calibration mode. If that fails, only a prompt is logged
                            // and this channel's low record is not sampled.
                            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                            if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, (Byte)CailEnum.ToolFunModel.Cali, (Byte)nRangeIndex, 0, 0))
                            {
                                stTemp = String.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                                _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                            }
                            else
                            {
                                _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));
                                #region 切换时候等待特殊功能时间
                                Int32 toolWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
                                _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource1.ToolingSwitchingWaitingTimeMs, toolWaitTime));
                                Thread.Sleep(toolWaitTime);
                                #endregion
                                //低点点调整
                                CaliGridDate LowDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low);
                                // For a low point the acceptance handler returns before reading
                                // _lowCaliDate, so the value set here is replaced before any KB is
                                // computed from it.
                                _lowCaliDate = LowDate;
                                CaliGridDate smaple = dicCaliDateLowTemp[caliChl];
                                // _cgdTemp tells both sample handlers which channel, segment, type
                                // and point is being sampled.
                                _cgdTemp = smaple;
                                // Samples this channel's stored low record with the meter type
                                // chosen by GetToolRange.
                                _sample.DlgSampleMr(ref smaple, nMeterType);
                                //记录当前低点值，供高点以改善要校的值不一致是会相互干扰
                                int iChlSwitchWait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                                _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), iChlSwitchWait));
                                Thread.Sleep(iChlSwitchWait);
                            }
                        }

                        // Chooses bIsTip for the second switch. With multichannel tooling and
                        // types 19, 50 or 33, it becomes true when the box lacks DV support and
                        // false for type 33 in AllAuto mode; otherwise it keeps its previous
                        // value. Every other case forces it to false.
                        if (toolBox.MutiChlTool)
                        {
                            if (byCaliType == 19 || byCaliType == 50 || byCaliType == 33)
                            {
                                if (!BoxCalc.DVSupport(listCaliChl[0].Box))//加上是否能校直流小信号的判断
                                {
                                    bIsTip = true;
                                }
                                if (byCaliType == 33 && _configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.AllAuto)
                                {
                                    bIsTip = false;
                                }
                            }
                            else
                            {
                                bIsTip = false;
                            }
                        }
                        else
                        {
                            bIsTip = false;
                        }

                        // The second switch also passes Low. On failure both points of every
                        // channel get error records and the rest of the segment is skipped.
                        if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref bIsTip, Low))
                        {
                            stTemp = Resource.FailedToSwitchTooling;
                            foreach (CaliChannel caliChl in listCaliChl)
                            {
                                CaliGridDate TempDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low);
                                CaliGridDate TempDate2 = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.High, High);
                                TempDate2.SetValue_Low = Low;
                                EndCaliDateResult(TempDate, TempDate2, stTemp);
                            }
                            _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                            continue;
                        }

                        // High points are all set before any is sampled, as with the low points. A
                        // channel whose high point fails is marked with Flag_9 but is still
                        // sampled and paired.
                        foreach (CaliChannel caliChl in listCaliChl)
                        {
                            //高点设置
                            CaliGridDate HighDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.High, High);
                            HighDate.StartTime = DateTime.Now;
                            HighDate.Temperature = _configCali.laboratoryConfig.Temperature;
                            HighDate.Humidity = _configCali.laboratoryConfig.Humidity;
                            CaliWorkType.GetStepAndMeterMode(ref HighDate);
                            if (!AdjustAPoint_MultiChl(ref HighDate))
                            {
                                stTemp = String.Format(Resource1.FailedToSetHighPointEndTheAdjustmentOfThisSegment, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)nCurSegmIndex));
                                _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                                HighDate.err_code = (short)CailEnum.CaliErrorCode.Flag_9;
                                HighDate.bError = true;
                                HighDate.strErr = stTemp;
                            }
                            dicCaliDateHigh[caliChl] = HighDate;
                        }
                        //处理减去低点的高点数据需要的线程启动
                        if (_thredWriteKb == null || !_thredWriteKb.IsAlive)
                        {
                            _thredWriteKb = new Thread(ThredWriteKb_MultiChl);
                            CaliCallMethod.ThreadUpdateLanguage(_thredWriteKb, _configCali);
                            _thredWriteKb.IsBackground = true;
                            _thredWriteKb.Start();
                        }
                        _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.VoltageStabilizationTimeMs,
                                CaliCallMethod.EquiAdjustPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex, (byte)nCurSegmIndex), iWait));
                        Thread.Sleep(iWait);
                        // bAnyFailed collects the failures of all channels. It becomes bReSetTool
                        // after the loop, so a single failing channel sends the next segment down
                        // the full path.
                        Boolean bAnyFailed = false;

                        foreach (CaliChannel caliChl in listCaliChl)
                        {

                            // Even when calibration mode fails, the unsampled high record is
                            // stored under the segm+1 key, and the next segment takes the full
                            // path again.
                            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                            if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, (Byte)CailEnum.ToolFunModel.Cali, (Byte)nRangeIndex, 0, 0))
                            {
                                stTemp = String.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                                _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                                String strHigh = CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)(nCurSegmIndex + 1));
                                dic_DealCaliDate[strHigh] = dicCaliDateHigh[caliChl];
                                bAnyFailed = true;
                            }
                            else
                            {
                                _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));

                                #region 切换时候等待特殊功能时间
                                Int32 toolWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
                                _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource1.ToolingSwitchingWaitingTimeMs, toolWaitTime));
                                Thread.Sleep(toolWaitTime);
                                #endregion
                                //取出低点记录的值
                                CaliGridDate LowDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low, dicCaliDateLowTemp[caliChl].ShowValue, dicCaliDateLowTemp[caliChl].MeterValue);
                                _lowCaliDate = LowDate;
                                CaliGridDate HighDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.High, High);
                                // The acceptance handler writes the sampled high readings into
                                // _highCaliDate before calling CalculateKB.
                                _highCaliDate = HighDate;
                                CaliGridDate smaple = dicCaliDateHigh[caliChl];
                                _cgdTemp = smaple;
                                _sample.DlgSampleMr(ref smaple, nMeterType);

                                // The sampled high record is stored under the next segment's
                                // index, where the short path looks for its low reading.
                                String strEnd = CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)(nCurSegmIndex + 1));

                                dic_DealCaliDate[strEnd] = smaple;

                                CaliGridDate TempDate = dicCaliDateLowTemp[caliChl];
                                CaliGridDate TempDate2 = dicCaliDateHigh[caliChl];
                                TempDate2.SetValue_Low = Low;
                                // bReSetTool serves as the per-channel failure output here, so
                                // after the call it reflects only this channel; bAnyFailed keeps
                                // the OR over all channels.
                                AutoAdjustOneMultMr_MultiChl(ref TempDate, ref TempDate2, ref bReSetTool, ref cgdEnd, out stTemp);
                                bAnyFailed |= bReSetTool;
                                if (!String.IsNullOrWhiteSpace(stTemp))
                                {
                                    _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                                }

                                // The pair is recorded and queued even when stTemp carries an
                                // error, so the writer thread also sees failed segments.
                                EndCaliDateResult(TempDate, TempDate2, stTemp);
                                int iChlSwitchWait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                                _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), iChlSwitchWait));
                                Thread.Sleep(iChlSwitchWait);
                            }
                        }
                        bReSetTool = bAnyFailed;
                    }
                }
                else  //同一系列工具类（如同一台工具延长模块可能存在多个工具，只有一次切换工具过程，所以只有12只通道调整完后才调整相应的供电点的状态）
                {
                    // The short path sets no low points and applies the same bIsTip rule as the
                    // full path.
                    if (toolBox.MutiChlTool)
                    {
                        if (byCaliType == 19 || byCaliType == 50 || byCaliType == 33)
                        {
                            if (!BoxCalc.DVSupport(listCaliChl[0].Box))//加上是否能校直流小信号的判断
                            {
                                bIsTip = true;
                            }
                            if (byCaliType == 33 && _configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.AllAuto)
                            {
                                bIsTip = false;
                            }
                        }
                        else
                        {
                            bIsTip = false;
                        }
                    }
                    else
                    {
                        bIsTip = false;
                    }

                    // On a failed switch bReSetTool is set back to true, so the next segment sets
                    // and samples its own low points again.
                    if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref bIsTip, Low))
                    {
                        stTemp = Resource.FailedToSwitchTooling;
                        foreach (CaliChannel caliChl in listCaliChl)
                        {
                            CaliGridDate TempDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low);
                            CaliGridDate TempDate2 = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.High, High);
                            TempDate2.SetValue_Low = Low;
                            EndCaliDateResult(TempDate, TempDate2, stTemp);
                        }
                        _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                        bReSetTool = true;
                        continue;
                    }

                    Dictionary<CaliChannel, CaliGridDate> dicCaliDateHigh = new Dictionary<CaliChannel, CaliGridDate>();
                    // Only high points are set here; each channel's low reading comes from
                    // dic_DealCaliDate.
                    foreach (CaliChannel caliChl in listCaliChl)
                    {
                        //高点设置
                        CaliGridDate HighDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.High, High);
                        HighDate.StartTime = DateTime.Now;
                        HighDate.Temperature = _configCali.laboratoryConfig.Temperature;
                        HighDate.Humidity = _configCali.laboratoryConfig.Humidity;
                        CaliWorkType.GetStepAndMeterMode(ref HighDate);
                        if (!AdjustAPoint_MultiChl(ref HighDate))
                        {
                            stTemp = String.Format(Resource1.FailedToSetHighPointEndTheAdjustmentOfThisSegment, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)nCurSegmIndex));
                            _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                            HighDate.err_code = (short)CailEnum.CaliErrorCode.Flag_9;
                            HighDate.bError = true;
                            HighDate.strErr = stTemp;
                        }
                        dicCaliDateHigh[caliChl] = HighDate;
                    }
                    // Measurement starts once every high point is set, followed by one settling
                    // wait for all channels.
                    _Multimeter.StartMeasurement();
                    _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.VoltageStabilizationTimeMs,
                            CaliCallMethod.EquiAdjustPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex, (byte)nCurSegmIndex), iWait));
                    Thread.Sleep(iWait);
                    Boolean bAnyFailed = false;

                    foreach (CaliChannel caliChl in listCaliChl)
                    {

                        toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                        if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, (Byte)CailEnum.ToolFunModel.Cali, (Byte)nRangeIndex, 0, 0))
                        {
                            stTemp = String.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                            _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                            String strHigh = CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)(nCurSegmIndex + 1));
                            dic_DealCaliDate[strHigh] = dicCaliDateHigh[caliChl];
                            bAnyFailed = true;
                        }
                        else
                        {
                            _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));

                            #region 切换时候等待特殊功能时间
                            Int32 toolWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
                            _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource1.ToolingSwitchingWaitingTimeMs, toolWaitTime));
                            Thread.Sleep(toolWaitTime);
                            #endregion
                            //取出低点的值,衰减器校验时通道切换要把所有值都取出
                            String strLow = CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)nCurSegmIndex);
                            // Throws KeyNotFoundException if the previous segment left no entry
                            // under this key. A segment skipped after a failed tool switch sends
                            // the next segment down the full path instead.
                            CaliGridDate LowDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low, dic_DealCaliDate[strLow].ShowValue, dic_DealCaliDate[strLow].MeterValue);
                            _lowCaliDate = LowDate;
                            // Unlike the full path, the high record here is initialised with the
                            // stored high record's ShowValue and MeterValue before sampling.
                            CaliGridDate HighDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.High, High, dicCaliDateHigh[caliChl].ShowValue, dicCaliDateHigh[caliChl].MeterValue);
                            _highCaliDate = HighDate;
                            CaliGridDate smaple = dicCaliDateHigh[caliChl];
                            _cgdTemp = smaple;
                            _sample.DlgSampleMr(ref smaple, nMeterType);

                            String strEnd = CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)(nCurSegmIndex + 1));

                            dic_DealCaliDate[strEnd] = smaple;

                            // The pair's low record is rebuilt from the stored entry, and its
                            // StartTime is copied so the grid keeps the time of the original
                            // reading.
                            CaliGridDate TempDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nCurSegmIndex, byCaliType, CailEnum.PointLoc.Low, Low, dic_DealCaliDate[strLow].ShowValue, dic_DealCaliDate[strLow].MeterValue);
                            TempDate.StartTime = dic_DealCaliDate[strLow].StartTime;
                            CaliGridDate TempDate2 = dicCaliDateHigh[caliChl];
                            TempDate2.SetValue_Low = Low;
                            stTemp = "";
                            AutoAdjustOneMultMr_MultiChl(ref TempDate, ref TempDate2, ref bReSetTool, ref cgdEnd, out stTemp);
                            bAnyFailed |= bReSetTool;
                            if (!String.IsNullOrWhiteSpace(stTemp))
                            {
                                _logInfo.SendTip(Common.Log.Leaver.Prompt, stTemp);
                            }

                            EndCaliDateResult(TempDate, TempDate2, stTemp);
                            int iChlSwitchWait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                            _logInfo.SendTip(Common.Log.Leaver.Send, String.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), iChlSwitchWait));
                            Thread.Sleep(iChlSwitchWait);
                        }
                    }
                    // As in the full path, any failing channel makes the next segment take the
                    // full path.
                    bReSetTool = bAnyFailed;
                }
                // Reached after each segment that runs to the end of the loop body on either path.
                _Multimeter.StopMeasurement();
            }
            return true;
        }

        #region 校表记录

        /// <summary>
        /// 校表记录界面处理
        /// </summary>
        /// <param name="lowCaliDate"></param>
        /// <param name="highCaliDate"></param>
        /// <param name="strError"></param>
        /// <param name="IsWriteKbToAllSeg"></param>
        private void EndCaliDateResult(CaliGridDate lowCaliDate, CaliGridDate highCaliDate, string strError, bool IsWriteKbToAllSeg = false)
        {
            // Both records of the pair get the same end time.
            DateTime dtEnDateTime = DateTime.Now;
            lowCaliDate.EndTime = dtEnDateTime;
            // Low and high records are placed in the grid list separately; the high one also moves
            // _updateLocation.
            UpdatelistCaliGridDate(lowCaliDate);

            highCaliDate.EndTime = dtEnDateTime;
            UpdatelistCaliGridDate(highCaliDate);

            // Queues the segment for the background writer. The writer consumes entries from index
            // 0. The list is locked while it is added to here and drained on the writer thread.
            ThredWriteKbClass tempThredWriteKbClass = new ThredWriteKbClass();
            // The queue entry takes channel, type, range, segment and tool box from the low record
            // only.
            tempThredWriteKbClass.caliChl = lowCaliDate.caliChl;
            tempThredWriteKbClass.byCaliType = lowCaliDate.byCaliType;
            tempThredWriteKbClass.nRangeIndex = lowCaliDate.nRangeIndex;
            tempThredWriteKbClass.segIndex = lowCaliDate.segIndex;
            tempThredWriteKbClass.strError = strError;
            tempThredWriteKbClass.toolBox = lowCaliDate.toolBox;
            tempThredWriteKbClass.IsWriteKbToAllSeg = IsWriteKbToAllSeg;
            lock (_listThredWriteKbClass)
            {
                _listThredWriteKbClass.Add(tempThredWriteKbClass);
            }
        }

        /// <summary>
        /// 更新界面（把高低值的两个CaliDate放在一起）
        /// </summary>
        /// <param name="cgd"></param>
        private void UpdatelistCaliGridDate(CaliGridDate cgd)
        {

            // Records are matched on EquipAdjustToString_PointLoc. A match is replaced in place;
            // otherwise the record is appended.
            Int32 nFind = -1;
            for (int i = 0; i < _listCaliGridDate.Count; i++)
            {
                if (_listCaliGridDate[i].EquipAdjustToString_PointLoc() == cgd.EquipAdjustToString_PointLoc())
                {
                    nFind = i;
                    break;
                }
            }
            if (nFind < 0)
            {
                _listCaliGridDate.Add(cgd);
            }
            else
            {
                _listCaliGridDate[nFind] = cgd;
            }
            // For a high record _updateLocation becomes its index. In a list of four with no
            // match, the record is appended and _updateLocation is 4.
            if (cgd.loc == CailEnum.PointLoc.High)
            {
                _updateLocation = _listCaliGridDate.FindIndex(f => (f.EquipAdjustToString_PointLoc() == cgd.EquipAdjustToString_PointLoc()));
            }
        }
        #endregion
        #region 校表示值采样
        /// <summary>
        /// 显示示值和表头值
        /// </summary>
        /// <param name="dshow"></param>
        /// <param name="dMeter"></param>
        private void _sample_actSampleEvent(Double dshow, Double dMeter)
        {
            // The configured language is applied to the calling thread before any Resource string
            // is read.
            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);
            string str = "----------------" + Resource.status + "----------------\r\n";

            str += String.Format(Resource.CaliType + "：{0} ---- {1}\r\n", CaliType.Text(CaliType.GetType(_cgdTemp.byCaliType)), CaliType.byCaliTypeDisplayValue_Unit(_cgdTemp.byCaliType, _cgdTemp.SetValue));
            // The segment is shown 1-based (segIndex 0 shows 1), and the point as 1 for low and 2
            // for high.
            str += String.Format(ResourceN.CalibrationChannelNumberChannelParagraphPoint + "\r\n",
                _cgdTemp.caliChl.ChlID, _cgdTemp.segIndex + 1, _cgdTemp.loc == CailEnum.PointLoc.Low ? 1 : 2);
            str += "----------------" + Resource.Sampling + "----------------\r\n";

            str += string.Format(Resource2.SamplingValueMultimeterValue,
                CaliType.byCaliTypeDisplayValue_Unit(_cgdTemp.byCaliType, dshow),
                CaliType.byCaliTypeDisplayValue_Unit(_cgdTemp.byCaliType, dMeter));

            // Nothing is raised when no handler is attached.
            actEquipAdjustSamp?.Invoke(str);
        }
        #endregion
        #region 对相应校准器提供对外接口（结果合格区间，结果计算）
        /// <summary>
        /// 判断是否合格//此方法判断结果的合格是否合法,当当前显示值或者表头值为0时
        /// </summary>
        /// <param name="dshow"></param>
        /// <param name="dMeter"></param>
        /// <returns></returns>
        private bool _sample_fucIsOK_show_Meter(Double dshow, Double dMeter)
        {
            // A zero show or meter reading is rejected for both the low and the high point.
            if (dMeter == 0 || dshow == 0)
            {
                return false;
            }
            // A low point is accepted on the zero check alone, since KB needs both points.
            if (_cgdTemp.loc == CailEnum.PointLoc.Low)
            {
                return true;
            }
            // The high readings go into _highCaliDate, and KB is computed against _lowCaliDate, so
            // both must already belong to the current channel and segment.
            _highCaliDate.ShowValue = dshow;
            _highCaliDate.MeterValue = dMeter;
            return _doCalculateKB.CalculateKB(_lowCaliDate, _highCaliDate, false);
        }
        #endregion
        #region 多功能校准器切换过程处理计算KB，按时间顺序先减低点的数据为辅助，后写KB和高点数据
        /// <summary>
        /// 多功能时处理减低点的高点数据
        /// </summary>
        private void ThredWriteKb()
        {
            // Each call handles only the head entry of _listThredWriteKbClass and returns at once
            // when the queue is empty.
            try
            {
                Common.BTS.RefreshLanguage(_configCali.Language, null);
                if (_listThredWriteKbClass.Count < 1) return;
                CaliChannel caliChl = _listThredWriteKbClass[0].caliChl;
                Byte byCaliType = _listThredWriteKbClass[0].byCaliType;
                Int32 nRangeIndex = _listThredWriteKbClass[0].nRangeIndex;
                Int32 segIndex = _listThredWriteKbClass[0].segIndex;
                String strError = _listThredWriteKbClass[0].strError;
                CailBox toolBox = _listThredWriteKbClass[0].toolBox;
                bool IsWriteKbToAllSeg = _listThredWriteKbClass[0].IsWriteKbToAllSeg;
                // DealWithWriteKb may change strError through ref; the resulting text is logged
                // and written back to the grid result.
                DealWithWriteKb(caliChl, toolBox, byCaliType, (byte)nRangeIndex, (byte)segIndex, ref strError, IsWriteKbToAllSeg);
                if (!String.IsNullOrWhiteSpace(strError))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Prompt, strError);
                }
                UpdateCaliGridDateResult(caliChl, byCaliType, (byte)nRangeIndex, (byte)segIndex, strError);
                // The head entry is removed only after it is processed, under the same lock
                // EndCaliDateResult uses. If an exception is thrown earlier, the entry stays
                // queued.
                lock (_listThredWriteKbClass)
                {
                    if (_listThredWriteKbClass.Count > 0)
                        _listThredWriteKbClass.RemoveAt(0);
                }
                if (UpdateEvent != null)
                {
                    // BeginInvoke raises UpdateEvent asynchronously, so this thread does not wait
                    // for its handlers.
                    UpdateEvent.BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the calling thread ends normally.
                Common.LogNC.LogErr("ThredWriteKb Exception:" + ex.ToString());
            }
        }
        #endregion
        #endregion
    }
}
