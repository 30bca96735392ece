/*
 * Rebuilds step-editor data from a loaded step file and saves the edited steps back to disk,
 * working mostly on tables owned by the main form. SortDBCVarFromLoad refills the form's bus
 * signal and virtual switch tables from a loaded step set. ReadDBCData and ReadNGParamData read
 * two indexed sections of a binary step file, first checking that the stream sits at each
 * section's start. SplitStepToMainAndCndStepT flattens each step into a main step followed by
 * separate condition steps and renumbers them. The remaining helpers build default real-time
 * display entries, check that display entries still resolve, and save through GetStepTS.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Replaces the main form's sub-pack table, added sub-pack table and virtual switch table
        /// with the signals from a loaded step set. All three are cleared first, so any earlier
        /// content is lost. Signals are copied into the sub-pack table, which serves as a staging
        /// list, and the switch values of multiplexed signals are registered. Each signal is then
        /// handed to AddOneSubPackT under the set's bus mode, and the staging list is emptied at
        /// the end.
        /// </summary>
        private void SortDBCVarFromLoad(StepInfoTS stepInfos)// stepinfos 是从文件中读取的
        {
            MsgSubPackTS temMsgs = mainForm.m_BusSubPackTS;
            MsgSubPackTAddS tm = mainForm.m_MsgSubPackTAddS;
            VirtualDBCSwitchVarS tvws = mainForm.m_vcDBCVirSwitch;
            temMsgs.m_vcMsgSubPackT.Clear();
            tm.m_vcMsgSubPackTAdds.Clear();
            tvws.m_vcVirtualDBCSwitchS.Clear();
            // The bus mode is read once from the loaded DBC properties and applied to every signal
            // that is passed to AddOneSubPackT below.
            TagBusType btMode = stepInfos.m_StDBCFilePros.m_StDBCPros.m_btTrafMode;
            string tempMul;
            for (int i = 0; i < stepInfos.m_MsgPackTS.m_vcMsgSubPackT.Count(); i++)
            {
                // Fields are copied one by one into a new object instead of adding the loaded
                // entry itself. The char-array fields such as the names are assigned by reference,
                // not duplicated.
                MsgSubPackT tem = new MsgSubPackT();
                tem.m_dwVarID = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dwVarID;
                tem.m_dwMsgID = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dwMsgID;
                tem.m_dwMultiPlexID = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dwMultiPlexID;
                tem.m_dwMultiPlexValue = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dwMultiPlexValue;
                tem.m_dwBisData = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dwBisData;
                tem.m_dwTrigerID = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dwTrigerID;

                tem.m_dFactor = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dFactor;
                tem.m_dOffset = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dOffset;
                tem.m_bIsSwitch = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_bIsSwitch;
                tem.m_dMax = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dMax;
                tem.m_dMin = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_dMin;
                tem.m_vcchMsgName = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_vcchMsgName;
                tem.m_vcSwitchName = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_vcSwitchName;
                tem.m_vcchUnitName = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_vcchUnitName;
                tem.m_vcchName = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_vcchName;
                tem.m_vcbtMsgWrite = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_vcbtMsgWrite;
                tem.m_vcbtFullMsgWrite = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_vcbtFullMsgWrite;
                tem.m_btShowType = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_btShowType;
                tem.m_btReserved = stepInfos.m_MsgPackTS.m_vcMsgSubPackT[i].m_btReserved;
                {
                    // The unique name prefixes the signal name with its 1-based position in the
                    // loaded list. For example, two signals both named Speed at positions 3 and 7
                    // become 3_Speed and 7_Speed.
                    tempMul = new string(tem.m_vcchName);
                    tempMul = (i + 1).ToString() + "_" + tempMul;
                    tem.m_vcchUniqueName = tempMul.ToArray();
                }
                temMsgs.m_vcMsgSubPackT.Add(tem);
            }
            bool bSearch = false;
            // In this second pass, a signal with a nonzero multiplex ID belongs to a multiplexed
            // group. The group's switch is the signal whose var ID equals that multiplex ID and
            // whose switch flag is set.
            for (int i = 0; i < temMsgs.m_vcMsgSubPackT.Count; i++)
            {
                if (temMsgs.m_vcMsgSubPackT[i].m_dwMultiPlexID > 0)
                {
                    string switchName = "";
                    bSearch = false;
                    // Only the first matching switch is used. If no switch matches, the signal is
                    // skipped and no virtual switch entry is made for it.
                    for (int j = 0; j < temMsgs.m_vcMsgSubPackT.Count; j++)
                    {
                        if (temMsgs.m_vcMsgSubPackT[j].m_dwVarID == temMsgs.m_vcMsgSubPackT[i].m_dwMultiPlexID && temMsgs.m_vcMsgSubPackT[j].m_bIsSwitch)
                        {
                            switchName = new string(temMsgs.m_vcMsgSubPackT[j].m_vcchName);
                            bSearch = true;
                            break;
                        }
                    }
                    if (bSearch)
                    {
                        bSearch = false;
                        // Searches the existing virtual switch entries for one with the same
                        // multiplex value and set name, so that a combination already present is
                        // not added a second time.
                        for (int j = 0; j < tvws.m_vcVirtualDBCSwitchS.Count; j++)
                        {
                            String vcSetName = new string(tvws.m_vcVirtualDBCSwitchS[j].m_vcSetName);
                            String vcchName = new string(tvws.m_vcVirtualDBCSwitchS[j].m_vcSetName);
                            if ((tvws.m_vcVirtualDBCSwitchS[j].m_uValue == temMsgs.m_vcMsgSubPackT[i].m_dwMultiPlexValue)
                                && vcSetName.Equals(switchName)
                                && (vcchName.Equals(new string(temMsgs.m_vcMsgSubPackT[i].m_vcchName))))
                            {

                                bSearch = true;
                                break;
                            }
                        }
                        if (bSearch == false)//说明没有找到
                        {
                            // A new entry records the multiplex value typed as unsigned 32-bit,
                            // the switch signal's name as its set name, and the multiplexed
                            // signal's own name. Example: signal Temp has multiplex ID 12 and
                            // value 2, and var 12 is the switch Mode; this adds value 2, set name
                            // Mode and name Temp.
                            VirtualDBCSwitch tempAdd = new VirtualDBCSwitch();
                            tempAdd.m_uValue = temMsgs.m_vcMsgSubPackT[i].m_dwMultiPlexValue;
                            tempAdd.mVarType = TagValueType.eValue_u32;
                            tempAdd.m_vcSetName = switchName.ToArray();
                            tempAdd.m_vcchName = temMsgs.m_vcMsgSubPackT[i].m_vcchName;
                            tvws.m_vcVirtualDBCSwitchS.Add(tempAdd);
                        }
                    }
                }
            }
            // The final pass hands each staged signal to AddOneSubPackT with the bus mode,
            // skipping null entries.
            for (int i = 0; i < temMsgs.m_vcMsgSubPackT.Count(); i++)
            {
                if (temMsgs.m_vcMsgSubPackT[i] != null)
                {
                    tm.AddOneSubPackT(temMsgs.m_vcMsgSubPackT[i], btMode);
                }
            }
            temMsgs.m_vcMsgSubPackT.Clear();
        }
        /// <summary>
        /// Reads the DBC section of a binary step file. The stream must already stand at index 7 of
        /// nSectionStartPos; otherwise a localized position error is set and false is returned
        /// without reading anything. The properties are decoded into the main form's shared DBC
        /// properties object. They are followed by a 32-bit count and that many sub-packs, decoded
        /// with the stored bus mode and a fixed format version. Once the position check passes the
        /// method returns true, so anything Decode writes into strError is the only report of a
        /// problem.
        /// </summary>
        private bool ReadDBCData(long[] nSectionStartPos, BinaryReader binStream, ref string strError, bool bForName)
        {

            DBCFilePros dbcTempPros = mainForm.m_StDBCPros;

            int nDBCSwitch = 0;
            long offset = 0;
            if (binStream.BaseStream.Position != nSectionStartPos[7])
            {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex);

                return false;
            }
            offset = binStream.BaseStream.Position;
            dbcTempPros.Decode(binStream, ref strError);

            // A count of zero or less skips the loop and leaves the stream just after the count.
            nDBCSwitch = binStream.ReadInt32();
            offset = binStream.BaseStream.Position;
            if (nDBCSwitch > 0)
            {

                for (int i = 0; i < nDBCSwitch; i++)
                {
                    MsgSubPackT temp = new MsgSubPackT();
                    // Each Decode call advances the stream, so the sub-packs must be read in file
                    // order. The bus mode comes from the properties decoded just above.
                    temp.Decode(binStream, dbcTempPros.m_StDBCPros.m_btTrafMode, EnumVerSWJ.eVerSWJ_9_1_5_2, ref strError, bForName);
                }
            }


            return true;
        }
        /// <summary>
        /// Reads the NG parameter section, which must start at index 8 of nSectionStartPos. The
        /// section is a 32-bit count followed by that many records of four unsigned 32-bit values:
        /// var ID, max ID, min ID and result, 16 bytes each. With a count of 3 the stream ends 4 +
        /// 48 = 52 bytes past the section start. A position mismatch sets a localized error and
        /// returns false.
        /// </summary>
        private bool ReadNGParamData(long[] nSectionStartPos, BinaryReader binStream, ref string strError, bool bForName)
        {
            int temp = 0;

            if (binStream.BaseStream.Position != nSectionStartPos[8])
            {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex);

                return false;
            }
            temp = binStream.ReadInt32();
            long offset = binStream.BaseStream.Position;
            long posOffset = binStream.BaseStream.Position;
            List<NGParam> temNGS = new List<NGParam>();
            if (temp > 0)
            {
                for (int i = 0; i < temp; i++)
                {
                    NGParam tempA = new NGParam();
                    // posOffset is saved after every record and always equals the current
                    // position, so this seek keeps the records contiguous without moving the
                    // stream.
                    binStream.BaseStream.Seek(posOffset, SeekOrigin.Begin);
                    tempA.dwVarID = binStream.ReadUInt32();
                    tempA.dwValueMaxID = binStream.ReadUInt32();
                    tempA.dwValueMinID = binStream.ReadUInt32();
                    tempA.dwResult = binStream.ReadUInt32();
                    posOffset = binStream.BaseStream.Position;
                    temNGS.Add(tempA);
                }
            }
            return true;
        }
        /// <summary>
        /// Flattens the steps of a loaded step set into the control's m_stepTCfg list, replacing
        /// its previous contents. Always returns true.
        /// </summary>
        private bool FileDataTInit(StepInfoTS stepInfoS)
        {
            StepInfoTS stepInfoST = stepInfoS;
            SplitStepToMainAndCndStepT(stepInfoST.m_vcStep, m_stepTCfg);
            return true;
        }
        /// <summary>
        /// Rebuilds vcStepDest from vcStepSrc. Each source step becomes a main step followed by one
        /// stCondition step per enabled stop condition, and every source step after the first is
        /// preceded by an stConditionAdd step. Some step types also move a control parameter into a
        /// condition step. All entries are then renumbered from 1. Example: step 1 with stop
        /// conditions at slots 3 and 5, then step 2 with none, gives step 1, condition (slot 3),
        /// condition (slot 5), add (ID 1), step 2, with line IDs 1 to 5.
        /// </summary>
        private void SplitStepToMainAndCndStepT(List<StepInfoT> vcStepSrc, List<StepInfoT> vcStepDest)
        {
            vcStepDest.Clear();
            for (int i = 0; i < vcStepSrc.Count; i++)
            {
                StepInfoT temSrc = vcStepSrc[i];
                StepInfoT temDest = temSrc;
                List<StepInfoT> temListCond = new List<StepInfoT>();
                // posDest is the destination size before this step is added. It is zero only for
                // the first source step, and that is what suppresses a leading stConditionAdd.
                int posDest = vcStepDest.Count;
                List<int> slistArray = new List<int>();
                // Stop-condition slots 1 to 31 are collected here. Slot 0 is left out, so its bit
                // and its parameter stay on the main step.
                for (int j = 0; j < 32; j++)
                {
                    if (j == 0)//此为审核中止
                    {
                    }
                    else
                    {
                        slistArray.Add(j);
                    }
                }
                for (int j = 0; j < slistArray.Count; j++)//条件 temListCond
                {
                    // Each enabled slot becomes its own condition step with the same step ID. The
                    // slot's parameter is stored there under index 0 and bit 0 is set, so slot 5
                    // on the source ends up as slot 0 of a separate step.
                    if (vcStepSrc[i].IsEnableStopCondPrmBit(slistArray[j]))
                    {
                        StepInfoT subCond = new StepInfoT();
                        subCond.btStepType = EnumStepType.stCondition;
                        subCond.dwStepID = temSrc.dwStepID;
                        StopCondParam tT = new StopCondParam();
                        tT = vcStepSrc[i].m_vcStopParamS.m_vcStopCondParam[slistArray[j]];
                        subCond.m_vcStopParamS.Add(tT, 0);
                        subCond.SetStopCondPrmBit(0, true);
                        temListCond.Add(subCond);
                    }
                }
                switch (temSrc.btStepType)
                {
                    // These constant-current-to-voltage types need at least one condition step, so
                    // one is created if no stop condition was enabled. The voltage control value,
                    // its value type and its parameter are moved into that step, and only control
                    // bit 1 is set on it.
                    case EnumStepType.stChgCurrVolt://恒流转恒压
                    case EnumStepType.stDChgCurrVolt://恒流转恒压
                        {
                            if (temListCond.Count == 0)
                            {
                                StepInfoT one = new StepInfoT();
                                one.btStepType = EnumStepType.stCondition;
                                one.dwStepID = temSrc.dwStepID;
                                temListCond.Add(one);
                            }
                            if (temSrc.IsEnableCtrlPrmBit(1))
                            {
                                StepInfoT ten = temListCond[0];
                                ten.dCtlParamValue = temSrc.dCtlVoltValue;
                                ten.boCtlParamValType = temSrc.boCtlVoltValType;
                                ten.dwCtlParam = temSrc.dwCtlVolt;
                                ten.ClearCtrlPrmBit();
                                ten.SetCtrlPrmBit(1, true);
                                temListCond[0] = ten;
                            }
                            else
                            {
                                // Control bit 1 is required for this type. When it is missing,
                                // Trace.Assert reports a logic error, and the condition step still
                                // gets bit 1.
                                Trace.Assert(false, "逻辑错误");
                                temListCond[0].SetCtrlPrmBit(1, true);
                            }
                        }
                        break;
                    // The power-to-voltage types follow the same rule as the two above: make sure
                    // one condition step exists and move the voltage control fields into it under
                    // bit 1.
                    case EnumStepType.stChgPowerVolt://恒压转恒流
                    case EnumStepType.stDChgPowerVolt:
                        {
                            if (temListCond.Count == 0)
                            {
                                StepInfoT one = new StepInfoT();
                                one.btStepType = EnumStepType.stCondition;
                                one.dwStepID = temSrc.dwStepID;
                                temListCond.Add(one);
                            }
                            if (temSrc.IsEnableCtrlPrmBit(1))
                            {
                                StepInfoT ten = temListCond[0];
                                ten.dCtlParamValue = temSrc.dCtlVoltValue;
                                ten.boCtlParamValType = temSrc.boCtlVoltValType;
                                ten.dwCtlParam = temSrc.dwCtlVolt;
                                ten.ClearCtrlPrmBit();
                                ten.SetCtrlPrmBit(1, true);
                                temListCond[0] = ten;
                            }
                            else
                            {
                                Trace.Assert(false, "逻辑错误");
                                temListCond[0].SetCtrlPrmBit(1, true);
                            }
                        }
                        break;
                    // Cycle steps test control bit 2 and set bit 2 on the condition step, but the
                    // values moved are the same voltage control fields.
                    case EnumStepType.stCycle://循环
                        {
                            if (temListCond.Count == 0)
                            {
                                StepInfoT one = new StepInfoT();
                                one.btStepType = EnumStepType.stCondition;
                                one.dwStepID = temSrc.dwStepID;
                                temListCond.Add(one);
                            }
                            if (temSrc.IsEnableCtrlPrmBit(2))
                            {
                                StepInfoT ten = temListCond[0];
                                ten.dCtlParamValue = temSrc.dCtlVoltValue;
                                ten.boCtlParamValType = temSrc.boCtlVoltValType;
                                ten.dwCtlParam = temSrc.dwCtlVolt;
                                ten.ClearCtrlPrmBit();
                                ten.SetCtrlPrmBit(2, true);
                                temListCond[0] = ten;
                            }
                            else
                            {
                                Trace.Assert(false, "逻辑错误");
                                temListCond[0].SetCtrlPrmBit(2, true);
                            }
                        }
                        break;
                    // Custom steps split their control parameters according to which bits are set.
                    // With bit 8, 5 or 6 set and both bits 1 and 7 set, the voltage goes to the
                    // first condition step and param1 to the second, creating steps as needed.
                    // With only one of bits 1 or 7, that value goes to the first condition step.
                    // In both cases the moved bit is cleared on the main step.
                    case EnumStepType.stConstom://自定义
                        {
                            if (temSrc.IsEnableCtrlPrmBit(8) || (temSrc.IsEnableCtrlPrmBit(5) || temSrc.IsEnableCtrlPrmBit(6)))
                            {
                                if (temSrc.IsEnableCtrlPrmBit(1) && temSrc.IsEnableCtrlPrmBit(7))
                                {
                                    if (temListCond.Count == 0)
                                    {
                                        StepInfoT one = new StepInfoT();
                                        one.btStepType = EnumStepType.stCondition;
                                        one.dwStepID = temSrc.dwStepID;
                                        temListCond.Add(one);
                                    }
                                    if (temSrc.IsEnableCtrlPrmBit(1))
                                    {
                                        StepInfoT ten = temListCond[0];
                                        ten.dCtlParamValue = temSrc.dCtlVoltValue;
                                        ten.boCtlParamValType = temSrc.boCtlVoltValType;
                                        ten.dwCtlParam = temSrc.dwCtlVolt;
                                        ten.ClearCtrlPrmBit();
                                        ten.SetCtrlPrmBit(1, true);
                                        temDest.SetCtrlPrmBit(1, false);
                                        temListCond[0] = ten;
                                    }
                                    // (1 - 1 + 1) is 1 and the index (2 - 1 + 1) - 1 below is also
                                    // 1. A second condition step is added when only one exists,
                                    // and param1 goes into the step at index 1.
                                    if (temListCond.Count == (1 - 1 + 1))
                                    {
                                        StepInfoT one = new StepInfoT();
                                        one.btStepType = EnumStepType.stCondition;
                                        one.dwStepID = temSrc.dwStepID;
                                        temListCond.Add(one);
                                    }
                                    if (temSrc.IsEnableCtrlPrmBit(7))
                                    {
                                        {
                                            StepInfoT ten = temListCond[(2 - 1 + 1) - 1];
                                            ten.dCtlParamValue = temSrc.dCtlParam1Value;
                                            ten.boCtlParamValType = temSrc.boCtlParam1ValType;
                                            ten.dwCtlParam = temSrc.dwCtlParam1;
                                            ten.ClearCtrlPrmBit();
                                            ten.SetCtrlPrmBit(7, true);
                                            temDest.SetCtrlPrmBit(7, false);
                                            temListCond[(2 - 1 + 1) - 1] = ten;
                                        }

                                    }
                                }
                                else
                                {
                                    if (temSrc.IsEnableCtrlPrmBit(1) || temSrc.IsEnableCtrlPrmBit(7))
                                    {
                                        if (temListCond.Count == 0)
                                        {
                                            StepInfoT one = new StepInfoT();
                                            one.btStepType = EnumStepType.stCondition;
                                            one.dwStepID = temSrc.dwStepID;
                                            temListCond.Add(one);
                                        }
                                        if (temSrc.IsEnableCtrlPrmBit(1))
                                        {
                                            StepInfoT ten = temListCond[0];
                                            ten.dCtlParamValue = temSrc.dCtlVoltValue;
                                            ten.boCtlParamValType = temSrc.boCtlVoltValType;
                                            ten.dwCtlParam = temSrc.dwCtlVolt;
                                            ten.ClearCtrlPrmBit();
                                            ten.SetCtrlPrmBit(1, true);
                                            temDest.SetCtrlPrmBit(1, false);
                                            temListCond[0] = ten;
                                        }
                                        if (temSrc.IsEnableCtrlPrmBit(7))
                                        {
                                            StepInfoT ten = temListCond[0];
                                            ten.dCtlParamValue = temSrc.dCtlParam1Value;
                                            ten.boCtlParamValType = temSrc.boCtlParam1ValType;
                                            ten.dwCtlParam = temSrc.dwCtlParam1;
                                            ten.ClearCtrlPrmBit();
                                            ten.SetCtrlPrmBit(7, true);
                                            temDest.SetCtrlPrmBit(7, false);
                                            temListCond[0] = ten;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without bit 8, 5 or 6, having both bits 1 and 7 moves only
                                // param1 into the first condition step and clears bits 7 and 8 on
                                // the main step. Bit 1 and the voltage fields stay on the main
                                // step.
                                if (temSrc.IsEnableCtrlPrmBit(1) && temSrc.IsEnableCtrlPrmBit(7))
                                {
                                    if (temListCond.Count == 0)
                                    {
                                        StepInfoT one = new StepInfoT();
                                        one.btStepType = EnumStepType.stCondition;
                                        one.dwStepID = temSrc.dwStepID;
                                        temListCond.Add(one);
                                    }
                                    if (temSrc.IsEnableCtrlPrmBit(7))
                                    {
                                        StepInfoT ten = temListCond[0];
                                        ten.dCtlParamValue = temSrc.dCtlParam1Value;
                                        ten.boCtlParamValType = temSrc.boCtlParam1ValType;
                                        ten.dwCtlParam = temSrc.dwCtlParam1;
                                        ten.ClearCtrlPrmBit();
                                        ten.SetCtrlPrmBit(7, true);
                                        temDest.SetCtrlPrmBit(7, false);
                                        temDest.SetCtrlPrmBit(8, false);
                                        temListCond[0] = ten;
                                    }
                                }
                                else
                                {
                                    // With only one of bits 1 or 7 set, no condition step is made
                                    // for it. The chosen value is written into the main step's own
                                    // control fields, and its control bits are reset to that
                                    // single bit.
                                    if (temSrc.IsEnableCtrlPrmBit(1) || temSrc.IsEnableCtrlPrmBit(7))
                                    {
                                        if (temSrc.IsEnableCtrlPrmBit(1))
                                        {
                                            temDest.dCtlParamValue = temSrc.dCtlVoltValue;
                                            temDest.boCtlParamValType = temSrc.boCtlVoltValType;
                                            temDest.dwCtlParam = temSrc.dwCtlVolt;
                                            temDest.ClearCtrlPrmBit();
                                            temDest.SetCtrlPrmBit(1, true);
                                        }
                                        if (temSrc.IsEnableCtrlPrmBit(7))
                                        {
                                            temDest.dCtlParamValue = temSrc.dCtlParam1Value;
                                            temDest.boCtlParamValType = temSrc.boCtlParam1ValType;
                                            temDest.dwCtlParam = temSrc.dwCtlParam1;
                                            temDest.ClearCtrlPrmBit();
                                            temDest.SetCtrlPrmBit(7, true);
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    // An undefined type is reported through Trace.Assert but is still added to the
                    // destination like any other step.
                    case EnumStepType.stUndefined:
                        Trace.Assert(false, "未定义工步类型");
                        break;
                    // These step types need no control-parameter move; only their stop conditions
                    // are split off into condition steps.
                    case EnumStepType.stChgCurr:
                        break;
                    case EnumStepType.stDChgCurr:
                        break;
                    case EnumStepType.stChgVolt:
                        break;
                    case EnumStepType.stRest:
                        break;
                    case EnumStepType.stStop:
                        break;
                    case EnumStepType.stDChgPower:
                        break;
                    case EnumStepType.stChgPower:
                        break;
                    case EnumStepType.stDChgRes:
                        break;
                    case EnumStepType.stChgRes:
                        break;
                    case EnumStepType.stMeasureRes:
                        break;
                    case EnumStepType.stPause:
                        break;
                    case EnumStepType.stLCCV:
                        break;
                    case EnumStepType.stLCCCCV:
                        break;
                    case EnumStepType.stPulse:
                        break;
                    case EnumStepType.stSim:
                        break;
                    case EnumStepType.stPCCCV:
                        break;
                    case EnumStepType.stDChgVolt:
                        break;
                    default:
                        // Type values 240 and 241 get their own assert message, and every other
                        // unlisted value is reported as a logic error. In both cases the step is
                        // still added.
                        if ((int)temSrc.btStepType == 240 || (int)temSrc.btStepType == 241)
                        {
                            Trace.Assert(false, "只在客户端使用, 不下发到中位机");
                        }
                        else
                        {
                            Trace.Assert(false, "逻辑错误");
                        }
                        break;
                }
                // Stop-condition bits 1 to 31 are cleared on the main step, and every parameter
                // slot from index 1 onward is set to null. Those conditions now live in the
                // separate condition steps.
                for (int j = 0; j < slistArray.Count; j++)//条件 temListCond,将条件去除
                {
                    temDest.SetStopCondPrmBit(slistArray[j], false);
                }
                {
                    int szArray = temDest.m_vcStopParamS.m_vcStopCondParam.Count();
                    for (int j = 1; j < szArray; j++)
                    {
                        temDest.m_vcStopParamS.m_vcStopCondParam[j] = null;
                    }
                }
                // The separator carries the step ID of the last entry already in the destination.
                // That is the previous source step's ID, because its main step and its condition
                // steps share that ID.
                if (posDest > 0)
                {
                    StepInfoT temp = new StepInfoT();
                    temp.btStepType = EnumStepType.stConditionAdd;
                    temp.dwStepID = vcStepDest[posDest - 1].dwStepID;
                    vcStepDest.Add(temp);
                }
                vcStepDest.Add(temDest);
                for (int j = 0; j < temListCond.Count; j++)
                {
                    vcStepDest.Add(temListCond[j]);
                }
            }
            // Line IDs are assigned after all inserts, so they run 1, 2, 3 over main, condition
            // and separator steps alike. Each entry is read, changed and written back.
            for (int i = 0; i < vcStepDest.Count; i++)
            {
                StepInfoT tem = vcStepDest[i];
                tem.wStepLineID = (i + 1);
                vcStepDest[i] = tem;
            }
        }
        /// <summary>
        /// Switches to the first tab and, when no real-time display variables are configured, fills
        /// in the defaults. Always returns true.
        /// </summary>
        public bool bCheckFileParam()
        {
            tabControlMain.SelectedIndex = 0;
            if (mRTDataStSM.m_vcRTDataSt.Count() <= 0)
            {
                CreateDefautRTData();
            }
            return true;
        }
        /// <summary>
        /// Picks a display format and decimal count from the channel's voltage range. A range in
        /// [0,10) gives 5 places, [10,100) gives 4 and [100,1000] gives 3. Any other value, such as
        /// a negative range or one above 1000, keeps the default of 4. Example: a range of 5
        /// returns ###.00000 with btFixPoint 5.
        /// </summary>
        string VoltDataFormateString(float fChlRangeVolt, ref byte btFixPoint)
        {
            string result = "###.0000";
            btFixPoint = (byte)4;

            if ((fChlRangeVolt >= 0) && (fChlRangeVolt < 10))
            {
                result = "###.00000";
                btFixPoint = (byte)5;
            }
            else if ((fChlRangeVolt >= 10) && (fChlRangeVolt < 100))
            {
                result = "###.0000";
                btFixPoint = (byte)4;
            }
            else if ((fChlRangeVolt >= 100) && (fChlRangeVolt <= 1000))
            {
                result = "###.000";
                btFixPoint = 3;
            }

            return result;
        }
        /// <summary>
        /// Picks the format for current in the same way, with one decimal place fewer per decade. A
        /// range in [1,10) gives 5 places, [10,100) gives 4, [100,1000) gives 3, [1000,10000) gives
        /// 2, and 10000 or more gives 1. A range below 1, including 0, keeps the default of 4.
        /// Example: 250 gives ###.000 and btFixPoint 3.
        /// </summary>
        string CurrDataFormateString(float fChlRangeCurr, ref byte btFixPoint)
        {
            string result = "###.0000";
            btFixPoint = (byte)4;

            if ((fChlRangeCurr >= 1) && (fChlRangeCurr < 10))
            {
                result = "###.00000";
                btFixPoint = (byte)5;
            }
            else if ((fChlRangeCurr >= 10) && (fChlRangeCurr < 100))
            {
                result = "###.0000";
                btFixPoint = (byte)4;
            }
            else if ((fChlRangeCurr >= 100) && (fChlRangeCurr < 1000))
            {
                result = "###.000";
                btFixPoint = (byte)3;
            }
            else if ((fChlRangeCurr >= 1000) && (fChlRangeCurr < 10000))
            {
                result = "###.00";
                btFixPoint = (byte)2;
            }
            else if ((fChlRangeCurr >= 10000))
            {
                result = "###.0";
                btFixPoint = (byte)1;
            }

            return result;
        }
        /// <summary>
        /// Adds one real-time display entry for each of the five fixed custom-variable IDs, in list
        /// order. Each entry takes its name and unit from the main form's custom variables, looked
        /// up by ID.
        /// </summary>
        private void CreateDefautRTData()
        {
            List<uint> toGetNameArray = new List<uint>();
            toGetNameArray.Clear();
            toGetNameArray.Add(20971526u);
            toGetNameArray.Add(24117284u);
            toGetNameArray.Add(24117283u);
            toGetNameArray.Add(22020114u);
            toGetNameArray.Add(22020112u);
            ConstomVarS constVarSMan = mainForm.m_AddConstomVarS;
            for (int i = 0; i < toGetNameArray.Count(); i++)
            {
                RTDataSt tempGet = new RTDataSt();
                tempGet.dwVarID = toGetNameArray[i];
                // Data source 1 marks a custom variable, which bCheckMsgSubPackIsWatched later
                // resolves by name.
                tempGet.btDataSrc = 1;
                ConstomVar tVar = constVarSMan.gGetConstomVarByID(toGetNameArray[i]);
                tempGet.m_vcchName = tVar.m_vcchName;
                string tempA = new string(tVar.m_vcchName);
                // The short name is the first 7 characters of the full name; shorter names are
                // kept whole.
                if (tempA.Length > 7)
                {
                    tempA = tempA.Substring(0, 7);
                }
                tempGet.m_vcchShortName = tempA.ToArray();
                string tempB = new string(tVar.m_vcchUnit);
                // A unit of None is stored as an empty unit name.
                if (tempB.Equals("None"))
                {
                    tempB = "";
                }
                tempGet.m_vcchUnitName = tempB.ToArray();

                //设置小数位数
                if (24117284u == tempGet.dwVarID)
                {
                    // This ID takes its decimal count from the main form's maximum channel voltage
                    // range. The next ID uses the maximum current range, and the other three IDs
                    // get no decimal count here.
                    byte btTempFixPoint = 0;
                    string formatString = VoltDataFormateString(mainForm.fChlRangeMaxVolt, ref btTempFixPoint);
                    tempGet.btFixPoint = btTempFixPoint;
                }
                else if (24117283u == tempGet.dwVarID)
                {
                    byte btTempFixPoint = 0;
                    string formatString = CurrDataFormateString(mainForm.fChlRangeMaxCurr, ref btTempFixPoint);
                    tempGet.btFixPoint = btTempFixPoint;
                }
                mRTDataStSM.m_vcRTDataSt.Add(tempGet);
            }
        }

        /// <summary>
        /// Checks that every real-time and record display entry still resolves to a variable.
        /// Source 1 entries must match a custom variable by name. Source 2 entries must match a
        /// sub-pack in the main form's added sub-pack table, the one SortDBCVarFromLoad refills.
        /// Each miss appends a type 1 error at row 0, column 0 with a localized message, and
        /// checking continues, so every miss is reported. The result is false if any miss was
        /// found; entries with other source values are not checked.
        /// </summary>
        private bool bCheckMsgSubPackIsWatched(ref List<st_ErrorRcr> vcstrError)
        {
            bool bRet = true;
            MsgSubPackTAddS temS = mainForm.m_MsgSubPackTAddS;
            int count1 = 0;
            count1 = mRTDataStSM.m_vcRTDataSt.Count();
            string tempName = "";
            for (int i = 0; i < count1; i++)
            {
                tempName = new string(mRTDataStSM.m_vcRTDataSt[i].m_vcchName);
                if (mRTDataStSM.m_vcRTDataSt[i].btDataSrc == 1)
                {
                    if (mainForm.m_AddConstomVarS.gGetConstomVarByName(tempName) == null)
                    {
                        string tempError = "";
                        tempError = multLangMng.GetLangStr(EnumLangID.BuildTest_RTDataShowSet) + " : " + tempName + " " + multLangMng.GetLangStr(EnumLangID.Include_Step_Undefine);
                        st_ErrorRcr tempAdd = new st_ErrorRcr();
                        tempAdd.strErrType = 1;
                        tempAdd.strStepRow = 0;
                        tempAdd.strStepCol = 0;
                        tempAdd.strError = tempError;
                        bRet = false;
                        vcstrError.Add(tempAdd);
                    }
                }
                else if (mRTDataStSM.m_vcRTDataSt[i].btDataSrc == 2)
                {
                    if (temS.gGetMsgSubPackTByName(tempName) == null)
                    {
                        string tempError = "";
                        tempError = multLangMng.GetLangStr(EnumLangID.BuildTest_RTDataShowSet) + " : " + multLangMng.GetLangStr(EnumLangID.BuildTest_RecordSetWatchDBCVar) + " " + tempName;
                        st_ErrorRcr tempAdd = new st_ErrorRcr();
                        tempAdd.strErrType = 1;
                        tempAdd.strStepRow = 0;
                        tempAdd.strStepCol = 0;
                        tempAdd.strError = tempError;
                        bRet = false;
                        vcstrError.Add(tempAdd);
                    }
                }
            }
            for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); i++)
            {
                tempName = new string(mRecordDataStSM.m_vcRecordDataSt[i].m_vcchName);
                if (mRecordDataStSM.m_vcRecordDataSt[i].btDataSrc == 2)
                {
                    if (temS.gGetMsgSubPackTByName(tempName) == null)
                    {
                        string tempError = "";
                        tempError = multLangMng.GetLangStr(EnumLangID.BuildTest_RecordDataShowSet) + " : " + multLangMng.GetLangStr(EnumLangID.BuildTest_RecordSetWatchDBCVar) + " " + tempName;
                        st_ErrorRcr tempAdd = new st_ErrorRcr();
                        tempAdd.strErrType = 1;
                        tempAdd.strStepRow = 0;
                        tempAdd.strStepCol = 0;
                        tempAdd.strError = tempError;
                        bRet = false;
                        vcstrError.Add(tempAdd);
                    }
                }
                else if (mRecordDataStSM.m_vcRecordDataSt[i].btDataSrc == 1)
                {
                    if (mainForm.m_AddConstomVarS.gGetConstomVarByName(tempName) == null)
                    {
                        string tempError = "";
                        tempError = multLangMng.GetLangStr(EnumLangID.BuildTest_RecordDataShowSet) + " : " + tempName + " " + multLangMng.GetLangStr(EnumLangID.Include_Step_Undefine);
                        st_ErrorRcr tempAdd = new st_ErrorRcr();
                        tempAdd.strErrType = 1;
                        tempAdd.strStepRow = 0;
                        tempAdd.strStepCol = 0;
                        tempAdd.strError = tempError;
                        bRet = false;
                        vcstrError.Add(tempAdd);
                    }
                }
            }
            return bRet;
        }


        /// <summary>
        /// Returns true when any part of the path equals the fixed folder token below.
        /// </summary>
        public bool IsWorkPath(String strPath)
        {
            // Splits the path on double slashes, backslashes and spaces and drops empty parts. For
            // example, C:\Data\Jobs yields C:, Data and Jobs.
            string[] strSplit = strPath.Split(new string[] { "//", "\\", " " }, StringSplitOptions.RemoveEmptyEntries);
            bool bFlag = false;
            for (int i = 0; i < strSplit.Count(); i++)
            {
                string strTemp = strSplit[i].Trim();
                // A part matches only in the all-lower-case, capitalized or all-upper-case form of
                // the token; other mixed-case spellings do not count.
                if (strTemp == "bramedor" || strTemp == "Bramedor" || strTemp == "BRAMEDOR")
                {
                    bFlag = true;
                    break;
                }
            }
            if (bFlag)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves the edited steps as a .njob file; any other extension is rejected with a message
        /// before anything is touched. An existing file is first renamed aside with a suffix of
        /// Unix seconds. The steps are then gathered through GetStepTS and written by WriteTToNjob.
        /// </summary>
        public bool saveStepFile(string fileName, bool bNoteFlg = true)
        {
            // The current file name is recorded even when the save later fails.
            m_currStepFile = fileName;
            String strTemp = "";
            if (!fileName.EndsWith(".njob"))
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileFormatError), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (File.Exists(fileName))
            {
                // The backup name is the file name plus an underscore and the whole number of
                // seconds since the Unix epoch in UTC.
                TimeSpan ts1 = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                string strTimeTemp = Convert.ToInt64(ts1.TotalSeconds).ToString();
                strTemp = fileName + "_" + strTimeTemp;
                File.Move(fileName, strTemp);
                File.Delete(fileName);
            }


            StepInfoTS curStepInfoTs = new StepInfoTS(0);
            TestInfo curTestInfo = new TestInfo();
            bool bReadOnly = false;
            bool bOnlyTable = false;
            string error = "";
            if (GetStepTS(ref curStepInfoTs, ref curTestInfo, ref bReadOnly, ref bOnlyTable, ref error))
            {
                // Only a successful write refreshes the root path edit, deletes the backup and
                // clears both edit flags.
                if (WriteTToNjob(fileName, curStepInfoTs, curTestInfo))
                {
                    txtRootPathInputEdit(true);
                    if (strTemp != "")
                    {
                        File.Delete(strTemp);
                    }
                    m_bStepFileEdit = false;
                    m_bDBCSessionEdit = false;
                    return true;
                }
            }
            else
            {
                // If gathering the steps fails, the backup is moved back to the original name.
                // strTemp is cleared so the restore after the message box does not run a second
                // time.
                if (strTemp != "")
                {
                    File.Delete(fileName);
                    File.Move(strTemp, fileName);
                    strTemp = "";
                }
            }
            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_GetStepInfoFail), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // This restore covers the case where GetStepTS succeeded but WriteTToNjob failed.
            // Whatever is at the target path is deleted first, then the backup takes its place.
            if (strTemp != "")
            {
                File.Delete(fileName);
                File.Move(strTemp, fileName);
            }
            return false;
        }
        /// <summary>
        /// Saves the edited steps through WriteTToCSVNjob. Unlike saveStepFile, it deletes an
        /// existing file up front, with no backup and no extension check, and nothing is restored
        /// if the save fails. Success shows a plain confirmation; failure shows the localized error
        /// and returns false.
        /// </summary>
        public bool saveCSVStepFile(string fileName)
        {
            m_currStepFile = fileName;
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            StepInfoTS curStepInfoTs = new StepInfoTS(0);
            TestInfo curTestInfo = new TestInfo();
            bool bReadOnly = false;
            bool bOnlyTable = false;
            string error = "";
            if (GetStepTS(ref curStepInfoTs, ref curTestInfo, ref bReadOnly, ref bOnlyTable, ref error))
            {
                if (WriteTToCSVNjob(fileName, curStepInfoTs, curTestInfo) == true)
                {
                    MessageBox.Show("Save OK!");
                    return true;
                }
            }

            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_GetStepInfoFail), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

    }
}
