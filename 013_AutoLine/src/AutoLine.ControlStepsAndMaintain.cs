/*
 * Checks pressure-test step plans for fixtures on the line, rewrites them, and reports fixture
 * maintenance and utilization records over HTTP. Before a test, CatlCheckStep checks a plan
 * against the fixture's channel ranges. AutoAddControlStep and AddControlStepFlw then rebuild
 * step.ListStep, inserting control items where the requested pressure changes, renumbering StepID
 * and shifting jump and cycle targets through StepJumpLineRecalculate and
 * StepCycleStartStepRecalculate. The maintenance path starts at SetListMessageTomHttp. It reads
 * the last status-change time and reason from INI keys, posts a utilization record and a
 * maintenance record built from the fixture's channels, then writes the new time and reason back,
 * so each report spans the time since the previous call. The fixture's ListMaintainChl decides
 * between per-channel and whole-fixture reporting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using Newtonsoft.Json;
using Com.ATL.PIEF;
using Kel.IFactory.Mqtt.Client;
using Common;
using Resource = Common.Resource;
using System.Net.Http;

namespace AutoLine
{
    /// <summary>
    /// 流水线
    /// </summary>
    public partial class AutoLine
    {
        #region 试验****************************************
        /// <summary>
        /// 试验前的检查
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public bool CatlCheckStep(FixtureStatus fix, Step step)
        {
            // Any exception fails the check, while a missing configuration, device or channel
            // below lets the plan pass unchecked.
            try
            {
                // Configuration is indexed from zero, so fixture 1 reads entry 0; only the first
                // entry's device, unit and channel are used.
                List<FixtureConfig> lisConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                if (lisConfig == null || lisConfig.Count <= 0) { return true; }//旧设备配置文件可能没有匹配治具号，忽略检查
                ushort devID = GetZwjDevID(fix.FixtureID, lisConfig[0].DevID);//根据治具号与采集盒数获取对应的设备ID
                Device dev = _client.LookForDev(DeviceType, devID);
                if (dev == null) { return true; }//DebugMod模式会返回null
                // The channel supplies the parallel current ranges and voltage range that the plan
                // is checked against.
                Channel chl = Client.LookForChl(dev.DevType, dev.DevID, lisConfig[0].UnitID, lisConfig[0].ChlID);
                if (chl == null) return true;
                // CheckStep fills step.ListCheckErr; any entry there rejects the plan.
                step.CheckStep(new StepCheckCnd(chl.ListParalRange, chl.ChgParalRange, (int)chl.VoltRange, false, 0, 0,
                              this._sysConfig.sysSet, false, chl.DevType, dev, null, null, null, true, null));
                if (step.ListCheckErr.Count > 0)
                {
                    List<string> lisMsg = new List<string>();
                    int sendCnt = 0;

                    foreach (StepErr it in step.ListCheckErr)
                    {
                        // The post-increment caps the message: errors 1 to 30 are listed and the
                        // 31st becomes "...", so at most 31 lines reach the tip.
                        if (sendCnt++ >= 30)
                        {
                            lisMsg.Add("...");
                            break;
                        }

                        string sMsg = "[" + Resource.Resource.error + "] ";
                        // Errors tied to a step ID are labelled as single-step conditions with
                        // their step number and type; the rest are labelled as whole-plan
                        // conditions.
                        if (!string.IsNullOrWhiteSpace(it.StepID))
                        {
                            sMsg += "[" + Resource.Resource.singleCnd + "]";
                            sMsg += string.Format(Resource.Resource1.stepNo, it.StepID) + "(" + StepType.Text(it.StepType) + "):" + it.Error;
                        }
                        else
                        {
                            sMsg += "[" + Resource.Resource.wholeCnd + "] ";
                            sMsg += string.Format("{0}", it.Error);
                        }
                        lisMsg.Add(sMsg);
                    }
                    // The joined list is kept on the fixture as its error text and is also shown
                    // as a robot-level tip.
                    fix.Errorr = string.Format(Resource.Resource1.IFactory1Send7, string.Join("\n", lisMsg));
                    SendTip(fix.FixtureID, Log.Leaver.Robot, fix.Errorr);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取气压试验的漏率套推值
        /// </summary
        /// <param name="fix"></param>
        /// <param name="step"></param>
        private void SavePressureLeakRate(FixtureStatus fix, Step step)
        {
            // Failures here are only logged, so the caller gets no signal and the saved leak rate
            // stays as it was.
            try
            {
                // Only Bramedor plans carry a leak rate here; other file types leave the saved value
                // unchanged.
                if (step.FileType != Step.StepFileType.Bramedor)
                {
                    return;
                }
                int nLeakRate = 0;
                string strLeakRate = string.Empty;
                // Only the first non-control item is read: a blank leak rate there stops the
                // method without saving, otherwise its value is parsed and the loop ends.
                foreach (StepItem item in step.ListStep)
                {
                    if (item.StepTypee != StepType.type.Control)
                    {
                        if (string.IsNullOrWhiteSpace(item.Atl.Whole.pressureLeakageRate))
                        {
                            LogFile.LogHit("漏率为0，不进行写入");
                            return;
                        }
                        int.TryParse(item.Atl.Whole.pressureLeakageRate, out nLeakRate);//漏率套推值通过 工步（4/10）组成一个工步优化条件写入，需除1w
                        break;
                    }
                }


                // Integer division truncates: a parsed 25000 gives "2" and anything below 10000
                // gives "0". An unparsable value, or a plan with no non-control item, also ends as
                // "0".
                strLeakRate = (nLeakRate / 10000).ToString();
                // The config file is rewritten only when the text differs, and the tip shows the
                // old and new values.
                if (this._config.LeakRateValue != strLeakRate)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Cell, string.Format(Resource.Resource2.leakRateChange, this._config.LeakRateValue, strLeakRate));
                    this._config.LeakRateValue = strLeakRate;
                    AutoLineSysConfig.SaveConfig(_config, _configFileName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SavePressureLeakRate()" + ex.ToString());
            }



        }

        /// <summary>
        /// 气压控制条件追加
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="step"></param>
        public bool AutoAddControlStep(Step step)
        {
            // Returns true without touching the plan when auto-insertion or the step feature is
            // off; false means the plan could not be rewritten.
            try
            {
                if (!this._config.AutoAddContor || !this._config.EnableCatlStep)
                {
                    return true;
                }
                float dPress = 0;
                float dPressureL = 0;
                float dPressureH = 0;
                string strPressureH = string.Empty;
                string strPressureL = string.Empty;
                int nAddStepCnt = 0;
                bool isStrPressureLFirst = true;
                // Both delays come from config as text; a non-numeric value throws, is logged
                // below and makes the method return false.
                double dpressureStepDelayTime = double.Parse(this._config.PressPrtDelayTime);
                uint nPressureStepDelayTime = uint.Parse(this._config.CtrlDelayTime);

                // listPrtCondition holds the protection conditions of the latest inserted control
                // item, and they are copied onto every following original item until the next
                // pressure change replaces them.
                List<ConditionStep> listPrtCondition = new List<ConditionStep>();
                // The rebuilt plan holds inserted items and originals in their final order; it
                // replaces step.ListStep only after the loop finishes.
                List<StepItem> listStepTmp = new List<StepItem>();
                for (int nIndex = 0; nIndex < step.ListStep.Count; ++nIndex)
                {
                    bool isFirstStep = false;
                    float fTemp = 0;
                    StepItem stepItemTmp = step.ListStep[nIndex];
                    // A blank or unparsable limit leaves fTemp at 0; parsed limits are scaled by
                    // 1000, so "-80" becomes -80000.
                    float.TryParse(step.ListStep[nIndex].Atl.Whole.prtPressureH, out fTemp);
                    dPressureH = fTemp * 1000;
                    float.TryParse(step.ListStep[nIndex].Atl.Whole.prtPressureL, out fTemp);
                    dPressureL = fTemp * 1000;
                    ControlStep.CtrlType ControlType = ControlStep.CtrlType.AutoCtrl;
                    // The first item carrying any pressure limit sets the remembered pair and is
                    // flagged, so a control item is inserted for it even though the pair did not
                    // change.
                    if ((string.IsNullOrWhiteSpace(strPressureH) || string.IsNullOrWhiteSpace(strPressureL)) && isStrPressureLFirst)
                    {
                        if (!string.IsNullOrWhiteSpace(step.ListStep[nIndex].Atl.Whole.prtPressureH) || !string.IsNullOrWhiteSpace(step.ListStep[nIndex].Atl.Whole.prtPressureL))
                        {
                            isStrPressureLFirst = false;
                            isFirstStep = true;
                            strPressureH = step.ListStep[nIndex].Atl.Whole.prtPressureH;
                            strPressureL = step.ListStep[nIndex].Atl.Whole.prtPressureL;
                        }
                    }
                    // A control item is inserted when the pair differs from the last one seen or
                    // this is the first pressured item, except on End items and on items whose
                    // upper limit is blank.
                    if (((strPressureH != step.ListStep[nIndex].Atl.Whole.prtPressureH ||
                        strPressureL != step.ListStep[nIndex].Atl.Whole.prtPressureL) || isFirstStep)
                        && step.ListStep[nIndex].StepTypee != StepType.type.End
                        && !string.IsNullOrWhiteSpace(step.ListStep[nIndex].Atl.Whole.prtPressureH))
                    {
                        strPressureH = step.ListStep[nIndex].Atl.Whole.prtPressureH;
                        strPressureL = step.ListStep[nIndex].Atl.Whole.prtPressureL;
                        // Midpoint of the scaled limits: H "-80" and L "-90" give (-80000 +
                        // -90000) / 2 = -85000.
                        dPress = (dPressureH + dPressureL) / 2;
                        // An out-of-range pressure aborts the whole rewrite with false;
                        // step.ListStep then still refers to the original list.
                        if (!this.GetCtrTypeByPress(dPress, ref ControlType)) { return false; }
                        StepItem stepItem;

                        // Every insertion after the first position is preceded by a wait item of
                        // CtrlDelayTime, so the control item lands one slot later.
                        if (nIndex > 0)
                        {
                            // Each inserted item gets the number it will hold in the rebuilt list:
                            // original index plus items already inserted plus one.
                            StepItem stepItemExtra = SetControlStep(ControlStep.CtrlType.WaitStep,
                                step.ListStep[nIndex].Prt.prtVoltH, step.ListStep[nIndex].Prt.prtVoltL,
                                nPressureStepDelayTime, nIndex + nAddStepCnt + 1);
                            listStepTmp.Add(stepItemExtra);
                            // Jump targets are shifted for an insertion at this position before
                            // nAddStepCnt grows, so the recalculation sees the index before
                            // insertion.
                            this.StepJumpLineRecalculate(step, nIndex + nAddStepCnt);
                            nAddStepCnt++;
                        }

                        listPrtCondition.Clear();
                        // The control value is the midpoint divided back by 1000, so -85000
                        // becomes -85, the same scale as the plan's text.
                        stepItem = SetControlStep(ControlType,
                     step.ListStep[nIndex].Prt.prtVoltH, step.ListStep[nIndex].Prt.prtVoltL,
                     0, nIndex + nAddStepCnt + 1, dPress / 1000);
                        this.StepJumpLineRecalculate(step, nIndex + nAddStepCnt);
                        nAddStepCnt++;
                        // Limits are made non-negative and ordered low to high: -80000 and -90000
                        // become 90000 and 80000, then swap to 80000 and 90000.
                        GetMaxAndMinValue(ref dPressureL, ref dPressureH);
                        // The control item gets a judge condition plus the protection conditions;
                        // clones keep each item's condition list independent.
                        stepItem.Limit.ListCondition.AddRange(this.SetControlStepCondition(ConditionStep.type.PressJudge, dPressureL, dPressureH, ControlType));
                        listPrtCondition.AddRange(SetControlStepPrt(ConditionStep.type.PressJudge, dPressureL, dPressureH, dpressureStepDelayTime, ControlType));
                        foreach (ConditionStep item in listPrtCondition)
                        {
                            stepItem.Limit.ListCondition.Add(item.Clone());
                        }

                        listStepTmp.Add(stepItem);
                    }
                    // Pressure limits are blanked on every original item once read, so the
                    // pressure remains only in the inserted control items.
                    step.ListStep[nIndex].Atl.Whole.prtPressureH = string.Empty;
                    step.ListStep[nIndex].Atl.Whole.prtPressureL = string.Empty;
                    // Each original item gets clones of the current protection conditions; items
                    // before the first insertion get none because the list is still empty.
                    foreach (ConditionStep item in listPrtCondition)
                    {
                        stepItemTmp.Limit.ListCondition.Add(item.Clone());
                    }
                    // Renumbering counts inserted items: with a wait item and a control item
                    // inserted before index 3, that item becomes 3 + 2 + 1 = 6.
                    stepItemTmp.StepID = nIndex + nAddStepCnt + 1;
                    listStepTmp.Add(stepItemTmp);
                }
                step.ListStep = listStepTmp;

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AutoAddControlStep()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Takes absolute values and swaps them so dPressureL is never above dPressureH, whatever
        /// signs or order the plan used.
        /// </summary>
        private void GetMaxAndMinValue(ref float dPressureL, ref float dPressureH)
        {
            dPressureL = Math.Abs(dPressureL);
            dPressureH = Math.Abs(dPressureH);
            if (dPressureL > dPressureH)
            {
                float dTmp = dPressureL;
                dPressureL = dPressureH;
                dPressureH = dTmp;
            }

        }
        /// <summary>
        /// Divides the midpoint by 10000 and matches it against the config ranges with strict
        /// bounds, so -85000 becomes -8.5. The pressure ranges are tested before the vent range.
        /// ctrlType must arrive as AutoCtrl, because an unchanged AutoCtrl means no range matched,
        /// which sends a tip and returns false. Config values that are not integers throw to the
        /// caller.
        /// </summary>
        private bool GetCtrTypeByPress(float dPress, ref ControlStep.CtrlType ctrlType)
        {
            int HighVacuumH = int.Parse(_config.HighVacuumH);
            int HighVacuumL = int.Parse(_config.HighVacuumL);
            int LowVacuumH = int.Parse(_config.LowVacuumH);
            int LowVacuumL = int.Parse(_config.LowVacuumL);
            int VentVacuumH = int.Parse(_config.VentVacuumH);
            int VentVacuumL = int.Parse(_config.VentVacuumL);
            dPress = dPress / 10000; //Kpa
            if ((HighVacuumL < dPress && dPress < HighVacuumH) || (LowVacuumL < dPress && dPress < LowVacuumH))
            {
                ctrlType = ControlStep.CtrlType.PressureControlCtrl;
            }
            else if (VentVacuumL < dPress && dPress < VentVacuumH)
            {
                ctrlType = ControlStep.CtrlType.AtmosphericControlCtrl;
            }
            if (ctrlType == ControlStep.CtrlType.AutoCtrl)
            {
                SendTip(0, Log.Leaver.Robot, string.Format(Resource.Resource1.AirPresssureError, dPress));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses inflation when the pressure divided by 10 lies strictly inside the high vacuum
        /// range, and atmospheric-to-negative otherwise.
        /// </summary>
        private ControlStep.VacuumType GetVacuumTypee(float dPress)
        {
            ControlStep.VacuumType vacuumType = ControlStep.VacuumType.AtmospherictoNegativePressure;
            int HighVacuumH = int.Parse(_config.HighVacuumH);
            int HighVacuumL = int.Parse(_config.HighVacuumL);
            dPress = dPress / 10;
            if (HighVacuumL < dPress && dPress < HighVacuumH)
            {
                vacuumType = ControlStep.VacuumType.InflationPressure;
            }
            else
            {
                vacuumType = ControlStep.VacuumType.AtmospherictoNegativePressure;
            }
            return vacuumType;
        }

        //流水线气压试验追加压控
        public void AddControlStepFlw(Step step)
        {
            // Unlike AutoAddControlStep, there is no config switch and no return value; exceptions
            // are only logged.
            try
            {
                // Computed before the loop because the loop blanks each signed pressure after
                // reading it.
                double? dMinNegativePressure = GetMinNegativePressureFlw(step);//工步中最小负压值
                string strPrtPressure = string.Empty;
                int nAddCnt = 0;
                List<StepItem> listStepTmp = new List<StepItem>();
                for (int nIndex = 0; nIndex < step.ListStep.Count; nIndex++)//一个工步插入两个工步
                {
                    StepItem item = step.ListStep[nIndex];
                    // Existing control items are skipped and never added to listStepTmp, so the
                    // rebuilt plan holds only the control items inserted below.
                    if (item.StepTypee == StepType.type.Control) { continue; }
                    float fTemp = 0;
                    // A blank or unparsable signed pressure leaves fTemp, and so dPressure, at 0.
                    float.TryParse(step.ListStep[nIndex].Atl.Whole.prtPressureHSigned, out fTemp);
                    float dPressure = fTemp;
                    SystemUnit.ToDisplayValue(dPressure, Unit.UnitIndex.Pressure);
                    if (!string.IsNullOrWhiteSpace(step.ListStep[nIndex].Atl.Whole.prtPressureHSigned))
                    {
                        //strPrtPressure 为上一个工步压力值，
                        float.TryParse(strPrtPressure, out fTemp);
                        // The previous item's text is parsed the same way, so a blank previous
                        // value counts as 0: -50 after a blank inserts a control item, and 0 after
                        // a blank does not.
                        if (fTemp != dPressure)
                        {
                            ControlStep.CtrlType ControlType = ControlStep.CtrlType.AutoCtrl;
                            ControlStep.VacuumType vacuumTypee = ControlStep.VacuumType.AtmospherictoNegativePressure;
                            ControlStep.VacuumStyle VacuumStylee = ControlStep.VacuumStyle.AtmospherictoNegativePressure;
                            // Returning to 0 from a non-zero pressure selects atmospheric control;
                            // any other change selects pressure control.
                            if (dPressure == 0 && fTemp != 0)
                            {
                                ControlType = ControlStep.CtrlType.AtmosphericControlCtrl;
                            }
                            else
                            {
                                ControlType = ControlStep.CtrlType.PressureControlCtrl;
                                // Only the lowest signed pressure in the plan is marked as
                                // inflation: with -30 and -80 in the plan, -80 gets inflation and
                                // -30 gets atmospheric-to-negative.
                                if (dPressure == dMinNegativePressure)//取超负压
                                {
                                    vacuumTypee = ControlStep.VacuumType.InflationPressure;//负压
                                    VacuumStylee = ControlStep.VacuumStyle.AtmospherictoNegativePressure;
                                }
                                else
                                {
                                    vacuumTypee = ControlStep.VacuumType.AtmospherictoNegativePressure;//大气压
                                }
                            }
                            // The new item takes the slot before the current item; jump lines and
                            // cycle starts are shifted for that position before the count grows.
                            StepItem stepItem = SetControlStepFlw(ControlType,
                            step.ListStep[nIndex].Prt.prtVoltH, step.ListStep[nIndex].Prt.prtVoltL,
                            0, nIndex + nAddCnt + 1, dPressure, vacuumTypee, VacuumStylee);
                            StepJumpLineRecalculate(step, nIndex + nAddCnt);
                            StepCycleStartStepRecalculate(step, nIndex + nAddCnt);
                            nAddCnt++;
                            listStepTmp.Add(stepItem);
                        }
                    }
                    // The remembered value is updated on every non-control item, blank ones
                    // included, so a blank item resets the comparison to 0.
                    strPrtPressure = step.ListStep[nIndex].Atl.Whole.prtPressureHSigned;
                    listStepTmp.Add(item);
                    step.ListStep[nIndex].Atl.Whole.prtPressureHSigned = string.Empty;
                }
                step.ListStep = listStepTmp;

                // Final renumbering makes StepID run from 1 to n over the rebuilt list.
                for (int nIndex = 0; nIndex < step.ListStep.Count; nIndex++)
                {
                    step.ListStep[nIndex].StepID = nIndex + 1;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 流水线气压工步设置
        /// </summary>
        /// <param name="ControlType">试验条件</param>
        /// <param name="voltH">电压上限</param>
        /// <param name="voltL">电压下限</param>
        /// <param name="iValue">等待时间</param>
        /// <param name="nStepNum">工步序号</param>
        /// <returns></returns>
        public StepItem SetControlStepFlw(ControlStep.CtrlType ControlType, string voltH, string voltL, uint iValue, int nStepNum, float dPress = 0, ControlStep.VacuumType vacuumType = ControlStep.VacuumType.AtmospherictoNegativePressure, ControlStep.VacuumStyle VacuumStylee = ControlStep.VacuumStyle.AtmospherictoNegativePressure)
        {
            // The item is created outside the try, so a partly filled item is still returned after
            // a logged exception.
            StepItem stepItem = new StepItem();
            try
            {
                stepItem.StepID = nStepNum;
                stepItem.StepTypee = StepType.type.Control;
                stepItem.Prt.prtVoltH = voltH;
                stepItem.Prt.prtVoltL = voltL;
                stepItem.Limit.ctrlValue = new ControlStep();
                stepItem.Limit.ctrlValue.ControlType = ControlType;
                // Only the fields for the chosen type are set: wait time for WaitStep, magnitude
                // with vacuum type and style for pressure control, and magnitude alone for
                // atmospheric control. Any other type carries just ControlType.
                if (ControlType == ControlStep.CtrlType.WaitStep)
                {
                    stepItem.Limit.ctrlValue.WaitTime = iValue;
                }
                else if (ControlType == ControlStep.CtrlType.PressureControlCtrl || ControlType == ControlStep.CtrlType.AtmosphericControlCtrlPressureControlCtrl)
                {
                    // Stored as a magnitude, so -80 becomes 80.
                    stepItem.Limit.ctrlValue.VacuumValueF = Math.Abs(dPress);
                    stepItem.Limit.ctrlValue.VacuumTypee = vacuumType;
                    stepItem.Limit.ctrlValue.VacuumStylee = VacuumStylee;
                }
                else if (ControlType == ControlStep.CtrlType.AtmosphericControlCtrl)
                {
                    stepItem.Limit.ctrlValue.VacuumValueF = Math.Abs(dPress);
                }
                return stepItem;
            }
            catch (Exception e)
            {
                LogFile.LogErr("SetControlStep() Exception:" + e.ToString());
                return stepItem;
            }
        }

        /// <summary>
        /// 获取最小负压值
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        public double? GetMinNegativePressureFlw(Step step)
        {
            try
            {
                // Keeps the smallest parsable signed pressure and returns null when none parses:
                // "-30", "-80" and "0" give -80.
                double? dMinNegativePressure = null;
                foreach (StepItem item in step.ListStep)
                {
                    double dTemp;
                    if (string.IsNullOrWhiteSpace(item.Atl.Whole.prtPressureHSigned)) { continue; }
                    if (double.TryParse(item.Atl.Whole.prtPressureHSigned, out dTemp))
                    {
                        if (dMinNegativePressure == null || dMinNegativePressure.Value > dTemp)
                        {
                            dMinNegativePressure = dTemp;
                        }
                    }
                }
                return dMinNegativePressure;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 设置工步HTTP消息，发送到Tom数据中间基站
        /// </summary>
        /// <param name="nFixID">治具ID</param>
        /// <param name="strMsg">消息字符串</param>
        public void SetListMessageTomHttp(FixtureStatus fix, FixtureStatus.CellStatus cellStatus, string strReson, string MaintainSet = "", string Maintainer = "")
        {

            // Nothing is read, sent or written when HTTP reporting is off.
            if (!this._config.IsTomHttp) { return; }
            //维护开始时间
            DateTime dtStartTime = DateTime.Now;
            //控制维护结束方式
            string strResonTmp = string.Empty;
            string strUserTmp = string.Empty;
            // The start time is the last status change stored for this fixture; if it cannot be
            // read, the whole report is skipped and the stored values stay unchanged.
            if (!this.GetListMaintainValue(fix, ref dtStartTime)) { return; }
            this.SetListMaintainMessageHttp(fix, cellStatus, dtStartTime);
            // Returning to Run reports the reason and user stored by the previous call, together
            // with the measures and handler passed in. Other states report the given reason and
            // the current user with empty measures and handler.
            if (cellStatus == FixtureStatus.CellStatus.Run)
            {
                this.GetHisMaintainResonUser(fix, ref strResonTmp, ref strUserTmp);
                this.SetListMaintainMessageStatusHttp(fix, cellStatus, strResonTmp, strUserTmp, MaintainSet, Maintainer, dtStartTime);
            }
            else
            {
                this.SetListMaintainMessageStatusHttp(fix, cellStatus, strReson, _client.UserInfo.UserStr, "", "", dtStartTime);
            }
            // Written last, so the next call measures from now and reads this call's reason;
            // strReson and the current user are stored even on Run.
            this.WriteListMaintainValue(fix, strReson, _client.UserInfo.UserStr);

        }


        /// <summary>
        /// 设置工步HTTP消息，发送到Tom数据中间基站，投入维护时发送
        /// </summary>
        /// <param name="nFixID">治具ID</param>
        /// <param name="strMsg">消息字符串</param>
        public void SetListMaintainMessageHttp(FixtureStatus fix, FixtureStatus.CellStatus cellStatus, DateTime dtStartTime)
        {
            try
            {
                // If no PostSet endpoint is configured, no utilization record is sent.
                TomHttpConfig tomHttp = _config.ListTomHttp.Find(p => p.T == TomHttp.Type.PostSet);
                if (tomHttp == null) { return; }
                string strResource = string.Empty;
                // Fixtures are grouped per device: with FixCountEachDev 4, fixture 7 gives (6 / 4)
                // + 1 = 2.
                byte devID = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                // A device without a resource entry reports an empty resource, which also leaves
                // the prefix of tray and channel numbers empty.
                if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(devID))
                {
                    strResource = _config.DictDevResource[devID];
                }
                List<Channel> listChl = this.GetFixChl(fix);
                BaseInfo<CellUseRateHttp> baseInfo = new BaseInfo<CellUseRateHttp>();
                baseInfo.timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                baseInfo.uploadDatetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                baseInfo.site = _config.TomHttpBase;
                baseInfo.resource = strResource;
                baseInfo.ProjectName = "utilization";
                // A non-empty ListMaintainChl sends one record per listed channel; otherwise one
                // record describes the fixture through its first channel.
                if (fix.ListMaintainChl != null && fix.ListMaintainChl.Count > 0)
                {
                    CellUseRateHttp chl = new CellUseRateHttp();
                    List<string> listLocation = new List<string>();
                    foreach (string maintainChl in fix.ListMaintainChl)
                    {
                        chl = new CellUseRateHttp();
                        // Listed channels are matched by the text DevUid-UnitID-ChlID; an
                        // unmatched entry is logged and skipped, so the record may hold fewer
                        // entries than the list.
                        Channel tmpChl = listChl.Find(p => (string.Format("{0}-{1}-{2}", p.DevUid, p.UnitID, p.ChlID).Equals(maintainChl)));
                        int index = 0;
                        if (tmpChl != null)
                        {
                            // The channel's Remark supplies its position number; non-numeric text
                            // gives 0.
                            int.TryParse(tmpChl.Remark, out index);
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("未找到通道{0},无法上传维护信息到kafka", maintainChl));
                            continue;
                        }
                        listLocation.Add(index.ToString());
                        chl.base_name = _config.TomHttpBase;
                        chl.factory_name = _config.TomHttpFactory;
                        chl.Line_no = _config.TomHttpLine;
                        chl.district = _config.TomHttpDistrict;
                        chl.supplier_name = "ZK";
                        chl.equipment_type = _config.TomHttpDevType;
                        chl.equipment_range = string.Format("{0}V/{1}A",
                            SystemUnit.ToDisplayValue(tmpChl.VoltRange * 10000, Unit.UnitIndex.VoltHightPre),
                            SystemUnit.ToDisplayValue(tmpChl.ChgCurrRange, Unit.UnitIndex.Current));
                        chl.product_type = (this.GetProduct_type(fix, tmpChl)).ToString();
                        chl.resource_no = strResource;
                        chl.layer_no = GetFloorId(fix);
                        chl.tray_no = string.Format("{0}-{1}", strResource, GetFloorId(fix));
                        // Position is padded to three digits: resource R1, floor 3 and position 5
                        // give R1-3-005.
                        chl.channel_no = string.Format("{0}-{1}-{2}", strResource, GetFloorId(fix), index.ToString("D3"));
                        chl.begin_time = dtStartTime.ToString("yyyy/MM/dd HH:mm:ss");
                        chl.end_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        // Whole seconds since the stored start time, rounded by the f0 format.
                        chl.duration = (DateTime.Now - dtStartTime).TotalSeconds.ToString("f0");
                        // Maintain state is reported as NG and any other state as OK.
                        chl.state = cellStatus == FixtureStatus.CellStatus.Maintain ? "NG" : "OK";
                        baseInfo.processesParamKV.Add(chl);
                    }
                }
                else
                {
                    // listChl[0] must exist; an empty channel list throws, and the catch shows the
                    // exception text as a tip.
                    string str = Unit.GetCurrScale(GetCurrRange(listChl[0]), listChl[0].DevType).ToString();
                    CellUseRateHttp chl = new CellUseRateHttp();
                    Channel tmpChl = listChl[0];
                    chl.base_name = _config.TomHttpBase;
                    chl.factory_name = _config.TomHttpFactory;
                    chl.Line_no = _config.TomHttpLine;
                    chl.district = _config.TomHttpDistrict;
                    chl.supplier_name = "ZK";
                    chl.equipment_type = _config.TomHttpDevType;
                    chl.equipment_range = string.Format("{0}V/{1}A",
                        SystemUnit.ToDisplayValue(tmpChl.VoltRange * 10000, Unit.UnitIndex.VoltHightPre),
                        SystemUnit.ToDisplayValue(tmpChl.ChgCurrRange, Unit.UnitIndex.Current));
                    chl.product_type = (this.GetProduct_type(fix, tmpChl)).ToString();
                    chl.resource_no = strResource;
                    chl.layer_no = GetFloorId(fix);
                    chl.tray_no = string.Format("{0}-{1}", strResource, GetFloorId(fix));
                    // Whole-fixture records leave the channel number blank.
                    chl.channel_no = "";
                    chl.begin_time = dtStartTime.ToString("yyyy/MM/dd HH:mm:ss");
                    chl.end_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    chl.duration = (DateTime.Now - dtStartTime).TotalSeconds.ToString("f0");
                    chl.state = cellStatus == FixtureStatus.CellStatus.Maintain ? "NG" : "OK";
                    baseInfo.processesParamKV.Add(chl);
                }

                string message = JsonConvert.SerializeObject(baseInfo);
                LogFile.LogHit(string.Format("HTTP方式发送库位利用率到Tom,URL:{0},消息:{1}", tomHttp.Url, message));
                // In debug mode the message is only logged; otherwise it is posted and the reply
                // is logged.
                if (!_config.DebugMode)
                {
                    string result = this.HttpPostUTF8(tomHttp.Url, message);
                    LogFile.LogHit(string.Format("库位利用率URL:{0}返回信息{1}", tomHttp.Url, result));
                }
            }
            catch (Exception ex)
            {
                // Failures are shown as robot tips instead of being thrown, so the caller goes on
                // to the maintenance record.
                this.SendTip(fix.FixtureID, Log.Leaver.Robot, ex.ToString());
            }
        }

        /// <summary>
        /// 设置工步HTTP消息，发送到Tom数据中间基站，投入维护结束时发送
        /// </summary>
        /// <param name="nFixID">治具ID</param>
        /// <param name="strMsg">消息字符串</param>
        public void SetListMaintainMessageStatusHttp(FixtureStatus fix, FixtureStatus.CellStatus cellStatus, string strReson, string strUser, string MaintainSet, string Maintainer, DateTime dtStartTime)
        {
            try
            {
                // Builds the same layout as the utilization record, but sends it to the PostResult
                // endpoint and adds reason, user, measures, handler and maintenance times.
                TomHttpConfig tomHttp = _config.ListTomHttp.Find(p => p.T == TomHttp.Type.PostResult);
                if (tomHttp == null) { return; }
                string strResource = string.Empty;
                byte devID = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(devID))
                {
                    strResource = _config.DictDevResource[devID];
                }
                List<Channel> listChl = this.GetFixChl(fix);
                BaseInfo<CellMaintainHttp> baseInfo = new BaseInfo<CellMaintainHttp>();
                baseInfo.timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                baseInfo.uploadDatetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                baseInfo.site = _config.TomHttpBase;
                baseInfo.resource = strResource;
                baseInfo.ProjectName = "maintain_records";
                if (fix.ListMaintainChl != null && fix.ListMaintainChl.Count > 0)
                {
                    CellMaintainHttp chl = new CellMaintainHttp();
                    List<string> listLocation = new List<string>();
                    foreach (string maintainChl in fix.ListMaintainChl)
                    {
                        chl = new CellMaintainHttp();
                        Channel tmpChl = listChl.Find(p => (string.Format("{0}-{1}-{2}", p.DevUid, p.UnitID, p.ChlID).Equals(maintainChl)));
                        int index = 0;
                        if (tmpChl != null)
                        {
                            int.TryParse(tmpChl.Remark, out index);
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("未找到通道{0},无法上传维护信息到kafka", maintainChl));
                            continue;
                        }
                        listLocation.Add(index.ToString());

                        chl.base_name = _config.TomHttpBase;
                        chl.factory_name = _config.TomHttpFactory;
                        chl.Line_no = _config.TomHttpLine;
                        chl.district = _config.TomHttpDistrict;
                        chl.supplier_name = "ZK";
                        chl.equipment_type = _config.TomHttpDevType;
                        chl.equipment_range = string.Format("{0}V/{1}A", SystemUnit.ToDisplayValue(tmpChl.VoltRange * 10000, Unit.UnitIndex.VoltHightPre), SystemUnit.ToDisplayValue(tmpChl.ChgCurrRange, Unit.UnitIndex.Current));
                        chl.product_type = (this.GetProduct_type(fix, tmpChl)).ToString();
                        chl.resource_no = strResource;
                        chl.layer_no = GetFloorId(fix);
                        chl.tray_no = string.Format("{0}-{1}", strResource, GetFloorId(fix));
                        chl.channel_no = string.Format("{0}-{1}-{2}", strResource, GetFloorId(fix), index.ToString("D3"));
                        chl.reason = strReson;
                        chl.maintainer = strUser;
                        chl.measures = MaintainSet;
                        chl.handler = Maintainer;
                        chl.maintain_str_time = dtStartTime.ToString("yyyy/MM/dd HH:mm:ss");
                        chl.maintain_end_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        chl.maintain_time = (DateTime.Now - dtStartTime).TotalSeconds.ToString("f0");
                        // maintain_status is "0" when entering maintenance and "1" for any other
                        // state.
                        chl.maintain_status = cellStatus == FixtureStatus.CellStatus.Maintain ? "0" : "1";
                        baseInfo.processesParamKV.Add(chl);
                    }
                    // Per-channel reports also show a cell tip listing the matched channel
                    // positions with the reason.
                    string strMsg = string.Format(Resource.Resource2.httpChlExceptTip, string.Join(",", listLocation), strReson);
                    SendTip(fix.FixtureID, Log.Leaver.Cell, strMsg);
                }
                else
                {
                    // As in the utilization record, an empty channel list throws here and ends as
                    // a tip.
                    string str = Unit.GetCurrScale(GetCurrRange(listChl[0]), listChl[0].DevType).ToString();
                    CellMaintainHttp chl = new CellMaintainHttp();
                    Channel tmpChl = listChl[0];
                    chl.base_name = _config.TomHttpBase;
                    chl.factory_name = _config.TomHttpFactory;
                    chl.Line_no = _config.TomHttpLine;
                    chl.district = _config.TomHttpDistrict;
                    chl.supplier_name = "ZK";
                    chl.equipment_type = _config.TomHttpDevType;
                    chl.equipment_range = string.Format("{0}V/{1}A", SystemUnit.ToDisplayValue(tmpChl.VoltRange * 10000, Unit.UnitIndex.VoltHightPre), SystemUnit.ToDisplayValue(tmpChl.ChgCurrRange, Unit.UnitIndex.Current));
                    chl.product_type = (this.GetProduct_type(fix, tmpChl)).ToString();
                    chl.resource_no = strResource;
                    chl.layer_no = GetFloorId(fix);
                    chl.tray_no = string.Format("{0}-{1}", strResource, GetFloorId(fix));
                    chl.channel_no = "";
                    chl.reason = strReson;
                    chl.maintainer = strUser;
                    chl.measures = MaintainSet;
                    chl.handler = Maintainer;
                    chl.maintain_str_time = dtStartTime.ToString("yyyy/MM/dd HH:mm:ss");
                    chl.maintain_end_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    chl.maintain_time = (DateTime.Now - dtStartTime).TotalSeconds.ToString("f0");
                    chl.maintain_status = cellStatus == FixtureStatus.CellStatus.Maintain ? "0" : "1";
                    baseInfo.processesParamKV.Add(chl);
                }
                string message = JsonConvert.SerializeObject(baseInfo);
                LogFile.LogHit(string.Format("HTTP方式发送库位维护信息到Tom,URL:{0},消息:{1}", tomHttp.Url, message));
                if (!_config.DebugMode)
                {
                    string result = this.HttpPostUTF8(tomHttp.Url, message);
                    LogFile.LogHit(string.Format("库位维护信息URL:{0}返回信息{1}", tomHttp.Url, result));
                }
            }
            catch (Exception ex)
            {
                this.SendTip(fix.FixtureID, Log.Leaver.Robot, ex.ToString());
            }
        }

        /// <summary>
        /// The key prefix depends on whether channels are listed, so channel and whole-fixture
        /// start times are kept apart; a missing key defaults to now, giving a duration near 0.
        /// </summary>
        private bool GetListMaintainValue(FixtureStatus fix, ref DateTime dtStartTime)
        {
            try
            {
                string strTime = string.Empty;
                if (fix.ListMaintainChl != null && fix.ListMaintainChl.Count > 0)
                {
                    strTime = this.ReadIniStr(string.Format("MaintainChlTime_{0}", fix.FixtureID), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                }
                else
                {
                    strTime = this.ReadIniStr(string.Format("MaintainCellTime_{0}", fix.FixtureID), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                }
                // Written and parsed with the same pattern under the current culture, whose date
                // separator replaces '/'. A malformed value throws, shows a tip and returns false.
                dtStartTime = DateTime.ParseExact(strTime, "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex)
            {
                this.SendTip(fix.FixtureID, Log.Leaver.Robot, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Stored as reason,user; the default "," yields two empty strings. Errors are only logged
        /// and leave the caller's values untouched.
        /// </summary>
        private void GetHisMaintainResonUser(FixtureStatus fix, ref string strReson, ref string strUser)
        {
            try
            {
                string strTmp = this.ReadIniStr(string.Format("MaintainSetAndUser{0}", fix.FixtureID), ",");
                strReson = strTmp.Split(',')[0];
                strUser = strTmp.Split(',')[1];
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetHisMaintainResonUser()" + ex.ToString());
            }

        }
        /// <summary>
        /// Writes the current time under the same key choice as GetListMaintainValue, plus the
        /// reason and user joined by a comma for GetHisMaintainResonUser.
        /// </summary>
        private void WriteListMaintainValue(FixtureStatus fix, string strReson, string strUser)
        {
            if (fix.ListMaintainChl != null && fix.ListMaintainChl.Count > 0)
            {
                this.WriteIni(string.Format("MaintainChlTime_{0}", fix.FixtureID), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            else
            {
                this.WriteIni(string.Format("MaintainCellTime_{0}", fix.FixtureID), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            this.WriteIni(string.Format("MaintainSetAndUser{0}", fix.FixtureID), strReson + "," + strUser);
        }

        /// <summary>
        /// Product type is the second '-'-separated field of the plan file name, divided by 1000
        /// with integer division: "A-25000" gives 25. A non-numeric field gives 0, and a name
        /// without '-' throws, shows a tip and returns 0.
        /// </summary>
        private int GetProduct_type(FixtureStatus fix, Channel chl)
        {
            try
            {
                string[] strParams = MySql.GetStepFileName(chl, chl.TestID).Split('-');
                int nProductType = 0;
                int.TryParse(strParams[1], out nProductType);
                if (nProductType != 0)
                {
                    nProductType = nProductType / 1000;
                }
                return nProductType;
            }
            catch (Exception ex)
            {
                this.SendTip(fix.FixtureID, Log.Leaver.Robot, ex.ToString());
                return 0;
            }

        }
        #endregion
    }
}
