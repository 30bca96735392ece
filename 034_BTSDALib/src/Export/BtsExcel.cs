/*
 * Wraps NPOI to build xlsx reports: it creates a workbook and sheets, writes rows and cells, sets
 * widths and merges, draws line charts and saves the file. It keeps several kinds of cell style: a
 * text style, one cached number style per decimal count, and a title and data style pair for the
 * latest workbook. CreateWorkBook must run first, because GetStyle works on the workbook it
 * stores. Rows are written through StreamWriter parameters that must really be SheetWriter
 * objects: AddRowHead picks or creates a row, AddCell fills it and AddRowTail forgets it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.SS.UserModel.Charts;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace BTSDALib.Export
{
    /// <summary>
    /// 报表的 xlsx 工作簿: 样式(按小数位数)、单元格值和逐行写数据.
    /// 行经 AddRowHead/AddCell/AddRowTail 写到 SheetWriter 指向的工作表(NPOI 的普通接口)
    /// </summary>
    public class BtsExcel
    {
        /// <summary>
        /// 写行的目标: 调用者按 StreamWriter 传递, 行写到 Sheet 上
        /// </summary>
        public class SheetWriter : StreamWriter
        {
            public XSSFSheet Sheet { get; }
            public int SheetIndex { get; }
            /// <summary>
            /// The row opened by AddRowHead; AddCell reuses it when the row number matches, and
            /// AddRowTail clears it.
            /// </summary>
            internal IRow Row;

            /// <summary>
            /// The base writer wraps Stream.Null, so any text written to it is discarded; only
            /// Sheet and Row matter.
            /// </summary>
            public SheetWriter(XSSFSheet sheet, int nSheetIndex) : base(Stream.Null)
            {
                Sheet = sheet;
                SheetIndex = nSheetIndex;
            }
        }

        /// <summary>写工作表行的事件参数(stream 为指向该表的 SheetWriter)</summary>
        public class EventWriteSheet : EventArgs
        {
            public SheetWriter stream;
            public int SheetIndex;
            public ISheet Sheet;

            public EventWriteSheet(XSSFSheet sheet, int nSheetIndex)
            {
                stream = new SheetWriter(sheet, nSheetIndex);
                SheetIndex = nSheetIndex;
                Sheet = sheet;
            }
        }

        /// <summary>折线图: 每条线(名称, 数据起点(列,行), X 值起点(列,行)), 共 DataCount 个点</summary>
        public class ChartParam
        {
            /// <summary>
            /// Item2 is where the Y values start and Item3 is where the X values start, each given
            /// as Point(X = column, Y = row), 0-based.
            /// </summary>
            public List<Tuple<string, Point, Point>> listLines = new List<Tuple<string, Point, Point>>();
            /// <summary>true: 数据按行横排; false: 按列竖排</summary>
            public bool Horizontal;
            public int DataCount;
            public ISheet SheetData;
            public ISheet sheet;
            public int col1, row1, col2, row2;
            public string Title = string.Empty;
            public string XAxisName = string.Empty;
            public string YAxisName = string.Empty;
            public double dYAxisValue;
            public double dYMinValue;
            public int AxisTitleSize;
            public bool HasYMajorGridlines;
            public bool CrossBetween;
        }

        private XSSFWorkbook _workbook;
        private HorizontalAlignment _align = HorizontalAlignment.General;
        /// <summary>
        /// Maps a decimal count to a style index in the current workbook; CreateWorkBook clears it
        /// because the indexes belong to one workbook.
        /// </summary>
        private readonly Dictionary<int, uint> _dicStyle = new Dictionary<int, uint>();

        /// <summary>文本单元格的样式</summary>
        public uint Style0 { get; private set; }

        public XSSFWorkbook CreateWorkBook(string strCreator, string strTitle, HorizontalAlignment align)
        {
            _workbook = new XSSFWorkbook();
            _align = align;
            _dicStyle.Clear();
            var props = _workbook.GetProperties().CoreProperties;
            props.Creator = strCreator;
            props.Title = strTitle;
            // This plain style with only the alignment becomes Style0, which GetCellValue uses.
            ICellStyle style = _workbook.CreateCellStyle();
            style.Alignment = align;
            Style0 = (uint)style.Index;
            return _workbook;
        }

        /// <param name="nSheetIndex">调用者分派写行用的表序号</param>
        /// <param name="bSelect">设为选中的表</param>
        public XSSFSheet CreateSheet(XSSFWorkbook workbook, string strSheetName, int nSheetIndex = 0, bool bSelect = false)
        {
            // CreateSafeSheetName replaces characters Excel rejects and shortens long names.
            XSSFSheet sheet = (XSSFSheet)workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(strSheetName));
            if (bSelect)
            {
                workbook.SetActiveSheet(workbook.GetSheetIndex(sheet));
            }
            return sheet;
        }

        public void SaveExcel(XSSFWorkbook workbook, string strPath)
        {
            // Creates a missing parent folder first; an existing file is replaced.
            string dir = Path.GetDirectoryName(strPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        /// <summary>nDecPt 位小数的数字样式(同位数共用一个)</summary>
        public uint GetStyle(int nDecPt)
        {
            uint index;
            // Only the first call for a decimal count creates a style; later calls return the
            // cached index, so 2 always maps to one style with format 0.00.
            if (!_dicStyle.TryGetValue(nDecPt, out index))
            {
                ICellStyle style = _workbook.CreateCellStyle();
                style.Alignment = _align;
                style.DataFormat = _workbook.CreateDataFormat().GetFormat(DecFormat(nDecPt));
                index = (uint)style.Index;
                _dicStyle[nDecPt] = index;
            }
            return index;
        }

        private static string DecFormat(int nDecPt)
        {
            // 3 gives "0.000"; 0 or a negative count gives "0".
            return nDecPt > 0 ? "0." + new string('0', nDecPt) : "0";
        }

        /// <summary>按 strRadio 位小数四舍五入(不是数字时原样)</summary>
        public double SetPointCount(double dValue, string strRadio)
        {
            int n;
            // Also returns the value unchanged when strRadio isn't an integer or lies outside
            // 0–15, the digit range Math.Round accepts.
            if (double.IsNaN(dValue) || double.IsInfinity(dValue) || !int.TryParse(strRadio, out n) || n < 0 || n > 15)
            {
                return dValue;
            }
            // Midpoints round away from zero: 2.5 with "0" gives 3 and -2.5 gives -3.
            return Math.Round(dValue, n, MidpointRounding.AwayFromZero);
        }

        public CT_Cell GetCellValue(string strValue)
        {
            return new CT_Cell { v = strValue ?? string.Empty, t = ST_CellType.str, s = Style0 };
        }

        public CT_Cell GetCellValue(double dValue)
        {
            // NaN and infinity become an empty text cell instead of a number.
            if (double.IsNaN(dValue) || double.IsInfinity(dValue))
            {
                return GetCellValue(string.Empty);
            }
            // "R" with the invariant culture keeps full precision and a '.' decimal point whatever
            // the system locale.
            return new CT_Cell { v = dValue.ToString("R", CultureInfo.InvariantCulture), t = ST_CellType.n, s = Style0 };
        }

        /// <param name="fHeight">行高(磅), 0 为默认</param>
        public void AddRowHead(StreamWriter sw, int nRowIndex, float fHeight = 0)
        {
            // Casts to SheetWriter, so passing any other StreamWriter throws InvalidCastException.
            SheetWriter w = (SheetWriter)sw;
            // Reuses an existing row, so writing to it again keeps its other cells.
            w.Row = w.Sheet.GetRow(nRowIndex) ?? w.Sheet.CreateRow(nRowIndex);
            if (fHeight > 0)
            {
                w.Row.HeightInPoints = fHeight;
            }
        }

        public void AddCell(StreamWriter sw, int nRowIndex, int nColIndex, string strValue, ST_CellType t, uint nStyle)
        {
            SheetWriter w = (SheetWriter)sw;
            // Takes the open row if its number matches, otherwise looks it up or creates it, so
            // AddCell also works without AddRowHead.
            IRow row = w.Row != null && w.Row.RowNum == nRowIndex ? w.Row : (w.Sheet.GetRow(nRowIndex) ?? w.Sheet.CreateRow(nRowIndex));
            ICell cell = row.GetCell(nColIndex) ?? row.CreateCell(nColIndex);
            double d;
            // A numeric cell whose text doesn't parse with the invariant culture is written as
            // text instead.
            if (t == ST_CellType.n && double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                cell.SetCellValue(d);
            }
            else if (t == ST_CellType.b)
            {
                // Only "1" or "true" in any case counts as true; anything else is false.
                cell.SetCellValue(strValue == "1" || string.Equals(strValue, "true", StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                cell.SetCellValue(strValue ?? string.Empty);
            }
            // 样式序号属于该表所在的工作簿(调用者也可用 StylesTable.PutStyle 自行登记样式)
            IWorkbook workbook = w.Sheet.Workbook;
            // An index beyond this workbook's style count is ignored, and the cell keeps its
            // current style.
            if (nStyle < workbook.NumCellStyles)
            {
                cell.CellStyle = workbook.GetCellStyleAt((short)nStyle);
            }
        }

        /// <summary>写一整行文本: nRowID 为从 1 起的行号, 值从第 1 列起依次写入 nCount 个</summary>
        public void AddRow(StreamWriter sw, int nRowID, int nCount, string[] values, uint nStyle)
        {
            // Row IDs start at 1: nRowID 1 writes row index 0.
            int nRowIndex = nRowID - 1;
            AddRowHead(sw, nRowIndex);
            // Writes the smaller of nCount and values.Length cells, all as text.
            for (int i = 0; i < nCount && i < values.Length; i++)
            {
                AddCell(sw, nRowIndex, i, values[i], ST_CellType.str, nStyle);
            }
            AddRowTail(sw);
        }

        public void AddRowTail(StreamWriter sw)
        {
            ((SheetWriter)sw).Row = null;
        }

        public void SetColWidth(ISheet sheet, int nCol, double dWidth)
        {
            // Widths are in 1/256 of a character and capped at 255 characters: a width of 12.5
            // gives 3200.
            sheet.SetColumnWidth(nCol, (int)Math.Min(255 * 256, dWidth * 256));
        }

        /// <summary>按从 1 起的列号设列宽(字符数)</summary>
        public void SetColIDWidth(ISheet sheet, int nColID, double dWidth)
        {
            SetColWidth(sheet, nColID - 1, dWidth);
        }

        /// <summary>标题样式: 居中、加粗、细边框、灰底(每个工作簿建一次)</summary>
        public uint TitleStyle(XSSFWorkbook workbook)
        {
            // Only the last workbook is remembered, so switching between two workbooks creates new
            // styles each time.
            if (workbook != _styleBook)
            {
                NewSharedStyles(workbook);
            }
            return _titleStyle;
        }

        /// <summary>数据样式: 按建工作簿时的对齐方式、细边框(每个工作簿建一次)</summary>
        public uint DefaultStyle(XSSFWorkbook workbook)
        {
            if (workbook != _styleBook)
            {
                NewSharedStyles(workbook);
            }
            return _defaultStyle;
        }

        private XSSFWorkbook _styleBook;
        private uint _titleStyle;
        private uint _defaultStyle;

        private void NewSharedStyles(XSSFWorkbook workbook)
        {
            IFont font = workbook.CreateFont();
            font.Boldweight = (short)FontBoldWeight.Bold;
            _titleStyle = AddColorStyle(Color.LightGray, true, workbook, HorizontalAlignment.Center, font);
            // The data style takes the alignment given to CreateWorkBook.
            _defaultStyle = AddColorStyle(Color.Empty, true, workbook, _align, null);
            _styleBook = workbook;
        }

        public void MergeCells(ISheet sheet, int nFirstRow, int nLastRow, int nFirstCol, int nLastCol)
        {
            sheet.AddMergedRegion(new CellRangeAddress(nFirstRow, nLastRow, nFirstCol, nLastCol));
        }

        /// <summary>文本样式: 背景色(Color.Empty 为无)、是否加边框、对齐和字体</summary>
        public uint AddColorStyle(Color color, bool bBorder, XSSFWorkbook workbook, HorizontalAlignment align, IFont font)
        {
            // Every call adds a new style to the workbook; no style is shared or cached.
            return (uint)NewStyle(workbook, color, bBorder, align, font).Index;
        }

        public uint AddNumberFormatStyle(int nDecPt, Color color, XSSFWorkbook workbook, HorizontalAlignment align, IFont font)
        {
            ICellStyle style = NewStyle(workbook, color, false, align, font);
            // Number styles made here have no border, unlike the shared title and data styles.
            style.DataFormat = workbook.CreateDataFormat().GetFormat(DecFormat(nDecPt));
            return (uint)style.Index;
        }

        public uint AddNumberFormatPercentageStyle(int nDecPt, Color color, XSSFWorkbook workbook, HorizontalAlignment align, IFont font)
        {
            ICellStyle style = NewStyle(workbook, color, false, align, font);
            // Excel shows the value times 100: with 2 decimals, 0.1234 shows as 12.34%.
            style.DataFormat = workbook.CreateDataFormat().GetFormat(DecFormat(nDecPt) + "%");
            return (uint)style.Index;
        }

        private static ICellStyle NewStyle(XSSFWorkbook workbook, Color color, bool bBorder, HorizontalAlignment align, IFont font)
        {
            XSSFCellStyle style = (XSSFCellStyle)workbook.CreateCellStyle();
            style.Alignment = align;
            style.VerticalAlignment = VerticalAlignment.Center;
            if (font != null)
            {
                style.SetFont(font);
            }
            if (!color.IsEmpty)
            {
                // Only the red, green and blue parts are used; the colour's alpha is dropped.
                style.SetFillForegroundColor(new XSSFColor(new byte[] { color.R, color.G, color.B }));
                style.FillPattern = FillPattern.SolidForeground;
            }
            if (bBorder)
            {
                style.BorderLeft = style.BorderRight = style.BorderTop = style.BorderBottom = BorderStyle.Thin;
            }
            return style;
        }

        /// <summary>在 sheet 的 (col1,row1)-(col2,row2) 处画折线图, 数据取自 SheetData</summary>
        public void CreateChart(ChartParam p)
        {
            // A missing sheet, no points or no lines means nothing is drawn.
            if (p.sheet == null || p.SheetData == null || p.DataCount <= 0 || p.listLines.Count == 0)
            {
                return;
            }
            IDrawing drawing = p.sheet.CreateDrawingPatriarch();
            IClientAnchor anchor = drawing.CreateAnchor(0, 0, 0, 0, p.col1, p.row1, p.col2, p.row2);
            IChart chart = drawing.CreateChart(anchor);
            IChartLegend legend = chart.GetOrCreateLegend();
            legend.Position = LegendPosition.Bottom;
            ILineChartData<double, double> data = chart.ChartDataFactory.CreateLineChartData<double, double>();
            IChartAxis bottomAxis = chart.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);
            IValueAxis leftAxis = chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);
            leftAxis.Crosses = AxisCrosses.AutoZero;
            if (p.CrossBetween)
            {
                // Between places the points between category ticks instead of on them.
                leftAxis.SetCrossBetween(AxisCrossBetween.Between);
            }
            foreach (var line in p.listLines)
            {
                // Each series reads DataCount cells from SheetData, starting at its given points.
                CellRangeAddress ys = Range(line.Item2, p);
                CellRangeAddress xs = Range(line.Item3, p);
                var series = data.AddSeries(DataSources.FromNumericCellRange(p.SheetData, xs), DataSources.FromNumericCellRange(p.SheetData, ys));
                series.SetTitle(line.Item1);
            }
            chart.Plot(data, bottomAxis, leftAxis);
        }

        private static CellRangeAddress Range(Point start, ChartParam p)
        {
            // Horizontal reads along a row, otherwise down a column. Start (2,5) with DataCount 10
            // gives column 2, rows 5–14 when vertical, or row 5, columns 2–11 when horizontal.
            return p.Horizontal
                ? new CellRangeAddress(start.Y, start.Y, start.X, start.X + p.DataCount - 1)
                : new CellRangeAddress(start.Y, start.Y + p.DataCount - 1, start.X, start.X);
        }
    }
}
