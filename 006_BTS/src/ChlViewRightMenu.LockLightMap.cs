/*
 * Runs the channel-view right-menu actions. These copy a channel's step program to other channels
 * and start them, lock or unlock selected channels, switch channel lights, clear alarms per
 * device, and edit the map between logical channels and physical module channels. Each handler
 * first checks its client or node argument, then calls the matching OnMenu...Opening check, and
 * returns silently if either fails; only after that does it show a dialog or send. Map editing
 * dispatches on client and device type: Client9 goes to OnChlMap9s, Plus devices to OnChlMapPlus,
 * types at or above SIR_3 to OnChlMap83, and the rest request a channel view directly. Unlock also
 * reads the static autoLine.
 */
namespace BTS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AutoLine;
    using CommonCtrl;
    using Google.ProtocolBuffers;
    using Network;
    using BTS.ChlMap;
    using UserManager = Common.UserManager;
    public partial class ChlViewRightMenu
    {
        /// <summary>
        /// Copies a running channel's program to other channels of the same device. A StepEdit
        /// dialog in copy-channel mode is preloaded with the source channel's step and start
        /// record. After OK, the targets' barcodes are checked against sysSet.NoBarcodeWhenStart,
        /// the backup choice is stored, the test starts on the chosen channels, and the source and
        /// targets are logged.
        /// </summary>
        private static void OnMenuChlCopy9(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl, NodeEx currNode)
        {
            Client9 client = iclient as Client9;
            if (client == null)
            {
                return;
            }
            // Backup settings are looked up by server, device type, device, unit and channel. When
            // none are stored, the dialog still gets the default parameters, but IsSetBackup is
            // false, so backup starts unchecked.
            Common.BackupParam related = Common.BackupManager.GetParam(client.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            bool IsSetBackup = related != null;
            if (related == null)
            {
                related = Common.BackupManager.GetDefault();
            }
            using Steps.StepEdit edit = new Steps.StepEdit(sysConfig, chl, Steps.StepEdit.type.copyChl, client.LookForChls(currNode.DeviceType, currNode.DevID), listChl, IsSetBackup, related);
            edit.CurrChl = chl;
            edit.StartDev = client.LookForDev(chl.DevType, chl.DevID);
            // The backup option is enabled only when the current user passes the Backup permission
            // check for this channel.
            edit.EnableBackup = Allow(client, UserManager.type.Backup, chl, null);
            edit.ClientVersion = MainFrame.Title;
            edit.UserName = client.CurrUserName;
            edit.CurrRange = chl.ChgParalRange;
            edit.VoltRange = (int)chl.VoltRange;
            edit.ListStepRange = chl.ListParalRange;
            edit.HaveAux = false;
            // The test id comes from the server, the Zwj Nuid, the real channel id and the
            // channel's stored TestID. It is used only to fetch the start record below.
            uint TestId = Common.MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
            // When no step can be read, the dialog opens with no preset step and no step file
            // name.
            Common.Step9 step9 = BTSDALib.StepHelper.GetStep9(chl, chl.SvrIP, 0, -1, 0, false, true);
            if (step9 != null)
            {
                BTS9.SqlStartInfo9 startInfo = Common.MySqlHelper9.GetStartInfo(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, TestId);
                if (startInfo != null)
                {
                    // Fields from the start record replace the step's descriptive fields before
                    // the dialog shows them, so the copy carries the source test's battery model,
                    // batch, names and creator.
                    step9.BatteryStyle = startInfo.battery_model;
                    step9.SN = startInfo.batch;
                    step9.TestName = startInfo.stepname;
                    step9.Creator = startInfo.creator;
                    step9.StepName = startInfo.filename;
                }
                edit.SetStep(step9);
            }
            if (step9 != null)
            {
                edit.StepFileName = step9.TestName;
            }
            // Cancelling returns before any backup setting or channel is touched.
            if (edit.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            Common.Step9 step = edit.GetStep9();
            // The backup choice becomes the global default here, before the target checks. It
            // therefore persists even if the copy then stops on an empty target list or a barcode
            // rule.
            if (edit.IsSetBackup)
            {
                Common.BackupManager.SetIsSetBackup(true);
                Common.BackupManager.SetDefault(edit.BackupParam);
            }
            else
            {
                Common.BackupManager.SetIsSetBackup(false);
            }
            // An empty selection shows a message and starts nothing.
            if (edit.ListCopyChl.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.copyChlEmpty);
                return;
            }
            //添加判断条码是否为空
            List<Common.Channel> ListBarcodeEmptyChl = edit.ListCopyChl.Where(table => string.IsNullOrWhiteSpace(table.Barcode)).ToList();
            if (ListBarcodeEmptyChl.Count > 0)
            {
                // Builds a comma-separated list of device-unit-channel labels using the display
                // ids. For example, two channels give "3-1-5,3-2-7"; the first entry gets no comma
                // because the string is still empty.
                string strBarcodeEmptyChl = string.Empty;
                foreach (Common.Channel chlTemp in ListBarcodeEmptyChl)//显示条码不存在的通道
                {
                    if (!string.IsNullOrWhiteSpace(strBarcodeEmptyChl))
                    {
                        strBarcodeEmptyChl += ",";
                    }
                    strBarcodeEmptyChl += string.Format("{0}-{1}-{2}", chlTemp.DevID, chlTemp.UnitIDDisplay, chlTemp.ChlIDDisplay);
                }
                // TipAndNotStart shows an error and aborts. TipAndAsk asks, and Cancel aborts. Any
                // other setting continues without a prompt.
                if (sysConfig.sysSet.NoBarcodeWhenStart == Common.SystemSet.TipType.TipAndNotStart)
                {
                    strBarcodeEmptyChl = Common.Resource.Resource.chl + ":" + strBarcodeEmptyChl + "," + Common.Resource.Resource.barcodeEmptyForbitChlCopy;//通道条码是空的，禁止复制
                    System.Windows.Forms.MessageBox.Show(strBarcodeEmptyChl, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else if (sysConfig.sysSet.NoBarcodeWhenStart == Common.SystemSet.TipType.TipAndAsk)
                {
                    strBarcodeEmptyChl = Common.Resource.Resource.chl + ":" + strBarcodeEmptyChl + "," + Common.Resource.Resource.barcodeEmptyQueryChlCopy;//条码是空的，确认启动
                    if (System.Windows.Forms.MessageBox.Show(strBarcodeEmptyChl, Common.Resource.Resource.ask, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }


            List<Common.Channel> listNew = edit.ListCopyChl;
            if (edit.IsSetBackup)
            {
                Common.BackupManager.SetIsSetBackup(true);
                Common.BackupManager.SetDefault(edit.BackupParam);
            }
            else
            {
                Common.BackupManager.SetIsSetBackup(false);
            }
            // The test starts with the step as edited in the dialog, not the step originally read.
            // The log gets the source channel as a one-element list next to the targets.
            client.StartTest(step, listNew);
            List<Common.Channel> listCopySource = new List<Common.Channel>();
            listCopySource.Add(chl);
            Common.LogAction.WriteLine(Common.LogAction.LogType.StartTests, client.CurrUserName, " ", listCopySource, listNew, true);
        }

        /// <summary>
        /// Locks every channel in listChl; chl serves only for the null guard and the Opening
        /// check. Only a Client connection prompts for the ChlLock password, and other client kinds
        /// skip that prompt.
        /// </summary>
        public static void OnMenuLock(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            if (chl == null)
            {
                return;
            }
            if (!OnMenuLockOpening(sysConfig, iclient, chl, null))
            {
                return;
            }
            if (iclient is Client)
            {
                if (!UserLogin.CheckPwd(iclient, sysConfig, UserLogin.type.CheckPwd, UserManager.type.ChlLock))
                {
                    return;
                }
            }
            // The reason typed here goes into every lock record. Cancelling leaves all channels as
            // they were.
            TextBoxWndEx lockReasonwnd = new TextBoxWndEx(Common.Resource.Resource.ManualLockReason);
            if (lockReasonwnd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            List<Common.ChlLockParam> ListLock = new List<Common.ChlLockParam>();
            // Each channel gets its own ChlLockParam with Locked true, the reason, the local time
            // as "yyyy-MM-dd HH:mm:ss" and the current user. It is assigned to LockInfo right
            // away, so the local view shows the lock before SaveLock is called.
            foreach (Common.Channel chlObj in listChl)
            {
                Common.ChlLockParam locktemp = new Common.ChlLockParam();
                locktemp.DevType = chlObj.DevType;
                locktemp.DevID = chlObj.DevID;
                locktemp.UnitID = chlObj.UnitID;
                locktemp.ChlID = chlObj.ChlID;
                locktemp.Locked = true;
                locktemp.LockReason = lockReasonwnd.strContent;
                locktemp.LockTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                locktemp.UserName = iclient.CurrUserName;
                ListLock.Add(locktemp);
                chlObj.LockInfo = locktemp;
            }
            // The cast yields null when iclient is not a Network.Client.
            Network.ChlLock.SaveLock(iclient.SvrIP, ListLock, iclient as Network.Client);

            Common.LogAction.WriteLine(Common.LogAction.LogType.Lock, iclient.CurrUserName, lockReasonwnd.strContent, listChl);
        }
        /// <summary>
        /// Unlocks every channel in listChl. Unlike locking, the ChlUnlock password check applies
        /// to every client kind.
        /// </summary>
        public static void OnMenuUnLocK(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            if (chl == null)
            {
                return;
            }
            if (!OnMenuUnLockOpening(sysConfig, iclient, chl, null))
            {
                return;
            }
            if (!UserLogin.CheckPwd(iclient, sysConfig, UserLogin.type.CheckPwd, UserManager.type.ChlUnlock))
            {
                return;
            }
            //先修改设备的锁定标记，再修改锁定状态
            List<Common.ChlLockParam> listUnLockFlag = new List<Common.ChlLockParam>();
            // This first pass reads chlObj.LockInfo, so each selected channel must still have its
            // lock record. It must also run before the second pass sets LockInfo to null. The flag
            // records keep the original reason and time with Locked false.
            foreach (Common.Channel chlObj in listChl)
            {
                Common.ChlLockParam locktemp = new Common.ChlLockParam();
                locktemp.DevType = chlObj.DevType;
                locktemp.DevID = chlObj.DevID;
                locktemp.UnitID = chlObj.UnitID;
                locktemp.ChlID = chlObj.ChlID;
                locktemp.Locked = false;
                locktemp.LockReason = chlObj.LockInfo.LockReason;
                locktemp.LockTime = chlObj.LockInfo.LockTime;
                listUnLockFlag.Add(locktemp);
            }
            Network.ChlLock.SaveLockFlag(iclient.SvrIP, listUnLockFlag);

            // The second pass sends unlock records with a blank reason and no time or user, and
            // clears the local LockInfo.
            List<Common.ChlLockParam> ListLock = new List<Common.ChlLockParam>();
            foreach (Common.Channel chlObj in listChl)
            {
                Common.ChlLockParam locktemp = new Common.ChlLockParam();
                locktemp.DevType = chlObj.DevType;
                locktemp.DevID = chlObj.DevID;
                locktemp.UnitID = chlObj.UnitID;
                locktemp.ChlID = chlObj.ChlID;
                locktemp.Locked = false;
                locktemp.LockReason = "";
                ListLock.Add(locktemp);

                chlObj.LockInfo = null;

                // The take-away time is reset only when an autoLine instance exists and the start
                // mode is a WX mode.
                if (autoLine != null && Common.SystemSet.IsWX(sysConfig.sysSet.StartModee))
                {
                    autoLine.UpdateTableTimeValue(locktemp.DevID, locktemp.UnitID, locktemp.ChlID);//通道解锁，重置取走时间
                }
            }
            Network.ChlLock.SaveLock(iclient.SvrIP, ListLock, iclient as Network.Client);

            Common.LogAction.WriteLine(Common.LogAction.LogType.UnLock, iclient.CurrUserName, "", listChl);
        }
        /// <summary>
        /// Lights every selected channel. It works only with a Client connection; other client
        /// kinds return without doing anything.
        /// </summary>
        public static void OnMenuLight(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }
            if (chl == null)
            {
                return;
            }
            if (!OnMenuLightOpening(sysConfig, iclient, chl, null))
            {
                return;
            }
            client.SendLight(listChl, true);
        }
        /// <summary>
        /// Same as OnMenuLight but sends false to switch the lights off. The Opening check receives
        /// the cast client.
        /// </summary>
        public static void OnMenuUnLight(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }
            if (chl == null)
            {
                return;
            }
            if (!OnMenuUnLightOpening(sysConfig, client, chl, null))
            {
                return;
            }
            client.SendLight(listChl, false);
        }
        /// <summary>
        /// Clears alarms for the selected channels and logs the action as ClearPresent once for the
        /// whole selection.
        /// </summary>
        public static void OnMenuResetAlarm(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            IClient client = iclient;
            if (client == null)
            {
                return;
            }
            if (!OnMenuResetAlarmOpening(sysConfig, client, chl, null))
            {
                return;
            }
            // Alarms are cleared per device, grouped by device type and id, since each send
            // addresses a single device type and id taken from the first channel of its group.
            var llTest = listChl.GroupBy(table => new { table.DevType, table.DevID }).Select(newTable => newTable);
            foreach (var temp in llTest)
            {
                List<Common.Channel> listTemp = temp.ToList();
                // The branch is chosen from the first channel of each device group. Plus devices
                // need the Network.Client cast for SendSetAlarmPlus; other devices use
                // SendGetAlarm with false, passing the group's channels.
                if (Common.DevType.IsPlus(listTemp[0].DevType))
                {
                    (iclient as Network.Client).SendSetAlarmPlus(listTemp);
                }
                else if (Common.DevType.Is9S(chl.DevType))
                {
                    client.SendGetAlarm(listTemp[0].DevType, listTemp[0].DevID, false, listTemp);
                }
                else
                {
                    client.SendGetAlarm(listTemp[0].DevType, listTemp[0].DevID, false, listTemp);
                }
            }

            Common.LogAction.WriteLine(Common.LogAction.LogType.ClearPresent, client.CurrUserName, " ", listChl);
        }


        /// <summary>
        /// Opens the channel-map editor for a device node. Other node types, offline devices and a
        /// failed Opening check stop here; an offline device is logged as a debug message.
        /// </summary>
        public static void OnMenuMap(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode)
        {
            if (iclient == null)
            {
                return;
            }
            if (currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return;
            }
            if (!currNode.IsOnline || iclient == null)
            {
                Common.LogFile.LogDebug("设备不在线");
                return;
            }
            if (!OnMenuSetMapOpening(sysConfig, iclient, currNode, null))
            {
                return;
            }
            // Client9 connections use their own map flow. The window is disposed once OnChlMap9s
            // returns.
            if (iclient is Client9)
            {
                Client9 client = iclient as Client9;
                BTS.ChlMap.ChlMapView wnd = new BTS.ChlMap.ChlMapView();
                wnd.SvrIP = currNode.SvrIP;
                wnd.DevTypee = currNode.DeviceType;
                wnd.DevID = currNode.DevID;
                OnChlMap9s(client, wnd);
                wnd.Dispose();
                return;
            }
            Client client0 = iclient as Client;
            // The window carries the server, device type and id, which the map handlers use to
            // look up the device and its channels.
            BTS.ChlMap.ChlMapView wnd0 = new BTS.ChlMap.ChlMapView();
            wnd0.SvrIP = currNode.SvrIP;
            wnd0.DevTypee = currNode.DeviceType;
            wnd0.DevID = currNode.DevID;
            if (Common.DevType.IsPlus(currNode.DeviceType))
            {
                OnChlMapPlus(sysConfig, client0, wnd0);
                wnd0.Dispose();
                return;
            }
            // The comparison relies on the ordering of the DevType values: every type from SIR_3
            // upward takes the dialog-based flow in OnChlMap83.
            if (currNode.DeviceType >= Common.DevType.SIR_3)
            {
                wnd0.InitMainMap(32, 32, 16, 4 );
                OnChlMap83(wnd0, sysConfig, client0);
                wnd0.Dispose();
            }
            else
            {
                wnd0.InitMainMap(32, 32, 16, 4 );
                // Older device types hand the window to SendGetChlView instead of opening the
                // dialog here.
                client0.SendGetChlView(currNode.DeviceType, currNode.DevID, wnd0);
            }
        }

        /// <summary>
        /// Edits the map for devices that report DeviceInfo83. It builds the physical channel
        /// nodes, shows every existing mapping, and on OK sends the old mappings for deletion
        /// together with the new ones. A missing device, device info or DeviceInfo83 logs an error
        /// and returns.
        /// </summary>
        public static void OnChlMap83(BTS.ChlMap.ChlMapView wnd, Common.SysConfigParam sysConfig, Client client)
        {
            // Whole-box saving is offered only in the chroma17, L52 auto and C2 auto start modes.
            if (sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Mode_chroma17 || Common.SystemSet.IsL52AutoProject(sysConfig.sysSet.StartModee)
               || Common.SystemSet.IsC2AutoProject(sysConfig.sysSet.StartModee))
            {
                wnd.EnableSaveAll = true;///支持整箱保存
            }
            Common.Device dev = client.LookForDev(wnd.DevTypee, wnd.DevID);
            if (dev == null)
            {
                Common.LogFile.LogErr(string.Format("映射时设备不存在:{0}-{1}", wnd.DevTypee, wnd.DevID));
                return;
            }
            SELNEVEX.TRespGetDeviceInfo m17_info = dev.DevInfoPlus as SELNEVEX.TRespGetDeviceInfo;
            if (m17_info == null)
            {
                Common.LogFile.LogErr(string.Format("映射时无设备信息:{0}-{1}", wnd.DevTypee, wnd.DevID));
                return;
            }
            if (!m17_info.HasDeviceInfo83)
            {
                Common.LogFile.LogErr(string.Format("映射时设备信息为空:{0}-{1}", wnd.DevTypee, wnd.DevID));
                return;
            }
            List<Common.MapNodeChl> listNode = new List<Common.MapNodeChl>();
            foreach (SELNEVEX.TProtoXwjInfo83 xwjInfoTemp in m17_info.DeviceInfo83.XwjInfoList)
            {
                if (xwjInfoTemp.XwjNo <= 0) ///27--热,28--湿
                {
                    continue;
                } 
                if(xwjInfoTemp.ChlType == 28 || xwjInfoTemp.ChlType == 27)
                {
                    continue;
                }
                // XwjChannel is an 8-bit presence mask, and the real id is (XwjNo-1)*8+i. For
                // example, XwjNo 3 with mask 0b101 yields real ids 16 and 18.
                for (int i = 0; i < 8; ++i)
                {
                    if ((xwjInfoTemp.XwjChannel & (1 << i)) != 0)
                    {
                        uint realChlId = (uint)((xwjInfoTemp.XwjNo - 1) * 8 + i);
                        Common.MapNodeChl nodeChl = new Common.MapNodeChl((Common.ChlType.type)xwjInfoTemp.ChlType, realChlId);
                        listNode.Add(nodeChl);
                    }
                }
            }
            wnd.ListChlNode = listNode;
            //检查可映射的通道
            string ChlsStr = string.Empty;
            List<BTSCS.PacketDelChlMap.ChlMap> ListDelChlMap = new List<BTSCS.PacketDelChlMap.ChlMap>();
            List<Common.Channel> LisChl = client.LookForChls(dev.DevType, dev.DevID);
            // Every channel, with its aux channels, is shown as an existing mapping and also
            // queued in ListDelChlMap. EnableMap is false for work types that AllowMap rejects and
            // for channels in a parallel group. The byte casts keep only the low 8 bits of the
            // ids.
            foreach (Common.Channel chl in LisChl)
            {
                bool EnableMap = true;

                if (!Common.WorkType.AllowMap(chl.WorkTypee))
                {
                    EnableMap = false;
                }
                else if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                {
                    EnableMap = false;
                }

                wnd.AddExitMap(chl.UnitID, (uint)chl.ChlID, 0, (uint)chl.RealChlID, EnableMap);
                BTSCS.PacketDelChlMap.ChlMap deltemp = new BTSCS.PacketDelChlMap.ChlMap();
                deltemp.UnitIDMap = chl.UnitID;
                deltemp.ChlIDMap = (byte)chl.ChlID;
                deltemp.AuxChlIDMap = 0;
                deltemp.RealChlID = (byte)chl.RealChlID;
                // ChlsStr lists the current mappings as "unit-chl-aux-real " entries for the log
                // line below.
                ChlsStr += string.Format("{0}-{1}-{2}-{3} ", deltemp.UnitIDMap, deltemp.ChlIDMap, deltemp.AuxChlIDMap, deltemp.RealChlID);
                ListDelChlMap.Add(deltemp);
                foreach (Common.AuxChl auxTemp in chl.ListAuxChl)
                {
                    wnd.AddExitMap(chl.UnitID, (uint)chl.ChlID, (byte)auxTemp.AuxID, (uint)auxTemp.RealChlID, EnableMap);
                    BTSCS.PacketDelChlMap.ChlMap deltemp0 = new BTSCS.PacketDelChlMap.ChlMap();
                    deltemp0.UnitIDMap = chl.UnitID;
                    deltemp0.ChlIDMap = (byte)chl.ChlID;
                    deltemp0.AuxChlIDMap = (byte)auxTemp.AuxID;
                    deltemp0.RealChlID = (byte)auxTemp.RealChlID;
                    ChlsStr += string.Format("{0}-{1}-{2}-{3} ", deltemp0.UnitIDMap, deltemp0.ChlIDMap, deltemp0.AuxChlIDMap, deltemp0.RealChlID);
                    ListDelChlMap.Add(deltemp0);
                }
            }
            if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string oldMapInfo = string.Empty;
                string newMapInfo = string.Empty;
                List<BTSCS.PacketSetChlMapDb.ChlMap> SetChlMap = new List<BTSCS.PacketSetChlMapDb.ChlMap>();
                List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap> listMap = new List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap>();
                // Only nodes marked IsMaped after the dialog count. oldMapInfo holds the full
                // device-type, device, unit, channel, real, aux and channel-type tuple for the
                // action log, while newMapInfo feeds the file log.
                foreach (Common.MapNodeChl mapNode in listNode)
                {
                    if (mapNode.IsMaped)
                    {
                        oldMapInfo += string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6} ",
                                    (int)dev.DevType, dev.DevID,
                                    mapNode.MapChannel.MapUnitID, mapNode.MapChannel.MapChlID,
                                    mapNode.RealChlID,
                                    mapNode.MapChannel.MapAuxChlID,
                                    (int)mapNode.ChannelType);
                        newMapInfo += string.Format("{0}-{1}-{2}-{3} ", mapNode.MapChannel.MapUnitID, mapNode.MapChannel.MapChlID, mapNode.MapChannel.MapAuxChlID, mapNode.RealChlID);
                        // With SaveAll, each mapping becomes a protobuf ChlMap with int fields.
                        // Otherwise it becomes a PacketSetChlMapDb entry with byte fields.
                        if (wnd.SaveAll)
                        {
                            var temp = (BTSCS.ProtocSetMapToDBEx.Types.ChlMap.DefaultInstance as BTSCS.ProtocSetMapToDBEx.Types.ChlMap).ToBuilder();
                            temp.UnitID = (int)mapNode.MapChannel.MapUnitID;
                            temp.ChlID = (int)mapNode.MapChannel.MapChlID;
                            temp.AuxChlID =(int)mapNode.MapChannel.MapAuxChlID;
                            temp.RealChlID =(int)mapNode.RealChlID;
                            temp.ChlType =(int)mapNode.ChannelType;
                            listMap.Add(temp.Build());
                        }
                        else
                        {
                            BTSCS.PacketSetChlMapDb.ChlMap info = new BTSCS.PacketSetChlMapDb.ChlMap();
                            info.UnitIDMap = (byte)mapNode.MapChannel.MapUnitID;
                            info.ChlIDMap = (byte)mapNode.MapChannel.MapChlID;
                            info.AuxChlIDMap = (byte)mapNode.MapChannel.MapAuxChlID;
                            info.RealChlID = (byte)mapNode.RealChlID;
                            SetChlMap.Add(info);
                        }
                    }
                }
                Common.LogFile.LogHit(string.Format("映射{0}-{1}-{2} 单元-通道-辅助通道-真实通道\n原有映射{3}\n新映射{4}", wnd.SvrIP, dev.DevType, dev.DevID, ChlsStr, newMapInfo));
                // In the path without SaveAll, the delete list and the set list go out together in
                // one SendSetChlMapDb call, and the action log records every device channel.
                if (!wnd.SaveAll)
                {
                    client.SendSetChlMapDb(dev.DevType, dev.DevID, ListDelChlMap, SetChlMap);
                    Common.LogAction.WriteLine(Common.LogAction.LogType.SetChlMap, client.CurrUserName, " ", LisChl, oldMapInfo, true);
                }
            }
        }

        /// <summary>
        /// Edits the aux map for Plus devices. It builds nodes from DeviceInfo, offers each
        /// unmapped channel as a target, and on OK sends one whole-device TPacketSetAuxMap. A
        /// missing device or DevInfoPlus logs an error and returns.
        /// </summary>
        public static void OnChlMapPlus(Common.SysConfigParam sysConfig, Client client, BTS.ChlMap.ChlMapView wnd)//Unit比较多的设备
        {
            Common.Device dev = client.LookForDev(wnd.DevTypee, wnd.DevID);
            if (dev == null)
            {
                Common.LogFile.LogErr(String.Format("OnChlMapPlus dev == null"));
                return;
            }
            if (dev.DevInfoPlus == null)
            {
                Common.LogFile.LogErr(String.Format("OnChlMapPlus dev.DevInfoPlus == null"));
                return;
            }
            wnd.ChlCountEachRow = 8;
            SELNEVEX.TRespGetDeviceInfo pDevInfo = (SELNEVEX.TRespGetDeviceInfo)dev.DevInfoPlus;
            // Channels are keyed by RealChlID; if two channels share an id, the later one wins.
            Dictionary<int, Common.Channel> MapedChl = new Dictionary<int, Common.Channel>();
            List<Common.Channel> LisChl = client.LookForChls(wnd.DevTypee, wnd.DevID);
            foreach (Common.Channel chl in LisChl)
            {
                if (chl.isMaped)
                {
                    MapedChl[chl.RealChlID] = chl;
                }
            }
            //需要通道
            List<Common.MapNodeChl> listNode = new List<Common.MapNodeChl>();
            foreach (SELNEVEX.TProtoXwjInfo xwjInfoTemp in pDevInfo.DeviceInfo.XwjInfoList)
            {
                // Only the first data type decides the module kind, and here XwjChannel is a
                // count, not a bitmask. Channel-data modules add a CHL node only for real ids
                // already used by a mapped channel. Other modules add, for each channel slot, one
                // node per data type instance: the type is DataType+100 and TypeID runs from 1 to
                // TypeCount.
                if (xwjInfoTemp.DataTypeCount > 0)
                {
                    if (xwjInfoTemp.DataTypeList[0].DataType == SELNEVEX.TDataType.CHL_DATA)
                    {
                        for (int m = 0; m < xwjInfoTemp.XwjChannel; ++m)
                        {
                            long realChlId = (xwjInfoTemp.XwjNo - 1) * 8 + m;
                            if (MapedChl.ContainsKey((int)realChlId))
                            {
                                Common.MapNodeChl nodeChl = new Common.MapNodeChl(Common.ChlType.type.CHL, (uint)realChlId, 0);
                                listNode.Add(nodeChl);
                            }
                        }
                    }
                    else
                    {
                        for (int m = 0; m < xwjInfoTemp.XwjChannel; ++m)
                        {
                            // For example, XwjNo 2 with XwjChannel 2 and one data type of
                            // TypeCount 3 gives real ids 8 and 9, each with TypeID 1 to 3, which
                            // is six nodes in total.
                            long realChlId = (xwjInfoTemp.XwjNo - 1) * 8 + m;
                            foreach (SELNEVEX.TAuxData dataTemp in xwjInfoTemp.DataTypeList)
                            {
                                Common.ChlType.type type = (Common.ChlType.type)(dataTemp.DataType + 100);
                                for (int i = 1; i <= dataTemp.TypeCount; ++i)
                                {
                                    Common.MapNodeChl nodeChl = new Common.MapNodeChl(type, (uint)realChlId, i);
                                    listNode.Add(nodeChl);
                                }
                            }
                        }
                    }
                }
            }
            wnd.ListChlNode = listNode;
            // The grid has one row per unit, up to the highest display unit id, and
            // ChlCountEachRow columns. With no channels, unitCount stays 0.
            int unitCount = 0;
            foreach (Common.Channel chl in LisChl)
            {
                if (chl.UnitIDDisplay > unitCount)///视图显示序号
                {
                    unitCount = chl.UnitIDDisplay;
                }
            }
            wnd.InitMainMap((uint)unitCount, (uint)wnd.ChlCountEachRow, 16,  4);
            //检查可映射的辅助通道
            int MapChl = 0;///可映射的通道数量
            // Already mapped channels are not offered. Only main channels outside any parallel
            // group are enabled as targets.
            foreach (Common.Channel chl in LisChl)
            {
                if (chl.isMaped)
                {
                    continue;
                }
                bool EnableMap = chl.WorkTypee == Common.WorkType.type.main_chl;

                if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                {
                    EnableMap = false;
                }
                wnd.AddExitMap((uint)chl.UnitIDDisplay, (uint)chl.ChlIDDisplay, 0, (uint)chl.RealChlID, EnableMap);//主通道       
                foreach (Common.AuxChl auxTemp in chl.ListAuxChl)///辅助通道
                {
                    if ((int)auxTemp.ChlType >= 1100)///17恒压通道单独映射
                    {
                        continue;
                    }
                    wnd.AddExitMap((uint)chl.UnitIDDisplay, (uint)chl.ChlIDDisplay, (uint)auxTemp.AuxID, (uint)auxTemp.RealChlID, auxTemp.ChlType, auxTemp.TypeID, EnableMap);
                }
                ++MapChl;
            }
            if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // IsTotalMap is 1, so the packet carries the whole device map rather than changes.
                SELNEVEX.TPacketSetAuxMap.Builder pTestStart = SELNEVEX.TPacketSetAuxMap.CreateBuilder();
                pTestStart.IsTotalMap = 1;
                Dictionary<String, List<Tuple<Common.MapNodeChl, Common.MapChlPanelBase>>> dicForMap = new Dictionary<string, List<Tuple<Common.MapNodeChl, Common.MapChlPanelBase>>>();
                // Node and panel pairs are grouped by the target's "unit-chl" key. Each key
                // becomes one TAuxChlMap.
                foreach (Common.MapNodeChl mapNode in listNode)
                {
                    foreach (Common.MapChlPanelBase chlTemp in mapNode.ListMapChl)
                    {                       
                        string StrKey = string.Format("{0}-{1}", chlTemp.MapUnitID, chlTemp.MapChlID);
                        if (!dicForMap.ContainsKey(StrKey))
                        {
                            dicForMap[StrKey] = new List<Tuple<Common.MapNodeChl, Common.MapChlPanelBase>>();
                        }
                        dicForMap[StrKey].Add(new Tuple<Common.MapNodeChl, Common.MapChlPanelBase>(mapNode, chlTemp));
                    }
                }
                foreach (KeyValuePair<string, List<Tuple<Common.MapNodeChl, Common.MapChlPanelBase>>> mapTemp in dicForMap)
                {
                    SELNEVEX.TAuxChlMap.Builder pAuxMap = SELNEVEX.TAuxChlMap.CreateBuilder();
                    // Within a target, entries are grouped by channel type, so TypeIndex counts
                    // from 1 separately for each type. For example, two temperature nodes on one
                    // target get indexes 1 and 2.
                    var result = mapTemp.Value.GroupBy(table => table.Item1.ChannelType).Select(newTable => newTable).ToList();
                    foreach (var item in result)
                    {
                        List<Tuple<Common.MapNodeChl, Common.MapChlPanelBase>> newList = item.ToList();
                        for (int i = 0; i < newList.Count; ++i)
                        {
                            // MainChlID is (unit-1)*8+chl, so unit 2, channel 3 gives 11. It is
                            // the same for every entry in the group because they share the key.
                            // AuxChlID is RealChlID plus one, and DataType undoes the +100 offset
                            // added when the nodes were built.
                            pAuxMap.MainChlID = (uint)((newList[i].Item2.MapUnitID - 1) * 8 + newList[i].Item2.MapChlID);
                            SELNEVEX.TAuxChl.Builder pSetAux = SELNEVEX.TAuxChl.CreateBuilder();
                            pSetAux.AuxChlID = newList[i].Item1.RealChlID + 1;
                            pSetAux.DataType = (SELNEVEX.TDataType)(newList[i].Item1.ChannelType - 100);
                            pSetAux.TypeID = (uint)newList[i].Item1.TypeID;
                            pSetAux.TypeIndex = (uint)(i + 1);///索引从1 开始
                            pAuxMap.AuxChlList.Add(pSetAux.Build());
                        }
                    }
                    pTestStart.AuxMapSetList.Add(pAuxMap.Build());
                }
                // Each send carries a freshly generated random Guid.
                pTestStart.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
                client.SendSetMapPlus(dev.DevType, dev.DevID, pTestStart.Build());
            }
        }
    }
}
