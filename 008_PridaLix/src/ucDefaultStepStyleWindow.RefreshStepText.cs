/*
 * Draws the step-editor combo box items and builds the text of one step row in a list view. Every
 * DrawItem handler paints the item's cell white and writes the item text on it; only the step-name
 * box gives some rows a different text colour. RefreshStepTText_ADV reads a single
 * ITEM_VALUE_SINGLE and fills the row's set-value, stop-condition, operator, end-value, time,
 * jump, call, init-step and option columns. Units come from the channel settings in mainForm, and
 * named variables and custom expressions come from mainForm's lists. Along the way it rewrites IDs
 * in m_stepTCfg and in dataItem, and clears flags there when a reference cannot be resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Security.Policy;
using System.Security.Cryptography;
namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow
    {
        /// <summary>
        /// Colours step-name entries by position: indexes 1, 4, 6, 8 and 13 are red, indexes 0, 2,
        /// 3, 5, 7 and 12 are royal blue, and every other index is black. For example, index 4 is
        /// found in FlagList and drawn red, while index 9 is in neither list and stays black.
        /// </summary>
        private void cmboxStepName_DrawItem(object sender, DrawItemEventArgs e)
        {
            // With an empty list the handler paints nothing, not even the background.
            if (cbxStepName.Items.Count <= 0)
                return;

            // FontColor is the background fill colour, despite its name; StringColor is the text
            // colour.
            Color FontColor = Color.White;
            Color StringColor = Color.Black;
            // Indexes listed here are drawn in royal blue unless FlagList also holds them.
            List<int> JumpToList = new List<int>()
            {
                0,
                2,
                3,
                5,
                7,
                12
            };
            // Indexes listed here are drawn in red. This list is checked first, so it would take
            // priority over JumpToList for any index placed in both.
            List<int> FlagList = new List<int>()
            {
                1,
                4,
                6,
                8,
                13
            };

            // IndexOf returns -1 for an index that is absent, so ">= 0" is a membership test.
            if (FlagList.IndexOf(e.Index) >= 0)
            {
                StringColor = Color.Red;
            }
            else if (JumpToList.IndexOf(e.Index) >= 0)
            {
                StringColor = Color.RoyalBlue;
            }

            // The background is filled before the index check, so an index of -1 (the edit area
            // with no selection) still gets a white rectangle but no text.
            SolidBrush myBrush = new SolidBrush(FontColor);
            e.Graphics.FillRectangle(myBrush, e.Bounds);
            // Items[e.Index] would throw on a negative index, so text is drawn only for real
            // items.
            if (e.Index >= 0)
            {
                e.Graphics.DrawString(cbxStepName.Items[e.Index].ToString()
                                     , e.Font
                                     , new SolidBrush(StringColor)
                                     , e.Bounds);
            }
        }//end method

        /// <summary>
        /// Draws parameter items as black text on white, with no per-index colouring.
        /// </summary>
        private void cmboxStepParam_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The item-count guard comes before any painting, so an empty box is left to default
            // drawing.
            if (cbxStepParam.Items.Count <= 0)
                return;

            Color FontColor = Color.White;
            Color StringColor = Color.Black;
            SolidBrush myBrush = new SolidBrush(FontColor);
            e.Graphics.FillRectangle(myBrush, e.Bounds);
            if (e.Index >= 0)
            {
                e.Graphics.DrawString(cbxStepParam.Items[e.Index].ToString()
                                     , e.Font
                                     , new SolidBrush(StringColor)
                                     , e.Bounds);
            }
        }//end method

        /// <summary>
        /// Unlike the sibling handlers, this one returns early for index -1, so no background is
        /// painted for the edit area; the later index check therefore always passes.
        /// </summary>
        private void cbxStopCond_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Both an empty list and a negative index end the handler before any drawing.
            if (cbxStopCond.Items.Count <= 0 || e.Index<0)
                return;

            Color FontColor = Color.White;
            Color StringColor = Color.Black;
            SolidBrush myBrush = new SolidBrush(FontColor);
            e.Graphics.FillRectangle(myBrush, e.Bounds);
            if (e.Index >= 0)
            {
                e.Graphics.DrawString(cbxStopCond.Items[e.Index].ToString()
                                     , e.Font
                                     , new SolidBrush(StringColor)
                                     , e.Bounds);
            }
        }//end method

        /// <summary>
        /// Same black-on-white drawing as the parameter box, applied to the stop-operator list.
        /// </summary>
        private void cbxStopOpr_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (cbxStopOpr.Items.Count <= 0)
                return;

            Color FontColor = Color.White;
            Color StringColor = Color.Black;
            SolidBrush myBrush = new SolidBrush(FontColor);
            e.Graphics.FillRectangle(myBrush, e.Bounds);
            if (e.Index >= 0)
            {
                e.Graphics.DrawString(cbxStopOpr.Items[e.Index].ToString()
                                     , e.Font
                                     , new SolidBrush(StringColor)
                                     , e.Bounds);
            }
        }//end method

        /// <summary>
        /// Same black-on-white drawing, applied to the jump-target list; unlike the step-name box
        /// it does no index-based colouring.
        /// </summary>
        private void cmboxJumpTo_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (cbxJumpTo.Items.Count <= 0)
                return;

            Color FontColor = Color.White;
            Color StringColor = Color.Black;
            SolidBrush myBrush = new SolidBrush(FontColor);
            e.Graphics.FillRectangle(myBrush, e.Bounds);
            if (e.Index >= 0)
            {
                e.Graphics.DrawString(cbxJumpTo.Items[e.Index].ToString()
                                     , e.Font
                                     , new SolidBrush(StringColor)
                                     , e.Bounds);
            }
        }//end method

        /// <summary>
        /// Same black-on-white drawing for the update-variable list.
        /// </summary>
        private void cmboxUpdateVar_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (cbxUpdateVar.Items.Count <= 0)
                return;

            Color FontColor = Color.White;
            Color StringColor = Color.Black;
            // Returning here, before FillRectangle, means index -1 gets neither background nor
            // text, which matches cbxStopCond and not the other handlers.
            if (e.Index < 0)
                return;

            SolidBrush myBrush = new SolidBrush(FontColor);
            e.Graphics.FillRectangle(myBrush, e.Bounds);
            if (e.Index >= 0)
            {
                e.Graphics.DrawString(cbxUpdateVar.Items[e.Index].ToString()
                                     , e.Font
                                     , new SolidBrush(StringColor)
                                     , e.Bounds);
            }
        }//end method

        /// <summary>
        /// Returns the base count for the step type plus one. Worked values: stStop gives 0 + 1 =
        /// 1; the four current/power with voltage charge and discharge types give 2 + 1 = 3; every
        /// other type keeps the default 1 and gives 2.
        /// </summary>
        private int GetStepMinRowCnt(EnumStepType nStepType)
        {
            // Default for every step type that the switch does not name.
            int retval = 1;
            switch (nStepType)
            {
                case EnumStepType.stStop:
                    retval = 0;
                    break;
                case EnumStepType.stChgCurrVolt:
                case EnumStepType.stDChgCurrVolt:
                case EnumStepType.stChgPowerVolt:
                case EnumStepType.stDChgPowerVolt:
                    {
                        retval = 2;
                        break;
                    }
            }//end switch
            // The +1 is added after the switch, so it applies to every case, stStop included.
            return retval+1;
        }//end method

        /// <summary>
        /// Fills the row's columns from one step. Each column is gated by bits in dataItem.bitMap
        /// and is blanked when its bits are clear. Because dataItem and listItem are passed by ref,
        /// writes to dataItem fields reach the caller. Where a value refers to a named variable,
        /// the entry m_stepTCfg[nStepIndex] is read and can be rewritten. The caller must therefore
        /// pass a valid index whenever those variable, call or init-step branches can run.
        /// </summary>
        private void RefreshStepTText_ADV(ref ITEM_VALUE_SINGLE dataItem, ref ListViewItem listItem, int nStepIndex = -1)
        {
            // Channel display units. A unit field greater than 0 overrides the item's own unit; 0
            // or less means the item's unit is used as stored.
            ChlParamUnitVal chlUnitVal = mainForm.m_ParamUnit;
            string strSubTime;
            // Turns a column's text red when it names something that bCheckParamNameIsVarByID does
            // not accept as a variable. It is reset after each column that uses it.
            bool bNAParam = false;
            //设定值
            if (((dataItem.bitMap & bts_single_new.pos_modePara) != 0)
                && ((dataItem.bitMap & bts_single_new.pos_modeParaValue) != 0))
            {
                // A fixed value is formatted with a unit; otherwise the set value comes from a
                // variable in m_stepTCfg.
                if (!dataItem.m_bModeArgValueSetVar)
                {
                    // Each unit kind follows the same rule. For example, with modeArg eUnit_Volt
                    // and VolUnit 0, the value is formatted with eUnit_Volt; with VolUnit 3, the
                    // unit cast from 3 is used instead.
                    if (EnumUnitType.eUnit_Curr == dataItem.modeArg)
                    {
                        if (chlUnitVal.CurUnit > 0)
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, (EnumUnitType)chlUnitVal.CurUnit);
                        }
                        else
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, dataItem.modeArg);
                        }
                    }
                    else if (EnumUnitType.eUnit_Volt == dataItem.modeArg)
                    {
                        if (chlUnitVal.VolUnit > 0)
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, (EnumUnitType)chlUnitVal.VolUnit);
                        }
                        else
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, dataItem.modeArg);
                        }
                    }
                    else if (EnumUnitType.eUnit_Cap == dataItem.modeArg)
                    {
                        if (chlUnitVal.CapUnit > 0)
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, (EnumUnitType)chlUnitVal.CapUnit);
                        }
                        else
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, dataItem.modeArg);
                        }
                    }
                    else if (EnumUnitType.eUnit_Power == dataItem.modeArg)
                    {
                        if (chlUnitVal.PowerUnit > 0)
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, (EnumUnitType)chlUnitVal.PowerUnit);
                        }
                        else
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, dataItem.modeArg);
                        }
                    }
                    else if (EnumUnitType.eUnit_IR == dataItem.modeArg)
                    {
                        if (chlUnitVal.IRUnit > 0)
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, (EnumUnitType)chlUnitVal.IRUnit);
                        }
                        else
                        {
                            strSubTime = Misc.ChangeToString(dataItem.modeArgValue, dataItem.modeArg);
                        }
                    }
                    else
                    {
                        // Unit kinds with no channel override, such as time, are always formatted
                        // with the item's own unit.
                        strSubTime = Misc.ChangeToString(dataItem.modeArgValue, dataItem.modeArg);
                    }
                    // Trimming applies to every fixed set value, whatever its unit.
                    strSubTime = Misc.TrimFloatStr(ref strSubTime);
                }
                else
                {
                    // Reached only when the value is marked as coming from a variable;
                    // boCtlParamValType must also be set for a name to be shown.
                    if (m_stepTCfg.Count > nStepIndex)
                    {
                        if (m_stepTCfg[nStepIndex].boCtlParamValType)
                        {
                            strSubTime = "";
                            // Turns the stored parameter ID into its display name; an empty result
                            // still keeps the ID in m_stepTCfg.
                            strSubTime = getParamNameByID(m_stepTCfg[nStepIndex].dwCtlParam);
                            // When the name is found and the ID is above 0x010000, the ID is
                            // replaced by the one gGetParamNameIDByReloadID returns for that name,
                            // so later refreshes read the rewritten ID.
                            if (!strSubTime.Equals("") && m_stepTCfg[nStepIndex].dwCtlParam > 0x010000)
                            {
                                m_stepTCfg[nStepIndex].dwCtlParam = gGetParamNameIDByReloadID(m_stepTCfg[nStepIndex].dwCtlParam, strSubTime);
                            }
                            bNAParam = false; //if even the strSubTime == "", I still use what user defined. 
                            // The check runs on the ID after any rewrite above, so the red mark
                            // reflects the stored value.
                            if (!bCheckParamNameIsVarByID(m_stepTCfg[nStepIndex].dwCtlParam))
                            {
                                bNAParam = true;
                            }
                            else
                            {
                                bNAParam = false;
                            }
                        } else strSubTime = "";
                    }
                    else
                    {
                        strSubTime = "";
                    }
                }
            }
            else
            {
                strSubTime = "";
            }
            // Column 4 holds the set value. Its colour is chosen right after, while bNAParam still
            // belongs to this column.
            listItem.SubItems[4].Text = strSubTime;
            if (bNAParam)
            {
                listItem.SubItems[4].ForeColor = Color.Red;
            }
            else
            {
                listItem.SubItems[4].ForeColor = Color.Black;
            }
            // Cleared so the stop-condition column does not inherit the set-value colour.
            bNAParam = false;

            //停止条件
            if ((dataItem.bitMap & bts_single_new.pos_endCond) != 0)
            {
                // Current is the only unit kind handled outside the shared branch; its column text
                // is the condition name followed by a unit tag.
                if (dataItem.endCond == EnumUnitType.eUnit_Curr)
                {
                    if (chlUnitVal.CurUnit > 0)
                    {
                        strSubTime = Misc.EnumUnitTypeToStr(dataItem.endCond) + Misc.UnitStrWithTag((EnumUnitType)chlUnitVal.CurUnit);
                    }
                    else
                    {
                        strSubTime = Misc.EnumUnitTypeToStr(dataItem.endCond) + Misc.UnitStrWithTag(dataItem.endCond);
                    }
                }
                else
                {
                    // Time conditions show only the name; the other kinds append a unit tag below.
                    strSubTime = Misc.EnumUnitTypeToStr(dataItem.endCond);
                    // For eUnit_OtherVar the text is replaced by a variable name rather than
                    // extended with a unit tag.
                    if (EnumUnitType.eUnit_Time != dataItem.endCond)
                    {
                        if (EnumUnitType.eUnit_Time != dataItem.endCond && EnumUnitType.eUnit_OtherVar != dataItem.endCond)
                        {
                            if (EnumUnitType.eUnit_Volt == dataItem.endCond)
                            {
                                if (chlUnitVal.VolUnit > 0)
                                {
                                    strSubTime += Misc.UnitStrWithTag((EnumUnitType)chlUnitVal.VolUnit);
                                }
                                else
                                {
                                    strSubTime += Misc.UnitStrWithTag(dataItem.endCond);
                                }
                            }
                            else if (EnumUnitType.eUnit_Cap == dataItem.endCond)
                            {
                                if (chlUnitVal.CapUnit > 0)
                                {
                                    strSubTime += Misc.UnitStrWithTag((EnumUnitType)chlUnitVal.CapUnit);
                                }
                                else
                                {
                                    strSubTime += Misc.UnitStrWithTag(dataItem.endCond);
                                }
                            }
                            else if (EnumUnitType.eUnit_Power == dataItem.endCond)
                            {
                                if (chlUnitVal.PowerUnit > 0)
                                {
                                    strSubTime += Misc.UnitStrWithTag((EnumUnitType)chlUnitVal.PowerUnit);
                                }
                                else
                                {
                                    strSubTime += Misc.UnitStrWithTag(dataItem.endCond);
                                }
                            }
                            else if (EnumUnitType.eUnit_IR == dataItem.endCond)
                            {
                                if (chlUnitVal.IRUnit > 0)
                                {
                                    strSubTime += Misc.UnitStrWithTag((EnumUnitType)chlUnitVal.IRUnit);
                                }
                                else
                                {
                                    strSubTime += Misc.UnitStrWithTag(dataItem.endCond);
                                }
                            }
                            else if (EnumUnitType.eUnit_Eng == dataItem.endCond)
                            {
                                if (chlUnitVal.EngUnit > 0)
                                {
                                    strSubTime += Misc.UnitStrWithTag((EnumUnitType)chlUnitVal.EngUnit);
                                }
                                else
                                {
                                    strSubTime += Misc.UnitStrWithTag(dataItem.endCond);
                                }
                            }
                            else
                            {
                                strSubTime += Misc.UnitStrWithTag(dataItem.endCond);
                            }
                        }
                        else if (EnumUnitType.eUnit_OtherVar == dataItem.endCond && m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0] != null)
                        {
                            // The first stop-condition parameter of the step supplies the variable
                            // ID. It goes through the same lookup, rewrite above 0x010000 and
                            // variable check as the set value.
                            strSubTime = "";
                            strSubTime = getParamNameByID(m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID);
                            if (!strSubTime.Equals("") && m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID > 0x010000)
                            {
                                m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID = gGetParamNameIDByReloadID(m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID, strSubTime);
                            }
                            bNAParam = false; //if even the strSubTime == "", I still use what user defined. 
                            if (!bCheckParamNameIsVarByID(m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondOtherID))
                            {
                                bNAParam = true;
                            }
                            else
                            {
                                bNAParam = false;
                            }
                        }
                        else
                        {
                            strSubTime = "";
                        }
                    }
                }
            }
            else
            {
                strSubTime = "";
            }
            // Column 5 holds the stop condition; its colour uses bNAParam, which only the OtherVar
            // branch can set.
            listItem.SubItems[5].Text = strSubTime;
            if (bNAParam)
            {
                listItem.SubItems[5].ForeColor = Color.Red;
            }
            else
            {
                listItem.SubItems[5].ForeColor = Color.Black;
            }
            // Reset here; the operator column below is always black.
            bNAParam = false;
            //条件运算符
            if (((dataItem.bitMap & bts_single_new.pos_endCond) != 0 && (dataItem.bitMap & bts_single_new.pos_endCondOp) != 0))
            {
                // The operator is shown only when both the end-condition bit and the operator bit
                // are set.
                strSubTime = Misc.EnumCndStepOpToStr(dataItem.endCondOp);
            }
            else
            {
                strSubTime = "";
            }
            listItem.SubItems[6].Text = strSubTime;
            listItem.SubItems[6].ForeColor = Color.Black;

            //终止值
            if (((dataItem.bitMap & bts_single_new.pos_endCond) != 0) && ((dataItem.bitMap & bts_single_new.pos_endCondValue) != 0))
            {
                // Both the end-condition and end-value bits must be set. A fixed value is
                // formatted by unit, and a variable value comes from the step's first stop
                // parameter.
                if (!dataItem.m_bEndCondValueSetVar)
                {
                    // Time values use eUnit_Time_HMSMillS and skip the float trimming applied to
                    // the other units.
                    if (dataItem.endCond == EnumUnitType.eUnit_Time)
                    {
                        strSubTime = Misc.ChangeToString(dataItem.endCondValue, EnumUnitType.eUnit_Time_HMSMillS);
                    }
                    else
                    {
                        if (EnumUnitType.eUnit_Curr == dataItem.endCond)
                        {
                            if (chlUnitVal.CurUnit > 0)
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, (EnumUnitType)chlUnitVal.CurUnit);
                            }
                            else
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, dataItem.endCond);
                            }
                        }
                        else if (EnumUnitType.eUnit_Volt == dataItem.endCond)
                        {
                            if (chlUnitVal.VolUnit > 0)
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, (EnumUnitType)chlUnitVal.VolUnit);
                            }
                            else
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, dataItem.endCond);
                            }
                        }
                        else if (EnumUnitType.eUnit_Cap == dataItem.endCond)
                        {
                            if (chlUnitVal.CapUnit > 0)
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, (EnumUnitType)chlUnitVal.CapUnit);
                            }
                            else
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, dataItem.endCond);
                            }
                        }
                        else if (EnumUnitType.eUnit_Power == dataItem.endCond)
                        {
                            if (chlUnitVal.PowerUnit > 0)
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, (EnumUnitType)chlUnitVal.PowerUnit);
                            }
                            else
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, dataItem.endCond);
                            }
                        }
                        else if (EnumUnitType.eUnit_IR == dataItem.endCond)
                        {
                            if (chlUnitVal.IRUnit > 0)
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, (EnumUnitType)chlUnitVal.IRUnit);
                            }
                            else
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, dataItem.endCond);
                            }
                        }
                        else if (EnumUnitType.eUnit_Eng == dataItem.endCond)
                        {
                            if (chlUnitVal.EngUnit > 0)
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, (EnumUnitType)chlUnitVal.EngUnit);
                            }
                            else
                            {
                                strSubTime = Misc.ChangeToString(dataItem.endCondValue, dataItem.endCond);
                            }
                        }
                        else
                        {
                            strSubTime = Misc.ChangeToString(dataItem.endCondValue, dataItem.endCond);
                        }
                        // Trimming applies only to the non-time branch, because it sits inside
                        // that else block.
                        strSubTime = Misc.TrimFloatStr(ref strSubTime);
                    }
                }
                else
                {
                    // m_bEndCondValueType in the first stop parameter decides whether a variable
                    // name is shown; when it is false, the column is blank.
                    if (m_stepTCfg.Count > nStepIndex)
                    {
                        if (m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].m_bEndCondValueType)
                        {
                            // Same resolve, rewrite and check sequence as the set value, applied
                            // to endCondValID.
                            strSubTime = getParamNameByID(m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondValID);
                            if (!strSubTime.Equals("") && m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondValID > 0x010000)
                            {
                                m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondValID = gGetParamNameIDByReloadID(m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondValID, strSubTime);
                            }
                            bNAParam = false; //if even the strSubTime == "", I still use what user defined. 
                            if (!bCheckParamNameIsVarByID(m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].endCondValID))
                            {
                                bNAParam = true;
                            }
                            else
                            {
                                bNAParam = false;
                            }
                        }
                        else strSubTime = "";
                    }
                    else
                    {
                        strSubTime = "";
                    }
                }
            }
            else
            {
                strSubTime = "";
            }
            // Column 7 gets its text here. Its colour is set only after the time column, because
            // bNAParam from the end-value branch is still live until then.
            listItem.SubItems[7].Text = strSubTime;

            //控制时间
            if (((dataItem.bitMap & bts_single_new.pos_endTime) != 0) && ((dataItem.bitMap & bts_single_new.pos_endTime) != 0))
            {
                // Cycle steps show no time, while plain steps show nDelayTime as a number.
                if (dataItem.dwStepType == EnumStepType.stCycle)
                {
                    strSubTime = "";
                }
                else if (dataItem.dwStepType == EnumStepType.stCondition)
                {
                    // For a condition step, the step's line number is looked up. The time is
                    // hidden when the entry just before it, stepPos - 1, is a cycle step;
                    // otherwise nDelayTime is shown.
                    int stepPos = SearchStepLineNo(dataItem.dwStepID);
                    if (stepPos < m_stepTCfg.Count && stepPos >= 1)
                    {
                        if (m_stepTCfg[stepPos - 1].btStepType == EnumStepType.stCycle)
                        {
                            strSubTime = "";
                        }
                        else strSubTime = string.Format("{0}", dataItem.nDelayTime);
                    }
                }
                else
                {
                    strSubTime = string.Format("{0}", dataItem.nDelayTime);
                }
            }
            else
            {
                // Without the time bit, the column defaults to "0", but the check just below can
                // still blank it.
                strSubTime = "0";
            }
            // No end condition overrides every earlier result, so both the "0" default and any
            // delay time become blank.
            if ((dataItem.bitMap & bts_single_new.pos_endCond) == 0)
            {
                strSubTime = "";
            }
            // Column 8 holds the time text.
            listItem.SubItems[8].Text = strSubTime;
            // Colours column 7, the end value, and not column 8; bNAParam here comes only from the
            // end-value variable branch.
            if (bNAParam)
            {
                listItem.SubItems[7].ForeColor = Color.Red;
            }
            else
            {
                listItem.SubItems[7].ForeColor = Color.Black;
            }

            //控制GoTo
            if ((dataItem.bitMap & bts_single_new.pos_jumpStepNo) != 0)
            {
                // These action types are shown by name. ENUM_COND_ACT_JUMP shows the target number
                // instead, and any other type is shown as the next-step text.
                if (dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_NEXT_STEP
                    || dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_PROTECT
                    || dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_STOP
                    || dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_SUSPEND
                    || dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_COMPLETE
                    || dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_GET_CAP
                    || dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_AND)
                {
                    strSubTime = Misc.EnumCndStepJumpTypeToStr(dataItem.dwJumpType);
                }
                else if (dataItem.dwJumpType == TagCondActType.ENUM_COND_ACT_JUMP)
                {
                    // A jump shows the raw dwJumpNo value, formatted as a number.
                    strSubTime = string.Format("{0}", dataItem.dwJumpNo);
                }
                else
                {
                    // Unknown jump types display as next step; dwJumpType itself is left
                    // unchanged.
                    strSubTime = Misc.EnumCndStepJumpTypeToStr(TagCondActType.ENUM_COND_ACT_NEXT_STEP);
                }
            }
            else
            {
                strSubTime = "";
            }
            listItem.SubItems[9].Text = strSubTime;
            listItem.SubItems[9].ForeColor = Color.Black;

            //控制调用
            strSubTime = "";
            // The call, SMB and bus options are checked in priority order, m_bCallPrm first. Only
            // the first flag that is set produces text.
            if (m_stepTCfg.Count > nStepIndex)
            {
                // dwCallPrm is read either as an index into mainForm.m_vcParamNameS, when it is
                // below its count, or as a tagged parameter ID.
                if (dataItem.m_bCallPrm)
                {
                    // Custom variables are matched by the name stored in the parameter-name list,
                    // not by index.
                    ConstomVarS pAddConstomVarS = mainForm.m_AddConstomVarS;
                    List<ParamName> pParamNameS = mainForm.m_vcParamNameS;
                    int varIndex = (int)dataItem.dwCallPrm;
                    ConstomVar pConstomVar;
                    UInt32 varHighTag;
                    // An index within the list leads straight to a name lookup. Larger values are
                    // treated as IDs and checked by their top byte below.
                    if (varIndex < pParamNameS.Count())
                    {
                        // A missing custom variable or an empty expression clears the text and
                        // turns off m_bCallPrm in the step's first stop parameter, so the
                        // reference is dropped from the config.
                        pConstomVar = pAddConstomVarS.gGetConstomVarByName(pParamNameS[varIndex].strName);
                        if (pConstomVar == null)
                        {
                            strSubTime = "";
                            m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].m_bCallPrm = false;
                        }
                        else
                        {
                            strSubTime = new string(pConstomVar.m_vcchName);
                            string varEquStr = new string(pConstomVar.m_vcchExpStr);
                            // The character arrays become strings before this comparison, so an
                            // expression with no characters counts as empty.
                            if (varEquStr == "")
                            {
                                strSubTime = "";
                                m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].m_bCallPrm = false;
                            }
                            else
                            {
                                // Only custom variables of type eConstomType_ConstomerVar show
                                // their expression, as "name = expression"; other sources show
                                // just the name.
                                if (pConstomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                                {
                                    strSubTime += " = " + varEquStr;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The mask keeps only the top byte of the ID, which is compared with
                        // 0x04000000.
                        varHighTag = dataItem.dwCallPrm;
                        varHighTag &= 0xFF000000;
                        if (0x04000000u == varHighTag)
                        {
                            // After resolving the name, the ID is rewritten in both dataItem and
                            // the step's first stop parameter. The new ID is then used as an index
                            // into the parameter-name list.
                            strSubTime = getParamNameByID(dataItem.dwCallPrm);
                            if (!strSubTime.Equals("") && dataItem.dwCallPrm > 0x010000)
                            {
                                dataItem.dwCallPrm = gGetParamNameIDByReloadID(dataItem.dwCallPrm, strSubTime);
                                m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].dwCallPrm = dataItem.dwCallPrm;
                                // Here the rewritten dwCallPrm is cast to int and used as a list
                                // index, so it must fall within m_vcParamNameS.
                                pConstomVar = pAddConstomVarS.gGetConstomVarByName(pParamNameS[(int)dataItem.dwCallPrm].strName);
                                if (pConstomVar == null)
                                {
                                    strSubTime = "";
                                    m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].m_bCallPrm = false;
                                }
                                else
                                {
                                    strSubTime = new string(pConstomVar.m_vcchName);
                                    string varEquStr = new string(pConstomVar.m_vcchExpStr);
                                    if (varEquStr == "")
                                    {
                                        strSubTime = "";
                                        m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].m_bCallPrm = false;
                                    }
                                    else
                                    {
                                        if (pConstomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                                        {
                                            strSubTime += " = " + varEquStr;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // IDs whose top byte differs are dropped by clearing m_bCallPrm in the
                            // config.
                            strSubTime = "";
                            m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].m_bCallPrm = false;
                        }
                    }
                }
                else if (dataItem.m_bSetSMB)
                {
                    // SetSMB entries are looked up by dwSetSMBID as an index into mainForm's list.
                    SetSMBStS pSetSMB = mainForm.m_SetSMBsts;
                    // The count comparison is done in long, so any dwSetSMBID value is compared
                    // without an overflow in the cast.
                    if (dataItem.m_bSetSMB && pSetSMB.m_vcSetSMBStS.Count > (long)dataItem.dwSetSMBID)
                    {
                        SetSMBSt setSMBSt = pSetSMB.m_vcSetSMBStS[(int)dataItem.dwSetSMBID];
                        // For an entry whose btReadWrite is 0x05, only btActionAddr 0 or 1 has a
                        // fixed label; every other read/write value is described by
                        // getCombineSetSMB.
                        if (setSMBSt.btReadWrite == 0x05)
                        {
                            if (setSMBSt.btActionAddr == 0)
                            {
                                strSubTime = "SetSMBOutLow";
                            }
                            else if (setSMBSt.btActionAddr == 0x1)
                            {
                                strSubTime = "SetSMBOutHigh";
                            }
                            else
                            {
                                // On an unexpected action address, a message box appears and the
                                // column stays blank, because strSubTime was cleared before the
                                // option checks.
                                MessageBox.Show(@"IO Input ananysis error!");
                            }
                        }                        
                        else
                        {
                            // getCombineSetSMB builds the text for every other read/write value.
                            strSubTime = getCombineSetSMB(setSMBSt);
                        }
                    }
                    else
                    {
                        // An out-of-range SMB index is cleared from both dataItem and the step's
                        // first stop parameter, and its ID is reset to 0.
                        dataItem.m_bSetSMB = false;
                        dataItem.dwSetSMBID = 0;
                        m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].m_bSetSMB = false;
                        m_stepTCfg[nStepIndex].m_vcStopParamS.m_vcStopCondParam[0].dwSetSMBID = 0;
                        strSubTime = "";
                    }
                }
                else if (dataItem.m_bSetBusEx)
                {
                    // Only the two IDs named in these comments have labels.
                    if (dataItem.dwSetBusExID == 0x20800001) //SetAuxOn 
                    {
                        strSubTime = "SetAuxOn";
                    }
                    else if (dataItem.dwSetBusExID == 0x20800000) //SetAuxOff
                    {
                        strSubTime = "SetAuxOff";
                    }
                    else
                    {
                        // Any other bus ID is cleared only in dataItem; m_stepTCfg is not written
                        // in this branch.
                        dataItem.m_bSetBusEx = false;
                        dataItem.dwSetBusExID = 0;
                        strSubTime = "";
                    }
                }
                else
                {
                    // With none of the three flags set, the column stays blank.
                    strSubTime = "";
                }
            }//end if count   
            // The call/SMB/bus text goes to the NEW_COL_SET_VALUE column, always in black.
            listItem.SubItems[NEW_COL_SET_VALUE].Text = strSubTime;
            listItem.SubItems[NEW_COL_SET_VALUE].ForeColor = Color.Black;

            //控制initstep
            if ((dataItem.bitMap & bts_single_new.pos_initStep) != 0)
            {
                // The init-step column follows the same index-or-tagged-ID rules as the call
                // parameter, using dwInitStep. A failed lookup clears boInitStep on the step
                // instead.
                if (m_stepTCfg.Count > nStepIndex)
                {
                    // With m_bInitStep off, the column is blank even though the init-step bit is
                    // set.
                    if (dataItem.m_bInitStep)
                    {
                        ConstomVarS pAddConstomVarS = mainForm.m_AddConstomVarS;
                        List<ParamName> pParamNameS = mainForm.m_vcParamNameS;
                        int varIndex = (int)dataItem.dwInitStep;
                        ConstomVar pConstomVar;
                        UInt32 varHighTag;
                        // A value below the parameter-name count is treated as a list index;
                        // anything else is treated as a tagged ID.
                        if (varIndex < pParamNameS.Count())
                        {
                            pConstomVar = pAddConstomVarS.gGetConstomVarByName(pParamNameS[varIndex].strName);
                            if (pConstomVar == null)
                            {
                                strSubTime = "";
                                m_stepTCfg[nStepIndex].boInitStep = false;
                            }
                            else
                            {
                                strSubTime = new string(pConstomVar.m_vcchName);
                                string varEquStr = new string(pConstomVar.m_vcchExpStr);
                                if (varEquStr == "")
                                {
                                    strSubTime = "";
                                    m_stepTCfg[nStepIndex].boInitStep = false;
                                }
                                else
                                {
                                    if (pConstomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                                    {
                                        strSubTime += " = " + varEquStr;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same top-byte test against 0x04000000 as the call parameter.
                            varHighTag = dataItem.dwInitStep;
                            varHighTag &= 0xFF000000;
                            if (0x04000000u == varHighTag)
                            {
                                strSubTime = getParamNameByID(dataItem.dwInitStep);
                                if (!strSubTime.Equals("") && dataItem.dwInitStep > 0x010000)
                                {
                                    // The rewritten ID is stored in dataItem and in the step's
                                    // dwInitStepID, then used as a list index for the
                                    // custom-variable lookup.
                                    dataItem.dwInitStep = gGetParamNameIDByReloadID(dataItem.dwInitStep, strSubTime);
                                    m_stepTCfg[nStepIndex].dwInitStepID = dataItem.dwInitStep;
                                    pConstomVar = pAddConstomVarS.gGetConstomVarByName(pParamNameS[(int)dataItem.dwInitStep].strName);
                                    if (pConstomVar == null)
                                    {
                                        strSubTime = "";
                                        m_stepTCfg[nStepIndex].boInitStep = false;
                                    }
                                    else
                                    {
                                        strSubTime = new string(pConstomVar.m_vcchName);
                                        string varEquStr = new string(pConstomVar.m_vcchExpStr);
                                        if (varEquStr == "")
                                        {
                                            strSubTime = "";
                                            m_stepTCfg[nStepIndex].boInitStep = false;
                                        }
                                        else
                                        {
                                            if (pConstomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                                            {
                                                strSubTime += " = " + varEquStr;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A top byte other than 0x04000000 disables the init step in the
                                // config.
                                strSubTime = "";
                                m_stepTCfg[nStepIndex].boInitStep = false;
                            }
                        }
                    }
                    else
                    {
                        strSubTime = "";
                    }
                }
            }
            else
            {
                strSubTime = "";
            }
            // The init-step text goes to the NEW_COL_INIT_STEP column, always in black.
            listItem.SubItems[NEW_COL_INIT_STEP].Text = strSubTime;
            listItem.SubItems[NEW_COL_INIT_STEP].ForeColor = Color.Black;

            strSubTime = "";
            // The option column is always written blank and black whenever the step-count check
            // passes.
            if (m_stepTCfg.Count > nStepIndex)
            {
                strSubTime = "";
                listItem.SubItems[NEW_COL_OPTION].Text = strSubTime;
                listItem.SubItems[NEW_COL_OPTION].ForeColor = Color.Black;
            }//end if count
        }//end method

    }//end class
}//end namespac
