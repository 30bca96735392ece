/*
 * Handles double-clicks on a step-table ListView inside a user control that edits a step sequence.
 * The stored mouse point is turned into a row and a column, and that cell decides what happens
 * next: a right-click shows a context menu, and a left-click may seed rows, insert condition rows,
 * start inline editing or open a parameter dialog. The row list m_dataAdv and the per-step list
 * m_stepTCfg are kept at matching indexes, with m_nRowCnt counting the rows. m_bInitStep blocks
 * re-entry until the current click is finished. Two other helpers seed a default three-row step
 * set and three default record entries, and a third returns the current time in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Every path that gets past the first guard clears m_bInitStep and later sets it back to
        /// true before returning. A new early return that skipped the reset would leave the table
        /// ignoring all later double-clicks. The click target comes from m_PointMouse and
        /// m_MouseButton, which must already be set when this runs.
        /// </summary>
        void listDftStyleStepCfg_DoubleClick(object sender, EventArgs e)
        {
            // Returns before m_bInitStep is touched, so the click is ignored and no state changes
            // while bEditVarNameOk is false.
            if (!bEditVarNameOk)
            {
                return;
            }
            // A click that arrives while an earlier one is still being handled, for example while
            // one of its dialogs is open, is dropped here.
            if (!m_bInitStep)
            {
                return;
            }
            m_bInitStep = false;
            hideDynamicCtrls();

            // Both scroll positions are read through the Win32 GetScrollPos call that mainWindow
            // exposes, using the list's window handle.
            int nXscrollPos = mainWindow.GetScrollPos(listDftStyleStepCfg.Handle, (int)WinApi.ScrollBarDirection.SB_HORZ);
            int nYscrollPos = mainWindow.GetScrollPos(listDftStyleStepCfg.Handle, (int)WinApi.ScrollBarDirection.SB_VERT);
            // Only X is shifted by the horizontal scroll offset, so the column search below
            // measures from the left edge of the full content. For example, a mouse X of 40 with a
            // scroll position of 100 gives x = 140.
            int x = (int)(m_PointMouse.X + nXscrollPos);
            int y = (int)(m_PointMouse.Y);
            Point pt = new Point(x, y);
            // HitTest returns a null Item when no row lies under the point, and nRowCurs then
            // stays -1.
            ListViewItem itemRow = listDftStyleStepCfg.HitTest(pt).Item;
            int nRowCurs = -1;
            if (null != itemRow)
            {
                nRowCurs = listDftStyleStepCfg.Items.IndexOf(itemRow); // Rows in View are in ascending order

            }

            // A row counts as valid only if it lies inside m_dataAdv. An empty row area, or a row
            // index past the data, falls to the else branch.
            if (nRowCurs < m_dataAdv.Count() && nRowCurs >= 0)
            {
                m_currRow = nRowCurs;
            }
            else
            {
                // The table has data but the click missed every row. A right-click in an editable
                // table opens the menu with entries 5 and 6 shown, and the click then ends with
                // the guard restored.
                if (m_dataAdv.Count() > 0)
                {
                    if (MouseButtons.Right == m_MouseButton && !m_bReadOnly)
                    {
                        menuOnList.Items[5].Visible = true;
                        menuOnList.Items[6].Visible = true;
                        menuOnList.Show(listDftStyleStepCfg, pt.X, pt.Y);
                    }
                    m_bInitStep = true;
                    return;
                }
                // The table is empty, so only clicks near the top are accepted. The limit is
                // (image height + top margin) × 2. With a 16-pixel image and a 3-pixel margin the
                // limit is 38, so a click at Y = 50 is ignored. This line needs
                // Columns[0].ImageList to be non-null.
                ListView lstv = listDftStyleStepCfg;
                Int32 nHeight = lstv.Columns[0].ImageList.ImageSize.Height;
                nHeight += lstv.Margin.Top;
                nHeight *= 2;
                if ((double)pt.Y > (double)nHeight)
                {
                    m_bInitStep = true;
                    return;
                }
                // A click inside that top band of an empty table is treated as row 0, which lets
                // the seeding step below create the first rows.
                m_currRow = 0;
            }

            // Adds up column widths until the total passes x. With widths 40, 80 and 120 and x =
            // 100, the total is 40 after column 0 and 120 after column 1, so column 1 is chosen.
            int nClmIndex, nX = 0;
            for (nClmIndex = 0; nClmIndex < listDftStyleStepCfg.Columns.Count; ++nClmIndex)
            {
                nX += listDftStyleStepCfg.Columns[nClmIndex].Width;
                if (nX > pt.X)
                    break;
            }
            // The loop ran through every column without passing x, so the click was to the right
            // of the last column and is ignored.
            if (nClmIndex == listDftStyleStepCfg.Columns.Count)
            {
                m_bInitStep = true;
                return;
            }

            m_currClm = nClmIndex;
            // The context menu is offered only for editable tables that have rows. In read-only
            // mode a right-click takes the else branch below, the same path as a left-click.
            if (MouseButtons.Right == m_MouseButton && !m_bReadOnly)
            {
                if (m_dataAdv.Count > 0)
                {
                    //当点击行数必须大于0
                    if ((m_currClm == 1) || (m_currClm == 2))
                    {
                        // On the last row, entries 0, 1 and 4 are hidden. They are shown again on
                        // any other row, so their visibility always follows the row just clicked.
                        if (m_currRow + 1 == m_dataAdv.Count)
                        {
                            //最后一行不能上下插入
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

                        // Entry 2 appears only while m_stepsCopy holds at least one entry.
                        menuOnList.Items[2].Visible = m_stepsCopy.Count() > 0 ? true : false;
                        // The range check keeps bRightCopyCtrlRows from receiving an index that
                        // the ListView does not have.
                        menuOnList.Items[3].Visible = true;
                        if (m_currRow >= 0 && m_currRow < listDftStyleStepCfg.Items.Count)
                        {
                            bRightCopyCtrlRows(m_currRow);
                        }
                    }
                    else
                    {
                        // Outside columns 1 and 2, entries 0 to 4 are hidden, so only entries 5
                        // and 6 remain.
                        menuOnList.Items[0].Visible = false;
                        menuOnList.Items[1].Visible = false;
                        menuOnList.Items[2].Visible = false;
                        menuOnList.Items[3].Visible = false;
                        menuOnList.Items[4].Visible = false;
                    }

                    menuOnList.Items[5].Visible = true;
                    menuOnList.Items[6].Visible = true;
                    menuOnList.Show(listDftStyleStepCfg, pt.X, pt.Y);
                }
            }
            else
            {
                // A left-click, or any click in read-only mode, lands here.
                bool bRepaint = false;
                bool bSingleInsert = false;
                // Seeding runs only on a completely empty, editable table when row 0, column 2 is
                // clicked. m_nRowCnt is raised before each data_AddItem call, so the rows are
                // added with counts 1, 2 and 3. Their flags are false, then true, then false,
                // which matches the order AddDefaultSteps uses.
                if (0 == m_currRow && 2 == m_currClm && 0 == m_nRowCnt && !m_bReadOnly)
                {
                    m_nRowCnt++;
                    bSingleInsert = true;
                    data_AddItem(m_nRowCnt, false);
                    bRepaint = true;
                }
                // The check against m_nRowCnt keeps the index inside the rows before the step ID
                // is read.
                if (m_currRow < m_nRowCnt && m_dataAdv[m_currRow].dwStepID >= 255)
                {
                    //1. 第255步以上，值固定为0号辅助方式和0号SMB操作的步次，一行不能插入任何一个工步，所以直接返回
                    m_bInitStep = true;
                    return;
                }
                //2. 在表格最前面插入Cycle后插入一行步次（或文件已有的首行）
                if (bSingleInsert && !m_bReadOnly)
                {
                    m_nRowCnt++;
                    data_AddItem(m_nRowCnt, true);
                    m_nRowCnt++;
                    data_AddItem(m_nRowCnt, false);
                    bRepaint = true;
                }

                //3. 满足添加条件的再进行添加行
                bool bInsertCondAdd = false;
                int nCurLineID = -1;
                int nStepLineNum = -1;
                // SearchStepLineNo returns a 1-based row number for the step ID, which is why
                // every lookup subtracts 1. All step-type decisions below use the type of that
                // returned row, not of the clicked row.
                if (m_currRow < m_dataAdv.Count)
                {
                    nCurLineID = (int)m_dataAdv[m_currRow].dwStepID;
                    nStepLineNum = SearchStepLineNo(nCurLineID);
                    m_currMainRow = nStepLineNum;//基础编号
                    m_currStepType = m_dataAdv[nStepLineNum - 1].dwStepType;

                    // A click in column 0 clears the start-step box, except for stop steps or when
                    // mainForm.m_type is 3.
                    if ((m_currClm == 0) && (m_currStepType != EnumStepType.stStop) && (mainForm.m_type != 3))
                    {
                        itxtStartStepIdx.Text = "";//开始启动工步清空
                    }
                    // The calls run only when the clicked step differs from the previous one.
                    // getStepTPos runs on the old row first, with -1 meaning no earlier row, and
                    // then setStepTPos runs on the new row.
                    if (m_currMainRow != m_lastMainRow)
                    {
                        //标记悬浮按钮的变化
                        if (m_lastMainRow != -1)
                        {
                            getStepTPos(m_lastMainRow);
                        }
                        setStepTPos(m_currMainRow);
                        m_lastMainRow = m_currMainRow;
                    }
                    // nLineCnt is the number of rows in the step that begins at the head row.
                    // Column 3 allows a condition only for the five listed types when the step has
                    // fewer than 2 rows, and column 5 always allows one.
                    int nLineCnt = Adv_GetStepLineCountByIndex(nStepLineNum - 1);
                    EnumStepType stepType = m_dataAdv[nStepLineNum - 1].dwStepType;
                    bool bSupport = false;
                    if ((m_currClm == 3) && (nLineCnt < 2))
                    {
                        switch (stepType)
                        {
                            case EnumStepType.stChgCurrVolt:
                            case EnumStepType.stDChgCurrVolt:
                            case EnumStepType.stCycle:
                            case EnumStepType.stChgPowerVolt:
                            case EnumStepType.stDChgPowerVolt:
                                bSupport = true;
                                break;
                            default:
                                bSupport = false;
                                break;
                        }
                    }
                    if (m_currClm == 5)
                    {
                        bSupport = true;
                    }
                    // Custom steps get one more row of room in column 3. For example, a stConstom
                    // step with 2 rows fails the first test (2 < 2 is false) but passes this one
                    // (2 < 3).
                    if ((false == bSupport) && (m_currClm == 3) && (nLineCnt < 3) && (stepType == EnumStepType.stConstom)) //自定工步
                    {
                        bSupport = true;
                    }

                    // A condition row can be inserted only when the clicked row is a
                    // stConditionAdd row. Pause, stop and resistance-measurement steps are
                    // excluded.
                    if (m_currRow < m_nRowCnt
                        && (m_dataAdv[m_currRow].dwStepType == EnumStepType.stConditionAdd)
                        && (bSupport)
                        && (stepType != EnumStepType.stPause)
                        && (stepType != EnumStepType.stStop)
                        && (stepType != EnumStepType.stMeasureRes)
                        )
                    {
                        bInsertCondAdd = true;
                    };
                }

                // The new stCondition item goes in at the clicked index, which pushes the
                // stConditionAdd row down by one. A matching StepInfoT goes in at the same index
                // so both lists stay aligned. The new item's dwLineID is m_currRow + 1, because
                // line IDs are 1-based.
                if (bInsertCondAdd && !m_bReadOnly)
                {
                    m_vptSelected.Clear();
                    Point pt1 = new Point(m_currRow, m_currClm);
                    m_vptSelected.Add(pt1);

                    ITEM_VALUE_SINGLE item = new ITEM_VALUE_SINGLE(0);
                    item.dwLineID = m_currRow + 1;
                    item.dwStepID = m_dataAdv[m_currRow].dwStepID;
                    item.dwStepType = EnumStepType.stCondition;
                    item.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;

                    m_dataAdv.Insert(m_currRow, item);
                    m_nRowCnt++;
                    StepInfoT stepInfoT = new StepInfoT();
                    GetStepInfoTFromListItem(ref stepInfoT, item);
                    m_stepTCfg.Insert(m_currRow, stepInfoT);
                    bRepaint = true;
                    // IDs and line numbers are renumbered after the insert, so the temporary IDs
                    // set on the new item are only a starting point.
                    Adv_SortStepIDAndLineID();
                }
                //5. 刷新界面
                if ((bRepaint) && (!m_bReadOnly) || (!m_bCtrl))
                    listDftStyleStepTCfg_DrawAllItems();
                //6. 记录工步首步跳转ID，用于弹出窗口显示
                if (mainForm.m_mode == 2)
                {
                    // Only mode 2 keeps the clicked row's step ID and shows it in the start-step
                    // box when it is positive. Every other mode resets the stored value to -1.
                    m_nJumpStepLineID = m_currRow < m_dataAdv.Count ? (int)m_dataAdv[m_currRow].dwStepID : -1;
                    if (m_nJumpStepLineID > 0)
                    {
                        itxtStartStepIdx.Text = m_nJumpStepLineID.ToString();
                    }
                }
                else
                {
                    m_nJumpStepLineID = -1;
                }
                // Passed by reference to gGetParamNameIDBywinSel in the variable-selection
                // branches.
                String strVoltStr = "";//子项编辑状态切换成编辑框时的电压精度
                if (m_currRow < m_nRowCnt)
                {
                    // EditSubLabel reports whether inline editing started for the cell. The
                    // dialogs below open only when it did not.
                    m_bEditing = EditSubLabel(m_currRow, m_currClm, true);
                    if (m_currRow >= 0 && m_currRow < listDftStyleStepCfg.Items.Count)
                    {
                        bCopyCtrlRows(m_currRow);
                    }
                    if (!m_bEditing)
                    {
                        //DCR参数设置
                        if (EnumStepType.stMeasureRes == m_dataAdv[nStepLineNum - 1].dwStepType)
                        {
                            // The dialog starts from the stored DCR parameters only if control bit
                            // 3 is set, and from defaults otherwise. On OK in an editable table,
                            // every control bit is cleared and only bit 3 is set, so the step
                            // keeps just this one parameter kind.
                            if (3 == m_currClm || 4 == m_currClm)
                            {
                                StepInfoT stepDcr = m_stepTCfg[nStepLineNum - 1];
                                st_DCRPrm dcrPrm = new st_DCRPrm(0);
                                if (stepDcr.IsEnableCtrlPrmBit(3))
                                {
                                    dcrPrm = stepDcr.stDCRPrm;
                                }
                                ConstomVarS varS = mainForm.m_AddConstomVarS;
                                List<ParamName> vcParamS = mainForm.m_vcParamNameS;
                                MsgSubPackTAddS msgSubS = mainForm.m_MsgSubPackTAddS;
                                ChlParamUnitVal paramUnit = mainForm.m_ParamUnit;
                                DCRConfWindow frmDcr = new DCRConfWindow(dcrPrm, msgSubS, ref varS, ref vcParamS, mainForm.m_btVarDBCMode, paramUnit, m_bReadOnly);
                                if ((frmDcr.ShowDialog() == DialogResult.OK) && (!m_bReadOnly))
                                {
                                    stepDcr.ClearCtrlPrmBit();
                                    stepDcr.SetCtrlPrmBit(3, true);
                                    stepDcr.stDCRPrm = frmDcr.m_stDCRPrm;
                                }
                            }
                        }
                        //脉冲参数设置
                        if (EnumStepType.stPulse == m_dataAdv[nStepLineNum - 1].dwStepType)
                        {
                            if (3 == m_currClm || 4 == m_currClm)
                            {
                                StepInfoT stepPulse = m_stepTCfg[nStepLineNum - 1];
                                st_PulsePrm pulsePrm = new st_PulsePrm(16);
                                // The dialog follows m_bReadOnly only when pulse parameters
                                // already exist. A step without them opens an editable dialog, but
                                // its result is still stored only when the table is not read-only.
                                bool bPulseReadOnly = false;
                                if (stepPulse.IsEnableCtrlPrmBit(4))
                                {
                                    pulsePrm = stepPulse.stPulsePrm;
                                    bPulseReadOnly = m_bReadOnly;
                                }
                                ConstomVarS varS = mainForm.m_AddConstomVarS;
                                List<ParamName> vcParamS = mainForm.m_vcParamNameS;
                                MsgSubPackTAddS msgSubS = mainForm.m_MsgSubPackTAddS;
                                ChlParamUnitVal paramUnit = mainForm.m_ParamUnit;
                                PulseConfWindow frmPulse = new PulseConfWindow(pulsePrm, msgSubS, ref varS, ref vcParamS, mainForm.m_btVarDBCMode, paramUnit, bPulseReadOnly);
                                // The test text fields are byte arrays, decoded here with the
                                // system's default ANSI code page.
                                frmPulse.setTestInfo(Encoding.Default.GetString(m_testInfo.szDesc),
                                    Encoding.Default.GetString(m_testInfo.szBatteryModel),
                                    Encoding.Default.GetString(m_testInfo.szBatch),
                                    m_testInfo.fMaterialQuality, m_testInfo.fSpecCap);
                                if ((frmPulse.ShowDialog() == DialogResult.OK) && (!m_bReadOnly))
                                {
                                    // Mirrors the DCR branch: all control bits are cleared and
                                    // only bit 4 is set before the new pulse parameters are
                                    // stored.
                                    stepPulse.ClearCtrlPrmBit();
                                    stepPulse.SetCtrlPrmBit(4, true);
                                    stepPulse.stPulsePrm = frmPulse.m_stPulse;
                                }
                            }
                        }
                        //模拟工步文件设置
                        if ((EnumStepType.stSim == m_dataAdv[nStepLineNum - 1].dwStepType) && (3 == m_currClm))
                        {
                            StepInfoT stepSim = m_stepTCfg[nStepLineNum - 1];
                            // The stored file name is a fixed byte buffer padded with NULs, and
                            // the trim removes that padding before display.
                            string strSimFile = Encoding.Default.GetString(stepSim.vcSimFileName);
                            strSimFile = strSimFile.Trim("\0".ToCharArray());
                            int nTransCnt = 0;
                            // The shared point buffer is cleared first. It is then filled from the
                            // dictSIMDatas cache only when the step has a non-zero CRC that the
                            // cache knows, so a zero CRC always opens with no points.
                            Array.Clear(m_fSIMData, 0, nMaxPointCnt);
                            if (stepSim.dwSIMCRC > 0 && dictSIMDatas.ContainsKey(stepSim.dwSIMCRC))
                            {
                                nTransCnt = dictSIMDatas[stepSim.dwSIMCRC].m_nTransCnt;
                                Array.Copy(dictSIMDatas[stepSim.dwSIMCRC].m_fSIMData, m_fSIMData, nTransCnt);
                            }
                            ChlParamUnitVal paramUnit = mainForm.m_ParamUnit;
                            winFormAddSIMLoad frmSim = new winFormAddSIMLoad(strSimFile, stepSim.stSIMFile, ref m_fSIMData, ref nTransCnt, paramUnit, mainForm.fChlRangeMaxVolt, mainForm.fChlRangeMaxCurr, m_bReadOnly);
                            frmSim.StartPosition = FormStartPosition.CenterParent;
                            if ((frmSim.ShowDialog() == DialogResult.OK) && (!m_bReadOnly))
                            {
                                strSimFile = frmSim.m_strFile;
                                // Paths of 256 characters or more are cut to their first 255
                                // characters before they are encoded into the step's name buffer.
                                if (strSimFile.Length >= 256)
                                {
                                    strSimFile = strSimFile.Substring(0, 255);
                                }
                                nTransCnt = frmSim.m_nTransCnt;
                                // The CRC is taken over the first nTransCnt points and used as the
                                // cache key. Steps whose point data give the same CRC share one
                                // dictionary entry, and a zero CRC is never cached.
                                UInt32 nSimCRC = CalcSIM_CRC(ref m_fSIMData, nTransCnt);
                                stepSim.dwSIMCRC = nSimCRC;
                                stepSim.stSIMFile = frmSim.stSIMPros;
                                byte[] btFileName = Encoding.Default.GetBytes(strSimFile);
                                // The buffer is cleared before the copy so that a shorter new name
                                // leaves no bytes from the old one.
                                Array.Clear(stepSim.vcSimFileName, 0, stepSim.vcSimFileName.Length);
                                Array.Copy(btFileName, stepSim.vcSimFileName, btFileName.Length);
                                if (nSimCRC > 0 && !dictSIMDatas.ContainsKey(nSimCRC))
                                {
                                    SIMDesSt simDes = new SIMDesSt();
                                    simDes.m_nSIMCRC = nSimCRC;
                                    simDes.m_nTransCnt = nTransCnt;
                                    Array.Copy(m_fSIMData, simDes.m_fSIMData, simDes.m_nTransCnt);
                                    dictSIMDatas.Add(nSimCRC, simDes);
                                }
                                // The full path stays in the step, but the cell shows only the
                                // part after the last backslash, for example "data.csv" for
                                // "C:\\sim\\data.csv".
                                string[] vcPath = strSimFile.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                                if (vcPath.Length > 0)
                                {
                                    strSimFile = vcPath[vcPath.Length - 1];
                                }
                                stepSim.btSimMode = 1;
                                // The cell is appended when the row has too few subitems, and
                                // overwritten when it exists.
                                if (listDftStyleStepCfg.Items[nStepLineNum - 1].SubItems.Count > m_currClm)
                                {
                                    listDftStyleStepCfg.Items[nStepLineNum - 1].SubItems[m_currClm].Text = strSimFile;
                                }
                                else
                                {
                                    listDftStyleStepCfg.Items[nStepLineNum - 1].SubItems.Add(strSimFile);
                                }
                            }
                        }
                        if (!m_bReadOnly)
                        {
                            // Column 4 opens the variable picker unless the step is a
                            // resistance-charge, pause, pulse, sim or rest step. Inside this block
                            // the first half of the next condition is always false, so the picker
                            // opens only when the row's modeArg is not INITSTEP_NULL.
                            if ((EnumStepType.stChgRes != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stPause != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stPulse != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stSim != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stRest != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (4 == m_currClm)
                                )
                            {
                                if (4 != m_currClm || m_dataAdv[m_currRow].modeArg != EnumInitStepModeArg.INITSTEP_NULL)
                                {
                                    ConstomVarS varRet = mainForm.m_AddConstomVarS;
                                    MsgSubPackTAddS msgSubS = mainForm.m_MsgSubPackTAddS;
                                    StepInfoT stepArg = m_stepTCfg[m_currRow];
                                    winFromSelConstom frmSelVar = new winFromSelConstom(msgSubS, varRet, mainForm.m_btVarDBCMode, 1);
                                    frmSelVar.StartPosition = FormStartPosition.CenterParent;
                                    if ((frmSelVar.ShowDialog() == DialogResult.OK) && (!m_bReadOnly) && (frmSelVar.m_bSelSta == true))
                                    {
                                        // A non-aux selection writes its name into the cell: mode
                                        // 1 takes a custom variable, mode 2 takes a message
                                        // subpack. The black color is reset only when the cell
                                        // already exists, because an appended subitem keeps
                                        // default styling.
                                        if (frmSelVar.m_bAuxVar == false)
                                        {
                                            if (frmSelVar.m_btMode == 1)//自定义变量
                                            {
                                                ConstomVar var = frmSelVar.m_ConstomSel;
                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(var.m_vcchName);
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = System.Drawing.Color.Black;
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(var.m_vcchName));
                                                    }
                                                }
                                            }
                                            else if (frmSelVar.m_btMode == 2)
                                            {
                                                MsgSubPackT msgsub = frmSelVar.m_MsgSubPack;
                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(msgsub.m_vcchName);
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = System.Drawing.Color.Black;
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(msgsub.m_vcchName));
                                                    }
                                                }
                                            }
                                            if (!m_bReadOnly)
                                            {
                                                if (4 == m_currClm)//设置初始化数值
                                                {
                                                    // The control parameter now points at a variable.
                                                    // Its literal value is reset to 0, the flag marks it
                                                    // as variable-backed, and the ID comes from the
                                                    // picker.
                                                    stepArg.dCtlParamValue = 0;
                                                    stepArg.boCtlParamValType = true;
                                                    stepArg.dwCtlParam = gGetParamNameIDBywinSel(ref frmSelVar, ref strVoltStr);
                                                }
                                            }
                                            // The row item is read out, changed and then assigned
                                            // back into m_dataAdv so the list holds the updated
                                            // value.
                                            ITEM_VALUE_SINGLE itemSrc = m_dataAdv[m_currRow];
                                            if (m_currClm == 4)//设置初始化数值
                                            {
                                                itemSrc.modeArgValue = 0;
                                                itemSrc.m_bModeArgValueSetVar = true;
                                            }
                                            m_dataAdv[m_currRow] = itemSrc;
                                        }
                                        else
                                        {
                                            // An aux selection writes the aux name into the cell
                                            // and, in column 4, starts the value editor on that
                                            // subitem. This path does not check the subitem count
                                            // first.
                                            listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = frmSelVar.strAuxName;
                                            ListViewItem.ListViewSubItem lsi = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];
                                            if (m_currClm == 4)
                                            {
                                                editStepParamValueItem(lsi, m_clkTxtBackColor);
                                            }
                                        }
                                    }
                                }
                            }

                            // Follows the column 4 branch, but for column 7 and the first stop
                            // condition of the step. The picker opens only when the row's endCond
                            // is not eUnit_UNKNOWN, and rest steps are not excluded here.
                            if ((EnumStepType.stChgRes != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stPause != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stPulse != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stSim != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (7 == m_currClm)
                                )
                            {
                                if (7 != m_currClm || m_dataAdv[m_currRow].endCond != EnumUnitType.eUnit_UNKNOWN)
                                {
                                    ConstomVarS varRet = mainForm.m_AddConstomVarS;
                                    MsgSubPackTAddS msgSubS = mainForm.m_MsgSubPackTAddS;
                                    StepInfoT stepArg = m_stepTCfg[m_currRow];
                                    winFromSelConstom frmSelVar = new winFromSelConstom(msgSubS, varRet, mainForm.m_btVarDBCMode, 1);
                                    frmSelVar.StartPosition = FormStartPosition.CenterParent;
                                    if ((frmSelVar.ShowDialog() == DialogResult.OK) && (!m_bReadOnly) && (frmSelVar.m_bSelSta == true))
                                    {
                                        if (frmSelVar.m_bAuxVar == false)
                                        {
                                            if (frmSelVar.m_btMode == 1)//自定义变量
                                            {
                                                ConstomVar var = frmSelVar.m_ConstomSel;
                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(var.m_vcchName);
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = System.Drawing.Color.Black;
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(var.m_vcchName));
                                                    }
                                                }
                                            }
                                            else if (frmSelVar.m_btMode == 2)
                                            {
                                                MsgSubPackT msgsub = frmSelVar.m_MsgSubPack;
                                                if (!m_bReadOnly)
                                                {
                                                    if (listDftStyleStepCfg.Items[m_currRow].SubItems.Count > m_currClm)
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = new string(msgsub.m_vcchName);
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].ForeColor = System.Drawing.Color.Black;
                                                    }
                                                    else
                                                    {
                                                        listDftStyleStepCfg.Items[m_currRow].SubItems.Add(new string(msgsub.m_vcchName));
                                                    }
                                                }
                                            }
                                            if (!m_bReadOnly)
                                            {
                                                if (7 == m_currClm)//设置结束条件数值
                                                {
                                                    // Only stop-condition entry 0 is changed. Its value
                                                    // is reset to 0, it is marked variable-backed, and
                                                    // the picker's parameter ID is stored.
                                                    stepArg.m_vcStopParamS.m_vcStopCondParam[0].endCondValue = 0;
                                                    stepArg.m_vcStopParamS.m_vcStopCondParam[0].m_bEndCondValueType = true;
                                                    stepArg.m_vcStopParamS.m_vcStopCondParam[0].endCondValID = gGetParamNameIDBywinSel(ref frmSelVar, ref strVoltStr);
                                                }
                                            }
                                            ITEM_VALUE_SINGLE itemSrc = m_dataAdv[m_currRow];
                                            if (m_currClm == 7)//设置结束条件数值
                                            {
                                                itemSrc.endCondValue = 0;
                                                itemSrc.m_bEndCondValueSetVar = true;
                                                // gGetParamNameIDBywinSel is called a second time
                                                // here so the row item gets the same parameter ID as
                                                // the stop-condition entry.
                                                itemSrc.endCondValVarID = gGetParamNameIDBywinSel(ref frmSelVar, ref strVoltStr);
                                            }
                                            m_dataAdv[m_currRow] = itemSrc;
                                        }
                                        else
                                        {
                                            listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm].Text = frmSelVar.strAuxName;
                                            ListViewItem.ListViewSubItem lsi = listDftStyleStepCfg.Items[m_currRow].SubItems[m_currClm];
                                            if (m_currClm == 7)
                                            {
                                                editStopCondValueItem(lsi, m_clkTxtBackColor);
                                            }
                                        }
                                    }
                                }
                            }

                            // Column 5 opens the stop-condition editor only when the row's end
                            // condition is eUnit_OtherVar. It uses the clicked ListView row
                            // nRowCurs.
                            if ((EnumStepType.stChgRes != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stPause != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stPulse != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (EnumStepType.stSim != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (5 == m_currClm)//结束条件后，添加设置界面
                                )
                            {
                                if (5 != m_currClm || m_dataAdv[m_currRow].endCond == EnumUnitType.eUnit_OtherVar)
                                {
                                    ListViewItem.ListViewSubItem lsi = listDftStyleStepCfg.Items[nRowCurs].SubItems[m_currClm];
                                    editStopCondItem(lsi, m_clkTxtBackColor);
                                }
                            }

                            // With && binding tighter than ||, there are two cases. The first is a
                            // non-sim step in the NEW_COL_SET_VALUE column whose end condition or
                            // mode argument is set. The second is a row that is neither
                            // stCondition nor stConditionAdd, clicked in the NEW_COL_INIT_STEP
                            // column, and in that case the sim exclusion does not apply.
                            if ((EnumStepType.stSim != m_dataAdv[nStepLineNum - 1].dwStepType)
                                && (NEW_COL_SET_VALUE == m_currClm && ((m_dataAdv[m_currRow].endCond != EnumUnitType.eUnit_UNKNOWN) || (m_dataAdv[m_currRow].modeArg != EnumInitStepModeArg.INITSTEP_NULL))
                                || (EnumStepType.stCondition != m_dataAdv[m_currRow].dwStepType) && EnumStepType.stConditionAdd != m_dataAdv[m_currRow].dwStepType && (NEW_COL_INIT_STEP == m_currClm))
                                )
                            {
                                // Blank subitems are added until the clicked column exists, so the
                                // indexing that follows does not go out of range.
                                while (listDftStyleStepCfg.Items[m_currRow].SubItems.Count <= m_currClm)
                                {
                                    listDftStyleStepCfg.Items[m_currRow].SubItems.Add("");
                                }
                                ListViewItem.ListViewSubItem lsi = listDftStyleStepCfg.Items[nRowCurs].SubItems[m_currClm];
                                List<ParamName> vcParamS = mainForm.m_vcParamNameS;
                                ConstomVarS varSM = mainForm.m_AddConstomVarS;
                                MsgSubPackTAddS msgSubS = mainForm.m_MsgSubPackTAddS;
                                UInt32 index = 0;
                                // cbxUpdateVar and listUpdateVarID are rebuilt together, so combo
                                // entry i always maps to the ID at index i. Six fixed entries come
                                // first, a blank entry with ID 0 followed by five named commands,
                                // each with its own constant ID.
                                cbxUpdateVar.Items.Clear();
                                listUpdateVarID.Clear();
                                cbxUpdateVar.Items.Add(" ");
                                listUpdateVarID.Add(0);
                                cbxUpdateVar.Items.Add("SetSMB");
                                listUpdateVarID.Add(1234567890);
                                cbxUpdateVar.Items.Add("SetSMBOutHigh");
                                listUpdateVarID.Add(1234567891);
                                cbxUpdateVar.Items.Add("SetSMBOutLow");
                                listUpdateVarID.Add(1234567892);
                                cbxUpdateVar.Items.Add("SetAuxOn");
                                listUpdateVarID.Add(1234567893);
                                cbxUpdateVar.Items.Add("SetAuxOff");
                                listUpdateVarID.Add(1234567894);

                                int nCount = varSM.m_vcConstomVar.Count();

                                for (int i = 0; i < nCount; i++)
                                {
                                    // Only custom variables with the Call update time and a
                                    // non-empty expression are offered.
                                    if (EnumVarUpdateTime.eVarUpdateTime_Call != varSM.m_vcConstomVar[i].m_btUpdateTime)
                                    {
                                        continue;
                                    }
                                    string strVarName = "";
                                    strVarName = new string(varSM.m_vcConstomVar[i].m_vcchName);
                                    string strVarExpStr = new string(varSM.m_vcConstomVar[i].m_vcchExpStr);
                                    if ("" == strVarExpStr)
                                        continue;

                                    String strVar = "";
                                    // A variable is listed as "name = expression" and a function
                                    // by its name alone. Any other source adds an empty entry.
                                    if (EnumConstomType.eConstomType_ConstomerVar == varSM.m_vcConstomVar[i].m_btVarSrc)
                                    {
                                        strVar = strVarName + " = " + strVarExpStr;
                                    }
                                    else if (EnumConstomType.eConstomType_ConstomerFun == varSM.m_vcConstomVar[i].m_btVarSrc)
                                    {
                                        strVar = strVarName;
                                    }
                                    cbxUpdateVar.Items.Add(strVar);
                                    // The ID of each added entry is its position in the shared
                                    // mainForm parameter-name list before the name is appended. If
                                    // that list holds 40 names, the first variable added here gets
                                    // ID 40 and the list grows to 41.
                                    index = (UInt32)vcParamS.Count();
                                    ParamName paramName = new ParamName();
                                    paramName.strName = strVarName;
                                    paramName.nType = 1;
                                    vcParamS.Add(paramName);
                                    listUpdateVarID.Add((UInt32)index);
                                }
                                //获取自定义变量组合显示
                                m_btCtrlBindRow = nRowCurs;//依据输入行获取
                                editUpdateVarItem(lsi);
                            }
                        }
                    }
                }
            }
            //存储当前行，用于当前行列数据的逐步更新的判断,修改前一选定行的背景色
            if ((m_lastRow >= 0) && (m_lastRow != m_currRow) && (m_lastRow < listDftStyleStepCfg.Items.Count))
            {
                if ((false == m_bCtrl) || m_bReadOnly)
                {
                    for (int i = 0; i < listDftStyleStepCfg.Items[m_lastRow].SubItems.Count; i++)
                    {
                        listDftStyleStepCfg.Items[m_lastRow].SubItems[i].BackColor = m_defRowBackColor;
                    }
                }
            }
            // m_lastRow is what the next click compares against when it clears the old highlight.
            m_lastRow = m_currRow;
            m_bInitStep = true;
        }
        ///<summary>
        ///添加UNIX时间戳
        ///@return UNIX时间戳
        ///</summary>
        public UInt64 GetCurrentTimeUnix()
        {
            // Subtracts the local-time form of 1970-01-01 from the local current time. The result
            // is a count of milliseconds, not seconds.
            TimeSpan cha = (DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)));
            UInt64 t = (UInt64)cha.TotalMilliseconds;
            return t;
        }
        /// <summary>
        /// 添加默认的工步组合
        /// </summary>
        public void AddDefaultSteps()
        {

            // m_nRowCnt is raised before each call, so data_AddItem receives 1, 2 and 3 with the
            // flags false, true and false. This is the same three-row set that seeding on an empty
            // table builds.
            m_nRowCnt++;
            data_AddItem(m_nRowCnt, false);
            m_nRowCnt++;
            data_AddItem(m_nRowCnt, true);
            m_nRowCnt++;
            data_AddItem(m_nRowCnt, false);
            listDftStyleStepTCfg_DrawAllItems();
            m_currRow = 0;

            // The table is redrawn before this point, so row 0 exists in the ListView when it is
            // highlighted.
            if (m_currRow < m_dataAdv.Count && m_currRow >= 0)
            {
                if (listDftStyleStepCfg.Items.Count > m_currRow)
                {
                    // Per-subitem BackColor shows in WinForms only when UseItemStyleForSubItems is
                    // false.
                    listDftStyleStepCfg.Items[m_currRow].UseItemStyleForSubItems = false;
                    for (int rowC = 0; rowC < listDftStyleStepCfg.Items[m_currRow].SubItems.Count; rowC++)
                    {
                        listDftStyleStepCfg.Items[m_currRow].SubItems[rowC].BackColor = m_clkTxtSelectColor;
                    }
                    listDftStyleStepCfg.Items[m_currRow].Selected = true;
                    listDftStyleStepCfg.Focus();
                }
            }

            int nStepLineNum = 0;//根据流程文件的编号对应当前行的实际序号（非编辑时）
            // Looks up the row for step ID 1 and moves the step markers there, the same
            // setStepTPos call a click makes when the step changes.
            nStepLineNum = SearchStepLineNo(1);
            setStepTPos(nStepLineNum);
            // Recording row 0 lets the next double-click on another row clear this highlight.
            m_lastRow = m_currRow;

        }
        /**
          * @brief  添加默认的记录信号（电流1、电压1、SMB1辅助），若有则跳过
      */
        public void AddDefaultRecordFileData()
        {
            // Runs only when no step reset is in progress and the form is editable. The mode check
            // then allows mode 1 with show mode 0, or the build-test show mode.
            if (!m_bResetStep && !mainForm.m_bReadOnly)
            {
                if ((1 == mainForm.m_mode && 0 == (int)mainForm.m_eShowMode)
            || (EnumShowMode.eShowMode_BuildTest == mainForm.m_eShowMode))//普通模式，可以修改和添加
                {
                    // Three blocks do the same thing for three fixed variable IDs. Each one looks
                    // up the variable's name, searches the record list for an entry with data
                    // source 1 and that name, and appends a new entry only if none is found. On an
                    // empty record list all three entries are appended, in this order.
                    bool bSearch = false;
                    for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); i++)
                    {
                        String strCurVarName = new string(mainForm.m_AddConstomVarS.gGetConstomVarByID(20971573).m_vcchName);
                        RecordDataSt record = mRecordDataStSM.m_vcRecordDataSt[i];
                        //数据源是自定义变量
                        if (1 == record.btDataSrc)
                        {
                            String strTmpVarName = new string(record.m_vcchName);
                            // Matching uses the name text, not dwVarID, so an existing entry with
                            // the same name but a different ID still counts as present.
                            if (strCurVarName.Equals(strTmpVarName))
                            {
                                bSearch = true;
                                break;
                            }
                        }
                    }
                    if (!bSearch)
                    {
                        // The new record stores the fixed ID and copies its name from the
                        // looked-up variable, so a later call matches this entry by name and does
                        // not add it twice.
                        RecordDataSt rec = new RecordDataSt();
                        rec.dwVarID = 20971573;
                        rec.btDataSrc = 1;
                        rec.m_vcchName = mainForm.m_AddConstomVarS.gGetConstomVarByID(20971573).m_vcchName;
                        mRecordDataStSM.m_vcRecordDataSt.Add(rec);
                    }

                    // bSearch is reset so the second variable's search starts fresh.
                    bSearch = false;
                    for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); i++)
                    {
                        String strCurVarName = new string(mainForm.m_AddConstomVarS.gGetConstomVarByID(24117286).m_vcchName);
                        RecordDataSt record = mRecordDataStSM.m_vcRecordDataSt[i];
                        //数据源是自定义变量
                        if (1 == record.btDataSrc)
                        {
                            String strTmpVarName = new string(record.m_vcchName);
                            if (strCurVarName.Equals(strTmpVarName))
                            {
                                bSearch = true;
                                break;
                            }
                        }
                    }
                    if (!bSearch)
                    {
                        RecordDataSt rec = new RecordDataSt();
                        rec.dwVarID = 24117286;
                        rec.btDataSrc = 1;
                        rec.m_vcchName = mainForm.m_AddConstomVarS.gGetConstomVarByID(24117286).m_vcchName;
                        mRecordDataStSM.m_vcRecordDataSt.Add(rec);
                    }

                    // The third search uses the same name-based rule as the two before it.
                    bSearch = false;
                    for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); i++)
                    {
                        String strCurVarName = new string(mainForm.m_AddConstomVarS.gGetConstomVarByID(22020116).m_vcchName);
                        RecordDataSt record = mRecordDataStSM.m_vcRecordDataSt[i];
                        //数据源是自定义变量
                        if (1 == record.btDataSrc)
                        {
                            String strTmpVarName = new string(record.m_vcchName);
                            if (strCurVarName.Equals(strTmpVarName))
                            {
                                bSearch = true;
                                break;
                            }
                        }
                    }
                    if (!bSearch)
                    {
                        RecordDataSt rec = new RecordDataSt();
                        rec.dwVarID = 22020116;
                        rec.btDataSrc = 1;
                        rec.m_vcchName = mainForm.m_AddConstomVarS.gGetConstomVarByID(22020116).m_vcchName;
                        mRecordDataStSM.m_vcRecordDataSt.Add(rec);
                    }
                }
            }
        }
    }
}
