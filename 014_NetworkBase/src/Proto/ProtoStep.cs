/*
 * Converts test step plans between the in-memory StepItem/Step model and SELNEVEX protocol-buffer
 * messages. Encode fills one TStepInfo builder per StepItem by calling section encoders for
 * limits, cutoff, record, protection and conditions. EncodeStepLimit, the largest of these, turns
 * each filled limit field into an optional protobuf value and converts most numbers through
 * SystemUnit with a unit index. Decode goes the other way: for Plus device types it parses each
 * stored row's hex text into a TPacketStepData message and walks its step list recursively; for
 * other types it hands the rows to Step.Decode. Both paths then normalise the rate type and
 * battery mass on the shared Step. Encoding writes back into the StepItem in two places, the
 * follow values and the simulation GUID, so the call changes the item passed in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Common;
using Google.ProtocolBuffers;
using google.protobuf;

namespace Proto
{
    public partial class ProtoStep
    {

        /// <summary>
        /// Returns the builder rather than a built message, so the caller must call Build. Order
        /// matters: EncodeStepLimit runs first and may overwrite Limit fields from follow values,
        /// so any later encoder that reads those fields sees the overwritten values. nStandardCap
        /// is passed only to the protection encoder.
        /// </summary>
        public static SELNEVEX.TStepInfo.Builder Encode(StepItem stepItem, int nStandardCap)
        {
            var stepMsg = SELNEVEX.TStepInfo.CreateBuilder();

            stepMsg.StepSet = EncodeStepLimit(stepItem);
            stepMsg.StepCut = EncodeCutoff(stepItem);
            stepMsg.StepRecord = EncodeRecord(stepItem);
            stepMsg.StepProtect = EncodePrt(stepItem, nStandardCap);

            // EncodeCnd receives the builder itself instead of returning a sub-message, so it
            // writes its fields straight into stepMsg.
            EncodeCnd(stepMsg, stepItem);

            return stepMsg;
        }

        /// <summary>
        /// 解码
        /// </summary>
        public static void Decode(List<SqlStep> listSqlStep, float fCurrRange, DevType.type devType, Step step, bool bHideCtrl)
        {
            // CCIV
            if (DevType.IsPlus(devType))
            {
                // Each SqlStep row holds a separate serialized packet. Every packet's steps are
                // appended, in row order, to the same step.ListStep.
                foreach (var item in listSqlStep)
                {
                    DecodeStep(item, step);
                }

                // Called on both branches once the step list is filled. Only the non-Plus branch
                // also calls SetDecodeCndSignal.
                step.SetDecodeAdapterParam();
            }
            else
            {
                // fCurrRange, devType and bHideCtrl are used only on this path; the Plus path
                // ignores them.
                step.Decode(listSqlStep, fCurrRange, devType, bHideCtrl);
                step.SetDecodeCndSignal();
                step.SetDecodeAdapterParam();
            }

            // 放电倍率型 需要转换BatteryMass为基本单位数值,needconvert
            // 方案本身数据不需要。temp_plan_Step会转换为基本单位数值
            if (step.ListStep.Count > 0 && !string.IsNullOrWhiteSpace(step.ListStep[0].NominalCapacity))
            {
                // The rate type is read from the first step's Other.param2 whenever that step has
                // a nominal capacity. This runs after both branches, so on the Plus path it
                // overrides the RateMode that DecodeStepValue set from the packet.
                var nRate = 0;
                // If param2 is not an integer, TryParse leaves nRate at 0 and the rate type
                // becomes (Step.RateType)0.
                int.TryParse(step.ListStep[0].Other.param2, out nRate);
                step.RateTypee = (Step.RateType)nRate;
            }

            // A stored mass of exactly "0" counts as no mass and is cleared, so it skips the
            // conversion below. Other spellings of zero, such as "0.0", fall through to the
            // conversion.
            if (step.BatteryMass == "0")
            {
                step.BatteryMass = string.Empty;
            }
            // 非协议中已转化
            else if (!string.IsNullOrWhiteSpace(step.BatteryMass) && step.RateTypee <= Step.RateType.PpmMolGPerGMass)
            {
                // This relies on enum ordering. Only rate types whose numeric value is at most
                // PpmMolGPerGMass have their mass converted to the base unit; larger rate types
                // keep the stored text as it is.
                step.BatteryMass = SystemUnit.ToBaseValueStr(step.BatteryMass, Unit.UnitIndex.Unit_BatteryMass);
            }
        }

        /// <summary>
        /// 从数据库DataTable转换到Step（oldCode不需要解析\000了）
        /// </summary>
        private static void DecodeStep(SqlStep stepSqlItem, Step step)
        {
            List<byte> protoStream = new List<byte>();
            // StepData is hex text with two characters per byte. Integer division drops a trailing
            // odd character, so a length of 5 yields 2 bytes.
            var byteCount = stepSqlItem.StepData.Length / 2;
            for (var j = 0; j < byteCount; j++)
            {
                // For example, "0A1F" gives the bytes 0x0A and 0x1F. A non-hex pair makes
                // Byte.Parse throw, which aborts the whole Decode call.
                var oneByte = Byte.Parse(stepSqlItem.StepData.Substring(j * 2, 2), NumberStyles.AllowHexSpecifier);
                protoStream.Add(oneByte);
            }

            // The bytes are read as one TPacketStepData packet holding the step list plus the
            // global record, protection and parameter sections.
            var stepProto = SELNEVEX.TPacketStepData.ParseFrom(protoStream.ToArray());

            // The standard capacity comes from the target Step itself, so step.StandardCap must be
            // set before Decode runs.
            DecodeStepValue(stepProto, step, step.StandardCap);
        }

        /// <summary>
        /// 从Proto解析到Step中并赋值(主要需要处理clone Step的情况)
        /// </summary>
        private static void DecodeStepValue(SELNEVEX.TPacketStepData stepProto, Step step, int nStandardCap)
        {
            // Each proto step becomes a new StepItem appended to step.ListStep. Existing items are
            // kept, so decoding into a non-empty Step adds to it.
            foreach (var stepMsg in stepProto.StepInfoList)
            {
                var stepItem = new StepItem();

                stepItem.StepID = (int)stepMsg.StepID;
                stepItem.StepTypee = (StepType.type)stepMsg.StepType;

                // A jump step carries a nested packet instead of its own limit sections. That
                // packet is decoded recursively into a fresh Step, and its remark and start step
                // ID are taken from this message.
                if (stepItem.StepTypee == StepType.type.TYPE_JUMP_STEP)
                {
                    var subStepItem = new Step();
                    // Recursion goes as deep as the nesting in the packet and reuses the same
                    // standard capacity. The nested Step's global fields (WholePrt, rate type,
                    // capacities) are filled by this same method.
                    DecodeStepValue(stepMsg.SubStep, subStepItem, nStandardCap);
                    subStepItem.Remark = stepMsg.SubStepRemark;
                    subStepItem.StartStepID = (int)stepMsg.SubStep.StartStepID;
                    stepItem.SubStep = subStepItem;
                }
                else
                {
                    // The order matches Encode: limits, cutoff, record, protection (which needs
                    // the standard capacity), then conditions, which take the whole step message.
                    DecodeLimitInStep(stepMsg.StepSet, stepItem);
                    DecodeCutoffInStep(stepMsg.StepCut, stepItem);
                    DecodeRecordInStep(stepMsg.StepRecord, stepItem);
                    DecodePrtInStep(stepMsg.StepProtect, stepItem, nStandardCap);
                    DecodeCndInStep(stepMsg, stepItem);
                }

                step.ListStep.Add(stepItem);
            }

            // 方案级
            step.WholePrt = new StepPrtItem();
            // WholePrt is replaced by a new object on every call. When several rows are decoded
            // into one Step, the last row's global record and protection win, while ListStep
            // accumulates the steps of every row.
            DecodeRecord(stepProto.GlobalRecord, step.WholePrt);
            DecodePrt(stepProto.GlobalProtect, step.WholePrt);
            step.RateTypee = (Step.RateType)(int)stepProto.RateMode;
            if (stepProto.HasMultCap)
            {
                // Multiple capacity is converted to base units, while nominal capacity below is
                // stored as the raw protocol number's text. When an optional field is absent, the
                // Step's earlier value is left untouched.
                step.MultCap = SystemUnit.ToBaseValueStr(stepProto.MultCap.Value.ToString(), Unit.UnitIndex.Unit_Cap);
            }

            if (stepProto.HasNominalCap)
            {
                step.SpecificCap = stepProto.NominalCap.Value.ToString();
            }

            // Global parameters are decoded last, after the step list and WholePrt are in place.
            DecodeGlobalPrt(stepProto.GlobalParam, step);
        }

        /// <summary>
        /// Limit编码
        /// </summary>
        private static SELNEVEX.TProtoStepSet EncodeStepLimit(StepItem stepItem)
        {
            // Each optional field is set only when its source string is non-blank or its object is
            // non-null. Absent values therefore stay unset in the message instead of being encoded
            // as zero.
            var builderStepLimit = SELNEVEX.TProtoStepSet.CreateBuilder();

            // When a follow step is present, its initial values replace the plain limit fields.
            // This writes into the caller's StepItem and happens before the limits below are
            // encoded, so the follow initial values are what gets sent as Current, Power and
            // Voltage.
            if (stepItem.Limit.followValue != null)
            {
                if (stepItem.Limit.followValue.HasCurrFollow)
                {
                    stepItem.Limit.limitCurr = stepItem.Limit.followValue.CurrFollow.InitialValue;
                }

                if (stepItem.Limit.followValue.HasPowerFollow)
                {
                    stepItem.Limit.limitPow = stepItem.Limit.followValue.PowerFollow.InitialValue;
                }

                if (stepItem.Limit.followValue.HasVoltFollow)
                {
                    stepItem.Limit.limitVolt = stepItem.Limit.followValue.VoltFollow.InitialValue;
                }

                // These three cutoff fields are copied whenever followValue exists, whatever
                // values they hold.
                stepItem.Limit.cutoffVolt = stepItem.Limit.followValue.LimitVolt;
                stepItem.Limit.cutoffCurr = stepItem.Limit.followValue.LimitCurr;
                stepItem.Limit.limitTime = stepItem.Limit.followValue.LimitTime;
            }

            // 限制电流
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
            {
                var floatLimitCurr = FloatValue.CreateBuilder();
                // Values go through SystemUnit.ToDisplayValue for the given unit index before
                // being narrowed to float. The C-rate below is parsed directly, with no unit
                // conversion.
                floatLimitCurr.SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitCurr, Unit.UnitIndex.Unit_Curr));
                builderStepLimit.Current = floatLimitCurr.Build();
            }

            // 限制倍率
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.limitRate))
            {
                var floatLimitRate = FloatValue.CreateBuilder();
                // float.Parse throws on non-numeric text, so a bad value here aborts the whole
                // encode.
                floatLimitRate.SetValue(float.Parse(stepItem.Limit.limitRate));
                builderStepLimit.CRate = floatLimitRate.Build();
            }

            // 限制电压
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
            {
                var floatLimitVolt = FloatValue.CreateBuilder();
                floatLimitVolt.SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitVolt, Unit.UnitIndex.Unit_Volt));
                builderStepLimit.Voltage = floatLimitVolt.Build();
            }
            else if (stepItem.Limit.pulseValue != null
                     && !String.IsNullOrWhiteSpace(stepItem.Limit.pulseValue.VoltH))
            {
                // Voltage falls back to the pulse high voltage only when limitVolt is blank; a
                // non-blank limitVolt always takes precedence.
                var floatLimitVolt = FloatValue.CreateBuilder();
                floatLimitVolt.SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.pulseValue.VoltH, Unit.UnitIndex.Unit_Volt));
                builderStepLimit.Voltage = floatLimitVolt.Build();
            }

            // 限制功率
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.limitPow))
            {
                var floatLimitPow = FloatValue.CreateBuilder();
                floatLimitPow.SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitPow, Unit.UnitIndex.Unit_Pow));
                builderStepLimit.Power = floatLimitPow.Build();
            }

            // 限制内阻
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.limitIr))
            {
                var floatLimitIr = FloatValue.CreateBuilder();
                floatLimitIr.SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitIr, Unit.UnitIndex.Unit_Resistance));
                builderStepLimit.Resistance = floatLimitIr.Build();
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
            {
                // 注：这里很特别的没有按照当前单位mA换算，直接返回的是A
                var floatCurRange = FloatValue.CreateBuilder();
                // The current range is divided by 1000 instead of being unit-converted, so "500"
                // is sent as 0.5.
                floatCurRange.SetValue(float.Parse(stepItem.Prt.CurrRange) / 1000);
                builderStepLimit.CurRange = floatCurRange.Build();
            }

            // 化成压力限制
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.FormationPressure))
            {
                var floatFormationPressure = FloatValue.CreateBuilder();
                floatFormationPressure.SetValue(float.Parse(stepItem.Limit.FormationPressure));
                builderStepLimit.Pressure = floatFormationPressure.Build();
            }

            // 循环起始步
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.startStepID))
            {
                // The presence check is on the startStepID string, but the value sent is the
                // integer property StartStepIDInt. cycleCount below follows the same pattern.
                builderStepLimit.CycleStartNo = (uint)stepItem.Limit.StartStepIDInt;
            }

            // 循环次数
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.cycleCount))
            {
                builderStepLimit.CycleLoopCnt = (uint)stepItem.Limit.cycleCountInt;
            }

            // 跳转步骤
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.jumpStepID))
            {
                // UInt32.Parse throws on negative or non-numeric jump targets.
                builderStepLimit.JempStepNo = UInt32.Parse(stepItem.Limit.jumpStepID);
            }

            // 限制辅助电压
            if (!String.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVolt))
            {
                var floatLimitAuxVolt = FloatValue.CreateBuilder();
                floatLimitAuxVolt.SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.auxLimitVolt, Unit.UnitIndex.Unit_Volt));
                builderStepLimit.AuxVol = floatLimitAuxVolt.Build();
            }

            // 脉冲
            if (stepItem.Limit.pulseValue != null && stepItem.StepTypee == StepType.type.TYPE_MUTI_PULSE)
            {
                // Pulse fields are sent only for multi-pulse steps. On any other step type, a
                // pulseValue contributes only the VoltH fallback above.
                var pulseLimitMsg = SELNEVEX.TProtoPulseSet.CreateBuilder();
                pulseLimitMsg.PulseCycleNum = stepItem.Limit.pulseValue.Cycle;
                pulseLimitMsg.PulseType = (uint)stepItem.Limit.pulseValue.PulseType;

                foreach (var item in stepItem.Limit.pulseValue.ListPulse)
                {
                    var subPulseMsg = SELNEVEX.TProtoPulseCont.CreateBuilder();
                    if (stepItem.Limit.pulseValue.PulseType == PulseStep.type.CURRENT_PULSE)
                    {
                        // Current pulses are converted with the current unit and every other pulse
                        // type with the power unit. Pulse times use the time unit and are
                        // truncated to uint.
                        subPulseMsg.PulseValue = (float)(SystemUnit.ToDisplayValue(item.Value, Unit.UnitIndex.Unit_Curr));
                    }
                    else
                    {
                        subPulseMsg.PulseValue = (float)(SystemUnit.ToDisplayValue(item.Value, Unit.UnitIndex.Unit_Pow));
                    }

                    subPulseMsg.PulseTime = (uint)SystemUnit.ToDisplayValue(item.PulseTime, Unit.UnitIndex.Unit_Time);

                    pulseLimitMsg.PulseContList.Add(subPulseMsg.Build());
                }

                builderStepLimit.Pulse = pulseLimitMsg.Build();
            }

            // 温度跟随
            if (stepItem.Prt.TempFloww != null)
            {
                foreach (var item in stepItem.Prt.TempFloww.ListItem)
                {
                    // One TProtoTempFollow entry is added per list item, in list order. TempL and
                    // TempH are unit-converted, while Value is sent unchanged.
                    var subMsg = SELNEVEX.TProtoTempFollow.CreateBuilder();
                    subMsg.TempL = (float)SystemUnit.ToDisplayValue(item.TempL, Unit.UnitIndex.Unit_Temp);
                    subMsg.TempH = (float)SystemUnit.ToDisplayValue(item.TempH, Unit.UnitIndex.Unit_Temp);
                    subMsg.IntervalType = (uint)item.T;
                    subMsg.Value = (float)item.Value;
                    subMsg.AuxID = (uint)item.AuxID;
                    subMsg.DevID = (uint)item.DevID;                // 虽然有但默认是-1不发
                    subMsg.UnitID = (uint)item.UnitID;
                    subMsg.ChlID = (uint)item.ChlID;
                    builderStepLimit.TempFollowList.Add(subMsg.Build());
                }
            }

            // 循环伏安
            if (stepItem.Limit.CVStepValue != null && stepItem.StepTypee == StepType.type.TYPE_CYCLIC_VOLTAMMETRY)
            {
                var cvstep = stepItem.Limit.CVStepValue;
                var cyclicVoltammetryMsg = SELNEVEX.TProtoCyclicVoltammetry.CreateBuilder();
                // CycleCount and Speed use strict parsing, so blank text throws. StartVolt, E1 and
                // E2 are dereferenced without a null check; only EndVolt is optional.
                cyclicVoltammetryMsg.CycleNum = UInt32.Parse(cvstep.CycleCount);

                var builderParam = SELNEVEX.TProtoCVParam.CreateBuilder();
                builderParam.Type = (uint)cvstep.StartVolt.T;
                builderParam.Value = BTS.ToFloat(SystemUnit.ToDisplayValue(cvstep.StartVolt.Value, Unit.UnitIndex.Unit_Volt));
                cyclicVoltammetryMsg.Ei = builderParam.Build();

                // Ef is left unset when EndVolt is null.
                if (cvstep.EndVolt != null)
                {
                    builderParam = SELNEVEX.TProtoCVParam.CreateBuilder();
                    builderParam.Type = (uint)cvstep.EndVolt.T;
                    builderParam.Value = BTS.ToFloat(SystemUnit.ToDisplayValue(cvstep.EndVolt.Value, Unit.UnitIndex.Unit_Volt));
                    cyclicVoltammetryMsg.Ef = builderParam.Build();
                }

                builderParam = SELNEVEX.TProtoCVParam.CreateBuilder();
                builderParam.Type = (uint)cvstep.E1.T;
                builderParam.Value = BTS.ToFloat(SystemUnit.ToDisplayValue(cvstep.E1.Value, Unit.UnitIndex.Unit_Volt));
                cyclicVoltammetryMsg.E1 = builderParam.Build();

                builderParam = SELNEVEX.TProtoCVParam.CreateBuilder();
                builderParam.Type = (uint)cvstep.E2.T;
                builderParam.Value = BTS.ToFloat(SystemUnit.ToDisplayValue(cvstep.E2.Value, Unit.UnitIndex.Unit_Volt));
                cyclicVoltammetryMsg.E2 = builderParam.Build();

                // Speed and the optional range are sent as parsed numbers with no unit conversion;
                // Record is converted with the voltage unit.
                cyclicVoltammetryMsg.Speed = float.Parse(cvstep.Speed);

                if (!String.IsNullOrWhiteSpace(cvstep.CurrRange))
                {
                    var floatCurRange = FloatValue.CreateBuilder();
                    floatCurRange.SetValue(float.Parse(cvstep.CurrRange));
                    cyclicVoltammetryMsg.Range = floatCurRange.Build();
                }

                cyclicVoltammetryMsg.Record = BTS.ToFloat(SystemUnit.ToDisplayValue(cvstep.Record, Unit.UnitIndex.Unit_Volt));

                builderStepLimit.CyclicVoltammetry = cyclicVoltammetryMsg.Build();
            }

            // 斜波
            if (stepItem.Limit.SlopeValue != null && stepItem.StepTypee == StepType.type.TYPE_SLOPE)
            {
                var slopestep = stepItem.Limit.SlopeValue;
                // Slope steps reuse the pulse message types and write to the same Pulse field. The
                // pulse and slope blocks never both apply, because each requires a different step
                // type.
                var slopestepMsg = SELNEVEX.TProtoPulseSet.CreateBuilder();
                slopestepMsg.PulseCycleNum = slopestep.Cycle;
                // The slope type is offset by 11 to fit the shared pulse-type numbering; a slope
                // type of 2, for example, is sent as 13.
                slopestepMsg.PulseType = (uint)slopestep.SlopeType + 11;      // 类型对齐

                foreach (var item in slopestep.ListSlopeItem)
                {
                    var subSlopeMsg = SELNEVEX.TProtoPulseCont.CreateBuilder();

                    // Voltage slopes (charge or discharge) convert start and end values with the
                    // volt unit; every other slope type uses the current unit. SlopeValue is sent
                    // unconverted.
                    if (slopestep.SlopeType == SlopeStep.type.VOLT_CHARGE_SLOPE || slopestep.SlopeType == SlopeStep.type.VOLT_DISCHARGE_SLOPE)
                    {
                        subSlopeMsg.PulseValue = (float)(SystemUnit.ToDisplayValue(item.StartValue, Unit.UnitIndex.Unit_Volt));
                        subSlopeMsg.EndValue = (float)(SystemUnit.ToDisplayValue(item.EndValue, Unit.UnitIndex.Unit_Volt));
                    }
                    else
                    {
                        subSlopeMsg.PulseValue = (float)(SystemUnit.ToDisplayValue(item.StartValue, Unit.UnitIndex.Unit_Curr));
                        subSlopeMsg.EndValue = (float)(SystemUnit.ToDisplayValue(item.EndValue, Unit.UnitIndex.Unit_Curr));
                    }

                    subSlopeMsg.SlopeValue = (float)(item.SlopeValue);

                    slopestepMsg.PulseContList.Add(subSlopeMsg.Build());
                }

                builderStepLimit.Pulse = slopestepMsg.Build();
            }

            // 模拟
            if (stepItem.Limit.simStep != null)
            {
                // 发送前保证有Guid
                stepItem.Limit.simStep.GUID = Guid.NewGuid();

                var simStepMsg = SELNEVEX.TProtoSimSet.CreateBuilder();
                // A new GUID is generated on every encode and written back into simStep before
                // serializing. Encoding the same step twice therefore yields different IDs, and
                // the log line records the exact bytes sent.
                simStepMsg.SimGuid = ByteString.CopyFrom(stepItem.Limit.simStep.GUID.ToByteArray());
                LogFile.LogDebug(string.Format("工步{0},SimGuid:{1}", stepItem.StepID, StrChg.BufToStr16(stepItem.Limit.simStep.GUID.ToByteArray(), false)));

                simStepMsg.SimMode = (uint)stepItem.Limit.simStep.SimMode;
                simStepMsg.SimMult = stepItem.Limit.simStep.SimMult;

                var highVoltStr = stepItem.Limit.simStep.LimitVoltH;
                var lowVoltStr = stepItem.Limit.simStep.LimitVoltL;

                // Simulation voltage bounds are parsed with no unit conversion and are sent only
                // when non-blank; non-numeric text throws.
                if (!String.IsNullOrWhiteSpace(highVoltStr))
                {
                    var simMaxVolt = FloatValue.CreateBuilder();
                    var floatVal = float.Parse(stepItem.Limit.simStep.LimitVoltH);
                    simMaxVolt.SetValue(floatVal);
                    simStepMsg.SimMaxVolt = simMaxVolt.Build();
                }

                if (!String.IsNullOrWhiteSpace(lowVoltStr))
                {
                    var simMinVolt = FloatValue.CreateBuilder();
                    var floatVal = float.Parse(stepItem.Limit.simStep.LimitVoltL);
                    simMinVolt.SetValue(floatVal);
                    simStepMsg.SimMinVolt = simMinVolt.Build();
                }

                builderStepLimit.Sim = simStepMsg.Build();
            }

            // 函数发生器、功能发生器功能，协议中利用表达式来形成
            if (stepItem.Limit.LimitExpression1 != null)
            {
                // Both expressions write into the same limit builder through EncodeExpLimit, and
                // each one can be absent on its own.
                EncodeExpLimit(stepItem.Limit.LimitExpression1, builderStepLimit);
            }

            if (stepItem.Limit.LimitExpression2 != null)
            {
                EncodeExpLimit(stepItem.Limit.LimitExpression2, builderStepLimit);
            }

            // 强制型工步
            if (stepItem.Limit.ctrlValue != null)
            {
                var ctrlStep = stepItem.Limit.ctrlValue;
                var ctrlMsg = SELNEVEX.TProtoCtrlStepPara.CreateBuilder();

                // The control type is sent whenever ctrlValue exists. The if/else chain below adds
                // type-specific fields, at most one branch runs, and types not listed send only
                // the type.
                ctrlMsg.CtrlType = (uint)ctrlStep.ControlType;

                // 工步内容仅这一项，类同JumpStep
                if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_SYNC)
                {
                    // A sync step carries only the wait time, converted with the time unit and
                    // truncated to uint.
                    ctrlMsg.SyncTime = (uint)SystemUnit.ToDisplayValue(ctrlStep.WaitTime, Unit.UnitIndex.Unit_Time);
                }

                // 通用上下行接口，故采用下行那个
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_VACUUM || ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_VACUUM_EX)
                {
                    // The vacuum value uses the vacuum unit; valve open and close times use the
                    // time unit and are truncated to uint.
                    ctrlMsg.VaccuumVar = (float)SystemUnit.ToDisplayValue(ctrlStep.VacuumValueF, Unit.UnitIndex.Unit_Vacuum);  // 注意单位
                    ctrlMsg.VacuumMethod = (uint)ctrlStep.VacuumStylee;
                    ctrlMsg.VacuumType = (uint)ctrlStep.VacuumTypee;
                    ctrlMsg.ValveOpenTime = (uint)SystemUnit.ToDisplayValue(ctrlStep.OpenTime, Unit.UnitIndex.Unit_Time);
                    ctrlMsg.ValveCloseTime = (uint)SystemUnit.ToDisplayValue(ctrlStep.CloseTime, Unit.UnitIndex.Unit_Time);
                }

                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_LEAK_VACUUM || ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_LEAK_VACUUM_EX)
                {
                    ctrlMsg.LeakVar = (float)SystemUnit.ToDisplayValue(ctrlStep.VacuumValueF, Unit.UnitIndex.Unit_Vacuum);  // 注意单位，这里是泄漏判断用的真空度，必须小于真空值
                }

                // 通用上下行接口，故采用下行那个Unit_MegaBar
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_PRESS)
                {
                    ctrlMsg.PressVar = (float)SystemUnit.ToDisplayValue(ctrlStep.PressChangeF, Unit.UnitIndex.Unit_Pressure);  // 注意单位
                }

                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_TEMP || ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_TEMP_EX)
                {
                    ctrlMsg.TempVar = (float)SystemUnit.ToDisplayValue(ctrlStep.TempCtrlF, Unit.UnitIndex.Unit_Temp);         // 注意单位
                }

                // V3.9.61起多3个组合压力温度型
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_TEMPPRESS || ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_TEMPPRESS_EX)
                {
                    ctrlMsg.TempVar = (float)SystemUnit.ToDisplayValue(ctrlStep.TempCtrlF, Unit.UnitIndex.Unit_Temp);         // 注意单位
                    ctrlMsg.PressVar = (float)SystemUnit.ToDisplayValue(ctrlStep.PressChangeF, Unit.UnitIndex.Unit_Pressure);  // 注意单位
                }

                // 打开关闭下发时合成成功或者失败
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_OPENCLOSE || ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_SWITCH)
                {
                    ctrlMsg.ModeOpenClose = (uint)ctrlStep.ModeOpenClose;
                }

                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_POLAR)
                {
                    ctrlMsg.PolarStatus = (uint)ctrlStep.PolarStatusTypee;
                }

                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_HUMIDITY || ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_HUMIDITY_EX)
                {
                    // Humidity, like the water cooler flow further down, is divided by 100 instead
                    // of being unit-converted.
                    ctrlMsg.HumidityVar = (float)(ctrlStep.HumidityValueF / 100);
                }

                // 厚度调整工步
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_THICK)
                {
                    ctrlMsg.Thickness = (uint)ctrlStep.ThickAction;
                }

                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_FLOW)
                {
                    ctrlMsg.Flow = (float)SystemUnit.ToDisplayValue(ctrlStep.Flow, Unit.UnitIndex.Unit_Flow);
                }

                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_VOLTAGE)
                {
                    // Voc is copied with no unit conversion.
                    ctrlMsg.Voc = ctrlStep.Voc;     // 内部单位系统内没有公共的电压内阻单位
                }

                // OCV Test
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_OCV_TEST)
                {
                    ctrlMsg.OcvMode = (uint)ctrlStep.OcvTestMode;
                    ctrlMsg.OcvMaxTestCount = (uint)ctrlStep.OcvMaxTestCount;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CTRL_PRESSURE_SENSOR)
                {
                    // For pressure-sensor steps, this field is set explicitly to 0 rather than
                    // left unset.
                    ctrlMsg.PressureSensorCtrl = 0;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CTRL_VAC_PRESSURE)
                {
                    ctrlMsg.VacuumN2TriggerValue = (uint)ctrlStep.VacuumN2TriggerValue;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_ENVIRONMENT)
                {
                    ctrlMsg.Environment = EncodeEnvironment(ctrlStep.Environment);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CONTROL_MULTIPLEX_SWITCHING)
                {
                    // Multiplex switching fills ctrlMsg through ProtoCtrlStep.Encode instead of
                    // setting fields here.
                    ProtoCtrlStep.Encode(ctrlMsg, ctrlStep);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CTRL_ADAPTER_EX)
                {
                    ctrlMsg.ExtDevCtrlData = EncodeProAdapterCustomParam(ctrlStep.AdapterCtrlParam);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.CTRL_ADAPTER_FUN_EX)
                {
                    // A label made of the step ID and the step type text is passed to the adapter
                    // encoder along with the function parameters.
                    string strStep = string.Format("工步{0}({1})", stepItem.StepID, StepType.Text(stepItem.StepTypee));
                    ctrlMsg.ExtDevCtrlBlock = EncodeProAdapterFunParam(ctrlStep.AdapterCtrlFun, strStep);
                }

                // Built after the branch for this control type, if any, has run.
                builderStepLimit.CtrlPara = ctrlMsg.Build();
            }

            // 恒流恒压转换速度
            EncodeIsSpeedCCCV(stepItem, builderStepLimit);

            // 保留剩余时间(暂停时)
            if (!String.IsNullOrWhiteSpace(stepItem.Prt.PresetReserveTimePause))
            {
                var presetReserveTimePause = FloatValue.CreateBuilder();
                presetReserveTimePause.SetValue((float)SystemUnit.ToDisplayValue(stepItem.Prt.PresetReserveTimePause, Unit.UnitIndex.Unit_ReserveTime));
                builderStepLimit.PresetReserveTimePause = presetReserveTimePause.Build();
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Prt.SwitchAuxElectrode))
            {
                // Non-numeric electrode text is sent as 0, because TryParse leaves the default
                // value in place.
                uint auxelectrode = 0;
                uint.TryParse(stepItem.Prt.SwitchAuxElectrode, out auxelectrode);
                var ucuxelegtrode = UInt32Value.CreateBuilder();
                ucuxelegtrode.SetValue(auxelectrode);
                builderStepLimit.SwitchAuxElectrode = ucuxelegtrode.Build();
            }

            // 水冷机
            if (stepItem.Limit.WaterCooler != null)
            {
                var groupMsg = SELNEVEX.TProtoWaterCooler.CreateBuilder();
                groupMsg.Temp = (float)SystemUnit.ToDisplayValue(stepItem.Limit.WaterCooler.Temp, Unit.UnitIndex.Unit_Temp);
                // Temperature uses the temperature unit, while flow is divided by 100.
                groupMsg.Flow = (float)(stepItem.Limit.WaterCooler.Flow / 100);
                builderStepLimit.WaterCooler = groupMsg.Build();
            }

            // 环境量
            if (stepItem.Limit.Environment != null)
            {
                builderStepLimit.Environment = EncodeEnvironment(stepItem.Limit.Environment);
            }

            // 值跟随
            if (stepItem.Limit.followValue != null)
            {
                // Follow parameters are added in current, power, voltage order, each only when
                // present. The plain limits above were already overwritten from these same follow
                // values at the start of the method.
                var groupMsg = SELNEVEX.TProtoFollowParam.CreateBuilder();
                groupMsg.FollowType = (uint)stepItem.Limit.followValue.FolType;
                groupMsg.SignalType = (uint)stepItem.Limit.followValue.SigType;

                if (stepItem.Limit.followValue.HasCurrFollow)
                {
                    EncodeFollowParamItem(groupMsg, stepItem.Limit.followValue.CurrFollow, FollowStep.FollowType.CURR_FOLLOW);
                }
                if (stepItem.Limit.followValue.HasPowerFollow)
                {
                    EncodeFollowParamItem(groupMsg, stepItem.Limit.followValue.PowerFollow, FollowStep.FollowType.POWER_FOLLOW);
                }
                if (stepItem.Limit.followValue.HasVoltFollow)
                {
                    EncodeFollowParamItem(groupMsg, stepItem.Limit.followValue.VoltFollow, FollowStep.FollowType.VOLT_FOLLOW);
                }

                builderStepLimit.FollowParam = groupMsg.Build();
            }

            // 防呆设置
            if (stepItem.Limit.BmsLimit != null)
            {
                foreach (var item in stepItem.Limit.BmsLimit.ListSigLimit)
                {
                    var subMsg = SELNEVEX.TProtoBmsLimit.CreateBuilder();
                    subMsg.LimitType = (uint)item.LimitType;
                    subMsg.DBCGlobalID = item.SigGlobal;
                    // The unit index is shifted by one for the message; index 0 is sent as 1.
                    subMsg.MsgUnit = (uint)(item.UnitIndex + 1);
                    subMsg.IsAbs = (uint)item.AbsCmp;
                    subMsg.Comparison = (uint)item.CmpType;
                    subMsg.SignalName = item.SigName;
                    subMsg.SignalUnit = item.SigUnit;

                    builderStepLimit.BmsLimitList.Add(subMsg.Build());
                }
            }

            // 允许动态修改CV电压,填写数值为负表示变化量，为正表示设定到新值(2019.09.25)
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.ChangeCVPre))
            {
                var ChangeCVPre = FloatValue.CreateBuilder();
                float cvVolValue = 0;
                // Non-numeric text becomes 0 instead of throwing, and the value is sent with no
                // unit conversion.
                float.TryParse(stepItem.Limit.ChangeCVPre, out cvVolValue);
                ChangeCVPre.SetValue(cvVolValue);

                // CV电压动态下发 协议没有区分显示和原始数据，只有基本单位（电压内阻电容电感除外）
                builderStepLimit.ChangeCVPre = ChangeCVPre.Build();
            }

            // The remaining three encoders write into the same builder before it is built.
            EncodeBmsCommTime(stepItem, builderStepLimit);

            EncodeSignalLimit(stepItem, builderStepLimit);

            EncodeStepMinDuration(stepItem, builderStepLimit);

            // Encode stores this built message in StepSet.
            return builderStepLimit.Build();
        }
    }
}
