/*
 * Writes calibration records to a CSV file. The base class emits a line with the export start and
 * end times, then a header line, then one line per row built by a subclass, escaping each cell and
 * reporting failures through strError and the log. The two subclasses map CaliGridDate lists to
 * rows: one for equipment calibration points with optional device KB columns, one for
 * line-sequence test samples.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using Common.Cail;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// 校准数据导出为 CSV(UTF-8): 抬头为导出时间段, 每个点一行
    /// </summary>
    public abstract class ExpCaliData
    {
        protected CaliSystemConfig _configCali;
        protected ITipLog _logInfo;

        protected ExpCaliData(CaliSystemConfig configCali, ITipLog logInfo)
        {
            _configCali = configCali;
            _logInfo = logInfo;
        }

        protected static string Csv(object o)
        {
            // Invariant culture keeps the decimal point as '.', so it cannot clash with the comma
            // separator; a null cell becomes empty.
            string s = Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
            // A cell containing a comma, quote or newline is wrapped in quotes with inner quotes
            // doubled, so the text a"b becomes "a""b".
            return s.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }

        protected bool Write(string strPath, DateTime start, DateTime end, string[] header, IEnumerable<object[]> rows, out string strError)
        {
            strError = string.Empty;
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(strPath));
                // Creates the target folder if it is missing; the whole file is then built in
                // memory and written at once, replacing any existing file.
                Directory.CreateDirectory(dir);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("{0:yyyy-MM-dd HH:mm:ss},{1:yyyy-MM-dd HH:mm:ss}", start, end));
                sb.AppendLine(string.Join(",", header));
                // The rows are lazy Select results, so building them (including the KB lookups)
                // happens here inside the try, and errors from that are caught too.
                foreach (object[] row in rows)
                {
                    sb.AppendLine(string.Join(",", row.Select(Csv)));
                }
                // UTF8Encoding(true) writes a byte-order mark at the start of the file.
                File.WriteAllText(strPath, sb.ToString(), new UTF8Encoding(true));
                return true;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                if (_logInfo != null)
                {
                    _logInfo.SendTip(Log.Leaver.Err, strError);
                }
                return false;
            }
        }
    }

    /// <summary>设备校准(打表)点的导出: 工装参数或设备系数</summary>
    public class ExpEquipAdjust : ExpCaliData
    {
        public ExpEquipAdjust(CaliSystemConfig configCali, ITipLog logInfo) : base(configCali, logInfo)
        {
        }

        public bool ExportEquipAdjustData(List<CaliGridDate> listData, string strPath, DateTime start, DateTime end, CailEnum.eExportType etype, out string strError)
        {
            string[] header = { "Channel", "Type", "Range", "Segment", "Point", "SetValue", "ShowValue", "MeterValue", "Error", "ErrCode", "K(AD)", "B(AD)", "K(DA)", "B(DA)" };
            var rows = listData.Select(d =>
            {
                // KB columns are filled only for the device-coefficient export and only for a row
                // that has a channel; otherwise those four cells are empty.
                Common.Cail.Calculate.KBValue kb = etype == CailEnum.eExportType.DevCoefficient && d.caliChl != null
                    ? DoCalculateKB.GetKBValue(d.caliChl, d.byCaliType, d.nRangeIndex, d.segIndex) : null;
                // Range and segment indexes are written 1-based; the channel cell holds caliChl's
                // string form.
                return new object[] { d.caliChl, CaliType.Text(CaliType.GetType(d.byCaliType)), d.nRangeIndex + 1, d.segIndex + 1, d.loc,
                    d.SetValue, d.ShowValue, d.MeterValue, d.bError ? d.strErr : string.Empty, d.err_code,
                    kb == null ? null : (object)kb.lAD_K, kb == null ? null : (object)kb.lAD_B, kb == null ? null : (object)kb.lDA_K, kb == null ? null : (object)kb.lDA_B };
            });
            return Write(strPath, start, end, header, rows, out strError);
        }
    }

    /// <summary>线序测试(线序2)的导出: 每个点的主/辅电压与各工装通道的值</summary>
    public class ExpLineSequence : ExpCaliData
    {
        public ExpLineSequence(CaliSystemConfig configCali, ITipLog logInfo) : base(configCali, logInfo)
        {
        }

        public bool ExportLineSequence2(List<CaliGridDate> listData, string strPath, DateTime start, DateTime end, out string strError)
        {
            string[] header = { "Channel", "Type", "SetValue", "Volt", "AuxVolt", "Curr", "ToolChannels", "Result" };
            // Fixture channel values are joined as key:value pairs separated by spaces, and the
            // Result column reads OK when the point has no error.
            var rows = listData.Select(d => new object[] { d.caliChl, CaliType.Text(CaliType.GetType(d.byCaliType)), d.SetValue,
                d.VolSampleValue, d.AuxVolSampleValue, d.CurrSampleValue,
                string.Join(" ", d.DicChlId2Value.Select(kv => kv.Key + ":" + kv.Value.ToString(System.Globalization.CultureInfo.InvariantCulture))),
                d.bError ? d.strErr : "OK" });
            return Write(strPath, start, end, header, rows, out strError);
        }
    }
}
