/*
 * Sends a fixture's finished test results to a dispatch service over WCF. Run handles only the
 * R7WCF type. For that type, R7WCFAnalyticThrow builds a TestResult from the fixture's cell name,
 * ops and tray code. It fills the per-channel results through GetdicChannelResult, which looks up
 * each started channel's channel object, step, test ID and barcode. GetlistStepResult then turns
 * the step statistics in that channel's NDC data file into StepResult entries. The first missing
 * piece sends a tip and makes the whole throw return false; otherwise the request is logged and
 * either posted with fnGetFinishTest or, in simulation mode, treated as accepted.
 */
using Common;
using System;
using System.Collections.Generic;
using Bramedor.BTS.Service;
using AutoLineLogistics.Static;
using static Common.Log;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using AutoLineLogistics.Offer.GetDevFixID;
using static Common.AutoLinePlusConfig;
using AutoLineLogistics.Offer;
using Common.Ndc;
using BTSDALib;
using WCFManager;
using Common.Resource;
using Newtonsoft.Json;

namespace AutoLineLogistics.Process.AnalyticThrow
{
    public class WCFAnalyticThrow
    {
        /// <summary>
        /// 方法说明：
        /// 判断wcf的抛数据方式
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool Run(FixStatusPlus fix)
        {
            // An exception thrown anywhere below, including inside the helper methods, is caught
            // here and turned into a false return.
            try
            {
                // Any other configured WCF type sends a not-implemented tip and fails.
                if (ConfigVariable.Instance.ConfigPlus.currWCFType == Common.AutoLinePlusConfig.MethodOfObta.WCFType.R7WCF)
                {
                    if (!R7WCFAnalyticThrow(fix))
                    {
                        return false;
                    }
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SoftWare, Resource.WCFAnalyticThrowSelectedTypeNotImplement);
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {

                // The full exception text goes to the log file, while the tip shows only the
                // message.
                LogFile.LogErr("WCFAnalyticThrow Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SIDE, Resource.WcfThrowParamFailure + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns true only when the dispatch result code is Success, or when simulated docking
        /// forces Success.
        /// </summary>
        private bool R7WCFAnalyticThrow(FixStatusPlus fix)
        {
            AutoLineConfigPlus configPlus = ConfigVariable.Instance.ConfigPlus;
            TestResult testResult = new TestResult();
            // GetdicChannelResult indexes dicFixIDRename for every channel without checking, so
            // this lookup guards it too. The same name becomes both Cell here and each channel's
            // Location.
            if (!configPlus.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SIDE, Resource.FixLineNickNotExist);
                return false;
            }
            testResult.Cell = configPlus.dicFixIDRename[fix.FixtureID];
            testResult.Ops = fix.Ops;
            testResult.TrayCode = fix.TrayCode;
            Dictionary<int, ChannelResult> dicChannelResult = new Dictionary<int, ChannelResult>();
            string strFileName = string.Empty;
            // strFileName ends up as the step file name of the last channel processed, because
            // each channel overwrites it.
            if (!GetdicChannelResult(fix,out dicChannelResult,ref strFileName))
            {
                return false;
            }
            testResult.ProcessName = strFileName;
            testResult.ChannelResult = dicChannelResult;
            // The whole request is serialized to JSON once. It is shown as a tip when
            // IsPrintInterfaInfo is set and written only to the hit log otherwise.
            string tip = string.Format(Resource1.ThrowToDispatchTestData, JsonConvert.SerializeObject(testResult));
            if (configPlus.IsPrintInterfaInfo)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.EUP, tip);
            }
            else
            {
                LogFile.LogHit(string.Format("夹具{0} {1}", fix.FixtureID, tip));
            }
            IWCSInterface.WcfReturnResult result = new IWCSInterface.WcfReturnResult();
            // The interface is built with the service's own address, while the dispatch address
            // and transfer mode are passed on each call.
            IWCSInterface wcfInterface = new IWCSInterface(configPlus.ProvideServiceAddress_R7WCF);
            using (new FuncTime("R7WCFAnalyticThrow", 10, true))
            {
                // With WCFAnalogDocking set, no call is made and the result is marked Success, so
                // the flow continues as if dispatch had accepted the data.
                if (configPlus.WCFAnalogDocking)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.EUP, Resource.SimThrowToDispatchData);
                    result.resultCode = IWCSInterface.ResultCodeType.Success;
                }
                else
                {
                    result = wcfInterface.fnGetFinishTest(testResult, configPlus.DispatchServiceAddress_R7WCF, configPlus.TransferMode);
                }
            }
            // Both the code and the message are shown on failure. The simulated path never reaches
            // this branch, so its unset message is never used.
            if (result.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SIDE, string.Format(Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                return false;
            }
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SoftWare, Resource.ThrowResultToDispatchSuccess);
            return true;
        }

