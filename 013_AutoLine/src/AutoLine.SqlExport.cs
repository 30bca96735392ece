/*
 * Writes finished fixture test results into the dispatch database table sc_barcode_table, keyed by
 * tray barcode, and reads step paths and test results back from that table. ExportDatatoSql is the
 * export entry point: under a lock, WriteDataToSql builds DBFData records from
 * fix.ListScheduleData, filling them through GetCellCount and GetCellsData, and UpDataDBFToSql
 * writes each record as an UPDATE with retries (or through _iFactory in one mode). After that,
 * protect markings and finish signals are sent. GetStepPath and GetResultFromSql query the same
 * table, and FormOrCap selects the IC-prefixed columns (1) or the AG-prefixed columns (2). Every
 * step reads and writes shared FixtureStatus fields such as TrayCode, listTrayCode,
 * ListScheduleData, NoExportDataChl and DicCellName, and also reads _config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using Interface;
using BTSDALib;
using Bramedor.BTS.Service;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using BatMes.Service.Model;
using BatMes;
using BatMes.Service.SDK;
using Com.ATL.PIEF;
using Kel.IFactory.Mqtt.Client;

namespace AutoLine
{
    public partial class AutoLine 
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling single quotes. Unless
        /// the caller says backslashes are already doubled, it doubles them first. For example,
        /// a\b'c becomes a\\b''c. Null returns null, which string.Format then renders as an empty
        /// literal ''.
        /// </summary>
        private static string EscapeSqlText_SqlExport(string value, bool bBackslashEscaped = false)
        {
            if (value == null)
            {
                return null;
            }
            if (!bBackslashEscaped)
            {
                value = value.Replace("\\", "\\\\");
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the schedule folder for a fixture, or an empty string on any failure. One mode
        /// asks _iFactory for the path. Every other mode picks a tray barcode according to the
        /// start mode, reads exactly one table row and takes ICSchedulePath or AGSchedulePath from
        /// it. A spot check that is not a retest gets \SpotCheck appended.
        /// </summary>
        private string GetStepPath(FixtureStatus fix)
        {
            string stepPath = string.Empty;
            // fid is used only in the log messages below.
            int fid = GetFTWFixID(fix.FixtureID);
            try
            {
                string exception = string.Empty;
                string tableName = "sc_barcode_table";
                string trayBarcode = string.Empty;
                // This branch never touches the database: if the interface lookup fails, the
                // method returns an empty path at once.
                if (StartModee == Common.SystemSet.StartMode.充放一体_四川 && _config.UseLYHInterface)
                {
                    string ret;
                    if (_iFactory.LyhGetSchedulePath(fix.FixtureID, out ret))
                    {
                        stepPath = ret;
                    }
                    else
                    {
                        return "";
                    }
                    // The suffix is added only for a first-run spot check. A retest of a
                    // spot-checked fixture keeps the plain path.
                    if (!fix.Retest && fix.SpotCheck)
                    {
                        stepPath += "\\SpotCheck";
                    }
                    return stepPath;
                }
                // For these modes the lookup key depends on the MES flags. Without IsMesReform, no
                // key can be built, so the method shows a tip and returns the still-empty path.
                if (StartModee == Common.SystemSet.StartMode.FTW || StartModee == Common.SystemSet.StartMode.FTW_1000 || StartModee == Common.SystemSet.StartMode.FTW_FB || StartModee == Common.SystemSet.StartMode.冰箱 || StartModee == Common.SystemSet.StartMode.充放一体_乌镇_放电 || StartModee == Common.SystemSet.StartMode.充放一体_四川)
                {
                    if (_config.IsMesReform)
                    {
                        // IsMesAli uses the fixture number as text, and IsMesLYH uses the first
                        // non-empty tray code. If IsMesReform is set but neither flag is,
                        // trayBarcode stays empty and the query matches on an empty barcode.
                        if (_config.IsMesAli)
                        {
                            trayBarcode = fix.FixtureID.ToString();
                        }
                        else if (_config.IsMesLYH)
                        {
                            trayBarcode = fix.listTrayCode.FirstOrDefault(p => !string.IsNullOrEmpty(p));
                        }
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Csharp, Common.Resource.Resource.CanNotGetStepPath);
                        return stepPath;
                    }
                }
                else
                {
                    // All other modes look the row up by the fixture's single TrayCode.
                    trayBarcode = fix.TrayCode;
                }
                string sql = string.Format("SELECT * FROM {0} WHERE TrayBarcode = '{1}'", tableName, EscapeSqlText_SqlExport(trayBarcode));
                DataView dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sql, "");
                // A missing row and a null view both count as a failed lookup.
                if (dv == null || dv.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询失败,sql语句为:{1}", fid, sql));
                    return "";
                }
                // More than one row for the same barcode is rejected, so no path is guessed.
                if (dv.Count > 1)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询的结果个数不唯一,sql语句为:{1}", fid, sql));
                    return "";
                }
                // A FormOrCap other than 1 or 2 leaves stepPath empty, and the check below then
                // rejects it.
                if (fix.FormOrCap == 1)
                {
                    stepPath = Common.Sql.ParseStr(dv, 0, "ICSchedulePath");
                }
                else if (fix.FormOrCap == 2)
                {
                    stepPath = Common.Sql.ParseStr(dv, 0, "AGSchedulePath");
                }
                if (string.IsNullOrWhiteSpace(stepPath))
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取路径,查询失败,sql语句为:{1}", fid, sql));
                    return "";
                }
                if (fix.FormOrCap == 1)
                {
                    exception = Common.Sql.ParseStr(dv, 0, "ICScheduleFileName");
                }
                else if (fix.FormOrCap == 2)
                {
                    exception = Common.Sql.ParseStr(dv, 0, "AGScheduleFileName");
                }
                // Both paths that succeed apply this same spot-check rule, so callers see a
                // consistent suffix.
                if (!fix.Retest && fix.SpotCheck)
                {
                    stepPath += "\\SpotCheck";
                }
                return stepPath;
            }
            catch (Exception ex)
            {
                // On an exception, whatever stepPath held at that point is returned; it is
                // normally empty.
                Common.LogFile.LogErr("GetStepPath()" + ex.ToString());
                return stepPath;
            }
        }

        /// <summary>
        /// In normal mode, the export stops, counting one ExportErrCnt, when the non-export channel
        /// list cannot be read; other modes go on regardless. Markings, the finish signal and the
        /// result tip are sent only after WriteDataToSql succeeds.
        /// </summary>
        private bool ExportDatatoSql(FixtureStatus fix)
        {
            if (!GetNoExportDataChl(fix) && fix.Modee == FixtureStatus.Mode.normal)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Csharp, Common.Resource.Resource.getNotExportChlFailed);
                fix.ExportErrCnt++;
                return false;
            }
            // The lock serialises database writes by all fixtures that share this instance.
            // WriteDataToSql sleeps 500 ms per schedule entry, so the lock is held for at least
            // that long per entry.
            lock (this)
            {
                if (!WriteDataToSql(fix))
                {
                    return false;
                }
            }
            // GetPrtMarking catches its own exceptions, so a marking failure cannot turn a
            // successful export into a failure.
            GetPrtMarking(fix);
            SendFinish(fix);
            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, Common.Resource.Resource.DataExportGetResult);
            return true;
        }

        private void SendFinish(FixtureStatus fix)
        {
            // The two mode checks are independent. A mode that appears in both lists, such as
            // FTW_FB, gets the PLC finish signal and also the database finish write.
            if (StartModee == Common.SystemSet.StartMode.FTW_新化成 || StartModee == Common.SystemSet.StartMode.中创 || StartModee == Common.SystemSet.StartMode.宁德合一工厂 || StartModee == Common.SystemSet.StartMode.FTW_FB)
            {
                SendExportFinishToPLC(fix);
            }
            if (StartModee == Common.SystemSet.StartMode.FTW || StartModee == Common.SystemSet.StartMode.FTW_1000 || StartModee == Common.SystemSet.StartMode.FTW_FB 
                || StartModee == Common.SystemSet.StartMode.天东_碰一体 || StartModee == Common.SystemSet.StartMode.充放一体 
                || StartModee == Common.SystemSet.StartMode.冶金 
                || StartModee == Common.SystemSet.StartMode.FTW_单机 || StartModee == Common.SystemSet.StartMode.天能_铝塑膜厂房_H5 || StartModee == Common.SystemSet.StartMode.compac_区熔 
                || StartModee == Common.SystemSet.StartMode.冰箱 || StartModee == Common.SystemSet.StartMode.充放一体_乌镇_放电 || StartModee == Common.SystemSet.StartMode.宁德合一工厂 
                || StartModee == Common.SystemSet.StartMode.天能_铝塑膜厂房 || StartModee == Common.SystemSet.StartMode.FTW_材料工厂1800 || StartModee == Common.SystemSet.StartMode.合明科技_标准 
                || Common.SystemSet.IsFTW(StartModee))
            {
                WriteFinishToDataBase(fix);
            }
        }

        /// <summary>
        /// Walks fix.ListScheduleData, where the k-th entry corresponds to group index
        /// nChannelCount. Single-value DBFData fields are overwritten by each entry, while file
        /// names, cell counts and cell data are appended with ';' separators. When an upload
        /// happens depends on the mode: after every entry, at tier boundaries, or once after the
        /// loop. Any failed upload returns false immediately.
        /// </summary>
        private bool WriteDataToSql(FixtureStatus fix)
        {
            string sql = string.Empty;
            try
            {
                DBFData dbfData = new DBFData();
                PiefBaseData pief = new PiefBaseData();
                int nCellCount;
                Common.LogFile.LogHit("<==ExportDataToDateBase_1() ListScheduleData:" + fix.ListScheduleData.Count);
                int nChannelCount = 0;

                int nTierIndex = 0;
                for (int k = 0; k < fix.ListScheduleData.Count; k++)
                {
                    // Both counters are passed by ref, so this call may move the group index and
                    // the entry index before the entry is read.
                    NoExportDataTier(fix, ref nChannelCount, ref k);
                    if (StartModee == Common.SystemSet.StartMode.充放一体_四川 || StartModee == Common.SystemSet.StartMode.充放一体_乌镇_放电)
                    {
                        // FloorChlCount / BaseDataFileCellCount is the number of entries in one
                        // tier. With 24 and 8, a tier holds 3 entries, so nChannelCount 3 gives
                        // 3/3 = 1 > 0, and a fresh record starts tier 1. If BaseDataFileCellCount
                        // exceeds FloorChlCount, the divisor is 0, the exception is caught and the
                        // method returns false.
                        if (nChannelCount / (_config.FloorChlCount / BaseDataFileCellCount) > nTierIndex)
                        {
                            nTierIndex++;
                            dbfData = new DBFData();
                        }
                    }
                    // Drops the last four characters of the schedule name, so ABC.xml becomes ABC.
                    // A name shorter than four characters throws, and the method returns false.
                    dbfData.strSchedule = fix.ListScheduleData[k].Schedule.Substring(0, fix.ListScheduleData[k].Schedule.Length - 4);
                    // The path is escaped here, so UpDataDBFToSql passes bBackslashEscaped = true
                    // for strPath to keep the backslashes from being doubled a second time.
                    dbfData.strPath = fix.ListScheduleData[k].Path.Replace(@"\", @"\\");
                    dbfData.strTestName = fix.ListScheduleData[k].TestName;
                    dbfData.strMachineID = fix.ListScheduleData[k].MachineID;
                    dbfData.strDevNo = fix.ListScheduleData[k].DeviceNo.ToString();
                    dbfData.strZoneNo = fix.ListScheduleData[k].ZoneNo.ToString();
                    // These three fields accumulate across entries, so two entries yield, for
                    // example, f1;f2; with one part per entry in the same order.
                    dbfData.strFileName += fix.ListScheduleData[k].FileName;
                    dbfData.strFileName += ";";
                    dbfData.strCellCount += GetCellCount(fix, fix.ListScheduleData[k], nChannelCount).ToString();
                    dbfData.strCellCount += ";";
                    dbfData.strCellData += GetCellsData(fix, fix.ListScheduleData[k], nChannelCount);
                    dbfData.strCellData += ";";
                    if (StartModee == Common.SystemSet.StartMode.FTW || StartModee == Common.SystemSet.StartMode.FTW_1000 || StartModee == Common.SystemSet.StartMode.FTW_FB)
                    {
                        // With IsMesLYH, each entry is uploaded on its own with nChannelCount as
                        // the index. UpDataDBFToSql uses that index to pick
                        // listTrayCode[nChannelCount], and a fresh record is then started.
                        if (_config.IsMesLYH)
                        {
                            if (!UpDataDBFToSql(fix, dbfData, nChannelCount))
                                return false;
                            dbfData = new DBFData();
                        }
                    }

                    // Looks ahead: the copies nChlIndex and nStepIndex are advanced by
                    // NoExportDataTier past the current entry, so nChlIndex - nChannelCount
                    // measures the gap to the next exported group. With three entries per tier,
                    // the conditions upload the record when the next exported group falls in a
                    // later tier, or when this is the last entry.
                    if (StartModee == Common.SystemSet.StartMode.冰箱)
                    {
                        int nChlIndex = nChannelCount;
                        ++nChlIndex;
                        int nStepIndex = k + 1;
                        NoExportDataTier(fix, ref nChlIndex, ref nStepIndex);
                        // Despite its name, nCellCount here is the tier index passed as
                        // nFoolIndex. For example, nChannelCount 5 with 3 per tier gives 1.
                        nCellCount = nChannelCount / (_config.FloorChlCount / BaseDataFileCellCount);
                        if (((nChannelCount + 1) % (_config.FloorChlCount / BaseDataFileCellCount)) == 0
                            || ((nChannelCount + 1) % (_config.FloorChlCount / BaseDataFileCellCount) == 1 && nChlIndex - nChannelCount >= 3)
                            || ((nChannelCount + 1) % (_config.FloorChlCount / BaseDataFileCellCount) == 2 && nChlIndex - nChannelCount >= 2)
                            || fix.ListScheduleData.Count - 1 == k)
                        {
                            if (!UpDataDBFToSql(fix, dbfData, nCellCount))
                                return false;
                            dbfData = new DBFData();
                        }
                    }
                    else if (StartModee == Common.SystemSet.StartMode.充放一体_四川 || StartModee == Common.SystemSet.StartMode.充放一体_乌镇_放电)
                    {
                        // The record is uploaded after every entry, but it is reset only at tier
                        // boundaries (see above). Each upload therefore carries every entry of the
                        // current tier so far, overwriting the earlier partial upload.
                        nCellCount = nChannelCount / (_config.FloorChlCount / BaseDataFileCellCount);
                        if (!UpDataDBFToSql(fix, dbfData, nCellCount))
                        {
                            return false;
                        }
                    }
                    nChannelCount++;
                    // This fixed pause per entry makes an export of 12 entries take at least 6 s,
                    // all while the caller holds the lock.
                    System.Threading.Thread.Sleep(500);
                }
                if (_config.IsPrintThrowMsg)
                {
                    Common.LogFile.LogHit(string.Format("写入数据库数据为:{0}-{1}-{2}-{3}", dbfData.strTestName, dbfData.strDevNo, dbfData.strZoneNo, dbfData.strCellData));
                }
                // For these modes nothing is uploaded inside the loop, so the single accumulated
                // record covering all entries is written once with index 0.
                if (StartModee == Common.SystemSet.StartMode.FTW_新化成 ||
                    StartModee == Common.SystemSet.StartMode.天东_碰一体 || StartModee == Common.SystemSet.StartMode.充放一体 ||
                    StartModee == Common.SystemSet.StartMode.冶金 ||
                    StartModee == Common.SystemSet.StartMode.FTW_单机 || StartModee == Common.SystemSet.StartMode.天能_铝塑膜厂房_H5 || StartModee == Common.SystemSet.StartMode.compac_区熔
                    || StartModee == Common.SystemSet.StartMode.中创 || StartModee == Common.SystemSet.StartMode.宁德合一工厂
                    || StartModee == Common.SystemSet.StartMode.天能_铝塑膜厂房 || StartModee == Common.SystemSet.StartMode.FTW_材料工厂1800 || StartModee == Common.SystemSet.StartMode.合明科技_标准 
                    || Common.SystemSet.IsFTW(StartModee) || (StartModee == Common.SystemSet.StartMode.FTW && _config.IsMesAli == true))
                {
                    if (!UpDataDBFToSql(fix, dbfData, 0))
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // sql is not assigned anywhere in this method, so the second log line prints an
                // empty statement.
                Common.LogFile.LogErr("WriteDataToSql()" + ex.ToString());
                Common.LogFile.LogErr(string.Format("跟新数据库失败sql语句为{0}", sql));
                return false;
            }
        }

        /// <summary>
        /// 更新数据库数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dbfData"></param>
        /// <param name="nFoolIndex"></param>
        /// <returns></returns>
        public bool UpDataDBFToSql(FixtureStatus fix, DBFData dbfData, int nFoolIndex = 0)
        {
            // In one mode with UseLYHInterface, the record goes to _iFactory and the method
            // returns before any SQL is run. In every other case a tray barcode is resolved
            // (fixture number, listTrayCode[nFoolIndex], or TrayCode) and a single UPDATE of the
            // IC or AG columns is retried until it succeeds.
            try
            {
                string sql = string.Empty;
                string trayBarcode = string.Empty;
                int nCount = 0;
                bool bTrayFound = false;
                // The interface takes a 1-based tier, so nFoolIndex 0 is sent as 1. After each
                // failure the method waits 500 ms and shows the failure count. It returns false
                // once nCount passes 10, which is after 11 failures.
                if (StartModee == Common.SystemSet.StartMode.充放一体_四川 && _config.UseLYHInterface)
                {
                    do
                    {
                        if (_iFactory.LyhUploadTestData(fix, dbfData, nFoolIndex + 1))
                        {

                        }
                        else
                        {
                            System.Threading.Thread.Sleep(500);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Csharp, string.Format(Common.Resource.Resource1.LYHExportTestDataFailedCount, nCount));
                            ++nCount;
                            if (nCount > 10)
                                return false;
                            continue;
                        }
                        break;
                    }
                    while (true);

                    return true;

                }
                // With IsMesAli, these modes key the row by the fixture number, and the tray-code
                // lookups below are skipped.
                if (StartModee == Common.SystemSet.StartMode.FTW || StartModee == Common.SystemSet.StartMode.FTW_C20)
                {
                    if (_config.IsMesAli)
                    {
                        trayBarcode = fix.FixtureID.ToString();
                        bTrayFound = true;
                    }
                }
                // For IsMesLYH, an empty or null tray list is first requested from dispatch, and a
                // failed request returns false. The row key is then fix.listTrayCode[nFoolIndex];
                // an index past the end of the list throws and makes the method return false.
                if (!bTrayFound && (StartModee == Common.SystemSet.StartMode.FTW || StartModee == Common.SystemSet.StartMode.FTW_1000 || StartModee == Common.SystemSet.StartMode.FTW_FB
                    || StartModee == Common.SystemSet.StartMode.冰箱
                    || StartModee == Common.SystemSet.StartMode.充放一体_乌镇_放电
                    || (StartModee == Common.SystemSet.StartMode.充放一体_四川 && _config.UseLYHInterface)))
                {
                    if (_config.IsMesLYH)
                    {
                        List<string> listTrayBarcode = new List<string>();
                        if (fix.listTrayCode == null || fix.listTrayCode.Count == 0)
                        {
                            if (!_iFactory.Mini1200GetTrayBarcodeFromDispatch(fix, ref listTrayBarcode, _config.IsMesLYH))
                                return false;
                        }
                        trayBarcode = fix.listTrayCode[nFoolIndex];
                        bTrayFound = true;
                    }
                }
                // Fallback: if TrayCode is blank, one of two mode-specific lookups is called
                // before fix.TrayCode is read again as the key.
                if (!bTrayFound)
                {
                    if (fix.TrayCode == null || string.IsNullOrWhiteSpace(fix.TrayCode))
                    {
                        if (StartModee == Common.SystemSet.StartMode.天能_铝塑膜厂房_H5)
                        {
                            GetTsc132TrayCode(fix.FixtureID);
                        }
                        else
                        {
                            _iFactory.GetTrayBarcodeFromDispatch(fix, _config.IsMesReform, _config.IsMesAli);
                        }
                    }
                    trayBarcode = fix.TrayCode;
                }
                // Start and end times always come from the first schedule entry, whichever tier is
                // being written. Every text value is escaped, and the path uses the
                // already-escaped flag. For any other FormOrCap, sql stays empty.
                if (fix.FormOrCap == 1)
                {
                    sql = string.Format("UPDATE sc_barcode_table SET ICStartTime = '{0}',", fix.ListScheduleData[0].StartTime);
                    sql += string.Format("ICFinishTime = '{0}',ICScheduleFileName = '{1}',", fix.ListScheduleData[0].EndTime, EscapeSqlText_SqlExport(dbfData.strSchedule));
                    sql += string.Format("ICProcessDataPath = '{0}',ICTEST_NAME = '{1}',ICMACHINE_NO = '{2}',", EscapeSqlText_SqlExport(dbfData.strPath, true), EscapeSqlText_SqlExport(dbfData.strTestName), EscapeSqlText_SqlExport(dbfData.strMachineID));
                    sql += string.Format("ICDEVICE_NO = '{0}',ICZONE_NO = '{1}',ICProcessDataFileName = '{2}',", EscapeSqlText_SqlExport(dbfData.strDevNo), EscapeSqlText_SqlExport(dbfData.strZoneNo), EscapeSqlText_SqlExport(dbfData.strFileName));
                    sql += string.Format("ICCELL_COUNT_TEST = '{0}',ICCells = '{1}' ", EscapeSqlText_SqlExport(dbfData.strCellCount), EscapeSqlText_SqlExport(dbfData.strCellData));
                    sql += string.Format("WHERE TrayBarCode = '{0}'", EscapeSqlText_SqlExport(trayBarcode));
                }
                else if (fix.FormOrCap == 2)
                {
                    sql = string.Format("UPDATE sc_barcode_table SET AGStartTime = '{0}',", fix.ListScheduleData[0].StartTime);
                    sql += string.Format("AGFinishTime = '{0}',AGScheduleFileName = '{1}',", fix.ListScheduleData[0].EndTime, EscapeSqlText_SqlExport(dbfData.strSchedule));
                    sql += string.Format("AGProcessDataPath = '{0}',AGTEST_NAME = '{1}',AGMACHINE_NO = '{2}',", EscapeSqlText_SqlExport(dbfData.strPath, true), EscapeSqlText_SqlExport(dbfData.strTestName), EscapeSqlText_SqlExport(dbfData.strMachineID));
                    sql += string.Format("AGDEVICE_NO = '{0}',AGZONE_NO = '{1}',AGProcessDataFileName = '{2}',", EscapeSqlText_SqlExport(dbfData.strDevNo), EscapeSqlText_SqlExport(dbfData.strZoneNo), EscapeSqlText_SqlExport(dbfData.strFileName));
                    sql += string.Format("AGCELL_COUNT_TEST = '{0}',AGCells = '{1}' ", EscapeSqlText_SqlExport(dbfData.strCellCount), EscapeSqlText_SqlExport(dbfData.strCellData));
                    sql += string.Format("WHERE TrayBarCode = '{0}'", EscapeSqlText_SqlExport(trayBarcode));
                }
                // ExecuteNonQuery returning -1 is treated as failure. Each failure waits 500 ms
                // and increments nCount, and the method gives up after the 11th failure, about 5.5
                // s later.
                while (true)
                {
                    if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sql) == -1)
                    {
                        System.Threading.Thread.Sleep(500);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Csharp, string.Format(Common.Resource.Resource1.writeDbErrCount, nCount));
                        ++nCount;
                        if (nCount > 10)
                            return false;
                        continue;
                    }
                    break;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("UpDataDBFToSal()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取盒子电芯容量数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="scheduleTable"></param>
        /// <param name="nIdx"></param>
        /// <returns></returns>
        public string GetCellsData(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx)
        {
            string strCells = string.Empty;
            // Builds a JSON array of MTWData for the 0-based channels nIdx*BaseDataFileCellCount
            // to (nIdx+1)*BaseDataFileCellCount-1. For example, with 8 channels per group, nIdx 2
            // covers channels 16 to 23. A channel is included only if it has a CellNameTable entry
            // whose FileName matches this schedule entry. An empty selection serialises as [], and
            // an exception returns an empty string.
            try
            {
                // Fixture IDs are 1-based and the channel configuration is indexed from 0.
                List<FixtureConfig> listConfig = _config.GetChlConfig(fix.FixtureID - 1);
                int nFixId = fix.FixtureID;
                LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值 开始", nFixId, nIdx + 1));
                List<MTWData> listMTWData = new List<MTWData>();
                for (int i = nIdx * BaseDataFileCellCount; i < (nIdx + 1) * BaseDataFileCellCount; i++)
                {
                    // The last group of a fixture can be partial, so the loop stops at the
                    // configured channel count.
                    if (i >= listConfig.Count)
                    {
                        LogFile.LogHit(string.Format("通道序号{0} >= 夹具通道个数{1}", i, listConfig.Count));
                        break;
                    }
                    if (fix.DicCellName.ContainsKey(i))
                    {
                        CellNameTable cellName = fix.DicCellName[i];
                        if (scheduleTable.FileName == cellName.FileName)
                        {
                            MTWData mtwData = new MTWData();
                            int nCellNo = cellName.CellNo;
                            mtwData.CELL_NAME = cellName.CellName;
                            mtwData.OVER_FLAG = scheduleTable.OverFlag.ToString();
                            mtwData.CHANNEL_INDEX = nCellNo;
                            // NoExportDataChl keys are 1-based channel numbers, so channel index i
                            // is looked up as i + 1. Mode 中创 ignores the exclusions here.
                            if (StartModee != Common.SystemSet.StartMode.中创 && fix.NoExportDataChl.ContainsKey(i + 1))
                            {
                                LogFile.LogHit(string.Format("夹具{0}不导出通道{1}的Cells数据", nFixId, i + 1));
                            }
                            else
                            {
                                listMTWData.Add(mtwData);
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogHit(string.Format("缺少夹具{0}通道{1}CellNameTable数据", nFixId, i + 1));
                    }
                }
                strCells += JsonConvert.SerializeObject(listMTWData);
                return strCells;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetCellsData()" + ex.ToString());
                return strCells;
            }
        }

        /// <summary>
        /// A group has BaseDataFileCellCount cells unless ZoneNo is past the number of full groups,
        /// in which case it holds the remainder. With 20 channels and 8 per group, zones 1 and 2
        /// get 8 and zone 3 gets 4. Excluded channels are then subtracted. On an exception, the
        /// value computed so far is returned.
        /// </summary>
        public int GetCellCount(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx)
        {
            int nCellCount = 0;
            try
            {
                List<FixtureConfig> listConfig = _config.GetChlConfig(fix.FixtureID - 1);
                if (scheduleTable.ZoneNo <= listConfig.Count / BaseDataFileCellCount)
                {
                    nCellCount = BaseDataFileCellCount;
                }
                else
                {
                    nCellCount = listConfig.Count % BaseDataFileCellCount;
                }
                // NoExportDataChl values hold 1-based group numbers, so this selects the excluded
                // channels of group nIdx + 1.
                var ret = fix.NoExportDataChl.Where(p => p.Value == nIdx + 1).Select(p => p.Key);
                if (StartModee == Common.SystemSet.StartMode.中创 && fix.IsSeriesConnection)
                {
                    // For series-connected 中创 fixtures, the first 8 exclusions are free, and each
                    // one beyond that removes two cells. For example, 10 exclusions reduce the
                    // count by (10 - 8) * 2 = 4.
                    if (ret.Count() - 8 > 0)
                    {
                        nCellCount -= (ret.Count() - 8) * 2;
                        LogFile.LogHit(string.Format("夹具{0}层板{1}有不导出数据通道,FileData.CELL_COUNT_TEST减少{2}个", fix.FixtureID, nIdx + 1, ret.Count() - 8));
                    }
                }
                else if (ret.Count() > 0)
                {
                    nCellCount -= ret.Count();
                    LogFile.LogHit(string.Format("夹具{0}层板{1}有不导出数据通道,FileData.CELL_COUNT_TEST减少{2}个", fix.FixtureID, nIdx + 1, ret.Count()));
                }
                return nCellCount;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetCellCount()" + ex.ToString());
                return nCellCount;
            }
        }       

        /// <summary>
        /// Produces a text prefix only in FTW_单机 mode, and only when the host has more than one
        /// address. It is made of four backslashes, then an IPv4 address, then two backslashes.
        /// Each IPv4 address found overwrites the previous one, so the last one in the list wins.
        /// Every other case returns an empty string.
        /// </summary>
        private string GetComputerIp()
        {
            string strOpcPath = string.Empty;
            try
            {
                if (StartModee != Common.SystemSet.StartMode.FTW_单机)
                {
                    return strOpcPath;
                }
                IPAddress[] arryIPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                if (arryIPAddress.Length > 1)
                {
                    for (int i = 0; i < arryIPAddress.Length; i++)
                    {
                        if (arryIPAddress[i].AddressFamily == AddressFamily.InterNetwork)
                        {
                            strOpcPath = "\\\\\\\\";
                            strOpcPath += arryIPAddress[i].ToString();
                            strOpcPath += "\\\\";
                        }
                    }
                }
                return strOpcPath;
            }
            catch (Exception ex)

            {
                Common.LogFile.LogErr("GetComputerIp()" + ex.ToString());
                return strOpcPath;
            }
        }

        /// <summary>
        /// 这里获取的是测完的总结果 成功失败以及对应的故障编号
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetResultFromSql(FixtureStatus fix)
        {
            // Runs the form, barcode and step-file checks in that order, then resets the formation
            // results with -1. It builds a list of tray keys and reads the comma-separated IC or
            // AG result column for each key. The values are then mapped by position onto
            // fix.ListBarcode. Any check or lookup failure returns false, and the caller can try
            // again later.
            try
            {
                if (!CheckFormOrCap(fix))
                    return false;

                if (!CheckBarcode(fix))
                    return false;

                if (!CheckStepFileName(fix))
                    return false;

                InitFormationResult(fix, -1);

                // In these two modes, results are read only after the progress condition of the
                // fixture's first device sets bFixGetResult. Until then the PLC tip asks the
                // caller to wait.
                if (StartModee == Common.SystemSet.StartMode.FTW_新化成 || StartModee == Common.SystemSet.StartMode.中创)
                {
                    List<FixtureConfig> listConfig = _config.GetChlConfig(fix.FixtureID - 1);
                    ProgressCnd chlCnd = GetProgressCnd(fix, listConfig[0].DevID);
                    if (chlCnd == null)
                        return false;
                    if (!chlCnd.bFixGetResult)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Common.Resource.Resource1.WaitFixGetResult, fix.FixtureID));
                        return false;
                    }
                }
                string colName = string.Empty;
                string exception = string.Empty;
                List<string> listBarCode = new List<string>();
                if (StartModee == Common.SystemSet.StartMode.FTW && _config.IsMesAli)
                    listBarCode.Add(fix.FixtureID.ToString());
                else 
                {
                    // The same rule as UpDataDBFToSql: with IsMesLYH, these modes take the tray
                    // codes from the fixture's tray list, and fetch the list from dispatch when it
                    // is empty.
                    bool bTrayFromDispatch = (StartModee == Common.SystemSet.StartMode.FTW || StartModee == Common.SystemSet.StartMode.FTW_1000 || StartModee == Common.SystemSet.StartMode.FTW_FB
                        || StartModee == Common.SystemSet.StartMode.冰箱 || StartModee == Common.SystemSet.StartMode.充放一体_乌镇_放电) && _config.IsMesLYH;
                    if (bTrayFromDispatch)
                    {
                        if (fix.listTrayCode == null || fix.listTrayCode.Count == 0)
                        {
                            if (!_iFactory.Mini1200GetTrayBarcodeFromDispatch(fix, ref listBarCode, _config.IsMesLYH))
                                return false;
                        }
                        else
                        {
                            // This assigns the fixture's own list object, so results are gathered
                            // in that list's tray order.
                            listBarCode = fix.listTrayCode;
                        }
                    }
                    else
                    {
                        listBarCode.Add(fix.TrayCode);
                    }
                }
                List<string> listTestResult = new List<string>();

                string tableName = "sc_barcode_table";
                if (fix.FormOrCap == 1)
                {
                    colName = "ICTestResult";
                }
                else
                {
                    colName = "AGTestResult";
                }
                // colName comes only from the two fixed names above, so it is the one piece
                // inserted without escaping.
                foreach (string barcode in listBarCode)
                {
                    // A blank tray key still contributes FloorChlCount placeholders of -1, which
                    // keeps later trays' results aligned with their barcode positions.
                    if (string.IsNullOrWhiteSpace(barcode))
                    {
                        for (int i = 0; i < _config.FloorChlCount; i++)
                        {
                            listTestResult.Add("-1");
                        }
                    }
                    else
                    {
                        string strSql = string.Format("SELECT {0} FROM {1} WHERE TrayBarcode = '{2}'", colName, tableName, EscapeSqlText_SqlExport(barcode));
                        DataView dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql, "");
                        if (dv == null || dv.Count == 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Common.Resource.Resource1.WaitFixGetResult, fix.FixtureID));
                            Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询失败,sql语句为:{1}", fix.FixtureID, strSql));
                            return false;
                        }
                        if (dv.Count > 1)
                        {
                            Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询的结果个数不唯一,sql语句为:{1}", fix.FixtureID, strSql));
                            return false;
                        }

                        string strSqlTest = Common.Sql.ParseStr(dv, 0, colName);
                        // A trailing comma leaves an empty last element, which is removed. For
                        // example, 1,0,1, adds 1, 0 and 1.
                        foreach (string strData in strSqlTest.Split(','))
                        {
                            listTestResult.Add(strData);
                        }
                        if (string.IsNullOrWhiteSpace(listTestResult.Last()))
                            listTestResult.RemoveAt(listTestResult.Count - 1);
                        LogFile.LogHit(string.Format("夹具{0}从调度数据库获取化成结果的值为:{1}", fix.FixtureID, strSqlTest));
                        // An empty column first adds a single empty element, which the line above
                        // removes. This check then rejects the tray.
                        if (string.IsNullOrWhiteSpace(strSqlTest))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Common.Resource.Resource1.WaitFixGetResult, fix.FixtureID));
                            LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果的值为空,sql语句为:{1}", fix.FixtureID, strSql));
                            return false;
                        }
                    }
                }
                // Each barcode takes the result at its own position. Fewer results than barcodes,
                // or a value that is not an integer, throws, returns false and leaves
                // ListTestResult partly filled.
                fix.ListTestResult = new List<FormationResult>();
                for (int i = 0; i < fix.ListBarcode.Count; i++)
                {
                    FormationResult data = new FormationResult();
                    data.strBarcode = fix.ListBarcode[i].Barcode;
                    data.ChlNo = i + 1;
                    data.TestResult = int.Parse(listTestResult[i]);
                    fix.ListTestResult.Add(data);
                    fix.ListBarcode[i].FormResult = listTestResult[i];
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetResultFromSql()" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only when IsSendpMarking is set: for each named channel whose work type is Protect or
        /// UserProtect and whose PrtCode has a mapping, it appends CellName-Code followed by a
        /// comma. The string is written once to ICDefectCode, or to AGDefectCode when FormOrCap is
        /// 2, keyed by fix.TrayCode. The write's result is not checked.
        /// </summary>
        private void GetPrtMarking(FixtureStatus fix)
        {
            try
            {
                if (!_config.IsSendpMarking)
                {
                    return;
                }
                List<FixtureConfig> listConfig = _config.GetChlConfig(fix.FixtureID - 1);
                string strMarking = string.Empty;
                for (int i = 0; i < listConfig.Count; i++)
                {
                    if (fix.DicCellName.ContainsKey(i))
                    {
                        FixtureConfig config = listConfig[i];
                        ushort devId = GetZwjDevID(fix.FixtureID, config.DevID);
                        Channel chl = _client.LookForChl(DeviceType, devId, config.UnitID, config.ChlID);
                        if (chl.WorkTypee == WorkType.type.Protect || chl.WorkTypee == WorkType.type.UserProtect)
                        {
                            if (_config.DicSendMarking.ContainsKey(chl.PrtCode))
                            {
                                strMarking = strMarking + fix.DicCellName[i].CellName + "-" + _config.DicSendMarking[chl.PrtCode];
                                strMarking += ",";
                            }
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(strMarking))
                {
                    Common.LogFile.LogHit(string.Format("上抛Marking为{0}", strMarking));
                    string sql = string.Empty;
                    string colName = "ICDefectCode";
                    if (fix.FormOrCap == 2)
                    {
                        colName = "AGDefectCode";
                    }
                    sql = string.Format("UPDATE sc_barcode_table SET {0} = '{1}' WHERE TrayBarCode = '{2}'", colName, EscapeSqlText_SqlExport(strMarking), EscapeSqlText_SqlExport(fix.TrayCode));
                    MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sql);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetPrtMarking()" + ex.ToString());
            }
        }

        /// <summary>
        /// Maps an error code to its fixed message. Codes not listed get an empty string.
        /// </summary>
        public string Text(ErrorCode nErrCodeId)
        {
            string strText = string.Empty;
            switch (nErrCodeId)
            {
                case ErrorCode.GetTaryFail:
                    strText = "获取托盘码失败";
                    break;
                case ErrorCode.GetBarCodeFail:
                    strText = "获取条码失败";
                    break;
                case ErrorCode.GetTestTypeFail:
                    strText = "获取测试类型失败";
                    break;
                case ErrorCode.BarCodeCount:
                    strText = "条码数量不匹配";
                    break;
                case ErrorCode.NoTestFile:
                    strText = "测试文件不存在";
                    break;
                case ErrorCode.NoTestPath:
                    strText = "流程路径不存在";
                    break;
                case ErrorCode.BackUpFail:
                    strText = "备份C盘数据失败";
                    break;
                case ErrorCode.ExportScheduleTablFail:
                    strText = "导出ScheduleTable表数据失败";
                    break;
                case ErrorCode.ExportCellNameTablelFail:
                    strText = "导出CellNameTable表数据失败";
                    break;
                case ErrorCode.ExportChlDataFail:
                    strText = "导出通道基础测试数据失败";
                    break;
            }
            return strText;
        }

        /// <summary>
        /// Sends the error code as a single integer, tagged with the fixed value 253, but only in
        /// the listed modes; other modes return without sending. FTW_1000 sends it to every device
        /// in ListDevID, and the other modes send it only to the first. Exceptions are logged and
        /// not rethrown.
        /// </summary>
        public void SendErrCodeToPLC(FixtureStatus fix, ErrorCode nErrCodeId)
        {
            try
            {
                if (StartModee != Common.SystemSet.StartMode.FTW_新化成 && StartModee != Common.SystemSet.StartMode.FTW_1000 && StartModee != Common.SystemSet.StartMode.FTW_FB && StartModee != Common.SystemSet.StartMode.中创 && StartModee != Common.SystemSet.StartMode.FTW_再利用
                    && StartModee != Common.SystemSet.StartMode.合明科技 && StartModee != Common.SystemSet.StartMode.宁德合一工厂 && StartModee != Common.SystemSet.StartMode.充放一体_四川)
                    return;

                List<int> listIntValue = new List<int>();
                List<float> listFloatValue = new List<float>();
                listIntValue.Add((int)nErrCodeId);
                byte unitID = 1;
                // When one device serves several fixtures, unitID is the fixture's 1-based slot on
                // its device. For example, with FixCountEachDev 4, fixture 6 gives (5 % 4) + 1 =
                // 2.
                if (_config.OneZwjSomeFix)
                {
                    unitID = (byte)((fix.FixtureID - 1) % _config.FixCountEachDev + 1);
                }
                if (StartModee == Common.SystemSet.StartMode.FTW_1000)
                {
                    for (int i = 0; i < fix.ListDevID.Count; i++)
                    {
                        _client.SendPreValue(DeviceType, (byte)fix.ListDevID[i], unitID, (byte)253, listIntValue, listFloatValue);
                    }
                }
                else
                {
                    _client.SendPreValue(DeviceType, (byte)fix.ListDevID[0], unitID, (byte)253, listIntValue, listFloatValue);
                }
                Common.LogFile.LogErr(string.Format("下发故障码编号为-{0}", nErrCodeId));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SendErrCodeToPLC()" + ex.ToString());
            }
        }

        /// <summary>
        /// Sends one flag per channel, tagged with the fixed value 251, together with SendAllNGFlag
        /// to the fixture's first device. The first min(ListBarcode.Count, TotalChlCountEachFix)
        /// flags are 1 and the rest stay 0: 20 barcodes on 24 channels give 20 ones and 4 zeros.
        /// There is no try/catch, so exceptions reach the caller.
        /// </summary>
        public void SendExportFinishToPLC(FixtureStatus fix)
        {
            byte unitID = 1;
            int nCount = _config.TotalChlCountEachFix;
            if (_config.OneZwjSomeFix)
            {
                unitID = (byte)((fix.FixtureID - 1) % _config.FixCountEachDev + 1);
            }
            int[] ary_VolRes = new int[nCount];

            for (int i = 0; i < fix.ListBarcode.Count; i++)
            {
                if (i >= ary_VolRes.Count())
                {
                    break;
                }
                ary_VolRes[i] = 1;
            }
            _client.SendFormationResult(DeviceType, (byte)fix.ListDevID[0], unitID, (byte)251, fix.SendAllNGFlag, ary_VolRes);
        }
    }
}
