/*
 * Uploads each channel's test result for a fixture to MES over HTTP, and also provides the
 * temperature and DCR helpers that prepare that data. MELVOFENUploadResult turns every entry of
 * Allchlinfor into a "jsonData=" form body and sends it with a configurable number of retries. If
 * a channel exhausts its retries, the result file and the step-data folder are copied to the
 * failure-backup folders, and the fixture is still marked exported. On the temperature side,
 * channels are split into nine probe groups by (Index % 64) % 9. GetAllTemp takes one
 * representative temperature trace per group, ProcessEmptyDetection fills in missing groups, and
 * GetAvgTempeDetection with GetChlAveTemp turns the groups into a trimmed-mean temperature per
 * channel. GetFitDcirValue and MELVOFENGetStepData then use these values for
 * temperature-compensated DCR and for per-record step rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 20210402 柜内信息接口规则
        /// </summary>
        bool MELVOFENUploadResult(FixtureStatus fix, string strReslutFilePath)
        {
            // The whole upload runs inside a FuncTime scope, which the using block disposes on
            // every return path, including the early returns.
            using (Common.FuncTime funcTime = new Common.FuncTime("MELVOFENUploadRresult", 10, true))
            {
                // In local mode MES is never contacted, but the fixture ends in the same state as
                // after a real upload: the export error count is reset and it is flagged exported.
                if (_config.IsModeLocal == true)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                    return true;
                }
                // With no channel data the method returns false before touching the fixture, so it
                // stays unexported.
                if (Allchlinfor == null)
                {
                    return false;
                }
                LogFile.LogHit("开始上传MES...");
                // True means no channel has yet exhausted its retries. It is cleared only in the
                // retry-failure branch, and it chooses between the success log and the backup
                // branch after the loop.
                bool bError = true;
                // Blank settings are written back into _config, so the defaults of 3 attempts and
                // a 1-second interval also apply to later calls.
                if (string.IsNullOrWhiteSpace(_config.BisRequestMaxCnt))
                {
                    _config.BisRequestMaxCnt = "3";
                }
                if (string.IsNullOrWhiteSpace(_config.BisResultTimeInterVal))
                {
                    _config.BisResultTimeInterVal = "1";
                }
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.WARNING, Common.Resource.Resource.melvofenDebugModeTip1);
                }
                // Each channel is sent as its own request. A channel that fails every attempt
                // breaks this loop, so the channels after it are not sent.
                foreach (Singlechlinfor chlinfor in Allchlinfor)
                {
                    string jsondata = string.Empty;
                    string strReadResultJson = string.Empty;
                    try
                    {

                        // Every reported value is converted to a string. Only DCR gets a fixed
                        // format: two decimals, so 3.456 becomes "3.46" and 1.5 becomes "1.50".
                        Returedata d1 = new Returedata();
                        d1.PALLET = chlinfor.TrayCode;
                        d1.CARD = chlinfor.RealChlID.ToString();
                        d1.VOLTAGE1 = chlinfor.VOLTAGE1.ToString();
                        d1.CURRENT1 = chlinfor.CURRENT1.ToString();
                        d1.VOLTAGE2 = chlinfor.VOLTAGE2.ToString();
                        d1.CURRENT2 = chlinfor.CURRENT2.ToString();
                        d1.RESISTANCE = chlinfor.Interres.ToString();     //交流内阻
                        d1.DATE_TIME = chlinfor.AbsTime.ToString();
                        d1.DCR = chlinfor.Dcr.ToString("0.00");
                        d1.TEMPERATURE = chlinfor.Temperature.ToString();
                        d1.OPERATOR = fix.TrayCodeWnd.PostCode;
                        // The result field is always "OK" whatever the measurements are;
                        // resourceNo comes from DevConfig and sfcNo from the channel's BraCode.
                        Dictionary<string, object> _argm = new Dictionary<string, object>();
                        _argm.Add("tableName", "SFC_DATAGROUP_TMP_DCR_OFFLINE");
                        _argm.Add("resourceNo", _config.DevConfig);
                        _argm.Add("sfcNo", chlinfor.BraCode);
                        _argm.Add("result", "OK");
                        _argm.Add("paramData", d1);
                        // The copy kept in jsondata is declared outside the try, so the catch
                        // below can log the exact request body.
                        string jsonData = "jsonData=" + JsonConvert.SerializeObject(_argm);
                        jsondata = jsonData;
                        // A new HttpCtrl is created and the postICResult URL is looked up again
                        // for every channel. A failed lookup returns false at once, skipping the
                        // backup branch and leaving the fixture unexported.
                        HttpCtrl _httpCtrl = new HttpCtrl();
                        string strprefix = "";
                        //------------获取请求分选结果数据的url地址----------------
                        if (false == GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strprefix))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource.MesUrlFailed);
                            SendTip(fix.FixtureID, Common.Log.Leaver.FATAL, fix.Errorr);
                            return false;
                        }
                        _httpCtrl.DestIPAddr = strprefix;
                        // A blank MesTimeout gives 50000. A non-numeric value makes int.Parse
                        // throw, which the catch below turns into a false return.
                        if (string.IsNullOrWhiteSpace(Config.MesTimeout))
                        {
                            _httpCtrl.TimeOut = 50000;
                        }
                        else
                        {
                            _httpCtrl.TimeOut = int.Parse(Config.MesTimeout);
                        }
                        bool   bReadData = false;
                        // Debug mode sends nothing. It serializes a reply with status true, so the
                        // parsing step below handles it exactly like a real MES answer.
                        if (true == Config.DebugMode)
                        {
                            strReadResultJson = JsonConvert.SerializeObject(new MELVOFENMesResult() { status = true });
                            bReadData = true;
                            // Only this one tray code on channel 1 raises the extra debug warning.
                            if(chlinfor.TrayCode.Equals("HTPA3645")&& chlinfor.RealChlID == 1)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.WARNING, Common.Resource.Resource.melvofenDebugModeTip2);
                            }
                        }
                        else
                        {
                            // A failed parse leaves nCounter at 0, which is then raised to 1:
                            // "abc" or "0" gives one attempt and "3" gives up to three.
                            int nCounter = 0;
                            int.TryParse(_config.BisRequestMaxCnt,out nCounter);
                            if (nCounter < 1)
                            { nCounter = 1; }
                            for (int i = 0; i < nCounter; i++)
                            {
                                // GetFromMES fills strReadResultJson through ref. On failure that
                                // text is shown as an error tip before the retry message.
                                bReadData = _httpCtrl.GetFromMES(jsondata, ref strReadResultJson);
                                if (true == bReadData) { break; }
                                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, strReadResultJson);
                                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR,
                                    string.Format(Common.Resource.Resource2.melvofenStationUploadMesFailFormat,
                                    chlinfor.RealChlID,i+1
                                    )
                                    );
                                // The wait also follows the last failed attempt, so with the
                                // defaults a channel that always fails spends about 3 × 1 s
                                // sleeping. A non-numeric interval makes int.Parse throw here.
                                Thread.Sleep(int.Parse(_config.BisResultTimeInterVal) * 1000);
                            }
                        }
                        // After all attempts fail, the break skips reply parsing for this channel
                        // and every channel after it, and control goes to the backup branch.
                        if (false == bReadData)
                        {
                            bError = false;
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, 
                                string.Format(Common.Resource.Resource1.FailedToReportch,chlinfor.BraCode) 
                                );
                            break;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception while building or sending the request reports the message,
                        // the request body and the reply text, then returns false with no backup
                        // and no export flag.
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format(Common.Resource.ResourceN.DevRepexception, ex.Message,
                             jsondata,
                            strReadResultJson
                            ));
                        return false;
                    }
                    try
                    {
                        // A reply with status false is only shown as an INFO tip. It does not
                        // clear bError or stop the loop, so the next channel is still sent and the
                        // fixture still ends exported.
                        MELVOFENMesResult p = JsonConvert.DeserializeObject<MELVOFENMesResult>(strReadResultJson);
                        bool bStaus = p.status;
                        if (bStaus == true)
                        {
                            LogFile.LogHit(
                                string.Format(Common.Resource.ResourceN.DeviceReports,
                                     bStaus ? Common.Resource.Resource.success : Common.Resource.Resource.failed,
                                    p.status,
                                    p.errMessage.message));
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.INFO,
                                string.Format(Common.Resource.ResourceN.DeviceReports,
                                     bStaus ? Common.Resource.Resource.success : Common.Resource.Resource.failed,
                                    p.status,
                                    p.errMessage.message));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while deserializing or reading the reply returns false,
                        // leaving the fixture unexported.
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource2.DevRepParsException, ex.Message,
                           strReadResultJson
                           ));
                        return false;
                    }
                }
                // This branch runs only when some channel exhausted its retries. A failed upload
                // still reaches the export flag below unless a backup check returns false first.
                if (true == bError)
                {
                    LogFile.LogHit("上传MES完成!!!");
                }
                else
                {
                    LogFile.LogHit("上传MES失败");
                    //如果配置了失败则备份文件。
                    if (_config.IsUploadFailBackup == true)
                    {
                        // Exceptions from the copies are only logged, and execution then falls
                        // through to mark the fixture exported. The explicit folder checks,
                        // however, return false.
                        try
                        {
                            //备份文件
                            if (string.IsNullOrWhiteSpace(_config.UploadFailBackupPath))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR,
                                    Common.Resource.Resource.melvofenDebugModeTip3
                                    );
                                return false;
                            }
                            if (false == System.IO.Directory.Exists( _config.UploadFailBackupPath ))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR,
                                    Common.Resource.Resource.melvofenDebugModeTip4
                                    );
                                return false;
                            }
                            string strSrcFile = strReslutFilePath;
                            // The substring keeps the last backslash, so a source of
                            // "D:\res\T1.csv" with backup folder "E:\bak" gives "E:\bak\T1.csv". A
                            // path without a backslash makes Substring(-1) throw into the catch
                            // below.
                            string strTar = _config.UploadFailBackupPath + strSrcFile.Substring(strSrcFile.LastIndexOf("\\"));
                            using (Common.FuncTime funcTimeCopyResult = new Common.FuncTime("上传MES失败拷贝结果文件", 5, true))
                            {
                                System.IO.File.Copy(strSrcFile, strTar, true);
                            }
                            string strSrcPath = string.Empty;
                            // The test start time becomes a zero-padded 14-digit stamp: four
                            // digits of year, then two each for month, day, hour, minute and
                            // second. If no start time was found, the stamp comes from the
                            // DateTime default value.
                            DateTime dt = GetSartTime(fix);
                            string strDateStr = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
                            // The source folder is <path>\<tray>_<DevConfig>_<stamp>, under
                            // StepDataPath when that is set and otherwise under BackUpPath. If it
                            // does not exist, GetFiles below throws into the catch.
                            if (!string.IsNullOrWhiteSpace(_config.StepDataPath))
                            {
                                strSrcPath = _config.StepDataPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + strDateStr;
                            }
                            else
                            {
                                strSrcPath = _config.BackUpPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + strDateStr;
                            }

                            // Directory.Exists is false for a blank path as well as a missing one,
                            // so both cases stop here with false.
                            if (false == System.IO.Directory.Exists(_config.UploadFailDetailedPath))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.ERROR,
                                    Common.Resource.Resource.melvofenDebugModeTip5
                                    );
                                return false;
                            }
                            // The target folder reuses the source folder's name under
                            // UploadFailDetailedPath and is created when absent.
                            string strTarDir = _config.UploadFailDetailedPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + strDateStr;
                            using (Common.FuncTime funcTimeCopyDetail = new Common.FuncTime("上传MES失败拷贝详细数据文件", 10, true))
                            {
                                if (false == System.IO.Directory.Exists(strTarDir))
                                {
                                    System.IO.Directory.CreateDirectory(strTarDir);
                                }
                                //使用简单的方法现将源文件复制
                                string[] files = System.IO.Directory.GetFiles(strSrcPath);
                                // Only top-level files are copied, overwriting any file of the
                                // same name; subfolders are not copied.
                                foreach (string tmp in files)
                                {
                                    strTar = strTarDir + "\\" + tmp.Substring(tmp.LastIndexOf("\\") + 1);
                                    System.IO.File.Copy(tmp, strTar, true);
                                }

                            }
                        }
                        catch (Exception ex)
                        {

                            // The full exception text goes to the error log only. No tip is shown
                            // and the method still returns true below.
                            LogFile.LogErr(string.Format("MELVOFENUploadResult()异常消息:{0}", ex.ToString()));
                        }

                    }
                }
                // Every path that reaches this point, including a failed upload that was backed
                // up, clears the export error count and flags the fixture exported.
                SendTip(fix.FixtureID, Common.Log.Leaver.INFO, Common.Resource.Resource.Export0Send2);
                fix.ExportErrCnt = 0;
                fix.Exported = true;
                return true;
            }
        }

        /// <summary>
        /// 20210405 廊坊线，获取开始时间
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public DateTime GetSartTime(FixtureStatus fix)
        {
            // If no channel yields a usable start time, the DateTime default value is returned.
            DateTime dtRes = new DateTime();
            string strAbs = string.Empty;
            // Channel configs are read with a zero-based index, hence FixtureID - 1.
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            // Channels that are not started, have a zero test ID or have a blank start-time string
            // are skipped. The first channel that returns a non-blank string ends the search.
            foreach (FixtureConfig c in listFixtureConfig)
            {
                if (false == EliminationNoStartChl(fix, c)) continue;
                uint testID = GetTestID(fix, c);
                if (testID == 0)
                {
                    continue;
                }
                //查询测试时间（开始时间）
                GetStartTime(fix, c, testID, ref strAbs);
                if (string.IsNullOrWhiteSpace(strAbs))
                {
                    continue;
                }
                // The loop ends here even when parsing fails. TryParse then leaves dtRes at the
                // default value instead of trying the next channel.
                DateTime.TryParse(strAbs, out dtRes); break;
            }
            return dtRes;
        }
        /// <summary>
        /// 20210128 廊坊DCR方案：获取整盘温度探测平均值
        /// </summary>
        /// <param name="fix">治具对象</param>
        /// <param name="TestNdcData">整盘通道NDC数据</param>
        /// <param name="dicAllTemp">温度检测通道温度</param>
        /// <returns>各通道平均温度</returns>
        private Dictionary<int, double> GetAvgTempeDetection(FixtureStatus fix, Dictionary<int, Informationone> TestNdcData
            , Dictionary<int, List<Tuple<byte, double>>> dicAllTemp)
        {
            // Maps each channel key in TestNdcData to its averaged probe temperature. It is empty
            // when too few probe groups are usable or an exception occurs.
            Dictionary<int, double> dicRes = new Dictionary<int, double>();
            try
            {
                List<int> listIgnoeTemp = new List<int>();
                Dictionary<int, List<double>> dicTempCount = new Dictionary<int, List<double>>();
                // Probe groups whose key maps to true in dicTempDetectShield are left out of the
                // average; a warning tip lists them.
                if (_config.IsTempDetectShield == true && _config.dicTempDetectShield != null && _config.dicTempDetectShield.Count > 0)
                {
                    listIgnoeTemp = _config.dicTempDetectShield.Where(p => p.Value == true).Select(p => p.Key).ToList();
                    if (listIgnoeTemp.Count > 0)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.WARNING, string.Format(
                            Common.Resource.Resource1.tempCheckDisableFormat,
                            string.Join(",", listIgnoeTemp)
                            ));
                    }
                }
                foreach (var pair in dicAllTemp)
                {
                    if (listIgnoeTemp.Contains(pair.Key) == false)
                    {
                        // Leading records with steptype 4 are dropped, and the trace is kept from
                        // the first record with any other steptype. For steptypes [4,4,1,2]
                        // temperatures are taken from index 2 on; a group made only of steptype 4
                        // is left out entirely.
                        int nIndex = pair.Value.FindIndex(p => p.Item1 != 4);
                        if (nIndex != -1)
                        {
                            List<double> listTemp = pair.Value.GetRange(nIndex, pair.Value.Count - nIndex).Select(p => p.Item2).ToList();
                            dicTempCount[pair.Key] = listTemp;
                        }
                    }
                }
                // At least three groups are needed because GetChlAveTemp drops the highest and
                // lowest group averages before averaging.
                if (dicTempCount.Count <= 2)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERROR, string.Format(
                        Common.Resource.Resource1.tempCheckCalcCountLess, dicTempCount.Count)
                        );
                    return dicRes;
                }
                // Each channel gets its own average, with every group trace fitted to that
                // channel's record count.
                foreach (var pair in TestNdcData.Select(p => new Tuple<int, int>(p.Key, p.Value.Onechndcdata.Count)).ToList())
                {
                    dicRes[pair.Item1] = GetChlAveTemp(dicTempCount, pair.Item2);
                }
                return dicRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicRes;
            }
        }

        /// <summary>
        /// 20210128 计算单通道温度值
        /// </summary>
        /// <param name="dicTemp">温度字典</param>
        /// <param name="nCount">通道数据长度</param>
        /// <returns></returns>
        public double GetChlAveTemp(Dictionary<int, List<double>> dicTemp, int nCount)
        {
            try
            {
                // Each group is truncated or padded with its last value to nCount entries and then
                // averaged: [20, 22] with nCount 4 becomes [20, 22, 22, 22] and averages 21.5.
                Dictionary<int, double> dicAveTemp = new Dictionary<int, double>();
                foreach (var pair in dicTemp)
                {
                    var listTemp = new List<double>();
                    if (pair.Value.Count >= nCount)
                    {
                        listTemp.AddRange(pair.Value.GetRange(0, nCount));
                    }
                    else
                    {
                        listTemp.AddRange(pair.Value);
                        for (int i = 0; i < nCount - pair.Value.Count; i++)
                        {
                            listTemp.Add(pair.Value.Last());
                        }
                    }
                    dicAveTemp[pair.Key] = listTemp.Average();
                }
                List<double> listAveRes = dicAveTemp.Values.ToList();
                // One highest and one lowest group average are removed, by first occurrence. For
                // [21.5, 23, 25, 30] this leaves 23 and 25, so the result is 24; for [22, 22, 25]
                // one 22 remains.
                listAveRes.Remove(listAveRes.Max());
                listAveRes.Remove(listAveRes.Min());
                // An nCount of 0 or an empty group trace makes Average or Last throw, and the
                // catch below then returns 0.
                return listAveRes.Average();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 20210125返回温度探测通道集合
        /// </summary>
        /// <param name="fix">治具对象</param>
        /// <param name="listFixtureConfig">治具配置</param>
        /// <param name="nTempIndex">探测温度通道需要的下标</param>
        /// <returns>返回需要探测温度的通道集合</returns>
        public List<int> GetTempDetectionChl(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, int nTempIndex)
        {
            List<int> listTempDetectionChl = new List<int>();
            try
            {
                foreach (FixtureConfig fc in listFixtureConfig)
                {
                    // Probe numbers run from 1 to 9. Index 70 gives 70 % 64 = 6, 6 % 9 = 6, plus 1
                    // = 7; Index 10 gives 10 % 9 = 1, so probe 2.
                    if ((fc.Index % 64) % 9 + 1 == nTempIndex)
                    {
                        listTempDetectionChl.Add(fc.Index);
                    }
                }
                return listTempDetectionChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetTempDetectionChl() Exception:" + ex.ToString());
                return listTempDetectionChl;
            }
        }

        /// <summary>
        /// 20210125获取所有通道的数据个数
        /// </summary>
        /// <param name="fix">治具对象</param>
        /// <param name="listFixtureConfig">治具配置</param>
        /// <param name="TestNdcData">整盘通道NDC数据</param>
        /// <returns>数据个数</returns>
        public int GetDataCount(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, Dictionary<int, Informationone> TestNdcData)
        {
            // Dictionary keys are tried as 0 to Count-1. The record count of the first channel
            // whose last record's caveat is not "254" is returned; otherwise the count of the last
            // channel present, or 0 if none is present.
            int dDataCount = 0;
            for (int i = 0; i < listFixtureConfig.Count; i++)
            {
                if (TestNdcData.ContainsKey(i) == true)
                {
                    dDataCount = TestNdcData[i].Onechndcdata.Count;
                    if (!TestNdcData[i].Onechndcdata[TestNdcData[i].Onechndcdata.Count - 1].caveat.Equals("254"))
                    {
                        //获取到数据就退出
                        Common.LogFile.LogHit(string.Format("第{0}通道的数据条数为{1}", i + 1, dDataCount));
                        break;
                    }
                }
            }
            return dDataCount;
        }

        /// <summary>
        /// 20210125探测温度获取治具单通道温度
        /// </summary>
        /// <param name="TestNdcData">整盘通道NDC数据</param>
        /// <param name="listTempDetect">用于探测温度通道</param>
        /// <param name="nNum">索引</param>
        /// <param name="dTemp">返回温度值</param>
        /// <returns>成功、失败</returns>
        public bool GetSingleTempDetect(Dictionary<int, Informationone> TestNdcData, List<int> listTempDetect, int nNum, ref double dTemp)
        {
            try
            {
                // Returns true at the first usable channel whose last caveat is not "254". If
                // every usable channel ends with "254", dTemp holds the last one's value and true
                // is still returned. False means no channel had records, or an exception occurred.
                bool bEnd = false;//结束标志
                for (int i = 0; i < listTempDetect.Count; i++)
                {
                    int nChl = listTempDetect[i];
                    if (TestNdcData.ContainsKey(nChl) == false)
                    {
                        continue;
                    }
                    if (TestNdcData[nChl].Onechndcdata.Count == 0)
                    {
                        Common.LogFile.LogHit(string.Format("当前通道{0}的采集数据条数为0", nChl + 1));
                        continue;
                    }
                    // A channel with too few records contributes its last temperature instead, and
                    // the shortfall is logged.
                    if (TestNdcData[nChl].Onechndcdata.Count > nNum)
                    {
                        dTemp = TestNdcData[nChl].Onechndcdata[nNum].Temperature;
                    }
                    else
                    {
                        dTemp = TestNdcData[nChl].Onechndcdata.Last().Temperature;
                        Common.LogFile.LogHit(string.Format("当前通道{0}的采集数据条数为{1}小于{2}", nChl + 1, TestNdcData[nChl].Onechndcdata.Count, nNum + 1));
                    }
                    if (!TestNdcData[nChl].Onechndcdata[TestNdcData[nChl].Onechndcdata.Count - 1].caveat.Equals("254"))
                    {
                        bEnd = false;//测试未完成
                        return true;
                    }
                    bEnd = true;
                }
                return bEnd;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetSingleTempDetect() Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 20210125获取各温度检测编号的温度数据
        /// </summary>
        /// <param name="fix">治具对象</param>
        /// <param name="TestNdcData">整盘通道NDC数据</param>
        /// <returns>按编号分组的温度数据</returns>
        public Dictionary<int, List<Tuple<byte, double>>> GetAllTemp(FixtureStatus fix,Dictionary<int, Informationone> TestNdcData)
        {
            // Keys 1 to 9 are the probe groups. A group with no usable channel is left out here;
            // ProcessEmptyDetection later fills it from another group.
            Dictionary<int, List<Tuple<byte, double>>> dicAllTemp = new Dictionary<int, List<Tuple<byte, double>>>();
            try
            {
                foreach (var pair in GetAllTempChl(fix))
                {
                    List<Tuple<byte, double>> timeTemp = new List<Tuple<byte, double>>();
                    if (GetTempDetectTemp(TestNdcData, pair.Value, ref timeTemp) == true)
                    {
                        dicAllTemp[pair.Key] = timeTemp;
                    }
                }
                return dicAllTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicAllTemp;
            }
        }


        /// <summary>
        /// 20210125将温度检测通道按编号分组
        /// </summary>
        /// <param name="fix">治具对象</param>
        /// <returns>按编号分组的通道</returns>
        public Dictionary<int, List<int>> GetAllTempChl(FixtureStatus fix)
        {
            Dictionary<int, List<int>> dicAllTemp = new Dictionary<int, List<int>>();
            try
            {
                // Every key from 1 to 9 is always added, even with an empty channel list. Group k
                // matches probe number k in GetTempDetectionChl.
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                for (int i = 0; i < 9; i++)
                {
                    List<int> listchl = listFixtureConfig.Where(p => (p.Index % 64) % 9 == i).Select(p => p.Index).ToList();
                    dicAllTemp.Add(i + 1, listchl);
                }
                return dicAllTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicAllTemp;
            }
        }

        /// <summary>
        /// 20210125探测温度获取治具单通道温度
        /// </summary>
        /// <param name="TestNdcData">整盘通道NDC数据</param>
        /// <param name="listChl">用于探测温度通道</param>
        /// <param name="listTemp">返回温度值</param>
        /// <returns>成功、失败</returns>
        public bool GetTempDetectTemp(Dictionary<int, Informationone> TestNdcData, List<int> listChl, ref List<Tuple<byte, double>> listTemp)
        {
            try
            {
                // The representative channel is the first one whose last record's caveat is not
                // "254". Failing that, it is the channel whose "254" record has the highest
                // stepID, with ties going to the later channel because of >=.
                int nMax = 0;//总数据长度
                int nMaxChl = 0;//总数据最长的通道
                List<Tuple<byte, double>> timeTemp = new List<Tuple<byte, double>>();
                foreach (var nChl in listChl)
                {
                    if (TestNdcData == null)
                    {
                        return false;
                    }
                    if (TestNdcData.ContainsKey(nChl) == false)
                    {
                        continue;
                    }
                    if (TestNdcData[nChl].Onechndcdata.Count == 0)
                    {
                        continue;
                    }
                    var onechndcdata = TestNdcData[nChl].Onechndcdata.Last();
                    if(onechndcdata.caveat.Equals("254"))
                    {
                        int nStepID = onechndcdata.stepID;
                        if(nStepID >= nMax)
                        {
                            nMaxChl = nChl;
                            nMax = nStepID;
                        }
                    }
                    else
                    {
                        nMaxChl = nChl;
                        break;
                    }
                }
                // If no channel qualified, nMaxChl is still 0 and channel key 0 is read. A missing
                // key throws into the catch, which returns false.
                timeTemp = TestNdcData[nMaxChl].Onechndcdata.Select(p => new Tuple<byte, double>(p.steptype, p.Temperature)).ToList();
                if (timeTemp.Count == 0)
                {
                    return false;
                }
                // The trace of (steptype, temperature) pairs is appended to the caller's list
                // rather than replacing it.
                listTemp.AddRange(timeTemp);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 20210125处理所有通道的温度探测
        /// </summary>
        /// <param name="dicAllTemp">温度检测通道温度</param>
        /// <returns>成功、失败</returns>
        public bool ProcessEmptyDetection(FixtureStatus fix, ref Dictionary<int, List<Tuple<byte, double>>> dicAllTemp)
        {
            try
            {
                // With no group at all there is nothing to copy from, so the call fails.
                if (dicAllTemp.Count == 0)
                {
                    LogFile.LogErr("所有温度检测点数据个数为0");
                    return false;
                }
                // Each missing group from 1 to 9 receives the same list object as the first
                // enumerated entry, so those groups share one list rather than holding copies.
                var pair = dicAllTemp.First();
                for (int i = 0; i < 9; i++)
                {
                    if (dicAllTemp.ContainsKey(i + 1) == false)
                    {
                        dicAllTemp.Add(i + 1, pair.Value);
                        SendTip(fix.FixtureID, Common.Log.Leaver.WARNING, string.Format(
                            Common.Resource.Resource2.lackTempCheckDataFormat
                            , i + 1, pair.Key
                            ));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region 20210223修改
        /// <summary>
        /// 20210223DCR计算
        /// </summary>
        /// <param name="dTestDCIR">测试的DCIR</param>
        /// <param name="dTemp">该电芯的温度</param>
        /// <returns></returns>
        private double GetFitDcirValue(double dTestDCIR, double dTemp)
        {
            double dFitDCIR = 0;
            try
            {
                double dA = 0;
                double dB = 0;
                double dC = 0;
                double.TryParse(_config.DcrAValue, out dA);
                double.TryParse(_config.DcrBValue, out dB);
                double.TryParse(_config.DcrCValue, out dC);
                // Fitted DCIR is A·(T−25)² + B·(T−25) + C + measured, and unparseable coefficients
                // count as 0. With A=0.01, B=−0.2, C=0.5, T=35 and measured 10, this gives 1 − 2 +
                // 0.5 + 10 = 9.5. At T=25 only C is added.
                dFitDCIR =  dA * Math.Pow(dTemp - 25, 2) + dB * (dTemp - 25) + dC + dTestDCIR;
                return dFitDCIR;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetFitDcirValue函数异常消息{0}", ex.Message));
                return dFitDCIR;
            }
        }
        #endregion     

        /// <summary>
        /// 20210226 分选机数据处理
        /// </summary>
        private List<SingleChlStepData> MELVOFENGetStepData(Informationone AllinNdc, Dictionary<int, List<Tuple<byte, double>>> dicAllTemp, string strTrayCode, int iChlID)
        {
            // One row is produced per record of the channel. Rows built before an exception are
            // still returned.
            List<SingleChlStepData> dataRe = new List<SingleChlStepData>();
            try
            {
                List<oneInformation> chl1ndcdata = new List<oneInformation>();
                chl1ndcdata = AllinNdc.Onechndcdata;
                for (int i = 0; i < chl1ndcdata.Count; i++)
                {
                    SingleChlStepData tempdata;
                    tempdata = new SingleChlStepData();
                    tempdata.DevID = _config.DevConfig;
                    oneInformation item1 = chl1ndcdata[i];
                    tempdata.StepType = item1.cycleID.ToString();
                    tempdata.StepNum = "";
                    tempdata.TrayCode = strTrayCode;
                    tempdata.BraCode = AllinNdc.Barcode;
                    tempdata.RealChlID = iChlID;
                    // Every row carries the channel's first and last record times, so start and
                    // end are the same on all rows.
                    tempdata.StartTime = chl1ndcdata[0].AbsTime;
                    tempdata.EndTime = chl1ndcdata[chl1ndcdata.Count - 1].AbsTime;
                    tempdata.StepTime = chl1ndcdata[i].steptime;
                    item1 = chl1ndcdata[i];
                    tempdata.StepID = item1.stepID.ToString();
                    tempdata.Voltage = chl1ndcdata[i].Voltage;
                    tempdata.Current = chl1ndcdata[i].Current;
                    tempdata.Capacity = chl1ndcdata[i].capacity;
                    tempdata.listTemp = new List<double>();
                    // Row i gets nine temperatures: group t's value at position i, that group's
                    // last value when its trace is shorter, or 0 when the group is absent. Group
                    // traces come from other channels, so they line up with this channel only by
                    // record position.
                    for (int t = 1; t <= 9; t++)
                    {
                        double dTemp = 0;
                        if (dicAllTemp.ContainsKey(t) == true)
                        {
                            if (dicAllTemp[t].Count > i)
                            {
                                dTemp = dicAllTemp[t][i].Item2;
                            }
                            else
                            {
                                dTemp = dicAllTemp[t].Last().Item2;
                            }
                        }
                        tempdata.listTemp.Add(dTemp);
                    }
                    // The device channel is written as device-unit-channel, joined by hyphens.
                    tempdata.DevChl = string.Format("{0}-{1}-{2}", AllinNdc._devID, AllinNdc._unitID, AllinNdc._chlID);
                    dataRe.Add(tempdata);
                }
                return dataRe;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(ex.ToString()));
                return dataRe;
            }
        }
    }
}
