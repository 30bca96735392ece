/*
 * Fills the step-parameter text boxes of this control from one StepInfoT record, and writes back
 * into that record as it goes. Most fields follow one pattern: a type flag and the fDefaultValue
 * sentinel choose between three outcomes. The box shows a literal number in the channel's unit,
 * shows nothing, or shows a parameter name looked up from the field's dw ID. For the voltage and
 * current limits and the Cap upper limit, an empty field may instead be filled from one of the
 * default sets in m_defPrmPrt, chosen by step type, but only when editing is allowed. Because the
 * record is passed by ref, the caller sees every cleared ID, seeded default and remapped parameter
 * ID once the call returns.
 */
using System;
using System.Windows.Forms;

namespace PridaLix
{
	public partial class ucDefaultStepStyleWindow : UserControl
	{

		#region 默认设置协议参数
		/// <summary>
		/// Loads stepInfo into the Prt, Rcr and temperature boxes. For each field that has a type
		/// flag, the branches run in this order. If the flag is false and the value is real, the
		/// box shows the value and the matching dw ID is zeroed. If the flag is false and the value
		/// equals the sentinel, the box is empty, possibly after seeding a default. In any other
		/// case the dw field is treated as a parameter ID and its name is shown. The group naming
		/// and the enable state are set before any box text is written.
		/// </summary>
		private void setTNormalPosParam(ref StepInfoT stepInfo)
        {
            // uID and strName are reused by the fields below. strName is reassigned on every path
            // before each box is written, so text never carries over from one field to the next.
            uint uID = 0;
            string strName = "";
            // Channel units chosen in the main form. A VolUnit or CurUnit above 0 is cast directly
            // to EnumUnitType with no range check; otherwise the plain volt or current unit is
            // used. CapUnit and EngUnit are compared against fixed codes instead of being cast.
            ChlParamUnitVal chlParamUnit = mainForm.m_ParamUnit;
 
            // Called before any field below is rewritten, so it sees stepInfo exactly as the
            // caller passed it.
            this.setgpbPosParamName(stepInfo);

            // The enable state follows mainForm.m_bReadOnly. The same flag also gates default
            // seeding further down, so a read-only view never has m_defPrmPrt limits copied into
            // stepInfo.
            setTNormalPosParamEnable(mainForm.m_bReadOnly);

            // Literal case: the flag is false and the value differs from the fDefaultValue
            // sentinel. The test is exact equality with no tolerance, so a value only slightly off
            // the sentinel still counts as literal.
            if (stepInfo.boPrtVoltUpperType == false && stepInfo.dPrtVoltUpperValue != fDefaultValue)
            {
                // Clearing the ID leaves the record holding only the literal for this field, so a
                // stale parameter reference cannot survive alongside it.
                stepInfo.dwPrtVoltUpper = 0;
                // A VolUnit of 0 or less falls back to eUnit_Volt; any positive code is used as
                // the display unit as it stands.
                if (chlParamUnit.VolUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, (EnumUnitType)chlParamUnit.VolUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt); 
                }
                // TrimFloatStr takes the string by ref and its return value is kept. Every number
                // displayed by this method passes through this format-then-trim step.
                strName = PridaLix.Misc.TrimFloatStr(ref strName); 
            }
            else if (stepInfo.boPrtVoltUpperType == false && stepInfo.dPrtVoltUpperValue == fDefaultValue)
            {
                // Sentinel case: the box stays empty unless a default is seeded below. If nothing
                // is seeded, dwPrtVoltUpper and the value keep what the caller passed.
                strName = "";
                // Seeding happens only in edit mode, so opening a read-only step leaves empty
                // limits empty.
                if (false == mainForm.m_bReadOnly)
                {
                    // The step kind picks the default set: IsChgStep steps read m_sCCPrmPrt,
                    // IsDChgStep steps read m_sDCPrmPrt, and stRest steps read m_sRestPrmPrt.
                    // Because of the else-if chain, at most one set is read, and any other step
                    // type gets no default.
                    if (PridaLix.Misc.IsChgStep(stepInfo.btStepType))
                    {
                        // A default is used only if its magnitude exceeds fDefPrmVal, so a zero or
                        // near-zero default leaves the box empty. A negative default with a large
                        // enough magnitude is still copied.
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dVoltUpper) > fDefPrmVal)
                        {
                            // Seeding turns the field into a literal: the ID is cleared and the
                            // value stored. The next load of the same record therefore takes the
                            // literal branch instead of this one.
                            stepInfo.dwPrtVoltUpper = 0;
                            // The seeded value is written into stepInfo itself, not just into the
                            // box, so the caller receives it through the ref parameter.
                            stepInfo.dPrtVoltUpperValue = m_defPrmPrt.m_sCCPrmPrt.dVoltUpper;
                            if (chlParamUnit.VolUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, (EnumUnitType)chlParamUnit.VolUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (PridaLix.Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        // Same seeding for IsDChgStep steps, reading the m_sDCPrmPrt set; the
                        // formatting matches the IsChgStep branch.
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dVoltUpper) > fDefPrmVal)
                        {
                            stepInfo.dwPrtVoltUpper = 0;
                            stepInfo.dPrtVoltUpperValue = m_defPrmPrt.m_sDCPrmPrt.dVoltUpper;
                            if (chlParamUnit.VolUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, (EnumUnitType)chlParamUnit.VolUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        // Rest steps seed from their own set, so a rest step can carry a different
                        // voltage limit from the other two step kinds.
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dVoltUpper) > fDefPrmVal)
                        {
                            stepInfo.dwPrtVoltUpper = 0;
                            stepInfo.dPrtVoltUpperValue = m_defPrmPrt.m_sRestPrmPrt.dVoltUpper;
                            if (chlParamUnit.VolUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, (EnumUnitType)chlParamUnit.VolUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                }
            }
            else
            {
                strName = "";
                // Reference case, reached whenever the type flag is true, whatever the value.
                // dwPrtVoltUpper holds a parameter ID, and the box shows that parameter's name.
                uID = stepInfo.dwPrtVoltUpper;
                strName = getParamNameByID(uID);
                // IDs up to and including 65536 are kept as they are. Only a larger ID whose name
                // is non-empty is replaced by gGetParamNameIDByReloadID, which receives both the
                // old ID and the found name. An ID whose name comes back empty is left untouched,
                // and the box shows nothing.
                if (false == strName.Equals("") && stepInfo.dwPrtVoltUpper > 65536)
                {
                    //set id
                    stepInfo.dwPrtVoltUpper = gGetParamNameIDByReloadID(stepInfo.dwPrtVoltUpper, strName);
                }
            }
            // Written after all three branches, so every path, including an unseeded default,
            // overwrites whatever the box showed for a previously loaded step.
            itxtBoxPrtVoltUpper.Text = strName;

            // The voltage lower limit repeats the upper-limit logic field for field, using
            // dVoltLower from the chosen default set.
            if (stepInfo.boPrtVoltLowerType == false && stepInfo.dPrtVoltLowerValue != fDefaultValue)
            {
                stepInfo.dwPrtVoltLower = 0;
                if (chlParamUnit.VolUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, (EnumUnitType)chlParamUnit.VolUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtVoltLowerType == false && stepInfo.dPrtVoltLowerValue == fDefaultValue)
            {
                strName = "";
                if (false == mainForm.m_bReadOnly)
                {
                    // The seeding order matches the upper limit: the IsChgStep set, then the
                    // IsDChgStep set, then stRest, and at most one is read.
                    if (PridaLix.Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dVoltLower) > fDefPrmVal)
                        {
                            stepInfo.dwPrtVoltLower = 0;
                            stepInfo.dPrtVoltLowerValue = m_defPrmPrt.m_sCCPrmPrt.dVoltLower;
                            if (chlParamUnit.VolUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, (EnumUnitType)chlParamUnit.VolUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (PridaLix.Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dVoltLower) > fDefPrmVal)
                        {
                            stepInfo.dwPrtVoltLower = 0;
                            stepInfo.dPrtVoltLowerValue = m_defPrmPrt.m_sDCPrmPrt.dVoltLower;
                            if (chlParamUnit.VolUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, (EnumUnitType)chlParamUnit.VolUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dVoltLower) > fDefPrmVal)
                        {
                            stepInfo.dwPrtVoltLower = 0;
                            stepInfo.dPrtVoltLowerValue = m_defPrmPrt.m_sRestPrmPrt.dVoltLower;
                            if (chlParamUnit.VolUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, (EnumUnitType)chlParamUnit.VolUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                }
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtVoltLower;
                strName = getParamNameByID(uID);
                // Same remap rule as the upper limit: only IDs above 65536 with a resolved name
                // are rewritten in stepInfo.
                if (false == strName.Equals("") && stepInfo.dwPrtVoltLower > 65536)
                {
                    //set id
                    stepInfo.dwPrtVoltLower = gGetParamNameIDByReloadID(stepInfo.dwPrtVoltLower, strName);
                }
            }
            itxtBoxPrtVoltLower.Text = strName;

            // The current upper limit uses the same three-way logic, but the unit comes from
            // CurUnit, with eUnit_Curr as the fallback when CurUnit is 0 or less.
            if (stepInfo.boPrtCurrUpperType == false && stepInfo.dPrtCurrUpperValue != fDefaultValue)
            {
                stepInfo.dwPrtCurrUpper = 0;
                if (chlParamUnit.CurUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, (EnumUnitType)chlParamUnit.CurUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtCurrUpperType == false && stepInfo.dPrtCurrUpperValue == fDefaultValue)
            {
                // An empty current upper limit may be seeded from dCurrUpper of the matching
                // default set, again only when not read-only and only when the default's magnitude
                // exceeds fDefPrmVal.
                strName = "";
                if (false == mainForm.m_bReadOnly)
                {
                    if (PridaLix.Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dCurrUpper) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCurrUpper = 0;
                            stepInfo.dPrtCurrUpperValue = m_defPrmPrt.m_sCCPrmPrt.dCurrUpper;
                            if (chlParamUnit.CurUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, (EnumUnitType)chlParamUnit.CurUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (PridaLix.Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dCurrUpper) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCurrUpper = 0;
                            stepInfo.dPrtCurrUpperValue = m_defPrmPrt.m_sDCPrmPrt.dCurrUpper;
                            if (chlParamUnit.CurUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, (EnumUnitType)chlParamUnit.CurUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dCurrUpper) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCurrUpper = 0;
                            stepInfo.dPrtCurrUpperValue = m_defPrmPrt.m_sRestPrmPrt.dCurrUpper;
                            if (chlParamUnit.CurUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, (EnumUnitType)chlParamUnit.CurUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                }
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtCurrUpper;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtCurrUpper > 65536)
                {
                    //set id
                    stepInfo.dwPrtCurrUpper = gGetParamNameIDByReloadID(stepInfo.dwPrtCurrUpper, strName);
                }
            }
            itxtBoxPrtCurrUpper.Text = strName;

            // The current lower limit mirrors the upper one, seeding from dCurrLower.
            if (stepInfo.boPrtCurrLowerType == false && stepInfo.dPrtCurrLowerValue != fDefaultValue)
            {
                stepInfo.dwPrtCurrLower = 0;
                if (chlParamUnit.CurUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, (EnumUnitType)chlParamUnit.CurUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtCurrLowerType == false && stepInfo.dPrtCurrLowerValue == fDefaultValue)
            {
                strName = "";
                if (false == mainForm.m_bReadOnly)
                {
                    if (PridaLix.Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dCurrLower) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCurrLower = 0;
                            stepInfo.dPrtCurrLowerValue = m_defPrmPrt.m_sCCPrmPrt.dCurrLower;
                            if (chlParamUnit.CurUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, (EnumUnitType)chlParamUnit.CurUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (PridaLix.Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dCurrLower) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCurrLower = 0;
                            stepInfo.dPrtCurrLowerValue = m_defPrmPrt.m_sDCPrmPrt.dCurrLower;
                            if (chlParamUnit.CurUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, (EnumUnitType)chlParamUnit.CurUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dCurrLower) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCurrLower = 0;
                            stepInfo.dPrtCurrLowerValue = m_defPrmPrt.m_sRestPrmPrt.dCurrLower;
                            if (chlParamUnit.CurUnit > 0)
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, (EnumUnitType)chlParamUnit.CurUnit);
                            }
                            else
                            {
                                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                            }
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                }
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtCurrLower;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtCurrLower > 65536)
                {
                    //set id
                    stepInfo.dwPrtCurrLower = gGetParamNameIDByReloadID(stepInfo.dwPrtCurrLower, strName);
                }
            }
            itxtBoxPrtCurrLower.Text = strName;

            // The Cap upper limit is formatted by hand here instead of through ChangeToString.
            if (stepInfo.boPrtCapUpperType == false && stepInfo.dPrtCapUpperValue != fDefaultValue)
            {
                stepInfo.dwPrtCapUpper = 0;
                // The stored value is cast to float before dividing by 3600, so any precision
                // beyond float is lost before display. Example: 7200 becomes 2.
                float fCapUpper = (float)stepInfo.dPrtCapUpperValue * 1.0f / 3600;
                if (chlParamUnit.CapUnit > 0)
                {
                    // CapUnit 1282 divides the result by a further 1000, and 1280 multiplies it by
                    // 3600, which cancels the first division. Any other positive code, or 0 and
                    // below, keeps the /3600 result. Example: 7200 shows 7200 with code 1280,
                    // 0.002 with 1282, and 2 otherwise.
                    if (1282 == chlParamUnit.CapUnit)
                    {
                        fCapUpper = fCapUpper / 1000f;
                    }
                    else if (1280 == chlParamUnit.CapUnit)
                    {
                        fCapUpper = fCapUpper * 3600f;
                    }
                }

                // Decimal places shrink as the number grows: three places below 10, two places
                // from 10 up to but not including 999, and one place from 999 up. Negative values
                // fall into the three-place case, and the starting "0.000" is overwritten by
                // whichever case matches.
                string strFormat = "0.000";
                if (fCapUpper < 10)
                {
                    strFormat = "0.000";
                }
                else if (fCapUpper < 999)
                {
                    strFormat = "0.00";
                }
                else
                {
                    strFormat = "0.0";
                }
                // The inner Format builds a format item such as {0:0.00}, where the doubled braces
                // are literal braces, and the outer Format applies it in the current culture.
                // Example: 36000 gives 10 after /3600, so "0.00" is chosen and the number renders
                // as 10.00 before trimming.
                strName = String.Format(String.Format("{{0:{0}}}", strFormat), fCapUpper);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtCapUpperType == false && stepInfo.dPrtCapUpperValue == fDefaultValue)
            {
                // An empty Cap upper limit may be seeded like voltage and current, but each seeded
                // value then goes through the same /3600, unit-code and precision steps as the
                // literal case.
                strName = "";
                if (false == mainForm.m_bReadOnly)
                {
                    if (PridaLix.Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dCapUpper) > fDefPrmVal)
                        {
                             stepInfo.dwPrtCapUpper = 0;
                            stepInfo.dPrtCapUpperValue = m_defPrmPrt.m_sCCPrmPrt.dCapUpper;
                            // Converted exactly as in the literal branch, so a seeded default and
                            // a stored literal of the same value display identically.
                            float fCapUpper = (float)stepInfo.dPrtCapUpperValue * 1.0f / 3600;
                            if (chlParamUnit.CapUnit > 0)
                            {
                                if (1282 == chlParamUnit.CapUnit)
                                {
                                    fCapUpper = fCapUpper / 1000f;
                                }
                                else if (1280 == chlParamUnit.CapUnit)
                                {
                                    fCapUpper = fCapUpper * 3600f;
                                }
                            }
                            string strFormat = "0.000";
                            if (fCapUpper < 10)
                            {
                                strFormat = "0.000";
                            }
                            else if (fCapUpper < 999)
                            {
                                strFormat = "0.00";
                            }
                            else
                            {
                                strFormat = "0.0";
                            }
                            strName = String.Format(String.Format("{{0:{0}}}", strFormat), fCapUpper);
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (PridaLix.Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dCapUpper) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCapUpper = 0;
                            stepInfo.dPrtCapUpperValue = m_defPrmPrt.m_sDCPrmPrt.dCapUpper;
                            float fCapUpper = (float)stepInfo.dPrtCapUpperValue * 1.0f / 3600;
                            if (chlParamUnit.CapUnit > 0)
                            {
                                if (1282 == chlParamUnit.CapUnit)
                                {
                                    fCapUpper = fCapUpper / 1000f;
                                }
                                else if (1280 == chlParamUnit.CapUnit)
                                {
                                    fCapUpper = fCapUpper * 3600f;
                                }
                            }
                            string strFormat = "0.000";
                            if (fCapUpper < 10)
                            {
                                strFormat = "0.000";
                            }
                            else if (fCapUpper < 999)
                            {
                                strFormat = "0.00";
                            }
                            else
                            {
                                strFormat = "0.0";
                            }
                            strName = String.Format(String.Format("{{0:{0}}}", strFormat), fCapUpper);
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        // Rest steps seed from m_sRestPrmPrt.dCapUpper under the same magnitude
                        // test.
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dCapUpper) > fDefPrmVal)
                        {
                            stepInfo.dwPrtCapUpper = 0;
                            stepInfo.dPrtCapUpperValue = m_defPrmPrt.m_sRestPrmPrt.dCapUpper;
                            strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCapUpperValue, EnumUnitType.eUnit_Cap);
                            // Same conversion and precision choice as the other two seeding
                            // branches.
                            float fCapUpper = (float)stepInfo.dPrtCapUpperValue * 1.0f / 3600;
                            if (chlParamUnit.CapUnit > 0)
                            {
                                if (1282 == chlParamUnit.CapUnit)
                                {
                                    fCapUpper = fCapUpper / 1000f;
                                }
                                else if (1280 == chlParamUnit.CapUnit)
                                {
                                    fCapUpper = fCapUpper * 3600f;
                                }
                            }
                            string strFormat = "0.000";
                            if (fCapUpper < 10)
                            {
                                strFormat = "0.000";
                            }
                            else if (fCapUpper < 999)
                            {
                                strFormat = "0.00";
                            }
                            else
                            {
                                strFormat = "0.0";
                            }
                            strName = String.Format(String.Format("{{0:{0}}}", strFormat), fCapUpper);
                            strName = PridaLix.Misc.TrimFloatStr(ref strName);
                        }
                    }
                }
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtCapUpper;
                strName = getParamNameByID(uID);
                // Cap references follow the same ID lookup and remap as the voltage and current
                // limits.
                if (false == strName.Equals("") && stepInfo.dwPrtCapUpper > 65536)
                {
                    //set id
                    stepInfo.dwPrtCapUpper = gGetParamNameIDByReloadID(stepInfo.dwPrtCapUpper, strName);
                }
            }
            itxtBoxPrtCapUpper.Text = strName;

            // The Eng upper limit uses the Cap arithmetic with EngUnit: it is divided by 3600
            // first, then code 1538 divides by 1000 and code 1536 multiplies by 3600. Example:
            // 18000 shows 5 with any other code, 0.005 with 1538, and 18000 with 1536.
            if (stepInfo.boPrtEngUpperType == false && stepInfo.dPrtEngUpperValue != fDefaultValue)
            {
                stepInfo.dwPrtEngUpper = 0;
                float fEngUpper = (float)stepInfo.dPrtEngUpperValue * 1.0f / 3600;
                if (chlParamUnit.EngUnit > 0)
                {
                    if (1538 == chlParamUnit.EngUnit)
                    {
                        fEngUpper = fEngUpper / 1000f;
                    }
                    else if (1536 == chlParamUnit.EngUnit)
                    {
                        fEngUpper = fEngUpper * 3600f;
                    }
                }
                // Same three-tier precision as Cap: 5 renders as 5.000 and 500 as 500.00 before
                // trimming.
                string strFormat = "0.000";
                if (fEngUpper < 10)
                {
                    strFormat = "0.000";
                }
                else if (fEngUpper < 999)
                {
                    strFormat = "0.00";
                }
                else
                {
                    strFormat = "0.0";
                }
                strName = String.Format(String.Format("{{0:{0}}}", strFormat), fEngUpper);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtEngUpperType == false && stepInfo.dPrtEngUpperValue == fDefaultValue)
            {
                // The Eng field has no default set to seed from. The sentinel case shows empty and
                // clears dwPrtEngUpper, unlike the voltage, current and Cap fields, which keep
                // their ID when nothing is seeded.
                strName = "";
                stepInfo.dwPrtEngUpper = 0;
            }
            else
            {
                // An Eng limit given by reference is resolved and remapped with the same 65536
                // rule.
                strName = "";
                uID = stepInfo.dwPrtEngUpper;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtEngUpper > 65536)
                {
                    //set id
                    stepInfo.dwPrtEngUpper = gGetParamNameIDByReloadID(stepInfo.dwPrtEngUpper, strName);
                }
            }
            itxtBoxPrtEngUpper.Text = strName;

            // Temperature limits always format with eUnit_Tempture; the channel unit settings are
            // not consulted.
            if (stepInfo.boPrtTemptureUpperType == false && stepInfo.dPrtTemptureUpperValue != fDefaultValue)
            {
                stepInfo.dwPrtTemptureUpper = 0;
                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtTemptureUpperValue, EnumUnitType.eUnit_Tempture);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtTemptureUpperType == false && stepInfo.dPrtTemptureUpperValue == fDefaultValue)
            {
                // An empty temperature limit also clears its ID, with no default seeding.
                strName = "";
                stepInfo.dwPrtTemptureUpper = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtTemptureUpper;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtTemptureUpper > 65536)
                {
                    //set id
                    stepInfo.dwPrtTemptureUpper = gGetParamNameIDByReloadID(stepInfo.dwPrtTemptureUpper, strName);
                }
            }
            itxtBoxPrtTempUpper.Text = strName;


