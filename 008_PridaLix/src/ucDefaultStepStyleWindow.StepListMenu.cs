 /*
  * Rebuilds the step list view and handles its context-menu edits (cut, copy, paste, insert,
  * delete, clear) over two lists, m_stepTCfg and m_dataAdv, which hold one entry per list row at
  * the same index. Rows that share a dwStepID form one step group: a main step followed by its
  * condition rows. Each edit changes both lists together and shifts cycle targets and jump numbers
  * in other steps so they keep naming the same steps. It then calls Adv_SortStepIDAndLineID and
  * setTSubItemDftValue to renumber and listDftStyleStepTCfg_DrawAllItems to redraw. Selection
  * comes from m_vcRowCtrl and the focus row from m_currRow; cut and copy fill m_stepsCopy and
  * m_dataAdvCopy, which paste reads, and with m_bResetStep set, edits also queue RestAction
  * records in m_vRest.
  */
 using System;
 using System.Diagnostics;
 using System.Drawing;
 using System.Linq;
 using System.Text;
 using System.Windows.Forms;
 using System.Xml.Serialization;
 
 namespace PridaLix
 {
     public partial class ucDefaultStepStyleWindow : UserControl
     {
         /// <summary>
         /// Rebuilds every row of listDftStyleStepCfg from m_dataAdv, using m_stepTCfg only for
         /// simulation file names, keeps the scroll position and logs how long it took. In each
         /// row, subitem 1 holds the step number, 2 the step type name, 3 the mode or unit text,
         /// and RefreshStepTText_ADV fills the rest. A step type the switch does not handle shows a
         /// message box for each such row.
         /// </summary>
         private void listDftStyleStepTCfg_DrawAllItems()
         {
             // The measured time is used only in the log line written at the end.
             System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch(); //获取CPU计数。

             stopWatch.Start(); //  开始监视代码运行时间

             // The channel unit settings are read once and used for the unit suffixes of all rows.
             ChlParamUnitVal paramUnit = mainForm.m_ParamUnit;

             // 记下当前的顶行，刷新后恢复
             int nTopIndex = 0;
             // TopItem gives an item, not an index, so each item is compared in turn to find its
             // position; that index is applied again after the rows are recreated.
             ListViewItem topItem = listDftStyleStepCfg.TopItem;
             for (int i = 0; i < listDftStyleStepCfg.Items.Count; i++)
             {
                 if (topItem.Equals(listDftStyleStepCfg.Items[i]))
                 {
                     nTopIndex = i;
                     break;
                 }
             }

             // BeginUpdate stops repainting while all items are cleared and added again; the
             // EndUpdate below must run or the list will not redraw.
             listDftStyleStepCfg.BeginUpdate();
             listDftStyleStepCfg.Items.Clear();
             // m_nInttRow blank rows are added first, then one more row per m_dataAdv entry, and
             // each data row writes into Items[nRow], counted from the top of the list.
             for (int i = 0; i < m_nInttRow; i++)
             {
                 listDftStyleStepCfg.Items.Add("");
             }

             for (int nRow = 0; nRow < m_dataAdv.Count; nRow++)
             {
                 ITEM_VALUE_SINGLE itemVal = m_dataAdv[nRow];
                 listDftStyleStepCfg.Items.Add("");
                 ListViewItem lvItem = listDftStyleStepCfg.Items[nRow];

                 // Adds NEW_COL_INIT_STEP + 1 empty subitems so that fixed indexes such as
                 // SubItems[3] exist. With the item text as subitem 0, each row has
                 // NEW_COL_INIT_STEP + 2 cells.
                 for (int k = 0; k <= NEW_COL_INIT_STEP; k++)
                 {
                     lvItem.SubItems.Add("");
                 }
                 // Without this, WinForms draws every subitem in the item's own colors, and the
                 // per-cell ForeColor values set below would have no effect.
                 lvItem.UseItemStyleForSubItems = false;

                 // 步骤序号，条件行不显示
                 string strText = "";
                 // Condition and condition-add rows share their main step's dwStepID, so only the
                 // main row shows the number. For example, step 3 with two condition rows shows
                 // "3" once.
                 if (bIsMainStep(itemVal.dwStepType))
                 {
                     strText = string.Format("{0}", itemVal.dwStepID);
                 }
                 lvItem.SubItems[1].Text = strText;

                 // Colors the step number blue for charge types and red for discharge types; any
                 // other type keeps the default color.
                 switch (itemVal.dwStepType)
                 {
                     case EnumStepType.stChgCurr:
                     case EnumStepType.stChgVolt:
                     case EnumStepType.stChgCurrVolt:
                     case EnumStepType.stChgPower:
                     case EnumStepType.stChgRes:
                     case EnumStepType.stChgPowerVolt:
                         lvItem.SubItems[1].ForeColor = Color.RoyalBlue;
                         break;
                     case EnumStepType.stDChgCurr:
                     case EnumStepType.stDChgPower:
                     case EnumStepType.stDChgRes:
                     case EnumStepType.stDChgCurrVolt:
                     case EnumStepType.stDChgPowerVolt:
                         lvItem.SubItems[1].ForeColor = Color.Red;
                         break;
                 }

                 // Picks, by step type, what goes into columns 2 and 3 and whether
                 // RefreshStepTText_ADV fills the remaining cells.
                 switch (itemVal.dwStepType)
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
                     case EnumStepType.stDChgCurrVolt:
                     case EnumStepType.stChgPowerVolt:
                     case EnumStepType.stDChgPowerVolt:
                     case EnumStepType.stConstom:
                         strText = Misc.EnumStepTypeToStr(itemVal.dwStepType);
                         lvItem.SubItems[2].Text = strText;
                         switch (itemVal.dwStepType)
                         {
                             case EnumStepType.stChgCurr:
                             case EnumStepType.stChgVolt:
                             case EnumStepType.stChgCurrVolt:
                             case EnumStepType.stChgPower:
                             case EnumStepType.stChgRes:
                             case EnumStepType.stChgPowerVolt:
                                 lvItem.SubItems[2].ForeColor = Color.RoyalBlue;
                                 break;
                             case EnumStepType.stDChgCurr:
                             case EnumStepType.stDChgPower:
                             case EnumStepType.stDChgRes:
                             case EnumStepType.stDChgCurrVolt:
                             case EnumStepType.stDChgPowerVolt:
                                 lvItem.SubItems[2].ForeColor = Color.Red;
                                 break;
                             default:
                                 lvItem.SubItems[2].ForeColor = Color.Black;
                                 break;
                         }

                         // Column 3 shows the mode unit only when the pos_modePara bit is set in
                         // bitMap. Time units are shown without a suffix; other units get the
                         // suffix from GetParamUnitTagStr.
                         if ((itemVal.bitMap & bts_single_new.pos_modePara) != 0)
                         {
                             strText = Misc.EnumUnitTypeToStr(itemVal.modeArg);
                             if (EnumUnitType.eUnit_Time != itemVal.modeArg)
                                 strText += GetParamUnitTagStr(itemVal.modeArg, paramUnit);
                         }
                         else
                         {
                             strText = "";
                         }
                         lvItem.SubItems[3].Text = strText;
                         // RefreshStepTText_ADV takes itemVal by reference, so the entry is
                         // written back to m_dataAdv at the same row to keep any change it makes.
                         RefreshStepTText_ADV(ref itemVal, ref lvItem, nRow);
                         m_dataAdv[nRow] = itemVal;
                         break;

                     case EnumStepType.stCycle:
                         strText = Misc.EnumStepTypeToStr(itemVal.dwStepType);
                         lvItem.SubItems[2].Text = strText;
                         // Cycle rows show a localized label in column 3 in place of a unit.
                         strText = multLangMng.GetLangStr(EnumLangID.BuildTest_StepStart);
                         lvItem.SubItems[3].Text = strText;
                         RefreshStepTText_ADV(ref itemVal, ref lvItem, nRow);
                         m_dataAdv[nRow] = itemVal;
                         break;

                     case EnumStepType.stSim:
                         strText = Misc.EnumStepTypeToStr(itemVal.dwStepType);
                         lvItem.SubItems[2].Text = strText;
                         // 只显示工况文件名
                         strText = Encoding.Default.GetString(m_stepTCfg[nRow].vcSimFileName);
                         string[] vcPath = strText.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                         if (vcPath.Length > 0)
                             strText = vcPath[vcPath.Length - 1];
                         lvItem.SubItems[3].Text = strText;
                         RefreshStepTText_ADV(ref itemVal, ref lvItem, nRow);
                         m_dataAdv[nRow] = itemVal;
                         break;

                     // Discharge-by-voltage rows show only their type name in red; column 3 and
                     // RefreshStepTText_ADV are not applied to them.
                     case EnumStepType.stDChgVolt:
                         strText = Misc.EnumStepTypeToStr(itemVal.dwStepType);
                         lvItem.SubItems[2].Text = strText;
                         lvItem.SubItems[2].ForeColor = Color.Red;
                         break;

                     // These types show only their type name, with no unit text and no further
                     // cells filled.
                     case EnumStepType.stPause:
                     case EnumStepType.stPCCCV:
                     case EnumStepType.stStop:
                         strText = Misc.EnumStepTypeToStr(itemVal.dwStepType);
                         lvItem.SubItems[2].Text = strText;
                         break;

                     // Condition-add rows keep only the empty subitems added above.
                     case EnumStepType.stConditionAdd:
                         break;

                     // Condition rows leave column 2 empty. Column 3 follows the main-step rule,
                     // except that cycle-end units, like time units, get no suffix.
                     case EnumStepType.stCondition:
                         strText = "";
                         lvItem.SubItems[2].Text = strText;
                         if ((itemVal.bitMap & bts_single_new.pos_modePara) != 0)
                         {
                             strText = Misc.EnumUnitTypeToStr(itemVal.modeArg);
                             if (EnumUnitType.eUnit_Time != itemVal.modeArg && EnumUnitType.eUnit_CycleEnd != itemVal.modeArg)
                                 strText += GetParamUnitTagStr(itemVal.modeArg, paramUnit);
                         }
                         else
                         {
                             strText = "";
                         }
                         lvItem.SubItems[3].Text = strText;
                         RefreshStepTText_ADV(ref itemVal, ref lvItem, nRow);
                         m_dataAdv[nRow] = itemVal;
                         break;

                     default:
                         MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_UnknowStepMode),
                             multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit));
                         break;
                 }
             }

             listDftStyleStepCfg.EndUpdate();

             // Index 0 is skipped because a rebuilt list already starts there, and the count check
             // covers a list that shrank below the saved position.
             if (nTopIndex > 0 && listDftStyleStepCfg.Items.Count > nTopIndex)
             {
                 listDftStyleStepCfg.TopItem = listDftStyleStepCfg.Items[nTopIndex];
             }
 
             stopWatch.Stop(); //  停止监视
             TimeSpan ts = stopWatch.Elapsed;
 
             // The log line records the number of step rows and the rebuild time in milliseconds.
             string strTest = string.Format(" Fresh listDftStyleStepTCfg_DrawAllItems : Rows_Count: {0}  Times(ms): {1} ", m_dataAdv.Count, ts.TotalMilliseconds);
             WriteRunTimerMsg(strTest);
         }

         // 取单位后缀，优先使用通道参数的单位设置
         private string GetParamUnitTagStr(EnumUnitType unitType, ChlParamUnitVal paramUnit)
         {
             // For current, voltage, capacity, power and IR units, a positive channel setting in
             // paramUnit, cast to EnumUnitType, replaces the requested type. Otherwise, and for
             // every other type, the type's own suffix is used. For example, eUnit_Curr with
             // CurUnit 0 returns the suffix of eUnit_Curr itself.
             if (EnumUnitType.eUnit_Curr == unitType && paramUnit.CurUnit > 0)
                 return Misc.UnitStrWithTag((EnumUnitType)paramUnit.CurUnit);
             if (EnumUnitType.eUnit_Volt == unitType && paramUnit.VolUnit > 0)
                 return Misc.UnitStrWithTag((EnumUnitType)paramUnit.VolUnit);
             if (EnumUnitType.eUnit_Cap == unitType && paramUnit.CapUnit > 0)
                 return Misc.UnitStrWithTag((EnumUnitType)paramUnit.CapUnit);
             if (EnumUnitType.eUnit_Power == unitType && paramUnit.PowerUnit > 0)
                 return Misc.UnitStrWithTag((EnumUnitType)paramUnit.PowerUnit);
             if (EnumUnitType.eUnit_IR == unitType && paramUnit.IRUnit > 0)
                 return Misc.UnitStrWithTag((EnumUnitType)paramUnit.IRUnit);

             return Misc.UnitStrWithTag(unitType);
         }
 
         // 拷贝步骤
         private void CopyStep()
         {
             // Copies the whole step group of each selected row into m_stepsCopy (deep-cloned
             // StepInfoT) and m_dataAdvCopy (the m_dataAdv entries), replacing the previous
             // clipboard. The step lists themselves do not change; afterwards the selection is
             // cleared and the list redrawn.
             int nRow = -1;
 
             m_stepsCopy.Clear();
             m_dataAdvCopy.Clear();
 
             for (int i = 0; i < m_vcRowCtrl.Count; i++)
             {
                 nRow = m_vcRowCtrl[i];
                 // Only rows before the final row are taken; the forward scan below stops at the
                 // first row with a different dwStepID.
                 if (nRow >= 0 && nRow < m_dataAdv.Count - 1)
                 {
                     int stepID = m_dataAdv[nRow].dwStepID;

                     // 拷贝一组步骤
                     int nTagroup = nRow;
                     // Walks back to the first row of the group. With step IDs [1,1,2,2,2,3] and
                     // nRow 3, it stops at nTagroup 2, and the next loop copies rows 2, 3 and 4.
                     for (; nTagroup > 0; nTagroup--)
                     {
                         if (m_dataAdv[nTagroup - 1].dwStepID != stepID)
                             break;
                     }
                     for (int j = nTagroup; stepID == m_dataAdv[j].dwStepID; j++)
                     {
                         StepInfoT newStepT = new StepInfoT();
                         m_stepTCfg[j].DeepCloneBySelf(ref newStepT);
                         m_stepsCopy.Add(newStepT);
                         m_dataAdvCopy.Add(m_dataAdv[j]);
                     }
                 }
             }

             // The selection is cleared so that a later action does not reuse it.
             m_vcRowCtrl.Clear();
             listDftStyleStepTCfg_DrawAllItems();
         }
 
         // 剪切步骤
         private void CutStep()
         {
             // Moves the selected step groups into the clipboard lists and removes them from
             // m_stepTCfg and m_dataAdv. nSubItemCnt, the number of selected rows, is how far
             // cycle targets and jump numbers inside the cut rows are lowered. After removal,
             // every remaining reference at or above each removed step ID is lowered by one.
             int nRow = -1;
             int nSubItemCnt = -1;

             nSubItemCnt = m_vcRowCtrl.Count;
             m_stepsCopy.Clear();
             m_dataAdvCopy.Clear();
 
             for (int i = 0; i < m_vcRowCtrl.Count; i++)
             {
                 nRow = m_vcRowCtrl[i];
                 if (nRow >= 0 && nRow < m_dataAdv.Count - 1)
                 {
                     int stepID = m_dataAdv[nRow].dwStepID;

                     // 拷贝一组步骤
                     int nTagGroup = nRow;
                     for (; nTagGroup > 0; nTagGroup--)
                     {
                         if (m_dataAdv[nTagGroup - 1].dwStepID != stepID)
                             break;
                     }
                     for (int j = nTagGroup; stepID == m_dataAdv[j].dwStepID; j++)
                     {
                         // With m_bResetStep set, one RestAction with btAction 2 is queued for
                         // each cut row, carrying the group's step ID.
                         if (m_bResetStep)
                         {
                             RestAction restTemp = new RestAction();
                             restTemp.btAction = 2;
                             restTemp.nStepID = stepID;
                             m_vRest.Add(restTemp);
                         }

                         // For a cycle row in the cut group whose target (dCtlParamValue, when
                         // boCtlParamValType is false) is at or after this step, the target is
                         // lowered by nSubItemCnt if it is larger, and modeArgValue in the
                         // m_dataAdv entry the same way. For example, target 7 with 2 selected
                         // rows becomes 5.
                         if (m_stepTCfg[j].btStepType == EnumStepType.stCycle
                             && false == m_stepTCfg[j].boCtlParamValType && m_stepTCfg[j].dCtlParamValue >= stepID)  // 循环步的循环步骤
                         {
                             if (m_stepTCfg[j].dCtlParamValue > nSubItemCnt)      // 如果大于要裁剪的行行数(nSubItemCnt)，则和需要裁剪的行的第一个Step序号相比
                                 m_stepTCfg[j].dCtlParamValue = m_stepTCfg[j].dCtlParamValue - nSubItemCnt;
 
                             // The entry is read out, changed and assigned back so that the change
                             // is stored in the list.
                             ITEM_VALUE_SINGLE tempDataAdv = m_dataAdv[j];
                             if (tempDataAdv.modeArgValue > nSubItemCnt)
                                 tempDataAdv.modeArgValue = tempDataAdv.modeArgValue - nSubItemCnt;      // 如果大于要裁剪的行行数(nSubItemCnt)，则和需要裁剪的行的第一个Step序号相比
                             m_dataAdv[j] = tempDataAdv;
                         }

                         // Does the same for the first stop condition when it is enabled and of
                         // jump type. dwJumpNo is unsigned, and the "> nSubItemCnt" test keeps the
                         // result at 1 or more.
                         if ((m_stepTCfg[j].IsEnableStopCondPrmBit(0)) 
                             && (TagCondActType.ENUM_COND_ACT_JUMP == m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpType) 
                             && (m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= stepID))  // 截止类型0的某项也有此，目标序号>=stepID
                         {
                             if (m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo > nSubItemCnt)
                                 m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo -= (uint)nSubItemCnt;      // 如果大于要裁剪的行行数(nSubItemCnt)，则和需要裁剪的行的第一个Step序号相比

                             ITEM_VALUE_SINGLE tempDataAdv = m_dataAdv[j];
                             if (tempDataAdv.dwJumpNo > nSubItemCnt)
                                 tempDataAdv.dwJumpNo -= (uint)nSubItemCnt;      // 如果大于要裁剪的行行数(nSubItemCnt)，则和需要裁剪的行的第一个Step序号相比
                             m_dataAdv[j] = tempDataAdv;
                         }

                         // The row is stored without cloning because it is removed from m_stepTCfg
                         // below; paste deep-clones each clipboard entry before inserting it.
                         // m_nRowCnt drops by one per cut row.
                         m_stepsCopy.Add(m_stepTCfg[j]);
                         m_dataAdvCopy.Add(m_dataAdv[j]);
                         m_nRowCnt--;
                     }
                 }
             }

             // 更新m_dataAdv的数据
             m_vcMainStepIDCtrl.Clear();

             // Removes groups from the bottom up so the indexes of earlier rows stay valid.
             // nLastRemovedTag holds the start of the last removed group, so a selected row at or
             // after it is skipped because its group is already gone. For example, selected rows 3
             // and 4 of one group remove it only once.
             int nLastRemovedTag = m_dataAdv.Count;
             for (int i = m_vcRowCtrl.Count() - 1; i >= 0; i-- )
             {
                 nRow = m_vcRowCtrl[i];
                 if (nRow >= 0 && nRow < m_dataAdv.Count - 1 && nRow < nLastRemovedTag)
                 {
                     int stepID2 = m_dataAdv[nRow].dwStepID;
                     // The removed group's step ID is kept so that references above it can be
                     // lowered afterwards.
                     m_vcMainStepIDCtrl.Add(stepID2);        // 存下第一个Step的序号

                     int tagTemp = nRow;
                     for (; tagTemp > 0; tagTemp--)
                     {
                         if (m_dataAdv[tagTemp - 1].dwStepID != stepID2)
                             break;
                     }

                     // nRealTag scans forward to one past the group's last row, giving the count
                     // for RemoveRange.
                     int nRealTag = tagTemp;             // 删除此组所有条目
                     for (; stepID2 == m_dataAdv[nRealTag].dwStepID; nRealTag++)
                     {
                     }

                     m_stepTCfg.RemoveRange(tagTemp, nRealTag - tagTemp);
                     m_dataAdv.RemoveRange(tagTemp, nRealTag - tagTemp);
                     nLastRemovedTag = tagTemp;
                 }
             }

             // 需要将后面的Next项减1
             for (int j = m_vcMainStepIDCtrl.Count() - 1; j >= 0; j--)
             {
                 // For each removed step ID, lowers by one every remaining cycle target and
                 // first-stop-condition jump number at or above it, but never below 1 (the ">= 2"
                 // test). For example, removing steps 4 and 6 turns a jump to 8 into 7 and then 6.
                 for (int k = 0; k < m_stepTCfg.Count; k++ )
                 {
                     if (m_stepTCfg[k].btStepType == EnumStepType.stCycle
                         && false == m_stepTCfg[k].boCtlParamValType
                         && m_stepTCfg[k].dCtlParamValue >= m_vcMainStepIDCtrl[j] 
                         && m_stepTCfg[k].dCtlParamValue >= 2)      // 循环步的循环步骤
                     {
                         m_stepTCfg[k].dCtlParamValue--;
                     }

                     if ((m_stepTCfg[k].IsEnableStopCondPrmBit(0))
                         && (TagCondActType.ENUM_COND_ACT_JUMP == m_stepTCfg[k].m_vcStopParamS.m_vcStopCondParam[0].dwJumpType)
                         && (m_stepTCfg[k].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= m_vcMainStepIDCtrl[j])
                         && (m_stepTCfg[k].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= 2))  // 截止类型0的某项也有此，目标序号>=stepID
                     {
                         m_stepTCfg[k].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo--;
                     }
                 }
 
                 // Renumbering and default values are applied after each removed step ID is
                 // processed.
                 Adv_SortStepIDAndLineID();
                 setTSubItemDftValue();
             }
 
             listDftStyleStepTCfg_DrawAllItems();
         }
 
         private void menuItemCutCopy_Click(object sender, EventArgs e)
         {
             // Any sender other than the menu item named menuItemCopy performs a cut; both paths
             // end by clearing m_bCtrl.
             bool bCutOrCopy = true;
             if ("menuItemCopy" == ((ToolStripMenuItem)sender).Name)
                 bCutOrCopy = false;
 
             if (bCutOrCopy)
                 CutStep();
             else
                 CopyStep();
 
             m_bCtrl = false;
         }

         // 是否是主步骤
         public bool bIsMainStep(EnumStepType btStepType)
         {
             // Only condition and condition-add rows are non-main; every other step type counts as
             // a main step.
             if (btStepType == EnumStepType.stCondition || btStepType == EnumStepType.stConditionAdd)
                 return false;
 
             return true;
         }
 
         /// <summary>
         /// Inserts the clipboard rows before the first row of the step group containing m_currRow,
         /// so the pasted steps take that group's number and it and all later steps move down.
         /// References at or above that number are raised by the count of pasted main steps, both
         /// in existing steps and in the pasted copies. The lists are then renumbered and redrawn,
         /// and the cursor is placed. Without a current row, or with an empty clipboard, nothing
         /// happens.
         /// </summary>
         private void menuItemPaste_Click(object sender, EventArgs e)
         {
             if (m_currRow < 0)
                 return;

             if (m_stepsCopy.Count == 0)
                 return;
 
             // The limit counts all rows: 5 copied rows with 40 existing and a limit of 45 are
             // refused.
             if (m_stepsCopy.Count + m_dataAdv.Count >= m_nCurMaxLine)
             {
                 MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InserMaxNum),
                         multLangMng.GetLangStr(EnumLangID.BuildTest_Hit));
                 return;
             }
 
             int stepIDCurr = m_dataAdv[m_currRow].dwStepID;
 
             // 找到当前步骤的第一行
             int iPasteTag = m_currRow;
             // Walks back while the previous row has the same step ID. If the group starts at row
             // 0, the loop exits at -1, which the clamp below turns into 0.
             for (; iPasteTag >= 0; iPasteTag-- )
             {
                 if (iPasteTag > 0)
                 {
                     if (m_dataAdv[iPasteTag - 1].dwStepID != stepIDCurr)
                     {
                         break;
                     }
                 }
             }
 
             if (0 > iPasteTag)
             {
                 iPasteTag = 0;   // 确保从0开始
             }
 
             // 找到那些主步骤，过程里要用到。 
             int nMainSteps = 0;
             // Only main steps take step numbers, so their count sets how far references shift.
             // With m_bResetStep set, one RestAction with btAction 1 is queued per main step, each
             // with stepIDCurr.
             foreach (StepInfoT stepTConfig in m_stepsCopy)
             {
                 if (bIsMainStep(stepTConfig.btStepType))
                 {
                     nMainSteps++;

                     if (m_bResetStep)
                     {
                         RestAction restTemp = new RestAction();
                         restTemp.btAction = 1;
                         restTemp.nStepID = stepIDCurr;
                         m_vRest.Add(restTemp);
                     }
                 }
             }
 
             // Pasting 2 main steps at step 5 turns a jump to 5 into 7 and a jump to 7 into 9,
             // while a jump to 4 stays.
             for (int i = 0; i < m_stepTCfg.Count; i++)
             {
                 if (m_stepTCfg[i].btStepType == EnumStepType.stCycle
                && false == m_stepTCfg[i].boCtlParamValType && m_stepTCfg[i].dCtlParamValue >= stepIDCurr)  // 循环步的循环步骤
                 {
                     m_stepTCfg[i].dCtlParamValue = m_stepTCfg[i].dCtlParamValue + nMainSteps;
                 }
 
                 if ((m_stepTCfg[i].IsEnableStopCondPrmBit(0))
                     && (TagCondActType.ENUM_COND_ACT_JUMP == m_stepTCfg[i].m_vcStopParamS.m_vcStopCondParam[0].dwJumpType)
                     && (m_stepTCfg[i].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= stepIDCurr))  // 截止类型0的某项也有此，目标序号>=stepID
                 {
                     m_stepTCfg[i].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo += (uint)nMainSteps;
                 }
             }

             int iStartTagTemp = iPasteTag;
             foreach (StepInfoT runCfg in m_stepsCopy)
             {
                 StepInfoT newStepT = new StepInfoT();
                 runCfg.DeepCloneBySelf(ref newStepT);

                 // This test is true for every type except stConditionAdd.
                 if (EnumStepType.stCondition == newStepT.btStepType || bIsMainStep(newStepT.btStepType)) // 判断是否是主步骤
                 {
                     // The pasted copy's own first jump gets the same shift, so a copied jump to 6
                     // pasted at step 5 with 2 main steps becomes 8.
                     if (newStepT.IsEnableStopCondPrmBit(0))
                     {
                         if (newStepT.m_vcStopParamS.m_vcStopCondParam[0].dwJumpType == TagCondActType.ENUM_COND_ACT_JUMP && newStepT.m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= stepIDCurr)
                         {
                             newStepT.m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo += (uint)nMainSteps;
                         }

                         // When the stop condition uses a SetSMB entry, the entry at dwSetSMBID is
                         // cloned and appended to mainForm.m_SetSMBsts, and the pasted step is
                         // pointed at the copy. Its index is the list count before the add, and
                         // its dwUniqueIndex is that count plus one: with 3 entries, the copy is
                         // index 3 with unique index 4. An out-of-range ID leaves the step
                         // unchanged.
                         if (newStepT.m_vcStopParamS.m_vcStopCondParam[0].m_bSetSMB)
                         {
                             SetSMBStS setSMBStS = mainForm.m_SetSMBsts;
                             if (setSMBStS.m_vcSetSMBStS.Count > newStepT.m_vcStopParamS.m_vcStopCondParam[0].dwSetSMBID)
                             {
                                 SetSMBSt setSMBStCur = setSMBStS.m_vcSetSMBStS[(int)newStepT.m_vcStopParamS.m_vcStopCondParam[0].dwSetSMBID];
                                 SetSMBSt setSMBStToInsert = new SetSMBSt();

                                 setSMBStCur.Clone(ref setSMBStToInsert);

                                 setSMBStToInsert.dwUniqueIndex = (uint)(setSMBStS.m_vcSetSMBStS.Count + 1);

                                 newStepT.m_vcStopParamS.m_vcStopCondParam[0].dwSetSMBID = (uint)setSMBStS.m_vcSetSMBStS.Count;

                                 setSMBStS.m_vcSetSMBStS.Add(setSMBStToInsert);
                             }
                         }
                     }
                 }
 
                 // Copies are inserted at consecutive positions from iPasteTag, keeping clipboard
                 // order, and m_nRowCnt grows by one per row.
                 m_stepTCfg.Insert(iStartTagTemp, newStepT);
                 iStartTagTemp++;

                 m_nRowCnt++;
             }
             // ------------------------------------------------------------
 
             iStartTagTemp = iPasteTag;
             // m_dataAdv receives deep-cloned entries at the same positions, so the two lists stay
             // aligned row for row.
             foreach (ITEM_VALUE_SINGLE item in m_dataAdvCopy)
             {
                 ITEM_VALUE_SINGLE itemTmp = new ITEM_VALUE_SINGLE();
                 item.DeepCloneBySelf(ref itemTmp);
                 m_dataAdv.Insert(iStartTagTemp, itemTmp);
                 iStartTagTemp++;
             }
 
             // Renumbering must come before the redraw and before the search, since both rely on
             // the updated step IDs.
             Adv_SortStepIDAndLineID();
             setTSubItemDftValue();
 
             listDftStyleStepTCfg_DrawAllItems();
 
             // 找到主序号
             int line = 0;
             // The cursor search uses stepIDCurr, the step number of the position that was pasted
             // into.
             line = SearchStepLineNo(stepIDCurr);
             setStepTPos(line);
             m_vcRowCtrl.Clear();
 
             m_bCtrl = false;
         }
 
         /// <summary>
         /// Inserts a new rest step, made of a rest row and an empty condition-add row, before the
         /// step group of m_currRow, or before the last group when there is no current row. The new
         /// rows take that group's step ID, references at or above it are raised by one, and
         /// renumbering then moves the displaced steps down.
         /// </summary>
         private void menuItemInsertStep_Click(object sender, EventArgs e)
         {
             int row = 0;
             int stepID = 0;

             ITEM_VALUE_SINGLE tempSglItemVal;
             StepInfoT tempStepT;

             if (m_currRow >= 0)
             {
                 // Two rows are added, hence the 2 + Count check against m_nCurMaxLine.
                 if (2 + m_dataAdv.Count >= m_nCurMaxLine)   // 当前行大于某值的时候就有可能要缩小
                 {
                     MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InserMaxNum),
                         multLangMng.GetLangStr(EnumLangID.BuildTest_Hit));
                     return;
                 }
 
                 stepID = m_dataAdv[m_currRow].dwStepID;
                 row = m_currRow;
                 // Scans back past the group and then steps forward one, to its first row. With
                 // IDs [1,2,2] and m_currRow 2, the loop stops at row 0 and gives row 1; if the
                 // group starts at row 0, the loop ends at -1 and is clamped.
                 for (; row >= 0; --row)
                 {
                     if (m_dataAdv[row].dwStepID != stepID)
                     {
                         ++row;
                         break;
                     }
                 }
                 if (0 > row)
                 {
                     row = 0;
                 }
             }
             else
             {
                 if (2 + m_dataAdv.Count >= m_nCurMaxLine)   // 当前行大于某值的时候就有可能要缩小
                 {
                     MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InserMaxNum),
                         multLangMng.GetLangStr(EnumLangID.BuildTest_Hit));
                     return;
                 }
 
                 // With no current row, the last row's group is used, which needs m_dataAdv to
                 // hold at least one row.
                 stepID = m_dataAdv[m_dataAdv.Count - 1].dwStepID;
                 row = m_dataAdv.Count - 1;
                 for (; row >= 0; --row)
                 {
                     if (m_dataAdv[row].dwStepID != stepID)
                     {
                         ++row;
                         break;
                     }
                 }
                 if (0 > row)
                 {
                     row = 0;
                 }
             }
 
             // 按通用设置默认填一个
             tempSglItemVal = new ITEM_VALUE_SINGLE(0);
             // The rest row gets a time end condition with a greater-or-equal operator and a
             // next-step jump. GetStepInfoTFromListItem builds the matching StepInfoT, which is
             // inserted at the same index to keep the lists aligned.
             tempSglItemVal.dwLineID = row;
             tempSglItemVal.dwStepID = m_dataAdv[row].dwStepID;
             tempSglItemVal.dwStepType = EnumStepType.stRest;
             tempSglItemVal.endCond = EnumUnitType.eUnit_Time;
             tempSglItemVal.endCondOp = EnumCndStep_Operator.CMP_LARGE_EQUEL;
             tempSglItemVal.endCondValue = 60000000;
             tempSglItemVal.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
             tempSglItemVal.bitMap = (bts_single_new)486;
             m_dataAdv.Insert(row, tempSglItemVal);
 
             // 不同点 必须  insert   stepT
             tempStepT = new StepInfoT();
             GetStepInfoTFromListItem(ref tempStepT, tempSglItemVal);
             m_stepTCfg.Insert(row, tempStepT);

             // insert a step, after main step
             if (m_bResetStep)
             {
                 RestAction restTemp = new RestAction();
                 restTemp.btAction = 1;
                 restTemp.nStepID = tempSglItemVal.dwStepID;
                 m_vRest.Add(restTemp);
             }
 
             // Inserting at step 4 turns a cycle target of 4 into 5, so it still names the step
             // that was there.
             for (int i = 0; i < m_stepTCfg.Count; i++ )
             {
                 if (m_stepTCfg[i].btStepType == EnumStepType.stCycle
                   && false == m_stepTCfg[i].boCtlParamValType && m_stepTCfg[i].dCtlParamValue >= tempSglItemVal.dwStepID)  // 循环步的循环步骤
                 {
                     m_stepTCfg[i].dCtlParamValue += 1;
                 }

                 if ((m_stepTCfg[i].IsEnableStopCondPrmBit(0))
                     && (TagCondActType.ENUM_COND_ACT_JUMP == m_stepTCfg[i].m_vcStopParamS.m_vcStopCondParam[0].dwJumpType)
                     && (m_stepTCfg[i].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= tempSglItemVal.dwStepID))  // 截止类型0的某项也有此，目标序号>=stepID
                 {
                     m_stepTCfg[i].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo += 1;
                 }
             }
  
             // m_dataAdv[row] is now the new rest row, so the condition-add row placed after it
             // shares its step ID.
             tempSglItemVal = new ITEM_VALUE_SINGLE(0);
             tempSglItemVal.dwLineID = row + 1;
             tempSglItemVal.dwStepID = m_dataAdv[row].dwStepID;
             tempSglItemVal.dwStepType = EnumStepType.stConditionAdd;
             tempSglItemVal.bitMap = 0;
             tempSglItemVal.dwJumpType = TagCondActType.ENUM_COND_ACT_NEXT_STEP;
             m_dataAdv.Insert(row + 1, tempSglItemVal);
 
             tempStepT = new StepInfoT();
             GetStepInfoTFromListItem(ref tempStepT, tempSglItemVal);
             m_stepTCfg.Insert(row + 1, tempStepT);
 
             Adv_SortStepIDAndLineID();
             setTSubItemDftValue();
 
             listDftStyleStepTCfg_DrawAllItems();
 
             // 找到主序号
             int line = 0;
             // The position search receives the insertion row index.
             line = SearchStepLineNo(row);
             setStepTPos(line);

             m_vcRowCtrl.Clear();
 
             m_bCtrl = false;
         }
 
         /// <summary>
         /// Deletes the selected rows, last selected first. A condition row is removed alone; any
         /// other row except a condition-add row, which is skipped, is removed together with the
         /// rows after it in its group. After each deletion, references at or above that row's step
         /// ID are lowered by one, never below 1, and the lists are renumbered. The cursor then
         /// goes to the smallest step ID deleted.
         /// </summary>
         private void menuItemDelRow_Click(object sender, EventArgs e)
         {
             int row = -1;
             int nDelStepId = -1;
 
             //  m_vcRowCtrl 是Count，如果没有值时，查询越界
             for (int i = m_vcRowCtrl.Count - 1; i >= 0; i--)
             {
                 row = m_vcRowCtrl[i];
                 if (row >= 0 && m_dataAdv[row].dwStepType != EnumStepType.stConditionAdd)
                 {
                     // Tracks the smallest step ID among the deleted rows for the final cursor
                     // position.
                     if (nDelStepId < 0)
                     {
                         nDelStepId = m_dataAdv[row].dwStepID;
                     }
                     else
                     {
                         if (nDelStepId > m_dataAdv[row].dwStepID)
                             nDelStepId = m_dataAdv[row].dwStepID;
                     }
 
                     int nRowStepId = m_dataAdv[row].dwStepID;
                     if (m_dataAdv[row].dwStepType == EnumStepType.stCondition)
                     {
                         data_DeleteItem(row);
                     }
                     else
                     {
                         int stepid = m_dataAdv[row].dwStepID;
                         // data_DeleteItem at the same index moves the next row up, so deletion
                         // repeats at row until a different step ID appears or the list ends.
                         while (row < m_dataAdv.Count)
                         {
                             if (m_dataAdv[row].dwStepID != stepid)
                                 break;
                             data_DeleteItem(row);
                         }
                     }
 
                     // 用于得到重置容量的变化记录
                     if (m_bResetStep)
                     {
                         RestAction restTemp = new RestAction();
                         restTemp.btAction = 2;
                         restTemp.nStepID = nRowStepId;
                         m_vRest.Add(restTemp);
                     }

                     // 删除主步骤，从后往前没有影响
                     int j;
                     // Deleting step 3 turns a jump to 5 into 4, while a jump to 1 stays; a target
                     // of 1 is never lowered to 0.
                     for (j = 0; j < m_stepTCfg.Count; j++)
                     {
                         if (m_stepTCfg[j].btStepType == EnumStepType.stCycle
                             && false == m_stepTCfg[j].boCtlParamValType && m_stepTCfg[j].dCtlParamValue >= nRowStepId
                             && m_stepTCfg[j].dCtlParamValue >= 2)      // 循环步的循环步骤
                         {
                             m_stepTCfg[j].dCtlParamValue--;
                         }
 
                         if ((m_stepTCfg[j].IsEnableStopCondPrmBit(0))
                             && (TagCondActType.ENUM_COND_ACT_JUMP == m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpType)
                             && (m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= nRowStepId)
                             && (m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo >= 2))  // 截止类型0的某项也有此，目标序号>=stepID
                         {
                             m_stepTCfg[j].m_vcStopParamS.m_vcStopCondParam[0].dwJumpNo--;
                         }
                     }
 
                     Adv_SortStepIDAndLineID();
                     setTSubItemDftValue();
                 }
             }
             listDftStyleStepTCfg_DrawAllItems();
 
             // 找到主序号
             int line = 0;
             // If no row was deleted, nDelStepId stays -1 when passed to the search.
             line = SearchStepLineNo(nDelStepId);
             setStepTPos(line);

             m_vcRowCtrl.Clear();
 
             m_bCtrl = false;
         }
 
         private void menuItemCleanSteps_Click(object sender, EventArgs e)
         {
             // Any answer other than OK leaves all step data unchanged.
             DialogResult dr = MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ResData),
                 multLangMng.GetLangStr(EnumLangID.Include_Log_WARN), MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
             if (DialogResult.OK != dr)
             {
                 return;
             }

             // clean all step config
             cleanAllStepCfg();

             // 形成重置错误的描述,注意，后加的先清缓存
             if (m_bResetStep)
             {
                 // m_bClearAll is set only when m_bResetStep is on.
                 m_bClearAll = true;
             }
 
             // add default step 
             AddDefaultSteps();
             // The default record file data is added after the default steps, following the clear
             // above.
             AddDefaultRecordFileData();

             m_vcRowCtrl.Clear();
             m_bCtrl = false;
         }
 
         // clean all step cfg
         private void cleanAllStepCfg()
         {
             // Empties both step lists, runs the renumbering and redraw on the empty lists, resets
             // the row and column cursor fields to -1 and the row count to 0, and empties the
             // clipboard lists before calling ClearComPosParam.
             m_stepTCfg.Clear();
             m_dataAdv.Clear();

             Adv_SortStepIDAndLineID();
             listDftStyleStepTCfg_DrawAllItems();
 
             m_currRow = -1;
             m_currClm = -1;
             m_lastRow = -1;
             m_nRowCnt = 0;
 
             m_currMainRow = -1;
             m_lastMainRow = -1;

             m_stepsCopy.Clear();
             m_dataAdvCopy.Clear();
 
             ClearComPosParam();
         }

         // 清除描述测试状态的字符串，界面上没有绑定到测试cfg的。
         private void cleanTestInfo()
         {
             // Empties the barcode, path, battery, test name, file name, capacity, material and
             // voltage fields; the start step field is set to "1" and the upload box is checked.
             string strVal = "";

             textBoxBarcode.Text = strVal;                   // from range file
             itxtNDAPath.Text = strVal;                      // from range file
             itxtBatteryModel.Text = strVal;                 // from range file
             itxtBatteryBatch.Text = strVal;                 // from range file
             itxtTestName.Text = strVal;                     // from range file
             itxtFileName.Text = strVal;                     // from range file

             itxtNominalCapacity.Text = strVal;              // from range file

             itxtActiveMaterial.Text = strVal;               // from range file
             itxtMaxChgVolt.Text = strVal;                   // from range file

             itxtStartStepIdx.Text = "1";                    // 从step 1 开始动作，因为step 0必然是静置
             cBoxUpload.Checked = true;                      // 经常使用，默认勾选！
         }
 
         // clean add Constom Var And NGS
         private void cleanAddConstomVarAndNGS()
         {
             // Removes the user-defined parameters, functions and converters from
             // mainForm.m_AddConstomVarS and keeps eConstomType_Certain entries. i advances only
             // past a kept entry, because RemoveAt moves the next entry into index i. The NG
             // parameter list and the mRecordDataStSM and mRTDataStSM lists are then emptied.
             ConstomVarS varTip = mainForm.m_AddConstomVarS;
             NGParameterStS ngTip = mainForm.m_NGParameters;
 
             int i = 0;
             while (i < varTip.m_vcConstomVar.Count)
             {
                 if (varTip.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_Certain)      // 系统已定义Mnemonic，是系统默认配置，不可删除
                 {
                     i++;
                     continue;
                 }
                 else if (varTip.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)    // 自定义参数
                 {
                     varTip.m_vcConstomVar.RemoveAt(i);
                 }
                 else if (varTip.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)    // 自定义函数
                 {
                     varTip.m_vcConstomVar.RemoveAt(i);
                 }
                 else if (varTip.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerTransVir)    // 自定义转换器
                 {
                     varTip.m_vcConstomVar.RemoveAt(i);
                 }
             }
 
             // 清除自定义报警状态
             ngTip.m_vcNGParameterStS.Clear();          // clean all ng parameters
 
             mRecordDataStSM.m_vcRecordDataSt.Clear();
             mRTDataStSM.m_vcRTDataSt.Clear();
         }

         // clean all msgsubPack Info and DBCFile
         private void cleanMsgSubPackTAddSAndDBCFiles()
         {
             // Empties each inner m_vcMsgSubPackT list, then the bus list and the outer list, and
             // drops the loaded DBC file by clearing bHasLoadDBCFile and strDBCFileFullPath.
             MsgSubPackTAddS canMsgSubPackTMgr = mainForm.m_MsgSubPackTAddS;
             MsgSubPackTS busSubPackTMgr = mainForm.m_BusSubPackTS;

             for (int i = 0; i < canMsgSubPackTMgr.m_vcMsgSubPackTAdds.Count(); i++)
             {
                 if (canMsgSubPackTMgr.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Count() > 0)
                 {
                     canMsgSubPackTMgr.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Clear();
                 }
             }

             busSubPackTMgr.m_vcMsgSubPackT.Clear();

             canMsgSubPackTMgr.m_vcMsgSubPackTAdds.Clear();
             bHasLoadDBCFile = false;
             strDBCFileFullPath = "";
         }
     }
 }
