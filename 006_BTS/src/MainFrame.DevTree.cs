/*
 * Runs the device tree's node events and its right-click menu in the main window, and carries out
 * the server and device actions those menu items start. When the tree menu opens, one handler per
 * menu item runs in a fixed sequence. Each handler sets its item's Visible, Enabled and
 * ToolTipText from the selected node's type, online state, Is9s flag and device type, the
 * configured start mode, and the rights checked through Allow. The action methods read
 * _currentClient, _sysConfig, the client dictionaries and _currNode, send requests through Client
 * and write an action log entry; the server actions also save the config. Both upgrade handlers
 * use IsMiniCellFixRunning to disable upgrades while a fixture of that device is in production or
 * BURN mode.
 */
using Common;
using Resource = Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using BTSCS;

using System.Runtime.InteropServices;
using static Common.SysSet;
using FixMode = Common.AutoLinePlusConfig.FixMode;
using SvrVersion = Common.Version.ServerVersion;


namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        #region 角色消息响应以及设备树事件响应

        private void OnNodeCollapse(DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Only NodeEx nodes that allow expansion get node.Refresh on collapse; other nodes,
            // and nodes of the plain library type, are ignored.
            NodeEx node = e.Node as NodeEx;
            if (node == null || !node.AllowExpand)
                return;
            node.Refresh();
        }

        private void OnNodeExpand(DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Same filter and the same Refresh call as OnNodeCollapse, so a node is refreshed on
            // both expand and collapse.
            NodeEx node = e.Node as NodeEx;
            if (node == null || !node.AllowExpand)
                return;
            node.Refresh();
        }

        private void OnNodeClick(DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            NodeEx node = e.Node as NodeEx;
            if (node == null || !node.AllowExpand)
                return;

            // The hit area is the node's bounds cut to the width of one imageListOnline image, so
            // only a click in a strip at the node's left edge toggles it. Example: with 16-pixel
            // images and Bounds.X of 40, clicks with X from 40 up to 56 toggle; a click on the
            // text does not.
            RectangleF rcBounds = node.Bounds;
            rcBounds.Width = imageListOnline.ImageSize.Width;
            if (rcBounds.Contains(e.X, e.Y))
            {
                node.Expanded = !node.Expanded;
            }
        }

        private void OnContextMenuStripDevTreeOpening(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                NodeEx node = advTree1.SelectedNode as NodeEx;
                // A selected node that is not a server, device or AbnormalDev node cancels the
                // menu outright. A null selection still opens it, and most handlers below then
                // hide their items.
                if (node != null && node.NodeType != NodeEx.type.server && node.NodeType != NodeEx.type.device && node.NodeType != NodeEx.type.AbnormalDev)
                {
                    e.Cancel = true;
                    return;
                }
                // Each handler sets its own item, or pair of items, afresh on every opening, so no
                // state passes from one handler to the next.
                OnOpeningAddSvr(node);
                OnOpeningDelSvr(node);
                OnOpeningDelOfflineDev(node);
                OnOpeningDelAllOfflineDev(node);
                OnOpeningUpdateZwjAll(node);
                OnOpeningModifyRemark(node);
                OnOpeningRestartZwj(node);
                OnOpeningUpdateXwjAll(node);
                OnOpeningViewZwjXwj(node);
                OnOpeningClearAlarm(node);
                OnOpeningVersion(node);
                OnOpeningModifyCombMap(node);
                OnOpeningViewMESBind(node);
                OnOpeningViewDevManager(node);
                OnOpeningViewSvrConfig(node);
                OnOpeningDevVerManager(node); //外总线发控板升级
            }
            catch (Exception ex)
            {
                // An exception in a handler is only logged and the menu is not cancelled. Items
                // handled after the failing handler keep the state they had at the last opening.
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 升级外总线发控板用

        private void OnOpeningDevVerManager(NodeEx node)
        {
            // Depends only on UpdateConfig and not on the node, so the two Ex upgrade items follow
            // that setting even when nothing is selected.
            if (UpdateConfig.Instance.IsDevEnabled)
            {
                StripMenuItemUpdateZwjEx.Visible = true;
                StripMenuItemUpdateXwjEx.Visible = true;
            }
            else
            {
                StripMenuItemUpdateZwjEx.Visible = false;
                StripMenuItemUpdateXwjEx.Visible = false;
            }
        }

        #endregion

        private void OnOpeningAddSvr(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }

            // Add server is offered only from a server node; with nothing selected, or on device
            // and AbnormalDev nodes, it is hidden.
            if (node.NodeType != NodeEx.type.server)
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }
            // Servers cannot be added or removed by hand in automatic line or Quavilor start
            // modes, because the server list is fixed there.
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) || SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                StripMenuItemAddSvr.Visible = false;
                return;
            }

            StripMenuItemAddSvr.Visible = true;
        }

        private void OnOpeningDelSvr(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }

            if (node.NodeType != NodeEx.type.server)
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) || SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                StripMenuItemDelSvr.Visible = false;
                return;
            }

            StripMenuItemDelSvr.Visible = true;
            // Enabled only while the tree has more than one top-level node, the same count
            // OnDelSvr checks, so the last server cannot be deleted from the menu.
            if (advTree1.Nodes.Count > 1)
                StripMenuItemDelSvr.Enabled = true;
            else
                StripMenuItemDelSvr.Enabled = false;

        }

        private void OnOpeningDelOfflineDev(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemDelOfflineDev.Visible = false;
                return;
            }
            // On device and AbnormalDev nodes the item is always visible; the branches below only
            // decide Enabled and the tooltip.
            if (node.NodeType != NodeEx.type.device && node.NodeType != NodeEx.type.AbnormalDev)
            {
                StripMenuItemDelOfflineDev.Visible = false;
                return;
            }

            StripMenuItemDelOfflineDev.Visible = true;
            // An online real device cannot be deleted. A Virtual device skips this check and stays
            // deletable while online, because for it OnDelOfflineDev_Click sends SendDelCombMap
            // instead of an offline-device delete.
            if (node.IsOnline && node.DeviceType != DevType.type.Virtual)
            {
                StripMenuItemDelOfflineDev.Enabled = false;
                StripMenuItemDelOfflineDev.ToolTipText = Resource.Resource.onlinee;
            }
            else
            {
                // Virtual devices need the DelVirMap right. Offline real devices need
                // DelOfflineDev, except Is9s nodes, where the item is shown disabled with the
                // disableSvrFunc tooltip.
                if (node.DeviceType == DevType.type.Virtual)  //315
                {
                    StripMenuItemDelOfflineDev.Enabled = Allow(UserManager.type.DelVirMap, StripMenuItemDelOfflineDev);
                }
                else
                {
                    if (node.Is9s)
                    {
                        StripMenuItemDelOfflineDev.Enabled = false;
                        StripMenuItemDelOfflineDev.ToolTipText = Resource.Resource.disableSvrFunc;
                    }
                    else
                    {
                        StripMenuItemDelOfflineDev.Enabled = Allow(UserManager.type.DelOfflineDev, StripMenuItemDelOfflineDev);
                    }
                }
            }
        }

        private void OnOpeningDelAllOfflineDev(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device && node.NodeType != NodeEx.type.AbnormalDev)
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
                return;
            }

            // Unlike the single-device item, this one ignores the online state and is hidden for
            // Virtual devices.
            if (node.DeviceType == DevType.type.Virtual) //315   隐藏该菜单
            {
                StripMenuItemDelAllOfflineDev.Visible = false;
            }
            else
            {
                if (node.Is9s)
                {
                    StripMenuItemDelAllOfflineDev.Visible = true;
                    StripMenuItemDelAllOfflineDev.Enabled = false;
                    StripMenuItemDelAllOfflineDev.ToolTipText = Resource.Resource.disableSvrFunc;
                }
                else
                {
                    StripMenuItemDelAllOfflineDev.Visible = true;
                    StripMenuItemDelAllOfflineDev.Enabled = Allow(UserManager.type.DelOfflineDev, StripMenuItemDelAllOfflineDev);
                }
            }
        }

        /*获取当前 minicell 的窗口提示是否是fix*/
        bool IsMiniCellFixRunning(DevType.type devType, UInt16 sDevID, out string strMsg)
        {
            // Returns true, with the reason in strMsg, when device sDevID of devType has a fixture
            // in production mode, or in BURN mode under the Plus window. strMsg starts empty, so
            // every false return leaves it empty. _miniCellWnd is checked first, and
            // _MiniCellPlusWnd only when _miniCellWnd is null; with neither window open the result
            // is false.
            int fixIndex;
            strMsg = string.Empty;
            // In QUAVILOR_ESS mode every device is reported as busy, with the Inquire text as the
            // reason, so the upgrade items built on this check are always disabled there.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QUAVILOR_ESS)
            {
                strMsg = Resource.Resource.Inquire;
                return true;
            }
            if (_miniCellWnd != null)
            {
                // A device of a different type from the one the auto-line window manages never
                // counts as busy, and POUCH_MINI mode skips the fixture check entirely.
                if (devType != _miniCellWnd.DeviceType)
                {

                    return false;
                }
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.POUCH_MINI)
                {
                    return false;
                }
                if (_miniCellWnd.AutoLineConfig.OneZwjSomeFix)
                {
                    // Fixtures are laid out FixCountEachDev per device in device order, with
                    // device IDs counted from 1. Example: sDevID 3 with 4 fixtures per device
                    // gives fixIndex 8, and indices 8 to 11 are checked.
                    fixIndex = (sDevID - 1) * _miniCellWnd.AutoLineConfig.FixCountEachDev;
                    int tempCount = _miniCellWnd.AutoLineConfig.FixCountEachDev;

                    // In CCMTB_CELL mode, a device whose ID is a multiple of DevCountEachPlc is
                    // the last one in its PLC and checks LastZwjFixCountInPlc fixtures instead.
                    // Example: DevCountEachPlc 3, sDevID 6 and 4 fixtures per device start at
                    // index 20 and use the last-device count.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CCMTB_CELL && sDevID % _miniCellWnd.AutoLineConfig.DevCountEachPlc == 0)
                    {
                        tempCount = _miniCellWnd.AutoLineConfig.LastZwjFixCountInPlc;
                    }
                    for (int i = 0; i < tempCount; i++)
                    {
                        // Indices at or past the end of ListFixStatus are skipped, so a short
                        // status list just means fewer fixtures get checked.
                        if ((fixIndex + i) < _miniCellWnd.ListFixStatus.Count)
                        {
                            if (_miniCellWnd.ListFixStatus[fixIndex + i].Modee == AutoLine.FixtureStatus.Mode.production)
                            {
                                strMsg = Resource.Resource.ExistProductionMode;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // With one fixture per device, GetFixID maps the device to its fixture index.
                    // An index at or past the list's count is treated as no busy fixture.
                    fixIndex = _miniCellWnd.AutoLineConfig.GetFixID(sDevID);
                    if (fixIndex < _miniCellWnd.ListFixStatus.Count)
                    {
                        if (_miniCellWnd.ListFixStatus[fixIndex].Modee == AutoLine.FixtureStatus.Mode.production)
                        {
                            strMsg = Resource.Resource.ExistProductionMode;
                            return true;
                        }
                    }
                }


            }
            else
                if (_MiniCellPlusWnd != null)
                {
                    // The Plus window takes its device type, its fixture-to-device mapping and its
                    // statuses from the ConfigVariable singleton, not from the window object.
                    if (devType != AutoLineLogistics.Static.ConfigVariable.Instance.devType)
                    {
                        return false;
                    }
                    foreach (var fixDevice in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(t => t.DevID == sDevID))
                    {
                        // FixID in the mapping counts from 1, hence the -1. Every fixture mapped
                        // to sDevID is checked, and the first one in BURN mode makes the device
                        // busy.
                        if (AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[fixDevice.FixID - 1].Modee == Common.AutoLinePlusConfig.FixMode.Mode.BURN)
                        {
                            strMsg = Resource.Resource.ExistProductionMode;
                            return true;
                        }
                    }

                }
            return false;

        }
        private void OnOpeningUpdateZwjAll(NodeEx node)
        {
            // The update-all item and the 8X item are handled together; both are hidden on
            // non-device nodes, for Virtual devices and for Is9s nodes.
            if (node == null)
            {
                StripMenuItemUpdateZwjAll.Visible = false;
                StripMenuItemUpdateZwj8X.Visible = false;
            }
            else
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemUpdateZwjAll.Visible = false;
                StripMenuItemUpdateZwj8X.Visible = false;
            }
            else if (node.DeviceType == DevType.type.Virtual) //315 forbidden
            {
                StripMenuItemUpdateZwj8X.Visible = false;
                StripMenuItemUpdateZwjAll.Visible = false;
            }
            else
            {
                if (node.Is9s)
                {
                    StripMenuItemUpdateZwj8X.Visible = false;
                    StripMenuItemUpdateZwjAll.Visible = false;
                }
                else
                {
                    StripMenuItemUpdateZwjAll.Visible = true;
                    if (node.IsOnline)
                    {
                        // 8X is offered only for an online S2 device whose DevVer starts with
                        // 4S_2, since IndexOf returns 0 only for a prefix match, and only when
                        // TestSimuIni.EnableUpgrade2Xto8X allows it.
                        if (node.DeviceType == DevType.type.S2 && node.DevVer.IndexOf("4S_2") == 0)
                        {
                            if (TestSimuIni.EnableUpgrade2Xto8X())
                            {
                                StripMenuItemUpdateZwj8X.Visible = true;
                            }
                            else
                            {
                                StripMenuItemUpdateZwj8X.Visible = false;
                            }
                        }
                        else
                        {
                            StripMenuItemUpdateZwj8X.Visible = false;
                        }
                        // Both items are gated on the UpdateZwj right; when 8X is hidden, its
                        // Enabled value has no visible effect.
                        StripMenuItemUpdateZwjAll.Enabled = Allow(UserManager.type.UpdateZwj, StripMenuItemUpdateZwjAll);
                        StripMenuItemUpdateZwj8X.Enabled = Allow(UserManager.type.UpdateZwj, StripMenuItemUpdateZwj8X);
                    }
                    else
                    {
                        StripMenuItemUpdateZwjAll.Enabled = false;
                        StripMenuItemUpdateZwjAll.ToolTipText = Resource.Resource.offline;
                        StripMenuItemUpdateZwj8X.Visible = false;
                        // Returning here skips the fixture check, so only online devices can be
                        // disabled by IsMiniCellFixRunning.
                        return;
                    }
                }
            }
            string strMsg;

            // Runs last, so a busy fixture overrides the Enabled value that Allow gave and
            // replaces the tooltip with the reason. Nodes that reach here with the item hidden
            // still get the item's state changed, but it stays invisible.
            if (node != null && IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
            {
                StripMenuItemUpdateZwjAll.Enabled = false;
                StripMenuItemUpdateZwjAll.ToolTipText = strMsg;
            }
        }

        private void OnOpeningModifyRemark(NodeEx node)
        {
            if (node == null)
            {
                MenuItemModifyRemark.Visible = false;
                return;
            }
            // Every auto-line start mode hides remark editing except GRIPPER_3GRADE. Otherwise the
            // item is offered on server and device nodes but not on AbnormalDev nodes.
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) && _sysConfig.sysSet.StartModee != SystemSet.StartMode.GRIPPER_3GRADE)
            {
                MenuItemModifyRemark.Visible = false;
                return;
            }

            if (node.NodeType == NodeEx.type.server || node.NodeType == NodeEx.type.device)
            {
                if (node.Is9s)
                {
                    MenuItemModifyRemark.Visible = true;
                    MenuItemModifyRemark.Enabled = false;
                    MenuItemModifyRemark.ToolTipText = Resource.Resource.disableSvrFunc;
                }
                else
                {
                    MenuItemModifyRemark.Visible = true;
                    MenuItemModifyRemark.Enabled = Allow(UserManager.type.DevRemark, MenuItemModifyRemark);
                }
            }
            else
            {
                MenuItemModifyRemark.Visible = false;
            }
            return;
        }

        private void OnOpeningRestartZwj(NodeEx node)
        {
            // Same pattern as the view and version items: hidden without a device node and for
            // Virtual devices, shown disabled for Is9s nodes, and enabled only when online and the
            // RestartZwj right is granted.
            if (node == null)
            {
                StripMenuItemRestartZwj.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemRestartZwj.Visible = false;
                return;
            }
            if (node.DeviceType == DevType.type.Virtual)  //315 forbidden
            {
                StripMenuItemRestartZwj.Visible = false;
                return;
            }

            if (node.Is9s)
            {
                StripMenuItemRestartZwj.Visible = true;
                StripMenuItemRestartZwj.Enabled = false;
                StripMenuItemRestartZwj.ToolTipText = Resource.Resource.disableSvrFunc;
            }
            else
            {
                StripMenuItemRestartZwj.Visible = true;
                if (node.IsOnline)
                {
                    StripMenuItemRestartZwj.Enabled = Allow(UserManager.type.RestartZwj, StripMenuItemRestartZwj);
                }
                else
                {
                    StripMenuItemRestartZwj.Enabled = false;
                    StripMenuItemRestartZwj.ToolTipText = Resource.Resource.offline;
                }
            }
        }

        private void OnOpeningUpdateXwjAll(NodeEx node)
        {
            // Follows OnOpeningUpdateZwjAll for a single item under the UpDateXwj right. The Is9s
            // and offline branches return before the fixture check, so only an online device can
            // be disabled by IsMiniCellFixRunning.
            if (node == null)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemUpdateXwjAll.Visible = false;
            }
            else if (node.DeviceType == DevType.type.Virtual) //315  forbidden
            {
                StripMenuItemUpdateXwjAll.Visible = false;
            }
            else
            {
                if (node.Is9s)
                {
                    StripMenuItemUpdateXwjAll.Visible = true;
                    StripMenuItemUpdateXwjAll.Enabled = false;
                    StripMenuItemUpdateXwjAll.ToolTipText = Resource.Resource.disableSvrFunc;
                    return;
                }
                else
                {
                    StripMenuItemUpdateXwjAll.Visible = true;
                    if (node.IsOnline)
                    {
                        StripMenuItemUpdateXwjAll.Enabled = Allow(UserManager.type.UpDateXwj, StripMenuItemUpdateXwjAll);
                    }
                    else
                    {
                        StripMenuItemUpdateXwjAll.Enabled = false;
                        StripMenuItemUpdateXwjAll.ToolTipText = Resource.Resource.offline;
                        return;
                    }
                }
            }
            string strMsg;

            // As in the Zwj handler, a busy fixture overrides the result of Allow and puts its
            // reason in the tooltip.
            if (node != null && IsMiniCellFixRunning(node.DeviceType, node.DevID, out strMsg))
            {
                StripMenuItemUpdateXwjAll.Enabled = false;
                StripMenuItemUpdateXwjAll.ToolTipText = strMsg;
            }
        }

        private void OnOpeningViewZwjXwj(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }

            if (node.DeviceType == DevType.type.Virtual) //315   forbidden
            {
                StripMenuItemViewZwjXwj.Visible = false;
                return;
            }

            if (node.Is9s)
            {
                StripMenuItemViewZwjXwj.Visible = true;
                StripMenuItemViewZwjXwj.Enabled = false;
                StripMenuItemViewZwjXwj.ToolTipText = Resource.Resource.disableSvrFunc;
            }
            else
            {
                StripMenuItemViewZwjXwj.Visible = true;
                if (node.IsOnline)
                {
                    StripMenuItemViewZwjXwj.Enabled = Allow(UserManager.type.SetZwjXwj, StripMenuItemViewZwjXwj);
                }
                else
                {
                    StripMenuItemViewZwjXwj.Enabled = false;
                    StripMenuItemViewZwjXwj.ToolTipText = Resource.Resource.offline;
                }
            }
        }
        private void OnOpeningClearAlarm(NodeEx node)
        {
            // Unlike the other device items there is no Virtual check here, so Virtual devices get
            // clear alarm under the same online and ResetAlarm rules.
            if (node == null)
            {
                StripMenuItemClearAlarm.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemClearAlarm.Visible = false;
                return;
            }

            if (node.Is9s)
            {
                StripMenuItemClearAlarm.Visible = true;
                StripMenuItemClearAlarm.Enabled = false;
                StripMenuItemClearAlarm.ToolTipText = Resource.Resource.disableSvrFunc;
            }
            else
            {
                StripMenuItemClearAlarm.Visible = true;
                if (node.IsOnline)
                {
                    StripMenuItemClearAlarm.Enabled = Allow(UserManager.type.ResetAlarm, StripMenuItemClearAlarm);
                }
                else
                {
                    StripMenuItemClearAlarm.ToolTipText = Resource.Resource.offline;
                    StripMenuItemClearAlarm.Enabled = false;
                }
            }
        }
        private void OnOpeningVersion(NodeEx node)
        {
            // Requires an online device node that is neither Virtual nor Is9s, plus the
            // ViewVersion right.
            if (node == null)
            {
                StripMenuItemVersion.Visible = false;
                return;
            }
            if (node.NodeType != NodeEx.type.device)
            {
                StripMenuItemVersion.Visible = false;
                return;
            }
            if (node.DeviceType == DevType.type.Virtual) //315 forbidden
            {
                StripMenuItemVersion.Visible = false;
                return;
            }

            if (node.Is9s)
            {
                StripMenuItemVersion.Visible = true;
                StripMenuItemVersion.Enabled = false;
                StripMenuItemVersion.ToolTipText = Resource.Resource.disableSvrFunc;
            }
            else
            {
                StripMenuItemVersion.Visible = true;
                if (node.IsOnline)
                {
                    StripMenuItemVersion.Enabled = Allow(UserManager.type.ViewVersion, StripMenuItemVersion);
                }
                else
                {
                    StripMenuItemVersion.ToolTipText = Resource.Resource.offline;
                    StripMenuItemVersion.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Not called from OnContextMenuStripDevTreeOpening. It ignores its event args and only
        /// gates MenuItemAddCombMap on the AddVirMap right.
        /// </summary>
        private void OnOpeningCombMap(System.ComponentModel.CancelEventArgs e)
        {
            MenuItemAddCombMap.Enabled = Allow(UserManager.type.AddVirMap, MenuItemAddCombMap);
        }

        private void OnOpeningModifyCombMap(NodeEx node)
        {
            // Modify comb map exists only on Virtual device nodes and requires SetVirMap;
            // AbnormalDev nodes never get it.
            if (node != null && node.NodeType == NodeEx.type.device && node.DeviceType == DevType.type.Virtual)  //315
            {
                MenuItemModifyCombMap.Visible = true;
                MenuItemModifyCombMap.Enabled = Allow(UserManager.type.SetVirMap, MenuItemModifyCombMap);
            }
            else
            {
                MenuItemModifyCombMap.Visible = false;
            }
        }

        private void OnOpeningViewMESBind(NodeEx node)
        {
            if (node == null)
            {
                StripMenuItemViewMESBind.Visible = false;
            }
            else
            {
                if (node.NodeType == NodeEx.type.device)
                {
                    // Visible only on device nodes while the start mode is MES_f06.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MES_f06)
                    {
                        StripMenuItemViewMESBind.Visible = true;
                    }
                    else
                    {
                        StripMenuItemViewMESBind.Visible = false;
                    }
                }
                else
                {
                    StripMenuItemViewMESBind.Visible = false;
                }
            }

            // Enabled is decided separately from visibility, from the online flag alone, so a
            // hidden item still gets an Enabled state and tooltip. The empty tooltip clears any
            // earlier devOffline text.
            if (node != null && node.IsOnline)
            {
                StripMenuItemViewMESBind.Enabled = true;
                StripMenuItemViewMESBind.ToolTipText = "";
            }
            else
            {
                StripMenuItemViewMESBind.Enabled = false;
                StripMenuItemViewMESBind.ToolTipText = Resource.Resource.devOffline;
            }
        }

        private void OnOpeningViewDevManager(NodeEx node)
        {
            if (node == null)
            {
                MenuItemDevManager.Visible = false;
            }
            else
            {
                // The device manager is offered only on server nodes.
                if (node.NodeType == NodeEx.type.server)
                {
                    MenuItemDevManager.Visible = true;
                }
                else
                {
                    MenuItemDevManager.Visible = false;
                }
            }

            // A null or offline node gets the svrOffline tooltip even when it is a device node,
            // where the item is hidden anyway.
            if (node == null || !node.IsOnline)
            {
                MenuItemDevManager.Enabled = false;
                MenuItemDevManager.ToolTipText = Resource.Resource.svrOffline;
                return;
            }
            if (node.Is9s)
            {
                MenuItemDevManager.Enabled = false;
                MenuItemDevManager.ToolTipText = Resource.Resource.disableSvrFunc;
            }
            else
            {
                MenuItemDevManager.Enabled = Allow(UserManager.type.AssetManager, MenuItemDevManager);
            }
        }

        private void OnOpeningViewSvrConfig(NodeEx node)
        {
            if (node == null)
            {
                MenuItemSvrConfig.Visible = false;
                return;
            }

            // Shown only for a non-Is9s server at the loopback IP whose SvrVersion is at least
            // WithMySvrCfg. The enums are compared as int, so the check relies on the numeric
            // order of the ServerVersion members.
            if (node.NodeType != NodeEx.type.server)
            {
                MenuItemSvrConfig.Visible = false;
            }
            else if (node.SvrIP != "127.0.0.1" || node.Is9s)
            {
                MenuItemSvrConfig.Visible = false;
            }
            else
            {
                if ((int)node.SvrVersion >= (int)SvrVersion.WithMySvrCfg)
                {
                    MenuItemSvrConfig.Visible = true;
                }
                else
                {
                    MenuItemSvrConfig.Visible = false;
                }
            }

            // Enablement is worked out even when the item is hidden; an online server also needs
            // the Admin right.
            if (!node.IsOnline)
            {
                MenuItemSvrConfig.Enabled = false;
                MenuItemSvrConfig.ToolTipText = Resource.Resource.svrOffline;
                return;
            }

            MenuItemSvrConfig.Enabled = Allow(UserManager.type.Admin, MenuItemSvrConfig);
        }

        private void OnAddSvr()
        {
            AddSvr addSvr = new AddSvr();
            // ListSvr receives the live AllSvrList instance, the same list the new entry is
            // appended to after OK.
            addSvr.ListSvr = _sysConfig.AllSvrList;
            DialogResult ret = addSvr.ShowDialog();
            addSvr.Dispose();
            if (ret != DialogResult.OK)
                return;

            // The IP is stored in the server list and remark map before the node is added, and the
            // config is saved last so a failed dialog changes nothing. The remark is keyed by the IP
            // alone, as the server node's remark window and the alarm list key it.
            _sysConfig.AllSvrList.Add(addSvr.SvrIP);
            _sysConfig.DicSvrRemark[addSvr.SvrIP.Split(':')[0]] = addSvr.Remark;
            AddSvrNode(addSvr.SvrIP);

            // The user string stays empty when the current client is not a Client.
            string user = "";
            Client tmpClient = _currentClient as Client;
            if (tmpClient != null)
            {
                user = tmpClient.UserInfo.UserStr;
            }
            // The add is logged with an empty channel list and the remark as the last argument.
            LogAction.WriteLine(LogAction.LogType.AddSvr, user, addSvr.SvrIP, new List<Channel>(), addSvr.Remark);
            SaveConfig();
        }

        private void OnDelSvr()
        {
            // At least one top-level node must remain, matching the Enabled rule in
            // OnOpeningDelSvr.
            if (advTree1.Nodes.Count <= 1)
                return;

            NodeEx selectedSvr = advTree1.SelectedNode as NodeEx;
            if (selectedSvr == null || selectedSvr.NodeType != NodeEx.type.server)
                return;

            advTree1.Nodes.Remove(selectedSvr);
            // AllSvrList is pruned by SvrIPPort, the ip:port form that OnAddSvr stores and splits
            // on ':'. The client dictionaries below are keyed by SvrIP.
            _sysConfig.AllSvrList.Remove(selectedSvr.SvrIPPort);

            // Is9s servers keep their connection in _dicClient9 and others in _dicClient. The
            // client is disposed before its entry is removed, and a missing entry is simply
            // skipped.
            if (selectedSvr.Is9s)
            {
                if (_dicClient9.ContainsKey(selectedSvr.SvrIP))
                {
                    _dicClient9[selectedSvr.SvrIP].Dispose();
                    _dicClient9.Remove(selectedSvr.SvrIP);
                }
            }
            else
            {
                if (_dicClient.ContainsKey(selectedSvr.SvrIP))
                {
                    _dicClient[selectedSvr.SvrIP].Dispose();
                    _dicClient.Remove(selectedSvr.SvrIP);
                }
            }

            string user = "";
            Client tmpClient = _currentClient as Client;
            if (tmpClient != null)
            {
                user = tmpClient.UserInfo.UserStr;
            }
            LogAction.WriteLine(LogAction.LogType.DelSvr, user, selectedSvr.SvrIPPort);
            SaveConfig();
        }

        private void OnDevManager()
        {
            Client tmpClient = _currentClient as Client;
            if (tmpClient != null)
            {
                // Opens the asset manager modally, bound to the current Client; when there is no
                // Client, nothing happens.
                AssetManager assetManager = new AssetManager();
                assetManager.Client = tmpClient;
                assetManager.ShowDialog();
            }
        }

        private void OnDelOfflineDev_Click()
        {
            // Works on _currNode rather than the tree's selected node, and repeats the menu's
            // node-type checks before sending anything.
            if (_currNode == null)
                return;

            if (_currNode.NodeType != NodeEx.type.device && _currNode.NodeType != NodeEx.type.AbnormalDev)
                return;

            Client tmpClient = _currentClient as Client;
            if (tmpClient == null)
                return;

            if (_currNode.DeviceType == DevType.type.Virtual)  //315
            {
                // Virtual devices ask for confirmation first; the real-device path below deletes
                // without asking.
                DialogResult ret = MessageBox.Show(Resource.Resource.makeSureDelete, Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ret != DialogResult.Yes)  //no
                    return;

                // The comb map is read before the delete is sent, so the log can list the mapped
                // channels. Each Channel holds the real device, unit and channel, with the comb
                // channel ID as text in Barcode and the comb unit ID in RealChlID, the same layout
                // OnAddCombMap_Click logs.
                List<CombMap> ListCombMap = tmpClient.LookForCombMap(_currNode.DevID);
                List<Channel> ListChannel = new List<Channel>();
                foreach (var combMap in ListCombMap)
                {
                    Channel channel = new Channel();
                    channel.DevType = (DevType.type)combMap.DevType;
                    channel.DevID = (UInt16)combMap.RealDevID;
                    channel.UnitID = combMap.RealUnitID;
                    channel.ChlID = combMap.RealChlID;
                    channel.Barcode = Convert.ToString(combMap.CombChlID);
                    channel.RealChlID = (int)combMap.CombUnitID;
                    ListChannel.Add(channel);
                }
                tmpClient.SendDelCombMap(_currNode.DevID);
                LogAction.WriteLine(LogAction.LogType.DelCombMap, tmpClient.UserInfo.UserStr, _currNode.DevID.ToString(), ListChannel, "");
            }
            else
            {
                // An online real device is left untouched, mirroring the disabled menu state.
                if (_currNode.IsOnline)
                {
                    return;
                }

                tmpClient.SendDelOfflineDev(_currNode.DeviceType, _currNode.DevID);
                LogAction.WriteLine(LogAction.LogType.DelOfflineDev, tmpClient.UserInfo.UserStr, _currNode.DeviceType.ToString(), new List<Channel>(), _currNode.DevID.ToString());

                // The tree node is removed locally right after the request is sent, without
                // waiting for a reply. The Virtual branch leaves the tree unchanged here.
                RemoveAdvTreeNode(_currNode);
            }
        }
        private void RemoveAdvTreeNode(DevComponents.AdvTree.Node node)
        {
            // Parent and previous sibling are captured before removal, while the node is still
            // linked. Selection then moves to the previous sibling, or to the parent when the
            // removed node was first. The node must have a parent, since parent.Nodes is used
            // directly.
            DevComponents.AdvTree.Node parent = node.Parent;
            DevComponents.AdvTree.Node prevNode = node.PrevNode;

            parent.Nodes.Remove(node);
            if (prevNode != null)
            {
                advTree1.SelectedNode = prevNode;
            }
            else
            {
                advTree1.SelectedNode = parent;
            }

        }
        private void OnAddCombMap_Click()
        {
            // Creates a Virtual device through two dialogs. First AddCombDevID, given the existing
            // Virtual IDs, supplies the new DevID and Remark; then the supper map view assigns Bts
            // channels to it. Nothing is logged or sent unless both dialogs return OK.
            Client tmpClient = _currentClient as Client;
            if (tmpClient == null)
            {
                return;
            }

            List<int> ListExitDevID = tmpClient.LookForAllDevID(DevType.type.Virtual);
            CurrentView.ChlView.AddCombDevID isAdd = new CurrentView.ChlView.AddCombDevID();
            isAdd.ListExitDevID = ListExitDevID;
            DialogResult ret = isAdd.ShowDialog();
            isAdd.Dispose();
            if (ret != DialogResult.OK)
                return;

            //以32为单位添加虚拟柜Supper通道
            ChlMap.ChlSupperMapView supperChlMapViewerAdd = new ChlMap.ChlSupperMapView();//当前的虚拟柜
            supperChlMapViewerAdd.InitSupperMap(32, 32);

            // Every Bts channel becomes a MapNodeChl built from its display unit and channel IDs.
            // This same list instance is handed to the viewer as ListMap and read again after the
            // viewer closes.
            List<Channel> ListChl = tmpClient.LookForAllChls(DevType.type.Bts);
            List<MapNodeChl> ListSupperCurrMapChl = new List<MapNodeChl>();
            foreach (var ch in ListChl)
            {
                ListSupperCurrMapChl.Add(new MapNodeChl(ch.DevType, ch.DevID, (uint)ch.UnitIDDisplay, (uint)ch.ChlIDDisplay));
            }

            supperChlMapViewerAdd.ListMap = ListSupperCurrMapChl;
            // Channels already used by each existing Virtual device are passed to
            // AddExitNotCurrMap with their real device type, device, unit and channel.
            foreach (int devID in ListExitDevID)
            {
                List<CombMap> tmpListCombMap = tmpClient.LookForCombMap(devID);
                foreach (var combchl in tmpListCombMap)
                {
                    supperChlMapViewerAdd.AddExitNotCurrMap((DevType.type)combchl.DevType, combchl.RealDevID, combchl.RealUnitID, combchl.RealChlID);
                }

            }
            ret = supperChlMapViewerAdd.ShowDialog();
            supperChlMapViewerAdd.Dispose();
            if (ret == DialogResult.OK)
            {
                List<CombMap> ListcombMapToDev = new List<CombMap>();
                List<Channel> ListChannel = new List<Channel>();
                //处理虚拟柜信息
                foreach (var node in ListSupperCurrMapChl)
                {
                    if (node.IsMapedInOtherCombDev)  //已经映射了其他虚拟柜
                        continue;
                    if (node.IsMaped)   //已经映射了当前设置的虚拟柜
                    {
                        // Each ID is cast to byte, which keeps only its low 8 bits; for example,
                        // 300 becomes 44. The real side comes from the node's SupperMapReal values
                        // and the comb side from its MapChannel.
                        CombMap combMap = new CombMap();
                        combMap.DevType = (byte)node.SupperMapRealDevType; //原始设备
                        combMap.CombDevID = (byte)isAdd.DevID;
                        combMap.CombUnitID = (byte)node.MapChannel.MapUnitID;
                        combMap.CombChlID = (byte)node.MapChannel.MapChlID;
                        combMap.RealDevID = (byte)node.SupperMapRealDevID;  //原始设备
                        combMap.RealUnitID = (byte)node.SupperMapRealUnitID;
                        combMap.RealChlID = (byte)node.SupperMapRealChlID;
                        ListcombMapToDev.Add(combMap);

                        // The log channel uses the same layout as the Virtual delete: comb channel
                        // ID as text in Barcode, comb unit ID in RealChlID.
                        Channel channel = new Channel();
                        channel.DevType = (DevType.type)combMap.DevType;
                        channel.DevID = (UInt16)combMap.RealDevID;
                        channel.UnitID = combMap.RealUnitID;
                        channel.ChlID = combMap.RealChlID;
                        channel.Barcode = Convert.ToString(combMap.CombChlID);
                        channel.RealChlID = (int)combMap.CombUnitID;
                        ListChannel.Add(channel);
                    }
                }
                if (ListcombMapToDev.Count < 0)
                    return;

                LogAction.WriteLine(LogAction.LogType.AddCombMap, tmpClient.UserInfo.UserStr, isAdd.DevID.ToString(), ListChannel, "");
                // The remark key joins _currNode's server IP, the enum name Virtual and the new
                // device ID with underscores; device ID 5, for example, gives a key ending in
                // _Virtual_5.
                string key = _currNode.SvrIP + "_" + DevType.type.Virtual + "_" + isAdd.DevID;
                _sysConfig.DicDevRemark[key] = isAdd.Remark;

                // The log entry and remark are written before the map is sent, and the config is
                // not saved here.
                tmpClient.SendSetCombMap(isAdd.DevID, ListcombMapToDev);
            }
        }


        #endregion
    }
}
