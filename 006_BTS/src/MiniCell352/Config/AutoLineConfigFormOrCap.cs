/*
 * Loads, edits and saves a formation-or-capacity choice for each fixture, plus barcode, EQI and
 * polarity-check switches, on the shared _sysConfig object. SetConfig copies stored settings into
 * the controls. When the fixture map is empty it first fills it with start-mode defaults, then
 * builds one grid row per fixture. GetConfig and SaveDataGridView copy the controls back into
 * _sysConfig. The grid holds display texts rather than FORM_TYPE values, and every conversion
 * between the two relies on index 0 of FixFormOrCapText being the formation text and index 1 the
 * capacity text. A right-click on a data cell opens a menu whose items depend on the start mode
 * and overwrite every row at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigFormOrCap : AutoLineConfigForm
    {
        #region 初始化
        /// <summary>
        /// The combo column exists only after InitializeComponent has run, so it can be filled only
        /// after that call.
        /// </summary>
        public AutoLineConfigFormOrCap()
        {
            InitializeComponent();

            InitFormOrCapCombBox();
        }

        /// <summary>
        /// Every value later written into a combo cell must equal one of these items. Clearing
        /// first keeps a repeated call from doubling the list.
        /// </summary>
        public void InitFormOrCapCombBox()
        {
            try
            {
                colFormOrCap.Items.Clear();

                foreach (string strText in FixFormOrCapText)
                {
                    colFormOrCap.Items.Add(strText);
                }
            }
            catch(Exception ex)
            {
                // The full exception text is logged and the column may be left partly filled.
                Common.LogFile.LogErr(string.Format("InitFormOrCapCombBox函数异常:{0}", ex.ToString()));
            }       
        }

        /// <summary>
        /// Returning false keeps the page from being applied. An empty or non-numeric threshold is
        /// rejected only while the polarity check is ticked, and whitespace counts as empty.
        /// </summary>
        public override bool OnApply()
        {
            if (ckBoxgpPolarityJud.Checked)
            {
                double dEndVolt;
                // For example "12.5" passes, while "" or "abc" shows the error and blocks the
                // apply. When the box is unticked, any text is accepted.
                if (string.IsNullOrWhiteSpace(txtEnd.Text) || !double.TryParse(txtEnd.Text, out dEndVolt))
                {
                    MessageBox.Show(Common.Resource.Resource.polarityVoltEmpty,
                                       Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning before the final line keeps the page from being applied while the
                    // threshold is invalid.
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 获取当前夹具配置
        /// </summary>
        public override void GetConfig()
        {
            // Each step runs in order inside one try. If the threshold text does not parse, the
            // stored value is kept and the grid is still written back.
            try
            {
                // The checkbox states are copied as they are, with no checks at this point.
                _sysConfig.IsFixFormOrCap = checkBoxIsFixFormOrCap.Checked;
                _sysConfig.IsRepeatUseBarcode = checkBoxIsRepeatUseBarcode.Checked;
                _sysConfig.IsExectueReq1 = checkBoxReq1.Checked;

                _sysConfig.bPolaritJudgment = ckBoxgpPolarityJud.Checked;
                // double.TryParse uses the current culture, so the decimal separator follows the
                // operator's locale.
                double dEndVolt;
                if (double.TryParse(txtEnd.Text, out dEndVolt))
                {
                    // For example "20" stores 20, while an empty box leaves the previous uEndVolt
                    // unchanged.
                    _sysConfig.uEndVolt = dEndVolt;
                }

                // 获取化成/容量配置
                SaveDataGridView();
            }
            catch (Exception ex)
            {
                // Only the message is logged. Any step after the one that threw is skipped,
                // including SaveDataGridView.
                Common.LogFile.LogErr(string.Format("GetConfig函数异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public override void SetConfig()
        {
            _loading = true;
            try
            {
                // The texts are reloaded from resources on each load, so the labels follow the
                // current language before any values are shown.
                RefreshLanguage();

                InitShow();

                checkBoxIsFixFormOrCap.Checked = _sysConfig.IsFixFormOrCap;
                checkBoxIsRepeatUseBarcode.Checked = _sysConfig.IsRepeatUseBarcode;
                checkBoxReq1.Checked = _sysConfig.IsExectueReq1;

                // Enabled is set here because assigning Checked a value it already holds raises no
                // CheckedChanged, so the handler would not run.
                if (checkBoxIsFixFormOrCap.Checked)
                {
                    dataGridViewFixFormOrCap.Enabled = true;
                }
                else
                {
                    dataGridViewFixFormOrCap.Enabled = false;
                }

                // A null or empty map is replaced by the mode defaults, and _sysConfig keeps that
                // new dictionary, so later grid saves go into it. In start modes other than the
                // four named in FixFormOrCapDefaultValue the default is empty too, and
                // LoadDataGridView then adds FORM for each fixture.
                if (_sysConfig.DicFixFormOrCap == null
                    || _sysConfig.DicFixFormOrCap.Count == 0)
                {
                    _sysConfig.DicFixFormOrCap = FixFormOrCapDefaultValue;
                }

                // 显示化成/容量配置
                LoadDataGridView();

                if (Common.SystemSet.StartMode.SINGLE_AND_CAPACITY == _sysConfigParam.sysSet.StartModee
                    || Common.SystemSet.StartMode.SIGLE_LINE_HIS == _sysConfigParam.sysSet.StartModee
                    || Common.SystemSet.StartMode.MULTIFUNCTIONAL_LINE == _sysConfigParam.sysSet.StartModee
                    || Common.SystemSet.StartMode.DOUBLE_LINE == _sysConfigParam.sysSet.StartModee)
                {
                    groupPanelBarcodeUse.Visible = false;
                }
                else
                {
                    groupPanelBarcodeUse.Visible = false;//默认显示条码（教登录模式暂时修改为默认不显示）
                }

                // The EQI panel is shown only in MULTIFUNCTIONAL_LINE mode and is hidden in every
                // other mode.
                if (Common.SystemSet.StartMode.MULTIFUNCTIONAL_LINE == _sysConfigParam.sysSet.StartModee)
                {
                    groupPanelReqConfig.Visible = true;
                }
                else
                {
                    groupPanelReqConfig.Visible = false;
                }
                //极性判断
                ckBoxgpPolarityJud.Checked = _sysConfig.bPolaritJudgment;
                txtEnd.Text = _sysConfig.uEndVolt.ToString();
                // PolarityJudEnable is called directly for the same reason as above: setting
                // Checked to an unchanged value raises no event.
                PolarityJudEnable(_sysConfig.bPolaritJudgment);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SetConfig函数异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Text equal to the capacity text becomes CAP and any other text becomes FORM. Existing
        /// keys are overwritten and new keys are added. Keys with no grid row stay as they are. A
        /// fixture cell that is not an integer makes int.Parse throw, the catch logs it, and the
        /// rows after it are not saved.
        /// </summary>
        public void SaveDataGridView()
        {
            try
            {
                foreach (DataGridViewRow fixRow in dataGridViewFixFormOrCap.Rows)
                {
                    if (null != fixRow.Cells[colFixtrueID.Name].Value
                        && null != fixRow.Cells[colFormOrCap.Name].Value)
                    {
                        int nKey = int.Parse(fixRow.Cells[colFixtrueID.Name].Value.ToString());

                        AutoLine.AutoLine.FORM_TYPE formOrCap = AutoLine.AutoLine.FORM_TYPE.FORM;

                        if (string.Equals(fixRow.Cells[colFormOrCap.Name].Value.ToString(), FixFormOrCapText[1]))
                        {
                            formOrCap = AutoLine.AutoLine.FORM_TYPE.CAP;
                        }

                        if (_sysConfig.DicFixFormOrCap.ContainsKey(nKey))
                        {
                            _sysConfig.DicFixFormOrCap[nKey] = formOrCap;
                        }
                        else
                        {
                            _sysConfig.DicFixFormOrCap.Add(nKey, formOrCap);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SaveDataGridView函数异常:{0}", ex.ToString()));
            }
        }

        public void LoadDataGridView()
        {
            try
            {
                // The row count is the larger of TotalFixCount and the map size. For example,
                // TotalFixCount 4 with keys 1 and 2 gives rows 1 to 4, and keys 3 and 4 are
                // missing.
                for (int i = 1; i <= Math.Max(_sysConfig.TotalFixCount, _sysConfig.DicFixFormOrCap.Count); i++)
                {
                    dataGridViewFixFormOrCap.Rows.Add();
                    // Each row is read back right after Rows.Add, as the last row, so that its two
                    // cells can be filled.
                    DataGridViewRow fixRow = dataGridViewFixFormOrCap.Rows[dataGridViewFixFormOrCap.RowCount - 1];
                    fixRow.Cells[colFixtrueID.Name].Value = i;
                    if (_sysConfig.DicFixFormOrCap.ContainsKey(i))
                    {
                        // The enum value selects the display text: FORM (0) the formation text at
                        // index 0, CAP (1) the capacity text at index 1.
                        fixRow.Cells[colFormOrCap.Name].Value = FixFormOrCapText[(int)_sysConfig.DicFixFormOrCap[i]];
                    }
                    else
                    {
                        // CAP (1) minus one is index 0, the formation text.
                        fixRow.Cells[colFormOrCap.Name].Value = FixFormOrCapText[(int)AutoLine.AutoLine.FORM_TYPE.CAP - 1];
                        // A missing fixture is added to the config map itself as FORM, so after
                        // loading, every row number is a key in the map.
                        _sysConfig.DicFixFormOrCap.Add(i, AutoLine.AutoLine.FORM_TYPE.FORM);
                    }
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(string.Format("LoadDataGridView函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Applies the same enable rule as SetConfig whenever the user toggles the box.
        /// </summary>
        private void checkBoxIsFixFormOrCap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxIsFixFormOrCap.Checked)
                {
                    dataGridViewFixFormOrCap.Enabled = true;
                }
                else
                {
                    dataGridViewFixFormOrCap.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(string.Format("checkBoxIsFixFormOrCap_CheckedChanged函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// The map is rebuilt on each read, with keys from 1 to TotalFixCount. For example,
        /// TotalFixCount 5 in the two single-line modes gives 1:FORM, 2:FORM, 3:CAP, 4:CAP, 5:CAP.
        /// </summary>
        private Dictionary<int, AutoLine.AutoLine.FORM_TYPE> FixFormOrCapDefaultValue
        {
            get
            {
                Dictionary<int, AutoLine.AutoLine.FORM_TYPE> results = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
                if (Common.SystemSet.StartMode.SINGLE_AND_CAPACITY == _sysConfigParam.sysSet.StartModee
                    || Common.SystemSet.StartMode.SIGLE_LINE_HIS == _sysConfigParam.sysSet.StartModee)
                {
                    for (int i = 0; i < _sysConfig.TotalFixCount; i++)
                    {
                        AutoLine.AutoLine.FORM_TYPE value = AutoLine.AutoLine.FORM_TYPE.CAP;
                        // Only the first two fixtures, keys 1 and 2, default to formation in these
                        // modes.
                        if (i < 2)
                        {
                            value = AutoLine.AutoLine.FORM_TYPE.FORM;
                        }
                        if (!results.ContainsKey(i + 1))
                        {
                            results.Add(i + 1, value);
                        }
                    }
                }
                else if (Common.SystemSet.StartMode.MULTIFUNCTIONAL_LINE == _sysConfigParam.sysSet.StartModee
                         || Common.SystemSet.StartMode.DOUBLE_LINE == _sysConfigParam.sysSet.StartModee)
                {
                    // In the multifunctional and double-line modes every fixture defaults to
                    // formation.
                    for (int i = 0; i < _sysConfig.TotalFixCount; i++)
                    {
                        AutoLine.AutoLine.FORM_TYPE value = AutoLine.AutoLine.FORM_TYPE.FORM;
                        if (!results.ContainsKey(i + 1))
                        {
                            results.Add(i + 1, value);
                        }
                    }
                }
                // Any other start mode gets an empty map.
                return results;
            }
        }

        /// <summary>
        /// A new list is built on each read from the resource strings: formation text at 0,
        /// capacity text at 1.
        /// </summary>
        private List<string> FixFormOrCapText
        {
            get
            {
                return new List<string> { Common.Resource.Resource.formation, Common.Resource.Resource.cap };
            }
        }

        /// <summary>
        /// Header cells report index -1, so only a right-click on a data cell opens the menu, at
        /// the screen position of the cursor. The clicked cell is not used, because each menu item
        /// acts on all rows.
        /// </summary>
        private void dataGridViewFixFormOrCap_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        contextMenuStripFormOrCap.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("dataGridViewFixFormOrCap_CellMouseClick函数异常消息:{0},", ex.ToString()));
            }
        }

        private void contextMenuStripFormOrCap_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenu = sender as ContextMenuStrip;
                // The items are cleared and re-added on each opening, so the menu follows the
                // current start mode. The separator and the default entry are added only in the
                // two single-line modes, whose defaults mix FORM and CAP.
                contextMenu.Items.Clear();

                if (Common.SystemSet.StartMode.SINGLE_AND_CAPACITY == _sysConfigParam.sysSet.StartModee
                    || Common.SystemSet.StartMode.SIGLE_LINE_HIS == _sysConfigParam.sysSet.StartModee)
                {
                    contextMenu.Items.AddRange(new ToolStripItem[] {
                                                ToolStripMenuItemForm
                                              , ToolStripMenuItemCap
                                              , ToolStripMenuItemSeparator
                                              , ToolStripMenuItemDefault });
                }
                else if (Common.SystemSet.StartMode.DOUBLE_LINE == _sysConfigParam.sysSet.StartModee
                         || Common.SystemSet.StartMode.MULTIFUNCTIONAL_LINE == _sysConfigParam.sysSet.StartModee)
                {
                    contextMenu.Items.AddRange(new ToolStripItem[] {
                                                ToolStripMenuItemForm
                                              , ToolStripMenuItemCap });
                }
                else
                {
                    contextMenu.Items.AddRange(new ToolStripItem[] {
                                                ToolStripMenuItemForm
                                              , ToolStripMenuItemCap});
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("contextMenuStripFormOrCap_Opening()异常:{0}", ex.ToString()));
            }

        }

        private void ToolStripMenuItemForm_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the formation text, index 0, into every row.
                SetDataGridViewFormOrCap(FixFormOrCapText[0]);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ToolStripMenuItemForm_Click函数异常消息:{0},", ex.ToString()));
            }
        }

        private void ToolStripMenuItemCap_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the capacity text, index 1, into every row.
                SetDataGridViewFormOrCap(FixFormOrCapText[1]);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ToolStripMenuItemCap_Click函数异常消息:{0},", ex.ToString()));
            }
        }

        private void ToolStripMenuItemDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // With bDefault true the text argument is ignored, and each row takes its own mode
                // default.
                SetDataGridViewFormOrCap(FixFormOrCapText[1], true);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ToolStripMenuItemDefault_Click函数异常消息:{0},", ex.ToString()));
            }
        }

        /// <summary>
        /// Changes apply only to rows whose two cells are both non-null. They stay in the grid
        /// until GetConfig saves them.
        /// </summary>
        public void SetDataGridViewFormOrCap(string strFormOrCap, bool bDefault = false)
        {
            // EndEdit commits any open combo edit first, so that the edit cannot replace the
            // values the loop writes.
            dataGridViewFixFormOrCap.EndEdit();

            foreach (DataGridViewRow fixRow in dataGridViewFixFormOrCap.Rows)
            {
                if (null != fixRow.Cells[colFixtrueID.Name].Value
                    && null != fixRow.Cells[colFormOrCap.Name].Value)
                {
                    int nKey = int.Parse(fixRow.Cells[colFixtrueID.Name].Value.ToString());
                    if (bDefault)
                    {
                        // The indexer throws KeyNotFoundException when nKey is not a default key,
                        // for example a row above TotalFixCount. The caller's catch logs it, and
                        // rows already changed keep their new text.
                        fixRow.Cells[colFormOrCap.Name].Value = (FixFormOrCapDefaultValue[nKey] == AutoLine.AutoLine.FORM_TYPE.FORM) ? FixFormOrCapText[0]
                                                                                                                                              : FixFormOrCapText[1];
                    }
                    else
                    {
                        fixRow.Cells[colFormOrCap.Name].Value = strFormOrCap;
                    }
                }
            }

            // Invalidate repaints the grid so that the new cell values show at once.
            dataGridViewFixFormOrCap.Invalidate();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            ToolStripMenuItemDefault.Text = Common.Resource.Resource.defaultSet;
            checkBoxIsFixFormOrCap.Text = Common.Resource.Resource.IsFixFormOrCap;
            colFormOrCap.HeaderText = Common.Resource.Resource.FormationOrCap;
            colFixtrueID.HeaderText = Common.Resource.Resource.FixtureID;
            checkBoxIsRepeatUseBarcode.Text = Common.Resource.Resource.IsRepeatUseBarcode;
            groupPanelBarcodeUse.Text = Common.Resource.Resource.barcodeManager;
            // The EQI labels join the fixed text "EQI" with a resource word.
            groupPanelReqConfig.Text = "EQI" + Common.Resource.Resource.Config;
            checkBoxReq1.Text = Common.Resource.Resource.IsExecute + "EQI";

            ToolStripMenuItemForm.Text = Common.Resource.Resource.allForm;
            ToolStripMenuItemCap.Text = Common.Resource.Resource.allCap;

            label1.Text = Common.Resource.Resource.mVNotNega;
            lblAnd.Text = Common.Resource.Resource.volt + " > ";
            gpPolarityJud.Text = Common.Resource.Resource.polarityJudge;
            ckBoxgpPolarityJud.Text = Common.Resource.Resource.execPolarityJudge;
        }

        private void InitShow()
        {
            // Only in MULTI_BTS4008M is the polarity panel shown, moved to the position of the
            // barcode panel. Nothing here hides it again in other modes; the designer creates it
            // hidden.
            if (Common.SystemSet.StartMode.MULTI_BTS4008M == _sysConfigParam.sysSet.StartModee)
            {
                gpPolarityJud.Visible = true;
                gpPolarityJud.Location = groupPanelBarcodeUse.Location;
            }
        }

        private void ckBoxgpPolarityJud_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the threshold box enabled only while the polarity check is ticked.
            PolarityJudEnable(ckBoxgpPolarityJud.Checked);
        }

        private void PolarityJudEnable(bool bShow)
        {
            // Only the threshold box is toggled, and the checkbox itself stays enabled.
            txtEnd.Enabled = bShow;
        }
    }
}
