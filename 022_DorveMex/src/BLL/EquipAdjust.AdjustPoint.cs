/*
 * Calibrates one segment at two points on the same range: it switches tooling, drives the channel
 * to the low point and samples it, does the same for the high point, then computes the KB values
 * from the pair. AutoAdjustOneMultMr calls AdjustAPoint twice, first with bIsFirstCall true for
 * the low point and then false for the high point. In IsCESixDev mode it may re-run the low point
 * while its reading is off target. The high record is carried forward through CaliDateTemp so that
 * a following segment whose low set value matches it can reuse its readings. The fields
 * _lowCaliDate, _highCaliDate, _cgdTemp and the background _thredWriteKb thread are shared with
 * other members of this partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using Common.Cail;
using Common.Cail.Calculate;
using Common.BramedorCalculation;
using Common;
using static Common.Log;
using Common.Resource;
using Common.Cail.Device;

namespace DorveMex.BLL
{
    /// <summary>
    /// 设备检定流程封装类
    /// </summary>
    public partial class EquipAdjust
    {
        #region 检定工作流程处理函数主体-1
        /// <summary>
        /// 检定工作流程处理函数主体-检定一个SEG-同一MR下的2点
        /// </summary>
        /// <param name="lowCaliDate">低点检定数据</param>
        /// <param name="highCaliDate">高点检定数据</param>
        /// <param name="bCaliLowPoint">是否需要检定低点</param>
        /// <param name="CaliDateTemp">上一次检定的高点数据</param>
        /// <param name="strError">返回错误详情</param>
        private void AutoAdjustOneMultMr(ref CaliGridDate lowCaliDate, ref CaliGridDate highCaliDate, ref bool bCaliLowPoint, ref CaliGridDate CaliDateTemp, out string strError)
        {
            // Cleared first so that a successful run hands back an empty error through the out
            // parameter.
            strError = "";
            //解析LowCaliDate
            Common.Cail.CaliChannel caliChl = lowCaliDate.caliChl;
            Common.Cail.CailBox toolBox = lowCaliDate.toolBox;
            int nRangeIndex = lowCaliDate.nRangeIndex;
            int nSegIndex = lowCaliDate.segIndex;
            byte byCaliType = lowCaliDate.byCaliType;
            double SetValue = lowCaliDate.SetValue;
            double highSetValue = highCaliDate.SetValue;
            string loc = string.Empty;//某些情况下需要输出Loc

            // A single timestamp is taken so that the low and high records of one segment carry
            // the same start time.
            var caliStartTime = System.DateTime.Now;
            lowCaliDate.StartTime = caliStartTime;
            highCaliDate.StartTime = caliStartTime;
            // Both records get the laboratory temperature and humidity from the configuration, so
            // every uploaded record carries the ambient conditions.
            lowCaliDate.Temperature = _configCali.laboratoryConfig.Temperature;
            lowCaliDate.Humidity = _configCali.laboratoryConfig.Humidity;
            highCaliDate.Temperature = _configCali.laboratoryConfig.Temperature;
            highCaliDate.Humidity = _configCali.laboratoryConfig.Humidity;

            /*-----1、设置搭板---------------------------------------------------------------------------------*/

            bool bLowPoint = true;//低示值

            // Passed by reference to SwitchTool. Before the high-point switch, the branch on
            // byCaliType overwrites it.
            bool bSwitchToolResut = true;//切换工装是否成功标记

            //分别获取低高检对应的CaliWorkType.WorkProcessType
            CaliWorkType.GetStepAndMeterMode(ref lowCaliDate);
            CaliWorkType.GetStepAndMeterMode(ref highCaliDate);

            System.Diagnostics.Debug.WriteLine("低点对应的检定工作流程为：" + lowCaliDate.cmdMode.ToString());

            /*-----2、设置工装电压和切换工装---------------------------------------------------------------------------------*/
            //2.1、切换工装
            _lowCaliDate = lowCaliDate;
            _highCaliDate = highCaliDate;

            // The low point is measured when the caller asks for it, or when the previous high set
            // value differs from this low one. Example: previous high 5.0, this low 5.0,
            // bCaliLowPoint false → the else branch reuses the previous readings instead of
            // measuring.
            if (bCaliLowPoint || !(CaliDateTemp.SetValue.DoubleEquals(SetValue)))
            {
                #region 切换工装
                // Tooling is switched only in the two automatic modes. In the manual modes the
                // code goes straight to setting the point.
                if ((_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AutoMode) || (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AutoModePressBoard))
                {
                    bSwitchToolResut = true;
                    /*------切换工装低点--------------------------------------------------------------------------*/
                    if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, false, ref bSwitchToolResut, lowCaliDate.SetValue))
                    {
                        strError = Common.Resource.Resource.FailedToSwitchTooling;
                        lowCaliDate.err_code = 1;
                        EndCaliDateResult(lowCaliDate, highCaliDate, strError, false);
                        return;
                    }
                }
                #endregion

                #region  ---低点Mr处经过几个流程步骤--------------------------------------------------------------------------

                //低点设置过程
                if (!AdjustAPoint(ref lowCaliDate, bLowPoint))
                {
                    strError = string.Format(Common.Resource.Resource1.FailedToSetLowPointEndTheAdjustmentOfThisSegment, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex));
                    lowCaliDate.err_code = 2;
                    // Uploading only happens when the Token entry read through
                    // ReadIni_GetCaliTaskID is non-blank. The same guard appears before every
                    // upload below.
                    if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                    {
                        _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                    }
                    // Returning here leaves bCaliLowPoint and CaliDateTemp unchanged for the
                    // caller.
                    return;//确保返回

                }

                // Checks the low reading against the set point and re-runs AdjustAPoint while it
                // is outside 0.7–1.3 of target, for up to 100 passes. If all passes stay out of
                // range, the loop just ends and the last reading is kept.
                if (_configCali.IsCESixDev)
                {
                    for (int i = 1; i <= 100; i++)
                    {
                        double dSetPoint = Common.Cail.CaliType.byCaliTypeDisplayValue(byCaliType, lowCaliDate.SetValue); //设定值
                        // Ratio of the displayed meter value to the displayed set value. Example:
                        // set 10, meter 6.5 → 0.65 < 0.7 → set again; meter 12 → 1.2 → in range,
                        // loop breaks.
                        double dTemp = Math.Abs(Common.Cail.CaliType.byCaliTypeDisplayValue(byCaliType, lowCaliDate.MeterValue)) / dSetPoint;
                        if (dTemp < 0.7)
                        {
                            // The tip shows the pass number i.
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource1.equipAdjustSentTip1, i));
                            //再设一次
                            if (!AdjustAPoint(ref lowCaliDate, bLowPoint))
                            {
                                strError = string.Format(Common.Resource.Resource1.FailedToSetLowPointEndTheAdjustmentOfThisSegment, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex));
                                lowCaliDate.err_code = 2;
                                if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                                {
                                    _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                                }
                                return;

                            }
                        }
                        else if (dTemp > 1.3)
                        {
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource1.equipAdjustSentTip2, i));
                            //再设一次

                            if (!AdjustAPoint(ref lowCaliDate, bLowPoint))
                            {
                                strError = string.Format(Common.Resource.Resource1.FailedToSetLowPointEndTheAdjustmentOfThisSegment, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex));
                                lowCaliDate.err_code = 2;
                                if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                                {
                                    _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                                }
                                return;

                            }
                        }
                        else
                            break;
                    }
                }
                
                #endregion
            }
            else
            {
                // Reuses the previous high point's readings as this low point, since both were
                // taken at the same set value.
                lowCaliDate.ShowValue=CaliDateTemp.ShowValue;
                lowCaliDate.MeterValue= CaliDateTemp.MeterValue;   
            }

            #region  ---高点Mr处经过几个流程步骤--------------------------------------------------------------------------
            // With this false, AdjustAPoint skips the presets it only runs for the first (low)
            // point.
            bLowPoint = false;

            //切换工装
            if ((_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AutoMode) || (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AutoModePressBoard))
            {
                // A second tool switch for the high point only happens with multi-channel tools in
                // the automatic modes. Otherwise the tooling set for the low point stays in place.
                if (toolBox.MutiChlTool)
                {
                    // Sets the switch flag from the calibration type. The three YCRL_DCDY types
                    // get true when the box has no DVSupport, and false for YCRL_DCDY_WAIDO under
                    // CDV aux mode; otherwise they keep the current value. Every other type gets
                    // false.
                    switch (byCaliType)
                    {
                        case (byte)CaliTypeCommand.YCRL_DCDY:
                        case (byte)CaliTypeCommand.YCRL_DCDY_WAI:
                        case (byte)CaliTypeCommand.YCRL_DCDY_WAIDO:
                            {
                                if (!CaliAuxDV.DVSupport(caliChl.Box))
                                {
                                    bSwitchToolResut = true;
                                }
                                
                                // The single & is the non-short-circuit logical AND on bools, so
                                // both comparisons are evaluated.
                                if (byCaliType == (byte)CaliTypeCommand.YCRL_DCDY_WAIDO&_configCali.AuxEquipAdjustMode==CailEnum.AuxAutoCali.CDV)
                                {
                                    bSwitchToolResut = false;
                                }
                            }
                            break;
                        default:
                            {
                                bSwitchToolResut = false;
                            }
                            break;
                    }
                    /*------切换工装高点--------------------------------------------------------------------------*/
                    if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, false, ref bSwitchToolResut, highCaliDate.SetValue))
                    {
                        strError = Common.Resource.Resource.FailedToSwitchTooling;
                        lowCaliDate.err_code = 1;
                        EndCaliDateResult(lowCaliDate, highCaliDate, strError, false);
                        return;
                    }
                }

            }

            //高点设置过程
            if (!AdjustAPoint(ref highCaliDate, bLowPoint))
            {
                strError = string.Format(Common.Resource.Resource1.FailedToSetHighPointEndTheAdjustmentOfThisSegment, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex));
                highCaliDate.err_code = 3;
                if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                {
                    _caliRTData_Upload.AddUploadRTData(highCaliDate);
                }
                return;
            }
            #endregion

            //计算KB值
            this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource1.CalculateKBValue
                , Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex)));
            // Needs both records filled by AdjustAPoint, or copied from CaliDateTemp, before it
            // runs.
            if (!_doCalculateKB.CalculateKB(lowCaliDate, highCaliDate
                , true)
                )
            {
                strError = string.Format(Common.Resource.Resource2.FailedToCalculateKBValue
                    , Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex),
                 _doCalculateKB.errStr);

                // On failure, both records take the calculator's error code. bCaliLowPoint is set
                // true so the next segment measures its low point afresh instead of reusing this
                // high point.
                lowCaliDate.err_code = _doCalculateKB.err_code;
                highCaliDate.err_code = _doCalculateKB.err_code;

                if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                {
                    _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                }
                bCaliLowPoint = true;
            }
            else
            {
                // On success, the next segment may reuse this high point as its low. The low
                // record is uploaded here only when its set value differs from the previous high
                // point's.
                bCaliLowPoint = false;
                if (!CaliDateTemp.SetValue.DoubleEquals(SetValue))
                {
                    if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                    {
                        _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                    }
                }
            }
            // Assigned whether or not KB succeeded, so the next call compares its low set value
            // against this high point. The high record is uploaded on both outcomes.
            CaliDateTemp = highCaliDate;
            if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
            {
                _caliRTData_Upload.AddUploadRTData(highCaliDate);
            }
            
        }
        #endregion

        #region 检定工作流程处理函数主体-2
        /// <summary>
        /// 工作流程处理函数子体2次调用-调整一个检定Mr处的所有相关数据-包括搭板以及数据采集
        /// </summary>
        /// <param name="cgd">检定点数据</param>
        /// <param name="bIsFirstCall">是否首次调用（低点）</param>
        /// <returns>是否成功</returns>
        private bool AdjustAPoint(ref CaliGridDate cgd, bool bIsFirstCall)
        {
            Common.Cail.CaliChannel caliChl = cgd.caliChl;
            Common.Cail.CailBox toolBox = cgd.toolBox;
            Common.Cail.CailBox multiBox = cgd.multiBox;
            int nRangeIndex = cgd.nRangeIndex;
            byte byCaliType = cgd.byCaliType;
            double SetValue = cgd.SetValue;
            double ActualReleaseValue = cgd.ActualReleaseValue;
            int nSegIndex = cgd.segIndex;
            int loc = (int)cgd.loc;
            //某些情况下需要输出Loc

            int intToolResut = -1;
            int nWaitTime;

            //一、搭板
            //1、切换板卡 --参数1为箱ID，参数2为板卡ID，3为通道ID
            if ((_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AutoMode) || (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.AutoModePressBoard))
            {
                // A result of -1 means the tool has no usable range for this type and range. The
                // message depends on the type: WCRL_CYDY/WCRL_CYDL get the unsupported-range text,
                // every other type gets the voltage-range-too-small text.
                intToolResut = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                if (intToolResut == -1)
                {
                    string strError = "";
                    if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY || byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)
                    {
                        strError = Common.Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        strError = Common.Resource.Resource.ToolVoltRangeTooSmall;
                    }
                    this._logInfo.SendTip(Leaver.Technician, strError);
                    return false;
                }
                // The range found above is passed as a byte to both tool calls. The aux DV mode
                // switch comes first, then the main DV voltage, and either failing aborts the
                // point.
                if (!_toolOperation.SwitchToolCaliModeInCaliAuxDV(caliChl, toolBox, byCaliType, nRangeIndex, (byte)intToolResut, SetValue, bIsFirstCall))
                {
                    return false; ;
                }
                if (!SetToolVoltageInCaliMainDV(caliChl, toolBox, byCaliType, nRangeIndex, (byte)intToolResut, SetValue, bIsFirstCall))
                {
                    return false;;
                }

                //是KNQT08 80V且 是1型箱--187.25;187.26
                if (toolBox.RangeType == CailEnum.eToolRangeType.Range80V && caliChl.Box.boxType == CailEnum.BoxType.DOB)
                {

                    if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY)//副通道压流
                    {
                        // Example: largest CVRangeHigh value 80 → d = 40. Max over an empty
                        // CVRangeHigh throws InvalidOperationException.
                        double d = caliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                        if (caliChl.ChlID == 2)
                        {
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(ResourceN.CaliAccuTipFormat1, caliChl, 1, CaliWorkType.WorkProcessType.CaliStepVCA).ToString());

                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCA, caliChl.Box, 1, 0, d))
                            {
                                this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), 1, CaliWorkType.WorkProcessType.CaliStepVCA.ToString()));
                                return false;
                            }
                            System.Threading.Thread.Sleep(50);
                        }
                        else
                        {
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(ResourceN.CaliAccuTipFormat1, caliChl, 2, CaliWorkType.WorkProcessType.CaliStepVCA).ToString());
                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCA, caliChl.Box, 2, 0, d))
                            {
                                this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), 2, CaliWorkType.WorkProcessType.CaliStepVCA.ToString()));
                                return false;
                            }
                            System.Threading.Thread.Sleep(50);
                        }

                    }
                    else if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)//副通道压流
                    {
                        double d = caliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                        if (caliChl.ChlID == 2)
                        {
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(ResourceN.CaliAccuTipFormat2, caliChl, 1, CaliWorkType.WorkProcessType.CaliStepVCC).ToString());
                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCC, caliChl.Box, 1, 0, d))
                            {
                                this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), 1, CaliWorkType.WorkProcessType.CaliStepVCC.ToString()));
                                return false;
                            }
                            System.Threading.Thread.Sleep(50);
                        }
                        else
                        {
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(ResourceN.CaliAccuTipFormat2, caliChl, 2, CaliWorkType.WorkProcessType.CaliStepVCC).ToString());
                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCC, caliChl.Box, 2, 0, d))
                            {
                                this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), 2, CaliWorkType.WorkProcessType.CaliStepVCC.ToString()));
                                return false;
                            }
                            System.Threading.Thread.Sleep(50);
                        }

                    }

                }

                //是KNQT08 80V且 是3型箱--187.29;187.30
                if (toolBox.RangeType == CailEnum.eToolRangeType.RangeMix80V && caliChl.Box.boxType == CailEnum.BoxType.DOB && _currListMutualCaliChl != null)
                {
                    var mutualChls = _currListMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                    if (mutualChls.Count > 0)
                    {
                        if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY)//副通道压流
                        {
                            double d = mutualChls[0].Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, mutualChls[0].ToString(), CaliWorkType.WorkProcessType.CaliStepVCA.ToString()));
                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCA, mutualChls[0].Box, mutualChls[0].ChlID, 0, d))
                            {
                                this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), mutualChls[0].ToString(), CaliWorkType.WorkProcessType.CaliStepVCA.ToString()));
                                return false;
                            }
                            System.Threading.Thread.Sleep(50);
                        }
                        else if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)//副通道压流
                        {
                            double d = mutualChls[0].Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                            this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, mutualChls[0].ToString(), CaliWorkType.WorkProcessType.CaliStepVCC.ToString()));
                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCC, mutualChls[0].Box, mutualChls[0].ChlID, 0, d))
                            {
                                this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), mutualChls[0].ToString(), CaliWorkType.WorkProcessType.CaliStepVCC.ToString()));
                                return false;
                            }
                            System.Threading.Thread.Sleep(50);
                        }
                    }

                }

                //更新辅机量程
                if (toolBox.RangeType == CailEnum.eToolRangeType.Range80_4V || toolBox.RangeType == CailEnum.eToolRangeType.RangeMix80V)
                {
                    if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, 11, (byte)nRangeIndex))
                    {
                        string strError = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                        this._logInfo.SendTip(Leaver.Technician, strError);
                        return false;
                    }
                    this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));

                    nWaitTime = ToolWaitTime.GetToolWaitTime(_configCali);
                    this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource1.ToolingSwitchingWaitingTimeMs, nWaitTime));
                    System.Threading.Thread.Sleep(nWaitTime);
                }
            }

            //分流0.8倍
            if (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualMode)
            {
                if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY)
                {
                    double d = _currMutualCaliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.8;
                    this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepVCA.ToString()));
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCA, _currMutualCaliChl.Box, _currMutualCaliChl.ChlID, 0, d, 50))
                    {
                        this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepVCA.ToString()));
                        return false;
                    }
                    System.Threading.Thread.Sleep(200);

                }
                else if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)
                {
                    double d = _currMutualCaliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.8;
                    this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepVCC.ToString()));
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepVCC, _currMutualCaliChl.Box, _currMutualCaliChl.ChlID, 0, d, 50))
                    {
                        this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepVCC.ToString()));
                        return false;
                    }
                    System.Threading.Thread.Sleep(200);

                }
            }

            // In ManualModePressBoard the YCRL_DCDY types put the mutual channel in CaliStepCC at
            // a fixed 10000. The YCRL_DLDC types put it in CaliStepCV at 0.8 of the largest
            // CVRangeHigh value.
            if (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualModePressBoard)
            {
                if (byCaliType == (byte)CaliTypeCommand.YCRL_DCDY || byCaliType == (byte)CaliTypeCommand.YCRL_DCDY_WAI)
                {
                    double d = 10000;
                    this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepCC.ToString()));
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepCC, _currMutualCaliChl.Box, _currMutualCaliChl.ChlID, 0, d))
                    {
                        this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepCC.ToString()));
                        return false;
                    }
                    System.Threading.Thread.Sleep(200);
                }
                else if (byCaliType == (byte)CaliTypeCommand.YCRL_DLDC || byCaliType == (byte)CaliTypeCommand.YCRL_DLDC_WAI)
                {
                    double d = _currMutualCaliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.8;
                    this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepCV.ToString()));
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CaliStepCV, _currMutualCaliChl.Box, _currMutualCaliChl.ChlID, 0, d, 50))
                    {
                        this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CaliStepCV.ToString()));
                        return false;
                    }
                    System.Threading.Thread.Sleep(200);

                }

            }

            //先设一次高点
            if (_configCali.IsCESixDev&bIsFirstCall&&byCaliType== (byte)CaliTypeCommand.YCRL_DCDY)
            {
                this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex), cgd.cmdMode.ToString()));
                if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, 30000))
                {
                    this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), caliChl.ToString(), cgd.cmdMode.ToString()));
                    return false;
                }

                System.Threading.Thread.Sleep(3000);
            }
            //设置TM 80V的低值点，为了给大电流留缓冲时间
            if (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualMode)
            {
                // Ramps up in four 100 ms steps before the final value is set. Example:
                // ActualReleaseValue 50 → 10, 20, 30, 40. The ramp-down near the end mirrors it.
                if (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY || byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)
                {
                    List<double> listRatio = new List<double>() { 0.2, 0.4, 0.6, 0.8 };
                    for(int i = 0; i < listRatio.Count; i++)
                    {
                        double SetPoint = ActualReleaseValue * listRatio[i];
                        if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, SetPoint))
                        {
                            this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), caliChl.ToString(), cgd.cmdMode.ToString()));
                            return false;
                        }
                        System.Threading.Thread.Sleep(100);
                    }                
                }

            }
            // The first (low) call of a YCRL_DLDC point in ManualMode pre-sets the channel to
            // 20000 and waits 1 s before the real value.
            if ((_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualMode) & bIsFirstCall)                
            {
                if (byCaliType == (byte)CaliTypeCommand.YCRL_DLDC)
                {
                    this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex), cgd.cmdMode.ToString()));
                    if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, 20000))
                    {
                        this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), caliChl.ToString(), cgd.cmdMode.ToString()));
                        return false;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }

            //2、设置检定模式 --参数1为箱ID，参数2为板卡ID，3为通道ID，检定模式
            //只有非鉴差箱才需要设置模式
            if (caliChl.Box.boxType != CailEnum.BoxType.ZDLB)
            {
                this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.SetChannelWorkingStatus, Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex), cgd.cmdMode.ToString()));
                if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, ActualReleaseValue))
                {
                    this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), caliChl.ToString(), cgd.cmdMode.ToString()));
                    return false;
                }
            }

            // Without IsGetDCI the multimeter starts before the settling wait. With it, the
            // multimeter starts after the wait, just before sampling. Either way it is stopped
            // right after sampling.
            if (!_configCali.IsGetDCI)
            {
                _Multimeter.StartMeasurement();
            }

            // The ammeter is used in ManualMode, or in ManualModePressBoard for the WCRL types.
            // IsTCPConnect_DLB picks the TCP or the other ammeter, and the same condition stops it
            // after sampling.
            if ((_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualMode) || (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualModePressBoard && (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY || byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)))
            {
                if (_configCali.IsTCPConnect_DLB)
                {
                    _Ammeter_TCP.StartMeasurement();
                }
                else
                {
                    _Ammeter.StartMeasurement();
                }
            }
            //trem 212.9
            nWaitTime= ToolWaitTime.GetVoltOutputWait(_configCali);
            if (_configCali.IsCESixDev&bIsFirstCall && byCaliType == (byte)CaliTypeCommand.YCRL_DCDY)
            {
                nWaitTime = 3000;
            }
            this._logInfo.SendTip(Leaver.Engineering, string.Format(Resource2.VoltageStabilizationTimeMs
                , Common.Cail.CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex)
                , nWaitTime));

            // Starts the ThredWriteKb background thread only when none exists or the last one has
            // ended, so this method never starts a second live copy. Its language is updated
            // before Start.
            if ((_thredWriteKb == null) || (!_thredWriteKb.IsAlive))
            {
                _thredWriteKb = new System.Threading.Thread(ThredWriteKb);
                CaliCallMethod.ThreadUpdateLanguage(_thredWriteKb, _configCali);
                _thredWriteKb.IsBackground = true;
                _thredWriteKb.Start();
            }

            // Blocks the calling thread for the settling time before sampling.
            System.Threading.Thread.Sleep(nWaitTime);
            // Exposes the point being sampled to other members through _cgdTemp before sampling
            // fills in its readings.
            _cgdTemp = cgd;
            if (_configCali.IsGetDCI)
            {
                _Multimeter.StartMeasurement();
            }
            // Fills the readings into cgd by reference. The caller reads MeterValue from it
            // afterwards, for example in the low-point ratio check.
            _sample.DlgSampleMr(ref cgd, intToolResut);

            // Stopped on every path that reaches sampling, whichever IsGetDCI branch started it.
            _Multimeter.StopMeasurement();
            if ((_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualMode) || (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualModePressBoard && (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY || byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)))
            {

                if (_configCali.IsTCPConnect_DLB)
                {
                    _Ammeter_TCP.StopMeasurement();
                }
                else
                {
                    _Ammeter.StopMeasurement();
                }
            }

            //压流分批返回
            if ((_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualMode) || (_configCali.autoCaliMode == TorsaLixEnum.AutoCaliMode.ManualModePressBoard && (byCaliType == (byte)CaliTypeCommand.WCRL_CYDY || byCaliType == (byte)CaliTypeCommand.WCRL_CYDL)))
            {

                {
                    List<double> listRatio = new List<double>() { 0.8, 0.6, 0.4, 0.2 };
                    for (int i = 0; i < listRatio.Count; i++)
                    {
                        double SetPoint = ActualReleaseValue * listRatio[i];
                        if (!_doSetChlWorkPro.DoSetChl(cgd.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, SetPoint))
                        {
                            this._logInfo.SendTip(Leaver.Technician, string.Format(Resource2.ChlSetWork + " " + Resource.failed.ToString(), caliChl.ToString(), cgd.cmdMode.ToString()));
                            return false;
                        }
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }

            // True only when every setup, sampling and ramp-down step above has completed.
            return true;
        }
        #endregion
    }
}
