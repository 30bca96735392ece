/*
 * Validates and lays out two judgment-condition grids on a configuration form. Two CellValidating
 * handlers check each edit as the user leaves a cell. The general grid needs non-negative numbers
 * in its value columns. The NORNENIA grid ties each value to the operator column beside it.
 * NORNENIA_JudgeValueIsRequire checks a whole NORNENIA row from committed values, shows a message
 * with the 1-based row number and returns false at the first problem it finds. The
 * CurrentCellChanged handler relabels the general grid's four value-column headers and sets
 * read-only flags on the current row's cells, based on that row's parameter text.
 */
using Common;
using Common.BTSJudgOKNG;
using System;
using System.Windows.Forms;
using Resource = Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigJudgResult : AutoLineConfigForm
    {

        /// <summary>
        /// Runs when a cell of the general grid is about to lose focus. Setting e.Cancel keeps the
        /// user in the cell until the text is corrected. The numeric check does not return, so the
        /// negative check below still runs. Text that TryParse cannot read leaves tmpDouble at 0
        /// and adds no second message.
        /// </summary>
        private void dataGridViewJudgCnd_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Header cells report index -1, and skipping them keeps the Rows and Cells indexers in
            // range.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            DataGridViewCell cell = dataGridViewJudgCnd.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // A cell with no edited value is skipped. Text typed into an empty cell is checked
            // on its first commit.
            if (cell.EditedFormattedValue == null) { return; }
            string enterText = cell.EditedFormattedValue.ToString();
            // Blank or whitespace-only text is accepted without any check, so value cells may be
            // left empty.
            if (string.IsNullOrWhiteSpace(enterText))
            {
                return;
            }
            // The parameter column and Value4 take free text here. Every other column must hold a
            // non-negative number.
            if (e.ColumnIndex != ColParam.Index && e.ColumnIndex != ColValue4.Index)
            {
                if (!ValueValidate.IsNumber(enterText))
                {
                    MessageBox.Show(Resource.Resource.inputFormatErr);
                    e.Cancel = true;
                }
                double tmpDouble = 0;
                // The TryParse result is ignored. On failure tmpDouble stays 0, so non-numeric
                // text is caught only by the IsNumber check above.
                double.TryParse(enterText, out tmpDouble);
                // Zero is allowed. For example, "-0.5" parses to -0.5, which triggers
                // canNotSetNegative and cancels the edit.
                if (tmpDouble < 0)
                {
                    MessageBox.Show(Resource.Resource.canNotSetNegative);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Checks the NORNENIA grid cell by cell. Value1/Value2 form the lower operator/value pair
        /// and Value3/Value4 the upper pair. A value is only meaningful when its operator is set.
        /// </summary>
        private void dataGridViewJudgCndNORNENIA_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Header cells report index -1 and are skipped before any row indexing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            // If the row's parameter is still empty, nothing is checked. The row check in
            // NORNENIA_JudgeValueIsRequire also passes such rows.
            if (dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[norneniaColParam.Index].EditedFormattedValue.ToString() == string.Empty) { return; }  //参数为空时，不需要急着验证。
            string enterText = dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
            // Both operators are read from EditedFormattedValue, so the current cell's pending
            // text is seen before it is committed.
            string minOprator = dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[norneniaColValue1.Index].EditedFormattedValue.ToString();
            string maxOprator = dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[norneniaColValue3.Index].EditedFormattedValue.ToString();
            // When the user leaves either operator column, both pairs are checked. Each value
            // whose operator is empty is cleared, so a value cannot stay on the row without its
            // operator.
            if (e.ColumnIndex == norneniaColValue1.Index || e.ColumnIndex == norneniaColValue3.Index)
            {
                if (minOprator == string.Empty)
                {
                    // This writes Value directly, so the cleared value is committed at once and no
                    // validation runs on that cell.
                    dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[norneniaColValue2.Index].Value = "";
                }
                if (maxOprator == string.Empty)
                {
                    dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[norneniaColValue4.Index].Value = "";
                }
            }
            else if (e.ColumnIndex == norneniaColValue2.Index || e.ColumnIndex == norneniaColValue4.Index)
            {
                // Both values are read, but each check below also tests the column being edited,
                // so only that column can be rejected.
                string enterText1 = dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[norneniaColValue2.Index].EditedFormattedValue.ToString();
                string enterText2 = dataGridViewJudgCndNORNENIA.Rows[e.RowIndex].Cells[norneniaColValue4.Index].EditedFormattedValue.ToString();
                // For example, with Value1 empty, typing "3" into Value2 shows
                // OperatorNullValueNotSet and cancels. The return skips the format check.
                if (minOprator == string.Empty && e.ColumnIndex == norneniaColValue2.Index && enterText1 != string.Empty)
                {
                    MessageBox.Show(Resource.Resource.OperatorNullValueNotSet);
                    e.Cancel = true;
                    return;
                }
                if (maxOprator == string.Empty && e.ColumnIndex == norneniaColValue4.Index && enterText2 != string.Empty)
                {
                    MessageBox.Show(Resource.Resource.OperatorNullValueNotSet);
                    e.Cancel = true;
                    return;
                }
                //数值有效性检查
                if (!ValueValidate.IsNumber(enterText))
                {
                    // At this point a non-empty value always has its operator set, because the
                    // checks above returned otherwise. This condition therefore lets an empty
                    // value with no operator through. Non-numeric text is rejected only when the
                    // column's operator is set.
                    if ((maxOprator != string.Empty && e.ColumnIndex == norneniaColValue4.Index) || (minOprator != string.Empty && e.ColumnIndex == norneniaColValue2.Index))
                    {
                        MessageBox.Show(Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the row at nRowIndex is acceptable. It reads committed Value rather
        /// than edited text, so pending edits are not seen. Rows with an empty parameter pass at
        /// once. Otherwise the checks run in order: at least one operator, no value without its
        /// operator, numeric values where an operator is set, and min not above max when both are
        /// set. Each failure shows one message prefixed by the theRow format with nRowIndex + 1, so
        /// row index 0 is reported as row 1.
        /// </summary>
        private bool NORNENIA_JudgeValueIsRequire(int nRowIndex)
        {
            if (dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColParam.Index].Value == null
                || dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColParam.Index].Value.ToString() == string.Empty)
            {
                return true;
            }
            //值判断
            string minOprator = "";
            string maxOprator = "";
            // Null cells are turned into empty strings, so the comparisons with string.Empty below
            // cover both null and empty cells.
            if (dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue1.Index].Value != null)
            {
                minOprator = dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue1.Index].Value.ToString();
            }
            if (dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue3.Index].Value != null)
            {
                maxOprator = dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue3.Index].Value.ToString();
            }
            // A row with a parameter must have at least one bound operator. Both being empty is
            // rejected.
            if (minOprator == string.Empty && maxOprator == string.Empty)
            {
                MessageBox.Show(string.Format(Resource.Resource1.theRow, nRowIndex + 1) + Resource.Resource.canNotAllOperatorNull);
                return false;
            }

            string minValue = "";
            string maxValue = "";
            if (dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue2.Index].Value != null)
            {
                minValue = dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue2.Index].Value.ToString();
            }
            if (dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue4.Index].Value != null)
            {
                maxValue = dataGridViewJudgCndNORNENIA.Rows[nRowIndex].Cells[norneniaColValue4.Index].Value.ToString();
            }
            // This mirrors the per-cell rule for committed data: a value typed before its operator
            // was cleared is caught here.
            if (minOprator == string.Empty && minValue != string.Empty)
            {
                MessageBox.Show(string.Format(Resource.Resource1.theRow, nRowIndex + 1) + Resource.Resource.OperatorNullValueNotSet);
                return false;
            }
            if (maxOprator == string.Empty && maxValue != string.Empty)
            {
                MessageBox.Show(string.Format(Resource.Resource1.theRow, nRowIndex + 1) + Resource.Resource.OperatorNullValueNotSet);
                return false;
            }
            // A value is checked only when its operator is set. An empty value with its operator
            // set is still passed to IsNumber.
            if ((!ValueValidate.IsNumber(minValue) && minOprator != string.Empty) || (maxOprator != string.Empty && !ValueValidate.IsNumber(maxValue)))
            {
                MessageBox.Show(string.Format(Resource.Resource1.theRow, nRowIndex + 1) + Resource.Resource.inputFormatErr);
                return false;
            }
            //值比较时，最小值不应大于最大值
            if (minOprator != string.Empty && maxOprator != string.Empty)
            {
                double minDouble = 0;
                double maxDouble = 0;
                // The TryParse results are ignored because both strings have already passed
                // IsNumber above.
                double.TryParse(minValue, out minDouble);
                double.TryParse(maxValue, out maxDouble);
                if (minDouble > maxDouble)
                {
                    MessageBox.Show(string.Format(Resource.Resource1.theRow, nRowIndex + 1) + Resource.Resource.canNotNumMinMaxError);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Column headers belong to the column objects and are shared by every row, so they
        /// describe whichever row is current. ReadOnly is set only on the current row's cells, so
        /// other rows keep the flags from the last time they were current, or their initial state.
        /// </summary>
        private void dataGridViewJudgCnd_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no selected cell, for example while it is
            // being cleared.
            if (dataGridViewJudgCnd.CurrentCell == null) { return; }
            int RowIndex = dataGridViewJudgCnd.CurrentCell.RowIndex;
            int ColIndex = dataGridViewJudgCnd.CurrentCell.ColumnIndex;
            if (RowIndex < 0 || ColIndex < 0) { return; }
            string parameter = string.Empty;
            if (dataGridViewJudgCnd.Rows[RowIndex].Cells[ColParam.Index].Value != null)
            {
                parameter = dataGridViewJudgCnd.Rows[RowIndex].Cells[ColParam.Index].Value.ToString();
            }
            // A blank parameter goes to the final else, which blanks every header and locks all
            // four value cells.
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // The parameter cell is compared with the display text from BTSJudgOKNG.Text. Text
                // that matches none of the groups falls to the else that locks everything.
                if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.OCV)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha1)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha2)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha3)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha4)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha5)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha6)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha7)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha8)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha9)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Cha10)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Chg)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Vchg_Dsg))
                {
                    // Voltage group: min/max in mV in Value1/Value2, a step number in Value3, and
                    // Value4 locked with a blank header.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mV");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mV");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = "";

                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    // Only some groups set the parameter cell's tooltip. Groups that skip it leave
                    // any tooltip set earlier on this row in place.
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow2;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Cap_Chg)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Cap_Dsg))    //容量
                {
                    // Capacity group: this is the one branch that leaves all four value cells
                    // editable. Value4 gets the JudgShow3 header.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = Resource.Resource.JudgShow3;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow4;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Time_Chg_CcCV)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Time_Dsg)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Time_Chg_ConstPwr))    //计时
                {
                    // Timing group: only Value1 can be edited. The other three cells are locked
                    // and their headers blanked.
                    ColValue1.HeaderText = string.Format("{0}", Resource.Resource.JudgShow5);
                    ColValue2.HeaderText = "";
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow6;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ACIR1)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ACIR2)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ACIR3)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ACIR4)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.DCIR1)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.DCIR2)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.DCIR3))    //内阻
                {
                    // Internal-resistance group: min/max in mΩ. Value3 and Value4 are locked, and
                    // the tooltip is not changed.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mΩ");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mΩ");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.FreqDCIR))  //频阻
                {
                    // FreqDCIR uses the same two-bound layout, with "F" as the header unit.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.LockCCISC) //锁定漏电流  相关
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.OverSpec_Chg_Current)   //充电限流限压阈值
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ISC)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Precooling))
                {
                    // Current/voltage threshold group: min/max in V, with Value3 and Value4
                    // locked.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "V");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "V");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ForepoleIR1)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ForepoleIR2)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ForepoleIR3)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ForepoleIR4)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.ForepoleIR5)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.BackelectrodeIR2)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.BackelectrodeIR3)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.BackelectrodeIR4)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.BackelectrodeIR5)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.TabIR))     //VH阻抗
                {
                    // Electrode impedance group: same layout and "F" unit as the FreqDCIR branch.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "F");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "F");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.CapConsistency) 
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Backelectrode_Cap)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Forepole_Cap)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.TabCap_Dsg)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.TabCap_Chg)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Backelectrode_Cap_Dsg))   //正极、负极及VT容量
                {
                    // Electrode and tab capacity group: mAh bounds plus a step number, with Value4
                    // locked.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow2;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.CapConsistency_CM)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Forepole_Cap_CM)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.TabCap_CM)
                    || parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.Cap_Chg_CM))
                {
                    // The *_CM capacity group uses the same layout as the group above, in mWh
                    // instead of mAh.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mWh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mWh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColParam.Index].ToolTipText = Resource.Resource.JudgShow2;
                }
                else if (parameter == BTSJudgOKNG.Text(BTSJudgOKNG.type.TempDelta)) //温升  相关
                {
                    // Temperature-rise group: min/max in ℃, with Value3 and Value4 locked.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "℃");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "℃");
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }
                else
                {
                    // Any other non-blank parameter gets blank headers and all four value cells
                    // locked.
                    ColValue1.HeaderText = "";
                    ColValue2.HeaderText = "";
                    ColValue3.HeaderText = "";
                    ColValue4.HeaderText = "";
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
                }

                //VB本体显示为电池容量
                if ((_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line2
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line3
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line4
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line5
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line6
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line7
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line8
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line9
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line10
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.line11
                    || SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
                    && BTSJudgOKNG.IsCapgrade(BTSJudgOKNG.TextToType(parameter)))
                {
                    // This override runs after the group chain. If the start mode is line through
                    // line11 or a TJ_Space mode, and IsCapgrade accepts the parameter's type, the
                    // headers switch to mAh bounds plus a step. Value1 to Value3 are unlocked and
                    // Value4 is locked. The tooltip set by the chain stays unchanged.
                    ColValue1.HeaderText = string.Format("{0}({1})", Resource.Resource.minValue, "mAh");
                    ColValue2.HeaderText = string.Format("{0}({1})", Resource.Resource.maxValue, "mAh");
                    ColValue3.HeaderText = Resource.Resource.designetedStep;
                    ColValue4.HeaderText = "";

                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = false;
                    dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;

                }

            }
            else
            {
                // A blank parameter leaves nothing to configure, so all four value cells of the
                // current row are locked.
                ColValue1.HeaderText = "";
                ColValue2.HeaderText = "";
                ColValue3.HeaderText = "";
                ColValue4.HeaderText = "";
                dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue1.Name].ReadOnly = true;
                dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue2.Name].ReadOnly = true;
                dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue3.Name].ReadOnly = true;
                dataGridViewJudgCnd.Rows[RowIndex].Cells[ColValue4.Name].ReadOnly = true;
            }
        }
    }
}
