/*
 * Computes DC internal resistance from two records of a data file. One record is picked in each of
 * two steps by a selection condition, and the result is the voltage change divided by the current
 * change. SeekPoint moves the file's cursor to the chosen record, and the values are read from
 * that cursor right after each seek.
 */
using System;
using Common;
using Common.Nda.Curve;
using Common.Ndc;

namespace BTSDALib.DCIR
{
    /// <summary>
    /// 由数据文件算直流内阻: 在 step1 上按 cnd1 取一点、在 step2 上按 cnd2 取一点, DCIR = |ΔV| / |ΔI|
    /// </summary>
    public static class DcirCalculation
    {
        /// <summary>
        /// Returns a partly filled result when anything fails. A null argument or a failed first
        /// seek leaves everything at 0. A failed second seek keeps V1 and I1 but leaves DCIR at 0.
        /// </summary>
        public static DcirParam MackSingleDcir(NdcFile ndc, StepParam step1, StepParam step2,
            SysSet.DcrCndParam cnd1, SysSet.DcrCndParam cnd2, Step step)
        {
            DcirParam param = new DcirParam();
            if (ndc == null || step1 == null || step2 == null)
            {
                return param;
            }
            if (!SeekPoint(ndc, step1, cnd1))
            {
                return param;
            }
            param.V1 = ndc.Volt();
            param.I1 = ndc.Curr();
            if (!SeekPoint(ndc, step2, cnd2))
            {
                return param;
            }
            param.V2 = ndc.Volt();
            param.I2 = ndc.Curr();
            double dI = Math.Abs(param.I1 - param.I2);
            // For example, V1 3.60 V and I1 0 A against V2 3.50 V and I2 -1 A give 0.10 / 1 = 0.1
            // Ω. Equal currents return 0 instead of dividing by zero.
            param.DCIR = dI == 0 ? 0 : Math.Abs(param.V1 - param.V2) / dI;
            return param;
        }

        /// <summary>
        /// 定位到工步里的取值点, 规则同 NdcFile.SeekDCIR(没给条件时为最后一条)
        /// </summary>
        private static bool SeekPoint(NdcFile ndc, StepParam s, SysSet.DcrCndParam cnd)
        {
            // A null condition falls back to the last record. The search is limited to the step's
            // own StartSeqID..EndSeqID range.
            return ndc.SeekDCIRPoint(cnd ?? new SysSet.DcrCndParam { T = SysSet.DcrCndParam.type.last }, s.StartSeqID, s.EndSeqID);
        }
    }
}
