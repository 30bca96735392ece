/*
 * Handles the right-click start and stop commands for channels: single-channel start through the
 * step editor, cycle start of the last test, stop, whole-device start and several MB start
 * variants. Each entry point first calls its matching Opening method, and that method can cancel
 * the action. The entry point then validates the channels, shows a dialog and sends a start or
 * stop command through the network client. Single start checks for the 9 client kind first;
 * otherwise the StepEdit result is filtered, confirmed by StartCheck, recorded to ini, xml and the
 * action log, and sent with SendStartStep. Cycle start reuses the step stored in the database, and
 * when that step has no xml info it defers the send to a download-finished event. Shared state
 * includes the class-level config and autoLine objects, the BackupManager defaults and
 * DefaultStep.xml, which the non-9 single start writes after sending and the LocalXml display mode
 * reads back.
 */
using AutoLine;
using BTS.RigthMenuView;
using BTS.RigthMenuView.StepEditAndView;
using BTSDALib;
using Common;
using Common.Resource;
using Network;
using Steps;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BTS
{
    public partial class ChlViewRightMenu
    {
        #region 单个通道启动

        /// <summary>
        /// Starts the given channels through the step editor dialog; bProduction is only passed on
        /// to the opening check. listChl is the user's selection, and the dialog may change it;
        /// listAllChl is every channel that the editor offers.
        /// </summary>
        public static void OnMenuStartSingle(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, List<Channel> listAllChl, NodeEx currNode, bool bProduction = false)
        {
            // The opening check returns true to continue, while the MES bind check below returns
            // true to stop; the two calls have opposite senses.
            if (!OnMenuStartSingleOpening(sysConfig, iclient, chl, listChl, bProduction))
                return;


            if (OnMenuStartCheckIsUerMesBind(sysConfig, iclient.SvrIP, chl, listChl))
                return;


            if (!CheckParalRange(chl)) return;

            // Either a Client9 client or a 9S device type takes the 9 path, even when the client
            // is not a Client9. In that case OnMenuStartSingle9 fails its cast and returns without
            // starting.
            if (iclient is Client9 || DevType.Is9S(chl.DevType))
            {
                OnMenuStartSingle9(sysConfig, iclient, chl, listChl, listAllChl);
                return;
            }

            // From here on only a plain Client can start; any other IClient returns without a
            // message.
            Client client = iclient as Client;
            if (client == null) return;

            using StepEdit wnd = new StepEdit(sysConfig, chl.DevType, chl.DevID);
            wnd.CurrChl = chl;
            wnd.StartDev = iclient.LookForDev(chl.DevType, chl.DevID);
            wnd.ClientVersion = MainFrame.Title;
            // Each editor permission is checked separately against the current user and channel,
            // so a user may be able to edit but not load or save.
            wnd.EnableEdit = Allow(iclient, UserManager.type.StepEdit, chl, null);
            wnd.EnableEditSingle = Allow(iclient, UserManager.type.StepEditSingle, chl, null);
            wnd.EnableLoad = Allow(iclient, UserManager.type.StepLoad, chl, null);
            wnd.EnableSave = Allow(iclient, UserManager.type.StepSave, chl, null);
            wnd.EnableBackup = Allow(iclient, UserManager.type.Backup, chl, null);
            wnd.ListChl = listAllChl;
            wnd.ListSelChl = listChl;
            wnd.UserName = iclient.CurrUserName;
            // config is the class-level auto-line configuration; when it is null, EnableCatlStep
            // keeps its default in the editor.
            if (config != null)
            {
                wnd.EnableCatlStep = config.EnableCatlStep;

            }
            wnd.CurrRange = chl.ChgParalRange;
            wnd.VoltRange = (int)chl.VoltRange;
            wnd.ListStepRange = chl.ListParalRange;
            wnd.SvrIP = iclient.SvrIP;
            // Exactly one merge delegate is set: the Catl variant only when autoLine exists and
            // its config enables it, the plain one otherwise.
            if (autoLine != null && autoLine.Config.EnableCatlStep)
            {
                wnd.StepEditstartMergeCtrlStepCatl = MiddleMergeCtrlStepCatl;
            }
            else
            {
                wnd.StepEditstartMergeCtrlStep = MiddleMergeCtrlStep;
            }
            wnd.CheckPwd = CheckPwd;

            // The aux ranges come from the first aux channel only; a channel with no aux channels
            // just marks HaveAux false.
            if (chl.ListAuxChl.Count > 0)
            {
                wnd.HaveAux = true;
                wnd.AuxVoltRange = (int)chl.ListAuxChl[0].VoltRange;
                wnd.AuxTempRange = (int)chl.ListAuxChl[0].TempRange;
            }
            else
            {
                wnd.HaveAux = false;
            }
            wnd.Client = client;
            wnd.EnableZwjVer = client.AllowZwjFunc;
            wnd.EnableNdc = client.AllowDownloadNdc;

            // DefaultStep.xml is both the source for the LocalXml display mode and the file that a
            // successful start rewrites below, so the editor reopens with the last started step.
            String steppath = Path.Combine(Common.BTS.ConfigDir(), "DefaultStep.xml");

            if (sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.LocalDb)
            {
                // In LocalDb mode the step comes from the database for this channel and server,
                // and SN is blanked so the editor does not reuse the previous serial number.
                Step step = StepHelper.GetStep(chl, iclient.SvrIP, sysConfig.sysSet.HideCtrlStepID, wnd);
                step.SN = "";
                // Only the AutoStartLogin start mode copies the remark from the database, and a
                // blank remark leaves the loaded one untouched.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.AutoStartLogin)
                {
                    String remark = Common.MySql.GetOutRemark(chl);
                    if (!String.IsNullOrWhiteSpace(remark))
                    {
                        step.Remark = remark;
                    }

                }
                wnd.SetStep(step);
                wnd.StepFileName = step.StepFileName;
            }
            else if (sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.LocalXml)
            {
                // A missing or unreadable default file yields null here, and the editor then opens
                // without a preset step.
                Step stepData = XmlStep.LoadStepFile(steppath);
                if (stepData != null)
                {
                    wnd.SetStep(stepData);
                }
            }

            // The editor opens with the stored backup choice and parameters; after OK they are
            // written back.
            wnd.IsSetBackup = BackupManager.GetIsSetBackup();
            wnd.BackupParam = BackupManager.GetDefault();

            // Cancelling the dialog ends the start before any channel, file or setting is changed.
            if (wnd.ShowDialog() != DialogResult.OK) return;

            Step newstep = wnd.StartStep;

            String checkErrMsg = String.Empty;
            // The bus index map check may fail for part of the selection. The user is asked
            // whether to go on, with No as the default, and on Yes the non-matching channels are
            // left to fail at start.
            if (!client.CheckBusIndexMap(listChl, wnd.StartStep, sysConfig.sysSet.IsBusIndexMap, ref checkErrMsg))
            {
                if (MessageBox.Show(String.Format("{0}\r\n不符合条件的将无法启动,是否继续?", checkErrMsg), Common.Resource.Resource.ask,
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }

            // The backup choice is saved as soon as the dialog is accepted, so it is kept even if
            // a later check stops the start.
            if (wnd.IsSetBackup)
            {
                BackupManager.SetIsSetBackup(true);
                BackupManager.SetDefault(wnd.BackupParam);
            }
            else
            {
                BackupManager.SetIsSetBackup(false);
            }

            listChl = wnd.GetSelChl(); //wnd中勾选的可能已经变化

            listChl = FilterDisableStartChl(listChl, sysConfig);

            // The dialog selection plus the filter can leave nothing; the start then stops with a
            // log entry and a message.
            if (listChl.Count <= 0)
            {
                LogFile.LogErr("没有可以启动的通道");
                MessageBox.Show(Common.Resource.Resource.noEnableStartChl);
                return;
            }

            // The start confirmation or password prompt comes after the filter, so it is only
            // shown when at least one channel can actually start.
            if (!StartCheck(sysConfig, iclient)) return;

            // These two writes run before SendStartStep. Any fields that SaveQuavilorStartInfo
            // stamps onto newstep (test name, remark, user name) are therefore part of the step
            // that is sent.
            SaveMBStart(sysConfig, listChl);
            SaveQuavilorStartInfo(sysConfig, wnd, newstep, listChl, iclient);

            wnd.GetScanBarcode();
            List<Channel> listEmptyBarcodeChl = new List<Channel>();
            // With UseLastTestBarcode, a channel with a blank barcode gets the barcode from the
            // database for this start only. It is recorded so that the barcode can be cleared
            // again after sending.
            if (wnd.UseLastTestBarcode)
            {
                foreach (Channel ch in listChl)
                {
                    if (String.IsNullOrWhiteSpace(ch.Barcode))
                    {
                        ch.Barcode = Common.MySql.GetBarcode(ch, 0);
                        listEmptyBarcodeChl.Add(ch);
                    }
                }
                // listChl is known to be non-empty here, so taking the creator from its first
                // channel is defined.
                if (String.IsNullOrWhiteSpace(newstep.Creator))
                {
                    newstep.Creator = Common.MySql.GetCreator(listChl[0]);
                }
            }

            StepStartXmlInfo stepStartXmlInfo = null;
            // The xml info snapshot is taken before GlobalPrt is attached and before sending. When
            // it exists, its step, rather than newstep, is what gets saved as the default.
            if (newstep.HasXmlInfo())//不为null, 则用xmlInfo中的数据
            {
                stepStartXmlInfo = new StepStartXmlInfo(newstep.StepFileName, newstep.XmlInfo.StepXmlInfo, newstep.XmlInfo.AdvancedPrtXmlInfo);
            }
            // The global protection settings are reloaded on every start and attached to the step
            // that is sent.
            newstep.GlobalPrt = SysGlobalPrt.Load();

            // The selected channels start together with one command, using the bus index map
            // setting that was checked above.
            client.SendStartStep(listChl, newstep, sysConfig, null, sysConfig.sysSet.IsBusIndexMap);


            if (stepStartXmlInfo != null)
            {
                XmlStep.SaveStepFile(steppath, stepStartXmlInfo.GetStep(), MainFrame.Title);
            }
            else
            {
                XmlStep.SaveStepFile(steppath, newstep, MainFrame.Title);
            }

            // The log records the user, the filtered channel list and the start step ID of the
            // step that was sent.
            LogAction.WriteLine(LogAction.LogType.StartSingle, iclient.CurrUserName, " ", listChl, newstep.StartStepID.ToString());
            foreach (Channel ch in listChl)
            {
                // These clears run after sending. The barcode, start remark and Bdms barcode are
                // only used for this one start when the matching SaveUnAuto settings are on.
                if (sysConfig.sysSet.SaveBarcodeUnAuto)
                {
                    ch.Barcode = String.Empty;
                }
                if (sysConfig.sysSet.SaveSingleRemarkUnAuto)
                {
                    ch.StartRemark = String.Empty;
                    ch.BdmsBarcode = "";
                }
            }
            // Barcodes that were borrowed from the database above are removed again, so the
            // channel objects do not keep them for the next start.
            foreach (Channel ch in listEmptyBarcodeChl)
            {
                ch.Barcode = String.Empty;
            }
        }

        /// <summary>
        /// Starts 9-type channels. The editor is built in Start mode with all channels, the
        /// selection and the backup defaults passed to the constructor, and the chosen Step9 is
        /// sent with Client9.StartTest.
        /// </summary>
        private static void OnMenuStartSingle9(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, List<Channel> listAllChl)
        {
            Client9 client = iclient as Client9;
            if (client == null) return;

            using StepEdit wnd = new StepEdit(sysConfig, chl, StepEdit.type.Start, listAllChl, listChl, BackupManager.GetIsSetBackup(), BackupManager.GetDefault());
            wnd.ClientVersion = MainFrame.Title;
            wnd.UserName = iclient.CurrUserName;
            wnd.CurrRange = chl.ChgParalRange;
            wnd.VoltRange = (int)chl.VoltRange;

            // The current test ID is looked up from the server, the device Nuid and the real
            // channel ID, starting from chl.TestID. It is then used to fetch the start record of
            // that test.
            uint Testid = MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
            var stepData = StepHelper.GetStep9(chl, chl.SvrIP);
            if (stepData != null)
            {
                var Startinfo = MySqlHelper9.GetStartInfo(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, Testid);
                // When a start record exists, its fields override the loaded step: battery_model
                // goes to BatteryStyle, batch to SN, stepname to TestName, creator to Creator and
                // filename to StepName.
                if (Startinfo != null)
                {
                    stepData.BatteryStyle = Startinfo.battery_model;
                    stepData.SN = Startinfo.batch;
                    stepData.TestName = Startinfo.stepname;
                    stepData.Creator = Startinfo.creator;
                    stepData.StepName = Startinfo.filename;
                }
                wnd.SetStep(stepData);
            }

            if (wnd.ShowDialog() != DialogResult.OK) return;

            // Here the start confirmation runs before the step is read and before the backup
            // settings are stored, so a refused confirmation leaves the backup settings unchanged.
            if (!StartCheck(sysConfig, iclient)) return;

            Step9 newstep = wnd.GetStep9();

            if (wnd.IsSetBackup)
            {
                BackupManager.SetIsSetBackup(true);
                BackupManager.SetDefault(wnd.BackupParam);
            }
            else
            {
                BackupManager.SetIsSetBackup(false);
            }

            // listChl is sent as the caller passed it; this path applies neither
            // FilterDisableStartChl nor the bus index check.
            client.StartTest(newstep, listChl);
        }

        /// <summary>
        /// Keeps only the channels that may start: the work type allows start, the channel and its
        /// aux are online, and the channel is not locked.
        /// </summary>
        private static List<Channel> FilterDisableStartChl(List<Channel> listChl, SysConfigParam sysConfig)
        {
            listChl = listChl.Where(table =>
            {
                return table.WorkTypee.AllowStart() && table.IsOnline && table.IsAuxOnline && !table.Locked;
            }).ToList();

            // When starting free channels is not allowed, channels in Stop, Finish, Trap, Pause,
            // Prepare or Taper are also removed, even if their work type passed AllowStart. For
            // example, a channel in Stop is dropped in this case.
            if (!sysConfig.sysSet.AllowStartWhenFree)
            {
                listChl = listChl.Where(table =>
                {
                    return table.WorkTypee != WorkType.type.Stop && table.WorkTypee != WorkType.type.Finish &&
                        table.WorkTypee != WorkType.type.Trap && table.WorkTypee != WorkType.type.Pause && table.WorkTypee != WorkType.type.Prepare && table.WorkTypee != WorkType.type.Taper;

                }).ToList();
            }

            // The result is a new list; the caller's list is not changed.
            return listChl;
        }

        /// <summary>
        /// Only used in the AutoLine_Solar_Fix_MB start mode; writes a "0" start flag for each
        /// channel's fixture into SOLDENEX.ini.
        /// </summary>
        private static void SaveMBStart(SysConfigParam sysConfig, List<Channel> listChl)
        {
            //save mb start
            if (sysConfig.sysSet.StartModee != SystemSet.StartMode.AutoLine_Solar_Fix_MB) return;

            foreach (var chl in listChl)
            {
                //记录启动状态
                int FixNo = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                // Example: DevID 2 with FixCountEachDev 8 and ChlID 3 gives fixture 11 and key
                // FixMBStart11, written to the BTS section.
                string iniItem = string.Format("FixMBStart{0}", FixNo);
                IniFile.Write(Common.BTS.ConfigDir() + "\\SOLDENEX.ini", "BTS", iniItem, "0");
            }
        }

        /// <summary>
        /// In the Quavilor start modes this writes the step xml and one ini file per channel under
        /// the test name folder, then stamps the test name, upload marker and user name onto the
        /// step that will be sent.
        /// </summary>
        private static void SaveQuavilorStartInfo(SysConfigParam sysConfig, StepEdit wnd, Step stepData, List<Channel> listChl, IClient iclient)
        {
            // Nothing happens outside the modes that SystemSet.IsQuavilor accepts, and stepData is
            // then sent unchanged.
            if (SystemSet.IsQuavilor(sysConfig.sysSet.StartModee))
            {
                // The folder is ExistLgTestNameRoot\TestNameDir\TestName. DirectoryInfo.Create
                // also succeeds when the folder already exists.
                String testnamedir = sysConfig.sysSet.ExistLgTestNameRoot + @"\" + wnd.TestNameDir;
                String testname = testnamedir + @"\" + wnd.TestName;
                DirectoryInfo di = new DirectoryInfo(testname);
                di.Create();


                String xmlPath = testname;
                // A step without a file name is saved as test.xml in the test folder; otherwise
                // its own file name is used.
                if (String.IsNullOrWhiteSpace(stepData.StepFileName))
                {
                    xmlPath += @"\test.xml";
                }
                else
                {
                    xmlPath += @"\" + stepData.StepFileName;
                }
                XmlStep.SaveStepFile(xmlPath, stepData, MainFrame.Title);
                // Success is judged by the file existing after the save. On failure a message
                // names the path and the method returns before any channel ini is written or the
                // step is stamped.
                if (!File.Exists(xmlPath))
                {
                    MessageBox.Show(String.Format(Resource1.saveFileFailed, xmlPath));
                    return;
                }

                foreach (Channel ch in listChl)
                {
                    // Each channel gets an ini file named DevID_UnitID_ChlID without an extension,
                    // for example 1_0_5 for device 1, unit 0, channel 5.
                    String chlpath = testname + @"\" + String.Format("{0}_{1}_{2}", ch.DevID, ch.UnitID, ch.ChlID);
                    // ret collects failures so that every key is still attempted. A single message
                    // is shown at the end, and only for the first channel that fails.
                    bool ret = true;
                    if (!IniFile.Write(chlpath, "CHLINFO", "testName", wnd.TestName))
                    {
                        ret = false;
                    }

                    if (!IniFile.Write(chlpath, "CHLINFO", "testNamePath", testnamedir))
                    {
                        ret = false;
                    }


                    if (!IniFile.Write(chlpath, "CHLINFO", "xmlName", wnd.StepFilePath))
                    {
                        ret = false;
                    }

                    // The charge and discharge first-cycle counts are taken from the step itself,
                    // so they match the xml that was saved above.
                    int firstcycle = stepData.GetLgCCDCCycleCount();
                    if (!IniFile.Write(chlpath, "CHLINFO", "chgFirstCycleNum", firstcycle.ToString()))
                    {
                        ret = false;
                    }

                    firstcycle = stepData.GetLgDCCCCycleCount();
                    if (!IniFile.Write(chlpath, "CHLINFO", "dischgFirstCycleNum", firstcycle.ToString()))
                    {
                        ret = false;
                    }

                    if (!IniFile.Write(chlpath, "CHLINFO", "channelIp", ch.SvrIP))
                    {
                        ret = false;
                    }

                    if (!IniFile.Write(chlpath, "CHLINFO", "devType", ((int)ch.DevType).ToString()))
                    {
                        ret = false;
                    }

                    if (!IniFile.Write(chlpath, "CHLINFO", "devId", ch.DevID.ToString()))
                    {
                        ret = false;
                    }
                    // chlparam is the channel index counted from 1, so Index 0 is written as 1.
                    if (!IniFile.Write(chlpath, "CHLINFO", "chlparam", (ch.Index + 1).ToString()))
                    {
                        ret = false;
                    }

                    if (!ret || !File.Exists(chlpath))
                    {
                        MessageBox.Show(String.Format(Resource1.saveFileFailed, chlpath));
                        return;
                    }
                }

                // The stamping happens after the xml and ini files are written, so these fields
                // reach the sent step but not the saved xml.
                stepData.LgTestName = wnd.TestName;
                stepData.LgTestNameDir = wnd.TestNameDir;
                stepData.Remark = wnd.TestName;
                // With upload enabled, the remark becomes the test name plus " #up#", for example
                // "T1 #up#".
                if (wnd.IsUpload)
                {
                    stepData.Remark += " #up#";
                }
                // TestName is overwritten with the current user name, while the real test name
                // travels in LgTestName and Remark.
                stepData.TestName = iclient.CurrUserName;
            }


        }

        /// <summary>
        /// Final start confirmation. OnOrPsw asks for a password with the StartSingle permission,
        /// and AnyCmd asks Yes or No, with No as the default. Any other tip type passes without
        /// asking.
        /// </summary>
        private static bool StartCheck(SysConfigParam sysConfig, IClient iclient)
        {
            if (sysConfig.sysSet.StartTip == SystemSet.TipType.OnOrPsw)
            {
                if (!UserLogin.CheckPwd(iclient, sysConfig, UserLogin.type.CheckPwd, UserManager.type.StartSingle))
                    return false;
            }
            else if (sysConfig.sysSet.StartTip == SystemSet.TipType.AnyCmd)
            {
                // An empty or blank configured message falls back to the standard confirmation
                // text.
                string msg = sysConfig.sysSet.StartTipMsg;
                if (string.IsNullOrWhiteSpace(msg))
                    msg = Common.Resource.Resource.makeSureToStart;
                if (MessageBox.Show(msg, Common.Resource.Resource.ask,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region 通道联动启动
        /// <summary>
        /// Restarts the channel's last test as a cycle start using the step stored in the database.
        /// The start command is built for chl's device with chl's barcode, while listChl is passed
        /// to the opening check and the log.
        /// </summary>
        public static void OnMenuCycleStart(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, bool bProduction = false)
        {
            Client client = iclient as Client;
            if (client == null)
                return;

            if (!OnMenuCycleStartOpening(sysConfig, client, chl, listChl, bProduction))
                return;

            if (OnMenuStartCheckIsUerMesBind(sysConfig, client.SvrIP, chl, listChl))
                return;

            if (!CheckParalRange(chl)) return;

            // The stored step must fit the device's step limit. A step with too many items stops
            // with a message that shows the limit.
            Step stepData = StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID);
            if (stepData != null && stepData.ListStep.Count > Step.MaxStepCount(chl.DevType))
            {
                MessageBox.Show(String.Format(Common.Resource.Resource1.stepCount, Step.MaxStepCount(chl.DevType)));
                return;
            }


            // A current test ID of 0 means there is no earlier test, and a null step means there
            // is nothing to repeat; both stop with the same message.
            if (Common.MySql.GetCurrTestID(chl) == 0 || stepData == null)
            {
                MessageBox.Show(Common.Resource.Resource.noHisTestCycleStart);
                return;
            }


            // Unlike the other confirmations, this one defaults to Yes.
            if (MessageBox.Show(Common.Resource.Resource.makesureCycleStart, Common.Resource.Resource.ask,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;

            if (!StartCheck(sysConfig, iclient))
                return;

            client.SendFlushDf(chl.DevType, chl.DevID);//先刷新数据, 再联动启动


            // stepData is dereferenced here and below; a null step has already ended the cycle
            // start with a message above.
            LogAction.WriteLine(LogAction.LogType.CylcleStart, client.CurrUserName, " ", listChl, stepData.StartStepID.ToString());

            // Without xml info the step guid file is downloaded first, and the start is sent later
            // from GuidManager_DownloadFinish; this method returns right away.
            if (!stepData.HasXmlInfo())
            {
                DownloadStepGuidFileManager manager = new DownloadStepGuidFileManager(stepData, chl, null, chl.TestID);
                manager.ParentClient = client;
                manager.DownloadFinish += GuidManager_DownloadFinish;
                manager.RunDownLoadStepCnd();
                return;
            }

            // The barcode is read from the database at index 0 for exactly this channel, so the
            // command carries a single barcode entry.
            BarcodeDefine define = new BarcodeDefine();
            define.DevType = (byte)chl.DevType;
            define.DevID = chl.DevID;
            define.UnitID = chl.UnitID;
            define.ChlID = chl.ChlID;
            define.Barcode = Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);

            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            listBarcode.Add(define);

            foreach (StepItem idx in stepData.ListStep)
            {
                if (idx.StepTypee == StepType.type.Sim)
                {
                    SimFile.LoadSimFile(idx.Limit.simStep); //设置辅料现在需要第一步设置的模拟电池值
                }
            }

            // IsCycleStart marks the send as a cycle start instead of a fresh start.
            stepData.IsCycleStart = true;

            // sysConfig is passed here; the deferred path in the download handler passes null in
            // its place.
            client.SendStartStep(chl.DevType, chl.DevID, stepData, listBarcode, sysConfig, null, null, false);

        }

        /// <summary>
        /// Runs when the step guid download finishes and performs the cycle start that
        /// OnMenuCycleStart deferred. It uses the manager's channel, step and client, and repeats
        /// the same barcode and sim-file steps.
        /// </summary>
        static void GuidManager_DownloadFinish(object sender, EventArgs e)
        {
            // Senders of another type, or managers without a client, are ignored without a
            // message.
            DownloadStepGuidFileManager manager = sender as DownloadStepGuidFileManager;
            if (manager == null) return;
            if (manager.ParentClient == null) return;

            // The handler waits 500 ms before it builds the start command.
            Thread.Sleep(500);
            Channel ch = manager.Chl;

            BarcodeDefine define = new BarcodeDefine();
            define.DevType = (byte)ch.DevType;
            define.DevID = ch.DevID;
            define.UnitID = ch.UnitID;
            define.ChlID = ch.ChlID;
            define.Barcode = Common.MySql.GetBarcode(ch.SvrIP, (byte)ch.DevType, ch.DevID, ch.UnitID, ch.ChlID, 0);

            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            listBarcode.Add(define);

            foreach (StepItem idx in manager.Step.ListStep)
            {
                if (idx.StepTypee == StepType.type.Sim)
                {
                    SimFile.LoadSimFile(idx.Limit.simStep);
                }
            }

            // As in the direct path, the step is marked as a cycle start before it is sent.
            manager.Step.IsCycleStart = true;


            ((Client)manager.ParentClient).SendStartStep(ch.DevType, ch.DevID, manager.Step, listBarcode, null, null, null, false);
        }
        #endregion
        #region  启动MES模式

        /// <summary>
        /// MES start for a plain Client: it runs the MES opening check and then the parallel range
        /// check for chl.
        /// </summary>
        public static void OnMenuStartMES(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, List<Channel> listAllChl, NodeEx currNode)
        {
            Client client = iclient as Client;
            if (client == null) return;

            if (!OnMenuStartMESOpening(sysConfig, client, chl, listChl, null))
                return;

            CheckParalRange(chl);

        }
        #endregion
        #region 停止通道

        /// <summary>
        /// Stops the listed channels. bJudge false skips the opening check, and a null client
        /// returns without action.
        /// </summary>
        public static void OnMenuStopSingle(SysConfigParam sysConfig, IClient client, Channel chl, List<Channel> listChl, bool bProduction = false, bool bJudge = true)
        {
            if (client == null)
                return;

            if (bJudge)
            {
                if (!OnMenuStopSingleOpening(sysConfig, client, chl, bProduction))
                    return;
            }

            // AllowStopWhenPause is passed with the stop command so that the client can decide
            // about channels in pause.
            client.SendStop(listChl, sysConfig.sysSet.AllowStopWhenPause);
            LogAction.WriteLine(LogAction.LogType.StopSingle, client.CurrUserName, " ", listChl);
        }
        #endregion
        #region 中间件逻辑

        /// <summary>
        /// Whole-device start. It needs a plain Client and a device node that is online, and
        /// otherwise returns without a message. Errors are caught and logged with their message
        /// only.
        /// </summary>
        public static void OnMenuStartAll(SysConfigParam sysConfig, NodeEx currNode, IClient iclient, Channel chl, List<Channel> listAllChl, bool bProduction = false)
        {
            try
            {
                Client client = iclient as Client;
                if (client == null || currNode == null || currNode.NodeType != NodeEx.type.device || !currNode.IsOnline)
                    return;

                if (!OnMenuStartAllOpening(sysConfig, client, chl, currNode, bProduction))
                    return;

                bool bChlNotAllowStart = false;
                // A single channel whose work type does not allow start is enough to ask the user.
                // No cancels, and any other answer continues.
                foreach (Channel i in listAllChl)
                {
                    if (!i.WorkTypee.AllowStart())
                    {
                        bChlNotAllowStart = true;
                        break;
                    }
                }
                if (bChlNotAllowStart)
                {
                    if (MessageBox.Show(Resource.chlRunIsStart, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                    {
                        return;
                    }
                }

                // Without config the dialog gets 0 fixtures per device.
                int FixCountEachDev = 0;
                if (config != null)
                {
                    FixCountEachDev = config.FixCountEachDev;
                }
                AllStart wnd = new AllStart();

                wnd.chl = chl;
                wnd.FixCountEachDev = FixCountEachDev;
                wnd.Node = currNode;
                wnd.SysConfig = sysConfig;
                wnd.Client = client;
                wnd.listAllChl = listAllChl;
                wnd.config = config;
                // The merge delegate is chosen the same way as in single start.
                if (autoLine != null && autoLine.Config.EnableCatlStep)
                {
                    wnd.StepEditstartMergeCtrlStepCatl = MiddleMergeCtrlStepCatl;
                }
                else
                {
                    wnd.StepEditstartMergeCtrlStep = MiddleMergeCtrlStep;
                }
                wnd.fucBarcodeMatchsProcessNamePlus += MiddleBarcodeMatchsProcessNamePlus;
                wnd.ShowDialog();
                wnd.Dispose();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("右键菜单--整柜启动时错误：{0}", ex.Message));
            }
        }

        /// <summary>
        /// MB start. After the node and opening checks it opens one dialog chosen by StartModee,
        /// and modes that are not listed do nothing. Unlike the whole-device start, the node type
        /// is not checked here.
        /// </summary>
        public static void OnMenuMBStart(SysConfigParam sysConfig, NodeEx currNode, IClient iclient, Channel chl, List<Channel> listAllChl, bool bProduction = false)
        {
            try
            {
                Client client = iclient as Client;
                if (client == null || currNode == null || !currNode.IsOnline)
                    return;

                if (!OnMenuMBStartOpening(sysConfig, client, chl, listAllChl, currNode))
                    return;

                bool bChlNotAllowStart = false;
                foreach (Channel ch in listAllChl)
                {
                    if (!ch.WorkTypee.AllowStart())
                    {
                        bChlNotAllowStart = true;
                        break;
                    }
                }
                if (bChlNotAllowStart)
                {
                    if (MessageBox.Show(Resource.chlRunIsMBStart, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                    {
                        return;
                    }
                }
                // AutoLine_Solar_Fix uses MBStartUpWnd, and MB_Start_HW_DS uses HWMBStartUpWnd
                // with the full channel list.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.AutoLine_Solar_Fix)
                {
                    MBStartUpWnd wnd = new MBStartUpWnd();
                    wnd.config = config;
                    wnd.Node = currNode;
                    wnd.SysConfig = sysConfig;
                    wnd.Client = client;
                    wnd.ShowDialog();
                    wnd.Dispose();
                }
                else if (sysConfig.sysSet.StartModee ==
                    SystemSet.StartMode.MB_Start_HW_DS)
                {
                    HWMBStartUpWnd wnd = new HWMBStartUpWnd();
                    wnd.config = config;
                    wnd.Node = currNode;
                    wnd.SysConfig = sysConfig;
                    wnd.Client = client;
                    wnd.listChl = listAllChl;

                    wnd.ShowDialog();
                    wnd.Dispose();
                }
                else if (sysConfig.sysSet.StartModee ==
                 SystemSet.StartMode.MB_ScanBarcodeStart_HW_DS)
                {
                    //先验证工装条码
                    ScanFixCodeWnd wndScanBarcode = new ScanFixCodeWnd();
                    wndScanBarcode.config = config;
                    wndScanBarcode.listChl = listAllChl;
                    wndScanBarcode.ShowDialog();
                    // The HW start dialog only opens when the scanned fixture barcode is accepted;
                    // the scan dialog is disposed in either case.
                    if (wndScanBarcode.IsTrueBarcode)
                    {
                        HWMBStartUpWnd wnd = new HWMBStartUpWnd();
                        wnd.config = config;
                        wnd.Node = currNode;
                        wnd.SysConfig = sysConfig;
                        wnd.Client = client;
                        wnd.listChl = listAllChl;

                        wnd.ShowDialog();
                        wnd.Dispose();
                    }
                    wndScanBarcode.Dispose();
                }
                else if (sysConfig.sysSet.StartModee ==
                    SystemSet.StartMode.万润使用MB启动保证前一步简单工步)
                {
                    // This mode uses the multi-channel MB start dialog. It receives the config
                    // through AutolineConfig, not through config.
                    MBMultiChannelStartupWnd wnd = new MBMultiChannelStartupWnd();
                    wnd.AutolineConfig = config;
                    wnd.Node = currNode;
                    wnd.SysConfig = sysConfig;
                    wnd.Client = client;
                    wnd.ShowDialog();
                    wnd.Dispose();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("右键菜单--MB启动时错误：{0}", ex.Message));
            }
        }
        /// <summary>
        /// MB手动启动：原启动选择是否自动Line
        /// </summary>
        public static void OnMenuOldMBStart(SysConfigParam sysConfig, NodeEx currNode, IClient iclient, Channel chl, List<Channel> listAllChl, bool bProduction = false)
        {
            // This variant only does something in AutoLine_Solar_Fix mode and requires a device
            // node; other modes return after the checks without a dialog.
            try
            {
                Client client = iclient as Client;
                if (client == null || currNode == null || !currNode.IsOnline || currNode.NodeType != NodeEx.type.device)
                    return;

                if (!OnMenuMBManualStartOpening(sysConfig, client, chl, listAllChl, currNode))
                    return;

                bool bChlNotAllowStart = false;
                foreach (Channel ch in listAllChl)
                {
                    if (!ch.WorkTypee.AllowStart())
                    {
                        bChlNotAllowStart = true;
                        break;
                    }
                }
                if (bChlNotAllowStart)
                {
                    if (MessageBox.Show(Resource.chlRunIsMBStart, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                    {
                        return;
                    }
                }
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.AutoLine_Solar_Fix)
                {
                    MLoldMBStartUpWnd wnd = new MLoldMBStartUpWnd();
                    wnd.config = config;
                    wnd.Node = currNode;
                    wnd.SysConfig = sysConfig;
                    wnd.Client = client;
                    wnd.ShowDialog();
                    wnd.Dispose();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("右键菜单--MB手动启动时错误：{0}", ex.Message));
            }
        }

        /// <summary>
        /// MB手动启动：勾选工步文件开始
        /// </summary>
        public static void OnMenuMBManualStart(SysConfigParam sysConfig, NodeEx currNode, IClient iclient, Channel chl, List<Channel> listAllChl, bool bProduction = false)
        {
            // Manual MB start with a chosen step file. The two mode checks below are separate ifs,
            // but StartModee holds one value, so at most one of them runs.
            try
            {
                Client client = iclient as Client;
                if (client == null || currNode == null || !currNode.IsOnline )
                    return;

                if (!OnMenuMBManualChooseStepStartOpening(sysConfig, client, chl, listAllChl, currNode))
                    return;

                bool bChlNotAllowStart = false;
                foreach (Channel ch in listAllChl)
                {
                    if (!ch.WorkTypee.AllowStart())
                    {
                        bChlNotAllowStart = true;
                        break;
                    }
                }
                if (bChlNotAllowStart)
                {
                    if (MessageBox.Show(Resource.chlRunIsMBStart, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                    {
                        return;
                    }
                }
                // In HW scan mode the fixture barcode is verified first, and MBManualStartUpWnd
                // opens only when the barcode is accepted.
                if (sysConfig.sysSet.StartModee ==
           SystemSet.StartMode.MB_ScanBarcodeStart_HW_DS)
                {
                    //先验证工装条码
                    ScanFixCodeWnd wndScanBarcode = new ScanFixCodeWnd();
                    wndScanBarcode.config = config;
                    wndScanBarcode.listChl = listAllChl;
                    wndScanBarcode.ShowDialog();
                    if (wndScanBarcode.IsTrueBarcode)
                    {
                        MBManualStartUpWnd wnd = new MBManualStartUpWnd();
                        wnd.config = config;
                        wnd.Node = currNode;
                        wnd.SysConfig = sysConfig;
                        wnd.Client = client;
                        wnd.listChl = listAllChl;
                        wnd.ShowDialog();
                        wnd.Dispose();
                    }
                    wndScanBarcode.Dispose();
                }

                // This mode scans channel codes and barcodes with IsManualStart set, and the
                // manual start dialog for this mode opens only when that scan is accepted.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.MB_MulChlScasnBarcAPI_GARDELIX)
                {
                    ScanChlCodeAndBarcode wndScanBarcode = new ScanChlCodeAndBarcode();
                    wndScanBarcode.config = config;
                    wndScanBarcode.SysConfig = sysConfig;
                    wndScanBarcode.listChl = listAllChl;
                    wndScanBarcode.IsManualStart = true;
                    wndScanBarcode.ShowDialog();
                    if (wndScanBarcode.IsTrueBarcode)
                    {
                        MBManualStartUpWnd_GARDELIX wnd = new MBManualStartUpWnd_GARDELIX();
                        wnd.config = config;
                        wnd.Node = currNode;
                        wnd.SysConfig = sysConfig;
                        wnd.Client = client;
                        wnd.listChl = listAllChl;
                        wnd.ShowDialog();
                        wnd.Dispose();
                    }
                    wndScanBarcode.Dispose();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("右键菜单--MB手动选择工步启动时错误：{0}", ex.Message));
            }
        }
        #endregion
    }
}
