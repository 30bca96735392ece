/*
 * Copies the values carried by SELNEVEX step messages for cutoff, record and protect settings into
 * a Common.StepItem and its Prt sub-item. Every field is written only when its Has flag is set or
 * its list is long enough, so any absent value leaves whatever the target already held. Most
 * values go through Common.SystemUnit.ToBaseValueStr or ToBaseValue together with a unit index (A,
 * V, S, Ah, Wh, Temperature, Pressure). DecodeRecordInStep hands the shared record fields to
 * DecodeRecord and each segment to DecodeStepDetalRecord. DecodePrtInStep runs step-level protect
 * decoders first and ends with DecodePrt, which fills stepItem.Prt.
 */
using System.Linq;

namespace Proto
{
    public partial class ProtoStep
    {
        //retrun unit include V/A/S/Ah/Wh/C
        private static void DecodeCutoffInStep(SELNEVEX.TProtoStepCutoff pro, Common.StepItem stepItem)
        {
            // Cutoff and limit values land in stepItem.Limit as strings; current, voltage, time,
            // capacity and energy each pass through ToBaseValueStr with their own unit index.
            if (pro.HasCurrent)
                stepItem.Limit.cutoffCurr = Common.SystemUnit.ToBaseValueStr(pro.Current.Value.ToString(), Common.Unit.UnitIndex.A);
            // The C-rate has no unit index, so its text is stored exactly as received, with no
            // conversion.
            if (pro.HasCutoffCRate)
                stepItem.Limit.cutoffRate = pro.CutoffCRate.Value.ToString();
            if (pro.HasVoltage)
                stepItem.Limit.cutoffVolt = Common.SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Common.Unit.UnitIndex.V);
            if (pro.HasTime)
                stepItem.Limit.limitTime = Common.SystemUnit.ToBaseValueStr(pro.Time.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasCapacity)
                stepItem.Limit.limitCap = Common.SystemUnit.ToBaseValueStr(pro.Capacity.Value.ToString(), Common.Unit.UnitIndex.Ah);
            if (pro.HasEnergy)
                stepItem.Limit.limitEng = Common.SystemUnit.ToBaseValueStr(pro.Energy.Value.ToString(), Common.Unit.UnitIndex.Wh);
            if (pro.HasDetalVol)
                stepItem.Limit.cutoffDV = Common.SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Common.Unit.UnitIndex.V);

            // The pulse lower voltage is kept only for Pulse steps whose pulseValue object already
            // exists; otherwise the value is dropped and no pulseValue is created here.
            if (pro.HasPulseVolLower && stepItem.StepTypee == Common.StepType.type.Pulse && stepItem.Limit.pulseValue != null)
            {
                stepItem.Limit.pulseValue.VoltL = Common.SystemUnit.ToBaseValueStr(pro.PulseVolLower.Value.ToString(), Common.Unit.UnitIndex.V);
            }
            // Only the presence of VolBefStart matters: the flag is stored as the string "1" and
            // the carried value is ignored.
            if (pro.HasVolBefStart)
                stepItem.Atl.Whole.cutoffVoltBeginStep = "1";
            if (pro.HasAuxTempUpper)
                stepItem.Limit.auxLimitTempH = Common.SystemUnit.ToBaseValueStr(pro.AuxTempUpper.Value.ToString(), Common.Unit.UnitIndex.Temperature);
            if (pro.HasAuxTempLower)
                stepItem.Limit.auxLimitTempL = Common.SystemUnit.ToBaseValueStr(pro.AuxTempLower.Value.ToString(), Common.Unit.UnitIndex.Temperature);
            if (pro.HasAuxVolUpper)
                stepItem.Limit.auxLimitVoltH = Common.SystemUnit.ToBaseValueStr(pro.AuxVolUpper.Value.ToString(), Common.Unit.UnitIndex.V);
            if (pro.HasAuxVolLower)
                stepItem.Limit.auxLimitVoltL = Common.SystemUnit.ToBaseValueStr(pro.AuxVolLower.Value.ToString(), Common.Unit.UnitIndex.V);
            // SOC cutoff, like the C-rate, is stored as the raw text of the value.
            if (pro.HasSOCCutOff)
                stepItem.Limit.cutoffSOC = pro.SOCCutOff.Value.ToString();
            if (pro.HasAbsEndTime)
            {
                // A fresh CutoffAbsTimeParam replaces any earlier one. Its fields are narrowed to
                // byte and ushort by unchecked casts, so only values within those ranges come
                // through unchanged.
                stepItem.Limit.CutoffAbsTime = new Common.CutoffAbsTimeParam();
                stepItem.Limit.CutoffAbsTime.Hour = (byte)pro.AbsEndTime.Hour;
                stepItem.Limit.CutoffAbsTime.Min = (byte)pro.AbsEndTime.Minutes;
                stepItem.Limit.CutoffAbsTime.Sec = (byte)pro.AbsEndTime.Sec;
                stepItem.Limit.CutoffAbsTime.DTime = (ushort)pro.AbsEndTime.DTime;
            }

