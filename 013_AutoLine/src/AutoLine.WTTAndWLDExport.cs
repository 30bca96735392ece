/*
 * Exports a fixture's per-channel step results to a CSV backup and a MySQL table, for either
 * formation (FormOrCap 1) or capacity grading (FormOrCap 2). ExportWTTFromData gets the header
 * from ExportTitle, turns each started channel's data file into a stepData row through
 * GetWTTStepData, and writes CSV rows. WriteDataToDateBase then creates the table if needed and
 * either updates or inserts all rows, depending on whether the formation name already has rows.
 * The CSV header, the CSV cells and the SQL columns are all driven by _config.DicFromStep or
 * _config.DicCapStep, walked in the same order, and that shared order keeps them aligned. The rest
 * of the class adds a DCIR point lookup, the gate sequence of the formation and grading export,
 * parallel-channel filtering, barcode splitting for parallel channels and SQL text escaping.
 */
using BTSDALib;
using Common;
using Network;
using System;
using System.Collections.Generic;
using Common.Ndc;
using Common.Nda.Curve;
using NdaUnitIndex = Common.Unit.UnitIndex;
using Common.Resource;
using static Common.SysSet;
using static Common.SystemSet;
using Common.BTSJudgOKNG;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 导出手机工艺所需工步数据到本地mysql
        /// </summary>
        public void ExportWTTFromData(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            // Any exception in the export is logged here and not rethrown, including a failed CSV
            // save or an error rethrown from WriteDataToDateBase, and in that case the success tip
            // is not sent.
            try
            {
                // One timestamp names the backup: the file is BackUpPath plus a backslash and the
                // moment in yyyyMMdd_HHmmss form, with a .csv extension.
                DateTime dateTimeBackUp = DateTime.Now;
                string startTime;
                string endTime;
                // Start time, end time and step info are read only from the first channel that
                // passes the start filter, and are then reused for every row.
                bool bFrist = true;
                Step stepinfo = null;
                //备份csv路径
                string strCsvPath = _config.BackUpPath + string.Format("\\{0}.csv", dateTimeBackUp.ToString("yyyyMMdd_HHmmss"));
                startTime = string.Empty;
                endTime = string.Empty;
                //创建Csv
                CsvStreamWriter csv = new CsvStreamWriter(strCsvPath);
                //创建导到数据库stepdata
                List<stepData> liststepdata = new List<stepData>();
                //表头
                List<string> title = ExportTitle(fix);
                // The header goes in row 1 and data rows start at row 2, with columns counted from
                // 1 for the CSV indexer.
                for (int i = 0; i < title.Count; i++)
                {
                    csv[1, i + 1] = title[i];
                }
                int rowcsv = 2;
                foreach (FixtureConfig item in listFixtureConfig)
                {
                    // A channel rejected by EliminationNoStartChl consumes no CSV row and no
                    // database row.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    if (bFrist)
                    {
                        Channel chl = LookForChl(fix.FixtureID, item);
                        uint nTestID = GetTestID(fix, item);
                        stepinfo = GetStepInfo(LookForChl(fix.FixtureID, item));
                        startTime = Common.MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        endTime = Common.MySql.GetEndTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        bFrist = false;
                    }
                    // GetWTTStepData returns null when the channel is missing, the test ID is 0,
                    // or the data file cannot be opened or is empty, and such channels are skipped
                    // without advancing rowcsv.
                    var data = GetWTTStepData(fix, item, stepinfo);
                    if (data == null)
                    {
                        continue;
                    }
                    // Every row carries the first qualifying channel's start and end times, not
                    // its own.
                    data.StartTime = startTime;
                    data.EndTime = endTime;
                    // The DcrParam supplies the device, unit and channel IDs that form
                    // Dev_uint_Chl. That key is later part of the WHERE clause of each UPDATE.
                    DcrParam param = ExportSinglePriralor8Ch(fix, item);
                    // Formation layout: columns 1 to 6 are fixed (channel key, barcode, start and
                    // end time, start and end voltage), and the step columns begin at column 7.
                    if (fix.FormOrCap == 1)
                    {
                        data.Dev_uint_Chl = string.Format("{0}_{1}_{2}", param.DevID, param.UnitID, param.ChlID);
                        //csv 写值
                        csv[rowcsv, 1] = string.Format("{0}_{1}_{2}", param.DevID, param.UnitID, param.ChlID);
                        csv[rowcsv, 2] = data.BarCode;
                        csv[rowcsv, 3] = Convert.ToDateTime(startTime).ToString("yyyy.MM.dd HH:mm:ss");
                        csv[rowcsv, 4] = Convert.ToDateTime(endTime).ToString("yyyy.MM.dd HH:mm:ss");
                        csv[rowcsv, 5] = data.StartVolt;
                        csv[rowcsv, 6] = data.EndVolt;
                        int formStepIndex = 7;
                        // For each configured step key, only the flagged fields are written, in
                        // the order set current, capacity, voltage, which matches the order
                        // ExportTitle uses. For example, key 2 with flags (true,false,true) fills
                        // two cells with Item1 and Item3.
                        foreach (var formatOStepitem in _config.DicFromStep)
                        {
                            if (data.dicFrom.ContainsKey(formatOStepitem.Key))
                            {
                                if (formatOStepitem.Value.Item1)
                                {
                                    csv[rowcsv, formStepIndex] = data.dicFrom[formatOStepitem.Key].Item1;
                                    formStepIndex++;
                                }
                                if (formatOStepitem.Value.Item2)
                                {
                                    csv[rowcsv, formStepIndex] = data.dicFrom[formatOStepitem.Key].Item2;
                                    formStepIndex++;
                                }
                                if (formatOStepitem.Value.Item3)
                                {
                                    csv[rowcsv, formStepIndex] = data.dicFrom[formatOStepitem.Key].Item3;
                                    formStepIndex++;
                                }
                            }
                            else
                            {
                                // When this channel has no data for the step, the cursor still
                                // skips as many cells as the header reserved, so later steps stay
                                // under their headings. For example, flags (true,false,true)
                                // advance the cursor by 2 and leave two blank cells.
                                formStepIndex += (formatOStepitem.Value.Item1 ? 1 : 0) + (formatOStepitem.Value.Item2 ? 1 : 0) + (formatOStepitem.Value.Item3 ? 1 : 0);
                            }
                        }
                    }
                    else
                    {
                        // Capacity layout: columns 1 to 5 are fixed, and the step columns begin at
                        // column 6 with up to four fields each.
                        data.Dev_uint_Chl = string.Format("{0}_{1}_{2}", param.DevID, param.UnitID, param.ChlID);
                        csv[rowcsv, 1] = string.Format("{0}_{1}_{2}", param.DevID, param.UnitID, param.ChlID);
                        // Here the CSV barcode comes from the DcrParam. data.BarCode, read from
                        // MySQL, is still the value used in the database WHERE clause and in
                        // inserted rows.
                        csv[rowcsv, 2] = param.Barcode;
                        csv[rowcsv, 3] = Convert.ToDateTime(startTime).ToString("yyyy.MM.dd HH:mm:ss");
                        csv[rowcsv, 4] = Convert.ToDateTime(endTime).ToString("yyyy.MM.dd HH:mm:ss");

                        // DCIR is formatted with two decimals and also stored on the row so it can
                        // reach the DCIR database column.
                        csv[rowcsv, 5] = param.DCIR.ToString("f2");
                        data.DCir = param.DCIR.ToString("f2");
                        int outputSetpindex = 6;
                        // Fields are written in the order voltage, capacity, median voltage,
                        // current ratio, which is the same order as the capacity header.
                        foreach (var outptiOStepitem in _config.DicCapStep)
                        {
                            if (data.dicCap.ContainsKey(outptiOStepitem.Key))
                            {
                                if (outptiOStepitem.Value.Item1)
                                {
                                    csv[rowcsv, outputSetpindex] = data.dicCap[outptiOStepitem.Key].Item1;
                                    outputSetpindex++;
                                }
                                if (outptiOStepitem.Value.Item2)
                                {
                                    csv[rowcsv, outputSetpindex] = data.dicCap[outptiOStepitem.Key].Item2;
                                    outputSetpindex++;
                                }
                                if (outptiOStepitem.Value.Item3)
                                {
                                    csv[rowcsv, outputSetpindex] = data.dicCap[outptiOStepitem.Key].Item3;
                                    outputSetpindex++;
                                }
                                if (outptiOStepitem.Value.Item4)
                                {
                                    csv[rowcsv, outputSetpindex] = data.dicCap[outptiOStepitem.Key].Item4;
                                    outputSetpindex++;
                                }
                            }
                            else
                            {
                                // This is the same column skip as in the formation branch,
                                // counting up to four flags; for example, flags
                                // (true,true,false,true) advance the cursor by 3.
                                outputSetpindex += (outptiOStepitem.Value.Item1 ? 1 : 0) + (outptiOStepitem.Value.Item2 ? 1 : 0) + (outptiOStepitem.Value.Item3 ? 1 : 0) + (outptiOStepitem.Value.Item4 ? 1 : 0);
                            }
                        }
                    }
                    // The row index advances only after a channel actually produced a row.
                    rowcsv++;
                    //list
                    liststepdata.Add(data);
                }
                //导出数据到舟
                csv.Save();
                //写数据到本地数据库
                WriteDataToDateBase(fix, liststepdata, stepinfo);
                // This tip is reached only when both the CSV save and the database write returned
                // normally.
                SendTip(fix.FixtureID, Log.Leaver.OutSys, Common.Resource.Resource.exportSummaryFinish);//导出数据成功
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportWTTFromData()" + ex.ToString());
            }
        }
        /// <summary>
        /// 获取单个通道化成容量到stepdata类
        /// </summary>
        public stepData GetWTTStepData(FixtureStatus fix, FixtureConfig item, Step stepInfo)
        {
            // Builds one channel's stepData from its data file, holding both the formation and the
            // capacity tuples for every step. On each failure it sends a tip or writes a log line
            // and returns null.
            stepData data = new stepData();
            Channel chl = LookForChl(fix.FixtureID, item);
            if (chl == null)
            {
                SendTip(fix.FixtureID, Log.Leaver.SysError, string.Format(Resource1.AutoLineN21Send13, item.Remark)); return null;
            }

            // A test ID of 0 is treated as "no test recorded" and ends the lookup.
            uint nTestID = GetTestID(fix, item);
            if (nTestID == 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.SysError, string.Format(Resource1.Export1Send7, item.Remark)); return null;
            }

            // The using block disposes the data file on every return path, including the early
            // null returns.
            using (NdcFile ndc = new NdcFile())
            {
                // The main data path is set only when the fixture recorded one for this config
                // index; otherwise FilePathMain keeps whatever NdcFile had before AddMoveNdcFile
                // runs with the channel.
                if (fix.DicMainNdcPath.ContainsKey(item.Index))
                {
                    ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                }
                BTSDALib.BTSData.AddMoveNdcFile(chl, ndc);
                if (!ndc.OpenFile(true))
                {
                    SendTip(fix.FixtureID, Log.Leaver.SysError, string.Format(Resource1.Priralor8CH1Send3, item.Remark));
                    return null;
                }

                // An opened file with no records is only logged, without a tip to the fixture, and
                // yields null.
                if (ndc.DataCount(0, 0) <= 0)
                {
                    LogFile.LogErr(string.Format(Resource1.Export1Send21, item.Remark));
                    return null;
                }

                // Statistics are grouped by step ID and include constant-current, discharge and
                // rest steps, with auxiliary channels left out.
                NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new NdcFile.CycleStatisticsCnd();
                cycleStatisticsCnd.AutolineAccStepCap = true;
                cycleStatisticsCnd.CycleMode.CycleMode = CycleMode.StepID;
                cycleStatisticsCnd.CCStep = true;
                cycleStatisticsCnd.DCStep = true;
                cycleStatisticsCnd.RestStep = true;
                cycleStatisticsCnd.Aux = false;
                List<CycleParam> listCycleParam = ndc.CycleStatisticsEx(cycleStatisticsCnd);
                // The barcode comes from the MySQL store on _client.SvrIP, keyed by device type,
                // device, unit, channel and test ID.
                data.BarCode = Common.MySql.GetBarcode(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                foreach (var itemC in listCycleParam)
                {
                    // EndVolt is overwritten on every step, so the last step of the last cycle
                    // wins. StartVolt is taken only from the step whose StepIndex is 1.
                    foreach (StepParam itemS in itemC.ListStep)
                    {
                        data.EndVolt = SystemUnit.ToDisplayValue(itemS.EndVolt, NdaUnitIndex.Volt).ToString("f4");
                        if (itemS.StepIndex == 1)
                        {
                            data.StartVolt = SystemUnit.ToDisplayValue(itemS.StartVolt, NdaUnitIndex.Volt).ToString("f4");
                        }
                        string setCurr = SystemUnit.ToDisplayValue(itemS.EndCurr, NdaUnitIndex.Curr).ToString("f4");
                        string cap = SystemUnit.ToDisplayValue(itemS.Cap, NdaUnitIndex.Cap).ToString("f4");
                        string volt = SystemUnit.ToDisplayValue(itemS.EndVolt, NdaUnitIndex.Volt).ToString("f4");
                        // The median voltage of a step needs the open file, so it is computed
                        // inside the using block.
                        string midVolt = SystemUnit.ToDisplayValue(itemS.GetMidVolt(ndc), NdaUnitIndex.Volt).ToString("f4");
                        string currRatio = "0";
                        // The current ratio compares the constant-current part of the step's
                        // capacity with the whole capacity. For DC or LCC steps, a CC capacity of
                        // 1.8 Ah over a total of 2.0 Ah gives "0.9000", and a total of 0 leaves
                        // "0". CC and LCV steps give "1", and every other step type gives "0".
                        if (itemS.StepTypee == StepType.type.DC || itemS.StepTypee == StepType.type.LCC)
                        {
                            double charge = SystemUnit.ToDisplayValue(itemS.GetCCCap(stepInfo, ndc, chl.VoltRange), NdaUnitIndex.AH);
                            double discharge = SystemUnit.ToDisplayValue(itemS.Cap, NdaUnitIndex.AH);
                            if (discharge != 0)
                            {
                                currRatio = (charge / discharge).ToString("f4");
                            }
                        }
                        else if (itemS.StepTypee == StepType.type.CC || itemS.StepTypee == StepType.type.LCV)
                        {
                            currRatio = "1";
                        }
                        else
                        {
                            currRatio = "0";
                        }
                        //化成
                        data.dicFrom.Add(itemS.StepIndex, new Tuple<string, string, string>(setCurr, cap, volt));
                        //分容
                        data.dicCap.Add(itemS.StepIndex, new Tuple<string, string, string, string>(volt, cap, midVolt, currRatio));
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// 获取导出数据表头
        /// </summary>
        public List<string> ExportTitle(FixtureStatus fix)
        {
            // Builds the header row. Its column order must match the cells ExportWTTFromData
            // writes. For formation, six fixed headings come first, then per step key the set
            // current, formation capacity and voltage headings whose flags are true. For example,
            // {1:(true,true,false)} gives 8 columns.
            List<string> liststr = new List<string>();
            if (fix.FormOrCap == 1)
            {
                liststr.Add("设备号-单元号-通道号");
                liststr.Add("电芯条码");
                liststr.Add("化成开始时间");
                liststr.Add("化成结束时间");
                liststr.Add("化成开始电压(V)");
                liststr.Add("化成结束电压(V)");
                foreach (var item in _config.DicFromStep)
                {
                    if (item.Value.Item1)
                    {
                        liststr.Add(String.Format("设置电流{0}(A)", item.Key));
                    }
                    if (item.Value.Item2)
                    {
                        liststr.Add(String.Format("化成容量{0}(Ah)", item.Key));
                    }
                    if (item.Value.Item3)
                    {
                        liststr.Add(String.Format("电压{0}(V)", item.Key));
                    }
                }
            }
            else
            {
                // For capacity grading, five fixed headings (including DCR) come first, then per
                // step key the voltage, capacity, median voltage and constant-current ratio
                // headings whose flags are true.
                liststr.Add("设备号-单元号-通道号");
                liststr.Add("电芯条码");
                liststr.Add("分容开始时间");
                liststr.Add("分容结束时间");
                liststr.Add("DCR(mΩ)");
                foreach (var item in _config.DicCapStep)
                {
                    if (item.Value.Item1)
                    {
                        liststr.Add(String.Format("电压{0}(V)", item.Key));
                    }
                    if (item.Value.Item2)
                    {
                        liststr.Add(String.Format("容量{0}(Ah)", item.Key));
                    }
                    if (item.Value.Item3)
                    {
                        liststr.Add(String.Format("中值电压{0}(V)", item.Key));
                    }
                    if (item.Value.Item4)
                    {
                        liststr.Add(String.Format("恒流比{0}", item.Key));
                    }
                }
            }
            return liststr;
        }

        /// <summary>
        /// 计算DCR的值
        /// </summary>
        public bool GetDRIR2(FixtureStatus fix, ref DcrParam param, NdcFile ndc, Channel chl)
        {
            // Finds the V3, V4, I3 and optionally I4 points in an opened data file, records their
            // values and times on param, and in CDZ mode judges DCIR against configured bounds. It
            // returns false on a missing point or on an exception.
            try
            {
                // The bounds default to 0, so in CDZ mode without a MgcDcirDataVerify entry only a
                // DCIR of exactly 0 is judged Normal.
                double bindingMachineMin = 0.0;
                double bindingMachineMax = 0.0;

                if (StartModee == StartMode.CDZ && _config.BTSjudg.ContainsKey(BTSJudgOKNG.type.MgcDcirDataVerify))
                {
                    // Element 0 of the entry is the lower bound and element 1 the upper bound.
                    // Text that double.Parse rejects throws, and the catch returns false.
                    bindingMachineMin = double.Parse(_config.BTSjudg[BTSJudgOKNG.type.MgcDcirDataVerify][0]);
                    bindingMachineMax = double.Parse(_config.BTSjudg[BTSJudgOKNG.type.MgcDcirDataVerify][1]);
                }
                DcrCndParam cndV3 = _config.DcrV3;
                // Each SeekDCIR positions the file at the record matching a condition, and the
                // following Volt or Curr call reads that record. A failed seek marks Result as
                // Check and stops the lookup.
                if (!ndc.SeekDCIR(cndV3, 0))
                {
                    SendTip(fix.FixtureID, Log.Leaver.SysError, string.Format(Resource1.Priralor8CH1Send4, chl.ChlID));
                    param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Check];
                    return false;
                }
                param.V3 = ndc.Volt(NdaUnitIndex.V);

                DcrCndParam cndV4 = _config.DcrV4;
                if (!ndc.SeekDCIR(cndV4, 0))
                {
                    SendTip(fix.FixtureID, Log.Leaver.SysError, string.Format(Resource1.Priralor8CH1Send4, chl.ChlID));
                    param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Check];
                    return false;
                }
                param.V4 = ndc.Volt(NdaUnitIndex.V);

                DcrCndParam cndI3 = _config.DcrI3;
                if (!ndc.SeekDCIR(cndI3, 0))
                {
                    SendTip(fix.FixtureID, Log.Leaver.SysError, string.Format(Resource1.Priralor8CH1Send6, chl.ChlID));
                    param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Check];
                    return false;
                }
                param.I3 = ndc.Curr(NdaUnitIndex.A);

                // When V3 and V4 come from the same step, there is no separate I4 point and I4 is
                // set to 0.
                if (_config.DcrV3.StepID == _config.DcrV4.StepID)
                {
                    param.I4 = 0.0;
                }
                else
                {
                    DcrCndParam cndI4 = _config.DcrI4;
                    if (!ndc.SeekDCIR(cndI4, 0))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.SysError, string.Format(Resource1.Priralor8CH1Send7, chl.ChlID));
                        param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Check];
                        return false;
                    }
                    param.I4 = ndc.Curr(NdaUnitIndex.A);
                }
                // The StepID of 1 is replaced before use. The step-time lookups are optional: a
                // failed seek leaves V3Time or V4Time unchanged and does not fail the method.
                DcrCndParam cndTime = new DcrCndParam();
                cndTime.StepID = 1;
                cndTime.T = DcrCndParam.type.StepTime;

                cndTime.StepID = _config.DcrV3.StepID;
                if (ndc.SeekDCIR(cndTime, 0))
                {
                    param.V3Time = ndc.TestTime(NdaUnitIndex.S);
                }

                cndTime.StepID = _config.DcrV4.StepID;
                if (ndc.SeekDCIR(cndTime, 0))
                {
                    param.V4Time = ndc.TestTime(NdaUnitIndex.S);
                }
                // param.DCIR, as DcrParam yields it, is checked against inclusive bounds. For
                // example, with bounds 5 to 15, a DCIR of 12.3 is Normal and 16 is Datanotnormal.
                // Result2 is set only in CDZ mode.
                if (StartModee == StartMode.CDZ)
                {
                    if (param.DCIR >= bindingMachineMin && param.DCIR <= bindingMachineMax)
                    {
                        param.Result2 = _config.DicJudgResults[BTSJudgOKNGResult.type.Normal];
                    }
                    else
                    {
                        param.Result2 = _config.DicJudgResults[BTSJudgOKNGResult.type.Datanotnormal];
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // On an exception the method returns false without setting Result.
                LogFile.LogErr("GetDRIR2()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 存数据到数据库
        /// </summary>
        void WriteDataToDateBase(FixtureStatus fix, List<stepData> listChl, Step stepinfo)
        {
            try
            {
                // The table is created first so that the existence query below never runs against
                // a missing table.
                CreateWTTTable(fix);
                string tableName = _config.FromData;
                // FormOrCap 2 selects the capacity table; any other value uses the formation table
                // name.
                if (fix.FormOrCap == 2)
                {
                    tableName = _config.CapData;
                }
                //查是否有这个名字的数据
                string sqlSel = string.Format("select *from {0} where test_name = '{1}';", tableName, EscapeSqlText_WTTAndWLDExport(fix.FormationName));
                System.Data.DataView dataBack = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, sqlSel, false);
                // If any row already carries this formation name, every channel goes through a
                // per-row UPDATE; otherwise all channels are added in one multi-row INSERT.
                if (dataBack.Count > 0)
                {
                    UpData(fix, listChl, stepinfo);
                }
                else
                {
                    InsertInto(fix, listChl, stepinfo);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteDataToDateBase()" + ex.ToString());
                // The exception is rethrown so that ExportWTTFromData logs it and skips its
                // success tip.
                throw;
            }
        }

        /// <summary>
        /// 更新数据库数据
        /// </summary>
        void UpData(FixtureStatus fix, List<stepData> listChl, Step stepinfo)
        {
            try
            {
                // Issues one UPDATE per channel. SN, the start and end times and the barcode are
                // quoted, while measured values go in unquoted.
                string sql = string.Empty;
                if (fix.FormOrCap == 1)
                {
                    foreach (var item in listChl)
                    {
                        sql = string.Format("update `{0}` set ", _config.FromData);
                        sql = sql + " SN = '" + EscapeSqlText_WTTAndWLDExport(stepinfo.SN) + "', test_Starttime = '" + item.StartTime + "', test_Endtime = '" + item.EndTime
                        + "', StartVolt = " + item.StartVolt + ", EndVolt = " + item.EndVolt + ",";
                        // For every configured step key, all three assignments are emitted: the
                        // value when its flag is set and the step is present, otherwise null. This
                        // means columns of unflagged steps are cleared. For example,
                        // {2:(true,false,true)} gives SetCurr2 = value, Cap2 = null, Volt2 =
                        // value.
                        foreach (var formatOStepitem in _config.DicFromStep)
                        {
                            if (formatOStepitem.Value.Item1)
                            {
                                if (item.dicFrom.ContainsKey(formatOStepitem.Key))
                                {
                                    sql += string.Format("SetCurr{0} = {1}, ", formatOStepitem.Key, item.dicFrom[formatOStepitem.Key].Item1);
                                }
                                else
                                {
                                    sql += string.Format(" SetCurr{0} = null,", formatOStepitem.Key);
                                }
                            }
                            else
                            {
                                sql += string.Format(" SetCurr{0} = null,", formatOStepitem.Key);
                            }
                            if (formatOStepitem.Value.Item2)
                            {
                                if (item.dicFrom.ContainsKey(formatOStepitem.Key))
                                {
                                    sql += string.Format(" Cap{0} = {1},", formatOStepitem.Key, item.dicFrom[formatOStepitem.Key].Item2);
                                }
                                else
                                {
                                    sql += string.Format(" Cap{0} = null,", formatOStepitem.Key);
                                }
                            }
                            else
                            {
                                sql += string.Format(" Cap{0} = null,", formatOStepitem.Key);
                            }
                            if (formatOStepitem.Value.Item3)
                            {
                                if (item.dicFrom.ContainsKey(formatOStepitem.Key))
                                {
                                    sql += string.Format(" Volt{0} = {1},", formatOStepitem.Key, item.dicFrom[formatOStepitem.Key].Item3);
                                }
                                else
                                {
                                    sql += string.Format(" Volt{0} = null,", formatOStepitem.Key);
                                }
                            }
                            else
                            {
                                sql += string.Format(" Volt{0} = null,", formatOStepitem.Key);
                            }
                        }
                        // The last fragment appended is always a Volt assignment ending in a
                        // comma, so removing one character strips exactly that comma before the
                        // WHERE clause.
                        sql = sql.Remove(sql.Length - 1, 1);
                        // A row is matched by formation name, the barcode read from MySQL and the
                        // device_unit_channel key together.
                        sql += string.Format(" where test_name = '{0}' and BarCode = '{1}' and Dev_Unit_Chl = '{2}'", EscapeSqlText_WTTAndWLDExport(fix.FormationName), EscapeSqlText_WTTAndWLDExport(item.BarCode), item.Dev_uint_Chl);
                        MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, sql);
                    }
                }
                else if (fix.FormOrCap == 2)
                {
                    foreach (var item in listChl)
                    {
                        sql = string.Format("update `{0}` set ", _config.CapData);
                        // In capacity mode the DCIR text, formatted with two decimals, goes in
                        // unquoted.
                        sql = sql + " SN = '" + EscapeSqlText_WTTAndWLDExport(stepinfo.SN) + "', test_Starttime = '" + item.StartTime + "', test_Endtime = '" + item.EndTime + "', DCIR = " + item.DCir + ",";
                        foreach (var outptiOStepitem in _config.DicCapStep)
                        {
                            if (outptiOStepitem.Value.Item1)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql += string.Format(" Volt{0} = {1},", outptiOStepitem.Key, item.dicCap[outptiOStepitem.Key].Item1);
                                }
                                else
                                {
                                    sql += string.Format(" Volt{0} = null,", outptiOStepitem.Key);
                                }
                            }
                            else
                            {
                                sql += string.Format(" Volt{0} = null,", outptiOStepitem.Key);
                            }
                            if (outptiOStepitem.Value.Item2)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql += string.Format(" Cap{0} = {1},", outptiOStepitem.Key, item.dicCap[outptiOStepitem.Key].Item2);
                                }
                                else
                                {
                                    sql += string.Format(" Cap{0} = null,", outptiOStepitem.Key);
                                }
                            }
                            else
                            {
                                sql += string.Format(" Cap{0} = null,", outptiOStepitem.Key);
                            }
                            if (outptiOStepitem.Value.Item3)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql += string.Format(" MedianVolt{0} = {1},", outptiOStepitem.Key, item.dicCap[outptiOStepitem.Key].Item3);
                                }
                                else
                                {
                                    sql += string.Format(" MedianVolt{0} = null,", outptiOStepitem.Key);
                                }
                            }
                            else
                            {
                                sql += string.Format(" MedianVolt{0} = null,", outptiOStepitem.Key);
                            }
                            if (outptiOStepitem.Value.Item4)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql += string.Format(" CurrRatio{0} = {1},", outptiOStepitem.Key, item.dicCap[outptiOStepitem.Key].Item4);
                                }
                                else
                                {
                                    sql += string.Format(" CurrRatio{0} = null,", outptiOStepitem.Key);
                                }
                            }
                            else
                            {
                                sql += string.Format(" CurrRatio{0} = null,", outptiOStepitem.Key);
                            }
                        }
                        // Here the last fragment is always a CurrRatio assignment ending in a
                        // comma, so one character is removed.
                        sql = sql.Remove(sql.Length - 1, 1);
                        sql += string.Format(" where test_name = '{0}' and BarCode = '{1}' and Dev_Unit_Chl = '{2}'", EscapeSqlText_WTTAndWLDExport(fix.FormationName), EscapeSqlText_WTTAndWLDExport(item.BarCode), item.Dev_uint_Chl);
                        MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, sql);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpData()" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        void InsertInto(FixtureStatus fix, List<stepData> listChl, Step stepinfo)
        {
            try
            {
                // Builds a single INSERT with one parenthesised tuple per channel. Values are
                // positional, so their order must match CreateWTTTable: key, barcode, SN, start,
                // end, the fixed measurement columns, the step groups, and finally test_name.
                string sql = "INSERT INTO ";

                if (fix.FormOrCap == 1)
                {
                    sql += string.Format("`{0}` VALUES ", _config.FromData);
                    foreach (var item in listChl)
                    {
                        // Every value is wrapped in single quotes. Each value is followed by the
                        // next opening quote, so the step loop always starts inside an open quote.
                        sql = sql + "('" + item.Dev_uint_Chl + "','" + EscapeSqlText_WTTAndWLDExport(item.BarCode) + "','" + EscapeSqlText_WTTAndWLDExport(stepinfo.SN) + "','" + item.StartTime + "','" + item.EndTime + "','" + item.StartVolt + "','" + item.EndVolt + "','";
                        foreach (var formatOStepitem in _config.DicFromStep)
                        {
                            if (formatOStepitem.Value.Item1)
                            {
                                if (item.dicFrom.ContainsKey(formatOStepitem.Key))
                                {
                                    sql = sql + item.dicFrom[formatOStepitem.Key].Item1 + "','";
                                }
                                else
                                {
                                    // A missing or unflagged field is written as the quoted text
                                    // null, which is stored as those four characters and not as
                                    // SQL NULL.
                                    sql += "null','";
                                }
                            }
                            else
                            {
                                sql += "null','";
                            }
                            if (formatOStepitem.Value.Item2)
                            {
                                if (item.dicFrom.ContainsKey(formatOStepitem.Key))
                                {
                                    sql = sql + item.dicFrom[formatOStepitem.Key].Item2 + "','";

                                }
                                else
                                {
                                    sql += "null','";
                                }
                            }
                            else
                            {
                                sql += "null','";
                            }
                            if (formatOStepitem.Value.Item3)
                            {
                                if (item.dicFrom.ContainsKey(formatOStepitem.Key))
                                {
                                    sql = sql + item.dicFrom[formatOStepitem.Key].Item3 + "','";
                                }
                                else
                                {
                                    sql += "null','";
                                }
                            }
                            else
                            {
                                sql += "null','";
                            }
                        }
                        // The formation name closes the tuple. The trailing comma after each tuple
                        // is removed once, after the loop.
                        sql = sql + EscapeSqlText_WTTAndWLDExport(fix.FormationName) + "' ";
                        sql = sql + "),";
                    }
                }
                else if (fix.FormOrCap == 2)
                {
                    sql += string.Format("`{0}` VALUES ", _config.CapData);
                    foreach (var item in listChl)
                    {
                        // Capacity tuples carry the DCIR text in place of the start and end
                        // voltages.
                        sql = sql + "('" + item.Dev_uint_Chl + "','" + EscapeSqlText_WTTAndWLDExport(item.BarCode) + "','" + EscapeSqlText_WTTAndWLDExport(stepinfo.SN) + "','" + item.StartTime + "','" + item.EndTime
                       + "','" + item.DCir + "','";
                        foreach (var outptiOStepitem in _config.DicCapStep)
                        {
                            if (outptiOStepitem.Value.Item1)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql = sql + item.dicCap[outptiOStepitem.Key].Item1 + "','";
                                }
                                else
                                {
                                    sql += "null','";
                                }
                            }
                            else
                            {
                                sql += "null','";
                            }
                            if (outptiOStepitem.Value.Item2)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql = sql + item.dicCap[outptiOStepitem.Key].Item2 + "','";
                                }
                                else
                                {
                                    sql += "null','";
                                }
                            }
                            else
                            {
                                sql += "null','";
                            }
                            if (outptiOStepitem.Value.Item3)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql = sql + item.dicCap[outptiOStepitem.Key].Item3 + "','";
                                }
                                else
                                {
                                    sql += "null','";
                                }
                            }
                            else
                            {
                                sql += "null','";
                            }
                            if (outptiOStepitem.Value.Item4)
                            {
                                if (item.dicCap.ContainsKey(outptiOStepitem.Key))
                                {
                                    sql = sql + item.dicCap[outptiOStepitem.Key].Item4 + "','";
                                }
                                else
                                {
                                    sql += "null','";
                                }
                            }
                            else
                            {
                                sql += "null','";
                            }
                        }
                        sql = sql + EscapeSqlText_WTTAndWLDExport(fix.FormationName) + "' ";
                        sql = sql + "),";
                    }
                }
                // This drops the comma after the last tuple so the statement ends with a closed
                // tuple.
                sql = sql.Remove(sql.Length - 1, 1);
                MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, sql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InsertInto()" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 建表
        /// </summary>
        void CreateWTTTable(FixtureStatus fix)
        {
            // IF NOT EXISTS keeps an existing table as it is. Every measured column is
            // varchar(10), so four-decimal text such as "3.6521" fits.
            string sql = string.Empty;
            if (fix.FormOrCap == 1)
            {
                sql = string.Format("CREATE TABLE IF NOT EXISTS {0} ( ", _config.FromData);
                sql = sql + ("`Dev_Unit_Chl` varchar(10)  ,`BarCode` varchar(50)  ,`SN` varchar(1000)  ,`test_Starttime` datetime DEFAULT NULL,`test_Endtime` datetime DEFAULT NULL,"
                    + "`StartVolt`    varchar(10)," +
                    "`EndVolt`    varchar(10),");
                // The formation table has 15 groups named SetCurr1/Cap1/Volt1 through
                // SetCurr15/Cap15/Volt15. The UPDATE builds column names from the step keys, so
                // only keys 1 to 15 name existing columns.
                for (int i = 0; i < 15; i++)
                {
                    sql += string.Format("`SetCurr{0}`    varchar(10),", i + 1);
                    sql += string.Format("`Cap{0}`    varchar(10),", i + 1);
                    sql += string.Format("`Volt{0}`   varchar(10 ),", i + 1);
                }
                sql += "`test_name` varchar(40) DEFAULT NULL ) ENGINE = InnoDB;";
            }
            else if(fix.FormOrCap == 2)
            {
                sql = string.Format("CREATE TABLE IF NOT EXISTS {0} ( ", _config.CapData);
                sql = sql + ("`Dev_Unit_Chl` varchar(10) ,`BarCode` varchar(50) ,`SN` varchar(1000)  ,`test_Starttime` datetime DEFAULT NULL,`test_Endtime` datetime DEFAULT NULL," +
                    "`DCIR`   varchar(10)," );
                // The capacity table has 30 groups of Volt, Cap, MedianVolt and CurrRatio, so only
                // capacity step keys 1 to 30 map to existing columns.
                for (int i = 0; i < 30; i++)
                {
                    sql += string.Format("`Volt{0}`   varchar(10 ),", i + 1);
                    sql += string.Format("`Cap{0}`   varchar(10) ,", i + 1);
                    sql += string.Format("`MedianVolt{0}`   varchar(10 ),", i + 1);
                    sql += string.Format("`CurrRatio{0}`   varchar(10 ),", i + 1);
                }
                sql += "`test_name` varchar(40)) ENGINE = InnoDB;";
            }
            MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, sql);
        }

        /// <summary>
        /// 化成b8通道导出数据测试结果过滤
        /// </summary>
        private List<Channel> GetWLDFixToChls(FixtureStatus fix)
        {
            // Collects the channels of units 1 to 4 of the device mapped to this fixture, in unit
            // order.
            List<Channel> listChl = new List<Channel>();
            ushort devid = GetZwjDevID(fix.FixtureID, 0);
            byte unit = 1;
            listChl.AddRange(_client.LookForChls(DeviceType, devid, unit));
            listChl.AddRange(_client.LookForChls(DeviceType, devid, (byte)(unit + 1)));
            listChl.AddRange(_client.LookForChls(DeviceType, devid, (byte)(unit + 2)));
            listChl.AddRange(_client.LookForChls(DeviceType, devid, (byte)(unit + 3)));
            return listChl;
        }
        /// <summary>
        /// 导出化成和分容数据
        /// </summary>
        void ExportWLD(FixtureStatus fix)
        {
            // Runs a series of gates: formation name, test-note completeness, finish check,
            // per-channel data export and optional result checks. Each failing gate returns
            // without marking the fixture exported.
            try
            {
                #region 查工艺（工步）名称是否一致
                //查对应的有的配置
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFormationName(fix))
                {
                    return;
                }
                #endregion
                // When the OneZwjSomeFix setting is on, every channel of this fixture must have
                // written its test note. In normal mode an incomplete set stops the export; other
                // modes log the forced export and go on.
                if (_config.OneZwjSomeFix)
                {
                    if (!CheckSingleFixAllChlWriteTestNote(fix, listFixtureConfig))
                    {
                        if (fix.Modee == FixtureStatus.Mode.normal) // ModeType.Normol of an older version = Mode.normal
                        {
                            return;
                        }
                        LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                    }
                }
                if (!CheckFinsh(fix, listFixtureConfig))
                {
                    return;
                }
                //导出数据  
                if (!ExportEachChlDBFData(listFixtureConfig, fix))
                {
                    return;
                }
                #region 查bts800判断标志位
                // With the judge flag off, only a warning is sent and the export continues without
                // the result-data and BTS800 checks.
                if (!_config.bIsBTSjudgeBar)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Warning, Resource.noBtsJudge);
                }
                else
                {
                    if (!ExportTMHResultData(fix))
                    {
                        return;
                    }
                    if (!GetTestResultFromBTS800(fix))
                    {
                        return;
                    }
                }
                #endregion
                GetDicAnalyMainNdcPath(fix);
                // The error count is reset and Exported is set only when the fixture's progress is
                // Export, ExportDCR or ExportSOC. Any other progress sends an error tip naming
                // that progress.
                if (fix.Progres == FixtureStatus.Progress.Export
                    || fix.Progres == FixtureStatus.Progress.ExportDCR
                    || fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    SendTip(fix.FixtureID, Log.Leaver.OutSys, Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.SysError, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (Exception ex)
            {
                // A failure stores its message on the fixture and increments ExportErrCnt, and
                // Exported stays unchanged.
                fix.Errorr = string.Format(Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Log.Leaver.SysError, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                ++fix.ExportErrCnt;
            }
        }

        /// <summary>
        /// 单通道导出过滤并联通道
        /// </summary>
        bool GetnParallChl(FixtureStatus fix, FixtureConfig fixtureConfig, ref int nParallChl)
        {
            // nParallChl carries state across calls over consecutive configs in ascending channel
            // order, starting from 0. After a channel with parallel partners, it holds the highest
            // index those partners cover. For example, index 4 with 2 partners sets it to 6, so
            // indexes 5 and 6 are rejected.
            Channel chl = LookForChl(fix.FixtureID, fixtureConfig);
            //如果条码被并联不导出数据
            if (nParallChl > 0 && nParallChl >= chl.Index)
            {
                // A rejected channel leaves nParallChl unchanged. The log shows the index plus
                // one.
                LogFile.LogErr(string.Format("通道{0}被并联不导出数据", chl.Index + 1));
                return false;
            }
            if (chl.ParallChls.Count > 0)
            {
                nParallChl = chl.Index + chl.ParallChls.Count;
            }
            else
            {
                // A channel without partners resets the state, so later channels are not filtered.
                nParallChl = 0;
            }
            return true;
        }
        /// <summary>
        /// 导出化成和分容条码
        /// </summary>
        void GetBarCodeWLD(FixtureStatus fix, ref List<BarcodeDefine> listBarcode)
        {
            try
            {
                // Barcode splitting applies only in HCFR start mode.
                if (StartModee != StartMode.HCFR)
                {
                    return;
                }
                // Only the channel of the fixture's first config decides whether parallel
                // splitting is needed.
                FixtureConfig fixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1)[0];
                Channel chl = LookForChl(fix.FixtureID, fixtureConfig);
                List<BarcodeDefine> listBarcodeParall = new List<BarcodeDefine>();
                if (chl.ParallChls.Count > 0)
                {
                    foreach (BarcodeDefine itemBarcode in listBarcode)
                    {
                        // Each barcode becomes two entries with indexes 2n-1 and 2n. For example,
                        // barcode index 3 yields 5, flagged true, and 6, flagged false.
                        listBarcodeParall.Add(GetWLDParAllBarCode(itemBarcode, itemBarcode.Index * 2 - 1, true));
                        listBarcodeParall.Add(GetWLDParAllBarCode(itemBarcode, itemBarcode.Index * 2, false));
                    }
                    // The caller's list is replaced in place. If an exception happens before this
                    // point, the list is left unchanged.
                    listBarcode.Clear();
                    listBarcode.AddRange(listBarcodeParall);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBarCodeWLD()" + ex.ToString());
            }
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string EscapeSqlText_WTTAndWLDExport(string value)
        {
            // A null input becomes an empty string.
            if (value == null)
            {
                return string.Empty;
            }
            // Backslashes are doubled and single quotes doubled, so AB'C\1 becomes AB''C\\1. It is
            // applied to the test name, barcode and SN, but not to the times, the channel key or
            // the numeric values.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
