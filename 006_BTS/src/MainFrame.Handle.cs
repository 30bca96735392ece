/*
 * Runs a loop that waits for an interval read from an INI file, then turns every online channel of
 * the connected client into a JSON array of status records and pushes it to a web service. The
 * rest of the code serves the channel panel view. Helpers read the current panel's cells to find
 * the selected channels and the channel under the mouse. The double-click and key-down handlers
 * feed these into channel actions; OnRigthMenu switches on the menu type and forwards to
 * ChlViewRightMenu with the shared form state (_sysConfig, _currentClient, _currNode and the child
 * windows). Stop-all, alarm reset and status-bar refresh are small helpers around the same state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace BTS
{
    partial class MainFrame
    {
        /// <summary>
        /// Loops until an exception occurs. Each pass makes sure the INI file exists, sleeps for
        /// the interval stored in it, then pushes one status report, so the first push comes one
        /// full interval after the loop starts. An exception from file access or from the sleep
        /// ends the loop after it is logged. Exceptions from the push itself are caught inside
        /// RunTimmeSendData and do not stop the loop.
        /// </summary>
        private void TimeSendThread()
        {
            try
            {
                // Built once before the loop, so the config directory is resolved only when the
                // loop starts.
                string prividorConfigFilePath = Common.BTS.ConfigDir() + "\\PRIVIDOR.ini";
                while (true)
                {
                    // Checked on every pass, so a deleted file is recreated with the default on
                    // the next cycle.
                    if (false == System.IO.File.Exists(prividorConfigFilePath))
                    {
                        // The default interval is 60000 ms, which is one minute between pushes.
                        IniFile.Write(prividorConfigFilePath, "BTS", "SendTime(ms)", "60000");
                    }
                    // The interval is re-read on each pass, so an edited value takes effect after
                    // the current sleep ends. The "60000" argument is the default handed to
                    // ReadInt.
                    System.Threading.Thread.Sleep(IniFile.ReadInt(prividorConfigFilePath, "BTS", "SendTime(ms)", "60000"));
                    RunTimmeSendData();
                }
            }
            catch (Exception ex)
            {
                // After this log entry the loop has exited, and no further pushes happen unless
                // the method is started again.
                LogFile.LogErr(string.Format("SZBYD定时推送线程：{0}", ex.ToString()));
            }

        }

        /// <summary>
        /// 定时推送数据
        /// </summary>
        private void RunTimmeSendData()
        {
            // Any failure, including one in the web call, is logged and swallowed so that the
            // caller's loop keeps running.
            try
            {
                // The service proxy is created before the status string is known, so it is built
                // even on cycles that end without a push.
                WebReference_ChlStatus.EquiptChannelConsoleServiceImplService ws = new WebReference_ChlStatus.EquiptChannelConsoleServiceImplService();
                string statusString = string.Empty;
                statusString = GetChlStatus();
                // GetChlStatus returns an empty string when the client has no channel list or when
                // building the report throws, and those cycles send nothing. With no online
                // channels it returns the serialized empty list "[]", which is not blank, so an
                // empty array is still pushed.
                if (string.IsNullOrWhiteSpace(statusString))
                {
                    return;
                }

                ws.pushRuntimeEquiptChannel(statusString);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunTimmeSendData(){0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Builds the JSON payload for the push. Channels from the current client are grouped by
        /// DevUid, each online channel becomes one ChlStatus record, and the list is serialized
        /// with Json.NET. Offline channels are left out entirely. The result is an empty string
        /// when the channel list is null or any step throws, because channelStatus only receives a
        /// value after serialization succeeds.
        /// </summary>
        private string GetChlStatus()
        {
            string channelStatus = string.Empty;
            try
            {
                ChlStatus chlstatus = new ChlStatus();
                List<ChlStatus> chlStatusArray = new List<ChlStatus>();

                // Uses _currentClient directly and asks for channels of every device type.
                List<Channel> chls = _currentClient.LookForAllChls(DevType.type.ALL);
                if (null == chls)
                {
                    return "";
                }
                // Grouping only changes the order of the records. They come out device by device,
                // with devices in the order their DevUid first appears in chls, and channels
                // inside a device keep their original order. For example, channels on devices 2,
                // 1, 2 yield both records for device 2 before the one for device 1.
                var query =
                    from table in chls
                    group table by table.DevUid into newTable
                    select newTable;
                foreach (var k in query)
                {
                    if (k.Count() < 1)
                    {
                        continue;
                    }

                    foreach (var chl in k)
                    {                        

                        if (chl.IsOnline)
                        {
                            // A fresh object is needed for each channel. Reusing one instance
                            // would make every list entry point to the same record, all showing
                            // the last channel.
                            chlstatus = new ChlStatus();
                            System.Net.IPAddress[] addressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
                            if (addressList.Length > 2)
                            {
                                chlstatus.equiptCode = addressList[2].ToString() + '-' + chl.DevID.ToString();
                            }
                            else
                            {
                                chlstatus.equiptCode = "127.0.0.1-" + chl.DevID.ToString();
                            }
                            // Joins the unit and channel ids with a dash; UnitID 1 and ChlID 5
                            // give "1-5".
                            chlstatus.channelCode = chl.UnitID.ToString() + '-' + chl.ChlID.ToString();
                            // Maps the work type to a status: Working gives "running", ProtectNet
                            // or Protect gives "warn", Pausers gives "pause", and every other work
                            // type falls through to "idle".
                            if (WorkType.type.Working == WorkType.ToType(chl.WorkType))
                            {
                                chlstatus.status = "running";
                                chlstatus.statusDesc = "工作";
                            }                            
                            else if ((WorkType.type.ProtectNet == WorkType.ToType(chl.WorkType)) || (WorkType.type.Protect== WorkType.ToType(chl.WorkType)))
                            {
                                chlstatus.status = "warn";
                                chlstatus.statusDesc = "警告";
                            }
                            else if (WorkType.type.Pausers == WorkType.ToType(chl.WorkType))
                            {
                                chlstatus.status = "pause";
                                chlstatus.statusDesc = "暂停";
                            }
                            else
                            {
                                chlstatus.status = "idle";
                                chlstatus.statusDesc = "空闲";
                            }
                            // These descriptive fields are fixed text and identical for every
                            // record.
                            chlstatus.model = "5V6A";
                            chlstatus.equiptName = "zalretia（恒温，常温）测试仪";
                            chlstatus.manufacture = "zalretia";
                            chlstatus.supplier = "zalretia";
                            chlStatusArray.Add(chlstatus);
                        }
                    }
                }

                // Serialization happens only after the loop, so one failing channel, such as a DNS
                // error, discards the whole report rather than sending a partial one.
                channelStatus = Newtonsoft.Json.JsonConvert.SerializeObject(chlStatusArray);

                return channelStatus;
            }
            catch (Exception)
            {

                // Still empty here whenever the exception came before serialization, which makes
                // RunTimmeSendData skip the push.
                return channelStatus;
            }
        }
        
    }

    partial class MainFrame
    {
        private void OnChlViewEvent(ChlView.FormationCmdTypes cmdType, object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the channels of every cell in the current panel view that is selected and whose
        /// ChlType, cast to int, is not int.MaxValue; cells with that ChlType are never returned.
        /// The result is never null. It is an empty list when the current view is not a
        /// PanelChlView or when the query throws, since listResult is only replaced after ToList
        /// completes. InvalidOperationException is ignored silently, and other exceptions are
        /// logged.
        /// </summary>
        private List<Channel> LookForCurrNodeSelectedChl()
        {
            List<Channel> listResult = new List<Channel>();
            ChlView.PanelChlView chlView = _currView as ChlView.PanelChlView;
            if (null == chlView)
            {
                return listResult;
            }
            try
            {
                listResult = (from table in chlView.Cells
                              where table.ChlItem.IsSelect && (int.MaxValue != (int)table.ChlItem.ChlType)
                              select table.ChlItem).ToList();
            }
            catch (InvalidOperationException)
            {
                // 没有选择相关的通道
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LookForCurrNodeSelectedChl:{0}", ex.ToString()));
            }
            return listResult;
        }

        /// <summary>
        /// Applies the same filter as LookForCurrNodeSelectedChl but on IsMouseIn. Returns the
        /// first matching cell's channel in Cells order, or null when the view is not a
        /// PanelChlView, nothing matches or the query throws.
        /// </summary>
        private Channel LookForCurrNodeMouseInChl()
        {
            try
            {
                ChlView.PanelChlView chlView = _currView as ChlView.PanelChlView;
                if (null == chlView)
                {
                    return null;
                }
                List<Channel> listFind = (from table in chlView.Cells
                                          where table.ChlItem.IsMouseIn && (int.MaxValue != (int)table.ChlItem.ChlType)
                                          select table.ChlItem).ToList();
                if (listFind.Count > 0)
                {
                    return listFind[0];
                }
            }
            catch (InvalidOperationException)
            {
                // 没有选择相关的通道
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LookForCurrNodeMouseInChl:{0}", ex.ToString()));
            }
            return null;
        }

        // 通道信息
        private void OnChlViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the channel information view for the hovered and selected channels. Events
            // from a panel other than the active _currView are ignored, and so are double-clicks
            // with no client or a disconnected one.
            ChlView.PanelChlView chlview = sender as ChlView.PanelChlView;
            if (null == chlview)
            {
                return;
            }
            // 判断是否为当前激活的
            if (chlview != this._currView)
            {
                return;
            }
            if (null == _currentClient || !_currentClient.Connected)
            {
                // 没有网络连接
                return;
            }
            // Permission gate: a user with ViewChlInfo rights goes straight through. Without those
            // rights, a Network.Client connection must pass the password prompt. Any other client
            // type skips the prompt, and the info view is opened anyway.
            if (!Allow(UserManager.type.ViewChlInfo))
            {
                // 查看通道信息
                if (this._currentClient is Network.Client)
                {
                    // 查看通道信息  是否需要密码
                    if (!UserLogin.CheckPwd(_currentClient, _sysConfig, UserLogin.type.Login, UserManager.type.ViewChlInfo))
                    {
                        return;
                    }
                }
            }
            List<Channel> listChl = this.LookForCurrNodeSelectedChl();
            Channel currChl = this.LookForCurrNodeMouseInChl();
            // currChl may be null and listChl empty here; both are passed on as found.
            ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currChl, listChl, this.ProductVersion.ToString());
        }

        /// <summary>
        /// Maps a key press to channel actions through the configured shortcut table. The selection
        /// and hovered channel are read once, before the loop. Every table entry whose modifiers
        /// and key match fires, so two actions bound to the same combination both run, in the
        /// table's enumeration order. Unlike the double-click handler, there is no active-view or
        /// connection check here.
        /// </summary>
        private void OnChlViewKeyDown(object sender, KeyEventArgs e)
        {
            List<Channel> listChl = this.LookForCurrNodeSelectedChl();
            Channel currChl = this.LookForCurrNodeMouseInChl();

            foreach (KeyValuePair<Common.SysConfigParam.RightMenuType,Common.SysConfigParam.ShortCutKey> keySetting in _sysConfig.sysSet.DicRightMenuShortKey)
            {
                // ModifierKeys is Control.ModifierKeys, the modifier state at the moment of the
                // check, not a value taken from the event arguments.
                if (keySetting.Value.ModifierKeys == ModifierKeys && keySetting.Value.Key == e.KeyCode)
                {                    
                    // Shortcuts have no menu item, so menuItem is null. The full channel list is
                    // gathered anew for each matching entry.
                    OnRigthMenu(keySetting.Key, currChl, listChl, this.LookForCurrNodeAllChl(), null);
                }
            }
        }

        /// <summary>
        /// Central dispatcher for channel actions. currChl is the hovered channel, listChl the
        /// selection and listAllChl the caller's full channel list; each case forwards only the
        /// pieces its ChlViewRightMenu handler needs. Cases that take menuItem receive null when
        /// called from the key-down handler. Menu types without a case fall to default and do
        /// nothing.
        /// </summary>
        private void OnRigthMenu(SysConfigParam.RightMenuType t, Channel currChl, List<Channel> listChl, List<Channel> listAllChl, SysConfigParam.ToolStripRightMenuItem menuItem)
        {
            // Production mode is derived from the selection once, before the switch, even for
            // cases that do not use it.
            bool productMode = this.GetProductionMode(listChl);
            switch (t)
            {
                // 启动工步
                case SysConfigParam.RightMenuType.NetStepStart:

                    // The start mode picks the start path. FreeFormation opens the status control
                    // box, CloudStep uses the cloud-step start, and any other mode runs InitInvoke
                    // and then the normal single start.
                    if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.FreeFormation)
                    {
                        ChlViewRightMenu.ViewStatusControlBox(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode);
                    }
                    else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.CloudStep)
                    {
                        ChlViewRightMenu.OnMenuStartSingleDS_CloudStep(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode);
                    }
                    else
                    {
                        try
                        {
                            // A failure in InitInvoke is only logged; the start below still runs.
                            InitInvoke();
                        }
                        catch(Exception e)
                        {
                            LogFile.LogErr(e.ToString());
                        }
                        
                        ChlViewRightMenu.OnMenuStartSingle(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode, productMode);
                    }
                    break;
                case SysConfigParam.RightMenuType.CycleStart:
                    {
                        ChlViewRightMenu.OnMenuCycleStart(_sysConfig, _currentClient, currChl, listChl, productMode);
                    }
                    break;
                // 停止单个通道
                case SysConfigParam.RightMenuType.NetStepStop:
                    // Stops the hovered channel and the selection, passing the production mode
                    // derived above.
                    ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, productMode, true);
                    break;
                // 启动全部
                case SysConfigParam.RightMenuType.StartAllTest:
                    {
                        // Start-all passes the node and the full channel list rather than the
                        // selection.
                        ChlViewRightMenu.OnMenuStartAll(_sysConfig, _currNode, _currentClient, currChl, listAllChl, productMode);

                    }
                    break;
                case SysConfigParam.RightMenuType.FloorStart:
                    {
                        ChlViewRightMenu.OnMenuStartFloor(_sysConfig, _currNode, _currentClient, currChl, _miniCellWnd, productMode);
                    }
                    break;
                // 停止全部
                case SysConfigParam.RightMenuType.StopAllTest:
                    // Goes through the local helper, which decides between a whole-node stop and
                    // stopping the given list. Here that list is listAllChl, not the selection.
                    OnMenuStopAll(currChl, listAllChl);
                    break;
                // 设备组合
                case SysConfigParam.RightMenuType.Parall:
                    {
                        // Combine and release receive menuItem, which is null for shortcut calls.
                        ChlViewRightMenu.OnMenuParall(_sysConfig, _currentClient, menuItem, _currNode, listChl);
                    }
                    break;
                // 设备解除组合
                case SysConfigParam.RightMenuType.FreeParall:
                    {
                        ChlViewRightMenu.OnMenuFreeParall(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
                    }
                    break;
                // 温度箱组合
                case SysConfigParam.RightMenuType.SetTempBox:
                    {
                        ChlViewRightMenu.OnMenuSetTempBox(_sysConfig, _currentClient, menuItem, _currNode, listChl);
                    }
                    break;
                // 温度箱解除组合
                case SysConfigParam.RightMenuType.FreeTempBox:
                    {
                        ChlViewRightMenu.OnMenuFreeTempBox(_sysConfig, _currentClient, menuItem, _currNode, currChl, listChl);
                    }
                    break;
                // 继续
                case SysConfigParam.RightMenuType.Continue:
                    {
                        ChlViewRightMenu.OnMenuContinue(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 历史记录 恢复
                case SysConfigParam.RightMenuType.Hisview_Continue:
                    {
                        ChlViewRightMenu.OnMenuHisContinue(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 历史记录 恢复 + 连续
                case SysConfigParam.RightMenuType.Hisview_ContinueMult:
                    {
                        ChlViewRightMenu.OnMenuHisContinueMult(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 负压继续
                case SysConfigParam.RightMenuType.NegativePressureContinue:
                    {
                        ChlViewRightMenu.OnMenuNegativePressureContinue(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 跳转
                case SysConfigParam.RightMenuType.Jump:
                    {
                        ChlViewRightMenu.OnMenuJump(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 跳转下步
                case SysConfigParam.RightMenuType.JumpNextStep:
                    {
                        ChlViewRightMenu.OnMenuJumpNext(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 转移通道
                case SysConfigParam.RightMenuType.ChlMove:
                    {
                        ChlViewRightMenu.OnMenuMove(_sysConfig, _currentClient, currChl, listChl, _currNode);
                    }
                    break;
                // 重置工步
                case SysConfigParam.RightMenuType.ResetStep:
                    {
                        ChlViewRightMenu.OnMenuResetStep(_sysConfig, _currentClient, currChl, listChl, _currNode);
                    }
                    break;
                // 标签重置
                case SysConfigParam.RightMenuType.ResetBarcode:
                    ChlViewRightMenu.OnMenuResetBarcode(_sysConfig, _currentClient, listChl, _listViewWnd);
                    break;
                // 复制通道
                case SysConfigParam.RightMenuType.ChlCopy:
                    {
                        ChlViewRightMenu.OnMenuChlCopy(_sysConfig, _currentClient, currChl, listChl, _currNode);
                    }
                    break;
                // 锁定通道
                case SysConfigParam.RightMenuType.LockChl:
                    {
                        ChlViewRightMenu.OnMenuLock(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 解锁通道
                case SysConfigParam.RightMenuType.UnLockChl:
                    {
                        ChlViewRightMenu.OnMenuUnLocK(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 亮灯
                case SysConfigParam.RightMenuType.LightChl:
                    {
                        ChlViewRightMenu.OnMenuLight(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 关灯
                case SysConfigParam.RightMenuType.UnLightChl:
                    {
                        ChlViewRightMenu.OnMenuUnLight(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 报警重置
                case SysConfigParam.RightMenuType.ResetAlarm:
                    {
                        // Goes through the local helper so that the reset is issued once per
                        // device rather than once per channel.
                        OnMenuResetAlarm(currChl, listChl);
                    }
                    break;
                // 通道信息
                case SysConfigParam.RightMenuType.ChlMap:
                    {
                        // The map view needs only the node, so the hovered channel and the
                        // selection are not passed.
                        ChlViewRightMenu.OnMenuMap(_sysConfig, _currentClient, _currNode);
                    }
                    break;
                // 全部通道信息
                case SysConfigParam.RightMenuType.AllChlInfo:
                    {
                        // Makes the same call as the double-click handler, but without its view,
                        // connection and permission checks.
                        ChlViewRightMenu.OnMenuChlInfo(_sysConfig, _currentClient, currChl, listChl, this.ProductVersion.ToString());
                    }
                    break;
                // 清除标记
                case SysConfigParam.RightMenuType.ClearFlag:
                    {
                        ChlViewRightMenu.OnMenuCLearFlag(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                // 自动备份
                case SysConfigParam.RightMenuType.AutoBackup:
                    ChlViewRightMenu.OnMenuAutoBackup(_sysConfig, _currentClient, listChl, currChl);
                    break;
                // 另存为nda
                case SysConfigParam.RightMenuType.SaveNda:
                    {
                        ChlViewRightMenu.OnMenuSaveAsNda(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString());
                    }
                    break;
                // 另存为Excel
                case SysConfigParam.RightMenuType.SaveExcel:
                    {
                        ChlViewRightMenu.OnMenuSaveAsExcel(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString());
                    }
                    break;

                case SysConfigParam.RightMenuType.SaveNdaPause:
                    {
                        // Uses every channel of the current node rather than the selection; the
                        // Excel variant below does the same.
                        ChlViewRightMenu.OnMenuSaveAsNdaPause(_sysConfig, _currentClient, this._currNode.ListChl, _downLoadWnd, this.ProductVersion.ToString());
                    }
                    break;

                case SysConfigParam.RightMenuType.SaveExcelPause:
                    {
                        ChlViewRightMenu.OnMenuSaveAsExcelPause(_sysConfig, _currentClient, this._currNode.ListChl, _downLoadWnd, this.ProductVersion.ToString());
                    }
                    break;
                case SysConfigParam.RightMenuType.ChlReport:
                    // The report cases below share one exporter and differ only in the ExportType
                    // passed: Word here, then Pdf, DcirReport, TTM_Excel, Excel_LifeZ250 and
                    // BatReport.
                    ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString(), Common.SystemDA.ExportType.Word);
                    break;
                case SysConfigParam.RightMenuType.CdReport:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString(), Common.SystemDA.ExportType.Pdf);
                    }
                    break;
                case SysConfigParam.RightMenuType.DcirReport:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString(), Common.SystemDA.ExportType.DcirReport);
                    }
                    break;
                case SysConfigParam.RightMenuType.TtmReport:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString(), Common.SystemDA.ExportType.TTM_Excel);
                    }
                    break;
                case SysConfigParam.RightMenuType.LifeReport:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString(), Common.SystemDA.ExportType.Excel_LifeZ250);
                    }
                    break;
                case SysConfigParam.RightMenuType.BatReport:
                    {
                        ChlViewRightMenu.OnMenuSaveAsReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString(), Common.SystemDA.ExportType.BatReport);
                    }
                    break;
                case SysConfigParam.RightMenuType.JmReport:
                    ChlViewRightMenu.OnMenuJmReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString());
                    break;
                case SysConfigParam.RightMenuType.NfReport:
                    ChlViewRightMenu.OnMenuNFReport(_sysConfig, _currentClient, listChl, _downLoadWnd, this.ProductVersion.ToString());
                    break;
                case SysConfigParam.RightMenuType.Export:
                    ChlViewRightMenu.OnMenuExport(_sysConfig, _currentClient, listChl);
                    break;
                case SysConfigParam.RightMenuType.DcirView:
                    {
                        ChlViewRightMenu.OnMenuDCIR(_sysConfig, _currentClient, listChl,true);
                    }
                    break;
                case SysConfigParam.RightMenuType.BCO_Report:
                    {
                        ChlViewRightMenu.OnMenuBCO(_sysConfig, _currentClient, listChl,true);
                    }
                    break;
                case SysConfigParam.RightMenuType.GF_Report:
                    {
                        ChlViewRightMenu.OnMenuGF(_sysConfig, _currentClient, listChl, true);
                    }
                    break;
                case SysConfigParam.RightMenuType.CyclePause:
                    {
                        // The dialog title combines the product version with a fixed label.
                        string messageTitle = string.Format("BTSClient {0}({1})(R3)", this.ProductVersion.ToString(), "2023.10.31");
                        ChlViewRightMenu.OnCyclePauseReport(_sysConfig, _currentClient, _currNode, messageTitle);
                    }
                    break;
                case SysConfigParam.RightMenuType.CurveCompare:
                    {
                        ChlViewRightMenu.OnMenuCurveCompare(_sysConfig, _currentClient, listChl, true);
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewRss:
                    {
                        ChlViewRightMenu.OnMenuRss(_sysConfig, _currentClient, listChl);
                    }
                    break;
                case SysConfigParam.RightMenuType.SetUnit:
                    {
                        // The unit windows are refreshed only when the unit change reports
                        // success, and each window only if it exists.
                        if (ChlViewRightMenu.OnMenuSetUnit(_sysConfig, _currentClient, listChl))
                        {
                            if (null != _listViewWnd)
                            {
                                _listViewWnd.RefreshUnit();
                            }

                            if (null != this._capSortWnd)
                            {
                                this._capSortWnd.RefreshUnit();
                            }

                        }
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewLog:
                    {
                        ChlViewRightMenu.OnMenuViewLog(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewData:
                    {
                        ChlViewRightMenu.OnMenuViewData(_sysConfig, _currentClient, currChl, listChl, this._downLoadWnd, this.ProductVersion.ToString());
                    }
                    break;
                case SysConfigParam.RightMenuType.SetParallTestPause:
                    {
                        ChlViewRightMenu.OnMenuSetReservePause(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                case SysConfigParam.RightMenuType.CancelParallTestPause:
                    {
                        ChlViewRightMenu.OnMenuCancelReservePause(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                case SysConfigParam.RightMenuType.EnablePreTime:
                    {
                        ChlViewRightMenu.OnMenuEnablePausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                case SysConfigParam.RightMenuType.CancelPreTime:
                    {
                        ChlViewRightMenu.OnMenuCancelPausePreTime(_sysConfig, _currentClient, currChl, listChl);
                    }
                    break;
                case SysConfigParam.RightMenuType.StartMes:
                    {
                        ChlViewRightMenu.OnMenuStartMES(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode);
                    }
                    break;
                // Modbus启动工步
                case SysConfigParam.RightMenuType.MBStart:
                // Both Modbus start types share one start path.
                case SysConfigParam.RightMenuType.BalanceModbusMBStart:
                    {
                        ChlViewRightMenu.OnMenuMBStart(_sysConfig, _currNode, _currentClient, currChl, listAllChl, productMode);
                    }
                    break;
                // 旧Modbus协议启动
                case SysConfigParam.RightMenuType.OldMBStart:
                    {
                        ChlViewRightMenu.OnMenuOldMBStart(_sysConfig, _currNode,_currentClient, currChl, listAllChl, productMode);
                    }
                    break;
                // Modbus 手动启动
                case SysConfigParam.RightMenuType.MBManualStart:
                    {
                        ChlViewRightMenu.OnMenuMBManualStart(_sysConfig, _currNode, _currentClient, currChl, listAllChl, productMode);
                    }
                    break;
                // Modbus 扫码启动
                case SysConfigParam.RightMenuType.MBBarcodeStart:
                    {
                        ChlViewRightMenu.OnMenuMBBarcodeStart(_sysConfig, _currNode, _currentClient, currChl, listAllChl, listChl, productMode);
                    }
                    break;
                // 通讯盒
                    #region 发送数据帧 + 脱机数据 + 通用
                case SysConfigParam.RightMenuType.BmsFrame:
                    // The count of this menu item's drop-down entries is passed on. A shortcut has
                    // no menu item and passes 0.
                    ChlViewRightMenu.OnSendBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, null == menuItem ? 0 : ((ToolStripDropDownItem)menuItem).DropDownItems.Count);
                    break;
                case SysConfigParam.RightMenuType.BmsFrameAllSend:
                    ChlViewRightMenu.OnAllSendBin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.StopBmsFrame:
                    // Follows the same drop-down count rule as BmsFrame, passing 0 when called
                    // without a menu item.
                    ChlViewRightMenu.OnStopBmsDataFrame(_sysConfig, _currentClient, currChl, listChl, null == menuItem ? 0 : ((ToolStripDropDownItem)menuItem).DropDownItems.Count);
                    break;
                case SysConfigParam.RightMenuType.StopBmsFrameAll:
                    ChlViewRightMenu.OnAllStopBms(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.DbcGeneral:
                    ChlViewRightMenu.OnSendDbcGeneral(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.StopCanGeneralData:
                    ChlViewRightMenu.OnStopSendCanData(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CommonSet:
                    ChlViewRightMenu.OnCommonSet(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CanSendBin:
                    ChlViewRightMenu.OnSendRs485Bin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.CanStopSendRs485Data:
                    ChlViewRightMenu.OnStopSendRs485Data(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.UndockingDataHistory:
                    ChlViewRightMenu.OnBinDataHistory(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.BarcodeAndPrtCount:
                    ChlViewRightMenu.OnMenuBarcodeAndPrtCount(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.SmbusCANGeneralSend:
                    ChlViewRightMenu.OnSendSmbusBin(_sysConfig, _currentClient, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.StopSmbusCANGeneralSend:
                    ChlViewRightMenu.OnStopSendSmbusData(_sysConfig, _currentClient, currChl, listChl);
                    break;
#endregion
                case SysConfigParam.RightMenuType.ViewCanBusIndexMap:
                    ChlViewRightMenu.OnBusIndexMap(_sysConfig, _currentClient, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ViewWaterMap:
                    {
                        ChlViewRightMenu.OnWaterMap(_sysConfig, _currentClient, _currNode);
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewPressureMap:
                    {
                        // 无须当前通道， 查看全部负压曲线
                        ChlViewRightMenu.OnPressureMap(_sysConfig, _currentClient, this._currNode);
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewHeightGuageMap:
                    {
                        // 无须当前通道， 查看全部负压高度曲线
                        ChlViewRightMenu.OnHeightGuageMap(_sysConfig, _currentClient, this._currNode);
                    }
                    break;
                case SysConfigParam.RightMenuType.ViewTempModeMap:
                    {
                        ChlViewRightMenu.OnTempModeMap(_sysConfig, _currentClient, this._currNode);
                    }
                    break;
                case SysConfigParam.RightMenuType.WaterOpen:
                    ChlViewRightMenu.OnWaterOpen(_sysConfig, _currentClient, _currNode, currChl, listChl);
                    break;
                case SysConfigParam.RightMenuType.WaterClose:
                    ChlViewRightMenu.OnWaterClose(_sysConfig, _currentClient, _currNode, currChl, listChl);
                    break;

                case SysConfigParam.RightMenuType.OneKeyParall:
                    {
                        // One-key combine and release act on the full channel list rather than the
                        // selection.
                        ChlViewRightMenu.OnMenuOneKeyParall(_sysConfig, _currentClient, menuItem, _currNode, listAllChl);
                    }
                    break;
                case SysConfigParam.RightMenuType.OneKeyFreeParall:
                    {
                        ChlViewRightMenu.OnMenuOneKeyFreeParall(_sysConfig, _currentClient, menuItem, _currNode, listAllChl);
                    }
                    break;

                case SysConfigParam.RightMenuType.ViewAuxCanBusIndexMap:
                    ChlViewRightMenu.OnAuxCANBusIndexMap(_sysConfig, _currentClient, _currNode);
                    break;
                case SysConfigParam.RightMenuType.ME_GetModeData:
                    // Goes through the net-step start call with the same arguments as a normal
                    // start.
                    ChlViewRightMenu.OnMenuNetStepStart(_sysConfig, _currentClient, currChl, listChl, listAllChl, _currNode, productMode);
                    break;
                // Unhandled menu types are ignored.
                default:
                    break;
            }
                    
        }

        /// <summary>
        /// Chooses the stop scope from the current node. A device node with a DevType other than
        /// NONE is stopped as a whole through OnMenuStopAll. Anything else stops the given channels
        /// through OnMenuStopSingle with productMode false. Reads _currNode without a null check.
        /// </summary>
        private void OnMenuStopAll(Channel currChl, List<Channel> listChl)
        {
            if (NodeEx.type.device == _currNode.NodeType && DevType.type.NONE != _currNode.DeviceType)
            {
                ChlViewRightMenu.OnMenuStopAll(_sysConfig, _currentClient, _currNode, currChl);
            }
            else
            {
                ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _currentClient, currChl, listChl, false, true);
            }
        }


        /// <summary>
        /// Sends the alarm reset once per device. Channels whose work type does not allow a reset
        /// are skipped, and a device key built from DevType and DevID is remembered so that further
        /// channels on the same device add no call. For example, a selection on devices A, A, B
        /// where all may be reset issues two calls. Each call passes the same chl and the whole
        /// listChl.
        /// </summary>
        private void OnMenuResetAlarm(Channel chl, List<Channel> listChl)
        {
            // Read once into a local, so the null check and the later use see the same client.
            Network.IClient client = _currentClient;
            if (null == client)
            {
                return;
            }
            List<uint> listDevUid = new List<uint>();
            foreach (var item in listChl)
            {
                if (false == WorkType.AllowResetAlarm(item.WorkTypee))
                {
                    continue;
                }
                // The device key combines DevType, converted to ushort, with DevID through
                // MakeUint32.
                uint devUid = ValueValidate.MakeUint32((ushort)item.DevType, item.DevID);
                if (listDevUid.Contains(devUid))
                {
                    continue;
                }
                ChlViewRightMenu.OnMenuResetAlarm(_sysConfig, client, chl, listChl);
                listDevUid.Add(devUid);
            }
        }        

        /// <summary>
        /// Updates the status bar from the current client and view. The user label is hidden with
        /// no client; otherwise it shows the logged-in user's name or the not-logged-in text. The
        /// history bar's user label copies that text even when it is hidden. The selected-count
        /// label and labelItemHttp alternate: the count shows only for a PanelChlView with at least
        /// one selected channel, and labelItemHttp shows in every other case.
        /// </summary>
        private void RefreshStatusBar()
        {
            Network.IClient client = _currentClient;
            if(null == client)
            {
                this.labelItemCurrentUser.Visible = false;
            }
            else if (client.IsUserLogin)
            {
                this.labelItemCurrentUser.Visible = true;
                this.labelItemCurrentUser.Text = string.Format("  {0}:{1}  ", Common.Resource.Resource.currentUser, client.UserInfo.UserStr);
            }
            else
            {
                this.labelItemCurrentUser.Visible = true;
                this.labelItemCurrentUser.Text = string.Format(" {0}:{1} ", Common.Resource.Resource.currentUser, Common.Resource.Resource.NotLogin);
            }

            this.labelItemCurrUserHis.Text = this.labelItemCurrentUser.Text;
           
            if (this._currView is ChlView.PanelChlView)
            {
                int iCount = ((ChlView.PanelChlView)this._currView).SelectChlCount;
                if (0 == iCount)
                {
                    // 没有选择任何通道
                    this.lblItemSelectChlCount.Visible = false;
                    this.labelItemHttp.Visible = true;
                }
                else
                {
                    this.lblItemSelectChlCount.Text = string.Format(Common.Resource.Resource1.selectChlCount, iCount);
                    this.labelItemHttp.Visible = false;
                    this.lblItemSelectChlCount.Visible = true;
                }
            }
            else
            {
                this.lblItemSelectChlCount.Visible = false;
                this.labelItemHttp.Visible = true;
            }

            // The three labels' areas and then the whole bar are invalidated, so the changed text
            // and visibility are repainted.
            this.barStatusCurrent.Invalidate(this.labelItemHttp.DisplayRectangle);
            this.barStatusCurrent.Invalidate(this.labelItemCurrentUser.DisplayRectangle);
            this.barStatusCurrent.Invalidate(this.lblItemSelectChlCount.DisplayRectangle);
            this.barStatusCurrent.Invalidate();
        }        
    }
}
