using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar;
using Network;

namespace BTS
{
    /// <summary>
    /// 菜单、状态栏按钮的处理, 权限判断, 通道视图的右键菜单和状态颜色图例
    /// </summary>
    public partial class MainFrame
    {
        #region 权限
        /// <summary>
        /// 当前服务器上登录的用户是否有该权限
        /// </summary>
        private bool Allow(UserManager.type t)
        {
            IClient client = _currentClient;
            // Without a client or a logged-in user, every permission is denied.
            if (client == null || !client.IsUserLogin)
            {
                return false;
            }
            return UserManager.Allow(client.UserGroup.IsAdmin, client.UserGroup.Popedom, t, true);
        }

        /// <summary>
        /// 同 Allow(t); 没有权限时菜单项提示"无权限"
        /// </summary>
        private bool Allow(UserManager.type t, ToolStripItem item)
        {
            bool allow = Allow(t);
            // The tooltip is cleared when allowed so a stale "no permission" hint does not remain.
            item.ToolTipText = allow ? string.Empty : Common.Resource.Resource.noPopedom;
            return allow;
        }
        #endregion

        #region 菜单栏
        private void btnMenuSettings_PopupShowing(object sender, EventArgs e)
        {
            // 保护参数、全局保护、邮箱要连上服务器才能设置
            bool connected = _currentClient != null && _currentClient.Connected;
            btnPrtSet.Enabled = connected;
            btnFlowSet.Enabled = connected;
            btnGlobalPrt.Enabled = connected;
            btnEmail.Enabled = connected;
            btnAutoSet.Enabled = connected;
        }

        private void btnUser_PopupShowing(object sender, EventArgs e)
        {
            bool connected = _currentClient != null && _currentClient.Connected;
            // Logout and password change need a logged-in user; login and user management only
            // need a connection.
            bool login = connected && _currentClient.IsUserLogin;
            btnLogin.Enabled = connected;
            btnLoginOut.Enabled = login;
            btnPwd.Enabled = login;
            btnUserManager.Enabled = connected;
            btnAuthorityMode.Enabled = connected;
        }

        private void btnTool_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            bool connected = _currentClient != null && _currentClient.Connected;
            btnZwjList.Enabled = connected;
            btnDelHisData.Enabled = connected;
            btnCali.Enabled = connected;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                IClient client = _currentClient;
                if (client == null)
                {
                    return;
                }
                UserLogin login = new UserLogin(client, StrChg.ByteToStr(client.UserInfo.User, true), UserLogin.type.Login, _sysConfig);
                DialogResult ret = login.ShowDialog();
                // A dialog shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                login.Dispose();
                // Backup permission is checked again only after a successful login. The status bar
                // refreshes even when login is cancelled.
                if (ret == DialogResult.OK && _backupWnd != null)
                {
                    _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
                }
                RefreshStatusBar();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnChineseSimplified_Click(object sender, EventArgs e)
        {
            SetLanguage(SysConfigParam.Language_Tpye.Chinese);
        }

        private void btnChineseTraditional_Click(object sender, EventArgs e)
        {
            SetLanguage(SysConfigParam.Language_Tpye.TraditionalChinese);
        }

        private void btnEnglish_Click(object sender, EventArgs e)
        {
            SetLanguage(SysConfigParam.Language_Tpye.English);
        }

        private void btnKorean_Click(object sender, EventArgs e)
        {
            SetLanguage(SysConfigParam.Language_Tpye.Korean);
        }

        private void btnJapanese_Click(object sender, EventArgs e)
        {
            SetLanguage(SysConfigParam.Language_Tpye.Japanese);
        }

