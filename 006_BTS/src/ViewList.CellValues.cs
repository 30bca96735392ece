/*
 * Supplies a channel list grid with everything it shows. Cell text is produced on demand, and a
 * status icon is painted over each row. Rows map one-to-one onto _listChl by index. Each value
 * request picks a branch by the column's ListParam type, formats the channel's reading through
 * _sysConfig.SysUnit, and also keeps the cell's colours and tooltip in step with the channel
 * state. Row painting works out an image key from the same channel state and _runningImageIndex,
 * then draws it in the STATE column, whose position comes from _listParamOrder and _dicListCol.
 * The lookup helpers turn selected or current grid cells back into channels or list items, without
 * duplicates and sorted by device, unit and channel ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using CommonCtrlEx;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;

namespace BTS
{
    /// <summary>
    /// 列表视图窗口
    /// </summary>
    /// <remarks>
    /// 电性能扩展列表视图，负责显示列表视图界面和数据表格配置选项
    /// </remarks>
    public partial class ViewList : Form
    {
        //表格单元控制器
        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Any exception raised while filling a cell is logged and swallowed, so one bad row
            // leaves its cell blank instead of stopping the grid from drawing.
            try
            {
                // Negative indexes belong to header cells, which have no channel behind them.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Row indexes map straight onto _listChl, so a row index at or past the list's
                // Count has no item and the cell is left without a value.
                if (e.RowIndex >= _listChl.Count)
                {
                    return;
                }
                // Only ListParamCol columns carry a ColType to dispatch on; a cell in any other
                // kind of column gets no value.
                ListParamCol col = this.dataGridView.Columns[e.ColumnIndex] as ListParamCol;
                if (col == null)
                {
                    return;
                }

                ListChlItem chlItem = _listChl[e.RowIndex];
                // The range and scale are worked out once per cell and shared by the current,
                // power, capacity and energy branches below, which divide the raw reading by
                // currScale before formatting. For example, a raw Curr of 5000 with a scale of
                // 1000 is formatted as "5".
                float currRange = GetCurrRange(chlItem.Chl);
                double currScale = Unit.GetCurrScale(currRange, chlItem.Chl.DevType);
                // The colour class is used twice: for the row's back colour here and for the state
                // text's fore colour in the STATE branch.
                ChlColor.type color = ChlColor.GetType(chlItem.Chl);
                DataGridViewCell cell = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The style is written only when it differs, so repeated value requests for the
                // same cell do not keep rewriting its style.
                if (_sysConfig.sysSet.EnableBackColorInListView)
                {
                    Color c = _sysConfig.sysSet.ChlColorInfo.GetColor(color, true);
                    if (cell.Style.BackColor != c)
                    {
                        cell.Style.BackColor = c;
                    }
                }
                else
                {
                    // With back colouring turned off, cells go back to the grid default, which
                    // also clears a colour left from when the setting was on.
                    if (cell.Style.BackColor != this.dataGridView.DefaultCellStyle.BackColor)
                    {
                        cell.Style.BackColor = this.dataGridView.DefaultCellStyle.BackColor;
                    }
                }

                // The index is the 1-based grid row number, not a channel property; row 0 shows 1.
                if (col.ColType == ListParam.type.INDEX)
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (col.ColType == ListParam.type.CHL_ID)
                {
                    // The ID text depends on node type and HideUnitID. Device and fixture nodes
                    // leave out the device ID, while other nodes put DevID first. For example, on
                    // another node type with unit IDs shown, DevID 2, unit 3 and channel 5 give
                    // "2-3-5".
                    string chIdStr = string.Empty;
                    if (_currNode.NodeType == NodeEx.type.device || _currNode.NodeType == NodeEx.type.fixture)
                    {
                        // ACIM devices use the combined unit and channel IDs and never append
                        // parallel channels.
                        if (_currNode.DeviceType.ToString() == DevType.id.ACIM.ToString())
                        {
                            if (_sysConfig.sysSet.HideUnitID)
                            {
                                chIdStr = string.Format("{0}", chlItem.Chl.CombChlID);
                            }
                            else
                            {
                                chIdStr = string.Format("{0}-{1}", chlItem.Chl.CombUnitID, chlItem.Chl.CombChlID);
                            }
                        }
                        else
                        {
                            if (_sysConfig.sysSet.HideUnitID)
                            {
                                chIdStr = string.Format("{0}", chlItem.Chl.ChlIDDisplay);
                                // Parallel channels are added after the main ID, separated by
                                // spaces; a channel "4" with parallel channels "5" and "6" shows
                                // "4 5 6".
                                if (chlItem.Chl.ParallChls.Count > 0)
                                {
                                    foreach (Channel pchl in chlItem.Chl.ParallChls)
                                    {
                                        chIdStr += " " + string.Format("{0}", pchl.ChlIDDisplay);
                                    }
                                }
                            }
                            else
                            {
                                chIdStr = string.Format("{0}-{1}", chlItem.Chl.UnitIDDisplay, chlItem.Chl.ChlIDDisplay);
                                if (chlItem.Chl.ParallChls.Count > 0)
                                {
                                    foreach (Channel pchl in chlItem.Chl.ParallChls)
                                    {
                                        chIdStr += " " + string.Format("{0}-{1}", pchl.UnitIDDisplay, pchl.ChlIDDisplay);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside device and fixture nodes the grid can hold channels from several
                        // devices, and every ID here, parallel ones included, carries DevID.
                        if (_sysConfig.sysSet.HideUnitID)
                        {
                            chIdStr = string.Format("{0}-{1}", chlItem.Chl.DevID, chlItem.Chl.ChlIDDisplay);
                            if (chlItem.Chl.ParallChls.Count > 0)
                            {
                                foreach (Channel pchl in chlItem.Chl.ParallChls)
                                {
                                    chIdStr += " " + string.Format("{0}-{1}", pchl.DevID, pchl.ChlIDDisplay);
                                }
                            }
                        }
                        else
                        {
                            chIdStr = string.Format("{0}-{1}-{2}", chlItem.Chl.DevID, chlItem.Chl.UnitIDDisplay, chlItem.Chl.ChlIDDisplay);
                            if (chlItem.Chl.ParallChls.Count > 0)
                            {
                                foreach (Channel pchl in chlItem.Chl.ParallChls)
                                {
                                    chIdStr += " " + string.Format("{0}-{1}-{2}", pchl.DevID, pchl.UnitIDDisplay, pchl.ChlIDDisplay);
                                }
                            }
                        }
                    }
                    e.Value = chIdStr;
                }
                else if (col.ColType == ListParam.type.RFID_CODE)
                {

                    // RFID_CODE reads the channel's own Barcode, while BARCODE below reads the
                    // list item's Barcode; the two columns come from different objects.
                    e.Value = chlItem.Chl.Barcode;
                }
                else if (col.ColType == ListParam.type.BARCODE)
                {
                    e.Value = chlItem.Barcode;
                }

                else if (col.ColType == ListParam.type.STEP_ID)
                {
                    // An idle channel shows step 0 whatever StepID it still holds.
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = 0;
                    }
                    else
                    {
                        e.Value = chlItem.Chl.StepID;
                    }
                }
                else if (col.ColType == ListParam.type.CYCLE)
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = 0;
                    }
                    else
                    {
                        // Cycle is shown one higher than stored, so a stored 0 displays as 1; idle
                        // channels show 0 instead.
                        e.Value = chlItem.Chl.Cycle + 1;
                    }
                }
                else if (col.ColType == ListParam.type.STATE)
                {
                    string str = string.Empty;
                    // A running channel shows its step type text and any other channel shows its
                    // work state text.
                    if (!chlItem.Chl.IsRunning)
                    {
                        str = WorkType.Text(chlItem.Chl.WorkTypee);
                    }
                    else
                    {
                        str = StepType.Text(chlItem.Chl.StepType);
                    }
                    // The leading spaces leave room for the 16-pixel status icon that
                    // dataGridView_RowPostPaint draws over the left part of this column.
                    e.Value = "    " + str;  //增加左边空白
                    // SelectionForeColor is set along with ForeColor so that the state colour
                    // stays the same when the row is selected.
                    Color c = _sysConfig.sysSet.ChlColorInfo.GetColor(color, false);
                    if (cell.Style.ForeColor != c)
                    {
                        cell.Style.ForeColor = c;
                        cell.Style.SelectionForeColor = c;
                    }

                    // Only the Protect, Run and Setting states get a log tooltip. Every other
                    // state clears it, so a message does not stay on the cell after the state
                    // changes.
                    if (chlItem.Chl.WorkTypee == WorkType.type.Protect || chlItem.Chl.WorkTypee == WorkType.type.Run
                        || chlItem.Chl.WorkTypee == WorkType.type.Setting)
                    {
                        string toolTip = string.Empty;
                        uint code = chlItem.Chl.PrtCode;
                        // PrtCode is looked up in one of three log tables: the Plus table, the 9S
                        // table, or the general table. An unknown code shows the undefined-log
                        // text followed by the code, in decimal for Plus and as eight hex digits
                        // otherwise.
                        if (DevType.IsPlus(chlItem.Chl.DevType))
                        {
                            if (DevLog.GetInstance().DicLogsPlus.ContainsKey(code))
                            {
                                toolTip = DevLog.GetInstance().DicLogsPlus[code].Text(code, _sysConfig.Language, chlItem.Chl.PrtValue);
                            }
                            else
                            {
                                toolTip = string.Format("{0}：{1}", Common.Resource.Resource.undefineLog, code);
                            }
                        }
                        else if (DevType.Is9S(chlItem.Chl.DevType))
                        {
                            if (DevLog.GetInstance().DicLogs9.ContainsKey(code))
                            {
                                DevLogItem logItem = DevLog.GetInstance().DicLogs9[code];
                                toolTip = string.Format("0x{0:X8} {1} {2}", logItem.LogCode, logItem.LogDescribe, logItem.Text(_sysConfig.Language));
                            }
                            else
                            {
                                toolTip = string.Format("{0}:0x{1:X8}", Common.Resource.Resource.undefineLog, code);
                            }
                        }
                        else
                        {
                            // For this table the log text also receives the channel's nCEng, nDEng
                            // and voltage. Its current is scaled by CurrStepRange alone, not by
                            // the range GetCurrRange picks.
                            if (DevLog.GetInstance().DicLogs.ContainsKey(code))
                            {
                                DevLogItem logItem = DevLog.GetInstance().DicLogs[code];
                                toolTip = string.Format("0x{0:X8} {1} {2}", logItem.LogCode, logItem.LogDescribe,
                                    logItem.Text(code, _sysConfig.Language, chlItem.Chl.nCEng, chlItem.Chl.nDEng,
                                    chlItem.Chl.Volt,
                                    chlItem.Chl.Curr / Unit.GetCurrScale(chlItem.Chl.CurrStepRange, chlItem.Chl.DevType)));
                            }
                            else
                            {
                                toolTip = string.Format("{0}:0x{1:X8}", Common.Resource.Resource.undefineLog, code);
                            }
                        }
                        cell.ToolTipText = toolTip;
                    }
                    else
                    {
                        cell.ToolTipText = string.Empty;
                    }
                }
                else if (col.ColType == ListParam.type.VOLT)
                {
                    // Voltage goes to the formatter without dividing by currScale, unlike the
                    // current-derived columns.
                    e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(chlItem.Chl.Volt.ToString(), false);
                }
                else if (col.ColType == ListParam.type.CURR)
                {
                    // Current and power are divided by the same currScale and formatted against
                    // currRange, so both follow the channel's active range.
                    e.Value = _sysConfig.SysUnit.ToDisplayCurrStr((chlItem.Chl.Curr / currScale).ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.POW)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayPowStr((chlItem.Chl.Pow / currScale).ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.CURR_RANGE)
                {
                    // CURR_RANGE shows the nominal range for CurrStepRange via Unit.GetCurrRange,
                    // and it is the only current column here that passes true as the last
                    // formatter argument.
                    e.Value = _sysConfig.SysUnit.ToDisplayCurrStr(Unit.GetCurrRange(chlItem.Chl.CurrStepRange).ToString(), currRange, true);
                }
                else if (col.ColType == ListParam.type.TIME)
                {
                    // Idle channels show zero time instead of the stored TestTime.
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr("0", Unit.type.TIME, 0f, true, 0);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr((double)chlItem.Chl.TestTime, Unit.type.TIME, 0f, true, 0);
                    }
                }
                else if (col.ColType == ListParam.type.TOTAL_TIME)
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr("0", Unit.type.TIME, 0f, true, 0);
                    }
                    else if (chlItem.Chl.TotalTime > 1099511627775L)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr("0", Unit.type.TIME, 0f, true, 0);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr((double)chlItem.Chl.TotalTime, Unit.type.TIME, 0f, true, 0);
                    }
                }
                else if (col.ColType == ListParam.type.CAPACITY)
                {
                    // CAPACITY, DCAP, CAP, CENG, DENG and ENG all follow one pattern: idle shows
                    // "0", and otherwise the raw value is divided by currScale and formatted
                    // against currRange.
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr((chlItem.Chl.CCap / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.DCAP)
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr((chlItem.Chl.DCap / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.CAP)
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr((chlItem.Chl.Cap / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.CENG)
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr((chlItem.Chl.CEng / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.DENG)
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr((chlItem.Chl.DEng / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.CAP_RATE)
                {
                    // The capacity rate is computed by the list item itself, using the system unit
                    // settings.
                    e.Value = chlItem.CapRate(_sysConfig.SysUnit);
                }
                else if (col.ColType == ListParam.type.ENG)
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr((chlItem.Chl.Eng / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.PLATE_VOLT)
                {
                    // With no aux channels, the plate voltage shows as zero.
                    if (chlItem.Chl.ListAuxChl.Count > 0)
                    {
                        // Plus devices take the value of the first aux channel of one of the three
                        // plate-voltage types, read as mV and converted to the base unit. If none
                        // matches, val stays 0. Other devices use the first aux channel's VoltF.
                        if (DevType.IsPlus(chlItem.Chl.DevType))
                        {
                            double val = 0;
                            foreach (AuxChl aux in chlItem.Chl.ListAuxChl)
                            {
                                if (aux.ChlType == ChlType.type.AUX_PVOLT || aux.ChlType == ChlType.type.AUX_PVOLT_ACIM || aux.ChlType == ChlType.type.AUX_PVOLT_ACIM_NEW)
                                {
                                    val = aux.Value;
                                    break;
                                }
                            }
                            e.Value = _sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(val, Unit.UnitIndex.mV),
                                Unit.type.VOLT, 1000f, false, 0);
                        }
                        else
                        {
                            e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(chlItem.Chl.ListAuxChl[0].VoltF.ToString(), false);
                        }
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayVoltStr("0", false);
                    }
                }
                else if (col.ColType == ListParam.type.PLATE_TEMP)
                {
                    // Plate temperature works like plate voltage. Plus devices take the first
                    // plate-temperature aux value, read as degrees C. Other devices take the first
                    // aux channel's Temp, and no aux channels shows zero.
                    if (chlItem.Chl.ListAuxChl.Count > 0)
                    {
                        double val = 0;
                        if (DevType.IsPlus(chlItem.Chl.DevType))
                        {
                            foreach (AuxChl aux in chlItem.Chl.ListAuxChl)
                            {
                                if (aux.ChlType == ChlType.type.AUX_PTEMP || aux.ChlType == ChlType.type.AUX_PTEMP_NEW)
                                {
                                    val = aux.Value;
                                    break;
                                }
                            }
                            e.Value = _sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(val, Unit.UnitIndex.C), Unit.type.TEMP, 1000f, false, 0);
                        }
                        else
                        {
                            val = chlItem.Chl.ListAuxChl[0].Temp;
                            e.Value = _sysConfig.SysUnit.ToDisplayValueStr(val, Unit.type.TEMP, 1000f, false, 0);
                        }
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr("0", false);
                    }
                }
                else if (col.ColType == ListParam.type.START_TIME)
                {
                    // Start time is shown exactly as stored on the list item, with no formatting.
                    e.Value = chlItem.StartTime;
                }
                else if (col.ColType == ListParam.type.FREE_TIME)
                {
                    // Free time is blank while the channel runs and only shows for stopped or idle
                    // channels.
                    if (chlItem.Chl.IsRunning)
                    {
                        e.Value = string.Empty;
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr((double)chlItem.FreeTime, Unit.type.TIME, 0f, true, 0);
                    }
                }
                else if (col.ColType == ListParam.type.STEP_NAME)
                {
                    // Only the file name part of the step path is shown; "C:\steps\a.xml" displays
                    // as "a.xml".
                    e.Value = Path.GetFileName(chlItem.StepName);
                }
                else if (col.ColType == ListParam.type.SN)
                {
                    e.Value = chlItem.SN;
                }
                else if (col.ColType == ListParam.type.CREATOR)
                {
                    e.Value = chlItem.Creator;
                }
                else if (col.ColType == ListParam.type.TEST_NAME)
                {
                    e.Value = chlItem.TestName;
                }
                else if (col.ColType == ListParam.type.OPEN_VOLT)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(chlItem.OpenVolt.ToString(), false);
                }
                else if (col.ColType == ListParam.type.PLAT_TIME_1)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayValueStr(chlItem.PlatTime1, Unit.type.TIME, 1000f, false, 0);
                }
                else if (col.ColType == ListParam.type.PLAT_CAP_1)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayCapStr(chlItem.PlatCap1.ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.PLAT_TIME_2)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayValueStr(chlItem.PlatTime2, Unit.type.TIME, 1000f, false, 0);
                }
                else if (col.ColType == ListParam.type.PLAT_CAP_2)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayCapStr(chlItem.PlatCap2.ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.PLAT_TIME_3)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayValueStr(chlItem.PlatTime3, Unit.type.TIME, 1000f, false, 0);
                }
                else if (col.ColType == ListParam.type.PLAT_CAP_3)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayCapStr(chlItem.PlatCap3.ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.END_CAP)
                {
                    // The END_CAP, END_VOLT and END_TIME results only show once the channel is no
                    // longer running.
                    if (!chlItem.Chl.IsRunning)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr(chlItem.EndCap.ToString(), currRange, false);
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (col.ColType == ListParam.type.END_VOLT)
                {
                    if (!chlItem.Chl.IsRunning)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(chlItem.EndVolt.ToString(), false);
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (col.ColType == ListParam.type.END_TIME)
                {
                    if (!chlItem.Chl.IsRunning)
                    {
                        e.Value = chlItem.EndTime;
                    }
                    else
                    {
                        // While running, END_TIME shows the current local clock time instead of a
                        // stored end time.
                        e.Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                else if (col.ColType == ListParam.type.MASS)
                {
                    // A null, empty or whitespace-only mass string shows as an empty cell.
                    if (!string.IsNullOrWhiteSpace(chlItem.BatteryMassStr))
                    {
                        e.Value = chlItem.BatteryMassStr;
                    }
                    else {
                        e.Value = "";
                    }
                    
                }
                else if (col.ColType == ListParam.type.MesMappingLOT)
                {
                    e.Value = chlItem.MesMappingLOT;
                }
                else if (col.ColType == ListParam.type.MesBatchID)
                {
                    e.Value = chlItem.MesBatchID;
                }
                else if (col.ColType == ListParam.type.MesCellID)
                {
                    e.Value = chlItem.MesCellID;
                }
                else if (col.ColType == ListParam.type.MesSamplNo)
                {
                    e.Value = chlItem.MesSamplNo;
                }
                else if (col.ColType == ListParam.type.MesLastCycleNo)
                {
                    e.Value = chlItem.MesLastCycleNo;
                }
                else if (col.ColType == ListParam.type.MesLastStepNo)
                {
                    e.Value = chlItem.MesLastStepNo;
                }
                else if (col.ColType == ListParam.type.QuavilorMesBindInfo)
                {
                    // A QuavilorMesBindInfoIsUer value of 2 shows Used, 1 shows Unused, and any
                    // other value shows blank.
                    e.Value = chlItem.QuavilorMesBindInfoIsUer == 2 ? Common.Resource.Resource.Used : chlItem.QuavilorMesBindInfoIsUer == 1 ? Common.Resource.Resource.Unused : "";
                }
            }
            catch (Exception ex)
            {
               
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Returns CurrStepRange unless it is 0, and in that case ChgParalRange. For example,
        /// CurrStepRange 0 with ChgParalRange 50 gives 50.
        /// </summary>
        private float GetCurrRange(Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            return chl.ChgParalRange;
        }

        //绘制图像
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Drawing errors are logged and swallowed, so a failed icon does not break painting of
            // the rest of the grid.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listChl.Count)
                {
                    return;
                }
                // Icons belong in the STATE column, so nothing is drawn while that column is
                // hidden.
                if (!_dicListCol[ListParam.type.STATE].Visible)
                {
                    return;
                }
                ListChlItem chlItem = _listChl[e.RowIndex];
                string strKey = string.Empty;
                // Checks run in priority order: offline or aux-offline (no icon), then MES lock,
                // then channel lock, then the work state. A locked channel therefore shows its
                // lock icon whatever its work state is.
                if (!chlItem.Chl.IsOnline || !chlItem.Chl.IsAuxOnline)
                {
                    strKey = string.Empty;
                }
                else if (chlItem.Chl.mesLocked)
                {
                    strKey = "mesLock";
                }
                else if (chlItem.Chl.Locked)
                {
                    strKey = "chlLock";
                }
                else
                {
                    if (chlItem.Chl.WorkTypee == WorkType.type.Idle)
                    {
                        strKey = "Finish";
                    }
                    else if (chlItem.Chl.WorkTypee == WorkType.type.Run)
                    {
                        if (chlItem.Chl.HaveReservePausePreTime)
                        {
                            strKey = "reservePausePreTime";
                        }
                        else if (chlItem.Chl.HaveReservePause)
                        {
                            strKey = "reservePause";
                        }
                        else
                        {
                            // No-step and dialog steps draw no icon at all.
                            if (chlItem.Chl.StepType == StepType.type.NONE ||   //无
                            chlItem.Chl.StepType == StepType.type.DIALOG)      //消息框 
                            {
                                return;
                            }
                            // The direction comes from the step type first (charge or discharge).
                            // Only for other step types does the sign of Curr decide, with zero or
                            // positive counting as charge.
                            bool isVgt = true;
                            if (StepType.IsCharge(chlItem.Chl.StepType))
                            {
                                isVgt = true;
                            }
                            else if (StepType.IsDisCharge(chlItem.Chl.StepType))
                            {
                                isVgt = false;
                            }
                            else if (chlItem.Chl.Curr >= 0)
                            {
                                isVgt = true;
                            }
                            else
                            {
                                isVgt = false;
                            }

                            if (isVgt)
                            {
                                // The key includes _runningImageIndex, so an index of 2 selects
                                // "Chg2"; changing the index between repaints swaps the frame
                                // drawn.
                                strKey = string.Format("Chg{0}", _runningImageIndex);
                            }
                            else
                            {
                                strKey = string.Format("DChg{0}", _runningImageIndex);
                            }

                        }
                    }
                    else if (chlItem.Chl.WorkTypee == WorkType.type.Wait)
                    {
                        // A waiting channel only gets an icon when a reserved pause is pending;
                        // otherwise the key stays empty and nothing is drawn.
                        if (chlItem.Chl.HaveReservePausePreTime)
                        {
                            strKey = "reservePausePreTime";
                        }
                        else if (chlItem.Chl.HaveReservePause)
                        {
                            strKey = "reservePause";
                        }
                    }
                    else if (chlItem.Chl.WorkTypee == WorkType.type.Stop)
                    {
                        strKey = "Stop";
                    }
                    else if (chlItem.Chl.WorkTypee == WorkType.type.Protect || chlItem.Chl.WorkTypee == WorkType.type.Setting)
                    {
                        strKey = "Protect";
                    }
                    else if (chlItem.Chl.WorkTypee == WorkType.type.Auxiliary)
                    {
                        // Auxiliary state shows the Protect icon only on even _runningImageIndex
                        // values, so the icon shows and hides as the index alternates.
                        if (_runningImageIndex % 2 == 0)
                        {
                            strKey = "Protect";
                        }
                    }
                    else if (chlItem.Chl.WorkTypee == WorkType.type.Pause || chlItem.Chl.WorkTypee == WorkType.type.Debug)
                    {
                        // A pending reserve-pause timeout makes the "reserve" icon show only on
                        // even indexes. The pre-time, reserve-pause and plain pause icons are
                        // checked after it, in that order.
                        if (chlItem.Chl.ReservePauseTimeOut > 0)
                        {
                            if (_runningImageIndex % 2 == 0)
                            {
                                strKey = "reserve";
                            }
                        }
                        else if (chlItem.Chl.HaveReservePausePreTime)
                        {
                            strKey = "reservePausePreTime";
                        }
                        else if (chlItem.Chl.HaveReservePause)
                        {
                            strKey = "reservePause";
                        }
                        else
                        {
                            strKey = "Pause";
                        }
                    }
                }

                // An empty key, or a key with no image in _imageList, means nothing is drawn for
                // the row.
                if (string.IsNullOrWhiteSpace(strKey))
                {
                    return;
                }
                if (!_imageList.Images.ContainsKey(strKey))
                {
                    return;
                }
                Image img = _imageList.Images[strKey];
                if (img != null)
                {
                    // The x position is the row's left edge plus a 2-pixel margin, the row header
                    // width, and the widths of the visible columns before STATE, minus the
                    // horizontal scroll. With a header of 40, preceding columns of 60 and 80, and
                    // a scroll of 30, that gives 0+2+40+60+80-30 = 152.
                    int startX = e.RowBounds.X + 2 + this.dataGridView.RowHeadersWidth;
                    // Column order is taken from _listParamOrder, not from the grid's display
                    // order. Only visible columns present in _dicListCol add their width.
                    foreach (ListParam.type col in _listParamOrder)
                    {
                        if (_dicListCol.ContainsKey(col))
                        {
                            if (_dicListCol[col].Visible)
                            {
                                if (col == ListParam.type.STATE)
                                {
                                    break;
                                }
                                startX += _dicListCol[col].Width;
                            }
                        }
                    }
                    startX -= this.dataGridView.HorizontalScrollingOffset;

                    // The 16x16 icon is centred vertically; a row at Y 100 with height 22 gives
                    // 100+11-8 = 103.
                    int startY = e.RowBounds.Y + e.RowBounds.Height / 2 - 8;
                    Rectangle rect = new Rectangle(startX, startY, 16, 16);
                    // The whole source image is scaled into the 16x16 rectangle, whatever its own
                    // size.
                    e.Graphics.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                }
            }
            catch (Exception ex)
            {
               
                LogFile.LogErr(ex.ToString());
            }
        }
        //获取表格中所有通道
        private List<Channel> LookForAllChl()
        {
            // Collects the channel of every grid row that maps into _listChl, adding each channel
            // once. On an exception the channels gathered so far are still sorted and returned.
            List<Channel> listChl = new List<Channel>();
            try
            {
                foreach (DataGridViewRow row in this.dataGridView.Rows)
                {
                    if (row.Index >= 0 && row.Index < _listChl.Count)
                    {
                        Channel chl = _listChl[row.Index].Chl;
                        if (!listChl.Contains(chl))
                        {
                            listChl.Add(chl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               
                LogFile.LogErr(ex.ToString());
            }
            // Results are sorted by DevID, then UnitID, then ChlID, so callers get device order
            // and not grid order.
            return listChl.OrderBy(table => table.DevID).ThenBy(table => table.UnitID).ThenBy(table => table.ChlID).ToList();
        }

        //获取表格中选择的通道
        private List<Channel> LookForSelectChl()
        {
            List<Channel> listChl = new List<Channel>();
            try
            {
                // SelectedCells can hold several cells from one row, and the Contains check makes
                // each channel appear only once.
                foreach (DataGridViewCell cell in this.dataGridView.SelectedCells)
                {
                    if (cell.RowIndex >= 0 && cell.RowIndex < _listChl.Count)
                    {
                        Channel chl = _listChl[cell.RowIndex].Chl;
                        if (!listChl.Contains(chl))
                        {
                            listChl.Add(chl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               
                LogFile.LogErr(ex.ToString());
            }
            return listChl.OrderBy(table => table.DevID).ThenBy(table => table.UnitID).ThenBy(table => table.ChlID).ToList();
        }
        /// <summary>
        /// Same walk as LookForSelectChl, but returns the list items themselves, deduplicated,
        /// sorted through their Chl IDs, and public to other code.
        /// </summary>
        public List<ListChlItem> LookForSelectChlItem()
        {
            List<ListChlItem> listChl = new List<ListChlItem>();
            try
            {
                foreach (DataGridViewCell cell in this.dataGridView.SelectedCells)
                {
                    if (cell.RowIndex >= 0 && cell.RowIndex < _listChl.Count)
                    {
                        ListChlItem chlitem = _listChl[cell.RowIndex];
                        if (!listChl.Contains(chlitem))
                        {
                            listChl.Add(chlitem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               
                LogFile.LogErr(ex.ToString());
            }
            return listChl.OrderBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
        }
        //获取表格中光标所在行通道
        private Channel LookForCurrChl()
        {
            Channel currChl = null;
            // The current cell counts only if it is also selected. Otherwise the first channel of
            // the sorted selection, the one with the lowest DevID, UnitID and ChlID, is used, and
            // the result is null when nothing is selected.
            if (this.dataGridView.CurrentCell != null && this.dataGridView.CurrentCell.Selected)
            {
                if (this.dataGridView.CurrentCell.RowIndex >= 0 && this.dataGridView.CurrentCell.RowIndex < _listChl.Count)
                {
                    currChl = _listChl[this.dataGridView.CurrentCell.RowIndex].Chl;
                }
            }

            if (currChl == null)
            {
                List<Channel> listChl = LookForSelectChl();
                if (listChl.Count > 0)
                {
                    currChl = listChl[0];
                }
            }
            return currChl;
        }
    }
}
