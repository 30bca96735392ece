/*
 * Reads calibration samples from a box channel and pairs each with a reading from an external
 * multimeter or ammeter, handing every pair to callbacks the caller supplies. Most public routines
 * wrap the same retry loop: sample the channel, read the reference instrument, raise
 * actSampleEvent, and let fucIsOK_show_Meter judge the pair, stopping after nTestOKCount
 * consecutive passes or MaxRetestCount attempts. Raw integer readings become engineering values
 * through BoxCalc range lookups and BoxKBCalc conversions, and auxiliary boxes go through a
 * voltage-only path. Results are written back into the CaliGridDate passed by ref, and every delay
 * is a Thread.Sleep on the calling thread.
 */
using Common;
using Common.Cail;
using static Common.Cail.NwCaliEnum;
using Common.Cail.Calculate;
using static Common.Unit;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Threading;

namespace DorveMex.BLL
{
    public class Sample
    {
        /// <summary>
        /// Read on every attempt for the retry limits, the wait times, the instrument mode and the
        /// sign-inversion flags, so changes to it take effect on the next sample.
        /// </summary>
        private CaliSystemConfig _configCali;
        /// <summary>
        /// Carries out the device requests that return raw channel and auxiliary samples as
        /// CailMessage values.
        /// </summary>
        private CaliFunction _caliFunction;
        private ITipLog _logInfo;
        /// <summary>
        /// The constructor does not set this, so it must be assigned before DlgSampleMr reads the
        /// ammeter in an ammeter mode with IsTCPConnect_DLB false.
        /// </summary>
        public AmperemeterConnect _Ammeter;
        private MultimeterImp _Multimeter;
        /// <summary>
        /// Used in place of _Ammeter when IsTCPConnect_DLB is true. It is also left unset by the
        /// constructor.
        /// </summary>
        public AmperMeterTCPHelper _Ammeter_TCP;
        /// <summary>
        /// For auxiliary boxes, this picks between the AutoCali and Precision sample requests in
        /// nwCaliDoSampleMr and nwCaliDoSampleAllMr.
        /// </summary>
        private bool _bEquipmentAdjust;

        private bool _repeatAccu_ALDETOR;
        /// <summary>
        /// When true, DlgSampleMr takes a block of ten readings on channel 1 when the set point
        /// equals the box's full-scale charge voltage or current.
        /// </summary>
        public bool RepeatAccu_ALDETOR
        {
            get { return _repeatAccu_ALDETOR; }
            set { _repeatAccu_ALDETOR = value; }
        }


        /// <summary>
        /// Stored for callers only. No method of this class reads it.
        /// </summary>
        private CailEnum.AutoCaliType _currAccuTestType = CailEnum.AutoCaliType.idle;

        public CailEnum.AutoCaliType CurrAccuTestType
        {
            get { return _currAccuTestType; }
            set { _currAccuTestType = value; }
        }
        /// <summary>
        /// 是否多次采样
        /// </summary>
        public Boolean IsMoreSampling { get; set; }
        /// <summary>
        /// 多次采样的次数
        /// </summary>
        public int nMoreSamplCount { get; set; }
        /// <summary>
        /// 多次采样的采样间隔
        /// </summary>
        public int nMoreSamplInterval { get; set; }

        /// <summary>
        /// Called through BeginInvoke after each attempt, so the handler runs on a pool thread and
        /// may still be running when the next attempt starts. Most methods pass (channel value,
        /// meter value). DlgSampleMr_LineSequence passes (current, voltage).
        /// </summary>
        public Action<double, double> actSampleEvent;//采样完成事件
        public Action<double> actSampleEventForTemp;//采样完成事件
        /// <summary>
        /// Pass or fail judge for one attempt. When it is null no attempt can pass, so every retry
        /// loop runs all MaxRetestCount attempts and sleeps RetestWaitTimeInter between them.
        /// </summary>
        public Func<double, double, bool> fucIsOK_show_Meter;//采样完成事件并返回判断
        /// <summary>
        /// Judge for temperature calibration. It receives the grid node's set value and the
        /// measured temperature.
        /// </summary>
        public Func<double, double, bool> fucIsOK_show_Meter_Temp;//采样完成事件并返回判断

        /// <summary>
        /// Defaults of one sample and 150 ms mean that turning on IsMoreSampling alone adds no
        /// extra readings until nMoreSamplCount is raised above 1.
        /// </summary>
        public Sample(CaliSystemConfig configCali, 
            CaliFunction caliFunction, 
            ITipLog logInfo, 
            bool bEquipmentAdjust,
            MultimeterImp multimeter)
        {
            _configCali = configCali;
            _caliFunction = caliFunction;
            _logInfo = logInfo;
            _Multimeter = multimeter;
            _bEquipmentAdjust = bEquipmentAdjust;
            nMoreSamplCount = 1;
            nMoreSamplInterval = 150;
        }


        #region 通道采样

        

