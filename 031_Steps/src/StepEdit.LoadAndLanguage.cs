/*
 * Sets up the step editor form when it is built and when it first loads. The constructor restores
 * the saved window size, embeds the backup form, fills the language-dependent texts and sets the
 * rate-mode box, holding _isLoading true for the duration. The Load handler then adjusts controls
 * for the current _wndType, calling ResetBuildTest first, which may ask for missing range settings
 * or close the form. RefreshZwj9s swaps the normal body and start panels for an embedded
 * StepEdit9s form when the system or device is of the 9s kind. When that embedded form raises its
 * start event, its backup and copy-channel settings are copied back and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using Common;
using Common.Resource;
using CommonCtrl;
using Microsoft.Win32;
using System.Collections.Concurrent;
using System.Linq;

namespace Steps
{
    public partial class StepEdit : CommonCtrl.FormEx, IStepDownloadStepGuidFile,ISubStep
    {
        /// <summary>
        /// _isLoading is raised first and lowered only after the rate-mode checkbox is set, so it
        /// marks the whole construction as loading for any code that reads it. _backup is created
        /// before InitializeComponent, but it can only be embedded afterwards, because
        /// InitBackupWnd needs panelDockContainerBackup to exist.
        /// </summary>
        public StepEdit(SysConfigParam sysConfig)
        {            
            _isLoading = true;
            _sysConfig = sysConfig;
            _backup = new BackupSet(sysConfig, false);
            InitializeComponent();
            // Must follow InitializeComponent, because ResetSize reads the designer Size and
            // Location to re-centre the form.
            ResetSize();
            InitBackupWnd();
            this.Icon = ProgramImage.Icon;
            this.Image = ProgramImage.Image;
            // Fixes the window type to BuildTest. RefreshZwj9s at the end of the constructor tests
            // this value together with _devType.
            _wndType = type.BuildTest;
            stepListPanelNormal.IsBuildTest = true;
            stepListPanelNormal.SysConfig(_sysConfig);
            SetControlsVisibleByStartMode();
            this.StartPosition = FormStartPosition.CenterScreen;
            InitBatteryMassUnit();
            // RefreshLanguage also calls RefreshTitle and SetControlsVisibleByStartMode, so the
            // texts and visibility are consistent before Init runs.
            RefreshDisplayLanguage();
            RefreshLanguage();
            Init(true);
            // Rate mode starts checked if either the charge or the discharge continue-rate step
            // limit is among the system step limits. Otherwise it starts unchecked.
            if (_sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.StepHasRateChargeContinue) || _sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.StepHasRateDischargeContinue))
            {
                checkBoxRateMode.Checked = true;
            }
            else
            {
                checkBoxRateMode.Checked = false;
            }
            _isLoading = false;
            // Runs last, once _isLoading is false, so the 9s layout decision sees the final
            // _wndType and _devType.
            RefreshZwj9s();
        }

        /// <summary>
        /// Restores the saved window state. Only in Normal state does it also apply the saved size
        /// and shift the location so the form keeps its centre. Maximized and minimized states keep
        /// the designer size.
        /// </summary>
        private void ResetSize()
        {
            // The default "0" casts to FormWindowState.Normal, so a missing setting gives a normal
            // window.
            this.WindowState = (FormWindowState)BTSAuto.ReadInt("StepEditState", "0");
            if (this.WindowState == FormWindowState.Normal)
            {
                Size oldSize = this.Size;
                // The default "1096, 639" is used when no size has been saved. A non-empty result
                // replaces the current size.
                Size newSize = BTSAuto.ReadSize("StepEditSize", "1096, 639");
                if (!newSize.IsEmpty)
                {
                    this.Size = newSize;
                }
                // The location moves by half the size change. For example, old width 1096 and new
                // width 1296 give (1096 - 1296) / 2 = -100, so the form moves 100 pixels left. A
                // negative result is clamped to the screen edge at 0.
                int x = this.Location.X + (oldSize.Width - newSize.Width) / 2;
                if (x < 0)
                {
                    x = 0;
                }
                int y = this.Location.Y + (oldSize.Height - newSize.Height) / 2;
                if (y < 0)
                {
                    y = 0;
                }
                this.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Chooses between the 9s layout and the normal layout. The 9s layout is used in BuildTest
        /// mode when the system is set as a 9s device, or whenever _devType is a 9s type. The
        /// embedded form is created only once and is given copies of the channel lists and backup
        /// settings at that time. The Contains checks make repeated calls safe: each panel is added
        /// or removed only when needed, so calling this twice leaves one copy of each control.
        /// </summary>
        private void RefreshZwj9s()
        {
            if ((_wndType == type.BuildTest && _sysConfig.sysSet.Is9sDev) || Common.DevType.Is9S(_devType))
            {
                _isShow9s = true;
                if (_wnd9s == null)
                {
                    _wnd9s = new StepEdit9s(_sysConfig,_wndType,_currChl);
                    _wnd9s.ListChl = _listChl;
                    _wnd9s.ListSelChl = _listSelChl;
                    _wnd9s.IsSetBackup = _isSetBackup;
                    _wnd9s.BackupParam = _backupParam;
                    // These handlers keep the host title in step with the embedded form and let
                    // the embedded form's start button end this dialog.
                    _wnd9s.OnRefreshTitle += _wnd9s_OnRefreshTitle;
                    _wnd9s.OnStartClick += _wnd9s_OnStartClick;
                    // The height is the body plus the start-info panel, because the embedded form
                    // replaces both of them at panelBody's location.
                    _wnd9s.Size = new Size(panelBody.Width, panelBody.Height + panelStartInfo.Height);
                    _wnd9s.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                    _wnd9s.Location = panelBody.Location;
                    // A Form must have TopLevel false before it can be added to another control's
                    // Controls collection. Adding a top-level form throws.
                    _wnd9s.TopLevel = false;
                    _wnd9s.Visible = true;
                    _wnd9s.Show();
                }
                // Removing the normal panels keeps them alive, so the else branch can add the same
                // instances back.
                if (panelStepInfo.Controls.Contains(panelBody))
                {
                    panelStepInfo.Controls.Remove(panelBody);
                }
                if (panelStepInfo.Controls.Contains(panelStartInfo))
                {
                    panelStepInfo.Controls.Remove(panelStartInfo);
                }
                if (!panelStepInfo.Controls.Contains(_wnd9s))
                {                    
                    panelStepInfo.Controls.Add(_wnd9s);
                }
            }
            else
            {
                _isShow9s = false;
                if (panelStepInfo.Controls.Contains(_wnd9s))
                {
                    panelStepInfo.Controls.Remove(_wnd9s);
                }
                if (!panelStepInfo.Controls.Contains(panelBody))
                {
                    panelStepInfo.Controls.Add(panelBody);
                }
                if (!panelStepInfo.Controls.Contains(panelStartInfo))
                {
                    panelStepInfo.Controls.Add(panelStartInfo);
                }
            }
        }

        /// <summary>
        /// Copies the backup choice, backup parameters and copy-channel list from the embedded form
        /// before closing with OK. Callers reading these fields after the dialog returns then get
        /// the values chosen in the 9s view.
        /// </summary>
        void _wnd9s_OnStartClick(object sender, EventArgs e)
        {
            if (_wnd9s != null)
            {
                _backupParam = _wnd9s.BackupParam;
                _isSetBackup = _wnd9s.IsSetBackup;
                _listCopyChl = _wnd9s.ListCopyChl;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void _wnd9s_OnRefreshTitle(object sender, EventArgs e)
        {
            RefreshTitle();
        }

        /// <summary>
        /// Hosts the backup form inside its dock container, filling it. TopLevel is cleared before
        /// the add for the same reason as the 9s form.
        /// </summary>
        private void InitBackupWnd()
        {
            _backup.TopLevel = false;
            panelDockContainerBackup.Controls.Add(_backup);
            _backup.Dock = System.Windows.Forms.DockStyle.Fill;
            _backup.Show();
        }

        /// <summary>
        /// Fills the mass-unit combo with the display text of each unit in Step.AllBatteryMassUnit,
        /// in that order, and selects the first. Setting SelectedIndex to 0 needs at least one unit
        /// in the list.
        /// </summary>
        private void InitBatteryMassUnit()
        {
            foreach (Unit.UnitIndex unit in Step.AllBatteryMassUnit)
            {
                cbBatteryMassUnit.Items.Add(Unit.GetUnit(unit));
            }
            cbBatteryMassUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// Re-applies every user-visible string from Resource, so it can run again after a language
        /// change. Some labels depend on the start mode or on IsNominalSpecificCap. At the end it
        /// forwards the refresh to the step list panel, the error window and the embedded 9s form,
        /// when these exist.
        /// </summary>
        private void RefreshLanguage()
        {
            RefreshTitle();
            btnStepSelectRoot.Tooltip = Resource.selectRootPath;
            btnStepFolderAdd.Tooltip = Resource.add;
            btnStepFolderDelete.Tooltip = Resource.delete;
            btnStepFolderSet.Tooltip = Resource.set;
            lblStepList.Text = Resource.stepFileList;
            btnNew.Tooltip = Resource.New;
            btnOpenStep.Tooltip = Resource.Open;
            btnSaveStep.Tooltip = Resource.save;
            btnSaveAs.Tooltip = Resource.saveAss;
            btnSet.Tooltip = Resource.set;
            btnNew.Text = Resource.New;
            btnOpenStep.Text = Resource.Open;
            btnSaveStep.Text = Resource.save;
            btnSaveAs.Text = Resource.saveAss;
            btnSet.Text = Resource.set;
            MenuItemDeleteStep.Text = Resource.delete;
            MenuItemModifyStepName.Text = Resource.renameFileName;
            MenuItemOpenDir.Text = Resource.openFileDir;
            MenuItemCopyStep.Text = Resource.copy;
            MenuItemPaseStep.Text = Resource.paste;
            MenuItemNew.Text = Resource.New;
            MenuItemOpen.Text = Resource.Open;
            MenuItemSave.Text = Resource.save;
            MenuItemSaveAs.Text = Resource.saveAss;
            MenuItemSet.Text = Resource.set;
            MenuItemViewHelp.Text = Resource.viewHelp;
            MenuItemLanguage.Text = Resource.language;
            MenuItemChineseSimplified.ToolTipText = Resource.chinese_simplified;
            MenuItemChineseTraditional.ToolTipText = Resource.chinese_traditional;
            MenuItemEnglish.ToolTipText = Resource.english;
            MenuItemKorean.ToolTipText = Resource.Korean;
            checkBoxRateMode.Text = Resource.rateMode;
            checkBoxUpload.Text = Resource.whetherUpload;
            lblCreator.Text = Resource.creator;
            lblSN.Text = Resource.batterySn;
            lblBatteryMass.Text = Resource.batteryMas;
            // In the 批次管理运行 start mode the remark field is labelled as the test name. colRemark
            // below follows the same rule, so label and column stay consistent.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.批次管理运行)
            {
                lblRemark.Text = Resource.testName;
            }
            else
            {
                lblRemark.Text = Resource.remark;
            }
            lblStartStepID.Text = Resource.startStep;
            btnTestName.Text = Resource.testName;
            btnPrtSet.Text = Resource.LeakResource8;
            btnSelChl.Text = Resource.selectChl;
            btnStart.Text = Resource.start;
            if (_sysConfig.sysSet.IsNominalSpecificCap)
            {
                lblCapMult.Text = Resource.NominalSpecificCap;
            }
            else
            {
                lblCapMult.Text = Resource.capMult;
            }
            checkBoxBackup.Text = Resource.autoBackup;
            dockContainerItemMain.Text = Resource.mainChl;
            lblRecordMainType.Text = Resource.record;
            // Labels with a value get the resource text followed by TestSimuIni.GetMap(section,
            // index). Each label uses a fixed pair, and some pairs are shared, such as (7, 17) for
            // two cycle-IR labels and (9, 8) for both temp-box interval labels.
            lblRecordMainTimeType.Text = Resource.time + TestSimuIni.GetMap(1, 25);
            lblRecordMainVoltType.Text = Resource.volt + TestSimuIni.GetMap(1, 27);
            lblRecordMainCurrType.Text = Resource.curr + TestSimuIni.GetMap(1, 26);
            lblPrtMainType.Text = Resource.protectCondition;
            lblPrtMainVoltLType.Text = Resource.VoltL + TestSimuIni.GetMap(1, 17);
            lblPrtMainVoltHType.Text = Resource.VoltH + TestSimuIni.GetMap(1, 16);
            lblPrtMainCurrLType.Text = Resource.currL + TestSimuIni.GetMap(1, 19);
            lblPrtMainCurrHType.Text = Resource.currH + TestSimuIni.GetMap(1, 18);
            lblPrtMainCapHType.Text = Resource.capH + TestSimuIni.GetMap(2, 26);
            lblDelayTimeType.Text = Resource.prtDelayTime + TestSimuIni.GetMap(1, 22);
            // Both auxiliary tabs share one resource text and are told apart by the appended "1"
            // or "2".
            dockContainerItemAux.Text = Resource.auxChl + "1";
            dockContainerItemAux2.Text = Resource.auxChl + "2";
            lblRecordAuxType.Text = Resource.record;
            lblRecordAuxTimeType.Text = Resource.time + TestSimuIni.GetMap(2, 15);
            lblRecordAuxVoltType.Text = Resource.volt + TestSimuIni.GetMap(2, 17);
            lblRecordAuxTempType.Text = Resource.temp + TestSimuIni.GetMap(2, 18);
            lblPrtAuxType.Text = Resource.protectCondition;
            lblPrtAuxVoltLType.Text = Resource.VoltL + TestSimuIni.GetMap(2, 12);
            lblPrtAuxVoltHType.Text = Resource.VoltH + TestSimuIni.GetMap(2, 11);
            lblPrtAuxTempLType.Text = Resource.tempL + TestSimuIni.GetMap(2, 10);
            lblPrtAuxTempHType.Text = Resource.tempH + TestSimuIni.GetMap(2, 9);
            lblPrtAuxDiffVoltType.Text = Resource.diffVolt + TestSimuIni.GetMap(2, 29);
            lblValidChlCount.Text = Resource.validAuxCount;
            lblTempContinue.Text = Resource.tempContinue + TestSimuIni.GetMap(8, 13);
            lblTempContinueL.Text = Resource.tempL;
            lblTempContinueH.Text = Resource.tempH;
            lblCycleIR.Text = Resource.cycleIR;
            lblCycleIRValue.Text = Resource.cycleIRValue + TestSimuIni.GetMap(7, 17);
            lblCycleIRDiffVoltAux.Text = Resource.auxDiffVolt + TestSimuIni.GetMap(7, 17);
            lblCycleIRDiffVolt.Text = Resource.mainAuxDiffVolt + TestSimuIni.GetMap(7, 27);
            label1lblCycleIRDiffCurr.Text = Resource.diffCurr + TestSimuIni.GetMap(11, 4);
            dockContainerItemOther.Text = Resource.other;
            lblDelayType.Text = Resource.delayPrt;
            lblDelayStepType.Text = Resource.delayStep + TestSimuIni.GetMap(4, 26);
            lblDelayContinueType.Text = Resource.delayContinue + TestSimuIni.GetMap(4, 27);
            lblDelayMainAuxType.Text = Resource.delayMainAux + TestSimuIni.GetMap(4, 25);
            lblBfgs.Text = Resource.prtBfgsVolt;
            lblBfgsTime.Text = Resource.testTime + TestSimuIni.GetMap(1, 24);
            lblBfgsVolt.Text = Resource.voltValue + TestSimuIni.GetMap(1, 23);
            lblPlatVolt.Text = Resource.platVolt;
            lblPlatType1.Text = Resource.plat + "1" + TestSimuIni.GetMap(1, 29);
            lblPlatType2.Text = Resource.plat + "2" + TestSimuIni.GetMap(1, 30);
            lblPlatType3.Text = Resource.plat + "3" + TestSimuIni.GetMap(1, 31);
            dockContainerItemTempBox.Text = Resource.tempBox;
            lblTempBoxPrt.Text = Resource.tempBoxPrt;
            lblTempBoxTempH.Text = Resource.tempH + TestSimuIni.GetMap(7, 18);
            lblTempBoxTempL.Text = Resource.tempL + TestSimuIni.GetMap(7, 19);
            lblTempBoxPressH.Text = Resource.pressKgH + TestSimuIni.GetMap(7, 20);
            lblTempBoxPressL.Text = Resource.pressKgL + TestSimuIni.GetMap(7, 21);
            lblTempBoxDTemp.Text = Resource.diffTemp + "(dT)" + TestSimuIni.GetMap(9, 8);
            lblTempBoxDTime.Text = Resource.timeInterval + "(dt)" + TestSimuIni.GetMap(9, 8);
            panelDockContainerStepManager.Text = Resource.stepManager;
            dockContainerItemStepManager.Text = Resource.stepManager;
            btnStepSelectRoot.Tooltip = Resource.selectRootPath;
            btnStepFolderAdd.Tooltip = Resource.add;
            btnStepFolderDelete.Tooltip = Resource.delete;
            btnStepFolderSet.Tooltip = Resource.set;
            lblStepList.Text = Resource.stepFileList;
            panelDockContainerBarcodeManager.Text = Resource.barcodeManager;
            dockContainerItemBarcodeManager.Text = Resource.barcodeManager;
            dockContainerItemBackup.Text = Resource.backupSet;
            lblAppleName.Text = Resource.fileName;
            colBarcodeCheck.HeaderText = Resource.select;
            colBarcodeChl.HeaderText = Resource.chl;
            colBdmsBarcode.HeaderText = Resource.bdmsBarcode;
            colBarcode.HeaderText = Resource.barcode;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.批次管理运行)
            {
                colRemark.HeaderText = Resource.testName;
            }
            else
            {
                colRemark.HeaderText = Resource.remark;
            }
            MenuItemSelect.Text = Resource.select;
            MenuItemCancel.Text = Resource.cancel;
            MenuItemDisplayAllChl.Text = Resource.dispalyAllChl;
            btnDBCdetails.Text = Resource.dbcEdit;
            MenuItemImport.Text = Resource.import;
            MenuItemExport.Text = Resource.export;
            MenuScanAutoBarcode.Text = Resource.ManualEntryText4;
            MenuItemBarcodeCopy.Text = Resource.copy;
            MenuItemBarcodePaste.Text = Resource.paste;
            MenuItemBarcodeDel.Text = Resource.delete;
            dockContainerPreset.Text = Resource.PrePressTemp;
            labelPrePressure.Text = Resource.PrePressure;
            labelPreTemperature.Text = Resource.PreTemperature;
            labelPressTolerance.Text = Resource.PressTolerance;
            labelTempTolerance.Text = Resource.TempTolerance;
            labDirSMBUS.Text = Resource.directory;
            labFileNameSMBUS.Text = Resource.fileName;
            colChipName.HeaderText = Resource.ChipName;
            colRegisterName.HeaderText = Resource.RegisterName;
            colRegisterAdrress.HeaderText = Resource.RegisterAdrress + "(Hex)";
            colBitName.HeaderText = Resource.BitName;
            colBitComment.HeaderText = Resource.BitComment;
            btnEditSMBUS.Text = Resource.smbusEdit;
            colDbcType.HeaderText = Resource.type;
            colInterfaceId.HeaderText = Resource.Interface;
            colPath.HeaderText = Resource.directory;
            colMsgName.HeaderText = Resource.message;
            colSigName.HeaderText = Resource.signal;
            colSigComment.HeaderText = Resource.comment;
            lblLink.Text = Resource.TestSystem;
            linkUrl.Text = Resource.ClickIn;
            MenuItemDelete.Text = Resource.delete;
            lblTitle.Text = Resource.startTest;
            barLeft.Text = Resource.stepManager;
            barRight.Text = Resource.mainChl;
            panelDockContainerMain.Text = Resource.mainChl;
            panelDockContainerAux.Text = Resource.auxChl;
            panelDockContainerOther.Text = Resource.other;
            MenuItemToolbarCustom.Text = Resource.custom;
            buttonItem1.Text = Resource.openStep;
            buttonItem1.Tooltip = Resource.openStep;
            colStep.HeaderText = Resource.stepName;
            stepListPanelNormal.RefreshLanguage();
            // The error window may have been closed by the user. It is refreshed only while it
            // still exists and is not disposed.
            if (_stepErrWnd != null && !_stepErrWnd.IsDisposed)
            {
                _stepErrWnd.RefreshLanguage();
            }
            // Visibility is reapplied after the texts, because some texts above depend on the
            // start mode too.
            SetControlsVisibleByStartMode();
            // Skipped while the embedded 9s form has not been created, as in the constructor,
            // which calls RefreshZwj9s only after this method.
            if (_wnd9s != null)
            {
                _wnd9s.RefreshLanguage();
            }
        }

        /// <summary>
        /// Finishes setup once the form loads. It sets encodings, the toolbar and presets,
        /// validates the build-test ranges, then adjusts controls for the window type and
        /// initialises units, the step manager and the barcode column. Exceptions are logged and
        /// swallowed, and _isLoading is then cleared. An early return after ResetBuildTest fails
        /// skips that final reset, while the form is already closing.
        /// </summary>
        private void StepEdit_Load(object sender, EventArgs e)
        {
            try
            {
                this.txtRemark.TextEncode = Encoding.UTF8;
                this.txtCreator.TextEncode = Encoding.UTF8;
                this.txtSN.TextEncode = Encoding.UTF8;                
                RefreshToolBar();
                ShowPreset();
                barLeft.SelectedDockTab = 0;
                barRight.SelectedDockTab = 0;
                dockContainerItemDBC.Visible = true;
                // The constructor already cleared _isLoading, so it is raised again for the rest
                // of the load.
                _isLoading = true;
                // The handler is attached here rather than in the constructor. Each Load adds one
                // subscription.
                stepListPanelNormal.ValueChanged += StepListPanelNormal_ValueChanged;
                if (_sysConfig.sysSet.DisableChgPTNInStepManager)
                {
                    btnStepSelectRoot.Visible = false;
                }
                PictureBox_Set.Visible = true;
                // A false result means the user cancelled the range dialog and the form was
                // closed, so no further setup runs.
                if (!ResetBuildTest())
                {
                    return;
                }
                RemoveDockItem();
                // Per window type: stepCopy shows channel selection, stepReset and SubStep turn
                // Start into an OK button, and StartAll hides Start and the start-step input. For
                // stepReset, the left bar auto-hides only when GetAllSiganalAndVarCount returns 0.
                if (_wndType == type.stepCopy)
                {
                    btnSelChl.Visible = true;
                }
                else if (_wndType == type.stepReset)
                {
                    btnStart.Text = Resource.ok;
                    if (GetAllSiganalAndVarCount() == 0)
                    {
                        barLeft.AutoHide = true;
                    }
                    else
                    {
                        barLeft.AutoHide = false;
                    }
                    // In reset mode the start-step label is reworded, but it keeps using the same
                    // numeric input.
                    lblStartStepID.Text = Resource.resetStep;
                }
                else if (_wndType == type.StartAll)
                {
                    btnStart.Visible = false;
                    lblStartStepID.Visible = false;
                    numericUpDownStartStepID.Visible = false;
                }
                else if (_wndType == type.SubStep)
                {
                    btnStart.Text = Resource.ok;
                    btnSaveStep.Visible = false;
                    MenuItemSave.Visible = false;
                }
                RefreshTitle();
                RefreshEnable();
                ResetStepLietPanel();
                ResetDockItem();
                InitUnit();
                InitStepManager();
                ResetButtonLoc();
                SetControlsVisibleByStartMode();
                ShowRemark();
                // When lowercase barcodes are not allowed, the pattern accepts only uppercase
                // letters, digits, '+', '-', '_' and space. The ranges "+-+" and "---" inside the
                // class each cover a single character.
                if (!_sysConfig.sysSet.AllowSmallLetterBarcode)
                {
                    colBarcode.TextInputType = LimitTextBox.InputType.BarCodE;
                    colBarcode.RegexValue = "^[A-Z0-9+-+---_ ]+$";
                }
                else
                {
                    colBarcode.TextInputType = LimitTextBox.InputType.FileName;
                    colBarcode.RegexValue = @"^\/:*?""<>|";
                }
                if (Common.DevType.IsPlus(_devType))
                {
                    txtRecordAuxTime.Enabled = false;
                }
                // The comparison relies on the enum order of DevType.type: types at or after
                // LX8202_16V100A, and any BuildTest window, allow start steps up to 65535. Other
                // types are limited to 255.
                if (_devType >= Common.DevType.type.LX8202_16V100A || _wndType == type.BuildTest)
                {
                    numericUpDownStartStepID.Maximum = 65535;
                }
                else
                {
                    numericUpDownStartStepID.Maximum = 255;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _isLoading = false;
        }
        
        /// <summary>
        /// Only acts in BuildTest mode; other window types return true unchanged. If any of the
        /// four system ranges is 0, StepConfigSet is shown. OK adopts, saves and reapplies the new
        /// config. Cancel closes the form and returns false so Load stops. The ranges are then
        /// copied into the editor's fields.
        /// </summary>
        private bool ResetBuildTest()
        {
            if (_wndType == type.BuildTest)
            {
                if (_sysConfig.sysSet.VoltRange == 0 || _sysConfig.sysSet.CurrRange == 0 || _sysConfig.sysSet.AuxVoltRange == 0 || _sysConfig.sysSet.AuxTempRange == 0)
                {
                    StepConfigSet wnd = new StepConfigSet();
                    wnd.SysConfig = _sysConfig;
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        _sysConfig = wnd.SysConfig;
                        SaveConfig();
                        InitUnit();
                        stepListPanelNormal.InitListHead();
                        stepListPanelNormal.ClearSelect();
                        // The dialog may have changed DisableChgPTNInStepManager, so the root-path
                        // button is shown or hidden both ways here. Load itself only ever hides
                        // it.
                        if (_sysConfig.sysSet.DisableChgPTNInStepManager)
                        {
                            btnStepSelectRoot.Visible = false;
                        }
                        else
                        {
                            btnStepSelectRoot.Visible = true;
                        }
                        txtStepRoot.Text = _sysConfig.sysSet.StepManagerDir;
                        RefreshTitle();
                    }
                    else
                    {
                        this.Close();
                        return false;
                    }
                }                
                _voltRange = _sysConfig.sysSet.VoltRange;
                _currRange = _sysConfig.sysSet.CurrRange;
                // Cleared before copying, so calling this again does not duplicate entries.
                // _listStepRange ends as an element copy of ListCurrRange, in the same order.
                _listStepRange.Clear();
                foreach (float floatRange in _sysConfig.sysSet.ListCurrRange)
                {
                    _listStepRange.Add(floatRange);
                }
                _auxVoltRange = _sysConfig.sysSet.AuxVoltRange;
                _auxTempRange = _sysConfig.sysSet.AuxTempRange;
            }
            return true;
        }
    }
}
