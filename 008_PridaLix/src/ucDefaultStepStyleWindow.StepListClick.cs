/*
 * Handles clicks on the step list of the default step-style editor. The click handler turns a
 * mouse position into a row and column, then opens a context menu, creates the first rows, inserts
 * a condition row, starts an inline editor or opens a step-specific dialog. It reads the pointer
 * position and button from m_PointMouse and m_MouseButton rather than from the event arguments.
 * Its working state lives in shared fields such as m_currRow, m_currClm, m_lastRow, m_dataAdv and
 * m_stepTCfg; the last two are kept aligned by row index. Two text handlers keep the start-step
 * box within the existing step IDs and copy the battery batch text into a fixed byte buffer before
 * refreshing the NDA path box.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ComboBox = System.Windows.Forms.ComboBox;

using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Maps the last mouse-down point to a cell and acts on it. m_bInitStep works as a busy
        /// flag: it is cleared near the start and set back to true on every return after that, so a
        /// nested run of this handler returns at once. Right clicks in an editable list only open
        /// the context menu. Other clicks may add rows, insert a condition row, open an editor or
        /// dialog, and finally clear the previous row's background.
        /// </summary>
        private void listDftStyleStepCfg_Click(Object sender, EventArgs e)
        {
            // While bEditVarNameOk is false the click is ignored, and this return leaves
            // m_bInitStep as it was.
            if (!bEditVarNameOk)
            {
                return;
            }

            // m_bInitStep being false means an earlier run of this handler has not finished, so
            // this call does nothing.
            if (!m_bInitStep)
            {
                return;
            }

            // Cleared before any other work; every later exit path, including all the early
            // returns below, sets it back to true.
            m_bInitStep = false;

            hideDynamicCtrls();

            int nColWidthCnt = 0;

            int nScrollPosH = mainWindow.GetScrollPos(this.listDftStyleStepCfg.Handle, 0);
            int nScrollPosV = mainWindow.GetScrollPos(this.listDftStyleStepCfg.Handle, 1);

            // The column search below sums widths starting from column 0, so X is shifted by the
            // horizontal scroll position. For example, a click at X=50 with the list scrolled 200
            // pixels to the right is treated as X=250. Y is used unchanged.
            int nMouseX = m_PointMouse.X + nScrollPosH;
            int nMouseY = m_PointMouse.Y;

            System.Drawing.Point mouseLocation = new System.Drawing.Point(nMouseX, nMouseY);

            // HitTest yields null when the point is on blank space, such as below the last item.
            ListViewItem item = listDftStyleStepCfg.HitTest(mouseLocation).Item;

            // nMouseRow stays -1 only in the empty-list case below, because a miss while data rows
            // exist returns immediately.
            int nMouseRow = -1;

            if (item != null)
            {
                nMouseRow = listDftStyleStepCfg.Items.IndexOf(item);
            }
            else
            {
                // With data present, a click that hits no item is ignored.
                if (m_dataAdv.Count > 0)
                {
                    m_bInitStep = true;
                    return;
                }
                else
                {
                    // With no step data yet, only a click near the top counts. The limit is twice
                    // the sum of the image height and the top margin, e.g. (16 + 3) * 2 = 38
                    // pixels, so a click at Y=30 addresses row 0 and one at Y=50 returns. The
                    // image size is read through column 0's ImageList, which must be set.
                    ListView tempListView = (ListView)sender;
                    int size = tempListView.Columns[0].ImageList.ImageSize.Height;
                    size += tempListView.Margin.Top;
                    size *= 2;

                    if (nMouseY > size)
                    {
                        m_bInitStep = true;
                        return;
                    }
                    else
                    {
                        // Row 0 is the only row a click can address while the data list is empty.
                        m_currRow = 0;
                    }
                }
            }

            // Picks the column whose right edge is the first to pass X. With widths 40, 100 and 80
            // and X=150, the running sums are 40, 140 and 220, so column 2 is chosen. If no column
            // matches, m_currClm keeps its old value, which is why the check below returns in that
            // case.
            for (int clm = 0; clm < listDftStyleStepCfg.Columns.Count; clm++)
            {
                nColWidthCnt += listDftStyleStepCfg.Columns[clm].Width;
                if (nColWidthCnt > nMouseX)
                {
                    m_currClm = clm;
                    break;
                }
            }

            // X lies beyond the last column, on empty space to the right of all columns.
            if (nColWidthCnt <= nMouseX)
            {
                m_bInitStep = true;
                return;
            }

            // An item whose index is at or past m_dataAdv.Count has no data entry; that case and
            // the empty-list case go to the else branch.
            if (nMouseRow < m_dataAdv.Count && nMouseRow >= 0)
            {
                m_currRow = nMouseRow;
            }
            else
            {
                // An item without data was hit while data exists. The handler may show a reduced
                // menu, then redraws, restores the previous selection and exits without editing.
                if (m_dataAdv.Count > 0)
                {
                    // A right click on such a row in an editable list shows only menu entries 3, 5
                    // and 6.
                    if (MouseButtons.Right == m_MouseButton)
                    {
                        if (!m_bReadOnly)
                        {
                            menuOnList.Items[0].Visible = false;
                            menuOnList.Items[1].Visible = false;
                            menuOnList.Items[2].Visible = false;
                            menuOnList.Items[3].Visible = true;
                            menuOnList.Items[4].Visible = false;
                            menuOnList.Items[5].Visible = true;
                            menuOnList.Items[6].Visible = true;
                            menuOnList.Show(listDftStyleStepCfg, mouseLocation.X, mouseLocation.Y);
                        }
                    }

                    // After the full redraw, m_lastRow is reselected and focused and becomes
                    // m_currRow again, unless Ctrl is held in an editable list, in which case the
                    // selection is left as it is.
                    listDftStyleStepTCfg_DrawAllItems();

                    if (m_lastRow >= 0 && m_lastRow < listDftStyleStepCfg.Items.Count)
                    {
                        if (!m_bCtrl || m_bReadOnly)
                        {
                            // With UseItemStyleForSubItems false, each cell keeps its own colors
                            // instead of taking the row's.
                            listDftStyleStepCfg.Items[m_lastRow].UseItemStyleForSubItems = false;
                            listDftStyleStepCfg.Items[m_lastRow].Selected = true;
                            listDftStyleStepCfg.Focus();
                            m_currRow = m_lastRow;
                        }
                    }

                    m_bInitStep = true;
                    return;
                }
                else
                {
                    // Same top-of-list check as in the earlier empty-list branch, here read from
                    // listDftStyleStepCfg directly.
                    ListView tempListView = listDftStyleStepCfg;
                    int size = tempListView.Columns[0].ImageList.ImageSize.Height;
                    size += tempListView.Margin.Top;
                    size *= 2;

                    if (mouseLocation.Y > size)
                    {
                        m_bInitStep = true;
                        return;
                    }
                    else
                    {
                        // With no data, a click near the top addresses row 0 and goes on to the
                        // row-creation check below.
                        m_currRow = 0;
                    }
                }
            }

            // A right click in an editable list shows the context menu. With no data rows nothing
            // is shown, and the handler falls through to the final background cleanup.
            if (MouseButtons.Right == m_MouseButton && !m_bReadOnly)
            {
                if (m_dataAdv.Count > 0)
                {
                    // On the last data row, entries 0, 1 and 4 are hidden. With 6 rows, a right
                    // click on row 5 hides them and one on row 4 shows them. Entry 2 appears only
                    // when m_stepsCopy holds something.
                    if (m_currRow + 1 == m_dataAdv.Count)
                    {
                        menuOnList.Items[0].Visible = false;
                        menuOnList.Items[1].Visible = false;
                        menuOnList.Items[4].Visible = false;
                    }
                    else
                    {
                        menuOnList.Items[0].Visible = true;
                        menuOnList.Items[1].Visible = true;
                        menuOnList.Items[4].Visible = true;
                    }

                    if (m_stepsCopy.Count > 0)
                    {
                        menuOnList.Items[2].Visible = true;
                    }
                    else
                    {
                        menuOnList.Items[2].Visible = false;
                    }

                    menuOnList.Items[3].Visible = true;

                    if (m_currRow >= 0 && m_currRow < listDftStyleStepCfg.Items.Count)
                    {
                        // The right-clicked row is passed to bRightCopyCtrlRows before the menu
                        // opens.
                        bRightCopyCtrlRows(m_currRow);
                    }

                    menuOnList.Items[5].Visible = true;
                    menuOnList.Items[6].Visible = true;
                    menuOnList.Show(listDftStyleStepCfg, mouseLocation.X, mouseLocation.Y);
                }
            }
            else
            {
                // Reached by a left click, or by any click in read-only mode.
                Boolean bReFlushStepTCfg = false;
                bool bAddFirst = false;

                // A click on column 2 of row 0 while m_nRowCnt is 0 in an editable list creates
                // the first rows. One item is added here and two more after the step-ID check, so
                // m_nRowCnt goes 0, 1, 2, 3; bAddFirst records that this happened.
                if (0 == m_currRow && 2 == m_currClm && 0 == m_nRowCnt && !m_bReadOnly)
                {
                    m_nRowCnt++;
                    bAddFirst = true;
                    data_AddItem(m_nRowCnt, false);
                    bReFlushStepTCfg = true;
                }

                if (m_currRow < m_nRowCnt)
                {
                    // Rows with a step ID of 255 or more are not edited from here; the handler
                    // exits after restoring the busy flag.
                    if (m_dataAdv[m_currRow].dwStepID >= 255)
                    {
                        m_bInitStep = true;
                        return;
                    }
                }

                // Completes the first-rows creation. The middle item is added with true as the
                // second data_AddItem argument, the outer two with false.
                if (bAddFirst && !m_bReadOnly)
                {
                    m_nRowCnt++;
                    data_AddItem(m_nRowCnt, true);

                    m_nRowCnt++;
                    data_AddItem(m_nRowCnt, false);
                    bReFlushStepTCfg = true;
                }

                // These stay -1 when m_currRow has no entry in m_dataAdv.
                int nDataIndex = -1;
                int nStepLineNo = -1;
                bool bUpdateMainRow = false;

                if (m_currRow < m_dataAdv.Count)
                {
                    // SearchStepLineNo maps the step ID to a line number that is used 1-based
                    // (nStepLineNo - 1) throughout. The step type read from that line, called the
                    // step's own line below, decides which cells can be edited, not the type of
                    // the clicked row.
                    nDataIndex = m_dataAdv[m_currRow].dwStepID;
                    nStepLineNo = SearchStepLineNo(nDataIndex);

                    m_currMainRow = nStepLineNo;

                    m_currStepType = m_dataAdv[nStepLineNo - 1].dwStepType;

                    // In any test type other than TT_PULSE, clicking column 0 of a step that is
                    // not stStop empties the start-step box; in mode 2 it may be refilled further
                    // down.
                    if (0 == m_currClm && EnumStepType.stStop != m_currStepType && mainForm.m_type != TestType.TT_PULSE)
                    {
                        this.itxtStartStepIdx.Text = "";
                    }

                    // When the click moves to another step line, getStepTPos runs for the old line
                    // before setStepTPos runs for the new one. m_lastMainRow is then updated, so
                    // clicks within the same line skip both calls; -1 means no line has been
                    // visited yet.
                    if (m_currMainRow != m_lastMainRow)
                    {
                        if (-1 != m_lastMainRow)
                        {
                            getStepTPos(m_lastMainRow);
                        }

                        setStepTPos(m_currMainRow);
                        m_lastMainRow = m_currMainRow;
                    }

                    int nCountFinish = Adv_GetStepLineCountByIndex(nStepLineNo - 1);
                    EnumStepType _stepType = m_dataAdv[nStepLineNo - 1].dwStepType;

                    bool bEdit = false;

                    // bEdit marks a cell that may receive a condition row: column 3 when the count
                    // is below 2 and the type is one of the five listed, column 3 with a count
                    // below 3 for stConstom, or column 5 for any type. For example, an
                    // stChgCurrVolt step with a count of 1 qualifies in column 3, and with a count
                    // of 2 it does not.
                    if (3 == m_currClm && nCountFinish < 2)
                    {
                        if (EnumStepType.stChgCurrVolt == _stepType
                            || EnumStepType.stDChgCurrVolt == _stepType
                            || EnumStepType.stCycle == _stepType
                            || EnumStepType.stChgPowerVolt == _stepType
                            || EnumStepType.stDChgPowerVolt == _stepType)
                        {
                            bEdit = true;
                        }
                    }
                    else if (5 == m_currClm)
                    {
                        bEdit = true;
                    }

                    if (!bEdit)
                    {
                        if (3 == m_currClm && nCountFinish < 3 && EnumStepType.stConstom == _stepType)
                        {
                            bEdit = true;
                        }
                    }

                    // Only a click on an stConditionAdd row triggers the insert, and only when the
                    // step's own line is not stPause, stStop or stMeasureRes.
                    if (m_currRow < m_nRowCnt && m_dataAdv[m_currRow].dwStepType == EnumStepType.stConditionAdd
                        && bEdit
                        && (_stepType != EnumStepType.stPause)
                           && (_stepType != EnumStepType.stStop) && (_stepType != EnumStepType.stMeasureRes))
                    {
                        bUpdateMainRow = true;
                    }
                }

                if (bUpdateMainRow && !m_bReadOnly)
                {
                    // m_vptSelected is reset to the single clicked cell, stored in a Point as
                    // (row, column).
                    m_vptSelected.Clear();
                    System.Drawing.Point _pt = new System.Drawing.Point(m_currRow, m_currClm);
                    m_vptSelected.Add(_pt);

                    // The new stCondition row is inserted at the clicked index and pushes the
                    // stConditionAdd row down by one. It takes that row's step ID, line ID
                    // m_currRow + 1 and a next-step jump. For example, a click on row 4 inserts at
                    // 4 with line ID 5, and the add row moves to 5.
                    ITEM_VALUE_SINGLE _dataOne = new ITEM_VALUE_SINGLE(0);
                    _dataOne.dwLineID = m_currRow + 1;
                    _dataOne.dwStepID = m_dataAdv[m_currRow].dwStepID;
                    _dataOne.dwStepType = EnumStepType.stCondition;
                    _dataOne.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
                    m_dataAdv.Insert(m_currRow, _dataOne);
                    m_nRowCnt++;

                    // A StepInfoT built from the new row goes in at the same index, so m_stepTCfg
                    // stays aligned with m_dataAdv. Adv_SortStepIDAndLineID is called only after
                    // both lists hold the new entry.
                    StepInfoT _stepTOne = new StepInfoT();
                    GetStepInfoTFromListItem(ref _stepTOne, _dataOne);
                    m_stepTCfg.Insert(m_currRow, _stepTOne);

                    bReFlushStepTCfg = true;
                    Adv_SortStepIDAndLineID();
                }

                // The list is redrawn only when rows were added or inserted.
                if (bReFlushStepTCfg && !m_bReadOnly)
                {
                    listDftStyleStepTCfg_DrawAllItems();
                }

                // In mode 2, the clicked row's step ID becomes the jump target. When it is
                // positive it is written to the start-step box, which raises
                // itxtStartStepIdx_TextChanged and range-checks it. Other modes reset the target
                // to -1.
                if (2 == mainForm.m_mode)
                {
                    if (m_currRow < m_dataAdv.Count)
                    {
                        m_nJumpStepLineID = m_dataAdv[m_currRow].dwStepID;

                        if (m_nJumpStepLineID > 0)
                        {
                            this.itxtStartStepIdx.Text = m_nJumpStepLineID.ToString();
                        }
                    }
                }
                else
                {
                    m_nJumpStepLineID = -1;
                }

                // Filled by gGetParamNameIDBywinSel through its ref parameter; it is not read
                // again in this handler.
                string _sPulsePlaneName = "";

                if (m_currRow < m_nRowCnt)
                {
                    // When EditSubLabel returns true, none of the dialog branches below run, so a
                    // cell that gets an inline editor never also opens a dialog.
                    m_bEditing = EditSubLabel(m_currRow, m_currClm, false);
                    if (m_currRow >= 0 && m_currRow < listDftStyleStepCfg.Items.Count)
                    {
                        // Without Shift, the clicked row becomes the anchor and is passed alone to
                        // bCopyCtrlRows. With Shift and an anchor above, m_vcRowCtrl is cleared
                        // and every row from the anchor to the clicked row is passed, e.g. anchor
                        // 2 and click 5 gives 2, 3, 4, 5. A Shift click at or above the anchor
                        // passes nothing. The anchor is reset to -1 after any Shift click.
                        if (!m_bShift)
                        {
                            nShiftFirstRow = m_currRow;
                            Console.WriteLine("ShiftFirstRow-0 : " + nShiftFirstRow);
                            bCopyCtrlRows(m_currRow);
                        }
                        else
                        {
                            if (nShiftFirstRow >= 0 && nShiftFirstRow < m_currRow)
                            {
                                m_vcRowCtrl.Clear();
                                for (int i = nShiftFirstRow; i <= m_currRow; i++)
                                {
                                    bCopyCtrlRows(i);
                                }
                            }

                            nShiftFirstRow = -1;
                        }
                    }

                    if (!m_bEditing)
                    {
                        if (EnumStepType.stMeasureRes == m_dataAdv[nStepLineNo - 1].dwStepType)
                        {
                            if (3 == m_currClm || 4 == m_currClm)
                            {
                                // Existing DCR settings are used only when the DCR
                                // control-parameter bit is on; otherwise the dialog starts from
                                // st_DCRPrm(0).
                                StepInfoT _stepTmp = m_stepTCfg[nStepLineNo - 1];

                                st_DCRPrm _stDCRPrm = new st_DCRPrm(0);

                                if (_stepTmp.IsEnableCtrlPrmBit((int)EnumCtrlParamBit.ctrlparam_dcr))
                                {
                                    _stDCRPrm = _stepTmp.stDCRPrm;
                                }

                                ConstomVarS _tmpAddConstomVar = mainForm.m_AddConstomVarS;
                                List<ParamName> _tmpAddvcParamNameS = mainForm.m_vcParamNameS;
                                MsgSubPackTAddS _tmpMsg = mainForm.m_MsgSubPackTAddS;
                                ChlParamUnitVal _stParamUnit = mainForm.m_ParamUnit;
                                DCRConfWindow win = new DCRConfWindow(_stDCRPrm, _tmpMsg,
                                    ref _tmpAddConstomVar, ref _tmpAddvcParamNameS, mainForm.m_btVarDBCMode, _stParamUnit, m_bReadOnly);

                                // Changes are kept only on OK in an editable list. All control
                                // bits are cleared before the DCR bit is set, so the DCR bit is
                                // the only one left on.
                                if (DialogResult.OK == win.ShowDialog() && !m_bReadOnly)
                                {
                                    _stepTmp.ClearCtrlPrmBit();
                                    _stepTmp.SetCtrlPrmBit((int)EnumCtrlParamBit.ctrlparam_dcr, true);
                                    _stepTmp.stDCRPrm = win.m_stDCRPrm;
                                }
                            }
                        }

                        if (EnumStepType.stPulse == m_dataAdv[nStepLineNo - 1].dwStepType)
                        {
                            if (3 == m_currClm || 4 == m_currClm)
                            {
                                // Same pattern for pulse steps, defaulting to st_PulsePrm(16).
                                // Read-only mode reaches the dialog only when pulse settings
                                // already exist. For a step without them the dialog opens
                                // editable, but its result is still dropped, because the OK check
                                // tests m_bReadOnly.
                                StepInfoT _stepTmp = m_stepTCfg[nStepLineNo - 1];

                                st_PulsePrm _stPulsePrm = new st_PulsePrm(16);
                                bool bReadOnlyPulse = false;

                                if (_stepTmp.IsEnableCtrlPrmBit((int)EnumCtrlParamBit.ctrlparam_pulse))
                                {
                                    _stPulsePrm = _stepTmp.stPulsePrm;
                                    bReadOnlyPulse = m_bReadOnly;
                                }

                                ConstomVarS _tmpAddConstomVar = mainForm.m_AddConstomVarS;
                                List<ParamName> _tmpAddvcParamNameS = mainForm.m_vcParamNameS;
                                MsgSubPackTAddS _tmpMsg = mainForm.m_MsgSubPackTAddS;
                                ChlParamUnitVal _stParamUnit = mainForm.m_ParamUnit;
                                PulseConfWindow win = new PulseConfWindow(_stPulsePrm, _tmpMsg,
                                    ref _tmpAddConstomVar, ref _tmpAddvcParamNameS, mainForm.m_btVarDBCMode, _stParamUnit, bReadOnlyPulse);
                                // The description, battery model and batch are decoded from their
                                // byte arrays with Encoding.Default and passed to the dialog as
                                // text, along with two numeric fields.
                                win.setTestInfo(Encoding.Default.GetString(m_testInfo.szDesc), Encoding.Default.GetString(m_testInfo.szBatteryModel), Encoding.Default.GetString(m_testInfo.szBatch), m_testInfo.fMaterialQuality, m_testInfo.fSpecCap);
                                // On OK the control bits are cleared and only the pulse bit is
                                // set, replacing whatever control bit the step had before.
                                if (DialogResult.OK == win.ShowDialog() && !m_bReadOnly)
                                {
                                    _stepTmp.ClearCtrlPrmBit();
                                    _stepTmp.SetCtrlPrmBit((int)EnumCtrlParamBit.ctrlparam_pulse, true);
                                    _stepTmp.stPulsePrm = win.m_stPulse;
                                }
                            }
                        }

                        if (EnumStepType.stSim == m_dataAdv[nStepLineNo - 1].dwStepType)
                        {
                            if (3 == m_currClm)
                            {
                                StepInfoT _stepTmp = m_stepTCfg[nStepLineNo - 1];

                                // vcSimFileName is a fixed byte buffer, so the NUL padding is
                                // trimmed after decoding.
                                string _sFile = Encoding.Default.GetString(_stepTmp.vcSimFileName);
                                _sFile = _sFile.Trim("\0".ToCharArray());

                                int nTransCnt = 0;

                                // m_fSIMData is cleared over nMaxPointCnt entries. It is then
                                // filled from dictSIMDatas when the step has a nonzero CRC present
                                // there; otherwise nTransCnt stays 0 and the dialog starts with no
                                // points.
                                Array.Clear(m_fSIMData, 0, nMaxPointCnt);

                                if (_stepTmp.dwSIMCRC > 0)
                                {
                                    if (dictSIMDatas.ContainsKey(_stepTmp.dwSIMCRC))
                                    {
                                        nTransCnt = dictSIMDatas[_stepTmp.dwSIMCRC].m_nTransCnt;
                                        Array.Copy(dictSIMDatas[_stepTmp.dwSIMCRC].m_fSIMData, m_fSIMData, nTransCnt);
                                    }
                                }

                                ChlParamUnitVal _stParamUnit = mainForm.m_ParamUnit;
                                // m_fSIMData and nTransCnt are passed by ref; after OK, the point
                                // count is read back from win.m_nTransCnt.
                                winFormAddSIMLoad win = new winFormAddSIMLoad(_sFile, _stepTmp.stSIMFile, ref m_fSIMData, ref nTransCnt, _stParamUnit, mainForm.fChlRangeMaxVolt, mainForm.fChlRangeMaxCurr, m_bReadOnly);

                                win.StartPosition = FormStartPosition.CenterParent;
                                if (DialogResult.OK == win.ShowDialog() && !m_bReadOnly && !m_bReadOnly)
                                {
                                    _sFile = win.m_strFile;
                                    byte[] bFileName = new byte[1];
                                    // Names of 256 or more characters are cut to 255 characters
                                    // before encoding; the limit counts characters, not bytes.
                                    if (_sFile.Length >= 256)
                                    {
                                        _sFile = _sFile.Substring(0, 255);
                                    }

                                    uint nSimCRC = 0;

                                    nTransCnt = win.m_nTransCnt;
                                    // The CRC over the first nTransCnt points is stored on the
                                    // step and used as the dictSIMDatas key.
                                    nSimCRC = CalcSIM_CRC(ref m_fSIMData, nTransCnt);

                                    _stepTmp.dwSIMCRC = nSimCRC;
                                    _stepTmp.stSIMFile = win.stSIMPros;

                                    bFileName = Encoding.Default.GetBytes(_sFile);
                                    // The buffer is zeroed first, so a shorter new name leaves no
                                    // bytes of the old one behind.
                                    Array.Clear(_stepTmp.vcSimFileName, 0, _stepTmp.vcSimFileName.Length);
                                    Array.Copy(bFileName, _stepTmp.vcSimFileName, bFileName.Length);

                                    // A CRC that is already cached is not replaced, so steps whose
                                    // data give the same CRC share one entry.
                                    if (nSimCRC > 0 && !dictSIMDatas.ContainsKey(nSimCRC))
                                    {
                                        SIMDesSt _SIMDes = new SIMDesSt();
                                        _SIMDes.m_nSIMCRC = nSimCRC;
                                        _SIMDes.m_nTransCnt = nTransCnt;
                                        Array.Copy(m_fSIMData, _SIMDes.m_fSIMData, _SIMDes.m_nTransCnt);
                                        dictSIMDatas.Add(nSimCRC, _SIMDes);
                                    }

                                    // Only the last backslash-separated segment is shown in the
                                    // cell, e.g. dir\load.csv displays as load.csv. The full name
                                    // stays in vcSimFileName.
                                    string[] vsFileName = _sFile.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);

                                    int nLength = vsFileName.Length;
                                    if (nLength > 0)
                                    {
                                        _sFile = vsFileName[nLength - 1];
                                    }

                                    // btSimMode is set to 1 on every accepted file.
                                    _stepTmp.btSimMode = 1;

                                    // The cell is overwritten when the row already has that many
                                    // subitems; otherwise the text is appended at the end of the
                                    // row.
                                    if (listDftStyleStepCfg.Items[nStepLineNo - 1].SubItems.Count > m_currClm)
                                    {
                                        listDftStyleStepCfg.Items[nStepLineNo - 1].SubItems[m_currClm].Text = _sFile;
                                    }
                                    else
                                    {
                                        listDftStyleStepCfg.Items[nStepLineNo - 1].SubItems.Add(_sFile);
                                    }
                                }
                            }
                        }

                        // The remaining branches change data and are skipped entirely in read-only
                        // mode.
                        if (!m_bReadOnly)
                        {
                            // Variable binding for column 4. It is offered when the step's own
                            // line is not stChgRes, stPause, stPulse, stSim or stRest and the
                            // clicked row has a nonzero modeArg. The type test uses the step's own
                            // line, while the data read and written is the clicked row, m_currRow.
                            if (EnumStepType.stChgRes != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stPause != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stPulse != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stSim != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stRest != m_dataAdv[nStepLineNo - 1].dwStepType)
                            {
                                if (4 == m_currClm && 0 != m_dataAdv[m_currRow].modeArg)
                                {
                                    ConstomVarS _tmpConstomVarS = mainForm.m_AddConstomVarS;
                                    MsgSubPackTAddS _tmpMsg = mainForm.m_MsgSubPackTAddS;
                                    bool bReadOnly = m_bReadOnly;
                                    ConstomVar _tmpConstomVar;
                                    MsgSubPackT _tmpMsgPack;
                                    StepInfoT _stepTmp = m_stepTCfg[m_currRow];

                                    // A result counts only when OK is pressed, the list is
                                    // editable and win.m_bSelSta is set.
                                    winFromSelConstom win = new winFromSelConstom(_tmpMsg, _tmpConstomVarS, mainForm.m_btVarDBCMode, 1);
                                    win.StartPosition = FormStartPosition.CenterParent;

                                    if (DialogResult.OK == win.ShowDialog() && !m_bReadOnly && win.m_bSelSta)
                                    {
                                        // For a non-auxiliary choice, m_btMode 1 writes the name
                                        // of win.m_ConstomSel and 2 writes the name of
                                        // win.m_MsgSubPack. Any other mode leaves the cell text
                                        // unchanged but still applies the binding below.
                                        if (!win.m_bAuxVar)
                                        {
                                            if (1 == win.m_btMode)
                                            {
                                                _tmpConstomVar = win.m_ConstomSel;

                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(_tmpConstomVar.m_vcchName);
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(_tmpConstomVar.m_vcchName));
                                                    }
                                                }
                                            }
                                            else if (2 == win.m_btMode)
                                            {
                                                _tmpMsgPack = win.m_MsgSubPack;

                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(_tmpMsgPack.m_vcchName);
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(_tmpMsgPack.m_vcchName));
                                                    }
                                                }
                                            }

                                            // The fixed value is zeroed, boCtlParamValType is set
                                            // to true, and dwCtlParam takes the ID returned by
                                            // gGetParamNameIDBywinSel.
                                            if (!m_bReadOnly && 4 == m_currClm)
                                            {
                                                _stepTmp.dCtlParamValue = 0;
                                                _stepTmp.boCtlParamValType = true;
                                                _stepTmp.dwCtlParam = gGetParamNameIDBywinSel(ref win, ref _sPulsePlaneName);
                                            }

                                            // The ITEM_VALUE_SINGLE is read out, changed and
                                            // assigned back, which keeps the change even if the
                                            // element is a value type. modeArgValue is zeroed and
                                            // m_bModeArgValueSetVar is set.
                                            ITEM_VALUE_SINGLE _dataOne = m_dataAdv[m_currRow];

                                            if (m_currClm == 4)
                                            {
                                                _dataOne.modeArgValue = 0.0;
                                                _dataOne.m_bModeArgValueSetVar = true;
                                            }

                                            m_dataAdv[m_currRow] = _dataOne;
                                        }
                                        else
                                        {
                                            // An auxiliary choice writes win.strAuxName straight
                                            // into the cell, which must already exist, and hands
                                            // the cell to editStepParamValueItem with the click
                                            // background color.
                                            listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = win.strAuxName;

                                            ListViewItem.ListViewSubItem _subItem = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];

                                            if (m_currClm == 4)
                                            {
                                                editStepParamValueItem(_subItem, m_clkTxtBackColor);
                                            }
                                        }
                                    }
                                }
                            }

                            // Same selection flow for column 7 when the clicked row has a nonzero
                            // endCond; unlike column 4, stRest steps are allowed here.
                            if (EnumStepType.stChgRes != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stPause != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stPulse != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stSim != m_dataAdv[nStepLineNo - 1].dwStepType)
                            {
                                if (7 == m_currClm && 0 != m_dataAdv[m_currRow].endCond)
                                {
                                    ConstomVarS _tmpConstomVarS = mainForm.m_AddConstomVarS;
                                    MsgSubPackTAddS _tmpMsg = mainForm.m_MsgSubPackTAddS;
                                    bool bReadOnly = m_bReadOnly;
                                    ConstomVar _tmpConstomVar;
                                    MsgSubPackT _tmpMsgPack;
                                    StepInfoT _stepTmp = m_stepTCfg[m_currRow];

                                    winFromSelConstom win = new winFromSelConstom(_tmpMsg, _tmpConstomVarS, mainForm.m_btVarDBCMode, 1);
                                    win.StartPosition = FormStartPosition.CenterParent;


                                    if (DialogResult.OK == win.ShowDialog() && !m_bReadOnly && win.m_bSelSta)
                                    {
                                        if (!win.m_bAuxVar)
                                        {
                                            if (1 == win.m_btMode)
                                            {
                                                _tmpConstomVar = win.m_ConstomSel;

                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(_tmpConstomVar.m_vcchName);
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(_tmpConstomVar.m_vcchName));
                                                    }
                                                }
                                            }
                                            else if (2 == win.m_btMode)
                                            {
                                                _tmpMsgPack = win.m_MsgSubPack;

                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(_tmpMsgPack.m_vcchName);
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(_tmpMsgPack.m_vcchName));
                                                    }
                                                }
                                            }

                                            // Only the first stop-condition entry, index 0,
                                            // receives the binding. gGetParamNameIDBywinSel is
                                            // called again below for the row's endCondValVarID,
                                            // using the same dialog object.
                                            if (!m_bReadOnly && 7 == m_currClm)
                                            {
                                                _stepTmp.m_vcStopParamS.m_vcStopCondParam[0].endCondValue = 0.0;
                                                _stepTmp.m_vcStopParamS.m_vcStopCondParam[0].m_bEndCondValueType = true;
                                                _stepTmp.m_vcStopParamS.m_vcStopCondParam[0].endCondValID = gGetParamNameIDBywinSel(ref win, ref _sPulsePlaneName);
                                            }

                                            ITEM_VALUE_SINGLE _dataOne = m_dataAdv[m_currRow];

                                            if (m_currClm == 7)
                                            {
                                                _dataOne.endCondValue = 0.0;
                                                _dataOne.m_bEndCondValueSetVar = true;
                                                _dataOne.endCondValVarID = gGetParamNameIDBywinSel(ref win, ref _sPulsePlaneName);
                                            }

                                            m_dataAdv[m_currRow] = _dataOne;
                                        }
                                        else
                                        {
                                            // An auxiliary choice sets the cell to win.strAuxName
                                            // and opens editStopCondValueItem on it.
                                            listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = win.strAuxName;

                                            ListViewItem.ListViewSubItem _subItem = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];

                                            if (m_currClm == 7)
                                            {
                                                editStopCondValueItem(_subItem, m_clkTxtBackColor);
                                            }

                                        }
                                    }
                                }
                            }

                            if (EnumStepType.stChgRes != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stPause != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stPulse != m_dataAdv[nStepLineNo - 1].dwStepType
                                && EnumStepType.stSim != m_dataAdv[nStepLineNo - 1].dwStepType)
                            {
                                // Column 5 on a row whose endCond is eUnit_OtherVar opens
                                // editStopCondItem on the cell. The cell is taken from nMouseRow,
                                // which equals m_currRow after a click on a data row.
                                if (5 == m_currClm && EnumUnitType.eUnit_OtherVar == m_dataAdv[m_currRow].endCond)
                                {
                                    ListViewItem.ListViewSubItem _subItem = listDftStyleStepCfg.Items[nMouseRow].SubItems[m_currClm];

                                    editStopCondItem(_subItem, m_clkTxtBackColor);
                                }
                            }

                            // Column NEW_COL_SET_VALUE on a non-stSim row with a nonzero endCond
                            // or modeArg opens a drop-down of update actions.
                            if (EnumStepType.stSim != m_dataAdv[nStepLineNo - 1].dwStepType)
                            {
                                if (0 != m_dataAdv[m_currRow].endCond
                                    || 0 != m_dataAdv[m_currRow].modeArg)
                                {
                                    if (NEW_COL_SET_VALUE == m_currClm)
                                    {
                                        // Blank subitems are appended until index m_currClm
                                        // exists, because this column can lie past the row's
                                        // current subitems.
                                        while (listDftStyleStepCfg.Items[m_currRow].SubItems.Count <= m_currClm)
                                        {
                                            listDftStyleStepCfg.Items[m_currRow].SubItems.Add("");
                                        }

                                        ListViewItem.ListViewSubItem _subItem = listDftStyleStepCfg.Items[nMouseRow].SubItems[m_currClm];

                                        List<ParamName> _tmpAddvcParamNameS = mainForm.m_vcParamNameS;
                                        ConstomVarS _tmpAddConstomVar = mainForm.m_AddConstomVarS;
                                        MsgSubPackTAddS _tmpMsg = mainForm.m_MsgSubPackTAddS;

                                        uint ctlParamID = 0;

                                        // cbxUpdateVar and listUpdateVarID are filled in step, so
                                        // combo index i maps to listUpdateVarID[i]. Index 0 is a
                                        // blank with ID 0, indexes 1 to 5 are the fixed actions
                                        // with the consecutive IDs listed beside them, and
                                        // variables follow.
                                        cbxUpdateVar.Items.Clear();
                                        listUpdateVarID.Clear();

                                        // The fixed labels are also the texts set below for
                                        // preselection, so a stored SMB or aux action matches its
                                        // own combo entry.
                                        cbxUpdateVar.Items.Add(" ");
                                        listUpdateVarID.Add(0);
                                        cbxUpdateVar.Items.Add("SetSMB");
                                        listUpdateVarID.Add(1234567890u);
                                        cbxUpdateVar.Items.Add("SetSMBOutHigh");
                                        listUpdateVarID.Add(1234567891u);
                                        cbxUpdateVar.Items.Add("SetSMBOutLow");
                                        listUpdateVarID.Add(1234567892u);
                                        cbxUpdateVar.Items.Add("SetAuxOn");
                                        listUpdateVarID.Add(1234567893u);
                                        cbxUpdateVar.Items.Add("SetAuxOff");
                                        listUpdateVarID.Add(1234567894u);

                                        // Lists variables whose update time is eVarUpdateTime_Call
                                        // and whose expression is not empty. A ConstomerVar
                                        // appears as "name = expression", a ConstomerFun by name
                                        // alone, and any other source as an empty entry.
                                        for (int m = 0; m < _tmpAddConstomVar.m_vcConstomVar.Count(); m++)
                                        {
                                            if (_tmpAddConstomVar.m_vcConstomVar[m].m_btUpdateTime == EnumVarUpdateTime.eVarUpdateTime_Call)
                                            {
                                                string _tmpVarPlanI = "";

                                                _tmpVarPlanI = new string(_tmpAddConstomVar.m_vcConstomVar[m].m_vcchName);
                                                string _sVarExp = new string(_tmpAddConstomVar.m_vcConstomVar[m].m_vcchExpStr);

                                                if (_sVarExp != "")
                                                {
                                                    string _sTmp = "";

                                                    if (_tmpAddConstomVar.m_vcConstomVar[m].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                                                    {
                                                        _sTmp = _tmpVarPlanI + " = " + _sVarExp;
                                                    }
                                                    else if (_tmpAddConstomVar.m_vcConstomVar[m].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                                                    {
                                                        _sTmp = _tmpVarPlanI;
                                                    }

                                                    cbxUpdateVar.Items.Add(_sTmp);

                                                    // Each listed variable gets a new ParamName of type
                                                    // 1 appended to mainForm.m_vcParamNameS, which is
                                                    // the same List object. Its ID is the count before
                                                    // the append: with 40 names, the first listed
                                                    // variable gets 40 and the next 41. These appends
                                                    // happen on every such click.
                                                    ctlParamID = (uint)_tmpAddvcParamNameS.Count();
                                                    ParamName _paramName = new ParamName();
                                                    _paramName.strName = _tmpVarPlanI;
                                                    _paramName.nType = 1;
                                                    _tmpAddvcParamNameS.Add(_paramName);
                                                    listUpdateVarID.Add(ctlParamID);
                                                }
                                            }
                                        }

                                        // m_btCtrlBindRow records the row the drop-down belongs to
                                        // before it opens.
                                        m_btCtrlBindRow = nMouseRow;
                                        // With m_bSetSMB set and a valid dwSetSMBID, an entry
                                        // whose btReadWrite is 5 shows SetSMBOutLow for action
                                        // address 0 and SetSMBOutHigh for 1; other addresses keep
                                        // the current text. Any other entry shows SetSMB, as does
                                        // an out-of-range ID.
                                        if (m_dataAdv[m_currRow].m_bSetSMB)
                                        {
                                            SetSMBStS _tmpSMBStS = mainForm.m_SetSMBsts;
                                            // dwSetSMBID is used as an index only when it is below
                                            // the list count.
                                            if (_tmpSMBStS.m_vcSetSMBStS.Count > m_dataAdv[m_currRow].dwSetSMBID)
                                            {
                                                SetSMBSt _tmpSMBSt = _tmpSMBStS.m_vcSetSMBStS[(int)m_dataAdv[m_currRow].dwSetSMBID];
                                                if (_tmpSMBSt.btReadWrite == 5)
                                                {
                                                    if (_tmpSMBSt.btActionAddr == 0)
                                                        _subItem.Text = "SetSMBOutLow";
                                                    else if (_tmpSMBSt.btActionAddr == 1)
                                                        _subItem.Text = "SetSMBOutHigh";
                                                }
                                                else
                                                {
                                                    _subItem.Text = "SetSMB";
                                                }
                                            }
                                            else
                                            {
                                                _subItem.Text = "SetSMB";
                                            }
                                        }


                                        // This check runs after the SMB one. For a row with both
                                        // flags, either of the two matching IDs overwrites the
                                        // text with SetAuxOn or SetAuxOff; other IDs leave the
                                        // text as it was.
                                        if (m_dataAdv[m_currRow].m_bSetBusEx == true)
                                        {
                                            if (m_dataAdv[m_currRow].dwSetBusExID == 545259521u)
                                            {
                                                _subItem.Text = "SetAuxOn";
                                            }
                                            else if (m_dataAdv[m_currRow].dwSetBusExID == 545259520u)
                                            {
                                                _subItem.Text = "SetAuxOff";
                                            }
                                        }


                                        editUpdateVarItem(_subItem);
                                    }
                                }
                            }

                            // Column NEW_COL_INIT_STEP on a row that is neither stCondition nor
                            // stConditionAdd gets the same variable list. It has only the blank
                            // entry ahead of the variables, with no fixed actions and no
                            // preselection.
                            if (EnumStepType.stCondition != m_dataAdv[m_currRow].dwStepType
                                && EnumStepType.stConditionAdd != m_dataAdv[m_currRow].dwStepType
                                && NEW_COL_INIT_STEP == m_currClm)
                                {
                                while (listDftStyleStepCfg.Items[m_currRow].SubItems.Count <= m_currClm)
                                {
                                    listDftStyleStepCfg.Items[m_currRow].SubItems.Add("");
                                }
                                ListViewItem.ListViewSubItem _subItem = listDftStyleStepCfg.Items[nMouseRow].SubItems[m_currClm];

                                List<ParamName> _tmpAddvcParamNameS = mainForm.m_vcParamNameS;
                                ConstomVarS _tmpAddConstomVar = mainForm.m_AddConstomVarS;
                                MsgSubPackTAddS _tmpMsg = mainForm.m_MsgSubPackTAddS;

                                uint ctlParamID = 0;

                                // Same pairing as above: a blank with ID 0, then the variables,
                                // whose IDs come from appends to mainForm.m_vcParamNameS.
                                cbxUpdateVar.Items.Clear();
                                listUpdateVarID.Clear();

                                cbxUpdateVar.Items.Add(" ");
                                listUpdateVarID.Add(0);

                                for (int m = 0; m < _tmpAddConstomVar.m_vcConstomVar.Count(); m++)
                                {
                                    if (_tmpAddConstomVar.m_vcConstomVar[m].m_btUpdateTime == EnumVarUpdateTime.eVarUpdateTime_Call)
                                    {
                                        string _tmpVarPlanI = "";

                                        _tmpVarPlanI = new string(_tmpAddConstomVar.m_vcConstomVar[m].m_vcchName);
                                        string _sVarExp = new string(_tmpAddConstomVar.m_vcConstomVar[m].m_vcchExpStr);

                                        if (_sVarExp != "")
                                        {
                                            string _sTmp = "";

                                            if (_tmpAddConstomVar.m_vcConstomVar[m].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                                            {
                                                _sTmp = _tmpVarPlanI + " = " + _sVarExp;
                                            }
                                            else if (_tmpAddConstomVar.m_vcConstomVar[m].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                                            {
                                                _sTmp = _tmpVarPlanI;
                                            }

                                            cbxUpdateVar.Items.Add(_sTmp);

                                            ctlParamID = (uint)_tmpAddvcParamNameS.Count();
                                            ParamName _paramName = new ParamName();
                                            _paramName.strName = _tmpVarPlanI;
                                            _paramName.nType = 1;
                                            _tmpAddvcParamNameS.Add(_paramName);
                                            listUpdateVarID.Add(ctlParamID);
                                        }
                                    }
                                }

                                m_btCtrlBindRow = nMouseRow;

                                editUpdateVarItem(_subItem);
                            }
                        }
                    }
                }
            }

            // When a different row was clicked, the previous row's cells are reset to
            // m_defRowBackColor. Ctrl clicks in an editable list skip this, so earlier rows keep
            // their background.
            if (m_lastRow >= 0 && m_lastRow != m_currRow && m_lastRow < listDftStyleStepCfg.Items.Count)
            {
                if (!m_bCtrl || m_bReadOnly)
                {
                    for (int k = 0; k < listDftStyleStepCfg.Items[m_lastRow].SubItems.Count; k++)
                    {
                        listDftStyleStepCfg.Items[m_lastRow].SubItems[k].BackColor = m_defRowBackColor;
                    }
                }
            }

            // Every click that reaches this point moves m_lastRow to the current row, including
            // right clicks and cancelled dialogs. The next click uses it for both the reselect
            // step and this cleanup.
            m_lastRow = m_currRow;

            m_bInitStep = true;
        }

        /// <summary>
        /// In mode 2, keeps the start-step box within the existing step IDs. A value from 1 to the
        /// maximum becomes m_nJumpStepLineID; any other value, or any value when there are no
        /// steps, resets both the target and the box to 1. Setting the box to "1" raises this
        /// handler again, which then accepts 1 when a step exists. Blank text and other modes leave
        /// the target unchanged.
        /// </summary>
        private void itxtStartStepIdx_TextChanged(object sender, EventArgs e)
        {
            string _warnErr = multLangMng.GetLangStr(EnumLangID.BuildTest_StartStepSetErr) + multLangMng.GetLangStr(EnumLangID.BuildTest_SettingAs) + "1";

            if (false == this.itxtStartStepIdx.Text.Trim().Equals("") && 2 == mainForm.m_mode)
            {
                int _iStepID = int.Parse(this.itxtStartStepIdx.Text);
                int _iCnt = 0;
                _iCnt = m_stepTCfg.Count;

                if (_iCnt >= 1)
                {
                    int _iStepIDOne = 0;
                    // The upper bound is the step ID of m_dataAdv at the last index of m_stepTCfg,
                    // which relies on both lists having the same length. For example, a last step
                    // ID of 12 accepts 1 to 12 and turns 15 into 1.
                    _iStepIDOne = (int)m_dataAdv[m_stepTCfg.Count - 1].dwStepID;

                    if (_iStepID > 0 && _iStepID <= _iStepIDOne)
                    {
                        m_nJumpStepLineID = _iStepID;
                        return;
                    }
                    else
                    {
                        m_nJumpStepLineID = 1;
                        this.itxtStartStepIdx.Text = "1";
                        return;
                    }
                }
                else
                {
                    m_nJumpStepLineID = 1;
                    this.itxtStartStepIdx.Text = "1";
                }
            }
        }

        /// <summary>
        /// Copies the trimmed batch text into the fixed m_testInfo.szBatch buffer and refreshes
        /// itxtNDAPath from strNDAPath. _testInfo is taken at entry, before szBatch is rewritten,
        /// and is what GetRealNDAPathByTestInfo receives.
        /// </summary>
        private void itxtBatteryBatch_TextChanged(object sender, EventArgs e)
        {
            TestInfo _testInfo = m_testInfo;

            byte[] bBatteryBatch = new byte[1];

            string _sBatteryBatch = this.itxtBatteryBatch.Text.Trim();

            // Text of 32 or more characters is first cut to 31 characters.
            if (_sBatteryBatch.Length >= 32)
            {
                _sBatteryBatch = _sBatteryBatch.Substring(0, 31);
            }

            // Trailing characters are dropped until the encoded size is below the buffer length,
            // so at least one zero byte remains at the end. With a 32-byte buffer and 20 two-byte
            // characters, 40 bytes shrink to 15 characters, or 30 bytes.
            while (Encoding.Default.GetByteCount(_sBatteryBatch) >= m_testInfo.szBatch.Length)
            {
                _sBatteryBatch = _sBatteryBatch.Substring(0, _sBatteryBatch.Length - 1);
            }

            bBatteryBatch = Encoding.Default.GetBytes(_sBatteryBatch);
            // The buffer is zeroed before the copy, so a shorter value leaves no old bytes behind.
            Array.Clear(m_testInfo.szBatch, 0, m_testInfo.szBatch.Length);
            Array.Copy(bBatteryBatch, m_testInfo.szBatch, bBatteryBatch.Length);

            string _sNDAPath2 = GetRealNDAPathByTestInfo(strNDAPath, _testInfo);
            this.itxtNDAPath.Text = _sNDAPath2;
        }
    }
}
