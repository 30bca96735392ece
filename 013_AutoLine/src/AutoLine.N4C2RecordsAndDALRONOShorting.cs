/*
 * Builds the N4C2 backup workbook's step and record sheets, picks the step file for the
 * DALRONO_Shorting process, and uploads per-channel test results to a MES production interface.
 * The Excel handlers are event callbacks that read the shared _currN4C2ExcelData and stream rows
 * through AddRowHead, AddCell and AddRowTail, with data starting at row 1.
 * GetStepPath_DALRONO_Shorting stores the chosen process type in the ini key
 * ProcessType_DALRONO_Shorting plus the fixture ID. UploadMes_DALRONO_Shorting later reads that
 * same key to pick the machine ID and group code. The upload opens each channel's data file,
 * summarizes its steps and records into a ProductionInfoUpload, serializes that to JSON and posts
 * it through CallInterface_ProductionInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Ndc;
using Common.Resource;
using BTSDALib;
using BtsExcel = BTSDALib.Export.BtsExcel;
using NPOI.OpenXmlFormats.Spreadsheet;
using Newtonsoft.Json;
using TempPress = AutoLineLogistics.Process.Export.Customize.TempPress;
using TestTempPress = AutoLineLogistics.Process.Export.Customize.TestTempPress;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Writes one row per entry of _currN4C2ExcelData.ListStepData, 14 cells in a fixed column
        /// order. Measured values such as voltage, current, capacity and energy use _DoubleStyle1,
        /// and cycle, step number, step ID, step type and step time use _default. Any exception is
        /// logged and swallowed, so a failure leaves the sheet with only the rows already written.
        /// </summary>
        private void N4C2ExcelBackupData_OnWriteStepSheetData(BtsExcel.EventWriteSheet e)
        {
            try
            {
                // With no current backup data or no step list, the handler leaves the sheet
                // untouched instead of throwing.
                if (_currN4C2ExcelData == null) return;

                if (_currN4C2ExcelData.ListStepData == null)
                    return;

                // Step i lands on row i + 1; for example, the third step (i = 2) is written to row
                // 3.
                const int startRow = 1;

                int col = 0;                                                //当前列

                for (int i = 0; i < _currN4C2ExcelData.ListStepData.Count; i++)
                {
                    int row = startRow + i;                                     //工步的数据从第二行开始

                    AddRowHead(e.stream, row);                                  //第一行是表头

                    // GetCellValue turns each value into a value and type pair (v, t), which
                    // AddCell writes with the chosen style.
                    CT_Cell str;
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].CycleID);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].StepNo);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].StepID);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].StepType);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].StartVolt);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].EndVolt);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].StartCurr);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].EndCurr);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].Cap);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].StepTime);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].CCap);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].DCap);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].CEng);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListStepData[i].DEng);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);

                    // Pairs with the AddRowHead call above so each step becomes one complete row.
                    AddRowTail(e.stream);

                    // Resetting the column index makes every row start at column 0; without it the
                    // second step would continue at column 14.
                    col = 0;
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the record sheet's header row at row 0 using _headStyle. The twelve titles must
        /// stay in the same order as the twelve cells that
        /// N4C2ExcelBackupData_OnWriteRecordSheetData writes for each record. Unlike the data
        /// handlers, this method has no try/catch, so an exception here reaches whoever raised the
        /// event.
        /// </summary>
        private void N4C2ExcelBackupData_OnWriteRecordSheetTitle(BtsExcel.EventWriteSheet e)
        {

            const int row = 0;
            int col = 0;

            AddRowHead(e.stream, row);

            CT_Cell str;
            str = GetCellValue("数据序号");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("循环号");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("工步号");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("工步类型");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("时间");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("电流(A)");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("电压(V)");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("容量(Ah)");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("能量(Wh)");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("绝对时间");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("auxTemp-T1(℃)");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            str = GetCellValue("负压(Kpa)");
            AddCell(e.stream, row, col++, str.v, str.t, this._headStyle);
            AddRowTail(e.stream);
        }
        /// <summary>
        /// Writes one row per entry of ListRecordData, 12 cells per row in the order of the title
        /// row: sequence, cycle, step ID, step type, record time, current, voltage, capacity,
        /// energy, absolute time, auxiliary temperature and negative pressure. Electrical values
        /// use _DoubleStyle1, while temperature and pressure use _DoubleStyle2. Null data returns
        /// quietly, and exceptions are logged, not rethrown.
        /// </summary>
        private void N4C2ExcelBackupData_OnWriteRecordSheetData(BtsExcel.EventWriteSheet e)
        {
            try
            {
                if (_currN4C2ExcelData == null) return;

                if (_currN4C2ExcelData.ListRecordData == null)
                    return;

                // Record i goes to row i + 1, below the title row; for example, the first record
                // (i = 0) is written to row 1.
                const int startRow = 1;

                int col = 0;                                                //当前列

                for (int i = 0; i < _currN4C2ExcelData.ListRecordData.Count; i++)
                {
                    int row = startRow + i;                                     //工步的数据从第二行开始

                    AddRowHead(e.stream, row);                                  //第一行是表头

                    CT_Cell str;
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].SeqID);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].CycleID);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].StepID);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].StepType);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].RecordTime);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].Curr);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].Volt);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].Cap);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].Eng);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle1);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].Time);
                    AddCell(e.stream, row, col++, str.v, str.t, this._default);
                    // The last two columns use a different number style from the electrical
                    // values; they line up with the auxTemp-T1 and 负压 headers.
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].AuxTempT1);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle2);
                    str = GetCellValue(_currN4C2ExcelData.ListRecordData[i].NegativePress);
                    AddCell(e.stream, row, col++, str.v, str.t, this._DoubleStyle2);

                    AddRowTail(e.stream);

                    // Reset so the next record starts again at column 0.
                    col = 0;
                }

            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Resolves the step file for a fixture and loads it through GetStepInFolder. When no file
        /// name comes back (offline in MES mode, an unknown stored process type, or no process flag
        /// set), it returns a new, empty Step instead.
        /// </summary>
        private Step GetStep_DALRONO_Shorting(FixtureStatus fix)
        {
            Step newStep = new Step();

            string fileName = string.Empty;

            fileName = GetStepPath_DALRONO_Shorting(fix);

            if (string.IsNullOrWhiteSpace(fileName))
            {
                return newStep;
            }

            return GetStepInFolder(fix, fileName);
        }

        /// <summary>
        /// Picks one of three configured step files (capacity, discharge 1, discharge 2) for a
        /// fixture. In MES mode the choice follows the process type already stored in the ini under
        /// ProcessType_DALRONO_Shorting plus the fixture ID. Otherwise the first enabled flag
        /// decides, and its type name is written back to that key. The result is empty when nothing
        /// matches.
        /// </summary>
        private string GetStepPath_DALRONO_Shorting(FixtureStatus fix)
        {
            string fileName = string.Empty;
            // Only the MES branch uses this value, but UploadMes_DALRONO_Shorting reads the same
            // key again to select the machine ID and group code.
            string typeName = ReadIniStr(string.Format("ProcessType_DALRONO_Shorting{0}", fix.FixtureID), "");

            if (_config.IsMESProcess_DALRONO_Shorting)
            {
                // In offline mode the fixture gets an error tip and the empty name is returned.
                if (_config.IsOfflineMode)
                {
                    fix.Errorr = Resource.offlineModeGetBarcodeFailed;
                    SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                    return fileName;
                }

                // Only the exact strings 分容, 放电1 and 放电2 match; any other stored value, including
                // the empty default, leaves fileName empty.
                if (typeName == "分容")
                {
                    fileName = _config.CapstepFileName;
                }
                else if (typeName == "放电1")
                {
                    fileName = _config.DischargestepFileName1;
                }
                else if (typeName == "放电2")
                {
                    fileName = _config.DischargestepFileName2;
                }
            }
            else
            {
                // The flags are checked in a fixed order, so if several are set, the capacity
                // process wins over discharge 1, and discharge 1 wins over discharge 2.
                if(_config.IsCapProcess_DALRONO_Shorting)
                {
                    // Storing the type here lets the later upload read the same process type for
                    // this fixture.
                    WriteIni(string.Format("ProcessType_DALRONO_Shorting{0}", fix.FixtureID), "分容");
                    fileName = _config.CapstepFileName;
                }
                else if (_config.IsDC1Process_DALRONO_Shorting)
                {
                    WriteIni(string.Format("ProcessType_DALRONO_Shorting{0}", fix.FixtureID), "放电1");
                    fileName = _config.DischargestepFileName1;
                }
                else if (_config.IsDC2Process_DALRONO_Shorting)
                {
                    WriteIni(string.Format("ProcessType_DALRONO_Shorting{0}", fix.FixtureID), "放电2");
                    fileName = _config.DischargestepFileName2;
                }
            }

            return fileName;
        }

        /// <summary>
        /// Uploads one MES production record per fixture config that EliminationNoStartChl accepts.
        /// When IsOnlineMode is false it returns true without uploading anything, and without a
        /// login ID it fails. For each channel it locates and opens the main data file, builds step
        /// rows from the cycle statistics, and scans log records for temperatures and a probe
        /// resistance. It also scans aux logs for protection codes, fills TestData_Value, and posts
        /// a ProductionInfoUpload. The first failure returns false; uploads already sent for
        /// earlier channels stand.
        /// </summary>
        public bool UploadMes_DALRONO_Shorting(FixtureStatus fix)
        {
            // One NdcFile instance serves every channel in the loop and is closed in the finally
            // block, whichever way the method exits.
            NdcFile ndcmain = new NdcFile();
            try
            {
                // The config list is looked up with FixtureID - 1, so fixture 3 reads list 2; a
                // null list fails the upload at once.
                List<FixtureConfig> lstFixCfg = GetlistFixtureConfig(fix.FixtureID - 1);

                if (lstFixCfg == null)
                {
                    return false;
                }

                if (_config.IsOnlineMode)
                {
                    // Uploading needs a login ID; an empty or whitespace LoginID sends the
                    // unlogged tip and returns false.
                    if (!string.IsNullOrWhiteSpace(fix.LoginID))
                    {
                        foreach (FixtureConfig fixcfg in lstFixCfg)
                        {
                            if (EliminationNoStartChl(fix, fixcfg))
                            {
                                Channel chlInfo = LookForChl(fix.FixtureID, fixcfg, false);

                                // A path already stored for this config index in DicMainNdcPath is
                                // used as is; only otherwise is the path derived from the channel.
                                if (fix.DicMainNdcPath.ContainsKey(fixcfg.Index))
                                    ndcmain.FilePathMain = fix.DicMainNdcPath[fixcfg.Index];
                                else
                                {
                                    if (chlInfo != null)
                                    {
                                        // The path is built from the channel and its test ID; if
                                        // GetNDCFilePath fails, the upload stops with the channel
                                        // in the message.
                                        uint testID = GetTestID(fix, fixcfg);

                                        string FilePath = "";
                                        string MainFilePath = "";
                                        if (!GetNDCFilePath(chlInfo, testID, ref FilePath, ref MainFilePath))
                                        {
                                            fix.Errorr = string.Format(Resource1.getNdcPathErr, chlInfo.ToString());
                                            SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                                            return false;
                                        }

                                        ndcmain.FilePathMain = FilePath;
                                    }
                                }

                                // An empty path here means no data file is known for the channel,
                                // so the user is told to export first and the upload stops.
                                if (string.IsNullOrWhiteSpace(ndcmain.FilePathMain))
                                {
                                    fix.Errorr = Resource.pleaseExportFirst;
                                    SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                                    return false;
                                }

                                BTSDALib.BTSData.AddMoveNdcFile(chlInfo, ndcmain);

                                // A file that cannot be opened aborts the whole upload, and the
                                // config's Remark appears in the message.
                                if (!ndcmain.OpenFile())
                                {
                                    fix.Errorr = string.Format(Resource1.btsAutoResult, fixcfg.Remark);
                                    SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                                    LogFile.LogErr(fix.Errorr);
                                    return false;
                                }

                                ndcmain.Seek(0, (uint)1);

                                // The statistics take the first cycle (TakeFirst) and include
                                // charge, discharge and rest steps, but no aux data;
                                // AutolineAccStepCap is switched on for this summary.
                                NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();

                                cnd.AutolineAccStepCap = true;
                                cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.TakeFirst;
                                cnd.CCStep = true;
                                cnd.DCStep = true;
                                cnd.RestStep = true;
                                cnd.Aux = false;

                                List<Common.Nda.Curve.CycleParam> listCyc = new List<Common.Nda.Curve.CycleParam>();

                                listCyc = ndcmain.CycleStatisticsEx(cnd);

                                // Per-channel accumulators. The string values default to "0", so a
                                // value that is never found is still uploaded as "0". minTemp
                                // starts at 999 so the first record lowers it.
                                int decreasedsteptimes = 0;              // 需要减掉的步次
                                int steps_num = 0;                       //步次
                                int ccdcstepcount = 0;                   // 充电+放电的步次数量
                                double cap = 0, chromcap = 0;           // 容量
                                string endvolt1 = "0", discCap1 = "0";     // 结束电压  容量
                                string endvolt2 = "0", discCap2 = "0";     // 结束电压  容量
                                string endvolt3 = "0", discCap3 = "0";     // 结束电压  容量
                                double startvolt = 0, endvolt = 0;         // 开始电压 结束电压  
                                string temp4 = "0", temp6 = "0";
                                double maxTemp = 0;                 // 采集温度中的最大温度
                                double minTemp = 999;                 // 采集温度中的最小温度

                                double tanzhenResistance = 0;

                                // These lists and TestData_Value are recreated for every channel.
                                // Each upload therefore carries only this channel's data, and the
                                // Add calls below never collide with keys from an earlier channel.
                                ListTestData_DALRONO_Shorting = new List<TestData_DALRONO_Shorting>();
                                ListStepData_DALRONO_Shorting = new List<StepData_DALRONO_Shorting>();
                                ListEnvData_DALRONO_Shorting = new List<EnvironmentData_DALRONO_Shorting>();
                                ProductionInfoUpload production = new ProductionInfoUpload();
                                TestData_Value = new Dictionary<TestData_ItemCode, string>();
                                // Step settings for this channel; they supply the CC capacity
                                // calculation and each step's MARKING remark.
                                Step step = GetStepInfo(LookForChl(fix.FixtureID, fixcfg, false));

                                #region 整理步次信息
                                // Walks every step of every returned cycle, turning each non-probe
                                // step into a StepData_DALRONO_Shorting row while collecting the
                                // summary values used later.
                                foreach (Common.Nda.Curve.CycleParam cyc in listCyc)
                                {
                                    foreach (Common.Nda.Curve.StepParam st in cyc.ListStep)
                                    {
                                        //气阀协议包含探针
                                        if (st.StepTypee == StepType.type.PointProbe)
                                        {
                                            // Probe steps are dropped and counted so the later
                                            // steps are renumbered without them; for example, step
                                            // IDs 1 (probe), 2 and 3 become steps_num 1 and 2.
                                            // After the loop, steps_num holds the number of the
                                            // last non-probe step.
                                            decreasedsteptimes++;
                                            continue;
                                        }
                                        else
                                        {
                                            steps_num = (int)st.StepID - decreasedsteptimes;
                                        }

                                        StepData_DALRONO_Shorting StepData = new StepData_DALRONO_Shorting();

                                        StepData.TRAY_ID = fix.TrayCode;
                                        // Channel numbers are reported one-based, so channel index
                                        // 0 is sent as "1".
                                        StepData.CHANNEL_ID = (chlInfo.Index + 1).ToString();
                                        StepData.BATCH_ID = st.StartATime.ToString();
                                        StepData.STEP = steps_num.ToString();
                                        StepData.STEP_NAME = StepType.Text(st.StepTypee);
                                        StepData.START_DATE = st.StartATime.ToString();
                                        StepData.END_DATE = st.EndATime.ToString();
                                        StepData.CIRCULATING_NUMBER = cyc.CycleID.ToString();
                                        // Step duration in minutes is taken from the step's
                                        // absolute start and end times; BATCH_ID and START_DATE
                                        // both use the start time.
                                        StepData.TURN_TIME = (st.EndATime - st.StartATime).TotalMinutes.ToString();
                                        StepData.END_ELECTRICITY = Common.SystemUnit.ToDisplayValue(st.EndCurr, Unit.UnitIndex.Curr).ToString("f2");
                                        StepData.CAPACITY = Common.SystemUnit.ToDisplayValue(st.Cap, Unit.UnitIndex.Cap).ToString("f2");
                                        StepData.ENERGY = Common.SystemUnit.ToDisplayValue(st.Eng, Unit.UnitIndex.Eng).ToString("f2");

                                        // Charge steps use the charge capacity and all other steps
                                        // the discharge capacity, truncated to a whole number by
                                        // the int cast.
                                        int capacity = 0;
                                        if (StepType.IsCharge(st.StepTypee))
                                        {
                                            capacity = (int)Common.SystemUnit.ToDisplayValue(st.CCap, Unit.UnitIndex.Cap);
                                        }
                                        else
                                        {
                                            capacity = (int)Common.SystemUnit.ToDisplayValue(st.DCap, Unit.UnitIndex.Cap);
                                        }

                                        StepData.CONSTANT_CURRENT = "0";
                                        // Only CC and CCCV steps get a ratio of constant-current
                                        // capacity to step capacity, and both values are truncated
                                        // to whole numbers first. For example, a CC capacity of
                                        // 95.7 and a capacity of 100.2 give 95 / 100 = "0.9500". A
                                        // capacity of zero keeps "0" instead of dividing.
                                        if ((st.StepTypee == StepType.type.CC || st.StepTypee == StepType.type.CCCV))
                                        {
                                            double lCCCap = (int)Common.SystemUnit.ToDisplayValue(st.GetCCCap(step, ndcmain, chlInfo.VoltRange), Unit.UnitIndex.Cap);
                                            if (capacity == 0)
                                            {
                                                StepData.CONSTANT_CURRENT = "0";
                                            }
                                            else
                                            {
                                                StepData.CONSTANT_CURRENT = (lCCCap / capacity).ToString("f4");
                                            }
                                        }
                                        StepData.START_VOL = Common.SystemUnit.ToDisplayValue(st.StartVolt, Unit.UnitIndex.Volt).ToString("f2");
                                        StepData.MID_VOL = Common.SystemUnit.ToDisplayValue(st.GetMidVolt(ndcmain), Unit.UnitIndex.Volt).ToString("f2");
                                        StepData.END_VOL = Common.SystemUnit.ToDisplayValue(st.EndVolt, Unit.UnitIndex.Volt).ToString("f2");
                                        StepData.CHARGE_ELECTRICITY = "0";
                                        StepData.MARKING = step.Remark;
                                        // GetTempPress gathers this step's temperature and
                                        // pressure samples into TPList, and CalculatedEnd picks
                                        // the step's end temperature from them. The same list
                                        // feeds the capacity compensation and temp4/temp6 below.
                                        List<TempPress> TPList = new List<TempPress>();
                                        GetTempPress(fix, ndcmain, st, ref TPList);
                                        StepData.EndTemperature = CalculatedEnd(TPList, st, TestTempPress.Temp);
                                        // Average voltage is the step's total voltage divided by
                                        // its number of voltage samples.
                                        StepData.AVG_VOL = (Common.SystemUnit.ToDisplayValue(st.TotalVolt, Unit.UnitIndex.Volt) / st.VoltDataCount).ToString("f2");
                                        // Each step is marked with IsOK, as are the test items and
                                        // the production result further down.
                                        StepData.ItemResult = IsOK;

                                        ListStepData_DALRONO_Shorting.Add(StepData);

                                        // The test's start voltage comes from the first non-probe
                                        // step. endvolt is overwritten by every step, so it ends
                                        // as the last step's end voltage.
                                        if (steps_num == 1)
                                        {
                                            startvolt = Common.SystemUnit.ToDisplayValue(st.StartVolt, Unit.UnitIndex.Volt);
                                        }

                                        endvolt = Common.SystemUnit.ToDisplayValue(st.EndVolt, Unit.UnitIndex.Volt);   // 工步结束电压

                                        // Only the first three charge or discharge steps are kept,
                                        // as end voltage and capacity pairs 1 to 3. Rest steps do
                                        // not count, and any later charge or discharge steps are
                                        // ignored.
                                        if (StepType.IsCharge(st.StepTypee)
                                            || StepType.IsDisCharge(st.StepTypee))
                                        {
                                            ccdcstepcount++;

                                            if (ccdcstepcount == 1)
                                            {
                                                endvolt1 = Common.SystemUnit.ToDisplayValue(st.EndVolt, Unit.UnitIndex.Volt).ToString("f2");
                                                discCap1 = Common.SystemUnit.ToDisplayValue(st.Cap, Unit.UnitIndex.Cap).ToString("f2");
                                            }
                                            else if (ccdcstepcount == 2)
                                            {
                                                endvolt2 = Common.SystemUnit.ToDisplayValue(st.EndVolt, Unit.UnitIndex.Volt).ToString("f2");
                                                discCap2 = Common.SystemUnit.ToDisplayValue(st.Cap, Unit.UnitIndex.Cap).ToString("f2");
                                            }
                                            else if (ccdcstepcount == 3)
                                            {
                                                endvolt3 = Common.SystemUnit.ToDisplayValue(st.EndVolt, Unit.UnitIndex.Volt).ToString("f2");
                                                discCap3 = Common.SystemUnit.ToDisplayValue(st.Cap, Unit.UnitIndex.Cap).ToString("f2");
                                            }
                                        }

                                        // The configured step number selects the capacity step.
                                        // Form 1 subtracts a temperature term and adds an offset:
                                        // cap 100, end temperature 25, X1 0.1 and N1 2 give 100 -
                                        // 2.5 + 2 = 99.5. Form 2 adds (X2 - temperature) × N2: cap
                                        // 100, X2 25, temperature 23 and N2 0.2 give 100.4. With
                                        // neither form set, or no step matching, the compensated
                                        // value stays 0.
                                        if (steps_num == _config.StepId_DALRONO_Shorting)
                                        {
                                            cap = Common.SystemUnit.ToDisplayValue(st.Cap, Unit.UnitIndex.Cap);
                                            double CalculatedEnd_Param = System.Convert.ToDouble(CalculatedEnd(TPList, st, TestTempPress.Temp));
                                            if (_config.IsCapForm1)
                                            {
                                                chromcap = cap - (CalculatedEnd_Param * _config.Param_X1_DALRONO_Shorting) + _config.Param_N1_DALRONO_Shorting;
                                            }
                                            else if (_config.IsCapForm2)
                                            {
                                                chromcap = cap + ((_config.Param_X2_DALRONO_Shorting - CalculatedEnd_Param) * _config.Param_N2_DALRONO_Shorting);
                                            }
                                        }

                                        // End temperatures of renumbered steps 4 and 6 are sent as
                                        // temp4 and temp6; they stay "0" if the test has fewer
                                        // steps.
                                        if (steps_num == 4)
                                        {
                                            temp4 = CalculatedEnd(TPList, st, TestTempPress.Temp);
                                        }

                                        if (steps_num == 6)
                                        {
                                            temp6 = CalculatedEnd(TPList, st, TestTempPress.Temp);
                                        }
                                    }
                                }
                                #endregion

                                // A second pass over the file's individual log records, where
                                // record j is read at position j + 1.
                                uint logCount = ndcmain.DataCount(0, 0);

                                for (uint j = 0; j < logCount; j++)                  //加载数据
                                {
                                    // Each record is read twice: at key 1 for the two location
                                    // temperatures and a voltage, then at key 0 for the step
                                    // check, a voltage and a current. A record that fails IsOK
                                    // aborts the whole upload.
                                    ndcmain.Seek(1, j + 1);
                                    if (!(ndcmain.IsOK()))
                                    {
                                        SendTip(fix.FixtureID, Log.Leaver.Err, Resource.Export0Send25 + ndcmain.FilePathMain);
                                        return false;
                                    }
                                    //气阀协议Param中Q/H表示计数，计算时要忽略
                                    double tempVal1 = Convert.ToDouble(SysUnit.ToDisplayTempStr(((long)ndcmain.CCap() & DefaultQH_FORMParam).ToString()));
                                    // Both temperatures come from the one CCap value: the first
                                    // from its masked low bits, the second from the masked bits
                                    // after a right shift of 16.
                                    double tempVal2 = Convert.ToDouble(SysUnit.ToDisplayTempStr((((long)ndcmain.CCap() >> 16) & DefaultQH_FORMParam).ToString()));
                                    // These accumulate over every record, so LocationTemp_max
                                    // and LocationTemp_min hold the extremes of all records; with
                                    // no records they stay at 0 and 999.
                                    maxTemp = Math.Max(maxTemp, tempVal1 > tempVal2 ? tempVal1 : tempVal2);
                                    minTemp = Math.Min(minTemp, tempVal1 < tempVal2 ? tempVal1 : tempVal2);

                                    double Volt_CurStep = ndcmain.Volt(Unit.UnitIndex.V);

                                    ndcmain.Seek(0, j + 1);
                                    // For records whose GetStepID equals steps_num - 1, the
                                    // resistance is |Volt_CurStep - Volt_PreStep| / Curr_Step. For
                                    // example, 3.60 V and 3.55 V at 0.5 A give 0.100. Every such
                                    // record overwrites the value, so the last one counts; with
                                    // none, it stays 0.
                                    if (GetStepID(fix, ndcmain) == (steps_num - 1))
                                    {
                                        double Volt_PreStep = ndcmain.Volt(Unit.UnitIndex.V);
                                        double Curr_Step = ndcmain.Curr(Unit.UnitIndex.A);
                                        tanzhenResistance = Math.Abs((Volt_CurStep - Volt_PreStep) / Curr_Step);
                                    }
                                }
                                #region 出箱数据整理
                                // Each item code is added once per channel; the loop over
                                // ProductionInfo_Descript below looks these entries up by key.
                                TestData_Value.Add(TestData_ItemCode.steps_num, steps_num.ToString());
                                TestData_Value.Add(TestData_ItemCode.start_volt, startvolt.ToString("f2"));
                                TestData_Value.Add(TestData_ItemCode.end_volt, endvolt.ToString("f2"));
                                TestData_Value.Add(TestData_ItemCode.temp4, temp4);
                                TestData_Value.Add(TestData_ItemCode.temp6, temp6);
                                TestData_Value.Add(TestData_ItemCode.cap, cap.ToString("f2"));
                                TestData_Value.Add(TestData_ItemCode.compensate_cap, chromcap.ToString("f2"));
                                TestData_Value.Add(TestData_ItemCode.bind_info, string.Format("托盘码:{0} 电芯Barcode:{1} 库位：{2}", fix.TrayCode, MySql.GetBarcode(chlInfo), fix.FixtureID));
                                string EndTime = MySql.GetEndTime(_client.SvrIP, (byte)chlInfo.DevType, chlInfo.DevID, chlInfo.UnitID, chlInfo.ChlID, 0, false); // 0 = the channel's current test, as GetEndTime reads it
                                // When the database has no end time, the current local time is
                                // used instead, and that time also decides the shift below.
                                if (string.IsNullOrWhiteSpace(EndTime))
                                {
                                    EndTime = DateTime.Now.ToString();
                                }
                                // traylocation_info is the start time and end time joined by a
                                // bar.
                                TestData_Value.Add(TestData_ItemCode.traylocation_info, string.Format("{0}|{1}", MySql.GetStartTime(chlInfo, 0), EndTime));
                                TestData_Value.Add(TestData_ItemCode.process_name, MySql.GetStepFileName(chlInfo, 0));
                                TestData_Value.Add(TestData_ItemCode.tanzhen_resistance, tanzhenResistance.ToString("f3"));
                                TestData_Value.Add(TestData_ItemCode.end_volt1, endvolt1);
                                TestData_Value.Add(TestData_ItemCode.discharge_cap1, discCap1);
                                TestData_Value.Add(TestData_ItemCode.end_volt2, endvolt2);
                                TestData_Value.Add(TestData_ItemCode.discharge_cap2, discCap2);
                                TestData_Value.Add(TestData_ItemCode.end_volt3, endvolt3);
                                TestData_Value.Add(TestData_ItemCode.discharge_cap3, discCap3);
                                // discharge_cap, cap_processs, retry_process and ok_ng_num are
                                // sent as fixed "0" or empty values.
                                TestData_Value.Add(TestData_ItemCode.discharge_cap, "0");
                                TestData_Value.Add(TestData_ItemCode.LocationTemp_max, maxTemp.ToString());
                                TestData_Value.Add(TestData_ItemCode.LocationTemp_min, minTemp.ToString());
                                TestData_Value.Add(TestData_ItemCode.cap_processs, "");
                                TestData_Value.Add(TestData_ItemCode.retry_process, "");
                                TestData_Value.Add(TestData_ItemCode.operater_id, _config.Operator_DALRONO_Shorting);
                                // The machine ID comes from FixDevProcessMap entries whose fixture
                                // ID and process type both match the type stored for this fixture.
                                // The loop does not stop early, so the last match wins, and no
                                // match leaves the ID empty.
                                string Machine_id = string.Empty;
                                string typeName = ReadIniStr(string.Format("ProcessType_DALRONO_Shorting{0}", fix.FixtureID), "");
                                for (int i = 0; i < _config.FixDevProcessMap.Count; i++)
                                {
                                    if (_config.FixDevProcessMap[i].Item1 == fix.FixtureID && _config.FixDevProcessMap[i].Item3 == typeName)
                                    {
                                        Machine_id = _config.FixDevProcessMap[i].Item2;
                                    }
                                }
                                TestData_Value.Add(TestData_ItemCode.device_num, Machine_id);
                                TestData_Value.Add(TestData_ItemCode.stepname, MySql.GetStepFileName(chlInfo, 0));
                                TestData_Value.Add(TestData_ItemCode.barcode, MySql.GetBarcode(chlInfo));
                                // Shift is set by the end hour: hours 8 through 20 inclusive are
                                // day shift (白班), and all others are night shift (夜班). For
                                // example, 20:45 is day shift, while 21:05 or 07:59 is night
                                // shift. Convert.ToDateTime throws if EndTime cannot be parsed as
                                // a date.
                                var tiemhour = Convert.ToDateTime(EndTime);
                                if (tiemhour.Hour >= 8 && tiemhour.Hour <= 20)
                                {
                                    TestData_Value.Add(TestData_ItemCode.classes, "白班");
                                }
                                else
                                {
                                    TestData_Value.Add(TestData_ItemCode.classes, "夜班");
                                }
                                TestData_Value.Add(TestData_ItemCode.start_time, MySql.GetStartTime(chlInfo, 0));
                                TestData_Value.Add(TestData_ItemCode.end_time, EndTime);
                                TestData_Value.Add(TestData_ItemCode.ok_ng_num, "");
                                string sNgReason = "";
                                string sJudge_Result = "0";
                                // Aux log entries under AuxKey's log key are checked against the
                                // device log table; entries that fail IsOK or are missing from the
                                // table are skipped.
                                uint auxTotalCount = ndcmain.DataCount(AuxKey.GetLogKey(), 0);
                                for (uint j = 0; j < auxTotalCount; j++)
                                {
                                    ndcmain.Seek(AuxKey.GetLogKey(), j + 1);
                                    if (ndcmain.IsOK())
                                    {
                                        uint code = ndcmain.LogCode();
                                        if ((Common.DevLog.GetInstance(DeviceType).DicLogs.ContainsKey(code)))
                                        {
                                            DevLogItem item = Common.DevLog.GetInstance(DeviceType).DicLogs[code];
                                            if (item.LogLeaverr >= DevLogItem.LogLeaver.Warning || item.LogCode == 150) // device logs from Warning (2) up are NG, as in MySql's NG check ((int)LogLeaverr >= 2)
                                            {
                                                LogFile.LogErr(string.Format("通道{0}保护原因:{1}", chlInfo.devUnitChl_ID_ToString(), item.PrtCh));
                                                // Any qualifying entry marks the channel NG, and
                                                // when several qualify, the last one's reason is
                                                // kept. The reason starts with the channel's PrtCode
                                                // in hex (for example, 26 gives "1A") followed by
                                                // the log text.
                                                sNgReason = string.Format("{0}：{1}", chlInfo.PrtCode.ToString("X"), item.PrtCh);
                                                sJudge_Result = "1";
                                            }
                                        }
                                    }
                                }
                                TestData_Value.Add(TestData_ItemCode.ng_info, sNgReason);
                                TestData_Value.Add(TestData_ItemCode.judge_result, sJudge_Result);
                                TestData_Value.Add(TestData_ItemCode.traycode, fix.TrayCode);
                                TestData_Value.Add(TestData_ItemCode.location_num, fix.FixtureID.ToString());
                                TestData_Value.Add(TestData_ItemCode.chlid, (chlInfo.Index + 1).ToString());
                                TestData_Value.Add(TestData_ItemCode.traylocation_id, chlInfo.Index.ToString());

                                // ProductionInfo_Descript decides which items are uploaded and
                                // under which item codes. A key it lists that TestData_Value lacks
                                // throws KeyNotFoundException, which the outer catch turns into
                                // false.
                                foreach (KeyValuePair<TestData_ItemCode, string> item in ProductionInfo_Descript)
                                {
                                    TestData_DALRONO_Shorting itemTestData_DALRONO_Shorting = new TestData_DALRONO_Shorting { ItemCode = item.Value, Value = TestData_Value[item.Key], ItemResult = IsOK };
                                    ListTestData_DALRONO_Shorting.Add(itemTestData_DALRONO_Shorting);
                                }

                                // The group code follows the process type stored for the fixture;
                                // for any other type, GroupCode is left unset.
                                if (typeName == "分容")
                                {
                                    production.GroupCode = "330";
                                }
                                else if (typeName == "放电1")
                                {
                                    production.GroupCode = "385";
                                }
                                else if (typeName == "放电2")
                                {
                                    production.GroupCode = "400";
                                }
                                production.MachineId = Machine_id;
                                // Looks up the login for the resolved machine ID in
                                // DicdevMaploginid; a missing entry, including an empty machine
                                // ID, throws and fails the upload.
                                production.OperatorId = fix.DicdevMaploginid[Machine_id];
                                production.MoNumber = _config.MoNumber_DALRONO_Shorting;
                                production.TimeStamp = DateTime.Now.ToString();
                                production.ProductSn = MySql.GetBarcode(chlInfo);
                                production.TestResult = IsOK;
                                production.TestData = ListTestData_DALRONO_Shorting;
                                // The environment section carries a single 温度 item holding the
                                // configured temperature value.
                                EnvironmentData_DALRONO_Shorting item_DALRONO_Shorting = new EnvironmentData_DALRONO_Shorting
                                {
                                    ItemCode = "温度",
                                    Value = _config.Temp_DALRONO_Shorting
                                };
                                ListEnvData_DALRONO_Shorting.Add(item_DALRONO_Shorting);
                                production.Environment = ListEnvData_DALRONO_Shorting;
                                production.StepData = ListStepData_DALRONO_Shorting;
                                #endregion
                                // The whole record is serialized with Json.NET. A failed post
                                // returns at once, so later channels are not uploaded.
                                string productionJson = Newtonsoft.Json.JsonConvert.SerializeObject(production);
                                if (!CallInterface_ProductionInfo(productionJson, fix.FixtureID))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        fix.Errorr = Resource.unloginUploadFailed;
                        SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                        return false;
                    }
                }

                // Reached once every accepted config has uploaded, and also when IsOnlineMode is
                // false and nothing was uploaded.
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception from the steps above is logged with the method name and reported
                // as a failure.
                LogFile.LogErr("UploadMes_DALRONO_Shorting()" + ex.ToString());
                return false;
            }
            finally
            {
                // Closing here covers every early return inside the loop as well as exceptions.
                ndcmain.CloseFile();
            }
        }

        /// <summary>
        /// Returns the upload's result unchanged, and logs and returns false for any exception that
        /// still reaches it.
        /// </summary>
        public bool AnalyticThrowData_DALRONO_Shorting(FixtureStatus fix)
        {
            try
            {
                if (!UploadMes_DALRONO_Shorting(fix))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("AnalyticThrowData_DALRONO_Shorting()" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Posts the production JSON to the configured ProductionInfo_Upload address and parses the
        /// reply as a ProductionInfoRes. Only a status of exactly "false" counts as a rejection;
        /// any other status is treated as success. The request is logged when IsPrintThrowMsg is
        /// set, and the reply is always logged.
        /// </summary>
        private bool CallInterface_ProductionInfo(String json, int fixid)
        {
            try
            {
                // The address comes from a dictionary keyed by the device remark; a missing entry
                // throws and is reported through the catch as an upload error.
                String address = _config.DALRONO_ShortingInterfaceAddress[MiniCellConfig.DALRONO_ShortingDevRemark.ProductionInfo_Upload];
                String uploadAttr = string.Empty;

                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口CallInterface_ProductionInfo() 上传参数为{0}", json));
                }
                // Debug mode skips the network and uses a fixed reply with status "true", so the
                // rest of the method runs as for an accepted upload.
                if (_config.DebugMode)
                {
                    //本地测试数据
                    uploadAttr = "{\"status\":\"true\",\"result\":\"\",\"testResult\":\"上传成功\",\"testResultDetails\":\"\",\"remark\":\"\"}";
                }
                else
                {
                    using (new FuncTime("HttpPostToJsWeb", 5000))
                    {
                        uploadAttr = Common.Helper.HttpHelper.HttpPostToJsWeb(address, json);
                    }
                }

                // If the reply cannot be parsed, or parses to null, the resulting exception lands
                // in the catch, which sends the uploadErr tip and returns false.
                ProductionInfoRes uploadInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ProductionInfoRes>(uploadAttr);

                LogFile.LogHit(string.Format("接口CallInterface_ProductionInfo() 返回值为{0}", uploadAttr));

                if (uploadInfo.status == "false")
                {
                    // The rejection tip shows the result text returned by the server.
                    SendTip(fixid, Log.Leaver.Err, string.Format(Resource1.uploadfail, uploadInfo.result));
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Network, lookup and parse errors all end here, and the exception text goes into
                // the tip.
                SendTip(fixid, Log.Leaver.Err, string.Format(Resource1.uploadErr, ex.ToString()));
                return false;
            }
        }
    }

}
