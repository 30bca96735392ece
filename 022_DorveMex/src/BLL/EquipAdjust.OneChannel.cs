/*
 * Runs the adjustment of a single device channel against a standard source and a multimeter.
 * EquipAdjustOneChl claims the channel, puts the tool and the channel into calibration (and, in
 * some modes, a partner channel too), then calls AdiustCaliType once for each calibration type the
 * box type and configuration select; the first false result ends the run. AdiustCaliType reads
 * that type's segment list, configures the meters, and for each segment resets the KB points and
 * runs the low and high points through AutoAdjustOneMultMr before storing results.
 * AdjustAPoint_IGBT handles one point: tool range, channel work state, tool mode, metering, a
 * background KB writer thread, a settle delay and sampling. The members share _cgdTemp,
 * _thredWriteKb, _listCaliChl, _currMutualCaliChl and timer, and the finally block of
 * EquipAdjustOneChl always undoes the occupation and calibration state.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using static Common.Cail.NwCaliEnum;
using static Common.Log;
using Common.Resource;
using Modbus.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;

namespace DorveMex.BLL
{
    public partial class EquipAdjust
    {
        //IGBT单捷变采样
        private bool AdjustAPoint_IGBT(ref CaliGridDate cgd, bool bIsFirstCall)
        {
            CaliChannel caliChl = cgd.caliChl;
            CailBox toolBox = cgd.toolBox; ;


            // The values below are read from cgd before sampling; cgd itself is passed on by ref
            // at the end, so what the sampler writes back reaches this method's caller, not these
            // locals.
            int nRangeIndex = cgd.nRangeIndex;
            byte byCaliType = cgd.byCaliType;
            double SetValue = cgd.SetValue;
            double ActualReleaseValue = cgd.ActualReleaseValue;
            int iSegIndex = cgd.segIndex;
            Common.Cail.CailEnum.PointLoc location = cgd.loc; ;
            ModbusIpMaster mbm = toolBox.ModbusMaster;
            string strError = string.Empty;
            #region 0.设置标源量程
            // GetToolRange signals with -1 that no tool range suits this range index and type. The
            // tip then depends on the type: Current_AC and Current_DC get the current-range
            // message, every other type gets the voltage-range-too-small message. Here the point
            // fails with false, while the same check in AdiustCaliType returns true.
            int ToolRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
            if (ToolRange == -1)
            {
                string strToolRange;
                if (byCaliType == CaliType.Current_AC || byCaliType == CaliType.Current_DC)
                {
                    strToolRange = Resource.ToolCCRangeUnsupportedTheXwj;
                }
                else
                {
                    strToolRange = Resource.ToolVoltRangeTooSmall;
                }
                _logInfo.SendTip(Leaver.Tip, strToolRange);
                return false;//（电压）量程选择有误
            }

            // Only AMPLITUDE writes the injected voltage to the tool, and it does so before the
            // channel's work state is set in step 1.
            if (byCaliType == CaliType.AMPLITUDE)
            {  //专门处理注入电压    
                _toolOperation.WirteToolVoltValue_IGBT(SetValue, mbm);
            }
            #endregion
            #region 1.设置通道工作状态
            _logInfo.SendTip(Leaver.Log, string.Format(Resource2.SetChannelWorkingStatus, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)iSegIndex), cgd.cmdMode.ToString()));
            // The channel is put into cgd.cmdMode on its current range with ActualReleaseValue as
            // the set value; on failure the point ends before the multimeter is started, so
            // nothing needs to be stopped.
            if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, ActualReleaseValue, 0))
            {
                // The format string is built by joining the ChlSetWork text, a space and the
                // failed text, then filled with the channel name and the command mode.
                _logInfo.SendTip(Leaver.Tip, string.Format(Resource2.ChlSetWork + " " + Resource.failed, ((object)caliChl).ToString(), cgd.cmdMode.ToString()));
                return false;
            }

            #endregion
            #region 2.设置标源为直流

            // For AMPLITUDE the tool is switched to discharge-current mode after the channel is
            // set; if that fails the method returns false, still before metering starts.
            if (byCaliType == CaliType.AMPLITUDE)
            {
                if (!_toolOperation.SetToolStatusDisChargeCurMode(mbm, caliChl, cgd))
                {
                    return false;
                }
            }
            #endregion
            #region 3.万用表开启测量
            // Metering starts here and is stopped only after sampling returns, so sampling runs
            // with the multimeter measuring.
            _Multimeter.StartMeasurement();
            #endregion
            #region 4.写入频率和音响
            // The KB writer thread is created once and reused for later points; a new one starts
            // only when the field is null or the previous thread has finished. IsBackground means
            // it does not keep the process alive on exit.
            if (_thredWriteKb == null || !_thredWriteKb.IsAlive)
            {
                _thredWriteKb = new System.Threading.Thread(ThredWriteKb);
                CaliCallMethod.ThreadUpdateLanguage(_thredWriteKb, _configCali);
                _thredWriteKb.IsBackground = true;
                _thredWriteKb.Start();
            }
            #endregion
            #region 7.电压输出稳定时间
            // The settle delay comes from the configuration and blocks the calling thread for that
            // many milliseconds before any sample is taken.
            int VoltOutputDelay = ToolWaitTime.GetVoltOutputWait(_configCali);//等待电压小板输出稳定的时间
            _logInfo.SendTip(Leaver.Log, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)iSegIndex), VoltOutputDelay));
            System.Threading.Thread.Sleep(VoltOutputDelay);//延时,等待输出电压稳定
            #endregion

            #region 7.采样点个数
            // The current point is kept in a field so other members of the class can reach it
            // while sampling runs.
            _cgdTemp = cgd;

            // Sampling gets the tool range found in step 0 and writes its results back into cgd by
            // ref.
            _sample.DlgSampleMr_IGBT(ref cgd, ToolRange);
            #endregion

            #region 关闭采样
            _Multimeter.StopMeasurement();
            #endregion
            return true;
        }






        //手动调整一个通道
        private void EquipAdjustOneChl(CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            // The finally block below runs on every path out of this try, including the early
            // returns, so a channel that failed to be occupied still gets shut, ended and
            // released.
            try
            {
                #region 1 被检通道占用
                // Occupying the channel is the first step; without it nothing else is attempted.
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedOccupyEndAdjustment, ((object)caliChl).ToString()));
                    return;
                }
                #endregion
                #region 2.5粤套版采用隔段标准源，
                // In the two query-adjustment modes the tool channel comes from the device-to-tool
                // map, keyed by the channel's string form. A missing key makes the indexer throw,
                // and the general catch below logs it. In MultiToolMode the mapped value is
                // replaced by GetMultiToolChlID.
                if (_configCali.autoCaliMode == AutoCaliMode.QueryAdjustment || _configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult)
                {
                    toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[((object)caliChl).ToString()];
                    if (_configCali.MultiToolMode) //多标源模式才会执行此函数
                    {
                        toolBox.toolTempChlID = _toolMatchup.GetMultiToolChlID(caliChl);
                    }
                    if (!_toolOperation.ToolChlStartCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ToolEnterAdjustFailEndAdjust, ((object)toolBox).ToString()));
                        return;
                    }
                }
                #endregion

                #region 4.进入校准
                // Entering calibration on the target channel is required; a failure ends the run,
                // but the finally block still calls ChlEndCali.
                if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedEnterEndAdjustment, ((object)caliChl).ToString()));
                    return;
                }
                #region 4.2
                // For the CPT_022 tool range type on professional boxes the channel that is not
                // sampled is also occupied and put into calibration: channel 2 pairs with 1, any
                // other ID pairs with 2. These failures are only reported and do not stop the run.
                if (toolBox.RangeType == CailEnum.eToolRangeType.rdNxjymd_CPT_022 && caliChl.Box.boxType == CailEnum.BoxType.Cail_Profesional)//json 044项目
                {
                    //未采样的那个通道也要进入校准
                    if (caliChl.ChlID == 2)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedOccupyEndAdjustment, 1));
                        }
                        //24.2未校准
                        if (!_caliFunction.ChlStartCali(caliChl.Box, 1))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedEnterEndAdjustment, 1));
                        }
                    }
                    else//24.1
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedOccupyEndAdjustment, 2));
                        }
                        if (!_caliFunction.ChlStartCali(caliChl.Box, 2))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedEnterEndAdjustment, 2));
                        }
                    }
                }
                #endregion
                #region 4.3 24 25双枪
                // In dual-gun mode _listCaliChl is reset under its lock to hold only
                // _currMutualCaliChl before the timer is set up. The partner index follows parity:
                // ChlID 4 occupies index 1 of the mutual channel, ChlID 3 occupies index 2. A
                // failed occupation is only reported.
                if (_configCali.autoCaliMode == AutoCaliMode.Adjust_DualGun)//双枪进入校准
                {
                    //其中一把不进行采样的标准源也要进入校准
                    lock (_lockMutualCaliChl)
                    {
                        _listCaliChl.Clear();
                        _listCaliChl.Add(_currMutualCaliChl);//默认将第一把24/25枪入栈
                    }
                    InitTimer();
                    if (caliChl.ChlID % 2 == 0)//偶数
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedOccupyEndAdjustment, ((object)_currMutualCaliChl).ToString()));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedOccupyEndAdjustment, ((object)_currMutualCaliChl).ToString()));
                        }
                    }
                }
                // In V2 upload mode the same list reset and timer setup happen, but the choice is
                // by ID: channel 1 occupies index 2 of the mutual channel, every other ID occupies
                // index 1.
                if (_configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult_V2) //查询调整上传v2,顺序为1-2-3-4
                {
                    //其中一把不进行采样的标准源也要进入校准
                    lock (_lockMutualCaliChl)
                    {
                        _listCaliChl.Clear();
                        _listCaliChl.Add(_currMutualCaliChl);//默认将第一把24/25枪入栈
                    }
                    InitTimer();
                    if (caliChl.ChlID == 1)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))//占用第2通道
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedOccupyEndAdjustment, ((object)_currMutualCaliChl).ToString()));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))//占用第1通道
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlFailedOccupyEndAdjustment, ((object)_currMutualCaliChl).ToString()));
                        }
                    }
                }
                #endregion

                #endregion

                #region 5.项目类型分支
                // Types run in a fixed order: CV, DV, then AC and DC current for each selected
                // current range, then NCV and NDV. For each one, when ToolErrPassAdjust is on and
                // _dicOneCaliErr has the type's key, the type is skipped and only logged if the
                // stored value is true; otherwise AdiustCaliType runs, and a false result returns
                // at once, leaving the later types undone.
                if (caliChl.Box.boxType == CailEnum.BoxType.Cail_Profesional)
                {
                    #region 5.1标准表箱
                    
                    //标准电压6
                    if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bCV)
                    {
                        //format返回的样式：CV1-(3)
                        string strCT = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.AMPLITUDE);

                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCT))
                        {
                            if (_dicOneCaliErr[strCT])
                            {
                                _logInfo.SendTip(Leaver.Log, string.Format(Resource1.chlCaliPreciseExceptFormat, strCT));
                            }
                        }
                        else
                        {
                            if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, CaliType.AMPLITUDE)) //存储电压
                            {
                                return;
                            }
                        }
                    }
                    //标准电压DC
                    if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bDV)
                    {
                        string strCT = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.IGBT_OFFSET);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCT))
                        {
                            if (_dicOneCaliErr[strCT])
                            {
                                _logInfo.SendTip(Leaver.Log, string.Format(Resource1.chlCaliPreciseExceptFormat, strCT));
                            }
                        }
                        else if (Oter.GetNoCaliDV(_configCali, toolBox))
                        {
                            _logInfo.SendTip(Leaver.Log, string.Format(Resource1.DoNotDoDVDvCopeCV, ((object)caliChl).ToString()));
                        }
                        else
                        {
                            if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, CaliType.IGBT_OFFSET)) //存储电压
                            {
                                return;
                            }
                        }
                    }
                    //标准电流18,20                   
                    foreach (KeyValuePair<int, double> kvp in caliChl.Box.CCRangeHigh)
                    {
                        int ii = kvp.Key;
                        if (_configCali.listEquipAdjustNeedCaliRange.Contains(ii + 1))//含有则打表
                        {
                            //标准电流18
                            if (_configCali.CalTypeDefault ||_configCali.CaliTypeSel.bCC)
                            {
                                string strCT = BoxCalc.AutoCaliTypeToString(caliChl, ii, CaliType.Current_AC);
                                if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCT))
                                {
                                    if (_dicOneCaliErr[strCT])
                                    {
                                        _logInfo.SendTip(Leaver.Log, string.Format(Resource1.chlCaliPreciseExceptFormat, strCT));
                                    }
                                }
                                else
                                {
                                    if (!AdiustCaliType(caliChl, toolBox, multiBox, ii, CaliType.Current_AC)) //存储电压
                                    {
                                        return;
                                    }
                                }
                            }

                            //标准电流20
                            if (_configCali.CalTypeDefault ||_configCali.CaliTypeSel.bDC)
                            {
                                string strCT = BoxCalc.AutoCaliTypeToString(caliChl, ii, CaliType.Current_DC);
                                if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCT))
                                {
                                    if (_dicOneCaliErr[strCT])
                                    {
                                        _logInfo.SendTip(Leaver.Log, string.Format(Resource1.chlCaliPreciseExceptFormat, strCT));
                                    }
                                }
                                else if (Oter.GetNoCaliDC(_configCali, toolBox))
                                {
                                    _logInfo.SendTip(Leaver.Log, string.Format(Resource1.DoNotDoDCDCIsCopemCC, ((object)caliChl).ToString()));
                                }
                                else
                                {
                                    if (!AdiustCaliType(caliChl, toolBox, multiBox, ii, CaliType.Current_DC)) //存储电压
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    //6-2端子箱相关
                    #region 6. 端子箱
                    //6.1 NCV
                    if (_configCali.CaliTypeSel.bNCV)
                    {
                        string strCT = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.Amplitude_Non_Dur_Smp);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCT))
                        {
                            if (_dicOneCaliErr[strCT])
                            {
                                _logInfo.SendTip(Leaver.Log, string.Format(Resource1.chlCaliPreciseExceptFormat, strCT));
                            }
                        }
                        else
                        {
                            if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, CaliType.Amplitude_Non_Dur_Smp)) //存储电压
                            {
                                return;
                            }
                        }
                    }
                    //6.3 NDV
                    if (_configCali.CaliTypeSel.bNDV)
                    {
                        string strCT = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.IGBT_OFFSET_Non_Dur_Smp);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCT))
                        {
                            if (_dicOneCaliErr[strCT])
                            {
                                _logInfo.SendTip(Leaver.Log, string.Format(Resource1.chlCaliPreciseExceptFormat, strCT));
                            }
                        }
                        else if (Oter.GetNoCaliNDV(_configCali, toolBox))
                        {
                            _logInfo.SendTip(Leaver.Log, string.Format(Resource1.DoNotDoDVDvCopeCV, ((object)caliChl).ToString()));
                        }
                        else
                        {
                            if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, CaliType.IGBT_OFFSET_Non_Dur_Smp)) //存储电压
                            {
                                return;
                            }
                        }
                    }
                    #endregion
                    
                    #endregion
                }
                else if (caliChl.Box.boxType == CailEnum.BoxType.ACSMU_AUX_V)
                {
                    #region 5.2辅助插箱
                    // The auxiliary box has a single type, AUX_DC on range 0.
                    if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bAuxDV)//辅助直流
                    {
                        string strCT = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.AUX_DC);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCT))
                        {
                            if (_dicOneCaliErr[strCT])
                            {
                                _logInfo.SendTip(Leaver.Log, string.Format(Resource1.chlCaliPreciseExceptFormat, strCT));
                            }
                        }
                        else
                        {
                            if (!AdiustCaliType(caliChl, toolBox, multiBox, 0, CaliType.AUX_DC)) //存储电压
                            {
                                return;
                            }
                        }
                    }
                    #endregion

                }
                else
                {
                    // Any other box type is reported as not adjustable and the run ends; the
                    // finally cleanup still runs.
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource2.chlNoAdjustEndAdjust, ((object)caliChl).ToString(), BoxCalc.GetBoxTypeStr(caliChl.Box)));
                    return;
                }
                #endregion
                // The KB writer is ended only when every selected type finishes; the early returns
                // and exceptions above skip this call.
                EndWriteKb();
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort ends the run quietly; the finally block still does the cleanup.
                return;
            }
            catch (Exception e)
            {
                // Other exceptions are logged and not rethrown, so the caller sees a normal
                // return.
                LogNC.LogErr("EquipAdjustOneChl Exception:" + e.ToString());
            }

            finally
            {
                #region 20.1通道结束按钮升级
                // Cleanup runs in order: shut, end calibration, release. Each failure is only
                // reported, so the later steps are still tried.
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlShutEndAdjust, ((object)caliChl).ToString()));
                }
                #endregion

                #region 20.2 通道结束标定
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlEndCaliEndAdjus, ((object)caliChl).ToString()));
                }
                #endregion

                #region 20.3被检通道释放
                if (!_chlQccupy.Release(caliChl))
                {
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.QccupyReleaseFailedEndAdjus, ((object)caliChl).ToString()));
                }
                #endregion
                #region 20.5 //json044项目，结束对另一个24.2通道的占用
                // Mirrors the partner setup in step 4.2: channel 2 shuts, ends and releases
                // partner 1; every other ID does the same for partner 2.
                if (toolBox.RangeType == CailEnum.eToolRangeType.rdNxjymd_CPT_022 && caliChl.Box.boxType == CailEnum.BoxType.Cail_Profesional)//json 044项目
                {
                    if (caliChl.ChlID == 2)
                    {
                        if (!_chlQccupy.MutualChlShut(caliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlShutEndAdjust, 1));
                        }
                        if (!_caliFunction.ChlEndCali(caliChl.Box, 1))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlEndCaliEndAdjus, 1));
                        }
                        if (!_chlQccupy.Release_caliMutualChl(caliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.QccupyReleaseFailedEndAdjus, 1));
                        }

                    }
                    else
                    {
                        if (!_chlQccupy.MutualChlShut(caliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlShutEndAdjust, 2));
                        }
                        if (!_caliFunction.ChlEndCali(caliChl.Box, 2))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlEndCaliEndAdjus, 2));
                        }
                        if (!_chlQccupy.Release_caliMutualChl(caliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.QccupyReleaseFailedEndAdjus, 2));
                        }

                        #region 通道切换等待
                        // Channel 1 gets an extra fixed 1000 ms wait here, on top of the
                        // configured switch wait at the end.
                        if (caliChl.ChlID == 1)
                        {
                            _logInfo.SendTip(Leaver.Log, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, ((object)caliChl).ToString(), 1000));
                            System.Threading.Thread.Sleep(1000);
                        }
                        #endregion
                    }

                }
                #endregion
                #region 20.6 结束对标源输出的占用
                // In the query-adjustment modes the tool leaves calibration; when IsCESixDev is
                // set a 1000 ms wait comes first.
                if (_configCali.autoCaliMode == AutoCaliMode.QueryAdjustment || _configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult)
                {
                    if (_configCali.IsCESixDev)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    if (!_toolOperation.ToolChlEndCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ToolExitAdjusFailEndAdjust, ((object)toolBox).ToString()));
                    }
                }
                else if (_configCali.autoCaliMode == AutoCaliMode.Adjust_DualGun || _configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult_V2)//退出时保留当前使用的X号超表
                {
                    if (timer != null)
                    {
                        timer.Stop();
                    }
                    if (!_chlQccupy.ChlShut(_currMutualCaliChl))
                    {
                        _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlShutEndAdjust, ((object)_currMutualCaliChl).ToString()));
                    }
                    if (!_chlQccupy.Release(_currMutualCaliChl))
                    {
                        _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.QccupyReleaseFailedEndAdjus, ((object)_currMutualCaliChl).ToString()));
                    }
                }

                #endregion
                #region 通道切换等待
                // The channel switch wait from the configuration runs on every exit, including
                // failures and exceptions.
                int iChlSwitchWaitTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);//调档延时
                _logInfo.SendTip(Leaver.Log, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, ((object)caliChl).ToString(), iChlSwitchWaitTime));
                System.Threading.Thread.Sleep(iChlSwitchWaitTime);
                #endregion
            }
        }

        /// <summary>
        /// Each return in this method yields true, including when no segment list is read and when
        /// no tool range fits; problems are reported through tips and the per-segment result
        /// string.
        /// </summary>
        public bool AdiustCaliType(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, byte byCaliType)
        {
            List<CaliSegmParamValue> SegmParamValueList = new List<CaliSegmParamValue>();
            bool BReadSegmList = false;

            // The segment list is read from CaliSegmGather_1 in
            // Adjust_QueryCalculation_UploadResult mode and from the adjustment settings in every
            // other mode.
            if (_configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult)
            {
                CailEnum.CaliStype eCaliStype = CailEnum.GetCaliStype(byCaliType);//标定量类型
                BReadSegmList = _caliPeriod.GetSegmlistCaliSegmParamValue(_configCali.CaliSegmGather_1, caliChl.Box, nRangeIndex, eCaliStype, byCaliType, ref SegmParamValueList);
            }
            else
            {
                BReadSegmList = _caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out SegmParamValueList);
            }

            // With no segment list the type is passed over before any meter is configured.
            if (!BReadSegmList)
            {
                return true;
            }

            _logInfo.SendTip(Leaver.Log, string.Format(Resource2.StartAdjustmentType, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex), CaliType.Text(CaliType.GetType(byCaliType))));


            #region 0.万用表设置
            // In the query-adjustment modes the tool range is checked first, and the multimeter is
            // configured with the tool box, the multimeter box and that range.
            if (_configCali.autoCaliMode == AutoCaliMode.QueryAdjustment || _configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult)
            {
                int ToolRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                if (ToolRange == -1)
                {
                    string strToolRange;
                    if (byCaliType == CaliType.Current_AC || byCaliType == CaliType.Current_DC)
                    {
                        strToolRange = Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        strToolRange = Resource.ToolVoltRangeTooSmall;
                    }
                    _logInfo.SendTip(Leaver.Tip, strToolRange);
                    return true;//（电压）量程选择有误
                }
                _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, ToolRange);
            }
            else
            {
                _Multimeter.Config(caliChl, nRangeIndex, byCaliType);//日本项目的构体没有传入标准源路径，单纯地设置万用表
            }
            // && binds tighter than ||, so dual-gun mode configures the ammeter for every type,
            // while V2 mode does so only for Current_AC and Current_DC.
            if (_configCali.autoCaliMode == AutoCaliMode.Adjust_DualGun || _configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult_V2 && (byCaliType == CaliType.Current_AC || byCaliType == CaliType.Current_DC)) //查询调整上传s1配置电流表参数
            {
                // IsTCPConnect_DLB picks which of the two ammeter objects receives the
                // configuration.
                if (_configCali.IsTCPConnect_DLB)
                {
                    _Ammeter_TCP.Config(caliChl, nRangeIndex);
                }
                else
                {
                    _Ammeter.Config(caliChl, nRangeIndex);
                }
            }
            #endregion

            #region 1.进入低量程标定点分段循环
            // bflagResult and cgdErr are created once and passed by ref to every segment, so what
            // one segment leaves in them is seen by the next.
            bool bflagResult = true;
            CaliGridDate cgdErr = new CaliGridDate();
            //注意有些类型没有分段列表，比如7219的SMV类型，所以类型列表里面需要设定多种类型，以确保能读到分段点列表
            for (int j = 0; j < SegmParamValueList.Count; j++)//从站点0开始
            {
                #region 4.1.1读取分段上下限
                string strResultTemp = "";
                double dI2_First;
                double dI2_Second;
                // SegmID is one-based and the stored index is zero-based: SegmID 1 gives segindex
                // 0.
                int segindex = SegmParamValueList[j].SegmID - 1;
                double dLow = SegmParamValueList[j].Low;
                double dHigh = SegmParamValueList[j].High;

                dI2_First = dLow;
                dI2_Second = dHigh;

                // Each segment becomes two points on the same range and index, a low point set to
                // Low and a high point set to High; the high point also carries the low value in
                // SetValue_Low.
                CaliGridDate cgd = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, segindex, byCaliType, Common.Cail.CailEnum.PointLoc.nLow, dI2_First);
                CaliGridDate cgd2 = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, segindex, byCaliType, Common.Cail.CailEnum.PointLoc.nHigh, dI2_Second);

                cgd2.SetValue_Low = dI2_First;
                #endregion

                #region 4.1.2 KB重设
                // The KB points are reset from the segment's low and high values before adjusting.
                // A skipped companion type is reset with the same values: IGBT_OFFSET with
                // AMPLITUDE, IGBT_OFFSET_Non_Dur_Smp with Amplitude_Non_Dur_Smp, Current_DC with
                // Current_AC.
                _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segindex, byCaliType, dI2_First, dI2_Second);
                if (Oter.GetNoCaliDV(_configCali, toolBox) && byCaliType == CaliType.AMPLITUDE)
                {
                    _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segindex, CaliType.IGBT_OFFSET, dI2_First, dI2_Second);
                }
                if (Oter.GetNoCaliNDV(_configCali, toolBox) && byCaliType == CaliType.Amplitude_Non_Dur_Smp)
                {
                    _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segindex, CaliType.IGBT_OFFSET_Non_Dur_Smp, dI2_First, dI2_Second);
                }
                if (Oter.GetNoCaliDC(_configCali, toolBox) && byCaliType == CaliType.Current_AC)
                {
                    _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segindex, CaliType.Current_DC, dI2_First, dI2_Second);
                }
                #endregion
                #region 4.1.7
                // Both points of the segment are adjusted in one call, and the call returns a
                // result text through strResultTemp.
                AutoAdjustOneMultMr(ref cgd, ref cgd2, ref bflagResult, ref cgdErr, out strResultTemp);


                #endregion

                // Only non-blank result text is shown as a tip.
                if (!string.IsNullOrWhiteSpace(strResultTemp))
                {
                    _logInfo.SendTip(Leaver.Tip, strResultTemp);
                }

                #region 4.1.10 60点误差存储入类型数组
                // EndCaliDateResult gets true only in Adjust_QueryCalculation_UploadResult mode
                // and false in every other mode.
                if (_configCali.autoCaliMode == AutoCaliMode.Adjust_QueryCalculation_UploadResult)
                {
                    //误差计算和上传
                    EndCaliDateResult(cgd, cgd2, strResultTemp, true);
                }
                else
                {
                    EndCaliDateResult(cgd, cgd2, strResultTemp, false);
                }

                #endregion

            }
            #endregion
            #region 结束对`24.1`或者`24.2`的采样 2020-2-12
            // After all segments the professional channel is shut, and the mutual channel too when
            // it is set; EquipAdjustOneChl's finally block shuts the channel again when the run
            // ends.
            if (caliChl.Box.boxType == CailEnum.BoxType.Cail_Profesional)
            {
                if (!_chlQccupy.ChlShut(caliChl))//json044要结束24.1和24.2的占用
                {
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlShutEndAdjust, ((object)caliChl).ToString()));
                }
            }
            if (_currMutualCaliChl is not null)
            {
                if (!_chlQccupy.ChlShut(_currMutualCaliChl))//json044要结束24.1和24.2的占用
                {
                    _logInfo.SendTip(Leaver.Tip, string.Format(Resource1.ChlShutEndAdjust, ((object)_currMutualCaliChl).ToString()));
                }
            }

            #endregion

            return true;
        }

    }
}
