/*
 * Reads battery test records from NdcFile data and turns them into per-fixture reports: a
 * statistics sheet of each step's first and last record, and one DCIR row per channel that goes
 * into a daily CSV file or, in BRIMEVIK_DCT mode, through ExportCsvBRIMEVIK_DCIR. It also fills a
 * fixture's barcode list, either from the PLC status held by the device found through GetZwjDevID,
 * or from an MES query by tray code, and then sets GetBarcodeFinished. ExportPriralor8Ch drives an
 * export: it checks the data, opens or reuses the output file, calls ExportSinglePriralor8Ch for
 * each configured channel, and gathers the results into fix.ListDcirParams and fix.ListTestResult.
 * The CSV buffer _csvPriralor8Ch, its writer _swPriralor8Ch and the date in _dtPriralor8Ch are
 * shared by these methods: rows go into the buffer, Save writes them through the writer, and the
 * date decides when a new daily file is opened.
 */
using Common;
using Common.BTSJudgOKNG;
using Common.Ndc;
using static Common.SysSet;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Net.Sockets;
using BTSDALib;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Network;
using Newtonsoft.Json;

namespace AutoLine
{
    /// <summary>
    /// 拉线工程
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Time the current daily CSV writer was opened. CreatePriralor8ChExportFile compares its
        /// year, month and day with the current ones to decide whether the open file can be reused.
        /// </summary>
        private DateTime _dtPriralor8Ch;
        /// <summary>
        /// Its sysSet.StartModee chooses where ExportSinglePriralor8Ch gets its limits, whether it
        /// reads temperature, and which result codes it writes.
        /// </summary>
        private SysConfigParam _sysConfig;
        #region Sheet_Statis
        /// <summary>
        /// 统计表sheet
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="ListChannel"></param>
        /// <param name="sheetStatis"></param>
        private void WriteSheet_Statis(FixtureStatus fix, List<Channel> ListChannel, XlsxStreamWriter.UseSheet sheetStatis)
        {
            // Both styles are fetched once and reused for every title and data cell.
            ICellStyle styleTitle = sheetStatis.TitleStyle();
            ICellStyle styleDefault = sheetStatis.DefaultStyle();
            // Fourteen headers go into row 1, columns 1 to 14, because the sheet indexer is used
            // 1-based here. Data rows therefore start at row 2.
            string[] strTitle = new string[] { "通道号", "电池条码", "步次", "模式", "开始电压(mV)", "开始电流(mA)", "开始容量(mAh)", "开始能量(mWh)", "开始时间(Sec)", "结束电压(mV)", "结束电流(mA)", "结束容量(mAh)", "结束能量(mWh)", "结束时间(Sec)" };
            for (int i = 0; i < strTitle.Length; i++)
            {
                sheetStatis[1, i + 1].Value = strTitle[i];
                sheetStatis[1, i + 1].CellStyle = styleTitle;
            }
            // Each width matches the header at the same column, in the same order as strTitle.
            sheetStatis.SetColumnWidth(1, 10);
            sheetStatis.SetColumnWidth(2, 15);
            sheetStatis.SetColumnWidth(3, 7);
            sheetStatis.SetColumnWidth(4, 15);
            sheetStatis.SetColumnWidth(5, 15);
            sheetStatis.SetColumnWidth(6, 15);
            sheetStatis.SetColumnWidth(7, 15);
            sheetStatis.SetColumnWidth(8, 15);
            sheetStatis.SetColumnWidth(9, 20);
            sheetStatis.SetColumnWidth(10, 15);
            sheetStatis.SetColumnWidth(11, 15);
            sheetStatis.SetColumnWidth(12, 15);
            sheetStatis.SetColumnWidth(13, 15);
            sheetStatis.SetColumnWidth(14, 20);


            // FixtureID is 1-based, while the channel configuration list is indexed from 0.
            List<FixtureConfig> fixConfigs = _config.GetChlConfig(fix.FixtureID - 1);

            List<StatisSheetInfo> ListStatis = new List<StatisSheetInfo>();
            foreach (Channel item in ListChannel)
            {
                // A channel with no matching configuration is skipped without a tip.
                FixtureConfig fixItem = GetFixtureConfigToChannel(fixConfigs, item);
                if (fixItem == null)
                {
                    continue;
                }
                // A zero test ID ends the whole method. The title row stays, but no data row is
                // written, not even for channels that were read before this one.
                uint testID = GetTestID(fix, fixItem);
                if (testID == 0)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Export1Send7, fixItem.Remark));
                    return;
                }
                string strBarcode = GetBarcode(item, testID);
                // Builds a label such as "1-2-3" from the device, unit and channel IDs.
                string strChlNumber = item.DevID.ToString() + "-" + item.UnitID.ToString() + "-" + item.ChlID.ToString();

                // The using block disposes the file after each channel, so only one file is open
                // at a time.
                using (NdcFile ndcMain = new NdcFile())
                {
                    // The main path is set only when the fixture recorded one for this
                    // configuration index.
                    if (fix.DicMainNdcPath.ContainsKey(fixItem.Index))
                        ndcMain.FilePathMain = fix.DicMainNdcPath[fixItem.Index];

                    BTSData.AddMoveNdcFile(item, ndcMain);
                    // A file that cannot be opened gives a tip and skips only this channel.
                    if (!ndcMain.OpenFile(true, false))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Priralor8CH1Send3, fixItem.Remark));
                        continue;
                    }
                    // The indices come in pairs, the first record of a step followed by its last
                    // record, as 0-based positions.
                    List<uint> listRelationMainInfo = GetSaveNumListToStepFirstAndLast(ndcMain);
                    StatisSheetInfo charge = new StatisSheetInfo();
                    // h counts the records matched so far. When h is even, a new row is started
                    // with the start values. When h is odd, the end values are filled and the row
                    // is stored. For example, indices [0,9,10,19] give two rows: records 0 to 9
                    // and records 10 to 19.
                    int h = 0;

                    // The loop index is 0-based, while Seek takes the record number i + 1.
                    for (uint i = 0; i < ndcMain.DataCount(0, 0); i++)
                    {
                        if (listRelationMainInfo.Contains(i))
                        {
                            if (h % 2 == 0)
                            {
                                charge = new StatisSheetInfo();
                            }
                            ndcMain.Seek(0, i + 1);
                            // A record that fails to parse is skipped without advancing h, so the
                            // next matched index takes its place in the start/end pairing.
                            if (!ndcMain.IsOK())
                            {
                                Common.LogFile.LogErr(string.Format("序号{0}解析ndc数据失败", i));
                                continue;
                            }
                            if (h % 2 == 0)
                            {
                                charge.itemIndex = fixItem.Index;
                                charge.Barcode = strBarcode;
                                charge.strChlNumbel = strChlNumber;

                                // Step ID and mode come only from a step's first record.
                                charge.StepID = ndcMain.StepID().ToString();
                                charge.StepMode = StepType.Text((StepType.type)ndcMain.StepType());
                                charge.StartVoltage = ndcMain.Volt(Unit.UnitIndex.V_1v);
                                charge.StartCurrent = ndcMain.Curr(Unit.UnitIndex.I_1mA);
                                charge.StartCap = ndcMain.Cap(Unit.UnitIndex.C_1mAh);
                                charge.StartEnergy = ndcMain.Eng(Unit.UnitIndex.E_1mWh);
                                charge.StartTime = ndcMain.ATime().ToString();
                            }
                            else
                            {
                                charge.EndVoltage = ndcMain.Volt(Unit.UnitIndex.V_1v);
                                charge.EndCurrent = ndcMain.Curr(Unit.UnitIndex.I_1mA);
                                charge.EndCap = ndcMain.Cap(Unit.UnitIndex.C_1mAh);
                                charge.EndEnergy = ndcMain.Eng(Unit.UnitIndex.E_1mWh);
                                charge.EndTime = ndcMain.ATime().ToString();
                                ListStatis.Add(charge);
                            }
                            h++;
                        }
                    }

                }

            }

            // StepID is stored as text, so it is converted to sort it as a number, for example 2
            // before 10. The rows of all channels for one step are grouped, ordered by
            // configuration index.
            List<StatisSheetInfo> ListResult = ListStatis.OrderBy(s => Convert.ToInt32(s.StepID)).ThenBy(s => s.itemIndex).ToList();
            for (int j = 0; j < ListResult.Count; j++)
            {
                // Row j + 2 skips the title row. Numeric values are written as text with two
                // decimals.
                sheetStatis[j+2, 1].Value = ListResult[j].strChlNumbel;
                sheetStatis[j+2, 1].CellStyle = styleDefault;
                sheetStatis[j+2, 2].Value = ListResult[j].Barcode;
                sheetStatis[j+2, 2].CellStyle = styleDefault;
                sheetStatis[j+2, 3].Value = ListResult[j].StepID;
                sheetStatis[j+2, 3].CellStyle = styleDefault;
                sheetStatis[j+2, 4].Value = ListResult[j].StepMode;
                sheetStatis[j+2, 4].CellStyle = styleDefault;
                sheetStatis[j+2, 5].Value = ListResult[j].StartVoltage.ToString("0.00");
                sheetStatis[j+2, 5].CellStyle = styleDefault;
                sheetStatis[j+2, 6].Value = ListResult[j].StartCurrent.ToString("0.00");
                sheetStatis[j+2, 6].CellStyle = styleDefault;
                sheetStatis[j+2, 7].Value = ListResult[j].StartCap.ToString("0.00");
                sheetStatis[j+2, 7].CellStyle = styleDefault;
                sheetStatis[j+2, 8].Value = ListResult[j].StartEnergy.ToString("0.00");
                sheetStatis[j+2, 8].CellStyle = styleDefault;
                sheetStatis[j+2, 9].Value = ListResult[j].StartTime;
                sheetStatis[j+2, 9].CellStyle = styleDefault;
                sheetStatis[j+2, 10].Value = ListResult[j].EndVoltage.ToString("0.00");
                sheetStatis[j+2, 10].CellStyle = styleDefault;
                sheetStatis[j+2, 11].Value = ListResult[j].EndCurrent.ToString("0.00");
                sheetStatis[j+2, 11].CellStyle = styleDefault;
                sheetStatis[j+2, 12].Value = ListResult[j].EndCap.ToString("0.00");
                sheetStatis[j+2, 12].CellStyle = styleDefault;
                sheetStatis[j+2, 13].Value = ListResult[j].EndEnergy.ToString("0.00");
                sheetStatis[j+2, 13].CellStyle = styleDefault;
                sheetStatis[j+2, 14].Value = ListResult[j].EndTime;
                sheetStatis[j+2, 14].CellStyle = styleDefault;
            }

        }

        #endregion
        #region Detail_Statis

        /// <summary>
        /// 获取各步次首尾数据序号列表
        /// </summary>
        /// <param name="ndc"></param>
        /// <returns></returns>
        private List<uint> GetSaveNumListToStepFirstAndLast(NdcFile ndc)
        {
            // Returns 0-based record positions marking where each run of the same step and cycle
            // begins and ends, in start/end pairs.
            List<uint> rtn = new List<uint>();
            try
            {
                // seq, step and cycle describe the last accepted record. A seq of 0 means no
                // record has been accepted yet.
                uint seq = 0;
                uint step = 0;
                uint cycle = 0;

                // isFirst is passed by reference to IsInitSameTime on every record, so that method
                // keeps its state across the scan.
                bool isFirst = false;
                for (uint i = 0; i < ndc.DataCount(0, 0); i++)
                {
                    ndc.Seek(0, i + 1);

                    // A record counts only if it parses, its step type is not 21, and
                    // IsInitSameTime returns false.
                    if (ndc.IsOK() && ndc.StepType() != 21 && !IsInitSameTime(ndc, i, ref isFirst))
                    {
                        // The first accepted record opens the first run with the loop index. Later
                        // boundaries use SeqID minus one.
                        if (rtn.Count == 0)
                        {
                            rtn.Add(i);
                        }
                        if (seq != 0)
                        {
                            // When the step or the cycle changes, the previous record closes the
                            // old run and the current record opens the new one. For example, step
                            // 1 on seqs 1 to 10 and step 2 on seqs 11 to 20 give 0, then 9 and 10,
                            // and finally 19 from the check after the loop.
                            if (ndc.StepID() != step || ndc.CycleID() != cycle)
                            {
                                rtn.Add(seq - 1);
                                rtn.Add(ndc.SeqID(true) - 1);
                            }
                        }
                        seq = ndc.SeqID(true);
                        step = ndc.StepID();
                        cycle = ndc.CycleID();
                    }
                }
                // After the loop the file is positioned on the last record read. If that record is
                // valid and not of type 21, it closes the final run. Otherwise the last accepted
                // record closes it. IsInitSameTime is not consulted for this final check.
                if (ndc.IsOK() && ndc.StepType() != 21)
                {
                    rtn.Add(ndc.SeqID(true) - 1);
                }
                else if (seq != 0)
                {
                    rtn.Add(seq - 1);
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and the list built so far is returned, which
                // may hold an unmatched start.
                Common.LogFile.LogErr("生成首尾间隔列表时发生错误： " + ex.ToString());
            }
            return rtn;
        }
        #endregion
        #region PRIRALOR8CH
        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="fix"></param>
        private void GetBarcodePriralor8Ch(FixtureStatus fix)
        {
            // iPlcIndex is the 0-based fixture index.
            int iPlcIndex = fix.FixtureID - 1;
            int iLocalIndex = iPlcIndex % _config.FixCountEachPlc;
            ushort shZwjDevID = GetZwjDevID(iPlcIndex + 1, 1);
            // Without the device no PLC barcode data is available, so the method returns with a
            // tip and GetBarcodeFinished stays unchanged.
            Device dev = _client.LookForDev(DeviceType, shZwjDevID);
            if (dev == null)
            {
                SendTip(fix.FixtureID, Log.Leaver.LataError, Common.Resource.Resource.Priralor8CH0Send1);
                return;
            }

            // The fixture's slot within its device is its 0-based index modulo FixCountEachDev.
            // For example, with 4 per device, FixtureID 6 gives index 5 and slot 1.
            int devHotPos = iPlcIndex % _config.FixCountEachDev;
            if (devHotPos >= dev.PlcM2AUStatus.ListHotStatus.Count)
            {
                SendTip(fix.FixtureID, Log.Leaver.LataError, Common.Resource.Resource.MakeProgress0Send10);
                return;
            }

            Device.PlcM2AU plc = dev.PlcM2AUStatus;
            // The slot must exist in the barcode list and hold at least one entry. The Count check
            // runs first, so indexing cannot go out of range.
            if (devHotPos >= plc.ListBarcode.Count || plc.ListBarcode[devHotPos].Count == 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.LataError, Common.Resource.Resource.Priralor8CH0Send3);
                return;
            }

            // The list is cleared before the barcode text is checked. A blank barcode therefore
            // leaves the fixture with an empty list and the flag unset.
            fix.ListBarcode.Clear();
            BarcodeDefine barcode = new BarcodeDefine();
            // Only the first barcode at the slot is used, as a single BarcodeDefine.
            barcode.Barcode = plc.ListBarcode[devHotPos][0];
            if (string.IsNullOrWhiteSpace(barcode.Barcode))
            {
                SendTip(fix.FixtureID, Log.Leaver.LataError, Common.Resource.Resource.Priralor8CH0Send4);
                return;
            }
            fix.ListBarcode.Add(barcode);
            SetFixBarcode(fix, fix.ListBarcode);

            // The flag is set only on this success path, after SetFixBarcode has the new list.
            fix.GetBarcodeFinished = true;
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="fix"></param>
        private void ExportPriralor8Ch(FixtureStatus fix)
        {
            // These are the channel configurations for the fixture. Each one becomes one exported
            // row.
            List<FixtureConfig> ListFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);

            // When IsDataOk fails, the method returns without a tip of its own, and Exported stays
            // false.
            if (!IsDataOk(fix, ListFixtureConfig))
            {
                return;
            }

            SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.Priralor8CH0Send5);
            // With BTS judging turned off, the export stops after the tip and does not mark the
            // fixture as exported.
            if (!_config.bIsBTSjudgeBar)
            {
                SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.Priralor8CH0Send6);
                return;
            }
            // Priralor8Ch mode opens or reuses the daily CSV, and BRIMEVIK_DCT mode prepares its
            // own file. Other modes skip file creation here.
            if (StartModee == SystemSet.StartMode.Priralor8Ch)
            {
                if (!CreatePriralor8ChExportFile())
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.Priralor8CH0Send7);
                    return;
                }
            }
            else if (StartModee == SystemSet.StartMode.BRIMEVIK_DCT)
            {
                if (!CreateBRIMEVIK_DCRExportFile(fix, ListFixtureConfig))
                { 
                    SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.Priralor8CH0Send7);
                    return;
                }
            }

            // Judge settings and result codes must both exist. They are checked only after the
            // output file is prepared.
            if (_config.BTSjudg.Count <= 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.Priralor8CH0Send6);
                return;
            }
            if (_config.DicJudgResults.Count <= 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.Priralor8CH0Send9);
                return;
            }

            // Both lists are cleared so they hold only this export's results, one entry per
            // configuration in configuration order.
            fix.ListTestResult.Clear();
            fix.ListDcirParams.Clear();

            // Buffer rows start at 1 because the header, when needed, was already saved from a
            // separate buffer.
            int _iLine = 1;

            foreach (FixtureConfig item in ListFixtureConfig)
            {
                // A DcrParam comes back even when a channel fails. Its Result then holds the NG
                // code if one could be set.
                DcrParam parm = ExportSinglePriralor8Ch(fix, item);

                fix.ListDcirParams.Add(parm);
                FormationResult result = new FormationResult();
                result.ChlNo = item.ChlID;
                result.strBarcode = parm.Barcode;
                result.TestResult = parm.Result;
                fix.ListTestResult.Add(result);

                if (StartModee == SystemSet.StartMode.Priralor8Ch)
                {
                    // The fourteen values follow the header order written in
                    // CreatePriralor8ChExportFile: barcode, channel, date, open voltage, I1, time,
                    // V1, I2, time, V2, ΔI, ΔV, DCIR and result.
                    int iRow = 1;
                    _csvPriralor8Ch[_iLine, iRow++] = parm.Barcode;
                    _csvPriralor8Ch[_iLine, iRow++] = parm.DevID + "_" + parm.UnitID + "_" + parm.ChlID;
                    _csvPriralor8Ch[_iLine, iRow++] = parm.TestTime;
                    _csvPriralor8Ch[_iLine, iRow++] = parm.OpenVolt.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.I1.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.DChgTime1.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.V1.ToString("0.00");

                    _csvPriralor8Ch[_iLine, iRow++] = parm.I2.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.DChgTime2.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.V2.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.DI.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.DV.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.DCIR.ToString("0.00");
                    _csvPriralor8Ch[_iLine, iRow++] = parm.Result.ToString();
                }
                else if (StartModee == SystemSet.StartMode.BRIMEVIK_DCT)
                {
                    // In this mode the row is written by ExportCsvBRIMEVIK_DCIR at the same line
                    // number.
                    ExportCsvBRIMEVIK_DCIR(fix, _iLine, parm); 
                }
                _iLine++;
            }
            // The buffer is replaced after saving so rows are not written twice on the next
            // export. In BRIMEVIK_DCT mode the writer is also closed, so the next export has to
            // create it again.
            _csvPriralor8Ch.Save(_swPriralor8Ch);
            _csvPriralor8Ch = new CsvStreamWriter();

            if (StartModee == SystemSet.StartMode.BRIMEVIK_DCT && _swPriralor8Ch != null)
            {
                _swPriralor8Ch.Close();
                _swPriralor8Ch = null;
            }
            // Exported is set only after the rows have been saved.
            SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.Priralor8CH0Send10);
            fix.Exported = true;
        }
        /// <summary>
        /// 单个解析导出
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="bAnalytic"></param>
        /// <returns></returns>
        private DcrParam ExportSinglePriralor8Ch(FixtureStatus fix, FixtureConfig item, bool bAnalytic = false)
        {
            // rtn is returned on every exit. ChlID is set first, so even an early failure
            // identifies the channel.
            DcrParam rtn = new DcrParam
            {
                ChlID = item.ChlID.ToString()
            };
            // Declared outside the try block so the finally block can close it on every path.
            NdcFile ndc = null;
            try
            {
                // Both limits default to 0. If neither source sets them, only a DCIR of exactly 0
                // counts as in range.
                double dLowLimit = 0;
                double dUpLimit = 0;
                // In BRIMEVIK_NEW mode the limits come from DcrCCap as the upper and DcrLowerLimit
                // as the lower. Configured DCR_CP judge limits, if present, override both, with
                // index 0 as the lower limit and index 1 as the upper. double.Parse throws on
                // malformed text, and the catch below then returns the partial result with the NG
                // code.
                if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.BRIMEVIK_NEW)
                {
                    dUpLimit = double.Parse(_config.DcrCCap);
                    dLowLimit = double.Parse(_config.DcrLowerLimit);
                }
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.DCR_CP))
                {
                    dLowLimit = double.Parse(_config.BTSjudg[BTSJudgOKNG.type.DCR_CP][0]);
                    dUpLimit = double.Parse(_config.BTSjudg[BTSJudgOKNG.type.DCR_CP][1]);
                }

                // These step IDs are used later to pick the records for V1Time and V2Time.
                int iStepV1ID = _config.DcrV1.StepID;
                int iStepV2ID = _config.DcrV2.StepID;

                // Each early return below writes the NG code through the indexer. If NG is not
                // configured, the indexer throws, and the catch block logs the error and leaves
                // Result unset.
                Channel chl = LookForChl(fix.FixtureID, item, false);
                if (chl == null)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    return rtn;
                }
                rtn.DevID = chl.DevID.ToString();
                rtn.UnitID = chl.UnitID.ToString();
                uint testID = GetTestID(fix, item);
                if (testID == 0)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Export1Send7, item.Remark));
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    return rtn;
                }

                rtn.Barcode = GetBarcode(chl, testID);

                ndc = new NdcFile();
                // bAnalytic chooses the analysis path dictionary instead of the export one. Export
                // calls leave it false.
                if (bAnalytic)
                {
                    if (fix.DicAnalyMainNdcPath.ContainsKey(item.Index))
                        ndc.FilePathMain = fix.DicAnalyMainNdcPath[item.Index];
                }
                else
                {
                    if (fix.DicMainNdcPath.ContainsKey(item.Index))
                        ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                }
                // Called after the main path is set and before the file is opened.
                BTSDALib.BTSData.AddMoveNdcFile(chl, ndc);
                if (!ndc.OpenFile(true, false))
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Priralor8CH1Send3, chl.ChlID));
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    return rtn;
                }
                // A file with no records gets the same tip as one that failed to open.
                if (ndc.DataCount(0, 0) <= 0)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Priralor8CH1Send3, chl.ChlID));
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    return rtn;
                }

                #region 温度
                // Only in Instrument mode, every record is read with a first Seek argument of 1.
                // Each valid record overwrites Temp, so the value that remains comes from the last
                // valid record.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Instrument)
                {
                    for (uint i = 0; i < ndc.DataCount(0, 0); i++)
                    {
                        ndc.Seek(1, i + 1);
                        if (ndc.IsOK())
                        {
                            rtn.Temp = SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
                        }
                    }
                }
                #endregion
                // The test date shown in the CSV is the time of the first record.
                ndc.Seek(0, 1);
                rtn.TestTime = ndc.ATimeStr(false);

                // V1, V2 and I1 are required. If SeekDCIR fails for any of them, the result is NG
                // and the rest is not read.
                if (!ndc.SeekDCIR(_config.DcrV1, 0))
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Priralor8CH1Send4, chl.ChlID));
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    return rtn;
                }
                rtn.V1 = ndc.Volt(Unit.UnitIndex.V_1v);
                if (!ndc.SeekDCIR(_config.DcrV2, 0))
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Priralor8CH1Send5, chl.ChlID));
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    return rtn;
                }
                rtn.V2 = ndc.Volt(Unit.UnitIndex.V_1v);
                if (!ndc.SeekDCIR(_config.DcrI1, 0))
                {
                    SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Priralor8CH1Send6, chl.ChlID));
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    return rtn;
                }
                rtn.I1 = ndc.Curr(Unit.UnitIndex.I_1mA);

                // The step type of the record positioned by the I1 search decides whether I2 is
                // read.
                StepType.type type = (StepType.type)ndc.StepType();

                // I2 is read separately unless I1 and I2 share a step and that step is a
                // constant-current charge or discharge. In that case I2 is set to 0.
                if (_config.DcrI1.StepID != _config.DcrI2.StepID || (type != StepType.type.CC_DChg && type != StepType.type.CC_Chg))
                {
                    if (!ndc.SeekDCIR(_config.DcrI2, 0))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.LataError, string.Format(Common.Resource.Resource1.Priralor8CH1Send7, chl.ChlID));
                        rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                        return rtn;
                    }
                    rtn.I2 = ndc.Curr(Unit.UnitIndex.I_1mA);
                }
                else
                {
                    rtn.I2 = 0;
                }
                // In TJ space modes GetDRIR2 adds further values. When it returns false, rtn is
                // returned as it stands.
                if (SystemSet.IsTJ_Space(StartModee) && !GetDRIR2(fix, ref rtn, ndc, chl))
                    return rtn;

                #region 开路电压
                // The open-circuit voltage is the V1 point of step 1. If that point is not found,
                // OpenVolt keeps its default and the channel does not fail.
                DcrCndParam cndSeek = new DcrCndParam();
                cndSeek.StepID = 1;
                cndSeek.T = DcrCndParam.type.V1;
                if (ndc.SeekDCIR(cndSeek, 0))
                {
                    rtn.OpenVolt = ndc.Volt(Unit.UnitIndex.V_1v);
                }
                #endregion

                #region 各步次的放电时间
                // The same search object is reused. Its type changes to time while StepID still
                // equals 1, and then StepID moves to 2, the V1 step and the V2 step. Any time not
                // found keeps its default.
                cndSeek.T = DcrCndParam.type.time;
                if (ndc.SeekDCIR(cndSeek, 0))
                {
                    rtn.DChgTime1 = ndc.TestTime(Unit.UnitIndex.T_1ms);
                }
                cndSeek.StepID = 2;
                if (ndc.SeekDCIR(cndSeek, 0))
                {
                    rtn.DChgTime2 = ndc.TestTime(Unit.UnitIndex.T_1ms);
                }
                cndSeek.StepID = iStepV1ID;
                if (ndc.SeekDCIR(cndSeek, 0))
                {
                    rtn.V1Time = ndc.TestTime(Unit.UnitIndex.T_1ms);
                }
                cndSeek.StepID = iStepV2ID;
                if (ndc.SeekDCIR(cndSeek, 0))
                {
                    rtn.V2Time = ndc.TestTime(Unit.UnitIndex.T_1ms);
                }
                #endregion

                // BRIMEVIK_NEW writes a plain 1 for in range and 2 for out of range. Other modes
                // map the outcome through the configured codes, and any out-of-range value, high
                // or low, gets the Ng_Hi code, or the NG code if Ng_Hi is not configured. If OK or
                // NG is not configured, Result is left unset.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BRIMEVIK_NEW)
                {
                    // The range is inclusive at both ends. For example, with limits 10 and 20, a
                    // DCIR of 20 passes and 20.01 does not.
                    if (rtn.DCIR >= dLowLimit && rtn.DCIR <= dUpLimit)
                        rtn.Result = 1;
                    else
                        rtn.Result = 2;
                }
                else
                {
                    if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.OK) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.NG))
                    {
                        if (rtn.DCIR >= dLowLimit && rtn.DCIR <= dUpLimit)
                            rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.OK];
                        else
                            rtn.Result = _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.Ng_Hi) ? _config.DicJudgResults[BTSJudgOKNGResult.type.Ng_Hi] : _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                    }
                }

                #region Cap_Eng
                double dChgCap = 0;
                double dDChgCap = 0;
                double dChgEng = 0;
                double dDChgEng = 0;
                // The totals are summed across consecutive steps of the same direction.
                GetCyclicAccCapEne(ndc, out dChgCap, out dDChgCap, out dChgEng, out dDChgEng);

                rtn.ChargingCapacity = dChgCap;
                rtn.DischargeCapacity = dDChgCap;
                rtn.ChargingEnergy = dChgEng;
                rtn.DischargeEnergy = dDChgEng;
                #endregion

                return rtn;
            }
            catch (Exception ex)
            {
                // Values read before the exception stay in rtn, which is returned after the
                // finally block runs.
                LogFile.LogErr(string.Format("ExportSinglePriralor8Ch {0}", ex.ToString()));
                if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.NG))
                    rtn.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
            }
            finally
            {
                // Closes the file on every exit, including the early returns inside the try block.
                if (ndc != null)
                {
                    ndc.CloseFile();
                }
            }
            return rtn;
        }
        /// <summary>
        /// 创建8ch导出文件
        /// </summary>
        /// <returns></returns>
        private bool CreatePriralor8ChExportFile()
        {
            try
            {
                // The writer is reused only when both the buffer and the writer exist and were
                // opened on the same calendar day. An export just after midnight opens a new file.
                if (_csvPriralor8Ch != null && _swPriralor8Ch != null)
                {
                    if (DateTime.Now.Year == _dtPriralor8Ch.Year)
                    {
                        if (DateTime.Now.Month == _dtPriralor8Ch.Month)
                        {
                            if (DateTime.Now.Day == _dtPriralor8Ch.Day)
                            {
                                return true;
                            }
                        }
                    }
                }
                // A blank backup path is reported with fixture 0, not a specific fixture.
                if (string.IsNullOrWhiteSpace(_config.BackUpPath))
                {
                    SendTip(0, Log.Leaver.LataError, Common.Resource.Resource.Priralor8CH0Send11);
                    return false;
                }
                DirectoryInfo dir = new DirectoryInfo(_config.BackUpPath);
                // Creating a directory that already exists does nothing, so this is safe to repeat
                // on every new day.
                dir.Create();
                // The file is named after today's date as four-digit year, two-digit month and
                // two-digit day, followed by .csv, inside the backup folder.
                string filePath = _config.BackUpPath + string.Format("\\{0:D4}{1:D2}{2:D2}.csv", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // Existence is checked before the StreamWriter creates the file, so the header is
                // written only for a new file.
                bool isFileExist = File.Exists(filePath);
                if (_swPriralor8Ch != null)
                {
                    _swPriralor8Ch.Close();
                    _swPriralor8Ch = null;
                }
                // Append mode lets a restart on the same day add rows to the existing file.
                _swPriralor8Ch = new StreamWriter(filePath, true, Encoding.Default);
                _csvPriralor8Ch = new CsvStreamWriter();
                if (!isFileExist)
                {
                    // The header row is saved at once and the buffer replaced, so
                    // ExportPriralor8Ch can start its data at row 1.
                    int _iRow = 1;
                    _csvPriralor8Ch[1, _iRow++] = "Cell条码";
                    _csvPriralor8Ch[1, _iRow++] = "通道号";
                    _csvPriralor8Ch[1, _iRow++] = "测试日期";
                    _csvPriralor8Ch[1, _iRow++] = "开路电压(mV)";
                    _csvPriralor8Ch[1, _iRow++] = "I1(mA)";
                    _csvPriralor8Ch[1, _iRow++] = "放电时间(s)";
                    _csvPriralor8Ch[1, _iRow++] = "V1(mV)";

                    _csvPriralor8Ch[1, _iRow++] = "I2(mA)";
                    _csvPriralor8Ch[1, _iRow++] = "放电时间(s)";
                    _csvPriralor8Ch[1, _iRow++] = "V2(mV)";
                    _csvPriralor8Ch[1, _iRow++] = "△I(mA)";
                    _csvPriralor8Ch[1, _iRow++] = "△V(mV)";
                    _csvPriralor8Ch[1, _iRow++] = "DCIR(mΩ)";
                    _csvPriralor8Ch[1, _iRow++] = "判定结果";
                    _csvPriralor8Ch.Save(_swPriralor8Ch);
                    _csvPriralor8Ch = new CsvStreamWriter();
                }
                // The open date is recorded only after everything succeeded.
                _dtPriralor8Ch = DateTime.Now;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(0, Log.Leaver.LataError, ex.Message);
                // With the buffer set to null, the next call cannot take the reuse path and tries
                // to open the file again.
                _csvPriralor8Ch = null;
                return false;
            }
        }

        /// <summary>
        /// 从数据中取得累计容量/累计能量的值
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="ChargingCapacity"></param>
        /// <param name="DischargeCapacity"></param>
        /// <param name="ChargingEnergy"></param>
        /// <param name="DischargeEnergy"></param>
        private void GetCyclicAccCapEne(NdcFile ndc,
                                    out double ChargingCapacity,
                                    out double DischargeCapacity,
                                    out double ChargingEnergy,
                                    out double DischargeEnergy)
        {
            // Calls the full version with summing turned on and discards the last charge type.
            ChargeType lastBkType = ChargeType.eUndef;
            GetCyclicAccCapEne(ndc, out ChargingCapacity,
             out DischargeCapacity,
              out ChargingEnergy,
              out DischargeEnergy,
              out lastBkType,
              true
                );
        }
        /// <summary>
        /// 从数据中取得累计容量/累计能量的值
        /// </summary>
        private void GetCyclicAccCapEne(NdcFile ndc,
                    out double ChargingCapacity,
                    out double DischargeCapacity,
                    out double ChargingEnergy,
                    out double DischargeEnergy,
                    out ChargeType lastChargeType,
                    bool isSum = true)
        {
            // All outputs stay 0 when no record parses.
            ChargingCapacity = 0;
            DischargeCapacity = 0;
            ChargingEnergy = 0;
            DischargeEnergy = 0;
            lastChargeType = ChargeType.eUndef;
            // singleStepCap and singleStepEng hold the latest value of the current step. When the
            // step changes, they are added into sumCap and sumEng, so those sums cover the
            // finished steps of the current run.
            double singleStepCap = 0;
            double singleStepEng = 0;
            double sumCap = 0;
            double sumEng = 0;
            uint stepId = 0;
            for (uint i = 0; i < ndc.DataCount(0, 0); i++)
            {
                ndc.Seek(0, i + 1);
                if (ndc.IsOK())
                {
                    //以step为单位进行判断
                    if (stepId != ndc.StepID())
                    {
                        sumCap += singleStepCap;
                        sumEng += singleStepEng;
                    }
                    stepId = ndc.StepID();

                    StepType.type stepType = (StepType.type)ndc.StepType();

                    if (StepType.IsCharge(stepType))
                    {
                        // The sums restart whenever the direction switches, or at every charge
                        // step when isSum is false. For example, charge 100, charge 50, rest,
                        // charge 30 gives 180 mAh. A discharge step before the last charge would
                        // make the charge result 30.
                        if (!isSum || ChargeType.eCharge != lastChargeType)
                        {
                            sumCap = 0;
                            sumEng = 0;
                        }
                        lastChargeType = ChargeType.eCharge;

                        // The reported total is the finished steps of the run plus the current
                        // record's own value.
                        singleStepCap = ndc.CCap(Unit.UnitIndex.C_1mAh);
                        singleStepEng = ndc.CEng(Unit.UnitIndex.E_1mWh);
                        ChargingCapacity = sumCap + ndc.CCap(Unit.UnitIndex.C_1mAh);
                        ChargingEnergy = sumEng + ndc.CEng(Unit.UnitIndex.E_1mWh);
                    }
                    else if (StepType.IsDisCharge(stepType))
                    {
                        if (!isSum || ChargeType.eDisCharge != lastChargeType)
                        {
                            sumCap = 0;
                            sumEng = 0;
                        }
                        lastChargeType = ChargeType.eDisCharge;

                        singleStepCap = ndc.DCap(Unit.UnitIndex.C_1mAh);
                        singleStepEng = ndc.DEng(Unit.UnitIndex.E_1mWh);
                        DischargeCapacity = sumCap + ndc.DCap(Unit.UnitIndex.C_1mAh);
                        DischargeEnergy = sumEng + ndc.DEng(Unit.UnitIndex.E_1mWh);
                    }
                    else
                    {
                        // Rest and other step types add nothing, but they do not break a run,
                        // because lastChargeType is kept.
                        singleStepCap = 0;
                        singleStepEng = 0;
                    }

                }
            }
        }
        #endregion

        /// <summary>
        /// 从MES获取条码
        /// </summary>
        public bool PRIRALORGetBarCodeFromMes(FixtureStatus fix)
        {
            // DicStartInfo is keyed by FixtureID, not by the 0-based index. A missing key throws.
            if (string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode))
            {
                SendTip(fix.FixtureID, Log.Leaver.LataError, Common.Resource.Resource.trayBarcodeEmpty);
                return false;
            }

            List<FixtureConfig> fixCfgs = _config.GetChlConfig(fix.FixtureID - 1);
            // The progress condition comes from the first channel's device, so at least one
            // channel configuration is required.
            ProgressCnd progCnd = GetProgressCnd(fix, fixCfgs[0].DevID); ;
            if (progCnd == null)
            {
                return false;
            }

            List<BarcodeDefine> listBarCode = new List<BarcodeDefine>();

            if (!string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode))
            {
                fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode;

                // On failure the tray code is kept, so a retry queries the same tray.
                if (!PRIRALOR_MesInterFace(fix, ref listBarCode, _config.DicStartInfo[fix.FixtureID].LeftTrayCode, progCnd.FixTestCount))//根据左工位产品Index重新排序
                {
                    return false;
                }

                // IP_Station keeps the tray code until the last row, so several passes use one
                // tray. Other modes clear it after a single use.
                if (StartModee == SystemSet.StartMode.IP_Station)
                {
                    if (progCnd.bLastRow)
                    {
                        _config.DicStartInfo[fix.FixtureID].LeftTrayCode = string.Empty;
                    }
                }
                else
                {
                    _config.DicStartInfo[fix.FixtureID].LeftTrayCode = string.Empty;
                }
            }

            // The fixture takes the new list, which may be empty if the MES returned nothing.
            fix.ListBarcode = listBarCode;
            fix.GetBarcodeFinished = true;
            SetFixBarcode(fix, listBarCode);
            // The tray code is saved under a key such as TrayCode3 for fixture 3.
            WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
            SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.TrayNo + ":" + fix.TrayCode);
            SendTip(fix.FixtureID, Log.Leaver.LataSuccess, Common.Resource.Resource.wcfBarcodeSuccess);
            return true;
        }
    }
}
