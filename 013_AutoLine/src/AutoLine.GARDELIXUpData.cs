/*
 * Reads each started channel's test data file for a fixture and turns it into per-step settings,
 * per-step cell statistics and summary values for upload, with an optional DC internal resistance.
 * GetGARDELIXUpData opens the channel's data file and takes each counted step's start and end
 * voltage, current and time from cycle statistics. It then walks the sampled records, tracking
 * cell voltage and temperature extremes from DBC signals picked by configuration. The channel's
 * DBC, Smbus and custom variable groups are loaded from the database and attached to the same
 * NdcFile before any signal is looked up. GetDCIR_GARDELIX runs last for each channel and seeks
 * two configured process points in that file to compute resistance.
 */
using BTSDALib;
using Common;
using static Common.Log;
using Common.Ndc;
using Common.Nda.Curve;
using GARRAVEX.Net;
using Bramedor.BTS.Service;
using Network;
using Newtonsoft.Json;
using Proto;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using StepType = Common.StepType;
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 取第三方数据
        /// </summary>
        public bool GetGARDELIXUpData(FixtureStatus fix, AutoLine.TestValue_GARDELIX upvalue, ref Dictionary<uint, StepInfo_GARDELIX> dicStepInfo, ref Dictionary<uint, StepsortInfo_CTE> dicStepAndValue)
        {
            // One NdcFile object serves every channel in the loop: each pass sets FilePathMain and
            // opens the file again, and the DCIR step reads from that same object. Results leave
            // through the ref dictionaries and the fields of upvalue. When several channels are
            // processed, later channels overwrite upvalue, so it ends with the last channel's
            // values.
            NdcFile ndc = new NdcFile();
            try
            {
                // Fixture configs are looked up by a zero-based index, so FixtureID 1 maps to
                // index 0.
                List<FixtureConfig> lstFC = GetlistFixtureConfig(fix.FixtureID - 1);
                if (lstFC == null)
                {
                    return false;
                }
                // Only set in the branch that builds the file path from a test id; channels using
                // a recorded path leave it unchanged.
                uint testid = 0;
                //更新步次上下限、柜子最高温度、容量能量等数据
                #region 更新步次上下限、柜子最高温度、容量能量等数据
                dicStepInfo = new Dictionary<uint, StepInfo_GARDELIX>();
                // Both output dictionaries are replaced once per call, so earlier contents are
                // lost. They are not cleared between channels, so entries from all processed
                // channels build up in the same maps.
                dicStepAndValue = new Dictionary<uint, StepsortInfo_CTE>();
                foreach (var fc in lstFC)//接着去除从不开始的通道
                {
                    // Channels that EliminationNoStartChl rejects are skipped with no tip. A
                    // failure on any later channel returns false at once, leaving the outputs
                    // filled only for the channels handled before it.
                    if (EliminationNoStartChl(fix, fc))
                    {
                        Channel chl = LookForChl(fix.FixtureID, fc, false);
                        if (null == chl)
                        {
                            return false;
                        }
                        // A data file path recorded by auto refresh for this config index takes
                        // precedence; otherwise the path is built from the channel and its test
                        // id.
                        if (fix.DicMainNdcPath.ContainsKey(fc.Index))//用自动刷新记录的数据文件
                        {
                            ndc.FilePathMain = fix.DicMainNdcPath[fc.Index];

                        }
                        else//程序通道的数据文件
                        {
                            testid = GetTestID(fix, fc);
                            string strPath = "";
                            string strfileargs = "";
                            if (!GetNDCFilePath(chl, testid, ref strPath, ref strfileargs))
                            {
                                fix.Errorr = string.Format(Common.Resource.Resource1.getNdcPathErr, chl.ToString());
                                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                                return false;
                            }
                            ndc.FilePathMain = strPath;
                        }

                        // The open file is registered with BTSData before it is opened, and this
                        // happens even when the open then fails.
                        BTSData.AddMoveNdcFile(chl, ndc);
                        if (!ndc.OpenFile())
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, fc.Remark);
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            LogFile.LogErr(fix.Errorr);
                            return false;
                        }
                        // Statistics are taken in charge cycle mode with accumulated step
                        // capacity, counting constant-current, discharge and rest steps and
                        // leaving out auxiliary data.
                        NdcFile.CycleStatisticsCnd cyntd = new NdcFile.CycleStatisticsCnd();
                        cyntd.AutolineAccStepCap = true;
                        cyntd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.charge;
                        cyntd.CCStep = true; cyntd.DCStep = true; cyntd.RestStep = true; cyntd.Aux = false;
                        List<CycleParam> lstCycleParam = ndc.CycleStatisticsEx(cyntd);
                        // Keys 1 to 10 always exist after this loop, even when the file has fewer
                        // counted steps, so callers can read that range without a missing-key
                        // error.
                        for (uint j = 1; j <= 10; j++)
                        {
                            if (!dicStepInfo.ContainsKey(j))
                            {
                                dicStepInfo[j] = new StepInfo_GARDELIX();  // 创建并赋值新对象
                            }
                        }
                        // stepint is a running count of non-simple-cycle steps across all cycles,
                        // and it becomes the dicStepInfo key. Example: steps with IDs 1 (rest), 2
                        // (simple cycle) and 3 (discharge) give keys 1 and 2, so the discharge
                        // step sits under key 2, not 3.
                        uint stepint = 0;
                        foreach (CycleParam item in lstCycleParam)
                        {
                            foreach (StepParam sp in item.ListStep)
                            {
                                // The test_stepcount field ends up holding the ID of the last step
                                // seen, simple cycle steps included.
                                test_stepcount = (uint)sp.StepID;
                                if (sp.StepTypee != StepType.type.eSimpleCycle)
                                {
                                    stepint++;
                                    if (!dicStepInfo.ContainsKey(stepint))
                                    {
                                        dicStepInfo[stepint] = new StepInfo_GARDELIX();  // 创建并赋值新对象
                                    }
                                    // Values are stored as text with three decimals after
                                    // conversion to display units, for example a start voltage of
                                    // 3.65432 becomes "3.654".
                                    dicStepInfo[stepint].Vol_ST = SystemUnit.ToDisplayValue(sp.StartVolt, Unit.UnitIndex.电压校准).ToString("f3");
                                    dicStepInfo[stepint].Vol_End = SystemUnit.ToDisplayValue(sp.EndVolt, Unit.UnitIndex.电压校准).ToString("f3");
                                    dicStepInfo[stepint].Curr_ST = SystemUnit.ToDisplayValue(sp.StartCurr, Common.Unit.UnitIndex.电流).ToString("f3");
                                    dicStepInfo[stepint].Curr_End = SystemUnit.ToDisplayValue(sp.EndCurr, Common.Unit.UnitIndex.电流).ToString("f3");
                                    dicStepInfo[stepint].Steptime = SystemUnit.ToDisplayValue(sp.TestTime, Unit.UnitIndex.时间).ToString("f3");

                                    if (Config.StepOfSort == "")
                                    {//为空时取放电工步的容量和能量
                                        // With no sort step configured, every discharge step
                                        // overwrites capacity and energy, so the last discharge
                                        // step in file order wins and its ID is kept in the StepID
                                        // field.
                                        if (StepType.IsDisCharge(sp.StepTypee))
                                        {

                                            var strCap = SystemUnit.ToDisplayValue(sp.DCap, Unit.UnitIndex.容量).ToString("f3");
                                            var strEng = SystemUnit.ToDisplayValue(sp.DEng, Unit.UnitIndex.电能).ToString("f3");
                                            // The three-decimal text is parsed back, so the stored
                                            // number is rounded. Example: a capacity of 12.34567
                                            // becomes "12.346" and then 12.346.
                                            upvalue.Capacity_Step = double.Parse(strCap);
                                            upvalue.Energy_Step = double.Parse(strEng);
                                            StepID = (uint)sp.StepID;

                                        }
                                    }
                                    else if ((uint)sp.StepID == Convert.ToInt32(Config.StepOfSort))
                                    {
                                        // With a sort step configured, only the step whose StepID
                                        // equals it is used, and its Cap and Eng are read, not
                                        // DCap and DEng. A value that is not a number makes
                                        // Convert.ToInt32 throw, which ends in the catch and
                                        // returns false.
                                        var strCap = SystemUnit.ToDisplayValue(sp.Cap, Unit.UnitIndex.容量).ToString("f3");
                                        var strEng = SystemUnit.ToDisplayValue(sp.Eng, Unit.UnitIndex.电能).ToString("f3");
                                        upvalue.Capacity_Step = double.Parse(strCap);
                                        upvalue.Energy_Step = double.Parse(strEng);
                                    }
                                }

                            }

                        }
                        // Example: with DevID 2, FixCountEachDev 8 and ChlID 3, fixID is (2-1)*8+3
                        // = 11. It is passed to GetDCIR_GARDELIX as the fixture id used for tips.
                        int fixID = ((chl.DevID - 1) * Config.FixCountEachDev) + chl.ChlID;
                        MySql.GetCurrTestID(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        // The step record is read for the channel's current RtTestID. The DBC
                        // decode then fills step.ListDbc, Smbus and CusVarGroup, which are copied
                        // onto ndc below so that GetAllDbc and DbcValue can resolve signals from
                        // this file.
                        Step step = MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.RtTestID, -1);
                        DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, step.ListDbc, step.Smbus, step.CusVarGroup, chl.RtTestID, -1);
                        ProtoStep.Decode(listStep, chl.ChgCurrRange, chl.DevType, step, false);
                        ndc.ListDbc = step.ListDbc;
                        ndc.Smbus = step.Smbus;
                        ndc.CusVarGroup = step.CusVarGroup;
                        Dictionary<string, Tuple<AxisType, string[], DBCSignal>> VolMain = new Dictionary<string, Tuple<AxisType, string[], DBCSignal>>();
                        Dictionary<string, Tuple<AxisType, string[], DBCSignal>> TempMain = new Dictionary<string, Tuple<AxisType, string[], DBCSignal>>();
                        Dictionary<string, Tuple<AxisType, string[], DBCSignal>> TempMin = new Dictionary<string, Tuple<AxisType, string[], DBCSignal>>();
                        Dictionary<string, Tuple<AxisType, string[], DBCSignal>> VolMax = new Dictionary<string, Tuple<AxisType, string[], DBCSignal>>();
                        Dictionary<string, Tuple<AxisType, string[], DBCSignal>> VolMin = new Dictionary<string, Tuple<AxisType, string[], DBCSignal>>();
                        Dictionary<string, Tuple<AxisType, string[], DBCSignal>> tupleVol = new Dictionary<string, Tuple<AxisType, string[], DBCSignal>>();
                        // Every DBC signal in the file is matched by exact name against the
                        // configured sets. A name found in both the voltage set and the
                        // temperature set lands in both maps. The four max/min names form an
                        // else-if chain, so one signal fills at most one of those four maps.
                        List<Tuple<AxisType, string[], DBCSignal>> allDbcSignals = ndc.GetAllDbc();
                        foreach (var item in allDbcSignals)
                        {
                            // The comma-separated set is split again for each signal; a listed
                            // name missing from the file simply leaves no entry.
                            var strSpltVol = _config.GARDELIX_VolDBCSet.Split(',');
                            for (uint i = 0; i < strSpltVol.Count(); i++)
                            {
                                if (item.Item3.strName == strSpltVol[i])
                                {
                                    var signaltupleVol = ndc.GetTupleSignal(allDbcSignals, strSpltVol[i]);
                                    tupleVol[strSpltVol[i]] = signaltupleVol;
                                    break;
                                }
                            }
                            var strSpltTemp = _config.GARDELIX_TempDBCSet.Split(',');
                            for (uint j = 0; j < strSpltTemp.Count(); j++)
                            {
                                if (item.Item3.strName == strSpltTemp[j])
                                {
                                    var signaltuple = ndc.GetTupleSignal(allDbcSignals, strSpltTemp[j]);
                                    // Signals named in GARDELIX_TempDBCSet are collected into
                                    // VolMain. Below, VolMain feeds the temperature list.
                                    VolMain[strSpltTemp[j]] = signaltuple;
                                    break;
                                }
                            }

                            if (item.Item3.strName == Config.DBC_CellVolt_Max)
                            {
                                var signaltuple = ndc.GetTupleSignal(allDbcSignals, Config.DBC_CellVolt_Max);
                                VolMax[Config.DBC_CellVolt_Max] = signaltuple;
                            }
                            else if (item.Item3.strName == Config.DBC_CellVolt_Min)
                            {
                                var signaltuple = ndc.GetTupleSignal(allDbcSignals, Config.DBC_CellVolt_Min);
                                VolMin[Config.DBC_CellVolt_Min] = signaltuple;
                            }

                            else if (item.Item3.strName == Config.DBC_CellTemp_Max)
                            {
                                var signaltuple = ndc.GetTupleSignal(allDbcSignals, Config.DBC_CellTemp_Max);
                                TempMain[Config.DBC_CellTemp_Max] = signaltuple;
                            }
                            else if (item.Item3.strName == Config.DBC_CellTemp_Min)
                            {
                                var signaltuple = ndc.GetTupleSignal(allDbcSignals, Config.DBC_CellTemp_Min);
                                TempMin[Config.DBC_CellTemp_Min] = signaltuple;
                            }

                        }
                        int countexport = 0;
                        // The export interval is used only when it lies between 0 and the record
                        // count. Example: an interval of 5 with 100 records gives countexport 5.
                        // An interval of 200 with 100 records sends a tip, and countexport then
                        // falls to 1.
                        if (Config.ExportInterval < 0 || Config.ExportInterval > ndc.DataCount())
                        {
                            var s = string.Format(Common.Resource.Resource2.Export2Send2, Config.ExportInterval, ndc.DataCount());
                            LogFile.LogHit(s);
                            SendTip(fix.FixtureID, Leaver.Hit, s);
                        }
                        else
                        {
                            countexport = Config.ExportInterval;
                        }
                        // Both an out-of-range interval and an interval of 0 end up here as 1.
                        if (countexport <= 0)//小于0的话按每个点存储
                        {
                            countexport = 1;
                        }
                        // lstNum holds the record indexes to sample; only records whose index is
                        // in it are read below.
                        var lstNum = GetSaveNumList(ndc, countexport);
                        MySql.GetStepInfo(chl);

                        //标志值
                        double Max_HighTemp = -999;
                        // These start values let the first real reading replace them at once. They
                        // are not reset between steps, only per channel. If no reading ever
                        // arrives they reach the outputs, for example MaxTempDiff = -999 - 999 =
                        // -1998.
                        double Min_HighTemp = 999;
                        double Max_LastVolt = -999;
                        double Min_LastVolt = 999;
                        double Max_HighVol = -999;
                        double Min_HighVol = 999;
                        double LowVolRange = -999;
                        double HighVoltRange = -999;

                        for (uint i = 0; i < ndc.DataCount(); i++)//遍历数据文件的内容
                        {
                            if (countexport == 0 || lstNum.Contains(i))
                            {
                                // Records are addressed from 1 here, so loop index i reads record
                                // i + 1.
                                ndc.Seek(0, i + 1);
                                if (!ndc.IsOK())
                                {
                                    LogFile.LogErr(string.Format("序号{0}解析ndc数据失败", fc.ChlID));
                                    continue;
                                }
                                // A record that fails to parse is logged with fc.ChlID and
                                // skipped; it creates no dictionary entry and leaves the extremes
                                // unchanged.
                                var step_id = (uint)GetStepID(fix, ndc);//获得当前数量数据的StepID
                                if (dicStepAndValue.ContainsKey(step_id) == false)
                                {
                                    dicStepAndValue[step_id] = new StepsortInfo_CTE();
                                }
                                // Records whose step id equals stepint, the count of steps taken
                                // from the cycle statistics, feed the main-voltage extremes that
                                // are reported as LastVolt_Max and LastVolt_Min.
                                if (step_id == stepint)
                                {
                                    double cellVolMax = ndc.Volt(Unit.UnitIndex.电压校准);
                                    if (cellVolMax > Max_LastVolt)
                                    {
                                        Max_LastVolt = cellVolMax;
                                    }
                                    if (cellVolMax < Min_LastVolt)
                                    {
                                        Min_LastVolt = cellVolMax;
                                    }
                                }
                                //找电芯温度最大值和最小值
                                double maxTemp = -999, minTemp = 999;
                                //找电芯电压最大值最小值
                                double volMax = -999, volMin = 999;
                                // These lists are rebuilt for each record, so the spreads computed
                                // from them describe this one record only.
                                List<double> lstVol = new List<double>();
                                List<double> lstTemp = new List<double>();
                                foreach (var item in VolMain)
                                {
                                    var tempvalue = ndc.DbcValue(item.Value, ndc.SeqID());
                                    // Only positive temperature readings count, so a signal
                                    // reading 0 or below is dropped. Voltage readings below are
                                    // kept whenever they are nonzero.
                                    if (tempvalue > 0)
                                    {
                                        lstTemp.Add(tempvalue);
                                    }

                                }

                                foreach (var item in tupleVol)
                                {
                                    var vol = ndc.DbcValue(item.Value, ndc.SeqID());
                                    if (vol != 0)
                                    {
                                        lstVol.Add(vol);
                                    }

                                }
                                if (lstVol.Count != 0)
                                {
                                    if (lstVol.Max() > Max_HighVol)
                                    {
                                        Max_HighVol = lstVol.Max();
                                    }

                                    if (lstVol.Min() < Min_HighVol)
                                    {
                                        Min_HighVol = lstVol.Min();
                                    }
                                    // The spread is taken from this record alone and replaces the
                                    // earlier value whenever the record has any voltage readings.
                                    // Example: cells at 3.30, 3.35 and 3.32 give 0.05.
                                    LowVolRange = lstVol.Max() - lstVol.Min();

                                }
                                if (lstTemp.Count != 0)
                                {
                                    if (lstTemp.Max() > Max_HighTemp)
                                    {
                                        Max_HighTemp = lstTemp.Max();
                                    }

                                    if (lstTemp.Min() < Min_HighTemp)
                                    {
                                        Min_HighTemp = lstTemp.Min();
                                    }
                                    // The temperature spread is stored in HighVoltRange, and that
                                    // variable feeds TempRange and T2RangeMax.
                                    HighVoltRange = lstTemp.Max() - lstTemp.Min();

                                }
                                //寻找主温度最大值和分布温度最小值
                                foreach (var item in TempMain)
                                {
                                    // Each of these maps holds at most one key, the configured max
                                    // or min signal. Its reading can only widen the running
                                    // extremes, and only when it passes the same positive or
                                    // nonzero test as the lists above.
                                    maxTemp = ndc.DbcValue(item.Value, ndc.SeqID());
                                    if (maxTemp > 0)
                                    {
                                        if (maxTemp > Max_HighTemp)
                                        {
                                            Max_HighTemp = maxTemp;
                                        }

                                    }
                                }
                                foreach (var item in TempMin)
                                {
                                    minTemp = ndc.DbcValue(item.Value, ndc.SeqID());
                                    if (minTemp > 0)
                                    {
                                        if (minTemp < Min_HighTemp)
                                        {
                                            Min_HighTemp = minTemp;
                                        }
                                    }
                                }


                                foreach (var item in VolMax)
                                {
                                    volMax = ndc.DbcValue(item.Value, ndc.SeqID());
                                    if (volMax != 0)
                                    {
                                        if (volMax > Max_HighVol)
                                        {
                                            Max_HighVol = volMax;
                                        }
                                    }
                                }

                                foreach (var item in VolMin)
                                {
                                    volMin = ndc.DbcValue(item.Value, ndc.SeqID());
                                    if (volMin != 0)
                                    {
                                        if (volMin < Min_HighVol)
                                        {
                                            Min_HighVol = volMin;
                                        }
                                    }
                                }
                                // When a max or min signal map is empty, its variable keeps its
                                // start value. For example volMax -999 and volMin 999 give maxV =
                                // -1998, which never replaces the list-based spread.
                                double maxV = volMax - volMin;
                                double maxt = maxTemp - minTemp;

                                // The dedicated signals win only when their spread is wider.
                                // Example: list spread 0.05 against signals reading 3.36 and 3.29
                                // gives 0.07, which replaces it.
                                if (maxV > LowVolRange)
                                {
                                    LowVolRange = maxV;
                                }
                                if (maxt > HighVoltRange)
                                {
                                    HighVoltRange = maxt;
                                }
                                //取每个步次电压平台波动范围值最大值等除外的温度、电压

                                dicStepAndValue[step_id].VolRangeMax_V = LowVolRange;
                                // The running extremes cover the whole file so far, not just this
                                // step. Each step's entry therefore ends up with the file-wide
                                // values up to that step's last sampled record. Cap_Ah, Eng_wh and
                                // Vol_V are this record's own readings.
                                dicStepAndValue[step_id].T2RangeMax = HighVoltRange;
                                dicStepAndValue[step_id].TempBatMax = Max_HighTemp;
                                dicStepAndValue[step_id].Cap_Ah = ndc.Cap(Common.Unit.UnitIndex.容量);
                                dicStepAndValue[step_id].Eng_wh = ndc.Eng(Common.Unit.UnitIndex.电能);
                                dicStepAndValue[step_id].Vol_V = ndc.Volt(Common.Unit.UnitIndex.电压校准);
                                dicStepAndValue[step_id].CellVolMax_V = Max_HighVol;
                                dicStepAndValue[step_id].CellVolMin_V = Min_HighVol;
                                // These are rewritten on every sampled record, so they finish with
                                // the values as of the last sampled record.
                                upvalue.VoltRange = LowVolRange;
                                upvalue.TempRange = HighVoltRange;
                                upvalue.MaxTempDiff = Max_HighTemp - Min_HighTemp;
                                upvalue.MaxTemp = Max_HighTemp;
                                upvalue.MaxVoltBat = Max_HighVol;
                                upvalue.MinVoltBat = Min_HighVol;
                                upvalue.LastVolt_Max = Max_LastVolt;
                                upvalue.LastVolt_Min = Min_LastVolt;
                            }
                        }

                        // The DCIR is worked out per channel after the record loop, from the same
                        // open file and the step read above. fixID is used only to route tips.
                        if (Config.IsDCIREffect)
                        {
                            upvalue.DCIR = GetDCIR_GARDELIX(ndc, step, fixID, chl);
                        }
                        else
                        {
                            upvalue.DCIR = 0;
                        }
                    }
                }

                #endregion
                // Reached only after every config entry is handled. Any exception, including a bad
                // parse or a failed lookup, is logged and turned into false.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetGARDELIXUpData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the resistance, or 0 whenever the configuration is incomplete, a seek fails, the
        /// current does not change or an exception occurs. Voltage and current at each of the two
        /// points come either from the main channel readings or from named BMS DBC signals, chosen
        /// per process.
        /// </summary>
        public double GetDCIR_GARDELIX(NdcFile ndc, Step step, int fixid, Channel chl)
        {
            try
            {
                double dcir = 0;
                double v1 = 0;
                double v2 = 0;
                double i1 = 0;
                double i2 = 0;
                Tuple<AxisType, string[], DBCSignal> volBms = null;
                Tuple<AxisType, string[], DBCSignal> currBms = null;

                // The process name comes from the step file of the channel's TestID and keys every
                // per-process setting below.
                var procName = MySql.GetStepFileName(chl, chl.TestID);
                // All six settings must exist for this process; if any is missing, one tip names
                // the channel and process and 0 is returned.
                if (!_sysConfig.sysSet.DicIsMainVolt_Process.ContainsKey(procName) ||
                    !_sysConfig.sysSet.DicIsMainCurr_Process.ContainsKey(procName) ||
                    !_sysConfig.sysSet.DicProcessV1_DCIR.ContainsKey(procName) ||
                    !_sysConfig.sysSet.DicProcessV2_DCIR.ContainsKey(procName) ||
                    !_sysConfig.sysSet.DicBMSVolt_Process.ContainsKey(procName) ||
                    !_sysConfig.sysSet.DicBMSCurr_Process.ContainsKey(procName)
                    )
                {
                    SendTip(fixid, Leaver.Error, string.Format(Common.Resource.Resource2.ChlDcirConfNotContainsProcName, chl.devUnitChl_ID_ToString(), procName));
                    return 0;
                }
                List<Tuple<AxisType, string[], DBCSignal>> allDbcSignals = ndc.GetAllDbc();
                // A BMS signal is looked up only when its process is set not to use the main
                // reading. If the same name appears more than once, the last match is kept.
                foreach (var item in allDbcSignals)
                {
                    //找 BMS 电压
                    if (!_sysConfig.sysSet.DicIsMainVolt_Process[procName] && item.Item3.strName == _sysConfig.sysSet.DicBMSVolt_Process[procName])
                    {
                        volBms = ndc.GetTupleSignal(allDbcSignals, item.Item3.strName);
                    }
                    //找 BMS 电流
                    if (!_sysConfig.sysSet.DicIsMainCurr_Process[procName] && item.Item3.strName == _sysConfig.sysSet.DicBMSCurr_Process[procName])
                    {
                        currBms = ndc.GetTupleSignal(allDbcSignals, item.Item3.strName);
                    }
                }

                // V1  定位到 DCIR 第一个工序
                if (!ndc.SeekDCIR(_sysConfig.sysSet.DicProcessV1_DCIR[procName], 0, step))
                {
                    SendTip(fixid, Leaver.Error, string.Format(Common.Resource.Resource1.Priralor8CH1Send4, chl.devUnitChl_ID_ToString()));
                    return dcir;
                }
                // The V1 point supplies both v1 and i1, each from the source chosen by the
                // per-process flag.
                if (!_sysConfig.sysSet.DicIsMainVolt_Process[procName])
                {
                    v1 = ndc.DbcValue(volBms, ndc.SeqID());
                }
                else
                {
                    v1 = ndc.Volt(Unit.UnitIndex.电压校准);
                }

                if (!_sysConfig.sysSet.DicIsMainCurr_Process[procName])
                {
                    i1 = ndc.DbcValue(currBms, ndc.SeqID());
                }
                else
                {
                    i1 = ndc.Curr(Unit.UnitIndex.电流);
                }
                // V2 定位到 DCIR 第二个工序
                if (!ndc.SeekDCIR(_sysConfig.sysSet.DicProcessV2_DCIR[procName], 0, step))
                {
                    SendTip(fixid, Leaver.Error, string.Format(Common.Resource.Resource1.Priralor8CH1Send5, chl.devUnitChl_ID_ToString()));
                    return dcir;
                }
                if (!_sysConfig.sysSet.DicIsMainVolt_Process[procName])
                {
                    v2 = ndc.DbcValue(volBms, ndc.SeqID());
                }
                else
                {
                    v2 = ndc.Volt(Unit.UnitIndex.电压校准);
                }
                if (!_sysConfig.sysSet.DicIsMainCurr_Process[procName])
                {
                    i2 = ndc.DbcValue(currBms, ndc.SeqID());
                }
                else
                {
                    i2 = ndc.Curr(Unit.UnitIndex.电流);
                }
                //IR(mΩ) = |V2 - V1| * 1000 / |I1 - I2|
                double intr = Math.Abs(i1 - i2);

                // Equal currents at the two points would divide by zero, so 0 is returned instead.
                if (BTS.IsZero(intr))
                {
                    return 0;
                }

                // Example: v1 3.60, v2 3.50, i1 0 and i2 10 give 0.10 / 10 * 1000 = 10.
                dcir = (Math.Abs(v2 - v1) / intr) * 1000;
                return dcir;
            }
            catch (Exception ex)
            {
                // Any exception, for example one raised while reading a signal, is logged and
                // turned into 0, so 0 does not tell a failure apart from a real zero result.
                LogFile.LogErr("GetDCIR_GARDELIX()" + ex.ToString());
                return 0;
            }
        }



    }
}
