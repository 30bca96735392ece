/*
 * Builds and uploads per-channel test results for one fixture. For each configured channel that
 * passes the start filter, it resolves the channel and opens its NDC data file through one shared
 * NdcFile reader. It then loads the channel's DBC, SMBus and custom-variable definitions onto that
 * reader and computes cycle statistics. When bIsBTSjudgeBar is on, each statistics step is matched
 * by a derived step number against the judgement entries configured for the fixture's test type;
 * each match of a handled type yields a value, a range standard and an OK/NG verdict packed into a
 * WH_LT_AutoTestItem. A pass flag for each processed channel goes into fix.ListTestResult, and
 * channels with at least one item are collected and sent in a single WH_LT_AutoMultResultUp call,
 * whose outcome becomes the return value.
 */
#region 引用
using Common;
using static Common.Log;
using Common.Nda;
using Common.Nda.Curve;
using GARRAVEX.Net;
using Network;
using System;
using System.Collections.Generic;
using BTSDALib;
using static Common.MiniCellConfig.CoolControl;
using static Common.MiniCellConfig;
using Common.Resource;
using Common.BTSJudgOKNG;

#endregion
namespace AutoLine
{
    /// <summary>
    ///自动发包线程类
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 上传测试数据
        /// </summary>
        /// <returns></returns>
        private bool WH_LT_AutoUploadData(FixtureStatus fix)
        {
            // One reader is created per call and reused for every channel. Each iteration
            // overwrites FilePathMain, ListDbc, Smbus and CusVarGroup and reopens the file, so
            // this channel's state must be set on it before any read in that iteration.
            Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
            // Any exception thrown below ends the whole call with false through the catch, so
            // nothing is uploaded for the fixture. This includes a FormatException from
            // double.Parse on a malformed judgement Max or Min.
            try
            {
                // The fixture ID is passed minus one, so fixture 1 reads config list 0. A null
                // list aborts before fix.ListTestResult is cleared or anything is uploaded.
                List<FixtureConfig> configList = GetlistFixtureConfig(fix.FixtureID - 1);
                if (configList == null)
                {
                    // No tip or log is raised on this path; the caller only sees false.
                    return false;
                }
                // Counts channels whose NDC file opened successfully; skipped channels are not
                // included.
                int normalCellCount = 0;
                // Holds one upload record per channel that produced at least one test item. It is
                // sent only after every config entry has been processed.
                List<WH_LT_AutoSendResultData> ListAuto = new List<WH_LT_AutoSendResultData>();

                DateTime Dstartdate;
                // A failed start-time lookup returns false before fix.ListTestResult is cleared,
                // so the previous run's pass flags stay in place.
                if (!GetStartTime(fix, out Dstartdate))
                {
                    return false;
                }
                // Cleared here so the list holds only this run's pass flags. If a later channel
                // lookup fails, the method returns with the list only partly refilled.
                fix.ListTestResult.Clear();
                // Each config entry stands for one channel of the fixture. Entries that are
                // skipped, because they are filtered, have no NDC path or fail to open, get
                // neither a pass flag nor an upload record.
                for (int i = 0; i < configList.Count; i++)
                {
                    // This is the per-channel pass flag. It starts true and is ANDed with every
                    // judged range check. A missing judged signal or a stopped or error end state
                    // forces it false, and it finally becomes TestResult 1 or 0.
                    bool isOk = true;
                    FixtureConfig config = configList[i];
                    // Entries rejected by EliminationNoStartChl are skipped without any tip or
                    // log.
                    if (!EliminationNoStartChl(fix, config))
                    {
                        continue;
                    }
                    // The Channel supplies the server, device, unit and channel IDs used by every
                    // database and decode call below.
                    Channel chl = LookForChl(fix.FixtureID, config);
                    // Unlike the other per-channel failures, a missing channel aborts the whole
                    // fixture. The method returns false, and records already gathered in ListAuto
                    // are not uploaded.
                    if (chl == null)
                    {
                        return false;
                    }
                    // The barcode becomes WipNo on the upload record and also appears in the
                    // empty-data warning further down.
                    string barCode = MySql.GetBarcode(chl);
                    string stepFileName = MySql.GetStepFileName(chl, 0);
                    // A fresh record is made per channel. ResultDatas starts empty and only gains
                    // items from matched judgement entries.
                    WH_LT_AutoSendResultData autoResultData = new WH_LT_AutoSendResultData();
                    autoResultData.ResultDatas = new List<WH_LT_AutoTestItem>();
                    // Station, process and line codes are fixed literals, so every record built
                    // here carries the same values regardless of fixture or channel.
                    autoResultData.StationCode = "OP240";
                    autoResultData.ProcessCode = "OP240";
                    autoResultData.LineCode = "1";
                    autoResultData.WipNo = barCode;
                    // stepID selects which test's NDC file and step definitions are loaded. It
                    // comes from the fixture and config, whereas chl.RtTestID is what the channel
                    // step info and DBC decoding use.
                    uint stepID = GetTestID(fix, config);
                    //设置mesNdc的获取，fix.DicMainNdcPath是在xml作业选中时生成的
                    if (fix.DicMainNdcPath.ContainsKey(config.Index))
                    {
                        // A path cached for this config index takes priority and skips
                        // GetNDCFilePath entirely.
                        ndc.FilePathMain = fix.DicMainNdcPath[config.Index];
                    }
                    else
                    {
                        string MainPath = string.Empty;
                        string ViceFilePath = string.Empty;
                        // This is the fallback path resolution; if it fails, the channel is
                        // reported and skipped.
                        if (!GetNDCFilePath(chl, stepID, ref MainPath, ref ViceFilePath))
                        {
                            // The resource format is filled with the Channel object itself, so the
                            // message shows whatever its ToString yields.
                            fix.Errorr = string.Format(Common.Resource.Resource1.getNdcPathErr, chl);
                            SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                            // The text is stored on fix.Errorr and shown as a tip, and then the
                            // channel is skipped. A later failure overwrites fix.Errorr, so it
                            // holds only the most recent message.
                            continue;
                        }
                        // Only the main path is applied to the reader; ViceFilePath is filled by
                        // the call but not read here.
                        ndc.FilePathMain = MainPath;
                    }

                    // Called with the reader after its path is set and before it is opened.
                    BTSData.AddMoveNdcFile(chl, ndc);
                    // If OpenFile fails, the channel is skipped after both a tip and an error-log
                    // entry, so it is not counted in normalCellCount.
                    if (!ndc.OpenFile(true))
                    {
                        // This message names config.Remark rather than the channel, so the entry
                        // is identified by its configured remark.
                        fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, config.Remark);
                        SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    normalCellCount++;
                    // Positions the reader before ATime is read. Each later record read in this
                    // method is preceded by its own Seek to a step's EndSeqID or to the last
                    // record, except in the DCIR case.
                    ndc.Seek(0, 1);
                    ndc.ATime();
                    // Statistics options are the same for every channel: AutolineAccStepCap,
                    // CCStep, DCStep and RestStep are enabled, Aux is disabled, and CycleMode is
                    // set to 否.
                    Common.Ndc.NdcFile.CycleStatisticsCnd cnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    cnd.AutolineAccStepCap = true;
                    cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.否;
                    cnd.CCStep = true;
                    cnd.DCStep = true;
                    cnd.RestStep = true;
                    cnd.Aux = false;
                    uint testID = MySql.GetCurrTestID(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    //获取通道信息
                    Step st = MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.RtTestID);
                    //获取协议信息
                    listStep = MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, stepID);
                    //解析 DBC
                    GARRAVEX.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID,
                        st.ListDbc, st.Smbus, st.CusVarGroup, chl.RtTestID);
                    //解析协议
                    Proto.ProtoStep.Decode(listStep, chl.ChgCurrRange, chl.DevType, st, false);
                    // These are copied onto the shared reader after the DBC decode above and
                    // before CycleStatisticsEx, GetAllDbc and GetAllCustomVar run. Those calls
                    // therefore see this channel's definitions rather than those left over from
                    // the previous channel.
                    ndc.ListDbc = st.ListDbc;
                    ndc.Smbus = st.Smbus;
                    ndc.CusVarGroup = st.CusVarGroup;
                    // count1 counts the 各工步开始 marker steps seen so far for this channel, across
                    // all cycles. It is subtracted from each step's StepID to give the step number
                    // matched against the judgement config.
                    int count1 = 0;
                    //获取循环后的统计数据
                    List<CycleParam> listCycleParam = ndc.CycleStatisticsEx(cnd);
                    // The test type is looked up by fixture ID; if that lookup throws, the catch
                    // turns it into a false return.
                    MiniCellConfig.TestType testType = _config.WH_LT_AutoTestType[fix.FixtureID];
                    // The text form of the test type labels every tip and test item for this
                    // channel.
                    string testText = MiniCellConfig.GetTestTypeToText(testType);
                    // Stays empty when no judgement entries exist for the test type. In that case
                    // no items are produced and the channel is left out of the upload, although it
                    // still gets a pass flag.
                    List<JudgData_WH_LT_Auto> configJudgData = new List<JudgData_WH_LT_Auto>();
                    //获取判断配置
                    if (_config.WH_LT_Autojudg.ContainsKey(testType))
                    {
                        // The configured list is used as stored, so within one step the items
                        // appear in config order.
                        configJudgData = _config.WH_LT_Autojudg[testType];
                    }
                    //获取ndc中所有dbc数据
                    List<Tuple<AxisType, string[], Common.DBCSignal>> AlldbcSignal = ndc.GetAllDbc();
                    ////获取ndc中所有CustomVar数据
                    List<Tuple<Common.Nda.Curve.AxisType, string[], Common.CustomVar>> cusVar = ndc.GetAllCustomVar();
                    //ndc数据解析 根据mes获得前台CycleId
                    foreach (CycleParam cycleParam in listCycleParam)
                    {
                        // Steps are walked cycle by cycle in the order CycleStatisticsEx returns
                        // them. count1 is not reset between cycles, so the derived numbering
                        // continues across cycle boundaries.
                        foreach (StepParam stepData in cycleParam.ListStep)
                        {
                            // Marker steps produce no items; they only shift the numbering of the
                            // steps after them.
                            if (stepData.StepTypee == StepType.type.各工步开始)
                            {
                                count1++;
                                continue;
                            }
                            // Example: StepIDs 1 (marker), 2, 3, 4 (marker) and 5 give count1
                            // values 1, 1, 1, 2, 2. Steps 2, 3 and 5 therefore get step numbers 1,
                            // 2 and 3.
                            long cycleID = stepData.StepID - count1;
                            // With bIsBTSjudgeBar off, no items are built. Every opened channel
                            // then reaches the empty-upload warning, and only the end-state check
                            // can fail it.
                            if (_config.bIsBTSjudgeBar)
                            {
                                // Every judgement entry is tested against every step, and an entry
                                // matches only when its Step text equals the derived number's
                                // ToString exactly. So "01" never matches step 1, and duplicate
                                // entries for one step each add their own item.
                                foreach (JudgData_WH_LT_Auto judgData in configJudgData)
                                {
                                    // Reset for each entry. It stays null for judgement types the
                                    // switch does not handle, and such entries are skipped without
                                    // notice.
                                    WH_LT_AutoTestItem item = null;
                                    if (judgData.Step == cycleID.ToString())
                                    {
                                        BTSJudgOKNG.type judgType = judgData.JudgType;
                                        // standard and result start empty for each entry. Items
                                        // whose IsJudg is false are therefore uploaded with the
                                        // measured value but with no range and no verdict.
                                        string standard = string.Empty;
                                        string result = string.Empty;
                                        switch (judgType)
                                        {
                                            //电芯电压压差 //可cus2 
                                            case BTSJudgOKNG.type.CustomVar_CellDiffVoltage:
                                                // Moves the reader to the step's last record. The
                                                // cell voltage difference comes from a custom
                                                // variable or a DBC signal depending on a config
                                                // flag, and both branches report it in mV.
                                                ndc.Seek(0, stepData.EndSeqID);
                                                string diffVoltage = string.Empty;
                                                standard = string.Empty;
                                                result = string.Empty;
                                                // The flag chooses the custom-variable list over the
                                                // DBC signals; the same configured name is used to
                                                // look up either source.
                                                if (_config.WH_LT_Auto_DBC_CellVolt_Diff_IsCustomVar)
                                                {
                                                    // A null result means the configured name is absent
                                                    // from this channel's custom variables.
                                                    Tuple<AxisType, string[], CustomVar> tupleCus = ndc.GetTupleCustomVar(cusVar, _config.WH_LT_Auto_DBC_CellVolt_Diff);
                                                    if (tupleCus != null)
                                                    {
                                                        // This is the value at the step's last record, in
                                                        // the variable's own unit.
                                                        double difVoltage = ndc.CustomVarValue(tupleCus, stepData.EndSeqID);
                                                        // Unit names are compared case-insensitively. Only v
                                                        // and kv are converted, and any other unit, mv
                                                        // included, is taken as already being in mV.
                                                        if (tupleCus.Item3.Unit.ToLower() == "v")
                                                        {
                                                            difVoltage = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(difVoltage, Unit.UnitIndex.V), Unit.UnitIndex.mV);
                                                        }
                                                        else if (tupleCus.Item3.Unit.ToLower() == "kv")
                                                        {
                                                            difVoltage = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(difVoltage, Unit.UnitIndex.kV), Unit.UnitIndex.mV);
                                                        }
                                                        // Rounded to two decimals before both the range
                                                        // check and the upload, so the compared value equals
                                                        // the reported one; for example, 12.3456 becomes
                                                        // 12.35.
                                                        difVoltage = Math.Round(difVoltage, 2);
                                                        diffVoltage = difVoltage.ToString();
                                                        if (judgData.IsJudg)
                                                        {
                                                            // Max and Min are stored as text and parsed on each
                                                            // use. A value that does not parse throws, which
                                                            // ends the whole call through the catch.
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} mV", min, max);
                                                            //判断
                                                            bool ok = difVoltage >= min && difVoltage <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                // The range check is inclusive at both ends. With
                                                                // Min 0 and Max 15, a reading of exactly 15 is OK
                                                                // and 15.01 is NG.
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                // An NG reading raises a warning tip with channel,
                                                                // test text, step number, item name and value. It
                                                                // does not stop later items or channels from being
                                                                // processed.
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNG, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, difVoltage));
                                                                result = "NG";
                                                            }
                                                            // ANDing keeps the flag false once any judged item
                                                            // has failed, whatever passes afterwards.
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A missing custom variable counts against the
                                                        // channel only when the entry is judged. Either way
                                                        // the item is still uploaded, with an empty value.
                                                        if (judgData.IsJudg)
                                                        {
                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The DBC branch follows the custom-variable flow,
                                                    // but the name is looked up among the channel's DBC
                                                    // signals, and a miss raises the DbcMsgNull tip
                                                    // instead of DbcNull.
                                                    Tuple<AxisType, string[], DBCSignal> tupleDBC = ndc.GetTupleSignal(AlldbcSignal, _config.WH_LT_Auto_DBC_CellVolt_Diff);
                                                    if (tupleDBC != null)
                                                    {
                                                        // The signal is read at the step's last record, as
                                                        // in the custom-variable branch.
                                                        double difVoltage = ndc.DbcValue(tupleDBC, stepData.EndSeqID);
                                                        if (tupleDBC.Item3.Unit.ToLower() == "v")
                                                        {
                                                            difVoltage = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(difVoltage, Unit.UnitIndex.V), Unit.UnitIndex.mV);
                                                        }
                                                        else if (tupleDBC.Item3.Unit.ToLower() == "kv")
                                                        {
                                                            difVoltage = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(difVoltage, Unit.UnitIndex.kV), Unit.UnitIndex.mV);
                                                        }
                                                        difVoltage = Math.Round(difVoltage, 2);
                                                        diffVoltage = difVoltage.ToString();
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} mV", min, max);
                                                            //判断
                                                            bool ok = difVoltage >= min && difVoltage <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNG, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, difVoltage));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // As with custom variables, a missing DBC signal
                                                        // fails the channel only for judged entries.
                                                        if (judgData.IsJudg)
                                                        {
                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcMsgNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                // The item is built whether or not a value was
                                                // found, so a missing signal still yields an item
                                                // with an empty value and the mV unit.
                                                item = GetTestItem(fix, testText, judgData.MesName, diffVoltage, Unit.GetUnit(Unit.UnitIndex.mV), standard, result);
                                                break;
                                            //电芯最大电压 //可cus2 
                                            case BTSJudgOKNG.type.CustomVar_CellMaxVolt:
                                                // Maximum cell voltage follows the same pattern as
                                                // the difference above, with its own signal name and
                                                // custom-variable flag, and is also reported and
                                                // judged in mV.
                                                ndc.Seek(0, stepData.EndSeqID);
                                                string maxVoltage = string.Empty;
                                                standard = string.Empty;
                                                result = string.Empty;
                                                if (_config.WH_LT_Auto_DBC_CellVolt_Max_IsCustomVar)
                                                {
                                                    Tuple<AxisType, string[], CustomVar> tupleCus = ndc.GetTupleCustomVar(cusVar, _config.WH_LT_Auto_DBC_CellVolt_Max);
                                                    if (tupleCus != null)
                                                    {
                                                        double maxVol = ndc.CustomVarValue(tupleCus, stepData.EndSeqID);
                                                        if (tupleCus.Item3.Unit.ToLower() == "v")
                                                        {
                                                            maxVol = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(maxVol, Unit.UnitIndex.V), Unit.UnitIndex.mV);
                                                        }
                                                        else if (tupleCus.Item3.Unit.ToLower() == "kv")
                                                        {
                                                            maxVol = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(maxVol, Unit.UnitIndex.kV), Unit.UnitIndex.mV);
                                                        }
                                                        maxVol = Math.Round(maxVol, 2);
                                                        maxVoltage = maxVol.ToString();
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} mV", min, max);
                                                            //判断
                                                            bool ok = maxVol >= min && maxVol <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNG, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, maxVol));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (judgData.IsJudg)
                                                        {
                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Tuple<AxisType, string[], DBCSignal> tupleDBC = ndc.GetTupleSignal(AlldbcSignal, _config.WH_LT_Auto_DBC_CellVolt_Max);
                                                    if (tupleDBC != null)
                                                    {
                                                        double maxVol = ndc.DbcValue(tupleDBC, stepData.EndSeqID);
                                                        if (tupleDBC.Item3.Unit.ToLower() == "v")
                                                        {
                                                            maxVol = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(maxVol, Unit.UnitIndex.V), Unit.UnitIndex.mV);
                                                        }
                                                        else if (tupleDBC.Item3.Unit.ToLower() == "kv")
                                                        {
                                                            maxVol = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(maxVol, Unit.UnitIndex.kV), Unit.UnitIndex.mV);
                                                        }
                                                        maxVol = Math.Round(maxVol, 2);
                                                        maxVoltage = maxVol.ToString();
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} mV", min, max);
                                                            //判断
                                                            bool ok = maxVol >= min && maxVol <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNG, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, maxVol));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (judgData.IsJudg)
                                                        {
                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcMsgNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                // The unit label is mV here too, whatever the source
                                                // unit was.
                                                item = GetTestItem(fix, testText, judgData.MesName, maxVoltage, Unit.GetUnit(Unit.UnitIndex.mV), standard, result);
                                                break;
                                            //SOC 可cus2 
                                            case BTSJudgOKNG.type.CustomVar_SOC:
                                                // SOC is not unit-converted. It is rounded to two
                                                // decimals and reported in the source's own unit,
                                                // which also appears in the standard text and the NG
                                                // tip.
                                                ndc.Seek(0, stepData.EndSeqID);
                                                string soc = string.Empty;
                                                standard = string.Empty;
                                                result = string.Empty;
                                                string unitSOC = string.Empty;
                                                if (_config.WH_LT_Auto_DBC_SOC_IsCustomVar)
                                                {
                                                    Tuple<AxisType, string[], CustomVar> tupleCus = ndc.GetTupleCustomVar(cusVar, _config.WH_LT_Auto_DBC_SOC);
                                                    if (tupleCus != null)
                                                    {
                                                        double socValue = ndc.CustomVarValue(tupleCus, stepData.EndSeqID);
                                                        socValue = Math.Round(socValue, 2);
                                                        soc = socValue.ToString();
                                                        // The unit stays empty if the source is missing, so
                                                        // the item then carries no unit.
                                                        unitSOC = tupleCus.Item3.Unit;
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} {2}", min, max, tupleCus.Item3.Unit);
                                                            //判断
                                                            bool ok = socValue >= min && socValue <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                // judgeNGResult takes the unit as an extra argument,
                                                                // unlike the judgeNG format used for the mV items.
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGResult, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, socValue, tupleCus.Item3.Unit));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (judgData.IsJudg)
                                                        {

                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Tuple<AxisType, string[], DBCSignal> tupleDBC = ndc.GetTupleSignal(AlldbcSignal, _config.WH_LT_Auto_DBC_SOC);
                                                    if (tupleDBC != null)
                                                    {
                                                        double socValue = ndc.DbcValue(tupleDBC, stepData.EndSeqID);
                                                        socValue = Math.Round(socValue, 2);
                                                        soc = socValue.ToString();
                                                        unitSOC = tupleDBC.Item3.Unit;
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} {2}", min, max, tupleDBC.Item3.Unit);
                                                            //判断
                                                            bool ok = socValue >= min && socValue <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGResult, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, socValue, tupleDBC.Item3.Unit));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (judgData.IsJudg)
                                                        {

                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcMsgNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                // The unit comes from the source, so it can differ
                                                // between channels whose signal definitions differ.
                                                item = GetTestItem(fix, testText, judgData.MesName, soc, unitSOC, standard, result);
                                                break;

                                            //SOCQ 可cus2 
                                            case BTSJudgOKNG.type.CustomVar_SOCQ:
                                                // SOCQ is handled exactly like SOC, but reads its
                                                // own configured signal name and custom-variable
                                                // flag.
                                                ndc.Seek(0, stepData.EndSeqID);
                                                string socq = string.Empty;
                                                standard = string.Empty;
                                                result = string.Empty;
                                                string unitSOCQ = string.Empty;
                                                if (_config.WH_LT_Auto_DBC_SOCQ_IsCustomVar)
                                                {
                                                    Tuple<AxisType, string[], CustomVar> tupleCus = ndc.GetTupleCustomVar(cusVar, _config.WH_LT_Auto_DBC_SOCQ);
                                                    if (tupleCus != null)
                                                    {
                                                        double socValue = ndc.CustomVarValue(tupleCus, stepData.EndSeqID);
                                                        socValue = Math.Round(socValue, 2);
                                                        socq = socValue.ToString();
                                                        unitSOCQ = tupleCus.Item3.Unit;
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} {2}", min, max, tupleCus.Item3.Unit);
                                                            //判断
                                                            bool ok = socValue >= min && socValue <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGResult, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, socValue, tupleCus.Item3.Unit));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (judgData.IsJudg)
                                                        {

                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Tuple<AxisType, string[], DBCSignal> tupleDBC = ndc.GetTupleSignal(AlldbcSignal, _config.WH_LT_Auto_DBC_SOCQ);
                                                    if (tupleDBC != null)
                                                    {
                                                        double socValue = ndc.DbcValue(tupleDBC, stepData.EndSeqID);
                                                        socValue = Math.Round(socValue, 2);
                                                        socq = socValue.ToString();
                                                        unitSOCQ = tupleDBC.Item3.Unit;
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} {2}", min, max, tupleDBC.Item3.Unit);
                                                            //判断
                                                            bool ok = socValue >= min && socValue <= max;
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGResult, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, socValue, tupleDBC.Item3.Unit));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (judgData.IsJudg)
                                                        {

                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcMsgNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                // The value is reported in the source's own unit, as
                                                // for SOC.
                                                item = GetTestItem(fix, testText, judgData.MesName, socq, unitSOCQ, standard, result);
                                                break;

                                            case BTSJudgOKNG.type.GetSJCH1:
                                                // This is the capacity at the step's last record in
                                                // mAh. It is read from the record rather than from a
                                                // signal, so this item always has a value.
                                                ndc.Seek(0, stepData.EndSeqID);
                                                double ch1 = ndc.Cap(Unit.UnitIndex.mAh);
                                                ch1 = Math.Round(ch1, 2);
                                                if (judgData.IsJudg)
                                                {
                                                    double max = double.Parse(judgData.Max);
                                                    double min = double.Parse(judgData.Min);
                                                    standard = string.Format("{0}~{1} mAh", min, max);
                                                    // Example: with Min 2000 and Max 2200, a reading of
                                                    // 2100.456 rounds to 2100.46 and passes.
                                                    bool ok = (ch1 >= min && ch1 <= max);
                                                    if (ok)
                                                    {
                                                        result = "OK";
                                                    }
                                                    else
                                                    {
                                                        SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGmAh, chl.ChlID, testText,
                                                            cycleID, judgData.MesName, ch1));
                                                        result = "NG";
                                                    }
                                                    isOk &= ok;
                                                }
                                                // The item unit comes from Unit.GetUnit for mAh,
                                                // while the standard text writes mAh literally.
                                                item = GetTestItem(fix, testText, judgData.MesName, ch1.ToString(), Unit.GetUnit(Unit.UnitIndex.mAh), standard, result);
                                                break;
                                            //静置结束电压1 
                                            case BTSJudgOKNG.type.GetJZEndVoltage:
                                                // This is the voltage at the step's last record in
                                                // mV, read from the record rather than from a
                                                // signal.
                                                ndc.Seek(0, stepData.EndSeqID);
                                                double End1Vol = ndc.Volt(Unit.UnitIndex.mV);
                                                End1Vol = Math.Round(End1Vol, 2);
                                                // The check is against mV bounds; for example,
                                                // 3650.004 rounds to 3650 and passes a 3600~3700
                                                // range.
                                                if (judgData.IsJudg)
                                                {
                                                    double max = double.Parse(judgData.Max);
                                                    double min = double.Parse(judgData.Min);
                                                    standard = string.Format("{0}~{1} mV", min, max);
                                                    bool ok = (End1Vol >= min && End1Vol <= max);
                                                    if (ok)
                                                    {
                                                        result = "OK";
                                                    }
                                                    else
                                                    {
                                                        SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNG, chl.ChlID, testText,
                                                            cycleID, judgData.MesName, End1Vol));
                                                        result = "NG";
                                                    }
                                                    isOk &= ok;
                                                }
                                                item = GetTestItem(fix, testText, judgData.MesName, End1Vol.ToString(), Unit.GetUnit(Unit.UnitIndex.mV), standard, result);
                                                break;
                                            //进局部 DCIR2 
                                            case BTSJudgOKNG.type.加载DCIR:
                                                // The value comes from WH_LT_AutoGetDcir, given the
                                                // raw StepID rather than the derived step number,
                                                // along with the channel's DBC and custom-variable
                                                // lists. No Seek is done here before the call.
                                                double jiaoDu = WH_LT_AutoGetDcir(ndc, (int)stepData.StepID, fix, config, AlldbcSignal, cusVar);
                                                // Rounded to two decimals, like every other value,
                                                // before the check and the upload.
                                                jiaoDu = Math.Round(jiaoDu, 2);
                                                if (judgData.IsJudg)
                                                {
                                                    double max = double.Parse(judgData.Max);
                                                    double min = double.Parse(judgData.Min);
                                                    standard = string.Format("{0}~{1} mΩ", min, max);
                                                    bool ok = (jiaoDu >= min && jiaoDu <= max);
                                                    if (ok)
                                                    {
                                                        result = "OK";
                                                    }
                                                    else
                                                    {
                                                        SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGmOhm, chl.ChlID, testText,
                                                            cycleID, judgData.MesName, jiaoDu));
                                                        result = "NG";
                                                    }
                                                    isOk &= ok;
                                                }
                                                // The standard text uses mΩ, while the item unit
                                                // comes from Unit.GetUnit(Unit.UnitIndex.mR).
                                                item = GetTestItem(fix, testText, judgData.MesName, jiaoDu.ToString(), Unit.GetUnit(Unit.UnitIndex.mR), standard, result);
                                                break;
                                            //充电电流自放电平均值 可cus2 
                                            case BTSJudgOKNG.type.CustomVar_Curr:
                                                // currData is the recorded current at the step's
                                                // last record, in mA. It is read once before the
                                                // branch and compared with the reference current
                                                // taken from the signal or custom variable.
                                                ndc.Seek(0, stepData.EndSeqID);
                                                double currData = ndc.Curr(Unit.UnitIndex.mA);
                                                string AvgCurr = string.Empty;
                                                standard = string.Empty;
                                                result = string.Empty;
                                                // The flag chooses custom variable or DBC signal as
                                                // the reference current; currData is the same in
                                                // both branches.
                                                if (_config.WH_LT_Auto_DBC_Curr_IsCustomVar)
                                                {
                                                    Tuple<AxisType, string[], CustomVar> tupleCus = ndc.GetTupleCustomVar(cusVar, _config.WH_LT_Auto_DBC_Curr);
                                                    if (tupleCus != null)
                                                    {
                                                        double curr = ndc.CustomVarValue(tupleCus, stepData.EndSeqID);
                                                        // Only a, ka and μa are converted to mA,
                                                        // case-insensitively; any other unit is taken as
                                                        // already being in mA.
                                                        if (tupleCus.Item3.Unit.ToLower() == "a")
                                                        {
                                                            curr = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(curr, Unit.UnitIndex.A), Unit.UnitIndex.mA);
                                                        }
                                                        else if (tupleCus.Item3.Unit.ToLower() == "ka")
                                                        {
                                                            curr = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(curr, Unit.UnitIndex.KA), Unit.UnitIndex.mA);
                                                        }
                                                        else if (tupleCus.Item3.Unit.ToLower() == "μa")
                                                        {
                                                            curr = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(curr, Unit.UnitIndex.μA), Unit.UnitIndex.mA);
                                                        }
                                                        // This gives the percentage by which the recorded
                                                        // current falls short of the reference current,
                                                        // using magnitudes so signs do not matter. For
                                                        // example, a reference of 100 mA and a record of 98
                                                        // mA give 100 * (100 - 98) / 100 = 2 %.
                                                        double avgChgDisSelfCurr = 100 * (Math.Abs(curr) - Math.Abs(currData)) / Math.Abs(curr);
                                                        avgChgDisSelfCurr = Math.Round(avgChgDisSelfCurr, 2);
                                                        AvgCurr = avgChgDisSelfCurr.ToString();
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} %", min, max);
                                                            //判断
                                                            bool ok = (avgChgDisSelfCurr >= min && avgChgDisSelfCurr <= max);
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGPer, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, avgChgDisSelfCurr));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // If the reference current is missing, AvgCurr stays
                                                        // empty and a judged entry fails.
                                                        if (judgData.IsJudg)
                                                        {
                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Tuple<AxisType, string[], DBCSignal> tupleDBC = ndc.GetTupleSignal(AlldbcSignal, _config.WH_LT_Auto_DBC_Curr);
                                                    if (tupleDBC != null)
                                                    {
                                                        double curr = ndc.DbcValue(tupleDBC, stepData.EndSeqID);
                                                        if (tupleDBC.Item3.Unit.ToLower() == "a")
                                                        {
                                                            curr = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(curr, Unit.UnitIndex.A), Unit.UnitIndex.mA);
                                                        }
                                                        else if (tupleDBC.Item3.Unit.ToLower() == "ka")
                                                        {
                                                            curr = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(curr, Unit.UnitIndex.KA), Unit.UnitIndex.mA);
                                                        }
                                                        else if (tupleDBC.Item3.Unit.ToLower() == "μa")
                                                        {
                                                            curr = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(curr, Unit.UnitIndex.μA), Unit.UnitIndex.mA);
                                                        }
                                                        double avgChgDisSelfCurr = 100 * (Math.Abs(curr) - Math.Abs(currData)) / Math.Abs(curr);
                                                        avgChgDisSelfCurr = Math.Round(avgChgDisSelfCurr, 2);
                                                        AvgCurr = avgChgDisSelfCurr.ToString();
                                                        if (judgData.IsJudg)
                                                        {
                                                            double max = double.Parse(judgData.Max);
                                                            double min = double.Parse(judgData.Min);
                                                            //判断标准
                                                            standard = string.Format("{0}~{1} %", min, max);
                                                            //判断
                                                            bool ok = (avgChgDisSelfCurr >= min && avgChgDisSelfCurr <= max);
                                                            //判断结果
                                                            if (ok)
                                                            {
                                                                result = "OK";
                                                            }
                                                            else
                                                            {
                                                                SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGPer, chl.ChlID, testText,
                                                                    cycleID, judgData.MesName, avgChgDisSelfCurr));
                                                                result = "NG";
                                                            }
                                                            isOk &= ok;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (judgData.IsJudg)
                                                        {
                                                            SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.DbcMsgNull, chl.ChlID, testText,
                                                                cycleID, judgData.MesName));
                                                            isOk = false;
                                                            result = "NG";
                                                        }
                                                    }
                                                }
                                                // The unit is the literal %, matching the standard
                                                // text.
                                                item = GetTestItem(fix, testText, judgData.MesName, AvgCurr, "%", standard, result);
                                                break;

                                            //放电容量 
                                            case BTSJudgOKNG.type.GetSJFDJRL:
                                                // cap stays 0 when the entry is not judged, so an
                                                // unjudged discharge-capacity item is uploaded with
                                                // value 0 and no standard or result.
                                                double cap = 0;
                                                if (judgData.IsJudg)
                                                {
                                                    //获取上工步
                                                    StepParam sp = cycleParam.ListStep.Find(stepItem =>
                                                    {
                                                        // Finds the step whose StepID is one less, within
                                                        // the same cycle only. If there is none, capc stays
                                                        // 0 and only this step's capacity counts.
                                                        return stepItem.StepID == stepData.StepID - 1;
                                                    });
                                                    double capc = 0;
                                                    if (sp != null)
                                                    {
                                                        // The previous step's end capacity is read before
                                                        // the reader moves to this step's end.
                                                        ndc.Seek(0, sp.EndSeqID);
                                                        capc = ndc.Cap(Unit.UnitIndex.mAh);
                                                        capc = Math.Round(capc, 2);
                                                    }
                                                    ndc.Seek(0, stepData.EndSeqID);
                                                    double capf = ndc.Cap(Unit.UnitIndex.mAh);
                                                    capf = Math.Round(capf, 2);
                                                    double max = double.Parse(judgData.Max);
                                                    double min = double.Parse(judgData.Min);
                                                    // The sum of the two end capacities, each rounded
                                                    // first; for example, 1500.12 + 300.5 gives 1800.62
                                                    // mAh.
                                                    cap = capc + capf;
                                                    standard = string.Format("{0}~{1} mAh", min, max);
                                                    bool ok = (cap >= min && cap <= max);
                                                    if (ok)
                                                    {
                                                        result = "OK";
                                                    }
                                                    else
                                                    {
                                                        SendTip(fix.FixtureID, Leaver.警告, string.Format(ResourceN.judgeNGmAh, chl.ChlID, testText,
                                                            cycleID, judgData.MesName, cap));
                                                        result = "NG";
                                                    }
                                                    isOk &= ok;
                                                }
                                                item = GetTestItem(fix, testText, judgData.MesName, cap.ToString(), Unit.GetUnit(Unit.UnitIndex.mAh), standard, result);
                                                break;
                                            // Other judgement types leave item null and add
                                            // nothing.
                                            default:
                                                break;
                                        }
                                        if (item != null)
                                        {
                                            // Items are appended in step order, and within a step
                                            // in judgement-config order.
                                            autoResultData.ResultDatas.Add(item);
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // After all steps, the reader is moved to the last record, and that record's
                    // work type decides whether the run ended in a stop or error state.
                    ndc.Seek(0, ndc.DataCount());
                    Common.WorkType.type workType1 = ndc.WorkTypee();
                    // Any of these three end states fails the channel even when every judged item
                    // passed. The tip reports the work type found.
                    if (workType1 == WorkType.type.停止 || workType1 == WorkType.type.主动停止 
                        || workType1 == WorkType.type.出错)
                    {
                        isOk = false;
                        SendTip(fix.FixtureID, Leaver.警告, string.Format(Common.Resource.Resource2.judgeNG, chl.ChlID, workType1));
                    }
                    // A pass flag is added for every channel that reached this point, including
                    // channels whose upload record stays empty.
                    fix.ListTestResult.Add(new FormationResult
                    {
                        ChlNo = config.ChlID,
                        TestResult = isOk ? 1 : 0
                    });
                    // Channels with no items are warned about and logged but not uploaded; their
                    // pass flag above is kept.
                    if (autoResultData.ResultDatas.Count == 0)
                    {
                        string tip = string.Format(Common.Resource.Resource2.uploadMesDataEmpty, chl.ChlID, autoResultData.WipNo);
                        SendTip(fix.FixtureID, Leaver.警告, tip);
                        // The log line puts the fixture ID in front of the same tip text.
                        LogFile.LogHit(string.Format("夹具{0},{1}", fix.FixtureID, tip));
                    }
                    else
                    {
                        ListAuto.Add(autoResultData);
                    }
                  }
                // All collected records are sent in one call after the loop, even when ListAuto is
                // empty, and a false result is passed straight back.
                if (!WH_LT_AutoMultResultUp(ListAuto, fix))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // The method name is prefixed to the exception text so the log entry shows its
                // origin.
                LogFile.LogErr("WH_LT_AutoUploadData()" + e.ToString());
                // Any exception, whether from a lookup, a parse or the upload call, ends the
                // fixture with false.
                return false;
            }
        }
    }
}
