/*
 * Supplies the display value and colour style for each cell of a fixture status grid, one handler
 * per fixture layout. A layout handler (hook fixture, burn-in fixture, JMYW or the No. 5 fixture)
 * turns the row index into a fixture index, reads that entry of ListFixStatus and looks up the
 * matching device when Client is connected. It then switches on the column type and hands the cell
 * to a small per-column handler. Each per-column handler sets e.Value and cell.Style in the same
 * order: it starts from the offline style, picks normal or warning from the PLC value, and lets an
 * offline PLC override the colour last. State shared across all handlers is _autoLine.Config,
 * ListFixStatus, Client and the three style objects.
 */
using System;
using System.Windows.Forms;

using AutoLine;
using static Common.AutoLinePlusConfig;
using Common;
using System.Management;
using Newtonsoft.Json.Linq;
using static Common.Log;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Web.Services.Description;
using type = Common.PlcStatus.type;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {

        #region 插换义较换夹具界面

        /// <summary>
        /// In this layout each grid row is one fixture, so the row index is used directly as the
        /// fixture index. firstDevNo is the 1-based device that owns the fixture, found by integer
        /// division. For example, with FixCountEachDev = 2, row 5 gives 5 / 2 + 1 = 3. Columns
        /// whose type has no case below leave e.Value unset.
        /// </summary>
        private void dataGridViewFixtureView_DG_SJValueNeeded(DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            #region 吊钩夹具只建一个壳可以任意放的时候执行的方法
            //这个方法的目的是避免PLC没有这个值但是上位机有这个值而导致的报错  因为上位机是按照能放设备的最大数量来创建的，如果只放9台，那么最后一个位置是没有状态的
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            #endregion
            // Rows at or past TotalFixCount return before ListFixStatus is indexed, so rows with
            // no fixture behind them stay blank.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                return;
            }
            int fixNo = e.RowIndex;
            FixtureStatus fixtureStatus = ListFixStatus[fixNo];
            Device device = null;
            //该夹具第一个设备编号
            ushort firstDevNo = (ushort)(fixNo / _autoLine.Config.FixCountEachDev + 1);
            // When there is no connected client, device stays null and SetCellStatus receives null
            // for this cell.
            if (Client != null && Client.Connected)
            {
                device = Client.LookForDev(this.DeviceType, firstDevNo);
            }
            // This runs on every cell request, once per column of the row, before the column's
            // handler reads fixtureStatus.
            _autoLine.SetCellStatus(fixtureStatus, device);



            switch (col.ColType)
            {
                case type.FixNo:
                    // The FixNo column shows the owning device number, while BathFixNo shows the
                    // 1-based fixture position.
                    e.Value = firstDevNo;
                    break;
                case type.BathFixNo:
                    e.Value = (fixNo + 1);
                    break;
                case type.ConnectStatus:
                    OnPLCConnectStatus(cell, fixtureStatus, e);
                    break;
                case type.LineMode:
                    OnLineMode(cell, fixtureStatus, e);
                    break;
                case type.LineStatus:
                    OnLineStatus(cell, fixtureStatus, e);
                    break;
                case type.DG_SJReq:
                    OnDG_SJReq(cell, fixtureStatus, e);
                    break;
                case type.DG_SJAuto:
                    OnDG_SJAuto(cell, fixtureStatus, e);
                    break;
                case type.DG_SJHaveMaterial:
                    OnDG_SJHaveMaterial(cell, fixtureStatus, e);
                    break;
                case type.DG_SJFinish:
                    OnDG_SJFinish(cell, fixtureStatus, e);
                    break;
                case type.DG_SJMove:
                    OnDG_SJMove(cell, fixtureStatus, e);
                    break;
                case type.DG_SJChlStatus:
                    OnDG_SJChlStatus(cell, fixtureStatus, e);
                    break;

            }
        }

        //插换义吊钩需求位
        private void OnDG_SJReq(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // Only element [0] of the hook status array is read. A value of 1 shows a request with
            // the warning style, and any other value shows no request with the normal style. If
            // the key is absent, e.Value is left unset and the cell keeps the offline style.
            var bcolStyle = _styleOffline;
            if (fix.DicHCPlcStatus.ContainsKey(PlcStatus.type.DG_SJReq))
            {
                if (fix.DicHCPlcStatus[type.DG_SJReq][0] == 1)
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    bcolStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    bcolStyle = _styleNormal;
                }
            }
            // The offline check comes after the value check, so an offline PLC greys the cell
            // while any text chosen above still shows.
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }

        //插换义自动
        private void OnDG_SJAuto(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // As with the request column, only element [0] is read. A value of 1 means automatic
            // and is coloured with the warning style, and any other value means manual with the
            // normal style.
            var bcolStyle = _styleOffline;
            if (fix.DicHCPlcStatus.ContainsKey(PlcStatus.type.DG_SJAuto))
            {
                if (fix.DicHCPlcStatus[type.DG_SJAuto][0] == 1)
                {
                    e.Value = Common.Resource.Resource.Automatic;
                    bcolStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Manual;
                    bcolStyle = _styleNormal;
                }
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }


        /// <summary>
        /// This reads the single-value DicPlcStatus rather than the per-channel DicHCPlcStatus.
        /// Values 0 and 1 are shown as text with the normal style. Any other value leaves e.Value
        /// unset and keeps the offline style.
        /// </summary>
        private void OnHZSX_TestStopStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            var bcolStyle = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.TestStopStatus))
            {
                if (fix.DicPlcStatus[type.TestStopStatus] == 0)
                {
                    e.Value = "0";
                    bcolStyle = _styleNormal;
                }
                else if (1 == fix.DicPlcStatus[type.TestStopStatus])
                {
                    e.Value = "1";
                    bcolStyle = _styleNormal;
                }
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }

        //插换义吊钩有无物料
        private void OnDG_SJHaveMaterial(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // Element [0] equal to 1 shows material present with the warning style, and any other
            // value shows no material with the normal style.
            var bcolStyle = _styleOffline;
            if (fix.DicHCPlcStatus.ContainsKey(PlcStatus.type.DG_SJHaveMaterial))
            {
                if (fix.DicHCPlcStatus[type.DG_SJHaveMaterial][0] == 1)
                {
                    e.Value = Common.Resource.Resource.Materials;
                    bcolStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    bcolStyle = _styleNormal;
                }
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }

        //插换义吊钩任务完成
        private void OnDG_SJFinish(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // The colours are the other way round from the sibling columns: 1 (finished) is
            // normal, and any other value (unfinished) gets the warning style.
            var bcolStyle = _styleOffline;
            if (fix.DicHCPlcStatus.ContainsKey(PlcStatus.type.DG_SJFinish))
            {
                if (fix.DicHCPlcStatus[type.DG_SJFinish][0] == 1)
                {
                    e.Value = Common.Resource.Resource.finish;
                    bcolStyle = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    bcolStyle = _styleWarning;
                }
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }

        //插换义吊钩有无移载
        private void OnDG_SJMove(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // Each element of the DG_SJMove array is one channel, and each one is appended as a
            // label plus its channel number and a dash. For example, [1, 0] gives HaveTransplan +
            // "1-" + NoTransplan + "2-". isAllSuc turns false as soon as any channel is not 1.
            string s = string.Empty;
            int chlNo = 0;
            bool isAllSuc = true;
            var bcolStyle = _styleOffline;
            if (fix.DicHCPlcStatus.ContainsKey(PlcStatus.type.DG_SJMove))
            {
                // chlNo counts from 1 so the shown channel numbers are 1-based.
                foreach (var item in fix.DicHCPlcStatus[type.DG_SJMove])
                {
                    chlNo++;
                    if (item == 1)
                    {
                        s += Common.Resource.Resource.HaveTransplan + $"{chlNo}-";
                    }
                    else
                    {
                        isAllSuc = false;
                        s += Common.Resource.Resource.NoTransplan + $"{chlNo}-";
                    }
                }
            }

            // The empty check is needed because Substring(0, -1) on an empty string would throw.
            // The else branch drops the trailing dash, giving "...1-...2" in the example above.
            if (string.IsNullOrWhiteSpace(s))
            {
                e.Value = "";
            }
            else
            {
                e.Value = s.Substring(0, s.Length - 1);
            }

            // If the key was missing, no channel cleared isAllSuc, so the cell gets the normal
            // style rather than the offline style unless the PLC is offline.
            if (!isAllSuc)
            {
                bcolStyle = _styleWarning;
            }
            else
            {
                bcolStyle = _styleNormal;
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }

        //插换义吊钩通道状态
        private void OnDG_SJChlStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // Per channel, 0 is free, 1 is testing and any other value is paused, and only the
            // paused case sets the warning flag. For example, [0, 1, 2] yields free + "1-" +
            // Testing + "2-" + pausing + "3-". That is trimmed to end at "3", with the warning
            // style.
            string s = string.Empty;
            int chlNo = 0;
            bool isAllSuc = true;
            var bcolStyle = _styleOffline;
            if (fix.DicHCPlcStatus.ContainsKey(PlcStatus.type.DG_SJChlStatus))
            {
                foreach (var item in fix.DicHCPlcStatus[type.DG_SJChlStatus])
                {
                    chlNo++;
                    if (item == 0)
                    {
                        s += Common.Resource.Resource.free + $"{chlNo}-";
                    }
                    else if (item == 1)
                    {
                        s += Common.Resource.Resource.Testing + $"{chlNo}-";
                    }
                    else
                    {
                        isAllSuc = false;
                        s += Common.Resource.Resource.pausing + $"{chlNo}-";
                    }
                }
            }

            // The guard keeps Substring from getting a negative length when the key is absent or
            // the array is empty.
            if (string.IsNullOrWhiteSpace(s))
            {
                e.Value = "";
            }
            else
            {
                e.Value = s.Substring(0, s.Length - 1);
            }

            if (!isAllSuc)
            {
                bcolStyle = _styleWarning;
            }
            else
            {
                bcolStyle = _styleNormal;
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }

        #endregion


        #region 老炼换夹具
        /// <summary>
        /// Like the hook handler, each row is a fixture and the row index is the fixture index.
        /// This layout has no OneZwjSomeFix check, so it fills cells whatever that flag is. Device
        /// lookup and SetCellStatus follow the same order as the hook handler.
        /// </summary>
        private void dataGridViewFixtureView_WH_LT_AutoValueNeeded(DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= this._autoLine.Config.TotalFixCount)
            {
                return;
            }
            int fixNo = e.RowIndex;
            FixtureStatus fixtureStatus = this.ListFixStatus[fixNo];
            Device device = null;
            //该夹具第一个设备编号
            ushort firstDevNo = (ushort)(fixNo / this._autoLine.Config.FixCountEachDev + 1);
            if (this.Client != null && this.Client.Connected)
            {
                device = this.Client.LookForDev(this.DeviceType, firstDevNo);
            }
            this._autoLine.SetCellStatus(fixtureStatus, device);

            switch (col.ColType)
            {
                case type.BathFixNo:
                    {
                        // The prefix increment makes the shown fixture number 1-based. fixNo is
                        // not read again after this point.
                        e.Value = ++fixNo;
                        break;
                    }
                case type.FixNo:
                    {
                        e.Value = firstDevNo;
                        break;
                    }
                case type.ConnectStatus:
                    {
                        OnPLCConnectStatus(cell, fixtureStatus, e);
                        break;
                    }
                case type.LineMode:
                    {
                        this.OnLineMode(cell, fixtureStatus, e);
                        break;
                    }
                case type.LineStatus:
                    {
                        this.OnLineStatus(cell, fixtureStatus, e);
                        break;
                    }
                case type.WH_LT_AutoPlcHeartBeat:
                    {
                        OnWH_LT_AutoPlcHeartBeat(cell, fixtureStatus, e);
                        break;
                    }
                // The WH_AutoEmeStop column is backed by the generic EmeStop PLC key, not a
                // layout-specific one.
                case type.WH_AutoEmeStop:
                    {
                        OnWH_LT_AutoEmeStop(cell, fixtureStatus, e);
                        break;
                    }
                case type.HX4_DCRReq:
                    {
                        OnHX4_DCRReq(cell, fixtureStatus, e);
                        break;
                    }
                case type.HX4_DCRFinish:
                    {
                        OnHX4_DCRFinish(cell, fixtureStatus, e);
                        break;
                    }
            }
        }

        //键合登机：急停
        private void OnWH_LT_AutoEmeStop(DataGridViewCell cell,
           FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // A value of 0 shows no emergency stop with the normal style, and 1 shows an emergency
            // stop with the warning style. Any other value leaves e.Value unset and the cell in
            // the offline style.
            DataGridViewCellStyle bcolStyle = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.EmeStop))
            {

                if (fix.DicPlcStatus[type.EmeStop] == 0)
                {
                    e.Value = Common.Resource.Resource.NoEmeStop;
                    bcolStyle = _styleNormal;
                }
                else if (1 == fix.DicPlcStatus[type.EmeStop])
                {
                    e.Value = Common.Resource.Resource.EmeStop;
                    bcolStyle = _styleWarning;
                }
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }

        //键合登机：PLC心跳
        private void OnWH_LT_AutoPlcHeartBeat(DataGridViewCell cell,
          FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The heartbeat bit is shown as the raw text "0" or "1". The style is normal for 0 and
            // warning for 1, and other values keep the offline style with no text.
            DataGridViewCellStyle bcolStyle = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.WH_LT_AutoPlcHeartBeat))
            {
                if (fix.DicPlcStatus[type.WH_LT_AutoPlcHeartBeat] == 0)
                {
                    e.Value = "0";
                    bcolStyle = _styleNormal;
                }
                else if (1 == fix.DicPlcStatus[type.WH_LT_AutoPlcHeartBeat])
                {
                    e.Value = "1";
                    bcolStyle = _styleWarning;
                }
            }
            if (!fix.PLCOnline)
            {
                bcolStyle = _styleOffline;
            }
            cell.Style = bcolStyle;
        }
        #endregion


        /// <param name="cell">单元格</param>
        /// <param name="col">列</param>
        /// <param name="e">行列信息</param>
        private void dataGridViewFixtureView_JMYW_ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            // Here each row is a device, so the bound is TotalDevCount, and RowIndexToFixIndex
            // maps the device row to its fixture. Unlike the other layouts, this handler does not
            // call SetCellStatus.
            if (e.RowIndex >= this._autoLine.Config.TotalDevCount)
            {
                return;
            }
            int fixIndex = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fixtureStatus = this.ListFixStatus[fixIndex];

            Device device = null;
            if (this.Client != null && this.Client.Connected)
            {
                // The device is looked up by the first ID in the fixture's ListDevID, so every row
                // of the same fixture resolves to the same device.
                device = this.Client.LookForDev(this.DeviceType, (ushort)fixtureStatus.ListDevID[0]);
            }
            if (device != null)
            {
                var miniCellStatus = device.PlcMiniCellStatus;
            }
            switch (col.ColType)
            {
                case type.DevNo:
                    // DevNo is the 1-based row, and BathFixNo shows the fixture's own FixtureID
                    // rather than a computed index.
                    e.Value = e.RowIndex + 1;
                    break;
                case type.BathFixNo:
                    e.Value = fixtureStatus.FixtureID;
                    break;
                case type.JQDcirFixOnline:
                    // This column handler receives only the cell and the event arguments, not the
                    // fixture status.
                    OnJQDcirFixOnlineCellValueNeed(cell, e);
                    break;
                case type.LineMode:
                    this.OnLineMode(cell, fixtureStatus, e);
                    break;
                case type.LineStatus:
                    this.OnLineStatus(cell, fixtureStatus, e);
                    break;
            }
        }



        #region 5号夹具


        //5号夹具页面
        private void dataGridViewFixtureView_MTW_5ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            // This is the opposite gate to the hook handler. When OneZwjSomeFix is true, this
            // layout shows nothing and the hook layout fills in instead.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            #region 因为上位机是按照能放设备的最大数量来创建的，如果只放9台，那么最后一个位置是没有状态的
            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }
            // Rows are devices. devOffset is the device's slot within its fixture, for example row
            // 7 with DevCountEachFixture = 3 gives 7 % 3 = 1. firstDevNo uses the same integer
            // division as the other layouts, for example fixNo 4 with FixCountEachDev = 2 gives 3.
            int fixNo = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fixtureStatus = ListFixStatus[fixNo];
            ////设备在夹具上偏移位置
            int devOffset = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            Device device = null;
            Device.PlcStatusMTW plcStatusMTW = null;
            ushort firstDevNo = (byte)(fixNo / _autoLine.Config.FixCountEachDev + 1);
            if (Client != null && Client.Connected)
            {
                // The device is found by the fixture's first ListDevID entry, not by firstDevNo.
                // firstDevNo is only passed on to the column handlers.
                device = Client.LookForDev(this.DeviceType, (ushort)fixtureStatus.ListDevID[0]);
            }
            // plcStatusMTW stays null when the client is disconnected or no device matches. Every
            // MTW handler below can therefore receive null.
            if (device != null)
            {
                plcStatusMTW = device.PlcStatusMTWs;
            }
            _autoLine.SetCellStatus(fixtureStatus, device);
            #endregion

            // Some columns share a handler. MTW_5FormStatus and MTW_5FormStatusKeydown both use
            // OnMTW_5FormStatus, and MTW_5TempSB and MTW_5Temp2_Alarm both use OnMTW_5FixTemp.
            // Handlers given devOffset can show a per-device value within the fixture, while the
            // others get only the fixture-level context.
            switch (col.ColType)
            {
                case type.BathFixNo:
                    {
                        e.Value = (fixNo + 1);
                        break;
                    }
                case type.DevNo:
                    {
                        OnMTW_5DevNo(firstDevNo, e);
                        break;
                    }
                case type.ConnectStatus:
                    {
                        OnMTW_5ConnectStatus(plcStatusMTW, cell, fixtureStatus, e);
                        break;
                    }
                case type.MTW_5HaveMaterial:
                    // This case has no braces, unlike the ones around it. The switch still behaves
                    // the same either way.
                    OnMTW_5HaveMaterial(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.LineMode:
                    {
                        OnLineMode(cell, fixtureStatus, e);
                        break;
                    }
                case type.LineStatus:
                    {
                        OnLineStatus(cell, fixtureStatus, e);
                        break;
                    }
                case type.MTW_5OpenOrClose://开盖状态
                    OnMTW_5OpenOrClose(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.OperationReq://WinUI 请求 1					Int16 0
                    OnMTW_5Req(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_SJAgOrIc://选择 理想气体/金属腔体状态
                    OnMTW_5AgOrIc(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FormStatus:
                    OnMTW_5FormStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_HaveAuto:
                    OnMTW_5Auto(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5OperationCabinet:
                    OnMTW_5Shield(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5QuanBar:
                    OnMTW_5Press(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5QuanBarTest:
                    OnMTW_5TestPress(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5QuanBarAlarm:
                    OnMTW_5PressAlarm(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5Smog:
                    OnMTW_5Smog(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5TempSB:
                    OnMTW_5FixTemp(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MoveStatus1:
                    OnMoveStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5COAlarm:
                    OnMTW_5COAlarm(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5SetPress:
                    OnMTW_5SetPress(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5PlcHeartBeat:
                    OnMTW_5PlcHeartBeat(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FireAlarm:
                    OnMTW_5FireAlarm(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FireDoor:
                    OnMTW_5FireDoor(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5EvnTempLeft:
                    OnMTW_5EvnTempLeft(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5EvnTempRight:
                    OnMTW_5EvnTempRight(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FormStatusKeydown:
                    OnMTW_5FormStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5TrayStatus:
                    OnMTW_5TrayStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5Move1Seat90:
                    OnMTW_5Move1(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5Temp2_Alarm:
                    OnMTW_5FixTemp(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5Unit:
                    // The unit column and the library-state column below work only from the
                    // fixture status and take no PLC data.
                    OnMTW_5Unit(fixtureStatus, e);
                    break;
                case type.LibraryState:
                    OnLibraryState(cell, fixtureStatus, e);
                    break;
                case type.MTW_5CalibrationStart:
                    OnMTW_5CalibrationStart(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5CalibrationFinish:
                    OnMTW_5CalibrationFinish(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FormCabinetStatus:
                    OnMTW_5FormCabinetStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.FanStateStatus:
                    OnFanStateStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FixPretestStatus:
                    OnMTW_5FixPretestStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FixCheckStart:
                    OnMTW_5FixCheckStart(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FixCheckResult:
                    OnMTW_5FixCheckResult(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FixCheckStatus:
                    OnMTW_5FixCheckStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5Polarity:
                    OnMTW_5Polarity(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5ChlLineCkeck:
                    OnMTW_5ChlLineCkeck(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5TempHeatingSwitch:
                    OnMTW_5TempHeatingSwitch(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5SmokeParticles:
                    OnMTW_5SmokeParticles(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5NoAllowFeed:
                    OnMTW_5NoAllowFeed(plcStatusMTW, cell, fixtureStatus, e, firstDevNo);
                    break;
                case type.MTW_5FixAlarm:
                    OnMTW_5FixAlarm(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5SystemAirPressure:
                    OnMTW_5SystemAirPressure(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5BlowerState:
                    OnMTW_5BlowerState(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5LightingStart:
                    OnMTW_5LightingStart(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5EmePowerOff:
                    OnMTW_5EmePowerOff(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5NeedleBedStatus:
                    OnMTW_5NeedleBedStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FireSprinkler:
                    OnMTW_5FireSprinkler(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FireSprinklerFail:
                    OnMTW_5FireSprinklerFail(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5CommunicationStatus:
                    OnMTW_5CommunicationStatus(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5NeedleBedClose:
                    OnMTW_5NeedleBedClose(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FireLevel:
                    OnMTW_5FireLevel(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5VoltChange:
                    OnMTW_5VoltChange(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5BarCodeTempAlarm:
                    OnMTW_5BarCodeTempAlarm(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5BarCodesTempAlarm:
                    OnMTW_5BarCodesTempAlarm(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5BarCodeSuperPresetTemp:
                    OnMTW_5BarCodeSuperPresetTemp(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FixErrProssStop:
                    OnMTW_5FixErrProssStop(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5VoltUpPrt:
                    OnMTW_5VoltUpPrt(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5entrance_guard:
                    OnMTW_5entrance_guard(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FixTempChangeSuccess:
                    OnMTW_5FixTempChangeSuccess(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FixPressChangeSuccess:
                    OnMTW_5FixPressChangeSuccess(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.EmeStop:
                    // The generic EmeStop column is routed to the MTW-specific emergency-stop
                    // handler in this layout, and it also receives devOffset.
                    OnMTW_5EmeStop(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5FixTempCtrlAlarm:
                    OnMTW_5FixTempCtrlAlarm(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
                case type.MTW_5AbnormalTest:
                    OnMTW_5AbnormalTest(plcStatusMTW, cell, fixtureStatus, e, firstDevNo, devOffset);
                    break;
            }
        }
        #endregion

    }
}