        /// <summary>
        /// Walks the channel configs of the fixture, found by the zero-based index FixtureID - 1.
        /// Results are keyed by item.Index + 1, so a config with Index 0 is stored under key 1.
        /// Returns false at the first channel that cannot be resolved. dicChannelResult may then
        /// hold the entries built so far, but the caller discards it.
        /// </summary>
        private bool GetdicChannelResult(FixStatusPlus fix,out Dictionary<int, ChannelResult> dicChannelResult, ref string strFileName)
        {
            dicChannelResult = new Dictionary<int, ChannelResult>();
            AutoLineConfigPlus configPlus = ConfigVariable.Instance.ConfigPlus;
            foreach (FixtureConfig item in configPlus.GetChlConfig(fix.FixtureID - 1))
            {
                // Channels for which EliminationNoStartChl returns false get no entry at all and
                // cannot fail the throw.
                if (CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    Channel chl = GetChannel.LookForChl(fix, item, false);
                    if (chl == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SIDE, string.Format(Resource1.ThrowDataNotChl, item.Remark));
                        
                        return false;
                    }
                    Step step = Offer.OfferSql.MysqlBts.GetStep(chl, false);
                    if (step == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SoftWare, Resource.GetStepInfoEmptyFromLocalDb);
                        return false;
                    }
                    // Overwritten for each channel; the caller uses whatever value the last
                    // channel left.
                    strFileName = step.StepFileName;
                    uint testID = GetTestIDClass.GetTestID(fix, item);
                    // A test ID of 0 means the channel has no test to report, which fails the
                    // throw.
                    if (testID == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SIDE, string.Format(Resource1.ThrowDataChlNotTestId, item.Remark));
                        return false;
                    }
                    ChannelResult chlresult = new ChannelResult();
                    chlresult.BatteryCode = Offer.OfferSql.MysqlBts.GetBarcode(chl, testID);
                    chlresult.Location = configPlus.dicFixIDRename[fix.FixtureID];
                    // Any failure while reading the channel's data file aborts the whole
                    // dictionary.
                    if (!GetlistStepResult(fix, item, chl, testID, step,ref chlresult))return false;
                    dicChannelResult[item.Index + 1] = chlresult;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the channel's NDC file for the given test ID and appends one StepResult for each
        /// step in the cycle statistics. Channel-level fields such as OverTime, StopVol and the
        /// charge and discharge capacity and energy are overwritten on each matching step. They
        /// therefore end up with the values of the last step of that kind.
        /// </summary>
        private bool GetlistStepResult(FixStatusPlus fix,FixtureConfig item, Channel chl, uint nTestID,Step step, ref ChannelResult chlresult)
        {
            // A new list is created on each call, so earlier entries are never carried over.
            chlresult.StepResult = new List<Bramedor.BTS.Service.StepResult>();
            // The using block disposes the file on every return path, including the early false
            // returns.
            using (NdcFile file = new NdcFile())
            {
                string strFilePath;
                if (!Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out strFilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SIDE, string.Format(Resource1.GetChlStepCantGetNdcFile, item.Remark));
                    return false;
                }
                file.FilePathMain = strFilePath;
                BTSData.AddMoveNdcFile(chl, file, null, true);
                if (!file.OpenFile(true, false))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SIDE, string.Format(Resource1.GetChlStepOpenNdcFail, item.Remark));
                    return false;
                }
                // An empty file is reported only to the log file, not as a tip, and still fails
                // the throw.
                if (file.DataCount(0L, 0u) <= 0u)
                {
                    LogFile.LogErr(string.Format(Resource1.GetChlStepDataEmpty, item.Remark));
                    return false;
                }
                // The ATime read right after this seek becomes the channel's StartTime.
                file.Seek(0L, 1u);
                chlresult.StartTime = file.ATime();
                NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new NdcFile.CycleStatisticsCnd();
                // This enables the accumulated per-step capacity and energy, which feed the
                // channel-level ChargeCap, ChargeEnergy, DischargeCap and DischargeEnergy below.
                cycleStatisticsCnd.AutolineAccStepCap = true;
                cycleStatisticsCnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.Custom;
                foreach (Common.Nda.Curve.CycleParam cycleParam in file.CycleStatisticsEx(cycleStatisticsCnd))
                {
                    foreach (Common.Nda.Curve.StepParam stepParam in cycleParam.ListStep)
                    {
                        // OverTime and StopVol are reassigned on each step, so they hold the last
                        // step's end time and end voltage.
                        chlresult.OverTime = stepParam.EndATime;
                        // stepTime is the step duration in seconds. It is used for the CC/CV
                        // times, StopTime and the derived StartTime.
                        double stepTime = SystemUnit.ToDisplayValue(stepParam.TestTime, Common.Unit.UnitIndex.S);
                        chlresult.StopVol = (int)SystemUnit.ToDisplayValue(stepParam.EndVolt, Common.Unit.UnitIndex.uV);
                        Bramedor.BTS.Service.StepResult stepResult = new Bramedor.BTS.Service.StepResult();
                        stepResult.StepNo = stepParam.StepIndex;
                        stepResult.StepType = fnStepType_BTS_TO_RALLEDOR(stepParam.StepTypee);
                        int stepValue = 0;
                        Common.StepType.type stepType = stepParam.StepTypee;
                        // In the charge branch, channel fields take the accumulated values while
                        // the step fields take the step's own Cap and Eng. stepValue comes from
                        // CCap here and from DCap in the discharge branch. Steps matching neither
                        // branch keep stepValue at 0, so their StopCapacity is 0.
                        if (Common.StepType.IsCharge(stepType))
                        {
                            chlresult.ChargeCap = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepCap, Common.Unit.UnitIndex.uAh);
                            chlresult.ChargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepEng, Common.Unit.UnitIndex.uWh);
                            stepResult.ChargeCap = (int)SystemUnit.ToDisplayValue(stepParam.Cap, Common.Unit.UnitIndex.uAh);
                            stepResult.ChargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.Eng, Common.Unit.UnitIndex.uWh);
                            stepResult.ChargeStopVol = (int)SystemUnit.ToDisplayValue(stepParam.EndVolt, Common.Unit.UnitIndex.uV);
                            stepValue = (int)SystemUnit.ToDisplayValue(stepParam.CCap, Common.Unit.UnitIndex.uAh);
                        }
                        else if (Common.StepType.IsDisCharge(stepType))
                        {
                            chlresult.DischargeCap = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepCap, Common.Unit.UnitIndex.uAh);
                            chlresult.DischargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepEng, Common.Unit.UnitIndex.uWh);
                            stepResult.DischargeCap = (int)SystemUnit.ToDisplayValue(stepParam.Cap, Common.Unit.UnitIndex.uAh);
                            stepResult.DischargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.Eng, Common.Unit.UnitIndex.uWh);
                            stepValue = (int)SystemUnit.ToDisplayValue(stepParam.DCap, Common.Unit.UnitIndex.uAh);
                        }
                        // A pure CC or CV step puts its whole duration and capacity into the CC
                        // fields or the CV fields.
                        if (stepType == Common.StepType.type.CC || stepType == Common.StepType.type.CCDChg)
                        {
                            stepResult.CCTime = (decimal)stepTime;
                            stepResult.CCCapacity = stepValue;
                        }
                        else if (stepType == Common.StepType.type.CV || stepType == Common.StepType.type.CVDChg)
                        {
                            stepResult.CVTime = (decimal)stepTime;
                            stepResult.CVCapacity = stepValue;
                        }
                        else if (stepType == Common.StepType.type.CCCV || stepType == Common.StepType.type.CCCVDChg)
                        {
                            // For CCCV steps, the CC part is computed from the step, the file and
                            // the channel's voltage range, and the CV part is the absolute
                            // remainder. Example: stepTime 3600 s with CCTime 3000 gives CVTime
                            // 600; stepValue 2000000 with CCCapacity 1800000 gives CVCapacity
                            // 200000.
                            stepResult.CCTime = (decimal)SystemUnit.ToDisplayValue(stepParam.GetCCTime(step, file, (double)chl.VoltRange), Common.Unit.UnitIndex.S);
                            stepResult.CCCapacity = (int)SystemUnit.ToDisplayValue(stepParam.GetCCCap(step, file, (double)chl.VoltRange), Common.Unit.UnitIndex.uAh);
                            stepResult.CVTime = Math.Abs((decimal)stepTime - stepResult.CCTime);
                            stepResult.CVCapacity = Math.Abs(stepValue - stepResult.CCCapacity);
                            // Only the charging CCCV type sets ChargeCurrentVolRate and
                            // ChargeVolTime; the discharging CCCV type skips them.
                            if (stepType == Common.StepType.type.CCCV)
                            {
                                // This guard avoids dividing by a zero stepValue, which would
                                // throw for decimal. Example: 1800000 / 2000000 gives a rate of
                                // 0.9.
                                if (stepValue == 0)
                                {
                                    chlresult.ChargeCurrentVolRate = decimal.Zero;
                                }
                                else
                                {
                                    chlresult.ChargeCurrentVolRate = (decimal)stepResult.CCCapacity / stepValue;
                                }
                                stepResult.ChargeCurrentVolRate = chlresult.ChargeCurrentVolRate;
                                // The int cast drops the fractional seconds of CVTime, so 600.7
                                // becomes 600.
                                chlresult.ChargeVolTime = (int)stepResult.CVTime;
                            }
                        }
                        stepResult.StartVoltage = (int)SystemUnit.ToDisplayValue(stepParam.StartVolt, Common.Unit.UnitIndex.uV);
                        stepResult.StopVoltage = (int)SystemUnit.ToDisplayValue(stepParam.EndVolt, Common.Unit.UnitIndex.uV);
                        stepResult.StopCapacity = stepValue;
                        stepResult.StopCurrent = Math.Abs((int)SystemUnit.ToDisplayValue(stepParam.EndCurr, Common.Unit.UnitIndex.uA));
                        stepResult.StopTime = (decimal)stepTime;
                        // The start is the end time minus the duration plus one second. An end at
                        // t with stepTime 600 gives t minus 599 s.
                        stepResult.StartTime = stepParam.EndATime.AddSeconds(-stepTime + 1.0);
                        stepResult.OverTime = stepParam.EndATime;
                        // The file is moved using the step's EndSeqID before Temp and CEng are
                        // read, so both values come from that position.
                        file.Seek(1L, stepParam.EndSeqID);
                        stepResult.Temp = (decimal)SystemUnit.ToDisplayValue(file.Temp(), Common.Unit.UnitIndex.C);
                        // Pressure is taken from the low 32 bits of the CEng value only. A value
                        // of 0x100000005 yields 5 before unit conversion.
                        stepResult.Pressure = (int)SystemUnit.ToDisplayValue((long)file.CEng() & 0x00000000FFFFFFFFL, Common.Unit.UnitIndex.KPa);
                        chlresult.StepResult.Add(stepResult);
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Maps tester step types to service step types. Any type without a case here is sent as
        /// Unknow.
        /// </summary>
        private Bramedor.BTS.Service.StepType fnStepType_BTS_TO_RALLEDOR(Common.StepType.type stepType)
        {
            Bramedor.BTS.Service.StepType result = Bramedor.BTS.Service.StepType.Unknow;
            // CUSTOM and CUSTOMDISCHARGE both yield Simulation, so the service step type alone
            // does not carry the direction.
            switch (stepType)
            {
                case Common.StepType.type.Pulse:
                    result = Bramedor.BTS.Service.StepType.Pulse;
                    break;
                case Common.StepType.type.Leave:
                    result = Bramedor.BTS.Service.StepType.Resl;
                    break;
                case Common.StepType.type.CC:
                    result = Bramedor.BTS.Service.StepType.CCC;
                    break;
                case Common.StepType.type.CV:
                    result = Bramedor.BTS.Service.StepType.CVC;
                    break;
                case Common.StepType.type.CCCV:
                    result = Bramedor.BTS.Service.StepType.CCCV;
                    break;
                case Common.StepType.type.CCDChg:
                    result = Bramedor.BTS.Service.StepType.CCD;
                    break;
                case Common.StepType.type.CVDChg:
                    result = Bramedor.BTS.Service.StepType.CVD;
                    break;
                case Common.StepType.type.CCCVDChg:
                    result = Bramedor.BTS.Service.StepType.DischargeCurrentVoltage;
                    break;
                case Common.StepType.type.CUSTOM:
                    result = Bramedor.BTS.Service.StepType.Simulation;
                    break;
                case Common.StepType.type.CUSTOMDISCHARGE:
                    result = Bramedor.BTS.Service.StepType.Simulation;
                    break;
                case Common.StepType.type.COUNTER:
                    result = Bramedor.BTS.Service.StepType.Cycle;
                    break;
                case Common.StepType.type.RECORD:
                    result = Bramedor.BTS.Service.StepType.Rest;
                    break;
            }
            return result;
        }
    }
}
