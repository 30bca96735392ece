/*
 * Converts one process step between the StepInfoT record and the ITEM_VALUE_SINGLE list row in
 * both directions, and places in-cell editors over list view cells. GetStepInfoTFromListItem reads
 * a row into a step. It switches on the step type and tests the row's bitMap flags to decide which
 * parts to take: the mode parameter, the stop condition and the init step. It delegates the single
 * stop condition, kept in slot 0, to getStopCondParamFromListItem. SetStepInfoTToListItem goes the
 * other way: it derives modeArg from the step's control-parameter bits and hands the stop
 * condition and the init/ending step to two helpers that OR flags into bitMap. Each Edit Control
 * method moves one shared combo box or text box onto a clicked sub-item, copies its text and keeps
 * the sub-item in Tag.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// 步次通用编辑窗口用户控件
    /// 1、主要用于控制流程控制项的公共编辑控件
    /// 2、其中控制参数比较多，在编辑框中单独处理其项目
    /// </summary>
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// 从列表项中获取步次信息
        /// </summary>
        /// <param name="stepInfo">要保存的步次信息</param>
        /// <param name="ItemInfo">保存的列表项</param>
        private void GetStepInfoTFromListItem(ref StepInfoT stepInfo, ITEM_VALUE_SINGLE ItemInfo)
        {
            // Line, step ID and step type are copied for every step type before the switch, so a
            // type with no case here, such as stConditionAdd, gets only these three fields.
            stepInfo.wStepLineID = ItemInfo.dwLineID;
            stepInfo.dwStepID = ItemInfo.dwStepID;
            stepInfo.btStepType = ItemInfo.dwStepType;
            // Each case reads only the bitMap flags that matter for its type. When the
            // stop-condition or init-step flag is clear, the step's own fields are reset; when the
            // mode-parameter flag is clear, the step's mode fields are left as they were.
            switch (ItemInfo.dwStepType)
            {
                case EnumStepType.stChgCurr://恒流充电
                case EnumStepType.stDChgCurr://恒流放电
                case EnumStepType.stChgVolt://恒压充电
                case EnumStepType.stRest://静置
                case EnumStepType.stChgCurrVolt://恒流恒压充电
                case EnumStepType.stDChgPower://恒功率放电
                case EnumStepType.stChgPower://恒功率充电
                case EnumStepType.stDChgRes://恒阻放电
                case EnumStepType.stChgRes://恒阻充电
                case EnumStepType.stMeasureRes://测量直流IR
                case EnumStepType.stPulse://脉冲充电
                case EnumStepType.stSim://仿真充放电
                case EnumStepType.stDChgVolt://恒压放电
                case EnumStepType.stDChgCurrVolt://恒流恒压放电
                case EnumStepType.stChgPowerVolt://恒功率充电限压
                case EnumStepType.stDChgPowerVolt://恒功率放电限压
                    {
                        // Control bits are cleared before the unit is examined. The volt, current,
                        // power, IR and cycle-end units therefore leave every control bit off,
                        // while the two rate units then set bit 5 (static) or bit 6 (dynamic).
                        // SetStepInfoTToListItem reads those bits back to choose modeArg.
                        if ((ItemInfo.bitMap & bts_single_new.pos_modePara) != 0)
                        {
                            stepInfo.ClearCtrlPrmBit();
                            if ((ItemInfo.modeArg == EnumUnitType.eUnit_Volt) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_Curr) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_Power) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_IR) ||
                                (ItemInfo.modeArg==EnumUnitType.eUnit_CycleEnd))
                            {//数值20150506   add    变量   modefied
                                // A value flagged as a variable is not copied, so dCtlParamValue
                                // keeps its previous content. Only a literal is taken. This method
                                // does not copy the row's variable flag into boCtlParamValType.
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值
                                    stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                                }
                            }
                            else if (ItemInfo.modeArg == EnumUnitType.eUnit_RateStatic)
                            {//倍率 20150506 add    变量   modefied
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值
                                    stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                                }
                                // Nothing has set a bit since the clear above, so clearing again
                                // changes nothing. For example, modeArg eUnit_RateStatic with
                                // literal 0.5 ends with dCtlParamValue 0.5 and bit 5 as the only
                                // control bit on.
                                stepInfo.ClearCtrlPrmBit();
                                stepInfo.SetCtrlPrmBit(5, true);
                            }
                            else if (ItemInfo.modeArg == EnumUnitType.eUnit_RateDynamic)
                            {//倍率动态 20150506 add    变量   modefied
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值
                                    stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                                }
                                stepInfo.ClearCtrlPrmBit();
                                // Bit 6 marks a dynamic rate; SetStepInfoTToListItem tests bit 5
                                // before bit 6, so only one of them should be on.
                                stepInfo.SetCtrlPrmBit(6, true);
                            }

                        }
                        // The step holds its stop condition only in slot 0 of
                        // m_vcStopParamS.m_vcStopCondParam. Without the row flag, both the enable
                        // bit and the slot are cleared, and setStopCondParamToListItem, which
                        // needs both, will write no condition back.
                        if ((ItemInfo.bitMap & bts_single_new.pos_endCond) != 0)//截止条件
                        {
                            getStopCondParamFromListItem(ref stepInfo, ItemInfo);
                        }
                        else
                        {
                            //20150129 借用一个控制参数为截至条件
                            stepInfo.SetStopCondPrmBit(0, false);
                            stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = null;
                        }
                        // The init step is taken only when flagged. Otherwise it becomes false
                        // with ID 0, the same pair setInitEndingStepToListItem writes to a row for
                        // a step without an init step.
                        if ((ItemInfo.bitMap & bts_single_new.pos_initStep) != 0)//init step
                        {
                            stepInfo.dwInitStepID = ItemInfo.dwInitStep;
                            stepInfo.boInitStep = ItemInfo.m_bInitStep;
                        }
                        else
                        {
                            stepInfo.boInitStep = false;
                            stepInfo.dwInitStepID = 0;
                        }
                    }
                    break;
                case EnumStepType.stConstom:
                    {//自定义
                        // A custom step stores the value in a different field for each unit: volt
                        // goes to dCtlVoltValue with bit 1, power goes to dCtlParam1Value with bit
                        // 7, and current and both rates go to dCtlParamValue. A modeArg outside
                        // these five units leaves stepInfo's bits and values untouched.
                        if ((ItemInfo.bitMap & bts_single_new.pos_modePara) != 0)
                        {
                            // In every branch the control bits are set whether or not the value is
                            // a variable, so the unit still survives the round trip when no number
                            // is copied.
                            if (ItemInfo.modeArg == EnumUnitType.eUnit_Volt)
                            {//改为固定  充电模式 电压单位必反之亦然，无须
                                stepInfo.ClearCtrlPrmBit();
                                stepInfo.SetCtrlPrmBit(1, true);
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值充电模式
                                    stepInfo.dCtlVoltValue = ItemInfo.modeArgValue;
                                }
                            }
                            else if (ItemInfo.modeArg == EnumUnitType.eUnit_Curr)
                            {//20150506 add   变量
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值
                                    stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                                }
                                // Current leaves every control bit off. That is the fallback
                                // SetStepInfoTToListItem uses when it writes eUnit_Curr for a
                                // custom step.
                                stepInfo.ClearCtrlPrmBit();
                            }
                            else if (ItemInfo.modeArg == EnumUnitType.eUnit_RateStatic)
                            {//20150506 add   变量
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值
                                    stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                                }
                                stepInfo.ClearCtrlPrmBit();
                                stepInfo.SetCtrlPrmBit(5, true);
                            }
                            else if (ItemInfo.modeArg == EnumUnitType.eUnit_RateDynamic)
                            {//20150506 add   变量
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值
                                    stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                                }
                                stepInfo.ClearCtrlPrmBit();
                                stepInfo.SetCtrlPrmBit(6, true);
                            }
                            else if (ItemInfo.modeArg == EnumUnitType.eUnit_Power)
                            {//2015/06/17 add
                                // Example: modeArg eUnit_Power with literal value 50 gives
                                // dCtlParam1Value 50 and only bit 7. SetStepInfoTToListItem finds
                                // bits 1, 5 and 6 off and bit 7 on, so it writes back eUnit_Power
                                // with modeArgValue 50 taken from dCtlParam1Value.
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值充电模式
                                    stepInfo.dCtlParam1Value = ItemInfo.modeArgValue;
                                }
                                stepInfo.ClearCtrlPrmBit();
                                stepInfo.SetCtrlPrmBit(7, true);
                            }
                        }
                        if ((ItemInfo.bitMap & bts_single_new.pos_endCond) != 0)//截止条件
                        {
                            getStopCondParamFromListItem(ref stepInfo, ItemInfo);
                        }
                        else
                        {
                            //20150129 借用一个控制参数为截至条件
                            stepInfo.SetStopCondPrmBit(0, false);
                            stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = null;
                        }
                        if ((ItemInfo.bitMap & bts_single_new.pos_initStep) != 0)//init step
                        {
                            stepInfo.dwInitStepID = ItemInfo.dwInitStep;
                            stepInfo.boInitStep = ItemInfo.m_bInitStep;
                        }
                        else
                        {
                            stepInfo.boInitStep = false;
                            stepInfo.dwInitStepID = 0;
                        }
                    }
                    break;
                // Condition steps copy a literal value for any of the seven listed units but never
                // touch the control bits. The unit SetStepInfoTToListItem later reports for this
                // type therefore depends on bits already present on stepInfo. This case has no
                // init-step handling.
                case EnumStepType.stCondition://条件
                    {
                        //条件控制
                        if ((ItemInfo.bitMap & bts_single_new.pos_modePara) != 0)
                        {
                            if ((ItemInfo.modeArg == EnumUnitType.eUnit_Volt) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_Curr) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_RateStatic) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_RateDynamic) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_Power) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_IR) ||
                                (ItemInfo.modeArg == EnumUnitType.eUnit_CycleEnd))
                            {//数值条件控制（单位-电压，电流，倍率，功率，IR,等）
                                if (!ItemInfo.m_bModeArgValueSetVar)
                                {//数值
                                    stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                                }
                            }
                        }
                        //截止条件设置
                        if ((ItemInfo.bitMap & bts_single_new.pos_endCond) != 0)//截止条件
                        {
                            getStopCondParamFromListItem(ref stepInfo, ItemInfo);
                        }
                        else
                        {
                            stepInfo.SetStopCondPrmBit(0, false);
                            stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = null;
                        }
                    }
                    break;
                // Cycle steps test pos_modeParaValue rather than pos_modePara and read no modeArg
                // unit. When the flag is set, the value is copied and boCtlParamValType is forced
                // to false, marking it as a literal.
                case EnumStepType.stCycle://循环
                    {
                        if ((ItemInfo.bitMap & bts_single_new.pos_modeParaValue) != 0)
                        {
                            stepInfo.dCtlParamValue = ItemInfo.modeArgValue;
                            stepInfo.boCtlParamValType = false;
                        }
                        if ((ItemInfo.bitMap & bts_single_new.pos_endCond) != 0)//截止条件
                        {
                            getStopCondParamFromListItem(ref stepInfo, ItemInfo);
                        }
                        else
                        {
                            stepInfo.SetStopCondPrmBit(0, false);
                            stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = null;
                        }
                        if ((ItemInfo.bitMap & bts_single_new.pos_initStep) != 0)//init step
                        {
                            stepInfo.dwInitStepID = ItemInfo.dwInitStep;
                            stepInfo.boInitStep = ItemInfo.m_bInitStep;
                        }
                        else
                        {
                            stepInfo.boInitStep = false;
                            stepInfo.dwInitStepID = 0;
                        }
                    }
                    break;
                // Pause steps have no mode parameter. Their stop condition is always cleared,
                // whatever the row's bitMap holds; only the init step follows the row.
                case EnumStepType.stPause://暂停
                    {//暂停
                        if ((ItemInfo.bitMap & bts_single_new.pos_initStep) != 0)//init step
                        {
                            stepInfo.dwInitStepID = ItemInfo.dwInitStep;
                            stepInfo.boInitStep = ItemInfo.m_bInitStep;
                        }
                        else
                        {
                            stepInfo.boInitStep = false;
                            stepInfo.dwInitStepID = 0;
                        }
                        stepInfo.SetStopCondPrmBit(0, false);
                        stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = null;
                    }
                    break;
                // Stop steps get a cleared stop condition and nothing else; their init-step fields
                // stay as they were on stepInfo.
                case EnumStepType.stStop://停止
                    {//停止
                        stepInfo.SetStopCondPrmBit(0, false);
                        stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = null;
                    }
                    break;
                // These three sub-step types are treated like stStop: slot 0 and its enable bit
                // are cleared and nothing more is read from the row.
                case EnumStepType.stLCCV://绕过比较电压
                case EnumStepType.stLCCCCV://绕过比较电压，绕过比较电流
                case EnumStepType.stPCCCV://终止电压子步
                    {//LCCV//绕过比较电压//绕过比较电流
                        stepInfo.SetStopCondPrmBit(0, false);
                        stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = null;
                    }
                    break;
            }
        }

        //GetStepInfoTFromListItem里调用
        private void getStopCondParamFromListItem(ref StepInfoT stepInfo, ITEM_VALUE_SINGLE ItemInfo)
        {//获取截止条件
            // Callers test pos_endCond before calling. Because of this repeated check, a direct
            // call on a row without the flag changes nothing and leaves slot 0 and its bit as they
            // were.
            if ((ItemInfo.bitMap & bts_single_new.pos_endCond) != 0)//截止条件通道编号
            {
                // A new StopCondParam is built on each call, so slot 0 is replaced rather than
                // edited in place. The endCond unit is stored as uint here and cast back to
                // EnumUnitType by setStopCondParamToListItem.
                StopCondParam stopInfo = new StopCondParam();
                stopInfo.endCond = (uint)ItemInfo.endCond;
                stopInfo.endCondOtherID = ItemInfo.endCondID;
                stopInfo.endCondOp = ItemInfo.endCondOp;
                stopInfo.m_bEndCondValueType = ItemInfo.m_bEndCondValueSetVar;
                stopInfo.endCondValID = ItemInfo.endCondValVarID;
                stopInfo.endCondValue = ItemInfo.endCondValue;
                stopInfo.dwJumpType = ItemInfo.dwJumpType;
                stopInfo.dwJumpNo = ItemInfo.dwJumpNo;
                stopInfo.m_bCallPrm = ItemInfo.m_bCallPrm;
                stopInfo.dwCallPrm = ItemInfo.dwCallPrm;
                stopInfo.m_bSetSMB = ItemInfo.m_bSetSMB;
                stopInfo.dwSetSMBID = ItemInfo.dwSetSMBID;
                stopInfo.m_bSetBusEx = ItemInfo.m_bSetBusEx;
                stopInfo.dwSetBusExID = ItemInfo.dwSetBusExID;
                stopInfo.nDelayTime = ItemInfo.nDelayTime;
                // Storing the object and enabling stop bit 0 belong together.
                // setStopCondParamToListItem writes a condition back only when the slot is
                // non-null and the bit is on.
                stepInfo.m_vcStopParamS.m_vcStopCondParam[0] = stopInfo;
                stepInfo.SetStopCondPrmBit(0, true);
            }
        }


        /// <summary>
        /// 保存步次信息到列表项中
        /// </summary>
        /// <param name="itemInfo">保存的列表项</param>
        /// <param name="stepInfo">要保存的步次信息</param>
        private void SetStepInfoTToListItem(ref ITEM_VALUE_SINGLE itemInfo, StepInfoT stepInfo)
        {
            // In this direction bitMap is only ever ORed, except for stConditionAdd, which zeroes
            // it. Flags already present on itemInfo, including an old pos_endCond or pos_initStep,
            // therefore stay set.
            itemInfo.dwLineID = stepInfo.wStepLineID;
            itemInfo.dwStepID = stepInfo.dwStepID;
            itemInfo.dwStepType = stepInfo.btStepType;
            switch (stepInfo.btStepType)
            {
                case EnumStepType.stChgCurr://恒流充电
                case EnumStepType.stDChgCurr://恒流放电
                    {
                        // Current-mode types map control bit 5 to static rate and bit 6 to dynamic
                        // rate; bit 5 wins when both are on. With neither bit on, the unit is
                        // current. The value always comes from dCtlParamValue.
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        if (stepInfo.IsEnableCtrlPrmBit(5))
                        {
                            itemInfo.modeArg = EnumUnitType.eUnit_RateStatic;//倍率
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(6))
                        {
                            itemInfo.modeArg = EnumUnitType.eUnit_RateDynamic;//倍率动态
                        }
                        else
                        {
                            itemInfo.modeArg = EnumUnitType.eUnit_Curr;//电流
                        }
                        // boCtlParamValType is copied into m_bModeArgValueSetVar, which is the
                        // flag GetStepInfoTFromListItem checks before taking modeArgValue back.
                        itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stChgVolt://恒压充电
                case EnumStepType.stDChgVolt://恒压放电
                    {
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        // Voltage types use a fixed unit, so no control bit is read. The same
                        // holds for the power and resistance cases below.
                        itemInfo.modeArg = EnumUnitType.eUnit_Volt;//电压
                        itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stDChgPower://恒功率放电
                case EnumStepType.stChgPower://恒功率充电
                    {
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        itemInfo.modeArg = EnumUnitType.eUnit_Power;//功率
                        itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stChgCurrVolt://恒流恒压充电
                case EnumStepType.stDChgCurrVolt://恒流恒压放电
                    {
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        if (stepInfo.IsEnableCtrlPrmBit(5))
                        {
                            itemInfo.modeArg = EnumUnitType.eUnit_RateStatic;//倍率
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(6))
                        {
                            itemInfo.modeArg = EnumUnitType.eUnit_RateDynamic;//倍率动态
                        }
                        else
                        {
                            itemInfo.modeArg = EnumUnitType.eUnit_Curr;//电流
                        }
                        itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stChgPowerVolt://恒功率充电限压
                case EnumStepType.stDChgPowerVolt://恒功率放电限压
                    {
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        // Power-with-voltage-limit types report only the power unit and
                        // dCtlParamValue; no separate voltage value is written to the row.
                        itemInfo.modeArg = EnumUnitType.eUnit_Power;//功率
                        itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stDChgRes://恒阻放电
                case EnumStepType.stChgRes://恒阻充电
                    {
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        itemInfo.modeArg = EnumUnitType.eUnit_IR;//IR
                        itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                // bitMap is reset to zero, dropping every flag the row had. Nothing else is
                // written beyond the three common fields.
                case EnumStepType.stConditionAdd://循环结束点
                    {//不做任何事情
                        itemInfo.bitMap = 0x00000000;
                    }
                    break;
                // Rest, IR measurement, pulse and simulation steps carry no mode parameter.
                // pos_modePara is not added, and modeArg and modeArgValue keep whatever itemInfo
                // already held.
                case EnumStepType.stRest://静置
                case EnumStepType.stMeasureRes://测量直流IR
                case EnumStepType.stPulse://脉冲
                case EnumStepType.stSim://仿真
                    {
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stCycle://循环
                    {
                        // Cycle steps set both mode flags but write no modeArg, so the row's unit
                        // keeps its previous value; the value comes from dCtlParamValue.
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stConstom://自定义
                    {
                        // Custom steps test bits in the order 1, 5, 6, 7 and otherwise fall back
                        // to current, so the first bit on decides. For example, bits 5 and 7
                        // together give static rate with dCtlParamValue, not power with
                        // dCtlParam1Value.
                        itemInfo.bitMap |= bts_single_new.pos_modePara;
                        if (stepInfo.IsEnableCtrlPrmBit(1))
                        {//恒压模式
                            itemInfo.modeArg = EnumUnitType.eUnit_Volt;//电压
                            itemInfo.modeArgValue = stepInfo.dCtlVoltValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(5))
                        {//恒流模式-倍率
                            itemInfo.modeArg = EnumUnitType.eUnit_RateStatic;//倍率
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(6))
                        {
                            itemInfo.modeArg = EnumUnitType.eUnit_RateDynamic;//倍率动态
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(7))
                        {//2015/06/17 add
                            itemInfo.modeArg = EnumUnitType.eUnit_Power;//功率
                            itemInfo.modeArgValue = stepInfo.dCtlParam1Value;
                        }
                        else
                        {//恒流模式-恒流
                            itemInfo.modeArg = EnumUnitType.eUnit_Curr;//电流
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                case EnumStepType.stCondition://条件
                    {
                        // Condition steps test bits 1, 2, 5, 6, 7 and 8 in that order. The first
                        // bit that is on picks the unit and sets both mode flags, always taking
                        // the value from dCtlParamValue. With none on, no mode flag, modeArg or
                        // value is written.
                        if (stepInfo.IsEnableCtrlPrmBit(1))
                        {//恒压模式
                            itemInfo.bitMap |= bts_single_new.pos_modePara;
                            itemInfo.modeArg = EnumUnitType.eUnit_Volt;//电压
                            itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                            itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(2))
                        {//循环
                            itemInfo.bitMap |= bts_single_new.pos_modePara;
                            // Bit 2 maps to eUnit_CycleEnd. It is read only for condition steps;
                            // GetStepInfoTFromListItem never sets it.
                            itemInfo.modeArg = EnumUnitType.eUnit_CycleEnd;//循环次数
                            itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                            itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(5))
                        {//倍率
                            itemInfo.bitMap |= bts_single_new.pos_modePara;
                            itemInfo.modeArg = EnumUnitType.eUnit_RateStatic;//倍率
                            itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;

                            itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(6))
                        {//动态倍率
                            itemInfo.bitMap |= bts_single_new.pos_modePara;
                            itemInfo.modeArg = EnumUnitType.eUnit_RateDynamic;//倍率动态
                            itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;

                            itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(7))
                        {//功率
                            itemInfo.bitMap |= bts_single_new.pos_modePara;
                            itemInfo.modeArg = EnumUnitType.eUnit_Power;//功率
                            itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;

                            itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        else if (stepInfo.IsEnableCtrlPrmBit(8))
                        {//IR
                            itemInfo.bitMap |= bts_single_new.pos_modePara;
                            itemInfo.modeArg = EnumUnitType.eUnit_IR;//IR
                            itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;

                            itemInfo.bitMap |= bts_single_new.pos_modeParaValue;//2015/06/03
                            itemInfo.modeArgValue = stepInfo.dCtlParamValue;
                        }
                        // The variable flag is copied again after the chain so that it is written
                        // even when no control bit matched. Condition steps get a stop condition
                        // here but no init or ending step.
                        itemInfo.m_bModeArgValueSetVar = stepInfo.boCtlParamValType;
                        //截止条件设置
                        setStopCondParamToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                // Pause steps write only the init and ending step; no stop condition is written
                // for them, matching the read side, which always clears it.
                case EnumStepType.stPause://暂停
                    {
                        //init Step
                        setInitEndingStepToListItem(ref itemInfo, stepInfo);
                    }
                    break;
                // These types write nothing beyond the three common fields.
                case EnumStepType.stStop://停止
                case EnumStepType.stLCCV://绕过比较电压
                case EnumStepType.stLCCCCV://绕过比较电压，绕过比较电流
                case EnumStepType.stPCCCV://终止电压子步
                    {//不处理
                    }
                    break;
            }
        }
        /// <summary>
        /// SetStepInfoTToListItem里调用
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <param name="stepInfo"></param>
        private void setStopCondParamToListItem(ref ITEM_VALUE_SINGLE itemInfo, StepInfoT stepInfo)
        {//截止条件
            // Both a non-null slot 0 and enabled stop bit 0 are needed. If either is missing,
            // itemInfo is left unchanged, including any pos_endCond flag it already had.
            if ((stepInfo.m_vcStopParamS.m_vcStopCondParam[0] != null) && stepInfo.IsEnableStopCondPrmBit(0))
            {
                // Each group of fields adds its own bitMap flag: end condition, operator, value,
                // jump, SMB and end time. The condition ID, value variable ID and value-type flag
                // ride on the condition and value flags.
                itemInfo.bitMap |= bts_single_new.pos_endCond;
                itemInfo.endCond = (EnumUnitType)stepInfo.m_vcStopParamS.m_vcStopCondParam[0].endCond;//截止条件方式
                itemInfo.endCondID = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID;//截止条件
                itemInfo.bitMap |= bts_single_new.pos_endCondOp;
                itemInfo.endCondOp = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].endCondOp;//截止条件操作符
                itemInfo.bitMap |= bts_single_new.pos_endCondValue;
                itemInfo.endCondValue = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].endCondValue;//截止条件值
                itemInfo.endCondValVarID = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].endCondValID;
                itemInfo.m_bEndCondValueSetVar = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].m_bEndCondValueType;
                // One pos_jumpStepNo flag covers the jump number, jump type and call-parameter
                // pair. The bus-extension fields copied below get no flag of their own.
                itemInfo.bitMap |= bts_single_new.pos_jumpStepNo;
                itemInfo.dwJumpNo = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo;//跳转步次编号
                itemInfo.dwJumpType = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].dwJumpType;//跳转方式
                itemInfo.m_bCallPrm = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].m_bCallPrm;
                itemInfo.dwCallPrm = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].dwCallPrm;
                itemInfo.bitMap |= bts_single_new.pos_setSMB;
                itemInfo.m_bSetSMB = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].m_bSetSMB;
                itemInfo.dwSetSMBID = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].dwSetSMBID;

                itemInfo.m_bSetBusEx = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].m_bSetBusEx;
                itemInfo.dwSetBusExID = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].dwSetBusExID;

                // With SMB setting on, the entry selected by dwSetSMBID is looked up in
                // mainForm.m_SetSMBsts, a list shared through the main form. The Count check
                // prevents indexing past the end; an out-of-range ID leaves dwSetBusExID as copied
                // above. For example, ID 2 reads entry 2 of a three-entry list and nothing from a
                // two-entry list.
                if (itemInfo.m_bSetSMB == true)
                {
                    SetSMBStS smgSetStS = mainForm.m_SetSMBsts;
                    // This new SetSMBSt is only a placeholder: it is overwritten by the list entry
                    // when the index is in range and otherwise never read.
                    SetSMBSt smbSetSt = new SetSMBSt();
                    if (smgSetStS.m_vcSetSMBStS.Count > itemInfo.dwSetSMBID)
                    {
                        smbSetSt = smgSetStS.m_vcSetSMBStS[(int)itemInfo.dwSetSMBID];
                        // Only an entry whose btReadWrite is 5 changes dwSetBusExID. btActionAddr
                        // 0 and 1 each replace it with their own fixed constant; any other
                        // btActionAddr keeps the ID copied from the step.
                        if (5 == smbSetSt.btReadWrite)
                        {//置SMB总线
                            if (0 == smbSetSt.btActionAddr)
                            {//置总线为空         
                                itemInfo.dwSetBusExID = 0x499602D4;
                            }
                            else if (1 == smbSetSt.btActionAddr)
                            {
                                //不变            
                                itemInfo.dwSetBusExID = 0x499602D3;
                            }
                        }
                    }
                }

                // The delay time is written last, under pos_endTime, so it is never affected by
                // the SMB lookup above.
                itemInfo.bitMap |= bts_single_new.pos_endTime;
                itemInfo.nDelayTime = stepInfo.m_vcStopParamS.m_vcStopCondParam[0].nDelayTime;
            }

        }

        /// <summary>
        /// SetStepInfoTToListItem里调用
        /// </summary>
        /// <param name="itemInfo">保存的列表项</param>
        /// <param name="stepInfo">要保存的步次信息</param>
        private void setInitEndingStepToListItem(ref ITEM_VALUE_SINGLE itemInfo, StepInfoT stepInfo)
        {//init Step
            // Init and ending step are handled alike. When a step is on, the flag, the bitMap bit
            // and the ID are written. When it is off, the flag becomes false and the ID 0, but a
            // bitMap bit set earlier is not removed.
            if (stepInfo.boInitStep == true)
            {
                itemInfo.m_bInitStep = true;
                itemInfo.bitMap |= bts_single_new.pos_initStep;
                itemInfo.dwInitStep = stepInfo.dwInitStepID;
            }
            else
            {
                itemInfo.m_bInitStep = false;
                itemInfo.dwInitStep = 0;
            }
            // Ending-step fields go only from step to row; GetStepInfoTFromListItem does not read
            // m_bEndingStep or dwEndingStepID back into the step.
            if (stepInfo.boEndingStep == true)
            {
                itemInfo.m_bEndingStep = true;
                itemInfo.bitMap |= bts_single_new.pos_endingStep;
                itemInfo.dwEndingStepID = stepInfo.dwEndingStepID;
            }
            else
            {
                itemInfo.m_bEndingStep = false;
                itemInfo.dwEndingStepID = 0;
            }
        }

        #region Edit Control

        /// <summary>
        /// Moves the shared step-name combo box over the clicked sub-item, one pixel right and up
        /// and one pixel narrower at the same height. For example, Bounds (100, 40, 80, 20) become
        /// (101, 39, 79, 20). A null sub-item does nothing.
        /// </summary>
        private void editStepNameItem(ListViewItem.ListViewSubItem subItem)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                cbxStepName.Bounds = new Rectangle(subItemRect.Left + 1, subItemRect.Top - 1, subItemRect.Width - 1, subItemRect.Height);
                // Only this editor calls BringToFront to lift itself above sibling controls; the
                // other editors below do not.
                cbxStepName.BringToFront();
                cbxStepName.Text = subItem.Text;
                cbxStepName.Visible = true;
                // Tag keeps the sub-item being edited, which is the editor's only link back to the
                // cell it was opened on.
                cbxStepName.Tag = subItem;
                // Select activates the control and Focus gives it keyboard input, so typing goes
                // straight into the editor rather than the list view.
                cbxStepName.Select();
                cbxStepName.Focus();
            }
        }

        /// <summary>
        /// Same geometry as the step-name editor, with the step-parameter combo box and no
        /// BringToFront call.
        /// </summary>
        private void editStepParamItem(ListViewItem.ListViewSubItem subItem)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                cbxStepParam.Bounds = new Rectangle(subItemRect.Left + 1, subItemRect.Top - 1, subItemRect.Width - 1, subItemRect.Height);
                cbxStepParam.Text = subItem.Text;
                cbxStepParam.Visible = true;
                cbxStepParam.Tag = subItem;
                cbxStepParam.Select();
                cbxStepParam.Focus();
            }

        }

        /// <summary>
        /// Text editors are inset to sit inside the cell. With Bounds (100, 40, 80, 20) the box
        /// gets (102, 45, 77, 17). Its border is removed and its back colour is set to ckColor.
        /// </summary>
        private void editStepParamValueItem(ListViewItem.ListViewSubItem subItem, System.Drawing.Color ckColor)
        {//队列中双击数值框
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                txtStepParam.Bounds = new Rectangle(subItemRect.Left + 2, subItemRect.Top + 5, subItemRect.Width - 3, subItemRect.Height - 3);
                txtStepParam.BorderStyle = BorderStyle.None;
                txtStepParam.Text = subItem.Text;
                txtStepParam.BackColor = ckColor;
                txtStepParam.Visible = true;
                txtStepParam.Tag = subItem;
                txtStepParam.Select();
                txtStepParam.Focus();
                // u64TimeStepParam records the Unix time at which this editor opened. Only this
                // editor and the stop-condition value editor record such a time.
                u64TimeStepParam = GetCurrentTimeUnix();

            }

        }

        /// <summary>
        /// Stop-condition text editor with the same inset geometry, borderless style and back
        /// colour as the step-value editor, but without recording an open time.
        /// </summary>
        private void editStopCondItem(ListViewItem.ListViewSubItem subItem, System.Drawing.Color ckColor)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                txtStopCond.Bounds = new Rectangle(subItemRect.Left + 2, subItemRect.Top + 5, subItemRect.Width - 3, subItemRect.Height - 3);
                txtStopCond.BorderStyle = BorderStyle.None;
                txtStopCond.Text = subItem.Text;
                txtStopCond.BackColor = ckColor;
                txtStopCond.Visible = true;
                txtStopCond.Tag = subItem;
                txtStopCond.Select();
                txtStopCond.Focus();
            }
        }

        /// <summary>
        /// Stop-condition combo box, placed with the combo geometry used by the step-name editor.
        /// </summary>
        private void selectStopCondItem(ListViewItem.ListViewSubItem subItem)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                cbxStopCond.Bounds = new Rectangle(subItemRect.Left + 1, subItemRect.Top - 1, subItemRect.Width - 1, subItemRect.Height);
                cbxStopCond.Text = subItem.Text;
                cbxStopCond.Visible = true;
                cbxStopCond.Tag = subItem;
                cbxStopCond.Select();
                cbxStopCond.Focus();
            }
        }

        /// <summary>
        /// Stop-operator combo box, placed with the same combo geometry and linked to its cell
        /// through Tag.
        /// </summary>
        private void editStopCondOprItem(ListViewItem.ListViewSubItem subItem)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                cbxStopOpr.Bounds = new Rectangle(subItemRect.Left + 1, subItemRect.Top - 1, subItemRect.Width - 1, subItemRect.Height);
                cbxStopOpr.Text = subItem.Text;
                cbxStopOpr.Visible = true;
                cbxStopOpr.Tag = subItem;
                cbxStopOpr.Select();
                cbxStopOpr.Focus();
            }
        }

        /// <summary>
        /// Unlike the two text editors above, this one and the end-time editor leave BorderStyle as
        /// it is; the position, inset and colour are the same.
        /// </summary>
        private void editStopCondValueItem(ListViewItem.ListViewSubItem subItem, System.Drawing.Color ckColor)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                txtStopOpr.Bounds = new Rectangle(subItemRect.Left + 2, subItemRect.Top + 5, subItemRect.Width - 3, subItemRect.Height - 3);
                txtStopOpr.Text = subItem.Text;
                txtStopOpr.BackColor = ckColor;
                txtStopOpr.Visible = true;
                txtStopOpr.Tag = subItem;
                txtStopOpr.Select();
                txtStopOpr.Focus();
                // u64TimeStopOpr records the Unix time at which the stop-value editor opened,
                // alongside u64TimeStepParam for the step-value editor.
                u64TimeStopOpr = GetCurrentTimeUnix();
            }
        }

        /// <summary>
        /// End-time text editor with the inset geometry and colour of the other text editors; it
        /// records no open time.
        /// </summary>
        private void editEndTimeValueItem(ListViewItem.ListViewSubItem subItem, System.Drawing.Color ckColor)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                txtEndTime.Bounds = new Rectangle(subItemRect.Left + 2, subItemRect.Top + 5, subItemRect.Width - 3, subItemRect.Height - 3);
                txtEndTime.Text = subItem.Text;
                txtEndTime.BackColor = ckColor;
                txtEndTime.Visible = true;
                txtEndTime.Tag = subItem;
                txtEndTime.Select();
                txtEndTime.Focus();
            }
        }

        /// <summary>
        /// Jump-target combo box, placed with the combo geometry and linked to its cell through Tag
        /// like the other combo editors.
        /// </summary>
        private void editJumpToItem(ListViewItem.ListViewSubItem subItem)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                cbxJumpTo.Bounds = new Rectangle(subItemRect.Left + 1, subItemRect.Top - 1, subItemRect.Width - 1, subItemRect.Height);
                cbxJumpTo.Text = subItem.Text;
                cbxJumpTo.Visible = true;
                cbxJumpTo.Tag = subItem;
                cbxJumpTo.Select();
                cbxJumpTo.Focus();
            }
        }
        #endregion

    }

}
