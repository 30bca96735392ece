/*
 * Lays out the step-editing form according to the window type, the device type and the system
 * configuration. It adds or removes dock tabs on the left and right DotNetBar bars and fills the
 * barcode grid when every channel is started together. It also pushes the form's ranges and step
 * list into the normal step-list panel, and restores saved auto-hide, size and tab settings
 * through BTSAuto. Header fields and buttons are shown or hidden by start mode and then packed
 * left to right. The window title is rebuilt from the window type, the step file path or name, and
 * a changed-steps marker. These methods share the form's fields (_wndType, _sysConfig, _devType,
 * the bars and their dock sites), so their results depend on those being set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CommonCtrl;
using Common;
using Resource = Common.Resource;
using System.Linq;
using System.Collections.Concurrent;
using System.Security;
using DevComponents.DotNetBar;

namespace Steps
{
    public partial class StepEdit : FormEx,IStepDownloadStepGuidFile, ISubStep
    {
        /// <summary>
        /// Syncs the dock tabs with the hide list and window type, fills the barcode grid when it
        /// is kept, and collapses the left dock site if no tab is left visible. Several tabs are
        /// first added or removed by the hide list and then removed again by window type, so these
        /// blocks run in order and a later block can undo an earlier one.
        /// </summary>
        private void RemoveDockItem()
        {
            // Build-test windows on a 9s system, and every 9S device type, keep the designer
            // layout unchanged. Because && binds tighter than ||, a 9S device returns here
            // whatever the window type.
            if (_wndType == type.BuildTest && _sysConfig.sysSet.Is9sDev || DevType.Is9S(_devType))
            {
                return;
            }
            // Every add and remove below is guarded by Contains, so the method can run again
            // without adding a tab twice or removing one that is missing.
            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.FileManager))
            {
                if (barLeft.Items.Contains(dockContainerItemBackup))
                    barLeft.Items.Remove(dockContainerItemBackup);
            }
            else
            {
                if (_wndType != type.BuildTest)
                {
                    if (!barLeft.Items.Contains(dockContainerItemBackup))
                        barLeft.Items.Add(dockContainerItemBackup);
                }
            }
            // Second pass on the backup tab: these window types, and auto-line start modes, drop
            // it even if the hide list allowed it above, and the backup checkbox is hidden with
            // it.
            if (_wndType == type.BuildTest || _wndType == type.StartAll || _wndType == type.stepReset || _wndType == type.SubStep || SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                if (barLeft.Items.Contains(dockContainerItemBackup))
                {
                    barLeft.Items.Remove(dockContainerItemBackup);
                    checkBoxBackup.Visible = false;
                }
            }
            else
            {
                // The checkbox starts from the form's saved choice, but auto-backup on export then
                // forces it on and locks it.
                checkBoxBackup.Checked = _isSetBackup;
                checkBoxBackup.Enabled = EnableBackup;

                if (_sysConfig.sysSet.ExportAutoBackup)
                {
                    checkBoxBackup.Checked = true;
                    checkBoxBackup.Enabled = false;
                }

                // Reached only when the backup tab is in use, so _backup is configured only for
                // windows that can show it.
                _backup.IsStartTest = true;
                _backup.Set(_backupParam);
                _backup.EnableEdit = EnableBackup;
                _backup.SetEnableExcel(EnableNdc);
            }
            // Sub-step and reset windows edit an existing step list, so the step manager tab is
            // taken off the left bar.
            if (_wndType == type.SubStep || _wndType == type.stepReset)
            {
                if (barLeft.Items.Contains(dockContainerItemStepManager))
                    barLeft.Items.Remove(dockContainerItemStepManager);
            }
            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.ArrayManager))
            {
                if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                    barLeft.Items.Remove(dockContainerItemBarcodeManager);
            }
            else
            {
                if (_wndType != type.BuildTest)
                {
                    if (!barLeft.Items.Contains(dockContainerItemBarcodeManager))
                        barLeft.Items.Add(dockContainerItemBarcodeManager);
                }
            }
            // The barcode manager added above stays only for start-all windows; any other window
            // type removes it here. The hide list can still remove it in the branch above, yet the
            // grid below is filled for start-all either way.
            if (_wndType != type.StartAll || _wndType == type.BuildTest)
            {
                if (barLeft.Items.Contains(dockContainerItemBarcodeManager))
                    barLeft.Items.Remove(dockContainerItemBarcodeManager);
            }
            else
            {
                // A stored length of 0 sets 32767, the default MaxInputLength of a DataGridView
                // text column; otherwise the configured length is cast to int.
                if (_sysConfig.sysSet.BarcodeLength == 0)//条码长度设置为0时，表示不限制条码长度 2023/9/15
                    colBarcode.MaxInputLength = 32767;
                else
                    colBarcode.MaxInputLength = (int)_sysConfig.sysSet.BarcodeLength;
                // One row per selected channel, in ListSelChl order. For example, 3 selected
                // channels give rows 0 to 2, each checked by default.
                for (int i = 0; i < ListSelChl.Count; ++i)
                {
                    dataGridViewBarcode.Rows.Add();
                    // The new row is read back by index i, so this pairing relies on the grid
                    // holding no rows when the loop starts.
                    DataGridViewRow row = dataGridViewBarcode.Rows[i];

                    row.Cells[colBarcodeCheck.Name].Value = true;

                    // The second argument is the channel's position in the full channel list,
                    // which can differ from its row index among the selected channels.
                    StepEdit.StepChl c = new StepEdit.StepChl(ListSelChl[i], ListChl.IndexOf(ListSelChl[i]));
                    c.DevType = _devType;
                    if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                    {
                        c.ShowIndex=true;
                    }
                    row.Cells[colBarcodeChl.Name].Value = c;
                    row.Cells[colBarcodeChl.Name].ToolTipText = c.ToolTip();
                    // The barcode is trimmed before display, while the remark and BDMS barcode are
                    // copied as stored.
                    row.Cells[colBarcode.Name].Value = ListSelChl[i].Barcode.Trim();
                    row.Cells[colRemark.Name].Value = ListSelChl[i].StartRemark;
                    row.Cells[colBdmsBarcode.Name].Value = ListSelChl[i].BdmsBarcode;
                }
            }

            // DBC and SMBus tabs are removed for one specific start mode as well as when the hide
            // list names them.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.IDTECH2 || _sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.DBC))
            {
                if (barLeft.Items.Contains(dockContainerItemDBC))
                    barLeft.Items.Remove(dockContainerItemDBC);
            }
            else
            {
                if (!barLeft.Items.Contains(dockContainerItemDBC))
                    barLeft.Items.Add(dockContainerItemDBC);
            }

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.IDTECH2 || _sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.SMBus))
            {
                if (barLeft.Items.Contains(dockContainerItemSMBUS))
                    barLeft.Items.Remove(dockContainerItemSMBUS);
            }
            else
            {
                if (!barLeft.Items.Contains(dockContainerItemSMBUS))
                    barLeft.Items.Add(dockContainerItemSMBUS);
            }

            // The right-bar tabs below follow only the hide list, one hide type for each tab, with
            // the same add-or-remove pattern.
            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.VoltageMeasurement))
            {
                if (barRight.Items.Contains(dockContainerItemMain))
                    barRight.Items.Remove(dockContainerItemMain);
            }
            else
            {
                if (!barRight.Items.Contains(dockContainerItemMain))
                    barRight.Items.Add(dockContainerItemMain);
            }

            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.AuxiliaryTemperatureMeasurements))
            {
                if (barRight.Items.Contains(dockContainerItemAux))
                    barRight.Items.Remove(dockContainerItemAux);
            }
            else
            {
                if (!barRight.Items.Contains(dockContainerItemAux))
                    barRight.Items.Add(dockContainerItemAux);
            }

            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.ExternalAuxiliaryMeasurements))
            {
                if (barRight.Items.Contains(dockContainerItemAux2))
                    barRight.Items.Remove(dockContainerItemAux2);
            }
            else
            {
                if (!barRight.Items.Contains(dockContainerItemAux2))
                    barRight.Items.Add(dockContainerItemAux2);
            }

            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.CabinetMeasurements))
            {
                if (barRight.Items.Contains(dockContainerItemTempBox))
                    barRight.Items.Remove(dockContainerItemTempBox);
            }
            else
            {
                if (!barRight.Items.Contains(dockContainerItemTempBox))
                    barRight.Items.Add(dockContainerItemTempBox);
            }

            if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.OtherSet))
            {
                if (barRight.Items.Contains(dockContainerItemOther))
                    barRight.Items.Remove(dockContainerItemOther);
            }
            else
            {
                if (!barRight.Items.Contains(dockContainerItemOther))
                    barRight.Items.Add(dockContainerItemOther);
            }

            // A tab can stay in Items but be invisible (for example, the preset tab toggled by
            // ShowPreset), so visibility is checked rather than the item count.
            bool haveVisible = false;
            for (int i = 0; i < barLeft.Items.Count; ++i)
            {
                if (barLeft.Items[i].Visible)
                {
                    haveVisible = true;
                    break;
                }
            }
            if (!haveVisible)
            {
                // With no visible tab, the bar is detached from its dock site and the site is
                // shrunk to a 10-pixel disabled strip, so the left side takes almost no space.
                barLeft.CanAutoHide = false;
                barLeftDockSite.Controls.Remove(barLeft);
                barLeftDockSite.Size = new Size(10, barLeftDockSite.Size.Height);
                barLeftDockSite.Margin = new Padding(3, 0, 0, 0);
                barLeftDockSite.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the form's configuration, ranges, step list, DBC list and SMBus data into the
        /// normal step-list panel, then builds its header and clears its selection. The values are
        /// set before InitListHead, since the header is built after them. Each call adds another
        /// subscription to both events, so a second call makes each event run these handlers twice.
        /// </summary>
        private void ResetStepLietPanel()
        {
            stepListPanelNormal.ParentWnd(this);
            stepListPanelNormal.SysConfig(_sysConfig);
            stepListPanelNormal.SubStepLevel = SubStepLevel;
            stepListPanelNormal.CurrRange = _currRange;
            stepListPanelNormal.DeviceType = _devType;
            stepListPanelNormal.StartDev = _startDev;
            stepListPanelNormal.VoltRange = _voltRange;
            stepListPanelNormal.HaveAux = _haveAux;
            stepListPanelNormal.CurrChl = CurrChl;
            stepListPanelNormal.AuxVoltRange = _auxVoltRange;
            stepListPanelNormal.AuxTempRange = _auxTempRange;
            stepListPanelNormal.ListStepRange(_listStepRange);
            stepListPanelNormal.StepList = _stepListNormal;
            stepListPanelNormal.SetListDbc(_listDbc);
            stepListPanelNormal.SetSmbus(Smbus);
            stepListPanelNormal.InitListHead();
            stepListPanelNormal.ClearSelect();
            stepListPanelNormal.CurrentRowChanged += new EventCurrentRowChangedHandle(stepListPanel_CurrentRowChanged);
            stepListPanelNormal.MenuItemClicked += new EventMenuItemClickHandle(StepListPanelNormal_MenuItemClicked);
        }

        /// <summary>
        /// Restores the saved dock layout for step-copy, start-all and sub-step windows; other
        /// window types keep the current layout. Saved flags read 0 as false and any other value as
        /// true, and the default "1" means auto-hide.
        /// </summary>
        private void ResetDockItem()
        {
            // Same early exit as RemoveDockItem, so 9S layouts are never restored from saved
            // settings.
            if (_wndType == type.BuildTest && _sysConfig.sysSet.Is9sDev || DevType.Is9S(_devType))
            {
                return;
            }
            //过程处理界面
            if (_wndType == type.stepCopy || _wndType == type.StartAll)
            {
                //自动隐藏、非自动隐藏
                int leftSelectItem = BTSAuto.ReadInt("StepEditLeftSelectIndex", "0");
                // Skipped when the left bar has no items, which can happen after RemoveDockItem
                // removed them all.
                if (leftSelectItem >= 0 && barLeft.Items.Count > 0)
                {
                    bool Left = BTSAuto.ReadInt("AutoHideStepEditManager", "1") == 0 ? false : true;
                    barLeft.AutoHide = Left;
                    Size sizeLeft = BTSAuto.ReadSize("StepLeftSize", "");
                    // A saved size is applied only when the bar is pinned (not auto-hidden) and a
                    // size was stored. A stored width of 0 is ignored.
                    if (!Left && !sizeLeft.IsEmpty)
                    {
                        if (sizeLeft.Width > 0)
                        {
                            barLeftDockSite.Size = sizeLeft;
                        }
                        //防止size无效，导致程序启动后不可视
                        Size sizeTemp = new Size(242, 521);
                        // If the dock site still has zero width after restoring, the fixed
                        // fallback size is used so the pinned bar stays reachable.
                        if (barLeftDockSite.Size.Width == 0)
                        {
                            barLeftDockSite.Size = sizeTemp;
                        }
                    }
                    // A saved index past the end (for example 5 with 4 tabs) is not applied. The
                    // stored value is reset to "0" for the next start, and the current tab stays
                    // as it is.
                    if (leftSelectItem < barLeft.Items.Count)
                        barLeft.SelectedDockTab = leftSelectItem;
                    else
                    {
                        BTSAuto.Write("StepEditLeftSelectIndex", "0");
                    }
                    // The bar caption follows the selected tab's text.
                    barLeft.Text = barLeft.SelectedDockContainerItem.Text;
                    
                    
                }

                bool Right = BTSAuto.ReadInt("AutoHideStepEditPrt", "1") == 0 ? false : true;
                barRight.AutoHide = Right;
                //防止size无效，导致程序启动后不可视
                Size sizeRight = BTSAuto.ReadSize("StepRightSize", "");
                // The right bar gets its saved size whenever it is pinned and a size exists. It
                // has no zero-width fallback, unlike the left bar.
                if (!Right && !sizeRight.IsEmpty)
                {
                    barRightDockSite.Size = sizeRight;
                }

                int rightSelectIndex = BTSAuto.ReadInt("StepEditRightSelectIndex", "0");
                // A negative saved index falls back to the first tab. Non-negative values are
                // passed on without an upper-bound check.
                if (rightSelectIndex >= 0)
                    barRight.SelectedDockTab = rightSelectIndex;
                else
                    barRight.SelectedDockTab = 0;
                
                if (barRight.SelectedDockContainerItem != null)
                    barRight.Text = barRight.SelectedDockContainerItem.Text;
            }
            else if (_wndType == type.SubStep)
            {
                // Sub-step windows use their own set of keys, so their layout is saved apart from
                // the step-copy and start-all layout.
                int selectItem = BTSAuto.ReadInt("SubStepEditLeftBarSelectIndex", "0");
                if (selectItem >= 0)
                {
                    bool isAutoHideLeft = BTSAuto.ReadInt("AutoHideSubStepManager", "1") == 0 ? false : true;
                    Size sizeLeft = BTSAuto.ReadSize("SubStepLeftSize", "");
                    barLeft.AutoHide = isAutoHideLeft;
                    if (!isAutoHideLeft && !sizeLeft.IsEmpty)
                    {
                        if (sizeLeft.Width > 0)
                        {
                            barLeftDockSite.Size = sizeLeft;
                        }
                        //防止size无效，导致程序启动后不可视
                        Size sizeTemp = new Size(242, 521);
                        if (barLeftDockSite.Size.Width == 0)
                        {
                            barLeftDockSite.Size = sizeTemp;
                        }
                    }
                    if (selectItem < barLeft.Items.Count)
                        barLeft.SelectedDockTab = selectItem;
                    else
                    {
                        BTSAuto.Write("SubStepEditLeftBarSelectIndex", "0");
                    }
                    barLeft.Text = barLeft.SelectedDockContainerItem.Text;
                }

                // The right bar's auto-hide flag here is read from the same key as the left bar's
                // above.
                bool isAutoHideRight = BTSAuto.ReadInt("AutoHideSubStepManager", "1") == 0 ? false : true;
                barRight.AutoHide = isAutoHideRight;
                //防止size无效，导致程序启动后不可视
                Size sizeRight = BTSAuto.ReadSize("SubStepRightSize", "");
                if (!isAutoHideRight && !sizeRight.IsEmpty)
                {
                    barRightDockSite.Size = sizeRight;
                }

                barRight.SelectedDockTab = BTSAuto.ReadInt("SubStepEditRightBarSelectIndex", "0");
                barRight.Text = barRight.SelectedDockContainerItem.Text;
            }
        }
        /// <summary>
        /// Places the visible buttons among btnSelChl, btnTestName and btnPrtSet to the left of
        /// btnStart, one button step apart, in list order; hidden buttons take no slot. For
        /// example, with btnStart at X=500 and 80 wide, the first visible button goes to 410 and
        /// the second to 320, both on btnStart's Y. Hidden buttons keep their old location.
        /// </summary>
        private void ResetButtonLoc()
        {
            int index = 0;
            List<Button> buttons = new List<Button>() { btnSelChl, btnTestName, btnPrtSet };
            for (int i = 0; i < buttons.Count; ++i)
            {
                if (buttons[i].Visible)
                {
                    index++;
                    buttons[i].Location = new Point(btnStart.Location.X - (btnStart.Width + 10) * index, btnStart.Location.Y);
                }
            }
        }
        /// <summary>
        /// 只允许特定模式显示预设条件设置界面
        /// </summary>
        public void ShowPreset()
        {
            // The preset tab's Visible flag is set both ways here, so this call decides it fully
            // each time.
            if (SystemSet.IsEQI(_sysConfig.sysSet.StartModee))
            {
                dockContainerPreset.Visible = true;
            }
            else
            {
                dockContainerPreset.Visible = false;
            }
        }

        /// <summary>
        /// 只允许特定模式使用备注双击编辑
        /// </summary>
        public void ShowRemark()
        {
            // In the listed start modes the remark box becomes read-only and shows a double-click
            // hint. In other modes nothing is changed, so an earlier read-only state would remain.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TELLETIA_ORL ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.TELLETIA_ORL2 ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.ATLΡ ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.TELVIFEN_Battery ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Lscm
                
                )
            {
                txtRemark.HintText = Resource.Resource.DoubleClickSetRemark;
                txtRemark.ReadOnly = true;
            }
        }
        /// <summary>
        /// 只允许特定模式显示此字段
        /// </summary>
        private void SetControlsVisibleByStartMode()
        {
            // Three parallel lists describe the header row: index i holds a leading control, an
            // optional text box and an optional trailing unit control, with null meaning none.
            // They must stay the same length, since the layout loop indexes all three with the
            // same i.
            List<Control> lblControls = new List<Control>();
            List<Control> textControls = new List<Control>();
            List<Control> endControls = new List<Control>();
            //预显示备注
            lblControls.Add(lblCreator);
            textControls.Add(txtCreator);
            endControls.Add(null);
            lblControls.Add(checkBoxUpload);
            textControls.Add(null);
            endControls.Add(null);
            //SN
            lblControls.Add(lblSN);
            textControls.Add(txtSN);
            endControls.Add(null);
            //批量1
            lblControls.Add(lblBatteryMass);
            textControls.Add(txtBatteryMass);
            endControls.Add(cbBatteryMassUnit);
            //批量2
            lblControls.Add(lblCapMult);
            textControls.Add(txtMultCap);
            endControls.Add(lblMultCapUnit);
            //倍率
            lblControls.Add(checkBoxRateMode);
            textControls.Add(null);
            endControls.Add(null);

            // Print-settings button: shown for one specific mode, and for two mode families only
            // in start-all windows, where it takes btnSelChl's position.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AMSUNG)
            {
                btnPrtSet.Visible = true;
            }
            else if(SystemSet.IsTelletia(_sysConfig.sysSet.StartModee) ||
                    SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
            {
                if (_wndType == type.StartAll)
                {
                    btnPrtSet.Visible = true;
                    btnPrtSet.Location = btnSelChl.Location;
                }
                else
                {
                    btnPrtSet.Visible = false;
                }
            }
            else
            {
                btnPrtSet.Visible = false;
            }

            // In this mode family the remark, creator, SN and battery-mass fields are hidden, and
            // the barcode grid is moved up or down depending on whether the name field is shown.
            if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                if (_wndType == type.StartAll)
                {
                    btnTestName.Visible = true;
                }
                else
                {
                    btnTestName.Visible = false;
                }

                // The upload checkbox is placed where the remark label was. Because it is also in
                // lblControls, the layout loop below moves it again whenever it is visible.
                if (_wndType == type.StartAll && _sysConfig.sysSet.StartModee == SystemSet.StartMode.AMSUNG)
                {
                    checkBoxUpload.Visible = true;
                    checkBoxUpload.Location = lblRemark.Location;
                }
                else
                {
                    checkBoxUpload.Visible = false;
                }
                //此模式下隐藏备注、预隐藏备注、SN
                lblRemark.Visible = false;
                txtRemark.Visible = false;
                lblCreator.Visible = false;
                txtCreator.Visible = false;
                lblSN.Visible = false;
                txtSN.Visible = false;
                txtBatteryMass.Visible = false;
                lblBatteryMass.Visible = false;
                cbBatteryMassUnit.Visible = false;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AMSUNG)
                {
                    lblAppleName.Visible = true;
                    txtAppleName.Visible = true;
                    // The grid starts 40 pixels lower than in the other branch to leave room for
                    // the name row, and its height shrinks by the same 40 pixels (45 against 5).
                    dataGridViewBarcode.Location = new Point(4,41);
                    dataGridViewBarcode.Height = panelBarcodeManager.Height - 45;
                }
                else
                {
                    lblAppleName.Visible = false;
                    txtAppleName.Visible = false;
                    dataGridViewBarcode.Location = new Point(4, 1);
                    dataGridViewBarcode.Height = panelBarcodeManager.Height - 5;
                }
            }
            else
            {
                btnTestName.Visible = false;
                checkBoxUpload.Visible = false;
                lblRemark.Visible = true;
                txtRemark.Visible = true;
                // Sub-step windows hide creator and SN and keep mass, capacity and rate mode
                // visible but disabled, so they can be read but not edited.
                if (_wndType == type.SubStep)
                {
                    lblCreator.Visible = false;
                    txtCreator.Visible = false;
                    lblSN.Visible = false;
                    txtSN.Visible = false;
                    txtBatteryMass.Enabled = false;
                    txtMultCap.Enabled = false;
                    checkBoxRateMode.Enabled = false;
                    cbBatteryMassUnit.Enabled = false;
                }
                else
                {
                    lblCreator.Visible = true;
                    txtCreator.Visible = true;
                    lblSN.Visible = true;
                    txtSN.Visible = true;
                }
                txtBatteryMass.Visible = true;
                lblBatteryMass.Visible = true;
                cbBatteryMassUnit.Visible = true;
                lblAppleName.Visible = false;
                txtAppleName.Visible = false;
                dataGridViewBarcode.Location = new Point(4, 1);
                dataGridViewBarcode.Height = panelBarcodeManager.Height - 5;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Daldafen)
                {
                    // Daldafen hides these four right-bar items through Visible only, so they stay
                    // in barRight.Items.
                    dockContainerItemOther.Visible = false;
                    dockContainerItemTempBox.Visible = false;
                    dockContainerItemAux.Visible = false;
                    dockContainerItemAux2.Visible = false;
                }
            }

            //BDMS只有3.0，不能显示条码的BDMS条码
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.IDTECH2)
            {
                colBdmsBarcode.Visible = false;
            }


            // Build-test windows show the settings button and menu items in place of the start
            // button. Every other window type gets the reverse.
            if (_wndType == type.BuildTest)
            {
                btnSet.Visible = true;
                btnStart.Visible = false;
                MenuItemSet.Visible = true;
                MenuItemViewHelp.Visible = true;
                MenuItemLanguage.Visible = true;
                toolStripSeparator1.Visible = true;
            }
            else
            {
                btnSet.Visible = false;
                btnStart.Visible = true;
                MenuItemSet.Visible = false;
                MenuItemViewHelp.Visible = false;
                MenuItemLanguage.Visible = false;
                toolStripSeparator1.Visible = false;
            }
            #region 定制功能
            // The rate-mode checkbox and capacity multiplier fields are hidden only when neither
            // step limit is enabled in the configuration.
            if (!_sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.RateMode) &&
                !_sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.Magnification))
            {
                checkBoxRateMode.Visible = false;
                lblCapMult.Visible = false;
                txtMultCap.Visible = false;
                lblMultCapUnit.Visible = false;
            }
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TELLETIA_ORL ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.TELLETIA_ORL2 ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.TELVIFEN_Battery ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Lscm
                
                )
            {
                colRemark.ReadOnly = true;
                colRemark.ToolTipText = Resource.Resource.doubleClickDisplayRemark;
            }
            //ATLP模式下，条码管理界面中不需要显示备注信息列
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ATLΡ)
            {
                colRemark.ReadOnly = true;
                colRemark.ToolTipText = Resource.Resource.doubleClickDisplayRemark;
            }
            #endregion 定制功能

            // Flow layout starts at lblCreator's current position. Only groups whose leading
            // control is visible take space. Each control advances x by its width plus 2, and each
            // group adds 3 more. For example, a 50-wide label at x=10 puts its 100-wide text box
            // at 62, and the next group starts at 167.
            int x = lblCreator.Location.X;
            int y = lblCreator.Location.Y;
            for (int i = 0; i < lblControls.Count; ++i)
            {
                //将visiable的控件按照一定间隔顺序排列
                if (lblControls[i].Visible)
                {
                    //将相同数据的控件（如最大电压等）对齐
                    lblControls[i].Location = new Point(x, y);
                    x += lblControls[i].Width + 2;

                    if (textControls[i] != null)
                    {
                        // Text boxes sit 2 pixels above the label line, combo boxes 1 above and
                        // other trailing controls 1 below, so their text lines up with the labels.
                        textControls[i].Location = new Point(x, y - 2);
                        x += textControls[i].Width + 2;
                    }
                    if (endControls[i] != null)
                    {
                        if (endControls[i] is ComboBox)
                        {
                            endControls[i].Location = new Point(x, y - 1);
                        }
                        else
                        {
                            endControls[i].Location = new Point(x, y + 1);
                        }
                        x += endControls[i].Width + 2;
                    }
                    x += 3;
                }
            }
            // The remark box is pushed right enough to clear its label by 5 pixels, but never left
            // of the creator box.
            txtRemark.Location = new Point(Math.Max(txtCreator.Left, (lblRemark.Right + 5)), txtRemark.Top);
            RefreshRateMode();
        }

        /// <summary>
        /// Any edit gives the step list a new GUID and clears the file name, so the edited steps
        /// are not taken as the saved file. The title is refreshed, and errors are logged instead
        /// of being thrown to the caller.
        /// </summary>
        private void StepListPanelNormal_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //立刻将步次ID改变
                _stepGuid = Guid.NewGuid();
                StepFileName = string.Empty;
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RefreshTitle()
        {
            // In 9s mode the title is copied from the 9s window when one exists. Otherwise the
            // title is left unchanged.
            if (_isShow9s)
            {
                if (null != _wnd9s)
                {
                    this.Text = _wnd9s.TitleStr;
                }
            }
            else
            {
                string sTitle = string.Empty;
                if (_wndType == type.BuildTest)
                {
                    // The build-test title adds the product version and a fixed build string, and
                    // appends the start mode text unless the mode is Local.
                    sTitle = string.Format("{0} {1}({2})(R3)", Resource.Resource.buildTest, base.ProductVersion.ToString(), "2023.10.31");
                    if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.Local)
                        sTitle += string.Format(" {0}", SystemSet.Text(_sysConfig.sysSet.StartModee));
                }
                else if (_wndType == type.stepCopy)
                {
                    sTitle = Resource.Resource.ChlCopy;
                }
                else if (_wndType == type.stepReset)
                {
                    sTitle = Resource.Resource.resetStep;
                }
                else if (_wndType == type.StartAll)
                {
                    sTitle = Resource.Resource.allStart;
                }
                else if (_wndType == type.SubStep)
                {
                    sTitle = Resource.Resource.SubStep;
                }
                else
                {
                    sTitle = Resource.Resource.startTest;
                }

                // Pending changes on the form or in the panel mark the title with "*" after the
                // path. The path is appended even when it is empty, which gives the base title
                // followed by " *".
                if (_isStepChanged || stepListPanelNormal.IsStepChanged)
                {
                    this.Text = sTitle + " " + StepFilePath + "*";
                }
                else
                {
                    // With no pending changes the title uses the file path if set, then the file
                    // name, and otherwise the base title alone.
                    if (!string.IsNullOrWhiteSpace(StepFilePath))
                        this.Text = sTitle + " " + StepFilePath;
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(StepFileName))
                            this.Text = sTitle + " " + StepFileName;
                        else
                            this.Text = sTitle;
                    }
                }
            }

        }
    }
}
