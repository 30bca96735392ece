/*
 * Holds the unit chosen for each physical quantity as an index and converts values between the
 * base unit and those display units. A quantity type goes through Kind and FromRadio from Unit to
 * become a UnitIndex. That index's scale from GetScale gives base = display × scale, and
 * GetDecimals gives its decimal count. Text inputs are read with the invariant culture and
 * unreadable text counts as zero, while time can also be read and written as
 * hours:minutes:seconds. The static overloads work from an explicit UnitIndex; the instance ones
 * use the selections stored in the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    [Serializable]
    public class SystemUnit : Unit
    {
        // 各物理量当前选用的显示单位(单位选择的序号, 见 Unit.GetRadio)
        public int Volt;
        public int Curr;
        public int Cap;
        public int Eng;
        public int Pow;
        public int Temp;
        public int Time;
        public int IR;
        public int Press;

        /// <summary>物理量当前的显示单位</summary>
        public UnitIndex GetUnitIndex(type t)
        {
            // Only the quantity kind decides which stored selection is used; a kind not listed
            // below falls back to selection 0.
            switch (Kind(t))
            {
                case type.Voltage: return FromRadio(t, Volt);
                case type.Current: return FromRadio(t, Curr);
                case type.Capacity: return FromRadio(t, Cap);
                case type.Energy: return FromRadio(t, Eng);
                case type.Power: return FromRadio(t, Pow);
                case type.Time: return FromRadio(t, Time);
                case type.Temp: return FromRadio(t, Temp);
                case type.Resistance: return FromRadio(t, IR);
                case type.Pressure: return FromRadio(t, Press);
            }
            return FromRadio(t, 0);
        }

        /// <summary>物理量在当前显示单位和量程下显示的小数位数</summary>
        public int GetRadio(type t, float range)
        {
            // Returns a decimal count, not a selection: the current unit from GetUnitIndex goes
            // straight into GetDecimals.
            return GetDecimals(GetUnitIndex(t), range);
        }

        /// <summary>显示单位 index 在量程下的小数位数</summary>
        public int GetRadio(UnitIndex index, float range)
        {
            return GetDecimals(index, range);
        }

        /// <summary>物理量当前的显示单位符号</summary>
        public string GetUnitStr(type t)
        {
            return GetUnit(GetUnitIndex(t));
        }

        /// <summary>基本单位的值 → 当前显示单位的值</summary>
        public double ToDisplayValue(double value, type t)
        {
            return ToDisplayValue(value, GetUnitIndex(t));
        }

        /// <summary>基本单位的值 → 当前显示单位的文字</summary>
        public string ToDisplayValueStr(double value, type t, float range = 0, bool bNoUnit = true, int decimals = 0)
        {
            return ToDisplayValueStr(value, GetUnitIndex(t), range, bNoUnit, decimals);
        }

        public string ToDisplayValueStr(string value, type t, float range = 0, bool bNoUnit = true, int decimals = 0)
        {
            // The text is parsed first, so an unreadable value displays as zero in the chosen
            // unit.
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(t), range, bNoUnit, decimals);
        }

        public string ToDisplayVoltStr(object value, bool bNoUnit = true)
        {
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(type.Voltage), 0, bNoUnit);
        }

        public string ToDisplayCurrStr(object value, float range, bool bNoUnit = true)
        {
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(type.Current), range, bNoUnit);
        }

        public string ToDisplayCapStr(object value, float range, bool bNoUnit = true)
        {
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(type.Capacity), range, bNoUnit);
        }

        public string ToDisplayEngStr(object value, float range, bool bNoUnit = true)
        {
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(type.Energy), range, bNoUnit);
        }

        public string ToDisplayPowStr(object value, float range, bool bNoUnit = true)
        {
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(type.Power), range, bNoUnit);
        }

        public string ToDisplayTimeStr(object value, bool bNoUnit = true)
        {
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(type.Time), 0, bNoUnit);
        }

        public string ToDisplayTempStr(object value, bool bNoUnit = true)
        {
            return ToDisplayValueStr(ParseValue(value), GetUnitIndex(type.Temp), 0, bNoUnit);
        }

        private static double ParseValue(object value)
        {
            if (value == null) return 0;
            if (value is IConvertible && !(value is string)) return Convert.ToDouble(value);
            double d;
            return double.TryParse(value.ToString().Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>某单位下的值 → 基本单位的值</summary>
        public static double ToBaseValue(double value, UnitIndex index)
        {
            // The scale is base units per one unit of index, so converting to base multiplies and
            // ToDisplayValue divides by the same number.
            return value * GetScale(index);
        }

        public static double ToBaseValue(string value, UnitIndex index)
        {
            // Text with a colon is read as a time even when index is not hhmmss. The result is
            // already in milliseconds, so no scale is applied: "01:30" gives 90000.
            if (index == UnitIndex.hhmmss || (value != null && value.Contains(":"))) return ParseTime(value);
            return ToBaseValue(ParseValue(value), index);
        }

        public static string ToBaseValueStr(double value, UnitIndex index)
        {
            // "R" keeps enough digits for the double to read back unchanged, and the invariant
            // culture keeps a dot as the separator.
            return ToBaseValue(value, index).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string ToBaseValueStr(string value, UnitIndex index)
        {
            return ToBaseValue(value, index).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>基本单位的值 → 某单位下的值</summary>
        public static double ToDisplayValue(double value, UnitIndex index)
        {
            return value / GetScale(index);
        }

        /// <summary>
        /// 基本单位的值 → 某单位下的文字。小数位: decimals &gt; 0 时用它, 否则按单位(电流、容量、能量、功率再按量程 range: 量程越小位数越多)。
        /// 文字不带单位符号: 调用方都自己加单位(GetUnitStr), bNoUnit 为 true 或 false 都一样。
        /// </summary>
        public static string ToDisplayValueStr(double value, UnitIndex index, float range = 0, bool bNoUnit = true, int decimals = 0)
        {
            // hhmmss skips decimals and range entirely and is written as hours:minutes:seconds.
            if (index == UnitIndex.hhmmss) return SetTimeDispaly(value);
            double v = ToDisplayValue(value, index);
            // Zero or negative decimals means the count is chosen by unit and range.
            int digits = decimals > 0 ? decimals : GetDecimals(index, range);
            string str = v.ToString("F" + digits, System.Globalization.CultureInfo.InvariantCulture);
            return str;
        }

        /// <summary>
        /// Starts from a digit count per quantity kind, adds the rounded log10 of the unit's scale
        /// so larger units get more digits, then clamps to 0..9. Current with range 5 gives 4 and
        /// with range 20 gives 3, plus 3 more for a unit whose scale is 1000.
        /// </summary>
        private static int GetDecimals(UnitIndex index, float range)
        {
            // 小数位按 1 个单位的大小: 基本单位 4 位, 毫单位 1 位, 千单位 6 位
            int digits;
            switch (GetUnitType(index))
            {
                case type.Voltage: digits = 4; break; // 电压不看量程
                case type.Current: case type.Capacity: case type.Energy: case type.Power:
                    digits = 4;
                    double r = Math.Abs(range);
                    // Only the magnitude of range counts, and a zero range keeps 4. Range 0.5
                    // gives 5, 1 to under 10 gives 4, and 10 or more gives 3.
                    if (r > 0) digits = r >= 10 ? 3 : (r >= 1 ? 4 : 5);
                    break;
                case type.Time: digits = -2; break; // 基本单位 ms: 秒 1 位
                case type.Temp: digits = 1; break;
                case type.Resistance: digits = 3; break;
                case type.Pressure: digits = 3; break;
                default: digits = 3; break;
            }
            digits += (int)Math.Round(Math.Log10(GetScale(index)));
            return Math.Max(0, Math.Min(9, digits));
        }

        /// <summary>毫秒 → "时:分:秒"; bMs 带毫秒, bDay 超过 24 小时时写成 "天.时:分:秒"</summary>
        public static string SetTimeDispaly(double ms, bool bMs = false, bool bDay = false)
        {
            // The sign is handled separately and the magnitude is rounded to whole milliseconds.
            // 90061500 ms is 1 day 1:01:01.5. Without bDay the hours are total hours, giving
            // "25:01:01", or "25:01:01.500" with bMs; with bDay it gives "1.01:01:01".
            bool neg = ms < 0;
            TimeSpan ts = TimeSpan.FromMilliseconds(Math.Round(Math.Abs(ms)));
            long hours = bDay ? ts.Hours : (long)ts.TotalHours;
            string str = string.Format("{0:D2}:{1:D2}:{2:D2}", hours, ts.Minutes, ts.Seconds);
            if (bDay && ts.Days > 0) str = ts.Days + "." + str;
            if (bMs) str += "." + ts.Milliseconds.ToString("D3");
            return neg ? "-" + str : str;
        }

        /// <summary>"时:分:秒[.毫秒]" 或秒数 → 毫秒</summary>
        private static double ParseTime(string text)
        {
            // Each colon-separated field shifts the running total by 60, so one field is seconds,
            // two are minutes:seconds and three are hours:minutes:seconds. "1:02:03.5" gives
            // (1×60+2)×60+3.5 = 3723.5 s, returned as 3723500 ms. An unreadable field counts as 0.
            if (string.IsNullOrEmpty(text)) return 0;
            string[] parts = text.Trim().Split(':');
            double total = 0;
            foreach (string p in parts) total = total * 60 + ParseValue(p);
            return total * 1000;
        }

        /// <summary>电流量程(A) → 中位机的量程原始值(mA), Unit.GetCurrRange 的逆运算</summary>
        public static uint GetZwjCurrRange(double range)
        {
            // The magnitude in amps is multiplied by 1000 and rounded: 2.5 A and -2.5 A both give
            // 2500.
            return (uint)Math.Round(Math.Abs(range) * 1000);
        }

        /// <summary>当前显示单位下的值 → 基本单位的值</summary>
        public double ToBaseValue(double value, type t)
        {
            return ToBaseValue(value, GetUnitIndex(t));
        }

        /// <summary>当前显示单位下的文本值 → 基本单位的值</summary>
        public double ToBaseValue(string value, type t)
        {
            return ToBaseValue(value, GetUnitIndex(t));
        }

        /// <summary>Plus 辅助通道上报的值 → 基本单位的值</summary>
        public static double ToBaseValue(double value, ChlType.type chlType)
        {
            // The unit comes from the channel type's quantity kind and the Plus default index for
            // it, not from the selections stored here.
            return ToBaseValue(value, GetPlusDefaultIndex(ChlType.UnitType(chlType)));
        }

        public static double ToDisplayValue(string value, UnitIndex index)
        {
            return ToDisplayValue(ParseValue(value), index);
        }

        public static string ToDisplayValueStr(string value, UnitIndex index, float range = 0, bool bNoUnit = true, int decimals = 0)
        {
            return ToDisplayValueStr(ParseValue(value), index, range, bNoUnit, decimals);
        }

        public SystemUnit Clone()
        {
            // Shallow copy: the selection ints and Radio strings declared here are copied as
            // values, so changing the clone's selections leaves this object alone.
            return (SystemUnit)MemberwiseClone();
        }

        /// <summary>显示单位 index 在量程下的小数位数(文本): 导出报表按它取整和选数字样式</summary>
        public string GetRadioStr(UnitIndex index, float range)
        {
            return GetDecimals(index, range).ToString();
        }

        /// <summary>绝对时间的显示</summary>
        public string ToAbsTimeStr(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>按单位序号(调用方写 (int)Unit.UnitIndex.X)换算到基本单位</summary>
        public static double ToBaseValue(double value, int index)
        {
            return ToBaseValue(value, (UnitIndex)index);
        }

        /// <summary>当前显示单位下的文字 → 基本单位的文字</summary>
        public string ToBaseValueStr(string value, type t)
        {
            return ToBaseValueStr(value, GetUnitIndex(t));
        }
        public string RadioCurr;
        public string RadioCap;
        public string RadioEng;
        public string RadioPow;
        public string RadioVolt;
        public string RadioIR;
        public string RadioTemp;
        public string RadioPress;
    }
}
