/*
 * Static handlers for the channel-view right-click menu, plus helpers that decide menu permissions
 * and gate a single-channel start. Most handlers cast the IClient to the concrete Network.Client
 * and check the selection. They then ask the matching OnMenu...Opening method, whose false result
 * aborts the action. After that they either show a dialog and send its result through the client,
 * or ask a Yes/No question and send a stop command. The send handlers load a RightSendDbcConfig,
 * pass its lists to a BinDataWnd, and on OK send the edited lists and save them back, so the
 * dialog reopens with the last values sent. The mapping handlers look up the device, prefill a
 * mapping window from its DicOtherDevMap and send the result with SendTempMap.
 * ViewStatusControlBox runs DsSendstep on its own STA thread, where web-service state and climate
 * checks must pass before OnMenuStartSingle is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;
using Network;
using BTSCS;
using AutoLine;
namespace BTS
{
    /// <summary>
    /// 右键菜单添加相关功能
    /// </summary>
    public partial class ChlViewRightMenu
    {

        #region static method
        /// <summary>
        /// Sends CAN, RS485 and SMBus data in one go. The config is loaded with the configured CAN
        /// and RS485 counts and 1 for SMBus, following the same slot order as the single-bus
        /// handlers below, which pass (1,0,0), (0,1,0) and (0,0,1).
        /// </summary>
        public static void OnAllSendBin(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // An IClient that is not the concrete Network.Client makes the handler return without
            // any message; every handler in this file starts this way.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }
            if (chl == null)
            {
                return;
            }

            // listChl must be non-null, because only emptiness is tested; an empty selection
            // returns before any gate or dialog.
            if (listChl.Count == 0)
            {
                return;
            }

            // The opening check gets null for the menu item and can veto the action; a false
            // result ends the handler with nothing sent or saved.
            if (!ChlViewRightMenu.OnMenuAllSendBinOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            Common.RightSendDbcConfig config = Common.RightSendDbcConfig.LoadConfig(sysConfig.sysSet.CanDbcCount, sysConfig.sysSet.Rs485Count, 1);
            // The window is prefilled from the saved config, so the user edits the lists sent last
            // time rather than starting empty.
            Steps.BinDataWnd binEdit = new Steps.BinDataWnd();
            binEdit.ShowType = Steps.BinDataWnd.ShowMode.SendDbcDataHigh;
            binEdit.EnableEdit = true;
            binEdit.BinEditType = Steps.BinDataWnd.EditType.Can;
            binEdit.ListCanDbc = config.ListCanBin;
            binEdit.ListRs485 = config.ListRs485Bin;
            binEdit.BinSmbus = config.BinSmbus;
            // Gives the window the configured number of CAN and RS485 entries, taken from the same
            // sysSet counts used to load the config.
            binEdit.DicCount = new Dictionary<Steps.NetCommItem.Type, int>()
            {
                { Steps.NetCommItem.Type.Can, sysConfig.sysSet.CanDbcCount },
                { Steps.NetCommItem.Type.Rs485, sysConfig.sysSet.Rs485Count }
            };
            // Cancel or close sends nothing and leaves the saved config untouched; only OK sends
            // and persists.
            if (binEdit.ShowDialog() == DialogResult.OK)
            {
                // CAN entries go first, then RS485 entries, in one DBC list; SMBus data travels as
                // a separate argument.
                List<Common.DBC> listDbc = new List<Common.DBC>();
                listDbc.AddRange(binEdit.ListCanDbc);
                listDbc.AddRange(binEdit.ListRs485);
                client.SendBmsData(listChl, listDbc, binEdit.BinSmbus);

                // The edited lists are written back after the send, so the next opening shows what
                // was just sent.
                config.ListCanBin = binEdit.ListCanDbc;
                config.ListRs485Bin = binEdit.ListRs485;
                config.BinSmbus = binEdit.BinSmbus;
                config.SaveConfig();
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed explicitly on both the OK and cancel paths.
            binEdit.Dispose();
        }

        /// <summary>
        /// Sends CAN DBC data through the DatFile editing mode, with the config loaded for a single
        /// CAN slot.
        /// </summary>
        public static void OnSendDbcGeneral(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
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

            if (listChl.Count == 0)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuSendDbcGeneralOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            Common.RightSendDbcConfig config = Common.RightSendDbcConfig.LoadConfig(1, 0, 0);
            Steps.BinDataWnd binEdit = new Steps.BinDataWnd();
            binEdit.BinEditType = Steps.BinDataWnd.EditType.DatFile;
            binEdit.ShowType = Steps.BinDataWnd.ShowMode.SendDbcDataHigh;
            binEdit.ListCanDbc = config.ListCanBin;
            binEdit.EnableEdit = true;
            if (binEdit.ShowDialog() == DialogResult.OK)
            {
                // Only the CAN list is sent, through the two-argument SendBmsData overload without
                // SMBus data.
                client.SendBmsData(listChl, binEdit.ListCanDbc);

                config.ListCanBin = binEdit.ListCanDbc;
                // The RS485 list is reset to empty before saving, so the stored config for this
                // mode holds only the CAN list.
                config.ListRs485Bin = new List<Common.DBC>();
                config.SaveConfig();
            }
            binEdit.Dispose();
        }

        /// <summary>
        /// 停止发送CAN 485 smbus BMS数据（不再发送给设备该设备）
        /// </summary>
        public static void OnStopBmsDataFrame(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl, int nDropDownItemsCount = 0)
        {
            // Stops BMS data on the selected channels; it follows the same cast, selection and
            // gate order as the send handlers.
            Client client = iclient as Client;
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

            if (!ChlViewRightMenu.OnMenuStopBmsDataFrameOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            // A positive nDropDownItemsCount returns after the gate without asking or stopping;
            // the default 0 goes on to the confirmation.
            if (nDropDownItemsCount > 0)
            {
                return;
            }

            // Only a Yes answer stops sending; No returns with no command sent.
            if (System.Windows.Forms.MessageBox.Show(Resource.Resource.DoYouWantToStopSendingBMS, Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Uses the StopSendBms overload without a stop type, unlike the CAN, RS485 and SMBus
            // stops below, which each pass a CmdSendDBC.StopType.
            client.StopSendBms(listChl);
        }

        /// <summary>
        /// Same flow as OnStopBmsDataFrame, but with its own opening check and no drop-down count
        /// parameter.
        /// </summary>
        public static void OnAllStopBms(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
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

            if (listChl.Count == 0)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuAllStopBmsOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            if (System.Windows.Forms.MessageBox.Show(Resource.Resource.DoYouWantToStopSendingBMS, Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            client.StopSendBms(listChl);
        }

        /// <summary>
        /// 停止发送CAN DBC数据
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnStopSendCanData(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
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

            if (listChl.Count == 0)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuStopSendDbcOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            if (System.Windows.Forms.MessageBox.Show(Resource.Resource.DoYouStopSendingDBC, Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // StopType.Can narrows the stop command to CAN data.
            client.StopSendBms(listChl, CmdSendDBC.StopType.Can);
        }

        //6.通讯设置
        public static void OnCommonSet(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Opens the communication settings window; unlike the other channel handlers, it
            // checks neither chl nor the selection count and passes listChl straight to the gate.
            var CurrClient = iclient as Network.Client;
            if (CurrClient == null)
            {
                return;
            }
            if (!ChlViewRightMenu.OnMenuCommonSet(sysConfig, CurrClient, listChl, null))
            {
                return;
            }

            // The window gets the client and the selected channels, and is disposed after the
            // modal dialog closes.
            var usr = new Steps.UsrWnd(CurrClient, listChl);

            usr.ShowDialog();
            usr.Dispose();
        }

        //7.发送485 BMS数据
        public static void OnSendRs485Bin(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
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

            if (listChl.Count == 0)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuSendRs485BinOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }
            // The config is loaded for a single RS485 slot.
            Common.RightSendDbcConfig config = Common.RightSendDbcConfig.LoadConfig(0, 1, 0);
            Steps.BinDataWnd binEdit = new Steps.BinDataWnd();
            binEdit.BinEditType = Steps.BinDataWnd.EditType.Rs485;
            binEdit.ShowType = Steps.BinDataWnd.ShowMode.SendDbcDataHigh;
            binEdit.ListRs485 = config.ListRs485Bin;
            binEdit.EnableEdit = true;
            if (binEdit.ShowDialog() == DialogResult.OK)
            {
                // Only the RS485 list is sent.
                client.SendBmsData(listChl, binEdit.ListRs485);

                config.ListRs485Bin = binEdit.ListRs485;
                // The CAN list is reset to empty before saving, mirroring OnSendDbcGeneral, which
                // clears RS485.
                config.ListCanBin = new List<Common.DBC>();
                config.SaveConfig();
            }
            binEdit.Dispose();
        }

        //8.强制停止发送485 BMS数据
        public static void OnStopSendRs485Data(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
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

            if (listChl.Count == 0)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuStopSendRs485Opening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            if (System.Windows.Forms.MessageBox.Show(Resource.Resource.DoYouStopSending485, Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            client.StopSendBms(listChl, CmdSendDBC.StopType.Rs485);
        }

        /// <summary>
        /// 数据记录
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnBinDataHistory(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            // Opens the data history for the clicked channel. chl is not null-checked here, so it
            // must be set, since its fields are read below.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuBinDataHistoryOpening(sysConfig, client, listChl, null))
            {
                return;
            }

            // The history window is keyed by the server IP and the device, unit and channel IDs of
            // the clicked channel only, not by the whole selection.
            var wnd = new Steps.BinDataHistory();
            wnd.SvrIP = client.SvrIP;
            wnd.DevType = chl.DevType;
            wnd.DevID = chl.DevID;
            wnd.UnitID = chl.UnitID;
            wnd.ChlID = chl.ChlID;
            // Passes the same CAN and RS485 counts as OnAllSendBin, so both windows size their bus
            // lists alike.
            wnd.DicCount = new Dictionary<Steps.NetCommItem.Type, int>()
            {
                { Steps.NetCommItem.Type.Can, sysConfig.sysSet.CanDbcCount },
                { Steps.NetCommItem.Type.Rs485, sysConfig.sysSet.Rs485Count }
            };
            wnd.ShowDialog();
        }


        /// <summary>
        /// 发送SMBUSBMS数据
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnSendSmbusBin(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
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

            if (listChl.Count == 0)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuSendSmbusBinOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }
            // The config is loaded for a single SMBus slot.
            Common.RightSendDbcConfig config = Common.RightSendDbcConfig.LoadConfig(0, 0, 1);
            Steps.BinDataWnd binEdit = new Steps.BinDataWnd();
            binEdit.BinEditType = Steps.BinDataWnd.EditType.Smbus;
            binEdit.ShowType = Steps.BinDataWnd.ShowMode.SendDbcDataHigh;
            binEdit.BinSmbus = config.BinSmbus;
            binEdit.EnableEdit = true;
            if (binEdit.ShowDialog() == DialogResult.OK)
            {
                // An empty DBC list is sent together with the SMBus data, so only SMBus content
                // goes out.
                client.SendBmsData(listChl, new List<Common.DBC>(), binEdit.BinSmbus);

                // Only BinSmbus is updated; the CAN and RS485 lists are saved back as they were
                // loaded.
                config.BinSmbus = binEdit.BinSmbus;
                config.SaveConfig();
            }
            binEdit.Dispose();
        }

        public static void OnStopSendSmbusData(Common.SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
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

            if (listChl.Count == 0)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuStopSendSmbusOpening(sysConfig, client, chl, listChl, null))
            {
                return;
            }

            if (System.Windows.Forms.MessageBox.Show(Resource.Resource.DoYouStopSendingSmbus, Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // StopType.Smbus narrows the stop command to SMBus data.
            client.StopSendBms(listChl, CmdSendDBC.StopType.Smbus);
        }

        //9.Bus Index Map
        /// <summary>
        /// 发送BusIndex映射
        /// </summary>
        public static void OnBusIndexMap(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode)
        {
            // Opens the bus index mapping window for a device node; channel nodes and null nodes
            // return at once.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return;
            }

            // An offline device is logged at debug level and stops before the opening check is
            // consulted.
            if (!currNode.IsOnline || client == null)
            {
                Common.LogFile.LogDebug("设备不在线");
                return;
            }

            if (!ChlViewRightMenu.OnMenuBusIndexMapOpening(sysConfig, client, currNode, null))
            {
                return;
            }

            // The window gets the client in its constructor and the node's server IP, device type
            // and device ID as properties.
            var wnd = new Steps.BusIndexMapWnd(client);
            wnd.SvrIP = currNode.SvrIP;
            wnd.DevTypee = currNode.DeviceType;
            wnd.DevID = currNode.DevID;
            wnd.ShowDialog();
            wnd.Dispose();
        }

        //10. CAN Bus Index Map 
        /// <summary>
        /// 发送CAN BusIndex映射
        /// </summary>
        public static void OnAuxCANBusIndexMap(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode)
        {
            // Same flow as OnBusIndexMap, but it opens the auxiliary CAN sampling index map
            // window.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return;
            }

            if (!currNode.IsOnline || client == null)
            {
                Common.LogFile.LogDebug("设备不在线");
                return;
            }

            if (!ChlViewRightMenu.OnMenuAuxCANBusIndexMapOpening(sysConfig, client, currNode, null))
            {
                return;
            }

            var wnd = new Steps.AuxCanSamplingIndexMapWnd(client);
            wnd.SvrIP = currNode.SvrIP;
            wnd.DevTypee = currNode.DeviceType;
            wnd.DevID = currNode.DevID;
            wnd.ShowDialog();
            wnd.Dispose();

        }

        //11.水冷机映射
        /// <summary>
        /// 水冷机映射
        /// </summary>
        public static void OnWaterMap(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode)
        {
            // Edits the water-cooler mapping for a device. currNode is passed to the gate and then
            // read without a null check, so it must be set.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuWaterMapOpening(sysConfig, client, currNode, null))
            {
                return;
            }

            // The device is found by type and ID; if it is not found, an error is logged and no
            // window opens.
            var device = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (device == null)
            {
                Common.LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            // The window is given all channels of the device, not just a selection.
            var listChl = client.LookForChls(currNode.DeviceType, currNode.DevID);
            RigthMenuView.WaterMap wnd = new RigthMenuView.WaterMap();
            wnd.ListChl = listChl;
            // An existing water-cooler mapping is prefilled only when the device has a WaterCooler
            // entry in DicOtherDevMap; otherwise ListWater keeps the window's own value.
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.WaterCooler))
            {
                wnd.ListWater = device.DicOtherDevMap[OtherDev.type.WaterCooler];
            }

            // ListWaterList is filled from device.ListWater, separately from the current mapping
            // in ListWater.
            wnd.ListWaterList = device.ListWater;

            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // On OK the window's mapping is sent with TempBoxMap.Action.Close and the
                // WaterCooler type; the device type is narrowed to a byte for the call.
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, wnd.GetWaterMap(), TempBoxMap.Action.Close, OtherDev.type.WaterCooler);
            }
        }

        /// <summary>
        /// 压力计映射
        /// </summary>
        public static void OnPressureMap(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode)
        {
            // Same lookup, prefill and send flow as OnWaterMap, keyed on OtherDev.type.Pressure
            // and device.ListPressure.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuPressureMapOpening(sysConfig, client, currNode, null))
            {
                return;
            }

            var device = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (device == null)
            {
                Common.LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            var listChl = client.LookForChls(currNode.DeviceType, currNode.DevID);
            RigthMenuView.PressureMap wnd = new RigthMenuView.PressureMap();
            wnd.ListChl = listChl;
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.Pressure))
            {
                wnd.ListPressure = device.DicOtherDevMap[OtherDev.type.Pressure];
            }

            wnd.ListPressureList = device.ListPressure;

            if (wnd.ShowDialog() == DialogResult.OK)
            {
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, wnd.GetPressureMap(), TempBoxMap.Action.Close, OtherDev.type.Pressure);
            }
            wnd.Dispose();
        }

        /// <summary>
        /// 高度计映射
        /// </summary>
        public static void OnHeightGuageMap(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode)
        {
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuHeightGuageMapOpening(sysConfig, client, currNode, null))
            {
                return;
            }

            var device = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (device == null)
            {
                Common.LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            var listChl = client.LookForChls(currNode.DeviceType, currNode.DevID);
            // Reuses the pressure mapping window. OtherDevType is set to HeightGuage, and the
            // pressure-named properties carry the height-gauge mapping and list.
            RigthMenuView.PressureMap wnd = new RigthMenuView.PressureMap();
            wnd.ListChl = listChl;
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.HeightGuage))
            {
                wnd.ListPressure = device.DicOtherDevMap[OtherDev.type.HeightGuage];
            }

            wnd.ListPressureList = device.ListHeightGuage;
            wnd.OtherDevType = OtherDev.type.HeightGuage;

            if (wnd.ShowDialog() == DialogResult.OK)
            {
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, wnd.GetPressureMap(), TempBoxMap.Action.Close, OtherDev.type.HeightGuage);
            }
            wnd.Dispose();
        }

        /// <summary>
        /// 温度模式映射
        /// </summary>
        public static void OnTempModeMap(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode)
        {
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuTempModeMapOpening(sysConfig, client, currNode, null))
            {
                return;
            }

            var device = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (device == null)
            {
                Common.LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            var listChl = client.LookForChls(currNode.DeviceType, currNode.DevID);
            // Reuses the pressure mapping window in the same way as OnHeightGuageMap, this time
            // for TempMode data.
            RigthMenuView.PressureMap wnd = new RigthMenuView.PressureMap();
            wnd.ListChl = listChl;
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.TempMode))
            {
                wnd.ListPressure = device.DicOtherDevMap[OtherDev.type.TempMode];
            }

            wnd.ListPressureList = device.ListTempMode;
            wnd.OtherDevType = OtherDev.type.TempMode;

            if (wnd.ShowDialog() == DialogResult.OK)
            {
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, wnd.GetPressureMap(), TempBoxMap.Action.Close, OtherDev.type.TempMode);
            }
            wnd.Dispose();
        }

        /// <summary>
        /// 开启关联的水冷机
        /// </summary>
        /// <param name="listChl"></param>
        public static void OnWaterOpen(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode, Channel currChl, List<Channel> listChl)
        {
            // Opens the water coolers mapped to the selected channels; OnWaterCtrl does the work
            // once the gate allows it.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuWaterOpenOpening(sysConfig, client, currNode, currChl, listChl, null))
            {
                return;
            }

            OnWaterCtrl(client, currNode, listChl, OtherDev.ctrlType.Open);
        }

        /// <summary>
        /// 关闭关联的水冷机
        /// </summary>
        /// <param name="listChl"></param>
        public static void OnWaterClose(Common.SysConfigParam sysConfig, IClient iclient, NodeEx currNode, Channel currChl, List<Channel> listChl)
        {
            // Closes the water coolers mapped to the selected channels, on the same path as
            // OnWaterOpen but with ctrlType.Close.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (!ChlViewRightMenu.OnMenuWaterCloseOpening(sysConfig, client, currNode, currChl, listChl, null))
            {
                return;
            }

            OnWaterCtrl(client, currNode, listChl, OtherDev.ctrlType.Close);
        }
        #endregion

        #region private method
        /// <summary>
        /// 控制水冷机
        /// </summary>
        /// <param name="ctrlType"></param>
        private static void OnWaterCtrl(Client client, NodeEx currNode, List<Channel> listChl, OtherDev.ctrlType ctrlType)
        {
            // Collects the distinct water-cooler FloorIDs whose inclusive StartChlID..EndChlID
            // range holds any selected ChlID, then sends one control command for all of them. For
            // example, with map entries {floor 1: channels 1-8} and {floor 2: channels 9-16},
            // selecting channels 3, 5 and 10 gives [1, 2].
            var device = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (device == null)
            {
                Common.LogFile.LogErr(string.Format("找不到对应设备{0}-{1}", currNode.DeviceType, currNode.DevID));
                return;
            }

            List<int> listWater = new List<int>();
            // The ContainsKey check prevents a KeyNotFoundException on the indexer, and the Count
            // check skips an empty mapping; either case leaves listWater empty.
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.WaterCooler) && device.DicOtherDevMap[OtherDev.type.WaterCooler].Count > 0)
            {
                foreach (Common.Channel item in listChl)
                {
                    // Both range bounds are inclusive, so channel 8 matches an entry of 1-8.
                    var listItem = device.DicOtherDevMap[OtherDev.type.WaterCooler].Where(o => o.StartChlID <= item.ChlID && o.EndChlID >= item.ChlID).ToList();

                    foreach (Common.TempBoxMapItem itemMap in listItem)
                    {
                        // Floors are kept in first-seen order without duplicates, so several
                        // channels on one floor add that floor once.
                        if (!listWater.Contains(itemMap.FloorID))
                        {
                            listWater.Add(itemMap.FloorID);
                        }
                    }
                }
            }

            // If no selected channel falls in any mapped range, a hint is logged and no command is
            // sent.
            if (listWater.Count <= 0)
            {
                Common.LogFile.LogHit(string.Format("对应通道无水冷机映射"));
                return;
            }

            client.SendOtherDevCtrl(currNode.DeviceType, currNode.DevID, listWater, OtherDev.type.WaterCooler, ctrlType);
        }

        /// <summary>
        /// Decides whether the current user may use a menu action of type t, and on refusal writes
        /// the reason into menuItem's tooltip when a menu item is given. The checks run in order:
        /// the start-mode shortcut, connection, login, a channel-specific permission, then the
        /// group permission.
        /// </summary>
        public static bool Allow(IClient iClient, UserManager.type t, Common.Channel chl, ToolStripMenuItem menuItem)
        {

            var client = iClient;
            // In this start mode a connected client is allowed at once, skipping the login and
            // permission checks; the null-conditional makes a null client fall through to the
            // offline branch.
            if (StartModeec == Common.SystemSet.StartMode.NG扫描枪ZDSK && client?.Connected == true) return true;
            if (client == null || !client.Connected)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.Resource.svrOffline;
                }
                return false;
            }
            if (!client.IsUserLogin)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.Resource.TheUserIsNotLoggedIn;
                }
                return false;
            }

            // Channel-level check: the first entry in the user group's channel list that matches
            // the device, unit and channel IDs and either the channel's server IP or an empty IP
            // field decides, through that entry's Popedom.
            var tmpAllow = false;
            if (client.UserGroup.ListChls.Count > 0 && chl != null)
            {
                foreach (var itemChl in client.UserGroup.ListChls)
                {
                    if (itemChl.Dev_id == chl.DevID
                        && itemChl.Unit_id == chl.UnitID
                        && itemChl.Chl_id == chl.ChlID)
                    {
                        if (itemChl.strServer_IP == chl.SvrIP || itemChl.strServer_IP == "")
                        {
                            tmpAllow = UserManager.Allow(client.UserGroup.IsAdmin, itemChl.Popedom, t);
                            // The loop stops at the first matching entry even if it denies, so
                            // later matches for the same channel are never consulted.
                            break;
                        }
                    }
                }
            }
            // A channel-level grant returns at once; a denial or no match falls back to the
            // group-wide Popedom, so the group permission can still allow the action.
            if (tmpAllow) return tmpAllow;

            tmpAllow = UserManager.Allow(client.UserGroup.IsAdmin, client.UserGroup.Popedom, t);
            if (!tmpAllow && menuItem != null)
            {
                // The no-permission tooltip is set only when the group check also fails.
                menuItem.ToolTipText = Resource.Resource.noPopedom;
            }

            return tmpAllow;
        }

        /// <summary>
        /// Returns autoLine's merged control-step text for the step, or an empty string when
        /// autoLine is null.
        /// </summary>
        public static string MiddleMergeCtrlStep(Common.Step step)
        {
            if (autoLine != null)
            {
                return autoLine.MergeCtrlStep(step);
            }
            return "";
        }

        /// <summary>
        /// With no autoLine the step is accepted; otherwise the result of AutoAddControlStep
        /// decides.
        /// </summary>
        public static bool MiddleMergeCtrlStepAldetor(Common.Step step)
        {
            if (autoLine != null)
            {
                if (!autoLine.AutoAddControlStep(step))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The result is that of UserLogin.CheckPwd in CheckPwd mode against the PrtSet permission
        /// type.
        /// </summary>
        public static bool CheckPwd(bool bAdmin, Client client, SysConfigParam sysConfig)
        {
            if (UserLogin.CheckPwd(client, sysConfig, UserLogin.type.CheckPwd, UserManager.type.PrtSet) == false) return false;
            return true;
        }

        /// <summary>
        /// Returns false only when autoLine exists, its IsStepNameBarJudge setting is on and the
        /// barcode does not match the file name; every other case returns true.
        /// </summary>
        private static bool MiddleBarcodeMatchsProcessNamePlus(string strBarCode, string strFileName)
        {
            if (autoLine != null)
            {
                if (autoLine.Config.IsStepNameBarJudge)
                {
                    if (!autoLine.IsBarcodeMatchsProcessNamePlus(strBarCode, strFileName))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Packs the arguments into an EditStepInfo and runs DsSendstep on a new STA thread, so the
        /// caller returns at once while the web-service calls run. STA is the apartment that
        /// Windows Forms UI calls such as MessageBox expect.
        /// </summary>
        public static void ViewStatusControlBox(Common.SysConfigParam sysConfig, IClient client, Common.Channel chl, List<Common.Channel> listChl, List<Common.Channel> listAllChl, NodeEx currNode)
        {
            if (!(client is Client))
            {
                return;
            }
            EditStepInfo info = new EditStepInfo();
            info.sysConfig = sysConfig;
            info.client = client as Client;
            info.chl = chl;
            info.listChl = listChl;
            info.listAllChl = listAllChl;
            info.currNode = currNode;
            System.Threading.Thread thread = new System.Threading.Thread(() => DsSendstep(info));
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Gates a single-channel start in the E5XCPRS start mode; other modes do nothing. It asks
        /// the web service for the machine running state by host name and device ID. Depending on
        /// the reply it then fetches the total machine info, checks temperature and humidity
        /// against the configured tolerances, and calls OnMenuStartSingle only if every check
        /// passes.
        /// </summary>
        public static void DsSendstep(EditStepInfo info)
        {
            // Built before the try block so the catch handler can mail the exception text.
            var mailinfo = new EmailParameterSet(info.sysConfig.sysSet.Mailinfo);

            try
            {
                if (StartModeec == Common.SystemSet.StartMode.E5XCPRS)
                {
                    string UrlIp = info.sysConfig.sysSet.Urladdress;
                    // Both web calls in this method get the same two arguments: this computer's
                    // host name and the device ID as text.
                    string[] args = new string[2] { System.Net.Dns.GetHostName(), info.chl.DevID.ToString() };
                    Common.LogFile.LogHit(string.Format("单点启动上传电脑名:{0}, 设备号{1}", args[0], args[1]));

                    string result = WebServiceCaller.WebServiceDS(UrlIp, "GetMachineRunningStateByPCName_CabinetDeviceID", args);
                    Common.LogFile.LogHit(string.Format("GetMachineRunningStateByPCName_CabinetDeviceID接口返回值:{0}", result));
                    // An empty or whitespace reply ends the method without starting or mailing.
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        //删除中括号
                        result = result.Replace("[", "");

                        // A reply containing NG ends the flow; only one that also contains the
                        // NG|访问超时 marker sends a failure mail.
                        if (result.IndexOf("NG") >= 0)
                        {
                            if (result.IndexOf("NG|访问超时") >= 0)
                            {
                                mailinfo.SendContent = "调用GetMachineRunningStateByPCName_CabinetDeviceID失败";
                                mailinfo.MailSend("", "", "");
                            }

                        }
                        //结果返回“0”就说明没有运行作业，进而调用获取温控箱的温度值接口
                        else if (result.Substring(0, 1) == "0")
                        {
                            // A reply starting with "0" makes a second call to the same state
                            // method with the same arguments, and only a reply without NG moves on
                            // to the total-info query.
                            string stateResult = WebServiceCaller.WebServiceDS(UrlIp, "GetMachineRunningStateByPCName_CabinetDeviceID", args);
                            Common.LogFile.LogHit(string.Format("GetMachineRunningStateByPCName_CabinetDeviceID接口返回值:{0}", stateResult));
                            if (!string.IsNullOrWhiteSpace(stateResult))
                            {
                                if (stateResult.IndexOf("NG") >= 0)
                                {
                                    if (stateResult.IndexOf("NG|访问超时") >= 0)
                                    {
                                        mailinfo.SendContent = "调用GetMachineRunningStateByPCName_CabinetDeviceID失败";
                                        mailinfo.MailSend("", "", "");
                                    }
                                }
                                else
                                {
                                    // Total-info reply: NG returns, with a mail only for the
                                    // NG|访问超时 marker; otherwise the text is parsed for current and
                                    // set temperature and humidity.
                                    string apiresult = WebServiceCaller.WebServiceDS(UrlIp, "GetMachineTotalInfoByPCName_CabinetDeviceID", args);
                                    Common.LogFile.LogHit(string.Format("GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值:{0}", apiresult));
                                    if (!string.IsNullOrWhiteSpace(apiresult))
                                    {
                                        if (apiresult.IndexOf("NG") >= 0)
                                        {
                                            if (apiresult.IndexOf("NG|访问超时") >= 0)
                                            {
                                                mailinfo.SendContent = "调用GetMachineTotalInfoByPCName_CabinetDeviceID失败";
                                                mailinfo.MailSend("", "", "");
                                            }
                                            return;
                                        }
                                        //对获取到的温度进行判断，判断条件是“输入的设定值”
                                        ThermostatInfo metersValue = new ThermostatInfo();
                                        metersValue = StringParsing(apiresult);

                                        double temprature = 0;
                                        // TempeStr is the allowed gap between current and set
                                        // temperature. If it fails to parse, TryParse leaves 0, so
                                        // any non-zero gap fails.
                                        double.TryParse(info.sysConfig.sysSet.TempeStr, out temprature);

                                        // -1 turns the temperature check off. For example, with a
                                        // tolerance of 2, current 27.5 and set 25, the gap of 2.5
                                        // is greater than 2 and the start is refused.
                                        if (temprature != -1)
                                        {
                                            if (Math.Abs(metersValue.NowTemperature - metersValue.SetTemperature) > temprature)
                                            {
                                                Common.LogFile.LogErr("温度不在设定值规定范围,启动失败!");
                                                MessageBox.Show(Resource.Resource.tempNotInRange);
                                                return;
                                            }
                                        }
                                        double humidity = 0;
                                        // HumiStr works the same way as TempeStr: -1 skips the
                                        // check, and the absolute gap must not exceed the parsed
                                        // value.
                                        double.TryParse(info.sysConfig.sysSet.HumiStr, out humidity);

                                        //对获取到的湿度进行判断，判断条件是“输入的设定值”
                                        if (humidity != -1)
                                        {
                                            if (Math.Abs(metersValue.NowHumidity - metersValue.SetHumidity) > humidity)
                                            {
                                                Common.LogFile.LogErr("湿度不在设定值规定范围,启动失败!");
                                                MessageBox.Show(Resource.Resource.HumidityNotInRange);
                                                return;
                                            }
                                        }

                                        //能顺利启动
                                        OnMenuStartSingle(info.sysConfig, info.client, info.chl, info.listChl, info.listAllChl, info.currNode, false);
                                    }
                                }
                            }
                        }

                        else
                        {
                            // A state reply whose first character is not "0" skips the second
                            // state query and goes straight to the same total-info checks as the
                            // branch above.
                            string apiresult = WebServiceCaller.WebServiceDS(UrlIp, "GetMachineTotalInfoByPCName_CabinetDeviceID", args);
                            Common.LogFile.LogHit(string.Format("GetMachineTotalInfoByPCName_CabinetDeviceID接口返回值:{0}", apiresult));
                            if (!string.IsNullOrWhiteSpace(apiresult))
                            {
                                if (apiresult.IndexOf("NG") >= 0)
                                {
                                    if (apiresult.IndexOf("NG|访问超时") >= 0)
                                    {
                                        mailinfo.SendContent = "调用GetMachineTotalInfoByPCName_CabinetDeviceID失败";
                                        mailinfo.MailSend("", "", "");
                                    }
                                    return;
                                }
                                //对获取到的温度进行判断，判断条件是“输入的设定值”
                                ThermostatInfo metersValue = new ThermostatInfo();
                                metersValue = StringParsing(apiresult);

                                double temprature = 0;
                                double.TryParse(info.sysConfig.sysSet.TempeStr, out temprature);

                                if (temprature != -1)
                                {
                                    if (Math.Abs(metersValue.NowTemperature - metersValue.SetTemperature) > temprature)
                                    {
                                        Common.LogFile.LogErr("温度不在设定值规定范围,启动失败!");
                                        MessageBox.Show(Resource.Resource.tempNotInRange);
                                        return;
                                    }
                                }
                                double humidity = 0;
                                double.TryParse(info.sysConfig.sysSet.HumiStr, out humidity);


                                //对获取到的湿度进行判断，判断条件是“输入的设定值”
                                if (humidity != -1)
                                {
                                    if (Math.Abs(metersValue.NowHumidity - metersValue.SetHumidity) > humidity)
                                    {
                                        Common.LogFile.LogErr("湿度不在设定值规定范围,启动失败!");
                                        MessageBox.Show(Resource.Resource.HumidityNotInRange);
                                        return;
                                    }
                                }

                                //能顺利启动
                                OnMenuStartSingle(info.sysConfig, info.client, info.chl, info.listChl, info.listAllChl, info.currNode, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the web calls, the parsing or the start, is mailed
                // and logged with its full text and ends the attempt without a start.
                mailinfo.SendContent = string.Format("单点启动失败，失败原因：{0}", ex.ToString());
                mailinfo.MailSend("", "", "");
                Common.LogFile.LogErr(string.Format("单点启动失败，失败原因：{0}", ex.ToString()));
            }
        }

        #endregion
    }
}
