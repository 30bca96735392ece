/*
 * Handles the edits and navigation events of the step-style editor control. A set of Leave
 * handlers copies protection and Rcr values typed into text boxes onto the StepInfoT entry of the
 * selected step, converting each value or falling back to a default. Each Leave handler follows
 * the same path: it maps m_currRow through m_dataAdv's step ID and SearchStepLineNo to an index
 * into m_stepTCfg, then parses the trimmed text of its own box. A tab-change handler closes the
 * child window hosted for the previous tab and builds a new one from mainForm's current data,
 * tracking it in winLastForm and nLastTabIndex. Two selection helpers keep m_vcRowCtrl as an
 * ascending list of first rows of selected step blocks, and the tab handler clears that list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Resources;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Table;
using OfficeOpenXml.Style;
using PridaLix;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        #region StepCfgParamModify_Moudle
        //stop cond param change
        //结束条件中 保护截止温度（高）文本框失去焦点事件
        private void StopCondParam_PrtTempUpper_Leave(object sender, EventArgs e)
        {
            // Nothing is written before m_bInitStep is set or while no row is selected (m_currRow
            // below zero), so Leave events raised while the editor is still being filled are
            // ignored.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            // m_currRow must be a valid index into both the display rows in m_dataAdv and the step
            // list m_stepTCfg; if either list is shorter, the event is dropped without any change
            // or message.
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                // The row's step ID is turned into a line number that the code treats as
                // one-based. A result of 1 reads m_stepTCfg[0], and a result of 0 or less leaves
                // every step untouched.
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtTempUpper.Text.Trim();
                    // Text that is empty after trimming skips parsing and goes to the else branch,
                    // which resets the three fields to their defaults without raising
                    // m_bStepFileEdit.
                    if ("" != temp)
                    {
                        bool bMinus = Misc.IsMinusNumber(temp);
                        // m_bStepFileEdit is raised for any non-empty text, including text that is
                        // then rejected, so an invalid entry still marks the step file as changed.
                        m_bStepFileEdit = true;
                        // Only text that Misc.IsMinusNumber accepts is converted with the
                        // temperature unit; any other non-empty text stores fDefaultValue instead.
                        if (bMinus)
                        {
                            // The whole-number field is set to 0 and the type flag to false on
                            // every path, so the limit is held only in the double value field.
                            tStepInfo.dwPrtTemptureUpper = 0;
                            tStepInfo.boPrtTemptureUpperType = false;
                            tStepInfo.dPrtTemptureUpperValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Tempture);
                        }
                        else
                        {
                            tStepInfo.dwPrtTemptureUpper = 0;
                            tStepInfo.boPrtTemptureUpperType = false;
                            tStepInfo.dPrtTemptureUpperValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        tStepInfo.dwPrtTemptureUpper = 0;
                        tStepInfo.boPrtTemptureUpperType = false;
                        tStepInfo.dPrtTemptureUpperValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止温度（低）文本框失去焦点事件
        private void StopCondParam_PrtTempLower_Leave(object sender, EventArgs e)
        {
            // Same guard, lookup and branches as the upper temperature handler, reading
            // itxtBoxPrtTempLower and writing the lower temperature fields.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtTempLower.Text.Trim();
                    if ("" != temp)
                    {
                        // As with the upper limit, the text must pass Misc.IsMinusNumber to be
                        // converted; any other non-empty text gets fDefaultValue.
                        bool bMinus = Misc.IsMinusNumber(temp);
                        m_bStepFileEdit = true;
                        if (bMinus)
                        {
                            tStepInfo.dwPrtTemptureLower = 0;
                            tStepInfo.boPrtTemptureLowerType = false;
                            tStepInfo.dPrtTemptureLowerValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Tempture);
                        }
                        else
                        {
                            tStepInfo.dwPrtTemptureLower = 0;
                            tStepInfo.boPrtTemptureLowerType = false;
                            tStepInfo.dPrtTemptureLowerValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        // Empty text resets to defaults here too, and m_bStepFileEdit is left as
                        // it was.
                        tStepInfo.dwPrtTemptureLower = 0;
                        tStepInfo.boPrtTemptureLowerType = false;
                        tStepInfo.dPrtTemptureLowerValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止压差 文本框失去焦点事件
        private void StopCondParam_PrtVoltDiff_Leave(object sender, EventArgs e)
        {
            // Voltage-difference limit: same guard and lookup as the temperature handlers, but
            // validated with Misc.IsNumber and converted in the channel's voltage unit.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    // The unit settings are read from mainForm.m_ParamUnit on every Leave, before
                    // the text is parsed.
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtVoltDiff.Text.Trim();
                    if ("" != temp)
                    {
                        bool bNumber = Misc.IsNumber(temp);
                        m_bStepFileEdit = true;
                        if (bNumber)
                        {
                            tStepInfo.dwPrtVoltDiff = 0;
                            tStepInfo.boPrtVoltDiffType = false;
                            // A VolUnit above zero is cast to EnumUnitType through UInt32, so its
                            // numeric value must match an enum member. Zero or below falls back to
                            // eUnit_Volt.
                            if (tVal.VolUnit > 0)
                            {
                                tStepInfo.dPrtVoltDiffValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.VolUnit));
                            }
                            else
                            {
                                tStepInfo.dPrtVoltDiffValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Volt);
                            }
                        }
                        else
                        {
                            // Text that fails Misc.IsNumber is not reported to the user; the field
                            // takes fDefaultValue.
                            tStepInfo.dwPrtVoltDiff = 0;
                            tStepInfo.boPrtVoltDiffType = false;
                            tStepInfo.dPrtVoltDiffValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        // Empty text resets to fDefaultValue without marking the file as edited.
                        tStepInfo.dwPrtVoltDiff = 0;
                        tStepInfo.boPrtVoltDiffType = false;
                        tStepInfo.dPrtVoltDiffValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止电流差 文本框失去焦点事件
        private void StopCondParam_PrtCurrDiff_Leave(object sender, EventArgs e)
        {
            // Current-difference limit: same flow as the voltage-difference handler, but it uses
            // CurUnit for the unit and eUnit_Curr as the fallback.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtCurrDiff.Text.Trim();
                    if ("" != temp)
                    {
                        bool bNumber = Misc.IsNumber(temp);
                        m_bStepFileEdit = true;
                        if (bNumber)
                        {
                            tStepInfo.dwPrtCurrDiff = 0;
                            tStepInfo.boPrtCurrDiffType = false;
                            // A CurUnit above zero is cast through UInt32 to EnumUnitType;
                            // otherwise the text is converted with eUnit_Curr.
                            if (tVal.CurUnit > 0)
                            {
                                tStepInfo.dPrtCurrDiffValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.CurUnit));
                            }
                            else
                            {
                                tStepInfo.dPrtCurrDiffValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Curr);
                            }
                        }
                        else
                        {
                            tStepInfo.dwPrtCurrDiff = 0;
                            tStepInfo.boPrtCurrDiffType = false;
                            tStepInfo.dPrtCurrDiffValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        tStepInfo.dwPrtCurrDiff = 0;
                        tStepInfo.boPrtCurrDiffType = false;
                        tStepInfo.dPrtCurrDiffValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止电压 文本框失去焦点事件
        private void StopCondParam_PrtSingleVoltUpper_Leave(object sender, EventArgs e)
        {
            // Writes the dwPrtSingleVoltUpper, boPrtSingleVoltUpperType and
            // dPrtSingleVoltUpperValue fields from itxtBoxPrtSingleVoltUpper, with the same
            // branches as the voltage-difference handler.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtSingleVoltUpper.Text.Trim();
                    if ("" != temp)
                    {
                        bool bNumber = Misc.IsNumber(temp);
                        m_bStepFileEdit = true;
                        if (bNumber)
                        {
                            tStepInfo.dwPrtSingleVoltUpper = 0;
                            tStepInfo.boPrtSingleVoltUpperType = false;
                            // Same unit rule as the voltage-difference limit: a positive VolUnit
                            // is cast to EnumUnitType, otherwise eUnit_Volt is used.
                            if (tVal.VolUnit > 0)
                            {
                                tStepInfo.dPrtSingleVoltUpperValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.VolUnit));
                            }
                            else
                            {
                                tStepInfo.dPrtSingleVoltUpperValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Volt);
                            }
                        }
                        else
                        {
                            tStepInfo.dwPrtSingleVoltUpper = 0;
                            tStepInfo.boPrtSingleVoltUpperType = false;
                            tStepInfo.dPrtSingleVoltUpperValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        tStepInfo.dwPrtSingleVoltUpper = 0;
                        tStepInfo.boPrtSingleVoltUpperType = false;
                        tStepInfo.dPrtSingleVoltUpperValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止电压 文本框失去焦点事件
        private void StopCondParam_PrtSingleVoltLower_Leave(object sender, EventArgs e)
        {
            // Writes the PrtSingleVoltLower fields from itxtBoxPrtSingleVoltLower; validation,
            // unit choice and defaults match the upper handler.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtSingleVoltLower.Text.Trim();
                    if ("" != temp)
                    {
                        bool bNumber = Misc.IsNumber(temp);
                        m_bStepFileEdit = true;
                        if (bNumber)
                        {
                            tStepInfo.dwPrtSingleVoltLower = 0;
                            tStepInfo.boPrtSingleVoltLowerType = false;
                            // Unit choice: a positive VolUnit is cast, otherwise volts.
                            if (tVal.VolUnit > 0)
                            {
                                tStepInfo.dPrtSingleVoltLowerValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.VolUnit));
                            }
                            else
                            {
                                tStepInfo.dPrtSingleVoltLowerValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Volt);
                            }
                        }
                        else
                        {
                            tStepInfo.dwPrtSingleVoltLower = 0;
                            tStepInfo.boPrtSingleVoltLowerType = false;
                            tStepInfo.dPrtSingleVoltLowerValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        tStepInfo.dwPrtSingleVoltLower = 0;
                        tStepInfo.boPrtSingleVoltLowerType = false;
                        tStepInfo.dPrtSingleVoltLowerValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止电压 文本框失去焦点事件
        private void StopCondParam_PrtOpenVoltUpper_Leave(object sender, EventArgs e)
        {
            // Writes the PrtOpenVoltUpper fields from itxtBoxPrtOpenVoltUpper, with the same
            // IsNumber check and VolUnit rule.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtOpenVoltUpper.Text.Trim();
                    if ("" != temp)
                    {
                        bool bNumber = Misc.IsNumber(temp);
                        m_bStepFileEdit = true;
                        if (bNumber)
                        {
                            tStepInfo.dwPrtOpenVoltUpper = 0;
                            tStepInfo.boPrtOpenVoltUpperType = false;
                            if (tVal.VolUnit > 0)
                            {
                                tStepInfo.dPrtOpenVoltUpperValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.VolUnit));
                            }
                            else
                            {
                                tStepInfo.dPrtOpenVoltUpperValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Volt);
                            }
                        }
                        else
                        {
                            tStepInfo.dwPrtOpenVoltUpper = 0;
                            tStepInfo.boPrtOpenVoltUpperType = false;
                            tStepInfo.dPrtOpenVoltUpperValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        tStepInfo.dwPrtOpenVoltUpper = 0;
                        tStepInfo.boPrtOpenVoltUpperType = false;
                        tStepInfo.dPrtOpenVoltUpperValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止电压 文本框失去焦点事件
        private void StopCondParam_PrtOpenVoltLower_Leave(object sender, EventArgs e)
        {
            // Writes the PrtOpenVoltLower fields from itxtBoxPrtOpenVoltLower, with the same
            // IsNumber check and VolUnit rule.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtOpenVoltLower.Text.Trim();
                    if ("" != temp)
                    {
                        bool bNumber = Misc.IsNumber(temp);
                        m_bStepFileEdit = true;
                        if (bNumber)
                        {
                            tStepInfo.dwPrtOpenVoltLower = 0;
                            tStepInfo.boPrtOpenVoltLowerType = false;
                            if (tVal.VolUnit > 0)
                            {
                                tStepInfo.dPrtOpenVoltLowerValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.VolUnit));
                            }
                            else
                            {
                                tStepInfo.dPrtOpenVoltLowerValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Volt);
                            }
                        }
                        else
                        {
                            tStepInfo.dwPrtOpenVoltLower = 0;
                            tStepInfo.boPrtOpenVoltLowerType = false;
                            tStepInfo.dPrtOpenVoltLowerValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        tStepInfo.dwPrtOpenVoltLower = 0;
                        tStepInfo.boPrtOpenVoltLowerType = false;
                        tStepInfo.dPrtOpenVoltLowerValue = this.fDefaultValue;
                    }
                }
            }
        }
        //结束条件中 保护截止电压 文本框失去焦点事件
        private void StopCondParam_PrtVoltInspect_Leave(object sender, EventArgs e)
        {
            // Writes the PrtVoltInspect fields from itxtBoxPrtVoltInspect, with the same IsNumber
            // check and VolUnit rule.
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxPrtVoltInspect.Text.Trim();
                    if ("" != temp)
                    {
                        bool bNumber = Misc.IsNumber(temp);
                        m_bStepFileEdit = true;
                        if (bNumber)
                        {
                            tStepInfo.dwPrtVoltInspect = 0;
                            tStepInfo.boPrtVoltInspectType = false;
                            if (tVal.VolUnit > 0)
                            {
                                tStepInfo.dPrtVoltInspectValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.VolUnit));
                            }
                            else
                            {
                                tStepInfo.dPrtVoltInspectValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Volt);
                            }
                        }
                        else
                        {
                            tStepInfo.dwPrtVoltInspect = 0;
                            tStepInfo.boPrtVoltInspectType = false;
                            tStepInfo.dPrtVoltInspectValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        tStepInfo.dwPrtVoltInspect = 0;
                        tStepInfo.boPrtVoltInspectType = false;
                        tStepInfo.dPrtVoltInspectValue = this.fDefaultValue;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the Rcr time from itxtBoxRcrTime as a whole-number count in dRcrTimeValue. It
        /// falls back to 1000000 when the text is empty or invalid, when the conversion yields
        /// zero, or when the step is a pulse or cycle step.
        /// </summary>
        private void itxtBoxRcrTime_Leave(object sender, EventArgs e)
        {
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxRcrTime.Text.Trim();
                    // For pulse and cycle steps the Rcr fields are reset to defaults on every
                    // Leave, whatever the box holds, and m_bStepFileEdit is not raised.
                    if (tStepInfo.btStepType != EnumStepType.stPulse && tStepInfo.btStepType != EnumStepType.stCycle)
                    {
                        if ("" != temp)
                        {
                            bool bNumber = Misc.IsNumber(temp);
                            m_bStepFileEdit = true;
                            
                            if (bNumber)
                            {
                                tStepInfo.dwRcrTime = 0;
                                tStepInfo.boRcrTimeType = false;
                                // The converted value is multiplied by 1,000,000 and truncated by
                                // the ulong cast. For example, a conversion result of 0.25 stores
                                // 250000, while 0.0000004 gives 0.4, which truncates to 0.
                                tStepInfo.dRcrTimeValue = (ulong)(Misc.ChangeToValue(temp, EnumUnitType.eUnit_Time_MicrS) * 1000000.0);
                                // A stored 0 is not kept; it becomes the same 1000000 used by
                                // every fallback branch, so this handler never leaves
                                // dRcrTimeValue at zero.
                                if (tStepInfo.dRcrTimeValue == 0)
                                {
                                    tStepInfo.dRcrTimeValue = 1000000;
                                }
                            }
                            else
                            {
                                tStepInfo.dwRcrTime = 0;
                                tStepInfo.boRcrTimeType = false;
                                // Invalid text falls back to 1000000 here, not to fDefaultValue as
                                // in the voltage and current handlers.
                                tStepInfo.dRcrTimeValue = 1000000;
                            }
                        }
                        else
                        {
                            tStepInfo.dwRcrTime = 0;
                            tStepInfo.boRcrTimeType = false;
                            tStepInfo.dRcrTimeValue = 1000000;
                        }
                    }
                    else
                    {
                        tStepInfo.dwRcrTime = 0;
                        tStepInfo.boRcrTimeType = false;
                        tStepInfo.dRcrTimeValue = 1000000;
                    }
                }
            }
        }
        /// <summary>
        /// Rcr voltage: the same pulse/cycle gate as the Rcr time handler, combined with the
        /// VolUnit rule of the protection handlers and fDefaultValue as the fallback.
        /// </summary>
        private void itxtBoxRcrVolt_Leave(object sender, EventArgs e)
        {
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxRcrVolt.Text.Trim();
                    if (tStepInfo.btStepType != EnumStepType.stPulse && tStepInfo.btStepType != EnumStepType.stCycle)
                    {
                        if ("" != temp)
                        {
                            bool bNumber = Misc.IsNumber(temp);
                            m_bStepFileEdit = true;
                            if (bNumber)
                            {
                                tStepInfo.dwRcrVolt = 0;
                                tStepInfo.boRcrVoltType = false;
                                // A positive VolUnit is cast to EnumUnitType; otherwise eUnit_Volt
                                // is used.
                                if (tVal.VolUnit > 0)
                                {
                                    tStepInfo.dRcrVoltValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.VolUnit));
                                }
                                else
                                {
                                    tStepInfo.dRcrVoltValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Volt);
                                }
                            }
                            else
                            {
                                tStepInfo.dwRcrVolt = 0;
                                tStepInfo.boRcrVoltType = false;
                                tStepInfo.dRcrVoltValue = this.fDefaultValue;
                            }
                        }
                        else
                        {
                            tStepInfo.dwRcrVolt = 0;
                            tStepInfo.boRcrVoltType = false;
                            tStepInfo.dRcrVoltValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        // Pulse and cycle steps always get fDefaultValue, without marking the file
                        // as edited.
                        tStepInfo.dwRcrVolt = 0;
                        tStepInfo.boRcrVoltType = false;
                        tStepInfo.dRcrVoltValue = this.fDefaultValue;
                    }
                }
            }
        }
        /// <summary>
        /// Rcr current: the same pulse/cycle gate, with the CurUnit rule and eUnit_Curr as the
        /// fallback unit.
        /// </summary>
        private void itxtBoxRcrCurr_Leave(object sender, EventArgs e)
        {
            if (!m_bInitStep || m_currRow < 0)
            {
                return;
            }
            int nPos = -1;
            int nIndex = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                nPos = m_dataAdv[m_currRow].dwStepID;
                nIndex = SearchStepLineNo(nPos);
                if (nIndex - 1 >= 0)
                {
                    ChlParamUnitVal tVal = mainForm.m_ParamUnit;
                    StepInfoT tStepInfo = m_stepTCfg[nIndex - 1];
                    string temp = itxtBoxRcrCurr.Text.Trim();
                    if (tStepInfo.btStepType != EnumStepType.stPulse && tStepInfo.btStepType != EnumStepType.stCycle)
                    {
                        if ("" != temp)
                        {
                            bool bNumber = Misc.IsNumber(temp);
                            m_bStepFileEdit = true;
                            if (bNumber)
                            {
                                tStepInfo.dwRcrCurr = 0;
                                tStepInfo.boRcrCurrType = false;
                                // A CurUnit above zero selects the configured current unit;
                                // otherwise eUnit_Curr is used.
                                if (tVal.CurUnit > 0)
                                {
                                    tStepInfo.dRcrCurrValue = Misc.ChangeToValue(temp, (EnumUnitType)(UInt32)(tVal.CurUnit));
                                }
                                else
                                {
                                    tStepInfo.dRcrCurrValue = Misc.ChangeToValue(temp, EnumUnitType.eUnit_Curr);
                                }
                            }
                            else
                            {
                                tStepInfo.dwRcrCurr = 0;
                                tStepInfo.boRcrCurrType = false;
                                tStepInfo.dRcrCurrValue = this.fDefaultValue;
                            }
                        }
                        else
                        {
                            tStepInfo.dwRcrCurr = 0;
                            tStepInfo.boRcrCurrType = false;
                            tStepInfo.dRcrCurrValue = this.fDefaultValue;
                        }
                    }
                    else
                    {
                        // Pulse and cycle steps always get fDefaultValue for the Rcr current.
                        tStepInfo.dwRcrCurr = 0;
                        tStepInfo.boRcrCurrType = false;
                        tStepInfo.dRcrCurrValue = this.fDefaultValue;
                    }
                }
            }
        }
        #endregion

        //两种显示方式（工步段文件/工步段传输）切换文件绑定区域、工步段卡片区域、通讯区域
        #region BindStepFileArea_Moudle
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the lower part of the editor for the newly selected tab. The window hosted
            // for the old tab is closed first, then the default layout is restored, and finally a
            // child form is created for tabs 1 to 5.
            int tabIndex = tabControlMain.SelectedIndex;
            // The previous tab is only torn down when the tab actually changed and the old tab was
            // one of 1 to 5, which host child windows; tab 0 has none to close.
            if (this.nLastTabIndex != tabIndex && this.nLastTabIndex >= 1 && this.nLastTabIndex <= 5)
            {
                // When leaving the DBC tab (2) in session mode and not read-only, the DBC window's
                // content is bound into the step session. Its m_bDBCFileEdit flag is carried over
                // into m_bDBCSessionEdit.
                if (this.nLastTabIndex == 2 && this.winLastForm != null)
                {
                    winFormManageDBC winSave = (winFormManageDBC)winLastForm;
                    if (m_bCurIsSession && !mainForm.m_bReadOnly)
                    {
                        if (winSave.m_bDBCFileEdit)
                        {
                            this.m_bDBCSessionEdit = true;
                        }
                        winSave.BindToStepSession();
                    }
                }
                // The hosted window is closed and the reference cleared, so each visit to a tab
                // builds a new window from the current mainForm data.
                if (this.winLastForm != null)
                {
                    this.winLastForm.Close();
                    this.winLastForm = null;
                }
            }

            //离开了DBC选项卡，DBC选项卡置空
            tabPageFile.Parent = this.tabControlFile;
            tabPageDBC.Parent = null;
            m_bStepFileListMode = true;
            btnBindStepFile.Visible = false;

            //清楚选中的行
            m_vcRowCtrl.Clear();

            // Step tab: the step list is redrawn, the composite parameters are cleared and the
            // project name box becomes editable again.
            if (tabIndex == 0)//选中工步段选项卡，显示工步段选项卡
            {
                this.listDftStyleStepTCfg_DrawAllItems();
                this.ClearComPosParam();
                txtProjectNameInputEdit(true);

                // The start step is only re-selected when rows exist and dwStartFirstStepID lies
                // between 1 and the step ID of the last row. SearchStepLineNo returns a one-based
                // line, so m_currRow is set to nLineNo - 1.
                if (m_dataAdv.Count > 0 && m_testInfo.dwStartFirstStepID > 0 && m_testInfo.dwStartFirstStepID <= m_dataAdv[m_dataAdv.Count - 1].dwStepID)
                {
                    int nLineNo = 0;
                    nLineNo = SearchStepLineNo((int)(m_testInfo.dwStartFirstStepID));
                    setStepTPos(nLineNo);
                    this.m_currRow = nLineNo - 1;
                    // Before touching the list view, this bounds check confirms that m_currRow is
                    // inside both m_dataAdv and the list view's items.
                    if (m_currRow < m_dataAdv.Count && m_currRow >= 0 &&
                        this.listDftStyleStepCfg.Items.Count > m_currRow)
                    {
                        // UseItemStyleForSubItems must be false for per-cell BackColor to take
                        // effect, so each cell of the row is painted with m_clkTxtSelectColor.
                        this.listDftStyleStepCfg.Items[m_currRow].UseItemStyleForSubItems = false;
                        for (int i = 0; i < this.listDftStyleStepCfg.Items[m_currRow].SubItems.Count; i++)
                        {
                            this.listDftStyleStepCfg.Items[m_currRow].SubItems[i].BackColor = m_clkTxtSelectColor;
                        }

                        this.listDftStyleStepCfg.Items[m_currRow].Selected = true;//当切换到前一次显示的的显示风格，保证stepInfo和listview的焦点保持一致
                        this.listDftStyleStepCfg.Focus();
                    }
                    // m_lastRow is set to the same row as m_currRow.
                    this.m_lastRow = m_currRow;
                }

                // Outside mode 3 the current step-file row gets m_clkFileListRowBackColor, but
                // only when m_nStepFileListCurrRow is between 1 and the last item index.
                if (3 != mainForm.m_mode)
                {
                    if (m_nStepFileListCurrRow > 0 && m_nStepFileListCurrRow < listStepFileList.Items.Count)
                        listStepFileList.Items[m_nStepFileListCurrRow].BackColor = this.m_clkFileListRowBackColor;
                }

                this.nLastTabIndex = tabIndex;
            }
            else if (tabIndex == 1)//选中辅助设置 显示stepInfo 和当前工步段信息不直接相关的数据
            {
                // Tab 1 builds a winConstomVar window from mainForm's custom-variable,
                // pointer-variable, message and assist data.
                ConstomVarS tCVarM = mainForm.m_AddConstomVarS;
                PtrVarS tPtrVarM = mainForm.m_PtrVarS;
                MsgSubPackTAddS tIDBCMsgSubM = mainForm.m_MsgSubPackTAddS;
                CertainAssistData tCertainAssist = mainForm.m_CertainAssist;
                string strDBCPotPath;
                // Without a loaded DBC file the window receives the literal placeholder
                // "No_DBC_Path" instead of a path.
                if (this.bHasLoadDBCFile)
                {
                    strDBCPotPath = this.strDBCFileFullPath;
                }
                else
                {
                    strDBCPotPath = @"No_DBC_Path";
                }
                winConstomVar winConstom = new winConstomVar(tIDBCMsgSubM,
                    ref tCVarM, ref tPtrVarM, strDBCPotPath,
                    this.bHasLoadDBCFile, m_bResetStep,
                    mainForm.m_btDBCTransMode, tCertainAssist, mainForm.m_bReadOnly);
                // A Form must have TopLevel set to false before it can be given a control as
                // Parent. It is shown, placed inside panel1 and kept in winLastForm so that the
                // next tab change can close it.
                winConstom.TopLevel = false;
                winConstom.Show();
                winConstom.Parent = this.panel1;//设定父窗口为model
                this.winLastForm = winConstom;
                this.nLastTabIndex = tabIndex;
            }
            else if (tabIndex == 2)
            {
                // DBC tab: the DBC page replaces the file page and list mode is switched off.
                tabPageFile.Parent = null;
                tabPageDBC.Parent = this.tabControlFile;
                m_bStepFileListMode = false;
                // 对应Win底部的“DBC管理”tab
                DBCFilePros tDBCPross = mainForm.m_StDBCPros;
                ConstomVarS tCVrS = mainForm.m_AddConstomVarS;
                MsgSubPackTAddS tMsgSubS = mainForm.m_MsgSubPackTAddS;
                VirtualDBCSwitchVarS tVirDBCSwitch = mainForm.m_vcDBCVirSwitch;
                string strDBCFPath = "";
                if (this.bHasLoadDBCFile)
                {
                    strDBCFPath = this.strDBCPath;
                }
                //for saving DBC session only
                m_bCurIsSession = true;
                // m_bCurIsSession is set before the DBC file list is refreshed. It is also the
                // condition the tear-down above checks when this tab is left.
                this.listView_DBCFileListFresh(true);

                // While m_bResetStep is set, the bind button is disabled and stays hidden from the
                // reset above; otherwise it is shown. In both cases its caption is the unbind
                // text.
                if (m_bResetStep)
                {
                    btnBindStepFile.Enabled = false;
                }
                else
                {
                    btnBindStepFile.Visible = true;
                }
                btnBindStepFile.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_UnBindStepFile);
                // mainForm.m_btDBCTransMode is passed by ref directly, while the other structures
                // are passed through local variables.
                winFormManageDBC windbcForm = new winFormManageDBC(tCVrS,
                    ref tMsgSubS, ref tDBCPross, mainForm.m_eShowMode,
                    this.m_bGetBTSCPopedomCode, strDBCFPath,
                    this.strDBCFileFullPath, this.bHasLoadDBCFile,
                    m_bResetStep, ref mainForm.m_btDBCTransMode,
                    ref tVirDBCSwitch, mainForm.m_bReadOnly);
                windbcForm.TopLevel = false;
                windbcForm.Show();
                windbcForm.Parent = this.panel2;//设定父窗口为model
                this.winLastForm = windbcForm;
                this.nLastTabIndex = tabIndex;
            }
            else if (tabIndex == 3)
            {
                ConstomVarS tCVarM = mainForm.m_AddConstomVarS;
                MsgSubPackTAddS tIDBCMsgSubM = mainForm.m_MsgSubPackTAddS;
                // Tab 3 hosts a winFormRTDataManager in panel3, passing mRTDataStSM by ref along
                // with the channel's maximum voltage and current.
                winFormRTDataManager winRTData = new winFormRTDataManager(
                    ref mRTDataStSM, tIDBCMsgSubM, tCVarM,
                    mainForm.fChlRangeMaxVolt, mainForm.fChlRangeMaxCurr,
                    mainForm.m_btVarDBCMode, mainForm.m_bReadOnly);
                winRTData.TopLevel = false;
                winRTData.Show();
                winRTData.Parent = this.panel3;
                this.winLastForm = winRTData;
                this.nLastTabIndex = tabIndex;
            }
            else if (tabIndex == 4)
            {
                ConstomVarS tCVarM = mainForm.m_AddConstomVarS;
                MsgSubPackTAddS tIDBCMsgSubM = mainForm.m_MsgSubPackTAddS;
                bool bReadOnly = mainForm.m_bReadOnly;
                // Mode 5 forces the record-file window into read-only, even when
                // mainForm.m_bReadOnly is false.
                if (5 == mainForm.m_mode)
                {
                    bReadOnly = true;
                }
                // Tab 4 hosts a winFormRecordFileManager in panel4, passing mRecordDataStSM by
                // ref.
                winFormRecordFileManager winRecordData = new winFormRecordFileManager(
                    ref mRecordDataStSM, tIDBCMsgSubM,
                    tCVarM, this.m_bResetStep, mainForm.m_btVarDBCMode, bReadOnly);
                winRecordData.TopLevel = false;
                winRecordData.Show();
                winRecordData.Parent = this.panel4;
                this.winLastForm = winRecordData;
                this.nLastTabIndex = tabIndex;
            }
            else if (tabIndex == 5)
            {
                ConstomVarS tCVarM = mainForm.m_AddConstomVarS;
                MsgSubPackTAddS tIDBCMsgSubM = mainForm.m_MsgSubPackTAddS;
                NGParameterStS pNGParameter = mainForm.m_NGParameters;
                // Tab 5 hosts a winFormNGParamters in panel8, passing a local copy of
                // mainForm.m_NGParameters by ref.
                winFormNGParamters winNGParamters = new winFormNGParamters(ref pNGParameter, tIDBCMsgSubM,
                    tCVarM, mainForm.m_btVarDBCMode, mainForm.m_bReadOnly);
                winNGParamters.TopLevel = false;
                winNGParamters.Show();
                winNGParamters.Parent = this.panel8;
                this.winLastForm = winNGParamters;
                this.nLastTabIndex = tabIndex;
            }
        }
        #endregion

        //通过表格控件CUSTOM2工步段列表控件的事件来刷新
        #region RefreshWindosOnseriesCtrl
        //停止条件控件键盘事件：ctrl+d
        private void cbxStopCond_KeyDown(object sender, KeyEventArgs e)
        {
            // A KeyDown that carries the Control modifier sets bStopCondCtrl. The flag stays set
            // until a D key consumes it, so the D check relies on state from earlier KeyDown
            // events.
            if (e.Control)
            {
                bStopCondCtrl = true;
            }
            // Ctrl+D selects the first stop condition and clears the flag. It then calls
            // stepInfoCtrl_Leave with the same sender and null event args.
            if (e.KeyCode == Keys.D && bStopCondCtrl)
            {
                cbxStopCond.SelectedIndex = 0;
                this.bStopCondCtrl = false;
                stepInfoCtrl_Leave(sender, null);
            }
        }
        #endregion
        #region SelectModuleRows
        /// <summary>
        /// Adds the step block that contains nCurrRow to m_vcRowCtrl, keyed by the block's first
        /// row, or toggles it off again. Returns true once the list has been updated and sorted.
        /// </summary>
        private bool bCopyCtrlRows(int nCurrRow)
        {
            // A click without Ctrl or Shift starts a new selection. This clear happens even when
            // the method then returns false.
            if (!m_bCtrl && !m_bShift)
            {
                Console.WriteLine("清理RowCtrl");
                this.m_vcRowCtrl.Clear();
            }
            // Rows at or beyond m_dataAdv.Count - 1 are rejected, so the final row is never added
            // here. With an empty list, every index fails this test.
            if (nCurrRow >= m_dataAdv.Count - 1)
            {
                return false;
            }
            int nStepID = m_dataAdv[nCurrRow].dwStepID;
            int nBegin = nCurrRow;
            // Condition and condition-add steps are not removed when clicked again; repeated
            // clicks on any other step type remove it from the selection.
            EnumStepType stepType = m_dataAdv[nCurrRow].dwStepType;
            bool bForewardFlag = false;
            if (stepType != EnumStepType.stCondition && stepType != EnumStepType.stConditionAdd)
            {
                //向下查询 删除向下选择导致的重复行号
                bForewardFlag = true;
            }
            //向上查询循环的起始工步
            while (nBegin > 0)
            {
                // Walks upward while the row above has the same step ID. For example, if rows 3, 4
                // and 5 share step ID 7 and nCurrRow is 5, nBegin ends at 3.
                if (m_dataAdv[nBegin - 1].dwStepID != nStepID)
                {
                    break;
                }
                nBegin--;
            }
            int nCount = nBegin;
            bool nSelectStepFlag = false;
            // Scans the whole list for the block's first row. A match marks the block as already
            // selected and, for non-condition steps, removes that entry.
            for (int i = 0; i < m_vcRowCtrl.Count; i++)
            {
                if (nCount == m_vcRowCtrl[i])//再次选中
                {
                    nSelectStepFlag = true;
                    if (bForewardFlag)
                    {
                        m_vcRowCtrl.RemoveAt(i);
                    }                    
                }
            }

            // A block that was not found is appended. A block that was found and removed is not
            // added back, so a repeated click turns it off.
            if (!nSelectStepFlag)
            {
                m_vcRowCtrl.Add(nCount);
            }
            int nTemp = -1;
            // Sorts m_vcRowCtrl ascending in place: each outer pass moves the largest of entries
            // 0..i into slot i. For example, [3,1,2] becomes [2,1,3] after i=2 and [1,2,3] after
            // i=1.
            for (int i = m_vcRowCtrl.Count() - 1; i >= 1; i--)
            {
                for (int j = i - 1; j >= 0; j--)
                {
                    if (m_vcRowCtrl[i] < m_vcRowCtrl[j])
                    {
                        nTemp = m_vcRowCtrl[j];
                        m_vcRowCtrl[j] = m_vcRowCtrl[i];
                        m_vcRowCtrl[i] = nTemp;
                    } 
                }
            }
            return true;

        }
        /// <summary>
        /// Right-click variant: adds the clicked step block to m_vcRowCtrl but never removes one,
        /// and keeps the list sorted. Like the left-click helper, it returns false for the last row
        /// or beyond.
        /// </summary>
        private bool bRightCopyCtrlRows(int nCurrRow)
        {
            // Same bounds rule as the left-click helper: the final row and any index past it
            // return false. Here this happens before any clearing.
            if (nCurrRow >= m_dataAdv.Count - 1)
            {
                return false;
            }
            int nStepID = m_dataAdv[nCurrRow].dwStepID;
            int nBegin = nCurrRow;
            //向上查询循环的起始工步
            while (nBegin > 0)
            {
                // Moves up to the first row of the run of rows sharing nCurrRow's step ID, which
                // is the key stored in m_vcRowCtrl.
                if (m_dataAdv[nBegin - 1].dwStepID != nStepID)
                {
                    break;
                }
                nBegin--;
            }
            int nCount = nBegin;
            bool nSelectStepFlag = false;
            for (int i = 0; i < m_vcRowCtrl.Count(); i++)
            {
                if (nCount == m_vcRowCtrl[i])//再次选中
                {
                    nSelectStepFlag = true;
                }
            }
            // Right-clicking a block that is already selected keeps the whole selection.
            // Right-clicking another block without Ctrl or Shift replaces the selection with that
            // block alone.
            if (!nSelectStepFlag && !m_bCtrl && !m_bShift)//单选判断
            {
                {
                    Console.WriteLine("右键清理RowCtrl");
                    this.m_vcRowCtrl.Clear();
                }
            }
            if (!nSelectStepFlag)//没有发现之前添加过，则添加
            {
                m_vcRowCtrl.Add(nCount);
            }
            
            //排序
            int nTemp = -1;
            // Same ascending in-place sort as the left-click helper, so callers can rely on the
            // list being sorted.
            for (int i = m_vcRowCtrl.Count() - 1; i >= 1; i--)
            {
                for (int j = i - 1; j >= 0; j--)
                {
                    if (m_vcRowCtrl[i] < m_vcRowCtrl[j])
                    {
                        nTemp = m_vcRowCtrl[j];
                        m_vcRowCtrl[j] = m_vcRowCtrl[i];
                        m_vcRowCtrl[i] = nTemp;
                    }
                }
            }
            return true;

        }
        #endregion

    }

}
