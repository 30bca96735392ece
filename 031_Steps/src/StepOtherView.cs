/*
 * Reads, checks and edits the condition ("if") rows of a step editor form. Double-clicking a cell
 * in dataGridViewIf opens a dialog chosen by the row's condition type. The dialog's result object
 * is written back into the row's fill cell or compare-value cell. GetIfValue later reads those
 * same cells, validates each row and turns it into a list of Common.ConditionStep; at the first
 * problem it shows a message box and returns null. New grid rows start with their operator,
 * compare-value and goto cells read-only. The class part also embeds an AtlPrtItem child form in
 * panelAtlPrt and fills the item lists of the DBC grid's combo-box columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace Steps
{
    /// <summary>
    /// 工步其他功能
    /// </summary>
    public partial class StepOtherView : System.Windows.Forms.Form
    {
        #region    控件事件
        /// <summary>
        /// 获取if表格的条件
        /// </summary>
        private List<Common.ConditionStep> GetIfValue(List<System.Windows.Forms.DataGridViewRow> rows)
        {
            // An empty list is a valid result, because rows without a type are skipped. A null
            // return means a message box has already been shown and the caller should stop. Each
            // row goes through three phases: a per-type check that the needed cells are present,
            // building the ConditionStep from the cells, and finally, after the loop, rules that
            // compare the collected rows with one another.
            List<Common.ConditionStep> ifGoto = new List<Common.ConditionStep>();
            foreach (System.Windows.Forms.DataGridViewRow row in rows)
            {
                // A row whose type cell is null or blank is ignored entirely, even if its other
                // cells hold values, and it is not reported.
                if (row.Cells[colIfValueType.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfValueType.Name].Value.ToString()))
                {
                    continue;
                }
                // TextToType maps the displayed type text back to the enum. Every later branch in
                // this method keys off this value.
                Common.ConditionStep.type ifType = Common.ConditionStep.TextToType(row.Cells[colIfValueType.Name].Value.ToString());
                // Water, environment and BMS-signal rows only need the compare-value cell to hold
                // the matching object that their double-click dialogs store there. The operator
                // and goto cells are not checked for these three types.
                if (ifType == Common.ConditionStep.type.WATER)
                {
                    if (!(row.Cells[colIfCompareValue.Index].Value is Common.WaterParam))
                    {
                        // Row numbers in messages are 1-based, so row.Index 0 is shown as row 1.
                        // Returning null ends the whole method, so the user sees only the first
                        // problem found.
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noWaterValue, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType == Common.ConditionStep.type.ENVIRONMENT)
                {
                    if (!(row.Cells[colIfCompareValue.Index].Value is Common.EnvironmentParam))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noEnvironment, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType == Common.ConditionStep.type.BMS_TRIGGER_SENDSIGNAL)
                {
                    if (!(row.Cells[colIfCompareValue.Index].Value is Common.BmsTriggerSendSignal))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.LineBmsTriggerSendSignal, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType == Common.ConditionStep.type.VOLT_RATE)
                {
                    if (!(row.Cells[colIfCompareValue.Index].Value is Common.RateParam))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noVoltRate, row.Index + 1));
                        return null;
                    }
                    if (row.Cells[colIfGoto.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfGoto.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noGoTo, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType == Common.ConditionStep.type.TEMP_RATE)
                {
                    if (!(row.Cells[colIfCompareValue.Index].Value is Common.RateParam))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noTempRate, row.Index + 1));
                        return null;
                    }
                    if (row.Cells[colIfGoto.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfGoto.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noGoTo, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType == Common.ConditionStep.type.PRESS_RATE)
                {
                    if (!(row.Cells[colIfCompareValue.Index].Value is Common.RateParam))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noPressRate, row.Index + 1));
                        return null;
                    }
                    if (row.Cells[colIfGoto.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfGoto.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noGoTo, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType == Common.ConditionStep.type.PlcCnd)
                {
                    if (!(row.Cells[colIfCompareValue.Index].Value is Common.PlcStatusCond))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noPlcCnd, row.Index + 1));
                        return null;
                    }
                    if (row.Cells[colIfGoto.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfGoto.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noGoTo, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType == Common.ConditionStep.type.VALUE)
                {
                    if (row.Cells[colIfCompareValue.Index].Value == null)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noThrowParam, row.Index + 1));
                        return null;
                    }
                }
                else if (ifType != Common.ConditionStep.type.GLOBLE_SET)
                {
                    if (row.Cells[colIfOperator.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfOperator.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noOperatore, row.Index + 1));
                        return null;
                    }
                    if (row.Cells[colIfCompareValue.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfCompareValue.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noCompareValue, row.Index + 1));
                        return null;
                    }
                    if (row.Cells[colIfGoto.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfGoto.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.noGoTo, row.Index + 1));
                        return null;
                    }
                }
                // For EXPRESSION, GLOBLE_SET and VALUE, the ConditionStep object that the
                // double-click editor put in the fill cell is taken as it is. The assignments that
                // follow therefore change that same object held by the cell. All other types start
                // from a fresh ConditionStep.
                Common.ConditionStep conditionStep = null;
                if (ifType == Common.ConditionStep.type.EXPRESSION || ifType == Common.ConditionStep.type.GLOBLE_SET || ifType == Common.ConditionStep.type.VALUE)
                {
                    conditionStep = row.Cells[colIfFill.Name].Value as Common.ConditionStep;
                    if (conditionStep == null)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.ExpressionEmpty, row.Index + 1));
                        return null;
                    }
                    // A blank expression or expression name is an error only for EXPRESSION rows,
                    // and for GLOBLE_SET or VALUE rows in GLOBLE_EXPRESSION_SET mode. A row in
                    // GLOBLE_REF_SET mode carries variable IDs instead, so it passes with both
                    // blank.
                    if (string.IsNullOrWhiteSpace(conditionStep.Expression) || string.IsNullOrWhiteSpace(conditionStep.ExpressionName))
                    {
                        if (ifType == Common.ConditionStep.type.EXPRESSION || ((ifType == Common.ConditionStep.type.GLOBLE_SET || ifType == Common.ConditionStep.type.VALUE) && conditionStep.GlobleType == Common.ConditionStep.SetType.GLOBLE_EXPRESSION_SET))
                        {
                            System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.ExpressionEmpty, row.Index + 1));
                            return null;
                        }
                    }
                }
                else
                {
                    conditionStep = new Common.ConditionStep();
                }
                if (conditionStep == null)
                {
                    Common.LogFile.LogErr("conditionStep is null");
                    continue;
                }
                // A random range is checked only when the function cell holds an IfFuncationParam
                // with IsSetRange set. Any other function cell content passes this block
                // unchanged.
                if (row.Cells[colIfFunc.Name].Value != null)
                {
                    Common.IfFuncationParam funcParam = row.Cells[colIfFunc.Name].Value as Common.IfFuncationParam;
                    if (funcParam != null && funcParam.IsSetRange)
                    {
                        // When both bounds are blank, only the missing-minimum message is shown.
                        if (string.IsNullOrWhiteSpace(funcParam.MinValue) || string.IsNullOrWhiteSpace(funcParam.MaxValue))
                        {
                            if (string.IsNullOrWhiteSpace(funcParam.MinValue))
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.RandomMinEmpty, row.Index + 1, funcParam.MinValue));
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.RandomMaxEmpty, row.Index + 1, funcParam.MaxValue));
                            }
                            return null;
                        }
                        // float.TryParse leaves 0 when the text is not a number. An unparseable
                        // bound therefore compares as 0 in the min-versus-max check below.
                        float funcMin = 0;
                        float.TryParse(funcParam.MinValue, out funcMin);
                        float funcMax = 0;
                        float.TryParse(funcParam.MaxValue, out funcMax);
                        // Digits after the first dot are counted, and more than six are rejected.
                        // For "1.1234567" the dot is at index 1 and the length is 9, giving 9 - 1
                        // - 1 = 7 places. Text without a dot gives IndexOf -1 and is not limited.
                        int index = funcParam.MinValue.IndexOf(".");
                        if (index != -1)
                        {
                            if (funcParam.MinValue.Length - index - 1 > 6)
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource2.RandomMaxDecimal, row.Index + 1, funcParam.MinValue));
                                return null;
                            }
                        }

                        index = funcParam.MaxValue.IndexOf(".");
                        if (index != -1)
                        {
                            if (funcParam.MaxValue.Length - index - 1 > 6)
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource2.RandomMinDecimal, row.Index + 1, funcParam.MaxValue));
                                return null;
                            }
                        }

                        // Equal bounds pass. Only a minimum strictly greater than the maximum is
                        // rejected, for example 5 and 3.
                        if (funcMin > funcMax)
                        {
                            System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.ResourceN.RandomMinGreaterThanMax, row.Index + 1, funcParam.MinValue, funcParam.MaxValue));
                            return null;
                        }
                    }
                }
                // From here on the row's own values are copied into the ConditionStep. Operator
                // and goto are converted only when their cells are non-null, so a row that leaves
                // them empty keeps whatever the ConditionStep already holds.
                conditionStep.ConditionType = ifType;
                if (row.Cells[colIfOperator.Name].Value != null)
                {
                    conditionStep.CompareType = Common.CompareBase.TextToCompareType(row.Cells[colIfOperator.Name].Value.ToString());
                }
                if (row.Cells[colIfGoto.Name].Value != null)
                {
                    conditionStep.JumpLine = GetJumpType(row.Cells[colIfGoto.Name].Value.ToString());
                }

                // A jump to the step right after this one is stored as NEXT_STEP instead of as a
                // step number. With StepID 5, a goto of 6 becomes NEXT_STEP. The enum is cast to
                // int for this comparison, so jumpType values are compared directly with step
                // numbers.
                if ((int)conditionStep.JumpLine == StepID + 1)
                {
                    conditionStep.JumpLine = Common.ConditionStep.jumpType.NEXT_STEP;
                }

                // Aux temperature and humidity rows take their channel ID from the fill cell,
                // where the SelectAuxID dialog writes it as text. int.Parse throws on non-integer
                // text. This method has no try block, so such an exception reaches the caller.
                if (ifType == Common.ConditionStep.type.AUX_TEMP || ifType == Common.ConditionStep.type.AUX_HUMIDITY)
                {
                    if (row.Cells[colIfFill.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfFill.Name].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource2.rowEmpty, row.Index + 1, Common.Resource.Resource.auxChlID));
                        return null;
                    }
                    conditionStep.AuxID = int.Parse(row.Cells[colIfFill.Name].Value.ToString());
                }
                // The compare-value cell is read according to the row type. Typed objects from the
                // editors are attached as they are, VALUE text is split into a variable reference,
                // and every other type is parsed as a number and converted to the base unit.
                if (row.Cells[colIfCompareValue.Name].Value != null)
                {
                    if (conditionStep.ConditionType == Common.ConditionStep.type.WATER)
                    {
                        conditionStep.WaterParamm = row.Cells[colIfCompareValue.Index].Value as Common.WaterParam;
                    }
                    else if (conditionStep.ConditionType == Common.ConditionStep.type.ENVIRONMENT)
                    {
                        conditionStep.Environment = row.Cells[colIfCompareValue.Index].Value as Common.EnvironmentParam;
                    }
                    else if (conditionStep.ConditionType == Common.ConditionStep.type.BMS_TRIGGER_SENDSIGNAL)
                    {
                        conditionStep.BmsSendSignal = row.Cells[colIfCompareValue.Index].Value as Common.BmsTriggerSendSignal;
                    }
                    else if (conditionStep.ConditionType == Common.ConditionStep.type.VOLT_RATE)
                    {
                        conditionStep.VoltRate = row.Cells[colIfCompareValue.Index].Value as Common.RateParam;
                    }
                    else if (conditionStep.ConditionType == Common.ConditionStep.type.TEMP_RATE)
                    {
                        conditionStep.TempRate = row.Cells[colIfCompareValue.Index].Value as Common.RateParam;
                    }
                    else if (conditionStep.ConditionType == Common.ConditionStep.type.PRESS_RATE)
                    {
                        conditionStep.PressRate = row.Cells[colIfCompareValue.Index].Value as Common.RateParam;
                    }
                    else if (conditionStep.ConditionType == Common.ConditionStep.type.PlcCnd)
                    {
                        conditionStep.PlcCnd = row.Cells[colIfCompareValue.Index].Value as Common.PlcStatusCond;
                    }
                    else if (conditionStep.ConditionType == Common.ConditionStep.type.VALUE)
                    {
                        // The text is a one-character variable type followed by its number, the
                        // format the compare-value picker writes. For example, "A7" gives VarType
                        // 'A' and VarNumber 7. Convert.ToUInt16 throws if the rest is not a whole
                        // number from 0 to 65535.
                        string str = row.Cells[colIfCompareValue.Index].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            string varType = str.Substring(0, 1);
                            UInt16 varNumber = Convert.ToUInt16(str.Substring(1));
                            conditionStep.VarType = varType[0];
                            conditionStep.VarNumber = varNumber;
                        }
                    }
                    else
                    {
                        //压力的界面显示，实际存储都以Pa为单位
                        double dValue = 0;
                        // If parsing fails, dValue stays 0, so non-numeric text becomes a zero
                        // threshold rather than an error.
                        double.TryParse(row.Cells[colIfCompareValue.Name].Value.ToString(), out dValue);
                        // Pressure values are multiplied by 1000 before the unit conversion, so an
                        // entered 1.5 is passed to ToBaseValue as 1500.
                        if (conditionStep.ConditionType == Common.ConditionStep.type.PRESS)
                        {
                            conditionStep.Value = _sysConfig.SysUnit.ToBaseValue(dValue * 1000, Common.ConditionStep.UnitType(conditionStep.ConditionType));
                        }
                        else
                        {
                            conditionStep.Value = _sysConfig.SysUnit.ToBaseValue(dValue, Common.ConditionStep.UnitType(conditionStep.ConditionType));
                        }
                    }
                }
                // Only EXPRESSION, VALUE and GLOBLE_SET rows keep a function and its parameters.
                // For every other type both are reset, so a function cell left over from an
                // earlier type choice is not carried into the saved step.
                if ((conditionStep.ConditionType == Common.ConditionStep.type.EXPRESSION
                    || conditionStep.ConditionType == Common.ConditionStep.type.VALUE
                    || conditionStep.ConditionType == Common.ConditionStep.type.GLOBLE_SET
                    )
                    && row.Cells[colIfFunc.Name].Value != null && !string.IsNullOrWhiteSpace(row.Cells[colIfFunc.Name].Value.ToString()))
                {
                    conditionStep.FuncParam = row.Cells[colIfFunc.Name].Value as Common.IfFuncationParam;
                    conditionStep.Function = conditionStep.FuncParam.Function;
                }
                else
                {
                    conditionStep.Function = Common.ConditionStep.FuncType.NULL;
                    conditionStep.FuncParam = null;
                }
                ifGoto.Add(conditionStep);
            }

            // This rule is checked on the collected list, so skipped blank rows do not count. The
            // last row that has a type may not use BACK_NEXT_LINE, because no row follows it.
            if (ifGoto.Count > 0 && ifGoto[ifGoto.Count - 1].JumpLine == Common.ConditionStep.jumpType.BACK_NEXT_LINE)
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.canNotAndLastRow);
                return null;
            }
            // The cross-row checks below run only after every row has been built, so per-row
            // errors are always reported first. listNameRecord keeps the expression names seen so
            // far and listIDRecord keeps the global variable user IDs, so duplicates can be
            // detected.
            List<Common.Expression.ValueType> listIDRecord = new List<Common.Expression.ValueType>();
            List<string> listNameRecord = new List<string>();
            for (int iLoop = 0; iLoop < ifGoto.Count; iLoop++)
            {
                Common.ConditionStep step = ifGoto[iLoop];
                // No condition may jump to the step it belongs to.
                if ((int)step.JumpLine == _stepID)
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.ifCanNotJumpCurrLine);
                    return null;
                }
                // A CC_TIME row is accepted only if it uses BACK_NEXT_LINE itself or the row
                // before it does. As the first row, it must use BACK_NEXT_LINE itself.
                if (step.ConditionType == Common.ConditionStep.type.CC_TIME)
                {
                    if (step.JumpLine != Common.ConditionStep.jumpType.BACK_NEXT_LINE && (iLoop == 0
                        || ifGoto[iLoop - 1].JumpLine != Common.ConditionStep.jumpType.BACK_NEXT_LINE))
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.ifDurationTimeErr);
                        return null;
                    }
                }
                // Expression names must be unique across two groups of rows: EXPRESSION rows, and
                // GLOBLE_SET or VALUE rows in GLOBLE_EXPRESSION_SET mode. Two such rows with the
                // same ExpressionName are rejected at the second one.
                if (step.ConditionType == Common.ConditionStep.type.EXPRESSION
                    || (step.ConditionType == Common.ConditionStep.type.GLOBLE_SET
                    || step.ConditionType == Common.ConditionStep.type.VALUE) && step.GlobleType == Common.ConditionStep.SetType.GLOBLE_EXPRESSION_SET
                    )
                {
                    if (listNameRecord.Contains(step.ExpressionName))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.expressionNameRepeat, step.ExpressionName));
                        return null;
                    }
                    listNameRecord.Add(step.ExpressionName);
                }
                // Only rows in GLOBLE_REF_SET mode record their GlobleVarUserID, so a target ID
                // may appear at most once among reference-set rows. Expression-set rows are not
                // counted in this check.
                if (step.ConditionType == Common.ConditionStep.type.GLOBLE_SET || step.ConditionType == Common.ConditionStep.type.VALUE)
                {
                    if (step.GlobleType == Common.ConditionStep.SetType.GLOBLE_REF_SET)
                    {
                        if (listIDRecord.Contains(step.GlobleVarUserID))
                        {
                            System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.globleUserIDRepeat, step.GlobleVarUserID));
                            return null;
                        }
                        listIDRecord.Add(step.GlobleVarUserID);
                    }
                }
            }
            return ifGoto;
        }
        /// <summary>
        /// 编辑事件
        /// </summary>
        private void dataGridViewIf_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The clicked column and the row's condition type together pick the editor. Each
            // editor is modal, and on OK it writes its result into the fill or compare-value cell,
            // the cells GetIfValue reads. Any exception is logged and swallowed, so a bad cell
            // value does not end the event with an unhandled error.
            try
            {
                // A negative row index means the column header was double-clicked.
                if (e.RowIndex < 0)
                {
                    return;
                }
                System.Windows.Forms.DataGridViewRow row = dataGridViewIf.Rows[e.RowIndex];
                if (row.Cells[colIfValueType.Index].Value == null)
                {
                    return;
                }
                Common.ConditionStep.type condType = Common.ConditionStep.TextToType(row.Cells[colIfValueType.Index].Value.ToString());
                // 编辑条件工步表达式
                if (condType == Common.ConditionStep.type.EXPRESSION || condType == Common.ConditionStep.type.GLOBLE_SET)
                {
                    // EXPRESSION rows open the expression dialog only from the fill column.
                    // GLOBLE_SET rows open it from any column to the right of the type column.
                    if (e.ColumnIndex == colIfFill.Index || (condType == Common.ConditionStep.type.GLOBLE_SET && e.ColumnIndex > colIfValueType.Index))
                    {
                        ExpressionWnd expWnd = new ExpressionWnd();
                        expWnd.EnableEdit = EnableEdit;
                        expWnd.IsGrobleSet = (condType == Common.ConditionStep.type.GLOBLE_SET) ? true : false;
                        // The dialog is prefilled according to the stored object's own
                        // ConditionType, not the row's current type. A stored object of any other
                        // type leaves the dialog empty.
                        Common.ConditionStep ifExp = row.Cells[colIfFill.Name].Value as Common.ConditionStep;
                        if (ifExp != null)
                        {
                            if (ifExp.ConditionType == Common.ConditionStep.type.EXPRESSION)
                            {
                                expWnd.ExpressionName = ifExp.ExpressionName;
                                expWnd.ExpressionValue = ifExp.Expression;
                            }
                            else if (ifExp.ConditionType == Common.ConditionStep.type.GLOBLE_SET)
                            {
                                // Expression.Key turns a stored variable ID into the text the
                                // dialog shows. KeyToType, used after OK, turns the dialog text
                                // back into an ID.
                                expWnd.GrobalName = Common.Expression.Key(ifExp.GlobleVarUserID);
                                expWnd.SetType = ifExp.GlobleType;
                                if (ifExp.GlobleType == Common.ConditionStep.SetType.GLOBLE_REF_SET)
                                {
                                    expWnd.ExpressionName = Common.Expression.Key(ifExp.ISGlobleVarID);
                                }
                                else
                                {
                                    expWnd.ExpressionName = ifExp.ExpressionName;
                                    expWnd.ExpressionValue = ifExp.Expression;
                                }
                            }
                        }
                        // With editing disabled the dialog still opens for viewing, but its result
                        // is discarded. On OK, a new ConditionStep replaces the cell value instead
                        // of updating the old one, so fields from a previous set mode do not
                        // survive a mode change.
                        if (expWnd.ShowDialog() == DialogResult.OK && EnableEdit)
                        {
                            ifExp = new Common.ConditionStep();
                            ifExp.ConditionType = condType;
                            if (ifExp.ConditionType == Common.ConditionStep.type.EXPRESSION)
                            {
                                ifExp.ExpressionName = expWnd.ExpressionName;
                                ifExp.Expression = expWnd.ExpressionValue;
                            }
                            else if (ifExp.ConditionType == Common.ConditionStep.type.GLOBLE_SET)
                            {
                                ifExp.GlobleVarUserID = Common.Expression.KeyToType(expWnd.GrobalName);
                                ifExp.GlobleType = expWnd.SetType;
                                if (ifExp.GlobleType == Common.ConditionStep.SetType.GLOBLE_REF_SET)
                                {
                                    ifExp.ISGlobleVarID = Common.Expression.KeyToType(expWnd.ExpressionName);
                                }
                                else
                                {
                                    ifExp.ExpressionName = expWnd.ExpressionName;
                                    ifExp.Expression = expWnd.ExpressionValue;
                                }
                            }
                            row.Cells[colIfFill.Name].Value = ifExp;
                            row.Cells[colIfFill.Name].ToolTipText = ifExp.Expression;
                        }
                    }
                }
                else if (condType == Common.ConditionStep.type.VALUE)
                {
                    // VALUE rows use two editors. The fill column opens the expression dialog,
                    // always in global-set mode, and the compare-value column opens the variable
                    // picker.
                    if (e.ColumnIndex == colIfFill.Index)
                    {
                        ExpressionWnd expWnd = new ExpressionWnd();
                        expWnd.EnableEdit = EnableEdit;
                        expWnd.IsGrobleSet = true;
                        // Unlike the EXPRESSION branch, the prefill here does not check the stored
                        // object's ConditionType.
                        Common.ConditionStep ifExp = row.Cells[colIfFill.Name].Value as Common.ConditionStep;
                        if (ifExp != null)
                        {
                            expWnd.GrobalName = Common.Expression.Key(ifExp.GlobleVarUserID);
                            expWnd.SetType = ifExp.GlobleType;
                            if (ifExp.GlobleType == Common.ConditionStep.SetType.GLOBLE_REF_SET)
                            {
                                expWnd.ExpressionName = Common.Expression.Key(ifExp.ISGlobleVarID);
                            }
                            else
                            {
                                expWnd.ExpressionName = ifExp.ExpressionName;
                                expWnd.ExpressionValue = ifExp.Expression;
                            }
                        }
                        if (expWnd.ShowDialog() == DialogResult.OK && EnableEdit)
                        {
                            ifExp = new Common.ConditionStep();
                            ifExp.ConditionType = condType;
                            ifExp.GlobleVarUserID = Common.Expression.KeyToType(expWnd.GrobalName);
                            ifExp.GlobleType = expWnd.SetType;
                            if (ifExp.GlobleType == Common.ConditionStep.SetType.GLOBLE_REF_SET)
                            {
                                ifExp.ISGlobleVarID = Common.Expression.KeyToType(expWnd.ExpressionName);
                            }
                            else
                            {
                                ifExp.ExpressionName = expWnd.ExpressionName;
                                ifExp.Expression = expWnd.ExpressionValue;
                            }
                            row.Cells[colIfFill.Name].Value = ifExp;
                            row.Cells[colIfFill.Name].ToolTipText = ifExp.Expression;
                        }
                    }
                    else if (e.ColumnIndex == colIfCompareValue.Index)
                    {
                        // Without edit rights the variable picker is not opened at all, not even
                        // for viewing.
                        if (!_enableEdit)
                        {
                            return;
                        }
                        AnalyticThrowDataWnd throwWnd = new AnalyticThrowDataWnd();
                        if (row.Cells[colIfCompareValue.Index].Value != null)
                        {
                            // The existing text is split the same way as in GetIfValue: the first
                            // character is the variable type and the rest is its number. A
                            // non-numeric rest throws, and the catch below logs it.
                            string str = row.Cells[colIfCompareValue.Index].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(str))
                            {
                                string varType = str.Substring(0, 1);
                                UInt16 varNumber = Convert.ToUInt16(str.Substring(1));
                                throwWnd.VarType = varType[0];
                                throwWnd.VarNumber = varNumber;
                            }
                        }
                        if (throwWnd.ShowDialog() == DialogResult.OK)
                        {
                            // The picker's result is stored as the type character followed by the
                            // number. This is the text GetIfValue later splits back apart.
                            string value = string.Format("{0}{1}", throwWnd.VarType, throwWnd.VarNumber);
                            row.Cells[colIfCompareValue.Index].Value = value;
                        }
                    }
                }
                // 编辑条件工步辅助通道ID
                else
                {
                    // For aux rows, the fill column opens the channel picker and the handler
                    // returns right after it. Double-clicks on other columns of an aux row match
                    // none of the branches below.
                    if ((e.ColumnIndex == colIfFill.Index))
                    {
                        if (condType == Common.ConditionStep.type.AUX_TEMP || condType == Common.ConditionStep.type.AUX_HUMIDITY)
                        {
                            SelectAuxID dialog = new SelectAuxID();
                            dialog.Chl = CurrChl;
                            dialog.CndType = condType;
                            if (row.Cells[colIfFill.Name].Value != null)
                            {
                                // The current channel text is handed to the dialog. On OK the
                                // chosen ID is written back as text, which GetIfValue later
                                // converts with int.Parse.
                                dialog.CurrChlID = row.Cells[colIfFill.Name].Value.ToString();
                            }
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                row.Cells[colIfFill.Name].Value = dialog.CurrChlID;
                            }
                            return;
                        }
                    }

                    // 编辑条件工步水路参数
                    if (condType == Common.ConditionStep.type.WATER && e.ColumnIndex > colIfValueType.Index)
                    {
                        WaterParamWnd waterWnd = new WaterParamWnd();
                        waterWnd.SysUnit = _sysConfig.SysUnit;
                        waterWnd.WaterParamm = row.Cells[colIfCompareValue.Index].Value as Common.WaterParam;
                        if (waterWnd.ShowDialog() == DialogResult.OK)
                        {
                            row.Cells[colIfCompareValue.Index].Value = waterWnd.WaterParamm;
                        }
                    }
                    // 编辑条件环境参数
                    else if (condType == Common.ConditionStep.type.ENVIRONMENT && e.ColumnIndex > colIfValueType.Index)
                    {
                        EnvironmentWnd envWnd = new EnvironmentWnd();
                        envWnd.SysConfig = _sysConfig;
                        envWnd.Environment = row.Cells[colIfCompareValue.Index].Value as Common.EnvironmentParam;
                        if (envWnd.ShowDialog() == DialogResult.OK)
                        {
                            row.Cells[colIfCompareValue.Index].Value = envWnd.Environment;
                        }
                    }
                    //编辑BMS触发下发信号
                    else if (condType == Common.ConditionStep.type.BMS_TRIGGER_SENDSIGNAL && e.ColumnIndex > colIfValueType.Index)
                    {
                        BmsTriggerSendSignalWnd triggerSignalWnd = new BmsTriggerSendSignalWnd();
                        // The dialog's signal list holds the DBC goto entries followed by the
                        // SMBus goto entries.
                        triggerSignalWnd.EditType = Common.BmsTriggerSendSignal.SrcType.BmsCondStep;
                        // A copy of the DBC list, so AddRange does not append the SMBus items to
                        // ListDbcGotoStr itself on every double-click.
                        triggerSignalWnd.listGotoSignal = new List<string>(ListDbcGotoStr);
                        triggerSignalWnd.listGotoSignal.AddRange(ListSmbusGotoStr);
                        triggerSignalWnd.EnableEdit = EnableEdit;
                        triggerSignalWnd.BmsSendSignal = row.Cells[colIfCompareValue.Index].Value as Common.BmsTriggerSendSignal;
                        if (triggerSignalWnd.ShowDialog() == DialogResult.OK)
                        {
                            row.Cells[colIfCompareValue.Index].Value = triggerSignalWnd.BmsSendSignal;
                        }
                    }
                    //编辑电压变化率
                    else if (condType == Common.ConditionStep.type.VOLT_RATE)
                    {
                        // Rate editors open from the operator, compare-value or fill column, with
                        // a unit type that matches the row's rate kind. The resulting RateParam
                        // always goes into the compare-value cell.
                        if (e.ColumnIndex == colIfOperator.Index || e.ColumnIndex == colIfCompareValue.Index || e.ColumnIndex == colIfFill.Index)
                        {
                            RateParamWnd rateParamWnd = new RateParamWnd();
                            rateParamWnd.UnitType = Common.Unit.type.VOLT_RATE;
                            rateParamWnd.Param = row.Cells[colIfCompareValue.Index].Value as Common.RateParam;
                            if (rateParamWnd.ShowDialog() == DialogResult.OK)
                            {
                                row.Cells[colIfCompareValue.Index].Value = rateParamWnd.Param;
                            }
                        }
                    }
                    //编辑温度变化率
                    else if (condType == Common.ConditionStep.type.TEMP_RATE)
                    {
                        if (e.ColumnIndex == colIfOperator.Index || e.ColumnIndex == colIfCompareValue.Index || e.ColumnIndex == colIfFill.Index)
                        {
                            RateParamWnd rateParamWnd = new RateParamWnd();
                            rateParamWnd.UnitType = Common.Unit.type.TEMP_RATE;
                            rateParamWnd.Param = row.Cells[colIfCompareValue.Index].Value as Common.RateParam;
                            if (rateParamWnd.ShowDialog() == DialogResult.OK)
                            {
                                row.Cells[colIfCompareValue.Index].Value = rateParamWnd.Param;
                            }
                        }
                    }
                    //编辑压力变化率
                    else if (condType == Common.ConditionStep.type.PRESS_RATE)
                    {
                        if (e.ColumnIndex == colIfOperator.Index || e.ColumnIndex == colIfCompareValue.Index || e.ColumnIndex == colIfFill.Index)
                        {
                            RateParamWnd rateParamWnd = new RateParamWnd();
                            rateParamWnd.UnitType = Common.Unit.type.PRESS_RATE;
                            rateParamWnd.Param = row.Cells[colIfCompareValue.Index].Value as Common.RateParam;
                            if (rateParamWnd.ShowDialog() == DialogResult.OK)
                            {
                                row.Cells[colIfCompareValue.Index].Value = rateParamWnd.Param;
                            }
                        }
                    }
                    //编辑PLC条件
                    else if (condType == Common.ConditionStep.type.PlcCnd)
                    {
                        // PLC conditions open only from the compare-value or fill column, and the
                        // edited PlcStatusCond is stored in the compare-value cell.
                        if (e.ColumnIndex == colIfCompareValue.Index || e.ColumnIndex == colIfFill.Index)
                        {
                            PlcConditionWnd plcWnd = new PlcConditionWnd();
                            plcWnd.Param = row.Cells[colIfCompareValue.Index].Value as Common.PlcStatusCond;
                            if (plcWnd.ShowDialog() == DialogResult.OK)
                            {
                                row.Cells[colIfCompareValue.Index].Value = plcWnd.Param;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 添加行时的处理
        /// </summary>
        private void dataGridViewIf_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The handler always works on the grid's last row, even when the event reports several
            // added rows. It makes that row's operator, compare-value and goto cells read-only.
            // Exceptions are logged and swallowed.
            try
            {
                System.Windows.Forms.DataGridViewRow row = dataGridViewIf.Rows[dataGridViewIf.RowCount - 1];
                row.Cells[colIfOperator.Name].ReadOnly = true;
                row.Cells[colIfCompareValue.Name].ReadOnly = true;
                row.Cells[colIfGoto.Name].ReadOnly = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion //控件事件

        #region    初始化子窗口
        /// <summary>
        /// 初始化大气压
        /// </summary>
        private void InitAtlPrtWnd()
        {
            // AtlPrtItem is a Form, so TopLevel must be false before it is added to panelAtlPrt;
            // WinForms throws if a top-level control is added to another control's collection.
            this._atlPrtWnd = new AtlPrtItem(this._stepType, this._enableEdit, true);
            this._atlPrtWnd.TopLevel = false;
            this.panelAtlPrt.Controls.Add(this._atlPrtWnd);
            //没有使用权的时候不显示开启关闭
            if (!this._enableEdit && this._otherValue.AtlPrt != null)
            {
                if (this._otherValue.AtlPrt.Safe.GetValidItemCount() > 0)
                {
                    this._atlPrtWnd.HasSafe = true;
                }
                if (this._otherValue.AtlPrt.Safe.GetValidSafe2Count() > 0)
                {
                    this._atlPrtWnd.HasSafe2 = true;
                }
                _atlPrtWnd.HasSafeGroup = this._otherValue.AtlPrt.Safe.HasSafeGroup();
            }
            this._atlPrtWnd.Dock = DockStyle.Fill;
            this._atlPrtWnd.Init(this._sysConfig.sysSet.StartModee, false);
            this._atlPrtWnd.Show();
            // When _otherValue.AtlPrt is null, the child still receives an empty StepAtlPrt, so
            // SetPrt is always called with a non-null object.
            Common.StepAtlPrt stepAtl = new Common.StepAtlPrt();
            if (this._otherValue.AtlPrt != null)
            {
                stepAtl.Atl = this._otherValue.AtlPrt;
            }
            this._atlPrtWnd.SetPrt(stepAtl);
        }
        #endregion

        #region    DBC编辑器
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitDBCCombBox()
        {
            // Items are appended without clearing first, so calling this method twice would list
            // every entry twice. If an exception occurs it is logged, and the columns keep
            // whatever was added before it.
            try
            {
                // The ENVIRONMENT type text is added ahead of the DBC signal strings, and only
                // when at least one such string exists. With an empty list, the column gets no
                // ENVIRONMENT entry.
                ListDbcIfStr = GetDbcIfStr();
                if (ListDbcIfStr.Count > 0)
                {
                    this.colDBCSignal.Items.Add(Common.ConditionStep.Text(Common.ConditionStep.type.ENVIRONMENT));
                }
                foreach (var item in ListDbcIfStr)
                {
                    this.colDBCSignal.Items.Add(item);
                }
                // The BMS trigger entry appears if either the DBC goto list or the SMBus goto list
                // has entries. This matches the combined list that the double-click editor hands
                // to BmsTriggerSendSignalWnd.
                if (ListDbcGotoStr.Count > 0 || ListSmbusGotoStr.Count>0)
                {
                    this.colDBCSignal.Items.Add(Common.ConditionStep.Text(Common.ConditionStep.type.BMS_TRIGGER_SENDSIGNAL));
                }
                // Operators come from AllCompareType and jump targets from DefaultJumpType, both
                // fixed lists independent of the DBC content.
                foreach (Common.CompareBase.compareType item in Common.CompareBase.AllCompareType)
                {
                    colDBCOperator.Items.Add(Common.CompareBase.Text(item));
                }
                foreach (Common.ConditionStep.jumpType item in Common.ConditionStep.DefaultJumpType)
                {
                    colDBCGoto.Items.Add(Common.ConditionStep.Text(item));
                }
            }catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
