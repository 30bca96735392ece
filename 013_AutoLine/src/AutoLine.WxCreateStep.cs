/*
 * Converts one step setting sent by dispatch into a StepItem. The contract step type is first
 * mapped to a local type, then the setpoints, duration and stop conditions are copied onto the
 * item's Limit as text. A type that cannot be mapped yields a tip and null, so callers must check
 * for null before using the step.
 */
using System;
using Common;
using Leaver = Common.Log.Leaver;
using btsStepSetting = Bramedor.BTS.Service.StepSetting;
using BtsStepType = Bramedor.BTS.Service.StepType;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 把调度下发的一个工步设置转成工步: 工步类型, 电流/电压/功率/电阻, 时间 (秒) 与截止条件;
        /// 工步类型无法对应时提示并返回 null; atlInfo, isReverse 不变 (调用方没有用到它们的结果)
        /// </summary>
        private StepItem CreateStep(FixtureStatus fix, btsStepSetting setting, string sKey, ref StepAtlPrt atlInfo, ref bool isReverse)
        {
            // The contract's step types map to the charge/discharge types of the same name in Common.StepType; values keep the contract's units (mA, mV, mW, mΩ, s) as the pretest step (SetPrestepfileByWX) does
            StepType.type type;
            switch (setting.StepType)
            {
                case BtsStepType.Rest: type = StepType.type.Rest; break;
                case BtsStepType.Pause: type = StepType.type.Pause; break;
                case BtsStepType.Cycle: type = StepType.type.Cycle; break;
                case BtsStepType.End: type = StepType.type.End; break;
                case BtsStepType.Control: type = StepType.type.ctrl; break;
                case BtsStepType.Pulse: type = StepType.type.Pulse; break;
                case BtsStepType.Slope: type = StepType.type.Slope; break;
                case BtsStepType.Sim: type = StepType.type.SIM; break;
                case BtsStepType.ChargeCurrent: type = StepType.type.CCChg; break;
                case BtsStepType.DischargeCurrent: type = StepType.type.CCDChg; break;
                case BtsStepType.ChargeVoltage: type = StepType.type.CVChg; break;
                case BtsStepType.DischargeVoltage: type = StepType.type.CVDChg; break;
                case BtsStepType.ChargeCurrentVoltage: type = StepType.type.CCCVChg; break;
                case BtsStepType.DischargeCurrentVoltage: type = StepType.type.CCCVDChg; break;
                case BtsStepType.ChargePower: type = StepType.type.CPChg; break;
                case BtsStepType.DischargePower: type = StepType.type.CPDChg; break;
                case BtsStepType.ChargeResistance: type = StepType.type.CRChg; break;
                case BtsStepType.DischargeResistance: type = StepType.type.CRDChg; break;
                case BtsStepType.ChargePowerVoltage: type = StepType.type.CPCVChg; break;
                // Any contract step type without its own case above lands here: the tip names the
                // step number and the type, and no StepItem is made.
                default:
                    SendTip(fix.FixtureID, Leaver.Err, string.Format("工步{0} 类型{1} 不支持", setting.StepNo, setting.StepType));
                    return null;
            }
            // The item is built only after the switch has chosen a type, so every returned item
            // has a mapped type.
            StepItem item = new StepItem(type);
            item.StepID = setting.StepNo;
            // Each limit is stored as a string; when a setting value is null, Convert.ToString
            // yields an empty string rather than throwing.
            item.Limit.limitCurr = Convert.ToString(setting.Current);
            item.Limit.limitVolt = Convert.ToString(setting.Voltage);
            item.Limit.limitPow = Convert.ToString(setting.Power);
            item.Limit.limitIr = Convert.ToString(setting.Resistance);
            // Duration is used when it is present, and MaxDuration only when Duration is null.
            // With Duration null and MaxDuration 3600 the result is "3600"; with Duration 60 it is
            // "60" whatever MaxDuration holds.
            item.Limit.limitTime = Convert.ToString(setting.Duration ?? setting.MaxDuration);
            // StopCurrent and StopVoltage become the cutoff current and cutoff voltage of the
            // step.
            item.Limit.cutoffCurr = Convert.ToString(setting.StopCurrent);
            item.Limit.cutoffVolt = Convert.ToString(setting.StopVoltage);
            // The stop capacity has no cutoff field of its own here, so it is written to limitCap.
            item.Limit.limitCap = Convert.ToString(setting.StopCapacity);
            return item;
        }
    }
}
