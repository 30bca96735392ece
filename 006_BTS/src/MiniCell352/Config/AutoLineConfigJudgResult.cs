/*
 * Checks the automatic OK/NG judgment settings on this configuration page before they are applied.
 * OnApply is the entry point. When the perform-judgment box is checked, it requires a value in
 * every custom result row. It then runs one grid validator, chosen by the start mode in
 * _sysConfigParam.sysSet.StartModee. Each validator walks its grid's rows and maps the parameter
 * text to a BTSJudgOKNG.type. It requires the cells that type needs and checks that numeric limits
 * parse with the lower strictly below the upper, showing a message box and returning false at the
 * first failure. The WH_LT_Auto validator also rejects measurement names repeated within one test
 * type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.BTSJudgOKNG;
using static Common.MiniCellConfig;
using Common.Resource;
using static Common.SystemSet;
using CommonCtrl;

namespace BTS.MiniCell352.Config {
    public partial class AutoLineConfigJudgResult : AutoLineConfigForm {
        private IContainer components;
        private GroupBoxExBorder grpPerformAutoJudg;
        /// <summary>
        /// Custom result rows. When automatic judgment is on, OnApply rejects any row whose
        /// colCustomValue cell is null or whitespace, and names that row's colCustomType text in
        /// the message.
        /// </summary>
        private DataGridViewNF dataGridViewCustomResults;
        private DataGridViewTextBoxColumn colCustomType;
        private DataGridViewTextBoxColumn colCustomValue;
        /// <summary>
        /// Condition grid checked by dataGridViewJudg_Judg. ColParam holds the parameter text,
        /// ColValue1 the lower limit, ColValue2 the upper limit and ColValue3 the extra value some
        /// types require.
        /// </summary>
        private DataGridViewNF dataGridViewJudgCnd;
        private CheckBox chkPerformAutoJudg;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemDelete;
        /// <summary>
        /// Condition grid used in SOVH start mode. OnApply checks it through
        /// dataGridViewDcrJudgCndSelect_Judg.
        /// </summary>
        private DataGridViewNF dataGridViewDcrJudgCndSelect;
        private DataGridViewCheckBoxColumn ColCheck;
        private DataGridViewTextBoxColumn ColType;
        private DataGridViewTextBoxColumn ColDcrMin;
        private DataGridViewTextBoxColumn ColDcrMax;
        /// <summary>
        /// Condition grid for XJTN start mode. Here the lower limit is in xjtnColValue2, the upper
        /// limit in xjtnColValue4 and the extra value in xjtnColValue3, while xjtnColValue1 holds
        /// the value for flag-style types.
        /// </summary>
        private DataGridViewNF dataGridViewJudgCndXJTN;
        private DataGridViewComboBoxColumn xjtnColParam;
        private DataGridViewComboBoxColumn xjtnColValue1;
        private DataGridViewTextBoxColumn xjtnColValue2;
        private DataGridViewComboBoxColumn xjtnColValue3;
        private DataGridViewTextBoxColumn xjtnColValue4;
        private DataGridViewComboBoxColumn ColParam;
        private DataGridViewTextBoxColumn ColValue1;
        private DataGridViewTextBoxColumn ColValue2;
        private DataGridViewTextBoxColumn ColValue3;
        private DataGridViewComboBoxColumn ColValue4;
        /// <summary>
        /// Condition grid for WH_LT_Auto start mode. Each row pairs a test type with a parameter
        /// and carries a measurement name, a step, a yes/no judge flag and optional max/min limits.
        /// </summary>
        private DataGridViewNF dataGridViewJudgCndWH_LT_Auto;
        private DataGridViewComboBoxColumn colTestType;
        private DataGridViewComboBoxColumn colWH_LT_AutoParam;
        private DataGridViewLimitTextBoxColumn colMesNameWH_LT_Auto;
        private DataGridViewLimitTextBoxColumn colStepWH_LT_Auto;
        private DataGridViewComboBoxColumn colIsJudgWH_LT_Auto;
        private DataGridViewLimitTextBoxColumn collimitMaxWH_LT_Auto;
        private DataGridViewLimitTextBoxColumn collimitMinWH_LT_Auto;
        public AutoLineConfigJudgResult() {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the controls created there exist when it runs.
            this.RefreshLanguage();
        }
        /// <summary>
        /// Returns true when the page may be applied. If the perform-judgment box is unchecked, no
        /// grid is checked and true is returned at once, so incomplete conditions are accepted
        /// while judgment is off.
        /// </summary>
        public override bool OnApply() {
            if(this.chkPerformAutoJudg.Checked) {
                // The custom-result check runs before any grid check, so a blank custom value is
                // reported first even when the condition grid also has errors.
                foreach(DataGridViewRow item in this.dataGridViewCustomResults.Rows) {
                    if(item.Cells[this.colCustomValue.Name].Value == null || string.IsNullOrWhiteSpace(item.Cells[this.colCustomValue.Name].Value.ToString())) {
                        MessageBox.Show(string.Format(Common.Resource.Resource.JudgMessage1, item.Cells[this.colCustomType.Name].Value), Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                // Exactly one grid validator runs. Every start mode other than SOVH, XJTN and
                // WH_LT_Auto falls through to dataGridViewJudg_Judg; this includes
                // Only_DischargeCapacity and FireDischargeWithDcrType.
                if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.SOVH) {
                    if(!this.dataGridViewDcrJudgCndSelect_Judg())
                        return false;
                }
                else if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XJTN) {
                    if(!this.dataGridViewJudgXJTN_Judg())
                        return false;
                }
                else if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WH_LT_Auto) {
                    if(!this.dataGridViewJudgWH_LT_Auto_Judg())
                        return false;
                }
                else if(!this.dataGridViewJudg_Judg())
                    return false;
                // Reached only after the grid check has passed. In Only_DischargeCapacity mode
                // BTSjudg must also return true, otherwise the missing-capacity-condition error is
                // shown.
                if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Only_DischargeCapacity && !this.BTSjudg()) {
                    MessageBox.Show(Common.Resource.Resource.formCapLackJudgeCond, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Validates dataGridViewJudgCndXJTN row by row and stops at the first bad row with a
        /// message. Which cells are required depends on the parameter type. At least one non-None
        /// condition must exist.
        /// </summary>
        private bool dataGridViewJudgXJTN_Judg() {
            int conditionCount = 0;
            Dictionary<BTSJudgOKNG.type, int> typeCounts = new Dictionary<BTSJudgOKNG.type, int>();
            // Rows with a null parameter cell, such as a blank new row, are skipped and do not
            // count as conditions.
            foreach(DataGridViewRow row in this.dataGridViewJudgCndXJTN.Rows) {
                if(row.Cells[this.xjtnColParam.Name].Value != null) {
                    BTSJudgOKNG.type type = BTSJudgOKNG.TextToType(row.Cells[this.xjtnColParam.Name].Value.ToString());
                    // Range-type parameters need both limits, given as numbers with lower below
                    // upper.
                    if(type == BTSJudgOKNG.type.voltage || type == BTSJudgOKNG.type.cur || type == BTSJudgOKNG.type.SOH || type == BTSJudgOKNG.type.PosCap || type == BTSJudgOKNG.type.SOHch || type == BTSJudgOKNG.type.SOHch2 || type == BTSJudgOKNG.type.Time || type == BTSJudgOKNG.type.Ah || type == BTSJudgOKNG.type.Ahc || type == BTSJudgOKNG.type.SOHch3 || type == BTSJudgOKNG.type.DiscahgeCapacity) {
                        // The null check comes first so the ToString calls below cannot throw. The
                        // whitespace and parse checks that follow show the same JudgMessage2.
                        if(row.Cells[this.xjtnColValue2.Name].Value == null || row.Cells[this.xjtnColValue4.Name].Value == null) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if(string.IsNullOrWhiteSpace(row.Cells[this.xjtnColValue2.Name].Value.ToString()) || string.IsNullOrWhiteSpace(row.Cells[this.xjtnColValue4.Name].Value.ToString())) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        double lowerBound, upperBound;
                        // TryParse uses the current culture, so text such as "abc" fails here. The
                        // lower limit is xjtnColValue2 and the upper is xjtnColValue4.
                        if(!double.TryParse(row.Cells[this.xjtnColValue2.Name].Value.ToString(), out lowerBound) || !double.TryParse(row.Cells[this.xjtnColValue4.Name].Value.ToString(), out upperBound)) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // The lower limit must be strictly below the upper: 3.0 and 4.2 pass, 4.2
                        // and 4.2 fail, and 5 and 4 fail.
                        if(lowerBound >= upperBound) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage3, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // Only this subset of range types also requires xjtnColValue3. PosCap,
                        // SOHch, SOHch2 and DiscahgeCapacity pass without it.
                        if(type == BTSJudgOKNG.type.voltage || type == BTSJudgOKNG.type.cur || type == BTSJudgOKNG.type.SOH || type == BTSJudgOKNG.type.Time || type == BTSJudgOKNG.type.Ah || type == BTSJudgOKNG.type.Ahc || type == BTSJudgOKNG.type.SOHch3) {
                            if(row.Cells[this.xjtnColValue3.Name].Value == null) {
                                MessageBox.Show(Common.Resource.Resource.JudgMessage4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            if(string.IsNullOrWhiteSpace(row.Cells[this.xjtnColValue3.Name].Value.ToString())) {
                                MessageBox.Show(Common.Resource.Resource.JudgMessage4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }
                    else if(type == BTSJudgOKNG.type.DatFileExists || type == BTSJudgOKNG.type.DataLost || type == BTSJudgOKNG.type.VList) {
                        // Flag-style types DatFileExists, DataLost and VList need only a non-blank
                        // xjtnColValue1, with no numeric check.
                        if(row.Cells[this.xjtnColValue1.Name].Value == null) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage5, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if(string.IsNullOrWhiteSpace(row.Cells[this.xjtnColValue1.Name].Value.ToString())) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage5, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else if(type == BTSJudgOKNG.type.StepTime || type == BTSJudgOKNG.type.RateCurrent || type == BTSJudgOKNG.type.StepCycle || type == BTSJudgOKNG.type.StepTime_Less || type == BTSJudgOKNG.type.StepTime_Less_New || type == BTSJudgOKNG.type.Idle_New || type == BTSJudgOKNG.type.Idle_VRel) {
                        // Step-related types are checked by XJTN_JudgeValueIsRequire for this row
                        // index. No message is shown here when it returns false.
                        if(!this.XJTN_JudgeValueIsRequire(row.Index))
                            return false;
                    }
                    // Only the key's presence in typeCounts is read later. The stored number
                    // starts at 0 for the first row of a type, so it equals the number of repeats,
                    // not the number of rows.
                    if(type != BTSJudgOKNG.type.None) {
                        // Every type other than None counts, including types that matched none of
                        // the branches above and so had no cells checked.
                        conditionCount++;
                        if(!typeCounts.ContainsKey(type))
                            typeCounts.Add(type, 0);
                        else
                            typeCounts[type]++;
                    }
                }
            }
            // A grid with no row of a recognised type is rejected with JudgMessage6.
            if(conditionCount <= 0) {
                MessageBox.Show(Common.Resource.Resource.JudgMessage6, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FireDischargeWithDcrType) {
                foreach(BTSJudgOKNG.type requiredType in BTSJudgOKNG.DFDdcrType) {
                    if(!typeCounts.ContainsKey(requiredType)) {
                        MessageBox.Show(string.Format(global::Common.Resource.Resource1.JudgMsgCnd, BTSJudgOKNG.Text(requiredType)), Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Validates dataGridViewJudgCnd in the same way as the XJTN check, with three differences.
        /// It reads the lower limit from ColValue1 and the upper from ColValue2. It accepts more
        /// range types. It has no branch for step-related types.
        /// </summary>
        private bool dataGridViewJudg_Judg() {
            int conditionCount = 0;
            Dictionary<BTSJudgOKNG.type, int> typeCounts = new Dictionary<BTSJudgOKNG.type, int>();
            foreach(DataGridViewRow row in this.dataGridViewJudgCnd.Rows) {
                if(row.Cells[this.ColParam.Name].Value != null) {
                    BTSJudgOKNG.type type = BTSJudgOKNG.TextToType(row.Cells[this.ColParam.Name].Value.ToString());
                    // A type is treated as a range type if it is listed here, or if
                    // BTSJudgOKNG.IsCapgrade returns true for it.
                    if(type == BTSJudgOKNG.type.voltage || type == BTSJudgOKNG.type.cur || type == BTSJudgOKNG.type.SOH || type == BTSJudgOKNG.type.SOH2 || type == BTSJudgOKNG.type.SOH3 || type == BTSJudgOKNG.type.SOH4 || type == BTSJudgOKNG.type.SOH5 || type == BTSJudgOKNG.type.PosCap || type == BTSJudgOKNG.type.SOHch || type == BTSJudgOKNG.type.SOHch2 || type == BTSJudgOKNG.type.Time || type == BTSJudgOKNG.type.Ah || type == BTSJudgOKNG.type.Ahc || type == BTSJudgOKNG.type.SOHch3 || type == BTSJudgOKNG.type.SOH4_2 || type == BTSJudgOKNG.type.SOH5_2 || type == BTSJudgOKNG.type.SOHch4_2 || type == BTSJudgOKNG.type.SOHch5_2 || type == BTSJudgOKNG.type.SOH4_Rel || type == BTSJudgOKNG.type.SOH5_Rel || type == BTSJudgOKNG.type.SOHch4_Rel || type == BTSJudgOKNG.type.SOHch5_Rel || type == BTSJudgOKNG.type.DiscahgeCapacity || BTSJudgOKNG.IsCapgrade(type)) {
                        if(row.Cells[this.ColValue1.Name].Value == null || row.Cells[this.ColValue2.Name].Value == null) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if(string.IsNullOrWhiteSpace(row.Cells[this.ColValue1.Name].Value.ToString()) || string.IsNullOrWhiteSpace(row.Cells[this.ColValue2.Name].Value.ToString())) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        double lowerBound, upperBound;
                        // ColValue1 is parsed as the lower limit and ColValue2 as the upper. Both
                        // must parse as doubles.
                        if(!double.TryParse(row.Cells[this.ColValue1.Name].Value.ToString(), out lowerBound) || !double.TryParse(row.Cells[this.ColValue2.Name].Value.ToString(), out upperBound)) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // As in the XJTN check, equal limits are rejected: 10 and 10 fail, 9.5 and
                        // 10 pass.
                        if(lowerBound >= upperBound) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage3, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // Types that also need ColValue3. Unlike the XJTN grid, Ah and SOHch3 do
                        // not need it here. Nor do PosCap, SOHch, SOHch2, SOH2 to SOH5,
                        // DiscahgeCapacity or capgrade types.
                        if(type == BTSJudgOKNG.type.voltage || type == BTSJudgOKNG.type.cur || type == BTSJudgOKNG.type.SOH || type == BTSJudgOKNG.type.Time || type == BTSJudgOKNG.type.SOH4_2 || type == BTSJudgOKNG.type.SOH5_2 || type == BTSJudgOKNG.type.SOHch4_2 || type == BTSJudgOKNG.type.SOHch5_2 || type == BTSJudgOKNG.type.SOH4_Rel || type == BTSJudgOKNG.type.SOH5_Rel || type == BTSJudgOKNG.type.SOHch4_Rel || type == BTSJudgOKNG.type.SOHch5_Rel || type == BTSJudgOKNG.type.Ahc) {
                            if(row.Cells[this.ColValue3.Name].Value == null) {
                                MessageBox.Show(Common.Resource.Resource.JudgMessage4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            if(string.IsNullOrWhiteSpace(row.Cells[this.ColValue3.Name].Value.ToString())) {
                                MessageBox.Show(Common.Resource.Resource.JudgMessage4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }
                    else if(type == BTSJudgOKNG.type.DatFileExists || type == BTSJudgOKNG.type.DataLost || type == BTSJudgOKNG.type.VList) {
                        // Flag-style types need only a non-blank ColValue1.
                        if(row.Cells[this.ColValue1.Name].Value == null) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage5, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if(string.IsNullOrWhiteSpace(row.Cells[this.ColValue1.Name].Value.ToString())) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage5, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    // The keys of typeCounts record which types appear at least once. The
                    // required-type check below reads only those keys.
                    if(type != BTSJudgOKNG.type.None) {
                        conditionCount++;
                        if(!typeCounts.ContainsKey(type))
                            typeCounts.Add(type, 0);
                        else
                            typeCounts[type]++;
                    }
                }
            }
            // With no non-None condition row, validation fails with JudgMessage6.
            if(conditionCount <= 0) {
                MessageBox.Show(Common.Resource.Resource.JudgMessage6, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // In FireDischargeWithDcrType mode, each type in BTSJudgOKNG.DFDdcrType must appear in
            // at least one row. The first absent type is named in the message.
            if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FireDischargeWithDcrType) {
                foreach(BTSJudgOKNG.type requiredType in BTSJudgOKNG.DFDdcrType) {
                    if(!typeCounts.ContainsKey(requiredType)) {
                        MessageBox.Show(string.Format(global::Common.Resource.Resource1.JudgMsgCnd, BTSJudgOKNG.Text(requiredType)), Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Validates dataGridViewJudgCndWH_LT_Auto in two passes. The first checks each row's
        /// required cells and limits. The second collects rows by test type and fails if a
        /// measurement name repeats within one test type.
        /// </summary>
        private bool dataGridViewJudgWH_LT_Auto_Judg() {
            int conditionCount = 0;
            Dictionary<Tuple<TestType, BTSJudgOKNG.type>, int> keyCounts = new Dictionary<Tuple<TestType, BTSJudgOKNG.type>, int>();
            Dictionary<TestType, List<JudgData_WH_LT_Auto>> rowsByTestType;
            foreach(DataGridViewRow row in this.dataGridViewJudgCndWH_LT_Auto.Rows) {
                // A row is considered only when both its test type and its parameter are set.
                // Other rows are skipped without a message.
                if(row.Cells[this.colTestType.Name].Value != null && row.Cells[this.colWH_LT_AutoParam.Name].Value != null) {
                    // The measurement name and judge flag are checked only for null, so a blank
                    // name passes here. The step must also be non-blank.
                    if(row.Cells[this.colMesNameWH_LT_Auto.Name].Value == null || row.Cells[this.colIsJudgWH_LT_Auto.Name].Value == null) {
                        MessageBox.Show(Common.Resource.Resource.JudgMessage2 + string.Format(" {0} {1}", Common.Resource.Resource.mesParamName, Common.Resource.Resource.isJudg), Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if(row.Cells[this.colStepWH_LT_Auto.Name].Value == null) {
                        MessageBox.Show(Common.Resource.Resource.JudgMessage4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if(string.IsNullOrWhiteSpace(row.Cells[this.colStepWH_LT_Auto.Name].Value.ToString())) {
                        MessageBox.Show(Common.Resource.Resource.JudgMessage4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    // Limits are required only when the judge flag equals the localized yes text.
                    // Rows not judged may leave Max and Min empty.
                    if(row.Cells[this.colIsJudgWH_LT_Auto.Name].Value != null && row.Cells[this.colIsJudgWH_LT_Auto.Name].Value.ToString() == Common.Resource.Resource.yes) {
                        if(row.Cells[this.collimitMaxWH_LT_Auto.Name].Value == null || row.Cells[this.collimitMinWH_LT_Auto.Name].Value == null) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if(string.IsNullOrWhiteSpace(row.Cells[this.collimitMaxWH_LT_Auto.Name].Value.ToString()) || string.IsNullOrWhiteSpace(row.Cells[this.collimitMinWH_LT_Auto.Name].Value.ToString())) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        double lowerBound, upperBound;
                        // The lower bound comes from the min column and the upper bound from the
                        // max column. With min 2.5 and max 4.0 the row passes; with min 4.0 and
                        // max 2.5 it fails with JudgMessage3.
                        if(!double.TryParse(row.Cells[this.collimitMinWH_LT_Auto.Name].Value.ToString(), out lowerBound) || !double.TryParse(row.Cells[this.collimitMaxWH_LT_Auto.Name].Value.ToString(), out upperBound)) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if(lowerBound >= upperBound) {
                            MessageBox.Show(Common.Resource.Resource.JudgMessage3, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    BTSJudgOKNG.type type = BTSJudgOKNG.TextToType(row.Cells[this.colWH_LT_AutoParam.Name].Value.ToString());
                    TestType testTypeFromText = MiniCellConfig.GetTestTypeFromText(row.Cells[this.colTestType.Name].Value.ToString());
                    if(type != BTSJudgOKNG.type.None) {
                        conditionCount++;
                        // Tuple compares by its component values, so rows with the same test type
                        // and parameter share one key.
                        Tuple<TestType, BTSJudgOKNG.type> key = new Tuple<TestType, BTSJudgOKNG.type>(testTypeFromText, type);
                        if(!keyCounts.ContainsKey(key))
                            keyCounts.Add(key, 0);
                        else
                            keyCounts[key]++;
                    }
                }
            }
            // Second pass over the same grid. Any row that has a test type and a parameter already
            // passed the first pass's null checks on name, judge flag and step, so it is collected
            // here. Rows whose parameter maps to None are included.
            rowsByTestType = new Dictionary<TestType, List<JudgData_WH_LT_Auto>>();
            foreach(DataGridViewRow row2 in this.dataGridViewJudgCndWH_LT_Auto.Rows) {
                // Cells are read by column Index here rather than by Name. Both select the same
                // column.
                if(row2.Cells[this.colTestType.Index].Value != null && row2.Cells[this.colWH_LT_AutoParam.Index].Value != null && row2.Cells[this.colMesNameWH_LT_Auto.Index].Value != null && row2.Cells[this.colIsJudgWH_LT_Auto.Index].Value != null && row2.Cells[this.colStepWH_LT_Auto.Index].Value != null) {
                    TestType testTypeFromText2 = MiniCellConfig.GetTestTypeFromText(row2.Cells[this.colTestType.Index].Value.ToString());
                    BTSJudgOKNG.type judgType = BTSJudgOKNG.TextToType(row2.Cells[this.colWH_LT_AutoParam.Index].Value.ToString());
                    // Max and Min use ?. because they may be null on rows that are not judged.
                    JudgData_WH_LT_Auto item = new JudgData_WH_LT_Auto {
                        JudgType = judgType,
                        MesName = row2.Cells[this.colMesNameWH_LT_Auto.Index].Value.ToString(),
                        Step = row2.Cells[this.colStepWH_LT_Auto.Index].Value.ToString(),
                        IsJudg = (row2.Cells[this.colIsJudgWH_LT_Auto.Index].Value.ToString() == Common.Resource.Resource.yes),
                        Max = row2.Cells[this.collimitMaxWH_LT_Auto.Index].Value?.ToString(),
                        Min = row2.Cells[this.collimitMinWH_LT_Auto.Index].Value?.ToString()
                    };
                    // A list is created the first time each test type is seen.
                    if(!rowsByTestType.ContainsKey(testTypeFromText2)) {
                        rowsByTestType[testTypeFromText2] = new List<JudgData_WH_LT_Auto>();
                    }
                    rowsByTestType[testTypeFromText2].Add(item);
                }
            }
            foreach(KeyValuePair<TestType, List<JudgData_WH_LT_Auto>> item2 in rowsByTestType) {
                // Within each test type, rows are grouped by MesName with the default
                // case-sensitive string comparison, and any group of two or more fails. Two rows
                // of one test type both named "V1" fail. "V1" under two different test types
                // passes, and so do "V1" and "v1".
                if(item2.Value.ToList().GroupBy((JudgData_WH_LT_Auto judg) => judg.MesName).ToList().Where((IGrouping<string, JudgData_WH_LT_Auto> mes) => mes.Count() > 1)
                         .Select((IGrouping<string, JudgData_WH_LT_Auto> mes) => mes.Key)
                         .ToList()
                         .Count > 0) {
                    MessageBox.Show(Common.Resource.Resource.JudgMessage10 + string.Format(" {0}", Common.Resource.Resource.mesParamName), Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            // Reached only when every row passed and no measurement name repeats within a test
            // type.
            return true;
        }
    }
}
