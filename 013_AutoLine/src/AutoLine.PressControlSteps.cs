/*
 * Prepares a fixture's test run and reports channel state for an automatic line. Barcodes and the
 * step file path come either from local storage, for fixtures that IsSoftCapFix accepts, or from
 * MES. Formation modes also save the path to a StepInfo.ini that GetCapStepFilePath reads back
 * later. AutoAddControlStepWait rewrites a step list by inserting timed wait steps and
 * pressure-control steps: CheckPressCtrlStepConfig supplies its settings, SetControlStep and the
 * two condition builders make the new items, and StepJumpLineRecalculate keeps jump targets on the
 * same steps. UpDataChannelStatus polls endlessly and replaces one MySQL row per online channel,
 * while SetPrtDefaultValue resets protection parameters to configured defaults when a barcode
 * segment changes and saves them to XML.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading;
using System.Windows.Forms;
using Bramedor.BTS.Service;
using static Common.Log;
using Common;
using System.IO;
using Network;
using Common.Resource;
using System.Data;
using static Common.SystemSet;
using StepType = Common.StepType;
namespace AutoLine
{
    public partial class AutoLine
    {
        #region//扫码
        /// <summary>
        /// Returns true once the fixture has barcodes. An MES failure, a missing channel barcode or
        /// a failed check sends a tip and returns false, and any exception is logged and also gives
        /// false.
        /// </summary>
        public bool PIEF2_6GetBabcode(FixtureStatus fix)
        {
            try
            {
                if (IsSoftCapFix(fix))
                {
                    // The result of GetLocalBarcode is not examined, so this branch returns true
                    // unless it throws.
                    GetLocalBarcode(fix);
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.LOG_TXT, Resource.IFactory0Send46);
                    FileSetting fileSetting = new FileSetting();
                    // Configs are fetched with a zero-based fixture index, so FixtureID 1 uses
                    // entry 0.
                    List<FixtureConfig> fixtureConfigs = GetlistFixtureConfig(fix.FixtureID - 1);
                    // fileSetting is read afterwards for BatteryCodes and IsRetest, so this call
                    // must have filled it in for the rest of the branch to work.
                    if (!this.GetInforFromMes(fix, ref fileSetting)) 
                    {
                        SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, Resource.IFactory0Send40);
                        return false;
                    }
                    // An empty code set fails at once, and the message shows the received count
                    // against the number of configured channels.
                    if (fileSetting.BatteryCodes.Count < 1)
                    {
                        fix.Errorr = string.Format(Resource2.IFactory2Send13, fileSetting.BatteryCodes.Count, fixtureConfigs.Count);
                        SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, fix.Errorr);
                        return false;
                    }
                    LogFile.LogHit(string.Format("从Mes获取条码数量为{0}", fileSetting.BatteryCodes.Count));

                    List<BarcodeDefine> barcodes = new List<BarcodeDefine>();
                    string sNoBarcode = string.Empty;
                    // BatteryCodes is keyed by 1-based channel number, so config Index 0 looks up
                    // key 1. A missing key still adds an entry with an empty barcode, which keeps
                    // the list aligned with fixtureConfigs, and the channel number is noted for
                    // the error tip.
                    foreach (var config in fixtureConfigs)
                    {
                        string sBarcode = string.Empty;
                        BarcodeDefine barDefine = new BarcodeDefine();
                        if (fileSetting.BatteryCodes.ContainsKey(config.Index + 1))
                        {
                            sBarcode = fileSetting.BatteryCodes[config.Index + 1];
                        }
                        else
                        {
                            // Builds a text such as "3,7,", and the trailing comma is trimmed
                            // before it is shown.
                            sNoBarcode += string.Format("{0},", config.Index + 1);
                        }
                        barDefine.Barcode = sBarcode;
                        // Every entry gets the same retest flag from MES.
                        barDefine.Retest = fileSetting.IsRetest;
                        barcodes.Add(barDefine);
                    }
                    // The full list is checked before failing, so every missing channel is
                    // reported in one tip rather than only the first.
                    if (!string.IsNullOrWhiteSpace(sNoBarcode))
                    {
                        SendTip(fix.FixtureID, Leaver.LOG_TXT_UI,
                            string.Format(Resource1.noChlBarcode, sNoBarcode.TrimEnd(',')));
                        return false;
                    }
                    // BarcodeDetect sees the full list before anything is stored on the fixture,
                    // so a rejected set leaves fix.ListBarcode as it was.
                    if (!BarcodeDetect(fix, barcodes, ""))
                    {
                        return false;
                    }
                    // SetPrtDefaultValue later reads the first entry of this list, so its order
                    // follows fixtureConfigs.
                    fix.ListBarcode = barcodes;
                    SetFixBarcode(fix, barcodes, false);
                    // Reads the first entry, so an empty list reaching this line would throw and
                    // the catch would return false. All entries carry the same flag, so the first
                    // one stands for all.
                    fix.Retest = barcodes[0].Retest;
                    fix.GetBarcodeFinished = true;

                    SendTip(fix.FixtureID, Leaver.LOG_TXT, Resource.M2AU0Send6);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("PIEF2_6GetBabcode()Exception:{0}", ex.ToString()));
                return false;
            }
        }
        
#endregion

        /// <summary>
        /// 获取流程路径：分容夹具从本地读取，其他夹具从MES获取
        /// </summary>
        public bool GetStepPathFromMes(FixtureStatus fix,ref string strStepFilePathFromMes)
        {
            // strStepFilePathFromMes is set only on the paths that reach the tip in each branch.
            // Every failure returns false and leaves the caller's value as it was.
            try
            {
                FileSetting fileSetting = new FileSetting();
                if (IsSoftCapFix(fix))
                {
                    // GetCapStepFilePath returns an empty string when the form name or
                    // StepInfo.ini can't be found, and this branch still returns true. A caller
                    // can therefore get true together with an empty path.
                    strStepFilePathFromMes = GetCapStepFilePath(fix);
                    SendTip(fix.FixtureID, Leaver.LOG_TXT, string.Format(Resource1.getFormStepPath, strStepFilePathFromMes));
                }
                else
                {
                    if (!GetInforFromMes(fix, ref fileSetting))
                    {
                        return false;
                    }
                    // An empty path from MES counts as a failure. It is only logged, with no tip
                    // sent to the UI.
                    if (string.IsNullOrWhiteSpace(fileSetting.FilePath))
                    {
                        LogFile.LogHit(Resource.IFactory0Send27);
                        return false;
                    }
                    strStepFilePathFromMes = fileSetting.FilePath;
                    SendTip(fix.FixtureID, Leaver.LOG_TXT, string.Format(Resource1.getMesStepPath, strStepFilePathFromMes));
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("GetStepPathFromMes()Exception:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string when the needed settings were read, otherwise a message. Each
        /// ref value is assigned only when its setting is present, so a missing setting leaves the
        /// caller's value in place. If several settings are missing, only the message for the last
        /// one checked is returned.
        /// </summary>
        public string CheckPressCtrlStepConfig(ref uint nCtrlWaitTime, ref double dPreDeviation, ref double dPressPrtDelayTime)
        {
            string strMessage = string.Empty;
            try
            {

                // With pressure control enabled, all three settings are needed. With only
                // synchronous wait delay, just the delay time is needed.
                if (IsSetCtrlPress())
                {
                    if (!string.IsNullOrWhiteSpace(_config.CtrlDelayTime))
                    {
                        // Non-numeric or negative text makes uint.Parse throw. The catch then
                        // returns ex.Message, which the caller treats as a failure because it is
                        // not empty.
                        nCtrlWaitTime = uint.Parse(_config.CtrlDelayTime);
                    }
                    else
                    {
                        strMessage = Resource.NoSetDelayTime;
                    }
                    if (!string.IsNullOrWhiteSpace(_config.CtrlDeviation))
                    {
                        // double.Parse uses the current culture, so the decimal separator in
                        // CtrlDeviation must match it.
                        dPreDeviation = double.Parse(_config.CtrlDeviation);
                    }
                    else
                    {
                        strMessage = Resource.NoSetDeviation;
                    }
                    if (!string.IsNullOrWhiteSpace(_config.PressPrtDelayTime))
                    {
                        dPressPrtDelayTime = double.Parse(_config.PressPrtDelayTime);
                    }
                    else
                    {
                        strMessage = Resource.NoSetPressPrtDelayTime;
                    }
                }
                else if (_config.IsSynchronousWaitDelay)
                {
                    if (!string.IsNullOrWhiteSpace(_config.CtrlDelayTime))
                    {
                        nCtrlWaitTime = uint.Parse(_config.CtrlDelayTime);
                    }
                    else
                    {
                        strMessage = Resource.NoSetDelayTime;
                    }
                }
                return strMessage;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CheckPressCtrlStepConfig() Exception:" + ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 增加同步等待控制步骤
        /// </summary>
        public bool AutoAddControlStepWait(FixtureStatus fix, Step step)
        {
            // Builds a new step list in newListStep and puts it into step.ListStep only at the
            // end. Before each non-control step it may insert a ControlTime wait step and a
            // PressControl step. nSteps counts the inserted steps, so each item's new 1-based
            // StepID is i + nSteps + 1. Example with deviation on, sync wait off and pressures CC
            // 30, CV 30, DC 50: a pressure step becomes 1, CC 2 and CV 3. At DC the change inserts
            // wait step 4 and pressure step 5, and DC becomes 6.
            try
            {
                // Holds the pressure of the last non-control or press-control step. Starting at 0
                // makes the first non-zero pressure count as a change.
                uint preValue = 0;       //循环中用于记录上一个控制值
                uint nCtrlValue = 0;
                double dPrePressDeviation = 0;
                double dPrePressCtrlDelayTime = 0;
                uint nCtrlWaitTime = 0;
                // A local copy, so formation fixtures can switch it off below without touching the
                // config.
                bool syncWait = _config.IsSyncWaitSet;
                string stepmess = string.Empty;

                // Nothing is inserted unless synchronous wait delay is on and at least one of
                // pre-deviation and sync wait is set. As a result, every later
                // IsSynchronousWaitDelay test in the loop is true.
                if (!_config.IsSynchronousWaitDelay || ( !_config.IsPreDeviationSet && !syncWait))
                {
                    return true;
                }

                // In formation start modes, formation fixtures lose the all-step sync wait and
                // keep only the insertions driven by pressure changes.
                if (StartModee == StartMode.Formation || StartModee == StartMode.Formation3 || StartModee == StartMode.SmartFixtureFormation
                    || StartModee == StartMode.EnergyFixtureFormation)
                {
                    if (syncWait && this.IsFormation(fix))
                    {
                        syncWait = false;
                        SendTip(fix.FixtureID, Leaver.LOG_UI, Resource.FormFixDisable);
                    }
                }
                if (_config.IsPreDeviationSet)
                {
                    // When both features are active, the message joins their two names with a
                    // comma.
                    stepmess += syncWait ? Resource.autoCtrlStep + "," : Resource.autoCtrlStep;
                }

                if (syncWait)
                {
                    stepmess += Resource.allStepLoadCtrl;
                }
                SendTip(fix.FixtureID, Leaver.LOG_UI, stepmess);


                // Settings are read once before the loop, and any message stops the rewrite before
                // any step is touched.
                string ret = CheckPressCtrlStepConfig(ref nCtrlWaitTime, ref dPrePressDeviation, ref dPrePressCtrlDelayTime);
                if (!string.IsNullOrWhiteSpace(ret))
                {
                    fix.Errorr = ret;
                    SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, fix.Errorr);
                    return false;
                }
                int nSteps = 0;
                List<ConditionStep> stepPreIndex = new List<ConditionStep>();
                List<StepItem> newListStep = new List<StepItem>();
                for (int i = 0; i < step.ListStep.Count; i++)
                {
                    bool isWaitAdd = false;
                    bool isDeviationAdd = false;
                    stepPreIndex.Clear();
                    StepItem stepItem = step.ListStep[i];

                    // Sets the pressure for this step. A press-control step gives PressChangeF
                    // converted to uint, and any other control step keeps nCtrlValue from the
                    // previous iteration. A non-control step parses FormationPressure, and a
                    // failed parse sets the value to 0.
                    if (step.ListStep[i].StepTypee == StepType.type.Control)
                    {
                        if (step.ListStep[i].Limit.ctrlValue.ControlType == ControlStep.CtrlType.PressControl 
                            || step.ListStep[i].Limit.ctrlValue.ControlType == ControlStep.CtrlType.Press2Control)
                        {
                             nCtrlValue = BTS.ToUInt32(step.ListStep[i].Limit.ctrlValue.PressChangeF);
                        }
                    }
                    else
                    {
                        uint.TryParse(step.ListStep[i].Limit.FormationPressure, out nCtrlValue);
                    }
                    // Insertions happen only before non-control steps. Existing control steps are
                    // copied through unchanged apart from their StepID.
                    if (step.ListStep[i].StepTypee != StepType.type.Control)
                    {
                        // The all-step sync wait skips the first and last steps of the list.
                        if (syncWait && _config.IsSynchronousWaitDelay && i > 0 && i < step.ListStep.Count - 1)   
                        {
                            // A CV step directly after a CC step never gets a sync wait from this
                            // rule.
                            if (step.ListStep[i].StepTypee == StepType.type.CV && step.ListStep[i - 1].StepTypee == StepType.type.CC)
                            {
                                isWaitAdd = false;     //上一个流程为CC且当前流程为CV时不添加同步步骤
                            }
                            else
                            {
                                // A step with its own control value of a type other than
                                // ControlTime gets no wait. A null control value or a ControlTime
                                // value gets one.
                                if (step.ListStep[i].Limit.ctrlValue != null && step.ListStep[i].Limit.ctrlValue.ControlType != ControlStep.CtrlType.ControlTime)
                                {
                                    isWaitAdd = false;
                                }
                                else
                                {
                                    isWaitAdd = true;
                                }
                            }
                        }
                        // A zero pressure never triggers an insertion. A pressure change forces a
                        // wait even where the sync wait rules said no, including on the last step,
                        // but never before the first step. The pressure step is added on any
                        // change, first step included.
                        if (nCtrlValue != 0)
                        {
                            if (nCtrlValue != preValue && _config.IsSynchronousWaitDelay && i > 0)
                            {
                                isWaitAdd = true;
                            }
                            if (nCtrlValue != preValue && _config.IsPreDeviationSet)
                            {
                                isDeviationAdd = true;
                            }
                        }

                        // The wait step goes in at new index i + nSteps, ahead of the current
                        // step. Jump targets from that position onward are shifted first, and then
                        // nSteps grows so the current step moves down by one.
                        if (isWaitAdd)
                        {
                            // The voltage protection limits are copied from the current step, and
                            // the wait length comes from CtrlDelayTime.
                            StepItem steItem = SetControlStep(ControlStep.CtrlType.ControlTime, step.ListStep[i].Prt.prtVoltH, step.ListStep[i].Prt.prtVoltL, nCtrlWaitTime, i + nSteps + 1);
                            newListStep.Add(steItem);
                            StepJumpLineRecalculate(step, i + nSteps);
                            nSteps++;
                        }
                        if (isDeviationAdd)
                        {
                            // SetControlStep scales the pressure by 10, so a pressure of 30 gives
                            // PressChangeF 300.
                            StepItem stepItemPrePress = SetControlStep(ControlStep.CtrlType.PressControl, step.ListStep[i].Prt.prtVoltH, step.ListStep[i].Prt.prtVoltL, nCtrlValue, i + nSteps + 1, 0);
                            StepJumpLineRecalculate(step, i + nSteps);
                            nSteps++;
                            // With a deviation of 5 around 300, the window runs from 295 to 305.
                            double dUpper = stepItemPrePress.Limit.ctrlValue.PressChangeF + dPrePressDeviation;
                            double dLow = stepItemPrePress.Limit.ctrlValue.PressChangeF - dPrePressDeviation;
                            // 增加压力变化条件
                            stepItemPrePress.Limit.ListCondition.AddRange(SetControlStepCondition(ConditionStep.type.PressChange, dLow, dUpper));
                            // 增加压力变化时间条件
                            stepPreIndex.AddRange(SetControlStepPrt(ConditionStep.type.PressChange, dLow, dUpper, dPrePressCtrlDelayTime));
                            // stepPreIndex is cleared on each iteration, so only this step's time
                            // conditions are added. Clone is called separately for each receiver:
                            // the current step and the inserted pressure step.
                            foreach (ConditionStep condition in stepPreIndex)
                            {
                                stepItem.Limit.ListCondition.Add(condition.Clone());
                                stepItemPrePress.Limit.ListCondition.Add(condition.Clone());
                            }
                            // The pressure step goes in after any wait step inserted for this
                            // index and before the current step.
                            newListStep.Add(stepItemPrePress);
                        }
                    }

                    // Only non-control and press-control steps update preValue. Another kind of
                    // control step between two equal pressures therefore does not count as a
                    // change.
                    if (step.ListStep[i].StepTypee != StepType.type.Control 
                        || (step.ListStep[i].StepTypee == StepType.type.Control 
                        && ( step.ListStep[i].Limit.ctrlValue.ControlType == ControlStep.CtrlType.PressControl 
                        || step.ListStep[i].Limit.ctrlValue.ControlType == ControlStep.CtrlType.Press2Control)))        //取当前压力点
                    {
                        preValue = nCtrlValue;
                    }
                    // Renumbers the original step after the insertions ahead of it. For example,
                    // index 2 with two insertions so far becomes StepID 5.
                    stepItem.StepID = i + nSteps + 1;
                    newListStep.Add(stepItem);
                }
                // Only here is the rewritten list installed. On an exception, step.ListStep keeps
                // its old items, but jump lines and conditions already changed on those items stay
                // changed.
                step.ListStep = newListStep;
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = "AutoAddControlStepWait() Exception:" + ex.ToString();
                SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// Builds one control step with a given 1-based StepID and voltage limits. iValue is a wait
        /// time for ControlTime and a pressure for the press types, while dPress feeds the vacuum
        /// and sealing types. Any other control type gets only the common fields.
        /// </summary>
        public StepItem SetControlStep(ControlStep.CtrlType ControlType, string voltH, string voltL, uint iValue, int nStepNum, float dPress = 0)
        {
            StepItem item = new StepItem();
            try
            {
                item.StepID = nStepNum;
                item.StepTypee = StepType.type.Control;
                item.Prt.prtVoltH = voltH;
                item.Prt.prtVoltL = voltL;
                item.Limit.ctrlValue = new ControlStep();
                item.Limit.ctrlValue.ControlType = ControlType;
                if (ControlType == ControlStep.CtrlType.ControlTime)
                {
                    item.Limit.ctrlValue.WaitTime = iValue;
                }
                else if (ControlType == ControlStep.CtrlType.PressControl || ControlType == ControlStep.CtrlType.Press2Control)
                {
                    // The uint is multiplied by 10 and stored as a whole number in float form, so
                    // 30 becomes 300.
                    item.Limit.ctrlValue.PressChangeF = (float)(int)(iValue * 10);
                }
                else if (ControlType == ControlStep.CtrlType.VacuumControl || ControlType == ControlStep.CtrlType.Vacuum2Control)
                {
                    // Only the magnitude is stored, and the sign of dPress goes separately to
                    // GetVacuumTypee.
                    item.Limit.ctrlValue.VacuumValueF = Math.Abs(dPress);
                    item.Limit.ctrlValue.VacuumTypee = this.GetVacuumTypee(dPress);
                    item.Limit.ctrlValue.VacuumStylee = _config.VacuumStylee ? ControlStep.VacuumStyle.AlwaysValue : ControlStep.VacuumStyle.AdsorptionType;
                    // Open and close times are parsed only for the adsorption style. Non-numeric
                    // text throws into the catch, which returns the partly filled item.
                    if (!_config.VacuumStylee)
                    {
                        item.Limit.ctrlValue.OpenTime = uint.Parse(_config.OpenTime);
                        item.Limit.ctrlValue.CloseTime = uint.Parse(_config.CloseTime);
                    }
                }
                else if (ControlType == ControlStep.CtrlType.SealingPressureControl)
                {
                    item.Limit.ctrlValue.VacuumValueF = Math.Abs(dPress);
                }
                return item;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetControlStep() Exception:" + ex.ToString());
                return item;
            }
        }

        /// <summary>
        /// 设置控制步骤压力的判断
        /// </summary>
        public List<ConditionStep> SetControlStepCondition(ConditionStep.type type, double dLow, double dUpper, ControlStep.CtrlType ControlType = default(ControlStep.CtrlType))
        {
            // The sealing types get one condition: PressValue compared with abs_less against
            // dUpper, with stepNext. Any other type gets two conditions on the given type:
            // Greater_Equal dLow with gotoCondition3, then less_Or_Equal dUpper with stepNext. For
            // the 295 and 305 window, the first checks against 295 and the second against 305.
            List<ConditionStep> items = new List<ConditionStep>();
            try
            {
                if (ControlType == ControlStep.CtrlType.SealingPressureControl || ControlType == ControlStep.CtrlType.SealingPressure2Control)
                {
                    ConditionStep item = new ConditionStep();
                    item.ConditionType = ConditionStep.type.PressValue;
                    item.CompareType = CompareBase.compareType.abs_less;
                    item.Value = dUpper;
                    item.JumpLine = ConditionStep.jumpType.stepNext;
                    items.Add(item);
                    return items;
                }
                else
                {
                    ConditionStep item = new ConditionStep();
                    item.ConditionType = type;
                    item.CompareType = CompareBase.compareType.Greater_Equal;
                    item.Value = dLow;
                    item.JumpLine = ConditionStep.jumpType.gotoCondition3;
                    items.Add(item);

                    item = new ConditionStep();
                    item.ConditionType = type;
                    item.CompareType = CompareBase.compareType.less_Or_Equal;
                    item.Value = dUpper;
                    item.JumpLine = ConditionStep.jumpType.stepNext;
                    items.Add(item);
                    return items;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetControlStepCondition() Exception:" + ex.ToString());
                return items;
            }
        }

        /// <summary>
        /// 设置控制步骤压力时间的判断
        /// </summary>
        public List<ConditionStep> SetControlStepPrt(ConditionStep.type type, double dLow, double dUpper, double dPressPrtDelayTime, ControlStep.CtrlType ControlType = default(ControlStep.CtrlType))
        {
            // Builds the time checks for a pressure step. Non-sealing types get two pairs, each
            // made of PressTime Greater_Equal dPressPrtDelayTime with gotoCondition3, followed by
            // a check on the given type with gotoNext. The first pair's check is abs_less against
            // dLow, and the second is Greater_Or_Equal against dUpper. Sealing types get one pair,
            // with the second check on PressValue against dUpper.
            List<ConditionStep> items = new List<ConditionStep>();
            try
            {
                // The non-sealing path fills this first item directly, and the sealing path
                // replaces it before use.
                ConditionStep item = new ConditionStep();
                if (ControlType == ControlStep.CtrlType.SealingPressureControl || ControlType == ControlStep.CtrlType.SealingPressure2Control)
                {
                    item = new ConditionStep();
                    item.ConditionType = ConditionStep.type.PressTime;
                    item.CompareType = CompareBase.compareType.Greater_Equal;
                    item.Value = dPressPrtDelayTime;
                    item.JumpLine = ConditionStep.jumpType.gotoCondition3;
                    items.Add(item);
                    item = new ConditionStep();
                    item.ConditionType = ConditionStep.type.PressValue;
                    item.CompareType = CompareBase.compareType.Greater_Or_Equal;
                    item.Value = dUpper;
                    item.JumpLine = ConditionStep.jumpType.gotoNext;
                    items.Add(item);
                }
                else
                {
                    item.ConditionType = ConditionStep.type.PressTime;
                    item.CompareType = CompareBase.compareType.Greater_Equal;
                    item.Value = dPressPrtDelayTime;
                    item.JumpLine = ConditionStep.jumpType.gotoCondition3;
                    items.Add(item);
                    item = new ConditionStep();
                    item.ConditionType = type;
                    item.CompareType = CompareBase.compareType.abs_less;
                    item.Value = dLow;
                    item.JumpLine = ConditionStep.jumpType.gotoNext;
                    items.Add(item);

                    item = new ConditionStep();
                    item.ConditionType = ConditionStep.type.PressTime;
                    item.CompareType = CompareBase.compareType.Greater_Equal;
                    item.Value = dPressPrtDelayTime;
                    item.JumpLine = ConditionStep.jumpType.gotoCondition3;
                    items.Add(item);

                    item = new ConditionStep();
                    item.ConditionType = type;      
                    item.CompareType = CompareBase.compareType.Greater_Or_Equal;
                    item.Value = dUpper;
                    item.JumpLine = ConditionStep.jumpType.gotoNext;
                    items.Add(item);
                }
                return items;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetControlStepPrt() Exception:" + ex.ToString());
                return items;
            }
        }

        /// <summary>
        /// 跳转行重新计算
        /// </summary>
        public void StepJumpLineRecalculate(Step step, int iLine)
        {
            // JumpLine values at or above 0xEC00 are left alone. iLine is the 0-based index where
            // a step is being inserted, so every smaller JumpLine greater than iLine moves up by
            // one, matching 1-based step numbers at or after the insert. Example: inserting at
            // index 2 (new StepID 3) turns a jump to 3 into 4 and leaves a jump to 2. Only items
            // already in step.ListStep are adjusted.
            try
            {
                foreach (var item in step.ListStep)
                {
                    foreach (ConditionStep condition in item.Limit.ListCondition)
                    {
                        if ((int)condition.JumpLine < 0xEC00 && (int)condition.JumpLine > iLine)
                        {
                            condition.JumpLine++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("StepJumpLineRecalculate() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 循环跳转行重新计算
        /// </summary>
        public void StepCycleStartStepRecalculate(Step step, int iLine)
        {
            // Applies the same shift to cycle steps: a start step number greater than iLine is
            // increased by one and written back as text. For example, start 4 with iLine 3 becomes
            // "5".
            try
            {
                foreach (var item in step.ListStep)
                {
                    if (item.StepTypee == StepType.type.Cycle && item.Limit.StartStepIDInt > iLine)
                    {
                        item.Limit.startStepID = (item.Limit.StartStepIDInt + 1).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("StepCycleStartStepRecalculate() Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 保存流程路径
        /// </summary>
        public bool SaveStepFilePath(FixtureStatus fix)
        {
            // Only the smart and energy fixture formation modes save a path. Other modes return
            // true without writing anything.
            try
            {
                if (StartModee == StartMode.SmartFixtureFormation || StartModee == StartMode.EnergyFixtureFormation)
                {
                    if (string.IsNullOrEmpty(fix.StepFilePath))
                    {
                        SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, Resource.stepPathEmpty);
                        return false;
                    }
                    // The folder name is DefaultFormPath followed directly by the formation name.
                    string strPathFolder = DefaultFormPath + fix.FormationName;
                    // A missing folder is created, but the call still fails with a tip. A path is
                    // therefore saved only when the folder already existed.
                    if (!Directory.Exists(strPathFolder))
                    {
                        if (!Directory.Exists(strPathFolder))
                        {
                            Directory.CreateDirectory(strPathFolder);
                        }
                        SendTip(fix.FixtureID, Leaver.LOG_TXT_UI,string.Format( string.Format(Resource1.FormPathNotExist, strPathFolder)));
                        return false;
                    }

                    string filePathInfo = strPathFolder + "\\StepInfo.ini";
                    // Creates an empty StepInfo.ini when it is absent. The stream is closed at
                    // once, before the INI write opens the file.
                    if (!File.Exists(filePathInfo))
                    {
                        FileStream fs = new FileStream(filePathInfo, FileMode.OpenOrCreate, FileAccess.Write);
                        fs.Close();
                        LogFile.LogHit(string.Format("创建{0}", filePathInfo));
                    }
                    LogFile.LogHit(string.Format("文件{0}写入流程路径{1}", filePathInfo, fix.StepFilePath));
                    // Writes section StepFilePath, key StepFilePath, which GetCapStepFilePath
                    // reads back.
                    IniFile.Write(filePathInfo, "StepFilePath", "StepFilePath", fix.StepFilePath);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("SaveStepFilePath()Exception:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 获取流程路径
        /// </summary>
        public string GetCapStepFilePath(FixtureStatus fix)
        {
            // Returns an empty string on every failure, so callers must check for it.
            try
            {
                int index = 0;
                string sFormName = string.Empty;
                // GetFormNameFromBarIndex supplies the formation folder name. The index it fills
                // is not used here.
                if (!GetFormNameFromBarIndex(fix, ref sFormName, ref index))
                {
                    return string.Empty;
                }
                string filePathInfo = DefaultFormPath + "\\" + sFormName + "\\StepInfo.ini";
                if (!File.Exists(filePathInfo))
                {
                    SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, string.Format( string.Format(Resource1.noStepPath, filePathInfo)));
                    return string.Empty;
                }

                // Reads the section and key that SaveStepFilePath writes, with an empty default
                // and a 1024 buffer size.
                return IniFile.Read(filePathInfo, "StepFilePath", "StepFilePath", string.Empty, 1024);
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("GetCapStepFilePath()Exception:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        #region 通道信息上传

        /// <summary>
        /// Runs forever once started, so the caller must run it on its own thread. On each pass
        /// with a client present and status upload enabled, it makes sure the table exists,
        /// collects online channels and writes them in one statement. It then sleeps StrUpdataTime
        /// milliseconds. A null channel list ends the method, and so does any exception, because
        /// the catch sits outside the loop.
        /// </summary>
        public void UpDataChannelStatus()
        {
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language, null, true);
                // Parsed once before the loop, so a non-numeric value throws before any polling
                // starts.
                int nSleepTime = int.Parse(_config.StrUpdataTime);
                while (true)
                {
                    if (Client != null && _config.IsChannelStatus)
                    {
                        // Called on every pass. IF NOT EXISTS leaves an existing table as it is.
                        CreatChannelStatusTable();
                        List<Channel> devs = Client.LookForAllChls(DevType.type.BTS);
                        if (devs == null)
                        {
                            return;
                        }
                        List<PIEFChannelStatus> listStatus = new List<PIEFChannelStatus>();
                        // Channels are grouped by DevUid and handled group by group, which only
                        // sets the order of rows in the VALUES list.
                        foreach (var newTable in devs.GroupBy(info => info.DevUid)
                            .Select(group => new
                            {
                                group
                            }))
                        {
                            if (newTable.group.Count() < 1)
                            {
                                continue;
                            }
                            foreach (var chl in newTable.group)
                            {
                                // Offline channels get no row, so the row they last wrote stays in
                                // the table unchanged.
                                if (chl.IsOnline)
                                {
                                    PIEFChannelStatus plist = new PIEFChannelStatus();
                                    // Turns a device-local index into a line-wide 1-based number.
                                    // Example: FloorChlCount 8, FloorCountEachFix 4, DevID 2 and
                                    // Index 3 give 3 + 8*4*1 + 1 = 36.
                                    plist.ChlID = chl.Index + _config.FloorChlCount * _config.FloorCountEachFix * (chl.DevID - 1) + 1;
                                    plist.StepID = chl.StepID;

                                    // A locked channel reports LOCK whatever its work type.
                                    if (chl.Locked)
                                    {
                                        plist.Status = "LOCK";
                                        listStatus.Add(plist);
                                        continue;
                                    }
                                    // A running channel reports its step type, or "--" for a type
                                    // not listed. Whole and Safety report PROTECT, END reports
                                    // STOP, and every other work type reports FINISH.
                                    if (WorkType.ToType(chl.WorkType) == WorkType.type.Stand)
                                    {
                                        if (chl.StepType == StepType.type.CC)
                                        {
                                            plist.Status = "CC";
                                        }
                                        else if (chl.StepType == StepType.type.CV)
                                        {
                                            plist.Status = "CV";
                                        }
                                        else if (chl.StepType == StepType.type.DC)
                                        {
                                            plist.Status = "DC";
                                        }
                                        else if (chl.StepType == StepType.type.DV)
                                        {
                                            plist.Status = "DV";
                                        }
                                        else
                                        {
                                            plist.Status = "--";
                                        }
                                    }
                                    else if (WorkType.ToType(chl.WorkType) == WorkType.type.Whole || WorkType.ToType(chl.WorkType) == WorkType.type.Safety)
                                    {
                                        plist.Status = "PROTECT";
                                    }
                                    else if (WorkType.ToType(chl.WorkType) == WorkType.type.END)
                                    {
                                        plist.Status = "STOP";
                                    }
                                    else
                                    {
                                        plist.Status = "FINISH";
                                    }
                                    listStatus.Add(plist);
                                }
                            }
                        }
                        // UpDataSql catches its own errors, so a failed write does not end the
                        // loop.
                        UpDataSql(listStatus);
                    }
                    Thread.Sleep(nSleepTime);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpDataChannelStatus()" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds one multi-row REPLACE, and because channelno is the primary key, each channel's
        /// existing row is replaced. Two channels give VALUES (1,2,'CC'),(2,2,'CV') once the
        /// trailing comma is cut. An empty list sends nothing.
        /// </summary>
        private void UpDataSql(List<PIEFChannelStatus> listStatus)
        {
            string strSql = string.Empty;
            try
            {
                if (listStatus == null || listStatus.Count == 0)
                {
                    return;
                }
                strSql = "REPLACE INTO `channelstatus` (`channelno`,`step`,`status`) VALUES ";
                foreach (var item in listStatus)
                {
                    strSql += string.Format("({0},{1},'{2}'),", item.ChlID, item.StepID, item.Status);
                }
                strSql = strSql.Substring(0, strSql.Length - 1);
                MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpDataSql()" + ex.ToString());
            }
        }

        private void CreatChannelStatusTable()
        {
            // channelno is the primary key that the REPLACE in UpDataSql relies on, and MySQL sets
            // UpdateTime on both insert and update.
            string sSql = "CREATE TABLE IF NOT EXISTS channelstatus ( `channelno` int(5) NOT NULL COMMENT '0',"
                + "`step` int(5) unsigned DEFAULT NULL COMMENT '0',`status` varchar(10) NOT NULL DEFAULT '',"
                + "`UpdateTime` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , "
                + "PRIMARY KEY (`channelno`)) ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(_client.SvrIP, sSql);
        }



        #endregion

        /// <summary>
        /// Applies only to SmartFixtureFormation, Formation3 and Formation, with IsSetPrt on. It
        /// needs fix.ListBarcode to have a first barcode at least nMIEnd characters long. Otherwise
        /// Substring throws, the catch only logs, and nothing is saved.
        /// </summary>
        private void SetPrtDefaultValue(FixtureStatus fix, StepAtlPrt prtForm, StepAtlPrt prtCap)
        {
            try
            {
                if (StartModee != StartMode.SmartFixtureFormation && StartModee != StartMode.Formation3 && StartModee != StartMode.Formation)
                {
                    return;
                }
                if (!_config.IsSetPrt)
                {
                    return;
                }
                string oldBarcode = string.Empty;
                string newPrtMi = string.Empty;
                string oldPrtMi = string.Empty;
                bool save = false;

                // nMIStart and nMIEnd are 1-based and inclusive. With 5 and 8, start is 4 and
                // length is 4, which takes characters 5 to 8.
                int start = _config.nMIStart - 1;
                int length = _config.nMIEnd - _config.nMIStart + 1;
                List<FixtureConfig> fixtureConfigs = GetlistFixtureConfig(fix.FixtureID - 1);

                // Takes the stored barcode of the first channel that has one. A channel that can't
                // be found ends the method with nothing changed.
                foreach (var config in fixtureConfigs)
                {
                    Channel chl = LookForChl(fix.FixtureID, config, false);
                    if (chl == null)
                    {
                        return;
                    }
                    oldBarcode = MySql.GetBarcode(chl);
                    if (!string.IsNullOrWhiteSpace(oldBarcode))
                    {
                        break;
                    }
                }
                // PrtIsNull decides on its own whether to save, even when no reset follows.
                save = PrtIsNull(fix, prtForm, prtCap);
                string sBarcode = fix.ListBarcode[0].Barcode;
                // newPrtMi is the segment of the stored barcode when one exists, else of the
                // current barcode. oldPrtMi always comes from the current barcode. With no stored
                // barcode the two match and no reset happens.
                newPrtMi = string.IsNullOrEmpty(oldBarcode) ? sBarcode.Substring(start, length) : oldBarcode.Substring(start, length);
                oldPrtMi = sBarcode.Substring(start, length);      //有清洗换址的情况需要以条码为准
                string SaveOldMi = ReadIniStr("BTS", "LastChangePrtMI", string.Empty);
                // Resets only when the segments differ and the current segment is not the one
                // LastChangePrtMI records from the last save. Once saved, the same segment is not
                // reset again.
                if (newPrtMi != oldPrtMi && SaveOldMi != oldPrtMi)
                {
                    //设置参数改变清空菜单原先参数信息，重新设置一次为默认值
                    SetDefaultValuePrt defaultPrt = new SetDefaultValuePrt();
                    // Formation defaults use DicPrt key 0, or 2 on retest, and capacity defaults
                    // use key 1, or 3 on retest. A missing key sends a tip and returns without
                    // saving.
                    if (fix.FormOrCap == 1)      //化成
                    {
                        if (fix.Retest)
                        {
                            if (_config.DicPrt.ContainsKey(2))
                            {
                                defaultPrt = _config.DicPrt[2];
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, Resource.NoSetFromResetPrtDefVlue);
                                return;
                            }
                        }
                        else
                        {
                            if (_config.DicPrt.ContainsKey(0))
                            {
                                defaultPrt = _config.DicPrt[0];
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, Resource.NoSetFromPrtDefVlue);
                                return;
                            }
                        }
                        prtForm.Atl.CCChg.chg_time = defaultPrt.Strchg_time;
                        prtForm.Atl.CCChg.prtAtlVoltH = defaultPrt.PrtAtlVoltH;
                        prtForm.Atl.CCChg.prtAtlVoltL = defaultPrt.PrtAtlVoltL;
                        prtForm.Atl.CCChg.prtVoltDrop = defaultPrt.PrtVoltDrop;
                        prtForm.Atl.CVChg.prtCurrRise = defaultPrt.PrtCurrRise;
                        prtForm.Atl.Whole.prtDeviationVoltH = defaultPrt.PrtAtlVoltHRange;
                        prtForm.Atl.Whole.PrtDeviationVoltL = defaultPrt.PrtAtlVoltLRange;
                        prtForm.Atl.Safe.prtVoltUpperFree = defaultPrt.PrtAtlVoltHSafety;
                        prtForm.Atl.Rest.firstRestVoltL = defaultPrt.FirstRestVoltL;
                    }
                    else if (fix.FormOrCap == 2)   //分容
                    {
                        if (fix.Retest)
                        {
                            if (_config.DicPrt.ContainsKey(3))
                            {
                                defaultPrt = _config.DicPrt[3];
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, Resource.NoSetCapResetPrtDefVlue);
                                return;
                            }
                        }
                        else
                        {
                            if (_config.DicPrt.ContainsKey(1))
                            {
                                defaultPrt = _config.DicPrt[1];
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, Resource.NoSetCapPrtDefVlue);
                                return;
                            }
                        }
                        prtCap.Atl.CCChg.chg_time = defaultPrt.Strchg_time;
                        prtCap.Atl.CCChg.prtAtlVoltH = defaultPrt.PrtAtlVoltH;
                        prtCap.Atl.CCChg.prtAtlVoltL = defaultPrt.PrtAtlVoltL;
                        prtCap.Atl.CCChg.prtVoltDrop = defaultPrt.PrtVoltDrop;
                        prtCap.Atl.CVChg.prtCurrRise = defaultPrt.PrtCurrRise;
                        prtCap.Atl.Whole.prtDeviationVoltH = defaultPrt.PrtAtlVoltHRange;
                        prtCap.Atl.Whole.PrtDeviationVoltL = defaultPrt.PrtAtlVoltLRange;
                        prtCap.Atl.Safe.prtVoltUpperFree = defaultPrt.PrtAtlVoltHSafety;
                        prtCap.Atl.Rest.firstRestVoltL = defaultPrt.FirstRestVoltL;
                    }
                    // Also set for any other FormOrCap value, which changes no fields but still
                    // saves and logs the tip.
                    save = true;
                    SendTip(fix.FixtureID, Leaver.LOG_UI, string.Format(Resource2.RestoreDefault, newPrtMi, oldPrtMi));  //传的条码，只有数据库保存条码
                }
                if (save)       //保存参数
                {

                    string sPrt = "BramedorProtectFiles";
                    string path = BTS.ConfigDir() + "\\AdvancedProtect";
                    string fileName = path + "\\" + sPrt + ".xml";
                    // Retest runs save to a separate file with an _R suffix.
                    if (fix.Retest)
                    {
                        fileName = path + "\\" + sPrt + "_R.xml";
                    }
                    XmlProtect file = new XmlProtect();
                    file.SaveFile(fileName, prtForm, prtCap, null, null);
                    // Records the current segment after every save, including one triggered only
                    // by PrtIsNull.
                    WriteIni("BTS", "LastChangePrtMI", oldPrtMi);

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetPrtDefaultValue()" + ex.ToString());
            }

        }

    }

}
