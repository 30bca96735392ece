/*
 * Edits the WH_LT_Auto start-mode settings: a test type for each of fixtures 1 to 10, plus four
 * DBC signal names, each with a custom-variable check box. SetConfig copies _sysConfig into the
 * controls and sets group visibility from _sysConfigParam's start mode. OnApply checks that the
 * four signal names are not blank. GetConfig writes the controls back into _sysConfig. In any
 * other start mode both groups are hidden, OnApply always returns true and GetConfig writes
 * nothing. _sysConfig, _sysConfigParam and _loading are not declared in this file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigParamSet : AutoLineConfigForm
    {
        public AutoLineConfigParamSet()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the texts the
            // designer assigned; in the reverse order the designer texts would win.
            RefreshLanguage();
        }

        public override bool OnApply()
        {
            // Validation applies only in WH_LT_Auto mode, where the signal-name group is shown.
            if (_sysConfigParam.sysSet.StartModee == Common.MiniCellConfig.Mode.WH_LT_Auto)
            {
                if (string.IsNullOrWhiteSpace(txtDBC_Soc.Text))
                {
                    // Fields are checked in order: Soc, voltage difference, voltage maximum,
                    // current. The first blank one shows a message and stops, so the user sees one
                    // message per apply. The label text, minus any trailing ':', fills the
                    // Resource1.empty format.
                    MessageBox.Show(string.Format(Resource1.empty, lblDbcSoc.Text.TrimEnd(':')));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtDBC_CellVolt_Diff.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblDbcVoltDiff.Text.TrimEnd(':')));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtDBC_CellVolt_Max.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblDbcVoltMax.Text.TrimEnd(':')));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtDBC_CellCurr.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblDbcCurr.Text.TrimEnd(':')));
                    return false;
                }
            }
            return true;
        }

        public override void GetConfig()
        {
            if (_sysConfigParam.sysSet.StartModee == Common.MiniCellConfig.Mode.WH_LT_Auto)
            {
                // Only rows with both cells filled go into the map. A fixture ID that fails to
                // parse stays 0 and is skipped along with a blank test type. Add throws on a
                // repeated ID; SetConfig adds IDs 1 to 10 once each in a read-only column.
                Dictionary<int, Common.MiniCellConfig.TestType> dicTest = new Dictionary<int, Common.MiniCellConfig.TestType>();
                for (int i = 0; i < dataGridViewTestType.Rows.Count; i++)
                {
                    if (dataGridViewTestType.Rows[i].Cells[0].Value != null && dataGridViewTestType.Rows[i].Cells[1].Value != null)
                    {
                        int iChlID = 0;
                        int.TryParse(dataGridViewTestType.Rows[i].Cells[0].Value.ToString(), out iChlID);
                        string testTypeText = dataGridViewTestType.Rows[i].Cells[1].Value.ToString();
                        if (iChlID != 0 && !string.IsNullOrWhiteSpace(testTypeText))
                        {
                            Common.MiniCellConfig.TestType testType = Common.MiniCellConfig.GetTestTypeFromText(testTypeText);
                            dicTest.Add(iChlID, testType);
                        }
                    }
                }
                // Fills any fixture from 1 to 10 that the grid did not supply with compatible, so
                // the saved map always has those ten keys. For example, a blank type on fixture 3
                // is saved as key 3 with compatible.
                for (int i = 1; i <= 10; i++)
                {
                    if (!dicTest.ContainsKey(i))
                    {
                        dicTest.Add(i, Common.MiniCellConfig.TestType.compatible);
                    }
                }
                // Replaces the stored map with the newly built one.
                _sysConfig.WH_LT_AutoTestType = dicTest;
                _sysConfig.WH_LT_Auto_DBC_SOC = txtDBC_Soc.Text;
                _sysConfig.WH_LT_Auto_DBC_CellVolt_Diff = txtDBC_CellVolt_Diff.Text;
                _sysConfig.WH_LT_Auto_DBC_CellVolt_Max = txtDBC_CellVolt_Max.Text;
                _sysConfig.WH_LT_Auto_DBC_Curr = txtDBC_CellCurr.Text;
                _sysConfig.WH_LT_Auto_DBC_SOC_IsCustomVar = chx_DBC_Soc_IsCustomVar.Checked;
                _sysConfig.WH_LT_Auto_DBC_CellVolt_Diff_IsCustomVar = chx_DBC_CellVolt_Diff_IsCustomVar.Checked;
                _sysConfig.WH_LT_Auto_DBC_CellVolt_Max_IsCustomVar = chx_DBC_CellVolt_Max_IsCustomVar.Checked;
                _sysConfig.WH_LT_Auto_DBC_Curr_IsCustomVar = chx_DBC_CellCurr_IsCustomVar.Checked;
            }
        }

        public override void SetConfig()
        {
            // _loading stays true while controls are filled. It is reset after the try/catch, so
            // it is cleared even when the catch logs an exception.
            _loading = true;
            try
            {
                // Visibility is set before the mode test, so it also hides both groups in other
                // modes.
                ControlHidingSettings();
                if (_sysConfigParam.sysSet.StartModee == Common.MiniCellConfig.Mode.WH_LT_Auto)
                {
                    // Rows and combo items are cleared so repeated calls do not duplicate them.
                    // The combo items are refilled before any row is added because a combo cell's
                    // value must match one of its column's Items.
                    dataGridViewTestType.Rows.Clear();
                    colTestType.Items.Clear();
                    foreach (Common.MiniCellConfig.TestType ct in Common.MiniCellConfig.WH_LT_AutoTestType)
                    {
                        colTestType.Items.Add(Common.MiniCellConfig.GetTestTypeToText(ct));
                    }
                    // A null stored map gives ten rows, all compatible. Otherwise each fixture 1
                    // to 10 without a key gets compatible, and keys outside 1 to 10 are not shown.
                    if (_sysConfig.WH_LT_AutoTestType == null)
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            dataGridViewTestType.Rows.Add(i, Common.MiniCellConfig.GetTestTypeToText(Common.MiniCellConfig.TestType.compatible));
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            if (_sysConfig.WH_LT_AutoTestType.ContainsKey(i))
                            {
                                dataGridViewTestType.Rows.Add(i, Common.MiniCellConfig.GetTestTypeToText(_sysConfig.WH_LT_AutoTestType[i]));
                            }
                            else
                            {
                                dataGridViewTestType.Rows.Add(i, Common.MiniCellConfig.GetTestTypeToText(Common.MiniCellConfig.TestType.compatible));
                            }
                        }
                    }
                    txtDBC_Soc.Text = _sysConfig.WH_LT_Auto_DBC_SOC;
                    txtDBC_CellVolt_Diff.Text = _sysConfig.WH_LT_Auto_DBC_CellVolt_Diff;
                    txtDBC_CellVolt_Max.Text = _sysConfig.WH_LT_Auto_DBC_CellVolt_Max;
                    txtDBC_CellCurr.Text = _sysConfig.WH_LT_Auto_DBC_Curr;
                    chx_DBC_Soc_IsCustomVar.Checked = _sysConfig.WH_LT_Auto_DBC_SOC_IsCustomVar;
                    chx_DBC_CellVolt_Diff_IsCustomVar.Checked = _sysConfig.WH_LT_Auto_DBC_CellVolt_Diff_IsCustomVar;
                    chx_DBC_CellVolt_Max_IsCustomVar.Checked = _sysConfig.WH_LT_Auto_DBC_CellVolt_Max_IsCustomVar;
                    chx_DBC_CellCurr_IsCustomVar.Checked = _sysConfig.WH_LT_Auto_DBC_Curr_IsCustomVar;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// 刷新界面语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Replaces the designer's fixed texts with the current language's resource strings.
            // All four check boxes share the same text.
            groupTestType.Text = Common.Resource.Resource.testTypeSet;
            colFixID.HeaderText = Common.Resource.Resource.FixtureID;
            colTestType.HeaderText = Common.Resource.Resource.TestType;

            grpDBCName_WH_LT_Auto.Text = Common.Resource.Resource.dbcSignalName;
            lblDbcSoc.Text = Common.Resource.Resource.socSignalName;
            lblDbcVoltDiff.Text = Common.Resource.Resource.cellVoltDiffSignalName;
            lblDbcVoltMax.Text = Common.Resource.Resource.cellVoltMaxSignalName;
            lblDbcCurr.Text = Common.Resource.Resource.currValueSignalName;
            chx_DBC_Soc_IsCustomVar.Text = Common.Resource.Resource.CustomVar;
            chx_DBC_CellVolt_Diff_IsCustomVar.Text = Common.Resource.Resource.CustomVar;
            chx_DBC_CellVolt_Max_IsCustomVar.Text = Common.Resource.Resource.CustomVar;
            chx_DBC_CellCurr_IsCustomVar.Text = Common.Resource.Resource.CustomVar;
        }

        /// <summary>
        /// 控件隐藏设置
        /// </summary>
        private void ControlHidingSettings()
        {
            #region 参数设置界面控件隐藏


            // Both groups are shown or hidden together, based on the start mode alone.
            if (_sysConfigParam.sysSet.StartModee == Common.MiniCellConfig.Mode.WH_LT_Auto)
            {
                groupTestType.Visible = true;
                grpDBCName_WH_LT_Auto.Visible = true;
            }
            else
            {
                groupTestType.Visible = false;
                grpDBCName_WH_LT_Auto.Visible = false;
            }

            #endregion

            // Runs after both Visible flags are set, so it sees their final state.
            InitHideAutomaticLayout(this);
        }
    }
}
