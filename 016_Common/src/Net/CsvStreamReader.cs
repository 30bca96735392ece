/*
 * Parses the whole CSV text into rows of cell strings at construction, then serves cells by
 * one-based row and column. Parse is a single pass with one quoted flag. Outside quotes, a comma
 * ends a cell, LF ends a row and CR is dropped. Inside quotes, every character is kept, and a
 * doubled quote yields one quote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// 读入整个CSV文件, 按[行, 列]取值(都从1开始); 引号内可含逗号、换行, ""为一个引号
    /// </summary>
    public class CsvStreamReader
    {
        private readonly List<List<string>> _rows = new List<List<string>>();

        public CsvStreamReader(string fileName) : this(fileName, Encoding.Default)
        {
        }

        public CsvStreamReader(string fileName, Encoding encoding)
        {
            // Byte-order-mark detection is on, so a BOM in the file overrides the given encoding;
            // the whole file is held in memory.
            using (StreamReader reader = new StreamReader(fileName, encoding, true))
            {
                _rows = Parse(reader.ReadToEnd());
            }
        }

        /// <summary>行数</summary>
        public int RowCount
        {
            get { return _rows.Count; }
        }

        /// <summary>最大列数</summary>
        public int ColCount
        {
            // Rows can differ in length, so this scans all rows on every call.
            get
            {
                int n = 0;
                foreach (List<string> row in _rows)
                {
                    n = Math.Max(n, row.Count);
                }
                return n;
            }
        }

        /// <summary>
        /// 第row行第col列(从1开始); 超出范围时为空串
        /// </summary>
        public string this[int row, int col]
        {
            get
            {
                // Out-of-range cells give an empty string instead of throwing, so short rows read
                // as blanks.
                if (row < 1 || row > _rows.Count || col < 1 || col > _rows[row - 1].Count)
                {
                    return string.Empty;
                }
                return _rows[row - 1][col - 1];
            }
        }

        internal static List<List<string>> Parse(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool bQuoted = false;
            bool bRowHasData = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (bQuoted)
                {
                    if (c == '"')
                    {
                        // A doubled quote is an escaped quote; any other quote closes the quoted
                        // part, and later characters still join the same cell.
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            cell.Append('"');
                            i++;
                        }
                        else
                        {
                            bQuoted = false;
                        }
                    }
                    else
                    {
                        cell.Append(c);
                    }
                    continue;
                }
                switch (c)
                {
                    // A quote opens quoting anywhere in a cell, not only at its start, and marks
                    // the row as non-empty, so a line holding just "" becomes one empty cell.
                    case '"':
                        bQuoted = true;
                        bRowHasData = true;
                        break;
                    case ',':
                        row.Add(cell.ToString());
                        cell.Clear();
                        bRowHasData = true;
                        break;
                    case '\r':
                        break;
                    case '\n':
                        // Lines with no characters are not stored, so blank lines don't count in
                        // RowCount. Example: a,"b,""c""" CRLF CRLF d gives two rows, [a | b,"c"]
                        // and [d].
                        if (bRowHasData || cell.Length > 0)
                        {
                            row.Add(cell.ToString());
                            rows.Add(row);
                        }
                        row = new List<string>();
                        cell.Clear();
                        bRowHasData = false;
                        break;
                    default:
                        cell.Append(c);
                        bRowHasData = true;
                        break;
                }
            }
            // Keeps a last row that has no trailing newline.
            if (bRowHasData || cell.Length > 0)
            {
                row.Add(cell.ToString());
                rows.Add(row);
            }
            return rows;
        }
    }
}
