/*
 * Builds the settings dialog at run time. It embeds a set of child settings forms inside the
 * dialog's panels, stacking them vertically and sizing each panel to fit. It also adds one
 * radio-style checkbox per allowed start mode. The constructor only stores the client and the
 * config. The heavy layout runs in the Shown handler: it calls Init, then InitStartMode, which
 * needs the checkbox dictionary filled by Init. With no Network.Client, the Shown handler turns
 * the dialog into a mostly read-only view, leaving a few child forms editable.
 */
using Common.Resource;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Child settings forms are created with the dialog but are not parented or shown until
        /// Init() runs from ConfigWnd_Shown.
        /// </summary>
        BTS.MenuBarView.Config.ConfigBarcode _barcodeWnd = new BTS.MenuBarView.Config.ConfigBarcode();
        BTS.MenuBarView.Config.ConfigDownload _downloadWnd = new BTS.MenuBarView.Config.ConfigDownload();
        BTS.MenuBarView.Config.ConfigDownload2 _downloadWnd2 = new BTS.MenuBarView.Config.ConfigDownload2();
        BTS.MenuBarView.Config.ConfigDownload3 _downloadWnd3 = new BTS.MenuBarView.Config.ConfigDownload3();
        BTS.MenuBarView.Config.ConfigStay _stayWnd = new BTS.MenuBarView.Config.ConfigStay();
        BTS.MenuBarView.Config.ConfigStay2 _stayWnd2 = new BTS.MenuBarView.Config.ConfigStay2();
        BTS.MenuBarView.Config.ConfigStay3 _stayWnd3 = new BTS.MenuBarView.Config.ConfigStay3();
        BTS.MenuBarView.Config.ConfigStep _stepWnd = new BTS.MenuBarView.Config.ConfigStep();
        BTS.MenuBarView.Config.ConfigStep1 _stepWnd1 = new BTS.MenuBarView.Config.ConfigStep1();
        BTS.MenuBarView.Config.ConfigStep2 _stepWnd2 = new BTS.MenuBarView.Config.ConfigStep2();
        BTS.MenuBarView.Config.ConfigStep3 _stepWnd3 = new BTS.MenuBarView.Config.ConfigStep3();
        BTS.MenuBarView.Config.ConfigStep4 _stepWnd4 = new BTS.MenuBarView.Config.ConfigStep4();
        private BTS.MenuBarView.Config.ConfigDisplay _displayWnd = new BTS.MenuBarView.Config.ConfigDisplay();
        private BTS.MenuBarView.Config.ConfigDisplay2 _displayWnd2 = new BTS.MenuBarView.Config.ConfigDisplay2();
        BTS.MenuBarView.Config.ConfigQuavilor _quavilorWnd = new BTS.MenuBarView.Config.ConfigQuavilor();
        BTS.MenuBarView.Config.ConfigPush _pushWnd = new BTS.MenuBarView.Config.ConfigPush();
        BTS.MenuBarView.Config.ConfigUpgrade _upgradeWnd = new BTS.MenuBarView.Config.ConfigUpgrade();
        BTS.MenuBarView.Config.ConfigPopup _popupWnd = new BTS.MenuBarView.Config.ConfigPopup();
        BTS.MenuBarView.Config.ConfigC_LabAPI _C_LabApiWnd = new BTS.MenuBarView.Config.ConfigC_LabAPI();
        /// <summary>
        /// Maps each start mode offered to the user to its checkbox. It is filled by
        /// Init(StartMode) and later laid out by InitStartMode.
        /// </summary>
        Dictionary<Common.SystemSet.StartMode, CheckBoxStartMode> _dicStartMode = new Dictionary<Common.SystemSet.StartMode, CheckBoxStartMode>();
        /// <summary>
        /// Read by Init(StartMode) and InitStartMode during Shown, so a replacement registry object
        /// must be assigned through BtsRegedit before the dialog is shown.
        /// </summary>
        private Regedit.BTSRegedit _btsRegedit = new Regedit.BTSRegedit();

        public Regedit.BTSRegedit BtsRegedit
        {
            get { return _btsRegedit; }
            set { _btsRegedit = value; }
        }

        string _User = String.Empty;

        public string User
        {
            get { return _User; }
        }

        /// <summary>
        /// Only the concrete type of iclient decides which client field is set. Any other IClient
        /// implementation leaves both fields untouched, which the Shown handler then treats as
        /// having no Client.
        /// </summary>
        public ConfigWnd(Network.IClient iclient, Common.SysConfigParam sysConfig)
        {
            InitializeComponent();

            if (iclient is Network.Client)
            {
                _client = iclient as Network.Client;
            }
            else if (iclient is Network.Client9)
            {
                _client9 = iclient as Network.Client9;
            }

            Icon = Common.ProgramImage.Icon;

            _sysConfig = sysConfig;
            // Runs after InitializeComponent because it writes the text of designer-created
            // controls.
            RefreshLanguage();

            // The second residence form gets the same config object the dialog uses, not a
            // separate one.
            _stayWnd2._sysConfig = sysConfig;
        }

        /// <summary>
        /// Hosts a Form as a child control of a panel at its top-left corner and sets the panel
        /// height to that one form's height.
        /// </summary>
        private void Init(PanelEx panel, Form dlg)
        {
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; WinForms throws otherwise.
            dlg.TopLevel = false;
            panel.Text = string.Empty;
            panel.Controls.Add(dlg);
            dlg.Location = new Point(0, 0);
            // When several forms share one panel, each call overwrites this height, so callers
            // recompute the panel height after stacking them.
            panel.Height = dlg.Height;
            dlg.Show();
        }


        /// <summary>
        /// Creates a hidden checkbox for one start mode, but only if the registry's StartMode list
        /// contains the mode's integer value or the debug switch is on.
        /// </summary>
        private void Init(Common.SystemSet.StartMode t)
        {
            if (!_btsRegedit.StartMode.Contains((int)t) && !Common.TestSimuIni.IsBTSClientDebug())
                return;

            CheckBoxStartMode ckb = new CheckBoxStartMode(t);

            ckb.BackgroundStyle.CornerType = eCornerType.Square;
            ckb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            // The position and visibility set here are placeholders; InitStartMode makes
            // registered checkboxes visible and moves them onto 20-pixel rows.
            ckb.Location = new Point(29, 415);
            ckb.Name = t.ToString();
            ckb.AutoSize = true;
            ckb.Style = eDotNetBarStyle.StyleManagerControlled;
            ckb.Visible = false;
            ckb.CheckedChanged += checkBoxStartMode_CheckedChanged;
            ckb.Click += new EventHandler(panelStartMode_Click);
            panelStartMode.Controls.Add(ckb);
            // The indexer replaces any checkbox already stored for the same mode rather than
            // throwing.
            _dicStartMode[t] = ckb;
        }

        /// <summary>
        /// Must run once, because every call re-adds the child forms and re-subscribes their
        /// OnClicked handlers.
        /// </summary>
        private void Init()
        {
            Init(panelBarcode, _barcodeWnd);
            _barcodeWnd.OnClicked += panelBarcode_Click;

            Init(panelDownload, _downloadWnd);
            _downloadWnd.OnClicked += panelDownload_Click;

            Init(panelDownload, _downloadWnd2);
            _downloadWnd2.OnClicked += panelDownload_Click;

            Init(panelDownload, _downloadWnd3);
            _downloadWnd3.OnClicked += panelDownload_Click;

            // The three download forms are stacked by placing each one at the Bottom of the
            // previous one, so the panel height is their sum.
            panelDownload.Height = _downloadWnd.Height + _downloadWnd2.Height + _downloadWnd3.Height;
            _downloadWnd2.Location = new Point(0, _downloadWnd.Bottom);
            _downloadWnd3.Location = new Point(0, _downloadWnd2.Bottom);

            Init(panelTray, _stayWnd);
            _stayWnd.OnClicked += panelTray_Click;

            Init(panelTray, _stayWnd2);
            _stayWnd2.OnClicked += panelTray_Click;

            // The first residence form sits at y=0, so its Height equals its Bottom.
            _stayWnd2.Location = new Point(0, _stayWnd.Height);

            // The third residence form is hosted only in debug or for the FATP, EVE_AU and MR_PACK
            // start modes.
            if (Common.TestSimuIni.IsBTSClientDebug()
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.FATP
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.EVE_AU
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MR_PACK
            )
            {
                Init(panelTray, _stayWnd3);
                _stayWnd3.OnClicked += panelTray_Click;

                _stayWnd3.Location = new Point(0, _stayWnd.Height + _stayWnd2.Height);
            }
            else
            {
                // A zero height drops the unhosted third form out of the panel height sum below.
                _stayWnd3.Height = 0;
            }

            panelTray.Height = _stayWnd.Height + _stayWnd2.Height + _stayWnd3.Height;

            Init(panelStep, _stepWnd);
            _stepWnd.OnClicked += panelStep_Click;

            Init(panelStep, _stepWnd1);
            _stepWnd1.OnClicked += panelStep_Click;

            Init(panelStep, _stepWnd2);
            _stepWnd2.OnClicked += panelStep_Click;

            Init(panelStep, _stepWnd3);
            _stepWnd3.OnClicked += panelStep_Click;

            Init(panelStep, _stepWnd4);
            _stepWnd4.OnClicked += panelStep_Click;

            // Each step form is placed below the previous one, and the panel height is taken from
            // the last form's Bottom.
            _stepWnd1.Location = new Point(0, _stepWnd.Bottom);
            _stepWnd2.Location = new Point(0, _stepWnd1.Bottom);
            _stepWnd3.Location = new Point(0, _stepWnd2.Bottom);
            _stepWnd4.Location = new Point(0, _stepWnd3.Bottom);
            panelStep.Height = _stepWnd4.Bottom;

            Init(panelDisplay, _displayWnd);
            _displayWnd.OnClicked += panelDesplay_Click;

            Init(panelDisplay, _displayWnd2);
            _displayWnd2.OnClicked += panelDesplay_Click;

            panelDisplay.Height = _displayWnd.Height + _displayWnd2.Height;
            _displayWnd2.Location = new Point(0, _displayWnd.Bottom);

            Init(pnlQuavilorMESConfig, _quavilorWnd);
            _quavilorWnd.OnClicked += pnlQuavilorMESConfig_Click;

            Init(pnlWELNOTROConfig, _pushWnd);
            _pushWnd.OnClicked += pnlWELNOTROConfig_Click;

            Init(panelUpgrade, _upgradeWnd);
            _upgradeWnd.OnClicked += panelUpgrade_Click;

            Init(panelPopUp, _popupWnd);
            _popupWnd.OnClicked += panelPopup_Click;

            Init(panelC_LabApi, _C_LabApiWnd);
            _C_LabApiWnd.OnClicked += panelC_LabApi_Click;


            // Layout is suspended so that adding many checkboxes does not trigger a relayout for
            // each one.
            panelStartMode.SuspendLayout();
            // Walks every enum value from 0 up to but not including 145, casting each integer,
            // including values with no named member. Five named modes are skipped, and Init(t)
            // filters the rest by the registry.
            for (Common.SystemSet.StartMode t = 0; t < (Common.SystemSet.StartMode)145; t++)
            {
                if (t == Common.SystemSet.StartMode.BelvaRix)
                    continue;

                if (t == Common.SystemSet.StartMode.J_Simu)
                    continue;

                if (t == Common.SystemSet.StartMode.Storage)
                    continue;

                if (t == Common.SystemSet.StartMode.NoBarcodeScanning)
                    continue;

                if (t == Common.SystemSet.StartMode.COW_COM2_ELTENO_Shell)
                    continue;

                Init(t);
            }
            panelStartMode.ResumeLayout(false);
        }

        /// <summary>
        /// Pulls every caption from the Resource strings. Being public, it can be called again to
        /// retitle the dialog.
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = Resource.sysSet;//系统设置
            btnItemTypeStartMode.Text = Resource.startMode;
            lblStartMode.Text = Resource.startMode;//启动模式
            btnItemTypeBarcode.Text = Resource.barcode;//条码
            btnItemTypeDownload.Text = Resource.dataDownload;//数据下载
            btnItemTypeStay.Text = Resource.staySet;//驻留时间设置
            btnItemTypeStep.Text = Resource.editStepFile;//编辑工步文件
            btnItemTypeDisplay.Text = Resource.displaySetting;//显示
            btnItemTypeQuavilorMESConfig.Text = Resource.QuavilorMESConfig;//QuavilorMES配置
            btnItemTypeUpgrade.Text = Resource.upgradeSet;//升级设置
            btnItemTypePopup.Text = Resource.PopUpPrtSet;

            btnOK.Text = Resource.save;
            btnCancel.Text = Resource.cancel;
            btnImport.Text = Resource.import;
            btnExport.Text = Resource.export;
            btnDefault.Text = Resource.RestDefault;

            btnItemTypeWELNOTROConfig.Text = Resource.PushConfiguration;
            btnItemTypeC_LabApi.Text = Resource.labApiSetting;
            panelC_LabApi.Text = Resource.cLabApiSetting;

            panelPopUp.Text = Resource.popupSetting;
            panelUpgrade.Text = Resource.upgradeSet;
            pnlWELNOTROConfig.Text = Resource.PushConfiguration;
            pnlQuavilorMESConfig.Text = Resource.quavilorMesConf;
            panelDisplay.Text = Resource.displaySetting;
            panelStep.Text = Resource.step;
            panelTray.Text = Resource.FoolProof;
            panelDownload.Text = Resource.dataDownload;
            panelBarcode.Text = Resource.barcode;
            labelURL.Text = Resource.LineConfigText14;
        }

        /// <summary>
        /// The panel is hidden while child forms and checkboxes are built, then shown once at the
        /// end to avoid visible redraws.
        /// </summary>
        private void ConfigWnd_Shown(object sender, EventArgs e)
        {
            panelEx0.Visible = false;
            panelEx0.SuspendLayout();
            Init();
            panelEx0.ResumeLayout(false);

            // SysDa is given to the second download form before SetConfigToDisplay pushes the
            // settings into the forms.
            _downloadWnd2.SysDa = _sysConfig.SysDA;
            SetConfigToDisplay(_sysConfig.sysSet, true);

            // Must follow Init(), which fills the checkbox dictionary this method lays out.
            InitStartMode();

            // Without a Network.Client the dialog shows the last saved configuration. Grids become
            // read-only, and every other direct child of each panel is disabled, including the
            // embedded settings forms.
            if (null == _client)
            {
                Text = Resource.lastConfig;
                foreach (Control panel in panelEx0.Controls)
                {
                    if (panel is PanelEx)
                    {
                        // With a Client9, the push configuration and start mode panels are left
                        // editable.
                        if (_client9 != null)
                        {
                            if (panel == pnlWELNOTROConfig)
                                continue;

                            if (panel == panelStartMode)
                                continue;
                        }

                        foreach (Control item in (panel as PanelEx).Controls)
                        {
                            Control c = item as Control;
                            CommonCtrl.DataGridViewNF dgv = item as CommonCtrl.DataGridViewNF;
                            if (dgv != null)
                            {
                                dgv.ReadOnly = true;
                            }
                            else if (c != null)
                            {
                                c.Enabled = false;
                            }
                        }

                        // This re-enables the first display form after its panel's pass disables
                        // it. Because it sits inside the loop, it runs once per panel.
                        if (_client9 != null)
                        {
                            _displayWnd.Enabled = true;
                        }
                    }
                }

                // These step and residence forms are re-enabled after the disabling loop, whether
                // or not a Client9 is present, and each is then given its own Set9sEnable call.
                _stepWnd3.Enabled = true;
                _stepWnd3.Set9sEnable();
                _stepWnd4.Enabled = true;
                _stepWnd4.Set9sEnable();
                _stayWnd.Enabled = true;
                _stayWnd.Set9sEnable();
                _stayWnd2.Enabled = true;
                _stayWnd2.Set9sEnable();
                
                // Saving stays possible only when a Client9 is connected.
                if (_client9 == null)
                {
                    btnOK.Enabled = false;
                }
            }

            panelEx0.Visible = true;
        }

        private void ConfigWnd_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Places each stored start mode checkbox on its own row, 20 pixels apart from (83,29), in
        /// the dictionary's enumeration order, and sizes the panel to the row count.
        /// </summary>
        private void InitStartMode()
        {
            int _sort = 0;
            Point pt = new Point(83, 29);
            panelStartMode.SuspendLayout();
            // If the registry is not registered and debug is off, the start mode panel and its
            // navigation button are hidden instead of laid out.
            if (_btsRegedit.IsRegedited || Common.TestSimuIni.IsBTSClientDebug())
            {
                foreach (var item in _dicStartMode)
                {
                    item.Value.Visible = true;
                    item.Value.Location = new Point(pt.X, pt.Y + _sort++ * 20);
                    SetModeCheckBoxColor(item.Value, item.Key);
                }
            }
            else
            {
                // The height is still computed below even when the panel is hidden.
                panelStartMode.Visible = false;
                btnItemTypeStartMode.Visible = false;
            }

            // In DS_CloudStep mode, the URL panel takes the next free row.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.DS_CloudStep)
            {
                panelURL.Location = new Point(pt.X, pt.Y + _sort++ * 20);
            }

            // For example, 3 checkboxes plus the URL row give _sort 4 and a height of 60 + 4 × 20
            // = 140.
            panelStartMode.Height = 60 + _sort * 20;
            panelStartMode.ResumeLayout(false);
        }
    }
}
