/*
 * Translates step settings between Common's step objects, which hold base-unit values as strings,
 * and the protobuf messages, which hold display-unit numbers. Each encoder sets a protobuf field
 * only when the source text is non-blank (Has). Each decoder writes a Common field only when the
 * message's Has flag is set, so a value left empty on one side stays absent on the other.
 * Step-level record and protection messages start from the encoded StepPrtItem, which is reopened
 * with ToBuilder to add values from the step's ATL whole object. Decoders reach that object
 * through AtlWhole, which creates it on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using SELNEVEX;
using Google.ProtocolBuffers;
using google.protobuf;
using StepType = Common.StepType;

namespace Proto
{
    /// <summary>
    /// 工步截止、记录、保护、条件与方案级参数的编码，以及对应的解码。
    /// 协议中的值为显示单位(V/A/S/Ah/Wh/℃)，Common.Step 中为基本单位的字符串。
    /// </summary>
    public partial class ProtoStep
    {
        #region 值转换
        /// <summary>
        /// Null, empty and whitespace-only text all count as having no value.
        /// </summary>
        private static bool Has(string s)
        {
            return !string.IsNullOrWhiteSpace(s);
        }

        private static FloatValue Fv(string s, Unit.UnitIndex u)
        {
            // The value is converted from the stored base unit to the display unit through
            // SystemUnit, then narrowed to float, so very long decimals may lose their last
            // digits.
            return FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(s, u)).Build();
        }

        private static DoubleValue Dv(string s, Unit.UnitIndex u)
        {
            return DoubleValue.CreateBuilder().SetValue(SystemUnit.ToDisplayValue(s, u)).Build();
        }

        private static UInt32Value U32(string s, Unit.UnitIndex u)
        {
            // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes 4;
            // U64 rounds the same way.
            return UInt32Value.CreateBuilder().SetValue((uint)Math.Round(SystemUnit.ToDisplayValue(s, u))).Build();
        }

        private static UInt64Value U64(string s, Unit.UnitIndex u)
        {
            return UInt64Value.CreateBuilder().SetValue((ulong)Math.Round(SystemUnit.ToDisplayValue(s, u))).Build();
        }

        private static FloatValue FvRaw(string s)
        {
            // The text is parsed as it stands, with no unit conversion and using the current
            // culture. Non-numeric text throws FormatException and aborts the whole encode.
            return FloatValue.CreateBuilder().SetValue(float.Parse(s)).Build();
        }

        private static string Base(float v, Unit.UnitIndex u)
        {
            // This is the inverse of Fv: the float is formatted with ToString and converted back
            // to a base-unit string. A round trip can therefore differ in the last digits.
            return SystemUnit.ToBaseValueStr(v.ToString(), u);
        }
        #endregion

        #region 截止条件
        /// <summary>
        /// 截止条件，与 DecodeCutoffInStep 相对
        /// </summary>
        private static TProtoStepCutoff EncodeCutoff(StepItem stepItem)
        {
            var b = TProtoStepCutoff.CreateBuilder();
            StepLimitItem l = stepItem.Limit;
            // Every cutoff field follows the same rule: it is set only when its text is present,
            // so a blank limit is left out of the message rather than sent as 0.
            if (Has(l.cutoffCurr))
                b.Current = Fv(l.cutoffCurr, Unit.UnitIndex.A);
            // The C-rate is sent without unit conversion.
            if (Has(l.cutoffRate))
                b.CutoffCRate = FvRaw(l.cutoffRate);
            if (Has(l.cutoffVolt))
                b.Voltage = Fv(l.cutoffVolt, Unit.UnitIndex.V);
            if (Has(l.limitTime))
                b.Time = U64(l.limitTime, Unit.UnitIndex.S);
            if (Has(l.limitCap))
                b.Capacity = Dv(l.limitCap, Unit.UnitIndex.Ah);
            if (Has(l.limitEng))
                b.Energy = Dv(l.limitEng, Unit.UnitIndex.Wh);
            if (Has(l.cutoffDV))
                b.DetalVol = Fv(l.cutoffDV, Unit.UnitIndex.V);
            // The pulse lower voltage is sent only for pulse steps, and only when pulse settings
            // exist.
            if (stepItem.StepTypee == StepType.type.Pulse && l.pulseValue != null && Has(l.pulseValue.VoltL))
                b.PulseVolLower = Fv(l.pulseValue.VoltL, Unit.UnitIndex.V);
            // Only a flag is sent, marking that the ATL settings have a start-voltage cutoff; the
            // cutoff value itself is not sent.
            if (stepItem.Atl != null && stepItem.Atl.Whole != null && Has(stepItem.Atl.Whole.cutoffVoltBeginStep))
                b.HasVolBefStart = true;
            if (Has(l.auxLimitTempH))
                b.AuxTempUpper = Fv(l.auxLimitTempH, Unit.UnitIndex.Temperature);
            if (Has(l.auxLimitTempL))
                b.AuxTempLower = Fv(l.auxLimitTempL, Unit.UnitIndex.Temperature);
            if (Has(l.auxLimitVoltH))
                b.AuxVolUpper = Fv(l.auxLimitVoltH, Unit.UnitIndex.V);
            if (Has(l.auxLimitVoltL))
                b.AuxVolLower = Fv(l.auxLimitVoltL, Unit.UnitIndex.V);
            // SOC, like the C-rate, is sent as entered, without unit conversion.
            if (Has(l.cutoffSOC))
                b.SOCCutOff = FvRaw(l.cutoffSOC);
            // The absolute end time is copied field by field without conversion.
            if (l.CutoffAbsTime != null)
            {
                var t = TProtoAbsEndTime.CreateBuilder();
                t.Hour = l.CutoffAbsTime.Hour;
                t.Minutes = l.CutoffAbsTime.Min;
                t.Sec = l.CutoffAbsTime.Sec;
                t.DTime = l.CutoffAbsTime.DTime;
                b.AbsEndTime = t.Build();
            }
            if (l.dVdtValue != null)
            {
                var d = TProtoDTVdtSetting.CreateBuilder();
                d.TheDV = (float)SystemUnit.ToDisplayValue(l.dVdtValue.dV, Unit.UnitIndex.V);
                // The cast truncates the time instead of rounding it as U32 does, so 9.7 in
                // display units is sent as 9.
                d.Timedt = (uint)SystemUnit.ToDisplayValue(l.dVdtValue.dT, Unit.UnitIndex.S);
                b.DVdt = d.Build();
            }
            return b.Build();
        }
        #endregion

        #region 记录条件
        /// <summary>
        /// 工步记录条件，与 DecodeRecordInStep 相对
        /// </summary>
        private static TProtoStepRecord EncodeRecord(StepItem stepItem)
        {
            // Starts from the record settings in StepPrtItem and reopens them with ToBuilder, so
            // ATL record times can be added on top.
            var b = EncodeStepRecord(stepItem.Prt).ToBuilder();
            AtlPrtWhole w = stepItem.Atl == null ? null : stepItem.Atl.Whole;
            if (w != null)
            {
                if (Has(w.recordWhenStop))
                    b.StopTime = U32(w.recordWhenStop, Unit.UnitIndex.S);
                if (Has(w.recordWhenPrt))
                    b.ProtectTime = U32(w.recordWhenPrt, Unit.UnitIndex.S);
                if (Has(w.recordWhenPause))
                    b.PauseTime = U32(w.recordWhenPause, Unit.UnitIndex.S);
                if (Has(w.recordWhenFinish))
                    b.FinishTime = U32(w.recordWhenFinish, Unit.UnitIndex.S);
                if (Has(w.RecordIntervalWhenStop))
                    b.StopInterval = U32(w.RecordIntervalWhenStop, Unit.UnitIndex.S);
                if (Has(w.RecordIntervalWhenPrt))
                    b.ProtectInterval = U32(w.RecordIntervalWhenPrt, Unit.UnitIndex.S);
                if (Has(w.RecordIntervalWhenPause))
                    b.PauseInterval = U32(w.RecordIntervalWhenPause, Unit.UnitIndex.S);
                if (Has(w.RecordIntervalWhenFinish))
                    b.FinishInterval = U32(w.RecordIntervalWhenFinish, Unit.UnitIndex.S);
            }
            // Up to three segment records are appended in order. Null ones are skipped, so a list
            // index need not match record1 to record3. This loop reads stepItem.Limit, which must
            // not be null.
            foreach (RecordStep seg in new[] { stepItem.Limit.record1, stepItem.Limit.record2, stepItem.Limit.record3 })
            {
                if (seg != null)
                    b.SegList.Add(EncodeStepDetalRecord(seg));
            }
            return b.Build();
        }

        /// <summary>
        /// 记录条件(方案级或工步级 StepPrtItem)，与 DecodeRecord 相对
        /// </summary>
        public static TProtoStepRecord EncodeStepRecord(StepPrtItem prt)
        {
            var b = TProtoStepRecord.CreateBuilder();
            // A null settings object yields an empty message rather than null, so callers can
            // always attach the result.
            if (prt == null)
                return b.Build();
            if (Has(prt.recordTime))
                b.Interval = U32(prt.recordTime, Unit.UnitIndex.S);
            if (Has(prt.recordCurr))
                b.DetalCur = Fv(prt.recordCurr, Unit.UnitIndex.A);
            if (Has(prt.recordVolt))
                b.DetalVol = Fv(prt.recordVolt, Unit.UnitIndex.V);
            // Plateau voltages form an unbroken run from the first one: the loop stops at the
            // first blank value. With "3.0", "" and "3.5" only 3.0 is sent.
            foreach (string plat in new[] { prt.platVolt1, prt.platVolt2, prt.platVolt3 })
            {
                if (!Has(plat))
                    break;
                b.PlatVolList.Add((float)SystemUnit.ToDisplayValue(plat, Unit.UnitIndex.V));
            }
            if (Has(prt.auxRecordVolt))
                b.AuxVol = Fv(prt.auxRecordVolt, Unit.UnitIndex.V);
            if (Has(prt.auxRecordTemp))
                b.AuxTemp = Fv(prt.auxRecordTemp, Unit.UnitIndex.Temperature);
            return b.Build();
        }

        /// <summary>
        /// 分段记录条件，与 DecodeStepDetalRecord 相对
        /// </summary>
        private static TProtoSegRecord EncodeStepDetalRecord(RecordStep item)
        {
            var b = TProtoSegRecord.CreateBuilder();
            // Upper and Low are read according to the record type: seconds for time, volts for
            // voltage and amps for current. Any other type sends neither bound.
            if (item.RecordType == RecordStep.type.type_DT)
            {
                if (Has(item.Upper))
                    b.TimeUpper = U32(item.Upper, Unit.UnitIndex.S);
                if (Has(item.Low))
                    b.TimeLower = U32(item.Low, Unit.UnitIndex.S);
            }
            else if (item.RecordType == RecordStep.type.type_DU)
            {
                if (Has(item.Upper))
                    b.VolUpper = Fv(item.Upper, Unit.UnitIndex.V);
                if (Has(item.Low))
                    b.VolLower = Fv(item.Low, Unit.UnitIndex.V);
            }
            else if (item.RecordType == RecordStep.type.type_DI)
            {
                if (Has(item.Upper))
                    b.CurUpper = Fv(item.Upper, Unit.UnitIndex.A);
                if (Has(item.Low))
                    b.CurLower = Fv(item.Low, Unit.UnitIndex.A);
            }
            // The interval and delta values are sent whenever they are set, whatever the record
            // type.
            if (item.TimeRecord != null)
                b.Interval = UInt32Value.CreateBuilder().SetValue((uint)Math.Round(SystemUnit.ToDisplayValue(item.TimeRecord.Value, Unit.UnitIndex.S))).Build();
            if (item.VoltRecord != null)
                b.DetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(item.VoltRecord.Value, Unit.UnitIndex.V)).Build();
            if (item.CurrRecord != null)
                b.DetalCur = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(item.CurrRecord.Value, Unit.UnitIndex.A)).Build();
            return b.Build();
        }
        #endregion

        #region 保护条件
        /// <summary>
        /// 工步保护：工步的 StepPrtItem 加上工步级(ATL)保护，与 DecodePrtInStep 相对
        /// </summary>
        private static TProtoStepProtect EncodePrt(StepItem stepItem, int nStandardCap)
        {
            // Base protection comes from StepPrtItem. The ATL whole values then add second-level
            // voltage, pressure and idle settings, and EncodeAtlExtra adds the remaining nested
            // messages last.
            var b = EncodeStepPrt(stepItem.Prt).ToBuilder();
            AtlPrtWhole w = stepItem.Atl == null ? null : stepItem.Atl.Whole;
            if (w != null)
            {
                if (Has(w.prtAtlVoltH))
                    b.SecondVoltUpper = Fv(w.prtAtlVoltH, Unit.UnitIndex.V);
                if (Has(w.prtAtlVoltL))
                    b.SecondVoltLower = Fv(w.prtAtlVoltL, Unit.UnitIndex.V);
                if (Has(w.prtPressureH))
                    b.AuxPressUpper = Fv(w.prtPressureH, Unit.UnitIndex.Pressure);
                if (Has(w.prtPressureL))
                    b.AuxPressLower = Fv(w.prtPressureL, Unit.UnitIndex.Pressure);
                if (Has(w.pressureLeakageRate))
                    b.VacuumLeakRate = Fv(w.pressureLeakageRate, Unit.UnitIndex.Pressure);
                if (Has(w.prtVoltUpperFree))
                    b.IdleVolRiseSud = Fv(w.prtVoltUpperFree, Unit.UnitIndex.V);
                if (Has(w.auxPrtTempUpperFree))
                    b.AuxIdleTempRiseSud = Fv(w.auxPrtTempUpperFree, Unit.UnitIndex.Temperature);
                if (Has(w.firstRestVoltL))
                    b.RestVolDesendSud = Fv(w.firstRestVoltL, Unit.UnitIndex.V);
            }
            EncodeAtlExtra(stepItem, b);
            return b.Build();
        }

        /// <summary>
        /// 保护(方案级或工步级 StepPrtItem)，与 DecodePrt 相对
        /// </summary>
        public static TProtoStepProtect EncodeStepPrt(StepPrtItem prt)
        {
            var b = TProtoStepProtect.CreateBuilder();
            if (prt == null)
                return b.Build();
            //主通道
            if (Has(prt.prtCurrH))
                b.CurUpper = Fv(prt.prtCurrH, Unit.UnitIndex.A);
            if (Has(prt.prtCurrL))
                b.CurLower = Fv(prt.prtCurrL, Unit.UnitIndex.A);
            if (Has(prt.prtVoltH))
                b.VolUpper = Fv(prt.prtVoltH, Unit.UnitIndex.V);
            if (Has(prt.prtVoltL))
                b.VolLower = Fv(prt.prtVoltL, Unit.UnitIndex.V);
            if (Has(prt.prtBfgsTime))
                b.DetalVolTime = U32(prt.prtBfgsTime, Unit.UnitIndex.S);
            if (Has(prt.prtBfgsVolt))
                b.DetalVol = Fv(prt.prtBfgsVolt, Unit.UnitIndex.V);
            //容量、延时
            if (Has(prt.prtCapH))
                b.CapUpper = Fv(prt.prtCapH, Unit.UnitIndex.Ah);
            // The end-capacity lower bound uses a double wrapper while the upper bound uses a
            // float, and DecodeCapPrt reads each one accordingly.
            if (Has(prt.prtCapL))
                b.EndCapLower = Dv(prt.prtCapL, Unit.UnitIndex.Ah);
            if (Has(prt.delayTime))
                b.DelayTime = U32(prt.delayTime, Unit.UnitIndex.S);
            //温箱
            if (Has(prt.TempBoxTempH))
                b.WXTempUpper = Fv(prt.TempBoxTempH, Unit.UnitIndex.Temperature);
            if (Has(prt.TempBoxTempL))
                b.WXTempLower = Fv(prt.TempBoxTempL, Unit.UnitIndex.Temperature);
            if (Has(prt.TempBoxPressH))
                b.PressUpper = Fv(prt.TempBoxPressH, Unit.UnitIndex.Pressure);
            if (Has(prt.TempBoxPressL))
                b.PressLower = Fv(prt.TempBoxPressL, Unit.UnitIndex.Pressure);
            //辅助通道
            if (Has(prt.auxPrtTempH))
                b.AuxTempUpper = Fv(prt.auxPrtTempH, Unit.UnitIndex.Temperature);
            if (Has(prt.auxPrtTempL))
                b.AuxTempLower = Fv(prt.auxPrtTempL, Unit.UnitIndex.Temperature);
            //ATL
            if (Has(prt.voltJumpValue))
                b.VolJumpValue = Fv(prt.voltJumpValue, Unit.UnitIndex.V);
            if (Has(prt.voltInspect))
                b.VolInspect = Fv(prt.voltInspect, Unit.UnitIndex.V);
            if (Has(prt.voltInspectCnd))
                b.VolInspectCond = Fv(prt.voltInspectCnd, Unit.UnitIndex.V);
            if (Has(prt.CCDCPortDiffVolt))
                b.CCDCPortDiffVolt = Fv(prt.CCDCPortDiffVolt, Unit.UnitIndex.V);
            //启动延时、充放电时间
            if (Has(prt.StepStartVoltDelay))
                b.StepStartVoltDelay = U32(prt.StepStartVoltDelay, Unit.UnitIndex.S);
            if (Has(prt.StepStartCurrDelay))
                b.StepStartCurrDelay = U32(prt.StepStartCurrDelay, Unit.UnitIndex.S);
            if (Has(prt.ChgDchgTimePrt))
                b.ChgDchgTimePrt = U32(prt.ChgDchgTimePrt, Unit.UnitIndex.S);
            //第三方电压、电源电压
            if (Has(prt.ThridPartyVolUpper))
                b.ThridPartyVolUpper = Fv(prt.ThridPartyVolUpper, Unit.UnitIndex.V);
            if (Has(prt.ThridPartyVolLower))
                b.ThridPartyVolLower = Fv(prt.ThridPartyVolLower, Unit.UnitIndex.V);
            if (Has(prt.PowerVolUpper))
                b.PowerVolUpper = Fv(prt.PowerVolUpper, Unit.UnitIndex.V);
            if (Has(prt.PowerVolLower))
                b.PowerVolLower = Fv(prt.PowerVolLower, Unit.UnitIndex.V);
            //电流变化量
            if (Has(prt.DeltaIUp))
                b.DeltaIUp = Fv(prt.DeltaIUp, Unit.UnitIndex.A);
            if (Has(prt.DeltaIDown))
                b.DeltaIDown = Fv(prt.DeltaIDown, Unit.UnitIndex.A);
            return b.Build();
        }

        /// <summary>
        /// 解码时的工步级(ATL)整体保护；新建的 StepItem 没有 Atl，用到时再建
        /// </summary>
        private static AtlPrtWhole AtlWhole(StepItem stepItem)
        {
            // Because Atl and Whole are created on demand, any decode helper that calls this
            // leaves the step with an ATL object, even when the message had none of its fields.
            // EncodePrt then finds only blank values there and sends nothing extra.
            if (stepItem.Atl == null)
                stepItem.Atl = new StepAtlPrtItem();
            if (stepItem.Atl.Whole == null)
                stepItem.Atl.Whole = new AtlPrtWhole();
            return stepItem.Atl.Whole;
        }

        //以下为 DecodePrt / DecodePrtInStep 的各部分，与 EncodeStepPrt / EncodePrt 相对
        private static void DecodeCapPrt(StepPrtItem prt, TProtoStepProtect pro)
        {
            if (pro.HasCapUpper)
                prt.prtCapH = Base(pro.CapUpper.Value, Unit.UnitIndex.Ah);
            // EndCapLower is a double and Base only takes a float, so the value is formatted
            // directly before conversion.
            if (pro.HasEndCapLower)
                prt.prtCapL = SystemUnit.ToBaseValueStr(pro.EndCapLower.Value.ToString(), Unit.UnitIndex.Ah);
        }

        private static void DecodeDelayPrt(StepPrtItem prt, TProtoStepProtect pro)
        {
            // Delay times are unsigned integers in the message and are formatted directly rather
            // than through Base.
            if (pro.HasDelayTime)
                prt.delayTime = SystemUnit.ToBaseValueStr(pro.DelayTime.Value.ToString(), Unit.UnitIndex.S);
            if (pro.HasStepStartVoltDelay)
                prt.StepStartVoltDelay = SystemUnit.ToBaseValueStr(pro.StepStartVoltDelay.Value.ToString(), Unit.UnitIndex.S);
            if (pro.HasStepStartCurrDelay)
                prt.StepStartCurrDelay = SystemUnit.ToBaseValueStr(pro.StepStartCurrDelay.Value.ToString(), Unit.UnitIndex.S);
            if (pro.HasChgDchgTimePrt)
                prt.ChgDchgTimePrt = SystemUnit.ToBaseValueStr(pro.ChgDchgTimePrt.Value.ToString(), Unit.UnitIndex.S);
        }

        private static void DecodeAuxPrt(StepPrtItem prt, TProtoStepProtect pro)
        {
            if (pro.HasAuxTempUpper)
                prt.auxPrtTempH = Base(pro.AuxTempUpper.Value, Unit.UnitIndex.Temperature);
            if (pro.HasAuxTempLower)
                prt.auxPrtTempL = Base(pro.AuxTempLower.Value, Unit.UnitIndex.Temperature);
        }

        //ATL 工步保护与主通道保护取同一组协议值
        private static void DecodeAtlPrt(StepItem stepItem, TProtoStepProtect pro)
        {
            // The ATL copy is filled from the same current and voltage fields that EncodeStepPrt
            // takes from StepPrtItem. EncodePrt does not send these ATL values on their own.
            AtlPrtWhole w = AtlWhole(stepItem);
            if (pro.HasCurUpper)
                w.prtCurrH = Base(pro.CurUpper.Value, Unit.UnitIndex.A);
            if (pro.HasCurLower)
                w.prtCurrL = Base(pro.CurLower.Value, Unit.UnitIndex.A);
            if (pro.HasVolUpper)
                w.prtVoltH = Base(pro.VolUpper.Value, Unit.UnitIndex.V);
            if (pro.HasVolLower)
                w.prtVoltL = Base(pro.VolLower.Value, Unit.UnitIndex.V);
        }

        private static void DecodeAuxPrtAtl(StepItem stepItem, TProtoStepProtect pro)
        {
            // Only the upper aux temperature has an ATL counterpart here; the lower bound is
            // stored in StepPrtItem alone.
            if (pro.HasAuxTempUpper)
                AtlWhole(stepItem).auxPrtTempH = Base(pro.AuxTempUpper.Value, Unit.UnitIndex.Temperature);
        }

        //二级保护
        private static void DecodeSecondPrt(StepItem stepItem, TProtoStepProtect pro)
        {
            AtlPrtWhole w = AtlWhole(stepItem);
            if (pro.HasSecondVoltUpper)
                w.prtAtlVoltH = Base(pro.SecondVoltUpper.Value, Unit.UnitIndex.V);
            if (pro.HasSecondVoltLower)
                w.prtAtlVoltL = Base(pro.SecondVoltLower.Value, Unit.UnitIndex.V);
        }

        private static void DecodeAirPressPrt(StepItem stepItem, TProtoStepProtect pro)
        {
            AtlPrtWhole w = AtlWhole(stepItem);
            if (pro.HasAuxPressUpper)
                w.prtPressureH = Base(pro.AuxPressUpper.Value, Unit.UnitIndex.Pressure);
            if (pro.HasAuxPressLower)
                w.prtPressureL = Base(pro.AuxPressLower.Value, Unit.UnitIndex.Pressure);
            if (pro.HasVacuumLeakRate)
                w.pressureLeakageRate = Base(pro.VacuumLeakRate.Value, Unit.UnitIndex.Pressure);
        }

        private static void DecodeFreeVoltPrt(StepItem stepItem, TProtoStepProtect pro)
        {
            AtlPrtWhole w = AtlWhole(stepItem);
            if (pro.HasIdleVolRiseSud)
                w.prtVoltUpperFree = Base(pro.IdleVolRiseSud.Value, Unit.UnitIndex.V);
            if (pro.HasAuxIdleTempRiseSud)
                w.auxPrtTempUpperFree = Base(pro.AuxIdleTempRiseSud.Value, Unit.UnitIndex.Temperature);
            if (pro.HasRestVolDesendSud)
                w.firstRestVoltL = Base(pro.RestVolDesendSud.Value, Unit.UnitIndex.V);
        }
        #endregion


        #region 其余保护的解码(DecodePrtInStep / DecodePrt 的组成部分)
        //ATL 电压跌落、电流突变
        private static void DecodeVoltDip(StepItem stepItem, TProtoStepProtect pro)
        {
            // Voltage drop and current surge are both carried in the RiseValue member of a
            // rise-speed message, matching EncodeAtlExtra.
            if (pro.HasVoltDrop)
                AtlWhole(stepItem).prtVoltDrop = Base(pro.VoltDrop.RiseValue, Unit.UnitIndex.V);
        }

        private static void DecodeCurrJump(StepItem stepItem, TProtoStepProtect pro)
        {
            if (pro.HasCurrSurge)
                AtlWhole(stepItem).prtCurrRise = Base(pro.CurrSurge.RiseValue, Unit.UnitIndex.A);
        }

        //循环容量变化、充放电起始电压变化
        private static void DecodeCCDC(StepItem stepItem, TProtoStepProtect pro)
        {
            // This helper needs stepItem.Prt to be non-null, unlike the ATL helpers, which create
            // their target.
            StepPrtItem prt = stepItem.Prt;
            // Cycle capacity values are copied as plain numbers with no unit conversion, matching
            // float.Parse on the encoding side.
            if (pro.HasCycleCCapChange)
                prt.CycleCCapChange = pro.CycleCCapChange.Cap.ToString();
            if (pro.HasCycleDCapChange)
                prt.CycleDCapChange = pro.CycleDCapChange.Cap.ToString();
            if (pro.HasCycleEndCCap)
                prt.CycleEndCCap = pro.CycleEndCCap.Cap.ToString();
            if (pro.HasChgDchgStartVoltRate)
            {
                // Both members are read whenever the nested message is present. A member that
                // EncodeAtlExtra left unset therefore comes back as its default value.
                prt.ChgDchgStartVoltRate = SystemUnit.ToBaseValueStr(pro.ChgDchgStartVoltRate.Time.ToString(), Unit.UnitIndex.S);
                prt.ChgDchgStartVoltRateVolt = Base(pro.ChgDchgStartVoltRate.Volt, Unit.UnitIndex.V);
            }
        }

        //启动前电压检查
        private static void DecodePrtBefStart(StepItem stepItem, TProtoStepProtect pro)
        {
            AtlPrtWhole w = AtlWhole(stepItem);
            // The encoder sends these flags only when true, so false and absent look the same. An
            // absent flag leaves the current value in place.
            if (pro.HasHasVolUpperBefStart)
                w.VolUpperBefStart = pro.HasVolUpperBefStart.Value;
            if (pro.HasHasVolLowerBefStart)
                w.VolLowerBefStart = pro.HasVolLowerBefStart.Value;
        }

        private static void DecodeOtherVolt(StepPrtItem prt, TProtoStepProtect pro)
        {
            if (pro.HasThridPartyVolUpper)
                prt.ThridPartyVolUpper = Base(pro.ThridPartyVolUpper.Value, Unit.UnitIndex.V);
            if (pro.HasThridPartyVolLower)
                prt.ThridPartyVolLower = Base(pro.ThridPartyVolLower.Value, Unit.UnitIndex.V);
            if (pro.HasPowerVolUpper)
                prt.PowerVolUpper = Base(pro.PowerVolUpper.Value, Unit.UnitIndex.V);
            if (pro.HasPowerVolLower)
                prt.PowerVolLower = Base(pro.PowerVolLower.Value, Unit.UnitIndex.V);
        }

        private static void DecodeDetalI(StepPrtItem prt, TProtoStepProtect pro)
        {
            if (pro.HasDeltaIUp)
                prt.DeltaIUp = Base(pro.DeltaIUp.Value, Unit.UnitIndex.A);
            if (pro.HasDeltaIDown)
                prt.DeltaIDown = Base(pro.DeltaIDown.Value, Unit.UnitIndex.A);
        }

        // 以下保护在第一版代码里没有任何调用方给出 Common.StepPrtItem / AtlPrtWhole 的字段(多为嵌套消息)，
        // 解码时不保存。
        private static void DecodeCapPrtAtl(StepItem stepItem, TProtoStepProtect pro, int nStandardCap) { }
        private static void DecodeLeadTempPrt(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeN2Group(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodePPMGroup(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeFireTempPrt(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeCVCurRiseRate(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeCurAbnormalProtect(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeStepPrtErrTimeInterval(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeTailBattery(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeBMSCommunicationErr(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeAdjacentVoltDrop(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeVoltOnTime(StepItem stepItem, TProtoStepProtect pro) { }
        private static void DecodeLoopResi(StepPrtItem prt, TProtoStepProtect pro) { }
        private static void DecodeTempResumAuto(StepPrtItem prt, TProtoStepProtect pro) { }
        private static void DecodeDtdt(StepPrtItem prt, TProtoStepProtect pro) { }
        private static void DecodeVoltIntervalDiff(StepPrtItem prt, TProtoStepProtect pro) { }
        private static void DecodePopUp(StepPrtItem prt, TProtoStepProtect pro) { }
        private static void DecodeWxCapEnable(StepPrtItem prt, TProtoStepProtect pro) { }

        /// <summary>
        /// 方案级全局保护(温度、急停电压、静置电流)，与 DecodeGlobalPrt 相对；
        /// 外接设备实时数据(AdapterRtDf/ReadFuns)不在此编码
        /// </summary>
        public static TProtoStepGlobalProtect EncodeStepGlobalPrt(StepGlobalPrt globalPrt)
        {
            var b = TProtoStepGlobalProtect.CreateBuilder();
            // Null input gives an empty message, and DecodeGlobalPrt then leaves the step's global
            // protection untouched.
            if (globalPrt == null)
                return b.Build();
            if (Has(globalPrt.TempUpper))
                b.TempUpper = Fv(globalPrt.TempUpper, Unit.UnitIndex.Temperature);
            if (Has(globalPrt.TempLower))
                b.TempLower = Fv(globalPrt.TempLower, Unit.UnitIndex.Temperature);
            if (Has(globalPrt.TempWarning))
                b.TempWarning = Fv(globalPrt.TempWarning, Unit.UnitIndex.Temperature);
            if (Has(globalPrt.TempEarlyWarning))
                b.TempEarlyWarning = Fv(globalPrt.TempEarlyWarning, Unit.UnitIndex.Temperature);
            if (Has(globalPrt.ScramVoltUpper))
                b.ScramVoltUpper = Fv(globalPrt.ScramVoltUpper, Unit.UnitIndex.V);
            if (Has(globalPrt.ScramVoltLower))
                b.ScramVoltLower = Fv(globalPrt.ScramVoltLower, Unit.UnitIndex.V);
            if (Has(globalPrt.FreeCurrH))
                b.FreeCurrH = Fv(globalPrt.FreeCurrH, Unit.UnitIndex.A);
            if (Has(globalPrt.FreeCurrL))
                b.FreeCurrL = Fv(globalPrt.FreeCurrL, Unit.UnitIndex.A);
            return b.Build();
        }

        /// <summary>
        /// 方案级全局保护；协议中没有任何一项时 step.StepGlobalPrt 保持原样
        /// </summary>
        private static void DecodeGlobalPrt(TProtoStepGlobalProtect pro, Step step)
        {
            // If the message has none of the eight fields, the step keeps its existing global
            // protection object, or null. The object is created only when at least one value will
            // be stored.
            if (pro == null || !(pro.HasTempUpper || pro.HasTempLower || pro.HasTempWarning || pro.HasTempEarlyWarning
                || pro.HasScramVoltUpper || pro.HasScramVoltLower || pro.HasFreeCurrH || pro.HasFreeCurrL))
                return;
            // An existing object is reused, so values not present in the message are kept.
            StepGlobalPrt g = step.StepGlobalPrt ?? (step.StepGlobalPrt = new StepGlobalPrt());
            if (pro.HasTempUpper)
                g.TempUpper = Base(pro.TempUpper.Value, Unit.UnitIndex.Temperature);
            if (pro.HasTempLower)
                g.TempLower = Base(pro.TempLower.Value, Unit.UnitIndex.Temperature);
            if (pro.HasTempWarning)
                g.TempWarning = Base(pro.TempWarning.Value, Unit.UnitIndex.Temperature);
            if (pro.HasTempEarlyWarning)
                g.TempEarlyWarning = Base(pro.TempEarlyWarning.Value, Unit.UnitIndex.Temperature);
            if (pro.HasScramVoltUpper)
                g.ScramVoltUpper = Base(pro.ScramVoltUpper.Value, Unit.UnitIndex.V);
            if (pro.HasScramVoltLower)
                g.ScramVoltLower = Base(pro.ScramVoltLower.Value, Unit.UnitIndex.V);
            if (pro.HasFreeCurrH)
                g.FreeCurrH = Base(pro.FreeCurrH.Value, Unit.UnitIndex.A);
            if (pro.HasFreeCurrL)
                g.FreeCurrL = Base(pro.FreeCurrL.Value, Unit.UnitIndex.A);
        }

        private static void EncodeAtlExtra(StepItem stepItem, TProtoStepProtect.Builder b)
        {
            AtlPrtWhole w = stepItem.Atl == null ? null : stepItem.Atl.Whole;
            // The ATL and StepPrtItem parts are independent. A null Atl still lets the
            // cycle-capacity fields below be encoded, while a null Prt stops only those fields.
            if (w != null && Has(w.prtVoltDrop))
                b.VoltDrop = TProtoVoltRiseSpeed.CreateBuilder().SetRiseValue((float)SystemUnit.ToDisplayValue(w.prtVoltDrop, Unit.UnitIndex.V)).Build();
            if (w != null && w.VolUpperBefStart)
                b.HasVolUpperBefStart = BoolValue.CreateBuilder().SetValue(true).Build();
            if (w != null && w.VolLowerBefStart)
                b.HasVolLowerBefStart = BoolValue.CreateBuilder().SetValue(true).Build();
            if (w != null && Has(w.prtCurrRise))
                b.CurrSurge = TProtoVoltRiseSpeed.CreateBuilder().SetRiseValue((float)SystemUnit.ToDisplayValue(w.prtCurrRise, Unit.UnitIndex.A)).Build();
            StepPrtItem prt = stepItem.Prt;
            if (prt == null)
                return;
            if (Has(prt.CycleCCapChange))
                b.CycleCCapChange = TProtoCycleCap.CreateBuilder().SetCap(float.Parse(prt.CycleCCapChange)).Build();
            if (Has(prt.CycleDCapChange))
                b.CycleDCapChange = TProtoCycleCap.CreateBuilder().SetCap(float.Parse(prt.CycleDCapChange)).Build();
            if (Has(prt.CycleEndCCap))
                b.CycleEndCCap = TProtoCycleCap.CreateBuilder().SetCap(float.Parse(prt.CycleEndCCap)).Build();
            // The nested message is sent when either half is set; a missing half is simply not
            // assigned.
            if (Has(prt.ChgDchgStartVoltRate) || Has(prt.ChgDchgStartVoltRateVolt))
            {
                var r = TProtoChgDchgStartVoltRate.CreateBuilder();
                if (Has(prt.ChgDchgStartVoltRate))
                    r.Time = (uint)Math.Round(SystemUnit.ToDisplayValue(prt.ChgDchgStartVoltRate, Unit.UnitIndex.S));
                if (Has(prt.ChgDchgStartVoltRateVolt))
                    r.Volt = (float)SystemUnit.ToDisplayValue(prt.ChgDchgStartVoltRateVolt, Unit.UnitIndex.V);
                b.ChgDchgStartVoltRate = r.Build();
            }
        }
        #endregion

        #region 外接设备控制参数(与 ProtoStep.DecodeLimits 的 DecodeAdapterCustomParam / DecodeAdapterFunParam 相对)
        /// <summary>
        /// "01 0A FF" 形式的十六进制文本转为字节
        /// </summary>
        private static byte[] HexToBytes(string strHex)
        {
            // Blank input gives an empty array. Spaces and hyphens are removed before pairs are
            // parsed, so "01 0A FF" becomes 01, 0A, FF. With an odd number of digits the last one
            // is dropped: "0AB" gives only 0A. A non-hex pair throws FormatException.
            if (string.IsNullOrWhiteSpace(strHex))
                return new byte[0];
            string s = strHex.Replace(" ", "").Replace("-", "");
            byte[] buf = new byte[s.Length / 2];
            for (int i = 0; i < buf.Length; i++)
                buf[i] = System.Convert.ToByte(s.Substring(i * 2, 2), 16);
            return buf;
        }

        private static TProtoExtDevCtrlData EncodeProAdapterCustomParam(AdapterCtrlCustomParam param)
        {
            var b = TProtoExtDevCtrlData.CreateBuilder();
            if (param == null)
                return b.Build();
            foreach (AdapterCtrlCustomItem item in param.ListCtrlItem)
            {
                var level = TProtoExtDevCtrlDataLevelInfo.CreateBuilder();
                level.Plc = (uint)item.PlcIndex;
                //协议层级索引从0开始，软件从1开始
                level.Level = uint.Parse(item.LevelIndex) - 1;
                level.ProtoType = (uint)item.ProtoType;
                // Custom-protocol levels send raw request bytes plus the expected response length,
                // head and tail. Every other protocol type sends register packets with a function
                // type, address, bit address and data words.
                if (item.ProtoType == AdapterEnum.ProtocolTypes.Custom)
                {
                    foreach (AdapterCtrlCustomMsg msg in item.ListCtrlCustomMsg)
                    {
                        var pack = TProtoExtDevCtrlDataCustomPackInfo.CreateBuilder();
                        pack.RequestBuf = ByteString.CopyFrom(HexToBytes(msg.ReqData));
                        // The response length must be numeric text; uint.Parse throws on blank
                        // input and aborts the encode.
                        pack.RespLen = uint.Parse(msg.RespLen);
                        pack.RespHeadBuf = ByteString.CopyFrom(HexToBytes(msg.RespHeadData));
                        pack.RespTailBuf = ByteString.CopyFrom(HexToBytes(msg.RespTailData));
                        // Each extra action adds its global index to the group list, in list
                        // order.
                        foreach (AdapterWriteElement e in msg.ListExtraAction)
                            pack.GroupList.Add((uint)e.GloIndex);
                        var used = TProtoAdapterCtrlCutomBtsInfo.CreateBuilder();
                        if (msg.Name != null)
                            used.Name = msg.Name;
                        used.DataContentType = (uint)msg.DataContentType;
                        used.StrInputType = (uint)msg.InputType;
                        pack.BtsUsed = used.Build();
                        level.CustomPackList.Add(pack.Build());
                    }
                }
                else
                {
                    foreach (AdapterCtrlSpecifyMsg msg in item.ListCtrlSpecifyMsg)
                    {
                        var pack = TProtoExtDevCtrlDataSpecialPackInfo.CreateBuilder();
                        pack.FunType = (uint)msg.FunType;
                        pack.RegAddr = uint.Parse(msg.RegAddr);
                        pack.RegBitAddr = uint.Parse(msg.RegBitAddr);
                        foreach (string data in msg.ListData)
                            pack.DataBufList.Add(uint.Parse(data));
                        foreach (AdapterWriteElement e in msg.ListExtraAction)
                            pack.GroupList.Add((uint)e.GloIndex);
                        var used = TProtoAdapterCtrlCutomBtsInfo.CreateBuilder();
                        if (msg.Name != null)
                            used.Name = msg.Name;
                        pack.BtsUsed = used.Build();
                        level.SpecialPackList.Add(pack.Build());
                    }
                }
                b.LevelInfoList.Add(level.Build());
            }
            return b.Build();
        }

        private static TProtoExtDevCtrlBlock EncodeProAdapterFunParam(AdapterCtrlWriteFunParam param, string strStep)
        {
            var b = TProtoExtDevCtrlBlock.CreateBuilder();
            if (param == null)
                return b.Build();
            foreach (AdapterCtrlFunItem item in param.ListCtrlFunItem)
            {
                var block = TProtoExtDevCtrlBlockItem.CreateBuilder();
                var used = TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder();
                if (item.WriteFun != null)
                    used.WriteFunIndex = (uint)item.WriteFun.Index;
                if (item.ListSetValue != null)
                {
                    // Each set value adds one entry even when it is empty, with SetValue left
                    // unset. The number and order of entries therefore match ListSetValue.
                    foreach (string v in item.ListSetValue)
                    {
                        var one = TProtoCtrlBtsInfoItem.CreateBuilder();
                        if (!string.IsNullOrEmpty(v))
                            one.SetValue = v;
                        used.ValueItemList.Add(one.Build());
                    }
                }
                block.BtsUsed = used.Build();
                if (item.ListResultData != null)
                {
                    foreach (List<byte> data in item.ListResultData)
                    {
                        var pack = TProtoExtDevCtrlBlockItemPack.CreateBuilder();
                        // Every result buffer is sent as a custom-protocol request, whatever
                        // protocol the item uses.
                        pack.ProtoType = (uint)AdapterEnum.ProtocolTypes.Custom;
                        pack.CustomBlock = TProtoExtDevCtrlBlockItemCustom.CreateBuilder().SetRequestBuf(ByteString.CopyFrom(data.ToArray())).Build();
                        block.AllPacksList.Add(pack.Build());
                    }
                }
                b.BlockItemList.Add(block.Build());
            }
            // Logs the block count with the step label passed in by the caller.
            LogFile.LogDebug(string.Format("{0}外设设置参数:{1}项", strStep, b.BlockItemList.Count));
            return b.Build();
        }
        #endregion

        #region 条件
        /// <summary>
        /// 跳转条件：每个 ConditionStep 一个 TProtoStepCondition
        /// </summary>
        private static void EncodeCnd(TStepInfo.Builder stepMsg, StepItem stepItem)
        {
            if (stepItem.Limit == null || stepItem.Limit.ListCondition == null)
                return;
            // One message is built per condition, in list order, and DecodeCndInStep rebuilds them
            // in that same order.
            foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
            {
                var b = TProtoStepCondition.CreateBuilder();
                b.CmpType = (uint)cnd.CompareType;
                b.Func = (uint)cnd.ConditionType;
                b.JumpStepNo = (uint)cnd.JumpLine;
                // The compared value is copied directly, with no unit conversion.
                b.CmpDataF = cnd.Value;
                b.AuxID = (uint)cnd.AuxID;
                if (Has(cnd.Expression))
                    b.ExpCode = cnd.Expression;
                if (Has(cnd.ExpressionName))
                    b.ExpCodeName = cnd.ExpressionName;
                if (cnd.Environment != null)
                    b.Environment = EncodeEnvironment(cnd.Environment);
                stepMsg.StepConditionList.Add(b.Build());
            }
        }

        private static void DecodeCndInStep(TStepInfo stepMsg, StepItem stepItem)
        {
            foreach (TProtoStepCondition pro in stepMsg.StepConditionList)
            {
                var cnd = new ConditionStep();
                cnd.CompareType = (CompareBase.compareType)pro.CmpType;
                cnd.ConditionType = (ConditionStep.type)pro.Func;
                // The numeric jump target is cast back to the jump enum, undoing the cast in
                // EncodeCnd.
                cnd.JumpLine = (ConditionStep.jumpType)pro.JumpStepNo;
                cnd.Value = pro.CmpDataF;
                cnd.AuxID = (int)pro.AuxID;
                if (pro.HasExpCode)
                    cnd.Expression = pro.ExpCode;
                if (pro.HasExpCodeName)
                    cnd.ExpressionName = pro.ExpCodeName;
                if (pro.HasEnvironment)
                    cnd.Environment = DecodeEnvironment(pro.Environment);
                // Conditions are appended, not replaced, so decoding into a step that already has
                // conditions adds to them. stepItem.Limit and its list must already exist.
                stepItem.Limit.ListCondition.Add(cnd);
            }
        }
        #endregion

        #region 设置参数的组成部分(EncodeStepLimit 调用)
        private static void EncodeExpLimit(ConditionStep limit, TProtoStepSet.Builder builder)
        {
            var b = TProtoExpressionLimit.CreateBuilder();
            if (Has(limit.Expression))
                b.ExpCode = limit.Expression;
            if (Has(limit.ExpressionName))
                b.ExpCodeName = limit.ExpressionName;
            // The target field depends on the limit type: current and power have their own fields,
            // and every other type goes to the voltage field.
            if (limit.LimitExpressionType == ConditionStep.LimitConditionType.LIMITCURR)
                builder.CurExpCdtCode = b.Build();
            else if (limit.LimitExpressionType == ConditionStep.LimitConditionType.LIMITPOW)
                builder.PowExpCdtCode = b.Build();
            else
                builder.VolExpCdtCode = b.Build();
        }

        private static TProtoEnvironment EncodeEnvironment(EnvironmentParam env)
        {
            var b = TProtoEnvironment.CreateBuilder();
            if (env == null)
                return b.Build();
            if (Has(env.Temp))
                b.Temp = Fv(env.Temp, Unit.UnitIndex.Temp_0);
            if (Has(env.Flow))
                b.Flow = Fv(env.Flow, Unit.UnitIndex.FlowRate);
            if (Has(env.Press))
                b.Press = Fv(env.Press, Unit.UnitIndex.Pressure);
            if (Has(env.AirPress))
                b.AirPressure = Fv(env.AirPress, Unit.UnitIndex.ReservedForCtrlType);
            if (Has(env.Bar))
                b.Bar = Fv(env.Bar, Unit.UnitIndex.DECBAR);
            return b.Build();
        }

        /// <summary>
        /// 跟随参数，与 DecodeFollowParamItem 相对
        /// </summary>
        private static void EncodeFollowParamItem(TProtoFollowParam.Builder groupMsg, FollowStep.FollowStepItem item, FollowStep.FollowType t)
        {
            if (item == null)
                return;
            var b = TProtoFollowParamItem.CreateBuilder();
            b.DBCGlobalID = item.SigGlobal;
            // Output limits, cutoff and deviation are sent without unit conversion.
            if (Has(item.OutputMax))
                b.MaxValue = FvRaw(item.OutputMax);
            if (Has(item.OutputMin))
                b.MinValue = FvRaw(item.OutputMin);
            if (Has(item.Cutoff))
                b.CutoffValue = FvRaw(item.Cutoff);
            if (Has(item.CutoffDeviation))
                b.DiffValue = FvRaw(item.CutoffDeviation);
            // The message unit is one higher than item.UnitIndex, so index 0 is sent as 1.
            b.MsgUnit = (uint)(item.UnitIndex + 1);
            if (item.SigName != null)
                b.SignalName = item.SigName;
            if (item.SigUnit != null)
                b.SignalUnit = item.SigUnit;
            if (Has(item.InitialValue))
            {
                // The initial value is converted with the unit that matches the follow type:
                // current, power, or voltage for any other type. The same choice picks the target
                // field below.
                Unit.UnitIndex u = t == FollowStep.FollowType.CURR_FOLLOW ? Unit.UnitIndex.Cur
                    : t == FollowStep.FollowType.POWER_FOLLOW ? Unit.UnitIndex.Pow : Unit.UnitIndex.Volt;
                b.InitialValue = Fv(item.InitialValue, u);
            }
            if (t == FollowStep.FollowType.CURR_FOLLOW)
                groupMsg.CurrFollow = b.Build();
            else if (t == FollowStep.FollowType.POWER_FOLLOW)
                groupMsg.PowerFollow = b.Build();
            else
                groupMsg.VoltFollow = b.Build();
        }

        private static void EncodeBmsCommTime(StepItem stepItem, TProtoStepSet.Builder builder)
        {
            // stepItem.Limit must be non-null; this step is skipped only when BmsCommTime is
            // missing.
            if (stepItem.Limit.BmsCommTime == null)
                return;
            foreach (BusCommTime bus in stepItem.Limit.BmsCommTime.ListBusCommTime)
            {
                var b = TProtoBMSCommTime.CreateBuilder();
                b.BusesIndex = (uint)bus.BusIndex;
                b.SingleTimeOut = (uint)bus.SingleTimeOut;
                b.TimeOutNum = (uint)bus.Num;
                uint nReread;
                // The RS485 re-read count is sent only when the text parses as an unsigned
                // integer. "3" gives 3, while blank text or "-1" leaves the field unset.
                if (uint.TryParse(bus.Rs485RereadNum, out nReread))
                    b.Rs485ReadNum = nReread;
                builder.BusCommTimeList.Add(b.Build());
            }
        }

        private static void EncodeSignalLimit(StepItem stepItem, TProtoStepSet.Builder builder)
        {
            if (stepItem.Limit.SignalLimit == null)
                return;
            foreach (ChgDchgSigLimit sig in stepItem.Limit.SignalLimit.ListSigLimit)
            {
                var b = TProtoBmsChgDchgSignalLimit.CreateBuilder();
                b.LimitType = (uint)sig.LimitType;
                b.LimitMode = (uint)sig.LimitMode;
                b.DBCGlobalID = sig.SigGlobal;
                // The message unit uses the same +1 offset as the follow parameters.
                b.MsgUnit = (uint)(sig.UnitIndex + 1);
                b.IsAbs = sig.AbsCmp;
                if (sig.SigName != null)
                    b.SignalName = sig.SigName;
                if (sig.SigUnit != null)
                    b.SignalUnit = sig.SigUnit;
                builder.SignalLimitList.Add(b.Build());
            }
        }

        private static void EncodeStepMinDuration(StepItem stepItem, TProtoStepSet.Builder builder)
        {
            if (!Has(stepItem.Limit.StepMinDuration))
                return;
            var b = TProtoStepMinDuration.CreateBuilder();
            // The duration is converted with the Time_0 unit and rounded the same way as U32.
            b.Time = (uint)Math.Round(SystemUnit.ToDisplayValue(stepItem.Limit.StepMinDuration, Unit.UnitIndex.Time_0));
            builder.StepMinDuration = b.Build();
        }

        /// <summary>
        /// 恒流恒压是否分开(IsSplitCCCVC)
        /// </summary>
        private static void EncodeIsSpeedCCCV(StepItem stepItem, TProtoStepSet.Builder builder)
        {
            if (stepItem.Other == null)
                return;
            // The flag is sent as 1 or 0 in an integer wrapper. With no Other settings the field
            // is left unset rather than sent as 0.
            builder.IsSplitCCCVC = UInt32Value.CreateBuilder().SetValue(stepItem.Other.SplitCCCV ? 1u : 0u).Build();
        }
        #endregion
    }
}
