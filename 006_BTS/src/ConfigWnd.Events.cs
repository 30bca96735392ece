/*
 * Backs the system settings dialog by copying a SystemSet into a set of child setting pages and
 * reading it back out. SetConfigToDisplay fills every page and shows or hides panels and list
 * items by start mode. GetConfigFromDisplay collects the values back into a SystemSet. OK, Export,
 * Import and Default all go through these two methods, and OnApplay runs page validation first.
 * The panel and item click handlers keep the left item list and the right panel area pointing at
 * the same section, and use focus changes so pending edit events are raised.
 */
using BTS.MenuBarView.Config;
using CommonCtrl;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using Network;
using Common;
using Common.Resource;
using static Common.SysSet;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Fills the dialog from sysSet. When bSetStartMode is false, the start-mode checkboxes and
        /// the URL box are left as they are, so Import and Default can load values without
        /// switching the chosen mode. The barcode page still receives the flag, and every other
        /// child page is filled in full either way.
        /// </summary>
        private void SetConfigToDisplay(Common.SystemSet sysSet, bool bSetStartMode=true)
        {
            // Setting Checked on the start-mode checkboxes below raises
            // checkBoxStartMode_CheckedChanged, which returns early while this flag is true.
            // Without it, loading would run the mode-change logic as if the user had clicked.
            _isLoading = true;

            if (bSetStartMode)
            {
                // A start mode with no checkbox in _dicStartMode falls back to the
                // NOT_SET_START_MODE box, if that box exists. Otherwise nothing is checked.
                if (_dicStartMode.ContainsKey(sysSet.StartModee))
                {
                    _dicStartMode[sysSet.StartModee].Checked = true;
                }
                else if(_dicStartMode.ContainsKey(SystemSet.StartMode.NOT_SET_START_MODE))
                {
                    _dicStartMode[SystemSet.StartMode.NOT_SET_START_MODE].Checked = true;

                }
                // The URL panel is shown only in this mode. It is never hidden here, so it stays
                // visible until something else hides it.
                if(sysSet.StartModee == SystemSet.StartMode.CALDATIA_ARUBA_WEBSERVICE)
                {
                    panelURL.Visible = true;
                    // An empty or whitespace URL is replaced with a built-in default in sysSet
                    // itself. The caller's object is changed even before OK is pressed.
                    if (string.IsNullOrWhiteSpace(sysSet.Urladdress))
                    {
                        sysSet.Urladdress = "http://203.0.113.10:8848/webservice1.asmx";
                    }
                    limitTextURL.Text = sysSet.Urladdress;
                }

                //Hide StartMode Config if there is only NOT_SET_START_MODE
                if (_dicStartMode.Count <= 0 || (_dicStartMode.Count == 1 && _dicStartMode.ContainsKey(SystemSet.StartMode.NOT_SET_START_MODE)))
                {
                    panelStartMode.Visible = false;
                    btnItemTypeStartMode.Visible = false;
                }
            }

            // The barcode page is the only child page given bSetStartMode, so it can skip its own
            // mode-dependent parts during Import or Default.
            _barcodeWnd.SetConfigToDisplay(sysSet, bSetStartMode);

            // The child pages are filled even when their panels are hidden later. Their controls
            // therefore always hold values that GetConfigFromDisplay can read back.
            _downloadWnd.SetConfigToDisplay(sysSet);
            _downloadWnd2.SetConfigToDisplay(sysSet);
            _downloadWnd3.SetConfigToDisplay(sysSet);

            _stayWnd.SetConfigToDisplay(sysSet);
            _stayWnd2.SetConfigToDisplay(sysSet);
            _stayWnd3.SetConfigToDisplay(sysSet);

            _stepWnd.SetConfigToDisplay(sysSet);
            _stepWnd1.SetConfigToDisplay(sysSet);
            _stepWnd2.SetConfigToDisplay(sysSet);
            _stepWnd3.SetConfigToDisplay(sysSet);
            _stepWnd4.SetConfigToDisplay(sysSet);

            _displayWnd.SetConfigToDisplay(sysSet);
            _displayWnd2.SetConfigToDisplay(sysSet);

            // This check reads the start mode of the stored _sysConfig, not the sysSet argument.
            // An imported or default config therefore does not change this reduced layout.
            if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.NEW_STARTMODE)
            {
                panelBarcode.Visible = panelDownload.Visible = panelTray.Visible = panelStep.Visible = panelDisplay.Visible = false;

                btnItemTypeBarcode.Visible = btnItemTypeDownload.Visible = btnItemTypeStay.Visible = btnItemTypeStep.Visible = btnItemTypeDisplay.Visible = false;
                btnImport.Visible = btnExport.Visible = false;
                // With Import and Export hidden, OK and Cancel move to fixed coordinates on the
                // button bar to close the gap.
                btnOK.Location = new Point(486, 8);
                btnCancel.Location = new Point(606, 8);
            }
            
            // Both the MES page and the popup page are tied to this one mode. Each if/else branch
            // sets both the panel and its list item, so the two never get out of step.
            if (sysSet.StartModee == SystemSet.StartMode.QUAVILOR_TIANJIN)
            {
                pnlQuavilorMESConfig.Visible = true;
                btnItemTypeQuavilorMESConfig.Visible = true;
                panelPopUp.Visible = true;
                btnItemTypePopup.Visible = true;
            }
            else
            {
                pnlQuavilorMESConfig.Visible = false;
                btnItemTypeQuavilorMESConfig.Visible = false;
                panelPopUp.Visible = false;
                btnItemTypePopup.Visible = false;
            }
            // Filled outside the if/else, so the page holds values even while hidden.
            _quavilorWnd.SetConfigToDisplay(sysSet);

            if(sysSet.StartModee == SystemSet.StartMode.GPU_KUNSHAN)
            {
                pnlWELNOTROConfig.Visible = true;
                btnItemTypeWELNOTROConfig.Visible = true;
            }
            else
            {
                pnlWELNOTROConfig.Visible = false;
                btnItemTypeWELNOTROConfig.Visible = false;
            }

            //Push Setting page
            _pushWnd.SetConfigToDisplay(sysSet);

            // When updates are disabled, the upgrade page is not filled and is hidden.
            // GetConfigFromDisplay still reads _upgradeWnd in every case.
            if (UpdateConfig.Instance.IsEnabled)
            {
                //Upgrade Setting page
                _upgradeWnd.SetConfigToDisplay(sysSet);
            }
            else
            {
                panelUpgrade.Visible = false;
                btnItemTypeUpgrade.Visible = false;
            }

            _popupWnd.SetConfigToDisplay(sysSet);
            if(sysSet.StartModee == SystemSet.StartMode.NORRATEC_CONTROLLER_JSON_STANDARD)
            {
                panelC_LabApi.Visible = true;
                btnItemTypeC_LabApi.Visible = true;
            }
            else
            {
                panelC_LabApi.Visible = false;
                btnItemTypeC_LabApi.Visible = false;
            }
            _C_LabApiWnd.SetConfigToDisplay(sysSet);

            // Selects the first list item so the dialog opens on the start-mode section.
            btnItemTypeStartMode.Checked = true;
            _isLoading = false;
        }

        private void ConfigWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Writes the dialog's values into sysSet. Start mode is read first because the stay page
        /// choice below depends on it. Child pages are then read in a fixed order, and each writes
        /// its own fields into the same object.
        /// </summary>
        private void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            // Falls back to NOT_SET_START_MODE when no visible checkbox is checked, so a mode left
            // over from earlier in sysSet is never kept.
            sysSet.StartModee = Common.SystemSet.StartMode.NOT_SET_START_MODE;
            // The first checkbox that is both visible and checked wins, in dictionary enumeration
            // order. Hidden checkboxes are ignored even if checked.
            foreach (KeyValuePair<SystemSet.StartMode, CheckBoxStartMode> item in _dicStartMode)
            {
                if (item.Value.Visible == true)
                {
                    if (item.Value.Checked == true)
                    {
                        sysSet.StartModee = item.Key;
                        break;
                    }
                }
            }
            // The URL is saved only for this mode. In any other mode, sysSet.Urladdress keeps
            // whatever value it already had.
            if(sysSet.StartModee == SystemSet.StartMode.CALDATIA_ARUBA_WEBSERVICE)
            {
                sysSet.Urladdress = limitTextURL.Text;
            }


            _barcodeWnd.GetConfigFromDisplay(sysSet);
            
            _downloadWnd.GetConfigFromDisplay(sysSet);
            _downloadWnd2.GetConfigFromDisplay(sysSet);
            _downloadWnd3.GetConfigFromDisplay(sysSet);

            _stayWnd.GetConfigFromDisplay(sysSet);
            _stayWnd2.GetConfigFromDisplay(sysSet);
            // The third stay page is read only in client debug mode or in the FCT, SNAP and
            // FCT_FANGZHOU modes. In every other mode, sysSet keeps its existing values for those
            // fields.
            if(Common.TestSimuIni.IsBTSClientDebug() || sysSet.StartModee == SystemSet.StartMode.FCT || sysSet.StartModee == SystemSet.StartMode.SNAP || sysSet.StartModee == SystemSet.StartMode.FCT_FANGZHOU)
            {
                _stayWnd3.GetConfigFromDisplay(sysSet);
            }

            _stepWnd.GetConfigFromDisplay(sysSet);
            _stepWnd1.GetConfigFromDisplay(sysSet);
            _stepWnd2.GetConfigFromDisplay(sysSet);
            _stepWnd3.GetConfigFromDisplay(sysSet);
            _stepWnd4.GetConfigFromDisplay(sysSet);

            _displayWnd.GetConfigFromDisplay(sysSet);
            _displayWnd2.GetConfigFromDisplay(sysSet);

            _quavilorWnd.GetConfigFromDisplay(sysSet);

            _pushWnd.GetConfigFromDisplay(sysSet);

            _upgradeWnd.GetConfigFromDisplay(sysSet);

            _popupWnd.GetConfigFromDisplay(sysSet);

            _C_LabApiWnd.GetConfigFromDisplay(sysSet);
        }

        #region events

        #region base
        /// <summary>
        /// Handler shared by the start-mode checkboxes. Exceptions from OnCheckedChanged are logged
        /// and swallowed, so a failed mode change does not close the dialog.
        /// </summary>
        private void checkBoxStartMode_CheckedChanged(object sender, EventArgs e)
        {
            // True only while SetConfigToDisplay is filling controls, so changes made in code are
            // ignored.
            if(_isLoading)
            {
                return;
            }

            try
            {
                OnCheckedChanged(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shared by the section click handlers below. It moves focus to panelEx0 only when the
        /// sender is not a Control.
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            if (!(sender is Control))
            {
                //Focus to the Panel to let the controls focusout event raised.
                //to gurantee the Text changed event raised.
                panelEx0.Focus();
            }
        }

        #endregion

        #region item

        #region _ItemConfigPage
        /// <summary>
        /// Clicking inside a section selects and scrolls to that section's item in the left list.
        /// The sibling handlers below follow the same pattern for their own sections.
        /// </summary>
        private void panelStartMode_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeStartMode);
            btnItemTypeStartMode.Checked = true;
            // Clicks raised by a DataGridViewNF are not forwarded to panel_Click. Focus handling
            // is then left to the grid.
            if(!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelBarcode_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeBarcode);
            btnItemTypeBarcode.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelDownload_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeDownload);
            btnItemTypeDownload.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelTray_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeStay);
            btnItemTypeStay.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelStep_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeStep);
            btnItemTypeStep.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelDesplay_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeDisplay);
            btnItemTypeDisplay.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void pnlQuavilorMESConfig_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeQuavilorMESConfig);
            btnItemTypeQuavilorMESConfig.Checked = true;
            // Unlike its siblings, this handler forwards every click to panel_Click without
            // checking for DataGridViewNF.
            panel_Click(sender, e);
        }

        private void pnlWELNOTROConfig_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeWELNOTROConfig);
            btnItemTypeWELNOTROConfig.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelUpgrade_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeUpgrade);
            btnItemTypeUpgrade.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelPopup_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypePopup);
            btnItemTypePopup.Checked = true;
            if(!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelC_LabApi_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemTypeC_LabApi);
            btnItemTypeC_LabApi.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        #endregion


        /// <summary>
        /// Same select-and-forward pattern for the three numbered sections, which have their own
        /// list items.
        /// </summary>
        private void panelEx12_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemType12);
            btnItemType12.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelEx13_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemType13);
            btnItemType13.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void panelEx14_Click(object sender, EventArgs e)
        {
            itemPanelType.EnsureVisible(btnItemType14);
            btnItemType14.Checked = true;
            if (!(sender is DataGridViewNF))
            {
                panel_Click(sender, e);
            }
        }

        private void SetBtnItemFocus(System.Object sender)
        {
            //Focus for raising item focus leave event.
            //Because click on itemis not leave focus when click the checkbox's child.
            itemPanelType.Focus();
        }

        #region Btn Item


        /// <summary>
        /// Clicking a list item focuses its panel, then SetBtnItemFocus moves focus to the item
        /// list. Focus therefore passes through the panel and leave events fire in the section
        /// being left. The handlers below repeat this for each section.
        /// </summary>
        private void btnItemTypeStartMode_Click(object sender, EventArgs e)
        {
            panelStartMode.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypeBarcode_Click(object sender, EventArgs e)
        {
            panelBarcode.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypeDownload_Click(object sender, EventArgs e)
        {
            panelDownload.Focus();
            SetBtnItemFocus(sender);
        }


        private void btnItemTypeTray_Click(object sender, EventArgs e)
        {
            panelTray.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypeStep_Click(object sender, EventArgs e)
        {
            panelStep.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypeDesplay_Click(object sender, EventArgs e)
        {
            panelDisplay.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypeQuavilorMESConfig_Click(object sender, EventArgs e)
        {
            pnlQuavilorMESConfig.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypeWELNOTROConfig_Click(object sender, EventArgs e)
        {
            pnlWELNOTROConfig.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemUpgrade_Click(object sender, EventArgs e)
        {
            panelUpgrade.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypePopup_Click(object sender, EventArgs e)
        {
            panelPopUp.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemTypeC_LabApi_Click(object sender, EventArgs e)
        {
            panelC_LabApi.Focus();
            SetBtnItemFocus(sender);
        }

        #endregion

        private void btnItemType12_Click(object sender, EventArgs e)
        {
            panelEx12.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemType13_Click(object sender, EventArgs e)
        {
            panelEx13.Focus();
            SetBtnItemFocus(sender);
        }

        private void btnItemType14_Click(object sender, EventArgs e)
        {
            panelEx14.Focus();
            SetBtnItemFocus(sender);
        }
        #endregion

        #endregion

        #region button
        /// <summary>
        /// Runs page-level validation in a fixed order: download, step 2, stay 2, MES, stay 3. It
        /// stops at the first page that returns false, so later pages are not checked. Both OK and
        /// Export require it to pass.
        /// </summary>
        private bool OnApplay()
        {
            if( !_downloadWnd.OnApply())
            {
                return false;
            }

            if (!_stepWnd2.OnApply())
            {
                return false;
            }

            if (!_stayWnd2.OnApply())
            {
                return false;
            }

            if (!_quavilorWnd.OnApply())
            {
                return false;
            }

            if (!_stayWnd3.OnApply())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Order matters here: validate, check the password, then copy the display into _sysConfig.
        /// A failed check leaves _sysConfig untouched and the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!OnApplay())
            {
                return;
            }

            // The password prompt is skipped in client debug mode, in MOCK_CTRL_TEST mode, or when
            // _client9 is set.
            if (!Common.TestSimuIni.IsBTSClientDebug() && _sysConfig.sysSet.StartModee != SystemSet.StartMode.MOCK_CTRL_TEST && _client9 == null)
            {
                // Copied from the stay page before CheckPwd runs, so the check uses the option as
                // edited in this dialog rather than the saved one.
                _sysConfig.sysSet.AllowRemberLastPwd = _stayWnd2.AllowRemberLastPwd;
                if (!UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.sysSet))
                {
                    return;
                }
                // Records who confirmed the change, taken from the client after a successful
                // check.
                _User = _client.CurrUserName;
            }

            // The start mode written here comes from the checkboxes. It can therefore differ from
            // the mode used by the layout check in SetConfigToDisplay.
            GetConfigFromDisplay(_sysConfig.sysSet);
            // SysDA lives outside sysSet, so it is copied separately from the second download
            // page.
            _sysConfig.SysDA = _downloadWnd2.SysDa;

            Close();
            DialogResult = DialogResult.OK;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads a .config file into the dialog only. Nothing is written to _sysConfig until OK is
        /// pressed.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {

                OpenFileDialog dialog = new OpenFileDialog();
                // The last folder used for import is kept in BTS.ini and reused when it still
                // exists. The remembered folder is updated before the file is parsed, so a failed
                // load still changes it.
                string defaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ConfigImport", "", 1024);

                if (!string.IsNullOrWhiteSpace(defaultDir) && System.IO.Directory.Exists(defaultDir))
                {
                    dialog.InitialDirectory = defaultDir;
                }
                dialog.Filter = "*.config|*.config";

                if (DialogResult.OK == dialog.ShowDialog())
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ConfigImport", Path.GetDirectoryName(dialog.FileName));
                    // A null result means the file could not be loaded, and a message is shown.
                    // Exceptions go to the catch block and show their message.
                    SysConfigParam sysConfigImport = Serializer.DeserializeBinary<SysConfigParam>(dialog.FileName, System.Text.Encoding.UTF8, "BTS.ConfigWnd.btnImport_Click");

                    if (sysConfigImport != null)
                    {
                        // Init runs before display so the loaded object is prepared the same way
                        // as a fresh SysConfigParam.
                        sysConfigImport.Init();
                        // Passing false keeps the current start-mode checkboxes, so an imported
                        // file cannot switch the mode through this path.
                        SetConfigToDisplay(sysConfigImport.sysSet, false);
                        _downloadWnd2.SysDa = sysConfigImport.SysDA;
                    }
                    else
                    {
                        MessageBox.Show(Resource.loadFailed);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets the display to a freshly initialised config but keeps the current start mode.
        /// Mode-dependent defaults and panel visibility then match the mode in use. Like Import,
        /// nothing is saved until OK.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                SysConfigParam cfg = new SysConfigParam();
                cfg.Init();

                //Not change start mode
                cfg.sysSet.StartModee = _sysConfig.sysSet.StartModee;

                SetConfigToDisplay(cfg.sysSet, false);
                _downloadWnd2.SysDa = cfg.SysDA;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the displayed values, not _sysConfig, to a .config file. Validation must pass
        /// first, and no password check is made.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (!OnApplay())
                {
                    return;
                }

                SaveFileDialog dialog = new SaveFileDialog();
                string defaultDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ConfigExport", "", 1024);

                if (!string.IsNullOrWhiteSpace(defaultDir) && System.IO.Directory.Exists(defaultDir))
                {
                    dialog.InitialDirectory = defaultDir;
                }
                dialog.Filter = "*.config|*.config";

                if (DialogResult.OK == dialog.ShowDialog())
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ConfigExport", Path.GetDirectoryName(dialog.FileName));
                    SysConfigParam cfg = new SysConfigParam();
                    cfg.Init();

                    // GetConfigFromDisplay sets StartModee from the checkboxes anyway, so the
                    // exported file carries the mode chosen in the dialog.
                    cfg.sysSet.StartModee = SystemSet.StartMode.NOT_SET_START_MODE;

                    GetConfigFromDisplay(cfg.sysSet);
                    // SysDA is copied separately because GetConfigFromDisplay only fills sysSet.
                    cfg.SysDA = _downloadWnd2.SysDa;

                    // The serializer here matches the DeserializeBinary call used by Import, so an
                    // exported file can be loaded back through btnImport_Click.
                    Serializer.SerializeBinary(cfg, dialog.FileName, System.Text.Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer components container, then lets Form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
