/*
 * Runs the old-table export for one fixture. It checks the formation name, then the server finish
 * notes (only when one server carries several fixtures), then upload completion. It then writes
 * the schedule and cell-name tables under a lock, and marks the fixture exported if it is in an
 * export stage. Failed table writes and exceptions increase fix.ExportErrCnt, while failed checks
 * return without changing it.
 */
using System;
using System.Collections.Generic;
using Common;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 导出旧表: 配方名、完成标志检查后写 ScheduleTable 与 CellNameTable (DBF), 夹具在导出阶段时置 Exported
        /// </summary>
        private void ExportData(FixtureStatus fix)
        {
            // "旧表": the two DBF tables (ScheduleTable, CellNameTable) that HX4_ExportData also writes; a failed table fails the export only in normal mode, as there
            try
            {
                // Failed checks return quietly here, because each check has already sent its own
                // tip.
                if (!CheckFormationName(fix))
                {
                    return;
                }
                List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                // When the finish notes are missing, normal mode stops. Any other mode logs a
                // forced export and goes on to CheckFinsh.
                if (_config.OneZwjSomeFix && !CheckSingleFixAllChlWriteTestNote(fix, listFix))
                {
                    if (fix.Modee == FixtureStatus.Mode.normal)
                    {
                        return;
                    }
                    LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                }
                if (!CheckFinsh(fix, listFix))
                {
                    return;
                }
                // Only one thread at a time writes tables through this object, so exports of
                // different fixtures do not overlap in the table writes.
                lock (this)
                {
                    // Outside normal mode a failed table write is ignored, and the cell-name table
                    // is still written.
                    if (!ExportScheduleTable(fix) && fix.Modee == FixtureStatus.Mode.normal)
                    {
                        SendTip(fix.FixtureID, Leaver.ERR, Common.Resource.Resource.Export0Send8);
                        fix.ExportErrCnt++;
                        return;
                    }
                    if (!ExportCellNameTable(fix) && fix.Modee == FixtureStatus.Mode.normal)
                    {
                        SendTip(fix.FixtureID, Leaver.ERR, Common.Resource.Resource.Export0Send9);
                        fix.ExportErrCnt++;
                        return;
                    }
                }
                // Exported is set only in the three export stages. In any other stage the tables
                // have been written, but an error tip with the stage text is sent and ExportErrCnt
                // is left unchanged.
                if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    SendTip(fix.FixtureID, Leaver.Info, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr("ExportData()" + ex.ToString());
                fix.ExportErrCnt++;
            }
        }
    }
}
