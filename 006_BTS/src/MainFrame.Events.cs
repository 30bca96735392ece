/*
 * Handles the main window's user events and its periodic alarm decision. HandleScanAllChannels
 * walks every BTS4000 device and channel of the current client. It takes the highest configured
 * alarm grade among working channels whose protection code is not excluded, then drives the shared
 * CommonAlarmVoice.Instance through its bBeep flag, its alarm-info list and the SetAlarm and
 * SetChlsAlarm calls. The other handlers serve the view buttons, the device tree, the current and
 * history tabs, the context menus and the toolbar; most forward to On... methods of the class, or
 * open a dialog that edits _sysConfig and call SaveConfig on OK. They share _currentClient,
 * _currNode and _sysConfig, and three fields (_updateWin, _delHisWnd, _nwCaliUIWnd) each hold one
 * long-lived window that is reused or replaced across clicks. Most handlers catch every exception
 * and only log it through Common.LogFile.LogErr, so a failure leaves the form running.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Network;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BTS.common;
using Common;
using System.IO;
using System.Diagnostics;

namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        #region 报警

        /// <summary>
        /// 报警
        /// </summary>
        private void HandleScanAllChannels()
        {
            // The whole scan sits in one try block, so an exception anywhere is logged and the
            // rest of this pass, including the final SetChlsAlarm call, is skipped.
            try
            {
                // bBeep is cleared at the start of each scan so it is recomputed from the present
                // channel states; if the scan throws afterwards it stays cleared.
                CommonAlarmVoice.Instance.bBeep = false;
                // These three flags and iGrade are declared once outside the device loop, so a
                // value set while scanning one device carries over to every later device in the
                // same scan.
                bool bSpecialChl = false;//是否有指定通道特殊报警
                bool bNormalChl = false;//是否有指定通道第一报警
                bool bPrtCode = false;//是否有指定防空报警

                // Only BTS4000 devices are looked up, so channels of other device types never
                // influence the alarm.
                List<Device> devs = this._currentClient.LookForAllDev(Common.DevType.type.BTS4000);
                int iGrade = 0;
                // bNoTip is true for 10 seconds after _noTipChlTime, and during that window the
                // channels listed in _noTipChl are skipped. For example, if _noTipChlTime was set
                // 4 seconds ago, 4 < 10 and the listed channels are ignored; 12 seconds later
                // every channel is considered again.
                bool bNoTip = ((DateTime.Now - this._noTipChlTime).TotalSeconds < 10);
                foreach (Device dev in devs)
                {
                    // Offline devices are skipped unless the start mode passes SystemSet.IsWX, in
                    // which case their channels are still scanned.
                    if (!dev.IsOnline && !Common.SystemSet.IsWX(this._sysConfig.sysSet.StartModee))
                    {
                        continue;
                    }
                    List<Common.Channel> chls = this._currentClient.LookForChls(dev.DevType, dev.DevID);
                    foreach (Common.Channel chl in chls)
                    {
                        // bWork decides whether a channel may raise an alarm at all, and the rule
                        // depends on the start mode.
                        bool bWork = false;
                        // In BATTERY mode and in modes accepted by IsWX, a channel in Run or Fault
                        // always counts as working.
                        if (this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BATTERY /*电芯*/
                            || Common.SystemSet.IsWX(this._sysConfig.sysSet.StartModee))
                        {
                            if (chl.WorkTypee == WorkType.type.Run ||
                                chl.WorkTypee == WorkType.type.Fault)
                            {
                                bWork = true;
                            }
                        }
                        else
                        {
                            // In every other mode, Run always counts, while a Fault channel counts
                            // only when its VoiceLightState is non-zero.
                            if (chl.WorkTypee == WorkType.type.Run || (chl.WorkTypee == WorkType.type.Fault && chl.VoiceLightState != 0))
                            {
                                bWork = true;
                            }
                        }




                        if (bWork)
                        {
                            // A working channel is skipped only when the quiet window is active
                            // and the channel is in _noTipChl. List.Contains compares with the
                            // channel type's Equals, so the list must hold those channel objects
                            // or equal ones.
                            if ((!bNoTip || (!this._noTipChl.Contains(chl))))
                            {
                                int iPrtCode = (int)chl.PrtCode;
                                // Protection codes listed in ListPrtCode are excluded completely:
                                // they neither raise the grade nor set any flag.
                                if (!this._sysConfig.ListPrtCode.Contains((int)iPrtCode))
                                {
                                    // The grade is the maximum of the configured voice grades over
                                    // all alarming channels of all devices. For example, channels
                                    // with grades 2 and 5 leave iGrade at 5. A code missing from
                                    // dicLogGrade_voice still alarms but adds no grade, so iGrade
                                    // can stay 0.
                                    if (this._sysConfig.dicLogGrade_voice.ContainsKey((uint)iPrtCode))
                                    {
                                        int temp = this._sysConfig.dicLogGrade_voice[(uint)iPrtCode];
                                        if (temp > iGrade)
                                        {
                                            iGrade = temp;
                                        }
                                    }

                                    // bPrtCode is set for every non-excluded code, the special
                                    // ones included, and later tells SetChlsAlarm whether any
                                    // channel alarms.
                                    bPrtCode = true;
                                    //特殊通道报警优先级最高，需要报警时单独处理
                                    if (iPrtCode == 250 || iPrtCode == 251 || iPrtCode == 136 /*通道防错报警*/)
                                    {
                                        // For the three special codes, the channel's device type,
                                        // device ID, unit ID and code are appended to
                                        // lstAlarmInfo, and bSpecialChl is set.
                                        CommonAlarmVoice.AlarmChlInfo chlinfo = new CommonAlarmVoice.AlarmChlInfo(chl.DevType, chl.DevID, chl.UnitID, chl.PrtCode);
                                        CommonAlarmVoice.Instance.lstAlarmInfo.Add(chlinfo);
                                        bSpecialChl = true;
                                        // break leaves only the channel loop: the remaining
                                        // channels of this device are not scanned, but later
                                        // devices still are.
                                        break;
                                    }
                                    else
                                    {
                                        // Any other non-excluded code marks a normal alarm.
                                        bNormalChl = true;
                                    }
                                }

                                
                            }
                        }
                    }

                    //部分类型打开报警，部分类型关闭声音
                    if (!CommonAlarmVoice.Instance.bBeep && bNormalChl && !bSpecialChl)
                    {
                        // bBeep is switched on once a normal channel has been seen and no special
                        // channel has been seen so far. Because both flags persist across devices,
                        // a special channel on an earlier device keeps bBeep off for the rest of
                        // the scan, while one found on a later device does not undo a bBeep
                        // already set.
                        CommonAlarmVoice.Instance.bBeep = true;
                    }

                  
                }

                // _currGrade holds the grade from the previous scan. When the grade changes,
                // SetAlarm is called with false and the default file before the new grade is
                // stored; with an unchanged grade this call is skipped.
                if (this._currGrade != iGrade)
                {
                    CommonAlarmVoice.Instance.SetAlarm(false, "fangkongjingbao.wav");
                    this._currGrade = iGrade;
                }

                //报警
                string wavName = "fangkongjingbao.wav";
                // The sound file is looked up by grade in dicgradePath and falls back to the
                // default file when the grade has no entry, which includes grade 0 unless 0 is
                // configured.
                if (this._sysConfig.dicgradePath.ContainsKey(iGrade))
                {
                    wavName = this._sysConfig.dicgradePath[iGrade];
                }

                // Runs on every completed scan, whether or not anything alarms, passing bPrtCode
                // and the chosen file.
                CommonAlarmVoice.Instance.SetChlsAlarm(bPrtCode, wavName);
            }
            catch (Exception ex)
            {
                // Errors are logged with their full text and never reach the code that called the
                // scan.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 界面操作事件
        /// <summary>
        /// Rebuilds the view drop-down from ListViewType, one ButtonItem per configured view, and
        /// makes sure the current view type is one of them.
        /// </summary>
        private void InitViewBtn()
        {
            // Clearing first lets this run again after the list changes without duplicating items.
            this.btnView.SubItems.Clear();
            foreach (Common.SysConfigParam.View_Type view in /*优化视图分类*/this._sysConfig.sysSet.ListViewType)
            {

                // Name and Text both come from SysConfigParam.Text(view). BtnView_Click maps Name
                // back with TextToViewType, so these two functions must round-trip for a click to
                // select the right view.
                MainFrame.ViewButtonItem buttonItem = new MainFrame.ViewButtonItem()
                {
                    GlobalItem = false,
                    ImageIndex = 0,
                    Image = this.imageListView.Images[Common.SysConfigParam.ViewTypeImage(view)],
                    Name = Common.SysConfigParam.Text(view),
                    Text = Common.SysConfigParam.Text(view),
                };

                // ViewType is stored on the item too, but the click handler goes by Name.
                buttonItem.ViewType = view;
                buttonItem.Click += new EventHandler(this.BtnView_Click);
                this.btnView.SubItems.Add(buttonItem);
            }

            //未知的默认显示状态
            if (!this._sysConfig.sysSet.ListViewType.Contains(this._sysConfig.ViewType) && this._sysConfig.sysSet.ListViewType.Count > 0)
            {
                // An unlisted current view falls back to the first listed one; with an empty list
                // the current view is left as it is and no buttons exist.
                this._sysConfig.ViewType = this._sysConfig.sysSet.ListViewType[0];
            }
        }

        private void BtnView_Click(object sender, EventArgs e)
        {
            ButtonItem buttonItem = sender as ButtonItem;
            // Any sender that is not a ButtonItem is ignored.
            if (buttonItem == null)
            {
                return;
            }
            // The view type is recovered from the item's Name, which InitViewBtn set from
            // SysConfigParam.Text.
            Common.SysConfigParam.View_Type viewType = Common.SysConfigParam.TextToViewType(buttonItem.Name);
            this.OnSubBtnViewClick(viewType);
        }
        /// <summary>
        /// Forwards wheel scrolling on the view button to OnPanelMouseWheel; like most handlers
        /// below, it logs and swallows any exception.
        /// </summary>
        private void BtnView_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                this.OnPanelMouseWheel(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Handles a click on the main view button itself, as distinct from its sub-items, which
        /// BtnView_Click handles.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnBtnViewClick();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Relays a FormationCmdTypes command raised by a channel view to OnChlViewEvent, passing
        /// its sender and arguments unchanged.
        /// </summary>
        private void panelViewSmall_FormationCmdEvent(BTS.ChlView.FormationCmdTypes cmdType, object sender, EventArgs e)
        {
            try
            {
                this.OnChlViewEvent(cmdType, sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Double-clicks on a channel view go to OnChlViewMouseDoubleClick.
        /// </summary>
        private void panelViewSmall_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.OnChlViewMouseDoubleClick(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Key presses on the channel view go to OnChlViewKeyDown; the view must have focus, which
        /// panelChlView_Click gives it.
        /// </summary>
        private void PanelViewMiddle_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.OnChlViewKeyDown(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A change of selection in the channel view only refreshes the status bar.
        /// </summary>
        private void PanelViewMiddle_SelectChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshStatusBar();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles a fixture chosen in the mini-cell window by selecting the matching fixture node
        /// of the current client in the device tree.
        /// </summary>
        private void _miniCellWnd_SelectedFix(object sender, EventArgs e)
        {
            try
            {
                // Events whose arguments are not a MiniCellEvent are ignored.
                BTS.MiniCell352.MiniCellEvent miniCellEvent = e as BTS.MiniCell352.MiniCellEvent;
                if (miniCellEvent != null)
                {
                    // The event value is used as the fixture number and looked up under the
                    // current client's server IP and port; when no node matches, the tree
                    // selection stays unchanged.
                    NodeEx devNode = this.LookForFix(this._currentClient.SvrIP, this._currentClient.Port, (int)miniCellEvent.Value);
                    if (devNode != null)
                    {
                        this.advTree1.SelectedNode = devNode;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Handles a device chosen in the mini-cell window by selecting the matching device node in
        /// the tree.
        /// </summary>
        private void _miniCellWnd_SelectedDev(object sender, EventArgs e)
        {
            try
            {
                // The device type defaults to BTS4000. It is taken from _miniCellWnd when that
                // window exists, otherwise from _MiniCellPlusWnd, so _miniCellWnd wins when both
                // exist.
                Common.DevType.type usbonline = Common.DevType.type.BTS4000;
                if (this._miniCellWnd != null)
                {
                    usbonline = this._miniCellWnd.DeviceType;
                }
                else if (this._MiniCellPlusWnd != null)
                {
                    usbonline = this._MiniCellPlusWnd.DeviceType;
                }
                BTS.MiniCell352.MiniCellEvent miniCellEvent = e as BTS.MiniCell352.MiniCellEvent;
                if (miniCellEvent != null)
                {
                    // The event value is cast to byte for the device ID lookup; when no node
                    // matches, nothing is selected.
                    NodeEx devNode = this.LookForDev(this._currentClient.SvrIP, this._currentClient.Port, usbonline, (byte)miniCellEvent.Value);
                    if (devNode != null)
                    {
                        this.advTree1.SelectedNode = devNode;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void panelChlView_Click(object sender, EventArgs e)
        {
            try
            {
                // Gives keyboard focus to the clicked control so that its key events, such as
                // PanelViewMiddle_KeyDown, reach it.
                Control control = sender as Control;
                if (control != null)
                {
                    control.Focus();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 辅助大类Tab处理
        private void tabControlDevTree_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            try
            {
                // Switching between the current and history tabs re-lays out the right-hand
                // panels.
                this.RefreshCurrOrHistory();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Shows exactly one of panelCurrent, panelHistory and panelPief, chosen by the selected
        /// tab and the current tree node, and keeps the mini-cell window's visibility in step with
        /// panelPief.
        /// </summary>
        private void RefreshCurrOrHistory()
        {
            if (this.tabItemCurr.IsSelected)
            {
                // The mini-cell panel is shown only on the current tab, when a mini-cell window
                // exists and the selected node is a client node; the window is made visible and
                // refreshed before returning.
                if ((this._miniCellWnd != null || this._MiniCellPlusWnd != null) && this._currNode != null && this._currNode.NodeType == NodeEx.type.client)//双击左侧栏客户端节点
                {
                    this.panelCurrent.Visible = false;
                    this.panelHistory.Visible = false;
                    this.panelPief.Visible = true;
                    // _miniCellWnd takes precedence over _MiniCellPlusWnd here and at every other
                    // point in this method.
                    if (this._miniCellWnd != null)
                    {
                        this._miniCellWnd.Visible = true;
                        this._miniCellWnd.RefreshView(true);
                    }
                    else if (this._MiniCellPlusWnd != null)
                    {
                        this._MiniCellPlusWnd.Visible = true;
                        this._MiniCellPlusWnd.RefreshView(true);
                    }
                   
                    return;
                }
                // Any other case on the current tab shows the live channel panel and hides the
                // mini-cell window.
                this.panelCurrent.Visible = true;
                this.panelHistory.Visible = false;
                this.panelPief.Visible = false;

                if (this._miniCellWnd != null)
                {
                    this._miniCellWnd.Visible = false;
                }
                else if (this._MiniCellPlusWnd != null)
                {
					this._MiniCellPlusWnd.Visible = false;
                }
                    

            }
            else
            {
                // On the history tab, the device type for the history query is derived from the
                // selected node. It stays ALL when no node is selected or the node is of another
                // kind.
                Common.DevType.type devType = Common.DevType.type.ALL;
                if (this._currNode != null)
                {
                    if (this._currNode.NodeType == NodeEx.type.device)
                    {
                        devType = this._currNode.DeviceType;
                    }
                    else if (this._currNode.NodeType == NodeEx.type.fixture)
                    {
                        // A fixture node has no type of its own, so the mini-cell window's device
                        // type is used; without either window the type stays ALL.
                        if (this._miniCellWnd != null)
                        {
                            devType = this._miniCellWnd.DeviceType;
                        }
                        else if (this._MiniCellPlusWnd != null)
                        {
                            devType = this._MiniCellPlusWnd.DeviceType;
                        }

                    }
                    else if (this._currNode.NodeType == NodeEx.type.deviceType)
                    {
                        devType = this._currNode.DeviceType;
                    }
                    else if (this._currNode.NodeType == NodeEx.type.client)//选择的是客户端节点，还需要查找该节点下的子节点
                    {
                        // For a client node, the first non-null child decides: device and
                        // deviceType children give their own type, a fixture child gives the
                        // mini-cell window's type, and any other child ends the search with ALL.
                        // Every branch breaks, so later children are never examined.
                        foreach (NodeEx subNode in this._currNode.Nodes)
                        {
                            if (subNode != null)
                            {
                                if (subNode.NodeType == NodeEx.type.device)
                                {
                                    devType = subNode.DeviceType;
                                    break; //检测台，设备节点
                                }
                                else if (subNode.NodeType == NodeEx.type.fixture)
                                {
                                    if (this._miniCellWnd != null)
                                    {
                                        devType = this._miniCellWnd.DeviceType;
                                        break;
                                    }
                                    else if (this._MiniCellPlusWnd != null)
                                    {
                                        devType = this._MiniCellPlusWnd.DeviceType;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else if (subNode.NodeType == NodeEx.type.deviceType)
                                {
                                    devType = subNode.DeviceType;
                                    break; //检测仪，设备节点
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }


                }

                // InitHisWnd runs before either history window is used below.
                this.InitHisWnd();
                if (this._currentClient != null)
                {
                    // The condition window is refreshed for the current client and device type and
                    // receives both client dictionaries and the start mode. Without a current
                    // client both calls are skipped, but the history panel is still shown.
                    this._hisCndWnd.Refresh(this._currentClient, devType);
                    this._hisCndWnd.InitSeriplist(this._dicClient, this._dicClient9, this._sysConfig.sysSet.StartModee);

                }
                // The result window is adjusted to the start mode whether or not there is a
                // client.
                this._hisResultWnd.SetServerShow(this._sysConfig.sysSet.StartModee);
                this.panelHistory.Visible = true;
                this.panelCurrent.Visible = false;
                this.panelPief.Visible = false;

                if (this._miniCellWnd != null)
                {
                    this._miniCellWnd.Visible = false;
                }
                else if (this._MiniCellPlusWnd != null)
                {
                    this._MiniCellPlusWnd.Visible = false;
                }
            }
        }
        #endregion
        #region 服务器工具条
        private void StripMenuItemAddSvr_Click(object sender, EventArgs e)
        {
            try
            {
                // Adding a server is handled by OnAddSvr; errors are only logged.
                this.OnAddSvr();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemDelSvr_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting a server is handled by OnDelSvr.
                this.OnDelSvr();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemDevManager_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens device management through OnDevManager; the log text names this handler.
                this.OnDevManager();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDevManager_Click {0}", ex.ToString()));
            }
        }
        private void MenuItemSvrConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a concrete Network.Client rather than just an IClient; otherwise nothing
                // opens.
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }
                // The SvrConfig dialog is modal and receives the client and _sysConfig.
                BTS.DevTree.SvrConfig frm = new BTS.DevTree.SvrConfig(client, this._sysConfig);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDevManager_Click {0}", ex.ToString()));
            }
        }

        #endregion
        #region 服务器节点右键菜单
        private void StripMenuItemDelOfflineDev_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to OnDelOfflineDev_Click.
                this.OnDelOfflineDev_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
      
        #endregion
        #region 分隔组视图右键菜单 && 组合map图右键菜单
        private void MenuItemAddCombMap_Click(object sender, EventArgs e)
        {
            try
            {
                // The combination-map menu entries forward to OnAddCombMap_Click here and to
                // OnModifyCombMap_Click below.
                this.OnAddCombMap_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemModifyCombMap_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnModifyCombMap_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        
        #endregion
        #region 设备列表右键菜单
        private void StripMenuItemDelAllOfflineDev_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to OnDelAllOfflineDev_Click.
                this.OnDelAllOfflineDev_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Edits the remark of the selected client or device node; other node kinds, or a missing
        /// Network.Client, do nothing.
        /// </summary>
        private void MenuItemModifyRemark_Click(object sender, EventArgs e)
        {
            try
            {
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }
                if (this._currNode != null && (this._currNode.NodeType == NodeEx.type.client || this._currNode.NodeType == NodeEx.type.device))
                {
                    BTS.DevTree.ModifyRemark wnd = new BTS.DevTree.ModifyRemark();
                    wnd.Remark = this._currNode.Remark;
                    // Cancelling the dialog changes nothing; on OK the node shows the new remark
                    // at once.
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        this._currNode.Remark = wnd.Remark;
                        this._currNode.Refresh();

                        if (this._currNode.NodeType == NodeEx.type.client)
                        {
                            // Server remarks are kept only in the local configuration, keyed by
                            // server IP.
                            this._sysConfig.DicSvrRemark[this._currNode.SvrIP] = wnd.Remark;
                        }
                        else
                        {
                            string key = string.Format("{0}_{1}_{2}", this._currNode.SvrIP, this._currNode.DeviceType, this._currNode.DevID);
                            this._sysConfig.DicDevRemark[key] = wnd.Remark;

                            //通知远程设备修改
                            client.SendSetDevInfo(this._currNode.DeviceType, this._currNode.DevID, wnd.Remark);
                        }
                        // SaveConfig persists whichever dictionary was just changed.
                        this.SaveConfig();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 通道右键菜单
        /// <summary>
        /// Each channel context-menu entry below forwards to one On... method and logs any
        /// exception it throws.
        /// </summary>
        private void StripMenuItemUpdateZwjAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnUpdateZwjAll_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemUpdateZwj8X_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnUpdateZwj8X_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemRestoreZwjStatus_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnRestoreZwjStatus_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemRestartZwj_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnRestartZwj_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemUpdateXwjAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnUpdateXwjAll_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemViewZwjXwj_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnViewZwjXwj_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Clearing the alarm is left to OnClearAlarm_Click.
        /// </summary>
        private void StripMenuItemClearAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnClearAlarm_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion


        #region 改变右键菜单的状态
        private void StripMenuItemVersion_Click(object sender, EventArgs e)//增加此服务器程序相关，设备版本
        {
            try
            {
                // Forwards to OnVersion_Click.
                this.OnVersion_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 左侧栏树事件
        private void contextMenuStripDevTree_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // OnContextMenuStripDevTreeOpening receives the CancelEventArgs, so it can adjust
                // the tree's menu or cancel its opening.
                this.OnContextMenuStripDevTreeOpening(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void contextMenuStripCombMap_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The combination-map menu gets the same chance through OnOpeningCombMap.
                this.OnOpeningCombMap(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void advTree1_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                // Tree expand, collapse, click and selection events are relayed to their On...
                // methods in the same way.
                this.OnNodeCollapse(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void advTree1_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                this.OnNodeExpand(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void advTree1_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                this.OnNodeClick(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void advTree1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection changes in the device tree go to OnAdvTreeSelectedChange.
                this.OnAdvTreeSelectedChange();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }



        #endregion
        #region 通道颜色处理
        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void panelColorChg_MouseDown(object sender, MouseEventArgs e)
        {
            
            
        }

        

        /// <summary>
        /// Lets the user pick a new background colour for one channel state by clicking its colour
        /// panel, subject to a chain of checks that each return silently.
        /// </summary>
        private void ChlColorPanel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The checks run in order: the system setting must allow changing channel
                // background colours, then the user must hold the SetChlColor right.
                if(!_sysConfig.sysSet.AllowChangeChlBlackColor)
                {
                    return;
                }

                if (!this.Allow(UserManager.type.SetChlColor))
                {
                    return;
                }
                // The List view allows the change only when EnableBackColorInListView is on,
                // BigSmall and Middle always allow it, and every other view type returns.
                if (this._sysConfig.ViewType == Common.SysConfigParam.View_Type.List)
                {
                    //列表视图的底色控制
                    if (this._sysConfig.sysSet.EnableBackColorInListView == false)
                    {
                        return;
                    }
                }
                else if (this._sysConfig.ViewType != Common.SysConfigParam.View_Type.BigSmall
                    && this._sysConfig.ViewType != Common.SysConfigParam.View_Type.Middle)
                {
                    return;
                }
                DevComponents.DotNetBar.PanelEx cpl = sender as DevComponents.DotNetBar.PanelEx;
                if (cpl == null)
                {
                    return;
                }
                // The panel's Text names the colour state and is mapped back with
                // ChlColor.TextToType; a state without an entry in _dicColorPanel is ignored.
                Common.ChlColor.type chlColor = Common.ChlColor.TextToType(cpl.Text);
                if (!this._dicColorPanel.ContainsKey(chlColor))
                {
                    return;
                }
                // If DicChlColor has no entry for the state, the indexer throws and the catch only
                // logs it.
                Color oldColor = this._sysConfig.sysSet.ChlColorInfo.DicChlColor[chlColor].BlackColor;
                // GetChlColor receives the current colour by ref, and when it returns true
                // oldColor holds the chosen one. Only then is the colour stored, all channel
                // colours refreshed and the configuration saved.
                if (this.GetChlColor(e, ref oldColor))
                {
                    this._sysConfig.sysSet.ChlColorInfo.DicChlColor[chlColor].BlackColor = oldColor;
                    this.RefreshChlColor();
                    this.SaveConfig();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemChlColorUndo_Click(object sender, EventArgs e)
        {
            try
            {
                // Undoing channel colours is left to OnChlColorUndo.
                this.OnChlColorUndo();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 其它

        #region 工具栏处理
        private void btnPrtSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to OnPrtSetClick.
                this.OnPrtSetClick();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnFlowSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to OnFlowSetClick.
                this.OnFlowSetClick();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
       
        /// <summary>
        /// 系统设置
        /// </summary>
        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // System settings are handled entirely by OnSystemSetting.
                this.OnSystemSetting();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Email设置
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // The mail settings dialog needs a concrete Network.Client. It edits _sysConfig
                // through its SysConfig property, and the configuration is saved only on OK.
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }

                BTS.MenuBarView.SetMailWnd wnd = new MenuBarView.SetMailWnd();
                wnd.SysConfig = this._sysConfig;
                wnd.CurrClient = client;
              
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    this.SaveConfig();
                }
                // Dispose is called whether or not the dialog was confirmed, because closing a
                // form shown with ShowDialog does not dispose it.
                wnd.Dispose();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 自动备份
        /// </summary>
        private void btnAutoSet_Click(object sender, EventArgs e)
        {
            try
            {
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }

                // Automatic backup settings require the administrator password check to pass
                // before the dialog opens.
                if (!UserLogin.CheckPwd(client, this._sysConfig, UserLogin.type.CheckPwd, UserManager.type.Admin))
                {
                    return;
                }

                BTS.MenuBarView.AutoSetWnd wnd = new MenuBarView.AutoSetWnd();
                wnd.SysConfig = this._sysConfig;
                wnd.CurrClient = client;
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    this.SaveConfig();
                }
                wnd.Dispose();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 关于BTS系统
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // The about box is modal.
                AboutWnd wnd = new AboutWnd();
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 帮助
        /// </summary>
        private void btnViewHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file path is relative, so it is resolved against the process's current
                // directory.
                string helpFileName = "";
                // Start modes for which IsLY3PtProj is true get their own help file.
                if (Common.SystemSet.IsLY3PtProj(this._sysConfig.sysSet.StartModee))
                {
                    helpFileName = "Specification\\BTS8.0_3pt.chm";
                }
                else
                {
                    helpFileName = "Specification\\BTS8.0.chm";
                }


                // A missing file shows a message with the path instead of an attempt to open it.
                if (!File.Exists(helpFileName))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.helpFileNotExist, helpFileName));
                    return;
                }
                // Process.Start with a document path opens the file with the program associated
                // with .chm files.
                Process.Start(helpFileName);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        private void btnRegedit_Click(object sender, EventArgs e)
        {
            try
            {
                // The registration dialog receives the start mode; afterwards the window title is
                // rebuilt so it reflects any change made in the dialog.
                Steps.RegeditWnd regeditWnd = new Steps.RegeditWnd(this._sysConfig.sysSet.StartModee);
                regeditWnd.ShowDialog();
                this.RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 检查软件版本
        /// </summary>
        private async void btnCheckVersion_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // Any update window left from an earlier click is closed and disposed first, so at
                // most one exists.
                if (_updateWin != null)
                {
                    _updateWin.Close();
                    _updateWin.Dispose();
                    _updateWin = null;
                }
                // BeginInvoke only queues the delegate on the UI thread. It runs after this
                // handler reaches its first incomplete await, so CheckVersion has already started
                // before the dialog appears. ShowDialog blocks the delegate until the window
                // closes, and the window is then disposed.
                this.BeginInvoke(new Action(delegate
                {
                    _updateWin = new UpdateInfoForm(_sysConfig);
                    _updateWin.StartPosition = FormStartPosition.CenterScreen;
                    _updateWin.FormBorderStyle = FormBorderStyle.FixedDialog;
                    _updateWin.ShowDialog();
                    _updateWin.Dispose();
                }));

                // When the check returns false the dialog is closed from here, if the queued
                // delegate has already opened it.
                if (!await CheckVersion(UpdateDisplayType.ManualUpdate))
                {
                    // The null-conditional call covers the case where _updateWin is still null at
                    // this point.
                    _updateWin?.Close();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 运行下载日志程序
        /// </summary>
        private void btnDownloadLog_Click(object sender, EventArgs e)
        {
            // The downloader is looked for next to the program; if it is missing, the click does
            // nothing.
            string strPath = Path.Combine(Application.StartupPath, "DownloadLog.exe");
            try
            {
                if (!File.Exists(strPath))
                {
                    return;
                }

                // Arguments are built up as text. For example, with a current client and English
                // selected, the result is " -CloseWhenFinish -IP " plus the server IP plus "
                // -ENGLISH".
                string strPara = string.Format(" -CloseWhenFinish");
                if (this._currentClient != null)
                {
                    strPara += string.Format(" -IP {0}", _currentClient.SvrIP);
                }
                // -ENGLISH is added for every language except the system default and simplified
                // Chinese.
                if (this._sysConfig.Language != Common.SysConfigParam.Language_Tpye.system &&
                    this._sysConfig.Language != Common.SysConfigParam.Language_Tpye.simpleChinese)
                {
                    strPara += " -ENGLISH";
                }
                Process.Start(strPath, strPara);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 运行通道自检程序
        /// </summary>
        private void btnBuildTest_Click(object sender, EventArgs e)
        {
            // Path.Combine: under Mono a backslash path starts the editor with the wrong base folder
            string strPath = Path.Combine(Application.StartupPath, "BuildTest.exe");
            try
            {
                if (!File.Exists(strPath))
                {
                    return;
                }
                // The language is passed as the numeric value of the Language enum; a missing
                // executable ends the click silently.
                Process.Start(strPath, "LANGUAGE=" + ((int)this._sysConfig.Language).ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 运行备份程序
        /// </summary>
        private void btnBtsDaEx_Click(object sender, EventArgs e)
        {
            string strPath = Application.StartupPath + "\\BTSDA.exe";
            try
            {
                if (!File.Exists(strPath))
                {
                    return;
                }
                // The argument is the literal prefix shown followed by the Language enum's number;
                // a missing executable ends the click silently.
                Process.Start(strPath, "####LANGUAGE=" + ((int)this._sysConfig.Language).ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置全区参数
        /// </summary>
        private void btnGlobalPrt_Click(object sender, EventArgs e)
        {
            try
            {
                // Global parameters need a concrete Network.Client. The dialog edits _sysConfig,
                // the configuration is saved only on OK, and the dialog is disposed either way.
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }
                BTS.MenuBarView.GlobalPrtWnd globalPrtWnd = new MenuBarView.GlobalPrtWnd();

                globalPrtWnd.SysConfig = this._sysConfig;
                globalPrtWnd.CurrClient = client;
                //对话框窗口用户确认
                if (globalPrtWnd.ShowDialog() == DialogResult.OK)
                {
                    this.SaveConfig();
                }
                globalPrtWnd.Dispose();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnZwjList_Click(object sender, EventArgs e)
        {
            try
            {
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }
                // Uploading in the list window is allowed only for a logged-in user whose group is
                // admin.
                bool canUpLoad = false;
                if (client.UserGroup.IsAdmin && client.IsUserLogin)
                {
                    canUpLoad = true;
                }
                BTS.MenuBarView.ZwjListWnd wnd = new BTS.MenuBarView.ZwjListWnd(canUpLoad);
                wnd.ShowDialog();
                // The window is disposed once the modal dialog closes.
                wnd.Dispose();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnDelHisData_Click(object sender, EventArgs e)
        {
            try
            {
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }

                if (this._currentClient.SvrIP != "127.0.0.1")
                {
                    return;//只能在本地操作
                }
                // One delete window is kept in _delHisWnd and reused, and its client and
                // configuration are updated on every click.
                if (_delHisWnd == null)
                {
                    _delHisWnd = new MenuBarView.DelHisDataWnd();
                }
                _delHisWnd.Client = client;
                _delHisWnd.SysConfig = this._sysConfig;
                // A visible window is brought to the front, while a hidden one is shown modeless
                // and restored if it was minimized.
                if (_delHisWnd.Visible)
                {
                    _delHisWnd.Activate();
                }
                else
                {
                    _delHisWnd.Show();
                    if (_delHisWnd.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    {
                        _delHisWnd.WindowState = FormWindowState.Normal;
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        ///     联机校准
        /// </summary>
        private void btnCali_Click(object sender, EventArgs e)
        {
            try
            {
                // One calibration window is kept in _nwCaliUIWnd. It is created with the form's
                // title and language on first use, and later clicks only pass the current language
                // so the window can follow a change.
                if (this._nwCaliUIWnd == null)
                {
                    this._nwCaliUIWnd = new NwCaliUI.NwCaliUI(Title, this._sysConfig.Language
                        );
                }
                else
                {
                    this._nwCaliUIWnd.CheckLanguageChange(this._sysConfig.Language);
                }
                // The window connects to the client's server list as held now (a fresh client's first server is not saved yet).
                this._nwCaliUIWnd.UpdateSvrList(this._sysConfig.AllSvrList);
                // In both branches a minimized window is restored; a visible window is also
                // activated, while a hidden one is shown modeless.
                if (this._nwCaliUIWnd.Visible)
                {
                    if (this._nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                    {
                        this._nwCaliUIWnd.WindowState = FormWindowState.Normal;
                    }
                    this._nwCaliUIWnd.Activate();
                }
                else
                {
                    this._nwCaliUIWnd.Show();
                    if (this._nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                    {
                        this._nwCaliUIWnd.WindowState = FormWindowState.Normal;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("btnCali_Click {0}", ex.ToString()));
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes the main form through Form.Close, so the form's closing handlers run.
            Close();
        }

        /// <summary>
        /// 用户管理
        /// </summary>
        private void btnUserManager_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike most handlers here, user management accepts any IClient.
                Network.IClient client = this._currentClient;
                if (client == null)
                {
                    return;
                }
                UserManagerWnd frmUserManagerWnd = new UserManagerWnd();
                frmUserManagerWnd.Client = client;
                frmUserManagerWnd.ShowDialog();
                frmUserManagerWnd.Dispose();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnAuthorityLocalMode_Click(object sender, EventArgs e)
        {
            try
            {
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }
                // Local authority mode can be edited only when an authority type is already
                // configured; with None the click does nothing.
                if (_sysConfig.Authority == SysConfigParam.AuthorityType.None)
                {
                    return;
                }
                else
                {
                    BTS.MenuBarView.AuthorityServiceWnd wnd = new MenuBarView.AuthorityServiceWnd(MenuBarView.AuthorityServiceWnd.wndType.local, _sysConfig.Authority, _sysConfig.AuthorityIP);
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the new address and authority type are stored and saved, and the
                        // current user is logged out so the next login runs under the new setting.
                        _sysConfig.AuthorityIP = wnd.IP;
                        _sysConfig.Authority = wnd.Authority;
                        SaveConfig();
                        LoginOut_Click(client);
                    }
                    wnd.Dispose();
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnAuthorityServiceMode_Click(object sender, EventArgs e)
        {
            try
            {
                Network.Client client = this._currentClient as Network.Client;
                if (client == null)
                {
                    return;
                }
                else
                {
                    // Server authority mode opens the dialog whatever the current authority type
                    // is, None included.
                    BTS.MenuBarView.AuthorityServiceWnd wnd = new MenuBarView.AuthorityServiceWnd(MenuBarView.AuthorityServiceWnd.wndType.server, _sysConfig.Authority, _sysConfig.AuthorityIP);
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        _sysConfig.AuthorityIP = wnd.IP;
                        _sysConfig.Authority = wnd.Authority;
                        SaveConfig();
                        LoginOut_Click(client);
                    }
                    wnd.Dispose();
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnLoginOut_Click(object sender, EventArgs e)
        {
            // Logs out the current client's user; with no current client nothing happens.
            IClient client = this._currentClient;
            if (client == null)
            {
                return;
            }
            LoginOut_Click(client);
        }

        /// <summary>
        /// Shared by the logout button and both authority dialogs.
        /// </summary>
        private void LoginOut_Click(IClient client)
        {
            try
            {
                if (client != null)
                {
                    client.LoginOut();
                }
                // After logout, the status bar is refreshed, any existing backup window has backup
                // disabled, and a logout entry with the user's text is written to the action log.
                this.RefreshStatusBar();
                if (_backupWnd != null) _backupWnd.EnableBackup = false;
                Common.LogAction.WriteLine(LogAction.LogType.UserLogout, client.UserInfo.UserStr, "");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void btnPwd_Click(object sender, EventArgs e)
        {
            try
            {
                IClient client = this._currentClient;
                if (client == null)
                {
                    return;
                }
                // The password dialog opens only while the client is connected. The user name,
                // group and current password are converted from the client's byte arrays with
                // ByteToStr and passed to it.
                if (this._currentClient != null && this._currentClient.Connected)
                {
                    PwdChange frmPwdChange = new PwdChange(client);
                    frmPwdChange.UserName = Common.StrChg.ByteToStr(client.UserInfo.User, true);
                    frmPwdChange.UserGroup = Common.StrChg.ByteToStr(client.UserInfo.UserGroup, true);
                    frmPwdChange.PwdOld = Common.StrChg.ByteToStr(client.UserInfo.Pwd, true);
                    frmPwdChange.ShowDialog();
                    // The form is disposed once the modal dialog closes.
                    frmPwdChange.Dispose();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #endregion 
    }
}
