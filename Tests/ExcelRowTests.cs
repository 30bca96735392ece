/*
 * Writes rows into NPOI XSSF sheets through BtsExcel's streaming writer, saves the workbook into a
 * temporary folder and reopens it with NPOI to read values and styles back. AddRow takes 1-based
 * row and column IDs, so its row 1 comes back as NPOI's GetRow(0). One test uses the title and
 * default styles of a workbook from CreateWorkBook. The other registers its own number-format
 * style in a workbook it made itself and passes the style's id to AddCell.
 */
using System;
using System.IO;
using BTSDALib.Export;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// BtsExcel rows as the AutoLine reports write them: whole text rows and column widths by
    /// 1-based row/column IDs, and cells styled by a style id the caller put in its own workbook.
    /// </summary>
    public class ExcelRowTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "excel-rows-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Directory.Delete throws on a missing directory, so its existence is checked first.
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        private XSSFWorkbook SaveAndLoad(BtsExcel excel, XSSFWorkbook wb)
        {
            string path = Path.Combine(_dir, "r.xlsx");
            excel.SaveExcel(wb, path);
            // The stream is closed once the workbook is read, leaving the file free for Dispose to
            // delete.
            using (FileStream fs = File.OpenRead(path))
            {
                return new XSSFWorkbook(fs);
            }
        }

        [Fact]
        public void ReportRowsGoToTheirOneBasedRowsWithTitleAndDefaultStyles()
        {
            BtsExcel excel = new BtsExcel();
            // The Right alignment given here reappears on the default style checked below.
            XSSFWorkbook wb = excel.CreateWorkBook("BTS", "AggregateData", HorizontalAlignment.Right);
            XSSFSheet sheet = excel.CreateSheet(wb, "结果导出", 0, true);
            // Column ID 1 is NPOI column 0; NPOI stores widths in 1/256 of a character, so 10
            // reads back as 2560.
            excel.SetColIDWidth(sheet, 1, 10);
            var e = new BtsExcel.EventWriteSheet(sheet, 0);
            excel.AddRow(e.stream, 1, 2, new[] { "通道号", "测试结果" }, excel.TitleStyle(wb));
            excel.AddRow(e.stream, 2, 2, new[] { "1", "NG" }, excel.DefaultStyle(wb));

            ISheet loaded = SaveAndLoad(excel, wb).GetSheet("结果导出");
            Assert.Equal(10 * 256, loaded.GetColumnWidth(0));
            Assert.Equal("通道号", loaded.GetRow(0).GetCell(0).StringCellValue);
            Assert.True(loaded.GetRow(0).GetCell(1).CellStyle.GetFont(loaded.Workbook).IsBold);
            Assert.Equal("NG", loaded.GetRow(1).GetCell(1).StringCellValue);
            Assert.False(loaded.GetRow(1).GetCell(1).CellStyle.GetFont(loaded.Workbook).IsBold);
            Assert.Equal(HorizontalAlignment.Right, loaded.GetRow(1).GetCell(0).CellStyle.Alignment);
        }

        [Fact]
        public void CellStyleIdIsLookedUpInTheSheetsOwnWorkbook()
        {
            // The workbook is made by the caller (as the N4C2 backup does), not by CreateWorkBook.
            XSSFWorkbook wb = new XSSFWorkbook();
            StylesTable st = wb.GetStylesSource();
            XSSFCellStyle style = (XSSFCellStyle)st.CreateCellStyle();
            style.DataFormat = (short)st.PutNumberFormat("0.0000");
            // PutStyle returns the style's index in this workbook's styles table, and that index
            // is the id AddCell takes.
            uint styleId = (uint)st.PutStyle(style);
            XSSFSheet sheet = (XSSFSheet)wb.CreateSheet("Record");
            BtsExcel excel = new BtsExcel();
            var e = new BtsExcel.EventWriteSheet(sheet, 2);
            // AddRowHead opens the row, the cells follow, and AddRowTail closes it; here row 1 is
            // read back at NPOI index 1.
            excel.AddRowHead(e.stream, 1);
            // GetCellValue gives the value and its cell type as the pair that AddCell needs.
            var cell = excel.GetCellValue(3.5);
            excel.AddCell(e.stream, 1, 0, cell.v, cell.t, styleId);
            excel.AddRowTail(e.stream);

            ICell loaded = SaveAndLoad(excel, wb).GetSheet("Record").GetRow(1).GetCell(0);
            Assert.Equal(3.5, loaded.NumericCellValue);
            Assert.Equal("0.0000", loaded.CellStyle.GetDataFormatString());
        }
    }
}
