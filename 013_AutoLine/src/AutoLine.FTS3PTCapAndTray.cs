/*
 * Parses each channel's capacity log file for a fixture and posts the parsed values, plus extra
 * per-channel values, to a remote interface through Post3PTMipostDataToFTS. It also drives the
 * fixture's outbound tray notice, press-release request, process-complete call, heartbeats and
 * storage-location lock, based on PLC status bits read from the fixture's device. The three
 * parse-and-post methods follow one path. They resolve the process step from the fixture or the
 * ini file, check the source and form directories, then take the channel from each file name, pick
 * the left or right tray, parse the file and post the result. Results reach callers only through
 * fields on FixtureStatus: StepTestResult, MESUpDataAbnormalCount, MESUpDataIsOK, the Send* flags
 * and Errorr. Outbound tray notices started through RunNoticeOutputTrayThread run on at most one
 * background thread at a time, tracked by _threadSendOutPutTray and _currOutPutTrayFixID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using static Common.Log;
using Common.Resource;
using Drarira.Mass.Platform;
using AutoLine.WebReference_postIC;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Network;

namespace AutoLine
{
    /// <summary>
    /// 主控类，调用该类进行截面之间的通信、客户模组和FCS模组通信、输入IC读取和输出
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Returns false only when the process step is missing, a directory is missing, the source
        /// directory is empty, or an exception escapes. It returns true once the loop ends even if
        /// no channel parsed or posted, so callers must read MESUpDataIsOK and StepTestResult for
        /// per-channel outcomes.
        /// </summary>
        private bool AnalyAndPost3PTCapTestData_AG(FixtureStatus fix)
        {
            string strMsg = "";
            string strExMsg = "";
            try
            {
                string strSrcCapFilePath = fix.BaseDataPath;

                // The form path is used as a directory, checked below with DirectoryInfo. Each
                // parsed result file is written into it under the same name as its source file.
                string primarilyFormFile = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
              
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    // Fallback key is built from the fixture ID, e.g. fixture 3 reads
                    // "ProcessStep3". The value is kept on fix, so later calls skip the ini read.
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");

                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send4);
                        return false;
                    }
                }

                // Int32.Parse throws on non-numeric text. The outer catch then shows the message
                // and returns false.
                Int32 ProcessStep = Int32.Parse(fix.ProcessStep);

                DirectoryInfo di = new DirectoryInfo(strSrcCapFilePath);
                if (!di.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send5);
                    return false;
                }

                //判断*.form文件是否存在
                DirectoryInfo diForm = new DirectoryInfo(primarilyFormFile);
                if (!diForm.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send6);
                    return false;
                }
                             
                //获取形成任务 通道测试结果
                fix.StepTestResult = new int[_config.TotalChlCountEachFix];
                // StepTestResult is reallocated with all zeros on every call, sized
                // TotalChlCountEachFix. Channels with no file or a failed parse keep 0, the value
                // a channel gets when its parsed STEP matches StepCnt.
                Int32 StepCnt = GetStepCnt(fix);

                //上抛MESsite
                MesRequestInfo mesInfo = new MesRequestInfo();
                // The data-collection group is "*B" for a retest and "*A" for a first test.
                if (fix.Retest)
                    mesInfo.DcGroup = "*B";
                else
                    mesInfo.DcGroup = "*A";

                // Two-digit fixture ID, e.g. 7 becomes "07".
                mesInfo.FixId = String.Format("{0:00}", fix.FixtureID);

                // An empty source directory is reported with its path and returns before the
                // abnormal counter is increased.
                if (di.GetFileSystemInfos().Count() == 0)
                {
                    string str = string.Format(Resource1.TherrPT1Send8, strSrcCapFilePath);
                    SendTip(fix.FixtureID, Leaver.System, str);
                    return false;
                }

                // Counted once for each call that reaches the upload loop, whatever the outcome.
                // MESUpDataIsOK is only ever set to true in this method, never cleared.
                fix.MESUpDataAbnormalCount++;
                // GetFileSystemInfos returns subdirectories as well as files. The single mesInfo
                // object is reused for every entry, and each iteration overwrites its channel,
                // tray and path fields.
                foreach (FileSystemInfo subFileInfo in di.GetFileSystemInfos())
                {
                    List<machineIntegrationParametricData> miDataList = new List<machineIntegrationParametricData>();

                    //读取具体数据并上抛
                    string srcCapFile = subFileInfo.FullName;
                    string ResultCapFile = primarilyFormFile + "\\";
                    // The file name is the last backslash-separated segment of the full path. It
                    // is appended to the form directory to build the result file path.
                    var fileinfo = srcCapFile.Split('\\');
                    var filecnt = fileinfo.Count();
                    string curFileName = fileinfo[filecnt - 1];
                    ResultCapFile = ResultCapFile + curFileName;

                    var item = curFileName.Split('_');
                    // The channel comes from the fourth underscore-separated field, e.g.
                    // "BC1_x_y_18_z" gives "18". Fewer than four fields, or a non-numeric field,
                    // throws and ends the whole method through the catch.
                    mesInfo.ChannelID = String.Format("{0:00}", int.Parse(item[3]));

                    int iChlNo=0;
                    // iChlNo is the raw channel before the left/right remap. It is used unpadded
                    // as the dictionary key, so channel "05" looks up key "5".
                    int.TryParse(mesInfo.ChannelID, out iChlNo);
                    // Each precomputed value that is missing for this channel is posted as "0" and
                    // logged, and processing of the channel continues.
                    if (fix.DictTCCCV.ContainsKey(string.Format("{0}", iChlNo)))
                    {
                        mesInfo.TCCCV = fix.DictTCCCV[string.Format("{0}", iChlNo)];
                    }
                    else
                    {
                        mesInfo.TCCCV = string.Format("0");
                        LogFile.LogHit(string.Format("没有计算通道{0}TCCCV", iChlNo));
                    }
                    if (fix.DictCVTemp.ContainsKey(string.Format("{0}", iChlNo)))
                    {
                        mesInfo.CVTemp = fix.DictCVTemp[string.Format("{0}", iChlNo)];
                    }
                    else
                    {
                        mesInfo.CVTemp = string.Format("0");
                        LogFile.LogHit(string.Format("没有计算通道{0}CV差值", iChlNo));
                    }
                    if (fix.DictDVCurr.ContainsKey(string.Format("{0}", iChlNo)))
                    {
                        mesInfo.DVCurr = fix.DictDVCurr[string.Format("{0}", iChlNo)];
                    }
                    else
                    {
                        mesInfo.DVCurr = string.Format("0");
                        LogFile.LogHit(string.Format("没有计算通道{0}DV电流值", iChlNo));
                    }
                    if (fix.DictTotalCap.ContainsKey(string.Format("{0}", iChlNo)))
                    {
                        mesInfo.TotalCap = fix.DictTotalCap[string.Format("{0}", iChlNo)];
                    }
                    else
                    {
                        mesInfo.TotalCap = string.Format("0");
                        LogFile.LogHit(string.Format("没有计算通道{0}全时容量值", iChlNo));
                    }
                    // The floor number from Get3PTFloorNo becomes ControlSystemID. Right-tray
                    // channels add 5 to it.
                    int fno = Get3PTFloorNo(fix.FixtureID);
                    //当通道号大于16时该通道确定为右侧夹具，需要推送右侧夹具数据
                    if (iChlNo > 16)
                    {
                        mesInfo.IsLeftTray = false;
                        mesInfo.TrayCode = fix.TrayCodeRight;
                        mesInfo.ChannelID = String.Format("{0:00}", iChlNo - 16);
                        fno += 5;
                    }
                    else
                    {
                        mesInfo.IsLeftTray = true;
                        mesInfo.TrayCode = fix.TrayCode;
                        mesInfo.ChannelID = String.Format("{0:00}", iChlNo);
                    }
                    mesInfo.ControlSystemID = String.Format("{0:00}", fno);
                    // The cell barcode is the first underscore-separated field of the file name.
                    mesInfo.StrBarcode = item[0];
                    mesInfo.BackupPath = primarilyFormFile;
                    // Keeps the directory part including the trailing backslash, e.g.
                    // "D:\data\a_b_c_1.txt" gives "D:\data\".
                    mesInfo.CapPath = srcCapFile.Substring(0, srcCapFile.Length - curFileName.Length);
                    CATL.MES.CellTest.CellAGTestParams AG_res = new CATL.MES.CellTest.CellAGTestParams();

                    // AG_res is created fresh and passed by ref. The parser may set it to null,
                    // which the check below treats as a failed parse.
                    LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseAGLogFile 解析文件: {0}", srcCapFile));
                    //解析容量文件
                    AnalysisCapFile_AG(srcCapFile, ResultCapFile, ProcessStep, ref AG_res, out strMsg, out strExMsg);

                    LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseAGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMsg));

                    // A failed parse skips only this channel: nothing is posted and its
                    // StepTestResult entry stays 0.
                    if (null == AG_res)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析容量文件接口失败", fix.FixtureID));
                        continue;
                    }
                    // Writes 0 when the parsed STEP equals StepCnt and 1 otherwise. The index uses
                    // the raw channel, so channel 18 writes index 17, and the channel must be
                    // between 1 and TotalChlCountEachFix.
                    fix.StepTestResult[iChlNo - 1] = (AG_res.STEP == StepCnt ? 0 : 1);
                    string strInfo = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES1, mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd), mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, mesInfo.URL);

                    // Posted with operation AG_3PT_BASE. One successful channel sets
                    // MESUpDataIsOK, and a later failed channel does not clear it.
                    if (Post3PTMipostDataToFTS(fix, mesInfo, AG_res, eMesOpera.AG_3PT_BASE, miDataList))
                    {
                        fix.MESUpDataIsOK = true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception aborts the remaining files. The message goes to the operator tip
                // and the full trace to the error log.
                SendTip(fix.FixtureID, Leaver.System, ex.Message);
                LogFile.LogErr("解析和上抛AG测试数据异常：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same flow as the AG method, but it does not build StepTestResult or read StepCnt. It
        /// parses with the DG parser and posts with operation CAPAC4, and its error log text names
        /// DG.
        /// </summary>
        private bool AnalyAndPost3PTCapTestData_BG(FixtureStatus fix)
        {
            string strMsg = "";
            string strExMsg = "";
            try
            {
                string strSrcCapFilePath = fix.BaseDataPath;

                string primarilyFormFile = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;

                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");

                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send4);
                        return false;
                    }
                }

                Int32 ProcessStep = Int32.Parse(fix.ProcessStep);

                DirectoryInfo di = new DirectoryInfo(strSrcCapFilePath);
                if (!di.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send5);
                    return false;
                }

                //判断*.form文件是否存在
                DirectoryInfo diForm = new DirectoryInfo(primarilyFormFile);
                if (!diForm.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send6);
                    return false;
                }

                //上抛MESsite
                MesRequestInfo mesInfo = new MesRequestInfo();
                if (fix.Retest)
                    mesInfo.DcGroup = "*B";
                else
                    mesInfo.DcGroup = "*A";

                mesInfo.FixId = String.Format("{0:00}", fix.FixtureID);

                if (di.GetFileSystemInfos().Count() == 0)
                {
                    string str = string.Format(Resource1.TherrPT1Send8, strSrcCapFilePath);
                    SendTip(fix.FixtureID, Leaver.System, str);
                    return false;
                }

                fix.MESUpDataAbnormalCount++;
                foreach (FileSystemInfo subFileInfo in di.GetFileSystemInfos())
                {
                    List<machineIntegrationParametricData> miDataList = new List<machineIntegrationParametricData>();

                    //读取具体数据并上抛
                    string srcCapFile = subFileInfo.FullName;
                    string ResultCapFile = primarilyFormFile + "\\";
                    var fileinfo = srcCapFile.Split('\\');
                    var filecnt = fileinfo.Count();
                    string curFileName = fileinfo[filecnt - 1];
                    ResultCapFile = ResultCapFile + curFileName;

                    var item = curFileName.Split('_');
                    // int.Parse throws on a non-numeric fourth field and ends the method through
                    // the catch, as in the AG method.
                    mesInfo.ChannelID = String.Format("{0:00}", int.Parse(item[3]));

                    // The floor number is read before the channel remap. Right-tray channels above
                    // 16 add 5, as in the AG method.
                    int fno = Get3PTFloorNo(fix.FixtureID);
                    int iChlNo = 0;
                    int.TryParse(mesInfo.ChannelID, out iChlNo);
                    //当通道号大于16时该通道确定为右侧夹具，需要推送右侧夹具数据
                    if (iChlNo>16)
                    {
                        mesInfo.IsLeftTray = false;
                        mesInfo.TrayCode = fix.TrayCodeRight;
                        mesInfo.ChannelID = String.Format("{0:00}", iChlNo - 16);
                        fno += 5;
                    }
                    else
                    {
                        mesInfo.IsLeftTray = true;
                        mesInfo.TrayCode = fix.TrayCode;
                        mesInfo.ChannelID = String.Format("{0:00}", iChlNo);
                    }
                    mesInfo.ControlSystemID = String.Format("{0:00}", fno);
                    mesInfo.StrBarcode = item[0];
                    mesInfo.BackupPath = primarilyFormFile;
                    mesInfo.CapPath = srcCapFile.Substring(0, srcCapFile.Length - curFileName.Length);
                    // The result type is the DG parameter class, which the DG parser fills by ref
                    // and may set to null on failure.
                    CATL.MES.CellTest.CellDGTestParams DG_res = new CATL.MES.CellTest.CellDGTestParams();

                    LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", srcCapFile));
                    //解析容量文件
                    AnalysisCapFile_DG(srcCapFile, ResultCapFile, ProcessStep, ref DG_res, out strMsg, out strExMsg);

                    LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMsg));

                    if (null == DG_res)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析容量文件接口失败", fix.FixtureID));
                        continue;
                    }
                    string strInfo = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2, mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd), mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, ProcessStep, mesInfo.URL);

                    // Operation CAPAC4 selects which post-data layout the factory builds inside
                    // Post3PTMipostDataToFTS.
                    if (Post3PTMipostDataToFTS(fix, mesInfo, DG_res, eMesOpera.CAPAC4, miDataList))
                    {
                        fix.MESUpDataIsOK = true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.System, ex.Message);
                LogFile.LogErr("解析和上抛DG测试数据异常：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same flow as the AG method, with the DG parser, operation DG_3PT_BASE and StepTestResult
        /// kept. It differs in reading the channel field with TryParse rather than Parse.
        /// </summary>
        private bool AnalyAndPost3PTCapTestData_DG(FixtureStatus fix)
        {
            string strMsg = "";
            string strExMsg = "";
            try
            {
                string strSrcCapFilePath = fix.BaseDataPath;

                string primarilyFormFile = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;

                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");

                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send4);
                        return false;
                    }
                }

                Int32 ProcessStep = Int32.Parse(fix.ProcessStep);

                DirectoryInfo di = new DirectoryInfo(strSrcCapFilePath);
                if (!di.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send5);
                    return false;
                }

                //判断*.form文件是否存在
                DirectoryInfo diForm = new DirectoryInfo(primarilyFormFile);
                if (!diForm.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.System, Resource.Export10PPM0Send6);
                    return false;
                }

                //获取形成任务 通道测试结果
                fix.StepTestResult = new int[_config.TotalChlCountEachFix];
                Int32 StepCnt = GetStepCnt(fix);

                //上抛MESsite
                MesRequestInfo mesInfo = new MesRequestInfo();
                if (fix.Retest)
                    mesInfo.DcGroup = "*B";
                else
                    mesInfo.DcGroup = "*A";

                mesInfo.FixId = String.Format("{0:00}", fix.FixtureID);

                if (di.GetFileSystemInfos().Count() == 0)
                {
                    string str = string.Format(Resource1.TherrPT1Send8, strSrcCapFilePath);
                    SendTip(fix.FixtureID, Leaver.System, str);
                    return false;
                }

                fix.MESUpDataAbnormalCount++;
                foreach (FileSystemInfo subFileInfo in di.GetFileSystemInfos())
                {
                    List<machineIntegrationParametricData> miDataList = new List<machineIntegrationParametricData>();

                    //读取具体数据并上抛
                    string srcCapFile = subFileInfo.FullName;
                    string ResultCapFile = primarilyFormFile + "\\";
                    var fileinfo = srcCapFile.Split('\\');
                    var filecnt = fileinfo.Count();
                    string curFileName = fileinfo[filecnt - 1];
                    ResultCapFile = ResultCapFile + curFileName;

                    var item = curFileName.Split('_');
                    int nChlField;
                    // A numeric field is padded, e.g. "7" gives "07". A non-numeric field is kept
                    // as is, so the TryParse below yields 0 and the channel is treated as
                    // left-tray "00".
                    mesInfo.ChannelID = int.TryParse(item[3], out nChlField) ? String.Format("{0:00}", nChlField) : item[3];

                    int iChlNo = 0;
                    int.TryParse(mesInfo.ChannelID, out iChlNo);
                    int fno = Get3PTFloorNo(fix.FixtureID);
                    //当通道号大于16时该通道确定为右侧夹具，需要推送右侧夹具数据
                    if (iChlNo > 16)
                    {
                        mesInfo.IsLeftTray = false;
                        mesInfo.TrayCode = fix.TrayCodeRight;
                        mesInfo.ChannelID = String.Format("{0:00}", iChlNo - 16);
                        fno += 5;
                    }
                    else
                    {
                        mesInfo.IsLeftTray = true;
                        mesInfo.TrayCode = fix.TrayCode;
                        mesInfo.ChannelID = String.Format("{0:00}", iChlNo);
                    }
                    mesInfo.ControlSystemID = String.Format("{0:00}", fno);
                    mesInfo.StrBarcode = item[0];
                    mesInfo.BackupPath = primarilyFormFile;
                    mesInfo.CapPath = srcCapFile.Substring(0, srcCapFile.Length - curFileName.Length);
                    CATL.MES.CellTest.CellDGTestParams DG_res = new CATL.MES.CellTest.CellDGTestParams();

                    LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", srcCapFile));
                    //解析容量文件
                    AnalysisCapFile_DG(srcCapFile, ResultCapFile, ProcessStep, ref DG_res, out strMsg, out strExMsg);

                    LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMsg));

                    if (null == DG_res)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析容量文件接口失败", fix.FixtureID));
                        continue;
                    }
                    // Same STEP check against StepCnt as the AG method, indexed by the raw channel
                    // minus one.
                    fix.StepTestResult[iChlNo - 1] = (DG_res.STEP == StepCnt ? 0 : 1);
                    string strInfo = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2, mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd), mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, mesInfo.URL);

                    // Posted with DG_3PT_BASE. MESUpDataIsOK is set on any channel's success.
                    if (Post3PTMipostDataToFTS(fix, mesInfo, DG_res, eMesOpera.DG_3PT_BASE, miDataList))
                    {
                        fix.MESUpDataIsOK = true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.System, ex.Message);
                LogFile.LogErr("解析和上抛DG测试数据异常：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 上抛3PT数据到MI接口
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="mesInfo">夹具MES数据</param>
        /// <param name="CalResult">解析结果</param>
        /// <param name="opera">操作类型</param>
        /// <returns>是否上抛成功</returns>
        public bool Post3PTMipostDataToFTS(FixtureStatus fix, MesRequestInfo mesInfo, Object CalResult,
                                        eMesOpera opera, List<machineIntegrationParametricData> parametricDataArray)
        {
            //需要上抛的MES测试项目校验
            if (!Config.DictFtsPostParamList.ContainsKey(fix.ProcessType) ||
                (Config.DictFtsPostParamList[fix.ProcessType].needParam == 0))
            {
                // With no configured entry for the process type, or a needParam of 0, nothing is
                // posted and the caller's list is left unchanged.
                SendTip(fix.FixtureID, Leaver.System, string.Format(Resource1.haventSetPostParamWithProcessType, fix.ProcessType));
                return false;
            }

            // The factory picks the post-data layout by opera. SetMesParam fills values from
            // mesInfo and the parse result, and SetNeededParam uses the configured needParam to
            // mark which parameters are posted.
            FactoryMiPost postMgmt = new FactoryMiPost();
            MiPostData postData = postMgmt.CreatePostData(opera);
            
            postData.SetMesParam(mesInfo, CalResult);
            postData.SetNeededParam(Config.DictFtsPostParamList[fix.ProcessType].needParam);

            int pcnt=0;
            // Only parameters flagged needPost are appended, in paramArray order. The list is
            // appended to rather than cleared, so callers pass a fresh list for each channel.
            foreach (MiPostParam para in postData.paramArray)
            {
                if (para.needPost)
                {
                    machineIntegrationParametricData miData = new machineIntegrationParametricData();
                    miData.name = para.paramName;
                    miData.value = para.paramValue;
                    miData.dataType = MiPostParam.Text(para.dataType);
                    pcnt++;
                    parametricDataArray.Add(miData);
                }
            }

            //增加内阻值上抛，刚刚加入的内阻需要特殊处理
            int iChlNo = 0;
            // ChannelID here is the tray-relative number set by the caller, e.g. "02" for raw
            // channel 18, which gives lookup key "2".
            int.TryParse(mesInfo.ChannelID, out iChlNo);
            if (fix.DictPlatForm != null && fix.DictPlatForm.ContainsKey(string.Format("{0}", iChlNo)))
            {
                foreach (MassParametricData rvmPara in fix.DictPlatForm[string.Format("{0}", iChlNo)])
                {
                    machineIntegrationParametricData miData = new machineIntegrationParametricData();
                    miData.name = rvmPara.Key;
                    miData.value = rvmPara.Value;
                    // Extra per-channel values are appended after the configured parameters and
                    // always tagged as NUMBER.
                    miData.dataType = MiPostParam.Text(ParameterDataType.NUMBER);
                    parametricDataArray.Add(miData);
                }
            }
            // The return value is the result of the per-channel post, which callers use to set
            // MESUpDataIsOK.
            return FTSCatlPostIcResultBychl(fix, mesInfo, parametricDataArray);
        }

        /// <summary>
        /// 线程方式通知出料信息   fix.SendTraySuccess
        /// </summary>
        /// <param name="fixture">夹具状态</param>
        public void RunNoticeOutputTrayThread(object fixture)
        {
            try
            {
                // The worker thread refreshes the resource language itself, so tips raised from it
                // use the configured language, as the starting thread does before launching it.
                Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);
                FixtureStatus fix = fixture as FixtureStatus;
                if (fix != null)
                {
                    // Records the fixture being served so a rejected concurrent request can name
                    // it. The finally block resets it to 0 even if the notice throws, and an
                    // argument that is not a FixtureStatus is ignored.
                    _currOutPutTrayFixID = fix.FixtureID;
                    RunNoticeOutputTray(fix);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                _currOutPutTrayFixID = 0;
            }
        }

        /// <summary>
        /// 异步方式通知出料信息(没有线程锁)    fix.SendTraySuccess
        /// </summary>
        /// <param name="fix">夹具</param>
        public void RunNoticeOutputTrayAsync(FixtureStatus fix)
        {
            // Runs RunNoticeOutputTray on a thread-pool thread through the delegate's BeginInvoke.
            // It bypasses the single-thread check in RunNoticeOutputTrayThread and passes no
            // callback or state.
            new NoticeOutputTrayDelegate(this.RunNoticeOutputTray).BeginInvoke(fix, null, null);
        }

        /// <summary>
        /// 出料信息通知线程   fix.SendTraySuccess
        /// </summary>
        /// <param name="fix">夹具状态</param>
        public void RunNoticeOutputTrayThread(FixtureStatus fix)
        {
            // While the previous notice thread is alive, the request is refused with a tip naming
            // the fixture that thread is serving, and no thread is started.
            if (_threadSendOutPutTray != null && _threadSendOutPutTray.IsAlive)
            {
                SendTip(fix.FixtureID, Leaver.System, string.Format(Common.Resource.Resource1.RunningNoticeOutPutTrayThread, _currOutPutTrayFixID));
                return;
            }

            // ParameterizedThreadStart binds to the object overload above. IsBackground keeps the
            // thread from holding the process open. LastNoticeOutputTray is stamped only when a
            // thread was actually started.
            _threadSendOutPutTray = new Thread(new ParameterizedThreadStart(RunNoticeOutputTrayThread));
            RefreshLanguage();//主线程刷新语言
            _threadSendOutPutTray.IsBackground = true;
            _threadSendOutPutTray.Start(fix);
            fix.LastNoticeOutputTray = DateTime.Now;
        }

        /// <summary>
        /// 通知出料信息   fix.SendTraySuccess
        /// </summary>
        /// <param name="fix">夹具</param>
        public void RunNoticeOutputTray(FixtureStatus fix)
        {
            // Maps the fixture to its device and slot. With FixCountEachDev 4, fixture 6 gives
            // device (5/4)+1 = 2 and plcIndex 5%4 = 1.
            Int32 dev_num = ((fix.FixtureID - 1) / Config.FixCountEachDev) + 1;
            Device d = this._client.LookForDev(DeviceType, (byte)dev_num);
            // Only MODBUS devices are handled. Otherwise the method returns without setting an
            // error or success flag.
            if (d == null || d.PlcTypee != Device.PlcType.MODBUS)
            {
                return;
            }

            Device.PlcLY3PT plc = d.Plc3PT;
            int plcIndex = (fix.FixtureID - 1) % Config.FixCountEachDev;

            // Laser irradiation finished while the bed is still closed blocks the notice and sets
            // the BedNotOpen error.
            if (plc.ListStatus[plcIndex].Enable(Device.PlcLY3PTItem.type.LaserIrradiationFinish) &&
                !plc.ListStatus[plcIndex].Enable(Device.PlcLY3PTItem.type.BedOpen))
            {
                fix.Errorr = Resource.BedNotOpen;
                return;
            }

            // An open fire door blocks the notice and sets an error; it is checked after the bed
            // state.
            if (plc.ListStatus[plcIndex].Enable(Device.PlcLY3PTItem.type.FireDoorOpen))
            {
                fix.Errorr = Resource.FiredoorNotClose;
                return;
            }

            // SendAbnormalOutput turns the take-out request into an abnormal move.
            eMoveType moveType = eMoveType.normal;
            if (fix.SendAbnormalOutput)
            {
                moveType = eMoveType.abnormal;
            }

            // SendTraySuccess is set only when the request succeeds and is never cleared here, so
            // a failed request leaves the flag as it was.
            if (FTSNoticeTakeOut(fix, moveType))
            {
                fix.SendTraySuccess = true;
            }

        }

        /// <summary>
        /// 申请别压开始测试   CompletedFormationTask
        /// </summary>
        /// <param name="fix">夹具</param>
        public void RunApplyDisconnPress(FixtureStatus fix)
        {
            // bHasSend marks a request accepted during this call, as distinct from a success flag
            // already set earlier.
            bool bHasSend = false;
            Int32 dev_num = ((fix.FixtureID - 1) / Config.FixCountEachDev) + 1;
            Device d = this._client.LookForDev(DeviceType, (byte)dev_num);
            if (d == null || d.PlcTypee != Device.PlcType.MODBUS)
            {
                return;
            }

            Device.PlcLY3PT plc = d.Plc3PT;
            int plcIndex = (fix.FixtureID - 1) % Config.FixCountEachDev;

            #region 3PT配方 一次完成配方不需要申请别压DISCONNECT_PRESS
            // In CCD mode, or when bRightCali is set, no press-release request is sent and success
            // is set directly.
            if (StartModee == Common.SystemSet.StartMode.CCD || fix.bRightCali)
            {
                fix.SendApplyDiscPressSuccess = true;
            }
            else if (StartModee == Common.SystemSet.StartMode.Ftp)
            {
                // A configured wait of 0 or less falls back to 30 seconds.
                double waitTime = Config.OpenBedWaitTime;
                if (waitTime <= 0)
                {
                    waitTime = 30;
                }

                // The request is sent only after more than waitTime seconds have passed since
                // BeginApplyDisconnPress, e.g. 31 seconds with the default. In any other start
                // mode the success flag is left unchanged.
                if ((DateTime.Now - fix.BeginApplyDisconnPress).TotalSeconds > waitTime)
                {
                    if (FTSApplyDisconnectPress(fix))
                    {
                        SendTip(fix.FixtureID, Leaver.Production, string.Format(Resource.TherrPT0Send13));
                        bHasSend = true;
                        fix.SendApplyDiscPressSuccess = true;
                        fix.Errorr = string.Empty;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.System, string.Format(Resource.TherrPT0Send14));
                        fix.Errorr = Resource.ftsOpenBedFailed;
                    }
                }
            }
            #endregion

            // The bed-open command uses a 1-based slot number, plcIndex + 1. It is sent again on
            // every call while the success flag is set, the laser has finished and the bed reports
            // closed.
            if ((fix.SendApplyDiscPressSuccess || bHasSend) && plc.ListStatus[plcIndex].Enable(Device.PlcLY3PTItem.type.LaserIrradiationFinish) &&
                !plc.ListStatus[plcIndex].Enable(Device.PlcLY3PTItem.type.BedOpen))
            {
                this._client.SendBedOpenClose(DeviceType, (byte)dev_num, (byte)(plcIndex + 1), true);
                SendTip(fix.FixtureID, Leaver.Production, Resource.SendPressBedOpen);
            }
        }

        /// <summary>
        /// 通知工序完成
        /// fix.SendCompleteProcSuccess
        /// </summary>
        /// <param name="fix"></param>
        public void RunCompleteProcess(FixtureStatus fix)
        {
            bool rslt = true;
            // rslt starts true and is passed by ref. The callee sets it to false when the request
            // fails.
            FTSCatlProcessFinishedByLocation(fix, ref rslt);
            if (!rslt)
            {
                // On failure SendCompleteProcSuccess stays unchanged, so the caller can try again
                // on a later call.
                fix.Errorr = Resource.sendHttpReqFailed;
                LogDplHit(fix.FixtureID, Leaver.System, Resource.sendHttpReqFailed);
                return;
            }
            fix.SendCompleteProcSuccess = true;
        }

        /// <summary>
        /// 调用FTS上抛心跳接口
        /// </summary>
        public void RunTrayInfoHeartbeat()
        {
            // The tray-info heartbeat runs only when UseFTSHeartBeat is enabled in config.
            if (Config.UseFTSHeartBeat)
            {
                RunLocationTrayInfoCheck();
            }
        }

        /// <summary>
        /// 调用FTS上抛库位状态心跳接口
        /// </summary>
        public void RunLocStatusHeartbeat()
        {
            // The location-status heartbeat runs only when UseFTSHeartBeatLocStatus is enabled.
            if (Config.UseFTSHeartBeatLocStatus)
            {
                this.FTSPostDeviceStatusByLocation();
            }
        }

        /// <summary>
        /// 设置库位锁定和异常
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="lockStatus">锁定状态</param>
        /// <param name="strLockReason">锁定原因</param>
        public void RunSetLocationLock(FixtureStatus fix, eLockStatus lockStatus, string strLockReason)
        {
            try
            {
                // Only a successful request updates the fixture's lock status and reason and
                // persists them to the ini file. The status is stored as its integer value under
                // "StorageLockStatus_{FixtureID}", and the reason under
                // "StorageLockReason_{FixtureID}".
                if (FTSSetLocationLock(fix, lockStatus)) //成功
                {
                    fix.StorageLockStatus = lockStatus;
                    fix.StorageLockReason = strLockReason;
                    WriteIni(string.Format("StorageLockStatus_{0}", fix.FixtureID), ((int)fix.StorageLockStatus).ToString());
                    WriteIni(string.Format("StorageLockReason_{0}", fix.FixtureID), fix.StorageLockReason);
                    SendTip(fix.FixtureID, Leaver.Production, Resource.locationSuccess);
                }
                else
                {
                    //失败   锁定等操作需要重新发送指令
                    SendTip(fix.FixtureID, Leaver.System, Resource.locationFailed);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only and the fixture's lock state is left unchanged.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Thread entry that takes a FixtureStatus as object. It requests a leak-NG location lock
        /// once for a fixture whose lock is requested but not yet finished.
        /// </summary>
        public void RunSetLeskLock(object obj)
        {
            try
            {
                Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);
                FixtureStatus fix = obj as FixtureStatus;
                // The lock is attempted only when both dictionaries exist and both contain the
                // fixture ID. A null fix throws here, and the catch logs it.
                if (_config.DicLeakNGLockFinish != null && _config.DicLeakNGLockFinish.ContainsKey(fix.FixtureID) &&
                    _config.DicLeakNGLock != null && _config.DicLeakNGLock.ContainsKey(fix.FixtureID))
                {
                    if (!_config.DicLeakNGLockFinish[fix.FixtureID] && _config.DicLeakNGLock[fix.FixtureID])
                    {
                        this.RunSetLocationLock(fix, eLockStatus.inLock, Resource.leskLock);
                        // The finish flag is set only when the stored lock state shows the lock
                        // took effect, so a failed request is sent again on a later call.
                        if (fix.StorageLockStatus == eLockStatus.inLock)
                            _config.DicLeakNGLockFinish[fix.FixtureID] = true;
                    }
                }
                else
                {
                    // When either dictionary lacks the fixture, the finish flag is cleared through
                    // the indexer, so a later requested lock is sent again.
                    _config.DicLeakNGLockFinish[fix.FixtureID] = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunSetLeskLock()" + ex.ToString());
            }
        }
    }
}
