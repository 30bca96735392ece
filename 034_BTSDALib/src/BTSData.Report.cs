/*
 * Adds Cycle and Step statistics sheets to an export workbook. WriteStatistics picks the sheets
 * from the export type, computes the cycle statistics once and fills both sheets from that one
 * list. Head writes row 0 and Row writes numbers from column 0, so data rows start at row 1.
 */
using System.Collections.Generic;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using NPOI.SS.UserModel;

namespace BTSDALib
{
    /// <summary>
    /// 文件导出(BTSDAExReport)按报表类型加的统计页: 循环页(每循环的充放电容量、能量、效率、时间),
    /// 工步页(每工步的起止、电压、容量、能量). 分层、常规、自定义报表两页都有, 循环报表只有循环页,
    /// 化成报表只有工步页, 工况模拟只有记录页
    /// </summary>
    public partial class BTSData
    {
        private static readonly string[] CycleHead =
        {
            "Cycle", "ChgCap(Ah)", "DchgCap(Ah)", "ChgEng(Wh)", "DchgEng(Wh)", "Efficiency(%)", "ChgTime(s)", "DchgTime(s)",
        };

        private static readonly string[] StepHead =
        {
            "Cycle", "Step", "StepType", "StartSeqID", "EndSeqID", "Time(s)", "StartVolt(V)", "EndVolt(V)",
            "ChgCap(Ah)", "DchgCap(Ah)", "ChgEng(Wh)", "DchgEng(Wh)",
        };

        internal static void WriteStatistics(NdcFile ndc, IWorkbook book, SystemDA.ExportType type)
        {
            // Layer, general and custom reports get both sheets, cycle reports get only Cycle, and
            // HCP statistical reports get only Step; any other type returns before statistics are
            // computed.
            bool cycle = type == SystemDA.ExportType.Layer || type == SystemDA.ExportType.GeneralReport
                || type == SystemDA.ExportType.CustomReport || type == SystemDA.ExportType.CycleReport;
            bool step = type == SystemDA.ExportType.Layer || type == SystemDA.ExportType.GeneralReport
                || type == SystemDA.ExportType.CustomReport || type == SystemDA.ExportType.HCPStatisticalReport;
            if (!cycle && !step)
            {
                return;
            }
            List<CycleParam> cycles = ndc.CycleStatisticsEx(new NdcFile.CycleStatisticsCnd { CCStep = true, DCStep = true, RestStep = true });
            if (cycle)
            {
                ISheet sheet = Head(book.CreateSheet("Cycle"), CycleHead);
                int r = 1;
                foreach (CycleParam cp in cycles)
                {
                    // Efficiency is discharge capacity over charge capacity in percent, and 0 when
                    // nothing was charged; DCap 0.95 with CCap 1.0 gives 95.
                    Row(sheet.CreateRow(r++), cp.CycleID, cp.CCap, cp.DCap, cp.CEng, cp.DEng,
                        cp.CCap == 0 ? 0 : cp.DCap / cp.CCap * 100, cp.ChgTime, cp.DChgTime);
                }
            }
            if (step)
            {
                ISheet sheet = Head(book.CreateSheet("Step"), StepHead);
                int r = 1;
                foreach (CycleParam cp in cycles)
                {
                    // Steps are listed cycle by cycle with one running row counter, so the sheet
                    // has one row per step across all cycles.
                    foreach (StepParam sp in cp.ListStep)
                    {
                        IRow row = sheet.CreateRow(r++);
                        Row(row, sp.CycleID, sp.StepID);
                        row.CreateCell(2).SetCellValue(StepType.Text(sp.StepTypee));
                        // Columns 3 to 11 take the nine values in the order of StepHead after
                        // StepType; the array is rebuilt for each cell.
                        for (int i = 0; i < 9; i++)
                        {
                            row.CreateCell(3 + i).SetCellValue(new double[] { sp.StartSeqID, sp.EndSeqID, sp.TestTime, sp.StartVolt, sp.EndVolt, sp.CCap, sp.DCap, sp.CEng, sp.DEng }[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the sheet, so a caller can create the sheet and write its heading in one
        /// expression.
        /// </summary>
        private static ISheet Head(ISheet sheet, string[] head)
        {
            IRow row = sheet.CreateRow(0);
            for (int i = 0; i < head.Length; i++)
            {
                row.CreateCell(i).SetCellValue(head[i]);
            }
            return sheet;
        }

        private static void Row(IRow row, params double[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                row.CreateCell(i).SetCellValue(values[i]);
            }
        }
    }
}