        /// <summary>
        /// 切换界面语言并保存
        /// </summary>
        private void SetLanguage(SysConfigParam.Language_Tpye language)
        {
            try
            {
                // Picking the current language does nothing: no save and no UI rebuild.
                if (_sysConfig.Language == language)
                {
                    return;
                }
                _sysConfig.Language = language;
                SaveConfig();
                // The config is saved before the UI is rebuilt. If saving throws, the exception is
                // logged and the rebuild is skipped.
                RefreshLanguage();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保护参数设置
        /// </summary>
        private void OnPrtSetClick()
        {
            ShowAtlPrtWnd();
        }

        /// <summary>
        /// 流程类型设置: 保护参数窗口中按流程(成组/容量)设置
        /// </summary>
        private void OnFlowSetClick()
        {
            ShowAtlPrtWnd();
        }

        private void ShowAtlPrtWnd()
        {
            IClient client = _currentClient;
            if (client == null || !client.Connected)
            {
                return;
            }
            // Both protection-parameter and flow-type settings need the PrtSet permission
            // confirmed by password before the window opens.
            if (!UserLogin.CheckPwd(client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.PrtSet))
            {
                return;
            }
            AtlPrtWnd wnd = new AtlPrtWnd(client, _sysConfig, _kafka);
            wnd.StartMode = _sysConfig.sysSet.StartModee;
            wnd.ListFormFlows = _sysConfig.ListFormFlow;
            wnd.ListCapFlows = _sysConfig.ListCapFlow;
            wnd.ApplyToAllDev = _sysConfig.AtlPrtApplyToAll;
            // DevID is only set when a device node is selected; otherwise the window keeps its own
            // default.
            if (_currNode != null && _currNode.NodeType == NodeEx.type.device)
            {
                wnd.DevID = _currNode.DevID.ToString();
            }
            if (_miniCellWnd != null)
            {
                wnd.autoLineConfig = _miniCellWnd.AutoLineConfig;
            }
            wnd.ShowDialog();
            // ApplyToAllDev is read back before Dispose and saved whatever the dialog returned.
            _sysConfig.AtlPrtApplyToAll = wnd.ApplyToAllDev;
            wnd.Dispose();
            SaveConfig();
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        private void OnSystemSetting()
        {
            ConfigWnd wnd = new ConfigWnd(_currentClient, _sysConfig);
            DialogResult ret = wnd.ShowDialog();
            // disposed as UserLogin.CheckPwd disposes its dialog (Mono finalizes an undisposed one with its message boxes)
            wnd.Dispose();
            if (ret != DialogResult.OK)
            {
                return;
            }
            // A cancelled dialog saves and refreshes nothing.
            SaveConfig();
            ShowInTaskBarWhenMin = _sysConfig.sysSet.ShowInTaskBarWhenMin;
            InitViewBtn();
            InitRightMenu();
            panelViewSmall.ContextMenuStrip = _contextMenuStripChlView;
            panelViewMiddle.ContextMenuStrip = _contextMenuStripChlView;
            // Colours, language and layout are refreshed after the menus and panels are rebuilt.
            // The channel view is laid out last so it uses all the new settings.
            RefreshChlColor();
            RefreshLanguage();
            RefreshView();
            RefreshChlView();
        }

        private void MenuItemEixt_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 设备树菜单
        private void StripMenuItemUpdateZwjEx_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateZwjEx_Click();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateXwjEx_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateXwjEx_Click();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 查看MES绑定关系: 当前设备各通道的绑定状态
        /// </summary>
        private void StripMenuItemViewMESBind_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currentClient == null || _currNode == null || _currNode.NodeType != NodeEx.type.device)
                {
                    return;
                }
                StringBuilder sb = new StringBuilder();
                foreach (Channel chl in _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID))
                {
                    // 2 shows as used and 1 as unused; any other value leaves the state blank. A
                    // channel 3-1-8 with value 2 prints "3-1-8: Used". A device with no channels
                    // gives an empty message box.
                    string state = chl.QuavilorMesBindInfoIsUer == 2 ? Common.Resource.Resource.Used
                        : chl.QuavilorMesBindInfoIsUer == 1 ? Common.Resource.Resource.Unused : string.Empty;
                    sb.AppendLine(string.Format("{0}-{1}-{2}: {3}", chl.DevID, chl.UnitID, chl.ChlID, state));
                }
                MessageBox.Show(sb.ToString(), StripMenuItemViewMESBind.Text);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 状态栏
        private void btnTip_Click(object sender, EventArgs e)
        {
            try
            {
                InitAlarmWnd();
                _regionHostTip.ShowAboveLeft(new Rectangle(Control.MousePosition, Size.Empty));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnPan_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPanWnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据导出(Quavilor 报表)
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                BTS.CurrentView.LgExportWnd wnd = new BTS.CurrentView.LgExportWnd();
                wnd.SysConfig = _sysConfig;
                if (_currentClient != null)
                {
                    wnd.SvrIP = _currentClient.SvrIP;
                }
                wnd.Show(this);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 自动备份: 单击打开备份窗口; 双击的第二下不再打开(定时器按系统双击时间区分)
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            // A second click while the timer is still running cancels the pending open, so a
            // double click never opens the backup window here. A third click starts over.
            if (btnBackupClickTimer.Enabled)
            {
                btnBackupClickTimer.Stop();
                _btnBackupInDoubleClick = true;
                return;
            }
            _btnBackupInDoubleClick = false;
            btnBackupClickTimer.Start();
        }

        private void BtnBackupClickTimer_Tick(object sender, EventArgs e)
        {
            btnBackupClickTimer.Stop();
            if (_btnBackupInDoubleClick || _backupWnd == null)
            {
                return;
            }
            _backupWnd.Show();
            // Show alone does not restore a minimized form, so it is restored before Activate
            // brings it forward.
            if (_backupWnd.WindowState == FormWindowState.Minimized)
            {
                _backupWnd.WindowState = FormWindowState.Normal;
            }
            _backupWnd.Activate();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDownLoadWnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 通道保护时蜂鸣报警: 保护码过滤和蜂鸣开关
        /// </summary>
        private void btnBeep_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup and its handlers are created once, so the handlers never stack up on
                // later clicks.
                if (_alarmPrtCode == null)
                {
                    _alarmPrtCode = new ViewAlarmPrtCode();
                    _alarmPrtCode.SysConfig = _sysConfig;
                    _alarmPrtCode.OnPrtCodeChanged += (s, ev) => SaveConfig();
                    _alarmPrtCode.UpdateBeebBtnEvent = () => { RefreshBeepBtn(); SaveConfig(); };
                    _regionHostAlarm = new PopupControlHostAboveLeft(_alarmPrtCode);
                }
                // The beep button state is refreshed each time so the popup matches the current
                // setting.
                _alarmPrtCode.RefreshBeebBtn();
                _regionHostAlarm.ShowAboveLeft(new Rectangle(Control.MousePosition, Size.Empty));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 蜂鸣按钮的图标按蜂鸣开关
        /// </summary>
        private void RefreshBeepBtn()
        {
            string key = _sysConfig.IsBeep ? "Beep" : "UnBeep";
            // If the image list lacks the key, the button keeps its current image.
            if (imageListBeep.Images.ContainsKey(key))
            {
                btnBeep.Image = imageListBeep.Images[key];
            }
        }

        /// <summary>
        /// 参数显示设置: 中图、小图各自的显示项
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                // With no tree node selected, the display items are those for all device types.
                Common.DevType.type devType = _currNode != null ? _currNode.DeviceType : Common.DevType.type.all;
                // The middle view has its own display popup. Every other view type uses the small
                // one.
                if (_sysConfig.ViewType == SysConfigParam.View_Type.middle)
                {
                    if (_regionControlDisplayLarge == null)
                    {
                        _regionControlDisplayLarge = new ViewDisplayLarge();
                        _regionControlDisplayLarge.SysConfig = _sysConfig;
                        _regionControlDisplayLarge.OnDisplayChanged += (s, ev) => { SaveConfig(); RefreshChlView(); };
                        _regionControlDisplayLarge.OnHideAuxChanged += (s, ev) => { SaveConfig(); RefreshChlView(); };
                        _regionControlDisplayLarge.OnAuxDBCShowComment += (s, ev) => { SaveConfig(); RefreshChlView(); };
                        _regionHostDisplayLarge = new PopupControlHostAboveLeft(_regionControlDisplayLarge);
                    }
                    _regionControlDisplayLarge.DevType = devType;
                    _regionControlDisplayLarge.RefreshChlViewDisplayListBox();
                    _regionHostDisplayLarge.ShowAboveLeft(new Rectangle(Control.MousePosition, Size.Empty));
                }
                else
                {
                    if (_regionControlDisplaySmall == null)
                    {
                        _regionControlDisplaySmall = new ViewDisplaySmall();
                        _regionControlDisplaySmall.SysConfig = _sysConfig;
                        _regionControlDisplaySmall.OnDisplayChanged += (s, ev) => { SaveConfig(); RefreshChlView(); };
                        _regionControlDisplaySmall.OnMaxAuxCountChanged += (s, ev) => { SaveConfig(); RefreshChlView(); };
                        _regionHostDisplaySmall = new PopupControlHostAboveLeft(_regionControlDisplaySmall);
                    }
                    _regionControlDisplaySmall.DeviceType = devType;
                    _regionControlDisplaySmall.RefreshChlViewDisplayListBox();
                    _regionHostDisplaySmall.ShowAboveLeft(new Rectangle(Control.MousePosition, Size.Empty));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 电池图标和文字缩放
        /// </summary>
        private void btnZoom_Click(object sender, EventArgs e)
        {
            try
            {
                if (_regionControlZoom == null)
                {
                    _regionControlZoom = new ViewZoom();
                    _regionControlZoom.SysConfig = _sysConfig;
                    _regionControlZoom.OnBatteryZoom += (s, ev) =>
                    {
                        // The button shows the battery zoom as a percentage, so 120 reads "120%".
                        btnZoom.Text = _sysConfig.BatterySize.ToString() + "%";
                        RefreshChlView();
                    };
                    _regionControlZoom.OnFontZoom += (s, ev) => RefreshChlView();
                    _regionHostZoom = new PopupControlHostAboveLeft(_regionControlZoom);
                }
                _regionHostZoom.ShowAboveLeft(new Rectangle(Control.MousePosition, Size.Empty));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 状态栏的厂家链接: 打开文字中的网址
        /// </summary>
        private void labelItem1_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            try
            {
                LabelItem label = sender as LabelItem;
                // Takes the first http or https address in the label text. It stops at whitespace,
                // '!', '<' or '"' so markup tags and quotes are not included. No match means
                // nothing is opened.
                Match m = Regex.Match(label == null ? string.Empty : label.Text, @"https?://[^\s!<""]+");
                if (m.Success)
                {
                    Process.Start(m.Value);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 子窗口
        /// <summary>
        /// 消息(报警)窗口, 第一次用时创建
        /// </summary>
        private void InitAlarmWnd()
        {
            // Created on first use. The popup host is created together with it, and btnTip_Click
            // relies on both.
            if (_alarmWnd != null)
            {
                return;
            }
            _alarmWnd = new BTS.CurrentView.AlarmWnd(_dicClient);
            _alarmWnd.SysConfig = _sysConfig;
            _alarmWnd.DownloadWnd = _downLoadWnd;
            _alarmWnd.CheckVersionClick += btnCheckVersion_ClickAsync;
            _regionHostTip = new PopupControlHostAboveLeft(_alarmWnd);
        }

        /// <summary>
        /// 历史页: 查询条件窗口和结果窗口, 第一次用时创建
        /// </summary>
        private void InitHisWnd()
        {
            // If either history window is missing, both are created again and relinked.
            if (_hisCndWnd != null && _hisResultWnd != null)
            {
                return;
            }
            _hisResultWnd = new HistoryResult();
            // A Form has to stop being top-level before it can be added to a panel's controls, and
            // an embedded form stays hidden until Show.
            _hisResultWnd.TopLevel = false;
            _hisResultWnd.Dock = DockStyle.Fill;
            _hisResultWnd.DownloadWnd = _downLoadWnd;
            _hisResultWnd.SysConfig = _sysConfig;
            panelHistory.Controls.Add(_hisResultWnd);
            _hisResultWnd.Show();

            _hisCndWnd = new HistoryCondition();
            _hisCndWnd.TopLevel = false;
            _hisCndWnd.Dock = DockStyle.Fill;
            panelHisSetting.Controls.Add(_hisCndWnd);
            _hisCndWnd.Show();
            // The result window reads its query conditions from the condition window, so they are
            // linked only after both exist.
            _hisResultWnd.CndWnd = _hisCndWnd;
        }

        /// <summary>
        /// 风扇状态窗口
        /// </summary>
        private void ShowPanWnd()
        {
            if (_panStatusWnd == null || _panStatusWnd.IsDisposed)
            {
                // A closed modeless form is disposed, so it is created again. The delegate copies
                // the client values on every call, so the window sees clients added later.
                _panStatusWnd = new BTS.Manual.PAN.PanStatusWnd(() => new List<Network.Client>(_dicClient.Values));
            }
            _panStatusWnd.Show();
            if (_panStatusWnd.WindowState == FormWindowState.Minimized)
            {
                _panStatusWnd.WindowState = FormWindowState.Normal;
            }
            _panStatusWnd.Activate();
        }

        private void _listViewWnd_OnSaveConfig(object sender, EventArgs e)
        {
            SaveConfig();
        }

        private void _listViewWnd_OnUnitSet(object sender, EventArgs e)
        {
            SaveConfig();
            RefreshChlView();
        }
        #endregion

        #region 通道视图
        /// <summary>
        /// 按配置重建通道右键菜单(ListDisplayRightMenu, 按 AllRigthMenuType 的顺序, 子项挂在父项下)
        /// </summary>
        private void InitRightMenu()
        {
            Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem> dic = new Dictionary<SysConfigParam.RightMenuType, SysConfigParam.ToolStripRightMenuItem>();
            // Each rebuild makes a new strip, so callers must reassign it to the panels
            // afterwards. OnSystemSetting does this right after InitRightMenu.
            _contextMenuStripChlView = new ContextMenuStrip();
            _contextMenuStripChlView.Opening += OnMenuChlViewOpening;
            _contextMenuStripChlView.ItemClicked += ContextMenuStripChlView_ItemClicked;
            bool isSeperator = false;
            foreach (SysConfigParam.RightMenuType t in SysConfigParam.AllRigthMenuType)
            {
                if (!_sysConfig.sysSet.ListDisplayRightMenu.Contains(t))
                {
                    // isSeperator stops two separators in a row. Adding a top-level item resets
                    // it, so the next separator can appear.
                    if (t == SysConfigParam.RightMenuType.Spector && !isSeperator)
                    {
                        _contextMenuStripChlView.Items.Add(new ToolStripSeparator());
                        isSeperator = true;
                    }
                    continue;
                }
                SysConfigParam.ToolStripRightMenuItem menuItem = new SysConfigParam.ToolStripRightMenuItem();
                menuItem.Name = t.ToString();
                menuItem.ShowShortcutKeys = false;
                menuItem.T = t;
                if (_sysConfig.sysSet.DicRightMenuShortKey.ContainsKey(t))
                {
                    menuItem.ShortKey = _sysConfig.sysSet.DicRightMenuShortKey[t].Key;
                }
                menuItem.Refresh();
                if (SysConfigParam.AllSubRightMenuType.ContainsKey(t))
                {
                    dic[t] = menuItem;
                    // Sub-item clicks arrive on the parent's drop-down, not on the context menu,
                    // so they are routed to the same handler.
                    menuItem.DropDownItemClicked += ContextMenuStripChlView_ItemClicked;
                }
                // A child goes under its parent only if the parent was already built.
                // AllRigthMenuType must list parents before children. A child whose parent is
                // hidden or comes later lands at the top level instead.
                if (SysConfigParam.ParentRigthMenuTable.ContainsKey(t) && dic.ContainsKey(SysConfigParam.ParentRigthMenuTable[t]))
                {
                    dic[SysConfigParam.ParentRigthMenuTable[t]].DropDownItems.Add(menuItem);
                }
                else
                {
                    _contextMenuStripChlView.Items.Add(menuItem);
                    isSeperator = false;
                }
            }
        }

        private void ContextMenuStripChlView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                SysConfigParam.ToolStripRightMenuItem menuItem = e.ClickedItem as SysConfigParam.ToolStripRightMenuItem;
                // Separators and other plain items are ignored.
                if (menuItem == null)
                {
                    return;
                }
                // 有子菜单的项让菜单开着(好选子项), 其余先关菜单再执行
                if (!SysConfigParam.AllSubRightMenuType.ContainsKey(menuItem.T))
                {
                    _contextMenuStripChlView.Close();
                }
                OnRigthMenu(menuItem.T, LookForCurrNodeMouseInChl(), LookForCurrNodeSelectedChl(), LookForCurrNodeAllChl(), menuItem);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 通道视图重新排版并重绘(缩放、显示项变化后)
        /// </summary>
        private void RefreshChlView()
        {
            // Panel views only recompute their cell rectangles. Any other view is rebuilt through
            // UpdateChlView(false). With no view, nothing happens.
            ChlView.PanelChlView panel = _currView as ChlView.PanelChlView;
            if (panel != null)
            {
                panel.ResetAllCellRect();
            }
            else if (_currView != null)
            {
                UpdateChlView(false);
            }
        }
        #endregion

        #region 通道状态颜色
        /// <summary>
        /// 状态栏的颜色图例: 每种显示的状态一个色块(点击可改颜色)
        /// </summary>
        private void RefreshChlColor()
        {
            // Old swatches are removed and disposed before rebuilding, otherwise every refresh
            // would stack another set on top.
            foreach (PanelEx panel in _dicColorPanel.Values)
            {
                panelChlColor.Controls.Remove(panel);
                panel.Dispose();
            }
            _dicColorPanel.Clear();
            // panelColorChg only serves as the size and position template for the swatches and is
            // never shown itself.
            panelColorChg.Visible = false;
            int n = 0;
            foreach (KeyValuePair<ChlColor.type, ChlColor.ChlColorItem> item in _sysConfig.sysSet.ChlColorInfo.DicChlColor)
            {
                if (!item.Value.Show)
                {
                    continue;
                }
                PanelEx panel = new PanelEx();
                panel.Text = ChlColor.Text(item.Key);
                panel.Size = panelColorChg.Size;
                // Swatches sit left to right from the hidden template panel with a 15 px gap, and
                // n counts only shown states, so hidden ones leave no hole. With the template at X
                // = 10 and width 40, the swatches start at 10, 65 and 120.
                panel.Location = new Point(panelColorChg.Location.X + n * (panelColorChg.Size.Width + 15), panelColorChg.Location.Y);
                panel.BackColor = item.Value.BlackColor;
                panel.ContextMenuStrip = contextMenuStripChlColor;
                panel.MouseDown += ChlColorPanel_MouseDown;
                panelChlColor.Controls.Add(panel);
                _dicColorPanel[item.Key] = panel;
                n++;
            }
            // Repaints the channel view so cells pick up the changed colours.
            _currView?.Invalidate();
        }

        /// <summary>
        /// 左键点色块时选颜色; 选了不同的颜色返回 true
        /// </summary>
        private bool GetChlColor(MouseEventArgs e, ref Color color)
        {
            // Only a left click opens the colour picker.
            if (e.Button != MouseButtons.Left)
            {
                return false;
            }
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = color;
                // A cancelled dialog or the same colour leaves color unchanged and returns false,
                // so callers skip saving.
                if (dlg.ShowDialog(this) != DialogResult.OK || dlg.Color == color)
                {
                    return false;
                }
                color = dlg.Color;
                return true;
            }
        }

        /// <summary>
        /// 撤销: 右键菜单所在色块的状态颜色恢复为缺省
        /// </summary>
        private void OnChlColorUndo()
        {
            PanelEx panel = contextMenuStripChlColor.SourceControl as PanelEx;
            if (panel == null)
            {
                return;
            }
            // The state is recovered from the swatch caption. This relies on ChlColor.TextToType
            // reversing ChlColor.Text, as set in RefreshChlColor.
            ChlColor.type t = ChlColor.TextToType(panel.Text);
            if (!_dicColorPanel.ContainsKey(t) || !_sysConfig.sysSet.ChlColorInfo.DicChlColor.ContainsKey(t))
            {
                return;
            }
            // The default colour is whatever a new ChlColorItem starts with. The swatches are
            // rebuilt before saving so the legend shows it at once.
            _sysConfig.sysSet.ChlColorInfo.DicChlColor[t].BlackColor = new ChlColor.ChlColorItem().BlackColor;
            RefreshChlColor();
            SaveConfig();
        }
        #endregion
    }
}
