/*
 * Handles right-menu actions that obtain a step (process) XML file, load it and start it on the
 * selected channels, plus two helpers: one parses a bracketed, pipe-separated thermostat reading
 * and one reads a test name from a database remark. Both start handlers follow the same order:
 * entry checks, then clear a temporary folder, then download the file (or, in debug mode, simulate
 * the download by asking the user to confirm), then load the step, filter out channels that cannot
 * start, run StartCheck, send the start command, and finally clear per-start barcode and remark
 * fields. The second handler also shows the step editor before starting. It reads the static
 * config and autoLine fields. Both handlers catch every exception, log it and show it in a message
 * box instead of passing it on.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace BTS
{
    /// <summary>其他菜单项点击响应事件</summary>
    public partial class ChlViewRightMenu
    {
        /// <summary>
        /// Expects seven fields,
        /// Status|SetTemperature|NowTemperature|SetHumidity|NowHumidity|ErrorAlarm|AlarmText,
        /// optionally wrapped in brackets. For example, "[1|25.0|24.5|60|58|0|OK]" gives Status 1,
        /// SetTemperature 25.0, NowTemperature 24.5, SetHumidity 60, NowHumidity 58, ErrorAlarm 0
        /// and AlarmText "OK". Any error returns an all-default struct, which a caller cannot tell
        /// apart from a reading whose fields are all zero.
        /// </summary>
        public static ChlViewRightMenu.ThermostatInfo StringParsing(string str)
        {
            ChlViewRightMenu.ThermostatInfo result;
            try
            {
                ChlViewRightMenu.ThermostatInfo thermostatInfo = default(ChlViewRightMenu.ThermostatInfo);
                int sepIndex = 0;
                int fieldStart = 0;
                // Every bracket is removed, not only those at the ends, so a bracket inside
                // AlarmText is also dropped.
                str = str.Replace("[", "");
                str = str.Replace("]", "");
                if (string.IsNullOrWhiteSpace(str))
                {
                    result = default(ChlViewRightMenu.ThermostatInfo);
                }
                else
                {
                    // Only the first separator is checked here. If a later one is missing, IndexOf
                    // returns -1, Substring gets a negative length and throws, and the catch below
                    // returns the default struct.
                    sepIndex = str.IndexOf("|", 0);
                    if (sepIndex < 0)
                    {
                        result = default(ChlViewRightMenu.ThermostatInfo);
                    }
                    else
                    {
                        // A blank field keeps the struct default of 0. A non-numeric field makes
                        // int.Parse or float.Parse throw, which discards every field, including
                        // those already parsed. The float fields are parsed with the current
                        // culture's decimal separator.
                        if (!string.IsNullOrWhiteSpace(str.Substring(fieldStart, sepIndex - fieldStart)))
                        {
                            thermostatInfo.Status = int.Parse(str.Substring(fieldStart, sepIndex - fieldStart));
                        }
                        fieldStart = sepIndex + 1;
                        sepIndex = str.IndexOf("|", fieldStart);
                        if (!string.IsNullOrWhiteSpace(str.Substring(fieldStart, sepIndex - fieldStart)))
                        {
                            thermostatInfo.SetTemperature = float.Parse(str.Substring(fieldStart, sepIndex - fieldStart));
                        }
                        fieldStart = sepIndex + 1;
                        sepIndex = str.IndexOf("|", fieldStart);
                        if (!string.IsNullOrWhiteSpace(str.Substring(fieldStart, sepIndex - fieldStart)))
                        {
                            thermostatInfo.NowTemperature = float.Parse(str.Substring(fieldStart, sepIndex - fieldStart));
                        }
                        fieldStart = sepIndex + 1;
                        sepIndex = str.IndexOf("|", fieldStart);
                        if (!string.IsNullOrWhiteSpace(str.Substring(fieldStart, sepIndex - fieldStart)))
                        {
                            thermostatInfo.SetHumidity = float.Parse(str.Substring(fieldStart, sepIndex - fieldStart));
                        }
                        fieldStart = sepIndex + 1;
                        sepIndex = str.IndexOf("|", fieldStart);
                        if (!string.IsNullOrWhiteSpace(str.Substring(fieldStart, sepIndex - fieldStart)))
                        {
                            thermostatInfo.NowHumidity = float.Parse(str.Substring(fieldStart, sepIndex - fieldStart));
                        }
                        fieldStart = sepIndex + 1;
                        sepIndex = str.IndexOf("|", fieldStart);
                        if (!string.IsNullOrWhiteSpace(str.Substring(fieldStart, sepIndex - fieldStart)))
                        {
                            thermostatInfo.ErrorAlarm = int.Parse(str.Substring(fieldStart, sepIndex - fieldStart));
                        }
                        // AlarmText is everything after the sixth separator, so it may itself
                        // contain further '|' characters.
                        thermostatInfo.AlarmText = str.Substring(sepIndex + 1);
                        LogFile.LogHit(string.Format("解析参数: 运行状态值:{0}|温度设定值:{1}|温度当前值:{2}|湿度设定值:{3}|湿度当前值:{4}|故障报警值:{5}|报警文字内容:{6}", new object[]
                        {
                            thermostatInfo.Status,
                            thermostatInfo.SetTemperature,
                            thermostatInfo.NowTemperature,
                            thermostatInfo.SetHumidity,
                            thermostatInfo.NowHumidity,
                            thermostatInfo.ErrorAlarm,
                            thermostatInfo.AlarmText
                        }));
                        result = thermostatInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("StringParsing函数异常，异常原因:{0}", ex.ToString()));
                result = default(ChlViewRightMenu.ThermostatInfo);
            }
            return result;
        }

        /// <summary>
        /// Returns the part of the stored remark before the first '#', trimmed and converted by
        /// Utf8ToUnicode according to the server version. For example, a remark of "CellA # extra"
        /// gives "CellA". If GetRemark returns false, the value it wrote to testName is returned
        /// unconverted. If any exception occurs, it is logged and testName is returned as it stood
        /// at that point.
        /// </summary>
        public static string GetTestName(Client client, string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            string testName = string.Empty;
            try
            {
                if (Common.MySql.GetRemark(strSvrIP, btDevType, nDevID, nUnitID, nChlID, nTestID, out testName))
                {
                    string[] remarkParts = testName.Split(new char[]
                    {
                        '#'
                    });
                    if (remarkParts.Count<string>() > 0)
                    {
                        testName = Common.MySql.Utf8ToUnicode(remarkParts[0].Trim(), client.SvrVersion);
                    }
                    else
                    {
                        testName = Common.MySql.Utf8ToUnicode(testName, client.SvrVersion);
                    }
                    return testName;
                }
                return testName;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return testName;
            }
        }

        public static void OnMenuStartSingleDS_CloudStep(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, List<Channel> listAllChl, NodeEx currNode, bool bProduction = false)
        {
            try
            {
                // This start path runs only when the configured start mode is 云平台Z; in every other
                // mode the menu item does nothing.
                if (sysConfig.sysSet.StartModee != SystemSet.StartMode.云平台Z)
                {
                    return;
                }
                Client client = iclient as Client;
                if (client == null)
                {
                    return;
                }
                // Both entry checks must pass before any files are touched, so a refused start
                // leaves the temporary folder from the previous run untouched.
                if (!OnMenuStartSingleOpening(sysConfig, client, chl, listChl, bProduction, null))
                {
                    return;
                }
                if (!ChlViewRightMenu.CheckParalRange(chl))
                {
                    return;
                }
                // The folder is deleted and recreated so that only the file from this download is
                // present. The count check on *.xml files below relies on this.
                string path = Common.BTS.ExePath() + "\\StepFileTemp";
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                directoryInfo.Create();
                Common.Step step = null;
                List<FileInfo> listStepFile = new List<FileInfo>();
                bool bDebugMode = false;
                // A DEBUG value of 1 in DS_CloudStep.ini replaces the download form with a message
                // box. The user is expected to place the XML into the folder by hand and confirm
                // with OK; any other result aborts the start.
                if (Common.IniFile.ReadInt(Common.BTS.ConfigDir() + "\\DS_CloudStep.ini", "BTS", "DEBUG", "0") == 1)
                {
                    bDebugMode = true;
                }
                if (bDebugMode)
                {
                    Common.LogFile.LogHit(string.Format("调试模式--模拟接口下载流程文件到{0}", path));
                    if (System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.simulateDownloadFile, path)) != System.Windows.Forms.DialogResult.OK)
                    {
                        string downloadFailMsg = Common.Resource.Resource.downLoadProgressFileFailed;
                        LogFile.LogErr(downloadFailMsg);
                        System.Windows.Forms.MessageBox.Show(downloadFailMsg);
                        return;
                    }
                }
                else
                {
                    // The download form writes into the given folder; only a DialogResult of OK is
                    // taken as success.
                    DownLoadFile.frmDownloadFile_Lab frmDownloadFile_Lab = new DownLoadFile.frmDownloadFile_Lab(path);
                    if (frmDownloadFile_Lab.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        string downloadFailMsg = Common.Resource.Resource.downLoadProgressFileFailed;
                        LogFile.LogErr(downloadFailMsg);
                        System.Windows.Forms.MessageBox.Show(downloadFailMsg);
                        return;
                    }
                }
                foreach (FileInfo item in directoryInfo.GetFiles("*.xml"))
                {
                    listStepFile.Add(item);
                }
                // Exactly one XML file is accepted. With zero files the start aborts with a
                // message, and with two or more it aborts and lists every file found.
                if (listStepFile.Count == 1)
                {
                    // The step is loaded using the configured byte-code path; step stays null on
                    // every path that returns before this point.
                    step = new XmlStep().LoadFile(listStepFile[0].FullName, sysConfig.sysSet.ByteCodePath);
                    LogFile.LogHit(string.Format(Common.Resource.Resource1.IFactory1Send29, listStepFile[0].FullName));
                }
                else
                {
                    if (listStepFile.Count == 0)
                    {
                        string noStepMsg = string.Format(Common.Resource.Resource.IFactory0Send25, new object[0]);
                        LogFile.LogErr(noStepMsg);
                        System.Windows.Forms.MessageBox.Show(noStepMsg);
                        return;
                    }
                    string manyStepsMsg = string.Format(Common.Resource.Resource.GetProcessStepFail + "," + path + Common.Resource.Resource.ExistManyProcessSteps + ":" + string.Join(",", listStepFile.Select((FileInfo p) => p.FullName).ToList<string>()), new object[0]);
                    LogFile.LogErr(manyStepsMsg);
                    System.Windows.Forms.MessageBox.Show(manyStepsMsg);
                    return;
                }
                // Channels are filtered only after the step has loaded, and the list is the one
                // passed in by the caller; no editor is shown on this path.
                listChl = ChlViewRightMenu.FilterDisableStartChl(listChl, sysConfig);
                if (listChl.Count <= 0)
                {
                    LogFile.LogErr("没有可以启动的通道");
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.noEnableStartChl);
                    return;
                }
                if (!ChlViewRightMenu.StartCheck(sysConfig, iclient))
                {
                    return;
                }
                // The system-wide protection settings are attached just before sending, so the
                // values sent are those current at start time.
                step.GlobalPrt = SysGlobalPrt.Load();
                client.SendStartStep(listChl, step, sysConfig, null, sysConfig.sysSet.IsBusIndexMap);
                LogAction.WriteLine(LogAction.LogType.启动流程_单个, client.CurrUserName, " ", listChl, step.StartStepID.ToString());
                // After sending, barcode, start remark and BDMS barcode are cleared when the
                // matching save-unautomatic settings are on, so the next start does not reuse
                // them.
                foreach (Channel chl2 in listChl)
                {
                    if (sysConfig.sysSet.SaveBarcodeUnAuto)
                    {
                        chl2.Barcode = string.Empty;
                    }
                    if (sysConfig.sysSet.SaveSingleRemarkUnAuto)
                    {
                        chl2.StartRemark = string.Empty;
                        chl2.BdmsBarcode = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failing XML load, is shown to the user and ends the
                // start without sending.
                LogFile.LogErr(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>[DS BarCodeRepair菜单项，使用接口下载流程文件]</summary>
        public static void OnMenuNetStepStart(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, List<Channel> listAllChl, NodeEx currNode, bool bProduction = false)
        {
            try
            {
                // Unlike the cloud path, this handler does not check the start mode; it needs only
                // a concrete Client.
                Client client = iclient as Client;
                if (client == null)
                {
                    return;
                }
                // This opening check receives all channels and the current tree node, not the
                // selected list.
                if (!ChlViewRightMenu.OnMenuQuabeDorNetStepStartOpening(sysConfig, client, chl, listAllChl, currNode, null, bProduction))
                {
                    return;
                }
                if (!ChlViewRightMenu.CheckParalRange(chl))
                {
                    return;
                }
                using BTS.RigthMenuView.StepEditAndView.QuabeDorUploadConfig quabedorUploadConfig = new BTS.RigthMenuView.StepEditAndView.QuabeDorUploadConfig(ChlViewRightMenu.config, listAllChl);
                // The start continues only if the configuration dialog reports a valid
                // configuration; closing it in any other way ends the start silently.
                quabedorUploadConfig.ShowDialog();
                if (!quabedorUploadConfig.IsTrueConfig)
                {
                    return;
                }
                // The folder is emptied and recreated so that the file picked up later comes from
                // this download.
                string downloadDir = Common.BTS.ExePath() + "\\Temp\\NetDownloadStep";
                if (Directory.Exists(downloadDir))
                {
                    Directory.Delete(downloadDir, true);
                }
                Directory.CreateDirectory(downloadDir);
                bool isDebug = false;
                // A DEBUG value of 1 in QuabeDor.ini turns the download into a confirmation
                // prompt, as on the cloud path.
                if (Common.IniFile.ReadInt(Common.BTS.ConfigDir() + "\\QuabeDor.ini", "BTS", "DEBUG", "0") == 1)
                {
                    isDebug = true;
                }
                if (isDebug)
                {
                    Common.LogFile.LogHit(string.Format("调试模式--模拟接口下载流程文件到{0}", downloadDir));
                    if (System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.simulateDownloadFile, downloadDir)) != System.Windows.Forms.DialogResult.OK)
                    {
                        string downloadFailMsg = Common.Resource.Resource.downLoadProgressFileFailed;
                        LogFile.LogErr(downloadFailMsg);
                        System.Windows.Forms.MessageBox.Show(downloadFailMsg);
                        return;
                    }
                }
                else
                {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.None;
                    // An inner try catches failures of the download form itself, so the user sees
                    // a download-specific message instead of the full exception text from the
                    // outer catch.
                    try
                    {
                        DownLoadFile.frmDownloadFile_Lab frmDownloadFile_Lab = new DownLoadFile.frmDownloadFile_Lab(downloadDir);
                        dialogResult = frmDownloadFile_Lab.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        string downloadErrMsg = "下载流程文件异常:" + ex.Message;
                        LogFile.LogErr(downloadErrMsg);
                        System.Windows.Forms.MessageBox.Show(downloadErrMsg);
                        return;
                    }
                    if (dialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        string downloadFailMsg = Common.Resource.Resource.downLoadProgressFileFailed;
                        LogFile.LogErr(downloadFailMsg);
                        System.Windows.Forms.MessageBox.Show(downloadFailMsg);
                        return;
                    }
                }
                using Steps.StepEdit stepEdit = new Steps.StepEdit(sysConfig, chl.DevType, chl.DevID, Steps.StepEdit.type.查看);
                // The editor opens in 查看 (view) mode. The editing, loading, saving and backup
                // actions are enabled according to the current user's rights on this channel.
                stepEdit.CurrChl = chl;
                stepEdit.StartDev = iclient.LookForDev(chl.DevType, chl.DevID);
                stepEdit.ClientVersion = MainFrame.Title;
                stepEdit.EnableEdit = ChlViewRightMenu.Allow(iclient, UserManager.type.StepEdit, chl, null);
                stepEdit.EnableEditSingle = ChlViewRightMenu.Allow(iclient, UserManager.type.StepEditSingle, chl, null);
                stepEdit.EnableLoad = ChlViewRightMenu.Allow(iclient, UserManager.type.StepLoad, chl, null);
                stepEdit.EnableSave = ChlViewRightMenu.Allow(iclient, UserManager.type.StepSave, chl, null);
                stepEdit.EnableBackup = ChlViewRightMenu.Allow(iclient, UserManager.type.Backup, chl, null);
                stepEdit.ListChl = listAllChl;
                stepEdit.ListSelChl = listChl;
                stepEdit.UserName = iclient.CurrUserName;
                if (ChlViewRightMenu.config != null)
                {
                    stepEdit.EnableAldetorStep = ChlViewRightMenu.config.EnableAldetorStep;
                }
                stepEdit.CurrRange = chl.ChgParalRange;
                stepEdit.VoltRange = (int)chl.VoltRange;
                stepEdit.ListStepRange = chl.ListParalRange;
                stepEdit.SvrIP = iclient.SvrIP;
                // Exactly one merge callback is set. The Aldetor variant is used when an auto line
                // exists and has Aldetor steps enabled; otherwise the plain variant is used.
                if (ChlViewRightMenu.autoLine != null && ChlViewRightMenu.autoLine.Config.EnableAldetorStep)
                {
                    stepEdit.StepEditstartMergeCtrlStepAldetor = new Steps.StepEdit.StepEditstartMergeCtrlStepDelegateAldetor(ChlViewRightMenu.MiddleMergeCtrlStepAldetor);
                }
                else
                {
                    stepEdit.StepEditstartMergeCtrlStep = new Steps.StepEdit.StepEditstartMergeCtrlStepDelegate(ChlViewRightMenu.MiddleMergeCtrlStep);
                }
                stepEdit.CheckPwd = new Steps.StepEdit.DelegateCheckPwd(ChlViewRightMenu.CheckPwd);
                // Auxiliary voltage and temperature ranges come from the first auxiliary channel
                // only; without auxiliaries, HaveAux is false and the ranges are not set.
                if (chl.ListAuxChl.Count > 0)
                {
                    stepEdit.HaveAux = true;
                    stepEdit.AuxVoltRange = (int)chl.ListAuxChl[0].VoltRange;
                    stepEdit.AuxTempRange = (int)chl.ListAuxChl[0].TempRange;
                }
                else
                {
                    stepEdit.HaveAux = false;
                }
                stepEdit.Client = client;
                stepEdit.EnableZwjVer = client.AllowZwjFunc;
                stepEdit.EnableNdc = client.AllowDownloadNdc;
                // First() throws when no XML file was downloaded, which ends in the outer catch.
                // When several files exist, the first one in directory-listing order is used.
                string fullName = new DirectoryInfo(downloadDir).GetFiles("*.xml").First<FileInfo>().FullName;
                // The file is loaded with an empty byte-code path, unlike the cloud path. A null
                // result stops the start with a message.
                Common.Step step = XmlStep.LoadStepFile(fullName, string.Empty);
                if (step == null)
                {
                    string loadFailMsg = "加载流程文件" + fullName + "失败: 加载结果为空!";
                    LogFile.LogErr(loadFailMsg);
                    System.Windows.Forms.MessageBox.Show(loadFailMsg);
                    return;
                }
                stepEdit.SetStep(step, false);
                stepEdit.IsSetBackup = BackupManager.GetIsSetBackup();
                stepEdit.BackupParam = BackupManager.GetDefault();
                // Cancelling the editor ends the start; nothing has been sent and no backup
                // setting has been changed yet.
                if (stepEdit.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                Steps.StepEdit stepEdit2 = stepEdit;
                Common.Step startStep = stepEdit2.StartStep;
                string busIndexMsg = string.Empty;
                // Channels that fail the bus-index check will not start. The user may continue
                // anyway, and the default button is No, so pressing Enter cancels.
                if (!client.CheckBusIndexMap(listChl, stepEdit2.StartStep, sysConfig.sysSet.IsBusIndexMap, ref busIndexMsg) && System.Windows.Forms.MessageBox.Show(string.Format("{0}\r\n不符合条件的将无法启动,是否继续?", busIndexMsg), Common.Resource.Resource.ask, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                // The backup choice made in the editor is stored as the new default before the
                // channels are filtered, so it is kept even if no channel can start.
                if (stepEdit2.IsSetBackup)
                {
                    BackupManager.SetIsSetBackup(true);
                    BackupManager.SetDefault(stepEdit2.BackupParam);
                }
                else
                {
                    BackupManager.SetIsSetBackup(false);
                }
                // The channels selected in the editor replace the caller's list, then disabled
                // channels are filtered out.
                listChl = stepEdit2.GetSelChl();
                listChl = ChlViewRightMenu.FilterDisableStartChl(listChl, sysConfig);
                if (listChl.Count <= 0)
                {
                    LogFile.LogErr("没有可以启动的通道");
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.noEnableStartChl);
                    return;
                }
                if (!ChlViewRightMenu.StartCheck(sysConfig, iclient))
                {
                    return;
                }
                stepEdit2.GetScanBarcode();
                List<Channel> list = new List<Channel>();
                // When the last test's barcode is reused, blank barcodes are filled from the
                // database and those channels are recorded in list so they can be cleared after
                // the start. A blank creator is taken from the first channel's record.
                if (stepEdit2.UseLastTestBarcode)
                {
                    foreach (Channel channel in listChl)
                    {
                        if (string.IsNullOrWhiteSpace(channel.Barcode))
                        {
                            channel.Barcode = Common.MySql.GetBarcode(channel, 0u);
                            list.Add(channel);
                        }
                    }
                    if (string.IsNullOrWhiteSpace(startStep.Creator))
                    {
                        startStep.Creator = Common.MySql.GetCreator(listChl[0]);
                    }
                }
                // The XML information is captured before GlobalPrt is set and the start is sent,
                // so the file saved back reflects the step as it was before these additions.
                StepStartXmlInfo step2 = null;
                if (startStep.HasXmlInfo())
                {
                    step2 = new StepStartXmlInfo(startStep.StepFileName, startStep.XmlInfo.StepXmlInfo, startStep.XmlInfo.AdvancedPrtXmlInfo);
                }
                startStep.GlobalPrt = SysGlobalPrt.Load();
                client.SendStartStep(listChl, startStep, sysConfig, null, sysConfig.sysSet.IsBusIndexMap);
                if (step2 != null)
                {
                    // The step is written back over the downloaded file. When XML information was
                    // captured, the step rebuilt from it is saved; otherwise the edited start step
                    // itself is saved.
                    XmlStep.SaveStepFile(fullName, step2.GetStep(), MainFrame.Title);
                }
                else
                {
                    XmlStep.SaveStepFile(fullName, startStep, MainFrame.Title);
                }
                LogAction.WriteLine(LogAction.LogType.启动流程_单个, iclient.CurrUserName, " ", listChl, startStep.StartStepID.ToString());
                foreach (Channel chl2 in listChl)
                {
                    if (sysConfig.sysSet.SaveBarcodeUnAuto)
                    {
                        chl2.Barcode = string.Empty;
                    }
                    if (sysConfig.sysSet.SaveSingleRemarkUnAuto)
                    {
                        chl2.StartRemark = string.Empty;
                        chl2.BdmsBarcode = string.Empty;
                    }
                }
                // Barcodes filled from the database are cleared whatever the save settings are, so
                // they serve only for this one start.
                foreach (Channel chl3 in list)
                {
                    chl3.Barcode = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// Groups the configuration, client, channel lists and tree node that the menu handlers
        /// otherwise receive as separate parameters.
        /// </summary>
        public class EditStepInfo
        {
            public SysConfigParam sysConfig;
            public Client client;
            public Channel chl;
            public List<Channel> listChl;
            public List<Channel> listAllChl;
            public NodeEx currNode;
        }
        
        /// <summary>
        /// Holds one parsed thermostat reading. The fields appear in the same order as in the
        /// string that StringParsing reads, and a default instance also stands for a failed parse.
        /// </summary>
        public struct ThermostatInfo
        {
            public int Status;
            public float SetTemperature;
            public float NowTemperature;
            public float SetHumidity;
            public float NowHumidity;
            public int ErrorAlarm;
            public string AlarmText;
        }
        
        /// <summary>右键菜单停止和暂停--是否需要获取设备移动售后</summary>
        public delegate bool DelegateGetDeviceMove_2Info(Device dev);
        
        /// <summary>
        /// Callback type that returns the auto-line fixture status for a given channel.
        /// </summary>
        public delegate AutoLine.FixtureStatus DelegateLookForFixStatus(Channel chl);
        
        /// <summary>
        /// Callback type that returns an AutoLine instance on request.
        /// </summary>
        public delegate AutoLine.AutoLine DelegateTransferAutoLine();
    }
}
