/*
 * Gathers per-channel test results for a fixture and writes them out as records and CSV files, and
 * loads tray cell barcodes from a WCF service. ExportKXData is the export entry point. It checks
 * the fixture's configuration and channel states and parses base data. Depending on StartModee it
 * then writes either the BTS judgement CSV (ExportKXResultData) or the DCIR CSV
 * (ExportKXDcirData), and it sets fix.Exported only when the fixture's progress is an export
 * stage. For barcodes, GetBarCodeFromMes calls TJ_SpaceGetBarCodeFromMes, which queries each tray
 * (left first, then right) through Tj_Space_MesInterFace and uses up the tray codes held in
 * _config.DicStartInfo. The methods share _config and the FixtureStatus passed in, which collects
 * ListTestResult, ListDcirParams, ListBarcode, TrayCode and the export error count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using Common;
using static Common.Log;
using Common.Nda;
using Common.Ndc;
using Network;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using Common.Resource;
using Com.ATL.PIEF;
using Common.BTSJudgOKNG;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WCFManager;
using System.Web;
using Common.Nda.Curve;
using CycleMode = Common.Nda.Curve.CycleMode;

using StepType = Common.StepType;
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Builds one record per started channel that LookForChl finds. It takes the test ID,
        /// barcode, times and start mode flags, then walks every step in the channel's data file.
        /// It returns null as a whole, not a partial list, when any channel has a zero test ID, or
        /// when a production fixture's data file cannot be opened.
        /// </summary>
        private List<AHLSDataSqlserver> GetlistAHLSDataSqlserver(FixtureStatus fix)
        {
            List<AHLSDataSqlserver> listFormation = new List<AHLSDataSqlserver>();

            // FixtureID is one-based here and the config lookup takes it minus one.
            List<FixtureConfig> fixChChConfigs = _config.GetChlConfig(fix.FixtureID - 1);
            foreach (var i in fixChChConfigs)
            {
                //剔除 配置文件中标记为不启动的通道
                if (!EliminationNoStartChl(fix, i))
                    continue;

                var chl = LookForChl(fix.FixtureID, i, false);
                if (null == chl)
                    continue;

                // A test ID of 0 is treated as no test. One such channel discards the records
                // already built for the other channels.
                var testID = GetTestID(fix, i);
                if (testID == 0)
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.uploadeTestIDErr, i.Remark));
                    return null;
                }

                AHLSDataSqlserver tempAHLSData = new AHLSDataSqlserver();

                tempAHLSData.testID = testID;
                tempAHLSData.product_code = GetBarcode(chl, testID);
                tempAHLSData.devID = chl.DevID;
                tempAHLSData.fixID = fix.FixtureID;
                // Stored channel numbers are one-based, so config Index 0 is written as channel 1.
                tempAHLSData.chlID = i.Index + 1;

                //________________________________________________-开始与完成时间-______________________-

                tempAHLSData.StartTime = MySql.GetStartTime(chl, testID);

                tempAHLSData.EndTime = MySql.GetEndTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID,
                    testID, false);   //报告结束时间

                // Into_Cap is 1 for the two low-temperature start modes and 2 for every other
                // mode.
                bool cap2 = false;
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.bkb_LowTemperature
                    || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.bkb_LowTemperature2)
                {
                    cap2 = true;
                }

                tempAHLSData.Into_Cap = cap2 ? 1 : 2;

                // normal_retest is 2 for a retest fixture and 1 otherwise.
                tempAHLSData.normal_retest = fix.Retest ? 2 : 1;

                // The using block disposes the data file on every exit from the loop body,
                // including the continue and return paths inside it.
                using (var ndcHelper = new NdcFile())
                {
                    if (!NdcOpen(fix, i, ndcHelper))
                    {
                        // For a production (auto-export) fixture an unreadable data file aborts the
                        // fixture; in debug mode only that channel is skipped.
                        if (fix.Modee == FixtureStatus.Mode.production)
                            return null;
                        else
                            continue;
                    }

                    // Rewinds to the start before reading, so ATime reads from the beginning of
                    // the file. That value is the base time for completion_time.
                    ndcHelper.Seek(0, 0);

                    var aTime = ndcHelper.ATime();
                    // The statistics include CC, DC and rest steps and leave out control steps and
                    // aux data. The cycle mode is left as Unknow.
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    cnd.AutolineAccStepCap = true;
                    cnd.CycleMode.CycleMode = CycleMode.Unknow;
                    cnd.ctrlStep = false;
                    cnd.CCStep = true;
                    cnd.DCStep = true;
                    cnd.RestStep = true;
                    cnd.Aux = false;
                    var sltParams = ndcHelper.CycleStatisticsEx(cnd);
                    double totalCCap = 0;
                    // stepCount runs across all cycles, so each case label below means the n-th
                    // step of the whole test, not of a cycle. With two cycles of three steps each,
                    // case 4 is the first step of the second cycle.
                    int stepCount = 0;
                    foreach (var item in sltParams)
                    {
                        foreach (var p in item.ListStep)
                        {
                            stepCount++;
                            // This is overwritten on every step, so it ends as the last step's
                            // end: ATime plus that step's TotalTime minus one millisecond. A
                            // TotalTime of 60000 gives ATime plus 59.999 seconds.
                            tempAHLSData.completion_time = aTime.AddMilliseconds(p.TotalTime - 1);
                            // Only charge steps add to the total. The sum stays in raw units until
                            // it is converted once after the loop.
                            if (StepType.IsCharge(p.StepTypee))
                            {
                                totalCCap += p.CCap;
                            }
                            // Step numbers without a case only update completion_time, EndVol and
                            // the charge total.
                            switch (stepCount)
                            {
                                case 1:
                                    {
                                        // StartVol comes from the first step only, in mV rounded
                                        // to 4 decimals.
                                        tempAHLSData.StartVol = Math.Round(p.StartVolt.ToDisplayValue(Common.Unit.UnitIndex.常用电压单位_毫伏_mV), 4);
                                        break;
                                    }
                                case 2:
                                    {
                                        // The second step's capacity is stored twice: as a number
                                        // rounded to 8 decimals and, below, as text with 4
                                        // decimals.
                                        tempAHLSData.Capdata_2
                                            = Math.Round(p.Cap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh), 8);

                                        tempAHLSData.FirstChargeCap = p.Cap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh).ToString("f4");

                                        break;
                                    }
                                case 4:
                                    {
                                        tempAHLSData.Capdata_4
                                            = Math.Round(p.Cap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh), 8);

                                        // The fourth step supplies the discharge capacity text and
                                        // the energy in mWh, both with 4 decimals.
                                        tempAHLSData.DischargeCap = p.Cap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh).ToString("f4");


                                        tempAHLSData.EngData_4 = p.Eng.ToDisplayValue(Common.Unit.UnitIndex.电能单位_毫瓦时_mWh).ToString("f4");

                                        // Moves the file to the Run record at the fourth step's
                                        // EndSeqID, so Temp() reads the value at the end of that
                                        // step. Only the low 16 bits are kept before conversion to
                                        // degrees Celsius.
                                        ndcHelper.Seek((uint)RecordType.Run, p.EndSeqID);
                                        tempAHLSData.Temp = ((float)(ndcHelper.Temp() & 0xFFFF)).ToDisplayValue(Common.Unit.UnitIndex.温度_摄氏度_);
                                        break;
                                    }
                                case 6:
                                    {
                                        // Unlike the other Capdata fields, the sixth step's
                                        // capacity is stored as 4-decimal text.
                                        tempAHLSData.Capdata_6
                                            = p.Cap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh).ToString("f4");
                                        break;
                                    }
                                case 8:
                                    {
                                        tempAHLSData.Capdata_8
                                            = Math.Round(p.Cap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh), 8);
                                        break;
                                    }
                                case 12:
                                    {
                                        tempAHLSData.Capdata_12
                                            = Math.Round(p.Cap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh), 8);
                                        break;
                                    }
                            }
                            // This is overwritten on every step, so EndVol ends as the last step's
                            // end voltage. If the file has no steps, it keeps its default.
                            tempAHLSData.EndVol = Math.Round(p.EndVolt.ToDisplayValue(Common.Unit.UnitIndex.常用电压单位_毫伏_mV), 4);
                        }
                    }

                    // Converts the accumulated raw charge capacity to mAh once, rounded to 8
                    // decimals.
                    tempAHLSData.TotalCCap = Math.Round(totalCCap.ToDisplayValue(Common.Unit.UnitIndex.常用容量单位_毫安时_mAh), 8);
                }
                // A record is added even when the data file yielded no steps.
                listFormation.Add(tempAHLSData);
            }
            return listFormation;
        }

        /// <summary>
        /// Collects the channels of unit IDs 1 through 6, in that order, on the device that
        /// GetZwjDevID returns for this fixture.
        /// </summary>
        private List<Channel> GetKXFixToChls(FixtureStatus fix)
        {
            List<Channel> chls = new List<Channel>();
            var devID = GetZwjDevID(fix.FixtureID,0);
            byte startUID = 1;
            chls.AddRange(_client.LookForChls(DeviceType, devID, startUID));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(startUID + 1)));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(startUID + 2)));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(startUID + 3)));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(startUID + 4)));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(startUID + 5)));

            return chls;
        }

        /// <summary>
        /// 导出NDC，BTS判定结果 和 LOT解析
        /// </summary>
        private void ExportKXData(FixtureStatus fix)
        {
            // Every failure path except an exception returns without touching ExportErrCnt or
            // Exported. An exception stores its message in fix.Errorr and adds one to
            // ExportErrCnt.
            try
            {
                var fixChlConfigs = GetlistFixtureConfig(fix.FixtureID - 1);//当前夹具下的通道配置列表

                #region 导出配置校验

                //配置文件中夹具的映射关系与基础数据的否一致，禁止导出，防止重名文件覆盖
                if (!CheckFormationName(fix))
                    return;

                //同一设备单元的通道最终状态是否都写入结果标志
                if (_config.OneZwjSomeFix && !CheckSingleFixAllChlWriteTestNote(fix, fixChlConfigs))
                {
                    // For a production (auto-export) fixture a missing result flag stops the
                    // export. A debug-mode export logs it and goes on.
                    if (fix.Modee == FixtureStatus.Mode.production)
                        return;
                    else
                        LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                }

                //判断同一夹具下所有通道状态
                if (!CheckFinsh(fix, fixChlConfigs))
                    return;

                #endregion

                //解析基础数据 获取电芯条码 ， 解析LOT
                Dictionary<int, string> dicResultStr = new Dictionary<int, string>();
                // Base data parsing must succeed before any result file is written. A false return
                // ends the export here.
                if (!ExportN2BaseData(fix, ref dicResultStr))
                    return;

                //kx这里没有通道数据的判断，因为允许只有DCIR数据

                if (StartModee == SystemSet.StartMode.新阳光_化成 || StartModee == SystemSet.StartMode.新阳光_分容)
                {
                    // In the formation and grading modes, a disabled BTS judgement only raises a
                    // warning, and the export goes on to the progress check below.
                    if (!_config.bIsBTSjudgeBar)
                    {
                        SendTip(fix.FixtureID, Leaver.Warning, Resource.noBtsJudge);
                    }
                    else
                    {
                        // A failed judgement CSV ends the export without an error tip from this
                        // method. ExportKXResultData logs the cause itself.
                        if (!ExportKXResultData(fix))
                            return;
                    }
                }
                else if (StartModee == SystemSet.StartMode.新阳光_内阻测试)
                {
                    // ExportKXDcirData rethrows its exceptions, so a DCIR failure reaches the
                    // catch below and counts as an export error.
                    ExportKXDcirData(fix);
                }

                // The BTS800 result is fetched in every mode except the resistance test whenever
                // judgement is enabled, including modes not handled by the branches above.
                if (_config.bIsBTSjudgeBar
                    && StartModee != SystemSet.StartMode.新阳光_内阻测试
                    && !GetTestResultFromBTS800(fix))
                    return;

                //导出完成，无异常,唯一出口
                if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR ||
                    fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    // This is the only place where Exported becomes true, and the error counter is
                    // reset together with it.
                    SendTip(fix.FixtureID, Leaver.Info, Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
                else
                {
                    // If progress is not one of the three export stages, the fixture is not marked
                    // exported even though the files were written.
                    SendTip(fix.FixtureID, Leaver.Error, String.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (Exception e)
            {
                // The message is kept in fix.Errorr as well as sent as a tip.
                fix.Errorr = string.Format(Resource1.Export1Send4, e.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(e.ToString());
                fix.ExportErrCnt++;
            }
        }

        #region BTS自动判定电池结果，新阳光化成

        /// <summary>
        /// 导出BTS自动判断的结果  新阳光化成  化分一体
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool ExportKXResultData(FixtureStatus fix)
        {
            // Writes one CSV row per started channel that has a readable note. A column pair
            // appears only when its judgement is configured in BTSjudg and has an entry in
            // DicJudgResults. The header and the rows test the same conditions, so the columns
            // stay aligned. It returns false on a missing start time, a missing channel list, a
            // step data failure or an exception, and in those cases no file is saved.
            try
            {
                SendTip(fix.FixtureID, Leaver.Info, Resource.startExportSummary);

                #region 生成csv及指定列名称

                //生成csv文本格式文件
                DateTime time;
                if (!GetStartTime(fix, out time))
                    return false;

                string path1 = "";
                // TJ-space modes write ResultsSummary.csv in the formation folder. Other modes
                // write Result.csv under BackUpPath, in a day folder (yyyyMMdd) and a start-time
                // folder (yyyy-MM-dd-HH-mm-ss).
                if (SystemSet.IsTJ_Space(StartModee))
                {
                    path1 = DefaultFormPath + fix.FormationName + "\\ResultsSummary.csv";
                }
                else
                {
                    path1 = _config.BackUpPath + string.Format(@"\{0}\{1}\Result.csv",
                        time.ToString("yyyyMMdd"), time.ToString("yyyy-MM-dd-HH-mm-ss"));
                }

                var csv1 = new CsvStreamWriter(path1);

                //判断是否有设置截止容量判定
                bool IsTestCap = false; //"截止容量"
                // Capacity columns are enabled when any of the capacity grade types is configured.
                foreach (BTSJudgOKNG.type item in BTSJudgOKNG.AllCapGrade)
                {
                    if (_config.BTSjudg.ContainsKey(item))
                    {
                        IsTestCap = true;
                        break;
                    }
                }

                //根据判定条件的设置状态，生成可以的csv文本格式列名称

                int nCloumn = 1;
                //第一行存储标头，从第二行开始存储数据
                csv1[1, nCloumn++] = "设备单元通道号";
                csv1[1, nCloumn++] = "电池条码";

                // The voltage judgement adds a value column and an OK/NG column.
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.截止电压判定)
                    && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.截止电压判定))
                {
                    csv1[1, nCloumn++] = "截止电压(mV)";
                    csv1[1, nCloumn++] = "截止电压OK/NG";
                }

                if (IsTestCap && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.截止容量判定))
                {
                    csv1[1, nCloumn++] = "截止容量(mAh)";
                    csv1[1, nCloumn++] = "容量等级";
                }

                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.工步总数)
                    && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.工步总数判定))
                {
                    csv1[1, nCloumn++] = "工步总数";
                    csv1[1, nCloumn++] = "工步总数OK/NG";
                }

                csv1[1, nCloumn++] = "电池OK/NG";

                #endregion

                // GetlistFixtureConfig uses the same zero-based fixture index as the channel
                // config lookup.
                var listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listFix == null)
                    return false;


                //第一行存储标头，从第二行开始存储数据
                int nRow = 2;
                foreach (var i in listFix)
                {
                    // k restarts at column 1 for each row. It advances in step with the header's
                    // column counter because the same conditions guard both.
                    int k = 1;
                    if (!EliminationNoStartChl(fix, i))
                        continue;

                    var chl = LookForChl(fix.FixtureID, i, false);
                    if (null == chl)
                        continue;
                    // The first column is device, unit and channel joined with underscores, for
                    // example 1_2_3.
                    csv1[nRow, k++] = $"{chl.DevID}_{chl.UnitID}_{chl.ChlID}"; //设备单元通道号

                    //2 电池条码    
                    //通过通道的TestNote字段 去读取电池状态
                    string note = string.Empty;
                    var testID = GetTestID(fix, i);
                    // A channel without a readable note gets no row, and nRow does not advance, so
                    // the saved rows stay contiguous. fix.Errorr is overwritten for each such
                    // channel.
                    if (!GetBatteryCellFinish(fix.FixtureID, i, testID, ref note))
                    {
                        fix.Errorr = string.Format(Resource1.ChlNoData, i.Remark);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    else
                    {
                        // The note read from the channel's TestNote is what fills the barcode
                        // column.
                        csv1[nRow, k++] = note;//电池结果
                    }

                    Dictionary<string, string> dicBSD;
                    // A step data failure on any one channel abandons the whole file.
                    if (!GetBarStepData(fix, i, out dicBSD))
                    {
                        LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return false;
                    }

                    // When control steps are hidden they are removed first, so the step count
                    // judgement below counts only the remaining steps.
                    if (_sysConfig.sysSet.HideCtrlStepID)
                        EliminationControlStep(ref dicBSD);

                    bool bAllResultOk = true;

                    string strOkNg;

                    #region 电压判定结果

                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.截止电压判定)
                        && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.截止电压判定))
                    {
                        // The voltage option holds the minimum, the maximum and the step key, in
                        // that order.
                        var opt = _config.BTSjudg[BTSJudgOKNG.type.截止电压判定];
                        string vmin = opt[0];
                        string vmax = opt[1];
                        string step = opt[2];
                        double dbv = 0;
                        if (dicBSD.ContainsKey(step))
                        {
                            // Takes the second field of that step's data as the voltage.
                            dbv = Convert.ToDouble(GetStepDataValue(dicBSD[step], 1));
                            // Both limits count as OK. With limits 2500 and 3650, a value of 3650
                            // is OK and 3651 is NG.
                            if (dbv < Convert.ToDouble(vmin) || dbv > Convert.ToDouble(vmax))
                            {
                                strOkNg = "NG";
                            }
                            else
                            {
                                strOkNg = "OK";
                            }
                        }
                        else
                        {
                            // A missing step counts as NG, and the value column then shows 0.00.
                            LogFile.LogErr(string.Format("截止电压-指定工步:{0}，不存在", step));
                            strOkNg = "NG";
                        }
                        if ("NG" == strOkNg)
                        {
                            bAllResultOk = false;
                        }

                        csv1[nRow, k++] = dbv.ToString("0.00");
                        csv1[nRow, k++] = strOkNg;
                    }

                    #endregion

                    #region 容量判定结果

                    double dcap = 0;
                    int gradeID = 0;
                    // JudgeCapGradeResult fills the grade and capacity, and a false return marks
                    // the cell NG. When capacity judgement is off, both stay 0 and are not
                    // written.
                    if (IsTestCap
                        && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.截止容量判定)
                        && !JudgeCapGradeResult(dicBSD, ref gradeID, ref dcap))
                        bAllResultOk = false;

                    if (IsTestCap && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.截止容量判定))
                    {
                        csv1[nRow, k++] = dcap.ToString("0.00");
                        csv1[nRow, k++] = gradeID.ToString();
                    }

                    #endregion

                    #region  工步总数判定结果   

                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.工步总数)
                        && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.工步总数判定))
                    {
                        // The step count is compared as text with the first configured value, so 6
                        // steps match only the text 6.
                        string var = _config.BTSjudg[BTSJudgOKNG.type.工步总数][0];
                        if (dicBSD.Count.ToString() != var)
                        {
                            strOkNg = "NG";
                        }
                        else
                        {
                            strOkNg = "OK";
                        }
                        if ("NG" == strOkNg)
                        {
                            bAllResultOk = false;
                        }
                        csv1[nRow, k++] = dicBSD.Count.ToString();
                        csv1[nRow, k++] = strOkNg;
                    }

                    #endregion

                    //电池OK/NG判定结果
                    if (bAllResultOk)
                    {
                        strOkNg = "OK";
                    }
                    else
                    {
                        strOkNg = "NG";
                    }

                    // The last column is NG if any enabled judgement on this row was NG, and OK
                    // otherwise, including when no judgement is enabled.
                    csv1[nRow, k++] = strOkNg;
                    nRow++;
                }

                //write result to csv file.
                csv1.Save(false);

                // The summary tip is sent only after the file has been saved.
                SendTip(fix.FixtureID, Leaver.Info, Resource.exportSummaryFinish);
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return false;
            }
        }

        #endregion

        #region BTS自动判定电池结果，新阳光内阻测试

        /// <summary>
        /// 导出BTS自动判定电池直流内阻结果 新阳光内阻测试
        /// </summary>
        /// <param name="fix"></param>
        private void ExportKXDcirData(FixtureStatus fix)
        {
            // Writes one DCIR CSV row per started channel and rebuilds fix.ListTestResult. Any
            // exception is logged and rethrown to the caller.
            try
            {
                SendTip(fix.FixtureID, Leaver.Info, Resource.startExportDcir);
                DateTime time;
                if (!GetStartTime(fix, out time))
                    return;

                // The file goes under BackUpPath in a day folder and a start-time folder built
                // from the fixture's start time.
                var csv1 = new CsvStreamWriter(_config.BackUpPath + string.Format(@"\{0}\{1}\DCIR-测试时间.csv",
                    time.ToString("yyyyMMdd"), time.ToString("yyyy-MM-dd-HH-mm-ss")));
                csv1[1, 1] = "设备单元通道号";
                csv1[1, 2] = "电芯条码";
                csv1[1, 3] = "V1(mV)";
                csv1[1, 4] = "放电时间(s)";
                csv1[1, 5] = "I1(mA)";
                csv1[1, 6] = "V2(mV)";
                csv1[1, 7] = "放电时间(s)";
                csv1[1, 8] = "I2(mA)";
                csv1[1, 9] = "△V(mV)";
                csv1[1, 10] = "△I(mA)";
                csv1[1, 11] = "DCIR(mΩ)";
                csv1[1, 12] = "OK/NG";

                csv1[1, 13] = "测试时间";

                var listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listFix == null)
                    return;
                // ListTestResult is rebuilt here with one entry per configured channel, including
                // channels that were not started.
                fix.ListTestResult.Clear();
                int n = 2;
                foreach (var i in listFix)
                {
                    FormationResult formationResult = new FormationResult();
                    // A channel that was not started gets the no-barcode result in ListTestResult
                    // but no CSV row. If that result type is missing from DicJudgResults, the
                    // indexer throws and the exception propagates.
                    if (!EliminationNoStartChl(fix, i))
                    {
                        formationResult.ChlNo = i.Index + 1;//--以UI界面显示的通道为依据
                        formationResult.strBarcode = "";
                        formationResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.无电池码];
                        fix.ListTestResult.Add(formationResult);
                        continue;
                    }

                    // ExportSinglePriralor8Ch supplies all the DCIR values for the channel. Its
                    // result is added to ListDcirParams as well.
                    var p = ExportSinglePriralor8Ch(fix, i, false);
                    fix.ListDcirParams.Add(p);

                    formationResult.ChlNo = i.Index + 1;//--以UI界面显示的通道为依据
                    formationResult.strBarcode = p.Barcode;
                    formationResult.TestResult = p.Result;
                    fix.ListTestResult.Add(formationResult);

                    csv1[n, 1] = p.DevID + "_" + p.UnitID + "_" + p.ChlID;
                    csv1[n, 2] = p.Barcode;
                    csv1[n, 3] = p.V1.ToString();
                    csv1[n, 4] = p.V1Time.ToString();
                    csv1[n, 5] = p.I1.ToString();
                    csv1[n, 6] = p.V2.ToString();
                    csv1[n, 7] = p.V2Time.ToString();
                    csv1[n, 8] = p.I2.ToString();
                    csv1[n, 9] = p.DV.ToString();
                    csv1[n, 10] = p.DI.ToString();
                    csv1[n, 11] = p.DCIR.ToString();
                    // OK only when the channel's result equals the configured test-success value.
                    // Every other result is NG.
                    if (p.Result == _config.DicJudgResults[BTSJudgOKNGResult.type.测试成功])
                    {
                        csv1[n, 12] = "OK";
                    }
                    else
                    {
                        csv1[n, 12] = "NG";
                    }
                    csv1[n, 13] = p.TestTime;

                    n++;
                }
                csv1.Save(false);

                SendTip(fix.FixtureID, Leaver.Info, Resource.exportDcirFinish);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                throw;
            }
        }

        #endregion

        /// <summary>
        /// 根据托盘码从MES获取电池条码
        /// </summary>
        public bool GetBarCodeFromMes(FixtureStatus fix)
        {
            // Fetches barcodes only when start info exists for the fixture and at least one tray
            // code is set. The method returns true whatever TJ_SpaceGetBarCodeFromMes returns.
            if (_config.DicStartInfo.ContainsKey(fix.FixtureID)
                && (!string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode)
                    || !string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].RightTrayCode)))
            {
                TJ_SpaceGetBarCodeFromMes(fix);
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Error, Resource.trayBarcodeEmpty);
            }
            return true;
        }

        /// <summary>
        /// Queries the left tray first and then the right. Each tray code is cleared only after its
        /// query succeeds. A failure returns false before ListBarcode or GetBarcodeFinished is set,
        /// and by then a left code that was already fetched has been cleared.
        /// </summary>
        public bool TJ_SpaceGetBarCodeFromMes(FixtureStatus fix)
        {
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

            //左托盘
            if (!string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode))
            {
                // TrayCode becomes the left tray code and is used for the ini entry and the tip
                // below.
                fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode;
                if (!Tj_Space_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].LeftTrayCode))
                    return false;
                _config.DicStartInfo[fix.FixtureID].LeftTrayCode = string.Empty;
            }

            //右托盘
            if (!string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].RightTrayCode))
            {
                //左托盘没有条码时，先补齐左托盘的空条码
                if (listBarcode == null || listBarcode.Count == 0)
                {
                    // With no left-tray barcodes, 64 empty entries are added first, so the right
                    // tray's first barcode lands at list index 64.
                    for (int i = 0; i < 64; i++)
                    {
                        BarcodeDefine barcodeDefine = new BarcodeDefine();
                        barcodeDefine.Barcode = "";
                        listBarcode.Add(barcodeDefine);
                    }
                }
                // Appends a dash and the right tray code to whatever fix.TrayCode holds at this
                // point.
                fix.TrayCode = fix.TrayCode + "-" + _config.DicStartInfo[fix.FixtureID].RightTrayCode;
                if (!Tj_Space_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].RightTrayCode))
                    return false;
                _config.DicStartInfo[fix.FixtureID].RightTrayCode = string.Empty;
            }

            // On success the barcode list is stored on the fixture and applied through
            // SetFixBarcode. The combined tray code is saved to the ini under TrayCode plus the
            // fixture ID, for example TrayCode3.
            fix.ListBarcode = listBarcode;
            fix.GetBarcodeFinished = true;
            SetFixBarcode(fix, listBarcode, false);
            WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
            SendTip(fix.FixtureID, Leaver.Info, string.Format(Resource1.TrayNo, fix.TrayCode));
            SendTip(fix.FixtureID, Leaver.Info, Resource.wcfBarcodeSuccess);
            return true;
        }

        /// <summary>
        /// Appends one tray's barcodes to listBarcode. In DebugMode it builds virtual ones;
        /// otherwise it asks the WCF interface. It returns false, appending nothing, when the
        /// result code is not Success. FuncTime wraps only the fetch.
        /// </summary>
        public bool Tj_Space_MesInterFace(FixtureStatus fix, ref List<BarcodeDefine> listBarcode, string strTray)
        {
            TrayInfo trayInfo = new TrayInfo();
            IWCSInterface.WcfReturnResult result = default(IWCSInterface.WcfReturnResult);
            IWCSInterface wcsInterface = new IWCSInterface(_config.WCFBatteryServiceAddress);
            using (new FuncTime("R7WCFGetBarcode", 10, true))
            {
                if (_config.DebugMode)
                {
                    //调试模式下生成虚拟条码
                    result.resultCode = IWCSInterface.ResultCodeType.Success;
                    trayInfo.TrayCode = string.Format("VirTrayCode{0}", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    trayInfo.Batteries = new Dictionary<int, string>();
                    foreach (var i in _config.GetChlConfig(fix.FixtureID - 1))
                    {
                        // A virtual barcode is the text VirBarcode, the current timestamp and the
                        // one-based channel number as three digits, so channel 7 ends in 007.
                        trayInfo.Batteries[i.Index + 1] = string.Format("VirBarcode{0}{1:D3}",
                            DateTime.Now.ToString("yyyyMMddHHmmss"), i.Index + 1);
                    }
                    SendTip(fix.FixtureID, Leaver.Warning, Resource.wcfSimulationBarcode);
                }
                else
                {
                    result = wcsInterface.TrayInfoResult(strTray, ref trayInfo, _config.WCFDispatchServiceAddress, _config.TransferMode);
                }
            }

            if (_config.IsPrintInterfaInfo)
            {
                // When printing is enabled, the tray info is shown as JSON, even if the call
                // failed.
                string msg = string.Format(Resource1.TrayBatteriesWithBatmesResult, JsonConvert.SerializeObject(trayInfo));
                SendTip(fix.FixtureID, Leaver.Warning, msg);
            }

            if (result.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource2.errcode, result.resultCode, result.resultMessage));
                return false;
            }

            // For 64 or fewer batteries, exactly 64 entries are appended by position 1 to 64, with
            // empty text for missing positions. If only positions 1 and 3 are present, entries 0
            // and 2 are filled.
            if (trayInfo.Batteries.Count <= 64)
            {
                for (int i = 0; i < 64; i++)
                {
                    BarcodeDefine barcodeDefine = new BarcodeDefine();
                    if (trayInfo.Batteries.ContainsKey(i + 1))
                        barcodeDefine.Barcode = trayInfo.Batteries[i + 1];
                    else
                        barcodeDefine.Barcode = "";
                    listBarcode.Add(barcodeDefine);
                }
            }
            else
            {
                // With more than 64 batteries, one entry is appended per configured channel,
                // looked up by Index plus one.
                foreach (var i in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    BarcodeDefine barcodeDefine = new BarcodeDefine();
                    if (trayInfo.Batteries.ContainsKey(i.Index + 1))
                        barcodeDefine.Barcode = trayInfo.Batteries[i.Index + 1];
                    else
                        barcodeDefine.Barcode = "";
                    listBarcode.Add(barcodeDefine);
                }
            }
            return true;
        }

        public void ClearTrayCode(FixtureStatus fix)
        {
            // In TJ-space mode, the two TrayMes modes listed and mode value 130, the fixture's
            // start info is simply marked as started. The indexer throws if the fixture has no
            // start info.
            if (SystemSet.IsTJ_Space(StartModee)
                || StartModee == SystemSet.StartMode.TrayMes_Formation
                || StartModee == SystemSet.StartMode.TrayMes_Grading
                || (int)StartModee == 130)
            {
                _config.DicStartInfo[fix.FixtureID].IsStart = true;
                return;
            }

            // In multi-test mode the fixture is marked started only when FixTestCount is 3. Other
            // modes leave the start info unchanged.
            if (StartModee == SystemSet.StartMode.TrayMes_MultiTest)
            {
                var fixChlConfigs = _config.GetChlConfig(fix.FixtureID - 1);
                // The device ID comes from the fixture's first channel config, so an empty config
                // list makes the index throw.
                if (GetProgressCnd(fix, fixChlConfigs[0].DevID).FixTestCount == 3)
                {
                    _config.DicStartInfo[fix.FixtureID].IsStart = true;
                }
            }
        }

        /// <summary>
        /// 导出直流内阻结果
        /// </summary>
        /// <param name="fix"></param>
        private void ExportTJ_SpaceDcirData(FixtureStatus fix)
        {
            // Writes DCRResult.csv in the formation folder: one row per started channel with the
            // barcode, two resistances and four voltage and current pairs. It rebuilds
            // ListTestResult the same way as the KX DCIR export. Exceptions are logged and not
            // rethrown.
            try
            {
                SendTip(fix.FixtureID, Leaver.Info, Resource.startExportDcir);
                DateTime time;
                // The start time only decides whether the export goes ahead; this file path does
                // not use it.
                if (!GetStartTime(fix, out time))
                    return;

                var csv1 = new CsvStreamWriter(DefaultFormPath + fix.FormationName + "\\DCRResult.csv");
                csv1[1, 1] = "Barcode";
                csv1[1, 2] = "R1(mΩ)";
                csv1[1, 3] = "R2(mΩ)";
                csv1[1, 4] = "V1(mV)";
                csv1[1, 5] = "I1(mA)";
                csv1[1, 6] = "V2(mV)";
                csv1[1, 7] = "I2(mA)";
                csv1[1, 8] = "V3(mV)";
                csv1[1, 9] = "I3(mA)";
                csv1[1, 10] = "V4(mV)";
                csv1[1, 11] = "I4(mA)";

                var listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listFix == null)
                    return;
                fix.ListTestResult.Clear();
                int n = 2;
                foreach (var i in listFix)
                {
                    FormationResult formationResult = new FormationResult();
                    // A channel that was not started gets the no-barcode result in ListTestResult
                    // but no CSV row.
                    if (!EliminationNoStartChl(fix, i))
                    {
                        formationResult.ChlNo = i.Index + 1;//--以UI界面显示的通道为依据
                        formationResult.strBarcode = "";
                        formationResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.无电池码];
                        fix.ListTestResult.Add(formationResult);
                        continue;
                    }

                    var p = ExportSinglePriralor8Ch(fix, i, false);
                    fix.ListDcirParams.Add(p);

                    formationResult.ChlNo = i.Index + 1;//--以UI界面显示的通道为依据
                    formationResult.strBarcode = p.Barcode;
                    formationResult.TestResult = p.Result;
                    fix.ListTestResult.Add(formationResult);

                    csv1[n, 1] = p.Barcode;
                    // R1 is taken from DCIR and R2 from DCIR2.
                    csv1[n, 2] = p.DCIR.ToString();
                    csv1[n, 3] = p.DCIR2.ToString();
                    csv1[n, 4] = p.V1.ToString();
                    csv1[n, 5] = p.I1.ToString();
                    csv1[n, 6] = p.V2.ToString();
                    csv1[n, 7] = p.I2.ToString();
                    csv1[n, 8] = p.V3.ToString();
                    csv1[n, 9] = p.I3.ToString();
                    csv1[n, 10] = p.V4.ToString();
                    csv1[n, 11] = p.I4.ToString();

                    n++;
                }
                csv1.Save(false);

                // The finish tip is sent only after the file has been saved.
                SendTip(fix.FixtureID, Leaver.Info, Resource.exportDcirFinish);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
    }
}
