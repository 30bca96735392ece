/*
 * Fills the DCR auto-line configuration form from the stored settings in _sysConfig, then reshapes
 * the form for the current start mode read from _sysConfigParam.sysSet.StartModee. Shared values
 * are loaded first for every mode: the A, B, C and K coefficients, the temperature-compensation
 * choice, the offset-temperature flag, and the V1, V2 and I1 sampling rules. An else-if chain on
 * the start mode then shows, hides, relabels and stacks groups, and loads the extra rules that
 * only that mode uses. The whole body runs with _loading set, inside a try that logs any
 * exception, and ends with a permission check whose result is handed to ControlEnable.
 */
using System;
using Common;
using static Common.SysSet;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDCR : AutoLineConfigForm
    {
        /// <summary>
        /// Copies settings into controls only; nothing here writes back to _sysConfig. Controls are
        /// not cleared first, so a text box for a kind that is not chosen keeps whatever it held
        /// before, whether from the designer or an earlier call.
        /// </summary>
        public override void SetConfig()
        {
            // _loading stays true while the controls are being filled and is set back to false on
            // the last line, so any code that reads it during this call sees true.
            _loading = true;
            // Every assignment below sits in one try. If one of them throws, the rest are skipped,
            // the exception text goes to LogFile.LogErr, and the form keeps whatever was set
            // before the failing line.
            try
            {
                // The coefficient strings are copied as text with no parsing or range check, so an
                // empty or malformed stored value appears unchanged in its box.
                lmtxtAValue.Text = _sysConfig.DcrAValue;
                lmtxtBValue.Text = _sysConfig.DcrBValue;
                lmtxtCValue.Text = _sysConfig.DcrCValue;
                lmtxtKValue.Text = _sysConfig.DcrKValue;
                lmtxtKValueHX4.Text = _sysConfig.DcrKValueHX4;
                // The HX4 A box is filled from DcrIndoorTemp. Follow this pairing as written when
                // tracing where that box's value comes from, whatever the control name suggests.
                lmtxtAValueHX4.Text = _sysConfig.DcrIndoorTemp;
                // When compensation is on, at most one SetCalc method is called, picked by the
                // first true flag in the order Gen3, San01, HX4. For example, with both
                // IsDcrUseGen3 and IsDcrUseHX4 set, only SetCalc1(true) runs. If none of the three
                // flags is true, the box is still checked but no SetCalc call is made.
                if (_sysConfig.DcrUseTempCompen)
                {
                    chkUseTempCompen.Checked = true;
                    if (_sysConfig.IsDcrUseGen3)
                    {
                        SetCalc1(true);
                    }
                    else if (_sysConfig.IsDcrUseSan01)
                    {
                        SetCalc2(true);
                    }
                    else if (_sysConfig.IsDcrUseHX4)
                    {
                        SetCalc3(true);
                    }
                }
                else
                {
                    // With compensation off, chkUseTempCompen is not touched and
                    // SetCalcEnable(false) is called instead of any SetCalc method.
                    SetCalcEnable(false);
                }
                // These four values are loaded after the compensation branch and independently of
                // it, so they are filled even when compensation is off. txtA takes DcrIndoorTempH
                // and txtB takes DcrIndoorTempL.
                txtK1.Text = _sysConfig.DcrValueK1;
                txtK2.Text = _sysConfig.DcrValueK2;
                txtA.Text = _sysConfig.DcrIndoorTempH;
                txtB.Text = _sysConfig.DcrIndoorTempL;

                // The check box and EnableOffsetTemp both receive the same stored flag, so the box
                // and whatever EnableOffsetTemp changes start out in step when the form is filled.
                ckbIsUseDcirOffsetTemp.Checked = _sysConfig.bOffsetTemp;
                EnableOffsetTemp(_sysConfig.bOffsetTemp);

                // Each sampling rule maps onto a radio group. T picks which radio is checked, N
                // goes only into the text box for the step_seq or time kind, and StepID is always
                // shown. For example, T = step_seq, N = 5, StepID = 3 puts "5" in txtV1Seq, checks
                // radioV1Seq and puts "3" in TextBoxStepV1, leaving txtV1Time as it was. A T
                // outside the four listed kinds checks no radio in the group. The same pattern
                // repeats for every other rule in this method.
                if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.first)
                {
                    radioV1FirstRecord.Checked = true;
                }
                else if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.last)
                {
                    radioV1LastRecord.Checked = true;
                }
                else if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.step_seq)
                {
                    txtV1Seq.Text = _sysConfig.DcrV1.N.ToString();
                    radioV1Seq.Checked = true;
                }
                else if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.time)
                {
                    txtV1Time.Text = _sysConfig.DcrV1.N.ToString();
                    radioV1Time.Checked = true;
                }
                // StepID is written after the chain and does not depend on T, so the step box is
                // filled even when the first or last record is chosen.
                TextBoxStepV1.Text = _sysConfig.DcrV1.StepID.ToString();

                // Same mapping as V1, applied to the second voltage rule with its own radios, text
                // boxes and step box.
                if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.first)
                {
                    radioV2FirstRecord.Checked = true;
                }
                else if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.last)
                {
                    radioV2LastRecord.Checked = true;
                }
                else if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.step_seq)
                {
                    txtV2Seq.Text = _sysConfig.DcrV2.N.ToString();
                    radioV2Seq.Checked = true;
                }
                else if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.time)
                {
                    txtV2Time.Text = _sysConfig.DcrV2.N.ToString();
                    radioV2Time.Checked = true;
                }
                TextBoxStepV2.Text = _sysConfig.DcrV2.StepID.ToString();


                // The first current rule is loaded here for every mode. Several mode branches
                // later move or relabel groupDcrI, and the SYS_THREEGORGESFORMED branch overwrites
                // TextBoxCurrent with "0".
                if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.first)
                {
                    radioIFirstRecord.Checked = true;
                }
                else if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.last)
                {
                    radioILastRecord.Checked = true;
                }
                else if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.step_seq)
                {
                    txtI1Seq.Text = _sysConfig.DcrI1.N.ToString();
                    radioI1Seq.Checked = true;
                }
                else if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.time)
                {
                    txtI1Time.Text = _sysConfig.DcrI1.N.ToString();
                    radioI1Time.Checked = true;
                }
                TextBoxCurrent.Text = _sysConfig.DcrI1.StepID.ToString();

                // These twelve start modes share one layout: the temperature panel is hidden and
                // V1, V2, I1 and I2 are stacked from its old position. The branches form a single
                // else-if chain, so a mode is handled by the first branch that matches it. A mode
                // that matches no branch keeps the designer layout, with only the shared values
                // loaded above.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_786I ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_TESMA ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_RefreshPoint ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_PTC ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_THREEGORGES ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_VALUECOP ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_TJ_ACIMP ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_CASLONG ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_CSS_SSL ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_2N ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_aCycle ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_CXTC1b)
                {
                    // Hiding the panel does not change its Location, which is why V1 can take that
                    // Location next and sit where the panel was.
                    groupPanelTemp.Visible = false;

                    //电压电流文字变更
                    groupDcrI.Text = Common.Resource.Resource.CurI1Value;
                    //电压电流位置变更
                    groupDcrI2.Visible = true;
                    // Each group is placed at the Left of the group above it and 10 pixels below
                    // that group's Bottom (Top plus Height). For example, if groupDcrV1 ends up at
                    // Top 20 with Height 100, its Bottom is 120 and groupDcrV2 goes to Top 130.
                    // These lines must run in this order, because each one reads the position set
                    // by the line before it.
                    groupDcrV1.Location = groupPanelTemp.Location;
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrI.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrI2.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI.Bottom + 10);

                    //电流0--采样倍数100W加新值
                    if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI2Seq.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI2Time.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Time.Checked = true;
                    }
                    // DcrI2 is loaded only inside mode branches, never before the mode switch, so
                    // in a mode handled by no branch the second current controls keep their
                    // designer state.
                    TextBoxCurrent2.Text = _sysConfig.DcrI2.StepID.ToString();



                    //单体电压7--
                    radioV1Seq.Visible = true;
                    // The seq and time options for V1, V2, I1 and I2 are made visible here. In
                    // modes that reach none of these lines, they keep whatever visibility the
                    // designer gave them.
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    radioV1Time.Visible = true;
                    txtV1Time.Visible = true;
                    lblV1Time.Visible = true;
                    //单体电压取值8--
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    radioV2Time.Visible = true;
                    txtV2Time.Visible = true;
                    lblV2Time.Visible = true;
                    //电流取值1--
                    radioI1Seq.Visible = true;
                    txtI1Seq.Visible = true;
                    lblI1Seq.Visible = true;
                    radioI1Time.Visible = true;
                    txtI1Time.Visible = true;
                    lblI1Time.Visible = true;
                    //电流取值2--
                    radioI2Seq.Visible = true;
                    txtI2Seq.Visible = true;
                    lblI2Seq.Visible = true;
                    radioI2Time.Visible = true;
                    txtI2Time.Visible = true;
                    lblI2Time.Visible = true;

                    // Inside the shared branch, SYS_2N hides groupDcrI2 again after it was filled
                    // and placed, and SYS_CXTC1b adds the V3 and V4 groups below it. The other ten
                    // modes keep the four-group layout.
                    if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_2N)
                    {
                        // Hiding leaves the group's Location unchanged. In SYS_2N nothing is
                        // stacked beneath it, so no other group depends on its position.
                        groupDcrI2.Visible = false;
                    }
                    else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_CXTC1b)
                    {
                        //模组温度5
                        if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.first)
                        {
                            radioV3FirstRecord.Checked = true;
                        }
                        else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.last)
                        {
                            radioV3LastRecord.Checked = true;
                        }
                        else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.step_seq)
                        {
                            txtV3Seq.Text = _sysConfig.DcrV3.N.ToString();
                            radioV3Seq.Checked = true;
                        }
                        else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.time)
                        {
                            txtV3Time.Text = _sysConfig.DcrV3.N.ToString();
                            radioV3Time.Checked = true;
                        }
                        // For SYS_CXTC1b only the time option of V3 is made visible, not its seq
                        // option. The group caption is a fixed literal rather than a
                        // Common.Resource.Resource string, so it does not follow the resource
                        // text.
                        radioV3Time.Visible = true;
                        txtV3Time.Visible = true;
                        lblV3Time.Visible = true;
                        TextBoxStepV3.Text = _sysConfig.DcrV3.StepID.ToString();
                        groupDcrV3.Visible = true;
                        groupDcrV3.Text = "模组温度取值";
                        groupDcrV3.Location = new System.Drawing.Point(groupDcrI2.Left, groupDcrI2.Bottom + 10);
                        //单体电压6
                        if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.first)
                        {
                            radioV4FirstRecord.Checked = true;
                        }
                        else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.last)
                        {
                            radioV4LastRecord.Checked = true;
                        }
                        else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.step_seq)
                        {
                            txtV4Seq.Text = _sysConfig.DcrV4.N.ToString();
                            radioV4Seq.Checked = true;
                        }
                        else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.time)
                        {
                            txtV4Time.Text = _sysConfig.DcrV4.N.ToString();
                            radioV4Time.Checked = true;
                        }
                        // Same mapping as the other rules, applied to V4. Like V3, its caption is
                        // a literal assigned just below.
                        TextBoxStepV4.Text = _sysConfig.DcrV4.StepID.ToString();
                        groupDcrV4.Visible = true;
                        groupDcrV4.Text = "单体电压取值";
                        groupDcrV4.Location = new System.Drawing.Point(groupDcrV3.Left, groupDcrV3.Bottom + 10);
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_MJ)
                {
                    //模组温度
                    groupPanelTemp.Visible = true;
                    // SYS_MJ keeps the temperature panel visible and forces the first calculation
                    // option. Whatever the radios showed after the compensation block above,
                    // radioBtnCal1 ends up checked here, and the other two are cleared and hidden.
                    radioBtnCal2.Checked = false;
                    radioBtnCal1.Checked = true;
                    radioBtnCal3.Checked = false;
                    radioBtnCal2.Visible = false;
                    radioBtnCal3.Visible = false;
                    label11.Visible = false;
                    label12.Visible = false;
                    // The K and HX4 boxes and their labels are hidden. label3, label5 and label7
                    // are rebuilt by concatenation, for example "K1" + the resource value text +
                    // ":".
                    lmtxtKValue.Visible = false;
                    lmtxtKValueHX4.Visible = false;
                    lmtxtAValueHX4.Visible = false;
                    label9.Visible = false;
                    label2.Visible = false;
                    label1.Visible = false;
                    label10.Text = Common.Resource.Resource.DcrCompensate;
                    label3.Text = "K1" + Common.Resource.Resource.value + ":";
                    label5.Text = "K2" + Common.Resource.Resource.value + ":";
                    label7.Text = "K3" + Common.Resource.Resource.value + ":";
                    // The panel loses 40 pixels of height before V1 is placed at its Bottom + 10,
                    // so this line must stay ahead of the layout lines. With Top 20 and Height
                    // 200, the panel then ends at 180 instead of 220, and V1 starts at 190.
                    groupPanelTemp.Height = groupPanelTemp.Height - 40;

                    //电压电流文字变更
                    groupDcrI.Text = Common.Resource.Resource.CurI1Value;
                    //电压电流位置变更
                    groupDcrI2.Visible = true;
                    // Unlike most other branches, V1 goes below the still-visible panel instead of
                    // taking the panel's Location.
                    groupDcrV1.Location = new System.Drawing.Point(groupPanelTemp.Left, groupPanelTemp.Bottom + 10);
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrI.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrI2.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI.Bottom + 10);

                    //电流0--采样倍数100W加新值
                    if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI2Seq.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI2Time.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Time.Checked = true;
                    }
                    TextBoxCurrent2.Text = _sysConfig.DcrI2.StepID.ToString();

                    //单体电压7--
                    radioV1Seq.Visible = true;
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    radioV1Time.Visible = true;
                    txtV1Time.Visible = true;
                    lblV1Time.Visible = true;
                    //单体电压取值8--
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    radioV2Time.Visible = true;
                    txtV2Time.Visible = true;
                    lblV2Time.Visible = true;
                    //电流取值--
                    radioI1Seq.Visible = true;
                    txtI1Seq.Visible = true;
                    lblI1Seq.Visible = true;
                    radioI1Time.Visible = true;
                    txtI1Time.Visible = true;
                    lblI1Time.Visible = true;
                    //电流取值2--
                    radioI2Seq.Visible = true;
                    txtI2Seq.Visible = true;
                    lblI2Seq.Visible = true;
                    radioI2Time.Visible = true;
                    txtI2Time.Visible = true;
                    lblI2Time.Visible = true;

                    // When this branch finishes, both current groups are hidden, even though
                    // groupDcrI2 was made visible and both groups were positioned and filled
                    // above.
                    groupDcrI.Visible = false;
                    groupDcrI2.Visible = false;

                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_STARCHARGE)
                {
                    //模组温度
                    groupPanelTemp.Visible = false;

                    //电压电流文字变更
                    groupDcrI.Text = Common.Resource.Resource.CurI1Value;
                    //电压电流位置变更
                    groupDcrI2.Visible = true;
                    groupDcrV1.Location = groupPanelTemp.Location;
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrI.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrI2.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI.Bottom + 10);
                    // SYS_STARCHARGE uses the shared four-group stack plus groupInputV, which is
                    // placed at groupDcrI's Left and 10 pixels under groupDcrI2.
                    groupInputV.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI2.Bottom + 10);

                    //电流0--采样倍数100W加新值
                    if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI2Seq.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI2Time.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Time.Checked = true;
                    }
                    TextBoxCurrent2.Text = _sysConfig.DcrI2.StepID.ToString();
                    // This is the only branch that loads CycleID values. Each rule's cycle box is
                    // filled next to its step box, and the input rule gets both its own step and
                    // its own cycle.
                    TextBoxCycle2.Text = _sysConfig.DcrI2.CycleID.ToString();
                    //单体电压1
                    TextBoxCycleV1.Text = _sysConfig.DcrV1.CycleID.ToString();
                    //单体电压2
                    TextBoxCycleV2.Text = _sysConfig.DcrV2.CycleID.ToString();
                    //电流1
                    TextBoxCycle1.Text = _sysConfig.DcrI1.CycleID.ToString();  //com用的1
                    //输入
                    TextBoxDcrinputstep.Text = _sysConfig.DcrInput.StepID.ToString();
                    TextBoxDcrinputCycle.Text = _sysConfig.DcrInput.CycleID.ToString();
                    // The input start and end values are divided by 1000 as a double before
                    // display, so a stored 3650 shows as "3.65" and 0 shows as "0". ToString uses
                    // the current culture's decimal separator.
                    TextBoxDcrStartV.Text = (_sysConfig.DcrInput.DcrIntputStartV / 1000d).ToString();
                    TextBoxDcrEndV.Text = (_sysConfig.DcrInput.DcrIntputEndV / 1000d).ToString();
                    // DcrSelectMode 0 leaves radioISelectInput unchecked. Any other value,
                    // including a negative one, checks it. SelectInput is set to match, so the
                    // radio and the member agree after loading.
                    if (_sysConfig.DcrSelectMode == 0)
                    {
                        radioISelectInput.Checked = false;
                        SelectInput = false;
                    }
                    else
                    {
                        radioISelectInput.Checked = true;
                        SelectInput = true;
                    }

                    //单体电压7--
                    radioV1Seq.Visible = true;
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    radioV1Time.Visible = true;
                    txtV1Time.Visible = true;
                    lblV1Time.Visible = true;
                    // Besides the seq and time options, this mode shows the cycle label and cycle
                    // box for each of V1, V2, I1 and I2.
                    lblDcrV1CycleFrom.Visible = true;
                    TextBoxCycleV1.Visible = true;
                    lblDcrV1Cycle.Visible = true;
                    //单体电压取值8--
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    radioV2Time.Visible = true;
                    txtV2Time.Visible = true;
                    lblV2Time.Visible = true;
                    lblDcrV2CycleFrom.Visible = true;
                    TextBoxCycleV2.Visible = true;
                    lblDcrV2Cycle.Visible = true;
                    //电流取值1--
                    radioI1Seq.Visible = true;
                    txtI1Seq.Visible = true;
                    lblI1Seq.Visible = true;
                    radioI1Time.Visible = true;
                    txtI1Time.Visible = true;
                    lblI1Time.Visible = true;
                    lblDcrICycleFrom.Visible = true;
                    TextBoxCycle1.Visible = true;
                    lblDcrICycle.Visible = true;
                    //电流取值2--
                    radioI2Seq.Visible = true;
                    txtI2Seq.Visible = true;
                    lblI2Seq.Visible = true;
                    radioI2Time.Visible = true;
                    txtI2Time.Visible = true;
                    lblI2Time.Visible = true;
                    lblDcrICycleFrom2.Visible = true;
                    TextBoxCycle2.Visible = true;
                    lblDcrICycle2.Visible = true;

                    // The input-voltage group and its step, cycle, start and end controls are made
                    // visible only in this branch.
                    groupInputV.Visible = true;
                    lblDcrInputStepFrom.Visible = true;
                    lblDcrInputCycleFrom.Visible = true;
                    TextBoxDcrinputstep.Visible = true;
                    TextBoxDcrinputCycle.Visible = true;
                    lblDcrInputStep.Visible = true;
                    lblDcrInputCycle.Visible = true;

                    radioISelectInput.Visible = true;
                    lblDcrInputStartV.Visible = true;
                    TextBoxDcrStartV.Visible = true;
                    lblDcrInputEndV.Visible = true;
                    TextBoxDcrEndV.Visible = true;

                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_PTCFORMED)
                {
                    //模组温度隐藏
                    groupPanelTemp.Visible = false;
                    //电压电流隐藏
                    groupDcrI.Visible = false;
                    // SYS_PTCFORMED hides both current groups and instead stacks V1, V2, V3, V4
                    // and groupIntputI from the panel's old Location. I2 is still loaded below
                    // even though its group stays hidden.
                    groupDcrI2.Visible = false;
                    //显示V3 V4 IntputI
                    groupDcrV3.Visible = true;
                    groupDcrV4.Visible = true;
                    // groupIntputI is shown only in this branch, while SYS_HT_PIDFORMED explicitly
                    // hides it.
                    groupIntputI.Visible = true;

                    // Building a new Point from X and Y places V1 exactly where assigning
                    // groupPanelTemp.Location directly would, as other branches do.
                    groupDcrV1.Location = new System.Drawing.Point(groupPanelTemp.Location.X, groupPanelTemp.Location.Y);
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrV3.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrV4.Location = new System.Drawing.Point(groupDcrV3.Left, groupDcrV3.Bottom + 10);
                    // groupIntputI is placed last, 10 pixels under V4, so it depends on V4 having
                    // been positioned on the line before.
                    groupIntputI.Location = new System.Drawing.Point(groupDcrV4.Left, groupDcrV4.Bottom + 10);

                    //单体电压7--
                    radioV1Seq.Visible = true;
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    radioV1Time.Visible = true;
                    txtV1Time.Visible = true;
                    lblV1Time.Visible = true;
                    //单体电压取值8--
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    radioV2Time.Visible = true;
                    txtV2Time.Visible = true;
                    lblV2Time.Visible = true;

                    //电流0--采样倍数100W加新值
                    if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI2Seq.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI2Time.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Time.Checked = true;
                    }
                    TextBoxCurrent2.Text = _sysConfig.DcrI2.StepID.ToString();

                    //模组V3--
                    if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV3FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV3LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV3Seq.Text = _sysConfig.DcrV3.N.ToString();
                        radioV3Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV3Time.Text = _sysConfig.DcrV3.N.ToString();
                        radioV3Time.Checked = true;
                    }
                    TextBoxStepV3.Text = _sysConfig.DcrV3.StepID.ToString();

                    //单体V4--
                    if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV4FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV4LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV4Seq.Text = _sysConfig.DcrV4.N.ToString();
                        radioV4Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV4Time.Text = _sysConfig.DcrV4.N.ToString();
                        radioV4Time.Checked = true;
                    }
                    TextBoxStepV4.Text = _sysConfig.DcrV4.StepID.ToString();

                    // The two input current values are shown through ToString with no scaling,
                    // unlike the start and end values of SYS_STARCHARGE, which are divided by
                    // 1000.
                    TextBoxCapI1.Text = _sysConfig.DcrPutI1Value.ToString();
                    TextBoxDCRI2.Text = _sysConfig.DcrPutI2Value.ToString();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_HT_PIDFORMED)
                {
                    //模组温度
                    groupPanelTemp.Visible = false;

                    //显示I1 I2 V1 V2 V3 V4
                    groupIntputI.Visible = false;
                    // SYS_HT_PIDFORMED shows six groups, V1 to V4 together with I1 and I2, each
                    // with both its seq and time options.
                    groupDcrI.Visible = true;

                    //电流取值1--
                    radioI1Seq.Visible = true;
                    txtI1Seq.Visible = true;
                    lblI1Seq.Visible = true;
                    radioI1Time.Visible = true;
                    txtI1Time.Visible = true;
                    lblI1Time.Visible = true;
                    //电流取值2--
                    groupDcrI2.Visible = true;
                    radioI2Seq.Visible = true;
                    txtI2Seq.Visible = true;
                    lblI2Seq.Visible = true;
                    radioI2Time.Visible = true;
                    txtI2Time.Visible = true;
                    lblI2Time.Visible = true;
                    //单体电压7--
                    groupDcrV1.Visible = true;
                    radioV1Seq.Visible = true;
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    radioV1Time.Visible = true;
                    txtV1Time.Visible = true;
                    lblV1Time.Visible = true;
                    //单体电压取值8--
                    groupDcrV2.Visible = true;
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    radioV2Time.Visible = true;
                    txtV2Time.Visible = true;
                    lblV2Time.Visible = true;
                    groupDcrV3.Visible = true;
                    radioV3Seq.Visible = true;
                    txtV3Seq.Visible = true;
                    lblV3Seq.Visible = true;
                    radioV3Time.Visible = true;
                    txtV3Time.Visible = true;
                    lblV3Time.Visible = true;
                    groupDcrV4.Visible = true;
                    radioV4Seq.Visible = true;
                    txtV4Seq.Visible = true;
                    lblV4Seq.Visible = true;
                    radioV4Time.Visible = true;
                    txtV4Time.Visible = true;
                    lblV4Time.Visible = true;

                    // The stacking order here is V1, V2, V3, I1, I2, V4, so V4 sits last, below
                    // the two current groups.
                    groupDcrV1.Location = groupPanelTemp.Location;
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrV3.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrI.Location = new System.Drawing.Point(groupDcrV3.Left, groupDcrV3.Bottom + 10);
                    groupDcrI2.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI.Bottom + 10);
                    groupDcrV4.Location = new System.Drawing.Point(groupDcrI2.Left, groupDcrI2.Bottom + 10);


                    //电流1
                    if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI1Seq.Text = _sysConfig.DcrI1.N.ToString();
                        radioI1Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI1.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI1Time.Text = _sysConfig.DcrI1.N.ToString();
                        radioI1Time.Checked = true;
                    }
                    // The I1, V1 and V2 chains in this branch repeat the loads done before the
                    // mode switch, using the same stored values, so those controls end up the same
                    // as after the first pass.
                    TextBoxCurrent.Text = _sysConfig.DcrI1.StepID.ToString();
                    //电流2
                    if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI2Seq.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI2Time.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Time.Checked = true;
                    }
                    TextBoxCurrent2.Text = _sysConfig.DcrI2.StepID.ToString();
                    //单体电压1
                    if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV1FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV1LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV1Seq.Text = _sysConfig.DcrV1.N.ToString();
                        radioV1Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV1.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV1Time.Text = _sysConfig.DcrV1.N.ToString();
                        radioV1Time.Checked = true;
                    }
                    TextBoxStepV1.Text = _sysConfig.DcrV1.StepID.ToString();
                    //单体电压2
                    if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV2FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV2LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV2Seq.Text = _sysConfig.DcrV2.N.ToString();
                        radioV2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV2Time.Text = _sysConfig.DcrV2.N.ToString();
                        radioV2Time.Checked = true;
                    }
                    TextBoxStepV2.Text = _sysConfig.DcrV2.StepID.ToString();
                    //单体电压3
                    if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV3FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV3LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV3Seq.Text = _sysConfig.DcrV3.N.ToString();
                        radioV3Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV3Time.Text = _sysConfig.DcrV3.N.ToString();
                        radioV3Time.Checked = true;
                    }
                    TextBoxStepV3.Text = _sysConfig.DcrV3.StepID.ToString();
                    //单体电压4
                    if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV4FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV4LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV4Seq.Text = _sysConfig.DcrV4.N.ToString();
                        radioV4Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV4Time.Text = _sysConfig.DcrV4.N.ToString();
                        radioV4Time.Checked = true;
                    }
                    TextBoxStepV4.Text = _sysConfig.DcrV4.StepID.ToString();
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_THREEGORGESFORMED)
                {
                    //模组温度 文字修改 同时显示
                    groupDcrV3.Text = Common.Resource.Resource.TempV3Value;
                    // SYS_THREEGORGESFORMED gives V3 a resource caption and shows it along with
                    // grpDcirOffset. V1, V2, I1, V3 and then the offset group are stacked from the
                    // hidden panel's position.
                    groupDcrV3.Visible = true;

                    groupPanelTemp.Visible = false;
                    grpDcirOffset.Visible = true;

                    groupDcrV1.Location = new System.Drawing.Point(groupPanelTemp.Left, groupPanelTemp.Top);
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrI.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrV3.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI.Bottom + 10);
                    grpDcirOffset.Location = new System.Drawing.Point(groupDcrV3.Left, groupDcrV3.Bottom + 10);

                    //模组0--
                    radioV1Seq.Visible = true;
                    // Only the seq options are made visible for V1, V2, I1 and V3 in this branch.
                    // The time options keep their designer visibility.
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    //单体电压取值8--
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    //电流取值--
                    radioI1Seq.Visible = true;
                    txtI1Seq.Visible = true;
                    lblI1Seq.Visible = true;
                    //模组4--
                    radioV3Seq.Visible = true;
                    txtV3Seq.Visible = true;
                    lblV3Seq.Visible = true;

                    //模组0--取消
                    lblDcrV1StepFrom.Visible = false;
                    // The step boxes are hidden and then set to "0". Because this runs after the
                    // mode-independent loads, it overwrites the StepID text already written for
                    // V1, V2 and I1.
                    TextBoxStepV1.Visible = false;
                    lblDcrV1Step.Visible = false;
                    //单体电压取值8--取消
                    lblDcrV2StepFrom.Visible = false;
                    TextBoxStepV2.Visible = false;
                    lblDcrV2Step.Visible = false;
                    //电流取值--
                    lblDcrIStepFrom.Visible = false;
                    TextBoxCurrent.Visible = false;
                    lblDcrIStep.Visible = false;
                    //模组4--取消
                    lblDcrV3StepFrom.Visible = false;
                    TextBoxStepV3.Visible = false;
                    lblDcrV3Step.Visible = false;
                    TextBoxStepV1.Text = "0";
                    TextBoxStepV2.Text = "0";
                    TextBoxCurrent.Text = "0";
                    TextBoxStepV3.Text = "0";

                    //模组4--
                    if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV3FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV3LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        // The V3 chain in this branch tests only first, last and step_seq. A
                        // stored time kind therefore checks none of the V3 radios in this mode.
                        txtV3Seq.Text = _sysConfig.DcrV3.N.ToString();
                        radioV3Seq.Checked = true;
                    }

                    // The offset settings are copied as stored. OffsetMatchesNumber is shown
                    // through ToString, and OffsetFileChange is set as the combo text before the
                    // item list is refreshed.
                    ckbIsUseDcirOffset.Checked = _sysConfig.IsUseDcirOffset;
                    TextBoxDcirOffsetFilePath.Text = _sysConfig.OffsetFilePath;
                    checkBoxFileMatchesBarcode.Checked = _sysConfig.OffsetMatchesBarcode;
                    limitTextBoxNumber.Text = _sysConfig.OffsetMatchesNumber.ToString();
                    comboBoxDcirOffsetFileChange.Text = _sysConfig.OffsetFileChange;

                    //刷新下拉框物料号名称
                    comboBoxDcirOffsetFileChange_AddItem();
                    //根据复选框选中状态，设置控件是否可用
                    IsUseDcirOffsetChecked();
                    // These three calls run after the check boxes and combo text are set, so they
                    // work from the loaded values rather than the designer defaults.
                    FileMatchesBarcodeChecked();
                }
                else if (Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee)
                    || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_SALEGIFORMED)
                {
                    //模组温度
                    groupPanelTemp.Visible = false;

                    //电压电流文字变更
                    groupDcrV3.Text = Common.Resource.Resource.Volt3Value;
                    // The captions for V3, V4 and I1 come from Common.Resource.Resource, so their
                    // text follows the resource strings rather than the designer text.
                    groupDcrV4.Text = Common.Resource.Resource.VoltValue4;
                    groupDcrI.Text = Common.Resource.Resource.CurI1Value;
                    //显示I1 I2 I3 I4 V1 V2 V3 V4
                    groupDcrV3.Visible = true;
                    // This branch is taken for any mode IsTJ_Space accepts and for
                    // SYS_SALEGIFORMED, but only when no earlier branch has matched. It shows
                    // eight groups: V1 to V4 and I1 to I4.
                    groupDcrV4.Visible = true;
                    groupDcrI2.Visible = true;
                    groupDcrI3.Visible = true;
                    groupDcrI4.Visible = true;

                    //单体电压7--
                    radioV1Seq.Visible = true;
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    radioV1Time.Visible = true;
                    txtV1Time.Visible = true;
                    lblV1Time.Visible = true;
                    //单体电压取值8--
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    radioV2Time.Visible = true;
                    txtV2Time.Visible = true;
                    lblV2Time.Visible = true;
                    //电流取值--
                    radioI1Seq.Visible = true;
                    txtI1Seq.Visible = true;
                    lblI1Seq.Visible = true;
                    radioI1Time.Visible = true;
                    txtI1Time.Visible = true;
                    lblI1Time.Visible = true;
                    //电流取值2--
                    radioI2Seq.Visible = true;
                    txtI2Seq.Visible = true;
                    lblI2Seq.Visible = true;
                    radioI2Time.Visible = true;
                    txtI2Time.Visible = true;
                    lblI2Time.Visible = true;
                    //模组5--
                    radioV3Time.Visible = true;
                    txtV3Time.Visible = true;
                    lblV3Time.Visible = true;
                    // For V3, V4, I3 and I4 only the time options are made visible here, while V1,
                    // V2, I1 and I2 show both seq and time.
                    radioI3Time.Visible = true;
                    txtI3Time.Visible = true;
                    lblI3Time.Visible = true;
                    radioV4Time.Visible = true;
                    txtV4Time.Visible = true;
                    lblV4Time.Visible = true;
                    radioI4Time.Visible = true;
                    txtI4Time.Visible = true;
                    lblI4Time.Visible = true;

                    // The eight groups are stacked in the order V1, V2, I1, I2, V3, V4, I3, I4,
                    // each 10 pixels under the one before, starting where the hidden panel was.
                    groupDcrV1.Location = groupPanelTemp.Location;
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrI.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrI2.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI.Bottom + 10);
                    groupDcrV3.Location = new System.Drawing.Point(groupDcrI2.Left, groupDcrI2.Bottom + 10);
                    groupDcrV4.Location = new System.Drawing.Point(groupDcrV3.Left, groupDcrV3.Bottom + 10);
                    groupDcrI3.Location = new System.Drawing.Point(groupDcrV4.Left, groupDcrV4.Bottom + 10);
                    groupDcrI4.Location = new System.Drawing.Point(groupDcrI3.Left, groupDcrI3.Bottom + 10);


                    //电流2
                    if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI2Seq.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI2Time.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Time.Checked = true;
                    }
                    TextBoxCurrent2.Text = _sysConfig.DcrI2.StepID.ToString();

                    //模组V3
                    if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV3FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV3LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV3Seq.Text = _sysConfig.DcrV3.N.ToString();
                        radioV3Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV3.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV3Time.Text = _sysConfig.DcrV3.N.ToString();
                        radioV3Time.Checked = true;
                    }
                    TextBoxStepV3.Text = _sysConfig.DcrV3.StepID.ToString();

                    //单体V4
                    if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioV4FirstRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioV4LastRecord.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtV4Seq.Text = _sysConfig.DcrV4.N.ToString();
                        radioV4Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrV4.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtV4Time.Text = _sysConfig.DcrV4.N.ToString();
                        radioV4Time.Checked = true;
                    }
                    TextBoxStepV4.Text = _sysConfig.DcrV4.StepID.ToString();

                    //电流I3
                    if (_sysConfig.DcrI3.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord3.Checked = true;
                    }
                    else if (_sysConfig.DcrI3.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord3.Checked = true;
                    }
                    else if (_sysConfig.DcrI3.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI3Seq.Text = _sysConfig.DcrI3.N.ToString();
                        radioI3Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI3.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI3Time.Text = _sysConfig.DcrI3.N.ToString();
                        radioI3Time.Checked = true;
                    }
                    // I3 and I4 are loaded only in this branch, with the same mapping as the other
                    // rules. Their step boxes are TextBoxCurrent3 and TextBoxCurrent4.
                    TextBoxCurrent3.Text = _sysConfig.DcrI3.StepID.ToString();

                    //电流I4
                    if (_sysConfig.DcrI4.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord4.Checked = true;
                    }
                    else if (_sysConfig.DcrI4.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord4.Checked = true;
                    }
                    else if (_sysConfig.DcrI4.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI4Seq.Text = _sysConfig.DcrI4.N.ToString();
                        radioI4Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI4.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI4Time.Text = _sysConfig.DcrI4.N.ToString();
                        radioI4Time.Checked = true;
                    }
                    TextBoxCurrent4.Text = _sysConfig.DcrI4.StepID.ToString();

                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_URIPIDFORMED)
                {
                    //模组温度隐藏
                    groupPanelTemp.Visible = false;

                    //电压电流文字变更
                    groupDcrI.Text = Common.Resource.Resource.CurI1Value;
                    //显示V1 V2 I1 I2
                    groupDcrI2.Visible = true;


                    // SYS_URIPIDFORMED uses the same four-group layout as the shared branch: V1,
                    // V2, I1 and I2 stacked from the panel's Location, with I1 relabelled.
                    groupDcrV1.Location = groupPanelTemp.Location;
                    groupDcrV2.Location = new System.Drawing.Point(groupDcrV1.Left, groupDcrV1.Bottom + 10);
                    groupDcrI.Location = new System.Drawing.Point(groupDcrV2.Left, groupDcrV2.Bottom + 10);
                    groupDcrI2.Location = new System.Drawing.Point(groupDcrI.Left, groupDcrI.Bottom + 10);

                    //电流0--采样倍数100W加新值
                    if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.first)
                    {
                        radioIFirstRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.last)
                    {
                        radioILastRecord2.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.step_seq)
                    {
                        txtI2Seq.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Seq.Checked = true;
                    }
                    else if (_sysConfig.DcrI2.T == Common.SysSet.DcrCndParam.type.time)
                    {
                        txtI2Time.Text = _sysConfig.DcrI2.N.ToString();
                        radioI2Time.Checked = true;
                    }
                    // I2 is loaded the same way as in the other branches. The seq and time options
                    // for all four groups are then made visible.
                    TextBoxCurrent2.Text = _sysConfig.DcrI2.StepID.ToString();

                    //电压I1 I2 V1 V2--
                    radioV1Seq.Visible = true;
                    txtV1Seq.Visible = true;
                    lblV1Seq.Visible = true;
                    radioV1Time.Visible = true;
                    txtV1Time.Visible = true;
                    lblV1Time.Visible = true;
                    //单体电压取值8--
                    radioV2Seq.Visible = true;
                    txtV2Seq.Visible = true;
                    lblV2Seq.Visible = true;
                    radioV2Time.Visible = true;
                    txtV2Time.Visible = true;
                    lblV2Time.Visible = true;
                    //电流取值--
                    radioI1Seq.Visible = true;
                    txtI1Seq.Visible = true;
                    lblI1Seq.Visible = true;
                    radioI1Time.Visible = true;
                    txtI1Time.Visible = true;
                    lblI1Time.Visible = true;
                    //电流取值2--
                    radioI2Seq.Visible = true;
                    txtI2Seq.Visible = true;
                    lblI2Seq.Visible = true;
                    radioI2Time.Visible = true;
                    txtI2Time.Visible = true;
                    lblI2Time.Visible = true;
                }


                //加热棒
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYS_CXTC1b)
                {
                    // This runs after the mode chain, so for SYS_CXTC1b groupDcrV4 has already
                    // been placed, and the heater group can sit 10 pixels below it.
                    groupBoxHLTemp.Visible = true;
                    groupBoxHLTemp.Location = new System.Drawing.Point(groupDcrV4.Left, groupDcrV4.Bottom + 10);
                }



                // The user group's admin flag and popedom go to UserManager.Allow with the
                // AutoLineConfDcr type. The result and the form itself are then passed to
                // ControlEnable as the last step, after all visibility and layout changes.
                bool isAdmin = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfDcr, false);
                ControlEnable(this, isAdmin);
            }
            catch (Exception ex)
            {
                // Logging is the only handling and the exception is not rethrown, so callers of
                // SetConfig see a normal return even when loading stopped partway.
                LogFile.LogErr(ex.ToString());
            }
            // Because it sits after the try/catch, this line runs both when the body completes and
            // when an exception has been caught and logged.
            _loading = false;
        }

    }
}
