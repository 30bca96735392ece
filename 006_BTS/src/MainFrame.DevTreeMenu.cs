/*
 * Handlers for the device-tree context menu of the main window. Each one reads the selected node
 * `_currNode` and the active `_currentClient`, and returns quietly when there is no selection, no
 * Client, or the node is the wrong kind or offline. Work is then done in one of three ways: a
 * modal dialog that is shown and then disposed, a request sent through the Client, or, for status
 * restore, an external program. Upgrade and restore actions ask for a password unless
 * `TestSimuIni` reports debug mode. Most actions that change something also write an entry through
 * `LogAction`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Network;
using Common;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using CommonCtrl;
using BTSCS;
using System.Linq;
using System.Diagnostics;

namespace BTS
{
    public partial class MainFrame
    {
        /// <summary>
        /// 步骤超级映射
        /// </summary>
        private void OnModifyCombMap_Click()
        {
            Client client = _currentClient as Client;
            if (null == client)
			{
                return;
            }

            // IDs of every COMB device this client knows. Their maps are all loaded so the dialog
            // can show channels that are already taken by other combining devices, not just by the
            // selected one.
            List<int> combDevIds = client.LookForAllDevID(DevType.type.COMB);
            BTS.ChlMap.ChlSupperMapView frm = new BTS.ChlMap.ChlSupperMapView();
            frm.InitSupperMap(32, 32);
            // Every channel of the selected node's real device type becomes a candidate map entry,
            // whichever device it belongs to.
            List<Channel> vchl = client.LookForAllChls(_currNode.RealDevType);
            List<MapNodeChl> list = new List<MapNodeChl>();
            foreach (Channel c in vchl)
            {
                list.Add(new MapNodeChl(c.DevType, c.DevID,c.UnitIDDisplay,c.ChlIDDisplay));
            }

            frm.ListMap = list;

            List<Channel> vChlCurrDev = new List<Channel>();
            foreach (int devId in combDevIds)
            {
                List<CombMap> vMap = client.LookForCombMap(devId);
                foreach (CombMap m in vMap)
                {
                    // Only maps owned by the selected device can be edited. They are also copied
                    // into Channel objects as the "before" picture for the log entry written after
                    // a change.
                    if (devId == _currNode.DevID)
                    {
                        frm.AddExitMap(m.CombUnitID, m.CombChlID, (DevType.type)m.DevType, (int)m.RealDevID, m.RealUnitID, m.RealChlID, true);
                        Channel chl = new Channel();
                        chl.DevType = (DevType.type)m.DevType;
                        chl.DevID = m.RealDevID;
                        chl.UnitID = m.RealUnitID;
                        chl.ChlID = (int)m.RealChlID;
                        // In these log Channel objects, RealChlID holds the comb channel ID and
                        // ChlType holds the comb unit ID cast to the enum. This is the same layout
                        // used for the "after" list below, so the two lists can be compared.
                        chl.RealChlID = (int)m.CombChlID;
                        chl.ChlType = (ChlType.type)m.CombUnitID;
                        vChlCurrDev.Add(chl);
                    }
                    else
                    {
                        // Maps owned by another COMB device are only marked as taken in the
                        // dialog. Entries flagged this way are skipped when the new map set is
                        // built.
                        frm.AddExitNotCurrMap((DevType.type)m.DevType, (int)m.RealDevID, m.RealUnitID, m.RealChlID);
                    }
                }
            }
            
            // The dialog is modal. Nothing is sent to the server unless it returns OK and reports
            // a change.
            DialogResult ret = frm.ShowDialog();
            frm.Dispose();
            if (DialogResult.OK == ret)
            {                
                if (frm.IsChanged == false)
                {
                    LogFile.LogHit(string.Format("超级映射未发生改变，不下发到服务器"));
                    return;
                }

                // Builds the complete new map set for the selected device, not just the
                // differences. It holds every channel the user mapped, minus those owned by
                // another COMB device.
                List<CombMap> vMap = new List<CombMap>();
                List<Channel> vChlForSet = new List<Channel>();
                foreach (MapNodeChl item in list)
                {
                    if ((!item.IsMapedInOtherCombDev) && item.IsMaped)
                    {
                        CombMap combmap = new CombMap();
                        // Each field is stored as a byte, so IDs above 255 wrap. For example, a
                        // device ID of 260 would be stored as 4.
                        combmap.DevType = (byte)item.SupperMapRealDevType;
                        combmap.CombDevID = (byte)_currNode.DevID;
                        combmap.CombUnitID = (byte)item.MapChannel.MapUnitID;
                        combmap.CombChlID = (byte)item.MapChannel.MapChlID;
                        combmap.RealDevID = (byte)item.SupperMapRealDevID;
                        combmap.RealUnitID = (byte)item.SupperMapRealUnitID;
                        combmap.RealChlID = (byte)item.SupperMapRealChlID;
                        vMap.Add(combmap);

                        Channel chl = new Channel();
                        chl.DevType = (DevType.type)combmap.DevType;
                        chl.DevID = (ushort)combmap.RealDevID;
                        chl.UnitID = combmap.RealUnitID; ;
                        chl.ChlID = (int)combmap.RealChlID;
                        chl.RealChlID = (int)combmap.CombChlID;
                        chl.ChlType = (ChlType.type)(combmap.CombUnitID);
                        vChlForSet.Add(chl);

                    }
                }

                if (vMap.Count < 0)
                {
                    return;
                }
                // The log records both the old maps of this device and the new set before the
                // request is sent.
                LogAction.WriteLine(LogAction.LogType.UPDATE_CMOB_MAP, client.UserInfo.UserStr, _currNode.DevID.ToString(),vChlCurrDev,vChlForSet);
                

                // Sends the whole new map list for this COMB device in one request.
                client.SendSetCombMap((int)_currNode.DevID, vMap);
            }
        }

        /// <summary>
        /// Removes every offline device under the same server as the selected device, telling the
        /// server about each removal and pruning the tree to match.
        /// </summary>
        private void OnDelAllOfflineDev_Click()
        {
            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            if ((null == _currNode) || (null == client) || (!client.Connected) || ((_currNode.NodeType != NodeEx.type.device) && (_currNode.NodeType != NodeEx.type.AbnormalDev)))
            {
                return;
            }
            // The server node is found by the selected node's server IP and port, so this covers
            // the whole server, not just the selected device's branch.
            NodeEx svr = LookForSvr(_currNode.SvrIP, _currNode.Port);
            if (svr != null)
            {
                List<NodeEx> listDevOffline = new List<NodeEx>();

                // Looks two levels deep: devices directly under the server, and devices one level
                // further down under each child. Deeper nodes are not visited.
                foreach (NodeEx nc in svr.Nodes)
                {
                    if ((nc.NodeType == NodeEx.type.device) || (nc.NodeType == NodeEx.type.AbnormalDev))
                    {
                        if (!nc.IsOnline)
                        {
                            listDevOffline.Add(nc);
                        }
                    }


                    foreach (NodeEx n in nc.Nodes)
                    {
                        if ((n.NodeType == NodeEx.type.device) || (n.NodeType == NodeEx.type.AbnormalDev))
                        {
                            if (!n.IsOnline)
                            {
                                listDevOffline.Add(n);
                            }
                        }
                    }
                }


                // Offline nodes are collected first and removed in a second pass, because removing
                // items from `svr.Nodes` while the foreach above enumerates it would break that
                // enumeration.
                foreach (NodeEx n in listDevOffline)
                {
                   
                    client.SendDelOfflineDev(n.DeviceType, n.DevID);

                    // If the selected node is itself offline, it goes through `RemoveAdvTreeNode`.
                    // Any other node is simply detached from its parent.
                    if (_currNode == n)
                    {
                        RemoveAdvTreeNode(_currNode);
                    }
                    else 
                    {
                        n.Parent.Nodes.Remove(n);
                    }
                }
            }

            LogAction.WriteLine(LogAction.LogType.DELETE_ALL_OFFLINE_DEV, client.UserInfo.UserStr," ");
        }

        /// <summary>
        /// Opens the Zwj upgrade dialog for the selected online device. It differs from
        /// OnUpdateZwjAll only in setting Typee to UpdateCurrCell.
        /// </summary>
        private void OnUpdateZwj8X_Click()
        {
            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }

            // In debug mode the password prompt is skipped and the logged-in user string is used.
            // Otherwise the name confirmed by `CheckPwd` becomes the user recorded by the upgrade.
            string user = client.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.UpdateZwj))
                {
                    return;
                }

                user = client.CurrUserName;
            }

            Upgrade.ZwjUpdateAll frm = new Upgrade.ZwjUpdateAll(client,_currNode.DeviceType,new List<ushort>(){_currNode.DevID});
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.StartMode = _sysConfig.sysSet.StartModee;
            frm.Upgrade.SvrIP = _currNode.SvrIP;
            // The upgrade gets the TFTP start-up delegate and the server IP of the selected node.
            frm.Upgrade._StartUpFTP = StartUpTFTP;
            frm.Upgrade.User = user;
            frm.Upgrade.Typee = Upgrade.ZwjUpgrade.Type.UpdateCurrCell;

            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Same flow as OnUpdateZwj8X, except Typee is left at whatever the upgrade object starts
        /// with.
        /// </summary>
        private void OnUpdateZwjAll_Click()
        {
            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }

            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            string user = client.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.UpdateZwj))
                {
                    return;
                }

                user = client.CurrUserName;
            }

            Upgrade.ZwjUpdateAll frm = new Upgrade.ZwjUpdateAll(client, _currNode.DeviceType, new List<ushort>() { _currNode.DevID });
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.StartMode = _sysConfig.sysSet.StartModee;
            frm.Upgrade.SvrIP = _currNode.SvrIP;
            frm.Upgrade._StartUpFTP = StartUpTFTP;
            frm.Upgrade.User = user;
            frm.ShowDialog();
            frm.Dispose();

		
		}

        /// <summary>
        /// Batch Zwj upgrade. This one also accepts a server node, where the dialog gets a null
        /// device. A device node passes the Device found by type and ID. Any other node type
        /// returns before a dialog is made.
        /// </summary>
        private void OnUpdateZwjEx_Click()
        {
            if ((null == _currNode) ||  (!_currNode.IsOnline))
            {
                return;
            }

            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            string user = client.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.UpdateZwj))
                {
                    return;
                }

                user = client.CurrUserName;
            }

            Upgrade.ZwjUpdateAllEx frm= null;

            if (NodeEx.type.svr == _currNode.NodeType)
            {
                frm = new Upgrade.ZwjUpdateAllEx(client,null);
            }
            else if (NodeEx.type.device == _currNode.NodeType)
            {
                Common.Device dev = client.LookForDev(_currNode.DeviceType, _currNode.DevID);
                frm = new Upgrade.ZwjUpdateAllEx(client, dev);				
            }
            else
            {
                return;
            }

            frm.Upgrade.SvrIP = _currNode.SvrIP;
            frm.Upgrade._StartUpFTP = StartUpTFTP;
            frm.Upgrade.User = user;
            frm.ShowDialog();
            frm.Dispose();
        }


        /// <summary>
        /// Starts the external RestoreStatus.exe from the program's start-up folder for every
        /// channel of the selected device.
        /// </summary>
        private void OnRestoreZwjStatus_Click()
        {
            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }

            // The default user name comes from the raw UserInfo.User bytes. Outside debug mode it
            // is replaced by the name confirmed in the password check.
            string user = StrChg.ByteToStr(client.UserInfo.User, true);
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.RestoreZwjStatus))
                {
                    return;
                }

                user = client.CurrUserName;
            }

            List<Channel> vChl = client.LookForChls(_currNode.DeviceType, _currNode.DevID);
            // The restore is refused with a message while any channel of the device still has a
            // nonzero WorkTypee.
            if (vChl.Where(table => (uint)table.WorkTypee > 0).Count() > 0)
            {
                MessageBox.Show(Common.Resource.Resource.canNotRestoreZwjWhenNotFinish);
                return;
            }

            string szPath = System.Windows.Forms.Application.StartupPath;
            szPath += "\\RestoreStatus.exe";

            // If the executable is not present, the handler returns without a message.
            if (!File.Exists(szPath))
            {
                return;
            }

            // The arguments are joined as written, followed by a list of "unit.channel " pairs.
            // For example, channels 2 and 3 of unit 1 give "-RestoreChl=1.2 1.3 " with a trailing
            // space.
            string paraTab = string.Format("-IP=");
            paraTab += client.SvrIP;
            paraTab += "-RestoreOnce";
            paraTab += string.Format("-DevType={0}", (byte)_currNode.DeviceType);
            paraTab += string.Format("-DevID={0}", _currNode.DevID);
            paraTab += "-RestoreChl=";
            foreach (Channel v in vChl)
            {
                paraTab += string.Format("{0}.{1} ", v.UnitID, v.ChlID);
            }

            // Process.Start launches the program without waiting for it, so the log entry below is
            // written as soon as the process starts.
            Process.Start(szPath, paraTab);

			 LogAction.WriteLine(LogAction.LogType.RESTORE_ZWJ_STATUS, user, string.Format("{0}-{1}", _currNode.DeviceType, _currNode.DevID));
			
        }

        /// <summary>
        /// Asks the server to restart the Zwj of the selected online device after a password check.
        /// No log entry is written here.
        /// </summary>
        private void OnRestartZwj_Click()
        {
            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }
            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

			if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.RestartZwj))
                {
                    return;
                }
            }

            client.SendRestartZwj(_currNode.DeviceType, _currNode.DevID);
		}


        /// <summary>
        /// Opens the Xwj upgrade dialog for the single selected device. SvrIP is set on the form
        /// itself rather than on its Upgrade object.
        /// </summary>
        private void OnUpdateXwjAll_Click()
        {
            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }

            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            string user = client.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.UpDateXwj))
                {
                    return;
                }
                user = client.CurrUserName;
            }

            Upgrade.XwjUpdateAll frm = new Upgrade.XwjUpdateAll(client,_currNode.DeviceType,new List<ushort>(){_currNode.DevID});
            frm.StartMode = _sysConfig.sysSet.StartModee;
            frm.SvrIP = _currNode.SvrIP;
            frm.Upgrade.User = user;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Batch Xwj upgrade. A server node passes its own device type and a null ID list. A device
        /// node passes the device's type and a one-item ID list.
        /// </summary>
        private void OnUpdateXwjEx_Click()
        {
            if ((null == _currNode) || (!_currNode.IsOnline))
            {
                return;
            }

            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            string user = client.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.UpDateXwj))
                {
                    return;
                }
                user = client.CurrUserName;
            }

            Upgrade.XwjUpdateAllEx frm = null;
            if (NodeEx.type.svr == _currNode.NodeType)
            {
                frm = new Upgrade.XwjUpdateAllEx(client, _currNode.DeviceType, null);
            }
            else if (NodeEx.type.device == _currNode.NodeType)
            {
                Common.Device dev = client.LookForDev(_currNode.DeviceType, _currNode.DevID);
                frm = new Upgrade.XwjUpdateAllEx(client, dev.DevType, new List<ushort>() { dev.DevID });
            }
            else
            {
                return;
            }
            frm.SvrIP = _currNode.SvrIP;
            frm.Upgrade.User = user;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void OnViewZwjXwj_Click()
        {
            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }

            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            // No password is needed in debug mode or when the start mode is SimpleMode.
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                if (_sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.SimpleMode)
                {
                    if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.SetZwjXwj))
                    {
                        return;
                    }
                }
            }

            // Shows the Zwj/Xwj settings of the selected device. Editing is turned off while
            // `IsMiniCellFixRunning` reports a run for this device; its text output is not used.
            BTS.DevTree.ViewZwjXwj frm = new BTS.DevTree.ViewZwjXwj(_currNode.DeviceType, _currNode.DevID, client);
            string pT;
            frm.IsEnable = !this.IsMiniCellFixRunning(_currNode.DeviceType, _currNode.DevID, out pT);
            frm.ShowDialog();
		
        }

        /// <summary>
        /// Clears alarms on the selected online device. Plus-type devices get their channel list,
        /// and other types get a per-device request.
        /// </summary>
        private void OnClearAlarm_Click()
        {
            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }

            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            // A node of type ALL holds channels from several devices. They are grouped by device
            // type and ID, and each group uses the clear call that fits its own device type.
            if (DevType.type.ALL == _currNode.DeviceType)
            {
                foreach (var table in _currNode.ListChl.GroupBy(table => new { table.DevType, table.DevID }).Select(newTable => newTable))
                {
                    List<Channel> list = table.ToList();
                    // GroupBy never yields an empty group, so list[0] always exists. Its DevType
                    // and DevID apply to the whole group.
                    if (DevType.IsPlus(list[0].DevType))
                    {
                        client.SendSetAlarmPlus(list);
                    }
                    else
                    {
                        // In the mixed-device case, the flag is false and the group's channels are
                        // passed. The single-device call below passes true and an empty list
                        // instead.
                        client.SendGetAlarm(list[0].DevType, list[0].DevID, false, list);
                    }
                }

                // One log entry covers all groups and lists every channel of the node.
                LogAction.WriteLine(LogAction.LogType.CLEAR_ALARM, client.UserInfo.UserStr, " ", _currNode.ListChl);
                return;
            }

            // Single-device case: Plus devices take the node's own channel list, while other types
            // are addressed by device type and ID.
            if (DevType.IsPlus(_currNode.DeviceType))
            {
                client.SendSetAlarmPlus(_currNode.ListChl);
            }
            else
            {
                client.SendGetAlarm(_currNode.DeviceType, _currNode.DevID, true, new List<Channel>());
            }

            LogAction.WriteLine(LogAction.LogType.CLEAR_ALARM, client.UserInfo.UserStr, string.Format("{0}-{1}", _currNode.DeviceType, _currNode.DevID));
			
			
        }
		
       /// <summary>
       /// Shows version information for every channel of the selected online device. The channel
       /// list is set before the dialog opens.
       /// </summary>
       private void OnVersion_Click()
        {
            if ((null == _currNode) || (_currNode.NodeType != NodeEx.type.device) || (!_currNode.IsOnline))
            {
                return;
            }

            Client client = _currentClient as Client;
            if (null == client)
            {
                return;
            }

            BTS.DevTree.ViewVersion frm = new BTS.DevTree.ViewVersion(client);
            frm.ListChl = client.LookForChls(_currNode.DeviceType, _currNode.DevID);
            frm.ShowDialog();
        }

        
    }
}
