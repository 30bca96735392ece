using System;
using System.Collections.Generic;
using System.IO;
using Common;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// DCR 导出的变体 (ExportDataDCR 按启动方式分派)
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>锡威达DCR: 256 通道 DCR 导出</summary>
        private void ExportMelvofenDcr256Ch(FixtureStatus fix)
        {
            // Same channel count and data as the 256-channel DCR export of galvivia (ExportPriralorDcr256Ch)
            ExportPriralorDcr256Ch(fix);
        }

        /// <summary>PRIRALOR_SH (含 KC, YPSB): DCR 导出</summary>
        private void ExportPRIRALOR_SH(FixtureStatus fix)
        {
            // The PRIRALOR DCR export of the same customer in this DCR dispatch (ExportPriralorDcr256Ch, DCR/温度检测/BYD DCIR chain)
            ExportPriralorDcr256Ch(fix);
        }

        /// <summary>
        /// 温度检测导出: 每个已测通道 (fix.ListDcirParams, 由 DCR 导出填入) 一行, 条码、温度、温补内阻、结果;
        /// 写到 DCR 导出同一目录的 TempDetection_{托盘码}_{配方名}.csv
        /// </summary>
        private bool ExportTempDetection(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            // Columns: the temperature values DcrParam carries (Temp, TempDCIR) with the cell identity, as a CSV beside the DCR workbook
            return WriteDcirParamCsv(fix, listFixtureConfig, "TempDetection",
                new[] { "DevID", "UnitID", "ChlID", "Barcode", "TestTime", "Temp", "TempDCIR(mΩ)", "Result" },
                p => new object[] { p.DevID, p.UnitID, p.ChlID, p.Barcode, p.TestTime, p.Temp, p.TempDCIR.ToString("f4"), p.Result });
        }

        /// <summary>
        /// BYD DCIR 导出: 每个已测通道一行, 条码、两段放电的电压电流与时间、DCIR、结果; 写到 BYDDCIR_{托盘码}_{配方名}.csv
        /// </summary>
        private bool ExportBYDDCIR_autoline(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            // The DCIR fields DcrParam carries (V1/I1/V2/I2, times, DCIR), laid out like the DCIR CSV of ExportKXDcirData (AutoLine.KXAndTJSpaceExport)
            return WriteDcirParamCsv(fix, listFixtureConfig, "BYDDCIR", BYDDCIRTitle, BYDDCIRRow);
        }

        // BYD DCIR 的列 (自动导出与通道菜单的手动导出 ExportBYDDCIR 共用)
        private static readonly string[] BYDDCIRTitle = { "DevID", "UnitID", "ChlID", "Barcode", "OpenVolt(mV)", "V1(mV)", "I1(mA)", "Time1(s)", "V2(mV)", "I2(mA)", "Time2(s)", "DCIR(mΩ)", "Result", "TestTime" };
        private static object[] BYDDCIRRow(DcrParam p)
        {
            return new object[] { p.DevID, p.UnitID, p.ChlID, p.Barcode, p.OpenVolt, p.V1, p.I1, p.V1Time, p.V2, p.I2, p.V2Time, p.DCIR.ToString("f4"), p.Result, p.TestTime };
        }

        // fix.ListDcirParams 每项一行写 CSV (路径同 GetExportPath, 扩展名 .csv)
        private bool WriteDcirParamCsv(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, string strType, string[] title, Func<DcrParam, object[]> row)
        {
            string strFilePath;
            if (!GetExportPath(fix, listFixtureConfig, strType, out strFilePath))
            {
                return false;
            }
            return WriteDcirParamCsvFile(fix, Path.ChangeExtension(strFilePath, ".csv"), strType, title, row);
        }

        // fix.ListDcirParams 每项一行写到 strFilePath
        private bool WriteDcirParamCsvFile(FixtureStatus fix, string strFilePath, string strType, string[] title, Func<DcrParam, object[]> row)
        {
            try
            {
                CsvStreamWriter csv = new CsvStreamWriter(strFilePath);
                for (int c = 0; c < title.Length; c++)
                {
                    csv[1, c + 1] = title[c];
                }
                int nRow = 2;
                foreach (DcrParam p in fix.ListDcirParams)
                {
                    object[] values = row(p);
                    for (int c = 0; c < values.Length; c++)
                    {
                        csv[nRow, c + 1] = Convert.ToString(values[c]);
                    }
                    nRow++;
                }
                csv.Save();
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(strType + "()" + ex.ToString());
                return false;
            }
        }
    }
}
