/*
 * Collects the test header and step table edited in this control into the structures handed to the
 * caller, and fills the protection-parameter panel for the selected step row. GetStepTS cleans
 * four text fields into fixed byte buffers of m_testInfo and reads the numeric fields with unit
 * conversion. It then calls MergeMainAndCndStepTToStep to turn m_stepTCfg into the output step
 * list. The merge folds each condition row into the nearest preceding main step, renumbers line
 * IDs, and works out each cycle's nesting layer and per-layer position; it fails with a localized
 * message on an unknown step type or more than four cycle layers. setStepTPos labels the copy
 * button and picks a panel layout by step type, while the other helpers format option flags and
 * SetSMBSt actions as text and clear, title or lock the panel's text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;


namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        #region STEPS

        /// <summary>
        /// Fills m_testInfo from the header text boxes, hands it back through testInfo, and merges
        /// m_stepTCfg into stepInfos. The return value is the merge's result: false means strError
        /// holds a localized message. Text fields are cleaned first, so the stored names keep none
        /// of the characters removed or replaced below.
        /// </summary>
        private bool GetStepTS(ref StepInfoTS stepInfos, ref TestInfo testInfo, ref bool bReadOnly, ref bool bOnlyTable, ref string strError)
        {
            float fVal = 0.0f; 
            byte[] cText = new byte[1];
            ChlParamUnitVal tempUnit;
            // The main form's unit settings decide how capacity and voltage text is converted; a
            // unit value of 0 or less falls back to the default unit for that quantity.
            tempUnit = mainForm.m_ParamUnit;

            string strText = itxtBatteryBatch.Text.Trim();
            #region
            // Backslash and tab are removed outright, while * ? / CR LF < > | : each become '#',
            // so 'A/B:1' is stored as 'A#B#1'.
            strText = strText.Replace("\\", "");
            strText = strText.Replace("\t", "");
            strText = strText.Replace("*", "#");
            strText = strText.Replace("?", "#");
            strText = strText.Replace("/", "#");
            strText = strText.Replace("\r", "#");
            strText = strText.Replace("\n", "#");
            strText = strText.Replace("<", "#");
            strText = strText.Replace(">", "#");
            strText = strText.Replace("|", "#");
            strText = strText.Replace(":", "#");
            // Text of 32 characters or more is cut to its first 31, e.g. a 40-character batch
            // keeps characters 0 to 30.
            if (strText.Length >= 32)
            {
                strText = strText.Substring(0, 31);
            }
            #endregion
            // Encoding.Default turns the text into bytes in the system code page; clearing the
            // whole buffer first stops bytes of a longer earlier value from trailing after a
            // shorter new one.
            cText = System.Text.Encoding.Default.GetBytes(strText);
            Array.Clear(this.m_testInfo.szBatch, 0, this.m_testInfo.szBatch.Length);
            Array.Copy(cText, this.m_testInfo.szBatch, cText.Length);

            // Model, test name and file name go through the same cleaning and copy steps as the
            // batch.
            strText = itxtBatteryModel.Text.Trim();
            #region
            strText = strText.Replace("\\", "");
            strText = strText.Replace("\t", "");
            strText = strText.Replace("*", "#");
            strText = strText.Replace("?", "#");
            strText = strText.Replace("/", "#");
            strText = strText.Replace("\r", "#");
            strText = strText.Replace("\n", "#");
            strText = strText.Replace("<", "#");
            strText = strText.Replace(">", "#");
            strText = strText.Replace("|", "#");
            strText = strText.Replace(":", "#");
            if (strText.Length >= 32)
            {
                strText = strText.Substring(0, 31);
            }
            #endregion
            cText = System.Text.Encoding.Default.GetBytes(strText);
            Array.Clear(this.m_testInfo.szBatteryModel, 0, this.m_testInfo.szBatteryModel.Length);
            Array.Copy(cText, this.m_testInfo.szBatteryModel, cText.Length);

            strText = itxtTestName.Text.Trim();
            #region
            strText = strText.Replace("\\", "");
            strText = strText.Replace("\t", "");
            strText = strText.Replace("*", "#");
            strText = strText.Replace("?", "#");
            strText = strText.Replace("/", "#");
            strText = strText.Replace("\r", "#");
            strText = strText.Replace("\n", "#");
            strText = strText.Replace("<", "#");
            strText = strText.Replace(">", "#");
            strText = strText.Replace("|", "#");
            strText = strText.Replace(":", "#");
            // Test name and file name allow up to 63 characters instead of 31.
            if (strText.Length >= 64)
            {
                strText = strText.Substring(0, 63);
            }
            #endregion
            cText = System.Text.Encoding.Default.GetBytes(strText);
            Array.Clear(this.m_testInfo.szStepName, 0, this.m_testInfo.szStepName.Length);
            Array.Copy(cText, this.m_testInfo.szStepName, cText.Length);

            strText = itxtFileName.Text.Trim();
            #region
            strText = strText.Replace("\\", "");
            strText = strText.Replace("\t", "");
            strText = strText.Replace("*", "#");
            strText = strText.Replace("?", "#");
            strText = strText.Replace("/", "#");
            strText = strText.Replace("\r", "#");
            strText = strText.Replace("\n", "#");
            strText = strText.Replace("<", "#");
            strText = strText.Replace(">", "#");
            strText = strText.Replace("|", "#");
            strText = strText.Replace(":", "#");
            if (strText.Length >= 64)
            {
                strText = strText.Substring(0, 63);
            }
            #endregion
            cText = System.Text.Encoding.Default.GetBytes(strText);
            Array.Clear(this.m_testInfo.szFileName, 0, this.m_testInfo.szFileName.Length);
            Array.Copy(cText, this.m_testInfo.szFileName, cText.Length);
            strText = itxtNominalCapacity.Text.Trim();
            // Empty or non-numeric capacity stores 0. TryParse only validates here: the stored
            // value comes from Misc.ChangeToValue on the original text, scaled by the configured
            // capacity unit.
            if (("" == strText) || (!float.TryParse(strText, out fVal)))
            {
                this.m_testInfo.fSpecCap = 0;
            }
            else
            {
                if (tempUnit.CapUnit > 0)
                {
                    fVal = (float)Misc.ChangeToValue(strText, (EnumUnitType)tempUnit.CapUnit);
                }
                else
                {
                    fVal = (float)Misc.ChangeToValue(strText, EnumUnitType.eUnit_Cap);
                }
                this.m_testInfo.fSpecCap = fVal;
            }
            // Maximum charge voltage is converted the same way but lands in fChgMaxVolt, a field
            // of this control rather than of m_testInfo, so it does not travel with testInfo.
            strText = itxtMaxChgVolt.Text.Trim();
            if (("" == strText) || (!float.TryParse(strText, out fVal)))
            {
                this.fChgMaxVolt = 0;
            }
            else
            {
                if (tempUnit.VolUnit > 0)
                {
                    fVal = (float)Misc.ChangeToValue(strText, (EnumUnitType)tempUnit.VolUnit);
                }
                else
                {
                    fVal = (float)Misc.ChangeToValue(strText, EnumUnitType.eUnit_Volt);
                }
                this.fChgMaxVolt = fVal;
            }

            strText = itxtActiveMaterial.Text.Trim();
            // The active material value is stored as parsed, with no unit conversion, and falls
            // back to 0 like the other numeric fields.
            if ("" == strText || (false == float.TryParse(strText, out fVal))) { this.m_testInfo.fMaterialQuality = 0; }
            else
            {
                this.m_testInfo.fMaterialQuality = fVal;
            }

            #region 
            // The upload checkbox is stored as a byte flag, 1 when checked and 0 otherwise.
            if (this.cBoxUpload.Checked)
            {
                this.m_testInfo.m_btUploadServer = 1;
            }
            else
            {
                this.m_testInfo.m_btUploadServer = 0;
            }
            #endregion

            strText = itxtStartStepIdx.Text.Trim();
            // There is no fallback here: Convert.ToUInt32 throws a FormatException on empty or
            // non-integer text and an OverflowException on negative text, leaving before testInfo
            // and stepInfos are written.
            this.m_testInfo.dwStartFirstStepID = Convert.ToUInt32(strText);


            // testInfo receives m_testInfo only after every header field above has been set.
            testInfo = this.m_testInfo;

            // The merged table replaces stepInfos.m_vcStep and m_vcStepBgLine; on failure both may
            // hold only the rows merged before the error.
            bool bMerged = MergeMainAndCndStepTToStep(ref this.m_stepTCfg, ref stepInfos.m_vcStep, ref stepInfos.m_vcStepBgLine, ref strError);
            // The device type is narrowed to a byte. bReadOnly mirrors this control's m_bReadOnly,
            // while setStepTPos reads the main form's flag instead.
            stepInfos.m_btDevType = (byte)this.m_nDevType;
            bReadOnly = this.m_bReadOnly;
            return bMerged;
        }



        /// <summary>
        /// Rebuilds vcStepDest from the editing table vcStepSrc, in which condition rows follow the
        /// main step they belong to. Main and custom steps are deep-cloned with their stop
        /// conditions copied; each condition row adds its stop condition and control value to the
        /// last main step added. Line IDs are then renumbered from 1, old line positions go to
        /// vcStepBgLine, and cycle steps get their nesting layer and stack positions.
        /// </summary>
        private bool MergeMainAndCndStepTToStep(ref List<StepInfoT> vcStepSrc, ref List<StepInfoT> vcStepDest, ref List<byte> vcStepBgLine,
                        ref string strError)
        {
            // Both outputs are emptied first, so repeated calls on the same lists do not append to
            // old results.
            vcStepDest.Clear();
            vcStepBgLine.Clear();
            int nCndCount = 0;
            for (int l = 0; l < vcStepSrc.Count; l++)
            {
                EnumStepType nStepType = (EnumStepType)vcStepSrc[l].btStepType;
                switch (nStepType)
                {
                    // Rows of this type contribute nothing and are dropped.
                    case EnumStepType.stConditionAdd:
                        break;
                    case EnumStepType.stChgCurr:
                    case EnumStepType.stDChgCurr:
                    case EnumStepType.stChgVolt:
                    case EnumStepType.stRest:
                    case EnumStepType.stCycle:
                    case EnumStepType.stStop:
                    case EnumStepType.stChgCurrVolt:
                    case EnumStepType.stDChgPower:
                    case EnumStepType.stChgPower:
                    case EnumStepType.stDChgRes:
                    case EnumStepType.stChgRes:
                    case EnumStepType.stMeasureRes:
                    case EnumStepType.stPause:
                    case EnumStepType.stLCCV:
                    case EnumStepType.stLCCCCV:
                    case EnumStepType.stPulse:
                    case EnumStepType.stSim:
                    case EnumStepType.stPCCCV:
                    case EnumStepType.stDChgVolt:
                    case EnumStepType.stDChgCurrVolt:
                    case EnumStepType.stChgPowerVolt:
                    case EnumStepType.stDChgPowerVolt:
                        // The clone gets a fresh stop-condition set, so only the non-null entries
                        // of the source array are carried over; nCndCount stays 0 through this
                        // loop.
                        StepInfoT vars5x = new StepInfoT();
                        vcStepSrc[l].DeepCloneBySelf(ref vars5x);
                        vars5x.m_vcStopParamS = new StopCondParamS();
                        nCndCount = 0;
                        for (int j = 0; j < vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam.Length; j++)
                        {
                            if (vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam[j] != null)
                            {
                                vars5x.m_vcStopParamS.Add(vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam[j], nCndCount);
                            }
                        }
                        // Voltage control values are kept only when control bit 1 or 2 is enabled
                        // in the source, and the param1 values only when bit 7 is; otherwise they
                        // are zeroed in the clone.
                        if (!vcStepSrc[l].IsEnableCtrlPrmBit(1) && !vcStepSrc[l].IsEnableCtrlPrmBit(2))
                        {
                            vars5x.dwCtlVolt = 0;
                            vars5x.boCtlVoltValType = false;
                            vars5x.dCtlVoltValue = 0.0;
                        }
                        if (!vcStepSrc[l].IsEnableCtrlPrmBit(7))
                        {
                            vars5x.dwCtlParam1 = 0;
                            vars5x.boCtlParam1ValType = false;
                            vars5x.dCtlParam1Value = 0.0;
                        }
                        vcStepDest.Add(vars5x);
                        break;
                    // Custom steps start with control bit 8 set and keep it only when none of bits
                    // 1, 5, 6 and 7 is enabled in the source.
                    case EnumStepType.stConstom:
                        StepInfoT vars6x = new StepInfoT();
                        vcStepSrc[l].DeepCloneBySelf(ref vars6x);
                        vars6x.m_vcStopParamS = new StopCondParamS();
                        nCndCount = 0;
                        for (int j = 0; j < vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam.Length; j++)
                        {
                            if (vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam[j] != null)
                            {
                                vars6x.m_vcStopParamS.Add(vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam[j], nCndCount);
                            }
                        }
                        vars6x.SetCtrlPrmBit(8, true);
                        if (!vcStepSrc[l].IsEnableCtrlPrmBit(1))
                        {
                            vars6x.dwCtlVolt = 0;
                            vars6x.boCtlVoltValType = false;
                            vars6x.dCtlVoltValue = 0.0;
                        }
                        if (!vcStepSrc[l].IsEnableCtrlPrmBit(7))
                        {
                            vars6x.dwCtlParam1 = 0;
                            vars6x.boCtlParam1ValType = false;
                            vars6x.dCtlParam1Value = 0.0;
                        }
                        // The first enabled bit in the order 1, 5, 6, 7 decides the mode: bit 1
                        // takes the voltage fields and bit 7 the param1 fields, each clearing the
                        // general param fields, while bits 5 and 6 keep the cloned general param
                        // and only drop bit 8. E.g. a source with bits 5 and 7 both on follows the
                        // bit 5 branch, so param1 stays as cloned.
                        if (vcStepSrc[l].IsEnableCtrlPrmBit(1))
                        {
                            vars6x.dwCtlVolt = vcStepSrc[l].dwCtlVolt;
                            vars6x.boCtlVoltValType = vcStepSrc[l].boCtlVoltValType;
                            vars6x.dCtlVoltValue = vcStepSrc[l].dCtlVoltValue;
                            vars6x.dwCtlParam = 0;
                            vars6x.boCtlParamValType = false;
                            vars6x.dCtlParamValue = 0.0;
                            vars6x.SetCtrlPrmBit(1, true);
                            vars6x.SetCtrlPrmBit(8, false);
                        }
                        else if (vcStepSrc[l].IsEnableCtrlPrmBit(5))
                        {
                            vars6x.SetCtrlPrmBit(8, false);
                        }
                        else if (vcStepSrc[l].IsEnableCtrlPrmBit(6))
                        {
                            vars6x.SetCtrlPrmBit(8, false);
                        }
                        else if (vcStepSrc[l].IsEnableCtrlPrmBit(7))
                        {
                            vars6x.dwCtlParam1 = vcStepSrc[l].dwCtlParam1;
                            vars6x.boCtlParam1ValType = vcStepSrc[l].boCtlParam1ValType;
                            vars6x.dCtlParam1Value = vcStepSrc[l].dCtlParam1Value;
                            vars6x.dwCtlParam = 0;
                            vars6x.boCtlParamValType = false;
                            vars6x.dCtlParamValue = 0.0;
                            vars6x.SetCtrlPrmBit(7, true);
                            vars6x.SetCtrlPrmBit(8, false);
                        }
                        vcStepDest.Add(vars6x);
                        break;
                    // A condition row is merged into the last row of vcStepDest; condition rows
                    // that come before any main step are dropped.
                    case EnumStepType.stCondition:
                        if (vcStepDest.Count != 0)
                        {
                            nCndCount++;
                            int nMainRow = vcStepDest.Count - 1;
                            List<int> vcAdd = new List<int>();
                            // Candidate slots 0 to 31 of the main step's stop-condition bit mask.
                            for (int i = 0; i < 32; i++)
                            {
                                vcAdd.Add(i);
                            }
                            // Only the first stop condition of a condition row is used. It goes
                            // into the lowest slot whose bit is still clear, and that bit is then
                            // set: with bits 0 and 1 already used, it lands in slot 2. If all 32
                            // bits are set, rowT stays 0 and slot 0 is overwritten.
                            if (vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam[0] != null)
                            {
                                int rowT = 0;
                                for (int i = 0; i < vcAdd.Count; i++)
                                {
                                    if (!vcStepDest[nMainRow].IsEnableStopCondPrmBit(vcAdd[i]))
                                    {
                                        vcStepDest[nMainRow].SetStopCondPrmBit(vcAdd[i], true);
                                        rowT = i;
                                        break;
                                    }
                                }
                                vcStepDest[nMainRow].m_vcStopParamS.m_vcStopCondParam[rowT] = vcStepSrc[l].m_vcStopParamS.m_vcStopCondParam[0];
                            }
                            // The condition row keeps its value in the general param fields
                            // whatever its mode. The first enabled bit in the order 1, 2, 5, 6, 7,
                            // 8 picks the target on the main step: bits 1 and 2 write the voltage
                            // fields, bit 7 the param1 fields, and bits 5, 6 and 8 the general
                            // param fields. The same bit is then set on the main step.
                            if (vcStepSrc[l].IsEnableCtrlPrmBit(1))
                            {
                                vcStepDest[nMainRow].dwCtlVolt = vcStepSrc[l].dwCtlParam;
                                vcStepDest[nMainRow].boCtlVoltValType = vcStepSrc[l].boCtlParamValType;
                                vcStepDest[nMainRow].dCtlVoltValue = vcStepSrc[l].dCtlParamValue;
                                vcStepDest[nMainRow].SetCtrlPrmBit(1, true);
                            }
                            else if (vcStepSrc[l].IsEnableCtrlPrmBit(2))
                            {
                                vcStepDest[nMainRow].dwCtlVolt = vcStepSrc[l].dwCtlParam;
                                vcStepDest[nMainRow].boCtlVoltValType = vcStepSrc[l].boCtlParamValType;
                                vcStepDest[nMainRow].dCtlVoltValue = vcStepSrc[l].dCtlParamValue;
                                vcStepDest[nMainRow].SetCtrlPrmBit(2, true);
                            }
                            else if (vcStepSrc[l].IsEnableCtrlPrmBit(5))
                            {
                                vcStepDest[nMainRow].dwCtlParam = vcStepSrc[l].dwCtlParam;
                                vcStepDest[nMainRow].boCtlParamValType = vcStepSrc[l].boCtlParamValType;
                                vcStepDest[nMainRow].dCtlParamValue = vcStepSrc[l].dCtlParamValue;
                                vcStepDest[nMainRow].SetCtrlPrmBit(5, true);
                            }
                            else if (vcStepSrc[l].IsEnableCtrlPrmBit(6))
                            {
                                vcStepDest[nMainRow].dwCtlParam = vcStepSrc[l].dwCtlParam;
                                vcStepDest[nMainRow].boCtlParamValType = vcStepSrc[l].boCtlParamValType;
                                vcStepDest[nMainRow].dCtlParamValue = vcStepSrc[l].dCtlParamValue;
                                vcStepDest[nMainRow].SetCtrlPrmBit(6, true);
                            }
                            else if (vcStepSrc[l].IsEnableCtrlPrmBit(7))
                            {
                                vcStepDest[nMainRow].dwCtlParam1 = vcStepSrc[l].dwCtlParam;
                                vcStepDest[nMainRow].boCtlParam1ValType = vcStepSrc[l].boCtlParamValType;
                                vcStepDest[nMainRow].dCtlParam1Value = vcStepSrc[l].dCtlParamValue;
                                vcStepDest[nMainRow].SetCtrlPrmBit(7, true);
                            }
                            else if (vcStepSrc[l].IsEnableCtrlPrmBit(8))
                            {
                                vcStepDest[nMainRow].dwCtlParam = vcStepSrc[l].dwCtlParam;
                                vcStepDest[nMainRow].boCtlParamValType = vcStepSrc[l].boCtlParamValType;
                                vcStepDest[nMainRow].dCtlParamValue = vcStepSrc[l].dCtlParamValue;
                                vcStepDest[nMainRow].SetCtrlPrmBit(8, true);
                            }
                        }
                        break;
                    // Any other step type is reported through Trace.Assert and returns false,
                    // leaving vcStepDest holding the rows merged so far.
                    default:
                        Trace.Assert(false, multLangMng.GetLangStr(EnumLangID.Mac_Error_IllegalLogic));
                        strError = multLangMng.GetLangStr(EnumLangID.Mac_Error_IllegalLogic);
                        return false;
                }//end switch
            }//end for
            //Modify cycle ID
            for (int i = 0; i < vcStepDest.Count; i++)
            {
                // Each row's old line ID plus 1 is saved as its BgLine, then the line ID becomes
                // its 1-based position: a row with old line ID 4 that lands at index 1 gets BgLine
                // 5 and line ID 2. The byte cast keeps only the low 8 bits, so an old ID of 255
                // gives 0.
                vcStepBgLine.Add((byte)((uint)vcStepDest[i].wStepLineID + 1));//print line to begin 1 Different from the Step ID
                vcStepDest[i].wStepLineID = (int)(i + 1);
                vcStepDest[i].btStepBgLine = vcStepBgLine[i];
                // Cycle stack positions are reset here and filled in by the last loop of the
                // method.
                for (int k = 0; k < 4; k++)
                    vcStepDest[i].btCycleStackID[k] = 0;
            }
            //Find out all the cycle steps
            List<CYCLE_LAYER_DATA> vcCycleLayerData = new List<CYCLE_LAYER_DATA>();
            // Each cycle step becomes one entry spanning from the begin step ID held in its
            // dCtlParamValue to its own step ID; entries keep the order of the cycle steps in
            // vcStepDest.
            for (int i = 0; i < vcStepDest.Count; i++)
            {
                if (vcStepDest[i].btStepType == EnumStepType.stCycle)//cycleStep
                {
                    CYCLE_LAYER_DATA cStackTemp = new CYCLE_LAYER_DATA(0);
                    cStackTemp.dwBgnStepId = (UInt32)vcStepDest[i].dCtlParamValue;
                    cStackTemp.dwStepID = (UInt32)vcStepDest[i].dwStepID;
                    cStackTemp.LayerValue = 0;
                    for (int j = 0; j < 4; j++)
                        cStackTemp.cycStack[j] = 0;
                    vcCycleLayerData.Add(cStackTemp);
                }
            }
            for (int i = 0; i < vcCycleLayerData.Count; i++)
            {
                // Every cycle starts at layer 1. The entry is copied out, changed and stored back,
                // which a List of value types needs for the change to persist.
                CYCLE_LAYER_DATA cTempData = vcCycleLayerData[i];
                cTempData.LayerValue = 1;
                vcCycleLayerData[i] = cTempData;
            }
            //Count the number of layers of cycle 
            for (int i = vcCycleLayerData.Count - 1; (vcCycleLayerData.Count > 0) && (i >= 0); i--)
            {
                // Entry j counts as inside entry i when it begins at or after i's begin, or when
                // it begins before i's begin and ends after it; j then gets at least i's layer
                // plus 1. Walking i down from the last entry means every later entry has already
                // raised i, so i's layer is final when passed on. E.g. A (2..4) listed before B
                // (1..6): A's begin 2 >= B's begin 1, so A becomes layer 2 and B stays 1.
                for (int j = i - 1; j >= 0; j--)
                {
                    if ((vcCycleLayerData[j].dwBgnStepId >= vcCycleLayerData[i].dwBgnStepId)
                        || ((vcCycleLayerData[j].dwStepID > vcCycleLayerData[i].dwBgnStepId) && (vcCycleLayerData[j].dwBgnStepId < vcCycleLayerData[i].dwBgnStepId)))
                    {
                        CYCLE_LAYER_DATA cTempData = vcCycleLayerData[j];
                        cTempData.LayerValue = vcCycleLayerData[i].LayerValue + 1;
                        if (vcCycleLayerData[j].LayerValue < cTempData.LayerValue)
                        {
                            vcCycleLayerData[j] = cTempData;
                        }
                    }
                }
            }

            //Change the Main Table depth just as cycle
            int iNcyIndex = 0;
            // Cycle steps appear in vcStepDest in the order the entries were built, so the n-th
            // cycle step takes the n-th entry's layer.
            for (int i = 0; i < vcStepDest.Count; i++)
            {
                if ((vcStepDest[i].btStepType == EnumStepType.stCycle) && iNcyIndex < vcCycleLayerData.Count)
                {
                    vcStepDest[i].dwCndLoopLayer = vcCycleLayerData[iNcyIndex].LayerValue;
                    iNcyIndex++;
                }
            }

            //Calculate the number of cycle ID under each layer
            for (int i = 0; i < 4; i++) mvcStackLayerID[i] = 0;//计算每层的cycle ID;等同于cncStack的位置
            // Each cycle gets a 1-based ID counted separately per layer and stored in the cycStack
            // slot of its layer: layers 2, 1, 2 in list order give cycStack[1]=1, cycStack[0]=1
            // and cycStack[1]=2. mvcStackLayerID is a field, so its counters are reset before this
            // loop on every call.
            for (int i = 0; i < vcCycleLayerData.Count; i++)
            {
                CYCLE_LAYER_DATA cStackTemp = vcCycleLayerData[i];
                // cycStack and btCycleStackID each hold four levels, so a fifth layer has no slot
                // and the merge fails.
                if (cStackTemp.LayerValue > 4)//判断层数是否大于最大层数
                {
                    strError = multLangMng.GetLangStr(EnumLangID.Include_StepDF_CycleDept) + multLangMng.GetLangStr(EnumLangID.Include_StepDF_GreMaxDept);
                    return false;
                }
                if (cStackTemp.LayerValue == 1)
                {
                    cStackTemp.CycleID = mvcStackLayerID[0] + 1;
                    cStackTemp.cycStack[0] = cStackTemp.CycleID;//Relative position in this layer
                    mvcStackLayerID[0]++;

                }
                else if (cStackTemp.LayerValue == 2)
                {
                    cStackTemp.CycleID = mvcStackLayerID[1] + 1;
                    cStackTemp.cycStack[1] = cStackTemp.CycleID;
                    mvcStackLayerID[1]++;

                }
                else if (cStackTemp.LayerValue == 3)
                {
                    cStackTemp.CycleID = mvcStackLayerID[2] + 1;
                    cStackTemp.cycStack[2] = cStackTemp.CycleID;
                    mvcStackLayerID[2]++;

                }
                else if (cStackTemp.LayerValue == 4)
                {
                    cStackTemp.CycleID = mvcStackLayerID[3] + 1;
                    cStackTemp.cycStack[3] = cStackTemp.CycleID;
                    mvcStackLayerID[3]++;

                }
                vcCycleLayerData[i] = cStackTemp;
            }



            //Each step stacks forLayer stack cylce-under the upper top
            for (int i = vcCycleLayerData.Count - 1; (vcCycleLayerData.Count > 0) && (i >= 0); i--)
            {
                // With the same inside test as the layer pass, each inner entry j copies the outer
                // entry i's positions for levels 1 up to i's layer, so inner cycles carry their
                // ancestors' IDs. Continuing the example, A (layer 2, cycStack[1]=1) inside B
                // (layer 1, cycStack[0]=1) ends as [1,1,0,0]. A layer-4 entry copies nothing,
                // since anything inside it would be layer 5 and has already failed.
                CYCLE_LAYER_DATA cCycle = vcCycleLayerData[i];
                for (int j = i - 1; j >= 0; j--)
                {
                    if ((vcCycleLayerData[j].dwBgnStepId >= vcCycleLayerData[i].dwBgnStepId)
                        || ((vcCycleLayerData[j].dwStepID > vcCycleLayerData[i].dwBgnStepId) && (vcCycleLayerData[j].dwBgnStepId < vcCycleLayerData[i].dwBgnStepId)))
                    {//包括
                        CYCLE_LAYER_DATA cTempData = vcCycleLayerData[j];
                        if (cCycle.LayerValue == 1)
                        {
                            cTempData.cycStack[0] = cCycle.cycStack[0];
                        }
                        else if (cCycle.LayerValue == 2)
                        {
                            cTempData.cycStack[0] = cCycle.cycStack[0];
                            cTempData.cycStack[1] = cCycle.cycStack[1];
                        }
                        else if (cCycle.LayerValue == 3)
                        {
                            cTempData.cycStack[0] = cCycle.cycStack[0];
                            cTempData.cycStack[1] = cCycle.cycStack[1];
                            cTempData.cycStack[2] = cCycle.cycStack[2];
                        }

                        vcCycleLayerData[j] = cTempData;
                    }
                }
            }

            //within the layer, to find the set belongs to the inner layer....
            for (int i = 0; (vcCycleLayerData.Count > 0) && (i < vcCycleLayerData.Count); i++)
            {
                // Each step whose ID lies in a cycle's begin..end range takes that cycle's four
                // stack positions, but only while its first stack byte is still 0. Entries are
                // visited in list order, so a step inside both A and B keeps A's [1,1,0,0] because
                // A is listed first.
                CYCLE_LAYER_DATA cCycle = vcCycleLayerData[i];
                for (int j = 0; j < vcStepDest.Count; j++)
                {
                    if ((vcStepDest[j].dwStepID <= cCycle.dwStepID) && (vcStepDest[j].dwStepID >= cCycle.dwBgnStepId) && (vcStepDest[j].btCycleStackID[0] <= 0))
                    {
                        for (int jj = 0; jj < 4; jj++)
                        {
                            vcStepDest[j].btCycleStackID[jj] = (byte)cCycle.cycStack[jj];
                        }
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// Dispatches the step at row installStepRow to a per-type reader chosen by the type
        /// recorded in m_dataAdv; rows at or beyond m_dataAdv.Count return at once. Charge,
        /// discharge, rest and resistance steps share one reader, measure and pulse steps each have
        /// their own, and the remaining types need none.
        /// </summary>
        private void getStepTPos(int installStepRow)
        {
            if (installStepRow >= m_dataAdv.Count)
            {
                return;
            }
            // Both m_dataAdv and m_stepTCfg are indexed by row - 1, so the two lists must stay
            // aligned row for row.
            EnumStepType nStepType = (EnumStepType)m_dataAdv[installStepRow - 1].dwStepType;
            StepInfoT m_stepInfo = m_stepTCfg[installStepRow - 1];
            switch (nStepType)
            {
                case EnumStepType.stChgCurr:
                case EnumStepType.stDChgCurr:
                case EnumStepType.stChgVolt:
                case EnumStepType.stRest:
                case EnumStepType.stChgCurrVolt:
                case EnumStepType.stDChgPower:
                case EnumStepType.stChgPower:
                case EnumStepType.stDChgRes:
                case EnumStepType.stChgRes:
                case EnumStepType.stDChgCurrVolt:
                case EnumStepType.stChgPowerVolt:
                case EnumStepType.stDChgPowerVolt:
                    getTCommonPosParam(ref m_stepInfo);
                    break;
                case EnumStepType.stMeasureRes:
                    getMeasurePosParam(ref m_stepInfo);
                    break;
                case EnumStepType.stPulse:
                    getPulsePosParam(ref m_stepInfo);
                    break;
                case EnumStepType.stCycle:
                case EnumStepType.stStop:
                case EnumStepType.stPause:
                case EnumStepType.stLCCV:
                case EnumStepType.stLCCCCV:
                case EnumStepType.stSim:
                case EnumStepType.stPCCCV:
                case EnumStepType.stDChgVolt:
                    break;
                default:
                    break;
            }
        }


        private void getTCommonPosParam(ref StepInfoT stepInfo)
        {
        }

        private void getPulsePosParam(ref StepInfoT stepInfo)
        {
        }

        public void getMeasurePosParam(ref StepInfoT stepInfo)
        {
        }
        /// <summary>
        /// Refreshes the panel for the 1-based row currMainRow and ignores rows outside
        /// 1..m_dataAdv.Count. The step type from m_dataAdv names the copy button and selects the
        /// layout index passed to showStepPos together with the main form's read-only flag.
        /// </summary>
        private void setStepTPos(int currMainRow)
        {
            if (currMainRow <= 0 || currMainRow > m_dataAdv.Count)
            {
                return;
            }
            EnumStepType nStepType = (EnumStepType)m_dataAdv[currMainRow - 1].dwStepType;
            // The caption is the localized prefix, a space, the step type name and the localized
            // suffix, so it names the type the button applies to.
            string stepName = multLangMng.GetLangStr(EnumLangID.BuildTest_CopyParamToStepType) + " " + Misc.EnumStepTypeToStr(nStepType) + multLangMng.GetLangStr(EnumLangID.BuildTest_Steps);
            this.btnParamToStepType.Text = stepName;
            StepInfoT currStep = this.m_stepTCfg[currMainRow - 1];
            switch (nStepType)
            {
                case EnumStepType.stChgCurr:
                case EnumStepType.stDChgCurr:
                case EnumStepType.stChgVolt:
                case EnumStepType.stChgCurrVolt:
                case EnumStepType.stDChgPower:
                case EnumStepType.stChgPower:
                case EnumStepType.stDChgRes:
                case EnumStepType.stChgRes:
                case EnumStepType.stSim:
                case EnumStepType.stDChgCurrVolt:
                case EnumStepType.stChgPowerVolt:
                case EnumStepType.stDChgPowerVolt:
                case EnumStepType.stConstom:
                    setCurrModePos(currStep);
                    setTNormalPosParam(ref currStep);
                    this.showStepPos(0, this.mainForm.m_bReadOnly);
                    break;
                // Rest and cycle steps use layout 1; the other parameter-bearing types above and
                // below share layout 0.
                case EnumStepType.stRest:
                case EnumStepType.stCycle:
                    setCurrModePos(currStep);
                    setTNormalPosParam(ref currStep);
                    this.showStepPos(1, this.mainForm.m_bReadOnly);
                    break;
                case EnumStepType.stMeasureRes:
                case EnumStepType.stPulse:
                    setCurrModePos(currStep);
                    setTNormalPosParam(ref currStep);
                    this.showStepPos(0, this.mainForm.m_bReadOnly);
                    break;
                // Pause steps show layout 4 with every field blanked. The group title is set after
                // ClearComPosParam because clearing also empties gpbParam.Text.
                case EnumStepType.stPause:
                    setCurrModePos(this.m_stepTCfg[currMainRow - 1]);
                    this.showStepPos(4, this.mainForm.m_bReadOnly);
                    ClearComPosParam();
                    setgpbPosParamName(this.m_stepTCfg[currMainRow - 1]);


                    break;
                // Stop steps refresh all fields and set the title without calling showStepPos; the
                // types below only get the button caption.
                case EnumStepType.stStop:
                    refreshAllPosParam();
                    setgpbPosParamName(this.m_stepTCfg[currMainRow - 1]);
                    break;
                case EnumStepType.stLCCV:
                case EnumStepType.stLCCCCV:
                case EnumStepType.stPCCCV:
                case EnumStepType.stDChgVolt:
                    break;
                default:
                    break;
            }
        }

        private void setCurrModePos(StepInfoT stepInfo)
        {
            uint dwMode = stepInfo.dwStepCurrMode;
            uint dwTempValue = stepInfo.dwStepCurrMode;
            dwTempValue = dwTempValue & 2;
        }



        /// <summary>
        /// Builds a four-letter Y/N string from bits 4, 8, 16 and 32 of dwOptions, in that order;
        /// condition rows get an empty string. E.g. dwOptions 20 (bits 4 and 16) gives 'YNYN', and
        /// bits outside mask 60 are ignored.
        /// </summary>
        private string getStepOptions(EnumStepType btStepType, uint dwOptions)
        {
            string currOption = "";
            if (((byte)btStepType == (byte)EnumStepType.stCondition) || ((byte)btStepType == (byte)EnumStepType.stConditionAdd))
            {
                return currOption;
            }
            uint uiValue = dwOptions & 60;
            uint uiTempValue = uiValue;
            uint uiTempValue1 = uiValue;
            uint uiTempValue2 = uiValue;
            uiTempValue = uiTempValue & 4;
            if (uiTempValue > 0) { currOption = currOption + "Y"; }
            else { currOption = currOption + "N"; }
            uiTempValue1 = uiTempValue1 & 8;
            if (uiTempValue1 > 0) { currOption = currOption + "Y"; }
            else { currOption = currOption + "N"; }
            uiTempValue2 = uiTempValue2 & 16;
            if (uiTempValue2 > 0) { currOption = currOption + "Y"; }
            else { currOption = currOption + "N"; }
            uiTempValue = uiValue & 32;
            if (uiTempValue > 0) { currOption = currOption + "Y"; }
            else { currOption = currOption + "N"; }
            return currOption;
        }
        /// <summary>
        /// Merges the option bits 0x3C of dwFlags into dwStepCurrMode with OR, so it can only set
        /// bits and never clears them: mode 0x05 with flags 0x48 becomes 0x0D, because the 0x40 bit
        /// lies outside the mask.
        /// </summary>
        private void setStepOptions(ref StepInfoT stepInfo, uint dwFlags)
        {
            UInt32 dwCurrMode = stepInfo.dwStepCurrMode;
            dwFlags = dwFlags & 0x3C;//60
            dwCurrMode = dwFlags | dwCurrMode;
            stepInfo.dwStepCurrMode = dwCurrMode;
        }


        /// <summary>
        /// Formats a SetSMBSt action as text: 'Read 0x' for btReadWrite 1, 'Write 0x' for 2 or 3,
        /// no prefix for other values, then the address as two lowercase hex digits and a space. A
        /// variable name, when bWriteVar is set, takes the place of the data; otherwise a write
        /// lists btActionBytes bytes of m_vcbtWriteVal. E.g. a write to 0x0A of 01 and FF gives
        /// 'Write 0x0a 01 ff'.
        /// </summary>
        private string getCombineSetSMB(SetSMBSt SMBst)
        {
            string combineString = "";
            if (SMBst.btReadWrite == 1)//1 read
            {
                combineString = "Read 0x";
            }
            else if (SMBst.btReadWrite == 2 || SMBst.btReadWrite == 3)//2,3 write
            {
                combineString = "Write 0x";
            }
            combineString = combineString + (Convert.ToString(SMBst.btActionAddr, 16)).PadLeft(2, '0');
            combineString = combineString + " ";
            if (SMBst.bWriteVar)
                combineString = combineString + (new String(SMBst.m_vcWriteVarName));
            else if (SMBst.btReadWrite == 2 || SMBst.btReadWrite == 3)
            {
                string strByte = "";
                for (int i = 0; i < SMBst.btActionBytes; i++)
                {
                    if (i > 0)
                    {
                        strByte = strByte + " ";
                    }
                    strByte = strByte + (Convert.ToString(SMBst.m_vcbtWriteVal[i], 16)).PadLeft(2, '0');
                }
                combineString = combineString + strByte;
                // The verify suffix is added only after written bytes, never after a variable name
                // or a read.
                if (SMBst.bReadVerify)
                    combineString = combineString + " Verify";
            }
            return combineString;
        }

        /// <summary>
        /// Disables every protection, recovery and temperature box and both copy buttons when the
        /// main form is read-only. It never enables them, so when the form is not read-only each
        /// control keeps its current Enabled state.
        /// </summary>
        private void setTNormalPosParamEnable(bool bReadOnlye)
        {
            if (mainForm.m_bReadOnly)
            {
                itxtBoxPrtVoltUpper.Enabled = false; itxtBoxPrtVoltLower.Enabled = false; itxtBoxPrtCurrUpper.Enabled = false;
                itxtBoxPrtCurrLower.Enabled = false; itxtBoxPrtCapUpper.Enabled = false; itxtBoxPrtTempUpper.Enabled = false;
                itxtBoxPrtTempLower.Enabled = false; itxtBoxPrtEngUpper.Enabled = false; itxtBoxPrtCurrDiff.Enabled = false;
                itxtBoxPrtVoltDiff.Enabled = false;
                itxtBoxWorkTemp.Enabled = false;
                itxtBoxTempWave.Enabled = false;
                itxtBoxTempKeep.Enabled = false;
                itxtBoxRcrTime.Enabled = false; itxtBoxRcrCurr.Enabled = false; itxtBoxRcrVolt.Enabled = false;
                itxtBoxPrtVoltInspect.Enabled = false; itxtBoxPrtOpenVoltLower.Enabled = false; itxtBoxPrtOpenVoltUpper.Enabled = false;
                itxtBoxPrtSingleVoltLower.Enabled = false; itxtBoxPrtSingleVoltUpper.Enabled = false; btnParamToStepType.Enabled = false; btnPrtParamToAll.Enabled = false;
            }
        }
        /// <summary>
        /// Blanks every protection, recovery and temperature box and the group title, so a step
        /// type without these parameters shows no values left from the previously selected row.
        /// </summary>
        private void ClearComPosParam()
        {
            string strInit = "";
            itxtBoxPrtVoltUpper.Text = strInit; itxtBoxPrtVoltLower.Text = strInit;
            itxtBoxPrtCurrUpper.Text = strInit; itxtBoxPrtCurrLower.Text = strInit;
            itxtBoxPrtCapUpper.Text = strInit; itxtBoxPrtEngUpper.Text = strInit;
            itxtBoxPrtTempUpper.Text = strInit; itxtBoxPrtTempLower.Text = strInit;
            itxtBoxPrtVoltDiff.Text = strInit; itxtBoxPrtCurrDiff.Text = strInit;
            itxtBoxRcrTime.Text = strInit;
            itxtBoxRcrVolt.Text = strInit; itxtBoxRcrCurr.Text = strInit; itxtBoxPrtSingleVoltUpper.Text = strInit;
            itxtBoxPrtSingleVoltLower.Text = strInit; itxtBoxPrtOpenVoltUpper.Text = strInit; itxtBoxPrtOpenVoltLower.Text = strInit;
            itxtBoxPrtVoltInspect.Text = strInit;
            itxtBoxWorkTemp.Text = strInit;
            itxtBoxTempKeep.Text = strInit;
            itxtBoxTempWave.Text = strInit;
            gpbParam.Text = strInit;
        }

        /// <summary>
        /// The title is the localized current-step label, a colon and five spaces, the step ID, a
        /// space and the step type name; step 3 therefore shows the label, then '3 ' and its type
        /// name.
        /// </summary>
        private void setgpbPosParamName(StepInfoT stepInfo)
        {
            string gpbParamText = "";
            gpbParamText = multLangMng.GetLangStr(EnumLangID.BuildTest_gpbCurrStep) + ":     " + stepInfo.dwStepID.ToString() + " ";
            gpbParamText += Misc.EnumStepTypeToStr(stepInfo.btStepType);
            gpbParam.Text = gpbParamText;
        }
        #endregion
    }
}
