/*
 * Writes DCR results for one export into its own CSV file through the _swPriralor8Ch writer and
 * the _csvPriralor8Ch buffer fields. CreateBRIMEVIK_DCRExportFile must run first: it opens the
 * file, saves the header and leaves an empty buffer. ExportCsvBRIMEVIK_DCIR only puts row cells
 * into that buffer and does not save them.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AutoLine
{
    /// <summary>
    /// BRIMEVIK_DCT: DCR 结果 CSV, 与 Priralor8Ch 的日文件同样的列, 但每次导出一个文件 (夹具+托盘+时间), 导出后关闭
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 建立本次导出的 CSV (BackUpPath\年月日\夹具号_托盘码_时分秒.csv) 并写表头
        /// </summary>
        // The BRIMEVIK writer is closed after each export (AutoLine.Priralor8Ch), so each export makes its own file; the
        // name carries fixture and tray so exports of one day stay apart
        private bool CreateBRIMEVIK_DCRExportFile(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            try
            {
                // With no backup path configured, a tip is shown and no file is created.
                if (string.IsNullOrWhiteSpace(_config.BackUpPath))
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, Common.Resource.Resource.Priralor8CH0Send11);
                    return false;
                }
                DateTime now = DateTime.Now;
                string strDir = Path.Combine(_config.BackUpPath, now.ToString("yyyyMMdd"));
                Directory.CreateDirectory(strDir);
                // Example: fixture 3, tray T01, saved at 14:05:09 gives "03_T01_140509.csv"; a
                // null tray gives "03__140509.csv". A second export of the same fixture and tray
                // in the same second overwrites the file.
                string strFile = Path.Combine(strDir, string.Format("{0:00}_{1}_{2}.csv", fix.FixtureID, fix.TrayCode ?? string.Empty, now.ToString("HHmmss")));
                // Any writer still open from an earlier export is closed before the new file
                // replaces it.
                if (_swPriralor8Ch != null)
                {
                    _swPriralor8Ch.Close();
                    _swPriralor8Ch = null;
                }
                // append is false, so an existing file is truncated; Encoding.Default is the
                // system ANSI code page.
                _swPriralor8Ch = new StreamWriter(strFile, false, Encoding.Default);
                _csvPriralor8Ch = new CsvStreamWriter();
                string[] titles = { "Cell条码", "通道号", "测试日期", "开路电压(mV)", "I1(mA)", "放电时间(s)", "V1(mV)",
                                    "I2(mA)", "放电时间(s)", "V2(mV)", "△I(mA)", "△V(mV)", "DCIR(mΩ)", "判定结果" };
                for (int i = 0; i < titles.Length; i++)
                {
                    _csvPriralor8Ch[1, i + 1] = titles[i];
                }
                // The header buffer is saved at once, then swapped for a new buffer, so data rows
                // are indexed from a clean buffer.
                _csvPriralor8Ch.Save(_swPriralor8Ch);
                _csvPriralor8Ch = new CsvStreamWriter();
                _dtPriralor8Ch = now;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CreateBRIMEVIK_DCRExportFile()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 写一个通道的 DCR 结果行 (列同表头)
        /// </summary>
        private void ExportCsvBRIMEVIK_DCIR(FixtureStatus fix, int nLine, DcrParam parm)
        {
            // iRow counts columns 1 to 14, in the same order as the header titles.
            int iRow = 1;
            _csvPriralor8Ch[nLine, iRow++] = parm.Barcode;
            // The channel column joins three IDs, e.g. device 1, unit 2, channel 3 gives "1_2_3".
            _csvPriralor8Ch[nLine, iRow++] = parm.DevID + "_" + parm.UnitID + "_" + parm.ChlID;
            _csvPriralor8Ch[nLine, iRow++] = parm.TestTime;
            _csvPriralor8Ch[nLine, iRow++] = parm.OpenVolt.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.I1.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.DChgTime1.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.V1.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.I2.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.DChgTime2.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.V2.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.DI.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.DV.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.DCIR.ToString("0.00");
            _csvPriralor8Ch[nLine, iRow++] = parm.Result.ToString();
        }
    }
}
