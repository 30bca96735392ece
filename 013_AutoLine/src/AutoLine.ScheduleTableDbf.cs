/*
 * Turns channel test records into schedule-table and cell-name rows and writes the schedule rows
 * to a DBF file for one fixture. ExportScheduleTable drives the work: for each started channel,
 * SetScheduleTable reads the test ID, the finish status (GetChannelStatus), the step, test and
 * batch names (GetStepNameAndTestName), the start time, and a file name and path (SetFileName).
 * The rows are grouped by batch number, deduplicated with DelRepeatData, and either handed on,
 * written to ScheduleTable.DBF, or both, depending on the start mode. The batch number and the
 * first start time are passed by ref, so each channel can change what later channels receive.
 */
namespace AutoLine
{
    using Common;
    using Common.DBF;
    using static Common.Log;
    using Common.Ndc;
    using Common.Resource;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Net.Sockets;
    using static Common.SystemSet;

    public partial class AutoLine
    {
        /// <summary>
        /// Looks up the step file, test name and batch number for one channel's test and fills the
        /// three ref strings. If the channel is not found, or no row is returned, the ref values
        /// stay as the caller passed them.
        /// </summary>
        private void GetStepNameAndTestName(FixtureStatus fix, FixtureConfig item, uint nTestID, ref string strStepName, ref string strTestName, ref string strBatchNo)
        {
            Channel chl = LookForChl(fix.FixtureID, item, false);
            if (chl != null)
            {
                string sql = string.Empty;
                DataView dw;
                // Servers older than 0x800, or an empty MODEE table name, read test_note directly.
                // Otherwise the table named by MODEE is tried first, and test_note is used only
                // when it returns no row.
                if (((int)_client.SvrVersion < 0x800) || string.IsNullOrWhiteSpace(AutoLineBaseFunc.MODEE))
                {
                    // LIMIT 1 takes a single row even if the same device, unit, channel and test
                    // ID match several records.
                    sql = $"select step_name,test_name,batch_no from test_note where dev_uid = {ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID)} and unit_id = {chl.UnitID} and chl_id = {chl.ChlID} and test_id = {nTestID} LIMIT 1";
                    dw = MySqlHelper.Execute(_client.SvrIP, sql, true);
                }
                else
                {
                    sql = $"select step_name,test_name,batch_no from {AutoLineBaseFunc.MODEE} where dev_uid = {ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID)} and unit_id = {chl.UnitID} and chl_id = {chl.ChlID} and test_id = {nTestID} LIMIT 1";
                    dw = MySqlHelper.Execute(_client.SvrIP, sql, true);
                    if (dw.Count <= 0)
                    {
                        sql = $"select step_name,test_name,batch_no from test_note where dev_uid = {ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID)} and unit_id = {chl.UnitID} and chl_id = {chl.ChlID} and test_id = {nTestID} LIMIT 1";
                        dw = MySqlHelper.Execute(_client.SvrIP, sql, true);
                    }
                }
                if (dw.Count > 0)
                {
                    string sStepFileName = Sql.ParseStr(dw, 0, "step_name");
                    // The step name is decoded by its type: names containing ".xml" in any case go
                    // through Utf8ToUnicode for the server version, and all others are read as
                    // GBK.
                    if (sStepFileName.ToLower().IndexOf(".xml") >= 0)
                    {
                        strStepName = MySql.Utf8ToUnicode(sStepFileName, _client.SvrVersion);
                    }
                    else
                    {
                        strStepName = StrChg.GbkToUnicode(sStepFileName);
                    }
                    strTestName = Sql.ParseStr(dw, 0, "test_name");
                    strBatchNo = Sql.ParseStr(dw, 0, "batch_no");
                    // The step file is stored under the zero-based fixture index (FixtureID 1 maps
                    // to key 0) in a new dictionary. StepFile keeps the full name before the
                    // mode-specific trimming below.
                    fix.DictStepFile = new Dictionary<int, string>();
                    if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                    {
                        fix.DictStepFile[fix.FixtureID - 1] = strStepName;
                    }
                    else
                    {
                        fix.DictStepFile.Add(fix.FixtureID - 1, strStepName);
                    }
                    fix.StepFile = strStepName;

                    // Trimming changes only the name returned to the caller. In AIOSamplePack mode
                    // the last four characters are dropped, so "abc.xml" becomes "abc", and names
                    // shorter than four characters are kept as they are.
                    if (_sysConfig.sysSet.StartModee == StartMode.AIOSamplePack)
                    {
                        if (strStepName.Length >= 4)
                        {
                            strStepName = strStepName.Substring(0, strStepName.Length - 4);
                        }
                    }
                    else if (_sysConfig.sysSet.StartModee == StartMode.PackEarlyauto && !_config.IsMesReform)
                    {
                        // PackEarlyauto without MES reform keeps at most the first 20 characters,
                        // and a shorter name passes through unchanged.
                        strStepName = strStepName.Substring(0, Math.Min(20, strStepName.Length));
                    }
                }
                else
                {
                    // No matching test record means the fixture receives a tip naming the
                    // channel's remark.
                    this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send18, item.Remark));
                }
            }
        }

        /// <summary>
        /// Builds the export file name and the dated backup folder for one channel. The name is the
        /// computer ID, then a letter chosen by unit group and fixture, then the two-digit global
        /// unit number, then a compact start time.
        /// </summary>
        private void SetFileName(FixtureStatus fix, FixtureConfig item, string strStartTime, string strTestName, ref string strFileName, ref string strPath)
        {
            strFileName = ComputerName.GetTelletiaComID(false, false, "");
            // Units are counted eight to a device. For example, device 2 with unit 3 gives 3 + 8 =
            // 11.
            int nUnitNo = item.UnitID + ((item.DevID - 1) * 8);
            // Units 1-8 use base letter 'A', 9-16 use 'B' and 17-24 use 'C', each shifted by four
            // letters per fixture after the first. Unit 11 on fixture 1 gives 'B', and on fixture
            // 2 it gives 'F'. Unit numbers above 24 add no letter.
            if (nUnitNo <= 8)
            {
                strFileName = strFileName + ((char)(0x41 + ((fix.FixtureID - 1) * 4))).ToString();
            }
            else if ((nUnitNo > 8) && (nUnitNo <= 0x10))
            {
                strFileName = strFileName + ((char)(0x42 + ((fix.FixtureID - 1) * 4))).ToString();
            }
            else if ((nUnitNo > 0x10) && (nUnitNo <= 0x18))
            {
                strFileName = strFileName + ((char)(0x43 + ((fix.FixtureID - 1) * 4))).ToString();
            }
            strFileName = strFileName + $"{item.UnitID + ((item.DevID - 1) * 8):00}";
            // The start time must split on '-', ' ' and ':' into at least five numeric parts
            // (year, month, day, hour, minute). Otherwise int.Parse or the array index throws.
            string[] strArray = strStartTime.Split(new string[] { "-", " ", ":" }, StringSplitOptions.None);
            int nYear = int.Parse(strArray[0]);
            int nMonth = int.Parse(strArray[1]);
            int nDay = int.Parse(strArray[2]);
            int nHour = int.Parse(strArray[3]);
            int nMinute = int.Parse(strArray[4]);
            // The year keeps only its last digit and the month is written in hex, so months 10-12
            // become A-C and the month always takes one character. Day, hour and minute are padded
            // to two digits.
            strFileName = strFileName + $"{(nYear % 10)}{nMonth:X}{nDay:00}{nHour:00}{nMinute:00}";
            // An empty backup path is replaced in the shared config itself, so later callers also
            // see the default.
            if (string.IsNullOrWhiteSpace(_config.BackUpPath))
            {
                _config.BackUpPath = "D:\\backupdata";
            }
            // The path is BackUpPath\TestName\ followed by the yyyyMMdd folder name, with no
            // trailing separator.
            strPath = this._config.BackUpPath + @"\" + strTestName + @"\";
            strPath = strPath + $"{nYear}{nMonth:00}{nDay:00}";
        }

        /// <summary>
        /// Sets nStatus from the channel's test result and returns true when a status was decided.
        /// A finished record gives 0. Otherwise the last data in the channel's NDC file decides: 4
        /// for LDCVGraded, 0 for UnWork, 2 for Discharge, 3 for Charge or CCCV, and any other work
        /// type leaves the initial 100.
        /// </summary>
        private bool GetChannelStatus(FixtureStatus fix, FixtureConfig item, uint nTestID, ref int nStatus)
        {
            Channel chl = LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                return false;
            }
            nStatus = 100;
            string sql = string.Empty;
            DataView dw;
            // The server version is read from the channel's own server. Version 0x800 and above
            // keep finish records in bts_dfdata_finish, while older servers use test_note.
            if ((int)MySql.GetSvrVersion(chl.SvrIP, false) >= 0x800)
            {
                sql = $"select COUNT(test_id) from bts_dfdata_finish where dev_uid = {ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID)} and unit_id = {chl.UnitID} and chl_id = {chl.ChlID} and test_id = {nTestID} and finish_status = 106";
            }
            else
            {
                sql = $"select COUNT(test_id) from test_note where dev_uid = {ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID)} and unit_id = {chl.UnitID} and chl_id = {chl.ChlID} and test_id = {nTestID} and finish_status = 106";
            }
            dw = MySqlHelper.Execute(_client.SvrIP, sql, false);
            if (dw.Count < 0)
            {
                this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send18, item.Remark));
                return false;
            }
            // Any record with finish_status 106 for this test makes the status 0 without opening
            // the data file.
            if (Sql.ParseInt32(dw, 0, "COUNT(test_id)") > 0)
            {
                nStatus = 0;
                return true;
            }
            try
            {
                LogFile.LogHit($"导出夹具{fix.FixtureID}通道{item.Remark}的测试数据");
                using (NdcFile f = new NdcFile())
                {
                    // A main NDC path stored for this channel index is given to the file before
                    // AddMoveNdcFile prepares it. Without a stored path the file keeps its
                    // default.
                    if (fix.DicMainNdcPath.ContainsKey(item.Index))
                    {
                        f.FilePathMain = fix.DicMainNdcPath[item.Index];
                    }
                    BTSDALib.BTSData.AddMoveNdcFile(chl, f, null, true);

                    if (!f.OpenFile(true, false))
                    {
                        this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send9, item.Remark));
                        LogFile.LogErr($"导出数据失败，通道{item.Remark}打开数据失败");
                        return false;
                    }
                    // A file with no data counts as a failure and sends a tip with the channel
                    // index.
                    if (0 == f.DataCount(0L, 0))
                    {
                        this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send21, item.Index));
                        return false;
                    }
                    // Seeks to the offset equal to the data count. The step type and work type
                    // read below are taken from that position.
                    f.Seek(0L, f.DataCount(0L, 0));
                    if (!f.IsOK())
                    {
                        return false;
                    }
                    // LDCVGraded takes priority over the work type.
                    if (StepType.LDCVGraded == f.StepType())
                    {
                        nStatus = 4;
                        return true;
                    }
                    WorkType.type type = f.WorkTypee();
                    if (WorkType.type.UnWork == type)
                    {
                        nStatus = 0;
                    }
                    else if (WorkType.type.Discharge == type)
                    {
                        nStatus = 2;
                    }
                    else if ((WorkType.type.Charge == type) || (WorkType.type.CCCV == type))
                    {
                        nStatus = 3;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource2.Export2Send1, item.Index, exception.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills one ScheduleTable row for a channel and returns false, after sending a tip, at the
        /// first step that fails. Exceptions are caught, logged and reported. strBatchNo and
        /// strFirstTime are passed by ref, so values set for one channel carry into the next call
        /// made by the export loop.
        /// </summary>
        private bool SetScheduleTable(FixtureStatus fix, FixtureConfig item, ref ScheduleTable scheduleTableData, ref string strBatchNo, ref string strFirstTime, int nPosit = 0)
        {
            int nStatus = 100;
            string strScheduleFileName = "";
            string strTestName = "";
            string strStartTime = "";
            string strFileName = "";
            string strSavePath = "";
            try
            {
                uint nTestID = GetTestID(fix, item);
                // The status check runs before the channel lookup. A channel whose status cannot
                // be read is rejected with a general tip.
                if (!GetChannelStatus(fix, item, nTestID, ref nStatus))
                {
                    this.SendTip(fix.FixtureID, Leaver.hit, Resource.Export0Send26);
                    return false;
                }
                Channel chlData = LookForChl(fix.FixtureID, item, false);
                if (chlData == null)
                {
                    this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send11, item.Remark));
                    return false;
                }
                GetStepNameAndTestName(fix, item, nTestID, ref strScheduleFileName, ref strTestName, ref strBatchNo);
                // In RejectPack mode the first channel's start time is stored in strFirstTime and
                // reused for every later channel that shares it, so all rows of one export carry
                // the same start time.
                if (StartModee == StartMode.RejectPack)
                {
                    if (string.IsNullOrWhiteSpace(strFirstTime))
                    {
                        GetStartTime(fix, item, nTestID, ref strStartTime);
                        strFirstTime = strStartTime;
                    }
                    else
                    {
                        strStartTime = strFirstTime;
                    }
                }
                else
                {
                    GetStartTime(fix, item, nTestID, ref strStartTime);
                }

                // ALDETOR modes other than AIOSamplePack build the file name and path their own
                // way, and may also update strFirstTime.
                if (IsALDETOR(StartModee) && StartModee != StartMode.AIOSamplePack)
                {
                    Set10PPMFileName(fix, item, ref strFileName, ref strSavePath, ref strFirstTime);
                }
                else
                {
                    SetFileName(fix, item, strStartTime, ref strFileName);
                    strSavePath = GetCellDataPath(strTestName, strStartTime);
                }

                // OverFlag comes from the status code GetChannelStatus worked out. The end time is
                // the moment this row is built, not a value read from the test record.
                scheduleTableData.OverFlag = GetOverFlag(nStatus);
                scheduleTableData.DeviceNo = GetDeviceNo(fix, item, chlData);
                scheduleTableData.MachineID = GetComputerID(scheduleTableData.DeviceNo);
                scheduleTableData.ZoneNo = GetZoneNo(fix, item, chlData, nPosit);
                scheduleTableData.Schedule = strScheduleFileName;
                scheduleTableData.TestName = strTestName;
                scheduleTableData.FileName = strFileName;
                scheduleTableData.Path = strSavePath;
                scheduleTableData.StartTime = strStartTime;
                scheduleTableData.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send22, exception.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills one CellNameTable row for a channel in the same steps as SetScheduleTable, without
        /// the status check but with a required barcode. strFirst is shared by ref across channels
        /// in the same way as strFirstTime.
        /// </summary>
        private bool SetCellNameTable(FixtureStatus fix, FixtureConfig item, ref CellNameTable cellNameTableData, ref string strBatchNo, ref string strFirst, int nPosit = 0)
        {
            string strScheduleFileName = "";
            string strTestName = "";
            string strStartTime = "";
            string strFileName = "";
            string strSavePath = "";
            try
            {
                uint nTestID = GetTestID(fix, item);
                Channel chlData = LookForChl(fix.FixtureID, item, false);
                if (chlData == null)
                {
                    this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send11, item.Remark));
                    return false;
                }
                // A channel without a barcode record is rejected, because the barcode becomes
                // CellName.
                string strBarcode = GetBarcode(chlData, nTestID);
                if (string.IsNullOrWhiteSpace(strBarcode))
                {
                    this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send13, item.Remark));
                    LogFile.LogErr($"查询电芯条码记录数为0，通道{item.Remark}查询barcode_history表失败");
                    return false;
                }

                GetStepNameAndTestName(fix, item, nTestID, ref strScheduleFileName, ref strTestName, ref strBatchNo);
                if (StartModee == StartMode.RejectPack)
                {
                    if (string.IsNullOrWhiteSpace(strFirst))
                    {
                        GetStartTime(fix, item, nTestID, ref strStartTime);
                        strFirst = strStartTime;
                    }
                    else
                    {
                        strStartTime = strFirst;
                    }
                }
                else
                {
                    GetStartTime(fix, item, nTestID, ref strStartTime);
                }
                // In MultiStage mode strFirst is overwritten with the member strTime after the
                // start time is read, so the ALDETOR naming below receives that value.
                if (StartModee == StartMode.MultiStage)
                {
                    strFirst = strTime;
                }

                if (IsALDETOR(StartModee) && StartModee != StartMode.AIOSamplePack)
                {
                    Set10PPMFileName(fix, item, ref strFileName, ref strSavePath, ref strFirst);
                }
                else
                {
                    SetFileName(fix, item, strStartTime, ref strFileName);
                    strSavePath = GetCellDataPath(strTestName, strStartTime);
                }
                cellNameTableData.CellName = strBarcode;
                cellNameTableData.DeviceNo = GetDeviceNo(fix, item, chlData);
                cellNameTableData.CellNo = GetChannelIndex(fix, item, chlData, nPosit);
                cellNameTableData.Schedule = strScheduleFileName;
                cellNameTableData.TestName = strTestName;
                cellNameTableData.FileName = strFileName;
                cellNameTableData.Path = strSavePath;
                // TableName is the same string as FileName.
                cellNameTableData.TableName = strFileName;
                cellNameTableData.CreatTime = strStartTime;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send23, exception.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes later rows that match an earlier row on MachineID, DeviceNo, ZoneNo, TestName,
        /// FileName, Path and Schedule, keeping the first one. StartTime, EndTime and OverFlag are
        /// not compared, so rows that differ only in those fields count as duplicates. The list
        /// passed in is changed in place.
        /// </summary>
        private void DelRepeatData(ref List<ScheduleTable> listScheduleTable)
        {
            for (int i = 0; i < listScheduleTable.Count; i++)
            {
                for (int j = i + 1; j < listScheduleTable.Count; j++)
                {
                    if ((((((listScheduleTable[i].MachineID == listScheduleTable[j].MachineID) && (listScheduleTable[i].DeviceNo == listScheduleTable[j].DeviceNo)) && ((listScheduleTable[i].ZoneNo == listScheduleTable[j].ZoneNo) && (listScheduleTable[i].TestName == listScheduleTable[j].TestName))) && ((listScheduleTable[i].FileName == listScheduleTable[j].FileName) && (listScheduleTable[i].Path == listScheduleTable[j].Path))) && (listScheduleTable[i].Schedule == listScheduleTable[j].Schedule)))
                    {
                        listScheduleTable.Remove(listScheduleTable[j]);
                        // Stepping j back rechecks the element that shifted into slot j after a
                        // removal. For [A, B, A, A], both later A rows are then removed, leaving
                        // [A, B].
                        j--;
                    }
                }
            }
        }
        /// <summary>
        /// Creates a new DBF at sPath with the ten schedule columns. Their order must match the
        /// order ExportScheduleTable fills record fields by index. On failure the file is closed
        /// and the exception is rethrown, so the method either returns true or throws.
        /// </summary>
        private bool CreateScheduleTableFile(DbfFile odbf, string sPath)
        {
            bool bSuccess = false;
            try
            {
                odbf.Open(sPath, FileMode.Create);
                odbf.Header.AddColumn(new DbfColumn("MACHINEID", DbfColumn.DbfColumnType.Char, 0x14, 0));
                odbf.Header.AddColumn(new DbfColumn("DEVICENO", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("ZONENO", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("TESTNAME", DbfColumn.DbfColumnType.Char, 0x14, 0));
                odbf.Header.AddColumn(new DbfColumn("FILENAME", DbfColumn.DbfColumnType.Char, 0x14, 0));
                odbf.Header.AddColumn(new DbfColumn("PATH", DbfColumn.DbfColumnType.Char, 100, 0));
                odbf.Header.AddColumn(new DbfColumn("SCHEDULE", DbfColumn.DbfColumnType.Char, 40, 0));
                odbf.Header.AddColumn(new DbfColumn("STARTTIME", DbfColumn.DbfColumnType.Char, 30, 0));
                odbf.Header.AddColumn(new DbfColumn("ENDTIME", DbfColumn.DbfColumnType.Char, 30, 0));
                odbf.Header.AddColumn(new DbfColumn("OVERFLAG", DbfColumn.DbfColumnType.Number, 6, 0));
                bSuccess = true;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("Error:{0} {1}", exception.ToString(), "Create ScheduleTable File Fail"));
                bSuccess = false;
                odbf.Close();
                throw;
            }
            return bSuccess;
        }

        /// <summary>
        /// Renames a DBF file to
        /// &lt;name&gt;_&lt;formation&gt;_&lt;yyyy-MM-dd-HH-mm&gt;&lt;ext&gt;. For example, "X.DBF"
        /// with formation "F1" becomes "X_F1_&lt;time&gt;.DBF". An existing file with the target
        /// name is deleted first. Removing ".DBF" is case-sensitive, so a ".dbf" name keeps its
        /// extension twice. Errors are logged and rethrown.
        /// </summary>
        private void ChangeDBFFileName(string sSourceFileName, string sFormationName)
        {
            try
            {
                FileInfo finfo = new FileInfo(sSourceFileName);
                string sTime = DateTime.Now.ToString("yyyy-MM-dd-HH-mm");
                string sDestFileName = sSourceFileName.Replace(".DBF", "") + "_" + sFormationName + "_" + sTime + finfo.Extension;
                if (File.Exists(sSourceFileName))
                {
                    if (File.Exists(sDestFileName))
                    {
                        File.Delete(sDestFileName);
                    }
                    finfo.MoveTo(sDestFileName);
                }
                // Success is logged even when the source file did not exist and nothing was
                // renamed.
                LogFile.LogHit(string.Format("<==ChangeDBFFileName() {0}:修改DBF文件名成功！", sDestFileName));
            }
            catch (Exception exception)
            {
                LogFile.LogHit(string.Format("<==ChangeDBFFileName() {0}:修改DBF文件名失败！", exception.ToString()));
                throw;
            }
        }
        /// <summary>
        /// Moves a DBF file into the CompressFilePath + CompressFileName folder, creating it if
        /// needed, then renames it with ChangeDBFFileName. Returns true even if the source does not
        /// exist. Any exception, including one rethrown by the rename, is logged and turns into
        /// false.
        /// </summary>
        private bool MoveDBFFileTo(string sSourceFileName, string sFormationName)
        {
            bool bSuccess = false;
            try
            {
                FileInfo finfo = new FileInfo(sSourceFileName);
                string toDirectory = CompressFilePath + CompressFileName;
                if (!Directory.Exists(toDirectory))
                {
                    Directory.CreateDirectory(toDirectory);
                }
                if (File.Exists(sSourceFileName))
                {
                    toDirectory = toDirectory + @"\" + finfo.Name;
                    // File.Move throws if a file with the same name already exists in the target
                    // folder, and that path ends in false.
                    File.Move(sSourceFileName, toDirectory);
                    ChangeDBFFileName(toDirectory, sFormationName);
                }
                bSuccess = true;
                LogFile.LogHit(string.Format("<==MoveDBFFileTo() {0}:移动DBF文件成功！", sSourceFileName));
            }
            catch (Exception exception)
            {
                bSuccess = false;
                LogFile.LogHit(string.Format("<==MoveDBFFileTo() {0}:移动DBF文件失败！", exception.ToString()));
            }
            return bSuccess;
        }

        /// <summary>
        /// Builds schedule rows for every started channel of the fixture, then, depending on the
        /// start mode, stores them on the fixture, passes them to InsertExportDataToScheduleTable,
        /// or writes them to BackUpPath\ScheduleTable.DBF. Returns false if row building fails in
        /// mode 0, if the existing DBF has fewer than ten columns, or if any step throws.
        /// </summary>
        private bool ExportScheduleTable(FixtureStatus fix)
        {
            Dictionary<string, List<ScheduleTable>> dictScheduleInfo = new Dictionary<string, List<ScheduleTable>>();
            // The DBF uses the system default encoding, and the finally block at the end closes it
            // on every path after this point, including the early false return for a short header.
            DbfFile odbf = new DbfFile(Encoding.Default);
            string sPath = "";
            // strFirst and strBatchNo live outside the loop, so each SetScheduleTable call can see
            // and change the values the previous channel left.
            string strFirst = "";
            List<ScheduleTable> li = new List<ScheduleTable>();
            try
            {
                string strBatchNo = "";
                List<FixtureConfig> listFixtureConfig = this.GetlistFixtureConfig(fix.FixtureID - 1);
                SendTip(fix.FixtureID, Leaver.com, Resource.SetScheduleTable);
                foreach (FixtureConfig fixinfo in listFixtureConfig)
                {
                    // Channels filtered out by EliminationNoStartChl produce no row.
                    if (this.EliminationNoStartChl(fix, fixinfo))
                    {
                        ScheduleTable scheduleTableData = new ScheduleTable();
                        using (new FuncTime("SetScheduleTable", 10.0, false))
                        {
                            if (!this.SetScheduleTable(fix, fixinfo, ref scheduleTableData, ref strBatchNo, ref strFirst, 0))
                            {
                                // With Modee 0, the first channel that fails aborts the whole
                                // export. With any other Modee, the failing channel is skipped and
                                // the rest continue.
                                if (fix.Modee == 0)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                // li collects every row in channel order, while the dictionary
                                // groups the same row objects by the batch number current after
                                // that channel's call.
                                li.Add(scheduleTableData);
                                // Each batch number maps to its own list, holding only the rows
                                // of that batch.
                                if (!dictScheduleInfo.ContainsKey(strBatchNo))
                                {
                                    dictScheduleInfo[strBatchNo] = new List<ScheduleTable>();
                                }
                                dictScheduleInfo[strBatchNo].Add(scheduleTableData);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send24, exception.Message));
                return false;
            }
            finally
            {
                // Outside the listed modes, a completion tip follows row building, even when the
                // loop returned false or threw.
                if ((((((StartModee != StartMode.RejectPack) && (StartModee != StartMode.PackEarlyauto)) && ((StartModee != StartMode.Ampli7) && (StartModee != StartMode.NoConverJsonZip))) && (((StartModee != StartMode.NewHSREJECT) && (StartModee != StartMode.MultiRejectPack)) && (StartModee != StartMode.AIOSamplePack))) && ((((StartModee != StartMode.AldetorTest) && (StartModee != StartMode.CStandard)) && ((StartModee != StartMode.Formation)) && (StartModee != StartMode.FormationRest))) && ((StartModee != StartMode.NormalCelldata) && (StartModee != StartMode.RejectPackScancat) && (StartModee != StartMode.RejectPackAndXray) && (StartModee != StartMode.AGVTransport))))
                {
                    SendTip(fix.FixtureID, Leaver.com, Resource.Export0Send28);
                }
            }
            // 10PPM and LY3PtProj modes stop after collecting rows. No DBF is opened and
            // fix.ListScheduleData is not set here.
            if (Is10PPM(StartModee) || IsLY3PtProj(StartModee))
            {
                return true;
            }
            try
            {
                if (string.IsNullOrWhiteSpace(Config.BackUpPath))
                {
                    Config.BackUpPath = "D:\\backupdata";
                }
                sPath = Config.BackUpPath + "\\ScheduleTable.DBF";
                if (!Directory.Exists(Config.BackUpPath))
                {
                    Directory.CreateDirectory(Config.BackUpPath);
                }
                if (!File.Exists(sPath))
                {
                    this.CreateScheduleTableFile(odbf, sPath);
                }
                else
                {
                    odbf.Open(sPath, FileMode.Open);
                    // An existing file with fewer than ten columns cannot take the record layout
                    // below, so the export stops without writing.
                    if (odbf.Header.ColumnCount < 10)
                    {
                        SendTip(fix.FixtureID, Leaver.hit, Resource.Export0Send29);
                        return false;
                    }
                }
                // One record object is reused for every row. Each write overwrites all ten fields
                // by index, so no value carries over from the previous row. AllowDecimalTruncate
                // lets values that exceed a numeric column's decimals be truncated rather than
                // rejected.
                DbfRecord recordTmp = new DbfRecord(odbf.Header)
                {
                    AllowDecimalTruncate = true
                };
                SendTip(fix.FixtureID, Leaver.com, string.Format(Resource.ExportScheduleTable));
                // These modes do not write DBF records in this method. The rows are deduplicated,
                // stored on the fixture and passed to InsertExportDataToScheduleTable, although
                // the DBF file is still created or opened and then closed.
                if (((((StartModee == StartMode.RejectPack) || (StartModee == StartMode.PackEarlyauto)) || ((StartModee == StartMode.Ampli7) || (StartModee == StartMode.NewHSREJECT))) || ((StartModee == StartMode.NoConverJsonZip) || (StartModee == StartMode.MultiRejectPack) || (StartModee == StartMode.AIOSamplePack))) || ((((StartModee == StartMode.AldetorTest) || (StartModee == StartMode.CStandard)) || ((StartModee == StartMode.RejectPackAndXray) || (StartModee == StartMode.Formation))) || (((StartModee == StartMode.FormationRest) || (StartModee == StartMode.NormalCelldata)) || ((StartModee == StartMode.RejectPackScancat) || (StartModee == StartMode.AGVTransport)))) || (StartModee == StartMode.AgvMode))
                {
                    List<ScheduleTable> templi = new List<ScheduleTable>();
                    // templi refers to the same list as li, so the deduplication also removes rows
                    // from li.
                    templi = li;
                    fix.ListScheduleData = new List<ScheduleTable>();
                    DelRepeatData(ref templi);
                    fix.ListScheduleData = templi;
                    InsertExportDataToScheduleTable(templi);
                }
                else
                {
                    // The AGV modes listed here write every row of the export to the DBF as one
                    // set, ignoring batch grouping. AgvMode2 deduplicates with
                    // DistinctScheduleTable instead of DelRepeatData.
                    if ((((StartModee == StartMode.AgvMode1) || (StartModee == StartMode.AgvMode2)) || (StartModee == StartMode.AgvMode3) || (StartModee == StartMode.AgvMode4) || (StartModee == StartMode.AgvMode5) || (StartModee == StartMode.AGVTransport_Nanjing)))
                    {
                        List<ScheduleTable> templi = new List<ScheduleTable>();
                        templi = li;
                        fix.ListScheduleData = new List<ScheduleTable>();
                        if (StartModee == StartMode.AgvMode2)
                        {
                            this.DistinctScheduleTable(ref templi);
                        }
                        else
                        {
                            this.DelRepeatData(ref templi);
                        }
                        fix.ListScheduleData = templi;
                        foreach (ScheduleTable item in templi)
                        {
                            int nColumn = 0;
                            // Field order follows the columns from CreateScheduleTableFile:
                            // machine, device, zone, test, file, path, schedule, start, end and
                            // over flag. Numbers are written as strings.
                            recordTmp[nColumn++] = item.MachineID;
                            recordTmp[nColumn++] = item.DeviceNo.ToString();
                            recordTmp[nColumn++] = item.ZoneNo.ToString();
                            recordTmp[nColumn++] = item.TestName;
                            recordTmp[nColumn++] = item.FileName;
                            recordTmp[nColumn++] = item.Path;
                            recordTmp[nColumn++] = item.Schedule;
                            recordTmp[nColumn++] = item.StartTime;
                            recordTmp[nColumn++] = item.EndTime;
                            recordTmp[nColumn++] = item.OverFlag.ToString();
                            odbf.Write(recordTmp, true);
                        }
                    }
                    else
                    {
                        // Each batch's list is deduplicated and written on its own.
                        foreach (KeyValuePair<string, List<ScheduleTable>> kv in dictScheduleInfo)
                        {
                            List<ScheduleTable> templi = new List<ScheduleTable>();
                            templi = kv.Value;
                            // Inside this loop fix.ListScheduleData ends up holding only the last
                            // batch's rows until it is replaced after the loop.
                            fix.ListScheduleData = new List<ScheduleTable>();
                            DelRepeatData(ref templi);
                            fix.ListScheduleData = templi;
                            foreach (ScheduleTable item in templi)
                            {
                                int nColumn = 0;
                                recordTmp[nColumn++] = item.MachineID;
                                recordTmp[nColumn++] = item.DeviceNo.ToString();
                                recordTmp[nColumn++] = item.ZoneNo.ToString();
                                recordTmp[nColumn++] = item.TestName;
                                recordTmp[nColumn++] = item.FileName;
                                recordTmp[nColumn++] = item.Path;
                                recordTmp[nColumn++] = item.Schedule;
                                recordTmp[nColumn++] = item.StartTime;
                                recordTmp[nColumn++] = item.EndTime;
                                recordTmp[nColumn++] = item.OverFlag.ToString();
                                odbf.Write(recordTmp, true);
                            }
                        }
                        // fix.ListScheduleData holds the rows of every batch.
                        DelRepeatData(ref li);
                        fix.ListScheduleData = li;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Leaver.hit, string.Format(Resource1.Export1Send22, exception.Message));
                return false;
            }
            finally
            {
                // Closing here also covers the early return for a short header and any exception
                // from the writes.
                odbf.Close();
                if ((((((StartModee != StartMode.RejectPack) && (StartModee != StartMode.PackEarlyauto)) && ((StartModee != StartMode.Ampli7) && (StartModee != StartMode.NoConverJsonZip))) && (((StartModee != StartMode.NewHSREJECT) && (StartModee != StartMode.MultiRejectPack)) && (StartModee != StartMode.AIOSamplePack))) && ((((StartModee != StartMode.AldetorTest) && (StartModee != StartMode.CStandard)) && ((StartModee != StartMode.Formation)) && (StartModee != StartMode.FormationRest))) && ((StartModee != StartMode.NormalCelldata) && (StartModee != StartMode.RejectPackScancat) && (StartModee != StartMode.RejectPackAndXray) && (StartModee != StartMode.AGVTransport))))
                {
                    SendTip(fix.FixtureID, Leaver.com, string.Format(Resource.Export0Send45));
                }
            }
            return true;
        }

        /// <summary>
        /// Posts the base data array to the TransfPIEFBaseData endpoint under Config.UrlConfig and
        /// checks the JSON reply. The reply must contain Code equal to "0" and must contain Data,
        /// otherwise the call counts as failed. An empty URL sets fix.Errorr and sends a tip. Any
        /// exception, including a reply that is not a JSON object, is logged and returns false.
        /// </summary>
        private bool SendTransfPIEFBaseData(FixtureStatus fix, List<PIEFBaseData> _InputBaseData)
        {
            try
            {
                string err = "";
                if (string.IsNullOrWhiteSpace(Config.UrlConfig))
                {
                    fix.Errorr = string.Format(Resource.Export0Send31);
                    SendTip(fix.FixtureID, Leaver.hit, fix.Errorr);
                    return false;
                }
                string strUrl = Config.UrlConfig + "/BIS/PIEF/TransfPIEFBaseData/";
                PIEFBaseData[] _InputBaseDataa = _InputBaseData.ToArray();
                string result = WebServiceHelper.InvokeWebService(strUrl, "TransfPIEFBaseData", _InputBaseDataa).ToString();

                Dictionary<string, object> resultJson = JsonConvert.DeserializeObject<Dictionary<string, object>>(result);

                if (resultJson.ContainsKey("Code"))
                {
                    err = resultJson["Code"].ToString();
                    // Code is compared as text, so only a value whose ToString() is exactly "0"
                    // passes.
                    if (err != "0")
                    {
                        LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，URL:{0} Input:{1} Out: {2} Code 节点失败:{3}", strUrl, _InputBaseDataa, result, err));
                        return false;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，URL:{0} Input:{1} Out: {2} 无法找到Code节点", strUrl, _InputBaseDataa, result));
                    return false;
                }

                if (resultJson.ContainsKey("Data"))
                {
                    // Result is read from the Data object. A non-empty result is logged and
                    // returns true, and an empty one falls through to the true return at the end,
                    // so a reply with Data succeeds either way. A Data value without a Result
                    // property makes ToString() throw, and the catch returns false.
                    string jsonresult = JObject.FromObject(resultJson["Data"])["Result"].ToString();
                    if(!string.IsNullOrWhiteSpace(jsonresult))
                    {
                        LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，返回结果:{0}", jsonresult));
                        return true;
                    }               
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，URL:{0} Input:{1} Out: {2} 无法找到Data节点", strUrl, _InputBaseDataa, result));
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a new DBF at sPath with nine cell-name columns in a fixed order. On failure it
        /// closes the file and rethrows, so it returns true or throws, like
        /// CreateScheduleTableFile.
        /// </summary>
        private bool CreateCellNameTableFile(DbfFile odbf, string sPath)
        {
            bool bSuccess = false;
            try
            {
                odbf.Open(sPath, FileMode.Create);
                odbf.Header.AddColumn(new DbfColumn("CELLNAME", DbfColumn.DbfColumnType.Char, 40, 0));
                odbf.Header.AddColumn(new DbfColumn("CELLNO", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("DEVICENO", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("PATH", DbfColumn.DbfColumnType.Char, 100, 0));
                odbf.Header.AddColumn(new DbfColumn("TABLENAME", DbfColumn.DbfColumnType.Char, 0x14, 0));
                odbf.Header.AddColumn(new DbfColumn("SCHEDULE", DbfColumn.DbfColumnType.Char, 0x14, 0));
                odbf.Header.AddColumn(new DbfColumn("CREATETIME", DbfColumn.DbfColumnType.Char, 30, 0));
                odbf.Header.AddColumn(new DbfColumn("TESTNAME", DbfColumn.DbfColumnType.Char, 0x14, 0));
                odbf.Header.AddColumn(new DbfColumn("FILENAME", DbfColumn.DbfColumnType.Char, 0x14, 0));
                bSuccess = true;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("Error:{0} {1}", exception.ToString(), "Create CellNameTable File Fail"));
                bSuccess = false;
                odbf.Close();
                throw;
            }
            return bSuccess;
        }
    }
}
