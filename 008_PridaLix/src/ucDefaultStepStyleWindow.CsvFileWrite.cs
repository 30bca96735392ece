/*
 * Exports a battery test program in two forms: a CSV file a person can read, and a binary job
 * file. The CSV writer emits a test header, one row per step with its first stop condition,
 * protection and recovery limits, and extra rows for the remaining stop conditions. After the
 * steps it lists custom variables and functions. The binary path writes a fixed header and the
 * length-patched encoded TestInfo, then appends the step data encoded by WriteTempMidCodeData, and
 * deletes the file when either part fails. Helper methods compute a CRC over the recorded variable
 * IDs, and prepare and size-check the data sent to shared memory.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        #region csv

        /// <summary>
        /// Creates or truncates strStepFilePath and writes the whole CSV through WriteStreamString,
        /// one logical line per call. Numbers go through Misc converters, and IDs are turned into
        /// names with getParamNameByID. The output follows a 20-column header. Each step row fills
        /// every column. Rows for later stop conditions fill only the step and condition columns.
        /// </summary>
        private bool WriteCSVFile(String strStepFilePath, StepInfoTS m_StepInfos, TestInfo m_TestInfo)
        {
            // Nothing sets result to false, so the method returns true whenever it reaches the
            // end. File or encoding failures surface as exceptions instead.
            bool result = true;

            //Open the file
            //创建StreamWriter来写入文本文件
            using (FileStream fs = new FileStream(strStepFilePath, FileMode.Create, FileAccess.Write))
            using (StreamWriter sw = new StreamWriter(fs))
            {
                String strData = "";
                String szTemp = "";
                String strField = "";
                float temp = 0;



                // Each header line ends in an explicit "\r\n", and WriteLine adds another, so a
                // blank line follows each of the two info lines.
                strData = "Test Name,";
                // The name, model and batch are fixed byte arrays, decoded with the default
                // encoding. Trim is called without keeping its result, so the text is written as
                // decoded.
                szTemp = System.Text.Encoding.Default.GetString(m_TestInfo.szStepName);
                szTemp.Trim();
                strData += szTemp;
                strData += "\r\n";
                WriteStreamString(sw, strData);

                strData = "Model,";
                szTemp = System.Text.Encoding.Default.GetString(m_TestInfo.szBatteryModel);
                szTemp.Trim();
                strData += szTemp;
                strData += ",Batch,";
                szTemp = System.Text.Encoding.Default.GetString(m_TestInfo.szBatch);
                szTemp.Trim();
                strData += szTemp;
                strData += ",Rated Capacity,";
                // The stored capacity is divided by 3600 and printed with three decimals. For
                // example, 7200000 becomes 2000 and is printed as "2000.000".
                temp = (float)m_TestInfo.fSpecCap / 3600f;
                // The doubled braces escape themselves, so strField becomes the format string
                // "{0:0.000}", which the next line applies to temp.
                strField = string.Format("{{0:{0}}}", "0.000");
                strData += string.Format(strField, temp);
                strData += "\r\n";
                WriteStreamString(sw, strData);
                // title
                strData = "Step ID,Step Name,Step Parameter,Value,Expression,Operator,Value,DelayTime(ms),Action,AddAction,StepInit,PrtVoltUpper(V),PrtVoltLower(V),";
                strData += "PrtCurrUpper(mA),PrtCurrLower(mA),PrtCapUpper(mAh),PrtEngUpper(mWh),RcrTime(S),RcrVolt(V),RcrCurr(mA)";
                WriteStreamString(sw, strData);

                // This becomes "{0:0.00000}", so every literal control value is printed with five
                // decimals. For example, 0.5 is printed as "0.50000".
                String strValueFormat = string.Format("{{0:{0}}}", "0.00000");
                //Step
                for (int i = 0; i < m_StepInfos.m_vcStep.Count(); i++)  // for step
                {
                    // Steps are written in list order, and the loop is left at the first stop
                    // step, so any steps after it never reach the file.
                    StepInfoT step = m_StepInfos.m_vcStep[i];
                    //StepId  
                    strData = "\r\n";
                    // The row string already starts with a line break, so every step row is
                    // written after a blank line. The step ID and the step type's display name
                    // fill the first two columns.
                    strData += step.dwStepID.ToString() + "," + Misc.EnumStepTypeToStr(step.btStepType);
                    // For every step type, the switch fills the Step Parameter and Value columns
                    // and ends with a comma, so the stop-condition columns always start at the
                    // fifth column. Types with no control value get two empty cells from the
                    // default case.
                    switch (step.btStepType)
                    {
                        case EnumStepType.stChgCurr:
                        case EnumStepType.stDChgCurr:
                        case EnumStepType.stChgCurrVolt:
                        case EnumStepType.stDChgCurrVolt:
                            // Static rate is checked before dynamic rate, so a step with both bits
                            // enabled is labelled RateStatic. A step with neither bit is labelled
                            // as a current in mA.
                            if (step.IsEnableCtrlPrmBit((int)EnumCtrlPrmIdx.eCtrlPrm_StepRateStaticEnable))
                            {
                                strData += ",RateStatic(C),";
                            }
                            else if (step.IsEnableCtrlPrmBit((int)EnumCtrlPrmIdx.eCtrlPrm_StepRateDynamicEnable))
                            {
                                strData += ",RateDynamic(C),";
                            }
                            else
                            {
                                strData += ",Current(mA),";
                            }

                            // When the control value is bound to a parameter, the Value cell holds
                            // that parameter's name instead of a number.
                            if (step.boCtlParamValType)
                            {
                                strData += getParamNameByID(step.dwCtlParam) + ",";
                            }
                            else
                            {
                                strData += string.Format(strValueFormat,step.dCtlParamValue) + ",";
                            }
                            break;
                        case EnumStepType.stChgVolt:
                        case EnumStepType.stDChgVolt:
                            strData += ",Voltage(V),";
                            if (step.boCtlParamValType)
                            {
                                strData += getParamNameByID(step.dwCtlParam) + ",";
                            }
                            else
                            {
                                strData += string.Format(strValueFormat, step.dCtlParamValue) + ",";
                            }
                            break;
                        case EnumStepType.stDChgRes:
                        case EnumStepType.stChgRes:
                            strData += ",IR(mΩ),";
                            if (step.boCtlParamValType)
                            {
                                strData += getParamNameByID(step.dwCtlParam) + ",";
                            }
                            else
                            {
                                strData += string.Format(strValueFormat, step.dCtlParamValue) + ",";
                            }
                            break;
                        case EnumStepType.stCycle:
                            strData += ",Start step,";
                            // A cycle step's control value is cast to int, which drops the
                            // fraction. For example, 3.9 is written as 3, as the start step
                            // number.
                            int data = (int)step.dCtlParamValue;
                            strData += data.ToString() + ",";
                            break;
                        case EnumStepType.stDChgPower:
                        case EnumStepType.stChgPower:
                        case EnumStepType.stChgPowerVolt:
                        case EnumStepType.stDChgPowerVolt:
                            strData += ",Power(mW),";
                            if (step.boCtlParamValType)
                            {
                                strData += getParamNameByID(step.dwCtlParam) + ",";
                            }
                            else
                            {
                                strData += string.Format(strValueFormat, step.dCtlParamValue) + ",";
                            }
                            break;
                        default:
                            strData += ",,,";
                            break;
                    }
                    // A stop step gets only its ID, name and two empty cells. Its row is written
                    // at once, and the break leaves the step loop.
                    if (step.btStepType == EnumStepType.stStop)
                    {
                        WriteStreamString(sw, strData);
                        break;
                    }


                    //Stop1 unit to string
                    strField = "";
                    // The loop visits every condition, but only index 0 does any work. The
                    // conditions from index 1 on are written by the second loop below.
                    for (int k = 0; k < step.m_vcStopParamS.m_vcStopCondParam.Count(); k++)
                    {

                        if (k <= 0)
                        {
                            // A missing or disabled first condition still gets six empty cells,
                            // one for each column from Expression to AddAction, so the StepInit
                            // and limit columns stay aligned. If the step has no conditions at
                            // all, none of these cells are written.
                            if (step.m_vcStopParamS.m_vcStopCondParam[k] != null && step.IsEnableStopCondPrmBit(k))
                            {
                                uint unit = step.m_vcStopParamS.m_vcStopCondParam[k].endCond;
                                // The Expression cell is the parameter name for "other" units, the
                                // bare unit name for time, and the unit name plus its tag for
                                // every other unit.
                                if ((uint)(EnumUnitType.eUnit_Other) == unit)
                                {
                                    strData += getParamNameByID(step.m_vcStopParamS.m_vcStopCondParam[k].endCondOtherID) + ",";
                                }
                                else if ((uint)(EnumUnitType.eUnit_Time) == unit)//time 
                                {
                                    strField = Misc.EnumUnitTypeToStr((EnumUnitType)unit);
                                    strData += strField + ",";

                                }
                                else
                                {
                                    strField = Misc.EnumUnitTypeToStr((EnumUnitType)unit) + Misc.UnitStrWithTag((EnumUnitType)unit);
                                    strData += strField + ",";
                                }
                                strData += Misc.EnumCndStepOpToStr(step.m_vcStopParamS.m_vcStopCondParam[k].endCondOp) + ",";
                                // A literal end value is formatted by unit. Time uses the
                                // hours-minutes-seconds-milliseconds form, and other units are
                                // converted and then passed through TrimFloatStr. A
                                // parameter-bound value is written as the parameter's name.
                                if (step.m_vcStopParamS.m_vcStopCondParam[k].m_bEndCondValueType == false)
                                {
                                    if ((uint)(EnumUnitType.eUnit_Time) == unit)//time 
                                    {
                                        strField = Misc.ChangeToString(step.m_vcStopParamS.m_vcStopCondParam[k].endCondValue, EnumUnitType.eUnit_Time_HMSMillS);
                                    }
                                    else
                                    {
                                        strField = Misc.ChangeToString(step.m_vcStopParamS.m_vcStopCondParam[k].endCondValue, (EnumUnitType)unit);
                                        strField = Misc.TrimFloatStr(ref strField);
                                    }
                                    strData += strField + ",";
                                }
                                else
                                {
                                    strData += getParamNameByID(step.m_vcStopParamS.m_vcStopCondParam[k].endCondValID) + ",";
                                }

                                // Cycle steps leave the DelayTime cell empty. Other steps write
                                // nDelayTime as it is stored.
                                if (step.btStepType == EnumStepType.stCycle)
                                {
                                    strField = "";
                                }
                                else
                                {
                                    strField = string.Format("{0}", step.m_vcStopParamS.m_vcStopCondParam[k].nDelayTime);
                                }


                                strData += strField + ",";
                                // For a jump action, the Action cell holds the target step number.
                                // For any other action, it holds the action's display name.
                                if (step.m_vcStopParamS.m_vcStopCondParam[k].dwJumpType == TagCondActType.ENUM_COND_ACT_JUMP)
                                {
                                    strField = string.Format("{0}", step.m_vcStopParamS.m_vcStopCondParam[k].dwJumpNo);
                                    strData += strField + ",";
                                }
                                else
                                {
                                    strField = Misc.EnumCndStepJumpTypeToStr(step.m_vcStopParamS.m_vcStopCondParam[k].dwJumpType);
                                    strData += strField + ",";
                                }

                                // AddAction shows the called parameter's name. Otherwise it shows
                                // the combined SetSMB text, and it is left empty when neither flag
                                // is set.
                                if (step.m_vcStopParamS.m_vcStopCondParam[k].m_bCallPrm)
                                {
                                    strData += getParamNameByID(step.m_vcStopParamS.m_vcStopCondParam[k].dwCallPrm) + ",";
                                }
                                else if (step.m_vcStopParamS.m_vcStopCondParam[k].m_bSetSMB)
                                {
                                    strField = "";
                                    // The SetSMB index is checked against the main form's list
                                    // before use. An index outside the list leaves the cell empty
                                    // instead of throwing.
                                    if (mainForm.m_SetSMBsts.m_vcSetSMBStS.Count > step.m_vcStopParamS.m_vcStopCondParam[k].dwSetSMBID)
                                    {
                                        SetSMBSt smbpe = mainForm.m_SetSMBsts.m_vcSetSMBStS[(int)step.m_vcStopParamS.m_vcStopCondParam[k].dwSetSMBID];
                                        strField = getCombineSetSMB(smbpe);
                                    }
                                    strData += strField + ",";
                                }
                                else
                                {
                                    strData += ",";
                                }
                            }
                            else
                            {
                                strData += ",,,,,,";
                            }

                        }
                    }

                    // StepInit is filled only when the flag is set and the ID is above zero. An ID
                    // of 0 gives an empty cell even when the flag is set.
                    if (step.boInitStep && step.dwInitStepID > 0)//作为OR stop条件时候启动的步次
                    {
                        strData += getParamNameByID(step.dwInitStepID) + ",";
                    }
                    else
                    {
                        strData += ",";
                    }

                    // Each protection and recovery cell follows the same rule. It is written only
                    // when the value is a literal (its type flag is false) and differs from the
                    // fDefaultValue sentinel. Otherwise the cell is left empty, and the cells keep
                    // their header order.
                    if ((step.boPrtVoltUpperType == false) && (step.dPrtVoltUpperValue != fDefaultValue))
                    {
                        strField = Misc.ChangeToString(step.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt);
                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boPrtVoltLowerType == false) && (step.dPrtVoltLowerValue != fDefaultValue))
                    {
                        strField = Misc.ChangeToString(step.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boPrtCurrUpperType == false) && (step.dPrtCurrUpperValue != fDefaultValue))
                    {
                        strField = Misc.ChangeToString(step.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boPrtCurrLowerType == false) && (step.dPrtCurrLowerValue != fDefaultValue))
                    {
                        strField = Misc.ChangeToString(step.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boPrtCapUpperType == false) && (step.dPrtCapUpperValue != fDefaultValue))
                    {
                        // The capacity limit is divided by 3600 and formatted with "{0:0.000}"
                        // before trimming. For example, 1800000 becomes 500, which is formatted as
                        // "500.000".
                        temp = (float)step.dPrtCapUpperValue / 3600f;

                        strField = string.Format(string.Format("{{0:{0}}}", "0.000"), temp);



                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boPrtEngUpperType == false) && (step.dPrtEngUpperValue != fDefaultValue))
                    {
                        // The energy limit gets the same divide-by-3600 and three-decimal
                        // treatment as the capacity limit.
                        temp = (float)step.dPrtEngUpperValue / 3600f;

                        strField = string.Format(string.Format("{{0:{0}}}", "0.000"), temp);

                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boRcrTimeType == false) && (step.dRcrTimeValue != fDefaultValue))
                    {
                        // The recovery time is scaled by 0.000001 and uses the current culture's
                        // default double format. For example, 5000000 becomes 5.
                        strField = (step.dRcrTimeValue * 0.000001).ToString();
                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boRcrVoltType == false) && (step.dRcrVoltValue != fDefaultValue))
                    {
                        strField = Misc.ChangeToString(step.dRcrVoltValue, EnumUnitType.eUnit_Volt);
                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    if ((step.boRcrCurrType == false) && (step.dRcrCurrValue != fDefaultValue))
                    {
                        strField = Misc.ChangeToString(step.dRcrCurrValue, EnumUnitType.eUnit_Curr);
                        strField = Misc.TrimFloatStr(ref strField);
                    }
                    else
                    {
                        strField = "";
                    }
                    strData += strField + ",";

                    // Writes the finished step row: the step, condition 0, StepInit, and the eight
                    // limit and recovery cells.
                    WriteStreamString(sw, strData);

                    int dwCtlVoltValue = 0;
                    bool eqFlag = false;
                    // Conditions from index 1 on become extra rows under the step row. These rows
                    // have no leading break and no StepInit or limit cells.
                    for (int k = 1; k < step.m_vcStopParamS.m_vcStopCondParam.Count(); k++)
                    {
                        strField = "";
                        strData = "";
                        // eqFlag marks whether the row for condition 1 already carries a secondary
                        // control value. Only such a row is kept when condition 1 itself is
                        // disabled.
                        eqFlag = true;

                        // The row for condition 1 also carries the step's secondary control value:
                        // the cycle count for cycle steps, or the voltage limit for
                        // current-voltage and power-voltage steps. Each case writes four cells, so
                        // the condition columns line up with the step row.
                        if (k == 1)
                        {
                            switch (step.btStepType)
                            {
                                case EnumStepType.stCycle:
                                    strField = ",,Cycle times,";
                                    // The cycle count is read from dCtlVoltValue and truncated to
                                    // an int. For example, 10.7 is written as 10.
                                    dwCtlVoltValue = (int)step.dCtlVoltValue;
                                    strField += dwCtlVoltValue.ToString();
                                    strData += strField + ",";
                                    break;

                                case EnumStepType.stChgCurrVolt:
                                case EnumStepType.stDChgCurrVolt:
                                case EnumStepType.stChgPowerVolt:
                                case EnumStepType.stDChgPowerVolt:
                                    strField = ",,Voltage(V),";
                                    strData += strField;
                                    if (step.boCtlVoltValType)
                                    {
                                        strData += getParamNameByID(step.dwCtlVolt) + ",";
                                    }
                                    else
                                    {
                                        strData += string.Format(strValueFormat, step.dCtlVoltValue) + ",";
                                    }

                                    break;
                                // Other step types only get four empty cells. eqFlag is cleared so
                                // that an empty row is not written when condition 1 is missing.
                                default:
                                    strField = ",,,,";
                                    strData += strField;
                                    eqFlag = false;
                                    break;
                            }
                            // When condition 1 is missing or disabled, the row is written only if
                            // it holds a cycle count or voltage. Either way, the loop moves on to
                            // condition 2.
                            if ((step.m_vcStopParamS.m_vcStopCondParam[k] == null) || (step.IsEnableStopCondPrmBit(k) == false))
                            {
                                if (eqFlag)
                                {
                                    WriteStreamString(sw, strData);
                                }
                                continue;
                            }
                        }


                        if (step.m_vcStopParamS.m_vcStopCondParam[k] != null && step.IsEnableStopCondPrmBit(k))
                        {
                            // The rows for condition 2 and later add their own four empty cells.
                            // For condition 1, the switch above has already added them.
                            if (k > 1)
                            {
                                strField = ",,,,";
                                strData += strField;
                            }
                            //Stop1 unit to string
                            uint unit = step.m_vcStopParamS.m_vcStopCondParam[k].endCond;
                            if ((uint)(EnumUnitType.eUnit_Other) == unit)
                            {
                                strData += getParamNameByID(step.m_vcStopParamS.m_vcStopCondParam[k].endCondOtherID) + ",";
                            }
                            else if ((uint)(EnumUnitType.eUnit_Time) == unit)//time 
                            {
                                strField = Misc.EnumUnitTypeToStr((EnumUnitType)unit);
                                strData += strField + ",";

                            }
                            else
                            {
                                strField = Misc.EnumUnitTypeToStr((EnumUnitType)unit) + Misc.UnitStrWithTag((EnumUnitType)unit);
                                strData += strField + ",";
                            }
                            strData += Misc.EnumCndStepOpToStr(step.m_vcStopParamS.m_vcStopCondParam[k].endCondOp) + ",";

                            if (step.m_vcStopParamS.m_vcStopCondParam[k].m_bEndCondValueType == false)
                            {
                                if ((uint)(EnumUnitType.eUnit_Time) == unit)//time 
                                {
                                    strField = Misc.ChangeToString(step.m_vcStopParamS.m_vcStopCondParam[k].endCondValue, EnumUnitType.eUnit_Time_HMSMillS);
                                }
                                else
                                {
                                    strField = Misc.ChangeToString(step.m_vcStopParamS.m_vcStopCondParam[k].endCondValue, (EnumUnitType)unit);
                                    strField = Misc.TrimFloatStr(ref strField);
                                }
                                strData += strField + ",";
                            }
                            else
                            {
                                strData += getParamNameByID(step.m_vcStopParamS.m_vcStopCondParam[k].endCondValID) + ",";
                            }

                            if (step.btStepType == EnumStepType.stCycle)
                            {
                                strField = "";
                            }
                            else
                            {
                                strField = string.Format("{0}", step.m_vcStopParamS.m_vcStopCondParam[k].nDelayTime);
                            }
                            strData += strField + ",";
                            if (step.m_vcStopParamS.m_vcStopCondParam[k].dwJumpType == TagCondActType.ENUM_COND_ACT_JUMP)
                            {
                                strField = string.Format("{0}", step.m_vcStopParamS.m_vcStopCondParam[k].dwJumpNo);
                                strData += strField + ",";
                            }
                            else
                            {
                                strField = Misc.EnumCndStepJumpTypeToStr(step.m_vcStopParamS.m_vcStopCondParam[k].dwJumpType);
                                strData += strField + ",";
                            }

                            if (step.m_vcStopParamS.m_vcStopCondParam[k].m_bCallPrm)
                            {
                                strData += getParamNameByID(step.m_vcStopParamS.m_vcStopCondParam[k].dwCallPrm) + ",";
                            }
                            else if (step.m_vcStopParamS.m_vcStopCondParam[k].m_bSetSMB)
                            {
                                strField = "";
                                if (mainForm.m_SetSMBsts.m_vcSetSMBStS.Count > step.m_vcStopParamS.m_vcStopCondParam[k].dwSetSMBID)
                                {

                                    SetSMBSt smbpe = mainForm.m_SetSMBsts.m_vcSetSMBStS[(int)step.m_vcStopParamS.m_vcStopCondParam[k].dwSetSMBID];
                                    strField = getCombineSetSMB(smbpe);
                                }
                                strData += strField + ",";
                            }
                            else
                            {
                                strData += ",";
                            }

                            // One row is written per enabled condition. Null or disabled
                            // conditions after index 1 produce no row at all.
                            WriteStreamString(sw, strData);

                        }
                    }

                }//step end

                // The leading break puts a blank line before the section title, and WriteLine ends
                // it.
                strData = "\r\nVar Expression\r\n";
                WriteStreamString(sw, strData);
                //变量
                for (int i = 0; i < m_StepInfos.m_ConstomVarS.m_vcConstomVar.Count(); i++)
                {
                    // Only entries whose source is a customer variable are listed here. Functions
                    // live in the same list and are picked out by the second pass below.
                    if (m_StepInfos.m_ConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                    {
                        strData = "";
                        // Names and expressions are char arrays that become strings as they are,
                        // including any padding characters they hold.
                        strData = new string(m_StepInfos.m_ConstomVarS.m_vcConstomVar[i].m_vcchName);
                        strData += " = " + new string(m_StepInfos.m_ConstomVarS.m_vcConstomVar[i].m_vcchExpStr);
                        // The suffix shows whether the variable is recalculated automatically or
                        // only when called.
                        if ((m_StepInfos.m_ConstomVarS.m_vcConstomVar[i].m_btUpdateTime == EnumVarUpdateTime.eVarUpdateTime_Auto))
                        {
                            strData += " (Calculate Realtime)";
                        }
                        else
                        {
                            strData += " (Calculate ByCall)";
                        }
                        // ASCII commas become full-width commas, so an expression stays in one CSV
                        // cell.
                        strData = strData.Replace(",", "，");
                        WriteStreamString(sw, strData);
                    }
                }
                strData = "\r\nFunction\r\n";
                WriteStreamString(sw, strData);
                //函数
                for (int i = 0; i < m_StepInfos.m_ConstomVarS.m_vcConstomVar.Count(); i++)
                {
                    // This pass writes customer functions as "name = { expression }", with the
                    // same full-width comma replacement.
                    if (m_StepInfos.m_ConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                    {
                        strData = "";
                        strData = new string(m_StepInfos.m_ConstomVarS.m_vcConstomVar[i].m_vcchName);
                        strData += " = { " + new string(m_StepInfos.m_ConstomVarS.m_vcConstomVar[i].m_vcchExpStr);
                        strData += " }";
                        strData = strData.Replace(",", "，");
                        WriteStreamString(sw, strData);
                    }
                }
                sw.Close();
            }

            return result;
        }

        /// <summary>
        /// The writer is flushed after every line, so the base stream's end always matches what has
        /// been written. The seek to the end then keeps each line appended after the previous ones.
        /// </summary>
        private void WriteStreamString(StreamWriter sw, string strData)
        {
            sw.BaseStream.Seek(0, SeekOrigin.End);
            sw.WriteLine(strData);
            sw.Flush();
        }


        #endregion

        /// <summary>
        /// Writes the binary job file. First comes the test-info header from WriteTestInfo, then
        /// the step data encoded into a buffer of nMaxStepBufLen bytes. The method returns false,
        /// and deletes the file, if either part fails.
        /// </summary>
        private bool WriteTToTempjob(String strStepFilePath, StepInfoTS m_StepInfos, TestInfo m_TestInfo)
        {
            byte[] pBuffer = new byte[nMaxStepBufLen];
            FileStream fileStreamT = new FileStream(strStepFilePath, FileMode.Create);
            BinaryWriter binStreamT = new BinaryWriter(fileStreamT, Encoding.UTF8);
            bool result = true;
            string strError = "";
            int nTmpLen = 0;

            if (!WriteTestInfo(m_TestInfo, binStreamT))
            {
                result = false;
            }
            else
            {
                // WriteTempMidCodeData fills pBuffer and returns the number of bytes used. Only
                // that many bytes are copied into the file.
                nTmpLen = WriteTempMidCodeData(ref pBuffer, ref m_StepInfos, m_testInfo, ref strError);

                // A length of zero means encoding failed. Nothing more is written, and the file is
                // deleted after it is closed.
                if (nTmpLen == 0)
                {
                    result = false;
                }
                else
                {
                    binStreamT.Write(pBuffer, 0, nTmpLen);
                }
            }
            // The writer and stream are closed before the delete below, which needs the file
            // handle released.
            binStreamT.Flush();
            binStreamT.Close();
            fileStreamT.Close();

            if (result == false)//不成功则删除该文件
            {
                File.Delete(strStepFilePath);
            }

            return result;

        }

        #region compute CRC
        //设置计算校验
        private void CalacDFCRC(ref StepInfoTS mStepInfos)
        {
            // The IDs are written into a zero-filled 1024-byte array. A MemoryStream over an
            // existing array cannot grow, so IDs beyond 1024 bytes make the write throw.
            byte[] bytes = new byte[1024];
            BinaryWriter bin = new BinaryWriter(new MemoryStream(bytes));
            // BinaryWriter stores each dwVarID in little-endian order, in list order, so
            // reordering the records changes the checksum.
            for (int i = 0; i < mStepInfos.m_RecordDataStS.m_vcRecordDataSt.Count; i++)
            {
                bin.Write(mStepInfos.m_RecordDataStS.m_vcRecordDataSt[i].dwVarID);
            }

            uint CRC32Value = 0;
            CRC32Cls mCrc32cls = new CRC32Cls();
            // The CRC covers all 1024 bytes, trailing zeros included. The result is stored in
            // dwDFCRC on the caller's StepInfoTS, which is passed by ref.
            CRC32Value = (uint)mCrc32cls.GetCRC32Str(bytes, 1024);
            mStepInfos.m_DBTestInfoExpand.dwDFCRC =  CRC32Value;
        }
        #endregion




        #region TestInfo

        /// <summary>
        /// Writes the job-file header and then the encoded test info. The encoded block's length is
        /// patched into the two bytes at offset 2 of that block. The writer is left positioned at
        /// the end, so later writes append. The method returns false when Encode reports zero
        /// bytes.
        /// </summary>
        private bool WriteTestInfo(TestInfo testInfo, BinaryWriter binStreamT)
        {
            bool result = true;
            string strError = "";
            int nTmpLen = 0;
            // The header is the structure ID and a major version of 100, both written as 4-byte
            // uints, followed by 128 zero bytes. That makes 136 bytes before the test info starts.
            uint dwID = (uint)NBTDefines.STEP_STRUCT_TYTE90;
            uint dwVerMajor = 100;
            byte[] bReservedData = new byte[128];



            //写入长度和预选位置             
            binStreamT.Write(dwID);
            binStreamT.Write(dwVerMajor);
            binStreamT.Write(bReservedData);

            // posTlen1 marks where the encoded test info begins, so the length field can be
            // located once the size is known.
            long posTlen1 = binStreamT.BaseStream.Position;
            nTmpLen = testInfo.Encode(binStreamT, ref strError);

            if (nTmpLen == 0)
            {
                result = false;
            }
            // posTlen2 is the end of the encoded block. The writer returns here after patching the
            // length.
            long posTlen2 = binStreamT.BaseStream.Position;


            //写入长度
            binStreamT.Seek((int)posTlen1 + 2, SeekOrigin.Begin);
            // The value Encode returns is written as a ushort, two bytes past the block start. For
            // example, a block starting at 136 with 300 bytes encoded gets 300 written at offset
            // 138, and the writer then seeks back to 436. Lengths above 65535 keep only their low
            // 16 bits, and a failed encode still writes 0 here.
            binStreamT.Write((ushort)nTmpLen);


            // Without this seek back to the end, the next write would overwrite the encoded test
            // info just after the length field.
            binStreamT.Seek((int)posTlen2, SeekOrigin.Begin);

            return result;

        }
        #endregion


        #region Share memory

        /// <summary>
        /// Prepares the step data and encodes it into pData for shared memory. It returns the byte
        /// count, or 0 when preparation fails or the result is larger than nMaxLen.
        /// </summary>
        private int WriteShareMemoryForMid(ref byte[] pData, int nMaxLen, ref StepInfoTS m_StepInfos, TestInfo testInfo, ref String strError)
        {
            int result = 0;

            //对一些数据进行处理
            if (!PreSpecialCodeData(ref m_StepInfos, m_testInfo, ref strError))
            {
                // If the special-data preparation step fails, nothing is encoded, and 0 tells the
                // caller to stop.
                return 0;
            }
            //写入共享内存
            result = WriteMidCodeData(ref pData, ref m_StepInfos, testInfo, ref strError);
            // The size is checked only after WriteMidCodeData has filled pData. An oversize result
            // shows a localized message and is reported as 0 rather than as a partial length.
            if (result > nMaxLen)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileTooLong));
                return 0;
            }
            return result;
        }
        #endregion
    }
}