            // The lower temperature limit mirrors the upper one.
            if (stepInfo.boPrtTemptureLowerType == false && stepInfo.dPrtTemptureLowerValue != fDefaultValue)
            {
                stepInfo.dwPrtTemptureLower = 0;
                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtTemptureLowerValue, EnumUnitType.eUnit_Tempture);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtTemptureLowerType == false && stepInfo.dPrtTemptureLowerValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtTemptureLower = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtTemptureLower;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtTemptureLower > 65536)
                {
                    //set id
                    stepInfo.dwPrtTemptureLower = gGetParamNameIDByReloadID(stepInfo.dwPrtTemptureLower, strName);
                }
            }
            itxtBoxPrtTempLower.Text = strName;

            // VoltDiff is always shown in eUnit_Volt and ignores VolUnit, so its unit may differ
            // from the voltage limits when VolUnit is positive.
            if (stepInfo.boPrtVoltDiffType == false && stepInfo.dPrtVoltDiffValue != fDefaultValue)
            {
                stepInfo.dwPrtVoltDiff = 0;
                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltDiffValue, EnumUnitType.eUnit_Volt);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtVoltDiffType == false && stepInfo.dPrtVoltDiffValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtVoltDiff = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtVoltDiff;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtVoltDiff > 65536)
                {
                    //set id
                    stepInfo.dwPrtVoltDiff = gGetParamNameIDByReloadID(stepInfo.dwPrtVoltDiff, strName);
                }
            }
            itxtBoxPrtVoltDiff.Text = strName;

            // CurrDiff likewise ignores CurUnit and always uses eUnit_Curr.
            if (stepInfo.boPrtCurrDiffType == false && stepInfo.dPrtCurrDiffValue != fDefaultValue)
            {
                stepInfo.dwPrtCurrDiff = 0;
                strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtCurrDiffValue, EnumUnitType.eUnit_Curr);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtCurrDiffType == false && stepInfo.dPrtCurrDiffValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtCurrDiff = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtCurrDiff;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtCurrDiff > 65536)
                {
                    //set id
                    stepInfo.dwPrtCurrDiff = gGetParamNameIDByReloadID(stepInfo.dwPrtCurrDiff, strName);
                }
            }
            itxtBoxPrtCurrDiff.Text = strName;

            // WorkTemp has no type flag, so it can only be a literal or empty. In both cases
            // dwWorkTemp is cleared.
            if (stepInfo.dWorkTempture != fDefaultValue)
            {
                stepInfo.dwWorkTemp = 0;
                strName = PridaLix.Misc.ChangeToString(stepInfo.dWorkTempture, EnumUnitType.eUnit_Tempture);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else
            {
                strName = "";
                stepInfo.dwWorkTemp = 0;
            }
            itxtBoxWorkTemp.Text = strName;

            // TempBias follows the same two-way rule in the temperature unit, and its ID is
            // cleared in both cases.
            if (stepInfo.dTemptureBias != fDefaultValue)
            {
                stepInfo.dwTempBias = 0;
                strName = PridaLix.Misc.ChangeToString(stepInfo.dTemptureBias, EnumUnitType.eUnit_Tempture);
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else
            {
                strName = "";
                stepInfo.dwTempBias = 0;
            }
            itxtBoxTempWave.Text = strName;

            // TempKeep is stored scaled by 1,000,000 and shown divided back down. Example: 2500000
            // displays as 2.5.
            if (stepInfo.dTemptureKeep != fDefaultValue)
            {
                stepInfo.dwTempKeep = 0;
                // A stored 0 is rewritten to 10000000 in stepInfo, so a zero TempKeep displays as
                // 10 and also returns to the caller as 10000000. This runs even in read-only mode.
                if (stepInfo.dTemptureKeep == 0)
                {
                    stepInfo.dTemptureKeep = 10000000;
                }
                // The scaling runs in double and is then narrowed to float, so the text reflects
                // float precision. ToString uses the current culture's decimal separator.
                float fTempKeep = (float)((double)stepInfo.dTemptureKeep * 0.000001);
                strName = fTempKeep.ToString();
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else
            {
                strName = "";
                stepInfo.dwTempKeep = 0;
            }
            itxtBoxTempKeep.Text = strName;

            // The Rcr fields apply to step types other than stPulse and stCycle. For those two
            // types the boxes are only cleared, and the Rcr values in stepInfo are left as passed.
            if (stepInfo.btStepType != EnumStepType.stPulse && stepInfo.btStepType != EnumStepType.stCycle)
            {
                // RcrTime uses the same flag, sentinel and ID three-way choice as the Prt limits.
                if (stepInfo.boRcrTimeType == false && stepInfo.dRcrTimeValue != fDefaultValue)
                {
                    stepInfo.dwRcrTime = 0;
                    // A zero RcrTime is replaced by 1000000 in stepInfo and therefore shows as 1.
                    // Other values scale by 0.000001; for example, 30000000 shows 30.
                    if (stepInfo.dRcrTimeValue == 0)
                    {
                        stepInfo.dRcrTimeValue = 1000000;
                    }
                    strName = ((float)((double)stepInfo.dRcrTimeValue * 0.000001)).ToString();
                    strName = PridaLix.Misc.TrimFloatStr(ref strName);
                }
                else if (stepInfo.boRcrTimeType == false && stepInfo.dRcrTimeValue == fDefaultValue)
                {
                    // There is no default seeding here: an empty RcrTime just clears its ID.
                    strName = "";
                    stepInfo.dwRcrTime = 0;

                }
                else
                {
                    // An RcrTime given by reference is resolved and remapped like the other ID
                    // fields.
                    strName = "";
                    uID = stepInfo.dwRcrTime;
                    strName = getParamNameByID(uID);
                    if (false == strName.Equals("") && stepInfo.dwRcrTime > 65536)
                    {
                        //set id
                        stepInfo.dwRcrTime = gGetParamNameIDByReloadID(stepInfo.dwRcrTime, strName);
                    }
                }
                itxtBoxRcrTime.Text = strName;

                // RcrVolt uses VolUnit, with eUnit_Volt as the fallback, like the voltage limits.
                if (stepInfo.boRcrVoltType == false && stepInfo.dRcrVoltValue != fDefaultValue)
                {
                    stepInfo.dwRcrVolt = 0;
                    if (chlParamUnit.VolUnit > 0)
                    {
                        strName = PridaLix.Misc.ChangeToString(stepInfo.dRcrVoltValue, (EnumUnitType)chlParamUnit.VolUnit);
                    }
                    else
                    {
                        strName = PridaLix.Misc.ChangeToString(stepInfo.dRcrVoltValue, EnumUnitType.eUnit_Volt);
                    }
                    strName = PridaLix.Misc.TrimFloatStr(ref strName);
                }
                else if (stepInfo.boRcrVoltType == false && stepInfo.dRcrVoltValue == fDefaultValue)
                {
                    strName = "";
                    stepInfo.dwRcrVolt = 0;

                }
                else
                {
                    strName = "";
                    uID = stepInfo.dwRcrVolt;
                    strName = getParamNameByID(uID);
                    if (false == strName.Equals("") && stepInfo.dwRcrVolt > 65536)
                    {
                        //set id
                        stepInfo.dwRcrVolt = gGetParamNameIDByReloadID(stepInfo.dwRcrVolt, strName);
                    }
                }
                itxtBoxRcrVolt.Text = strName;

                // RcrCurr uses CurUnit, with eUnit_Curr as the fallback.
                if (stepInfo.boRcrCurrType == false && stepInfo.dRcrCurrValue != fDefaultValue)
                {
                    stepInfo.dwRcrCurr = 0;
                    if (chlParamUnit.CurUnit > 0)
                    {
                        strName = PridaLix.Misc.ChangeToString(stepInfo.dRcrCurrValue, (EnumUnitType)chlParamUnit.CurUnit);
                    }
                    else
                    {
                        strName = PridaLix.Misc.ChangeToString(stepInfo.dRcrCurrValue, EnumUnitType.eUnit_Curr);
                    }
                    strName = PridaLix.Misc.TrimFloatStr(ref strName);
                }
                else if (stepInfo.boRcrCurrType == false && stepInfo.dRcrCurrValue == fDefaultValue)
                {
                    strName = "";
                    stepInfo.dwRcrCurr = 0;

                }
                else
                {
                    strName = "";
                    uID = stepInfo.dwRcrCurr;
                    strName = getParamNameByID(uID);
                    if (false == strName.Equals("") && stepInfo.dwRcrCurr > 65536)
                    {
                        //set id
                        stepInfo.dwRcrCurr = gGetParamNameIDByReloadID(stepInfo.dwRcrCurr, strName);
                    }
                }
                itxtBoxRcrCurr.Text = strName;
            }
            else
            {
                // For stPulse and stCycle, one empty string is written to all three Rcr boxes, so
                // no text from a previously loaded step remains.
                strName = "";
                itxtBoxRcrTime.Text = strName;
                itxtBoxRcrVolt.Text = strName;
                itxtBoxRcrCurr.Text = strName;
            }

            // SingleVoltUpper uses VolUnit like the main voltage limits but never seeds defaults,
            // and its empty case clears the ID.
            if (stepInfo.boPrtSingleVoltUpperType == false && stepInfo.dPrtSingleVoltUpperValue != fDefaultValue)
            {
                stepInfo.dwPrtSingleVoltUpper = 0;
                if (chlParamUnit.VolUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtSingleVoltUpperValue, (EnumUnitType)chlParamUnit.VolUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtSingleVoltUpperValue, EnumUnitType.eUnit_Volt);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtSingleVoltUpperType == false && stepInfo.dPrtSingleVoltUpperValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtSingleVoltUpper = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtSingleVoltUpper;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtSingleVoltUpper > 65536)
                {
                    //set id
                    stepInfo.dwPrtSingleVoltUpper = gGetParamNameIDByReloadID(stepInfo.dwPrtSingleVoltUpper, strName);
                }
            }
            itxtBoxPrtSingleVoltUpper.Text = strName;

            // SingleVoltLower follows the same rules as its upper counterpart.
            if (stepInfo.boPrtSingleVoltLowerType == false && stepInfo.dPrtSingleVoltLowerValue != fDefaultValue)
            {
                stepInfo.dwPrtSingleVoltLower = 0;
                if (chlParamUnit.VolUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtSingleVoltLowerValue, (EnumUnitType)chlParamUnit.VolUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtSingleVoltLowerValue, EnumUnitType.eUnit_Volt);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtSingleVoltLowerType == false && stepInfo.dPrtSingleVoltLowerValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtSingleVoltLower = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtSingleVoltLower;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtSingleVoltLower > 65536)
                {
                    //set id
                    stepInfo.dwPrtSingleVoltLower = gGetParamNameIDByReloadID(stepInfo.dwPrtSingleVoltLower, strName);
                }
            }
            itxtBoxPrtSingleVoltLower.Text = strName;


            // OpenVoltUpper uses the same literal, empty or ID handling with VolUnit and no
            // default seeding.
            if (stepInfo.boPrtOpenVoltUpperType == false && stepInfo.dPrtOpenVoltUpperValue != fDefaultValue)
            {
                stepInfo.dwPrtOpenVoltUpper = 0;
                if (chlParamUnit.VolUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtOpenVoltUpperValue, (EnumUnitType)chlParamUnit.VolUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtOpenVoltUpperValue, EnumUnitType.eUnit_Volt);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtOpenVoltUpperType == false && stepInfo.dPrtOpenVoltUpperValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtOpenVoltUpper = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtOpenVoltUpper;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtOpenVoltUpper > 65536)
                {
                    //set id
                    stepInfo.dwPrtOpenVoltUpper = gGetParamNameIDByReloadID(stepInfo.dwPrtOpenVoltUpper, strName);
                }
            }
            itxtBoxPrtOpenVoltUpper.Text = strName;


            // OpenVoltLower mirrors the upper one.
            if (stepInfo.boPrtOpenVoltLowerType == false && stepInfo.dPrtOpenVoltLowerValue != fDefaultValue)
            {
                stepInfo.dwPrtOpenVoltLower = 0;
                if (chlParamUnit.VolUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtOpenVoltLowerValue, (EnumUnitType)chlParamUnit.VolUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtOpenVoltLowerValue, EnumUnitType.eUnit_Volt);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtOpenVoltLowerType == false && stepInfo.dPrtOpenVoltLowerValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtOpenVoltLower = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtOpenVoltLower;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtOpenVoltLower > 65536)
                {
                    //set id
                    stepInfo.dwPrtOpenVoltLower = gGetParamNameIDByReloadID(stepInfo.dwPrtOpenVoltLower, strName);
                }
            }
            itxtBoxPrtOpenVoltLower.Text = strName;


            // VoltInspect follows the identical VolUnit pattern and is the last field loaded.
            if (stepInfo.boPrtVoltInspectType == false && stepInfo.dPrtVoltInspectValue != fDefaultValue)
            {
                stepInfo.dwPrtVoltInspect = 0;
                if (chlParamUnit.VolUnit > 0)
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltInspectValue, (EnumUnitType)chlParamUnit.VolUnit);
                }
                else
                {
                    strName = PridaLix.Misc.ChangeToString(stepInfo.dPrtVoltInspectValue, EnumUnitType.eUnit_Volt);
                }
                strName = PridaLix.Misc.TrimFloatStr(ref strName);
            }
            else if (stepInfo.boPrtVoltInspectType == false && stepInfo.dPrtVoltInspectValue == fDefaultValue)
            {
                strName = "";
                stepInfo.dwPrtVoltInspect = 0;
            }
            else
            {
                strName = "";
                uID = stepInfo.dwPrtVoltInspect;
                strName = getParamNameByID(uID);
                if (false == strName.Equals("") && stepInfo.dwPrtVoltInspect > 65536)
                {
                    //set id
                    stepInfo.dwPrtVoltInspect = gGetParamNameIDByReloadID(stepInfo.dwPrtVoltInspect, strName);
                }
            }
            // Last box written. After this returns, stepInfo holds every cleared ID, seeded
            // default, rewritten zero and remapped ID made above.
            itxtBoxPrtVoltInspect.Text = strName;

        }
		#endregion
	}
}
