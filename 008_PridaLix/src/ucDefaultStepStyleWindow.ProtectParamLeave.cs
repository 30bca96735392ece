/*
 * Handles edits in the default step-style editor. Focus-leave handlers read protection limits
 * typed into text boxes and store them in the step that matches the selected list row. Click
 * handlers open a variable picker and write the chosen name into a list cell, and for some columns
 * into the row data and step data. Two check boxes set or clear bits of the step's current mode.
 * All handlers share m_currRow, the parallel lists m_dataAdv and m_stepTCfg, and m_bReadOnly. When
 * a protection entry is empty or fails its number check, most handlers fall back to a
 * per-step-type default from m_defPrmPrt, or to fDefaultValue when that default is too small.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        private void setPulsePosParam(StepInfoT stepInfo)
        {
        }
        private void setMeasurePosParam(StepInfoT stepInfo)
        {
        }

        /// <summary>
        /// Makes the main-channel condition, temperature and record-parameter groups visible and
        /// enabled. The two buttons btnParamToStepType and btnPrtParamToAll are enabled only when
        /// bReadOnlye is false.
        /// </summary>
        private void showStepPos(int posIdx, bool bReadOnlye)
        {
            gpbMainChlCondCfg.Visible = true;
            gpbTemp.Visible = true;
            gpbRecordPrm.Visible = true;
            gpbMainChlCondCfg.Enabled = true;
            gpbTemp.Enabled = true;
            gpbRecordPrm.Enabled = true;
            // In read-only mode the three groups stay enabled; only the two buttons change with
            // the flag.
            if (bReadOnlye)
            {
                btnParamToStepType.Enabled = false;
                btnPrtParamToAll.Enabled = false;
            }
            else
            {
                btnParamToStepType.Enabled = true;
                btnPrtParamToAll.Enabled = true;
                
            }
        }

        /// <summary>
        /// Resets the position-parameter area. It clears it through ClearComPosParam, then disables
        /// the same three groups and two buttons that showStepPos turns on. In this file,
        /// showStepPos is the call that enables them again.
        /// </summary>
        private void refreshAllPosParam()
        {
            // Clearing runs before the groups are disabled, so the controls are already emptied
            // when they turn grey.
            ClearComPosParam();

            gpbMainChlCondCfg.Enabled = false;
            gpbTemp.Enabled = false;
            gpbRecordPrm.Enabled = false;
            btnParamToStepType.Enabled = false;
            btnPrtParamToAll.Enabled = false;
        }
        /// <summary>
        /// Commits an in-place cell editor. The TextBox's Tag holds the list sub-item being edited,
        /// and the trimmed text is copied into it. A null e hides the box before the copy. After
        /// the copy, hideDynamicCtrls runs and focus goes back to the list whatever the sender was.
        /// </summary>
        private void TextBox_MouseWheel(object sender, EventArgs e)
        {
            // Only a TextBox sender is committed; any other sender skips straight to hiding the
            // dynamic controls.
            if (sender is TextBox) {
                TextBox txtBox = (TextBox)sender;

                // A null e is the case in which the box is hidden and focus moves before the
                // commit; with a real event the box is left to hideDynamicCtrls below.
                if (e == null)
                {
                    txtBox.Visible = false;  //如果是鼠标滚轮事件
                    listDftStyleStepCfg.Focus();    //隐藏TextBox后会触发LV的MouseMove,主动降低焦点至LV上避免状态栏被修改
                }
                // Leading and trailing spaces never reach the cell: an entry of "  3.5 " is stored
                // as "3.5".
                String str = txtBox.Text;
                str = str.Trim();
                (txtBox.Tag as ListViewItem.ListViewSubItem).Text = str;
            }

            // Runs for every sender, so any other dynamic editor that is showing is hidden as
            // well.
            hideDynamicCtrls();
            listDftStyleStepCfg.Focus();    //隐藏TextBox后会触发LV的MouseMove,主动降低焦点至LV上避免状态栏被修改
        }

        /// <summary>
        /// Opens the variable picker for the cell at m_currRow and m_currClm, but only when called
        /// within uTimerOut of the stamp in u64TimeStepParam. The chosen name is written into the
        /// cell in red. For column 4, the row's m_dataAdv entry and the step's control parameter
        /// are also switched to the chosen variable's ID.
        /// </summary>
        private void itxtStepParam_Click(object sender, EventArgs e)
        {
            // Passed by ref to gGetParamNameIDBywinSel below.
            string sErrInfo = "";

            // Example: with uTimerOut of 500 and a stamp 300 units old, the picker opens; at 600
            // units old the call does nothing. The stamp is zeroed at once, so a later call needs
            // a fresh stamp to open the picker again.
            if (GetCurrentTimeUnix() - u64TimeStepParam <= uTimerOut)
            {
                u64TimeStepParam = 0;
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[m_currRow];
                ConstomVarS selVar = mainForm.m_AddConstomVarS;
                // The picker is built from mainForm's message sub-packs, custom variables and DBC
                // mode, so its choices follow mainForm's current lists.
                winFromSelConstom m_winSel = new winFromSelConstom(mainForm.m_MsgSubPackTAddS, selVar, mainForm.m_btVarDBCMode, 1);
                m_winSel.StartPosition = FormStartPosition.CenterParent;
                if (DialogResult.OK == m_winSel.ShowDialog())//插入条件时选择变量类型会强制选择，有可能调用者传入的空对象!=null对象，而m_winSel没有对象，这种情况会crash
                {
                    // Nothing is written unless the picker reports a selection and the editor is
                    // not read-only. A read-only editor can still open the picker but changes no
                    // text or data.
                    if (m_winSel.m_bSelSta && false == m_bReadOnly)
                    {
                        // m_bAuxVar selects between two paths. One takes a custom variable (mode
                        // 1) or a message sub-pack (mode 2). The other takes the auxiliary name in
                        // strAuxName.
                        if (false == m_winSel.m_bAuxVar)
                        {
                            if (1 == m_winSel.m_btMode)
                            { 
                                ConstomVar varSel = m_winSel.m_ConstomSel;
                                if (false == m_bReadOnly)
                                {
                                    // If the row has fewer sub-items than m_currClm + 1, the name
                                    // is appended instead. It lands in column m_currClm only when
                                    // the row has exactly m_currClm sub-items, e.g. 4 sub-items
                                    // with column 4.
                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new String(varSel.m_vcchName);
                                    else
                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new String(varSel.m_vcchName));
                                    // Red text is applied after a name is placed from either mode.
                                    listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = Color.FromArgb(255, 0, 0);
                                }
                            }
                            else if (2 == m_winSel.m_btMode)
                            {
                                 // Mode 2 follows mode 1 but takes the name from the selected
                                 // message sub-pack.
                                 MsgSubPackT varSel = m_winSel.m_MsgSubPack;
                                 if (false == m_bReadOnly)
                                 {
                                     if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                         listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new String(varSel.m_vcchName);
                                     else
                                         listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new String(varSel.m_vcchName));
                                     listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = Color.FromArgb(255, 0, 0);
                                 }
                            }
                            if (false == m_bReadOnly)
                            {
                                // The row's entry is read, changed and then assigned back at index
                                // m_currRow.
                                ITEM_VALUE_SINGLE stAdv = m_dataAdv[m_currRow];
                                ListViewItem.ListViewSubItem lisItem = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];
                                // Only column 4 updates data; a pick in any other column changes
                                // just the cell's text and colour.
                                if (4 == m_currClm)//设备变量不会出现在结束条件中
                                {
                                    // The literal value is zeroed and m_bModeArgValueSetVar is set
                                    // for this row.
                                    stAdv.modeArgValue = 0.0;
                                    stAdv.m_bModeArgValueSetVar = true;
                                    m_dataAdv[m_currRow] = stAdv;
                                    // The control parameter ends up holding the ID that
                                    // gGetParamNameIDBywinSel returns for the picker's selection,
                                    // with boCtlParamValType true.
                                    stepInfo.dwCtlParam = 0;
                                    stepInfo.boCtlParamValType = true;
                                    stepInfo.dwCtlParam = gGetParamNameIDBywinSel(ref m_winSel, ref sErrInfo);
                                    // Redraws the cell with the click back colour through
                                    // editStepParamValueItem.
                                    editStepParamValueItem(lisItem, m_clkTxtBackColor);
                                }
                            }                         
                        }
                        else
                        {
                            // The auxiliary path writes strAuxName without the sub-item count
                            // check used above, so the row must already have a column m_currClm.
                            listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = m_winSel.strAuxName;
                            ListViewItem.ListViewSubItem lisItem = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];
                            // For column 4 the cell is redrawn, but neither m_dataAdv nor stepInfo
                            // receives anything on the auxiliary path.
                            if (4 == m_currClm)//设备变量不会出现在结束条件中
                            {
                                editStepParamValueItem(lisItem, m_clkTxtBackColor);
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Stop-condition counterpart of itxtStepParam_Click, gated by u64TimeStopOpr. Data is
        /// updated only for column 7, and only when the row's bitMap has the pos_endCond bit. The
        /// chosen ID goes to the row's endCondValVarID and to the step's first stop condition.
        /// </summary>
        private void itxtStopOpr_Click(object sender, EventArgs e)
        {
            string sErrInfo = "";

            // Same time-window rule as the step-parameter picker, but with its own stamp, so each
            // picker has its own window.
            if (GetCurrentTimeUnix() - u64TimeStopOpr <= uTimerOut)
            {
                u64TimeStopOpr = 0;
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[m_currRow];
                ConstomVarS selVar = mainForm.m_AddConstomVarS;
                // The picker is built with the same arguments as in the step-parameter handler, so
                // both cells offer the same variable lists.
                winFromSelConstom m_winSel = new winFromSelConstom(mainForm.m_MsgSubPackTAddS, selVar, mainForm.m_btVarDBCMode, 1);
                m_winSel.StartPosition = FormStartPosition.CenterParent;
                if (DialogResult.OK == m_winSel.ShowDialog())//插入条件时选择变量类型会强制选择，有可能调用者传入的空对象!=null对象，而m_winSel没有对象，这种情况会crash
                {
                    if (m_winSel.m_bSelSta && false == m_bReadOnly)
                    {
                        // The split into modes 1 and 2 and the auxiliary path is the same as in
                        // the step-parameter picker.
                        if (false == m_winSel.m_bAuxVar)
                        {
                            if (1 == m_winSel.m_btMode)
                            {
                                ConstomVar varSel = m_winSel.m_ConstomSel;
                                if (false == m_bReadOnly)
                                {
                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new String(varSel.m_vcchName);
                                    else
                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new String(varSel.m_vcchName));
                                    listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = Color.FromArgb(255, 0, 0);
                                }
                            }
                            else if (2 == m_winSel.m_btMode)
                            {
                                MsgSubPackT varSel = m_winSel.m_MsgSubPack;
                                if (false == m_bReadOnly)
                                {
                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new String(varSel.m_vcchName);
                                    else
                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new String(varSel.m_vcchName));
                                    listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = Color.FromArgb(255, 0, 0);
                                }
                            }
                            if (false == m_bReadOnly)
                            {
                                // Row data is read only after the cell text is set, so lisItem
                                // below refers to the sub-item just written.
                                ITEM_VALUE_SINGLE stAdv = m_dataAdv[m_currRow];
                                ListViewItem.ListViewSubItem lisItem = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];
                                // Example: in column 7, a bitMap without the pos_endCond bit
                                // leaves m_dataAdv and stepInfo untouched; only the cell text and
                                // colour change.
                                if (7 == m_currClm && (0 != (bts_single_new.pos_endCond & stAdv.bitMap)))//设备变量不会出现在结束条件中
                                {
                                    stAdv.endCondValue = 0.0;
                                    stAdv.m_bEndCondValueSetVar = true;
                                    // The new selection's ID goes into endCondValVarID and the
                                    // step's end-condition ID alike.
                                    // Only the first stop condition, index 0, is edited.
                                    stAdv.endCondValVarID = gGetParamNameIDBywinSel(ref m_winSel, ref sErrInfo);
                                    m_dataAdv[m_currRow] = stAdv;
                                    // A zero value with m_bEndCondValueType true matches the flags
                                    // set on the row entry just above.
                                    stepInfo.m_vcStopParamS.m_vcStopCondParam[0].endCondValue = 0.0;
                                    stepInfo.m_vcStopParamS.m_vcStopCondParam[0].m_bEndCondValueType = true;
                                    stepInfo.m_vcStopParamS.m_vcStopCondParam[0].endCondValID = stAdv.endCondValVarID;
                                    editStopCondValueItem(lisItem, m_clkTxtBackColor);
                                }
                            }
                        }
                        else
                        {
                            // Auxiliary names are written to the cell with no data update, as in
                            // the step-parameter handler.
                            listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = m_winSel.strAuxName;
                            ListViewItem.ListViewSubItem lisItem = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];
                            if (7 == m_currClm) //设备变量不会出现在结束条件中
                            {
                                editStopCondValueItem(lisItem, m_clkTxtBackColor);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the pressed button and the cursor position in the list's client coordinates. The
        /// position comes from Control.MousePosition at handling time, not from e.Location.
        /// </summary>
        private void listDftStyleStepCfg_MouseDown(object sender, MouseEventArgs e)
        {
            m_MouseButton = e.Button;
            m_PointMouse = listDftStyleStepCfg.PointToClient(Control.MousePosition);
        }
        /// <summary>
        /// Sets or clears bit 0 of the selected step's dwStepCurrMode to match cBoxRateStatic. It
        /// first refuses, with a message, when no valid row is selected or the row is a condition
        /// step.
        /// </summary>
        private void cBoxRateCurr_CheckedChanged(object sender, EventArgs e)
        {
            // All three refusals show the same message: a negative row, a row past the end of
            // m_stepTCfg, and a condition-type row.
            if (m_currRow < 0)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SelectMainStepFirst));
                return;
            }

            if (m_currRow >= m_stepTCfg.Count())
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SelectMainStepFirst));
                return;
            }

            // Rows of type stConditionAdd or stCondition are rejected before dwStepCurrMode is
            // read.
            if (m_stepTCfg[m_currRow].btStepType == EnumStepType.stConditionAdd 
                || m_stepTCfg[m_currRow].btStepType == EnumStepType.stCondition)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SelectMainStepFirst));
                return;
            }

            // The state comes from cBoxRateStatic, not from the sender, so a direct call also
            // works.
            bool bStatic = cBoxRateStatic.Checked;
            uint dwStepCurrMode = m_stepTCfg[m_currRow].dwStepCurrMode;
            if (bStatic == false)
            {
                // Example: mode 3 with the box unchecked becomes 3 & 0xFFFFFFFE = 2; mode 2
                // checked becomes 3. All other bits are kept.
                dwStepCurrMode &= 0xFFFFFFFE;
            }
            else
            {
                dwStepCurrMode |= 0x01;
            }

            // The new mode takes effect only through this assignment into m_stepTCfg[m_currRow].
            m_stepTCfg[m_currRow].dwStepCurrMode = dwStepCurrMode;
        }
        /// <summary>
        /// Same guards and flow as the static handler, but driven by CBoxRateDynamic and bit 1.
        /// </summary>
        private void CBoxAutoCurr_CheckedChanged(object sender, EventArgs e)
        {
            if (m_currRow < 0)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SelectMainStepFirst));
                return;
            }

            if (m_currRow >= m_stepTCfg.Count())
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SelectMainStepFirst));
                return;
            }

            if (m_stepTCfg[m_currRow].btStepType == EnumStepType.stConditionAdd
                || m_stepTCfg[m_currRow].btStepType == EnumStepType.stCondition)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SelectMainStepFirst));
                return;
            }

            bool bDynamic = CBoxRateDynamic.Checked;
            uint dwStepCurrMode = m_stepTCfg[m_currRow].dwStepCurrMode;
            if (bDynamic == false)
            {
                // Example: mode 3 unchecked gives 3 & 0xFFFFFFFD = 1; mode 1 checked gives 3. Bit
                // 0 is never touched here, so the two check boxes act on separate bits.
                dwStepCurrMode &= 0xFFFFFFFD;
            }
            else
            {
                dwStepCurrMode |= 0x02;
            }

            m_stepTCfg[m_currRow].dwStepCurrMode = dwStepCurrMode;
        }
        /// <summary>
        /// Stores the voltage upper protection typed in itxtBoxPrtVoltUpper into the step whose ID
        /// matches the selected row. A valid number is converted with mainForm's voltage unit. An
        /// empty or non-numeric entry falls back to the charge, discharge or rest default in
        /// m_defPrmPrt. It falls back to fDefaultValue when that default's magnitude does not
        /// exceed fDefPrmVal or the step is of another type.
        /// </summary>
        private void itxtBoxPrtVoltUpper_Leave(object sender, EventArgs e)
        {
            // Nothing happens until m_bInitStep is true.
            if (m_bInitStep == false)
                return;

            if (m_currRow < 0)//下发步之前
                return;

            int dwStepID = -1, index = -1;
            // Both parallel lists must contain the row; if either is shorter, the handler does
            // nothing.
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                dwStepID = m_dataAdv[m_currRow].dwStepID;
                // The step is found by dwStepID, not by m_currRow, and SearchStepLineNo's result
                // is used as one-based. A result of 3 selects m_stepTCfg[2]; a result of 0 or less
                // returns.
                index = SearchStepLineNo(dwStepID);
                if (index - 1 < 0)
                {
                    return;
                }
                // Unit settings are read once here and used both to parse the entry and to format
                // any default shown back.
                ChlParamUnitVal chlUnit = mainForm.m_ParamUnit;
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[index - 1];

                String strVal = itxtBoxPrtVoltUpper.Text.Trim();
                bool bErr = false;
                // A whitespace-only entry trims to empty and takes the default path.
                if ("" != strVal)
                {
                    bool bPlusNum = Misc.IsMinusNumber(strVal);
                    // The edited flag is set for any non-empty entry, even one that then fails the
                    // number check.
                    m_bStepFileEdit = true;
                    if (true == bPlusNum)
                    {
                        // A typed number clears the parameter ID and its type flag before the
                        // value is stored.
                        stepInfo.dwPrtVoltUpper = 0;
                        stepInfo.boPrtVoltUpperType = false;
                        // A VolUnit above 0 is cast to EnumUnitType; 0 or below parses the text as
                        // volts.
                        if (chlUnit.VolUnit > 0)
                        {
                            stepInfo.dPrtVoltUpperValue = Misc.ChangeToValue(strVal, (EnumUnitType)chlUnit.VolUnit);
                        }
                        else
                        {
                            stepInfo.dPrtVoltUpperValue = Misc.ChangeToValue(strVal, EnumUnitType.eUnit_Volt);
                        }
                    }
                    else
                    {
                        bErr = true;
                    }
                }
                else
                {
                    bErr = true;
                }

                if (true == bErr)
                {
                    // The ID and type flag are cleared before the step-type branch, so every
                    // fallback leaves them cleared.
                    stepInfo.dwPrtVoltUpper = 0;
                    stepInfo.boPrtVoltUpperType = false;
                    // Default order: charge steps use m_sCCPrmPrt, discharge steps m_sDCPrmPrt,
                    // rest steps m_sRestPrmPrt; any other step gets fDefaultValue.
                    if (true == Misc.IsChgStep(stepInfo.btStepType))
                    {
                        // Example: if the charge default is 4.2 and fDefPrmVal is smaller, an
                        // empty box on a charge step stores 4.2 and shows it in the voltage unit.
                        // If the default's magnitude is not above fDefPrmVal, fDefaultValue is
                        // stored and the box keeps its text.
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dVoltUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtVoltUpperValue = m_defPrmPrt.m_sCCPrmPrt.dVoltUpper;
                            if (chlUnit.VolUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, (EnumUnitType)chlUnit.VolUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt);
                            }

                            // Only the branches that use an m_defPrmPrt value rewrite the box; the
                            // fDefaultValue branches leave the rejected text visible.
                            itxtBoxPrtVoltUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtVoltUpperValue = fDefaultValue;
                        }
                    }
                    else if (true == Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dVoltUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtVoltUpperValue = m_defPrmPrt.m_sDCPrmPrt.dVoltUpper;
                            if (chlUnit.VolUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, (EnumUnitType)chlUnit.VolUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt);
                            }

                            itxtBoxPrtVoltUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtVoltUpperValue = fDefaultValue;
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        // stRest is matched by direct comparison, while charge and discharge are
                        // tested through Misc helpers.
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dVoltUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtVoltUpperValue = m_defPrmPrt.m_sRestPrmPrt.dVoltUpper;
                            if (chlUnit.VolUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, (EnumUnitType)chlUnit.VolUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltUpperValue, EnumUnitType.eUnit_Volt);
                            }

                            itxtBoxPrtVoltUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtVoltUpperValue = fDefaultValue;
                        }
                    }
                    else
                    {
                        stepInfo.dPrtVoltUpperValue = fDefaultValue;
                    }
                }
            }
        }

        /// <summary>
        /// Voltage lower limit, with the same row lookup, parsing, unit handling and default order
        /// as the upper handler. It uses itxtBoxPrtVoltLower and the dVoltLower defaults.
        /// </summary>
        private void StopCondParam_PrtVoltLower_Leave(object sender, EventArgs e)
        {
            if (m_bInitStep == false)
                return;

            if (m_currRow < 0)//下发步之前
                return;

            int dwStepID = -1, index = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                dwStepID = m_dataAdv[m_currRow].dwStepID;
                index = SearchStepLineNo(dwStepID);
                if (index - 1 < 0)
                {
                    return;
                }
                ChlParamUnitVal chlUnit = mainForm.m_ParamUnit;
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[index - 1];

                String strVal = itxtBoxPrtVoltLower.Text.Trim();
                bool bErr = false;
                if ("" != strVal)
                {
                    // Uses the same Misc.IsMinusNumber check as the voltage upper field; the
                    // capacity and energy fields use Misc.IsNumber instead.
                    bool bPlusNum = Misc.IsMinusNumber(strVal);
                    m_bStepFileEdit = true;
                    if (true == bPlusNum)
                    {
                        stepInfo.dwPrtVoltLower = 0;
                        stepInfo.boPrtVoltLowerType = false;
                        if (chlUnit.VolUnit > 0)
                        {
                            stepInfo.dPrtVoltLowerValue = Misc.ChangeToValue(strVal, (EnumUnitType)chlUnit.VolUnit);
                        }
                        else
                        {
                            stepInfo.dPrtVoltLowerValue = Misc.ChangeToValue(strVal, EnumUnitType.eUnit_Volt);
                        }
                    }
                    else
                    {
                        bErr = true;
                    }
                }
                else
                {
                    bErr = true;
                }

                if (true == bErr)
                {
                    // Cleared ahead of the type branch, as in the upper handler.
                    stepInfo.dwPrtVoltLower = 0;
                    stepInfo.boPrtVoltLowerType = false;
                    if (true == Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dVoltLower) > fDefPrmVal)
                        {
                            stepInfo.dPrtVoltLowerValue = m_defPrmPrt.m_sCCPrmPrt.dVoltLower;
                            if (chlUnit.VolUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, (EnumUnitType)chlUnit.VolUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                            }

                            // The box is refreshed so the text shown matches the stored lower
                            // limit.
                            itxtBoxPrtVoltLower.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtVoltLowerValue = fDefaultValue;
                        }
                    }
                    else if (true == Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dVoltLower) > fDefPrmVal)
                        {
                            stepInfo.dPrtVoltLowerValue = m_defPrmPrt.m_sDCPrmPrt.dVoltLower;
                            if (chlUnit.VolUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, (EnumUnitType)chlUnit.VolUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                            }

                            itxtBoxPrtVoltLower.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtVoltLowerValue = fDefaultValue;
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dVoltLower) > fDefPrmVal)
                        {
                            stepInfo.dPrtVoltLowerValue = m_defPrmPrt.m_sRestPrmPrt.dVoltLower;
                            if (chlUnit.VolUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, (EnumUnitType)chlUnit.VolUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtVoltLowerValue, EnumUnitType.eUnit_Volt);
                            }

                            itxtBoxPrtVoltLower.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtVoltLowerValue = fDefaultValue;
                        }
                    }
                    else
                    {
                        stepInfo.dPrtVoltLowerValue = fDefaultValue;
                    }
                }
            }
        }

        /// <summary>
        /// Current upper limit. It follows the voltage handlers but converts with CurUnit, falling
        /// back to eUnit_Curr, and takes defaults from the dCurrUpper fields.
        /// </summary>
        private void StopCondParam_PrtCurrUpper_Leave(object sender, EventArgs e)
        {
            if (m_bInitStep == false)
                return;

            if (m_currRow < 0)//下发步之前
                return;

            int dwStepID = -1, index = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                dwStepID = m_dataAdv[m_currRow].dwStepID;
                index = SearchStepLineNo(dwStepID);
                if (index - 1 < 0)
                {
                    return;
                }
                ChlParamUnitVal chlUnit = mainForm.m_ParamUnit;
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[index - 1];

                String strVal = itxtBoxPrtCurrUpper.Text.Trim();
                bool bErr = false;
                if ("" != strVal)
                {
                    bool bPlusNum = Misc.IsMinusNumber(strVal);
                    m_bStepFileEdit = true;
                    if (true == bPlusNum)
                    {
                        stepInfo.dwPrtCurrUpper = 0;
                        stepInfo.boPrtCurrUpperType = false;
                        // Example: CurUnit 0 parses the text with eUnit_Curr; any positive CurUnit
                        // is cast to EnumUnitType and used instead.
                        if (chlUnit.CurUnit > 0)
                        {
                            stepInfo.dPrtCurrUpperValue = Misc.ChangeToValue(strVal, (EnumUnitType)chlUnit.CurUnit);
                        }
                        else
                        {
                            stepInfo.dPrtCurrUpperValue = Misc.ChangeToValue(strVal, EnumUnitType.eUnit_Curr);
                        }
                    }
                    else
                    {
                        bErr = true;
                    }
                }
                else
                {
                    bErr = true;
                }

                if (true == bErr)
                {
                    stepInfo.dwPrtCurrUpper = 0;
                    stepInfo.boPrtCurrUpperType = false;
                    if (true == Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dCurrUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtCurrUpperValue = m_defPrmPrt.m_sCCPrmPrt.dCurrUpper;
                            if (chlUnit.CurUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, (EnumUnitType)chlUnit.CurUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                            }

                            // The default is formatted with the same current unit that parsing
                            // uses, so it reads back in the units the user types in.
                            itxtBoxPrtCurrUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCurrUpperValue = fDefaultValue;
                        }
                    }
                    else if (true == Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dCurrUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtCurrUpperValue = m_defPrmPrt.m_sDCPrmPrt.dCurrUpper;
                            if (chlUnit.CurUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, (EnumUnitType)chlUnit.CurUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                            }

                            itxtBoxPrtCurrUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCurrUpperValue = fDefaultValue;
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dCurrUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtCurrUpperValue = m_defPrmPrt.m_sRestPrmPrt.dCurrUpper;
                            if (chlUnit.CurUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, (EnumUnitType)chlUnit.CurUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrUpperValue, EnumUnitType.eUnit_Curr);
                            }

                            itxtBoxPrtCurrUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCurrUpperValue = fDefaultValue;
                        }
                    }
                    else
                    {
                        stepInfo.dPrtCurrUpperValue = fDefaultValue;
                    }
                }
            }
        }

        /// <summary>
        /// Current lower limit, with the same flow as the current upper handler. It uses
        /// itxtBoxPrtCurrLower and the dCurrLower defaults.
        /// </summary>
        private void StopCondParam_PrtCurrLower_Leave(object sender, EventArgs e)
        {
            if (m_bInitStep == false)
                return;

            if (m_currRow < 0)//下发步之前
                return;

            int dwStepID = -1, index = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                dwStepID = m_dataAdv[m_currRow].dwStepID;
                index = SearchStepLineNo(dwStepID);
                if (index - 1 < 0)
                {
                    return;
                }
                ChlParamUnitVal chlUnit = mainForm.m_ParamUnit;
                // As in the other protection handlers, the step comes from the ID lookup above, so
                // it can be a different list entry from m_currRow.
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[index - 1];

                String strVal = itxtBoxPrtCurrLower.Text.Trim();
                bool bErr = false;
                if ("" != strVal)
                {
                    bool bPlusNum = Misc.IsMinusNumber(strVal);
                    m_bStepFileEdit = true;
                    if (true == bPlusNum)
                    {
                        stepInfo.dwPrtCurrLower = 0;
                        stepInfo.boPrtCurrLowerType = false;
                        if (chlUnit.CurUnit > 0)
                        {
                            stepInfo.dPrtCurrLowerValue = Misc.ChangeToValue(strVal, (EnumUnitType)chlUnit.CurUnit);
                        }
                        else
                        {
                            stepInfo.dPrtCurrLowerValue = Misc.ChangeToValue(strVal, EnumUnitType.eUnit_Curr);
                        }
                    }
                    else
                    {
                        bErr = true;
                    }
                }
                else
                {
                    bErr = true;
                }

                if (true == bErr)
                {
                    // Every fallback path below leaves the ID and type flag cleared.
                    stepInfo.dwPrtCurrLower = 0;
                    stepInfo.boPrtCurrLowerType = false;
                    if (true == Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dCurrLower) > fDefPrmVal)
                        {
                            stepInfo.dPrtCurrLowerValue = m_defPrmPrt.m_sCCPrmPrt.dCurrLower;
                            if (chlUnit.CurUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, (EnumUnitType)chlUnit.CurUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                            }

                            itxtBoxPrtCurrLower.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCurrLowerValue = fDefaultValue;
                        }
                    }
                    else if (true == Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dCurrLower) > fDefPrmVal)
                        {
                            stepInfo.dPrtCurrLowerValue = m_defPrmPrt.m_sDCPrmPrt.dCurrLower;
                            if (chlUnit.CurUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, (EnumUnitType)chlUnit.CurUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                            }

                            itxtBoxPrtCurrLower.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCurrLowerValue = fDefaultValue;
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dCurrLower) > fDefPrmVal)
                        {
                            stepInfo.dPrtCurrLowerValue = m_defPrmPrt.m_sRestPrmPrt.dCurrLower;
                            if (chlUnit.CurUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, (EnumUnitType)chlUnit.CurUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCurrLowerValue, EnumUnitType.eUnit_Curr);
                            }

                            itxtBoxPrtCurrLower.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCurrLowerValue = fDefaultValue;
                        }
                    }
                    else
                    {
                        stepInfo.dPrtCurrLowerValue = fDefaultValue;
                    }
                }
            }
        }

        /// <summary>
        /// Capacity upper limit. It is checked with Misc.IsNumber, converted with CapUnit or
        /// eUnit_Cap, and defaulted from the dCapUpper fields in the same step-type order.
        /// </summary>
        private void StopCondParam_PrtCapUpper_Leave(object sender, EventArgs e)
        {
            if (m_bInitStep == false)
                return;

            if (m_currRow < 0)//下发步之前
                return;

            int dwStepID = -1, index = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                dwStepID = m_dataAdv[m_currRow].dwStepID;
                index = SearchStepLineNo(dwStepID);
                if (index - 1 < 0)
                {
                    return;
                }
                ChlParamUnitVal chlUnit = mainForm.m_ParamUnit;
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[index - 1];

                String strVal = itxtBoxPrtCapUpper.Text.Trim();
                bool bErr = false;
                if ("" != strVal)
                {
                    // The number check here is Misc.IsNumber, unlike the voltage and current
                    // fields.
                    bool bPlusNum = Misc.IsNumber(strVal);
                    m_bStepFileEdit = true;
                    if (true == bPlusNum)
                    {
                        stepInfo.dwPrtCapUpper = 0;
                        stepInfo.boPrtCapUpperType = false;
                        if (chlUnit.CapUnit > 0)
                        {
                            stepInfo.dPrtCapUpperValue = Misc.ChangeToValue(strVal, (EnumUnitType)chlUnit.CapUnit);
                        }
                        else
                        {
                            stepInfo.dPrtCapUpperValue = Misc.ChangeToValue(strVal, EnumUnitType.eUnit_Cap);
                        }
                    }
                    else
                    {
                        bErr = true;
                    }
                }
                else
                {
                    bErr = true;
                }

                if (true == bErr)
                {
                    stepInfo.dwPrtCapUpper = 0;
                    stepInfo.boPrtCapUpperType = false;
                    if (true == Misc.IsChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sCCPrmPrt.dCapUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtCapUpperValue = m_defPrmPrt.m_sCCPrmPrt.dCapUpper;
                            if (chlUnit.CapUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCapUpperValue, (EnumUnitType)chlUnit.CapUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCapUpperValue, EnumUnitType.eUnit_Cap);
                            }

                            // The box shows the default in the capacity unit chosen by CapUnit, or
                            // eUnit_Cap when CapUnit is 0 or below.
                            itxtBoxPrtCapUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCapUpperValue = fDefaultValue;
                        }
                    }
                    else if (true == Misc.IsDChgStep(stepInfo.btStepType))
                    {
                        if (Math.Abs(m_defPrmPrt.m_sDCPrmPrt.dCapUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtCapUpperValue = m_defPrmPrt.m_sDCPrmPrt.dCapUpper;
                            if (chlUnit.CapUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCapUpperValue, (EnumUnitType)chlUnit.CapUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCapUpperValue, EnumUnitType.eUnit_Cap);
                            }

                            itxtBoxPrtCapUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCapUpperValue = fDefaultValue;
                        }
                    }
                    else if (stepInfo.btStepType == EnumStepType.stRest)
                    {
                        if (Math.Abs(m_defPrmPrt.m_sRestPrmPrt.dCapUpper) > fDefPrmVal)
                        {
                            stepInfo.dPrtCapUpperValue = m_defPrmPrt.m_sRestPrmPrt.dCapUpper;
                            if (chlUnit.CapUnit > 0)
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCapUpperValue, (EnumUnitType)chlUnit.CapUnit);
                            }
                            else
                            {
                                strVal = Misc.ChangeToString(stepInfo.dPrtCapUpperValue, EnumUnitType.eUnit_Cap);
                            }

                            itxtBoxPrtCapUpper.Text = strVal;
                        }
                        else
                        {
                            stepInfo.dPrtCapUpperValue = fDefaultValue;
                        }
                    }
                    else
                    {
                        stepInfo.dPrtCapUpperValue = fDefaultValue;
                    }
                }
            }
        }

        /// <summary>
        /// Energy upper limit. Unlike the other protection fields, an empty or non-numeric entry
        /// goes straight to fDefaultValue with no m_defPrmPrt lookup, and the box is never
        /// rewritten.
        /// </summary>
        private void StopCondParam_PrtEngUpper_Leave(object sender, EventArgs e)
        {
            if (m_bInitStep == false)
                return;

            if (m_currRow < 0)//下发步之前
                return;

            int dwStepID = -1, index = -1;
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                dwStepID = m_dataAdv[m_currRow].dwStepID;
                index = SearchStepLineNo(dwStepID);
                if (index - 1 < 0)
                {
                    return;
                }
                ChlParamUnitVal chlUnit = mainForm.m_ParamUnit;
                StepInfoT stepInfo = (StepInfoT)m_stepTCfg[index - 1];

                String strVal = itxtBoxPrtEngUpper.Text.Trim();
                // With no fallback lookup here, each path sets the ID, the type flag and the value
                // itself.
                if ("" != strVal)
                {
                    // Example: typing "abc" sets m_bStepFileEdit and stores fDefaultValue;
                    // clearing the box stores fDefaultValue without setting m_bStepFileEdit.
                    bool bPlusNum = Misc.IsNumber(strVal);
                    m_bStepFileEdit = true;
                    if (true == bPlusNum)
                    {
                        stepInfo.dwPrtEngUpper = 0;
                        stepInfo.boPrtEngUpperType = false;
                        // An EngUnit above 0 is cast to EnumUnitType; otherwise the text is parsed
                        // as eUnit_Eng.
                        if (chlUnit.EngUnit > 0)
                        {
                            stepInfo.dPrtEngUpperValue = Misc.ChangeToValue(strVal, (EnumUnitType)chlUnit.EngUnit);
                        }
                        else
                        {
                            stepInfo.dPrtEngUpperValue = Misc.ChangeToValue(strVal, EnumUnitType.eUnit_Eng);
                        }
                    }
                    else
                    {
                        stepInfo.dwPrtEngUpper = 0;
                        stepInfo.boPrtEngUpperType = false;
                        stepInfo.dPrtEngUpperValue = fDefaultValue;
                    }
                }
                else
                {
                    // The empty-entry path matches the rejected-entry path except that
                    // m_bStepFileEdit is not set.
                    stepInfo.dwPrtEngUpper = 0;
                    stepInfo.boPrtEngUpperType = false;
                    stepInfo.dPrtEngUpperValue = fDefaultValue;
                }
            }
        }

    }
}
