/*
 * Validates and applies the eleven popup protection presets for a step, and runs the password,
 * test-name and barcode gates used before a start. CheckPopupConflict walks every popup slot and
 * recomputes the value each checked preset implies for the step: a percent of a capacity, an
 * offset from a cutoff voltage, limit current or control temperature, or a time plus a
 * rate-derived term. It compares that value as text with what the step already holds and returns
 * one tuple per conflict. MergeSinglePopUpPrt uses the same formulas for one slot to write those
 * values into the step, so conflicts must be collected before merging, or the compared fields are
 * already overwritten. CheckLgStart and CheckBarcode act only when the window type is null_step,
 * and each returns false to stop the start after telling the user why.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using CommonCtrlEx;
using Network;

namespace Steps
{
    public partial class StepEdit : FormEx, IStepDownloadStepGuidFile, ISubStep
    {
        #region 弹出单个检查项冲突

        /// <summary>
        /// 检查与步骤设置的合理性,必须在检查过后修改
        /// </summary>
        private List<Tuple<int, StepType.type, PopupParam.type, SysStepLimit.type>> CheckPopupConflict(StepItem stepItem, double dMultCap, string strTempCtrl)
        {
            // Each tuple holds the step ID, step type, popup slot and conflict code, added in slot
            // order. Every case requires the preset to be checked and the step field being
            // compared to be non-blank, so an unchecked preset or a blank field adds nothing.
            List<Tuple<int, StepType.type, PopupParam.type, SysStepLimit.type>> listErrPopUp = new List<Tuple<int, StepType.type, PopupParam.type, SysStepLimit.type>>();
            // Index i is both the position in the parallel ListChecked and ListItems lists and the
            // PopupParam.type value. Both lists therefore need at least 11 entries, and the first
            // 11 enum values must line up with them.
            for (int i = 0; i < 11; i++)
            {
                PopupParam.type k = (PopupParam.type)i;
                bool bCheck = _popupParam.ListChecked[i];
                string strPopUpValue = _popupParam.ListItems[i];
                // Starts as STEP_OK. A case sets at most one conflict code, which is appended
                // after the switch.
                SysStepLimit.type eErrPop = SysStepLimit.type.STEP_OK;

                switch (k)
                {
                    // The expected high capacity is dMultCap times the popup percent over 100. For
                    // example, dMultCap 2000 with popup 110 gives 2200, compared as the text
                    // "2200".
                    case PopupParam.type.cap_h:
                        if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtCapH))
                        {
                            //容量检查
                            if (bCheck)
                            {
                                // A checked preset's text must parse as a double in the current
                                // culture, or double.Parse throws and the whole check stops. This
                                // holds for every parsed slot below.
                                double dCapH = double.Parse(strPopUpValue);
                                // The comparison is on strings, so the stored field must equal the
                                // default ToString form of the computed double, not merely the
                                // same number.
                                string strPopCapH = (dMultCap * dCapH / 100).ToString();
                                //检查不一致
                                if (strPopCapH != stepItem.Prt.prtCapH)
                                    eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_CAP;
                            }

                        }
                        break;
                    // CV and CCCV charge steps compare the popup text unchanged with that module's
                    // absolute voltage. CC, CR and CP discharge steps expect cutoff minus the
                    // popup offset as the low voltage. No other step type is checked for this
                    // slot.
                    case PopupParam.type.volt_l:
                        //同时检查电压保护下限和截至电压
                        if (stepItem.StepTypee == StepType.type.chg_cv)
                        {
                            // chg_cv reads CVChg and chg_cccv reads CCCVChg, and both use the same
                            // conflict code.
                            if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Atl.CVChg.prtVoltAbs) && strPopUpValue != stepItem.Atl.CVChg.prtVoltAbs)
                                eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_VOLT_ABS;
                        }
                        else if (stepItem.StepTypee == StepType.type.chg_cccv)
                        {
                            if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Atl.CCCVChg.prtVoltAbs) && strPopUpValue != stepItem.Atl.CCCVChg.prtVoltAbs)
                                eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_VOLT_ABS;
                        }

                        else if (stepItem.StepTypee == StepType.type.dchg_cc || stepItem.StepTypee == StepType.type.dchg_cr || stepItem.StepTypee == StepType.type.dchg_cp)
                        {
                            // Both the stored low voltage and the cutoff must be set, because the
                            // cutoff is the base the popup offset is taken from.
                            if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.prtVoltL) && !string.IsNullOrWhiteSpace(stepItem.Limit.cutoffVolt))
                            {
                                double dCutoffVolt = double.Parse(stepItem.Limit.cutoffVolt);
                                double dVoltL = double.Parse(strPopUpValue);
                                // For example, cutoffVolt 2500 with popup 100 gives an expected
                                // prtVoltL of "2400".
                                string strPopvoltL = (dCutoffVolt - dVoltL).ToString();
                                if (strPopvoltL != stepItem.Prt.prtVoltL)
                                    eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_VOLT_L;
                            }

                        }
                        break;
                    case PopupParam.type.current_h:
                        // Only CC charge, CCCV charge and CC discharge carry a current ceiling.
                        // The expected value is limit current plus the popup margin, so limitCurr
                        // 1000 with popup 50 expects "1050".
                        if (stepItem.StepTypee == StepType.type.chg_cc || stepItem.StepTypee == StepType.type.chg_cccv || stepItem.StepTypee == StepType.type.dchg_cc)
                        {
                            if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.prtCurrH) && !string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                            {
                                double dLimitCurr = double.Parse(stepItem.Limit.limitCurr);
                                double dPopUpCurr = double.Parse(strPopUpValue);
                                string strPopCurrH = (dLimitCurr + dPopUpCurr).ToString();
                                if (strPopCurrH != stepItem.Prt.prtCurrH)
                                    eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_CURR_H;
                            }

                        }
                        break;
                    case PopupParam.type.chg_dchg_time:
                        // The expected end time is the popup time plus a term from the step's
                        // rate. It is checked only for CC charge, CCCV charge, CC discharge and
                        // dchg_cd, and only when ChgDchgTimePrt is set.
                        if (stepItem.StepTypee == StepType.type.chg_cc || stepItem.StepTypee == StepType.type.chg_cccv || stepItem.StepTypee == StepType.type.dchg_cc || stepItem.StepTypee == StepType.type.dchg_cd)
                        {
                            if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.ChgDchgTimePrt))
                            {
                                double dPopUpTime = double.Parse(strPopUpValue);
                                string strScale = stepItem.Limit.limitRate;
                                //当前限流比率为空时 根据限流值获取比率
                                if (string.IsNullOrWhiteSpace(strScale))
                                {
                                    // Falls back to a rate looked up from the limit current. If
                                    // that also comes back blank, no rate term is added and the
                                    // popup time is compared alone.
                                    strScale = stepListPanelNormal.GetRate(stepItem.Limit.limitCurr);
                                }

                                if (!string.IsNullOrWhiteSpace(strScale))
                                {
                                    double dbScale = double.Parse(strScale);
                                    // The reciprocal of the rate (rate 0.5 gives 2) is read as a
                                    // Time-unit value and turned into base units. It is then shown
                                    // in Time_Detail units, truncated toward zero by the int cast
                                    // and turned back to base, so only whole Time_Detail units are
                                    // added. MergeSinglePopUpPrt repeats exactly these steps, and
                                    // the two must stay identical or merged times are reported as
                                    // conflicts.
                                    double dScale = SystemUnit.ToBaseValue(1 / dbScale, Unit.UnitIndex.Time);
                                    dScale = SystemUnit.ToDisplayValue(dScale, Unit.UnitIndex.Time_Detail);
                                    dScale = SystemUnit.ToBaseValue((float)((int)dScale), Unit.UnitIndex.Time_Detail);
                                    dPopUpTime += dScale;
                                }
                                //显示的之和与预估的结束时间检查
                                if (dPopUpTime.ToString() != stepItem.Prt.ChgDchgTimePrt)
                                    eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_CHG_DCHG_TIME;

                                //有设置时间限制步骤，则有可能和工步预估时间冲突
                                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitTime))
                                {
                                    // This warning tuple is added whenever the step has a time
                                    // limit, whether or not the estimate matched. It comes before
                                    // any mismatch tuple for the same slot, so this slot can yield
                                    // two entries.
                                    listErrPopUp.Add(new Tuple<int, StepType.type, PopupParam.type, SysStepLimit.type>(stepItem.StepID, stepItem.StepTypee, k, SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_CHG_DCHG_TIME_MAYBE));
                                }
                            }
                        }
                        break;
                    case PopupParam.type.step_begin_volt_rate:
                        //静置步骤的开始检查不检测充放电开始条件
                        if (stepItem.StepTypee == StepType.type.chg_cc || stepItem.StepTypee == StepType.type.dchg_cc || stepItem.StepTypee == StepType.type.chg_cp || stepItem.StepTypee == StepType.type.dchg_cp || stepItem.StepTypee == StepType.type.dchg_cv || stepItem.StepTypee == StepType.type.dchg_cr
                            )
                        {
                            if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.ChgDchgStartVoltRate) && strPopUpValue != stepItem.Prt.ChgDchgStartVoltRate)
                                eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_STEP_BEGIN_VOLT_RATE;
                        }
                        break;
                    case PopupParam.type.chg_dchg_speed:
                        //充电只依靠CC-CHG模块打印，放电只依靠CC-DCHG模块打印,PP放电不再打印
                        if (stepItem.StepTypee == StepType.type.chg_cc)
                        {
                            // A missing section object means nothing was merged for this slot, so
                            // there is nothing to compare.
                            if (bCheck && stepItem.Atl.CCChg.chgVoltRiseSpeed1 != null)
                            {
                                if (stepItem.Atl.CCChg.chgVoltRiseSpeed1.ValueF.ToString() != strPopUpValue)
                                    eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_VOLT_RISE_VALUE;
                            }
                        }

                        else if (stepItem.StepTypee == StepType.type.dchg_cc)
                        {
                            if (bCheck && stepItem.Atl.CCDChg.dchgVoltDescend1 != null)
                            {
                                if (stepItem.Atl.CCDChg.dchgVoltDescend1.ValueF.ToString() != strPopUpValue)
                                    eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_VOLT_DROP_VALUE;
                            }
                        }
                        break;
                    case PopupParam.type.circle_change:
                        //环检查
                        if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.CycleCCapChange))
                        {
                            string strPopValue = (double.Parse(strPopUpValue) * 100).ToString();
                            if (strPopValue != stepItem.Prt.CycleCCapChange)
                                eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_CIRCLE_ACAP;
                        }
                        break;
                    case PopupParam.type.circle_dchg_change:
                        //环检查
                        if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.CycleDCapChange))
                        {
                            string strPopValue = (double.Parse(strPopUpValue) * 100).ToString();
                            if (strPopValue != stepItem.Prt.CycleDCapChange)
                                eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_CIRCLE_DCAP;
                        }
                        break;
                    case PopupParam.type.temp_end://温箱温度
                        // The outer test skips restore steps whose control type is one of the four
                        // temperature or wait-all kinds, and the inner test skips bmtrlization and
                        // engvm steps. Every other step is compared against the control
                        // temperature in strTempCtrl.
                        if (!(stepItem.StepTypee == StepType.type.restore && (stepItem.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.control_temperature
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_temperature_hum
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall_hum)))
                        {
                            if (stepItem.StepTypee != StepType.type.bmtrlization && stepItem.StepTypee != StepType.type.engvm)
                            {
                                // The high box temperature is checked first, as control plus
                                // popup. The low one is checked, as control minus popup, only when
                                // the high one is blank. Control 25 with popup 5 expects "30" or
                                // "20".
                                if (bCheck && !string.IsNullOrWhiteSpace(strTempCtrl) && !string.IsNullOrWhiteSpace(stepItem.Prt.TempBoxTempH))
                                {
                                    double dTempCtrl = double.Parse(strTempCtrl);
                                    double dTempEnd = double.Parse(strPopUpValue);
                                    string strPopTempEnd = (dTempCtrl + dTempEnd).ToString();
                                    if (stepItem.Prt.TempBoxTempH != strPopTempEnd)
                                        eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_TEMPEND;
                                }

                                else if (bCheck && !string.IsNullOrWhiteSpace(strTempCtrl) && !string.IsNullOrWhiteSpace(stepItem.Prt.TempBoxTempL))
                                {
                                    double dTempCtrl = double.Parse(strTempCtrl);
                                    double dTempEnd = double.Parse(strPopUpValue);
                                    string strPopTempEnd = (dTempCtrl - dTempEnd).ToString();
                                    if (stepItem.Prt.TempBoxTempL != strPopTempEnd)
                                        eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_TEMPEND_L;
                                }
                            }
                        }

                        break;
                    case PopupParam.type.auxtemp_end:
                        // Uses the same step filter as temp_end, but compares the popup text
                        // directly with the auxiliary high temperature, without strTempCtrl.
                        if (!(stepItem.StepTypee == StepType.type.restore && (stepItem.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.control_temperature
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_temperature_hum
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall_hum)))
                        {
                            if (stepItem.StepTypee != StepType.type.bmtrlization && stepItem.StepTypee != StepType.type.engvm)
                            {
                                if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.auxPrtTempH) && stepItem.Prt.auxPrtTempH != strPopUpValue)
                                    eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_AUXTEMPEND;
                            }
                        }

                        break;
                    case PopupParam.type.cap_l:
                        //放电的截至容量是一个特殊情况，前后可能不一致,下拉选择预设参数,不管是否保存到工步都打印放电截至容量
                        if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Prt.CycleEndCCap))
                        {
                            double dCapH = double.Parse(strPopUpValue);
                            string strPopCapH = (dMultCap * dCapH / 100).ToString();
                            //检查不一致
                            if (strPopCapH != stepItem.Prt.CycleEndCCap)
                                eErrPop = SysStepLimit.type.STEP_CONFLICT_PRT_POPUP_CIRCLE_CCAP;
                        }
                        break;
                }
                // From here a slot adds at most one tuple; the time slot may already have added
                // its MAYBE entry above.
                if (eErrPop != SysStepLimit.type.STEP_OK)
                {
                    listErrPopUp.Add(new Tuple<int, StepType.type, PopupParam.type, SysStepLimit.type>(stepItem.StepID, stepItem.StepTypee, k, eErrPop));
                }
            }
            return listErrPopUp;
        }

        /// <summary>
        /// 合并预设和弹出参数集
        /// </summary>
        private void MergeSinglePopUpPrt(StepItem stepItem, double dMultCap, PopupParam.type t, bool bCheck, string strPopUpValue, string strTempCtrl)
        {
            //检查容量打印容量大小
            switch (t)
            {
                // Writes one popup slot's value into the step, using the formulas
                // CheckPopupConflict compares against. cap_h, volt_l, current_h, chg_dchg_time,
                // step_begin_volt_rate, chg_dchg_speed and the two circle slots overwrite only
                // when checked and otherwise keep the old value. temp_end, auxtemp_end and cap_l
                // instead clear their fields when unchecked. Here prtCapH becomes dMultCap times
                // the percent over 100.
                case PopupParam.type.cap_h:
                    {
                        //批量添加参数 有就覆盖 没有就不打印
                        string strCap = string.Empty;
                        if (bCheck)
                        {
                            double dCapH = double.Parse(strPopUpValue);
                            strCap = (dMultCap * dCapH / 100).ToString();
                        }
                        if (!string.IsNullOrWhiteSpace(strCap))
                        {
                            stepItem.Prt.prtCapH = strCap;
                        }

                    }
                    break;
                case PopupParam.type.volt_l:
                    // For CV and CCCV charge, the popup text goes unchanged into that module's
                    // prtVoltAbs, the field the check compares for these types.
                    if (stepItem.StepTypee == StepType.type.chg_cv || stepItem.StepTypee == StepType.type.chg_cccv)
                    {
                        string strVolt = string.Empty;
                        if (bCheck)
                        {
                            strVolt = strPopUpValue;
                        }

                        // The start-voltage delay is copied from the system setting for these step
                        // types even when the slot is unchecked.
                        stepItem.Prt.StepStartVoltDelay = _sysConfig.sysSet.VoltLDelayPrtTime.ToString();
                        //prtVoltL字段改为充电保护上限值
                        if (!string.IsNullOrWhiteSpace(strVolt))
                        {
                            if (stepItem.StepTypee == StepType.type.chg_cv)
                                stepItem.Atl.CVChg.prtVoltAbs = strVolt;
                            else
                                stepItem.Atl.CCCVChg.prtVoltAbs = strVolt;
                        }

                    }
                    else if (stepItem.StepTypee == StepType.type.dchg_cc || stepItem.StepTypee == StepType.type.dchg_cr || stepItem.StepTypee == StepType.type.dchg_cp)
                    {
                        //电压下拉列表 有就覆盖 没有就不打印
                        string strVolt = string.Empty;
                        // As in the charge branch, the delay is written regardless of bCheck.
                        stepItem.Prt.StepStartVoltDelay = _sysConfig.sysSet.VoltLDelayPrtTime.ToString();
                        // The low voltage is cutoff minus popup and is computed only when
                        // cutoffVolt is set, so a blank cutoff leaves prtVoltL unchanged.
                        if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Limit.cutoffVolt))
                        {
                            double dcopoffVolt = double.Parse(stepItem.Limit.cutoffVolt);
                            double dPopVolt = double.Parse(strPopUpValue);
                            strVolt = (dcopoffVolt - dPopVolt).ToString();
                        }
                        if (!string.IsNullOrWhiteSpace(strVolt))
                        {
                            stepItem.Prt.prtVoltL = strVolt;
                        }

                    }
                    break;
                case PopupParam.type.current_h:
                    //限流下拉 有就覆盖 没有就不打印
                    if (stepItem.StepTypee == StepType.type.chg_cc || stepItem.StepTypee == StepType.type.chg_cccv || stepItem.StepTypee == StepType.type.dchg_cc)
                    {
                        string strCurrH = string.Empty;
                        // The ceiling is limit current plus popup, so it needs limitCurr; a blank
                        // limit leaves prtCurrH as it was.
                        if (bCheck && !string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                        {
                            double dCurH = double.Parse(stepItem.Limit.limitCurr);
                            double dPopCurr = double.Parse(strPopUpValue);
                            strCurrH = (dCurH + dPopCurr).ToString();
                        }
                        if (!string.IsNullOrWhiteSpace(strCurrH))
                        {
                            stepItem.Prt.prtCurrH = strCurrH;
                        }
                        // Written for these three step types even when the slot is unchecked or
                        // limitCurr is blank.
                        stepItem.Prt.StepStartCurrDelay = _sysConfig.sysSet.CurrHDelayPrtTime.ToString();
                    }
                    break;
                case PopupParam.type.chg_dchg_time:
                    //时间预估项 有就覆盖 没有就不打印
                    if (stepItem.StepTypee == StepType.type.chg_cc
                        || stepItem.StepTypee == StepType.type.dchg_cc
                        || stepItem.StepTypee == StepType.type.chg_cccv
                        || stepItem.StepTypee == StepType.type.dchg_cd
                        )
                    {
                        // ChgDchgStartVoltRateVolt at the end of this branch is copied from the
                        // system setting even when the slot is unchecked.
                        string strChgDchgTimePrt = string.Empty;
                        if (bCheck)
                        {
                            double dTime = double.Parse(strPopUpValue);
                            string strScale = stepItem.Limit.limitRate;
                            //当前限流比率为空时 根据限流值获取比率
                            if (string.IsNullOrWhiteSpace(strScale))
                            {
                                // Same fallback as the check: a blank limitRate is replaced by the
                                // rate looked up from limitCurr.
                                strScale = stepListPanelNormal.GetRate(stepItem.Limit.limitCurr);
                            }

                            if (!string.IsNullOrWhiteSpace(strScale))
                            {
                                double dbScale = double.Parse(strScale);
                                // Adds the same whole-Time_Detail-unit term of 1/rate as the
                                // check. Changing either copy alone makes merged steps fail the
                                // check.
                                double dScale = SystemUnit.ToBaseValue(1 / dbScale, Unit.UnitIndex.Time);
                                dScale = SystemUnit.ToDisplayValue(dScale, Unit.UnitIndex.Time_Detail);
                                dScale = SystemUnit.ToBaseValue((float)((int)dScale), Unit.UnitIndex.Time_Detail);
                                dTime += dScale;
                            }
                            // Only a checked slot produces text here, so an unchecked one keeps
                            // the previous ChgDchgTimePrt.
                            strChgDchgTimePrt = dTime.ToString();
                        }
                        if (!string.IsNullOrWhiteSpace(strChgDchgTimePrt))
                        {
                            stepItem.Prt.ChgDchgTimePrt = strChgDchgTimePrt;
                        }
                        //开始条件延时时间
                        stepItem.Prt.ChgDchgStartVoltRateVolt = _sysConfig.sysSet.ChgDchgStartVoltRateVolt.ToString();
                    }
                    break;
                case PopupParam.type.step_begin_volt_rate:
                    //静置步骤的开始检查不检测充放电开始条件
                    if (stepItem.StepTypee == StepType.type.chg_cc || stepItem.StepTypee == StepType.type.dchg_cc
                        || stepItem.StepTypee == StepType.type.chg_cp
                        || stepItem.StepTypee == StepType.type.dchg_cp || stepItem.StepTypee == StepType.type.dchg_cv
                        || stepItem.StepTypee == StepType.type.dchg_cr
                        )
                    {
                        // The popup text is copied as-is, for the same six step types the check
                        // covers.
                        string strBeginVoltRate = string.Empty;
                        if (bCheck)
                        {
                            strBeginVoltRate = strPopUpValue;
                        }
                        if (!string.IsNullOrWhiteSpace(strBeginVoltRate))
                        {
                            stepItem.Prt.ChgDchgStartVoltRate = strBeginVoltRate;
                        }
                    }
                    break;
                case PopupParam.type.chg_dchg_speed:
                    //充电只依靠CC-CHG模块打印，放电只依靠CC-DCHG模块打印,PP放电不再打印
                    if (stepItem.StepTypee == StepType.type.chg_cc || stepItem.StepTypee == StepType.type.dchg_cc)
                    {
                        // A new section object replaces the step's CC charge rise speed or CC
                        // discharge drop speed only when checked; unchecked keeps the existing
                        // object.
                        AtlVoltSectionPrt atlVoltSectionPrt = null;
                        if (bCheck)
                        {
                            atlVoltSectionPrt = new AtlVoltSectionPrt();
                            atlVoltSectionPrt.LowF = 0;
                            // The section spans 0 up to _voltRange converted to base voltage, with
                            // zero interval and a GE_LE comparison.
                            atlVoltSectionPrt.UpperF = BTS.ToFloat(SystemUnit.ToBaseValue(_voltRange, Unit.UnitIndex.Voltage));
                            atlVoltSectionPrt.Interval = 0;
                            atlVoltSectionPrt.Compare = AtlVoltSectionPrt.CompareType.GE_LE;
                            // ValueF is the only field the conflict check reads back. float.Parse
                            // throws if the checked popup text is not numeric.
                            atlVoltSectionPrt.ValueF = float.Parse(strPopUpValue);
                        }
                        if (atlVoltSectionPrt != null)
                        {
                            if (stepItem.StepTypee == StepType.type.chg_cc)
                            {
                                stepItem.Atl.CCChg.chgVoltRiseSpeed1 = atlVoltSectionPrt;
                            }
                            else
                            {
                                stepItem.Atl.CCDChg.dchgVoltDescend1 = atlVoltSectionPrt;
                            }
                        }

                    }
                    break;
                case PopupParam.type.circle_change:
                    {
                        string strCCapChange = string.Empty;
                        if (bCheck)
                        {
                            double dCapH = double.Parse(strPopUpValue);
                            // The popup fraction times 100, so 0.5 becomes "50". Unchecked keeps
                            // the previous CycleCCapChange.
                            strCCapChange = (dCapH * 100).ToString();
                        }
                        if (!string.IsNullOrWhiteSpace(strCCapChange))
                        {
                            stepItem.Prt.CycleCCapChange = strCCapChange;
                        }
                    }
                    break;
                case PopupParam.type.circle_dchg_change:
                    {
                        string strCCapChange = string.Empty;
                        if (bCheck)
                        {
                            double dCapH = double.Parse(strPopUpValue);
                            // Same scaling, applied to the discharge capacity change.
                            strCCapChange = (dCapH * 100).ToString();
                        }
                        if (!string.IsNullOrWhiteSpace(strCCapChange))
                        {
                            stepItem.Prt.CycleDCapChange = strCCapChange;
                        }
                    }
                    break;
                case PopupParam.type.temp_end:
                    // Uses the same restore/control and bmtrlization/engvm filters as the check.
                    if (!(stepItem.StepTypee == StepType.type.restore && (stepItem.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.control_temperature
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_temperature_hum
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall_hum)))
                    {
                        if (stepItem.StepTypee != StepType.type.bmtrlization && stepItem.StepTypee != StepType.type.engvm)
                        {
                            if (bCheck)
                            {
                                // When checked but strTempCtrl is blank, both bounds are left
                                // unchanged.
                                if (!string.IsNullOrWhiteSpace(strTempCtrl))
                                {
                                    // dPopTempEnd holds the control temperature and dTempCtrl the
                                    // popup offset. Both bounds are written, so 25 and 5 give 30
                                    // and 20, matching what the check expects for whichever bound
                                    // it inspects.
                                    double dPopTempEnd = double.Parse(strTempCtrl);
                                    double dTempCtrl = double.Parse(strPopUpValue);
                                    stepItem.Prt.TempBoxTempH = (dPopTempEnd + dTempCtrl).ToString();
                                    stepItem.Prt.TempBoxTempL = (dPopTempEnd - dTempCtrl).ToString();
                                }

                            }
                            else
                            {
                                // Clearing both bounds means a later check finds them blank and
                                // reports nothing for this slot.
                                stepItem.Prt.TempBoxTempH = string.Empty;
                                stepItem.Prt.TempBoxTempL = string.Empty;
                            }


                        }
                    }
                    break;
                case PopupParam.type.auxtemp_end:
                    if (!(stepItem.StepTypee == StepType.type.restore && (stepItem.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.control_temperature
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_temperature_hum
    || stepItem.Limit.ctrlValue.ControlType == ControlStep.CtrlType.control_waitall_hum)))
                    {
                        if (stepItem.StepTypee != StepType.type.bmtrlization && stepItem.StepTypee != StepType.type.engvm)
                        {
                            // The auxiliary ceiling is the popup text itself, or empty when
                            // unchecked.
                            if (bCheck)
                                stepItem.Prt.auxPrtTempH = strPopUpValue;
                            else
                                stepItem.Prt.auxPrtTempH = string.Empty;

                        }
                    }
                    break;
                case PopupParam.type.cap_l:
                    //放电的截至容量是一个特殊情况，前后可能不一致,下拉选择预设参数
                    if (bCheck)
                    {
                        double dCapH = double.Parse(strPopUpValue);
                        // Stored as dMultCap times the percent over 100. Unlike cap_h, an
                        // unchecked slot empties CycleEndCCap rather than keeping it.
                        stepItem.Prt.CycleEndCCap = (dMultCap * dCapH / 100).ToString();
                    }
                    else
                    {
                        stepItem.Prt.CycleEndCCap = string.Empty;
                    }
                    break;
                default: break;
            }
        }

        #endregion

        private bool OnCheckPwd(bool bAdmin)
        {
            // Passes the admin flag, client and config to the CheckPwd handler and returns its
            // answer. With no handler attached, the password gate passes.
            if (CheckPwd != null)
                return CheckPwd(bAdmin, _client, _sysConfig);
            return true;
        }

        private bool CheckLgStart()
        {
            // Only the null_step window type is checked; every other type passes straight through.
            if (_wndType != type.null_step)
                return true;

            //预约模式打开面板，使得用户可以编辑文件路径
            if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                //自定义名称为空，弹出界面
                if (string.IsNullOrWhiteSpace(_testName) || string.IsNullOrWhiteSpace(_testNameDir))
                {
                    // The dialog starts from the current name, directory, channel lists and
                    // barcode flag, so the user edits the values rather than retyping them.
                    SetTestName frm = new SetTestName();
                    frm.sysConfig = _sysConfig;
                    frm.TestNameRoot = _sysConfig.sysSet.ExistLgTestNameRoot;
                    frm.TestName = _testName;
                    frm.TestNameDir = _testNameDir;
                    frm.ListAllChl = _listChl;
                    frm.ListSelChl = _listSelChl;
                    frm.UseLastTestBarcode = _useLastTestBarcode;

                    // On OK the three values are copied back; any other dialog result cancels the
                    // start.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _testName = frm.TestName;
                        _testNameDir = frm.TestNameDir;
                        _useLastTestBarcode = frm.UseLastTestBarcode;

                        // Ticks upload when reusing the last barcode and the first selected
                        // channel's remark contains "#up#" in any letter case. The [0] index
                        // requires at least one selected channel.
                        if (_useLastTestBarcode && Common.MySql.GetRemark(_listSelChl[0], 0).ToLower().IndexOf("#up#") >= 0)
                            checkBoxUpload.Checked = true;
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the barcode gates in order: apple-mode naming, length, empty barcodes, then history
        /// repeats. Returns false at the first gate the user cannot or does not pass, and true
        /// otherwise.
        /// </summary>
        private bool CheckBarcode()
        {
            if (_wndType != type.null_step)
                return true;

            //要启动的通道(包含选中和不选中)
            List<Tuple<Channel, string>> listChl = new List<Tuple<Channel, string>>();
            //获取配置信息
            foreach (DataGridViewRow r in dataGridViewBarcode.Rows)
            {
                string strBarcode = string.Empty;
                // A row without a value gets an empty barcode, and any text is trimmed.
                if (r.Cells[colBarcode.Name].Value != null)
                    strBarcode = r.Cells[colBarcode.Name].Value.ToString().Trim();

                // Only ticked rows are kept. The cast requires every row's check cell to hold a
                // bool.
                if ((bool)r.Cells[colBarcodeCheck.Name].Value)
                    listChl.Add(new Tuple<Channel, string>(((StepChl)r.Cells[colBarcodeChl.Name].Value).Chl, strBarcode));
            }

            //该模式下强制上传文件命名标准化,自动勾选文件上传,检查文件命名标准化
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.apple)
            {
                // A non-blank AppleTestName ticks upload at once. Otherwise the user is asked, but
                // only when TipWhetherUploadApple is on and upload is not already set.
                if (!string.IsNullOrWhiteSpace(AppleTestName))
                {
                    checkBoxUpload.Checked = true;
                }

                if (!IsUpload && _sysConfig.sysSet.TipWhetherUploadApple && MessageBox.Show(Common.Resource.Resource.whetherUpload, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    checkBoxUpload.Checked = true;

                //如果勾选上传，则做文件名校验
                if (IsUpload)
                {
                    //没有使用历史条码的，都需要进行文件名校验                      
                    if (!UseLastTestBarcode && string.IsNullOrWhiteSpace(AppleTestName))
                    {
                        // Without a reused barcode, uploading needs an AppleTestName. The message
                        // is shown and the barcode manager pane is brought forward if it is on the
                        // left bar.
                        MessageBox.Show(Common.Resource.Resource.fileNameEmpty);

                        if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                            barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;

                        return false;
                    }

                    // AppleTestName becomes the start step's creator, and can be blank when the
                    // last test barcode is reused.
                    _startStep.Creator = AppleTestName;
                }
            }

            //检查通道条码长度是否一致要求的长度一致
            if (_sysConfig.sysSet.BarcodeLength != 0)
            {
                // BarcodeLength 0 turns this gate off. Blank barcodes are left out here and
                // handled by the empty-barcode gate, so with length 12, "ABC" fails and "" does
                // not.
                List<Tuple<Channel, string>> listChlEmpty = listChl.Where(table => !string.IsNullOrWhiteSpace(table.Item2) && table.Item2.Length != _sysConfig.sysSet.BarcodeLength).ToList();
                if (listChlEmpty.Count > 0)
                {
                    string msg = string.Empty;
                    for (int i = 0; i < listChlEmpty.Count; i++)
                    {
                        // Lists the first 33 channels (indices 0 to 32), drops the rest except the
                        // last, and adds ",..." once at the second-to-last index. With 40 channels
                        // the text shows entries 0 to 32, then ",...", then entry 39. With 34
                        // channels no ellipsis appears, because index 33 is the last. The two
                        // lists below use the same truncation.
                        if (i > 32 && i != listChlEmpty.Count - 1)
                        {
                            if (i == listChlEmpty.Count - 2)
                                msg += ",...";
                            continue;
                        }
                        Tuple<Channel, string> tuple = listChlEmpty[i];
                        if (msg != string.Empty)
                            msg += ",";
                        msg += string.Format("{0}-{1}-{2}", tuple.Item1.DevID, tuple.Item1.UnitIDDisplay, tuple.Item1.ChlIDDisplay);
                    }
                    // The message reads the channel label, a colon, the comma-separated
                    // dev-unit-channel IDs, then the length error text.
                    msg = Common.Resource.Resource.chl + ":" + msg + "," + Common.Resource.Resource.barcodeLengthErr;

                    MessageBox.Show(msg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                        barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;
                    return false;
                }
            }

            //检查是否存在空条码
            SystemSet.TipType noBarcode = _sysConfig.sysSet.NoBarcodeWhenStart;
            // In Quavilor mode with upload on, an empty barcode always blocks the start, whatever
            // the setting says.
            if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee) && IsUpload)
                noBarcode = SystemSet.TipType.stop;
            // With nothing, the whole empty-barcode gate is skipped.
            if (noBarcode != SystemSet.TipType.nothing)
            {
                // This pass re-reads the grid instead of using listChl. The barcode cell is read
                // with as string, so a non-string value counts as empty, and so does
                // whitespace-only text.
                List<Channel> listChlEmpty = new List<Channel>();
                foreach (DataGridViewRow r in dataGridViewBarcode.Rows)
                {
                    if ((bool)r.Cells[colBarcodeCheck.Name].Value)
                    {
                        StepChl chl = r.Cells[colBarcodeChl.Name].Value as StepChl;
                        if (chl != null && (bool)r.Cells[colBarcodeCheck.Name].Value && string.IsNullOrWhiteSpace(r.Cells[colBarcode.Name].Value as string))
                        {
                            // When reusing the last test barcode, a channel counts as empty only
                            // if GetBarcode for it also returns blank.
                            if (_useLastTestBarcode)
                            {
                                if (string.IsNullOrWhiteSpace(Common.MySql.GetBarcode(chl.Chl, 0)))
                                    listChlEmpty.Add(chl.Chl);
                            }
                            else
                            {
                                listChlEmpty.Add(chl.Chl);
                            }
                        }
                    }
                }

                if (listChlEmpty.Count > 0)
                {
                    string msg = string.Empty;
                    for (int i = 0; i < listChlEmpty.Count; i++)
                    {
                        if (i > 32 && i != listChlEmpty.Count - 1)
                        {
                            if (i == listChlEmpty.Count - 2)
                                msg += ",...";
                            continue;
                        }
                        Channel chl = listChlEmpty[i];
                        if (msg != string.Empty)
                            msg += ",";
                        msg += string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay);
                    }

                    // stop refuses the start. tip asks with OK/Cancel, continues on OK and refuses
                    // only on Cancel.
                    if (noBarcode == SystemSet.TipType.stop)
                    {
                        msg = Common.Resource.Resource.chl + ":" + msg + "," + Common.Resource.Resource.barcodeEmptyForbitStart;

                        MessageBox.Show(msg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                            barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;

                        return false;
                    }
                    else if (noBarcode == SystemSet.TipType.tip)
                    {
                        msg = Common.Resource.Resource.chl + ":" + msg + "," + Common.Resource.Resource.barcodeEmptyQueryStart;
                        if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                                barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;
                            return false;
                        }
                    }
                }
            }

            //检查条码的重复性
            if (_sysConfig.sysSet.CheckHisBarcodeRepeate)
            {
                List<Channel> listChlRepeate = new List<Channel>();
                foreach (Tuple<Channel, string> t in listChl)
                {
                    // Only channels with a non-blank grid barcode are looked up. The history query
                    // takes the channel's own SvrIP and Barcode properties, not the grid text.
                    if (!string.IsNullOrWhiteSpace(t.Item2) && Common.MySql.IsBarcodeExistInHistory(t.Item1.SvrIP, t.Item1.Barcode))
                        listChlRepeate.Add(t.Item1);
                }

                if (listChlRepeate.Count > 0)
                {
                    // msg already holds the prefix, so the separator below depends on i != 0
                    // instead of an empty message.
                    string msg = Common.Resource.Resource.chl + ":";
                    for (int i = 0; i < listChlRepeate.Count; i++)
                    {
                        if (i > 32 && i != listChlRepeate.Count - 1)
                        {
                            if (i == listChlRepeate.Count - 2)
                                msg += ",...";
                            continue;
                        }
                        Channel chl = listChlRepeate[i];
                        if (i != 0)
                            msg += ",";
                        msg += string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay);
                    }
                    msg += "," + Common.Resource.Resource.HisBarcodeRepeated + ",";

                    // stop shows the message and refuses without moving to the barcode pane. Any
                    // other setting, nothing included, asks OK/Cancel, and only Cancel refuses.
                    if (_sysConfig.sysSet.RepeatWhenHisBarcode == SystemSet.TipType.stop)
                    {
                        msg += Common.Resource.Resource.forbitStartt;
                        MessageBox.Show(msg);
                        return false;
                    }
                    else
                    {
                        msg += Common.Resource.Resource.makeSureToStart;
                        if (MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                                barLeft.SelectedDockContainerItem = dockContainerItemBarcodeManager;
                            return false;
                        }
                    }

                }
            }

            // Reached only after every enabled gate has passed or the user accepted its prompt.
            return true;
        }
    }
}
