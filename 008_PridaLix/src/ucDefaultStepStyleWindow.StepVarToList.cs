/*
 * Fills the constant tables held by mainForm from a test's step list and its protection settings:
 * float values, unsigned values, and second/remainder pairs for times. TransStepVarToList visits
 * every step and registers each control, protection, record, pulse, resistance-measurement and
 * stop-condition value that is set. The first step that is neither a stop nor a pause also sends
 * the defined custom variable and function expressions once through ReversePolish. The field
 * fStepChgMaxVolt is reset at the start of that pass and holds the highest charge voltage found,
 * which is added at the end. AddProfPrtParamToConstVar adds the enabled protection arrays and
 * counts, and ConvertByteCycle packs the cycle-stack bytes into one uint.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics; //Debug
using OfficeOpenXml;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Returns true once every step is processed, and false only when ReversePolish cannot
        /// parse a custom expression. In that case the error text is shown and the method returns
        /// at once, so any constants already added stay in the mainForm tables. The method adds to
        /// those tables and never clears them.
        /// </summary>
        private bool TransStepVarToList(StepInfoTS stepInfoTs)
        {
            int dwTotalStepCount = 0;
            bool bPriterAddReturn = false;

            // Count() is the LINQ extension, so m_vcStep is enumerated through LINQ here. An empty
            // step list skips the loop and goes straight to the final charge-maximum additions.
            dwTotalStepCount = stepInfoTs.m_vcStep.Count();
            // The charge maximum is rebuilt from the steps only when the test info gives no
            // positive fChgMaxValue. The negated comparison also counts NaN as not set.
            // fStepChgMaxVolt is reset first because it is a class field, and a value left from an
            // earlier call would otherwise raise the new result.
            fStepChgMaxVolt = 0; bool bJudaceChgMax = false;
            if(!(stepInfoTs.m_DBTestInfoExpand.fChgMaxValue > 0)) { bJudaceChgMax = true; }

            for (int i = 0; i < dwTotalStepCount; i++)
            {
                StepInfoT stepTmp = stepInfoTs.m_vcStep[i];
                // Cycle steps register their control values in the unsigned table, and every other
                // step type registers them as floats.
                if (stepTmp.btStepType == EnumStepType.stCycle)
                {
                    // The cast drops any fraction, so a control value of 3.7 is registered as 3. A
                    // value of zero is not added.
                    if (stepTmp.dCtlParamValue != 0)
                        mainForm.m_U32ConstVarS.AddU32ConstVarID((uint)stepTmp.dCtlParamValue);
                    // The control voltage of a cycle step is added only when boCtlVoltValType is
                    // false. This flag check also guards most of the value pairs below.
                    if (!stepTmp.boCtlVoltValType)
                        mainForm.m_U32ConstVarS.AddU32ConstVarID((uint)stepTmp.dCtlVoltValue);
                }
                else
                {
                    // Zero control values are skipped here too, in the same way as on the cycle
                    // branch.
                    if (stepTmp.dCtlParamValue != 0)
                    {
                        mainForm.m_FConstVarS.AddFConstVarID(Convert.ToSingle(stepTmp.dCtlParamValue));
                        if (bJudaceChgMax)
                        {
                            // Only constant-voltage charge steps offer their control value as a
                            // candidate for the charge maximum.
                            if(stepTmp.btStepType == EnumStepType.stChgVolt && stepTmp.dCtlParamValue > fStepChgMaxVolt)
                            {
                                fStepChgMaxVolt = (float)stepTmp.dCtlParamValue;
                            }
                        }
                    }
                        
                    // When boCtlVoltValType is false the control voltage is added for every
                    // non-cycle step. Only the two step types tested below also compare it with
                    // the running charge maximum.
                    if (!stepTmp.boCtlVoltValType)
                    {
                        mainForm.m_FConstVarS.AddFConstVarID(Convert.ToSingle(stepTmp.dCtlVoltValue));

                        if(bJudaceChgMax)
                        {
                            if(stepTmp.btStepType == EnumStepType.stChgCurrVolt || stepTmp.btStepType == EnumStepType.stChgPowerVolt)
                            {
                                if (stepTmp.dCtlVoltValue > fStepChgMaxVolt)
                                {
                                    fStepChgMaxVolt = (float)stepTmp.dCtlVoltValue;
                                }
                            }
                            
                        }

                    }
                        
                }

                // dwStepCurrMode is added for every step without any condition.
                mainForm.m_U32ConstVarS.AddU32ConstVarID(stepTmp.dwStepCurrMode);

                if (!stepTmp.boCtlParam1ValType)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dCtlParam1Value);
                // fDefaultValue marks an unset parameter, so each protection value equal to it is
                // left out of the table. The upper voltage limit of any step type can also raise
                // the charge maximum.
                if (!stepTmp.boPrtVoltUpperType && stepTmp.dPrtVoltUpperValue != fDefaultValue)
                {
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtVoltUpperValue);

                    if (bJudaceChgMax)
                    {
                        if (stepTmp.dPrtVoltUpperValue > fStepChgMaxVolt) {
                            fStepChgMaxVolt = (float)stepTmp.dPrtVoltUpperValue;
                        }
                    }
                }
                    

                // Unlike the limits around it, the lower voltage limit and the upper current limit
                // have no type flag check. They depend only on differing from fDefaultValue.
                if (stepTmp.dPrtVoltLowerValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtVoltLowerValue);
                if (stepTmp.dPrtCurrUpperValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtCurrUpperValue);
                if (!stepTmp.boPrtCurrLowerType && stepTmp.dPrtCurrLowerValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtCurrLowerValue);
                if (!stepTmp.boPrtCapUpperType && stepTmp.dPrtCapUpperValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtCapUpperValue);
                if (!stepTmp.boPrtEngUpperType && stepTmp.dPrtEngUpperValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtEngUpperValue);
                if (!stepTmp.boPrtVoltInspectType && stepTmp.dPrtVoltInspectValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtVoltInspectValue);
                if (!stepTmp.boPrtTemptureUpperType && stepTmp.dPrtTemptureUpperValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtTemptureUpperValue);
                if (!stepTmp.boPrtTemptureLowerType && stepTmp.dPrtTemptureLowerValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtTemptureLowerValue);
                if (!stepTmp.boPrtSingleVoltUpperType && stepTmp.dPrtSingleVoltUpperValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtSingleVoltUpperValue);
                if (!stepTmp.boPrtSingleVoltLowerType && stepTmp.dPrtSingleVoltLowerValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtSingleVoltLowerValue);
                if (!stepTmp.boPrtOpenVoltUpperType && stepTmp.dPrtOpenVoltUpperValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtOpenVoltUpperValue);
                if (!stepTmp.boPrtOpenVoltLowerType && stepTmp.dPrtOpenVoltLowerValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtOpenVoltLowerValue);
                if (!stepTmp.boPrtVoltDiffType && stepTmp.dPrtVoltDiffValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtVoltDiffValue);
                if (!stepTmp.boPrtCurrDiffType && stepTmp.dPrtCurrDiffValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dPrtCurrDiffValue);
                if (stepTmp.dWorkTempture != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dWorkTempture);
                // The hold time is split into a whole part and a remainder, and the pair goes to
                // the U32U32 table.
                if(stepTmp.dTemptureKeep != fDefaultValue)
                {
                    uint dwSecVal = 0;
                    uint dwMsVal = 0;
                    //当没有启用温控T2登记，设置启动平衡时间为最大
                    if(stepTmp.dTemptureKeep == 0)
                        stepTmp.dTemptureKeep = 1.0F * 1000 * 1000 * 10;
                    
                    // The value is divided by one million for the whole part, and the remainder is
                    // multiplied by 1000. For example, 2,500,000 gives dwSecVal 2 and dwMsVal
                    // 500,000,000. The zero case above is replaced with 10,000,000, which gives 10
                    // and 0.
                    dwSecVal = (uint)(stepTmp.dTemptureKeep / (1000.0F * 1000));
                    dwMsVal = (uint)(stepTmp.dTemptureKeep % (1000.0F *1000) * 1000);
                    mainForm.m_U32U32ConstVarS.AddU32U32ConstVarID(dwSecVal, dwMsVal);
                }                
                if (stepTmp.dTemptureBias != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dTemptureBias);
                // The record interval is split in the same way as the hold time. A zero interval
                // becomes 1,000,000 and is stored as the pair 1 and 0.
                if (!stepTmp.boRcrTimeType && stepTmp.dRcrTimeValue != fDefaultValue)
                {
                    uint dwSecVal = 0;
                    uint dwMsVal = 0;
                    //当没有启用恒压限时，设置记录间隔为最大
                    if (stepTmp.dRcrTimeValue == 0)
                        stepTmp.dRcrTimeValue = 1000 * 1000;

                    // Example: an interval of 1,250,000 gives 1 and 250,000,000.
                    dwSecVal = (uint)(stepTmp.dRcrTimeValue / (1000 * 1000));
                    dwMsVal = (uint)(stepTmp.dRcrTimeValue % (1000 * 1000) * 1000);
                    mainForm.m_U32U32ConstVarS.AddU32U32ConstVarID(dwSecVal, dwMsVal);
                }
                    
                if (!stepTmp.boRcrVoltType && stepTmp.dRcrVoltValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dRcrVoltValue);
                if (!stepTmp.boRcrCurrType && stepTmp.dRcrCurrValue != fDefaultValue)
                    mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.dRcrCurrValue);
                // dwCndLoopLayer is added unconditionally, just like dwStepCurrMode.
                mainForm.m_U32ConstVarS.AddU32ConstVarID(stepTmp.dwCndLoopLayer);
                //reserved29 字段
                uint stackStart = 0;
                // The four cycle-stack bytes are combined into one uint, and that value is always
                // added to the unsigned table.
                stackStart = ConvertByteCycle(stepTmp.btCycleStackID);
                mainForm.m_U32ConstVarS.AddU32ConstVarID(stackStart);
                //脉冲写入FConst
                if (stepTmp.btStepType == EnumStepType.stPulse)
                {
                    // PulseToExCode receives the float table by ref and adds the pulse parameters
                    // to it itself.
                    st_PulsePrmExCode pulse = new st_PulsePrmExCode(16);
                    pulse.PulseToExCode(stepTmp.stPulsePrm, ref mainForm.m_FConstVarS);
                }
                //DCR参数打包
                if (stepTmp.btStepType == EnumStepType.stMeasureRes)
                {
                    // The rest and pulse times are copied into mesDCR. Each of the two currents is
                    // registered only when its type flag is false, and the ID that AddFConstVarID
                    // returns is kept in the matching mesDCR field.
                    st_DCRPrm_ExCode mesDCR = new st_DCRPrm_ExCode(0);
                    mesDCR.tmRest = stepTmp.stDCRPrm.tmRest;
                    mesDCR.tmDCRPulse1 = stepTmp.stDCRPrm.tmDCRPulse1;
                    mesDCR.tmDCRPulse2 = stepTmp.stDCRPrm.tmDCRPulse2;
                    if (!stepTmp.stDCRPrm.bDCRCurr1Type)
                        mesDCR.dwDCRCurr1ID = mainForm.m_FConstVarS.AddFConstVarID(stepTmp.stDCRPrm.fDCRCurr1);
                    if (!stepTmp.stDCRPrm.bDCRCurr2Type)
                        mesDCR.dwDCRCurr2ID = mainForm.m_FConstVarS.AddFConstVarID(stepTmp.stDCRPrm.fDCRCurr2);
                }
                // Null record-detail entries are skipped. For each other entry, the zone upper
                // limit, the zone lower limit and the frequency are each added when their own type
                // flag is false.
                for (int j = 0; j < stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS.Count(); j++)
                {
                    if (stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS[j] != null)
                    {
                        if (!stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS[j].bValTypeSpeZoneUpper)
                            mainForm.m_FConstVarS.AddFConstVarID(stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS[j].fSpeZoneUpperValue);

                        if (!stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS[j].bValTypeSpeZoneLower)
                            mainForm.m_FConstVarS.AddFConstVarID(stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS[j].fSpeZoneLowerValue);

                        if (!stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS[j].bValTypeFrequent)
                            mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.setRecordDetailSetStS.m_vcRecordDetailSetStS[j].fFrequentValue);
                    }
                    
                }
                //新建自定义脚本，扫描变量添加自定义表达式中的变量到变量表中
                if (stepTmp.btStepType != EnumStepType.stStop && stepTmp.btStepType != EnumStepType.stPause && !bPriterAddReturn)
                {
                    // This scans every custom entry and acts only on defined variables, defined
                    // pass-through variables and defined functions. All other entries are ignored.
                    for (int j = 0; j < mainForm.m_AddConstomVarS.m_vcConstomVar.Count; j++)
                    {
                        if (mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar ||
                        mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btVarSrc == EnumConstomType.eConstomType_ConstomerTransVir)
                        {
                            if (mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btDefineStatus == EnumVarDefineType.eVarDefineStatus_HasDefine)
                            {
                                // The tables are copied into locals because ExplainVarToList takes
                                // them by ref. Any reassignment it makes to a parameter changes
                                // only these locals, not the mainForm fields.
                                PtrVarS m_PtrVarS = mainForm.m_PtrVarS;
                                FConstVarS m_FConstVarS = mainForm.m_FConstVarS;
                                IntConstVarS m_IntConstVarS = mainForm.m_IntConstVarS;
                                U32ConstVarS m_U32ConstVarS = mainForm.m_U32ConstVarS;
                                ConstomVarS m_AddConstomVarS = mainForm.m_AddConstomVarS;
                                MsgSubPackTAddS m_MsgSubPackTAddS = mainForm.m_MsgSubPackTAddS;
                                InterMediateVarS m_InterMediateVarS = mainForm.m_InterMediateVarS;
                                ReversePolish deelRever = new ReversePolish();
                                // The name and expression are stored as char arrays. The
                                // expression is trimmed of NUL padding, so an expression made only
                                // of NULs becomes empty and is skipped.
                                string LeftStr = new string(mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_vcchName);
                                string ExpressionStr = new string(mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_vcchExpStr);
                                ExpressionStr = ExpressionStr.Trim("\0".ToCharArray());
                                if (ExpressionStr.Length == 0)
                                {
                                    continue;
                                }
                                // Variables are parsed as a full assignment. For example, name X
                                // with expression A+B becomes "X=A+B".
                                ExpressionStr = LeftStr + "=" + ExpressionStr;
                                string ErrInfo = "";
                                if (!deelRever.ExplainVarToList(ref ExpressionStr, ref m_AddConstomVarS,
                                    ref m_PtrVarS, ref m_InterMediateVarS, ref m_FConstVarS, ref m_IntConstVarS,
                                    ref m_U32ConstVarS, ref m_MsgSubPackTAddS, ref ErrInfo))
                                {
                                    // The parser's error text is shown to the user, and the whole
                                    // transfer stops with false.
                                    MessageBox.Show(ErrInfo);
                                    return false;
                                }
                            }
                        }
                        if (mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun &&
                            mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_btDefineStatus == EnumVarDefineType.eVarDefineStatus_HasDefine)
                        {
                            PtrVarS m_PtrVarS = mainForm.m_PtrVarS;
                            FConstVarS m_FConstVarS = mainForm.m_FConstVarS;
                            IntConstVarS m_IntConstVarS = mainForm.m_IntConstVarS;
                            U32ConstVarS m_U32ConstVarS = mainForm.m_U32ConstVarS;
                            ConstomVarS m_AddConstomVarS = mainForm.m_AddConstomVarS;
                            MsgSubPackTAddS m_MsgSubPackTAddS = mainForm.m_MsgSubPackTAddS;
                            InterMediateVarS m_InterMediateVarS = mainForm.m_InterMediateVarS;
                            ReversePolish deelRever = new ReversePolish();
                            //自定义函数查找变量表达式不需要等于号，直接查找变量即可
                            string ExpressionStr = new string(mainForm.m_AddConstomVarS.m_vcConstomVar[j].m_vcchExpStr);
                            // A function body is split on ';' and empty pieces are dropped. Each
                            // piece is then parsed on its own without the name prefix. Trailing
                            // NUL padding ends up in its own piece, which becomes empty after the
                            // trim and is skipped.
                            string[] strExpSort = ExpressionStr.Split(";".ToArray(), StringSplitOptions.RemoveEmptyEntries);
                            for (int k = 0; k < strExpSort.Count(); k++)
                            {
                                ExpressionStr = strExpSort[k];//自定义函数包含多重运算，分别运算
                                ExpressionStr = ExpressionStr.Trim("\0".ToCharArray());
                                if (ExpressionStr.Length == 0)
                                {
                                    continue;
                                }
                                
                                string ErrInfo = "";
                                if (!deelRever.ExplainVarToList(ref ExpressionStr, ref m_AddConstomVarS,
                                    ref m_PtrVarS, ref m_InterMediateVarS, ref m_FConstVarS, ref m_IntConstVarS,
                                    ref m_U32ConstVarS, ref m_MsgSubPackTAddS, ref ErrInfo))
                                {
                                    MessageBox.Show(ErrInfo);
                                    return false;
                                }
                            }
                        }
                    }
                    // This is set only after every custom entry parses without error, which is
                    // what stops later steps from repeating the scan.
                    bPriterAddReturn = true;
                }
               
                // A stop condition is used only if its entry is not null, its enable bit j is set,
                // and the step is neither a stop nor a conditional-add step.
                for (int j = 0; j < stepTmp.m_vcStopParamS.m_vcStopCondParam.Length; j++)
                {
                    if (stepTmp.m_vcStopParamS.m_vcStopCondParam[j] != null && stepTmp.IsEnableStopCondPrmBit(j) &&
                        stepTmp.btStepType != EnumStepType.stStop && stepTmp.btStepType != EnumStepType.stConditionAdd)
                    {
                        bool bIsTimeToU32 = false;
                        // CHK_CMD_TIME conditions skip both the time conversion and the
                        // charge-maximum check. Their values still reach the float table below
                        // when their type flag is false.
                        if((uint)ProtectCond.CHK_CMD_TIME != stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCond)
                        {
                            if (stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCond == (uint)ProtectCond.CHK_TIME)
                            {
                                bIsTimeToU32 = true;//作为时间保护时候转为32位时间ms x 1000 存入u32变量
                            }

                            //2017-5-23添加充电模式下的电压值添加到常数表中
                            if (bJudaceChgMax)
                            {
                                //检测电压保护
                                if (stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCond == (uint)ProtectCond.CHK_VOLT)
                                {
                                    //跳转方式
                                    if(stepTmp.m_vcStopParamS.m_vcStopCondParam[j].dwJumpType == TagCondActType.ENUM_COND_ACT_JUMP ||
                                        stepTmp.m_vcStopParamS.m_vcStopCondParam[j].dwJumpType == TagCondActType.ENUM_COND_ACT_NEXT_STEP)
                                    {
                                        //充电
                                        if( stepTmp.btStepType == EnumStepType.stChgCurr || stepTmp.btStepType == EnumStepType.stChgVolt ||
                                            stepTmp.btStepType == EnumStepType.stChgCurrVolt || stepTmp.btStepType == EnumStepType.stChgPower ||
                                            stepTmp.btStepType == EnumStepType.stChgPowerVolt || stepTmp.btStepType == EnumStepType.stChgRes )
                                        {
                                            // A voltage stop condition on a charge step raises the
                                            // charge maximum only when its action is a jump or a
                                            // move to the next step, and only when its value type
                                            // flag is false.
                                            if (!stepTmp.m_vcStopParamS.m_vcStopCondParam[j].m_bEndCondValueType && stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCondValue > fStepChgMaxVolt)
                                            {
                                                fStepChgMaxVolt = (float)stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCondValue;
                                            }
                                        }
                                    }
                                }
                            }


                         }

                        // CHK_TIME values go to the U32U32 table as a pair, and every other
                        // enabled value goes to the float table.
                        if (!stepTmp.m_vcStopParamS.m_vcStopCondParam[j].m_bEndCondValueType)
                        {
                            if (bIsTimeToU32)
                            {
                                uint dwSecVal = 0;
                                uint dwMsVal = 0;
                                // The value is converted to ulong before the division and the
                                // remainder. For example, 1,234,567 gives 1 and 234,567,000, and
                                // 90,000,000 gives 90 and 0.
                                dwSecVal = (uint)((ulong)stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCondValue / (1000 * 1000));
                                dwMsVal = (uint)((ulong)stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCondValue % (1000 * 1000) * 1000);
                                mainForm.m_U32U32ConstVarS.AddU32U32ConstVarID(dwSecVal, dwMsVal);
                            }
                            else
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)stepTmp.m_vcStopParamS.m_vcStopCondParam[j].endCondValue);
                            }
                                
                        }
                            
                    }
                        
                }
            }

            // A positive charge maximum from the test info is added as it is. In that case
            // bJudaceChgMax was false, so fStepChgMaxVolt stayed at zero and the next block adds
            // nothing.
            if (stepInfoTs.m_DBTestInfoExpand.fChgMaxValue > 0)
            {
                mainForm.m_FConstVarS.AddFConstVarID(stepInfoTs.m_DBTestInfoExpand.fChgMaxValue);
            }
            
            //充电模式下的最大值
            if (fStepChgMaxVolt > 0)
            {
                mainForm.m_FConstVarS.AddFConstVarID(fStepChgMaxVolt);
            }
            return true;
        }
        //添加保护器参数到常数表,以备运算
        public bool AddProfPrtParamToConstVar(ProfessialProtectParam mProfProtectParam){
            if (mProfProtectParam.btProPrtEnable>0)
            {
                if (m_ProfProtectParam.bTelletia_CVSpeedSetting)
                {
                    //容量降
                    if (m_ProfProtectParam.bTelletia_CVSpeedCapOrVolt)
                    {
                        if (m_ProfProtectParam.bCVVSpeedSetting1)
                        {
                            for(int i = 0;i<5;++i)
                            {
                               mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CVVoltSpeedSetting1[i]);
                            }
                        }
                        if (m_ProfProtectParam.bCVVSpeedSetting2)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CVVoltSpeedSetting2[i]);
                            }
                        }
                        if (m_ProfProtectParam.bCVVSpeedSetting3)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CVVoltSpeedSetting3[i]);
                            }
                        }
                    }
                    //电压降
                    else
                    {
                        if (m_ProfProtectParam.bCVCapSpeedSetting1)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CVCapSpeedSetting1[i]);
                            }
                        }
                        if (m_ProfProtectParam.bCVCapSpeedSetting2)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CVCapSpeedSetting2[i]);
                            }
                        }
                        if (m_ProfProtectParam.bCVCapSpeedSetting3)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CVCapSpeedSetting3[i]);
                            }
                        }
                    }
                }
                //恒流恒流电流保护
                if (m_ProfProtectParam.bTelletia_CCPrtCurProtect)
                {
                    // The absolute and percentage current limits are each added only when they are
                    // above zero.
                    if (m_ProfProtectParam.dTelletia_CCPrtCurAbs>0)
                        mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CCPrtCurAbs);
                    if (m_ProfProtectParam.dTelletia_CCPrtCurPerCentage > 0)
                        mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CCPrtCurPerCentage);
                }
                //恒流恒压上下限参数
                if (m_ProfProtectParam.bTelletia_CCVolBiasSetting)
                {
                    // Each enabled bias set adds its first three entries as floats.
                    if (m_ProfProtectParam.bCCVBiasSetting1)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CCVolBiasSetting1[i]);
                        }
                    }
                    if (m_ProfProtectParam.bCCVBiasSetting2)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CCVolBiasSetting2[i]);
                        }
                    }
                    if (m_ProfProtectParam.bCCVBiasSetting3)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_CCVolBiasSetting3[i]);
                        }
                    }
                }
                //电压降个数
                if (m_ProfProtectParam.bTelletia_VoltDescendErrorCount)
                {
                    // The error count is added even when it is zero, because only its enable flag
                    // is checked.
                    mainForm.m_U32ConstVarS.AddU32ConstVarID(m_ProfProtectParam.dwTelletia_VoltDescendErrorCount);
                }
                //升降电压保护参数
                if (m_ProfProtectParam.bTelletia_PrtVolProtect)
                {
                    // The absolute and percentage voltage limits are each added only when they are
                    // above zero.
                    if (m_ProfProtectParam.dTelletia_PrtVolAbs>0)
                    {
                        mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_PrtVolAbs);
                    }
                    if (m_ProfProtectParam.dTelletia_PrtVolPerCentage > 0)
                    {
                        mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_PrtVolPerCentage);
                    }
                }
                //电流保护上下线
                if (m_ProfProtectParam.bTelletia_CurBiasSetting)
                {
                    // Each enabled current bias set adds three floats, in the same way as the
                    // constant-current voltage bias sets.
                    if(m_ProfProtectParam.bCurBiasSetting1)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_PrtCurrBias1[i]);
                        }
                    }
                    if (m_ProfProtectParam.bCurBiasSetting2)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_PrtCurrBias2[i]);
                        }
                    }
                    if (m_ProfProtectParam.bCurBiasSetting3)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_PrtCurrBias3[i]);
                        }
                    }
                }
                //电流升个数
                if (m_ProfProtectParam.bTelletia_CurrRiseErrorCount)
                {
                    // Both rise counts go to the unsigned table whenever their enable flags are
                    // set, whatever their value.
                    mainForm.m_U32ConstVarS.AddU32ConstVarID(m_ProfProtectParam.dwTelletia_CurrRiseErrorCount);
                }
                //电压升个数
                if (m_ProfProtectParam.bTelletia_VoltRiseErrorCount)
                {
                    mainForm.m_U32ConstVarS.AddU32ConstVarID(m_ProfProtectParam.dwTelletia_VoltRiseErrorCount);
                }
                //放电过程中保护参数
                if (m_ProfProtectParam.bTelletia_DCVDescendSetting)
                {
                    // When bTelletia_DCVDescendCapOrVolt is true the voltage descend arrays are
                    // used, and otherwise the capacity descend arrays. Each enabled set again adds
                    // five entries.
                    if(m_ProfProtectParam.bTelletia_DCVDescendCapOrVolt)
                    {
                        if (m_ProfProtectParam.bDCVVDescendSetting1)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_DCVVoltDescendSetting1[i]);
                            }
                        }
                        if (m_ProfProtectParam.bDCVVDescendSetting2)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_DCVVoltDescendSetting2[i]);
                            }
                        }
                        if (m_ProfProtectParam.bDCVVDescendSetting3)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_DCVVoltDescendSetting3[i]);
                            }
                        }
                    }
                    else
                    {
                        if (m_ProfProtectParam.bDCVCapDescendSetting1)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_DCVCapDescendSetting1[i]);
                            }
                        }
                        if (m_ProfProtectParam.bDCVCapDescendSetting2)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_DCVCapDescendSetting2[i]);
                            }
                        }
                        if (m_ProfProtectParam.bDCVCapDescendSetting3)
                        {
                            for (int i = 0; i < 5; ++i)
                            {
                                mainForm.m_FConstVarS.AddFConstVarID((float)m_ProfProtectParam.dTelletia_DCVCapDescendSetting3[i]);
                            }
                        }
                        
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the first four bytes little-endian. For example, {0x01, 0x02, 0x00, 0x00} gives 1
        /// + 512 = 513. The array must have at least four elements, or indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        public uint ConvertByteCycle(byte[] btCycleStackID)
        {
            // When the top byte is 0x80 or higher, the shifted int is negative. Under the default
            // unchecked arithmetic, the cast back to uint keeps the intended bit pattern.
            return (uint)(btCycleStackID[0] + ((int)btCycleStackID[1] << 8) + ((int)btCycleStackID[2] << 16) + ((int)btCycleStackID[3] << 24));
        }
        
    }
}
