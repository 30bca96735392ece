/*
 * Validates and saves the production line's staging settings, using a form that inherits from
 * AutoLineConfigForm. OnApply checks the current control state and stops at the first rule that
 * fails. It shows a message box and returns false. GetConfig copies every control's value into the
 * inherited _sysConfig object. Text fields are parsed with int.TryParse, and out-of-range numbers
 * are clamped to fixed floors or defaults. The only state the two methods share with the base
 * class is _sysConfig and _sysConfigParam, which OnApply reads to find the start mode.
 */
using Common;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 产线配置 => 暂存界面
    /// </summary>
    public partial class AutoLineConfigStay : AutoLineConfigForm
    {
        private IContainer components = null;
        private Panel pnlConfigStay;
        private RadioButton radioDoubleSide;
        /// <summary>
        /// Holds the first barcode match position. GetConfig saves it as MatchStartPos and raises
        /// any parsed value below 1 to 1.
        /// </summary>
        private LimitTextBox TextMatchStartPos;
        private CheckBox checkBarcodeAndStepName;
        private GroupPanel groupBarcodeType;
        private RadioButton radioSingleSide;
        private CheckBox checkBoxFixBefore;
        private Label lblNGCountEx;
        private GroupPanel groupBarcodeTray;
        private CheckBox checkBoxMoveBarcode;
        private CheckBox checkBoxBarcode;
        private GroupPanel groupFixBefore;
        private ToolTip toolTip1;
        private Label lblLayerProtectNoEx;
        private Label llblLayerProtectNo;
        private GroupPanel grpLayerProtect;
        private LimitTextBox txtLayerProtectNo;
        private Label lblOpenBedWaitTime;
        private LimitTextBox txtOpenBedWaitTime;
        private Label lblWait;
        private Label lblFPress;
        private Label lblOpenBedPrt;
        private LimitTextBox textAGPressMin;
        private Label lblPressTrayCapValue;
        private LimitTextBox textICPressMax;
        private Label lblPressTrayFormTo;
        private LimitTextBox textICPressMin;
        private Label lblPressTrayFormValue;
        private Label lblPressTrayTimeOutUnit;
        private LimitTextBox textPressTimeOut;
        private Label lblPressTrayTimeOut;
        private GroupPanel groupPressTray;
        private Label lblPressTrayCapUnit;
        private Label lblPressTrayFormUnit;
        private LimitTextBox textAGPressMax;
        private Label lblPressTrayCapTo;
        private Label lblNGCount;
        private LimitTextBox txtFPress;
        private CheckBox chkTempRange;
        private CheckBox chkAutoLock;
        private GroupPanel grpAutoLock;
        private LimitTextBox lmtxtNormal2Product;
        /// <summary>
        /// When checked, GetConfig sets IsDCVoltValueLockChl.
        /// </summary>
        private CheckBox ckb_DCVoltValue;
        private CheckBox chkNegativeCCLock;
        private Label lblNormalProduct;
        private LimitTextBox lmtxtNormalProduct;
        private Label lblAutoLock; //自锁告警及次数
        private LimitTextBox lmtxtAutoLock; //自锁告警及次数
        private LimitTextBox textAGTempMax;
        private Label lblTempTrayCapTo;
        private LimitTextBox textAGTempMin;
        private Label lblTempTrayCapValue;
        private LimitTextBox textICTempMax;
        private Label lblTempTrayFormTo;
        private GroupPanel grpTempRange;
        private Label lblRetestProtectedChlNoEx;
        private Label lblRetestProtectedChlNo;
        private LimitTextBox textRetestProtectedChlNo;
        private Label lblProtectedChlNoEx;
        private Label lblProtectedChlNo;
        private LimitTextBox textProtectedChlNo;
        private Label lblTempTrayFormUnit;
        private GroupPanel groupChlProtNotExport;
        private Label lblTempTrayCapUnit;
        private GroupPanel groupNGCount;
        private LimitTextBox textNGCount;
        private LimitTextBox textICTempMin;
        private Label lblTempTrayFormValue;
        private Label lblTempTrayTimeOutUnit;
        private LimitTextBox textTempTimeOut;
        private GroupPanel groupTempTray;
        private Label lblTempTrayTimeOut;
        private GroupPanel grpOpenBedPrt;
        private LimitTextBox lmtxtTotal2Product;
        private Label lblTotalProduct;
        private LimitTextBox lmtxtTotalProduct;
        private Label lblTotalLock;
        /// <summary>
        /// Holds the total-lock count. GetConfig saves it as NgTotalCount and raises any parsed
        /// value below 1 to 1.
        /// </summary>
        private LimitTextBox limitTotalLock;
        private CheckBox checkBoxTotalLock;
        private PanelExBorder pnlTotalLock;

        private PanelExBorder pnlAutoLock;
        private GroupPanel grpCheckNumberSteps;
        private CheckBox ckbCheckNumberSteps;
        private GroupPanel groupPanelStepStaySet;
        private CheckBox checkBoxStepFileNameStay;
        private CheckBox checkBoxJudgeStepDirHOrL;
        /// <summary>
        /// Groups the lock-enabled channel data sampling settings: sampling frequency, store
        /// directory and file interval days. OnApply requires all three when
        /// ckbLockEnabledchlDataSampleNip is checked.
        /// </summary>
        private GroupBoxExBorder grpLockEnabledchlDataSampleNip;
        private Button btnlecds_StoreDirectory;
        private Label lbllecds_FileIntervalDaysR;
        private Label lbllecds_SamplingFrequencyR;
        private LimitTextBox txtlecds_FileIntervalDays;
        private LimitTextBox txtlecds_StoreDirectory;
        private LimitTextBox txtlecds_SamplingFrequency;
        private Label lbllecds_FileIntervalDays;
        private Label lbllecds_StoreDirectory;
        private Label lbllecds_SamplingFrequency;
        private CheckBox ckbLockEnabledchlDataSampleNip;
        /// <summary>
        /// Holds the last barcode match position. Unlike the start position, a parsed value below 1
        /// becomes 3 in GetConfig, not 1.
        /// </summary>
        private LimitTextBox TextMatchEndPos;
        private GroupPanel grpNoAllowOperaVacuum;
        private CheckBox ckbLeakNoAllowOperaVacuum;
        private CheckBox ckbWallNoAllowOperaVacuum;
        /// <summary>
        /// When checked, GetConfig sets IsStepCountNG. OnApply rejects this box unless chkAutoLock
        /// is also checked.
        /// </summary>
        private CheckBox ckb_StepID;
        private Label label3;
        private Label lblEndPoint;
        private Label lblStartPoint;
        private GroupPanel groupPanelAlarm;
        private PanelExBorder panelTotalAutoAlarm;
        private CheckBox checkBoxTotalAutoAlarm;
        private LimitTextBox txtTotalNgCount;
        private Label labTotalNgCount;
        private PanelExBorder panelAutoAlarm;
        private CheckBox checkBoxAutoAlarm;
        private LimitTextBox txtNgCount;
        private Label labNgCount;
        private GroupPanel groupPanelMix;
        private Label label1;
        private Label lblMixEnd;
        private Label label4;
        private LimitTextBox txtMixEnd;
        private LimitTextBox txtMixStart;
        private CheckBox chkboxMix;
        private CheckBox checkBoxAllProtected;
        private PanelExBorder panelExBorder1;
        private CheckBox checkBoxSingleChlAddNgAlarm;
        private LimitTextBox txtSingleChlAddNgCount;
        private Label lblSingleChlAddNgCount;
        /// <summary>
        /// Groups the disengage sampling settings. They are validated and saved the same way as the
        /// lock-enabled sampling group, but are stored in the DisengageSample* fields.
        /// </summary>
        private GroupBoxExBorder groupBoxDisengageSample;
        private Button btnDisengageSampleDir;
        private Label lblDisengageSampleCreateFileIntervalUnit;
        private Label lblDisengageSampleUnit;
        private LimitTextBox txtDisengageSampleCreateFileInterval;
        private LimitTextBox txtDisengageSampleDir;
        private LimitTextBox txtDisengageSample;
        private Label lblDisengageSampleCreateFileInterval;
        private Label lblDisengageSampleDir;
        private Label lblDisengageSample;
        private CheckBox checkBoxDisengageSample;
        private Label lblFixExportTimeEx;
        private Label lblFixExportTime;
        /// <summary>
        /// GetConfig saves this value as nFirstExportTime. Text that does not parse is stored as 0.
        /// </summary>
        private LimitTextBox txtFixEcportTime;

        /// <summary>
        /// Groups the before-start sampling settings. They are validated like the other two
        /// sampling groups and stored in the BeforeStartSample* fields.
        /// </summary>
        private GroupBoxExBorder groupBoxBeforeStart;
        private Button btnBefortStartDir;
        private Label lblBeforeStartCreateFileIntervalUnit;
        private Label lblBeforeStartUnit;
        private LimitTextBox txtBeforeStartCreateFileInterval;
        private LimitTextBox txtBeforeStartDir;
        private LimitTextBox txtBeforeStart;
        private Label lblBeforeStartCreateFileInterval;
        private Label lblBeforeStartDir;
        private Label lblBeforeStart;
        private CheckBox checkBoxBeforeStart;

        public AutoLineConfigStay()
        {
            // 这个调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
            // Runs after InitializeComponent, so the controls already exist when the form's text
            // is refreshed.
            RefreshLanguage();
        }

        #region 控件布局相关

        /// <summary>
        /// Runs the checks in a fixed order. The first one that fails shows a single error box with
        /// a Hand icon and returns false, and the checks after it are not run. The method returns
        /// true only when every check passes. Number fields are checked only for being blank or
        /// whitespace, never for being numeric or in range. Directory fields must also exist on
        /// disk.
        /// </summary>
        public override bool OnApply()
        {
            // 自锁策略须选中自锁
            if (ckb_StepID.Checked && (false == chkAutoLock.Checked))
            {
                // The message is built by joining three resource strings. Its caption is the tip
                // caption, while the later checks use the error caption.
                MessageBox.Show(Common.Resource.Resource.Not + Common.Resource.Resource.select + Common.Resource.Resource.ConfigStayText6,
                           Common.Resource.Resource.tipMsg,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Hand);
                return false;
            }

            // An alarm checkbox needs a count next to it. The count field's own text is not named
            // in the message; the checkbox label is formatted into it instead.
            if (checkBoxAutoAlarm.Checked && string.IsNullOrWhiteSpace(txtNgCount.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.HasCheckedNGNumberIsEmpty, checkBoxAutoAlarm.Text),
                         Common.Resource.Resource.error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                return false;
            }
            // The total alarm follows the same rule: if its box is checked, txtTotalNgCount must
            // not be blank.
            if (checkBoxTotalAutoAlarm.Checked && string.IsNullOrWhiteSpace(txtTotalNgCount.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.HasCheckedNGNumberIsEmpty, checkBoxTotalAutoAlarm.Text),
                         Common.Resource.Resource.error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                return false;
            }
            // The single-channel added NG alarm follows the same rule for its count field.
            if (checkBoxSingleChlAddNgAlarm.Checked && string.IsNullOrWhiteSpace(txtSingleChlAddNgCount.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.HasCheckedNGNumberIsEmpty, checkBoxSingleChlAddNgAlarm.Text),
                         Common.Resource.Resource.error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                return false;
            }

            // Gathers every missing item for this group into lstError, so one message names all
            // the problems instead of the first one alone. For example, a blank frequency and a
            // missing directory give two entries, joined with a comma into the
            // EnableLockClampChlDataSampling format.
            if (ckbLockEnabledchlDataSampleNip.Checked)
            {
                List<string> lstError = new List<string>();
                if (string.IsNullOrWhiteSpace(txtlecds_SamplingFrequency.Text))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.SamplingFrequency));
                }
                // A blank path short-circuits before Directory.Exists is called. Either case adds
                // the same "does not exist" entry for the save directory.
                if (string.IsNullOrWhiteSpace(txtlecds_StoreDirectory.Text) || (!Directory.Exists(txtlecds_StoreDirectory.Text)))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.DonotExist, Common.Resource.Resource.SaveDir));
                }
                if (string.IsNullOrWhiteSpace(txtlecds_FileIntervalDays.Text))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.FileCreateInterval));
                }
                if (lstError.Count > 0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.EnableLockClampChlDataSampling, string.Join(",", lstError))
                        , Common.Resource.Resource.error,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Hand);
                    return false;
                }
            }

            // Applies the same three checks to the disengage sampling group and reports them
            // through the EnableOpenChlDataSampling format.
            if (checkBoxDisengageSample.Checked)
            {
                List<string> lstError = new List<string>();
                if (string.IsNullOrWhiteSpace(txtDisengageSample.Text))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.SamplingFrequency));
                }
                // The disengage directory must already exist. GetConfig does not create it.
                if (string.IsNullOrWhiteSpace(txtDisengageSampleDir.Text) || (!Directory.Exists(txtDisengageSampleDir.Text)))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.DonotExist, Common.Resource.Resource.SaveDir));
                }
                if (string.IsNullOrWhiteSpace(txtDisengageSampleCreateFileInterval.Text))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.FileCreateInterval));
                }
                if (lstError.Count > 0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.EnableOpenChlDataSampling, string.Join(",", lstError))
                        , Common.Resource.Resource.error,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Hand);
                    return false;
                }
            }

            // Applies the same three checks to the before-start sampling group and reports them
            // through the EnableBeforeStartChlDataSampling format.
            if (checkBoxBeforeStart.Checked)
            {
                List<string> lstError = new List<string>();
                if (string.IsNullOrWhiteSpace(txtBeforeStart.Text))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.SamplingFrequency));
                }
                if (string.IsNullOrWhiteSpace(txtBeforeStartDir.Text) || (!Directory.Exists(txtBeforeStartDir.Text)))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.DonotExist, Common.Resource.Resource.SaveDir));
                }
                if (string.IsNullOrWhiteSpace(txtBeforeStartCreateFileInterval.Text))
                {
                    lstError.Add(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.FileCreateInterval));
                }
                if (lstError.Count > 0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.EnableBeforeStartChlDataSampling, string.Join(",", lstError))
                        , Common.Resource.Resource.error,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Hand);
                    return false;
                }
            }

            //  多轨道防呆检测
            if (SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee)
            && (_sysConfigParam.sysSet.StartModee != SystemSet.StartMode.ATL3)
            && !checkBarcodeAndStepName.Checked)
            {
                // Reached when the start mode is an ATL mode other than ATL3 and the barcode and
                // step name match is not checked. That match is required in those modes.
                MessageBox.Show(Common.Resource.Resource.notSelectedFoolproof,
                          Common.Resource.Resource.error,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Hand);
                return false;
            }
            // Every check has passed. Nothing is written to _sysConfig here; GetConfig does that.
            return true;
        }

        /// <summary>
        /// Writes the control values into _sysConfig in place. For most parsed fields, text that
        /// fails to parse leaves the old config value unchanged. The alarm, mix and first-export
        /// fields near the end are different: they store whatever TryParse leaves in value, which
        /// is 0 on failure. Any exception is logged and swallowed. Fields assigned before the
        /// exception keep their new values, and the fields after it keep their old ones.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // One variable is reused for every parse. TryParse always overwrites it, setting
                // it to 0 when parsing fails, so no earlier result carries over.
                int value = 0;
                // The protected-channel counts are stored as parsed, with no range clamp.
                if (int.TryParse(textProtectedChlNo.Text, out value))
                {
                    _sysConfig.MaxProtectChlCount = (value);
                }
                if (int.TryParse(textRetestProtectedChlNo.Text, out value))
                {
                    _sysConfig.MaxRetestProtectChlCount = (value);
                }
                // Booleans are copied straight from their checkboxes, with no parsing.
                _sysConfig.StartChlAllProtectNoExport = checkBoxAllProtected.Checked;

                // A negative count is stored as 0. For example, "-2" gives MinNGCountToAllNG = 0,
                // and "abc" keeps the old value.
                if (int.TryParse(textNGCount.Text, out value))
                {
                    if (value >= 0)
                    {
                        _sysConfig.MinNGCountToAllNG = (value);
                    }
                    else
                    {
                        _sysConfig.MinNGCountToAllNG = (0);
                    }
                }

                _sysConfig.IsTempOutofRangeSet1 = chkTempRange.Checked;
                // The pressure and temperature timeouts and limits are stored as raw text. They
                // are not parsed or compared here, so a min greater than its max is accepted.
                _sysConfig.PressTimeOutSet = textPressTimeOut.Text;
                _sysConfig.PressICMin = textICPressMin.Text;
                _sysConfig.PressICMax = textICPressMax.Text;
                _sysConfig.PressAGMin = textAGPressMin.Text;
                _sysConfig.PressAGMax = textAGPressMax.Text;
                _sysConfig.TempTimeOutSet = textTempTimeOut.Text;
                _sysConfig.TempICMin = textICTempMin.Text;
                _sysConfig.TempICMax = textICTempMax.Text;
                _sysConfig.TempAGMin = textAGTempMin.Text;
                _sysConfig.TempAGMax = textAGTempMax.Text;
                // Inverted mapping: a checked box sets BarcodeCntDetect to false. The next line
                // inverts checkBoxMoveBarcode into KeepBarcode the same way.
                _sysConfig.BarcodeCntDetect = !checkBoxBarcode.Checked;
                _sysConfig.KeepBarcode = !checkBoxMoveBarcode.Checked;
                _sysConfig.MatchBarcodeAndStepName = checkBarcodeAndStepName.Checked;
                _sysConfig.IsFixBeforeOnly = checkBoxFixBefore.Checked;
                _sysConfig.AutoLock = chkAutoLock.Checked;
                _sysConfig.NegativeCCLock = chkNegativeCCLock.Checked;
                _sysConfig.IsDCVoltValueLockChl = ckb_DCVoltValue.Checked;
                _sysConfig.TotalLock = checkBoxTotalLock.Checked;
                _sysConfig.IsStepCountNG = ckb_StepID.Checked;
                // The self-lock count has a floor of 1. For example, "0" or "-5" both give NgCount
                // = 1.
                if (int.TryParse(lmtxtAutoLock.Text, out value))
                {
                    if (value >= 1) //自锁次数须大于等于1
                    {
                        _sysConfig.NgCount = value;
                    }
                    else
                    {
                        _sysConfig.NgCount = 1;
                    }
                }

                if (int.TryParse(lmtxtNormalProduct.Text, out value))
                {
                    _sysConfig.NormalProductNumbel = value;
                }

                // If the second normal product number does not parse, it copies
                // NormalProductNumbel. That value was set just above, or kept from before, so the
                // first field must be read first. For example, "5" and "" store 5 and 5.
                if (int.TryParse(lmtxtNormal2Product.Text, out value))
                {
                    _sysConfig.NormalProductNumbel2 = value;
                }
                else
                {
                    _sysConfig.NormalProductNumbel2 = _sysConfig.NormalProductNumbel;
                }


                if (int.TryParse(limitTotalLock.Text, out value))
                {
                    if (value >= 1) //总锁须大于等于1
                    {
                        _sysConfig.NgTotalCount = value;
                    }
                    else
                    {
                        _sysConfig.NgTotalCount = 1;
                    }
                }
                if (int.TryParse(lmtxtTotalProduct.Text, out value))
                {
                    _sysConfig.TotalProductNumbel = value;
                }

                // Uses the same fallback as the normal product pair. TotalProductNumbel2 copies
                // TotalProductNumbel when its own text does not parse.
                if (int.TryParse(lmtxtTotal2Product.Text, out value))
                {
                    _sysConfig.TotalProductNumbel2 = value;
                }
                else
                {
                    _sysConfig.TotalProductNumbel2 = _sysConfig.TotalProductNumbel;
                }

                // For example, "0" becomes MatchStartPos = 1, and "4" stays 4.
                if (int.TryParse(TextMatchStartPos.Text, out value))
                {
                    if (value >= 1) //匹配位置须大于等于1
                    {
                        _sysConfig.MatchStartPos = value;
                    }
                    else
                    {
                        _sysConfig.MatchStartPos = 1;
                    }
                }

                // For example, "0" or "-1" becomes MatchEndPos = 3. The end position is not
                // compared with the start position.
                if (int.TryParse(TextMatchEndPos.Text, out value))
                {
                    if (value >= 1) //匹配位置须大于等于1
                    {
                        _sysConfig.MatchEndPos = value;
                    }
                    else
                    {
                        _sysConfig.MatchEndPos = 3;
                    }
                }
                // Only the double-side radio button is read. Single side is stored as IsDoubleSide
                // = false.
                _sysConfig.IsDoubleSide = radioDoubleSide.Checked;
                // The layer protect count and FPress have a floor of 0 for negative input.
                if (int.TryParse(txtLayerProtectNo.Text, out value))
                {
                    if (value >= 0)
                    {
                        _sysConfig.LayerProtectCount = value;
                    }
                    else
                    {
                        _sysConfig.LayerProtectCount = 0;
                    }
                }
                if (int.TryParse(txtFPress.Text, out value))
                {
                    if (value >= 0)
                    {
                        _sysConfig.FPress = value;
                    }
                    else
                    {
                        _sysConfig.FPress = 0;
                    }
                }
                // A negative wait time is replaced by 300 rather than 0. For example, "-1" gives
                // OpenBedWaitTime = 300.
                if (int.TryParse(txtOpenBedWaitTime.Text, out value))
                {
                    if (value >= 0)
                    {
                        _sysConfig.OpenBedWaitTime = value;
                    }
                    else
                    {
                        _sysConfig.OpenBedWaitTime = 300;
                    }
                }
                // Both this line and the NoJudegStepDirHorL line store the inverse of their
                // checkbox: checking it stores false.
                _sysConfig.anti_IsCheckNumberSteps = !ckbCheckNumberSteps.Checked;
                _sysConfig.IsStepFileNameStay = checkBoxStepFileNameStay.Checked;
                _sysConfig.NoJudegStepDirHorL = !checkBoxJudgeStepDirHOrL.Checked;
                if (int.TryParse(txtlecds_SamplingFrequency.Text, out value))
                {
                    _sysConfig.lecds_SamplingFrequency = value;
                }
                if (int.TryParse(txtlecds_FileIntervalDays.Text, out value))
                {
                    _sysConfig.lecds_FileIntervalDays = value;
                }
                // The frequency, days and directory are saved even when the sampling box is
                // unchecked. The directory is checked for existence only in OnApply.
                _sysConfig.LockEnabledchlDataSampleNip = ckbLockEnabledchlDataSampleNip.Checked;
                _sysConfig.lecds_StoreDirectory = txtlecds_StoreDirectory.Text;
                // The disengage and before-start groups are saved in the same way as the
                // lock-enabled sampling group.
                _sysConfig.IsDisengageSample = checkBoxDisengageSample.Checked;
                if (int.TryParse(txtDisengageSample.Text, out value))
                {
                    _sysConfig.DisengageSampleFrequency = value;
                }
                _sysConfig.DisengageSampleDir = txtDisengageSampleDir.Text;
                if (int.TryParse(txtDisengageSampleCreateFileInterval.Text, out value))
                {
                    _sysConfig.DisengageSampleCreateFileInterval = value;
                }

                _sysConfig.IsBeforeStartSample = checkBoxBeforeStart.Checked;
                if (int.TryParse(txtBeforeStart.Text, out value))
                {
                    _sysConfig.BeforeStartSampleFrequency = value;
                }
                _sysConfig.BeforeStartSampleDir = txtBeforeStartDir.Text;
                if (int.TryParse(txtBeforeStartCreateFileInterval.Text, out value))
                {
                    _sysConfig.BeforeStartSampleCreateFileInterval = value;
                }

                _sysConfig.IsWallNoAllowOperaVacuum = ckbWallNoAllowOperaVacuum.Checked;
                _sysConfig.IsLeakNoAllowOperaVacuum = ckbLeakNoAllowOperaVacuum.Checked;

                // These counts ignore TryParse's result, so blank or non-numeric text stores 0.
                // OnApply blocks a blank count only while its alarm box is checked.
                _sysConfig.AutoAlarm = checkBoxAutoAlarm.Checked;
                int.TryParse(txtNgCount.Text, out value);
                _sysConfig.NgCountAlarm = value;
                _sysConfig.TotalAutoAlarm = checkBoxTotalAutoAlarm.Checked;
                int.TryParse(txtTotalNgCount.Text, out value);
                _sysConfig.TotalNgCountAlarm = value;

                _sysConfig.IsSingleChlAddNgAlarm = checkBoxSingleChlAddNgAlarm.Checked;
                int.TryParse(txtSingleChlAddNgCount.Text, out value);
                _sysConfig.SingleChlAddNgAlarm = value;
                // Writes the parsed number back to the field, so the field shows the stored value.
                // For example, " 7" shows as "7", and "abc" shows as "0".
                txtSingleChlAddNgCount.Text = _sysConfig.SingleChlAddNgAlarm.ToString();

                // The mix start and end are stored as parsed, with 0 on failure and no check that
                // start is not after end.
                _sysConfig.CheckMixStart = chkboxMix.Checked;
                int.TryParse(txtMixStart.Text, out value);
                _sysConfig.MixStart = value;
                int.TryParse(txtMixEnd.Text, out value);
                _sysConfig.MixEnd = value;
                int.TryParse(txtFixEcportTime.Text, out value);
                _sysConfig.nFirstExportTime = value;
            }
            catch (Exception ex)
            {
                // The error is only logged. The caller gets no exception or return value, so a
                // failed save is not signalled to it.
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
