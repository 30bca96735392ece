/*
 * Writes one CSV per fixture of per-record voltage, temperature and pressure. For each started
 * channel it opens that channel's data file, gathers TempPress rows step by step across all
 * cycles, then appends them below a header row. The file goes under a dated folder in the backup
 * path and is named from the tray code and formation name. Any channel whose data cannot be opened
 * ends the export with false before Save is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.Ndc;
using Common.Nda.Curve;
using static Common.Log;
using TempPress = AutoLineLogistics.Process.Export.Customize.TempPress;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 把夹具各已启动通道每条记录的电压、温度、压力导出到本地磁盘的 CSV
        /// (备份路径\yyyyMMdd\TempPressure_{托盘码}_{配方名}.csv); 备份路径未设或通道数据打不开时 false
        /// </summary>
        private bool ExportCdiskChlTemPressure(FixtureStatus fix)
        {
            // "Cdisk": the local disk backup BackUpPath (not a fixed C:\ path); rows are the per-record temperature/pressure that GetTempPress reads
            if (string.IsNullOrWhiteSpace(_config.BackUpPath))
            {
                // Without a backup path there is nowhere to write, so the export fails before
                // touching the disk.
                SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.Priralor8CH0Send11);
                return false;
            }
            try
            {
                // A new dated folder is used each day; a second run on the same day with the same
                // tray and formation name targets the same file name.
                string strDir = Path.Combine(_config.BackUpPath, DateTime.Now.ToString("yyyyMMdd"));
                if (!Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }
                string strFile = Path.Combine(strDir, string.Format("TempPressure_{0}_{1}.csv", fix.TrayCode, fix.FormationName));
                CsvStreamWriter csv = new CsvStreamWriter(strFile);
                string[] title = { "Channel", "Barcode", "CycleID", "StepID", "Volt(V)", "Temp", "Press" };
                for (int c = 0; c < title.Length; c++)
                {
                    // Row 1 holds the headers and cell indices start at 1, so data starts at row
                    // 2.
                    csv[1, c + 1] = title[c];
                }
                int nRow = 2;
                foreach (FixtureConfig item in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    // A channel that cannot be found still gets rows, with an empty barcode.
                    string strBarcode = chl == null ? string.Empty : GetBarcode(chl, GetTestID(fix, item));
                    List<TempPress> listTP = new List<TempPress>();
                    using (NdcFile ndc = new NdcFile())
                    {
                        if (!NdcOpen(fix, item, ndc))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.ChlNoData, item.Remark);
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                        ndc.Seek(0, 0);
                        NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                        cnd.CycleMode.CycleMode = CycleMode.Unknow;
                        cnd.CCStep = true;
                        cnd.DCStep = true;
                        cnd.RestStep = true;
                        foreach (CycleParam cycle in ndc.CycleStatisticsEx(cnd))
                        {
                            foreach (StepParam st in cycle.ListStep)
                            {
                                GetTempPress(fix, ndc, st, ref listTP);
                            }
                        }
                    }
                    // Rows are written after the data file is disposed; nRow carries on across
                    // channels, so each channel's rows follow the previous channel's.
                    foreach (TempPress tp in listTP)
                    {
                        csv[nRow, 1] = item.Remark;
                        csv[nRow, 2] = strBarcode;
                        csv[nRow, 3] = tp.cycID.ToString();
                        csv[nRow, 4] = tp.StepID.ToString();
                        // Values are written with four decimals, e.g. 3.7 becomes 3.7000.
                        csv[nRow, 5] = tp.volt.ToString("f4");
                        csv[nRow, 6] = tp.Temp.ToString("f4");
                        csv[nRow, 7] = tp.Press.ToString("f4");
                        nRow++;
                    }
                }
                csv.Save();
                LogFile.LogHit(string.Format("夹具{0} 导出温度压力:{1}", fix.FixtureID, strFile));
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from creating the folder, reading the data or saving all end here:
                // they set the fixture error and return false.
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr("ExportCdiskChlTemPressure()" + ex.ToString());
                return false;
            }
        }
    }
}
