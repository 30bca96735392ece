/*
 * Moves a step program in both directions between the editor form and the Step object, and adds
 * start-time checks plus menu and button handlers around that round trip. SetStep writes a Step's
 * fields into the form's controls and into stepListPanelNormal. GetStep reads them back into a new
 * Step and can fill blank CV/DV limits from the CC step just before them. Handlers that
 * reconfigure the form (settings dialog, language change) take a snapshot with GetStep(false),
 * rebuild the panel, reload it through SetStep(step, true) and then restore the change flags that
 * SetStep clears. The _isLoading flag, raised inside SetStep, keeps the text-change handlers from
 * re-reading the form while it is being filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Resource;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace Steps
{
    public partial class StepEdit : CommonCtrl.FormEx, IStepDownloadStepGuidFile, ISubStep
    {

        /// <summary>
        /// Returns false only to block a start. It returns true early for SubStep windows, for any
        /// other StartModee than the one tested, and when StartNoMesInfo is None. Otherwise it
        /// queries the MySQL server at _svrIP and collects the 1-based indexes of unbound channels.
        /// Any exception is logged and the start is allowed.
        /// </summary>
        private bool CheckQuavilorIsBindMes(List<Channel> listChl)
        {
            try
            {
                if (_wndType == type.SubStep)
                {
                    return true;
                }
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.三星N串工站模式)
                {
                    return true;
                }
                SystemSet.TipType iTip = _sysConfig.sysSet.StartNoMesInfo;
                if (iTip == SystemSet.TipType.None)
                {
                    return true;
                }
                string strShow = string.Empty;

                string strSql = string.Empty;
                strSql = "show tables like 'QuavilorMesBindinfo'";

                // If the QuavilorMesBindinfo table does not exist, every channel in the list is
                // reported as unbound. An empty list then yields no names and returns true.
                DataView data = MySqlHelper.Execute(_svrIP, strSql, false);

                if (data.Count == 0)
                {
                    foreach (Channel chl in listChl)
                    {
                        strShow = strShow + ((int)(chl.Index + 1)).ToString() + ",";
                    }
                }
                else
                {
                    // The device uid is built from listChl[0], so an empty list has to return
                    // before that index is read.
                    if (listChl.Count < 1)
                    {
                        return true;
                    }
                    // Only rows for the first channel's device are fetched. A channel on another
                    // device with no row therefore matches neither branch of the test below and is
                    // not reported.
                    strSql = string.Format("SELECT * FROM quavilormesbindinfo WHERE dev_uid='{0}'",
                        ValueValidate.MakeDevUid((byte)listChl[0].DevType, (int)listChl[0].DevID));
                    data = MySqlHelper.Execute(_svrIP, strSql, false);

                    foreach (Channel chl in listChl)
                    {
                        // Each channel gets its own DataView over the fetched table, so setting
                        // RowFilter here leaves data and the other channels' views untouched.
                        DataView dv = new DataView();
                        dv.Table = data.Table;
                        dv.RowFilter = string.Format("unit_id={0} and chl_id={1}",
                            chl.UnitID, chl.ChlID);

                        // A channel on the queried device with no row, or with a row whose lot_id
                        // is blank, counts as unbound. Names are 1-based with a trailing comma, e.g.
                        // Index 0 and 2 give "1,3,".
                        if ((dv.Count == 0 && chl.DevType == listChl[0].DevType && chl.DevID == listChl[0].DevID) ||
                            (dv.Count > 0 && string.IsNullOrWhiteSpace(Sql.ParseStr(dv, 0, "lot_id"))))
                        {
                            strShow = strShow + ((int)(chl.Index + 1)).ToString() + ",";
                        }
                    }
                }
                // When no channel was collected, nothing is unbound and the start goes ahead
                // without a prompt.
                if (string.IsNullOrWhiteSpace(strShow))
                {
                    return true;
                }
                // Fobidden shows the channel list as an error and refuses the start. Query lets
                // the operator cancel. Any other tip value falls through to true even with unbound
                // channels.
                if (iTip == SystemSet.TipType.Fobidden)
                {
                    strShow = Common.Resource.Resource.chl + ":" + strShow + ";未绑定MES信息,禁止启动";
                    MessageBox.Show(strShow, Common.Resource.Resource.error,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (iTip == SystemSet.TipType.Query)
                {
                    strShow = Common.Resource.Resource.chl + ":" + strShow + ";未绑定MES信息,确定启动?";
                    if (MessageBox.Show(strShow, Common.Resource.Resource.ask,
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("检查三星项目是否绑定mes异常:" + ex.ToString());
                return true;
            }
        }

        /// <summary>
        /// Only BTSChl windows are checked. The prompt applies when at least one channel in the
        /// list has one of the three AOI work types. An empty list, or no matching channel, returns
        /// true.
        /// </summary>
        private bool CheckPrtChl(List<Channel> listChl)
        {
            if (_wndType != type.BTSChl)
            {
                return true;
            }
            if (listChl.Where(table => table.WorkTypee == WorkType.type.向导创建工艺模式_耦合测试_AOI模式 ||
                table.WorkTypee == WorkType.type.直接生成工艺模式_耦合测试_AOI模式 ||
                table.WorkTypee == WorkType.type.TelletiaPrt_检测二级AOI路径_检测二级最后工步AOI外观).Count() > 0)
            {
                // StartIfProtected decides the outcome. Fobidden refuses outright, and values
                // other than Fobidden and Query let the start through.
                if (_sysConfig.sysSet.StartIfProtected == SystemSet.TipType.Fobidden)
                {
                    MessageBox.Show(Common.Resource.Resource.prtForbitStart, Common.Resource.Resource.error,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (_sysConfig.sysSet.StartIfProtected == SystemSet.TipType.Query)
                {
                    if (MessageBox.Show(Common.Resource.Resource.prtQueryStart, Common.Resource.Resource.ask,
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }

                    // Even after the operator answers Yes, the start is still refused with the
                    // forbid message when StartModee is the MWDC AOI mode.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.自研产线_MWDC_AOI)
                    {
                        MessageBox.Show(Common.Resource.Resource.prtForbitStart, Common.Resource.Resource.error,
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the channel-copy dialog with the form's system settings, channel list, current
        /// channel, copy list and device type. The dialog's result is not read here.
        /// </summary>
        private void btnSelChl_Click(object sender, EventArgs e)
        {
            try
            {
                StepCopyChl stepCopyChl = new StepCopyChl();
                stepCopyChl.SysSet = _sysConfig.sysSet;
                stepCopyChl.ListChl = _listChl;
                stepCopyChl.CurrChl = _currChl;
                stepCopyChl.ListCopyChl = _listCopyChl;
                stepCopyChl.DeviceType = this._devType;
                stepCopyChl.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// With the 9s editor shown, creating a new step is left to _wnd9s. Otherwise grid focus is
        /// dropped and CheckStepSave is consulted. When it returns false, the current step stays
        /// loaded and neither the path nor the title is reset.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (_isShow9s)
                {
                    _wnd9s.NewStep();
                }
                else
                {
                    stepListPanelNormal.dataGridView1LoseFouse();
                    if (!CheckStepSave())
                    {
                        return;
                    }
                    // Clearing the path before RefreshTitle means the title no longer names the
                    // old file. An empty Step is then loaded; its empty list gets no StepEnd from
                    // SetStep.
                    this._stepFilePath = string.Empty;
                    RefreshTitle();
                    Step step = new Step();
                    this.SetStep(step);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the configuration dialog without losing the loaded step. The change flags and
        /// both step models are captured first, because SetStep clears _isStepChanged. They are
        /// restored at the end, whether or not the dialog returned OK.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridView1LoseFouse();
                bool bStepChanged = this._isStepChanged;
                bool bStepListChanged = stepListPanelNormal.IsStepChanged;
                stepListPanelNormal.dataGridView1LoseFouse();

                StepConfigSet stepConfigSet = new StepConfigSet();
                stepConfigSet.SysConfig = _sysConfig;

                Step9 step9 = null;
                if (_wnd9s != null)
                {
                    step9 = _wnd9s.GetStep();
                }
                // The snapshot is taken with GetStep(false), before the dialog changes units and
                // ranges. The CC/DV conversion passes are skipped, so reloading does not fill in
                // any limits.
                Step step = GetStep(false);

                if (stepConfigSet.ShowDialog() == DialogResult.OK)
                {
                    // Order matters: the new config is saved and the units and language are
                    // refreshed, then the panel header is rebuilt for the new config, and only
                    // after that is the snapshot reloaded into it.
                    _sysConfig = stepConfigSet.SysConfig;
                    SaveConfig();
                    InitUnit();
                    RefreshLanguage();
                    stepListPanelNormal.SysConfig(_sysConfig);
                    stepListPanelNormal.SubStepLevel = this.SubStepLevel;
                    stepListPanelNormal.ParentWnd(this);
                    stepListPanelNormal.InitListHead();
                    stepListPanelNormal.ClearSelect();
                    SetStep(step, true);

                    #region 容量设定设置后，对控件重新进行显示
                    // SetStep above still handed the panel the ranges held before the dialog.
                    // These fields take the new values, and the panel is updated with them further
                    // down.
                    _voltRange = _sysConfig.sysSet.VoltRange;
                    _currRange = _sysConfig.sysSet.CurrRange;
                    // The range list is cleared and refilled in place, so _listStepRange keeps
                    // pointing to the same list instance.
                    _listStepRange.Clear();
                    foreach (float item in _sysConfig.sysSet.ListCurrRange)
                    {
                        _listStepRange.Add(item);
                    }
                    _auxVoltRange = _sysConfig.sysSet.AuxVoltRange;
                    _auxTempRange = _sysConfig.sysSet.AuxTempRange;
                    #endregion

                    if (_sysConfig.sysSet.DisableChgPTNInStepManager)
                    {
                        this.btnStepSelectRoot.Visible = false;
                    }
                    else
                    {
                        this.btnStepSelectRoot.Visible = true;
                    }
                    this.txtStepRoot.Text = _sysConfig.sysSet.StepManagerDir;

                    // The rate-mode controls are shown only when either the P_CR or the P_CP limit
                    // is enabled. This matches SetStep, which forces the checkbox off in the other
                    // case.
                    if (!_sysConfig.sysSet.ListSysStepLimit.Contains(Common.SysStepLimit.type.P_CR比模式) &&
                        !_sysConfig.sysSet.ListSysStepLimit.Contains(Common.SysStepLimit.type.P_CP比模式))
                    {
                        this.checkBoxRateMode.Visible = false;
                        this.lblCapMult.Visible = false;
                        this.txtMultCap.Visible = false;
                        this.lblMultCapUnit.Visible = false;
                    }
                    else
                    {
                        this.checkBoxRateMode.Visible = true;
                        this.lblCapMult.Visible = true;
                        this.txtMultCap.Visible = true;
                        this.lblMultCapUnit.Visible = true;
                    }

                    stepListPanelNormal.CurrRange = _currRange;
                    stepListPanelNormal.VoltRange = _voltRange;
                    stepListPanelNormal.AuxVoltRange = _auxVoltRange;
                    stepListPanelNormal.AuxTempRange = _auxTempRange;
                    SetControlsVisibleByStartMode();
                    RemoveDockItem();
                    RefreshZwj9s();
                    // The 9s editor is reset for the new config and then given back the model
                    // captured before the dialog.
                    if (_wnd9s != null)
                    {
                        _wnd9s.ResetConfig();
                        _wnd9s.SetStep(step9);
                    }
                }
                // Restoring the captured flags means reloading the same content neither marks the
                // step as changed nor hides an earlier unsaved edit.
                _isStepChanged = bStepChanged;
                stepListPanelNormal.IsStepChanged = bStepListChanged;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 查看帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemViewHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file path is relative, so File.Exists and Process.Start resolve it
                // against the process's current working directory. A missing file shows the
                // formatted message and stops.
                string strPath = "Specification" + @"\" + "BuildTest8.0.chm";
                if (!File.Exists(strPath))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.helpFileNotExist,strPath));
                    return;
                }

                Process.Start(strPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Each language item follows the same order: set the language, redraw with the loaded step
        /// kept, then save. If the redraw throws, the new language stays set in memory but
        /// SaveConfig is skipped.
        /// </summary>
        private void MenuItemChineseSimplified_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Simplified;
                RefreshDisplayLanguage();
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemChineseTraditional_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Traditional;
                RefreshDisplayLanguage();
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemEnglish_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.English;
                RefreshDisplayLanguage();
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemKorean_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Korea;
                RefreshDisplayLanguage();
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnJapanese_Click(object sender, EventArgs e)
        {
            try
            {
                _sysConfig.Language = SysConfigParam.Language_Tpye.Japanese;
                RefreshDisplayLanguage();
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same snapshot-and-restore pattern as btnSet_Click. BTS.RefreshLanguage runs
        /// before InitListHead, so the rebuilt column headers use the new language. It has no catch
        /// of its own; exceptions reach the calling menu handler.
        /// </summary>
        private void RefreshDisplayLanguage()
        {
            bool bStepChanged = this._isStepChanged;
            bool bStepListChanged = stepListPanelNormal.IsStepChanged;
            Step9 step9 = null;
            if (_wnd9s != null)
            {
                step9 = _wnd9s.GetStep();
            }
            Step step = GetStep(false);
            BTS.RefreshLanguage(_sysConfig.Language);
            stepListPanelNormal.InitListHead();
            stepListPanelNormal.ClearSelect();
            SetStep(step, true);
            RefreshLanguage();
            _isStepChanged = bStepChanged;
            stepListPanelNormal.IsStepChanged = bStepListChanged;
            if (_wnd9s != null)
            {
                _wnd9s.SetStep(step9);
            }
        }

        /// <summary>
        /// Ignored while SetStep is filling the form. Otherwise the step is rebuilt from the
        /// controls, without the CC/DV conversion passes, and pushed back to the panel with the
        /// refresh flag set, so the list is redrawn against the new capacity value before the
        /// common change handling runs.
        /// </summary>
        private void txtMultCap_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_isLoading)
                {
                    Step step = GetStep(false);
                    SetStepListToStepPanel(step, true);
                    txt_TextChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The step list is redrawn only when IsNominalSpecificCap is on. The common change
        /// handling runs either way once loading is over.
        /// </summary>
        private void txtBatteryMass_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_isLoading)
                {
                    //当启用电芯质量比容量计算时,进行后续的界面显示
                    if (_sysConfig.sysSet.IsNominalSpecificCap)
                    {
                        Step step = GetStep(false);
                        SetStepListToStepPanel(step, true);
                    }
                    txt_TextChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The panel's rate type is derived from the battery-mass unit, the checkbox and
        /// IsNominalSpecificCap. This handler has no _isLoading guard, so it also runs when SetStep
        /// sets Checked to a different value.
        /// </summary>
        private void checkBoxRateMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                stepListPanelNormal.RateType = Step.GetRateType(Common.Unit.GetIndex(this.cbBatteryMassUnit.Text),
                      checkBoxRateMode.Checked, _sysConfig.sysSet.IsNominalSpecificCap);
                RefreshRateMode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("checkBoxRateMode_CheckedChanged {0}", ex.ToString()));
            }
            
        }

        /// <summary>
        /// 刷新监测模式
        /// </summary>
        private void RefreshRateMode()
        {
            if (_wndType != type.SubStep)
            {
                txtMultCap.Enabled = checkBoxRateMode.Checked;
            }
            stepListPanelNormal.InitStepBackgroundColor(0);
        }

        #region IZwj9sManager 接口实现

        /// <summary>
        /// Does nothing when no 9s editor window exists.
        /// </summary>
        public void SetStep(Step9 step)
        {
            if (_wnd9s != null)
            {
                _wnd9s.SetStep(step);
            }
        }

        #endregion

        #region ISubStep Members
        /// <summary>
        /// Mutates the passed step: when editing is enabled, a StepEnd is appended if the last item
        /// is not one, and Telletia whole settings are reset. An empty list gets no StepEnd.
        /// </summary>
        public void SetStep(Step step, bool bRefreshAuto = false)
        {
            //工步预处理
            if (_enableEdit && step.ListStep.Count>0 
                && step.ListStep[step.ListStep.Count - 1] .StepTypee!=StepType.type.StepEnd)
            {
                step.ListStep.Add(new StepItem(StepType.type.StepEnd));
            }

            if (_enableEdit == true)              
            {
                ClearTelletiaWholePrt(step);
            }     

            // The previous _isLoading value is kept, so a call made while loading is already
            // underway does not clear the flag early. It is lowered at the end only if it was
            // false on entry.
            bool bLoading = this._isLoading;
            this._isLoading = true;
            // A load always counts as unchanged and gets a fresh GUID. GetStep copies _stepGuid,
            // so each reload produces steps with a new GUID.
            _isStepChanged = false;
            _stepGuid = Guid.NewGuid();
            // stepReset windows use Init(false), and every other window type uses Init(true).
            if (_wndType == type.stepReset)
            {
                Init(false);
            }
            else
            {
                Init(true);
            }
            // A null WholePrt or StepGlobalPrt leaves the controls as Init set them.
            if (step.WholePrt != null)
            {
                SetPrt(step.WholePrt);
            }
            if (step.StepGlobalPrt != null)
            {
                SetGlobal(step.StepGlobalPrt);
            }
            // _stepListNormal takes the same list instance as step.ListStep, including any StepEnd
            // appended above.
            _stepListNormal = step.ListStep;
            InitListDbc(step.ListDbc);
            InitSmbus(step.Smbus);

            // SubStep windows skip the rate-mode, battery-mass and capacity fields entirely.
            if (_wndType != type.SubStep)         
            {
                //暂开放比容量模式
                if (_sysConfig.sysSet.ListSysStepLimit.Contains(Common.SysStepLimit.type.P_CR比模式) ||
                    _sysConfig.sysSet.ListSysStepLimit.Contains(Common.SysStepLimit.type.P_CP比模式))
                {
                    this.checkBoxRateMode.Checked = step.IsRateMode;
                }
                else
                {
                    this.checkBoxRateMode.Checked = false;
                }

                #region 初始化电芯质量信息
                // The mass unit shown comes from RateTypee, and GetStep derives RateTypee back
                // from the selected unit.
                this.cbBatteryMassUnit.Text = Common.Unit
                    .GetUnit(Step.GetBatteryMassUnit(step.RateTypee));

                // A step with no battery mass leaves txtBatteryMass holding whatever text it had
                // before.
                if (!string.IsNullOrWhiteSpace(step.BatteryMass))
                {
                    this.txtBatteryMass.Text = Common.SystemUnit.
                         ToDisplayValueStr(step.BatteryMass, Step.GetBatteryMassUnit(step.RateTypee),1000f,true);
                }
                #endregion

                if (_sysConfig.sysSet.IsNominalSpecificCap)
                {
                    if (!string.IsNullOrWhiteSpace(step.SpecificCap))
                    {
                        // For rate types numbered 105 or below, SpecificCap is stored as a mAh
                        // value and shown in the configured capacity unit. Higher types show the
                        // stored text as is. GetStep applies the reverse rule.
                        if ((int)step.RateTypee <= 105)
                        {
                            this.txtMultCap.Text = _sysConfig.SysUnit.ToDisplayValueStr(Common.SystemUnit.
                          ToBaseValue(step.SpecificCap, Common.Unit.UnitIndex.mAh),
                          Common.Unit.type.Capacity, 1000f, true);
                        }
                        else
                        {
                            this.txtMultCap.Text = step.SpecificCap;
                        }
                  
                    }
                }
                else
                {
                    // Without specific capacity, MultCap is converted to display text using the
                    // current current range.
                    if (!string.IsNullOrWhiteSpace(step.MultCap))
                    {
                        this.txtMultCap.Text = _sysConfig.SysUnit.ToDisplayCapStr(step.MultCap,
                            _currRange, true);
                    }
                }

            }
           
            // Device type, ranges, channel, config, parent and sub-step level are all assigned to
            // the panel before the list is handed over by SetStepListToStepPanel.
            stepListPanelNormal.DeviceType = _devType;

            stepListPanelNormal.CurrRange = _currRange;
            stepListPanelNormal.VoltRange = _voltRange;
            stepListPanelNormal.HaveAux = _haveAux;
            stepListPanelNormal.CurrChl = CurrChl;
            stepListPanelNormal.AuxVoltRange = _auxVoltRange;
            stepListPanelNormal.AuxTempRange = _auxTempRange;
            stepListPanelNormal.ListStepRange(_listStepRange);

            stepListPanelNormal.SysConfig(_sysConfig);
            stepListPanelNormal.ParentWnd(this);
            stepListPanelNormal.SubStepLevel = this.SubStepLevel;
            SetStepListToStepPanel(step, false);
            // stepReset windows always start at step 0, and the minimum is lowered first so that
            // value is accepted.
            if (_wndType == type.stepReset)
            {
                this.numericUpDownStartStepID.Minimum = 0;
                this.numericUpDownStartStepID.Value = 0;
            }
            else
            {
                // A StartStepID of 0 or less leaves the numeric control unchanged.
                if (step.StartStepID > 0)
                {
                    int iStartIDPos = step.StartStepID;

                    //判断是否要显示控制工步
                    if (step.HideCtrlStep == true && _sysConfig.sysSet.HideCtrlStepID == false)
                    {
                        int iCount = 0;
                        for (int i = 0; i < step.ListStep.Count; i++)
                        {

                            if ((step.StartStepID+iCount) == (i+1))
                            {
                                iStartIDPos = (i+1);
                                break;
                            }
                            if (step.ListStep[i].StepTypee == StepType.type.AuxCtrlStep ||
                                (int)(step.ListStep[i].StepTypee) > 30)
                            {
                                iCount++;
                            }
                        }
                    }
                    else if (step.HideCtrlStep == false && _sysConfig.sysSet.HideCtrlStepID == true)
                    {
                        // This is the reverse mapping: the stored ID counts every step, and the
                        // counted steps before it are subtracted. Example: [AuxCtrlStep, a, b]
                        // with StartStepID 3 gives i=0: count 1; i=2: 3=3, so the result is 3-1=2.
                        int iCount = 0;
                        for (int i = 0; i < step.ListStep.Count; i++)
                        {
                            if (step.StartStepID == (i + 1))
                            {
                                iStartIDPos = (i + 1) - iCount;
                                break;
                            }
                            if (step.ListStep[i].StepTypee == StepType.type.AuxCtrlStep ||
                                (int)(step.ListStep[i].StepTypee) > 30)
                            {
                                iCount++;
                            }
                        }
                    }
                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the mapped
                    // position lies outside the control's Minimum..Maximum.
                    numericUpDownStartStepID.Value = iStartIDPos;
                }
            }
            this.txtCreator.Text = step.Creator;
            this.txtSN.Text = step.SN;
            // SubStep windows prefix the remark with the file name without extension. Example:
            // StepFilePath cell.xml and remark x give "cell_x". With neither a remark nor a path,
            // the text box is left as it was.
            if (_wndType == type.SubStep)
            {
                if (!string.IsNullOrWhiteSpace(step.Remark) && !string.IsNullOrWhiteSpace(this.StepFilePath))
                {
                    this.txtRemark.Text = Path.GetFileNameWithoutExtension(StepFilePath) + "_" + step.Remark;
                }
                else if (!string.IsNullOrWhiteSpace(step.Remark))
                {
                    this.txtRemark.Text = step.Remark;
                }
                else if (!string.IsNullOrWhiteSpace(this.StepFilePath))
                {
                    this.txtRemark.Text = Path.GetFileNameWithoutExtension(StepFilePath);
                }
            }
            else
            {
                // Outside SubStep windows, "\r\n" pairs are removed so the remark fits the
                // single-line box.
                this.txtRemark.Text = step.Remark.Replace("\r\n", "");
            }
            this.txtPrePressure.Text = step.PrePressure;
            this.txtPreTemperature.Text = step.PreTemperature;
            this.txtPressTolerance.Text = step.PressTolerance;
            this.txtTempTolerance.Text = step.TempTolerance;  
            
            // The Telletia setting is not shown in a control. It is held here and written back
            // unchanged by GetStep.
            this._telletiaPrt = step.TelletiaPrt;

            if (!bLoading)
            {
                this._isLoading = false;
            }
        }

        /// <summary>
        /// Capacity, specific capacity and mass are set on the panel before the list, and
        /// SetStepLimit is called with that same list. The flag is passed through, and the
        /// text-change handlers set it to true.
        /// </summary>
        private void SetStepListToStepPanel(Step step, bool bRefreshWhenCapRateChanged)
        {
            stepListPanelNormal.MultCap = step.MultCap;
            stepListPanelNormal.SpecificCap = step.SpecificCap;
            stepListPanelNormal.BatteryMass = step.BatteryMass;
            stepListPanelNormal.StepList = step.ListStep;
            stepListPanelNormal.SetCustomVarGroup(step.CusVarGroup);
            stepListPanelNormal.SetStepLimit(step.ListStep, true, bRefreshWhenCapRateChanged);
        }


        /// <summary>
        /// Replaces an existing whole setting with a fresh AtlPrtWhole instead of null. Items
        /// without Telletia data are left alone. Errors are logged, so the load continues.
        /// </summary>
        private  void ClearTelletiaWholePrt(Step step)
        {
            try
            {
                // A null step or an empty list returns at once.
                if (step == null || step.ListStep.Count <= 0)
                {
                    return;
                }
                foreach (StepItem item in step.ListStep)
                {
                    if (item != null && item.Telletia != null && item.Telletia.Whole != null)
                    {
                        item.Telletia.Whole = new AtlPrtWhole();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Used only for 4S-normal device types other than Zwj900. Any earlier tooltip is disposed
        /// first, so at most one is alive. A new one is shown for 2000 ms only when some step
        /// already sets the field behind this text box.
        /// </summary>
        private void txtIsSimpProExists_MouseDown(object sender, MouseEventArgs e)
        {
            if (_devType != DevType.type.Zwj900 && DevType.Is4SNormal(_devType))
            {
                TextBox txtBox = sender as TextBox;
                if (txtBox == null)
                {
                    return;
                }
                if (_tipSimpPro != null)
                {
                    _tipSimpPro.Dispose();
                    _tipSimpPro = null;
                }
                if (this.IsSimpProExists(txtBox.Name))
                {
                    _tipSimpPro = new ToolTip();
                    // 设置显示文本
                    String message;
                    message = Common .Resource .Resource .ParaWorkSimpGlobal;
                   
                    _tipSimpPro.Show(message, txtBox, 2000);

                }
            }
        }

        /// <summary>
        /// Maps a text box name to one Prt field and returns true at the first step whose field is
        /// not blank. An unknown name, or an empty list, scans nothing useful and returns false.
        /// </summary>
        public bool IsSimpProExists(string strName)
        {
            foreach (StepItem item in stepListPanelNormal.GetStepLimit())
            {
                if (strName == this.txtRecordMainTime.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.recordTime) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtRecordMainVolt.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.recordVolt) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtRecordMainCurr.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.recordCurr) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtPrtMainVoltL.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.prtVoltL) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtPrtMainVoltH.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.prtVoltH) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtPrtMainCurrL.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.prtCurrL) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtPrtMainCurrH.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.prtCurrH) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtPrtMainCapH.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.prtCapH) == false)
                    {
                        return true;
                    }
                }
                else if (strName == this.txtDelayTime.Name)
                {
                    if (string.IsNullOrWhiteSpace(item.Prt.delayTime) == false )
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 获取步次9.0
        /// </summary>
        /// <returns></returns>
        public Step9 GetStep9()
        {
            if (_wnd9s != null)
            {
                return _wnd9s.GetStep();
            }
            return null;
        }

        /// <summary>
        /// Builds a new Step from the panel and the controls. The default true runs the four CC/DV
        /// conversion passes. Snapshot callers pass false so redisplay does not fill in limits.
        /// </summary>
        private Step GetStep(bool bCCToCVChange = true)
        {
            Step step = new Step();
            step.GUID = _stepGuid;
            step.ListStep = stepListPanelNormal.GetStepLimit();
            // A non-empty list always ends with StepEnd. An empty list stays empty.
            if (step.ListStep.Count > 0
               && step.ListStep[step.ListStep.Count - 1].StepTypee != StepType.type.StepEnd)
            {
                step.ListStep.Add(new StepItem(StepType.type.StepEnd));
            }
            step.Operator = "66";
            step.WholePrt = new StepPrtItem();
            StepGlobalPrt stepGlobalPrt = new StepGlobalPrt();
            // GetPrt fills both objects. The global setting is attached only when it has at least
            // one entry; otherwise StepGlobalPrt keeps the Step default.
            GetPrt(step.WholePrt, stepGlobalPrt);
            if (stepGlobalPrt.Count() > 0)
            {
                step.StepGlobalPrt = stepGlobalPrt;
            }
            step.StartStepID = (int)numericUpDownStartStepID.Value;
            // The current HideCtrlStepID setting is stored with the step, so that SetStep can
            // later map StartStepID if the setting changes.
            step.HideCtrlStep = _sysConfig.sysSet.HideCtrlStepID;
            step.Creator = this.txtCreator.Text;
            step.SN = this.txtSN.Text;

            // SetRateType must run before the mass and capacity conversions, because both read the
            // unit back from step.RateTypee.
            step.SetRateType(Common.Unit.GetIndex(this.cbBatteryMassUnit.Text),
                checkBoxRateMode.Checked,_sysConfig.sysSet.IsNominalSpecificCap);

            if (!string.IsNullOrWhiteSpace(this.txtBatteryMass.Text))
            {
                step.BatteryMass = Common.SystemUnit.ToBaseValueStr(this.txtBatteryMass.Text,
                    Step.GetBatteryMassUnit(step.RateTypee));             
            }

            if (!string.IsNullOrWhiteSpace(this.txtMultCap.Text))
            {
                if (_sysConfig.sysSet.IsNominalSpecificCap)
                {
                    if ((int)step.RateTypee <= 105)
                    {
                        step.SpecificCap = Common.SystemUnit.ToDisplayValue(_sysConfig.SysUnit.ToBaseValue(this.txtMultCap.Text,
                            Common.Unit.type.Capacity), 
                            Common.Unit.UnitIndex.mAh).ToString();
                    }
                    else
                    {
                        step.SpecificCap = this.txtMultCap.Text;
                    }
                   
                }
                else
                {
                    step.MultCap = _sysConfig.SysUnit.ToBaseValueStr(this.txtMultCap.Text, Common.Unit.type.CapacityMultiRate);
                }
            }
            step.Remark = this.txtRemark.Text;
            // Scale is taken from the current current range at save time.
            step.Scale = Common.Unit.GetCurrScale(_currRange);
            step.ListDbc = ListDbc;
            step.Smbus = Smbus;
            step.CusVarGroup = CusVarGroup;
            Smbus.Path = txtDirSMBUS.Text;
            if (bCCToCVChange)
            {
                CCVoltToCV(step);
                CCCurrToCV(step);
                DCVoltToDV(step);
                DCCurrToDV(step);
            }
            step.PrePressure = this.txtPrePressure.Text;
            step.PreTemperature = this.txtPreTemperature.Text;
            step.PressTolerance = this.txtPressTolerance.Text;
            step.TempTolerance = this.txtTempTolerance.Text;
           
            step.TelletiaPrt = this._telletiaPrt;

            #region 设置附加信息
            // With a path, its file name is recorded and checked for retest markers. Example:
            // "cellA-R-01.xml" contains "-R-" after position 0, so IsRetest is true. A name that
            // starts with "-R-" gives index 0 and is not flagged. Without a path, StepFileName is
            // copied instead.
            if (!string.IsNullOrWhiteSpace(this.StepFilePath))
            {
                string strFileName = Path.GetFileName(this.StepFilePath);
                //当另存的时候,更新步次文件名
                step.StepFileName = strFileName;

                if (strFileName.IndexOf("-R-") > 0 || strFileName.ToLower().IndexOf("-r.xml") > 0)
                {
                    step.IsRetest = true;
                }
            }
            else if (!string.IsNullOrWhiteSpace(this.StepFileName))
            {
                step.StepFileName = this.StepFileName;
            }

            #endregion

            return step;
        }

        /// <summary>
        /// CC转CV-恒压截止电压
        /// </summary>
        /// <param name="step"></param>
        private void CCVoltToCV(Step step)
        {
            if (!_sysConfig.sysSet.IsCCToCV)
            {
                return;
            }
            StepType.type lastStep = StepType.type.Static;
            string cutoffVolt = "";

            foreach (StepItem curItem in step.ListStep)
            {

                bool bIsCaseExpression = false;
                if (curItem.Limit.LimitExpression1 != null && curItem.Limit.LimitExpression1.LimitExpressionType == ConditionStep.LimitConditionType.Case)
                {
                    bIsCaseExpression = true;
                }
                if (curItem.Limit.LimitExpression2 != null && curItem.Limit.LimitExpression2.LimitExpressionType == ConditionStep.LimitConditionType.Case)
                {
                    bIsCaseExpression = true;
                }
                // Consecutive CC_CHG_0 steps keep only the latest cutoff. Any other step, filled
                // or not, ends the pairing, so [CC_CHG_0, Static, CV_CHG] copies nothing.
                if (curItem.StepTypee == StepType.type.CC_CHG_0)
                {
                    lastStep = curItem.StepTypee;
                    cutoffVolt = curItem.Limit.cutoffVolt;
                }
                else
                {
                    if (curItem.StepTypee == StepType.type.CV_CHG && string.IsNullOrWhiteSpace(curItem.Limit.limitVolt) && !bIsCaseExpression &&
                        lastStep == StepType.type.CC_CHG_0 && !string.IsNullOrWhiteSpace(cutoffVolt))
                    {
                        curItem.Limit.limitVolt = cutoffVolt;
                    }
                    lastStep = StepType.type.Static;
                    cutoffVolt = "";
                }
            }
        }

        /// <summary>
        /// CC转CV-恒流截止电流
        /// </summary>
        /// <param name="step"></param>
        private void CCCurrToCV(Step step)
        {
            if (!_sysConfig.sysSet.IsCCToCVCurr)
            {
                return;
            }
            StepType.type lastStep = StepType.type.Static;
            string cutoffCurr = "";

            foreach (StepItem curItem in step.ListStep)
            {
                if (curItem.StepTypee == StepType.type.CC_CHG_0)
                {
                    lastStep = curItem.StepTypee;
                    cutoffCurr = curItem.Limit.limitCurr;
                }
                else
                {
                    // The copy happens only when the CC value itself is not blank, and the pairing
                    // is reset after every step that is not CC_CHG_0.
                    if (curItem.StepTypee == StepType.type.CV_CHG && string.IsNullOrWhiteSpace(curItem.Limit.limitCurr) &&
                        lastStep == StepType.type.CC_CHG_0 && !string.IsNullOrWhiteSpace(cutoffCurr))
                    {
                        curItem.Limit.limitCurr = cutoffCurr;
                    }
                    lastStep = StepType.type.Static;
                    cutoffCurr = "";
                }
            }
        }

        /// <summary>
        /// DC转DV-恒压截止
        /// </summary>
        /// <param name="step"></param>
        private void DCVoltToDV(Step step)
        {
            if (!_sysConfig.sysSet.IsDCToDV)
            {
                return;
            }
            StepType.type lastStep = StepType.type.Static;
            string cutoffVolt = "";

            foreach (StepItem curItem in step.ListStep)
            {

                bool bIsCaseExpression = false;
                if (curItem.Limit.LimitExpression1 != null && curItem.Limit.LimitExpression1.LimitExpressionType == ConditionStep.LimitConditionType.Case)
                {
                    bIsCaseExpression = true;
                }
                if (curItem.Limit.LimitExpression2 != null && curItem.Limit.LimitExpression2.LimitExpressionType == ConditionStep.LimitConditionType.Case)
                {
                    bIsCaseExpression = true;
                }
                if (curItem.StepTypee == StepType.type.CC_Dchg_1)
                {
                    lastStep = curItem.StepTypee;
                    cutoffVolt = curItem.Limit.cutoffVolt;
                }
                else
                {
                    if (curItem.StepTypee == StepType.type.DV_DChg && string.IsNullOrWhiteSpace(curItem.Limit.limitVolt) &&
                        !bIsCaseExpression &&
                        lastStep == StepType.type.CC_Dchg_1 && !string.IsNullOrWhiteSpace(cutoffVolt))
                    {
                        curItem.Limit.limitVolt = cutoffVolt;
                    }
                    lastStep = StepType.type.Static;
                    cutoffVolt = "";
                }
            }
        }

        /// <summary>
        /// DC转DV-恒流截止电流
        /// </summary>
        /// <param name="step"></param>
        private void DCCurrToDV(Step step)
        {
            if (!_sysConfig.sysSet.IsDCToDVCurr)
            {
                return;
            }
            StepType.type lastStep = StepType.type.Static;
            string cutoffCurr = "";

            foreach (StepItem curItem in step.ListStep)
            {
                if (curItem.StepTypee == StepType.type.CC_Dchg_1)
                {
                    lastStep = curItem.StepTypee;
                    cutoffCurr = curItem.Limit.limitCurr;
                }
                else
                {
                    // Any step other than CC_Dchg_1 clears the stored current afterwards, so only
                    // a directly adjacent pair is filled.
                    if (curItem.StepTypee == StepType.type.DV_DChg && string.IsNullOrWhiteSpace(curItem.Limit.limitCurr) &&
                        lastStep == StepType.type.CC_Dchg_1 && !string.IsNullOrWhiteSpace(cutoffCurr))
                    {
                        curItem.Limit.limitCurr = cutoffCurr;
                    }
                    lastStep = StepType.type.Static;
                    cutoffCurr = "";
                }
            }
        }

        #endregion
    }
}
