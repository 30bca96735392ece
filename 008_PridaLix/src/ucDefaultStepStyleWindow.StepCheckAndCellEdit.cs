/*
 * Checks the step table of this default step-style editor and decides which of its grid cells may
 * be edited and what each editor offers. A step check runs GetStepTS to build a StepInfoTS and a
 * TestInfo, then runs a chain of parameter checks that all append st_ErrorRcr records to one
 * shared list, which a modal stepCheckWindow displays. Whether a check counts as passed depends on
 * those checks and, when the dialog is shown, on the dialog's m_bStart after it closes. Cell
 * editing goes through EditSubLabel, which asks IsEditable, records the bound row in the static
 * m_btCtrlBindRow and opens the editor for the column. IsEditable judges each cell from the row's
 * step type in m_dataAdv, the rows directly above it and the row's bitMap flags. For the argument
 * column, getStepTypeArg rebuilds listStepParam and cbxStepParam from the current row m_currRow,
 * so m_currRow and m_dataAdv must be current before an edit starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Menu handler that runs the full step check with the result dialog forced on. It passes
        /// false for bFromStart and bShowButton, which stepsParamsCheck only forwards to
        /// stepCheckWindow, and it discards the returned bool, so this click only reports what the
        /// checks found. When m_currRow is negative nothing runs at all, so some row must be
        /// current before the check can be started from the menu.
        /// </summary>
        private void menuItemCheckSteps_Click(object sender, EventArgs e)
        {
            if (this.m_currRow < 0)
            {
                return;
            }
            this.stepsParamsCheck(true, false, false, true);
            // m_bCtrl is cleared only after the check and its modal dialog have finished, whatever
            // the outcome of the check was.
            this.m_bCtrl = false;
        }

        /// <summary>
        /// Builds the step list through GetStepTS, runs each parameter check on it, and collects
        /// every error and warning record in one list. Returns true only when all checks passed and
        /// either no dialog was shown or the user closed the dialog with OK while its m_bStart was
        /// set. With bShowCheckDlg true the dialog always appears; with it false the dialog appears
        /// only on failure. bFromStart and bShowButton reach only the stepCheckWindow constructor,
        /// and this method never changes m_vcChl or m_vcUnitRng.
        /// </summary>
        public bool stepsParamsCheck(bool bShowCheckDlg, bool bFromStart, bool bShowButton, bool bShowFlg)
        {
            // Starts true and is cleared in exactly one place, once all check flags are known.
            bool bCheckOk = true;
            // Working copies of the unit ranges and channels. Because they are new lists, clearing
            // and refilling them below leaves the m_vcUnitRng and m_vcChl fields unchanged; only
            // the lists are copied, not the elements they hold.
            List<UNIT_INFO> vcUnit = new List<UNIT_INFO>(this.m_vcUnitRng);
            List<Chl> vcChl = new List<Chl>(this.m_vcChl);
            // Both indexes use vcChl.Count as the not-found marker. With an empty channel list
            // both are 0, the search loop does not run and the narrowing block below is skipped.
            int nMainChlIndex = vcChl.Count;
            int nMatchChlIndex = vcChl.Count;
            // Finds the first main channel (aux index 0). If there is none, nMainChlIndex stays at
            // vcChl.Count and both copies are left whole.
            for (int i = 0; i < vcChl.Count; i++)
            {
                if (vcChl[i].m_btChlIDAuxChlIndex == 0)
                {
                    nMainChlIndex = i;
                    break;
                }
            }
            // Runs only when a main channel was found; otherwise the copies keep every channel and
            // unit range entry.
            if (nMainChlIndex != vcChl.Count)
            {
                int j = 0;
                while (j < vcChl.Count)
                {
                    // A channel matches only when its aux index is 0 and its device type, mid
                    // nuid, unit ID and physical channel ID all equal those of the main channel;
                    // any difference moves the scan to the next index.
                    if (vcChl[j].m_btChlIDAuxChlIndex != 0 || vcChl[j].m_btDevType != vcChl[nMainChlIndex].m_btDevType || vcChl[j].m_dwMidNuid != vcChl[nMainChlIndex].m_dwMidNuid || vcChl[j].m_btUnitID != vcChl[nMainChlIndex].m_btUnitID || vcChl[j].m_btPhyChlID != vcChl[nMainChlIndex].m_btPhyChlID)
                    {
                        j++;
                        continue;
                    }
                    nMatchChlIndex = j;
                    break;
                }
                // The copies are rebuilt to hold the main channel first, followed by the unit
                // range entry that belongs to it.
                vcChl.Clear();
                vcUnit.Clear();
                vcChl.Add(this.m_vcChl[nMainChlIndex]);
                for (int k = 0; k < this.m_vcUnitRng.Count; k++)
                {
                    // A unit range entry belongs to a channel when both the unit number and the
                    // unit nuid agree. Only the first such entry is taken; if none agrees, no unit
                    // is added for that channel.
                    if (this.m_vcChl[nMainChlIndex].m_btUnitID == this.m_vcUnitRng[k].m_btUnitNo && this.m_vcChl[nMainChlIndex].m_dwUnitNuid == this.m_vcUnitRng[k].m_dwUnitNuid)
                    {
                        vcUnit.Add(this.m_vcUnitRng[k]);
                        break;
                    }
                }
                // m_vcChl.Count equals the count the scan used as its not-found marker, because
                // vcChl was copied from m_vcChl and not changed before this test.
                if (nMatchChlIndex != this.m_vcChl.Count)
                {
                    vcChl.Add(this.m_vcChl[nMatchChlIndex]);
                    for (int l = 0; l < this.m_vcUnitRng.Count; l++)
                    {
                        if (this.m_vcChl[nMatchChlIndex].m_btUnitID == this.m_vcUnitRng[l].m_btUnitNo && this.m_vcChl[nMatchChlIndex].m_dwUnitNuid == this.m_vcUnitRng[l].m_dwUnitNuid)
                        {
                            vcUnit.Add(this.m_vcUnitRng[l]);
                            break;
                        }
                    }
                }
            }
            if (vcChl.Count != 0 && vcUnit.Count != 0)
            {
                var btDevType = vcChl[0].m_btDevType;
            }
            // Writes the hour-minute-second-millisecond time unit into slot 3 of the static
            // Misc.BTS_vcUnit table before the steps are read. The table is static, so the change
            // stays in effect for every other user of it after this method returns.
            Misc.BTS_vcUnit[3] = EnumUnitType.eUnit_Time_HMSMillS;
            // Every check flag starts false. If GetStepTS fails, none of the later checks run, all
            // of these stay false and the dialog is told that every check failed.
            bool bGetStepOk = false;
            bool bVarNameOk = false;
            bool bRangeOk = false;
            bool bTestInfoOk = false;
            bool bMsgSubPackOk = false;
            bool bJumpCycleOk = false;
            bool bPrtValOk = false;
            bool bExpressionOk = false;
            // Both are filled by GetStepTS through ref, and every later check reads from them, so
            // they must be built before any check runs.
            StepInfoTS stepInfoTS = new StepInfoTS(0u);
            TestInfo testInfo = new TestInfo();
            // From here on vcUnit and vcChl refer to the fields themselves, not to the narrowed
            // copies made above.
            vcUnit = this.m_vcUnitRng;
            vcChl = this.m_vcChl;
            bool bInvalid = false;
            bool flg = false;
            // v collects every record that the dialog will show. item is a value type, so each Add
            // stores a copy; item can then be reused with a new strError for the next message
            // without changing records already in v.
            List<st_ErrorRcr> v = new List<st_ErrorRcr>();
            st_ErrorRcr item = default(st_ErrorRcr);
            // Every record added through item in this method carries strErrType 1. Records
            // appended by the called checks through ref v are built by those checks.
            item.strErrType = 1;
            // On failure GetStepTS leaves its message in item.strError, which is then added as one
            // record.
            bGetStepOk = this.GetStepTS(ref stepInfoTS, ref testInfo, ref bInvalid, ref flg, ref item.strError);
            if (!bGetStepOk)
            {
                v.Add(item);
            }
            // All further checks depend on the StepInfoTS and TestInfo that GetStepTS produced, so
            // they run only after it succeeds.
            if (bGetStepOk)
            {
                // Provisional values only; both flags are replaced by the results of their checks
                // further down.
                bVarNameOk = true;
                bMsgSubPackOk = true;
                bTestInfoOk = testInfo.IsValid(ref item.strError);
                bTestInfoOk = true;
                // An empty step list is an error. The message is the localized step-count text
                // followed by ": 0".
                if (stepInfoTS.m_vcStep.Count <= 0)
                {
                    bTestInfoOk = false;
                    item.strError = multLangMng.GetLangStr(EnumLangID.Mac_Error_StepCount) + ": 0";
                    v.Add(item);
                }
                // The first step ID is counted from 1 and must lie between 1 and the number of
                // steps. With 8 steps, an ID of 8 passes and 9 fails with the step-number message;
                // an ID of 0 goes to the else branch and gives the must-set message instead. Both
                // sides are widened to ulong so the uint ID and the int count compare without a
                // sign change.
                if (testInfo.dwStartFirstStepID > 0u)
                {
                    if (testInfo.dwStartFirstStepID <= 0u || (ulong)testInfo.dwStartFirstStepID > (ulong)((long)stepInfoTS.m_vcStep.Count))
                    {
                        bTestInfoOk = false;
                        item.strError = multLangMng.GetLangStr(EnumLangID.Include_TestInfo_StepID) + multLangMng.GetLangStr(EnumLangID.BuildTest_StepNum);
                        v.Add(item);
                    }
                }
                else
                {
                    bTestInfoOk = false;
                    item.strError = multLangMng.GetLangStr(EnumLangID.Include_TestInfo_StepID) + multLangMng.GetLangStr(EnumLangID.BuildTest_MustSet);
                    v.Add(item);
                }
                // Each check appends its own records to v and returns whether it passed. All of
                // them run even after one has failed, so a single dialog lists every problem found
                // at once.
                bMsgSubPackOk = this.bCheckMsgSubPackIsWatched(ref v);
                bVarNameOk = this.CheckStepParamVarNameIsValid(stepInfoTS, ref v);
                bRangeOk = this.CheckRangeIsValid(stepInfoTS, testInfo, ref v);
                bJumpCycleOk = this.CheckJumpCycleIsValid(stepInfoTS, ref v);
                bPrtValOk = this.CheckStepParamValWithPrtVal(stepInfoTS, testInfo, ref v);
                // Its return value is ignored, so any records it adds to v appear in the dialog
                // but can never make the check fail.
                this.CheckStepParamValWithPrtValForWarning(stepInfoTS, testInfo, ref v);
                // CheckExpression receives stepInfoTS by ref and reports its message through
                // item.strError; a record is added only when it returns false.
                bExpressionOk = this.CheckExpression(ref stepInfoTS, testInfo, ref item.strError);
                if (!bExpressionOk)
                {
                    v.Add(item);
                }
            }
            // The & operator on bools evaluates every operand, but all the flags are already
            // computed, so the outcome equals a chain of &&. Any single false flag makes the whole
            // check fail.
            if (!bGetStepOk || !(bVarNameOk & bRangeOk & bTestInfoOk & bMsgSubPackOk & bJumpCycleOk & bPrtValOk & bExpressionOk))
            {
                bCheckOk = false;
            }
            bool result;
            if (bShowCheckDlg)
            {
                // The dialog receives the GetStepTS flag and one combined flag for all other
                // checks, plus the complete record list.
                stepCheckWindow stepCheckWindow = new stepCheckWindow(bFromStart, bShowButton, bGetStepOk, bVarNameOk && bRangeOk && bTestInfoOk && bMsgSubPackOk && bJumpCycleOk && bPrtValOk && bExpressionOk, v);
                // ShowDialog blocks until the dialog closes. Any result other than OK makes the
                // method return false, even when every check passed.
                bool bDialogOk = stepCheckWindow.ShowDialog() == DialogResult.OK;
                if (bDialogOk)
                {
                    // m_bStart is read from the dialog after it has closed. Even when it is set, a
                    // failed check still returns false, so the user cannot start past errors from
                    // here.
                    bool bStart = stepCheckWindow.m_bStart;
                    if (bStart)
                    {
                        if (bCheckOk)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                        return result;
                    }
                    result = false;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                // Without bShowCheckDlg, the dialog appears only on failure, and the result is
                // then always false because bCheckOk is already false. A passing check returns true
                // without any dialog.
                bool bCheckFailed = !bCheckOk;
                if (bCheckFailed)
                {
                    // Same dialog as the branch above, built here only for a failed check.
                    stepCheckWindow stepCheckWindow2 = new stepCheckWindow(bFromStart, bShowButton, bGetStepOk, bVarNameOk && bRangeOk && bTestInfoOk && bMsgSubPackOk && bJumpCycleOk && bPrtValOk && bExpressionOk, v);
                    bool bDialogOk2 = stepCheckWindow2.ShowDialog() == DialogResult.OK;
                    if (bDialogOk2)
                    {
                        bool bStart2 = stepCheckWindow2.m_bStart;
                        if (bStart2)
                        {
                            if (bCheckOk)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                            return result;
                        }
                        result = false;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    // Reached only when every check passed, so this returns true without showing
                    // anything.
                    result = bCheckOk;
                }
            }
            return result;
        }

        /// <summary>
        /// Decides whether the cell at row clkLine, an index into m_dataAdv, and column clkColumn
        /// may be edited. Each column has its own rule built from the row's step type, its modeArg
        /// or endCond value, its bitMap flags and, for condition rows, the types of the one or two
        /// rows above it. Any column that is not named below returns false. EditSubLabel calls this
        /// before opening any editor.
        /// </summary>
        private bool IsEditable(int clkLine, int clkColumn, bool bClickDoulbe = false)
        {
            bool result;
            // Rows beyond the end of m_dataAdv are rejected before any row data is read.
            if (clkLine > this.m_dataAdv.Count)
            {
                result = false;
            }
            else
            {
                // The row at m_nCurMaxLine + 1 is never editable. The uint sum is widened through
                // ulong to long before it is compared with the int row: with m_nCurMaxLine 9, a
                // click on row 10 returns false and row 9 goes on to the column tests.
                bool bPastMaxLine = clkLine == (long)((ulong)(this.m_nCurMaxLine + 1u));
                if (bPastMaxLine)
                {
                    result = false;
                }
                else
                {
                    // The step number column is never editable.
                    bool bStepNoColumn = NEW_COL_STEP_NO == clkColumn;
                    if (bStepNoColumn)
                    {
                        result = false;
                    }
                    else
                    {
                        bool bStepNameColumn = NEW_COL_STEP_NAME == clkColumn;
                        if (bStepNameColumn)
                        {
                            // The step name can be edited on any row except the two condition row
                            // types, stCondition and stConditionAdd.
                            bool bConditionRow = this.m_dataAdv[clkLine].dwStepType == EnumStepType.stCondition || this.m_dataAdv[clkLine].dwStepType == EnumStepType.stConditionAdd;
                            if (bConditionRow)
                            {
                                result = false;
                            }
                            else
                            {
                                result = true;
                            }
                        }
                        else
                        {
                            // Step argument column: the step types listed in the first group have
                            // no editable argument, the second group always does, and condition
                            // rows depend on the rows above them.
                            bool bStepArgColumn = NEW_COL_STEP_ARG == clkColumn;
                            if (bStepArgColumn)
                            {
                                EnumStepType dwStepType = this.m_dataAdv[clkLine].dwStepType;
                                // C# matches every listed case label wherever it appears, so
                                // default handles only step types missing from both groups, among
                                // them stCondition and stConditionAdd.
                                switch (dwStepType)
                                {
                                    case EnumStepType.stRest:
                                    case EnumStepType.stCycle:
                                    case EnumStepType.stStop:
                                    case EnumStepType.stMeasureRes:
                                    case EnumStepType.stPause:
                                    case EnumStepType.stLCCV:
                                    case EnumStepType.stLCCCCV:
                                    case EnumStepType.stPulse:
                                    case EnumStepType.stSim:
                                    case EnumStepType.stPCCCV:
                                        result = false;
                                        break;
                                    default:
                                        // Any unlisted step type other than the two condition
                                        // types is not editable here.
                                        if (dwStepType != EnumStepType.stConditionAdd)
                                        {
                                            if (dwStepType != EnumStepType.stCondition)
                                            {
                                                result = false;
                                            }
                                            else
                                            {
                                                // A condition row on the first row has nothing above
                                                // it, so it cannot be edited.
                                                bool bFirstLine = clkLine <= 0;
                                                if (bFirstLine)
                                                {
                                                    result = false;
                                                }
                                                else
                                                {
                                                    // A condition row's argument can be edited when the
                                                    // row directly above is one of these six step types:
                                                    // the two current-then-voltage types, cycle, the two
                                                    // power-then-voltage types, or stConstom.
                                                    bool bAboveAllowsParam = this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stChgCurrVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stDChgCurrVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stCycle || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stChgPowerVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stDChgPowerVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stConstom;
                                                    if (bAboveAllowsParam)
                                                    {
                                                        result = true;
                                                    }
                                                    else
                                                    {
                                                        // Also allows a second condition under stConstom.
                                                        // Example: row 4 stConstom, rows 5 and 6
                                                        // stCondition. Row 5 passes the test above; row 6
                                                        // passes here because row 4 is stConstom and row 5
                                                        // is stCondition. A third condition at row 7 fails,
                                                        // because row 5 is not stConstom.
                                                        bool bSecondCondUnderConstom = clkLine - 2 >= 0 && this.m_dataAdv[clkLine - 2].dwStepType == EnumStepType.stConstom && this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stCondition;
                                                        if (bSecondCondUnderConstom)
                                                        {
                                                            result = true;
                                                        }
                                                        else
                                                        {
                                                            result = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // stConditionAdd has a narrower rule than stCondition:
                                            // it is editable only directly under a stConstom row,
                                            // and never on the first row.
                                            bool bFirstLine = clkLine <= 0;
                                            if (bFirstLine)
                                            {
                                                result = false;
                                            }
                                            else
                                            {
                                                bool bAboveIsConstom = this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stConstom;
                                                if (bAboveIsConstom)
                                                {
                                                    result = true;
                                                }
                                                else
                                                {
                                                    result = false;
                                                }
                                            }
                                        }
                                        break;
                                    // These step types always have an editable argument, whatever
                                    // the rows around them are.
                                    case EnumStepType.stChgCurr:
                                    case EnumStepType.stDChgCurr:
                                    case EnumStepType.stChgVolt:
                                    case EnumStepType.stChgCurrVolt:
                                    case EnumStepType.stDChgPower:
                                    case EnumStepType.stChgPower:
                                    case EnumStepType.stDChgRes:
                                    case EnumStepType.stChgRes:
                                    case EnumStepType.stDChgVolt:
                                    case EnumStepType.stDChgCurrVolt:
                                    case EnumStepType.stChgPowerVolt:
                                    case EnumStepType.stDChgPowerVolt:
                                    case EnumStepType.stConstom:
                                        result = true;
                                        break;
                                }
                            }
                            else
                            {
                                // Argument value column: editable only where there is an argument
                                // for the value to belong to, with stCycle as the exception.
                                bool bArgValueColumn = NEW_COL_ARG_VALUE == clkColumn;
                                if (bArgValueColumn)
                                {
                                    // A row whose modeArg is 0 is rejected here unless it is a
                                    // stCycle row, which goes on to the type test whatever its
                                    // modeArg is. modeArg is cast to uint only for the comparison
                                    // with 0.
                                    bool bNoModeArg = this.m_dataAdv[clkLine].dwStepType != EnumStepType.stCycle && (uint)this.m_dataAdv[clkLine].modeArg == 0u;
                                    if (bNoModeArg)
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        EnumStepType dwStepType = this.m_dataAdv[clkLine].dwStepType;
                                        // The same type split as the argument column, except that
                                        // stCycle falls through to default here and is editable,
                                        // while stConditionAdd is never editable in this column.
                                        switch (dwStepType)
                                        {
                                            case EnumStepType.stRest:
                                            case EnumStepType.stStop:
                                            case EnumStepType.stMeasureRes:
                                            case EnumStepType.stPause:
                                            case EnumStepType.stLCCV:
                                            case EnumStepType.stLCCCCV:
                                            case EnumStepType.stPulse:
                                            case EnumStepType.stSim:
                                            case EnumStepType.stPCCCV:
                                                result = false;
                                                break;
                                            case EnumStepType.stConditionAdd:
                                                result = false;
                                                break;
                                            default:
                                                if (dwStepType != EnumStepType.stCycle)
                                                {
                                                    if (dwStepType != EnumStepType.stCondition)
                                                    {
                                                        result = false;
                                                    }
                                                    else
                                                    {
                                                        // The same neighbour rule as in the argument column:
                                                        // the row above must be one of the six listed types,
                                                        // or the row two above must be stConstom with a
                                                        // stCondition between.
                                                        bool bFirstLine = clkLine <= 0;
                                                        if (bFirstLine)
                                                        {
                                                            result = false;
                                                        }
                                                        else
                                                        {
                                                            bool bAboveAllowsParam = this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stChgCurrVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stDChgCurrVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stCycle || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stChgPowerVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stDChgPowerVolt || this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stConstom;
                                                            if (bAboveAllowsParam)
                                                            {
                                                                result = true;
                                                            }
                                                            else
                                                            {
                                                                // Row clkLine - 2 is read only when it exists, so a
                                                                // condition on row 1 is decided by the row above
                                                                // alone.
                                                                bool bHasTwoRowsAbove = clkLine - 2 >= 0;
                                                                if (bHasTwoRowsAbove)
                                                                {
                                                                    bool bSecondCondUnderConstom = this.m_dataAdv[clkLine - 2].dwStepType == EnumStepType.stConstom && this.m_dataAdv[clkLine - 1].dwStepType == EnumStepType.stCondition;
                                                                    if (bSecondCondUnderConstom)
                                                                    {
                                                                        result = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        result = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    result = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    result = true;
                                                }
                                                break;
                                            // These step types always have an editable argument
                                            // value once modeArg is set.
                                            case EnumStepType.stChgCurr:
                                            case EnumStepType.stDChgCurr:
                                            case EnumStepType.stChgVolt:
                                            case EnumStepType.stChgCurrVolt:
                                            case EnumStepType.stDChgPower:
                                            case EnumStepType.stChgPower:
                                            case EnumStepType.stDChgRes:
                                            case EnumStepType.stChgRes:
                                            case EnumStepType.stDChgVolt:
                                            case EnumStepType.stDChgCurrVolt:
                                            case EnumStepType.stChgPowerVolt:
                                            case EnumStepType.stDChgPowerVolt:
                                            case EnumStepType.stConstom:
                                                result = true;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Stop condition column: it does not look at endCond or
                                    // bitMap. Stop, pause and the LCCV, LCCCCV and PCCCV types are
                                    // locked, stCondition is editable, stConditionAdd is not, and
                                    // each other listed step type is editable.
                                    bool bStopCondColumn = NEW_COL_STOP_COND == clkColumn;
                                    if (bStopCondColumn)
                                    {
                                        EnumStepType dwStepType = this.m_dataAdv[clkLine].dwStepType;
                                        switch (dwStepType)
                                        {
                                            case EnumStepType.stChgCurr:
                                            case EnumStepType.stDChgCurr:
                                            case EnumStepType.stChgVolt:
                                            case EnumStepType.stRest:
                                            case EnumStepType.stCycle:
                                            case EnumStepType.stChgCurrVolt:
                                            case EnumStepType.stDChgPower:
                                            case EnumStepType.stChgPower:
                                            case EnumStepType.stDChgRes:
                                            case EnumStepType.stChgRes:
                                            case EnumStepType.stMeasureRes:
                                            case EnumStepType.stPulse:
                                            case EnumStepType.stSim:
                                            case EnumStepType.stDChgVolt:
                                            case EnumStepType.stDChgCurrVolt:
                                            case EnumStepType.stChgPowerVolt:
                                            case EnumStepType.stDChgPowerVolt:
                                            case EnumStepType.stConstom:
                                                result = true;
                                                break;
                                            case EnumStepType.stStop:
                                                result = false;
                                                break;
                                            case EnumStepType.stPause:
                                            case EnumStepType.stLCCV:
                                            case EnumStepType.stLCCCCV:
                                            case EnumStepType.stPCCCV:
                                                result = false;
                                                break;
                                            default:
                                                if (dwStepType != EnumStepType.stConditionAdd)
                                                {
                                                    if (dwStepType != EnumStepType.stCondition)
                                                    {
                                                        result = false;
                                                    }
                                                    else
                                                    {
                                                        result = true;
                                                    }
                                                }
                                                else
                                                {
                                                    result = false;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // The next columns form a chain: the operation column
                                        // needs endCond set and the pos_endCond bit, the operation
                                        // value and end time also need pos_endCondOp, and the goto
                                        // column also needs pos_endCondValue. A row therefore
                                        // opens these cells one at a time as each earlier part is
                                        // filled in.
                                        bool bOperationColumn = NEW_COL_OPERATION == clkColumn;
                                        if (bOperationColumn)
                                        {
                                            // An endCond of 0 locks the cell for every step type
                                            // before the type is even looked at.
                                            bool bNoEndCond = (uint)this.m_dataAdv[clkLine].endCond == 0u;
                                            if (bNoEndCond)
                                            {
                                                result = false;
                                            }
                                            else
                                            {
                                                EnumStepType dwStepType = this.m_dataAdv[clkLine].dwStepType;
                                                switch (dwStepType)
                                                {
                                                    case EnumStepType.stStop:
                                                        result = false;
                                                        break;
                                                    case EnumStepType.stChgCurr:
                                                    case EnumStepType.stDChgCurr:
                                                    case EnumStepType.stChgVolt:
                                                    case EnumStepType.stRest:
                                                    case EnumStepType.stCycle:
                                                    case EnumStepType.stChgCurrVolt:
                                                    case EnumStepType.stDChgPower:
                                                    case EnumStepType.stChgPower:
                                                    case EnumStepType.stDChgRes:
                                                    case EnumStepType.stChgRes:
                                                    case EnumStepType.stMeasureRes:
                                                    case EnumStepType.stPulse:
                                                    case EnumStepType.stSim:
                                                    case EnumStepType.stDChgVolt:
                                                    case EnumStepType.stDChgCurrVolt:
                                                    case EnumStepType.stChgPowerVolt:
                                                    case EnumStepType.stDChgPowerVolt:
                                                    case EnumStepType.stConstom:
                                                        {
                                                            // bitMap holds one flag bit per filled part of the
                                                            // row; masking it with pos_endCond gives nonzero
                                                            // only when that bit is set.
                                                            bool bHasEndCond = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0;
                                                            if (bHasEndCond)
                                                            {
                                                                result = true;
                                                            }
                                                            else
                                                            {
                                                                result = false;
                                                            }
                                                            break;
                                                        }
                                                    case EnumStepType.stPause:
                                                    case EnumStepType.stLCCV:
                                                    case EnumStepType.stLCCCCV:
                                                    case EnumStepType.stPCCCV:
                                                        result = false;
                                                        break;
                                                    default:
                                                        if (dwStepType != EnumStepType.stConditionAdd)
                                                        {
                                                            if (dwStepType != EnumStepType.stCondition)
                                                            {
                                                                result = false;
                                                            }
                                                            else
                                                            {
                                                                // Condition rows follow the same bit rule as
                                                                // ordinary steps; stConditionAdd rows stay locked.
                                                                bool bCondRowHasEndCond = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0;
                                                                if (bCondRowHasEndCond)
                                                                {
                                                                    result = true;
                                                                }
                                                                else
                                                                {
                                                                    result = false;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            result = false;
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            bool bOpValueColumn = NEW_COL_OP_VALUE == clkColumn;
                                            if (bOpValueColumn)
                                            {
                                                bool bNoEndCond = (uint)this.m_dataAdv[clkLine].endCond == 0u;
                                                if (bNoEndCond)
                                                {
                                                    result = false;
                                                }
                                                else
                                                {
                                                    EnumStepType dwStepType = this.m_dataAdv[clkLine].dwStepType;
                                                    switch (dwStepType)
                                                    {
                                                        case EnumStepType.stChgCurr:
                                                        case EnumStepType.stDChgCurr:
                                                        case EnumStepType.stChgVolt:
                                                        case EnumStepType.stRest:
                                                        case EnumStepType.stCycle:
                                                        case EnumStepType.stChgCurrVolt:
                                                        case EnumStepType.stDChgPower:
                                                        case EnumStepType.stChgPower:
                                                        case EnumStepType.stDChgRes:
                                                        case EnumStepType.stChgRes:
                                                        case EnumStepType.stMeasureRes:
                                                        case EnumStepType.stPulse:
                                                        case EnumStepType.stSim:
                                                        case EnumStepType.stDChgVolt:
                                                        case EnumStepType.stDChgCurrVolt:
                                                        case EnumStepType.stChgPowerVolt:
                                                        case EnumStepType.stDChgPowerVolt:
                                                        case EnumStepType.stConstom:
                                                            {
                                                                // Both bits must be set: the stop condition and its
                                                                // operation.
                                                                bool bHasEndCondOp = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondOp) != 0;
                                                                if (bHasEndCondOp)
                                                                {
                                                                    result = true;
                                                                }
                                                                else
                                                                {
                                                                    result = false;
                                                                }
                                                                break;
                                                            }
                                                        case EnumStepType.stStop:
                                                            result = false;
                                                            break;
                                                        case EnumStepType.stPause:
                                                        case EnumStepType.stLCCV:
                                                        case EnumStepType.stLCCCCV:
                                                        case EnumStepType.stPCCCV:
                                                            result = false;
                                                            break;
                                                        default:
                                                            if (dwStepType != EnumStepType.stConditionAdd)
                                                            {
                                                                if (dwStepType != EnumStepType.stCondition)
                                                                {
                                                                    result = false;
                                                                }
                                                                else
                                                                {
                                                                    bool bCondRowHasEndCondOp = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondOp) != 0;
                                                                    if (bCondRowHasEndCondOp)
                                                                    {
                                                                        result = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        result = false;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                result = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // End time column: the same rule as the operation
                                                // value column, except that a stCycle row is locked,
                                                // and so is a condition row that belongs to a step
                                                // whose first row is a cycle.
                                                bool bEndTimeColumn = NEW_COL_ENDTIME == clkColumn;
                                                if (bEndTimeColumn)
                                                {
                                                    bool bNoEndCond = (uint)this.m_dataAdv[clkLine].endCond == 0u;
                                                    if (bNoEndCond)
                                                    {
                                                        result = false;
                                                    }
                                                    else
                                                    {
                                                        EnumStepType dwStepType = this.m_dataAdv[clkLine].dwStepType;
                                                        switch (dwStepType)
                                                        {
                                                            case EnumStepType.stChgCurr:
                                                            case EnumStepType.stDChgCurr:
                                                            case EnumStepType.stChgVolt:
                                                            case EnumStepType.stRest:
                                                            case EnumStepType.stChgCurrVolt:
                                                            case EnumStepType.stDChgPower:
                                                            case EnumStepType.stChgPower:
                                                            case EnumStepType.stDChgRes:
                                                            case EnumStepType.stChgRes:
                                                            case EnumStepType.stMeasureRes:
                                                            case EnumStepType.stPulse:
                                                            case EnumStepType.stSim:
                                                            case EnumStepType.stDChgVolt:
                                                            case EnumStepType.stDChgCurrVolt:
                                                            case EnumStepType.stChgPowerVolt:
                                                            case EnumStepType.stDChgPowerVolt:
                                                            case EnumStepType.stConstom:
                                                                {
                                                                    bool bHasEndCondOp = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondOp) != 0;
                                                                    if (bHasEndCondOp)
                                                                    {
                                                                        result = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        result = false;
                                                                    }
                                                                    break;
                                                                }
                                                            case EnumStepType.stCycle:
                                                                result = false;
                                                                break;
                                                            case EnumStepType.stStop:
                                                                result = false;
                                                                break;
                                                            case EnumStepType.stPause:
                                                            case EnumStepType.stLCCV:
                                                            case EnumStepType.stLCCCCV:
                                                            case EnumStepType.stPCCCV:
                                                                result = false;
                                                                break;
                                                            default:
                                                                if (dwStepType != EnumStepType.stConditionAdd)
                                                                {
                                                                    if (dwStepType != EnumStepType.stCondition)
                                                                    {
                                                                        result = false;
                                                                    }
                                                                    else
                                                                    {
                                                                        bool bCondRowHasEndCondOp = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondOp) != 0;
                                                                        if (bCondRowHasEndCondOp)
                                                                        {
                                                                            // SearchStepLineNo gives one above the index of the
                                                                            // step's first row, so nStepLineNo - 1 indexes that
                                                                            // first row. Example: a condition on row 6 of a step
                                                                            // that starts at row 4 gives 5, and row 4 is tested.
                                                                            // A result outside 1 to Count - 1 skips that test
                                                                            // and leaves the cell editable.
                                                                            int nStepLineNo = this.SearchStepLineNo(this.m_dataAdv[clkLine].dwStepID);
                                                                            bool bStepLineInRange = nStepLineNo < this.m_dataAdv.Count && nStepLineNo >= 1;
                                                                            if (bStepLineInRange)
                                                                            {
                                                                                bool bStepStartsWithCycle = this.m_dataAdv[nStepLineNo - 1].dwStepType == EnumStepType.stCycle;
                                                                                if (bStepStartsWithCycle)
                                                                                {
                                                                                    result = false;
                                                                                }
                                                                                else
                                                                                {
                                                                                    result = true;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                result = true;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            result = false;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    result = false;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The set value and initial step columns are never
                                                    // editable through this check.
                                                    bool bSetValueColumn = NEW_COL_SET_VALUE == clkColumn;
                                                    if (bSetValueColumn)
                                                    {
                                                        result = false;
                                                    }
                                                    else
                                                    {
                                                        bool bInitStepColumn = NEW_COL_INIT_STEP == clkColumn;
                                                        if (bInitStepColumn)
                                                        {
                                                            result = false;
                                                        }
                                                        else
                                                        {
                                                            bool bGotoColumn = NEW_COL_GOTO == clkColumn;
                                                            if (bGotoColumn)
                                                            {
                                                                // Goto column: editable only once the stop
                                                                // condition, its operation and its value are all
                                                                // present in bitMap, following the chain of columns
                                                                // before it.
                                                                bool bNoEndCond = (uint)this.m_dataAdv[clkLine].endCond == 0u;
                                                                if (bNoEndCond)
                                                                {
                                                                    result = false;
                                                                }
                                                                else
                                                                {
                                                                    EnumStepType dwStepType = this.m_dataAdv[clkLine].dwStepType;
                                                                    switch (dwStepType)
                                                                    {
                                                                        case EnumStepType.stChgCurr:
                                                                        case EnumStepType.stDChgCurr:
                                                                        case EnumStepType.stChgVolt:
                                                                        case EnumStepType.stRest:
                                                                        case EnumStepType.stCycle:
                                                                        case EnumStepType.stChgCurrVolt:
                                                                        case EnumStepType.stDChgPower:
                                                                        case EnumStepType.stChgPower:
                                                                        case EnumStepType.stDChgRes:
                                                                        case EnumStepType.stChgRes:
                                                                        case EnumStepType.stMeasureRes:
                                                                        case EnumStepType.stPulse:
                                                                        case EnumStepType.stSim:
                                                                        case EnumStepType.stDChgVolt:
                                                                        case EnumStepType.stDChgCurrVolt:
                                                                        case EnumStepType.stChgPowerVolt:
                                                                        case EnumStepType.stDChgPowerVolt:
                                                                        case EnumStepType.stConstom:
                                                                            {
                                                                                // All three bits must be set. A row with a stop
                                                                                // condition and operation but no value cannot pick a
                                                                                // jump target yet.
                                                                                bool bHasEndCondValue = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondOp) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondValue) != 0;
                                                                                if (bHasEndCondValue)
                                                                                {
                                                                                    result = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    result = false;
                                                                                }
                                                                                break;
                                                                            }
                                                                        case EnumStepType.stStop:
                                                                            result = false;
                                                                            break;
                                                                        case EnumStepType.stPause:
                                                                        case EnumStepType.stLCCV:
                                                                        case EnumStepType.stLCCCCV:
                                                                        case EnumStepType.stPCCCV:
                                                                            result = false;
                                                                            break;
                                                                        default:
                                                                            if (dwStepType != EnumStepType.stConditionAdd)
                                                                            {
                                                                                if (dwStepType != EnumStepType.stCondition)
                                                                                {
                                                                                    result = false;
                                                                                }
                                                                                else
                                                                                {
                                                                                    bool bCondRowHasEndCondValue = (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCond) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondOp) != 0 && (this.m_dataAdv[clkLine].bitMap & bts_single_new.pos_endCondValue) != 0;
                                                                                    if (bCondRowHasEndCondValue)
                                                                                    {
                                                                                        result = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        result = false;
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                result = false;
                                                                            }
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Columns that match none of the tests above are not
                                                                // editable.
                                                                result = false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Starts the editor for one cell if the cell may be edited. It returns false when the
        /// control is read-only, when IsEditable rejects the cell, when the row or column lies
        /// outside the list view, or for a double click on the argument value, stop condition or
        /// operation value columns. Columns that fill a combo box call their get method first,
        /// which rebuilds the choices, and then the matching edit method.
        /// </summary>
        private bool EditSubLabel(int nRow, int nCol, bool bClickDoulbe = false)
        {
            // In read-only mode no cell can be edited, whatever IsEditable would say.
            if (m_bReadOnly)
            {
                return false;
            }
            // IsEditable is always called with false here, whatever bClickDoulbe holds.
            bool bNotEditable = !this.IsEditable(nRow, nCol, false);
            bool result;
            if (bNotEditable)
            {
                result = false;
            }
            else
            {
                // IsEditable checked the row against m_dataAdv, while the editor works on the list
                // view, so the row and column are also checked against listDftStyleStepCfg and its
                // subitems before any subitem is read.
                bool bRowPastList = nRow >= this.listDftStyleStepCfg.Items.Count;
                if (bRowPastList)
                {
                    result = false;
                }
                else
                {
                    bool bColumnPastRow = nCol >= this.listDftStyleStepCfg.Items[nRow].SubItems.Count;
                    if (bColumnPastRow)
                    {
                        result = false;
                    }
                    else
                    {
                        ListViewItem.ListViewSubItem subItem = this.listDftStyleStepCfg.Items[nRow].SubItems[nCol];
                        // m_btCtrlBindRow is static, so it is shared by every instance of this
                        // control. It is set before the column switch, so it changes even when a
                        // double click later makes this method return false.
                        ucDefaultStepStyleWindow.m_btCtrlBindRow = nRow;
                        // Each NEW_COL_ name used as a case label is a compile-time constant.
                        switch (nCol)
                        {
                            case NEW_COL_STEP_NAME:
                                {
                                    // A stop row is recognized by its cell text matching the
                                    // display string of stStop, and setCbxStepName is told which
                                    // kind of row is being edited before the name editor opens.
                                    bool bStopRow = subItem.Text.Equals(Misc.EnumStepTypeToStr(EnumStepType.stStop));
                                    if (bStopRow)
                                    {
                                        this.setCbxStepName(true);
                                    }
                                    else
                                    {
                                        this.setCbxStepName(false);
                                    }
                                    this.editStepNameItem(subItem);
                                    break;
                                }
                            case NEW_COL_STEP_ARG:
                                // getStepTypeArg rebuilds listStepParam and cbxStepParam from
                                // m_currRow, not from nRow, before the argument editor opens.
                                this.getStepTypeArg();
                                this.editStepParamItem(subItem);
                                break;
                            case NEW_COL_ARG_VALUE:
                                {
                                    // A double click on this column opens no editor and returns
                                    // false.
                                    if (bClickDoulbe)
                                    {
                                        result = false;
                                        return result;
                                    }
                                    this.editStepParamValueItem(subItem, this.m_clkTxtBackColor);
                                    break;
                                }
                            case NEW_COL_STOP_COND:
                                {
                                    if (bClickDoulbe)
                                    {
                                        result = false;
                                        return result;
                                    }
                                    // The stop condition choices are loaded first, then the stop
                                    // condition editor opens.
                                    this.getStopCond();
                                    this.selectStopCondItem(subItem);
                                    break;
                                }
                            case NEW_COL_OPERATION:
                                // The operation choices are loaded first, then the operation
                                // editor opens; double clicks are not filtered for this column.
                                this.getStopCondOpr();
                                this.editStopCondOprItem(subItem);
                                break;
                            case NEW_COL_OP_VALUE:
                                {
                                    if (bClickDoulbe)
                                    {
                                        result = false;
                                        return result;
                                    }
                                    this.editStopCondValueItem(subItem, this.m_clkTxtBackColor);
                                    break;
                                }
                            case NEW_COL_ENDTIME:
                                // The end time editor gets the same click background color as the
                                // other text editors.
                                this.editEndTimeValueItem(subItem, this.m_clkTxtBackColor);
                                break;
                            case NEW_COL_GOTO:
                                {
                                    // The jump target choices are loaded first, then the goto
                                    // editor opens.
                                    this.getJumpTo();
                                    this.editJumpToItem(subItem);
                                    break;
                                }
                            // Column index 12 returns false without opening anything.
                            case 12:
                                {
                                    result = false;
                                    return result;
                                }
                        }
                        // Any column that reaches this point returns true, including a column with
                        // no case above, for which no editor is opened.
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the argument choices for the current row. The base set of units comes from the
        /// type of the step's first row, units already used by other rows of the same step are
        /// taken out, and each remaining unit is added to listStepParam and to cbxStepParam with a
        /// display label. The first remaining choice is selected; with none left the combo text is
        /// cleared.
        /// </summary>
        private void getStepTypeArg()
        {
            // SearchStepLineNo returns a number one above the index of the step's first row. After
            // the decrement, nFirstRow indexes that first row, and m_currRow - nFirstRow is the clicked row's
            // offset within the step. This reads m_currRow, not the row EditSubLabel was given, so
            // m_currRow must already point at the clicked row.
            int nFirstRow = this.SearchStepLineNo(this.m_dataAdv[this.m_currRow].dwStepID);
            nFirstRow--;
            // Adv_GetStepLineCountByIndex is called with the index of the step's first row.
            int nStepLineCount = this.Adv_GetStepLineCountByIndex(nFirstRow);
            // listStepParam is first used as the list of base units, then cleared and refilled
            // with the final choices further down.
            this.listStepParam.Clear();
            // The type comes from the step's first row, not from the clicked row, so a condition
            // row inside a step gets the choices of that step's type.
            EnumStepType dwStepType = this.m_dataAdv[nFirstRow].dwStepType;
            switch (dwStepType)
            {
                // Current steps offer plain current and the static and dynamic rate forms.
                case EnumStepType.stChgCurr:
                    this.listStepParam.Add(EnumUnitType.eUnit_Curr);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateStatic);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateDynamic);
                    break;
                case EnumStepType.stDChgCurr:
                    this.listStepParam.Add(EnumUnitType.eUnit_Curr);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateStatic);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateDynamic);
                    break;
                case EnumStepType.stChgVolt:
                    this.listStepParam.Add(EnumUnitType.eUnit_Volt);
                    break;
                // stLCCV shares the voltage-only list with the discharge-voltage step.
                case EnumStepType.stLCCV:
                case EnumStepType.stDChgVolt:
                    this.listStepParam.Add(EnumUnitType.eUnit_Volt);
                    break;
                case EnumStepType.stChgCurrVolt:
                case EnumStepType.stDChgCurrVolt:
                    // In these two-stage steps the first row of the step (m_currRow == nFirstRow) offers
                    // the current-type choices. Any later row offers voltage only.
                    if (this.m_currRow == nFirstRow)
                    {
                        this.listStepParam.Add(EnumUnitType.eUnit_Curr);
                        this.listStepParam.Add(EnumUnitType.eUnit_RateStatic);
                        this.listStepParam.Add(EnumUnitType.eUnit_RateDynamic);
                    }
                    else
                    {
                        this.listStepParam.Add(EnumUnitType.eUnit_Volt);
                    }
                    break;
                case EnumStepType.stChgPowerVolt:
                case EnumStepType.stDChgPowerVolt:
                    // The first row of a power-then-voltage step offers power; any later row
                    // offers voltage only.
                    if (this.m_currRow == nFirstRow)
                    {
                        this.listStepParam.Add(EnumUnitType.eUnit_Power);
                    }
                    else
                    {
                        this.listStepParam.Add(EnumUnitType.eUnit_Volt);
                    }
                    break;
                // These two types offer voltage followed by the three current forms.
                case EnumStepType.stLCCCCV:
                case EnumStepType.stPCCCV:
                    this.listStepParam.Add(EnumUnitType.eUnit_Volt);
                    this.listStepParam.Add(EnumUnitType.eUnit_Curr);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateStatic);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateDynamic);
                    break;
                case EnumStepType.stDChgPower:
                case EnumStepType.stChgPower:
                    this.listStepParam.Add(EnumUnitType.eUnit_Power);
                    break;
                case EnumStepType.stDChgRes:
                case EnumStepType.stChgRes:
                case EnumStepType.stMeasureRes:
                    this.listStepParam.Add(EnumUnitType.eUnit_IR);
                    break;
                // A cycle step offers only the cycle end unit.
                case EnumStepType.stCycle:
                    this.listStepParam.Add(EnumUnitType.eUnit_CycleEnd);
                    break;
                // stConstom offers the widest set: voltage, the three current forms and power.
                case EnumStepType.stConstom:
                    this.listStepParam.Add(EnumUnitType.eUnit_Volt);
                    this.listStepParam.Add(EnumUnitType.eUnit_Curr);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateStatic);
                    this.listStepParam.Add(EnumUnitType.eUnit_RateDynamic);
                    this.listStepParam.Add(EnumUnitType.eUnit_Power);
                    break;
            }
            // Used as a set keyed by unit. The indexer assignment overwrites an existing key
            // without throwing, so a unit listed twice would still appear only once.
            Dictionary<EnumUnitType, EnumUnitType> dicUnitChoices = new Dictionary<EnumUnitType, EnumUnitType>(0);
            for (int i = 0; i < this.listStepParam.Count; i++)
            {
                dicUnitChoices[this.listStepParam[i]] = this.listStepParam[i];
            }
            // The bound is inclusive, so rows nFirstRow through nFirstRow + nStepLineCount are visited; nStepLineCount is taken as
            // the number of rows after the first one.
            for (int j = 0; j <= nStepLineCount; j++)
            {
                // Units already claimed by other rows of the same step are removed, so two rows of
                // one step cannot pick the same mode parameter. A row counts only if its bitMap
                // has pos_modePara set. The clicked row is skipped (j equals m_currRow - nFirstRow), so
                // its own current choice stays on offer.
                if ((this.m_dataAdv[nFirstRow + j].bitMap & bts_single_new.pos_modePara) != 0 && j != this.m_currRow - nFirstRow)
                {
                    // Plain current, static rate and dynamic rate count as one group: any of them
                    // on another row removes all three. Example: a stConstom step on rows 20 and
                    // 21 whose row 20 uses static rate gives row 21 only voltage and power.
                    if (this.m_dataAdv[nFirstRow + j].modeArg == EnumUnitType.eUnit_Curr || this.m_dataAdv[nFirstRow + j].modeArg == EnumUnitType.eUnit_RateStatic || this.m_dataAdv[nFirstRow + j].modeArg == EnumUnitType.eUnit_RateDynamic)
                    {
                        dicUnitChoices.Remove(EnumUnitType.eUnit_Curr);
                        dicUnitChoices.Remove(EnumUnitType.eUnit_RateStatic);
                        dicUnitChoices.Remove(EnumUnitType.eUnit_RateDynamic);
                    }
                    else
                    {
                        // Other units are removed one at a time. Removing a unit that is not in
                        // the set does nothing, so a voltage row under a current-only set leaves
                        // it unchanged.
                        dicUnitChoices.Remove(this.m_dataAdv[nFirstRow + j].modeArg);
                    }
                }
            }

            // m_ParamUnit on the main form supplies the display unit used in the labels of
            // current, voltage, capacity, power, IR and energy choices.
            ChlParamUnitVal mParamUnit = this.mainForm.m_ParamUnit;
            // Both lists are cleared and refilled in the same loop, so entry i of listStepParam is
            // the unit for item i of cbxStepParam.
            this.listStepParam.Clear();
            this.cbxStepParam.Items.Clear();
            foreach (KeyValuePair<EnumUnitType, EnumUnitType> kvUnit in dicUnitChoices)
            {
                string strItemText = Misc.EnumUnitTypeToStr(kvUnit.Key);
                // Time and cycle end labels get no unit tag; every other unit gets one.
                bool bHasUnitTag = EnumUnitType.eUnit_Time != kvUnit.Key && EnumUnitType.eUnit_CycleEnd != kvUnit.Key;
                if (bHasUnitTag)
                {
                    bool bCurrKey = EnumUnitType.eUnit_Curr == kvUnit.Key;
                    if (bCurrKey)
                    {
                        // A positive CurUnit on the main form replaces the tag, cast to
                        // EnumUnitType. A value of 0 or less falls back to the tag of the current
                        // unit itself.
                        bool bCurUnitSet = mParamUnit.CurUnit > 0;
                        if (bCurUnitSet)
                        {
                            strItemText += Misc.UnitStrWithTag((EnumUnitType)mParamUnit.CurUnit);
                        }
                        else
                        {
                            strItemText += Misc.UnitStrWithTag(kvUnit.Key);
                        }
                    }
                    else
                    {
                        bool bVoltKey = EnumUnitType.eUnit_Volt == kvUnit.Key;
                        if (bVoltKey)
                        {
                            // Voltage uses the same rule with VolUnit.
                            bool bVolUnitSet = mParamUnit.VolUnit > 0;
                            if (bVolUnitSet)
                            {
                                strItemText += Misc.UnitStrWithTag((EnumUnitType)mParamUnit.VolUnit);
                            }
                            else
                            {
                                strItemText += Misc.UnitStrWithTag(kvUnit.Key);
                            }
                        }
                        else
                        {
                            bool bCapKey = EnumUnitType.eUnit_Cap == kvUnit.Key;
                            if (bCapKey)
                            {
                                // Capacity uses the same rule with CapUnit.
                                bool bCapUnitSet = mParamUnit.CapUnit > 0;
                                if (bCapUnitSet)
                                {
                                    strItemText += Misc.UnitStrWithTag((EnumUnitType)mParamUnit.CapUnit);
                                }
                                else
                                {
                                    strItemText += Misc.UnitStrWithTag(kvUnit.Key);
                                }
                            }
                            else
                            {
                                bool bPowerKey = EnumUnitType.eUnit_Power == kvUnit.Key;
                                if (bPowerKey)
                                {
                                    // Power uses the same rule with PowerUnit.
                                    bool bPowerUnitSet = mParamUnit.PowerUnit > 0;
                                    if (bPowerUnitSet)
                                    {
                                        strItemText += Misc.UnitStrWithTag((EnumUnitType)mParamUnit.PowerUnit);
                                    }
                                    else
                                    {
                                        strItemText += Misc.UnitStrWithTag(kvUnit.Key);
                                    }
                                }
                                else
                                {
                                    bool bIRKey = EnumUnitType.eUnit_IR == kvUnit.Key;
                                    if (bIRKey)
                                    {
                                        // IR uses the same rule with IRUnit.
                                        bool bIRUnitSet = mParamUnit.IRUnit > 0;
                                        if (bIRUnitSet)
                                        {
                                            strItemText += Misc.UnitStrWithTag((EnumUnitType)mParamUnit.IRUnit);
                                        }
                                        else
                                        {
                                            strItemText += Misc.UnitStrWithTag(kvUnit.Key);
                                        }
                                    }
                                    else
                                    {
                                        bool bEngKey = EnumUnitType.eUnit_Eng == kvUnit.Key;
                                        if (bEngKey)
                                        {
                                            // Energy uses the same rule with EngUnit.
                                            bool bEngUnitSet = mParamUnit.EngUnit > 0;
                                            if (bEngUnitSet)
                                            {
                                                strItemText += Misc.UnitStrWithTag((EnumUnitType)mParamUnit.EngUnit);
                                            }
                                            else
                                            {
                                                strItemText += Misc.UnitStrWithTag(kvUnit.Key);
                                            }
                                        }
                                        else
                                        {
                                            // Any other unit, such as the static or dynamic rate,
                                            // always uses its own tag.
                                            strItemText += Misc.UnitStrWithTag(kvUnit.Key);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                this.listStepParam.Add(kvUnit.Key);
                this.cbxStepParam.Items.Add(strItemText);
            }
            // With at least one choice the first item is selected. With none left, for example for
            // a step type that has no argument list, the combo is left with no items and blank
            // text.
            bool bHasChoices = this.listStepParam.Count > 0;
            if (bHasChoices)
            {
                this.cbxStepParam.SelectedIndex = 0;
            }
            else
            {
                this.cbxStepParam.Text = "";
            }
        }
    }
}
