/*
 * Builds the channel list for the node selected in the device tree and loads it into whichever
 * view is active: the cell panel, the list window, the sort window or the battery-match window.
 * When the tree selection changes, OnAdvTreeSelectedChange sets _currNode and picks a client from
 * _dicClient or _dicClient9 by server IP. It then tells that server which devices to select and
 * calls UpdateChlView, which gets its channels through LookForCurrNodeAllChl, GetFixChl or
 * GetDevTypeChl. RefreshView swaps the visible panel to match _sysConfig.ViewType and sets toolbar
 * visibility; the view buttons and Ctrl+wheel zoom change the config first and then refresh.
 * RefreshDevType rebuilds the tree under each server root, keeps abnormal-device nodes and
 * restores the selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Network;
using BTS.ChlView;
using AutoLine;

namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        /// <summary>
        /// Picks the channel source from _currNode.NodeType. The list stays empty when there is no
        /// client or node, or when the node type is not handled. For deviceType and all nodes it is
        /// also empty unless ShowAllChls is set, and the all node stays empty while _miniCellWnd
        /// exists.
        /// </summary>
        private List<Common.Channel> LookForCurrNodeAllChl()
        {
            List<Common.Channel> listChl = new List<Common.Channel>();
            if (_currentClient == null || _currNode == null)
                return listChl;
            if (_currNode.NodeType == NodeEx.type.device)
            {
                // A device node shows only that device's channels, as the current client reports
                // them.
                listChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
            }
            else if (_currNode.NodeType == NodeEx.type.fixture)
            {
                // A fixture node's channels come from the auto-line configuration, not from a
                // device, so they can span several devices.
                listChl = GetFixChl(_currNode.FixtureID);
            }
            else if (_currNode.NodeType == NodeEx.type.deviceType)
            {
                if (_sysConfig.sysSet.ShowAllChls)
                    listChl = GetDevTypeChl(_currNode.DeviceType);
            }
            else if (_currNode.NodeType == NodeEx.type.all)
            {
                if (_sysConfig.sysSet.ShowAllChls && _miniCellWnd == null)
                    listChl = GetDevTypeChl(Common.DevType.type.all);
            }
            else if (_currNode.NodeType == NodeEx.type.task)
            {
                // Task nodes always get every channel of every device, whatever ShowAllChls says.
                listChl = GetDevTypeChl(Common.DevType.type.all);
            }
            return listChl;
        }

        /// <summary>
        /// Refills the active view from _currNode. bClearSelect is passed through to the cell
        /// panel: tree selection passes true and view switching passes false, so a view switch
        /// keeps the cell selection. For the list, sort and team views, panel stays null, which
        /// makes UpdataKbSnModel hide the tray labels at the end.
        /// </summary>
        private void UpdateChlView(bool bClearSelect)
        {
            if (_currNode == null || _currentClient == null)
                return;
            List<Common.Channel> listChl = LookForCurrNodeAllChl();
            PanelChlView panel = _currView as PanelChlView;
            if (panel != null)
            {
                // The auto-line config is copied onto the panel before cells are added, so
                // AddCellRange sees the current line setup.
                if (_miniCellWnd != null && _miniCellWnd.AutoLineConfig != null)
                    panel.AutoLineConfig = _miniCellWnd.AutoLineConfig;
                // Cells are cleared before adding, so cells from the previously selected node do
                // not remain.
                panel.ClearCells(bClearSelect);
                panel.AddCellRange(listChl, bClearSelect, _currNode, _currentClient);
                // Only device nodes get a real temperature map; every other node gets an empty
                // map, so the previous device's map is not left on the panel.
                if (_currNode.NodeType == NodeEx.type.device)
                {
                    Common.Device dev = _currentClient.LookForDev(_currNode.DeviceType, _currNode.DevID);
                    if (dev != null)
                        panel.TempBox = dev.TempMap;
                    else
                        panel.TempBox = new Common.TempBoxMap();
                }
                else
                    panel.TempBox = new Common.TempBoxMap();


                // In 电芯安全入柜 mode, a shelf map with one entry per listed channel is built. This
                // branch reads _miniCellWnd.DeviceType and AutoLineConfig, so both must be set in
                // this mode.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.电芯安全入柜)
                {
                    Common.TempBoxMap shelf = new Common.TempBoxMap();
                    foreach (Common.Channel item in listChl)
                    {
                        Common.TempBoxMapItem map = new Common.TempBoxMapItem();
                        map.DevType = _miniCellWnd.DeviceType;
                        map.ThermostatID = 1;
                        // Channels with Index 0 to 47 get the odd floor and the rest get the even
                        // floor of their device's slot within a PLC. Example: DevCountEachPlc 4
                        // and DevID 6 give slot (5 % 4) + 1 = 2, so the floor is 3 for Index 10
                        // and 4 for Index 60.
                        if (item.Index / 48 == 0)
                            map.FloorID = ((item.DevID - 1) % _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1) * 2 - 1;
                        else
                            map.FloorID = ((item.DevID - 1) % _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1) * 2;
                        map.UnitID = item.UnitID;
                        map.ChlID = item.ChlID;
                        map.DevID = item.DevID;
                        shelf.AddMap(map);
                    }
                    panel.Shelf = shelf;
                }
                // The panel is repainted only after cells, temperature map and shelf are all
                // assigned.
                panel.Invalidate();
            }
            else if (_currView == panelViewList)
            {
                // The list window is created once, on first use, as a non-top-level form docked
                // inside panelViewList. Its events are subscribed only at creation, so later
                // refreshes do not attach duplicate handlers.
                if (_listViewWnd == null)
                {
                    _listViewWnd = new ViewList();
                    _listViewWnd.SysConfig = _sysConfig;
                    _listViewWnd.TopLevel = false;
                    _listViewWnd.DownloadWnd = _downLoadWnd;
                    _listViewWnd.OnSaveConfig += _listViewWnd_OnSaveConfig;
                    _listViewWnd.OnUnitSet += _listViewWnd_OnUnitSet;
                    _listViewWnd.Dock = DockStyle.Fill;
                    panelViewList.Controls.Add(_listViewWnd);
                    _listViewWnd.Show();
                }
                _listViewWnd.Refresh(listChl, _currentClient, _currNode);
            }
            else if (_currView == panelViewGrad)
            {
                // The sort window is created once, the same way. Unlike the cell and list views,
                // it receives the client's full ListAllChl rather than listChl and builds its own
                // device tree.
                if (_capSortWnd == null)
                {
                    _capSortWnd = new ViewSort();
                    _capSortWnd.TopLevel = false;
                    panelViewGrad.Controls.Add(_capSortWnd);
                    _capSortWnd.Show();
                    _capSortWnd.Dock = DockStyle.Fill;
                    _capSortWnd.SysConfig = _sysConfig;
                }
                // These properties are reassigned on every refresh before InitDevTree, so
                // switching server or node updates the window even though it was created earlier.
                _capSortWnd.Client = _currentClient;
                _capSortWnd.ListChl = _currentClient.ListAllChl;
                _capSortWnd.CurrentSvrIP = _currentClient.SvrIP;
                _capSortWnd.CurrDevType = _currNode.DeviceType;
                _capSortWnd.CurrDevID = _currNode.DevID;
                _capSortWnd.IsSvrOnline = _currentClient.Connected;
                _capSortWnd.InitDevTree();
            }
            else if (_currView == panelViewTeam)
            {
                // Same lazy creation and per-refresh property assignment as the sort window, but
                // for the team view.
                if (_batteryMatchWnd == null)
                {
                    _batteryMatchWnd = new ViewBatteryMatch();
                    _batteryMatchWnd.SysConfig = _sysConfig;
                    _batteryMatchWnd.TopLevel = false;
                    panelViewTeam.Controls.Add(_batteryMatchWnd);
                    _batteryMatchWnd.Show();
                    _batteryMatchWnd.Dock = DockStyle.Fill;
                }
                _batteryMatchWnd.Client = _currentClient;
                _batteryMatchWnd.ListChl = _currentClient.ListAllChl;
                _batteryMatchWnd.CurrentSvrIP = _currentClient.SvrIP;
                _batteryMatchWnd.CurrDevType = _currNode.DeviceType;
                _batteryMatchWnd.CurrDevID = _currNode.DevID;
                _batteryMatchWnd.IsSvrOnline = _currentClient.Connected;
                _batteryMatchWnd.InitDevTree();
            }
            // panel is null for the list, sort and team views, so the tray SN and model labels are
            // hidden there.
            UpdataKbSnModel(panel);
        }

        /// <summary>
        /// <para>获取架通道</para>
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        private List<Common.Channel> GetFixChl(int nFixID)
        {
            // Returns the channels of fixture nFixID, which is 1-based, and only for a
            // Network.Client. Each configured position yields one entry: when the client has no
            // matching channel, an offline placeholder with RealChlID 0 is made. The result may
            // then be reordered into blocks.
            List<Common.Channel> listChl = new List<Common.Channel>();
            Network.Client client = _currentClient as Network.Client;
            if (client == null)
                return listChl;
            // Decides, in the non-OneZwjSomeFix branch only, whether the config's DevID values are
            // absolute or offsets from the fixture's first device.
            bool bAutoLineChlConfigWholeFixture = Common.SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee);
            if (_miniCellWnd != null)
            {
                // IDs outside 1..TotalFixCount give an empty list. The config itself is indexed
                // from zero, hence nFixID - 1 below.
                if (nFixID <= 0 || nFixID > _miniCellWnd.AutoLineConfig.TotalFixCount)
                    return listChl;
                Common.DevType.type devType = _miniCellWnd.DeviceType;
                List<AutoLine.FixtureConfig> listFix = _miniCellWnd.AutoLineConfig.GetChlConfig(nFixID - 1);
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    // With several fixtures per device, the device and the fixture's position on
                    // it come from nFixID. Example: FixCountEachDev 3 and nFixID 5 give nDevID 2
                    // and nFixIdInDev 2, and only config entries with FixID 2 are kept.
                    ushort nDevID = (ushort)((nFixID - 1) / _miniCellWnd.AutoLineConfig.FixCountEachDev + 1);
                    int nFixIdInDev = (nFixID - 1) % _miniCellWnd.AutoLineConfig.FixCountEachDev + 1;
                    List<AutoLine.FixtureConfig> list = listFix.Where(table => table.FixID == nFixIdInDev).ToList();
                    for (int i = 0; i < list.Count; i++)
                    {
                        Common.Channel chl = client.LookForChl(devType, nDevID, list[i].UnitID, list[i].ChlID);
                        if (chl == null)
                        {
                            chl = new Common.Channel();
                            chl.SvrIP = _currentClient.SvrIP;
                            chl.DevType = devType;
                            chl.DevID = nDevID;
                            chl.UnitID = list[i].UnitID;
                            chl.ChlID = list[i].ChlID;
                            chl.RealChlID = 0;
                            chl.IsOnline = false;
                        }
                        // Remark from the config is assigned whether the channel was found on the
                        // client or made as a placeholder.
                        chl.Remark = list[i].Remark;
                        listChl.Add(chl);
                    }
                }
                else
                {
                    // The fixture's first device ID comes from the config and is the base for the
                    // offsets below.
                    byte nFixBeginDevID = _miniCellWnd.AutoLineConfig.GetDevID(nFixID);
                    for (int i = 0; i < listFix.Count; i++)
                    {
                        AutoLine.FixtureConfig item = listFix[i];
                        ushort nDevIDTemp = 0;
                        if (bAutoLineChlConfigWholeFixture)
                        {
                            nDevIDTemp = item.DevID;
                        }
                        else
                        {
                            // Offset mode adds the entry's DevID to the base and casts the sum to
                            // byte, so it wraps past 255. Example: base 10 and entry DevID 2 give
                            // device 12.
                            nDevIDTemp = (byte)(item.DevID + nFixBeginDevID);
                        }
                        Common.Channel chl = client.LookForChl(devType, nDevIDTemp, item.UnitID, item.ChlID);
                        if (chl == null)
                        {
                            chl = new Common.Channel();
                            chl.SvrIP = _currentClient.SvrIP;
                            chl.DevType = devType;
                            chl.DevID = nDevIDTemp;
                            chl.UnitID = item.UnitID;
                            chl.ChlID = item.ChlID;
                            chl.RealChlID = 0;
                            chl.IsOnline = false;
                        }
                        chl.Remark = item.Remark;
                        listChl.Add(chl);
                    }
                }
            }
            else if (_MiniCellPlusWnd != null)
            {
                // Plus mode reads a separate configuration; a fixture with no device mapping
                // returns an empty list at the check below.
                List<Common.AutoLinePlusConfig.FixtureConfig> listFix = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixID - 1);
                Common.DevType.type devType = _MiniCellPlusWnd.DeviceType;

                var fixDevice = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == nFixID);
                if (fixDevice.Count() < 1)
                {
                    return listChl;
                }
                // The first mapping's DevID, cast to byte, is the device for every entry when
                // OneZwjSomeFix is true.
                byte nFixBeginDevID = (byte)fixDevice.ToList()[0].DevID;
                for (int i = 0; i < listFix.Count; i++)
                {
                    if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix == false)
                    {
                        // Otherwise each entry's device is the mapping DevID plus the entry DevID
                        // minus 1, so entry DevID 1 is the mapped device itself. Example: mapping
                        // 5 and entry 3 give device 7.
                        nFixBeginDevID = (byte)(fixDevice.ToList()[0].DevID + listFix[i].DevID - 1);
                    }

                    Common.Channel chl = client.LookForChl(devType, nFixBeginDevID, listFix[i].UnitID, listFix[i].ChlID);
                    if (chl == null)
                    {
                        chl = new Common.Channel();
                        chl.SvrIP = _currentClient.SvrIP;
                        chl.DevType = devType;
                        chl.DevID = nFixBeginDevID;
                        chl.UnitID = listFix[i].UnitID;
                        chl.ChlID = listFix[i].ChlID;
                        chl.RealChlID = 0;
                        chl.IsOnline = false;
                    }
                    chl.Remark = listFix[i].Remark;
                    listChl.Add(chl);
                }
            }
            else
                return listChl;
            // No reordering for an empty list or a SplitChlCount of 0, which also keeps the
            // divisions below from using zero.
            if (listChl.Count == 0 || _sysConfig.sysSet.SplitChlCount == 0)
                return listChl;
            // Block reordering applies only to the listed StartMode values; every other mode
            // returns channels in config order.
            if (_sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.含印字 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.校准机和老化机同线 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.校准气动台 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.PHEV抽气柜 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.FKY老化架电芯移载区 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.FKY老化门架直通库 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.FKY老化二楼直通库 && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.FKY扫码机构)
                return listChl;
            //SplitChlCount
            int nNoCount = 0;
            //将通道进行拼
            List<List<Common.Channel[]>> split = new List<List<Common.Channel[]>>();
            // One row per full ChlCountEachRow channels, plus one row for a partial remainder.
            // ChlCountEachRow must be non-zero here. Example: 10 channels with 4 per row give two
            // full rows and a last row of 2, so nNoCount is 2.
            for (int j = 0; j < listChl.Count / _sysConfig.sysSet.ChlCountEachRow; j++)
            {
                split.Add(new List<Common.Channel[]>());
            }
            if (listChl.Count % _sysConfig.sysSet.ChlCountEachRow != 0)
            {
                split.Add(new List<Common.Channel[]>());
                nNoCount = listChl.Count % _sysConfig.sysSet.ChlCountEachRow;
            }
            // nTempSplit is the number of full blocks in a row; nTempSplitNo is the number of full
            // blocks in the partial last row. Example: 4 per row with SplitChlCount 2 gives 2 and
            // 1.
            int nTempSplit = (int)(_sysConfig.sysSet.ChlCountEachRow / _sysConfig.sysSet.SplitChlCount);
            int nTempSplitNo = (int)(nNoCount / _sysConfig.sysSet.SplitChlCount);
            for (int k = 0; k < split.Count; k++)
            {
                for (int j = 0; j < nTempSplit; j++)
                {
                    // In the partial last row, the block after its full blocks gets size Count %
                    // SplitChlCount and ends the row. Example: 10 % 2 gives a zero-length block.
                    if (nNoCount > 0 && k == split.Count - 1 && j == nTempSplitNo)
                    {
                        split[k].Add(new Common.Channel[listChl.Count % _sysConfig.sysSet.SplitChlCount]);
                        break;
                    }
                    else
                        split[k].Add(new Common.Channel[_sysConfig.sysSet.SplitChlCount]);
                }
            }
            // When a row is not a whole number of blocks, every row, including the partial one,
            // gets an extra remainder-sized block. nTempSplit grows by one so the fill loop
            // reaches it. Example: 5 per row with SplitChlCount 2 gives blocks of 2, 2 and 1.
            int nNoResidue = _sysConfig.sysSet.ChlCountEachRow % _sysConfig.sysSet.SplitChlCount;
            if (nNoResidue != 0)
            {
                nTempSplit++;
                foreach (List<Common.Channel[]> list in split)
                {
                    list.Add(new Common.Channel[nNoResidue]);
                }
            }
            List<Common.Channel> AddIndex = new List<Common.Channel>();
            int nTempCount = 0;
            // Fills block column by block column: block m of row 0, then block m of row 1, and so
            // on, taking channels in their original order. Rows with fewer blocks are skipped for
            // that column. Example: 10 channels, 4 per row, blocks of 2 give the order 0,1,6,7 /
            // 2,3,8,9 / 4,5.
            for (int m = 0; m < nTempSplit; m++)
            {
                for (int k = 0; k < split.Count; k++)
                {
                    if (m >= split[k].Count)
                        continue;
                    for (int n = 0; n < split[k][m].Count(); n++)
                    {
                        // Stops when the source runs out; any slot left unfilled stays null.
                        if (nTempCount >= listChl.Count)
                            break;
                        split[k][m][n] = listChl[nTempCount++];
                    }
                }
            }
            // Flattens rows in order and blocks in order within each row, so null slots are also
            // added to the result.
            foreach (List<Common.Channel[]> list in split)
            {
                foreach (var item in list)
                {
                    foreach (Common.Channel chl in item)
                        AddIndex.Add(chl);
                }
            }
            return AddIndex;
        }
        /// <summary>
        /// 从柜机开始
        /// </summary>
        /// <param name="devType"></param>
        /// <returns></returns>
        private List<Common.Channel> GetDevTypeChl(Common.DevType.type devType)
        {
            // Concatenates the channels of every device of devType, in LookForAllDev order, where
            // type all means every device. Anything other than a Network.Client, including a
            // Client9, yields an empty list.
            List<Common.Channel> listChl = new List<Common.Channel>();
            Network.Client client = _currentClient as Network.Client;
            if (client == null)
                return listChl;
            List<Common.Device> listDev = client.LookForAllDev(devType);
            foreach (Common.Device dev in listDev)
            {
                listChl.AddRange(client.LookForChls(dev.DevType, dev.DevID));
            }
            return listChl;
        }

        /// <summary>
        /// Runs on tree selection. A null selection or a reselection of _currNode is ignored, so
        /// servers are not asked to reselect devices needlessly.
        /// </summary>
        private void OnAdvTreeSelectedChange()
        {
            NodeEx node1 = advTree1.SelectedNode as NodeEx;
            if (node1 == null)
                return;

            if (node1 == _currNode)
                return;

            _currNode = node1;
            // _currNode is already the new node when RefreshCurrOrHistory runs, but the client may
            // still be the previous server's.
            RefreshCurrOrHistory();
            // If no root node matches the node's IP and port, the method stops after the history
            // refresh and the channel view is not updated.
            NodeEx root = LookForSvr(node1.SvrIP, node1.Port);
            if (root == null)
                return;
            // The client is switched only when the server changed. 9s roots look in _dicClient9
            // and the others in _dicClient, both keyed by IP alone. A missing entry leaves
            // _currentClient null, and UpdateChlView then returns early.
            if (_currentClient == null || _currentClient.SvrIP != root.SvrIP || _currentClient.Port != root.Port)
            {
                if (root.Is9s)
                {
                    if (_dicClient9.ContainsKey(root.SvrIP))
                        _currentClient = _dicClient9[root.SvrIP];
                    else
                        _currentClient = null;
                }
                else
                {
                    if (_dicClient.ContainsKey(root.SvrIP))
                        _currentClient = _dicClient[root.SvrIP];
                    else
                        _currentClient = null;
                }
                RefreshStatusBar();
            }
            // Each branch first clears the server-side device selection and then selects exactly
            // the devices the new node shows.
            if (_currentClient is Network.Client)
            {
                Network.Client client = _currentClient as Network.Client;
                if (node1.NodeType == NodeEx.type.device)
                {
                    if (node1.DeviceType == Common.DevType.type.comb)
                    {
                        // A comb device is made of several real devices: its maps are grouped by
                        // RealDevID and each distinct real device is selected with the node's
                        // RealDevType.
                        List<IGrouping<byte, BTSCS.CombMap>> all = client.LookForCombMap((int)node1.DevID).GroupBy(b => b.RealDevID).Select(newTable => newTable).ToList();
                        client.SendDelSelectDev();
                        foreach (IGrouping<byte, BTSCS.CombMap> item in all)
                        {
                            client.SendSelectDev(node1.RealDevType, item.Key);
                        }
                    }
                    else
                    {
                        client.SendDelSelectDev();
                        client.SendSelectDev(_currNode.DeviceType, _currNode.DevID);
                        // Only the request is needed here; the returned list is discarded, and
                        // UpdateChlView looks the channels up again.
                        client.LookForChls(_currNode.DeviceType, _currNode.DevID);
                    }

                }
                else if (node1.NodeType == NodeEx.type.task)
                {
                    client.SendDelSelectDev();
                    List<Common.Device> listDev = client.LookForAllDev(Common.DevType.type.all);
                    foreach (Common.Device dev in listDev)
                    {
                        client.SendSelectDev(dev.DevType, dev.DevID);
                    }
                }
                else if (_sysConfig.sysSet.ShowAllChls)
                {
                    if (node1.NodeType == NodeEx.type.deviceType)
                    {
                        client.SendDelSelectDev();
                        List<Common.Device> listDev = client.LookForAllDev(node1.DeviceType);
                        foreach (Common.Device dev in listDev)
                        {
                            client.SendSelectDev(dev.DevType, dev.DevID);
                        }
                    }
                    else if (node1.NodeType == NodeEx.type.all && _miniCellWnd == null)
                    {
                        client.SendDelSelectDev();
                        List<Common.Device> listDev = client.LookForAllDev(Common.DevType.type.all);
                        foreach (Common.Device dev in listDev)
                        {
                            client.SendSelectDev(dev.DevType, dev.DevID);
                        }
                    }
                }
            }
            else if (_currentClient is Client9)
            {
                // For a Client9 only device nodes send a selection, and no clear is sent first.
                Client9 client9 = _currentClient as Client9;
                if (node1.NodeType == NodeEx.type.device)
                {
                    client9.SendSelectDev(false, _currNode.DevID);
                }
            }
            // true clears the cell selection, since a new node's cells replace the old ones.
            UpdateChlView(true);

            // The backup permission is checked again after each selection change.
            if (_backupWnd != null)
                _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
        }

        private void RefreshDevType()
        {
            // The selection is saved before the rebuild because clearing root.Nodes discards the
            // selected node object.
            NodeEx selectNode = _currNode;
            foreach (NodeEx root in advTree1.Nodes)
            {
                if (_dicClient.ContainsKey(root.SvrIP))
                {
                    // Abnormal-device nodes found either directly under the root or under a type
                    // node are kept aside and added back after the clear, so they survive the
                    // rebuild.
                    List<NodeEx> listAbn = new List<NodeEx>();
                    foreach (NodeEx devType in root.Nodes)
                    {
                        if (devType.NodeType == NodeEx.type.AbnormalDev)
                        {
                            listAbn.Add(devType);
                        }
                        foreach (NodeEx dev in devType.Nodes)
                        {
                            if (dev.NodeType == NodeEx.type.AbnormalDev)
                            {
                                listAbn.Add(dev);
                            }
                        }
                    }
                    root.Nodes.Clear();
                    // The comb type group is added only without a _miniCellWnd and when
                    // ShowDevType is set.
                    if (_miniCellWnd == null && _sysConfig.sysSet.ShowDevType)
                        AddDevType(root, Common.DevType.type.comb);
                    //手自模式处理
                    List<int> listAllDevID = _dicClient[root.SvrIP].LookForAllDevID(Common.DevType.type.comb);
                    foreach (int nID in listAllDevID)
                    {
                        // Comb IDs are cast to byte, so IDs above 255 wrap. A null return from
                        // AddDevice means no node was made, and the ID is skipped.
                        NodeEx node = AddDevice(root.SvrIP, root.Port, Common.DevType.type.comb, (byte)nID);
                        if (node != null)
                        {
                            // Comb nodes are always marked online, unlike real devices, which take
                            // dev.IsOnline.
                            node.IsOnline = true;
                            node.ListChl = _dicClient[root.SvrIP].LookForChls(Common.DevType.type.comb, (ushort)(byte)nID);
                            // RealDevType comes from the first channel's DevType and is left
                            // unchanged when the comb has no channels.
                            if (node.ListChl.Count > 0)
                                node.RealDevType = node.ListChl[0].DevType;

                            node.Refresh();

                        }
                    }
                    if (!_sysConfig.sysSet.HideRealDevID)
                    {
                        List<Common.Device> listDev = _dicClient[root.SvrIP].LookForAllDev(Common.DevType.type.all);

                        foreach (Common.Device dev in listDev)
                        {
                            NodeEx node = AddDevice(root.SvrIP, root.Port, dev.DevType, dev.DevID);
                            if (node != null)
                            {
                                node.IsOnline = dev.IsOnline;
                                node.ListChl = _dicClient[root.SvrIP].LookForChls(dev.DevType, dev.DevID);
                                node.Refresh();
                            }
                        }
                    }
                    if (listAbn.Count != 0)
                    {
                        foreach (NodeEx node in listAbn)
                        {
                            // Abnormal nodes go under their device-type group when ShowDevType is
                            // set, otherwise directly under the root.
                            if (_sysConfig.sysSet.ShowDevType)
                            {
                                AddDevType(root, node.DeviceType).Nodes.Add(node);
                            }
                            else
                            {
                                root.Nodes.Add(node);
                            }
                        }
                    }
                }
                else if (_dicClient9.ContainsKey(root.SvrIP))
                {
                    // For 9s roots, the existing child nodes are not cleared first and no abnormal
                    // nodes are collected; devices are only added and refreshed.
                    List<Common.Device> list = _dicClient9[root.SvrIP].LookForAllDev(Common.DevType.type.all);
                    foreach (Common.Device dev in list)
                    {
                        NodeEx node = AddDevice(root.SvrIP, root.Port, dev.DevType, dev.DevID);
                        if (node != null)
                        {
                            node.IsOnline = dev.IsOnline;
                            node.ListChl = _dicClient9[root.SvrIP].LookForChls(dev.DevType, dev.DevID);
                            node.Refresh();
                        }

                    }
                }
                // Every root's children are re-sorted after rebuilding, whichever client type it
                // belongs to.
                root.Nodes.Sort(0, root.Nodes.Count, NodeExComparer.Default);
            }

            // The new node objects are looked up by the saved node's server, type and ID. If the
            // old node was not a device or abnormal device, or cannot be found, the first tree
            // entry is selected instead.
            if (selectNode != null && selectNode.NodeType == NodeEx.type.device)
            {
                NodeEx find = LookForDev(selectNode.SvrIP, selectNode.Port, selectNode.DeviceType, selectNode.DevID);
                if (find != null)
                    advTree1.SelectedNode = find;
                else
                    advTree1.SelectedIndex = 0;
            }
            else if (selectNode != null && selectNode.NodeType == NodeEx.type.AbnormalDev)
            {
                NodeEx find = LookForAbnDev(selectNode.SvrIP, selectNode.Port, selectNode.DeviceType, selectNode.DevID, selectNode.SocketID, false);
                if (find != null)
                    advTree1.SelectedNode = find;
                else
                    advTree1.SelectedIndex = 0;
            }
            else
            {
                advTree1.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Shows tray SN and model only in 校准机和老化机同线 mode, on the cell panel, with a fixture node
        /// selected; every other case hides both labels. A blank value leaves that label's previous
        /// text and visibility unchanged.
        /// </summary>
        private void UpdataKbSnModel(PanelChlView panel)
        {
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.校准机和老化机同线 && panel != null && (panel.NodeType == NodeEx.type.fixture))
            {
                if ((_miniCellWnd != null) && (_miniCellWnd.AutoLinee != null) && (_miniCellWnd.AutoLinee.KBObjectconent != null))
                {
                    if (!string.IsNullOrWhiteSpace(_miniCellWnd.AutoLinee.KBObjectconent.GetSNcl))
                    {
                        lblTraySN.Text = String.Format("TraySN: {0}", _miniCellWnd.AutoLinee.KBObjectconent.GetSNcl);
                        lblTraySN.Visible = true;
                    }
                    if (!string.IsNullOrWhiteSpace(_miniCellWnd.AutoLinee.KBObjectconent.GetModecl))
                    {
                        lblModel.Text = String.Format("Model: {0}", _miniCellWnd.AutoLinee.KBObjectconent.GetModecl);
                        lblModel.Visible = true;

                    }
                    //文本框的位置调整
                    int nTempc = 0;
                    int nt = 0;
                    // nTempc ends at the X position of the last visible colour legend slot, spaced
                    // width + 15 apart, and stays 0 if none is visible. Example: X 10, width 40
                    // and three visible slots give 10 + 2 × 55 = 120.
                    foreach (KeyValuePair<Common.ChlColor.type, Common.ChlColor.ChlColorItem> item in _sysConfig.sysSet.ChlColorInfo.DicChlColor)
                    {
                        if (item.Value.Show == false)
                            continue;
                        nTempc = panelColorChg.Location.X + nt * (panelColorChg.Size.Width + 15);
                        nt++;
                    }
                    // The labels are placed to the right of that slot: with the example, TraySN
                    // goes to 120 + 40 + 80 = 240 and Model to 240 + 40 + 60 = 340.
                    lblTraySN.Location = new System.Drawing.Point(nTempc + panelColorChg.Size.Width + 80,
                            lblTraySN.Location.Y);
                    lblModel.Location = new System.Drawing.Point(lblTraySN.Location.X + panelColorChg.Size.Width + 60,
                            lblModel.Location.Y);
                }
            }
            else
            {
                lblTraySN.Visible = false;
                lblModel.Visible = false;
            }
        }
        /// <summary>
        /// Applies _sysConfig.ViewType, calling itself through Invoke when it runs off the UI
        /// thread. Button visibility and the status bar are updated on every call, but the panel
        /// swap and channel reload happen only when the target panel differs from _currView.
        /// </summary>
        private void RefreshView()
        {
            if (this.IsDisposed)
                return;
            if (InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                this.Invoke(new DelegateRefreshView(RefreshView));
                return;
            }
            // The type's text is only used as the button tooltip, which is set after the early
            // return below.
            string viewType = Common.SysConfigParam.Text(_sysConfig.ViewType);
            btnView.Image = imageListView.Images[Common.SysConfigParam.ViewTypeImage(_sysConfig.ViewType)];
            Panel viewWnd = null;
            switch (_sysConfig.ViewType)
            {
                case Common.SysConfigParam.View_Type.middle:
                    viewWnd = panelViewMiddle;
                    break;
                case Common.SysConfigParam.View_Type.small:
                    viewWnd = panelViewSmall;
                    break;
                case Common.SysConfigParam.View_Type.list:
                    viewWnd = panelViewList;
                    break;
                case Common.SysConfigParam.View_Type.gradation:
                    viewWnd = panelViewGrad;
                    break;
                case Common.SysConfigParam.View_Type.team:
                    viewWnd = panelViewTeam;
                    break;
            }
            // Display and zoom buttons apply only to the two cell views, middle and small.
            if (_sysConfig.ViewType == Common.SysConfigParam.View_Type.middle || _sysConfig.ViewType == Common.SysConfigParam.View_Type.small)
            {
                btnDisplay.Visible = true;
                btnZoom.Visible = true;
            }
            else
            {
                btnDisplay.Visible = false;
                btnZoom.Visible = false;
            }
            // Export appears only in IsQuavilor modes and only for the middle, small and list
            // views.
            if (Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee) == true)
            {
                if (_sysConfig.ViewType == Common.SysConfigParam.View_Type.middle || _sysConfig.ViewType == Common.SysConfigParam.View_Type.small || _sysConfig.ViewType == Common.SysConfigParam.View_Type.list)
                {
                    btnExport.Visible = true;
                }
                else
                {
                    btnExport.Visible = false;
                }
            }
            else
            {
                btnExport.Visible = false;
            }
            // The colour legend panels are shown for the same three views that display channel
            // state colours.
            if (_sysConfig.ViewType == Common.SysConfigParam.View_Type.middle || _sysConfig.ViewType == Common.SysConfigParam.View_Type.small || _sysConfig.ViewType == Common.SysConfigParam.View_Type.list)
            {
                foreach (KeyValuePair<Common.ChlColor.type, PanelEx> item in _dicColorPanel)
                {
                    item.Value.Visible = true;
                }
            }
            else
            {
                foreach (KeyValuePair<Common.ChlColor.type, PanelEx> item in _dicColorPanel)
                {
                    item.Value.Visible = false;
                }
            }
            barStatusCurrent.Refresh();
            // A ViewType with no case above leaves viewWnd null, so nothing is swapped.
            if (viewWnd == null || viewWnd == _currView)
                return;
            viewWnd.Dock = DockStyle.Fill;

            viewWnd.Visible = true;
            
            // The old view is hidden, and a cell panel's hover cell is cleared so no highlight
            // lingers when the panel is shown again.
            if (_currView != null)
            {
                _currView.Visible = false;
                if (_currView is PanelChlView)
                    (_currView as PanelChlView).SetMouseInCell(null, true);
            }
            btnView.Tooltip = viewType;
            _currView = viewWnd;
            _currView.Focus();
            // false keeps the existing cell selection when only the view type changed.
            UpdateChlView(false);
            RefreshStatusBar();
        }
        /// <summary>
        /// Ctrl+wheel zoom for the cell views. ModifierKeys must equal Control exactly, so
        /// Ctrl+Shift does nothing. BatterySize moves one step per event whatever the Delta size,
        /// and stays within 0..400: at 400 another scroll up leaves it at 400.
        /// </summary>
        private void OnPanelMouseWheel(MouseEventArgs e)
        {
            if (ModifierKeys != Keys.Control)
                return;
            if (_sysConfig.ViewType == Common.SysConfigParam.View_Type.middle || _sysConfig.ViewType == Common.SysConfigParam.View_Type.small)
            {
                if (e.Delta > 0)
                {
                    if (_sysConfig.BatterySize < 400)
                        _sysConfig.BatterySize++;
                }
                else
                {
                    if (_sysConfig.BatterySize > 0)
                        _sysConfig.BatterySize--;
                }
                btnZoom.Text = _sysConfig.BatterySize.ToString() + "%";
                RefreshChlView();
            }
        }
        private void OnBtnViewClick()
        {
            if (_sysConfig.sysSet.ListViewType.Count <= 0)
                return;
            // Advances to the next view type in ListViewType and wraps at the end. A current type
            // not in the list gives IndexOf -1, so the first entry is chosen. Example: [middle,
            // list, team] with team current gives index 3, which wraps to 0, so middle.
            int index = _sysConfig.sysSet.ListViewType.IndexOf(_sysConfig.ViewType) + 1;

            if (index >= _sysConfig.sysSet.ListViewType.Count)
            {
                index = 0;
            }

            _sysConfig.ViewType = _sysConfig.sysSet.ListViewType[index];

            RefreshView();
        }
        private void OnSubBtnViewClick(Common.SysConfigParam.View_Type t)
        {
            // Sets the view type directly, without checking that t is in ListViewType.
            _sysConfig.ViewType = t;
            RefreshView();
        }
    }
}
