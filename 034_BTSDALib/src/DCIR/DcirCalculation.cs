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
            param.DCIR = dI == 0 ? 0 : Math.Abs(param.V1 - param.V2) / dI;
            return param;
        }

        /// <summary>
        /// 定位到工步里的取值点: first/FirstRecord/Start 为第一条, seq/Seq/step_seq/Num 为第 N 条,
        /// time/Time/StepTime 为工步时间到 N 毫秒的第一条, 其余(last/LastRecord/End...)为最后一条
        /// </summary>
        private static bool SeekPoint(NdcFile ndc, StepParam s, SysSet.DcrCndParam cnd)
        {
            SysSet.DcrCndParam.type t = cnd == null ? SysSet.DcrCndParam.type.last : cnd.T;
            switch (t)
            {
                case SysSet.DcrCndParam.type.first:
                case SysSet.DcrCndParam.type.FirstRecord:
                case SysSet.DcrCndParam.type.Start:
                    return ndc.Seek(0, s.StartSeqID);
                case SysSet.DcrCndParam.type.seq:
                case SysSet.DcrCndParam.type.Seq:
                case SysSet.DcrCndParam.type.step_seq:
                case SysSet.DcrCndParam.type.Num:
                    {
                        uint n = Math.Max(1u, cnd.N);
                        return ndc.Seek(0, Math.Min(s.EndSeqID, s.StartSeqID + n - 1));
                    }
                case SysSet.DcrCndParam.type.time:
                case SysSet.DcrCndParam.type.Time:
                case SysSet.DcrCndParam.type.StepTime:
                    for (uint seq = s.StartSeqID; seq <= s.EndSeqID; seq++)
                    {
                        if (!ndc.Seek(0, seq))
                        {
                            return false;
                        }
                        if (ndc.TestTime() >= cnd.N)
                        {
                            return true;
                        }
                    }
                    return ndc.Seek(0, s.EndSeqID);
                default:
                    return ndc.Seek(0, s.EndSeqID);
            }
        }
    }
}
