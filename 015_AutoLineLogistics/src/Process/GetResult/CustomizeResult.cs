/*
 * Judges each channel of a fixture from its recorded step data against a configurable list of
 * rules, then logs the verdicts. GetResult loads per-channel step records through
 * StandardTemplatecs.GetStandardTempData. For each configured channel it either marks the channel
 * not started, or looks up the channel, its test ID and its barcode and passes its records to
 * JudgeBatteryResults. That method starts from the OK result and walks the rule list, filtering
 * rules by the fixture's prediction state and process. It stops at the first failing voltage,
 * capacity, final-step or DCR rule and applies that rule's NG result. GetItemvaluesData picks
 * single records, GetDCRValue derives resistance from four of them, IsScopeConditionsMet applies
 * the range test, and PrintResult logs the verdicts in channel order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BatMes.Service.Model.Fc;
using BatMes.Service.SDK.Fc;
using Common;
using static Common.AutoLinePlusConfig;
using Common.BramedorCalculation;
using Common.Resource;
using static Common.SystemSet;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Offer.OfferSql;
using AutoLineLogistics.Process.Export;
using AutoLineLogistics.Static;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using StanTempItemItemvalues = AutoLineLogistics.Process.Export.StandardTemplatecs.StanTempItemItemvalues;

namespace AutoLineLogistics.Process.GetResult
{
    /// <summary>
    /// 自定义获取结果
    /// </summary>
    public static class CustomizeResult
    {
        /// <summary>
        /// 获取结果
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool GetResult(FixStatusPlus fix)
        {
            try
            {
                // Results are rebuilt from scratch. An early false return leaves only the channels
                // processed so far in the list.
                fix.listFormationResult.Clear();

                Dictionary<FixtureConfig, List<StanTempItemItemvalues>>
                    dicListStep = null;
                ///Excel模块
                {
                    // The step data is keyed by channel configuration. A null map aborts the whole
                    // fixture with false.
                    dicListStep= StandardTemplatecs.GetStandardTempData(fix, null, null);
                    if (null == dicListStep)
                    {
                        return false;
                    }
                }
                ///添加内存数据
                foreach (FixtureConfig chlSet in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
                {
                    FormationResult singResult = new FormationResult();
                    // Result channel IDs are 1-based: configuration index 0 becomes channel 1.
                    singResult.ChlID = chlSet.Index + 1;
                    ///排除未开通道
                    if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, chlSet)){
                        // Channels rejected by EliminationNoStartChl get an empty barcode and the
                        // configured not-started result. No channel or test ID lookup is done for
                        // them.
                        singResult.strBarcode = "";
                        singResult.TestResult = ConfigVariable.Instance.ConfigPlus.DecisionResultNotStarted;
                        fix.listFormationResult.Add(singResult);
                        continue;
                    }
                    ///获取通道
                    Channel sChl = GetChannel.LookForChl(fix, chlSet, false);
                    // A missing channel fails the whole fixture, not just this channel.
                    if(null==sChl)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                            string.Format(Common.Resource.Resource1.AcquisitionFailureAndChannelDoesNotExist, chlSet.Remark));
                        return false;
                    }
                    ///获取测试ID
                    uint uitestId = GetTestIDClass.GetTestID(fix, chlSet);
                    // A test ID of 0 is treated as a failed lookup and also stops the whole
                    // fixture.
                    if (uitestId == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                            string.Format(Common.Resource.Resource1.AcquisitionFailureAndChannelAcquiredFailedTestId,
                            chlSet.Remark));
                        return false;
                    }

                    ///获取条码
                    singResult.strBarcode = MysqlBts.GetBarcode(sChl, uitestId);
                    // The dictionary indexer throws KeyNotFoundException when the step map has no
                    // entry for this channel configuration. The outer catch logs that and returns
                    // false.
                    JudgeBatteryResults(fix,
                        dicListStep[chlSet],
                        ref singResult);
                    fix.listFormationResult.Add(singResult);
                }

                ///清理 资源
                if (null != dicListStep)
                {
                    // The map is dropped here before ClearMemory.Clear runs.
                    dicListStep.Clear();
                    dicListStep = null;
                }
                ClearMemory.Clear();

                // Only a fixture whose channels were all processed reaches the log print.
                PrintResult(fix);
                return true;
            }
            catch(Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断电池结果
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listStepData"></param>
        /// <param name="testResult"></param>
        private static void JudgeBatteryResults(FixStatusPlus fix,
            List<StanTempItemItemvalues> listStepData,
            ref FormationResult testResult)
        {
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            // Every channel starts as OK. A rule can only downgrade it, and the first applicable
            // rule that fails decides the NG value.
            testResult.TestResult = config.OKJudgResult;

            ///判断结果
            foreach (CustomGetResultsParameter custom in config.listcustomGetResultsParameters)
            {
                #region 工序
                // In prediction state, only NoPredictNoCheck rules are evaluated and all other
                // rule types are skipped.
                if (fix.IsPredictionState)
                { 
                    ///是预测状态
                    if(custom.DistProcessType != CustomGetResults.DiffeProcessTypes.NoPredictNoCheck)
                    { 
                        continue;
                    }
                }
                else 
                {
                    ///不是预测状态
                    if (custom.DistProcessType == CustomGetResults.DiffeProcessTypes.NoPredictNoCheck)
                    {
                        continue;
                    }
                    ///不是预测状态，并且工序为正式工序
                    if (custom.DistProcessType == CustomGetResults.DiffeProcessTypes.Predict_Main)
                    {
                        // Outside prediction state, Predict_Main rules apply only when
                        // Other.GetIsFrom returns true and Main_Predict rules only when it returns
                        // false. Other process types always apply, and NoPredictNoCheck never
                        // applies.
                        if (Other.GetIsFrom(fix))
                        {
                            ///工序为预测要求
                        }
                        else
                        { 
                            ///工序日非预测要求
                            continue;
                        }
                    }
                    ///不是预测状态，并且工序为预测工序
                    else if (custom.DistProcessType == CustomGetResults.DiffeProcessTypes.Main_Predict)
                    {
                        if (Other.GetIsFrom(fix))
                        { 
                            ///工序为预测要求
                            continue;
                        }
                        else
                        { 
                            ///工序日非预测要求
                        }
                    }
                }

                #endregion

                ///不存在处理
                if (listStepData.Count < 1)
                {
                    // Once a rule passes the process filter, a channel with no step records gets
                    // that rule's NG result at once.
                    testResult.TestResult = custom.NgjudgmentResult;
                    return;
                }

                // A rule type that matches none of the branches below passes silently.
                if (custom.checkTypeName == CustomGetResults.CheckTypeName.Voltage)
                {
                    VoltageValues voltageValue = custom.voltageValues;
                    // Picks one record by step and position. A missing record counts as a failure,
                    // not a pass.
                    StanTempItemItemvalues voltageData = GetItemvaluesData(listStepData,
                        voltageValue.attributesValues);
                    if (null == voltageData)
                    {
                        testResult.TestResult = custom.NgjudgmentResult;
                        return;
                    }

                    if (IsScopeConditionsMet(voltageValue.IsOutofRange, voltageValue.MinValue, voltageValue.MaxValue, voltageData.VOLTAGE))
                    {
                        continue;
                    }
                    else
                    {
                        testResult.TestResult = custom.NgjudgmentResult;
                        return;
                    }
                }
                else if (custom.checkTypeName == CustomGetResults.CheckTypeName.Cap)
                {
                    CapValues voltageValue = custom.capValues;
                    StanTempItemItemvalues voltageData = GetItemvaluesData(listStepData,
                        voltageValue.attributesValues);
                    if (null == voltageData)
                    {
                        testResult.TestResult = custom.NgjudgmentResult;
                        return;
                    }
                    ////是否计算累计容量
                    double actualCap = voltageData.CAPACITY;
                    if (voltageValue.IsGrandTotalCap)
                        actualCap = voltageData.GrandTotalCAPACITY;

                    // When IsGrandTotalCap is set, the cumulative capacity is tested instead of
                    // the single-step value.
                    if (IsScopeConditionsMet(voltageValue.IsOutofRange, voltageValue.MinValue, voltageValue.MaxValue, actualCap))
                    {
                        continue;
                    }
                    else
                    {
                        testResult.TestResult = custom.NgjudgmentResult;
                        return;
                    }
                }
                else if (custom.checkTypeName == CustomGetResults.CheckTypeName.NGStepSetting)
                {
                    ///NG流程判断
                    if (listStepData.Max(da => da.STEP) == custom.stepNumValues.StepNum)
                    {
                        // NGStepSetting passes only when the highest step number in the records
                        // equals the configured one. With records reaching step 7, a setting of 7
                        // passes and 6 or 8 fails.
                        continue;
                    }
                    else
                    {
                        testResult.TestResult = custom.NgjudgmentResult;
                        return;
                    }
                }
                else if (custom.checkTypeName == CustomGetResults.CheckTypeName.DCR)
                {
                    DCRValues dcrValue = custom.dcrValues;
                    double dcr = 0;

                    // Fails when any of the four records cannot be found. A passing DCR rule falls
                    // through to the next rule.
                    if (!GetDCRValue(listStepData, dcrValue.dcrAttributesValues, out dcr))
                    {
                        testResult.TestResult = custom.NgjudgmentResult;
                        return;
                    }

                    ///数据判断
                    if (!(IsScopeConditionsMet(dcrValue.IsOutofRange, dcrValue.MinValue, dcrValue.MaxValue, dcr)))
                    {
                        testResult.TestResult = custom.NgjudgmentResult;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 获取DCR
        /// </summary>
        /// <param name="listStepData"></param>
        /// <param name="dcrAttributesValues"></param>
        /// <param name="dcrValue"></param>
        /// <returns></returns>
        public static bool GetDCRValue(List<StanTempItemItemvalues> listStepData,
            Dictionary<DCRAttributes, GetResultAttributesValues> dcrAttributesValues,
            out double dcrValue)
        {
            dcrValue = 0;

            // All four keys must exist in the dictionary, otherwise the indexer throws
            // KeyNotFoundException, which GetResult's catch turns into false.
            StanTempItemItemvalues item1 = GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.Voltage_1]);
            StanTempItemItemvalues item2 = GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.Voltage_2]);
            StanTempItemItemvalues item3 =
                GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.Current_1]);
            StanTempItemItemvalues item4 = GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.Current_2]);

            if (null == item1 || null == item2 || null == item3 || null == item4)
            {
                return false;
            }

            ///判断2个电流值相等与否
            if (item3.STEP != item4.STEP)
            {
                // When the two currents come from different steps, their difference is the
                // divisor. For example, V1 3.60, V2 3.55, I1 0 and I2 -0.5 give 0.05 / 0.5 = 0.1.
                dcrValue = (item1.VOLTAGE - item2.VOLTAGE) / (item3.CURRENT - item4.CURRENT);
            }
            else
            {
                // When both currents come from the same step, only Current_1 is the divisor.
                // Because this is double division, a zero current yields infinity or NaN instead
                // of an exception.
                dcrValue = (item1.VOLTAGE - item2.VOLTAGE) / (item3.CURRENT);
            }

            // Only the magnitude is kept, so the sign of the voltage or current difference does
            // not affect the result.
            if (dcrValue < 0)
            {
                dcrValue = -dcrValue;
            }
            return true;

        }

        /// <summary>
        /// 判断 是否在数据范围
        /// </summary>
        /// <param name="IsOutofRange"></param>
        /// <param name="MinValue"></param>
        /// <param name="MaxValue"></param>
        /// <param name="ActualValue"></param>
        /// <returns></returns>
        public static bool IsScopeConditionsMet(bool IsOutofRange, double MinValue, double MaxValue, double ActualValue)
        {
            bool rangeInside = CalRange.RangeInside_LR(ActualValue, MinValue, MaxValue);

            // With IsOutofRange false, the value must lie inside the range; with it true, the
            // value must lie outside. For bounds 3.0 to 4.2, a value of 3.5 passes the first mode
            // and fails the second.
            if (rangeInside && IsOutofRange)
            {
                ///范围内不良
                return false;
            }
            else if (!rangeInside && !IsOutofRange)
            {
                ///不在范围内不良
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="listStepData"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public static StanTempItemItemvalues GetItemvaluesData(List<StanTempItemItemvalues> listStepData,
            GetResultAttributesValues attributes)
        {
            ///获取某个流程
            IEnumerable<StanTempItemItemvalues> stepEnum = listStepData.Where(f => f.STEP == attributes.stepsNumber);
            // Only records of the configured step are considered. If there are none, null is
            // returned.
            if (stepEnum.Count() < 1)
            {
                return null;
            }

            // Records are ordered by SeqID, so first, last and nth refer to recording order.
            List<StanTempItemItemvalues> listStep = stepEnum.OrderBy(t => t.SeqID).ToList();
            if (attributes.dcrValuesType == DCRAttributesValuesType.StartingLine)
            {
                return listStep[0];
            }
            else if (attributes.dcrValuesType == DCRAttributesValuesType.EndLine)
            {
                return listStep[listStep.Count - 1];
            }
            else if (attributes.dcrValuesType == DCRAttributesValuesType.Benchmarks)
            {
                if (listStep.Count() >= attributes.articleRecords)
                {
                    // articleRecords is 1-based: a value of 3 returns the third record. A step
                    // with fewer records falls through to null.
                    return listStep[attributes.articleRecords - 1];
                }
            }
            else if (attributes.dcrValuesType == DCRAttributesValuesType.NumberReference)
            {
                // DTIME is scaled by 1000 and compared exactly with msRecord, so DTIME 2.5 matches
                // only msRecord 2500. The first match in SeqID order is returned.
                var quereResult = listStep.Where(f => f.DTIME * 1000 == attributes.msRecord);
                if (quereResult.Count() < 1)
                {
                    return null;
                }
                return quereResult.ToList()[0];
            }
            // Reached for an unhandled selection type, or for a Benchmarks request beyond the
            // available records.
            return null;
        }


        /// <summary>
        /// 打印电池判定结果
        /// </summary>
        /// <param name="fix"></param>
        public static void PrintResult(FixStatusPlus fix)
        {
            // Ordered by channel for the log line only; the list itself keeps its original order.
            var enAscResult = fix.listFormationResult.OrderBy(f => f.ChlID);
            string strResult = Common.Resource.Resource.PrintResultsToDetermineBattery;


            foreach (FormationResult singCell in enAscResult)
            {
                // Each channel appends its ID, barcode and result, for example 3[ABC123]<1>, with
                // a trailing comma after the last one.
                strResult += string.Format("{0}[{1}]<{2}>,", singCell.ChlID, singCell.strBarcode, 
                    singCell.TestResult);
            }

            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.User, strResult);
            return;
        }

    }
}
