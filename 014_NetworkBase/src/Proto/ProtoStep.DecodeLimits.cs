/*
 * Decodes the limit-related parts of a protobuf step message (TProtoStepSet) into a StepItem,
 * filling its Limit, Prt and Other sections. DecodeLimitInStep is the entry point. It checks each
 * optional field through its Has flag or list count, converts most physical values to base units
 * with Common.SystemUnit, and stores many of them as text. Helpers handle the nested parts:
 * DecodeFollowParamItem for follow items, DecodeExpLimit for expression limits, DecodeEnvironment
 * for environment blocks, and two adapter decoders for external device control blocks. Order
 * matters in two places: the pulse block must be decoded before the voltage field, and expression
 * limits take their slots in the order they are decoded. The adapter decoders catch their own
 * exceptions, log them and return empty objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using SELNEVEX;
using StepType = Common.StepType;
using Google.ProtocolBuffers;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills stepItem in place and returns nothing. It reads stepItem.StepTypee to choose
        /// branches, so the step type must be set before the call. It writes through
        /// stepItem.Limit, Prt and Other without creating them, so those objects must already
        /// exist. A field whose Has flag is false, or a list with no entries, leaves the matching
        /// StepItem value as it was. When a StepItem is reused, it therefore keeps its older values
        /// for every field the message omits.
        /// </summary>
        private static void DecodeLimitInStep(TProtoStepSet pro, StepItem stepItem)
        {
            // The pulse block is read only for PULSE and SLOPE steps. For any other step type it
            // is ignored, even when it is present.
            if (pro.HasPulse)
            {
                if (stepItem.StepTypee==StepType.type.PULSE)
                {
                    // A fresh PulseStep is built and assigned at the end, so any pulse profile
                    // already on the step is replaced rather than merged.
                    PulseStep pulse=new PulseStep();
                    // The cycle count is copied as sent, with no unit conversion.
                    pulse.Cycle=pro.Pulse.PulseCycleNum;
                    // The wire type is cast straight to the enum, so its numbers must match
                    // PulseStep.type. An unknown number becomes an unnamed enum value; because it
                    // is not Current, it takes the power-unit branch below.
                    pulse.PulseType=(PulseStep.type)pro.Pulse.PulseType;
                    // Each wire entry becomes one PulseStepItem, in the same order. An empty
                    // PulseContList adds no items.
                    foreach (var item in pro.Pulse.PulseContList)
                    {
                        PulseStepItem pulseItem=new PulseStepItem();
                        // A current pulse converts its value with the current unit. Every other
                        // pulse type uses the power unit.
                        if (pulse.PulseType==PulseStep.type.Current)
                        {
                            //指令值改用基本单位后
                            pulseItem.Value=Common.SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Cur);
                        }
                        else
                        {
                            pulseItem.Value=Common.SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Pow);
                        }
                        // The pulse time is converted to base time units and then truncated to
                        // int, so any fractional base units are dropped.
                        pulseItem.PulseTime=(int)Common.SystemUnit.ToBaseValue((float)item.PulseTime, Unit.UnitIndex.Time_0);
                        pulse.ListPulse.Add(pulseItem);
                    }
                    // The pulse is stored before the voltage field is read, which lets the
                    // HasVoltage branch below route the voltage into this object's VoltH.
                    stepItem.Limit.pulseValue=pulse;
                }
                else if (stepItem.StepTypee==StepType.type.SLOPE)
                {
                    SlopeStep slope=new SlopeStep();
                    // As with pulses, the cycle count is taken unchanged from the shared pulse
                    // message.
                    slope.Cycle=pro.Pulse.PulseCycleNum;
                    // Slope profiles share the pulse message, and their type is the wire pulse
                    // type minus 11. For example, a wire value of 12 becomes slope type 1 and 13
                    // becomes 2; the subtraction is done before the cast, so the offset must stay
                    // in step with the sender.
                    slope.SlopeType=(SlopeStep.type)(pro.Pulse.PulseType-11);
                    foreach (var item in pro.Pulse.PulseContList)
                    {
                        SlopeStepItem slopeItem=new SlopeStepItem();
                        // Slope types 1 and 2 carry start and end values as voltages. Every other
                        // slope type carries them as currents, so a new type lands in the current
                        // branch unless it is added here.
                        if (slope.SlopeType==(SlopeStep.type)1 || slope.SlopeType==(SlopeStep.type)2)
                        {
                            slopeItem.StartValue=Common.SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Volt);
                            slopeItem.EndValue=Common.SystemUnit.ToBaseValue(item.EndValue, Unit.UnitIndex.Volt);
                        }
                        else
                        {
                            slopeItem.StartValue=Common.SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Cur);
                            slopeItem.EndValue=Common.SystemUnit.ToBaseValue(item.EndValue, Unit.UnitIndex.Cur);
                        }
                        slopeItem.SlopeValue=BTS.ToDouble(item.SlopeValue);
                        slope.ListSlopeItem.Add(slopeItem);
                    }
                    // The slope is stored under Limit.SlopeValue. A SLOPE step is not PULSE, so
                    // its voltage later lands in limitVolt, not in a VoltH.
                    stepItem.Limit.SlopeValue=slope;
                }
            }
            if (pro.HasCurrent)
            {
                // The wire number is turned into text first and converted by the string overload,
                // so limitCurr holds base-unit text rather than a number.
                stepItem.Limit.limitCurr=Common.SystemUnit.ToBaseValueStr(pro.Current.Value.ToString(), Unit.UnitIndex.Cur);
            }

            if (pro.HasCRate)
            {
                // The C-rate is kept as the text of the wire number, with no unit conversion.
                stepItem.Limit.limitRate=pro.CRate.Value.ToString();
            }
            if (pro.HasVoltage)
            {
                // For a pulse step whose pulse profile was decoded above, the voltage becomes the
                // pulse's VoltH instead of the plain voltage limit. This relies on the pulse block
                // being decoded before this point.
                if (stepItem.StepTypee==StepType.type.PULSE && stepItem.Limit.pulseValue!=null)
                {
                    stepItem.Limit.pulseValue.VoltH=Common.SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.Volt);
                }
                else
                {
                    // Non-pulse steps, and pulse steps that carried no pulse block, keep the
                    // voltage as the ordinary voltage limit.
                    stepItem.Limit.limitVolt=Common.SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.Volt);
                }
            }

            if (pro.HasPower)
            {
                // Power and resistance below follow the same text-and-convert pattern as current,
                // each with its own unit index.
                stepItem.Limit.limitPow=Common.SystemUnit.ToBaseValueStr(pro.Power.Value.ToString(), Unit.UnitIndex.Pow);
            }

            if (pro.HasResistance)
            {
                stepItem.Limit.limitIr=Common.SystemUnit.ToBaseValueStr(pro.Resistance.Value.ToString(), Unit.UnitIndex.IR);
            }

            if (pro.HasCurRange)
            {
                // The range is multiplied by 1000 before it is stored as text. For example, 0.5
                // becomes "500"; ToBaseValueStr is not used here.
                stepItem.Prt.CurrRange=(pro.CurRange.Value*1000).ToString();
            }
            if (pro.HasPressure)
            {
                // Formation pressure is stored as plain text and is not passed through the
                // Pressure unit that the control-step alarms use.
                stepItem.Limit.FormationPressure=pro.Pressure.Value.ToString();
            }
            if (pro.HasCycleStartNo)
            {
                // The cycle start step, the loop count and the jump step are integer fields kept
                // as their decimal text, with no conversion.
                stepItem.Limit.startStepID=pro.CycleStartNo.ToString();
            }
            if (pro.HasCycleLoopCnt)
            {
                stepItem.Limit.cycleCount=pro.CycleLoopCnt.ToString();
            }
            if (pro.HasJempStepNo)
            {
                stepItem.Limit.jumpStepID=pro.JempStepNo.ToString();
            }

            if (pro.HasAuxVol)
            {
                // The auxiliary voltage limit uses the same voltage unit as the main voltage
                // limit.
                stepItem.Limit.auxLimitVolt=Common.SystemUnit.ToBaseValueStr(pro.AuxVol.Value.ToString(), Unit.UnitIndex.Volt);
            }
            //CV小循环限制，仅解析CV步骤
            if (pro.HasCyclicVoltammetry && stepItem.StepTypee==StepType.type.CV)
            {
                // A CVStep is built only for CV steps. A cyclic voltammetry block on any other
                // step type is skipped entirely.
                var cv=new Common.CVStep();
                var item=pro.CyclicVoltammetry;
                // The cycle count and, further down, the speed are stored as text without
                // conversion. Every potential and Record go through the voltage unit.
                cv.CycleCount=item.CycleNum.ToString();
                // Each potential stores its own type, cast to CVStepItem.type, next to its
                // converted value. The code writes into cv.StartVolt and the other potentials
                // directly, so the CVStep constructor must create those objects.
                cv.StartVolt.T=(CVStepItem.type)item.Ei.Type;
                cv.StartVolt.Value=Common.SystemUnit.ToBaseValueStr((double)item.Ei.Value, Unit.UnitIndex.Volt);
                // Without Ef, EndVolt is set to null, so callers must handle a CV step that has no
                // end voltage.
                if (item.HasEf)
                {
                    cv.EndVolt.T=(CVStepItem.type)item.Ef.Type;
                    cv.EndVolt.Value=Common.SystemUnit.ToBaseValueStr((double)item.Ef.Value, Unit.UnitIndex.Volt);
                }
                else
                {
                    cv.EndVolt=null;
                }
                // Unlike Ef, E1 and E2 are read without a Has check, so whatever the message
                // accessors return for them is used.
                cv.E1.T=(CVStepItem.type)item.E1.Type;
                cv.E1.Value=Common.SystemUnit.ToBaseValueStr((double)item.E1.Value, Unit.UnitIndex.Volt);
                cv.E2.T=(CVStepItem.type)item.E2.Type;
                cv.E2.Value=Common.SystemUnit.ToBaseValueStr((double)item.E2.Value, Unit.UnitIndex.Volt);
                cv.Speed=item.Speed.ToString();

                if (item.HasRange)
                {
                    // The range is kept as the text of the wire number, with no conversion.
                    cv.CurrRange=item.Range.Value.ToString();
                }
                else
                {
                    // A missing range is stored as an empty string rather than null.
                    cv.CurrRange=string.Empty;
                }
                // Record is converted with the voltage unit, the same as the potentials.
                cv.Record=Common.SystemUnit.ToBaseValueStr((double)item.Record, Unit.UnitIndex.Volt);
                stepItem.Limit.CVStepValue=cv;

            }

            if (pro.HasSim)
            {
                // The sim block is decoded for any step type and replaces any earlier simStep.
                SimStepParam sim=new SimStepParam();
                // The GUID is rebuilt from the raw 16-byte string in the message, using Guid's
                // byte-array constructor ordering.
                sim.GUID=new Guid(pro.Sim.SimGuid.ToByteArray());
                // Mode and multiplier are copied as sent, and SimMult is not converted.
                sim.SimMode=(SimStepParam.type)pro.Sim.SimMode;
                sim.SimMult=pro.Sim.SimMult;
                if (pro.Sim.HasSimMaxVolt)
                {
                    // The optional bounds stay as the text of the wire numbers, without the
                    // voltage conversion the step's own limits get. An absent bound leaves its
                    // property at its default.
                    sim.LimitVoltH=pro.Sim.SimMaxVolt.Value.ToString();
                }
                if (pro.Sim.HasSimMinVolt)
                {
                    sim.LimitVoltL=pro.Sim.SimMinVolt.Value.ToString();
                }
                stepItem.Limit.simStep=sim;
            }
            if (pro.HasVolExpCdtCode)
            {
                // Each expression limit records which quantity it guards through the condition
                // type that is passed in.
                DecodeExpLimit(stepItem, pro.VolExpCdtCode, ConditionStep.LimitConditionType.LIMITVOLT);
            }

            if (pro.HasCurExpCdtCode)
            {
                DecodeExpLimit(stepItem, pro.CurExpCdtCode, ConditionStep.LimitConditionType.LIMITCURR);
            }
            if (pro.HasPowExpCdtCode)
            {
                DecodeExpLimit(stepItem, pro.PowExpCdtCode, ConditionStep.LimitConditionType.LIMITPOW);
            }
            if (pro.HasCtrlPara)
            {
                ControlStep ctrl=new ControlStep();
                // The wire type is cast straight to the enum and compared with each known type in
                // turn. The first match decides which CtrlPara fields are read.
                ctrl.ControlType=(ControlStep.CtrlType)pro.CtrlPara.CtrlType;
                // Each control type reads only its own fields from CtrlPara. Types that have no
                // branch store just the ControlType.
                if (ctrl.ControlType==ControlStep.CtrlType.SYNCHRONIZE)
                {
                    // The sync time is converted to base time units and then cast to uint, so any
                    // fraction is dropped; for example, 2.7 base units become 2.
                    ctrl.WaitTime=(uint)Common.SystemUnit.ToBaseValue((float)pro.CtrlPara.SyncTime, Unit.UnitIndex.Time_0);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.VACUUM || ctrl.ControlType==ControlStep.CtrlType.APPOINT_TARGET_VACUUM)
                {
                    // The vacuum value uses the ReservedForCtrlType unit index, as does LeakVar
                    // for detection.
                    ctrl.VacuumValueF=(float)SystemUnit.ToBaseValue(pro.CtrlPara.VaccuumVar, Unit.UnitIndex.ReservedForCtrlType);
                    // The vacuum method and vacuum type are cast straight to their enums.
                    ctrl.VacuumStylee=(ControlStep.VacuumStyle)pro.CtrlPara.VacuumMethod;
                    ctrl.VacuumTypee=(ControlStep.VacuumType)pro.CtrlPara.VacuumType;
                    // The open and close times use the same time conversion and truncation as the
                    // sync time.
                    ctrl.OpenTime=(uint)Common.SystemUnit.ToBaseValue((float)pro.CtrlPara.ValveOpenTime, Unit.UnitIndex.Time_0);
                    ctrl.CloseTime=(uint)Common.SystemUnit.ToBaseValue((float)pro.CtrlPara.ValveCloseTime, Unit.UnitIndex.Time_0);

                }
                else if (ctrl.ControlType==ControlStep.CtrlType.VACUUM_DETECT || ctrl.ControlType==ControlStep.CtrlType.APPOINT_TARGET_VACUUM_DETECT)
                {
                    ctrl.VacuumValueF=(float)SystemUnit.ToBaseValue(pro.CtrlPara.LeakVar, Unit.UnitIndex.ReservedForCtrlType);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.EXCEPTION_ALARM_ON || ctrl.ControlType==ControlStep.CtrlType.EXCEPTION_ALARM_OFF)
                {
                    // The ON and OFF types share this branch and read the same pressure field.
                    ctrl.PressChangeF=(float)SystemUnit.ToBaseValue(pro.CtrlPara.PressVar, Unit.UnitIndex.Pressure);

                }
                else if (ctrl.ControlType==ControlStep.CtrlType.TEMP_ALARM_ON || ctrl.ControlType==ControlStep.CtrlType.TEMP_ALARM_OFF)
                {
                    // The temperature alarm types convert TempVar with the Temp_0 unit, in the
                    // same way as the combined branch below.
                    ctrl.TempCtrlF=(float)SystemUnit.ToBaseValue(pro.CtrlPara.TempVar, Unit.UnitIndex.Temp_0);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.AIRPRESS_TEMP_ALARM_ON || ctrl.ControlType==ControlStep.CtrlType.AIRPRESS_TEMP_ALARM_OFF)
                {
                    // The combined type reads both the pressure field and the temperature field,
                    // with the same conversions as the single-quantity branches above.
                    ctrl.PressChangeF=(float)SystemUnit.ToBaseValue(pro.CtrlPara.PressVar, Unit.UnitIndex.Pressure);
                    ctrl.TempCtrlF=(float)SystemUnit.ToBaseValue(pro.CtrlPara.TempVar, Unit.UnitIndex.Temp_0);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.WORKSTATION_ALARM_ON || ctrl.ControlType==ControlStep.CtrlType.WORKSTATION_ALARM_OFF)
                {
                    // The mode is cast straight to ModeOpenCloseType, with no check against
                    // defined values.
                    ctrl.ModeOpenClose=(ControlStep.ModeOpenCloseType)pro.CtrlPara.ModeOpenClose;

                }
                else if (ctrl.ControlType==ControlStep.CtrlType.POLAR_CHANGE)
                {
                    // The polar status is cast straight to its enum.
                    ctrl.PolarStatusTypee=(ControlStep.PolarStatusType)pro.CtrlPara.PolarStatus;
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.HUMIDITY_ALARM_ON || ctrl.ControlType==ControlStep.CtrlType.HUMIDITY_ALARM_OFF)
                {
                    // Humidity is scaled by 100, so 0.45 is stored as 45.
                    ctrl.HumidityValueF=pro.CtrlPara.HumidityVar*100;

                }
                else if (ctrl.ControlType==ControlStep.CtrlType.WARNING)
                {
                    // The thickness action is cast straight to ThicknessAction.
                    ctrl.ThickAction=(ControlStep.ThicknessAction)pro.CtrlPara.Thickness;
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.FLOW_ALARM_ON || ctrl.ControlType==ControlStep.CtrlType.FLOW_ALARM_OFF)
                {
                    // The flow is converted with the FlowRate unit, unlike the water cooler flow
                    // further down, which is only scaled by 100.
                    ctrl.Flow=(float)SystemUnit.ToBaseValue(pro.CtrlPara.Flow, Unit.UnitIndex.FlowRate);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.EN_WARNING_WITH_LIMIT_VOLT || ctrl.ControlType==ControlStep.CtrlType.DIS_WARNING_WITH_LIMIT_VOLT)
                {
                    // Voc is copied as sent, with no voltage conversion.
                    ctrl.Voc=pro.CtrlPara.Voc;
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.BATTERY_OCV)
                {
                    // Both OCV fields are narrowed to ushort. In C#'s default unchecked context, a
                    // value above 65535 keeps only its low 16 bits, so 65536 becomes 0.
                    ctrl.OcvTestMode=(ushort)pro.CtrlPara.OcvMode;
                    ctrl.OcvMaxTestCount=(ushort)pro.CtrlPara.OcvMaxTestCount;
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.SET_PRESSURE_SENSOR)
                {
                    ctrl.PressureSensorCtrlTypee=(ControlStep.PressureSensorCtrlType)pro.CtrlPara.PressureSensorCtrl;
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.SET_VACUUM_N2_TRANS_BAR)
                {
                    // The trigger value is narrowed to ushort in the same way as the OCV fields.
                    ctrl.VacuumN2TriggerValue=(ushort)pro.CtrlPara.VacuumN2TriggerValue;
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.SET_ENVIRONMENT)
                {
                    // DecodeEnvironment never returns null, so Environment is always set for this
                    // type.
                    ctrl.Environment=DecodeEnvironment(pro.CtrlPara.Environment);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.SET_UDP)
                {
                    // SET_UDP fills the control object through ProtoCtrlStep instead of inline
                    // fields.
                    ProtoCtrlStep.Decode(pro.CtrlPara, ctrl);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.EXT_DEV_SET_CUSTOM_PARAM)
                {
                    // Both adapter decoders catch their own exceptions and return an empty object.
                    // A malformed block therefore leaves ctrl with an empty parameter instead of
                    // failing the whole step.
                    ctrl.AdapterCtrlParam=DecodeAdapterCustomParam(pro.CtrlPara.ExtDevCtrlData);
                }
                else if (ctrl.ControlType==ControlStep.CtrlType.EXT_DEV_SET_PARAM_BLOCK)
                {
                    ctrl.AdapterCtrlFun=DecodeAdapterFunParam(pro.CtrlPara.ExtDevCtrlBlock);
                }
                // The finished control object replaces any earlier ctrlValue.
                stepItem.Limit.ctrlValue=ctrl;
            }
            // Only the presence of the flag is checked. Whatever value is sent, the split is set
            // to true.
            if (pro.HasIsSplitCCCVC)
            {
                stepItem.Other.SplitCCCV=true;
            }
            if (pro.HasPresetReserveTimePause)
            {
                // The reserve pause time is converted with the AhumCtrl unit index.
                stepItem.Prt.PresetReserveTimePause=Common.SystemUnit.ToBaseValueStr(pro.PresetReserveTimePause.Value.ToString(), Unit.UnitIndex.AhumCtrl);
            }
            if (pro.HasSwitchAuxElectrode)
            {
                // The auxiliary electrode switch is kept as the text of the wire number.
                stepItem.Prt.SwitchAuxElectrode=pro.SwitchAuxElectrode.Value.ToString();
            }

            if (pro.HasWaterCooler)
            {
                // A new WaterCoolerParam is created each time, replacing any earlier one.
                stepItem.Limit.WaterCooler=new WaterCoolerParam();
                stepItem.Limit.WaterCooler.Temp=Common.SystemUnit.ToBaseValue(pro.WaterCooler.Temp, Unit.UnitIndex.Temp_0);
                // The flow is scaled by 100 and not passed through the unit conversion, while the
                // temperature is converted to base units.
                stepItem.Limit.WaterCooler.Flow=pro.WaterCooler.Flow*100;
            }

            if (pro.HasEnvironment)
            {
                // The step-level environment uses the same helper as the SET_ENVIRONMENT control
                // type, so both get the same unit conversions.
                stepItem.Limit.Environment=DecodeEnvironment(pro.Environment);
            }
            if (pro.HasFollowParam)
            {
                FollowStep follow=new FollowStep();
                // FolType and SigType are taken as sent. Each of the three follow items below is
                // decoded whenever it is present, so one message can fill more than one of them,
                // whatever FolType says.
                follow.FolType=(FollowStep.FollowType)pro.FollowParam.FollowType;
                follow.SigType=(FollowStep.SignalType)pro.FollowParam.SignalType;
                if (pro.FollowParam.HasCurrFollow)
                {
                    // The follow type passed in, not anything inside the item, decides both the
                    // slot and the unit used for InitialValue.
                    DecodeFollowParamItem(pro.FollowParam.CurrFollow, follow, FollowStep.FollowType.CURRFOLLOW);
                }
                if (pro.FollowParam.HasPowerFollow)
                {
                    DecodeFollowParamItem(pro.FollowParam.PowerFollow, follow, FollowStep.FollowType.POWERFOLLOW);
                }
                if (pro.FollowParam.HasVoltFollow)
                {
                    DecodeFollowParamItem(pro.FollowParam.VoltFollow, follow, FollowStep.FollowType.VOLTFOLLOW);
                }
                stepItem.Limit.followValue=follow;
            }
            //BMS限制条件解析
            if (pro.BmsLimitCount>0)
            {
                // This runs only when the list has entries; a new BmsLimitParam then replaces any
                // earlier one. An empty list leaves BmsLimit untouched.
                stepItem.Limit.BmsLimit=new BmsLimitParam();
                foreach (TProtoBmsLimit item in pro.BmsLimitList)
                {
                    //解析成通用的信号限值
                    SignalLimit signalLimit=new SignalLimit();
                    // The limit type reuses the FollowStep.FollowType enum. MsgUnit is shifted to
                    // zero-based below: 1 becomes 0, and because the uint is cast to int before
                    // the subtraction, 0 gives -1.
                    signalLimit.LimitType=(FollowStep.FollowType)item.LimitType;
                    signalLimit.SigGlobal=item.DBCGlobalID;
                    //数据文件中索引从1开始  软件内部从0开始
                    signalLimit.UnitIndex=(int)item.MsgUnit-1;
                    //ABSCMP
                    signalLimit.AbsCmp=(byte)item.IsAbs;
                    // The comparison is cast to CompareBase.compareType. The ChgDchgSigLimit
                    // entries further down have no comparison and carry a LimitMode instead.
                    signalLimit.CmpType=(CompareBase.compareType)item.Comparison;
                    signalLimit.SigName=item.SignalName;
                    signalLimit.SigUnit=item.SignalUnit;
                    stepItem.Limit.BmsLimit.ListSigLimit.Add(signalLimit);
                }
            }
            //温控跟随
            if (pro.TempFollowCount>0)
            {
                // As with BMS limits, a non-empty list creates a new TempFlow, and an empty list
                // leaves TempFloww as it was.
                stepItem.Prt.TempFloww=new TempFlow();
                foreach (TProtoTempFollow item in pro.TempFollowList)
                {
                    TempFlowItem temp=new TempFlowItem();
                    //温度条件转换成基本单位
                    temp.TempH=(float)SystemUnit.ToBaseValue(item.TempH, Unit.UnitIndex.Temp_0);
                    temp.TempL=(float)SystemUnit.ToBaseValue(item.TempL, Unit.UnitIndex.Temp_0);

                    // The interval type and Value are copied as sent, and Value is not converted.
                    temp.T=(TempFlowItem.type)item.IntervalType;
                    temp.Value=item.Value;
                    // The four IDs are narrowed to byte, so in an unchecked context only the low
                    // eight bits remain; for example, 257 becomes 1.
                    temp.AuxID=(byte)item.AuxID;
                    temp.DevID=(byte)item.DevID;
                    temp.UnitID=(byte)item.UnitID;
                    temp.ChlID=(byte)item.ChlID;
                    stepItem.Prt.TempFloww.ListItem.Add(temp);
                }
            }
            //读取协议中总线通讯时间
            if (pro.BusCommTimeCount>0)
            {
                // A non-empty list replaces BmsCommTime with a new object. Each entry keeps its
                // timeout and count numbers as sent.
                stepItem.Limit.BmsCommTime=new BmsCommTimeParam();
                foreach (TProtoBMSCommTime item in pro.BusCommTimeList)
                {
                    var bus=new BusCommTime();
                    bus.BusIndex=(BusCommTime.BusType)item.BusesIndex;
                    bus.SingleTimeOut=item.SingleTimeOut;
                    bus.Num=item.TimeOutNum;
                    // Unlike the neighbouring fields, the RS485 reread count is stored as text.
                    bus.Rs485RereadNum=item.Rs485ReadNum.ToString();
                    stepItem.Limit.BmsCommTime.ListBusCommTime.Add(bus);
                }
            }
            //BMS 限制条件
            if (pro.SignalLimitCount>0)
            {
                // Entries are appended to the existing Limit.SignalLimit list, which is not
                // created here, so it must already exist. Entries it already holds are kept, so
                // decoding the same message twice into one StepItem adds them again.
                foreach (var item in pro.SignalLimitList)
                {
                    //充放电信号限值
                    ChgDchgSigLimit chgDchgSigLimit=new ChgDchgSigLimit();
                    chgDchgSigLimit.LimitType=(FollowStep.FollowType)item.LimitType;
                    // LimitMode is cast to ChgDchgSigLimit.LimitModes. MsgUnit uses the same
                    // one-based to zero-based shift as the BMS limits.
                    chgDchgSigLimit.LimitMode=(ChgDchgSigLimit.LimitModes)item.LimitMode;
                    chgDchgSigLimit.SigGlobal=item.DBCGlobalID;
                    //数据文件中索引从1开始  软件内部从0开始
                    chgDchgSigLimit.UnitIndex=(int)item.MsgUnit-1;
                    //ABSCMP
                    chgDchgSigLimit.AbsCmp=(byte)item.IsAbs;
                    chgDchgSigLimit.SigName=item.SignalName;
                    chgDchgSigLimit.SigUnit=item.SignalUnit;
                    stepItem.Limit.SignalLimit.ListSigLimit.Add(chgDchgSigLimit);
                }
            }
            if (pro.HasStepMinDuration)
            {
                // The minimum duration uses the base time unit and stays as text, so unlike the
                // control-step times it is not truncated.
                stepItem.Limit.StepMinDuration=SystemUnit.ToBaseValueStr((double)pro.StepMinDuration.Time, Unit.UnitIndex.Time_0);
            }
            if (pro.HasChangeCVPre)
            {
                // The format keeps up to ten decimals and drops trailing zeros, so 0.50 becomes
                // "0.5".
                stepItem.Limit.ChangeCVPre=pro.ChangeCVPre.Value.ToString("0.##########");
            }
        }

        /// <summary>
        /// Builds one follow item from proFollowItem and stores it in the slot of followItem that t
        /// selects. The bounds, cutoff and deviation keep their wire numbers as trimmed text, and
        /// only InitialValue goes through a unit conversion. If t is not one of the three follow
        /// types, the item is built but stored nowhere.
        /// </summary>
        private static void DecodeFollowParamItem(TProtoFollowParamItem proFollowItem, FollowStep followItem, FollowStep.FollowType t)
        {
            FollowStep.FollowStepItem followStepItem=new FollowStep.FollowStepItem();
            // The DBC global ID is copied for every item, whether or not any optional value is
            // present.
            followStepItem.SigGlobal=proFollowItem.DBCGlobalID;
            if (proFollowItem.HasMaxValue)
            {
                // This uses the same ten-decimal trimmed format as ChangeCVPre for all follow
                // bounds.
                followStepItem.OutputMax=proFollowItem.MaxValue.Value.ToString("0.##########");
            }
            if (proFollowItem.HasMinValue)
            {
                // Min, cutoff and deviation use the same trimmed format. An absent value leaves
                // its property at its default.
                followStepItem.OutputMin=proFollowItem.MinValue.Value.ToString("0.##########");
            }
            if (proFollowItem.HasCutoffValue)
            {
                followStepItem.Cutoff=proFollowItem.CutoffValue.Value.ToString("0.##########");
            }
            if (proFollowItem.HasDiffValue)
            {
                followStepItem.CutoffDeviation=proFollowItem.DiffValue.Value.ToString("0.##########");
            }
            // This uses the same 1-based to 0-based shift as the limit lists, so MsgUnit 3 becomes
            // index 2.
            followStepItem.UnitIndex=(int)proFollowItem.MsgUnit-1;
            // The signal name and unit are copied as sent.
            followStepItem.SigName=proFollowItem.SignalName;
            followStepItem.SigUnit=proFollowItem.SignalUnit;
            // The initial value is converted with the unit that matches the follow type: current,
            // power or voltage.
            if (proFollowItem.HasInitialValue)
            {
                if (t==FollowStep.FollowType.CURRFOLLOW)
                {
                    followStepItem.InitialValue=Common.SystemUnit.ToBaseValueStr(proFollowItem.InitialValue.Value.ToString(), Unit.UnitIndex.Cur);
                }
                else if (t==FollowStep.FollowType.POWERFOLLOW)
                {
                    followStepItem.InitialValue=Common.SystemUnit.ToBaseValueStr(proFollowItem.InitialValue.Value.ToString(), Unit.UnitIndex.Pow);
                }
                else if (t==FollowStep.FollowType.VOLTFOLLOW)
                {
                    followStepItem.InitialValue=Common.SystemUnit.ToBaseValueStr(proFollowItem.InitialValue.Value.ToString(), Unit.UnitIndex.Volt);
                }
            }
            // The item is stored in the slot that matches t. Calling this twice with the same t
            // replaces the earlier item.
            if (t==FollowStep.FollowType.CURRFOLLOW)
            {
                followItem.CurrFollow=followStepItem;
            }
            else if (t==FollowStep.FollowType.POWERFOLLOW)
            {
                followItem.PowerFollow=followStepItem;
            }
            else if (t==FollowStep.FollowType.VOLTFOLLOW)
            {
                followItem.VoltFollow=followStepItem;
            }
        }

        //保护表达式
        static void DecodeExpLimit(StepItem stepItem, TProtoExpressionLimit exp, ConditionStep.LimitConditionType t)
        {
            // Each call builds a new ConditionStep of type EXPRESSION that carries the guarded
            // quantity t, and the expression's name and code as sent.
            ConditionStep limit=new ConditionStep();
            limit.LimitExpressionType=t;
            limit.ConditionType=ConditionStep.type.EXPRESSION;
            limit.ExpressionName=exp.ExpCodeName;
            limit.Expression=exp.ExpCode;
            // The first expression limit decoded goes into slot 1 and any later one into slot 2. A
            // third one overwrites slot 2, and the call order voltage, current, power decides
            // which slot each gets.
            if (stepItem.Limit.LimitExpression1==null)
            {
                stepItem.Limit.LimitExpression1=limit;
            }
            else
            {
                stepItem.Limit.LimitExpression2=limit;
            }
        }

        /// <summary>
        /// A null message still yields an empty EnvironmentParam, never null, so callers can use
        /// the result directly.
        /// </summary>
        static EnvironmentParam DecodeEnvironment(TProtoEnvironment pro)
        {
            // The result is created before the null check, so a null pro returns it with every
            // property at its default.
            EnvironmentParam environment=new EnvironmentParam();
            if (pro!=null)
            {
                if (pro.HasTemp)
                {
                    // Each value is converted through its text form, so the properties hold
                    // base-unit strings. An absent field leaves its property at its default.
                    environment.Temp=Common.SystemUnit.ToBaseValueStr(pro.Temp.Value.ToString(), Unit.UnitIndex.Temp_0);
                }
                if (pro.HasFlow)
                {
                    environment.Flow=Common.SystemUnit.ToBaseValueStr(pro.Flow.Value.ToString(), Unit.UnitIndex.FlowRate);
                }
                if (pro.HasPress)
                {
                    environment.Press=Common.SystemUnit.ToBaseValueStr(pro.Press.Value.ToString(), Unit.UnitIndex.Pressure);
                }
                if (pro.HasAirPressure)
                {
                    // Air pressure uses the ReservedForCtrlType unit index, the same one the
                    // vacuum control values use. Bar uses DECBAR.
                    environment.AirPress=Common.SystemUnit.ToBaseValueStr(pro.AirPressure.Value.ToString(), Unit.UnitIndex.ReservedForCtrlType);
                }
                if (pro.HasBar)
                {
                    environment.Bar=Common.SystemUnit.ToBaseValueStr(pro.Bar.Value.ToString(), Unit.UnitIndex.DECBAR);
                }
            }
            return environment;
        }

        /// <summary>
        /// 设置参数 -自定义
        /// </summary>
        /// <param name="pro"></param>
        /// <returns></returns>
        static AdapterCtrlCustomParam DecodeAdapterCustomParam(TProtoExtDevCtrlData pro)
        {
            // A single try covers the whole decode. An exception at any level discards every item
            // decoded so far, and the caller gets an empty param.
            try
            {
                AdapterCtrlCustomParam param=new AdapterCtrlCustomParam();
                // Each LevelInfo entry becomes one item in ListCtrlItem, in message order.
                foreach (var item in pro.LevelInfoList)
                {
                    AdapterCtrlCustomItem adapterCtrlCustomItem=new AdapterCtrlCustomItem();
                    //协议层级索引从0开始
                    adapterCtrlCustomItem.PlcIndex=(int)item.Plc;
                    // The protocol level index starts at 0 and the software's level starts at 1,
                    // so Level 0 is stored as "1".
                    adapterCtrlCustomItem.LevelIndex=(item.Level+1).ToString();
                    // ProtoType is cast to AdapterEnum.ProtocolTypes and decides which of the two
                    // pack lists is read.
                    adapterCtrlCustomItem.ProtoType=(AdapterEnum.ProtocolTypes)item.ProtoType;
                    // Custom protocol levels fill ListCtrlCustomMsg. All other protocol types fill
                    // ListCtrlSpecifyMsg, and the other list is left unset.
                    if (adapterCtrlCustomItem.ProtoType==AdapterEnum.ProtocolTypes.Custom)
                    {
                        adapterCtrlCustomItem.ListCtrlCustomMsg=new List<AdapterCtrlCustomMsg>();
                        foreach (TProtoExtDevCtrlDataCustomPackInfo packItem in item.CustomPackList)
                        {
                            //建标解析
                            AdapterCtrlCustomMsg adapterCtrlCustomMsg=new AdapterCtrlCustomMsg();
                            // Missing buffers stay empty lists, so the hex conversion below always
                            // receives a non-null list.
                            List<byte> reqStream=new List<byte>();
                            // The request, response head and response tail buffers are copied out
                            // as byte lists when they are present.
                            if (packItem.HasRequestBuf)
                            {
                                reqStream=packItem.RequestBuf.ToByteArray().ToList();
                            }
                            // The response length is kept as text.
                            adapterCtrlCustomMsg.RespLen=packItem.RespLen.ToString();
                            List<byte> respHeadStream=new List<byte>();
                            if (packItem.HasRespHeadBuf)
                            {
                                respHeadStream=packItem.RespHeadBuf.ToByteArray().ToList();
                            }
                            List<byte> respTailStream=new List<byte>();
                            if (packItem.HasRespTailBuf)
                            {
                                respTailStream=packItem.RespTailBuf.ToByteArray().ToList();
                            }
                            //解析组bin
                            adapterCtrlCustomMsg.ListExtraAction=new List<AdapterWriteElement>();
                            // Each group entry becomes one AdapterWriteElement whose GloIndex is
                            // that entry as an int, in list order.
                            int groupCount=packItem.GroupCount;
                            for (int iGroup=0; iGroup<groupCount; iGroup++)
                            {
                                //增加元素
                                AdapterWriteElement adapterWriteElement=new AdapterWriteElement();
                                //通讯优先级
                                adapterWriteElement.GloIndex=(int)packItem.GroupList[iGroup];
                                adapterCtrlCustomMsg.ListExtraAction.Add(adapterWriteElement);
                            }
                            //解析BTS-Used
                            if (packItem.HasBtsUsed)
                            {
                                // Each BtsUsed field is read only when it is flagged. Without it,
                                // Name, DataContentType and InputType keep their defaults, and
                                // those defaults are what the hex conversion below uses.
                                if (packItem.BtsUsed.HasName)
                                {
                                    adapterCtrlCustomMsg.Name = packItem.BtsUsed.Name;
                                }
                                if (packItem.BtsUsed.HasDataContentType)
                                {
                                    adapterCtrlCustomMsg.DataContentType = (AdapterEnum.DataContentTypes)packItem.BtsUsed.DataContentType;
                                }

                                if (packItem.BtsUsed.HasStrInputType)
                                {
                                    adapterCtrlCustomMsg.InputType = (AdapterEnum.InputTypes)packItem.BtsUsed.StrInputType;
                                }
                            }
                            // The hex text is built only after BtsUsed is read, because it depends
                            // on DataContentType and InputType.
                            adapterCtrlCustomMsg.ReqData = AdapterConvert.BytesToHexStr(reqStream,true,adapterCtrlCustomMsg.DataContentType,adapterCtrlCustomMsg.InputType);
                            // The head and tail buffers use the same flags and content settings as
                            // the request.
                            adapterCtrlCustomMsg.RespHeadData = AdapterConvert.BytesToHexStr(respHeadStream, true, adapterCtrlCustomMsg.DataContentType,adapterCtrlCustomMsg.InputType);
                            adapterCtrlCustomMsg.RespTailData = AdapterConvert.BytesToHexStr(respTailStream,true, adapterCtrlCustomMsg.DataContentType,adapterCtrlCustomMsg.InputType);
                            // Each custom pack adds exactly one message, in pack order.
                            adapterCtrlCustomItem.ListCtrlCustomMsg.Add(adapterCtrlCustomMsg);
                        }
                    }
                    else
                    {
                        adapterCtrlCustomItem.ListCtrlSpecifyMsg=new List<AdapterCtrlSpecifyMsg>();
                        // Each special pack becomes one AdapterCtrlSpecifyMsg. ListCtrlCustomMsg
                        // is never set on this path.
                        foreach (TProtoExtDevCtrlDataSpecialPackInfo packItem in item.SpecialPackList)
                        {
                            //规约解析
                            //规约_写
                            AdapterCtrlSpecifyMsg adapterCtrlSpecifyMsg=new AdapterCtrlSpecifyMsg();
                            //FunType
                            adapterCtrlSpecifyMsg.FunType=AdapterEnum.GetFunTypes(packItem.FunType.ToString(), adapterCtrlCustomItem.ProtoType);
                            // FunType is mapped by AdapterEnum.GetFunTypes from the text of the
                            // wire number together with the level's protocol type. The register
                            // address and bit address are kept as decimal text.
                            adapterCtrlSpecifyMsg.RegAddr=packItem.RegAddr.ToString();
                            //BitAddr
                            adapterCtrlSpecifyMsg.RegBitAddr=packItem.RegBitAddr.ToString();
                            // Each data word is stored as its decimal text, in the same order as
                            // DataBufList.
                            int count_bufs=packItem.DataBufCount;
                            adapterCtrlSpecifyMsg.ListData=new List<string>();
                            for (int iCountBuf=0; iCountBuf<count_bufs; iCountBuf++)
                            {
                                adapterCtrlSpecifyMsg.ListData.Add(packItem.DataBufList[iCountBuf].ToString());
                            }
                            //同上IEC建标
                            adapterCtrlSpecifyMsg.ListExtraAction=new List<AdapterWriteElement>();
                            int groupCount=packItem.GroupCount;
                            for (int iGroup=0; iGroup<groupCount; iGroup++)
                            {
                                //增加元素
                                AdapterWriteElement adapterWriteElement=new AdapterWriteElement();
                                //通讯优先级
                                adapterWriteElement.GloIndex=(int)packItem.GroupList[iGroup];
                                adapterCtrlSpecifyMsg.ListExtraAction.Add(adapterWriteElement);
                            }
                            //解析BTS-Used
                            if (packItem.HasBtsUsed)
                            {
                                // Only Name is read from BtsUsed here. DataContentType and
                                // InputType are not read on this path.
                                if (packItem.BtsUsed.HasName)
                                {
                                    adapterCtrlSpecifyMsg.Name = packItem.BtsUsed.Name;
                                }
                            }

                            adapterCtrlCustomItem.ListCtrlSpecifyMsg.Add(adapterCtrlSpecifyMsg);
                        }
                    }
                    // The finished item is added even when its pack list was empty.
                    param.ListCtrlItem.Add(adapterCtrlCustomItem);
                }

                return param;
            }
            catch (Exception ex)
            {
                // The exception text is logged before the empty fallback is returned.
                LogFile.LogErr(ex.ToString());
                return new AdapterCtrlCustomParam();
            }
        }

        /// <summary>
        /// 设置参数-MAX-FIN
        /// </summary>
        /// <param name="pro"></param>
        /// <returns></returns>
        static AdapterCtrlWriteFunParam DecodeAdapterFunParam(TProtoExtDevCtrlBlock pro)
        {
            // As in DecodeAdapterCustomParam, one try covers the whole loop, so any exception
            // yields an empty result instead of a partial one.
            try
            {
                //步骤->外设设置步骤->设置参数-MAX-FIN
                AdapterCtrlWriteFunParam retParam=new AdapterCtrlWriteFunParam();
                // Each block item produces one AdapterCtrlFunItem, which holds the BtsUsed
                // settings and the raw bytes of each pack.
                foreach (var item in pro.BlockItemList)
                {
                    // WriteFun is created for every item, so its Index keeps its default when
                    // BtsUsed is missing.
                    AdapterCtrlFunItem btsFunItem=new AdapterCtrlFunItem();
                    //回填也只显示bts-used
                    btsFunItem.WriteFun=new WriteFunItems();
                    // Without BtsUsed, ListSetValue is not created and stays at its default.
                    if (item.HasBtsUsed)
                    {
                        // The write function index is narrowed from the wire number to int.
                        btsFunItem.WriteFun.Index=(int)item.BtsUsed.WriteFunIndex;
                        btsFunItem.ListSetValue=new List<string>();
                        foreach (var itemUsed in item.BtsUsed.ValueItemList)
                        {
                            // An entry without a value adds an empty string, so positions stay
                            // aligned with ValueItemList.
                            if (itemUsed.HasSetValue)
                            {
                                btsFunItem.ListSetValue.Add(itemUsed.SetValue);
                            }
                            else
                            {
                                btsFunItem.ListSetValue.Add(string.Empty);
                            }
                        }
                    }
                    //二进制数据，双击显示下发结果
                    btsFunItem.ListResultData=new List<List<byte>>();
                    // Exactly one entry is added for each pack, with empty bytes when data is
                    // missing, so result indexes line up with AllPacksList.
                    foreach (var item1 in item.AllPacksList)
                    {
                        // Both sides are narrowed to byte before comparing, so only the low eight
                        // bits of the wire protocol type decide the Custom path.
                        if ((byte)item1.ProtoType==(byte)AdapterEnum.ProtocolTypes.Custom)
                        {
                            if (item1.HasCustomBlock)
                            {
                                if (item1.CustomBlock.HasRequestBuf)
                                {
                                    // A custom pack contributes its request buffer bytes
                                    // unchanged.
                                    btsFunItem.ListResultData.Add(item1.CustomBlock.RequestBuf.ToByteArray().ToList());
                                }
                                else
                                {
                                    btsFunItem.ListResultData.Add(new List<byte>());
                                }
                            }
                            else
                            {
                                btsFunItem.ListResultData.Add(new List<byte>());
                            }
                        }
                        else
                        {
                            //普通MOdbus
                            //每个数据取低2字节，组bin
                            if (item1.HasSpecialBlock)
                            {
                                // A special block with no data words yields an empty byte list.
                                if (item1.SpecialBlock.DataBufCount>0)
                                {
                                    // Data words are packed at two bytes each, in list order, so
                                    // three words give a six-byte list.
                                    int dataBufCount=item1.SpecialBlock.DataBufCount;
                                    List<byte> dataStream=new List<byte>();
                                    for (int iDataBuf=0; iDataBuf<dataBufCount; iDataBuf++)
                                    {
                                        // For each data word, only the first two bytes that
                                        // BitConverter.GetBytes returns are kept, in machine byte
                                        // order. On a little-endian host the value 0x12345678
                                        // contributes 0x78, 0x56, and the upper bytes are dropped.
                                        dataStream.AddRange(BitConverter.GetBytes(item1.SpecialBlock.DataBufList[iDataBuf]).ToList().GetRange(0,2));
                                    }
                                    // The packed bytes of this special block become one entry in
                                    // ListResultData.
                                    btsFunItem.ListResultData.Add(dataStream);
                                }
                                else
                                {
                                    btsFunItem.ListResultData.Add(new List<byte>());
                                }
                            }
                            else
                            {
                                btsFunItem.ListResultData.Add(new List<byte>());
                            }
                        }
                    }
                    // Each item is added in block order, whether or not it had BtsUsed.
                    retParam.ListCtrlFunItem.Add(btsFunItem);
                }
                return retParam;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new AdapterCtrlWriteFunParam();
            }
        }
    }
}
