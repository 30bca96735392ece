/*
 * Answers questions about a calibration board using only the board's own fields: which fixture
 * family it is, the full scale of a range, which range fits a set value, and the mode byte sent to
 * the fixture. Full scales come from three dictionaries keyed by range index: CCRangeHigh
 * (current), CVRangeHigh (voltage) and DCRangeHigh. CaliType.GetMultType decides whether a
 * calibration type reads the current or the voltage dictionary. The text helpers all build on
 * GetRangeVal.
 */
using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// 校准板的工装类型判断
    /// </summary>
    public static class BoxCalc
    {
        /// <summary>
        /// 多量程工装: 每个通道每个量程有自己的分流电阻(CailBox.DicChlSplitFlowList)
        /// </summary>
        public static bool IsMultRangeTool(CailBox box)
        {
            // Membership is a fixed list of five range types. A multi-range fixture type that is
            // not listed here is treated as a check tool by IsCheckTool whenever its box is a
            // CailTool.
            switch (box.RangeType)
            {
                case CailEnum.eToolRangeType.ToolRange10A10VMiniCali:
                case CailEnum.eToolRangeType.ToolRange10A10VMutualCali:
                case CailEnum.eToolRangeType.ToolRange10A10V_20VMutualCali:
                case CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ:
                case CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 检定工装(标准表): 校准工具盒, 每个量程一个分流电阻(CailBox.SplitFlowList)
        /// </summary>
        public static bool IsCheckTool(CailBox box)
        {
            // A CailTool box counts as a check tool only when it is not one of the multi-range
            // types, so the two tests never both return true for the same box.
            return box.boxType == CailEnum.BoxType.CailTool && !IsMultRangeTool(box);
        }

        static double Get(System.Collections.Generic.Dictionary<int, double> dic, int nRangeIndex)
        {
            double d;
            // A range index with no entry yields 0 rather than throwing, so callers get a zero
            // full scale for unknown ranges.
            return dic.TryGetValue(nRangeIndex, out d) ? d : 0;
        }

        static double Max(System.Collections.Generic.Dictionary<int, double> dic)
        {
            double d = 0;
            // Takes the largest magnitude and ignores sign. Example: {0: 5, 1: -20} gives 20; an
            // empty dictionary gives 0.
            foreach (double v in dic.Values) d = Math.Max(d, Math.Abs(v));
            return d;
        }

        /// <summary>电流量程的满度(A)</summary>
        public static double GetBoxCurrRangeVal(CailBox box, int nRangeIndex) { return Get(box.CCRangeHigh, nRangeIndex); }
        /// <summary>电压量程的满度(V)</summary>
        public static double GetBoxVoltRangeVal(CailBox box, int nRangeIndex) { return Get(box.CVRangeHigh, nRangeIndex); }
        public static double GetBoxMaxCurrRangeVal(CailBox box) { return Max(box.CCRangeHigh); }
        public static double GetBoxMaxVoltRangeVal(CailBox box) { return Max(box.CVRangeHigh); }

        /// <summary>校准类型在量程上的满度: 电流类型用电流量程, 其余用电压量程</summary>
        public static double GetRangeVal(CailBox box, int nRangeIndex, byte byCaliType)
        {
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.current)
            {
                // Only the DC type may read DCRangeHigh, and only when that range has an entry
                // there. Other current types, and DC without an entry, fall back to CCRangeHigh.
                return byCaliType == CaliType.DC && box.DCRangeHigh.ContainsKey(nRangeIndex) ? Get(box.DCRangeHigh, nRangeIndex) : GetBoxCurrRangeVal(box, nRangeIndex);
            }
            return GetBoxVoltRangeVal(box, nRangeIndex);
        }

        /// <summary>满度文本(带单位)</summary>
        public static string GetRangeVal2(CailBox box, int nRangeIndex, byte byCaliType)
        {
            return CaliType.byCaliTypeDisplayValue_Unit(byCaliType, GetRangeVal(box, nRangeIndex, byCaliType));
        }

        /// <summary>满度文本; nRangeIndex = -1 时列出所有量程, 以 / 分隔</summary>
        public static string GetRangeValstr(CailBox box, int nRangeIndex, byte byCaliType)
        {
            if (nRangeIndex >= 0)
            {
                return GetRangeVal2(box, nRangeIndex, byCaliType);
            }
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            // Any negative index, not only -1, lists every key of the current or voltage
            // dictionary in enumeration order. Each key is still formatted through GetRangeVal2,
            // so DC entries may show DCRangeHigh values.
            var dic = CaliType.GetMultType(byCaliType) == CailEnum.MultType.current ? box.CCRangeHigh : box.CVRangeHigh;
            foreach (int key in dic.Keys)
            {
                list.Add(GetRangeVal2(box, key, byCaliType));
            }
            // An empty dictionary produces an empty string.
            return string.Join("/", list);
        }

        /// <summary>能覆盖 setValue 的最小量程序号(都覆盖不了时取最大的)</summary>
        public static int GetUserRange(CailBox box, byte byCaliType, double setValue)
        {
            var dic = CaliType.GetMultType(byCaliType) == CailEnum.MultType.current ? box.CCRangeHigh : box.CVRangeHigh;
            // largest starts at 0, so an empty dictionary returns range 0. best stays -1 until
            // some range covers setValue.
            int best = -1, largest = 0;
            double bestVal = double.MaxValue, largestVal = -1;
            foreach (var kv in dic)
            {
                // Coverage compares magnitudes, while the smallest-candidate test compares signed
                // values. Example: with ranges {0: 5, 1: 10, 2: 100}, setValue 8 picks range 1.
                // setValue 200 fits no range, so the largest, range 2, is returned.
                if (Math.Abs(kv.Value) >= Math.Abs(setValue) && kv.Value < bestVal)
                {
                    best = kv.Key;
                    bestVal = kv.Value;
                }
                if (kv.Value > largestVal)
                {
                    largest = kv.Key;
                    largestVal = kv.Value;
                }
            }
            return best >= 0 ? best : largest;
        }

        /// <summary>工装的校准模式: 模式号 = 校准类型的种类(1 电压, 2 电流), 量程在高半字节</summary>
        public static bool GetTypeFromMode(CailBox box, byte byCaliType, int nRangeIndex, ref byte iToolMode)
        {
            // The range index must fit in the four-bit high nibble. Outside 0..15 the method
            // returns false and leaves iToolMode unchanged.
            if (nRangeIndex < 0 || nRangeIndex > 15)
            {
                return false;
            }
            byte kind = (byte)(CaliType.GetMultType(byCaliType) == CailEnum.MultType.current ? 2 : 1);
            // Example: range 3 with a current type gives (3 << 4) | 2 = 0x32 = 50. Range 0 with a
            // voltage type gives 1.
            iToolMode = (byte)((nRangeIndex << 4) | kind);
            return true;
        }

        /// <summary>多通道校准工装</summary>
        public static bool IsMultiChlCaliTool(CailBox box)
        {
            return box.MutiChlTool;
        }

        /// <summary>有余配能力给工装输出电压</summary>
        public static bool DVSupport(CailBox box)
        {
            return box.ByteDVSupport != 0;
        }

        public static string GetBoxTypeStr(CailBox box)
        {
            return box.boxType.ToString();
        }

        /// <summary>下位机软件版本文本</summary>
        public static string GetBoxVersionName(CailBox box)
        {
            // A null or empty version string falls back to the numeric SoftVer.
            return string.IsNullOrEmpty(box.strVerStr) ? box.SoftVer.ToString() : box.strVerStr;
        }

        /// <summary>精度点的键: 通道_量程_类型</summary>
        public static string AutoCaliTypeToString(CaliChannel caliChl, int nRangeIndex, byte byCaliType)
        {
            // The key joins the channel text, the range index and the type byte with underscores,
            // so the same triple always gives the same key.
            return string.Format("{0}_{1}_{2}", caliChl, nRangeIndex, byCaliType);
        }
    }
}
