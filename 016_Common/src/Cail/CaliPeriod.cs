/*
 * Works out where calibration and precision points fall within a range whose full-scale value
 * comes from Calculate.BoxCalc.GetRangeVal. Calibration segments come from the configured segment
 * table when it yields any. Otherwise the range is split evenly by the box's segment count, with a
 * low and a high point in each segment. Precision points are percentages of the range, taken from
 * the defaults or the selected custom rows, while temperature points are absolute values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Cail
{
    /// <summary>
    /// 校准段与精度点: 校准(打表)按段取低点/高点, 精度测试按量程的百分比取点(系统默认或自定义)
    /// </summary>
    public class CaliPeriod
    {
        /// <summary>系统默认的精度点(量程的百分比)</summary>
        public static readonly double[] DefaultPrecProportions = { 10, 50, 90 };
        /// <summary>段内低点/高点的位置(段宽的百分比)</summary>
        public const double SegmLowProportion = 10;
        public const double SegmHighProportion = 90;

        static CaliType.eStepType StepType(byte byCaliType)
        {
            return CaliType.GetType(byCaliType);
        }

        /// <summary>
        /// 校准段: 配置里有该类型的分段参数时用它, 否则把量程按下位机的段数等分, 每段取低点和高点
        /// </summary>
        public bool GetAdjustSegm(CaliSystemConfig config, CailBox box, int nRangeIndex, byte byCaliType, out List<CaliSegmParamValue> listSegm)
        {
            listSegm = new List<CaliSegmParamValue>();
            double dRange = Calculate.BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);
            // A zero or negative full scale returns false with an empty list.
            if (dRange <= 0)
            {
                return false;
            }
            // A non-empty configured table takes precedence over the even split.
            if (GetSegmlistCaliSegmParamValue(config.CaliSegmGather_1, box, nRangeIndex, CailEnum.GetCaliStype(byCaliType), byCaliType, ref listSegm) && listSegm.Count > 0)
            {
                return true;
            }
            int nPeriod = CaliType.GetMultType(byCaliType) == CailEnum.MultType.current ? box.CurrPeriodNumber : box.VoltPeriodNumber;
            // A segment count of zero or less is treated as one, so the width division never uses
            // zero.
            nPeriod = Math.Max(1, nPeriod);
            // Example: a 5 V range with two voltage segments has width 2.5, giving low/high points
            // 0.25/2.25 and 2.75/4.75.
            double dWidth = dRange / nPeriod;
            for (int i = 0; i < nPeriod; i++)
            {
                listSegm.Add(new CaliSegmParamValue
                {
                    SegmID = i + 1,
                    Low = Math.Round(i * dWidth + dWidth * SegmLowProportion / 100, 6),
                    High = Math.Round(i * dWidth + dWidth * SegmHighProportion / 100, 6),
                });
            }
            return true;
        }

        /// <summary>配置的分段参数里属于这个量程的段(低点/高点为量程的百分比)</summary>
        public bool GetSegmlistCaliSegmParamValue(List<CaliSegmParamValue> gather, CailBox box, int nRangeIndex, CailEnum.CaliStype eCaliStype, byte byCaliType, ref List<CaliSegmParamValue> listSegm)
        {
            if (gather == null || gather.Count == 0)
            {
                return false;
            }
            double dRange = Calculate.BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);
            // Every table row is used, sorted by SegmID, with Low and High read as percent of the
            // range and not rounded: 10 and 90 on 5 V give 0.5 and 4.5.
            listSegm = gather.OrderBy(f => f.SegmID).Select(f => new CaliSegmParamValue
            {
                SegmID = f.SegmID,
                Low = dRange * f.Low / 100,
                High = dRange * f.High / 100,
            }).ToList();
            return listSegm.Count > 0;
        }

        /// <summary>
        /// 精度点(基本单位): 自定义时取该类型该量程选中的点, 否则系统默认的点
        /// </summary>
        public bool GetAdjustPrec(CaliSystemConfig config, CailBox box, int nRangeIndex, byte byCaliType, out List<double> listPrec, int nTaskID = 0)
        {
            listPrec = new List<double>();
            double dRange = Calculate.BoxCalc.GetRangeVal(box, nRangeIndex, byCaliType);
            if (dRange <= 0)
            {
                return false;
            }
            IEnumerable<double> proportions = DefaultPrecProportions;
            if (config.precisionSelectType == CailEnum.SelectType.Custom)
            {
                CaliType.eStepType t = StepType(byCaliType);
                // Custom rows must be selected, have the same step type, and have nRangeID equal
                // to nRangeIndex + 1. If none match, the method returns false without falling back
                // to the defaults.
                proportions = config.listPrecisionPointCustom.Where(f => f.IsSelect && f.CaliStepType == t && f.nRangeID == nRangeIndex + 1).Select(f => f.dProportion).ToList();
            }
            foreach (double d in proportions)
            {
                // The defaults on a 5 V range give 0.5, 2.5 and 4.5.
                listPrec.Add(Math.Round(dRange * d / 100, 6));
            }
            return listPrec.Count > 0;
        }

        /// <summary>系统默认的温度精度点(℃)</summary>
        public static readonly double[] DefaultTempPoints = { 0, 25, 50 };

        /// <summary>温度精度点: 自定义时为配置表里选中的温度点, 否则系统默认的温度点</summary>
        public static List<PrecisionPoint> GetListCaliPointValue(CaliSystemConfig config)
        {
            if (config.precisionSelectType == CailEnum.SelectType.Custom)
            {
                // Returns the config's own row objects, filtered only by step type and selection.
                return config.listPrecisionPointCustom.Where(f => f.CaliStepType == CaliType.eStepType.CaliTemper && f.IsSelect).ToList();
            }
            return DefaultTempPoints.Select(d => new PrecisionPoint { CaliStepType = CaliType.eStepType.CaliTemper, IsSelect = true, nRangeID = 1, dValue = d }).ToList();
        }
    }
}
