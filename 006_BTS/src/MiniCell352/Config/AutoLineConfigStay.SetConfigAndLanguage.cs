/*
 * Fills the stay-time and lock settings form from `_sysConfig`, shapes its layout from the
 * configured start mode in `_sysConfigParam`, and keeps dependent fields enabled in step with
 * their checkboxes. `SetConfig` first calls `SetEnableOrOther`. That method sets editability,
 * shows or hides groups per mode, and ends in `ControlHidingSettings` and the layout helpers.
 * `SetConfig` then copies each stored value into its control, syncs the enable state of the lock
 * fields, and finally applies the user's permission to the whole form. The two lock
 * `CheckedChanged` handlers repeat the enable logic for later user clicks. `RefreshLanguage`
 * separately writes localized captions, some onto the same labels that the mode logic also sets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 系统参数设置-工步停留时间设置（用于抓拍）
    /// </summary>
    public partial class AutoLineConfigStay : AutoLineConfigForm
    {
        /// <summary>
        /// 加载设置
        /// </summary>
        public override void SetConfig()
        {
            // `_loading` stays true for the whole fill. It is cleared after the try/catch, so it
            // is reset even when a step throws, because the catch swallows the exception.
            _loading = true;
            try
            {
                // Layout and visibility are settled before any value is loaded. When `_enableEdit`
                // is false, this also disables the panel's child controls before they are filled.
                SetEnableOrOther();
                // Both checkboxes are inverted against their flags. For example,
                // `BarcodeCntDetect` = true leaves `checkBoxBarcode` unchecked, and `KeepBarcode`
                // = false leaves `checkBoxMoveBarcode` checked.
                checkBoxBarcode.Checked = !_sysConfig.BarcodeCntDetect;
                checkBoxMoveBarcode.Checked = !_sysConfig.KeepBarcode;
                checkBarcodeAndStepName.Checked = _sysConfig.MatchBarcodeAndStepName;
                this.TextMatchStartPos.Text = _sysConfig.MatchStartPos.ToString();
                this.TextMatchEndPos.Text = _sysConfig.MatchEndPos.ToString();
                // Runs after the checkbox and both position boxes are loaded.
                // `checkBarcodeAndStepName_CheckedChanged` calls it again whenever the user
                // toggles the box.
                BarcodeAndStepNameCheck();
                // The press and temperature limits are stored as strings and are copied as-is,
                // with no parsing or range check here.
                this.textPressTimeOut.Text = _sysConfig.PressTimeOutSet;
                this.textICPressMin.Text = _sysConfig.PressICMin;
                this.textICPressMax.Text = _sysConfig.PressICMax;
                this.textAGPressMin.Text = _sysConfig.PressAGMin;
                this.textAGPressMax.Text = _sysConfig.PressAGMax;
                this.textTempTimeOut.Text = _sysConfig.TempTimeOutSet;
                this.textICTempMin.Text = _sysConfig.TempICMin;
                this.textICTempMax.Text = _sysConfig.TempICMax;
                this.textAGTempMin.Text = _sysConfig.TempAGMin;
                this.textAGTempMax.Text = _sysConfig.TempAGMax;
                // Both radios are set explicitly in each branch, so exactly one of single-side or
                // double-side ends up checked.
                if (_sysConfig.IsDoubleSide)
                {
                    this.radioDoubleSide.Checked = true;
                    this.radioSingleSide.Checked = false;
                }
                else
                {
                    this.radioDoubleSide.Checked = false;
                    this.radioSingleSide.Checked = true;
                }
                this.checkBoxFixBefore.Checked = _sysConfig.IsFixBeforeOnly;
                this.textProtectedChlNo.Text = _sysConfig.MaxProtectChlCount.ToString();
                this.textRetestProtectedChlNo.Text = _sysConfig.MaxRetestProtectChlCount.ToString();
                this.checkBoxAllProtected.Checked = _sysConfig.StartChlAllProtectNoExport;
                this.txtFixEcportTime.Text = _sysConfig.nFirstExportTime.ToString();
                this.textNGCount.Text = _sysConfig.MinNGCountToAllNG.ToString();
                chkTempRange.Checked = _sysConfig.IsTempOutofRangeSet1;
                chkAutoLock.Checked = _sysConfig.AutoLock;
                lmtxtAutoLock.Text = _sysConfig.NgCount.ToString();
                lmtxtNormalProduct.Text = _sysConfig.NormalProductNumbel.ToString();
                this.lmtxtNormal2Product.Text = _sysConfig.NormalProductNumbel2.ToString();
                // Called only after the single-lock NG count and both product counts are in their
                // boxes.
                InitAutoLockTip();
                checkBoxTotalLock.Checked = _sysConfig.TotalLock;
                this.limitTotalLock.Text = _sysConfig.NgTotalCount.ToString();
                this.lmtxtTotalProduct.Text = _sysConfig.TotalProductNumbel.ToString();
                this.lmtxtTotal2Product.Text = _sysConfig.TotalProductNumbel2.ToString();
                
                chkNegativeCCLock.Checked = _sysConfig.NegativeCCLock;

                this.ckb_DCVoltValue.Checked = _sysConfig.IsDCVoltValueLockChl;

                this.ckb_StepID.Checked = _sysConfig.IsStepCountNG;

                // This repeats `chkAutoLock_CheckedChanged` on purpose. WinForms raises
                // `CheckedChanged` only when the value actually changes, so if the loaded value
                // equals the current one the handler never fires and the fields would keep a stale
                // Enabled state.
                if (chkAutoLock.Checked)
                {
                    this.lmtxtAutoLock.Enabled = true;
                    this.lmtxtNormalProduct.Enabled = true;
                    this.lmtxtNormal2Product.Enabled = true;
                }
                else
                {
                    this.lmtxtAutoLock.Enabled = false;
                    this.lmtxtNormalProduct.Enabled = false;
                    this.lmtxtNormal2Product.Enabled = false;
                }
                // Same explicit sync for the total-lock fields, mirroring
                // `checkBoxTotalLock_CheckedChanged`.
                if (checkBoxTotalLock.Checked)
                {
                    this.limitTotalLock.Enabled = true;
                    this.lmtxtTotalProduct.Enabled = true;
                    this.lmtxtTotal2Product.Enabled = true;
                }
                else
                {
                    this.limitTotalLock.Enabled = false;
                    this.lmtxtTotalProduct.Enabled = false;
                    this.lmtxtTotal2Product.Enabled = false;
                }
                this.txtLayerProtectNo.Text = _sysConfig.LayerProtectCount.ToString();
                this.txtFPress.Text = _sysConfig.FPress.ToString();
                this.txtOpenBedWaitTime.Text = _sysConfig.OpenBedWaitTime.ToString();
                // Inverted flag: a stored `anti_IsCheckNumberSteps` of false shows the box
                // checked.
                this.ckbCheckNumberSteps.Checked = !_sysConfig.anti_IsCheckNumberSteps;
                this.checkBoxStepFileNameStay.Checked = _sysConfig.IsStepFileNameStay;
                // Also inverted: `NoJudegStepDirHorL` = false shows `checkBoxJudgeStepDirHOrL`
                // checked.
                this.checkBoxJudgeStepDirHOrL.Checked = !_sysConfig.NoJudegStepDirHorL;
                this.ckbLockEnabledchlDataSampleNip.Checked = _sysConfig.LockEnabledchlDataSampleNip;
                this.txtlecds_SamplingFrequency.Text = _sysConfig.lecds_SamplingFrequency.ToString();
                // A null, empty or whitespace-only directory falls back to a fixed default path.
                // Only the text box shows it; `_sysConfig` is not changed here.
                if (string.IsNullOrWhiteSpace(_sysConfig.lecds_StoreDirectory))
                { this.txtlecds_StoreDirectory.Text = "D:\\锁定压合通道数据采样"; }
                else
                { this.txtlecds_StoreDirectory.Text = _sysConfig.lecds_StoreDirectory; }
                this.txtlecds_FileIntervalDays.Text = _sysConfig.lecds_FileIntervalDays.ToString();
                this.checkBoxDisengageSample.Checked = _sysConfig.IsDisengageSample;
                this.txtDisengageSample.Text = _sysConfig.DisengageSampleFrequency.ToString();
                this.txtDisengageSampleDir.Text = _sysConfig.DisengageSampleDir;
                this.txtDisengageSampleCreateFileInterval.Text = _sysConfig.DisengageSampleCreateFileInterval.ToString();
                this.checkBoxBeforeStart.Checked = _sysConfig.IsBeforeStartSample;
                this.txtBeforeStart.Text = _sysConfig.BeforeStartSampleFrequency.ToString();
                this.txtBeforeStartDir.Text = _sysConfig.BeforeStartSampleDir;
                this.txtBeforeStartCreateFileInterval.Text = _sysConfig.BeforeStartSampleCreateFileInterval.ToString();
                this.ckbWallNoAllowOperaVacuum.Checked = _sysConfig.IsWallNoAllowOperaVacuum;
                this.ckbLeakNoAllowOperaVacuum.Checked = _sysConfig.IsLeakNoAllowOperaVacuum;

                
                this.checkBoxAutoAlarm.Checked = _sysConfig.AutoAlarm;
                this.txtNgCount.Text = _sysConfig.NgCountAlarm.ToString();

                this.checkBoxTotalAutoAlarm.Checked = _sysConfig.TotalAutoAlarm;
                this.txtTotalNgCount.Text = _sysConfig.TotalNgCountAlarm.ToString();

                this.checkBoxSingleChlAddNgAlarm.Checked = _sysConfig.IsSingleChlAddNgAlarm;
                this.txtSingleChlAddNgCount.Text = _sysConfig.SingleChlAddNgAlarm.ToString();

                this.chkboxMix.Checked = _sysConfig.CheckMixStart;
                this.txtMixStart.Text = _sysConfig.MixStart.ToString();
                this.txtMixEnd.Text = _sysConfig.MixEnd.ToString();
                // Called after the checkbox is set, so the mix fields' enabled state matches the
                // loaded `CheckMixStart` value.
                this.MixEnanle(this.chkboxMix.Checked);

                // Done last, after all field-level enabling. The permission result from the admin
                // flag, popedom and the `AutoLineConfStay` right is applied across the whole form
                // through `ControlEnable`.
                bool buttonEnable = UserManager.Allow(this._client.UserGroup.IsAdmin, this._client.UserGroup.Popedom, UserManager.type.AutoLineConfStay, false);
                this.ControlEnable(this, buttonEnable);
            }
            catch (System.Exception ex)
            {
                // The error is logged and not rethrown. Controls after the failing assignment keep
                // whatever they showed before this call.
                Common.LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// Sets editability and visibility purely from `_enableEdit` and `StartModee`. It reads no
        /// `_sysConfig` values, which is why `SetConfig` can call it before loading them.
        /// </summary>
        private void SetEnableOrOther()
        {
            // Only the direct children of `pnlConfigStay` are disabled. In WinForms a disabled
            // container also makes its nested controls unusable. Nothing here re-enables them when
            // `_enableEdit` is true.
            if (!this._enableEdit)
            {
                foreach (Control control in this.pnlConfigStay.Controls)
                {
                    control.Enabled = false;
                }
            }

            // Only the listed start modes use the second normal-product box. In that branch only
            // `lmtxtNormal2Product` is made visible; the total-side box is not touched.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_10PPM_A || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_100PPM ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_10PPM_B || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LG_10PPM ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_10PPM_B_Std || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_10PPM_B_Only||
                _sysConfigParam.sysSet.StartModee==SystemSet.StartMode.比亚迪用阻容_10PPM)
            {
                lmtxtNormal2Product.Visible = true;
            }
            else
            {
                lmtxtNormal2Product.Visible = false;
                // `Point` is a struct, so its copy is edited and assigned back. For example, a
                // label at (200, 40) with the hidden box at X = 300 moves to (300, 40), filling
                // the gap.
                Point point = lblNormalProduct.Location;
                point.X = lmtxtNormal2Product.Location.X;
                lblNormalProduct.Location = point;
                lmtxtTotal2Product.Visible = false;
                Point point1 = lblTotalProduct.Location;
                point1.X = lmtxtTotal2Product.Location.X;
                lblTotalProduct.Location = point1;
            }
            // The retest fields start hidden and are shown only for the start modes in the next
            // condition.
            this.RetestProtectedChlNoVisible(false);
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_10PPM_A || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LG_100PPM || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_100PPM ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_10PPM_B_Std || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.阻容_10PPM_B_Only ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.比亚迪用阻容_10PPM || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IC_工控机老化机)
            {
                RetestProtectedChlNoVisible(true);
            }
            // This condition is the exact negation of the previous one, so the caption is only
            // replaced when the retest fields stay hidden.
            if (_sysConfigParam.sysSet.StartModee != SystemSet.StartMode.阻容_10PPM_A && _sysConfigParam.sysSet.StartModee != SystemSet.StartMode.LG_100PPM && _sysConfigParam.sysSet.StartModee != SystemSet.StartMode.阻容_100PPM
                 && _sysConfigParam.sysSet.StartModee != SystemSet.StartMode.阻容_10PPM_B_Std && _sysConfigParam.sysSet.StartModee != SystemSet.StartMode.阻容_10PPM_B_Only
                 && _sysConfigParam.sysSet.StartModee != SystemSet.StartMode.比亚迪用阻容_10PPM && _sysConfigParam.sysSet.StartModee != SystemSet.StartMode.IC_工控机老化机)
            {
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.定容 || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.TFT显示屏 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.夹层老化机_10PPM)
                {
                    // Caption and tooltip are set together so they match. `RefreshLanguage` also
                    // writes `lblProtectedChlNo.Text`, so whichever of the two runs later decides
                    // the shown caption.
                    lblProtectedChlNo.Text = Resource.chlStopsPress;
                    toolTip1.SetToolTip(this.lblProtectedChlNo, Resource.chlStopsPress);
                }
                else
                {
                    lblProtectedChlNo.Text = Resource.chlStopsFix;
                    toolTip1.SetToolTip(this.lblProtectedChlNo, Resource.chlStopsFix);
                }
            }

            // The three channel-data sampling groups are shown together, only for start modes that
            // `IsCATL` accepts.
            if (SystemSet.IsCATL(_sysConfigParam.sysSet.StartModee))
            {
                grpLockEnabledchlDataSampleNip.Visible = true;
                groupBoxDisengageSample.Visible = true;
                groupBoxBeforeStart.Visible = true;
            }
            else
            {
                grpLockEnabledchlDataSampleNip.Visible = false;
                groupBoxDisengageSample.Visible = false;
                groupBoxBeforeStart.Visible = false;
            }

            if (SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee))
            {
                grpNoAllowOperaVacuum.Visible = true;
            }
            else
            {
                grpNoAllowOperaVacuum.Visible = false;
            }
            // The alarm panel, with its NG alarm counts, is shown only for this one start mode.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.D17_PET_倍福SCARA)
            {
                groupPanelAlarm.Visible = true;
            }
            else { groupPanelAlarm.Visible = false; }
            // There is no else branch here, so for every other mode `groupPanelMix` keeps whatever
            // visibility it already had.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_A24_Au电芯 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_LF12_A32卷绕)
            {
                groupPanelMix.Visible = true;
            }

            // Runs only for modes accepted by `IsAtl`; nothing here hides the export-time fields
            // again for other modes.
            if (SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
            {
                ExpoertTimeVisble();
            }
            // These run last so they work on the visibility already set above.
            // `ControlHidingSettings` may override some of those choices and then runs its own
            // layout pass.
            ControlHidingSettings();
            grpAutoLockInitHideAutomaticLayout();
            groupBarcodeTrayInitHide();
        }
        #region 控件事件

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoLock_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the single-channel lock count and both product-count boxes editable only while
            // auto-lock is checked. `SetConfig` performs the same sync on load.
            if (chkAutoLock.Checked)
            {
                lmtxtAutoLock.Enabled = true;
                this.lmtxtNormalProduct.Enabled = true;
                this.lmtxtNormal2Product.Enabled = true;

            }
            else
            {
                lmtxtAutoLock.Enabled = false;
                this.lmtxtNormalProduct.Enabled = false;
                this.lmtxtNormal2Product.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for the total-lock NG count and its two product-count boxes.
        /// </summary>
        private void checkBoxTotalLock_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTotalLock.Checked)
            {
                this.limitTotalLock.Enabled = true;
                this.lmtxtTotalProduct.Enabled = true;
                this.lmtxtTotal2Product.Enabled = true;
            }
            else
            {
                this.limitTotalLock.Enabled = false;
                this.lmtxtTotalProduct.Enabled = false;
                this.lmtxtTotal2Product.Enabled = false;
            }
        }
        /// <summary>
        /// Delegates to the same check that `SetConfig` runs after loading the barcode settings.
        /// </summary>
        private void checkBarcodeAndStepName_CheckedChanged(object sender, EventArgs e)
        {
            BarcodeAndStepNameCheck();
        }
        #endregion
        #region 其它
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Writes every caption from the current resource culture. Several controls
            // deliberately share one resource, for example `ConfigStayText5` for four separate
            // count labels.
            grpAutoLock.Text = Resource.ConfigStayText1;
            ckb_DCVoltValue.Text = Resource.ConfigStayText2;
            chkNegativeCCLock.Text = Resource.ConfigStayText3;
            lblNormalProduct.Text = Resource.ConfigStayText4;
            lblAutoLock.Text = Resource.ConfigStayText5;
            chkAutoLock.Text = Resource.ConfigStayText6;
            grpTempRange.Text = Resource.ConfigStayText7;
            chkTempRange.Text = Resource.ConfigStayText8;
            groupTempTray.Text = Resource.ConfigStayText9;
            lblTempTrayCapValue.Text = Resource.ConfigStayText10;
            lblTempTrayFormValue.Text = Resource.ConfigStayText11;
            lblTempTrayTimeOutUnit.Text = Resource.minute;
            lblTempTrayTimeOut.Text = Resource.ConfigStayText12;

            groupChlProtNotExport.Text = Resource.ConfigStayText13;
            lblRetestProtectedChlNoEx.Text = Resource.ConfigStayText14;
            lblRetestProtectedChlNo.Text = Resource.ConfigStayText15;
            lblProtectedChlNoEx.Text = Resource.ConfigStayText16;
            // This overwrites any mode-specific caption that `SetEnableOrOther` put on
            // `lblProtectedChlNo` if it runs after it, though the tooltip set there is left
            // unchanged.
            lblProtectedChlNo.Text = Resource.ConfigStayText15;
            checkBoxAllProtected.Text = Resource.AllFixturesAreProtectedOrStoppedDoNotExportData;
            groupNGCount.Text = Resource.ConfigStayText18;
            lblNGCountEx.Text = Resource.ConfigStayText19;
            // The label is the NG-count group title followed by a "≥" suffix. With a group title
            // "N", for example, the label reads "N≥".
            lblNGCount.Text = Resource.ConfigStayText18 + "≥";
            groupFixBefore.Text = Resource.ConfigStayText21;
            checkBoxFixBefore.Text = Resource.ConfigStayText22;
            groupBarcodeType.Text = Resource.ConfigStayText23;
            radioSingleSide.Text = Resource.ConfigStayText24;
            radioDoubleSide.Text = Resource.bilateral;
            groupBarcodeTray.Text = Resource.ConfigStayText26;
            checkBarcodeAndStepName.Text = Resource.BarcodeAndProcessName;
            lblStartPoint.Text = Resource.StartPoint;
            lblEndPoint.Text = Resource.EndPoint;
            checkBoxMoveBarcode.Text = Resource.ConfigStayText28;
            checkBoxBarcode.Text = Resource.ConfigStayText29;
            groupPressTray.Text = Resource.ConfigStayText30;
            lblPressTrayCapValue.Text = Resource.ConfigStayText31;
            lblPressTrayFormValue.Text = Resource.ConfigStayText32;
            lblPressTrayTimeOutUnit.Text = Resource.minute;
            lblPressTrayTimeOut.Text = Resource.ConfigStayText12;
            lblTotalProduct.Text = Resource.ConfigStayText4;
            lblTotalLock.Text = Resource.ConfigStayText5;
            checkBoxTotalLock.Text = Resource.ConfigStayTotalLockText;
            
            groupPanelStepStaySet.Text = Resource.StepStaySet;
            checkBoxStepFileNameStay.Text = Resource.StepFileNameStay;
            checkBoxJudgeStepDirHOrL.Text = Resource.JudgeStepDirHOrL;
            ckb_StepID.Text = Resource.ContinuousStepNgLockChannel;
            checkBoxSingleChlAddNgAlarm.Text = Resource.EnableSingleChannelAccumulatedNGAlarm;
            // Chained assignment gives the lock-sampling label and the disengage-sampling label
            // the same text. The next four lines pair labels the same way.
            this.lblDisengageSample.Text = this.lbllecds_SamplingFrequency.Text = Resource.SamplingFrequency;
            this.lbllecds_StoreDirectory.Text = this.lblDisengageSampleDir.Text = Resource.SaveDir;
            this.lbllecds_FileIntervalDays.Text = this.lblDisengageSampleCreateFileInterval.Text = Resource.FileCreateInterval;
            this.lbllecds_SamplingFrequencyR.Text = this.lblDisengageSampleUnit.Text = Resource.Second;
            this.lbllecds_FileIntervalDaysR.Text = this.lblDisengageSampleCreateFileIntervalUnit.Text = Resource.days;
            this.checkBoxDisengageSample.Text=Resource.EnableOpenChlDataReboot;
            ckbLockEnabledchlDataSampleNip.Text = Resource.EnableChlDataReboot;
            grpCheckNumberSteps.Text = Resource.CheckNumberSteps;
            ckbCheckNumberSteps.Text = Resource.CheckRealNumberSteps;
            lblFixExportTime.Text = Resource.FixExportTime;
            lblFixExportTimeEx.Text = Resource.FixExportTimeEx;
            lblLayerProtectNoEx.Text = Resource.whenAllFloorChlPrt;
            grpLayerProtect.Text = Resource.allFloorChlPrt;
            // Uses the same `chlStopsPress` caption that `SetEnableOrOther` may put on
            // `lblProtectedChlNo`.
            llblLayerProtectNo.Text = Resource.chlStopsPress;
            lblWait.Text = Resource.wait;
            lblOpenBedWaitTime.Text = Resource.secondAfter;
            groupPanelAlarm.Text = Resource.Alarm;
            lblSingleChlAddNgCount.Text = Resource.ConfigStayText5;

            labTotalNgCount.Text = Resource.ConfigStayText5;
            labNgCount.Text = Resource.ConfigStayText5;

            checkBoxTotalAutoAlarm.Text = Resource.enableSingleChannelAddedNGAlarm;
            checkBoxAutoAlarm.Text = Resource.EnableSingleChannelAccumulatedNGAlarm;

            lblMixEnd.Text = Resource.EndPoint;
            label4.Text = Resource.beginPoint;

            // The caption is a resource string followed by a literal "<=", shown next to the
            // `FPress` value box.
            lblFPress.Text = Resource.negaAbsVal + "<=";

            lblOpenBedPrt.Text = Resource.whenAllowOpenBed;
            grpOpenBedPrt.Text = Resource.openBedFoolproof;

            grpNoAllowOperaVacuum.Text = Resource.forbidOptVacuum;
            ckbLeakNoAllowOperaVacuum.Text = Resource.forbidPlug;
            ckbWallNoAllowOperaVacuum.Text = Resource.forbidLake;


            groupPanelMix.Text = Resource.mixNotSentProc;
            chkboxMix.Text = Resource.interceptBarcodeJudge;

            // The before-start sampling group gets the same caption set as the disengage group
            // above, assigned one label at a time.
            lblBeforeStartDir.Text = Resource.SaveDir;
            lblBeforeStartCreateFileIntervalUnit.Text = Resource.days;
            lblBeforeStartUnit.Text = Resource.Second;
            lblBeforeStartCreateFileInterval.Text = Resource.FileCreateInterval;
            checkBoxBeforeStart.Text = Resource.EnableChlDataReboot;
            lblBeforeStart.Text = Resource.SamplingFrequency;
        }
        /// <summary>
        /// 使用控件隐藏设置(不影响其他界面布局)
        /// </summary>
        private void ControlHidingSettings()
        {
            // Modes in this list hide the press-tray, temperature-tray and temperature-range
            // groups; every other mode shows them. Later checks in this method can still hide
            // `grpTempRange` or these trays again.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.定容 || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.TFT显示屏 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.夹层老化机_10PPM ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IC_BMS || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.软包来料 ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.TFT清洁度检查机 ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.配对_IC_D || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IC配对_B固定治具配对机 ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL模拟破坏性测试设备
                ||_sysConfigParam.sysSet.StartModee==SystemSet.StartMode.切叠研发机_自动  || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.配对大组件_插针机  || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IC卷芯外形全检机
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_XRAY检测 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_自动线 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.自动涂胶贴胶一体机_电芯上料 ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.自动涂胶贴胶一体机_电芯下料 || (int)_sysConfigParam.sysSet.StartModee == (int)SystemSet.StartMode.比亚迪极性检测硬包)
            {
                this.groupPressTray.Visible = false;
                this.groupTempTray.Visible = false;
                this.grpTempRange.Visible = false;
            }
            else
            {
                this.groupPressTray.Visible = true;
                this.groupTempTray.Visible = true;
                this.grpTempRange.Visible = true;
            }
            // Barcode type and fix-before options appear only for modes that `Is10PPM` accepts.
            if (SystemSet.Is10PPM(_sysConfigParam.sysSet.StartModee))
            {
                this.groupBarcodeType.Visible = true;
                this.groupFixBefore.Visible = true;
            }
            else
            {
                this.groupBarcodeType.Visible = false;
                this.groupFixBefore.Visible = false;
            }

            // The NG count group is hidden for this set of modes and shown for all others.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_XRAY检测 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_自动线 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.软包来料 ||
                SystemSet.IsWX(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.TFT清洁度检查机 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IC_BMS ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IC_通常机 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.配对_IC_D || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IC配对_B固定治具配对机 ||
                _sysConfigParam.sysSet.StartModee==SystemSet.StartMode.IC卷芯外形全检机 ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.承载厚度缺陷检测机 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL模拟破坏性测试设备
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.切叠研发机_自动 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.自动涂胶贴胶一体机_电芯上料 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.自动涂胶贴胶一体机_电芯下料
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.配对大组件_插针机 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.鹏辉外观_ADC测试机 || (int)_sysConfigParam.sysSet.StartModee == (int)SystemSet.StartMode.比亚迪极性检测硬包)
            {
                this.groupNGCount.Visible = false;
            }
            else
            {
                this.groupNGCount.Visible = true;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.TFT清洁度检查机)
            {
                groupChlProtNotExport.Visible = false;
            }
            else
            {
                groupChlProtNotExport.Visible = true;
            }
            // Whole-layer protection is shown for the constant-volume mode and for modes accepted
            // by the QH, L52 or C2 project checks.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.定容 || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee))
            {
                grpLayerProtect.Visible = true;
            }
            else
            {
                grpLayerProtect.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.防盖机构装配机_胜利)
            {
                grpOpenBedPrt.Visible = true;
            }
            else
            {
                grpOpenBedPrt.Visible = false;
            }
            // This must stay after the first visibility block. For these two CATL modes it hides
            // the temperature range group that the block above may have shown.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_A24_Au电芯 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CATL_LF12_A32卷绕)
            {
                this.grpTempRange.Visible = false;//隐藏温度范围设定
            }
            // The barcode group is hidden for these two modes and shown for every other mode
            // before the next check runs.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.鹏辉外观_ADC测试机 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.承载厚度缺陷检测机)
            {
                this.groupBarcodeTray.Visible = false;//条码设定隐藏
            }
            else
            {
                this.groupBarcodeTray.Visible = true;
            }

            // This must come after the earlier blocks, since for this mode it overrides several of
            // their visibility decisions at once. It also hides the negative-current lock checkbox
            // inside `grpAutoLock`.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.比亚迪极性检测)
            {
                this.groupBarcodeTray.Visible = false;
                this.groupPressTray.Visible = false;
                this.groupTempTray.Visible = false;
                groupNGCount.Visible = false;
                grpTempRange.Visible = false;
                groupChlProtNotExport.Visible = false;
                chkNegativeCCLock.Visible = false;
            }
            // Only this start mode hides the whole auto-lock group; it is compared by underlying
            // int value like the lists above.
            if ((int)_sysConfigParam.sysSet.StartModee == (int)SystemSet.StartMode.比亚迪极性检测硬包)
            {
                grpAutoLock.Visible = false;
            }
            else
            {
                grpAutoLock.Visible = true;
            }

            // Called once every Visible flag above is final, passing the whole form.
            InitHideAutomaticLayout(this);
        }
        #endregion       
    }
}
