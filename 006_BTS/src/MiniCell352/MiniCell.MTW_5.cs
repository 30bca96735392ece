/*
 * Fills one DataGridView cell at a time with a PLC status reading for a fixture row, setting both
 * the text in e.Value and the cell style. Each handler starts from a default style and converts
 * the fixture ID to its position inside device sDevID through _autoLine.GetFixIndexinDev. It then
 * reads a flag or numeric code from the PlcStatusMTW snapshot and maps it to a resource string
 * with _styleNormal or _styleWarning. Last, every handler checks whether the row's fixture is
 * online and, if not, replaces the style with _styleOffline, so offline always wins over the
 * reading. When plc is null, e.Value is left as the caller supplied it.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using BTSDALib;

using Common;
using static Common.Device;
using Common.Resource;
using static Common.AutoLinePlusConfig;

using AutoLine;
namespace BTS.MiniCell352
{
    /// <summary>
    /// MTW 库位、老化架状态
    /// </summary>
    public partial class MiniCell : Form, ILogInfo
    {
        #region 处理事件  
        /// <summary>
        /// 初发烟雾浓度
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5Smog(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            // Offline is the default style, so when no PLC snapshot is passed the cell keeps the
            // offline look and its value is not touched.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Converts the line-wide fixture ID into the fixture's position within device
                // sDevID; every PLC reader in these handlers takes this per-device position
                // together with sDevID, not the grid row index.
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set SmogON flag is shown as HaveSignal in the warning style; a clear flag is
                // shown as NoSignal in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.SmogON, sDevID, index) == true)
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            // This check runs after the PLC branch, so an offline fixture overrides whatever style
            // the reading chose while keeping its text. It looks the fixture up from e.RowIndex
            // through RowIndexToFixIndex rather than from fix. Moving it before the PLC branch
            // would let a reading repaint an offline row.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            // The style is assigned on every call, so a cell that was in warning style on a
            // previous refresh drops back to normal or offline as soon as the reading changes.
            cell.Style = style;
        }
        /// <summary>
        /// 探头温度
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FixTemp(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            // Same default-offline pattern as the smoke handler: with plc null the cell keeps the
            // offline style and no text is set.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // IsTempOutofRangeSet1 flips the meaning of the Over1 bit. With the setting off, a
                // set bit means out of range and is shown in the warning style. With it on, a set
                // bit means within range and a clear bit is the out-of-range case. Example: Over1
                // = true shows OutsideScope when the setting is false, but WithinScope when it is
                // true.
                if (!_autoLine.Config.IsTempOutofRangeSet1)
                {
                    if (plc.GetPlcStatus(PlcStatusMTW.type.Over1, sDevID, index) == true)
                    {
                        e.Value = Resource.OutsideScope;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.WithinScope;
                        style = _styleNormal;
                    }
                }
                else
                {
                    // Inverted branch: here the set bit is the normal case, so the warning style
                    // goes to the clear bit below.
                    if (plc.GetPlcStatus(PlcStatusMTW.type.Over1, sDevID, index) == true)
                    {
                        e.Value = Resource.WithinScope;//未超出
                        style = _styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.OutsideScope;
                        style = _styleWarning;
                    }
                }
            }
            // The online check still overrides either branch of the temperature mapping.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 从库状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FormCabinetStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // Here index and realindex have different jobs. index picks which PLC status type to
            // read through GetFormStatus, while realindex is the fixture's position in the device.
            // Swapping them would read the wrong signal for the wrong fixture.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Status codes map as 0 Standby and 1 BeingFormation in the normal style, and 2
                // Alarm and 3 Mal in the warning style. GetStatus is called again for each
                // comparison rather than once. A code outside 0–3 sets no text and keeps the
                // offline default style even though a PLC is present.
                if (plc.GetStatus(plc.GetFormStatus(index), sDevID, realindex) == 0)
                {
                    e.Value = Resource.Standby;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFormStatus(index), sDevID, realindex) == 1)
                {
                    e.Value = Resource.BeingFormation;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFormStatus(index), sDevID, realindex) == 2)
                {
                    e.Value = Resource.Alarm;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(plc.GetFormStatus(index), sDevID, realindex) == 3)
                {
                    e.Value = Resource.Mal;
                    style = _styleWarning;
                }
            }
            // Overrides the style chosen from the status code when the row's fixture is not
            // online.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 移液管状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMoveStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // Starts offline so a null PLC snapshot leaves the cell in the offline style.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // index selects the status type through GetMoveStatus and realindex addresses the
                // fixture. A set flag shows HaveTransplan in the warning style; a clear flag shows
                // NoTransplan in the normal style.
                if (plc.GetPlcStatus(plc.GetMoveStatus(index), sDevID, realindex) == true)
                {
                    e.Value = Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            // The row-level online test still has the last word on the style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 风扇状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnFanStateStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // The start mode decides which signal this column shows. In Ecube mode a single
                // FanStartAll flag is read and index plays no part. Running fans show start in the
                // normal style, and a clear flag shows stop in the warning style. This polarity is
                // the reverse of the alarm branch below.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Ecube)
                {
                    if (plc.GetPlcStatus(PlcStatusMTW.type.FanStartAll, sDevID, realindex) == true)
                    {
                        e.Value = Resource.start;
                        style = _styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.stop;
                        style = _styleWarning;
                    }
                }
                else
                {
                    // Outside Ecube mode, index chooses the per-fan status type through
                    // GetFanStateStatus. A set bit is an alarm (warning style) and a clear bit
                    // shows NoAlarm (normal style).
                    if (plc.GetPlcStatus(plc.GetFanStateStatus(index), sDevID, realindex) == true)
                    {
                        e.Value = Resource.HaveAlarm;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.NoAlarm;
                        style = _styleNormal;
                    }
                }

            }
            // Applies to both fan branches: an offline fixture overrides the fan style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 预检（是否采样）状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FixPretestStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            // Starts offline so a null PLC snapshot leaves the cell in the offline style with no
            // text change.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                //夹具夹紧点测
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set AllowSample flag shows HaveSignal in the warning style. A clear flag shows
                // NoSignal in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.AllowSample, sDevID, index) == true)
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                    // Drawing this cell has a side effect. Each time it is rendered with the
                    // signal present, the fixture's clamp entry is set to true, even if the
                    // fixture turns out to be offline, because the online check comes later. This
                    // handler only ever writes true; a clear AllowSample bit leaves the stored
                    // entry unchanged.
                    UpdateDictFixtureClampStatus(fix.FixtureID, true);
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            // Only the style is replaced for an offline fixture; the clamp update above has
            // already happened by this point.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 探头点检开始状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FixCheckStart(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Reads CheckStart as a true/false flag. OnMTW_5ChlLineCkeck reads the same type
                // as a numeric code through GetStatus. A set flag shows HaveSignal in the warning
                // style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.CheckStart, sDevID, index) == true)
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            // Offline fixtures override the check-start style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 点检结果
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FixCheckResult(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Only the device position is needed here; the result text comes straight from the
                // PLC snapshot.
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // The value from GetCheckResult is shown as returned, with no mapping to
                // resources. The style is always normal when a PLC is present, so this column
                // never shows the warning style.
                e.Value = plc.GetCheckResult(PlcStatusMTW.type.CheckResult, sDevID, index);
                style = _styleNormal;
            }
            // The online test can still switch the result cell to the offline style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 点检状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FixCheckStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set CheckStatus flag shows checkRuning in the warning style. A clear flag
                // shows checkFinish in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.CheckStatus, sDevID, index) == true)
                {
                    e.Value = Resource.checkRuning;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.checkFinish;
                    style = _styleNormal;
                }
            }
            // Offline fixtures override the check-status style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 控温加热开关
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5TempHeatingSwitch(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set TempHeatingSwitch flag shows stop in the warning style. A clear flag shows
                // Normal in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.TempHeatingSwitch, sDevID, index) == true)
                {
                    e.Value = Resource.stop;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
            }
            // The online test overrides the heating-switch style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 探头极性
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5Polarity(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set Polar flag shows Cathode in the warning style. A clear flag shows Anode in
                // the normal style. The style marks which polarity is flagged, not a fault.
                if (plc.GetPlcStatus(PlcStatusMTW.type.Polar, sDevID, index) == true)
                {
                    e.Value = Resource.Cathode;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Anode;
                    style = _styleNormal;
                }
            }
            // The online test overrides the polarity style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 漏电检测结果状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5ChlLineCkeck(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {

                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Reads the CheckStart type as a numeric code, where OnMTW_5FixCheckStart reads it
                // as a flag. The mapping is 0 NoSignal (normal), 1 HaveSignal (warning), 2 "OK"
                // (normal) and 3 "NG" (warning). OK and NG are fixed literals, not Resource
                // entries. Any other code sets no text and keeps the offline default style.
                if (plc.GetStatus(PlcStatusMTW.type.CheckStart, sDevID, index) == 0)
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.CheckStart, sDevID, index) == 1)
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.CheckStart, sDevID, index) == 2)
                {
                    // Literal text; unlike the other values in this handler it does not come from
                    // Resource.
                    e.Value = "OK";
                    style = _styleNormal;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.CheckStart, sDevID, index) == 3)
                {
                    e.Value = "NG";
                    style = _styleWarning;
                }
            }
            // The online test overrides the leak-check style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 烟尘环境
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5SmokeParticles(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Code 1 shows HaveAlarm and code 2 shows Abnormal, both in the warning style.
                // Every other value, including 0, falls through to NoAlarm in the normal style. So
                // unlike the 0–3 mappings above, no code leaves this cell without text.
                if (plc.GetStatus(PlcStatusMTW.type.SmolParti, sDevID, index) == 1)
                {
                    e.Value = Resource.HaveAlarm;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.SmolParti, sDevID, index) == 2)
                {
                    e.Value = Resource.Abnormal;//异常
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    style = _styleNormal;
                }
            }
            // The online test overrides the smoke-particle style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// CO浓度报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5COAlarm(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Same three-way mapping as the smoke-particle handler, applied to CO_RPT. Only 1
                // and 2 produce warnings; any other code reads as NoAlarm.
                if (plc.GetStatus(PlcStatusMTW.type.CO_RPT, sDevID, index) == 1)
                {
                    e.Value = Resource.HaveAlarm;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.CO_RPT, sDevID, index) == 2)
                {
                    e.Value = Resource.Abnormal;//异常
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    style = _styleNormal;
                }
            }
            // The online test overrides the CO alarm style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 设定压力
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5SetPress(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            // Defaults to the normal style, not offline. With plc null, the cell therefore looks
            // normal unless the fixture itself is offline.
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                int chl = 0;
                // GetPressure returns an integer raw reading for the set-pressure type; its
                // scaling depends on device type and start mode below.
                chl = plc.GetPressure(PlcStatusMTW.type.SetPres, sDevID, index);

                // The Plus device check comes first. A Plus device always shows the raw reading,
                // whatever the start mode.
                if (DevType.IsPlus(DeviceType))
                {
                    e.Value = GetDisplayPressStr(chl);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SmartFire
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.EVinCube
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PCBinCube
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.VoltageAges
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.J54V_VoltageAging
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.VoltageAging5633V)
                {
                    // For the listed start modes on non-Plus devices, the raw reading is
                    // multiplied by 10 before formatting. Example: a raw 25 in SmartFire mode is
                    // passed to GetDisplayPressStr as 250.
                    e.Value = GetDisplayPressStr(chl * 10);
                }
                else
                {
                    // All other start modes format the raw reading unchanged.
                    e.Value = GetDisplayPressStr(chl);
                }

            }
            // Only offline fixtures change the style here; the pressure value never produces a
            // warning.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// PLC心跳
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5PlcHeartBeat(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // The value GetPlcStatus returns for HeartbeatCount is put straight into the cell,
                // with no mapping. The style is normal whenever a PLC is present.
                e.Value = plc.GetPlcStatus(PlcStatusMTW.type.HeartbeatCount, sDevID, index);
                style = _styleNormal;
            }
            // The online test is the only thing that changes the heartbeat style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 火警报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FireAlarm(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set FireAlarm flag shows HaveAlarm in the warning style. A clear flag shows
                // NoAlarm in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.FireAlarm, sDevID, index) == true)
                {
                    e.Value = Resource.HaveAlarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    style = _styleNormal;
                }

            }
            // The online test overrides the fire-alarm style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 防火门状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5FireDoor(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set FireDoor flag shows NotClose in the warning style. A clear flag shows
                // close in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.FireDoor, sDevID, index) == true)
                {
                    e.Value = Resource.NotClose;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.close;
                    style = _styleNormal;
                }
            }
            // The online test overrides the fire-door style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 禁止进料
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5NoAllowFeed(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set NoAllowFeed flag shows NoAllowFeed in the warning style. A clear flag
                // shows AllowFeed in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.NoAllowFeed, sDevID, index) == true)
                {
                    e.Value = Resource.NoAllowFeed;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.AllowFeed;
                    style = _styleNormal;
                }
            }
            // The online test overrides the feed-permission style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 左侧环境温度
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5EvnTempLeft(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            // Defaults to the normal style. A temperature reading never produces a warning here;
            // only an offline row changes the style.
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                int chl = 0;
                // The temperature is read through the GetPressure accessor as an integer, the same
                // way the set-pressure column reads its value.
                chl = plc.GetPressure(PlcStatusMTW.type.EvnTempLeft, sDevID, index);


                // The integer is turned into a string and passed through the unit converter with
                // true. The unit suffix is then appended, and it always comes from Unit.type.C.
                string str = _sysConfig.SysUnit.ToDisplayTempStr(chl.ToString(), true);
                str += _sysConfig.SysUnit.GetUnitStr(Unit.type.C);
                e.Value = str;
            }
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 右侧环境温度
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5EvnTempRight(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            // Mirrors the left-side handler: normal default style, integer read, then converted
            // and suffixed with the Unit.type.C string.
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                int chl = 0;
                // The only difference from the left-side handler is the EvnTempRight status type.
                chl = plc.GetPressure(PlcStatusMTW.type.EvnTempRight, sDevID, index);


                string str = _sysConfig.SysUnit.ToDisplayTempStr(chl.ToString(), true);
                str += _sysConfig.SysUnit.GetUnitStr(Unit.type.C);
                e.Value = str;
            }
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// NG类型
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5FixAlarm(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // Starts offline so a null PLC snapshot leaves the cell unstyled for a reading and
            // without new text.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Both branches show the text GetFixAlarmTxt returns for the same ErrorType code;
                // only the style differs. Example: code 0 gives the normal style, and code 5 gives
                // the warning style with whatever text GetFixAlarmTxt returns for 5. GetStatus is
                // read once for the test and again for the text.
                if (plc.GetStatus(PlcStatusMTW.type.ErrorType, sDevID, realindex) == 0)
                {
                    e.Value = plc.GetFixAlarmTxt(plc.GetStatus(PlcStatusMTW.type.ErrorType, sDevID, realindex));
                    style = _styleNormal;
                }
                else
                {
                    e.Value = plc.GetFixAlarmTxt(plc.GetStatus(PlcStatusMTW.type.ErrorType, sDevID, realindex));
                    style = _styleWarning;
                }
            }
            // The online test overrides the NG-type style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 系统空气压力
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5SystemAirPressure(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set SlAirSwitch flag shows stop in the warning style. A clear flag shows
                // Normal in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.SlAirSwitch, sDevID, realindex) == true)
                {
                    e.Value = Resource.stop;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }

            }
            // The online test overrides the air-pressure style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 排风机开启
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5BlowerState(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set BlowerState flag shows Open in the warning style. A clear flag shows
                // NotOpen in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.BlowerState, sDevID, realindex) == true)
                {
                    e.Value = Resource.Open;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NotOpen;
                    style = _styleNormal;
                }

            }
            // The online test overrides the blower style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 照明启动开关
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5LightingStart(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set LightingStart flag shows start in the warning style. A clear flag shows
                // close in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.LightingStart, sDevID, realindex) == true)
                {
                    e.Value = Resource.start;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.close;
                    style = _styleNormal;
                }
            }
            // The online test overrides the lighting style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 紧急停电
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5EmePowerOff(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set EmePowerOff flag shows powOff in the warning style. A clear flag shows
                // Normal in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.EmePowerOff, sDevID, realindex) == true)
                {
                    e.Value = Resource.powOff;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
            }
            // The online test overrides the power-off style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 针床状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5NeedleBedStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set NeedleBedStatus flag shows remote in the warning style. A clear flag shows
                // local in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.NeedleBedStatus, sDevID, realindex) == true)
                {
                    e.Value = Resource.remote;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.local;
                    style = _styleNormal;
                }

            }
            // The online test overrides the needle-bed style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 火灾自动报警系统喷淋启动信号
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5FireSprinkler(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set FireSprinkler flag shows start in the warning style. A clear flag shows
                // notIitiated in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.FireSprinkler, sDevID, realindex) == true)
                {
                    e.Value = Resource.start;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.notIitiated;
                    style = _styleNormal;
                }

            }
            // The online test overrides the sprinkler style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 火灾自动报警系统初期喷淋报警信号
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5FireSprinklerFail(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set FireSprinklerFail flag shows Mal in the warning style. A clear flag shows
                // Normal in the normal style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.FireSprinklerFail, sDevID, realindex) == true)
                {
                    e.Value = Resource.Mal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }

            }
            // The online test overrides the sprinkler-fault style.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 通讯状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        /// <param name="index"></param>
        private void OnMTW_5CommunicationStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int realindex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // The polarity here is reversed compared with the alarm columns. A set
                // CommunicationStatus flag means online and gets the normal style, while a clear
                // flag shows the offline text in the warning style.
                if (plc.GetPlcStatus(PlcStatusMTW.type.CommunicationStatus, sDevID, realindex) == true)
                {
                    e.Value = Resource.onlinee;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.offline;
                    style = _styleWarning;
                }

            }
            // This check is separate from the PLC communication flag above. It uses the row's
            // fixture online state and applies _styleOffline, so a fixture can show online text
            // from the PLC yet still be styled offline.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) == false)
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        #endregion

    }
}
