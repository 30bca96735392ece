/*
 * Manages the step editor form's file and layout side: it locks or unlocks the editing controls,
 * clears or defaults the step parameter boxes, sets their unit labels, and edits the step list
 * from the list panel's context menu while renumbering jump targets. Load, Save and Save As send
 * the work to _wnd9s when _isShow9s is set; otherwise they go through CheckStepSave and SaveStep,
 * which reads the step with GetStep, validates it with CheckStep and hands it on to
 * SaveStepAfterCheck. Closing the form runs the same unsaved-changes check first and then stores
 * the dock layout or window size with BTSAuto, depending on _wndType.
 */
using Common;
using CommonCtrl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Steps
{
    public partial class StepEdit : FormEx,IStepDownloadStepGuidFile,ISubStep
    {

        private void RefreshEnable()
        {
            // EnableSave, EnableLoad and EnableEdit are turned into control states here: save and
            // save-as follow EnableSave, open follows EnableLoad, and New plus every parameter box
            // follows EnableEdit.
            MenuItemSave.Enabled = EnableSave;
            MenuItemSaveAs.Enabled = EnableSave;
            btnSaveStep.Enabled = EnableSave;

            MenuItemOpen.Enabled = EnableLoad;
            btnOpenStep.Enabled = EnableLoad;

            MenuItemNew.Enabled = EnableEdit;
            btnNew.Enabled = EnableEdit;

            // The step list can be edited only when EnableEdit and EnableEditSingle are both true;
            // either one false locks it.
            stepListPanelNormal.EnableEdit = EnableEdit&& EnableEditSingle;

            // Text boxes are set ReadOnly rather than disabled, so their values stay readable and
            // selectable while editing is off.
            txtRecordMainTime.ReadOnly = !EnableEdit;
            txtRecordMainVolt.ReadOnly = !EnableEdit;
            txtRecordMainCurr.ReadOnly = !EnableEdit;

            txtPrtMainVoltL.ReadOnly = !EnableEdit;
            txtPrtMainVoltH.ReadOnly = !EnableEdit;
            txtPrtMainCurrL.ReadOnly = !EnableEdit;
            txtPrtMainCurrH.ReadOnly = !EnableEdit;
            txtPrtMainCapH.ReadOnly = !EnableEdit;
            txtDelayTime.ReadOnly = !EnableEdit;

            txtRecordAuxTime.ReadOnly = !EnableEdit;
            txtRecordAuxVolt.ReadOnly = !EnableEdit;
            txtRecordAuxTemp.ReadOnly = !EnableEdit;

            txtPrtAuxVoltL.ReadOnly = !EnableEdit;
            txtPrtAuxVoltH.ReadOnly = !EnableEdit;
            txtPrtAuxTempL.ReadOnly = !EnableEdit;
            txtPrtAuxTempH.ReadOnly = !EnableEdit;
            txtPrtAuxDiffVolt.ReadOnly = !EnableEdit;
            txtValidAuxCount.ReadOnly = !EnableEdit;
            txtTempContinueL.ReadOnly = !EnableEdit;
            txtTempContinueH.ReadOnly = !EnableEdit;

            txtCycleIRValue.ReadOnly = !EnableEdit;
            txtCycleIRDiffVoltAux.ReadOnly = !EnableEdit;
            txtCycleIRMainAuxDiffVolt.ReadOnly = !EnableEdit;
            txtCycleIRDiffCurr.ReadOnly = !EnableEdit;

            txtDelayStep.ReadOnly = !EnableEdit;
            txtDelayMainAux.ReadOnly = !EnableEdit;
            txtDelayContinue.ReadOnly = !EnableEdit;

            txtBfgsTime.ReadOnly = !EnableEdit;
            txtBfgsVolt.ReadOnly = !EnableEdit;

            txtPlat1.ReadOnly = !EnableEdit;
            txtPlat2.ReadOnly = !EnableEdit;
            txtPlat3.ReadOnly = !EnableEdit;

            txtTempBoxTempH.ReadOnly = !EnableEdit;
            txtTempBoxTempL.ReadOnly = !EnableEdit;
            txtTempBoxPressH.ReadOnly = !EnableEdit;
            txtTempBoxPressL.ReadOnly = !EnableEdit;
            txtTempBoxDTemp.ReadOnly = !EnableEdit;
            txtTempBoxDTime.ReadOnly = !EnableEdit;

            txtCreator.ReadOnly = !EnableEdit;
            txtSN.ReadOnly = !EnableEdit;
            txtBatteryMass.ReadOnly = !EnableEdit;
            txtRemark.ReadOnly = !EnableEdit;
            numericUpDownStartStepID.ReadOnly = !EnableEdit;
            txtMultCap.ReadOnly = !EnableEdit;
        }

        private void StepEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Outside the _isShow9s mode, the close goes ahead only if CheckStepSave passes;
                // it fails only when the user asked to save and SaveStep rejected the step, and
                // then e.Cancel keeps the form open.
                if(_isShow9s == false)
                {
                    if (CheckStepSave() == false)
                    {
                        e.Cancel = true;
                        LogFile.LogErr(Common.Resource.Resource.notSaveStepFile);
                        return;
                    }
                    // Clearing the barcode grid's current cell ends any edit still in progress
                    // there; if that edit cannot be committed, the grid throws
                    // InvalidOperationException, which the handler below turns into a cancelled
                    // close.
                    dataGridViewBarcode.CurrentCell = null;

                    // Only these window types and SubStep store dock layout, each under its own
                    // keys, so the two layouts do not overwrite each other. Other types store
                    // no dock layout here.
                    if (_wndType == type.stepCopy || _wndType == type.stepMaintain)
                    {
                        // Auto-hide is stored as "1" or "0", and the selected dock tab as its
                        // ToString text.
                        BTSAuto.Write("AutoHideStepEditManager", barLeft.AutoHide ? "1" : "0");
                        BTSAuto.Write("StepEditLeftSelectIndex", barLeft.SelectedDockTab.ToString());
                        BTSAuto.Write("AutoHideStepEditPrt", barRight.AutoHide ? "1" : "0");
                        BTSAuto.Write("StepEditRightSelectIndex", barRight.SelectedDockTab.ToString());

                        // The dock-site sizes are stored next to the auto-hide and tab settings,
                        // so the side panels come back at the same width.
                        BTSAuto.WriteSize("StepLeftSize", barLeftDockSite.Size);
                        BTSAuto.WriteSize("StepRightSize", barRightDockSite.Size);
                    }
                    else if (_wndType == type.SubStep)
                    {
                        BTSAuto.Write("AutoHideSubStepManager", barLeft.AutoHide ? "1" : "0");
                        BTSAuto.Write("SubStepEditLeftBarSelectIndex", barLeft.SelectedDockTab.ToString());
                        BTSAuto.Write("AutoHideSubStepPrt", barRight.AutoHide ? "1" : "0");
                        BTSAuto.Write("SubStepEditRightBarSelectIndex", barRight.SelectedDockTab.ToString());

                        BTSAuto.WriteSize("SubStepLeftSize", barLeftDockSite.Size);
                        BTSAuto.WriteSize("SubStepRightSize", barRightDockSite.Size);
                    }
                    else if (_wndType == type.BuildTest)
                    {
                        // BuildTest windows store no dock layout; they write the system
                        // configuration through SaveConfig instead.
                        SaveConfig();
                    }
                }
                else
                {
                    // In _isShow9s mode, closing is handed to _wnd9s first, and then the window
                    // state is stored as its integer value.
                    _wnd9s.StepEdit9s_FormClosing(sender, e);
                    BTSAuto.Write("StepEditState", ((int)this.WindowState).ToString());
                    // Size is stored only while the form is Normal, because Size then describes
                    // the restored window; in a maximized or minimized state the fixed 1096×639 is
                    // written instead.
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        BTSAuto.WriteSize("StepEditSize", this.Size);
                    }
                    else
                    {
                        BTSAuto.WriteSize("StepEditSize", new Size(1096, 639));
                    }
                }
            }
            catch (InvalidOperationException  ee)
            {
                LogFile.LogErr(ee.ToString());
                e.Cancel = true;
            }

            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
            }
            finally
            {
                // Flush runs on every path, including a cancelled close and a logged exception.
                LogFile.GetInstance().Flush();
            }
        }

        private void SaveConfig()
        {
            // Only BuildTest windows write the configuration; every other window type returns
            // without touching the file.
            if(_wndType != type.BuildTest)
            {
                return;
            }
            try
            {
                using (FuncTime funtime = new FuncTime("BuildTestConfig", 10, true))//日志没创建，计时类记录信息 2017-4-17
                {
                    LogFile.LogHit("SaveSysConfig BuildTestConfig");
                    // The configuration goes to BuildTestConfig.iconf in BTS.ConfigDir(). A failed
                    // write is logged and not rethrown, so closing the form goes on.
                    string file = BTS.ConfigDir() + "\\BuildTestConfig.iconf";
                    SysConfigParam.SaveSysConfig(_sysConfig, file);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        //自动备注导致的保存系统参数
        private void SaveConfigAutoRemark()
        {
            // Writes the same file as SaveConfig, but without the BuildTest check, so it writes
            // _sysConfig whatever the window type is.
            try
            {
                using (FuncTime funtime = new FuncTime("BuildTestConfig", 10, true))//日志没创建，计时类记录信息 2017-4-17
                {
                    LogFile.LogHit("SaveSysConfig BuildTestConfig");
                    string file = BTS.ConfigDir() + "\\BuildTestConfig.iconf";
                    SysConfigParam.SaveSysConfig(_sysConfig, file);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        void Init(bool bSetDefaultValue)
        {
            // Resets the start step number to 1 and empties the header fields. The SubStep case
            // below keeps mass and capacity, and the per-step boxes are then reset by
            // InitSingleStepPrt.
            numericUpDownStartStepID.Value = 1;

            txtCreator.Text = string.Empty;
            txtSN.Text = string.Empty;

            if(_wndType!=type.SubStep)//子步骤该编辑框隐藏，保留质量/容量不清空
            {
                txtBatteryMass.Text = string.Empty;
                txtMultCap.Text = string.Empty;
            }
            
            txtRemark.Text = string.Empty;
            InitSingleStepPrt(bSetDefaultValue);
        }

        public void InitSingleStepPrt(bool bSetDefaultValue)
        {
            // With bSetDefaultValue, the record time and the main voltage and current limits are
            // filled from _sysConfig.sysSet; every other box is emptied in both cases.
            if(bSetDefaultValue)
            {
                txtRecordMainTime.Text = _sysConfig.SysUnit.ToDisplayTimeStr(_sysConfig.sysSet.DefaultRecordTime, true);
            }
            else
            {
                txtRecordMainTime.Text = string.Empty;
            }
           
            txtRecordMainVolt.Text = string.Empty;
            txtRecordMainCurr.Text = string.Empty;

            txtDelayStep.Text = string.Empty;
            txtDelayContinue.Text = string.Empty;
            txtDelayMainAux.Text = string.Empty;

            txtBfgsTime.Text = string.Empty;
            txtBfgsVolt.Text = string.Empty;

            if(bSetDefaultValue)
            {
                // Each default is first made into a base-value string with the unit given here
                // (Unit.UnitIndex.V for voltage, Unit.UnitIndex.A for current) and then shown in
                // the current display unit. Current also depends on _currRange.
                txtPrtMainVoltL.Text = _sysConfig.SysUnit.ToDisplayVoltStr(SystemUnit.ToBaseValueStr(_sysConfig.sysSet.DefaultVoltL, Unit.UnitIndex.V), true);
                txtPrtMainVoltH.Text = _sysConfig.SysUnit.ToDisplayVoltStr(SystemUnit.ToBaseValueStr(_sysConfig.sysSet.DefaultVoltH, Unit.UnitIndex.V), true);
                txtPrtMainCurrL.Text = _sysConfig.SysUnit.ToDisplayCurrStr(SystemUnit.ToBaseValueStr(_sysConfig.sysSet.DefaultCurrL , Unit.UnitIndex.A), _currRange, true);
                txtPrtMainCurrH.Text = _sysConfig.SysUnit.ToDisplayCurrStr(SystemUnit.ToBaseValueStr(_sysConfig.sysSet.DefaultCurrH , Unit.UnitIndex.A), _currRange, true);
            }
            else
            {
                txtPrtMainVoltL.Text = string.Empty;
                txtPrtMainVoltH.Text = string.Empty;
                txtPrtMainCurrL.Text = string.Empty;
                txtPrtMainCurrH.Text = string.Empty;
            }
            txtPrtMainCapH.Text = string.Empty;
            txtDelayTime.Text = string.Empty;
            txtPlat1.Text = string.Empty;
            txtPlat2.Text = string.Empty;
            txtPlat3.Text = string.Empty;

            txtPrtAuxVoltL.Text = string.Empty;
            txtPrtAuxVoltH.Text = string.Empty;
            txtPrtAuxTempL.Text = string.Empty;
            txtPrtAuxTempH.Text = string.Empty;
            txtPrtAuxDiffVolt.Text = string.Empty;
            txtValidAuxCount.Text = string.Empty;
            txtTempContinueL.Text = string.Empty;
            txtTempContinueH.Text = string.Empty;

            txtCycleIRValue.Text = string.Empty;
            txtCycleIRDiffVoltAux.Text = string.Empty;
            txtCycleIRMainAuxDiffVolt.Text = string.Empty;
            txtCycleIRDiffCurr.Text = string.Empty;

            txtTempBoxTempH.Text = string.Empty;
            txtTempBoxTempL.Text = string.Empty;
            txtTempBoxPressH.Text = string.Empty;
            txtTempBoxPressL.Text = string.Empty;
            txtTempBoxDTemp.Text = string.Empty;
            txtTempBoxDTime.Text = string.Empty;

            txtRecordAuxTime.Text = string.Empty;
            txtRecordAuxVolt.Text = string.Empty;
            txtRecordAuxTemp.Text = string.Empty;
        }


        void InitUnit()
        {
            // Each unit label gets the unit string for its Unit.type from _sysConfig.SysUnit, so
            // it matches the unit the neighbouring text box is shown in. These labels need
            // refreshing whenever SysUnit changes.
            lblPrtMainVoltL.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblPrtMainVoltH.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblPrtMainCurrL.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电流);
            lblPrtMainCurrH.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电流);
            lblPrtMainCapH.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.容量);
            lblDelayStep.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);
            lblDelayContinue.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);
            lblDelayMainAux.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);
            lblDelayTime.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);

            lblBfgsTimeUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);
            lblBfgsVoltUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);

            lblRecordMainTime.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);
            lblRecordMainVolt.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblRecordMainCurr.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电流);
            lblPlat1.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblPlat2.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblPlat3.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);

            lblPrtAuxVoltL.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblPrtAuxVoltH.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblPrtAuxTempL.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);
            lblPrtAuxTempH.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);
            lblPrtAuxDiffVolt.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblTempContinueUnitL.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);
            lblTempContinueUnitH.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);

            lblCycleIRUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.内阻);
            lblCycleIRDiffVoltAuxUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblCycleIRDiffVoltUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);//正负脉冲差值电压
            lblCycleIRDiffCurrUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电流);

            lblTempBoxTempHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);
            lblTempBoxTempLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);
            lblTempBoxDTempUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);
            lblTempBoxDTimeUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);
            lblTempBoxPressHUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.压力);
            lblTempBoxPressLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.压力);

            lblRecordAuxTime.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.时间);
            lblRecordAuxVolt.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.电压);
            lblRecordAuxTemp.Text = _sysConfig.SysUnit.GetUnitStr(Unit.type.温度);
            // The capacity-multiplier unit label is refreshed separately by RefreshMultCapUnit.
            RefreshMultCapUnit();
        }

        private void StepEdit_Resize(object sender, EventArgs e)
        {
            // Invalidate repaints the whole form after a resize.
            this.Invalidate();
        }

        private void StepListPanelNormal_MenuItemClicked(object sender, MenuItemClickEventArgs e)
        {
            try
            {
                // Only events raised by a StepListPanel are handled; the panel is needed later for
                // the copy buffer and for reselecting rows.
                StepListPanel test = sender as StepListPanel;
                if (test == null)
                {
                    return;
                }
                // Every branch edits this step read from the editor and pushes it back with
                // SetStep(step, true). The branches that change rows also set IsStepChanged, so a
                // later save prompt sees the edit.
                Step step = GetStep(false);

                if (e.t == MenuItemClickEventArgs.type.clear)
                {
                    // Clear removes every row whatever the selection is, so it runs before the
                    // check for a non-empty selection.
                    step.ListStep.Clear();
                    SetStep(step, true);
                    this.stepListPanelNormal.IsStepChanged = true;
                }
                else
                {
                    // Insert, delete, copy and paste all need at least one selected row; with none
                    // the click is ignored.
                    if (e.ListStepIndex.Count <= 0)
                    {
                        return;
                    }
                    if (e.t == MenuItemClickEventArgs.type.insert)
                    {
                        int row = e.ListStepIndex[0];
                        // Insertion happens only below Step.MaxStepCount(_devType); at the limit
                        // the click does nothing and shows no message.
                        if (step.ListStep.Count < Step.MaxStepCount(_devType))
                        {
                            //处理跳转location
                            for(int i=0;i< step.ListStep.Count;i++)
                            {
                                // A jump step after the insert row whose start ID is larger than
                                // row is moved up by one. For example, inserting at row 2 turns a
                                // start ID of 3 into 4.
                                if(step.ListStep[i].StepTypee == StepType.type.跳转 && i > row)
                                {
                                    if(step.ListStep[i].Limit.StartStepIDInt > row)
                                    {
                                        step.ListStep[i].Limit.startStepID = (step.ListStep[i].Limit.StartStepIDInt+1).ToString();
                                    }
                                }

                                foreach (ConditionStep item in step.ListStep[i].Limit.ListCondition)
                                {
                                    // Condition jump lines on every step are shifted the same way
                                    // when they are above row. Zero and values of 60672 or more
                                    // are left unchanged.
                                    if(item.JumpLine >0 && (int)item.JumpLine < 60672 && row< (int)item.JumpLine)
                                    {
                                        item.JumpLine = item.JumpLine + 1;
                                    }
                                }
                            }
                            // Inserting above the last row puts a copy of the selected step in
                            // front of it; inserting at the last row adds a new 恒流 step instead.
                            // The JSON round trip makes the copy an independent object.
                            if (row < step.ListStep.Count - 1)
                            {
                                StepItem pasteStep = JsonConvert.DeserializeObject<StepItem>(JsonConvert.SerializeObject(step.ListStep[row]));
                                step.ListStep.Insert(row, pasteStep);
                            }
                            else
                            {
                                step.ListStep.Insert(row, new StepItem(StepType.type.恒流));
                            }
                            SetStep(step, true);
                            // The indices that were selected before are selected again after the
                            // list is rebuilt.
                            test.AddSelectedRow(e.ListStepIndex);

                            this.stepListPanelNormal.IsStepChanged = true;
                        }
                    }
                    else if (e.t == MenuItemClickEventArgs.type.delete)
                    {
                        List<StepItem> deleteList = new List<StepItem>();
                        // Selected rows are walked from last to first. Each item is collected by
                        // reference and removed only after the loop, so the indices stay valid
                        // while jumps are being adjusted.
                        for (int i = e.ListStepIndex.Count - 1; i >= 0; i--)
                        {
                            deleteList.Add(step.ListStep[e.ListStepIndex[i]]);
                            //处理跳转
                            for (int index = 0; index < step.ListStep.Count; index++)
                            {
                                // For a deleted index d, jump steps after d whose start ID is
                                // above d+1 drop by one. For example, deleting index 1 turns start
                                // ID 5 into 4, while start ID 2 stays as it is.
                                if(step.ListStep[index].StepTypee == StepType.type.跳转 && index>e.ListStepIndex[i] && step.ListStep[index].Limit.StartStepIDInt > e.ListStepIndex[i]+1)
                                {
                                    step.ListStep[index].Limit.startStepID = (step.ListStep[index].Limit.StartStepIDInt - 1).ToString();
                                }

                                foreach (ConditionStep item in step.ListStep[index].Limit.ListCondition)
                                {
                                    // Condition jump lines above d+1 drop by one. Values of 1 or
                                    // less and values of 60672 or more are left unchanged.
                                    if ((int)item.JumpLine > 1 && (int)item.JumpLine < 60672 && e.ListStepIndex[i]+1 < (int)item.JumpLine)
                                    {
                                        item.JumpLine = item.JumpLine - 1;
                                    }
                                }
                            }
                        }
                        foreach (StepItem deleteItem in deleteList)//修复pop模式下删除报错的问题  2017-6-14
                        {
                            step.ListStep.Remove(deleteItem);
                        }
                        SetStep(step, true);

                        this.stepListPanelNormal.IsStepChanged = true;
                    }
                    else if (e.t == MenuItemClickEventArgs.type.copy)
                    {
                        List<StepItem> listCopyStep = new List<StepItem>();
                        foreach (int i in e.ListStepIndex)
                        {
                            // Copy puts the selected steps in the panel's copy buffer and changes
                            // neither the step nor IsStepChanged; paste inserts JSON copies of the
                            // buffered items.
                            listCopyStep.Add(step.ListStep[i]);
                        }
                        test.SetCopyStepData(listCopyStep);
                    }
                    else if (e.t == MenuItemClickEventArgs.type.pause)
                    {
                        // Paste inserts after the last selected index, and nothing happens if the
                        // copy buffer is empty.
                        int row = e.ListStepIndex[e.ListStepIndex.Count - 1];
                        List<StepItem> listCopyStep = test.GetCopyStepData();
                        if (listCopyStep.Count <= 0)
                        {
                            return;
                        }
                        int Realpasteharf = listCopyStep.Count;
                        // If the paste would pass Step.MaxStepCount, the user is asked. Yes keeps
                        // only the first items that still fit: with a limit of 100, 98 existing
                        // steps and 5 copied, Realpasteharf becomes 2.
                        if ((listCopyStep.Count + step.ListStep.Count) > Step.MaxStepCount(_devType))
                        {
                            if (MessageBox.Show(string.Format(Common.Resource.Resource1.stepTooMuch, Step.MaxStepCount(_devType)), Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return;
                            }
                            Realpasteharf = Step.MaxStepCount(_devType) - step.ListStep.Count;
                        }
                        // When the list is already at or above the limit, Realpasteharf is zero or
                        // negative and nothing is inserted.
                        if (Realpasteharf <= 0)
                        {
                            return;
                        }
                        //修改copy的step中具有跳转的loc
                        for(int j = 0; j < step.ListStep.Count; j++)
                        {
                            // Jump targets past the anchor row move by the number of steps pasted.
                            // With row 3 and two steps pasted, a start ID of 6 becomes 8, while
                            // start ID 4 (row+1) stays the same.
                            if (step.ListStep[j].StepTypee == StepType.type.跳转 && j > row)
                            {
                                if (step.ListStep[j].Limit.StartStepIDInt > row + 1)
                                {
                                    step.ListStep[j].Limit.startStepID = (step.ListStep[j].Limit.StartStepIDInt + Realpasteharf).ToString();
                                }
                            }

                            foreach (ConditionStep item in step.ListStep[j].Limit.ListCondition)
                            {
                                // Condition jump lines above row+1 move by the same count. Zero
                                // and values of 60672 or more are left unchanged.
                                if (item.JumpLine > 0 && (int)item.JumpLine < 60672 && (int)item.JumpLine > row + 1)
                                {
                                    item.JumpLine = item.JumpLine + Realpasteharf;
                                }
                            }
                        }
                        for (int i = 0; i < Realpasteharf; i++)
                        {
                            StepItem pasteStep = JsonConvert.DeserializeObject<StepItem>(JsonConvert.SerializeObject(listCopyStep[i]));
                            // Inserting at row+1+i keeps the pasted steps in their copied order,
                            // right after the anchor row.
                            step.ListStep.Insert(row + 1 + i, pasteStep);
                        }

                        SetStep(step, true);
                     
                        test.AddSelectedRow(e.ListStepIndex);

                        this.stepListPanelNormal.IsStepChanged = true;
                    }
                }
            }
            catch (Exception he)
            {
                // Any exception is logged and swallowed. Rows already changed in the local step
                // stay changed, but SetStep is not reached.
                LogFile.LogErr(he.ToString());
            }
        }

        private void stepListPanel_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // In _isShow9s mode, loading is left entirely to _wnd9s.
                if (_isShow9s == true)
                {
                    _wnd9s.LoadStep();
                }
                else
                {
                    this.stepListPanelNormal.dataGridView1LoseFouse();

                    // A load is abandoned only when the user chose to save and that save failed;
                    // answering No discards the unsaved edits.
                    if (CheckStepSave() == false)
                    {
                        return;
                    }

                    OpenFileDialog dlg = new OpenFileDialog();
                    // The last-used folder is read from BTS.ini and used only if it is not blank
                    // and still exists.
                    string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "StepEditDir", "", 1024);
                    if (string.IsNullOrWhiteSpace(dir) == false && Directory.Exists(dir) == true)
                    {
                        dlg.InitialDirectory = dir;
                    }
                    dlg.Filter = "*.xml,*.job|*.xml;*.job";
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The folder of the chosen file is remembered, even if the load below
                        // fails.
                        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "StepEditDir", Path.GetDirectoryName(dlg.FileName));

                        // LoadFile returns null on failure, and the reason is then shown through
                        // XmlStep.ErrCode.
                        Step step = new XmlStep().LoadFile(dlg.FileName, _sysConfig.sysSet.ByteCodePath);
                        if (step == null)
                        {
                            MessageBox.Show(Common.Resource.Resource.loadStepFileFailed + ":" + XmlStep.ErrCode);
                        }
                        else
                        {
                            IsLoadXml = true;//这里表示是在编辑界面外部打开的step xml 文件
                            _isRestDbcMap = true;
                            // In ALDETOR start mode, any subscriber to
                            // StepEditstartMergeCtrlStepAldetor receives the loaded step before it
                            // is displayed.
                            if (SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) == true)
                            {
                                if (StepEditstartMergeCtrlStepAldetor != null)
                                {
                                    StepEditstartMergeCtrlStepAldetor(step);
                                }
                            }
                            // The path is set before SetStep and RefreshTitle, so the title shows
                            // the file that was just opened.
                            StepFilePath = dlg.FileName;
                            SetStep(step, false);
                            RefreshTitle();
                        }
                    }
                }
            }
            catch (Exception he)
            {
                LogFile.LogErr(he.ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_isShow9s == true)
                {
                    _wnd9s.SaveStep(false);
                }
                else
                {
                    // In normal mode, the step list grid's dataGridView1LoseFouse is called before
                    // the step is read for saving. SaveStep(false) is used here, while Save As
                    // calls SaveStep(true).
                    this.stepListPanelNormal.dataGridView1LoseFouse();

                    SaveStep(false);
                }
            }
            catch (Exception he)
            {
                LogFile.LogErr(he.ToString());
            }
        }

        private void MenuItemSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                if(_isShow9s == true)
                {
                    _wnd9s.SaveAsStep();
                }
                else
                {
                    this.stepListPanelNormal.dataGridView1LoseFouse();

                    SaveStep(true);
                }
            }
            catch (Exception he)
            {
                LogFile.LogErr(he.ToString());
            }
        }
        #region CheckStepSave
        //检查步骤是否修改并保存
        bool CheckStepSave()
        {
            // SubStep windows skip the check and always allow the action to go on.
            if(_wndType == type.SubStep)//子分步的规则跟主辅步骤有点区别
            {
                return true;
            }
            if (_isStepChanged == false && stepListPanelNormal.IsStepChanged == false)//解决越界和未修改又提示保存的问题 2017-3-29
            {
                return true;
            }
            // Any answer other than Yes returns true, so the caller goes ahead and the changes are
            // not saved.
            if (MessageBox.Show(Common.Resource.Resource.WhetherSaveStep, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return true;
            }
            // False comes back only when the user chose Yes and SaveStep rejected the step; the
            // caller then stops.
            if (SaveStep(false) == false)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region SaveStep
        bool SaveStep(bool bSaveAs)
        {
            // SaveStepAfterCheck takes no arguments, so the step to save and the save-as mode are
            // left in _startStep and _isSaveAs before the check.
            _startStep = GetStep(true);
            _isSaveAs = bSaveAs;//记录是否“另存为” 2017-3-8
            // A step that fails CheckStep is not saved, and false tells CheckStepSave and the
            // close handler to stop.
            if (CheckStep(_startStep, false) == false)//检查
            {
                return false;
            }

            SaveStepAfterCheck();

            // True means the step passed CheckStep and SaveStepAfterCheck was called; that method
            // returns nothing, so its own result is not known here.
            return true;
        }
        #endregion

    }

}