        /// <summary>
        /// 获取通道采样数据
        /// </summary>
        /// <param name="cgd">表格节点信息</param>
        /// <param name="nToolRangeIndex">综测仪档位</param>
        public void DlgSampleMr(ref CaliGridDate cgd, int nToolRangeIndex)
        {
            CaliChannel caliChl = cgd.caliChl;
            CailBox toolBox = cgd.toolBox;
            CailBox multBox = cgd.multiBox;
            int nModuleRangeIndex = cgd.nRangeIndex;
            byte byCaliType = cgd.byCaliType;
            double currSetValue = cgd.SetValue;
            double fShowValue = 0;
            double fMeterValue = 0;
            
            // These lists are replaced on every call, so readings from an earlier call on the same
            // node are dropped. The ALDETOR lists are not reset here.
            cgd.listshowValue = new List<double>();
            cgd.listMeterValue = new List<double>();
            
            // Holds the length of the current streak of passing attempts. Any failing attempt sets
            // it back to zero, so passes only count when they are consecutive.
            int nRetryOKCount = 0;

            // Worked trace with MaxRetestCount 5 and nTestOKCount 2: attempt 1 fails and sleeps
            // RetestWaitTimeInter, attempt 2 passes and sleeps nTestOKInterval, attempt 3 passes
            // and breaks. If MaxRetestCount is zero or less the loop does not run and the initial
            // zeros are recorded.
            for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
            {
                //主表采样
                if (!nwCaliDoSampleMr(caliChl, byCaliType, nModuleRangeIndex, ref fShowValue))//先采样
                {
                    // A failed sample is only logged. fShowValue keeps its previous value (0 on
                    // the first attempt), and the meter is still read and the pair still judged.
                    _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                }
                //表表采样

                if (_configCali.autoCaliMode == AutoCaliMode.Multimetter || _configCali.autoCaliMode == AutoCaliMode.Multimeter_UMKeSiLa)//下位机电压用万用表，电流用电流表
                {
                    // In multimeter modes the reading goes through the tool and multimeter boxes
                    // at the tool's range index, not the module's.
                    fMeterValue = _Multimeter.GetMultValues(toolBox, multBox, nToolRangeIndex, byCaliType, caliChl.ChlID);
                }
                else if (_configCali.autoCaliMode == AutoCaliMode.Ammeter || _configCali.autoCaliMode == AutoCaliMode.Ammeter_UMKeSiLa)
                {
                    // In ammeter modes only calibration types 18 and 20 read the ammeter. Every
                    // other type reads the multimeter against the channel's own box at the module
                    // range.
                    if (byCaliType == 18 || byCaliType == 20)
                    {
                        if (_configCali.IsTCPConnect_DLB)
                        {
                            fMeterValue = _Ammeter_TCP.GetAmmeterValue();
                        }
                        else
                        {
                            fMeterValue = _Ammeter.GetAmmeterValue();
                        }

                        // Negation applies only in plain Ammeter mode, not in Ammeter_UMKeSiLa,
                        // and only to even channel IDs. For example, channel 4 reading 2.5 becomes
                        // -2.5.
                        if (caliChl.ChlID % 2 == 0 && _configCali.autoCaliMode == AutoCaliMode.Ammeter)
                        {
                            fMeterValue = -fMeterValue;//正负电流表,取值是相反数
                        }
                    }
                    else
                    {
                        fMeterValue = _Multimeter.GetMultValues(caliChl.Box, nModuleRangeIndex, byCaliType);
                    }
                }
                else
                {
                    // Modes other than the multimeter and ammeter ones always read the multimeter
                    // against the channel's box.
                    fMeterValue = _Multimeter.GetMultValues(caliChl.Box, nModuleRangeIndex, byCaliType);
                }

                // The two flags test different toolTempChlID values, so at most one of them flips
                // a reading. Either flip happens after, and on top of, any mode-specific inversion
                // above.
                if (_configCali.IsGetChl1OppositeMutiValue && (toolBox.toolTempChlID == 1 && CaliType.GetMultType(byCaliType) == CailEnum.MultType.current))//下位机热温通道1时，取反
                {
                    fMeterValue = -fMeterValue;
                }
                if (_configCali.IsGetChl2OppositeMutiValue && (toolBox.toolTempChlID == 2 && CaliType.GetMultType(byCaliType) == CailEnum.MultType.current))//下位机热温通道2时，取反
                {
                    fMeterValue = -fMeterValue;
                }
                

                actSampleEvent?.BeginInvoke(fShowValue, fMeterValue, null, null);//采样后操作表格


                if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fShowValue, fMeterValue))
                {
                    nRetryOKCount++;

                    if (nRetryOKCount >= _configCali.nTestOKCount)
                        break;

                }
                else
                {
                    nRetryOKCount = 0;//清零

                }
                // No sleep follows the final attempt, so the method returns as soon as the last
                // reading is judged.
                if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                {
                    if (nRetryOKCount == 0)//采样失败时
                    {
                        Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }
                    else if (nRetryOKCount > 0)
                    {
                        Thread.Sleep(_configCali.nTestOKInterval);
                    }
                }
            }

            // The first list entry is the main loop's last reading, recorded whether or not it
            // ever reached the pass streak.
            cgd.listshowValue.Add(fShowValue);
            cgd.listMeterValue.Add(fMeterValue);

