/*
 * Handles edits made through the combo-box cells of the default step-style grid and fills the
 * test-information panel. saveTComboxCfgData applies the chosen step type, parameter, stop
 * condition, operator or jump target to a display entry in m_dataAdv and to the step configuration
 * in m_stepTCfg. The two lists are kept aligned by row index, and line IDs are renumbered when a
 * condition line is inserted. setTSubItemDftValue rebuilds m_dataAdv from m_stepTCfg and resets
 * the row counter m_nRowCnt, which the step-type edit later adjusts. SetTestInfoToGUI expands the
 * macro tokens of the data path through GetRealNDAPathByTestInfo and copies the test fields,
 * converted to the user's units, into the text boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Row counter kept alongside m_dataAdv. setTSubItemDftValue sets it to m_stepTCfg.Count;
        /// it is incremented once before each data_AddItem call and reduced by the number of
        /// sub-lines removed when a step type changes.
        /// </summary>
        private int m_nRowCnt;
        /// <summary>
        /// Maximum charge voltage shown in itxtMaxChgVolt; SetTestInfoToGUI converts it to the
        /// user's voltage unit before display.
        /// </summary>
        public float fChgMaxVolt;

        /// <summary>
        /// Applies the value just chosen in the combo box of grid cell (line, column) to that row's
        /// display entry and step configuration. The column decides what is edited: 2 step type, 3
        /// step parameter, 5 stop condition, 6 stop operator, 9 jump target; any other column
        /// changes nothing before the write-back. strValue is only rewritten by the jump-target
        /// check, so the caller can show the corrected step number in the cell.
        /// </summary>
        private void saveTComboxCfgData(int line, int column, ref string strValue)
        {
            // uv is edited locally and stored back into m_dataAdv after the switch; stepInfo is
            // the m_stepTCfg entry of the same row, and its fields are changed directly.
            ITEM_VALUE_SINGLE uv = m_dataAdv[line];
            StepInfoT stepInfo = m_stepTCfg[line];
            // Set only when the step type really changes; it makes the method look up the step's
            // main line again and call setStepTPos at the end.
            bool boNewStep = false;

            switch (column)
            {
                // Step type column. Nothing happens when the chosen type equals the stored one, so
                // selecting the same type again keeps all settings.
                case 2:
                    int nName = cbxStepName.SelectedIndex;
                    // listStepName maps the combo index to a step type, so the combo items and
                    // this list must stay in the same order.
                    if (uv.dwStepType != listStepName[nName])
                    {
                        //auto new step
                        if (m_currRow + 1 == m_dataAdv.Count)
                        {
                            // Only when the edited row is the last one: two rows are requested
                            // through data_AddItem, the first with true and the second with false,
                            // and m_nRowCnt is advanced before each call so each gets the next row
                            // number.
                            m_nRowCnt++;
                            data_AddItem(m_nRowCnt, true);

                            m_nRowCnt++;
                            data_AddItem(m_nRowCnt, false);
                        }

                        boNewStep = true;

                        //when switch to a new step type
                        int lineCnt = Adv_GetStepLineCountByIndex((int)(uv.dwLineID - 1));
                        // Adv_GetStepLineCountByIndex receives the 0-based line index (dwLineID is
                        // 1-based) and returns how many lines the old step occupies; subtracting
                        // one leaves only the lines after its main line. Example: a main line plus
                        // two condition lines gives 3, so 2 rows are removed.
                        --lineCnt;
                        for (int i = 0; i < lineCnt; i++)
                        {
                            // The removal index stays at m_currRow + 1, so each pass deletes the
                            // next following line; both lists are trimmed together to keep their
                            // indexes aligned.
                            m_dataAdv.RemoveAt(m_currRow + 1);
                            m_stepTCfg.RemoveAt(m_currRow + 1);
                        }

                        // Resets the display entry to a blank step of the new type: no mode
                        // argument, no end condition, operator CMP_LARGE_EQUEL, jump to next step,
                        // no call, and bitMap cleared so none of the pos_ flags remain.
                        uv.modeArg = EnumUnitType.eUnit_Invld;
                        uv.modeArgValue = 0;
                        uv.m_bModeArgValueSetVar = false;
                        uv.endCond = EnumUnitType.eUnit_Invld;
                        uv.endCondOp = EnumCndStep_Operator.CMP_LARGE_EQUEL;
                        uv.endCondValue = 0;
                        uv.m_bEndCondValueSetVar = false;
                        uv.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
                        uv.dwCallPrm = 0;
                        uv.m_bCallPrm = false;
                        uv.bitMap = 0;
                        uv.dwStepType = listStepName[nName];

                        // Keeps the row counter equal to the rows left after the removal above.
                        m_nRowCnt -= lineCnt;

                        //stop condition + twice
                        switch (listStepName[nName])
                        {
                            // Except for stPulse, each listed type clears the control parameter
                            // and control voltage of stepInfo; the cases differ in whether a
                            // condition line is added and which other fields are reset. Types not
                            // listed keep stepInfo as it was.
                            case EnumStepType.stChgCurr:
                            case EnumStepType.stDChgCurr:
                                stepInfo.dwCtlParam = 0;
                                stepInfo.dCtlParamValue = 0;
                                stepInfo.boCtlParamValType = false;
                                stepInfo.dwCtlVolt = 0;
                                stepInfo.dCtlVoltValue = 0;
                                stepInfo.boCtlVoltValType = false;
                                break;
                            case EnumStepType.stChgVolt:
                                stepInfo.dwCtlParam = 0;
                                stepInfo.dCtlParamValue = 0;
                                stepInfo.boCtlParamValType = false;
                                stepInfo.dwCtlVolt = 0;
                                stepInfo.dCtlVoltValue = 0;
                                stepInfo.boCtlVoltValType = false;
                                break;
                            case EnumStepType.stChgCurrVolt:	//common new conditon
                            case EnumStepType.stDChgCurrVolt:
                                {
                                    stepInfo.dwCtlParam = 0;
                                    stepInfo.dCtlParamValue = 0;
                                    stepInfo.boCtlParamValType = false;
                                    stepInfo.dwCtlVolt = 0;
                                    stepInfo.dCtlVoltValue = 0;
                                    stepInfo.boCtlVoltValType = false;

                                    // Voltage-limited current steps get a condition line at once:
                                    // a new stCondition entry with the same step ID and only the
                                    // voltage control bit, inserted right after the current row.
                                    // Only m_stepTCfg receives it here; this method does not add a
                                    // matching m_dataAdv entry.
                                    var newCond = new StepInfoT();
                                    // This line ID is provisional; the renumbering loop below sets
                                    // it again from the current row.
                                    newCond.wStepLineID = uv.dwLineID + 1;
                                    newCond.dwStepID = uv.dwStepID;
                                    newCond.btStepType = EnumStepType.stCondition;
                                    newCond.dwCtlVolt = 0;
                                    newCond.dCtlVoltValue = 0;
                                    newCond.boCtlVoltValType = false;
                                    newCond.ClearCtrlPrmBit();
                                    newCond.SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_VOLT, true);
                                    m_stepTCfg.Insert(m_currRow + 1, newCond);

                                    // Renumbers every following line ID consecutively from the
                                    // current line. Example: current wStepLineID 5 gives the
                                    // inserted condition 6 and the rows after it 7, 8 and so on,
                                    // so IDs shifted by the insertion become consecutive again.
                                    int nLineID = m_stepTCfg[m_currRow].wStepLineID + 1;
                                    for (int j = m_currRow + 1; j < m_stepTCfg.Count; j++)
                                    {
                                        m_stepTCfg[j].wStepLineID = nLineID++;
                                    }
                                }
                                break;
                            case EnumStepType.stChgPowerVolt:	//common end conditon
                            case EnumStepType.stDChgPowerVolt:
                                {
                                    stepInfo.dwCtlParam = 0;
                                    stepInfo.dCtlParamValue = 0;
                                    stepInfo.boCtlParamValType = false;
                                    stepInfo.dwCtlVolt = 0;
                                    stepInfo.dCtlVoltValue = 0;
                                    stepInfo.boCtlVoltValType = false;

                                    // Same as the current-voltage case: one condition line
                                    // carrying only the voltage control bit.
                                    var newCond = new StepInfoT();
                                    newCond.wStepLineID = uv.dwLineID + 1;
                                    newCond.dwStepID = uv.dwStepID;
                                    newCond.btStepType = EnumStepType.stCondition;
                                    newCond.dwCtlVolt = 0;
                                    newCond.dCtlVoltValue = 0;
                                    newCond.boCtlVoltValType = false;
                                    newCond.ClearCtrlPrmBit();
                                    newCond.SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_VOLT, true);
                                    m_stepTCfg.Insert(m_currRow + 1, newCond);

                                    // Same renumbering as above, needed because the insertion
                                    // moved every later row down by one.
                                    int nLineID = m_stepTCfg[m_currRow].wStepLineID + 1;
                                    for (int j = m_currRow + 1; j < m_stepTCfg.Count; j++)
                                    {
                                        m_stepTCfg[j].wStepLineID = nLineID++;
                                    }
                                }
                                break;                                      
                            case EnumStepType.stDChgPower:	//one step,1 step line 
                            case EnumStepType.stChgPower:
                                stepInfo.dwCtlParam = 0;
                                stepInfo.dCtlParamValue = 0;
                                stepInfo.boCtlParamValType = false;
                                stepInfo.dwCtlVolt = 0;
                                stepInfo.dCtlVoltValue = 0;
                                stepInfo.boCtlVoltValType = false;
                                break;
                            case EnumStepType.stDChgRes:	//one step,1 step line
                            case EnumStepType.stChgRes:
                                stepInfo.dwCtlParam = 0;
                                stepInfo.dCtlParamValue = 0;
                                stepInfo.boCtlParamValType = false;
                                stepInfo.dwCtlVolt = 0;
                                stepInfo.dCtlVoltValue = 0;
                                stepInfo.boCtlVoltValType = false;
                                break;
                            case EnumStepType.stCycle: //cycle new condition
                                {
                                    stepInfo.dwCtlParam = 0;
                                    stepInfo.dCtlParamValue = 0;
                                    stepInfo.boCtlParamValType = false;
                                    stepInfo.dwCtlVolt = 0;
                                    stepInfo.dCtlVoltValue = 0;
                                    stepInfo.boCtlVoltValType = false;

                                    // A cycle step gets a condition line whose control bit is
                                    // CTRL_PRM_CYCLE instead of voltage.
                                    var newCond = new StepInfoT();
                                    newCond.wStepLineID = uv.dwLineID + 1;
                                    newCond.dwStepID = uv.dwStepID;
                                    newCond.btStepType = EnumStepType.stCondition;
                                    newCond.dwCtlVolt = 0;
                                    newCond.dCtlVoltValue = 0;
                                    newCond.boCtlVoltValType = false;
                                    newCond.ClearCtrlPrmBit();
                                    newCond.SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_CYCLE, true);
                                    m_stepTCfg.Insert(m_currRow + 1, newCond);

                                    // Clears the Rcr time, voltage and current settings and their
                                    // text boxes. The voltage and current values go back to
                                    // fDefaultValue, not 0, while the type flags and dw fields go
                                    // to false and 0.
                                    stepInfo.boRcrTimeType = false;
                                    stepInfo.dRcrTimeValue = 0;
                                    stepInfo.dwRcrTime = 0;
                                    stepInfo.boRcrVoltType = false;
                                    stepInfo.dRcrVoltValue = fDefaultValue;
                                    stepInfo.dwRcrVolt = 0;
                                    stepInfo.boRcrCurrType = false;
                                    stepInfo.dRcrCurrValue = fDefaultValue;
                                    stepInfo.dwRcrCurr = 0;
                                    itxtBoxRcrTime.Text = "";
                                    itxtBoxRcrVolt.Text = "";
                                    itxtBoxRcrCurr.Text = "";

                                    // Temperature settings and their boxes are cleared too, so
                                    // nothing from the previous step type carries over.
                                    stepInfo.dWorkTempture = 0;
                                    stepInfo.dwWorkTemp = 0;
                                    stepInfo.dTemptureKeep = 0;
                                    stepInfo.dwTempKeep = 0;
                                    stepInfo.dTemptureBias = 0;
                                    stepInfo.dwTempBias = 0;
                                    itxtBoxWorkTemp.Text = "";
                                    itxtBoxTempWave.Text = "";
                                    itxtBoxTempKeep.Text = "";

                                    // The renumbering depends only on m_stepTCfg, which already
                                    // holds the inserted condition at m_currRow + 1.
                                    int nLineID = m_stepTCfg[m_currRow].wStepLineID + 1;
                                    for (int j = m_currRow + 1; j < m_stepTCfg.Count; j++)
                                    {
                                        m_stepTCfg[j].wStepLineID = nLineID++;
                                    }
                                }
                                break;

                            // Pulse steps add no condition line and leave the control parameter
                            // fields untouched; only the Rcr and temperature settings and their
                            // boxes are reset, as for a cycle step.
                            case EnumStepType.stPulse:
                                stepInfo.boRcrTimeType = false;
                                stepInfo.dRcrTimeValue = 0;
                                stepInfo.dwRcrTime = 0;
                                stepInfo.boRcrVoltType = false;
                                stepInfo.dRcrVoltValue = fDefaultValue;
                                stepInfo.dwRcrVolt = 0;
                                stepInfo.boRcrCurrType = false;
                                stepInfo.dRcrCurrValue = fDefaultValue;
                                stepInfo.dwRcrCurr = 0;
                                itxtBoxRcrTime.Text = "";
                                itxtBoxRcrVolt.Text = "";
                                itxtBoxRcrCurr.Text = "";

                                stepInfo.dWorkTempture = 0;
                                stepInfo.dwWorkTemp = 0;
                                stepInfo.dTemptureKeep = 0;
                                stepInfo.dwTempKeep = 0;
                                stepInfo.dTemptureBias = 0;
                                stepInfo.dwTempBias = 0;
                                itxtBoxWorkTemp.Text = "";
                                itxtBoxTempWave.Text = "";
                                itxtBoxTempKeep.Text = "";
                                break;
                            // The custom type has a second control parameter (CtlParam1), which is
                            // cleared along with the first one and the control voltage.
                            case EnumStepType.stConstom:
                                stepInfo.dwCtlParam = 0;
                                stepInfo.dCtlParamValue = 0;
                                stepInfo.boCtlParamValType = false;
                                stepInfo.dwCtlVolt = 0;
                                stepInfo.dCtlVoltValue = 0;
                                stepInfo.boCtlVoltValType = false;
                                stepInfo.dwCtlParam1 = 0;
                                stepInfo.dCtlParam1Value = 0;
                                stepInfo.boCtlParam1ValType = false;
                                break;
                        }
                    }
                    break;
                // Step parameter column. The parent step is found by step ID: SearchStepLineNo
                // returns a 1-based line number, so subtracting one gives the parent's index in
                // m_dataAdv.
                case 3:
                    int nParam = cbxStepParam.SelectedIndex;
                    int nStepLine = SearchStepLineNo(m_dataAdv[m_currRow].dwStepID) - 1;
                    EnumStepType stepTypeN = m_dataAdv[nStepLine].dwStepType;
                    // A condition line's control bit is rebuilt from its parent's type: voltage
                    // for current-voltage and power-voltage parents, cycle for stCycle, and for a
                    // custom parent the bit matching the selected unit. Any other parent leaves
                    // the bits as they were.
                    if (m_dataAdv[m_currRow].dwStepType == EnumStepType.stCondition)
                    {
                        if (stepTypeN == EnumStepType.stChgCurrVolt ||
                            stepTypeN == EnumStepType.stDChgCurrVolt)
                        {
                            m_stepTCfg[m_currRow].ClearCtrlPrmBit();
                            m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_VOLT, true);
                        }
                        else if (stepTypeN == EnumStepType.stChgPowerVolt ||
                            stepTypeN == EnumStepType.stDChgPowerVolt)
                        {
                            m_stepTCfg[m_currRow].ClearCtrlPrmBit();
                            m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_VOLT, true);
                        }
                        else if (stepTypeN == EnumStepType.stCycle)
                        {
                            m_stepTCfg[m_currRow].ClearCtrlPrmBit();
                            m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_CYCLE, true);
                        }
                        else if (stepTypeN == EnumStepType.stConstom)//以 custom 为父时
                        {
                            // ClearCtrlPrmBit runs first, so a unit other than voltage, power,
                            // current or the two rate units leaves the condition with no control
                            // bit set.
                            m_stepTCfg[m_currRow].ClearCtrlPrmBit();
                            if (listStepParam[nParam] == EnumUnitType.eUnit_Volt)
                            {
                                m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_VOLT, true);
                            }
                            else if (listStepParam[nParam] == EnumUnitType.eUnit_Power)
                            {
                                m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_POWER, true);
                            }
                            else if (listStepParam[nParam] == EnumUnitType.eUnit_Curr)
                            {
                                m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_CURR, true);
                            }
                            else if (listStepParam[nParam] == EnumUnitType.eUnit_RateStatic)
                            {
                                m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_RATE, true);
                            }
                            else if (listStepParam[nParam] == EnumUnitType.eUnit_RateDynamic)
                            {
                                m_stepTCfg[m_currRow].SetCtrlPrmBit((int)EnumStepControlParam.CTRL_PRM_DYNCRATE, true);
                            }
                        }
                    }

                    // A changed parameter is marked as set, its value flag is dropped and the
                    // value zeroed, so a number entered for the old unit is not kept. Example:
                    // switching from current to voltage erases the stored current value.
                    if (uv.modeArg != listStepParam[nParam])
                    {
                        uv.bitMap |= bts_single_new.pos_modePara;
                        uv.bitMap &= ~bts_single_new.pos_modeParaValue;
                        uv.modeArgValue = 0;
                        uv.modeArg = listStepParam[nParam];
                    }
                    break;
                // Stop condition column. tagName is the combo text, used below to recognise the
                // OtherVar entry by its display string.
                case 5:
                    int nCond = cbxStopCond.SelectedIndex;
                    string tagName = cbxStopCond.Text;

                    // First stop condition on this entry (pos_endCond still clear): the flag is
                    // set and the operator and condition are filled in directly. Because endCond
                    // then equals the selection, the next block runs afterwards only for the
                    // OtherVar case.
                    if ((uv.bitMap & bts_single_new.pos_endCond) == 0)
                    {
                        uv.bitMap |= bts_single_new.pos_endCond;

                        // This tests the newly selected end condition, because endCond is only
                        // given the new choice a few lines below.
                        if (listStopCond[nCond] == EnumUnitType.eUnit_Time)
                        {
                            //when only display Time condition value, operator be hide in default with <=
                            uv.bitMap |= bts_single_new.pos_endCondOp;
                        }

                        // GetEndCondOperator is called on a throwaway StepInfoT. The operator
                        // depends on the parent step's type, read from its main line in
                        // m_stepTCfg, and on the chosen condition.
                        StepInfoT tempStepInfoT = new StepInfoT();
                        uv.endCondOp = tempStepInfoT.GetEndCondOperator(m_stepTCfg[SearchStepLineNo(uv.dwStepID) - 1].btStepType, listStopCond[nCond]);
                        uv.endCond = listStopCond[nCond];
                    }

                    // Runs when a different non-zero condition is chosen, or when OtherVar is
                    // chosen again with its display text, so the variable can be bound anew.
                    // Condition and operator are marked as set, the value and ID-value flags are
                    // cleared, and the stored value is reset.
                    if ((uv.endCond != listStopCond[nCond] && listStopCond[nCond] != 0) ||
                        (uv.endCond == listStopCond[nCond] && listStopCond[nCond] == EnumUnitType.eUnit_OtherVar &&
                        tagName.Equals(Misc.EnumUnitTypeToStr(EnumUnitType.eUnit_OtherVar))))
                    {
                        //here update operator and value bitmap
                        uv.bitMap |= bts_single_new.pos_endCond;
                        uv.bitMap |= bts_single_new.pos_endCondOp;
                        uv.bitMap &= ~bts_single_new.pos_endCondValue;	//clr bit_map
                        uv.bitMap &= ~bts_single_new.pos_endCondIDVal;

                        uv.endCond = EnumUnitType.eUnit_Invld;
                        uv.endCondValue = 0;

                        if (listStopCond[nCond] == EnumUnitType.eUnit_OtherVar)//选择了其他变量
                        {
                            // The list view cell text decides the path. An Aux prefix stores this
                            // row in m_btCtrlBindRow and opens the stop-condition editor. Any
                            // other text copies the variable IDs held in the row's first
                            // stop-condition parameter into uv.
                            var itemSub = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];
                            string title = itemSub.Text;
                            if (title.Equals("AuxVolt_") ||
                                title.Equals("AuxTemp_") ||
                                title.Equals("AuxPressure_"))
                            {
                                m_btCtrlBindRow = m_currRow;
                                editStopCondItem(itemSub, m_clkTxtBackColor);
                            }
                            else
                            {
                                // Only the first stop-condition parameter is read; when it is
                                // null, endCondID and endCondValVarID keep their earlier values.
                                if (m_stepTCfg[line].m_vcStopParamS.m_vcStopCondParam[0] != null)
                                {
                                    uv.endCondID = m_stepTCfg[line].m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID;
                                    uv.endCondValVarID = m_stepTCfg[line].m_vcStopParamS.m_vcStopCondParam[0].endCondValID;
                                }
                            }
                        }

                        // A new condition also resets the jump to next step and clears the call
                        // flag. The operator is then recomputed for the new condition before
                        // endCond is stored.
                        StepInfoT tempStepInfoT = new StepInfoT();
                        uv.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
                        uv.m_bCallPrm = false;//clear line call type

                        uv.endCondOp = tempStepInfoT.GetEndCondOperator(m_stepTCfg[SearchStepLineNo(uv.dwStepID) - 1].btStepType, listStopCond[nCond]);
                        uv.endCond = listStopCond[nCond];
                    }

                    // Selecting the entry whose enum value is 0 removes the stop condition: all
                    // four end-condition flags are cleared and the condition and value reset. This
                    // check runs last, so it overrides anything the blocks above set.
                    if (listStopCond[nCond] == 0)
                    {
                        uv.bitMap &= ~bts_single_new.pos_endCond;
                        uv.bitMap &= ~bts_single_new.pos_endCondOp;
                        uv.bitMap &= ~bts_single_new.pos_endCondValue;
                        uv.bitMap &= ~bts_single_new.pos_endCondIDVal;

                        uv.endCond = EnumUnitType.eUnit_Invld;
                        uv.endCondValue = 0;
                    }
                    break;
                // Operator column: stores the chosen operator from listStopOpr and marks it as
                // set; listStopOpr must follow the combo order.
                case 6:
                    int nOpr = cbxStopOpr.SelectedIndex;
                    uv.bitMap |= bts_single_new.pos_endCondOp;
                    uv.endCondOp = listStopOpr[nOpr];
                    break;
                // Jump target column. A combo index of 1 or more picks a predefined action from
                // listJumpTo; index 0 or no selection means the text is read as a step number.
                case 9:
                    // jump to
                    if (cbxJumpTo.SelectedIndex >= 1)
                    {
                        int nJumpTo = cbxJumpTo.SelectedIndex;
                        uv.bitMap |= bts_single_new.pos_jumpStepNo;
                        uv.dwJumpType = listJumpTo[nJumpTo];
                    }
                    else
                    {
                        // Empty text falls back to jumping to the next step; only numeric text
                        // sets ENUM_COND_ACT_JUMP.
                        string szTmp = "";
                        szTmp = cbxJumpTo.Text;
                        if (!szTmp.Equals(""))
                        {
                            uint tmpJmpId = 0;
                            if (Misc.IsNumber(szTmp))
                            {
                                tmpJmpId = Convert.ToUInt32(szTmp);

                                uv.bitMap |= bts_single_new.pos_jumpStepNo;
                                uv.dwJumpType = TagCondActType.ENUM_COND_ACT_JUMP;
                                // A target above the last step ID (from the last row of m_dataAdv)
                                // or equal to the row's own step is rejected with a message. The
                                // search from line + 1 takes the first row with a larger step ID.
                                // Example: step IDs 1,2,2,3, step 2 edited, 7 typed: 7 > 3, so the
                                // jump becomes 3 and strValue shows 3. On the last step no such
                                // row exists, and dwJumpNo and strValue stay unchanged.
                                if ((long)tmpJmpId > m_dataAdv[m_dataAdv.Count - 1].dwStepID || (long)tmpJmpId == uv.dwStepID)
                                {
                                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_JumpStepNoErr));

                                    for (int i = line + 1; i < m_dataAdv.Count; i++)
                                    {
                                        if (m_dataAdv[line].dwStepID < m_dataAdv[i].dwStepID)
                                        {
                                            uv.dwJumpNo = (uint)m_dataAdv[i].dwStepID;
                                            strValue = ((uint)m_dataAdv[i].dwStepID).ToString();
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A number within the step IDs that differs from the row's own
                                    // step is taken as typed.
                                    uv.dwJumpNo = tmpJmpId;
                                }
                            }
                            else
                            {
                                // Text that is not a number is treated like empty text: jump to
                                // the next step.
                                uv.bitMap |= bts_single_new.pos_jumpStepNo;
                                uv.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
                            }
                        }
                        else
                        {
                            uv.bitMap |= bts_single_new.pos_jumpStepNo;
                            uv.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
                        }
                    }
                    break;
            }

            // The edited entry is written at m_currRow although it was read at line, so the two
            // indexes must refer to the same row.
            m_dataAdv[m_currRow] = uv;

            // The final uv goes to GetStepInfoTFromListItem together with stepInfo by reference
            // after every column edit, including the step-type reset above.
            GetStepInfoTFromListItem(ref stepInfo, uv);

            // After a type change the step's main line is found again by step ID and handed to
            // setStepTPos through m_currMainRow.
            if (boNewStep)
            {
                int nStepID = -1;
                int nStepLineNo = -1;
                nStepID = m_dataAdv[m_currRow].dwStepID;
                nStepLineNo = SearchStepLineNo(nStepID);
                m_currMainRow = nStepLineNo;
                setStepTPos(m_currMainRow);
            }
        }


        //set  instance subitem  value 
        public void setTSubItemDftValue()
        {
            // Rebuilds m_dataAdv with one entry per m_stepTCfg row, each built from new
            // ITEM_VALUE_SINGLE(0) and filled by SetStepInfoTToListItem, so both lists share
            // indexes. An empty m_stepTCfg leaves m_dataAdv empty and m_nRowCnt at 0.
            m_dataAdv.Clear();
            for (int k = 0; k < m_stepTCfg.Count; k++)
            {
                ITEM_VALUE_SINGLE uv = new ITEM_VALUE_SINGLE(0);
                SetStepInfoTToListItem(ref uv, m_stepTCfg[k]);
                m_dataAdv.Add(uv);
            }

            // The row counter restarts at the number of rebuilt rows; saveTComboxCfgData adjusts
            // it from here.
            m_nRowCnt = m_stepTCfg.Count;
        }

        
        /// <summary>
        /// Expands the macro tokens of a data-file path template with values from mTestInfo and the
        /// current barcode. Tokens are handled one after another, each present token is replaced
        /// wherever it occurs, and text fields that come out empty get a fixed fallback word. The
        /// expanded path is returned.
        /// </summary>
        private string GetRealNDAPathByTestInfo(string strMacroPath, TestInfo mTestInfo)
        {
            // The creator name is decoded from a byte buffer with the system default code page;
            // NUL padding is removed, and 'User' is used when nothing is left.
            if (strMacroPath.IndexOf(eCnst_strMacroUser) > 0)
            {
                string strTmp = System.Text.Encoding.Default.GetString(mTestInfo.szCreator);
                strTmp = strTmp.Trim();
                strTmp = strTmp.Replace("\0","");
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroUser, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroUser, "User");
                }
            }
            // File name, batch, model and test name also get path cleanup: tabs are removed and *
            // ? / CR LF < > | : become '#'. Example: 'A/B:1' becomes 'A#B#1'.
            if (strMacroPath.IndexOf(eCnst_strMacroStepFileName) > 0)
            {
                string strTmp = System.Text.Encoding.Default.GetString(mTestInfo.szFileName);
                strTmp = strTmp.Trim();
                strTmp = strTmp.Replace("\0", "");
                strTmp = strTmp.Replace("\t", "");
                strTmp = strTmp.Replace("*", "#");
                strTmp = strTmp.Replace("?", "#");
                strTmp = strTmp.Replace("/", "#");
                strTmp = strTmp.Replace("\r", "#");
                strTmp = strTmp.Replace("\n", "#");
                strTmp = strTmp.Replace("<", "#");
                strTmp = strTmp.Replace(">", "#");
                strTmp = strTmp.Replace("|", "#");
                strTmp = strTmp.Replace(":", "#");
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroStepFileName, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroStepFileName, "StepName");
                }
            }
            // Batch gets the same cleanup as the file name, with 'Batch' as fallback.
            if (strMacroPath.IndexOf(eCnst_strMacroBatch) > 0)
            {
                string strTmp = System.Text.Encoding.Default.GetString(mTestInfo.szBatch);
                strTmp = strTmp.Trim();
                strTmp = strTmp.Replace("\0", "");
                strTmp = strTmp.Replace("\t", "");
                strTmp = strTmp.Replace("*", "#");
                strTmp = strTmp.Replace("?", "#");
                strTmp = strTmp.Replace("/", "#");
                strTmp = strTmp.Replace("\r", "#");
                strTmp = strTmp.Replace("\n", "#");
                strTmp = strTmp.Replace("<", "#");
                strTmp = strTmp.Replace(">", "#");
                strTmp = strTmp.Replace("|", "#");
                strTmp = strTmp.Replace(":", "#");
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroBatch, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroBatch, "Batch");
                }
            }
            // Battery model gets the same cleanup, with 'Model' as fallback.
            if (strMacroPath.IndexOf(eCnst_strMacroModel) > 0)
            {
                string strTmp = System.Text.Encoding.Default.GetString(mTestInfo.szBatteryModel);
                strTmp = strTmp.Trim();
                strTmp = strTmp.Replace("\0", "");
                strTmp = strTmp.Replace("\t", "");
                strTmp = strTmp.Replace("*", "#");
                strTmp = strTmp.Replace("?", "#");
                strTmp = strTmp.Replace("/", "#");
                strTmp = strTmp.Replace("\r", "#");
                strTmp = strTmp.Replace("\n", "#");
                strTmp = strTmp.Replace("<", "#");
                strTmp = strTmp.Replace(">", "#");
                strTmp = strTmp.Replace("|", "#");
                strTmp = strTmp.Replace(":", "#");
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroModel, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroModel, "Model");
                }
            }
            // The barcode is decoded as ASCII from m_barcode; with no barcode object it counts as
            // empty and 'Barcode' is used.
            if (strMacroPath.IndexOf(eCnst_strMacroBarcode) > 0)
            {
                string strTmp = m_barcode != null ? new ASCIIEncoding().GetString(m_barcode.m_vcbtBarcode) : "";
                strTmp = strTmp.Trim();
                strTmp = strTmp.Replace("\0", "");
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroBarcode, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroBarcode, "Barcode");
                }
            }
            // The tray barcode token is replaced by the fixed word 'TaryBarcode'; no tray value is
            // read.
            if (strMacroPath.IndexOf(eCnst_strMacroTaryBarcode) > 0)
            {
                strMacroPath = strMacroPath.Replace(eCnst_strMacroTaryBarcode, "TaryBarcode");
            }
            // Device and unit IDs are written as plain decimal numbers.
            if (strMacroPath.IndexOf(eCnst_strMacroDevID) > 0)
            {
                string strTmp = mTestInfo.m_dwDevId.ToString();
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroDevID, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroDevID, "DevId");
                }
            }
            if (strMacroPath.IndexOf(eCnst_strMacroUnitID) > 0)
            {
                string strTmp = mTestInfo.m_btUnitID.ToString();
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroUnitID, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroUnitID, "UnitId");
                }
            }
            // Channel ID is zero-padded to two digits: 3 becomes '03', 12 stays '12'.
            if (strMacroPath.IndexOf(eCnst_strMacroChl) > 0)
            {
                string strTmp = string.Format("{0:d2}", mTestInfo.m_btPhyChlID);
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroChl, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroChl, "Chl");
                }
            }
            if (strMacroPath.IndexOf(eCnst_strMacroTestId) > 0)
            {
                string strTmp = mTestInfo.dwTestID.ToString();
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroTestId, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroTestId, "TestId");
                }
            }
            // The description token takes the test name from szStepName with the same cleanup,
            // with 'TestName' as fallback.
            if (strMacroPath.IndexOf(eCnst_strMacroDesc) > 0)
            {
                string strTmp = System.Text.Encoding.Default.GetString(mTestInfo.szStepName);
                strTmp = strTmp.Trim();
                strTmp = strTmp.Replace("\0", "");
                strTmp = strTmp.Replace("\t", "");
                strTmp = strTmp.Replace("*", "#");
                strTmp = strTmp.Replace("?", "#");
                strTmp = strTmp.Replace("/", "#");
                strTmp = strTmp.Replace("\r", "#");
                strTmp = strTmp.Replace("\n", "#");
                strTmp = strTmp.Replace("<", "#");
                strTmp = strTmp.Replace(">", "#");
                strTmp = strTmp.Replace("|", "#");
                strTmp = strTmp.Replace(":", "#");
                if (strTmp != "")
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroDesc, strTmp);
                }
                else
                {
                    strMacroPath = strMacroPath.Replace(eCnst_strMacroDesc, "TestName");
                }
            }
            // Date and time tokens both come from the test start time u64TestBgnTime, formatted by
            // the Misc helpers.
            if (strMacroPath.IndexOf(eCnst_strMacroDate) > 0)
            {
                string strTmp = Misc.UInt64MicroSecondsToStrMacorDate(mTestInfo.u64TestBgnTime);
                strMacroPath = strMacroPath.Replace(eCnst_strMacroDate, strTmp);
            }
            if (strMacroPath.IndexOf(eCnst_strMacroTime) > 0)
            {
                string strTmp = Misc.UInt64MicroSecondsToStrMacorTime(mTestInfo.u64TestBgnTime);
                strMacroPath = strMacroPath.Replace(eCnst_strMacroTime, strTmp);
            }
            // Both Nuid values are written as 8-digit uppercase hexadecimal, for example 255 as
            // '000000FF'.
            if (strMacroPath.IndexOf(eCnst_strMacroMidNuid) > 0)
            {
                string strTmp = mTestInfo.m_dwMidNuid.ToString("X8");
                strMacroPath = strMacroPath.Replace(eCnst_strMacroMidNuid, strTmp);
            }
            if (strMacroPath.IndexOf(eCnst_strMacroUNitNuid) > 0)
            {
                string strTmp = mTestInfo.m_dwUnitNuid.ToString("X8");
                strMacroPath = strMacroPath.Replace(eCnst_strMacroUNitNuid, strTmp);
            }

            return strMacroPath;
        }

        /// <summary>
        /// Shows the barcode and the current test's settings in the dialog. The barcode is shown
        /// even when m_testInfo is null; all other fields need m_testInfo.
        /// </summary>
        private void SetTestInfoToGUI()
        {
            if (m_barcode != null)
            {
                string strBarcode = new ASCIIEncoding().GetString(m_barcode.m_vcbtBarcode);
                textBoxBarcode.Text = strBarcode;
            }

            if (m_testInfo == null)
            {
                return;
            }
            // The path box shows the template strNDAPath with its tokens already expanded.
            string strRealNDAPath = GetRealNDAPathByTestInfo(strNDAPath, m_testInfo);
            itxtNDAPath.Text = strRealNDAPath;

            // These boxes show the decoded buffers as they are, without the trimming and character
            // replacement used for the path.
            itxtBatteryModel.Text = System.Text.Encoding.Default.GetString(m_testInfo.szBatteryModel);
            itxtBatteryBatch.Text = System.Text.Encoding.Default.GetString(m_testInfo.szBatch);
            itxtTestName.Text = System.Text.Encoding.Default.GetString(m_testInfo.szStepName);
            itxtFileName.Text = System.Text.Encoding.Default.GetString(m_testInfo.szFileName);
            // tunitVal holds the units chosen in the main form; CapUnit or VolUnit of 0 or less
            // means no unit is chosen, and the default conversion is kept.
            ChlParamUnitVal tunitVal = mainForm.m_ParamUnit;

            string strNum = "";
            string szFormat = "0.000";
            // fSpecCap is divided by 3600 first; the AH unit then divides by 1000, and WH
            // multiplies by 3600 again, undoing the first division. Example: fSpecCap 7200000
            // gives 2000, and with AH 2, shown as '2.000'.
            float f = (float)m_testInfo.fSpecCap * 1.0f / 3600;
            if (tunitVal.CapUnit > 0)
            {
                if ((int)EnumUnitType.eUnit_AH == tunitVal.CapUnit)
                {
                    f = f / 1000f;
                }
                else if ((int)EnumUnitType.eUnit_WH == tunitVal.CapUnit)
                {
                    f *= 3600;
                }
            }

            // Larger numbers get fewer decimals: below 10 three places, below 999 two, otherwise
            // one.
            if (f < 10)
            {
                szFormat = "0.000";
            }
            else if (f < 999)
            {
                szFormat = "0.00";
                Misc.TrimFloatStrToSignificant(2, ref strNum);
            }
            else
            {
                szFormat = "0.0";
            }
            // The inner Format builds a pattern such as '{0:0.00}', which the outer one applies to
            // f; 123.456 gives '123.46'.
            strNum = string.Format(string.Format("{{0:{0}}}", szFormat), f);
            itxtNominalCapacity.Text = strNum;
            itxtActiveMaterial.Text = m_testInfo.fMaterialQuality.ToString();
            string strTmp = "";
            // The converted voltage string is shortened by TrimFloatStr before it is shown.
            if (tunitVal.VolUnit > 0)
            {
                strTmp = Misc.ChangeToString(fChgMaxVolt, (EnumUnitType)tunitVal.VolUnit);
            }
            else
            {
                strTmp = Misc.ChangeToString(fChgMaxVolt, EnumUnitType.eUnit_Volt);
            }
            strTmp = Misc.TrimFloatStr(ref strTmp);
            itxtMaxChgVolt.Text = strTmp;

            // set start step line id
            if (m_testInfo.dwStartFirstStepID > 0)
            {
                // A positive start step ID is shown and becomes mainForm.m_nResetStepCurrID; with
                // 0 the reset ID falls back to 1 and the text box keeps its previous text.
                itxtStartStepIdx.Text = m_testInfo.dwStartFirstStepID.ToString();
                mainForm.m_nResetStepCurrID = (int)m_testInfo.dwStartFirstStepID;
            }
            else
            {
                mainForm.m_nResetStepCurrID = 1;
            }

            // Any non-zero upload value ticks the upload box.
            if (m_testInfo.m_btUploadServer > 0)
            {
                cBoxUpload.Checked = true;
            }
            else
            {
                cBoxUpload.Checked = false;
            }
        }

        // update start step to dialog
        public int SetNewStartID(int nStepID)
        {
            // The requested ID goes through SortNewStepID first; the adjusted value is what the
            // text box shows and what the caller gets back.
            nStepID = SortNewStepID(nStepID);

            itxtStartStepIdx.Text = nStepID.ToString();

            return nStepID;
        }
    }
}
