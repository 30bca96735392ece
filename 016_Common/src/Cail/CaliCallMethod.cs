/*
 * Builds CaliGridDate point records for calibration and accuracy runs, and formats point labels
 * for logs. All GetInitCaliDate overloads chain into the one taking precIndex and setValue, which
 * fills the common fields. The other overloads add a segment and location, stored readings, or a
 * null meter box on top of it. Range, segment and point numbers in log text are shown one-based.
 */
using System.Threading;

namespace Common.Cail
{
    /// <summary>
    /// 校准流程的公共小方法: 点的初始化、日志里点的描述、线程语言
    /// </summary>
    public static class CaliCallMethod
    {
        /// <summary>校准(打表)点: 段的低点或高点</summary>
        public static CaliGridDate GetInitCaliDate(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, int nSegIndex, byte byCaliType, CailEnum.PointLoc loc, double setValue)
        {
            // The base overload sets segIndex from its precIndex slot. nSegIndex is passed in that
            // slot, so the reassignment below leaves segIndex unchanged.
            CaliGridDate cgd = GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nSegIndex, byCaliType, setValue);
            cgd.segIndex = nSegIndex;
            cgd.loc = loc;
            return cgd;
        }

        /// <summary>校准点, 带已有的采样值和表值</summary>
        public static CaliGridDate GetInitCaliDate(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, int nSegIndex, byte byCaliType, CailEnum.PointLoc loc, double setValue, double showValue, double meterValue)
        {
            // Builds on the segment-and-location overload, then fills in the stored readings.
            CaliGridDate cgd = GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nSegIndex, byCaliType, loc, setValue);
            cgd.ShowValue = showValue;
            cgd.MeterValue = meterValue;
            return cgd;
        }

        /// <summary>精度点(或线序点): 第 precIndex 个, 设定值 setValue</summary>
        public static CaliGridDate GetInitCaliDate(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, int precIndex, byte byCaliType, double setValue)
        {
            CaliGridDate cgd = new CaliGridDate();
            cgd.caliChl = caliChl;
            cgd.toolBox = toolBox;
            cgd.multiBox = multiBox;
            cgd.nRangeIndex = nRangeIndex;
            cgd.precIndex = precIndex;
            // Precision points reuse their index as the segment index.
            cgd.segIndex = precIndex;
            cgd.byCaliType = byCaliType;
            cgd.SetValue = setValue;
            // The full scale comes from caliChl.Box, not from toolBox or multiBox. With no channel
            // or no box, dRangeVal keeps its default.
            if (caliChl != null && caliChl.Box != null)
            {
                cgd.dRangeVal = Calculate.BoxCalc.GetRangeVal(caliChl.Box, nRangeIndex, byCaliType);
            }
            // Receives the point by reference after its channel, range and type are set. Whatever
            // it writes into cgd is what the caller gets back.
            CaliWorkType.GetStepAndMeterMode(ref cgd);
            cgd.StartTime = System.DateTime.Now;
            return cgd;
        }

        /// <summary>无万用表的点(温度)</summary>
        public static CaliGridDate GetInitCaliDate(CaliChannel caliChl, CailBox toolBox, int nRangeIndex, int precIndex, byte byCaliType, double setValue)
        {
            // Temperature points pass a null multiBox.
            return GetInitCaliDate(caliChl, toolBox, null, nRangeIndex, precIndex, byCaliType, setValue);
        }

        /// <summary>打表日志里的点: 通道 类型 量程 段</summary>
        public static string EquiAdjustPrint(CaliChannel caliChl, byte byCaliType, byte nRangeIndex, byte nSegIndex)
        {
            // Example: range 0 and segment 2 print as R1 S3.
            return string.Format("{0} {1} R{2} S{3}", caliChl, CaliType.Text(CaliType.GetType(byCaliType)), nRangeIndex + 1, nSegIndex + 1);
        }

        public static string EquiAdjustPrint(CaliChannel caliChl, byte byCaliType, int nRangeIndex, int nSegIndex)
        {
            // The cast to byte wraps values outside 0..255. For example, -1 becomes 255 and prints
            // as R256.
            return EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegIndex);
        }

        /// <summary>校准日志里的点: 通道 类型 量程</summary>
        public static string EquiCaliPrint(CaliChannel caliChl, byte byCaliType, byte nRangeIndex)
        {
            return string.Format("{0} {1} R{2}", caliChl, CaliType.Text(CaliType.GetType(byCaliType)), nRangeIndex + 1);
        }

        /// <summary>精度日志里的点: 通道 类型 量程 第几点</summary>
        public static string CaliAccuPrint(CaliChannel caliChl, byte byCaliType, byte nRangeIndex, int precIndex)
        {
            return string.Format("{0} {1} R{2} P{3}", caliChl, CaliType.Text(CaliType.GetType(byCaliType)), nRangeIndex + 1, precIndex + 1);
        }

        /// <summary>校准线程用配置的语言</summary>
        public static void ThreadUpdateLanguage(Thread thread, CaliSystemConfig config)
        {
            // A null config throws NullReferenceException here, before BTS is called.
            BTS.RefreshLanguage(config.Language, thread);
        }
    }
}
