/*
 * Checks fixture voltages before and after a test, uploads formation or capacity-grading results
 * to an HTTP endpoint, and polls a PLC for the loading line. The voltage check reads each
 * configured channel's main voltage and first auxiliary voltage, gathers the failing channels into
 * one tip, and reports pass or fail through SendSignalToZWJ. An upload opens the NDC data file of
 * each started channel, runs cycle statistics, turns step values into parameters with configured
 * limits, and posts them as form fields signed by an MD5 code. The PLC thread loops forever over
 * the fixtures, filling one shared signal dictionary per fixture for later judging.
 */
using System.Linq;
using System.Threading;
using BTSDALib;
using Common;
using static Common.Device;
using Common.Helper;
using static Common.Log;
using Common.Ndc;
using Common.Nda;
using Common.Nda.Curve;
using Common.Resource;
using Interface;
using Network;
using Newtonsoft.Json;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Record;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using RestSharp;
using TimeoutException = System.TimeoutException;
using BTSData = BTSDALib.BTSData;
using System.Windows;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 上电校压功能，有通道反压时给予提示；
        private void AutoVoltCheckABT(FixtureStatus fix, bool bBeforeStart = true)
        {
            // Any exception, such as a failing lookup or a missing auxiliary entry, is logged
            // here, and the check then ends without a result signal and without updating
            // LastAutoCheckVoltTime.
            try
            {
                // When the feature is switched off, the check does nothing: no tip, no PLC signal
                // and no timestamp.
                if (!_config.IsVoltCheckBeforeAndAfterTest)
                {
                    return;
                }
                // FixtureID is 1-based and the channel configuration is 0-based, so fixture 1
                // reads configuration 0. An empty list ends the check before any tip is sent.
                List<FixtureConfig> lst = _config.GetChlConfig(fix.FixtureID - 1);
                if (lst.Count <= 0)
                {
                    return;
                }
                if (bBeforeStart)
                {
                    SendTip(fix.FixtureID, Leaver.BACKGROUND, Resource.startVoltAutoCheckBeforeTest);
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.BACKGROUND, Resource.startVoltAutoCheckAfterTest);
                }

                // Maps the 1-based fixture to a 1-based device index. For example, with
                // FixCountEachDev = 4, fixture 6 gives (5 / 4) + 1 = 2, and fixtures 1 to 4 all
                // give 1.
                ushort nMIndex = (ushort)((fix.FixtureID - 1) / Config.FixCountEachDev + 1);

                // dVoltMin is the lowest voltage allowed on both the main and the aux reading.
                // dMinMVA is the largest main-to-aux difference allowed, and it is applied only
                // before a test starts.
                double dVoltMin = _config.VoltCheckBeforeAndAfterTestMinVolt;
                double dMinMVA = _config.VoltCheckBeforeTestMinVoltDiff;
                List<VoltCheckErrItem> lstErr = new List<VoltCheckErrItem>();
                foreach (FixtureConfig fc in lst)
                {
                    // A channel that cannot be found is skipped silently and adds no error entry.
                    Channel chl = Client.LookForChl(DeviceType, nMIndex, fc.UnitID, fc.ChlID);
                    if (chl == null)
                    {
                        continue;
                    }
                    // The null-conditional Count yields null when ListAuxChl is null, and null <=
                    // 0 is false, so NoAuxChl marks only an empty list.
                    if (!chl.IsOnline || !chl.IsAuxOnline || chl.ListAuxChl?.Count <= 0)
                    {
                        // Channel IDs in the report are 1-based, so configuration index 0 appears
                        // as channel 1.
                        VoltCheckErrItem voltCheckErr = new VoltCheckErrItem
                        {
                            ChlID = fc.Index + 1,
                            ChlOffline = !chl.IsOnline,
                            AuxChlOffline = !chl.IsAuxOnline,
                            NoAuxChl = chl.ListAuxChl?.Count <= 0
                        };
                        lstErr.Add(voltCheckErr);
                        continue;
                    }

                    // Absolute display values are compared, so a reversed cell with a negative
                    // reading is judged by its magnitude. Only the first auxiliary channel is used
                    // as the reference.
                    double dbVccMain = Math.Abs(SystemUnit.ToDisplayValue(chl.Volt, Unit.UnitIndex.VV4));
                    double dbVccAux = Math.Abs(SystemUnit.ToDisplayValue(chl.ListAuxChl[0].VoltF, Unit.UnitIndex.VV4));
                    double dbVcMainAux = Math.Abs(dbVccMain - dbVccAux);

                    // Example: with a minimum of 2.0 and a difference limit of 0.05, main 3.700
                    // and aux 3.640 give a difference of 0.060. That fails before the start, but
                    // the same channel passes after the test, where only the minimums apply.
                    if (dbVccMain < dVoltMin || dbVccAux < dVoltMin ||
                        (bBeforeStart && dbVcMainAux >= dMinMVA))
                    {
                        // The configured limits are always filled in. The three measured fields
                        // below are set only for the conditions that actually failed, so the
                        // report shows just the offending values.
                        VoltCheckErrItem voltCheckErr = new VoltCheckErrItem
                        {
                            ChlID = fc.Index + 1,
                            SetMainAuxVoltMin = dVoltMin.ToString(),
                            SetMainAuxVoltDiffMin = dMinMVA.ToString()
                        };
                        if (dbVccMain < dVoltMin)
                        {
                            voltCheckErr.MainVolt = dbVccMain.ToString("f3");
                        }
                        if (dbVccAux < dVoltMin)
                        {
                            voltCheckErr.AuxVolt = dbVccAux.ToString("f3");
                        }
                        if (bBeforeStart && dbVcMainAux >= dMinMVA)
                        {
                            voltCheckErr.MainAuxDiff = dbVcMainAux.ToString("f3");
                        }
                        lstErr.Add(voltCheckErr);
                        continue;
                    }
                }



                // The tip lists the failing channel IDs joined by commas, then each error item's
                // string form on its own line.
                if (lstErr.Count > 0)
                {
                    SendTip(fix.FixtureID, Leaver.TIP,
                        string.Format(Resource2.chlVoltAutoCheckNG,
                        string.Join(",", lstErr.Select(p => p.ChlID)),
                        "\n" + string.Join("\n", lstErr)));
                    SendVoltAutoCheckResultToZWJ(fix, false);
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.NORMAL, Resource.voltCheckPass);
                    SendVoltAutoCheckResultToZWJ(fix, true);
                }
                // The timestamp is updated on both pass and fail, but only when the check runs to
                // this point.
                fix.LastAutoCheckVoltTime = DateTime.Now;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void SendVoltAutoCheckResultToZWJ(FixtureStatus fix, bool resultOK)
        {
            // Waits one second before the signal goes out. Both callers of this method block for
            // that time.
            Thread.Sleep(1000);
            int startIndex = 5; //默认基础测试模式
            int errIndex = 6;

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ASS_TEST_MOD)
            {
                startIndex = 5;
                errIndex = 6;
            }
            // Signal index 5 reports a pass and index 6 reports a fail, both under
            // START_AUTO_CHECK_VOLT.
            if (resultOK)
            {
                SendSignalToZWJ(fix, PlcType.START_AUTO_CHECK_VOLT, startIndex);
            }
            else
            {
                SendSignalToZWJ(fix, PlcType.START_AUTO_CHECK_VOLT, errIndex);
            }
        }

        private List<byte> ReadChlLockInfoFromXml(string sFilePath)
        {
            return new List<byte>();
        }

        private bool SaveChlLockInfoToXml(string sFilePath, List<byte> listChlLock)
        {
            return false;
        }

        private bool GetChlLockState(byte btDevType, ushort sDevID, byte btSubID, byte btChlID)
        {
            return false;
        }

        #region ELTENO
        private void RunELTENOAlarm()
        {
        }

        private bool ExportELTENOData(FixtureStatus fix)
        {
            // Formation mode uploads formation data. Every other start mode uploads
            // capacity-grading data.
            if (StartModee == SystemSet.StartMode.FORMATION_MOD)
            {
                return ExoprtELTENOFormData(fix);
            }

            return ExoprtELTENOCapData(fix);
        }
        private bool ExoprtELTENOFormData(FixtureStatus fix)
        {
            // One NdcFile instance is reused for every channel of the fixture. It gets a new
            // FilePathMain per channel and is closed once, in the finally block.
            NdcFile ndcFile = new NdcFile();
            try
            {
                List<FixtureConfig> fixtureConfigList = GetlistFixtureConfig(fix.FixtureID - 1);
                string barCode = string.Empty;
                string startTime = string.Empty;
                int ProtectsNum = 0;
                // These early returns and the lookup failure further down abort the whole fixture
                // with false. A per-channel path or open failure only skips that channel.
                if (fixtureConfigList == null)
                {
                    return false;
                }
                if (!GetStartTime(fix, out DateTime startTimes))
                {
                    return false;
                }
                // The same start time string is sent for every channel of the fixture.
                startTime = startTimes.ToString("yyyy-MM-dd HH:mm:ss");
                foreach (FixtureConfig fixCfg in fixtureConfigList)
                {
                    // Channels that were not started are skipped without any error.
                    if (!EliminationNoStartChl(fix, fixCfg))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, fixCfg, false);
                    if (chl == null)
                    {
                        return false;
                    }
                    barCode = MySql.GetBarcode(chl);
                    uint testId = GetTestID(fix, fixCfg);
                    string stepFileName = MySql.GetStepFileName(chl, testId);

                    // A main NDC path cached on the fixture, keyed by configuration index, is
                    // preferred. The path is looked up only when no cached path exists.
                    if (fix.DicMainNdcPath.ContainsKey(fixCfg.Index))
                    {
                        ndcFile.FilePathMain = fix.DicMainNdcPath[fixCfg.Index];
                    }
                    else
                    {
                        string strOutMainNdcPath = "";
                        string strOutAuxNdcPath = "";
                        if (!GetNDCFilePath(chl, testId, ref strOutMainNdcPath, ref strOutAuxNdcPath))
                        {
                            fix.Errorr = string.Format(Resource1.getNdcPathErr, chl);
                            SendTip(fix.FixtureID, Leaver.TIP, fix.Errorr);
                            continue;
                        }
                        ndcFile.FilePathMain = strOutMainNdcPath;
                    }
                    BTSDALib.BTSData.AddMoveNdcFile(chl, ndcFile);
                    if (!ndcFile.OpenFile(true))
                    {
                        fix.Errorr = string.Format(Resource1.chlOpenNdcFailed, fixCfg.Remark);
                        SendTip(fix.FixtureID, Leaver.TIP, fix.Errorr);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    ProtectsNum++;
                    ndcFile.Seek(0, 1);
                    ndcFile.ATime();
                    // The statistics cover charge, discharge and rest steps, with end temperature
                    // and running totals of capacity, and leave out aux data.
                    NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new NdcFile.CycleStatisticsCnd();
                    cycleStatisticsCnd.CycleMode.CycleMode = 0;
                    cycleStatisticsCnd.CCStep = true;
                    cycleStatisticsCnd.DCStep = true;
                    cycleStatisticsCnd.RestStep = true;
                    cycleStatisticsCnd.Aux = false;
                    cycleStatisticsCnd.EndTemp = true;
                    cycleStatisticsCnd.StatisticsTotalCap = true;
                    int shelfNumber = 0;
                    // Each channel gets a fresh FormData. Any field left unset stays null and is
                    // then left out of the upload by EncodeData.
                    List<CycleParam> listCycleParam = ndcFile.CycleStatisticsEx(cycleStatisticsCnd);
                    FormData formData = new FormData();
                    bool IsFirstStep = true;
                    // DataCount is the number of records. The step whose EndSeqID equals it is the
                    // step that ends on the file's last record, and that step supplies the
                    // after-test values.
                    uint DataCnt = ndcFile.DataCount();
                    foreach (CycleParam item in listCycleParam)
                    {
                        foreach (StepParam stepPar in item.ListStep)
                        {
                            // OCV shelf-capacity steps are counted and skipped, so they never
                            // count as the first step or the last step.
                            if (stepPar.StepTypee == StepType.type.OCV_SHELVECAP)
                            {
                                shelfNumber++;
                                continue;
                            }

                            // The first remaining step supplies the recipe name, the starting
                            // voltage, and the temperature read after seeking to that step's first
                            // record.
                            if (IsFirstStep)
                            {
                                formData.Intostepform = stepFileName;
                                formData.beforeVoltage = SystemUnit.ToDisplayValue(stepPar.StartVolt, Unit.UnitIndex.VV2).ToString("f4");
                                ndcFile.Seek(1, stepPar.StartSeqID);
                                formData.batteryTemperature = SystemUnit.ToDisplayValue((float)ndcFile.Temp(), Unit.UnitIndex.CTemp).ToString("f4");
                                IsFirstStep = false;
                            }
                            if (DataCnt == stepPar.EndSeqID)
                            {
                                formData.afterVoltage = SystemUnit.ToDisplayValue(stepPar.EndVolt, Unit.UnitIndex.VV2).ToString("f4");
                                formData.batteryTemperatureEnd = SystemUnit.ToDisplayValue(stepPar.EndTemp, Unit.UnitIndex.CTemp).ToString("f4");
                                // TotalCCap and TotalCEng are running totals from the statistics,
                                // so taking them at the last step gives the whole file's charge
                                // capacity and charge energy.
                                formData.capacity = SystemUnit.ToDisplayValue(stepPar.TotalCCap, Unit.UnitIndex.AHR).ToString("f4");
                                formData.energy_charge = SystemUnit.ToDisplayValue(stepPar.TotalCEng, Unit.UnitIndex.WHR).ToString("f4");
                                ndcFile.Seek(AuxKey.GetLogKey(), stepPar.EndSeqID);
                                // When the log record at the end sequence cannot be read,
                                // processInfo stays unset, but the voltage, temperature, capacity
                                // and energy values already set are kept.
                                if (!ndcFile.IsOK())
                                {
                                    continue;
                                }
                                WorkType.type workType = ndcFile.WorkTypee();
                                uint logCode = ndcFile.LogCode();

                                // A log code that is missing from DicLogs throws, and the outer
                                // catch returns false for the whole fixture.
                                DevLogItem devLogItem = DevLog.GetInstance(DeviceType).DicLogs[logCode];
                                if (workType == WorkType.type.CHARGE || workType == WorkType.type.DISCHARGE)
                                {
                                    // processInfo is filled only when a charge or discharge record
                                    // carries an ALARM-level log, using that log's PrtCh text.
                                    if (devLogItem.LogLeaverr == DevLogItem.LogLeaver.ALARM)
                                    {
                                        formData.processInfo = devLogItem.PrtCh;
                                    }
                                }
                            }
                        }
                    }
                    // One request is sent per channel. The first failed post stops the loop, so
                    // the remaining channels are not uploaded.
                    if (!SetDataToELTENO(fix, formData, barCode, startTime))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("ExoprtELTENOFormData" + e.ToString());
                return false;
            }
            finally
            {
                ndcFile.CloseFile();
            }
        }

        private bool SetDataToELTENO(FixtureStatus fix, FormData formData, string barCode, string startTime)
        {
            try
            {
                // Builds the payload in two layers. DataInfo holds the parameters and is
                // serialized to JSON, and that JSON string becomes the data field of the outer
                // EltenoData.
                List<Parameters> listParam = new List<Parameters>();
                EltenoData eltenoData = new EltenoData();
                DataInfo dataInfo = new DataInfo();
                string timeString = GetTime();
                string strRecv = string.Empty;
                eltenoData.adapterNo = "YOUR_ADAPTER_NO";
                eltenoData.time = timeString;
                dataInfo.equipmentCode = _config.DevID;
                dataInfo.productNo = barCode;
                dataInfo.handleDate = startTime;
                dataInfo.handlerCode = _client.UserInfo.UserStr;
                dataInfo.handlerName = _client.UserInfo.UserStr;
                dataInfo.parameters = new List<Parameters>();
                // Each entry passes Item1 of the configured tuple as the upper limit and Item2 as
                // the lower limit. A missing configuration key throws and makes the method return
                // false.
                EncodeData("化成过程信息", listParam, "processInfo", formData.processInfo);
                EncodeData("化成工步配方", listParam, " Intostepform", formData.Intostepform);
                EncodeData("化成前电压", listParam, "beforeVoltage", formData.beforeVoltage, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_BeforVoltage].Item1, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_BeforVoltage].Item2);
                EncodeData("化成容量", listParam, "capacity", formData.capacity, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_Capacity].Item1, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_Capacity].Item2);
                EncodeData("电池化成起始温度", listParam, "batteryTemperature", formData.batteryTemperature, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_BeginningTemperature].Item1, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_BeginningTemperature].Item2);
                EncodeData("电池化成结束温度", listParam, "batteryTemperatureEnd", formData.batteryTemperatureEnd, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_EndTemperature].Item1, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_EndTemperature].Item2);
                EncodeData("化成后电压", listParam, "afterVoltage", formData.afterVoltage, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_AfterVoltage].Item1, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_AfterVoltage].Item2);
                EncodeData("充电能量", listParam, " energy-charge", formData.energy_charge, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_ChargeEnergy].Item1, _config.DicELTENOFormMes[MiniCellConfig.ELTENO.ELTENO_ChargeEnergy].Item2);
                dataInfo.parameters.AddRange(listParam);
                string jsonData = JsonConvert.SerializeObject(dataInfo);
                eltenoData.data = jsonData;
                // The identity code is the MD5 hex of the configured IdentityCode, followed by the
                // data JSON, followed by the timestamp string. It must be computed after data is
                // final, or it will not match the body that is sent.
                eltenoData.identityCode = GetMD5Code(_config.IdentityCode + jsonData + timeString);
                // The request is sent as form fields, one per public property of EltenoData. A
                // property left null makes ToString throw, and the catch returns false.
                Dictionary<string, string> dicParam = eltenoData.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(eltenoData, null).ToString());


                // This JSON form of the request is used only for logging. The HTTP body is the
                // form dictionary built above.
                string jsonStr = JsonConvert.SerializeObject(eltenoData);
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(jsonStr);
                }
                // In debug mode the request is built and optionally logged but never sent, and the
                // upload counts as successful.
                if (_config.DebugMode)
                {
                    return true;
                }

                strRecv = HttpHelper.HttpPostToJsWeb(_config.MesAddress, dicParam, "application/x-www-form-urlencoded");
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(strRecv);
                }

                // Only code -1 counts as a rejection, and then the raw reply is shown as a tip.
                // Any other code, or a reply that deserializes to null, counts as success. A reply
                // that is not valid JSON throws and returns false.
                AutoTestResult datainfo = JsonConvert.DeserializeObject<AutoTestResult>(strRecv);

                if (datainfo != null && datainfo.code == -1)
                {
                    SendTip(fix.FixtureID, Leaver.TIP, strRecv);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("SetDataToELTENO()" + e.ToString());
                return false;
            }
        }
        private void EncodeData(string remark, List<Parameters> listParam, string valueCode, string value, string strUp = "", string strLower = "")
        {
            // Null or blank values add no parameter, so measurements that were never filled in are
            // left out instead of being sent empty.
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }
            Parameters para = new Parameters();
            MaterialList materialList = new MaterialList();
            para.ParamterCode = valueCode ;
            para.Value = value;
            para.UpperLimit = strUp;
            para.LowerLimit = strLower;
            para.ParameterDescription = remark;
            // Every parameter carries a material list holding one default MaterialList entry.
            para.materialList = new List<MaterialList>();
            para.materialList.Add(materialList);
            listParam.Add(para);
        }

        /// <summary>
        /// Returns the milliseconds from the reference moment built below to DateTime.Now as a
        /// decimal string. For example, 1.5 seconds after the reference gives "1500".
        /// </summary>
        private string GetTime()
        {
            DateTime nowTime = DateTime.Now;
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan intv = nowTime - startTime;
            long time = (long)intv.TotalMilliseconds;
            return time.ToString();
        }

        //2.1数据加密算法
        /// <summary>
        /// 计算MD5值
        /// </summary>
        /// <returns></returns>
        private string GetMD5Code(string input)
        {
            string output = string.Empty;
            try
            {
                // Hashes the UTF-8 bytes and returns 32 lowercase hex characters, two per byte. On
                // an exception it logs the error and returns an empty string.
                using (var md5Hash = MD5.Create())
                {
                    // Convert the input string to a byte array and compute the hash.
                    byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
                    // Create a new Stringbuilder to collect the bytes
                    // and create a string.
                    StringBuilder sBuilder = new StringBuilder();
                    // Loop through each byte of the hashed data
                    // and format each one as a hexadecimal string.
                    for (int i = 0; i < data.Length; i++)
                    {
                        sBuilder.Append(data[i].ToString("x2"));
                    }
                    // Return the hexadecimal string.
                    output = sBuilder.ToString();
                    return output;
                }
            }
            catch(Exception e)
            {
                LogFile.LogErr("GetMD5Code()" + e.ToString());
                return output;
            }
        }

        private bool ExoprtELTENOCapData(FixtureStatus fix)
        {
            // Follows the same per-channel flow as the formation export: one shared NdcFile,
            // skipped channels, a cached or looked-up path, and one post per channel that stops
            // the loop on failure.
            NdcFile ndcFile = new NdcFile();
            try
            {
                List<FixtureConfig> fixtureConfigList = GetlistFixtureConfig(fix.FixtureID - 1);
                string barCode = string.Empty;
                string startTime = string.Empty;
                int ProtectsNum = 0;
                Step stepInfo = null;
                bool IsFirstNDC = true;
                if (fixtureConfigList == null)
                {
                    return false;
                }
                if (!GetStartTime(fix, out DateTime startTimes))
                {
                    return false;
                }
                startTime = startTimes.ToString("yyyy-MM-dd HH:mm:ss");
                foreach (FixtureConfig fixCfg in fixtureConfigList)
                {
                    if (!EliminationNoStartChl(fix, fixCfg))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, fixCfg, false);
                    if (chl == null)
                    {
                        return false;
                    }
                    barCode = MySql.GetBarcode(chl);
                    uint testId = GetTestID(fix, fixCfg);

                    if (fix.DicMainNdcPath.ContainsKey(fixCfg.Index))
                    {
                        ndcFile.FilePathMain = fix.DicMainNdcPath[fixCfg.Index];
                    }
                    else
                    {
                        string strOutMainNdcPath = "";
                        string strOutAuxNdcPath = "";
                        if (!GetNDCFilePath(chl, testId, ref strOutMainNdcPath, ref strOutAuxNdcPath))
                        {
                            fix.Errorr = string.Format(Resource1.getNdcPathErr, chl);
                            SendTip(fix.FixtureID, Leaver.TIP, fix.Errorr);
                            continue;
                        }
                        ndcFile.FilePathMain = strOutMainNdcPath;
                    }
                    BTSDALib.BTSData.AddMoveNdcFile(chl, ndcFile);
                    if (!ndcFile.OpenFile(true))
                    {
                        fix.Errorr = string.Format(Resource1.chlOpenNdcFailed, fixCfg.Remark);
                        SendTip(fix.FixtureID, Leaver.TIP, fix.Errorr);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    // Step recipe information is read once, from the first channel whose file
                    // opens. Every later channel reuses that recipe name and uses it for its
                    // constant-current ratio.
                    if (IsFirstNDC)
                    {
                        stepInfo = GetStepInfo(LookForChl(fix.FixtureID, fixCfg, false));
                        IsFirstNDC = false;
                    }
                    ProtectsNum++;
                    ndcFile.Seek(0, 1);
                    ndcFile.ATime();
                    NdcFile.CycleStatisticsCnd cycleStatisticsCnd = new NdcFile.CycleStatisticsCnd();
                    cycleStatisticsCnd.CycleMode.CycleMode = 0;
                    cycleStatisticsCnd.CCStep = true;
                    cycleStatisticsCnd.DCStep = true;
                    cycleStatisticsCnd.RestStep = true;
                    cycleStatisticsCnd.Aux = false;
                    cycleStatisticsCnd.EndTemp = true;
                    cycleStatisticsCnd.StatisticsTotalCap = true;
                    int shelfNumber = 0;
                    List<CycleParam> listCycleParam = ndcFile.CycleStatisticsEx(cycleStatisticsCnd);
                    // One DCIR value is fetched per channel and copied into every step entry of
                    // that channel.
                    DcrParam dcrParam = ExportSinglePriralor8Ch(fix, fixCfg, false);
                    List<CapData> listCapData = new List<CapData>();
                    uint DataCnt = ndcFile.DataCount();
                    // Unlike the formation path, this builds one CapData per non-shelf step, each
                    // holding that step's own capacity and energy.
                    foreach (CycleParam item in listCycleParam)
                    {
                        foreach (StepParam stepPar in item.ListStep)
                        {
                            if (stepPar.StepTypee == StepType.type.OCV_SHELVECAP)
                            {
                                shelfNumber++;
                                continue;
                            }
                            CapData capData = new CapData();
                            capData.dividedCapacity = SystemUnit.ToDisplayValue(stepPar.Cap, Unit.UnitIndex.AHR).ToString("f4");
                            capData.energy = SystemUnit.ToDisplayValue(stepPar.Eng, Unit.UnitIndex.WHR).ToString("f4");
                            // The constant-current ratio is set only for charge steps and the
                            // median voltage only for discharge steps. On other steps these fields
                            // stay null and are left out by EncodeData.
                            if (StepType.IsCharge(stepPar.StepTypee))
                            {
                                capData.chargeratio = stepPar.GetCCPercent(stepInfo, ndcFile, chl.VoltRange).ToString("f4");
                            }
                            if (StepType.IsDisCharge(stepPar.StepTypee))
                            {
                                capData.medianVoltage = SystemUnit.ToDisplayValue(stepPar.GetDChgMidVolt(ndcFile), Unit.UnitIndex.VV2).ToString("f4");
                            }
                            capData.temperature = SystemUnit.ToDisplayValue(stepPar.EndTemp, Unit.UnitIndex.CTemp).ToString("f4");
                            capData.separateVoltage = SystemUnit.ToDisplayValue(stepPar.EndVolt, Unit.UnitIndex.VV2).ToString("f4");
                            capData.separatestepform = stepInfo.StepFileName;
                            capData.resistance = dcrParam.DCIR.ToString("f4");
                            // First efficiency is total discharge capacity divided by total charge
                            // capacity. For example, 2.0 Ah / 2.5 Ah gives "0.8000". A zero
                            // charge total is reported as "0" instead of dividing.
                            if (stepPar.TotalCCap == 0)
                            {
                                capData.effectCalculation = "0";
                            }
                            else
                            {
                                capData.effectCalculation = ((stepPar.TotalDCap / stepPar.TotalCCap).ToString("f4"));
                            }
                            listCapData.Add(capData);
                        }
                    }
                    if (!SetDataToELTENOCap(fix, listCapData, barCode, startTime))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("ExoprtELTENOCapData" + e.ToString());
                return false;
            }
            finally
            {
                ndcFile.CloseFile();
            }
        }

        private bool SetDataToELTENOCap(FixtureStatus fix, List<CapData> listCapData, string barCode, string startTime)
        {
            try
            {
                List<Parameters> listParam = new List<Parameters>();
                EltenoData eltenoData = new EltenoData();
                DataInfo dataInfo = new DataInfo();
                string timeString = GetTime();
                string strRecv = string.Empty;
                eltenoData.adapterNo = "YOUR_ADAPTER_NO";
                eltenoData.time = timeString;
                dataInfo.equipmentCode = _config.DevID;
                dataInfo.productNo = barCode;
                dataInfo.handleDate = startTime;
                dataInfo.handlerCode = _client.UserInfo.UserStr;
                dataInfo.handlerName = _client.UserInfo.UserStr;
                dataInfo.parameters = new List<Parameters>();
                // Each step adds up to four parameters that share the same codes and differ only
                // by the 1-based step number in the description. For example, two steps give
                // entries for step 1 and step 2.
                for (int i = 0; i < listCapData.Count; i++)
                {
                    EncodeData("容量(工步" + (i + 1) + ")", listParam, "dividedCapacity", listCapData[i].dividedCapacity, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_DividedCapacity].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_DividedCapacity].Item2);
                    EncodeData("能量(工步" + (i + 1) + ")", listParam, "energy", listCapData[i].energy, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_Energy].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_Energy].Item2);
                    EncodeData("充电恒流比(工步" + (i + 1) + ")", listParam, "chargeratio", listCapData[i].chargeratio, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_chargeRatio].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_chargeRatio].Item2);
                    EncodeData("放电中值电压(工步" + (i + 1) + ")", listParam, "medianVoltage", listCapData[i].medianVoltage, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_medianVoltage].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_medianVoltage].Item2);
                }
                // Resistance and recipe are taken from the first step entry. End voltage,
                // temperature and efficiency are taken from the last one. An empty list throws
                // here and the method returns false.
                EncodeData("内阻", listParam, "resistance", listCapData[0].resistance,_config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_Resistance].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_Resistance].Item2);
                EncodeData("分容后电压", listParam, "separateVoltage", listCapData[listCapData.Count - 1].separateVoltage, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_SeparateVoltage].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_SeparateVoltage].Item2);
                EncodeData("环境温度", listParam, "temperature", listCapData[listCapData.Count - 1].temperature, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_temperature].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_temperature].Item2);
                EncodeData("首效计算", listParam, "effectCalculation", listCapData[listCapData.Count - 1].effectCalculation, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_Efficiency].Item1, _config.DicELTENOCapMes[MiniCellConfig.ELTENO.ELTENOCap_Efficiency].Item2);
                EncodeData("分容工步配方", listParam, "separatestepform", listCapData[0].separatestepform);
                dataInfo.parameters.AddRange(listParam);
                string jsonData = JsonConvert.SerializeObject(dataInfo);
                eltenoData.data = jsonData;             
                eltenoData.identityCode = GetMD5Code(_config.IdentityCode + jsonData + timeString);
                string jsonStr = JsonConvert.SerializeObject(eltenoData);
                // Every public property of EltenoData becomes a form field. A null property throws
                // in ToString and makes the method return false.
                Dictionary<string,string> dicParam = eltenoData.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(eltenoData, null).ToString());
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(jsonStr);
                }

                // In debug mode nothing is sent and the upload counts as successful.
                if (_config.DebugMode)
                {
                    return true;
                }
                strRecv = HttpHelper.HttpPostToJsWeb(_config.MesAddress, dicParam, "application/x-www-form-urlencoded");
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(strRecv);
                }

                AutoTestResult datainfo = JsonConvert.DeserializeObject<AutoTestResult>(strRecv);
                // Code -1 shows the raw reply as a tip and returns false. A reply that
                // deserializes to null throws here, so the method also returns false.
                if (datainfo.code == -1)
                {
                    SendTip(fix.FixtureID, Leaver.TIP, strRecv);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("SetDataToELTENO()" + e.ToString());
                return false;
            }
        }
        #endregion

        // PLC与化成上下料线体
        public void InitTALDAFEN_HCPLCThread()
        {
            try
            {
                // Starts a new poller only when none exists or the last one has ended. An
                // exception ends the poller's loop, so calling this again restarts it. As a
                // background thread it does not keep the process alive.
                if (_threadOmronPLC == null || !_threadOmronPLC.IsAlive)
                {
                    _threadOmronPLC = new Thread(RunALTATOR_HC_PLCThread);
                    _threadOmronPLC.IsBackground = true;
                    _threadOmronPLC.Start();
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr($"InitSYDALINOmronPLCThread: {e}");
            }
        }

        private void RunALTATOR_HC_PLCThread()
        {
            try
            {
                // Loads the configured language in this thread, which its later tips depend on.
                BTS.RefreshLanguage(_sysConfig.Language);
                LogFile.LogHit("Start PLC thread");

                int nPortHandle = 0;
                bool bConnectPLC = Init_ETH_String(_config.PLCIP, nPortHandle, _config.PLCPort);//创建plc连接
                // One dictionary is shared by all fixtures. Each pass overwrites the previous
                // fixture's entries before they are judged and published.
                Dictionary<ALTATORSinalName, List<short>> DGJSHCPackDict = new Dictionary<ALTATORSinalName, List<short>>();
                int nCount = 0;
                while (true)
                {
                    // Each fixture waits one second before its reads, so a full pass takes about
                    // one second per fixture.
                    foreach (FixtureStatus fix in _listFistureStatus)
                    {
                        int nAddress = 60;//设置起始地址
                        int nQuantity = 11;//设置读取数量
                        short[] pState = new short[nQuantity];//设置数组长度和读取数量相等
                        Thread.Sleep(1000);
                        // While the connection is down, every fixture retries the connection,
                        // shows a PLC connection tip under fixture 0, and is marked offline
                        // without any read.
                        if (!bConnectPLC)
                        {
                            bConnectPLC = Init_ETH_String(_config.PLCIP, nPortHandle, _config.PLCPort);
                            SendTip(0, Leaver.TIP, Resource.PLCConnectionFailed);
                            fix.PLCOnline = false;
                            continue;
                        }
                        // Reads 11 D registers starting at D60. A return value of 1 means success,
                        // and any other value is shown through GetErrMsg.
                        var nRet = H5u_Read_Soft_Elem_Int16(SoftElemType.REGI_H5U_D, nAddress, nQuantity, pState, 0);
                        if (nRet != 1)
                        {
                            // The PLC error tip is shown only while nCount is below
                            // SendSingleStartCmdTimeOut.
                            if (nCount < SendSingleStartCmdTimeOut)
                            {
                                SendTip(fix.FixtureID, Leaver.TIP, string.Format(Resource1.plcErrReturn, GetErrMsg(nRet)));
                            }
                            bool isOnline = Init_ETH_String(_config.PLCIP, nPortHandle, _config.PLCPort);
                            fix.PLCOnline = false;
                            continue;
                        }
                        fix.PLCOnline = true;
                        GetALTATOR_PLC(fix, DGJSHCPackDict, pState);
                        nAddress = 80;//设置起始地址
                        nQuantity = 11;//设置读取数量
                        pState = new short[nQuantity];//设置数组长度和读取数量相等
                        // The second block, 11 D registers from D80, is parsed by
                        // GetFinishAndStatus. A failure here skips judging and publishing for this
                        // fixture but leaves it marked online.
                        nRet = H5u_Read_Soft_Elem_Int16(SoftElemType.REGI_H5U_D, nAddress, nQuantity, pState, 0);
                        if (nRet != 1)
                        {
                            if (nCount < SendSingleStartCmdTimeOut)
                            {
                                SendTip(fix.FixtureID, Leaver.TIP, string.Format(Resource1.plcErrReturn, GetErrMsg(nRet)));
                            }
                            continue;
                        }
                        GetFinishAndStatus(fix, DGJSHCPackDict, pState);
                        // The PLC status is printed only when judging fails. The dictionary is
                        // published to the fixture in either case.
                        bool JudgStatusSuccess = JudgHC_PLCStatus(fix, DGJSHCPackDict);
                        if (!JudgStatusSuccess)
                        {
                            OutPutALTATORPlcStatus(DGJSHCPackDict, fix.FixtureID);
                        }
                        UpdateDGJSPLCStatus(fix, DGJSHCPackDict);
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("RunALTATOR_HC_PLCThread()" + e.ToString());
            }
        }
        /// <summary>
        /// Maps the D60 block into signals for one fixture. Auto is register 0, HaveMaterial is
        /// register FixtureID, and Req is register 2 + FixtureID.
        /// </summary>
        private void GetALTATOR_PLC(FixtureStatus fix, Dictionary<ALTATORSinalName, List<short>> Data, short[] pBuf)
        {
            try
            {
                foreach (ALTATORSinalName item in Enum.GetValues(typeof(ALTATORSinalName)))
                {
                    List<short> lstDGJSHCPackParam = new List<short>();
                    // The Move offset is (FixtureID / 2) * 3 using integer division. Fixture 1
                    // gives 0 and reads registers 5 to 7, and fixture 2 gives 3 and reads
                    // registers 8 to 10.
                    int index_opera = (fix.FixtureID / 2) * 3;
                    if (item == ALTATORSinalName.Auto)
                    {
                        lstDGJSHCPackParam.Add(pBuf[0]);
                        Data[ALTATORSinalName.Auto] = lstDGJSHCPackParam;
                    }
                    else if (item == ALTATORSinalName.HaveMaterial)
                    {
                        lstDGJSHCPackParam.Add(pBuf[fix.FixtureID]);
                        Data[ALTATORSinalName.HaveMaterial] = lstDGJSHCPackParam;
                    }
                    else if (item == ALTATORSinalName.Req)
                    {
                        lstDGJSHCPackParam.Add(pBuf[2 + fix.FixtureID]);
                        Data[ALTATORSinalName.Req] = lstDGJSHCPackParam;
                    }
                    else if (item == ALTATORSinalName.Move)
                    {
                        lstDGJSHCPackParam.Add(pBuf[index_opera + 5]);
                        lstDGJSHCPackParam.Add(pBuf[index_opera + 6]);
                        lstDGJSHCPackParam.Add(pBuf[index_opera + 7]);
                        Data[ALTATORSinalName.Move] = lstDGJSHCPackParam;
                    }
                }
            }
            catch (Exception e)
            {
                // An index outside the 11-register buffer throws and is logged here. Signals
                // assigned before that point stay in the dictionary.
                LogFile.LogErr("GetALTATOR_PLC()" + e.ToString());
            }
        }
    }
}
