/*
 * Builds a GARRIVAN charge/discharge report. For each started channel of a fixture it opens the
 * channel's NDC data file, reads voltages from custom variables, temperatures from DBC signals,
 * and the capacity and back-charge ratio at configured steps, then stores one GARRIVANExportData
 * row per channel. Units found along the way are recorded once in _GARRIVANExportUnit, and the
 * Excel header writer turns them into "(unit)" suffixes. GetExportDataGARRIVAN therefore has to
 * run before the sheet-write event fires, because it clears and refills both shared collections.
 * The sheet handler writes a three-row, 38-column header and then passes the same event to the
 * data writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;
using static Common.SysSet;
using Common.Nda;
using Common.Nda.Curve;
using Common.Ndc;
using Common.Resource;

using BTSDALib;
using BtsExcel = BTSDALib.Export.BtsExcel;
using Network;
using NPOI.OpenXmlFormats.Spreadsheet;
using Proto;
using static Common.Log;
using static Common.MiniCellConfig;

namespace AutoLine
{
    public partial class AutoLine
    {

        #region GARRIVAN


        /// <summary>
        /// 获取指定夹具的子项
        /// 添加实际测试启动的判断
        /// 获取源NDC文件路径
        /// 根据指定的条件生成输出NDC文件的循环信息。
        /// 根据特征工步获取指定的DCR输出的数值 最大最小以及压差
        /// 获取DBC参数值
        /// 根据带度生成数据的
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetExportDataGARRIVAN(FixtureStatus fix)
        {
            // Collects one GARRIVAN export row per started channel of the fixture. It returns false
            // when the fixture config, the start time or a channel lookup fails, or when anything
            // throws. A channel whose NDC path can't be found or whose file won't open is reported
            // and skipped, and the method still returns true.
            try
            {
                // Both shared collections are reset before anything else. After a failed or
                // partial run they hold only what this run produced: the units that the header
                // writer reads and the rows gathered so far.
                _GARRIVANExportUnit.Clear();
                _GARRIVANExportDataList.Clear();

                using (FuncTime funcTime = new FuncTime("GetExportDataGARRIVAN", 1000, true))
                {
                    // One NdcFile instance is reused for every channel. Each pass sets
                    // FilePathMain and reassigns ListDbc, Smbus and CusVarGroup before any values
                    // are read from it.
                    NdcFile ndcFilePath = new NdcFile();

                    // The fixture config list is fetched with a zero-based index, hence FixtureID
                    // - 1. A null list ends the export before any row is built.
                    List<FixtureConfig> listFixture = GetlistFixtureConfig(fix.FixtureID - 1);
                    if (listFixture == null)
                        return false;

                    DateTime dt;
                    // Only the success of GetStartTime matters here. Rows are stamped with the
                    // current time further down, not with dt.
                    if (!GetStartTime(fix, out dt))
                        return false;

                    // The result list on the fixture is cleared here, although this method adds
                    // its rows only to _GARRIVANExportDataList.
                    fix.ListTestResult.Clear();

                    for (int i = 0; i < listFixture.Count; i++)
                    {
                        var fixConfig = listFixture[i];
                        // A channel that did not start is skipped quietly, with no row, no tip and
                        // no log entry.
                        if (!EliminationNoStartChl(fix, fixConfig))
                            continue;

                        // Unlike the file problems handled below, a channel that can't be found
                        // stops the whole loop with false. Rows already added for earlier channels
                        // stay in _GARRIVANExportDataList.
                        Channel chl = LookForChl(fix.FixtureID, fixConfig, false);
                        if (chl == null)
                            return false;

                        string barCode = MySql.GetBarcode(chl);

                        // testid picks the NDC file and the step list for this config. MainStep
                        // below is read with the channel's RtTestID instead.
                        uint testid = GetTestID(fix, fixConfig);

                        //根据通道获取ndc文件路径
                        if (fix.DicMainNdcPath.ContainsKey(fixConfig.Index))
                        {
                            // A main NDC path that the fixture already holds for this config index
                            // wins. Otherwise the path is resolved from the channel and testid.
                            ndcFilePath.FilePathMain = fix.DicMainNdcPath[fixConfig.Index];
                        }
                        else
                        {
                            string filePath = "";
                            string size = "";
                            if (!GetNDCFilePath(chl, testid, ref filePath, ref size))
                            {
                                // On a path-lookup failure the message is stored in fix.Errorr and
                                // sent as a tip, but it is not written to the log file, and the
                                // loop moves on. Since every failure overwrites fix.Errorr, it
                                // ends up holding the last one in the run.
                                fix.Errorr = string.Format(Common.Resource.Resource1.getNdcPathErr, chl.ToString());
                                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                                continue;
                            }

                            ndcFilePath.FilePathMain = filePath;
                        }

                        // The file is registered with BTSData before OpenFile(true) is tried. An
                        // open failure is tipped, logged and the channel is skipped without a row.
                        BTSData.AddMoveNdcFile(chl, ndcFilePath, null);
                        if (!ndcFilePath.OpenFile(true))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, fixConfig.Remark);
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            LogFile.LogErr(fix.Errorr);
                            continue;
                        }

                        #region 数据计算
                        //根据条件生成输出NDC文件的循环信息。
                        NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new NdcFile.CycleStatisticsCnd();

                        // The statistics condition uses ICC cycle mode with CCStep, DCStep,
                        // RestStep and Aux switched on and AutolineAccStepCap set. It is applied
                        // by CycleStatisticsEx only after the signal definitions below are
                        // attached to the file.
                        cycleStatisticsCnd.AutolineAccStepCap = true;
                        cycleStatisticsCnd.CycleMode.CycleMode = CycleMode.ICC;
                        cycleStatisticsCnd.CCStep = true;
                        cycleStatisticsCnd.DCStep = true;
                        cycleStatisticsCnd.RestStep = true;
                        cycleStatisticsCnd.Aux = true;

                        //启动判断
                        MySql.GetCurrTestID(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);


                        // MainStep is read with chl.RtTestID. Its ListDbc, Smbus and CusVarGroup
                        // are handed to the DBC decoding and to the file, and its ListStep is
                        // searched later for the back-charging step.
                        Step MainStep = MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.RtTestID, -1);

                        //遍历通道获取DCR数据
                        listStep = MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testid);

                        //解析CusVar 和DBC
                        GARRAVEX.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, MainStep.ListDbc, MainStep.Smbus, MainStep.CusVarGroup, chl.RtTestID, -1);


                        // A new Channel built from chl carries testid, so the range lookup is made
                        // for the exported test without setting TestID on chl itself.
                        Channel curr_chl = new Channel(chl);
                        curr_chl.TestID = testid;

                        MySql.GetChlRange(curr_chl.SvrIP, curr_chl);

                        // listStep is decoded with the charge current range of the copied channel
                        // and with MainStep passed in, before MainStep's definitions are copied to
                        // the file.
                        ProtoStep.Decode(listStep, curr_chl.ChgCurrRange, chl.DevType, MainStep, false);
                        // The DBC list, SMBus and custom-variable group are set on the file before
                        // CycleStatisticsEx, GetAllDbc and GetAllCustomVar run, so those calls see
                        // this channel's definitions rather than the previous channel's.
                        ndcFilePath.ListDbc = MainStep.ListDbc;
                        ndcFilePath.Smbus = MainStep.Smbus;
                        ndcFilePath.CusVarGroup = MainStep.CusVarGroup;

                        GARRIVANExportData exportData = new GARRIVANExportData();


                        // Date is the moment the row is built, not the test start time.
                        exportData.Date = DateTime.Now;
                        exportData.BarCode = barCode;

                        ndcFilePath.CycleStatisticsEx(cycleStatisticsCnd);

                        // DBC signals feed the four temperatures through GetTupleSignal and
                        // DbcValue. Custom variables feed the voltage trio through
                        // GetTupleCustomVar and CustomVarValue.
                        var listDBC = ndcFilePath.GetAllDbc();
                        var listCusVar = ndcFilePath.GetAllCustomVar();

                        //获取CusVar  DBC数据
                        foreach (KeyValuePair<GARRIVANValueType, DcrCndParam> item in _config.GARRIVANValueStepEx)
                        {
                            // Each configured entry pairs an export slot (key) with the step
                            // condition (value) used to locate it in the file. A key that none of
                            // the blocks below tests adds nothing to the row.
                            GARRIVANValueType key = item.Key;
                            DcrCndParam value = item.Value;

                            // If SeekDCIR finds nothing for the condition, the entry is skipped
                            // and the related fields keep whatever a new GARRIVANExportData holds.
                            // Matched entries are read at ndcFilePath.SeqID(true).
                            if (ndcFilePath.SeekDCIR(value, 0))
                            {
                                // Six keys fill a max/min/diff voltage trio. EndStepV and
                                // DChgOverVoltStepV are also tested in the temperature block
                                // below, so a single seek for either one fills both the voltages
                                // and the T1–T4 values of that phase.
                                if (key == GARRIVANValueType.ChgOvervoltageStepV ||
                                    key == GARRIVANValueType.DChgOverVoltStepV ||
                                    key == GARRIVANValueType.ChgSTp || key == GARRIVANValueType.DChgSTp ||
                                    key == GARRIVANValueType.StartStepV ||
                                    key == GARRIVANValueType.EndStepV)
                                {
                                    // The dictionary indexer throws KeyNotFoundException if
                                    // GARRIVAN_MaxV is not configured. The catch then fails the whole
                                    // fixture.
                                    var tupleMaxV = ndcFilePath.GetTupleCustomVar(listCusVar, _config.SZ_GYDBCSignal[GARRIVANParamName.GARRIVAN_MaxV]);
                                    // If the custom variable is not found, the tuple is null and
                                    // both the field and its unit are left untouched.
                                    if (tupleMaxV != null)
                                    {
                                        // Units are written only while they are still empty, so
                                        // the first channel that has this variable fixes the
                                        // header unit for the whole sheet. The header says V;
                                        // readings in kV or mV are converted below, and any other
                                        // unit is passed on unchanged.
                                        if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitMaxVolt))
                                        {
                                            _GARRIVANExportUnit.UnitMaxVolt = "V";
                                        }

                                        double maxV = ndcFilePath.CustomVarValue(tupleMaxV, ndcFilePath.SeqID(true));
                                        // Units are compared case-insensitively via ToLower. Per
                                        // the inline notes, a value goes to the base unit and back
                                        // out in volts, so 3650 mV becomes 3.65 V. If Unit is
                                        // null, ToLower throws and the catch fails the whole
                                        // fixture.
                                        if (tupleMaxV.Item3.Unit.ToLower() == "kv")
                                        {
                                            maxV = SystemUnit.ToBaseValue(maxV, Unit.UnitIndex.KV);//转为 V的基本单位
                                            maxV = SystemUnit.ToDisplayValue(maxV, Unit.UnitIndex.V);
                                        }
                                        else if (tupleMaxV.Item3.Unit.ToLower() == "mv")
                                        {
                                            maxV = SystemUnit.ToBaseValue(maxV, Unit.UnitIndex.MV);//转为V的基本单位
                                            maxV = SystemUnit.ToDisplayValue(maxV, Unit.UnitIndex.V);
                                        }

                                        // Only one of these tests can match, since key is a single
                                        // value. That key decides which phase slot gets the
                                        // maximum.
                                        if (key == GARRIVANValueType.StartStepV) //初始
                                        {
                                            exportData.StartMaxVolt = maxV;
                                        }
                                        if (key == GARRIVANValueType.EndStepV) //充电结束
                                        {
                                            exportData.ChgEndMaxVolt = maxV;
                                        }
                                        if (key == GARRIVANValueType.DChgOverVoltStepV) //放电结束
                                        {
                                            exportData.DChgEndMaxVolt = maxV;
                                        }
                                        if (key == GARRIVANValueType.ChgOvervoltageStepV) //工厂检测
                                        {
                                            exportData.FactoryMaxVolt = maxV;
                                        }
                                        if (key == GARRIVANValueType.ChgSTp) //充电冲击
                                        {
                                            exportData.ChgStrikeMaxVolt = maxV;
                                        }
                                        if (key == GARRIVANValueType.DChgSTp)//放电冲击
                                        {
                                            exportData.DChgStrikeMaxVolt = maxV;
                                        }
                                    }

                                    // The minimum voltage follows the same steps and goes into the
                                    // same phase slot as the maximum. A missing GARRIVAN_MinV
                                    // entry in SZ_GYDBCSignal throws just like GARRIVAN_MaxV.
                                    var tupleMinV = ndcFilePath.GetTupleCustomVar(listCusVar, _config.SZ_GYDBCSignal[GARRIVANParamName.GARRIVAN_MinV]);
                                    if (tupleMinV != null)
                                    {
                                        if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitMinVolt))
                                        {
                                            _GARRIVANExportUnit.UnitMinVolt = "V";
                                        }

                                        double minV = ndcFilePath.CustomVarValue(tupleMinV, ndcFilePath.SeqID(true));
                                        if (tupleMinV.Item3.Unit.ToLower() == "kv")
                                        {
                                            minV = SystemUnit.ToBaseValue(minV, Unit.UnitIndex.KV);//转为 V的基本单位
                                            minV = SystemUnit.ToDisplayValue(minV, Unit.UnitIndex.V);
                                        }
                                        else if (tupleMinV.Item3.Unit.ToLower() == "mv")
                                        {
                                            minV = SystemUnit.ToBaseValue(minV, Unit.UnitIndex.MV);//转为V的基本单位
                                            minV = SystemUnit.ToDisplayValue(minV, Unit.UnitIndex.V);
                                        }

                                        if (key == GARRIVANValueType.StartStepV) //初始
                                        {
                                            exportData.StartMinVolt = minV;
                                        }
                                        if (key == GARRIVANValueType.EndStepV) //充电结束
                                        {
                                            exportData.ChgEndMinVolt = minV;
                                        }
                                        if (key == GARRIVANValueType.DChgOverVoltStepV) //放电结束
                                        {
                                            exportData.DChgEndMinVolt = minV;
                                        }
                                        if (key == GARRIVANValueType.ChgOvervoltageStepV) //工厂检测
                                        {
                                            exportData.FactoryMinVolt = minV;
                                        }
                                        if (key == GARRIVANValueType.ChgSTp) //充电冲击
                                        {
                                            exportData.ChgStrikeMinVolt = minV;
                                        }
                                        if (key == GARRIVANValueType.DChgSTp)//放电冲击
                                        {
                                            exportData.DChgStrikeMinVolt = minV;
                                        }
                                    }

                                    // The voltage difference is reported in mV rather than V. kV
                                    // and V readings are converted, so 0.012 V becomes 12 mV, and
                                    // an mV reading or any other unit passes through as read.
                                    var tupleDiffV = ndcFilePath.GetTupleCustomVar(listCusVar, _config.SZ_GYDBCSignal[GARRIVANParamName.GARRIVAN_DiffV]);
                                    if (tupleDiffV != null)
                                    {
                                        if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitDiffVolt))
                                        {
                                            // This default differs from the max/min voltage units
                                            // because the difference is shown in millivolts.
                                            _GARRIVANExportUnit.UnitDiffVolt = "mV";
                                        }

                                        double diffV = ndcFilePath.CustomVarValue(tupleDiffV, ndcFilePath.SeqID(true));
                                        if (tupleDiffV.Item3.Unit.ToLower() == "kv")
                                        {
                                            diffV = SystemUnit.ToBaseValue(diffV, Unit.UnitIndex.KV);//转为 V的基本单位
                                            diffV = SystemUnit.ToDisplayValue(diffV, Unit.UnitIndex.MV);//显示为mV
                                        }
                                        else if (tupleDiffV.Item3.Unit.ToLower() == "v")
                                        {
                                            diffV = SystemUnit.ToBaseValue(diffV, Unit.UnitIndex.V);//转为V的基本单位
                                            diffV = SystemUnit.ToDisplayValue(diffV, Unit.UnitIndex.MV);//显示为mV
                                        }

                                        if (key == GARRIVANValueType.StartStepV) //初始
                                        {
                                            exportData.StartDiffVolt = diffV;
                                        }
                                        if (key == GARRIVANValueType.EndStepV) //充电结束
                                        {
                                            exportData.ChgEndDiffVolt = diffV;
                                        }
                                        if (key == GARRIVANValueType.DChgOverVoltStepV) //放电结束
                                        {
                                            exportData.DChgEndDiffVolt = diffV;
                                        }
                                        if (key == GARRIVANValueType.ChgOvervoltageStepV) //工厂检测
                                        {
                                            exportData.FactoryDiffVolt = diffV;
                                        }
                                        if (key == GARRIVANValueType.ChgSTp) //充电冲击
                                        {
                                            exportData.ChgStrikeDiffVolt = diffV;
                                        }
                                        if (key == GARRIVANValueType.DChgSTp)//放电冲击
                                        {
                                            exportData.DChgStrikeDiffVolt = diffV;
                                        }
                                    }
                                }

                                //温度
                                if (key == GARRIVANValueType.ChgStartStepT || key == GARRIVANValueType.EndStepV || key == GARRIVANValueType.DChgStartStepT || key == GARRIVANValueType.DChgOverVoltStepV)
                                {
                                    // Temperatures come from DBC signals, not from custom
                                    // variables. Four keys select the phase: ChgStartStepT,
                                    // EndStepV (charge end), DChgStartStepT and DChgOverVoltStepV
                                    // (discharge end).
                                    var tupleT1 = ndcFilePath.GetTupleSignal(listDBC, _config.SZ_GYDBCSignal[GARRIVANParamName.GARRIVAN_T1]);
                                    if (tupleT1 != null)
                                    {
                                        if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT1))
                                        {
                                            // The temperature unit is copied from the first signal
                                            // definition found, and the value itself is not
                                            // converted, so the header shows that signal's unit as
                                            // it stands.
                                            _GARRIVANExportUnit.UnitT1 = tupleT1.Item3.Unit;
                                        }
                                        double t1 = ndcFilePath.DbcValue(tupleT1, ndcFilePath.SeqID(true));

                                        // An else-if chain is used here because the four phase
                                        // keys are distinct, so at most one field of T1 is set per
                                        // entry.
                                        if (key == GARRIVANValueType.ChgStartStepT)
                                        {
                                            exportData.ChgStartT1 = t1;
                                        }
                                        else if (key == GARRIVANValueType.EndStepV)
                                        {
                                            exportData.ChgEndT1 = t1;
                                        }
                                        else if (key == GARRIVANValueType.DChgStartStepT)
                                        {
                                            exportData.DChgStartT1 = t1;
                                        }
                                        else if (key == GARRIVANValueType.DChgOverVoltStepV)
                                        {
                                            exportData.DChgEndT1 = t1;
                                        }
                                    }

                                    // T2 is read the same way as T1, with its own configured
                                    // signal name and its own header unit.
                                    var tupleT2 = ndcFilePath.GetTupleSignal(listDBC, _config.SZ_GYDBCSignal[GARRIVANParamName.GARRIVAN_T2]);
                                    if (tupleT2 != null)
                                    {
                                        if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT2))
                                        {
                                            _GARRIVANExportUnit.UnitT2 = tupleT2.Item3.Unit;
                                        }
                                        double t2 = ndcFilePath.DbcValue(tupleT2, ndcFilePath.SeqID(true));
                                        if (key == GARRIVANValueType.ChgStartStepT)
                                        {
                                            exportData.ChgStartT2 = t2;
                                        }
                                        else if (key == GARRIVANValueType.EndStepV)
                                        {
                                            exportData.ChgEndT2 = t2;
                                        }
                                        else if (key == GARRIVANValueType.DChgStartStepT)
                                        {
                                            exportData.DChgStartT2 = t2;
                                        }
                                        else if (key == GARRIVANValueType.DChgOverVoltStepV)
                                        {
                                            exportData.DChgEndT2 = t2;
                                        }
                                    }

                                    // T3 follows the T1 pattern with the GARRIVAN_T3 signal.
                                    var tupleT3 = ndcFilePath.GetTupleSignal(listDBC, _config.SZ_GYDBCSignal[GARRIVANParamName.GARRIVAN_T3]);
                                    if (tupleT3 != null)
                                    {
                                        if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT3))
                                        {
                                            _GARRIVANExportUnit.UnitT3 = tupleT3.Item3.Unit;
                                        }
                                        double t3 = ndcFilePath.DbcValue(tupleT3, ndcFilePath.SeqID(true));

                                        if (key == GARRIVANValueType.ChgStartStepT)
                                        {
                                            exportData.ChgStartT3 = t3;
                                        }
                                        else if (key == GARRIVANValueType.EndStepV)
                                        {
                                            exportData.ChgEndT3 = t3;
                                        }
                                        else if (key == GARRIVANValueType.DChgStartStepT)
                                        {
                                            exportData.DChgStartT3 = t3;
                                        }
                                        else if (key == GARRIVANValueType.DChgOverVoltStepV)
                                        {
                                            exportData.DChgEndT3 = t3;
                                        }
                                    }

                                    // T4 follows the T1 pattern with the GARRIVAN_T4 signal. A
                                    // missing signal name in SZ_GYDBCSignal throws here as well.
                                    var tupleT4 = ndcFilePath.GetTupleSignal(listDBC, _config.SZ_GYDBCSignal[GARRIVANParamName.GARRIVAN_T4]);
                                    if (tupleT4 != null)
                                    {
                                        if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT4))
                                        {
                                            _GARRIVANExportUnit.UnitT4 = tupleT4.Item3.Unit;
                                        }
                                        double t4 = ndcFilePath.DbcValue(tupleT4, ndcFilePath.SeqID(true));
                                        if (key == GARRIVANValueType.ChgStartStepT)
                                        {
                                            exportData.ChgStartT4 = t4;
                                        }
                                        else if (key == GARRIVANValueType.EndStepV)
                                        {
                                            exportData.ChgEndT4 = t4;
                                        }
                                        else if (key == GARRIVANValueType.DChgStartStepT)
                                        {
                                            exportData.DChgStartT4 = t4;
                                        }
                                        else if (key == GARRIVANValueType.DChgOverVoltStepV)
                                        {
                                            exportData.DChgEndT4 = t4;
                                        }
                                    }
                                }

                                if (key == GARRIVANValueType.DChgCapStep)
                                {
                                    // The capacity does not use the seek position. Per the inline
                                    // note, Cap(AH) is the file-wide figure, and the key only
                                    // needs its seek to succeed.
                                    double cap = ndcFilePath.Cap(Unit.UnitIndex.AH);//这个cap是全局的cap目前只是读取带度的
                                    if (string.IsNullOrEmpty(_GARRIVANExportUnit.UnitCap))
                                    {
                                        _GARRIVANExportUnit.UnitCap = "Ah";
                                    }
                                    exportData.DChgCap = cap;
                                }


                                if (key == GARRIVANValueType.BackCharging)
                                {
                                    // The % unit is recorded even when the step lookup below fails
                                    // and RChg stays unset.
                                    if (string.IsNullOrWhiteSpace(_GARRIVANExportUnit.UnitRChg))
                                    {
                                        _GARRIVANExportUnit.UnitRChg = "%";
                                    }
                                    //获取回充工步的充电容量 / 放电容量*100
                                    var stepItem = MainStep.ListStep.Where(s => s.StepID == value.StepID).FirstOrDefault();
                                    if (stepItem != null)
                                    {
                                        // This uses the step's configured limit capacity converted
                                        // to Ah, not a measured charge value.
                                        double chargeCap = SystemUnit.ToDisplayValue(stepItem.Limit.limitCap, Unit.UnitIndex.AH);
                                        // Example: a limit of 5 Ah against a DChgCap of 50 Ah
                                        // gives 10 (%). The result uses whatever DChgCap holds
                                        // now, so it depends on a DChgCapStep entry having been
                                        // handled earlier in the enumeration. If DChgCap is 0, the
                                        // double division gives infinity or NaN instead of
                                        // throwing.
                                        exportData.RChg = chargeCap / exportData.DChgCap * 100;
                                    }
                                }
                            }

                        }

                        // A row is added for every channel that opened its file, even when no
                        // configured entry matched and every value is still at its default.
                        _GARRIVANExportDataList.Add(exportData);

                        #endregion
                    }
                }

                // The method also returns true when every channel was skipped and the list is
                // empty.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the export with false, for example a missing SZ_GYDBCSignal
                // key or a null unit string. Rows added before the failure stay in
                // _GARRIVANExportDataList.
                LogFile.LogErr("GetExportDataGARRIVAN" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Handler for the BtsExcel sheet-write event. The header goes first so that rows 0–2 come
        /// before the data rows in the stream. Because the title method has its own try/catch, a
        /// header failure is logged and the data writer still runs.
        /// </summary>
        void GARRIVAN_fnSheetData_OnWriteSheet(object sender, BtsExcel.EventWriteSheet e)
        {
            try
            {
                using (FuncTime funcTime = new FuncTime("GARRIVAN_fnSheetData_OnWriteSheet", 100, true))
                {
                    GARRIVAN_fnSheetData_OnWriteSheetTitle(e);
                    GARRIVAN_fnSheetData_OnWriteSheetData(e);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The event returns normally, so the export carries on.
                LogFile.LogErr("GARRIVAN_fnSheetData_OnWriteSheet()" + ex.ToString());
            }
        }

        /// <summary>
        /// 写Excel表头
        /// </summary>
        /// <param name="e"></param>
        void GARRIVAN_fnSheetData_OnWriteSheetTitle(BtsExcel.EventWriteSheet e)
        {
            try
            {
                using (FuncTime funcTime = new FuncTime("GARRIVAN_fnSheetData_OnWriteSheetTitle", 100, true))
                {
                    //解决导出的单位是空
                    string maxVolt = string.Empty;
                    // Each suffix stays empty when no channel supplied that unit, and the header
                    // then shows the bare label, for example 最高电压 instead of 最高电压(V).
                    string minV = string.Empty;
                    string diffV = string.Empty;
                    // diffo, diffp, diffq and diffr hold the T1, T2, T3 and T4 unit suffixes.
                    string diffo = string.Empty;
                    string diffp = string.Empty;
                    string diffq = string.Empty;
                    string diffr = string.Empty;
                    string capUnit = string.Empty;
                    string rChgUnit = string.Empty;

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitMaxVolt))
                    {
                        maxVolt = "(" + _GARRIVANExportUnit.UnitMaxVolt + ")";
                    }

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitMinVolt))
                    {
                        minV = "(" + _GARRIVANExportUnit.UnitMinVolt + ")";
                    }

                    // Example: UnitDiffVolt "mV" turns the label 压差 into 压差(mV) in each of the six
                    // voltage groups.
                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitDiffVolt))
                    {
                        diffV = "(" + _GARRIVANExportUnit.UnitDiffVolt + ")";
                    }

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT1))
                    {
                        diffo = "(" + _GARRIVANExportUnit.UnitT1 + ")";
                    }

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT2))
                    {
                        diffp = "(" + _GARRIVANExportUnit.UnitT2 + ")";
                    }

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT3))
                    {
                        diffq = "(" + _GARRIVANExportUnit.UnitT3 + ")";
                    }

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitT4))
                    {
                        diffr = "(" + _GARRIVANExportUnit.UnitT4 + ")";
                    }

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitCap))
                    {
                        capUnit = "(" + _GARRIVANExportUnit.UnitCap + ")";
                    }

                    if (!string.IsNullOrEmpty(_GARRIVANExportUnit.UnitRChg))
                    {
                        rChgUnit = "(" + _GARRIVANExportUnit.UnitRChg + ")";
                    }

                    // Row 0 is the title. The same text is written into all 38 columns (0–37) with
                    // _headStyleno, which matches the width of the column-name row below.
                    AddRowHead(e.stream, 0);
                    CT_Cell cell = GetCellValue("充放电测试数据");
                    for (int j = 0; j < 38; j++)
                    {
                        AddCell(e.stream, 0, j, cell.v, cell.t, _headStyleno);
                    }

                    AddRowTail(e.stream);

                    // Row 1 holds group labels at the first column of each group: 2 start
                    // voltages, 5 charge-start temperatures, 9 charge end, 16 discharge start, 20
                    // discharge end, 27 capacity, 28 back-charge, 29 factory check, 32 charge
                    // strike and 35 discharge strike.
                    AddRowHead(e.stream, 1);
                    cell = GetCellValue("日期");
                    AddCell(e.stream, 1, 0, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("条码");
                    AddCell(e.stream, 1, 1, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("初始");
                    AddCell(e.stream, 1, 2, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("充电初始");
                    AddCell(e.stream, 1, 5, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("充电末期");
                    AddCell(e.stream, 1, 9, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("放电初始");
                    AddCell(e.stream, 1, 16, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("放电末期");
                    AddCell(e.stream, 1, 20, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("放电容量" + capUnit);
                    AddCell(e.stream, 1, 27, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("回充" + rChgUnit);
                    AddCell(e.stream, 1, 28, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("出厂电压差");
                    AddCell(e.stream, 1, 29, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("充电冲击");
                    AddCell(e.stream, 1, 32, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("放电冲击");
                    AddCell(e.stream, 1, 35, cell.v, cell.t, _headStyle);
                    // cell still holds the discharge-strike label, so column 37 receives the same
                    // text as column 35.
                    AddCell(e.stream, 1, 37, cell.v, cell.t, _headStyle);

                    AddRowTail(e.stream);

                    // Row 2 names each column. Date and barcode repeat row 1's text in columns 0
                    // and 1.
                    AddRowHead(e.stream, 2);
                    cell = GetCellValue("日期");
                    AddCell(e.stream, 2, 0, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("条码");
                    AddCell(e.stream, 2, 1, cell.v, cell.t, _headStyle);

                    //初始
                    cell = GetCellValue("最高电压" + maxVolt);
                    AddCell(e.stream, 2, 2, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("最低电压" + minV);
                    AddCell(e.stream, 2, 3, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("压差" + diffV);
                    AddCell(e.stream, 2, 4, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T1" + diffo);
                    AddCell(e.stream, 2, 5, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T2" + diffp);
                    AddCell(e.stream, 2, 6, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T3" + diffq);
                    AddCell(e.stream, 2, 7, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T4" + diffr);
                    AddCell(e.stream, 2, 8, cell.v, cell.t, _headStyle);

                    //充电结束 极值
                    cell = GetCellValue("电芯T1" + diffo);
                    // The charge-end group lists its four temperatures first (9–12) and its
                    // voltages after (13–15). The discharge-end group uses the same order (20–26),
                    // while the start group puts the voltages first.
                    AddCell(e.stream, 2, 9, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T2" + diffp);
                    AddCell(e.stream, 2, 10, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T3" + diffq);
                    AddCell(e.stream, 2, 11, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T4" + diffr);
                    AddCell(e.stream, 2, 12, cell.v, cell.t, _headStyle);

                    cell = GetCellValue("最高电压" + maxVolt);
                    AddCell(e.stream, 2, 13, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("最低电压" + minV);
                    AddCell(e.stream, 2, 14, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("压差" + diffV);
                    AddCell(e.stream, 2, 15, cell.v, cell.t, _headStyle);

                    //放电初始
                    cell = GetCellValue("电芯T1" + diffo);
                    AddCell(e.stream, 2, 16, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T2" + diffp);
                    AddCell(e.stream, 2, 17, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T3" + diffq);
                    AddCell(e.stream, 2, 18, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T4" + diffr);
                    AddCell(e.stream, 2, 19, cell.v, cell.t, _headStyle);

                    //放电结束 极值
                    cell = GetCellValue("电芯T1" + diffo);
                    AddCell(e.stream, 2, 20, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T2" + diffp);
                    AddCell(e.stream, 2, 21, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T3" + diffq);
                    AddCell(e.stream, 2, 22, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("电芯T4" + diffr);
                    AddCell(e.stream, 2, 23, cell.v, cell.t, _headStyle);


                    cell = GetCellValue("最高电压" + maxVolt);
                    AddCell(e.stream, 2, 24, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("最低电压" + minV);
                    AddCell(e.stream, 2, 25, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("压差" + diffV);
                    AddCell(e.stream, 2, 26, cell.v, cell.t, _headStyle);

                    //容量 + 回充
                    cell = GetCellValue("放电容量" + capUnit);
                    // Columns 27 and 28 are single-column groups, so they repeat row 1's labels,
                    // unit suffix included.
                    AddCell(e.stream, 2, 27, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("回充" + rChgUnit);//容量回充率
                    AddCell(e.stream, 2, 28, cell.v, cell.t, _headStyle);

                    //出厂电压差
                    cell = GetCellValue("最高电压" + maxVolt);
                    AddCell(e.stream, 2, 29, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("最低电压" + minV);
                    AddCell(e.stream, 2, 30, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("压差" + diffV);
                    AddCell(e.stream, 2, 31, cell.v, cell.t, _headStyle);

                    //充电冲击
                    cell = GetCellValue("最高电压" + maxVolt);
                    AddCell(e.stream, 2, 32, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("最低电压" + minV);
                    AddCell(e.stream, 2, 33, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("压差" + diffV);
                    AddCell(e.stream, 2, 34, cell.v, cell.t, _headStyle);

                    //放电冲击
                    cell = GetCellValue("最高电压" + maxVolt);
                    AddCell(e.stream, 2, 35, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("最低电压" + minV);
                    AddCell(e.stream, 2, 36, cell.v, cell.t, _headStyle);
                    cell = GetCellValue("压差" + diffV);
                    AddCell(e.stream, 2, 37, cell.v, cell.t, _headStyle);

                    // Each row opened by AddRowHead is closed by AddRowTail before the next row is
                    // opened, and the rows go out in the order 0, 1, 2.
                    AddRowTail(e.stream);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller goes on to the data rows even
                // after a partial header.
                LogFile.LogErr("GARRIVAN_fnSheetData_OnWriteSheetTitle()" + ex.ToString());
            }
        }


        #endregion


    }
}
