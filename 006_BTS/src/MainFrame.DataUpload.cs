/*
 * Converts charge and discharge readings from a channel's NDC data file into display units,
 * uploads per-cycle results, and keeps upload progress in a local MySQL database. GetAddCap and
 * GetAddEng carry a running capacity or energy offset across steps through ref parameters.
 * UploadProjectAndTestName opens each channel's file and computes cycle statistics. For each cycle
 * after the one recorded in chlStatus1.DicCyc, it serialises a ProjectName record to JSON, stores
 * the cycle id in sh_priralor_tdms_cap and posts the record. Remark text read from MySQL is parsed
 * into a ProgessConfig, whose barcode positions drive GetTypeBatchCyc. A background loop drains
 * listCapEng under lockCapEng, sends each entry to a web service, logs the outcome to a daily CSV
 * and raises a shared error window on failure. GetConfigFromDatabase reloads the progress
 * dictionaries from the tables that the REPLACE methods write.
 */
using AutoLine;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Common.Resource;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        /// <summary>
        /// Returns capacity in Ah display units for the current step. With bAdd true, a charge or
        /// discharge step returns lastStepCapValue plus that step's CCap or DCap, after converting
        /// by the current range. lastCapValue receives the step's own capacity without the offset.
        /// Example: offset 1.2, a charge step whose CCap converts to 0.3, direction unchanged: the
        /// method returns 1.5 and sets lastCapValue to 0.3. With bAdd false, the offset and ref
        /// values are ignored, and any step that is not a charge step reads DCap.
        /// </summary>
        public double GetAddCap(NdcFile ndc, StepType.type stepType, ref AutoLine.AutoLine.ChargeType lastCapChargeType, ref double lastStepCapValue, ref double lastCapValue, float fCurrRange, bool bAdd = true)
        {
            double rtn = 0.0;
            // If anything throws, the error is logged and rtn is returned as set so far, usually
            // 0.0. Ref parameters assigned before the throw keep their new values.
            try
            {
                if (bAdd)
                {
                    if (StepType.IsCharge(stepType)) //充电
                    {
                        // When the direction switches, the type is recorded and the offset is
                        // cleared first, so a discharge total never starts from an accumulated
                        // charge total. Example: type EngDischg with offset 2.0, then a charge
                        // step arrives: the offset becomes 0.0 and the result is just this step's
                        // CCap.
                        if (AutoLine.AutoLine.ChargeType.EngChg != lastCapChargeType)
                        {
                            lastCapChargeType = AutoLine.AutoLine.ChargeType.EngChg;
                            lastStepCapValue = 0.0;
                        }
                        lastCapValue = ToDisplayValueF(ndc.CCap(), Unit.type.AH, fCurrRange);
                        rtn = lastStepCapValue + ToDisplayValueF(ndc.CCap(), Unit.type.AH, fCurrRange);
                    }
                    else if (StepType.IsDisCharge(stepType))//放电
                    {
                        if (AutoLine.AutoLine.ChargeType.EngDischg != lastCapChargeType)
                        {
                            lastCapChargeType = AutoLine.AutoLine.ChargeType.EngDischg;
                            lastStepCapValue = 0.0;
                        }
                        lastCapValue = ToDisplayValueF(ndc.DCap(), Unit.type.AH, fCurrRange);
                        rtn = lastStepCapValue + ToDisplayValueF(ndc.DCap(), Unit.type.AH, fCurrRange);
                    }
                    else
                    {
                        // Steps that are neither charge nor discharge, such as rest, add nothing:
                        // lastCapValue is zeroed and the accumulated offset is returned unchanged.
                        lastCapValue = 0.0;
                        rtn = lastStepCapValue;
                    }
                }
                else
                {
                    if (StepType.IsCharge(stepType))
                    {
                        // This path goes through the string formatter and back to double, so the
                        // result carries whatever formatting ToDisplayValueStr applies, unlike the
                        // ToDisplayValueF path used when bAdd is true.
                        rtn = Convert.ToDouble(ToDisplayValue(ndc.CCap(), Unit.type.AH, fCurrRange));
                    }
                    else
                    {
                        rtn = Convert.ToDouble(ToDisplayValue(ndc.DCap(), Unit.type.AH, fCurrRange));
                    }
                }

                return rtn;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("GetAddCap()异常：{0}", e.ToString()));
                return rtn;
            }
        }

        /// <summary>
        /// Energy counterpart of GetAddCap: it uses CEng or DEng in Wh and its own set of ref
        /// state. Capacity and energy therefore track direction changes and offsets independently,
        /// with the same offset reset, rest-step and bAdd false rules.
        /// </summary>
        public double GetAddEng(NdcFile ndc, StepType.type stepType, ref AutoLine.AutoLine.ChargeType lastEngChargeType, ref double lastStepEnergyValue, ref double lastEnergyValue, float fCurrRange, bool bAdd = true)
        {
            double rtn = 0.0;
            try
            {
                if (bAdd)
                {
                    if (StepType.IsCharge(stepType)) //充电
                    {
                        // A change of direction clears the energy offset before adding, so charge
                        // and discharge energy are never summed together.
                        if (AutoLine.AutoLine.ChargeType.EngChg != lastEngChargeType)
                        {
                            lastEngChargeType = AutoLine.AutoLine.ChargeType.EngChg;
                            lastStepEnergyValue = 0.0;
                        }
                        lastEnergyValue = ToDisplayValueF(ndc.CEng(), Unit.type.WH, fCurrRange);
                        rtn = lastStepEnergyValue + ToDisplayValueF(ndc.CEng(), Unit.type.WH, fCurrRange);
                    }
                    else if (StepType.IsDisCharge(stepType))//放电
                    {
                        if (AutoLine.AutoLine.ChargeType.EngDischg != lastEngChargeType)
                        {
                            lastEngChargeType = AutoLine.AutoLine.ChargeType.EngDischg;
                            lastStepEnergyValue = 0.0;
                        }
                        lastEnergyValue = ToDisplayValueF(ndc.DEng(), Unit.type.WH, fCurrRange);
                        rtn = lastStepEnergyValue + ToDisplayValueF(ndc.DEng(), Unit.type.WH, fCurrRange);
                    }
                    else
                    {
                        // For a rest or other non-energy step, this step's energy is zero and the
                        // stored offset is returned as is.
                        lastEnergyValue = 0.0;
                        rtn = lastStepEnergyValue;
                    }
                }
                else
                {
                    // Without accumulation, the value is parsed from the display string. Every
                    // step that is not a charge step reads discharge energy.
                    if (StepType.IsCharge(stepType))
                    {
                        rtn = Convert.ToDouble(ToDisplayValue(ndc.CEng(), Unit.type.WH, fCurrRange));
                    }
                    else
                    {
                        rtn = Convert.ToDouble(ToDisplayValue(ndc.DEng(), Unit.type.WH, fCurrRange));
                    }
                }
                return rtn;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("GetAddEng()异常：{0}", e.ToString()));
                return rtn;
            }
        }

        /// <summary>
        /// Converts a raw value to a display double. Capacity, energy and power are first divided
        /// by the current scale for fCurrRange and DeviceType; voltage and temperatures are not
        /// scaled. The unit type then selects a UnitIndex for SystemUnit.ToDisplayValue. Any type
        /// not listed in the switch returns 0.0 without conversion.
        /// </summary>
        private double ToDisplayValueF(double dValue, Unit.type t, float fCurrRange)
        {
            if (t == Unit.type.Ah_c
                || t == Unit.type.AH
                || t == Unit.type.WH
                || t == Unit.type.PowerW)
            {
                dValue /= Unit.GetCurrScale(fCurrRange, DeviceType);
            }
            // The initial 0 is a placeholder: every listed case overwrites it, and the default
            // case returns before it is used.
            Unit.UnitIndex nIndex = 0;
            switch (t)
            {
                case Unit.type.Ah_c:
                    nIndex = Unit.UnitIndex.THROUSANDTH;
                    break;
                case Unit.type.VOLTAGE:
                    nIndex = Unit.UnitIndex.MILLION;
                    break;
                case Unit.type.AH:
                    nIndex = Unit.UnitIndex.TEN_THOUSANDTH;
                    break;
                case Unit.type.WH:
                    nIndex = Unit.UnitIndex.WH_TEN_THOUSANDTH;
                    break;
                case Unit.type.PowerW:
                    nIndex = Unit.UnitIndex.PowerW_TEN_THOUSANDTH;
                    break;
                case Unit.type.AUX_TEMPRATURE:
                    nIndex = Unit.UnitIndex.CDEGREE;
                    break;
                case Unit.type.DEGREE:
                    nIndex = Unit.UnitIndex.DEGREE_CDEGREE;
                    break;
                default:
                    return 0.0;
            }

            return SystemUnit.ToDisplayValue(dValue, nIndex);
        }

        /// <summary>
        /// String version of ToDisplayValueF with the same scaling and unit mapping. It passes the
        /// already scaled value as text, plus fCurrRange, to SystemUnit.ToDisplayValueStr. Unlisted
        /// unit types yield "0".
        /// </summary>
        private string ToDisplayValue(double dValue, Unit.type t, float fCurrRange)
        {
            if (t == Unit.type.Ah_c
                || t == Unit.type.AH
                || t == Unit.type.WH
                || t == Unit.type.PowerW)
            {
                dValue /= Unit.GetCurrScale(fCurrRange, DeviceType);
            }
            string str = "0";
            Unit.UnitIndex nIndex = 0;
            switch (t)
            {
                case Unit.type.Ah_c:
                    nIndex = Unit.UnitIndex.THROUSANDTH;
                    break;
                case Unit.type.VOLTAGE:
                    nIndex = Unit.UnitIndex.MILLION;
                    break;
                case Unit.type.AH:
                    nIndex = Unit.UnitIndex.TEN_THOUSANDTH;
                    break;
                case Unit.type.WH:
                    nIndex = Unit.UnitIndex.WH_TEN_THOUSANDTH;
                    break;
                case Unit.type.PowerW:
                    nIndex = Unit.UnitIndex.PowerW_TEN_THOUSANDTH;
                    break;

                case Unit.type.AUX_TEMPRATURE:
                    nIndex = Unit.UnitIndex.CDEGREE;
                    break;
                case Unit.type.DEGREE:
                    nIndex = Unit.UnitIndex.DEGREE_CDEGREE;
                    break;
                default:
                    return str;
            }

            // dValue has already been divided by the current scale, so scaling must not be applied
            // again when changing this conversion.
            return SystemUnit.ToDisplayValueStr(dValue.ToString(), nIndex, fCurrRange, true, 0);
        }

        private void UploadProjectAndTestName(Dictionary<string, UpDateInfo> dicupDateInfo)
        {
            try
            {
                // GetNdcPath runs first on the same dictionary, which supplies the strNdcPath
                // opened below for each entry.
                GetNdcPath(ref dicupDateInfo, true);
                // Each dictionary key identifies one channel. The same key is used for
                // chlStatus1.DicCyc, so only cycles newer than the one stored there are uploaded.
                foreach (var item in dicupDateInfo)
                {
                    uint nCycIdStart = 0;
                    // The start point is the cycle id in Item2 of the channel's DicCyc entry, and
                    // only when it is above zero. Example: an entry (testId, 5, false) means
                    // cycles 6 and later are sent. Item1, the test id, is not compared here.
                    if (chlStatus1.DicCyc != null && chlStatus1.DicCyc.ContainsKey(item.Key) && chlStatus1.DicCyc[item.Key].Item2 > 0)
                    {
                        nCycIdStart = chlStatus1.DicCyc[item.Key].Item2;
                    }
                    // One record object is filled once per channel with fixed and barcode-derived
                    // fields. Inside the cycle loop, the per-cycle fields are overwritten on the
                    // same object before each serialisation.
                    ProjectName dd = new ProjectName();
                    dd.TABLE = "MES_CSZX_XHSJ";
                    dd.SITE = "S021";
                    dd.DCNO = "XHCS";
                    dd.CONTNO = "SFC";
                    dd.USERNO = _config.User;
                    dd.O2 = _config.PostBarCode;
                    dd.O3 = "CSZX_XHCS_01";
                    dd.O4 = _config.ComputerNum;
                    // Type, batch and cycle codes are cut from the barcode using the 1-based
                    // positions parsed from the channel's remark. Each one is empty when the
                    // positions are unset or do not fit.
                    dd.O6 = GetTypeBatchCyc(item.Value.Progess.TypeStart, item.Value.Progess.TypeEnd, item.Value.strBarCode);
                    dd.O7 = GetTypeBatchCyc(item.Value.Progess.BatchStart, item.Value.Progess.BatchEnd, item.Value.strBarCode);
                    dd.O8 = GetTypeBatchCyc(item.Value.Progess.CycStart, item.Value.Progess.CycEnd, item.Value.strBarCode);
                    dd.O17 = item.Value.Progess.Temp;
                    dd.O29 = item.Value.Progess.strRemark;
                    dd.O30 = item.Value.Progess.DataLogo;
                    // The dictionary is created here when missing, so the per-cycle progress
                    // assignment below can write into it.
                    if (chlStatus1.DicCyc == null)
                    {
                        chlStatus1.DicCyc = new Dictionary<string, Tuple<uint, uint, bool>>();
                    }

                    NdcFile ndc = new NdcFile();
                    ndc.FilePathMain = item.Value.strNdcPath;
                    // Failure to open the file is only logged; the channel is skipped, but
                    // CloseFile is still called below.
                    if (!ndc.OpenFile(true, false))
                    {
                        LogFile.LogErr("打开NDC文件失败");
                    }
                    else
                    {
                        // Files with no data are skipped. Otherwise the file is positioned by
                        // Seek(0, 1) before cycle statistics are gathered.
                        if (ndc.DataCount(0, 0) > 0)
                        {
                            ndc.Seek(0, 1);
                            // The statistics request uses the charge cycle type and includes
                            // constant-current, discharge and rest steps, without auxiliary
                            // channels. Each returned CycleParam supplies the discharge capacity,
                            // discharge energy and end time uploaded below.
                            NdcFile.CycleStatisticsCnd decl = new NdcFile.CycleStatisticsCnd();
                            decl.CycleMode.CycleMode = (Common.Nda.Curve.CycleMode)(byte)CommonCtrlEx.OneLayer.EDataCurveCycleType.DataCurveCycleType_Chg;
                            decl.CCStep = true;
                            decl.DCStep = true;
                            decl.RestStep = true;
                            decl.Aux = false;
                            List<CycleParam> listcyc = ndc.CycleStatisticsEx(decl);
                            foreach (var it in listcyc)
                            {
                                if (it.CycleID > nCycIdStart)
                                {
                                    // While the test is still running, the cycle whose id equals
                                    // the number of returned cycles is treated as unfinished, and
                                    // the loop stops there. Example: four cycles, a running test
                                    // and a stored start of 2: cycle 3 is sent and the loop breaks
                                    // at 4. Once the test is finished, all remaining cycles are
                                    // sent.
                                    if (!item.Value.bTestFinish && it.CycleID == listcyc.Count)
                                    {
                                        break;
                                    }
                                    dd.O14 = it.CycleID.ToString();
                                    // Discharge capacity and energy are converted with the fixed
                                    // ten-thousandth indexes and formatted to two decimals. No
                                    // current-range scaling is applied here.
                                    dd.O15 = SystemUnit.ToDisplayValue(it.DCap, Unit.UnitIndex.TEN_THOUSANDTH).ToString("0.00");
                                    dd.O16 = SystemUnit.ToDisplayValue(it.DEng, Unit.UnitIndex.WH_TEN_THOUSANDTH).ToString("0.00");
                                    // In-memory progress moves to this cycle before the record is
                                    // posted. Later calls in this session therefore start after
                                    // it.
                                    chlStatus1.DicCyc[item.Key] = new Tuple<uint, uint, bool>(item.Value.uTestID, it.CycleID, item.Value.bTestFinish);
                                    dd.O18 = it.EndATime.ToString("yyyy-MM-dd HH:mm:ss");
                                    dd.O5 = item.Value.strIP;
                                    dd.O9 = item.Value.uNint.ToString();
                                    dd.O10 = GetChlID(item.Value.strIP, item.Value.uDevUid, item.Value.uNint, item.Value.nChl);
                                    dd.O1 = item.Value.strBarCode;
                                    dd.O11 = item.Value.Progess.strProject;
                                    dd.O12 = item.Value.Progess.strTestname;
                                    dd.O13 = item.Value.bTestFinish ? "是" : "否";
                                    string strDd = JsonConvert.SerializeObject(dd);
                                    // The database write runs under _lockSerializer. The row it
                                    // replaces holds this cycle id, which GetConfigFromDatabase
                                    // reads back into DicCyc on the next load.
                                    lock (_lockSerializer)
                                    {
                                        UpdateSh_priralor_tdms_CapTable(item.Value, it.CycleID, item.Value.bTestFinish);
                                    }
                                    //发送数据
                                    if (!string.IsNullOrWhiteSpace(strDd))
                                    {
                                        // Progress has already been recorded for this cycle before
                                        // the post is made, whatever the post's outcome.
                                        PostDataProject(strDd);
                                    }
                                }
                            }

                        }
                    }
                    // Called after both branches, including when OpenFile returned false.
                    ndc.CloseFile();
                }
            }
            catch (Exception ex)
            {
                // Because the try block wraps the whole loop, an exception in one channel stops
                // processing of all channels after it.
                LogFile.LogErr("UploadProjectAndTestName()" + ex.ToString());
            }

        }

        /// <summary>
        /// Splits the remark on spaces and takes the second token, splitting it on '、' into project
        /// and test name. Example: "abc P1、T1" gives P1 and T1. With fewer than two space-separated
        /// tokens, both outputs are cleared. If the second token has no '、', the ref values are
        /// left as they were. Text after a second '、' is ignored.
        /// </summary>
        private void GetProjectAndTestName(string strRemark, ref string strProject, ref string strTestname)
        {
            try
            {
                string[] strRemarks = strRemark.Split(' ');
                if (strRemarks.Count() < 2)
                {
                    strProject = string.Empty;
                    strTestname = string.Empty;
                    return;
                }
                if (strRemarks[1].Split('、').Count() < 2)
                {
                    return;
                }
                strProject = strRemarks[1].Split('、')[0];
                strTestname = strRemarks[1].Split('、')[1];
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetProjectAndTestName()" + ex.ToString());
            }
        }

        /// <summary>
        /// 得到更新数据
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="strTestID"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strIP"></param>
        /// <returns></returns>
        private UpDateInfo GetUpDateInfo(Channel chl, uint strTestID, string strBarcode, string strIP, ProgessConfig progess, bool bFinish)
        {
            // Builds an UpDateInfo from the channel's ids, barcode, IP, progress config and finish
            // flag. strTestID and strRemark are not set by this overload. On an exception, the
            // partly filled object is returned after logging.
            UpDateInfo info = new UpDateInfo();
            // Progess starts as an empty config, so an object returned early from the catch block
            // still has one. The assignment below replaces it with the caller's config.
            info.Progess = new ProgessConfig();
            try
            {
                info.uTestID = strTestID;
                info.uDevUid = chl.DevUid;
                info.uNint = chl.UnitID;
                info.nChl = chl.ChlID;
                info.dev_uint_chl = chl.devUnitChl_ID_ToString();
                info.strBarCode = strBarcode;
                info.strIP = strIP;
                info.Progess = progess;
                info.bTestFinish = bFinish;
                // The device remark is looked up with the key "SvrIP_DevType_DevID" in
                // _sysConfig.DicDevRemark. When the key is missing, the device id as text is used
                // instead.
                string key1 = string.Format("{0}_{1}_{2}", chl.SvrIP, chl.DevType, chl.DevID);
                info.strDevRemark = _sysConfig.DicDevRemark.ContainsKey(key1) ? _sysConfig.DicDevRemark[key1] : chl.DevID.ToString();
                return info;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetUpDateInfo()" + ex.ToString());
                return info;
            }

        }
        /// <summary>
        /// 得到更新数据
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="strTestID"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strIP"></param>
        /// <returns></returns>
        private UpDateInfo GetUpDateInfo(Channel chl, uint strTestID, string strBarcode, string strTaskID, string strRemark, bool bFinish)
        {
            // Variant that records a task id string and a raw remark instead of an IP and progress
            // config. Progess, strIP and strDevRemark are left at their defaults.
            UpDateInfo info = new UpDateInfo();
            try
            {
                info.strTestID = strTaskID;
                info.uTestID = strTestID;
                info.uDevUid = chl.DevUid;
                info.uNint = chl.UnitID;
                info.nChl = chl.ChlID;
                info.dev_uint_chl = chl.devUnitChl_ID_ToString();
                info.strBarCode = strBarcode;
                info.strRemark = strRemark;
                info.bTestFinish = bFinish;
                return info;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetUpDateInfo()" + ex.ToString());
                return info;
            }

        }

        /// <summary>
        /// 获取批次循环等信息
        /// </summary>
        /// <returns>type</returns>
        private string GetTypeBatchCyc(int nStart, int nEnd, string strBarCode)
        {
            // Cuts a substring from the barcode using 1-based inclusive positions. Example:
            // barcode "ABCDEFGH" with start 3 and end 5 gives length 3, then Substring(2, 3),
            // which is "CDE". The result is empty for a blank barcode, a barcode shorter than
            // nEnd, or both positions zero. Other invalid ranges make Substring throw; the
            // exception is logged and an empty string is returned.
            string rtnValue = "";
            try
            {
                if (string.IsNullOrWhiteSpace(strBarCode) || strBarCode.Length < nEnd
                    || (nStart == 0 && nEnd == 0))
                {
                    return rtnValue;
                }
                int nLength = nEnd - nStart + 1;
                rtnValue = strBarCode.Substring(nStart - 1, nLength);
                return rtnValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetTypeBatchCyc()" + ex.ToString());
                return rtnValue;
            }
        }

        private void ReplaceConfig(Config config)
        {
            // Only the reference is swapped, so later reads of _config, such as the upload loop's
            // log and URL settings, see the new object.
            _config = config;
        }

        /// <summary>
        /// 线程CapEng
        /// </summary>
        private void RunThreadSaveStepVolTable()
        {
            // Runs forever on its own thread, waking every 500 ms. Queued strings are moved from
            // listCapEng into a local list while holding lockCapEng. Each one is then sent outside
            // the lock, so producers are not blocked during the web call.
            try
            {
                List<string> gets = new List<string>();
                while (true)
                {
                    //读取
                    if (listCapEng.Count > 0)
                    {
                        // The Count test before the lock is only a quick pre-check. An item added
                        // after the copy stays in listCapEng and is taken on the next pass.
                        lock (lockCapEng)
                        {
                            gets.AddRange(listCapEng);
                            listCapEng.Clear();
                        }
                    }
                    //数据处理  
                    if (gets.Count > 0)
                    {
                        foreach (string get in gets)
                        {
                            if (_config.nLog == 1)
                            {
                                LogFile.LogHit(get);
                            }
                            // The timestamp is taken before sending, so the CSV row shows when the
                            // attempt started, and its date also chooses which daily file is used.
                            DateTime now = DateTime.Now;
                            if (SendCapEng(get))
                            {
                                WriteCapEngToCsv(now, get, "true");
                            }
                            else
                            {
                                // A failed send both raises the shared error window under this
                                // interface name and is written to the CSV with "false".
                                ShowErrTip("循环状态");
                                WriteCapEngToCsv(now, get, "false");
                            }
                        }
                        // The local list is cleared only after every item has been tried once.
                        // Failed items are not re-queued.
                        gets.Clear();
                    }

                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", ex.ToString()));
                // Any exception ends the loop, and the thread field is set to null after the error
                // is logged.
                _threadSendCapEng = null;
            }
        }

        private bool SendCapEng(string info)
        {
            try
            {
                // A new service client is created for each entry, with its URL read from
                // _config.strProject at call time. The entry is passed as is to GetDataDb with the
                // source name "dataSource5".
                DeviceInfoService client = new DeviceInfoService();
                client.Url = _config.strProject;
                string strResult = client.GetDataDb("dataSource5", info);
                // Success means only that the reply does not contain "failed". A reply without it
                // counts as sent, while a null reply throws and is handled as a failure.
                if (strResult.Contains("failed"))
                {
                    LogFile.LogHit(strResult);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendCapEng()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Appends one row of time, data and result to a per-day CSV in _config.strBackPath. The
        /// folder is created first when it is missing. The file name ends in the date as yyyyMMdd,
        /// so all rows from one day share one file.
        /// </summary>
        private void WriteCapEngToCsv(DateTime dtTime, string strData, string strResult)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(_config.strBackPath);
                if (!di.Exists)
                {
                    di.Create();
                }
                string strCsvFileName = string.Format(@"{0}\循环数据日志{1}.csv", _config.strBackPath, dtTime.ToString("yyyyMMdd"));
                CsvStreamWriter csw = new CsvStreamWriter();
                // The true flag opens the file in append mode, so earlier rows from the same day
                // are kept. Encoding.Default uses the system's ANSI code page.
                StreamWriter sw = new StreamWriter(strCsvFileName, true, Encoding.Default);
                //第一个参数代表是从第几行开始写入数据
                int nLineNo = 1;
                //第二个参数代表是从第几列开始写入数据
                int nColNo = 1;
                //datatime,data,result
                csw[nLineNo, nColNo++] = dtTime.ToString("yyyy/MM/dd HH:mm:ss");
                csw[nLineNo, nColNo++] = strData;
                csw[nLineNo, nColNo++] = strResult;

                csw.Save(sw);
                sw.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteCapEngToCsv()" + ex.ToString());
            }
        }

        /// <summary>
        /// 上传数据失败开启提示
        /// </summary>
        public void ShowErrTip(string strInterface)
        {
            // Does nothing when nErrTip is 0 or the interface name is blank. The single error
            // window in wnd is created on the UI thread through Invoke when it is missing or
            // disposed. Otherwise, the new interface name is appended to the window's existing
            // message. Invoke is required because RunThreadSaveStepVolTable calls this method from
            // a background thread.
            string strInterfacen = string.Empty;
            if (_config.nErrTip == 0 || string.IsNullOrWhiteSpace(strInterface))
            {
                return;
            }
            if (wnd == null || wnd.IsDisposed)
            {
                this.Invoke(new Action(() =>
                {
                    wnd = new Manual.BRIROREN.PRIRALORErrTip();
                    wnd.StrErrMsg = strInterface;
                    wnd.label1.Text = strInterface + " " + Common.Resource.Resource.UpdateDataFailed;
                    wnd.label2.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    wnd.Show();
                }));
            }
            else
            {
                // The test is a substring check on the combined message. Example: with "A；B"
                // shown, calling with "B" changes nothing, while calling with "C" shows "A；B；C"
                // and a new time.
                if(!wnd.StrErrMsg.Contains(strInterface))
                {
                    strInterfacen = wnd.StrErrMsg + "；" + strInterface;
                    this.Invoke(new Action(() =>
                    {
                        wnd.StrErrMsg = strInterfacen;
                        wnd.label1.Text = strInterfacen + " " + Common.Resource.Resource.UpdateDataFailed;
                        wnd.label2.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        wnd.Refresh();
                    }));
                }
            }
        }

        #region 方法

        /// <summary>
        /// 得到工序备注
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nDevID"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        private ProgessConfig GetProgess(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID = 0)
        {
            // Reads the output remark for the channel and test first. Only when it is blank does
            // the method read the plain remark, converting it from UTF-8 according to the server
            // version looked up for _currentClient.SvrIP. The chosen text is parsed by
            // AnalyzeRemark.
            string strRemarks = string.Empty;
            string strRemark = string.Empty;
            Common.MySql.GetOutRemark(strSvrIP, btDevType, nDevID, nUnitID, nChlID, nTestID, out strRemarks);
            if (string.IsNullOrWhiteSpace(strRemarks))
            {
                var ServerVersion = Common.MySql.GetSvrVersion(_currentClient.SvrIP, false);
                Common.MySql.GetRemark(strSvrIP, btDevType, nDevID, nUnitID, nChlID, nTestID, out strRemark);
                strRemarks = Common.MySql.Utf8ToUnicode(strRemark, ServerVersion);
            }
            return AnalyzeRemark(strRemarks);
        }


        /// <summary>
        /// 更新进度条信息
        /// </summary>
        /// <param name="strRemark"></param>
        /// <returns></returns>
        private ProgessConfig AnalyzeRemark(string strRemark)
        {
            // Parses a remark in two passes. If it contains the marker, the text after the marker
            // is split on '_' into type, batch and cycle start and end positions (text that is not
            // a number becomes 0), then temperature and data logo. Next, the whole remark is split
            // on spaces: the first token becomes strRemark, and the second is split at its first
            // '、' into project and test name. Example: "X P1、T1#PRIRALORConfig#1_3_4_6_7_9_25_L"
            // gives TypeStart 1, TypeEnd 3, Temp "25", strRemark "X", project "P1" and test name
            // "T1".
            ProgessConfig p = new ProgessConfig();
            p.strRemark = strRemark;
            string strr = strRemark;
            const string str = "#PRIRALORConfig#";
            try
            {
                //判断是否包含结束符标识#PRIRALORConfig#
                var index = strRemark.IndexOf(str);
                if (-1 != index)
                {
                    // With fewer than eight '_' fields, an index throws and the catch returns p
                    // with only the fields parsed so far.
                    var substr = strr.Substring(index + str.Length);
                    string[] strsTest = substr.Split('_');
                    if (strsTest != null && strsTest.Count() > 0)
                    {
                        int ndata = 0;
                        // EC_20190625102948_10196_0001-0002_002-0011-299_0-0_0_1
                        int.TryParse(strsTest[0], out ndata);
                        p.TypeStart = ndata;
                        int.TryParse(strsTest[1], out ndata);
                        p.TypeEnd = ndata;
                        int.TryParse(strsTest[2], out ndata);
                        p.BatchStart = ndata;
                        int.TryParse(strsTest[3], out ndata);
                        p.BatchEnd = ndata;
                        int.TryParse(strsTest[4], out ndata);
                        p.CycStart = ndata;
                        int.TryParse(strsTest[5], out ndata);
                        p.CycEnd = ndata;
                        p.Temp = strsTest[6];
                        p.DataLogo = strsTest[7];
                    }
                }
                string[] strs = strRemark.Split(' ');
                // Without a second space-separated token, project and test name are empty, and
                // strRemark keeps the whole original remark.
                if (strs.Count() < 2)
                {
                    p.strProject = "";
                    p.strTestname = "";
                    return p;
                }
                p.strRemark = strs[0];
                if (strs[1].Split('、').Count() < 2)
                {
                    return p;
                }
                p.strProject = strs[1].Split('、')[0];
                // The test name is everything after the first '、', cut before the marker by
                // GetTestName, so the config text never leaks into it.
                p.strTestname = GetTestName(strs[1].Substring(strs[1].IndexOf("、") + 1));
                return p;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetConfig()异常{0}", ex.ToString()));
                return p;
            }

        }

        /// <summary>
        /// 获取步骤文件名
        /// </summary>
        /// <param name="strRemark"></param>
        /// <returns></returns>
        private string GetTestName(string strRemark)
        {
            // Returns the text before the marker, or the whole string when the marker is absent.
            string strInfo = strRemark;
            const string str = "#PRIRALORConfig#";
            //判断是否包含结束符标识#PRIRALORConfig#
            var index = strRemark.IndexOf(str);
            if (-1 != index)
            {
                strInfo = strRemark.Substring(0, index);
            }
            return strInfo;
        }

        /// <summary>
        /// 获取设备号
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="nDev"></param>
        /// <param name="nUnit"></param>
        /// <param name="nChl"></param>
        /// <returns></returns>
        private string GetChlID(string strIp, uint nDev, uint nUnit, int nChl)
        {
            string strResult = string.Empty;
            try
            {
                int nIssueClip = 0;
                string strSerialNo1 = string.Empty;
                string strSerialNo2 = string.Empty;
                string strCell = string.Empty;
                if (!string.IsNullOrWhiteSpace(strIp))
                {
                    nIssueClip = int.Parse(strIp.Split('.')[3]);
                }
                strSerialNo2 = string.Format("{0:000}", nIssueClip);
                strSerialNo1 = string.Format("{0:000}", nDev % 10000);
                strCell = string.Format("{0}{1:00}", nUnit, nChl);
                strResult = strSerialNo2 + "-" + strSerialNo1 + "-" + strCell;
                return strResult;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetChlID()" + ex.ToString());
                return strResult;
            }
        }

        /// <summary>
        /// Creates the named table if it does not exist, with one row per channel because the
        /// primary key is dev_uid, unit_id and chl_id. The charset is utf8 for server version
        /// SVER_1_7 and later, and latin1 before that. The statement runs on _currentClient.SvrIP.
        /// The method returns false when execution reports -1 or throws.
        /// </summary>
        public bool CreateUpRecordTableData(Common.Version.ServerVersion svrVer, string strTableName = "sh_priralor_data")
        {
            try
            {
                StringBuilder sb = new StringBuilder("create table if not exists ");
                sb.Append("`" + strTableName + "` (\r\n");
                sb.Append("`dev_uid` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`test_id` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`test_finish` TINYINT(1) DEFAULT NULL,\r\n");
                sb.Append("`updata_time`datetime DEFAULT NULL,\r\n");
                sb.Append("`seek`int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("PRIMARY KEY (`dev_uid`,`unit_id`,`chl_id`)\r\n");

                if (svrVer >= Common.Version.ServerVersion.SVER_1_7)
                    sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8");
                else
                    sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=latin1");

                if (MySqlHelper.ExecuteNonQuery(_currentClient.SvrIP, sb.ToString()) == -1)
                {
                    LogFile.LogErr("创建表report_export失败");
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
        /// Creates the given table, then always sh_priralor_tdms_cap, using the same per-channel
        /// primary key, and stops at the first failure. These tables are created on
        /// _currentClient.SvrIP, while the read and write methods below address 127.0.0.1.
        /// </summary>
        public bool CreateUpRecordTable(Common.Version.ServerVersion svrVer, string strTableName = "sh_priralor_tdms")
        {
            try
            {
                StringBuilder sb = new StringBuilder("create table if not exists ");
                sb.Append("`" + strTableName + "` (\r\n");
                sb.Append("`dev_uid` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`test_id` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`test_finish` TINYINT(1) DEFAULT NULL,\r\n");
                sb.Append("`updata_time`datetime DEFAULT NULL,\r\n");
                sb.Append("`seek`int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("PRIMARY KEY (`dev_uid`,`unit_id`,`chl_id`)\r\n");

                if (svrVer >= Common.Version.ServerVersion.SVER_1_7)
                    sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8");
                else
                    sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=latin1");

                if (MySqlHelper.ExecuteNonQuery(_currentClient.SvrIP, sb.ToString()) == -1)
                {
                    LogFile.LogErr("创建表sh_priralor_tdms失败");
                    return false;
                }

                // The parameter is reused for the second table, so its name is fixed whatever the
                // caller passed.
                strTableName = "sh_priralor_tdms_cap";
                sb = new StringBuilder("create table if not exists ");
                sb.Append("`" + strTableName + "` (\r\n");
                sb.Append("`dev_uid` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`test_id` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`test_finishcap` TINYINT(1) DEFAULT NULL,\r\n");
                sb.Append("`cycid`int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("PRIMARY KEY (`dev_uid`,`unit_id`,`chl_id`)\r\n");

                if (svrVer >= Common.Version.ServerVersion.SVER_1_7)
                    sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8");
                else
                    sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=latin1");

                if (MySqlHelper.ExecuteNonQuery(_currentClient.SvrIP, sb.ToString()) == -1)
                {
                    LogFile.LogErr("创建表sh_priralor_tdms_cap失败");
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
        /// Restores per-channel progress from the two local tables. The key is the device uid
        /// modulo 10000, then unit and channel, joined by '-'. Example: device 10196, unit 1,
        /// channel 3 gives "196-1-3". Rows overwrite any existing dictionary entries with the same
        /// key. DicCyc is written without a null check, so it must already exist.
        /// </summary>
        private void GetConfigFromDatabase()
        {
            try
            {
                string strSql = "select * FROM `sh_priralor_tdms`";
                var view = MySqlHelper.Execute("127.0.0.1", strSql, false);
                // An empty or failed read of the first table returns at once, so the cap table is
                // not loaded either.
                if (view == null || view.Count == 0)
                    return;
                var listViewItemsCount = view.Count;
                for (int j = 0; j < listViewItemsCount; j++)
                {
                    uint uDevUid = Sql.ParseUInt32(view, j, "dev_uid");
                    byte nUnitID = Sql.ParseByte(view, j, "unit_id");
                    int nChlId = Sql.ParseInt32(view, j, "chl_id");
                    uint nTestID = Sql.ParseUInt32(view, j, "test_id");
                    // The finish flag is true only when the stored byte is exactly 1; a NULL or
                    // any other value reads as false.
                    bool blTestFinish = Sql.ParseByte(view, j, "test_finish") == 1 ? true : false;
                    DateTime dtTime = Sql.ParseDateTime(view, j, "updata_time");
                    uint uSeek = Sql.ParseUInt32(view, j, "seek");
                    string strKey = string.Format("{0}-{1}-{2}", uDevUid % 10000, nUnitID, nChlId);
                    chlStatus1.DicChlUpTime[strKey] = dtTime;
                    chlStatus1.DicSeek[strKey] = new Tuple<uint, uint, bool>(nTestID, uSeek, blTestFinish);
                }
                strSql = "select * FROM `sh_priralor_tdms_cap`";
                var viewCap = MySqlHelper.Execute("127.0.0.1", strSql, false);
                if (viewCap == null || viewCap.Count == 0)
                    return;
                var listViewItemsCountCap = viewCap.Count;
                for (int j = 0; j < listViewItemsCountCap; j++)
                {
                    uint uDevUid = Sql.ParseUInt32(viewCap, j, "dev_uid");
                    byte nUnitID = Sql.ParseByte(viewCap, j, "unit_id");
                    int nChlId = Sql.ParseInt32(viewCap, j, "chl_id");
                    uint nTestID = Sql.ParseUInt32(viewCap, j, "test_id");
                    bool blTestFinish = Sql.ParseByte(viewCap, j, "test_finishcap") == 1 ? true : false;
                    uint uIdStart = Sql.ParseUInt32(viewCap, j, "cycid");
                    string strKey = string.Format("{0}-{1}-{2}", uDevUid % 10000, nUnitID, nChlId);
                    chlStatus1.DicCyc[strKey] = new Tuple<uint, uint, bool>(nTestID, uIdStart, blTestFinish);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetConfigFromDatabase()" + ex.ToString());
            }

        }

        /// <summary>
        /// REPLACE inserts the channel's row, or overwrites it because of the per-channel primary
        /// key. The boolean is formatted as True or False, which MySQL reads as boolean literals.
        /// The time uses the current culture's default DateTime text inside quotes. The statement
        /// is tried up to TIME_NO_TIP_CHL times until a result other than -1 is returned, and is
        /// logged only if every attempt fails.
        /// </summary>
        public void UpdateSh_priralor_tdmsTable(UpDateInfo item, bool bFinish, uint nSeek, DateTime dtTime)
        {
            try
            {
                StringBuilder sb = new StringBuilder("REPLACE INTO sh_priralor_tdms (dev_uid,unit_id,chl_id,test_id,test_finish,updata_time,seek)  values");
                sb.Append(string.Format(" ({0},", item.uDevUid));
                sb.Append(string.Format("{0}, ", item.uNint));
                sb.Append(string.Format("{0}, ", item.nChl));
                sb.Append(string.Format("{0}, ", item.uTestID));
                sb.Append(string.Format("{0}, ", bFinish));
                sb.Append(string.Format("'{0}', ", dtTime));
                sb.Append(string.Format("{0})", nSeek));
                string sql = sb.ToString();
                bool bIsOk = false;
                for (int i = 0; i < TIME_NO_TIP_CHL; i++)
                {
                    if (MySqlHelper.ExecuteNonQuery("127.0.0.1", sql) != -1)
                    {
                        bIsOk = true;
                        break;
                    }
                }
                if (!bIsOk)
                {
                    LogFile.LogErr(string.Format("执行sql语句:{0}失败", sql));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the channel's last uploaded cycle id and finish flag, replacing the previous row
        /// for that channel. Retries and logging follow the same rule as
        /// UpdateSh_priralor_tdmsTable.
        /// </summary>
        public void UpdateSh_priralor_tdms_CapTable(UpDateInfo item, uint uCycId, bool bFinish)
        {
            try
            {
                StringBuilder sb = new StringBuilder("REPLACE INTO sh_priralor_tdms_cap (dev_uid,unit_id,chl_id,test_id,test_finishcap,cycid)  values");
                sb.Append(string.Format(" ({0},", item.uDevUid));
                sb.Append(string.Format("{0}, ", item.uNint));
                sb.Append(string.Format("{0}, ", item.nChl));
                sb.Append(string.Format("{0}, ", item.uTestID));
                sb.Append(string.Format("{0}, ", bFinish));
                sb.Append(string.Format("{0})", uCycId));
                string sql = sb.ToString();
                bool bIsOk = false;
                for (int i = 0; i < TIME_NO_TIP_CHL; i++)
                {
                    if (MySqlHelper.ExecuteNonQuery("127.0.0.1", sql) != -1)
                    {
                        bIsOk = true;
                        break;
                    }
                }
                if (!bIsOk)
                {
                    LogFile.LogErr(string.Format("执行sql语句:{0}失败", sql));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取循环的ID
        /// </summary>
        /// <param name="strSeek"></param>
        /// <returns></returns>
        private int GetTestIDBySeek(string strSeek)
        {
            // Returns the integer before the first '_'. Example: "12_345" gives 12. Text that does
            // not parse is logged and returns 0.
            int nTestID = 0;
            try
            {
                nTestID = int.Parse(strSeek.Split('_')[0]);
                return nTestID;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetTestIDBySeek()" + ex.ToString());
                return nTestID;
            }
        }
        #endregion
    }
}
