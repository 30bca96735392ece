/*
 * Handles the channel view's context-menu actions: editing the auxiliary-channel map of a 9-series
 * device, showing one channel's information dialog, clearing channel flags, and exporting channel
 * data or reports. Each public handler receives the client, the system configuration and the
 * selected channels. It returns quietly when the client has the wrong type, the selection is empty
 * or the matching Opening check refuses. It then either opens a modal form or sends commands
 * through the client. The export handlers share one flow: choose a destination (a save dialog when
 * IsCustomNdaFileName is set, otherwise a folder browser), remember that path, bring the download
 * window to the front, and queue one task per channel.
 */
using Common;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS
{
    public partial class ChlViewRightMenu
    {
        /// <summary>
        /// Runs in two phases. First it loads the current aux mapping into the map dialog. Then,
        /// only if the user confirms with OK, it rebuilds that mapping and sends it to every middle
        /// machine (ZwjItem) of the device. Nothing is sent when the dialog is cancelled, but the
        /// AuxChlMap9s values written to channels in the first phase are kept either way.
        /// </summary>
        public static void OnChlMap9s(Network.Client9 client, ChlMap.ChlMapView wnd)
        {
            Device dev = client.LookForDev(wnd.DevTypee, wnd.DevID);
            List<Channel> listChl = client.LookForChls(wnd.DevTypee, wnd.DevID);
            foreach (Channel chl in listChl)
            {
                // For each main channel, the first aux channel whose AuxMapChlID equals this
                // channel's ChlID supplies its existing mapping. The match checks only the channel
                // ID, not the unit. Any further matches are ignored, and a channel with no match
                // keeps the AuxChlMap9s it already had.
                List<Channel> auxChls = client.LookForAuxChls(chl.ZwjNuid).Where(f => f.AuxMapChlID == chl.ChlID).ToList();
                if (auxChls.Count > 0)
                {
                    Channel auxChl = auxChls[0];
                    AuxChlMap auxChlMap = new AuxChlMap();
                    auxChlMap.BtunitID_Main = ((ChlBase)auxChl).AuxMapUnitID;
                    auxChlMap.BtPhyChlID_Main = ((ChlBase)auxChl).AuxMapChlID;
                    auxChlMap.BtAuxChlIndex_Main = ((ChlBase)auxChl).AuxIndex;
                    auxChlMap.MidNuid_Aux = ((ChlBase)auxChl).ZwjNuid;
                    auxChlMap.UnitID_Aux = ((ChlBase)auxChl).UnitID;
                    auxChlMap.BtPhyChlID_Aux = (byte)((ChlBase)auxChl).RealChlID;
                    auxChlMap.MidNuid_Main = ((ChlBase)auxChl).ZwjNuid;
                    ((ChlBase)chl).AuxChlMap9s = auxChlMap;
                }
            }
            // The grid width is set before any index is computed, because every aux node index
            // below depends on it. The decoding after OK uses a literal 8, so the two values must
            // change together.
            wnd.ChlCountEachRow = 8;
            List<MapNodeChl> listNode = new List<MapNodeChl>();
            foreach (ZwjItem zwj in dev.ListZwj)
            {
                uint Nuid = zwj.Nuid;
                List<Channel> auxChls = client.LookForAuxChls(Nuid);
                foreach (Channel auxChl in auxChls)
                {
                    // A node is created for each aux channel on a middle machine only when this
                    // device has at least one main channel on that same machine. MapMainUnit takes
                    // the unit of the first such channel.
                    List<Channel> mainChls = listChl.Where(f => f.ZwjNuid == Nuid).ToList();
                    if (mainChls.Count > 0)
                    {
                        // This is a zero-based grid position: row (UnitID - 1), column (ChlID -
                        // 1). For example, UnitID 2 and ChlID 3 with 8 per row give (2 - 1) * 8 +
                        // 3 - 1 = 10.
                        int iChlIdx = (((ChlBase)auxChl).UnitID - 1) * wnd.ChlCountEachRow + ((ChlBase)auxChl).ChlID - 1;
                        MapNodeChl nodeMapChl = new MapNodeChl(ChlType.type.BTChl, (uint)iChlIdx);
                        nodeMapChl.AuxmapUnitID = ((ChlBase)auxChl).UnitID;
                        nodeMapChl.MapMainUnit = (uint)((ChlBase)mainChls[0]).UnitID;
                        listNode.Add(nodeMapChl);
                    }
                }
            }

            // The dialog receives the same list instance, so after ShowDialog the IsMaped and
            // MapChannel values the user set can be read back from listNode.
            wnd.ListChlNode = listNode;
            // Row ends as the largest UnitIDDisplay among the main channels and becomes the map's
            // row count. With no channels it stays 0.
            int Row = 0;
            foreach (Channel chl in listChl)
            {
                if (((ChlBase)chl).UnitIDDisplay > Row)
                {
                    Row = ((ChlBase)chl).UnitIDDisplay;
                }
            }

            wnd.InitMainMap((uint)Row, (uint)wnd.ChlCountEachRow, 16, 4);
            foreach (Channel chl in listChl)
            {
                // Only channels in the normal work type that belong to no parallel group, either
                // as a parallel main or as one with parallel channels, are mappable. Every channel
                // is still drawn, but the others get bMap false.
                bool bMap = chl.WorkTypee == WorkType.type.normal ? true : false;
                if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                {
                    bMap = false;
                }
                wnd.AddExitMap((uint)((ChlBase)chl).UnitIDDisplay, (uint)((ChlBase)chl).ChlIDDisplay,
   0, (uint)((ChlBase)chl).RealChlID, bMap);
                AuxChlMap auxChlMap = ((ChlBase)chl).AuxChlMap9s;
                // The current aux slot is encoded with the same formula as the aux nodes so the
                // existing link appears on the grid. For example, UnitID_Aux 1 and BtPhyChlID_Aux
                // 5 give index 4.
                int iAuxChlIdx = (auxChlMap.UnitID_Aux - 1) * wnd.ChlCountEachRow + auxChlMap.BtPhyChlID_Aux - 1;
                wnd.AddExitMap((uint)((ChlBase)chl).UnitIDDisplay, (uint)((ChlBase)chl).ChlIDDisplay, auxChlMap.BtPhyChlID_Aux,
       (uint)iAuxChlIdx, ChlType.type.BTChl, 0, bMap);
            }

            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // Placed nodes are grouped by the main slot they were dropped on, keyed "unit-chl"
                // such as "2-3". Several aux nodes can therefore point at one main channel.
                Dictionary<string, List<Tuple<MapNodeChl, MapChlPanelBase>>> dicAuxMapMainChl = new Dictionary<string, List<Tuple<MapNodeChl, MapChlPanelBase>>>();
                foreach (MapNodeChl nodeMapChl in listNode)
                {
                    if (nodeMapChl.IsMaped)
                    {
                        string Id = string.Format("{0}-{1}", nodeMapChl.MapChannel.MapUnitID, nodeMapChl.MapChannel.MapChlID);
                        if (!dicAuxMapMainChl.ContainsKey(Id))
                        {
                            dicAuxMapMainChl[Id] = new List<Tuple<MapNodeChl, MapChlPanelBase>>();
                        }

                        dicAuxMapMainChl[Id].Add(new Tuple<MapNodeChl, MapChlPanelBase>(nodeMapChl, nodeMapChl.MapChannel));
                    }
                }
                Dictionary<uint, List<AuxChlMap>> listAuxChlMap = new Dictionary<uint, List<AuxChlMap>>();
                foreach (KeyValuePair<string, List<Tuple<MapNodeChl, MapChlPanelBase>>> kv in dicAuxMapMainChl)
                {
                    foreach (Tuple<MapNodeChl, MapChlPanelBase> v in kv.Value)
                    {
                        MapChlPanelBase chl_area = v.Item2;
                        uint MapChlID = ((MapChlPanelBase)chl_area).MapChlID;
                        uint MapUnitID = ((MapChlPanelBase)chl_area).MapUnitID;
                        // The main channel is found by the panel's MapChlID and MapUnitID. A node
                        // that does not resolve to a main channel is skipped.
                        List<Channel> mainChls = listChl.Where(f => f.ChlID == MapChlID && f.UnitID == MapUnitID).ToList();
                        if (mainChls.Count > 0)
                        {
                            ((ChlBase)mainChls[0]).AuxChlMap9s = new AuxChlMap();
                            ((ChlBase)mainChls[0]).AuxChlMap9s.BtAuxChlIndex_Main = 1;
                            // This reverses the node index formula. It removes the aux unit's row
                            // offset and restores the 1-based channel number. For example,
                            // RealChlID 10 with AuxmapUnitID 2 gives 10 + 1 - (2 - 1) * 8 = 3.
                            long ChlID = v.Item1.RealChlID + 1 - (v.Item1.AuxmapUnitID - 1) * 8;
                            ((ChlBase)mainChls[0]).AuxChlMap9s.BtPhyChlID_Aux = (byte)ChlID;
                            ((ChlBase)mainChls[0]).AuxChlMap9s.BtunitID_Main = ((ChlBase)mainChls[0]).UnitID;
                            ((ChlBase)mainChls[0]).AuxChlMap9s.BtPhyChlID_Main = (byte)((ChlBase)mainChls[0]).ChlID;
                            ((ChlBase)mainChls[0]).AuxChlMap9s.MidNuid_Aux = ((ChlBase)mainChls[0]).ZwjNuid;
                            ((ChlBase)mainChls[0]).AuxChlMap9s.UnitID_Aux = v.Item1.AuxmapUnitID;
                            ((ChlBase)mainChls[0]).AuxChlMap9s.MidNuid_Main = ((ChlBase)mainChls[0]).ZwjNuid;
                            // New mappings are batched per middle-machine Nuid. Both MidNuid
                            // fields take the main channel's Nuid, so aux and main are treated as
                            // being on the same machine.
                            uint Nuid = ((ChlBase)mainChls[0]).ZwjNuid;
                            if (listAuxChlMap.ContainsKey(Nuid))
                            {
                                listAuxChlMap[Nuid].Add(((ChlBase)mainChls[0]).AuxChlMap9s);
                            }
                            else
                            {
                                listAuxChlMap.Add(Nuid, new List<AuxChlMap>() { ((ChlBase)mainChls[0]).AuxChlMap9s });
                            }
                        }
                    }
                }

                // A clearing batch is built for every middle machine of the device. It holds one
                // entry per aux channel with BtAuxChlIndex_Main 0.
                Dictionary<uint, List<AuxChlMap>> listClearAuxChlMap = new Dictionary<uint, List<AuxChlMap>>();
                foreach (ZwjItem zwj in dev.ListZwj)
                {
                    uint Nuid = zwj.Nuid;
                    List<Channel> auxChls = client.LookForAuxChls(Nuid);
                    foreach (Channel auxChl in auxChls)
                    {
                        AuxChlMap auxChlMap = new AuxChlMap();
                        auxChlMap.BtAuxChlIndex_Main = 0;
                        auxChlMap.BtPhyChlID_Aux = (byte)((ChlBase)auxChl).ChlID;
                        auxChlMap.MidNuid_Aux = Nuid;
                        auxChlMap.UnitID_Aux = ((ChlBase)auxChl).UnitID;
                        auxChlMap.MidNuid_Main = Nuid;
                        if (listClearAuxChlMap.ContainsKey(Nuid))
                        {
                            listClearAuxChlMap[Nuid].Add(auxChlMap);
                        }
                        else
                        {
                            listClearAuxChlMap.Add(Nuid, new List<AuxChlMap>() { auxChlMap });
                        }
                    }
                    if (listClearAuxChlMap.ContainsKey(Nuid))
                    {
                        // For each Nuid the clearing batch is sent before the new batch. Reversing
                        // the two sends would let the clearing entries follow the fresh mappings.
                        client.SendSetAuxChlMap(listClearAuxChlMap[Nuid]);
                    }

                    if (listAuxChlMap.ContainsKey(Nuid))
                    {
                        client.SendSetAuxChlMap(listAuxChlMap[Nuid]);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the channel information dialog from the client and the database, then shows it
        /// modally. A null channel or a refused Opening check returns before any window is created.
        /// </summary>
        public static void OnMenuChlInfo(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, string strProductVersion)
        {
            if (chl == null)
            {
                return;
            }
            if (!OnMenuChlInfoOpening(sysConfig, iclient, listChl))
            {
                return;
            }
            // The timing scope covers the whole body, including the time the modal dialog stays
            // open. It is labelled with the channel's text.
            using(new FuncTime("ChlInfo:" + chl.ToString(), 1000, true))
            {
                BTSDALib.ViewChlInfo wndChlInfo = new BTSDALib.ViewChlInfo();
                // The window state and size saved by a previous session are restored. The default
                // "0" casts to FormWindowState.Normal, and an empty saved size keeps the form's
                // own size.
                wndChlInfo.WindowState = (FormWindowState)Common.BTSAuto.ReadInt("ChlInfoWndState", "0");
                Size size = Common.BTSAuto.ReadSize("ChlInfoWndSize", "");
                if (!size.IsEmpty)
                {
                    wndChlInfo.Size = size;
                }

                wndChlInfo.ClientVersion = string.Format("BTS Client {0}({1})", strProductVersion, Common.BtsVersion.LoadTimeString);
                wndChlInfo.Version = string.Format("BTS Client {0}({1})", strProductVersion, Common.BtsVersion.LoadTimeString);
                wndChlInfo.SysConfig = sysConfig;
                wndChlInfo.DeviceType = chl.DevType;
                wndChlInfo.Chl = chl;
                // The 9-series and other devices use different client types and different database
                // helpers. If the client does not match the branch, the method returns without
                // showing the dialog.
                if (Common.DevType.Is9S(chl.DevType))
                {
                    Client9 client9 = iclient as Client9;
                    if (client9 == null)
                    {
                        return;
                    }

                    // TestID must be read first, because the barcode lookup takes it as an
                    // argument.
                    wndChlInfo.TestID = Common.MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, ((ChlBase)chl).RealChlID, chl.TestID);
                    wndChlInfo.Barcode = Common.MySqlHelper9.GetBarcode(chl.SvrIP, (byte)((ChlBase)chl).DevType, chl.Zwj.Nuid, ((ChlBase)chl).RealChlID, wndChlInfo.TestID);
                    wndChlInfo.CurrStepID = (int)chl.StepID;
                    Common.Step9 step9 = BTSDALib.StepHelper.GetStep9(chl, chl.SvrIP, 0, -1, 0);
                    wndChlInfo.SvrVer = client9.SvrVerStr;
                    wndChlInfo.SetStep(step9);
                }
                else
                {
                    Network.Client client = iclient as Network.Client;
                    if (client == null)
                    {
                        return;
                    }

                    TestNoteChlInfo testNote = Common.MySql.GetTestNoteChlInfo(client.SvrIP, (byte)((ChlBase)chl).DevType, ((ChlBase)chl).DevID, ((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID, 0, -1);

                    // Range data and the current step range are loaded from the database only for
                    // offline channels.
                    if (!chl.IsOnline)
                    {
                        Common.MySql.GetChlRange(client.SvrIP, chl);
                        chl.ListStepRange = Common.MySql.GetCurStepRange(client.SvrIP, chl);
                    }
                    // The current TestID is fetched before the backup parameters, because
                    // BackupManager.GetParam is keyed on it.
                    wndChlInfo.TestID = Common.MySql.GetCurrTestID(client.SvrIP, (byte)((ChlBase)chl).DevType, (int)((ChlBase)chl).DevID, (int)((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID);
                    wndChlInfo.Backup = BackupManager.GetParam(chl.SvrIP, ((ChlBase)chl).DevType, (int)((ChlBase)chl).DevID, (int)((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID, wndChlInfo.TestID);
                    wndChlInfo.SN = testNote.SN;
                    wndChlInfo.FormationName = testNote.FormationName;
                    wndChlInfo.StepName = testNote.StepName;
                    // SubStepID may be null. In that case ListCurrStepID is left as it is.
                    if (chl.SubStepID != null)
                    {
                        foreach (uint step in chl.SubStepID)
                        {
                            wndChlInfo.ListCurrStepID.Add((int)step);
                        }
                    }
                    wndChlInfo.CurrStepID = (int)chl.StepID;
                    wndChlInfo.StartTime = Common.MySql.GetStartTime(client.SvrIP, (byte)((ChlBase)chl).DevType, ((ChlBase)chl).DevID, ((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID, 0, false);
                    wndChlInfo.Barcode = Common.MySql.GetBarcode(client.SvrIP, (byte)((ChlBase)chl).DevType, (int)((ChlBase)chl).DevID, (int)((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID, 0);
                    Common.Step step2 = BTSDALib.StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID, wndChlInfo, 0, -1, 0);
                    // In free-run start mode, a non-blank out remark from the database replaces
                    // the remark on the displayed step.
                    if (sysConfig.sysSet.StartModee == SystemSet.StartMode.FreeRunMode)
                    {
                        string strOutRemark = Common.MySql.GetOutRemark(chl);
                        if (!string.IsNullOrWhiteSpace(strOutRemark))
                        {
                            step2.Remark = strOutRemark;
                        }
                    }
                    wndChlInfo.SetStep(step2, null);
                    uint CurrTestID = Common.MySql.GetCurrTestID(chl);
                    // These three requests go to the device and are each given the dialog's step
                    // head panel as their target. They are issued after SetStep and before
                    // ShowDialog.
                    client.SendGetZwjSnEx(((ChlBase)chl).DevType, (int)((ChlBase)chl).DevID, (int)((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID, 0, wndChlInfo.StepHeadPanel);
                    client.SendGetXwjSn(((ChlBase)chl).DevType, (int)((ChlBase)chl).DevID, (int)((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID, 0, wndChlInfo.StepHeadPanel);
                    client.SendGetVersionInfo(((ChlBase)chl).DevType, ((ChlBase)chl).DevID, ((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID, CurrTestID, wndChlInfo.StepHeadPanel);
                }

                UserManager.type save = UserManager.type.StepSave;
                // Saving the step is enabled only when Allow grants the StepSave right for this
                // channel.
                wndChlInfo.EnableSaveStep = Allow(iclient, save, chl, null);
                // The handler is attached before ShowDialog so the backup button works while the
                // dialog is open. The form is disposed once the dialog closes.
                wndChlInfo.ViewBackup += new EventHandler(Wnd_ViewBackup);
                wndChlInfo.ShowDialog();
                wndChlInfo.Dispose();
            }
        }

        /// <summary>
        /// Opens the backup settings for the channel shown in the information dialog. On OK it
        /// copies every edited field back into that dialog's own Backup object and then saves the
        /// backup sets.
        /// </summary>
        private static void Wnd_ViewBackup(object sender, EventArgs e)
        {
            // Only a ViewChlInfo sender is handled. Any other sender is ignored.
            BTSDALib.ViewChlInfo viewChlInfo = sender as BTSDALib.ViewChlInfo;
            if (viewChlInfo == null)
            {
                return;
            }

            Steps.BackupSet fb = new Steps.BackupSet(viewChlInfo.SysConfig, false);
            fb.FormBorderStyle = FormBorderStyle.FixedSingle;
            fb.MinimizeBox = false;
            fb.MaximizeBox = false;
            // Editing is turned off and modifying is turned on in the backup form.
            fb.EnableEdit = false;
            fb.EnableModify = true;
            fb.Set(viewChlInfo.Backup);
            if (fb.ShowDialog() == DialogResult.OK)
            {
                viewChlInfo.Backup.BackupDir = fb.BackupParam.BackupDir;
                viewChlInfo.Backup.RemoteDir = fb.BackupParam.RemoteDir;
                viewChlInfo.Backup.FileNameTypee = fb.BackupParam.FileNameTypee;
                viewChlInfo.Backup.CustomFileName = fb.BackupParam.CustomFileName;
                viewChlInfo.Backup.AddTimeWhenRepeat = fb.BackupParam.AddTimeWhenRepeat;
                viewChlInfo.Backup.FileTypee = fb.BackupParam.FileTypee;
                viewChlInfo.Backup.BackupTypee = fb.BackupParam.BackupTypee;
                viewChlInfo.Backup.OnTimeInterval = fb.BackupParam.OnTimeInterval;
                viewChlInfo.Backup.FixedTime = fb.BackupParam.FixedTime;
                viewChlInfo.Backup.FreeTime = fb.BackupParam.FreeTime;
                viewChlInfo.Backup.CreateDirByDate = fb.BackupParam.CreateDirByDate;
                viewChlInfo.Backup.CreateDirByRemark = fb.BackupParam.CreateDirByRemark;
                viewChlInfo.Backup.ExportTypee = fb.BackupParam.ExportTypee;
                viewChlInfo.Backup.ExportAux = fb.BackupParam.ExportAux;
                viewChlInfo.Backup.ExportMainAuxMerge = fb.BackupParam.ExportMainAuxMerge;
                // CustomReport is cloned, so the channel's backup does not share the report object
                // held by the form that is disposed below.
                viewChlInfo.Backup.CustomReport = fb.BackupParam.CustomReport.Clone();

                // The two lists are cleared and refilled in place rather than reassigned. Backup
                // therefore keeps its own list instances, which may also be referenced elsewhere.
                viewChlInfo.Backup.AllCustomFileNameTypee.Clear();
                viewChlInfo.Backup.AllCustomFileNameTypee.AddRange(fb.BackupParam.AllCustomFileNameTypee);
                viewChlInfo.Backup.SelectCustomFileNameType.Clear();
                viewChlInfo.Backup.SelectCustomFileNameType.AddRange(fb.BackupParam.SelectCustomFileNameType);
                viewChlInfo.Backup.SaveFileNameMiddleLine = fb.BackupParam.SaveFileNameMiddleLine;
                BackupManager.SaveBackupSet("");
            }
            fb.Dispose();
        }

        /// <summary>
        /// Resets the status of the selected channels after a Yes/No confirmation. The clicked
        /// channel decides whether the 9-series path is used and which device is addressed.
        /// </summary>
        public static void OnMenuCLearFlag(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            IClient client = iclient;
            if (client == null)
            {
                return;
            }

            // An empty selection returns before any change.
            if (listChl.Count == 0)
            {
                return;
            }
            if (!OnMenuClearFlagOpening(sysConfig, client, chl, null))
            {
                return;
            }
            // 点击此项时，都要清除所有选中通道的邮件提醒，不管不需要提醒清除标记，也都清掉。
            foreach (Channel c in listChl)
            {
                // This loop runs before the confirmation prompt, so MailRemind is already false on
                // every selected channel even if the user then answers No.
                c.MailRemind = false;
            }
            if (MessageBox.Show(Resource.clearFlagTip, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // After confirmation, only channels whose work type allows clearing and that are not
            // locked are reset and logged. The clicked channel is still used below even if this
            // filter removes it.
            listChl = listChl.Where(table => WorkType.AllowClearFlag(table.WorkTypee) && table.Locked == false).ToList();
            // For 9-series devices the filtered channels are first disabled, then reset, and
            // finally the device is sent a deselect for its DevID.
            if (Common.DevType.Is9S(chl.DevType))
            {
                (client as Client9).SendSetChlDisable(listChl);
                Client9 client9 = client as Client9;

                client.SendResetChlStatus(listChl, true);
                client9.SendSelectDev(false, ((ChlBase)chl).DevID);
            }
            else
            {
                client.SendResetChlStatus(listChl, true);
            }

            LogAction.WriteLine(LogAction.LogType.ClearFlag, client.CurrUserName, " ", listChl);
            // The auto line is told about the clicked channel only, and only when autoLine is set.
            if (autoLine != null)
            {
                autoLine.SendClearChannelError(chl);
            }
        }

        /// <summary>
        /// Queues report exports of the selected channels to the download window. It requires a
        /// Network.Client, so the client server's address is used for every task.
        /// </summary>
        public static void OnMenuSaveAsReport(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, DownLoad.DownLoadWnd downLoadWnd, string strPrtVer, SystemDA.ExportType exportType, bool bHis = false)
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
            if (!OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, null))
            {
                return;
            }
            string fileName = string.Empty;
            string localDir = string.Empty;
            // With custom file names, the user picks a single .xlsx name. Its folder is saved in
            // BTS.ini to open the next dialog there, and the name without its extension is passed
            // to every task. Otherwise the user picks only a folder and fileName stays empty.
            if (sysConfig.sysSet.IsCustomNdaFileName)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                string strDefaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveAsReport", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDefaultDir) && System.IO.Directory.Exists(strDefaultDir))
                {
                    openFileDialog.InitialDirectory = strDefaultDir;
                }

                openFileDialog.CheckFileExists = false;
                openFileDialog.Title = "另存为";
                openFileDialog.Filter = "*.xlsx|*.xlsx";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveAsReport", System.IO.Path.GetDirectoryName(openFileDialog.FileName));
                localDir = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                fileName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.SafeFileName);
            }
            else
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = Common.Resource.Resource.pleaseSelectFilePath;
                dlg.SelectedPath = BTSAuto.Read("SaveAsPath", "", 1024);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                localDir = dlg.SelectedPath;
                BTSAuto.Write("SaveAsPath", dlg.SelectedPath);
            }

            // 如果下载窗口已经在运行了，就不再重新运行
            if (downLoadWnd.Visible)
            {
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }

                downLoadWnd.Activate();
            }
            else
            {
                downLoadWnd.Show();
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
            }

            // Each task gets a fresh Channel that carries only the identity fields. TestID is
            // copied only for history exports, otherwise the new Channel's default is left.
            foreach (Channel chl in listChl)
            {
                Channel downChl = new Channel();
                downChl.SvrIP = client.SvrIP;
                ((ChlBase)downChl).DevType = ((ChlBase)chl).DevType;
                ((ChlBase)downChl).DevID = ((ChlBase)chl).DevID;
                ((ChlBase)downChl).UnitID = ((ChlBase)chl).UnitID;
                ((ChlBase)downChl).ChlID = ((ChlBase)chl).ChlID;
                if (bHis)
                {
                    downChl.TestID = chl.TestID;
                }
                // True is passed in the position where OnMenuSaveAs passes its Excel flag. The
                // export type comes from the caller.
                downLoadWnd.AddSaveAsNdaxTask(downChl, localDir, fileName, true, false, exportType);
            }
        }

        /// <summary>
        /// Opens the JM report form modally for the selected channels, after the same client,
        /// empty-list and Opening checks as the report export.
        /// </summary>
        public static void OnMenuJmReport(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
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
            if (!OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            CurrentView.JMReport report = new CurrentView.JMReport(sysConfig);
            report.ListChl = listChl;
            report.ShowDialog();
            report.Dispose();
        }

        /// <summary>
        /// Opens the NF report form modally for the selected channels, after the same client,
        /// empty-list and Opening checks as the report export.
        /// </summary>
        public static void OnMenuNFReport(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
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
            if (!OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            CurrentView.NFReport report = new CurrentView.NFReport(sysConfig);
            report.ListChl = listChl;
            report.ShowDialog();
            report.Dispose();
        }

        /// <summary>
        /// Exports in the data-file format by passing false for bExcel. History mode keeps its
        /// default of false.
        /// </summary>
        public static void OnMenuSaveAsNda(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            OnMenuSaveAs(sysConfig, iclient, listChl, downLoadWnd, strPrtVer, false);
        }

        /// <summary>
        /// Exports to Excel by passing true for bExcel. History mode keeps its default of false.
        /// </summary>
        public static void OnMenuSaveAsExcel(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, DownLoad.DownLoadWnd downLoadWnd, string strPrtVer)
        {
            OnMenuSaveAs(sysConfig, iclient, listChl, downLoadWnd, strPrtVer, true);
        }

        /// <summary>
        /// 导出成方和数据文件
        /// 如果界面上选择的是本地服务器，那么使用另存为ndax的方式
        /// </summary>
        public static void OnMenuSaveAs(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, DownLoad.DownLoadWnd downLoadWnd, string strPrtVer, bool bExcel, bool bHis = false)
        {
            Network.Client client = iclient as Network.Client;
            // A missing Network.Client is tolerated only when the first channel is 9-series. For
            // any other device, a non-null client is guaranteed past this point, so the later
            // client.AllowDownloadNdc reads are reached only with a client.
            if (listChl.Count > 0 && !Common.DevType.Is9S(listChl[0].DevType) && client == null)
            {
                return;
            }

            if (listChl.Count <= 0)
            {
                return;
            }
            if (!OnMenuDataSaveAsNdaOpening(sysConfig, iclient, listChl))
            {
                return;
            }

            // The format is chosen from the first channel only. Ndax is used for 9-series devices,
            // for device type values of 25 and above, for a local server, or when the server
            // allows NDC download. Every other case uses nda.
            bool bUseNdaxFile = false;
            if (Common.DevType.Is9S(listChl[0].DevType))
            {
                bUseNdaxFile = true;
            }
            else if ((int)listChl[0].DevType >= 25)
            {
                bUseNdaxFile = true;
            }
            else if (listChl[0].SvrIP == "127.0.0.1" || client.AllowDownloadNdc)
            {
                bUseNdaxFile = true;
            }

            string fileName = string.Empty;
            string localDir = string.Empty;
            if (sysConfig.sysSet.IsCustomNdaFileName)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                string strDefaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveAsReport", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDefaultDir) && System.IO.Directory.Exists(strDefaultDir))
                {
                    openFileDialog.InitialDirectory = strDefaultDir;
                }

                openFileDialog.CheckFileExists = false;
                openFileDialog.Title = "另存为";
                // The filter follows from both flags: Excel with ndax gives .xlsx, Excel with nda
                // gives .xls, ndax alone gives .ndax, and otherwise .nda.
                if (bExcel)
                {
                    if (bUseNdaxFile)
                    {
                        openFileDialog.Filter = "*.xlsx|*.xlsx";
                    }
                    else
                    {
                        openFileDialog.Filter = "*.xls|*.xls";
                    }
                }
                else if (bUseNdaxFile)
                {
                    openFileDialog.Filter = "*.ndax|*.ndax";
                }
                else
                {
                    openFileDialog.Filter = "*.nda|*.nda";
                }

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveAsReport", System.IO.Path.GetDirectoryName(openFileDialog.FileName));
                localDir = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                fileName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.SafeFileName);
            }
            else
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = Common.Resource.Resource.pleaseSelectFilePath;
                dlg.SelectedPath = BTSAuto.Read("SaveAsPath", "", 1024);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                localDir = dlg.SelectedPath;
                BTSAuto.Write("SaveAsPath", dlg.SelectedPath);
            }

            // 如果下载窗口已经在运行了，就不再重新运行
            if (downLoadWnd.Visible)
            {
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }

                downLoadWnd.Activate();
            }
            else
            {
                downLoadWnd.Show();
                if (downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    downLoadWnd.WindowState = FormWindowState.Normal;
                }
            }

            if (bUseNdaxFile)
            {
                // A non-9-series channel on a remote server without NDC permission is not queued.
                // With the checks above, this happens only when ndax was chosen because the device
                // type is 25 or higher. In that case the method returns after the dialog and the
                // download window have already been shown.
                if (!Common.DevType.Is9S(listChl[0].DevType) && listChl[0].SvrIP != "127.0.0.1" && client.AllowDownloadNdc == false)
                {
                    return;
                }

                foreach (Channel chl in listChl)
                {
                    Channel downChl = new Channel();
                    // Unlike the report export, the server address is taken from each channel.
                    // RealChlID is copied as well as the displayed identity.
                    downChl.SvrIP = chl.SvrIP;
                    ((ChlBase)downChl).DevType = ((ChlBase)chl).DevType;
                    ((ChlBase)downChl).DevID = ((ChlBase)chl).DevID;
                    ((ChlBase)downChl).UnitID = ((ChlBase)chl).UnitID;
                    ((ChlBase)downChl).ChlID = ((ChlBase)chl).ChlID;
                    ((ChlBase)downChl).RealChlID = ((ChlBase)chl).RealChlID;
                    if (bHis)
                    {
                        downChl.TestID = chl.TestID;
                    }

                    // 9-series tasks receive their own clone of the channel's middle-machine item
                    // rather than the live one.
                    if (Common.DevType.Is9S(((ChlBase)downChl).DevType) && chl.Zwj != null)
                    {
                        downChl.Zwj = chl.Zwj.Clone();
                    }
                    // Each enqueue is timed separately under a label containing the destination
                    // folder.
                    using (new FuncTime("AddSaveAsNdaxTask " + localDir, 1000, true))
                    {
                        downLoadWnd.AddSaveAsNdaxTask(downChl, localDir, fileName, bExcel, false, SystemDA.ExportType.Normal);
                    }
                }
            }
            else
            {
                // The nda path builds DownloadTaskItem records from the channel identity and the
                // current system settings, then hands them to the download window in one batch.
                List<BTSDALib.Download.DownloadTaskItem> listTask = new List<BTSDALib.Download.DownloadTaskItem>();
                foreach (Channel chl in listChl)
                {
                    if (client != null)
                    {
                        // A flush is sent for the channel's device before its task is built.
                        // Channels on the same device each send their own flush.
                        client.SendFlushDf(((ChlBase)chl).DevType, ((ChlBase)chl).DevID);
                    }
                    BTSDALib.Download.DownloadTaskItem taskItem = new BTSDALib.Download.DownloadTaskItem();
                    taskItem.SvrIP = chl.SvrIP;
                    taskItem.DeviceType = ((ChlBase)chl).DevType;
                    taskItem.DevID = (int)((ChlBase)chl).DevID;
                    taskItem.UnitID = (int)((ChlBase)chl).UnitID;
                    taskItem.ChlID = ((ChlBase)chl).ChlID;
                    if (bHis)
                    {
                        taskItem.TestID = chl.TestID;
                    }

                    taskItem.FileDirectory = localDir;
                    taskItem.OpenWhenFinished = false;
                    taskItem.ExportExcel = bExcel;
                    taskItem.CustomFileName = fileName;
                    taskItem.IsSaveAs = true;
                    taskItem.SaveAsNdaTypee = sysConfig.sysSet.SaveAsNdaTypee;
                    taskItem.RenameIfNdaExist = sysConfig.sysSet.RenameIfNdaExist;
                    taskItem.IsExportAux = sysConfig.sysSet.IsExportAux;
                    taskItem.ProductVersion = strPrtVer;
                    taskItem.Language = sysConfig.Language;
                    // The device remark is looked up under the key svrIP_devType_devID. When no
                    // entry exists, DevRemark is left unset.
                    string key = string.Format("{0}_{1}_{2}", chl.SvrIP, ((ChlBase)chl).DevType, ((ChlBase)chl).DevID);
                    if (sysConfig.DicDevRemark.ContainsKey(key))
                    {
                        taskItem.DevRemark = sysConfig.DicDevRemark[key];
                    }
                    listTask.Add(taskItem);
                }

                downLoadWnd.AddTaskRange(listTask.ToArray());
            }
        }
    }
}
