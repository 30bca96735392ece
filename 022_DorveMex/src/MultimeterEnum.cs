/*
 * Enumerations for multimeter models, ranges, integration times (NPLC) and AC/DC, plus the text
 * each one takes in meter commands. It also estimates how long one reading takes from the NPLC
 * value and the meter model. The NPLC text serves both as command text and as the number the wait
 * time is computed from.
 */
using System;

namespace DorveMex
{
    /// <summary>
    /// 万用表的类型、量程、积分时间(NPLC)与交直流, 以及它们在命令里的文本
    /// </summary>
    public class MultimeterEnum
    {
        /// <summary>万用表型号</summary>
        public enum MeterTypes
        {
            KeySight_3458A,
            KeySight_34461A,
        }

        /// <summary>量程(自动或 0.1/1/10/100/1000)</summary>
        public enum RangeTypes
        {
            AUTO,
            R_100m,
            R_1,
            R_10,
            R_100,
            R_1000,
        }

        /// <summary>积分时间, 以电源周期计</summary>
        public enum NplcTypes
        {
            NPLC_0_02,
            NPLC_0_2,
            NPLC_1,
            NPLC_10,
            NPLC_100,
        }

        /// <summary>直流/交流</summary>
        public enum ElectricityTypes
        {
            DC,
            AC,
        }

        public static string Text(ElectricityTypes et)
        {
            return et == ElectricityTypes.AC ? "AC" : "DC";
        }

        public static string Text(NplcTypes nt)
        {
            switch (nt)
            {
                // These strings are parsed as numbers by GetWaitTime, so they must stay numeric.
                case NplcTypes.NPLC_0_02: return "0.02";
                case NplcTypes.NPLC_0_2: return "0.2";
                case NplcTypes.NPLC_1: return "1";
                case NplcTypes.NPLC_10: return "10";
                // NPLC_100 and any value outside the enum both give "100".
                default: return "100";
            }
        }

        /// <summary>量程在命令里的文本: 自动为 AUTO, 其余为量程值</summary>
        public static string TextCmd(RangeTypes rt)
        {
            switch (rt)
            {
                case RangeTypes.R_100m: return "0.1";
                case RangeTypes.R_1: return "1";
                case RangeTypes.R_10: return "10";
                case RangeTypes.R_100: return "100";
                case RangeTypes.R_1000: return "1000";
                // AUTO and any value outside the enum both give "AUTO".
                default: return "AUTO";
            }
        }

        /// <summary>
        /// 一次读数的等待时间(ms): 积分时间(50Hz 时一个周期 20ms)加上表的处理时间, 3458A 比 34461A 慢
        /// </summary>
        public static int GetWaitTime(NplcTypes nt, MeterTypes mt)
        {
            // InvariantCulture makes "0.02" parse with a dot under any locale. For example,
            // NPLC_10 gives 10 * 20 = 200 ms, plus 1000 ms for the 3458A, for 1200 ms in total.
            // NPLC_0_02 gives 0.4 ms, which the cast truncates to 0, so the result is 500 ms on
            // the 34461A.
            double dIntegral = double.Parse(Text(nt), System.Globalization.CultureInfo.InvariantCulture) * 20;
            int nOverhead = mt == MeterTypes.KeySight_3458A ? 1000 : 500;
            return (int)dIntegral + nOverhead;
        }
    }
}
