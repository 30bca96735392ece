/*
 * Grades each started channel of a fixture and writes one row per channel into a per-day Access
 * database, and separately gathers data-file statistics per channel and posts them as JSON over
 * HTTP. The grading path runs AnalyticThrowData_GARDELIX, which creates the directory and database
 * and then calls InsertDataGARDELIX. InsertDataGARDELIX checks capacity and energy minimums or a
 * sort file, then protection codes and a DCIR range. The upload path runs
 * AnalyticThrowData_QuabeDor, which posts only after GetQuabeDorUpData succeeds. Both paths share
 * the dicStepInfo and dicStepAndValue fields. GetStepInfo_GARDELIX and GetStepID_GARDELIX map raw
 * step IDs to a numbering that skips ChkTra steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BTSDALib;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Common.Resource;
using Network;
using Proto;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 东莞实验室参数
        /// </summary>
        public enum QuabeDorParam
        {
            /// <summary>
            /// Declaration order sets the order of testList entries, because the upload loops over
            /// Enum.GetValues. Each new member needs a case in QuabeDorParamText and in
            /// GetQuabeDorUpData, or it is sent with an empty name and value.
            /// </summary>
            vendor,
            cycle_No,
            temperature,
            capacity,
            energy,
            currentMax,
            currentMin,
            dataPointTimeEnd,
            dataPointTimeBeginning,
            C_rate,
            C_DSG
        };

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g.
            // O'Neil becomes O''Neil. Null comes back as null, and concatenating null in C# adds
            // nothing, so a null field is written as an empty literal ''.
            return text == null ? text : text.Replace("'", "''");
        }

        /// <summary>
        /// 容量判定及写入容量表
        /// </summary>
        private bool InsertDataGARDELIX(FixtureStatus fix, string MDBPath, string acctblname)
        {
            // Any exception is logged and turns into false for the whole fixture. Inserts for
            // earlier channels have already been issued by then.
            try
            {
                // The config lookup is passed FixtureID minus one, so fixture 3 reads entry 2. A
                // null result ends the method with false and sends no tip.
                List<FixtureConfig> _listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                // Shared by every channel in the loop. The minimum-capacity branch replaces its
                // text, while the energy, protection and DCIR checks append to it.
                string ResultErr = string.Empty;

                if (_listFixtureConfig == null)
                {
                    return false;
                }
                // One row object is reused for every channel. Each field is reassigned per channel
                // before the insert is built, and ErrorCode is cleared before any code is appended
                // to it.
                GARDELIXUploadData _gardeLixUploadData = new GARDELIXUploadData();
                TestValue_GARDELIX _testValue_GARDELIX = new TestValue_GARDELIX();
                // Never filled in this method, so the IsHand, Over75, Over85 and CT1–CT3 columns
                // receive whatever values the object holds after construction.
                OtherValue_GARDELIX _otherValue_GARDELIX = new OtherValue_GARDELIX();
                // Fills _testValue_GARDELIX and the shared step dictionaries once per fixture, so
                // every channel below is graded against the same values.
                GetGARDELIXUpData(fix, _testValue_GARDELIX, ref dicStepInfo, ref dicStepAndValue);
                foreach (FixtureConfig fConfig in _listFixtureConfig)
                {
                    // A channel for which EliminationNoStartChl returns false gets no row and is
                    // not graded.
                    if (!EliminationNoStartChl(fix, fConfig))
                        continue;

                    Common.Channel _chl = LookForChl(fix.FixtureID, fConfig, false);
                    var step = Common.MySql.GetStepInfo(_chl);
                    step.Count();
                    // A channel that cannot be found aborts the whole fixture with false, not just
                    // this channel.
                    if (_chl == null)
                    {
                        return false;
                    }

                    //5、------------条码--------------
                    _gardeLixUploadData.Barcode = Common.MySql.GetBarcode(_chl);
                    // DevID is padded to two digits but ChlID is not, e.g. DevID 3 and ChlID 5
                    // give "#03_5".
                    _gardeLixUploadData.Channel = "#" + _chl.DevID.ToString("00") + "_" + _chl.ChlID;
                    _gardeLixUploadData.Starttime = Common.MySql.GetStartTime(_chl, 0);
                    _gardeLixUploadData.HostName = System.Net.Dns.GetHostName();
                    _gardeLixUploadData.Endtime = Common.MySql.GetEndTime(this._client.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID);
                    // An empty or whitespace end time falls back to the current local time in the
                    // default DateTime string format.
                    if (string.IsNullOrWhiteSpace(_gardeLixUploadData.Endtime))
                        _gardeLixUploadData.Endtime = DateTime.Now.ToString();
                    _gardeLixUploadData.FDate = DateTime.Now;
                    _gardeLixUploadData.StepFileName = Common.MySql.GetStepFileName(_chl, _chl.TestID);
                    // Each channel starts as OK with no error code. A channel without a sort entry
                    // therefore stays OK unless the protection or DCIR checks below mark it NG.
                    _gardeLixUploadData.Result = 1;
                    _gardeLixUploadData.ErrorCode = string.Empty;
                    // Flattens device and channel into one key for the sort, sort-path and
                    // employee-number tables. With FixCountEachDev 8, DevID 2 and ChlID 3, the key
                    // is (2-1)*8+3 = 11.
                    int index = (_chl.DevID - 1) * _config.FixCountEachDev + _chl.ChlID;
                    string ResultClassify = "";

                    // Without an entry for this key, no capacity or energy grading happens, and
                    // the setting columns are written as -1.
                    if (Config.GARDELIX_Sortinfo.ContainsKey(index))
                    {
                        // Both minimums at -1 select grading from a sort file. When
                        // IsNewStationCheck is set, that grading is skipped entirely and the
                        // channel stays OK.
                        if (_config.GARDELIX_Sortinfo[index].CapMin == -1 && _config.GARDELIX_Sortinfo[index].EngeryMin == -1)
                        {
                            if (!_config.IsNewStationCheck)
                            {
                                string path = "";
                                List<SortingInfo_CTE> lsInfo_CTE = new List<SortingInfo_CTE>();
                                path = _config.GARDELIX_SortPath[index];
                                Common.LogFile.LogHit($"分选文件路径为: {path}");
                                // If the sort file cannot be read, the whole fixture aborts with
                                // false.
                                if (!GetSortFileContent_CTE(ref lsInfo_CTE, path))
                                {
                                    return false;
                                }

                                int[] result = new int[9];
                                // An empty or whitespace return counts as pass. Any other text
                                // means NG and becomes the channel's error code as-is.
                                ResultClassify = CriticalResult_CTE(ref lsInfo_CTE, dicStepAndValue, ref result, ref ResultErr);
                                if (string.IsNullOrWhiteSpace(ResultClassify))
                                {
                                    _gardeLixUploadData.Result = 1;//分选结果：OK
                                }
                                else
                                {
                                    _gardeLixUploadData.Result = 0;//分选结果：NG
                                }

                                _gardeLixUploadData.ErrorCode = ResultClassify;
                            }
                        }
                        else if (_testValue_GARDELIX.Capacity_Step < _config.GARDELIX_Sortinfo[index].CapMin ||
                            _testValue_GARDELIX.Energy_Step < _config.GARDELIX_Sortinfo[index].EngeryMin)
                        {
                            // Either shortfall makes the channel NG, and both codes can be added
                            // with no separator. Example: CapMin 2000 with Capacity_Step 1950, and
                            // EngeryMin 7000 with Energy_Step 6900, give "E008E007".
                            _gardeLixUploadData.Result = 0;
                            if (_testValue_GARDELIX.Capacity_Step < _config.GARDELIX_Sortinfo[index].CapMin)
                            {
                                ResultErr = string.Format(Common.Resource.Resource2.stepMinCapUnqualified, StepID, _testValue_GARDELIX.Capacity_Step);
                                _gardeLixUploadData.ErrorCode += "E008";
                            }
                            if (_testValue_GARDELIX.Energy_Step < _config.GARDELIX_Sortinfo[index].EngeryMin)
                            {
                                ResultErr += string.Format(Common.Resource.Resource2.stepMinEngUnqualified, StepID, _testValue_GARDELIX.Energy_Step);
                                _gardeLixUploadData.ErrorCode += "E007";
                            }
                        }
                        else
                        {
                            // The comparisons are strict, so a value exactly equal to its minimum
                            // passes.
                            _gardeLixUploadData.Result = 1;
                        }
                    }

                    // 检查是否为保护通道
                    if (Common.WorkType.ToType(_chl.WorkType) == Common.WorkType.type.prt || Common.WorkType.ToType(_chl.WorkType) == Common.WorkType.type.prt2)
                    {
                        // Appends the protection code in uppercase hex with a trailing comma,
                        // after any E-codes, e.g. PrtCode 26 adds "1A,". The end time is then
                        // replaced with the current time.
                        _gardeLixUploadData.ErrorCode += _chl.PrtCode.ToString("X") + ",";
                        _gardeLixUploadData.Result = 0;//分选结果：NG
                        _gardeLixUploadData.Endtime = DateTime.Now.ToString();
                        // The reason text is added only when the device log knows this protection
                        // code; otherwise the channel is still NG with just the hex code.
                        if (Common.DevLog.GetInstance(DeviceType).DicLogs.ContainsKey(_chl.PrtCode))
                        {
                            var log = Common.DevLog.GetInstance(DeviceType).DicLogs[_chl.PrtCode];
                            Common.LogFile.LogErr(string.Format("通道保护原因:{0}", log.PrtCh));
                            ResultErr += string.Format(Common.Resource.Resource1.prtReasion, log.PrtCh);
                        }

                        // Convert.ToDateTime throws on an unparseable start time, which lands in
                        // the catch and fails the fixture. Example: a start 45 seconds ago with
                        // TestTime "60" gives 45 < 60, so the channel is skipped.
                        TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - Convert.ToDateTime(_gardeLixUploadData.Starttime).Ticks);
                        if (ts.TotalSeconds < Convert.ToInt32(_config.TestTime))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Pass3, string.Format(Common.Resource.Resource2.testTimeToosmall, ts.TotalSeconds, _config.TestTime));
                            // A protected channel that ran shorter than TestTime seconds is not
                            // inserted; later channels are still processed.
                            continue;
                        }
                    }

                    // Applied only when the DCIR check is enabled and both a minimum and a maximum
                    // exist for this step file name. A value outside the range sets NG, appends
                    // E010 and marks the channel object NG.
                    if (Config.IsDCIREffect &&
                        SysConfig.sysSet.DicProcessDCIR_min.ContainsKey(_gardeLixUploadData.StepFileName) &&
                        SysConfig.sysSet.DicProcessDCIR_max.ContainsKey(_gardeLixUploadData.StepFileName) &&
                        !Common.BramedorCalculation.CalRange.RangeInside_LR(_testValue_GARDELIX.DCIR, SysConfig.sysSet.DicProcessDCIR_min[_gardeLixUploadData.StepFileName], SysConfig.sysSet.DicProcessDCIR_max[_gardeLixUploadData.StepFileName]))
                    {
                        _gardeLixUploadData.Result = 0;//分选结果：NG
                        _gardeLixUploadData.ErrorCode += "E010";
                        _chl.chlNG = true;
                        ResultErr += string.Format(Common.Resource.Resource1.dcirNG, _testValue_GARDELIX.DCIR);
                    }

                    //分选结果OK/NG
                    if (_gardeLixUploadData.Result == 0)
                    {
                        // Pass3 carries the NG tip with the accumulated reasons, and Pass1 the
                        // plain OK tip.
                        SendTip(fix.FixtureID, Common.Log.Leaver.Pass3, string.Format(Common.Resource.Resource1.sortNG, ResultErr));
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Pass1, Common.Resource.Resource.sortOK);
                    }
                    //6、---------插入容量表---------
                    string cmdText;
                    cmdText = string.Empty;
                    // The column list and the value list must stay in the same order and count.
                    // There are 80 of each: 12 header columns, 50 step columns and 18 trailing
                    // columns, so any new column needs its value at the matching position.
                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder("insert into capacity_table ");
                    strBuilder.Append("(Barcode, ProcessName, Capacity, Energy, Result, ErrorCode, Starttime, Endtime, FDate, Channel, HostName, flag, ");

                    // Produces 50 columns, five per step for steps 1 through 10 (Step1_STV up to
                    // Step10_SPT).
                    for (uint stepid = 1; stepid <= 10; stepid++)
                    {
                        strBuilder.Append($"Step{stepid}_STV, Step{stepid}_SPV, Step{stepid}_STI, Step{stepid}_SPI, Step{stepid}_SPT, ");
                    }

                    strBuilder.Append("Vmax, Vmin, V_dif_max, Tmax, Tmaxmin, T_dif_max, SettingCapacity, SettingEnergy, SettingEndVolMin, SettingEndVolMax, IsHand, Over75, Over85, CT1, CT2, CT3, WorkerNum, DCIR1) values (");

                    strBuilder.Append(" '" + EscapeSqlText(_gardeLixUploadData.Barcode) + "',");
                    // The ProcessName column receives the step file name, not the ProcessName
                    // field.
                    strBuilder.Append(" '" + EscapeSqlText(_gardeLixUploadData.StepFileName) + "',");
                    strBuilder.Append($" {_testValue_GARDELIX.Capacity_Step},");
                    strBuilder.Append($" {_testValue_GARDELIX.Energy_Step},");
                    strBuilder.Append($" {_gardeLixUploadData.Result},");
                    strBuilder.Append(" '" + EscapeSqlText(_gardeLixUploadData.ErrorCode) + "',");
                    strBuilder.Append(" '" + EscapeSqlText(_gardeLixUploadData.Starttime) + "',");
                    strBuilder.Append(" '" + EscapeSqlText(_gardeLixUploadData.Endtime) + "',");
                    // FDate is written in the default DateTime string format inside quotes.
                    strBuilder.Append($" '{_gardeLixUploadData.FDate}',");
                    strBuilder.Append(" '" + EscapeSqlText(_gardeLixUploadData.Channel) + "',");
                    strBuilder.Append(" '" + EscapeSqlText(_gardeLixUploadData.HostName) + "',");
                    // flag holds the value set by GARDELIXUploadData's field initializer, since
                    // nothing here assigns it.
                    strBuilder.Append($" {_gardeLixUploadData.flag},");

                    // dicStepInfo must hold keys 1 through 10. A missing key throws
                    // KeyNotFoundException, which fails the fixture through the catch. Step values
                    // are written as quoted text.
                    for (uint stepid = 1; stepid <= 10; stepid++)
                    {
                        strBuilder.Append(" '" + dicStepInfo[stepid].Vol_ST + "',");
                        strBuilder.Append(" '" + dicStepInfo[stepid].Vol_End + "',");
                        strBuilder.Append(" '" + dicStepInfo[stepid].Curr_ST + "',");
                        strBuilder.Append(" '" + dicStepInfo[stepid].Curr_End + "',");
                        strBuilder.Append(" '" + dicStepInfo[stepid].Steptime + "',");
                    }

                    strBuilder.Append($" {_testValue_GARDELIX.MaxVoltBat},");
                    strBuilder.Append($" {_testValue_GARDELIX.MinVoltBat},");
                    strBuilder.Append($" {_testValue_GARDELIX.VoltRange},");
                    strBuilder.Append($" {_testValue_GARDELIX.MaxTemp},");
                    strBuilder.Append($" {_testValue_GARDELIX.MaxTempDiff},");
                    strBuilder.Append($" {_testValue_GARDELIX.TempRange},");

                    if (Config.GARDELIX_Sortinfo.ContainsKey(index))
                    {
                        strBuilder.Append($" {_config.GARDELIX_Sortinfo[index].CapMin},");
                        strBuilder.Append($" {_config.GARDELIX_Sortinfo[index].EngeryMin},");
                    }
                    else
                    {
                        // The -1 written here matches the minimums that select sort-file grading
                        // above.
                        strBuilder.Append($" -1,");
                        strBuilder.Append($" -1,");
                    }
                    // The SettingEndVolMin and SettingEndVolMax columns take the last-voltage
                    // minimum and maximum from the test values.
                    strBuilder.Append($" {_testValue_GARDELIX.LastVolt_Min},");
                    strBuilder.Append($" {_testValue_GARDELIX.LastVolt_Max},");
                    strBuilder.Append($" {_otherValue_GARDELIX.IsHand},");
                    strBuilder.Append($" {_otherValue_GARDELIX.Over75},");
                    strBuilder.Append($" {_otherValue_GARDELIX.Over85},");
                    strBuilder.Append($" {_otherValue_GARDELIX.CT1},");
                    strBuilder.Append($" {_otherValue_GARDELIX.CT2},");
                    strBuilder.Append($" {_otherValue_GARDELIX.CT3},");

                    if (_config.GARDELIX_dicEmployeeNum.ContainsKey(index))
                    {
                        strBuilder.Append(" '" + _config.GARDELIX_dicEmployeeNum[index] + "',");
                    }
                    else
                    {
                        // A missing employee number is written as a single space.
                        strBuilder.Append($" ' ',");
                    }
                    strBuilder.Append($" {_testValue_GARDELIX.DCIR})");
                    cmdText = strBuilder.ToString();
                    Common.LogFile.LogHit($"插入sql语句:{cmdText}");
                    // A failed insert stops the loop, so later channels get no row.
                    if (!Common.AccessDbHelper.Access_Mdb_Update(cmdText, MDBPath))
                    {
                        return false;
                    }
                }

                // Reached once every channel has been inserted or skipped.
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("InsertDataGARDELIX()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解析mtj数据上传mdb
        /// </summary>
        public bool AnalyticThrowData_GARDELIX(FixtureStatus fix)
        {
            try
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(_config.MDBExportPath);
                // Create does nothing when the directory already exists.
                di.Create();
                // Builds year-month-day with two-digit month and day, so all fixtures graded on
                // the same day share one database file.
                string tempPath = string.Format(@"{0}\{1}-{2:00}-{3:00}.mdb", _config.MDBExportPath, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                string tbName = "capacity_table";
                // A failed name check returns before the database is created.
                if (!CheckFormationName(fix))
                {
                    return false;
                }

                // 创建mdb及表
                if (!Common.AccessDbHelper.GARDELIXCreatAccess(tempPath, tbName))
                {
                    return false;
                }

                // Only this failure sends a tip; the earlier failures return false silently here.
                if (!InsertDataGARDELIX(fix, tempPath, tbName))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Pass3, Common.Resource.Resource.insertFailed);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AnalyticThrowData_GARDELIX()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 东莞实验室 参数名称
        /// </summary>
        public static string QuabeDorParamText(QuabeDorParam t)
        {
            // A member with no case below returns an empty string.
            string text = string.Empty;
            switch (t)
            {
                case QuabeDorParam.vendor:
                    {
                        text = "vendor";
                        break;
                    }
                case QuabeDorParam.cycle_No:
                    {
                        text = "cycle_No";
                        break;
                    }
                case QuabeDorParam.temperature:
                    {
                        text = "temperature";
                        break;
                    }
                case QuabeDorParam.capacity:
                    {
                        text = "capacity";
                        break;
                    }
                case QuabeDorParam.energy:
                    {
                        text = "energy";
                        break;
                    }
                case QuabeDorParam.currentMax:
                    {
                        text = "currentMax";
                        break;
                    }
                case QuabeDorParam.currentMin:
                    {
                        text = "currentMin";
                        break;
                    }
                case QuabeDorParam.dataPointTimeEnd:
                    {
                        text = "dataPointTimeEnd";
                        break;
                    }
                case QuabeDorParam.dataPointTimeBeginning:
                    {
                        text = "dataPointTimeBeginning";
                        break;
                    }
                // Names differ from the member names where a C# identifier cannot hold them:
                // C_rate is sent as "C-rate" and C_DSG as "0.2C_DSG".
                case QuabeDorParam.C_rate:
                    {
                        text = "C-rate";
                        break;
                    }
                case QuabeDorParam.C_DSG:
                    {
                        text = "0.2C_DSG";
                        break;
                    }
            }

            return text;
        }



        /// <summary>
        /// Opens each started channel's data file and reduces it to one barcode entry. Header
        /// fields such as Project and Operator are taken from the last channel processed. Any
        /// failure returns false. Because the parameter is passed by ref, a partly filled barcode
        /// list can remain on it after a failure.
        /// </summary>
        public bool GetQuabeDorUpData(FixtureStatus fix, ref QuabeDorUploadData quabeDorUploadData)
        {
            // One data-file object is reused for every channel: its path is replaced before each
            // open, and it is closed once in finally.
            NdcFile ndc = new NdcFile();
            try
            {
                List<FixtureConfig> _listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                string ResultErr = string.Empty;

                if (_listFixtureConfig == null)
                {
                    return false;
                }

                uint testId = 0;
                // The shared step dictionaries are reset here and replaced on each call, which
                // affects InsertDataGARDELIX if it runs afterwards.
                dicStepInfo = new Dictionary<uint, StepInfo_GARDELIX>();
                dicStepAndValue = new Dictionary<uint, StepsortInfo_CTE>();
                foreach (FixtureConfig fConfig in _listFixtureConfig)
                {
                    if (!EliminationNoStartChl(fix, fConfig))
                        continue;

                    Common.Channel _chl = LookForChl(fix.FixtureID, fConfig, false);
                   
                    if (_chl == null)
                    {
                        return false;
                    }

                    // A path already cached on the fixture under the config Index is preferred.
                    // Otherwise the path is resolved from the test ID, and only the parameter path
                    // is used.
                    if (fix.DicMainNdcPath.ContainsKey(fConfig.Index))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[fConfig.Index] as string;
                    }
            else
                    {
                        testId = GetTestID(fix, fConfig);
                        string strParamNdcFilePath = "";
                        string strReportNdcFilePath = "";
                        if (!GetNDCFilePath(_chl, testId, ref strParamNdcFilePath, ref strReportNdcFilePath))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.getNdcPathErr, _chl.ToString());
                            SendTip(fix.FixtureID, Common.Log.Leaver.Pass3, fix.Errorr);
                            return false;
                        }

                        ndc.FilePathMain = strParamNdcFilePath;
                    }

                    BTSDALib.BTSData.AddMoveNdcFile(_chl, ndc, null, true);
                    if (!ndc.OpenFile(true))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, fConfig.Remark);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Pass3, fix.Errorr);
                        Common.LogFile.LogErr(fix.Errorr);
                        return false;
                    }

                    // Cycle statistics are grouped by current mode and include CC, DC and rest
                    // steps but no aux data. The list's count becomes cycle_No, and its first and
                    // last entries give the begin and end timestamps.
                    NdcFile.CycleStatisticsCnd _ndcCycleCnd = new NdcFile.CycleStatisticsCnd();
                    _ndcCycleCnd.AutolineAccStepCap = true;
                    _ndcCycleCnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.CurrMode;
                    _ndcCycleCnd.CCStep = true;
                    _ndcCycleCnd.DCStep = true;
                    _ndcCycleCnd.RestStep = true;
                    _ndcCycleCnd.Aux = false;
                    List<CycleParam> lstCycleParam = ndc.CycleStatisticsEx(_ndcCycleCnd);

                    // An empty cycle list makes the indexer throw, which goes to the catch and
                    // returns false.
                    string StartTime = lstCycleParam[0].StartATime.ToString("yyyy-MM-dd HH:mm:ss");
                    string EndTime = lstCycleParam[lstCycleParam.Count - 1].EndATime.ToString("yyyy-MM-dd HH:mm:ss");


                    Common.MySql.GetCurrTestID(_client.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID);
                    // chlinfo supplies MultCap, the step file name and the DBC, SMBus and
                    // custom-variable groups that are copied onto the data file.
                    var chlinfo = Common.MySql.GetStepChlInfo(_chl.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, _chl.RtTestID, -1);
                    GARRAVEX.Net.DBCDecode.GetChlDBCdata(_chl.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, chlinfo.ListDbc, chlinfo.Smbus, chlinfo.CusVarGroup, _chl.RtTestID, -1);
                    ProtoStep.Decode(listStep, _chl.ChgCurrRange, _chl.DevType, chlinfo, false);
                    ndc.ListDbc = chlinfo.ListDbc;
                    ndc.Smbus = chlinfo.Smbus;
                    ndc.CusVarGroup= chlinfo.CusVarGroup;

                    // 步容量提取
                    int nSkip = 0;
                    // An interval below 0 or above the record count only sends a tip and leaves
                    // nSkip at 0. Example: interval 500 with 300 records gives a tip and nSkip 1,
                    // while interval 10 gives nSkip 10.
                    if (Config.ExportInterval < 0 || Config.ExportInterval > ndc.DataCount())
                    {
                        var loginfo = string.Format(Resource2.Export2Send2, Config.ExportInterval, ndc.DataCount());
                        LogFile.LogHit(loginfo);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Pass2, loginfo);
                    }
                    else
                    {
                        nSkip = (int)Config.ExportInterval;
                    }

                    if (nSkip <= 0)
                    {
                        nSkip = 1;
                    }

                    // nSkip is at least 1 from here on, so only record numbers contained in
                    // listNum are read.
                    List<uint> listNum = GetSaveNumList(ndc, nSkip);
                    double capacity = 0;
                    double energy = 0;
                    double CurrentMax = 0;
                    // Starting at 999 lets the first discharge current replace it. If no discharge
                    // record is read, 0 and 999 are reported as the maximum and minimum.
                    double CurrentMin = 999;
                    double steptimeDcap = 0;
                    double areadCap = 0;
                    int id = 0;
                    // Parsed with the current culture. Text that is not a number throws and fails
                    // the whole call.
                    double capMulit = double.Parse(chlinfo.MultCap);
                    // Seek is given i + 1, so with DataCount 5 the loop seeks records 2, 3, 4 and
                    // 5.
                    for (uint i = 1; i < ndc.DataCount(); i++)
                    {
                        if (nSkip == 0 || listNum.Contains(i))
                        {
                            ndc.Seek(0, i + 1);
                            if (!ndc.IsOK())
                            {
                                Common.LogFile.LogErr($"序号{fConfig.ChlID}解析ndc数据失败");
                                continue;
                            }

                            // Overwritten on every record read, so the reported capacity and
                            // energy are the step-accumulated values of the last record read, not
                            // a sum.
                            capacity = ndc.Cap(Unit.UnitIndex.StepAccCap);
                            energy = ndc.Eng(Unit.UnitIndex.StepAccEng);
                            if (StepType.IsDisCharge((StepType.type)ndc.StepType()))
                            {
                                areadCap = ndc.Curr(Unit.UnitIndex.Curr);
                                if (areadCap > CurrentMax)
                                {
                                    CurrentMax = areadCap;
                                }

                                if (areadCap < CurrentMin)
                                {
                                    CurrentMin = areadCap;
                                }
                                // The threshold is 0.2 × MultCap, e.g. MultCap 5 gives 1.0. Only
                                // the first qualifying record after a change of step ID adds its
                                // DCap, because id starts at 0 and is updated on each change. A
                                // step that reappears after another step is counted again.
                                var flg = 0.2 * capMulit;
                                if (areadCap <= flg)
                                {
                                    int sid = GetStepID(fix, ndc);
                                    if (id != sid)
                                    {
                                        id = sid;
                                        steptimeDcap += ndc.DCap(Unit.UnitIndex.StepAccCap);
                                    }
                                }
                            }
                        }
                    }

                    var testlist = new List<DSLabtestList>();
                    int index = (_chl.DevID - 1) * Config.FixCountEachDev + _chl.ChlID;
                    // Enum.GetValues returns members in value order, which here is declaration
                    // order. Each member adds one name/value pair, so the test list always has one
                    // entry per member.
                    foreach (var variable in Enum.GetValues(typeof(QuabeDorParam)))
                    {
                        string value = "";
                        if (variable is QuabeDorParam)
                        {
                            switch ((QuabeDorParam)variable)
                            {
                                case QuabeDorParam.vendor:
                                    // QuabeDor_UploadSet must contain this slot, or the indexer
                                    // throws and no data is uploaded.
                                    value = Config.QuabeDor_UploadSet[index].BatteryFactory;
                                    break;
                                case QuabeDorParam.cycle_No:
                                    value = lstCycleParam.Count().ToString();
                                    break;
                                case QuabeDorParam.temperature:
                                    value = Config.QuabeDor_UploadSet[index].Temperature;
                                    break;
                                case QuabeDorParam.capacity:
                                    value = capacity.ToString();
                                    break;
                                case QuabeDorParam.energy:
                                    value = energy.ToString();
                                    break;
                                case QuabeDorParam.currentMax:
                                    value = CurrentMax.ToString();
                                    break;
                                case QuabeDorParam.currentMin:
                                    value = CurrentMin.ToString();
                                    break;
                                case QuabeDorParam.dataPointTimeEnd:
                                    value = EndTime;
                                    break;
                                case QuabeDorParam.dataPointTimeBeginning:
                                    value = StartTime;
                                    break;
                                case QuabeDorParam.C_rate:
                                    value = chlinfo.MultCap;
                                    break;
                                case QuabeDorParam.C_DSG:
                                    value = steptimeDcap.ToString();
                                    break;
                            }
                        }

                        DSLabtestList testValue = new DSLabtestList();
                        testValue.fItem = QuabeDorParamText((QuabeDorParam)variable);
                        testValue.fValue = value;
                        testlist.Add(testValue);
                    }

                    // Reuses a list already on the upload object, so entries accumulate across
                    // channels and across calls that pass the same object.
                    var listbarcode = quabeDorUploadData.barCodeList ?? new List<QuabeDorBarCodeList>();
                    QuabeDorBarCodeList barcodelist = new QuabeDorBarCodeList();
                    barcodelist.Build = Config.QuabeDor_UploadSet[index].Stage;
                    barcodelist.barcode = _chl.Barcode;
                    // The date is the time the entry is built, not the test time.
                    barcodelist.fDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    barcodelist.testList = testlist;
                    listbarcode.Add(barcodelist);

                    // These fields are overwritten by every channel, so when there are several
                    // channels only the last one is kept; the barcode list collects every channel.
                    quabeDorUploadData.Project = Config.QuabeDor_UploadSet[index].Project;
                    quabeDorUploadData.testId = Config.QuabeDor_UploadSet[index].TestId;
                    quabeDorUploadData.software_version = "2025.01.23";
                    quabeDorUploadData.script_verison = chlinfo.StepFileName;
                    quabeDorUploadData.device_name = _chl.DevID.ToString();
                    quabeDorUploadData.device_SN = _chl.Dev.ZwjGuid;
                    quabeDorUploadData.Operator = StrChg.ByteToStr(_client.UserInfo.User);
                    quabeDorUploadData.barCodeList = listbarcode;

                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetQuabeDorUpData()" + ex.ToString());
            }
            finally
            {
                ndc.CloseFile();
            }

            return false;
        }

        /// <summary>
        /// 东莞实验室 数据上传
        /// </summary>
        public bool AnalyticThrowData_QuabeDor(FixtureStatus fix)
        {
            try
            {
                QuabeDorUploadData dsLabups = new QuabeDorUploadData();
                // Nothing is posted when the gather step fails.
                if (!GetQuabeDorUpData(fix, ref dsLabups))
                {
                    return false;
                }
                // With default serializer settings, the public field names become the JSON keys
                // exactly as spelled, so renaming a field changes the payload.
                var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(dsLabups);
                var Client = new RestSharp.RestClient("https://gateway.example/api/Check/Login");
                Client.Timeout = -1;
                var Request = new RestSharp.RestRequest(RestSharp.Method.POST);
                Request.AddHeader("Content-Type", "application/json");
                Request.AddParameter("application/json", jsonString, RestSharp.ParameterType.RequestBody);
                // RestSharp reports transport failures through ResponseStatus instead of throwing,
                // which the status check below relies on.
                var Response = Client.Execute(Request);
                // Returns true only when the request completed with a success status.
                return Response.ResponseStatus == RestSharp.ResponseStatus.Completed && (int)Response.StatusCode >= 200 && (int)Response.StatusCode < 300;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AnalyticThrowData_QuabeDor()" + ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// 获取工步信息
        /// </summary>
        private void GetStepInfo_GARDELIX(Client _client, List<Tuple<int, Common.StepType.type, int>> ListStepInfo, Channel chl, uint nTestID)
        {
            // Fills ListStepInfo with tuples of raw step ID, step type and a real step number that
            // counts only non-ChkTra steps. Example: the types CC, ChkTra, DC give real numbers 1,
            // 1, 2. Servers at version 0x800 or above need a per-test table suffix, and an empty
            // suffix returns with the list unchanged.
            string _tableName = string.Empty;
            if ((int)_client.SvrVersion >= 0x800)
            {
                _tableName = MySql.LookForTableName(chl.SvrIP, DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(_tableName))
                {
                    return;
                }
            }

            if (DevType.IsPlus(DeviceType))
            {
                // This branch appends to whatever ListStepInfo already holds.
                var listSqlStep = MySql.GetStepInfo(chl.SvrIP, (byte)DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                Common.Step _packStep = new Common.Step();
                ProtoStep.Decode(listSqlStep, chl.ChgParalRange, DeviceType, _packStep, _sysConfig.sysSet.HideCtrlStepID);
                StepType.type _packStepType = StepType.type.End;
                int _realStepID = 0;
                for (int i = 0; i < _packStep.ListStep.Count; ++i)
                {
                    _packStepType = _packStep.ListStep[i].StepTypee;
                    if (_packStepType != StepType.type.ChkTra)
                    {
                        ++_realStepID;
                    }
                    ListStepInfo.Add(new Tuple<int, StepType.type, int>(_packStep.ListStep[i].StepID, _packStepType, _realStepID));
                }
            }
            else
            {
                // Below server version 0x800 the suffix is empty, so the base step table is
                // queried. Rows are ordered by step_id so the running real number follows step
                // order.
                string sql = "select step_type, step_id from h_bts613_step" + _tableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " order by step_id asc";
                DataView dtTemp = MySqlHelper.Execute(chl.SvrIP, sql);
                if (dtTemp == null || dtTemp.Count <= 0)
                {
                    // An empty result returns before the check below, so nothing is logged and the
                    // list is left untouched.
                    return;
                }

                // The list is cleared only after the query has returned rows.
                ListStepInfo.Clear();
                StepType.type _packStepType = StepType.type.End;
                int _realStepID = 0;
                for (int i = 0; i < dtTemp.Count; i++)
                {
                    _packStepType = (StepType.type)Sql.ParseInt32(dtTemp, i, "step_type");
                    if (_packStepType != StepType.type.ChkTra)
                    {
                        ++_realStepID;
                    }
                    ListStepInfo.Add(new Tuple<int, StepType.type, int>(Sql.ParseInt32(dtTemp, i, "step_id"), _packStepType, _realStepID));
                }
            }
            // An empty list is only logged; the caller gets no other signal.
            if (ListStepInfo.Count == 0)
            {
                Common.LogFile.LogErr($"通道{chl.ToString()}获取工步失败,数据未上传完成!");
            }
        }

        /// <summary>
        /// ndc中获取工步id
        /// </summary>
        public int GetStepID_GARDELIX(List<Tuple<int, Common.StepType.type, int>> ListStepInfo, NdcFile ndc)
        {
            int _realStepID = 0;
            try
            {
                // Treats the data file's step ID as a 1-based position in ListStepInfo. Example:
                // with 3 entries and step ID 2, the method returns ListStepInfo[1].Item3. A step
                // ID of 0 or beyond the list is returned unchanged.
                if ((ndc.StepID() > 0) && (ndc.StepID() <= ListStepInfo.Count))
                {
                    _realStepID = ListStepInfo[(int)ndc.StepID() - 1].Item3;
                }
                else
                {
                    _realStepID = (int)ndc.StepID();
                }
                return _realStepID;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetStepID()异常：{0}", ex.ToString()));
                // On an exception it returns whatever value was set before the throw, which is 0
                // if the throw came from the first read.
                return _realStepID;
            }
        }
    }
}
