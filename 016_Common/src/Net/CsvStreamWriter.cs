/*
 * Collects cells sparsely, through the indexer, in sorted row and column maps. It then writes them
 * as a dense grid: every line from row 1 to the highest row has as many columns as the widest row,
 * and unset cells are empty. Values containing a comma, quote, CR or LF are quoted with doubled
 * quotes, the form CsvStreamReader.Parse reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// 按[行, 列](从1开始)填值, 再整体写成CSV; 含逗号、引号、换行的值加引号
    /// </summary>
    public class CsvStreamWriter
    {
        private readonly SortedDictionary<int, SortedDictionary<int, string>> _cells = new SortedDictionary<int, SortedDictionary<int, string>>();
        private readonly string _fileName;
        /// <summary>
        /// Default encoding unless the two-argument constructor sets one.
        /// </summary>
        private readonly Encoding _encoding = Encoding.Default;

        /// <summary>
        /// No file name: only Save(string) or Save(StreamWriter) can write; Save(bool) throws.
        /// </summary>
        public CsvStreamWriter()
        {
        }

        public CsvStreamWriter(string fileName)
        {
            _fileName = fileName;
        }

        public CsvStreamWriter(string fileName, Encoding encoding)
        {
            _fileName = fileName;
            _encoding = encoding;
        }

        /// <summary>最大行号</summary>
        public int RowCount
        {
            // Highest row number set, not the number of rows set; gaps are written as lines of
            // empty cells.
            get { return _cells.Count == 0 ? 0 : _cells.Keys.Max(); }
        }

        /// <summary>最大列号</summary>
        public int ColCount
        {
            get { return _cells.Count == 0 ? 0 : _cells.Values.Max(r => r.Count == 0 ? 0 : r.Keys.Max()); }
        }

        public string this[int row, int col]
        {
            get
            {
                SortedDictionary<int, string> r;
                string v;
                if (_cells.TryGetValue(row, out r) && r.TryGetValue(col, out v))
                {
                    return v;
                }
                return string.Empty;
            }
            set
            {
                // Indexes start at 1; zero or negative throws. Setting null stores null, which
                // Quote writes as empty.
                if (row < 1 || col < 1)
                {
                    throw new ArgumentOutOfRangeException(row < 1 ? "row" : "col", "行列从1开始");
                }
                SortedDictionary<int, string> r;
                if (!_cells.TryGetValue(row, out r))
                {
                    r = new SortedDictionary<int, string>();
                    _cells[row] = r;
                }
                r[col] = value;
            }
        }

        /// <summary>
        /// 写到构造时给的文件; bAppend时追加到文件末尾, 否则覆盖
        /// </summary>
        public void Save(bool bAppend = false)
        {
            if (string.IsNullOrEmpty(_fileName))
            {
                throw new InvalidOperationException("CsvStreamWriter没有文件名");
            }
            Save(_fileName, bAppend);
        }

        /// <summary>
        /// 写到指定文件(覆盖)
        /// </summary>
        public void Save(string fileName)
        {
            Save(fileName, false);
        }

        private void Save(string fileName, bool bAppend)
        {
            // Creates a missing directory first; bAppend false truncates the file, true adds the
            // grid after the existing content.
            string dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (StreamWriter sw = new StreamWriter(fileName, bAppend, _encoding))
            {
                Save(sw);
            }
        }

        /// <summary>
        /// 写到已打开的流, 从第1行到最大行号, 空行/空列写空值
        /// </summary>
        public void Save(StreamWriter sw)
        {
            // Example: cells [1,1]=a and [3,2]=x,y give three lines: `a,`, then `,`, then
            // `,"x,y"`.
            int nRows = RowCount;
            int nCols = ColCount;
            for (int row = 1; row <= nRows; row++)
            {
                StringBuilder sb = new StringBuilder();
                for (int col = 1; col <= nCols; col++)
                {
                    if (col > 1)
                    {
                        sb.Append(',');
                    }
                    sb.Append(Quote(this[row, col]));
                }
                sw.WriteLine(sb.ToString());
            }
            // Flushes but does not close; the caller owns the writer.
            sw.Flush();
        }

        private static string Quote(string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return string.Empty;
            }
            // Leading or trailing spaces alone don't trigger quoting.
            if (v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + v.Replace("\"", "\"\"") + "\"";
            }
            return v;
        }
    }
}
