/*
 * Localizes and lays out the default step-style editor. dftStyleWindowCtrlsInit fills every
 * caption, column header and menu item from multLangMng, then calls initDynamicCtrls and
 * FreshPrtUnit. initDynamicCtrls builds ten in-place editors (combo boxes and text boxes), parents
 * them to listDftStyleStepCfg, positions them by summing column widths, wires their handlers and
 * leaves them hidden. hideDynamicCtrls closes one visible editor per call and resets
 * m_btCtrlBindRow, the row binding shared with the editing code. setCbxStepName rebuilds the
 * step-type choices, keeping listStepName index-aligned with cbxStepName.Items, and FreshPrtUnit
 * writes unit labels from mainForm.m_ParamUnit with fixed fallbacks.
 */
using System;


using System.Windows.Forms;
using System.Drawing;


using OfficeOpenXml;
using OfficeOpenXml.Style;


namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Applies localized text to the control's captions, then sets up the in-place editors and
        /// the unit labels; it takes no input and returns nothing. Order matters in two places:
        /// initDynamicCtrls runs after the step-list headers are set and before the menu texts, and
        /// FreshPrtUnit runs last so the unit labels reflect mainForm.m_ParamUnit at the time of
        /// the call. Because initDynamicCtrls empties and hides the editors, each call also
        /// discards whatever choices those editors held.
        /// </summary>
        private void dftStyleWindowCtrlsInit()
        {
            // Captions come from multLangMng.GetLangStr keyed by EnumLangID and are assigned once
            // per call; the only literal headers are the blank column 0 and the "#" column 1.
            stxtRootPath.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Root);
            stxtProjectName.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ProjectName);
            stxtDefStyleHistoryStepFiles.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_StepFileName);
            stxtNDAPath.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_NDAFilePath);

            // DefaultStyle StepConfig
            listDftStyleStepCfg.Columns[0].Text = "";
            // Headers are addressed by fixed index, so the designer's column order must match
            // these indices. Columns 4 and 7 both receive the BuildTest_Val caption, one after the
            // step parameter column and one after the operator column.
            listDftStyleStepCfg.Columns[1].Text = "#";
            listDftStyleStepCfg.Columns[2].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_StepName);
            listDftStyleStepCfg.Columns[3].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_StepPrmt);
            listDftStyleStepCfg.Columns[4].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Val);
            listDftStyleStepCfg.Columns[5].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_CutCon);
            listDftStyleStepCfg.Columns[6].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_OpeSym);
            listDftStyleStepCfg.Columns[7].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Val);
            listDftStyleStepCfg.Columns[8].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DelayTime);
            listDftStyleStepCfg.Columns[9].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Jump);
            // The two trailing columns are reached through the NEW_COL_SET_VALUE and
            // NEW_COL_INIT_STEP constants rather than literals; cbxUpdateVar later takes its width
            // from the NEW_COL_SET_VALUE column, whose header here is the end-step caption.
            listDftStyleStepCfg.Columns[NEW_COL_SET_VALUE].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_EndStep);
            listDftStyleStepCfg.Columns[NEW_COL_INIT_STEP].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_InitStep);

            // 动态组件初始化
            initDynamicCtrls();

            // Menu控件
            menuOnList.Items[0].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Cut);
            // Menu items are indexed by position 0 to 6, so adding or reordering items in
            // menuOnList means updating these indices too.
            menuOnList.Items[1].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Copy);
            menuOnList.Items[2].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Paste);
            menuOnList.Items[3].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Insert);
            menuOnList.Items[4].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Delete);
            menuOnList.Items[5].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Clear);
            menuOnList.Items[6].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Check);

            // DefaultStyle ChlStatus
            listDftStyleChlInfo.Columns[0].Text = "";
            // The channel info list holds two property/state column pairs side by side, so columns
            // 1 and 3 share one caption and columns 2 and 4 share the other.
            listDftStyleChlInfo.Columns[1].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ChlPrpty);
            listDftStyleChlInfo.Columns[2].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ChlState);
            listDftStyleChlInfo.Columns[3].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ChlPrpty);
            listDftStyleChlInfo.Columns[4].Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ChlState);

            // Task Describe
            // Main TAB
            stxtBatteryModel.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BtyModel);
            stxtBatteryBatch.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BtyNum);
            stxtTestName.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DescFile);
            stxtFileName.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_FileName);
            // stxtNominalCapacity is captioned with the BuildTest_CurrRatio key; its unit label
            // stxtNominalCapacityUnit is not set here but in FreshPrtUnit, from the capacity unit.
            stxtNominalCapacity.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_CurrRatio);
            stxtActiveMaterial.Text = multLangMng.GetLangStr(EnumLangID.BTSC_ActSubPara);
            stxtStartStepIdx.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_StepStart);
            cBoxRateStatic.Text = multLangMng.GetLangStr(EnumLangID.Include_eUnit_RateStatic);
            CBoxRateDynamic.Text = multLangMng.GetLangStr(EnumLangID.Include_eUnit_RateDynamic);
            // cBoxUpload gets its caption here and is set to checked near the end of this method,
            // so every call leaves it checked regardless of its earlier state.
            cBoxUpload.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_UploadServer);
            stxtBarcode.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Barcode);
            // The matching unit label, labelMaxChgVoltUnit, is written by FreshPrtUnit together
            // with the protection voltage labels.
            labelMaxChgVolt.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_MaxChgVolt);

            // Function TAB
            tabMainPage.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TabMainPage);
            tabConstomVarPage.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TabConstomVarPage);
            tabDBCFilePage.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TabDBCFilePage);
            tabRTDataPage.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TabRTDataPage);
            tabRecordDataPage.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TabRecordDataPage);
            tabRecordDetailPage.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TabRecordDetailPage);

            // StepFile TAB
            tabPageFile.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_StepFileList);
            tabPageDBC.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCFileList);
            tabPageProtect.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SPE_Parameter);
            tabNGParameter.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_NG_Parameter);

            // Protect Parameter
            gpbMainChlCondCfg.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ProtectMainChlStopCond);

            // Only the captions of the protection fields are set here; their unit labels are
            // filled separately by FreshPrtUnit, so adding a protection field means touching both
            // methods.
            stxtPrtVoltUper.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtVoltUper);
            stxtPrtVoltLower.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtVoltLower);
            stxtPrtCurrUper.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtCurrUper);
            stxtPrtCurrLower.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtCurrLower);
            stxtPrtCapUper.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtCapUper);
            stxtPrtEngUper.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtEngUper);
            stxtPrtTemptureUper.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtTemptureUper);
            stxtPrtTemptureLower.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtTemptureLower);
            stxtPrtVoltDiff.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtVoltDiff);
            stxtPrtCurrDiff.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtCurrDiff);

            // Record Parameter
            gpbRecordPrm.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_gpbRecordPrm);

            stxtRecordTime.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_RecordTime);
            stxtRecordVolt.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_RecordVolt);
            stxtRecordCurr.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_RecordCurr);

            // Temp Set
            gpbTemp.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_gpbTempSet);
            stxtWorkTemp.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_WorkTempture);
            stxtTempWave.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TemptureWave);
            stxtTempKeep.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_TemptureKeep);

            // Command Button Tips
            btnParamToStepType.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_CopyParamToStepType);
            btnPrtParamToAll.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_CopyPrtParamToAll);
            // btnProfessPrt and tabPageProtect share the BuildTest_SPE_Parameter caption, so
            // changing that text changes both.
            btnProfessPrt.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_SPE_Parameter);

            stxtBoxPrtSingleVoltUpper.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtSingleVoltUpper);
            stxtBoxPrtSingleVoltLower.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtSingleVoltLower);
            stxtBoxPrtOpenVoltUpper.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtOpenVoltUper);
            stxtBoxPrtOpenVoltLower.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtOpenVoltLower);
            stxtBoxPrtVoltInspect.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_PrtVoltInspect);

            // 版本兼容
            cBoxUpload.Checked = true;

            // 单位处理
            FreshPrtUnit();
        }

        /// <summary>
        /// Sets unit labels for four quantities independently: voltage, current, capacity and
        /// energy. For each one, a positive code in mainForm.m_ParamUnit is cast to EnumUnitType
        /// and turned into text by Misc.EnumUnitTypeToUnitStr, while zero or a negative code falls
        /// back to a fixed default. For example, VolUnit = 0 writes "V" to all six voltage labels,
        /// while a positive CurUnit is still converted on its own.
        /// </summary>
        private void FreshPrtUnit()
        {
            // mainForm must already be assigned when this runs, because m_ParamUnit is read
            // through it without a null check.
            ChlParamUnitVal chlParamUnit = mainForm.m_ParamUnit;

            if (chlParamUnit .VolUnit > 0)
            {
                // One converted string is shared by all six voltage labels, including
                // labelMaxChgVoltUnit on the main tab, so they always show the same unit.
                string unit = Misc.EnumUnitTypeToUnitStr((EnumUnitType)chlParamUnit.VolUnit);
                
                stxtUnitVolt.Text = unit;
                stxtUnitVoltLow.Text = unit;
                stxtUnitVoltSingleUpper.Text = unit;
                stxtUnitVoltSingleLow.Text = unit;
                stxtUnitVoltRecord.Text = unit;
                labelMaxChgVoltUnit.Text= unit;
            }
            else
            {
                // Fallback when VolUnit is zero or negative.
                stxtUnitVolt.Text = "V";
                stxtUnitVoltLow.Text = "V";
                stxtUnitVoltSingleUpper.Text = "V";
                stxtUnitVoltSingleLow.Text = "V";
                stxtUnitVoltRecord.Text = "V";
                labelMaxChgVoltUnit.Text = "V";
            }

            // Current follows the same rule, with three labels changing together and a "mA"
            // fallback.
            if (chlParamUnit.CurUnit > 0)
            {
                string unit = Misc.EnumUnitTypeToUnitStr((EnumUnitType)chlParamUnit.CurUnit);

                stxtUnitCurrUpper.Text = unit;
                stxtUnitCurrLow.Text = unit;
                stxtUnitCurrRecord.Text = unit;
            }
            else
            {
                stxtUnitCurrUpper.Text = "mA";
                stxtUnitCurrLow.Text = "mA";
                stxtUnitCurrRecord.Text = "mA";
            }

            // The capacity unit also drives stxtNominalCapacityUnit, so the nominal capacity field
            // and the capacity protection limit always show one shared unit; the fallback is
            // "mAh".
            if (chlParamUnit.CapUnit > 0)
            {
                string unit = Misc.EnumUnitTypeToUnitStr((EnumUnitType)chlParamUnit.CapUnit);

                stxtUnitCap.Text = unit;
                stxtNominalCapacityUnit.Text = unit;
            }
            else
            {
                stxtUnitCap.Text = "mAh";
                stxtNominalCapacityUnit.Text = "mAh";
            }

            // Energy has a single label, with "mWh" as its fallback.
            if (chlParamUnit.EngUnit > 0)
            {
                string unit = Misc.EnumUnitTypeToUnitStr((EnumUnitType)chlParamUnit.EngUnit);

                stxtUnitEng.Text = unit;
            }
            else
            {
                stxtUnitEng.Text = "mWh";
            }
        }

        /// <summary>
        /// Closes at most one cell editor per call. It checks the editors in a fixed order (step
        /// name, step parameter combo and text, stop condition combo, operator combo and text, end
        /// time, jump target, update variable) and hides the first one it finds visible. Each hide
        /// also sets m_btCtrlBindRow to -1, which drops the editor's binding to a list row. Returns
        /// true when something was hidden and false when none of the checked editors was visible,
        /// so closing several open editors would take repeated calls.
        /// </summary>
        private bool hideDynamicCtrls()
        {
            // bFind starts true and is cleared only in the final branch, where no checked editor
            // was visible.
            bool bFind = true;

            if (cbxStepName.Visible)
            {
                cbxStepName.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxStepParam.Visible)
            {
                cbxStepParam.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (txtStepParam.Visible)
            {
                txtStepParam.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxStopCond.Visible)
            {
                cbxStopCond.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxStopOpr.Visible)
            {
                cbxStopOpr.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (txtStopOpr.Visible)
            {
                txtStopOpr.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (txtEndTime.Visible)
            {
                txtEndTime.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxJumpTo.Visible)
            {
                cbxJumpTo.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else if (cbxUpdateVar.Visible)
            {
                cbxUpdateVar.Visible = false;
                m_btCtrlBindRow = -1;
            }
            else
            {
                // With nothing hidden, m_btCtrlBindRow keeps its current value.
                bFind = false;
            }

            return bFind;
        }

        // 重置以及关闭文件时初始化-----------20160310
        private void initDynamicCtrls()
        {
            // Col
            ColumnHeader col = listDftStyleStepCfg.Columns[2];
            // Layout is computed from the column widths at the time of the call. iCtrlX is a
            // running left edge built by adding column widths, iCtrlY and the editor height both
            // equal the image height plus 2, and each editor's width is the width of its target
            // column. With an image height of 20, column 0 at 30 and column 2 at 120, cbxStepName
            // is placed at (30, 22) with size 120 x 22, and the next editor's X starts from 150.
            int iCtrlWidth = col.Width;
            int iCtrlHeight = imgListHight.ImageSize.Height + 2;

            // X
            int iCtrlX = listDftStyleStepCfg.Columns[0].Width;
            // Y
            int iCtrlY = imgListHight.ImageSize.Height + 2;

            //ctrl: stepname--------------------------
            cbxStepName.Items.Clear();
            // listStepName and cbxStepName.Items are filled in lockstep, so combo index i maps to
            // listStepName[i]; both are cleared first so repeated calls do not duplicate entries.
            // This list has 16 entries and omits stSim and stStop, which setCbxStepName can add.
            listStepName.Clear();
            listStepName.Add(EnumStepType.stChgCurr);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgCurr));
            listStepName.Add(EnumStepType.stDChgCurr);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgCurr));
            listStepName.Add(EnumStepType.stChgVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgVolt));
            listStepName.Add(EnumStepType.stChgCurrVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgCurrVolt));
            listStepName.Add(EnumStepType.stDChgCurrVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgCurrVolt));
            listStepName.Add(EnumStepType.stChgPower);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgPower));
            listStepName.Add(EnumStepType.stDChgPower);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgPower));
            listStepName.Add(EnumStepType.stChgRes);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgRes));
            listStepName.Add(EnumStepType.stDChgRes);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgRes));
            listStepName.Add(EnumStepType.stPulse);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stPulse));
            listStepName.Add(EnumStepType.stMeasureRes);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stMeasureRes));
            listStepName.Add(EnumStepType.stRest);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stRest));
            listStepName.Add(EnumStepType.stChgPowerVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgPowerVolt));
            listStepName.Add(EnumStepType.stDChgPowerVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgPowerVolt));
            listStepName.Add(EnumStepType.stPause);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stPause));
            listStepName.Add(EnumStepType.stCycle);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stCycle));

            // Shows the rest step's name as the initial text; the combo is then made a drop-down
            // list, so only listed names can be picked.
            cbxStepName.Text = Misc.EnumStepTypeToStr(EnumStepType.stRest);
            cbxStepName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxStepName.BackColor = m_clkCbxBackColor;
            cbxStepName.DrawMode = DrawMode.OwnerDrawFixed;
            // Every handler is removed before it is added. Removing a delegate that was never
            // attached is a no-op, so each pair leaves exactly one subscription even when this
            // method runs more than once. Without the removal, each handler would fire once for
            // every earlier call.
            cbxStepName.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStepName.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.cmboxStepName_DrawItem);
            cbxStepName.SelectedIndexChanged -= CbxStepName_SelectedIndexChanged;
            cbxStepName.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStepName.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmboxStepName_DrawItem);
            cbxStepName.SelectedIndexChanged += CbxStepName_SelectedIndexChanged;

            // Free
            cbxStepName.FlatStyle = FlatStyle.Popup;
            cbxStepName.BringToFront();

            // Location
            cbxStepName.Location = new Point(iCtrlX, iCtrlY);
            cbxStepName.Size = new Size(iCtrlWidth, iCtrlHeight);

            // Each editor is parented to listDftStyleStepCfg itself, so its Location is in the
            // list's client coordinates. It starts hidden, and hideDynamicCtrls later tests these
            // Visible flags.
            listDftStyleStepCfg.Controls.Add(cbxStepName);
            cbxStepName.Visible = false;
            //-----------------------------------------

            // ctrl: stepparam-cbx--------------------------
            cbxStepParam.Items.Clear();
            // cbxStepParam and listStepParam are both emptied here, so the step parameter combo
            // has no choices after this method runs.
            listStepParam.Clear();
            cbxStepParam.Text = "";
            cbxStepParam.BringToFront();
            cbxStepParam.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxStepParam.BackColor = m_clkCbxBackColor;
            cbxStepParam.DrawMode = DrawMode.OwnerDrawFixed;
            cbxStepParam.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStepParam.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.cmboxStepParam_DrawItem);
            cbxStepParam.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStepParam.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmboxStepParam_DrawItem);

            // Col
            col = listDftStyleStepCfg.Columns[3];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[2].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // The running X grows by the previous column's width (column 2), while the width comes
            // from the current column (3). Continuing the example with column 3 at 80,
            // cbxStepParam sits at X 150 with width 80.
            cbxStepParam.Location = new Point(iCtrlX, iCtrlY);
            cbxStepParam.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(cbxStepParam);
            cbxStepParam.Visible = false;
            //-------------------------------------------

            // ctrl: stepparam-txt--------------------------
            txtStepParam.Text = "";

            // Col
            col = listDftStyleStepCfg.Columns[4];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[3].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // Besides Leave, txtStepParam handles Click and MouseWheel. MaxLength 32 caps typed
            // input, and the box draws without a border and with centered text.
            txtStepParam.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            txtStepParam.Click -= new EventHandler(itxtStepParam_Click);
            txtStepParam.MouseWheel -= new MouseEventHandler(TextBox_MouseWheel);
            txtStepParam.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            txtStepParam.Click += new EventHandler(itxtStepParam_Click);
            txtStepParam.MouseWheel += new MouseEventHandler(TextBox_MouseWheel);
            txtStepParam.Multiline = false;
            txtStepParam.BackColor = m_clkTxtBackColor;
            txtStepParam.MaxLength = 32;
            txtStepParam.BorderStyle = BorderStyle.None;
            txtStepParam.BringToFront();
            txtStepParam.TextAlign = HorizontalAlignment.Center;

            // In the running example txtStepParam starts at X 230 (150 + 80) and takes column 4's
            // width.
            txtStepParam.Location = new Point(iCtrlX, iCtrlY);
            txtStepParam.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(txtStepParam);
            txtStepParam.Visible = false;
            //---------------------------------------------

            // ctrl: stopcond-cbx--------------------------
            cbxStopCond.Items.Clear();
            // cbxStopCond is the only editor here wired to stepInfoCtrl_SelectedIndexChanged and
            // to a KeyDown handler; its items and listStopCond start empty.
            listStopCond.Clear();
            cbxStopCond.Text = "";
            cbxStopCond.BringToFront();
            cbxStopCond.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxStopCond.BackColor = m_clkCbxBackColor;
            cbxStopCond.DrawMode = DrawMode.OwnerDrawFixed;
            cbxStopCond.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStopCond.SelectedIndexChanged -= new System.EventHandler(stepInfoCtrl_SelectedIndexChanged);
            cbxStopCond.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.cbxStopCond_DrawItem);
            cbxStopCond.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.cbxStopCond_KeyDown);
            cbxStopCond.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStopCond.SelectedIndexChanged += new System.EventHandler(stepInfoCtrl_SelectedIndexChanged);
            cbxStopCond.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxStopCond_DrawItem);
            cbxStopCond.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxStopCond_KeyDown);
            // Col
            col = listDftStyleStepCfg.Columns[5];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[4].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // X adds column 4's width, and the width comes from column 5.
            cbxStopCond.Location = new Point(iCtrlX, iCtrlY);
            cbxStopCond.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(cbxStopCond);
            cbxStopCond.Visible = false;
            //-------------------------------------------

            // ctrl: stopcond-txt--------------------------
            txtStopCond.Text = "";

            // Col
            col = listDftStyleStepCfg.Columns[5];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[5].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // txtStopCond gets only a Leave handler, with no Click, MouseWheel or KeyPress
            // handlers. Its X adds column 5's width, and its width is also column 5's.
            txtStopCond.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            txtStopCond.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            txtStopCond.Multiline = false;
            txtStopCond.BackColor = m_clkTxtBackColor;
            txtStopCond.MaxLength = 32;
            txtStopCond.BorderStyle = BorderStyle.None;
            txtStopCond.BringToFront();
            txtStopCond.TextAlign = HorizontalAlignment.Center;

            txtStopCond.Location = new Point(iCtrlX, iCtrlY);
            txtStopCond.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(txtStopCond);
            txtStopCond.Visible = false;
            //--------------------------------------------

            // ctrl: stopopr-cbx--------------------------
            cbxStopOpr.Items.Clear();
            // cbxStopOpr's items and listStopOpr are emptied together.
            listStopOpr.Clear();
            cbxStopOpr.Text = "";
            cbxStopOpr.BringToFront();
            cbxStopOpr.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxStopOpr.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStopOpr.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxStopOpr.BackColor = m_clkCbxBackColor;
            cbxStopOpr.DrawMode = DrawMode.OwnerDrawFixed;
            cbxStopOpr.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.cbxStopOpr_DrawItem);
            cbxStopOpr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxStopOpr_DrawItem);
            // Col
            col = listDftStyleStepCfg.Columns[6];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[5].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // This X adds column 5's width again on top of txtStopCond's position, and the width
            // comes from column 6.
            cbxStopOpr.Location = new Point(iCtrlX, iCtrlY);
            cbxStopOpr.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(cbxStopOpr);
            cbxStopOpr.Visible = false;
            //------------------------------------------

            // ctrl: stopopr-txt--------------------------
            txtStopOpr.Text = "";

            // Col
            col = listDftStyleStepCfg.Columns[7];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[6].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // txtStopOpr carries the same Leave and MouseWheel handlers as txtStepParam, plus its
            // own Click handler, itxtStopOpr_Click.
            txtStopOpr.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            txtStopOpr.Click -= new EventHandler(itxtStopOpr_Click);
            txtStopOpr.MouseWheel -= new MouseEventHandler(TextBox_MouseWheel);
            txtStopOpr.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            txtStopOpr.Click += new EventHandler(itxtStopOpr_Click);
            txtStopOpr.MouseWheel += new MouseEventHandler(TextBox_MouseWheel);
            txtStopOpr.Multiline = false;
            txtStopOpr.BackColor = m_clkTxtBackColor;
            txtStopOpr.MaxLength = 32;
            txtStopOpr.BorderStyle = BorderStyle.None;
            txtStopOpr.BringToFront();
            txtStopOpr.TextAlign = HorizontalAlignment.Center;

            txtStopOpr.Location = new Point(iCtrlX, iCtrlY);
            txtStopOpr.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(txtStopOpr);
            txtStopOpr.Visible = false;
            //-------------------------------------------

            ///start--end-time-txt-----------------------------
            txtEndTime.Text = "";

            // Col
            col = listDftStyleStepCfg.Columns[8];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[7].Width;
            // Width
            iCtrlWidth = col.Width;

            // txtEndTime has no Click handler; instead it gets a KeyPress handler,
            // itxtIntegerControlHotKey_KeyPress, alongside Leave and MouseWheel. The same
            // 32-character limit applies.
            txtEndTime.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            txtEndTime.MouseWheel -= new MouseEventHandler(TextBox_MouseWheel);
            txtEndTime.KeyPress -= new KeyPressEventHandler(itxtIntegerControlHotKey_KeyPress);
            txtEndTime.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            txtEndTime.MouseWheel += new MouseEventHandler(TextBox_MouseWheel);
            txtEndTime.KeyPress += new KeyPressEventHandler(itxtIntegerControlHotKey_KeyPress);
            txtEndTime.Multiline = false;
            txtEndTime.BackColor = m_clkTxtBackColor;
            txtEndTime.MaxLength = 32;
            txtEndTime.BorderStyle = BorderStyle.None;
            txtEndTime.BringToFront();
            txtEndTime.TextAlign = HorizontalAlignment.Center;

            // X adds column 7's width, and the width comes from column 8.
            txtEndTime.Location = new Point(iCtrlX, iCtrlY);
            txtEndTime.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(txtEndTime);
            txtEndTime.Visible = false;
            ///------------------------------------------------

            // ctrl: jumpto--------------------
            cbxJumpTo.Items.Clear();
            // cbxJumpTo is the one combo whose DropDownStyle is not set in this method, so it
            // keeps the style set in the designer. Typed keys go through
            // itxtIntegerControl_KeyPress, and MaxLength 3 limits typed text to three characters.
            listJumpTo.Clear();
            cbxJumpTo.Text = "";
            cbxJumpTo.Leave -= new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxJumpTo.KeyPress -= new KeyPressEventHandler(itxtIntegerControl_KeyPress);
            cbxJumpTo.Leave += new System.EventHandler(this.stepInfoCtrl_Leave);
            cbxJumpTo.KeyPress += new KeyPressEventHandler(itxtIntegerControl_KeyPress);
            cbxJumpTo.MaxLength = 3;

            cbxJumpTo.BackColor = m_clkCbxBackColor;
            cbxJumpTo.DrawMode = DrawMode.OwnerDrawFixed;
            cbxJumpTo.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.cmboxJumpTo_DrawItem);
            cbxJumpTo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmboxJumpTo_DrawItem);
            // Col
            col = listDftStyleStepCfg.Columns[9];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[8].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // X adds column 8's width, and the width comes from column 9.
            cbxJumpTo.Location = new Point(iCtrlX, iCtrlY);
            cbxJumpTo.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(cbxJumpTo);
            cbxJumpTo.Visible = false;
            //-------------------------------------------------

            // 标志步挡
            cbxUpdateVar.Items.Clear();
            // cbxUpdateVar reacts to SelectedValueChanged rather than SelectedIndexChanged; its
            // items and listUpdateVarID start empty.
            listUpdateVarID.Clear();
            cbxUpdateVar.Text = "";
            cbxUpdateVar.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUpdateVar.SelectedValueChanged -= new EventHandler(cmb_UpdateVar_SelectedValueChanged);
            cbxUpdateVar.SelectedValueChanged += new EventHandler(cmb_UpdateVar_SelectedValueChanged);
            cbxUpdateVar.BackColor = m_clkCbxBackColor;
            cbxUpdateVar.DrawMode = DrawMode.OwnerDrawFixed;
            cbxUpdateVar.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(this.cmboxUpdateVar_DrawItem);
            cbxUpdateVar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmboxUpdateVar_DrawItem);
            // Col
            col = listDftStyleStepCfg.Columns[NEW_COL_SET_VALUE];
            // X
            iCtrlX += listDftStyleStepCfg.Columns[9].Width;
            // Width
            iCtrlWidth = col.Width; ;
            // X advances by column 9's width, while the width comes from the NEW_COL_SET_VALUE
            // column.
            cbxUpdateVar.Location = new Point(iCtrlX, iCtrlY);
            cbxUpdateVar.Size = new Size(iCtrlWidth, iCtrlHeight);

            listDftStyleStepCfg.Controls.Add(cbxUpdateVar);
            cbxUpdateVar.Visible = false;
            // Called once all ten editors have been added to listDftStyleStepCfg.Controls.
            Win32Shim.CellEditorsOverRows(listDftStyleStepCfg);

            // 电芯核对模式下禁止编辑
            if (m_bReadOnly || m_bResetStep)
            {
                // When m_bReadOnly or m_bResetStep is set, the bind button and the nominal
                // capacity, active material and start step inputs are disabled. This method does
                // not re-enable them when both flags are false.
                btnBindStepFile.Enabled = false;
                itxtNominalCapacity.Enabled = false;
                itxtActiveMaterial.Enabled = false;
                itxtStartStepIdx.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the step-name choices, again keeping listStepName index-aligned with
        /// cbxStepName.Items so a selected index maps to an EnumStepType. Unlike initDynamicCtrls,
        /// it adds stSim before stPause and appends stStop last only when bStopStep is true.
        /// Because of the inserted stSim, stPause and stCycle sit at indices 15 and 16 here but at
        /// 14 and 15 after initDynamicCtrls, so a selection should be translated through
        /// listStepName rather than through a fixed index.
        /// </summary>
        private void setCbxStepName(bool bStopStep)
        {
            // Clearing both collections first means neither carries entries from a previous call.
            cbxStepName.Items.Clear();
            listStepName.Clear();

            listStepName.Add(EnumStepType.stChgCurr);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgCurr));

            listStepName.Add(EnumStepType.stDChgCurr);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgCurr));

            listStepName.Add(EnumStepType.stChgVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgVolt));

            listStepName.Add(EnumStepType.stChgCurrVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgCurrVolt));

            listStepName.Add(EnumStepType.stDChgCurrVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgCurrVolt));

            listStepName.Add(EnumStepType.stChgPower);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgPower));

            listStepName.Add(EnumStepType.stDChgPower);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgPower));

            listStepName.Add(EnumStepType.stChgRes);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgRes));

            listStepName.Add(EnumStepType.stDChgRes);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgRes));

            listStepName.Add(EnumStepType.stPulse);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stPulse));

            listStepName.Add(EnumStepType.stMeasureRes);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stMeasureRes));

            listStepName.Add(EnumStepType.stRest);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stRest));

            listStepName.Add(EnumStepType.stChgPowerVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stChgPowerVolt));

            listStepName.Add(EnumStepType.stDChgPowerVolt);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stDChgPowerVolt));

            listStepName.Add(EnumStepType.stSim);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stSim));

            listStepName.Add(EnumStepType.stPause);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stPause));

            listStepName.Add(EnumStepType.stCycle);
            cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stCycle));

            // stStop becomes the final entry, at index 17, only when requested.
            if (bStopStep)
            {
                listStepName.Add(EnumStepType.stStop);
                cbxStepName.Items.Add(Misc.EnumStepTypeToStr(EnumStepType.stStop));
            }
        }
    }
}
