/*
 * Holds one channel's GARRIVAN export row: a date and barcode, then per characteristic step either
 * a max/min/diff voltage triple, four temperatures T1 to T4, or both, plus discharge capacity and
 * recharge rate. The class has only auto-properties, so numeric values stay 0 until set.
 */
using System;

namespace AutoLine
{
    /// <summary>
    /// GARRIVAN 导出的一行(一个通道): 各特征工步的最高/最低电压与压差、电芯温度 T1~T4、放电容量与回充率
    /// 电压为 V, 压差为 mV, 温度单位取自信号定义, 容量为 Ah, 回充为 %
    /// </summary>
    public class GARRIVANExportData
    {
        /// <summary>导出时间</summary>
        public DateTime Date { get; set; }
        public string BarCode { get; set; }

        //初始
        public double StartMaxVolt { get; set; }
        public double StartMinVolt { get; set; }
        /// <summary>
        /// The diff is stored, not computed here. By the summary's units (V versus mV), a max of
        /// 3.650 and a min of 3.642 correspond to a diff of 8.
        /// </summary>
        public double StartDiffVolt { get; set; }

        //充电初始
        public double ChgStartT1 { get; set; }
        /// <summary>
        /// T2 to T4 complete the four-temperature set started by T1; the same layout repeats in
        /// every temperature group.
        /// </summary>
        public double ChgStartT2 { get; set; }
        public double ChgStartT3 { get; set; }
        public double ChgStartT4 { get; set; }

        //充电末期
        public double ChgEndT1 { get; set; }
        public double ChgEndT2 { get; set; }
        public double ChgEndT3 { get; set; }
        public double ChgEndT4 { get; set; }
        /// <summary>
        /// Charge-end is the only charge group with both temperatures and a voltage triple.
        /// Discharge-end below matches it, while the two start groups carry temperatures only.
        /// </summary>
        public double ChgEndMaxVolt { get; set; }
        public double ChgEndMinVolt { get; set; }
        public double ChgEndDiffVolt { get; set; }

        //放电初始
        public double DChgStartT1 { get; set; }
        public double DChgStartT2 { get; set; }
        public double DChgStartT3 { get; set; }
        public double DChgStartT4 { get; set; }

        //放电末期
        public double DChgEndT1 { get; set; }
        public double DChgEndT2 { get; set; }
        public double DChgEndT3 { get; set; }
        public double DChgEndT4 { get; set; }
        public double DChgEndMaxVolt { get; set; }
        public double DChgEndMinVolt { get; set; }
        public double DChgEndDiffVolt { get; set; }

        /// <summary>放电容量</summary>
        public double DChgCap { get; set; }
        /// <summary>回充率: 回充工步容量 / 放电容量 * 100</summary>
        public double RChg { get; set; }

        //出厂电压差
        public double FactoryMaxVolt { get; set; }
        public double FactoryMinVolt { get; set; }
        public double FactoryDiffVolt { get; set; }

        //充电冲击
        public double ChgStrikeMaxVolt { get; set; }
        /// <summary>
        /// The strike groups, like the start and factory groups, carry only the voltage triple and
        /// no temperatures.
        /// </summary>
        public double ChgStrikeMinVolt { get; set; }
        public double ChgStrikeDiffVolt { get; set; }

        //放电冲击
        public double DChgStrikeMaxVolt { get; set; }
        public double DChgStrikeMinVolt { get; set; }
        public double DChgStrikeDiffVolt { get; set; }
    }
}
