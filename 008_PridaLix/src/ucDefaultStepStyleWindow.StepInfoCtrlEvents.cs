/*
 * Handles in-place editing of the step grid listDftStyleStepCfg. Floating editors (cbxUpdateVar,
 * other combo boxes, text boxes) are placed over a cell, and their edits are saved into two
 * parallel per-row lists: m_dataAdv holds row items and m_stepTCfg holds step info. The cell being
 * edited is tracked by m_currRow, m_currClm and m_btCtrlBindRow, and the floating control's Tag
 * points back at its subitem. After most edits the code writes the item back and refreshes the
 * matching StepInfoT with GetStepInfoTFromListItem. For columns other than 9 it then compacts the
 * step's condition rows with delEmptyRow and re-sorts with Adv_SortStepIDAndLineID. Finally it
 * redraws the whole grid, so any per-row highlight has to be applied again afterwards.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using OfficeOpenXml;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Opens cbxUpdateVar over one subitem and preloads it with the cell text. A null subitem
        /// leaves the control untouched. Storing the subitem in Tag is what lets stepInfoCtrl_Leave
        /// find the cell to write back to.
        /// </summary>
        private void editUpdateVarItem(ListViewItem.ListViewSubItem subItem)
        {
            if (subItem != null)
            {
                Rectangle subItemRect = subItem.Bounds;
                // The combo is moved one pixel right and one up, and narrowed by one pixel, so its
                // right edge lines up with the cell's. Example: a cell at (100, 20, 80, 18) gives
                // (101, 19, 79, 18), and 101 + 79 = 180 = 100 + 80.
                cbxUpdateVar.Bounds = new Rectangle(subItemRect.Left + 1, subItemRect.Top - 1, subItemRect.Width - 1, subItemRect.Height);
                cbxUpdateVar.Text = subItem.Text;
                cbxUpdateVar.Visible = true;
                // stepInfoCtrl_Leave only saves when Tag is a ListViewSubItem, so without this
                // line the edit would be dropped.
                cbxUpdateVar.Tag = subItem;
                cbxUpdateVar.Select();
                cbxUpdateVar.Focus();
            }
        }
        /// <summary>
        /// Shows a drop cursor only for file-list data. For any other data the effect is None, so
        /// the DragDrop handler below is not reached for it.
        /// </summary>
        private void listDftStyleStepCfg_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only the first dropped path is loaded and the rest are ignored. A list whose first entry
        /// is an empty string loads nothing.
        /// </summary>
        private void listDftStyleStepCfg_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (files.Length > 0 && !"".Equals(files[0]))
            {
                loadStepFile(files[0]);
            }
        }

        /// <summary>
        /// The floating editors are positioned from subitem bounds when they open, so scrolling
        /// would leave them over the wrong cells; hiding them avoids that.
        /// </summary>
        private void listDftStyleStepCfg_MouseWheel(object sender, MouseEventArgs e)
        {
            hideDynamicCtrls();
        }

        /// <summary>
        /// Empties the DBC list view before UpdateDBCFileList refills it, so the rebuild does not
        /// append to old entries.
        /// </summary>
        private void listView_DBCFileListFresh(bool bAddSession)
        {
            listView_DBCFileList.Items.Clear();
            UpdateDBCFileList(true, bAddSession);
        }

        /// <summary>
        /// Linear scan that returns the dwLineID of the first row whose dwStepID matches, or -1
        /// when no row does. Callers subtract 1 from the result to use it as an index into
        /// m_dataAdv. Example: if rows 4..6 carry step 3 and row 4 has dwLineID 5,
        /// SearchStepLineNo(3) returns 5.
        /// </summary>
        private int SearchStepLineNo(int nStepNo)
        {
            int nLineNo = -1;
            for (int i = 0; i < m_dataAdv.Count; i++)
            {
                if (m_dataAdv[i].dwStepID == nStepNo)
                {
                    nLineNo = m_dataAdv[i].dwLineID;
                    break;
                }
            }
            return nLineNo;
        }

        /// <summary>
        /// Counts the lines of the step starting at dwStepIndex: its head row plus the stCondition
        /// rows that directly follow it. It returns 0 when the index is past the end or points at a
        /// stCondition or stConditionAdd row. Example: types [stX, stCondition, stCondition,
        /// stConditionAdd] at index 0 give 3.
        /// </summary>
        private int Adv_GetStepLineCountByIndex(int dwStepIndex)
        {
            if (dwStepIndex >= m_dataAdv.Count)
                return 0;
            EnumStepType type = m_dataAdv[dwStepIndex].dwStepType;
            if (EnumStepType.stCondition == type ||
                EnumStepType.stConditionAdd == type)
                return 0;
            // Set only when the run of condition rows is ended by an stConditionAdd row. It stays
            // false if the list ends first or another row type ends the run.
            bool bHaveExpendStep = false;
            int nLineCountInScript = 1;
            for (int i = dwStepIndex + 1; i < m_dataAdv.Count; i++)
            {
                if (m_dataAdv[i].dwStepType != EnumStepType.stCondition)
                {
                    bHaveExpendStep = (m_dataAdv[i].dwStepType == EnumStepType.stConditionAdd);
                    break;
                }
                nLineCountInScript++;
            }
            // Every step type except stStop is expected to be followed by an stConditionAdd row.
            // When it is not, Trace.Assert reports the localized message; the returned count is
            // the same either way.
            if (m_dataAdv[dwStepIndex].dwStepType != EnumStepType.stStop)
            {
                Trace.Assert(bHaveExpendStep, multLangMng.GetLangStr(EnumLangID.BuildTest_StopStepHasExpandStep));
            }
            return nLineCountInScript;
        }

        /// <summary>
        /// Acts only when the chosen entry's text is the display string of eUnit_OtherVar, and then
        /// opens the variable-selection dialog. With OK, a selection and a writable grid, a plain
        /// variable's name goes into the cell. In column 5 that variable's ID is also stored in
        /// stop-condition parameter 0. An aux variable only sets the column 5 text. Every other
        /// outcome rebuilds the stop-condition display from the stored endCond.
        /// </summary>
        private void stepInfoCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbx = (ComboBox)sender;
            // A negative index means the selection was cleared, for example by cbx.Items.Clear()
            // in stepInfoCtrl_Leave; there is nothing to act on.
            if (cbx != null && cbx.SelectedIndex < 0)
            {
                return;
            }

            if ((Misc.EnumUnitTypeToStr(EnumUnitType.eUnit_OtherVar) == cbx.SelectedItem.ToString()))
            {
                ChlParamUnitVal unitVal = mainForm.m_ParamUnit;
                ConstomVarS vcConstomVarS = mainForm.m_AddConstomVarS;//需要作为参数传进
                winFromSelConstom frmConstomVarSel = new winFromSelConstom(mainForm.m_MsgSubPackTAddS, vcConstomVarS, mainForm.m_btVarDBCMode, 1);
                // The step info is taken from m_currRow, while cmb_UpdateVar_SelectedValueChanged
                // uses m_btCtrlBindRow; this handler depends on m_currRow pointing at the edited
                // row.
                StepInfoT stepInfoT = m_stepTCfg[m_currRow];
                frmConstomVarSel.StartPosition = FormStartPosition.CenterParent;
                // The dialog opens even in read-only mode. Its result is applied only on OK when
                // the grid is writable; otherwise the restore branch further down runs.
                if (DialogResult.OK == frmConstomVarSel.ShowDialog() && !m_bReadOnly)
                {
                    if (frmConstomVarSel.m_bSelSta)
                    {
                        if (false == frmConstomVarSel.m_bAuxVar)
                        {
                            //增加替换为文字来显示
                            int nflag = 0;
                            string strVarName = "";
                            // m_btMode 1 takes the name from m_ConstomSel and 2 from m_MsgSubPack,
                            // each converted from a char array. Any other mode leaves nflag at 0,
                            // so the cell text is not changed and gGetVarIDByVarNameType gets type
                            // 0.
                            if (1 == frmConstomVarSel.m_btMode)
                            {
                                nflag = 1;
                                strVarName = new string(frmConstomVarSel.m_ConstomSel.m_vcchName);
                            }
                            else if (2 == frmConstomVarSel.m_btMode)
                            {
                                nflag = 2;
                                strVarName = new string(frmConstomVarSel.m_MsgSubPack.m_vcchName);
                            }

                            if (!m_bReadOnly && nflag > 0)
                            {
                                // Updates the existing subitem, or appends one when the row is
                                // shorter. Add appends at the end, so the text lands in column
                                // m_currClm only when the row has exactly m_currClm subitems.
                                if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                {
                                    listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = strVarName;
                                }
                                else
                                {
                                    listDftStyleStepCfg.Items[m_currRow].SubItems.Add(strVarName);
                                }
                            }
                            if (!m_bReadOnly)
                            {
                                // In column 5 the chosen variable becomes stop-condition parameter
                                // 0: its ID goes in endCondOtherID, the value-type flag is cleared
                                // and the value is set to 0. An empty slot gets a new
                                // StopCondParam first; both branches then set the same three
                                // fields.
                                if (5 == m_currClm)
                                {
                                    if (stepInfoT.m_vcStopParamS.m_vcStopCondParam[0] == null)
                                    {
                                        StopCondParam stopCondParamT = new StopCondParam();
                                        stepInfoT.m_vcStopParamS.m_vcStopCondParam[0] = stopCondParamT;
                                        uint dwVarID = 0;
                                        dwVarID = gGetVarIDByVarNameType(strVarName, nflag);
                                        stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID = dwVarID;
                                        stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].m_bEndCondValueType = false;
                                        stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCondValue = 0;
                                    }
                                    else
                                    {
                                        uint dwVarID = 0;
                                        dwVarID = gGetVarIDByVarNameType(strVarName, nflag);
                                        stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID = dwVarID;
                                        stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].m_bEndCondValueType = false;
                                        stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCondValue = 0;
                                    }
                                }
                            }
                            // Passing null EventArgs makes stepInfoCtrl_Leave commit the combo and
                            // also clear its items, hide it and refocus the grid; a real Leave
                            // event does not do the last three.
                            stepInfoCtrl_Leave(cbx, null);
                        }
                        else
                        {
                            // Aux variables change only the column 5 text. No stop-condition
                            // parameter is written, and the editors are hidden directly.
                            if (m_currClm == 5)
                            {
                                listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = frmConstomVarSel.strAuxName;
                                hideDynamicCtrls();
                            }
                        }
                    }
                    else
                    {
                        // The dialog returned OK without a selection. If a stop-condition
                        // parameter exists, the combo text is rebuilt from its stored endCond.
                        if (stepInfoT.m_vcStopParamS.m_vcStopCondParam[0] != null)
                        {
                            string strData = "";
                            // For a non-OtherVar endCond the text is the unit type's name plus a
                            // unit tag, except for the two pass-time units, which get no tag.
                            // Volt, ampere, ampere-hour, power, resistance and temperature take
                            // the tag from the user's unit in mainForm.m_ParamUnit when it is
                            // above 0, else from endCond itself. Example: endCond eUnit_Volt with
                            // VolUnit 0 gives the volt name followed by
                            // UnitStrWithTag(eUnit_Volt).
                            if (stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond != (uint)EnumUnitType.eUnit_OtherVar)
                            {
                                strData = Misc.EnumUnitTypeToStr((EnumUnitType)(stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond));
                                if (((uint)EnumUnitType.eUnit_PassTimeMsec != stepInfoT.m_vcStopParamS.m_vcStopCondParam[0]
                                    .endCond) && ((uint)EnumUnitType.eUnit_PassTimeSec != stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond) && ((uint)EnumUnitType.eUnit_OtherVar != stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond))
                                {
                                    if ((uint)EnumUnitType.eUnit_Volt == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                    {
                                        if (unitVal.VolUnit > 0)
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.VolUnit);
                                        }
                                        else
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                        }
                                    }
                                    else if ((uint)EnumUnitType.eUnit_Ampere == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                    {
                                        if (unitVal.CurUnit > 0)
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.CurUnit);
                                        }
                                        else
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                        }
                                    }
                                    else if ((uint)EnumUnitType.eUnit_Ampere_Hour == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                    {
                                        if (unitVal.CapUnit > 0)
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.CapUnit);
                                        }
                                        else
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                        }
                                    }
                                    else if ((uint)EnumUnitType.eUnit_Power == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                    {
                                        if (unitVal.PowerUnit > 0)
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.PowerUnit);
                                        }
                                        else
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                        }
                                    }
                                    else if ((uint)EnumUnitType.eUnit_Resistance == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                    {
                                        if (unitVal.IRUnit > 0)
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.IRUnit);
                                        }
                                        else
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                        }
                                    }
                                    else if ((uint)EnumUnitType.eUnit_TemperatureC == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                    {
                                        if (unitVal.EngUnit > 0)
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.EngUnit);
                                        }
                                        else
                                        {
                                            strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                        }
                                    }
                                    else
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                    }
                                }

                                // The rebuilt text goes to cbxStopCond, not to the combo that
                                // raised this event.
                                cbxStopCond.Text = strData;
                            }
                            else if (stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond == (uint)EnumUnitType.eUnit_OtherVar)
                            {
                                // For OtherVar the stored variable ID is turned back into its
                                // name. The name is only used for the empty check below; it is not
                                // shown here.
                                strData = getParamNameByIDNoTips(stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID);
                            }
                            // With no stored condition text the selection is reset to entry 0.
                            // That raises SelectedIndexChanged again, which returns at the
                            // OtherVar test unless entry 0 has that text. Otherwise getStopCond
                            // takes over.
                            if (strData.Equals(""))
                            {
                                //未选择                           
                                cbx.SelectedIndex = 0;
                            }
                            else
                            {
                                getStopCond();
                            }
                        }
                        else
                        {
                            getStopCond();
                        }

                    }
                }
                else
                {
                    // Cancel or read-only: the same restore as above, so the stop-condition combo
                    // goes back to what the data already holds.
                    if (stepInfoT.m_vcStopParamS.m_vcStopCondParam[0] != null)
                    {
                        string strData = "";
                        if (stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond != (uint)EnumUnitType.eUnit_OtherVar)
                        {
                            strData = Misc.EnumUnitTypeToStr((EnumUnitType)(stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond));
                            if (((uint)EnumUnitType.eUnit_PassTimeMsec != stepInfoT.m_vcStopParamS.m_vcStopCondParam[0]
                                .endCond) && ((uint)EnumUnitType.eUnit_PassTimeSec != stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond) && ((uint)EnumUnitType.eUnit_OtherVar != stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond))
                            {
                                if ((uint)EnumUnitType.eUnit_Volt == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                {
                                    if (unitVal.VolUnit > 0)
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.VolUnit);
                                    }
                                    else
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                    }
                                }
                                else if ((uint)EnumUnitType.eUnit_Ampere == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                {
                                    if (unitVal.CurUnit > 0)
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.CurUnit);
                                    }
                                    else
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                    }
                                }
                                else if ((uint)EnumUnitType.eUnit_Ampere_Hour == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                {
                                    if (unitVal.CapUnit > 0)
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.CapUnit);
                                    }
                                    else
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                    }
                                }
                                else if ((uint)EnumUnitType.eUnit_Power == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                {
                                    if (unitVal.PowerUnit > 0)
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.PowerUnit);
                                    }
                                    else
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                    }
                                }
                                else if ((uint)EnumUnitType.eUnit_Resistance == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                {
                                    if (unitVal.IRUnit > 0)
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.IRUnit);
                                    }
                                    else
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                    }
                                }
                                else if ((uint)EnumUnitType.eUnit_TemperatureC == stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond)
                                {
                                    if (unitVal.EngUnit > 0)
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)unitVal.EngUnit);
                                    }
                                    else
                                    {
                                        strData += Misc.UnitStrWithTag((EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                    }
                                }
                                else
                                {
                                    strData += Misc.UnitStrWithTag(
                                        (EnumUnitType)stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond);
                                }
                            }


                            cbxStopCond.Text = strData;
                        }
                        else if (stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCond == (uint)EnumUnitType.eUnit_OtherVar)
                        {
                            strData = getParamNameByIDNoTips(stepInfoT.m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID);
                        }
                        if (strData.Equals(""))
                        {
                            //未选择                           
                            cbx.SelectedIndex = 0;
                        }
                        else
                        {
                            getStopCond();
                        }
                    }
                    else
                    {
                        getStopCond();
                    }
                }
            }
        }

        private void CbxStepName_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = cbxStepName.SelectedIndex;
        }

        /// <summary>
        /// Applies the chosen cbxUpdateVar entry to row m_btCtrlBindRow. listUpdateVarID runs
        /// parallel to the combo items and gives each entry an ID. Five reserved IDs, each paired
        /// with a fixed item text, select SMB or aux actions. Other IDs become a call parameter in
        /// column NEW_COL_SET_VALUE or an init step in column 11. The row is then written back,
        /// resynced, compacted, sorted, redrawn and reselected.
        /// </summary>
        private void cmb_UpdateVar_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbxUpdateVar.SelectedIndex < 0)
            {
                return;
            }
            // Item object
            string strItemText = cbxUpdateVar.SelectedItem.ToString();
            int nIndex = cbxUpdateVar.SelectedIndex;            
            int nRow = m_btCtrlBindRow;
            // Changes to item reach m_dataAdv through the assignment m_dataAdv[nRow] = item near
            // the end of this method.
            ITEM_VALUE_SINGLE item = m_dataAdv[nRow];
            StepInfoT stepInfoT = m_stepTCfg[nRow];
            ListViewItem.ListViewSubItem subItem = listDftStyleStepCfg.Items[nRow].SubItems[m_currClm];
            SetSMBStS setSMBSt = mainForm.m_SetSMBsts;
            List<ParamName> vcParamNameS = mainForm.m_vcParamNameS;
            ConstomVarS vcConstomVarS = mainForm.m_AddConstomVarS;
            MsgSubPackTAddS msgSubPackTAddS = mainForm.m_MsgSubPackTAddS;
            // A reserved ID is only honored together with its exact item text; an ID match alone
            // falls through to the generic switch.
            if ((listUpdateVarID[nIndex] == 1234567890 && (strItemText.Equals("SetSMB")) == true))            //由于非通道切换引起的setSMBState的控制状态需要同步过去
            {
                // Outside column NEW_COL_SET_VALUE these reserved branches change no fields, but
                // the common tail after the if-chain still runs.
                if (m_currClm == NEW_COL_SET_VALUE)
                {
                    SetSMBSt setSMBStT = new SetSMBSt();
                    // An existing SMB entry is reused only if the row is already flagged,
                    // dwSetSMBID indexes the list and that entry's btReadWrite is 3 or less.
                    // Otherwise the dialog starts from a new SetSMBSt.
                    if (true == item.m_bSetSMB)
                    {
                        if (setSMBSt.m_vcSetSMBStS.Count > item.dwSetSMBID)
                        {
                            if (setSMBSt.m_vcSetSMBStS[(int)item.dwSetSMBID].btReadWrite <= 3)
                                setSMBStT = setSMBSt.m_vcSetSMBStS[(int)item.dwSetSMBID];
                        }
                    }
                    // The dialog edits setSMBStT by ref. The parameter-name list is also passed by
                    // ref, so the dialog can replace the caller's local list reference.
                    winFormSetSMB frm = new winFormSetSMB(ref setSMBStT, msgSubPackTAddS,
                        vcConstomVarS, ref vcParamNameS, mainForm.m_btVarDBCMode, m_bReadOnly);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    if (DialogResult.OK == frm.ShowDialog() && !m_bReadOnly)
                    {
                        string strSetSMBSt = getCombineSetSMB(setSMBStT);
                        cbxUpdateVar.Visible = false;
                        if (m_currClm == NEW_COL_SET_VALUE)
                        {
                            // A dwUniqueIndex of 0 marks an entry not yet in m_vcSetSMBStS. It is
                            // appended with unique index Count + 1, and the row records its list
                            // position. Example: with 3 entries, the new one gets unique index 4
                            // and dwSetSMBID 3.
                            if (0 == setSMBStT.dwUniqueIndex)
                            {
                                setSMBStT.dwUniqueIndex = (uint)setSMBSt.m_vcSetSMBStS.Count + 1;
                                item.dwSetSMBID = (uint)setSMBSt.m_vcSetSMBStS.Count;
                                setSMBSt.m_vcSetSMBStS.Add(setSMBStT);
                            }
                            item.m_bSetSMB = true;

                            // Call parameter, SMB and bus-extension actions exclude each other:
                            // each branch that sets one clears the other two.
                            item.dwCallPrm = 0;
                            item.m_bCallPrm = false;
                            item.m_bSetBusEx = false;
                            item.dwSetBusExID = 0;
                        }
                        // After OK the cell shows the text built by getCombineSetSMB. On cancel it
                        // keeps the plain "SetSMB" item text.
                        strItemText = strSetSMBSt;
                    }
                }

            }            
            else if ((listUpdateVarID[nIndex] == 1234567891 && (strItemText.Equals("SetSMBOutHigh")) == true))           //由于非通道切换引起的setSMBOutHigh的控制状态需要同步过去
            {
                if (m_currClm == NEW_COL_SET_VALUE)
                {
                    SetSMBSt setSMBStT = new SetSMBSt();
                    if (true == item.m_bSetSMB)
                    {
                        if (setSMBSt.m_vcSetSMBStS.Count > item.dwSetSMBID)
                        {
                            // Only an entry with btReadWrite 5 is reused here. The fixed settings
                            // below leave btActionBytes at 0 | 32 | 8 = 40, and unlike SetSMB no
                            // dialog is shown.
                            if (setSMBSt.m_vcSetSMBStS[(int)item.dwSetSMBID].btReadWrite == 5)
                                setSMBStT = setSMBSt.m_vcSetSMBStS[(int)item.dwSetSMBID];
                        }
                    }
                    setSMBStT.btReadWrite = 5;// setformsetsmb btreadwrite in 4,5,for set or not
                    setSMBStT.btActionAddr = 1;//write self address
                    setSMBStT.btActionBytes = 0;//first
                    setSMBStT.btActionBytes = (byte)(setSMBStT.btActionBytes | 1 << 5);//last
                    setSMBStT.btActionBytes = (byte)(setSMBStT.btActionBytes | 1 << 3);//readwrite
                    // Same append rule as SetSMB: a new entry gets unique index Count + 1 and the
                    // row points at index Count.
                    if (0 == setSMBStT.dwUniqueIndex)
                    {
                        setSMBStT.dwUniqueIndex = (uint)setSMBSt.m_vcSetSMBStS.Count + 1;
                        item.dwSetSMBID = (uint)setSMBSt.m_vcSetSMBStS.Count;
                        setSMBSt.m_vcSetSMBStS.Add(setSMBStT);
                    }
                    item.dwCallPrm = 0;
                    item.m_bCallPrm = false;
                    item.m_bSetBusEx = false;
                    item.dwSetBusExID = 0;
                    item.m_bSetSMB = true;
                    strItemText = "SetSMBOutHigh";
                }

            }
            else if ((listUpdateVarID[nIndex] == 1234567892 && (strItemText.Equals("SetSMBOutLow")) == true))              //由于非通道切换引起的setSMBOutLow的控制状态需要同步过去
            {
                if (m_currClm == NEW_COL_SET_VALUE)
                {
                    SetSMBSt setSMBStT = new SetSMBSt();
                    if (true == item.m_bSetSMB)
                    {
                        if (setSMBSt.m_vcSetSMBStS.Count > item.dwSetSMBID)
                        {
                            if (setSMBSt.m_vcSetSMBStS[(int)item.dwSetSMBID].btReadWrite == 5)
                                setSMBStT = setSMBSt.m_vcSetSMBStS[(int)item.dwSetSMBID];
                        }
                    }
                    setSMBStT.btReadWrite = 5;// setformsetsmb btreadwrite in 4,5,for set or not
                    // Identical to SetSMBOutHigh except that btActionAddr is 0 instead of 1.
                    setSMBStT.btActionAddr = 0;//write self address
                    setSMBStT.btActionBytes = 0;//first
                    setSMBStT.btActionBytes = (byte)(setSMBStT.btActionBytes | 1 << 5);//last
                    setSMBStT.btActionBytes = (byte)(setSMBStT.btActionBytes | 1 << 3);//readwrite
                    if (0 == setSMBStT.dwUniqueIndex)
                    {
                        setSMBStT.dwUniqueIndex = (uint)setSMBSt.m_vcSetSMBStS.Count + 1;
                        item.dwSetSMBID = (uint)setSMBSt.m_vcSetSMBStS.Count;
                        setSMBSt.m_vcSetSMBStS.Add(setSMBStT);
                    }
                    item.dwCallPrm = 0;
                    item.m_bCallPrm = false;
                    item.m_bSetBusEx = false;
                    item.dwSetBusExID = 0;
                    item.m_bSetSMB = true;
                    strItemText = "SetSMBOutLow";
                }
            }
            else if (listUpdateVarID[nIndex] == 1234567893 && (strItemText.Equals("SetAuxOn")) == true)
            {
                //为SetAuxOn及SetAuxOff用dwSetBusExID、m_bSetBusEx字段来保存，这下保存模板再打开模板可以恢复
                if (m_currClm == NEW_COL_SET_VALUE)
                {
                    // SetAuxOn stores 0x20800001 in dwSetBusExID with m_bSetBusEx set. SetAuxOff
                    // below stores 0x20800000 instead. Both clear the call and SMB fields.
                    item.dwCallPrm = 0;
                    item.m_bCallPrm = false;
                    item.m_bSetBusEx = true;
                    item.dwSetBusExID = 0x20800001;
                    item.m_bSetSMB = false;
                    item.dwSetSMBID = 0;
                    strItemText = "SetAuxOn";   //这里等同与为NullCall;
                }

            }
            else if (listUpdateVarID[nIndex] == 1234567894 && (strItemText.Equals("SetAuxOff")) == true)
            {
                if (m_currClm == NEW_COL_SET_VALUE)
                {
                    item.dwCallPrm = 0;
                    item.m_bCallPrm = false;
                    item.m_bSetBusEx = true;
                    item.dwSetBusExID = 0x20800000;
                    item.m_bSetSMB = false;
                    item.dwSetSMBID = 0;
                    strItemText = "SetAuxOff";   //这里等同与为NullCall;
                }
            }
            else
            {
                // Handles entries without a reserved ID and text pair, including a reserved ID
                // whose text does not match.
                switch (m_currClm)
                {
                    case NEW_COL_SET_VALUE://Function
                        {
                            // Any nonzero ID outside the reserved five becomes the row's call
                            // parameter and clears the SMB and bus fields.
                            if (listUpdateVarID[nIndex] != 0 && listUpdateVarID[nIndex] != 1234567890 &&
                                listUpdateVarID[nIndex] != 1234567891 &&
                                listUpdateVarID[nIndex] != 1234567892 &&
                                listUpdateVarID[nIndex] != 1234567893 &&
                                listUpdateVarID[nIndex] != 1234567894)
                            {
                                item.dwCallPrm = listUpdateVarID[nIndex];//unint.maxvalue:6-23
                                item.m_bCallPrm = true;
                                item.dwSetSMBID = 0;
                                item.m_bSetSMB = false;
                                item.m_bSetBusEx = false;
                                item.dwSetBusExID = 0;
                            }
                            else if (listUpdateVarID[nIndex] == 0 && " ".Equals(strItemText))
                            {
                                item.dwCallPrm = 0;
                                item.m_bCallPrm = false;
                                item.dwSetSMBID = 0;
                                item.m_bSetSMB = false;
                                item.m_bSetBusEx = false;
                                item.dwSetBusExID = 0;
                            }
                            else
                            {
                                item.dwCallPrm = listUpdateVarID[nIndex];//unint.maxvalue:6-23
                                item.m_bCallPrm = true;
                                item.dwSetSMBID = 0;
                                item.m_bSetSMB = false;
                                item.m_bSetBusEx = false;
                                item.dwSetBusExID = 0;
                            }
                        }
                        break;
                    // Column 11 sets or clears the init step. The pos_initStep bit in bitMap moves
                    // together with dwInitStep and m_bInitStep. nThisRowIndex is the same value as
                    // nIndex.
                    case 11:
                        {
                            int nThisRowIndex = cbxUpdateVar.SelectedIndex;
                            if (listUpdateVarID[nThisRowIndex] != 0)
                            {
                                item.bitMap |= bts_single_new.pos_initStep;
                                item.dwInitStep = listUpdateVarID[nThisRowIndex];
                                item.m_bInitStep = true;
                            }
                            else if (listUpdateVarID[nThisRowIndex] == 0 && " ".Equals(strItemText))
                            {
                                // Removes only the init-step flag bit from bitMap; all other flags
                                // are kept.
                                item.bitMap &= ~bts_single_new.pos_initStep;
                                item.dwInitStep = 0;
                                item.m_bInitStep = false;
                            }
                            else
                            {
                                item.bitMap |= bts_single_new.pos_initStep;
                                item.dwInitStep = listUpdateVarID[nThisRowIndex];
                                item.m_bInitStep = true;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // Common tail for every entry: the cell text, the stored item and the matching
            // StepInfoT are updated before defaults, compaction and sorting run.
            subItem.Text = strItemText;
            m_dataAdv[nRow] = item;
            GetStepInfoTFromListItem(ref stepInfoT, item);

            setTSubItemDftValue();
            // Column 9 is the remark column and does not affect step structure, so compaction and
            // re-sorting are skipped for it.
            if (9 != m_currClm)
            {
                // Compaction runs only when another row follows nRow.
                if (nRow + 1 < m_dataAdv.Count)
                {
                    delEmptyRow(nRow);
                }
                //排序
                Adv_SortStepIDAndLineID();
            }
            // The full redraw rebuilds the rows, so the highlight is applied afterwards.
            // UseItemStyleForSubItems must be false for the per-subitem BackColor to show.
            listDftStyleStepTCfg_DrawAllItems();
            if (m_currRow < m_dataAdv.Count && m_currRow >= 0
                && listDftStyleStepCfg.Items.Count > m_currRow)
            {
                listDftStyleStepCfg.Items[m_currRow].UseItemStyleForSubItems = false;
                for (int i = 0; i < listDftStyleStepCfg.Items[m_currRow].SubItems.Count; i++)
                {
                    listDftStyleStepCfg.Items[m_currRow].SubItems[i].BackColor = m_clkTxtSelectColor;
                }
                listDftStyleStepCfg.Items[m_currRow].Selected = true;
                listDftStyleStepCfg.Focus();
            }
            // Records the highlighted row as the last selected one.
            m_lastRow = m_currRow;
        }

        /// <summary>
        /// Commits a floating editor into row m_btCtrlBindRow. A ComboBox goes through
        /// saveTComboxCfgData and a TextBox through saveTextTCfgData. It runs from the Leave event
        /// and from stepInfoCtrl_SelectedIndexChanged with e set to null.
        /// </summary>
        private void stepInfoCtrl_Leave(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox cbx = (ComboBox)sender;
                if (cbx.Tag is ListViewItem.ListViewSubItem)
                {
                    // Out-of-range bound rows are ignored, so nothing is written and the combo
                    // keeps its items.
                    if (m_btCtrlBindRow >= 0 && m_btCtrlBindRow < listDftStyleStepCfg.Items.Count)
                    {
                        int nRow = m_btCtrlBindRow;
                        string strData = cbx.Text;
                        strData = strData.Trim();
                        m_bStepFileEdit = true;
                        // The remark column is saved from typed text even when no list entry is
                        // selected. Other columns are saved only when SelectedIndex is 0 or more.
                        if (9 == m_currClm)//Remark
                        {
                            // strData is passed by ref, and whatever the saver leaves in it is
                            // what the cell then displays.
                            saveTComboxCfgData(nRow, m_currClm, ref strData);
                            setTSubItemDftValue();
                            listDftStyleStepTCfg_DrawAllItems();
                            (cbx.Tag as ListViewItem.ListViewSubItem).Text = strData;
                            listDftStyleStepCfg.Items[nRow].BackColor = m_defRowBackColor;
                        }
                        else
                        {
                            if (cbx.SelectedIndex >= 0)
                            {
                                if (2 == m_currClm) //Step
                                {
                                    // The step ID passes through a byte cast, so only its low 8
                                    // bits are used: step 300 is looked up as 44.
                                    int nStepID = (byte)(m_dataAdv[nRow].dwStepID);
                                    int nLineID = SearchStepLineNo(nStepID);
                                    ITEM_VALUE_SINGLE itemValue = m_dataAdv[nLineID - 1];
                                }
                                // The same order as in cmb_UpdateVar_SelectedValueChanged: save,
                                // set defaults, compact except for column 9, sort, then redraw.
                                saveTComboxCfgData(nRow, m_currClm, ref strData);
                                setTSubItemDftValue();
                                if (9 != m_currClm)
                                {
                                    if (nRow + 1 < m_dataAdv.Count)
                                    {
                                        delEmptyRow(nRow);
                                    }
                                    //排序
                                    Adv_SortStepIDAndLineID();
                                }
                                listDftStyleStepTCfg_DrawAllItems();
                                (cbx.Tag as ListViewItem.ListViewSubItem).Text = strData;
                                listDftStyleStepCfg.Items[nRow].BackColor = m_defRowBackColor;
                            }
                        }
                        // e is null only on a direct call. In that case the combo is cleared,
                        // hidden and focus goes back to the grid; a real Leave keeps it visible
                        // with its items.
                        if (null == e)
                        {
                            cbx.Items.Clear();
                            cbx.Visible = false;
                            listDftStyleStepCfg.Focus();
                        }
                    }
                }
            }
            else if (sender is TextBox)
            {
                TextBox tbx = (TextBox)sender;
                if (tbx.Tag is ListViewItem.ListViewSubItem)
                {
                    // A text box with no bound row falls back to the current row so its edit still
                    // has a target.
                    if (m_btCtrlBindRow < 0)
                    {
                        m_btCtrlBindRow = m_currRow;
                    }
                    if (m_btCtrlBindRow >= 0 && m_btCtrlBindRow < listDftStyleStepCfg.Items.Count)
                    {
                        int nRow = m_btCtrlBindRow;
                        string strData = tbx.Text;
                        strData = strData.Trim();
                        m_bStepFileEdit = true;
                        // A blank entry only blanks the cell display and is not saved, so the
                        // stored value is unchanged.
                        if (strData.Equals(""))
                        {
                            (tbx.Tag as ListViewItem.ListViewSubItem).Text = strData;
                        }
                        else
                        {
                            // Non-blank text is saved first, and the possibly adjusted strData is
                            // then shown in the cell after the redraw.
                            saveTextTCfgData(nRow, m_currClm, ref strData);
                            listDftStyleStepTCfg_DrawAllItems();
                            (tbx.Tag as ListViewItem.ListViewSubItem).Text = strData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compacts the line block of the step that row nRow belongs to. The block starts at the
        /// step's line ID minus 1, and its length comes from Adv_GetStepLineCountByIndex. The first
        /// pass fills rows that have no end condition from the row after them. The second pass
        /// deletes trailing condition rows that are still empty, keeping m_dataAdv and m_stepTCfg
        /// parallel. m_nRowCnt is refreshed at the end.
        /// </summary>
        private void delEmptyRow(int nRow)
        {
            int nSearchLineIndex = 0;
            int nSearchLineCount = 0;
            nSearchLineIndex = SearchStepLineNo(m_dataAdv[nRow].dwStepID);//step no
            // Turns the one-based line ID into a list index.
            nSearchLineIndex -= 1;
            nSearchLineCount = Adv_GetStepLineCountByIndex(nSearchLineIndex);
            // The inner scan is repeated once per line in the block, so an empty slot can move
            // down by several rows. Example: with conditions at rows 1 and 2 of a three-row block
            // and row 0 empty, row 0 takes row 1's condition and row 1 then takes row 2's.
            for (int m = 0; m < nSearchLineCount; m++)
            {
                for (int n = nSearchLineIndex; n < nSearchLineIndex + nSearchLineCount; n++)
                {
                    // A row whose endCond is 0 and which is not a cycle step takes the next row's
                    // end-condition, jump, call, init, ending, SMB and bus fields. The step type,
                    // modeArg and other fields stay as they were.
                    if (0 == m_dataAdv[n].endCond &&
                        EnumStepType.stCycle != m_dataAdv[n].dwStepType
                        )
                    {
                        //往前移
                        ITEM_VALUE_SINGLE itemT1 = m_dataAdv[n];
                        ITEM_VALUE_SINGLE itemT2 = m_dataAdv[n + 1];                        

                        itemT1.endCond = itemT2.endCond;
                        itemT1.endCondID = itemT2.endCondID;
                        itemT1.endCondOp = itemT2.endCondOp;
                        itemT1.endCondValue = itemT2.endCondValue;
                        itemT1.endCondValVarID = itemT2.endCondValVarID;
                        itemT1.m_bEndCondValueSetVar = itemT2.m_bEndCondValueSetVar;
                        itemT1.dwJumpNo = itemT2.dwJumpNo;
                        itemT1.dwJumpType = itemT2.dwJumpType;
                        itemT1.m_bCallPrm = itemT2.m_bCallPrm;
                        itemT1.dwCallPrm = itemT2.dwCallPrm;
                        itemT1.m_bInitStep = itemT2.m_bInitStep;
                        itemT1.dwInitStep = itemT2.dwInitStep;
                        itemT1.m_bEndingStep = itemT2.m_bEndingStep;
                        itemT1.dwEndingStepID = itemT2.dwEndingStepID;
                        itemT1.m_bSetSMB = itemT2.m_bSetSMB;
                        itemT1.dwSetSMBID = itemT2.dwSetSMBID;
                        itemT1.m_bSetBusEx = itemT2.m_bSetBusEx;
                        itemT1.dwSetBusExID = itemT2.dwSetBusExID;
                        //按位的清零
                        int nTemp = (int)bts_single_new.pos_endCond;
                        itemT1.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_endCondOp;
                        itemT1.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_endCondValue;
                        itemT1.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_jumpStepNo;
                        itemT1.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_initStep;
                        itemT1.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_endingStep;
                        itemT1.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_setSMB;
                        itemT1.bitMap &= (bts_single_new)(~nTemp);

                        itemT1.bitMap |= (bts_single_new)((nTemp = (int)itemT2.bitMap & (int)bts_single_new.pos_endCond));
                        itemT1.bitMap |= (bts_single_new)((nTemp = (int)itemT2.bitMap & (int)bts_single_new.pos_endCondOp));
                        itemT1.bitMap |= (bts_single_new)((nTemp = (int)itemT2.bitMap & (int)bts_single_new.pos_endCondValue));
                        itemT1.bitMap |= (bts_single_new)((nTemp = (int)itemT2.bitMap & (int)bts_single_new.pos_jumpStepNo));
                        itemT1.bitMap |= (bts_single_new)((nTemp = (int)itemT2.bitMap & (int)bts_single_new.pos_initStep));
                        itemT1.bitMap |= (bts_single_new)((nTemp = (int)itemT2.bitMap & (int)bts_single_new.pos_endingStep));
                        itemT1.bitMap |= (bts_single_new)((nTemp = (int)itemT2.bitMap & (int)bts_single_new.pos_setSMB));

                        //Item.at(n+1)
                        itemT2.endCond = EnumUnitType.eUnit_Invld;
                        itemT2.endCondID = 0;
                        itemT2.endCondOp = EnumCndStep_Operator.CMP_LARGE_EQUEL;
                        itemT2.endCondValue = 0;
                        itemT2.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
                        itemT2.dwJumpNo = 0;
                        itemT2.endCondValVarID = 0;
                        itemT2.m_bEndCondValueSetVar = false;
                        itemT2.m_bCallPrm = false;
                        itemT2.dwCallPrm = 0;
                        itemT2.m_bInitStep = false;
                        itemT2.dwInitStep = 0;
                        itemT2.m_bEndingStep = false;
                        itemT2.dwEndingStepID = 0;
                        itemT2.m_bSetSMB = false;
                        itemT2.dwSetSMBID = 0;
                        itemT2.m_bSetBusEx = false;
                        itemT2.dwSetBusExID = 0;
                        //按位的清零
                        nTemp = (int)bts_single_new.pos_endCond;
                        itemT2.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_endCondOp;
                        itemT2.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_endCondValue;
                        itemT2.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_jumpStepNo;
                        itemT2.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_initStep;
                        itemT2.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_endingStep;
                        itemT2.bitMap &= (bts_single_new)(~nTemp);
                        nTemp = (int)bts_single_new.pos_setSMB;
                        itemT2.bitMap &= (bts_single_new)(~nTemp);

                        // Both changed rows are written back, and their StepInfoT entries are
                        // rebuilt so m_stepTCfg matches m_dataAdv.
                        m_dataAdv[n] = itemT1;
                        m_dataAdv[n+1]=itemT2;

                        StepInfoT stepInfoT1 = m_stepTCfg[n];
                        GetStepInfoTFromListItem(ref stepInfoT1, itemT1);

                        StepInfoT stepInfoT2 = m_stepTCfg[n + 1];
                        GetStepInfoTFromListItem(ref stepInfoT2, itemT2);
                    }
                }
            }
            // Walks from the last row of the block backwards. Removing a row then only shifts rows
            // already visited, so the computed index of each row still to check stays valid.
            for (int m = 0; m < nSearchLineCount; m++)
            {
                ITEM_VALUE_SINGLE itemT4 = m_dataAdv[nSearchLineIndex + nSearchLineCount - 1 - m];
                // Only stCondition rows with both endCond and modeArg at 0 are removed. The step's
                // head row has another type and is always kept.
                if (0 == itemT4.endCond && 0 == itemT4.modeArg &&               //UpdateVar
                    EnumStepType.stCondition == itemT4.dwStepType
                    )
                {
                    // The selection is reset to the removed row's position in column 0. Rows are
                    // removed from both lists together so the two stay index-aligned.
                    m_vptSelected.Clear();
                    Point pt = new Point(nSearchLineIndex + nSearchLineCount - 1 - m, 0);
                    m_vptSelected.Add(pt);
                    m_dataAdv.Remove(itemT4);
                    m_stepTCfg.Remove(m_stepTCfg[nSearchLineIndex + nSearchLineCount - 1 - m]);
                }
            }            
            // m_nRowCnt tracks the row count after removals.
            m_nRowCnt = m_dataAdv.Count;
        }
    }
}
