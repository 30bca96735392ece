using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Ndc;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// 各客户的结果上抛/解析 (联赢, 长虹, 嘉拓, WX, 先进半固态, StartBtsIntegration), 富华 DCR 导出, GYS dQdV 数据
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>联赢上传结果</summary>
        // The ML customers' result push (BRANEMEX/LANLANO_fnUpdateResultToWCF -> PRIRALOR_fnUpdateResultToWCF)
        public bool AnalyticThrowData_ML(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }

        /// <summary>长虹ML: 解析数据上传</summary>
        // As AnalyticThrowData_GARDELIX, whose insert grades channels with the CTE (长虹) sorting file (GetSortFileContent_CTE/CriticalResult_CTE)
        public bool AnalyticThrowData_CTE(FixtureStatus fix)
        {
            return AnalyticThrowData_GARDELIX(fix);
        }

        /// <summary>嘉拓ML 结果上抛</summary>
        // The ML customers' result push (PRIRALOR_fnUpdateResultToWCF)
        public bool AnalyticThrowData_JALDELIN(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }

        /// <summary>WX 结果上抛</summary>
        // WX runs the dispatch WCF (StartWCFWX) like the ML customers, so the result goes out through the same push (PRIRALOR_fnUpdateResultToWCF)
        public bool WXUploadData(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }

        /// <summary>先进半固态 结果上抛</summary>
        // The WCF result push of the other customers in the same dispatch (PRIRALOR_fnUpdateResultToWCF)
        public bool ZENNOREXUploadResult(FixtureStatus fix)
        {
            return PRIRALOR_fnUpdateResultToWCF(fix);
        }

        /// <summary>StartBtsIntegration: 解析测试数据得结果</summary>
        // As the local result getters of the other integration modes (JMYW_fnGetResultInfo -> GetLocalResult)
        private void Analyticaldata(FixtureStatus fix)
        {
            GetLocalResult(fix);
        }

        /// <summary>
        /// 富华DCR 导出 (fixData: 取数据的夹具)
        /// </summary>
        // As the DCR exports of the same switch (ExportMelvofenDcr256Ch -> ExportPriralorDcr256Ch); the caller passes the same
        // fixture twice and false; the flag is not used
        private void ExportJalnenorDcr2Ch(FixtureStatus fix, FixtureStatus fixData, bool bFlag)
        {
            ExportPriralorDcr256Ch(fixData);
        }

        /// <summary>
        /// GYS dQdV: 每条记录与上一条之间的 dQ/dV (键: 0 起的记录号), 以及合格工步里充电记录前/中/后三段的最大 dQdV 及其电压
        /// </summary>
        // Fills dQdVData/dQdVParam (ATLCmdInfo.cs) as ExportT_CellBaseData reads them (dicChlDQDV[i2] for every record i2).
        // The two area values and DTCHECK stay at their defaults.
        private dQdVData GetdQdVData(NdcFile ndc, FixtureConfig cfg, List<UInt32> ilstGoodStepID)
        {
            dQdVData oData = new dQdVData();
            oData.DTCHECK = string.Empty;
            List<dQdVParam> listCharge = new List<dQdVParam>();
            List<double> listChargeV = new List<double>();
            double dLastQ = 0, dLastV = 0;
            int nLastT = 0;
            uint nCount = ndc.DataCount(0, 0);
            for (UInt32 i2 = 0; i2 < nCount; i2++)
            {
                ndc.Seek(0, (i2 + 1));
                double q = ndc.CCap();
                double v = ndc.Volt();
                int t = (int)ndc.TestTime();
                dQdVParam p = new dQdVParam
                {
                    DevID = cfg.DevID,
                    UnitID = cfg.UnitID,
                    ChlID = cfg.ChlID,
                    Q1 = i2 == 0 ? q : dLastQ,
                    V1 = i2 == 0 ? v : dLastV,
                    T1 = i2 == 0 ? t : nLastT,
                    Q2 = q,
                    V2 = v,
                    T2 = t,
                };
                oData.dicChlDQDV[i2] = p;
                if (ilstGoodStepID.Contains(i2) && StepType.IsCharge((StepType.type)ndc.StepType()) && !double.IsInfinity(p.dQdV))
                {
                    listCharge.Add(p);
                    listChargeV.Add(v);
                }
                dLastQ = q;
                dLastV = v;
                nLastT = t;
            }
            // 充电记录按顺序均分为前期/中期/后期三段
            int nPart = listCharge.Count / 3;
            if (nPart > 0)
            {
                Func<int, int, Tuple<double, double>> peak = (start, end) =>
                {
                    int iMax = start;
                    for (int i = start; i < end; i++)
                    {
                        if (listCharge[i].dQdV > listCharge[iMax].dQdV)
                        {
                            iMax = i;
                        }
                    }
                    return Tuple.Create(listCharge[iMax].dQdV, listChargeV[iMax]);
                };
                Tuple<double, double> start3 = peak(0, nPart);
                Tuple<double, double> middle3 = peak(nPart, 2 * nPart);
                Tuple<double, double> end3 = peak(2 * nPart, listCharge.Count);
                oData.dDQDVStart = start3.Item1;
                oData.dDQDVStartV = start3.Item2;
                oData.dDQDVMax = middle3.Item1;
                oData.dDQDVMaxV = middle3.Item2;
                oData.dDQDVEnd = end3.Item1;
                oData.dDQDVEndV = end3.Item2;
            }
            return oData;
        }
    }
}
