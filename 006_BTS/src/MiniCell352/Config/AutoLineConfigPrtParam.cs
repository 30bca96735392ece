/*
 * Edits the protection part of the auto-line settings: open-circuit voltage limits, open-circuit
 * current checks, bad-channel limits, vacuum control-step parameters, two extra options and
 * temperature range values. SetConfig copies _sysConfig into the controls and into three string
 * lists. Each list backs a virtual-mode grid through its CellValueNeeded and CellValuePushed
 * handlers. Users change the lists by editing cells (time cells swap in a DateTimePicker) and
 * through the Add/Delete context menu that all three grids share. OnApply validates the enabled
 * sections and returns false at the first problem, and GetConfig writes controls and lists back
 * into _sysConfig.
 */
using Common;
using Common.Resource;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static Common.SystemSet;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 设置保护限值
    /// </summary>
    public partial class AutoLineConfigPrtParam : AutoLineConfigForm
    {
        /// <summary>
        /// 开路电流测试时间列表
        /// </summary>
        private List<string> listOpenCurrTestTime = new List<string>();
        /// <summary>
        /// 坏通道测试时间列表
        /// </summary>
        private List<string> listBadChlCountTestTime = new List<string>();

        /// <summary>
        /// Values shown in the temperature range grid, one string per row. A new entry starts
        /// empty, and OnApply rejects the list while any entry is still empty and the range check
        /// is enabled.
        /// </summary>
        private List<string> listDiffTempValue = new List<string>();

        /// <summary>
        /// DataGridView中编辑项使用的DateTimePicker
        /// </summary>
        private DateTimePicker dtEdit = null;
        /// <summary>
        /// DataGridView中编辑的项
        /// </summary>
        private DataGridViewCell cellEdit = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoLineConfigPrtParam()
        {
            // Creates and wires the controls. It must run before RefreshLanguage, which writes
            // into those controls.
            InitializeComponent();

            // Replaces the designer's fixed captions with Resource strings.
            RefreshLanguage();
        }

        /// <summary>
        /// 应用设置
        /// </summary>
        public override bool OnApply()
        {
            // Sections are checked in order. The first failure shows an error and returns false,
            // so later sections go unchecked until it is corrected. Any exception is logged and
            // also yields false.
            try
            {
                if (ckbOpenVolPrt.Checked)
                {
                    // At least one voltage limit is required. If only one box is filled, the block
                    // passes without comparing anything.
                    if (string.IsNullOrWhiteSpace(txtVoltH.Text) && string.IsNullOrWhiteSpace(txtVoltL.Text))
                    {
                        MessageBox.Show(Resource.OpenVoltlLimitNotSet, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else if (!(string.IsNullOrWhiteSpace(txtVoltH.Text)) && !(string.IsNullOrWhiteSpace(txtVoltL.Text)))
                    {
                        // Equality is tested on the text before any parsing. "5" and "5" are
                        // rejected here, while "5" and "5.0" go on to the numeric test, where 5 <
                        // 5 is false.
                        if (txtVoltH.Text.Equals(txtVoltL.Text))
                        {
                            MessageBox.Show(Resource.OpenVoltlLimitSetSame, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        double dvalue = 0d;
                        // Text that fails to parse leaves the value at 0. For example, high "abc"
                        // with low "10" gives 0 < 10 and is rejected as high below low.
                        double.TryParse(txtVoltH.Text, out dvalue);
                        double dvm = 0d;
                        double.TryParse(txtVoltL.Text, out dvm);
                        if (dvalue < dvm)
                        {
                            MessageBox.Show(Resource.OpenVoltUpLessThanDn, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

                // Open-current protection needs a difference value, an existing flow directory, at
                // least one test time and no repeated times.
                if (ckbOpenCurrPrt.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtCurrDiffCurr.Text))
                    {
                        MessageBox.Show(Resource.OpenCurrentNotSet, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The path is checked on disk at apply time. The box is read-only and is
                    // filled by btnStepDir_Click or by SetConfig.
                    if (!System.IO.Directory.Exists(txtStepDir.Text))
                    {
                        MessageBox.Show(Resource.OpenCurrentDirNotExists, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (listOpenCurrTestTime.Count == 0)
                    {
                        MessageBox.Show(Resource.OpenCurrentTestTimeNotAdd, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Distinct compares strings exactly, so two rows both holding "08:00:00" fail
                    // here. Two empty rows also count as duplicates of each other.
                    if (listOpenCurrTestTime.Distinct().ToList().Count != listOpenCurrTestTime.Count)
                    {
                        MessageBox.Show(Resource.OpenCurrentTestTimeSame, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                //坏通道超限保护
                if (ckbBadChlPrt.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtBadChlCountUpper.Text))
                    {
                        MessageBox.Show(Resource.BadChlCountUpperNotSet, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The same count and duplicate rules as the open-current times, applied to the
                    // bad-channel list.
                    if (listBadChlCountTestTime.Count == 0)
                    {
                        MessageBox.Show(Resource.BadChlCountPrtTestTimeNotAdd, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (listBadChlCountTestTime.Distinct().ToList().Count != listBadChlCountTestTime.Count)
                    {
                        MessageBox.Show(Resource.BadChlCountPrtTestTimeSame, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                //增加抽空控制工步
                if (ckAddContor.Checked)
                {
                    //气压设置
                    if (string.IsNullOrWhiteSpace(txtVacuumH.Text) || string.IsNullOrWhiteSpace(txtVacuumL.Text) || string.IsNullOrWhiteSpace(txtLowVacuumH.Text) || string.IsNullOrWhiteSpace(txtLowVacuumL.Text) || string.IsNullOrWhiteSpace(txtVentVacuumH.Text) || string.IsNullOrWhiteSpace(txtVentVacuumL.Text))
                    {
                        // Reached when any one of the six pressure range boxes is blank; all six
                        // are required together.
                        MessageBox.Show(Resource.vacuumRangeEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The wait delay is required only with the control step enabled. The timeout
                    // box txtPressPrtDelayTime is not checked here.
                    if (string.IsNullOrWhiteSpace(txtDelayTime.Text))
                    {
                        MessageBox.Show(Resource.NoSetDelayTime, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                //电磁阀时间
                if (radioStepWise.Checked)
                {
                    // This test depends only on the staged radio button, not on ckAddContor. Valve
                    // open and close times are required whenever staged mode is selected.
                    if (string.IsNullOrWhiteSpace(txtOpenTime.Text) || string.IsNullOrWhiteSpace(txtCloseTime.Text))
                    {
                        MessageBox.Show(Resource.solenoidTimeEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                if (ckBoxDiffTemp.Checked)
                {
                    // An empty list fails first; only then are the individual entries checked.
                    if (listDiffTempValue.Count == 0)
                    {
                        MessageBox.Show(Resource.tempRangeEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Example: entries {"3", ""} pass the count test, but the filter keeps 1 of 2,
                    // so the empty-value message appears.
                    if (listDiffTempValue.Where(x => !string.IsNullOrEmpty(x)).ToList().Count != listDiffTempValue.Count)
                    {
                        MessageBox.Show(Resource.presentRangeValEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // Every enabled section passed; GetConfig can now copy the values.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        public override void GetConfig()
        {
            // No validation happens here; the checks live in OnApply. Any exception stops the
            // copying at that point and is only logged.
            try
            {
                _sysConfig.IsOpenVolPrt = this.ckbOpenVolPrt.Checked;
                _sysConfig.OpenVoltH = this.txtVoltH.Text;
                _sysConfig.OpenVoltL = this.txtVoltL.Text;
                _sysConfig.IsOpenCurrPrt = this.ckbOpenCurrPrt.Checked;
                _sysConfig.OpenCurrDiffCurr = this.txtCurrDiffCurr.Text;
                _sysConfig.OpenCurrStepDir = this.txtStepDir.Text;
                // Assigns the form's own list object rather than a copy. Later grid edits
                // therefore change the list _sysConfig holds, until SetConfig gives the form new
                // lists.
                _sysConfig.ListOpenCurrTestTime = this.listOpenCurrTestTime;

                _sysConfig.IsBadChlPrt = this.ckbBadChlPrt.Checked;
                _sysConfig.BadChlCountUpper = this.txtBadChlCountUpper.Text;
                _sysConfig.ListBadChlCountTestTime = this.listBadChlCountTestTime;

                // Like the time lists, the range list is shared by reference after this line.
                _sysConfig.listDiffTempValue = this.listDiffTempValue;
                _sysConfig.bDiffTempValue = this.ckBoxDiffTemp.Checked;

                _sysConfig.IsAnalysisVerPath = ckbIsVerCheckPath.Checked;
                //气压设置
                _sysConfig.HighVacuumH = txtVacuumH.Text;
                _sysConfig.HighVacuumL = txtVacuumL.Text;
                _sysConfig.LowVacuumH = txtLowVacuumH.Text;
                _sysConfig.LowVacuumL = txtLowVacuumL.Text;
                _sysConfig.VentVacuumH = txtVentVacuumH.Text;
                _sysConfig.VentVacuumL = txtVentVacuumL.Text;
                _sysConfig.AutoAddContor = ckAddContor.Checked;
                // True means one-step mode. False covers staged mode and also the case where
                // neither radio button is checked.
                _sysConfig.VacuumStylee = radioOneStep.Checked;
                _sysConfig.OpenTime = txtOpenTime.Text;
                _sysConfig.CloseTime = txtCloseTime.Text;
                // The delay text goes through ToBaseValue with the Time unit index before storing.
                // SetConfig reverses this with ToDisplayValue.
                _sysConfig.CtrlDelayTime = this.ToBaseValue(txtDelayTime.Text, Unit.UnitIndex.Time);
                _sysConfig.PressPrtDelayTime =this.ToBaseValue(txtPressPrtDelayTime.Text, Unit.UnitIndex.Time);
                _sysConfig.bNegativePressureContinue = ckbNegativePressureContinue.Checked;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置界面
        /// </summary>
        public override void SetConfig()
        {
            // _loading is set while the controls are filled. It is cleared after the try block, so
            // it is also reset when an exception was logged.
            _loading = true;
            try
            {
                this.ckbOpenVolPrt.Checked = _sysConfig.IsOpenVolPrt;
                // Setting Checked raises CheckedChanged only when the value changes. The direct
                // EnableCtrol call makes the group match the flag even when no event fires.
                this.EnableCtrol(this.grpOpenVol, this.ckbOpenVolPrt);
                this.txtVoltH.Text = _sysConfig.OpenVoltH;
                this.txtVoltL.Text = _sysConfig.OpenVoltL;

                this.ckbOpenCurrPrt.Checked = _sysConfig.IsOpenCurrPrt;
                this.EnableCtrol(this.grpOpenCurr, this.ckbOpenCurrPrt);
                this.txtCurrDiffCurr.Text = _sysConfig.OpenCurrDiffCurr;
                this.txtStepDir.Text = _sysConfig.OpenCurrStepDir;

                // A fresh list copies the config's entries, so grid edits leave _sysConfig's list
                // untouched until GetConfig assigns it.
                this.listOpenCurrTestTime = new List<string>();
                this.listOpenCurrTestTime.AddRange(_sysConfig.ListOpenCurrTestTime);
                // Dropping RowCount to 0 and then raising it to the list size makes the virtual
                // grid discard old rows and ask CellValueNeeded again for every cell.
                this.dataGridViewOpenCurr.RowCount = 0;
                this.dataGridViewOpenCurr.RowCount = listOpenCurrTestTime.Count;

                this.ckbBadChlPrt.Checked = _sysConfig.IsBadChlPrt;
                this.EnableCtrol(this.grpBadChlPrt, this.ckbBadChlPrt);
                this.txtBadChlCountUpper.Text = _sysConfig.BadChlCountUpper;

                // Same copy-then-refresh pattern for the bad-channel times.
                this.listBadChlCountTestTime = new List<string>();
                this.listBadChlCountTestTime.AddRange(_sysConfig.ListBadChlCountTestTime);

                this.dataGridViewBadChlPrt.RowCount = 0;
                this.dataGridViewBadChlPrt.RowCount = listBadChlCountTestTime.Count;

                this.ckbIsVerCheckPath.Checked = _sysConfig.IsAnalysisVerPath;

                // Same pattern for the range values. Here the grid is a direct child of its group,
                // so EnableCtrol below disables the whole grid when the box is unchecked.
                this.listDiffTempValue = new List<string>();
                this.listDiffTempValue.AddRange(_sysConfig.listDiffTempValue);
                this.dataGridViewDiffValue.RowCount = 0;
                this.dataGridViewDiffValue.RowCount = listDiffTempValue.Count;
                ckBoxDiffTemp.Checked = _sysConfig.bDiffTempValue;
                EnableCtrol(this.groupBoxDiffTempValue, this.ckBoxDiffTemp);
                //抽空控制工步
                EnableAddContor(_sysConfig.AutoAddContor);

                txtVacuumH.Text = _sysConfig.HighVacuumH;
                txtVacuumL.Text = _sysConfig.HighVacuumL;
                txtLowVacuumH.Text = _sysConfig.LowVacuumH;
                txtLowVacuumL.Text = _sysConfig.LowVacuumL;
                txtVentVacuumH.Text = _sysConfig.VentVacuumH;
                txtVentVacuumL.Text = _sysConfig.VentVacuumL;
                // Changing Checked raises ckAddContor_CheckedChanged, which calls EnableAddContor
                // again with the same flag already applied above.
                ckAddContor.Checked = _sysConfig.AutoAddContor;
                // Only the one-step button is set. When VacuumStylee is false, radioStepWise is
                // not checked here either.
                radioOneStep.Checked = _sysConfig.VacuumStylee;
                txtOpenTime.Text = _sysConfig.OpenTime;
                txtCloseTime.Text = _sysConfig.CloseTime;
                // Stored delays are turned back into display text with the Time unit index,
                // matching the ToBaseValue conversion in GetConfig.
                txtDelayTime.Text = this.ToDisplayValue(_sysConfig.CtrlDelayTime, Unit.UnitIndex.Time);
                txtPressPrtDelayTime.Text =this.ToDisplayValue( _sysConfig.PressPrtDelayTime,Unit.UnitIndex.Time);
                this.ckbNegativePressureContinue.Checked = _sysConfig.bNegativePressureContinue;
                // Runs last so the range group's visibility follows the start mode read from
                // _sysConfigParam.
                InitShow();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Unit labels (mV, mA, Kpa, s) and the "~" separators keep their designer text,
            // because they are not listed here.
            ckbOpenVolPrt.Text = Resource.EnableOpenVoltPrt;
            lblVoltH.Text = Resource.VoltH;
            lblVoltL.Text = Resource.VoltL;

            ckbOpenCurrPrt.Text = Resource.EnableOpenCurrentPrt;
            lblDiffCurr.Text = Resource.OpenCurrentDiff;
            lblStepDir.Text = Resource.FlowDir;
            this.colOpenCurrTestTime.HeaderText = Resource.testTime;
            this.colOpenCurrIndex.HeaderText = Resource.index;

            this.colBadChlPrtIndex.HeaderText = Resource.index;
            this.colBadChlPrtTestTime.HeaderText = Resource.testTime;

            ckbBadChlPrt.Text = Resource.EnableBadChlPrt;
            lblBadChlCountUpper.Text = Resource.BadChlCountUpper;

            this.MenuItemAdd.Text = Resource.add;
            this.MenuItemDel.Text = Resource.delete;

            this.ckbIsVerCheckPath.Text = Resource.IsAnalysisVerPath;
            ckbNegativePressureContinue.Text = Resource.FirstPrtNotContinue;
            labelX16.Text = Resource.SynchronousWaitDelay;
            labelX12.Text = Resource.SolenoidValveCloseTime;
            labelX11.Text = Resource.SolenoidValveOpenTime;
            labelX10.Text = Resource.vacuumStyle;
            radioStepWise.Text = Resource.stagedStyle;
            radioOneStep.Text = Resource.OneStepStyle;
            labelX18.Text = Resource.timeoutPrtTimespan;
            labelX9.Text = Resource.microPositivePressureRange;
            labelX6.Text = Resource.lowVacuumPressureRange;
            labelX3.Text = Resource.highVacuumPressureRange;
            ckAddContor.Text = Resource.Ctrl;
            groupPanel2.Text = Resource.otherConf;
            ckBoxDiffTemp.Text = Resource.tempRangeJudge;
            this.colFixID.HeaderText = Resource.FixtureID;
            // The degree sign is appended to the translated header, since the resource string is
            // used bare.
            this.colDiffTempValue.HeaderText = Resource.RangeValue + "℃";
        }

        #region 控件事件
        /// <summary>
        /// 开路电压保护的使能项改变
        /// </summary>
        private void ckbOpenVolPrt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // EnabledCtrol finds the check box's parent group and applies its state to the
                // siblings.
                this.EnabledCtrol(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 开路电流保护的使能项改变
        /// </summary>
        private void ckbOpenCurrPrt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same routing as the voltage box; the open-current group also holds the folder
                // button and its time grid panel.
                this.EnabledCtrol(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 坏通道超限保护
        /// </summary>
        private void ckbBadChlPrt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same routing for the bad-channel group.
                this.EnabledCtrol(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 编辑判断函数
        /// <summary>
        /// 根据是否启用，启用/禁用某些控件
        /// </summary>
        /// <param name="sender"></param>
        private void EnabledCtrol(object sender)
        {
            try
            {
                // Only a CheckBox sender is handled; anything else returns quietly.
                CheckBox ckb = sender as CheckBox;
                if (ckb == null)
                {
                    return;
                }

                // Only check boxes placed directly in a GroupBoxExBorder take this path.
                // ckAddContor uses its own handler instead.
                CommonCtrl.GroupBoxExBorder gro = ckb.Parent as CommonCtrl.GroupBoxExBorder;
                if (gro == null)
                {
                    return;
                }

                this.EnableCtrol(gro, ckb);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置控件的状态
        /// </summary>
        /// <param name="gro">控件父控件</param>
        /// <param name="checkBoxItem">参照的检查控件</param>
        private void EnableCtrol(CommonCtrl.GroupBoxExBorder gro, CheckBox checkBoxItem)
        {
            try
            {
                // The checked state is read once, and every sibling follows that single value.
                bool enable = checkBoxItem.Checked;
                foreach (Control item in gro.Controls)
                {
                    // The driving check box is skipped so it stays clickable and can re-enable the
                    // group.
                    if (item is CheckBox && (item as CheckBox) == checkBoxItem)
                    {
                        continue;
                    }

                    // Labels stay enabled whatever the state.
                    if (item is Label || item is DevComponents.DotNetBar.LabelX)
                    {
                        continue;
                    }

                    // Panels are handled child by child instead of being disabled outright.
                    if (item is Panel)
                    {
                        foreach (Control ctrl in item.Controls)
                        {
                            if (ctrl is CheckBox || ctrl is Label || ctrl is DevComponents.DotNetBar.LabelX)
                            {
                                continue;
                            }

                            // Each remaining panel child is treated as a DataGridView. In this
                            // form, each panel holds only a grid.
                            DataGridView dataGrid = ctrl as DataGridView;
                            if (dataGrid.Name.Equals(this.dataGridViewOpenCurr.Name))
                            {
                                // The two time grids are not disabled. Only their time column
                                // becomes read-only, so rows stay visible and selectable.
                                this.colOpenCurrTestTime.ReadOnly = !enable;
                            }
                            else if (dataGrid.Name.Equals(this.dataGridViewBadChlPrt.Name))
                            {
                                this.colBadChlPrtTestTime.ReadOnly = !enable;
                            }
                            else
                            {
                                // Any other grid disables its whole containing panel.
                                item.Enabled = enable;
                            }
                        }

                        continue;
                    }

                    // All other children, such as text boxes and the folder button, follow the
                    // check box directly.
                    item.Enabled = enable;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 右键菜单
        /// <summary>
        /// 右键菜单打开
        /// </summary>
        private void contextMenuStripPrtParam_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The menu starts allowed. It is turned off when editing is switched off through
                // _enableEdit or when the clicked grid's own protection is unchecked. The range
                // grid has no such check here.
                bool enable = true;
                ContextMenuStrip strip = sender as ContextMenuStrip;
                if (strip == null)
                {
                    return;
                }

                // SourceControl is the grid that was right-clicked, because one menu serves all
                // three grids.
                DataGridView dataGrid = strip.SourceControl as DataGridView;
                if (dataGrid == null)
                {
                    return;
                }

                if (!_enableEdit)
                {
                    enable = false;
                }

                if (dataGrid.Name.Equals(this.dataGridViewOpenCurr.Name))
                {
                    if (!ckbOpenCurrPrt.Checked)
                    {
                        enable = false;
                    }
                }
                else if (dataGrid.Name.Equals(this.dataGridViewBadChlPrt.Name))
                {
                    if (!ckbBadChlPrt.Checked)
                    {
                        enable = false;
                    }
                }

                // MsgSigEdit.MenuStripIsCancel gets the menu and the computed flag, and its result
                // alone decides whether opening is cancelled.
                if (Steps.MsgSigEdit.MenuStripIsCancel(sender, enable))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单，添加
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // GetMenuDataGridView supplies the grid, and its Name then selects which backing
                // list gets the new entry.
                DataGridView dataGridView = this.GetMenuDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }

                if (dataGridView.Name.Equals(this.dataGridViewOpenCurr.Name))
                {
                    this.SetListTestTime(listOpenCurrTestTime, dataGridView);

                }
                else if (dataGridView.Name.Equals(this.dataGridViewBadChlPrt.Name))
                {
                    this.SetListTestTime(listBadChlCountTestTime, dataGridView);
                }
                else if (dataGridView.Name.Equals(this.dataGridViewDiffValue.Name))
                {
                    this.SetListTestTime(listDiffTempValue, dataGridView);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Inserts an empty entry and moves focus to it. With no current cell, it goes at position
        /// 0 in column 0. Otherwise it goes right after the current row in the same column: current
        /// row 2, column 1 inserts at index 3 and focuses row 3, column 1.
        /// </summary>
        private void SetListTestTime(List<string> listTestTime, DataGridView dataGridView)
        {
            try
            {
                int index = 0;
                int columnIndex = 0;
                if (dataGridView.CurrentCell != null)
                {
                    index = dataGridView.CurrentCell.RowIndex;
                    columnIndex = dataGridView.CurrentCell.ColumnIndex;
                    index++;
                }
                // The new entry is an empty string. For the range list, OnApply rejects it if left
                // empty. For the time lists, a blank entry is rejected only as a duplicate of
                // another blank one.
                listTestTime.Insert(index, string.Empty);

                // Resets the virtual grid so it re-reads every row from the list after the insert.
                dataGridView.RowCount = 0;
                dataGridView.RowCount = listTestTime.Count;
                // Index is at most the old count, so after the insert it always names an existing
                // row.
                dataGridView.CurrentCell = dataGridView.Rows[index].Cells[columnIndex];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单，删除
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = this.GetMenuDataGridView(sender);
                if (dataGridView == null)
                {
                    return;
                }

                // Confirmation comes before any removal. Any answer but Yes leaves the lists
                // untouched.
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                List<string> listTestTime = new List<string>(); ;
                if (dataGridView.Name.Equals(this.dataGridViewOpenCurr.Name))
                {
                    listTestTime = this.listOpenCurrTestTime;

                }
                else if (dataGridView.Name.Equals(this.dataGridViewBadChlPrt.Name))
                {
                    listTestTime = this.listBadChlCountTestTime;
                }
                else if (dataGridView.Name.Equals(this.dataGridViewDiffValue.Name))
                {
                    listTestTime = this.listDiffTempValue;
                }

                // Each key returned by NetCommWnd.GetSelectRow is used as the position in both the
                // backing list and the grid's rows.
                foreach (KeyValuePair<int, DataGridViewRow> item in Steps.NetCommWnd.GetSelectRow(dataGridView, false))
                {
                    listTestTime.RemoveAt(item.Key);
                    dataGridView.Rows.RemoveAt(item.Key);
                }

                // Re-syncs the grid row count with the shortened list.
                dataGridView.RowCount = 0;
                dataGridView.RowCount = listTestTime.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格设置为可编辑时显示dateTimePick控件
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }

                DataGridViewCell cell = dataGridView.CurrentCell;
                if (cell == null)
                {
                    return;
                }

                int rowIndex = cell.RowIndex;
                int columnIndex = cell.ColumnIndex;
                // The picker is only used for column position 1. That is the bad-channel time
                // column, and the open-current grid's time column also sits at position 1, so both
                // time grids share this path.
                if (columnIndex != this.colBadChlPrtTestTime.Index)
                {
                    return;
                }

                string timeValue = string.Empty;
                if(dataGridView.Rows[rowIndex].Cells[columnIndex].Value != null)
                {
                    timeValue = dataGridView.Rows[rowIndex].Cells[columnIndex].Value.ToString();
                }

                DateTime dt=DateTime.Now;
                // On empty or unparsable text, TryParse overwrites dt with DateTime.MinValue, so
                // the DateTime.Now start value is lost. MinValue lies below the picker's MinDate,
                // so the picker then starts at MinDate. A stored "08:30:00" parses to today's date
                // at 08:30.
                DateTime.TryParse(timeValue, out dt);

                #region 时分秒
                dtEdit = new DateTimePicker();
                dtEdit.Dock = DockStyle.Fill;
                dtEdit.Format = DateTimePickerFormat.Time;
                dtEdit.ShowUpDown = true;

                // The range is checked because DateTimePicker.Value throws for dates outside
                // MinDate to MaxDate.
                if (dt < dtEdit.MinDate)
                {
                    dtEdit.Value = dtEdit.MinDate;
                }
                else if (dt > dtEdit.MaxDate)
                {
                    dtEdit.Value = dtEdit.MinDate;
                }
                else
                {
                    dtEdit.Value = dt;
                }
                #endregion

                // The default editing control is removed, so the picker is the only control shown
                // in the cell while editing.
                dataGridView.EditingPanel.Controls.Clear();
                dataGridView.EditingPanel.Controls.Add(dtEdit);
                // Remembers which cell CellEndEdit must write the picked time into.
                cellEdit = cell;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单元格编辑结束时--时间控制
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }

                // dtEdit is set only when a picker was shown, so edits in other columns skip this
                // write.
                if (dtEdit != null)
                {
                    // Writes the time in 24-hour form, for example 14:05:09 becomes "14:05:09". In
                    // virtual mode, setting Value raises CellValuePushed, which stores the string
                    // in the backing list.
                    cellEdit.Value = dtEdit.Value.ToString("HH:mm:ss");
                    // Clearing the picker reference keeps a later edit from writing back a stale
                    // time.
                    dtEdit = null;
                    if (dataGridView.EditingPanel != null)//报警
                    {
                        dataGridView.EditingPanel.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #endregion

        #region 开路电流
        /// <summary>
        /// 开路电流
        /// </summary>
        private void dataGridViewOpenCurr_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The guard covers requests for rows beyond the list, for example during a
                // RowCount reset.
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || this.listOpenCurrTestTime.Count <= e.RowIndex)
                {
                    return;
                }
                string value = this.listOpenCurrTestTime[e.RowIndex];

                if (e.ColumnIndex == this.colOpenCurrIndex.Index)
                {
                    // The index column shows a 1-based row number. The fill column gets no value
                    // and stays blank.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colOpenCurrTestTime.Index)
                {
                    e.Value = value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 开路电流
        /// </summary>
        private void dataGridViewOpenCurr_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || this.listOpenCurrTestTime.Count <= e.RowIndex)
                {
                    return;
                }

                // Only the time column is stored; the other columns are read-only display.
                if (e.ColumnIndex != this.colOpenCurrTestTime.Index)
                {
                    return;
                }

                string value = this.listOpenCurrTestTime[e.RowIndex];

                string newValue = string.Empty;
                // A null value is stored as an empty string, so the list never holds null.
                if (e.Value != null)
                {
                    newValue = e.Value.ToString();
                }
                this.listOpenCurrTestTime[e.RowIndex] = newValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Makes the clicked cell current. SetListTestTime uses the current cell to place a new
        /// row, and EditingControlShowing reads it.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }

                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Cancels editing in column 0. A blank cell is pre-filled with the text from
        /// SystemUnit.ToDisplayValueStr for 0 in the Min unit.
        /// </summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }

                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == 0)
                {
                    e.Cancel = true;
                    return;
                }

                DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                {
                    cell.Value = SystemUnit.ToDisplayValueStr(0d, Unit.UnitIndex.Min, 0, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 坏通道超限保护
        /// <summary>
        /// 坏通道超限保护
        /// </summary>
        private void dataGridViewBadChlPrt_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || listBadChlCountTestTime.Count <= e.RowIndex)
                {
                    return;
                }
                string value = this.listBadChlCountTestTime[e.RowIndex];

                // Positions are tested against the open-current grid's column objects. Their
                // positions, 0 and 1, match this grid's index and time columns.
                if (e.ColumnIndex == this.colOpenCurrIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colOpenCurrTestTime.Index)
                {
                    e.Value = value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 坏通道超限保护
        /// </summary>
        private void dataGridViewBadChlPrt_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || listBadChlCountTestTime.Count <= e.RowIndex)
                {
                    return;
                }

                // Same position test as above; only the time column at position 1 is stored.
                if (e.ColumnIndex != this.colOpenCurrTestTime.Index)
                {
                    return;
                }

                string value = this.listBadChlCountTestTime[e.RowIndex];

                string newValue = string.Empty;
                if (e.Value != null)
                {
                    newValue = e.Value.ToString();
                }
                this.listBadChlCountTestTime[e.RowIndex] = newValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 选中流程路径
        /// </summary>
        private void btnStepDir_Click(object sender, EventArgs e)
        {
            // Opens a folder picker. The path changes only on Ok, so cancelling keeps the old
            // path.
            CommonOpenFileDialog openDialog = new CommonOpenFileDialog();
            openDialog.IsFolderPicker = true;
            if (openDialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtStepDir.Text = openDialog.FileName;
            }
        }

        /// <summary>
        /// 启用抽气控制工步改变
        /// </summary>
        private void ckAddContor_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the new checked state to the pressure boxes right away.
            EnableAddContor(ckAddContor.Checked);
        }

        /// <summary>
        /// 启用抽气工步
        /// </summary>
        private void EnableAddContor(bool bEnable)
        {
            // Only the six pressure range boxes follow the flag. The valve times, radio buttons
            // and delay boxes stay enabled.
            txtVacuumH.Enabled = bEnable;
            txtVacuumL.Enabled = bEnable;
            txtLowVacuumH.Enabled = bEnable;
            txtLowVacuumL.Enabled = bEnable;
            txtVentVacuumH.Enabled = bEnable;
            txtVentVacuumL.Enabled = bEnable;
        }

        private void dataGridViewDiffValue_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || listDiffTempValue.Count <= e.RowIndex)
                {
                    return;
                }
                string value = listDiffTempValue[e.RowIndex];

                // The first column shows the 1-based row number, so row 0 displays "1".
                if (e.ColumnIndex == this.colFixID.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == this.colDiffTempValue.Index)
                {
                    e.Value = value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewDiffValue_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || listDiffTempValue.Count <= e.RowIndex)
                {
                    return;
                }

                // Only the range value column is stored; the number and fill columns are
                // read-only.
                if (e.ColumnIndex != this.colDiffTempValue.Index)
                {
                    return;
                }

                string value = listDiffTempValue[e.RowIndex];

                string newValue = string.Empty;
                if (e.Value != null)
                {
                    // A null value becomes an empty string, which OnApply later rejects while the
                    // range check is on.
                    newValue = e.Value.ToString();
                }
                listDiffTempValue[e.RowIndex] = newValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void InitShow()
        {
            // Shows the range group only for the three start modes listed. Nothing here hides it
            // again for other modes, and it starts hidden from the designer.
            if (_sysConfigParam.sysSet.StartModee == StartMode.温度 ||
                _sysConfigParam.sysSet.StartModee == StartMode.柱状 ||
                _sysConfigParam.sysSet.StartModee == StartMode.温度8合一)
            {
                this.groupBoxDiffTempValue.Visible = true;
            }
        }

        /// <summary>
        /// 启用温度极差判断
        /// </summary>
        private void ckBoxDiffTemp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The parent is groupBoxDiffTempValue, so the whole range grid is enabled or
                // disabled along with this box.
                this.EnabledCtrol(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
