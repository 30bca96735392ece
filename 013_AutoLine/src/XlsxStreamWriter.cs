using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace AutoLine
{
    /// <summary>
    /// xlsx 文件的简单写入: 打开表后按 [行, 列](均从 1 起, 与 Excel 行列号一致)写单元格, 最后 Save 存到构造时的文件
    /// </summary>
    public class XlsxStreamWriter
    {
        /// <summary>工作簿(调用者用它建样式)</summary>
        public XSSFWorkbook _workbook2007;

        private readonly string _filePath;
        private ICellStyle _titleStyle;
        private ICellStyle _defaultStyle;

        /// <param name="filePath">保存的文件</param>
        /// <param name="bOpenExist">true: 文件已存在时在其内容上续写; false: 新建</param>
        public XlsxStreamWriter(string filePath, bool bOpenExist)
        {
            _filePath = filePath;
            // The file is loaded only when asked and only if it exists. Otherwise a new empty
            // workbook is used, and Save later overwrites any file at that path.
            if (bOpenExist && File.Exists(filePath))
            {
                // The read stream is closed once the workbook is built, so Save can reopen the
                // same path for writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    _workbook2007 = new XSSFWorkbook(fs);
                }
            }
            else
            {
                _workbook2007 = new XSSFWorkbook();
            }
        }

        /// <summary>取名为 strName 的表, 没有时新建</summary>
        public UseSheet OpenSheet(string strName)
        {
            // Reusing an existing sheet lets repeated calls, and reopened files, keep writing into
            // the same sheet instead of adding a second one.
            ISheet sheet = _workbook2007.GetSheet(strName) ?? _workbook2007.CreateSheet(strName);
            return new UseSheet(this, sheet);
        }

        /// <summary>存到文件(覆盖; 目录不存在时先建)</summary>
        public void Save()
        {
            string dir = Path.GetDirectoryName(_filePath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // FileMode.Create truncates any existing file, so the whole workbook is rewritten on
            // every Save.
            using (FileStream fs = new FileStream(_filePath, FileMode.Create, FileAccess.Write))
            {
                _workbook2007.Write(fs);
            }
        }

        private ICellStyle NewStyle(bool bTitle)
        {
            ICellStyle style = _workbook2007.CreateCellStyle();
            style.Alignment = HorizontalAlignment.Center;
            style.VerticalAlignment = VerticalAlignment.Center;
            style.BorderBottom = style.BorderLeft = style.BorderRight = style.BorderTop = BorderStyle.Thin;
            if (bTitle)
            {
                IFont font = _workbook2007.CreateFont();
                font.Boldweight = (short)FontBoldWeight.Bold;
                style.SetFont(font);
            }
            return style;
        }

        /// <summary>一张打开的表</summary>
        public class UseSheet
        {
            private readonly XlsxStreamWriter _owner;
            public ISheet Sheet { get; }

            internal UseSheet(XlsxStreamWriter owner, ISheet sheet)
            {
                _owner = owner;
                Sheet = sheet;
            }

            /// <summary>第 nRow 行第 nCol 列(均从 1 起)的单元格, 没有时新建</summary>
            public UseCell this[int nRow, int nCol]
            {
                get
                {
                    // NPOI rows and cells are 0-based, so [1, 1] is cell A1. Indexes below 1 are
                    // out of range.
                    IRow row = Sheet.GetRow(nRow - 1) ?? Sheet.CreateRow(nRow - 1);
                    return new UseCell(row.GetCell(nCol - 1) ?? row.CreateCell(nCol - 1));
                }
            }

            /// <summary>列宽: nCol 从 1 起, dWidth 为字符数</summary>
            public void SetColumnWidth(int nCol, double dWidth)
            {
                // Width is in 1/256 of a character and capped at 255 characters. For example, 12.5
                // becomes 3200 units, and anything over 255 becomes 65280.
                Sheet.SetColumnWidth(nCol - 1, (int)System.Math.Min(255 * 256, dWidth * 256));
            }

            /// <summary>合并单元格, 行列号从 1 起</summary>
            public void MergeCells(int nFirstRow, int nLastRow, int nFirstCol, int nLastCol)
            {
                // All four bounds are inclusive. For example, (1, 1, 1, 3) merges A1:C1.
                Sheet.AddMergedRegion(new CellRangeAddress(nFirstRow - 1, nLastRow - 1, nFirstCol - 1, nLastCol - 1));
            }

            /// <summary>标题样式: 居中、细边框、加粗(同一工作簿共用一个)</summary>
            public ICellStyle TitleStyle()
            {
                // Each style is created once and then shared. Every CreateCellStyle call adds a
                // new style to the workbook, and a workbook can hold only a limited number.
                return _owner._titleStyle ?? (_owner._titleStyle = _owner.NewStyle(true));
            }

            /// <summary>数据样式: 居中、细边框(同一工作簿共用一个)</summary>
            public ICellStyle DefaultStyle()
            {
                return _owner._defaultStyle ?? (_owner._defaultStyle = _owner.NewStyle(false));
            }
        }

        /// <summary>一个单元格: 文本值与样式</summary>
        public class UseCell
        {
            private readonly ICell _cell;

            internal UseCell(ICell cell)
            {
                _cell = cell;
            }

            public string Value
            {
                get { return _cell.StringCellValue; }
                // A null value is written as an empty string.
                set { _cell.SetCellValue(value ?? string.Empty); }
            }

            public ICellStyle CellStyle
            {
                get { return _cell.CellStyle; }
                set { _cell.CellStyle = value; }
            }
        }
    }
}
