/*
 * Keeps per-board tables of KB values, zero-point values and segment counts, all stored on the
 * CailBox and keyed by tuples of kind, channel number, range and (for KB) segment. Every public
 * getter goes through a get-or-create helper. Reading a missing entry therefore inserts a default
 * object and returns that same instance, so callers that change its fields change the table.
 * Setters replace the stored reference. Each table is locked on its own dictionary for every read
 * and write. The last methods convert reply values for display.
 */
using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// 校准板上各通道的 KB 值表: 按类型(CV 电压采样、CC 电流采样、DV 电压输出、DC 电流输出、NCV/NDV 无源电压)、
    /// 通道号(从1起)、量程序号、段序号存取; 没有的先建一个默认值(K=1, B=0)
    /// </summary>
    public static class BoxKBCalc
    {
        /// <summary>
        /// The kind's integer value is the first element of the key, so CV and CC values for the
        /// same channel, range and segment share KBTable without colliding.
        /// </summary>
        private enum KBKind { CV, CC, DV, DC, NCV, NDV }

        private static KBValue Get(CailBox box, KBKind kind, int nChlNo, int nRangeIndex, int nSegIndex)
        {
            // Example: CC on channel 2, range 1, segment 0 has the key (1, 2, 1, 0).
            Tuple<int, int, int, int> key = Tuple.Create((int)kind, nChlNo, nRangeIndex, nSegIndex);
            // The lookup and the insert run under one lock. Two threads asking for the same
            // missing entry therefore get the same object, not two separate defaults.
            lock (box.KBTable)
            {
                KBValue kb;
                if (!box.KBTable.TryGetValue(key, out kb))
                {
                    // A fresh KBValue starts with K = KScale and B = 0 for both AD and DA, which
                    // is the identity calibration.
                    kb = new KBValue();
                    box.KBTable[key] = kb;
                }
                return kb;
            }
        }

        private static void Set(CailBox box, KBKind kind, int nChlNo, int nRangeIndex, int nSegIndex, KBValue kb)
        {
            lock (box.KBTable)
            {
                // Replacing the reference means objects handed out earlier by Get are no longer in
                // the table. Later changes to those objects are not seen by later lookups.
                box.KBTable[Tuple.Create((int)kind, nChlNo, nRangeIndex, nSegIndex)] = kb;
            }
        }

        public static KBValue GetChlCVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex) { return Get(box, KBKind.CV, nChlNo, nRangeIndex, nSegIndex); }
        public static KBValue GetChlCCKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex) { return Get(box, KBKind.CC, nChlNo, nRangeIndex, nSegIndex); }
        public static KBValue GetChlDVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex) { return Get(box, KBKind.DV, nChlNo, nRangeIndex, nSegIndex); }
        public static KBValue GetChlDCKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex) { return Get(box, KBKind.DC, nChlNo, nRangeIndex, nSegIndex); }
        public static KBValue GetChlNCVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex) { return Get(box, KBKind.NCV, nChlNo, nRangeIndex, nSegIndex); }
        public static KBValue GetChlNDVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex) { return Get(box, KBKind.NDV, nChlNo, nRangeIndex, nSegIndex); }

        public static void SetChlCVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex, KBValue kb) { Set(box, KBKind.CV, nChlNo, nRangeIndex, nSegIndex, kb); }
        public static void SetChlCCKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex, KBValue kb) { Set(box, KBKind.CC, nChlNo, nRangeIndex, nSegIndex, kb); }
        public static void SetChlDVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex, KBValue kb) { Set(box, KBKind.DV, nChlNo, nRangeIndex, nSegIndex, kb); }
        public static void SetChlDCKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex, KBValue kb) { Set(box, KBKind.DC, nChlNo, nRangeIndex, nSegIndex, kb); }
        public static void SetChlNCVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex, KBValue kb) { Set(box, KBKind.NCV, nChlNo, nRangeIndex, nSegIndex, kb); }
        public static void SetChlNDVKBVal(CailBox box, int nChlNo, int nRangeIndex, int nSegIndex, KBValue kb) { Set(box, KBKind.NDV, nChlNo, nRangeIndex, nSegIndex, kb); }

        /// <summary>
        /// Zero points have their own kinds and a three-part key with no segment, so one value
        /// covers every segment of a channel's range.
        /// </summary>
        private enum ZeroKind { CV, CC, DV, DC }

        private static ZeroPointValue GetZero(CailBox box, ZeroKind kind, int nChlNo, int nRangeIndex)
        {
            Tuple<int, int, int> key = Tuple.Create((int)kind, nChlNo, nRangeIndex);
            lock (box.ZeroPointTable)
            {
                ZeroPointValue v;
                if (!box.ZeroPointTable.TryGetValue(key, out v))
                {
                    // A new zero point starts at 0 for both the computed and the read-back value.
                    v = new ZeroPointValue();
                    box.ZeroPointTable[key] = v;
                }
                return v;
            }
        }

        private static void SetZero(CailBox box, ZeroKind kind, int nChlNo, int nRangeIndex, ZeroPointValue v)
        {
            lock (box.ZeroPointTable)
            {
                box.ZeroPointTable[Tuple.Create((int)kind, nChlNo, nRangeIndex)] = v;
            }
        }

        public static ZeroPointValue GetCVZeroPointVal(CailBox box, int nChlNo, int nRangeIndex) { return GetZero(box, ZeroKind.CV, nChlNo, nRangeIndex); }
        public static ZeroPointValue GetCCZeroPointVal(CailBox box, int nChlNo, int nRangeIndex) { return GetZero(box, ZeroKind.CC, nChlNo, nRangeIndex); }
        public static ZeroPointValue GetDVZeroPointVal(CailBox box, int nChlNo, int nRangeIndex) { return GetZero(box, ZeroKind.DV, nChlNo, nRangeIndex); }
        public static ZeroPointValue GetDCZeroPointVal(CailBox box, int nChlNo, int nRangeIndex) { return GetZero(box, ZeroKind.DC, nChlNo, nRangeIndex); }
        public static void SetCVZeroPointVal(CailBox box, int nChlNo, int nRangeIndex, ZeroPointValue v) { SetZero(box, ZeroKind.CV, nChlNo, nRangeIndex, v); }
        public static void SetCCZeroPointVal(CailBox box, int nChlNo, int nRangeIndex, ZeroPointValue v) { SetZero(box, ZeroKind.CC, nChlNo, nRangeIndex, v); }
        public static void SetDVZeroPointVal(CailBox box, int nChlNo, int nRangeIndex, ZeroPointValue v) { SetZero(box, ZeroKind.DV, nChlNo, nRangeIndex, v); }
        public static void SetDCZeroPointVal(CailBox box, int nChlNo, int nRangeIndex, ZeroPointValue v) { SetZero(box, ZeroKind.DC, nChlNo, nRangeIndex, v); }

        /// <summary>通道(从1起)量程的电流分段数</summary>
        public static void SetChlCurrSeg(CailBox box, int nChlNo, int nRangeIndex, int nSeg)
        {
            lock (box.SegTable)
            {
                // Current and voltage segment counts share one dictionary. The first key element
                // is 0 for current and 1 for voltage.
                box.SegTable[Tuple.Create(0, nChlNo, nRangeIndex)] = nSeg;
            }
        }

        /// <summary>通道(从1起)量程的电压分段数</summary>
        public static void SetChlVoltSeg(CailBox box, int nChlNo, int nRangeIndex, int nSeg)
        {
            lock (box.SegTable)
            {
                box.SegTable[Tuple.Create(1, nChlNo, nRangeIndex)] = nSeg;
            }
        }

        /// <summary>标准 K(=1)</summary>
        public static int GetStandardKValue(CailBox box)
        {
            // Returns the scaled integer 1000000, which represents K = 1.0. The box argument is
            // not used.
            return KBValue.KScale;
        }

        /// <summary>回应里的电压(客户端已换算为 V) → 显示值</summary>
        public static float VoltageLongToFloat(CailBox box, double value, double rangeVal, CailEnum.DA_ADType type)
        {
            // The value passes through unchanged apart from narrowing to float, which keeps about
            // seven significant digits. rangeVal and type are not used.
            return (float)value;
        }

        /// <summary>回应里的电流(客户端已换算为 A) → 显示值</summary>
        public static float CurrentLongToFloat(CailBox box, double value, double rangeVal, CailEnum.DA_ADType type)
        {
            return (float)value;
        }

        /// <summary>回应里的温度(0.01℃) → ℃</summary>
        public static double TempValueLongToDouble(CailBox box, double value, double rangeVal)
        {
            // Example: a reply value of 2534 gives 25.34.
            return value / 100;
        }
    }
}