            if (pro.HasDVdt)
            {
                // Unlike the string fields above, dV and dT are stored as numbers from
                // ToBaseValue, and dT is then cast to uint.
                stepItem.Limit.dVdtValue = new Common.dVdtParam();
                stepItem.Limit.dVdtValue.dV = Common.SystemUnit.ToBaseValue(pro.DVdt.TheDV, Common.Unit.UnitIndex.V);
                stepItem.Limit.dVdtValue.dT = (uint)Common.SystemUnit.ToBaseValue(pro.DVdt.Timedt, Common.Unit.UnitIndex.S);
            }

            // This copy must stay after the assignments above, because it reads the limitTime,
            // cutoffVolt and cutoffCurr just decoded. If a value was absent from the message, the
            // copy carries whatever that Limit field held before.
            if (stepItem.StepTypee == Common.StepType.type.Follow && stepItem.Limit.followValue != null)
            {
                stepItem.Limit.followValue.LimitTime = stepItem.Limit.limitTime;
                stepItem.Limit.followValue.LimitVolt = stepItem.Limit.cutoffVolt;
                stepItem.Limit.followValue.LimitCurr = stepItem.Limit.cutoffCurr;
            }
        }
        /// <summary>
        /// Decodes record settings in two layers: the shared record fields go into stepItem.Prt
        /// through DecodeRecord, and the when-stop/protect/pause/finish times and intervals go into
        /// Atl.Whole.
        /// </summary>
        private static void DecodeRecordInStep(SELNEVEX.TProtoStepRecord pro, Common.StepItem stepItem)
        {
            // This runs before the step-level fields, but the two write to separate objects, so
            // their order does not matter for the result.
            DecodeRecord(pro, stepItem.Prt);
            if (pro.HasStopTime)
                stepItem.Atl.Whole.recordWhenStop = Common.SystemUnit.ToBaseValueStr(pro.StopTime.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasProtectTime)
                stepItem.Atl.Whole.recordWhenPrt = Common.SystemUnit.ToBaseValueStr(pro.ProtectTime.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasPauseTime)
                stepItem.Atl.Whole.recordWhenPause = Common.SystemUnit.ToBaseValueStr(pro.PauseTime.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasFinishTime)
                stepItem.Atl.Whole.recordWhenFinish = Common.SystemUnit.ToBaseValueStr(pro.FinishTime.Value.ToString(), Common.Unit.UnitIndex.S);

            if (pro.HasStopInterval)
                stepItem.Atl.Whole.RecordIntervalWhenStop = Common.SystemUnit.ToBaseValueStr(pro.StopInterval.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasProtectInterval)
                stepItem.Atl.Whole.RecordIntervalWhenPrt = Common.SystemUnit.ToBaseValueStr(pro.ProtectInterval.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasPauseInterval)
                stepItem.Atl.Whole.RecordIntervalWhenPause = Common.SystemUnit.ToBaseValueStr(pro.PauseInterval.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasFinishInterval)
                stepItem.Atl.Whole.RecordIntervalWhenFinish = Common.SystemUnit.ToBaseValueStr(pro.FinishInterval.Value.ToString(), Common.Unit.UnitIndex.S);

            // Only the first three segments are mapped, to record1, record2 and record3; any extra
            // segments are ignored. With fewer segments, the record slots past the list keep their
            // earlier values.
            for (int i = 0; i < pro.SegList.Count(); i++)
            {
                if (i == 0)
                {
                    stepItem.Limit.record1 = DecodeStepDetalRecord(pro.SegList[i]);//record1分段条件
                }
                if (i == 1)
                {
                    stepItem.Limit.record2 = DecodeStepDetalRecord(pro.SegList[i]);//record2分段条件
                }
                if (i == 2)
                {
                    stepItem.Limit.record3 = DecodeStepDetalRecord(pro.SegList[i]);//record3分段条件
                }
            }

        }
        /// <summary>
        /// Fills the record thresholds on a StepPrtItem: the time interval, current and voltage
        /// deltas, up to three plateau voltages and the auxiliary voltage and temperature.
        /// </summary>
        private static void DecodeRecord(SELNEVEX.TProtoStepRecord pro, Common.StepPrtItem Prt)
        {
            if (pro.HasInterval)
                Prt.recordTime = Common.SystemUnit.ToBaseValueStr(pro.Interval.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasDetalCur)
                Prt.recordCurr = Common.SystemUnit.ToBaseValueStr(pro.DetalCur.Value.ToString(), Common.Unit.UnitIndex.A);
            if (pro.HasDetalVol)
                Prt.recordVolt = Common.SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Common.Unit.UnitIndex.V);
            // Plateau voltages are taken by position, so a list of two sets platVolt1 and
            // platVolt2 and leaves platVolt3 untouched.
            if (pro.PlatVolList.Count > 0)
                Prt.platVolt1 = Common.SystemUnit.ToBaseValueStr(pro.PlatVolList[0].ToString(), Common.Unit.UnitIndex.V);
            if (pro.PlatVolList.Count > 1)
                Prt.platVolt2 = Common.SystemUnit.ToBaseValueStr(pro.PlatVolList[1].ToString(), Common.Unit.UnitIndex.V);
            if (pro.PlatVolList.Count > 2)
                Prt.platVolt3 = Common.SystemUnit.ToBaseValueStr(pro.PlatVolList[2].ToString(), Common.Unit.UnitIndex.V);

            if (pro.HasAuxVol)
                Prt.auxRecordVolt = Common.SystemUnit.ToBaseValueStr(pro.AuxVol.Value.ToString(), Common.Unit.UnitIndex.V);
            if (pro.HasAuxTemp)
                Prt.auxRecordTemp = Common.SystemUnit.ToBaseValueStr(pro.AuxTemp.Value.ToString(), Common.Unit.UnitIndex.Temperature);
        }
        /// <summary>
        /// Builds one segment record. Its range type is chosen by priority: time first, then
        /// voltage, then current. A segment that has both TimeUpper and VolUpper becomes type_DT,
        /// and its voltage bounds are never read. With no bounds at all, RecordType keeps the
        /// default of a new RecordStep.
        /// </summary>
        private static Common.RecordStep DecodeStepDetalRecord(SELNEVEX.TProtoSegRecord pro)
        {
            Common.RecordStep item = new Common.RecordStep();
            #region 分段单位统一
            if (pro.HasTimeUpper || pro.HasTimeLower)
            {//有时间条件时单位一律V/A/H/S/C/℃等
                // Either bound alone is enough to pick the type; the bound that is absent leaves
                // Upper or Low unset.
                item.RecordType = Common.RecordStep.type.type_DT;
                if (pro.HasTimeUpper)
                    item.Upper = Common.SystemUnit.ToBaseValueStr(pro.TimeUpper.Value.ToString(), Common.Unit.UnitIndex.S);
                if (pro.HasTimeLower)
                    item.Low = Common.SystemUnit.ToBaseValueStr(pro.TimeLower.Value.ToString(), Common.Unit.UnitIndex.S);
            }
            else if (pro.HasVolUpper || pro.HasVolLower)
            {
                item.RecordType = Common.RecordStep.type.type_DU;
                if (pro.HasVolUpper)
                    item.Upper = Common.SystemUnit.ToBaseValueStr(pro.VolUpper.Value.ToString(), Common.Unit.UnitIndex.V);
                if (pro.HasVolLower)
                    item.Low = Common.SystemUnit.ToBaseValueStr(pro.VolLower.Value.ToString(), Common.Unit.UnitIndex.V);
            }
            else if (pro.HasCurUpper || pro.HasCurLower)
            {
                item.RecordType = Common.RecordStep.type.type_DI;
                if (pro.HasCurUpper)
                    item.Upper = Common.SystemUnit.ToBaseValueStr(pro.CurUpper.Value.ToString(), Common.Unit.UnitIndex.A);
                if (pro.HasCurLower)
                    item.Low = Common.SystemUnit.ToBaseValueStr(pro.CurLower.Value.ToString(), Common.Unit.UnitIndex.A);
            }
            #endregion

            // The interval and the delta values are read regardless of which range type was
            // chosen. Each creates its own RecordStepItem holding a numeric value from ToBaseValue
            // rather than a string.
            if (pro.HasInterval)
            {
                item.TimeRecord = new Common.RecordStepItem();
                item.TimeRecord.Value = Common.SystemUnit.ToBaseValue(pro.Interval.Value.ToString(), Common.Unit.UnitIndex.S);
            }
            if (pro.HasDetalVol)
            {
                item.VoltRecord = new Common.RecordStepItem();
                item.VoltRecord.Value = Common.SystemUnit.ToBaseValue(pro.DetalVol.Value.ToString(), Common.Unit.UnitIndex.V);
            }
            if (pro.HasDetalCur)
            {
                item.CurrRecord = new Common.RecordStepItem();
                item.CurrRecord.Value = Common.SystemUnit.ToBaseValue(pro.DetalCur.Value.ToString(), Common.Unit.UnitIndex.A);
            }
            return item;
        }
        /// <summary>
        /// Runs the step-level protect decoders on stepItem, which resolve to overloads taking a
        /// StepItem, and then DecodePrt for stepItem.Prt. nStandardCap is passed only to
        /// DecodeCapPrtAtl.
        /// </summary>
        private static void DecodePrtInStep(SELNEVEX.TProtoStepProtect pro, Common.StepItem stepItem, int nStandardCap)
        {
            // This call takes stepItem, so it binds to a different DecodeAtlPrt overload from the
            // StepPrtItem one defined below and used in DecodePrt.
            DecodeAtlPrt(stepItem, pro);
            DecodeCapPrtAtl(stepItem, pro, nStandardCap);
            DecodeAuxPrtAtl(stepItem, pro);
            DecodeLeadTempPrt(stepItem, pro);
            DecodeAirPressPrt(stepItem, pro);

            DecodePrtBefStart(stepItem, pro);
            DecodeSecondPrt(stepItem, pro);
            DecodeFreeVoltPrt(stepItem, pro);
            DecodeN2Group(stepItem, pro);
            DecodePPMGroup(stepItem, pro);
            // Presence sets UsingTempRange to true; when the flag is absent the field is left as
            // it was, not cleared.
            if (pro.HasUseBedTempRange)
                stepItem.Atl.Whole.UsingTempRange = true;

            DecodeCCDC(stepItem, pro);
            DecodeFireTempPrt(stepItem, pro);
            DecodeCVCurRiseRate(stepItem, pro);
            DecodeCurAbnormalProtect(stepItem, pro);
            DecodeStepPrtErrTimeInterval(stepItem, pro);
            DecodeTailBattery(stepItem, pro);
            //V2.1.16--BMS Communication Abnormal Protection contrl byte
            DecodeBMSCommunicationErr(stepItem, pro);
            //V2.1.16--Adjacent rack voltage drop control byte
            DecodeAdjacentVoltDrop(stepItem, pro);
            //V2.2.4--增加配置字-电芯脉冲
            DecodeVoltOnTime(stepItem, pro);
            //V2.2.5--新增电压突降参数
            DecodeVoltDip(stepItem, pro);
            DecodeCurrJump(stepItem, pro);
            // Runs last, so the Prt-level fields are filled after every step-level decoder has
            // finished.
            DecodePrt(pro, stepItem.Prt);
        }
        /// <summary>
        /// Fills the protection part of a StepPrtItem by running each group decoder in turn on the
        /// same message.
        /// </summary>
        private static void DecodePrt(SELNEVEX.TProtoStepProtect pro, Common.StepPrtItem prt)
        {
            DecodeMainPrt(prt, pro);
            DecodeTempBox(prt, pro);
            DecodeAtlPrt(prt, pro);
            DecodeCapPrt(prt, pro);
            DecodeDelayPrt(prt, pro);
            DecodeAuxPrt(prt, pro);
            DecodeOtherVolt(prt, pro);
            DecodeLoopResi(prt, pro);
            DecodeTempResumAuto(prt, pro);
            DecodeDtdt(prt, pro);
            DecodeDetalI(prt, pro);
            // Unlike most fields, this converts the numeric value first with ToBaseValue and turns
            // the result into text afterwards.
            if (pro.HasVolInspectCond)
                prt.voltInspectCnd = Common.SystemUnit.ToBaseValue(pro.VolInspectCond.Value, Common.Unit.UnitIndex.V).ToString();

            //增加压差采样间隔时间的解析
            DecodeVoltIntervalDiff(prt, pro);
            DecodePopUp(prt, pro);
            DecodeWxCapEnable(prt, pro);
        }

        /// <summary>
        /// Maps the main current and voltage upper and lower limits, plus the delta-voltage value
        /// and its time, into prt fields as converted strings.
        /// </summary>
        private static void DecodeMainPrt(Common.StepPrtItem prt, SELNEVEX.TProtoStepProtect pro)
        {
            if (pro.HasCurUpper)
                prt.prtCurrH = Common.SystemUnit.ToBaseValueStr(pro.CurUpper.Value.ToString(), Common.Unit.UnitIndex.A);
            if (pro.HasCurLower)
                prt.prtCurrL = Common.SystemUnit.ToBaseValueStr(pro.CurLower.Value.ToString(), Common.Unit.UnitIndex.A);
            if (pro.HasVolUpper)
                prt.prtVoltH = Common.SystemUnit.ToBaseValueStr(pro.VolUpper.Value.ToString(), Common.Unit.UnitIndex.V);
            if (pro.HasVolLower)
                prt.prtVoltL = Common.SystemUnit.ToBaseValueStr(pro.VolLower.Value.ToString(), Common.Unit.UnitIndex.V);
            if (pro.HasDetalVolTime)
                prt.prtBfgsTime = Common.SystemUnit.ToBaseValueStr(pro.DetalVolTime.Value.ToString(), Common.Unit.UnitIndex.S);
            if (pro.HasDetalVol)
                prt.prtBfgsVolt = Common.SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Common.Unit.UnitIndex.V);
        }
        /// <summary>
        /// Maps the upper and lower limits for WX temperature and pressure onto the TempBox fields,
        /// using the Temperature and Pressure unit indexes.
        /// </summary>
        private static void DecodeTempBox(Common.StepPrtItem prt, SELNEVEX.TProtoStepProtect pro)
        {
            if (pro.HasWXTempUpper)
                prt.TempBoxTempH = Common.SystemUnit.ToBaseValueStr(pro.WXTempUpper.Value.ToString(), Common.Unit.UnitIndex.Temperature);
            if (pro.HasWXTempLower)
                prt.TempBoxTempL = Common.SystemUnit.ToBaseValueStr(pro.WXTempLower.Value.ToString(), Common.Unit.UnitIndex.Temperature);
            if (pro.HasPressUpper)
                prt.TempBoxPressH = Common.SystemUnit.ToBaseValueStr(pro.PressUpper.Value.ToString(), Common.Unit.UnitIndex.Pressure);
            if (pro.HasPressLower)
                prt.TempBoxPressL = Common.SystemUnit.ToBaseValueStr(pro.PressLower.Value.ToString(), Common.Unit.UnitIndex.Pressure);
        }
        /// <summary>
        /// Maps the voltage jump, voltage inspect and CCDC port voltage difference, each as a
        /// string converted with the V unit index.
        /// </summary>
        private static void DecodeAtlPrt(Common.StepPrtItem prt, SELNEVEX.TProtoStepProtect pro)
        {
            if (pro.HasVolJumpValue)
                prt.voltJumpValue = Common.SystemUnit.ToBaseValueStr(pro.VolJumpValue.Value.ToString(), Common.Unit.UnitIndex.V);
            if (pro.HasVolInspect)
                prt.voltInspect = Common.SystemUnit.ToBaseValueStr(pro.VolInspect.Value.ToString(), Common.Unit.UnitIndex.V);
            if (pro.HasCCDCPortDiffVolt)
                prt.CCDCPortDiffVolt = Common.SystemUnit.ToBaseValueStr(pro.CCDCPortDiffVolt.Value.ToString(), Common.Unit.UnitIndex.V);
        }
    }
}
