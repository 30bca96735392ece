/*
 * Writes the same tables as the CSV exporter into .xlsx files. Both public methods get their
 * tables and paths from CustomizeExportCsv's static helpers, so the columns and file names match
 * the CSV output except for the extension. Save puts each table into a single sheet of a new
 * workbook and reports failure as false with the exception message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AutoLineLogistics.Static;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 自定义导出 Excel (.xlsx): 内容与文件位置同 CustomizeExportCsv, 一个工作表
    /// </summary>
    public class CustomizeExportExcel
    {
        /// <summary>每个电池一行</summary>
        public bool AggregateData_Excel(FixStatusPlus fix, CustomExportData item, out string error)
        {
            List<List<string>> table = CustomizeExportCsv.BuildStepTable(fix, item, out error);
            if (table == null)
            {
                return false;
            }
            return Save(table, CustomizeExportCsv.GetFilePath(fix, item, "", ".xlsx"), out error);
        }

        /// <summary>每个通道一个文件</summary>
        public bool DataPerChannel_Excel(FixStatusPlus fix, CustomExportData item, out string error)
        {
            Dictionary<string, List<List<string>>> tables = CustomizeExportCsv.BuildRecordTables(fix, out error);
            if (tables == null)
            {
                return false;
            }
            // Stops at the first file that fails to save; earlier files stay on disk.
            foreach (var kv in tables)
            {
                if (!Save(kv.Value, CustomizeExportCsv.GetFilePath(fix, item, "_" + kv.Key, ".xlsx"), out error))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool Save(List<List<string>> table, string strPath, out string error)
        {
            error = string.Empty;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                IWorkbook book = new XSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet1");
                for (int r = 0; r < table.Count; r++)
                {
                    // NPOI counts rows and cells from 0, unlike the CSV writer's 1-based indexer,
                    // so no offset is added here.
                    IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < table[r].Count; c++)
                    {
                        // Every cell is stored as text, numbers included.
                        row.CreateCell(c).SetCellValue(table[r][c]);
                    }
                }
                // FileMode.Create replaces any file of the same name, and the using block closes
                // the stream even if Write throws.
                using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }
}
