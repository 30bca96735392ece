/*
 * Builds one DC internal resistance summary row for each tested channel of a fixture, for export.
 * The constructor picks the DCIR export settings that match the given ID.
 * GetAllChlListDCIRInfoData walks the fixture's channel configuration, resolves each channel and
 * its test ID, and passes them to GetChlListDCIRInfoData. That method opens the channel's NDC data
 * file and reads the start time and voltage from the first record. It then looks up the four
 * configured charge and discharge template points, takes step times from cycle statistics and
 * fills a DCIRInfoData, judging the resistance against the configured range to set OK or NG.
 */
using AutoLineLogistics.Process.GetResult;
using static Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Process.Export.Customize
{
    public class GetDCIRInfoData
    {
        private int _nDCIRExportID = 0;
        /// <summary>
        /// Stays null when no DCIRExport entry carries the requested ID; GetChlListDCIRInfoData
        /// then returns an empty list without reading any file.
        /// </summary>
        private Common.AutoLinePlusConfig.DCRValues _dcrValues = null;

        public GetDCIRInfoData(int nDCIRExportID)
        { 
            _nDCIRExportID = nDCIRExportID;

            // Linear search through the custom result parameters: the first entry that is a
            // DCIRExport check with a matching DCIRExportID wins, and the break ignores any later
            // duplicates.
            foreach (Common.AutoLinePlusConfig.CustomGetResultsParameter item in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listcustomGetResultsParameters)
            {
                if (item.checkTypeName == Common.AutoLinePlusConfig.CustomGetResults.CheckTypeName.DCIRExport
                    && item.dcrValues.DCIRExportID == _nDCIRExportID)
                {
                    _dcrValues = item.dcrValues;
                    break;
                }
            }
        }

        public List<DCIRInfoData> GetAllChlListDCIRInfoData(Common.AutoLinePlusConfig.FixStatusPlus fix)
        {
            List<DCIRInfoData> listDCIRInfoData = new List<DCIRInfoData>();

            // Channel configs are fetched by zero-based fixture index, so FixtureID 1 reads entry
            // 0.
            List<FixtureConfig> fixCfgArr = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);

            foreach (FixtureConfig item in fixCfgArr)
            {
                //排除调试模式下，该通道未启动测试
                if (!AutoLineLogistics.Process.CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    // Channels rejected by EliminationNoStartChl are skipped silently and produce
                    // no row.
                    continue;
                }

                // A channel that cannot be resolved aborts the whole fixture: the tip is logged
                // and null is returned, discarding rows already gathered for earlier channels.
                Common.Channel chl = AutoLineLogistics.Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                if (chl == null)
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                    return null;
                }

                // A test ID of 0 is treated as missing and aborts the fixture in the same way.
                uint nTestID = AutoLineLogistics.Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item);
                if (nTestID == 0)
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format(Common.Resource.Resource1.Export1Send7, item.Remark));
                    return null;
                }

                // Here a null result (path, open or empty-data failure) only drops this channel,
                // and the loop goes on with the next one.
                List<DCIRInfoData> tmpList = GetChlListDCIRInfoData(fix, chl, nTestID, item);
                if (tmpList != null)
                {
                    listDCIRInfoData.AddRange(tmpList);
                }
            }
            return listDCIRInfoData;
        }

        /// <summary>
        /// Returns an empty list when no DCIR settings were found, and null when the data file
        /// can't be located, opened or holds no records. Otherwise it returns a list with exactly
        /// one row for the channel.
        /// </summary>
        public List<DCIRInfoData> GetChlListDCIRInfoData(Common.AutoLinePlusConfig.FixStatusPlus fix, Common.Channel chl, uint nTestID, Common.AutoLinePlusConfig.FixtureConfig item)
        {
            List<DCIRInfoData> listDCIRInfoData = new List<DCIRInfoData>();
            if (_dcrValues == null)
            {
                return listDCIRInfoData;
            }

            // The using block disposes the NDC file on every return path, including the early null
            // returns.
            using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
            {
                string filePath = "";
                if (!AutoLineLogistics.Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out filePath))
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format("获取单通道DCIR数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }
                ndc.FilePathMain = filePath;
                BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);

                if (!ndc.OpenFile(true, false))
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format("获取单通道DCIR数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }

                // Empty data is only written to the log file, not sent as a tip, unlike the two
                // failures above.
                if (ndc.DataCount(0, 0) <= 0)
                {
                    Common.LogFile.LogErr(string.Format("获取单通道DCIR数据失败，通道{0}数据为空", item.Remark));
                    return null;
                }

                // Positions on record 1 of the main data (key 0), so the start time and start
                // voltage below come from the first saved point.
                ndc.Seek(0, 1);

                DateTime startTime = ndc.ATime();
                string startVoltage = ndc.VoltStr(unitIndex: Common.Unit.UnitIndex.Volt_Myn);
                string barcode = AutoLineLogistics.Offer.OfferSql.MysqlBts.GetBarcode(chl, nTestID);

                // Template values for this channel and test, searched below by the four configured
                // DCR attributes.
                List<StandardTemplatecs.StanTempItemItemvalues> listStanTempItemItemvalues= StandardTemplatecs.GetChllistStanTempItemItemvalues(fix, chl, nTestID, item, null, null);

                // The row is created before the curve data is read; any field not set here or
                // below keeps its "-" default.
                DCIRInfoData dcirInfoData = new DCIRInfoData()
                {
                    testID = nTestID,
                    devID = chl.DevID,
                    UnitID = chl.UnitID,
                    chlID = chl.ChlID,
                    chlIndexID = item.Index + 1,
                    BatteryBarcode = barcode,
                    StartTime = startTime.ToString(),
                    StartingVoltage = startVoltage,
                };

                // Statistics per simple cycle, including CC, DC and rest steps but no auxiliary
                // data. The steps of all cycles are then flattened into one list, so a step can be
                // found by StepID whatever its cycle.
                Common.Ndc.NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                cycleStatisticsCnd.AutolineAccStepCap = true;
                cycleStatisticsCnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.SimpleCyc;
                cycleStatisticsCnd.CCStep = true;
                cycleStatisticsCnd.DCStep = true;
                cycleStatisticsCnd.RestStep = true;
                cycleStatisticsCnd.Aux = false;

                List<Common.Nda.Curve.CycleParam> listCycleParam = ndc.CycleStatisticsEx(cycleStatisticsCnd);

                List<Common.Nda.Curve.StepParam> listStepParam = new List<Common.Nda.Curve.StepParam>();

                foreach (Common.Nda.Curve.CycleParam item2 in listCycleParam)
                {
                    foreach (Common.Nda.Curve.StepParam item3 in item2.ListStep)
                    {
                        listStepParam.Add(item3);
                    }
                }

                // Each lookup may yield null when the template has no matching item; every use
                // below checks for null and otherwise leaves the field at "-".
                StandardTemplatecs.StanTempItemItemvalues DCR_DCHG_STARTVALUE
                    = CustomizeResult.GetItemvaluesData(listStanTempItemItemvalues, _dcrValues.dcrAttributesValues[Common.AutoLinePlusConfig.DCRAttributes.DCHGStart]);
                StandardTemplatecs.StanTempItemItemvalues DCR_DCHG_ENDVALUE
                    = CustomizeResult.GetItemvaluesData(listStanTempItemItemvalues, _dcrValues.dcrAttributesValues[Common.AutoLinePlusConfig.DCRAttributes.DCHGEnd]);
                StandardTemplatecs.StanTempItemItemvalues DCR_CHG_STARTVALUE
                    = CustomizeResult.GetItemvaluesData(listStanTempItemItemvalues, _dcrValues.dcrAttributesValues[Common.AutoLinePlusConfig.DCRAttributes.CHGStart]);
                StandardTemplatecs.StanTempItemItemvalues DCR_CHG_ENDVALUE
                    = CustomizeResult.GetItemvaluesData(listStanTempItemItemvalues, _dcrValues.dcrAttributesValues[Common.AutoLinePlusConfig.DCRAttributes.CHGEnd]);

                // I1 and I2 come from the charge start and end items, while V1 and V2 come from
                // the discharge start and end items.
                if (DCR_CHG_STARTVALUE != null)
                {
                    dcirInfoData.I1 = DCR_CHG_STARTVALUE.CURRENT.ToString();
                    // The first step whose StepID equals the template item's STEP supplies the
                    // time, converted to a bare number and rounded to 4 decimals; with no match
                    // I1Time stays "-".
                    foreach (var item2 in listStepParam)
                    {
                        if (item2.StepID == DCR_CHG_STARTVALUE.STEP)
                        {
                            dcirInfoData.I1Time = Math.Round(Common.SystemUnit.ToDisplayValue(item2.TestTime, Common.Unit.UnitIndex.OnlyNumber), 4).ToString();
                            break;
                        }
                    }
                }
                if (DCR_CHG_ENDVALUE != null)
                {
                    dcirInfoData.I2 = DCR_CHG_ENDVALUE.CURRENT.ToString();
                    foreach (var item2 in listStepParam)
                    {
                        if (item2.StepID == DCR_CHG_ENDVALUE.STEP)
                        {
                            dcirInfoData.I2Time = Math.Round(Common.SystemUnit.ToDisplayValue(item2.TestTime, Common.Unit.UnitIndex.OnlyNumber), 4).ToString();
                            break;
                        }
                    }
                }

                if (DCR_DCHG_STARTVALUE != null)
                {
                    dcirInfoData.V1 = DCR_DCHG_STARTVALUE.VOLTAGE.ToString();
                }
                if (DCR_DCHG_ENDVALUE != null)
                {
                    dcirInfoData.V2 = DCR_DCHG_ENDVALUE.VOLTAGE.ToString();
                }

                // Absolute difference, so order doesn't matter: 3.5 and 3.25 give 0.25 either way.
                // It needs both discharge points, otherwise the field stays "-".
                if (DCR_DCHG_STARTVALUE != null && DCR_DCHG_ENDVALUE != null)
                {
                    dcirInfoData.VoltageDifference = Math.Abs(DCR_DCHG_STARTVALUE.VOLTAGE - DCR_DCHG_ENDVALUE.VOLTAGE).ToString();
                }

                //DCR阻值
                bool bCriticalResult = false;
                double dDCR = 0.0;
                // OK needs both a successful DCR calculation and a value that passes the range
                // check built from IsOutofRange, MinValue and MaxValue. Every other case,
                // including a failed calculation, yields NG.
                if (CustomizeResult.GetDCRValue(listStanTempItemItemvalues, _dcrValues.dcrAttributesValues, out dDCR))
                {
                    if (CustomizeResult.IsScopeConditionsMet(_dcrValues.IsOutofRange, _dcrValues.MinValue, _dcrValues.MaxValue, dDCR))
                    {
                        bCriticalResult = true;
                    }
                }

                // Written from whatever GetDCRValue left in dDCR, so a failed calculation still
                // outputs a number rather than "-".
                dcirInfoData.DCIR = dDCR.ToString();
                dcirInfoData.criticalResult = bCriticalResult ? "OK" : "NG";
            

                listDCIRInfoData.Add(dcirInfoData);
            }

            return listDCIRInfoData;
        }

    }

    /// <summary>
    /// One export row. String fields default to "-", so any value the builder couldn't find still
    /// exports as a placeholder.
    /// </summary>
    public class DCIRInfoData
    {
        public uint testID { get; set; }
        /// <summary>
        /// 1-based position of the channel within the fixture (FixtureConfig.Index + 1).
        /// </summary>
        public int chlIndexID { get; set; }
        /// <summary>
        /// 系统的机台号
        /// </summary>
        public int devID { get; set; }
        /// <summary>
        /// 系统的模块号，是数据库DevUnit表的Index字段
        /// </summary>
        public int UnitID { get; set; }
        /// <summary>
        /// 系统的通道号，是数据库DevUnit表的Junx字段
        /// </summary>
        public int chlID { get; set; }
        /// <summary>
        /// Composite channel key: devID 1, UnitID 2 and chlID 3 give "1_2_3".
        /// </summary>
        public string dev_unit_chl
        {
            get { return string.Format("{0}_{1}_{2}", devID, UnitID, chlID); }
        }
        /// <summary>
        /// 实际料号的条码
        /// </summary>
        public string BatteryBarcode { get; set; } = "-";
        /// <summary>
        /// Filled from DateTime.ToString(), so its format follows the current culture.
        /// </summary>
        public string StartTime { get; set; } = "-";
        public string StartingVoltage { get; set; } = "-";
        public string I1 { get; set; } = "-";
        public string I1Time { get; set; } = "-";
        public string V1 { get; set; } = "-";
        public string I2 { get; set; } = "-";
        public string I2Time { get; set; } = "-";
        public string V2 { get; set; } = "-";
        public string VoltageDifference { get; set; } = "-";
        /// <summary>
        /// DCR阻值
        /// </summary>
        public string DCIR { get; set; } = "-";
        public string criticalResult { get; set; } = "-";
    }

}
