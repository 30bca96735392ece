/*
 * Builds per-step export rows for the test channels of one fixture. GetAllChlListStepInfoData
 * walks the fixture's channel configuration and resolves each started channel and its test ID. It
 * passes each one to GetChlListStepInfoData, which opens the channel's NDC data file, runs cycle
 * statistics and turns every step of every cycle into a StepInfoData of formatted strings. For
 * each step, GetAvgDate reloads a TempPress sample list from that step's records. CalculatedStart,
 * CalculatedEnd and CalculatedAve then reduce that list to start, end and average voltage,
 * temperature and pressure. GetTempPress collects the same kind of samples over a whole file
 * instead of a single step.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Common.Unit;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.GetDevFixID;
using static Common.AutoLinePlusConfig;
using AutoLineLogistics.Offer.OfferSql;
using AutoLineLogistics.Process.CheckBarcodeFinish;

namespace AutoLineLogistics.Process.Export.Customize
{
    public class GetStepInfoData
    {
        /// <summary>
        /// 获取单个夹具下所有通道的记录数据
        /// </summary>
        public List<StepInfoData> GetAllChlListStepInfoData(FixStatusPlus fix, Common.AutoLinePlusConfig.ExportData.CtReportConfig ctReportConfig)
        {
            List<StepInfoData> result = new List<StepInfoData>();
            // FixtureID is 1-based while the channel config list is indexed from zero, so fixture
            // 1 reads entry 0.
            foreach (var item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                // Channels for which EliminationNoStartChl returns false are skipped and produce
                // no rows.
                if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    continue;
                }

                var chl = GetChannel.LookForChl(fix, item);
                if (chl == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.错误, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                    // One unresolved channel makes the whole fixture return null, and rows already
                    // collected for earlier channels are dropped.
                    return null;
                }

                uint nTestID = GetTestIDClass.GetTestID(fix, item);
                // A test ID of 0 counts as no test and, like a missing channel, aborts the whole
                // fixture.
                if (nTestID < 1)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.错误, string.Format(Common.Resource.Resource1.Export1Send7, item.Remark));
                    return null;
                }
                var rtnList = GetChlListStepInfoData(fix, chl, nTestID, item, ctReportConfig);
                // A null from the per-channel method only skips that channel, unlike the two
                // checks above, which abort the fixture.
                if (rtnList != null)
                {
                    result.AddRange(rtnList);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取单个通道记录数据
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="chl">通道</param>
        /// <param name="nTestID">通道testID</param>
        /// <param name="item">通道基础配置</param>
        public List<StepInfoData> GetChlListStepInfoData(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item, Common.AutoLinePlusConfig.ExportData.CtReportConfig ctReportConfig)
        {
            List<StepInfoData> result = new List<StepInfoData>();
            // The step settings held here supply the batch number and remark for every row, and
            // the step definition that GetCCCap uses.
            ChlInfoData chlFormatData = new ChlInfoData(chl, ConfigVariable.Instance.SysConfig);
            // Declared once per channel, but GetAvgDate replaces it with a fresh list before each
            // step is read.
            List<TempPress> listTP = new List<TempPress>();
            
            // The using block disposes the NDC file on every return path, including the early null
            // returns.
            using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
            {
                string ndcFilePath;
                // The file path comes from a MySQL lookup by channel and test ID; without it
                // nothing can be read.
                if (!Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out ndcFilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.错误, string.Format("获取单通道工步层数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }
                ndc.FilePathMain = ndcFilePath;

                BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);
                if (!ndc.OpenFile(true, false))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.错误, string.Format("获取单通道工步层数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }

                // An empty file returns null like the failures above, but it is written only to
                // the log file and not sent as a fixture tip.
                if (ndc.DataCount() <= 0)
                {
                    Common.LogFile.LogErr(string.Format("获取单通道工步层数据失败，通道{0}数据为空", item.Remark));
                    return null;
                }

                // Records are addressed from 1, so this seeks the first record; its time is the
                // base for every step's absolute time.
                ndc.Seek(0, 1);
                DateTime startDT = ndc.ATime();

                var cnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                cnd.AutolineAccStepCap = true;
                // If both CC_DC and DC_CC are set, CC_DC takes priority; with neither set the
                // cycle mode is unknown.
                if (ctReportConfig.CycStyleCC_DC)
                {
                    cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.CycleMode_CCDC;
                }
                else if (ctReportConfig.CycStyleDC_CC)
                {
                    cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.CycleMode_DCCC;
                }
                else
                {
                    cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.CycleMode_UNKNOWN;
                }
                // Charge, discharge and rest steps are all included in the statistics, and
                // auxiliary data is not.
                cnd.CCStep = true;
                cnd.DCStep = true;
                cnd.RestStep = true;
                cnd.Aux = false;
                List<Common.Nda.Curve.CycleParam> listCycle = ndc.CycleStatisticsEx(cnd);
                

                // Fetched once per channel. Index 0 holds the barcode and index 1 the start time,
                // which is the order GetBarCodeAndTime builds.
                List<string> listBarcodeTime = GetBarCodeAndTime(chl);
                string time = listBarcodeTime[1];
                foreach (var cyclePara in listCycle)
                {
                    foreach (var stepData in cyclePara.ListStep)
                    {
                        int cap = 0;
                        StepType.type type = stepData.StepTypee;
                        StepInfoData stepInfo = new StepInfoData();
                        stepInfo.testID = nTestID;
                        stepInfo.devID = chl.DevID;
                        stepInfo.UnitID = chl.UnitID;
                        stepInfo.chlID = chl.ChlID;
                        stepInfo.BarCode = listBarcodeTime[0];
                        // The config Index is zero-based, and the exported index starts at 1.
                        stepInfo.chlIndexID = item.Index + 1;
                        stepInfo.BatchNum = chlFormatData.step.SN;
                        stepInfo.Remark = chlFormatData.step.Remark;
                        stepInfo.CycleNumber = stepData.CycleID.ToString();
                        // strStepID is the step's StepIndex, which also keys the TempPress
                        // samples, while OriginalStepID keeps the StepID.
                        stepInfo.strStepID = stepData.StepIndex.ToString();
                        stepInfo.OriginalStepID = stepData.StepID.ToString();
                        stepInfo.strStatus = StepType.Text(stepData.StepTypee);
                        stepInfo.StartVoltage = SystemUnit.ToDisplayValue(stepData.StartVolt, UnitIndex.Voltage).ToString("f4");
                        stepInfo.EndVoltage = SystemUnit.ToDisplayValue(stepData.EndVolt, UnitIndex.Voltage).ToString("f4");
                        stepInfo.StartCurrent = SystemUnit.ToDisplayValue(stepData.StartCurr, UnitIndex.Current).ToString("f4");
                        stepInfo.EndCurrent = SystemUnit.ToDisplayValue(stepData.EndCurr, UnitIndex.Current).ToString("f4");
                        stepInfo.Capacity = SystemUnit.ToDisplayValue(stepData.Cap, UnitIndex.Capacity).ToString("f4");
                        stepInfo.RelativeTime = SystemUnit.SetTimeDispaly(stepData.TestTime);
                        // Offset from the first record's time by TotalTime minus one millisecond;
                        // for example, TotalTime 5000 gives start plus 4999 ms.
                        stepInfo.AbsoluteTime = startDT.AddMilliseconds(stepData.TotalTime - 1).ToString();
                        stepInfo.NetDischargeCapacity = SystemUnit.ToDisplayValue(stepData.NetDCap, UnitIndex.Capacity).ToString("f4");
                        stepInfo.ChargeCapacity = SystemUnit.ToDisplayValue(stepData.CCap, UnitIndex.Capacity).ToString("f4");
                        stepInfo.DischargeCapacity = SystemUnit.ToDisplayValue(stepData.DCap, UnitIndex.Capacity).ToString("f4");
                        stepInfo.NetDischargeEnergy = SystemUnit.ToDisplayValue(stepData.NetDEng, UnitIndex.Energy).ToString("f4");
                        stepInfo.ChargeEnergy = SystemUnit.ToDisplayValue(stepData.CEng, UnitIndex.Energy).ToString("f4");
                        stepInfo.DischargeEnergy = SystemUnit.ToDisplayValue(stepData.DEng, UnitIndex.Energy).ToString("f4");
                        stepInfo.Energy = SystemUnit.ToDisplayValue(stepData.Eng, UnitIndex.Energy).ToString("f4");
                        stepInfo.MidVolt = SystemUnit.ToDisplayValue(stepData.GetMidVolt(ndc), UnitIndex.Voltage).ToString("f4");
                        // The display time value is divided by 60000, so 90000 becomes "1.5000".
                        stepInfo.TimeConsum = (SystemUnit.ToDisplayValue(stepData.TestTime, UnitIndex.time) / 60000).ToString("f4");
                        stepInfo.StartTime = time;
                        // Every step of the channel gets the same end time, the EndATime of the
                        // last cycle in the list.
                        stepInfo.EndTime = listCycle[listCycle.Count() - 1].EndATime.ToString("yyyy-MM-dd HH:mm:ss");
                        // cap is the charge capacity for charge steps and the discharge capacity
                        // otherwise, truncated to an int.
                        if (StepType.IsCharge(type))
                        {
                            cap = (int)SystemUnit.ToDisplayValue(stepData.CCap, UnitIndex.Capacity);
                        }
                        else
                        {
                            cap = (int)SystemUnit.ToDisplayValue(stepData.DCap, UnitIndex.Capacity);
                        }
                        stepInfo.ConstantCurrentRatio = "0.0000";
                        // Only CCCV and CCCP steps get a ratio, the constant-current capacity over
                        // cap, both truncated to ints; for example, 1800 / 2000 gives "0.9000". A
                        // zero cap gives "0.0000" instead of an infinite or NaN value, and other
                        // step types leave the field empty.
                        if (type == StepType.type.CCCV || type == StepType.type.CCCP)
                        {
                            var cccap = (int)SystemUnit.ToDisplayValue(stepData.GetCCCap(chlFormatData.step, ndc, chl.VoltRange), UnitIndex.Capacity);
                            if (cap == 0)
                            {
                                stepInfo.ConstantCurrentRatio = "0.0000";
                            }
                            else
                            {
                                stepInfo.ConstantCurrentRatio = ((double)cccap / (double)cap).ToString("f4");
                            }
                        }
                        else
                        {
                            stepInfo.ConstantCurrentRatio = "";
                        }

                        // This call must come before the Calculated calls, because it rebuilds
                        // listTP from this step's records only.
                        GetAvgDate(ndc, stepData, ref listTP);
                        stepInfo.EveVlot = CalculatedAve(listTP, stepData, TestTempPress.Volt);
                        stepInfo.StartTemp = CalculatedStart(listTP, stepData, TestTempPress.Temp);
                        stepInfo.EndTemp = CalculatedEnd(listTP, stepData, TestTempPress.Temp);
                        stepInfo.EveTemp = CalculatedAve(listTP, stepData, TestTempPress.Temp);
                        stepInfo.StartPress = CalculatedStart(listTP, stepData, TestTempPress.Press);
                        stepInfo.EndPress = CalculatedEnd(listTP, stepData, TestTempPress.Press);
                        stepInfo.EvePress = CalculatedAve(listTP, stepData, TestTempPress.Press);

                        result.Add(stepInfo);
                    }
                }
            }

            // On success the list holds one row per step, in the order CycleStatisticsEx returned
            // cycles and steps.
            return result;
        }

        /// <summary>
        /// Reads records StartSeqID through EndSeqID inclusive and tags each sample with the step's
        /// CycleID and StepIndex so the Calculated filters match them. The ref parameter is
        /// reassigned at the start, so the caller's list is replaced rather than appended to.
        /// </summary>
        private void GetAvgDate(Common.Ndc.NdcFile ndc, Common.Nda.Curve.StepParam stepData, ref List<TempPress> listTP)
        {
            listTP = new List<TempPress>();
            for (uint i = stepData.StartSeqID; i <= stepData.EndSeqID; i++)
            {
                TempPress result = new TempPress();
                // Seeks the main record for its voltage; the aux seeks below move the file
                // position, so the voltage must be read first.
                ndc.Seek(0, i);
                result.cycID = (int)stepData.CycleID;
                result.StepID = stepData.StepIndex;
                result.volt = ndc.Volt(Common.Unit.UnitIndex.Voltage);
                // When IsPlus is true, aux channels are addressed by key and each key is read at
                // record i + 1. The aux type is GetAuxType plus 1000, cast onto AuxDataType.
                if (ndc.IsPlus())
                {
                    for (int j = 0; j < ndc.GetAuxCount(); j++)
                    {
                        long v = ndc.GetAuxKey(j);
                        ndc.Seek(v, i + 1);
                        if (ndc.IsOK())
                        {
                            Common.AuxDataType.type type = (Common.AuxDataType.type)(Common.Ndc.AuxKey.GetAuxType(v) + 1000);
                            if (type == Common.AuxDataType.type.Temp)
                            {
                                // The raw aux value is first converted to base units and then to
                                // the configured system display unit; pressure follows the same
                                // path.
                                result.Temp = ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValue(SystemUnit.ToBaseValue(ndc.AuxValue(), Common.Unit.UnitIndex.TEMP), Common.Unit.type.TEMP);
                            }
                            else if (type == Common.AuxDataType.type.Press)
                            {
                                result.Press = ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValue(SystemUnit.ToBaseValue(ndc.AuxValue(), Common.Unit.UnitIndex.Pressure), Common.Unit.type.PRESS);
                            }
                        }
                    }
                    // Only this branch adds exactly one sample per record. In the other branch a
                    // record can add several copies of the same object.
                    listTP.Add(result);
                }
                else
                {
                    // Records the count so that a record with no temperature, pressure or custom
                    // data still adds one sample and contributes its voltage to the average.
                    int countBefore = listTP.Count;
                    foreach (Common.DataFlag.AuxTypeItem t in ndc.GetAllAuxTypeItem())
                    {
                        // Aux_MonthDay items carry no measurement and are skipped.
                        if (t.T == Common.DataFlag.type.Aux_MonthDay)
                        {
                            continue;
                        }
                        if (t.T == Common.DataFlag.type.Aux_Temperature)
                        {
                            ndc.Seek(t.AuxID, i);
                            if (ndc.IsOK())
                            {
                                // In this aux layout the temperature is read from the CCap field
                                // and the pressure from the CEng field.
                                result.Temp = SystemUnit.ToDisplayValue(ndc.CCap(), Common.Unit.UnitIndex.TEMP);
                                result.Press = SystemUnit.ToDisplayValue((int)ndc.CEng(), Common.Unit.UnitIndex.PRESS);
                                listTP.Add(result);
                            }
                        }
                        else if (t.T == Common.DataFlag.type.Aux_TemperatureMixed)
                        {
                            ndc.Seek(t.AuxID, i);
                            if (ndc.IsOK())
                            {
                                // Mixed records keep temperature in the low 16 bits of Temp() and
                                // pressure in CCap. Integer division by 10000 drops the remainder,
                                // so 123456 gives 12.
                                result.Temp = SystemUnit.ToDisplayValue((int)(ndc.Temp() & 0xffff), Common.Unit.UnitIndex.TEMP);
                                result.Press = (int)long.Parse(ndc.CCap().ToString()) / 10000;
                                listTP.Add(result);
                            }
                        }
                    }

                    // Custom items whose type maps to None are ignored. A matching temperature or
                    // pressure item overwrites that field on the same sample object.
                    List<Common.DataFlag.CustomItem> ciList = ndc.GetAllCustom();
                    ndc.GetAllCustomD();
                    foreach (Common.DataFlag.CustomItem ci in ciList)
                    {
                        Common.AuxDataType.DataType t = Common.DataFlag.ToDataType(ci.T);
                        if (t != Common.AuxDataType.DataType.None)
                        {
                            ndc.Seek(ci.AuxID, i);
                            if (ndc.IsOK())
                            {
                                double value = ndc.GetCustomValue(ci.CustomType);
                                if (t == Common.AuxDataType.DataType.Temp)
                                {
                                    result.Temp = SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.TEMP);
                                }
                                else if (t == Common.AuxDataType.DataType.Pressure)
                                {
                                    result.Press = SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.PRESS);
                                }
                                listTP.Add(result);
                            }
                        }
                    }
                    if (listTP.Count == countBefore)
                    {
                        listTP.Add(result);
                    }
                }
            }
        }
        /// <summary>
        /// Returns a two-element list, barcode first and start time second. Both are looked up in
        /// MySQL by the channel's server address, device type, device, unit and channel IDs and its
        /// own TestID.
        /// </summary>
        public List<string> GetBarCodeAndTime(Common.Channel chl)
        {
            string barCode = MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
            string startTime = MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            List<string> list = new List<string>();
            list.Add(barCode);
            list.Add(startTime);
            return list;
        }

        /// <summary>
        /// Takes the temperature or pressure of the first sample matching the step's cycle and
        /// StepIndex. With no match, FirstOrDefault yields 0 and the result is "0.0000"; any other
        /// selector returns an empty string.
        /// </summary>
        public string CalculatedStart(List<TempPress> listTP, Common.Nda.Curve.StepParam stepData, TestTempPress t)
        {
            string s = string.Empty;
            if (t == TestTempPress.Temp)
            {
                s = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).FirstOrDefault().ToString("f4");
            }
            else if (t == TestTempPress.Press)
            {
                s = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).FirstOrDefault().ToString("f4");
            }
            return s;
        }

        /// <summary>
        /// Works like CalculatedStart but takes the last matching sample, which is the latest
        /// record read for the step.
        /// </summary>
        public string CalculatedEnd(List<TempPress> listTP, Common.Nda.Curve.StepParam stepData, TestTempPress t)
        {
            string s = string.Empty;
            if (t == TestTempPress.Temp)
            {
                s = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).LastOrDefault().ToString("f4");
            }
            else if (t == TestTempPress.Press)
            {
                s = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).LastOrDefault().ToString("f4");
            }
            return s;
        }

        /// <summary>
        /// Averages the chosen value over the matching samples and defaults to "0.0000" when
        /// nothing matches. The Count check keeps Average from throwing on an empty sequence.
        /// </summary>
        public string CalculatedAve(List<TempPress> listTP, Common.Nda.Curve.StepParam stepData, TestTempPress t)
        {
            string s = "0.0000";
            if (t == TestTempPress.Temp)
            {
                if (listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).Count() > 0)
                {
                    s = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Temp).Average().ToString("f4");
                }
            }
            else if (t == TestTempPress.Press)
            {
                if (listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).Count() > 0)
                {
                    s = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.Press).Average().ToString("f4");
                }
            }
            else if (t == TestTempPress.Volt)
            {
                if (listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.volt).Count() > 0)
                {
                    s = listTP.Where(p => p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex).Select(p => p.volt).Average().ToString("f4");
                }
            }
            return s;
        }

        /// <summary>
        /// Collects samples over the whole file rather than one step, appending to the caller's
        /// list without clearing it. Only records whose zero-based index is in GetSaveNumList are
        /// read, and each is seeked at index + 1. Unlike GetAvgDate, a record with no matching aux
        /// or custom data adds nothing, and any failure only logs and returns.
        /// </summary>
        public void GetTempPress(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item,ref List<TempPress> listTP)
        {
            StandardTemplatecs.GetfixListStepInfo(fix, chl, nTestID);
            using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
            {
                string ndcFilePath;
                if (!Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out ndcFilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.错误, string.Format("获取单通道的记录数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return;
                }
                ndc.FilePathMain = ndcFilePath;
                BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);
                if (!ndc.OpenFile(true, false))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.错误, string.Format("获取单通道的记录数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return;
                }              
                List<uint> listSave = StandardTemplatecs.GetSaveNumList(ndc);
                for (uint i = 0; i < ndc.DataCount(); i++)
                {
                    TempPress result = new TempPress();
                    if (listSave.Contains(i))
                    {
                        ndc.Seek(0, i + 1);
                        // The cycle number is stored as CycleID() + 1, and the step ID is mapped
                        // through GetStepID for the fixture, so these keys follow that numbering.
                        result.cycID = (int)ndc.CycleID() + 1;
                        result.StepID = StandardTemplatecs.GetStepID(fix, (int)ndc.StepID());
                        result.volt = ndc.Volt(Common.Unit.UnitIndex.Voltage);
                        foreach (Common.DataFlag.AuxTypeItem t in ndc.GetAllAuxTypeItem())
                        {
                            if (t.T == Common.DataFlag.type.Aux_MonthDay)
                            {
                                continue;
                            }
                            if (t.T == Common.DataFlag.type.Aux_Temperature)
                            {
                                ndc.Seek(t.AuxID, i + 1);
                                if (ndc.IsOK())
                                {
                                    result.Temp = SystemUnit.ToDisplayValue(ndc.CCap(), Common.Unit.UnitIndex.TEMP);
                                    result.Press = SystemUnit.ToDisplayValue((int)ndc.CEng(), Common.Unit.UnitIndex.PRESS);
                                    listTP.Add(result);
                                }
                            }
                            else if (t.T == Common.DataFlag.type.Aux_TemperatureMixed)
                            {
                                ndc.Seek(t.AuxID, i + 1);
                                if (ndc.IsOK())
                                {
                                    result.Temp = SystemUnit.ToDisplayValue((int)(ndc.Temp() & 0xffff), Common.Unit.UnitIndex.TEMP);
                                    result.Press = (int)long.Parse(ndc.CCap().ToString()) / 10000;
                                    listTP.Add(result);
                                }
                            }
                        }
                        List<Common.DataFlag.CustomItem> ciList = ndc.GetAllCustom();
                        ndc.GetAllCustomD();
                        foreach (Common.DataFlag.CustomItem ci in ciList)
                        {
                            Common.AuxDataType.DataType t = Common.DataFlag.ToDataType(ci.T);
                            if (t != Common.AuxDataType.DataType.None)
                            {
                                ndc.Seek(ci.AuxID, i + 1);
                                if (ndc.IsOK())
                                {
                                    double value = ndc.GetCustomValue(ci.CustomType);
                                    if (t == Common.AuxDataType.DataType.Temp)
                                    {
                                        result.Temp = SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.TEMP);
                                    }
                                    else if (t == Common.AuxDataType.DataType.Pressure)
                                    {
                                        result.Press = SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.PRESS);
                                    }
                                    listTP.Add(result);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
