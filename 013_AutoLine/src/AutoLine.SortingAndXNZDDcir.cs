/*
 * Turns battery test records for a fixture into pass/fail verdicts and reports. The first path
 * reads limit rows from a sorting CSV and per-step measurements from a data CSV. CriticalResult_ML
 * then checks each step against its limits, and on a failure GetChannelLastProtection refines the
 * NG code from the channel's newest warning log in MySQL. WriteListOfDefectiveProducts lists the
 * NG cells in an xlsx sheet. The second path, XNZD_DCIRAnalyticThrowSqlserver, maps barcodes from
 * the channel remark, groups DCIR readings per channel in GetPlcVaue, and appends one row per
 * channel to a daily CSV in ExportDCirResult. Failures are reported through fix.Errorr and SendTip
 * or the log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using Bramedor.BTS;
using Common;
using static Common.Log;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using AutoLineLogistics;
using System.Windows;
using Network;
using ALDETOR.MES.CellTest;
using NPOI.SS.Formula.Functions;


using StepType = Common.StepType;
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Resolves the step count for a step file name through StepOperation. Any exception
        /// becomes an error on the fixture and a tip, and the method returns false with nStepCnt
        /// unchanged.
        /// </summary>
        private bool GetStepNameStepNumbel(FixtureStatus fix, string strStep, ref int nStepCnt)
        {
            try
            {
                nStepCnt = StepOperation.GetStepNumbel(strStep);
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = Common.Resource.Resource.GetStepNumbelError + ":" + ex.Message;
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// Loads sorting limits into the caller's list, one SortingInfo per data row. Row 1 is
        /// skipped as a header. Columns 1 to 7 hold the step number, capacity max and min, voltage
        /// max and min, and time max and min. The method returns true or throws.
        /// </summary>
        private bool GetSortFileContent(ref List<SortingInfo> ListSortingTuple, string strCsvPath)
        {
            CsvStreamReader rowSetting = new CsvStreamReader(strCsvPath);
            if (rowSetting.RowCount < 1)
            {
                throw new Exception(Common.Resource.Resource.sortingContentColNo1);
            }

            if (rowSetting.ColCount < 2)
            {
                throw new Exception(Common.Resource.Resource.sortingContentrowNo2);
            }

            // An unparseable or blank upper limit becomes 888888 and an unparseable lower limit
            // becomes -1, so an empty cell leaves that side of the range effectively open. For
            // example, capacity cells "" and "2000" give CapMax_mAh 888888 and CapMin_mAh 2000.
            Func<string, double> str2dValue = (str) =>
            {
                double var;
                if (double.TryParse(str, out var))
                {
                    return var;
                }

                return 888888d;
            };

            Func<string, double> negativestr2dValue = (str) =>
            {
                double var;
                if (double.TryParse(str, out var))
                {
                    return var;
                }

                return -1d;
            };

            for (int row = 2; row <= rowSetting.RowCount; row++)
            {
                SortingInfo SortingItem = new SortingInfo();
                // Convert.ToInt32 throws on a blank or non-numeric step cell, so the step column
                // must be filled in every data row.
                SortingItem.StepNumbel = Convert.ToInt32(rowSetting[row, 1]);
                SortingItem.CapMax_mAh = str2dValue(rowSetting[row, 2]);
                SortingItem.CapMin_mAh = negativestr2dValue(rowSetting[row, 3]);
                SortingItem.VolMax_V = str2dValue(rowSetting[row, 4]);
                SortingItem.VolMin_V = negativestr2dValue(rowSetting[row, 5]);
                SortingItem.TimeMax_min = str2dValue(rowSetting[row, 6]);
                SortingItem.TimeMin_min = negativestr2dValue(rowSetting[row, 7]);
                ListSortingTuple.Add(SortingItem);
            }
            return true;
        }



        /// <summary>
        /// 确定数据是否存在
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="fileDir"></param>
        /// <param name="strfilePath"></param>
        /// <returns></returns>
        private bool DetermineExportedDataExists(FixtureStatus fix, ref DirectoryInfo fileDir, ref string strfilePath)
        {
            // Runs three checks in order: the path is non-blank, the directory exists, and it
            // holds at least one file or subdirectory. Each failed check sets fix.Errorr and sends
            // a tip before returning false. fileDir is assigned only once the path is non-blank.
            if (string.IsNullOrWhiteSpace(strfilePath))
            {
                fix.Errorr = Common.Resource.Resource.FileFailedToExportFirst;
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                return false;
            }

            fileDir = new DirectoryInfo(strfilePath);
            if (!fileDir.Exists)
            {
                fix.Errorr = Common.Resource.Resource.TherrPT0Send10 + ":" + strfilePath;
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                return false;
            }

            if (fileDir.GetFileSystemInfos().Count() == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.TherrPT1Send8, strfilePath);
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads per-step measurements from a data CSV of at least 11 columns: column 4 is the step
        /// number, 6 the voltage, 7 the value stored as capValue, and 10 the time. Data starts at
        /// row 2, and a repeated step number is overwritten by the later row. RealTimeMaxStepNumbel
        /// ends as the step number of the last row, not the largest one, and stays unchanged when
        /// there are no data rows. Non-numeric cells make Convert throw.
        /// </summary>
        private bool GetSetpCap(string strSortingPath, ref Dictionary<int, sotringValue> dicStepAndValue, ref int RealTimeMaxStepNumbel)
        {
            CsvStreamReader rowSetting = new CsvStreamReader(strSortingPath);
            if (rowSetting.ColCount < 11)
            {
                throw new Exception(string.Format(Common.Resource.Resource1.LoadFileCsvColNo11, strSortingPath));
            }

            for (int row = 2; row <= rowSetting.RowCount; row++)
            {
                int nStepNo = Convert.ToInt32(rowSetting[row, 4]);
                double voltage = Convert.ToDouble(rowSetting[row, 6]);
                double curreent = Convert.ToDouble(rowSetting[row, 7]);
                double time = Convert.ToDouble(rowSetting[row, 10]);
                if (!dicStepAndValue.ContainsKey(nStepNo))
                {
                    dicStepAndValue[nStepNo] = new sotringValue();
                }

                dicStepAndValue[nStepNo].volValue = voltage;
                dicStepAndValue[nStepNo].capValue = curreent;
                dicStepAndValue[nStepNo].TimeValue = time;
                RealTimeMaxStepNumbel = nStepNo;
            }

            return true;
        }


        /// <summary>
        /// Judges one channel. The step count from the process must equal the last step seen in the
        /// data. Then each sorting row is checked in list order for step presence, capacity,
        /// voltage and time. The first failure sets testResult, appends its message and lets
        /// GetChannelLastProtection replace the code with a more specific one. If every check
        /// passes, testResult stays as the caller set it; the method returns true in every case.
        /// </summary>
        private bool CriticalResult_ML(MLCapacityValueSorting capacityValueSorting, ChlInfo chlInfo, ref MLNgCode testResult, ref string strNgMsg)
        {
            if (capacityValueSorting.nStepCnt != capacityValueSorting.RealTimeMaxStepNumbel)
            {
                testResult = MLNgCode.StepNG;
                strNgMsg += Common.Resource.Resource.StepNG + ";";
                GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                return true;
            }

            foreach (var item in capacityValueSorting.ListSorting)
            {
                if (!capacityValueSorting.dicStepAndValue.ContainsKey(item.StepNumbel))
                {
                    testResult = MLNgCode.GetStepNG;
                    strNgMsg += Common.Resource.Resource.GetStepNG + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }
                // With the GetSortFileContent defaults, a blank limit becomes -1 or 888888, so
                // only the filled side of the range constrains the value.
                if (!Common.BramedorCalculation.CalRange.RangeInside_LR(capacityValueSorting.dicStepAndValue[item.StepNumbel].capValue, item.CapMin_mAh, item.CapMax_mAh))
                {
                    testResult = MLNgCode.CapacityNotStandard;
                    strNgMsg += Common.Resource.Resource.CapacityNotStandard + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }
                // Voltage is divided by 1000 before the check against the _V limits, and time by
                // 60 before the check against the _min limits. For example, volValue 3650 becomes
                // 3.65 and TimeValue 5400 becomes 90.
                if (!Common.BramedorCalculation.CalRange.RangeInside_LR(capacityValueSorting.dicStepAndValue[item.StepNumbel].volValue / 1000, item.VolMin_V, item.VolMax_V))
                {
                    testResult = MLNgCode.VolNG;
                    strNgMsg += Common.Resource.Resource.VolNG + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }
                if (!Common.BramedorCalculation.CalRange.RangeInside_LR(capacityValueSorting.dicStepAndValue[item.StepNumbel].TimeValue / 60, item.TimeMin_min, item.TimeMax_min))
                {
                    testResult = MLNgCode.TimeNG;
                    strNgMsg += Common.Resource.Resource.TimeErr + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }
            }

            return true;
        }


        /// <summary>
        /// Reads this channel's log rows for the device, unit and channel, ordered by seq_id, and
        /// walks them from the highest seq_id down. The first row at Warning level or above whose
        /// step type is rest, charge or discharge sets RestNG, NotCharging or NotDischarging and
        /// appends the log text. Warning rows on other step types are passed over. With no match,
        /// testResult and strNgMsg stay unchanged. The method always returns true.
        /// </summary>
        private bool GetChannelLastProtection(ChlInfo chlInfo, ref MLNgCode testResult, ref string strNgMsg)
        {
            string strsql = "SELECT * FROM log_mid WHERE ";
            // dev_uid is built from the device type and the channel's device id by
            // ValueValidate.MakeDevUid, so it must match the way rows were keyed in log_mid.
            strsql += " dev_uid = " + (ValueValidate.MakeDevUid((byte)(int)DeviceType, (byte)chlInfo.DevID)).ToString();
            strsql += " AND unit_id = " + chlInfo.Unit.ToString() + " AND chl_id= " + chlInfo.Chl.ToString();
            strsql += " order by seq_id ASC;";
            DataView dv = MySqlHelper.Execute(_client.SvrIP, strsql, false);
            for (int i = dv.Count - 1; i >= 0; i--)
            {
                UInt32 test_ir = Common.Sql.ParseUInt32(dv, i, "test_ir");
                // DicLogs is indexed directly by test_ir, so a code missing from the device log
                // table throws.
                if ((int)DevLog.GetInstance(DeviceType).DicLogs[test_ir].LogLeaverr >= (int)Common.Log.Leaver.Warning)
                {
                    UInt64 test_engchg = Common.Sql.ParseUInt64(dv, i, "test_engchg");
                    UInt64 test_engdchg = Common.Sql.ParseUInt64(dv, i, "test_engdchg");
                    int test_vol = Common.Sql.ParseInt32(dv, i, "test_vol");
                    int test_cur = Common.Sql.ParseInt32(dv, i, "test_cur");
                    // The current is divided by 10 before formatting, and the text is rendered in
                    // en-US.
                    string strLogText = DevLog.GetInstance(DeviceType).DicLogs[test_ir].Text(test_ir, Common.SysConfigParam.Language_Tpye.enUS, test_engchg, test_engdchg, test_vol, test_cur / 10d, true);
                    StepType.type steptype = (StepType.type)Common.Sql.ParseInt32(dv, i, "step_type");
                    if (steptype == StepType.type.Rest)
                    {
                        testResult = MLNgCode.RestNG;
                        strNgMsg += Common.Resource.Resource.RestNG + ":" + strLogText + ";";
                        return true;
                    }

                    if (StepType.IsCharge(steptype))
                    {
                        testResult = MLNgCode.NotCharging;
                        strNgMsg += Common.Resource.Resource.NotCharging + ":" + strLogText + ";";
                        return true;
                    }

                    if (StepType.IsDisCharge(steptype))
                    {
                        testResult = MLNgCode.NotDischarging;
                        strNgMsg += Common.Resource.Resource.NotDischarging + ":" + strLogText + ";";
                        return true;
                    }

                }
            }

            return true;
        }


        /// <summary>
        /// 功能描述:写不良品清单
        /// </summary>
        private void WriteListOfDefectiveProducts(FixtureStatus fix, List<BatteryResultList> listBarCodeResult, string strdevNume, string strfinishedItemNumber, string strDir)
        {
            // Writes the NG cells, those with a non-zero mlNgCode, to strDir\<FormationName>.xlsx.
            // Sheet rows and columns are 1-based: the title sits in row 1 and the time in row 2,
            // both merged across columns 2 to 7. Headers go in row 3, and each NG cell gets one
            // row from row 4 on. Any exception is logged and tipped, not rethrown.
            try
            {
                var listNg = listBarCodeResult.Where(f => (uint)f.mlNgCode != 0).ToList();

                string filePath = string.Format(@"{0}\{1}.xlsx", strDir, fix.FormationName);
                XlsxStreamWriter csvOp = new XlsxStreamWriter(filePath, false);
                XlsxStreamWriter.UseSheet sheet1 = csvOp.OpenSheet("Sheet1");
                var workbook = csvOp._workbook2007;

                NPOI.SS.UserModel.ICellStyle styleTitle = workbook.CreateCellStyle();
                styleTitle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                NPOI.SS.UserModel.ICellStyle styleTime = workbook.CreateCellStyle();
                styleTime.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
                NPOI.SS.UserModel.ICellStyle operatorStyle = workbook.CreateCellStyle();
                operatorStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                //title
                NPOI.SS.UserModel.ICellStyle titleStyle = workbook.CreateCellStyle();
                InitCellStyle(titleStyle);
                titleStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;

                NPOI.SS.UserModel.ICellStyle commonStyle = workbook.CreateCellStyle();
                InitCellStyle(commonStyle);
                commonStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                //设置列宽
                sheet1.SetColumnWidth(1, 5);
                sheet1.SetColumnWidth(2, 10);
                sheet1.SetColumnWidth(3, 10);
                sheet1.SetColumnWidth(4, 20);
                sheet1.SetColumnWidth(5, 20);
                sheet1.SetColumnWidth(6, 40);
                sheet1.SetColumnWidth(7, 30);
                sheet1.MergeCells(1, 1, 2, 7);
                sheet1.MergeCells(2, 2, 2, 7);
                sheet1[1, 2].Value = string.Format(Common.Resource.Resource1.BurnIn, strdevNume);
                sheet1[1, 2].CellStyle = styleTitle;

                // The time line comes from the ini key LastStartTime<FixtureID>, and is empty if
                // that key is absent.
                sheet1[2, 2].Value = string.Format(Common.Resource.Resource1.Time, ReadIniStr(string.Format(@"LastStartTime{0}", fix.FixtureID), ""));
                sheet1[2, 2].CellStyle = styleTime;

                sheet1[3, 2].Value = "NO.";
                sheet1[3, 2].CellStyle = titleStyle;

                sheet1[3, 3].Value = Common.Resource.Resource.chlID;
                sheet1[3, 3].CellStyle = titleStyle;

                sheet1[3, 4].Value = Common.Resource.Resource.FinishedItemNumber;
                sheet1[3, 4].CellStyle = titleStyle;

                sheet1[3, 5].Value = Common.Resource.Resource.ProductSN2;
                sheet1[3, 5].CellStyle = titleStyle;

                sheet1[3, 6].Value = Common.Resource.Resource.PoorDescription;
                sheet1[3, 6].CellStyle = titleStyle;

                sheet1[3, 7].Value = Common.Resource.Resource.remark;
                sheet1[3, 7].CellStyle = titleStyle;

                int curRowIndex = 4;
                int xuhao = 1;
                foreach (var item in listNg)
                {
                    sheet1[curRowIndex, 2].Value = xuhao.ToString();//序号
                    sheet1[curRowIndex, 2].CellStyle = titleStyle;

                    // The channel cell shows unit_chl and the floor-wide index. For example, Unit
                    // 2, Chl 5 and FloorChlCount 12 give "2_5 / 17".
                    int floor_fix_chl = (item.chlInfo.Unit - 1) * _config.FloorChlCount + item.chlInfo.Chl;
                    sheet1[curRowIndex, 3].Value = string.Format("{0}_{1} / {2}", item.chlInfo.Unit, item.chlInfo.Chl, floor_fix_chl);
                    sheet1[curRowIndex, 3].CellStyle = titleStyle;

                    sheet1[curRowIndex, 4].Value = strfinishedItemNumber;
                    sheet1[curRowIndex, 4].CellStyle = commonStyle;

                    sheet1[curRowIndex, 5].Value = item.BarCode;
                    sheet1[curRowIndex, 5].CellStyle = commonStyle;

                    sheet1[curRowIndex, 6].Value = item.strNgMsg;
                    sheet1[curRowIndex, 6].CellStyle = commonStyle;

                    sheet1[curRowIndex, 7].Value = "";
                    sheet1[curRowIndex, 7].CellStyle = commonStyle;

                    xuhao = xuhao + 1;
                    curRowIndex = curRowIndex + 1;
                }
                // After the loop, curRowIndex is the row after the last entry, so adding 2 leaves
                // two blank rows before the operator line. With no NG cells, the operator line
                // lands on row 6.
                curRowIndex = curRowIndex + 2;
                sheet1.MergeCells(curRowIndex, curRowIndex, 6, 7);
                sheet1[curRowIndex, 6].Value = Common.Resource.Resource.OperatorConfirmation + ":";
                sheet1[curRowIndex, 6].CellStyle = operatorStyle;
                csvOp.Save();
                SendTip(fix.FixtureID, Common.Log.Leaver.Normal, Common.Resource.Resource.WriteDefectiveListPath + ":" + filePath);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(Common.Resource.Resource.WriteDefectiveListException + ":" + ex.ToString());
                SendTip(fix.FixtureID, Leaver.System, Common.Resource.Resource.WriteDefectiveListException + ":" + ex.Message);
            }
        }

        /// <summary>
        /// Applies the shared bordered look: thin borders on all four sides, vertical centering and
        /// a solid fill. Horizontal alignment is left to the caller, and errors are only logged.
        /// </summary>
        private void InitCellStyle(NPOI.SS.UserModel.ICellStyle style)
        {
            try
            {
                style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                style.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                style.FillForegroundColor = 9; //白色
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("ML InitCellStyle Exception:" + ex.ToString());
            }
        }


        /// <summary>
        /// Runs the DCIR flow for each configured channel of the fixture: find the channel, fetch
        /// DCIR parameters and temperatures, read the start time, end time and remark from MySQL,
        /// map barcodes, group readings, judge and export. It returns false on a null config list,
        /// a missing channel or empty parameters. Channels handled before that point have already
        /// been exported. Exceptions are logged and give false.
        /// </summary>
        private bool XNZD_DCIRAnalyticThrowSqlserver(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listFixtureConfig == null)
                {
                    return false;
                }

                // The barcode and result lists are cleared once for the whole fixture, not per
                // config, so entries accumulate over the loop.
                fix.ListBarcode.Clear();
                fix.ListTestResult.Clear();
                foreach (var fixtureConfig in listFixtureConfig)
                {
                    Channel chl = LookForChl(fix.FixtureID, fixtureConfig, false);
                    if (chl == null)
                    {
                        return false;
                    }

                    List<double> listTemp = new List<double>();
                    Dictionary<int, DcrParam> dicParam = GetXNZD_DCIR(fix, fixtureConfig, ref listTemp);
                    if (dicParam == null || dicParam.Count == 0)
                    {
                        return false;
                    }

                    string startTime = Common.MySql.GetStartTime(chl, 0);
                    string strEndTime = Common.MySql.GetEndTime(chl, 0);
                    string outRemark = Common.MySql.GetOutRemark(chl);
                    Dictionary<int, Dictionary<Common.PlcStatus.type, double>> DicFixPlcValue = new Dictionary<int, Dictionary<PlcStatus.type, double>>();
                    // Barcodes are parsed from the channel's remark before the readings are
                    // grouped; ExportDCirResult later matches them to channels by ChlID.
                    AnalyBarcode(fix, outRemark);
                    GetPlcVaue(fix, dicParam, listTemp, ref DicFixPlcValue);

                    GetXNZG_DCIRResult(fix, DicFixPlcValue, chl, strEndTime);
                    ExportDCirResult(fix, startTime);

                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("XNZD_DCIRAnalyticThrowSqlserver()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Appends one CSV row for each channel in fix.DicPlcValue to
        /// test_result_&lt;yyyy_MM_dd&gt;.csv under BackUpPath, with the date taken from
        /// GetStartTime. If no date is found, the method returns without writing. The header row is
        /// written only when the file does not exist yet, so each new day's file starts with one.
        /// </summary>
        private void ExportDCirResult(FixtureStatus fix, string strStartTime)
        {
            try
            {
                DateTime dt;
                if (!GetStartTime(fix, out dt))
                {
                    return;
                }

                string dtStr = string.Format("{0}", dt.ToString("yyyy_MM_dd"));
                string datapath = string.Format(@"{0}\test_result_{1}.csv", _config.BackUpPath, dtStr);
                bool bTitle = false;
                if (!File.Exists(datapath))
                {
                    bTitle = true;
                }
                CsvStreamWriter CsvOperation = new CsvStreamWriter();
                int i = 1;
                if (bTitle)
                {
                    var listTitle = GetCsvTitle112IntegratedData(fix);
                    for (int j = 0; j < listTitle.Count; ++j)
                    {
                        CsvOperation[1, j + 1] = listTitle[j];
                    }
                    i = 2;
                }
                foreach (var item in fix.DicPlcValue)
                {
                    // Each channel key must have a barcode and a test result, and the first match
                    // of each is used. A missing one throws into the catch, and then nothing is
                    // written.
                    BarcodeDefine barcode = fix.ListBarcode.Where(table => table.ChlID == item.Key).ToList()[0];
                    int IsNgOk = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK];
                    int ret = fix.ListTestResult.Where(p => p.ChlNo == item.Key).ToList()[0].TestResult;
                    int j = 1;
                    CsvOperation[i, j++] = ((int)item.Key).ToString();
                    CsvOperation[i, j++] = barcode.Barcode;
                    // A channel is OK only when its result equals the code configured for OK; any
                    // other value prints NG.
                    CsvOperation[i, j++] = (ret == IsNgOk) ? "OK" : "NG";
                    CsvOperation[i, j++] = strStartTime;
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.Temp].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR1].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR2].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR3].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR4].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR5].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR6].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR7].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR8].Item1.ToString("f3");
                    // Columns for readings 9 to 12 are written only when the fixture's aux count
                    // is 12. An 8-aux row therefore has 24 columns and a 12-aux row has 32, and
                    // the header from GetCsvTitle112IntegratedData must follow this order.
                    if (_config.DicEffectAux[fix.FixtureID].Item2 == 12)
                    {
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR9].Item1.ToString("f3");
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR10].Item1.ToString("f3");
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR11].Item1.ToString("f3");
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIR12].Item1.ToString("f3");
                    }
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIRMax].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.DCIRMin].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT1].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT2].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT3].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT4].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT5].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT6].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT7].Item1.ToString("f3");
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT8].Item1.ToString("f3");
                    if (_config.DicEffectAux[fix.FixtureID].Item2 == 12)
                    {
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT9].Item1.ToString("f3");
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT10].Item1.ToString("f3");
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT11].Item1.ToString("f3");
                        CsvOperation[i, j++] = item.Value[PlcStatus.type.VOLT12].Item1.ToString("f3");
                    }
                    CsvOperation[i, j++] = item.Value[PlcStatus.type.VoltAvg].Item1.ToString("f3");
                    i++;
                }
                // All rows are built in memory first and written in a single call.
                // Encoding.Default is the system's ANSI code page.
                using (StreamWriter csvSw = new StreamWriter(datapath, true, Encoding.Default))  //导出数据有做判断,如果原有文件存在,则继续写入
                {
                    CsvOperation.Save(csvSw);
                    csvSw.Close();
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.System, ex.ToString());
                Common.LogFile.LogErr("ExportDCirResult()" + ex.ToString());
            }
        }

        /// <summary>
        /// Splits the remark on the ideographic comma '、' and gives the barcodes consecutive
        /// channel ids, starting from 1 + (FixtureID - 1) * 12. For example, FixtureID 3 and "A、B"
        /// give channels 25 and 26. Empty pieces still take a channel, and errors are only logged.
        /// </summary>
        private void AnalyBarcode(FixtureStatus fix, string strBarcode)
        {
            try
            {
                var listBarcode = strBarcode.Split('、');
                int ChlID = 1 + (fix.FixtureID - 1) * 12;
                foreach (var item in listBarcode)
                {
                    BarcodeDefine defi = new BarcodeDefine();
                    defi.ChlID = ChlID;
                    defi.Barcode = item;
                    fix.ListBarcode.Add(defi);
                    ChlID++;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AnalyBarcode()" + ex.ToString());
            }
        }

        /// <summary>
        /// Groups the flat DCIR parameters into channels of n readings each, where n is the
        /// fixture's aux count from DicEffectAux. dicParam must be keyed 1..Count, and reading i
        /// fills slot i % n. Each full group gets a temperature and statistics and is stored under
        /// the next channel id, starting from 1 + (FixtureID - 1) * 12. A trailing partial group is
        /// dropped. For example, n 8 and 16 readings give two channels.
        /// </summary>
        private void GetPlcVaue(FixtureStatus fix, Dictionary<int, DcrParam> dicParam, List<double> listTemp, ref Dictionary<int, Dictionary<Common.PlcStatus.type, double>> DicFixPlcValue)
        {
            try
            {
                Dictionary<Common.PlcStatus.type, double> DicPlcValue = new Dictionary<PlcStatus.type, double>();
                int ChlID = 1 + (fix.FixtureID - 1) * 12;
                int tmpCout = 0;
                for (int i = 0; i < dicParam.Count(); ++i)
                {
                    var item = dicParam[i + 1];
                    Common.PlcStatus.type voltType = PlcStatus.type.VOLT1 + i % _config.DicEffectAux[fix.FixtureID].Item2;
                    Common.PlcStatus.type dcirType = PlcStatus.type.DCIR1 + i % _config.DicEffectAux[fix.FixtureID].Item2;
                    // Voltage is floored before scaling; for example, V4 3651.7 is stored as
                    // 3.651.
                    DicPlcValue[voltType] = Math.Floor(item.V4) / 1000;
                    DicPlcValue[dcirType] = Math.Round(item.TempDCIR, 3);
                    if ((i + 1) % _config.DicEffectAux[fix.FixtureID].Item2 == 0)
                    {
                        Common.PlcStatus.type voltEndType = PlcStatus.type.VOLT1 + _config.DicEffectAux[fix.FixtureID].Item2 - 1;
                        Common.PlcStatus.type dcirEndType = PlcStatus.type.DCIR1 + _config.DicEffectAux[fix.FixtureID].Item2 - 1;
                        // Despite the name, this is the average of the group's voltages. It is
                        // stored under VoltAvg.
                        double DCIRAvg = DicPlcValue.Where(p => p.Key >= PlcStatus.type.VOLT1 && p.Key <= voltEndType).Select(p => p.Value).ToList().Average();
                        double DCIRMax = DicPlcValue.Where(p => p.Key >= PlcStatus.type.DCIR1 && p.Key <= dcirEndType).Select(p => p.Value).ToList().Max();
                        double DCIRMin = DicPlcValue.Where(p => p.Key >= PlcStatus.type.DCIR1 && p.Key <= dcirEndType).Select(p => p.Value).ToList().Min();
                        double DCIRAvg1 = DicPlcValue.Where(p => p.Key >= PlcStatus.type.DCIR1 && p.Key <= dcirEndType).Select(p => p.Value).ToList().Average();
                        // The DCIRMax key is stored as the spread, max minus min, and the DCIRMin
                        // key as the larger deviation from the mean, rounded. For example, DCIR
                        // readings from 1.00 to 1.20 with mean 1.10 give 0.20 and 0.10.
                        double DCIRDif = DCIRMax - DCIRAvg1 > DCIRAvg1 - DCIRMin ? (DCIRMax - DCIRAvg1) : (DCIRAvg1 - DCIRMin);
                        DicPlcValue[PlcStatus.type.VoltAvg] = DCIRAvg;
                        DicPlcValue[PlcStatus.type.DCIRMax] = Math.Abs(DCIRMax - DCIRMin);
                        // Temperatures are taken one per channel in group order, so listTemp needs
                        // at least one entry per full group.
                        DicPlcValue[PlcStatus.type.Temp] = listTemp[tmpCout];
                        DicPlcValue[PlcStatus.type.DCIRMin] = Math.Round(DCIRDif, 3);

                        DicFixPlcValue[ChlID] = DicPlcValue;
                        ChlID++;
                        tmpCout++;

                        // A fresh dictionary per channel keeps each stored group separate. An
                        // exception leaves the groups stored so far in DicFixPlcValue and is only
                        // logged.
                        DicPlcValue = new Dictionary<PlcStatus.type, double>();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SetPLcStatus()" + ex.ToString());
            }
        }

    }
}
