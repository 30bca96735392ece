/*
 * Maps each curve axis to a localized display name and to a unit category. Text returns resource
 * strings for the listed axes and the enum name for all others. UnitType groups axes that share a
 * unit, such as both time axes, and returns None for every axis it doesn't list.
 */
namespace Common.Nda.Curve
{
    /// <summary>曲线数据轴的显示名称与单位类型</summary>
    public static partial class Curve
    {
        /// <summary>数据轴的显示名称(本地化); 编号段与其它无名称的轴显示枚举名</summary>
        public static string Text(AxisType t)
        {
            switch (t)
            {
                case AxisType.Time: return Resource.Resource.time;
                case AxisType.TotalTime: return Resource.Resource.totalTime;
                case AxisType.Volt: return Resource.Resource.volt;
                case AxisType.Curr: return Resource.Resource.curr;
                case AxisType.Cap: return Resource.Resource.cap;
                case AxisType.Eng: return Resource.Resource.eng;
                case AxisType.Pow: return Resource.Resource.pow;
                case AxisType.CycleID: return Resource.Resource.cycleID;
                case AxisType.StepID: return Resource.Resource.stepID;
                case AxisType.Index: return Resource.Resource.index;
                // Step temperature shares the plain temperature label.
                case AxisType.Step_Temp: return Resource.Resource.temp;
                case AxisType.AuxV: return Resource.Resource.auxVolt;
                case AxisType.AuxT: return Resource.Resource.auxTemp;
                case AxisType.auxData: return Resource.Resource.auxChl;
                // Unlisted axes show their enum identifier, so renaming an enum member changes
                // what the user sees.
                default: return t.ToString();
            }
        }

        /// <summary>
        /// 数据轴的单位类型; 编号段(DBC/SMBUS/变量/适配器)的单位是信号自带的文本, 这里为 None.
        /// rateType 是工步的倍率方式, 本枚举中的轴都不随它变化.
        /// </summary>
        public static Unit.type UnitType(AxisType t, Step.RateType rateType)
        {
            // rateType is not read; the result depends only on the axis.
            switch (t)
            {
                case AxisType.Time:
                case AxisType.TotalTime:
                    return Unit.type.Time;
                case AxisType.Volt:
                // Auxiliary voltage uses the same voltage unit as the main channel, as auxiliary
                // temperature does for temperature below.
                case AxisType.AuxV:
                    return Unit.type.Voltage;
                case AxisType.Curr:
                    return Unit.type.Current;
                case AxisType.Cap:
                    return Unit.type.Capacity;
                case AxisType.Eng:
                    return Unit.type.Energy;
                case AxisType.Pow:
                    return Unit.type.Power;
                case AxisType.Step_Temp:
                case AxisType.AuxT:
                    return Unit.type.Temp;
                // Cycle, step and index counters, and every other unlisted axis, have no unit.
                default:
                    return Unit.type.None;
            }
        }
    }
}
