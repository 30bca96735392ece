/*
 * Resolves, for each fixture, the test-step file to run and the per-cell process times that feed
 * step generation, both by calling MES web services. GetProcessFilePathFromMes builds a
 * MesRequestInfo from the page configuration and the current StartModee. It then picks one of two
 * SOAP lookups, loads the returned file for logging, and caches the path on the fixture and in the
 * ini file under keys suffixed with the fixture ID. Those cached values are what the station-1
 * shortcut at the top reads back on a later call. GetProcessTime checks the MES settings and
 * fetches OCV values, then passes them to GetProcessTimeChl, which turns each cell's returned
 * hours into seconds before CreateStepN4 runs. Failures set fix.Errorr, usually raise a tip, and
 * return false instead of throwing.
 */
using System;
using System.Net;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using Common;
using System.IO;
using static Common.Log;
using Interface;
using Newtonsoft.Json;
using System.Web;
using System.Threading;
using AutoLine.WebReference;
using System.Net.Http;
using WCFManager;
using CommonCtrl;
using AutoLine.WebReference_GetVolumeTime;
using AutoLine.WebReference_CapStep;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region MES
        /// <summary>
        /// 读取测试流程
        /// </summary>
        /// <param name="fix">治具</param>
        private bool GetProcessFilePathFromMes(FixtureStatus fix, ref string strStepFilePath)
        {
            // Filled step by step below. Resource, Operation, credentials, TrayCode, StepMode and
            // URL each depend on the start mode and fixture, and a missing required piece ends the
            // method with false before any MES call is made.
            MesRequestInfo mesRequestInfo = new MesRequestInfo();
            string processFilePath = "";
            // Set only when a MES lookup ran and reported failure. It is kept separate from
            // bGetStepOk so that modes which make no MES call do not fall into the failure branch
            // further down.
            bool bGetStepFail = false;

            // Stays 0 unless GetFixLocation fills it, so the station-1 shortcut below can only
            // trigger in the two modes that call it.
            int iStationID = 0;
            if (StartModee == Common.SystemSet.StartMode.电芯共线10PPM强制SPI || StartModee == Common.SystemSet.StartMode.热缩)
            {
                GetFixLocation(fix, ref iStationID);
            }

            //IFactory流程
            if (StartModee == Common.SystemSet.StartMode.电芯共线10PPM强制SPI || StartModee == Common.SystemSet.StartMode.热缩)
            {
                // Station 1 never contacts MES. It reuses the path stored by an earlier call,
                // falling back to the ini entry written at the end of this method. It then clears
                // the in-memory field, so the next call reads the ini again.
                if (iStationID == 1)
                {
                    //强制进DCR测试
                    if (fix.Progres == FixtureStatus.Progress.GetStepDCR)
                    {
                        // DCR progress uses its own cached path and ini key, for example
                        // "ProcessDCRStepPath3" for fixture 3; the normal step path is left
                        // untouched.
                        if (string.IsNullOrWhiteSpace(fix.ProcessDCRStepPath))
                        {
                            fix.ProcessDCRStepPath = ReadIniStr(string.Format("ProcessDCRStepPath{0}", fix.FixtureID), string.Empty);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, string.Format(Common.Resource.Resource1.IFactory1Send8, fix.ProcessDCRStepPath));
                        }
                        strStepFilePath = fix.ProcessDCRStepPath;

                        SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, string.Format(Common.Resource.Resource2.IFactory2Send3, strStepFilePath, fix.ProcessStep));

                        fix.ProcessDCRStepPath = "";

                        // Returns true even when both the field and the ini entry were empty, in
                        // which case strStepFilePath is empty.
                        return true;
                    }

                    if (string.IsNullOrWhiteSpace(fix.ProcessStepPath))
                    {
                        fix.ProcessStepPath = ReadIniStr(string.Format("ProcessStepPath{0}", fix.FixtureID), string.Empty);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, string.Format(Common.Resource.Resource1.IFactory1Send9, fix.ProcessStepPath));
                    }
                    strStepFilePath = fix.ProcessStepPath;

                    SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, string.Format(Common.Resource.Resource2.IFactory2Send4, strStepFilePath, fix.ProcessStep));

                    fix.ProcessStepPath = "";

                    return true;
                }
            }
            //10PPM扫码获取流程
            if (StartModee == Common.SystemSet.StartMode.电芯共线SPI || StartModee == Common.SystemSet.StartMode.电芯共线10PPM || StartModee == Common.SystemSet.StartMode.热缩)
            {
                // Fixtures are split into three groups of four, each with its own Resource
                // setting. IDs up to 4 use Resource1, 5–8 use Resource2 and 9–12 use Resource3, so
                // fixture 7 takes Resource2. An ID above 12 matches no branch and leaves Resource
                // unset without an error.
                if (fix.FixtureID <= 4)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource1))
                    {
                        mesRequestInfo.Resource = _config.Resource1;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetStartStep" + Common.Resource.Resource.Export10PPM0Send7);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                }
                else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource2))
                    {
                        mesRequestInfo.Resource = _config.Resource2;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetStartStep" + Common.Resource.Resource.Export10PPM0Send8);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                }
                else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource3))
                    {
                        mesRequestInfo.Resource = _config.Resource3;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetStartStep" + Common.Resource.Resource.Export10PPM0Send9);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                }
            }
            else if (StartModee == Common.SystemSet.StartMode.B10PPM强制扫码验身
                || StartModee == Common.SystemSet.StartMode.电芯共线强制预充
                || Common.SystemSet.IsQHAutoProject(StartModee)
                || Common.SystemSet.IsL52AutoProject(StartModee)
                || Common.SystemSet.IsC2AutoProject(StartModee)) //QH流程
            {
                // These modes map the fixture to a resource name through GetResource_ToFixID. On
                // failure, the message carries the iFixtureID that this call filled in.
                string strResource = string.Empty;
                int iFixtureID = 0;
                if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref iFixtureID))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send10, iFixtureID);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.Resource = strResource;
            }
            else
            {
                //1PPM流程，直接使用网页配置文件的Resource
                if (!string.IsNullOrWhiteSpace(_config.MesResource))
                {
                    // All remaining modes use the single MesResource setting, whatever the
                    // fixture.
                    mesRequestInfo.Resource = _config.MesResource;
                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.IFactory0Send14;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
            }

            // Collects every configuration gap below, so that a missing Operation or connection
            // setting always yields the same IFactory0Send15 error.
            bool bConfigOk = true;

            // For DCR requests, MesOperation3 is used only for a retest with its enable flag set
            // and a non-empty value; otherwise MesOperation2 is used. fix.Retest here is the value
            // the fixture already holds, since the tray lookup further down can change it.
            if (fix.Progres == FixtureStatus.Progress.GetStepDCR)  //专门给DCR低阻件用的，需预留
            {
                //使用DCR测试需设置的网页配置参数
                if (fix.Retest && _config.bMesOperation3 && !string.IsNullOrWhiteSpace(_config.MesOperation3))
                {
                    mesRequestInfo.Operation = _config.MesOperation3;
                }
                else if (!string.IsNullOrWhiteSpace(_config.MesOperation2))
                {
                    mesRequestInfo.Operation = _config.MesOperation2;
                }
                else
                {
                    bConfigOk = false;
                }
            }
            else
            {
                // All other progress states use MesOperation.
                if (!string.IsNullOrWhiteSpace(_config.MesOperation))
                {
                    mesRequestInfo.Operation = _config.MesOperation;
                }
                else
                {
                    bConfigOk = false;
                }
            }
            //获取设备工步   注意如果有跳功能移栽机屏蔽的工站设备启动对应open接口站位信息为-1点击就出现后面的报文组合错误
            if (Common.SystemSet.IsQHAutoProject(StartModee))
            {
                // QH projects overwrite the Operation just chosen with the station name mapped
                // from the fixture. The earlier check still applies, so MesOperation (or
                // MesOperation2 for DCR) must be configured even here.
                int iFixtureID = 0;
                int iDevID = 0;
                string strStation = string.Empty;
                if (!GetDevStationToFixID(fix.FixtureID, ref strStation, ref iFixtureID, ref iDevID))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource2.mesGetStepEmpty, iFixtureID, iDevID);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.Operation = strStation;

            }
            // MesURL must be non-empty even though the request URL is later taken from GetMesUrl.
            // MesTimeout stays a string here and is not parsed in this method.
            if (!string.IsNullOrWhiteSpace(_config.MesSite)
                && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                && !string.IsNullOrWhiteSpace(_config.MesUserName)
                && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                && !string.IsNullOrWhiteSpace(_config.MesTimeout)
                && !string.IsNullOrWhiteSpace(_config.MesURL)) //需配置
            {
                mesRequestInfo.OperatRevision = _config.MesOperVersion;  //工艺版本 //get_bin_file 方法
                mesRequestInfo.Site = _config.MesSite;    //厂别  //get_bin_file 方法
                mesRequestInfo.MesUserName = _config.MesUserName;     //MES用户名   //接口参数
                mesRequestInfo.MesPasswd = _config.MesPasswd; //MES密码（明文）  //接口参数
                mesRequestInfo.MesTimeOut = _config.MesTimeout;  //MES请求超时时间（毫秒）
            }
            else
            {
                bConfigOk = false;
            }
            // Reached with bConfigOk false when the operation or any connection setting is
            // missing.
            if (!bConfigOk)
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send15;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }

            // For these modes, the tray ID and retest flag are fetched only when the fixture has
            // no TrayCode yet. A TrayCode set earlier keeps whatever Retest value the fixture
            // already carries.
            if (StartModee == Common.SystemSet.StartMode.电芯共线夹具强制监视 || StartModee == Common.SystemSet.StartMode.电芯共线夹具监视
                || StartModee == Common.SystemSet.StartMode.电芯共线强制SPI || StartModee == Common.SystemSet.StartMode.SPARE2_3寸自动线延用第一台10PPM点测
                || StartModee == Common.SystemSet.StartMode.B10PPM强制扫码验身
                || StartModee == Common.SystemSet.StartMode.补胶检测
                || StartModee == Common.SystemSet.StartMode.IFPP卷绕需求1PPM2点测
                || Common.SystemSet.IsQHAutoProject(StartModee) == true  //QH流程
                || Common.SystemSet.IsL52AutoProject(StartModee) == true  //L52流程
                || Common.SystemSet.IsC2AutoProject(StartModee) == true  //C2流程
                )  //获取流程文件接口
            {
                if (string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    string strTrayID = "";
                    string strRetest = "";
                    // Fills the tray ID and a retest text for this fixture.
                    if (!GetTrayIdAndFlowType(fix, ref strTrayID, ref strRetest))
                    {
                        fix.Errorr = Common.Resource.Resource.getTrayNumAndProcTypeRetestInfoFail;
                        return false;
                    }

                    fix.TrayCode = strTrayID;

                    string strNotify;
                    if (StartModee == Common.SystemSet.StartMode.B10PPM强制扫码验身 || Common.SystemSet.IsQHAutoProject(StartModee) || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        strNotify = string.Format(Common.Resource.Resource2.IFactory2Send5, strTrayID, strRetest);
                    }
                    else
                    {
                        strNotify = string.Format(Common.Resource.Resource2.IFactory2Send12, strTrayID, strRetest);
                    }
                    SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, strNotify);

                    // Only "NO" or "0", in any letter case, mean a first test; anything else,
                    // including an empty string, marks a retest. For example, "no" gives Retest
                    // false, while "1" or "" gives true.
                    if (strRetest.ToUpper() == "NO" || strRetest.ToUpper() == "0")
                    {
                        fix.Retest = false;
                    }
                    else
                    {
                        fix.Retest = true;
                    }
                }

                mesRequestInfo.TrayCode = fix.TrayCode;  //载具号 TrayID
                // StepMode tells MES which step variant to return: NORMAL for a first pass, RETEST
                // otherwise.
                if (fix.Retest == false)
                {
                    mesRequestInfo.StepMode = "NORMAL";
                }
                else
                {
                    mesRequestInfo.StepMode = "RETEST";
                }
            }
            else if (Common.SystemSet.Is10PPMLogistics(StartModee) || StartModee == Common.SystemSet.StartMode.电芯共线强制预充)
            {
                // Logistics modes and 电芯共线强制预充 require a TrayCode set before this point. Without
                // one, the failed start is also reported to the line through SendStartResult.
                if (!string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    mesRequestInfo.TrayCode = fix.TrayCode;
                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.IFactory0Send16;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                    return false;
                }

                if (fix.Retest == false)
                {
                    mesRequestInfo.StepMode = "NORMAL";
                }
                else
                {
                    mesRequestInfo.StepMode = "RETEST";
                }
            }

            // True only when the chosen service call reports success. It stays false for a mode
            // that matches neither call branch, and such a mode also skips the failure branch.
            bool bGetStepOk = false;

            //调用接口，获取流程文件
            SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.Resource.Resource.IFactory0Send6);
            // Modes in this list use the getProcessFilePathByTrayId service, which gives only a
            // step file path; processFilePath stays empty for them.
            if (StartModee == Common.SystemSet.StartMode.电芯共线夹具强制监视
                || StartModee == Common.SystemSet.StartMode.电芯共线强制预充
                || StartModee == Common.SystemSet.StartMode.电芯共线强制SPI
                || StartModee == Common.SystemSet.StartMode.SPARE2_3寸自动线延用第一台10PPM点测
               || StartModee == Common.SystemSet.StartMode.B10PPM强制扫码验身
               || StartModee == Common.SystemSet.StartMode.IFPP卷绕需求1PPM2点测
                || StartModee == Common.SystemSet.StartMode.陕坊科技点测线高低柜模式强制SPI
                || StartModee == Common.SystemSet.StartMode.陕坊科技点测线高低柜模式强制下料扫码
                || StartModee == Common.SystemSet.StartMode.quavifen10PPM模组组装线
                || StartModee == Common.SystemSet.StartMode.C2电芯分容OCV点胶
                )  //supplyCellTestStep
            {
                string LoadStepUrl = "";
                // The URL comes from GetMesUrl, chosen by service type, not from MesURL directly.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.CellTestIntegration, out LoadStepUrl))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }

                mesRequestInfo.URL = LoadStepUrl;

                string strLongLogMsg = string.Empty;
                strLongLogMsg = string.Format(Common.Resource.Resource1.IFactory1LogMES1, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);

                //读取第一个位置的设备名  //接口参数
                if (Common.SystemSet.StartMode.B10PPM强制扫码验身 == StartModee || Common.SystemSet.IsQHAutoProject(StartModee) || StartModee == Common.SystemSet.StartMode.quavifen10PPM模组组装线 || StartModee == Common.SystemSet.StartMode.C2电芯分容OCV点胶)
                {
                    // For these modes, the fixture's resource is looked up again only to log it
                    // with the tray code; mesRequestInfo.Resource is not changed here.
                    string strResource = string.Empty;
                    int iFixtureID = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref iFixtureID))
                    {
                        fix.Errorr = Common.Resource.Resource.device + "：" + iFixtureID.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                    strLongLogMsg = string.Format(Common.Resource.Resource2.IFactory2LogMES1, strResource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);
                }

                // Logs every request field. The password goes through MesPasswdEncryptedString
                // first, so the configured plain value is not written into this message.
                strLongLogMsg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES1,
                                               mesRequestInfo.Site, mesRequestInfo.MesUserName, MesPasswdEncryptedString(mesRequestInfo.MesPasswd),
                                               mesRequestInfo.Operation, mesRequestInfo.OperatRevision, mesRequestInfo.Resource,
                                               mesRequestInfo.StepMode, mesRequestInfo.TrayCode,
                                               mesRequestInfo.URL);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);

                DateTime timeBegin = DateTime.Now;
                WebReference.getProcessFilePathByTrayIdResponse response = new WebReference.getProcessFilePathByTrayIdResponse();
                // Counted before the call, whatever its outcome; GetMesStepAbnormalIsOK is set
                // only on success below.
                fix.GetMesStepAbnormalCount++;
                // Fills response and, on success, strStepFilePath. The elapsed milliseconds are
                // measured around this call alone, for the log.
                bGetStepOk = GetFormStepFileFromMES(fix, mesRequestInfo, ref response, ref strStepFilePath);
                double spaseTime = (DateTime.Now - timeBegin).TotalMilliseconds;

                // A null return body ends the method here with a log entry only. The failure
                // branch further down, which also sends a start result, is not reached.
                if (response.@return != null)
                {
                    strLongLogMsg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES2, spaseTime,
                                                  response.@return.processFilePath,
                                                  response.@return.code, response.@return.message);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);

                    // The file is loaded only to log its name and creator. A load failure is
                    // logged with XmlStep.ErrCode but changes neither bGetStepOk nor the return
                    // value.
                    if (!string.IsNullOrWhiteSpace(strStepFilePath))
                    {
                        //把后端传过来的流程文件下载到本地并加载
                        string strStepName = Path.GetFileName(strStepFilePath);

                        XmlStep xml = new XmlStep();
                        Step step = xml.LoadFile(strStepFilePath, _sysConfig.sysSet.ByteCodePath);
                        if (step != null)
                        {
                            strLongLogMsg = string.Format(Common.Resource.Resource2.IFactory2LogMES2, strStepName, step.Creator);
                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);
                        }
                        else
                        {
                            strLongLogMsg = Common.Resource.Resource.IFactory0LogMES1 + ":" + XmlStep.ErrCode;
                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);
                        }
                    }
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0LogMES2);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.IFactoryServer, fix.Errorr);
                    return false;
                }

                // A false result from the service is routed into the shared failure handling below
                // rather than returning at once.
                if (bGetStepOk == false)
                {
                    bGetStepFail = true;
                }
                else
                {
                    fix.GetMesStepAbnormalIsOK = true;
                }
            }
            else if (StartModee == Common.SystemSet.StartMode.电芯共线夹具监视
                || StartModee == Common.SystemSet.StartMode.电芯共线SPI
                || StartModee == Common.SystemSet.StartMode.电芯共线10PPM强制SPI
                || StartModee == Common.SystemSet.StartMode.电芯共线强制1PPM
                || StartModee == Common.SystemSet.StartMode.电芯共线10PPM
                || StartModee == Common.SystemSet.StartMode.热缩
                || StartModee == Common.SystemSet.StartMode.补胶检测
                || StartModee == Common.SystemSet.StartMode.IFPP卷绕需求10PPM
                || StartModee == Common.SystemSet.StartMode.潞安4_2U绕包低阻隔离外观
                || StartModee == Common.SystemSet.StartMode.陕坊科技点测线10ppm分容线低柜模式上料扫码
                || StartModee == Common.SystemSet.StartMode.热缩强制扫码
                || StartModee == Common.SystemSet.StartMode.C2热缩优化
                )   //cti_getprocessfilepathandstepbytrayid
            {
                // Modes in this second list use ctiGetProcessFilePathAndStepByTrayId, which also
                // returns a process file name in processFilePath. 电芯共线10PPM强制SPI and 热缩 reach this
                // branch only for stations other than 1.
                string GetStepUrl = "";
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.CtiGetProcessFilePathAndStepByTrayId, out GetStepUrl))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }

                mesRequestInfo.URL = GetStepUrl;

                string strLongLogMsg = string.Empty;
                strLongLogMsg = string.Format(Common.Resource.Resource1.IFactory1LogMES1, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);


                //读取第一个位置的设备名  //接口参数
                if (Common.SystemSet.IsQHAutoProject(StartModee) || StartModee == Common.SystemSet.StartMode.热缩强制扫码
                    || StartModee == Common.SystemSet.StartMode.C2热缩优化
                    )
                {
                    // The same resource lookup as in the first branch, here for QH projects,
                    // 热缩强制扫码 and C2热缩优化; it is used only for logging.
                    string strResource = string.Empty;
                    int iFixtureID = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref iFixtureID))
                    {
                        fix.Errorr = Common.Resource.Resource.device + "：" + iFixtureID.ToString() + "，"+ Common.Resource.Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                    strLongLogMsg = string.Format(Common.Resource.Resource2.IFactory2LogMES1, strResource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);
                }

                //组合请求的XML数据
                strLongLogMsg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES3,
                                              mesRequestInfo.Site, mesRequestInfo.MesUserName, MesPasswdEncryptedString(mesRequestInfo.MesPasswd), mesRequestInfo.Operation,
                                              mesRequestInfo.OperatRevision, mesRequestInfo.Resource, mesRequestInfo.StepMode,
                                              mesRequestInfo.TrayCode, mesRequestInfo.URL);

                // Created up front so that cti itself is never null when checked after the call;
                // only cti.@return can be.
                WebReference_CapStep.ctiGetProcessFilePathAndStepByTrayIdResponse cti = new WebReference_CapStep.ctiGetProcessFilePathAndStepByTrayIdResponse();
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.N4ServerWx, strLongLogMsg);

                DateTime timeBeginN4 = DateTime.Now;
                // Fills cti, strStepFilePath and processFilePath; the time around this call goes
                // into the next log lines.
                bGetStepOk = GetCapStepFileFromMES(fix, mesRequestInfo, ref cti, ref strStepFilePath, ref processFilePath);
                double spaseTimeN4 = (DateTime.Now - timeBeginN4).TotalMilliseconds;
                strLongLogMsg = string.Format(Common.Resource.Resource.IFactory0LogMES3);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.N4ServerWx, strLongLogMsg);
                // As in the first branch, a missing return body means an immediate false, with
                // logging only.
                if (cti.@return != null)
                {
                    strLongLogMsg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES4, spaseTimeN4, cti.@return.code, cti.@return.message);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.N4ServerWx, strLongLogMsg);

                    // Loading serves the log only; its result has no effect on the return value.
                    if (!string.IsNullOrWhiteSpace(strStepFilePath))
                    {
                        //把后端传过来的流程文件下载到本地并加载
                        string strStepName = Path.GetFileName(strStepFilePath);

                        XmlStep xml = new XmlStep();
                        Step step = xml.LoadFile(strStepFilePath, _sysConfig.sysSet.ByteCodePath);
                        if (step != null)
                        {
                            strLongLogMsg = string.Format(Common.Resource.Resource2.IFactory2LogMES2, strStepName, step.Creator);
                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);
                        }
                        else
                        {
                            strLongLogMsg = Common.Resource.Resource.IFactory0LogMES1 + ":" + XmlStep.ErrCode;
                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.IFactoryServer, strLongLogMsg);
                        }
                    }
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0LogMES4);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.N4ServerWx, fix.Errorr);
                    return false;
                }

                if (bGetStepOk == false)
                {
                    bGetStepFail = true;
                }
            }

            // Shared by both call branches. A service that answered but reported failure raises a
            // tip and sends a failed start result to the line.
            if (bGetStepFail == true)
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send99;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                return false;
            }

            // The first service leaves processFilePath empty, so its modes get a message with the
            // step path only, while every other mode gets both values.
            if (StartModee == Common.SystemSet.StartMode.电芯共线夹具强制监视 || StartModee == Common.SystemSet.StartMode.电芯共线强制预充
                || StartModee == Common.SystemSet.StartMode.电芯共线强制SPI || StartModee == Common.SystemSet.StartMode.SPARE2_3寸自动线延用第一台10PPM点测
                || StartModee == Common.SystemSet.StartMode.B10PPM强制扫码验身 || StartModee == Common.SystemSet.StartMode.IFPP卷绕需求1PPM2点测 ||
                StartModee == Common.SystemSet.StartMode.陕坊科技点测线高低柜模式强制SPI || StartModee == Common.SystemSet.StartMode.陕坊科技点测线高低柜模式强制下料扫码 ||
                StartModee == Common.SystemSet.StartMode.quavifen10PPM模组组装线 ||
                Common.SystemSet.StartMode.C2电芯分容OCV点胶 == StartModee
                )
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, string.Format(Common.Resource.Resource1.IFactory1Send11, strStepFilePath));
            }
            else  //electrodeSN
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Nodifiy, string.Format(Common.Resource.Resource2.IFactory2Send7, strStepFilePath, processFilePath));
            }

            //测试流程名
            fix.ProcessStep = processFilePath;
            // The path is stored in memory and in the ini under a key suffixed with the fixture
            // ID, for example "ProcessStepPath5" for fixture 5; these are the values the station-1
            // shortcut reads back. A DCR request writes only the DCR key and leaves the normal
            // path as it was.
            if (fix.Progres == FixtureStatus.Progress.GetStepDCR)
            {
                fix.ProcessDCRStepPath = strStepFilePath;
                WriteIni(string.Format("ProcessDCRStepPath{0}", fix.FixtureID), strStepFilePath);
            }
            else
            {
                fix.ProcessStepPath = strStepFilePath;
                WriteIni(string.Format("ProcessStepPath{0}", fix.FixtureID), strStepFilePath);
            }

            // ProcessStep{ID} is written even when processFilePath is empty, replacing any name
            // stored before.
            WriteIni(string.Format("ProcessStep{0}", fix.FixtureID), processFilePath);
            return true;
        }

        /// <summary>
        /// Prepares per-cell run times for step generation. It checks MES credentials, resolves
        /// site, URL and resource, then runs GetShortingStepFile, GetOcvFromMes, GetProcessTimeChl
        /// and CreateStepN4 in that order, stopping at the first false. The order matters: dicOcv
        /// must be filled by GetOcvFromMes before GetProcessTimeChl, which only queries cells found
        /// in it. Any exception is logged and returned as false.
        /// </summary>
        private bool GetProcessTime(FixtureStatus fix)
        {
            try
            {
                // Cleared first, so a failed run leaves no times from a previous tray in
                // DicStepRunTime.
                fix.DicStepRunTime.Clear();

                //组4件问批量信息
                MesRequestInfo mesRequestInfo = new MesRequestInfo();
                // Keyed by cell barcode. It is filled by GetOcvFromMes and read by
                // GetProcessTimeChl and CreateStepN4.
                Dictionary<string, decimal> dicOcv = new Dictionary<string, decimal>();

                if (!string.IsNullOrWhiteSpace(_config.MesUserName)
                    && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                    && !string.IsNullOrWhiteSpace(_config.MesURL)
                    && !string.IsNullOrWhiteSpace(_config.MesTimeout))
                {
                    mesRequestInfo.MesUserName = _config.MesUserName;
                    mesRequestInfo.MesPasswd = _config.MesPasswd;
                    mesRequestInfo.MesTimeOut = _config.MesTimeout;

                    string siteValue = "";
                    // The site comes from GetSite for this fixture, not from the MesSite setting
                    // used for the step-file lookup.
                    if (!GetSite(fix, _config, out siteValue))
                    {
                        fix.Errorr = Common.Resource.Resource.mesConfigFailed;
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }

                    mesRequestInfo.Site = siteValue;

                    string strUrl = "";
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.getOCVValue, out strUrl))
                    {
                        fix.Errorr = Common.Resource.Resource.mesUrlErr;
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                    // This getOCVValue URL is later replaced by GetProcessTimeChl, which reuses
                    // the same request object for the time lookup.
                    mesRequestInfo.URL = strUrl;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send32);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }


                string strResource = string.Empty;
                int iFixtureID = 0;
                if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref iFixtureID))
                {
                    fix.Errorr = Common.Resource.Resource.device + "：" + iFixtureID.ToString() + "，"+ Common.Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.Resource = strResource;

                string strCapShortInfo = string.Empty;
                // A false result stops the sequence before any OCV request is made.
                if (!GetShortingStepFile(fix, ref strCapShortInfo))
                    return false;   

                //组装MES请求的报文
                if (!GetOcvFromMes(fix, mesRequestInfo, ref dicOcv))
                {
                    return false;
                }
               
                //组装MES请求的报文
                if (!GetProcessTimeChl(fix, dicOcv, mesRequestInfo))
                {
                    return false;
                }
                // Runs last, after the run times have been stored on the fixture.
                if (!CreateStepN4(fix, dicOcv))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SetProcessTime()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Asks MES, cell by cell, for the charge time that matches each cell's OCV, and stores it
        /// in seconds in fix.DicStepRunTimeN4, keyed by the returned barcode. It switches the
        /// request URL to the getOCVTime endpoint, so mesRequestInfo must already hold site,
        /// credentials and timeout from GetProcessTime. A non-zero status for a cell is logged and
        /// that cell skipped, yet the method still returns true. Exceptions, including a
        /// non-numeric timeout or a null return body, give false.
        /// </summary>
        private bool GetProcessTimeChl(FixtureStatus fix, Dictionary<string, decimal> dicOcv, MesRequestInfo mesRequestInfo)
        {
            try
            {
                string strUrl = "";
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.getOCVTime, out strUrl))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.URL = strUrl;

                WebReference_GetVolumeTime.MiDGChargeServiceService mService = new WebReference_GetVolumeTime.MiDGChargeServiceService();
                WebReference_GetVolumeTime.miDGChargeMethodResponse response = new WebReference_GetVolumeTime.miDGChargeMethodResponse();

                mService.Url = mesRequestInfo.URL;
                // int.Parse throws on a non-numeric MesTimeOut, and the catch below turns that
                // into false. The value is in milliseconds, the unit the proxy's Timeout uses.
                mService.Timeout = int.Parse(mesRequestInfo.MesTimeOut);
                // Credentials come from the MES settings. PreAuthenticate lets later calls in the
                // loop send them without waiting for a challenge.
                mService.Credentials = new NetworkCredential(mesRequestInfo.MesUserName, mesRequestInfo.MesPasswd);

                mService.PreAuthenticate = true;


                // In DebugMode no service is called. Times start at the ini value "time" (default
                // 0.0027 hours) and rise by 0.0001 per cell, so the third cell gets 0.0029.
                int icount = 0;
                double dTime = 0;
                if (_config.DebugMode)
                {
                    dTime = double.Parse(ReadIniStr("time", "0.0027"));
                }

                string info = string.Empty;

                // Cells without an OCV entry are skipped, so only barcodes that GetOcvFromMes
                // returned are queried.
                foreach (Common.BarcodeDefine define in fix.ListBarcode)
                {
                    if (dicOcv.ContainsKey(define.Barcode))
                    {
                        WebReference_GetVolumeTime.miDGChargeMethod mDGCharge = new WebReference_GetVolumeTime.miDGChargeMethod();
                        mDGCharge.MiDGChargeRequest = new WebReference_GetVolumeTime.miDGChargeRequest();
                        mDGCharge.MiDGChargeRequest.sfc = define.Barcode;//电芯条码
                        mDGCharge.MiDGChargeRequest.ocv = dicOcv[define.Barcode];
                        mDGCharge.MiDGChargeRequest.site = mesRequestInfo.Site;
                        mDGCharge.MiDGChargeRequest.devicecurrent = 0.0M;
                        // With Specified false, the devicecurrent element is left out of the
                        // serialized request, so the 0.0M value is not sent.
                        mDGCharge.MiDGChargeRequest.devicecurrentSpecified = false;

                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.GetVolumeTime, string.Format(Common.Resource.ResourceN.autoLineCallInterfaceTip1, define.Barcode,dicOcv[define.Barcode],mesRequestInfo.Site,0));

                        if (_config.DebugMode)
                        {
                            response.@return = new WebReference_GetVolumeTime.miDGChargeResponse();
                            response.@return.sfc = define.Barcode;
                            response.@return.time = (dTime + 0.0001 * icount).ToString();
                            icount++;
                        }
                        else
                        {
                            // response is reused across cells, and each real call replaces it.
                            response = mService.miDGChargeMethod(mDGCharge);
                        }
                        //正常返回。
                        int status = response.@return.code;
                        string strMessage = response.@return.message;
                        #region MES状态判断..
                       
                        // Status 0 is success. Any other code only logs the message and leaves
                        // that cell without a run time.
                        if (status == 0)
                        {
                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.GetVolumeTime, string.Format(Common.Resource.Resource1.autoLineCallInterfaceTip1, status));
                            double cell_time = 0;
                            // The service returns hours as text. An unparsable value leaves 0, so
                            // 0 seconds is stored.
                            double.TryParse(response.@return.time, out cell_time);

                            // Hours become whole seconds, truncated: 0.0027 h × 3600 = 9.72,
                            // stored as 9. An existing entry for the same barcode is overwritten.
                            fix.DicStepRunTimeN4[response.@return.sfc] = (int)(cell_time * 60 * 60);
                            // Each success adds a line to info, which is logged once after the
                            // loop.
                            info = info + string.Format(Common.Resource.Resource2.barcodeCapInfoTip, response.@return.sfc, cell_time);
                        }
                        else
                        {
                            LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.GetVolumeTime, string.Format(Common.Resource.Resource2.autoLineCallInterfaceTip1, status, strMessage));
                        }
                        #endregion
                    }

                }
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Nodifiy, Common.SystemSet.InterfaceType.GetOCV, string.Format(Common.Resource.Resource1.getCapTimeTip, info));
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetProcessTime()" + ex.ToString());
                return false;
            }
        }

        #endregion

    }
}
