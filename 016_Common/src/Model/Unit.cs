/*
 * Resolves measurement quantities and units from static data. Kind folds the many synonymous type
 * values into ten canonical quantities or None, and Text, FromRadio and GetPlusDefaultIndex work
 * on that result. The _dicUnit table gives each listed UnitIndex a quantity, a factor to that
 * quantity's base unit and a display symbol, and GetUnit, GetUnitType, GetScale and GetIndex read
 * it. GetRadio places a unit at a selector position from its quantity and scale, and FromRadio
 * maps a position back to one unit. GetCurrRange and GetCurrScale convert raw current-range values
 * and choose a divisor for raw current readings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    [Serializable]
    public class Unit
    {
        /// <summary>物理量的同义名 → 规范物理量</summary>
        internal static type Kind(type t)
        {
            // Every canonical value appears in its own case group, so Kind is idempotent:
            // Kind(Kind(t)) equals Kind(t), and Text and FromRadio accept either a synonym or an
            // already canonical value. A value may appear in only one case label, or the switch
            // does not compile.
            switch (t)
            {
                // Rate-style names fold into their quantity too: BTS_UNIT_MV and VOLT_RATE both
                // give Voltage, so the result does not tell a value from its rate.
                case type.Voltage: case type.U: case type.VOLTAGE: case type.Unit_Volt: case type.BTS_UNIT_MV: case type.VOLT: case type.Volt: case type.电压: case type.VOLT_RATE:
                    return type.Voltage;
                case type.Current: case type.I: case type.Unit_Curr: case type.BTS_UNIT_MA: case type.Curr: case type.Amp: case type.电流:
                    return type.Current;
                // PhCapacity and CapacityMultiRate count as Capacity, while the separate CapRate
                // group below keeps C-rate apart from capacity.
                case type.Capacity: case type.PhCapacity: case type.C: case type.capUnit: case type.AH: case type.Ah_c: case type.Cap: case type.CAP3: case type.容量: case type.CapacityMultiRate:
                    return type.Capacity;
                case type.Energy: case type.E: case type.WH: case type.Eng:
                    return type.Energy;
                // ConstantPower and PowerW fold to Power, so Text(type.ConstantPower) gives 功率.
                case type.Power: case type.P: case type.ConstantPower: case type.PowerW:
                    return type.Power;
                case type.Time: case type.T: case type.timeUnit: case type.TimeHus: case type.TIME: case type.OnlyTime: case type.时间:
                    return type.Time;
                // The temperature group spans two case lines, and both lines share the single
                // return below.
                case type.Temp: case type.Unit_Temp: case type.AUX_TEMPRATURE: case type.DEGREE: case type.MaxTempature: case type.temp_T: case type.Temperature:
                case type.TEMP: case type.DegC: case type.eTemp: case type.eAuxDegC: case type.温度: case type.TEMP_RATE:
                    return type.Temp;
                // The enum member MΩ is a quantity alias here, not a unit; it maps to Resistance
                // like DCR and 内阻.
                case type.Resistance: case type.DCR: case type.Resist: case type.MΩ: case type.R: case type.内阻:
                    return type.Resistance;
                // Pa is a quantity alias in this enum and folds into Pressure along with
                // PRESS_RATE.
                case type.Pressure: case type.Pa: case type.Pressure2: case type.PressurekPa: case type.m_kPa: case type.PRESS: case type.Press: case type.压力: case type.PRESS_RATE:
                    return type.Pressure;
                // CapRate keeps its own canonical value; Text shows it as 倍率 and FromRadio always
                // gives UnitIndex.CRate for it.
                case type.CapRate: case type.Rate:
                    return type.CapRate;
            }
            // Reached for ChgDensity, DisChgDensity, OnlyNumber, N, normal, Unknown and None,
            // which have no case; callers then fall back, Text to the enum name and FromRadio to
            // UnitIndex.None.
            return type.None;
        }

        /// <summary>单位符号</summary>
        public static string GetUnit(UnitIndex index)
        {
            Tuple<type, double, string> u;
            // Item3 is the display symbol. Indexes without a table entry, such as UnitIndex.none,
            // give "", and so do hhmmss and Time_Detail, whose stored symbol is empty.
            return _dicUnit.TryGetValue(index, out u) ? u.Item3 : "";
        }

        /// <summary>单位所属的物理量</summary>
        public static type GetUnitType(UnitIndex index)
        {
            Tuple<type, double, string> u;
            // Unlisted indexes give type.None, but so do the listed mass, volume and density
            // units, so None alone does not mean the index is unknown.
            return _dicUnit.TryGetValue(index, out u) ? u.Item1 : type.None;
        }

        /// <summary>1 个该单位等于多少基本单位(时间的基本单位是 ms, 通道的时间也是 ms: 表里时间按秒写, 这里乘 1000)</summary>
        public static double GetScale(UnitIndex index)
        {
            Tuple<type, double, string> u;
            // Time factors are stored in seconds and multiplied by 1000 here, so h gives 3600 ×
            // 1000 = 3600000 ms, Time_ms gives 0.001 × 1000 = 1 and s gives 1000. Other quantities
            // return the stored factor, e.g. mV 0.001 and KR 1000000. Unlisted indexes return 1.0,
            // which a caller cannot tell apart from a base unit.
            return _dicUnit.TryGetValue(index, out u) ? (u.Item1 == type.Time ? u.Item2 * 1000 : u.Item2) : 1.0;
        }

        /// <summary>按单位符号(或枚举名)找单位</summary>
        public static UnitIndex GetIndex(string unit)
        {
            // Null or empty input stops here; this also keeps "" from matching hhmmss or
            // Time_Detail, whose stored symbol is empty.
            if (string.IsNullOrEmpty(unit)) return UnitIndex.None;
            // First pass is exact and case-sensitive. Many indexes share one symbol (MA, mA,
            // Current_mA and others all show "mA"), so the result is whichever matching entry the
            // dictionary enumerates first, not a particular alias.
            foreach (var item in _dicUnit)
                if (item.Value.Item3 == unit) return item.Key;
            // Second pass ignores case, so "MAH" or "kwh" still resolve to an index whose symbol
            // is "mAh" or "kWh"; it runs only after the exact pass so an exact match is always
            // preferred.
            foreach (var item in _dicUnit)
                if (string.Equals(item.Value.Item3, unit, StringComparison.OrdinalIgnoreCase)) return item.Key;
            UnitIndex index;
            // Last, the text is parsed as an enum member name, so "hhmmss", which has no symbol,
            // gives UnitIndex.hhmmss. Enum.TryParse here is case-sensitive and also accepts
            // numeric strings, so "3" yields the member with value 3 and an out-of-range number
            // yields an undefined UnitIndex value; anything else gives None.
            return Enum.TryParse(unit, out index) ? index : UnitIndex.None;
        }

        /// <summary>物理量名称</summary>
        public static string Text(type t)
        {
            // Canonicalizes first, so any synonym reads as its quantity: Text(type.BTS_UNIT_MA)
            // gives 电流.
            switch (Kind(t))
            {
                case type.Voltage: return "电压";
                case type.Current: return "电流";
                case type.Capacity: return "容量";
                case type.Energy: return "能量";
                case type.Power: return "功率";
                case type.Time: return "时间";
                case type.Temp: return "温度";
                case type.Resistance: return "内阻";
                case type.Pressure: return "压力";
                case type.CapRate: return "倍率";
            }
            // Quantities Kind does not know fall back to the enum member name, e.g.
            // Text(type.OnlyNumber) gives "OnlyNumber".
            return t.ToString();
        }

        /// <summary>单位在其物理量的单位选择(单选框)中的序号: 0 基本单位, 1 毫/千单位, 时间 0 s, 1 min, 2 h, 3 时:分:秒</summary>
        public static int GetRadio(UnitIndex index)
        {
            // hhmmss must be tested before the scale: its stored time factor is 1.0, so GetScale
            // gives 1000 and it would otherwise land on position 0 like seconds.
            if (index == UnitIndex.hhmmss) return 3;
            double scale = GetScale(index);
            switch (GetUnitType(index))
            {
                // Thresholds are in ms from GetScale: h (3600000), Week (604800000) and DAY
                // (86400000) give 2; Min, Minute and m (60000) give 1; s (1000) and ms (1) give 0.
                case type.Time: return scale >= 3600000 ? 2 : (scale >= 60000 ? 1 : 0);
                // Any factor other than exactly 1.0 counts as position 1, so mV (0.001), kV (1000)
                // and uV (1e-6) all share position 1, while FromRadio maps 1 back only to mV, mA,
                // mAh, kWh or kW.
                case type.Voltage: case type.Current: case type.Capacity: case type.Energy: case type.Power:
                    return scale == 1.0 ? 0 : 1;
            }
            // Temperature, resistance, pressure, C-rate, unitless entries and unlisted indexes all
            // report position 0, which matches FromRadio ignoring the position for those
            // quantities.
            return 0;
        }

        /// <summary>物理量的单位选择序号 → 单位</summary>
        internal static UnitIndex FromRadio(type t, int radio)
        {
            // Kind lets any synonym select the unit, so FromRadio(type.BTS_UNIT_MV, 1) gives mV.
            switch (Kind(t))
            {
                // For these five quantities only position 1 is special; 0, 2, 3 or a negative
                // value all give the base unit.
                case type.Voltage: return radio == 1 ? UnitIndex.mV : UnitIndex.V;
                case type.Current: return radio == 1 ? UnitIndex.mA : UnitIndex.A;
                case type.Capacity: return radio == 1 ? UnitIndex.mAh : UnitIndex.Ah;
                // Position 1 is a kilo unit for energy and power but a milli unit for voltage,
                // current and capacity; the round trip still holds because GetRadio(EngKWh) is 1,
                // its factor 1000 not being 1.0.
                case type.Energy: return radio == 1 ? UnitIndex.EngKWh : UnitIndex.Wh;
                case type.Power: return radio == 1 ? UnitIndex.PowKW : UnitIndex.W;
                // Time tests 3, 2 and 1 in turn and falls back to seconds, so these four results
                // invert GetRadio for hhmmss, h, Minute and s.
                case type.Time: return radio == 3 ? UnitIndex.hhmmss : (radio == 2 ? UnitIndex.h : (radio == 1 ? UnitIndex.Minute : UnitIndex.s));
                // Temperature, resistance, pressure and C-rate have one choice each, whatever the
                // position.
                case type.Temp: return UnitIndex.C;
                case type.Resistance: return UnitIndex.mR;
                case type.Pressure: return UnitIndex.Kpa;
                case type.CapRate: return UnitIndex.CRate;
            }
            // Reached when Kind gives None, e.g. for ChgDensity.
            return UnitIndex.None;
        }

        /// <summary>Plus 设备上报数据的默认单位</summary>
        public static UnitIndex GetPlusDefaultIndex(type t)
        {
            // Position 0 is each quantity's base unit: V, A, Ah, Wh, W, s, C, mR, Kpa or CRate,
            // and UnitIndex.None for quantities Kind does not know.
            return FromRadio(t, 0);
        }

        /// <summary>电流量程的原始值(mA) → 量程(A)</summary>
        public static double GetCurrRange(float range)
        {
            // Divides by 1000.0, so a raw 5000 gives 5.0 and a raw 500 gives 0.5; the float input
            // is widened to a double result.
            return range / 1000.0;
        }

        /// <summary>
        /// 电流原始值的放大倍数: 原始值 / 倍数 = 电流(A)。量程越小分辨率越高: 量程(A) ≥ 10 → 1000, ≥ 1 → 10000, 否则 100000。
        /// 83/84 Plus 设备的电流已是 A。
        /// </summary>
        public static double GetCurrScale(float range, DevType.type devType = 0)
        {
            // When DevType.IsPlus is true for the device type, readings are taken as already in
            // amperes and the divisor is 1; devType defaults to the enum value 0.
            if (DevType.IsPlus(devType)) return 1;
            // The sign of the range is ignored, so -20 and 20 both give 1000.
            double r = Math.Abs(range);
            // Example: range 5 fails this test and the next returns 10000, so a raw 25000 reads as
            // 2.5 A; range 20 returns 1000 here, so the same raw 25000 reads as 25 A.
            if (r >= 10) return 1000;
            if (r >= 1) return 10000;
            // Ranges below 1, including 0 and NaN (every comparison with NaN is false), get the
            // finest divisor.
            return 100000;
        }

        /// <summary>单位的物理量、换算到基本单位的系数、显示符号。基本单位: V, A, Ah, Wh, W, s(GetScale 换成 ms), ℃, mΩ, kPa</summary>
        private static readonly Dictionary<UnitIndex, Tuple<type, double, string>> _dicUnit = new Dictionary<UnitIndex, Tuple<type, double, string>>
        {
            { UnitIndex.mAh, Tuple.Create(type.Capacity, 0.001, "mAh") },
            { UnitIndex.Time_s, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.Time_ms, Tuple.Create(type.Time, 0.001, "ms") },
            { UnitIndex.V, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.MA, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.mA, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.hhmmss, Tuple.Create(type.Time, 1.0, "") },
            { UnitIndex.MAH, Tuple.Create(type.Capacity, 0.001, "mAh") },
            { UnitIndex.Volt, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Week, Tuple.Create(type.Time, 604800.0, "week") },
            { UnitIndex.CauHoar, Tuple.Create(type.Time, 3600.0, "h") },
            { UnitIndex.h, Tuple.Create(type.Time, 3600.0, "h") },
            { UnitIndex.U_TIME, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.UNIT_VOLT, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.UNIT_CURR, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.WH_TEN_THOUSANDTH, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.PowerW_TEN_THOUSANDTH, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.CDEGREE, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.DEGREE_CDEGREE, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Time_S, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.Volt1_V, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Curr1_A, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Pow1_W, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.CapInAH, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.EngInWH, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.Power, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.Voltage, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.mV, Tuple.Create(type.Voltage, 0.001, "mV") },
            { UnitIndex.s, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.TimeUnitIndex, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.PressureUnitIndex, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.Time, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.Min, Tuple.Create(type.Time, 60.0, "min") },
            { UnitIndex.VOLT, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.CURRENT, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.CALI_CHL_CURR, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.CALI_CHL_VOLT, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.AirPressure, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.PaPress, Tuple.Create(type.Pressure, 0.001, "Pa") },
            { UnitIndex.C, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.uiKpa, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.uiDegreeCelsius, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.时间, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.AH, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Volt_V, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Current_mA, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.Cap, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Eng, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.Curr, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Pascal, Tuple.Create(type.Pressure, 0.001, "Pa") },
            { UnitIndex.MilliSecond, Tuple.Create(type.Time, 0.001, "ms") },
            { UnitIndex.S, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.KPA, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.Volt_U18, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Curr_U34, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Cap_U50, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Eng_U66, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.sz_unit_volt, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.sz_unitOfCurrent, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.CALI_UNIT_4, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.CALI_UNIT_19, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Volt18, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.mA35, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.DegreeCelsius113, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.omega100, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.电压, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.电流, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.电阻, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.DegC, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.A, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.U35, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.U18, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.RESISTOR, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.P_R, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.Centivolt, Tuple.Create(type.Voltage, 0.001, "mV") },
            { UnitIndex.Centiampere, Tuple.Create(type.Current, 0.01, "cA") },
            { UnitIndex.Current_A, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Capacity_Ah, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Energy_Wh, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.Temperature, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Resistance_mOhm, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.Crate, Tuple.Create(type.CapRate, 1.0, "C") },
            { UnitIndex.Temp, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.TEMP_CHA, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.VOLT_IN_TEST, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.CURR_IN_TEST, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.PRESSURE_IN_TEST, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.SPRESSURE_IN_TEST, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.CAP_IN_TEST, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.ENG_IN_TEST, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.TIME, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.Unit_C, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Minute, Tuple.Create(type.Time, 60.0, "min") },
            { UnitIndex.Second, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.UI_A, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.UI_V, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.UI_Ah, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.UI_Wh, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.UI_W, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.UI_Temp, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.VV4, Tuple.Create(type.Voltage, 0.001, "mV") },
            { UnitIndex.VV2, Tuple.Create(type.Voltage, 0.001, "mV") },
            { UnitIndex.CTemp, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.AHR, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.WHR, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.RecordVolt, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.RecordCurr, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.RecordCap, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.ColEng, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.TempUnit, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.电压校准, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.容量, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.电能, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.StepAccCap, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.StepAccEng, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.Curr_mA, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.I_mA, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.T_C, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.V_V, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.V_000001V, Tuple.Create(type.Voltage, 1e-6, "uV") },
            { UnitIndex.C_000001mAh, Tuple.Create(type.Capacity, 1e-9, "nAh") },
            { UnitIndex.ENG_0001mWh, Tuple.Create(type.Energy, 1e-6, "uWh") },
            { UnitIndex.eA, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.eV, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.mtimestamp, Tuple.Create(type.Time, 0.001, "ms") },
            { UnitIndex.TimeMS, Tuple.Create(type.Time, 0.001, "ms") },
            { UnitIndex.TimeS, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.TempC, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.VoltUV, Tuple.Create(type.Voltage, 1e-6, "uV") },
            { UnitIndex.CurrNA, Tuple.Create(type.Current, 1e-9, "nA") },
            { UnitIndex.NaAh, Tuple.Create(type.Capacity, 1e-9, "nAh") },
            { UnitIndex.WhUwh, Tuple.Create(type.Energy, 1e-6, "uWh") },
            { UnitIndex.KV, Tuple.Create(type.Voltage, 1000.0, "kV") },
            { UnitIndex.MV, Tuple.Create(type.Voltage, 0.001, "mV") },
            { UnitIndex.SwVolt, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.TempA, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.常用电压单位_毫伏_mV, Tuple.Create(type.Voltage, 0.001, "mV") },
            { UnitIndex.常用容量单位_毫安时_mAh, Tuple.Create(type.Capacity, 0.001, "mAh") },
            { UnitIndex.电能单位_毫瓦时_mWh, Tuple.Create(type.Energy, 0.001, "mWh") },
            { UnitIndex.温度_摄氏度_, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.uTemp, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Vol, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Cur, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Ene, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.kV, Tuple.Create(type.Voltage, 1000.0, "kV") },
            { UnitIndex.mR, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.KA, Tuple.Create(type.Current, 1000.0, "kA") },
            { UnitIndex.μA, Tuple.Create(type.Current, 1e-6, "uA") },
            { UnitIndex.V_1v, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.I_1mA, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.C_1mAh, Tuple.Create(type.Capacity, 0.001, "mAh") },
            { UnitIndex.E_1mWh, Tuple.Create(type.Energy, 0.001, "mWh") },
            { UnitIndex.T_1ms, Tuple.Create(type.Time, 0.001, "ms") },
            { UnitIndex.Pressure, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.VoltHightPre, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Current, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.MilliAmp, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.MilliVolt, Tuple.Create(type.Voltage, 0.001, "mV") },
            { UnitIndex.Celsius, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.DispVoltage2, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.DispPresent2, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.KgfcmSquare, Tuple.Create(type.Pressure, 98.0665, "kgf/cm²") },
            { UnitIndex.Kpa, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.CurrentN, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.VoltN, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.VoltIndex, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.MassAh, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Pow, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.IR, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.Time_0, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.Temp_0, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Ah, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Wh, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.Unit_Cap, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Unit_Curr, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Unit_Volt, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Unit_Pow, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.Unit_Resistance, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.Unit_Time, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.Unit_Temp, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Unit_Vacuum, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.Unit_Pressure, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.Unit_ReserveTime, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.uV, Tuple.Create(type.Voltage, 1e-6, "uV") },
            { UnitIndex.uAh, Tuple.Create(type.Capacity, 1e-6, "uAh") },
            { UnitIndex.uWh, Tuple.Create(type.Energy, 1e-6, "uWh") },
            { UnitIndex.uA, Tuple.Create(type.Current, 1e-6, "uA") },
            { UnitIndex.KPa, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.Volt_Myn, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.Current_uA, Tuple.Create(type.Current, 1e-6, "uA") },
            { UnitIndex.Temp_C, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Pressure_kgfPerCm2, Tuple.Create(type.Pressure, 98.0665, "kgf/cm²") },
            { UnitIndex.Capacity, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.Energy, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.time, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.TEMP, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.PRESS, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.UNIT_PRESSURE, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.UNIT_TEMPRETURE, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.UNIT_CURRENT, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.UNIT_TIME, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.UNIT_CAPACITY, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.UNIT_ENGERGY, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.CurN, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.CapN, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.EngN, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.DAY, Tuple.Create(type.Time, 86400.0, "d") },
            { UnitIndex.TempValue, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.Null_Link, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.TempC2, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.CC, Tuple.Create(type.CapRate, 1.0, "C") },
            { UnitIndex.TimeForTimeOther, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.UnitAmpere, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.UnitAmpereHour, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.UnitVoltage_mc, Tuple.Create(type.Voltage, 1.0, "V") },
            { UnitIndex.真空_kPa, Tuple.Create(type.Pressure, 1.0, "kPa") },
            { UnitIndex.时间_s, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.时间_min, Tuple.Create(type.Time, 60.0, "min") },
            { UnitIndex.时间_ms, Tuple.Create(type.Time, 0.001, "ms") },
            { UnitIndex.u_Volt, Tuple.Create(type.Voltage, 1e-6, "uV") },
            { UnitIndex.u_Second, Tuple.Create(type.Time, 1.0, "s") },
            { UnitIndex.u_CurrRange, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.Time_Detail, Tuple.Create(type.Time, 1.0, "") },
            { UnitIndex.Mah, Tuple.Create(type.Capacity, 0.001, "mAh") },
            { UnitIndex.KAh, Tuple.Create(type.Capacity, 1000.0, "kAh") },
            { UnitIndex.UAh, Tuple.Create(type.Capacity, 1e-6, "uAh") },
            { UnitIndex.UA, Tuple.Create(type.Current, 1e-6, "uA") },
            { UnitIndex.KWh, Tuple.Create(type.Energy, 1000.0, "kWh") },
            { UnitIndex.MWh, Tuple.Create(type.Energy, 0.001, "mWh") },
            { UnitIndex.UWh, Tuple.Create(type.Energy, 1e-6, "uWh") },
            { UnitIndex.KW, Tuple.Create(type.Power, 1000.0, "kW") },
            { UnitIndex.MW, Tuple.Create(type.Power, 0.001, "mW") },
            { UnitIndex.W, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.KR, Tuple.Create(type.Resistance, 1000000.0, "kΩ") },
            { UnitIndex.MR, Tuple.Create(type.Resistance, 1.0, "mΩ") },
            { UnitIndex.R, Tuple.Create(type.Resistance, 1000.0, "Ω") },
            { UnitIndex.CRate, Tuple.Create(type.CapRate, 1.0, "C") },
            { UnitIndex.CurrAmpere, Tuple.Create(type.Current, 1.0, "A") },
            { UnitIndex.CurrmA, Tuple.Create(type.Current, 0.001, "mA") },
            { UnitIndex.AuxTemp, Tuple.Create(type.Temp, 1.0, "℃") },
            { UnitIndex.CapAH, Tuple.Create(type.Capacity, 1.0, "Ah") },
            { UnitIndex.CapmAH, Tuple.Create(type.Capacity, 0.001, "mAh") },
            { UnitIndex.PowW, Tuple.Create(type.Power, 1.0, "W") },
            { UnitIndex.PowKW, Tuple.Create(type.Power, 1000.0, "kW") },
            { UnitIndex.m, Tuple.Create(type.Time, 60.0, "min") },
            { UnitIndex.EngWh, Tuple.Create(type.Energy, 1.0, "Wh") },
            { UnitIndex.EngKWh, Tuple.Create(type.Energy, 1000.0, "kWh") },
            { UnitIndex.I_000001A, Tuple.Create(type.Current, 1e-6, "uA") },
            { UnitIndex.g, Tuple.Create(type.None, 1.0, "g") },
            { UnitIndex.kg, Tuple.Create(type.None, 1.0, "kg") },
            { UnitIndex.KG, Tuple.Create(type.None, 1.0, "kg") },
            { UnitIndex.Kg, Tuple.Create(type.None, 1.0, "kg") },
            { UnitIndex.MG, Tuple.Create(type.None, 1.0, "mg") },
            { UnitIndex.cm3, Tuple.Create(type.None, 1.0, "cm³") },
            { UnitIndex.Cm3, Tuple.Create(type.None, 1.0, "cm³") },
            { UnitIndex.Cm2, Tuple.Create(type.None, 1.0, "cm²") },
            { UnitIndex.L, Tuple.Create(type.None, 1.0, "L") },
            { UnitIndex.M2, Tuple.Create(type.None, 1.0, "m²") },
            { UnitIndex.M3, Tuple.Create(type.None, 1.0, "m³") },
            { UnitIndex.mAh_Per_mg, Tuple.Create(type.None, 1.0, "mAh/mg") },
            { UnitIndex.W_Per_g, Tuple.Create(type.None, 1.0, "W/g") },
            { UnitIndex.mAh_Per_mm3, Tuple.Create(type.None, 1.0, "mAh/mm³") },
            { UnitIndex.W_Per_mm3, Tuple.Create(type.None, 1.0, "W/mm³") },
            { UnitIndex.mAh_g, Tuple.Create(type.None, 1.0, "mAh/g") },
            { UnitIndex.Wg, Tuple.Create(type.None, 1.0, "W/g") },
            { UnitIndex.AH_KG, Tuple.Create(type.None, 1.0, "Ah/kg") },
        };
        /// <summary>
        /// Mixes the ten canonical quantities returned by Kind with their synonyms and a few values
        /// Kind leaves unmapped. Members take implicit values in declaration order from Current =
        /// 0, so inserting one shifts every later value, and each new synonym needs a case in Kind
        /// or it reads as None.
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Canonical; Kind returns Current for it and for I, Curr, Amp, 电流 and the other
            /// current aliases.
            /// </summary>
            Current,
            Capacity,
            Energy,
            PhCapacity,
            /// <summary>
            /// Canonical; Kind returns Voltage for U, VOLT, BTS_UNIT_MV, 电压 and the other voltage
            /// aliases.
            /// </summary>
            Voltage,
            Resistance,
            CapRate,
            Temp,
            Pa,
            Pressure,
            Time,
            T,
            U,
            I,
            P,
            C,
            E,
            DCR,
            ConstantPower,
            /// <summary>
            /// No case in Kind, so Kind gives None and Text prints "ChgDensity".
            /// </summary>
            ChgDensity,
            DisChgDensity,
            timeUnit,
            capUnit,
            Unit_Volt,
            Unit_Curr,
            Unit_Temp,
            BTS_UNIT_MA,
            BTS_UNIT_MV,
            WH,
            Ah_c,
            AH,
            PowerW,
            VOLTAGE,
            AUX_TEMPRATURE,
            DEGREE,
            TimeHus,
            Pressure2,
            Curr,
            /// <summary>
            /// Canonical power value even though it is declared after its alias P; Kind folds P,
            /// ConstantPower and PowerW into it.
            /// </summary>
            Power,
            MaxTempature,
            /// <summary>
            /// No case in Kind, so Kind gives None and FromRadio gives UnitIndex.None.
            /// </summary>
            OnlyNumber,
            OnlyTime,
            Resist,
            MΩ,
            N,
            temp_T,
            Temperature,
            PressurekPa,
            m_kPa,
            TIME,
            VOLT,
            TEMP,
            CAP3,
            DegC,
            PRESS,
            eTemp,
            Volt,
            Amp,
            Cap,
            Eng,
            normal,
            eAuxDegC,
            Press,
            Unknown,
            /// <summary>
            /// Kind's fallback result, and also the quantity stored for the mass, volume and
            /// density units in _dicUnit.
            /// </summary>
            None,
            电压,
            电流,
            容量,
            时间,
            温度,
            内阻,
            压力,
            CapacityMultiRate,
            VOLT_RATE,
            TEMP_RATE,
            PRESS_RATE,
            Rate,
            R,
        }
        /// <summary>
        /// Identifies a unit; many members have a _dicUnit entry, and GetIndex falls back to these
        /// member names, so renaming a member changes which strings resolve. Values are implicit
        /// and sequential from mAh = 0.
        /// </summary>
        public enum UnitIndex
        {
            /// <summary>
            /// Value 0, so an unset UnitIndex field reads as mAh; its table factor is 0.001 Ah.
            /// </summary>
            mAh,
            g,
            mAh_Per_mg,
            kg,
            W_Per_g,
            cm3,
            mAh_Per_mm3,
            L,
            W_Per_mm3,
            Time_s,
            Time_ms,
            /// <summary>
            /// Base voltage unit; FromRadio gives it for voltage at any position except 1.
            /// </summary>
            V,
            MA,
            /// <summary>
            /// FromRadio's current unit for position 1; MA, Current_mA and several other members
            /// share its "mA" symbol and 0.001 factor.
            /// </summary>
            mA,
            /// <summary>
            /// Empty symbol and a 1 s factor; GetRadio reports it as position 3, and only
            /// GetIndex's enum-name pass can find it from text.
            /// </summary>
            hhmmss,
            /// <summary>
            /// Lowercase none has no table entry; failed lookups return the capitalized None
            /// member, not this one.
            /// </summary>
            none,
            mAh_g,
            Wg,
            Cm2,
            Cm3,
            Ciw,
            MAH,
            Volt,
            Week,
            CauHoar,
            U_TIME,
            UNIT_VOLT,
            UNIT_CURR,
            THROUSANDTH,
            MILLION,
            TEN_THOUSANDTH,
            WH_TEN_THOUSANDTH,
            PowerW_TEN_THOUSANDTH,
            CDEGREE,
            DEGREE_CDEGREE,
            Time_S,
            Volt1_V,
            Curr1_A,
            Pow1_W,
            CapInAH,
            EngInWH,
            Power,
            Voltage,
            /// <summary>
            /// FromRadio's voltage unit for position 1, factor 0.001 V.
            /// </summary>
            mV,
            /// <summary>
            /// FromRadio's time unit for position 0; GetScale gives 1000 ms.
            /// </summary>
            s,
            TimeUnitIndex,
            PressureUnitIndex,
            Time,
            Min,
            VOLT,
            CURRENT,
            /// <summary>
            /// Returned by GetIndex and FromRadio when nothing matches; it has no table entry, so
            /// GetUnit gives "" and GetScale 1.0.
            /// </summary>
            None,
            CALI_CHL_CURR,
            CALI_CHL_VOLT,
            AirPressure,
            PaPress,
            /// <summary>
            /// FromRadio's only temperature choice, shown as ℃.
            /// </summary>
            C,
            uiKpa,
            uiDegreeCelsius,
            时间,
            AH,
            KG,
            AH_KG,
            M2,
            M3,
            MG,
            Volt_V,
            Current_mA,
            Cap,
            Eng,
            Curr,
            Pascal,
            MilliSecond,
            S,
            KPA,
            Volt_U18,
            Curr_U34,
            Cap_U50,
            Eng_U66,
            sz_unit_volt,
            sz_unitOfCurrent,
            CALI_UNIT_4,
            CALI_UNIT_19,
            Volt18,
            mA35,
            DegreeCelsius113,
            omega100,
            电压,
            电流,
            电阻,
            NCR,
            DegC,
            /// <summary>
            /// Base current unit; FromRadio gives it for current at any position except 1.
            /// </summary>
            A,
            U35,
            U18,
            RESISTOR,
            P_R,
            Centivolt,
            Centiampere,
            Current_A,
            Capacity_Ah,
            Energy_Wh,
            Temperature,
            Resistance_mOhm,
            Crate,
            Temp,
            TEMP_CHA,
            VOLT_IN_TEST,
            CURR_IN_TEST,
            PRESSURE_IN_TEST,
            SPRESSURE_IN_TEST,
            CAP_IN_TEST,
            ENG_IN_TEST,
            TIME,
            Unit_C,
            /// <summary>
            /// Factor 60 s, so GetScale gives 60000 and GetRadio position 1; FromRadio returns it
            /// for time position 1.
            /// </summary>
            Minute,
            Second,
            UI_A,
            UI_V,
            UI_Ah,
            UI_Wh,
            UI_W,
            UI_Temp,
            VV4,
            VV2,
            CTemp,
            AHR,
            WHR,
            RecordVolt,
            RecordCurr,
            RecordCap,
            ColEng,
            TempUnit,
            UnitFour,
            UnitTwo,
            电压校准,
            容量,
            电能,
            StepAccCap,
            StepAccEng,
            Curr_mA,
            I_mA,
            T_C,
            V_V,
            V_000001V,
            I_000001A,
            C_000001mAh,
            ENG_0001mWh,
            eA,
            eV,
            mtimestamp,
            TimeMS,
            TimeS,
            TempC,
            VoltUV,
            CurrNA,
            NaAh,
            WhUwh,
            CapOrEng,
            KV,
            MV,
            Index10,
            SwVolt,
            TempA,
            常用电压单位_毫伏_mV,
            常用容量单位_毫安时_mAh,
            电能单位_毫瓦时_mWh,
            温度_摄氏度_,
            Normal,
            uTemp,
            Vol,
            Cur,
            Ene,
            kV,
            /// <summary>
            /// Resistance entry with factor 1.0 and symbol mΩ, which makes mΩ the resistance base;
            /// FromRadio's only resistance choice.
            /// </summary>
            mR,
            KA,
            μA,
            V_1v,
            I_1mA,
            C_1mAh,
            E_1mWh,
            T_1ms,
            one,
            Pressure,
            VoltHightPre,
            Current,
            MilliAmp,
            MilliVolt,
            Celsius,
            DispVoltage2,
            DispPresent2,
            KgfcmSquare,
            /// <summary>
            /// FromRadio's only pressure choice, factor 1.0 kPa.
            /// </summary>
            Kpa,
            CurrentN,
            VoltN,
            VoltIndex,
            MassAh,
            Pow,
            IR,
            Time_0,
            ReservedForCtrlType,
            Temp_0,
            FlowRate,
            AhumCtrl,
            DECBAR,
            /// <summary>
            /// Base capacity unit, returned by FromRadio for capacity at any position except 1.
            /// </summary>
            Ah,
            /// <summary>
            /// Base energy unit, returned by FromRadio for energy at any position except 1.
            /// </summary>
            Wh,
            Unit_Cap,
            Unit_Curr,
            Unit_Volt,
            Unit_Pow,
            Unit_Resistance,
            Unit_Time,
            Unit_Temp,
            Unit_Vacuum,
            Unit_Pressure,
            Unit_Flow,
            Unit_ReserveTime,
            Unit_BatteryMass,
            uV,
            uAh,
            uWh,
            uA,
            KPa,
            Volt_Myn,
            OnlyNumber,
            Current_uA,
            Temp_C,
            Pressure_kgfPerCm2,
            Ratio_Myn,
            Capacity,
            Energy,
            time,
            TEMP,
            PRESS,
            UNIT_PRESSURE,
            UNIT_TEMPRETURE,
            UNIT_CURRENT,
            UNIT_TIME,
            UNIT_CAPACITY,
            UNIT_ENGERGY,
            CurN,
            CapN,
            EngN,
            DAY,
            TempValue,
            Null,
            Null_Link,
            PointIndex,
            TempC2,
            CC,
            TimeForTimeOther,
            UnitAmpere,
            UnitAmpereHour,
            UnitVoltage_mc,
            Kg,
            真空_kPa,
            时间_s,
            时间_min,
            时间_ms,
            u_Volt,
            u_Second,
            u_CurrRange,
            Time_Detail,
            Mah,
            KAh,
            UAh,
            Mas,
            UA,
            KWh,
            MWh,
            UWh,
            Mws,
            KW,
            MW,
            /// <summary>
            /// Base power unit, returned by FromRadio for power at any position except 1.
            /// </summary>
            W,
            KR,
            MR,
            R,
            F,
            /// <summary>
            /// FromRadio's only C-rate choice, symbol C.
            /// </summary>
            CRate,
            CurrAmpere,
            CurrmA,
            AuxTemp,
            CapAH,
            CapmAH,
            PowW,
            /// <summary>
            /// Factor 1000 W, so GetRadio gives 1 and FromRadio returns it for power position 1.
            /// </summary>
            PowKW,
            /// <summary>
            /// 3600 s in the table, so GetScale gives 3600000 ms and GetRadio position 2; FromRadio
            /// returns it for time position 2.
            /// </summary>
            h,
            /// <summary>
            /// Also a minute (60 s) in the table, so GetRadio gives 1, though FromRadio returns
            /// Minute for that position.
            /// </summary>
            m,
            EngWh,
            /// <summary>
            /// Factor 1000 Wh, symbol kWh; FromRadio returns it for energy position 1.
            /// </summary>
            EngKWh,
            kPa,
        }
    }
}
