/*
 * Row-writing helpers for Excel exports, plus the GARRIVAN sheet handler. The row wrappers and
 * GetCellValue forward to the shared _sheetRowWriter, so each row is opened with AddRowHead,
 * filled with AddCell and closed with AddRowTail on the same stream. The GARRIVAN handler walks
 * _GARRIVANExportDataList one row per item and takes each numeric column's style from
 * GARRIVANColumnStyle. MergeCells and SaveExcel work directly on an NPOI workbook.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using BtsExcel = BTSDALib.Export.BtsExcel;

namespace AutoLine
{
    /// <summary>
    /// 拉线工程: Excel 导出的行写入帮助
    /// 各导出先建好表(列宽、样式), 再由写表函数经 AddRowHead/AddCell/AddRowTail 把行写到
    /// e.stream(BtsExcel.SheetWriter, 指向该表), 最后 SaveExcel 存盘
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 行写入(样式序号按表所在工作簿取, 与各导出 StylesTable.PutStyle 得到的序号一致)
        /// </summary>
        private readonly BtsExcel _sheetRowWriter = new BtsExcel();

        /// <summary>
        /// GARRIVAN 导出的行, 每个已启动通道一行(GetExportDataGARRIVAN 填入)
        /// </summary>
        private List<GARRIVANExportData> _GARRIVANExportDataList = new List<GARRIVANExportData>();

        /// <summary>
        /// Each AddRowHead is paired with one AddRowTail, as in the GARRIVAN handler below.
        /// </summary>
        private void AddRowHead(StreamWriter sw, int nRowIndex)
        {
            _sheetRowWriter.AddRowHead(sw, nRowIndex);
        }

        private void AddCell(StreamWriter sw, int nRowIndex, int nColIndex, string strValue, ST_CellType t, uint nStyle)
        {
            _sheetRowWriter.AddCell(sw, nRowIndex, nColIndex, strValue, t, nStyle);
        }

        private void AddRowTail(StreamWriter sw)
        {
            _sheetRowWriter.AddRowTail(sw);
        }

        /// <summary>文本单元格</summary>
        private CT_Cell GetCellValue(string strValue)
        {
            return _sheetRowWriter.GetCellValue(strValue);
        }

        /// <summary>数字单元格(NaN/无穷写为空文本)</summary>
        private CT_Cell GetCellValue(double dValue)
        {
            return _sheetRowWriter.GetCellValue(dValue);
        }

        /// <summary>
        /// 合并单元格, 行列号从 1 起(与 Excel 的行号一致)
        /// </summary>
        private void MergeCells(ISheet sheet, int nFirstRow, int nLastRow, int nFirstCol, int nLastCol)
        {
            // NPOI's CellRangeAddress is zero-based, so one is subtracted from each bound:
            // MergeCells(sheet, 1, 2, 1, 3) merges Excel A1:C2, i.e. rows 0-1 and columns 0-2.
            sheet.AddMergedRegion(new CellRangeAddress(nFirstRow - 1, nLastRow - 1, nFirstCol - 1, nLastCol - 1));
        }

        /// <summary>
        /// 工作簿存为文件(覆盖已有文件, 目录不存在时先建)
        /// </summary>
        private void SaveExcel(IWorkbook workbook, string strPath)
        {
            // A bare file name gives an empty directory, which is skipped instead of being passed
            // to CreateDirectory.
            string dir = Path.GetDirectoryName(strPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // FileMode.Create truncates an existing file, and the using block closes the stream
            // even if Write throws.
            using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        /// <summary>
        /// 写 GARRIVAN 数据行: 表头占 0~2 行, 每个通道一行从第 3 行起, 38 列与第 2 行的列标题一一对应
        /// </summary>
        void GARRIVAN_fnSheetData_OnWriteSheetData(BtsExcel.EventWriteSheet e)
        {
            // Rows 0 to 2 hold the header, so data starts at row 3, and nCol restarts at 0 for
            // each item.
            int nRow = 3;
            foreach (GARRIVANExportData item in _GARRIVANExportDataList)
            {
                int nCol = 0;
                AddRowHead(e.stream, nRow);
                // The date is stored as an OLE Automation serial number so that the date-time
                // style can display it.
                CT_Cell cell = GetCellValue(item.Date.ToOADate());
                AddCell(e.stream, nRow, nCol++, cell.v, cell.t, _DateTimeStyle);
                cell = GetCellValue(item.BarCode);
                AddCell(e.stream, nRow, nCol++, cell.v, cell.t, _default);

                // The array order sets the column layout: after date (0) and barcode (1), the 36
                // values fill columns 2 to 37.
                double[] values = new double[]
                {
                    //初始
                    item.StartMaxVolt, item.StartMinVolt, item.StartDiffVolt,
                    //充电初始
                    item.ChgStartT1, item.ChgStartT2, item.ChgStartT3, item.ChgStartT4,
                    //充电末期
                    item.ChgEndT1, item.ChgEndT2, item.ChgEndT3, item.ChgEndT4,
                    item.ChgEndMaxVolt, item.ChgEndMinVolt, item.ChgEndDiffVolt,
                    //放电初始
                    item.DChgStartT1, item.DChgStartT2, item.DChgStartT3, item.DChgStartT4,
                    //放电末期
                    item.DChgEndT1, item.DChgEndT2, item.DChgEndT3, item.DChgEndT4,
                    item.DChgEndMaxVolt, item.DChgEndMinVolt, item.DChgEndDiffVolt,
                    //放电容量 回充
                    item.DChgCap, item.RChg,
                    //出厂电压差
                    item.FactoryMaxVolt, item.FactoryMinVolt, item.FactoryDiffVolt,
                    //充电冲击
                    item.ChgStrikeMaxVolt, item.ChgStrikeMinVolt, item.ChgStrikeDiffVolt,
                    //放电冲击
                    item.DChgStrikeMaxVolt, item.DChgStrikeMinVolt, item.DChgStrikeDiffVolt,
                };
                foreach (double value in values)
                {
                    // 电压与容量四位小数, 温度、压差(mV)与回充率一位小数
                    cell = GetCellValue(value);
                    // The style is picked by column index, so inserting or reordering a value in
                    // the array shifts which columns get _DoubleStyle1.
                    AddCell(e.stream, nRow, nCol, cell.v, cell.t, GARRIVANColumnStyle(nCol));
                    nCol++;
                }
                AddRowTail(e.stream);
                nRow++;
            }
        }

        /// <summary>GARRIVAN 数据列的样式: 最高/最低电压与放电容量用 _DoubleStyle1, 其余用 _DoubleStyle2</summary>
        private uint GARRIVANColumnStyle(int nCol)
        {
            // Because values start at column 2, these indices are the max/min voltages of each
            // group (for example 13/14 charge end, 35/36 discharge strike) and 27, the discharge
            // capacity. Difference voltages, temperatures and 28, the recharge, fall to the
            // default.
            switch (nCol)
            {
                case 2: case 3:
                case 13: case 14:
                case 24: case 25:
                case 27:
                case 29: case 30:
                case 32: case 33:
                case 35: case 36:
                    return _DoubleStyle1;
                default:
                    return _DoubleStyle2;
            }
        }
    }
}
