/*
 * Builds per-channel test results for a fixture, uploads them through a WCF client, and collects
 * cell barcodes tray by tray before a run. On the upload path, GetdicChannelResult walks the
 * configured channels. For each one, GetlistStepResult reads the channel's data file and calls
 * GetStepVoltCap for every step, and in Normal start mode DCIR readings from GeDCIRValue are
 * merged in. One upload method sends a single result for the whole fixture; the other sends one
 * result per tray code split from fix.TrayCode. On the barcode path, JS_TALBEROGetBarCodeFromMes
 * appends each tray's barcodes to one shared list, pads blank trays with empty entries, and joins
 * the tray codes into fix.TrayCode in the order the per-tray upload relies on.
 */
using BatMes.Service.Model;
using Common;
using Common.Ndc;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WCFManager;
using static Common.Ndc.NdcFile;
using Common.Nda.Curve;
using static WCFManager.IWCSInterface;
using StepType = Common.StepType;
using Resource = Common.Resource;
using Log = Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        //PRIRALOR_R7主动上抛
        private bool PRIRALOR_fnUpdateResultToWCF(FixtureStatus fix)
        {
            // Uploads one TestResult for the whole fixture. It returns false, after a tip or log,
            // when WCF is off, when channel collection fails, or when the service reports a
            // failure. It returns true only after a successful reply.
            TestResult testResult = new TestResult();
            WcfReturnResult result = new WcfReturnResult();
            string strLocalStepName = string.Empty;
            if (!_config.IsStartWCF)
            {
                SendTip(fix.FixtureID, Log.Leaver.PC, string.Format(Resource.Resource1.UnstartWCF, fix.FixtureID));
                return false;
            }
            LogFile.LogHit(string.Format("夹具{0} 导出TestResult数据 开始", fix.FixtureID));
            testResult.Cell = fix.FixtureID.ToString();
            testResult.Ops = fix.Ops;
            testResult.TrayCode = fix.TrayCode;
            Dictionary<int, ChannelResult> dicChannelResult = new Dictionary<int, ChannelResult>();
            // GetdicChannelResult sends its own tip or log on failure, so this only passes false
            // on. strLocalStepName ends as the step file name of the last channel processed,
            // because each channel overwrites it.
            if (!GetdicChannelResult(fix, out dicChannelResult, out strLocalStepName))
            {
                return false;
            }
            testResult.ProcessName = strLocalStepName;
            testResult.ChannelResult = dicChannelResult;
            // The JSON is built on every call but is only written to the log when
            // IsPrintInterfaInfo is set.
            string strlog = string.Format("上抛调度的测试数据:{0}", JsonConvert.SerializeObject(testResult));
            if (_config.IsPrintInterfaInfo)
            {
                LogFile.LogHit(strlog);
            }
            // The client is constructed with the battery service address, while the call itself is
            // given the dispatch service address.
            IWCSInterface wcfService = new IWCSInterface(_config.WCFBatteryServiceAddress);
            // The using block scopes the FuncTime object around the remote call only; it is
            // disposed when the block ends, even if the call throws.
            using (new FuncTime("R7WCFAnalyticThrow", 10, true))
            {
                // In DebugMode the service is not contacted. result is filled in by hand as
                // Success, so the rest of the method runs as it would after a real reply.
                if (_config.DebugMode)
                {
                    result.resultCode = ResultCodeType.Success;
                    result.resultMessage = "Success";
                    SendTip(fix.FixtureID, Log.Leaver.Tester, Resource.Resource.fnGetFinishTest);
                }
                else
                {
                    result = wcfService.fnGetFinishTest(testResult, _config.WCFDispatchServiceAddress);
                }
            }
            LogFile.LogHit(string.Format("{0}{1}", Resource.Resource.ConfigWcfText6, _config.WCFDispatchServiceAddress));
            // Success is decided on resultCode alone; resultMessage is only passed to the tips and
            // logs.
            if (!wcfService.IsResultSuccess(result.resultCode))
            {
                SendTip(fix.FixtureID, Log.Leaver.PC, Resource.Resource.getTestResultFailed);
                LogDplHit(fix.FixtureID, Log.Leaver.PC, string.Format(Resource.Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                LogFile.LogErr(string.Format(Resource.Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                return false;
            }
            SendTip(fix.FixtureID, Log.Leaver.Normal, string.Format(Resource.Resource2.uploadResult, result.resultCode, result.resultMessage));
            return true;
        }
        /// <summary>
        /// Fills dicChannelResult, keyed by fixtureItem.Index + 1 (Index 0 becomes key 1), for each
        /// configured channel that EliminationNoStartChl accepts. A channel that can't be found,
        /// has no step, has TestID 0 or fails step parsing aborts the whole collection with false,
        /// so the whole-fixture upload sends nothing. Exceptions are logged and also give false.
        /// </summary>
        private bool GetdicChannelResult(FixtureStatus fix, out Dictionary<int, ChannelResult> dicChannelResult, out string strFileName)
        {
            dicChannelResult = new Dictionary<int, ChannelResult>();
            strFileName = string.Empty;
            try
            {
                Dictionary<int, DcrParam> dicDcrParam = new Dictionary<int, DcrParam>();
                // DCIR values are read once up front for all channels, and only in Normal start
                // mode. In other modes the block further down is skipped, so V1, V2 and Dcir are
                // not set from DCIR data.
                if (StartModee == SystemSet.StartMode.Normal)
                {
                    dicDcrParam = GeDCIRValue(fix);
                }
                // GetChlConfig is indexed from zero, hence FixtureID - 1: fixture 3 reads
                // configuration entry 2.
                foreach (FixtureConfig fixtureItem in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    if (EliminationNoStartChl(fix, fixtureItem))
                    {
                        Channel chl = LookForChl(fix.FixtureID, fixtureItem);
                        if (null == chl)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.PC, string.Format(Resource.Resource1.analyseNoChl, fixtureItem.Remark));
                            return false;
                        }
                        Step step = GetStepInfo(chl);
                        if (step == null)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Normal, Resource.Resource.getLocalStepEmpty);
                            return false;
                        }
                        strFileName = step.StepFileName;
                        // A TestID of 0 rejects the channel. A nonzero ID is passed on to both
                        // GetBarcode and GetlistStepResult.
                        uint uTestID = GetTestID(fix, fixtureItem);
                        if (uTestID == 0)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.PC, string.Format(Resource.Resource1.uploadeTestIDErr, fixtureItem.Remark));
                            return false;
                        }
                        ChannelResult chlresult = new ChannelResult();
                        chlresult.BatteryCode = GetBarcode(chl, uTestID);
                        // GetlistStepResult fills the step list and channel totals on chlresult.
                        // When it returns false it has already sent a tip or logged the error.
                        if (!GetlistStepResult(fix, fixtureItem, chl, uTestID, step, ref chlresult))
                        {
                            return false;
                        }
                        if (StartModee == SystemSet.StartMode.Normal)
                        {
                            // A channel with no DCIR entry keeps a freshly constructed DcrParam,
                            // so it gets that object's default values instead of failing. These
                            // assignments run after GetlistStepResult, so in Normal mode they
                            // replace any V1 and V2 that GetStepVoltCap set to a step index.
                            DcrParam dcrparam = new DcrParam();
                            if (dicDcrParam.ContainsKey(fixtureItem.Index + 1))
                            {
                                dcrparam = dicDcrParam[fixtureItem.Index + 1];
                            }
                            chlresult.V1 = (int)dcrparam.V1;
                            chlresult.V2 = (int)dcrparam.V2;
                            chlresult.Dcir = (decimal)dcrparam.DCIR;
                        }
                        // The indexer assignment replaces an entry with a repeated key instead of
                        // throwing, as Add would.
                        dicChannelResult[fixtureItem.Index + 1] = chlresult;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetdicChannelResult()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Opens the channel's data file, runs cycle statistics over it, and turns each step into a
        /// StepResult appended in file order. Channel-level fields such as OverTime, StopVol,
        /// ChargeCap and DischargeCap are overwritten on every matching step, so they end up
        /// holding the values of the last step of their kind. Returns false when the file can't be
        /// opened or holds no records.
        /// </summary>
        private bool GetlistStepResult(FixtureStatus fix, FixtureConfig item, Channel chl, uint nTestID, Step step, ref ChannelResult chlresult)
        {
            // The list is replaced rather than appended to, so each call starts with no steps.
            chlresult.StepResult = new List<StepResult>();
            // The using block disposes the file on every path out, including the early false
            // returns.
            using (NdcFile file = new NdcFile())
            {
                // When an analysis path is recorded for this channel index, it is set as the main
                // path before AddMoveNdcFile; otherwise FilePathMain keeps the new object's own
                // value.
                if (fix.DicAnalyMainNdcPath.ContainsKey(item.Index))
                {
                    file.FilePathMain = fix.DicAnalyMainNdcPath[item.Index];
                }
                BTSDALib.BTSData.AddMoveNdcFile(chl, file, null, true);
                if (!file.OpenFile(true, false))
                {
                    SendTip(fix.FixtureID, Log.Leaver.PC, string.Format(Resource.Resource1.getStepLayerFailed, item.Remark));
                    return false;
                }
                // A count at or below zero means there are no records. This case is only logged,
                // with no tip to the operator, unlike a failed open.
                if (file.DataCount(0, 0) <= 0)
                {
                    LogFile.LogErr(string.Format(Resource.Resource1.getStepLayerEmpty, item.Remark));
                    return false;
                }
                // Seek(0, 1) moves to sequence 1, the same addressing GetStepVoltCap uses with
                // StartSeqID, and ATime then supplies the channel's StartTime.
                file.Seek(0, 1);
                chlresult.StartTime = file.ATime();
                // The conditions include CC, DC and rest steps, end temperature and accumulated
                // step capacity, and leave out auxiliary data. Each returned CycleParam carries
                // its steps in ListStep, which the nested loop flattens.
                NdcFile.CycleStatisticsCnd cndint = new NdcFile.CycleStatisticsCnd();
                cndint.AutolineAccStepCap = true;
                cndint.CycleMode.CycleMode = CycleMode.CycleMode_DsaCtrlOrPerRestCFC;
                cndint.CCStep = true;
                cndint.DCStep = true;
                cndint.RestStep = true;
                cndint.Aux = false;
                cndint.EndTemp = true;
                List<CycleParam> listCycleParam = file.CycleStatisticsEx(cndint);//解析ndc每一步的步次时间
                foreach (var paramlist in listCycleParam)
                {
                    foreach (var param in paramlist.ListStep)
                    {
                        chlresult.OverTime = param.EndATime;
                        // TestTime is converted to display units once and reused for the CC and CV
                        // times, StopTime and the derived StartTime.
                        double TestTime = SystemUnit.ToDisplayValue(param.TestTime, Unit.UnitIndex.Time);
                        chlresult.StopVol = (int)SystemUnit.ToDisplayValue(param.EndVolt, Unit.UnitIndex.DispVoltage2);
                        StepResult stepres = new StepResult();
                        stepres.StepNo = param.StepIndex;
                        stepres.StepType = fnStepType_BTS_TO_RALLEDOR(param.StepTypee);
                        // ccap takes param.CCap on charge steps and param.DCap on discharge steps.
                        // For any other type it stays 0, which makes StopCapacity 0 for, for
                        // example, rest steps.
                        int ccap = 0;
                        StepType.type nStepType = param.StepTypee;
                        // Accumulated totals from AutolineAccStepCap and AutolineAccStepEng go on
                        // the channel, while the step's own Cap and Eng go on the StepResult.
                        if (StepType.IsCharge(nStepType))
                        {
                            chlresult.ChargeCap = (int)SystemUnit.ToDisplayValue(param.AutolineAccStepCap, Unit.UnitIndex.Cap);
                            chlresult.ChargeEnergy = (int)SystemUnit.ToDisplayValue(param.AutolineAccStepEng, Unit.UnitIndex.Eng);
                            stepres.ChargeCap = (int)SystemUnit.ToDisplayValue(param.Cap, Unit.UnitIndex.Cap);
                            stepres.ChargeEnergy = (int)SystemUnit.ToDisplayValue(param.Eng, Unit.UnitIndex.Eng);
                            stepres.ChargeStopVol = (int)SystemUnit.ToDisplayValue(param.EndVolt, Unit.UnitIndex.DispVoltage2);
                            ccap = (int)SystemUnit.ToDisplayValue(param.CCap, Unit.UnitIndex.Cap);
                        }
                        else if (StepType.IsDisCharge(nStepType))
                        {
                            chlresult.DischargeCap = (int)SystemUnit.ToDisplayValue(param.AutolineAccStepCap, Unit.UnitIndex.Cap);
                            chlresult.DischargeEnergy = (int)SystemUnit.ToDisplayValue(param.AutolineAccStepEng, Unit.UnitIndex.Eng);
                            stepres.DischargeCap = (int)SystemUnit.ToDisplayValue(param.Cap, Unit.UnitIndex.Cap);
                            stepres.DischargeEnergy = (int)SystemUnit.ToDisplayValue(param.Eng, Unit.UnitIndex.Eng);
                            ccap = (int)SystemUnit.ToDisplayValue(param.DCap, Unit.UnitIndex.Cap);
                        }
                        if (nStepType == StepType.type.CC_Chg || nStepType == StepType.type.CC_Dchg)
                        {
                            stepres.CCTime = (decimal)TestTime;
                            stepres.CCCapacity = ccap;
                        }
                        else if (nStepType == StepType.type.CV_Chg || nStepType == StepType.type.CV_DChg)
                        {
                            stepres.CVTime = (decimal)TestTime;
                            stepres.CVCapacity = ccap;
                        }
                        else if (nStepType == StepType.type.CCCV_Chg || nStepType == StepType.type.CCCVChgKeithley6)
                        {
                            stepres.CCTime = (decimal)SystemUnit.ToDisplayValue(param.GetCCTime(step, file, chl.VoltRange), Unit.UnitIndex.Time);
                            stepres.CCCapacity = (int)SystemUnit.ToDisplayValue(param.GetCCCap(step, file, chl.VoltRange), Unit.UnitIndex.Cap);
                            stepres.CVTime = Math.Abs((decimal)TestTime - stepres.CCTime);
                            stepres.CVCapacity = Math.Abs(ccap - stepres.CCCapacity);
                            // The rate is set only for CCCV_Chg, not for the Keithley6 variant. It
                            // is CCCapacity / ccap, so 1500 / 2000 gives 0.75, and it is 0 when
                            // ccap is 0 because decimal division by zero throws.
                            if (nStepType == StepType.type.CCCV_Chg)
                            {
                                if (ccap == 0)
                                {
                                    chlresult.ChargeCurrentVolRate = 0;
                                }
                                else
                                {
                                    chlresult.ChargeCurrentVolRate = (decimal)stepres.CCCapacity / (decimal)ccap;
                                }
                                stepres.ChargeCurrentVolRate = chlresult.ChargeCurrentVolRate;
                                // The int cast keeps only the integer part of CVTime, so 900.6
                                // becomes 900.
                                chlresult.ChargeVolTime = (int)stepres.CVTime;
                            }
                        }
                        stepres.StartVoltage = (int)SystemUnit.ToDisplayValue(param.StartVolt, Unit.UnitIndex.DispVoltage2);
                        stepres.StopVoltage = (int)SystemUnit.ToDisplayValue(param.EndVolt, Unit.UnitIndex.DispVoltage2);
                        stepres.StopCapacity = ccap;
                        // Math.Abs drops the sign, so discharge steps report a positive
                        // StopCurrent.
                        stepres.StopCurrent = Math.Abs((int)SystemUnit.ToDisplayValue(param.EndCurr, Unit.UnitIndex.DispPresent2));
                        stepres.StopTime = (decimal)TestTime;
                        // The start time is worked back from the end time in seconds, plus one: an
                        // end at second 100 with TestTime 60 gives a start at second 41.
                        stepres.StartTime = param.EndATime.AddSeconds(-TestTime + 1);
                        stepres.OverTime = param.EndATime;
                        int Pressure = 0;
                        double EndTemp = 0d;
                        // Temperature and pressure are filled in only when the channel has
                        // auxiliary channels. Pressure comes from the first auxiliary channel's
                        // CEng masked to its low 32 bits, which is the same value for every step.
                        if (chl != null && chl.ListAuxChl.Count > 0)
                        {
                            EndTemp = param.EndTemp;
                            Pressure = (int)(chl.ListAuxChl[0].CEng & 0XFFFFFFFF);
                        }
                        // Burnin mode overrides the block above: end temperature is always taken
                        // and pressure is forced to 0, even without auxiliary channels.
                        if (StartModee == SystemSet.StartMode.Burnin)
                        {
                            EndTemp = param.EndTemp;
                            Pressure = 0;
                        }
                        stepres.Temp = (decimal)SystemUnit.ToDisplayValue(EndTemp, Unit.UnitIndex.Temp);
                        stepres.Pressure = (int)SystemUnit.ToDisplayValue(Pressure, Unit.UnitIndex.Pressure);
                        chlresult.StepResult.Add(stepres);
                        // Runs once per step, after the step is added. It acts only on the
                        // configured step indices and may overwrite StopCap, StopCurrent, V1, V2
                        // and ChargeCurrentVolRate on chlresult.
                        GetStepVoltCap(fix, param, file, step, chl, ref chlresult);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 获取设置步次的curr电压
        /// </summary>
        private void GetStepVoltCap(FixtureStatus fix, StepParam param, NdcFile ndc, Step step, Channel chl, ref ChannelResult chlresult)
        {
            // Applies two optional settings to one step. With bStepVoltCap, it scans the
            // configured step's records for voltages inside a window and stores the sample nearest
            // the target. With bCurrRate, it stores the CC share of capacity for the configured
            // step. Both settings are looked up by the fixture's FORM or CAP type. With no
            // matching entry, the window stays 0 to 0, which no sample can pass.
            double ccapRate = 0d;
            if (_config.bStepVoltCap)
            {
                int nStepIndex = 0;
                double dVolt = 0d;
                double maxVol = 0d;
                double minVol = 0d;
                List<Tuple<double, double>> listVoltCap = new List<Tuple<double, double>>();
                if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.FORM && _config.DicStepVoltCap.ContainsKey(FORM_TYPE.FORM))
                {
                    // Item1 is the step index, Item2 is scaled by 1000, and Item3 is the
                    // half-width added and subtracted after that scaling. For example, Item2 3.6
                    // and Item3 5 give a target of 3600 and an open window from 3595 to 3605, in
                    // the units of Volt(DispVoltage2).
                    dVolt = _config.DicStepVoltCap[FORM_TYPE.FORM].Item2 * 1000;
                    nStepIndex = _config.DicStepVoltCap[FORM_TYPE.FORM].Item1;
                    maxVol = dVolt + _config.DicStepVoltCap[FORM_TYPE.FORM].Item3;
                    minVol = dVolt - _config.DicStepVoltCap[FORM_TYPE.FORM].Item3;
                }
                else if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.CAP && _config.DicStepVoltCap.ContainsKey(FORM_TYPE.CAP))
                {
                    dVolt = _config.DicStepVoltCap[FORM_TYPE.CAP].Item2 * 1000;
                    nStepIndex = _config.DicStepVoltCap[FORM_TYPE.CAP].Item1;
                    maxVol = dVolt + _config.DicStepVoltCap[FORM_TYPE.CAP].Item3;
                    minVol = dVolt - _config.DicStepVoltCap[FORM_TYPE.CAP].Item3;
                }
                if (param.StepIndex == nStepIndex)
                {
                    // Visits every record from StartSeqID to EndSeqID inclusive. Both window
                    // bounds are strict, so a voltage exactly at minVol or maxVol is skipped.
                    for (uint n = param.StartSeqID; n <= param.EndSeqID; n++)
                    {
                        ndc.Seek(0, n);
                        double nVolt = ndc.Volt(Unit.UnitIndex.DispVoltage2);
                        if (minVol < nVolt && nVolt < maxVol)
                        {
                            double ncap = ndc.CCap(Unit.UnitIndex.Cap);
                            listVoltCap.Add(new Tuple<double, double>(nVolt, ncap));
                        }
                    }
                    // Picks the sample whose voltage is nearest the configured target and reports
                    // its accumulated capacity. When no sample fell inside the window, the channel
                    // result is left as it is.
                    if (listVoltCap.Count > 0)
                    {
                        // OrderBy is stable, so when two samples are equally far from the target,
                        // the one read first wins. StopCurrent receives Item1 of that same sample,
                        // which is its voltage reading, and V1 records the step index it came
                        // from.
                        chlresult.StopCap = (int)listVoltCap.OrderBy(p => Math.Abs(p.Item1 - dVolt)).First().Item2;
                        chlresult.V1 = param.StepIndex;
                        chlresult.StopCurrent = (int)listVoltCap.OrderBy(p => Math.Abs(p.Item1 - dVolt)).First().Item1;
                    }
                }
            }

            if (_config.bCurrRate)
            {
                // The bCurrRate step index is chosen the same way, from DicCurrRate by fixture
                // type.
                int nStepIndex = 0;
                if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.FORM && _config.DicCurrRate.ContainsKey(FORM_TYPE.FORM))
                {
                    nStepIndex = _config.DicCurrRate[FORM_TYPE.FORM];
                }
                else if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.CAP && _config.DicCurrRate.ContainsKey(FORM_TYPE.CAP))
                {
                    nStepIndex = _config.DicCurrRate[FORM_TYPE.CAP];
                }
                if (param.StepIndex == nStepIndex)
                {
                    StepType.type tp = param.StepTypee;
                    // CCCV steps give CC capacity over total capacity, for example 1500 / 2000 =
                    // 0.75, and stay at 0 when total capacity is 0. Pure CC steps count as 1, and
                    // every other type counts as 0.
                    if (tp == StepType.type.CCCV_Chg || tp == StepType.type.CCCVChgKeithley6)
                    {
                        double tccap = SystemUnit.ToDisplayValue(param.GetCCCap(step, ndc, chl.VoltRange), Unit.UnitIndex.Cap);
                        double tcap = SystemUnit.ToDisplayValue(param.Cap, Unit.UnitIndex.Cap);
                        if (tcap != 0)
                        {
                            ccapRate = tccap / tcap;
                        }
                    }
                    else if (tp == StepType.type.CC_Chg || tp == StepType.type.CC_Dchg)
                    {
                        ccapRate = 1d;
                    }
                    else
                    {
                        ccapRate = 0d;
                    }
                    // GetlistStepResult has already set a rate for this step when it is CCCV_Chg,
                    // so this value replaces it until a later CCCV_Chg step sets it again. V2
                    // records which step supplied it.
                    chlresult.ChargeCurrentVolRate = (decimal)ccapRate;
                    chlresult.V2 = param.StepIndex;
                }
            }
        }
        /// <summary>
        /// Maps the local step-type enum to the service's enum, one case per type. Any type without
        /// a case returns the service enum's value 0; whether that equals its Null member depends
        /// on that enum's definition.
        /// </summary>
        private Bramedor.BTS.Service.StepType fnStepType_BTS_TO_RALLEDOR(StepType.type stepType)
        {
            Bramedor.BTS.Service.StepType BRIVALIA_stepType = 0;
            switch (stepType)
            {
                case StepType.type.Null: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Null; break;
                case StepType.type.Rest: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Resl; break;
                case StepType.type.GotoStepCycCtrl: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Gcycle; break;
                case StepType.type.EndCycCtrl: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Ecycle; break;
                case StepType.type.Cycle: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Cycle; break;
                case StepType.type.End: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.End; break;
                case StepType.type.Pulse: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Pulse; break;
                case StepType.type.Simulation: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Simulation; break;
                case StepType.type.CC_Chg: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CCC; break;
                case StepType.type.CC_Dchg: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CCD; break;
                case StepType.type.CV_Chg: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CVC; break;
                case StepType.type.CV_DChg: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CVD; break;
                case StepType.type.CCCV_Chg: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CCCV; break;
                case StepType.type.CCCVChgKeithley6: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CCCVK6; break;
                case StepType.type.JumpOnTemp: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Jump; break;
                case StepType.type.JumpOnTempFile: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.Jfile; break;
                case StepType.type.DchgDCIR: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.DCDcir; break;
                case StepType.type.ChgDCIR: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CDcir; break;
                case StepType.type.ConvKeithley: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CvtK; break;
                case StepType.type.ConvKeithley6: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CvtK6; break;
                case StepType.type.CC_ChgDcir: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CCDCIR; break;
                case StepType.type.CC_DchgDcir: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CDDCIR; break;
                case StepType.type.CC_ChgPulse: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CCPulse;break;
                case StepType.type.CC_DchgPulse: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CDPulse;break;
                case StepType.type.CP_Chg: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CPC; break;
                case StepType.type.CP_Dchg: BRIVALIA_stepType = Bramedor.BTS.Service.StepType.CPD; break;
            }
            return BRIVALIA_stepType;
        }
        /// <summary>
        /// Collects DCIR readings through ExportSinglePriralor8Ch for each started channel, keyed
        /// by fixtureItem.Index + 1, which are the keys GetdicChannelResult looks up. It reads
        /// channels through GetlistFixtureConfig and returns an empty dictionary when that list is
        /// null. Add throws on a repeated key; that and any other exception is logged, and whatever
        /// was gathered so far is returned, so the missing channels get default DcrParam values.
        /// </summary>
        private Dictionary<int, DcrParam> GeDCIRValue(FixtureStatus fix)
        {
            Dictionary<int, DcrParam> dicDcr = new Dictionary<int, DcrParam>();
            try
            {
                List<FixtureConfig> fixlist = GetlistFixtureConfig(fix.FixtureID - 1);
                if (fixlist == null)
                {
                    return dicDcr;
                }
                foreach (FixtureConfig fixtureItem in fixlist)
                {
                    FormationResult fr = new FormationResult();
                    if (!EliminationNoStartChl(fix, fixtureItem))
                    {
                        continue;
                    }
                    DcrParam dcrParam = ExportSinglePriralor8Ch(fix, fixtureItem, true);
                    dicDcr.Add(fixtureItem.Index + 1, dcrParam);
                }
                return dicDcr;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetUpDateInfo()" + ex.ToString());
                return dicDcr;
            }
        }
        /// <summary>
        /// Starts the hosted service through MiddleNotify with the base address, service address
        /// and transfer mode from config. IsWCFStartServer is set to true only on success and is
        /// not cleared here, so a failed start leaves its earlier value.
        /// </summary>
        private void StartWCFpiefJS_TALBERO()
        {
            //启动WCFpief服务
            if (MiddleNotify.Instance.StartWcfService(_config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress, _config.TransferMode))
            {
                IsWCFStartServer = true;
            }
        }
        /// <summary>
        /// Fetches one tray's barcodes through GetBarcodeByWcf and appends them to the shared
        /// listBarcode in the dictionary's enumeration order, setting only Barcode on each entry.
        /// Trays must be queried in tray order for positions to line up. On a failed fetch or an
        /// exception it returns false, and entries already appended stay in the list.
        /// </summary>
        private bool JS_TALBERO_MesInterFace(FixtureStatus fix, ref List<BarcodeDefine> listBarcode,string strTrayCode)
        {
            try
            {
                Dictionary<int, string> dicBarcode = new Dictionary<int, string>();
                if (!GetBarcodeByWcf(fix, ref dicBarcode, strTrayCode))
                {
                    return false;
                }
                foreach (var item in dicBarcode)
                {
                    BarcodeDefine barcodeDefine = new BarcodeDefine();
                    barcodeDefine.Barcode = item.Value;
                    listBarcode.Add(barcodeDefine);
                }
                SendTip(fix.FixtureID, Log.Leaver.Normal, Resource.Resource.getBarcodeFinish);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JS_TALBERO_MesInterFace()" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Collects barcodes for up to four trays named in DicStartInfo and stores them on the
        /// fixture. At least one tray code must be non-blank. Each tray occupies nBarCodeCount
        /// positions in the list, provided each query returns exactly that many, so tray k starts
        /// at k times that count.
        /// </summary>
        public bool JS_TALBEROGetBarCodeFromMes(FixtureStatus fix)
        {
            if (String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode)
            && String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].RightTrayCode) && String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].TrayCode3)
            && String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].TrayCode4))
            {
                SendTip(fix.FixtureID, Log.Leaver.PC, Resource.Resource.trayBarcodeEmpty);
                return false;
            }
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            List<FixtureConfig> fixlist = _config.GetChlConfig(fix.FixtureID - 1);
            // The default is 16 positions per tray, or 8 when any configured channel has parallel
            // channels. For example, with trays 1 and 3 scanned and 16 per tray, tray 2 is padded
            // with entries 16 to 31, and tray 3 starts at 32.
            int nBarCodeCount = 16;
            foreach (FixtureConfig fixtureItem in fixlist)
            {
                if (LookForChl(fix.FixtureID, fixtureItem).ParallChls.Count > 0)
                {
                    nBarCodeCount = 8;
                    break;
                }
            }
            // In DebugMode all four codes are joined at once and only the left tray is queried,
            // with no padding added.
            if (_config.DebugMode)
            {
                fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode + "-" + _config.DicStartInfo[fix.FixtureID].RightTrayCode + "-" + _config.DicStartInfo[fix.FixtureID].TrayCode3 + "-" + _config.DicStartInfo[fix.FixtureID].TrayCode4;
                if (!JS_TALBERO_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].LeftTrayCode))
                {
                    return false;
                }
            }
            else
            {
                if (!String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode))
                {
                    fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode;
                    if (!JS_TALBERO_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].LeftTrayCode))
                    {
                        return false;
                    }
                }
                if (!String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].RightTrayCode))
                {
                    // This pads only when the left tray is blank, so the right tray's barcodes
                    // still start at position nBarCodeCount.
                    GetNullBarCode(ref listBarcode, nBarCodeCount, _config.DicStartInfo[fix.FixtureID].LeftTrayCode);
                    // Tray codes are joined with '-', blank ones included. The upload splits on
                    // '-' and uses the position as the tray index, so the order must match.
                    fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode + "-" + _config.DicStartInfo[fix.FixtureID].RightTrayCode;
                    if (!JS_TALBERO_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].RightTrayCode))
                    {
                        return false;
                    }
                }
                if (!String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].TrayCode3))
                {
                    // Each blank tray since the last scanned one is padded: a joined code is blank
                    // only when all of its trays are.
                    GetNullBarCode(ref listBarcode, nBarCodeCount, _config.DicStartInfo[fix.FixtureID].LeftTrayCode + _config.DicStartInfo[fix.FixtureID].RightTrayCode);
                    GetNullBarCode(ref listBarcode, nBarCodeCount, _config.DicStartInfo[fix.FixtureID].RightTrayCode);
                    fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode + "-" + _config.DicStartInfo[fix.FixtureID].RightTrayCode + "-" + _config.DicStartInfo[fix.FixtureID].TrayCode3;
                    if (!JS_TALBERO_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].TrayCode3))
                    {
                        return false;
                    }
                }
                if (!String.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].TrayCode4))
                {
                    // With only the left tray and TrayCode4 scanned, the first call adds nothing,
                    // and the next two each add one block, for trays 2 and 3.
                    GetNullBarCode(ref listBarcode, nBarCodeCount, _config.DicStartInfo[fix.FixtureID].LeftTrayCode + _config.DicStartInfo[fix.FixtureID].RightTrayCode + _config.DicStartInfo[fix.FixtureID].TrayCode3);
                    GetNullBarCode(ref listBarcode, nBarCodeCount, _config.DicStartInfo[fix.FixtureID].RightTrayCode + _config.DicStartInfo[fix.FixtureID].TrayCode3);
                    GetNullBarCode(ref listBarcode, nBarCodeCount, _config.DicStartInfo[fix.FixtureID].TrayCode3);
                    fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode + "-" + _config.DicStartInfo[fix.FixtureID].RightTrayCode + "-" + _config.DicStartInfo[fix.FixtureID].TrayCode3 + "-" + _config.DicStartInfo[fix.FixtureID].TrayCode4;
                    if (!JS_TALBERO_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].TrayCode4))
                    {
                        return false;
                    }
                }
            }
            // The tray codes are cleared only after every query succeeded; an early false return
            // leaves them in DicStartInfo for a retry. The joined fix.TrayCode is kept.
            _config.DicStartInfo[fix.FixtureID].LeftTrayCode = string.Empty;
            _config.DicStartInfo[fix.FixtureID].RightTrayCode = string.Empty;
            _config.DicStartInfo[fix.FixtureID].TrayCode3 = string.Empty;
            _config.DicStartInfo[fix.FixtureID].TrayCode4 = string.Empty;
            // The list is passed by ref before it is stored, so whatever GetBarCodeTALBERO leaves
            // in listBarcode is what fix.ListBarcode receives.
            GetBarCodeTALBERO(fix, ref listBarcode);
            fix.ListBarcode = listBarcode;
            fix.GetBarcodeFinished = true;
            SetFixBarcode(fix, listBarcode,false);
            // The joined code is saved under a key built from the fixture ID, for example
            // TrayCode3 for fixture 3.
            WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
            SendTip(fix.FixtureID, Log.Leaver.Normal, String.Format(Resource.Resource1.TrayNo, fix.TrayCode));
            SendTip(fix.FixtureID, Log.Leaver.Normal, Resource.Resource.wcfBarcodeSuccess);
            return true;
        }
        /// <summary>
        /// Appends nBarCodeCount entries with an empty Barcode when strTaryCode is null, empty or
        /// whitespace; a non-blank code adds nothing. With nBarCodeCount 8, a blank code adds eight
        /// entries.
        /// </summary>
        private void GetNullBarCode(ref List<BarcodeDefine> listBarcode, int nBarCodeCount, string strTaryCode)
        {
            if (String.IsNullOrWhiteSpace(strTaryCode))
            {
                for (int i = 0; i < nBarCodeCount; i++)
                {
                    BarcodeDefine barcode = new BarcodeDefine();
                    barcode.Barcode = "";
                    listBarcode.Add(barcode);
                }
            }
        }
        /// <summary>
        /// Uploads one TestResult per non-blank tray code in fix.TrayCode and passes the position i
        /// to GetdicChannelResultByTray. Blank positions are skipped but still counted, so "A--C"
        /// uploads for i 0 and 2. The first failure returns false, so later trays are not sent and
        /// earlier ones stay uploaded.
        /// </summary>
        private bool JS_TALBERO_fnUpdateResultToWCF(FixtureStatus fix)
        {
            // A single testResult object is reused for every tray; each pass overwrites all five
            // fields it sets before serializing.
            TestResult testResult = new TestResult();
            WcfReturnResult result = new WcfReturnResult();
            string strLocalStepName = string.Empty;
            if (!_config.IsStartWCF)
            {
                SendTip(fix.FixtureID, Log.Leaver.PC, string.Format(Resource.Resource1.UnstartWCF, fix.FixtureID));
                return false;
            }
            LogFile.LogHit(string.Format("夹具{0} 导出TestResult数据 开始", fix.FixtureID));
            // Split keeps empty entries, which preserves each tray's position in the joined code.
            string[] arrayTrayCode = fix.TrayCode.Split('-');
            for (int i = 0; i < arrayTrayCode.Count(); i++)
            {
                if (String.IsNullOrWhiteSpace(arrayTrayCode[i]))
                {
                    continue;
                }
                testResult.Cell = fix.FixtureID.ToString();
                testResult.Ops = fix.Ops;
                testResult.TrayCode = arrayTrayCode[i];
                Dictionary<int, ChannelResult> dicChannelResult = new Dictionary<int, ChannelResult>();
                if (!GetdicChannelResultByTray(fix, out dicChannelResult, out strLocalStepName, i))
                {
                    return false;
                }
                testResult.ProcessName = strLocalStepName;
                testResult.ChannelResult = dicChannelResult;
                string strlog = string.Format("上抛调度的测试数据:{0}", JsonConvert.SerializeObject(testResult));
                if (_config.IsPrintInterfaInfo)
                {
                    LogFile.LogHit(strlog);
                }
                IWCSInterface wcfService = new IWCSInterface(_config.WCFBatteryServiceAddress);
                using (new FuncTime("R7WCFAnalyticThrow", 10, true))
                {
                    if (_config.DebugMode)
                    {
                        result.resultCode = ResultCodeType.Success;
                        result.resultMessage = "Success";
                        SendTip(fix.FixtureID, Log.Leaver.Tester, Resource.Resource.fnGetFinishTest);
                    }
                    else
                    {
                        result = wcfService.fnGetFinishTest(testResult, _config.WCFDispatchServiceAddress);
                    }
                }
                LogFile.LogHit(string.Format("{0}{1}", Resource.Resource.ConfigWcfText6, _config.WCFDispatchServiceAddress));
                if (!wcfService.IsResultSuccess(result.resultCode))
                {
                    // This branch sends the uploadResultFailed tip, while the whole-fixture upload
                    // sends getTestResultFailed.
                    SendTip(fix.FixtureID, Log.Leaver.PC, Resource.Resource.uploadResultFailed);
                    LogDplHit(fix.FixtureID, Log.Leaver.PC, string.Format(Resource.Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                    LogFile.LogErr(string.Format(Resource.Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                    return false;
                }
                SendTip(fix.FixtureID, Log.Leaver.Normal, string.Format(Resource.Resource2.uploadResult, result.resultCode, result.resultMessage));
                // Blocks the calling thread for 500 ms after each successful tray, the last one
                // included.
                Thread.Sleep(500);
            }
            return true;
        }
    }
}
