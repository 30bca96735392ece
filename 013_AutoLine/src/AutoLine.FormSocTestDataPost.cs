/*
 * Turns a fixture's per-cell formation (IC) or capacity (SOC) result files into MES uploads, one
 * post per file. Each upload method first resolves the fixture's local data folder and a backup
 * share path, then fills one MesRequestInfo with MES credentials, resource, control-system ID and
 * DC group from configuration and the start mode. It then walks every entry in the data folder,
 * taking the barcode and channel from the underscore-separated file name and parsing the file. It
 * posts the result through PostAnalyFileResult and logs each step. In some start modes,
 * GetBackupFilePath and SharedBackupPathSegment build a per-file backup path under date,
 * resource-layer and formation subfolders.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AutoLine
{
    partial class AutoLine
    {
        /// <summary>
        /// 分析化成文件并上传数据库
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool AnalyAndPostFormTestData(FixtureStatus fix)
        {
            // Any exception below, including a file name that int.Parse or the field indexing
            // rejects, lands in the catch and turns into a false return with an error tip.
            try
            {
                string msg = "";
                string exMsg = "";
                string path = fix.BaseDataPath;//该夹具的化成数据存放目录
                string backupSharePath = string.Empty;
                string tLog = string.Empty;
                #region 共享路径
                // These five modes keep all backup files under one configured root, while other
                // modes use a per-formation folder under DefaultFormPath.
                if (StartModee == Common.SystemSet.StartMode.LG_SZ
                    || StartModee == SystemSet.StartMode.CALB_QH
                    || StartModee == SystemSet.StartMode.L52_QH
                    || StartModee == SystemSet.StartMode.YD_QH
                    || StartModee == SystemSet.StartMode.HYUNDAIUlsan)
                {
                    backupSharePath = Config.TrayIDAndRetestPath;
                }
                else
                {
                    // For example, DefaultFormPath + "F1" + "\\" + StrFileName gives the
                    // formation's share folder for this fixture.
                    backupSharePath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName; // 夹具共享文件夹位置
                }
                #endregion

                // The value read from the ini file is stored back on fix, so later calls skip the
                // read; the data-file loop uses it as PROCESSFILEPATH for this mode.
                if (StartModee == Common.SystemSet.StartMode.HYUNDAIUlsan && string.IsNullOrWhiteSpace(fix.CurrentUseProcedurePath))
                {
                    fix.CurrentUseProcedurePath = ReadIniStr($"CurrentUseProcedurePath{fix.FixtureID}", "");
                }
                DirectoryInfo TheFolder = new DirectoryInfo(path); // 备份路径 化成数据存放目录
                // Both the local data folder and the backup share must exist before any upload
                // starts; each failure sets fix.Errorr and shows a tip.
                if (!TheFolder.Exists)
                {
                    fix.Errorr = Common.Resource.Resource.TherrPT0Send10 + ":" + path;
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(backupSharePath))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.TherrPT0Send11);
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return false;
                }
                DirectoryInfo TheFolderBK = new DirectoryInfo(backupSharePath);
                if (!TheFolderBK.Exists)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.TherrPT1Send7, backupSharePath);
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return false;
                }
                //操作上传web服务参会的数据库连接参数
                MesRequestInfo connetSQL = new MesRequestInfo();
                #region 02.赋值Mes连接的相关参数

                // Every listed MES setting must be non-blank, or the method stops with the
                // CAtlMes0Send15 error and nothing is uploaded.
                if (!string.IsNullOrWhiteSpace(_config.MesSite)
                    && !string.IsNullOrWhiteSpace(_config.MesOperation)
                    && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                    && !string.IsNullOrWhiteSpace(_config.MesResource)
                    && !string.IsNullOrWhiteSpace(_config.MesUserName)
                    && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                    && !string.IsNullOrWhiteSpace(_config.MesURL)
                    && !string.IsNullOrWhiteSpace(_config.MesTimeout)
                    && !string.IsNullOrWhiteSpace(_config.MesAtivityID)
                    && !string.IsNullOrWhiteSpace(_config.MesUser)
                    && !string.IsNullOrWhiteSpace(_config.MesDcGroupVers)
                    )
                {
                    connetSQL.MesUserName = _config.MesUserName;
                    connetSQL.MesPasswd = _config.MesPasswd;
                    connetSQL.Site = _config.MesSite;
                    connetSQL.Operation = _config.MesOperation;
                    connetSQL.OperatRevision = _config.MesOperVersion;
                    connetSQL.DcGroupVerison = _config.MesDcGroupVers;
                    connetSQL.User = _config.MesUser;
                    connetSQL.ActivityID = _config.MesAtivityID;

                    // In these modes the MES resource comes from a per-fixture lookup rather than
                    // the single configured MesResource; oid is reported in the error message when
                    // the lookup fails.
                    if (StartModee == SystemSet.StartMode.LG_SZ
                        || StartModee == Common.SystemSet.StartMode.CALB_QH
                        || StartModee == Common.SystemSet.StartMode.YD_QH
                        || StartModee == Common.SystemSet.StartMode.L52_QH
                        || StartModee == SystemSet.StartMode.HYUNDAIUlsan)
                    {
                        var mesResource = string.Empty;
                        var oid = 0;
                        if (!GetResource_ToFixID(fix.FixtureID, ref mesResource, ref oid))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.Export10PPM1Send4, oid);
                            SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                            return false;
                        }
                        connetSQL.Resource = mesResource;
                    }
                    else
                    {
                        connetSQL.Resource = _config.MesResource;
                    }
                    //满足 【容调】 在mes中设备号固定，工站号跟随扫盘条码
                    if ((SystemSet.StartMode.CALB_QH == StartModee
                        || SystemSet.StartMode.YD_QH == StartModee))
                    {
                        var nDev = 0;
                        var nStep = 0;
                        var mesStep = string.Empty;
                        if (!GetDevStationToFixID(fix.FixtureID, ref mesStep, ref nDev, ref nStep))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.error, string.Format(Common.Resource.Resource2.mesGetStepEmpty, nDev, nStep));
                            return false;
                        }
                        connetSQL.Operation = mesStep;
                    }


                    connetSQL.MesTimeOut = _config.MesTimeout;

                    //获取映射盘格的连接

                    string strMesUrl = "";

                    // The post URL is resolved per fixture and mode; without it no request can be
                    // sent.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strMesUrl))
                    {
                        fix.Errorr = Common.Resource.Resource.mesUrlErr;
                        SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                        return false;
                    }
                    connetSQL.URL = strMesUrl;

                    // When no DC group is configured, a retest posts under "*B" and a first test
                    // under "*A".
                    if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                    {
                        if (fix.Retest) connetSQL.DcGroup = "*B";
                        else connetSQL.DcGroup = "*A";
                    }
                    else
                    {
                        connetSQL.DcGroup = _config.MesDcGroup;
                    }
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.CAtlMes0Send15);
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return false;
                }
                #endregion
                int layerNumber; //指代MES系列号
                // These modes send the layer number from GetMesWantLayerNumber, zero-padded to two
                // digits, for example 3 becomes "03".
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_SZ
                    || Common.SystemSet.StartMode.CALB_QH == StartModee
                    || Common.SystemSet.StartMode.YD_QH == StartModee
                    || Common.SystemSet.StartMode.L52_QH == StartModee)
                {
                    layerNumber = GetMesWantLayerNumber(fix);
                    connetSQL.ControlSystemID = string.Format("{0:00}", layerNumber);
                }
                else if (Common.SystemSet.StartMode.HYUNDAIUlsan == StartModee)
                {
                    // Fixture IDs 1 to 22 report control system "01", and IDs above 22 report
                    // "02".
                    if (fix.FixtureID <= 22)
                        connetSQL.ControlSystemID = "01";
                    else
                        connetSQL.ControlSystemID = "02";
                }
                else
                {
                    // Other modes use the fixture ID itself, for example fixture 7 gives "07".
                    connetSQL.ControlSystemID = string.Format("{0:00}", fix.FixtureID); ;
                }
                connetSQL.FixId = string.Format("{0:00}", fix.FixtureID);//夹具编号

                // The count covers files and subdirectories alike; it drives the empty-folder
                // check and the "u of count" progress tip.
                int count = TheFolder.GetFileSystemInfos().Count();//path文件夹里面的文件总数
                if (count == 0)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.TherrPT1Send8, path);
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return false;
                }
                if (Common.SystemSet.StartMode.CALB_QH == StartModee || Common.SystemSet.StartMode.YD_QH == StartModee)
                {
                    #region 调用wcf接口Wip_AST_Query查询Tray信息
                    // The tray code is fetched only when the fixture does not already hold one,
                    // and the fetched value is stored on fix for later calls.
                    if (string.IsNullOrWhiteSpace(fix.TrayCode))
                    {
                        string rerr = "";
                        var strFlowType1 = "";
                        if (!GetTrayIdAndFlowType(fix, ref rerr, ref strFlowType1))
                        {
                            fix.Errorr = Common.Resource.Resource.getTrayCodeFailed;
                            SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                            return false;
                        }
                        fix.TrayCode = rerr;
                    }
                    connetSQL.TrayCode = fix.TrayCode;
                    #endregion 调用wcf接口Wip_AST_Query查询Tray信息

                    #region 获取漏率和工艺文件路径
                    //上传mes参数的时候要获取测试漏率值
                    connetSQL.ICStartLeak = ReadIniStr($"dLeakRate{fix.FixtureID}", "dLeakRateNull");

                    if (connetSQL.ICStartLeak == "dLeakRateNull")
                    {
                        fix.Errorr = Common.Resource.Resource.dLeakRateNull;
                        SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(fix.CurrentUseProcedurePath))
                    {
                        fix.CurrentUseProcedurePath = ReadIniStr($"CurrentUseProcedurePath{fix.FixtureID}", "");
                    }
                    connetSQL.ProcessfilePath = fix.CurrentUseProcedurePath;
                    #endregion
                }
                int u = 1; //当前文件序号
                bool bMesReportSuccess = false;//上传至少有一个电芯上传成功即可认为成功
                FixtureStatus fCal = fix;
                // Incremented once per call before any file is posted, whatever the outcome.
                fCal.MESUpDataAbnormalCount++;

                #region 发送开始MES日志
                tLog = string.Format(Common.Resource.Resource1.Export10PPM1LogMES2, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, tLog);
                #endregion
                #region 方壳无MES站点，保留日志号
                // These modes also log the resource and tray code once at the start of the upload.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_SZ
                    || StartModee == Common.SystemSet.StartMode.CALB_QH
                    || StartModee == Common.SystemSet.StartMode.YD_QH
                    || StartModee == Common.SystemSet.StartMode.L52_QH)
                {//保留日志号
                    tLog = string.Format(Common.Resource.Resource2.Export10PPM2LogMES1, connetSQL.Resource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, tLog);
                }
                #endregion
                // connetSQL is reused for every file, so any field not reassigned in an iteration
                // keeps the previous file's value.
                foreach (FileSystemInfo nextFolder in TheFolder.GetFileSystemInfos())//读取文件夹里面的文件名
                {
                    string strFileName = nextFolder.FullName;//获取文件名完整路径

                    string backupSharePathToMES = backupSharePath + "\\";

                    // The last backslash-separated segment is the bare file name, which is
                    // appended to the share path.
                    string[] fileNameArr = strFileName.Split(new String[] { "\\" }, StringSplitOptions.None);
                    int fileNameArrLen = fileNameArr.Count();
                    var fileName = fileNameArr[fileNameArrLen - 1];
                    backupSharePathToMES += fileName;

                    if (StartModee == Common.SystemSet.StartMode.HYUNDAIUlsan)
                    {
                        // For HYUNDAIUlsan the backup path is rebuilt under date, resource-layer
                        // and formation subfolders; if that fails, the whole upload stops at once.
                        if (!GetBackupFilePath(fix, backupSharePath, nextFolder.Name, ref backupSharePathToMES))
                        {
                            return false;
                        }
                    }
                    // The file name is split on underscores: field 0 is the barcode and field 3
                    // the channel. For example "A_B_C_5_x" gives barcode "A" and ChannelID "05".
                    string[] arrFileName = fileName.Split(new String[] { "_" }, StringSplitOptions.None);
                    connetSQL.ChannelID = string.Format("{0:00}", int.Parse(arrFileName[3]));
                    connetSQL.StrBarcode = arrFileName[0];
                    connetSQL.BackupPath = backupSharePathToMES;//备机绝对路径
                    // The directory part keeps its trailing backslash, because the file name's
                    // length is cut from the end of the full path.
                    connetSQL.PROCESSFILEPATH = strFileName.Substring(0, strFileName.Length - fileName.Length);//文件目录
                    if (StartModee == SystemSet.StartMode.HYUNDAIUlsan)
                        connetSQL.PROCESSFILEPATH = fix.CurrentUseProcedurePath;

                    connetSQL.FORIGDATA = strFileName.Substring(0, strFileName.Length - fileName.Length);//文件目录
                    int nfilterChl;
                    // Parsing "05" back to 5 makes the key "5", so DictTotalCap is looked up
                    // without the leading zero.
                    int.TryParse(connetSQL.ChannelID, out nfilterChl);
                    if (fix.DictTotalCap.ContainsKey(string.Format("{0}", nfilterChl)))
                    {
                        connetSQL.TotalCap = fix.DictTotalCap[string.Format("{0}", nfilterChl)];
                    }
                    else
                    {
                        // A channel with no computed total capacity is sent as "0" and logged.
                        connetSQL.TotalCap = string.Format("0");
                        LogFile.LogHit($"没有计算通道{nfilterChl}全时容量值");
                    }

                    string strLogSplit = string.Empty;
                    // In these modes each log line is prefixed with the channel and barcode tags;
                    // other modes leave the prefix empty.
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_SZ
                        || StartModee == Common.SystemSet.StartMode.CALB_QH
                        || StartModee == Common.SystemSet.StartMode.YD_QH
                        || StartModee == Common.SystemSet.StartMode.L52_QH)
                    {
                        strLogSplit = string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>", connetSQL.ChannelID, connetSQL.StrBarcode);
                    }

                    #region 方壳无压力，传空值
                    if (string.IsNullOrWhiteSpace(fix.Press))
                    {
                        // The "0" is written back to fix, so every later file, and later calls,
                        // see the same pressure.
                        fix.Press = "0";
                    }
                    #endregion
                    connetSQL.FPRESS = fix.Press;//注液压力
                    #region 方壳无MES站点，保留日志号   MES 其他参数获取
                    // ENDTIME is the moment of upload, set before the data file is parsed.
                    connetSQL.ENDTIME = DateTime.Now.ToString();

                    // A failed load or missing time and temperature fields are only logged; the
                    // upload below still runs with whatever connetSQL holds.
                    if (LoadFormTestData(fix, strFileName, connetSQL))
                    {
                        if (SystemSet.StartMode.CALB_QH == StartModee || SystemSet.StartMode.YD_QH == StartModee)
                        {//化成结束时间，层板结束温度，化成最高温度，相关值为做Exco测试时输入
                            if (string.IsNullOrWhiteSpace(connetSQL.FOSTATIME)
                                || string.IsNullOrWhiteSpace(connetSQL.FOSTARTTEMP)
                                || string.IsNullOrWhiteSpace(connetSQL.ICOutTime)
                                || string.IsNullOrWhiteSpace(connetSQL.HighTemp))
                            {
                                tLog = $"夹具{fix.FixtureID} 获取条码：{connetSQL.StrBarcode}相应的启动时间和层板温度，结束时间和最高温度为空";
                                LogFile.LogErr(tLog);
                            }
                        }
                        else if (string.IsNullOrWhiteSpace(connetSQL.FOSTATIME) || string.IsNullOrWhiteSpace(connetSQL.FOSTARTTEMP))
                        {
                            tLog = $"夹具{fix.FixtureID} 获取条码：{connetSQL.StrBarcode}相应的启动时间和层板温度为空";
                            LogFile.LogErr(tLog);
                        }
                    }
                    else
                    {
                        tLog = $"夹具{fix.FixtureID}加载单个电芯的测试数据文件：{strFileName} 失败，无法获取需要的参数";
                        LogFile.LogErr(tLog);
                    }
                    #endregion
                    #region 上传MES
                    // A fresh parameter object per file keeps one cell's parsed values from
                    // leaking into the next post.
                    CATL.MES.CellTest.CellICTestParams cICTestParams = new CATL.MES.CellTest.CellICTestParams();
                    LogFile.LogHit($"夹具{fix.FixtureID}开始调用解析化成文件接口： ParseICLogFile 解析文件: {strFileName}");
                    //这里解析化成文件是用的备份文件进行解析
                    AnalysisFormFile_IC(fix.FixtureID, strFileName, backupSharePathToMES, ref cICTestParams, out msg, out exMsg);
                    //记录备机路径
                    tLog = Common.Resource.Resource.Export10PPM0LogMES2 + backupSharePathToMES;
                    LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, strLogSplit + tLog);
                    // msg and exMsg from the parse are only logged; the post follows whatever they
                    // contain.
                    LogFile.LogHit($"夹具{fix.FixtureID}调用解析化成文件接口结束： ParseICLogFile 返回的消息 MSG：{msg}  ExMessage: {exMsg}");

                    // The password is passed through MesPasswdEncryptedString, so the log never
                    // holds it in plain form.
                    tLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES4, connetSQL.Site, connetSQL.MesUserName, MesPasswdEncryptedString(connetSQL.MesPasswd), connetSQL.Operation,
                       connetSQL.OperatRevision, connetSQL.Resource, connetSQL.ControlSystemID, connetSQL.ChannelID, connetSQL.StrBarcode,
                       connetSQL.User, connetSQL.DcGroup, connetSQL.DcGroupVerison, connetSQL.ActivityID, connetSQL.MesTimeOut, connetSQL.URL);
                    LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, strLogSplit + tLog);
                    LogFile.LogHit(tLog);//组合一个拆开的Log
                    bool postFlag = false;//判断该电芯数据是否上传成功
                    WebReference_postIC.mipostICResultExResponse ret = new WebReference_postIC.mipostICResultExResponse();
                    // The elapsed milliseconds around the post are logged together with the MES
                    // return code and message.
                    DateTime preMESTime = DateTime.Now;
                    // The MES operation depends on the mode: LG_SZ posts as N2, CALB_QH and YD_QH
                    // as QH_FORM, L52_QH as L52_IC and every other mode as FORM with no log
                    // prefix.
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG_SZ)
                    {
                        postFlag = PostAnalyFileResult(fix, connetSQL, cICTestParams, eMesOpera.N2, ref ret, strLogSplit);
                    }
                    else if (Common.SystemSet.StartMode.CALB_QH == StartModee || Common.SystemSet.StartMode.YD_QH == StartModee)
                    {
                        postFlag = PostAnalyFileResult(fix, connetSQL, cICTestParams, eMesOpera.QH_FORM, ref ret, strLogSplit);
                    }
                    else if (Common.SystemSet.StartMode.L52_QH == _sysConfig.sysSet.StartModee)
                    {
                        postFlag = PostAnalyFileResult(fix, connetSQL, cICTestParams, eMesOpera.L52_IC, ref ret, strLogSplit);
                    }
                    else
                    {
                        postFlag = PostAnalyFileResult(fix, connetSQL, cICTestParams, eMesOpera.FORM, ref ret, "");
                    }
                    double milMESTime = (DateTime.Now - preMESTime).TotalMilliseconds;
                    // A null @return means no result body came back, which is logged as an error
                    // while postFlag still decides success.
                    if (ret.@return != null)
                    {
                        tLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, milMESTime, ret.@return.code, ret.@return.message);
                        LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, strLogSplit + tLog);
                    }
                    else
                    {
                        tLog = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                        LogMESHit(fix.FixtureID, Log.Leaver.error, SystemSet.InterfaceType.Format, strLogSplit + tLog);
                    }
                    if (postFlag)
                    {
                        bMesReportSuccess = true;
                        // MESUpDataIsOK is set on the first successful file and is not cleared
                        // here when later files fail.
                        fix.MESUpDataIsOK = true;
                        tLog = string.Format(Common.Resource.Resource1.Export10PPM1LogMES1, strFileName);
                        LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, strLogSplit + tLog);
                    }
                    else
                    {
                        tLog = string.Format(Common.Resource.Resource1.Export10PPM1LogMES3, strFileName);
                        LogMESHit(fix.FixtureID, Log.Leaver.error, SystemSet.InterfaceType.Format, strLogSplit + tLog);
                    }
                    #endregion

                    // The progress tip shows the 1-based position, for example "3 of 40"; u
                    // advances even when the post fails.
                    tLog = string.Format(Common.Resource.Resource2.Export10PPM2Send1, u, count);
                    SendTip(fix.FixtureID, Log.Leaver.info, strLogSplit + tLog);
                    u++;
                }
                // The call succeeds only if at least one post succeeded. In the four listed modes,
                // a failed UpdateN2ExportCount still returns false after the uploads.
                if (bMesReportSuccess)
                {
                    if (StartModee == Common.SystemSet.StartMode.LG_SZ
                        || StartModee == Common.SystemSet.StartMode.CALB_QH
                        || StartModee == Common.SystemSet.StartMode.YD_QH
                        || StartModee == Common.SystemSet.StartMode.L52_QH)
                    {
                        if (!UpdateN2ExportCount(fix))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                fix.Errorr = Common.Resource.Resource.TherrPT0Send12;
                SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr + ":" + ex.Message);
                LogFile.LogErr(fix.Errorr + ":" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Appends "date\\resource_layer\\formation\\" to the given path and creates that
        /// directory. The ref string changes only at the end, so on an early failure the caller's
        /// value is left as it was; the input must end with a backslash.
        /// </summary>
        private bool SharedBackupPathSegment(FixtureStatus fix, ref string strSharedBackup)
        {
            try
            {
                string fileAddress = string.Empty;
                DateTime startEntity;//测试完成后的启动时间  
                #region 获取启动时间    
                if (!GetStartTime(fix, out startEntity))
                {
                    return false;
                }
                // The date folder comes from the fixture's start time, not the current time, for
                // example "2024-01-05\\".
                string strDateTime = startEntity.ToString("yyyy-MM-dd");
                fileAddress += string.Format("{0}\\", strDateTime);//日期

                string strMesResource = string.Empty;
                int oid = 0;
                if (!GetResource_ToFixID(fix.FixtureID, ref strMesResource, ref oid))
                {
                    fix.Errorr = Common.Resource.Resource.device + "：" + oid.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return false;
                }

                int confirmNumber = GetMesWantLayerNumber(fix);
                // The layer number is padded to two digits, for example resource R with layer 3
                // gives "R_03\\".
                fileAddress += string.Format("{0}_{1:D2}\\", strMesResource, confirmNumber);//C{P0Num}{EqNum}_{layerNumber}
                //新增加一个目录 2022/11/16
                fileAddress += string.Format("{0}\\", fix.FormationName);//化成号
                strSharedBackup += fileAddress; ;
                DirectoryInfo path = new DirectoryInfo(strSharedBackup);
                // DirectoryInfo.Create does nothing if the folder already exists, so repeated
                // calls for the same fixture are harmless.
                path.Create();
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = Common.Resource.Resource.sharePathErr;
                SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                LogFile.LogErr(string.Format("共享路径细分失败:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 分析容量文件并上传数据库
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private void AnalyAndPostSocTestData(FixtureStatus fix)
        {
            // Failures here only produce tips and an early return; the caller gets no result
            // value.
            string msg = "";
            string exMsg = "";
            string startTime = "";
            string path = fix.BaseDataPath;//该夹具的化成数据存放目录
            string backupSharePath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName; // 夹具共享文件夹位置
            string tLog = "";
            // LG_NJ and LG_WEIHAI use the configured backup root and build a per-file subfolder
            // path in the loop below.
            if (StartModee == Common.SystemSet.StartMode.LG_NJ || StartModee == Common.SystemSet.StartMode.LG_WEIHAI)
            {
                backupSharePath = Config.BackupSharePath;
            }
            if (string.IsNullOrWhiteSpace(fix.ProcessStep))
            {
                // The process step is cached on fix from the ini file; a blank value stops the
                // upload.
                fix.ProcessStep = ReadIniStr($"ProcessStep{fix.FixtureID}", "");
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    SendTip(fix.FixtureID, Log.Leaver.error, Common.Resource.Resource.Export10PPM0Send4);
                    return;
                }
            }
            // int.Parse throws on a non-numeric step, and this method has no catch, so the
            // exception reaches the caller.
            int processStep = int.Parse(fix.ProcessStep);

            DirectoryInfo TheFolder = new DirectoryInfo(path); //备份路径
            if (!TheFolder.Exists)
            {
                SendTip(fix.FixtureID, Log.Leaver.error, Common.Resource.Resource.Export10PPM0Send5);
                return;
            }
            DirectoryInfo TheFolderBK = new DirectoryInfo(backupSharePath);
            if (!TheFolderBK.Exists)
            {
                SendTip(fix.FixtureID, Log.Leaver.error, Common.Resource.Resource.Export10PPM0Send6);
                return;
            }

            MesRequestInfo connetSQL = new MesRequestInfo();
            #region 赋值LG的资源
            // IDs up to 4 use Resource1, IDs 5 to 8 use Resource2 and IDs 9 to 12 use Resource3;
            // any other ID passes this block without setting Resource.
            if (fix.FixtureID <= 4)
            {
                if (!string.IsNullOrWhiteSpace(_config.Resource1))
                {
                    connetSQL.Resource = _config.Resource1;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export10PPM0Send7);
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return;
                }
            }
            else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
            {
                if (!string.IsNullOrWhiteSpace(_config.Resource2))
                {
                    connetSQL.Resource = _config.Resource2;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export10PPM0Send8);
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return;
                }
            }
            else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
            {
                if (!string.IsNullOrWhiteSpace(_config.Resource3))
                {
                    connetSQL.Resource = _config.Resource3;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export10PPM0Send9);
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return;
                }
            }
            #endregion
            #region 赋值Mes连接的相关参数
            // Unlike the formation path, MesResource and MesTimeout are not part of this check,
            // since the resource comes from the fixture ranges above.
            if (!string.IsNullOrWhiteSpace(_config.MesSite)
                && !string.IsNullOrWhiteSpace(_config.MesOperation)
                && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                && !string.IsNullOrWhiteSpace(_config.MesUserName)
                && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                && !string.IsNullOrWhiteSpace(_config.MesDcGroupVers)
                && !string.IsNullOrWhiteSpace(_config.MesUser)
                && !string.IsNullOrWhiteSpace(_config.MesAtivityID)
                && !string.IsNullOrWhiteSpace(_config.MesURL)
                )
            {
                connetSQL.MesUserName = _config.MesUserName;
                connetSQL.MesPasswd = _config.MesPasswd;
                connetSQL.Site = _config.MesSite;
                connetSQL.Operation = _config.MesOperation;
                connetSQL.OperatRevision = _config.MesOperVersion;
                connetSQL.DcGroupVerison = _config.MesDcGroupVers;
                connetSQL.User = _config.MesUser;
                connetSQL.ActivityID = _config.MesAtivityID;
                connetSQL.MesTimeOut = _config.MesTimeout;


                //获取映射盘格的连接
                string strMesUrl = "";
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strMesUrl))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                    return;
                }
                connetSQL.URL = strMesUrl;

                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    if (fix.Retest) connetSQL.DcGroup = "*B";
                    else connetSQL.DcGroup = "*A";
                }
                else
                {
                    connetSQL.DcGroup = _config.MesDcGroup;
                }


            }
            else
            {
                fix.Errorr = string.Format(Common.Resource.Resource.CAtlMes0Send15);
                SendTip(fix.FixtureID, Log.Leaver.error, fix.Errorr);
                return;
            }
            #endregion
            if (StartModee == Common.SystemSet.StartMode.LG_DFM || Common.SystemSet.StartMode.LG_NJ == StartModee || Common.SystemSet.StartMode.LG_WEIHAI == StartModee)
            {
                // Reduces the ID into 1 to 4 by subtracting 4 repeatedly, for example fixture 7
                // gives 3 and fixture 8 gives 4; an ID of 0 or below stays as it is.
                int cyc = fix.FixtureID;
                while (cyc - 4 > 0)
                {
                    cyc = cyc - 4;
                }
                connetSQL.ControlSystemID = string.Format("{0:00}", cyc);
            }
            else if (Common.SystemSet.StartMode.HYUNDAIUlsan == StartModee)
            {
                // Here fixture IDs of 22 and above report "01", and lower IDs report "02".
                if (fix.FixtureID >= 22)
                    connetSQL.ControlSystemID = "01";
                else
                    connetSQL.ControlSystemID = "02";
            }
            else
            {
                connetSQL.ControlSystemID = string.Format("{0:00}", fix.FixtureID); ;
            }
            connetSQL.FixId = string.Format("{0:00}", fix.FixtureID);//夹具编号
            int count = TheFolder.GetFileSystemInfos().Count();//path文件夹里面的文件总数
            if (count == 0)
            {
                System.String sharePath = String.Format(Common.Resource.Resource1.TherrPT1Send8, path);
                SendTip(fix.FixtureID, Log.Leaver.error, sharePath);
                return;
            }

            SendTip(fix.FixtureID, Log.Leaver.info, string.Format(Common.Resource.Resource2.Export10PPM2Send2, path, count));


            // connetSQL and startTime are shared across iterations; a field that is not reassigned
            // keeps the previous file's value.
            foreach (FileSystemInfo nextFolder in TheFolder.GetFileSystemInfos())//读取文件夹里面的文件名
            {

                string strFileName = nextFolder.FullName;//获取文件名完整路径
                string strBackupPath = backupSharePath + "\\";
                string[] strarr = strFileName.Split(new String[] { "\\" }, StringSplitOptions.None);
                int len = strarr.Count();
                strBackupPath += strarr[len - 1];
                if (StartModee == Common.SystemSet.StartMode.LG_NJ || StartModee == Common.SystemSet.StartMode.LG_WEIHAI)
                {
                    // A failed backup path build ends the whole upload, so remaining files are not
                    // posted.
                    if (!GetBackupFilePath(fix, backupSharePath, nextFolder.Name, ref strBackupPath))
                    {
                        return;
                    }

                }

                string[] strarr2 = strarr[len - 1].Split(new String[] { "_" }, StringSplitOptions.None);
                // The same underscore layout applies: field 0 is the barcode and field 3 the
                // channel. A name without a numeric channel field is skipped.
                int nChlField;
                if (strarr2.Length < 4 || !int.TryParse(strarr2[3], out nChlField))
                {
                    continue;
                }
                connetSQL.ChannelID = string.Format("{0:00}", nChlField);
                connetSQL.StrBarcode = strarr2[0];
                connetSQL.BackupPath = strBackupPath;
                // The directory part of the data file, with its trailing backslash, is sent as
                // SocDataPath.
                connetSQL.SocDataPath = strFileName.Substring(0, strFileName.Length - strarr[len - 1].Length);//文件目录
                int nfilterChl;
                int.TryParse(connetSQL.ChannelID, out nfilterChl);
                if (fix.DictTotalCap.ContainsKey(string.Format("{0}", nfilterChl)))
                {
                    connetSQL.TotalCap = fix.DictTotalCap[string.Format("{0}", nfilterChl)];
                }
                else
                {
                    connetSQL.TotalCap = string.Format("0");
                    LogFile.LogHit($"没有计算通道{nfilterChl}全时容量值");
                }


                // LoadSocTestData returns the start time through startTime; SocStartTime is only
                // set when that value is non-blank.
                if (LoadSocTestData(fix, strFileName, ref startTime))
                {
                    if (!string.IsNullOrWhiteSpace(startTime))
                    {
                        connetSQL.SocStartTime = startTime;
                    }
                    else
                    {
                        tLog = $"夹具{fix.FixtureID} 获取条码：{connetSQL.StrBarcode}相应的启动时间为空";
                        LogFile.LogErr(tLog);
                    }

                }
                else
                {
                    tLog = $"夹具{fix.FixtureID}加载单个电芯的测试数据文件：{strFileName} 失败，无法获取相应的启动时间";
                    LogFile.LogErr(tLog);
                }

                CATL.MES.CellTest.CellDGTestParams cDGTestParams = new CATL.MES.CellTest.CellDGTestParams();
                LogFile.LogHit($"开始调用解析容量文件接口： ParseDGLogFile 解析文件: {strFileName}");
                // processStep, parsed once before the loop, is passed to every file's parse.
                AnalysisSOCFile(strFileName, strBackupPath, processStep, ref cDGTestParams, out msg, out exMsg); //这里解析容量文件是用的备份文件进行解析
                LogFile.LogHit($"调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{msg}  ExMessage: {exMsg}");
                // 调用接口上传解析的容量文件
                tLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES4, connetSQL.Site, connetSQL.MesUserName, MesPasswdEncryptedString(connetSQL.MesPasswd), connetSQL.Operation,
                connetSQL.OperatRevision, connetSQL.Resource, int.Parse(connetSQL.ControlSystemID), int.Parse(connetSQL.ChannelID), connetSQL.StrBarcode,
                connetSQL.User, connetSQL.DcGroup, connetSQL.DcGroupVerison, connetSQL.ActivityID, connetSQL.MesTimeOut, connetSQL.URL);
                WebReference_postIC.mipostICResultExResponse ret = new WebReference_postIC.mipostICResultExResponse();
                LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, tLog);//组合一个拆开的Log
                DateTime preMESTime = DateTime.Now;
                // Each capacity file is posted as the SOC operation with no log prefix; a failed
                // post is logged and the loop moves on to the next file.
                bool postFlag = PostAnalyFileResult(fix, connetSQL, cDGTestParams, eMesOpera.SOC, ref ret, "");
                double milMESTime = (DateTime.Now - preMESTime).TotalMilliseconds;
                if (ret.@return != null)
                {
                    tLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, milMESTime, ret.@return.code, ret.@return.message);
                    LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, tLog);
                }
                else
                {
                    tLog = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                    LogMESHit(fix.FixtureID, Log.Leaver.error, SystemSet.InterfaceType.Format, tLog);
                }
                if (postFlag)
                {
                    tLog = string.Format(Common.Resource.Resource2.Export10PPM2LogMES2, fix.FixtureID, strFileName);
                    LogMESHit(fix.FixtureID, Log.Leaver.info, SystemSet.InterfaceType.Format, tLog);
                }
                else
                {
                    tLog = string.Format(Common.Resource.Resource2.Export10PPM2LogMES3, fix.FixtureID, strFileName);
                    LogMESHit(fix.FixtureID, Log.Leaver.error, SystemSet.InterfaceType.Format, tLog);
                }
            }
            return;
        }
        /// <summary>
        /// Builds the per-file backup path as base + "\\" + the SharedBackupPathSegment folders +
        /// file name, creating those folders on the way. It returns false, leaving
        /// strBackupFilePath holding only the base and a backslash, when the segment cannot be
        /// built.
        /// </summary>
        protected bool GetBackupFilePath(FixtureStatus fix, string strBackupPath, string strFileName, ref string strBackupFilePath)
        {
            strBackupFilePath = strBackupPath + "\\";
            //SharedBackupPathSegment 函数需要斜杠结尾
            if (!SharedBackupPathSegment(fix, ref strBackupFilePath))
            {
                return false;
            }
            strBackupFilePath = strBackupFilePath + strFileName;
            return true;
        }

        /// <summary>
        /// Formats the MES password for logs: masked asterisks unless encrypted display is enabled,
        /// in which case the password is encrypted and prefixed with the Encrypted label.
        /// </summary>
        private string MesPasswdEncryptedString(string strMesPasswd)
        {
            if (!_config.bPasswordEncryptedDisplay)
            {
                return "******";
            }

            return $"[{Common.Resource.Resource.Encrypted}]{Common.EncryptedString.Encryption(strMesPasswd)}";
        }

        /// <summary>
        /// Deserializes a JSON object into a string-keyed dictionary; a parse failure is rethrown
        /// as a new Exception that carries only the original message.
        /// </summary>
        private Dictionary<string, Object> JsonToDictionary(string jsonData)
        {
            System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();

            try
            {
                return jss.Deserialize<Dictionary<string, Object>>(jsonData);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
