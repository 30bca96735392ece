/*
 * Handles the right-click menu actions for devices and channels: barcode start, per-floor start,
 * stop all, parallel pairing, temperature-box mapping, continue, history continue and step jumps.
 * Most handlers cast the client to Network.Client and return early on a null client or node. They
 * then call a matching ...Opening check and stop when it returns false. Input is gathered through
 * modal dialogs, sent as Send... commands on the client, and recorded with a LogAction entry
 * holding the user name and the channels. The continue handlers share ContinueCheck as their last
 * confirmation, and the per-floor start does its sending in Wnd_StartByFloor through the dialog's
 * StartByFloor event.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Collections.Generic;
using Proto;
using System.Windows.Forms;
using System.Collections;
using Common;
using System.Linq;
using System.Data;
using Common.Resource;
using Newtonsoft.Json.Converters;
using BTS.CurrentView;
using BTS.RigthMenuView.StepEditAndView;
using AutoLine;
using BTS.MiniCell352;
using BTS.RigthMenuView;

namespace BTS
{
    public partial class ChlViewRightMenu
    {
        /// <summary>
        /// Mb扫码启动
        /// </summary>
        /// <param name="sysConfig">系统配置参数</param>
        /// <param name="currNode">当前结点</param>
        /// <param name="iclient">客户端对象</param>
        /// <param name="listAllChl">当前设备所有通道</param>
        /// <param name="listChl">当前通道集合</param>
        public static void OnMenuMBBarcodeStart(Common.SysConfigParam sysConfig, NodeEx currNode, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listAllChl,List<Common.Channel> listChl,bool bProduction=false)
        {
            // Opens the barcode-start window chosen by the configured start mode. Nothing happens
            // when the client is not a Network.Client, the node is null or offline, or the opening
            // check fails. Any exception is caught and only logged. If StartModee matches none of
            // the four branches, the method returns without showing anything.
            try
            {
                Network.Client client = iclient as Network.Client;
                if (client == null || currNode == null)
                {
                    return;
                }
                if (!currNode.IsOnline)
                {
                    return;
                }
                if (!OnMenuMBBarcodeStartOpening(sysConfig, client, chl, listAllChl, currNode, null))
                {
                    return;
                }
                // IsRun becomes true at the first channel of the device whose work type
                // WorkType.AllowStart rejects. In that case the user must answer Yes before any
                // start window opens.
                bool IsRun = false;
                foreach (Common.Channel item in listAllChl)
                {
                    if (!Common.WorkType.AllowStart(item.WorkTypee))
                    {
                        IsRun = true;
                        break;
                    }
                }
                if (IsRun)
                {
                    if (MessageBox.Show(Common.Resource.Resource.chlRunIsMBStart, Common.Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MB扫码启动)
                {
                    // In this mode the scan dialog runs first, and the startup window opens only
                    // when the scan dialog reports IsTrueBarcode. Both dialogs are disposed after
                    // they close.
                    ScanChlCodeAndBarcode scancode = new ScanChlCodeAndBarcode();
                    scancode.config = config;
                    scancode.SysConfig = sysConfig;
                    scancode.listChl = listAllChl;
                    scancode.ShowDialog();
                    if (scancode.IsTrueBarcode)
                    {
                        MBBarcodeStartUpWnd wndMBStarttup = new MBBarcodeStartUpWnd();
                        wndMBStarttup.config = config;
                        wndMBStarttup.Node = currNode;
                        wndMBStarttup.SysConfig = sysConfig;
                        wndMBStarttup.Client = client;
                        wndMBStarttup.listChl = listAllChl;
                        wndMBStarttup.ShowDialog();
                        wndMBStarttup.Dispose();
                    }
                    scancode.Dispose();
                }
                else if (sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.新能泽登测内阻扫码启动)
                {
                    // Unlike the MB mode, this branch and the last one give the window listChl,
                    // the current selection, rather than every channel of the device.
                    ZENVAREN_DCIRStartUpWnd wnd = new ZENVAREN_DCIRStartUpWnd();
                    wnd.config = config;
                    wnd.Node = currNode;
                    wnd.SysConfig = sysConfig;
                    wnd.listChl = listChl;
                    wnd.Client = client;
                    wnd.ShowDialog();
                    wnd.Dispose();
                }
                else if (sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.赛格Boots扫码启动)
                {
                    // The fixture status is matched by the node's FixtureID. FirstOrDefault yields
                    // null when no fixture has that ID, and the window receives that value as is.
                    int FixId = currNode.FixtureID;
                    FixtureStatus fix = autoLine.ListFixStatus.Where(f => f.FixtureID == FixId).FirstOrDefault();
                    MBBarcodeStartUpWnd_GARRIVAN wnd = new MBBarcodeStartUpWnd_GARRIVAN();
                    wnd.config = config;
                    wnd.Node = currNode;
                    wnd.SysConfig = sysConfig;
                    wnd.Client = client;
                    wnd.fixture = fix;
                    wnd.autoline = autoLine;
                    wnd.ShowDialog();
                    wnd.Dispose();
                }
                else if (sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.光大汇成扫码启动)
                {
                    MBBarcodeStartUpWnd_SOLDENEX wnd = new MBBarcodeStartUpWnd_SOLDENEX();
                    wnd.config = config;
                    wnd.SysConfig = sysConfig;
                    wnd.listChl = listChl;
                    wnd.Client = client;
                    wnd.ShowDialog();
                    wnd.Dispose();
                }


            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(String.Format("右键菜单--MB扫码启动时错误：{0}", ex.Message));
            }
        }


        /// <summary>
        /// 菜单-启动-按层启动
        /// </summary>
        /// <param name="sysConfig">系统参数配置</param>
        /// <param name="currNode">当前选中结点</param>
        /// <param name="iclient">客户端对象</param>
        /// <param name="chl">当前通道对象</param>
        public static void OnMenuStartFloor(Common.SysConfigParam sysConfig, NodeEx currNode, Network.IClient iclient, Common.Channel chl,MiniCell352.MiniCell MiniCellWnd =null,bool bProduction=false)
        {
            // Opens the per-floor start dialog for a device node. Only device nodes that are
            // online and pass OnMenuStartFloorOpening reach the dialog. Whether the path may be
            // changed comes from the SetStartFloorPath permission check.
            Network.Client client = iclient as Network.Client;
            if (client == null || currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return;
            }
            if (!currNode.IsOnline)
            {
                return;
            }
            if (!OnMenuStartFloorOpening(sysConfig, client, chl, currNode, bProduction))
            {
                return;
            }
            //按层启动界面
            StartFloor wndStartFloor = new StartFloor();
            wndStartFloor.DevTypee = currNode.RealDevType;
            wndStartFloor.DevID = currNode.DevID;
            wndStartFloor.SysConfig = sysConfig;
            wndStartFloor.Client = client;
            wndStartFloor.EnableChgPath = Allow(client, UserManager.type.SetStartFloorPath, chl, null);
            wndStartFloor.MiniCellWnd = MiniCellWnd;
            // The current range shown in the dialog is read from the first channel of this device.
            // When no channels are found, the dialog keeps its own default.
            List<Common.Channel> curentlist = client.LookForChls(currNode.DeviceType, currNode.DevID);
            if (curentlist.Count > 0)
            {
                wndStartFloor.CurrRange = float.Parse(Common.Unit.GetCurrRange(curentlist[0].ChgCurrRange).ToString());
            }
            // The handler must be attached before ShowDialog, because the dialog raises
            // StartByFloor while it is open and Wnd_StartByFloor does the actual sending.
            wndStartFloor.StartByFloor += new EventHandler(Wnd_StartByFloor);
            wndStartFloor.ShowDialog();
            wndStartFloor.Dispose();
        }

        /// <summary>
        /// 按层启动，启动步骤
        /// </summary>
        /// <param name="sender">发送源</param>
        /// <param name="e">启动事件（发送客户端，步骤，开始编号和结束编号）</param>
        private static void Wnd_StartByFloor(object sender, EventArgs e)
        {
            // Sends the start for the channels picked in the per-floor dialog and logs them. An
            // argument that is not a StartEvent is logged and dropped, and a null client is
            // ignored. A non-empty message from SimFile.LoadSimFile is shown and stops the start.
            // Any exception is logged with its full text.
            try
            {
                StartEvent sarte = e as StartEvent;
                if (sarte == null)
                {
                    LogFile.LogErr("ex == null");
                    return;
                }
                if (sarte.Client == null)
                {
                    return;
                }
                string msg = SimFile.LoadSimFile(sarte.Stepp);
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    MessageBox.Show(msg); return;
                }
                // When the device type casts to 255, each barcode entry is first resolved to a
                // channel through the client. The command is then rebuilt from that channel's own
                // type, device, unit and channel IDs, and entries with no match are dropped.
                // Example: three entries with one unknown channel send two.
                if ((int)sarte.DevTypee == 255)
                {
                    List<BarcodeDefine> lstbarcode = new List<BarcodeDefine>();

                    foreach (BarcodeDefine item in sarte.ListBarcode)
                    {
                        Channel chl = sarte.Client.LookForChl(sarte.DevTypee, (int)sarte.DevID, (int)item.UnitID, item.ChlID);
                        if (chl != null)
                        {
                            BarcodeDefine bar = new BarcodeDefine();
                            bar.DevType = (byte)chl.DevType;
                            bar.DevID = chl.DevID;
                            bar.UnitID = chl.UnitID;
                            bar.ChlID = chl.ChlID;
                            bar.Barcode = item.Barcode;
                            bar.Retest = item.Retest;
                            bar.FormResult = item.FormResult;
                            lstbarcode.Add(bar);
                        }
                    }

                    // If no entry resolved, nothing is sent and only an error is logged, but the
                    // action log below is still written.
                    if (lstbarcode.Count > 0)
                    {
                        sarte.Client.SendStartStep(sarte.DevTypee, sarte.DevID, sarte.Stepp, lstbarcode, null);
                    }
                    else
                    {
                        Common.LogFile.LogErr(String.Format("要启动的真实通道个数为0"));
                    }
                }
                else
                {
                    // For other device types the dialog's barcode list goes out unchanged through
                    // the six-argument overload.
                    sarte.Client.SendStartStep(sarte.DevTypee, sarte.DevID, sarte.Stepp, sarte.ListBarcode, null, null);
                }
                // The log list is built from the dialog's entries, not from what was sent, so it
                // also holds entries that were dropped above. RealChlID is filled only when the
                // client finds the channel.
                List<Common.Channel> listChl = new List<Common.Channel>();
                foreach (Common.BarcodeDefine item in sarte.ListBarcode)
                {
                    Channel chl = new Channel();
                    chl.DevType = sarte.DevTypee;
                    chl.DevID = sarte.DevID;
                    chl.UnitID = item.UnitID;
                    chl.ChlID = item.ChlID;
                    Common.Channel chlreal = sarte.Client.LookForChl(chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                    if (chlreal != null)
                    {
                        chl.RealChlID = chlreal.RealChlID;
                    }
                    chl.Barcode = item.Barcode;
                    listChl.Add(chl);
                }
                Common.LogAction.WriteLine(Common.LogAction.LogType.按层启动, sarte.Client.CurrUserName, " ", listChl, sarte.Stepp.StartStepID.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 菜单-停止全部
        /// </summary>
        /// <param name="client">客户端对象</param>
        public static void OnMenuStopAll(Common.SysConfigParam sysConfig, Network.IClient client, NodeEx currNode, Common.Channel chl)
        {
            // Stops every channel of the selected node's device once the opening check passes.
            // AllowStopWhenPause from the system settings is passed with the command. The log text
            // is the device type and ID joined by a dash.
            if (client == null)
            {
                return;
            }
            if (currNode == null)
            {
                return;
            }
            if (!OnMenuStopAllOpening(sysConfig, client, chl, currNode, null))
            {
                return;
            }

            client.SendStopAll(currNode.DeviceType, currNode.DevID, sysConfig.sysSet.AllowStopWhenPause);
            Common.LogAction.WriteLine(Common.LogAction.LogType.停止全部, client.CurrUserName, String.Format("{0}-{1}", currNode.DeviceType, currNode.DevID));
        }


        public static void OnMenuParall(Common.SysConfigParam sysConfig, Network.IClient iclient, ToolStripMenuItem MenuItemParall, NodeEx currNode, List<Common.Channel> listChl)
        {
            // Sets up parallel for the selected channels as one group. After the opening check,
            // IsSelect is cleared on every channel except the first, so only listChl[0] stays
            // selected while the whole list is still sent and logged.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuParalOpening(sysConfig, client, listChl, MenuItemParall, currNode))
            {
                return;
            }
            for (int i = 1; i < listChl.Count; i++)
            {
                listChl[i].IsSelect = false;
            }

            client.SendSetParalDB(listChl);
            Common.LogAction.WriteLine(Common.LogAction.LogType.并联, client.CurrUserName, " ", listChl);
        }


        public static void OnMenuFreeParall(Common.SysConfigParam sysConfig, Network.IClient iclient, ToolStripMenuItem MenuItemFreeParall, NodeEx currNode, Common.Channel currChl, List<Common.Channel> listChl)
        {

            // Cancels parallel by sending only the first channel of the list, while the log entry
            // records the whole list.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuFreeParalOpening(sysConfig, client, listChl, MenuItemFreeParall, currNode))
            {
                return;
            }

            client.SendDelParalDB(listChl[0]);
            Common.LogAction.WriteLine(Common.LogAction.LogType.取消并联, client.CurrUserName, " ", listChl);
        }



        public static void OnMenuOneKeyParall(Common.SysConfigParam sysConfig, Network.IClient iclient, ToolStripMenuItem MenuItemParall, NodeEx currNode, List<Common.Channel> listChl)
        {
            // Pairs the channels two at a time in list order, and the opening call's result does
            // not stop the action. Each channel is deselected and added to a buffer. When the
            // buffer holds two, that pair is sent and logged and the buffer is cleared for the
            // next pair. Example: five channels send (0,1) and (2,3), and channel 4 is deselected
            // but not sent.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            OnMenuOneKeyParalOpening(sysConfig, client, MenuItemParall, currNode);

            int count = 0;
            List<Common.Channel> temPList = new List<Common.Channel>();
            for (int i = 0; i < listChl.Count; i++)
            {
                listChl[i].IsSelect = false;
                temPList.Add(listChl[i]);
                count++;
                //点击一次菜单2节通道并联
                if (count == 2)
                {
                    count = 0;
                    client.SendSetParalDB(temPList);
                    Common.LogAction.WriteLine(Common.LogAction.LogType.并联, client.CurrUserName, " ", temPList);
                    temPList.Clear();
                }
            }
        }

        public static void OnMenuOneKeyFreeParall(Common.SysConfigParam sysConfig, Network.IClient iclient, ToolStripMenuItem MenuItemFreeParall, NodeEx currNode, List<Common.Channel> listChl)
        {
            // Cancels parallel one channel at a time, with one delete command per channel and a
            // single log entry for the whole list. The opening call's result does not stop the
            // loop.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            OnMenuOneKeyFreeParalOpening(sysConfig, client, MenuItemFreeParall, currNode);
            for (int i = 0; i < listChl.Count; i++)
            {
                client.SendDelParalDB(listChl[i]);
            }
            Common.LogAction.WriteLine(Common.LogAction.LogType.取消并联, client.CurrUserName, " ", listChl);
        }

        public static void OnMenuSetTempBox(Common.SysConfigParam sysConfig, Network.IClient iclient, ToolStripMenuItem menuItem, NodeEx currNode, List<Common.Channel> listChl)
        {
            // Maps the selected channels to one temperature box and floor. The device is looked up
            // from the node, and a missing device stops the action before the dialog opens.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuSetTempBoxOpening(sysConfig, client, listChl, menuItem, currNode))
            {
                return;
            }
            Common.Device dev = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (dev == null)
            {
                return;
            }
            using TempBoxMapWnd wnd = new TempBoxMapWnd();
            // When the device already has mappings, the box ID of the first item in the first
            // entry is offered as the dialog's default.
            if (dev.TempMap.DicMap.Count > 0)
            {
                wnd.TempBoxID = dev.TempMap.DicMap.First().Value[0].ThermostatID.ToString();
            }
            if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Both fields are read with int.Parse, which throws on text that is not a whole
                // number. The key joins them with a dash, so box 3 on floor 2 gives "3-2". A key
                // that already exists shows a message and nothing is sent.
                int tempBoxID = int.Parse(wnd.TempBoxID);
                int floorID = int.Parse(wnd.FloorID);
                string Key = string.Format("{0}-{1}", tempBoxID, floorID);
                if (dev.TempMap.DicMap.ContainsKey(Key))
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.tempBoxExist);
                    return;
                }

                // One mapping item is built per selected channel, all with the same box and floor,
                // and they go out in a single 设置 request. The log uses the first item's Key.
                List<Common.TempBoxMapItem> lstTempBoxItem = new List<Common.TempBoxMapItem>();
                foreach (Common.Channel chl in listChl)
                {
                    Common.TempBoxMapItem item = new Common.TempBoxMapItem();
                    item.DevType = dev.DevType;
                    item.DevID = dev.DevID;
                    item.UnitID = (int)chl.UnitID;
                    item.ChlID = chl.ChlID;
                    item.ThermostatID = tempBoxID;
                    item.FloorID = floorID;
                    item.OtherDevType = Common.OtherDev.type.TempBox;
                    lstTempBoxItem.Add(item);
                }
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, lstTempBoxItem, Common.TempBoxMap.Action.设置, Common.OtherDev.type.TempBox);
                Common.LogAction.WriteLine(Common.LogAction.LogType.设置恒温箱, client.CurrUserName, lstTempBoxItem[0].Key, listChl);
            }
        }

        public static void OnMenuFreeTempBox(Common.SysConfigParam sysConfig, Network.IClient iclient, ToolStripMenuItem menuItem, NodeEx currNode, Common.Channel currChl, List<Common.Channel> listChl)
        {
            // Removes the temperature-box mappings that the selected channels belong to. Channels
            // are looked up in the device's map by unit and channel ID, and unmapped ones are
            // skipped.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuFreeTempBoxOpening(sysConfig, client, listChl, menuItem, currNode))
            {
                return;
            }
            Common.Device dev = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (dev == null)
            {
                return;
            }
            Dictionary<string, Common.TempBoxMapItem> dicTempBox = new Dictionary<string, Common.TempBoxMapItem>();

            foreach (Common.Channel chl in listChl)
            {
                Common.TempBoxMapItem tempMap = dev.TempMap.LookForChl(chl.UnitID, chl.ChlID);
                if (tempMap != null)
                {
                    // Keying by box and floor removes duplicates, so several channels on the same
                    // box and floor lead to one cancel. Example: four channels all on box 3, floor
                    // 2 send a single 取消 request for "3-2".
                    dicTempBox[string.Format("{0}-{1}", tempMap.ThermostatID, tempMap.FloorID)] = tempMap;
                }
            }

            // Each distinct mapping is cancelled with its own request and its own log entry.
            foreach (var item in dicTempBox)
            {
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, new List<Common.TempBoxMapItem>() { item.Value }, Common.TempBoxMap.Action.取消, Common.OtherDev.type.TempBox);
                Common.LogAction.WriteLine(Common.LogAction.LogType.取消恒温箱, client.CurrUserName, item.Key);
            }
        }

        public static void OnMenuContinue(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Sends continue for the selected channels. The opening check runs before the
            // empty-list test, and ContinueCheck gives the last confirmation just before sending.
            if (iclient == null)
            {
                return;
            }
            if (!OnMenuContinueOpening(sysConfig, iclient, chl, listChl, null))
            {
                return;
            }
            if (listChl.Count == 0)
            {
                return;
            }
            // listSafe holds the channels in charge, discharge or power work types. It enumerates
            // the original list lazily, so it keeps reading that list even after listChl is
            // reassigned below.
            IEnumerable<Common.Channel> listSafe = listChl.Where(table => table.WorkTypee == Common.WorkType.type.充电 || table.WorkTypee == Common.WorkType.type.放电 || table.WorkTypee == Common.WorkType.type.功率);
            if (listSafe.Count() > 0)
            {
                if (sysConfig.sysSet.ListDisplayRightMenu.Contains(Common.SysConfigParam.RightMenuType.禁止未调零继续) == true)
                {
                    // When the 禁止未调零继续 menu option is on, channels whose protection code maps to a
                    // 未调零保护 entry in the device log are dropped. Removing from a copy is needed
                    // because listSafe enumerates listChl, and changing that list during the loop
                    // would throw.
                    List<Common.Channel> listTemp = new List<Common.Channel>();
                    listTemp.AddRange(listChl);
                    foreach (Common.Channel item in listSafe)
                    {
                        uint prtCode = item.PrtCode;
                        if (Common.DevLog.GetInstance().DicLogs.ContainsKey(prtCode) && Common.DevLog.GetInstance().DicLogs[prtCode].PrtReasonn == Common.DevLogItem.PrtReason.未调零保护)
                        {
                            listTemp.Remove(item);
                        }
                    }
                    listChl = listTemp;
                }
                // With IsRegditCAPI set, charge and discharge channels whose PrtCode is 59 are
                // also dropped, again from a copy of the current list.
                if (Common.BTS.IsRegditCAPI)
                {
                    List<Common.Channel> listTemp = new List<Common.Channel>();
                    listTemp.AddRange(listChl);
                    foreach (Common.Channel item in listSafe)
                    {
                        if (item.WorkTypee == Common.WorkType.type.充电 || item.WorkTypee == Common.WorkType.type.放电)
                        {
                            if (item.PrtCode == 59)
                            {
                                listTemp.Remove(item);
                            }
                        }
                    }
                    listChl = listTemp;
                }
                // The ContinueIfProtected setting applies whenever listSafe had any channel, even
                // if all of them were filtered out. 禁止继续 shows an error and stops. 查询用户 asks and
                // stops unless the answer is Yes. Other values go on.
                if (sysConfig.sysSet.ContinueIfProtected == Common.SystemSet.TipType.禁止继续)
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.prtForbitContinue, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else if (sysConfig.sysSet.ContinueIfProtected == Common.SystemSet.TipType.查询用户)
                {
                    if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.prtQueryContinue, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            if (!ContinueCheck(sysConfig, iclient))
            {
                return;
            }
            // The list left after filtering is what is sent and logged.
            iclient.SendContinue(listChl);
            Common.LogAction.WriteLine(Common.LogAction.LogType.继续, iclient.CurrUserName, " ", listChl);
        }


        private static bool ContinueCheck(Common.SysConfigParam sysConfig, Network.IClient iClient)
        {
            // Final confirmation shared by the continue actions. 密码验证 requires the password check
            // for the Continue permission. 查询用户 shows the configured message, or the default text
            // when that message is blank, with No as the default button. Any other setting returns
            // true without asking.
            if (sysConfig.sysSet.ContinueTip == Common.SystemSet.TipType.密码验证)
            {
                if (!UserLogin.CheckPwd(iClient, sysConfig, UserLogin.type.CheckPwd, UserManager.type.Continue))
                {
                    return false;
                }
            }
            else if (sysConfig.sysSet.ContinueTip == Common.SystemSet.TipType.查询用户)
            {
                string msg = sysConfig.sysSet.ContinueTipMsg;
                if (string.IsNullOrWhiteSpace(msg))
                {
                    msg = Common.Resource.Resource.makesureContinue;
                }
                if (System.Windows.Forms.MessageBox.Show(msg, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        public static void OnMenuHisContinue(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Continues one channel from its history. The channel chl is required, because the
            // window builds its data from it. The remaining values come back from the dialog.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuHisContinueOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }
            if (chl == null)
            {
                return;
            }
            var wnd = new RigthMenuView.HisContinueWnd(chl);
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // The new test gets the next ID after the highest one stored for this server and
                // device; for example, a maximum of 120 gives 121. The last five arguments are
                // passed as fixed values.
                uint testId = Common.MySql.GetMaxTestID(chl.SvrIP, chl.DevType, chl.DevID);
                client.SendHisContinue(chl, testId + 1, wnd.HisChl, wnd.HisChl.TestID, wnd.EsBuf, wnd.NdcLast, wnd.Step, wnd.MaxSeqID, sysConfig.sysSet.IsHisContinueWorking, false, 0, 0, 0);
            }
        }


        public static void OnMenuHisContinueMult(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Opens the multi-channel history continue window after the opening check passes and
            // the list is not empty.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuHisContinueMultOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }
            if (listChl.Count<=0)
            {
                return;
            }
            // A flush request for the first channel's device goes out before the window is shown.
            // The window then works with the whole list.
            client.SendFlushDf(listChl[0].DevType, listChl[0].DevID);
            BTS.CurrentView.HisContinueMultWnd wnd = new CurrentView.HisContinueMultWnd(sysConfig,iclient, listChl);
            wnd.ShowDialog();
            wnd.Dispose();
        }



        //菜单-启动-负压继续
        public static void OnMenuNegativePressureContinue(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Follows the same flow as OnMenuContinue, but with the filter turned around. Among
            // charge, discharge and power channels, those whose protection code maps to a
            // device-log entry with any reason other than 未调零保护 are dropped. Channels without a
            // log entry stay.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (!OnMenuNegativePressureContinueOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }
            if (listChl.Count == 0)
            {
                return;
            }
            IEnumerable<Common.Channel> listSafe = listChl.Where(table => table.WorkTypee == Common.WorkType.type.充电 || table.WorkTypee == Common.WorkType.type.放电 || table.WorkTypee == Common.WorkType.type.功率);
            if (listSafe.Count() > 0)
            {
                // The copy is filtered so that listSafe, which still enumerates listChl, is not
                // changed while it is being looped over.
                List<Common.Channel> listTemp = new List<Common.Channel>();
                listTemp.AddRange(listChl);
                foreach (Common.Channel item in listSafe)
                {
                    uint prtCode = item.PrtCode;
                    if (Common.DevLog.GetInstance().DicLogs.ContainsKey(prtCode) && Common.DevLog.GetInstance().DicLogs[prtCode].PrtReasonn != Common.DevLogItem.PrtReason.未调零保护)
                    {
                        listTemp.Remove(item);
                    }
                }
                listChl = listTemp;
                // The protection prompt then follows the ContinueIfProtected setting exactly as in
                // OnMenuContinue, and ContinueCheck still has the last word.
                if (sysConfig.sysSet.ContinueIfProtected == Common.SystemSet.TipType.禁止继续)
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.prtForbitContinue, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else if (sysConfig.sysSet.ContinueIfProtected == Common.SystemSet.TipType.查询用户)
                {
                    if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.prtQueryContinue, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            if (!ContinueCheck(sysConfig,iclient))
            {
                return;
            }
            client.SendContinue(listChl);
            Common.LogAction.WriteLine(Common.LogAction.LogType.负压继续, client.CurrUserName, " ", listChl);
        }



        public static void OnMenuJump(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Lets the user pick a target step for chl and sends that jump to all of listChl. The
            // dialog's window state and size are restored from saved settings, and an empty saved
            // size leaves the default size.
            Network.IClient client = iclient;
            if (client == null)
            {
                return;
            }
            if (chl == null)
            {
                return;
            }
            if (!OnMenuJumpOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }
            using StepJump wnd = new StepJump();
            wnd.WindowState = (System.Windows.Forms.FormWindowState)Common.BTSAuto.ReadInt("StepJumpWndState", "0");
            System.Drawing.Size s = Common.BTSAuto.ReadSize("StepJumpWndSize", "");
            if (!s.IsEmpty)
            {
                wnd.Size = s;
            }
            wnd.DeviceType = chl.DevType;
            wnd.SysConfig = sysConfig;
            wnd.CurrRange = float.Parse(Unit.GetCurrRange(chl.ChgCurrRange).ToString());
            // The channel's current sub-step IDs, when present, are handed to the dialog together
            // with StepID so it knows the current position.
            if (chl.SubStepID != null)
            {
                foreach (uint item in chl.SubStepID)
                {
                    wnd.ListCurrStepID.Add((int)item);
                }
            }
            wnd.CurrStepID = (int)chl.StepID;
            // 9S devices load their step through the 9-series helpers. When both the step and the
            // start info are found, the battery model, batch, names and creator are copied into
            // the step. Other devices use GetStep with the HideCtrlStepID setting.
            if (Common.DevType.Is9S(chl.DevType))
            {
                uint testId9 = Common.MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
                Common.Step9 step9 = BTSDALib.StepHelper.GetStep9(chl, chl.SvrIP, 0u, -1, 0, false, true);
                if (step9 != null)
                {
                    BTS9.SqlStartInfo9 ss = Common.MySqlHelper9.GetStartInfo(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, testId9);
                    if (ss != null)
                    {
                        step9.BatteryStyle = ss.battery_model;
                        step9.SN = ss.batch;
                        step9.TestName = ss.stepname;
                        step9.Creator = ss.creator;
                        step9.StepName = ss.filename;
                    }
                }
                wnd.SetStep9(step9);
            }
            else
            {
                Common.Step step = BTSDALib.StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID, wnd);
                wnd.SetStep(step);
            }
            if (wnd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The empty-list test comes after the dialog, so an empty selection still shows the
            // dialog but sends nothing.
            if (listChl.Count == 0)
            {
                return;
            }
            // The jump list holds the main step first, then the sub-steps; for example, step 7
            // with sub-step 2 gives [7, 2].
            List<int> listStepId = new List<int>();
            listStepId.Add(wnd.StepID);
            listStepId.AddRange(wnd.ListSubStepID);
            client.SendJump(listChl, listStepId);
            Common.LogAction.WriteLine(Common.LogAction.LogType.跳转, client.CurrUserName, " ", listChl, wnd.StepID.ToString());
        }

        public static void OnMenuJumpNext(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Moves each selected channel one step forward, with one jump command per channel.
            // Channels whose work type fails WorkType.AllowJump are skipped.
            Network.Client client = iclient as Network.Client;
            if (client == null)
            {
                return;
            }
            if (chl == null)
            {
                return;
            }
            if (!OnMenuJumpNextOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }
            for (int i = 0; i < listChl.Count; i++)
            {
                if (!Common.WorkType.AllowJump(listChl[i].WorkTypee))
                {
                    continue;
                }
                //获取下一步骤
                List<int> listStepID = new List<int>();
                List<Common.Channel> temPList = new List<Common.Channel>();
                temPList.Add(listChl[i]);
                //如果是充电宝，通知跳转到最后，如果步骤2个执行2个子步骤，3每个步骤执行 一个子步骤
                if (Common.DevType.IsPlus(listChl[i].DevType))
                {
                    // For plus devices the sub-step IDs are taken from chl, the channel passed in,
                    // and the last one is raised by one; for example, [3, 5] becomes [3, 6]. A
                    // channel with no sub-steps is skipped, and this branch writes no action log.
                    if (chl.SubStepID != null && chl.SubStepID.Count() > 0)
                    {
                        for (int st = 0; st < chl.SubStepID.Count(); st++)
                        {
                            listStepID.Add((int)chl.SubStepID[st]);
                        }
                        listStepID[listStepID.Count - 1]++;//跳到最后一个子步
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    // Non-plus devices jump to each channel's own step plus one. For example,
                    // step 4 becomes 5.
                    listStepID.Add((int)listChl[i].StepID + 1);
                    // Only this branch writes an action log, with the target step as its text.
                    Common.LogAction.WriteLine(Common.LogAction.LogType._1个步骤, client.CurrUserName, " ", temPList, (listChl[i].StepID + 1).ToString());
                }
                // Each channel is sent alone in temPList, so different channels can land on
                // different steps.
                client.SendJump(temPList, listStepID);
            }
        }

    }
}
