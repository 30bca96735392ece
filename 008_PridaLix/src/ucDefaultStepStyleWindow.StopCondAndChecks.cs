/*
 * Builds the option lists for a step's stop condition, comparison operator and jump action, and
 * validates a whole step list. getStopCond starts from a full set of candidate units, removes
 * those that do not apply to the step type, fills cbxStopCond and re-selects the stored endCond.
 * getStopCondOpr and getJumpTo do the same for operators and jump actions. Each combo box is
 * filled together with a parallel list (listStopCond, listStopOpr, listJumpTo), so a combo index
 * maps to the same index in its list. The three Check methods walk StepInfoTS.m_vcStep, append one
 * st_ErrorRcr per problem with a one-based row number, and return false if any problem was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace PridaLix
{
    /*
     * 标准化工步 编辑窗口
    */

    public partial class ucDefaultStepStyleWindow : UserControl
    {

        // step cond
        // cond val
        // action style

        private void getStopCond()
        {
            #region 1 获取步骤
            // get step type
            int curRow = SearchStepLineNo(m_dataAdv[m_currRow].dwStepID) - 1;
            Adv_GetStepLineCountByIndex(curRow);

            // clear list
            listStopCond.Clear();

            // add list
            {
                // invalid for default
                listStopCond.Add(EnumUnitType.eUnit_Invld);
                // common step
                listStopCond.Add(EnumUnitType.eUnit_Volt);
                // These entries form the full candidate set for any step type; the step type below
                // only removes entries from it and never adds new ones to what is shown.
                listStopCond.Add(EnumUnitType.eUnit_Curr);
                listStopCond.Add(EnumUnitType.eUnit_RateStatic);
                listStopCond.Add(EnumUnitType.eUnit_RateDynamic);
                listStopCond.Add(EnumUnitType.eUnit_Time);
                listStopCond.Add(EnumUnitType.eUnit_Cap);
                listStopCond.Add(EnumUnitType.eUnit_Eng);
                listStopCond.Add(EnumUnitType.eUnit_RSOC);
                listStopCond.Add(EnumUnitType.eUnit_ASOC);
                listStopCond.Add(EnumUnitType.eUnit_Tempture);
                listStopCond.Add(EnumUnitType.eUnit_Power);
                listStopCond.Add(EnumUnitType.eUnit_Fading);
                listStopCond.Add(EnumUnitType.eUnit_IR);
                listStopCond.Add(EnumUnitType.eUnit_CycleID);

                listStopCond.Add(EnumUnitType.eUnit_OtherVar);
            }

            // Candidates are put into a dictionary keyed by themselves so that the step-specific
            // exclusions built next can be removed by key. Whatever is left after the removal loop
            // is exactly what the combo box will offer.
            Dictionary<EnumUnitType, EnumUnitType> dicTmpStopCond = new Dictionary<EnumUnitType, EnumUnitType>(0);
            for (int index = 0; index < listStopCond.Count; index++)
            {
                dicTmpStopCond[listStopCond[index]] = listStopCond[index];
            }
            // listStopCond is reused from here on as the exclusion list. Part 2 clears it again
            // and refills it with the displayed entries.
            listStopCond.Clear();

            // non-condition/cycle
            if ( (m_dataAdv[m_currRow].dwStepType != EnumStepType.stCondition)
                && (m_dataAdv[m_currRow].dwStepType != EnumStepType.stCycle) )
            {
                // Excluding eUnit_Invld means only condition and cycle rows, judged by m_currRow,
                // keep the blank first entry.
                listStopCond.Add(EnumUnitType.eUnit_Invld);
            }

            // The step type for the exclusions is read from curRow, the row found through the step
            // ID. The Invld test above reads m_currRow instead.
            switch (m_dataAdv[curRow].dwStepType)
            {
                // Cycle example: Curr, Time, Eng, Power and IR are removed. eUnit_VoltC is not a
                // candidate, so excluding it has no effect. CycleID stays because of the check
                // after the switch.
                case EnumStepType.stCycle:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_Curr);
                        listStopCond.Add(EnumUnitType.eUnit_Time);
                        listStopCond.Add(EnumUnitType.eUnit_Eng);
                        listStopCond.Add(EnumUnitType.eUnit_Power);
                        listStopCond.Add(EnumUnitType.eUnit_VoltC);
                        listStopCond.Add(EnumUnitType.eUnit_IR);
                    }
                    break;
                case EnumStepType.stChgCurr:
                case EnumStepType.stDChgCurr:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_Curr);
                        listStopCond.Add(EnumUnitType.eUnit_RateStatic);
                        listStopCond.Add(EnumUnitType.eUnit_RateDynamic);
                        listStopCond.Add(EnumUnitType.eUnit_IR);
                    }
                    break;
                case EnumStepType.stChgVolt:
                case EnumStepType.stChgCurrVolt:
                case EnumStepType.stDChgVolt:
                case EnumStepType.stDChgCurrVolt:
                case EnumStepType.stChgPowerVolt:
                case EnumStepType.stDChgPowerVolt:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_Volt);
                        listStopCond.Add(EnumUnitType.eUnit_IR);
                    }
                    break;
                case EnumStepType.stDChgPower:
                case EnumStepType.stChgPower:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_Power);
                        listStopCond.Add(EnumUnitType.eUnit_IR);
                    }
                    break;
                case EnumStepType.stDChgRes:
                case EnumStepType.stChgRes:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_Fading);
                        listStopCond.Add(EnumUnitType.eUnit_IR);
                    }
                    break;
                // Rest row example: Invld, Tempture, IR, Fading and CycleID are removed. That
                // leaves Volt, Curr, RateStatic, RateDynamic, Time, Cap, Eng, RSOC, ASOC, Power
                // and OtherVar.
                case EnumStepType.stRest:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_Tempture);
                        listStopCond.Add(EnumUnitType.eUnit_IR);
                        listStopCond.Add(EnumUnitType.eUnit_Fading);
                    }
                    break;
                case EnumStepType.stPulse:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_IR);
                        listStopCond.Add(EnumUnitType.eUnit_Fading);
                    }
                    break;
                case EnumStepType.stConstom:
                    {
                        listStopCond.Add(EnumUnitType.eUnit_Tempture);
                        listStopCond.Add(EnumUnitType.eUnit_Fading);
                    }
                    break;
            }

            // Every step type except cycle excludes CycleID. Types with no case in the switch,
            // such as stCondition, lose only this entry and possibly Invld.
            if (m_dataAdv[curRow].dwStepType != EnumStepType.stCycle)
            {
                listStopCond.Add(EnumUnitType.eUnit_CycleID);
            }

            for (int index = 0; index < listStopCond.Count; index++)
            {
                // Exclusions that are not candidates, like eUnit_VoltC, are skipped by this test.
                if (dicTmpStopCond.ContainsKey(listStopCond[index]))
                {
                    dicTmpStopCond.Remove(listStopCond[index]);
                }
            }
            #endregion
            #region 2 显示
            // m_ParamUnit holds the unit chosen for each quantity. A positive value overrides the
            // default unit tag of the candidate when the label is built.
            ChlParamUnitVal paramMinUnit = mainForm.m_ParamUnit;
            listStopCond.Clear();
            cbxStopCond.Items.Clear();
            // ifFindVAL records whether the stored endCond matched one of the displayed entries.
            // It decides the fallback after the loop.
            bool ifFindVAL = false;
            ITEM_VALUE_SINGLE data = m_dataAdv[m_currRow];
            foreach (KeyValuePair<EnumUnitType, EnumUnitType> item in dicTmpStopCond)
            {
                // The invalid entry shows as an empty string, so the user can choose to have no
                // stop condition.
                if (EnumUnitType.eUnit_Invld == item.Key)
                {
                    cbxStopCond.Items.Add("");
                    listStopCond.Add(item.Key);
                    continue;
                }

                string strTmp = "";
                {
                    strTmp = Misc.EnumUnitTypeToStr(item.Key);
                    // Time, CycleID and OtherVar labels get no unit suffix. Every other entry gets
                    // a tag from Misc.UnitStrWithTag.
                    if (EnumUnitType.eUnit_Time != item.Key &&
                    EnumUnitType.eUnit_CycleID != item.Key &&
                    EnumUnitType.eUnit_OtherVar != item.Key)
                    {
                        if (EnumUnitType.eUnit_Curr == item.Key)
                        {
                            // Example: with CurUnit 0 the current label uses the default tag of
                            // eUnit_Curr. A positive CurUnit is cast to EnumUnitType and that
                            // unit's tag is appended instead. Volt, Cap, Power, IR and Eng follow
                            // the same rule with their own fields.
                            if (paramMinUnit.CurUnit > 0)
                                strTmp += Misc.UnitStrWithTag((EnumUnitType)paramMinUnit.CurUnit);
                            else
                                strTmp += Misc.UnitStrWithTag(item.Key);
                        }
                        else if (EnumUnitType.eUnit_Volt == item.Key)
                        {
                            if (paramMinUnit.VolUnit > 0)
                                strTmp += Misc.UnitStrWithTag((EnumUnitType)paramMinUnit.VolUnit);
                            else
                                strTmp += Misc.UnitStrWithTag(item.Key);
                        }
                        else if (EnumUnitType.eUnit_Cap == item.Key)
                        {
                            if (paramMinUnit.CapUnit > 0)
                                strTmp += Misc.UnitStrWithTag((EnumUnitType)paramMinUnit.CapUnit);
                            else
                                strTmp += Misc.UnitStrWithTag(item.Key);
                        }
                        else if (EnumUnitType.eUnit_Power == item.Key)
                        {
                            if (paramMinUnit.PowerUnit > 0)
                                strTmp += Misc.UnitStrWithTag((EnumUnitType)paramMinUnit.PowerUnit);
                            else
                                strTmp += Misc.UnitStrWithTag(item.Key);
                        }
                        else if (EnumUnitType.eUnit_IR == item.Key)
                        {
                            if (paramMinUnit.IRUnit > 0)
                                strTmp += Misc.UnitStrWithTag((EnumUnitType)paramMinUnit.IRUnit);
                            else
                                strTmp += Misc.UnitStrWithTag(item.Key);
                        }
                        else if (EnumUnitType.eUnit_Eng == item.Key)
                        {
                            if (paramMinUnit.EngUnit > 0)
                                strTmp += Misc.UnitStrWithTag((EnumUnitType)paramMinUnit.EngUnit);
                            else
                                strTmp += Misc.UnitStrWithTag(item.Key);
                        }
                        else
                        {
                            // Units without a configurable field, such as RSOC, Tempture or
                            // Fading, always use their own default tag.
                            strTmp += Misc.UnitStrWithTag(item.Key);
                        }
                    }
                }
                // The item and the list entry are added together, so cbxStopCond index n maps to
                // listStopCond[n].
                cbxStopCond.Items.Add(strTmp);
                listStopCond.Add(item.Key);

                //  value
                if ((data.bitMap & bts_single_new.pos_endCond) != 0)
                {
                    // The stored condition only counts as a value when the pos_endCond bit of
                    // bitMap is set.
                    if (data.endCond == item.Key)
                    {
                        // For a custom variable, the variable name is looked up by endCondID. It
                        // is added as an extra entry that also maps to eUnit_OtherVar, and the
                        // combo text is set to that name.
                        if (data.endCond == EnumUnitType.eUnit_OtherVar)///自定义参数名有效
                        {
                            strTmp = "";
                            strTmp = getParamNameByIDNoTips(data.endCondID);
                            if (!strTmp.Equals(""))
                            {
                                cbxStopCond.Items.Add(strTmp);
                                listStopCond.Add(item.Key);
                            }
                        }
                        // If the name lookup returned an empty string, the text is set to empty
                        // and no extra entry is added.
                        cbxStopCond.Text = strTmp;
                        ifFindVAL = true;
                    }
                }
            }
            // Without a match the first entry is selected. The stop condition is cleared in the
            // row data, together with its operator, only when nothing at all is listed.
            if (!ifFindVAL)
            {
                if (listStopCond.Count > 0)
                {
                    cbxStopCond.SelectedIndex = 0;
                }
                else
                {
                    data.endCond = EnumUnitType.eUnit_Invld;
                    // Clearing pos_endCond makes later readers of bitMap, such as getStopCondOpr,
                    // treat the row as having no stop condition.
                    data.bitMap &= (~bts_single_new.pos_endCond);
                    data.endCondOp = EnumCndStep_Operator.CMP_Invld;
                    // The changed data is stored back into m_dataAdv at m_currRow.
                    m_dataAdv[m_currRow] = data;
                }
            }
            #endregion
        }

        /// <summary>
        /// Fills cbxStopOpr with the comparison operators allowed for the row's endCond and selects
        /// the stored operator, or a default. It reads endCond and the bitMap bits from m_currRow
        /// directly, not through the step ID lookup used by getStopCond.
        /// </summary>
        private void getStopCondOpr()
        {
            #region 1 获取步骤
            // get step type
            int curRow = m_currRow;
            Adv_GetStepLineCountByIndex(curRow);


            // clear list
            listStopOpr.Clear();

            // add list
            // set comBox items
            if (m_dataAdv[curRow].endCond == EnumUnitType.eUnit_Time)
            {
                // Time and eUnit_VoltC allow only greater-than and greater-or-equal.
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE_EQUEL);
            }
            else if (m_dataAdv[curRow].endCond == EnumUnitType.eUnit_VoltC)
            {
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE_EQUEL);
            }
            else if (m_dataAdv[curRow].endCond == EnumUnitType.eUnit_OtherVar ||
                m_dataAdv[curRow].endCond == EnumUnitType.eUnit_CycleID)
            {
                // Custom variables and cycle ID get all five operators, in the same order as the
                // default branch.
                listStopOpr.Add(EnumCndStep_Operator.CMP_EQUEL);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LESS);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE_EQUEL);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LESS_EQUEL);
            }
            else
            {
                listStopOpr.Add(EnumCndStep_Operator.CMP_EQUEL);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LESS);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LARGE_EQUEL);
                listStopOpr.Add(EnumCndStep_Operator.CMP_LESS_EQUEL);
            }
            #endregion
            #region 2 显示
            bool ifFindVAL = false;
            cbxStopOpr.Items.Clear();
            ITEM_VALUE_SINGLE data = m_dataAdv[curRow];
            // Items are added in list order, so a cbxStopOpr index equals the listStopOpr index.
            // The stored operator is selected only when pos_endCondOp is set.
            for (int index = 0; index < listStopOpr.Count; index++)
            {
                cbxStopOpr.Items.Add(Misc.EnumCndStepOpToStr(listStopOpr[index]));

                //  value
                if ((data.bitMap & bts_single_new.pos_endCondOp) != 0)
                {
                    if (data.endCondOp == listStopOpr[index])
                    {
                        cbxStopOpr.SelectedIndex = index;
                        ifFindVAL = true;
                    }
                }
            }
            // Example: endCond = Time with a stored operator of CMP_EQUEL finds no match.
            // CMP_LARGE at index 0 is then selected and written back with pos_endCondOp set.
            if (!ifFindVAL)
            {
                if((data.bitMap & bts_single_new.pos_endCond) != 0)
                {
                    cbxStopOpr.SelectedIndex = 0;
                    // listStopOpr always has at least two entries at this point, so index 0
                    // exists.
                    data.endCondOp = listStopOpr[0];
                    data.bitMap |= bts_single_new.pos_endCondOp;
                }
                else
                {
                    // With no stop condition the operator is reset and its bit is cleared. This
                    // keeps the operator bit off whenever the condition bit is off.
                    data.endCondOp = EnumCndStep_Operator.CMP_Invld;
                    data.bitMap &= (~bts_single_new.pos_endCondOp);
                }
                // The row is written back only in this no-match path. A found operator leaves the
                // row data untouched.
                m_dataAdv[curRow] = data;
            }
            #endregion
        }

        /// <summary>
        /// Fills cbxJumpTo with the actions offered when a stop condition is met. The step type is
        /// read from the row found through the step ID of m_currRow. Unlike the other two fill
        /// methods, it selects no entry.
        /// </summary>
        private void getJumpTo()
        {
            #region 1 获取步骤
            // get step type
            int curRow = SearchStepLineNo(m_dataAdv[m_currRow].dwStepID) - 1;
            Adv_GetStepLineCountByIndex(curRow);


            // clear list
            listJumpTo.Clear();

            // add list
            switch (m_dataAdv[curRow].dwStepType)
            {
                // All listed types share the same eight actions. Any other type, for example
                // stStop, stPause or stCondition, falls to default and leaves the list and the
                // combo box empty.
                case EnumStepType.stChgCurr:   // 充电电流
                case EnumStepType.stDChgCurr:  // 放电电流
                case EnumStepType.stChgVolt:    // 充电电压
                case EnumStepType.stRest:    // 搁置
                case EnumStepType.stCycle:    // 循环
                case EnumStepType.stChgCurrVolt:    // 先恒流后恒压充电
                case EnumStepType.stDChgPower:
                case EnumStepType.stChgPower:
                case EnumStepType.stDChgRes:
                case EnumStepType.stChgRes:
                case EnumStepType.stMeasureRes:
                case EnumStepType.stLCCV:
                case EnumStepType.stLCCCCV:
                case EnumStepType.stPulse:
                case EnumStepType.stSim:
                case EnumStepType.stPCCCV:
                case EnumStepType.stDChgVolt:    // 放电电压
                case EnumStepType.stDChgCurrVolt:  //先恒流后恒压放电
                case EnumStepType.stChgPowerVolt:
                case EnumStepType.stDChgPowerVolt:
                case EnumStepType.stConstom:
                    {
                        // The order here defines the combo indexes: index 0 maps to
                        // ENUM_COND_ACT_JUMP and index 7 maps to ENUM_COND_ACT_AND.
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_JUMP);
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_NEXT_STEP);
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_SUSPEND);     // 所有型号有
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_STOP);    // 所有型号有
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_PROTECT);     // 所有型号有
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_COMPLETE);     // 所有型号有
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_GET_CAP);   // 所有型号有
                        listJumpTo.Add(TagCondActType.ENUM_COND_ACT_AND);
                    }
                    break;
                default:
                    break;
            }
            #endregion
            #region 2 显示
            // The combo is cleared even when the list is empty, so actions from a previously
            // edited row do not remain.
            cbxJumpTo.Items.Clear();
            for (int index = 0; index < listJumpTo.Count; index++)
            {
                cbxJumpTo.Items.Add(Misc.EnumCndStepJumpTypeToStr(listJumpTo[index]));
            }
            #endregion
        }

        /// <summary>
        /// Checks that every variable a step refers to still passes CheckIsVar. A reference is an
        /// index into mainForm.m_vcParamNameS and is used when the matching ValType flag is true.
        /// Control value, control voltage, param1 of custom steps, and the condition and value
        /// variables of each enabled stop slot are checked. All steps are scanned and every failure
        /// is appended, so the caller receives the complete list. The return is false if any
        /// failure was added.
        /// </summary>
        private Boolean  CheckStepParamVarNameIsValid(StepInfoTS stepInfos, ref List<st_ErrorRcr> vcstrError)
        {
            // boRet only ever changes from true to false.
            Boolean boRet = true;
            // param
            List<ParamName> m_vcParamNameS = mainForm.m_vcParamNameS;
            int varID = 0;
            for (int i = 0; i < stepInfos.m_vcStep.Count; i++)
            {
                int otherID = 0;
                string varName = "";
                // curr
                StepInfoT currSteps = stepInfos.m_vcStep[i];
                if (currSteps.boCtlParamValType)
                {
                    otherID = (int)(currSteps.dwCtlParam);
                    // Indexes at or beyond the list size are skipped without an error.
                    if (currSteps.dwCtlParam < m_vcParamNameS.Count())
                    {
                        varName = m_vcParamNameS[otherID].strName;
                        varID = 0;
                        if (!CheckIsVar(varName, ref varID))
                        {
                            st_ErrorRcr tmpError = new st_ErrorRcr();
                            tmpError.strErrType = 1;
                            // Rows are reported one-based, so the first step is row 1.
                            tmpError.strStepRow = (byte)(i + 1);
                            tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                            // The message is the localized variable-name error, then " : ", then
                            // the failing name.
                            tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_VarNameError) + " : " + varName;
                            boRet = false;
                            vcstrError.Add(tmpError);
                        }
                    }
                }
                // volt
                if (currSteps.boCtlVoltValType)
                {
                    // The voltage reference uses the same lookup and check as the control value
                    // and reports in the same column.
                    otherID = (int)(currSteps.dwCtlVolt);
                    if (currSteps.dwCtlVolt < m_vcParamNameS.Count())
                    {
                        varName = m_vcParamNameS[otherID].strName;
                        varID = 0;
                        if (!CheckIsVar(varName, ref varID))
                        {
                            st_ErrorRcr tmpError = new st_ErrorRcr();
                            tmpError.strErrType = 1;
                            tmpError.strStepRow = (byte)(i + 1);
                            tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                            tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_VarNameError) + " : " + varName;
                            boRet = false;
                            vcstrError.Add(tmpError);
                        }
                    }
                }
                // const
                if ((currSteps.btStepType == EnumStepType.stConstom) && currSteps.boCtlParam1ValType)
                {
                    // Param1 is checked only for custom steps. Other types ignore
                    // boCtlParam1ValType here.
                    otherID = (int)(currSteps.dwCtlParam1);
                    if (currSteps.dwCtlParam1 < m_vcParamNameS.Count())
                    {
                        varName = m_vcParamNameS[otherID].strName;
                        varID = 0;
                        if (!CheckIsVar(varName, ref varID))
                        {
                            st_ErrorRcr tmpError = new st_ErrorRcr();
                            tmpError.strErrType = 1;
                            tmpError.strStepRow = (byte)(i + 1);
                            tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                            tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_VarNameError) + " : " + varName;
                            boRet = false;
                            vcstrError.Add(tmpError);
                        }
                    }
                }

                // stopparam
                for (int index = 0; index < currSteps.m_vcStopParamS.m_vcStopCondParam.Length; index++)
                {
                    // Null slots and slots whose enable bit is off are skipped.
                    if (currSteps.m_vcStopParamS.m_vcStopCondParam[index] != null)
                    {
                        if (currSteps.IsEnableStopCondPrmBit(index))
                        {
                            Int32 stopCond = (Int32)(currSteps.m_vcStopParamS.m_vcStopCondParam[index].endCond);
                            // A stop condition of type eUnit_OtherVar points to its variable
                            // through endCondOtherID. A failure is reported in the stop condition
                            // column.
                            if ((Int32)EnumUnitType.eUnit_OtherVar == stopCond)
                            {
                                otherID = (int)(currSteps.m_vcStopParamS.m_vcStopCondParam[index].endCondOtherID);
                                if (otherID < m_vcParamNameS.Count())
                                {
                                    varName = m_vcParamNameS[otherID].strName;
                                    varID = 0;
                                    if (!CheckIsVar(varName, ref varID))
                                    {
                                        st_ErrorRcr tmpError = new st_ErrorRcr();
                                        tmpError.strErrType = 1;
                                        tmpError.strStepRow = (byte)(i + 1);
                                        tmpError.strStepCol = StepColType.COLTYPE_STOP_COND;//COLTYPE_STOP_COND
                                        tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_VarNameError) + " : " + varName;
                                        boRet = false;
                                        vcstrError.Add(tmpError);
                                    }
                                }
                            }
                            // A stop value can itself be a variable, through m_bEndCondValueType.
                            // Its failure is reported in the stop value column, so one slot can
                            // yield two errors.
                            if (currSteps.m_vcStopParamS.m_vcStopCondParam[index].m_bEndCondValueType)
                            {
                                otherID = (int)(currSteps.m_vcStopParamS.m_vcStopCondParam[index].endCondValID);
                                if (otherID < m_vcParamNameS.Count())
                                {
                                    varName = m_vcParamNameS[otherID].strName;
                                    varID = 0;
                                    if (!CheckIsVar(varName, ref varID))
                                    {
                                        st_ErrorRcr tmpError = new st_ErrorRcr();
                                        tmpError.strErrType = 1;
                                        tmpError.strStepRow = (byte)(i + 1);
                                        tmpError.strStepCol = StepColType.COLTYPE_STOP_VALUE;
                                        tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_VarNameError) + " : " + varName;
                                        boRet = false;
                                        vcstrError.Add(tmpError);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return boRet;
        }


        /// <summary>
        /// Compares each step's control values against the channel limits mainForm.fChlRangeMaxCurr
        /// and fChlRangeMaxVolt. Absolute values are used on both sides, so the signs of charge and
        /// discharge are treated alike. A value of 0 is never flagged. Rest, cycle and stop steps,
        /// and types without a case, are not checked. Every failure adds an error, and the result
        /// is false if any was added.
        /// </summary>
        private Boolean  CheckRangeIsValid(StepInfoTS stepInfos, TestInfo testInfo, ref List<st_ErrorRcr> vcstrError)
        {
            Boolean boRet = true;
            for (int i = 0; i < stepInfos.m_vcStep.Count; i++)
            {
                StepInfoT currStep = stepInfos.m_vcStep[i];
                // 检查方式是否和步骤的一致
                switch (currStep.btStepType)
                {
                    case EnumStepType.stRest:    // 搁置
                    case EnumStepType.stCycle:    // 循环
                    case EnumStepType.stStop:    // 停止
                        {

                        }
                        break;
                    case EnumStepType.stChgCurr:   // 充电电流
                    case EnumStepType.stDChgCurr:  // 放电电流
                        {
                            // When control bit 5 or 6 is enabled, the value is scaled by
                            // testInfo.fSpecCap / 3600 before the comparison. Example: fSpecCap
                            // 36000 and a value of 0.5 give 10 × 0.5 = 5, which is flagged if the
                            // current limit is 3.
                            if (currStep.IsEnableCtrlPrmBit(5) || currStep.IsEnableCtrlPrmBit(6))
                            {
                                if (currStep.dCtlParamValue != 0 && Math.Abs((float)((testInfo.fSpecCap / 3600) * currStep.dCtlParamValue)) > Math.Abs(mainForm.fChlRangeMaxCurr))
                                {
                                    st_ErrorRcr tmpError = new st_ErrorRcr();
                                    tmpError.strErrType = 1;
                                    tmpError.strStepRow = (byte)(i + 1);
                                    tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                    tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang);
                                    boRet = false;
                                    vcstrError.Add(tmpError);
                                }
                            }
                            else
                            {
                                // Otherwise the value is compared as is. For example, -12 against
                                // a limit of 10 is flagged because 12 > 10.
                                if (currStep.dCtlParamValue != 0 && Math.Abs(currStep.dCtlParamValue) > Math.Abs(mainForm.fChlRangeMaxCurr))
                                {
                                    st_ErrorRcr tmpError = new st_ErrorRcr();
                                    tmpError.strErrType = 1;
                                    tmpError.strStepRow = (byte)(i + 1);
                                    tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                    tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang);
                                    boRet = false;
                                    vcstrError.Add(tmpError);
                                }
                            }
                        }
                        break;
                    case EnumStepType.stChgVolt:    // 充电电压
                    case EnumStepType.stDChgVolt:    // 放电电压
                        {
                            // Voltage steps hold their target in dCtlParamValue and compare it
                            // against the voltage limit.
                            if (currStep.dCtlParamValue != 0 && Math.Abs(currStep.dCtlParamValue) > Math.Abs(mainForm.fChlRangeMaxVolt))
                            {
                                st_ErrorRcr tmpError = new st_ErrorRcr();
                                tmpError.strErrType = 1;
                                tmpError.strStepRow = (byte)(i + 1);
                                tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_VoltOverRang);
                                boRet = false;
                                vcstrError.Add(tmpError);
                            }
                        }
                        break;
                    case EnumStepType.stChgCurrVolt:    // 先恒流后恒压充电
                    case EnumStepType.stDChgCurrVolt:  //先恒流后恒压放电
                        {
                            // 电流
                            if (currStep.IsEnableCtrlPrmBit(5) || currStep.IsEnableCtrlPrmBit(6))
                            {
                                // The current part follows the same scaling rule as the stChgCurr
                                // case.
                                if (currStep.dCtlParamValue != 0 && Math.Abs((float)((testInfo.fSpecCap / 3600) * currStep.dCtlParamValue)) > Math.Abs(mainForm.fChlRangeMaxCurr))
                                {
                                    st_ErrorRcr tmpError = new st_ErrorRcr();
                                    tmpError.strErrType = 1;
                                    tmpError.strStepRow = (byte)(i + 1);
                                    tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                    tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang);
                                    boRet = false;
                                    vcstrError.Add(tmpError);
                                }
                            }
                            else
                            {
                                if (currStep.dCtlParamValue != 0 && Math.Abs(currStep.dCtlParamValue) > Math.Abs(mainForm.fChlRangeMaxCurr))
                                {
                                    st_ErrorRcr tmpError = new st_ErrorRcr();
                                    tmpError.strErrType = 1;
                                    tmpError.strStepRow = (byte)(i + 1);
                                    tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                    tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang);
                                    boRet = false;
                                    vcstrError.Add(tmpError);
                                }
                            }
                            // 电压
                            if (currStep.dCtlVoltValue != 0 && Math.Abs(currStep.dCtlVoltValue) > Math.Abs(mainForm.fChlRangeMaxVolt))
                            {
                                // The voltage part is checked separately through dCtlVoltValue, so
                                // one step can report both a current error and a voltage error.
                                st_ErrorRcr tmpError = new st_ErrorRcr();
                                tmpError.strErrType = 1;
                                tmpError.strStepRow = (byte)(i + 1);
                                tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_VoltOverRang);
                                boRet = false;
                                vcstrError.Add(tmpError);
                            }
                        }
                        break;
                    case EnumStepType.stChgPowerVolt:
                    // Power-volt steps check only the voltage value. The power value is not
                    // compared with any limit.
                    case EnumStepType.stDChgPowerVolt:
                        {
                            // 电流不检查
                            if (currStep.dCtlVoltValue != 0 && Math.Abs(currStep.dCtlVoltValue) > Math.Abs(mainForm.fChlRangeMaxVolt))
                            {
                                st_ErrorRcr tmpError = new st_ErrorRcr();
                                tmpError.strErrType = 1;
                                tmpError.strStepRow = (byte)(i + 1);
                                tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_VoltOverRang);
                                boRet = false;
                                vcstrError.Add(tmpError);
                            }
                        }
                        break;
                    case EnumStepType.stConstom:         //自定义步骤
                        {
                            // Custom steps check the voltage only when control bit 1 is enabled,
                            // and the current only when bit 8 is enabled. Both can fail in the
                            // same step.
                            if (currStep.IsEnableCtrlPrmBit(1) && currStep.dCtlVoltValue != 0 && Math.Abs(currStep.dCtlVoltValue) > Math.Abs(mainForm.fChlRangeMaxVolt))
                            {
                                st_ErrorRcr tmpError = new st_ErrorRcr();
                                tmpError.strErrType = 1;
                                tmpError.strStepRow = (byte)(i + 1);
                                tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_VoltOverRang);
                                boRet = false;
                                vcstrError.Add(tmpError);
                            }
                            if (currStep.IsEnableCtrlPrmBit(8) && currStep.dCtlParamValue != 0 && Math.Abs(currStep.dCtlParamValue) > Math.Abs(mainForm.fChlRangeMaxCurr))
                            {
                                st_ErrorRcr tmpError = new st_ErrorRcr();
                                tmpError.strErrType = 1;
                                tmpError.strStepRow = (byte)(i + 1);
                                tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                                tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuidTest_CurrOverRang);
                                boRet = false;
                                vcstrError.Add(tmpError);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

                return boRet;
        }

        /// <summary>
        /// Checks cycle settings, jump targets and that steps have a stop condition. It appends an
        /// error for each failure and returns false if any was found. boRet is a flag reset for
        /// each step during the stop-condition search. boRetAll is the overall result.
        /// </summary>
        private Boolean CheckJumpCycleIsValid(StepInfoTS stepInfos, ref List<st_ErrorRcr> vcstrError)
        {
            Boolean boRet = false;
            Boolean boRetAll = true;
            // stepsCount bounds the jump targets: a valid target lies in 1..stepsCount.
            int stepsCount = stepInfos.m_vcStep.Count;
            for (int i = 0; i < stepInfos.m_vcStep.Count; i++)
            {
                StepInfoT currStep = stepInfos.m_vcStep[i];
                // cycle
                if (EnumStepType.stCycle == currStep.btStepType)
                {
                    // Only a literal start step is checked. When boCtlParamValType is set, the
                    // value names a variable and is left alone.
                    if (!currStep.boCtlParamValType)
                    {
                        // The start step must come before the cycle step itself. For a cycle with
                        // dwStepID 5, a start of 3 passes while 5, 6 or 0 fail.
                        if ((currStep.dCtlParamValue >= currStep.dwStepID) || (currStep.dCtlParamValue <= 0))
                        {
                            st_ErrorRcr tmpError = new st_ErrorRcr();
                            tmpError.strErrType = 1;
                            tmpError.strStepRow = (byte)(i + 1);
                            tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                            tmpError.strError = multLangMng.GetLangStr(EnumLangID.Include_StepDF_InvldStartID);
                            boRetAll = false;
                            vcstrError.Add(tmpError);
                        }
                    }
                    // The cycle count must be positive when bit 2 is enabled and the count is
                    // literal. For example, a count of 0 fails.
                    if (currStep.IsEnableCtrlPrmBit(2) && !currStep.boCtlVoltValType)
                    {
                        if (currStep.dCtlVoltValue <= 0)
                        {
                            st_ErrorRcr tmpError = new st_ErrorRcr();
                            tmpError.strErrType = 1;
                            tmpError.strStepRow = (byte)(i + 1);
                            tmpError.strStepCol = StepColType.COLTYPE_CONTROL_VALUE;
                            tmpError.strError = multLangMng.GetLangStr(EnumLangID.Include_StepDF_CycleCountZero);
                            boRetAll = false;
                            vcstrError.Add(tmpError);
                        }
                    }
                }
                // check jump 检查跳转到对应的步骤
                for (int j = 0; j < currStep.m_vcStopParamS.m_vcStopCondParam.Length; j++)
                {
                    // Only enabled slots whose action is a jump are checked, because other actions
                    // carry no target.
                    if (currStep.IsEnableStopCondPrmBit(j))
                    {
                        if (currStep.m_vcStopParamS.m_vcStopCondParam[j].dwJumpType == TagCondActType.ENUM_COND_ACT_JUMP)
                        {
                            // Example with 10 steps, checking step 4: a jump to 0, 11 or 4 fails,
                            // while a jump to 1 or 10 passes.
                            if ((currStep.m_vcStopParamS.m_vcStopCondParam[j].dwJumpNo <= 0) ||
                                (currStep.m_vcStopParamS.m_vcStopCondParam[j].dwJumpNo > stepsCount) ||
                                (currStep.m_vcStopParamS.m_vcStopCondParam[j].dwJumpNo == currStep.dwStepID) )
                            {
                                st_ErrorRcr tmpError = new st_ErrorRcr();
                                tmpError.strErrType = 1;
                                tmpError.strStepRow = (byte)(i + 1);
                                tmpError.strStepCol = StepColType.COLTYPE_STOP_JUMP_NO;
                                // The message is built from localized pieces with the one-based
                                // row number inserted between them.
                                tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " " + (i + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + multLangMng.GetLangStr(EnumLangID.BuildTest_JumpStepNoErr);//第11行 未跳转到步骤!
                                boRetAll = false;
                                vcstrError.Add(tmpError);
                            }
                        }
                    }
                }
                // 截至条件不能为空
                boRet = false;
                // Cycle, stop, pause, pulse, sim and measure-resistance steps may have no stop
                // condition. Every other type needs at least one enabled slot.
                if (currStep.btStepType != EnumStepType.stCycle
                        && currStep.btStepType != EnumStepType.stStop
                        && currStep.btStepType != EnumStepType.stPause
                        && currStep.btStepType != EnumStepType.stPulse
                        && currStep.btStepType != EnumStepType.stSim
                        && currStep.btStepType != EnumStepType.stMeasureRes
                        )
                {
                    for (int j = 0; j < currStep.m_vcStopParamS.m_vcStopCondParam.Length; j++)
                    {
                        if (currStep.IsEnableStopCondPrmBit(j))
                        {
                            boRet = true;
                            break;
                        }
                    }
                    // A step with no enabled stop slot is reported in the stop condition column.
                    if (!boRet)
                    {
                        st_ErrorRcr tmpError = new st_ErrorRcr();
                        tmpError.strErrType = 1;
                        tmpError.strStepRow = (byte)(i + 1);
                        tmpError.strStepCol = StepColType.COLTYPE_STOP_COND;
                        tmpError.strError = multLangMng.GetLangStr(EnumLangID.BuildTest_Sec) + " " + (i + 1).ToString() + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_NoStep) + multLangMng.GetLangStr(EnumLangID.Include_StepDF_CutConLess);//截止条件列少于1行!
                        boRetAll = false;
                        vcstrError.Add(tmpError);
                    }
                }
            }
            return boRetAll;
        }
    }
}
