/*
 * Checks every step of a StepInfoTS before it is accepted, appending one localized st_ErrorRcr per
 * problem to the caller's list. The error pass tests control values against the step's protection
 * limits, the optional charge-voltage ceiling fChgMaxVolt, and the channel range in mainForm. It
 * also tests stop-condition values and the record interval. The warning pass looks only at
 * stop-condition comparison operators and whether they suit the step's charge or discharge
 * direction. Both passes read shared state: the fDefaultValue sentinel, mainForm's range maxima
 * and multLangMng for message text. Two helpers compare four-byte cycle IDs and look up a name
 * among mainForm's custom and message variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace PridaLix
{
    //步数表
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// 根据StepInfoTS的参数检查是否回填制式检验
        /// </summary>
        /// <param name="stepInfoTs">该制式StepInfoTS参数</param>
        /// <param name="vcstrError">回填制式检验失败信息</param>
        /// <returns>成功返回true，失败返回false</returns>
        private bool CheckStepParamValWithPrtVal(StepInfoTS stepInfoTs, TestInfo testInfo, ref List<st_ErrorRcr> vcstrError)
        {
            // bRet starts true and only ever turns false, and no check returns early, so a single
            // call collects every error in every step. The list is only appended to and never
            // cleared, so entries already in it when the method is called stay there.
            bool bRet = true;

            int nStepCount = 0;
            // The LINQ Count() gives the number of steps. An empty step list skips the loop and
            // the method returns true with nothing added.
            nStepCount = stepInfoTs.m_vcStep.Count();

            for (int index = 0; index < nStepCount; index++)
            {
                // The blocks below are separate ifs, not an else-if chain, so one step can match
                // several of them. A CCCV step, for example, goes through both the current block
                // and the voltage block and can add several errors.
                StepInfoT pTempStep = stepInfoTs.m_vcStep[index];

                // For constant-current and CCCV steps, dCtlParamValue is taken as a current and
                // checked against the current protection limits.
                if (pTempStep.btStepType == EnumStepType.stChgCurr || pTempStep.btStepType == EnumStepType.stDChgCurr
                    || pTempStep.btStepType == EnumStepType.stChgCurrVolt || pTempStep.btStepType == EnumStepType.stDChgCurrVolt)//如果该步是CC,CCCV，如果是恒流恒压，判断条件是加上scale功能后的参数
                {
                    // Only a non-zero value whose boCtlParamValType is false is range-checked.
                    // When that flag is true, nothing in this block runs. A negative value also
                    // enters here, because the test is only != 0.
                    if (pTempStep.dCtlParamValue != 0.0 && pTempStep.boCtlParamValType == false)
                    {
                        // With neither control bit 5 nor bit 6 enabled, the raw control value is
                        // compared directly with the limits.
                        if ((pTempStep.IsEnableCtrlPrmBit(5) == false)
                            && (pTempStep.IsEnableCtrlPrmBit(6) == false))
                        {
                            // A limit is applied only when its type flag is false and its value
                            // differs from the fDefaultValue sentinel. The comparison includes
                            // equality: an upper limit of 5 with a control value of 5 is already
                            // an error.
                            if (pTempStep.boPrtCurrUpperType == false && pTempStep.dPrtCurrUpperValue != fDefaultValue)
                            {
                                if (pTempStep.dCtlParamValue >= pTempStep.dPrtCurrUpperValue)
                                {
                                    // Each error record carries a one-based step row (index + 1)
                                    // and column 4, which is used for control-parameter errors.
                                    // The (Byte) cast keeps only the low eight bits of the row
                                    // number. The text is the localized section label, the step
                                    // number, the step label and the specific message key.
                                    st_ErrorRcr error = new st_ErrorRcr();
                                    error.strErrType = 1;//回填制式错误
                                    error.strStepRow = (Byte)(index + 1);
                                    error.strStepCol = 4;
                                    error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                        + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                        + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtCurrUpper);
                                    bRet = false;
                                    vcstrError.Add(error);
                                }
                            }
                            // This mirrors the upper check for the lower current limit, again
                            // including equality. With a lower limit of 0.5, a control value of
                            // 0.5 is reported.
                            if (pTempStep.boPrtCurrLowerType == false && pTempStep.dPrtCurrLowerValue != fDefaultValue)
                            {
                                if (pTempStep.dCtlParamValue <= pTempStep.dPrtCurrLowerValue)
                                {
                                    st_ErrorRcr error = new st_ErrorRcr();
                                    error.strErrType = 1;//回填制式错误
                                    error.strStepRow = (Byte)(index + 1);
                                    error.strStepCol = 4;
                                    error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                        + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtCurrLower);
                                    bRet = false;
                                    vcstrError.Add(error);
                                }
                            }
                        }
                        else if ((pTempStep.IsEnableCtrlPrmBit(5) == true)
                            || (pTempStep.IsEnableCtrlPrmBit(6) == true))
                        {
                            //换算为当前电流
                            float fSccale = 0.0f;
                            // This branch runs whenever bit 5 or bit 6 is set, because its
                            // condition is the exact complement of the one above. The control
                            // value is scaled by fSpecCap / 3600 before comparing. For example,
                            // fSpecCap 7200 with a control value of 0.5 gives 7200 / 3600 * 0.5 =
                            // 1.0, and the result is stored as a float.
                            fSccale = (float)(testInfo.fSpecCap / 3600.0 * pTempStep.dCtlParamValue);
                            // These are the same upper and lower limit tests as the unscaled
                            // branch, applied to the scaled value fSccale instead of
                            // dCtlParamValue.
                            if (pTempStep.boPrtCurrUpperType == false && pTempStep.dPrtCurrUpperValue != fDefaultValue)
                            {
                                if (fSccale >= pTempStep.dPrtCurrUpperValue)
                                {
                                    st_ErrorRcr error = new st_ErrorRcr();
                                    error.strErrType = 1;//回填制式错误
                                    error.strStepRow = (Byte)(index + 1);
                                    error.strStepCol = 4;
                                    error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                        + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                        + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtCurrUpper);
                                    bRet = false;
                                    vcstrError.Add(error);
                                }
                            }
                            if (pTempStep.boPrtCurrLowerType == false && pTempStep.dPrtCurrLowerValue != fDefaultValue)
                            {
                                if (fSccale <= pTempStep.dPrtCurrLowerValue)
                                {
                                    st_ErrorRcr error = new st_ErrorRcr();
                                    error.strErrType = 1;//回填制式错误
                                    error.strStepRow = (Byte)(index + 1);
                                    error.strStepCol = 4;
                                    error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                        + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtCurrLower);
                                    bRet = false;
                                    vcstrError.Add(error);
                                }
                            }
                        }
                    }
                    else if (pTempStep.boCtlParamValType == false && !(pTempStep.dCtlParamValue > 0.0))
                    {
                        // This branch is reached only when boCtlParamValType is false and the
                        // value is exactly zero, since any non-zero value already took the first
                        // branch. A zero control value is reported with the ConPrmtZero message.
                        st_ErrorRcr error = new st_ErrorRcr();
                        error.strErrType = 1;//回填制式错误
                        error.strStepRow = (Byte)(index + 1);
                        error.strStepCol = 4;
                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + multLangMng.GetLangStr(EnumLangID.Include_StepDF_ConPrmtZero);
                        bRet = false;
                        vcstrError.Add(error);
                    }

                }
                // CCCV and CPCV steps have a separate voltage setpoint in dCtlVoltValue. It is
                // checked here independently of the current or power value above.
                if (pTempStep.btStepType == EnumStepType.stChgCurrVolt || pTempStep.btStepType == EnumStepType.stDChgCurrVolt
                       || pTempStep.btStepType == EnumStepType.stChgPowerVolt || pTempStep.btStepType == EnumStepType.stDChgPowerVolt)//如果该步是CCCV
                {
                    // The same gating applies as for the current value: only a non-zero voltage
                    // whose type flag is false is compared with the limits.
                    if (pTempStep.dCtlVoltValue != 0.0 && pTempStep.boCtlVoltValType == false)
                    {
                        // The upper and lower voltage protection limits are each applied only if
                        // set (type flag false and not fDefaultValue). A setpoint equal to either
                        // limit counts as an error.
                        if (pTempStep.boPrtVoltUpperType == false && pTempStep.dPrtVoltUpperValue != fDefaultValue)
                        {
                            if (pTempStep.dCtlVoltValue >= pTempStep.dPrtVoltUpperValue)
                            {
                                st_ErrorRcr error = new st_ErrorRcr();
                                error.strErrType = 1;//回填制式错误
                                error.strStepRow = (Byte)(index + 1);
                                error.strStepCol = 4;
                                error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                    + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                    + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtVoltUpper);
                                bRet = false;
                                vcstrError.Add(error);
                            }
                        }
                        if (pTempStep.boPrtVoltLowerType == false && pTempStep.dPrtVoltLowerValue != fDefaultValue)
                        {
                            if (pTempStep.dCtlVoltValue <= pTempStep.dPrtVoltLowerValue)
                            {
                                st_ErrorRcr error = new st_ErrorRcr();
                                error.strErrType = 1;//回填制式错误
                                error.strStepRow = (Byte)(index + 1);
                                error.strStepCol = 4;
                                error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                    + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                    + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtVoltLower);
                                bRet = false;
                                vcstrError.Add(error);
                            }
                        }
                        // fChgMaxVolt is an extra ceiling that applies only when it is positive; 0
                        // disables it. A setpoint strictly above it is an error, so with 4.2 a
                        // value of 4.25 fails and 4.2 passes. No direction test is made here, so
                        // discharge CCCV/CPCV steps are held to it as well.
                        if (fChgMaxVolt > 0.0f && fChgMaxVolt < pTempStep.dCtlVoltValue)//加测试条件的充电制式电压校验
                        {
                            st_ErrorRcr error = new st_ErrorRcr();
                            error.strErrType = 1;//回填制式错误
                            error.strStepRow = (Byte)(index + 1);
                            error.strStepCol = 4;
                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_CndVolt);
                            bRet = false;
                            vcstrError.Add(error);
                        }
                    }
                    else if (pTempStep.boCtlVoltValType == false && !(pTempStep.dCtlVoltValue > 0.0))
                    {
                        // A zero voltage setpoint with a false type flag is rejected with the same
                        // ConPrmtZero message used for the current value.
                        st_ErrorRcr error = new st_ErrorRcr();
                        error.strErrType = 1;//回填制式错误
                        error.strStepRow = (Byte)(index + 1);
                        error.strStepCol = 4;
                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + multLangMng.GetLangStr(EnumLangID.Include_StepDF_ConPrmtZero);
                        bRet = false;
                        vcstrError.Add(error);
                    }
                }
                // For constant-voltage steps, dCtlParamValue holds the voltage setpoint. It is
                // compared with the voltage limits, not the current limits.
                if (pTempStep.btStepType == EnumStepType.stChgVolt || pTempStep.btStepType == EnumStepType.stDChgVolt)//如果该步是CV
                {
                    if (pTempStep.dCtlParamValue != 0.0 && pTempStep.boCtlParamValType == false)
                    {
                        if (pTempStep.boPrtVoltUpperType == false && pTempStep.dPrtVoltUpperValue != fDefaultValue)
                        {
                            if (pTempStep.dCtlParamValue >= pTempStep.dPrtVoltUpperValue)
                            {
                                st_ErrorRcr error = new st_ErrorRcr();
                                error.strErrType = 1;//回填制式错误
                                error.strStepRow = (Byte)(index + 1);
                                error.strStepCol = 4;
                                error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                    + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                    + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtVoltUpper);
                                bRet = false;
                                vcstrError.Add(error);
                            }
                        }
                        if (pTempStep.boPrtVoltLowerType == false && pTempStep.dPrtVoltLowerValue != fDefaultValue)
                        {
                            if (pTempStep.dCtlParamValue <= pTempStep.dPrtVoltLowerValue)
                            {
                                st_ErrorRcr error = new st_ErrorRcr();
                                error.strErrType = 1;//回填制式错误
                                error.strStepRow = (Byte)(index + 1);
                                error.strStepCol = 4;
                                error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                    + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                    + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtVoltLower);
                                bRet = false;
                                vcstrError.Add(error);
                            }
                        }
                        // The same fChgMaxVolt ceiling is applied to the CV setpoint and is
                        // disabled when fChgMaxVolt is not positive. This also covers stDChgVolt.
                        if (fChgMaxVolt > 0.0f && fChgMaxVolt < pTempStep.dCtlParamValue)//加测试条件的充电制式电压校验
                        {
                            st_ErrorRcr error = new st_ErrorRcr();
                            error.strErrType = 1;//回填制式错误
                            error.strStepRow = (Byte)(index + 1);
                            error.strStepCol = 4;
                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_CndVolt);
                            bRet = false;
                            vcstrError.Add(error);
                        }
                    }
                    else if (pTempStep.boCtlParamValType == false && !(pTempStep.dCtlParamValue > 0.0))
                    {
                        // A zero CV setpoint with a false type flag is reported as a zero control
                        // parameter.
                        st_ErrorRcr error = new st_ErrorRcr();
                        error.strErrType = 1;//回填制式错误
                        error.strStepRow = (Byte)(index + 1);
                        error.strStepCol = 4;
                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + multLangMng.GetLangStr(EnumLangID.Include_StepDF_ConPrmtZero);
                        bRet = false;
                        vcstrError.Add(error);
                    }
                }
                // The channel-range checks cover every step type except Stop, Pause, Cycle and
                // Sim. They compare the protection limits themselves against the channel maxima in
                // mainForm.
                if (pTempStep.btStepType != EnumStepType.stStop && pTempStep.btStepType != EnumStepType.stPause
                  && pTempStep.btStepType != EnumStepType.stCycle && pTempStep.btStepType != EnumStepType.stSim)//通道量程在单独设步数界面下没法改，这里放开检查
                {
                    if (pTempStep.boPrtCurrUpperType == false && pTempStep.dPrtCurrUpperValue != fDefaultValue)
                    {
                        // The current limit may stay below 110% of the channel's maximum current.
                        // With fChlRangeMaxCurr 10, the threshold is 11: a limit of 11 is an error
                        // and 10.9 passes.
                        if (mainForm.fChlRangeMaxCurr * 1.1 <= pTempStep.dPrtCurrUpperValue)
                        {
                            st_ErrorRcr error = new st_ErrorRcr();
                            error.strErrType = 1;//回填制式错误
                            error.strStepRow = (Byte)(index + 1);
                            error.strStepCol = 4;
                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtCurrUpper) + " "
                                + multLangMng.GetLangStr(EnumLangID.BuildTest_Value_Greater_Than_Rang);
                            bRet = false;
                            vcstrError.Add(error);
                        }
                    }
                    if (pTempStep.boPrtVoltUpperType == false && pTempStep.dPrtVoltUpperValue != fDefaultValue)
                    {
                        // The voltage margin depends on the range. Below 10 the limit must stay
                        // under range × 1.1; at 10 or above it must stay under range × 1.5. A 5
                        // range allows just under 5.5, and a 10 range allows just under 15.
                        if (mainForm.fChlRangeMaxVolt < 10.0f)
                        {
                            if (mainForm.fChlRangeMaxVolt * 1.1f <= pTempStep.dPrtVoltUpperValue)
                            {
                                st_ErrorRcr error = new st_ErrorRcr();
                                error.strErrType = 1;//回填制式错误
                                error.strStepRow = (Byte)(index + 1);
                                error.strStepCol = 4;
                                error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                    + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + " "
                                    + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtVoltUpper) + " "
                                    + multLangMng.GetLangStr(EnumLangID.BuildTest_Value_Greater_Than_Rang);
                                bRet = false;
                                vcstrError.Add(error);
                            }
                        }
                        else
                        {
                            // Here the wider 1.5 factor applies. For example, a 20 range rejects
                            // any upper voltage limit of 30 or more.
                            if (mainForm.fChlRangeMaxVolt * 1.5f <= pTempStep.dPrtVoltUpperValue)
                            {
                                st_ErrorRcr error = new st_ErrorRcr();
                                error.strErrType = 1;//回填制式错误
                                error.strStepRow = (Byte)(index + 1);
                                error.strStepCol = 4;
                                error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                    + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + " "
                                    + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_PrtVoltUpper) + " "
                                    + multLangMng.GetLangStr(EnumLangID.BuildTest_Value_Greater_Than_Rang);
                                bRet = false;
                                vcstrError.Add(error);
                            }
                        }
                    }
                }
                // The stop-condition checks exclude Stop, Pause and Sim but, unlike the block
                // above, include Cycle steps.
                if (pTempStep.btStepType != EnumStepType.stStop && pTempStep.btStepType != EnumStepType.stPause
                 && pTempStep.btStepType != EnumStepType.stSim)//通道量程在单独设步数界面下没法改，这里放开检查
                {
                    //放电步截至条件时间为0秒错误和截至条件超出量程上限
                    for (int cutIndex = 0; cutIndex < pTempStep.m_vcStopParamS.m_vcStopCondParam.Length; cutIndex++)
                    {
                        // Null slots and slots whose enable bit is off are skipped. cutIndex
                        // serves both as the array position and as the bit number, so the two must
                        // stay aligned.
                        if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex] != null && pTempStep.IsEnableStopCondPrmBit(cutIndex) == true)
                        {
                            // ConditionAdd steps are excluded at this inner level. The Stop and
                            // Sim tests repeat the outer condition.
                            if (pTempStep.btStepType != EnumStepType.stStop && pTempStep.btStepType != EnumStepType.stConditionAdd && pTempStep.btStepType != EnumStepType.stSim)
                            {
                                // An enabled endCond 3 entry with a value of zero or less is
                                // reported in column 7 with the time-zero message. The value-type
                                // flag is not consulted for this code.
                                if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 3
                                    && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondValue <= 0.0)
                                {
                                    st_ErrorRcr error = new st_ErrorRcr();
                                    error.strErrType = 1;//回填制式错误
                                    error.strStepRow = (Byte)(index + 1);
                                    error.strStepCol = 7;
                                    error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                        + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                        + multLangMng.GetLangStr(EnumLangID.BuildTest_CutCon) + " "
                                        + multLangMng.GetLangStr(EnumLangID.Include_StepDF_TimeZero);
                                    bRet = false;
                                    vcstrError.Add(error);
                                }
                                // endCond 1 values are compared with the channel voltage range
                                // only when m_bEndCondValueType is false. The same 1.1 / 1.5
                                // margins split at 10 apply as for the upper voltage protection
                                // limit.
                                if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 1
                                    && !pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].m_bEndCondValueType)
                                {
                                    if (mainForm.fChlRangeMaxVolt < 10.0f)
                                    {
                                        // With a range below 10, a value of range × 1.1 or more
                                        // fails. For a range of 5, a cutoff of 5.5 is rejected.
                                        if (mainForm.fChlRangeMaxVolt * 1.1f <= pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondValue)
                                        {
                                            st_ErrorRcr error = new st_ErrorRcr();
                                            error.strErrType = 1;//回填制式错误
                                            error.strStepRow = (Byte)(index + 1);
                                            error.strStepCol = 7;
                                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                                + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                                + multLangMng.GetLangStr(EnumLangID.BuildTest_CutCon) + " "
                                                + multLangMng.GetLangStr(EnumLangID.BuildTest_Value_Greater_Than_Rang);
                                            bRet = false;
                                            vcstrError.Add(error);
                                        }
                                    }
                                    else
                                    {
                                        // With a range of 10 or more, the factor is 1.5, so for a
                                        // range of 20 any cutoff of 30 or above is rejected.
                                        if (mainForm.fChlRangeMaxVolt * 1.5f <= pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondValue)
                                        {
                                            st_ErrorRcr error = new st_ErrorRcr();
                                            error.strErrType = 1;//回填制式错误
                                            error.strStepRow = (Byte)(index + 1);
                                            error.strStepCol = 7;
                                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                                + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                                + multLangMng.GetLangStr(EnumLangID.BuildTest_CutCon) + " "
                                                + multLangMng.GetLangStr(EnumLangID.BuildTest_Value_Greater_Than_Rang);
                                            bRet = false;
                                            vcstrError.Add(error);
                                        }
                                    }
                                }
                                // endCond 2 values with a false value-type flag are compared with
                                // the channel maximum current plus 10%. With a range of 10, a
                                // cutoff of 11 or more fails.
                                if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 2
                                    && !pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].m_bEndCondValueType)
                                {
                                    if (mainForm.fChlRangeMaxCurr * 1.1f <= pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondValue)
                                    {
                                        st_ErrorRcr error = new st_ErrorRcr();
                                        error.strErrType = 1;//回填制式错误
                                        error.strStepRow = (Byte)(index + 1);
                                        error.strStepCol = 7;
                                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                            + multLangMng.GetLangStr(EnumLangID.BuildTest_CutCon) + " "
                                            + multLangMng.GetLangStr(EnumLangID.BuildTest_Value_Greater_Than_Rang);
                                        bRet = false;
                                        vcstrError.Add(error);
                                    }
                                }
                            }
                        }
                    }
                }
                // The record-interval check covers every step type except Pulse and Cycle.
                if (pTempStep.btStepType != EnumStepType.stPulse && pTempStep.btStepType != EnumStepType.stCycle)
                {
                    // dRcrTimeValue is divided by 1,000,000 and compared with 300, the 5 * 60
                    // seconds in the message. A stored value of 301,000,000 gives 301 and fails;
                    // exactly 300,000,000 gives 300 and passes, because the test is strictly
                    // greater.
                    if (pTempStep.boRcrTimeType == false && pTempStep.dRcrTimeValue != fDefaultValue && ((double)(pTempStep.dRcrTimeValue / (double)1000000.0)) > 300.0)
                    {
                        st_ErrorRcr error = new st_ErrorRcr();
                        error.strErrType = 1;//回填制式错误
                        error.strStepRow = (Byte)(index + 1);
                        error.strStepCol = 7;
                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                            + multLangMng.GetLangStr(EnumLangID.Include_StepPrmt_RcrTimeInterval) + "< 5 * 60 S";
                        bRet = false;
                        vcstrError.Add(error);
                    }
                }
            }
            // The result is false if at least one error was appended for any step, otherwise true.
            return bRet;
        }
        /// <summary>
        /// 根据StepInfoTS的参数检查是否回填制式检验
        /// </summary>
        /// <param name="stepInfoTs">该制式StepInfoTS参数</param>
        /// <param name="vcstrError">回填制式检验警告信息</param>
        /// <returns>有警告返回true，否则返回false</returns>
        private bool CheckStepParamValWithPrtValForWarning(StepInfoTS stepInfoTs, TestInfo testInfo, ref List<st_ErrorRcr> vcstrError)
        {
            // The sense is the opposite of the error pass: bRet starts false and becomes true once
            // any warning is added. Entries use type 2 and column 6, and are appended to the
            // caller's list without clearing it.
            bool bRet = false;
            int nStepCount = 0;
            nStepCount = stepInfoTs.m_vcStep.Count();

            for (int index = 0; index < nStepCount; index++)
            {
                StepInfoT pTempStep = stepInfoTs.m_vcStep[index];
                // Only Stop and Pause steps are skipped here, so Sim and Cycle steps have their
                // stop conditions checked, unlike in the error pass.
                if (pTempStep.btStepType != EnumStepType.stStop && pTempStep.btStepType != EnumStepType.stPause)
                {
                    for (int cutIndex = 0; cutIndex < pTempStep.m_vcStopParamS.m_vcStopCondParam.Length; cutIndex++)
                    {
                        // As in the error pass, a stop condition is examined only when its slot is
                        // non-null and its enable bit, numbered by the same cutIndex, is set.
                        if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex] != null && pTempStep.IsEnableStopCondPrmBit(cutIndex) == true)
                        {
                            // ConditionAdd steps are excluded; the Stop test repeats the outer
                            // condition.
                            if (pTempStep.btStepType != EnumStepType.stStop && pTempStep.btStepType != EnumStepType.stConditionAdd)
                            {
                                // An endCond 3 entry is expected to use a greater-than or
                                // greater-or-equal operator. Any other operator adds a warning.
                                if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 3)
                                {
                                    if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LARGE
                                        && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LARGE_EQUEL)
                                    {
                                        st_ErrorRcr error = new st_ErrorRcr();
                                        error.strErrType = 2;//回填制式警告
                                        error.strStepRow = (Byte)(index + 1);
                                        error.strStepCol = 6;
                                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                            + multLangMng.GetLangStr(EnumLangID.Include_StepDF_CutOPLogical);
                                        bRet = true;
                                        vcstrError.Add(error);
                                    }
                                }
                                if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 1)
                                {
                                    // For endCond 1, the expected operator depends on direction.
                                    // Steps Misc.IsDChgStep accepts need less-than or
                                    // less-or-equal, and steps Misc.IsChgStep accepts need
                                    // greater-than or greater-or-equal. A step that neither helper
                                    // accepts gets no warning for this code.
                                    if (Misc.IsDChgStep(pTempStep.btStepType)
                                        && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LESS
                                        && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LESS_EQUEL)
                                    {
                                        st_ErrorRcr error = new st_ErrorRcr();
                                        error.strErrType = 2;//回填制式警告
                                        error.strStepRow = (Byte)(index + 1);
                                        error.strStepCol = 6;
                                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                            + multLangMng.GetLangStr(EnumLangID.Include_StepDF_CutOPLogical);
                                        bRet = true;
                                        vcstrError.Add(error);
                                    }
                                    if (Misc.IsChgStep(pTempStep.btStepType)
                                        && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LARGE
                                        && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LARGE_EQUEL)
                                    {
                                        st_ErrorRcr error = new st_ErrorRcr();
                                        error.strErrType = 2;//回填制式警告
                                        error.strStepRow = (Byte)(index + 1);
                                        error.strStepCol = 6;
                                        error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                            + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                            + multLangMng.GetLangStr(EnumLangID.Include_StepDF_CutOPLogical);
                                        bRet = true;
                                        vcstrError.Add(error);
                                    }
                                }
                                // For endCond 2, 11 and 12 on charge CV, CCCV, CP and CPCV steps,
                                // only less-than or less-or-equal operators pass.
                                if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 2
                                    || pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 11
                                    || pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 12)
                                {
                                    if (pTempStep.btStepType == EnumStepType.stChgVolt
                                      || pTempStep.btStepType == EnumStepType.stChgCurrVolt
                                      || pTempStep.btStepType == EnumStepType.stChgPower
                                      || pTempStep.btStepType == EnumStepType.stChgPowerVolt)
                                    {
                                        if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LESS
                                          && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LESS_EQUEL)
                                        {
                                            st_ErrorRcr error = new st_ErrorRcr();
                                            error.strErrType = 2;//回填制式警告
                                            error.strStepRow = (Byte)(index + 1);
                                            error.strStepCol = 6;
                                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                                + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                                + multLangMng.GetLangStr(EnumLangID.Include_StepDF_CutOPLogical);
                                            bRet = true;
                                            vcstrError.Add(error);
                                        }
                                    }
                                }
                                if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 2
                                    || pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 11
                                    || pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCond == 12)
                                {
                                    // The same three codes on discharge CV, CCCV, CPCV and
                                    // discharge-resistance steps require greater-than or
                                    // greater-or-equal.
                                    if (pTempStep.btStepType == EnumStepType.stDChgVolt
                                      || pTempStep.btStepType == EnumStepType.stDChgCurrVolt
                                      || pTempStep.btStepType == EnumStepType.stDChgPowerVolt
                                      || pTempStep.btStepType == EnumStepType.stDChgRes)
                                    {
                                        if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LARGE
                                          && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LARGE_EQUEL)
                                        {
                                            st_ErrorRcr error = new st_ErrorRcr();
                                            error.strErrType = 2;//回填制式警告
                                            error.strStepRow = (Byte)(index + 1);
                                            error.strStepCol = 6;
                                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                                + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                                + multLangMng.GetLangStr(EnumLangID.Include_StepDF_CutOPLogical);
                                            bRet = true;
                                            vcstrError.Add(error);
                                        }
                                    }
                                    // Constant-power discharge and charge-resistance steps are
                                    // grouped the other way: they need less-than or less-or-equal
                                    // for these codes. Step types not listed in either group, such
                                    // as plain constant current, get no operator check for endCond
                                    // 2, 11 or 12.
                                    if (pTempStep.btStepType == EnumStepType.stDChgPower
                                      || pTempStep.btStepType == EnumStepType.stChgRes)
                                    {
                                        if (pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LESS
                                          && pTempStep.m_vcStopParamS.m_vcStopCondParam[cutIndex].endCondOp != EnumCndStep_Operator.CMP_LESS_EQUEL)
                                        {
                                            st_ErrorRcr error = new st_ErrorRcr();
                                            error.strErrType = 2;//回填制式警告
                                            error.strStepRow = (Byte)(index + 1);
                                            error.strStepCol = 6;
                                            error.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " "
                                                 + (index + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep)
                                                 + multLangMng.GetLangStr(EnumLangID.Include_StepDF_CutOPLogical);
                                            bRet = true;
                                            vcstrError.Add(error);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns true if at least one warning was appended for any step.
            return bRet;
        }
        /// <summary>
        /// 比较循环ID
        /// </summary>
        /// <param name="btSrcCycleID">源4位16进制数据数组</param>
        /// <param name="btDstCycleID">目的4位16进制数据数组</param>
        /// <returns>如果相等，那么返回true，否则返回false</returns>
        private bool CompareCycleID(Byte[] btSrcCycleID, Byte[] btDstCycleID)
        {
            // Exactly the first four bytes are compared, and any bytes after index 3 are ignored.
            // An array shorter than four throws IndexOutOfRangeException, and a null array throws
            // NullReferenceException.
            bool boRet = true;

            for (int i = 0; i < 4; i++)
            {
                // The loop stops at the first differing byte; true is returned only when all four
                // positions match.
                if (btSrcCycleID[i] != btDstCycleID[i])
                {
                    boRet = false;
                    break;
                }
            }

            return boRet;
        }

        /// <summary>
        /// 判断该变量是否为变量，如果是就返回true
        /// </summary>
        /// <param name="strVarName">变量名称</param>
        /// <returns>判断该变量是否为变量，如果是就返回true，否则返回false</returns>
        private bool CheckIsVar(string strVarName, ref int nType)
        {
            // nType is reset to 0 before any search, so whatever value the caller passed in never
            // survives. It remains 0 whenever the method returns false.
            bool boRet = false;

            nType = 0;//默认非变量
            //必须唯一变量赋于值
            String strTempVarName;
            // Custom variables are searched first. The first name that matches sets type 1 and
            // ends the search, so a name present in both collections is reported as type 1.
            for (int i = 0; i < mainForm.m_AddConstomVarS.m_vcConstomVar.Count; i++)
            {
                // new string converts the whole stored character array. Comparison with == is
                // ordinal and case-sensitive, so any extra characters kept in the array must also
                // match.
                strTempVarName = new string(mainForm.m_AddConstomVarS.m_vcConstomVar[i].m_vcchName);
                if (strVarName == strTempVarName)
                {
                    nType = 1;//自定义变量
                    boRet = true;
                    break;
                }
            }

            if (boRet == false)
            {
                // Message sub-pack variables are searched only when no custom variable matched.
                // Each pack's entries are scanned in order, and a match gives type 2.
                for (int i = 0; i < mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds.Count; i++)
                {
                    for (int j = 0; j < mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Count; j++)
                    {
                        strTempVarName = new string(mainForm.m_MsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT[j].m_vcchName);
                        if (strTempVarName == strVarName)
                        {
                            nType = 2;//自定义消息变量
                            boRet = true;
                            break;
                        }
                    }
                    // The inner break leaves only the inner loop; this test also ends the outer
                    // loop once a match is found.
                    if (boRet == true)
                    {
                        break;
                    }
                }
            }
            // True means the name was found in one of the two collections, and nType records which
            // one.
            return boRet;
        }
    }
}
