/*
 * Writes one fixture's step-level data to a single CSV in this customer's layout. Start checks the
 * export path and fetches the rows with a default report config. It then writes three fixed
 * columns followed by one column per ExportCol value, and GetValue picks each cell. Any exception
 * is logged, shown as a tip for the fixture and turned into false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoLineLogistics.Process.Export.Customize;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;

namespace AutoLineLogistics.Process.Export.VIP
{
    /// <summary>
    /// 江苏万林 (DORMELOR) 定制导出: 每个夹具一个 CSV, 每行一个通道的一个工步, 列按 ExportCol 的顺序,
    /// 文件在导出目录 strExportPath 下, 名为 化成名_夹具号.csv
    /// </summary>
    public class ExportDORMELOR
    {
        /// <summary>
        /// Header i goes to column i + 4, and the value for col goes to column (int)col + 4. The
        /// names line up with the data only while each ExportCol value i names the same quantity as
        /// ColNames[i].
        /// </summary>
        private static readonly string[] ColNames = { "开路电压", "平均电压", "截止电压", "绝对时间", "工步时间", "容量", "电流", "截止电流", "恒流充电容量", "恒压充电容量", "恒流比", "恒压压力", "中值电压" };

        public bool Start(FixStatusPlus fix)
        {
            try
            {
                string strDir = ConfigVariable.Instance.ConfigPlus.strExportPath;
                // Without an export path nothing is written, and the fixture gets an error tip.
                if (string.IsNullOrWhiteSpace(strDir))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.ExportPathIsEmptyNotConfigured);
                    return false;
                }
                // Uses a default CtReportConfig, not one taken from configuration.
                List<StepInfoData> rows = new GetStepInfoData().GetAllChlListStepInfoData(fix, new Common.AutoLinePlusConfig.ExportData.CtReportConfig());
                if (rows == null)
                {
                    // A failed fetch returns false without a tip.
                    return false;
                }

                Directory.CreateDirectory(strDir);
                CsvStreamWriter csv = new CsvStreamWriter(Path.Combine(strDir, string.Format("{0}_{1}.csv", fix.FormationName, fix.FixtureID)));
                // Row 1 is the header; columns 1 to 3 are fixed and the data starts at column 4.
                csv[1, 1] = "条码";
                csv[1, 2] = "通道";
                csv[1, 3] = "工步";
                for (int i = 0; i < ColNames.Length; i++)
                {
                    csv[1, i + 4] = ColNames[i];
                }
                int nRow = 2;
                // OrderBy is stable, so the steps of one channel keep the order in which they were
                // fetched.
                foreach (StepInfoData r in rows.OrderBy(r => r.chlIndexID))
                {
                    csv[nRow, 1] = r.BarCode;
                    csv[nRow, 2] = (r.chlIndexID).ToString();
                    csv[nRow, 3] = r.strStepID;
                    foreach (ExportCol col in Enum.GetValues(typeof(ExportCol)))
                    {
                        csv[nRow, (int)col + 4] = GetValue(r, col);
                    }
                    nRow++;
                }
                csv.Save();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportDORMELOR Exception " + ex);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, ex.Message);
                return false;
            }
        }

        /// <summary>一列的值; 恒流/恒压充电容量由充电容量和恒流比分出, 不是恒流转恒压的工步为空</summary>
        private static string GetValue(StepInfoData r, ExportCol col)
        {
            switch (col)
            {
                case ExportCol.OpenVol: return r.StartVoltage;
                case ExportCol.AverVol: return r.EveVlot;
                case ExportCol.EndVol: return r.EndVoltage;
                case ExportCol.AbsoluteTime: return r.AbsoluteTime;
                case ExportCol.StepWorkTime: return r.RelativeTime;
                case ExportCol.Capacity: return r.Capacity;
                case ExportCol.Electricity: return r.StartCurrent;
                case ExportCol.EndCurrent: return r.EndCurrent;
                case ExportCol.CCProportion: return r.ConstantCurrentRatio;
                case ExportCol.CVPressure: return r.EndPress;
                case ExportCol.MidVolt: return r.MidVolt;
                case ExportCol.CCChargingCap:
                case ExportCol.CVChargingCap:
                    // Worked example: ratio 0.8 and charge capacity 10 give a constant-current
                    // value of 8.0000 and a constant-voltage value of 2.0000. If either text does
                    // not parse, both cells are empty. Parsing and formatting use the current
                    // culture.
                    double ratio, cap;
                    if (!double.TryParse(r.ConstantCurrentRatio, out ratio) || !double.TryParse(r.ChargeCapacity, out cap))
                    {
                        return "";
                    }
                    double cc = cap * ratio;
                    return (col == ExportCol.CCChargingCap ? cc : cap - cc).ToString("f4");
            }
            // Any ExportCol value not handled in the switch gives an empty cell.
            return "";
        }
    }
}
