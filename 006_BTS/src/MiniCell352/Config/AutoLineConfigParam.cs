/*
 * Moves the automated-line settings between the shared _sysConfig object and the controls of a
 * WinForms parameter page, in both directions. SetConfig fills the controls from _sysConfig while
 * the inherited _loading flag is raised. GetConfig copies the control state back into _sysConfig,
 * turning each radio button into a bool flag and each text box into a string or a parsed integer.
 * OnApply is a validation gate that rejects one combination: the specified advanced-parameter path
 * chosen with a blank path. SetConfig can also write defaults into _sysConfig, so loading the page
 * then saving it can change the stored configuration.
 */
using System;
using System.Windows.Forms;
using CommonCtrl;
using Common;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigParam : AutoLineConfigForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxIsPresChgeFormation;
        private System.Windows.Forms.Button btnCaliPath;
        private CommonCtrl.LimitTextBox txtCaliPath;
        private System.Windows.Forms.Label lblCaliPath;
        /// <summary>
        /// Holds the export interval as text; GetConfig parses it into an int and clamps negative
        /// values to 0.
        /// </summary>
        private CommonCtrl.LimitTextBox lmtxtExpInterval;
        private System.Windows.Forms.Label lblExpInterval;
        private System.Windows.Forms.TextBox textSharePath;
        private System.Windows.Forms.Label lblBackAll;
        private System.Windows.Forms.Label lblExportUnit;
        private CommonCtrl.LimitTextBox textExportThreadCnt;
        private System.Windows.Forms.Label lblExportThreadCnt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBarcode;
        private System.Windows.Forms.RadioButton btnBarcodeFromFTS;
        private System.Windows.Forms.CheckBox checkLoadTxt;
        private System.Windows.Forms.RadioButton radioBarcodeFromMES;
        private System.Windows.Forms.Button btnSelBarcode;
        private System.Windows.Forms.RadioButton btnBarcodeCustom;
        private System.Windows.Forms.RadioButton btnBarcodeFromScheduling;
        private CommonCtrl.LimitTextBox txtBarcode;
        private System.Windows.Forms.TextBox textTrayIDAndRetestPath;
        private DevComponents.DotNetBar.Controls.GroupPanel groupStep;
        private System.Windows.Forms.RadioButton radioStepFromFTS;
        private System.Windows.Forms.RadioButton radioStepMES;
        private System.Windows.Forms.RadioButton radioStepBIS;
        private System.Windows.Forms.Button btnSelStep;
        private CommonCtrl.LimitTextBox txtStepFolder;
        /// <summary>
        /// Shown as the URL setting; SetConfig disables it on every load, but GetConfig still
        /// copies its text back, so the loaded value round-trips unchanged unless something
        /// re-enables the box.
        /// </summary>
        private System.Windows.Forms.TextBox textURLBox;
        private System.Windows.Forms.Label lblIFactoryURL;
        private System.Windows.Forms.RadioButton btnStepCustom;
        private System.Windows.Forms.RadioButton btnStepFromStf;
        private System.Windows.Forms.Label lblTrayIDAndRetestPath;
        private System.Windows.Forms.CheckBox checkBoxDebug;
        private System.Windows.Forms.TextBox textBackUpBox;
        private System.Windows.Forms.Label lblBackUpPath;
        private DevComponents.DotNetBar.Controls.GroupPanel groupTimeSet;
        private System.Windows.Forms.Label lb_exportDataUnit;
        /// <summary>
        /// Holds the export row count; GetConfig stores any value Int32.TryParse accepts, negatives
        /// included, unlike lmtxtExpInterval.
        /// </summary>
        private CommonCtrl.LimitTextBox ltxb_exportDataCount;
        private System.Windows.Forms.Label lb_exportDataCount;
        private System.Windows.Forms.Label lblBisCount;
        private CommonCtrl.LimitTextBox textBoxComPress;
        private System.Windows.Forms.Label lblCompressInterval;
        private CommonCtrl.LimitTextBox textBoxMaxCnt;
        private System.Windows.Forms.Label lblCompressIntervalUnit;
        private System.Windows.Forms.Label lblBisReqCount;
        private CommonCtrl.LimitTextBox textBoxBisTime;
        private System.Windows.Forms.Label lblBisReqIntervalUnit;
        private System.Windows.Forms.CheckBox ckb_ngDispose;
        private System.Windows.Forms.CheckBox checkBoxGetRetestPath;
        private DevComponents.DotNetBar.Controls.GroupPanel groupStepxjtn;
        private System.Windows.Forms.Label lblfix2stepfile;
        private System.Windows.Forms.Label lblfix1stepfile;
        private System.Windows.Forms.Button btnfix2stepfile;
        private CommonCtrl.LimitTextBox textfix2stepfile;
        private System.Windows.Forms.Button btnfix1stepfile;
        private CommonCtrl.LimitTextBox textfix1stepfile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxStepID254;
        private CommonCtrl.LimitTextBox textBoxBisTime2;
        private CommonCtrl.LimitTextBox txtCsvStepFolder;
        private CommonCtrl.PanelExBorder pnlDebug;
        private CommonCtrl.PanelExBorder pnlBackUpBox;
        private CommonCtrl.PanelExBorder pnlTrayIDAndRetestPath;
        private CommonCtrl.PanelExBorder pnlSharePath;
        private CommonCtrl.PanelExBorder pnlCaliPath;
        private CommonCtrl.PanelExBorder pnlExportThreadCnt;
        private CommonCtrl.PanelExBorder pnlExpInterval;
        private CommonCtrl.PanelExBorder pnlGetRetestPath;
        private CommonCtrl.PanelExBorder pnlIsPresChgeFormation;
        private System.Windows.Forms.RadioButton radioStepWCF;
        private System.Windows.Forms.CheckBox ckbShowWndSelect;
        private System.Windows.Forms.Panel panel1;
        private CommonCtrl.GroupBoxExBorder grpBackUpBar;
        private System.Windows.Forms.CheckBox ckbBackUpBar;
        private System.Windows.Forms.Label lblBackUpBar;
        private CommonCtrl.LimitTextBox txtBackUpBar;
        private System.Windows.Forms.Label lblBisReqInterval;
        private CommonCtrl.LimitTextBox txtStepBisPath;
        private System.Windows.Forms.RadioButton radioStepBisPath;
        private System.Windows.Forms.Button btnStepBisPathSelPath;
        private System.Windows.Forms.Button btnCsvSelStep;
        private System.Windows.Forms.CheckBox checkBoxPressDouble;
        private CommonCtrl.GroupBoxExBorder grpGroup;
        private System.Windows.Forms.RadioButton radioButtonLowGroup;
        private System.Windows.Forms.RadioButton radioButtonHightGroup;
        private System.Windows.Forms.CheckBox checkBoxGroup;
        private DevComponents.DotNetBar.Controls.GroupPanel grpAdvancedProtectionParam;
        private System.Windows.Forms.RadioButton rbDefaultPath;
        private System.Windows.Forms.Button btnSpecifiedPath;
        private System.Windows.Forms.RadioButton rbSpecifiedPath;
        /// <summary>
        /// Holds the advanced-parameter path; OnApply requires it to be non-blank only while
        /// rbSpecifiedPath is checked.
        /// </summary>
        private CommonCtrl.LimitTextBox txtSpecifiedPath;
        private CommonCtrl.PanelExBorder pnlSendRsult;
        private System.Windows.Forms.CheckBox checkBoxSendResult;
        private CommonCtrl.PanelExBorder panelExBorder1;
        private System.Windows.Forms.Label labUnitSecond;
        private System.Windows.Forms.Label labLineStatusChangeInterval;
        private CommonCtrl.LimitTextBox txtLineStatusChangeInterval;
        private System.Windows.Forms.RadioButton btnStepConvert;
        private System.Windows.Forms.CheckBox ckbCheduling;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.Label lblForm;
        private System.Windows.Forms.CheckBox ckbMselectxml;
        private CommonCtrl.PanelExBorder pnlMLNetworkAddr;
        private System.Windows.Forms.Label lblMLNetworkAddr;
        private CommonCtrl.LimitTextBox txtMLNetworkAddr;
        private CommonCtrl.PanelExBorder pnlDetailedData;
        private System.Windows.Forms.CheckBox checkBoxDetailedData;
        private CommonCtrl.PanelExBorder pnl100HZ;
        private System.Windows.Forms.CheckBox chk100hz;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMBStartProcess;
        private System.Windows.Forms.RadioButton rbDefaultProcess;
        private System.Windows.Forms.RadioButton rbSimpleProcess;
        private CommonCtrl.PanelExBorder pnlChlOnline;
        private System.Windows.Forms.CheckBox ckChlOnLine;
        private System.Windows.Forms.CheckBox ckbEnableAldetorStep;
        private DevComponents.DotNetBar.Controls.GroupPanel grpstepfile_DALRONO_Shorting;
        private System.Windows.Forms.Button btnDischargeStepFileDir2;
        private CommonCtrl.LimitTextBox txtDischargeStepFileName2;
        private System.Windows.Forms.Button btnDischargeStepFileDir1;
        private CommonCtrl.LimitTextBox txtDischargeStepFileName1;
        private System.Windows.Forms.Button btnCapStepFileDir;
        private CommonCtrl.LimitTextBox txtCapStepFileName;
        private System.Windows.Forms.RadioButton rbDischargeProcess2;
        private System.Windows.Forms.RadioButton rbDischargeProcess1;
        private System.Windows.Forms.RadioButton rbMESGetProcess;
        private System.Windows.Forms.RadioButton rbCapProcess;
        private System.Windows.Forms.CheckBox ckProgessCSV;
        private System.Windows.Forms.CheckBox ckExcelStep;
        private DevComponents.DotNetBar.Controls.GroupPanel groupStepSet_WH_LT_Auto;
        private System.Windows.Forms.Button btnStepWHLTAutoAllSelPath;
        private CommonCtrl.LimitTextBox txtWHLTAutoAllCheck;
        private System.Windows.Forms.Label lblFullCheck;
        private System.Windows.Forms.Label lblSpotCheck;
        private System.Windows.Forms.Button btnStepWHLTAutoSpotSelPath;
        private CommonCtrl.LimitTextBox txtWHLTAutoSpotCheck;

        public AutoLineConfigParam()
        {
            // InitializeComponent creates every control field, so it must run before
            // RefreshLanguage or any other member touches a control.
            InitializeComponent();
            RefreshLanguage();
        }

        #region public Method

        /// <summary>
        /// 检查确定时的routine
        /// </summary>
        /// <returns></returns>
        public override bool OnApply()
        {
            //Advanced parameter check
            if (this.rbSpecifiedPath.Checked && string.IsNullOrWhiteSpace(this.txtSpecifiedPath.Text))
            {
                // Only the specified-path choice is validated. IsNullOrWhiteSpace also treats a
                // path of spaces as empty, so "   " is rejected the same as "". After the message
                // the method returns false; every other state of the page falls through to return
                // true.
                MessageBox.Show(Common.Resource.Resource.advPrtParmPathEmpty);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public override void GetConfig()
        {
            // MES条码
            _sysConfig.IsBarcodesDispatch = btnBarcodeFromScheduling.Checked;
            // Each barcode and step source radio is stored as its own bool, so the saved flags
            // mirror exactly which radios were checked when this runs.
            _sysConfig.IsBarcodesMes = radioBarcodeFromMES.Checked;
            _sysConfig.IsBarcodeFTS = btnBarcodeFromFTS.Checked;
            _sysConfig.IsStepBIS = radioStepBIS.Checked;
            _sysConfig.IsStepMES = radioStepMES.Checked;
            _sysConfig.IsStepIFactory = btnStepFromStf.Checked;
            _sysConfig.IsStepFTS = radioStepFromFTS.Checked;
            _sysConfig.IsCsvStepConvert = btnStepConvert.Checked;
            _sysConfig.IsStepWCF= radioStepWCF.Checked;


            // csv保存周期
            int iInterval = 0;
            // Unparseable text such as "abc" or "" makes TryParse fail, and ExportInterval keeps
            // its previous value. "-5" parses and is stored as 0. "30" is stored as 30.
            if (Int32.TryParse(lmtxtExpInterval.Text, out iInterval))
            {
                if (iInterval >= 0)
                {
                    _sysConfig.ExportInterval = iInterval;
                }
                else
                {
                    _sysConfig.ExportInterval = 0;
                }
            }

            // IsStepCustom is always written, but StepFolder is only overwritten while custom is
            // checked. Switching away from custom therefore keeps the old folder in the config.
            _sysConfig.IsStepCustom = btnStepCustom.Checked;
            if (btnStepCustom.Checked)
            {
                _sysConfig.StepFolder = txtStepFolder.Text;
                _sysConfig.IsStartWithMultiStepWcs = false; //Checkbox is disabled when in custom.Prevent hiding the checkbox.
            }

            // CsvStepFolder and BarcodeFolder follow the same pattern: they are only replaced
            // while their radio is checked, otherwise the earlier stored path is kept.
            if (btnStepConvert.Checked)
            {
                _sysConfig.CsvStepFolder = txtCsvStepFolder.Text;
            }
            if (btnBarcodeCustom.Checked)
            {
                _sysConfig.BarcodeFolder = txtBarcode.Text;
            }

            _sysConfig.IsBarcodeCustom = btnBarcodeCustom.Checked;
            _sysConfig.IsLoadTxt = checkLoadTxt.Checked;

            _sysConfig.IsProgessCsv = ckProgessCSV.Checked;
            _sysConfig.IsProgessExcel = ckExcelStep.Checked;
            _sysConfig.IsShowWndSelect = ckbShowWndSelect.Checked;
            //快速测试
            _sysConfig.DebugMode = this.checkBoxDebug.Checked;
            // The URL, backup path and share path are copied verbatim, with no trimming or
            // existence check.
            _sysConfig.UrlConfig = this.textURLBox.Text;
            _sysConfig.BackUpPath = this.textBackUpBox.Text;
            _sysConfig.BackupSharePath = this.textSharePath.Text;
            // "压缩原始数据周期","异常数据缓存时间","历史数据的回填周期","历史数据的报表生成周期","每次从Mes请求的最大条数"
            _sysConfig.ComPressTimeInterVal = textBoxComPress.Text;
            // These interval and count settings are stored as raw strings with no numeric check
            // here, unlike ExportInterval and BisExportTableDataCount, which are parsed.
            _sysConfig.BisResultTimeInterVal = textBoxBisTime.Text;
            _sysConfig.BisResultTimeInterVal2 = textBoxBisTime2.Text;
            int iDataCount = 0;
            // A failed parse leaves BisExportTableDataCount unchanged. Negative numbers are not
            // clamped, so "-1" is stored as -1.
            if (Int32.TryParse(ltxb_exportDataCount.Text, out iDataCount))
            {
                _sysConfig.BisExportTableDataCount = iDataCount;
            }
            // BisRequestMaxCnt, like ExportThreadCnt below it, is saved as text exactly as typed.
            _sysConfig.BisRequestMaxCnt = textBoxMaxCnt.Text;
            // 是否剔除不合格品
            _sysConfig.BisResultDispose = ckb_ngDispose.Checked;
            _sysConfig.ExportThreadCnt = this.textExportThreadCnt.Text;
            _sysConfig.IsStepRetestPath = this.checkBoxGetRetestPath.Checked;
            _sysConfig.IsPresChgeFormation = this.checkBoxIsPresChgeFormation.Checked;
            _sysConfig.TrayIDAndRetestPath = this.textTrayIDAndRetestPath.Text;
            _sysConfig.CaliPath = this.txtCaliPath.Text;
            _sysConfig.StepFolderFixOne = textfix1stepfile.Text;
            _sysConfig.StepFolderFixTwo = textfix2stepfile.Text;
            _sysConfig.ChedulingXJTN = this.ckbCheduling.Checked;
            _sysConfig.StepFileAllCheck = this.txtWHLTAutoAllCheck.Text;
            _sysConfig.StepFileSpotCheck = this.txtWHLTAutoSpotCheck.Text;
            //步骤ID带 254 的工件。//< 剔 NG        
            _sysConfig.IsNgCell254 = this.checkBoxStepID254.Checked;
            _sysConfig.BackUpBar = this.txtBackUpBar.Text;
            _sysConfig.IsBackUpBar = this.ckbBackUpBar.Checked;
            _sysConfig.IsStepBisPath = this.radioStepBisPath.Checked;
            _sysConfig.StepBisPath = this.txtStepBisPath.Text;
            _sysConfig.PressDouble = this.checkBoxPressDouble.Checked;
            _sysConfig.HightGroup = this.radioButtonHightGroup.Checked; //True = 高班  
            _sysConfig.LowGroup = this.radioButtonLowGroup.Checked; //True = 低班
            _sysConfig.IsGroup = this.checkBoxGroup.Checked; //True = 开启（全两班）  
            _sysConfig.Is100HZ = chk100hz.Checked;
            _sysConfig.IsChlOnline = ckChlOnLine.Checked; //勾选加载通道在线模块
            //advanced parameter
            if (this.rbDefaultPath.Checked)
            {
                // If neither rbDefaultPath nor rbSpecifiedPath is checked, advProparamSetectPath
                // keeps whatever value it already had.
                _sysConfig.advProparamSetectPath = Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Default;
            }
            else if (this.rbSpecifiedPath.Checked)
            {
                _sysConfig.advProparamSetectPath = Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Specified;
            }
            // The specified path text is saved even when Default is selected, so switching back to
            // Specified later shows the same path again.
            _sysConfig.stradvProparamSpecifiedPath = this.txtSpecifiedPath.Text;

            _sysConfig.IsSendResult = this.checkBoxSendResult.Checked;
            _sysConfig.LineStatusChangeInterval = this.txtLineStatusChangeInterval.Text;
            _sysConfig.IsManualEntryStepPath = ckbMselectxml.Checked;
            _sysConfig.strMLNetworkAddr = txtMLNetworkAddr.Text;
            _sysConfig.IsExportdetailedData = this.checkBoxDetailedData.Checked;
            _sysConfig.EnableAldetorStep = ckbEnableAldetorStep.Checked;
            // isDefaultProcess is written only when one of its two radios is checked; with neither
            // checked the stored value is left as it was.
            if (this.rbDefaultProcess.Checked)
            {
                _sysConfig.isDefaultProcess = true;
            }
            else if (this.rbSimpleProcess.Checked)
            {
                _sysConfig.isDefaultProcess = false;
            }
            _sysConfig.CapstepFileName = this.txtCapStepFileName.Text;
            _sysConfig.DischargestepFileName1 = this.txtDischargeStepFileName1.Text;
            _sysConfig.DischargestepFileName2 = this.txtDischargeStepFileName2.Text;
            // The four DALRONO_Shorting flags are stored independently. SetConfig reads them back
            // in the order MES, Cap, DC1, DC2 and uses the first one that is true.
            _sysConfig.IsMESProcess_DALRONO_Shorting = this.rbMESGetProcess.Checked;
            _sysConfig.IsCapProcess_DALRONO_Shorting = this.rbCapProcess.Checked;
            _sysConfig.IsDC1Process_DALRONO_Shorting = this.rbDischargeProcess1.Checked;
            _sysConfig.IsDC2Process_DALRONO_Shorting = this.rbDischargeProcess2.Checked;
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        public override void SetConfig()
        {
            // _loading stays true for the whole fill. It is reset after the try/catch, so an
            // exception while loading still lowers it.
            _loading = true;
            try
            {
                #region 共通显示
                // These two calls run before any value is loaded, so every control value set below
                // is applied after them.
                InitShow();
                ControlHidingSettings();
                #endregion 共通显示

                // In custom mode the custom radio is checked, and each other step source whose
                // stored flag is true is explicitly unchecked. Sources whose flag is false are not
                // touched. Example: with IsStepCustom and IsStepMES both true, btnStepCustom ends
                // checked and radioStepMES is forced false.
                if (_sysConfig.IsStepCustom)
                {
                    btnStepCustom.Checked = true;
                    if (_sysConfig.IsStepBIS)
                    {
                        radioStepBIS.Checked = false;
                    }
                    if (_sysConfig.IsStepMES)
                    {
                        radioStepMES.Checked = false;
                    }
                    if (_sysConfig.IsStepIFactory)
                    {
                        btnStepFromStf.Checked = false;
                    }
                    if (_sysConfig.IsStepFTS)
                    {
                        radioStepFromFTS.Checked = false;
                    }
                    if (_sysConfig.IsCsvStepConvert)
                    {
                        btnStepConvert.Checked = false;
                    }
                    if (_sysConfig.IsStepWCF)
                    {
                        radioStepWCF.Checked = false;
                    }
                    if (_sysConfig.IsStepBisPath)
                    {
                        radioStepBisPath.Checked = false;
                    }
                }
                else
                {
                    // Outside custom mode each step source whose flag is true is checked. Flags
                    // that are false leave their radio in whatever state it already had.
                    btnStepCustom.Checked = false;
                    if (_sysConfig.IsStepBIS)
                    {
                        radioStepBIS.Checked = true;
                    }
                    if (_sysConfig.IsStepMES)
                    {
                        radioStepMES.Checked = true;
                    }
                    if (_sysConfig.IsStepIFactory)
                    {
                        btnStepFromStf.Checked = true;
                    }
                    if (_sysConfig.IsStepFTS)
                    {
                        radioStepFromFTS.Checked = true;
                    }
                    if (_sysConfig.IsCsvStepConvert)
                    {
                        btnStepConvert.Checked = true;
                    }
                    if (_sysConfig.IsStepWCF)
                    {
                        radioStepWCF.Checked = true;
                    }
                    if (_sysConfig.IsStepBisPath)
                    {
                        radioStepBisPath.Checked = true;
                    }
                    // checkLoadTxt is cleared here, but the barcode block below sets it again when
                    // IsBarcodeCustom and IsLoadTxt are both true. That block must stay after this
                    // one for the barcode setting to decide the final state.
                    checkLoadTxt.Checked = false;
                }
                // Disabled before the permission-based ControlEnable call further down. That call
                // operates on the whole form and runs after this line.
                this.textURLBox.Enabled = false; //configURL默认不可用                
                txtStepFolder.Text = _sysConfig.StepFolder;
                textURLBox.Text = _sysConfig.UrlConfig;
                txtCsvStepFolder.Text = _sysConfig.CsvStepFolder;
                // Runs after the step source radios have been set from the config, and before
                // txtStepBisPath gets its stored text.
                StepBisPathCheck();
                txtStepBisPath.Text = _sysConfig.StepBisPath;
                txtCapStepFileName.Text = _sysConfig.CapstepFileName;
                txtDischargeStepFileName1.Text = _sysConfig.DischargestepFileName1;
                txtDischargeStepFileName2.Text = _sysConfig.DischargestepFileName2;
                // Exactly one process radio is checked: the first flag that is true in the order
                // MES, Cap, DC1, DC2. Example: with IsCapProcess and IsDC1Process both true, only
                // rbCapProcess ends checked. With all four false, the radios are left unchanged.
                if (_sysConfig.IsMESProcess_DALRONO_Shorting)
                {
                    this.rbMESGetProcess.Checked = true;
                    this.rbCapProcess.Checked = false;
                    this.rbDischargeProcess1.Checked = false;
                    this.rbDischargeProcess2.Checked = false;
                }
                else if (_sysConfig.IsCapProcess_DALRONO_Shorting)
                {
                    this.rbMESGetProcess.Checked = false;
                    this.rbCapProcess.Checked = true;
                    this.rbDischargeProcess1.Checked = false;
                    this.rbDischargeProcess2.Checked = false;
                }
                else if (_sysConfig.IsDC1Process_DALRONO_Shorting)
                {
                    this.rbMESGetProcess.Checked = false;
                    this.rbCapProcess.Checked = false;
                    this.rbDischargeProcess1.Checked = true;
                    this.rbDischargeProcess2.Checked = false;
                }
                else if(_sysConfig.IsDC2Process_DALRONO_Shorting)
                {
                    this.rbMESGetProcess.Checked = false;
                    this.rbCapProcess.Checked = false;
                    this.rbDischargeProcess1.Checked = false;
                    this.rbDischargeProcess2.Checked = true;
                }
                // Mirrors the step logic. In custom mode the custom radio is checked and any
                // flagged barcode source is unchecked. checkLoadTxt is turned on only here, when
                // IsLoadTxt is set.
                if (_sysConfig.IsBarcodeCustom)
                {
                    btnBarcodeCustom.Checked = true;
                    if (_sysConfig.IsBarcodesMes)
                    {
                        radioBarcodeFromMES.Checked = false;
                    }
                    if (_sysConfig.IsBarcodeFTS)
                    {
                        btnBarcodeFromFTS.Checked = false;
                    }
                    if (_sysConfig.IsBarcodesDispatch)
                    {
                        btnBarcodeFromScheduling.Checked = false;
                    }
                    if (_sysConfig.IsLoadTxt)
                    {
                        checkLoadTxt.Checked = true;
                    }

                }
                else
                {
                    // Outside custom mode each flagged barcode source is checked, and checkLoadTxt
                    // is cleared if IsLoadTxt is set.
                    btnBarcodeCustom.Checked = false;
                    if (_sysConfig.IsBarcodesMes)
                    {
                        radioBarcodeFromMES.Checked = true;
                    }
                    if (_sysConfig.IsBarcodeFTS)
                    {
                        btnBarcodeFromFTS.Checked = true;
                    }
                    if (_sysConfig.IsBarcodesDispatch)
                    {
                        btnBarcodeFromScheduling.Checked = true;
                    }
                    if (_sysConfig.IsLoadTxt)
                    {
                        checkLoadTxt.Checked = false;
                    }

                }

                // The barcode folder is shown regardless of mode, although GetConfig only saves it
                // back while the custom radio is checked.
                txtBarcode.Text = _sysConfig.BarcodeFolder;

                ckbShowWndSelect.Checked = _sysConfig.IsShowWndSelect;

                textfix1stepfile.Text = _sysConfig.StepFolderFixOne;
                textfix2stepfile.Text = _sysConfig.StepFolderFixTwo;
                this.ckbCheduling.Checked = _sysConfig.ChedulingXJTN;
                txtWHLTAutoAllCheck.Text = _sysConfig.StepFileAllCheck;
                txtWHLTAutoSpotCheck.Text = _sysConfig.StepFileSpotCheck;
                //csv 压缩周期
                textBoxComPress.Text = _sysConfig.ComPressTimeInterVal;
                textBoxBisTime.Text = _sysConfig.BisResultTimeInterVal;
                textBoxBisTime2.Text = _sysConfig.BisResultTimeInterVal2;
                textBoxMaxCnt.Text = _sysConfig.BisRequestMaxCnt;
                ckb_ngDispose.Checked = _sysConfig.BisResultDispose;
                //导出报表的数据量
                ltxb_exportDataCount.Text = _sysConfig.BisExportTableDataCount.ToString();
                textExportThreadCnt.Text = _sysConfig.ExportThreadCnt;
                //快速设备初检
                checkBoxDebug.Checked = _sysConfig.DebugMode;
                // A blank or whitespace-only backup path is replaced with a default. The default
                // is written into _sysConfig itself, not only into the text box, so merely loading
                // the page changes the config, and the next GetConfig saves that default.
                if (string.IsNullOrWhiteSpace(_sysConfig.BackUpPath))
                {
                    _sysConfig.BackUpPath = @"D:\backupdata";
                }
                textBackUpBox.Text = _sysConfig.BackUpPath;

                textTrayIDAndRetestPath.Text = _sysConfig.TrayIDAndRetestPath;

                textSharePath.Text = _sysConfig.BackupSharePath;
                lmtxtExpInterval.Text = _sysConfig.ExportInterval.ToString();
                txtCaliPath.Text = _sysConfig.CaliPath;
                checkBoxIsPresChgeFormation.Checked = _sysConfig.IsPresChgeFormation;
                checkBoxGetRetestPath.Checked = _sysConfig.IsStepRetestPath;
                checkBoxStepID254.Checked = _sysConfig.IsNgCell254;

                //bis 备机台的bar码
                if (string.IsNullOrWhiteSpace(_sysConfig.BackUpBar))
                {
                    // Same defaulting as the backup path: a blank BackUpBar is filled in on
                    // _sysConfig before it is shown.
                    _sysConfig.BackUpBar = @"D:\BackUpBar";
                }
                txtBackUpBar.Text = _sysConfig.BackUpBar;
                ckbBackUpBar.Checked = _sysConfig.IsBackUpBar;
                checkBoxPressDouble.Checked = _sysConfig.PressDouble;
                // HightGroup and LowGroup are assigned one after the other, each from its own
                // stored flag.
                radioButtonHightGroup.Checked = _sysConfig.HightGroup;
                radioButtonLowGroup.Checked = _sysConfig.LowGroup;
                checkBoxGroup.Checked = _sysConfig.IsGroup;
                chk100hz.Checked = _sysConfig.Is100HZ;
                ckChlOnLine.Checked = _sysConfig.IsChlOnline;
                //csv需不需要转换。
                StepConvertCheck();

                //advanced parameter
                if (_sysConfig.advProparamSetectPath == Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Default)
                {
                    this.rbDefaultPath.Checked = true;
                }
                else if (_sysConfig.advProparamSetectPath == Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Specified)
                {
                    this.rbSpecifiedPath.Checked = true;
                }
                // The path text is loaded whichever radio is selected. An enum value other than
                // Default or Specified leaves both radios unchanged.
                this.txtSpecifiedPath.Text = _sysConfig.stradvProparamSpecifiedPath;

                this.checkBoxSendResult.Checked = _sysConfig.IsSendResult;
                this.txtLineStatusChangeInterval.Text = _sysConfig.LineStatusChangeInterval;
                this.ckbMselectxml.Checked = _sysConfig.IsManualEntryStepPath;
                this.txtMLNetworkAddr.Text = _sysConfig.strMLNetworkAddr;
                // 详细数据 高低压开关
                bool bFlag = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfParam, false);
                ControlEnable(this, bFlag);
                this.checkBoxDetailedData.Checked = _sysConfig.IsExportdetailedData;
                this.ckbEnableAldetorStep.Checked = _sysConfig.EnableAldetorStep;
                // isDefaultProcess false always selects the simple process radio; there is no
                // third state on load.
                if (_sysConfig.isDefaultProcess)
                {
                    this.rbDefaultProcess.Checked = true;
                }
                else
                {
                    this.rbSimpleProcess.Checked = true;
                }
                this.ckProgessCSV.Checked = _sysConfig.IsProgessCsv;
                this.ckExcelStep.Checked = _sysConfig.IsProgessExcel;
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed. Controls after the throwing statement
                // keep their previous values, and the page still finishes loading.
                Common.LogFile.LogErr(e.ToString());
            }
            // Runs after both a normal load and a logged exception, so _loading never stays raised
            // once SetConfig returns.
            _loading = false;
        }

        #endregion
    }
}
