/*
 * Handles mouse clicks on the channel grid and supplies custom sort orders for the channel list.
 * The sort helpers build new ordered lists from _listChl, break ties by device, unit and channel
 * ID, and return them to the caller. Header clicks select a whole column or row, and add to the
 * existing selection only while Ctrl alone is held. Right clicks pick one of several context menus
 * from the column types of the selected cells. A left click on the error column's left strip shows
 * a message box with the channel's fault log text or its reserved-pause details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Common;
using BTSDALib;

namespace BTS
{
    public partial class ViewList : Form
    {
        #region 自定义排序

        /// <summary>
        /// 按辅助电压排序
        /// </summary>
        private List<ListChlItem> SortByAuxVolt(bool bAsc)
        {
            // The empty list is always replaced by one of the query results below.
            List<ListChlItem> NewTemp = new List<ListChlItem>();
            if (bAsc)
            {
                // Channels with no auxiliary channel are dropped because the first auxiliary
                // channel's VoltF is the key, so the result can be shorter than _listChl. Equal
                // voltages fall back to DevID, UnitID and ChlID, all ascending.
                NewTemp = _listChl.Where(table => table.Chl.ListAuxChl.Count > 0).OrderBy(table => table.Chl.ListAuxChl[0].VoltF).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                // Only the primary key is reversed; the tie-breakers stay ascending, so equal
                // voltages keep the same device, unit and channel order as in the ascending sort.
                NewTemp = _listChl.Where(table => table.Chl.ListAuxChl.Count > 0).OrderByDescending(table => table.Chl.ListAuxChl[0].VoltF).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return NewTemp;
        }
        /// <summary>
        /// 按辅助温度排序
        /// </summary>
        private List<ListChlItem> SortByAuxTemp(bool bAsc)
        {
            List<ListChlItem> NewTemp = new List<ListChlItem>();
            if (bAsc)
            {
                // Uses the same filter and tie-breaking as SortByAuxVolt, keyed on the first
                // auxiliary channel's Temp.
                NewTemp = _listChl.Where(table => table.Chl.ListAuxChl.Count > 0).OrderBy(table => table.Chl.ListAuxChl[0].Temp).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                NewTemp = _listChl.Where(table => table.Chl.ListAuxChl.Count > 0).OrderByDescending(table => table.Chl.ListAuxChl[0].Temp).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return NewTemp;
        }
        /// <summary>
        /// 电池质量，由小到大或者由大到小
        /// </summary>
        private List<ListChlItem> SortByBatteryMass(bool bAsc)
        {
            //暂时用string类型排序

            List<ListChlItem> NewTemp = new List<ListChlItem>();
            if (bAsc)
            {
                // Masses compare as strings, not numbers, so "10.5" sorts before "9.2" in
                // ascending order. Every channel is kept, unlike in the auxiliary sorts.
                NewTemp = _listChl.OrderBy(table => table.BatteryMassStr)
                     .ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                NewTemp = _listChl.OrderByDescending(table => table.BatteryMassStr)
                     .ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return NewTemp;
        }

        #endregion

        #region 表头列点击事件

        /// <summary>
        /// datagridview 列表头鼠标点击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A left click selects every cell of the clicked column. Other cells are deselected
            // unless Ctrl alone is held, which extends the current selection; Ctrl combined with
            // another modifier does not equal Keys.Control and so clears it.
            if (e.Button == MouseButtons.Left)
            {
                foreach (DataGridViewRow row in this.dataGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex == e.ColumnIndex)
                        {
                            cell.Selected = true;
                        }
                        else if (Control.ModifierKeys != Keys.Control)
                        {
                            cell.Selected = false;
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                //处理鼠标右击操作
                this._menuHead.Show(MousePosition.X, MousePosition.Y);
            }
        }
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        //参考 DataGridViewNF ColumnHeaderMouseClick
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //处理鼠标右击操作
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                // Each flag stays true only if every selected cell lies in a ListParamCol of the
                // matching type, and one other cell clears it. With no selected cells both flags
                // stay true, and the barcode menu is shown.
                Boolean data = true;
                Boolean scanData = true;
                foreach (DataGridViewCell cells in this.dataGridView.SelectedCells)
                {
                    // Columns that are not ListParamCol give null and clear both flags.
                    var dgcolumns = this.dataGridView.Columns[cells.ColumnIndex] as ListParamCol;
                    if (dgcolumns != null)
                    {
                        if (dgcolumns.ColType != ListParam.type.写上限压参数量)
                        {
                            data = false;
                        }
                        if (dgcolumns.ColType != ListParam.type.拓普测试画面条形码)
                        {
                            scanData = false;
                        }
                    }
                    else
                    {
                        data = false;
                        scanData = false;
                    }
                }
                // Both flags can be true only for an empty selection, and then the first menu
                // wins. Mixed or other selections get the channel view menu.
                if (data)
                {
                    this.contextMenuStripBarcode.Show(MousePosition.X, MousePosition.Y);
                }
                else if (scanData)
                {
                    this.contextMenuStripScanBarcode.Show(MousePosition.X, MousePosition.Y);
                }
                else
                {
                    this._contextMenuStripChlView.Show(MousePosition.X, MousePosition.Y);
                }

            }
            else if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Left)
            {
                //处理鼠标左击操作
                if (e.RowIndex >= this._listChl.Count) return;

                // The row index maps directly into _listChl, which is why it was checked against
                // the list's count first.
                Channel chl = this._listChl[e.RowIndex].Chl;

                // Only the error column reacts to a left click; clicks on other columns do nothing
                // here.
                if (e.ColumnIndex == this._dicListCol[ListParam.type.错误].Index)
                {
                    //错误信息
                    Rectangle re = this.dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    // Only a click inside the cell's leftmost 18 pixels, at full cell height,
                    // opens a message.
                    Rectangle imgRe = new Rectangle(re.X, re.Y, 18, re.Height);

                    Point point = MousePosition;
                    // MousePosition is in screen coordinates, so it is converted to grid client
                    // coordinates to match the rectangle from GetCellDisplayRectangle.
                    Point p = this.dataGridView.PointToClient(point);
                    if (imgRe.Contains(p))
                    {
                        // These three work types show the fault log text; any other state shows
                        // reserved-pause details instead.
                        if (chl.WorkTypee == WorkType.type.故障 || chl.WorkTypee == WorkType.type.设置驱动 || chl.WorkTypee == WorkType.type.设备失能)
                        {
                            //故障信息框
                            string strInfo = string.Empty;
                            UInt32 log = chl.PrtCode;//处理错误结果
                            // The log dictionary and the text format depend on the device family:
                            // Plus, 9S, or all others.
                            if (DevType.IsPlus(chl.DevType))
                            {
                                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(log))
                                {
                                    strInfo = DevLog.GetInstance().DicLogsPlus[log].Text(log, this._sysConfig.Language, chl.PrtValue, SystemSet.StartMode.正常启动);
                                }
                                else
                                {
                                    // The Plus fallback prints the code in decimal, while the
                                    // other two families print it as eight hex digits, so 26
                                    // becomes 0x0000001A.
                                    strInfo = string.Format("{0}：{1}", Common.Resource.Resource.undefineLog, log);
                                }
                            }
                            else if (DevType.Is9S(chl.DevType))
                            {
                                if (DevLog.GetInstance().DicLogs9.ContainsKey(log))
                                {
                                    DevLogItem plog = DevLog.GetInstance().DicLogs9[log];
                                    strInfo = string.Format("0x{0:X8} {1} {2}", plog.LogCode, plog.LogDescribe, plog.Text(this._sysConfig.Language));
                                }
                                else
                                {
                                    strInfo = string.Format("{0}:0x{1:X8}", Common.Resource.Resource.undefineLog, log);
                                }
                            }
                            else
                            {
                                if (DevLog.GetInstance().DicLogs.ContainsKey(log))
                                {
                                    DevLogItem bslog = DevLog.GetInstance().DicLogs[log];
                                    // The current is divided by the scale for its current range
                                    // before it is passed for the log text.
                                    strInfo = string.Format("0x{0:X8} {1} {2}", bslog.LogCode, bslog.LogDescribe, bslog.Text(log, this._sysConfig.Language, chl.nCEng, chl.nDEng, chl.Volt, chl.Curr / Unit.GetCurrScale(chl.CurrStepRange, chl.DevType), true, WorkType.type.未知, SystemSet.StartMode.正常启动));
                                }
                                else
                                {
                                    strInfo = string.Format("{0}:0x{1:X8}", Common.Resource.Resource.undefineLog, log);
                                }
                            }
                            MessageBox.Show(strInfo);
                        }
                        else
                        {
                            if (chl.HaveReservePause)
                            {
                                //预约程序
                                ReservePause.ReservePauseStepOrCycle roc = new Common.ReservePause.ReservePauseStepOrCycle();

                                roc.StepID = (uint)chl.ReservePauseStep; //当前搁置的工步
                                roc.CycleID = chl.ReservePauseCycle; //当前搁置的循环

                                // A step of 0 or 65535 is not shown, and the cycle check runs
                                // instead. Whichever message is shown ends the handler.
                                if ((chl.ReservePauseStep != 0) && (chl.ReservePauseStep != 65535))
                                {
                                    MessageBox.Show(string.Format("{0}:{1}", Common.Resource.Resource.ReservePauseStepID, roc.StepIDStr));
                                    return;
                                }
                                else if ((chl.ReservePauseCycle >= 0) && (chl.ReservePauseCycle != 0xFFFFFFFF))
                                {
                                    MessageBox.Show(string.Format("{0}:{1}", Common.Resource.Resource.ReservePauseCycleID, roc.CycleIDDisplay));
                                    return;
                                }
                            }
                            else
                            {
                                if (chl.IsReservePauseTimeOut)
                                {
                                    // 新公式显示
                                    if (chl.Dev != null && chl.Dev.EnableFreeTime)
                                    {
                                        // With free time enabled, ReservePauseTime is read as
                                        // seconds since 1970-01-01, so 60 gives 00:01:00 on that
                                        // day. The elapsed pause is the span from then to now, in
                                        // milliseconds.
                                        DateTime startTime = new DateTime(1970, 1, 1).AddSeconds((double)chl.ReservePauseTime);
                                        double pauseExist = (DateTime.Now - startTime).TotalMilliseconds;

                                        // The date format puts colons between year, month and day
                                        // as well as between the time parts.
                                        MessageBox.Show(string.Format("{0}:{1},{2}:{3},{4}:{5}", Common.Resource.Resource.pauseTime, startTime.ToString("yyyy:MM:dd HH:mm:ss"),
                                            Common.Resource.Resource.reservePauseTimeOut,
                                            SystemUnit.SetTimeDispaly(chl.ReservePauseTimeOut, false, true),
                                            Common.Resource.Resource.pauseTimeExist, SystemUnit.SetTimeDispaly(pauseExist, false, true)));
                                    }
                                    else
                                    {
                                        // Otherwise ReservePauseTime is read as elapsed
                                        // milliseconds. The start time is now minus that span, and
                                        // the same value is shown as the time elapsed.
                                        string endTime = DateTime.Now.AddMilliseconds(-chl.ReservePauseTime).ToString("yyyy:MM:dd HH:mm:ss");

                                        MessageBox.Show(string.Format("{0}:{1},{2}:{3},{4}:{5}", Common.Resource.Resource.pauseTime, endTime,
                                            Common.Resource.Resource.reservePauseTimeOut,
                                            SystemUnit.SetTimeDispaly(chl.ReservePauseTimeOut, false, true),
                                            Common.Resource.Resource.pauseTimeExist,
                                            SystemUnit.SetTimeDispaly(chl.ReservePauseTime, false, true)));
                                    }
                                }
                                else if (chl.HaveReservePausePreTime)
                                {
                                    Step dcStep = StepHelper.GetStep(chl, chl.SvrIP, this._sysConfig.sysSet.HideCtrlStepID, null);
                                    // StepID counts from 1, so step 3 maps to list index 2. An
                                    // index outside the step list, or an empty preset, ends the
                                    // handler without a message.
                                    int curIndx = (int)chl.StepID - 1; //当前工步
                                    if (curIndx < 0 || curIndx >= dcStep.ListStep.Count)
                                        return;
                                    StepItem curStepItem = dcStep.ListStep[curIndx];
                                    if (string.IsNullOrWhiteSpace(curStepItem.Prt.PresetReserveTimePause) == true)
                                        return;
                                    // The preset value is passed with a scale of 1000 in time
                                    // units for display.
                                    MessageBox.Show(string.Format(Common.Resource.ResourceN.PresetReserveTimePauseTip, curStepItem.StepID,
                                        StepType.Text(curStepItem.StepTypee),
                                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.PresetReserveTimePause, Unit.UnitIndex.时间, 1000f, true)));
                                }
                            }
                        }
                    }
                }
            }
        }

        private void dataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click with no current cell still offers the channel view menu;
                // CellMouseClick handles right clicks on cells.
                if (this.dataGridView.CurrentCell == null)
                {
                    this._contextMenuStripChlView.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }
        private void dataGridView_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Selects every cell of the clicked row for any mouse button, using the same Ctrl rule
            // as the column header handler.
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.RowIndex == e.RowIndex)
                    {
                        cell.Selected = true;
                    }
                    else if (Control.ModifierKeys != Keys.Control)
                    {
                        cell.Selected = false;
                    }
                }
            }
        }
        #endregion
    }
}
