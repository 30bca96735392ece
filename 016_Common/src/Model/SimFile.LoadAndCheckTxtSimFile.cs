/*
 * Reads a two-column text simulation file into SimDataItem entries. Each number is parsed with the
 * invariant culture, so a dot is always the decimal point whatever the machine locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Common
{
    public static partial class SimFile
    {
        /// <summary>
        /// 读文本模拟文件的 nStartRow..nEndRow 行(从 1 数，nEndRow 不大于 0 或超出时读到末尾)，
        /// 每行 "时间 数值"(空格、逗号或制表符分隔)，返回 SimDataItem 列表。
        /// 检查每行的两个数：bStopOnErr 为 true 时遇错误行返回 null，为 false 时记录后跳过该行
        /// (调用方读自己写的下载缓存时传 false)
        /// </summary>
        public static List<object> LoadAndCheckTxtSimFile(string strPath, int nStartRow, int nEndRow, bool bStopOnErr)
        {
            List<object> list = new List<object>();
            string[] lines = File.ReadAllLines(strPath);
            // Rows are 1-based. With 10 lines, nStartRow 3 and nEndRow 0 read rows 3..10. nEndRow
            // 10 or more also ends at row 10, so lines[row - 1] stays in range.
            int nStart = nStartRow > 0 ? nStartRow : 1;
            int nEnd = (nEndRow > 0 && nEndRow < lines.Length) ? nEndRow : lines.Length;
            for (int row = nStart; row <= nEnd; row++)
            {
                string line = lines[row - 1];
                // Blank lines are skipped and are not counted as errors.
                if (string.IsNullOrWhiteSpace(line))
                    continue;
                // Empty entries are dropped, so "1.5, 3.2" gives two columns. Any column after the
                // second is ignored.
                string[] cols = line.Split(new[] { ',', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double dTime, dValue;
                if (cols.Length < 2
                    || !double.TryParse(cols[0], NumberStyles.Float, CultureInfo.InvariantCulture, out dTime)
                    || !double.TryParse(cols[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                {
                    LogFile.LogErr(string.Format("模拟文件{0}第{1}行数据错误", strPath, row));
                    if (bStopOnErr)
                        return null;
                    continue;
                }
                list.Add(new SimDataItem { TimeData = dTime, ValueData = dValue });
            }
            // The list may be empty when no row parsed. Unlike SimFile.LoadSimFile(SimStepParam),
            // this method makes no check for that case.
            return list;
        }
    }
}
