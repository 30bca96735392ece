/*
 * Writes a step's optional parameter blocks (pulse profiles, voltage and current wavy settings,
 * DCR measurement, SIM file, one stop condition, record details) into the binStreamA3 writer, and
 * builds lists of instruction words for variable initialization. Each Write method turns
 * parameter-list indices into variable IDs through gGetVarIDByParamName, or values into constant
 * IDs through mainForm.m_FConstVarS. It then encodes its block, checks the written length against
 * getEncodeSize with Trace.Assert, and pads the block to a multiple of 4 bytes. The writers share
 * mainForm.m_dwSpecialID as a running word counter. Each returned tag has 0x20 in the top byte, a
 * block kind in bits 20–23 and the counter value from before the block. The counter then grows by
 * the block's padded word count, so each tag depends on how many words earlier calls added.
 * Several writers also store the resolved IDs back into the caller's StepInfoT.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {

        /// <summary>
        /// Resolves the variable-typed fields of the first 16 pulse profiles, converts the pulse
        /// parameters through the constant table, encodes them to binStreamA3 and returns a tag of
        /// kind 1. stepInfoExcuteTmp and strError are neither read nor set here. The resolved IDs
        /// are written back into stepT.stPulsePrm, so after the call those fields hold variable IDs
        /// rather than list indices.
        /// </summary>
        private uint WriteStepPulse(ref StepInfoExcute stepInfoExcuteTmp, ref StepInfoT stepT, ref BinaryWriter binStreamA3, ref string strError)
        {
            uint dwID = 0;
            // Parameter list whose positions are the indices stored in the variable-typed fields
            // below.
            List<ParamName> vcParas = mainForm.m_vcParamNameS;

            // Start position of this block; the encoded length used for the assertion and the
            // padding is measured from here.
            long CurPos = binStreamA3.BaseStream.Position;

            // Exchange-code form sized for 16 profiles, the same cap the loop applies with o < 16.
            st_PulsePrmExCode stPulsePrm = new st_PulsePrmExCode(16);

            // Runs dwPulseCount times but touches only profiles 0–15; with a count of 20, profiles
            // 16–19 are passed over without any change.
            for (int o = 0; o < (int)stepT.stPulsePrm.dwPulseCount; o++)
            {
                if (o < 16)
                {
                    // A true bf...Type flag means the matching dwf...ID holds an index into
                    // m_vcParamNameS. An in-range index is replaced by that parameter's variable
                    // ID, and an index at or past the end of the list is kept as it is. Example:
                    // with 5 parameters, index 3 becomes gGetVarIDByParamName(vcParas[3]) and
                    // index 7 stays 7. Every field resolved below follows this rule.
                    if (stepT.stPulsePrm.pulseProfile[o].bfValueType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfValueID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfValueID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfValueID = dwID;
                    }
                    // Protection voltage upper and lower limits, resolved exactly like the value
                    // field.
                    if (stepT.stPulsePrm.pulseProfile[o].bfPrtVoltUpperType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfPrtVoltUpperID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfPrtVoltUpperID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfPrtVoltUpperID = dwID;
                    }
                    if (stepT.stPulsePrm.pulseProfile[o].bfPrtVoltLowerType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfPrtVoltLowerID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfPrtVoltLowerID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfPrtVoltLowerID = dwID;
                    }

                    // Protection current limits, then the delta voltage and delta current fields,
                    // each resolved only when its own type flag is set.
                    if (stepT.stPulsePrm.pulseProfile[o].bfPrtCurrUpperType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfPrtCurrUpperID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfPrtCurrUpperID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfPrtCurrUpperID = dwID;
                    }
                    if (stepT.stPulsePrm.pulseProfile[o].bfPrtCurrLowerType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfPrtCurrLowerID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfPrtCurrLowerID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfPrtCurrLowerID = dwID;
                    }

                    if (stepT.stPulsePrm.pulseProfile[o].bfPrtDeltaVoltType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfPrtDeltaVoltID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfPrtDeltaVoltID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfPrtDeltaVoltID = dwID;
                    }
                    if (stepT.stPulsePrm.pulseProfile[o].bfPrtDeltaCurrType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfPrtDeltaCurrID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfPrtDeltaCurrID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfPrtDeltaCurrID = dwID;
                    }


                    // Condition voltage field, the last one resolved before the profiles go
                    // through PulseToExCode.
                    if (stepT.stPulsePrm.pulseProfile[o].bfCndVoltType)
                    {
                        int nIndex = (int)stepT.stPulsePrm.pulseProfile[o].dwfCndVoltID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.stPulsePrm.pulseProfile[o].dwfCndVoltID;
                        }
                        stepT.stPulsePrm.pulseProfile[o].dwfCndVoltID = dwID;
                    }
                    stepT.stPulsePrm.pulseProfile[o].dwReserve = stepT.stPulsePrm.pulseProfile[o].dwReserve;
                }
            }

            //转换ID
            stPulsePrm.PulseToExCode(stepT.stPulsePrm, ref mainForm.m_FConstVarS);
            // By this point PulseToExCode has filled stPulsePrm from the resolved stepT data and
            // the constant table; Encode writes it starting at CurPos.
            stPulsePrm.Encode(binStreamA3);
            // Bytes actually written; when this differs from getEncodeSize, Trace.Assert reports a
            // length mismatch.
            uint dwPulseLen1 = (uint)(binStreamA3.BaseStream.Position - CurPos);
            if (dwPulseLen1 != stPulsePrm.getEncodeSize())
            {
                Trace.Assert(false, "Pulse缓冲区长度不一致 ");
            }

            // Tag layout: 0x20 in bits 24–31, block kind 1 in bits 20–23, and the counter value
            // before this block in the low bits. Example: counter 0x30 gives 0x20100030.
            var dwTagID = (0x20u << 24) | (0x1u << 20) | mainForm.m_dwSpecialID;
            // Rounds the byte length up to whole 4-byte words and pads with zero bytes. Example:
            // 10 bytes is 2 words with a remainder of 2, so it becomes 3 words and 12 − 10 = 2
            // padding bytes are written; 12 bytes is 3 words with no padding.
            uint dwSpeLenInt = dwPulseLen1 / 4;
            if ((dwPulseLen1 % 4) > 0)
            {
                dwSpeLenInt++;
                //需要4字节对齐
                uint dwAppend_0 = dwSpeLenInt * 4 - dwPulseLen1;
                for (int i = 0; i < dwAppend_0; i++)
                {
                    binStreamA3.Write((Byte)0);
                }
            }
            // Advances the shared counter by the padded word count so that the next block's tag
            // comes after this one; in the 10-byte example the counter grows by 3.
            mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)dwSpeLenInt;
            return dwTagID;
        }
        /// <summary>
        /// Builds the voltage wavy block of kind 4 from up to three bias settings in mProfPrtParam
        /// and returns its tag.
        /// </summary>
        private uint WriteVoltageWavyProfParam(ref StepInfoT stepT, ref BinaryWriter binStreamA3, ref string strError)
        {
            long CurPos = binStreamA3.BaseStream.Position;

            WavyS_Excode swavy = new WavyS_Excode();
            bool bFlag = false;
            // Slots are filled only when this master switch is on; otherwise all three keep the
            // defaults of a new WavyS_Excode and only nValidCnt is set.
            if (stepT.mProfPrtParam.bAtl_CCVolBiasSetting)
            {
                if (stepT.mProfPrtParam.bCCVBiasSetting1)
                {
                    // A setting is copied only if all three of its values are greater than zero,
                    // and a single zero or negative value leaves the whole slot at its default.
                    // Example: {1.0, 2.0, 0.5} is copied as lower 1.0, upper 2.0, bias 0.5, while
                    // {1.0, 0, 0.5} is dropped. The values are narrowed from double to float.
                    bFlag = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (stepT.mProfPrtParam.dAtl_CCVolBiasSetting1[i] <= 0)
                        {
                            bFlag = false;
                            break;
                        }
                    }
                    if (bFlag == true)
                    {
                        swavy.mWavy[0].fCapLower = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting1[0];
                        swavy.mWavy[0].fCapUpper = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting1[1];
                        swavy.mWavy[0].fBiasValue = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting1[2];
                    }
                }
                // bFlag is set again for each setting, so a rejected first setting has no effect
                // on the second or third.
                if (stepT.mProfPrtParam.bCCVBiasSetting2)
                {
                    bFlag = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (stepT.mProfPrtParam.dAtl_CCVolBiasSetting2[i] <= 0)
                        {
                            bFlag = false;
                            break;
                        }
                    }
                    if (bFlag == true)
                    {
                        swavy.mWavy[1].fCapLower = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting2[0];
                        swavy.mWavy[1].fCapUpper = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting2[1];
                        swavy.mWavy[1].fBiasValue = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting2[2];
                    }
                }
                if (stepT.mProfPrtParam.bCCVBiasSetting3)
                {
                    bFlag = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (stepT.mProfPrtParam.dAtl_CCVolBiasSetting3[i] <= 0)
                        {
                            bFlag = false;
                            break;
                        }
                    }
                    if (bFlag == true)
                    {
                        swavy.mWavy[2].fCapLower = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting3[0];
                        swavy.mWavy[2].fCapUpper = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting3[1];
                        swavy.mWavy[2].fBiasValue = (float)stepT.mProfPrtParam.dAtl_CCVolBiasSetting3[2];
                    }
                }
            }
            // Set whether or not any slot was filled.
            swavy.nValidCnt = stepT.mProfPrtParam.dwAtl_VoltRiseErrorCount;

            // Encode may report problems through strError; the byte length is still compared with
            // getEncodeSize below.
            swavy.Encode(binStreamA3, ref strError);
            uint dwPulseLen1 = (uint)(binStreamA3.BaseStream.Position - CurPos);
            if (dwPulseLen1 != swavy.getEncodeSize())
            {
                Trace.Assert(false, "VoltWavy缓冲区长度不一致 ");
            }
            // Kind 4 in bits 20–23; padding and the counter advance follow the same rule as the
            // pulse block.
            var dwTagID = (0x20u << 24) | (0x4u << 20) | mainForm.m_dwSpecialID;
            uint dwSpeLenInt = dwPulseLen1 / 4;
            if ((dwPulseLen1 % 4) > 0)
            {
                dwSpeLenInt++;
                //需要4字节对齐
                uint dwAppend_0 = dwSpeLenInt * 4 - dwPulseLen1;
                for (int i = 0; i < dwAppend_0; i++)
                {
                    binStreamA3.Write((Byte)0);
                }
            }
            mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)dwSpeLenInt;
            return dwTagID;
        }
        /// <summary>
        /// Current counterpart of WriteVoltageWavyProfParam with the same three-slot, all-positive
        /// rule. Its values come from the dAtl_PrtCurrBias arrays under bAtl_CurBiasSetting, its
        /// count from dwAtl_CurrRiseErrorCount, and its block kind is 5.
        /// </summary>
        private uint WriteCurrentWavyProfParam(ref StepInfoT stepT, ref BinaryWriter binStreamA3, ref string strError)
        {
            long CurPos = binStreamA3.BaseStream.Position;

            WavyS_Excode swavy = new WavyS_Excode();
            bool bFlag = false;
            if (stepT.mProfPrtParam.bAtl_CurBiasSetting)
            {
                if (stepT.mProfPrtParam.bCurBiasSetting1)
                {
                    bFlag = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (stepT.mProfPrtParam.dAtl_PrtCurrBias1[i] <= 0)
                        {
                            bFlag = false;
                            break;
                        }
                    }
                    if (bFlag == true)
                    {
                        swavy.mWavy[0].fCapLower = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias1[0];
                        swavy.mWavy[0].fCapUpper = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias1[1];
                        swavy.mWavy[0].fBiasValue = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias1[2];
                    }
                }
                if (stepT.mProfPrtParam.bCurBiasSetting2)
                {
                    bFlag = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (stepT.mProfPrtParam.dAtl_PrtCurrBias2[i] <= 0)
                        {
                            bFlag = false;
                            break;
                        }
                    }
                    if (bFlag == true)
                    {
                        swavy.mWavy[1].fCapLower = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias2[0];
                        swavy.mWavy[1].fCapUpper = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias2[1];
                        swavy.mWavy[1].fBiasValue = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias2[2];
                    }
                }
                if (stepT.mProfPrtParam.bCurBiasSetting3)
                {
                    bFlag = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (stepT.mProfPrtParam.dAtl_PrtCurrBias3[i] <= 0)
                        {
                            bFlag = false;
                            break;
                        }
                    }
                    if (bFlag == true)
                    {
                        swavy.mWavy[2].fCapLower = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias3[0];
                        swavy.mWavy[2].fCapUpper = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias3[1];
                        swavy.mWavy[2].fBiasValue = (float)stepT.mProfPrtParam.dAtl_PrtCurrBias3[2];
                    }
                }
            }
            swavy.nValidCnt = stepT.mProfPrtParam.dwAtl_CurrRiseErrorCount;

            swavy.Encode(binStreamA3, ref strError);
            uint dwPulseLen1 = (uint)(binStreamA3.BaseStream.Position - CurPos);
            if (dwPulseLen1 != swavy.getEncodeSize())
            {
                Trace.Assert(false, "CurrentWavy缓冲区长度不一致 ");
            }
            // Kind 5 tag; the block is padded to 4-byte words like the others.
            var dwTagID = (0x20u << 24) | (0x5u << 20) | mainForm.m_dwSpecialID;
            uint dwSpeLenInt = dwPulseLen1 / 4;
            if ((dwPulseLen1 % 4) > 0)
            {
                dwSpeLenInt++;
                //需要4字节对齐
                uint dwAppend_0 = dwSpeLenInt * 4 - dwPulseLen1;
                for (int i = 0; i < dwAppend_0; i++)
                {
                    binStreamA3.Write((Byte)0);
                }
            }
            mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)dwSpeLenInt;
            return dwTagID;
        }

        /// <summary>
        /// Encodes the DCR measurement block of kind 2. The pulse and rest times are copied, then
        /// each of the two currents is resolved either to a variable ID or to a constant ID.
        /// </summary>
        private uint WriteStepMeasureRes(ref StepInfoT stepT, ref BinaryWriter binStreamA3, ref string strError)
        {
            long CurPos = binStreamA3.BaseStream.Position;
            uint dwID = 0;
            List<ParamName> vcParas = mainForm.m_vcParamNameS;

            st_DCRPrm_ExCode stPulsePrm = new st_DCRPrm_ExCode(0);
            stPulsePrm.tmDCRPulse1 = stepT.stDCRPrm.tmDCRPulse1;
            stPulsePrm.tmDCRPulse2 = stepT.stDCRPrm.tmDCRPulse2;
            stPulsePrm.tmRest = stepT.stDCRPrm.tmRest;
            // Variable-typed current: the stored ID is an index into m_vcParamNameS. When it is in
            // range, the variable ID goes into both the encoded struct and stepT. When it is out
            // of range, neither is set here, so the encoded ID keeps its constructor value and
            // stepT keeps the index.
            if (stepT.stDCRPrm.bDCRCurr1Type == true)
            {
                int nIndex = (int)stepT.stDCRPrm.dwDCRCurr1ID;
                if (stepT.stDCRPrm.dwDCRCurr1ID < vcParas.Count)
                {

                    dwID = gGetVarIDByParamName(vcParas[nIndex]);
                    stPulsePrm.dwDCRCurr1ID = dwID;
                    stepT.stDCRPrm.dwDCRCurr1ID = dwID;
                }
            }
            else
            {
                // Constant-typed current: the ID comes from the constant table, looked up by the
                // float value, and the value itself is carried along too.
                stPulsePrm.dwDCRCurr1ID = mainForm.m_FConstVarS.gGetIDByValue(stepT.stDCRPrm.fDCRCurr1);
                stPulsePrm.fDCRCurr1 = stepT.stDCRPrm.fDCRCurr1;
            }
            // The second current goes through the same two branches.
            if (stepT.stDCRPrm.bDCRCurr2Type == true)
            {
                int nIndex = (int)stepT.stDCRPrm.dwDCRCurr2ID;
                if (stepT.stDCRPrm.dwDCRCurr2ID < vcParas.Count)
                {

                    dwID = gGetVarIDByParamName(vcParas[nIndex]);
                    stPulsePrm.dwDCRCurr2ID = dwID;
                    stepT.stDCRPrm.dwDCRCurr2ID = dwID;
                }
            }
            else
            {
                stPulsePrm.dwDCRCurr2ID = mainForm.m_FConstVarS.gGetIDByValue(stepT.stDCRPrm.fDCRCurr2);
                stPulsePrm.fDCRCurr2 = stepT.stDCRPrm.fDCRCurr2;
            }

            // 129 is passed to Encode as it stands; the length check below compares against
            // getEncodeSize.
            stPulsePrm.Encode(129, binStreamA3, ref strError);
            uint dwPulseLen1 = (uint)(binStreamA3.BaseStream.Position - CurPos);
            if (dwPulseLen1 != stPulsePrm.getEncodeSize())
            {
                Trace.Assert(false, "DCR缓冲区长度不一致 ");
            }

            // Kind 2 tag built from the counter value before this block.
            var dwTagID = (0x20u << 24) | (0x2u << 20) | mainForm.m_dwSpecialID;
            uint dwSpeLenInt = dwPulseLen1 / 4;
            if ((dwPulseLen1 % 4) > 0)
            {
                dwSpeLenInt++;
                //需要4字节对齐
                uint dwAppend_0 = dwSpeLenInt * 4 - dwPulseLen1;
                for (int i = 0; i < dwAppend_0; i++)
                {
                    binStreamA3.Write((Byte)0);
                }
            }
            mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)dwSpeLenInt;
            return dwTagID;
        }
        /// <summary>
        /// Encodes stSIMFile as a block of kind 7. There is no length assertion here; only the
        /// measured length drives the padding and the counter.
        /// </summary>
        private uint WriteStepSIMFile(ref StepInfoT stepT, ref BinaryWriter binStreamA3, ref string strError)
        {
            long CurPos = binStreamA3.BaseStream.Position;
            stepT.stSIMFile.Encode(binStreamA3, ref strError);
            uint dwPulseLen1 = (uint)(binStreamA3.BaseStream.Position - CurPos);
            var dwTagID = (0x20u << 24) | (0x7u << 20) | mainForm.m_dwSpecialID;
            uint dwSpeLenInt = dwPulseLen1 / 4;
            if ((dwPulseLen1 % 4) > 0)
            {
                dwSpeLenInt++;
                //需要4字节对齐
                uint dwAppend_0 = dwSpeLenInt * 4 - dwPulseLen1;
                for (int i = 0; i < dwAppend_0; i++)
                {
                    binStreamA3.Write((Byte)0);
                }
            }
            mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)dwSpeLenInt;
            return dwTagID;
        }
        /// <summary>
        /// Writes one stop condition's parameter record to binStreamA3 and returns a tag of kind 0,
        /// which sets only 0x20 and the counter. Code for a called action goes to binStreamA1
        /// instead. An index outside 0–32 returns 0 and writes nothing. A null or disabled
        /// condition also writes nothing but still returns a tag for the unchanged counter, which
        /// is not advanced.
        /// </summary>
        private uint WriteStepCndExpr(ref StepInfoExcute stepInfoExcuteTmp, StepInfoT stepT, int nIndex, ref BinaryWriter binStreamA1, ref BinaryWriter binStreamA3, ref string strError)
        {
            if (nIndex < 0 || nIndex > 32)
                return 0;

            uint dwRes = 0;
            long CurPos = binStreamA3.BaseStream.Position;

            // Both conditions are required: the demo entry must be non-null and the step's enable
            // bit for nIndex must be set.
            if (stepInfoExcuteTmp.m_hStopCondParamsDemo.m_vcStopCondParamDemo[nIndex] != null && stepT.IsEnableStopCondPrmBit(nIndex))  // if enable this Prm
            {
                StopCondParamDemo vChkParamDemo = stepInfoExcuteTmp.m_hStopCondParamsDemo.m_vcStopCondParamDemo[nIndex];

                // An nActPrm of 1 means an action still has to be resolved. It is cleared first,
                // so if none of the three action kinds applies, or the chosen one fails its
                // checks, the record is written with 0.
                if (vChkParamDemo.nActPrm == 0x1)        // need act
                {
                    vChkParamDemo.nActPrm = 0x0;
                    if (stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].m_bCallPrm == true)
                    {
                        if (stepInfoExcuteTmp.m_hExcuteCodesStopCondDemo.m_vcExcuteCodeSDemo[nIndex] != null)
                        {
                            ExcuteCodeS mCallExcutionS = stepInfoExcuteTmp.m_hExcuteCodesStopCondDemo.m_vcExcuteCodeSDemo[nIndex];
                            int dwCount;
                            // With an empty code list nothing goes to A1 and nActPrm stays 0.
                            dwCount = mCallExcutionS.m_vcExcuteCodes.Count;
                            uint dwCodeAddr = 0;

                            // 写到inst buffer中(写到A1的buffer中)			
                            if (dwCount > 0)
                            {
                                // The call's execution codes are written to instruction stream A1,
                                // and the returned address is folded into nActPrm. An address at
                                // or above 0xFFF00000 shows a message box and is replaced by 0.
                                // The address is then cut to its low 20 bits and marked with 3
                                // from bit 26 up. Example: address 0x12345 gives (3 << 26) |
                                // 0x12345 = 0x0C012345.
                                dwCodeAddr = WriteExcutionsToInsts(mCallExcutionS, ref binStreamA1, false, stepT.dwStepID);
                                if (dwCodeAddr >= 0xFFF00000)
                                {
                                    MessageBox.Show("执行代码地址超过ID的低20位表示范围，请检查！！！");
                                    dwCodeAddr = 0;
                                }

                                dwCodeAddr = (dwCodeAddr & 0x000FFFFF);
                                // 去掉执行代码表达式ID的最高体系码，以作标记
                                dwCodeAddr = (uint)((3 << 26) | dwCodeAddr);
                                vChkParamDemo.nActPrm = dwCodeAddr;
                            }
                        }
                    }
                    else if (stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].m_bSetSMB == true)
                    {
                        SetSMBStS mSetSMBsts = mainForm.m_SetSMBsts;
                        // SetSMB action: the ID must index m_vcSetSMBStS. That entry is written to
                        // A3 as an instruction, and the value returned by WriteSetSMBAsInst
                        // becomes nActPrm. An out-of-range ID leaves nActPrm at 0.
                        if (stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].dwSetSMBID >= 0 && stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].dwSetSMBID < mSetSMBsts.m_vcSetSMBStS.Count())
                        {
                            uint dwTmp = 0;
                            SetSMBSt SetSmbT = mSetSMBsts.m_vcSetSMBStS[(int)stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].dwSetSMBID];
                            dwTmp = WriteSetSMBAsInst(ref SetSmbT, ref binStreamA3);
                            vChkParamDemo.nActPrm = dwTmp;
                        }
                    }
                    else if (stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].m_bSetBusEx == true)//SetBusEx
                    {
                        // SetBusEx action: the stored ID is used directly, with no lookup.
                        vChkParamDemo.nActPrm = stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].dwSetBusExID;
                    }
                }
                else
                {
                    // Any other nActPrm value is replaced by 0 before encoding.
                    vChkParamDemo.nActPrm = 0x0;
                }

                // 写表达式记录
                // 写结构
                CurPos = binStreamA3.BaseStream.Position;
                // CurPos is read again just above, so bytes that a SetSMB action wrote to A3 are
                // left out of this record's measured length, padding and counter advance; only the
                // condition record counts.
                vChkParamDemo.nDelayTime = stepT.m_vcStopParamS.m_vcStopCondParam[nIndex].nDelayTime;
                // The record carries the step's delay time and the resolved nActPrm; its
                // getEncodeSize is the expected length.
                vChkParamDemo.Encode(binStreamA3, ref strError);

                // 加记录大小
                dwRes = dwRes + vChkParamDemo.getEncodeSize();
            }

            // When nothing was written both values are 0, so the assertion holds and no padding is
            // added.
            uint dwWriteStopCondPrm1Len = (uint)(binStreamA3.BaseStream.Position - CurPos);
            if (dwWriteStopCondPrm1Len != dwRes)
            {
                Trace.Assert(false, "条件表达式与缓冲区长度不一致 ");
            }
            // Kind 0: no kind bits are set, only 0x20 and the counter.
            var dwTagID = (0x20u << 24) | mainForm.m_dwSpecialID;

            uint dwSpeLenInt = dwWriteStopCondPrm1Len / 4;
            if ((dwWriteStopCondPrm1Len % 4) > 0)
            {
                dwSpeLenInt++;
                //需要4字节对齐
                uint dwAppend_0 = dwSpeLenInt * 4 - dwWriteStopCondPrm1Len;
                for (int i = 0; i < dwAppend_0; i++)
                {
                    binStreamA3.Write((Byte)0);
                }
            }
            mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)dwSpeLenInt;
            return dwTagID;
        }
        /// <summary>
        /// Builds saved copies of every non-null record-detail setting with each ID field resolved,
        /// and writes them as a counted list of kind 3. Returns 0 and writes nothing when every
        /// entry is null.
        /// </summary>
        private uint WriteStepRecordDetail(ref StepInfoT stepT, ref BinaryWriter binStreamA3, ref string strError)
        {
            bool bFlag = false;
            uint dwID = 0;
            List<ParamName> vcParas = mainForm.m_vcParamNameS;
            RecordDetailSetStSaveS m_setRecordDetailSetStSaveS = new RecordDetailSetStSaveS();
            for (int i = 0; i < stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS.Count(); i++)
            {
                if (stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i] != null)
                {
                    bFlag = true;
                    dwID = 0;
                    RecordDetailStSave savet = new RecordDetailStSave();
                    savet.btDFDataType = stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].btDFDataType;
                    dwID = 0;
                    // The zone variable and frequent variable IDs are always treated as parameter
                    // indices: in range they become variable IDs, and otherwise the raw value is
                    // kept.
                    int nIndex = (int)stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneVarID;
                    if (nIndex < vcParas.Count)
                    {
                        dwID = gGetVarIDByParamName(vcParas[nIndex]);
                    }
                    else
                    {
                        dwID = stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneVarID;
                    }
                    savet.dwSpeZoneVarID = dwID;
                    stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneVarID = dwID;

                    dwID = 0;
                    // Upper and lower zone limits: a variable-typed limit is resolved by index,
                    // and a constant limit is replaced by the constant table's ID for its float
                    // value. The result goes into both the saved copy and stepT.
                    if (stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].bValTypeSpeZoneUpper == true)
                    {
                        nIndex = (int)stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneUpperVarID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneUpperVarID;
                        }
                    }
                    else
                    {
                        dwID = mainForm.m_FConstVarS.gGetIDByValue(stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].fSpeZoneUpperValue);
                    }
                    savet.dwSpeZoneUpperVarID = dwID;
                    stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneUpperVarID = dwID;

                    dwID = 0;
                    if (stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].bValTypeSpeZoneLower == true)
                    {
                        nIndex = (int)stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneLowerVarID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneLowerVarID;
                        }
                    }
                    else
                    {
                        dwID = mainForm.m_FConstVarS.gGetIDByValue(stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].fSpeZoneLowerValue);
                    }
                    savet.dwSpeZoneLowerVarID = dwID;
                    stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwSpeZoneLowerVarID = dwID;

                    dwID = 0;
                    nIndex = (int)stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwFrequentVarID;
                    if (nIndex < vcParas.Count)
                    {
                        dwID = gGetVarIDByParamName(vcParas[nIndex]);
                    }
                    else
                    {
                        dwID = stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwFrequentVarID;
                    }
                    savet.dwFrequentVarID = dwID;
                    stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwFrequentVarID = dwID;

                    dwID = 0;
                    // For a constant frequency the number itself sits in dwFrequentValueID and is
                    // cast to float for the constant lookup. Example: a stored 5 is looked up as
                    // 5.0f and replaced by that constant's ID.
                    if (stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].bValTypeFrequent == true)
                    {
                        nIndex = (int)stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwFrequentValueID;
                        if (nIndex < vcParas.Count)
                        {
                            dwID = gGetVarIDByParamName(vcParas[nIndex]);
                        }
                        else
                        {
                            dwID = stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwFrequentValueID;
                        }
                    }
                    else
                    {
                        dwID = mainForm.m_FConstVarS.gGetIDByValue((float)stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwFrequentValueID);
                    }
                    savet.dwFrequentValueID = dwID;
                    stepT.setRecordDetailSetStS.m_vcRecordDetailSetStS[i].dwFrequentValueID = dwID;

                    // Copies are added only for non-null entries, so this list can be shorter than
                    // m_vcRecordDetailSetStS.
                    m_setRecordDetailSetStSaveS.m_vcRecordDetailSetStSaves.Add(savet);
                }
            }

            uint dwTagID = 0;
            if (bFlag)
            {
                int dwRecordDetailSetStSSizeInt = 0;
                uint dwRecordDetailSetStSLen = 0;
                long CurPos = binStreamA3.BaseStream.Position;
                dwRecordDetailSetStSSizeInt = m_setRecordDetailSetStSaveS.m_vcRecordDetailSetStSaves.Count();
                // Block layout: a 4-byte count followed by each encoded record, with the expected
                // length starting at 4 for the count. Example: two records of 20 bytes each give 4
                // + 40 = 44 bytes, which is 11 words with no padding.
                binStreamA3.Write((uint)dwRecordDetailSetStSSizeInt);
                dwRecordDetailSetStSLen = dwRecordDetailSetStSLen + 4;
                for (int i = 0; i < dwRecordDetailSetStSSizeInt; i++)
                {
                    m_setRecordDetailSetStSaveS.m_vcRecordDetailSetStSaves[i].Encode(binStreamA3, ref strError);
                    dwRecordDetailSetStSLen = dwRecordDetailSetStSLen + m_setRecordDetailSetStSaveS.m_vcRecordDetailSetStSaves[i].getEncodeSize();
                }

                uint dwRecordDetailLen1 = (uint)(binStreamA3.BaseStream.Position - CurPos);
                if (dwRecordDetailLen1 != dwRecordDetailSetStSLen)
                {
                    Trace.Assert(false, "记录详细设置缓冲区长度不一致 ");
                }
                // Kind 3 tag, built before the counter advances.
                dwTagID = (0x20u << 24) | (0x3u << 20) | mainForm.m_dwSpecialID;
                uint dwSpeLenInt = dwRecordDetailLen1 / 4;
                if ((dwRecordDetailLen1 % 4) > 0)
                {
                    dwSpeLenInt++;
                    //需要4字节对齐
                    uint dwAppend_0 = dwSpeLenInt * 4 - dwRecordDetailLen1;
                    for (int i = 0; i < dwAppend_0; i++)
                    {
                        binStreamA3.Write((Byte)0);
                    }
                }
                mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)dwSpeLenInt;
            }
            // 0 when no record was written; every real tag has 0x20 in its top byte, so it can
            // never be 0.
            return dwTagID;
        }
        /// <summary>
        /// Appends a fixed sequence of instruction words to mvcExcution. Nothing is written to a
        /// stream and no counter changes. Words are added in the order they appear below.
        /// </summary>
        private void WriteVarInit(uint dwBegID, uint dwEndID, ref List<uint> mvcExcution)
        {
            uint dwOprExcution = 0;
            uint dwOpr = 0;

            // Rounds the end ID up to a 14-unit boundary above dwBegID, always moving it forward
            // by at least one step. Example: begin 100 and end 120 give (20 / 14 + 1) * 14 + 100 =
            // 128, while end 128 gives (28 / 14 + 1) * 14 + 100 = 142. The same count of 14 sets
            // the width of the mask below.
            dwEndID = ((dwEndID - dwBegID) / 14 + 1) * 14 + dwBegID;
            // $01/获取FPGA版本号
            dwOpr = 0;
            dwOpr = 0xC4000000;
            dwOprExcution = 0xE << 2;	//$0E				
            dwOpr |= dwOprExcution;
            mvcExcution.Add(dwOpr);

            //计算Day
            dwOpr = 0;
            dwOpr = 0xA0000000;
            dwOpr |= (0x1 << 25);
            dwOpr |= (0x1C << 16);
            dwOpr |= (0x1B << 12);
            dwOpr |= (0x1 << 10);
            mvcExcution.Add(dwOpr);

            //End位置
            dwOpr = 0;
            dwOpr = 0xC4000000;
            // Both the end and begin IDs are multiplied by 4 before being ORed into the low bits
            // of their opcode word; begin 100 adds 400 (0x190).
            dwOprExcution = dwEndID * 4;
            dwOpr |= dwOprExcution;
            mvcExcution.Add(dwOpr);
            dwOprExcution = 0;

            //Begin位置
            dwOpr = 0;
            dwOpr = 0xC0000000;
            dwOprExcution = dwBegID * 4;
            dwOpr |= dwOprExcution;
            mvcExcution.Add(dwOpr);

            //清空单元
            dwOpr = 0;
            dwOpr = 0xA0000000;
            dwOpr |= (0x1 << 25);
            dwOpr |= (0x1E << 16);
            dwOpr |= (0x1A << 12);
            dwOpr |= (0x1 << 10);
            mvcExcution.Add(dwOpr);

            // Sets the low 14 bits, giving 0x3FFF, which the next word ORs in alongside the field
            // at bit 16.
            uint dwMask = 0;
            // sumError 14
            for (int i = 0; i < 14; i++)
            {
                dwMask |= (uint)(0x1 << i);
            }

            dwOpr = 0;
            dwOpr = 0xDC000000;
            dwOpr |= (0x1E << 16);
            dwOpr |= dwMask;
            mvcExcution.Add(dwOpr);

            // 判断是否清除
            dwOpr = 0;
            dwOpr = (0x1 << 25);
            dwOpr |= (0x34 << 16);
            dwOpr |= (0xE << 12);
            dwOpr |= (0x1 << 10);	//判断clear标志
            mvcExcution.Add(dwOpr);

            //没清除
            dwOpr = 0;
            dwOpr = 0x10000000;
            dwOpr |= (0x1 << 25);
            dwOpr |= (0x36 << 16);
            dwOpr |= (0x1A << 12);
            dwOpr |= (0x1 << 10);	//没清除，加1
            mvcExcution.Add(dwOpr);

            //清除
            dwOpr = 0;
            dwOpr = 0xF4000000;
            // Math.Abs(-20) is 20. After ResverdByBit the value is cut to its low 25 bits, bit 25
            // is set and 1 is added, and the result is ORed into the 0xF4000000 opcode.
            uint mask = (uint)Math.Abs(-20);
            mask = ResverdByBit(mask, 25);
            mask &= (uint)((0X1 << 25) - 1);
            mask |= (uint)(0x1 << 25);
            mask++;
            dwOpr |= mask;
            mvcExcution.Add(dwOpr);
        }
        /// <summary>
        /// Appends three pairs of words and a closing word. Each pair is a 0xC0000000 word with an
        /// operand, followed by a 0xA0000000 word whose field at bit 16 is 0, 2 and 4 in turn. The
        /// operands are the begin ID times 4, the span times 4, and 0.
        /// </summary>
        private void WriteVarInitWithClear(uint dwBegID, uint dwEndID, ref List<uint> mvcExcution)
        {
            uint dwOprExcution = 0;
            uint dwOpr = 0;
            //Begin位置 0
            dwOprExcution = 0;
            dwOpr = 0;
            dwOpr = 0xC0000000;
            dwOprExcution = dwBegID * 4;
            dwOpr |= dwOprExcution;
            mvcExcution.Add(dwOpr);

            dwOpr = 0;
            dwOpr = 0xA0000000;
            dwOpr |= (0x1 << 25);
            dwOpr |= (0x0 << 16);
            dwOpr |= (0x1A << 12);
            dwOpr |= (0x1 << 10);
            mvcExcution.Add(dwOpr);

            //End位置 1
            dwOprExcution = (dwEndID - dwBegID) * 4;
            // The span, not the absolute end ID, goes here, and without the 14-unit rounding used
            // in WriteVarInit; begin 100 and end 120 give 20 * 4 = 80.
            dwOpr = 0xC0000000;
            dwOpr |= dwOprExcution;
            mvcExcution.Add(dwOpr);
            dwOpr = 0;
            dwOpr = 0xA0000000;
            dwOpr |= (0x1 << 25);
            dwOpr |= (0x2 << 16);
            dwOpr |= (0x1A << 12);
            dwOpr |= (0x1 << 10);
            mvcExcution.Add(dwOpr);

            //清空 2
            dwOpr = 0xC0000000;
            // Shifting zero adds nothing, so this word is plain 0xC0000000 with a zero operand.
            dwOpr |= (uint)0 << 2;
            mvcExcution.Add(dwOpr);
            dwOpr = 0;
            dwOpr = 0xA0000000;
            dwOpr |= (0x1 << 25);
            dwOpr |= (0x4 << 16);
            dwOpr |= (0x1A << 12);
            dwOpr |= (0x1 << 10);
            mvcExcution.Add(dwOpr);

            // Closing word: 0xAC000000 with 2 in its low bits.
            dwOpr = 0xAC000000;
            dwOpr |= 0x2;
            mvcExcution.Add(dwOpr);
        }
    }
}
