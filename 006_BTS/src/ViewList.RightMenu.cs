/*
 * Builds the channel list's right-click menu from configuration and dispatches menu clicks,
 * shortcut keys and double-clicks to the matching channel command. InitRightMenu must run first:
 * it creates _contextMenuStripChlView, nests items under their parent items and wires both the
 * top-level and drop-down click events to ContextMenuStripChlView_ItemClicked. Each time the menu
 * opens, every item and its direct children are refreshed against the current node, client and
 * channel selection. Clicks and shortcut keys both end in OnRigthMenu, a switch that mostly
 * forwards to ChlViewRightMenu static handlers. The grid's copy, barcode paste and double-click
 * handlers work on dataGridView and _listChl directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using Common;
using Common.Resource;
using System.Management;
using BTS.DownLoad;
using System.Net.NetworkInformation;
using CommonCtrl;
using System.Security.Policy;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
namespace BTS
{
	public partial class ViewList : Form
	{
#region 子控件事件
        /// <summary>
        /// Must run before the menu is shown, since it creates _contextMenuStripChlView and
        /// attaches its Opening and ItemClicked handlers; any exception is only logged, which can
        /// leave the menu partly built.
        /// </summary>
        public void InitRightMenu()
        {
            try
            {
                // Holds only items that have a submenu, keyed by their menu type, so later
                // children can find their parent. A parent must come before its children in
                // AllRigthMenuType to be found here.
                var dic = new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem>();
                _contextMenuStripChlView = new ContextMenuStrip();
                _contextMenuStripChlView.Opening += contextMenuStripChlView_Opening;
                // True while the last thing added to the top level is a separator; it collapses
                // runs of separator entries into one. Because it starts false, a separator entry
                // that comes before any item still adds a leading separator.
                bool isSeperator = false;
                // Walks every known menu type in AllRigthMenuType order, so that order, not the
                // order of ListDisplayRightMenu, decides where each displayed item appears.
                foreach (SysConfigParam.RightMenuType t in SysConfigParam.AllRigthMenuType)
                {
                    // Only types listed in the configured display list become menu items; any
                    // other type except the separator entry is dropped.
                    if (_sysConfig.sysSet.ListDisplayRightMenu.Contains(t))
                    {
                        // 参数涉及到头文件的结构体，使用泛型无法传递参数，需要显示指定参数类型
                        SysConfigParam.ToolStripRightMenuItem menuItem = new SysConfigParam.ToolStripRightMenuItem();
                        // The enum name becomes the item name, so each item can be matched back to
                        // its RightMenuType by name as well as by T.
                        menuItem.Name = t.ToString();
                        menuItem.ShowShortcutKeys = false;
                        menuItem.T = t;
                        // A shortcut key is set only when one is configured for this type. The key
                        // itself is handled in dataGridView_KeyDown, not by the menu, which is why
                        // ShowShortcutKeys is false.
                        if (_sysConfig.sysSet.DicRightMenuShortKey.ContainsKey(t))
                        {
                            menuItem.ShortKey = _sysConfig.sysSet.DicRightMenuShortKey[t].Key;
                        }
                        // Runs only after T and ShortKey are assigned, so whatever Refresh derives
                        // from them sees the final values.
                        menuItem.Refresh();
                        // Only types that own a submenu are registered as parents, and clicks
                        // inside their drop-down are routed to the same click handler as top-level
                        // items.
                        if (SysConfigParam.AllSubRightMenuType.ContainsKey(t))
                        {
                            dic[t] = menuItem;
                            menuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripChlView_ItemClicked);
                        }
                        // A child is nested only if its parent was already created in this loop.
                        // If the parent is hidden by configuration, or comes later in the order,
                        // the child is placed at the top level instead.
                        if (SysConfigParam.ParentRigthMenuTable.ContainsKey(t))
                        {
                            if (dic.ContainsKey(SysConfigParam.ParentRigthMenuTable[t]))
                            {
                                dic[SysConfigParam.ParentRigthMenuTable[t]].DropDownItems.Add(menuItem);
                            }
                            else
                            {
                                // A top-level item clears the separator flag, so the next
                                // separator entry adds a new separator.
                                _contextMenuStripChlView.Items.Add(menuItem);
                                isSeperator = false;
                            }
                        }
                        else
                        {
                            _contextMenuStripChlView.Items.Add(menuItem);
                            isSeperator = false;
                        }
                        // Skips the separator branch below, which is reached only for the
                        // separator type when it is not in the display list.
                        continue;
                    }
                    else if (t == SysConfigParam.RightMenuType.Spector)
                    {
                        // With separator entries A, B and C in a row and no item between them,
                        // only A adds a ToolStripSeparator; B and C see the flag still true.
                        if (isSeperator == false)
                        {
                            ToolStripSeparator seperator = new ToolStripSeparator();
                            _contextMenuStripChlView.Items.Add(seperator);
                        }
                        isSeperator = true;
                        continue;
                    }
                }


                // The copy item is added last on every build, whatever ListDisplayRightMenu
                // contains, so the grid copy command is always in the menu.
                SysConfigParam.ToolStripRightMenuItem menuCopy = new SysConfigParam.ToolStripRightMenuItem(); ;
                menuCopy.Name = SysConfigParam.RightMenuType.ClickCopy.ToString();
                menuCopy.ShowShortcutKeys = false;
                menuCopy.T = SysConfigParam.RightMenuType.ClickCopy;
                menuCopy.Refresh();
                menuCopy.DropDownItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripChlView_ItemClicked);
                _contextMenuStripChlView.Items.Add(menuCopy);

                // Top-level clicks and submenu clicks (wired above through DropDownItemClicked)
                // share one handler.
                _contextMenuStripChlView.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripChlView_ItemClicked);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles clicks from both the main strip and any submenu; in both cases e.ClickedItem is
        /// the item that was clicked.
        /// </summary>
        private void ContextMenuStripChlView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                SysConfigParam.ToolStripRightMenuItem menuItem = e.ClickedItem as SysConfigParam.ToolStripRightMenuItem;
                // Separators and any item that is not a ToolStripRightMenuItem are ignored.
                if (menuItem == null)
                {
                    return;
                }
                // The selection and current channel are read at click time, so the command acts on
                // the grid state when the item is clicked, not when the menu opened.
                List<Channel> listChl = LookForSelectChl();
                Channel currChl = LookForCurrChl();
                // A parent item with a submenu leaves the strip open so its drop-down stays
                // usable. Any other item closes the menu before its command runs, so dialogs do
                // not open under the menu.
                if (!SysConfigParam.AllSubRightMenuType.ContainsKey(menuItem.T))
                {
                    _contextMenuStripChlView.Hide();
                }
                // The clicked item is passed on because some commands read its drop-down items.
                OnRigthMenu(menuItem.T, currChl, listChl, menuItem);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Cancelling when no tree node is selected keeps the menu from opening at all, so later
        /// handlers can rely on _currNode being set when a menu item is clicked.
        /// </summary>
        private void contextMenuStripChlView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (_currNode == null)
                {
                    e.Cancel = true;
                    return;
                }

                List<Channel> listChl = LookForSelectChl();
                Channel currChl = LookForCurrChl();

                // Refreshes each top-level item and then its direct children with the same node,
                // client and selection. Deeper nesting is not visited, which matches the single
                // level of nesting InitRightMenu builds.
                foreach (var v in _contextMenuStripChlView.Items)
                {
                    if (v is SysConfigParam.ToolStripRightMenuItem)
                    {
                        ChlViewRightMenu.OnMenuChlViewOpening((SysConfigParam.ToolStripRightMenuItem)v, _sysConfig, _currentClient, _currNode, currChl, listChl, false);
                        // Only ToolStripRightMenuItem children are passed on; separators and other
                        // item types in a drop-down are skipped.
                        foreach (var item in ((SysConfigParam.ToolStripRightMenuItem)v).DropDownItems)
                        {
                            if (item is SysConfigParam.ToolStripRightMenuItem menuItem)
                            {
                                ChlViewRightMenu.OnMenuChlViewOpening(menuItem, _sysConfig, _currentClient, _currNode, currChl, listChl, false);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Gives configured shortcut keys the same effect as clicking the menu item, with a null
        /// menu item, but without the Opening refresh or its _currNode check.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                List<Channel> listChl = LookForSelectChl();
                Channel currChl = LookForCurrChl();

                // Each configured entry whose modifiers and key both match is run, so two menu
                // types bound to the same combination both fire, in dictionary order. With Ctrl
                // held and C pressed, only entries stored with Ctrl as modifiers and C as key
                // match.
                foreach (var v in _sysConfig.sysSet.DicRightMenuShortKey)
                {
                    if (v.Value.ModifierKeys == Control.ModifierKeys && v.Value.Key == e.KeyCode)
                    {
                        OnRigthMenu(v.Key, currChl, listChl, null);
                    }
                }
                // Raises the save request after every key press in the grid, whether or not any
                // shortcut matched.
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// menuItem is null when the call comes from a shortcut key. The BMS frame cases then
        /// pass a drop-down count of 0.
        /// </summary>
        private void OnRigthMenu(SysConfigParam.RightMenuType t, Channel currChl, List<Channel> listChl, SysConfigParam.ToolStripRightMenuItem menuItem)
		{


			// Most cases forward to the ChlViewRightMenu handler of the same name; they differ in
			// which of the current channel, the selection, all channels (LookForAllChl) or the
			// node they pass.
			switch (t)
			{
				case SysConfigParam.RightMenuType.StartSingle:
					// Start Single picks its start procedure from the configured start mode: the
					// simple mode opens the status control box, the two step modes use their own
					// starters, and every other mode uses the plain single start.
					if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Simple)
					{
						ChlViewRightMenu.ViewStatusControlBox(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), this._currNode);
					}
					else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CloudStep)
					{
						ChlViewRightMenu.OnMenuStartSingleDS_CloudStep(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), this._currNode,false);
					}
					else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.NetWorkStep )
					{
						ChlViewRightMenu.OnMenuNetStepStart(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), this._currNode, false);
					}
					else
					{
						ChlViewRightMenu.OnMenuStartSingle(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), _currNode ,false);
					}
					break;
				case SysConfigParam.RightMenuType.CycleStart:
                    ChlViewRightMenu.OnMenuCycleStart(_sysConfig, _currentClient, currChl, listChl, false);
					break;
				case SysConfigParam.RightMenuType.StopSingle:
					ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, false, true);
					break;
				case SysConfigParam.RightMenuType.StartAll:
					ChlViewRightMenu.OnMenuStartAll(_sysConfig, _currNode , _currentClient, currChl, LookForAllChl(), false);
					break;
				case SysConfigParam.RightMenuType.StartFloor:
					// Start Floor passes null for the channel list, so the handler works from the
					// node and current channel only.
					ChlViewRightMenu.OnMenuStartFloor(_sysConfig, _currNode, _currentClient, currChl, null, false);
					break;
				case SysConfigParam.RightMenuType.StopAll:
					// Goes through the local wrapper, which decides from the node's device type
					// how to stop every channel in the view.
					OnMenuStopAll(_currentClient, currChl, LookForAllChl());
					break;
				case SysConfigParam.RightMenuType.Parall:
                    // Parallel and temperature box commands get the menu item itself, which is
                    // null when the command comes from a shortcut key.
                    ChlViewRightMenu.OnMenuParall(_sysConfig, _currentClient, menuItem, this._currNode, listChl);
					break;
				case SysConfigParam.RightMenuType.FreeParall:
                    ChlViewRightMenu.OnMenuFreeParall(_sysConfig, _currentClient, menuItem, this._currNode, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.SetTempBox:
                    ChlViewRightMenu.OnMenuSetTempBox(_sysConfig, _currentClient, menuItem,_currNode, listChl);
					break;
				case SysConfigParam.RightMenuType.FreeTempBox:
                    ChlViewRightMenu.OnMenuFreeTempBox(_sysConfig, _currentClient, menuItem,_currNode, currChl ,listChl);
					break;
				case SysConfigParam.RightMenuType.Continue:
                    ChlViewRightMenu.OnMenuContinue(_sysConfig, _currentClient, currChl, listChl);
					break;
                case SysConfigParam.RightMenuType.ContinueHis:
                    ChlViewRightMenu.OnMenuHisContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.ContinueHisMult:
                    ChlViewRightMenu.OnMenuHisContinueMult(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.NegativePressureContinue:
                    ChlViewRightMenu.OnMenuNegativePressureContinue(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.Jump:
                    ChlViewRightMenu.OnMenuJump(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.JumpNext:
                    ChlViewRightMenu.OnMenuJumpNext(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.Move:
                    ChlViewRightMenu.OnMenuMove(_sysConfig, _currentClient, currChl, listChl,this._currNode);
					break;
				case SysConfigParam.RightMenuType.ResetStep:
                    ChlViewRightMenu.OnMenuResetStep(_sysConfig, _currentClient, currChl, listChl, this._currNode);
					break;
                case SysConfigParam.RightMenuType.ResetBarcode:
                    // After the handler runs, the grid's own items for the selected channels get
                    // their barcode cleared and HaveBarcode reset, so the view shows the reset
                    // without waiting for new data.
                    ChlViewRightMenu.OnMenuResetBarcode(_sysConfig, _currentClient, listChl, this);
					foreach (Channel item in listChl)
					{
						// Items are found by server IP plus channel; a channel with no matching
						// grid item is skipped.
						ListChlItem chl = this.LookForChl(item.SvrIP, item);
						if (chl != null)
						{
							chl.Barcode = "";
                            chl.HaveBarcode =false;
						}
					}
					break;
				case SysConfigParam.RightMenuType.CopyChl:
                    ChlViewRightMenu.OnMenuChlCopy(_sysConfig, _currentClient, currChl, listChl, _currNode);
					break;
                case SysConfigParam.RightMenuType.LockChl:
                    ChlViewRightMenu.OnMenuLock(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.UnLockChl:
                    ChlViewRightMenu.OnMenuUnLocK(_sysConfig, _currentClient, currChl, listChl);
                    break;

                case SysConfigParam.RightMenuType.LightChl:
                    ChlViewRightMenu.OnMenuLight(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.UnLightChl:
                    ChlViewRightMenu.OnMenuUnLight(_sysConfig, _currentClient, currChl, listChl);
                    break;

                case SysConfigParam.RightMenuType.ResetAlarm:
					this.OnMenuResetAlarm(this._currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.BoardMap:
                    ChlViewRightMenu.OnMenuMap(_sysConfig, _currentClient, this._currNode);
					break;
				case SysConfigParam.RightMenuType.ChlInfo:
					// Passes the product version as text, as the data and export commands below
					// also do.
					ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currChl, listChl, ProductVersion.ToString());
					break;
				case SysConfigParam.RightMenuType.CleaFlag:
                    ChlViewRightMenu.OnMenuCLearFlag(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.AutoBackup:
					ChlViewRightMenu.OnMenuAutoBackup(_sysConfig, _currentClient, listChl, currChl);
					break;
				case SysConfigParam.RightMenuType.ExportNda:
					ChlViewRightMenu.OnMenuSaveAsNda(_sysConfig, _currentClient, listChl, _downLoadWnd,ProductVersion.ToString());
					break;
				case SysConfigParam.RightMenuType.ExportExcel:
					ChlViewRightMenu.OnMenuSaveAsExcel(_sysConfig, _currentClient, listChl, _downLoadWnd,ProductVersion.ToString());
					break;
				case SysConfigParam.RightMenuType.ExportNdaPause:
                    // The two pause exports use every channel of the current node, not the grid
                    // selection.
                    ChlViewRightMenu.OnMenuSaveAsNdaPause(_sysConfig, _currentClient, _currNode.ListChl, _downLoadWnd, ProductVersion.ToString());
					break;
				case SysConfigParam.RightMenuType.ExportExcelPause:
					ChlViewRightMenu.OnMenuSaveAsExcelPause(_sysConfig, _currentClient, _currNode.ListChl, _downLoadWnd, ProductVersion.ToString());
					break;
				case SysConfigParam.RightMenuType.ExportReport:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.Report, false);
					break;
				case SysConfigParam.RightMenuType.ExportOcvReport:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd,ProductVersion.ToString(), SystemDA.ExportType.OcvReport, false);
					break;
				case SysConfigParam.RightMenuType.ExportDetail:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.Detail, false);
					break;
				case SysConfigParam.RightMenuType.ExportOcvDetail:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.OcvDetail, false);
					break;
				case SysConfigParam.RightMenuType.ExportLog:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.Log, false);
					break;
				case SysConfigParam.RightMenuType.ExportXlsx:
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString(), SystemDA.ExportType.Xlsx, false);
					break;
				case SysConfigParam.RightMenuType.ExportJmReport:
					ChlViewRightMenu.OnMenuJmReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString());
					break;
				case SysConfigParam.RightMenuType.NfExportReport:
					ChlViewRightMenu.OnMenuNFReport(_sysConfig, _currentClient, listChl, _downLoadWnd, ProductVersion.ToString());
					break;
				case SysConfigParam.RightMenuType.Export:
					// The serial number of the first selected channel's grid item is passed along.
					// With no selection, or no matching item, an empty string is passed.
					string strSN = string.Empty;
					if (listChl.Count > 0)
					{
						ViewList.ListChlItem chl = this.LookForChl(listChl[0].SvrIP, listChl[0]);
						if (chl != null)
						{
							strSN = chl.SN;
						}
					}
                    ChlViewRightMenu.OnMenuExport(_sysConfig, _currentClient, listChl, strSN);
					break;
				case SysConfigParam.RightMenuType.ExportDcIR:
					ChlViewRightMenu.OnMenuDCIR(_sysConfig, _currentClient, listChl, true);
					break;
				case SysConfigParam.RightMenuType.ExportBco:
					ChlViewRightMenu.OnMenuBCO(_sysConfig, _currentClient, listChl, true);
					break;
				case SysConfigParam.RightMenuType.ExportGf:
					ChlViewRightMenu.OnMenuGF(_sysConfig, _currentClient, listChl, true);
					break;
				case SysConfigParam.RightMenuType.ExportCyclePause:
					// Builds the version label for the cycle pause report from the product version
					// and fixed text; this report works from the node rather than a channel list.
					string BTSVersion = string.Format("BTSClient {0}({1})(R3)", this.ProductVersion.ToString(), "2023.10.31");
					ChlViewRightMenu.OnCyclePauseReport(_sysConfig, _currentClient, _currNode, BTSVersion);
					break;
				case SysConfigParam.RightMenuType.ExportCurveCompare:
                    ChlViewRightMenu.OnMenuCurveCompare(_sysConfig, _currentClient, listChl, true);
					break;
                case SysConfigParam.RightMenuType.ExportRss:
                    // Same first-selected-channel serial number lookup as the Export case, falling
                    // back to an empty string.
                    string sn = string.Empty;
                    if (listChl.Count > 0)
                    {
                        ViewList.ListChlItem chl = this.LookForChl(listChl[0].SvrIP, listChl[0]);
                        if (chl != null)
                        {
                            sn = chl.SN;
                        }
                    }
                    ChlViewRightMenu.OnMenuRss(_sysConfig, _currentClient, listChl, sn, false);
                    break;
                case SysConfigParam.RightMenuType.UnitSet:
					// The grid units are refreshed and OnUnitSet is raised only when the unit
					// dialog reports a change, so listeners are not notified when it is cancelled.
					if (ChlViewRightMenu.OnMenuSetUnit(_sysConfig, _currentClient, listChl))
					{
						this.RefreshUnit();
						if (this.OnUnitSet != null)
						{
							this.OnUnitSet(this, new EventArgs());
						}
					}
					break;
				case SysConfigParam.RightMenuType.ViewLog:
                    ChlViewRightMenu.OnMenuViewLog(_sysConfig, _currentClient, currChl, listChl);
					break;
				case SysConfigParam.RightMenuType.ViewData:
                    ChlViewRightMenu.OnMenuViewData(_sysConfig, _currentClient, currChl, listChl, _downLoadWnd, ProductVersion.ToString());
					break;
                case SysConfigParam.RightMenuType.ReservePausePoint:
                    ChlViewRightMenu.OnMenuSetReservePause(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CancelReservePausePoint:
                    ChlViewRightMenu.OnMenuCancelReservePause(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.EnablePausePreTime:
                    ChlViewRightMenu.OnMenuEnablePausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CancelPausePreTime:
                    ChlViewRightMenu.OnMenuCancelPausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.StartMES:
                    ChlViewRightMenu.OnMenuStartMES(_sysConfig, _currentClient, currChl, listChl, LookForAllChl(), _currNode);
                    break;
                case SysConfigParam.RightMenuType.MBStart:
                    ChlViewRightMenu.OnMenuMBStart(_sysConfig, _currNode, _currentClient, currChl, LookForAllChl(), false);
                    break;
                // 增加发送bms数据帧
                case SysConfigParam.RightMenuType.SendBmsData:
                    // The drop-down item count is passed to the handler. A null menu item
                    // (shortcut key) gives a count of 0, as does an item with no drop-down
                    // entries.
                    ChlViewRightMenu.OnSendBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, null == menuItem ? 0 : menuItem.DropDownItems.Count);
                    break;
                // 增加全部发送bms数据帧 
                case SysConfigParam.RightMenuType.AllSendBmsData:
                    ChlViewRightMenu.OnAllSendBin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 增加发送dbc模板 
                case SysConfigParam.RightMenuType.SendDbcGeneral:
                    ChlViewRightMenu.OnSendDbcGeneral(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 增加停止发送bms数据帧
                case SysConfigParam.RightMenuType.StopSendBmsData:
                    // Same drop-down count rule as sending a BMS frame: 0 when the command comes
                    // from a shortcut key.
                    ChlViewRightMenu.OnStopBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, null == menuItem ? 0 : menuItem.DropDownItems.Count);
                    break;
                // 增加全部停止发送bms数据帧
                case SysConfigParam.RightMenuType.AllStopSendBmsData:
                    ChlViewRightMenu.OnAllStopBms(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 增加停止发送数据帧
                case SysConfigParam.RightMenuType.StopSendBmsDataOld:
                    ChlViewRightMenu.OnStopSendCanData(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 增加can通用设置
                case SysConfigParam.RightMenuType.CanCommonSettings:
                    ChlViewRightMenu.OnCommonSet(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 增加发送数据帧
                case SysConfigParam.RightMenuType.AllSendBmsData485:
                    ChlViewRightMenu.OnSendRs485Bin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 增加停止发送数据帧
                case SysConfigParam.RightMenuType.StopSendBmsData485:
                    ChlViewRightMenu.OnStopSendRs485Data(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 查看数据帧历史发送记录
                case SysConfigParam.RightMenuType.ShowDataHistory:
                    ChlViewRightMenu.OnBinDataHistory(_sysConfig, _currentClient, currChl, listChl);
                    break;
                // 设置条码和打印次数
                case SysConfigParam.RightMenuType.SetBarcodePrtCount:
                    ChlViewRightMenu.OnMenuBarcodeAndPrtCount(_sysConfig, _currentClient, currChl, listChl);
                    break;
				case SysConfigParam.RightMenuType.ClickCopy:
                    // The copy command copies the grid's selected cells; it does not use the
                    // channel arguments.
                    OnCopy();
					break;
				case SysConfigParam.RightMenuType.BusIndex_Map:
					// The map views act on the current node only, not on any channel selection.
					ChlViewRightMenu.OnBusIndexMap(_sysConfig, _currentClient, this._currNode);
					break;
                case SysConfigParam.RightMenuType.WaterMap:
                    ChlViewRightMenu.OnWaterMap(_sysConfig, _currentClient, this._currNode);
                    break;
                case SysConfigParam.RightMenuType.PressureMap:
                    ChlViewRightMenu.OnPressureMap(_sysConfig, _currentClient, this._currNode);
                    break;
                case SysConfigParam.RightMenuType.HeightGuageMap:
                    ChlViewRightMenu.OnHeightGuageMap(_sysConfig, _currentClient, this._currNode);
                    break;
                case SysConfigParam.RightMenuType.TempModeMap:
                    ChlViewRightMenu.OnTempModeMap(_sysConfig, _currentClient, this._currNode);
                    break;
                case SysConfigParam.RightMenuType.WaterOpen:
                    // Water open and close pass the node as well as the current channel and
                    // selection.
                    ChlViewRightMenu.OnWaterOpen(_sysConfig, _currentClient, this._currNode, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.WaterClose:
                    ChlViewRightMenu.OnWaterClose(_sysConfig, _currentClient, this._currNode, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.OldMBStart:
                    ChlViewRightMenu.OnMenuOldMBStart(_sysConfig, _currNode, _currentClient, currChl, LookForAllChl(), false);
                    break;
                case SysConfigParam.RightMenuType.MBManualStart:
                    ChlViewRightMenu.OnMenuMBManualStart(_sysConfig, _currNode, _currentClient, currChl, LookForAllChl(), false);
                    break;
                case SysConfigParam.RightMenuType.MBBarcodeStart:
                    // Barcode start is the only MB start that also gets the selection besides all
                    // channels.
                    ChlViewRightMenu.OnMenuMBBarcodeStart(_sysConfig, _currNode, _currentClient, currChl, LookForAllChl(), listChl, false);
                    break;
                case SysConfigParam.RightMenuType.OneKeyParall:
                    // One-key parallel acts on every channel in the view, while the one-key free
                    // variant below uses the selection.
                    ChlViewRightMenu.OnMenuOneKeyParall(_sysConfig, _currentClient, menuItem, this._currNode, LookForAllChl());
                    break;
                case SysConfigParam.RightMenuType.OneKeyFreeParall:
                    ChlViewRightMenu.OnMenuOneKeyFreeParall(_sysConfig, _currentClient, menuItem, this._currNode, listChl);
                    break;
                case SysConfigParam.RightMenuType.AuxCANBusIndex_Map:
                    ChlViewRightMenu.OnAuxCANBusIndexMap(_sysConfig, _currentClient, this._currNode);
                    break;
            }
		}
        /// <summary>
        /// Picks the stop path by node type. Callers pass every channel of the view as listChl. A
        /// device node of any type other than BTS_S300 is stopped through the node-level stop-all,
        /// while a BTS_S300 device or a non-device node gets a single stop over all those channels.
        /// </summary>
        private void OnMenuStopAll(IClient client, Channel currChl, List<Channel> listChl)
        {
            // _currNode is read without a null check; with a shortcut key it can be reached
            // without the Opening check, and the caller's catch logs the exception.
            if (_currNode.NodeType == NodeEx.type.device && _currNode.DeviceType.ToString() != "BTS_S300")
            {
                ChlViewRightMenu.OnMenuStopAll(_sysConfig, client, this._currNode, currChl);
            }
            else
            {
                ChlViewRightMenu.OnMenuStopSingle(_sysConfig, client, currChl, listChl, false, true);
            }
        }

        /// <summary>
        /// Thin wrapper that adds the stored configuration to the reset-alarm call.
        /// </summary>
        private void OnMenuResetAlarm(IClient client, Channel chl, List<Channel> listChl)
        {
            ChlViewRightMenu.OnMenuResetAlarm(_sysConfig, client, chl, listChl);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveConfig()
        {
            // Raises OnSaveConfig only when something has subscribed; with no subscriber nothing
            // is saved here.
            if (OnSaveConfig != null)
            {
                OnSaveConfig(this, new EventArgs());
            }
        }
        #region Datagridview

        /// <summary>
        /// Menu handler that shares the copy logic with the ClickCopy right-menu command.
        /// </summary>
        private void MenuCopy_Click(object sender, EventArgs e)
        {
            OnCopy();
        }
        /// <summary>
        /// Copies the selected cells as tab-separated text with CRLF line ends, laid out as in the
        /// grid.
        /// </summary>
        private void OnCopy()
        {
            try
            {
                // With no selection the clipboard is set to an empty string instead of being left
                // unchanged.
                if (dataGridView.SelectedCells.Count <= 0)
                {
                    Clipboard.SetDataObject("", true);
                    return;
                }
                // Start values for the smallest and largest row and column of the selection; top
                // and left start high so the first cell replaces them.
                Int32 top = 100000;
                Int32 bottom = 0;
                Int32 left = 100000;
                Int32 right = 0;
                // 行列缓存
                Dictionary<int, Dictionary<int, DataGridViewCell>> dicCell = new Dictionary<int, Dictionary<int, DataGridViewCell>>();
                // Columns that have at least one selected cell in any row; other columns inside
                // the rectangle are left out of the output.
                List<Int32> listLieIndex = new List<Int32>();
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex < top)
                    {
                        top = cell.RowIndex;
                    }
                    if (cell.RowIndex > bottom)
                    {
                        bottom = cell.RowIndex;
                    }
                    if (cell.ColumnIndex < left)
                    {
                        left = cell.ColumnIndex;
                    }
                    if (cell.ColumnIndex > right)
                    {
                        right = cell.ColumnIndex;
                    }

                    if (!dicCell.ContainsKey(cell.RowIndex))
                    {
                        dicCell[cell.RowIndex] = new Dictionary<int, DataGridViewCell>();
                    }
                    if (!dicCell[cell.RowIndex].ContainsKey(cell.ColumnIndex))
                    {
                        dicCell[cell.RowIndex][cell.ColumnIndex] = cell;
                    }
                    if (!listLieIndex.Contains(cell.ColumnIndex))
                    {
                        listLieIndex.Add(cell.ColumnIndex);
                    }
                    
                }
                string s = string.Empty;
                // Only rows that contain a selected cell produce a line. With cells (2,1) and
                // (4,3) selected, top=2, bottom=4, left=1, right=3 and the columns are {1,3}; row
                // 3 is skipped, row 2 gives its value, a tab and an empty field, and row 4 gives
                // an empty field, a tab and its value.
                for (Int32 i = top; i <= bottom; ++i)
                {
                    if (dicCell.ContainsKey(i))
                    {
                        for (Int32 j = left; j <= right; ++j)
                        {
                            // Hidden columns are left out even if some of their cells are
                            // selected.
                            if (dataGridView.Columns[j].Visible)
                            {
                                if (listLieIndex.Contains(j))
                                {
                                    // A column that is selected elsewhere but not in this row
                                    // still gets an empty field, so columns stay lined up; a null
                                    // value also gives an empty field.
                                    if (dicCell[i].ContainsKey(j) && dicCell[i][j].Value!=null)
                                    {
                                        s += dicCell[i][j].Value.ToString() ;
                                    }
                                    // A tab follows every included field except the one in the
                                    // rightmost selected column.
                                    if (j != right)
                                    {
                                        s += "\t";
                                    }
                                }
                            }
                        }
                        s += "\r\n";
                    }
                }
                // The second argument keeps the text on the clipboard after the application exits.
                Clipboard.SetDataObject(s, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Menu handler that pastes clipboard lines as barcodes.
        /// </summary>
        private void menuScanBarcodePaste_Click(object sender, EventArgs e)
        {
            OnPaste();
        }

        /// <summary>
        /// Writes clipboard lines as barcodes into the channels from the current row downwards,
        /// then saves them and repaints the grid.
        /// </summary>
        private void OnPaste()
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    return;
                }
                String strInput = Clipboard.GetText();

                // If the text contains any character from this set, nothing is pasted; the message
                // lists the set and the method returns.
                string exceptionChar = "^\\/:*?\"<>|";
                for (int i = 0; i < strInput.Length; i++)
                {
                    if (exceptionChar.Contains(strInput.Substring(i, 1)))
                    {
                        MessageBox.Show(string.Format("{0}:\n{1}", Resource.ExceptionChar, exceptionChar));
                        return;
                    }
                }
                // Lines are split on LF and empty lines are dropped; the Trim below removes the CR
                // of CRLF text and any surrounding spaces.
                string[] strBarcode = strInput.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Int32 row = dataGridView.CurrentCell.RowIndex;
                Int32 index = 0;
                // Grid rows map to _listChl by index. Starting at current row 5 with three lines,
                // rows 5, 6 and 7 get them; the loop stops when the lines or the grid rows run
                // out, whichever comes first.
                for (; row < dataGridView.RowCount; ++row)
                {
                    if (index >= strBarcode.Count())
                    {
                        break;
                    }
                    _listChl[row].Chl.Barcode = strBarcode[index].Trim();
                    index += 1;
                }
                // The new barcodes are saved before the grid is invalidated, so the repaint reads
                // the updated channel objects.
                SaveNewBarcode();
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("menuScanBarcodePaste_Click {0}", ex.ToString()));
            }
        }

        #endregion

        /// <summary>
        /// Opens the channel info for the current channel and selection, but only with a
        /// Network.Client connection and on a data row.
        /// </summary>
        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                Network.Client client = _currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }
                // Header clicks give a negative row and are ignored, as is any row past the end of
                // _listChl.
                if (e.RowIndex >= 0 && e.RowIndex < _listChl.Count)
                {
                    // 双击查看通道信息
                    ListParamCol c = dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex] as ListParamCol;
                    // The column is taken from the current cell, not from the event; a
                    // double-click on a switch column does nothing, so it is not turned into an
                    // info request.
                    if (c != null && c.ColType == ListParam.type.sw)
                    {
                        return;
                    }
                    // Keeps asking for a login until the user has the view-channel-info right for
                    // that row's channel. If the password dialog returns false the method returns
                    // without showing anything.
                    while (!ChlViewRightMenu.Allow(client, UserManager.type.ViewChlInfo, _listChl[e.RowIndex].Chl, null))
                    {
                        if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.Login, UserManager.type.ViewChlInfo))
                        {
                            return;
                        }
                    }
                    // The info shown is for the current channel and selection, read after any
                    // login, not only for the clicked row.
                    Channel currChl = LookForCurrChl();
                    List<Channel> listChl = LookForSelectChl();
                    ChlViewRightMenu.OnMenuChlInfo(_sysConfig, client, currChl, listChl, ProductVersion.ToString());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
#endregion

	}
}
