/*
 * Builds and runs the right-click menus of a fixture status grid. It shows open and close items
 * for bed, vacuum, light-bag and spray from PLC status bits, sends bed and N2 control commands,
 * opens abnormal-hint windows, and changes a fixture's line mode and progress through dialogs.
 * Every action starts from LookForSelectedFixs, which turns the selected grid cells into a sorted
 * list of distinct fixtures. A fixture maps to a device and a slot through FixCountEachDev, and
 * only slots 0 to 3 are handled. The ListFix field links the tray-retest dialog to its log
 * callback, which resets fixture progress.
 */
using AutoLine;
using Common;
using static Common.AutoLinePlusConfig;
using Common.Resource;
using static Common.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        #region//右键菜单N2机械手
        /// <summary>
        /// Hides every item, then tries four tiers in order, each gated by bExit. First, a single
        /// selected cell in a typed column offers only the item that would change that status.
        /// Second, a single selected fixture gets its bed item by state, plus the vacuum and
        /// light-bag items outside the four aging start modes. Third, cells all in one typed column
        /// get both items of that pair. Last, any other case shows every item. Setting e.Cancel
        /// keeps the menu from opening.
        /// </summary>
        private void contextMenuStripN2Bed_Opening(object sender, CancelEventArgs e)
        {
            MenuItemOpenBed.Visible = false;
            MenuItemCloseBed.Visible = false;
            MenuItemOpenHighVacuum.Visible = false;
            MenuItemCloseHighVacuum.Visible = false;
            MenuItemOpenLowVacuum.Visible = false;
            MenuItemCloseLowVacuum.Visible = false;
            MenuItemOpenSlight.Visible = false;
            MenuItemCloseSlight.Visible = false;
            MenuItemManualSpray.Visible = false;
            List<FixtureStatus> ListFix = LookForSelectedFixs();
            bool bExit = false;
            // The single-cell tier needs exactly one selected cell. If that cell's column is not a
            // FixDataGridViewCol, or its type matches no branch, bExit stays false and the next
            // tier runs.
            if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
            {
                if (ListFix.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                FixtureStatus fix = ListFix[0];
                // Slot inside the device, counted from zero. With FixCountEachDev = 6 and
                // FixtureID 9, the index is 8, so the slot is 8 % 6 = 2 and the device is 8 / 6 +
                // 1 = 2.
                int solt = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                // Only slots 0 to 3 have N2 status bits here, so the menu is cancelled for the
                // other slots.
                if (solt >= 4)
                {
                    e.Cancel = true;
                    return;
                }
                ushort devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                Device dev = _autoLine.Client.LookForDev(DeviceType, devID);
                // The menu is cancelled when the device is unknown to the client or the fixture is
                // offline, because no status bits can be read.
                if (dev == null || !_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    e.Cancel = true;
                    return;
                }

                DataGridViewColumn cell = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex];
                FixDataGridViewCol fixDGVcol = cell as FixDataGridViewCol;
                if (fixDGVcol != null)
                {
                    if (fixDGVcol.ColType == PlcStatus.type.SingleBed)
                    {
                        bExit = true;
                        // Each status type is a base value plus the slot, so slot 2 reads
                        // OpenPress + 2 and ClosePress + 2. The bed counts as closed only when
                        // OpenPress is clear and ClosePress is set, and then only Open is offered.
                        if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + solt)) &&
                            dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + solt)))
                        {
                            MenuItemOpenBed.Visible = true;
                        }
                        else if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + solt)) &&
                             !dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + solt)))
                        {
                            MenuItemCloseBed.Visible = true;
                            // In the open state only Close is offered, and SetN2CloseBedEnable
                            // decides whether it is enabled for this slot.
                            SetN2CloseBedEnable(MenuItemCloseBed, dev.PlcStatusN2, solt);
                        }
                        else
                        {
                            // When both bits are equal the bed position is unclear, so no menu is
                            // shown at all.
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (fixDGVcol.ColType == PlcStatus.type.HighVacuum)       //N2
                    {
                        bExit = true;
                        // A set bit means the vacuum is on, so only the item that switches it off
                        // is shown, and the reverse when the bit is clear.
                        if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.HighVacuum + solt)))
                        {
                            MenuItemCloseHighVacuum.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenHighVacuum.Visible = true;
                        }
                    }
                    else if (fixDGVcol.ColType == PlcStatus.type.LowVacuum)       //N2
                    {
                        bExit = true;
                        if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.LowVacuum + solt)))
                        {
                            MenuItemCloseLowVacuum.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenLowVacuum.Visible = true;
                        }
                    }
                    else if (fixDGVcol.ColType == PlcStatus.type.LightBag)     //N2
                    {
                        bExit = true;
                        if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.LightBag + solt)))
                        {
                            MenuItemCloseSlight.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenSlight.Visible = true;
                        }
                    }
                    // This is a separate if rather than another else-if, but a column has one
                    // ColType, so at most one branch matches. A tray-status column offers only
                    // manual spray.
                    if (fixDGVcol.ColType == PlcStatus.type.TrayStatus)
                    {
                        bExit = true;
                        MenuItemManualSpray.Visible = true;
                    }
                }
            }
            // This tier is reached when the cell tier found nothing, for example several cells in
            // one fixture row, or one cell in an untyped column.
            if (!bExit && ListFix.Count == 1)
            {
                FixtureStatus fix = ListFix[0];
                int solt = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (solt >= 4)
                {
                    e.Cancel = true;
                    return;
                }
                // The device id goes through a byte cast here, while the cell tier uses a ushort
                // cast.
                ushort devID = (byte)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                Device dev = _autoLine.Client.LookForDev(DeviceType, devID);
                if (dev == null || !_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    e.Cancel = true;
                    return;
                }
                // From here on the menu always opens. If the bed bits are equal, no bed item is
                // shown, but the vacuum and light-bag items can still appear.
                bExit = true;
                if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + solt)) &&
                    dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + solt)))
                {
                    MenuItemOpenBed.Visible = true;
                }
                else if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + solt)) &&
                     !dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + solt)))
                {
                    MenuItemCloseBed.Visible = true;
                    SetN2CloseBedEnable(MenuItemCloseBed, dev.PlcStatusN2, solt);
                }
                // In the Aging352, MaAging352, Aging320 and L52Aging320 start modes only bed items
                // are offered. Every other start mode also gets the vacuum and light-bag items for
                // this slot.
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.Aging352 &&
                    _sysConfig.sysSet.StartModee != SystemSet.StartMode.MaAging352 &&
                    _sysConfig.sysSet.StartModee != SystemSet.StartMode.Aging320 &&
                    _sysConfig.sysSet.StartModee != SystemSet.StartMode.L52Aging320)
                {
                    if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.HighVacuum + solt)))
                    {
                        MenuItemCloseHighVacuum.Visible = true;
                    }
                    else
                    {
                        MenuItemOpenHighVacuum.Visible = true;
                    }
                    if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.LowVacuum + solt)))
                    {
                        MenuItemCloseLowVacuum.Visible = true;
                    }
                    else
                    {
                        MenuItemOpenLowVacuum.Visible = true;
                    }
                    if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.LightBag + solt)))
                    {
                        MenuItemCloseSlight.Visible = true;
                    }
                    else
                    {
                        MenuItemOpenSlight.Visible = true;
                    }
                }
            }
            if (!bExit)
            {
                // Checks whether every selected cell is in the same column. lastIndex = -1 marks
                // that no cell has been seen yet, and the loop stops at the first cell in a
                // different column.
                bool bSameCol = true;
                int lastIndex = -1;
                foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
                {
                    if (lastIndex == -1)
                        lastIndex = cell.ColumnIndex;
                    else if (lastIndex != cell.ColumnIndex)
                    {
                        bSameCol = false;
                        break;
                    }
                }
                if (bSameCol)
                {
                    DataGridViewColumn cell = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex];
                    FixDataGridViewCol fixDGVcol = cell as FixDataGridViewCol;
                    if (fixDGVcol != null)
                    {
                        // With several fixtures selected their states can differ, so both items of
                        // the pair are shown. Close is enabled with an empty tooltip, which clears
                        // what SetN2CloseBedEnable may have set on an earlier opening.
                        if (fixDGVcol.ColType == PlcStatus.type.SingleBed)
                        {
                            bExit = true;
                            MenuItemOpenBed.Visible = true;
                            MenuItemCloseBed.Visible = true;
                            MenuItemCloseBed.Enabled = true;
                            MenuItemCloseBed.ToolTipText = "";
                        }
                        else if (fixDGVcol.ColType == PlcStatus.type.HighVacuum)       //N2
                        {
                            bExit = true;
                            MenuItemOpenHighVacuum.Visible = true;
                            MenuItemCloseHighVacuum.Visible = true;
                        }
                        else if (fixDGVcol.ColType == PlcStatus.type.LowVacuum)       //N2
                        {
                            bExit = true;
                            MenuItemOpenLowVacuum.Visible = true;
                            MenuItemCloseLowVacuum.Visible = true;
                        }
                        else if (fixDGVcol.ColType == PlcStatus.type.LightBag)     //N2
                        {
                            bExit = true;
                            MenuItemOpenSlight.Visible = true;
                            MenuItemCloseSlight.Visible = true;
                        }
                    }
                }
            }
            // The fallback: mixed columns, or a column type none of the tiers handle. It shows
            // every bed item and, outside the four aging start modes, the vacuum and light-bag
            // items too.
            if (!bExit)
            {
                //防止判断有遗漏
                MenuItemOpenBed.Visible = true;
                MenuItemCloseBed.Visible = true;
                MenuItemCloseBed.Enabled = true;
                MenuItemCloseBed.ToolTipText = "";
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.Aging352 &&
                    _sysConfig.sysSet.StartModee != SystemSet.StartMode.MaAging352 &&
                    _sysConfig.sysSet.StartModee != SystemSet.StartMode.Aging320 &&
                    _sysConfig.sysSet.StartModee != SystemSet.StartMode.L52Aging320)
                {
                    MenuItemOpenHighVacuum.Visible = true;
                    MenuItemCloseHighVacuum.Visible = true;
                    MenuItemOpenLowVacuum.Visible = true;
                    MenuItemCloseLowVacuum.Visible = true;
                    MenuItemOpenSlight.Visible = true;
                    MenuItemCloseSlight.Visible = true;
                }
            }
        }


        /// <summary>
        /// contextMenuRunDisable_Opening:右键菜单打开需要判断是否有通道正在运行。
        /// 增加限制条件，不允许操作机械手，按钮放开，光幕，压力
        /// </summary>
        private void contextMenuRunDisable_Opening()
        {
            //需要判断运行限制
            if (!_autoLine.Config.JudgeOperatPress)
                return;
            // When JudgeOperatPress is on, every item of contextMenuStripBed is disabled with a
            // reason tooltip if any selected fixture cannot yet be judged or has a channel in a
            // blocking state.
            string strHint = string.Empty;
            string strPrefix = string.Empty;
            List<FixtureStatus> ListFix = this.LookForSelectedFixs();
            foreach (var item in ListFix)
            {
                // A device online for under 10 seconds cannot be judged yet. This break leaves the
                // fixture loop, so fixtures after it are not checked.
                if ((DateTime.Now - item.DevStartOnlineTime).TotalSeconds < 10)
                {
                    this.GetFixPrefix(item.FixtureID, out strPrefix);
                    strHint = string.Format("{0} 离设备刚上线间隔时间{1}秒，因不足10秒，暂无法判断通道是否运行中", strPrefix,
                        (int)(DateTime.Now - item.DevStartOnlineTime).TotalSeconds); break;
                }
                // Checks each configured channel of the fixture. A missing channel is skipped. The
                // breaks below leave only this channel loop, so later fixtures are still checked
                // and a later match replaces the hint.
                foreach (var cfg in this._autoLine.Config.GetChlConfig(item.FixtureID - 1))
                {
                    var chl = this._autoLine.LookForChl(item.FixtureID, cfg, false);
                    if (chl == null)
                        continue;
                    // WaitProtected, Protected, Stop and Working each block the operation, each
                    // with its own hint text.
                    if (chl.WorkTypee == WorkType.type.WaitProtected || chl.WorkTypee == WorkType.type.Protected)
                    {
                        this.GetFixPrefix(item.FixtureID, out strPrefix);
                        strHint = string.Format("{0} 有通道处于保护状态,禁止操作", strPrefix); break;
                    }
                    if (chl.WorkTypee == WorkType.type.Stop)
                    {
                        this.GetFixPrefix(item.FixtureID, out strPrefix);
                        strHint = string.Format("{0} 有通道处于停止状态,禁止操作", strPrefix); break;
                    }
                    if (chl.WorkTypee == WorkType.type.Working)
                    {
                        this.GetFixPrefix(item.FixtureID, out strPrefix);
                        strHint = string.Format("{0} 有通道处于运行状态,禁止操作", strPrefix); break;
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(strHint))
            {
                // Every item is disabled and given the hint as its tooltip. When no hint was set,
                // the items are left unchanged.
                foreach (ToolStripMenuItem item in this.contextMenuStripBed.Items)
                {
                    item.Enabled = false;
                    item.ToolTipText = strHint;
                }
            }
        }

        /// <summary>
        /// Collects the fixtures behind the visible selected cells through RowIndexToFixIndex.
        /// Indexes outside ListFixStatus are dropped and duplicates are removed. For example, cells
        /// that map to fixtures 5, 2 and 5 return [2, 5].
        /// </summary>
        private List<FixtureStatus> LookForSelectedFixs()
        {
            List<FixtureStatus> ListFix = new List<FixtureStatus>();
            foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
            {
                if (cell.Visible)
                {
                    int fixIndex = RowIndexToFixIndex(cell.RowIndex);
                    // Guards against row indexes that map outside the fixture list, such as -1
                    // from RowIndexToFixIndex.
                    if (fixIndex < 0 || fixIndex >= _autoLine.ListFixStatus.Count)
                        continue;
                    if (!ListFix.Contains(_autoLine.ListFixStatus[fixIndex]))
                        ListFix.Add(_autoLine.ListFixStatus[fixIndex]);
                }
            }
            // Sorted by FixtureID so that every caller handles fixtures in ascending id order, and
            // ListFix[0] is the lowest id.
            if (ListFix.Count > 0)
            {
                return ListFix.OrderBy<FixtureStatus, int>(table => { return table.FixtureID; }).ToList<FixtureStatus>();
            }
            return ListFix;
        }
        /// <summary>
        /// Sends an open command for each selected fixture whose bed is in the closed state.
        /// Offline fixtures, other bed states and slots 4 and up are logged or skipped one fixture
        /// at a time, so one failure does not stop the rest.
        /// </summary>
        private void OpenN2Bed()
        {
            List<FixtureStatus> ListFix = LookForSelectedFixs();
            foreach (FixtureStatus fix in ListFix)
            {
                if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    OutPut(fix.FixtureID, string.Format(Resource.OpenPressFailed), Common.Log.Leaver.Warning);
                    continue;
                }
                int i = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                // Slots 4 and up are skipped without any log entry.
                if (i >= 4)
                {
                    continue;
                }
                ushort devID = (byte)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                Device dev = _autoLine.Client.LookForDev(DeviceType, devID);
                if (dev == null)
                    continue;

                // Open is sent only from the clear state OpenPress clear and ClosePress set. An
                // already open bed and an unclear bed each get their own warning and no command.
                if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + i)) == false &&
                    dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + i)) == true)   //在原位关闭状态，打开
                {
                    List<Channel> ListChls = _autoLine.GetFixChl(fix);
                    // The fixture's channels are stopped first. ListChls[0] needs the fixture to
                    // have at least one channel.
                    ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _autoLine.Client, ListChls[0], ListChls, false, false);

                    // Blocks the calling thread for half a second between the stop request and the
                    // open command.
                    Thread.Sleep(500);

                    OutPut(fix.FixtureID, string.Format(Resource1.SdOpPressCom, i + 1), Common.Log.Leaver.Client);
                    // Bed numbers on the wire start at 1, so slot 2 is sent as bed 3. true means
                    // open.
                    _autoLine.Client.SendBedOpenClose(DeviceType, devID, (byte)(i + 1), true);
                }
                else if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + i)) == true &&
                    dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + i)) == false)   //在原位打开状态
                {
                    OutPut(fix.FixtureID, string.Format(Resource.OpenNoSendOpCommand), Common.Log.Leaver.Warning);
                }
                else
                {
                    OutPut(fix.FixtureID, string.Format(Resource.StartNoSendOpCommand), Common.Log.Leaver.Warning);
                }
            }
        }
        /// <summary>
        /// The mirror of OpenN2Bed. Close is sent only from the clear open state, and only after
        /// two more per-slot status bits are both set.
        /// </summary>
        private void CloseN2Bed()
        {
            List<FixtureStatus> ListFix = LookForSelectedFixs();
            foreach (FixtureStatus fix in ListFix)
            {
                if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    OutPut(fix.FixtureID, string.Format(Resource.ClaClosPressFail), Common.Log.Leaver.Warning);
                    continue;
                }
                int i = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (i >= 4)
                    continue;
                ushort devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);

                Device dev = _autoLine.Client.LookForDev(DeviceType, devID);
                if (dev == null)
                    continue;
                if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + i)) == true &&
                    dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + i)) == false)   //在原位打开状态，关闭
                {
                    // These two status bits sit at base TMRx0_51_48 and base TMRx0_51_0, each plus
                    // the slot. If either is clear, the reason is logged and nothing is sent for
                    // this fixture.
                    if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType.TMRx0_51_48 + i)) == false)
                    {
                        OutPut(fix.FixtureID, string.Format(Resource1.SendClsPressNoTray, i + 1), Common.Log.Leaver.Client);
                        continue;
                    }
                    if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType.TMRx0_51_0 + i)) == false)
                    {
                        OutPut(fix.FixtureID, string.Format(Resource1.SendClsPressNoPlace, i + 1), Common.Log.Leaver.Client);
                        continue;
                    }
                    OutPut(fix.FixtureID, string.Format(Resource1.SendMaClsPreCmd, i + 1), Common.Log.Leaver.Client);
                    // false selects close. The bed number is the slot plus 1, as in OpenN2Bed.
                    _autoLine.Client.SendBedOpenClose(DeviceType, devID, (byte)(i + 1), false);
                }
                else if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.OpenPress + i)) == false &&
                    dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)Device.PlcStatus24Ch.StatusType.ClosePress + i)) == true)   //在原位关闭状态
                {
                    OutPut(fix.FixtureID, string.Format(Resource.CloseNoSendClsCmd), Common.Log.Leaver.Warning);
                }
                else
                {
                    OutPut(fix.FixtureID, string.Format(Resource.StartNoSendClsCmd), Common.Log.Leaver.Warning);
                }
            }
        }

        /// <summary>
        /// Sends a manual control command for one N2 function, such as vacuum or light bag, to each
        /// selected fixture. statusType is the base status bit and ctrlType the command. The
        /// command is sent only when it would change the current bit: set bit with close, or clear
        /// bit with open. A request that matches the current state is logged as a warning.
        /// </summary>
        private void SendN2BedCtrl(Common.Device.PlcStatus24Ch.StatusType statusType, Common.PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen)
        {
            // CheckBedOpera gates the whole batch. When it returns false, nothing is sent and
            // nothing is logged here.
            if (!CheckBedOpera())
                return;
            List<FixtureStatus> ListFix = LookForSelectedFixs();
            // tips is the open or close word that fills the log messages.
            string tips = Resource.Open;
            if (!bOpen)
                tips = Resource.close;
            foreach (FixtureStatus fix in ListFix)
            {
                if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    OutPut(fix.FixtureID, string.Format(Resource2.FixOfflineMaFail, tips, strCtrlType), Common.Log.Leaver.Warning);
                    continue;
                }
                int i = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (i >= 4)
                    continue;
                ushort devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                Device dev = _autoLine.Client.LookForDev(DeviceType, devID);
                if (dev == null)
                    continue;
                // The slot is added to the base type in the same way as the bed bits, so with
                // statusType = HighVacuum and slot 1, bit HighVacuum + 1 is read.
                if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)statusType + i)) == true)
                {
                    if (!bOpen)
                    {
                        OutPut(fix.FixtureID, string.Format(Resource2.SendManualCmd, tips, strCtrlType), Common.Log.Leaver.Client);
                        _autoLine.Client.SendBedCtrl(DeviceType, devID, (byte)(i + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        OutPut(fix.FixtureID, string.Format(ResourceN.IsOpenNoSendCmd, strCtrlType, tips), Common.Log.Leaver.Warning);
                    }
                }
                else
                {
                    if (bOpen)
                    {
                        OutPut(fix.FixtureID, string.Format(Resource2.SendManualCmd, tips, strCtrlType), Common.Log.Leaver.Client);
                        _autoLine.Client.SendBedCtrl(DeviceType, devID, (byte)(i + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        OutPut(fix.FixtureID, string.Format(ResourceN.IsOffNoSendCmd, strCtrlType, tips), Common.Log.Leaver.Warning);
                    }
                }
            }
        }
        #endregion

        #region //异常提示界面
        /// <summary>
        /// 异常提示界面
        /// </summary>
        /// <param name="fix"></param>
        private void AbnormalHints(FixtureStatus fix)
        {
            // Each call makes a new, non-modal window for the fixture. Its exclusion event is
            // routed to AbnormityExclusion, and it shares the line's MesAbnormalStorage. Show
            // returns at once.
            MessageBoxAbnormal messageBoxAbnormal = new MessageBoxAbnormal(fix);
            messageBoxAbnormal.AbnormityExclusionEvent += new MessageBoxAbnormal.AbnormityExclusionDelegate(AbnormityExclusion);
            messageBoxAbnormal.MesAbnormalStorage = _autoLine.MesAbnormalStorage;
            messageBoxAbnormal.Show();
        }
        /// <summary>
        /// 开启异常提示界面
        /// </summary>
        /// <param name="fix"></param>
        private void OpenAbnormalHints(FixtureStatus fix)
        {
            // When called from a worker thread, the call is sent through Invoke back onto the UI
            // thread, which runs this method again there. The caller waits until the window has
            // been created.
            if (this.InvokeRequired)
            {
                AbnormalDelegate AbnormalEvent = new AbnormalDelegate(OpenAbnormalHints);
                this.Invoke(AbnormalEvent, fix);
                return;
            }
            AbnormalHints(fix);
        }
        /// <summary>
        /// 异常排除
        /// </summary>
        private void AbnormityExclusion(FixtureStatus fix)
        {
            #region // 上位机异常排除
            // Each of the four MES abnormal states is written as its own failure floor status, and
            // then N2 start finish is reported as failed. Any other MesAbnormalState changes
            // nothing.
            if (fix.MesAbnormalState == (FixtureStatus.MesAbnormalType.MesStratExNegative))
            {
                _autoLine.UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.MesFailCannotStart);
                //发送启动失败
                _autoLine.SetN2StartFinish(fix, false);
            }
            else if (fix.MesAbnormalState == (FixtureStatus.MesAbnormalType.MesSendAbnormalTest))
            {
                _autoLine.UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.MesFailCannotCharge);
                //发送启动失败
                _autoLine.SetN2StartFinish(fix, false);
            }
            else if (fix.MesAbnormalState == (FixtureStatus.MesAbnormalType.MesSendAgingData))
            {
                _autoLine.UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.MesFailDischarge);
                //发送启动失败
                _autoLine.SetN2StartFinish(fix, false);
            }
            else if (fix.MesAbnormalState == (FixtureStatus.MesAbnormalType.MesStartException))
            {
                _autoLine.UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.MesFailNotStandStop);
                //发送启动失败
                _autoLine.SetN2StartFinish(fix, false);
            }
            #endregion
        }
        #endregion

        #region //右键菜单产线模式切换
        /// <summary>
        /// Changes the line mode of every selected fixture together, and requires that they all
        /// share one mode. In no-password or client-debug setups each fixture is simply toggled.
        /// Otherwise the CustomMode dialog picks the new mode. Exceptions are logged and shown
        /// instead of being thrown.
        /// </summary>
        private void SendLineMode()
        {
            try
            {
                List<FixtureStatus> ListFix = LookForSelectedFixs();
                if (ListFix.Count < 1)
                    return;
                FixtureStatus.Mode cmpMode = ListFix[0].Modee;
                foreach (FixtureStatus fix in ListFix)
                {
                    // The first fixture whose mode differs from ListFix[0] stops the whole
                    // operation with an error, so no fixture is changed.
                    if (cmpMode != fix.Modee)
                    {
                        string strlog = Resource.LineModeinConst;
                        LogFile.LogHit(strlog);
                        MessageBox.Show(strlog, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                bool bDebugChange = false;
                // The client-debug setting comes first. Only when it is off does the
                // SwitchNoPasswd system setting decide.
                if (Common.TestSimuIni.IsBTSClientDebug())
                    bDebugChange = true;
                else
                    bDebugChange = _sysConfig.sysSet.SwitchNoPasswd;
                if (bDebugChange)
                {
                    foreach (FixtureStatus fix in ListFix)
                    {
                        FixtureStatus.Mode target = fix.Modee;
                        // Normal becomes debug, and any other mode becomes normal.
                        if (fix.Modee == FixtureStatus.Mode.normal)
                            target = FixtureStatus.Mode.debug;
                        else
                            target = FixtureStatus.Mode.normal;
                        OutPut(fix.FixtureID, "(不用密码)切换产线模式至_" + FixtureStatus.Text(target), Common.Log.Leaver.Client);
                        _autoLine.SetFixProductMode(fix.FixtureID, target);
                    }
                    RefreshView(false);
                    return;
                }
                {
                    CustomMode custmod = new CustomMode(_sysConfig);
                    custmod.Client = Client;
                    custmod.CurrMode = cmpMode;
                    // The dialog opens for every user, but it can change the mode only for users
                    // allowed ChangeMode.
                    custmod.Enable = Allow(UserManager.type.ChangeMode);
                    if (custmod.ShowDialog() == DialogResult.OK)
                    {
                        // Cancel, or OK with the same mode, changes nothing and writes no log.
                        if (custmod.CurrMode == cmpMode)    //值没变化
                            return;
                        //写日志
                        string strlog = string.Format(Resource2.UserChangeMode, custmod.Client.UserInfo.UserStr, FixtureStatus.Text(custmod.CurrMode));
                        List<int> ListFixID = new List<int>();
                        foreach (FixtureStatus fix in ListFix)
                        {
                            ListFixID.Add(fix.FixtureID);
                            OutPut(fix.FixtureID, strlog, Common.Log.Leaver.Client);
                            _autoLine.SetFixProductMode(fix.FixtureID, custmod.CurrMode);
                        }
                        RefreshView(false);
                        // One action-log entry covers all changed fixture ids.
                        Common.LogAction.WriteLine(Common.LogAction.LogType.UserOpModeInMiniCell, custmod.Client.UserInfo.UserStr, " ", ListFixID, strlog);
                    }

                }
            }
            catch (Exception ex)
            {
                string strerr = Resource.RightSetLineError + ex.Message;
                LogFile.LogHit(strerr);
                MessageBox.Show(strerr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 右键菜单产线状态过渡

        /// <summary>
        /// Changes the progress state of the selected fixtures through the CustomStatus dialog, and
        /// requires that they all share one progress. LineStateChange is then applied to each
        /// fixture with the dialog's choices. One action-log line records the old and new progress.
        /// </summary>
        void SendpLineState()
        {
            try
            {
                List<FixtureStatus> ListFix = LookForSelectedFixs();
                if (ListFix.Count < 1)
                    return;
                List<int> fixIDs = new List<int>();
                FixtureStatus.Progress cmpProgress = ListFix[0].Progres;
                foreach (FixtureStatus fix in ListFix)
                {
                    fixIDs.Add(fix.FixtureID);
                    // fixIDs is filled while the progress is checked. A mismatch returns with an
                    // error before anything is changed.
                    if (cmpProgress != fix.Progres)
                    {
                        string strlog = Resource.ProLineStatusIncon;
                        LogFile.LogHit(strlog);
                        MessageBox.Show(strlog, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // If any selected fixture is in debug mode, the dialog is opened with process
                // change and forced execution turned off, whatever the user's rights.
                bool bPermitShow = false;
                foreach (FixtureStatus fix in ListFix)
                {
                    if (fix.Modee == FixtureStatus.Mode.debug)
                    {
                        bPermitShow = true;
                        break;
                    }
                }
                CustomStatus custstat = new CustomStatus(_sysConfig);
                custstat.StartMode = _sysConfig.sysSet.StartModee;
                custstat.Client = Client;
                custstat.FixID = ListFix[0].FixtureID;
                custstat.Config = _autoLine.Config;
                custstat.CurrProgress = cmpProgress;
                custstat.AutoLinee = _autoLine;
                custstat.ListFixStatus = ListFix;
                // In the listed start modes the formation-name check delegate is handed to the
                // dialog, but only for a single fixture and only when no fixture is in debug mode.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AgingPackage || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DirectCurrent
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCLineVoltage || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.ConventionalAging320NT || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52AgingPackage
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MaFormPackage || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MaEntry
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.C2MaPackage || _sysConfig.sysSet.StartModee == SystemSet.StartMode.QHGradation
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52VsMaquina || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MaAdjFormaMiniCell90
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MaFinishFormPackage || _sysConfig.sysSet.StartModee == SystemSet.StartMode.NESTHV
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.OnlyRobot || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Formac5188)
                {
                    if (!bPermitShow && ListFix.Count == 1)
                        custstat.JudgeFormationNameLegal = _autoLine.JudgeFormationNameLegal;
                }
                if (bPermitShow)
                {
                    custstat.EnableChangeProcess = false;
                    custstat.EnableForciblyExec = false;
                }
                else
                {
                    custstat.EnableChangeProcess = Allow(UserManager.type.ChangeProcess);
                    custstat.EnableForciblyExec = Allow(UserManager.type.ForciblyExec);
                }

                if (custstat.ShowDialog() == DialogResult.OK)
                {
                    foreach (FixtureStatus fix in ListFix)
                    {
                        // Each fixture gets the same target progress and dialog options, and it is
                        // handled in ascending FixtureID order.
                        LineStateChange(fix, custstat.CurrProgress, custstat.Client.UserInfo.UserStr, custstat.QueryFormationName, custstat.RunOnce, custstat.ExportDataNum);
                    }
                    Common.LogAction.WriteLine(Common.LogAction.LogType.UserOpProcessInMiniCell, custstat.Client.UserInfo.UserStr, " ", fixIDs, string.Format(Resource2.AutoLine2Send1, FixtureStatus.Text(cmpProgress), FixtureStatus.Text(custstat.CurrProgress)));
                }
            }
            catch (Exception ex)
            {
                string strerr = Resource.RightSetLinestatuError + ex.Message;
                LogFile.LogHit(strerr);
                MessageBox.Show(strerr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns false when a fixture may not jump from its current progress to CurrProgress. The
        /// check applies only in the TransferRobot start mode. There, moving from TCMaTest or
        /// TCMaExit to any of the listed later states is refused with an error log. Every other
        /// case returns true.
        /// </summary>
        bool JudgeLineStatus(FixtureStatus fix, FixtureStatus.Progress CurrProgress)
        {
            //调整站手动切换流程时，禁止从测堵/测漏状态直接跳转到后续流程状态
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.TransferRobot)
                return true;
            if ((fix.Progres == FixtureStatus.Progress.TCMaTest || fix.Progres == FixtureStatus.Progress.TCMaExit) &&
                (CurrProgress == FixtureStatus.Progress.TransferPackage || CurrProgress == FixtureStatus.Progress.Robot || CurrProgress == FixtureStatus.Progress.AgingData ||
                    CurrProgress == FixtureStatus.Progress.UnHandClampPin || CurrProgress == FixtureStatus.Progress.Automatic || CurrProgress == FixtureStatus.Progress.RequestPackage ||
                    CurrProgress == FixtureStatus.Progress.LeakRateComplete))
            {
                OutPut(fix.FixtureID, "测堵/测漏状态不允许手动往下跳转流程", Common.Log.Leaver.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Opens the entry-tray retest dialog for the selected fixtures after checking their
        /// progress. The selection is stored in the ListFix field rather than a local, because
        /// EntryTrayRetestPrint reads it later.
        /// </summary>
        private void SendpLineEntryTrayRetest()
        {
            if (_autoLine == null)
                return;
            ListFix = LookForSelectedFixs();
            if (ListFix.Count < 1)
                return;
            List<int> fixIDs = new List<int>();
            foreach (FixtureStatus fix in ListFix)
            {
                fixIDs.Add(fix.FixtureID);
                // In ConventionalFormation302 mode, only Idle and LeakRateComplete are allowed.
                // The continue skips the LeakRate check below for that mode.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ConventionalFormation302)
                {
                    if (fix.Progres == FixtureStatus.Progress.Idle || fix.Progres == FixtureStatus.Progress.LeakRateComplete)
                    {
                        continue;
                    }
                    string strerr = "选中产线中，存在非‘空闲’和‘测试完成’ 的状态";
                    LogFile.LogHit(strerr);
                    MessageBox.Show(strerr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Other start modes allow only LeakRate and LeakRateComplete. The first fixture in
                // any other state aborts with an error, and no dialog opens.
                if (fix.Progres != FixtureStatus.Progress.LeakRate && fix.Progres != FixtureStatus.Progress.LeakRateComplete)
                {
                    string strerr = "选中产线中，存在非‘等待启动’和‘测试完成’ 的状态";
                    LogFile.LogHit(strerr);
                    MessageBox.Show(strerr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The dialog is modal and receives only fixture ids. Its log output comes back through
            // EntryTrayRetestPrint.
            new EntryTrayRetest()
            {
                _autoLine = _autoLine,
                ListFix = fixIDs,
                OutLogExternaldelegate = EntryTrayRetestPrint
            }.ShowDialog();
        }
        /// <summary>
        /// A log callback for the retest dialog. It forwards each message to OutPut. Then, if the
        /// message's fixture is in the stored selection and still in LeakRateComplete, it saves
        /// that fixture's progress back to its start state: Idle in ConventionalFormation302,
        /// LeakRate otherwise.
        /// </summary>
        private void EntryTrayRetestPrint(int FixID, string strMsg, Common.Log.Leaver _LogLeaver)
        {
            OutPut(FixID, strMsg, _LogLeaver);
            //选中产线中处于测试完成的，重置其流程状态
            if (ListFix != null && ListFix.Count > 0)
            {
                for (int i = 0; i < ListFix.Count; i++)
                {
                    if (ListFix[i].FixtureID == FixID && ListFix[i].Progres == FixtureStatus.Progress.LeakRateComplete)
                    {
                        if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ConventionalFormation302)
                            _autoLine.SaveProgress(ListFix[i], FixtureStatus.Progress.Idle, true);
                        else
                            _autoLine.SaveProgress(ListFix[i], FixtureStatus.Progress.LeakRate, true);
                        // Fixture ids are distinct in the list, so the search stops at the first
                        // match.
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
