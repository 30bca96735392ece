using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// 责任描述：通道视图右键菜单
    /// </summary>
    public partial class ChlViewRightMenu
    {
        /// <summary>
        /// Opens the backup-task dialog for currChl. If a backup parameter already exists for this
        /// server, channel address and current test ID, the dialog edits a clone of it, and on OK
        /// the result goes back into the stored param and the backup set is saved. Otherwise the
        /// dialog is in add mode and a new task is added for the channel. Both client kinds are
        /// accepted.
        /// </summary>
        public static void OnMenuAutoBackup(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, Common.Channel currChl)
        {
            // Only the two concrete client types are handled, because the test ID lookup below
            // picks its helper by which one is in use.
            if (iclient as Network.Client == null && iclient as Network.Client9 == null)
            {
                return;
            }
            if (!OnMenuAutoBackupOpening(sysConfig, iclient, listChl))
            {
                return;
            }
            uint testID = 0;
            // A Client uses the MySql helper and a Client9 uses MySqlHelper9. The guard above
            // ensures one of them applies, so testID is always looked up.
            if (iclient is Network.Client)
            {
                testID = Common.MySql.GetCurrTestID(currChl);
            }
            else
            {
                testID = Common.MySqlHelper9.GetCurrTestID(currChl);
            }
            // The lookup key includes the test ID, so a parameter is found only for this exact
            // test. A null result puts the dialog in add mode.
            Common.BackupParam param = Common.BackupManager.GetParam(iclient.SvrIP, currChl.DevType, currChl.DevID, currChl.UnitID, currChl.ChlID, testID);
            using BTS.Download.AddBackupWnd addBackupForm = new Download.AddBackupWnd(sysConfig);
            if (param == null)
            {
                addBackupForm.WndTypee = Download.AddBackupWnd.WndType.AddCurrChl;
            }
            else
            {
                // The dialog gets a clone, not param itself. A cancelled dialog returns before
                // param is used again.
                addBackupForm.Task = param.Clone();
                addBackupForm.WndTypee = Download.AddBackupWnd.WndType.Modify;
            }
            if (addBackupForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // For an existing task, GetTask receives the stored param and the whole backup set is
            // then saved. For a new task, AddTask receives the dialog's task, the channel, the
            // test ID and false.
            if (param != null)
            {
                addBackupForm.GetTask(param);
                Common.BackupManager.SaveBackupSet();
            }
            else
            {
                Common.BackupManager.AddTask(addBackupForm.Task, currChl, testID, false);
            }

        }

        /// <summary>
        /// NDA variant of the pause save-as item. It shares OnMenuSaveAsPause with the Excel
        /// variant and differs only in bExcel being false.
        /// </summary>
        public static void OnMenuSaveAsNdaPause(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            OnMenuSaveAsPause(sysConfig, iclient, listChl, downLoadWnd, strPrtVer, false);
        }
        /// <summary>
        /// 导出现有数据为excel
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="listChl"></param>
        /// <param name="downLoadWnd"></param>
        /// <param name="strPrtVer"></param>
        public static void OnMenuSaveAsExcelPause(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            // Same path as the NDA item, with bExcel true.
            OnMenuSaveAsPause(sysConfig, iclient, listChl, downLoadWnd, strPrtVer, true);
        }

        /// <summary>
        /// Keeps only the selected channels whose work type is Pause and passes them to
        /// OnMenuSaveAs. Example: of four selected channels with one paused, only that one is
        /// passed on; with none paused, a message is shown and nothing is exported. Only
        /// Network.Client is handled, so a Client9 returns silently.
        /// </summary>
        public static void OnMenuSaveAsPause(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listAllChl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer, bool bExcel, bool bHis = false)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            List<Common.Channel> listChl = listAllChl.Where(table => table.WorkTypee == Common.WorkType.type.Pause).ToList();
            if (listChl.Count <= 0)
            {
                MessageBox.Show(Common.Resource.Resource.noPauseChl);
                return;
            }
            OnMenuSaveAs(sysConfig, client, listChl, downLoadWnd, strPrtVer, bExcel, bHis);
        }

        /// <summary>
        /// Exports data for the selected channels. In BYDDCIR start mode it asks for an .xlsx path
        /// and hands it to the auto-line exporter. In every other mode it builds one task per
        /// channel for the export window, covering cycles 1 to int.MaxValue. An empty list or a
        /// failed Opening check returns without any dialog.
        /// </summary>
        public static void OnMenuExport(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl,string strDefultFileName="")
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuExportOpening(sysConfig, client, listChl))
            {
                return;
            }
            if (sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BYDDCIR)
            {
                //差分曲线数据导出到ExportExcel目录下
                SaveFileDialog dlgOpenFile = new SaveFileDialog();
                // The last folder used is kept under DefaultDir/ExportExcel in BTS.ini. It is used
                // only if it is non-blank and still exists, so a deleted folder falls back to the
                // dialog's default.
                string exportExcelDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ExportExcel", "", 1024);
                if (!string.IsNullOrWhiteSpace(exportExcelDir) && System.IO.Directory.Exists(exportExcelDir))
                {
                    dlgOpenFile.InitialDirectory = exportExcelDir;
                }
                dlgOpenFile.Filter = "xlsx|*.xlsx";
                dlgOpenFile.RestoreDirectory = true;
                if (dlgOpenFile.ShowDialog()!=DialogResult.OK)
                {
                    return;
                }
                // The chosen folder is written back before any export runs. The next dialog opens
                // there even when no export happens.
                Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ExportExcel", System.IO.Path.GetDirectoryName(dlgOpenFile.FileName));
                // autoLine is static state of this class. When it is null, the folder is still
                // remembered but nothing is exported.
                if (autoLine != null)
                {
                    AutoLine.FixtureStatus FixInfo = new AutoLine.FixtureStatus();
                    // DevIDs are grouped in fours by integer division: DevID 1 to 4 give fixture 1
                    // and 5 to 8 give fixture 2. For example, DevID 6 gives (6-1)/4+1 = 2. Only
                    // the first channel's DevID is used for the whole list.
                    FixInfo.FixtureID = (listChl[0].DevID - 1) / 4 + 1;
                    autoLine.ExportBYDDCIR(FixInfo, listChl, dlgOpenFile.FileName, false);
                }
            }
            else
            {
                BTS.CurrentView.LgExportWnd ExportForm = new CurrentView.LgExportWnd();
                List<CurrentView.LgExport.TaskParam> listTask = new List<CurrentView.LgExport.TaskParam>();
                int dwFromCycle = 1;
                int dwToCycle = int.MaxValue;
                foreach (Common.Channel chl in listChl)
                {
                    CurrentView.LgExport.TaskParam task = new BTS.CurrentView.LgExport.TaskParam();
                    task.DeviceType = chl.DevType;
                    task.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                    // Only NORMAL start mode asks the server for each channel's test name. Other
                    // modes give every task the caller's default name, which is empty when none is
                    // passed.
                    if (sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NORMAL)//自动化新增一个mode
                    {
                        task.TestName = GetTestName(client, chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                    }
                    else
                    {
                        task.TestName = strDefultFileName;
                    }
                    task.From = dwFromCycle.ToString();
                    task.To = dwToCycle.ToString();
                    listTask.Add(task);
                }
                // Tasks are ordered by DevID, then UnitID, then ChlID, so the export window gets
                // them in address order whatever the selection order was.
                var listTask2 = listTask.OrderBy(p => p.DevID).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();
                ExportForm.SysConfig = sysConfig;
                // Window settings are loaded before the tasks and server address are set and the
                // dialog is shown.
                ExportForm.WndConfig.Load();
                ExportForm.SvrIP = client.SvrIP;
                ExportForm.SetTask(listTask2, dwFromCycle, dwToCycle, 1);
                ExportForm.IsShowDialog = true;
                ExportForm.ShowDialog();
                ExportForm.Dispose();
            }
        }

        /// <summary>
        /// Opens the DCIR report for the selected channels. bCurrTest becomes the report's
        /// IsCurrTest. The report is disposed once its modal dialog closes.
        /// </summary>
        public static void OnMenuDCIR(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, bool bCurrTest)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuDCIRReportOpening(sysConfig, client, listChl))
            {
                return;
            }
            CurrentView.DCIRReport report = new CurrentView.DCIRReport(sysConfig) { ListChl = listChl, IsCurrTest = bCurrTest };
            report.ShowDialog();
            report.Dispose();
        }

        /// <summary>
        /// Builds one task per channel with the range 0 to int.MaxValue and shows the BCO report,
        /// which also receives the client itself. Unlike OnMenuExport, these tasks are not sorted
        /// and carry no test name, and bCurrTest is not read.
        /// </summary>
        public static void OnMenuBCO(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, bool bCurrTest)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuBCOReportOpening(sysConfig, client, listChl))
            {
                return;
            }
            BTS.CurrentView.BCOReport BCOForm = new BTS.CurrentView.BCOReport();
            List<CurrentView.LgExport.TaskParam> listTask = new List<BTS.CurrentView.LgExport.TaskParam>();
            int dwFirstID = 0;
            int dwLastID = int.MaxValue;
            foreach (Common.Channel chl in listChl)
            {
                CurrentView.LgExport.TaskParam task = new BTS.CurrentView.LgExport.TaskParam();
                task.DeviceType = chl.DevType;
                task.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                task.From = dwFirstID.ToString();
                task.To = dwLastID.ToString();
                listTask.Add(task);
            }
            BCOForm.client = client;
            BCOForm.SvrIP = client.SvrIP;
            BCOForm.SetTask(listTask, dwFirstID, dwLastID);
            BCOForm.ShowDialog();
            BCOForm.Dispose();
        }

        /// <summary>
        /// Opens the GF report with the client's current user name, the config, the channel list
        /// and the bCurrTest flag. Any exception here, including one raised while the report is
        /// open, is logged and does not leave the handler.
        /// </summary>
        public static void OnMenuGF(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, bool bCurrTest)
        {
            try
            {
                Network.Client client = iclient as Network.Client;
                if (client == null)
                {
                    return;
                }
                if (listChl.Count <= 0)
                {
                    return;
                }
                if (!OnMenuGFReportOpening(sysConfig, client, listChl))
                {
                    return;
                }
                BTSDALib.GFReport report = new BTSDALib.GFReport(client.CurrUserName){ SysConfig = sysConfig,ListChl = listChl,IsCurrTest= bCurrTest };
                report.ShowDialog();
                report.Dispose();
            }
            catch (System.Exception exp)
            {
                Common.LogFile.LogErr(string.Format("MenuItemExport_Click {0}", exp.ToString()));
            }
        }

        /// <summary>
        /// Writes a cycle-pause report for every channel the client returns from LookForAllChls,
        /// not only the selection, after asking for an .xlsx path. currNode is not read.
        /// </summary>
        public static void OnCyclePauseReport(Common.SysConfigParam sysConfig, Network.IClient iclient, NodeEx currNode, string strProductVer)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuCyclePauseReportOpening(sysConfig, client))
            {
                return;
            }

            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.Filter = "*.xlsx|*.xlsx";
            // The PauseReport folder is reused only if it is non-blank and exists. It is saved as
            // soon as the user confirms a path.
            string strReportPath = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "PauseReport");
            if (!string.IsNullOrWhiteSpace(strReportPath) && System.IO.Directory.Exists(strReportPath))
            {
                dlgSave.InitialDirectory = strReportPath;
            }
            if (dlgSave.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "PauseReport", System.IO.Path.GetDirectoryName(dlgSave.FileName));
            // This check comes after the folder is saved, so a locked file still updates the
            // remembered folder. If the file is in use, a message naming it is shown and no report
            // runs.
            if (Common.ValueValidate.IsFileUsed(dlgSave.FileName))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.fileIsUsed, dlgSave.FileName));
                return;
            }
            CurrentView.CyclePauseReport CyclePauseReport = new BTS.CurrentView.CyclePauseReport(client.LookForAllChls(), dlgSave.FileName, strProductVer, sysConfig);
            CyclePauseReport.Run();
        }

        /// <summary>
        /// Any non-null client is accepted. With bCurrTest, the form receives new channel objects
        /// that copy only SvrIP, DevType, DevID, UnitID and ChlID; other fields keep whatever a new
        /// Channel starts with. Without it, the selected list itself is passed.
        /// </summary>
        public static void OnMenuCurveCompare(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, bool bCurrTest)
        {
            if (iclient == null)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuCurveCompareOpening(sysConfig, iclient, listChl))
            {
                return;
            }

            BTSDALib.CurverComper comperForm = new BTSDALib.CurverComper();
            comperForm.SysConfig = sysConfig;
            if (bCurrTest)
            {
                comperForm.ListChl = new List<Common.Channel>();
                foreach (Common.Channel chl in listChl)
                {
                    Common.Channel chlCopy = new Common.Channel();
                    chlCopy.SvrIP = chl.SvrIP;
                    chlCopy.DevType = chl.DevType;
                    chlCopy.DevID = chl.DevID;
                    chlCopy.UnitID = chl.UnitID;
                    chlCopy.ChlID = chl.ChlID;
                    comperForm.ListChl.Add(chlCopy);
                }
            }
            else
            {
                comperForm.ListChl = listChl;
            }
            comperForm.ShowDialog();
        }

        /// <summary>
        /// Builds RSS export tasks covering 0 to int.MaxValue, each named with the caller's default
        /// file name. Only when bHistory is true does each task receive the channel's TestID;
        /// otherwise TestID stays as a new TaskParam sets it.
        /// </summary>
        public static void OnMenuRss(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl, string strDefultFileName = "",bool bHistory = false)
        {
            if (iclient == null)
            {
                return;
            }
            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuRssOpening(sysConfig, iclient, listChl))
            {
                return;
            }
            BTS.CurrentView.RssExport RssForm = new BTS.CurrentView.RssExport();
            List<CurrentView.LgExport.TaskParam> listTask = new List<BTS.CurrentView.LgExport.TaskParam>();
            int dwFromCycle = 0;
            int dwToCycle = int.MaxValue;
            foreach (Common.Channel chl in listChl)
            {
                CurrentView.LgExport.TaskParam task = new BTS.CurrentView.LgExport.TaskParam();
                task.DeviceType = chl.DevType;
                task.Chl = string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID);
                task.TestName = strDefultFileName;
                task.From = dwFromCycle.ToString();
                task.To = dwToCycle.ToString();
                if (bHistory)
                {
                    task.TestID = chl.TestID;
                }
                listTask.Add(task);
            }
            // This loads the form's own SysConfig. The sysConfig parameter is used only for the
            // Opening check.
            RssForm.SysConfig.Load();
            RssForm.SvrIP = iclient.SvrIP;
            RssForm.SetTask(listTask, dwFromCycle, dwToCycle);
            RssForm.IsShowDialog = true;
            RssForm.ShowDialog();  
            RssForm.Dispose();
        }

        /// <summary>
        /// Returns true only when the unit dialog closes with OK, after the change is logged under
        /// the client's current user. It returns false for a null client, a failed Opening check or
        /// a cancelled dialog. The dialog is given sysConfig.SysUnit.
        /// </summary>
        public static bool OnMenuSetUnit(Common.SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl)
        {
            if (iclient == null)
            {
                return false;
            }
            if (!OnMenuUnitSetOpening(sysConfig, iclient, listChl))
            {
                return false;
            }
            BTSDALib.UnitSet UnitSet = new BTSDALib.UnitSet();
            UnitSet.SysUnit = sysConfig.SysUnit;
            if (UnitSet.ShowDialog() == DialogResult.OK)
            {
                Common.LogAction.WriteLine(Common.LogAction.LogType.SET_CURR_SYS_UNIT, iclient.CurrUserName, " ");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the client by the channel's device type: 9S devices need a Client9 and others need
        /// a Client, and a mismatch returns. The form receives the matching client and its server
        /// address. Any exception is logged with the Chinese log text and the handler returns.
        /// </summary>
        public static void OnMenuViewLog(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            try
            {
                Network.Client client = null;
                Network.Client9 client9 = null;
                if (Common.DevType.Is9S(chl.DevType))
                {
                    client9 = iclient as Network.Client9;
                    if (client9 == null)
                    {
                        return;
                    }
                }
                else
                {
                    client = iclient as Network.Client;
                    if (client == null)
                    {
                        return;
                    }
                }
                if (!OnMenuViewLogOpening(sysConfig, iclient, listChl))
                {
                    return;
                }

                ViewLog LogForm = new ViewLog();
                LogForm.SysConfig = sysConfig;
                if (Common.DevType.Is9S(chl.DevType))
                {
                    LogForm.client9 = client9;
                    LogForm.CurrSvrIP = client9.SvrIP;
                }
                else
                {
                    LogForm.client = client;
                    LogForm.CurrSvrIP = client.SvrIP;
                }
                if (chl != null)
                {
                    // The log form is given the display unit and channel IDs rather than the raw
                    // ones used elsewhere in this file. It opens on tab 1.
                    LogForm.SetSelChlID(chl.DevType, chl.DevID, (byte)chl.UnitIDDisplay, chl.ChlIDDisplay);
                    LogForm.SelectedTabIndex = 1;
                }
                LogForm.ShowDialog();
            }
            catch (System.Exception exp)
            {
                Common.LogFile.LogErr(string.Format("日志查询出错{0}", exp.ToString()));
            }
        }

        /// <summary>
        /// Any non-null client is accepted. The form gets the client's server address and, when chl
        /// is given, is preselected on it using raw unit and channel IDs. Exceptions are logged and
        /// swallowed.
        /// </summary>
        public static void OnMenuBarcodeAndPrtCount(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            try
            {
                if (iclient == null)
                {
                    return;
                }
                if (!OnMenuBarcodeAndPrtCountOpening(sysConfig, iclient, listChl))
                {
                    return;
                }

                BTS.RigthMenuView.BarcodeAndProtectCount BarcodeAndPrtCountForm = new BTS.RigthMenuView.BarcodeAndProtectCount();
                if(iclient!=null)
                {
                    BarcodeAndPrtCountForm.CurrSvrIP = iclient.SvrIP;
                    if (chl != null)
                    {
                        BarcodeAndPrtCountForm.SetSelChlID(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    }
                }
                BarcodeAndPrtCountForm.ShowDialog();
                BarcodeAndPrtCountForm.Dispose();
            }
            catch (System.Exception exp)
            {
                Common.LogFile.LogErr(string.Format("条码统计和保护统计查询出错{0}", exp.ToString()));
            }
        }
          
        public static void OnMenuViewData(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            Network.Client client = iclient as Network.Client;
            // A Client is required unless chl is a 9S device. For 9S, the Client9 check comes
            // later, after the Opening check.
            if (chl == null || !Common.DevType.Is9S(chl.DevType))
            {
                if (client == null)
                {
                    return;
                }
            }
            if (!OnMenuViewDataOpening(sysConfig, iclient, listChl))
            {
                return;
            }
            if (chl == null)
            {
                return;
            }
            // The caller's chl object is changed here: its TestID becomes 0 before any task is
            // built from it.
            chl.TestID = 0;
            if (Common.DevType.Is9S(chl.DevType))
            {
                if (iclient as Network.Client9 == null)
                {
                    return;
                }
                downLoadWnd.AddSaveAsNdaxTask(chl);
                ShowDownloadWnd(downLoadWnd);
            }
            else
            {
                // The flush request goes out for every non-9S path before data is read or queued.
                client.SendFlushDf(chl.DevType, chl.DevID);
                // Local server: the whole listChl, not only chl, is passed to BTSDA.exe.
                if (client.SvrIP == "127.0.0.1")//自动化BTS客户端用本地local Btssvr运行
                {
                    ViewDataBTSDAEx(sysConfig, client, listChl, downLoadWnd, strPrtVer);
                }
                else
                {
                    if (client.AllowDownloadNdc)
                    {
                        downLoadWnd.AddSaveAsNdaxTask(chl);
                        ShowDownloadWnd(downLoadWnd);
                    }
                    else
                    {
                        BTSDALib.Download.DownloadTaskItem task = new BTSDALib.Download.DownloadTaskItem();
                        task.ProductVersion = strPrtVer;
                        task.SvrIP = client.SvrIP;
                        task.DeviceType = chl.DevType;
                        task.DevID = chl.DevID;
                        task.UnitID = chl.UnitID;
                        task.ChlID = chl.ChlID;
                        task.OpenWhenFinished = true;
                        task.Language = sysConfig.Language;
                        // Device remarks are keyed per device, not per channel: server IP, device
                        // type and DevID joined by underscores. In auto-line start modes the
                        // remark is left unset, and a missing key also leaves it unset.
                        string strKey = string.Format("{0}_{1}_{2}", client.SvrIP, chl.DevType, chl.DevID);
                        if (!Common.SystemSet.IsAutoLineStartMode(sysConfig.sysSet.StartModee))//自动化不取备注
                        {
                            if (sysConfig.DicDevRemark.ContainsKey(strKey))
                            {
                                task.DevRemark = sysConfig.DicDevRemark[strKey];
                            }
                        }
                        downLoadWnd.AddTask(task);
                        ShowDownloadWnd(downLoadWnd);
                    }
                }
            }
        }

        /// <summary>
        /// Brings the shared download window forward. A visible window is restored if minimized,
        /// then activated and focused. A hidden one is shown, restored if minimized, and focused.
        /// Show is modeless, so the menu handler returns while the window stays open.
        /// </summary>
        private static void ShowDownloadWnd(BTS.DownLoad.DownLoadWnd downLoadWnd)
        {
            if(downLoadWnd.Visible)
            {
                if(downLoadWnd.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                downLoadWnd.Activate();
                downLoadWnd.Focus();
            }
            else
            {
                downLoadWnd.Show();
                if(downLoadWnd.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                downLoadWnd.Focus();
            }
        }

        /// <summary>
        /// Single-channel BTSDA.exe launch. Arguments are tokens joined by "####", starting with
        /// the OPENLOCALBYCHL command and carrying the download window's ReceiveHandle and the
        /// language as an int. Unlike the list overload, it sends no TESTID or CUSTOMNAME. After
        /// the launch, a backup copy is queued if the channel has a backup task.
        /// </summary>
        public static void ViewDataBTSDAEx( Common.SysConfigParam sysConfig,   Network.Client client, Common.Channel chl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            string strPath = "\"" + Application.StartupPath + "\\BTSDA.exe\"";
            string strArgs = string.Format("{0}####DEVTYPE={1}####DEVID={2}####UNITID={3}####CHLID={4}####HANDLE={5}####SVRIP={6}####LANGUAGE={7}"
                , "OPENLOCALBYCHL"
                , (byte)chl.DevType
                , chl.DevID
                , chl.UnitID
                , chl.ChlID
                , downLoadWnd.ReceiveHandle
                , chl.SvrIP//自动化时传过去是本地IP
                ,(int)sysConfig.Language);
            Common.LogFile.LogHit(strArgs);
            System.Diagnostics.Process.Start(strPath, strArgs);
            DownLoadBackupNdax(client, chl, downLoadWnd);
        }

        /// <summary>
        /// List overload: one OPENLOCALBYCHL record per channel, each ending in "&gt;&gt;&gt;&gt;",
        /// all concatenated into one argument string for a single BTSDA.exe process. With two
        /// channels, the string is record1&gt;&gt;&gt;&gt;record2&gt;&gt;&gt;&gt;, and the final
        /// "&gt;&gt;&gt;&gt;" is trimmed below.
        /// </summary>
        public static void ViewDataBTSDAEx(Common.SysConfigParam sysConfig, Network.Client client, List<Common.Channel> listChl, BTS.DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            string strPath = "\"" + Application.StartupPath + "\\BTSDA.exe\"";
            string strArgs = string.Empty;
            foreach (Common.Channel chl in listChl)
            {
                string strcustomName = BTSDALib.Download.SaveAsPath.GetSaveAsPath(chl,"", sysConfig);
                // Quotes are removed because the name is wrapped in quotes inside the record; a
                // quote inside it would end that token early. A null path becomes an empty name.
                strcustomName = (strcustomName ?? string.Empty).Replace("\"", string.Empty);
                // The test ID is looked up per channel, so each record names that channel's
                // current test rather than chl.TestID.
                uint testID = Common.MySql.GetCurrTestID(chl);
                strArgs += string.Format("{0}####DEVTYPE={1}####DEVID={2}####UNITID={3}####CHLID={4}####TESTID={5}####HANDLE={6}####SVRIP={7}####LANGUAGE={8}####CUSTOMNAME=\"{9}\">>>>",
                 "OPENLOCALBYCHL"
                 , (byte)chl.DevType
                 , chl.DevID
                 , chl.UnitID
                 , chl.ChlID
                 , testID
                 , downLoadWnd.ReceiveHandle
                 , chl.SvrIP
                 ,(int)sysConfig.Language
                 , strcustomName);
            }
            // TrimEnd strips every trailing '>'. Because each record ends with the closing quote
            // of CUSTOMNAME, only the last separator is removed.
            strArgs = strArgs.TrimEnd(new char[] { '>' });
            Common.LogFile.LogHit(strArgs);
            System.Diagnostics.Process.Start(strPath, strArgs);
            // Backup copies are queued only after BTSDA.exe has been started, one check per
            // channel.
            foreach (Common.Channel chl in listChl)
            {
                DownLoadBackupNdax(client, chl, downLoadWnd);
            }
        }

        /// <summary>
        /// Builds a new channel with the client's server address and the current test ID from
        /// MySql, then looks for an automatic backup task on that exact server, address and test
        /// ID. If one exists, an .ndax save-as task in the user's export format is queued. The
        /// caller's chl is not changed.
        /// </summary>
        private static void DownLoadBackupNdax(Network.Client client, Common.Channel chl, BTS.DownLoad.DownLoadWnd downLoadWnd)
        {   
            //导出为csv或ndax且有自动备份任务
            Common.Channel chlNew = new Common.Channel();
            chlNew.SvrIP = client.SvrIP;
            chlNew.DevType = chl.DevType;
            chlNew.DevID = chl.DevID;
            chlNew.UnitID = chl.UnitID;
            chlNew.ChlID = chl.ChlID;
            chlNew.TestID = Common.MySql.GetCurrTestID(chlNew);
            if (Common.BackupManager.GetParam(client.SvrIP,chl.DevType,chl.DevID,chl.UnitID,chl.ChlID,chlNew.TestID)!=null)
            {
                Common.LogFile.LogHit(string.Format("{0}-{1}-{2}有自动备份任务，自动拷贝到备份目录", chlNew.SvrIP,chlNew,chlNew.TestID));
                downLoadWnd.AddSaveAsNdaxTask(chlNew, "", "", false, false, Common.SystemDA.ExportType.ByUserFormat);
            }

        }

        /// <summary>
        /// Sets the pre-time reserve pause on every selected channel: a ReservePause with only
        /// PreTime set is sent with Action.Set. chl is not read.
        /// </summary>
        public static void OnMenuEnablePausePreTime(Common.SysConfigParam sysConfig,Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuEnablePausePreTimeOpening(sysConfig, client, listChl))
            {
                return;
            }
            Common.ReservePause reserveParam = new Common.ReservePause();
            reserveParam.PreTime = true;
            client.SendReservePause(listChl, reserveParam, Common.ReservePause.Action.Set);
        }

        /// <summary>
        /// The same request, with PreTime true, is sent with Action.Clear, so the set and cancel
        /// items differ only in the action.
        /// </summary>
        public static void OnMenuCancelPausePreTime(Common.SysConfigParam sysConfig,Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuCancelPausePreTimeOpening(sysConfig, client, listChl))
            {
                return;
            }
            Common.ReservePause reserveParam = new Common.ReservePause();
            reserveParam.PreTime = true;
            client.SendReservePause(listChl, reserveParam, Common.ReservePause.Action.Clear);
        }

        /// <summary>
        /// The dialog is set up from chl's device type alone, while the chosen step or cycle and
        /// the timeout text are sent to the whole list. Nothing is sent if the dialog is cancelled.
        /// </summary>
        public static void OnMenuSetReservePause(Common.SysConfigParam sysConfig,Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuReservePauseOpening(sysConfig, client, listChl))
            {
                return;
            }

            BTS.RigthMenuView.ReservePauseSpecity reservePauseForm = new BTS.RigthMenuView.ReservePauseSpecity();
            reservePauseForm.DevTypee = chl.DevType;
            if (reservePauseForm.ShowDialog() == DialogResult.OK)
            {
                SendReservePause(client, listChl, reservePauseForm.ReserveValue, reservePauseForm.TimeOut, Common.ReservePause.Action.Set);
            }          
            reservePauseForm.Dispose();
        }

        public static void OnMenuCancelReservePause(Common.SysConfigParam sysConfig,Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuReservePauseClearOpening(sysConfig, client, listChl))
            {
                return;
            }
            // With exactly one channel, no dialog is shown; the server is asked for chl's reserve
            // pause instead. With several channels, the dialog hides the timeout and the chosen
            // value is cleared on all of them with an empty timeout.
            if (listChl.Count == 1)
            {
                client.SendGetReservePause(chl);
                return;
            }          
            BTS.RigthMenuView.ReservePauseSpecity reservePauseForm = new BTS.RigthMenuView.ReservePauseSpecity();
            reservePauseForm.DevTypee = chl.DevType;
            reservePauseForm.IsCancel = true;
            reservePauseForm.SetVisibleTimeOut(false);
            if (reservePauseForm.ShowDialog() == DialogResult.OK)
            {
                SendReservePause(client, listChl, reservePauseForm.ReserveValue, "", Common.ReservePause.Action.Clear);
            }        
            reservePauseForm.Dispose();
        }

        /// <summary>
        /// Wraps one step-or-cycle value in a ReservePause and sends it to all channels with the
        /// given action. Blank timeout text leaves TimeOut unset. Otherwise the text must parse as
        /// a uint: "30" gives 30, while text that is not a non-negative whole number makes
        /// uint.Parse throw before anything is sent.
        /// </summary>
        public static void SendReservePause(Network.Client client, List<Common.Channel> listChl, Common.ReservePause.ReservePauseStepOrCycle reserveValue, string strTimeOut, Common.ReservePause.Action action)
        {
            Common.ReservePause reserveParam = new Common.ReservePause();
            if (!string.IsNullOrWhiteSpace(strTimeOut))
            {
                reserveParam.TimeOut = uint.Parse(strTimeOut);
            }
            reserveParam.ListReserveStepOrCycle.Add(reserveValue);
            client.SendReservePause(listChl, reserveParam, action);
        }

        /// <summary>
        /// Sends BMS data frames to the selected channels. A null chl, an empty list or a failed
        /// Opening check returns. A positive nDropDownItemsCount also returns, after the Opening
        /// check and without opening the editor.
        /// </summary>
        public static void OnSendBmsDataFrame(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl, int nDropDownItemsCount = 0)
        {
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (chl == null)
            {
                return;
            }
            if (listChl.Count == 0)
            {
                return;
            }
            if (!OnMenuSendBmsDataFrameOpening(sysConfig, client, chl, listChl))
            {
                return;
            }
            if (nDropDownItemsCount > 0)
            {
                return;
            }
            // Loads the saved protocol set for the configured CAN and RS485 counts. Its lists
            // prefill the editor, which is limited to protocol editing.
            Common.RightSendDbcConfig RightSendDbcConfig = Common.RightSendDbcConfig.LoadConfig((int)sysConfig.sysSet.CanDbcCount, (int)sysConfig.sysSet.Rs485Count, 1);
            Steps.BinDataWnd dbcWnd = new Steps.BinDataWnd();
            dbcWnd.ShowType = Steps.BinDataWnd.ShowMode.RIGHT;
            dbcWnd.EnableEdit = true;
            dbcWnd.BinEditType = Steps.BinDataWnd.EditType.ONLY_PROTOCOL;
            dbcWnd.ListCanDbc = RightSendDbcConfig.ListCanBin;
            dbcWnd.ListRs485 = RightSendDbcConfig.ListRs485Bin;
            dbcWnd.BinSmbus = RightSendDbcConfig.BinSmbus;
            dbcWnd.DicCount = new Dictionary<Steps.NetCommItem.Type, int>
            {
                { Steps.NetCommItem.Type.CAN, (int)sysConfig.sysSet.CanDbcCount },
                { Steps.NetCommItem.Type.RS485, (int)sysConfig.sysSet.Rs485Count }
            };
            if (dbcWnd.ShowDialog() == DialogResult.OK)
            {
                // The CAN and RS485 lists are merged into one list, CAN first, for sending. SMBus
                // data is passed as its own argument.
                List<Common.DBC> listTotalDbc = new List<Common.DBC>();
                listTotalDbc.AddRange(dbcWnd.ListCanDbc);
                listTotalDbc.AddRange(dbcWnd.ListRs485);
                client.SendBmsData(listChl, listTotalDbc, dbcWnd.BinSmbus);
                // The edited lists are stored back and saved only after sending, so a cancelled
                // dialog saves nothing.
                RightSendDbcConfig.ListCanBin = dbcWnd.ListCanDbc;
                RightSendDbcConfig.ListRs485Bin = dbcWnd.ListRs485;
                RightSendDbcConfig.BinSmbus = dbcWnd.BinSmbus;
                RightSendDbcConfig.SaveConfig();
            }
            dbcWnd.Dispose();
        }
    }

}