            if (IsMoreSampling)
            {
                _logInfo.SendTip(Leaver.Equipment, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), 1));
                // Example: nMoreSamplCount 3 gives two extra rounds, the lists end with three
                // entries, and the log shows repetitions 1, 2 and 3. A count of 1 or less adds
                // nothing.
                int nTurnMoreCount = nMoreSamplCount - 1;
                for (int i = 0; i < nTurnMoreCount; i++)//循环保存多余点
                {
                    Thread.Sleep(nMoreSamplInterval);//每次采样间隔指定毫秒
                    // Each extra reading has to build its own pass streak from zero, using the
                    // same retry rules as the main loop.
                    nRetryOKCount = 0;//每次测试前清零。
                    for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
                    {
                        //主表采样
                        if (!nwCaliDoSampleMr(caliChl, byCaliType, nModuleRangeIndex, ref fShowValue))//先采样
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                        }
                        if (_configCali.autoCaliMode == AutoCaliMode.Multimetter || _configCali.autoCaliMode == AutoCaliMode.Multimeter_UMKeSiLa)//下位机电压用万用表，电流用电流表
                        {
                            fMeterValue = _Multimeter.GetMultValues(toolBox, multBox, nToolRangeIndex, byCaliType, caliChl.ChlID);
                        }
                        else if (_configCali.autoCaliMode == AutoCaliMode.Ammeter || _configCali.autoCaliMode == AutoCaliMode.Ammeter_UMKeSiLa)
                        {
                            if (byCaliType == 18 || byCaliType == 20)
                            {
                                if (_configCali.IsTCPConnect_DLB)
                                {
                                    fMeterValue = _Ammeter_TCP.GetAmmeterValue();
                                }
                                else
                                {
                                    fMeterValue = _Ammeter.GetAmmeterValue();
                                }

                                if (caliChl.ChlID % 2 == 0 && _configCali.autoCaliMode == AutoCaliMode.Ammeter)
                                {
                                    fMeterValue = -fMeterValue;//正负电流表,取值是相反数
                                }
                            }
                            else
                            {
                                fMeterValue = _Multimeter.GetMultValues(caliChl.Box, nModuleRangeIndex, byCaliType);
                            }
                        }
                        else
                        {
                            fMeterValue = _Multimeter.GetMultValues(caliChl.Box, nModuleRangeIndex, byCaliType);
                        }

                        if (_configCali.IsGetChl1OppositeMutiValue && (toolBox.toolTempChlID == 1 && CaliType.GetMultType(byCaliType) == CailEnum.MultType.current))//下位机热温通道1时，取反
                        {
                            fMeterValue = -fMeterValue;
                        }
                        if (_configCali.IsGetChl2OppositeMutiValue && (toolBox.toolTempChlID == 2 && CaliType.GetMultType(byCaliType) == CailEnum.MultType.current))//下位机热温通道2时，取反
                        {
                            fMeterValue = -fMeterValue;
                        }

                        actSampleEvent?.BeginInvoke(fShowValue, fMeterValue, null, null);//采样后操作表格


                        if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fShowValue, fMeterValue))
                        {
                            nRetryOKCount++;

                            if (nRetryOKCount >= _configCali.nTestOKCount)
                                break;

                        }
                        else
                        {
                            nRetryOKCount = 0;//清零

                        }
                        if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                        {
                            if (nRetryOKCount == 0)//采样失败时
                            {
                                Thread.Sleep(_configCali.RetestWaitTimeInter);
                            }
                            else if (nRetryOKCount > 0)
                            {
                                Thread.Sleep(_configCali.nTestOKInterval);
                            }
                        }
                    }
                    // Numbered i + 2 because the main-loop reading was logged as repetition 1.
                    _logInfo.SendTip(Leaver.Equipment, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), (i + 2)));
                    cgd.listshowValue.Add(fShowValue);
                    cgd.listMeterValue.Add(fMeterValue);
                }
            }

            // This block applies only to channel ID 1 and only to the CHARGE_VOLT and CHARGE_CURR
            // types. Any other type leaves bAddALDETORTest false.
            if (_repeatAccu_ALDETOR && caliChl.ChlID == 1)
            {
                Boolean bAddALDETORTest = false;
                if (byCaliType == CaliType.CHARGE_VOLT)
                {
                    double dFullVoltage = BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box);
                    // The comparison is exact equality of doubles, so the set point must match the
                    // box's maximum voltage range value exactly (for example 5.0 against 5.0).
                    if (currSetValue == dFullVoltage)
                    {
                        bAddALDETORTest = true;
                    }
                }
                else if (byCaliType == CaliType.CHARGE_CURR)
                {
                    double dCurrFull = BoxCalc.GetBoxMaxCurrRangeVal(caliChl.Box);
                    if (currSetValue == dCurrFull)
                    {
                        bAddALDETORTest = true;
                    }
                }

                if (bAddALDETORTest)
                {
                    if (byCaliType == CaliType.CHARGE_VOLT)
                    {
                        // The last reading already taken seeds the list. These lists are never
                        // cleared in this class, so repeated calls on the same node keep
                        // appending.
                        cgd.listshowValue_ALDETOR_CV.Add(fShowValue);
                        cgd.listMeterValue_ALDETOR_CV.Add(fMeterValue);
                    }
                    else if (byCaliType == CaliType.CHARGE_CURR)
                    {
                        cgd.listshowValue_ALDETOR_CC.Add(fShowValue);
                        cgd.listMeterValue_ALDETOR_CC.Add(fMeterValue);
                    }

                    _logInfo.SendTip(Leaver.Equipment, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), 1));
                    // With the seed entry, each qualifying call adds ten entries to the CV or CC
                    // pair of lists.
                    int reCount = 9;
                    for (int i = 0; i < reCount; i++)//循环保存最大电压9个点
                    {

                        Thread.Sleep(nMoreSamplInterval);//每次采样间隔指定毫秒
                        nRetryOKCount = 0;//每次测试前清零。
                        for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
                        {
                            //主表采样
                            if (!nwCaliDoSampleMr(caliChl, byCaliType, nModuleRangeIndex, ref fShowValue))//先采样
                            {
                                _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                            }
                            // Unlike the main loop, this always uses the multimeter through the
                            // tool and multimeter boxes and applies no sign inversion, whatever
                            // autoCaliMode is set to.
                            fMeterValue = _Multimeter.GetMultValues(toolBox, multBox, nToolRangeIndex, byCaliType, caliChl.ChlID);
                            actSampleEvent?.BeginInvoke(fShowValue, fMeterValue, null, null);//采样后操作表格


                            if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fShowValue, fMeterValue))
                            {
                                nRetryOKCount++;

                                if (nRetryOKCount >= _configCali.nTestOKCount)
                                    break;

                            }
                            else
                            {
                                nRetryOKCount = 0;//清零

                            }
                            if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                            {
                                if (nRetryOKCount == 0)//采样失败时
                                {
                                    Thread.Sleep(_configCali.RetestWaitTimeInter);
                                }
                                else if (nRetryOKCount > 0)
                                {
                                    Thread.Sleep(_configCali.nTestOKInterval);
                                }
                            }
                        }
                        _logInfo.SendTip(Leaver.Equipment, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), (i + 2)));
                        if (byCaliType == CaliType.CHARGE_VOLT)
                        {
                            cgd.listshowValue_ALDETOR_CV.Add(fShowValue);
                            cgd.listMeterValue_ALDETOR_CV.Add(fMeterValue);
                        }
                        else if (byCaliType == CaliType.CHARGE_CURR)
                        {
                            cgd.listshowValue_ALDETOR_CC.Add(fShowValue);
                            cgd.listMeterValue_ALDETOR_CC.Add(fMeterValue);
                        }
                    }
                }
            }


            // The final values are the very last reading taken. After an ALDETOR block that is the
            // last of its ten, not the main-loop result.
            cgd.ShowValue = fShowValue;
            cgd.MeterValue = fMeterValue;
        }

        /// <summary>
        /// 获取通道采样数据
        /// </summary>
        /// <param name="cgd">表格节点信息</param>
        /// <param name="nToolRangeIndex">综测仪档位</param>
        public void DlgSampleMr_IGBT(ref CaliGridDate cgd, int nToolRangeIndex)
        {
            // Uses the same retry and extra-sampling scheme as DlgSampleMr, but always reads the
            // multimeter through the tool and multimeter boxes. It ignores autoCaliMode and has no
            // ALDETOR block and no per-channel sign flips.
            CaliChannel caliChl = cgd.caliChl;
            CailBox toolBox = cgd.toolBox;
            CailBox multBox = cgd.multiBox;
            int nModuleRangeIndex = cgd.nRangeIndex;
            byte byCaliType = cgd.byCaliType;
            double currSetValue = cgd.SetValue;
            double fShowValue = 0;
            double fMeterValue = 0;


            cgd.listshowValue = new List<double>();
            cgd.listMeterValue = new List<double>();

            int nRetryOKCount = 0;
            for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
            {
                //主表采样
                if (!nwCaliDoSampleMr(caliChl, byCaliType, nModuleRangeIndex, ref fShowValue))//先采样
                {
                    _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                }
                //表表采样
                fMeterValue = _Multimeter.GetMultValues(toolBox, multBox, nToolRangeIndex, byCaliType, caliChl.ChlID);
                // Forces the sign by type: type 18 becomes non-negative and type 20 non-positive.
                // For example, -0.8 under type 18 becomes 0.8, and 0.8 under type 20 becomes -0.8.
                // Other types pass through unchanged.
                if (byCaliType == 18)
                {
                    if (fMeterValue < 0)
                    {
                        fMeterValue = Math.Abs(fMeterValue);
                    }
                }
                else if (byCaliType == 20)
                {
                    if (fMeterValue > 0)
                    {
                        fMeterValue = -fMeterValue;
                    }
                }

                actSampleEvent?.BeginInvoke(fShowValue, fMeterValue, null, null);//采样后操作表格


                if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fShowValue, fMeterValue))
                {
                    nRetryOKCount++;

                    if (nRetryOKCount >= _configCali.nTestOKCount)
                        break;

                }
                else
                {
                    nRetryOKCount = 0;//清零

                }
                if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                {
                    if (nRetryOKCount == 0)//采样失败时
                    {
                        Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }
                    else if (nRetryOKCount > 0)
                    {
                        Thread.Sleep(_configCali.nTestOKInterval);
                    }
                }
            }

            // As in DlgSampleMr, the first entry is the main loop's last reading, whether or not
            // it passed.
            cgd.listshowValue.Add(fShowValue);
            cgd.listMeterValue.Add(fMeterValue);

            if (IsMoreSampling)
            {
                _logInfo.SendTip(Leaver.Equipment, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), 1));
                int nTurnMoreCount = nMoreSamplCount - 1;
                for (int i = 0; i < nTurnMoreCount; i++)
                {
                    Thread.Sleep(nMoreSamplInterval);//每次采样间隔指定毫秒
                    nRetryOKCount = 0;//每次测试前清零。
                    for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
                    {
                        //主表采样
                        if (!nwCaliDoSampleMr(caliChl, byCaliType, nModuleRangeIndex, ref fShowValue))//先采样
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                        }
                        //表表采样
                        fMeterValue = _Multimeter.GetMultValues(toolBox, multBox, nToolRangeIndex, byCaliType, caliChl.ChlID);
                        // Applies the same forced signs to the extra readings.
                        if (byCaliType == 18)
                        {
                            if (fMeterValue < 0)
                            {
                                fMeterValue = Math.Abs(fMeterValue);
                            }
                        }
                        else if (byCaliType == 20)
                        {
                            if (fMeterValue > 0)
                            {
                                fMeterValue = -fMeterValue;
                            }
                        }

                        actSampleEvent?.BeginInvoke(fShowValue, fMeterValue, null, null);//采样后操作表格


                        if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fShowValue, fMeterValue))
                        {
                            nRetryOKCount++;

                            if (nRetryOKCount >= _configCali.nTestOKCount)
                                break;

                        }
                        else
                        {
                            nRetryOKCount = 0;//清零

                        }
                        if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                        {
                            if (nRetryOKCount == 0)//采样失败时
                            {
                                Thread.Sleep(_configCali.RetestWaitTimeInter);
                            }
                            else if (nRetryOKCount > 0)
                            {
                                Thread.Sleep(_configCali.nTestOKInterval);
                            }
                        }
                    }
                    _logInfo.SendTip(Leaver.Equipment, string.Format(Resource2.ChannelNumberOfRepetitions, caliChl.ToString(), (i + 2)));
                    cgd.listshowValue.Add(fShowValue);
                    cgd.listMeterValue.Add(fMeterValue);
                }
            }

            // The node ends up holding the last extra reading when IsMoreSampling is set, and the
            // main-loop reading otherwise.
            cgd.ShowValue = fShowValue;
            cgd.MeterValue = fMeterValue;
        }

        /// <summary>
        /// 工装电压线检测采样
        /// </summary>
        /// <param name="fMeterValue"></param>
        /// <param name="fShowValue"></param>
        public void GetSample_ToolVoltWireTest(CailBox toolBox, CailBox multiBox, CaliChannel caliChl, ref double fMeterValue, ref double fShowValue)
        {
            // Runs the standard retry loop for ACCU_VOLT at range index 0. Results come back only
            // through the ref parameters, which hold the last attempt's values, and no grid node
            // is written.
            int nRetryOKCount = 0;
            for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
            {
                //主表采样
                if (!nwCaliDoSampleMr(caliChl, CaliType.ACCU_VOLT, 0, ref fShowValue))//先采样
                {
                    _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                }
                
                SystemUnit.ToDisplayValue(fShowValue, UnitIndex.VOLT);
                //表表采样
                fMeterValue = _Multimeter.GetMultValues(toolBox, multiBox, 0, CaliType.ACCU_VOLT, caliChl.ChlID);

                actSampleEvent?.BeginInvoke(fShowValue, fMeterValue, null, null);//采样后操作表格

                //判断是否满足条件
                if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(fMeterValue, fShowValue))
                {
                    nRetryOKCount++;

                    if (nRetryOKCount >= _configCali.nTestOKCount)

                        break;

                }
                else
                {
                    nRetryOKCount = 0;//清零
                }
                if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                {
                    if (nRetryOKCount == 0)//采样失败时
                    {
                        Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }
                    else if (nRetryOKCount > 0)
                    {
                        Thread.Sleep(_configCali.nTestOKInterval);
                    }
                }
            }
        }

        /// <summary>
        /// 通道采样
        /// </summary>
        /// <param name="fShowValue">采样成功返回的值</param>
        /// <returns></returns>
        public bool nwCaliDoSampleMr(CaliChannel caliChl, byte byCaliType, int nRangeIndex, ref double fShowValue)
        {
            // Returns false as soon as the device request fails and leaves fShowValue untouched,
            // so callers in a retry loop keep the earlier value.
            CailMessage sampMessage = new CailMessage();
            // Boxes of type BXJC_Ax take the auxiliary path, which yields a voltage-based value
            // whatever byCaliType is.
            if (caliChl.Box.boxType != CailEnum.BoxType.BXJC_Ax)//非辅助型
            {
                if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out sampMessage))//先采样
                {
                    return false;
                }
                //获取对应的显示值
                fShowValue = GetShowValue(caliChl.Box, nRangeIndex, byCaliType, sampMessage);
            }
            else//辅助型
            {
                // The AutoCali request is used when the instance was built for equipment
                // adjustment. Otherwise the Precision request is used.
                if (_bEquipmentAdjust)//采样时，设备校准会用到这个函数
                {
                    if (!_caliFunction.GetAuxChlSample_AutoCali(caliChl.Box, caliChl.ChlID, out sampMessage))//先采样
                    {
                        return false;
                    }
                }
                else
                {
                    if (!_caliFunction.GetAuxChlSample_Precision(caliChl.Box, caliChl.ChlID, out sampMessage))//先采样
                    {
                        return false;
                    }
                }

                //获取对应的显示值
                fShowValue = GetShowValue_Aux(caliChl.Box, nRangeIndex, byCaliType, sampMessage);
            }

            // Reached only after a successful request and conversion.
            return true;
        }

        /// <summary>
        ///通道采样获得所有的采样数据
        /// </summary>
        /// <param name="fVoltValue">采样成功返回的电压值</param>
        /// <param name="fCurValue">采样成功返回的电流值</param>
        /// <returns></returns>
        public bool nwCaliDoSampleAllMr(CaliChannel caliChl, byte byCaliType, int nRangeIndex, ref double fVoltValue, ref double fCurValue)
        {
            // A failed request returns false before either ref value is written, so both keep
            // whatever the caller passed in.
            CailMessage sampMessage = new CailMessage();
            if (caliChl.Box.boxType != CailEnum.BoxType.BXJC_Ax)//非辅助型
            {
                // One sample message carries both the voltage and current raw values, and both are
                // converted from it below.
                if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out sampMessage))//先采样
                {
                    return false;
                }
                // The quantity matching byCaliType uses nRangeIndex; the other uses its box maximum range.
                double volRangVal = CaliType.GetMultType(byCaliType) == CailEnum.MultType.current ? BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box) : BoxCalc.GetRangeVal(caliChl.Box, nRangeIndex, byCaliType);
                fVoltValue = BoxKBCalc.VoltageLongToFloat(caliChl.Box, sampMessage.VolValue, volRangVal, CailEnum.DA_ADType.AD1);
                double currRangVal = CaliType.GetMultType(byCaliType) == CailEnum.MultType.current ? BoxCalc.GetRangeVal(caliChl.Box, nRangeIndex, byCaliType) : BoxCalc.GetBoxMaxCurrRangeVal(caliChl.Box);
                fCurValue = BoxKBCalc.CurrentLongToFloat(caliChl.Box, sampMessage.CurrValue, currRangVal, CailEnum.DA_ADType.AD1);
            }
            else//辅助型
            {
                if (_bEquipmentAdjust)//采样时，设备校准会用到这个函数
                {
                    // Both auxiliary branches convert through GetShowValue_Aux, which uses only
                    // the voltage field and the voltage range at nRangeIndex.
                    if (!_caliFunction.GetAuxChlSample_AutoCali(caliChl.Box, caliChl.ChlID, out sampMessage))//先采样
                    {
                        return false;
                    }
                       //获取对应的显示值
                    fVoltValue = GetShowValue_Aux(caliChl.Box, nRangeIndex, byCaliType, sampMessage);
                }
                else
                {
                    if (!_caliFunction.GetAuxChlSample_Precision(caliChl.Box, caliChl.ChlID, out sampMessage))//先采样
                    {
                        return false;
                    }
                    //获取对应的显示值
                    fVoltValue = GetShowValue_Aux(caliChl.Box, nRangeIndex, byCaliType, sampMessage);
                }
               
                // Auxiliary boxes give no current here, so fCurValue is set to 0 rather than left
                // as the caller's value.
                fCurValue = 0;
            }

            

            return true;
        }

        /// <summary>
        /// 将不同的模块及不同的量纲从采样返回的整型转换为相应的显示值
        /// </summary>
        /// <param name="box">模块结构体</param>
        /// <param name="byCaliType">校准类型</param>
        /// <param name="cailMsg">采样返回的值</param>
        /// <returns></returns>
        private double GetShowValue(CailBox box, int nRangeIndex, byte byCaliType, CailMessage cailMsg)
        {
            // The range comes from both the index and the calibration type, and the type also
            // picks which raw field is converted. Current types read CurrValue and all others read
            // VolValue.
            double fRangeVal = BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.current)
            {
                return BoxKBCalc.CurrentLongToFloat(box, cailMsg.CurrValue, fRangeVal, CailEnum.DA_ADType.AD1);
            }
            else
            {
                return BoxKBCalc.VoltageLongToFloat(box, cailMsg.VolValue, fRangeVal, CailEnum.DA_ADType.AD1);
            }
        }

        private double GetShowValue_Aux(CailBox box, int nRangeIndex, byte byCaliType, CailMessage cailMsg)
        {
            // byCaliType is not used. The value always comes from the voltage range at nRangeIndex
            // and the VolValue field.
            double fRangeVal = BoxCalc.GetBoxVoltRangeVal(box, nRangeIndex);
            return BoxKBCalc.VoltageLongToFloat(box, cailMsg.VolValue, fRangeVal, CailEnum.DA_ADType.AD1);
        }

        /// <summary>
        /// 获取辅助电压温度通道
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="TempValue"></param>
        /// <returns></returns>
        private bool GetAuxTempValue(CaliChannel caliChl, out double TempValue)
        {
            // Set before the request so that a failure hands the caller 0.
            TempValue = 0;
            CailMessage sampMessage = new CailMessage();
            if (!_caliFunction.GetAuxChlSample_Precision(caliChl.Box, caliChl.ChlID, out sampMessage))//先采样
            {
                return false;
            }
            // The span is the sum of the magnitudes of the first high and low limits. For example,
            // a high of 100 and a low of -40 give 140. Only index 0 of each range array is used.
            double tmpVal = Math.Abs(caliChl.Box.TempRangeHigh[0]) + Math.Abs(caliChl.Box.TempRangeLow[0]);
            TempValue = BoxKBCalc.TempValueLongToDouble(caliChl.Box, sampMessage.TempValue, tmpVal);

            return true;
        }
        #endregion

        #region 温度校准
        public void DlgSampleMr_TempCali(ref CaliGridDate cgd,out string errStr)
        {
            // Runs the standard retry loop on the auxiliary temperature reading, judged by
            // fucIsOK_show_Meter_Temp against cgd.SetValue. It reports through errStr, which is
            // empty when nothing went wrong.
            CaliChannel caliChl = cgd.caliChl;
            double TempValue = 0;
            int nRetryOKCount = 0;
            errStr = "";
            for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
            {

                //主表采样
                if (!GetAuxTempValue(caliChl, out TempValue))//主表温度需要减去零度
                {
                    // errStr keeps this text even if later attempts succeed, unless the final
                    // streak check below replaces it.
                    errStr = Resource.SamplingErr;
                    _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                }
                
                // On a failed sample TempValue is 0, and that 0 is still reported and judged.
                actSampleEventForTemp?.BeginInvoke(TempValue , null, null);//采样后操作表格

                //判断是否满足条件
                if (fucIsOK_show_Meter_Temp != null && fucIsOK_show_Meter_Temp(cgd.SetValue, TempValue))
                {
                    nRetryOKCount++;

                    if (nRetryOKCount >= _configCali.nTestOKCount)
                        break;

                }
                else
                {
                    nRetryOKCount = 0;//清零
                }
                if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                {
                    if (nRetryOKCount == 0)//采样失败时
                    {
                        Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }
                    else if (nRetryOKCount > 0)
                    {
                        Thread.Sleep(_configCali.nTestOKInterval);
                    }
                }
            }
            // Only the final streak counts. For example, with nTestOKCount 3, a run whose last
            // attempt passed once ends with a count of 1, so no accuracy error is set. A run
            // ending on a failure has a count of 0 and gets the accuracy error.
            if (nRetryOKCount < 1)
            {
                errStr = Resource.JudgmentExceedsAccuracy;
            }
            // The stored value is the last attempt's temperature, which is 0 if that attempt's
            // sample failed.
            cgd.ShowValue = TempValue;
        }

        #endregion
        #region AUX校准
        /// <summary>
        /// AUX校准时电压电流采样
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="currValue"></param>
        /// <param name="volValue"></param>
        /// <returns></returns>
        private bool GetSampleValue(CaliChannel caliChl, out double currValue, out double volValue)
        {
            // Zeroed before the request so that a failed sample gives callers 0 for both values.
            currValue = 0;
            volValue = 0;
            CailMessage cailMsg = new CailMessage();
            if(!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
            {
                return false;
            }
            CailBox box = caliChl.Box;
            //电流
            double rangVal = BoxCalc.GetBoxMaxCurrRangeVal(box);
            // Current and voltage are both converted at the box's maximum range, with no range
            // index involved.
            currValue = BoxKBCalc.CurrentLongToFloat(box, cailMsg.CurrValue, rangVal, CailEnum.DA_ADType.AD1);
            //电压
            rangVal = BoxCalc.GetBoxMaxVoltRangeVal(box);
            volValue = BoxKBCalc.VoltageLongToFloat(box, cailMsg.VolValue, rangVal, CailEnum.DA_ADType.AD1);
            return true;
        }
        /// <summary>
        /// 通道采样数据

        /// </summary>
        /// <param name="cgd">表格节点信息</param>
        /// <param name="byCaliType">校准类型</param>
        public bool DlgSampleMr_LineSequence2(ref CaliGridDate cgd, byte byCaliType)
        {
            // Takes a single reading with no retries. The calibration type decides which device
            // request is made and which node field is filled.
            CaliChannel caliChl = cgd.caliChl;
            CailMessage cailMsg = new CailMessage();
            if (byCaliType == CaliType.ACCU_VOLT)
            {
                if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
                {
                    return false;
                }
                // Converted at range index 0 and stored as the voltage sample. The event gets 0 in
                // the meter position.
                cgd.VolSampleValue = GetShowValue(caliChl.Box, 0, byCaliType, cailMsg);
                actSampleEvent?.BeginInvoke(cgd.VolSampleValue, 0, null, null);//采样后操作表格
            }
            else if (byCaliType == 33)
            {
                // Type 33 reads the auxiliary precision sample into AuxVolSampleValue, and the
                // event gets 0 in the channel position.
                if (!_caliFunction.GetAuxChlSample_Precision(caliChl.Box, caliChl.ChlID, out cailMsg))
                {
                    return false;
                }
                cgd.AuxVolSampleValue = GetShowValue_Aux(caliChl.Box, 0, byCaliType, cailMsg);
                actSampleEvent?.BeginInvoke(0, cgd.AuxVolSampleValue, null, null);//采样后操作表格
            }
            // Any other type makes no request and still returns true, leaving the node unchanged.
            return true; 
        }

        public bool DlgSampleMr_LineSequence2_UncheckChls(ref CaliGridDate cgd, CaliChannel caliChl)
        {
            // Samples the channel passed in, not cgd.caliChl, so one node can collect voltages
            // from several channels.
            CailMessage cailMsg = new CailMessage();
            if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
            {
                return false;
            }
            double fValue = GetShowValue(caliChl.Box, 0, CaliType.ACCU_VOLT, cailMsg);
            // Keyed by channel ID. A repeat call for the same channel overwrites the earlier
            // value.
            cgd.DicChlId2Value[caliChl.ChlID] = fValue;

            // The log line shows the channel ID, the ACCU_VOLT type text and the value formatted
            // with its unit.
            string strText = string.Format(Resource.chlID + " :{0}" +Resource.CaliType+ "：{1} ---- {2}", caliChl.ChlID.ToString(), CaliType.Text(CaliType.GetType(CaliType.ACCU_VOLT)), CaliType.byCaliTypeDisplayValue_Unit(CaliType.ACCU_VOLT,fValue));
            _logInfo.SendTip(Leaver.Equipment, strText);
            return true;
        }

        public bool DlgSampleMr_LineSequence2CC(ref CaliGridDate cgd, CaliChannel caliChnl, int nRangeIndex)
        {
            // Takes one reading of cgd.caliChl and, optionally, of an auxiliary channel, with no
            // retries.
            CaliChannel caliChl = cgd.caliChl;
            CailMessage cailMsg = new CailMessage();
            if (!_caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMsg))
            {
                return false;
            }
            // Current uses the given range index, while the voltage below comes from the same
            // message at range index 0.
            cgd.CurrSampleValue = GetShowValue(caliChl.Box, nRangeIndex, CaliType.CHARGE_CURR, cailMsg);
            cgd.DicChlIdCurrValue[caliChl.ChlID] = cgd.CurrSampleValue;
            cgd.VolSampleValue = GetShowValue(caliChl.Box, 0, CaliType.ACCU_VOLT, cailMsg);

            // Without an auxiliary channel the auxiliary voltage is reported as 0.
            if (caliChnl != null)
            {
                cailMsg = new CailMessage();
                if (!_caliFunction.GetAuxChlSample_Precision(caliChnl.Box, caliChnl.ChlID, out cailMsg))
                {
                    // On this early return the current and voltage values above have already been
                    // written to the node.
                    return false;
                }
                // The 34 passed here has no effect, because GetShowValue_Aux does not use the
                // calibration type.
                cgd.AuxVolSampleValue = GetShowValue_Aux(caliChnl.Box, 0, 34, cailMsg);
            }
            else
            {
                cgd.AuxVolSampleValue = 0;
            }
            // The event gets the main voltage and the auxiliary voltage. The current is not passed
            // to it.
            actSampleEvent?.BeginInvoke(cgd.VolSampleValue, cgd.AuxVolSampleValue, null, null);//采样后操作表格


            return true;
        }

        /// <summary>
        /// 辅助采样
        /// </summary>
        /// <param name="cgd"></param>
        public void DlgSampleMr_LineSequence(ref CaliGridDate cgd)
        {
            // Runs the standard retry loop over GetSampleValue, judging each (current, voltage)
            // pair at the box's maximum ranges.
            CaliChannel caliChl = cgd.caliChl;
            double currValue = 0;
            double volValue = 0;
            int nRetryOKCount = 0;
            for (int nRetryCount = 0; nRetryCount < _configCali.MaxRetestCount; nRetryCount++)
            {
                // A failed sample gives 0 for both values, and those zeros are still reported and
                // judged.
                if (!GetSampleValue(caliChl, out currValue, out volValue))//先采样
                {
                    _logInfo.SendTip(Leaver.Error, string.Format(Resource2.ChannelNumberOfSamplingChannelSamplingFailed, caliChl.ToString(), (nRetryCount + 1)));
                }

                // The event gets current first and voltage second, unlike the (channel value,
                // meter value) order used by the other routines.
                actSampleEvent?.BeginInvoke(currValue, volValue, null, null);//采样后操作表格

                //判断是否满足条件
                if (fucIsOK_show_Meter != null && fucIsOK_show_Meter(currValue, volValue))
                {
                    nRetryOKCount++;

                    if (nRetryOKCount >= _configCali.nTestOKCount)
                        break;

                }
                else
                {
                    nRetryOKCount = 0;//清零
                }
                //如果不是最后一次采样。
                if ((nRetryCount + 1) < _configCali.MaxRetestCount)//加这个判断是为了下一次如果采样成功的话就不延时了
                {
                    if (nRetryOKCount == 0)//采样失败时
                    {
                        Thread.Sleep(_configCali.RetestWaitTimeInter);
                    }
                    else if (nRetryOKCount > 0)
                    {
                        Thread.Sleep(_configCali.nTestOKInterval);
                    }
                }
            }
            // The node keeps the last attempt's pair, whether or not the pass streak was reached.
            cgd.CurrSampleValue = currValue;
            cgd.VolSampleValue = volValue;
        }
        #endregion
    }
}
