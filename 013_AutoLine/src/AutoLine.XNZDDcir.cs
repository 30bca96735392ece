/*
 * Judges per-module DCIR test readings against configured ranges, records the outcome on the
 * fixture, keeps OK/NG counters in an ini file and a MySQL table, and stores one result row per
 * module in MySQL. GetXNZG_DCIRResult drives that path: each reading is checked through JudgeDCIR,
 * each module gets a FormationResult through GetDcirResult, the fixture verdict goes to
 * WriteTestCount, and the module rows go to WriteResultToDateBase, which either updates or
 * inserts. Separately, GetXNZD_DCIR reads an ndc data file to build currents, voltages and a
 * temperature-compensated DCIR for each auxiliary channel. upDataTestResult reads every ndc record
 * of a fixture's channels and hands them to Export_XNZD_Data, which writes one CSV per module
 * barcode.
 */
using Common;
using Common.BTSJudgOKNG;
using Common.Ndc;
using Common.Resource;
using Bramedor.BTS.Service;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using StepType = Common.StepType;
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Builds the per-module results for one fixture from DicFixPlcValue, whose outer key is
        /// the module/channel key and whose inner map holds PLC readings. It fills fix.DicPlcValue
        /// and fix.ListTestResult, updates the counters and writes the database rows. Every path
        /// returns 0, including the exception path, so callers cannot tell success from failure by
        /// the return value.
        /// </summary>
        int GetXNZG_DCIRResult(FixtureStatus fix, Dictionary<int , Dictionary<PlcStatus.type, double>> DicFixPlcValue, Common.Channel Chl,string strEndTime)
        {
            try
            {
                bool bOK = true;
                bool bFixOK = true;
                // Returns before anything is cleared, so on null or empty input the fixture keeps
                // its previous DicPlcValue and no counters or rows are written.
                if(DicFixPlcValue == null || DicFixPlcValue.Count ==0)
                {
                    return 0;
                }

                // Cleared before the loop because module entries are assigned by key below;
                // without this, modules from an earlier test would remain in the map.
                fix.DicPlcValue.Clear();

                // A blank end time is replaced with the current local time in the same "yyyy-MM-dd
                // HH:mm:ss" form that the end_time datetime column takes.
                if(string.IsNullOrWhiteSpace(strEndTime))
                {
                    strEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                string _diffDCIRValue = string.Empty;
                string _diffTempValue = string.Empty;
                string _dcirDiscreteValue = string.Empty;
                string _vResult = string.Empty;
                string _diffDCIRResult = string.Empty;
                string _diffTempResult = string.Empty;
                string _dcirDiscreteResult = string.Empty;
                string _dcirResult = "ok";
                // Maps each reading to its value and to whether that single reading passed its
                // range.
                Dictionary<PlcStatus.type, Tuple<double, bool>> DicRes = new Dictionary<PlcStatus.type, Tuple<double, bool>>();
                List<XNZDResult> testResult = new List<XNZDResult>();
                // One iteration per module key; each iteration produces one XNZDResult and one
                // FormationResult.
                foreach(var dicPlcValue in DicFixPlcValue)
                {
                    // A new map is needed for each module because the previous one is stored by
                    // reference in fix.DicPlcValue; reusing it would make every module share the
                    // same readings.
                    DicRes = new Dictionary<PlcStatus.type, Tuple<double, bool>>();

                    XNZDResult result = new XNZDResult();
                    string _vStr = string.Empty;
                    string _vValue = string.Empty;
                    string _dcirStr = string.Empty;
                    string _dcirValue = string.Empty;
                    // bOK is the verdict for the current module only; the fixture verdict is
                    // accumulated separately in bFixOK.
                    bOK = true;

                    // 遍历PlcStatus数据
                    foreach (KeyValuePair<PlcStatus.type, double> item in dicPlcValue.Value)
                    {
                        // Per-reading verdict stored in DicRes; it stays true when no range is
                        // configured for that reading type.
                        bool bTempValue = true;

                        // The numeric value of the key selects the category: values up to 912 are
                        // cell voltages and 913 to 924 are cell DCIR. Only keys above 924 reach
                        // the named checks further down.
                        if ((int)item.Key <= 912)
                        {
                            // Without a configured range the voltage is still appended to _vStr,
                            // but no ok/ng text is added, so _vValue then has fewer entries than
                            // _vStr.
                            if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.v))
                            {
                                if (!JudgeDCIR(BTSJudgOKNG.type.v, item.Value, ref _vResult))
                                {
                                    bTempValue = false;
                                    bOK = false;
                                }
                                // The result text is appended in reading order, so voltages 3.2
                                // and 4.5 against a range (3.0, 4.2] give _vStr "3.2;4.5;" and
                                // _vValue "ok;ng;".
                                _vValue += _vResult + ";";
                            }

                            // string.Format uses the current culture, so the decimal separator in
                            // the stored text depends on the machine's locale.
                            _vStr += string.Format("{0};", item.Value);
                        }
                        else if((int)item.Key <= 924)
                        {
                            if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.dcir))
                            {
                                // _dcirResult is always overwritten by JudgeDCIR, so its initial
                                // "ok" never reaches the output.
                                if (!JudgeDCIR(BTSJudgOKNG.type.dcir, item.Value, ref _dcirResult))
                                {
                                    bTempValue = false;
                                    bOK = false;
                                }
                                _dcirValue += _dcirResult + ";";
                            }

                            _dcirStr += string.Format("{0};", item.Value);
                        }
                else if(item.Key == PlcStatus.type.B8512_PLC_DIFF_TEMP_POSITIVE)
                {
                    // The three named difference and discrete-value readings each hold a single
                    // value per module, so their strings are assigned rather than appended.
                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.uDiff))
                    {
                        if (!JudgeDCIR(BTSJudgOKNG.type.uDiff, item.Value, ref _vResult))
                        {
                            bTempValue = false;
                            bOK = false;
                        }
                        _diffTempResult = _vResult;
                    }
                    _diffTempValue = string.Format("{0}", item.Value);
                }
                else if(item.Key == PlcStatus.type.B8512_PLC_DIFF_IR_POSITIVE)
                {
                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.dcirDiff))
                    {
                        if (!JudgeDCIR(BTSJudgOKNG.type.dcirDiff, item.Value, ref _vResult))
                        {
                            bTempValue = false;
                            bOK = false;
                        }
                        _diffDCIRResult = _vResult;
                    }
                    _diffDCIRValue = string.Format("{0}", item.Value);
                }
                else if (item.Key == PlcStatus.type.B8512_PLC_IR_DISCRETE_VALUE)
                {
                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.dcirDiscreteValue))
                    {
                        if (!JudgeDCIR(BTSJudgOKNG.type.dcirDiscreteValue, item.Value, ref _vResult))
                        {
                            bTempValue = false;
                            bOK = false;
                        }
                        _dcirDiscreteResult = _vResult;
                    }
                    _dcirDiscreteValue = string.Format("{0}", item.Value);
                }
                else if(item.Key == PlcStatus.type.B8512_PLC_CAP_squeeze)
                {
                    // The capacity reading only affects the pass/fail verdict and DicRes; it is
                    // not written to any result string or database column.
                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.m_Cap))
                    {
                        if (!JudgeDCIR(BTSJudgOKNG.type.m_Cap, item.Value, ref _vResult))
                        {
                            bTempValue = false;
                            bOK = false;
                        }
                    }
                }

                // The indexer assignment lets a repeated key overwrite the earlier entry instead
                // of throwing.
                DicRes[item.Key] = new Tuple<double, bool>(item.Value, bTempValue);
            }
            
            fix.DicPlcValue[dicPlcValue.Key] = DicRes;

            // Records this module's OK/NG code in fix.ListTestResult using the module's own
            // verdict, before the fixture verdict is known.
            GetDcirResult(fix, bOK, dicPlcValue.Key);

            result.strDev = Chl.DevUid.ToString();
            result.strChl = Chl.ChlID.ToString();
            // Maps the key onto 1..12 within its group of twelve: key 13 gives (12 % 12) + 1 = 1,
            // and key 24 gives (23 % 12) + 1 = 12.
            result.module_no = ((dicPlcValue.Key - 1) % 12 + 1).ToString();
            // Null when no barcode in the fixture has this ChlID; InsertInto then escapes and
            // writes it as an empty string.
            result.strBarCode = fix.ListBarcode.Where(t => t.ChlID == dicPlcValue.Key).Select(p => p.Barcode).FirstOrDefault();
            result.strEndTime = strEndTime;
            // 电压数据
            result.strV = _vStr;
            // 电压判定结果
            result.strVResult = _vValue;
            // 电阻数据
            result.strDCIR = _dcirStr;
            // 电阻判定结果
            result.strDCIRResult = _dcirValue;
            // 寄生电阻
            result.strDiffTemp = _diffTempValue;
            // 寄生电阻判定结果
            result.strDiffTempResult = _diffTempResult;
            // 温采内阻差值
            result.strDiffDCIR = _diffDCIRValue;
            // 温采内阻差值判定结果
            result.strDiffDCIRResult = _diffDCIRResult;
            // 内阻离散度
            result.strDCIRDiscreteValue = _dcirDiscreteValue;
            // 内阻离散度判定结果
            result.strDCIRDiscreteResult = _dcirDiscreteResult;
            // A module is "ng" if any single reading in it failed a configured range.
            if (bOK)
            {
                result.strResult = "ok";
            }
            else
            {
                 result.strResult = "ng";
            }

            testResult.Add(result);
            // The fixture is OK only if every module was OK.
            bFixOK = bFixOK && bOK;
        }

        // Called once after the loop, so the counters receive the result of the fixture as a
        // whole: it is ok only if every module passed.
        WriteTestCount(fix, bFixOK);

                // Written after the counters; if an exception occurs earlier, the catch skips both
                // the counter update and the result rows.
                WriteResultToDateBase(fix, testResult);

                return 0;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed judgement leaves fix.DicPlcValue
                // partially filled.
                LogFile.LogErr("GetXNZG_DCIRResult()" + ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Turns a module verdict into the configured numeric result code and appends it, with the
        /// barcode, to fix.ListTestResult.
        /// </summary>
        private void GetDcirResult(FixtureStatus fix, bool bOK, int nFix)
        {
            FormationResult test = new FormationResult();
            int result = 0;
            // Both codes must be configured; if either is missing, the module is recorded with
            // result 0 whatever its verdict.
            if(_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.ok) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.ng))
            {
                if (bOK)
                {
                    result = _config.DicJudgResults[BTSJudgOKNGResult.type.ok];
                }
                else
                {
                    result = _config.DicJudgResults[BTSJudgOKNGResult.type.ng];
                }
            }

            var tabs = fix.ListBarcode.Where(table=>table.ChlID == nFix);

            test.ChlNo = nFix;
            // Empty when no barcode has this ChlID.
            test.strBarcode = tabs.Select(p => p.Barcode).FirstOrDefault() ?? string.Empty;
            test.TestResult = result;
            // Appends without removing earlier entries, so calling this twice for the same nFix
            // leaves two entries.
            fix.ListTestResult.Add(test);
        }


        /// <summary>
        /// Checks a value against the configured low/high strings for judgTyp and writes "ok" or
        /// "ng" into strResult. Callers first check that the type is present in BTSjudg, because
        /// the indexer throws for a missing key.
        /// </summary>
        private bool JudgeDCIR(BTSJudgOKNG.type judgTyp, double dValue, ref string strResult)
        {
            string strRangeL = _config.BTSjudg[judgTyp][0];
            string strRangeH = _config.BTSjudg[judgTyp][1];

            // The range excludes the low bound and includes the high bound: with low "0" and high
            // "5", 0 is ng and 5 is ok. Bounds that cannot be parsed throw, and the caller's catch
            // handles it.
            if (dValue > Convert.ToDouble(strRangeL) && dValue <= Convert.ToDouble(strRangeH))
            {
                strResult = "ok";
                return true;
            }
            else
            {
                strResult = "ng";
            }

            return false;
        }


        /// <summary>
        /// Reads the channel's ndc file and returns one DcrParam per auxiliary channel, keyed
        /// 1..Item1 of DicEffectAux for this fixture, and appends one temperature to ListTemp per
        /// group of Item2 channels. Failures before the loop return an empty dictionary after a
        /// tip; a failure inside the loop returns whatever entries were added.
        /// </summary>
        private Dictionary<int, DcrParam> GetXNZD_DCIR(FixtureStatus fix, FixtureConfig item,ref List<double>ListTemp)
        {
            Dictionary<int, DcrParam> dic = new Dictionary<int, DcrParam>();
            NdcFile ndc = null;
            double nTemp = 0;

            try
            {
                // The dictionary is empty when the channel cannot be found or the test ID is 0;
                // each of these cases also sends a tip naming the fixture item.
                Common.Channel Chl = LookForChl(fix.FixtureID, item, false);
                if (Chl==null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Export1Send6, item.Remark));
                    return dic;
                }

                uint testID = GetTestID(fix, item);
                if (testID == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Export1Send7, item.Remark));
                    return dic;
                }
                ndc = new NdcFile();

                //带不带路径判断
                if (fix.DicMainNdcPath.ContainsKey(item.Index))
                {
                    // When a main path is recorded for this item it is set on the NdcFile;
                    // otherwise FilePathMain keeps its default.
                    ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                }

                BTSDALib.BTSData.AddMoveNdcFile(Chl, ndc);
                if (!ndc.OpenFile())
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Priralor8CH1Send3, Chl.ChlID));
                    return dic;
                }

                // An empty file is reported with the same tip as a failed open.
                if(ndc.DataCount() <= 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Priralor8CH1Send3, Chl.ChlID));
                    return dic;
                }
                // Positions on the main channel's first record, matching the Seek(channel, record)
                // form used in upDataTestResult.
                ndc.Seek(0, 1);

                // Each auxiliary channel is searched again from the current file position for
                // every DCIR point; a missing point sets the result to the NG code and stores 0,
                // but processing continues.
                for (int i = 1; i <= _config.DicEffectAux[fix.FixtureID].Item1; i++)
                {
                    DcrParam param = new DcrParam();
                    param.DevID = Chl.DevID.ToString();
                    param.UnitID = Chl.UnitID.ToString();

                    if (!ndc.SeekDCIR(_config.DcrI1))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Priralor8CH1Send6, Chl.ChlID));
                        // The NG code is read straight from DicJudgResults, so a missing ng entry
                        // throws and ends the loop early.
                        param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.ng];
                        param.I1 = 0;
                    }
                    else
                    {
                        param.I1 = ndc.Curr(Unit.UnitIndex.I_mA);
                    }
                    // The step type is read wherever the last seek left the file, that is, at the
                    // I1 point or at the position after a failed search.
                    StepType.type _stepTyp = (StepType.type)ndc.StepType();

                    // When I1 and I2 are configured on the same step and that step is an hppi or
                    // pulse step, I2 is not searched and is set to 0.
                    if (_config.DcrI1.StepID == _config.DcrI2.StepID
                        && (_stepTyp == StepType.type.hppi || _stepTyp== StepType.type.pulse))
                    {
                        param.I2 = 0;
                    }
                    else if (!ndc.SeekDCIR(_config.DcrI2))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Priralor8CH1Send7, Chl.ChlID));
                        param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.ng];
                        param.I2 = 0;
                    }
                    else
                    {
                        param.I2 = ndc.Curr(Unit.UnitIndex.I_mA);
                    }
                    // The temperature is read only at the first channel of each group: with Item2
                    // = 4, channels 1, 5, 9 and so on read it. nTemp then carries that value to
                    // the following channels of the group, and ListTemp gets one entry per group.
                    // An Item2 of 0 throws here.
                    if ((i-1) % _config.DicEffectAux[fix.FixtureID].Item2 == 0)
                    {
                        if(!ndc.SeekDCIR(_config.DcrV3,i) )
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.noTempData, Chl.ChlID));
                            param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.ng];
                            // A missing temperature is stored as 0, and 0 is then used for
                            // compensation of this group.
                            ListTemp.Add(0);
                            nTemp = 0;
                        }
                        else
                        {
                            ListTemp.Add(SystemUnit.ToDisplayValue(ndc.Temp().ToString(), Unit.UnitIndex.T_C));
                            nTemp = SystemUnit.ToDisplayValue(ndc.Temp().ToString(), Unit.UnitIndex.T_C);
                        }
                    }
                    
                    // V1, V2 and V4 are searched on auxiliary channel i, while I1 and I2 come from
                    // the main channel.
                    if (!ndc.SeekDCIR(_config.DcrV1,i))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Priralor8CH1Send4, Chl.ChlID));
                        param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.ng];
                        param.V1 = 0;
                    }
                    else
                    {
                        param.V1 = ndc.Volt(Unit.UnitIndex.V_V);
                    }

                    if (!ndc.SeekDCIR(_config.DcrV2,i))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Priralor8CH1Send5, Chl.ChlID));
                        param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.ng];
                        param.V2 = 0;
                    }
                    else
                    {
                        param.V2 = ndc.Volt(Unit.UnitIndex.V_V);
                    }

                    // 滤波后电压
                    if (!ndc.SeekDCIR(_config.DcrV4,i))
                    {
                        // A missing filtered voltage sends the same tip text as a missing V2.
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Priralor8CH1Send5, Chl.ChlID));
                        param.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.ng];
                        param.V4 = 0;
                    }
                    else
                    {
                        param.V4 = ndc.Volt(Unit.UnitIndex.V_V);
                    }
                    // The compensation settings are parsed from strings on every iteration; an
                    // unparseable value throws and ends the loop through the catch.
                    if (_config.bOffsetTemp)
                    {// 补偿
                        double indoorTempH = Double.Parse(_config.DcrIndoorTempH);
                        double indoorTempL = Double.Parse(_config.DcrIndoorTempL);
                        double value1 = Double.Parse(_config.DcrValueK1);
                        double value2 = Double.Parse(_config.DcrValueK2);
                        // Above the high indoor limit K1 is added per degree: with H = 30, K1 =
                        // 0.5 and nTemp = 34, TempDCIR = DCIR + 2. Below the low limit K2 is
                        // subtracted per degree: with L = 20, K2 = 0.3 and nTemp = 16, TempDCIR =
                        // DCIR - 1.2. Between the limits DCIR is used unchanged.
                        if (nTemp > indoorTempH)
                    {
                        param.TempDCIR = param.DCIR + value1 * (nTemp - indoorTempH);
                    }
                    else if (nTemp < indoorTempL)
                    {
                        param.TempDCIR = param.DCIR - value2 * (indoorTempL - nTemp);
                    }
                    else
                    {
                        param.TempDCIR = param.DCIR;
                    }
                }
                    else
                    {
                        param.TempDCIR = param.DCIR;
                    }
                    dic.Add(i, param);
                }
            }
            catch (Exception ex)
            {
                // After logging, the dictionary holds only the channels completed before the
                // exception.
                LogFile.LogErr(string.Format("ExportSinglePriralor8Ch {0}", ex.ToString()));
            }
            finally
            {
                // The file is closed on every path once the NdcFile exists, including the early
                // returns inside the try.
                if(ndc!=null)
                {
                    ndc.CloseFile();
                }
            }
            return dic;
        }


        /// <summary>
        /// Updates the ini counters for a fixture result and mirrors them to the testcount table.
        /// It returns the total count, or 0 if anything throws.
        /// </summary>
        private int WriteTestCount(FixtureStatus fix, bool bOK)
        {
            try
            {
                string strName = ReadIniStr(string.Format("FormationNameLast{0}", fix.FixtureID), "");
                int nAll = ReadIniInt(string.Format("TestCount"), "0");
                int nNG = ReadIniInt(string.Format("NGCount"), "0");
                int nOK = ReadIniInt(string.Format("OKCount"), "0");
                // Counts a result only when the fixture's formation name differs from the last one
                // counted for it, so repeated calls for the same formation do not count twice. The
                // name is stored per fixture, while the three totals are shared by all fixtures.
                if (strName != fix.FormationName)
                {
                    nAll++;
                    if (bOK)
                    {
                        nOK++;
                    }
                    else
                    {
                        nNG++;
                    }

                    WriteIni("BTS", string.Format("TestCount"), nAll.ToString());
                    WriteIni("BTS", string.Format("OKCount"), nOK.ToString());
                    WriteIni("BTS", string.Format("NGCount"), nNG.ToString());
                    // The formation name is written last, after the counters.
                    WriteIni("BTS", string.Format("FormationNameLast{0}", fix.FixtureID), fix.FormationName);
                }

                // Runs even when nothing was counted, so the database row is rewritten with the
                // current ini totals.
                WriteTestCountToDataBase(nAll, nOK, nNG);

                return nAll;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetTestCount()" + ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Creates the per-module result table if it does not exist. The column order here is the
        /// order InsertInto relies on, because InsertInto gives no column list.
        /// </summary>
        private void CreateXNZD_DCIR_Dababase(string strTableName)
        {
            try
            {
                string sqlAll = "CREATE TABLE IF NOT EXISTS " + strTableName + " ( " +
                                "`dev_no` int(10) unsigned NOT NULL DEFAULT '0' " +
                                ",`ch_no` tinyint(3) unsigned NOT NULL DEFAULT '0' " +
                                ",`module_no` varchar(40) NOT NULL DEFAULT '' " +
                                ",`barcode` varchar(200) NOT NULL DEFAULT '' " +
                                ",`end_time` datetime DEFAULT NULL" +
                                ",`test_result` varchar(40) NOT NULL DEFAULT '' " +
                                ",`cellDV` varchar(200) NOT NULL DEFAULT '' " +
                                ",`cellDV_result` varchar(200) NOT NULL DEFAULT '' " +
                                ",`T` varchar(40) NOT NULL DEFAULT '' " +
                                ",`DT_result` varchar(40) NOT NULL DEFAULT '' " +
                                ",`cell_dcir` varchar(200) NOT NULL DEFAULT '' " +
                                ",`cell_dcir_result` varchar(200) NOT NULL DEFAULT '' " +
                                ",`dcir_sampleRange` varchar(40) NOT NULL DEFAULT '' " +
                                ",`dcir_sampleRange_result` varchar(40) NOT NULL DEFAULT ''" +
                                ",`dcir_discreteValue` varchar(40) NOT NULL DEFAULT '' " +
                                ",`dcir_discreteValue_result` varchar(40) NOT NULL DEFAULT ''" +
                                ",`formationName` varchar(40) NOT NULL DEFAULT ''";
                // The character set depends on the server version reported by _client: utf8mb4 at
                // or above the compared value, latin1 below it.
                if ((int)_client.SvrVersion >= 2048)
                {
                    sqlAll += ") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4";
                }
                else
                {
                    sqlAll += ") ENGINE=InnoDB DEFAULT CHARSET=latin1";
                }


                // A return of -1 from ExecuteNonQuery is treated as failure and only logged.
                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlAll, null) == -1)
                {
                    LogFile.LogErr("创建表xnzd_dcir_result失败");
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        

        /// <summary>
        /// Creates the counter table with id as primary key, so REPLACE INTO on id 1 keeps exactly
        /// one counter row.
        /// </summary>
        private void CreateTestCountDataBase()
        {
            try
            {
                string strTable = "xnzd_dcir_testcount";
                string sqlAll = string.Format("CREATE TABLE IF NOT EXISTS {0} ( ", strTable);
                sqlAll += "`id` int(10) unsigned NOT NULL DEFAULT '0'  ,";              
                sqlAll += "`testcount` int(10) unsigned NOT NULL DEFAULT '0'  ,";
                sqlAll += "`ok`int(10) unsigned NOT NULL DEFAULT '0'  ,";
                sqlAll += "`ng` int(10) unsigned NOT NULL DEFAULT '0' ,";               
                sqlAll += "PRIMARY KEY (`id`)";
                if ((int)_client.SvrVersion >= 2048)
                {
                    sqlAll += ") ENGINE=InnoDB DEFAULT CHARSET=utf8";
                }
                else
                {
                    sqlAll += ") ENGINE=InnoDB DEFAULT CHARSET=latin1";
                }


                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlAll, null) == -1)
                {
                    LogFile.LogErr("创建表xnzd_dcir_result失败");
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Ensures the table exists, then overwrites row id 1 with the given totals. The execute
        /// result is not checked, and exceptions here reach the caller's catch.
        /// </summary>
        private void WriteTestCountToDataBase(int nAll, int nOK, int nNG)
        {
            CreateTestCountDataBase();

            string sqlAdd = @"REPLACE INTO xnzd_dcir_testcount (id,testcount,ok,ng) values (";
            sqlAdd += string.Format(@"1,{0},{1},{2});", nAll, nOK, nNG);
            MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlAdd, null);           
        }
        /// <summary>
        /// 写测试结果到数据库
        /// </summary>
        /// <param name="fix"></param>    
        /// <param name="listResult"></param>
        private void WriteResultToDateBase(FixtureStatus fix, List<XNZDResult> listResult)
        {
            // Creates the table if needed, then updates the rows when any row already has this
            // formation name, or inserts all modules when none does.
            string strTableName ="xnzd_test_result";
            CreateXNZD_DCIR_Dababase(strTableName);

            // Only the formation name is looked up, so an existing row for any module switches the
            // whole list to updates; a module without its own row then matches nothing and gains
            // no row.
            string sql = string.Format("select *from {0} where formationName = '{1}';", strTableName, EscapeSqlText_XNZDDcir(fix.FormationName));
            var dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sql, "");
            if (dv.Count > 0)
            {
                UpData(fix, listResult, strTableName);
            }
            else
            {
                InsertInto(fix, listResult, strTableName);
            }

        }

        /// <summary>
        /// Escapes text for a single-quoted MySQL string literal; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlText_XNZDDcir(string value)
        {
            if (value == null)
            {
                return value;
            }
            // Backslashes are doubled before quotes are escaped; in the other order the backslash
            // added before a quote would itself be doubled. "a\b" becomes "a\\b" and "O'N" becomes
            // "O\'N".
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Sends one UPDATE per module row, matched on formation name, device, channel and module
        /// number.
        /// </summary>
        private void UpData(FixtureStatus fix, List<XNZDResult> listResult, string strTableName)
        {
            try
            {
                string sqlAdd = string.Empty;
                foreach(var item in listResult)
                {
                    sqlAdd = "update " + "`" + strTableName + "` set ";
                    // The measurement and ok/ng strings are inserted without escaping; only the
                    // values in the WHERE clause pass through EscapeSqlText_XNZDDcir.
                    sqlAdd += "`test_result` = '" + item.strResult + "',";
                    sqlAdd += "`cellDV` = '" + item.strV + "',";
                    sqlAdd += "`cellDV_result` = '" + item.strVResult + "',";
                    sqlAdd += "`T` = '" + item.strDiffTemp + "',";
                    sqlAdd += "`DT_result` = '" + item.strDiffTempResult + "',";
                    sqlAdd += "`cell_dcir` = '" + item.strDCIR + "',";
                    sqlAdd += "`cell_dcir_result` = '" + item.strDCIRResult + "',";
                    sqlAdd += "`dcir_sampleRange` = '" + item.strDiffDCIR + "',";
                    sqlAdd += "`dcir_sampleRange_result` = '" + item.strDiffDCIRResult + "',";
                    sqlAdd += "`dcir_discreteValue` = '" + item.strDCIRDiscreteValue + "',";
                    sqlAdd += "`dcir_discreteValue_result` = '" + item.strDCIRDiscreteResult + "'";
                    sqlAdd += string.Format(" where formationName = '{0}' and dev_no = '{1}' and ch_no = '{2}' and module_no = '{3}'",
                        EscapeSqlText_XNZDDcir(fix.FormationName), EscapeSqlText_XNZDDcir(item.strDev), EscapeSqlText_XNZDDcir(item.strChl), EscapeSqlText_XNZDDcir(item.module_no));

                    if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlAdd, null) == -1)
                    {
                        LogFile.LogErr("更新测试结果失败：sql " + sqlAdd);
                        // The first failed statement stops the loop, so later modules keep their
                        // old values.
                        return;
                    }

                    // Pauses 500 ms after each statement, so twelve modules take about six
                    // seconds.
                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpData()" + ex.ToString());
            }
        }

        /// <summary>
        /// Inserts all module rows in one multi-row INSERT, with values in the table's column
        /// order.
        /// </summary>
        private void InsertInto(FixtureStatus fix, List<XNZDResult> listResult, string strTableName)
        {
            try
            {
                string sqlAdd = string.Empty;

                sqlAdd = "INSERT INTO ";
                sqlAdd += "`" + strTableName + "` VALUES ";

                foreach (var item in listResult)
                {
                    // Device and channel are written as unquoted numbers; the remaining values are
                    // quoted strings, and the barcode, end time and formation name are escaped.
                    sqlAdd = sqlAdd + "(" + item.strDev + ",";
                    sqlAdd = sqlAdd + item.strChl + ",'";
                    sqlAdd = sqlAdd + item.module_no + "','";
                    sqlAdd = sqlAdd + EscapeSqlText_XNZDDcir(item.strBarCode) + "','";
                    sqlAdd = sqlAdd + EscapeSqlText_XNZDDcir(item.strEndTime) + "','";
                    sqlAdd = sqlAdd + item.strResult + "','";
                    sqlAdd = sqlAdd + item.strV + "','";
                    sqlAdd = sqlAdd + item.strVResult + "','";
                    sqlAdd = sqlAdd + item.strDiffTemp + "','";
                    sqlAdd = sqlAdd + item.strDiffTempResult + "','";
                    sqlAdd = sqlAdd + item.strDCIR + "','";
                    sqlAdd = sqlAdd + item.strDCIRResult + "','";
                    sqlAdd = sqlAdd + item.strDiffDCIR + "','";
                    sqlAdd = sqlAdd + item.strDiffDCIRResult + "','";
                    sqlAdd = sqlAdd + item.strDCIRDiscreteValue + "','";
                    sqlAdd = sqlAdd + item.strDCIRDiscreteResult + "','";
                    sqlAdd = sqlAdd + EscapeSqlText_XNZDDcir(fix.FormationName) + "'),";
                }
                // Removes the trailing comma after the last row. With an empty list the statement
                // ends at "VALUES", execution fails and the failure is logged.
                sqlAdd = sqlAdd.TrimEnd(new char[] { ',' });

                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlAdd, null) == -1)
                {
                    LogFile.LogErr(string.Format("插入测试结果失败：sql {0}",sqlAdd));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InsertInto()" + ex.ToString());
            }
        }

        private void DeleteDataBase()
        {
            try
            {
                List<string> ListTable = GetAllTableName("xnzd_dcir_result");
                foreach(var item in ListTable)
                {
                    string strTime = item.Split('_')[3];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DeleteDataBase()" + ex.ToString());
            }
        }

        /// <summary>
        /// Lists table names in the configured schema that start with strTable, newest name first
        /// by descending sort. Errors are written to the console, and an empty list is returned.
        /// </summary>
        private List<string> GetAllTableName(string strTable)
        {
            List<string> listName = new List<string>();
            try
            {
                string strDB = @"SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA ";
                // In LIKE, the underscores in strTable match any single character, not only an
                // underscore.
                strDB += "= '" + EscapeSqlText_XNZDDcir(_config.DplDbName) + "' AND TABLE_NAME LIKE '" + EscapeSqlText_XNZDDcir(strTable) + "%' ORDER BY table_name DESC";

                DataView dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strDB, "");

                if (dv != null)
                {
                    for (int row = 0; row < dv.Count; row++)
                    {
                        string strName = Common.Sql.ParseStr(dv, row, "TABLE_NAME");
                        // Only names exactly 14 characters long are kept, and each is returned
                        // without its first six characters, leaving eight.
                        if (strName.Length == 14)
                        {
                            listName.Add(strName.Substring(6));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return listName;
        }

        /// <summary>
        /// Exports the raw records of every channel configured for the fixture, one CSV per module
        /// barcode.
        /// </summary>
        private void upDataTestResult(FixtureStatus fix)
        {
            NdcFile ndc = new NdcFile();

            try
            {
                // The fixture ID is reduced by one before the lookup.
                List<FixtureConfig> tmpList = GetlistFixtureConfig(fix.FixtureID - 1);

                foreach (var item in tmpList)
                {
                    // A single NdcFile is reused for every channel, so it is closed before the
                    // next one is opened.
                    ndc.CloseFile();
                    Common.Channel Chl = LookForChl(fix.FixtureID, item, false);


                    if (fix.DicMainNdcPath.ContainsKey(item.Index))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                    }

                    BTSDALib.BTSData.AddMoveNdcFile(Chl, ndc);

                    if (!ndc.OpenFile())
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Resource1.Export1Send9, item.Remark));
                        LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", item.Remark));
                        // A channel that cannot be opened ends the whole export, so the remaining
                        // channels are not exported.
                        return;
                    }

                    string Barcode = Common.MySql.GetBarcode(Chl);

                    List<TestDataXNZD> listtestData = new List<TestDataXNZD>();

                    // Records are numbered from 1 in Seek, so index j reads record j + 1; records
                    // that fail IsOK are skipped.
                    for (uint j = 0; j < ndc.DataCount(); j++)
                    {
                        ndc.Seek(0, j + 1);

                        if (!ndc.IsOK())
                        {
                            LogFile.LogErr(string.Format("序号{0}解析ndc数据失败", item.ChlID));
                            continue;
                        }

                        TestDataXNZD xnzdTest = new TestDataXNZD();
                        xnzdTest.dicVT = new Dictionary<int, AuxVoltTemp>();

                        xnzdTest.Dev = Chl.DevID;
                        xnzdTest.Chl = Chl.ChlID;
                        xnzdTest.BarCode = Barcode;
                        xnzdTest.formationName = fix.FormationName;
                        // Main-channel values are formatted to three decimals in the units passed
                        // here.
                        xnzdTest.Volt = ndc.Volt(Unit.UnitIndex.V_000001V).ToString("f3");
                        xnzdTest.Curr = ndc.Curr(Unit.UnitIndex.I_000001A).ToString("f3");
                        xnzdTest.Cap = ndc.Cap(Unit.UnitIndex.C_000001mAh).ToString("f3");
                        xnzdTest.Eng = ndc.Eng(Unit.UnitIndex.ENG_0001mWh).ToString("f3");
                        // TotalTime is divided by 1000 before it is stored.
                        xnzdTest.TestTime = (ndc.TotalTime() / 1000).ToString();
                        xnzdTest.AbTime = ndc.ATime().ToString();
                        xnzdTest.StepType = GetStepType((StepType.type)ndc.StepType());

                        for (int i = 1; i <= _config.DicEffectAux[fix.FixtureID].Item1; i++)
                        {
                            // Channel i of the same record; a failed auxiliary read is skipped, so
                            // its key is missing from dicVT.
                            ndc.Seek(i, j + 1);

                            if (!ndc.IsOK())
                            {
                                LogFile.LogErr(string.Format("打开辅助通道{0}失败", i));
                                continue;
                            }
                            AuxVoltTemp vt = new AuxVoltTemp();
                            vt.cellTemp = (SystemUnit.ToDisplayValue(ndc.Temp().ToString(), Unit.UnitIndex.T_C).ToString("f3"));
                            vt.cellVol = (ndc.Volt(Unit.UnitIndex.V_000001V).ToString("f3"));
                            // dicVT is keyed from 0, so auxiliary channel 1 is stored at key 0,
                            // the index Export_XNZD_Data uses.
                            xnzdTest.dicVT[i - 1] = vt;
                        }
                        listtestData.Add(xnzdTest);
                    }
                    // Called once per channel with all of that channel's records.
                    Export_XNZD_Data(fix, listtestData, Barcode);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("upDataTestResult()" + ex.ToString());
            }
            finally
            {
                ndc.CloseFile();
            }
        }

        /// <summary>
        /// Writes the records once per barcode in strBarcode; each file carries only that module's
        /// slice of auxiliary channels. Exceptions are sent as a tip.
        /// </summary>
        private void Export_XNZD_Data(FixtureStatus fix, List<TestDataXNZD> listtestData, string strBarcode)
        {
            try
            {
                // 测试开始的时间
                DateTime ST;
                // Without a start time nothing is exported, because both the folder and the file
                // name are built from it.
                if (!GetStartTime(fix, out ST))
                {
                    return;
                }

                // Module barcodes are joined by '、', and the position in this array is the module
                // index used to pick auxiliary channels.
                string[] barcodes = strBarcode.Split('、');
                for (int i = 0; i < barcodes.Length; i++)
                {
                    string barcode = barcodes[i];
                    // A blank barcode is skipped, but i still advances, so later modules keep
                    // their own auxiliary slices.
                    if (string.IsNullOrWhiteSpace(barcode))
                    {
                        LogFile.LogHit(string.Format("模组{0}条码为空不导出数据", i + 1));
                        continue;
                    }


                    string fileDir = string.Format("{0}\\{1}", _config.BackUpPath, ST.ToString("yyyyMMdd"));

                    DirectoryInfo dirinfo = new DirectoryInfo(fileDir);
                    // DirectoryInfo.Create does nothing if the folder already exists.
                    dirinfo.Create();

                    string path = fileDir + string.Format("\\test_data_{0}_{1}.csv", barcode, ST.ToString("yyyyMMddHHmmss"));

                    CsvStreamWriter csv = new CsvStreamWriter();
                    // The file is overwritten rather than appended to, so re-exporting the same
                    // barcode and start time replaces the earlier file.
                    StreamWriter sw = new StreamWriter(path, false, Encoding.Default);
                    List<string> title = GetTestDataTitle();
                    for (int t = 0; t < title.Count; t++)
                    {
                        // Row 1 is the header; CsvStreamWriter cells are addressed from 1 for both
                        // rows and columns.
                        csv[1, t + 1] = title[t];
                    }
                    int m = 2;

                    foreach (TestDataXNZD data in listtestData)
                    {
                        int n = 1;
                        csv[m, n++] = data.Dev.ToString();
                        csv[m, n++] = data.Chl.ToString();
                        csv[m, n++] = barcode;
                        csv[m, n++] = data.TestTime;
                        csv[m, n++] = data.AbTime;
                        csv[m, n++] = data.StepType;
                        csv[m, n++] = data.Volt;
                        csv[m, n++] = data.Curr;
                        csv[m, n++] = data.Cap;
                        csv[m, n++] = data.Eng;

                        // Module i takes dicVT keys Item2*i to Item2*(i+1)-1: with Item2 = 4,
                        // module index 1 gets keys 4..7, which are auxiliary channels 5..8.
                        for (int k = _config.DicEffectAux[fix.FixtureID].Item2 * i; k < _config.DicEffectAux[fix.FixtureID].Item2 * (i + 1); k++)
                        {
                            if (data.dicVT.ContainsKey(k))
                            {
                                csv[m, n++] = data.dicVT[k].cellVol;
                                csv[m, n++] = data.dicVT[k].cellTemp;
                            }
                            else
                            {
                                // Blank cells for a missing auxiliary channel keep the later
                                // voltage and temperature pairs under their own headers.
                                csv[m, n++] = "";
                                csv[m, n++] = "";
                            }
                        }
                        m++;
                    }

                    csv.Save(sw);
                    sw.Close();
                }

            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, ex.ToString());
            }
        }

        /// <summary>
        /// The header order matches the cells written in Export_XNZD_Data: ten record columns
        /// followed by voltage and temperature pairs.
        /// </summary>
        private List<string> GetTestDataTitle()
        {
            List<string> title = new List<string>();
            title.Add("dev_no");
            title.Add("ch_no");
            title.Add("barcode");
            title.Add("time");
            title.Add("absolute_time");
            title.Add("step_typ");
            title.Add("voltage");
            title.Add("current");
            title.Add("capacity");
            title.Add("energy");

            // Always adds sixteen voltage/temperature pairs, 42 columns in all, whatever Item2 is
            // configured to.
            for (int i = 1; i <= 16; i++)
            {
                title.Add(string.Format("cellVol{0}", i));
                title.Add(string.Format("cellTemp{0}", i));
            }

            return title;
        }
    }


}
