/*
 * Loads simulation data before a start. The Step overload walks the steps and passes each
 * simulation parameter to the SimStepParam overload. That overload parses the file and stores the
 * points in ListSimData. Both overloads return an error text, or an empty string on success. The
 * Step overload stops at the first failing step, and data already loaded for earlier steps stays
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Common
{
    /// <summary>
    /// 工况模拟文件：启动前把工步中模拟工步引用的文件读入 SimStepParam.ListSimData(每行一个时间、数值)。
    /// 返回错误信息，空串表示成功
    /// </summary>
    public static partial class SimFile
    {
        /// <summary>读入工步文件中所有模拟工步的模拟数据</summary>
        public static string LoadSimFile(Step step)
        {
            if (step == null)
                return string.Empty;
            foreach (StepItem item in step.ListStep)
            {
                // Items without a Limit or a simStep are not simulation steps and are skipped.
                if (item?.Limit?.simStep == null)
                    continue;
                string err = LoadSimFile(item.Limit.simStep);
                // The first error ends the loop and is prefixed with the step ID. Later steps are
                // not loaded.
                if (!string.IsNullOrWhiteSpace(err))
                    return string.Format("工步{0}:{1}", item.StepID, err);
            }
            return string.Empty;
        }

        /// <summary>
        /// 读入一个模拟工步的数据：数据已随工步带来(ByteCode)时不读文件；
        /// 否则读 SimPath 的 StartRow..EndRow 行(从 1 数，EndRow 不大于 0 时读到末尾)，
        /// 每行按逗号、制表符或空格分列，取 TimeCol/ValueCol 列(从 1 数，未设时为第 1、2 列)
        /// </summary>
        public static string LoadSimFile(SimStepParam sim)
        {
            if (sim == null)
                return string.Empty;
            // ByteCode data already travels with the step, so no file is read and success is
            // returned.
            if (sim.ResourceTypee == SimStepParam.ResourceType.ByteCode)
                return string.Empty;
            if (string.IsNullOrWhiteSpace(sim.SimPath))
                return "模拟文件路径为空";
            if (!File.Exists(sim.SimPath))
                return string.Format("模拟文件{0}不存在", sim.SimPath);

            // Column numbers are 1-based, with defaults 1 and 2. TimeCol 0 and ValueCol 3 read
            // cols[0] and cols[2], so every row needs at least three columns.
            int nTimeCol = sim.TimeCol > 0 ? sim.TimeCol : 1;
            int nValueCol = sim.ValueCol > 0 ? sim.ValueCol : 2;
            int nStart = sim.StartRow > 0 ? sim.StartRow : 1;
            List<object> list = new List<object>();
            string[] lines = File.ReadAllLines(sim.SimPath);
            int nEnd = (sim.EndRow > 0 && sim.EndRow < lines.Length) ? sim.EndRow : lines.Length;
            for (int row = nStart; row <= nEnd; row++)
            {
                string line = lines[row - 1];
                if (string.IsNullOrWhiteSpace(line))
                    continue;
                string[] cols = line.Split(new[] { ',', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double dTime, dValue;
                // One bad row aborts the whole load. ListSimData is only assigned at the end, so
                // on any error, including an empty result, the previous data stays untouched.
                if (cols.Length < Math.Max(nTimeCol, nValueCol)
                    || !double.TryParse(cols[nTimeCol - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out dTime)
                    || !double.TryParse(cols[nValueCol - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                {
                    return string.Format("模拟文件{0}第{1}行数据错误", sim.SimPath, row);
                }
                list.Add(new SimDataItem { TimeData = dTime, ValueData = dValue });
            }
            if (list.Count == 0)
                return string.Format("模拟文件{0}没有数据", sim.SimPath);
            sim.ListSimData = list;
            return string.Empty;
        }
    }
}
