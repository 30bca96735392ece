/*
 * Fills in display values and cell styles for the MiniCell fixture grid when the configuration
 * puts hot fixtures and cooling fixtures in one table. The first TotalFixCount rows are hot
 * fixtures, read from ListFixStatus and from the ListHotStatus of each device's PlcM2AU. The next
 * CoolFixCount rows are cooling fixtures, read from the ListCoolStatus of a single device's
 * PlcM2AU. dataGridViewFixtureView_WXValueNeeded works out which kind of row it has, finds the PLC
 * status object and a fixture index, and calls the handler for the column type. Each status
 * handler tests one flag with PlcM2AU.GetPlcStatus, writes a resource string into e.Value and
 * picks the normal or warning style. It then switches to the offline style if the fixture is not
 * online.
 */
using AutoLine;
using Common;
using static Common.AutoLinePlusConfig;
using Common.Resource;
using Interface;
using static Common.Step;
using System;
using System.Windows.Forms;
using PlcM2AU = Common.Device.PlcM2AU;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Resolves one grid cell by writing e.Value and, for status columns, cell.Style. It
        /// returns without touching e when OneZwjSomeFix is false, so in other configurations this
        /// method contributes nothing to the grid.
        /// </summary>
        private void dataGridViewFixtureView_WXValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }

            // Rows past the hot and cooling fixtures together get no value. For example, with 20
            // hot and 4 cooling fixtures, row 24 and every row after it return here.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return; //越界检测
            }

            int index = e.RowIndex;

            // Rows at or after TotalFixCount are cooling fixtures. This branch handles them
            // completely and always returns before the hot-fixture code below.
            if (index >= _autoLine.Config.TotalFixCount)
            {
                Device device = null;
                PlcM2AU m2AuPlc = null;
                int nCoolFixIndex;

                // Device addresses start at 1, so nDev 0 queries address 1. The loop stops at the
                // first online device that reports any cooling status. If no device does, m2AuPlc
                // holds the status of the last online device scanned, whose cooling list is empty,
                // or stays null when no device is online. In both cases the cooling handlers
                // return without setting a value.
                for (int nDev = 0; nDev < _autoLine.Config.TotalDevCount; nDev++)
                {
                    device = _autoLine.Client.LookForDev(DeviceType, (byte)(nDev + 1));
                    if (device != null && device.IsOnline)
                    {
                        m2AuPlc = device.PlcM2AUStatus;
                        // The break happens only once a cooling list is non-empty. An online
                        // device with an empty list still leaves its status in m2AuPlc while the
                        // scan continues.
                        if (m2AuPlc.ListCoolStatus.Count > 0)
                            break;
                    }
                }

                // This is the zero-based position among the cooling fixtures. With TotalFixCount
                // 20, row 22 gives nCoolFixIndex 2, which OnWXCoolFixID displays as ColdPress
                // followed by "3".
                nCoolFixIndex = e.RowIndex - _autoLine.Config.TotalFixCount;

                // Every cooling row reads from the single m2AuPlc found above, indexed only by
                // nCoolFixIndex. Each branch passes the same three or four arguments, so the
                // column type alone decides which flag is shown.
                switch (col.ColType)
                {
                    case PlcStatus.type.开关状态:
                        this.OnWXCoolOpenOrClose(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.请求:
                        OnWXCoolReq(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.电源工作状态:
                        OnWXCoolPowerWorking(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.检漏阀编号:
                        OnWXCoolFixID(nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.设备地址:
                        OnWXCoolDevID(e);
                        break;
                    case PlcStatus.type.连接状态:
                        OnM2AuCoolConnectStatus(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.手自动状态:
                        OnM2AuCoolLineMode(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.线线状态:
                        OnM2AuCoolLineStatus(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.自自动智能控温:
                        OnM2AuCoolAuto(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.温度报警:
                        OnM2AuCoolTempAlarm(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.烟雾报警:
                        OnWXCoolSmoke(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.治具有料:
                        OnM2AuCoolHaveMaterial(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.完成状态:
                        OnM2AuCoolFinish(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.允许流品状态:
                        OnM2AuCoolAllowMove(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.气压当前压力:
                        OnM2AuCoolPress(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.测试结果所有列不良:
                        OnM2AuCoolAllNG(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.压力报警:
                        OnM2AuCoolPressAlarm(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.校正气压状态:
                        OnM2AuCoolCali(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.设置测试气压:
                        OnM2AuCoolSetPress(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.测试上限气压:
                        OnM2AuCoolTestPress(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.安全门状态:
                        OnWXCoolSafeDoor(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.故障信息:
                        // For a cooling row the fault-info lookup uses the zero-based
                        // nCoolFixIndex as the dictionary key, whereas hot rows pass
                        // fix.FixtureID.
                        OnWXCellInfo(nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.烟雾报警2:
                        OnWXSmoke2(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.所有列不良:
                        OnWXCoolAllColNG(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.火灾:
                        OnWXCoolFireAlarm(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.检漏阀插座状态:
                        OnWXCoolFixOpen(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    case PlcStatus.type.中转火灾:
                        OnWXCoolMesFireAlarm(m2AuPlc, cell, nCoolFixIndex, e);
                        break;
                    default:
                        break;
                }

                // Returning here keeps cooling rows out of the device-address calculation and the
                // ListFixStatus indexing that follow.
                return;
            }

            // Hot fixtures are laid out device by device, FixCountEachDev rows per device, with
            // addresses starting at 1. With FixCountEachDev 8, rows 0 to 7 map to device 1 and row
            // 10 maps to device 2.
            ushort sDevIndex = (ushort)(index / _autoLine.Config.FixCountEachDev + 1);

            // If the grid has more hot rows than ListFixStatus has entries, the extra rows still
            // show their device address. Every other column shows "--" and keeps whatever style
            // the cell already had.
            if (index >= ListFixStatus.Count)
            {
                if (col.ColType == PlcStatus.type.设备地址)
                {
                    e.Value = sDevIndex;

                    return;
                }

                e.Value = "--";

                return; //越界检测
            }

            // The check above keeps index below ListFixStatus.Count at this point.
            FixtureStatus fix = ListFixStatus[index];
            Device device2 = null;

            PlcM2AU m2Au = null;

            // Without a connected client no device is looked up, so m2Au stays null. The PLC-based
            // handlers below then leave e.Value unset and give the cell the offline style.
            if (Client != null && Client.Connected)
            {
                // The device is found through the address derived from the row, not through
                // fix.FixtureID.
                device2 = Client.LookForDev(DeviceType, sDevIndex);
            }

            if (device2 != null) m2Au = device2.PlcM2AUStatus;

            int nDcIrColIndex = 0; //直流绝缘列参数，需要换算

            // This relies on the DC insulation column types sitting at or after 直流绝缘检测第1列 in the
            // enum's numeric order. The offset is the column's numeric distance from 第1列, so 第1列
            // itself gives 0.
            if (col.ColType >= PlcStatus.type.直流绝缘检测第1列)
                nDcIrColIndex = (int)col.ColType - (int)PlcStatus.type.直流绝缘检测第1列;

            // This is the fixture's slot within its device, taken from FixtureID rather than from
            // the row. The minus one treats FixtureID as 1-based: FixtureID 11 with
            // FixCountEachDev 8 gives (11-1)%8 = 2.
            int nFixIndexInDev = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

            // Handlers that take nFixIndexInDev use the index computed above. The OnWX hot
            // handlers recompute the same slot from fix.FixtureID themselves.
            switch (col.ColType)
            {
                case PlcStatus.type.故障信息:
                    OnWXCellInfo(fix.FixtureID, e);
                    break;
                case PlcStatus.type.设备地址:
                    this.OnWXDevID(sDevIndex, e);
                    break;
                case PlcStatus.type.检漏阀编号:
                    OnWXFixID(fix, e);
                    break;
                case PlcStatus.type.连接状态:
                    this.OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.手自动状态:
                    this.OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.线线状态:
                    this.OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.自自动智能控温:
                    this.OnM2AuAuto(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.温度报警:
                    OnM2AuTempAlarm(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.烟雾报警:
                    this.OnM2AuSmoke(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.烟雾报警2:
                    OnM2AuSmoke2(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.开关状态:
                    this.OnWXOpenOrClose(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.治具有料:
                    OnM2AuHaveMaterial(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.请求:
                    OnWXReq(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.电源工作状态:
                    OnWXPowerWorking(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.完成状态:
                    OnM2AuFinish(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.允许流品状态:
                    OnM2AuAllowMove(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.气压当前压力:
                    this.OnM2AuPress(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.测试结果所有列不良:
                    OnM2AuAllNG(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.所有列不良:
                    OnWXAllColNG(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.压力报警:
                    OnM2AuPressAlarm(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.校正气压状态:
                    OnM2AuCali(m2Au, cell, fix, e, nFixIndexInDev);
                    break;
                case PlcStatus.type.设置测试气压:
                    this.OnWXSetPress(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.测试上限气压:
                    this.OnWXTestPress(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.安全门状态:
                    OnWXSafeDoor(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.检漏阀插座状态:
                    OnWXFixOpen(m2Au, cell, fix, e);
                    break;
                // All five DC insulation columns share one handler and are told apart only by
                // nDcIrColIndex.
                case PlcStatus.type.直流绝缘检测第1列:
                case PlcStatus.type.直流绝缘检测第2列:
                case PlcStatus.type.直流绝缘检测第3列:
                case PlcStatus.type.直流绝缘检测第4列:
                case PlcStatus.type.直流绝缘检测第5列:
                    OnWxDcir25chTempDetection(cell, e, nDcIrColIndex);
                    break;
                case PlcStatus.type.火灾:
                    OnWXFireAlarm(m2Au, cell, fix, e);
                    break;
                case PlcStatus.type.中转火灾:
                    OnWXMesFireAlarm(m2Au, cell, fix, e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the 1-based device address that the dispatcher derived from the row index.
        /// </summary>
        private void OnWXDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            e.Value = sDevID;
        }

        private void OnWXFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = this._autoLine.Calculation(fix.FixtureID, 0);
        }

        /// <summary>
        /// Shows the text mapped to fixID in AutoLineConfig.DicFixMapCellNew, or Resource.Nix when
        /// the key is missing. Checking ContainsKey first avoids the indexer's
        /// KeyNotFoundException.
        /// </summary>
        private void OnWXCellInfo(int fixID, DataGridViewCellValueEventArgs e)
        {
            if (AutoLineConfig.DicFixMapCellNew.ContainsKey(fixID))
            {
                e.Value = AutoLineConfig.DicFixMapCellNew[fixID];
            }
            else
            {
                e.Value = Resource.Nix;
            }
        }


        /// <summary>
        /// Shows the hot-fixture power flag. The hot OnWX handlers below all follow the same
        /// pattern. They start from the offline style and, only when a PLC status exists, read the
        /// flag for the fixture's slot in ListHotStatus. An active power flag shows Work in the
        /// warning style; otherwise Non_work in the normal style.
        /// </summary>
        private void OnWXPowerWorking(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                // If the device reports fewer hot slots than this index, the method returns before
                // assigning cell.Style. Both e.Value and the cell's earlier style are then left
                // unchanged.
                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                // GetPlcStatus tests one named PlcM2AU.type flag inside the raw slot value. The
                // hot list holds these raw values directly, while cooling entries expose them
                // through their Status member.
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.电源工作状态))
                {
                    e.Value = Resource.Work;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Non_work;
                    style = this._styleNormal;
                }
            }

            // The online check runs last, so it overrides the style chosen from the flag while the
            // flag's text stays in e.Value. It receives e.RowIndex directly, whereas OnM2AuSmoke2
            // first converts the row with RowIndexToFixIndex.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }


            cell.Style = style;
        }

        /// <summary>
        /// Shows the hot-fixture request flag. A pending request uses the normal style and no
        /// request uses the warning style, which is the reverse of how OnWXCoolReq colours the same
        /// flag for cooling fixtures.
        /// </summary>
        private void OnWXReq(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.请求))
                {
                    e.Value = Resource.HaveRequest;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    style = this._styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the hot-fixture clamp flag. Clamped is shown in the normal style and released in
        /// the warning style; OnWXCoolOpenOrClose uses the opposite colours for cooling rows.
        /// </summary>
        private void OnWXOpenOrClose(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.开关状态))
                {
                    e.Value = Resource.Clamp;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.FRelease;
                    style = this._styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// This serves the 所有列不良 column but reads the PlcM2AU flag 测试结果所有列不良. A set flag shows
        /// Abnormal in the warning style, and a clear flag shows Normal in the normal style.
        /// </summary>
        private void OnWXAllColNG(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.测试结果所有列不良))
                {
                    e.Value = Resource.Abnormal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = this._styleNormal;
                }

            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Shows the hot-fixture 火灾 flag. A set flag shows HaveFireAlarm in the warning style, and
        /// a clear flag shows NoFireAlarm in the normal style.
        /// </summary>
        private void OnWXFireAlarm(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.火灾))
                {
                    e.Value = Resource.HaveFireAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoFireAlarm;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Reads the 中转火灾 flag but shows the same HaveFireAlarm and NoFireAlarm texts as
        /// OnWXFireAlarm, so the displayed text alone does not tell these two columns apart.
        /// </summary>
        private void OnWXMesFireAlarm(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.中转火灾))
                {
                    e.Value = Resource.HaveFireAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoFireAlarm;
                    style = this._styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the safe-door flag. A set flag shows Resource.close in the warning style, and a
        /// clear flag shows NotClose in the normal style.
        /// </summary>
        private void OnWXSafeDoor(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.安全门状态))
                {
                    e.Value = Resource.close;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NotClose;
                    style = this._styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the 检漏阀插座状态 flag. A set flag shows Open in the warning style, and a clear flag
        /// shows NotOpen in the normal style.
        /// </summary>
        private void OnWXFixOpen(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                int nDevFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                if (nDevFixIndex >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nDevFixIndex], PlcM2AU.type.检漏阀插座状态))
                {
                    e.Value = Resource.Open;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NotOpen;
                    style = this._styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Cooling rows carry no device address, so the address column shows an empty string.
        /// </summary>
        private void OnWXCoolDevID(DataGridViewCellValueEventArgs e)
        {
            e.Value = "";
        }

        /// <summary>
        /// The label is Resource.ColdPress followed by the 1-based position, so cooling index 0
        /// shows ColdPress followed by "1".
        /// </summary>
        private void OnWXCoolFixID(int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            e.Value = Resource.ColdPress + (nCoolIndex + 1).ToString();
        }

        /// <summary>
        /// Shows the cooling request flag. Every cooling handler below follows the same pattern. It
        /// returns without touching the value or style when there is no PLC status or the index is
        /// past ListCoolStatus. Otherwise it reads the flag from the entry's Status and picks
        /// warning when the flag is set and normal when it is clear. It falls back to offline when
        /// IsWXCoolFixOnLine reports the fixture offline.
        /// </summary>
        private void OnWXCoolReq(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            // The offline style here is only a starting value, because both branches below replace
            // it. The cell can end up offline only through the IsWXCoolFixOnLine check.
            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.请求))
            {
                e.Value = Resource.HaveRequest;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.NoRequest;
                style = this._styleNormal;
            }

            // Online state for cooling fixtures comes from IsWXCoolFixOnLine, using the PLC and
            // the cooling index rather than the grid row used by _autoLine.IsFixOnLine.
            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Shows the cooling power flag. An active flag shows Work in the warning style, and an
        /// inactive flag shows Non_work in the normal style.
        /// </summary>
        private void OnWXCoolPowerWorking(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.电源工作状态))
            {
                e.Value = Resource.Work;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.Non_work;
                style = this._styleNormal;
            }

            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the 烟雾报警 flag for a cooling fixture. A set flag shows HaveAlarm in the warning
        /// style, and a clear flag shows NoAlarm in the normal style.
        /// </summary>
        private void OnWXCoolSmoke(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.烟雾报警))
            {
                e.Value = Resource.HaveAlarm;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.NoAlarm;
                style = this._styleNormal;
            }

            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the 烟雾报警2 flag. The dispatcher calls this only for cooling rows; hot rows use
        /// OnM2AuSmoke2 instead.
        /// </summary>
        private void OnWXSmoke2(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.烟雾报警2))
            {
                e.Value = Resource.HaveAlarm;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.NoAlarm;
                style = this._styleNormal;
            }

            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the hot-fixture 烟雾报警2 flag, using the slot index the dispatcher already computed
        /// from FixtureID instead of recomputing it.
        /// </summary>
        private void OnM2AuSmoke2(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                    return;

                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], PlcM2AU.type.烟雾报警2))
                {
                    e.Value = Resource.HaveAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }
            // Unlike the other hot handlers here, this one converts the row with
            // RowIndexToFixIndex before the online check.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Shows the cooling clamp flag. Clamped uses the warning style and released uses the
        /// normal style.
        /// </summary>
        private void OnWXCoolOpenOrClose(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.开关状态))
            {
                e.Value = Resource.Clamp;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.FRelease;
                style = this._styleNormal;
            }

            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the 测试结果所有列不良 flag for a cooling fixture. A set flag shows Abnormal in the warning
        /// style.
        /// </summary>
        private void OnWXCoolAllColNG(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.测试结果所有列不良))
            {
                e.Value = Resource.Abnormal;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.Normal;
                style = this._styleNormal;
            }

            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the cooling 火灾 flag, with HaveFireAlarm in the warning style when it is set.
        /// </summary>
        private void OnWXCoolFireAlarm(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.火灾))
            {
                e.Value = Resource.HaveFireAlarm;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.NoFireAlarm;
                style = this._styleNormal;
            }

            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the cooling 中转火灾 flag with the same texts as OnWXCoolFireAlarm.
        /// </summary>
        private void OnWXCoolMesFireAlarm(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.中转火灾))
            {
                e.Value = Resource.HaveFireAlarm;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.NoFireAlarm;
                style = this._styleNormal;
            }

            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the cooling safe-door flag. A set flag shows Resource.close in the warning style,
        /// and a clear flag shows NotClose in the normal style.
        /// </summary>
        private void OnWXCoolSafeDoor(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.安全门状态))
            {
                e.Value = Resource.close;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.NotClose;
                style = this._styleNormal;
            }
            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the cooling 检漏阀插座状态 flag. A set flag shows Open in the warning style, and a clear
        /// flag shows NotOpen in the normal style.
        /// </summary>
        private void OnWXCoolFixOpen(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
                return;

            DataGridViewCellStyle style = this._styleOffline;

            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.检漏阀插座状态))
            {
                e.Value = Resource.Open;
                style = this._styleWarning;
            }
            else
            {
                e.Value = Resource.NotOpen;
                style = this._styleNormal;
            }
            if (!this.IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
    }
}
