/*
 * Builds and maintains the device tree in advTree1 and routes network device and channel events
 * into it and into the current channel view. Nodes hang from a server node found by IP and port,
 * optionally through a device-type group, with fixtures placed under the server or under each
 * device depending on the MiniCell or MiniCellPlus window and its multi-fixture setting. Fixture
 * numbering comes from auto-line configuration arithmetic or configured mapping lists, and
 * GetFixIDByDev returns 0 when no fixture applies. Update handlers find nodes by server, port,
 * type and device ID and rebuild their channel lists. They redraw the view only when the event
 * concerns _currentClient and _currNode.
 */
using AutoLineLogistics.Static;
using BTS.Properties;
using SELNEVEX;
using CommonCtrl;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Bramedor;
using Newtonsoft.Json;
using Proto;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BTS.ChlView;
using BTS.MiniCell352;
using BTSDALib;
using Common;
using Common.Resource;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        #region 添加设备
        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="devType"></param>
        /// <param name="devID"></param>
        private NodeEx AddDevice(string strIP, string strPort, Common.DevType.type devType, ushort sDevID)
        {
            // When real device IDs are hidden, only COMB_MAP devices get a node; every other type
            // is skipped and the caller receives null, which OnUpdateDevStatus treats as nothing
            // to update.
            if (_sysConfig.sysSet.HideRealDevID)
            {
                if (devType != Common.DevType.type.COMB_MAP)
                {
                    return null;
                }
            }
            // A device node must sit under an existing server node for this IP and port; without
            // one nothing is created and null is returned.
            NodeEx nodeSvr = LookForSvr(strIP, strPort);

            if (nodeSvr == null)
            {
                return null;
            }
            // The node starts collapsed and not expandable; it only becomes expandable later if
            // fixture children are created under it in the multi-fixture layout.
            NodeEx node = new NodeEx();
            node.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            node.NodeType = NodeEx.type.device;
            node.SvrIP = strIP;
            node.Port = strPort;
            node.DeviceType = devType;
            node.DevID = sDevID;
            node.Expanded = false;
            node.imageList = advTree1.ImageList;
            node.AllowExpand = false;

            //自动线
            if (_miniCellWnd != null)
            {
                // The Remark label depends on the start mode. Solvetix432 shows the looked-up name
                // followed by the ID in brackets, so ID 5 becomes "name(5)".
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Solvetix432)
                {
                    node.Remark = _miniCellWnd.GetTSC432DevIDStr(sDevID) + "(" + sDevID.ToString() + ")";
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QHAutoLine1 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.GYAutoLine2
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.QHAutoPack || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LYAutoLine3
                    || SystemSet.StartMode.DeviceConfigAssist == _sysConfig.sysSet.StartModee
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                {
                    if (_miniCellWnd.AutoLinee != null)
                    {
                        string remark = string.Empty;
                        // The remark is only assigned when the lookup reports success; otherwise
                        // the node keeps no remark from this branch.
                        if (_miniCellWnd.AutoLinee.GetResource_AB_DevIdToDevID(sDevID, ref remark))
                        {
                            node.Remark = remark;
                        }
                    }
                }
                else if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    // LY3Pt projects take the label from DictDevResource keyed by device ID and
                    // append the ID in brackets; IDs missing from the dictionary keep no label.
                    if (_miniCellWnd.AutoLineConfig.DictDevResource != null)
                    {
                        if (_miniCellWnd.AutoLineConfig.DictDevResource.ContainsKey(sDevID))
                        {
                            node.Remark = _miniCellWnd.AutoLineConfig.DictDevResource[sDevID] + "(" + sDevID.ToString() + ")";
                        }
                    }
                }
                // In the multi-fixture layout each device owns FixCountEachDev consecutive fixture
                // IDs, created as children of the device node. Example: FixCountEachDev 3 and
                // device 2 give fixture IDs 4, 5 and 6, stopping early once an ID passes
                // TotalFixCount.
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {//一个载具多个工装
                    for (int i = 0; i < _miniCellWnd.AutoLineConfig.FixCountEachDev; i++)
                    {
                        // Devices numbered below StartDevID get no fixture children at all.
                        if ((int)sDevID < _miniCellWnd.AutoLineConfig.StartDevID)
                            break;
                        int nFixID = ((int)sDevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev + i + 1;

                        if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                        {
                            break;
                        }
                        // The third argument is the 1-based position of the fixture within this
                        // device.
                        NodeEx nodeFix = AddFixture(node, nFixID, i + 1);
                        if (nodeFix != null)
                        {
                            // Fixture children carry their device's ID, which UpdateCurrNodeMap
                            // later compares against incoming device IDs.
                            nodeFix.DevID = node.DevID;
                            nodeFix.Expanded = false;
                            nodeFix.AllowExpand = false;
                            nodeFix.Refresh();
                        }
                    }
                    // The device becomes expandable and is shown expanded only when at least one
                    // fixture was actually created.
                    if (node.Nodes.Count > 0)
                    {
                        node.AllowExpand = true;
                        node.Expanded = true;
                        SortDevTree(node);
                    }
                    // In this layout the device is attached directly to the server, with its
                    // fixtures beneath it.
                    nodeSvr.Nodes.Add(node);
                }
                else
                {
                    // Single-fixture layout: fixtures sit directly under the server and devices
                    // under their fixture. The fixture node is created the first time one of its
                    // devices arrives, using the ID from GetFixIDByDev (0 when no mapping
                    // applies).
                    NodeEx nodeFix = LookForFixByDev(strIP, strPort, devType, sDevID);
                    if (nodeFix == null)
                    {
                        int nFixID = GetFixIDByDev(devType, sDevID);
                        nodeFix = AddFixture(nodeSvr, nFixID, 1);
                        if (nodeFix != null)
                        {
                            // SortDevTree sorts the new fixture's siblings, so the server's
                            // children are reordered with it included.
                            SortDevTree(nodeFix);
                        }
                    }
                    nodeFix.Nodes.Add(node);
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (_MiniCellPlusWnd != null)
                {
                    // MiniCellPlus labels come from the device rename lookup.
                    node.Remark = AutoLineLogistics.Offer.Other.Other.GetDevNameRename(sDevID);
                }

                // In MiniCellPlus multi-fixture mode the fixtures are taken from
                // listFixDeviceMapping entries for this device. Each entry's own FixID and
                // ExtensionName are used, so there is no computed range and no TotalFixCount
                // limit.
                if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)//一个载具多个工装
                {
                    var items = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == sDevID);
                    foreach (var fixDevice in items)
                    {
                        NodeEx nodeFix = AddFixture(node, fixDevice.FixID, fixDevice.ExtensionName);
                        if (nodeFix != null)
                        {
                            nodeFix.DevID = node.DevID;
                            nodeFix.Expanded = false;
                            nodeFix.AllowExpand = false;
                            nodeFix.Refresh();
                        }
                    }
                    if (node.Nodes.Count > 0)
                    {
                        node.AllowExpand = true;
                        node.Expanded = true;
                        SortDevTree(node);
                    }
                    nodeSvr.Nodes.Add(node);
                }
                else
                {
                    // Same single-fixture placement as the MiniCell branch: find or create the
                    // fixture under the server, then attach the device to it.
                    NodeEx nodeFix = LookForFixByDev(strIP, strPort, devType, sDevID);
                    if (nodeFix == null)
                    {
                        int nFixID = GetFixIDByDev(devType, sDevID);
                        nodeFix = AddFixture(nodeSvr, nFixID, 1);
                        if (nodeFix != null)
                        {
                            SortDevTree(nodeFix);
                        }
                    }
                    nodeFix.Nodes.Add(node);
                }
            }
            else
            {
                // With no auto-line window, user remarks are stored under a key of IP, type name
                // and ID joined by underscores, e.g. "ip_TYPE_7". They are applied only outside
                // auto-line start modes.
                string remarkKey = string.Format("{0}_{1}_{2}", strIP, devType, sDevID);
                if (!SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
                {
                    if (_sysConfig.DicDevRemark.ContainsKey(remarkKey))
                    {
                        node.Remark = _sysConfig.DicDevRemark[remarkKey];
                    }
                }

                // ShowDevType adds a per-type grouping layer between the server and its devices.
                if (_sysConfig.sysSet.ShowDevType)
                {
                    NodeEx nodeDevType = AddDevType(nodeSvr, devType);
                    nodeDevType.Nodes.Add(node);
                }
                else
                {
                    nodeSvr.Nodes.Add(node);
                }
            }
            // Start-mode specific adjustments are applied after placement and can override the
            // remark chosen above.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SAIIIAutoLine
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.TestRobot
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.EMSCellHostMMI
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DeviceMonitor)
            {

                node.ComputerName = ComputerName.GetTSCComName();
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PackPTAutoLine)
            {
                // PackPTAutoLine labels the device with unitID, a 1-based PLC number and a 1-based
                // position within that PLC. Example: DevCountEachPlc 4 and ID 6 give (5/4+1)=2 and
                // (5%4+1)=2, so the suffix is "2_2". This reads _miniCellWnd's configuration, so
                // that window has to exist in this mode.
                node.Remark = Resource.unitID + ((sDevID - 1) / _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1).ToString() + "_" + ((sDevID - 1) % _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1).ToString();
            }
            else if ((int)_sysConfig.sysSet.StartModee == 140)
            {
                string remarkKey = string.Format("{0}_{1}_{2}", strIP, devType, sDevID);
                if (_sysConfig.DicDevRemark.ContainsKey(remarkKey))
                {
                    node.Remark = _sysConfig.DicDevRemark[remarkKey];
                }
            }
            // Redraws the node once all of its properties are set.
            node.Refresh();
            return node;
        }


        /// <summary>
        /// 添设备类型
        /// </summary>
        /// <param name="nodeSvr"></param>
        /// <param name="devType"></param>
        private NodeEx AddDevType(NodeEx nodeSvr, Common.DevType.type devType)
        {
            // Reuses the first child of the server whose DeviceType matches, so repeated calls for
            // one type return the same group node.
            NodeEx nodetype = null;
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                if (node.DeviceType == devType)
                {
                    nodetype = node;
                    break;
                }
            }
            if (nodetype == null)
            {
                // A new group copies the server's address and online state and starts expanded, so
                // its devices are visible immediately.
                nodetype = new NodeEx();
                nodetype.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
                nodetype.NodeType = NodeEx.type.deviceType;
                nodetype.SvrIP = nodeSvr.SvrIP;
                nodetype.Port = nodeSvr.Port;
                nodetype.DeviceType = devType;
                nodetype.Expanded = true;
                nodetype.imageList = advTree1.ImageList;

                nodetype.IsOnline = nodeSvr.IsOnline;

                nodetype.Refresh();
                nodeSvr.Nodes.Add(nodetype);

                // Only COMB_MAP groups get the combined-map context menu.
                if (devType == Common.DevType.type.COMB_MAP)
                {
                    nodetype.ContextMenu = contextMenuStripCombMap;
                }
                // Sorts the server's children so the new group takes its comparer position.
                SortDevTree(nodetype);
            }
            return nodetype;
        }
        #endregion

        #region 查找节点
        /// <summary>
        /// 查找工装节点
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        private NodeEx LookForFix(string strIP, string strPort, int nFixID)
        {
            // Resolves the server node and searches beneath it with the recursive overload.
            NodeEx nodeSvr = LookForSvr(strIP, strPort);
            return LookForFix(nodeSvr, nFixID);
        }
        /// <summary>
        /// 查找工装节点
        /// </summary>
        /// <param name="nodeParent"></param>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        private NodeEx LookForFix(NodeEx nodeParent, int nFixID)
        {
            // Depth-first search returning the first fixture with this ID. Fixture nodes are
            // compared but never descended into. Any other node, such as a type group or device,
            // is searched recursively, which finds fixtures nested under devices in the
            // multi-fixture layout.
            foreach (NodeEx node in nodeParent.Nodes)
            {
                if (node.NodeType == NodeEx.type.fixture)
                {
                    if (node.FixtureID == nFixID)
                    {
                        return node;
                    }
                }
                else
                {
                    NodeEx nodeRet = LookForFix(node, nFixID);
                    if (nodeRet != null)
                    {
                        return nodeRet;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 查找工装节点
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        private NodeEx LookForFixByDev(string strIP, string strPort, Common.DevType.type devType, ushort sDevID)
        {
            // Checks only the server's direct children, which matches the single-fixture layout
            // where fixtures hang from the server. A fixture ID of 0 from GetFixIDByDev only
            // matches a fixture whose FixtureID is 0.
            NodeEx nodeSvr = LookForSvr(strIP, strPort);
            int nFixID = GetFixIDByDev(devType, sDevID);

            foreach (NodeEx node in nodeSvr.Nodes)
            {
                if (node.NodeType == NodeEx.type.fixture)
                {
                    if (node.FixtureID == nFixID)
                    {
                        return node;
                    }
                }
            }
            return null;
        }





        /// <summary>
        /// 查找工装下面的设备id
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        private List<NodeEx> LookForDevByFix(string strIP, string strPort, int nFixID)
        {
            // Collects the children of the first fixture with this ID among the server's direct
            // children; the list is empty when no fixture matches.
            List<NodeEx> listDev = new List<NodeEx>();

            NodeEx nodeSvr = LookForSvr(strIP, strPort);
            foreach (NodeEx node in nodeSvr.Nodes)
            {
                if (node.NodeType == NodeEx.type.fixture)
                {
                    if (node.FixtureID == nFixID)
                    {
                        foreach (NodeEx nodeDev in node.Nodes)
                        {
                            listDev.Add(nodeDev);
                        }
                        break;
                    }
                }
            }
            return listDev;
        }
        #endregion
        /// <summary>
        /// 查找工装状态
        /// </summary>
        public Common.AutoLinePlusConfig.FixStatusPlus LookForFixStatus_Plus(Common.Channel chl)
        {
            // Only meaningful with the MiniCellPlus window; otherwise there is no plus fixture
            // status to return.
            if (_MiniCellPlusWnd == null)
            {
                return null;
            }

            // The channel's device needs at least one fixture mapping; only the first one is used
            // below.
            var fixs = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == chl.DevID);
            if (fixs.Count() < 1)
            {
                return null;
            }
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)//一个载具多个工装
            {
                var configs = ConfigVariable.Instance.ConfigPlus.ListFixtureConfig.Where(f => f.UnitID == chl.UnitID && f.ChlID == chl.ChlID);
                if (configs.Count() < 1)
                {
                    return null;
                }

                // Converts two 1-based IDs into a 0-based index by subtracting 2. Example: mapping
                // FixID 4 and the channel's fixture position 2 give index 4. Negative results
                // return null; the upper end of ListFixStatusPlus is not checked here.
                int fixid = (fixs.ToList()[0].FixID) + (configs.ToList()[0].FixID) - 2;
                if (fixid < 0)
                    return null;
                return ConfigVariable.Instance.ListFixStatusPlus[fixid];
            }
            else
            {
                // Single-fixture: the first mapping's FixID minus one, so FixID 3 reads
                // ListFixStatusPlus[2].
                int index = (fixs.ToList()[0].FixID) - 1;
                return ConfigVariable.Instance.ListFixStatusPlus[index];
            }
        }

        /// <summary>
        /// 查找工装状态
        /// </summary>
        public AutoLine.FixtureStatus LookForFixStatus(Common.Channel chl)
        {
            // Returns null unless a MiniCell window exists, the channel's device type matches that
            // window, and the device ID does not exceed TotalDevCount.
            if (_miniCellWnd == null)
            {
                return null;
            }
            if (_miniCellWnd.DeviceType != chl.DevType)
            {
                return null;
            }
            if (chl.DevID > _miniCellWnd.AutoLineConfig.TotalDevCount)
            {
                return null;
            }
            int index = 0;
            if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)//一个载具多个工装
            {
                AutoLine.FixtureConfig fixCfg = null;
                // Finds the first fixture configuration for the channel's unit and channel number,
                // which gives the channel's fixture position within its device.
                foreach (AutoLine.FixtureConfig configFix in _miniCellWnd.AutoLineConfig.ListFixtureConfig)
                {
                    if (configFix.UnitID == chl.UnitID && configFix.ChlID == chl.ChlID)
                    {
                        fixCfg = configFix;
                        break;
                    }
                }
                if (fixCfg == null)
                {
                    return null;
                }
                // Index = (DevID-1)*FixCountEachDev + (FixID-1). Example: FixCountEachDev 3,
                // device 2 and fixture 2 give 3+1=4. The index is checked against
                // ListFixStatus.Count and null is returned past the end.
                index = (chl.DevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev;
                index += (fixCfg.FixID - 1);
                if (index < _miniCellWnd.ListFixStatus.Count)
                {
                    return _miniCellWnd.ListFixStatus[index];
                }
            }
            else
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.GalraLinAutoLine)
                {
                    // GalraLin lines map a device to its fixture through the configured fixture
                    // list rather than GetFixID. Only the first match is used.
                    var fixs = _miniCellWnd.AutoLineConfig.ListFixtureConfig.Where(f => f.DevID == chl.DevID);
                    if (fixs.Count() > 0)
                    {
                        index = fixs.ToList()[0].FixID - 1;
                        return _miniCellWnd.ListFixStatus[index];
                    }
                }
                // Other modes, and GalraLin when no fixture lists this device, use GetFixID's
                // result directly as a 0-based index into ListFixStatus.
                index = _miniCellWnd.AutoLineConfig.GetFixID(chl.DevID);
                if (index < _miniCellWnd.ListFixStatus.Count)
                {
                    return _miniCellWnd.ListFixStatus[index];
                }
            }
            return null;
        }



        /// <summary>
        /// Gives the 1-based fixture ID for a device in single-fixture layouts. It returns 0 when
        /// the type differs from the window's type, when multi-fixture mode is on, when no mapping
        /// exists, or when neither window is open.
        /// </summary>
        private int GetFixIDByDev(Common.DevType.type devType, ushort sDevID)
        {
            if (_miniCellWnd != null)
            {
                if (devType != _miniCellWnd.DeviceType)
                {
                    return 0;
                }
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)//一个载具多个工装
                {
                    return 0;
                }

                // Whole-fixture channel configuration takes the FixID of the first
                // ListFixtureConfig entry for this device.
                if (SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee))
                {
                    var fixs = _miniCellWnd.AutoLineConfig.ListFixtureConfig.Where(f => f.DevID == sDevID);
                    if (fixs.Count() < 1)
                    {
                        return 0;
                    }
                    return fixs.ToList()[0].FixID;
                }
                else
                {
                    // Otherwise GetFixID, used as 0-based in LookForFixStatus, is shifted to
                    // 1-based. An ID above TotalFixCount yields 0.
                    int nFixID = _miniCellWnd.AutoLineConfig.GetFixID(sDevID) + 1;

                    if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                    {
                        return 0;
                    }
                    return nFixID;
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (devType != _MiniCellPlusWnd.DeviceType)
                {
                    return 0;
                }
                if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)//一个载具多个工装
                {
                    return 0;
                }

                // MiniCellPlus uses the FixID of the first mapping entry for this device.
                var fixs = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == sDevID);
                if (fixs.Count() < 1)
                {
                    return 0;
                }
                return fixs.ToList()[0].FixID;
            }
            return 0;
        }
        #region 异常线路板
        /// <summary>
        /// 收到异常线路板状态
        /// </summary>
        /// <param name="packet"></param>
        private void OnAbnormalDevStatus(Network.NetEvent e)
        {
            // Packets of any other type are ignored. Status 1 adds or updates the abnormal-board
            // node; any other status removes it.
            Network.TAbnormalDevStatus packet = e.Msg1 as Network.TAbnormalDevStatus;
            if (packet == null)
            {
                return;
            }
            NodeEx svrNode = LookForSvr(e.SvrIP, e.Client.Port);

            if (svrNode == null)
            {
                return;
            }
            // The existing node is looked up by server, type, ID truncated to a byte, and socket.
            NodeEx nodeAbDev = LookForAbnDev(e.SvrIP, e.Client.Port, (DevType.type)packet.DevType, (byte)packet.DevID, packet.Socket, true);
            if (packet.Status == 1)
            {
                if (nodeAbDev != null)
                {
                    // An already known board has its online flag, abnormal type, socket, IP and
                    // GUID refreshed in place.
                    nodeAbDev.IsOnline = true;
                    nodeAbDev.AbnormalTypee = (NodeEx.AbnormalType)packet.AbnormalType;
                    nodeAbDev.SocketID = packet.Socket;
                    nodeAbDev.DevIP = packet.DevIP;
                    nodeAbDev.DevGuid = packet.DevGuid;
                    nodeAbDev.Refresh();
                }
                else
                {
                    // A new abnormal node is built like a device node. Because this branch only
                    // runs for status 1, its online flag is always true here.
                    nodeAbDev = new NodeEx();
                    nodeAbDev.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
                    nodeAbDev.NodeType = NodeEx.type.AbnormalDev;
                    nodeAbDev.SvrIP = e.SvrIP;
                    nodeAbDev.DeviceType = (DevType.type)packet.DevType;
                    nodeAbDev.DevID = (ushort)packet.DevID;
                    nodeAbDev.Expanded = false;
                    nodeAbDev.imageList = advTree1.ImageList;
                    nodeAbDev.AllowExpand = false;

                    nodeAbDev.IsOnline = (packet.Status == 1);
                    nodeAbDev.AbnormalTypee = (NodeEx.AbnormalType)packet.AbnormalType;
                    nodeAbDev.SocketID = packet.Socket;
                    nodeAbDev.DevIP = packet.DevIP;
                    nodeAbDev.DevGuid = packet.DevGuid;
                    nodeAbDev.Refresh();
                    // Placement follows the same ShowDevType rule as ordinary devices in
                    // AddDevice.
                    if (_sysConfig.sysSet.ShowDevType)
                    {
                        NodeEx nodeDevType = AddDevType(svrNode, nodeAbDev.DeviceType);
                        nodeDevType.Nodes.Add(nodeAbDev);
                    }
                    else
                    {
                        svrNode.Nodes.Add(nodeAbDev);
                    }
                }
            }
            else
            {
                if (nodeAbDev != null)
                {
                    // Removal goes through the node's own parent, so it works whether the node
                    // sits under a type group or directly under the server.
                    nodeAbDev.Parent.Nodes.Remove(nodeAbDev);
                }
            }
            if (svrNode != null)
            {
                // Re-sorts the server's direct children after any add or removal.
                svrNode.Nodes.Sort(0, svrNode.Nodes.Count, NodeExComparer.Default);
            }
        }
        #endregion

        #region 收到新设备信息
        /// <summary>
        /// 收到设备状态
        /// </summary>
        /// <param name="packet"></param>
        private void OnUpdateDevStatus(Network.NetEvent e)
        {
            // COMB_MAP status is ignored in auto-line start modes, except QHAutoPack and
            // QHAutoLine1.
            if (e.DevType == (byte)Common.DevType.type.COMB_MAP)
            {
                if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee)
                    && _sysConfig.sysSet.StartModee != SystemSet.StartMode.QHAutoPack
                    && _sysConfig.sysSet.StartModee != SystemSet.StartMode.QHAutoLine1)
                    return;
            }

            // An existing node is updated; otherwise AddDevice creates one, which can still be
            // null for hidden real IDs or an unknown server, and then nothing else happens.
            NodeEx node = LookForDev(e.SvrIP, e.Client.Port, (Common.DevType.type)e.DevType, e.DevID);//从当前窗口找
            if (node == null)//添加新节点
            {
                node = AddDevice(e.SvrIP, e.Client.Port, (Common.DevType.type)e.DevType, e.DevID);
            }

            if (node != null)
            {
                // Msg1 is unboxed as the online flag; for COMB_MAP nodes Msg2 holds the real
                // device type as a byte.
                node.IsOnline = (bool)e.Msg1;
                if (node.DeviceType == Common.DevType.type.COMB_MAP)
                {
                    node.RealDevType = (Common.DevType.type)(byte)e.Msg2;
                }

                // Propagates the online state to the direct children, such as fixtures created
                // under the device.
                foreach (NodeEx child in node.Nodes)
                {
                    child.IsOnline = node.IsOnline;
                    child.Refresh();
                }

                node.Refresh();
                SortDevTree(node);

                // The first device that comes online is selected automatically, but only when
                // nothing is selected yet.
                NodeEx nodeSel = advTree1.SelectedNode as NodeEx;
                if (node.IsOnline)
                {
                    if (nodeSel == null)
                    {
                        advTree1.SelectedNode = node;
                    }
                }
                // Device version checking runs only when device updates are enabled in the update
                // configuration.
                if (global::Common.SysSet.UpdateConfig.Instance.IsDevEnabled)
                {
                    CheckDevVersion(node);
                }
            }
        }
        #endregion

        /// <summary>
        /// 删除组合分选
        /// </summary>
        /// <param name="e"></param>
        private void OnDelCombMap(Network.NetEvent e)
        {
            // Removes the combined-map node for this server and ID if it is in the tree.
            NodeEx node = LookForDev(e.SvrIP, e.Client.Port, Common.DevType.type.COMB_MAP, e.DevID);//从当前窗口找
            if (node != null)
            {
                RemoveAdvTreeNode(node);
            }
        }

        /// <summary>
        /// 排序设备树
        /// </summary>
        /// <param name="node"></param>
        private void SortDevTree(NodeEx node)
        {
            // Sorts the node's siblings with NodeExComparer. It does nothing for a node without a
            // NodeEx parent, including one not yet attached to the tree.
            NodeEx nodeParent = node.Parent as NodeEx;
            if (nodeParent == null)
            {
                return;
            }
            nodeParent.Nodes.Sort(0, nodeParent.Nodes.Count, NodeExComparer.Default);
        }

        #region 收到设备通道信息
        private void OnGetChlInfo(Network.NetEvent e)
        {

            // Acts only when the event is for the current client's IP and the current node is a
            // device of the same type and ID. The port is not compared here.
            if (_currentClient == null)
            {
                return;
            }
            if (e.SvrIP != _currentClient.SvrIP)
            {
                return;
            }

            if (_currNode == null)
            {
                return;
            }
            if (_currNode.NodeType != NodeEx.type.device)
            {
                return;
            }

            if (e.DevType != (byte)_currNode.DeviceType)
            {
                return;
            }
            if (e.DevID != _currNode.DevID)
            {
                return;
            }

            // Hands the MiniCell auto-line configuration to the channel view before repainting it.
            ChlView.PanelChlView chlViewWnd = _currView as BTS.ChlView.PanelChlView;

            if (_miniCellWnd != null && chlViewWnd != null)
            {
                if (_miniCellWnd.AutoLineConfig != null)
                {
                    chlViewWnd.AutoLineConfig = _miniCellWnd.AutoLineConfig;
                }
            }

            if (chlViewWnd == null)
                return;

            chlViewWnd.Invalidate();
        }
        #endregion
        #region 收到设备通道状态
        /// <summary>
        /// 收到设备通道状态
        /// </summary>
        /// <param name="packet"></param>
        private void OnUpdateChlMap(Network.NetEvent e)
        {
            //设备树
            UpdateDevTreeChl(e.SvrIP, e.Client.Port, (DevType.type)e.DevTypee, e.DevID);
            //通道视图
            UpdateCurrNodeMap(e.SvrIP, e.Client.Port, (DevType.type)e.DevTypee, e.DevID);

            // For Network.Client events with type at or above IC_CARD, the device record kept by
            // the client supplies the node's IP, GUID and software version.
            if (e.Client is Network.Client)
            {
                if (e.DevType >= (byte)DevType.type.IC_CARD)
                {
                    Common.Device planDev = ((Network.Client)e.Client).LookForDev((DevType.type)e.DevType, e.DevID);
                    NodeEx devNode = LookForDev(e.SvrIP, e.Client.Port, (DevType.type)e.DevType, e.DevID);
                    if (planDev != null && devNode != null)
                    {
                        devNode.DevIP = planDev.IP;
                        devNode.DevGuid = planDev.ZwjGuid;

                        TRespGetDeviceInfo packet = planDev.DevInfoPlus as TRespGetDeviceInfo;
                        if (packet != null)
                        {
                            // Plus device types decode the version from DeviceInfo, other types
                            // from DeviceInfo83.
                            if (DevType.IsPlus(e.DevType))
                            {
                                devNode.DevVer = StrChg.ByteToStr(packet.DeviceInfo.SoftVersion.ToArray());
                            }
                            else
                            {
                                devNode.DevVer = StrChg.ByteToStr(packet.DeviceInfo83.SoftVersion.ToArray());
                            }
                        }
                        devNode.Refresh();
                    }
                }
            }

            // Also redraws the view when the current node is a device, fixture or type group,
            // after UpdateCurrNodeMap has applied its own filtering.
            if (_currNode != null)
            {
                if (_currNode.NodeType == NodeEx.type.device ||
                    _currNode.NodeType == NodeEx.type.fixture ||
                    _currNode.NodeType == NodeEx.type.deviceType)
                {//当前是视图窗口
                    UpdateChlView(true);
                }
            }
        }

        /// <summary>
        /// 更新设备树通道
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="strPort"></param>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        private void UpdateDevTreeChl(string strSvrIP, string strPort, Common.DevType.type devType, ushort sDevID)
        {
            // Replaces the device node's channel list with the client's current channels for this
            // type and ID.
            NodeEx node = LookForDev(strSvrIP, strPort, devType, sDevID);//设备树中找 
            Network.IClient client = LookForClient(strSvrIP, strPort);
            if (node != null && client != null)
            {
                node.ListChl.Clear();
                node.ListChl.AddRange(client.LookForChls(devType, sDevID));

                //如果是实际设备，则通道对应组合ID下的节点
                if (devType != DevType.type.COMB_MAP)
                {
                    // Every combined map that contains this real device also has its channel list
                    // rebuilt, since its channels come from that device.
                    List<int> listCombDevID = client.LookForCombDevIDByRealDevID((byte)devType, sDevID);
                    foreach (int nCombDevID in listCombDevID)
                    {
                        NodeEx nodeComb = LookForDev(strSvrIP, strPort, Common.DevType.type.COMB_MAP, (byte)nCombDevID);
                        if (nodeComb != null)
                        {
                            nodeComb.ListChl.Clear();
                            nodeComb.ListChl.AddRange(client.LookForChls(Common.DevType.type.COMB_MAP, (byte)nCombDevID));
                        }
                    }
                }
            }




            // Fixture nodes' channel lists are rebuilt from GetFixChl, but only for the active
            // window's device type.
            if (_miniCellWnd != null)
            {
                if (devType != _miniCellWnd.DeviceType)
                {
                    return;
                }
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)//一个载具多个工装
                {
                    // Uses the same fixture-ID range as AddDevice: device 2 with FixCountEachDev 3
                    // refreshes fixtures 4 to 6, stopping past TotalFixCount.
                    for (int i = 0; i < _miniCellWnd.AutoLineConfig.FixCountEachDev; i++)
                    {
                        int nFixID = (sDevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev + i + 1;
                        if (nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                        {
                            break; ;
                        }
                        NodeEx nodeFix = LookForFix(strSvrIP, strPort, nFixID);
                        if (nodeFix != null)
                        {
                            nodeFix.ListChl.Clear();
                            nodeFix.ListChl.AddRange(GetFixChl(nFixID));
                        }
                    }
                }
                else
                {
                    // Single-fixture layout: refreshes the one fixture directly under the server
                    // that holds this device.
                    NodeEx nodeFix = LookForFixByDev(strSvrIP, strPort, devType, sDevID);
                    if (nodeFix != null)
                    {
                        nodeFix.ListChl.Clear();
                        nodeFix.ListChl.AddRange(GetFixChl(nodeFix.FixtureID));
                    }
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (devType != _MiniCellPlusWnd.DeviceType)
                {
                    return;
                }
                if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)//一个载具多个工装
                {
                    // MiniCellPlus multi-fixture mode refreshes every mapped fixture for this
                    // device.
                    var items = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == sDevID);
                    foreach (var fixDevice in items)
                    {
                        NodeEx nodeFix = LookForFix(strSvrIP, strPort, fixDevice.FixID);
                        if (nodeFix != null)
                        {
                            nodeFix.ListChl.Clear();
                            nodeFix.ListChl.AddRange(GetFixChl(fixDevice.FixID));
                        }
                    }
                }
                else
                {
                    NodeEx nodeFix = LookForFixByDev(strSvrIP, strPort, devType, sDevID);
                    if (nodeFix != null)
                    {
                        nodeFix.ListChl.Clear();
                        nodeFix.ListChl.AddRange(GetFixChl(nodeFix.FixtureID));
                    }
                }
            }
        }
        /// <summary>
        /// 更新当前节点的通道
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="strPort"></param>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        private void UpdateCurrNodeMap(string strSvrIP, string strPort, Common.DevType.type devType, ushort sDevID)
        {
            // Ignores events from any server or port other than the current client's.
            if (_currentClient == null || strSvrIP != _currentClient.SvrIP || strPort != _currentClient.Port)
            {
                return;
            }

            if (_currNode == null)
            {
                return;
            }

            //批量充放,增加容和循环充放
            if (_currNode.NodeType == NodeEx.type.device)
            {
                // For a real device node, the team and grading windows are told about every device
                // ID before the type and ID filter is applied.
                if (_currNode.DeviceType != Common.DevType.type.COMB_MAP)
                {
                    if (_currView == panelViewTeam)
                    {
                        if (_batteryMatchWnd != null)
                        {
                            _batteryMatchWnd.UpdateNodes(sDevID);//更改联动操作栏匹配
                        }
                    }
                    else if (_currView == panelViewGrad)
                    {
                        if (_capSortWnd != null)
                        {
                            _capSortWnd.UpdateNodes(sDevID);
                        }
                    }
                    if (devType != _currNode.DeviceType)
                    {
                        return;
                    }
                    if (sDevID != _currNode.DevID)
                    {
                        return;
                    }
                }
                else if (devType == Common.DevType.type.COMB_MAP)
                {
                    if (sDevID != _currNode.DevID)
                    {
                        return;
                    }
                }
                else
                {
                    // When the current node is a combined map and the event is for a real device,
                    // the view is refreshed only if that map contains the device. Clients of other
                    // types skip this check.
                    if (_currentClient is Network.Client)
                    {
                        if (!((Network.Client)_currentClient).IsCombMapContains(_currNode.DevID, (byte)devType, sDevID))
                        {
                            return;
                        }
                    }
                }
            }
            else if (_currNode.NodeType == NodeEx.type.fixture)
            {
                // Fixture nodes exist for the MiniCell window, so without it or with another
                // device type there is nothing to refresh.
                if (_miniCellWnd == null)
                {
                    return;
                }
                if (_miniCellWnd.DeviceType != devType)
                {
                    return;
                }
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)//一个载具多个工装
                {
                    // Multi-fixture fixtures carry their device ID, set in AddDevice, so a direct
                    // comparison is enough.
                    if (_currNode.DevID != sDevID)
                        return;
                }
                else
                {
                    // Computes the first device ID of this fixture as
                    // (FixtureID-1)*DevCountEachFixture+1, plus one extra per full group of
                    // FixCountEachPlc fixtures when LastFixZwjCountInPlc is nonzero. Example: 2
                    // devices per fixture, 3 fixtures per PLC and fixture 5 give 9+(4/3)=10, so
                    // devices 10 and 11 qualify.
                    byte devID_Begin = 0;
                    if (_miniCellWnd.AutoLineConfig.LastFixZwjCountInPlc == 0)
                    {
                        devID_Begin = (byte)((_currNode.FixtureID - 1) * _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1);
                    }
                    else
                    {
                        devID_Begin = (byte)((_currNode.FixtureID - 1) * _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1
                            + (_currNode.FixtureID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachPlc);
                    }
                    if (sDevID < devID_Begin || sDevID >= devID_Begin + _miniCellWnd.AutoLineConfig.DevCountEachFixture)
                    {
                        return;
                    }
                }
            }
            else
            {
                // Any other node type, such as a server node, has no channel view to update.
                return;
            }
            UpdateChlView(true);
        }
        #endregion

        /// <summary>
        /// 收到绑定新通道状态
        /// </summary>
        /// <param name="e"></param>
        private void OnUpdateParall(Network.NetEvent e)
        {
            // Same filter as OnGetChlInfo: current client IP, then a current device node with the
            // event's type and ID.
            if (_currentClient == null)
            {
                return;
            }
            if (e.SvrIP != _currentClient.SvrIP)
            {
                return;
            }

            if (_currNode == null)
            {
                return;
            }
            if (_currNode.NodeType != NodeEx.type.device)
            {
                return;
            }
            if (e.DevType != (byte)_currNode.DeviceType)
            {
                return;
            }

            if (e.DevID != _currNode.DevID)
            {
                return;
            }

            // Unlike the channel-map handler, this passes false to UpdateChlView.
            UpdateChlView(false);
        }

        /// <summary>
        /// Uses the same current-client and current-device filter as OnUpdateParall before
        /// refreshing the view with false.
        /// </summary>
        private void OnUpdateTempBoxMap(Network.NetEvent e)
        {
            if (_currentClient == null)
            {
                return;
            }
            if (e.SvrIP != _currentClient.SvrIP)
            {
                return;
            }

            if (_currNode == null)
            {
                return;
            }
            if (_currNode.NodeType != NodeEx.type.device)
            {
                return;
            }
            if (e.DevType != (byte)_currNode.DeviceType)
            {
                return;
            }

            if (e.DevID != _currNode.DevID)
            {
                return;
            }

            UpdateChlView(false);
        }
    }
}
