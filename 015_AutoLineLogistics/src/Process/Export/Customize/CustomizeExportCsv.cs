/*
 * Turns a fixture's test data into CSV files in two shapes. AggregateData_Csv builds one
 * step-level table for all channels and writes one file, while DataPerChannel_Csv builds one
 * record-level table per channel and writes one file for each. A table is a list of string rows
 * with a header row first; BuildStepTable and BuildRecordTables make them through the
 * reflection-based ToTable, and GetFilePath names the target. The Excel exporter reuses these
 * three static helpers. Save is the only step that touches the disk, and it turns any exception
 * into false with the message in error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 自定义导出 CSV: 每个电池一行 (夹具下各通道的工步层数据, 一个文件), 或每个通道一个文件 (通道的记录层数据)。
    /// 文件放在 导出目录\配置的目录名 下, 文件名为配置的文件名 (空时为 化成名_夹具号), 每通道文件再加 _设备_单元_通道
    /// </summary>
    public class CustomizeExportCsv
    {
        /// <summary>
        /// Read only by Save when it opens each file, so set it before calling either export
        /// method; Encoding.Default is the platform's default encoding.
        /// </summary>
        public Encoding CsvWriteEncoding { get; set; } = Encoding.Default;

        /// <summary>每个电池一行</summary>
        public bool AggregateData_Csv(FixStatusPlus fix, CustomExportData item, out string error)
        {
            List<List<string>> table = BuildStepTable(fix, item, out error);
            if (table == null)
            {
                return false;
            }
            // The suffix is empty, so this file is named only by the configured name or by the
            // FormationName_FixtureID fallback.
            return Save(table, GetFilePath(fix, item, "", ".csv"), out error);
        }

        /// <summary>每个通道一个文件</summary>
        public bool DataPerChannel_Csv(FixStatusPlus fix, CustomExportData item, out string error)
        {
            Dictionary<string, List<List<string>>> tables = BuildRecordTables(fix, out error);
            if (tables == null)
            {
                return false;
            }
            // Files are written in dictionary order. The loop stops at the first save that fails,
            // and files already written stay in place; error then holds that save's message.
            foreach (var kv in tables)
            {
                if (!Save(kv.Value, GetFilePath(fix, item, "_" + kv.Key, ".csv"), out error))
                {
                    return false;
                }
            }
            return true;
        }

        private bool Save(List<List<string>> table, string strPath, out string error)
        {
            error = string.Empty;
            try
            {
                // Creates the export folder and any configured subfolder on first use, and does
                // nothing if they already exist.
                Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                CsvStreamWriter csv = new CsvStreamWriter(strPath, CsvWriteEncoding);
                for (int r = 0; r < table.Count; r++)
                {
                    for (int c = 0; c < table[r].Count; c++)
                    {
                        // The writer's indexer counts rows and columns from 1, so table[0][0], the
                        // first header name, lands in cell [1,1].
                        csv[r + 1, c + 1] = table[r][c];
                    }
                }
                csv.Save();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>导出文件的全路径</summary>
        internal static string GetFilePath(FixStatusPlus fix, CustomExportData item, string suffix, string ext)
        {
            // A null, empty or whitespace strFileName falls back to FormationName_FixtureID. For
            // example, FormationName "F1" and FixtureID 5, with suffix "_" + key and extension
            // ".csv", give "F1_5_" + key + ".csv".
            string name = string.IsNullOrWhiteSpace(item.strFileName) ? string.Format("{0}_{1}", fix.FormationName, fix.FixtureID) : item.strFileName;
            // A null strDirName is treated as empty, which puts the file straight in
            // strExportPath.
            return Path.Combine(ConfigVariable.Instance.ConfigPlus.strExportPath, item.strDirName ?? string.Empty, name + suffix + ext);
        }

        /// <summary>工步层数据表: 首行为列名 (StepInfoData 的属性名), 之后每行一个通道的一个工步; 取数失败时为 null</summary>
        internal static List<List<string>> BuildStepTable(FixStatusPlus fix, CustomExportData item, out string error)
        {
            error = string.Empty;
            // A null ctReportConfig is replaced by a default-constructed one, so item need not
            // carry one.
            List<StepInfoData> rows = new GetStepInfoData().GetAllChlListStepInfoData(fix, item.ctReportConfig ?? new Common.AutoLinePlusConfig.ExportData.CtReportConfig());
            if (rows == null)
            {
                error = "获取工步层数据失败";
                return null;
            }
            return ToTable(rows);
        }

        /// <summary>各通道的记录层数据表, 键为 设备_单元_通道; 取数失败时为 null</summary>
        internal static Dictionary<string, List<List<string>>> BuildRecordTables(FixStatusPlus fix, out string error)
        {
            error = string.Empty;
            Dictionary<FixtureConfig, List<RecordInfoData>> dic = new GetRecordInfoData().GetAllChlListRecordInfoData(fix);
            if (dic == null)
            {
                error = "获取记录层数据失败";
                return null;
            }
            Dictionary<string, List<List<string>>> result = new Dictionary<string, List<List<string>>>();
            // A channel whose record list is null or empty gets no table and so no file.
            foreach (var kv in dic.Where(d => d.Value != null && d.Value.Count > 0))
            {
                List<List<string>> table = ToTable(kv.Value);
                // 辅助通道的温度、压力按个数展开成列
                int nTemp = kv.Value.Max(r => r.listAuxTemp.Count);
                int nPress = kv.Value.Max(r => r.listAuxPress.Count);
                table[0].AddRange(Enumerable.Range(1, nTemp).Select(i => "AuxTemp" + i));
                table[0].AddRange(Enumerable.Range(1, nPress).Select(i => "AuxPress" + i));
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    RecordInfoData r = kv.Value[i];
                    // Row i + 1 is used because row 0 is the header. Every row gets exactly nTemp
                    // + nPress extra cells, so the columns stay aligned.
                    table[i + 1].AddRange(Enumerable.Range(0, nTemp).Select(n => n < r.listAuxTemp.Count ? r.listAuxTemp[n].ToString() : ""));
                    table[i + 1].AddRange(Enumerable.Range(0, nPress).Select(n => n < r.listAuxPress.Count ? r.listAuxPress[n].ToString() : ""));
                }
                // The key comes from the first record. If two channels share a dev_unit_chl value,
                // the later one replaces the earlier table.
                result[kv.Value[0].dev_unit_chl] = table;
            }
            return result;
        }

        /// <summary>首行为各简单属性名, 之后每个对象一行</summary>
        private static List<List<string>> ToTable<T>(List<T> rows)
        {
            // Only public readable properties whose type is not generic become columns. This
            // leaves out List<T> members and also nullable types such as int?, and fields are
            // never exported.
            var props = typeof(T).GetProperties().Where(p => p.CanRead && !p.PropertyType.IsGenericType).ToList();
            List<List<string>> table = new List<List<string>> { props.Select(p => p.Name).ToList() };
            foreach (T r in rows)
            {
                // A null property value becomes an empty cell, and numbers are formatted with the
                // current culture.
                table.Add(props.Select(p => Convert.ToString(p.GetValue(r, null)) ?? "").ToList());
            }
            return table;
        }
    }
}
