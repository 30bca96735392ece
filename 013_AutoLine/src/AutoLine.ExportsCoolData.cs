/*
 * Samples cooling-press data from the 10PPM PLC on a timer and writes it out once a fixture stops
 * cooling. OnTimerCoolDataMiniCell keeps one CoolFixData per fixture in _list10PPMCoolData and
 * adds a sample on each tick while the PLC reports the Cool1 state. When that state ends, it
 * passes the samples to Export10PPMCoolData, posts them to MES, backs them up, and clears them.
 * OnTimerCoolData6_1 runs the same path. ExportCoolDataToDBF6_1 writes one fixture's samples to a
 * DBF file, one row per sample.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using Common.DBF;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 6_1 模式 (PFStepTest6_1, ARBITFORMTEST_6_1) 的冷压数据定时采集
        /// </summary>
        void OnTimerCoolData6_1()
        {
            // 6_1 collects from the same 10PPM PLC as the mini-cell path; only its DBF layout differs (ExportCoolDataToDBF6_1)
            OnTimerCoolDataMiniCell();
        }

        /// <summary>
        /// MiniCell 冷压数据: 运行中每次采样一次, 停止后导出 DBF/上传 MES 并清空 (同 OnTimerCoolData 的 COOLING 分支)
        /// </summary>
        void OnTimerCoolDataMiniCell()
        {
            // As the COOLING branch of OnTimerCoolData (same PLC, samples, Export10PPMCoolData, PostCoolDataToMes, backup)
            Common.Device.Plc10PPM plc = LookFor10PPMPlc();
            // Without a PLC the whole tick is skipped, and samples collected so far are kept for
            // the next tick.
            if (plc == null)
            {
                return;
            }
            // Bounded by both the configured count and the PLC's status list. If the PLC reports
            // fewer statuses, only those fixtures are handled.
            for (int i = 0; i < _config.CoolFixCount && i < plc.ListCoolStatus.Count; i++)
            {
                // The list grows on demand. Because i rises from 0, entry i always holds FixID i +
                // 1.
                if (_list10PPMCoolData.Count <= i)
                {
                    _list10PPMCoolData.Add(new CoolFixData { FixID = i + 1 });
                }
                CoolFixData cool = _list10PPMCoolData[i];
                var status = plc.ListCoolStatus[i];
                if (Common.Device.Plc10PPM.GetPlcStatus(status.Status, Common.Device.Plc10PPM.type.Cool1))
                {
                    cool.ListCoolData.Add(new CoolData { Time = DateTime.Now, Press = (int)status.Press, TempIn = (int)status.TempIn, TempOut1 = (int)status.TempOut1, TempOut2 = (int)status.TempOut2 });
                    continue;
                }
                // Not cooling and no samples means there is nothing to export on this tick.
                if (cool.ListCoolData.Count == 0)
                {
                    continue;
                }
                List<MesCoolData> lcool = new List<MesCoolData>();
                // The barcode list is emptied first, so the counts checked below reflect only this
                // export call.
                cool.ListBarcode.Clear();
                bool bExport = Export10PPMCoolData(status.ComeFrom, cool, ref lcool);
                // The MES post happens whether or not the export returned true, but the DBF backup
                // happens only when it did.
                if (cool.ListBarcode.Count > 0 && lcool.Count > 0)
                {
                    PostCoolDataToMes(cool.FixID, status.ComeFrom, lcool);
                    if (bExport)
                    {
                        BackupCoolDataToDBF(status.ComeFrom, cool);
                    }
                }
                else if (cool.ListBarcode.Count > 0)
                {
                    // 有条码但无可上传数据: 清空采样, 不备份, 不再重复导出 (同 COOLING 分支)
                    SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.CAtlMes2Send3, cool.FixID, status.ComeFrom));
                    // Samples are dropped and continue skips the RUN tip below, so the same data
                    // is not exported again on the next tick.
                    cool.ListCoolData.Clear();
                    continue;
                }
                // Reached after a post, or when there were no barcodes at all. In both cases the
                // samples are discarded and a RUN tip is sent.
                cool.ListCoolData.Clear();
                SendTip(0, Common.Log.Leaver.RUN, string.Format(Common.Resource.Resource2.CAtlMes2Send4, cool.FixID, status.ComeFrom));
            }
        }

        /// <summary>
        /// 6_1 / ARBITRARY 模式的冷压数据 DBF: 每个采样一行, 带托盘位置
        /// </summary>
        bool ExportCoolDataToDBF6_1(string strDbfPath, CoolFixData cool)
        {
            // The ExportCoolDataToDBF columns with the tray position (FixID) first, so one table can hold several trays
            DbfFile dbf = new DbfFile(Encoding.Default);
            try
            {
                // FileMode.Create replaces an existing file at this path, so each call writes a
                // fresh table.
                dbf.Open(strDbfPath, FileMode.Create);
                // Column order is FixID, then the four numbers, then Time. The record is filled by
                // index below in that same order, so the two must stay aligned.
                dbf.Header.AddColumn(new DbfColumn("FixID", DbfColumn.DbfColumnType.Number, 10, 0));
                foreach (string name in new[] { "Pressure", "TempIn", "TempOut1", "TempOut2" })
                {
                    dbf.Header.AddColumn(new DbfColumn(name, DbfColumn.DbfColumnType.Number, 10, 0));
                }
                dbf.Header.AddColumn(new DbfColumn("Time", DbfColumn.DbfColumnType.Character, 20, 0));
                DbfRecord rcd = new DbfRecord(dbf.Header);
                // Values are written as text into fixed-width columns; with this flag, a value
                // that carries more decimals than a column allows can be truncated instead of
                // being rejected.
                rcd.AllowDecimalTruncate = true;
                foreach (CoolData d in cool.ListCoolData)
                {
                    int j = 0;
                    rcd[j++] = cool.FixID.ToString();
                    rcd[j++] = d.Press.ToString();
                    rcd[j++] = d.TempIn.ToString();
                    rcd[j++] = d.TempOut1.ToString();
                    rcd[j++] = d.TempOut2.ToString();
                    rcd[j++] = d.Time.ToString("yyyy.MM.dd HH:mm:ss");
                    dbf.Write(rcd, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(0, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.CAtlMes2Send10, cool.FixID, ex.Message));
                return false;
            }
            finally
            {
                // Runs on both the success and the error path, so the file is closed before
                // returning true or false.
                dbf.Close();
            }
            return true;
        }
    }
}
