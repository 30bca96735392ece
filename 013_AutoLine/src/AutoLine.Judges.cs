using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// 启动前/完成后各模式的判定: XWD, AGEING(BIS) 启动前条码判定, 芯片锂电 BIS 结果判定, JQDCIR 标记, 容量离散, 开电流检测开关, 容量夹具本地条码
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// XWD检测 (敲击剥离强度/卷绕EOL): 启动前判定条码, 有条码的通道才启动
        /// </summary>
        // As its sibling branches (JudgeSTFResultIsNG / JudgeM6RBarcodeIsNG): only the barcode presence is judged
        private bool JudgeXWD112ResultIsNG(FixtureStatus fix)
        {
            return JudgeBarcodeNotEmpty(fix);
        }

        /// <summary>
        /// AGEING (BIS): 启动前判定条码, 有条码的通道才启动
        /// </summary>
        // As its sibling branches (JudgeSTFResultIsNG): only the barcode presence is judged
        private bool JudgeBISResultIsNG(FixtureStatus fix)
        {
            return JudgeBarcodeNotEmpty(fix);
        }

        /// <summary>
        /// 芯片锂电 (CCD/ICT 追踪工位) 测试完成后的结果判定
        /// </summary>
        // As the other local result getters (JMYW_fnGetResultInfo...): the result is judged locally by GetLocalResult (BTS judge items, else channel protection)
        private void JudgeBisReslut(FixtureStatus fix)
        {
            GetLocalResult(fix);
        }

        /// <summary>
        /// JQDCIR (磷酸铁锂cell电芯DCIR和静置): 启动前把没有条码的通道标记为 NG
        /// </summary>
        // The mark is chlNG of an empty barcode (as JudgeBarcodeNotEmpty sets it); DicBarcode is left as it is
        private void JQDCIR_fnUpdataMark(FixtureStatus fix)
        {
            List<FixtureConfig> channels = _config.GetChlConfig(fix.FixtureID - 1);
            List<int> listNG = new List<int>();
            foreach (FixtureConfig cfg in channels)
            {
                BarcodeDefine barcode = fix.ListBarcode != null && cfg.Index < fix.ListBarcode.Count ? fix.ListBarcode[cfg.Index] : null;
                if (barcode == null || string.IsNullOrWhiteSpace(barcode.Barcode))
                {
                    SetChannelNG(fix, cfg);
                    listNG.Add(cfg.Index + 1);
                }
            }
            WriteChlNoNG(fix, listNG);
        }

        /// <summary>
        /// 容量离散计算: 夹具内已测通道容量的最大、最小、平均及极差, 记录日志
        /// </summary>
        // The config has no scatter limit, so the scatter is only calculated and logged
        private void CapacityScatterCalculat(FixtureStatus fix)
        {
            try
            {
                List<double> listCap = new List<double>();
                foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    Channel chl = LookForChl(fix.FixtureID, cfg, false);
                    if (chl != null && chl.Cap > 0)
                    {
                        listCap.Add(chl.Cap);
                    }
                }
                if (listCap.Count == 0)
                {
                    return;
                }
                LogFile.LogHit(string.Format("夹具{0} {1}: 最大{2:f4} 最小{3:f4} 平均{4:f4} 极差{5:f4}", fix.FixtureID, Common.Resource.Resource.CapScatterPrt,
                    listCap.Max(), listCap.Min(), listCap.Average(), listCap.Max() - listCap.Min()));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CapacityScatterCalculat()" + ex.ToString());
            }
        }

        /// <summary>
        /// 启动前向夹具记录开电流检测开关 (bOpen: 是否开启)
        /// </summary>
        // The switch is kept on the fixture (IsOpenCurrentTest) and logged; no device command is sent
        private void SenOpenCurrCheckSinge(FixtureStatus fix, bool bOpen)
        {
            fix.IsOpenCurrentTest = bOpen;
            LogFile.LogHit(string.Format("夹具{0} 开电流检测:{1}", fix.FixtureID, bOpen));
        }

        /// <summary>
        /// 容量夹具从本地条码文件读取条码 (路径与文件名同 GetBarcodePath)
        /// </summary>
        // Path and file as GetBarcodePath's capacity-fixture branch, read as the Ini reload of RepeatGetBarcode reads it.
        private void GetLocalBarcode(FixtureStatus fix)
        {
            string strBarcodeFileName = string.Empty;
            string path = GetBarcodePath(fix, ref strBarcodeFileName);
            fix.ListBarcode = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.Ini, path, strBarcodeFileName, (int)BarcodeCountEachUnit, false);
        }
    }
}
